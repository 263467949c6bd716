using System;

namespace WakeMeUp.exceptions
{
    /**
     *  <summary>
     *  Esta classe representa as exceções geradas ao passar
     *  um argumento inválido no método referente a meta.
     *  </summary>
     */
    public class MetaInvalidaException : Exception
    {
        //construtor padrão
        public MetaInvalidaException() : base("Meta inválida")
        { }
    }
}

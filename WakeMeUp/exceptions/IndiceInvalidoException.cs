using System;

namespace WakeMeUp.exceptions
{
    /**
     *  <summary>
     *  Esta classe representa as exceções geradas ao passar
     *  um argumento inválido no método referente ao índice.
     *  </summary>
     */
    public class IndiceInvalidoException : Exception
    {
        //construtor padrão
        public IndiceInvalidoException() : base("Índice inválido")
        {}
    }
}

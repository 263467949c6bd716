using System;

namespace WakeMeUp.exceptions
{
    /**
     *  <summary>
     *  Esta classe representa as exceções geradas ao passar
     *  um argumento inválido no método referente ao refeição.
     *  </summary>
     */
    public class RefeicaoInvalidaException : Exception
    {
        //construtor padrão
        public RefeicaoInvalidaException() : base("Refeição inválida")
        { }
    }
}

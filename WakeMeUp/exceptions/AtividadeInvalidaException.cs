using System;

namespace WakeMeUp.exceptions
{
    /**
     *  <summary>
     *  Esta classe representa o tratamento e as exceções geradas ao passar
     *  um argumento inválido no método referente a atividade.
     *  </summary>
     */
    public class AtividadeInvalidaException : Exception
    {
        //construtor padrão
        public AtividadeInvalidaException()
            : base("Atividade inválida exception")
        {}
    }
}

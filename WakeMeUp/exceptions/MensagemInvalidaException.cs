using System;

namespace WakeMeUp.exceptions
{
    /**
     *  <summary>
     *  Esta classe representa as exceções geradas ao passar
     *  um argumento inválido no método referente a mensagem.
     *  </summary>
     */
    public class MensagemInvalidaException : Exception
    {
        //construtor padrão
        public MensagemInvalidaException()
            : base("Mensagem inválida")
        { }
    }
}

using System;

namespace WakeMeUp.exceptions
{
    /**
     *  <summary>
     *  Esta classe representa as exceções geradas ao passar
     *  um argumento inválido no método referente ao usuário.
     *  </summary>
     */
    public class UsuarioInvalidoException : Exception
    {
        //construtor padrão
        public UsuarioInvalidoException()
            : base("Usuário inválido")
        { }

    }
}

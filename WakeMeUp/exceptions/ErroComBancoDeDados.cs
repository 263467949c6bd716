/*
 * Exception with a fixed message reporting a database connection error.
 */
using System;

namespace WakeMeUp.exceptions
{
    public class ErroComBancoDeDados : Exception
    {

        public ErroComBancoDeDados() : base("Erro com a conexao com o BD") { }

    }
}

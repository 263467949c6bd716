/*
 * Exception with a fixed message reporting an invalid photo.
 */
using System;

namespace WakeMeUp.exceptions
{
    public class FotoInvalidaException : Exception
    {

        public FotoInvalidaException() : base("Foto inválida") { }

    }

}

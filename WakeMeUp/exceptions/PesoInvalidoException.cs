/*
 * Exception for an invalid weight, carrying the default exception message.
 */
using System;

namespace WakeMeUp.exceptions
{
    public class PesoInvalidoException : Exception
    {
        public PesoInvalidoException() : base()
        {

        }
    }
}

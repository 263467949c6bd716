/*
 * Exception type whose message is fixed to "FileUpload inválido" by its parameterless constructor.
 */
using System;
using System.Web;

namespace WakeMeUp.exceptions
{
    public class FileUploadInvalidoException : Exception
    {
        public FileUploadInvalidoException():base("FileUpload inválido")
        { }
    }
}

/*
 * Calls the remote GerarMotivacao operation over SOAP and returns the string it answers. Each
 * instance takes its endpoint from application settings when it is constructed.
 */
using System.ComponentModel;
using System.Configuration;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace WakeMeUp.motivacao
{
    /// <summary>
    /// Proxy SOAP do serviço ServicoMotivacao (Service1.asmx); a URL vem da configuração
    /// "WakeMeUp.motivacao.Service1" do Web.config.
    /// </summary>
    [WebServiceBinding(Name = "Service1Soap", Namespace = "http://tempuri.org/")]
    public class Service1 : SoapHttpClientProtocol
    {
        public Service1()
        {
            // Read once per instance. The test fixture rewrites this process's settings first, so
            // that the key points at a locally started copy of the service.
            this.Url = ConfigurationManager.AppSettings["WakeMeUp.motivacao.Service1"];
        }

        [SoapDocumentMethod("http://tempuri.org/GerarMotivacao", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GerarMotivacao()
        {
            // The operation takes no parameters, so an empty argument array is sent. The wrapped
            // response holds one value, the returned string, at index 0.
            object[] results = this.Invoke("GerarMotivacao", new object[0]);
            return (string)results[0];
        }
    }

    public class GerarMotivacaoCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal GerarMotivacaoCompletedEventArgs(System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        { }
    }
}

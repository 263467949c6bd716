using System.Web;

namespace WakeMeUp.motivacao
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    public delegate void GerarMotivacaoCompletedEventHandler(object sender, GerarMotivacaoCompletedEventArgs e);
}

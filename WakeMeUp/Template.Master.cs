using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;

namespace WakeMeUp
{
    /// <summary>
    /// Classe responsável pelo template das outras páginas do sistema. Feito com o intuito de
    /// apenas reutilizar o padrão estabelecido.
    /// </summary>
    public partial class Template : System.Web.UI.MasterPage
    {
        /// <summary>
        /// Envia a dada atual ao carregar a página.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The long date format follows the server's current culture.
            labelHora.Text = "Hoje é: " + DateTime.Now.ToLongDateString();
        }
        /// <summary>
        /// Does not check the session here. Perfil.aspx sends visitors without "login" to
        /// index.aspx.
        /// </summary>
        protected void ButtonEntrar_Click(object sender, EventArgs e)
        {
            Response.Redirect("Perfil.aspx");
        }
        /// <summary>
        /// Drops only the forms-authentication ticket. The Session, including "login", stays, and
        /// no redirect follows.
        /// </summary>
        protected void ButtonSair_Click(object sender, EventArgs e)
        {
            FormsAuthentication.SignOut();
        }
        protected void LinkButtonExercicios_Click(object sender, EventArgs e)
        {
            if (Session["login"] != null)
                Response.Redirect("Atividades.aspx");
            else Response.Redirect("index.aspx");
        }
        protected void LinkButtonPerfil_Click(object sender, EventArgs e)
        {
            if (Session["login"] != null)
                Response.Redirect("Perfil.aspx");
            else Response.Redirect("index.aspx");
        }
        protected void LinkButtonDieta_Click(object sender, EventArgs e)
        {
            if (Session["login"] != null)
                Response.Redirect("Dieta.aspx");
            else Response.Redirect("index.aspx");
        }
        protected void LinkButtonAtividades_Click(object sender, EventArgs e)
        {
            if (Session["login"] != null)
                Response.Redirect("Atividades.aspx");
            else Response.Redirect("index.aspx");
        }        
        /// <summary>
        /// Order: the session goes first so "login" is cleared, then the ticket, then the redirect
        /// to the configured login URL.
        /// </summary>
        protected void LinkButtonSair_Click(object sender, EventArgs e)
        {
            // Abandona a sessão do usuário
            Session.Abandon();

            // Coloca o logout na sessão 
            FormsAuthentication.SignOut();

            // Redireciona para a página de login
            FormsAuthentication.RedirectToLoginPage();
        }
    }
}

/*
 * Navigation page whose load handler does nothing, so unlike Atividades and Dieta it does not
 * redirect visitors who have no session login. Each link button sends the user to its page when
 * Session["login"] is set, and to index.aspx otherwise.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using WakeMeUp.basicas;
using WakeMeUp.fachada;

namespace WakeMeUp
{
    public partial class Recados : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void LinkButtonPerfil_Click(object sender, EventArgs e)
        {
            if (Session["login"] != null)
                Response.Redirect("Perfil.aspx");
            else
               Response.Redirect("index.aspx");
        }

        protected void LinkButtonDieta_Click(object sender, EventArgs e)
        {
            if (Session["login"] != null)
                Response.Redirect("Dieta.aspx");
            else
               Response.Redirect("index.aspx");
        }

        protected void LinkButtonAtividades_Click(object sender, EventArgs e)
        {
            if (Session["login"] != null)
                Response.Redirect("Atividades.aspx");
            else
                Response.Redirect("index.aspx");
        }

        protected void LinkButtonRecados_Click(object sender, EventArgs e)
        {
            // Clicking this link while on this page reloads it as a fresh, non-postback request.
            if (Session["login"] != null)
                Response.Redirect("Recados.aspx");
            else
               Response.Redirect("index.aspx");
        }

        protected void LinkButtonEditarPerfil_Click(object sender, EventArgs e)
        {
            if (Session["login"] != null)
                Response.Redirect("EditarUsuario.aspx");
            else
               Response.Redirect("index.aspx");
        }
    }
}

/*
 * Page whose Close handler sends the visitor to Perfil.aspx when a login object is in the session,
 * and to index.aspx otherwise.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using WakeMeUp.fachada;
using WakeMeUp.basicas;

namespace WakeMeUp
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            

        }
        protected void Close(Object sender, EventArgs e)
        {
            if (Session["login"] != null)
                Response.Redirect("Perfil.aspx");
            else Response.Redirect("index.aspx");
        }

       
        
    }
}

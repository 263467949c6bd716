/*
 * Code-behind class for the default page; its load handler does nothing on any request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using WakeMeUp.fachada;
using WakeMeUp.basicas;
using WakeMeUp.motivacao;

public class _Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
       
    }
}

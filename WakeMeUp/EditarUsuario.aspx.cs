/*
 * Edits the user stored in Session["login"]. On the first request the text boxes are filled from
 * that object. On save the same object is changed in place and passed to Fachada.editar, and an
 * uploaded photo, if any, is stored afterwards.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using WakeMeUp.fachada;
using WakeMeUp.basicas;

namespace WakeMeUp
{
    public partial class EditarUsuario : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Usuario usr = (Usuario)Session["login"];
            if (usr == null)
                Response.Redirect("index.aspx");

            // Filling the boxes only on the first request keeps what the user typed on a postback
            // instead of overwriting it with the stored values.
            if (!IsPostBack)
            {
                TextBoxEmail.Text = usr.Email;
                TextBoxNome.Text = usr.Nome;
                TextBoxSobrenome.Text = usr.Sobrenome;
                TextBoxAltura.Text = usr.Altura.ToString();
                TextBoxDataNascimento.Text = usr.Nascimento.ToString();
                // Shows the weight of the last element of usr.Peso, so the list must hold at least
                // one entry.
                TextBoxPeso.Text = usr.Peso[usr.Peso.Count - 1].Kilogramas.ToString();
            }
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
        protected void LinkButtonRecados_Click(object sender, EventArgs e)
        {
            if (Session["login"] != null)
                Response.Redirect("Recados.aspx");
            else Response.Redirect("index.aspx");
        }
        protected void LinkButtonEditarPerfil_Click(object sender, EventArgs e)
        {
            if (Session["login"] != null)
                Response.Redirect("EditarUsuario.aspx");
            else Response.Redirect("index.aspx");
        }

        protected void ButtonSalvar_Click(object sender, EventArgs e)
        {
            Fachada fachada = Fachada.getInstacia();
            Usuario usr = (Usuario)Session["login"];
            // Stops when any page validator failed, leaving the user object unchanged.
            if (!IsValid)
                return;

            usr.Email = TextBoxEmail.Text;
            usr.Nome = TextBoxNome.Text;
            usr.Sobrenome = TextBoxSobrenome.Text;
            usr.Altura = Convert.ToDouble(TextBoxAltura.Text);
            
            fachada.editar(usr);
            // A photo is stored only when a file was chosen, and only after the user data has been
            // saved.
            if (FileUpload1.HasFile)
                fachada.adicionarFoto(usr, new Foto(FileUpload1.FileName, FileUpload1.FileBytes));
        }

    }
}

/*
 * Login and sign-up page. Button1_Click looks the user up by login through the Fachada singleton
 * and, when the password matches, stores the Usuario in the session that the other pages check.
 * ButtonCadastrar_Click registers a new user and then records the initial weight.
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
    public partial class index : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    
        protected void Button1_Click(object sender, EventArgs e)
        {
            String tempLogin = TextBoxLogin.Text;
            Fachada fachada = Fachada.getInstacia();
            Usuario tempUsuario = new Usuario();
            tempUsuario.Login = tempLogin;
            Usuario usuario = fachada.buscarPorLogin(tempUsuario);

            // Exact, case-sensitive comparison with the stored password.
            if (TextBoxSenha.Text.Equals(usuario.Senha))
            {
                FormsAuthentication.RedirectFromLoginPage(TextBoxLogin.Text, false);
                // The other pages read this Usuario from Session["login"]; the session expires
                // after 30 idle minutes.
                Session["login"] = usuario;
                Session.Timeout = 30;
                Response.Redirect("Perfil.aspx");
            }
            else
            {
                LabelErro.Text = "Login ou Senha invalida, tente outra vez!";
            }
            

        }

        protected void ButtonCadastrar_Click(object sender, EventArgs e)
        {
            if (!IsValid)
                return;
            String tempNome = TextBoxNome.Text;
            String tempSobrenome = TextBoxSobrenome.Text;
            String tempEmail = TextBoxEmail.Text;
            String tempLogin = TextBoxloginCadastro.Text;
            String tempSenha = TextBoxSenhaCadastro.Text;
            double tempPeso = Convert.ToDouble(TextBoxPeso.Text);
            double tempAltura = Convert.ToDouble(TextBoxAltura.Text);


            int sexo = 0;
            // Sexo is 1 when the masculine option is checked and 0 otherwise.
            if (RadioButtonMasc.Checked == true) sexo = 1;

            Fachada fachada = Fachada.getInstacia();
            Usuario usuario = new Usuario(tempNome, tempSobrenome, tempEmail, tempLogin, tempSenha, sexo, tempAltura, new DateTime(1988, 5, 15));

            // An Id of 0 from the lookup is taken to mean no user has that login yet.
            if (fachada.buscarPorLogin(usuario).Id != 0)
            {
                LabelErro.Text = "Login já cadastrado, escolha outro!";
                return;
            }
            fachada.cadastrar(usuario);
            // The user is looked up again after cadastrar so that the weight is attached to the
            // stored record with its Id; the weight is dated today.
            fachada.adicionarPeso(new Peso(tempPeso, DateTime.Now.Date), fachada.buscarPorLogin(usuario));
        }
     }
}

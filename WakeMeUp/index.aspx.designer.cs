namespace WakeMeUp
{
    public partial class index
    {
        protected global::System.Web.UI.WebControls.TextBox TextBoxLogin;
        protected global::System.Web.UI.WebControls.TextBox TextBoxSenha;
        protected global::System.Web.UI.WebControls.Label LabelErro;
        protected global::System.Web.UI.WebControls.TextBox TextBoxNome;
        protected global::System.Web.UI.WebControls.TextBox TextBoxSobrenome;
        protected global::System.Web.UI.WebControls.TextBox TextBoxEmail;
        protected global::System.Web.UI.WebControls.TextBox TextBoxloginCadastro;
        protected global::System.Web.UI.WebControls.TextBox TextBoxSenhaCadastro;
        protected global::System.Web.UI.WebControls.TextBox TextBoxPeso;
        protected global::System.Web.UI.WebControls.TextBox TextBoxAltura;
        protected global::System.Web.UI.WebControls.RadioButton RadioButtonMasc;
    }
}

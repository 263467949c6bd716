namespace WakeMeUp
{
    public partial class EditarUsuario
    {
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label LabelNomePerfil;
        protected global::System.Web.UI.WebControls.Label LabelDescricaoUsuario;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton3;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton4;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton5;
        protected global::System.Web.UI.WebControls.Label LabelEmail;
        protected global::System.Web.UI.WebControls.TextBox TextBoxEmail;
        protected global::System.Web.UI.WebControls.Label LabelNome;
        protected global::System.Web.UI.WebControls.TextBox TextBoxNome;
        protected global::System.Web.UI.WebControls.Label LabelSobrenome;
        protected global::System.Web.UI.WebControls.TextBox TextBoxSobrenome;
        protected global::System.Web.UI.WebControls.Label LabelDataNascimento;
        protected global::System.Web.UI.WebControls.TextBox TextBoxDataNascimento;
        protected global::System.Web.UI.WebControls.Label LabelAltura;
        protected global::System.Web.UI.WebControls.TextBox TextBoxAltura;
        protected global::System.Web.UI.WebControls.Label LabelMetro;
        protected global::System.Web.UI.WebControls.Label LabelPeso;
        protected global::System.Web.UI.WebControls.TextBox TextBoxPeso;
        protected global::System.Web.UI.WebControls.Label LabelKilo;
        protected global::System.Web.UI.WebControls.Label LabelFoto;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}

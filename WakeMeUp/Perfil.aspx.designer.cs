namespace WakeMeUp
{
    public partial class Perfil
    {
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label LabelNomePerfil;
        protected global::System.Web.UI.WebControls.Label LabelDescricaoUsuario;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton3;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton4;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton5;
        protected global::System.Web.UI.WebControls.Label LabelSaudacaoUsuario;
        protected global::System.Web.UI.WebControls.Label LabelMotivacaoDoDia;
        protected global::System.Web.UI.WebControls.Literal TextoMotivacional;
        protected global::System.Web.UI.WebControls.Label LabelIMC;
        protected global::System.Web.UI.WebControls.Label LabelResultadoIMC;
        protected global::System.Web.UI.WebControls.Label LabelSeuPesoIdealEh;
        protected global::System.Web.UI.WebControls.Label LabelPesoIdeal;
        protected global::System.Web.UI.WebControls.TextBox TextBoxNovoPeso;
        protected global::System.Web.UI.WebControls.Button ButtonAlterarPeso;
    }
}

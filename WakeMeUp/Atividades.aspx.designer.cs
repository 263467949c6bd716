namespace WakeMeUp
{
    public partial class Atividades
    {
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label LabelNomePerfil;
        protected global::System.Web.UI.WebControls.Label LabelDescricaoUsuario;
        protected global::System.Web.UI.WebControls.DropDownList DropDownListAtividades;
        protected global::System.Web.UI.WebControls.DropDownList DropDownListIntensidade;
        protected global::System.Web.UI.WebControls.TextBox TextBoxDuracao;
        protected global::System.Web.UI.WebControls.TextBox TextBoxConsumo;
        protected global::System.Web.UI.WebControls.GridView GridViewAtividades;
    }
}

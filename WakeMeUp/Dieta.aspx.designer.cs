namespace WakeMeUp
{
    public partial class Dieta
    {
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label LabelNomePerfil;
        protected global::System.Web.UI.WebControls.Label LabelDescricaoUsuario;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
        protected global::System.Web.UI.WebControls.Literal Literal;
        protected global::System.Web.UI.WebControls.TextBox TextBox1;
        protected global::System.Web.UI.WebControls.TextBox TextBoxConsumo;
        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}

namespace WakeMeUp
{
    public partial class Template
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.PlaceHolder PlaceHolder1;
        protected global::System.Web.UI.WebControls.Label labelHora;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolderlogin;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonPerfil;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonDieta;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonAtividades;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonExercicios;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSair;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolderConteudo;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton3;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton4;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
    }
}

namespace Som {
    
    
    public class _Default {
        
        /// <summary>
        /// Controle form1.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}

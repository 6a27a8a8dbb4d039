namespace IxdeVia.Web.Web
{
    public partial class ValidateNum
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}

namespace MimeTix.Web.Web
{
    public partial class Dd_text
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}

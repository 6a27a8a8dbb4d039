namespace MimeTix.Web.Web
{
    public partial class Dd_video
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}

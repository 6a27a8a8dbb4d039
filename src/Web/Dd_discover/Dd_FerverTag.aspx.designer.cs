namespace MimeTix.Web.Web.Dd_discover
{
    public partial class Dd_FerverTag
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Repeater RephotList;
    }
}

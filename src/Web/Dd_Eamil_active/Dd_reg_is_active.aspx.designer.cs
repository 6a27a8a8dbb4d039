namespace MimeTix.Web.Web.Dd_Eamil_active
{
    public partial class Dd_reg_is_active
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}

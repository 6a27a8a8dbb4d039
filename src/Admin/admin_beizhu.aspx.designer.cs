namespace MimeTix.Web.Admin
{
    public partial class Admin_link_manage
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.DropDownList DropSelect;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divtext;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtSearch;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divstart;
        protected global::System.Web.UI.HtmlControls.HtmlInputText selectstart;
        protected global::System.Web.UI.HtmlControls.HtmlInputText selectend;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Repeater rplist;
        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton activate;
        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton quxiaosh;
        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton delete;
        protected global::System.Web.UI.WebControls.Button btnEdit;
        protected global::Wuqi.Webdiyer.AspNetPager pagelist;
    }
}

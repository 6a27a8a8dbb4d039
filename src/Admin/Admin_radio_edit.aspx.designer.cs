namespace MimeTix.Web.Admin
{
    public partial class Admin_radio_edit
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.TextBox txtContent;
        protected global::System.Web.UI.WebControls.TextBox txtTag;
        protected global::System.Web.UI.WebControls.RadioButton rbtdelete1;
        protected global::System.Web.UI.WebControls.RadioButton rbtdelete2;
        protected global::System.Web.UI.WebControls.RadioButton rbtVerity1;
        protected global::System.Web.UI.WebControls.RadioButton rbtVerity2;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Button btnReset;
    }
}

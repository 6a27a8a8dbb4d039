namespace IxdeVia.Web.Admin
{
    public partial class Admin_Login
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txtUsername;
        protected global::System.Web.UI.WebControls.TextBox txtUserpassword;
        protected global::System.Web.UI.WebControls.TextBox txtValidateNum;
        protected global::System.Web.UI.WebControls.Button bt_login;
    }
}

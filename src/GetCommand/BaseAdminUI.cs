using System;
using System.Web.UI;

namespace GetCommand
{
    /// <summary>
    /// 后台页面基类：未以管理员身份登录时转到登录页
    /// </summary>
    public class BaseAdminUI : Page
    {
        protected override void OnInit(EventArgs e)
        {
            // Only the exact string "true" passes. A missing session value converts to "".
            if (Convert.ToString(Session["user_status"]) != "true")
            {
                Response.Redirect("/Admin/Admin_Login.aspx");
            }
            base.OnInit(e);
        }
    }
}

using System.Web;
using System.Web.UI;

namespace DotNet.FrameWork.Common.Web
{
    /// <summary>
    /// 向页面输出提示脚本
    /// </summary>
    public class Jscript
    {
        /// <summary>
        /// 弹出提示
        /// </summary>
        public static void Alert(string message)
        {
            // The script is written straight into the response output, ahead of whatever the page
            // renders afterwards.
            HttpContext.Current.Response.Write("<script type=\"text/javascript\">alert('" + message + "');</script>");
        }

        /// <summary>
        /// 弹出提示后转向指定地址
        /// </summary>
        public static void AlertAndRedirect(string message, string toURL)
        {
            // The redirect happens in the browser after the alert is closed. The server request
            // carries on as normal.
            HttpContext.Current.Response.Write("<script type=\"text/javascript\">alert('" + message + "');window.location.href='" + toURL + "';</script>");
        }

        /// <summary>
        /// 在指定页面弹出提示后转向指定地址
        /// </summary>
        public static void ShowAndRedirect(Page page, string msg, string url)
        {
            // This writes the same script as AlertAndRedirect, but through the given page's
            // Response.
            page.Response.Write("<script type=\"text/javascript\">alert('" + msg + "');window.location.href='" + url + "';</script>");
        }
    }
}

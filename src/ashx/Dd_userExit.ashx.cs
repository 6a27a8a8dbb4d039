using System;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using DotNet.FrameWork.Common.Encrypt;
namespace MimeTix.Web.ashx
{
    /// <summary>
    /// The type parameter selects login or exit. IRequiresSessionState gives the handler write
    /// access to the session.
    /// </summary>
    public class Dd_userExit : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
          
            if (context.Request.Params["type"] == "login")
            {
                    // All four parameters must be sent, because ToString on a missing one throws.
                    string user_ID = context.Request.Params["user_ID"].ToString();
                    string user_Name = context.Request.Params["user_Name"].ToString();
                    string user_Email = context.Request.Params["user_Email"].ToString();
                    string user_check = context.Request.Params["user_check"].ToString();
                    HttpCookie user_cookie = new HttpCookie("login");
                    user_cookie.Values.Add("user_ID_org", user_ID);
                    user_cookie.Values.Add("user_ID", Encrypt.EncryptPassword(user_ID, "MD5"));


                    // The cookie, which holds the raw id and its MD5 hash, is sent only when
                    // user_check is "true", and it lasts seven days. The session is set either
                    // way.
                    if (user_check == "true")
                   {
                    user_cookie.Expires = DateTime.Now.AddDays(7);
                        context.Response.Cookies.Add(user_cookie);
                    }
                context.Session["user_Message"] = user_ID + "," + user_Name + "," + user_Email;
                context.Response.Write("1");
            }

            if (context.Request.Params["type"] == "exit")
            {
                if (context.Request.Cookies["login"] != null)
                {
                    HttpCookie De_cookie = context.Request.Cookies["login"];
                    // Sending the cookie back with a null value replaces the client's stored login
                    // values.
                    De_cookie.Value = null;
                    context.Response.Cookies.Add(De_cookie);
                }
                context.Session.Clear();
                context.Response.Write("1");
            }
        }

        /// <summary>
        /// Returning false means each request gets a new handler instance.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}

using System.Web;

namespace DotNet.FrameWork.Utils
{
    /// <summary>
    /// 获取请求参数
    /// </summary>
    public class Fetch
    {
        /// <summary>
        /// 取 QueryString 的值，不存在时为 ""
        /// </summary>
        public static string Get(string name)
        {
            return HttpContext.Current.Request.QueryString[name] ?? "";
        }

        /// <summary>
        /// 取 Form 的值，不存在时为 ""
        /// </summary>
        public static string Post(string name)
        {
            return HttpContext.Current.Request.Form[name] ?? "";
        }

        /// <summary>
        /// 当前请求的地址
        /// </summary>
        public static string CurrentUrl
        {
            get { return HttpContext.Current.Request.Url.ToString(); }
        }
    }
}

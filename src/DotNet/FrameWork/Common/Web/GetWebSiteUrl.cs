using System.Web;

namespace DotNet.FrameWork.Common.Web
{
    /// <summary>
    /// 获取站点地址
    /// </summary>
    public class GetWebSiteUrl
    {
        /// <summary>
        /// 当前请求的 协议://主机:端口
        /// </summary>
        public static string GetWebUrl
        {
            get
            {
                System.Uri url = HttpContext.Current.Request.Url;
                return url.Scheme + "://" + url.Host + ":" + url.Port;
            }
        }
    }
}

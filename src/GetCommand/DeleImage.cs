using System.IO;
using System.Web;

namespace GetCommand
{
    /// <summary>
    /// 删除服务器上的图片
    /// </summary>
    public class DeleImage
    {
        /// <summary>
        /// 删除虚拟目录下的指定文件
        /// </summary>
        public static void image_server_del(string virtualPath, string fileName)
        {
            string file = HttpContext.Current.Server.MapPath(virtualPath + "/" + fileName);
            // A missing file is skipped without error. Other delete failures still throw.
            if (File.Exists(file))
            {
                File.Delete(file);
            }
        }
    }
}

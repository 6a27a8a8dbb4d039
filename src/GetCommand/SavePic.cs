using System;
using System.IO;
using System.Web;

namespace GetCommand
{
    /// <summary>
    /// 图片保存目录
    /// </summary>
    public class SavePic
    {
        /// <summary>
        /// 按日期生成两级目录，返回 "物理路径#虚拟路径"
        /// </summary>
        /// <param name="path">虚拟根目录，如 /UpLoadImage/UploadPictures/</param>
        public static string virtual_path(string path)
        {
            // The path is built as root/yyyyMM/dd, and any trailing "/" on the root is trimmed
            // first so it is not doubled.
            string virtualPath = path.TrimEnd('/') + "/" + DateTime.Now.ToString("yyyyMM") + "/" + DateTime.Now.ToString("dd");
            // Callers split on "#". The physical path comes first and the virtual path second.
            return HttpContext.Current.Server.MapPath(virtualPath) + "#" + virtualPath;
        }

        /// <summary>
        /// 建立目录，成功返回物理路径，失败返回 ""
        /// </summary>
        public static string SavePicToDocument(string physicalPath, string virtualPath)
        {
            try
            {
                // This does nothing if the folder already exists, so repeated uploads on the same
                // day succeed.
                Directory.CreateDirectory(physicalPath);
                return physicalPath;
            }
            catch (Exception)
            {
                // Any failure returns "", so callers test for an empty result instead of catching.
                return "";
            }
        }
    }
}

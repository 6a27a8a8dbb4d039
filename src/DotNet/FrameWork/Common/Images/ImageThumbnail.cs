using System.Drawing;
using System.IO;

namespace DotNet.FrameWork.Common.Images
{
    /// <summary>
    /// 图片缩放
    /// </summary>
    public class ImageThumbnail
    {
        /// <summary>
        /// 按比例缩小图片文件(原地保存)
        /// </summary>
        /// <param name="Percent">缩放比例</param>
        /// <param name="ImagePath">图片物理路径</param>
        public static void ReducedImage(double Percent, string ImagePath)
        {
            // The bytes are read into memory first, so the file is not held open and the same path
            // can be overwritten below.
            using (Image original = Image.FromStream(new MemoryStream(File.ReadAllBytes(ImagePath))))
            {
                // Each side is truncated and kept at least 1 pixel. For example, Percent 0.5 on
                // 801 px gives 400. A Percent above 1 enlarges the image.
                int width = System.Math.Max(1, (int)(original.Width * Percent));
                int height = System.Math.Max(1, (int)(original.Height * Percent));
                using (Bitmap reduced = new Bitmap(original, width, height))
                {
                    reduced.Save(ImagePath, original.RawFormat);
                }
            }
        }
    }
}

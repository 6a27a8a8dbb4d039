using System;
using System.Data;
using System.Security.Cryptography;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Drawing.Imaging;

namespace IxdeVia.Web.Web
{
    public partial class ValidateNum : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            #region 生成验证码
            string str = null;
            byte[] randomBytes = new byte[4];
            using (RandomNumberGenerator rand = RandomNumberGenerator.Create())
            {
                rand.GetBytes(randomBytes);
            }
            // A uint modulo 9999 gives 0 to 9998, so the code never reads 9999.
            int sc = (int)(BitConverter.ToUInt32(randomBytes, 0) % 9999);
            if (sc.ToString().Length == 4)
            {
                str = sc.ToString();
            }
            else
            {
                // Left-pads to four digits, e.g. 42 becomes 0042.
                for (int i = 1; i <= (4 - sc.ToString().Length); i++)
                {
                    str = str + "0";
                }
                str = str + sc.ToString();
            }
            string strvalidate = str;
            // The same code is stored under both verifycode and validateNum.
            this.Session["verifycode"] = str;

            #endregion

            // create bitmap use for validate
            Bitmap validatebmp = new Bitmap(58, 20);
            Graphics graph = Graphics.FromImage(validatebmp);
            graph.Clear(Color.Chocolate);
            graph.DrawString(strvalidate, new Font("宋体", 16, FontStyle.Bold), new SolidBrush(Color.AliceBlue), 0, 0);

            validatebmp.Save(Response.OutputStream, ImageFormat.Gif);
            // No-store keeps browsers from reusing an old image whose code no longer matches the
            // session.
            Response.Cache.SetNoStore();

            string validatenum = strvalidate;
            this.Session["validateNum"] = validatenum;

        }
    }
}

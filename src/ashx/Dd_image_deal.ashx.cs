using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using DotNet.FrameWork.Data;

namespace MimeTix.Web.ashx
{
    /// <summary>
    /// 获取用户头像
    /// </summary>
    public class Dd_image_deal : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            // Only type=user_image is answered. Other requests get an empty text/plain body.
            if (context.Request["type"] == "user_image")
            {
                string sqlImage = "select User_HeadPhoto from Dd_User where User_ID=@ID";
                SqlParameter parID = new SqlParameter("@ID", SqlDbType.Int);
                string headPhoto = "";
                // A missing user_ID throws here, outside the try. Non-numeric text fails when the
                // query runs, inside the try.
                parID.Value = context.Request["user_ID"].ToString();
                try
                {
                    // Any exception during the lookup or ToString ends as an empty response.
                    headPhoto = DbHelperSQL.GetSingle(sqlImage, new SqlParameter[] { parID }).ToString();
                }
                catch
                {
                    headPhoto = "";
                }
                context.Response.Write(headPhoto);
            }
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}

using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObdeNex.Dd.BLL;
using DotNet.FrameWork.Common;
using ObdeNex.Dd.Model;

namespace MimeTix.Web.ashx
{
    public class Dd_music : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";

                int i;
                ObdeNex.Dd.Model.Dd_Music model = new ObdeNex.Dd.Model.Dd_Music();
                ObdeNex.Dd.BLL.Dd_Music bll = new ObdeNex.Dd.BLL.Dd_Music();
                model.User_ID = Convert.ToInt32(context.Session["user_Message"].ToString().Split(',')[0]);
                model.Music_Address = context.Request.Form["Music_Address"] + "&artist=" + context.Request.Form["artist"] + "&extra=";
                model.Music_Description = context.Request.Form["Music_Description"];
                model.Music_Tag = context.Request.Form["Music_Tag"];
                model.Music_OriginId = Convert.ToInt32(context.Request.Form["Music_Originld"]);
                model.Music_Fever = 0;
                model.Music_Datetime = DateTime.Now;
                model.Music_UpDatetime = DateTime.Now;
                model.Music_Verify = 0;
                model.Music_Lock = 0;
                model.Music_State = 0;
                model.Music_Delete = 0;
                model.Music_Count = 0;
                model.Music_Order = 2;
                i = bll.Add(model);
                if (i != 0)
                {
                    context.Response.Write("添加成功");
                }
                else
                {
                    context.Response.Write("添加失败");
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

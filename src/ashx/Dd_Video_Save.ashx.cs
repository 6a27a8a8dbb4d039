using System;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using ObdeNex.Dd.Model;
using ObdeNex.Dd.BLL;
using DotNet.FrameWork.Data;
using System.Data.SqlClient;

namespace MimeTix.Web.ashx
{
    /// <summary>
    /// Dd_Video_Save 的摘要说明
    /// </summary>
    public class Dd_Video_Save : IHttpHandler, IRequiresSessionState
    {
        ObdeNex.Dd.BLL.Dd_Video bll = new ObdeNex.Dd.BLL.Dd_Video();
        ObdeNex.Dd.Model.Dd_Video model = new ObdeNex.Dd.Model.Dd_Video();
        ObdeNex.Dd.BLL.Dd_Reprint reprint_bll = new ObdeNex.Dd.BLL.Dd_Reprint();
        ObdeNex.Dd.Model.Dd_Reprint reprint_model = new ObdeNex.Dd.Model.Dd_Reprint();
        public void ProcessRequest(HttpContext context)
        {
            
            if(context.Session["video_mark_ID"] == null && context.Request["state"] != "reship_Video")//不存在
            {
                if (context.Request["mark"] == "video_submit")
                {
                    int tag = Dd_VideoInsert(context);//录入数据
                    context.Response.Write(tag);
                }
            }
            else if(context.Request["state"] == "Video")//录入值
            {
                #region 更新
                string url = @"update Dd_Video set Video_Address=@address,Video_Radiourl=@radiourl,Video_Imageurl=@imageurl,Video_Description=@descript,Video_Tag=@tag where Video_ID=@ID and User_ID=@user";
                        SqlParameter[] arr = new SqlParameter[]
                        {
                            new SqlParameter("@ID",System.Data.SqlDbType.Int),
                            new SqlParameter("@address",System.Data.SqlDbType.NVarChar,100),
                            new SqlParameter("@radiourl",System.Data.SqlDbType.NVarChar,100),
                            new SqlParameter("@imageurl",System.Data.SqlDbType.NVarChar,150),
                            new SqlParameter("@descript",System.Data.SqlDbType.NVarChar,1000),
                            new SqlParameter("@tag",System.Data.SqlDbType.VarChar,100),
                            new SqlParameter("@user", Convert.ToInt32(context.Session["user_Message"].ToString().Split(',')[0]))
                        };
                arr[0].Value = context.Session["video_mark_ID"].ToString();
                arr[1].Value = context.Request["radiourl"].ToString();
                string video_id = GetPlayUrl(context, context.Request["radiourl"].ToString());
                arr[2].Value ="http://player.youku.com/player.php/sid/"+ video_id + "/v.swf&amp;isAutoPlay=true";
                arr[3].Value = context.Request["imageurl"].ToString();
                arr[4].Value = context.Request["content"].ToString();
                arr[5].Value = Lable_Prc(context);
                if(video_id != "" && DbHelperSQL.ExecuteSql(url,arr)!=0)
                {
                    context.Response.Write("1");
                    context.Session.Remove("video_mark_ID");
                }
                else
                {
                    context.Response.Write("-1");
                }
                #endregion
            }
            else if (context.Request["state"] == "reship_Video")
            {
                reprint_model.Reprint_ArticleID = Convert.ToInt32(context.Request["ArticleID"]);
                reprint_model.Reprint_CopyFrom = Convert.ToInt32(context.Request["CopyFrom"]);
                reprint_model.Reprint_OriginID = Convert.ToInt32(context.Request["originID"]);
                reprint_model.Reprint_UserID = Convert.ToInt32(context.Session["user_Message"].ToString().Split(',')[0]);
                reprint_model.Reprint_Count = 0;
                reprint_model.Reprint_Datetime = DateTime.Now;
                reprint_model.Reprint_Delete = 0;
                reprint_model.Reprint_Guid = Guid.NewGuid().ToString();
                reprint_model.Reprint_Lock = 0;
                reprint_model.Reprint_Order = 4;
                reprint_model.Reprint_Remark = null;
                reprint_model.Reprint_State = 0;
                reprint_model.Reprint_type = 4;
                reprint_model.Reprint_UpDatetime = DateTime.Now;
                reprint_model.Reprint_Verify = 0;
                int result = 0;
                try
                {
                    result = reprint_bll.Add(reprint_model);
                    if (result != 0)
                    {
                        int reprint_id = result;
                        result = this.Dd_VideoInsert(context);//保存
                        if (result != 1)
                        {
                            DbHelperSQL.ExecuteSql("delete from Dd_Reprint where Reprint_ID=@ID", new SqlParameter("@ID", reprint_id));
                        }
                    }
                }
                catch
                {
                    result = 0;
                }
                context.Response.Write(result);
            }
        }
        /// <summary>
        /// 取出videoID
        /// </summary>
        /// <param name="context"></param>
        public string GetPlayUrl(HttpContext context,string url)
        {
            int id=url.IndexOf("id_", Math.Min(20, url.Length), Math.Max(0, Math.Min(25, url.Length - 20)));
            if (id == -1)
            {
                string html = Convert.ToString(context.Session["html"]);
                int ss = html.Length < 35070 ? -1 : html.IndexOf("iku://|video", 25000, 10000);
                if (ss == -1)
                {
                    return "";
                }
                string hs = html.Substring(ss, 70);
                int is_id = hs.IndexOf("id_", 20, 25);
                return is_id == -1 ? "" : Video_id(hs,is_id);
            }
            else
            {
                return Video_id(url, id);
            }
        }
        private static string Video_id(string url,int id)
        {
            string dd=url.Substring(id,Math.Min(21, url.Length - id));
            string[] porlyd = dd.Split('.');
            string[] palyd = porlyd[0].Split('_');
            return palyd[1];
        }
        private int Dd_VideoInsert(HttpContext context)
        {
            string source_url = context.Request["radiourl"].ToString();
            string source_image_url=context.Request["imageurl"].ToString();
            string video_id = GetPlayUrl(context, source_url);
            if (video_id == "")
            {
                return 0;
            }
            string palyd_iframe_url = "http://player.youku.com/player.php/sid/" + video_id + "/v.swf&amp;isAutoPlay=true";
            model.User_ID = Convert.ToInt32(context.Session["user_Message"].ToString().Split(',')[0]);
            model.Video_Address =source_url;
            model.Video_Imageurl = source_image_url;
            model.Video_Radiourl = palyd_iframe_url;
            model.Video_Description = context.Request["content"].ToString();
            model.Video_Tag = Lable_Prc(context);
            model.Video_Fever = 0;
            model.Video_OriginId = model.User_ID;
            model.Video_Guid = Guid.NewGuid().ToString();
            model.Video_Order = 4;
            model.Video_PublishMode = 1;
            model.Video_PutTop = Convert.ToBoolean(context.Request["check"].ToString());
            model.Video_Datetime = DateTime.Now;
            model.Video_UpDatetime = DateTime.Now;
            model.Video_Verify = 0;
            model.Video_Delete = 0;
            int result = 0;
            try
            {
                result = bll.Add(model);
                if (result != 0)
                {
                    result = 1;
                }
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }
        #region 加工标签
        private static string Lable_Prc(HttpContext context)
        {
            string buffer = "";
            if (context.Request.Params["lable"] != null && context.Request.Params["lable"] != "")
            {
                buffer = context.Request.Params["lable"].ToString();
            }
            else
            {
                buffer = context.Request.Params["content"].ToString();
                if (buffer.Length > 4)
                {
                    buffer = buffer.Substring(0, 4);
                }
            }
            return buffer;
        }
        #endregion
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}

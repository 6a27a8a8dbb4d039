using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DotNet.FrameWork.Data;
namespace MimeTix.Web.Web
{
    public partial class Dd_video : System.Web.UI.Page
    {
        public string video_edit = "1";
        public string video_id;
        public string video_address;
        public string video_descript;
        public string video_tag;
        public string video_img;
        public string text;
        public string username;
        public string text_ID;
        public string user_Mes;
        public string userid;//用户编号
        public string  video_originID;//原创编号
        protected void Page_Load(object sender, EventArgs e)
        {
           
            if (!IsPostBack)
            {
                if (Session["user_Message"] != null)
                {
                    user_Mes = Session["user_Message"].ToString();
                    if (Request["state"] == "edit")
                    {
                        Session["text_ID"] = Request["ID"].ToString();
                        Session["Name"] = Request["userName"].ToString();
                    }
                         else if(Request["state"]=="reship")
                     {
                         Session["reship_ID"] = Request["ID"].ToString();
                        Session["Name"] = Request["userName"].ToString();
                        Session["UserID"] = Request["UserID"].ToString();
                      }
                    else
                    {
                        if (Session["text_ID"] != null)
                        {
                            text_ID = Session["text_ID"].ToString();
                            Get_privateDatas(text_ID);
                            username = Session["Name"].ToString(); 
                            text = "编辑视频";
                            Session.Remove("text_ID");
                            Session.Remove("Name");
                            Session["video_mark_ID"] = text_ID; 
                        }
                        else if(Session["reship_ID"]!=null)
                         {
                            text_ID = Session["reship_ID"].ToString();
                            Get_privateDatas(text_ID);
                            username = Session["Name"].ToString();
                            userid = Session["UserID"].ToString();
                            text = "转载视频";
                            Session.Remove("reship_ID");
                            Session.Remove("Name");
                            Session.Remove("UserID");
                        }
                        else
                        {
                            text = "分享视频";
                        }
                    }
                }
                else
                {
                    Response.Redirect("/Dd_login.aspx");
                }
            }
        }
        private void Get_privateDatas(string ID)
        {
            int videoId;
            if (!int.TryParse(ID, out videoId))
            {
                return;
            }
            string sql = "select Video_Address,Video_Radiourl,Video_Imageurl,Video_Description,Video_Tag,Video_OriginId from Dd_Video where Video_ID=" + videoId + "";
            DataSet ds = DbHelperSQL.GetDataSet(sql);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                    video_address = dr["Video_Address"].ToString();
                    video_descript = dr["Video_Description"].ToString();
                    video_tag = dr["Video_Tag"].ToString();
                    video_img = dr["Video_Imageurl"].ToString();
                    video_originID = dr["Video_OriginId"].ToString();
            }
        }
    }
}

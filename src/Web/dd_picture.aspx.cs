using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using DotNet.FrameWork.Data;

#region Add Using Namespace

using DotNet.FrameWork.Utils;

#endregion
using DotNet.FrameWork.Common;

namespace MimeTix.Web.Web
{
    /// <summary>
    /// Web页面 类名:dd_picture
    /// </summary>
    public partial class Dd_picture : System.Web.UI.Page
    {

        public string pic_ID;
        public string pic_addres;
        public string pic_discript;
        public string pic_tag;
        public string pic_edit;
        public string user_name;
        public string userid;
       public string user_Mes;
        public string pic_OriginId;

 

        protected void Page_Load(object sender, EventArgs e)
        {
             if (Session["user_Message"] != null)
                {
                    user_Mes = Session["user_Message"].ToString();

                 if (Request["state"] == "edit")
                 {
                     #region 加入点击编辑后事件
                     Session["pic_ID"] = Request["ID"].ToString();
                     Session["Name"] = Request["userName"].ToString();
                     #endregion
                 }
                 
                else if(Request["state"]=="reship"){
                    #region 加入点击转载事件
                    Session["reship_ID"] = Request["ID"].ToString();
                    Session["Name"] = Request["userName"].ToString();
                    Session["UserID"] = Request["userID"].ToString();
                    #endregion
                }
                else
                {
                     if (Session["pic_ID"] != null)
                     {
                         #region 修改部分
                         pic_ID = Session["pic_ID"].ToString();

                         Get_privateDatas(pic_ID);

                         user_name = Session["Name"].ToString();
                         pic_edit = ("编辑图片");
                         Session.Remove("update");
                         Session.Remove("pic_ID");
                         Session.Add("update", pic_addres);
                         Session.Add("image_ID", pic_ID);

                         #endregion

                     }
                     else
                     {
                         #region 转载部分
                         if (Session["reship_ID"] != null)
                         {
                             //转载用的图片ID
                             pic_ID = Session["reship_ID"].ToString();

                             Get_privateDatas(pic_ID);

                             user_name = Session["Name"].ToString();
                             userid = Session["UserID"].ToString();
                             pic_edit = ("转载图片");
                             Session.Remove("reship_ID");
                             Session.Remove("update");
                             Session.Remove("pic_ID");
                             Session.Add("update", pic_addres);
                             Session.Add("image_ID", pic_ID);
                         }
                         else
                         {
                             #region 上传
                             pic_edit = ("上传图片");
                             //新发表：不沿用编辑或转载留下的图片记录
                             Session.Remove("image_ID");
                             Session.Remove("update");
                             #endregion
                         }
                         #endregion

                     }
                }


                }

            else
            {
                Response.Redirect("/Dd_login.aspx");
            }
          
        }

        /// <summary>
        /// 从数据库查询出数据
        /// </summary>
        /// <param name="ID"></param>
        private void Get_privateDatas(string ID)
        {
            string sqlstr = " select Picture_Address,Picture_Discription,Picture_Tag,Picture_OriginId from Dd_Picture where Picture_ID=" + int.Parse(ID);
            DataSet ds = DbHelperSQL.GetDataSet(sqlstr);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                pic_discript = dr["Picture_Discription"].ToString();
                pic_tag = dr["Picture_Tag"].ToString();
                pic_OriginId = dr["Picture_OriginId"].ToString();
                string oripic="";
                string[] paic = dr["Picture_Address"].ToString().Split('|');
                //执行循环循环出地址数组
                for (int i = 0; i < paic.Length - 2; i++)
                {
                    //将每个地址用"|"连接构成一个新的字符
                    oripic = oripic + paic[i + 1] + "|";
                }
                pic_addres = paic[0] + "$" + oripic;
            }
         }
    }
}

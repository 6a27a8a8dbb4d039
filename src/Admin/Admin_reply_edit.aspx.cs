using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObdeNex.Dd.BLL;
using DotNet.FrameWork.Common;
using DotNet.FrameWork.Common.Web;
using ObdeNex.Dd.Model;
using DotNet.FrameWork.Data;
using DotNet.FrameWork.Utils;

namespace MimeTix.Web.Admin
{
    public partial class Admin_reply_edit : GetCommand.BaseAdminUI
    {

        ObdeNex.Dd.BLL.Dd_Reply bll = new ObdeNex.Dd.BLL.Dd_Reply();
        ObdeNex.Dd.Model.Dd_Reply model = new ObdeNex.Dd.Model.Dd_Reply();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {

                if (Fetch.Get("action") != null && Fetch.Get("text_id") != null)
                {
                    if (Fetch.Get("action") == "edit")
                    {
                        ShowInfo(int.Parse(Request.QueryString["reply_id"].ToString()));
                    }
                }
            }
        }
        public void ShowInfo(int id)
        {

            model = bll.GetModel(id);
            txtName.Text = GetNameByID();
            txtContent.Text = model.Reply_Content;
            txtType.Text = GetTypeByValue();
            if (model.Reply_Verify == 0 && model.Reply_Verify != null)
            {
                rbtVerity2.Checked = true;
            }
            else
            {
                rbtVerity1.Checked = true;

            }
            rbtdelete2.Checked = true;

        }
        //获取用户姓名
        public string GetNameByID()
        {
            string sql = "select user_blogname from dd_user where user_id =" + int.Parse(Fetch.Get("reply_userid"));
            string name = Convert.ToString(DbHelperSQL.GetSingle(sql));
            return name;
        }
        //获取文章类型
        public string GetTypeByValue()
        {
            string type = "";
            string val = Fetch.Get("reply_type");
            if (val == "0")
            {
                type = "文章";
            }
            else if (val == "1")
            {
                type = "图片";

            }
            else if (val == "2")
            {
                type = "音乐";

            }
            else if (val == "3")
            {
                type = "链接";
            }
            else if (val == "4")
            {
                type = "视频";
            }
            return type;
        }
        //保存按钮函数
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            int reply_delete, reply_verity, reply_id;

            if (txtContent.Text == "")
            {
                Jscript.Alert("内容不能为空！");
                txtContent.Focus();
            }
            else
            {
                reply_id = int.Parse(Fetch.Get("reply_id"));
                string content = txtContent.Text;
                if (rbtdelete1.Checked == true)
                {
                    reply_delete = 1;
                }
                else
                {
                    reply_delete = 0;
                }

                if (rbtVerity2.Checked == true)
                {
                    reply_verity = 0;
                }
                else
                {
                    reply_verity = 1;
                }
                string sql = "update dd_reply set reply_content ='" + content.Replace("'", "''") + "',reply_delete =" + reply_delete + ",reply_verify =" + reply_verity + "where reply_id =" + reply_id;

                try
                {
                    DbHelperSQL.ExecuteSql(sql);
                    Jscript.AlertAndRedirect("系统提示：修改成功！", "Admin_reply_manage.aspx");
                }
                catch (Exception ex)
                {
                    Response.Write(ex);
                }

            }

        }


    }

}

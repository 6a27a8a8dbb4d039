using GetCommand;
using ObdeNex.Dd.BLL;
using ObdeNex.Dd.Model;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using DotNet.FrameWork.Common.Web;
using DotNet.FrameWork.Data;
using DotNet.FrameWork.Utils;

namespace MimeTix.Web.Admin
{
    public partial class Admin_radio_edit : BaseAdminUI
    {
        ObdeNex.Dd.BLL.Dd_Video bll = new ObdeNex.Dd.BLL.Dd_Video();
        ObdeNex.Dd.Model.Dd_Video model = new ObdeNex.Dd.Model.Dd_Video();
        public string video_address;
        public string video_url;
        public string video_image;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Fetch.Get("action") != null && Fetch.Get("video_id") != null)
                {
                    if (Fetch.Get("action") == "edit")
                    {
                        ShowInfo(int.Parse(Request.QueryString["video_id"].ToString()));
                        
                    }
                }
            }
        }


        //详细页面
        public void ShowInfo(int id)
        {

            model = bll.GetModel(id);
            txtName.Text = Fetch.Get("user_name");
            video_address = model.Video_Address;
            video_url = model.Video_Radiourl;
            video_image = model.Video_Imageurl;
            txtContent.Text = model.Video_Description;
            txtTag.Text =model.Video_Tag;
            rbtdelete2.Checked = true;
            if (model.Video_Verify == 0)
            {
                rbtVerity2.Checked = true;
            }
            else
            {
                rbtVerity1.Checked = true;
            }

        }
        //修改
        protected void btnSubmit_Click(object sender, EventArgs e)
        {

            int video_verity, video_delete;//定义代表 状态即是否删除的初始值

            if (txtContent.Text == "")
            {
                Jscript.Alert("内容不能为空！");
                txtContent.Focus();

            }
            else
            {




                //获取修改的值
                string content = txtContent.Text;
                string tag = txtTag.Text;
                int video_id =int.Parse(Fetch.Get("video_id"));
                //判断是否删除
                if (rbtdelete1.Checked == true)
                {
                    video_delete = 1;
                }
                else
                {
                    video_delete = 0;
                }
                //判断验证
                if (rbtVerity2.Checked == true)
                {
                    video_verity = 0;
                }
                else
                {
                    video_verity = 1;

                }

                string sqlU = "update dd_video set video_description =@content,video_tag =@tag,video_delete=" + video_delete + ",video_verify =" + video_verity + " where video_id =" + video_id + "";
                SqlParameter[] parameters = {
                    new SqlParameter("@content", content),
                    new SqlParameter("@tag", tag) };
                try
                {
                    DbHelperSQL.ExecuteSql(sqlU, parameters);
                    Jscript.AlertAndRedirect("系统提示：修改成功！", "Admin_radio_manage.aspx");


                }
                catch (Exception ex) { Response.Write(ex); }



            }
        }
        protected void btnReset_Click(object sender, EventArgs e)
        {
            ShowInfo(int.Parse(Request.QueryString["video_id"].ToString()));
        }
    }
}

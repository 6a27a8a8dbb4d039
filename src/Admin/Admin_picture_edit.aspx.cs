using System;
using System.IO;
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
    public partial class Admin_picture_edit : GetCommand.BaseAdminUI
    {
        ObdeNex.Dd.BLL.Dd_Picture bll = new ObdeNex.Dd.BLL.Dd_Picture();
        ObdeNex.Dd.Model.Dd_Picture model = new ObdeNex.Dd.Model.Dd_Picture();
        public string address;
        public string picture_id;
        
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Fetch.Get("action") != null && Fetch.Get("picture_id") != null)
                {
                    if (Fetch.Get("action") == "edit")
                    {
                        Session["user_name"] = Fetch.Get("user_name");
                        ShowInfo(int.Parse(Request.QueryString["picture_id"].ToString()));
                    }
                }
                //删除指定图片操作
                if (Fetch.Get("action") != null && Fetch.Get("name") != null)
                {
                    if (Fetch.Get("action") == "delete")
                    {
                        string address = Fetch.Get("address");
                        string name = Fetch.Get("name");
                        string delete_path = Server.MapPath("/") + name;
                        string[] strNames = name.Split('/');
                        string drawing_path = Server.MapPath("/") + strNames[1] + "/UploadPictures/" + strNames[3] + "/" + strNames[4] + "/" + strNames[5];
                        string upload_path = Server.MapPath("/UpLoadImage") + Path.DirectorySeparatorChar;
                        if (File.Exists(delete_path) && Path.GetFullPath(delete_path).StartsWith(upload_path) && Path.GetFullPath(drawing_path).StartsWith(upload_path))
                        {
                            File.Delete(delete_path); //删除原始路径
                            File.Delete(drawing_path); //删除截图路径
                        }
                        string[] strvalues = address.Split('|');
                        for (int i = 0; i < (strvalues.Length - 2); i++)
                        {
                            string delete_url = Fetch.Get("delete_url");
                            if (strvalues[i + 1] == delete_url)
                            {
                                strvalues[i + 1] = "";
                                break;
                            }
                        }
                        //重组数据
                        for (int i = 0; i < (strvalues.Length - 2); i++)
                        {
                            if (strvalues[i + 1] != "")
                            {
                                ViewState["pic_del_addres"] += strvalues[i + 1] + "|";
                            }
                        }
                        //记录被删除图片的相对位置
                        this.address = "/" + strNames[1] + "/" + strNames[2] + "/" + strNames[3] + "/" + strNames[4] + "|" + ViewState["pic_del_addres"];
                        //更新数据库
                        string sql = "update dd_picture set picture_address ='" + this.address.Replace("'", "''") + "'" + "where picture_id =" + int.Parse(Fetch.Get("picture_id"));
                        DbHelperSQL.ExecuteSql(sql);
                        ShowInfo(int.Parse(Request.QueryString["picture_id"].ToString()));
                    }
                }
            }

        }
        public void ShowInfo(int id)
        {
            picture_id = Fetch.Get("picture_id");
            model = bll.GetModel(id);
            txtName.Text = Session["user_name"].ToString();
            txtContent.Text = model.Picture_Discription;
            address = model.Picture_Address;
            txtTag.Text = model.Picture_Tag;
            rbtdelete2.Checked = true;
            if (model.Picture_Verify == 0 && model.Picture_Verify != null)
            {
                rbtVerity2.Checked = true;
            }
            else
            {
                rbtVerity1.Checked = true;

            }

        }
        //保存按钮函数
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            int picture_delete, picture_verity;
            string content = txtContent.Text;
            string tag = txtTag.Text;
            int id = int.Parse(Fetch.Get("picture_id"));
            if (rbtdelete1.Checked == true)
            {
                picture_delete = 1;
            }
            else
            {
                picture_delete = 0;
            }
            if (rbtVerity2.Checked == true)
            {
                picture_verity = 0;
            }
            else
            {
                picture_verity = 1;
            }
            string sql = "update dd_picture set picture_discription ='" + content.Replace("'", "''") + "',picture_tag ='" + tag.Replace("'", "''") + "',picture_delete=" + picture_delete + ",picture_verify =" + picture_verity + "where picture_id =" + id;
            try
            {
                DbHelperSQL.ExecuteSql(sql);
                Jscript.AlertAndRedirect("系统提示：修改成功！", "Admin_picture_manage.aspx");
            }
            catch (Exception ex)
            {
                Response.Write(ex);
            }
        }


    }
}

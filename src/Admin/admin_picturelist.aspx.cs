using System;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DotNet.FrameWork.Utils;
using DotNet.FrameWork.Data;
using ObdeNex.Dd.BLL;
using System.Timers;
using DotNet.FrameWork.Common;
using GetCommand;

namespace MimeTix.Web.Admin
{
    public partial class Admin_picture_recycle : BaseAdminUI
    {
        ObdeNex.Dd.Model.Dd_Picture model = new ObdeNex.Dd.Model.Dd_Picture();
        Dd_Picture bll = new ObdeNex.Dd.BLL.Dd_Picture();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                #region 恢复
                if (Fetch.Get("action")!=null&&Fetch.Get("picture_id")!=null)
                {
                    if (Fetch.Get("action") == "renew")
                    {

                        model = bll.GetModel(int.Parse(Fetch.Get("picture_id")));
                        model.Picture_Delete = 0;
                        Session["pic_address"] = model.Picture_Address;
                        bll.Update(model);
                    }
                }
                #endregion
                Session["selectvalue"] = DropSelect.SelectedValue;

                DataBindRepeaterList();
            }
        }


        public void DataBindRepeaterList()
        {
            DropSelect.SelectedValue = Convert.ToString(Session["selectvalue"]);

            txtSearch.Value = Convert.ToString(Session["picture_recycle_search"]);

            string str = "picture_delete = 1";

            if (txtSearch.Value != "")
            {
                if (DropSelect.SelectedValue == "user_id")
                {
                    str += "and user_id = '" + GetIDByName() + "'";
                }
                else
                {


                    str += " and " + DropSelect.SelectedValue + " like '%" + txtSearch.Value.Replace("'", "''") + "%'";
                }
            }
          
          DateTime startDate, endDate;
          if (DateTime.TryParse(selectstart.Value, out startDate) && DateTime.TryParse(selectend.Value, out endDate))
           {
                if (startDate == endDate)
             {
                     str += "and CONVERT(varchar(30),picture_datetime,120) like '%" + FormatDateValue(startDate) + "%'";
                  }
               else
              {
                   str += "and picture_datetime between'" + FormatDateValue(startDate) + "'and'" + FormatDateValue(endDate.TimeOfDay == TimeSpan.Zero ? endDate.AddDays(1).AddSeconds(-1) : endDate) + "'";
                 }
         }
            int _pagesize = pagelist.PageSize;
            int _pageindex = pagelist.CurrentPageIndex;
            pagelist.RecordCount = int.Parse(PagerProc.GetListPage("dd_picture", "picture_id", _pagesize, _pageindex, 1, 1, str).Tables[0].Rows[0][0].ToString());
            DataSet datatemp = PagerProc.GetListPage("dd_picture", "picture_id", _pagesize, _pageindex, 0, 1, str);
            rplist.DataSource = datatemp;
            rplist.DataBind();
        }

        private static string FormatDateValue(DateTime value)
        {
            return value.TimeOfDay == TimeSpan.Zero
                ? value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)
                : value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        private void Operate()
        {
            String str_name = Fetch.Post("primarykey");
            if (str_name != string.Empty)
            {
                str_name = str_name.Replace("'", "");
                str_name = "'" + str_name.Replace(",", "','") + "'";
                if (renew.Checked)
                {
                    DbHelperSQL.ExecuteSql("update dd_picture set picture_delete =0 where picture_delete=1 and picture_id in (" + str_name + ")");
                }
                if (delete.Checked) 
                {
                    //彻底删除图片 删除服务器上每张选中图片的文件
                    foreach (string id in Fetch.Post("primarykey").Split(','))
                    {
                        string str = bll.GetModel(int.Parse(id)).Picture_Address;
                        string[] str_addre = str.Split('|');
                        //获得图片链接的最前边的那个路径字符串
                        string[] str_value = str_addre[0].Split('/');
                        //遍历地址数组 删除每个地址对应的文件
                        for (int i = 0; i < str_addre.Length - 2; i++)
                        {
                            GetCommand.DeleImage.image_server_del(str_addre[0], str_addre[i + 1]);
                            GetCommand.DeleImage.image_server_del("/" + str_value[1] + "/UploadPictures/" + str_value[3] + "/" + str_value[4], str_addre[i + 1]);
                        }
                    }
                    //删除数据库中图片链接信息
                    DbHelperSQL.ExecuteSql("delete from dd_picture where picture_id in (" + str_name + ")");
                    
                }
              
                Response.Redirect(Fetch.CurrentUrl);
            }
        }

        /// <summary>
        /// 依据用户博客名ID
        /// </summary>
        /// <returns></returns>
        public string GetIDByName()
        {
            string str = "select user_id from dd_user where user_blogname like'%" + txtSearch.Value.Replace("'", "''") + "%'";
            string name = Convert.ToString(DbHelperSQL.GetSingle(str));
            return name;
        }
        /// <summary>
        /// 依据用户ID获取名字
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetNameByID(string id)
        {
            if (id != "")
            {
                string sqlstr = "select user_blogname from dd_user where user_id =" + int.Parse(id);
                string username = Convert.ToString(DbHelperSQL.GetSingle(sqlstr));
                return username;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 截取字符
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public string Substring(string content)
        {
            if (content.Length > 15)
            {
                return content.Substring(0, 15) + "...";
            }
            else
                return content;
        }
        #region 搜索
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Session["picture_recycle_search"] = txtSearch.Value;
            DataBindRepeaterList();
        }
        #endregion

        #region 删除后恢复及彻底删除
        protected void btnEdit_Click(object sender, EventArgs e)
        {
            Operate();
        }
        #endregion

        #region 选择位置
        protected void DropSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session["selectvalue"] = DropSelect.SelectedValue;
        }
        #endregion

        #region 页码改变执行事件
        protected void pagelist_PageChanged(object sender, EventArgs e)
        {
            DataBindRepeaterList();

        }
        #endregion

    }
}

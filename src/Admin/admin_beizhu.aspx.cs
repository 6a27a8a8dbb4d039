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
using DotNet.FrameWork.Common;
using ObdeNex.Dd.BLL;
using GetCommand;

namespace MimeTix.Web.Admin
{
    public partial class Admin_link_manage : BaseAdminUI
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                  Session["selectvalue"] = DropSelect.SelectedValue;

                DataBindRepeaterList();
            }
        }


        public void DataBindRepeaterList()
        {
            string str = "link_delete = 0";
            DropSelect.SelectedValue = Convert.ToString(Session["selectvalue"]);

            txtSearch.Value = Convert.ToString(Session["link_search"]);

            if(txtSearch.Value!="")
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
                     str += "and CONVERT(varchar(30),link_datetime,120) like '%" + FormatDateValue(startDate) + "%'";
                  }
               else
              {
                   str += "and link_datetime between'" + FormatDateValue(startDate) + "'and'" + FormatDateValue(endDate.TimeOfDay == TimeSpan.Zero ? endDate.AddDays(1).AddSeconds(-1) : endDate) + "'";
                 }
         }
            int _pagesize = pagelist.PageSize;
            int _pageindex = pagelist.CurrentPageIndex;
            pagelist.RecordCount = int.Parse(PagerProc.GetListPage("dd_link", "link_id", _pagesize, _pageindex, 1, 1, str).Tables[0].Rows[0][0].ToString());
            DataSet datatemp = PagerProc.GetListPage("dd_link", "link_id", _pagesize, _pageindex, 0, 1, str);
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
                if (delete.Checked) 
                {
                     DbHelperSQL.ExecuteSql("update dd_link set link_delete=1 where link_delete=0 and link_id in (" + str_name + ")");
                }
                if (activate.Checked)
                {

                    DbHelperSQL.ExecuteSql("update dd_link set link_verify=1 where link_verify=0 and link_id in (" + str_name + ")");
                }
                if (quxiaosh.Checked)
                {

                    DbHelperSQL.ExecuteSql("update dd_link set link_verify=0 where link_verify=1 and link_id in (" + str_name + ")");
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
            string str = "select user_blogname from dd_user where user_id =" + int.Parse(id);
            string name = Convert.ToString(DbHelperSQL.GetSingle(str));
            return name;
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
            Session["link_search"] = txtSearch.Value;
            DataBindRepeaterList();
        }
        #endregion

        #region 选择位置
        protected void DropSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session["selectvalue"] = DropSelect.SelectedValue;
        }
        #endregion

        #region 删除及审核
        protected void btnEdit_Click(object sender, EventArgs e)
        {
            Operate();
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

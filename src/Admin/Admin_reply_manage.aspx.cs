using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DotNet.FrameWork.Data;
using DotNet.FrameWork.Common;
using DotNet.FrameWork.Utils;

namespace MimeTix.Web.Admin
{
    public partial class Admin_reply_manage : GetCommand.BaseAdminUI
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Session["selectvalue"] = DropSelect.SelectedValue;
                DataBindRepeaterList();
            }

        }
        //绑定重复组件
        public void DataBindRepeaterList()
        {
            DropSelect.SelectedValue = Convert.ToString(Session["selectvalue"]);
            txtSearch.Value = Convert.ToString(Session["reply_search"]);
            string condition = "reply_delete = 0";
            if (txtSearch.Value != "")
            {
                if (DropSelect.SelectedValue == "reply_userid")
                {
                    condition = condition + "and reply_userid = '" + GetIDByName().Replace("'", "''") + "'";
                }
                else
                {
                    condition = condition + " and " + DropSelect.SelectedValue + " like '%" + txtSearch.Value.Replace("'", "''") +"%'";

                }
            }
            DateTime startDate, endDate;
            if (DateTime.TryParse(selectstart.Value, out startDate) && DateTime.TryParse(selectend.Value, out endDate))
            {
                if (startDate == endDate)
                {
                    condition = condition + "and CONVERT(varchar(30),reply_datetime,120) like '%" + startDate.ToString("yyyy-MM-dd") + "%'";
                }
                else
                {
                    condition = condition + "and reply_datetime between'" + startDate.ToString("yyyy-MM-dd HH:mm:ss") + "'and'" + (endDate.TimeOfDay == TimeSpan.Zero ? endDate.AddDays(1).AddSeconds(-1) : endDate).ToString("yyyy-MM-dd HH:mm:ss") + "'";
                }
            }

            int size = pagelist.PageSize;
            int pageIndex = pagelist.CurrentPageIndex;
            // 返回记录总数
            pagelist.RecordCount = int.Parse(PagerProc.GetListPage("dd_reply", "reply_id", size, pageIndex, 1, 1, condition).Tables[0].Rows[0][0].ToString());
            DataSet ds = PagerProc.GetListPage("dd_reply", "reply_id", size, pageIndex, 0, 1, condition);
            rplist.DataSource = ds;
            rplist.DataBind();

        }
        private void Operate()
        {
            string ids = Fetch.Post("primarykey");
            if (ids != string.Empty)
            {
                ids = ids.Replace("'", "");//去掉'
                ids = "'" + ids.Replace(",", "','") + "'";
                if (activate.Checked == true)//激活评论
                {
                    DbHelperSQL.ExecuteSql("update dd_reply set reply_verify=1 where reply_verify=0 and reply_id in (" + ids + ")");
                }
                if (quxiaosh.Checked == true)//取消激活
                {
                    DbHelperSQL.ExecuteSql("update dd_reply set reply_verify=0 where reply_verify=1 and reply_id in (" + ids + ")");

                }

                if (delete.Checked == true)
                {
                    DbHelperSQL.ExecuteSql("update dd_reply set reply_delete=1 where reply_delete=0 and reply_id in (" + ids + ")");
                }
                Response.Redirect(Fetch.CurrentUrl);
            }
        }
        //根据博客名获取用户编号
        public string GetIDByName()
        {
            string sql1 = "select user_id from dd_user where user_blogname like '%" + txtSearch.Value.Replace("'", "''") + "%'";
            string p = Convert.ToString(DbHelperSQL.GetSingle(sql1));
            return p;
        }
        public string GetNameByValue(string value)
        {
            string sql1 = "select user_blogname from dd_user where user_id =" + int.Parse(value);
            string name = Convert.ToString(DbHelperSQL.GetSingle(sql1));
            return name;
        }
        //获取文章类型
        public string GetTypeByValue(string val)
        {
            string type = "";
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
        //截取字符串
        public string Substring(string content)
        {
            if (content.Length > 15)
                return content.Substring(0, 15) + "...";
            else
                return content;

        }
        //搜索按钮函数
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Session["reply_search"] = txtSearch.Value;
            DataBindRepeaterList();
        }
        //修改和删除操作
        protected void btnEdit_Click(object sender, EventArgs e)
        {
            Operate();
        }

        protected void DropSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session["selectvalue"] = DropSelect.SelectedValue;
        }

        protected void pagelist_PageChanged(object sender, EventArgs e)
        {
            DataBindRepeaterList();
        }



    }
}

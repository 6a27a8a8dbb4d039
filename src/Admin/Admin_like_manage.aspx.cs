using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DotNet.FrameWork.Data;
using DotNet.FrameWork.Utils;
using GetCommand;

namespace MimeTix.Web.Admin
{
    public partial class Admin_like_manage : BaseAdminUI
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
            DropSelect.SelectedValue = Convert.ToString(Session["selectvalue"]);
            txtSearch.Value = Convert.ToString(Session["like_search"]);

            string WhereStr = "like_delete = 0";

            if (txtSearch.Value != "")
            {
                if (DropSelect.SelectedValue == "like_userid")
                {

                    WhereStr = WhereStr + "and like_userid = '" + GetIDByName() + "'";
                }
                else
                {
                    WhereStr = WhereStr + " and " + DropSelect.SelectedValue + " like '%" + txtSearch.Value.Replace("'", "''") + "%'";
                }

            }
            DateTime startDate, endDate;
            if (DateTime.TryParse(selectstart.Value, out startDate) && DateTime.TryParse(selectend.Value, out endDate))
            {
                if (startDate == endDate)
                {
                    WhereStr = WhereStr + "and CONVERT(varchar(30),like_datetime,120) like '%" + startDate.ToString("yyyy-MM-dd") + "%'";
                }
                else
                {
                    WhereStr = WhereStr + "and like_datetime between'" + startDate.ToString("yyyy-MM-dd HH:mm:ss") + "'and'" + (endDate.TimeOfDay == TimeSpan.Zero ? endDate.AddDays(1).AddSeconds(-1) : endDate).ToString("yyyy-MM-dd HH:mm:ss") + "'";

                }
            }
            int pSize = pagelist.PageSize;
            int pIndex = pagelist.CurrentPageIndex;
            pagelist.RecordCount = int.Parse(PagerProc.GetListPage("dd_like", "like_id", pSize, pIndex, 1, 1, WhereStr).Tables[0].Rows[0][0].ToString());
            DataSet set = PagerProc.GetListPage("dd_like", "like_id", pSize, pIndex, 0, 1, WhereStr);
            rplist.DataSource = set;
            rplist.DataBind();
        }
        private void Operate()
        {
            string produktid = Fetch.Post("primarykey");
            if (produktid != string.Empty)
            {
                produktid = produktid.Replace("'", "");
                produktid = "'" + produktid.Replace(",", "','") + "'";
                if (activate.Checked == true)
                {
                    DbHelperSQL.ExecuteSql("update dd_like set like_verify=1 where like_verify=0 and like_id in (" + produktid + ")");
                }
                if (quxiaosh.Checked == true)
                {
                    DbHelperSQL.ExecuteSql("update dd_like set like_verify=0 where like_verify=1 and like_id in (" + produktid + ")");
                }
                if (delete.Checked == true)
                {
                    DbHelperSQL.ExecuteSql("update dd_like set like_delete=1 where like_delete=0 and like_id in (" + produktid + ")");
                }
                Response.Redirect(Fetch.CurrentUrl);
            }
        }
        public string GetIDByName()
        {
            string strsql = "select user_id from dd_user where user_blogname like '%"+txtSearch.Value.Replace("'", "''")+"%'";
            string msg = Convert.ToString(DbHelperSQL.GetSingle(strsql));
            return msg;
        }
        public string GetNameByValue(string value)
        {
            string strsql = "select user_blogname from dd_user where user_id =" + int.Parse(value) + "";
            string msg = Convert.ToString(DbHelperSQL.GetSingle(strsql));
            return msg;
        }
        public string GetTypeByValue(string val)
        {
            string msg="";
            if(val=="0")
            {  
                msg="文章";
            }
            else if(val == "1")
            {
                msg="图片";
            }
            else if( val == "2")
            {
                msg="音乐";
            }
            else if( val == "3")
            {
                msg="链接";
            }
            else if( val == "4")
            {
                msg="视频";
            }
            return msg;
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Session["like_search"] = txtSearch.Value; 
            DataBindRepeaterList();
        }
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

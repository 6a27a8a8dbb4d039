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
    public partial class Admin_picture_manage : BaseAdminUI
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
            txtSearch.Value = Convert.ToString(Session["picture_search"]);
            string WhereStr = "picture_delete = 0";
            if (txtSearch.Value != "")
            {
                if (DropSelect.SelectedValue == "user_id")
                {
                    WhereStr = WhereStr + "and user_id = '" + GetIDByName() + "'";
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
                    WhereStr = WhereStr + "and CONVERT(varchar(30),picture_datetime,120) like '%" + startDate.ToString("yyyy-MM-dd") + "%'";
                }
                else
                {
                    WhereStr = WhereStr + "and picture_datetime between'" + startDate.ToString("yyyy-MM-dd HH:mm:ss") + "'and'" + (endDate.TimeOfDay == TimeSpan.Zero ? endDate.AddDays(1).AddSeconds(-1) : endDate).ToString("yyyy-MM-dd HH:mm:ss") + "'";

                }
            }
            int pSize = pagelist.PageSize;
            int pIndex = pagelist.CurrentPageIndex;
            pagelist.RecordCount = int.Parse(PagerProc.GetListPage("dd_picture", "picture_id", pSize, pIndex, 1, 1, WhereStr).Tables[0].Rows[0][0].ToString());
            DataSet set = PagerProc.GetListPage("dd_picture", "picture_id", pSize, pIndex, 0, 1, WhereStr);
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
                if (delete.Checked == true)
                {
                    DbHelperSQL.ExecuteSql("update dd_picture set picture_delete=1 where picture_delete=0 and picture_id in (" + produktid + ")");
                }
                if (activate.Checked == true)
                {
                    DbHelperSQL.ExecuteSql("update dd_picture set picture_verify=1 where picture_verify=0 and picture_id in (" + produktid + ")");
                }
                if (quxiaosh.Checked == true)
                {
                    DbHelperSQL.ExecuteSql("update dd_picture set picture_verify=0 where picture_verify=1 and picture_id in (" + produktid + ")");
                }
                Response.Redirect(Fetch.CurrentUrl);
            }
        }
        public string GetIDByName()
        {

            string strsql = "select user_id from dd_user where user_blogname like'%"+txtSearch.Value.Replace("'", "''")+"%'";
            string msg = Convert.ToString(DbHelperSQL.GetSingle(strsql));
            return msg;
        }
   
        public string GetNameByID(string id)
         {
            string strsql = "select user_blogname from dd_user where user_id =" + int.Parse(id) + "";
            string msg = Convert.ToString(DbHelperSQL.GetSingle(strsql));
            return msg;
        }
        public string Substring(string content)
        {
            if (content.Length > 15)
            {
                return content.Substring(0, 15) + "...";
            }
            else
                return content;
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Session["picture_search"] = txtSearch.Value; 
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

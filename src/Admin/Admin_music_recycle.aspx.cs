using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObdeNex.Dd.BLL;
using ObdeNex.Dd.Model;
using DotNet.FrameWork.Data;
using DotNet.FrameWork.Utils;
namespace MimeTix.Web.Admin
{
    public partial class Admin_music_recycle : GetCommand.BaseAdminUI
    {

        ObdeNex.Dd.BLL.Dd_Music bll = new ObdeNex.Dd.BLL.Dd_Music();
        ObdeNex.Dd.Model.Dd_Music model = new ObdeNex.Dd.Model.Dd_Music();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Fetch.Get("action") != null && Fetch.Get("music_id") != null)
                {
                    if (Fetch.Get("action") == "renew")
                    {
                        model = bll.GetModel(int.Parse(Fetch.Get("music_id")));
                        model.Music_Delete = 0;
                        bll.Update(model);
                    }
                }
                Session["selectvalue"] = DropSelect.SelectedValue;
                DataBindRepeaterList();


            }

        }
        //绑定重复组件
        public void DataBindRepeaterList()
        {
            DropSelect.SelectedValue = Convert.ToString(Session["selectvalue"]);
            txtSearch.Value = Convert.ToString(Session["music_recycle_search"]);
            string condition = "music_delete = 1";
            if (txtSearch.Value != "")
            {
                if (DropSelect.SelectedValue == "user_id")
                {
                    condition = condition + "and user_id = '" + GetIDByName().Replace("'", "''") + "'";
                }
                else
                {
                    condition = condition + " and " + DropSelect.SelectedValue + " like '%" + txtSearch.Value.Replace("'", "''") + "%'";
                }
            }
            DateTime startDate, endDate;
            if (DateTime.TryParse(selectstart.Value, out startDate) && DateTime.TryParse(selectend.Value, out endDate))
            {
                if (startDate == endDate)
                {
                    condition = condition + "and CONVERT(varchar(30),music_datetime,120) like '%" + startDate.ToString("yyyy-MM-dd") + "%'";
                }
                else
                {
                    condition = condition + "and music_datetime between'" + startDate.ToString("yyyy-MM-dd HH:mm:ss") + "'and'" + (endDate.TimeOfDay == TimeSpan.Zero ? endDate.AddDays(1).AddSeconds(-1) : endDate).ToString("yyyy-MM-dd HH:mm:ss") + "'";
                }
            }
            int size = pagelist.PageSize;
            int pageIndex = pagelist.CurrentPageIndex;
            // 返回记录总数
            pagelist.RecordCount = int.Parse(PagerProc.GetListPage("dd_music", "music_id", size, pageIndex, 1, 1, condition).Tables[0].Rows[0][0].ToString());
            DataSet ds = PagerProc.GetListPage("dd_music", "music_id", size, pageIndex, 0, 1, condition);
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
                if (renew.Checked == true)
                {
                    DbHelperSQL.ExecuteSql("update dd_music set music_delete =0 where music_delete=1 and music_id in (" + ids + ")");
                }
                if (delete.Checked == true)
                {
                    DbHelperSQL.ExecuteSql("delete from dd_music where music_id in (" + ids + ")");
                }
                Response.Redirect(Fetch.CurrentUrl);
            }
        }
        //根据博客名获取用户编号
        public string GetIDByName()
        {
            string sql1 = "select user_id from dd_user where user_blogname like'%" + txtSearch.Value.Replace("'", "''") + "%'";
            string p = Convert.ToString(DbHelperSQL.GetSingle(sql1));
            return p;
        }
        public string GetNameByID(string id)
        {
            string sql = "select user_blogname from dd_user where user_id =" + int.Parse(id);
            string name = Convert.ToString(DbHelperSQL.GetSingle(sql));
            return name;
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
            Session["music_recycle_search"] = txtSearch.Value;
            DataBindRepeaterList();
        }
        //还原和彻底删除操作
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

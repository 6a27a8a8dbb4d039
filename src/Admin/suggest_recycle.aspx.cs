namespace MimeTix.Web.Admin
{
    using System;
    using System.Data;
    using System.Web.UI;
    using DotNet.FrameWork.Data;
    using DotNet.FrameWork.Utils;
    using ObdeNex.Dd.Model;
    using ObdeNex.Dd.BLL;
    using GetCommand;

    public partial class Admin_suggest_recycle : BaseAdminUI
    {
        ObdeNex.Dd.Model.Dd_Suggest model = new ObdeNex.Dd.Model.Dd_Suggest();
        ObdeNex.Dd.BLL.Dd_Suggest bll = new ObdeNex.Dd.BLL.Dd_Suggest();
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Fetch.Get("action") != null && Fetch.Get("suggest_id") != null)
                {
                    if (Fetch.Get("action") == "renew")
                    {
                        model = bll.GetModel(int.Parse(Fetch.Get("suggest_id")));

                        model.Suggest_Delete = 0;
                        bll.Update(model);
                    }
                    
                }
                Session["selectvalue"] = DropSelect.SelectedValue;
                DataBindRepeaterList();

            }
        }

        /// <summary>
        /// 绑定资料
        /// </summary>
        public void DataBindRepeaterList()
        {
            DropSelect.SelectedValue = Convert.ToString(Session["selectvalue"]);
            txtSearch.Value = Convert.ToString(Session["suggest_recycle_search"]);
            string where = "suggest_delete = 1";
            if (txtSearch.Value != "")
            {
                if (DropSelect.SelectedValue == "user_id")
                {
                    where += "and user_id = '" + GetIDByName().ToString().Replace("'", "''") + "'";
                }
                else
                {
                    where += " and " + DropSelect.SelectedValue + " like '%" + txtSearch.Value.Replace("'", "''") + "%'";
                }
            }
            DateTime startDate, endDate;
            if (DateTime.TryParse(selectstart.Value, out startDate) && DateTime.TryParse(selectend.Value, out endDate))
            {
                if( startDate == endDate)
                {
                    where += "and CONVERT(varchar(30),suggest_datetime,120) like '%" + startDate.ToString("yyyy-MM-dd") + "%'";
                }
                else
                {
                    where+="and suggest_datetime between'" + startDate.ToString("yyyy-MM-dd HH:mm:ss") + "'and'" + (endDate.TimeOfDay == TimeSpan.Zero ? endDate.AddDays(1).AddSeconds(-1) : endDate).ToString("yyyy-MM-dd HH:mm:ss") + "'";
                }
            }
            int pageSize = pagelist.PageSize;
            int currentPage = pagelist.CurrentPageIndex;

            pagelist.RecordCount = int.Parse(PagerProc.GetListPage("dd_suggest", "suggest_id", pageSize, currentPage, 1, 1, where).Tables[0].Rows[0][0].ToString());
            DataSet dataSource = PagerProc.GetListPage("dd_suggest", "suggest_id", pageSize, currentPage, 0, 1, where);
            rplist.DataSource = dataSource;
            rplist.DataBind();
        }

       private void Operate()
        {
            string key = Fetch.Post("primarykey");
            if (key != string.Empty)
            {
                key = key.Replace("'", "");
                key = "'" + key.Replace(",", "','") + "'";
                if (renew.Checked)
                {
                    DbHelperSQL.ExecuteSql("update dd_suggest set suggest_delete =0 where suggest_delete=1 and suggest_id in (" + key + ")");
                }
                if (delete.Checked)
                {
                    DbHelperSQL.ExecuteSql("delete from dd_suggest where suggest_id in (" + key + ")");
                }
               Response.Redirect(Fetch.CurrentUrl);
            }
        }
       /// <summary>
       /// 根据用户名得到用户ID
       /// </summary>
       public string GetIDByName()
       {
           string sql = "select user_id from dd_user where user_blogname like'%" + txtSearch.Value.Replace("'", "''") + "%'";
           string uid = Convert.ToString(DbHelperSQL.GetSingle(sql));

           return uid;
       }
       /// <summary>
       /// 根据用户ID得到用户名
       /// </summary>
       /// <param name="blogid"></param>
       public string GetNameByID(string blogid )
       {
           
           string sql = "select user_blogname from dd_user where user_id =" +int.Parse(blogid)+"";
           string listdata = Convert.ToString(DbHelperSQL.GetSingle(sql));
           return listdata;
       }
       /// <summary>
       /// 截取字符串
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

        
       
        protected void btnSearch_Click(object sender, System.EventArgs e)
        {
            Session["suggest_recycle_search"] = txtSearch.Value;
            DataBindRepeaterList();
        }

        /// <summary>
        /// 编辑事件
        /// </summary>
        protected void btnEdit_Click(object sender, System.EventArgs e)
        {
            Operate();
        }
        /// <summary>
        /// 绑定搜索标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void DropSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session["selectvalue"] = DropSelect.SelectedValue;
        }
        /// <summary>
        /// 翻页
        /// </summary>
        protected void pagelist_PageChanged(object sender, EventArgs e)
        {
            DataBindRepeaterList();
        }
        
    }
}

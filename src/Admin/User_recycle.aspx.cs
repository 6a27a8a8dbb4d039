using DotNet.FrameWork.Data;
using DotNet.FrameWork.Utils;
using GetCommand;
using ObdeNex.Dd.BLL;
using ObdeNex.Dd.Model;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


namespace MimeTix.Web.Admin
{
    public partial class User_recycle : BaseAdminUI
    {
        ObdeNex.Dd.Model.Dd_User model = new ObdeNex.Dd.Model.Dd_User();
        ObdeNex.Dd.BLL.Dd_User bll = new ObdeNex.Dd.BLL.Dd_User();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                //更新
                if (Fetch.Get("action") != null && Fetch.Get("user_id") != null)
                {
                    if (Fetch.Get("action") == "renew")
                    {
                        model = bll.GetModel(int.Parse(Fetch.Get("user_id")));
                        model.User_Delete = 0;
                        bll.Update(model);
                    }                  
                }
                Session["selectvalue"] = DropSelect.SelectedValue;
                DataBindRepeaterList();
            }

        }
        public void DataBindRepeaterList()
        {
            DropSelect.SelectedValue = Convert.ToString(Session["selectvalue"]);               //选择查询字段返回
            txtSearch.Value = Convert.ToString(Session["user_recycle_search"]);                            //搜索输入的关键字返回
            string strWhere = "user_delete = 1";
            if (txtSearch.Value != "" && DropSelect.Items.FindByValue(DropSelect.SelectedValue) != null) //如果有搜索就添加两个条件
            {
                strWhere = strWhere + " and " + DropSelect.SelectedValue + " like '%" + txtSearch.Value.Replace("'", "''") + "%'";

            }
            DateTime startDate, endDate;
            if (DateTime.TryParse(selectstart.Value, out startDate) && DateTime.TryParse(selectend.Value, out endDate))                               //如果选中时间也添加时间查询
            {
                if (startDate == endDate)
                {
                    strWhere = strWhere + "and CONVERT(varchar(30),user_datetime,120) like '%" + startDate.ToString("yyyy-MM-dd") + "%'";
                }
                else
                {
                    strWhere = strWhere + "and user_datetime between'" + startDate.ToString("yyyy-MM-dd HH:mm:ss") + "'and'" + (endDate.TimeOfDay == TimeSpan.Zero ? endDate.AddDays(1).AddSeconds(-1) : endDate).ToString("yyyy-MM-dd HH:mm:ss") + "'";
                }

            }
            int PageSize = pagelist.PageSize;                          //分页
            int CurrentPageIndex = pagelist.CurrentPageIndex;
            pagelist.RecordCount = int.Parse(PagerProc.GetListPage(
                "dd_user",
                "user_id",
                PageSize, CurrentPageIndex, 1, 1, strWhere).Tables[0].Rows[0][0].ToString());//先获得所有的记录集数
            //获得数据集,并绑定到Repeater上
            DataSet ds = PagerProc.GetListPage(
                      "dd_user",
                      "user_id",
                      PageSize, CurrentPageIndex, 0, 1, strWhere);
            rplist.DataSource = ds;
            rplist.DataBind();
        }
        /// <summary>
        /// 恢复或删除
        /// </summary>
        private void Operate()
        {
            string primaryKeys = Fetch.Post("primarykey");
            if (primaryKeys != string.Empty)
            {
                #region replace
                primaryKeys = primaryKeys.Replace("'", "");
                primaryKeys = "'" + primaryKeys.Replace(",", "','") + "'";
                if (renew.Checked)//更新
                {


                    DbHelperSQL.ExecuteSql("update dd_user set user_delete =0 where user_delete=1 and user_id in (" + primaryKeys + ")");//执行批量更新的操作
                }
                if (delete.Checked)
                {
                    DbHelperSQL.ExecuteSql("delete from dd_user where user_id in (" + primaryKeys + ")");//执行批量删除的操作
                }

                #endregion

                Response.Redirect(Fetch.CurrentUrl);
            }
        }

        //判断是否大于15将15后切割
        public string Substring(string content)
        {

            if (content.Length > 15)
            {
                return content.Substring(0, 15) + "...";
            }
            else
                return content;

        }

        protected void pagelist_PageChanged(object sender, EventArgs e)
        {
            DataBindRepeaterList();
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Session["user_recycle_search"] = txtSearch.Value;                        //输入搜索绑定
            DataBindRepeaterList();
        }

        protected void btnEdit_Click(object sender, EventArgs e)
        {
            Operate();
        }
        protected void DropSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
           
            Session["selectvalue"] = DropSelect.SelectedValue;                 //选择查询字段绑定
        }
    }
}

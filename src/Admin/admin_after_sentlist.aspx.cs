using System;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using DotNet.FrameWork.Utils;
using DotNet.FrameWork.Data;
using ObdeNex.Dd.BLL;
using System.Timers;
using DotNet.FrameWork.Common;
using GetCommand;

namespace MimeTix.Web.Admin
{
    public partial class Admin_reply_recycle : BaseAdminUI
    {
        Dd_Reply bll = new ObdeNex.Dd.BLL.Dd_Reply();
        ObdeNex.Dd.Model.Dd_Reply model = new ObdeNex.Dd.Model.Dd_Reply();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                #region 恢复

                if (Fetch.Get("action")!=null&&Fetch.Get("reply_id")!=null)
                {
                    if (Fetch.Get("action") == "renew")
                    {

                        model = bll.GetModel(int.Parse(Fetch.Get("reply_id")));
                        model.Reply_Delete = 0;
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

            txtSearch.Value = Convert.ToString(Session["reply_recycle_search"]);

            string str = "reply_delete = 1";

            if (txtSearch.Value != "")
            {
                if (DropSelect.SelectedValue == "reply_userid")
                {
                    str += "and reply_userid = '" + GetIDByName() + "'";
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
                     str += "and CONVERT(varchar(30),reply_datetime,120) like '%" + FormatDateValue(startDate) + "%'";
                  }
               else
              {
                   str += "and reply_datetime between'" + FormatDateValue(startDate) + "'and'" + FormatDateValue(endDate.TimeOfDay == TimeSpan.Zero ? endDate.AddDays(1).AddSeconds(-1) : endDate) + "'";
                 }
         }
            int _pagesize = pagelist.PageSize;
            int _pageindex = pagelist.CurrentPageIndex;
            pagelist.RecordCount = int.Parse(PagerProc.GetListPage("dd_reply", "reply_id", _pagesize, _pageindex, 1, 1, str).Tables[0].Rows[0][0].ToString());
            DataSet datatemp = PagerProc.GetListPage("dd_reply", "reply_id", _pagesize, _pageindex, 0, 1, str);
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

                    DbHelperSQL.ExecuteSql("update dd_reply set reply_delete =0 where reply_delete=1 and reply_id in (" + str_name + ")");
                }
                if (delete.Checked) 
                {
                    DbHelperSQL.ExecuteSql("delete from dd_reply where reply_id in (" + str_name + ")");
                    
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
            string sr = Convert.ToString(DbHelperSQL.GetSingle(str));
            return sr;
        }
        /// <summary>
        /// 依据用户ID获取名字
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public string GetNameByValue(string value)
        {
            string sqlstr = "select user_blogname from dd_user where user_id =" + int.Parse(value);
            string username = Convert.ToString(DbHelperSQL.GetSingle(sqlstr));
            return username;
        }
        /// <summary>
        /// 得到内容类型
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public string GetTypeByValue(string val)
        {
            string val1 = "";
            if (val== "0") 
            {
                val1 = "文章";
            }
            else
            {
            if(val=="1"){val1="图片";}
            else
            {
            if(val=="2"){val1="音乐";}
            else{
            if(val=="3"){val1="链接";}
            else
            {
                if(val=="4"){val1="视频";}
            }}}}
            return val1;
        }

        

     

        #region 搜索
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Session["reply_recycle_search"] = txtSearch.Value;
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

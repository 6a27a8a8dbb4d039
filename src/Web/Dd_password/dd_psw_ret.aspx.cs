using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using DotNet.FrameWork.Utils;
using DotNet.FrameWork.Data;
using DotNet.FrameWork.Common;
using DotNet.FrameWork.Common.Web;
using GetCommand;
using ObdeNex.Dd.BLL;
using ObdeNex.Dd.Model;

namespace MimeTix.Web.Web.Dd_password
{
    /// <summary>
    /// Web页面 类名:dd_psw_ret
    /// </summary>
    public partial class Dd_psw_ret : System.Web.UI.Page
    {
        public string use_id = "";
        public string is_setuse = "1";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                use_id=Fetch.Get("userguid");
                if (Fetch.Get("action") != "tdc%BDF%lhhy%ghdifs%dfgr"&&use_id!="")
                {
                    //获取并处理注册页传过来的参数
                    is_setuse = ActiveUser(Fetch.Get("userguid"), "/Dd_login.aspx", Fetch.Get("time"));
                }
            }
        }

        #region 验证用户是否已使用过邮件链接(激活码)
        public string ActiveUser(string user_guid, string url, string time)
        {
            int isactore = Convert.ToInt32(DbHelperSQL.GetSingle("select User_isSet from Dd_User  where User_Guid=@guid", new SqlParameter("@guid", user_guid)));
            if (isactore == 0)
            {
                Jscript.ShowAndRedirect(this, "您已使用过该链接或激活链接已过期！", url);

                return "1";
            }
            else
            {
                string sql = "update Dd_User set User_isSet=0 where User_Guid=@guid";
                DbHelperSQL.ExecuteSql(sql, new SqlParameter("@guid", user_guid));
                return "2";
            }
        }
        #endregion
        #region 查询用户ID
        /// <summary>
        /// 用邮箱获取用户ID
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        private bool Get_Uerguid(string ID)
        {
            string sqlstr = "select User_Guid from Dd_User where User_Email=@email";
            SqlParameter sqlpe = new SqlParameter("@email", SqlDbType.NVarChar, 50);
            sqlpe.Value = ID;
            return DbHelperSQL.GetExists(sqlstr,sqlpe);
        }
        #endregion
    }
}

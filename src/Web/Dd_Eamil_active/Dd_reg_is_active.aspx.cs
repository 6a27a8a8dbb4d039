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
using DotNet.FrameWork.Common.Web;
using DotNet.FrameWork.Utils;
using System.Data.SqlClient;

namespace MimeTix.Web.Web.Dd_Eamil_active
{
    public partial class Dd_reg_is_active : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if(Fetch.Get("action") != "tdc%BDF%lhhy%ghdifs%dfgr" && Fetch.Get("userguid") != "")
                {
                    ActiveUser(Fetch.Get("userguid"), "/Dd_login.aspx", Fetch.Get("time"));
                }
            }

        }

        public void ActiveUser(string user_guid, string url, string time)
        {

            int isactive = Convert.ToInt32(DbHelperSQL.GetSingle("select User_ActivCondition from Dd_User where User_Guid=@guid", new SqlParameter("@guid", user_guid)));

            if (isactive == 1)
            {
                Jscript.ShowAndRedirect(this, "您已使用过该链接或激活链接已过期！", url);
            }
            else
            {
                string cmdText = "update Dd_User set User_ActivCondition=1 where User_Guid=@guid";
                DbHelperSQL.ExecuteSql(cmdText, new SqlParameter("@guid", user_guid));
                Jscript.AlertAndRedirect("激活成功！", url);
            }


        }

        private bool Get_Uerguid(string ID)
        {
            string strSql = "select User_Guid from Dd_User where User_Email=@email";
            SqlParameter parameter = new SqlParameter("@email", SqlDbType.NVarChar, 50);
            parameter.Value = ID;
            return DbHelperSQL.GetExists(strSql, parameter);
        }
    }
}

using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DotNet.FrameWork.Utils;
using DotNet.FrameWork.Data;
using DotNet.FrameWork.Common;
using GetCommand;
using System.Data.SqlClient;

namespace MimeTix.Web.Web
{
    public partial class Dd_private_index : System.Web.UI.Page
    {

        public string user_Mes;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The login check runs only on the first GET. Postbacks skip it.
            if (!this.IsPostBack)
            {

                if (Session["user_Message"] != null)
                {
                    user_Mes = Session["user_Message"].ToString();
                }
                else
                {
                    Response.Redirect("/Dd_login.aspx");
                }
                
            }
        }


        ///<summary>
        ///获取评论数
        /// </summary>
        public int Getcout()
        {
 
            GetCommand.GetCount getcout = new GetCommand.GetCount();
            // user_Message must be in the session. If it expires before a postback, ToString
            // throws.
            return  getcout.BindCount(Session["user_Message"].ToString());
        }

    }
}

using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace MimeTix.Web.Web
{
    public partial class Dd_setrting : System.Web.UI.Page
    {
        public string user_Mes;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The check runs only on the first GET. Without "user_Message" the visitor is sent
                // to the login page.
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

    }

}

using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace MimeTix.Web.Web.Dd_Intro_Master
{
    public partial class Dd_contact : System.Web.UI.Page
    {
        /// <summary>
        /// No login check or data loading runs here; the page derives directly from Page.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}

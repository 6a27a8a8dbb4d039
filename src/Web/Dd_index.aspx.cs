using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace MimeTix.Web.Web
{
    public partial class Dd_index : System.Web.UI.Page
    {
        /// <summary>
        /// Public so the markup can emit it; this class leaves it empty.
        /// </summary>
        public string  strData = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            // The IsCallback branch is empty, so callbacks and normal requests do the same work.
            if (!this.IsCallback)
            {
            }


        }

        
    }
}

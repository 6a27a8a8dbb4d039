using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using GetCommand;
using DotNet.FrameWork.Data;
using DotNet.FrameWork.Utils;


namespace MimeTix.Web.Admin
{
    public partial class Admin_like_view : BaseAdminUI
    {
        /// <summary>
        /// No server-side work happens when this page loads.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}

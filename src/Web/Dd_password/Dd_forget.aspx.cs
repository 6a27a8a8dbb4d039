using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using DotNet.FrameWork.Common.Web;
using DotNet.FrameWork.Data;
using DotNet.FrameWork.Utils;

namespace MimeTix.Web.Web.Dd_password
{
    public partial class Dd_forget : System.Web.UI.Page
    {

        /// <summary>
        /// This page runs no session check and does no server-side work on load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }       

    }
}

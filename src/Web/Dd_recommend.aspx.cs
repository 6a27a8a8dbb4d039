using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ObdeNex.Dd.BLL;
using DotNet.FrameWork.Data;
using DotNet.FrameWork.Utils;
using ObdeNex.Dd.Model;

namespace MimeTix.Web.Web

{
    public partial class Dd_recommend : System.Web.UI.Page
    {
        /// <summary>
        /// Load does no work on any request, postback or not; the page renders from markup alone.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}

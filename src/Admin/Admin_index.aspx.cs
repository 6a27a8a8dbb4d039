using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DotNet.FrameWork.Data;
using DotNet.FrameWork.Utils;
using GetCommand;

public partial class Admin_index : BaseAdminUI
{
    /// <summary>
    /// Nothing runs on load; the page adds no logic beyond what BaseAdminUI supplies.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        

    }
}

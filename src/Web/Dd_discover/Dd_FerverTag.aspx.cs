using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObdeNex.Dd.BLL;
using ObdeNex.Dd.Model;
using System.Data.SqlClient;
using DotNet.FrameWork.Data;

namespace MimeTix.Web.Web.Dd_discover
{
    public partial class Dd_FerverTag : System.Web.UI.Page
    {
        private List<string> lsBlogName = new List<string>();
        public string user_Mes;
        protected void Page_Load(object sender, EventArgs e)
        {
          
            if (!IsPostBack)
            {
                if (Session["user_Message"] != null)
                {
                    user_Mes = Session["user_Message"].ToString();
                    GetFever();
                }
                else
                {
                    Response.Redirect("/Dd_login.aspx");
                }
              
            }
        }


        //得到热度
        public void GetFever()
        {
            List<ObdeNex.Dd.Model.HotLabel> Rephot = new List<ObdeNex.Dd.Model.HotLabel>();
            string sqlFeverRoot = "select top(20) Lable,MAX(Fever) '_Fever' from view_tables group by Lable order by _Fever desc";
            IDataReader datareaderRoot = DbHelperSQL.ExecuteReader(sqlFeverRoot);
            while (datareaderRoot.Read())
            {
                ObdeNex.Dd.Model.HotLabel model = new ObdeNex.Dd.Model.HotLabel();
                model.lable = datareaderRoot.GetValue(0).ToString();
                model.Fever = datareaderRoot.GetValue(1).ToString();
                Rephot.Add(model);
            }
            RephotList.DataSource = Rephot;
            RephotList.DataBind();
        }


        //得到热度数值
        public string GetHotNum(int hotCount)
        {
            string returnStrs = "";

            //先加红色
            int numRed = Math.Min((hotCount / 2000) + 1, 5); //热度数字大，加红色逻辑，最多5格
            for (int i = 0; i < numRed; i++)
            {
                returnStrs += "<s class='hot-bar'></s>";
            }

            if (numRed == 5)
            {
                return returnStrs;
            }

            //后加灰色
            int numGray = (5 - numRed);//减少赋值
            for (int i = 0; i < numGray; i++)
            {
                returnStrs += "<s class='hot-bar inactive'></s>";
            }

            return returnStrs;

        }
        //得到热度高度
        public string GetHotHeight(string lable)
        {
            int height;
            Boolean bl = true;
            string returnStrs = "";

            string sqlFever = "select top(7) Fever from view_tables where Lable='" + lable.Trim().Replace("'", "''") + "'";
            try
            {
                IDataReader datareaderRoot = DbHelperSQL.ExecuteReader(sqlFever);
                while (datareaderRoot.Read())
                {
                    object FeverObj = datareaderRoot.GetValue(0) == DBNull.Value ? 0 : datareaderRoot.GetValue(0);
                    height = Convert.ToInt32(FeverObj) / 400 + 1;
                    //作为交叉颜色
                    if (bl == true)
                    {
                        returnStrs += "<s class='active-bar odd' style='height:" + height + "px'></s>";
                        bl = false;
                    }
                    else
                    {
                        returnStrs += "<s class='active-bar even' style='height:" + height + "px'></s>";
                        bl = true;
                    }
                }
                return returnStrs;
            }
            catch (Exception e)
            {
                return e.ToString();
            }
        }
        //得到热门博客名称
        public string GetBlogName(string lable,string name)
        {
            string strBlogName = "'',";
            for (int i = 0; i < lsBlogName.Count; i++)
            {
                strBlogName = strBlogName + "'" + lsBlogName[i].Replace("'", "''") + "',";
            }
            string strFeverPop = "";
            string strFeverImg = "";
            IDataReader datareaderpop = DbHelperSQL.ExecuteReader("select top(1) d_user.User_HeadPhoto,d_user.User_BlogName from view_tables v_tb,Dd_User d_user where Lable='" + lable.Replace("'", "''") + "' and v_tb.User_ID=d_user.User_ID and d_user.User_BlogName not in(" + strBlogName.Remove(strBlogName.Length - 1) + ")  order by Fever desc");

            while (datareaderpop.Read())
            {
                strFeverImg = datareaderpop.GetValue(0).ToString();
                strFeverPop = datareaderpop.GetValue(1).ToString();
                lsBlogName.Add(strFeverPop);
            }
            if (name == "img")
            {
                return strFeverImg;
            }
            else
                return strFeverPop;
        }

    }
}

using GetCommand;
using ObdeNex.Dd.BLL;
using ObdeNex.Dd.Model;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Text;
using System.Security.Cryptography;
using DotNet.FrameWork.Common.Web;
using DotNet.FrameWork.Data;

namespace IxdeVia.Web.Admin
{
    public partial class Admin_Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void bt_login_Click(object sender, EventArgs e)
        {
            if (Session["validateNum"] != null && txtValidateNum.Text == Session["validateNum"].ToString())
            {
                Session.Clear();
                string txt_name = txtUsername.Text.Trim();
                string txt_pwd = txtUserpassword.Text.Trim();
                bool isExists = Exists(txt_name, MD5(txt_pwd));
                if (!isExists)
                {
                    Response.Write("<script> alert('用户名或密码错误，请重新输入！'); location='Admin_Login.aspx'</script>");
                }
                else
                {
                   Session["user_status"] = "true";
                    Response.Redirect("/Admin/Admin_index.aspx");
                }
            }
            else
            {
                Response.Write("<script> alert('验证码输入错误，请重新输入！');location='Admin_Login.aspx'</script>");
            }
        }
        /// <summary>
        /// 验证登录
        /// </summary>
        /// <param name="_userName">账号</param>
        /// <param name="_userPsw">密码</param>
        /// <returns></returns>
        public bool Exists(string _userName, string _userPsw)
        {
            string strSql = "select count(*) from Dd_Admin where Admin_name=@Stu_Sid and Admin_Pwd=@User_Pwd";
            SqlParameter[] parameters = {  
			new SqlParameter("@Stu_Sid", SqlDbType.Char,12),  
			new SqlParameter("@User_Pwd", SqlDbType.VarChar,50)			}; 
            parameters[0].Value = _userName;
            parameters[1].Value = _userPsw;
            return DbHelperSQL.GetExists(strSql, parameters);
        }

        /// <summary>
        /// MD5加密算法
        /// </summary>
        /// <param name="strPsw"></param>
        /// <returns></returns>
        public string MD5(string strPsw)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] bytValue, bytHash;
            bytValue = System.Text.Encoding.Default.GetBytes(strPsw);
            bytHash = md5.ComputeHash(bytValue);
            md5.Clear();
            string sTemp = "";
            for (int i = 0; i < bytHash.Length; i++)
            {
                sTemp += bytHash[i].ToString("x").PadLeft(2, '0');
            }
            return sTemp;
        }
    }
}

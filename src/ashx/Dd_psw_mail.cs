using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using DotNet.FrameWork.Common.Web;
using DotNet.FrameWork.Data;
using ObdeNex.Dd.Model;
using System.Xml;
using System.Net;
using DotNet.FrameWork.Utils;
using jmail;

namespace MimeTix.Web.ashx
{
    /// <summary>
    /// 发送邮件给用户修改密码
    /// </summary>
    public class Dd_psw_mail : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        XmlDocument xmldocument = new XmlDocument(); //读写发送邮箱账号配置的XML文档
        public string email;
        public string seandfrom = "";
        public string password = "";
        private readonly string strPath = GetWebSiteUrl.GetWebUrl;

        public void ProcessRequest(HttpContext context)
        {
            string email= context.Request.Params["user_email"].ToString();
            try
            {
                string sqlU = "select User_BlogName,User_ID,User_Guid from Dd_User where User_Email=@email";
                SqlParameter parU = new SqlParameter("@email", email);
                DataSet ds = DbHelperSQL.GetDataSet(sqlU, parU);
                DataRow dr = ds.Tables[0].Rows[0];
                if (set_status(email) != -1)
                {
                    if (email != "")
                    {
                        this.email = email;
                        this.updateXml(context);
                        this.ReadXml(context);
                    }
                    else
                    {
                        this.email = "webmaster@mailhost.example";
                    }

                    string sendfrom = seandfrom, sender = "mailsender", pwd = password, receiver = this.email, subject = "你好", fryIP = this.Get_UserIP(), BlogName = dr["User_BlogName"].ToString(), creatDatetime = DateTime.Now.ToString(), userGuid = dr["User_Guid"].ToString();
                    string link = strPath + "/web/Dd_password/Dd_psw_ret.aspx?action=tdc%BDF%lhhy%ghdifs%dfgr&userguid=" + userGuid + "&time=" + creatDatetime;
                    string body = "<strong style=font-size:16px;>Hi," + BlogName + "</strong><br />欢迎加入大家庭!!!<br />你申请了重设海客网密码，请点击下面的链接，然后根据页面提示完成密码重设：<br /><font color=red>为保证您的账号能够正常使用，请点击链接：</font><br/><a title=\"激活登陆账号\" href=\"" + link + "\">" + strPath + DotNet.FrameWork.Common.Encrypt.Encrypt.EncryptPassword(link, "MD5") + DotNet.FrameWork.Common.Encrypt.Encrypt.EncryptPassword(link, "SHA1") + "</a>";
                    string mailserver = "smtp.163.com";
                    try
                    {
                        SendMail(context, sendfrom, sender, pwd, receiver, subject, body, mailserver);
                    }
                    catch
                    {
                        SendMail(context, System.Configuration.ConfigurationManager.AppSettings["BackupMailSender"], sender, System.Configuration.ConfigurationManager.AppSettings["BackupMailPassword"], receiver, subject, body, mailserver);
                        context.Response.Write("send_error");
                    }
                    context.Response.Write("success");
                }
                else
                {
                    context.Response.Write("error");
                }
            }
            catch
            {
                context.Response.Write("user_isnot");
            }
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        private string Get_UserIP()
        {
            string IP = "";
            string name = Dns.GetHostName();
            IPHostEntry hostinfo = Dns.GetHostEntry(name);
            IPAddress[] ice = hostinfo.AddressList;
            foreach (IPAddress ip in ice)
            {
                IP = ip.ToString();
            }
            return IP;
        }

        private int set_status(string email)
        {
            try
            {
                string sqlU = "update Dd_User set User_isSet=1 where User_Email=@email";
                SqlParameter parU = new SqlParameter("@email", email);
                return DbHelperSQL.ExecuteSql(sqlU, parU);
            }
            catch
            {
                return -1;
            }
        }
        public void SendMail(HttpContext context, string sendfrom,string senderaccount, string pwd, string receiver, string subject, string body,string mailserver)
        {
            jmail.MessageClass currEmpSystemMail = new jmail.MessageClass();//实例化
            string receiver1= receiver;//接收方邮箱      
            string title = subject; //邮件标题
            string contentstr = body;//邮件的内容
            string sendfrom1 = sendfrom;//真正发送方的名字

            string sendFromName = "HTEMS";//发送方的名字
            string username = sendfrom1.Substring(0, sendfrom1.IndexOf("@"));//邮箱账户名
            string senderpwd = pwd;      //邮箱账户的密码
            //定义发送的对象
            if (receiver1 != "")
            {
                //防止出现乱码，把charset设置 成 gb2312，我们这个网站的xml里使用的是GB2312的charset。如果你的成UTF-8什么的话就另说了。
                currEmpSystemMail.Charset = "GB2312";
                //内容类型为html
                currEmpSystemMail.ContentType = "text/html";
                //我这个邮箱加密方式就是BASE64，有些用ISO加密的就别来问我了。
                currEmpSystemMail.Encoding = "BASE64";
                currEmpSystemMail.ISOEncodeHeaders = false;
                //信件中指定的发送者邮件地址
                currEmpSystemMail.From = sendfrom1;
                currEmpSystemMail.FromName = sendFromName;

                currEmpSystemMail.Subject = title; //信件主题
                currEmpSystemMail.MailServerUserName = username;  //邮箱账户名
                currEmpSystemMail.MailServerPassWord = senderpwd; //邮箱账户约定的密码（提前到163申请的独立密码）
                currEmpSystemMail.Body = contentstr;//发送的内容
                try
                {
                    currEmpSystemMail.AddRecipient(receiver1, "", "");
                    currEmpSystemMail.Send(mailserver, false);
                    
                }
                catch (Exception)
                {
                    context.Response.Write("send_email_error");
                    context.Response.End();
                }
            }
        }
        public void updateXml(HttpContext context)
        {
            xmldocument.Load(context.Server.MapPath("XMLEmail.xml"));
            XmlNodeList xmlnodelist = xmldocument.SelectSingleNode("Emailstore").ChildNodes;//获取根节点Emailstore下所有的子节点
            foreach (XmlNode xmlnode in xmlnodelist)
            {
                XmlElement xmlelement = (XmlElement)xmlnode;  //将节点元素类型转换为节点类型
                if (xmlelement.GetAttribute("Description") != DateTime.Now.Date.ToString())
                {
                    xmlelement.SetAttribute("Description", DateTime.Now.Date.ToString());//把最后修改日期更改为当前日期
                    foreach (XmlNode childnode in xmlelement.ChildNodes)//遍历邮箱服务账号节点元素下的子节点
                    {
                        XmlElement childelement = (XmlElement)childnode;//将节点元素类型转换为节点类型
                        if (childelement.Name == "count") //把每个EmailAccountInfo节点下的count节点内容设为0
                        {
                            childelement.InnerText = "0";
                        }
                        if (childelement.Name == "available")//把每个EmailAccountInfo节点下的available节点设置为可用
                        {
                            childelement.InnerText = "true";
                        }
                    }
                }
            }
            xmldocument.Save(context.Server.MapPath("XMLEmail.xml"));
        }
        public void ReadXml(HttpContext context)
        {
            xmldocument.Load(context.Server.MapPath("XMLEmail.xml"));
            XmlNodeList xmlnodelist = xmldocument.SelectSingleNode("Emailstore").ChildNodes;//获取"Emailstore"根节点下的所有子节点
            foreach (XmlNode xmlnode in xmlnodelist)
            {

                int emailcount = 0;//变量emailcount用于存放每天发送的服务账号的邮件数
                XmlElement xmlelement = (XmlElement)xmlnode;//将节点元素类型转换为节点类型
                emailcount = int.Parse(xmlnode["count"].InnerText);//获取一个mail账号对应的每天发送邮件量
                if (xmlnode["available"].InnerText == "true" & emailcount < 200)//判断此节点是否可用，不可用则跳过此节点，使用下一个可用节点
                {
                    seandfrom = xmlelement.GetAttribute("emailName");//获取发送邮箱服务账号的用户名
                    password = xmlelement.GetAttribute("password");//获取发送邮箱服务账号的密码
                    emailcount = emailcount + 1;//自加1
                    xmlnode["count"].InnerText = emailcount.ToString();//数量写入
                    break;
                }
                else
                {
                    xmlnode["available"].InnerText = "false";
                    continue;
                }
            }
            xmldocument.Save(context.Server.MapPath("XMLEmail.xml"));
        }
    }
}

using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using MySqlConnector;

namespace MimeTix.Web.Tests
{
    /// <summary>
    /// 已启动的站点(run.sh test 启动)与它的 MariaDB
    /// </summary>
    public class Site
    {
        public const string Url = "http://127.0.0.1:8080";
        public const string ConnectionString = "Server=127.0.0.1;Port=3307;Database=mimetix;User ID=mimetix;Password=mimetix;Character Set=utf8mb4";

        public readonly CookieContainer Cookies = new CookieContainer();
        public readonly HttpClient Client;

        public Site()
        {
            Client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = false });
            Client.BaseAddress = new System.Uri(Url);
        }

        public async Task<string> Get(string path)
        {
            return await (await Client.GetAsync(path)).Content.ReadAsStringAsync();
        }

        public async Task<string> Post(string path, params (string, string)[] fields)
        {
            var form = new List<KeyValuePair<string, string>>();
            foreach (var (name, value) in fields)
            {
                form.Add(new KeyValuePair<string, string>(name, value));
            }
            return await (await Client.PostAsync(path, new FormUrlEncodedContent(form))).Content.ReadAsStringAsync();
        }

        /// <summary>
        /// 回发页面：带上页面的隐藏字段(__VIEWSTATE 等)，fields 覆盖同名字段
        /// </summary>
        public async Task<HttpResponseMessage> PostBack(string path, string page, params (string, string)[] fields)
        {
            var form = new Dictionary<string, string>();
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
            {
                form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            }
            foreach (var (name, value) in fields)
            {
                form[name] = value;
            }
            return await Client.PostAsync(path, new FormUrlEncodedContent(form));
        }

        /// <summary>
        /// 以管理员身份登录：读出验证码图片上的数字后提交(Captcha/ReadCaptcha.cs，Mono 运行)
        /// </summary>
        public async Task<HttpResponseMessage> AdminSignIn(string name, string password, bool rightCaptcha = true)
        {
            var page = await Get("/Admin/Admin_Login.aspx");
            var gif = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllBytes(gif, await Client.GetByteArrayAsync("/Web/ValidateNum.aspx"));
            var captcha = Run("mono", CaptchaReader + " " + gif).Trim();
            if (!rightCaptcha)
            {
                captcha = ((int.Parse(captcha) + 1) % 10000).ToString("0000");
            }
            return await PostBack("/Admin/Admin_Login.aspx", page, ("txtUsername", name), ("txtUserpassword", password), ("txtValidateNum", captcha), ("bt_login", "登录"));
        }

        private static readonly System.Lazy<string> captchaReader = new System.Lazy<string>(() =>
        {
            var exe = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ReadCaptcha.exe");
            Run("mcs", "-r:System.Drawing -out:" + exe + " " + System.IO.Path.Combine(Root, "tests", "MimeTix.Web.Tests", "Captcha", "ReadCaptcha.cs"));
            return exe;
        });

        private static string CaptchaReader
        {
            get { return captchaReader.Value; }
        }

        private static string Run(string program, string arguments)
        {
            var process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(program, arguments) { RedirectStandardOutput = true });
            var output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }

        /// <summary>
        /// 新建一个管理员(密码存小写 MD5)，返回账号
        /// </summary>
        public static string AddAdmin(string password)
        {
            var name = Unique("adm");
            Scalar("insert into dd_admin(Admin_name,Admin_Pwd) values(@n,lower(md5(@p)))", ("@n", name), ("@p", password));
            return name;
        }

        /// <summary>
        /// 以某个会员的身份登录(Dd_userExit.ashx?type=login)
        /// </summary>
        public Task<string> SignIn(long userId, string name, string check = "false")
        {
            return Post("/ashx/Dd_userExit.ashx", ("type", "login"), ("user_ID", userId.ToString()), ("user_Name", name), ("user_Email", name + "@mail.example"), ("user_check", check));
        }

        public static object Scalar(string sql, params (string, object)[] parameters)
        {
            using var connection = new MySqlConnection(ConnectionString);
            connection.Open();
            using var command = new MySqlCommand(sql, connection);
            foreach (var (name, value) in parameters)
            {
                command.Parameters.AddWithValue(name, value);
            }
            return command.ExecuteScalar();
        }

        /// <summary>
        /// 插入一行，返回新编号
        /// </summary>
        public static long AddRow(string sql, params (string, object)[] parameters)
        {
            return System.Convert.ToInt64(Scalar(sql + ";select last_insert_id()", parameters));
        }

        /// <summary>
        /// 新建一个会员，返回编号
        /// </summary>
        public static long AddUser(string blogName, string headPhoto = "")
        {
            return AddRow("insert into dd_user(User_BlogName,User_Email,User_HeadPhoto) values(@n,@e,@h)",
                ("@n", blogName), ("@e", blogName + "@mail.example"), ("@h", headPhoto));
        }

        /// <summary>
        /// 仓库根目录(上传的图片和邮件在 src/ 下)
        /// </summary>
        public static string Root
        {
            get
            {
                var dir = new System.IO.DirectoryInfo(System.AppContext.BaseDirectory);
                while (!System.IO.File.Exists(System.IO.Path.Combine(dir.FullName, "run.sh")))
                {
                    dir = dir.Parent;
                }
                return dir.FullName;
            }
        }

        public static string Unique(string prefix)
        {
            return prefix + System.Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }
}

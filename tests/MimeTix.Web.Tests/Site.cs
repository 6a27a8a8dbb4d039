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
        /// 新建一个会员，返回编号
        /// </summary>
        public static long AddUser(string blogName, string headPhoto = "")
        {
            return System.Convert.ToInt64(Scalar("insert into dd_user(User_BlogName,User_Email,User_HeadPhoto) values(@n,@e,@h);select last_insert_id()",
                ("@n", blogName), ("@e", blogName + "@mail.example"), ("@h", headPhoto)));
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

// SQL Server 的替身：站点原本运行在 SQL Server 上，这里换成 MariaDB。
// DbHelperSQL 把每条语句交给本类，只把页面里用到的几种 T-SQL 写法改成 MariaDB 的写法，其余原样保留：
//   top(n) / top n                      -> 语句末尾的 limit n
//   CONVERT(varchar(30),列,120)         -> DATE_FORMAT(列,'%Y-%m-%d %H:%i:%s')
//   数字紧贴关键字(= 1and、=1where)     -> 中间补一个空格(T-SQL 把它们读成两个词)
// 引号内的字符串不改动。
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    public static class TSqlBridge
    {
        private static readonly Regex Top = new Regex(@"\btop\s*(?:\(\s*(\d+)\s*\)|(\d+))\s*", RegexOptions.IgnoreCase);
        private static readonly Regex Convert120 = new Regex(@"\bCONVERT\s*\(\s*n?varchar\s*\(\s*\d+\s*\)\s*,\s*([\w.]+)\s*,\s*120\s*\)", RegexOptions.IgnoreCase);
        private static readonly Regex GluedKeyword = new Regex(@"(?<![\w.])(\d+)(and|or|where|order|group)\b", RegexOptions.IgnoreCase);

        /// <summary>
        /// 把 T-SQL 语句改写为 MariaDB 可执行的语句
        /// </summary>
        public static string Translate(string sql)
        {
            StringBuilder result = new StringBuilder();
            string limit = null;
            // 偶数段在引号外，奇数段是字符串内容
            string[] parts = sql.Split('\'');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i];
                if (i % 2 == 0)
                {
                    part = Convert120.Replace(part, "DATE_FORMAT($1,'%Y-%m-%d %H:%i:%s')");
                    part = GluedKeyword.Replace(part, "$1 $2");
                    part = Top.Replace(part, m =>
                    {
                        limit = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value;
                        return "";
                    });
                }
                if (i > 0)
                {
                    result.Append('\'');
                }
                result.Append(part);
            }
            string translated = result.ToString();
            if (limit != null)
            {
                translated = translated.TrimEnd().TrimEnd(';') + " limit " + limit;
            }
            return translated;
        }
    }
}

using System;
using System.Data.SqlClient;
using DotNet.FrameWork.Data;

namespace GetCommand
{
    /// <summary>
    /// 统计
    /// </summary>
    public class GetCount
    {
        /// <summary>
        /// 登录用户收到的评论数(user_Message 为 "ID,Name,Email")
        /// </summary>
        public int BindCount(string userMessage)
        {
            string sql = "select count(*) from dd_reply where reply_userid=@userid and reply_delete=0";
            // Only the first comma-separated field, the ID, is used. A value without commas is
            // taken whole.
            SqlParameter parameter = new SqlParameter("@userid", userMessage.Split(',')[0]);
            // count(*) always returns a row, so the result is never null here.
            return Convert.ToInt32(DbHelperSQL.GetSingle(sql, parameter));
        }
    }
}

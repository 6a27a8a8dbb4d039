using System;
using System.Data.SqlClient;
using DotNet.FrameWork.Data;

namespace ObdeNex.Dd.BLL
{
    /// <summary>
    /// 转载
    /// </summary>
    public class Dd_Reprint
    {
        /// <summary>
        /// 增加一条数据，返回新编号
        /// </summary>
        public int Add(ObdeNex.Dd.Model.Dd_Reprint model)
        {
            // The insert and "select @@IDENTITY" run in one command on one connection, so the new
            // ID comes from this insert.
            string strSql = "insert into Dd_Reprint(Reprint_ArticleID,Reprint_CopyFrom,Reprint_OriginID,Reprint_UserID,Reprint_Count,Reprint_Datetime,Reprint_Delete,Reprint_Guid,Reprint_Lock,Reprint_Order,Reprint_Remark,Reprint_State,Reprint_type,Reprint_UpDatetime,Reprint_Verify)"
                + " values (@Reprint_ArticleID,@Reprint_CopyFrom,@Reprint_OriginID,@Reprint_UserID,@Reprint_Count,@Reprint_Datetime,@Reprint_Delete,@Reprint_Guid,@Reprint_Lock,@Reprint_Order,@Reprint_Remark,@Reprint_State,@Reprint_type,@Reprint_UpDatetime,@Reprint_Verify);select @@IDENTITY";
            // Reprint_Remark may be null and is then stored as SQL NULL. Binding is by name, so
            // the order here does not have to match the column list.
            SqlParameter[] parameters = {
                new SqlParameter("@Reprint_ArticleID", model.Reprint_ArticleID),
                new SqlParameter("@Reprint_CopyFrom", model.Reprint_CopyFrom),
                new SqlParameter("@Reprint_OriginID", model.Reprint_OriginID),
                new SqlParameter("@Reprint_UserID", model.Reprint_UserID),
                new SqlParameter("@Reprint_Count", model.Reprint_Count),
                new SqlParameter("@Reprint_Datetime", model.Reprint_Datetime),
                new SqlParameter("@Reprint_Delete", model.Reprint_Delete),
                new SqlParameter("@Reprint_Guid", model.Reprint_Guid),
                new SqlParameter("@Reprint_Lock", model.Reprint_Lock),
                new SqlParameter("@Reprint_Order", model.Reprint_Order),
                new SqlParameter("@Reprint_Remark", (object)model.Reprint_Remark ?? DBNull.Value),
                new SqlParameter("@Reprint_State", model.Reprint_State),
                new SqlParameter("@Reprint_type", model.Reprint_type),
                new SqlParameter("@Reprint_UpDatetime", model.Reprint_UpDatetime),
                new SqlParameter("@Reprint_Verify", model.Reprint_Verify) };
            // A null result converts to 0 instead of throwing.
            return Convert.ToInt32(DbHelperSQL.GetSingle(strSql, parameters));
        }
    }
}

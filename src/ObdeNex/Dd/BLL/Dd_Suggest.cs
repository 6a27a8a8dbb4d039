using System;
using System.Data;
using System.Data.SqlClient;
using DotNet.FrameWork.Data;

namespace ObdeNex.Dd.BLL
{
    /// <summary>
    /// 意见反馈
    /// </summary>
    public class Dd_Suggest
    {
        /// <summary>
        /// 增加一条数据，返回新编号
        /// </summary>
        public int Add(ObdeNex.Dd.Model.Dd_Suggest model)
        {
            // Suggest_ID is left out so the database assigns it; the trailing select @@IDENTITY
            // makes the new id the single value of the batch.
            string strSql = "insert into Dd_Suggest(User_ID,Suggest_Content,Suggest_Guid,Suggest_Datetime,Suggest_UpDatetime,Suggest_Verify,Suggest_Lock,Suggest_State,Suggest_Delete,Suggest_Count)"
                + " values (@User_ID,@Suggest_Content,@Suggest_Guid,@Suggest_Datetime,@Suggest_UpDatetime,@Suggest_Verify,@Suggest_Lock,@Suggest_State,@Suggest_Delete,@Suggest_Count);select @@IDENTITY";
            // The shared parameter array also carries @Suggest_ID, which this insert never
            // references.
            return Convert.ToInt32(DbHelperSQL.GetSingle(strSql, Parameters(model)));
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ObdeNex.Dd.Model.Dd_Suggest GetModel(int Suggest_ID)
        {
            DataSet ds = DbHelperSQL.GetDataSet("select * from Dd_Suggest where Suggest_ID=@Suggest_ID", new SqlParameter("@Suggest_ID", Suggest_ID));
            // No matching row gives null, so callers must check before use.
            if (ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            DataRow row = ds.Tables[0].Rows[0];
            ObdeNex.Dd.Model.Dd_Suggest model = new ObdeNex.Dd.Model.Dd_Suggest();
            // A NULL in any int or date column makes Convert throw InvalidCastException; NULL
            // strings become "" through DBNull.ToString.
            model.Suggest_ID = Convert.ToInt32(row["Suggest_ID"]);
            model.User_ID = Convert.ToInt32(row["User_ID"]);
            model.Suggest_Content = row["Suggest_Content"].ToString();
            model.Suggest_Guid = row["Suggest_Guid"].ToString();
            model.Suggest_Datetime = Convert.ToDateTime(row["Suggest_Datetime"]);
            model.Suggest_UpDatetime = Convert.ToDateTime(row["Suggest_UpDatetime"]);
            model.Suggest_Verify = Convert.ToInt32(row["Suggest_Verify"]);
            model.Suggest_Lock = Convert.ToInt32(row["Suggest_Lock"]);
            model.Suggest_State = Convert.ToInt32(row["Suggest_State"]);
            model.Suggest_Delete = Convert.ToInt32(row["Suggest_Delete"]);
            model.Suggest_Count = Convert.ToInt32(row["Suggest_Count"]);
            return model;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(ObdeNex.Dd.Model.Dd_Suggest model)
        {
            // Every column is overwritten, so pass a model read in full by GetModel; unset
            // properties would write 0, null or DateTime.MinValue.
            string strSql = "update Dd_Suggest set User_ID=@User_ID,Suggest_Content=@Suggest_Content,Suggest_Guid=@Suggest_Guid,Suggest_Datetime=@Suggest_Datetime,Suggest_UpDatetime=@Suggest_UpDatetime,"
                + "Suggest_Verify=@Suggest_Verify,Suggest_Lock=@Suggest_Lock,Suggest_State=@Suggest_State,Suggest_Delete=@Suggest_Delete,Suggest_Count=@Suggest_Count where Suggest_ID=@Suggest_ID";
            // True only when some row has model.Suggest_ID.
            return DbHelperSQL.ExecuteSql(strSql, Parameters(model)) > 0;
        }

        /// <summary>
        /// Parameters bind by name, so their order is free. A null string property leaves its
        /// parameter without a value, which SqlClient reports as not supplied.
        /// </summary>
        private static SqlParameter[] Parameters(ObdeNex.Dd.Model.Dd_Suggest model)
        {
            return new SqlParameter[] {
                new SqlParameter("@User_ID", model.User_ID),
                new SqlParameter("@Suggest_Content", model.Suggest_Content),
                new SqlParameter("@Suggest_Guid", model.Suggest_Guid),
                new SqlParameter("@Suggest_Datetime", model.Suggest_Datetime),
                new SqlParameter("@Suggest_UpDatetime", model.Suggest_UpDatetime),
                new SqlParameter("@Suggest_Verify", model.Suggest_Verify),
                new SqlParameter("@Suggest_Lock", model.Suggest_Lock),
                new SqlParameter("@Suggest_State", model.Suggest_State),
                new SqlParameter("@Suggest_Delete", model.Suggest_Delete),
                new SqlParameter("@Suggest_Count", model.Suggest_Count),
                new SqlParameter("@Suggest_ID", model.Suggest_ID) };
        }
    }
}

using System;
using System.Data;
using System.Data.SqlClient;
using DotNet.FrameWork.Data;

namespace ObdeNex.Dd.BLL
{
    /// <summary>
    /// 音乐
    /// </summary>
    public class Dd_Music
    {
        /// <summary>
        /// 增加一条数据，返回新编号
        /// </summary>
        public int Add(ObdeNex.Dd.Model.Dd_Music model)
        {
            // The insert and "select @@IDENTITY" run in one command on one connection, so the new
            // ID comes from this insert.
            string strSql = "insert into Dd_Music(User_ID,Music_Address,Music_Description,Music_Tag,Music_OriginId,Music_Fever,Music_Datetime,Music_UpDatetime,Music_Verify,Music_Lock,Music_State,Music_Delete,Music_Count,Music_Order)"
                + " values (@User_ID,@Music_Address,@Music_Description,@Music_Tag,@Music_OriginId,@Music_Fever,@Music_Datetime,@Music_UpDatetime,@Music_Verify,@Music_Lock,@Music_State,@Music_Delete,@Music_Count,@Music_Order);select @@IDENTITY";
            // Convert.ToInt32 turns a null result into 0 instead of throwing.
            return Convert.ToInt32(DbHelperSQL.GetSingle(strSql, Parameters(model)));
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ObdeNex.Dd.Model.Dd_Music GetModel(int Music_ID)
        {
            DataSet ds = DbHelperSQL.GetDataSet("select * from Dd_Music where Music_ID=@Music_ID", new SqlParameter("@Music_ID", Music_ID));
            // Returns null when no row has this Music_ID.
            if (ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            DataRow row = ds.Tables[0].Rows[0];
            ObdeNex.Dd.Model.Dd_Music model = new ObdeNex.Dd.Model.Dd_Music();
            // Apart from the text columns below, there is no DBNull check, so a NULL in any other
            // column throws InvalidCastException.
            model.Music_ID = Convert.ToInt32(row["Music_ID"]);
            model.User_ID = Convert.ToInt32(row["User_ID"]);
            // ToString on DBNull gives "", so NULL text columns become empty strings.
            model.Music_Address = row["Music_Address"].ToString();
            model.Music_Description = row["Music_Description"].ToString();
            model.Music_Tag = row["Music_Tag"].ToString();
            model.Music_OriginId = Convert.ToInt32(row["Music_OriginId"]);
            model.Music_Fever = Convert.ToInt32(row["Music_Fever"]);
            model.Music_Datetime = Convert.ToDateTime(row["Music_Datetime"]);
            model.Music_UpDatetime = Convert.ToDateTime(row["Music_UpDatetime"]);
            model.Music_Verify = Convert.ToInt32(row["Music_Verify"]);
            model.Music_Lock = Convert.ToInt32(row["Music_Lock"]);
            model.Music_State = Convert.ToInt32(row["Music_State"]);
            model.Music_Delete = Convert.ToInt32(row["Music_Delete"]);
            model.Music_Count = Convert.ToInt32(row["Music_Count"]);
            model.Music_Order = Convert.ToInt32(row["Music_Order"]);
            return model;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(ObdeNex.Dd.Model.Dd_Music model)
        {
            // Every column is overwritten, so the model must be fully populated, for example from
            // GetModel.
            string strSql = "update Dd_Music set User_ID=@User_ID,Music_Address=@Music_Address,Music_Description=@Music_Description,Music_Tag=@Music_Tag,Music_OriginId=@Music_OriginId,Music_Fever=@Music_Fever,Music_Datetime=@Music_Datetime,Music_UpDatetime=@Music_UpDatetime,"
                + "Music_Verify=@Music_Verify,Music_Lock=@Music_Lock,Music_State=@Music_State,Music_Delete=@Music_Delete,Music_Count=@Music_Count,Music_Order=@Music_Order where Music_ID=@Music_ID";
            // Returns false when no row has this Music_ID.
            return DbHelperSQL.ExecuteSql(strSql, Parameters(model)) > 0;
        }

        private static SqlParameter[] Parameters(ObdeNex.Dd.Model.Dd_Music model)
        {
            // Add and Update share one list, and the insert leaves @Music_ID unused. Binding is by
            // name, so the order here does not have to match the SQL.
            return new SqlParameter[] {
                new SqlParameter("@User_ID", model.User_ID),
                new SqlParameter("@Music_Address", model.Music_Address),
                new SqlParameter("@Music_Description", model.Music_Description),
                new SqlParameter("@Music_Tag", model.Music_Tag),
                new SqlParameter("@Music_OriginId", model.Music_OriginId),
                new SqlParameter("@Music_Fever", model.Music_Fever),
                new SqlParameter("@Music_Datetime", model.Music_Datetime),
                new SqlParameter("@Music_UpDatetime", model.Music_UpDatetime),
                new SqlParameter("@Music_Verify", model.Music_Verify),
                new SqlParameter("@Music_Lock", model.Music_Lock),
                new SqlParameter("@Music_State", model.Music_State),
                new SqlParameter("@Music_Delete", model.Music_Delete),
                new SqlParameter("@Music_Count", model.Music_Count),
                new SqlParameter("@Music_Order", model.Music_Order),
                new SqlParameter("@Music_ID", model.Music_ID) };
        }
    }
}

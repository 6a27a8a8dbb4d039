using System;
using System.Data;
using System.Data.SqlClient;
using DotNet.FrameWork.Data;

namespace ObdeNex.Dd.BLL
{
    /// <summary>
    /// 图片
    /// </summary>
    public class Dd_Picture
    {
        /// <summary>
        /// 增加一条数据，返回新编号
        /// </summary>
        public int Add(ObdeNex.Dd.Model.Dd_Picture model)
        {
            // The insert and "select @@IDENTITY" run in one command on one connection, so the new
            // ID comes from this insert.
            string strSql = "insert into Dd_Picture(User_ID,Picture_Address,Picture_Discription,Picture_Tag,Picture_PublishMode,Picture_PutTop,Picture_Fever,Picture_OriginId,Picture_Guid,Picture_Datetime,Picture_UpDatetime,Picture_Verify,Picture_Lock,Picture_State,Picture_Delete,Picture_Count,Picture_Order)"
                + " values (@User_ID,@Picture_Address,@Picture_Discription,@Picture_Tag,@Picture_PublishMode,@Picture_PutTop,@Picture_Fever,@Picture_OriginId,@Picture_Guid,@Picture_Datetime,@Picture_UpDatetime,@Picture_Verify,@Picture_Lock,@Picture_State,@Picture_Delete,@Picture_Count,@Picture_Order);select @@IDENTITY";
            // A null result converts to 0 instead of throwing.
            return Convert.ToInt32(DbHelperSQL.GetSingle(strSql, Parameters(model)));
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ObdeNex.Dd.Model.Dd_Picture GetModel(int Picture_ID)
        {
            DataSet ds = DbHelperSQL.GetDataSet("select * from Dd_Picture where Picture_ID=@Picture_ID", new SqlParameter("@Picture_ID", Picture_ID));
            // Returns null when no row has this Picture_ID.
            if (ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            DataRow row = ds.Tables[0].Rows[0];
            ObdeNex.Dd.Model.Dd_Picture model = new ObdeNex.Dd.Model.Dd_Picture();
            // Only Picture_Verify is checked for DBNull. A NULL in any other numeric, boolean or
            // date column throws InvalidCastException.
            model.Picture_ID = Convert.ToInt32(row["Picture_ID"]);
            model.User_ID = Convert.ToInt32(row["User_ID"]);
            model.Picture_Address = row["Picture_Address"].ToString();
            model.Picture_Discription = row["Picture_Discription"].ToString();
            model.Picture_Tag = row["Picture_Tag"].ToString();
            model.Picture_PublishMode = Convert.ToInt32(row["Picture_PublishMode"]);
            // A numeric column converts to false for 0 and true for any other value.
            model.Picture_PutTop = Convert.ToBoolean(row["Picture_PutTop"]);
            model.Picture_Fever = Convert.ToInt32(row["Picture_Fever"]);
            model.Picture_OriginId = Convert.ToInt32(row["Picture_OriginId"]);
            model.Picture_Guid = row["Picture_Guid"].ToString();
            model.Picture_Datetime = Convert.ToDateTime(row["Picture_Datetime"]);
            model.Picture_UpDatetime = Convert.ToDateTime(row["Picture_UpDatetime"]);
            // When Picture_Verify is NULL, the model keeps its default value. Parameters writes
            // null back as NULL, so the value round-trips.
            if (row["Picture_Verify"] != DBNull.Value)
            {
                model.Picture_Verify = Convert.ToInt32(row["Picture_Verify"]);
            }
            model.Picture_Lock = Convert.ToInt32(row["Picture_Lock"]);
            model.Picture_State = Convert.ToInt32(row["Picture_State"]);
            model.Picture_Delete = Convert.ToInt32(row["Picture_Delete"]);
            model.Picture_Count = Convert.ToInt32(row["Picture_Count"]);
            model.Picture_Order = Convert.ToInt32(row["Picture_Order"]);
            return model;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(ObdeNex.Dd.Model.Dd_Picture model)
        {
            // Every column is overwritten, so the model must be fully populated, for example from
            // GetModel.
            string strSql = "update Dd_Picture set User_ID=@User_ID,Picture_Address=@Picture_Address,Picture_Discription=@Picture_Discription,Picture_Tag=@Picture_Tag,Picture_PublishMode=@Picture_PublishMode,Picture_PutTop=@Picture_PutTop,Picture_Fever=@Picture_Fever,Picture_OriginId=@Picture_OriginId,"
                + "Picture_Guid=@Picture_Guid,Picture_Datetime=@Picture_Datetime,Picture_UpDatetime=@Picture_UpDatetime,Picture_Verify=@Picture_Verify,Picture_Lock=@Picture_Lock,Picture_State=@Picture_State,Picture_Delete=@Picture_Delete,Picture_Count=@Picture_Count,Picture_Order=@Picture_Order where Picture_ID=@Picture_ID";
            // Returns false when no row has this Picture_ID.
            return DbHelperSQL.ExecuteSql(strSql, Parameters(model)) > 0;
        }

        private static SqlParameter[] Parameters(ObdeNex.Dd.Model.Dd_Picture model)
        {
            // Add and Update share one list, and the insert leaves @Picture_ID unused. A null
            // Picture_Verify is stored as SQL NULL, matching the read in GetModel.
            return new SqlParameter[] {
                new SqlParameter("@User_ID", model.User_ID),
                new SqlParameter("@Picture_Address", model.Picture_Address),
                new SqlParameter("@Picture_Discription", model.Picture_Discription),
                new SqlParameter("@Picture_Tag", model.Picture_Tag),
                new SqlParameter("@Picture_PublishMode", model.Picture_PublishMode),
                new SqlParameter("@Picture_PutTop", model.Picture_PutTop),
                new SqlParameter("@Picture_Fever", model.Picture_Fever),
                new SqlParameter("@Picture_OriginId", model.Picture_OriginId),
                new SqlParameter("@Picture_Guid", model.Picture_Guid),
                new SqlParameter("@Picture_Datetime", model.Picture_Datetime),
                new SqlParameter("@Picture_UpDatetime", model.Picture_UpDatetime),
                new SqlParameter("@Picture_Verify", (object)model.Picture_Verify ?? DBNull.Value),
                new SqlParameter("@Picture_Lock", model.Picture_Lock),
                new SqlParameter("@Picture_State", model.Picture_State),
                new SqlParameter("@Picture_Delete", model.Picture_Delete),
                new SqlParameter("@Picture_Count", model.Picture_Count),
                new SqlParameter("@Picture_Order", model.Picture_Order),
                new SqlParameter("@Picture_ID", model.Picture_ID) };
        }
    }
}

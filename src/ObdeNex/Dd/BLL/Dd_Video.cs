using System;
using System.Data;
using System.Data.SqlClient;
using DotNet.FrameWork.Data;

namespace ObdeNex.Dd.BLL
{
    /// <summary>
    /// 视频
    /// </summary>
    public class Dd_Video
    {
        /// <summary>
        /// 增加一条数据，返回新编号
        /// </summary>
        public int Add(ObdeNex.Dd.Model.Dd_Video model)
        {
            // Video_ID is assigned by the database; select @@IDENTITY returns it as the batch's
            // single value.
            string strSql = "insert into Dd_Video(User_ID,Video_Address,Video_Imageurl,Video_Radiourl,Video_Description,Video_Tag,Video_Fever,Video_OriginId,Video_Guid,Video_Order,Video_PublishMode,Video_PutTop,Video_Datetime,Video_UpDatetime,Video_Verify,Video_Delete)"
                + " values (@User_ID,@Video_Address,@Video_Imageurl,@Video_Radiourl,@Video_Description,@Video_Tag,@Video_Fever,@Video_OriginId,@Video_Guid,@Video_Order,@Video_PublishMode,@Video_PutTop,@Video_Datetime,@Video_UpDatetime,@Video_Verify,@Video_Delete);select @@IDENTITY";
            // A null string among these leaves its parameter without a value, and the insert then
            // fails as not supplied; Video_PutTop goes as a bit.
            SqlParameter[] parameters = {
                new SqlParameter("@User_ID", model.User_ID),
                new SqlParameter("@Video_Address", model.Video_Address),
                new SqlParameter("@Video_Imageurl", model.Video_Imageurl),
                new SqlParameter("@Video_Radiourl", model.Video_Radiourl),
                new SqlParameter("@Video_Description", model.Video_Description),
                new SqlParameter("@Video_Tag", model.Video_Tag),
                new SqlParameter("@Video_Fever", model.Video_Fever),
                new SqlParameter("@Video_OriginId", model.Video_OriginId),
                new SqlParameter("@Video_Guid", model.Video_Guid),
                new SqlParameter("@Video_Order", model.Video_Order),
                new SqlParameter("@Video_PublishMode", model.Video_PublishMode),
                new SqlParameter("@Video_PutTop", model.Video_PutTop),
                new SqlParameter("@Video_Datetime", model.Video_Datetime),
                new SqlParameter("@Video_UpDatetime", model.Video_UpDatetime),
                new SqlParameter("@Video_Verify", model.Video_Verify),
                new SqlParameter("@Video_Delete", model.Video_Delete) };
            // Convert.ToInt32 accepts the decimal that @@IDENTITY yields.
            return Convert.ToInt32(DbHelperSQL.GetSingle(strSql, parameters));
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ObdeNex.Dd.Model.Dd_Video GetModel(int Video_ID)
        {
            // Only six columns are read; User_ID, the dates, the other flags and Video_Delete stay
            // at their defaults, so this model does not hold a full row.
            DataSet ds = DbHelperSQL.GetDataSet("select Video_Address,Video_Radiourl,Video_Imageurl,Video_Description,Video_Tag,Video_Verify from Dd_Video where Video_ID=@Video_ID", new SqlParameter("@Video_ID", Video_ID));
            if (ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            DataRow row = ds.Tables[0].Rows[0];
            ObdeNex.Dd.Model.Dd_Video model = new ObdeNex.Dd.Model.Dd_Video();
            model.Video_ID = Video_ID;
            // NULL text columns come out as "".
            model.Video_Address = row["Video_Address"].ToString();
            model.Video_Radiourl = row["Video_Radiourl"].ToString();
            model.Video_Imageurl = row["Video_Imageurl"].ToString();
            model.Video_Description = row["Video_Description"].ToString();
            model.Video_Tag = row["Video_Tag"].ToString();
            // A NULL Video_Verify throws here, since the property is a plain int.
            model.Video_Verify = Convert.ToInt32(row["Video_Verify"]);
            return model;
        }
    }
}

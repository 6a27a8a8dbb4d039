using System;
using System.Data;
using System.Data.SqlClient;
using DotNet.FrameWork.Data;

namespace ObdeNex.Dd.BLL
{
    /// <summary>
    /// 评论
    /// </summary>
    public class Dd_Reply
    {
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ObdeNex.Dd.Model.Dd_Reply GetModel(int Reply_ID)
        {
            // Only three columns are read, so every other model field keeps its default value.
            DataSet ds = DbHelperSQL.GetDataSet("select Reply_Content,Reply_Verify,Reply_Delete from Dd_Reply where Reply_ID=@Reply_ID", new SqlParameter("@Reply_ID", Reply_ID));
            if (ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            DataRow row = ds.Tables[0].Rows[0];
            ObdeNex.Dd.Model.Dd_Reply model = new ObdeNex.Dd.Model.Dd_Reply();
            // The ID is taken from the argument, not from the row.
            model.Reply_ID = Reply_ID;
            model.Reply_Content = row["Reply_Content"].ToString();
            // When Reply_Verify is NULL, the model keeps its default value.
            if (row["Reply_Verify"] != DBNull.Value)
            {
                model.Reply_Verify = Convert.ToInt32(row["Reply_Verify"]);
            }
            model.Reply_Delete = Convert.ToInt32(row["Reply_Delete"]);
            return model;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(ObdeNex.Dd.Model.Dd_Reply model)
        {
            // Only these three columns are written, so a model loaded by GetModel can be saved
            // without clearing the other columns.
            string strSql = "update Dd_Reply set Reply_Content=@Reply_Content,Reply_Verify=@Reply_Verify,Reply_Delete=@Reply_Delete where Reply_ID=@Reply_ID";
            // A null Reply_Verify is written back as SQL NULL, matching the read in GetModel.
            SqlParameter[] parameters = {
                new SqlParameter("@Reply_Content", model.Reply_Content),
                new SqlParameter("@Reply_Verify", (object)model.Reply_Verify ?? DBNull.Value),
                new SqlParameter("@Reply_Delete", model.Reply_Delete),
                new SqlParameter("@Reply_ID", model.Reply_ID) };
            return DbHelperSQL.ExecuteSql(strSql, parameters) > 0;
        }
    }
}

using System;
using System.Data;
using System.Data.SqlClient;
using DotNet.FrameWork.Data;

namespace ObdeNex.Dd.BLL
{
    /// <summary>
    /// 文字
    /// </summary>
    public class Dd_Text
    {
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ObdeNex.Dd.Model.Dd_Text GetModel(int Text_ID)
        {
            // Only Text_Delete is read; the model is sized for Update below, which writes just
            // that column.
            DataSet ds = DbHelperSQL.GetDataSet("select Text_Delete from Dd_Text where Text_ID=@Text_ID", new SqlParameter("@Text_ID", Text_ID));
            if (ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            ObdeNex.Dd.Model.Dd_Text model = new ObdeNex.Dd.Model.Dd_Text();
            // The id is copied from the argument, not read from the row.
            model.Text_ID = Text_ID;
            model.Text_Delete = Convert.ToInt32(ds.Tables[0].Rows[0]["Text_Delete"]);
            return model;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(ObdeNex.Dd.Model.Dd_Text model)
        {
            string strSql = "update Dd_Text set Text_Delete=@Text_Delete where Text_ID=@Text_ID";
            SqlParameter[] parameters = {
                new SqlParameter("@Text_Delete", model.Text_Delete),
                new SqlParameter("@Text_ID", model.Text_ID) };
            // False when no row has that Text_ID.
            return DbHelperSQL.ExecuteSql(strSql, parameters) > 0;
        }
    }
}

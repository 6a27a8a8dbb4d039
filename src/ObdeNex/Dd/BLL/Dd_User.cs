using System;
using System.Data;
using System.Data.SqlClient;
using DotNet.FrameWork.Data;

namespace ObdeNex.Dd.BLL
{
    /// <summary>
    /// 用户
    /// </summary>
    public class Dd_User
    {
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ObdeNex.Dd.Model.Dd_User GetModel(int User_ID)
        {
            // Only User_Delete is read, the one column Update below writes.
            DataSet ds = DbHelperSQL.GetDataSet("select User_Delete from Dd_User where User_ID=@User_ID", new SqlParameter("@User_ID", User_ID));
            if (ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            ObdeNex.Dd.Model.Dd_User model = new ObdeNex.Dd.Model.Dd_User();
            // The id comes from the argument, not the row.
            model.User_ID = User_ID;
            model.User_Delete = Convert.ToInt32(ds.Tables[0].Rows[0]["User_Delete"]);
            return model;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(ObdeNex.Dd.Model.Dd_User model)
        {
            string strSql = "update Dd_User set User_Delete=@User_Delete where User_ID=@User_ID";
            SqlParameter[] parameters = {
                new SqlParameter("@User_Delete", model.User_Delete),
                new SqlParameter("@User_ID", model.User_ID) };
            // False when no row has that User_ID.
            return DbHelperSQL.ExecuteSql(strSql, parameters) > 0;
        }
    }
}

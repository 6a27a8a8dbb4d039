using System;
using System.Data;

namespace DotNet.FrameWork.Data
{
    /// <summary>
    /// 分页查询
    /// </summary>
    public class PagerProc
    {
        /// <summary>
        /// 分页获取数据
        /// </summary>
        /// <param name="tblName">表名</param>
        /// <param name="fldName">排序主键</param>
        /// <param name="PageSize">每页条数</param>
        /// <param name="PageIndex">页码(从1开始)</param>
        /// <param name="IsReCount">1 返回记录总数，0 返回该页数据</param>
        /// <param name="OrderType">1 降序，0 升序</param>
        /// <param name="strWhere">查询条件(不含 where)</param>
        public static DataSet GetListPage(string tblName, string fldName, int PageSize, int PageIndex, int IsReCount, int OrderType, string strWhere)
        {
            string where = strWhere != "" ? " where " + strWhere : "";
            if (IsReCount == 1)
            {
                return DbHelperSQL.GetDataSet("select count(*) as Total from " + tblName + where);
            }
            string order = " order by " + fldName + (OrderType == 1 ? " desc" : " asc");
            int skip = (Math.Max(PageIndex, 1) - 1) * PageSize;
            return DbHelperSQL.GetDataSet("select * from " + tblName + where + order + " limit " + skip + "," + PageSize);
        }
    }
}

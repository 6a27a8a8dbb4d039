using System;

namespace ObdeNex.Dd.Model
{
    /// <summary>
    /// 转载
    /// </summary>
    [Serializable]
    public class Dd_Reprint
    {
        public int Reprint_ArticleID { get; set; }
        public int Reprint_CopyFrom { get; set; }
        public int Reprint_OriginID { get; set; }
        public int Reprint_UserID { get; set; }
        public int Reprint_Count { get; set; }
        /// <summary>
        /// Unset, this holds DateTime.MinValue, as does Reprint_UpDatetime.
        /// </summary>
        public DateTime Reprint_Datetime { get; set; }
        public int Reprint_Delete { get; set; }
        public string Reprint_Guid { get; set; }
        public int Reprint_Lock { get; set; }
        public int Reprint_Order { get; set; }
        public string Reprint_Remark { get; set; }
        public int Reprint_State { get; set; }
        public int Reprint_type { get; set; }
        public DateTime Reprint_UpDatetime { get; set; }
        /// <summary>
        /// A plain int, unlike the nullable verify fields of Dd_Picture and Dd_Reply.
        /// </summary>
        public int Reprint_Verify { get; set; }
    }
}

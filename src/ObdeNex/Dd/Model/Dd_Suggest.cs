using System;

namespace ObdeNex.Dd.Model
{
    /// <summary>
    /// 意见反馈
    /// </summary>
    [Serializable]
    public class Dd_Suggest
    {
        /// <summary>
        /// Assigned by the database; BLL Add leaves it out of the insert and returns the new value.
        /// </summary>
        public int Suggest_ID { get; set; }
        public int User_ID { get; set; }
        public string Suggest_Content { get; set; }
        public string Suggest_Guid { get; set; }
        public DateTime Suggest_Datetime { get; set; }
        public DateTime Suggest_UpDatetime { get; set; }
        public int Suggest_Verify { get; set; }
        public int Suggest_Lock { get; set; }
        public int Suggest_State { get; set; }
        public int Suggest_Delete { get; set; }
        public int Suggest_Count { get; set; }
    }
}

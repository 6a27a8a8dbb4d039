using System;

namespace ObdeNex.Dd.Model
{
    /// <summary>
    /// 图片
    /// </summary>
    [Serializable]
    public class Dd_Picture
    {
        public int Picture_ID { get; set; }
        public int User_ID { get; set; }
        public string Picture_Address { get; set; }
        public string Picture_Discription { get; set; }
        public string Picture_Tag { get; set; }
        public int Picture_PublishMode { get; set; }
        /// <summary>
        /// A bool here, while the other state flags are ints.
        /// </summary>
        public bool Picture_PutTop { get; set; }
        public int Picture_Fever { get; set; }
        public int Picture_OriginId { get; set; }
        public string Picture_Guid { get; set; }
        /// <summary>
        /// Unset, this holds DateTime.MinValue.
        /// </summary>
        public DateTime Picture_Datetime { get; set; }
        public DateTime Picture_UpDatetime { get; set; }
        /// <summary>
        /// Nullable, so a missing verify state stays distinct from 0.
        /// </summary>
        public int? Picture_Verify { get; set; }
        public int Picture_Lock { get; set; }
        public int Picture_State { get; set; }
        public int Picture_Delete { get; set; }
        public int Picture_Count { get; set; }
        public int Picture_Order { get; set; }
    }
}

using System;

namespace ObdeNex.Dd.Model
{
    /// <summary>
    /// 音乐
    /// </summary>
    [Serializable]
    public class Dd_Music
    {
        /// <summary>
        /// Plain data with no checks; nothing here limits ids or flags to any range.
        /// </summary>
        public int Music_ID { get; set; }
        public int User_ID { get; set; }
        public string Music_Address { get; set; }
        public string Music_Description { get; set; }
        public string Music_Tag { get; set; }
        public int Music_OriginId { get; set; }
        public int Music_Fever { get; set; }
        /// <summary>
        /// Unset, these hold DateTime.MinValue.
        /// </summary>
        public DateTime Music_Datetime { get; set; }
        public DateTime Music_UpDatetime { get; set; }
        public int Music_Verify { get; set; }
        public int Music_Lock { get; set; }
        public int Music_State { get; set; }
        public int Music_Delete { get; set; }
        public int Music_Count { get; set; }
        public int Music_Order { get; set; }
    }
}

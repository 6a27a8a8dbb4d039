using System;

namespace ObdeNex.Dd.Model
{
    /// <summary>
    /// 视频
    /// </summary>
    [Serializable]
    public class Dd_Video
    {
        /// <summary>
        /// BLL GetModel fills only this id, the addresses, description, tag and Video_Verify.
        /// </summary>
        public int Video_ID { get; set; }
        public int User_ID { get; set; }
        public string Video_Address { get; set; }
        public string Video_Imageurl { get; set; }
        public string Video_Radiourl { get; set; }
        public string Video_Description { get; set; }
        public string Video_Tag { get; set; }
        public int Video_Fever { get; set; }
        public int Video_OriginId { get; set; }
        public string Video_Guid { get; set; }
        public int Video_Order { get; set; }
        public int Video_PublishMode { get; set; }
        /// <summary>
        /// A bool, while the other flags are ints; it is sent as a bit.
        /// </summary>
        public bool Video_PutTop { get; set; }
        public DateTime Video_Datetime { get; set; }
        public DateTime Video_UpDatetime { get; set; }
        public int Video_Verify { get; set; }
        public int Video_Delete { get; set; }
    }
}

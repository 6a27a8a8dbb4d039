using System;

namespace ObdeNex.Dd.Model
{
    /// <summary>
    /// 评论
    /// </summary>
    [Serializable]
    public class Dd_Reply
    {
        public int Reply_ID { get; set; }
        public string Reply_Content { get; set; }
        /// <summary>
        /// Nullable: null is kept apart from an unverified 0.
        /// </summary>
        public int? Reply_Verify { get; set; }
        public int Reply_Delete { get; set; }
    }
}

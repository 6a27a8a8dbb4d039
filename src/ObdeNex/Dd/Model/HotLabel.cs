using System;

namespace ObdeNex.Dd.Model
{
    /// <summary>
    /// 热门标签
    /// </summary>
    [Serializable]
    public class HotLabel
    {
        public string lable { get; set; }
        /// <summary>
        /// A string, so sorting it compares text: "10" comes before "9".
        /// </summary>
        public string Fever { get; set; }
    }
}

using System;

namespace ObdeNex.Dd.Model
{
    /// <summary>
    /// 文字
    /// </summary>
    [Serializable]
    public class Dd_Text
    {
        /// <summary>
        /// Only the id and delete flag that BLL Dd_Text reads and writes.
        /// </summary>
        public int Text_ID { get; set; }
        public int Text_Delete { get; set; }
    }
}

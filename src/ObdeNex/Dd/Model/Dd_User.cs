using System;

namespace ObdeNex.Dd.Model
{
    /// <summary>
    /// 用户
    /// </summary>
    [Serializable]
    public class Dd_User
    {
        /// <summary>
        /// Only the id and delete flag that BLL Dd_User reads and writes.
        /// </summary>
        public int User_ID { get; set; }
        public int User_Delete { get; set; }
    }
}

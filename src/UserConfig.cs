/*
 * Plain settings holder: switches, two second counts, a keyword, a flag and a maximum SMS count.
 * It has no logic, so any limits rest with the code that reads it.
 */
namespace FENLEVIA.UserClient
{
    public class UserConfig
    {
        public bool IsCopyPhone { get; set; }
        public bool IsCopySms { get; set; }
        public bool IsGetSms { get; set; }
        public bool IsReGetSms { get; set; }
        public int TimerSecond { get; set; }
        public int LastSecond { get; set; }
        public bool IsDraw { get; set; }//是否提现

        /// <summary>
        /// 备注
        /// </summary>
        public string Keyword { get; set; }

        /// <summary>
        /// 标记
        /// </summary>
        public bool Flag { get; set; }

        /// <summary>
        /// 获取短信的最多个数
        /// </summary>
        public int Length { get; set; }
    }
}

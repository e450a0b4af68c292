namespace SelbeNo
{
    /// <summary>
    /// Chinese unit labels appended to an age value, from years down to minutes.
    /// </summary>
    public static class AgeUnit
    {
        /// <summary>
        /// 岁
        /// </summary>
        public const string Years = "岁";
        /// <summary>
        /// 月
        /// </summary>
        public const string Month = "月";
        /// <summary>
        /// 天
        /// </summary>
        public const string Day = "天";
        /// <summary>
        /// 小时
        /// </summary>
        public const string Hour = "小时";
        /// <summary>
        ///分
        /// </summary>
        public const string Minute = "分";

    }
}

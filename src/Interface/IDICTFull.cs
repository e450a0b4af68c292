namespace SelbeNo.Interface
{
    /// <summary>
    /// 集成系统功能的Dict类，最终存储在DICT表中
    /// </summary>
    public interface IDICTFull
    {
        /// <summary>
        /// 获取编号
        /// </summary>
        string GetId();

        /// <summary>
        /// 获取名称
        /// </summary>
        string GetName();

        /// <summary>
        /// 获取编码
        /// </summary>
        string GetInputCode();

        /// <summary>
        /// 获取拼接
        /// </summary>
        string GetInputFullCode();
    }
}

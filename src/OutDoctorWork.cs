using ZYUtilTools;

namespace SelbeNo
{
    ////OutDoctorWork
    #region Model

    /// <summary>
    /// 门诊医师工作记录
    /// </summary>
    public class OutDoctorWork
    {
    }
    #endregion

}

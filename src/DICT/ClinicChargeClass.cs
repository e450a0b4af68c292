/*
 * Charge-class entry fixed to HisDictType.MRFY; the two-argument constructor runs the
 * parameterless one first to set that type, then stores id and name.
 */
using ZYUtilTools;

namespace SelbeNo.DICT
{
    /// <summary>
    /// 门诊挂号费用类型对象
    /// </summary>
    public class ClinicChargeClass : ChargeClass
    {
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public ClinicChargeClass()
            : base(HisDictType.MRFY)
        {
        }

        /// <summary>
        /// 带参构造函数
        /// </summary>
        public ClinicChargeClass(int id, string name)
            : this()
        {
            this.id = id;
            this.name = name;
        }
    }
}

/*
 * Outpatient charge-class dictionary entry of kind OUT_CHARGECALSS.
 */
using ZYUtilTools;

namespace SelbeNo.DICT
{
    /// <summary>
    /// 门诊费别实体
    /// </summary>
    public class OutChargeClass:ChargeClass
    {
        public OutChargeClass() : base(HisDictType.OUT_CHARGECALSS)
        {
        }

        /// <summary>
        /// Chains to this() so the dictionary kind is set before id and name are stored.
        /// </summary>
        public OutChargeClass(int id,string name) : this()
        {
            this.id = id;
            this.name = name;
        }

    }
}

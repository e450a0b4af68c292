/*
 * Measure-unit dictionary entry whose one constructor passes HisDictType.MeasureUnit to the base.
 */
using SelbeNo;
using ZYUtilTools;

namespace SelbeNo.DICT{
    public class MeasureUnit : AbstractDictIntId{
        #region 构造函数

        public MeasureUnit() : base(HisDictType.MeasureUnit) { }

        #endregion
    }
}

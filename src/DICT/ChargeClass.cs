/*
 * Charge class dictionary entries with an integer id: two constructors pass the ChargeClass
 * dictionary type to AbstractDictIntId, and the third passes whatever type the caller gives.
 */
using ZYUtilTools;

namespace SelbeNo.DICT
{
    /// <summary>
    /// 费用小类，如放射费等
    /// </summary>
    public class ChargeClass : AbstractDictIntId
    {
        public ChargeClass() : base(HisDictType.ChargeClass)
        {
        }
        
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">名称</param>
        public ChargeClass(int id, string name) : base(HisDictType.ChargeClass)
        {
            // Sets the inherited id and name fields directly after the base constructor has run.
            this.id = id;
            this.name = name;
        }

        public ChargeClass(HisDictType type) : base(type)
        {
        }
    }
}

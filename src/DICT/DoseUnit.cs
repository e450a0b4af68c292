/*
 * Dictionary entry tagged HisDictType.DoseUnit; the two-argument constructor sets the inherited id
 * and name after the tag.
 */
namespace SelbeNo.DICT
{
    using ZYUtilTools;

    public class DoseUnit : AbstractDictIntId
    {
        public DoseUnit() : base(HisDictType.DoseUnit)
        {
        }

        public DoseUnit(int id, string name) : this()
        {
            base.id = id;
            base.name = name;
        }
    }
}

/*
 * Dictionary entry tagged HisDictType.NativePlace; the two-argument constructor hands id and name
 * to the base constructor.
 */
namespace SelbeNo.DICT
{
    using ZYUtilTools;

    public class NativePlaceModel : AbstractDictIntId
    {
        public NativePlaceModel() : base(HisDictType.NativePlace)
        {
        }

        public NativePlaceModel(int id, string name) : base(HisDictType.NativePlace, id, name)
        {
        }
    }
}

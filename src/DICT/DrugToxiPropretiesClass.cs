/*
 * Marks an integer-keyed entry with the DrugToxiPropretiesDict type. Storage, Name and XML
 * handling are all inherited.
 */
using ZYUtilTools;

namespace SelbeNo.DICT
{
    public class DrugToxiPropretiesClass : AbstractDictIntId
    {
        public DrugToxiPropretiesClass()
            : base(HisDictType.DrugToxiPropretiesDict)
        {
        }


        public DrugToxiPropretiesClass(int id, string name)
            : base(HisDictType.DrugToxiPropretiesDict, id, name)
        {

        }

    }
}

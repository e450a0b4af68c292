/*
 * Defines an address dictionary entry whose constructors pass the Adress dictionary type to the
 * shared integer-id base class.
 */
namespace SelbeNo.DICT
{
    /// <summary>
    /// 地址
    /// </summary>
    public class AdressModel : SelbeNo.DICT.AbstractDictIntId
    {
        public AdressModel()
            : base(ZYUtilTools.HisDictType.Adress)
        {
            
        }

         public AdressModel(int id, string name)
            : base(ZYUtilTools.HisDictType.Adress, id, name) { }
    }
}

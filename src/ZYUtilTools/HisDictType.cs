/*
 * Lists the kinds of dictionary and turns a kind into the text that names it, which is simply the
 * member's identifier.
 */
namespace ZYUtilTools
{
    /// <summary>
    /// 字典类型
    /// </summary>
    public enum HisDictType
    {
        /// <summary>
        /// As the first member, Null has value 0, so an unset HisDictType field is Null.
        /// </summary>
        Null,
        Adress,
        BedClass,
        ChargeClass,
        DICT_DRUGCLASS,
        DISPENSE_CLASS_I,
        DoseUnit,
        DrugForm,
        DrugShelfDict,
        DrugStorage,
        DrugToxiPropretiesDict,
        FREQUENCIES,
        Firm,
        MRFY,
        MeasureUnit,
        NativePlace,
        OUT_CHARGECALSS,
        OUT_DIAGNOSIS,
        ProductAreaDict,
        RecipesClass,
        Sex,
        Usage,
        UserClasses,
        入库类型,
        药剂出库类别,
        住院结算类别,
        医生工作站住院结算类别,
        药房药剂出库类别,
        出院结算方式
    }

    /// <summary>
    /// 字典类型的显示名称
    /// </summary>
    public static class HisDictTypeName
    {
        /// <summary>
        /// The display name that AbstractDict.ToXML writes: the member's own name.
        /// </summary>
        public static string GetDicTypeName(HisDictType dictType)
        {
            // Enum.ToString gives the identifier, so the Chinese members come out as written; a
            // value with no member comes out as its number.
            return dictType.ToString();
        }
    }
}

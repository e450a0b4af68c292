using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 操作Dict表的固定实体接口
    /// </summary>
    public interface IDict:IModel
    {
        /// <summary>
        /// 获取Dict表类型
        /// </summary>
        HisDictType DictType { get; }

        /// <summary>
        /// 字典编码类型string
        /// </summary>
        string Id { get; }

        /// <summary>
        /// 字典编码类型int,如果不是int型会报错
        /// </summary>
        int IdParseInt { get; }

        /// <summary>
        /// 字典编码类型decimal型,不是decimal会报错
        /// </summary>
        decimal IdParseDecimal { get; }

        /// <summary>
        /// 字典名称
        /// </summary>
        string Name { get; }

    }
}

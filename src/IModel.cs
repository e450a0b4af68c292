using System.Xml;

namespace SelbeNo
{
    /// <summary>
    /// 模型层实体类的共有接口
    /// </summary>
    public interface IModel
    {
        /// <summary>
        /// 用XML初始化实体类
        /// </summary>
        bool InitByXML(XmlDocument xmldoc);
        /// <summary>
        /// 将实体类转换为XML
        /// </summary>
        XmlDocument ToXML();
    }
}

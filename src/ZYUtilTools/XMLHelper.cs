using System.Xml;

namespace ZYUtilTools
{
    /// <summary>
    /// XML 辅助方法
    /// </summary>
    public static class XMLHelper
    {
        /// <summary>
        /// Appends &lt;name&gt;text&lt;/name&gt; to parent, made by parent's own document. A null
        /// text gives an empty element, which reads back as "".
        /// </summary>
        public static void CreateSingleElement(XmlNode parent, string name, string text)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(name);
            element.InnerText = text ?? "";
            parent.AppendChild(element);
        }
    }
}

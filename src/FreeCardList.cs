/*
 * Holds a free-card definition (number, name, validity window, invalid flag and type code) and
 * converts it to and from a flat XML document with a "root" element. ToXML writes each property as
 * a child element, and InitByXML reads the same names back. Booleans use "1" or "0", and the two
 * times use a seconds-precision pattern. Unlike two of the document's other models, this class
 * does not declare IModel.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 免费卡类型
    /// </summary>
    public class FreeCardList
    {
        /// <summary>
        /// 免费卡编号
        /// </summary>
        public string FreeCardNo { get; set; }

        /// <summary>
        /// 免费卡名称
        /// </summary>
        public string FreeCardName { get; set; }
        
        /// <summary>
        /// 免费卡启用时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 免费卡失效时间
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 免费卡是否失效
        /// </summary>
        public bool IsInvlaid { get; set; }

        /// <summary>
        /// 免费卡类型
        /// 0为计算项目，1为药品
        /// </summary>
        public int FreeType { get; set; }


        /// <summary>
        /// 将当前实体类转化成XML字符串
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode rootNode = xmldoc.SelectSingleNode("/root");

            XMLHelper.CreateSingleElement(rootNode, "FreeCardNo", this.FreeCardNo);
            XMLHelper.CreateSingleElement(rootNode, "FreeCardName", this.FreeCardName);
            XMLHelper.CreateSingleElement(rootNode, "StartTime", this.StartTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootNode, "EndTime", this.EndTime.ToString("yyyy-MM-dd HH:mm:ss"));
            // The element name keeps the property's spelling "IsInvlaid", and InitByXML looks up
            // that exact name, so renaming one side alone breaks reading.
            XMLHelper.CreateSingleElement(rootNode, "IsInvlaid", this.IsInvlaid == true ? "1" : "0");
            XMLHelper.CreateSingleElement(rootNode, "FreeType", this.FreeType.ToString());
            return xmldoc;
        }

        /// <summary>
        /// 使用XML初始化当前实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A missing "/root" or missing child element causes a NullReferenceException inside
            // the try, which is rethrown as a generic Exception. A null xmldoc throws here
            // unwrapped.
            XmlNode rootNode = xmldoc.SelectSingleNode("/root");
            try
            {
                this.FreeCardNo = rootNode.SelectSingleNode("FreeCardNo").InnerText;
                this.FreeCardName = rootNode.SelectSingleNode("FreeCardName").InnerText;
                // Both times must match the pattern exactly. Nothing checks that StartTime is
                // before EndTime.
                this.StartTime = DateTime.ParseExact(rootNode.SelectSingleNode("StartTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.EndTime = DateTime.ParseExact(rootNode.SelectSingleNode("EndTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                // Only the exact text "1" gives true; any other text gives false.
                this.IsInvlaid = rootNode.SelectSingleNode("IsInvlaid").InnerText == "1" ? true : false;
                this.FreeType = int.Parse(rootNode.SelectSingleNode("FreeType").InnerText);
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

/*
 * Pairs a pricing department id with its "|"-separated pharmacy department list, and copies both
 * strings to and from a two-element XML document under a single root element.
 */
using System;
using System.Xml;
using ZYUtilTools;
namespace SelbeNo
{
    public class OutDeptSpecial:IModel
    {
        public OutDeptSpecial() { }
        /// <summary>
        /// 进行划价的门诊科室。科室字典表的“科室编号”。
        /// </summary>
        public string DeptId { get; set; }
        /// <summary>
        /// 以当前划价科室为执行科室的药剂科室编码列，编码以“|”相隔。
        /// </summary>
        public string PharmacyDepts { get; set; }
        /// <summary>
        /// Writes the list as one text element; it is not split or checked here, so the separators
        /// pass through unchanged.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmlDoc.AppendChild(xmldecl);
            xmlDoc.AppendChild(xmlDoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode xmlRoot = xmlDoc.SelectSingleNode(@"/root");
            XMLHelper.CreateSingleElement(xmlRoot, "DeptId", this.DeptId);
            XMLHelper.CreateSingleElement(xmlRoot, "PharmacyDepts", this.PharmacyDepts);
            return xmlDoc;
        }
        /// <summary>
        /// Reads both elements as raw text, which gives an empty string for an empty element. It
        /// returns true on success and throws the generic exception when /root or either element is
        /// missing.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode xmlRoot = xmldoc.SelectSingleNode(@"/root");
            try
            {
                this.DeptId = xmlRoot.SelectSingleNode(@"DeptId").InnerText;
                this.PharmacyDepts = xmlRoot.SelectSingleNode(@"PharmacyDepts").InnerText;
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

/*
 * Holds one measurement unit dictionary record and converts it to and from XML. ToXML writes each
 * property as a same-named child of a root element, and InitByXML reads them back by name, parsing
 * the two integers and mapping "1" or "0" to the flag. Reading overwrites properties in order and
 * reports any failure only through a generic exception.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo.SBK
{
    public class FaMeasureUnit : IModel
    {
        public int MeasureUnitId { get; set; }
        /// <summary>
        /// 计量单位名称
        /// </summary>
        public string MeasureUnitName { get; set; }
        public bool IsInvalid { get; set; }
        /// <summary>
        /// 当前字典的助记符。
        /// </summary>
        public string InputCode { get; set; }
        public string FullCode { get; set; }
        public int OrderNo { get; set; }
        /// <summary>
        /// Builds a new document with a utf-8 declaration and a root element holding six children
        /// in declaration order. Integers are written with ToString, and the flag as "1" or "0".
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmlDoc.AppendChild(xmldecl);
            xmlDoc.AppendChild(xmlDoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode xmlRoot = xmlDoc.SelectSingleNode(@"/root");
            XMLHelper.CreateSingleElement(xmlRoot, "MeasureUnitId", this.MeasureUnitId.ToString());
            XMLHelper.CreateSingleElement(xmlRoot, "MeasureUnitName", this.MeasureUnitName);
            XMLHelper.CreateSingleElement(xmlRoot, "IsInvalid", this.IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(xmlRoot, "InputCode", this.InputCode);
            XMLHelper.CreateSingleElement(xmlRoot, "FullCode", this.FullCode);
            XMLHelper.CreateSingleElement(xmlRoot, "OrderNo", this.OrderNo.ToString());
            return xmlDoc;
        }
        /// <summary>
        /// Reads from /root and returns true once all six properties are set; there is no false
        /// result.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode xmlRoot = xmldoc.SelectSingleNode(@"/root");
            try
            {
                // This is the first assignment, so a bad or missing MeasureUnitId fails before any
                // property has changed.
                this.MeasureUnitId = int.Parse(xmlRoot.SelectSingleNode(@"MeasureUnitId").InnerText);
                this.MeasureUnitName = xmlRoot.SelectSingleNode(@"MeasureUnitName").InnerText;
                // Only the exact text "1" makes IsInvalid true.
                this.IsInvalid = (xmlRoot.SelectSingleNode(@"IsInvalid").InnerText == "1" ? true : false);
                this.InputCode = xmlRoot.SelectSingleNode(@"InputCode").InnerText;
                this.FullCode = xmlRoot.SelectSingleNode(@"FullCode").InnerText;
                // OrderNo is read last; if it fails, the first five properties have already been
                // replaced.
                this.OrderNo = int.Parse(xmlRoot.SelectSingleNode(@"OrderNo").InnerText);
            }
            catch
            {
                // The original exception is dropped in favour of this fixed message, so the
                // failing element is not identified.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

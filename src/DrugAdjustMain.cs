/*
 * Holds one drug price adjustment record and converts it to and from XML. ToXML writes each
 * property as a same-named child of a single root element, and InitByXML reads the elements back
 * by name. Flags use "1" or "0", numbers use ToString and Parse, and both timestamps use the fixed
 * pattern "yyyy-MM-dd HH:mm:ss". Reading assigns properties one at a time and wraps any failure in
 * one generic exception.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    public class DrugAdjustMain
    {
        /// <summary>
        /// 药品调价的编号。
        /// </summary>
        public decimal DrugAdjustMainId { get; set; }
        /// <summary>
        /// 调价操作时系统生成的调价号码。
        /// </summary>
        public string AdjustPriceCode { get; set; }
        public string OperatorId { get; set; }
        /// <summary>
        /// 调价操作之后是否已经发生价格核实操作。
        /// </summary>
        public bool IsTally { get; set; }
        public string Memo { get; set; }
        public int DrugTallyId { get; set; }
        public DateTime CreateTime { get; set; }
        public string TallyOperatorId { get; set; }
        public DateTime TallyTime { get; set; }
        /// <summary>
        /// 标记该项纪录是否作废。
        /// </summary>
        public bool IsInvalid { get; set; }
        /// <summary>
        /// 进行调价操作的医疗机构标识。
        /// </summary>
        public string HospitalId { get; set; }
        public int PriceType { get; set; }
        /// <summary>
        /// Produces a new document with a utf-8 declaration, a root element, and one child per
        /// property in declaration order.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmlDoc.AppendChild(xmldecl);
            xmlDoc.AppendChild(xmlDoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode xmlRoot = xmlDoc.SelectSingleNode(@"/root");
            XMLHelper.CreateSingleElement(xmlRoot, "DrugAdjustMainId", this.DrugAdjustMainId.ToString());
            XMLHelper.CreateSingleElement(xmlRoot, "AdjustPriceCode", this.AdjustPriceCode);
            XMLHelper.CreateSingleElement(xmlRoot, "OperatorId", this.OperatorId);
            XMLHelper.CreateSingleElement(xmlRoot, "IsTally", this.IsTally ? "1" : "0");
            XMLHelper.CreateSingleElement(xmlRoot, "Memo", this.Memo);
            XMLHelper.CreateSingleElement(xmlRoot, "DrugTallyId", this.DrugTallyId.ToString());
            // The pattern keeps whole seconds only, so milliseconds are lost on a round trip. The
            // time separator in this pattern comes from the current culture, which ParseExact also
            // uses, so reading works only under a matching culture.
            XMLHelper.CreateSingleElement(xmlRoot, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(xmlRoot, "TallyOperatorId", this.TallyOperatorId);
            // TallyTime is always written, even while IsTally is false; an unset value is written
            // as the default DateTime and parses back to the same value.
            XMLHelper.CreateSingleElement(xmlRoot, "TallyTime", this.TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(xmlRoot, "IsInvalid", this.IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(xmlRoot, "HospitalId", this.HospitalId);
            XMLHelper.CreateSingleElement(xmlRoot, "PriceType", this.PriceType.ToString());
            return xmlDoc;
        }
        /// <summary>
        /// Fills properties in declaration order from /root. An exception partway leaves the
        /// earlier ones overwritten. The method returns true only after all twelve are read.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode xmlRoot = xmldoc.SelectSingleNode(@"/root");
            try
            {
                this.DrugAdjustMainId = decimal.Parse(xmlRoot.SelectSingleNode(@"DrugAdjustMainId").InnerText);
                this.AdjustPriceCode = xmlRoot.SelectSingleNode(@"AdjustPriceCode").InnerText;
                this.OperatorId = xmlRoot.SelectSingleNode(@"OperatorId").InnerText;
                this.IsTally = (xmlRoot.SelectSingleNode(@"IsTally").InnerText == "1" ? true : false);
                this.Memo = xmlRoot.SelectSingleNode(@"Memo").InnerText;
                this.DrugTallyId = int.Parse(xmlRoot.SelectSingleNode(@"DrugTallyId").InnerText);
                // ParseExact requires the text to match the pattern exactly, so a value with
                // milliseconds or a different separator throws. The result has an unspecified
                // DateTimeKind, whatever it was before writing.
                this.CreateTime = DateTime.ParseExact(xmlRoot.SelectSingleNode(@"CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.TallyOperatorId = xmlRoot.SelectSingleNode(@"TallyOperatorId").InnerText;
                this.TallyTime = DateTime.ParseExact(xmlRoot.SelectSingleNode(@"TallyTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                // Only the exact text "1" gives true; any other text gives false.
                this.IsInvalid = (xmlRoot.SelectSingleNode(@"IsInvalid").InnerText == "1" ? true : false);
                this.HospitalId = xmlRoot.SelectSingleNode(@"HospitalId").InnerText;
                this.PriceType = int.Parse(xmlRoot.SelectSingleNode(@"PriceType").InnerText);
            }
            catch
            {
                // Every failure, whether a missing element, bad number or bad timestamp, becomes
                // this one exception without the original attached.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

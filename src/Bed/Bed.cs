/*
 * Holds one bed record as plain properties and converts it to and from a small XML document. ToXML
 * writes every property as a child element under a single root element, and InitByXML reads the
 * same element names back by name. Integers and decimals are written with ToString and read back
 * with Parse. Booleans travel as "1" or "0". Because lookup is by element name, the order of
 * elements in the document does not matter when reading, but every element must be present.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo.Bed
{
    public class Bed
    {
        public int BedId { get; set; }
        /// <summary>
        /// 代表床位隶属的住院医疗机构。医疗机构字典表的“医疗机构标识”
        /// </summary>
        public string HospitalId { get; set; }
        public string BedNo { get; set; }
        /// <summary>
        /// 代表床位的床号。
        /// </summary>
        public string BedShowNo { get; set; }
        public int BedStatus { get; set; }
        public string RoomNo { get; set; }
        public int BedClassId { get; set; }
        /// <summary>
        /// 代表床位是否是加床标志。
        /// </summary>
        public bool IsAddbed { get; set; }
        public bool IsInvalid { get; set; }
        /// <summary>
        /// 床位所在的病区。
        /// </summary>
        public string WardId { get; set; }
        public int BedType { get; set; }
        /// <summary>
        /// 床位在该病区下的床位序号。
        /// </summary>
        public int OrderNo { get; set; }
        /// <summary>
        /// 当床位为空时该值为空，当床位被占用时为占用床位的住院病人的病人住院标识，当床位为包床时记录包床床位计费实例号。
        /// </summary>
        public decimal BedPatInId { get; set; }
        public decimal Price { get; set; }
        /// <summary>
        /// 床位类型。
        /// </summary>
        public int BedClassType { get; set; }
        public decimal ChargePriceId { get; set; }
        /// <summary>
        /// Builds a new document each call: an XML declaration (version 1.0, utf-8), then one root
        /// element with one child element per property, in declaration order.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmlDoc.AppendChild(xmldecl);
            // The root is added to the document and then fetched back through the XPath "/root",
            // which is the same path InitByXML starts from.
            xmlDoc.AppendChild(xmlDoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode xmlRoot = xmlDoc.SelectSingleNode(@"/root");
            XMLHelper.CreateSingleElement(xmlRoot, "BedId", this.BedId.ToString());
            XMLHelper.CreateSingleElement(xmlRoot, "HospitalId", this.HospitalId);
            XMLHelper.CreateSingleElement(xmlRoot, "BedNo", this.BedNo);
            XMLHelper.CreateSingleElement(xmlRoot, "BedShowNo", this.BedShowNo);
            XMLHelper.CreateSingleElement(xmlRoot, "BedStatus", this.BedStatus.ToString());
            XMLHelper.CreateSingleElement(xmlRoot, "RoomNo", this.RoomNo);
            XMLHelper.CreateSingleElement(xmlRoot, "BedClassId", this.BedClassId.ToString());
            // Flags are written as "1" or "0" because InitByXML treats exactly "1" as true.
            XMLHelper.CreateSingleElement(xmlRoot, "IsAddbed", this.IsAddbed ? "1" : "0");
            XMLHelper.CreateSingleElement(xmlRoot, "IsInvalid", this.IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(xmlRoot, "WardId", this.WardId);
            XMLHelper.CreateSingleElement(xmlRoot, "BedType", this.BedType.ToString());
            XMLHelper.CreateSingleElement(xmlRoot, "OrderNo", this.OrderNo.ToString());
            // Decimal ToString here and decimal.Parse in InitByXML both follow the current
            // culture, so a document reads back as written only under a matching culture (for
            // example, a comma decimal separator written by one culture will not parse under
            // another).
            XMLHelper.CreateSingleElement(xmlRoot, "BedPatInId", this.BedPatInId.ToString());
            XMLHelper.CreateSingleElement(xmlRoot, "Price", this.Price.ToString());
            XMLHelper.CreateSingleElement(xmlRoot, "BedClassType", this.BedClassType.ToString());
            XMLHelper.CreateSingleElement(xmlRoot, "ChargePriceId", this.ChargePriceId.ToString());
            return xmlDoc;
        }
        /// <summary>
        /// Overwrites each property from the matching child of /root, one at a time in declaration
        /// order. A failure partway leaves the earlier properties already changed. The method
        /// returns true on success and otherwise throws.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // This lookup sits outside the try, so a null xmldoc fails here and is not wrapped. A
            // document without /root yields null, which only fails inside the try on first use.
            XmlNode xmlRoot = xmldoc.SelectSingleNode(@"/root");
            try
            {
                // A missing element makes SelectSingleNode return null and InnerText throw; empty
                // or non-numeric text makes int.Parse throw. Both land in the catch below.
                this.BedId = int.Parse(xmlRoot.SelectSingleNode(@"BedId").InnerText);
                this.HospitalId = xmlRoot.SelectSingleNode(@"HospitalId").InnerText;
                this.BedNo = xmlRoot.SelectSingleNode(@"BedNo").InnerText;
                this.BedShowNo = xmlRoot.SelectSingleNode(@"BedShowNo").InnerText;
                this.BedStatus = int.Parse(xmlRoot.SelectSingleNode(@"BedStatus").InnerText);
                this.RoomNo = xmlRoot.SelectSingleNode(@"RoomNo").InnerText;
                this.BedClassId = int.Parse(xmlRoot.SelectSingleNode(@"BedClassId").InnerText);
                // Only the exact text "1" gives true; "0", "true", " 1" or an empty element all
                // give false.
                this.IsAddbed = (xmlRoot.SelectSingleNode(@"IsAddbed").InnerText == "1" ? true : false);
                this.IsInvalid = (xmlRoot.SelectSingleNode(@"IsInvalid").InnerText == "1" ? true : false);
                this.WardId = xmlRoot.SelectSingleNode(@"WardId").InnerText;
                this.BedType = int.Parse(xmlRoot.SelectSingleNode(@"BedType").InnerText);
                this.OrderNo = int.Parse(xmlRoot.SelectSingleNode(@"OrderNo").InnerText);
                this.BedPatInId = decimal.Parse(xmlRoot.SelectSingleNode(@"BedPatInId").InnerText);
                this.Price = decimal.Parse(xmlRoot.SelectSingleNode(@"Price").InnerText);
                this.BedClassType = int.Parse(xmlRoot.SelectSingleNode(@"BedClassType").InnerText);
                this.ChargePriceId = decimal.Parse(xmlRoot.SelectSingleNode(@"ChargePriceId").InnerText);
            }
            catch 
            {
                // Any failure is replaced by one generic exception carrying a fixed message,
                // without the original exception as inner exception, so the failing element is not
                // reported.
                throw new Exception("使用XML初始化实体类失败");
            }
            // No path returns false; callers learn of failure only through the exception.
            return true;
        }
    }
}

/*
 * Holds one invoice item record and converts it to and from XML through ToXML and InitByXML, the
 * pair the IModel interface it declares presumably expects. ToXML writes each property as a
 * same-named child element of a single root. InitByXML reads those elements back by name, parsing
 * the integer fields and mapping "1" or "0" to the flags. Most fields are strings copied as text,
 * so only the integer fields can fail on content. A missing element fails for any field.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    public class ChargeInvoice:IModel
    {
        /// <summary>
        /// Leaves every property at its default: null strings, zero integers, false flags.
        /// </summary>
        public ChargeInvoice() { }

        public string InvoiceItemId { get; set; }
        public string InvoiceItemCode { get; set; }
        /// <summary>
        /// 说明当前计价计费项目的含义，即该项目属于何类的计价计费项目以及医疗机构自身的个性化要求。如果由几个项目组成它们的组合，则是各个项目之间的关系。
        /// </summary>
        public string InvoiceName { get; set; }
        /// <summary>
        /// 当前字典的助记符。
        /// </summary>
        public string InputCode { get; set; }
        /// <summary>
        /// 作为当前项目的全称。
        /// </summary>
        public string FullCode { get; set; }
        public bool IsInvalid { get; set; }
        public int OrderNo { get; set; }
        /// <summary>
        /// 代表门诊发票打印范围分类的标志。
        /// </summary>
        public string OutPrintType { get; set; }
        /// <summary>
        /// 代表住院发票打印范围分类的标志。
        /// </summary>
        public string InPrintType { get; set; }
        /// <summary>
        /// 当前项目的项目分类。具体参见《费用发票项目-费用分类细化值域表》
        /// </summary>
        public int ItemType { get; set; }
        /// <summary>
        /// 当前项目在门诊费用明细汇总/中按照医疗机构的个性化配置进行分类的标志。具体参见《费用发票项目-费用分类细化值域表》
        /// </summary>
        public int OutDivisionType { get; set; }
        /// <summary>
        /// 当前项目在门诊费用明细汇总/中按照医疗机构的个性化配置进行分类的标志。具体参见《门诊费用发票组序号值域表》
        /// </summary>
        public int DivisionGroupNo { get; set; }
        /// <summary>
        /// 是否打印当前明细项目为病历项目。
        /// </summary>
        public bool IsPrintItem { get; set; }
        /// <summary>
        /// 医疗机构。
        /// </summary>
        public string HospitalId { get; set; }
        /// <summary>
        /// Creates a fresh document with an XML declaration and a root element, then appends one
        /// child element per property in declaration order. Element names equal the property names
        /// that InitByXML looks up.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmlDoc.AppendChild(xmldecl);
            xmlDoc.AppendChild(xmlDoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode xmlRoot = xmlDoc.SelectSingleNode(@"/root");
            XMLHelper.CreateSingleElement(xmlRoot, "InvoiceItemId", this.InvoiceItemId);
            XMLHelper.CreateSingleElement(xmlRoot, "InvoiceItemCode", this.InvoiceItemCode);
            XMLHelper.CreateSingleElement(xmlRoot, "InvoiceName", this.InvoiceName);
            XMLHelper.CreateSingleElement(xmlRoot, "InputCode", this.InputCode);
            XMLHelper.CreateSingleElement(xmlRoot, "FullCode", this.FullCode);
            // Booleans are encoded as "1" or "0" so that InitByXML can compare against "1".
            XMLHelper.CreateSingleElement(xmlRoot, "IsInvalid", this.IsInvalid ? "1" : "0");
            // Integers go through ToString, and int.Parse reverses them; for example, OrderNo 12
            // is written as "12" and read back as 12.
            XMLHelper.CreateSingleElement(xmlRoot, "OrderNo", this.OrderNo.ToString());
            XMLHelper.CreateSingleElement(xmlRoot, "OutPrintType", this.OutPrintType);
            XMLHelper.CreateSingleElement(xmlRoot, "InPrintType", this.InPrintType);
            XMLHelper.CreateSingleElement(xmlRoot, "ItemType", this.ItemType.ToString());
            XMLHelper.CreateSingleElement(xmlRoot, "OutDivisionType", this.OutDivisionType.ToString());
            XMLHelper.CreateSingleElement(xmlRoot, "DivisionGroupNo", this.DivisionGroupNo.ToString());
            XMLHelper.CreateSingleElement(xmlRoot, "IsPrintItem", this.IsPrintItem ? "1" : "0");
            XMLHelper.CreateSingleElement(xmlRoot, "HospitalId", this.HospitalId);
            return xmlDoc;
        }
        /// <summary>
        /// Assigns properties in order from the children of /root. If the seventh lookup (OrderNo)
        /// fails, the six string and flag properties before it have already been replaced. The
        /// method returns true when all fourteen are read and otherwise throws.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode xmlRoot = xmldoc.SelectSingleNode(@"/root");
            try
            {
                // String properties take InnerText directly, so an empty element becomes an empty
                // string, not null. Only a missing element fails.
                this.InvoiceItemId = xmlRoot.SelectSingleNode(@"InvoiceItemId").InnerText;
                this.InvoiceItemCode = xmlRoot.SelectSingleNode(@"InvoiceItemCode").InnerText;
                this.InvoiceName = xmlRoot.SelectSingleNode(@"InvoiceName").InnerText;
                this.InputCode = xmlRoot.SelectSingleNode(@"InputCode").InnerText;
                this.FullCode = xmlRoot.SelectSingleNode(@"FullCode").InnerText;
                // Anything other than exactly "1" reads as false, including an empty element.
                this.IsInvalid = (xmlRoot.SelectSingleNode(@"IsInvalid").InnerText == "1" ? true : false);
                // Empty or non-numeric text, or a value beyond the int range, makes int.Parse
                // throw, which the catch below turns into the generic exception.
                this.OrderNo = int.Parse(xmlRoot.SelectSingleNode(@"OrderNo").InnerText);
                this.OutPrintType = xmlRoot.SelectSingleNode(@"OutPrintType").InnerText;
                this.InPrintType = xmlRoot.SelectSingleNode(@"InPrintType").InnerText;
                this.ItemType = int.Parse(xmlRoot.SelectSingleNode(@"ItemType").InnerText);
                this.OutDivisionType = int.Parse(xmlRoot.SelectSingleNode(@"OutDivisionType").InnerText);
                this.DivisionGroupNo = int.Parse(xmlRoot.SelectSingleNode(@"DivisionGroupNo").InnerText);
                // IsPrintItem follows the same exact-"1" rule as IsInvalid.
                this.IsPrintItem = (xmlRoot.SelectSingleNode(@"IsPrintItem").InnerText == "1" ? true : false);
                this.HospitalId = xmlRoot.SelectSingleNode(@"HospitalId").InnerText;
            }
            catch
            {
                // The original exception is discarded and only this fixed message surfaces, so the
                // caller cannot tell which element or value failed.
                throw new Exception("使用XML初始化实体类失败");
            }
            // True is the only return value; failure is signalled by the exception alone.
            return true;
        }
    }
}

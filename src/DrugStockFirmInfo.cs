/*
 * Carries one row of drug stock data for a department, drug and firm, and converts it to and from
 * a flat XML document. ToXML adds one child of "root" for each of its 24 properties, named like
 * the property. InitByXML reads the same 24 elements by name and converts the decimal and int
 * fields under the current culture. The two methods share only the element names and the text
 * forms, so a property added to one must be added to the other. Id fields such as DrugId and
 * ChargePriceId are decimals and travel as plain numeric text.
 */
using System;
using ZYUtilTools;
using System.Xml;

namespace SelbeNo
{
    /// <summary>
    /// 药剂库存视图
    /// </summary>
    public class DrugStockFirmInfo
    {        
        public string DeptId { get; set; }
        /// <summary>
        /// The property name and the element name are the same, so the XML can be matched to the
        /// properties one to one.
        /// </summary>
        public decimal DrugProduceId { get; set; }
        public string DeptName { get; set; }
        public decimal DrugId { get; set; }
        public string DrugCode { get; set; }
        public string DrugName { get; set; }
        public string InputCode { get; set; }
        public string PackageSpec { get; set; }
        public string PackageUnit { get; set; }
        public string DrugFormName { get; set; }
        public string DrugReimburse { get; set; }
        public decimal StockAmount { get; set; }
        public decimal StockVirtual { get; set; }
        public decimal ChargePriceId { get; set; }
        public decimal Price { get; set; }
        public int ChargeType { get; set; }
        public int FirmId { get; set; }
        public string ProducAreaName { get; set; }
        public int UsageId { get; set; }
        public decimal AmountPerPackage { get; set; }
        public decimal DosePerUnit { get; set; }
        public int DoseUnitId { get; set; }
        public string DoseUnitName { get; set; }
        public string HospitalId { get; set; }

        /// <summary>
        /// 将药剂库存视图对象转化XML
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            // The document is built in the same three steps as the other XML entities here:
            // declaration, then the root element, then one child per value.
            XmlDocument doc = new XmlDocument();
            //写入<?xml version="1.0"encoding="utf-8"?>
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmldecl);
            //创建根节点
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));
            //往根节点上追加DeptId
            XmlNode RootNode = doc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement( RootNode, "DeptId", DeptId);
            // decimal.ToString keeps the stored scale, so 12.50m is written as "12.50", and
            // decimal.Parse gives back 12.50 with the same scale.
            XMLHelper.CreateSingleElement(RootNode, "DrugProduceId", DrugProduceId.ToString() );
            XMLHelper.CreateSingleElement(RootNode, "DeptName", DeptName);
            XMLHelper.CreateSingleElement(RootNode, "DrugId", DrugId.ToString() );
            XMLHelper.CreateSingleElement( RootNode, "DrugCode", DrugCode);
            XMLHelper.CreateSingleElement( RootNode, "DrugName", DrugName);
            XMLHelper.CreateSingleElement( RootNode, "InputCode", InputCode);
            XMLHelper.CreateSingleElement( RootNode, "PackageSpec", PackageSpec);
            XMLHelper.CreateSingleElement( RootNode, "PackageUnit", PackageUnit);
            XMLHelper.CreateSingleElement( RootNode, "DrugFormName", DrugFormName);
            // String properties are handed over as they are, with no conversion, unlike the
            // numeric ones around them.
            XMLHelper.CreateSingleElement( RootNode, "DrugReimburse", this.DrugReimburse);
            XMLHelper.CreateSingleElement(RootNode, "StockAmount", StockAmount.ToString() );
            XMLHelper.CreateSingleElement(RootNode, "StockVirtual", StockVirtual.ToString() );
            XMLHelper.CreateSingleElement(RootNode, "ChargePriceId", ChargePriceId.ToString() );
            XMLHelper.CreateSingleElement(RootNode, "Price", Price.ToString() );
            // Int fields are written as plain whole numbers, which is the form int.Parse in
            // InitByXML needs.
            XMLHelper.CreateSingleElement(RootNode, "ChargeType", ChargeType.ToString() );
            XMLHelper.CreateSingleElement(RootNode, "FirmId", FirmId.ToString() );
            XMLHelper.CreateSingleElement( RootNode, "ProducAreaName", ProducAreaName);
            XMLHelper.CreateSingleElement(RootNode, "UsageId", UsageId.ToString() );
            XMLHelper.CreateSingleElement(RootNode, "AmountPerPackage", AmountPerPackage.ToString() );
            XMLHelper.CreateSingleElement(RootNode, "DosePerUnit", DosePerUnit.ToString() );
            XMLHelper.CreateSingleElement(RootNode, "DoseUnitId", DoseUnitId.ToString() );
            XMLHelper.CreateSingleElement( RootNode, "DoseUnitName", DoseUnitName);
            // Written last, but element order does not matter to InitByXML, which finds each child
            // by name.
            XMLHelper.CreateSingleElement(RootNode, "HospitalId", HospitalId );

            return doc;
        }
        /// <summary>
        /// 使用xml初始化对象
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // If "/root" is missing, RootNode is null. The first lookup inside the try then throws
            // and ends in the same wrapped exception as a bad value.
            XmlNode RootNode = xmldoc.SelectSingleNode("/root");
            try
            {

                DeptId = RootNode.SelectSingleNode("DeptId").InnerText;
                // decimal.Parse with its default number style accepts a sign, a decimal point and
                // group separators of the current culture; under an English culture, "1,234.5"
                // gives 1234.5. Exponent text such as "1E3" throws.
                DrugProduceId = decimal.Parse(RootNode.SelectSingleNode("DrugProduceId").InnerText);
                DeptName = RootNode.SelectSingleNode("DeptName").InnerText;
                DrugId = decimal.Parse(RootNode.SelectSingleNode("DrugId").InnerText);
                DrugCode = RootNode.SelectSingleNode("DrugCode").InnerText;
                DrugName = RootNode.SelectSingleNode("DrugName").InnerText;
                InputCode = RootNode.SelectSingleNode("InputCode").InnerText;
                PackageSpec = RootNode.SelectSingleNode("PackageSpec").InnerText;
                PackageUnit = RootNode.SelectSingleNode("PackageUnit").InnerText;
                DrugFormName = RootNode.SelectSingleNode("DrugFormName").InnerText;
                this.DrugReimburse = RootNode.SelectSingleNode("DrugReimburse").InnerText;
                StockAmount = decimal.Parse(RootNode.SelectSingleNode("StockAmount").InnerText);
                StockVirtual = decimal.Parse(RootNode.SelectSingleNode("StockVirtual").InnerText);
                ChargePriceId = decimal.Parse(RootNode.SelectSingleNode("ChargePriceId").InnerText);
                Price = decimal.Parse(RootNode.SelectSingleNode("Price").InnerText);
                // int.Parse is stricter than the decimal reads: "3" parses but "3.0" throws. This
                // is why ToXML writes these four int fields straight from int.ToString.
                ChargeType = int.Parse(RootNode.SelectSingleNode("ChargeType").InnerText);
                FirmId = int.Parse(RootNode.SelectSingleNode("FirmId").InnerText);
                ProducAreaName = RootNode.SelectSingleNode("ProducAreaName").InnerText;
                UsageId = int.Parse(RootNode.SelectSingleNode("UsageId").InnerText);
                AmountPerPackage = decimal.Parse(RootNode.SelectSingleNode("AmountPerPackage").InnerText);
                DosePerUnit = decimal.Parse(RootNode.SelectSingleNode("DosePerUnit").InnerText);
                DoseUnitId = int.Parse(RootNode.SelectSingleNode("DoseUnitId").InnerText);
                DoseUnitName = RootNode.SelectSingleNode("DoseUnitName").InnerText;
                HospitalId = RootNode.SelectSingleNode("HospitalId").InnerText;
            }
            catch
            {
                // Reached on a missing element, a null root or any parse failure. Properties
                // assigned before the failure keep their new values, so a failed call leaves the
                // object partly updated, and the message does not name the element.
                throw new Exception("使用XML初始化实体类失败");
            }

            // Reached only after all 24 values have been read. Failure is reported by the
            // exception, never by returning false.
            return true;
        }
    }
}

/*
 * Holds one drug's price record on top of the shared charge fields of AbstractCharge and converts
 * it to and from a flat XML document. ToXML builds a document with a declaration and a single root
 * element, then adds one child element per serialized field: numbers go through ToString, times
 * through a seconds-precision pattern, and the invalid flag becomes "1" or "0". InitByXML looks up
 * the same element names under /root and parses each back into its property, so the two methods
 * must change together whenever an element is added, renamed or retyped.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 药品价格类
    /// </summary>
    public class DrugPrice : AbstractCharge,IModel
    {
        /// <summary>
        /// 药品ID
        /// </summary>
        private decimal drugId;
        /// <summary>
        /// 药品ID
        /// </summary>
        public decimal DrugId 
        {
            // Written as the DrugId element and read back with decimal.Parse, so a value such as
            // 1024 travels as the text "1024".
            get { return drugId; }
            set { drugId = value; }
        }
        /// <summary>
        /// 药厂ID
        /// </summary>
        private int firmId;
        /// <summary>
        /// 药厂ID
        /// </summary>
        public int FirmId
        {
            get { return firmId; }
            set { firmId = value; }
        }
        /// <summary>
        /// 每包装的计价单位含量
        /// </summary>
        private decimal amountPerPackage;
        /// <summary>
        /// 每包装的计价单位含量
        /// </summary>
        public decimal AmountPerPackage
        {
            get { return amountPerPackage; }
            set { amountPerPackage = value; }
        }
        /// <summary>
        /// 最小单位规格
        /// </summary>
        private string minSpec;
        /// <summary>
        /// 最小单位规格
        /// </summary>
        public string MinSpec
        {
            get { return minSpec; }
            set { minSpec = value; }
        }
        /// <summary>
        /// 一个包装含最小单位药品的数量
        /// </summary>
        private int minUnits;
        /// <summary>
        /// 一个包装含最小单位药品的数量
        /// </summary>
        public int MinUnits
        {
            // Parsed back with int.Parse, so stored text with a decimal point such as "10.0" makes
            // InitByXML fail.
            get { return minUnits; }
            set { minUnits = value; }
        }
        /// <summary>
        /// 药品实际购入价
        /// </summary>
        private decimal tradePrice;
        /// <summary>
        /// 药品实际购入价
        /// </summary>
        public decimal TradePrice
        {
            get { return tradePrice; }
            set { tradePrice = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        private string memo;
        /// <summary>
        /// 备注
        /// </summary>
        public string Memo
        {
            get { return memo; }
            set { memo = value; }
        }
        /// <summary>
        /// 最大零售价
        /// </summary>
        private decimal maxRetailPrice;
        /// <summary>
        /// 最大零售价
        /// </summary>
        public decimal MaxRetailPrice
        {
            get { return maxRetailPrice; }
            set { maxRetailPrice = value; }
        }
        /// <summary>
        /// 价格2
        /// </summary>
        private decimal retailPrice2;
        /// <summary>
        /// 价格2
        /// </summary>
        public decimal RetailPrice2
        {
            // Neither written by ToXML nor read by InitByXML, so its value is lost when an object
            // is rebuilt from XML; the same holds for the inherited ChargeName, InputCode,
            // OrderNo, ChargeType and ExeDeptId.
            get { return retailPrice2; }
            set { retailPrice2 = value; }
        }
        /// <summary>
        /// 生成XML
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            // The declaration has to be appended before the root element, because XmlDocument
            // accepts a declaration only as its first node.
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode xn = xmldoc.SelectSingleNode("/root");
            //相关XML代码
            XMLHelper.CreateSingleElement(xn, "DrugPriceId", ChargeId.ToString());
            XMLHelper.CreateSingleElement(xn, "DrugId", DrugId.ToString());
            XMLHelper.CreateSingleElement(xn, "DrugCode", ChargeCode);
            XMLHelper.CreateSingleElement(xn, "DrugSpec", Spec);
            XMLHelper.CreateSingleElement(xn, "MeasureUnitId", MeasureUnitId.ToString());
            XMLHelper.CreateSingleElement(xn, "FirmId", FirmId.ToString());
            XMLHelper.CreateSingleElement(xn, "AmountPerPackage", AmountPerPackage.ToString());
            XMLHelper.CreateSingleElement(xn, "MinSpec", MinSpec);
            XMLHelper.CreateSingleElement(xn, "MinUnits", MinUnits.ToString());
            XMLHelper.CreateSingleElement(xn, "TradePrice", TradePrice.ToString());
            // Price, the inherited retail price, is stored under the element name RetailPrice, not
            // Price.
            XMLHelper.CreateSingleElement(xn, "RetailPrice", Price.ToString());   
            XMLHelper.CreateSingleElement(xn, "InvoiceItemId", InvoiceItemId);
            XMLHelper.CreateSingleElement(xn, "AccountItemId", AccountItemId);
            XMLHelper.CreateSingleElement(xn, "MedRecItemId", MedRecItemId);
            XMLHelper.CreateSingleElement(xn, "BillItemId", BillItemId);
            XMLHelper.CreateSingleElement(xn, "FinanceItemId", FinanceItemId);
            // The flag becomes the text "1" for true and "0" for false, matching the comparison in
            // InitByXML.
            XMLHelper.CreateSingleElement(xn, "IsInvalid", IsInvalid ? "1" : "0");
            // The pattern keeps whole seconds only, so a time of 08:30:15.250 comes back from
            // InitByXML as 08:30:15.
            XMLHelper.CreateSingleElement(xn, "StartTime", StartTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(xn, "StopTime", StopTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(xn, "Memo", Memo);
            XMLHelper.CreateSingleElement(xn, "MaxRetailPrice", MaxRetailPrice.ToString());

            return xmldoc;
        }
        /// <summary>
        /// 使用XML中的数据初始化实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode xnChild;
            // A null xmldoc fails here, outside the try block, so it surfaces as a
            // NullReferenceException rather than the wrapped exception below; a missing root only
            // fails at the first child lookup inside the try.
            XmlNode xn = xmldoc.SelectSingleNode("/root");
            // Fields are assigned one by one, so if a later element is missing or does not parse,
            // the properties set before it keep their new values.
            try
            {
                xnChild = xn.SelectSingleNode("DrugPriceId");
                ChargeId = decimal.Parse(xnChild.InnerText);
                xnChild = xn.SelectSingleNode("DrugId");
                DrugId = decimal.Parse(xnChild.InnerText);
                xnChild = xn.SelectSingleNode("DrugCode");
                ChargeCode = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("DrugSpec");
                Spec = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("MeasureUnitId");
                MeasureUnitId = int.Parse(xnChild.InnerText);
                xnChild = xn.SelectSingleNode("FirmId");
                FirmId = int.Parse(xnChild.InnerText);
                xnChild = xn.SelectSingleNode("AmountPerPackage");
                AmountPerPackage = decimal.Parse(xnChild.InnerText);
                xnChild = xn.SelectSingleNode("MinSpec");
                MinSpec = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("MinUnits");
                MinUnits = int.Parse(xnChild.InnerText);
                xnChild = xn.SelectSingleNode("TradePrice");
                TradePrice = decimal.Parse(xnChild.InnerText);
                xnChild = xn.SelectSingleNode("RetailPrice");
                Price = decimal.Parse(xnChild.InnerText);
                xnChild = xn.SelectSingleNode("InvoiceItemId");
                InvoiceItemId = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("AccountItemId");
                AccountItemId = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("MedRecItemId");
                MedRecItemId = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("BillItemId");
                BillItemId = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("FinanceItemId");
                FinanceItemId = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("IsInvalid");
                // Only the exact text "1" gives true; "0", "true", an empty element or anything
                // else gives false without an error.
                IsInvalid = (xnChild.InnerText == "1") ? true : false; ;
                xnChild = xn.SelectSingleNode("StartTime");
                // ParseExact needs the same pattern ToXML writes; text without the seconds part,
                // for example, throws and aborts the whole load.
                StartTime = DateTime.ParseExact(xnChild.InnerText, "yyyy-MM-dd HH:mm:ss", null);
                xnChild = xn.SelectSingleNode("StopTime");
                StopTime = DateTime.ParseExact(xnChild.InnerText, "yyyy-MM-dd HH:mm:ss", null);
                xnChild = xn.SelectSingleNode("Memo");
                Memo = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("MaxRetailPrice");
                MaxRetailPrice = decimal.Parse(xnChild.InnerText);
            }
            catch
            {
                // Every failure inside the try, whether a missing element that leaves xnChild null
                // or a parse error, is replaced by this one exception without the original
                // attached as inner exception.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Reached only when every field was read, so the method either returns true or throws;
            // it never returns false.
            return true;
        }
    }
}

/*
 * Holds one detail record of seven numeric properties and converts it to and from a flat XML
 * document with one child element per property under "root". ToXML writes each value with
 * ToString. InitByXML finds each element by name and parses it with decimal.Parse, or int.Parse
 * for OrderNo, both under the current culture, and throws one generic exception if any element is
 * missing or unparsable.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    public class OutPharmacyDetail
    {
        private decimal _detailid;

        public decimal DetailId
        {
            get { return _detailid; }
            set { _detailid = value; }
        }
        private decimal _quantity;

        public decimal Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        private decimal _drugstockid;

        public decimal DrugStockId
        {
            get { return _drugstockid; }
            set { _drugstockid = value; }
        }
        private decimal _outpharmacyid;

        public decimal OutPharmacyId
        {
            get { return _outpharmacyid; }
            set { _outpharmacyid = value; }
        }
        private int _orderno;

        public int OrderNo
        {
            get { return _orderno; }
            set { _orderno = value; }
        }
        private decimal _retailprice;

        public decimal RetailPrice
        {
            get { return _retailprice; }
            set { _retailprice = value; }
        }
        private decimal _orderid;

        public decimal OrderId
        {
            get { return _orderid; }
            set { _orderid = value; }
        }
        /// <summary>
        /// Writes every property under the same name that InitByXML reads, so all seven values
        /// round-trip when both sides share a culture.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmldecl);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));

            XmlNode root = doc.SelectSingleNode("/root");

            XMLHelper.CreateSingleElement(root, "DetailId", this.DetailId.ToString());
            XMLHelper.CreateSingleElement(root, "Quantity", this.Quantity.ToString());
            XMLHelper.CreateSingleElement(root, "DrugStockId", this.DrugStockId.ToString());
            XMLHelper.CreateSingleElement(root, "OutPharmacyId", this.OutPharmacyId.ToString());
            XMLHelper.CreateSingleElement(root, "OrderNo", this.OrderNo.ToString());
            XMLHelper.CreateSingleElement(root, "RetailPrice", this.RetailPrice.ToString());
            XMLHelper.CreateSingleElement(root, "OrderId", this.OrderId.ToString());

            return doc;
        }
        /// <summary>
        /// Assigns the properties in order, so a failure at OrderNo leaves DetailId through
        /// OutPharmacyId already overwritten. It returns true on success and otherwise throws.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                this.DetailId = decimal.Parse(root.SelectSingleNode("DetailId").InnerText);
                this.Quantity = decimal.Parse(root.SelectSingleNode("Quantity").InnerText);
                this.DrugStockId = decimal.Parse(root.SelectSingleNode("DrugStockId").InnerText);
                this.OutPharmacyId = decimal.Parse(root.SelectSingleNode("OutPharmacyId").InnerText);
                // OrderNo is the one int here: text such as "3.0", which decimal.Parse would
                // accept, makes int.Parse throw, and that ends in the exception below.
                this.OrderNo = int.Parse(root.SelectSingleNode("OrderNo").InnerText);
                this.RetailPrice = decimal.Parse(root.SelectSingleNode("RetailPrice").InnerText);
                this.OrderId = decimal.Parse(root.SelectSingleNode("OrderId").InnerText);
            }
            catch
            {
                // The fixed message replaces the specific error, so a caller cannot tell which
                // element was missing or malformed.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;

        }
    }
}

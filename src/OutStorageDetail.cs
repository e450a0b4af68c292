/*
 * Holds one detail record with six core properties and two extra prices, and converts the core six
 * to and from a flat XML document under "root". ToXML writes DetailId through RetailPrice with
 * ToString. InitByXML parses the same names back under the current culture and throws one generic
 * exception on any missing or unparsable element. PurchasePrice2 and RetailPrice2 are neither
 * written nor read, so after InitByXML they keep whatever values the instance already had.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    public class OutStorageDetail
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
        private decimal _outstorageid;

        public decimal OutStorageId
        {
            get { return _outstorageid; }
            set { _outstorageid = value; }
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

        private decimal _purchaseprice2;
        /// <summary>
        /// 备货价
        /// </summary>
        public decimal PurchasePrice2
        {
            get { return _purchaseprice2; }
            set { _purchaseprice2 = value; }
        }
        private decimal _retailprice2;

        /// <summary>
        /// 含票零售价
        /// </summary>
        public decimal RetailPrice2
        {
            get { return _retailprice2; }
            set { _retailprice2 = value; }
        }

        /// <summary>
        /// Writes six elements. Their order does not matter to InitByXML, which finds each one by
        /// name.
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
            XMLHelper.CreateSingleElement(root, "OutStorageId", this.OutStorageId.ToString());
            XMLHelper.CreateSingleElement(root, "OrderNo", this.OrderNo.ToString());
            XMLHelper.CreateSingleElement(root, "RetailPrice", this.RetailPrice.ToString());

            return doc;
        }
        /// <summary>
        /// Assigns in order and returns true only on success. A failure at OutStorageId leaves
        /// DetailId, Quantity and DrugStockId already replaced.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                this.DetailId =decimal.Parse( root.SelectSingleNode("DetailId").InnerText);
                this.Quantity = decimal.Parse(root.SelectSingleNode("Quantity").InnerText);
                this.DrugStockId = decimal.Parse(root.SelectSingleNode("DrugStockId").InnerText);
                this.OutStorageId = decimal.Parse(root.SelectSingleNode("OutStorageId").InnerText);
                // int.Parse rejects decimal text such as "7.5" and values beyond the int range,
                // and either case ends in the exception below.
                this.OrderNo =int.Parse( root.SelectSingleNode("OrderNo").InnerText);
                this.RetailPrice = decimal.Parse(root.SelectSingleNode("RetailPrice").InnerText);

            }
            catch
            {
                // Every failure surfaces with this same fixed message, so a caller cannot tell
                // which element failed.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;

        }
    }
}

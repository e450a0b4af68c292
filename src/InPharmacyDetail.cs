/*
 * Holds one line of an inbound stock record. It covers the drug and parent record ids, batch,
 * package and two sub-package sets, expiry date, three unit prices, producing area and firm ids,
 * quantity, sort number, discount, shelf and stock ids. ToXML writes these as children of a root
 * element, formatting numbers with the current culture and the expiry date with a fixed pattern.
 * InitByXML finds each child by name and parses it back with the matching Parse call. The two
 * methods agree on each element name and on the date pattern.
 */
using System;
using System.Xml;

namespace SelbeNo
{
    /// <summary>
    /// 入库表明细
    /// </summary>
    public class InPharmacyDetail
    {
        /// <summary>
        /// 入库明细编号
        /// </summary>
        private decimal detailId;

        /// <summary>
        /// 入库明细编号
        /// </summary>
        public decimal DetailId
        {
            get { return detailId; }
            set { detailId = value; }
        }

        /// <summary>
        /// 药品编号
        /// </summary>
        private decimal drugId;

        /// <summary>
        /// 药品编号
        /// </summary>
        public decimal DrugId
        {
            get { return drugId; }
            set { drugId = value; }
        }

        /// <summary>
        /// 入库主表编号
        /// </summary>
        private decimal inPharmacyMainId;

        /// <summary>
        /// 入库主表编号
        /// </summary>
        public decimal InPharmacyMainId
        {
            get { return inPharmacyMainId; }
            set { inPharmacyMainId = value; }
        }

        /// <summary>
        /// 批号
        /// </summary>
        private string batchNumber;

        /// <summary>
        /// 批号
        /// </summary>
        public string BatchNumber
        {
            get { return batchNumber; }
            set { batchNumber = value; }
        }

        /// <summary>
        /// 规格 
        /// </summary>
        private string packageSpec;

        /// <summary>
        /// 规格 
        /// </summary>
        public string PackageSpec
        {
            get { return packageSpec; }
            set { packageSpec = value; }
        }

        /// <summary>
        /// 失效日期 
        /// </summary>
        private DateTime expireDate;

        /// <summary>
        /// 失效日期 
        /// </summary>
        public DateTime ExpireDate
        {
            // ExpireDate is a value type, so an unset date is DateTime.MinValue, which still
            // formats and parses without error.
            get { return expireDate; }
            set { expireDate = value; }
        }

        /// <summary>
        /// 进价单价
        /// </summary>
        private decimal purchasePrice;

        /// <summary>
        /// 进价单价
        /// </summary>
        public decimal PurchasePrice
        {
            // The purchase, trade and retail prices are independent decimals; nothing here derives
            // one from another or from Discount.
            get { return purchasePrice; }
            set { purchasePrice = value; }
        }

        /// <summary>
        /// 批发单价
        /// </summary>
        private decimal tradePrice;

        /// <summary>
        /// 批发单价
        /// </summary>
        public decimal TradePrice
        {
            get { return tradePrice; }
            set { tradePrice = value; }
        }

        /// <summary>
        /// 零售单价
        /// </summary>
        private decimal retailPrice;

        /// <summary>
        /// 零售单价
        /// </summary>
        public decimal RetailPrice
        {
            get { return retailPrice; }
            set { retailPrice = value; }
        }

        /// <summary>
        /// 产地
        /// </summary>
        private int producingAreaId;

        /// <summary>
        /// 产地
        /// </summary>
        public int ProducingAreaId
        {
            get { return producingAreaId; }
            set { producingAreaId = value; }
        }

        /// <summary>
        /// 生产厂家
        /// </summary>
        private int firmId;

        /// <summary>
        /// 生产厂家
        /// </summary>
        public int FirmId
        {
            get { return firmId; }
            set { firmId = value; }
        }

        /// <summary>
        /// 入库数量
        /// </summary>
        private decimal quantity;

        /// <summary>
        /// 入库数量
        /// </summary>
        public decimal Quantity
        {
            // Quantity is a decimal, so a fractional amount such as 2.5 round-trips through the
            // XML unchanged.
            get { return quantity; }
            set { quantity = value; }
        }

        /// <summary>
        /// 入库排序号
        /// </summary>
        private int orderNo;

        /// <summary>
        /// 入库排序号
        /// </summary>
        public int OrderNo
        {
            get { return orderNo; }
            set { orderNo = value; }
        }

        /// <summary>
        /// 折扣
        /// </summary>
        private decimal discount;

        /// <summary>
        /// 折扣
        /// </summary>
        public decimal Discount
        {
            get { return discount; }
            set { discount = value; }
        }

        /// <summary>
        /// 包装单位
        /// </summary>
        private int packageUnitId;

        /// <summary>
        /// 包装单位
        /// </summary>
        public int PackageUnitId
        {
            get { return packageUnitId; }
            set { packageUnitId = value; }
        }

        /// <summary>
        /// 药品分包装1数量
        /// </summary>
        private decimal subPackage1;

        /// <summary>
        /// 药品分包装1数量
        /// </summary>
        public decimal SubPackage1
        {
            // Each sub-package set pairs a decimal amount with an int unit id and a text spec. The
            // two sets are written and read as separate elements.
            get { return subPackage1; }
            set { subPackage1 = value; }
        }

        /// <summary>
        /// 药品分包装1单位
        /// </summary>
        private int subPackageUnitsId1;

        /// <summary>
        /// 药品分包装1单位
        /// </summary>
        public int SubPackageUnitsId1
        {
            get { return subPackageUnitsId1; }
            set { subPackageUnitsId1 = value; }
        }

        /// <summary>
        /// 药品分包装1规格
        /// </summary>
        private string subPackageSpec1;

        /// <summary>
        /// 药品分包装1规格
        /// </summary>
        public string SubPackageSpec1
        {
            get { return subPackageSpec1; }
            set { subPackageSpec1 = value; }
        }

        /// <summary>
        /// 药品分包装2数量
        /// </summary>
        private decimal subPackage2;

        /// <summary>
        /// 药品分包装2数量
        /// </summary>
        public decimal SubPackage2
        {
            get { return subPackage2; }
            set { subPackage2 = value; }
        }

        /// <summary>
        /// 药品分包装2单位
        /// </summary>
        private int subPackageUnitsId2;

        /// <summary>
        /// 药品分包装2单位
        /// </summary>
        public int SubPackageUnitsId2
        {
            get { return subPackageUnitsId2; }
            set { subPackageUnitsId2 = value; }
        }

        /// <summary>
        /// 药品分包装2规格
        /// </summary>
        private string subPackageSpec2;

        /// <summary>
        /// 药品分包装2规格
        /// </summary>
        public string SubPackageSpec2
        {
            get { return subPackageSpec2; }
            set { subPackageSpec2 = value; }
        }

        /// <summary>
        /// 所属药架
        /// </summary>
        private int drugShelfId;

        /// <summary>
        /// 所属药架
        /// </summary>
        public int DrugShelfId
        {
            get { return drugShelfId; }
            set { drugShelfId = value; }
        }

        /// <summary>
        /// 药房药库存编号
        /// </summary>
        private decimal pharmacyStockId;

        /// <summary>
        /// 药房药库存编号
        /// </summary>
        public decimal PharmacyStockId
        {
            get { return pharmacyStockId; }
            set { pharmacyStockId = value; }
        }

        /// <summary>
        /// 输出属性到xml
        /// </summary>
        public XmlDocument ToXML()
        {
            // A new document is built on each call, so the caller may change the result without
            // affecting this object.
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmldecl);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));
            // The root node is fetched back by path so that each helper call below attaches its
            // child element to it.
            XmlNode rdata = doc.SelectSingleNode("/root");
            // Decimals use the default ToString, which keeps trailing zeros: a price of 12.50m is
            // written as 12.50, and decimal.Parse restores the same scale.
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "DetailId", this.DetailId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "DrugId", this.DrugId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "InPharmacyMainId", this.InPharmacyMainId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "BatchNumber", this.BatchNumber);
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "PackageSpec", this.PackageSpec);
            // The fixed pattern keeps whole seconds only and drops the DateTime Kind, so a value
            // with milliseconds comes back without them. HH gives a 24-hour clock, so afternoon
            // times read back unambiguously.
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "ExpireDate", this.ExpireDate.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "PurchasePrice", this.PurchasePrice.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "TradePrice", this.TradePrice.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "RetailPrice", this.RetailPrice.ToString());
            // ProducingAreaId and FirmId are ints written in the default format; a negative value
            // keeps its minus sign, which int.Parse accepts back.
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "ProducingAreaId", this.ProducingAreaId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "FirmId", this.FirmId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "Quantity", this.Quantity.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "OrderNo", this.OrderNo.ToString());
            // Discount is written as the stored decimal, with no scaling or rounding.
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "Discount", this.Discount.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "PackageUnitId", this.PackageUnitId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "SubPackage1", this.SubPackage1.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "SubPackageUnitsId1", this.SubPackageUnitsId1.ToString());
            // Spec strings are passed to the helper as they are, with no conversion.
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "SubPackageSpec1", this.SubPackageSpec1);
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "SubPackage2", this.SubPackage2.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "SubPackageUnitsId2", this.SubPackageUnitsId2.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "SubPackageSpec2", this.SubPackageSpec2);
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "DrugShelfId", this.DrugShelfId.ToString());

            // The returned document holds the declaration and one root with its child elements.
            return doc;
        }

        /// <summary>
        /// 用XML装载属性
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // This lookup is outside the try: a null xmldoc throws unwrapped, while a document
            // without a root gives null and fails at the first read below.
            XmlNode rdata = xmldoc.SelectSingleNode("/root");
            try
            {
                // Children are found by element name, so order is free and the first of any
                // duplicates wins. A missing element gives null, and reading its InnerText throws.
                this.DetailId = decimal.Parse(rdata.SelectSingleNode("DetailId").InnerText);
                this.DrugId = decimal.Parse(rdata.SelectSingleNode("DrugId").InnerText);
                this.InPharmacyMainId = decimal.Parse(rdata.SelectSingleNode("InPharmacyMainId").InnerText);
                this.BatchNumber = rdata.SelectSingleNode("BatchNumber").InnerText;
                this.PackageSpec = rdata.SelectSingleNode("PackageSpec").InnerText;
                // ParseExact with a null provider uses the current culture and demands exactly the
                // pattern ToXML writes. A date without its time part, or with a T between date and
                // time, throws.
                this.ExpireDate = DateTime.ParseExact(rdata.SelectSingleNode("ExpireDate").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                // decimal.Parse reads with the current culture, so the text must use that
                // culture's decimal mark, which is what ToXML wrote under the same culture.
                this.PurchasePrice = decimal.Parse(rdata.SelectSingleNode("PurchasePrice").InnerText);
                this.TradePrice = decimal.Parse(rdata.SelectSingleNode("TradePrice").InnerText);
                this.RetailPrice = decimal.Parse(rdata.SelectSingleNode("RetailPrice").InnerText);
                // int.Parse rejects an empty element or text with a fraction such as 3.0, and the
                // catch below then wraps that failure.
                this.ProducingAreaId = int.Parse(rdata.SelectSingleNode("ProducingAreaId").InnerText);
                this.FirmId = int.Parse(rdata.SelectSingleNode("FirmId").InnerText);
                this.Quantity = decimal.Parse(rdata.SelectSingleNode("Quantity").InnerText);
                this.OrderNo = int.Parse(rdata.SelectSingleNode("OrderNo").InnerText);
                this.Discount = decimal.Parse(rdata.SelectSingleNode("Discount").InnerText);
                this.PackageUnitId = int.Parse(rdata.SelectSingleNode("PackageUnitId").InnerText);
                // The sub-package amount is parsed as a decimal and its unit id as an int,
                // mirroring how ToXML wrote them.
                this.SubPackage1 = decimal.Parse(rdata.SelectSingleNode("SubPackage1").InnerText);
                this.SubPackageUnitsId1 = int.Parse(rdata.SelectSingleNode("SubPackageUnitsId1").InnerText);
                this.SubPackageSpec1 = rdata.SelectSingleNode("SubPackageSpec1").InnerText;
                this.SubPackage2 = decimal.Parse(rdata.SelectSingleNode("SubPackage2").InnerText);
                this.SubPackageUnitsId2 = int.Parse(rdata.SelectSingleNode("SubPackageUnitsId2").InnerText);
                this.SubPackageSpec2 = rdata.SelectSingleNode("SubPackageSpec2").InnerText;
                // DrugShelfId is read last. Properties are assigned in order, so a failure at any
                // step leaves the earlier ones already overwritten.
                this.DrugShelfId = int.Parse(rdata.SelectSingleNode("DrugShelfId").InnerText);
            }
            catch
            {
                // Any failure above becomes a plain Exception with this fixed message; the
                // original exception is not passed on.
                throw new Exception("使用XML初始化实体类失败");

            }
            // True is returned only after every value was read; failure always comes as an
            // exception instead.
            return true;
        }
    }
}

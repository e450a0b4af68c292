/*
 * Holds one stock record as plain properties and converts it to and from a flat XML document.
 * ToXML writes a declaration and a root element with one child per property. InitByXML reads the
 * same child names back under /root, parsing numbers and the expiry date. The two methods must
 * agree on element names and the date pattern: InitByXML looks up every child by name, and any
 * missing or unparsable one makes it throw. Subclasses inherit both methods as written unless they
 * override them.
 */
namespace SelbeNo
{
    using System;
    using System.Xml;
    using ZYUtilTools;

    /// <summary>
    /// Abstract, so only subclasses are created. Both XML methods are virtual, so a subclass that
    /// adds fields must override them to carry those fields.
    /// </summary>
    public abstract class DrugStock
    {
        private decimal id;
        private string deptId;
        private decimal drugPriceId;
        private decimal drugId;
        private string drugCode;
        private string drugSpec;
        private string batchNo;
        /// <summary>
        /// Left unset, this holds DateTime.MinValue, which ToXML still writes and InitByXML can
        /// parse back.
        /// </summary>
        private DateTime expireDate;
        private int firmId;
        private decimal purchasePrice;
        /// <summary>
        /// TradePrice is neither written by ToXML nor read by InitByXML, so it keeps whatever value
        /// the object already had after a round trip.
        /// </summary>
        private decimal tradePrice;
        private decimal discount;
        private string packageSpec;
        private decimal quantity;
        private int packageUnitId;
        private decimal subPackage1;
        private int subPackageUnitsId1;
        private string subPackageSpec1;
        private decimal subPackage2;
        private int subPackageUnitsId2;
        private string subPackageSpec2;
        private int flagInvalid;
        private string billCode;
        private int drugShelfId;
        private decimal inStorageId;
        private decimal drugStockIdSpec;
        private string drugStockCodeSpec;
        private decimal drugStockIdProducer;
        private string drugStockCodeProducer;

        public decimal Id
        {
            get => id;
            set => id = value;
        }

        public string DeptId
        {
            get => deptId;
            set => deptId = value;
        }

        public decimal DrugPriceId
        {
            get => drugPriceId;
            set => drugPriceId = value;
        }

        public decimal DrugId
        {
            get => drugId;
            set => drugId = value;
        }

        public string DrugCode
        {
            get => drugCode;
            set => drugCode = value;
        }

        public string DrugSpec
        {
            get => drugSpec;
            set => drugSpec = value;
        }

        public string BatchNo
        {
            get => batchNo;
            set => batchNo = value;
        }

        public DateTime ExpireDate
        {
            get => expireDate;
            set => expireDate = value;
        }

        public int FirmId
        {
            get => firmId;
            set => firmId = value;
        }

        public decimal PurchasePrice
        {
            get => purchasePrice;
            set => purchasePrice = value;
        }

        public decimal TradePrice
        {
            get => tradePrice;
            set => tradePrice = value;
        }

        public decimal Discount
        {
            get => discount;
            set => discount = value;
        }

        public string PackageSpec
        {
            get => packageSpec;
            set => packageSpec = value;
        }

        public decimal Quantity
        {
            get => quantity;
            set => quantity = value;
        }

        public int PackageUnitId
        {
            get => packageUnitId;
            set => packageUnitId = value;
        }

        public decimal SubPackage1
        {
            get => subPackage1;
            set => subPackage1 = value;
        }

        public int SubPackageUnitsId1
        {
            get => subPackageUnitsId1;
            set => subPackageUnitsId1 = value;
        }

        public string SubPackageSpec1
        {
            get => subPackageSpec1;
            set => subPackageSpec1 = value;
        }

        public decimal SubPackage2
        {
            get => subPackage2;
            set => subPackage2 = value;
        }

        public int SubPackageUnitsId2
        {
            get => subPackageUnitsId2;
            set => subPackageUnitsId2 = value;
        }

        public string SubPackageSpec2
        {
            get => subPackageSpec2;
            set => subPackageSpec2 = value;
        }

        public int FlagInvalid
        {
            get => flagInvalid;
            set => flagInvalid = value;
        }

        public string BillCode
        {
            get => billCode;
            set => billCode = value;
        }

        public int DrugShelfId
        {
            get => drugShelfId;
            set => drugShelfId = value;
        }

        public decimal InStorageId
        {
            get => inStorageId;
            set => inStorageId = value;
        }

        public decimal DrugStockIdSpec
        {
            get => drugStockIdSpec;
            set => drugStockIdSpec = value;
        }

        public string DrugStockCodeSpec
        {
            get => drugStockCodeSpec;
            set => drugStockCodeSpec = value;
        }

        public decimal DrugStockIdProducer
        {
            get => drugStockIdProducer;
            set => drugStockIdProducer = value;
        }

        public string DrugStockCodeProducer
        {
            get => drugStockCodeProducer;
            set => drugStockCodeProducer = value;
        }

        /// <summary>
        /// Builds a new document on every call, so the object's state is a snapshot at call time.
        /// Each property becomes one child element whose text is its string form, in declaration
        /// order except that TradePrice is absent.
        /// </summary>
        public virtual XmlDocument ToXML()
        {
            XmlDocument xmlDocument = new XmlDocument();
            // The declaration must be appended before the root, because an XmlDocument accepts its
            // declaration only as the first node.
            XmlDeclaration newChild = xmlDocument.CreateXmlDeclaration("1.0", "utf-8", null);
            xmlDocument.AppendChild(newChild);

            XmlNode node = xmlDocument.CreateNode(XmlNodeType.Element, "root", null);
            xmlDocument.AppendChild(node);

            // Looks up the root element that was just appended, so every child below lands under
            // the single top-level element.
            XmlNode root = xmlDocument.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "Id", Id.ToString());
            XMLHelper.CreateSingleElement(root, "DeptId", DeptId);
            XMLHelper.CreateSingleElement(root, "DrugPriceId", DrugPriceId.ToString());
            XMLHelper.CreateSingleElement(root, "DrugId", DrugId.ToString());
            XMLHelper.CreateSingleElement(root, "DrugCode", DrugCode);
            XMLHelper.CreateSingleElement(root, "DrugSpec", this.DrugSpec);
            XMLHelper.CreateSingleElement(root, "BatchNo", BatchNo);
            // Writes to whole seconds with no time zone, so sub-second parts and DateTimeKind are
            // lost. InitByXML parses this exact pattern back.
            XMLHelper.CreateSingleElement(root, "ExpireDate", ExpireDate.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "FirmId", FirmId.ToString());
            // Decimal ToString and Parse both use the current culture. Writer and reader must
            // therefore share a decimal separator, or a value written on one side will fail to
            // parse on the other.
            XMLHelper.CreateSingleElement(root, "PurchasePrice", PurchasePrice.ToString());
            XMLHelper.CreateSingleElement(root, "Discount", Discount.ToString());
            XMLHelper.CreateSingleElement(root, "PackageSpec", PackageSpec);
            XMLHelper.CreateSingleElement(root, "Quantity", Quantity.ToString());
            XMLHelper.CreateSingleElement(root, "PackageUnitId", PackageUnitId.ToString());
            XMLHelper.CreateSingleElement(root, "SubPackage1", SubPackage1.ToString());
            XMLHelper.CreateSingleElement(root, "SubPackageUnitsId1", SubPackageUnitsId1.ToString());
            XMLHelper.CreateSingleElement(root, "SubPackageSpec1", SubPackageSpec1);
            XMLHelper.CreateSingleElement(root, "SubPackage2", SubPackage2.ToString());
            XMLHelper.CreateSingleElement(root, "SubPackageUnitsId2", SubPackageUnitsId2.ToString());
            XMLHelper.CreateSingleElement(root, "SubPackageSpec2", SubPackageSpec2);
            XMLHelper.CreateSingleElement(root, "FlagInvalid", FlagInvalid.ToString());
            XMLHelper.CreateSingleElement(root, "BillCode", BillCode);
            XMLHelper.CreateSingleElement(root, "DrugShelfId", DrugShelfId.ToString());
            XMLHelper.CreateSingleElement(root, "InStorageId", InStorageId.ToString());
            XMLHelper.CreateSingleElement(root, "DrugStockIdSpec", DrugStockIdSpec.ToString());
            XMLHelper.CreateSingleElement(root, "DrugStockCodeSpec", DrugStockCodeSpec);
            XMLHelper.CreateSingleElement(root, "DrugStockIdProducer", DrugStockIdProducer.ToString());
            XMLHelper.CreateSingleElement(root, "DrugStockCodeProducer", DrugStockCodeProducer);
            return xmlDocument;
        }

        /// <summary>
        /// Fills this object from a document shaped like ToXML's output. Properties are assigned
        /// one at a time from each named child, so a failure part-way leaves the earlier properties
        /// already overwritten.
        /// </summary>
        public virtual bool InitByXML(XmlDocument xmldoc)
        {
            // This lookup sits outside the try, so it is not rewrapped. A document without /root
            // still fails inside the try, at the first child lookup on the null node.
            XmlNode node = xmldoc.SelectSingleNode("/root");

            try
            {
                // Each line both finds a child and parses its text. A missing child raises a null
                // reference and bad text raises a format error; the catch below turns both into
                // one exception.
                Id = decimal.Parse(node.SelectSingleNode("Id").InnerText);
                DeptId = node.SelectSingleNode("DeptId").InnerText;
                DrugPriceId = decimal.Parse(node.SelectSingleNode("DrugPriceId").InnerText);
                DrugId = decimal.Parse(node.SelectSingleNode("DrugId").InnerText);
                DrugCode = node.SelectSingleNode("DrugCode").InnerText;
                this.DrugSpec = node.SelectSingleNode("DrugSpec").InnerText;
                BatchNo = node.SelectSingleNode("BatchNo").InnerText;
                // Needs exactly four-digit year, two-digit month, day, hour, minute and second,
                // with a space between date and time. A value with fractional seconds or another
                // order is rejected.
                ExpireDate = DateTime.ParseExact(node.SelectSingleNode("ExpireDate").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                FirmId = int.Parse(node.SelectSingleNode("FirmId").InnerText);
                PurchasePrice = decimal.Parse(node.SelectSingleNode("PurchasePrice").InnerText);
                Discount = decimal.Parse(node.SelectSingleNode("Discount").InnerText);
                PackageSpec = node.SelectSingleNode("PackageSpec").InnerText;
                Quantity = decimal.Parse(node.SelectSingleNode("Quantity").InnerText);
                PackageUnitId = int.Parse(node.SelectSingleNode("PackageUnitId").InnerText);
                SubPackage1 = decimal.Parse(node.SelectSingleNode("SubPackage1").InnerText);
                SubPackageUnitsId1 = int.Parse(node.SelectSingleNode("SubPackageUnitsId1").InnerText);
                SubPackageSpec1 = node.SelectSingleNode("SubPackageSpec1").InnerText;
                SubPackage2 = decimal.Parse(node.SelectSingleNode("SubPackage2").InnerText);
                SubPackageUnitsId2 = int.Parse(node.SelectSingleNode("SubPackageUnitsId2").InnerText);
                SubPackageSpec2 = node.SelectSingleNode("SubPackageSpec2").InnerText;
                FlagInvalid = int.Parse(node.SelectSingleNode("FlagInvalid").InnerText);
                BillCode = node.SelectSingleNode("BillCode").InnerText;
                DrugShelfId = int.Parse(node.SelectSingleNode("DrugShelfId").InnerText);
                InStorageId = decimal.Parse(node.SelectSingleNode("InStorageId").InnerText);
                DrugStockIdSpec = decimal.Parse(node.SelectSingleNode("DrugStockIdSpec").InnerText);
                DrugStockCodeSpec = node.SelectSingleNode("DrugStockCodeSpec").InnerText;
                DrugStockIdProducer = decimal.Parse(node.SelectSingleNode("DrugStockIdProducer").InnerText);
                DrugStockCodeProducer = node.SelectSingleNode("DrugStockCodeProducer").InnerText;
            }
            catch
            {
                // Any failure is rethrown as a plain Exception with a fixed message, dropping the
                // original exception and which field failed.
                throw new Exception("使用XML初始化实体类失败");
            }

            // The method reports failure only by throwing, so a caller never sees false.
            return true;
        }
    }
}

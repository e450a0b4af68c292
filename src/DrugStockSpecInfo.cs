/*
 * Carries one drug specification's stock snapshot for a department: identity, package and dose
 * details, stock and virtual stock quantities, price identifiers and purchase thresholds. Every
 * field is a plain stored value with no validation or derived logic. ToXML writes each of the 24
 * properties as a child of one root element, and InitByXML reads the same names back. Decimals and
 * integers are parsed with the current culture, so a document written under one culture may fail
 * to load under another. Text fields pass through unchanged.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 库存药品规格
    /// </summary>
    public class DrugStockSpecInfo
    {

        #region 实体属性

        /// <summary>
        /// 科室id
        /// </summary>
        private string deptId;
        /// <summary>
        /// 药品规格编码
        /// </summary>
        private decimal drugSpecId;
        /// <summary>
        /// 科室名称
        /// </summary>
        private string deptName;
        /// <summary>
        /// 药品ID
        /// </summary>
        private decimal drugId;
        /// <summary>
        /// 药品编码
        /// </summary>
        private string drugCode;
        /// <summary>
        /// 药品名称
        /// </summary>
        private string drugName;
        /// <summary>
        /// 药品输入码
        /// </summary>
        private string inputCode;
        /// <summary>
        /// 药品规格
        /// </summary>
        private string packageSpec;
        /// <summary>
        /// 药品规格单位
        /// </summary>
        private string packageUnit;
        /// <summary>
        /// 药品类型
        /// </summary>
        private string drugFormName;
        /// <summary>
        /// 是否医保
        /// </summary>
        private string drugReimburse;
        /// <summary>
        /// 库存量
        /// </summary>
        private decimal stockAmount;
        /// <summary>
        /// 虚库存量
        /// </summary>
        private decimal stockVirtual;
        /// <summary>
        /// 药品价格编码
        /// </summary>
        private decimal chargePriceId;
        /// <summary>
        /// 药品零售价
        /// </summary>
        private decimal currentPrice;
        /// <summary>
        /// 药品收费模式
        /// </summary>
        private int chargeType;
        /// <summary>
        /// 药品用法
        /// </summary>
        private int usageId;
        /// <summary>
        /// 药品最小库存量，
        /// </summary>
        private decimal leastQuantity;
        /// <summary>
        /// 药品采购量
        /// </summary>
        private decimal optimumPurchaseQuantity;
        /// <summary>
        /// 医院编码
        /// </summary>
        private string hospitalId;
        /// <summary>
        /// 药品整包总量
        /// </summary>
        private decimal amountPerPackage;
        /// <summary>
        /// 药品每剂量
        /// </summary>
        private decimal dosePerUnit;
        /// <summary>
        /// 药品每剂量单位Id
        /// </summary>
        private int doseUnitId;
        /// <summary>
        /// 药品每剂量单位
        /// </summary>
        private string doseUnitName;

        #endregion

        #region Get Set

        /// <summary>
        /// 科室id
        /// </summary>
        public string DeptId
        {
            // Until set, string properties are null and numeric ones zero; the setters store any
            // value unchanged.
            get { return deptId; }
            set { deptId = value; }
        }
        /// <summary>
        /// 药品规格编码
        /// </summary>
        public decimal DrugSpecId
        {
            // DrugSpecId is a decimal, not an integer, so ToXML writes it as decimal text, e.g.
            // 10023m gives "10023", and InitByXML reads it with Decimal.Parse.
            get { return drugSpecId; }
            set { drugSpecId = value; }
        }
        /// <summary>
        /// 科室名称
        /// </summary>
        public string DeptName
        {
            // DeptId and DeptName are independent strings; setting one does not look up or change
            // the other.
            get { return deptName; }
            set { deptName = value; }
        }
        /// <summary>
        /// 药品ID
        /// </summary>
        public decimal DrugId
        {
            // DrugId follows the same decimal path as DrugSpecId.
            get { return drugId; }
            set { drugId = value; }
        }
        /// <summary>
        /// 药品编码
        /// </summary>
        public string DrugCode
        {
            // DrugCode is text while DrugId is a decimal; the class keeps both without linking
            // them.
            get { return drugCode; }
            set { drugCode = value; }
        }
        /// <summary>
        /// 药品名称
        /// </summary>
        public string DrugName
        {
            get { return drugName; }
            set { drugName = value; }
        }
        /// <summary>
        /// 药品输入码
        /// </summary>
        public string InputCode
        {
            // InputCode is written and read back as raw element text.
            get { return inputCode; }
            set { inputCode = value; }
        }
        /// <summary>
        /// 药品规格
        /// </summary>
        public string PackageSpec
        {
            get { return packageSpec; }
            set { packageSpec = value; }
        }
        /// <summary>
        /// 药品规格单位
        /// </summary>
        public string PackageUnit
        {
            get { return packageUnit; }
            set { packageUnit = value; }
        }
        /// <summary>
        /// 药品类型
        /// </summary>
        public string DrugFormName
        {
            get { return drugFormName; }
            set { drugFormName = value; }
        }
        /// <summary>
        /// 是否医保
        /// </summary>
        public string DrugReimburse
        {
            // DrugReimburse is text, so it is written and read verbatim rather than converted like
            // a boolean.
            get { return drugReimburse; }
            set { drugReimburse = value; }
        }
        /// <summary>
        /// 库存量
        /// </summary>
        public decimal StockAmount
        {
            // There is no range check: a negative stock such as -3 is accepted and round-trips as
            // "-3".
            get { return stockAmount; }
            set { stockAmount = value; }
        }
        /// <summary>
        /// 虚库存量
        /// </summary>
        public decimal StockVirtual
        {
            // StockVirtual is kept apart from StockAmount; nothing in this class combines or
            // compares the two.
            get { return stockVirtual; }
            set { stockVirtual = value; }
        }
        /// <summary>
        /// 药品价格编码
        /// </summary>
        public decimal ChargePriceId
        {
            // ChargePriceId is held as a decimal identifier and goes through the same
            // Decimal.Parse path as the other IDs.
            get { return chargePriceId; }
            set { chargePriceId = value; }
        }
        /// <summary>
        /// 药品零售价
        /// </summary>
        public decimal CurrentPrice
        {
            // Decimal scale survives the round trip: 12.50m is written as "12.50" and
            // Decimal.Parse restores 12.50m, not 12.5m.
            get { return currentPrice; }
            set { currentPrice = value; }
        }
        /// <summary>
        /// 药品收费模式
        /// </summary>
        public int ChargeType
        {
            // ChargeType and UsageId are integers, so their XML text must parse with Int32.Parse;
            // "1.0" would fail the whole load.
            get { return chargeType; }
            set { chargeType = value; }
        }
        /// <summary>
        /// 药品用法
        /// </summary>
        public int UsageId
        {
            get { return usageId; }
            set { usageId = value; }
        }
        /// <summary>
        /// 药品最小库存量，
        /// </summary>
        public decimal LeastQuantity
        {
            // LeastQuantity and OptimumPurchaseQuantity are only stored; no code here checks stock
            // against them.
            get { return leastQuantity; }
            set { leastQuantity = value; }
        }
        /// <summary>
        /// 药品采购量
        /// </summary>
        public decimal OptimumPurchaseQuantity
        {
            get { return optimumPurchaseQuantity; }
            set { optimumPurchaseQuantity = value; }
        }
        /// <summary>
        /// 医院编码
        /// </summary>
        public string HospitalId
        {
            // HospitalId is text and passes through unparsed, so leading zeros are kept.
            get { return hospitalId; }
            set { hospitalId = value; }
        }
        /// <summary>
        /// 药品整包总量
        /// </summary>
        public decimal AmountPerPackage
        {
            // AmountPerPackage and DosePerUnit are independent decimals; no unit conversion
            // between package and dose happens in this class.
            get { return amountPerPackage; }
            set { amountPerPackage = value; }
        }
        /// <summary>
        /// 药品每剂量
        /// </summary>
        public decimal DosePerUnit
        {
            get { return dosePerUnit; }
            set { dosePerUnit = value; }
        }
        /// <summary>
        /// 药品每剂量单位Id
        /// </summary>
        public int DoseUnitId
        {
            // DoseUnitId and DoseUnitName are set separately, and nothing keeps them consistent.
            get { return doseUnitId; }
            set { doseUnitId = value; }
        }
        /// <summary>
        /// 药品每剂量单位
        /// </summary>
        public string DoseUnitName
        {
            get { return doseUnitName; }
            set { doseUnitName = value; }
        }
        #endregion

        #region Model XML

        /// <summary>
        /// 将本对象转换XML
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration XmlDec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(XmlDec);
            // Appending the root right after the declaration makes it the document element, which
            // the /root query below returns.
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));

            XmlNode root = doc.SelectSingleNode("/root");

            // Element names equal the property names and are the same names InitByXML looks up;
            // renaming one side breaks the round trip.
            XMLHelper.CreateSingleElement(root, "DeptId", DeptId);
            XMLHelper.CreateSingleElement(root, "DrugSpecId", DrugSpecId.ToString());
            XMLHelper.CreateSingleElement(root, "DeptName", DeptName);
            XMLHelper.CreateSingleElement(root, "DrugId", DrugId.ToString());
            XMLHelper.CreateSingleElement(root, "DrugCode", DrugCode);
            XMLHelper.CreateSingleElement(root, "DrugName", DrugName);
            XMLHelper.CreateSingleElement(root, "InputCode", InputCode);
            XMLHelper.CreateSingleElement(root, "PackageSpec", PackageSpec);
            XMLHelper.CreateSingleElement(root, "PackageUnit", PackageUnit);
            XMLHelper.CreateSingleElement(root, "DrugFormName", DrugFormName);
            XMLHelper.CreateSingleElement(root, "DrugReimburse", this.DrugReimburse);
            // Decimals use the current culture's ToString, so 1.5 can appear as "1,5" under a
            // comma-decimal culture and then fail to parse under a dot-decimal one.
            XMLHelper.CreateSingleElement(root, "StockAmount", StockAmount.ToString());
            XMLHelper.CreateSingleElement(root, "StockVirtual", StockVirtual.ToString());
            XMLHelper.CreateSingleElement(root, "ChargePriceId",ChargePriceId.ToString());
            XMLHelper.CreateSingleElement(root, "CurrentPrice", CurrentPrice.ToString());
            XMLHelper.CreateSingleElement(root, "ChargeType", ChargeType.ToString());
            XMLHelper.CreateSingleElement(root, "UsageId", UsageId.ToString());
            XMLHelper.CreateSingleElement(root, "LeastQuantity", LeastQuantity.ToString());
            XMLHelper.CreateSingleElement(root, "OptimumPurchaseQuantity", OptimumPurchaseQuantity.ToString());
            // String properties are handed to XMLHelper as they are, with no trimming or
            // conversion here.
            XMLHelper.CreateSingleElement(root, "HospitalId", HospitalId);
            XMLHelper.CreateSingleElement(root, "AmountPerPackage", AmountPerPackage.ToString());
            XMLHelper.CreateSingleElement(root, "DosePerUnit", DosePerUnit.ToString());
            XMLHelper.CreateSingleElement(root, "DoseUnitId", DoseUnitId.ToString());
            XMLHelper.CreateSingleElement(root, "DoseUnitName", DoseUnitName);
            return doc;

        }
        /// <summary>
        /// 根据XML加载数据
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A null xmldoc throws directly here, outside the try; a missing root instead fails
            // inside the try at the first lookup.
            XmlNode root = xmldoc.SelectSingleNode("/root");

            try
            {
                // Properties are assigned in document order, so a failure at StockAmount, for
                // example, leaves the eleven properties before it already overwritten and the rest
                // unchanged.
                this.DeptId = root.SelectSingleNode("DeptId").InnerText;
                // Decimal.Parse rejects empty text, so an empty DrugSpecId element aborts the
                // load.
                this.DrugSpecId = Decimal.Parse(root.SelectSingleNode("DrugSpecId").InnerText);
                this.DeptName = root.SelectSingleNode("DeptName").InnerText;
                this.DrugId = Decimal.Parse(root.SelectSingleNode("DrugId").InnerText);
                this.DrugCode = root.SelectSingleNode("DrugCode").InnerText;
                this.DrugName = root.SelectSingleNode("DrugName").InnerText;
                this.InputCode = root.SelectSingleNode("InputCode").InnerText;
                this.PackageSpec = root.SelectSingleNode("PackageSpec").InnerText;
                this.PackageUnit = root.SelectSingleNode("PackageUnit").InnerText;
                this.DrugFormName = root.SelectSingleNode("DrugFormName").InnerText;
                this.DrugReimburse = root.SelectSingleNode("DrugReimburse").InnerText;
                this.StockAmount = Decimal.Parse(root.SelectSingleNode("StockAmount").InnerText);
                this.StockVirtual = Decimal.Parse(root.SelectSingleNode("StockVirtual").InnerText);
                this.ChargePriceId = Decimal.Parse(root.SelectSingleNode("ChargePriceId").InnerText);
                this.CurrentPrice = Decimal.Parse(root.SelectSingleNode("CurrentPrice").InnerText);
                // Int32.Parse also rejects values beyond the int range, such as "3000000000".
                this.ChargeType = Int32.Parse(root.SelectSingleNode("ChargeType").InnerText);
                this.UsageId = Int32.Parse(root.SelectSingleNode("UsageId").InnerText);
                this.LeastQuantity = Decimal.Parse(root.SelectSingleNode("LeastQuantity").InnerText);
                this.OptimumPurchaseQuantity = Decimal.Parse(root.SelectSingleNode("OptimumPurchaseQuantity").InnerText);
                // HospitalId and the other text elements take InnerText directly, so an empty
                // element yields an empty string rather than an error.
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
                this.AmountPerPackage = Decimal.Parse(root.SelectSingleNode("AmountPerPackage").InnerText);
                this.DosePerUnit = Decimal.Parse(root.SelectSingleNode("DosePerUnit").InnerText);
                this.DoseUnitId = Int32.Parse(root.SelectSingleNode("DoseUnitId").InnerText);
                // DoseUnitName is the last element read, so reaching the return means all 24
                // properties were replaced.
                this.DoseUnitName = root.SelectSingleNode("DoseUnitName").InnerText;
            }
            catch
            {
                // All failures, missing elements and parse errors alike, become this single
                // exception with no inner exception attached.
                throw new Exception("使用XML初始化实体类失败");
            }

            // The method never returns false; it either returns true or throws.
            return true;
        }
        #endregion
    }
}

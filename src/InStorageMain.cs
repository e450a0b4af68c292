/*
 * Holds one in-storage header record and converts it to and from a flat XML document under a
 * single root element, alongside a small subclass of DrugStock that adds two prices. ToXML writes
 * most properties as named child elements, and InitByXML reads the same names back. Clone makes a
 * field-by-field copy. Numbers and dates are formatted with the current culture in both
 * directions, booleans become "1" or "0", and each ToXML call returns a new document.
 */
using System;
using ZYUtilTools;
using System.Xml;

namespace SelbeNo
{
    /// <summary>
    /// All properties are plain backing-field accessors with no validation. The DateTime fields
    /// hold DateTime.MinValue until they are set, and ToXML writes that value like any other.
    /// </summary>
    public class InStorageMain
    {
        private decimal inStorageId;
        public decimal InStorageId { get { return inStorageId; } set { inStorageId = value; } }
        private string inStorageCode;
        public string InStorageCode { get { return inStorageCode; } set { inStorageCode = value; } }
        private int inStorageClassId;
        public int InStorageClassId { get { return inStorageClassId; } set { inStorageClassId = value; } }
        private string deptId;
        public string DeptId { get { return deptId; } set { deptId = value; } }
        private string drugType;
        public string DrugType { get { return drugType; } set { drugType = value; } }
        private int firmId;
        public int FirmId { get { return firmId; } set { firmId = value; } }
        private string receiverId;
        public string ReceiverId { get { return receiverId; } set { receiverId = value; } }
        private string procurementId;
        public string ProcurementId { get { return procurementId; } set { procurementId = value; } }
        private string buyerId;
        public string BuyerId { get { return buyerId; } set { buyerId = value; } }
        private DateTime createTime;
        public DateTime CreateTime { get { return createTime; } set { createTime = value; } }
        private string source;
        public string Source { get { return source; } set { source = value; } }
        private decimal surcharge;
        public decimal Surcharge { get { return surcharge; } set { surcharge = value; } }
        private decimal due;
        public decimal Due { get { return due; } set { due = value; } }
        private bool isTally;
        public bool IsTally { get { return isTally; } set { isTally = value; } }

        private bool isSettleAccounts;
        public bool IsSettleAccounts { get { return isSettleAccounts; } set { isSettleAccounts = value; } }
        private string settleAccountsOperatorId;
        public string SettleAccountsOperatorId { get { return settleAccountsOperatorId; } set { settleAccountsOperatorId = value; } }
        private int drugTallyId;
        public int DrugTallyId { get { return drugTallyId; } set { drugTallyId = value; } }
        private string memo;
        public string Memo { get { return memo; } set { memo = value; } }
        private string operatorId;
        public string OperatorId { get { return operatorId; } set { operatorId = value; } }
        private string tallyOperatorId;
        public string TallyOperatorId { get { return tallyOperatorId; } set { tallyOperatorId = value; } }
        private bool isInvalid;
        public bool IsInvalid { get { return isInvalid; } set { isInvalid = value; } }
        private DateTime tallyTime;
        public DateTime TallyTime { get { return tallyTime; } set { tallyTime = value; } }
        private bool isAbatement;
        public bool IsAbatement { get { return isAbatement; } set { isAbatement = value; } }
        private string hospitalId;
        public string HospitalId { get { return hospitalId; } set { hospitalId = value; } }
        private bool isToOfficial;
        /// <summary>
        /// IsToOfficial, ToOfficialTime, ToOfficialOperatorId and TmpInStorageId are neither
        /// written by ToXML nor read by InitByXML. They do not travel through XML, and InitByXML
        /// leaves their current values unchanged.
        /// </summary>
        public bool IsToOfficial { get { return isToOfficial; } set { isToOfficial = value; } }

        private DateTime toOfficialTime;
        public DateTime ToOfficialTime { get { return toOfficialTime; } set { toOfficialTime = value; } }
        private string toOfficialOperatorId;
        public string ToOfficialOperatorId { get { return toOfficialOperatorId; } set { toOfficialOperatorId = value; } }
        private decimal tmpInStorageId;
        public decimal TmpInStorageId { get { return tmpInStorageId; } set { tmpInStorageId = value; } }

        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(dec);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = doc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "InStorageId", InStorageId.ToString());
            XMLHelper.CreateSingleElement(root, "InStorageCode", InStorageCode);
            XMLHelper.CreateSingleElement(root, "InStorageClassId", InStorageClassId.ToString());
            XMLHelper.CreateSingleElement(root, "DeptId", DeptId);
            XMLHelper.CreateSingleElement(root, "DrugType", DrugType);
            XMLHelper.CreateSingleElement(root, "FirmId", FirmId.ToString());
            XMLHelper.CreateSingleElement(root, "ReceiverId", ReceiverId);
            XMLHelper.CreateSingleElement(root, "ProcurementId", ProcurementId);
            XMLHelper.CreateSingleElement(root, "BuyerId", BuyerId);
            // Dates are written with whole-second precision only, so a time with 250 ms comes back
            // from InitByXML with 0 ms. The ':' in the pattern is the current culture's time
            // separator, which is also what ParseExact expects under the same culture.
            XMLHelper.CreateSingleElement(root, "CreateTime", CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "Source", Source);
            // Surcharge and Due use decimal.ToString with the current culture, so a document
            // written under a comma-decimal culture parses back only under a culture with the same
            // separator.
            XMLHelper.CreateSingleElement(root, "Surcharge", Surcharge.ToString());
            XMLHelper.CreateSingleElement(root, "Due", Due.ToString());
            // Each flag becomes "1" for true and "0" for false.
            XMLHelper.CreateSingleElement(root, "IsTally", IsTally ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "IsSettleAccounts", IsSettleAccounts ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "SettleAccountsOperatorId", SettleAccountsOperatorId);
            XMLHelper.CreateSingleElement(root, "DrugTallyId", DrugTallyId.ToString());
            XMLHelper.CreateSingleElement(root, "Memo", Memo);
            XMLHelper.CreateSingleElement(root, "OperatorId", OperatorId);
            XMLHelper.CreateSingleElement(root, "TallyOperatorId", TallyOperatorId);
            XMLHelper.CreateSingleElement(root, "IsInvalid", IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "TallyTime", TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "IsAbatement", IsAbatement ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "HospitalId", HospitalId);
            return doc;
        }

        public bool InitByXML(XmlDocument xmldoc)
        {
            // If the document element is not named root, root is null and the first lookup in the
            // try throws, which is then wrapped. A null xmldoc throws here, outside the try, and
            // is not wrapped.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                this.InStorageId = decimal.Parse(root.SelectSingleNode("InStorageId").InnerText);
                this.InStorageCode = root.SelectSingleNode("InStorageCode").InnerText;
                this.InStorageClassId = int.Parse(root.SelectSingleNode("InStorageClassId").InnerText);
                this.DeptId = root.SelectSingleNode("DeptId").InnerText;
                this.DrugType = root.SelectSingleNode("DrugType").InnerText;
                this.FirmId = int.Parse(root.SelectSingleNode("FirmId").InnerText);
                this.ReceiverId = root.SelectSingleNode("ReceiverId").InnerText;
                this.ProcurementId = root.SelectSingleNode("ProcurementId").InnerText;
                this.BuyerId = root.SelectSingleNode("BuyerId").InnerText;
                // ParseExact with a null provider uses the current culture and requires exactly
                // the pattern ToXML writes; text in any other layout throws and is wrapped in the
                // generic exception. The parsed value has DateTimeKind.Unspecified whatever kind
                // the original had.
                this.CreateTime = DateTime.ParseExact(root.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.Source = root.SelectSingleNode("Source").InnerText;
                this.Surcharge = decimal.Parse(root.SelectSingleNode("Surcharge").InnerText);
                this.Due = decimal.Parse(root.SelectSingleNode("Due").InnerText);
                // Only the exact text "1" gives true; any other text, including "true" or an empty
                // element, gives false without an error.
                this.IsTally = root.SelectSingleNode("IsTally").InnerText == "1" ? true : false;
                this.IsSettleAccounts = root.SelectSingleNode("IsSettleAccounts").InnerText == "1" ? true : false;
                this.SettleAccountsOperatorId = root.SelectSingleNode("SettleAccountsOperatorId").InnerText;
                this.DrugTallyId = int.Parse(root.SelectSingleNode("DrugTallyId").InnerText);
                this.Memo = root.SelectSingleNode("Memo").InnerText;
                this.OperatorId = root.SelectSingleNode("OperatorId").InnerText;
                this.TallyOperatorId = root.SelectSingleNode("TallyOperatorId").InnerText;
                this.IsInvalid = root.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
                this.TallyTime = DateTime.ParseExact(root.SelectSingleNode("TallyTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.IsAbatement = root.SelectSingleNode("IsAbatement").InnerText == "1" ? true : false;
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
            }
            catch
            {
                // The original exception is not kept as an inner exception, so callers cannot tell
                // which element failed, and fields assigned before the failure keep their new
                // values.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. Every field is a value type or an immutable
        /// string, so the copy shares no changeable state with the original, and setting a property
        /// on one never shows up on the other.
        /// </summary>
        public InStorageMain Clone()
        {
            return ((InStorageMain)(MemberwiseClone()));
        }
    }

    /// <summary>
    /// Adds a second purchase price and a second retail price to what DrugStock holds. Both are
    /// plain decimals that start at zero and have no XML handling here.
    /// </summary>
    public class DrugStorageStock : DrugStock
    {
        private decimal purchasePrice2;
        public decimal PurchasePrice2 { get { return this.purchasePrice2; } set { this.purchasePrice2 = value; } }
        private decimal retailPrice2;
        public decimal RetailPrice2 { get { return this.retailPrice2; } set { this.retailPrice2 = value; } }
    }
}

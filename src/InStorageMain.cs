using System;
using ZYUtilTools;
using System.Xml;

namespace SelbeNo
{
    /// <summary>
    /// Goods-received slip header. It writes itself to a flat &lt;root&gt; XML document with one
    /// child element per field, and InitByXML reads it back from the same shape.
    /// </summary>
    public class InStorageMain
    {
        private decimal bmh;
        public decimal InStorageId { get { return bmh; } set { bmh = value; } }
        private string bmi;
        public string InStorageCode { get { return bmi; } set { bmi = value; } }
        private int bmj;
        public int InStorageClassId { get { return bmj; } set { bmj = value; } }
        private string bmk;
        public string DeptId { get { return bmk; } set { bmk = value; } }
        private string bml;
        public string DrugType { get { return bml; } set { bml = value; } }
        private int bmm;
        public int FirmId { get { return bmm; } set { bmm = value; } }
        private string bmn;
        public string ReceiverId { get { return bmn; } set { bmn = value; } }
        private string bmo;
        public string ProcurementId { get { return bmo; } set { bmo = value; } }
        private string bmp;
        public string BuyerId { get { return bmp; } set { bmp = value; } }
        private DateTime bmq;
        public DateTime CreateTime { get { return bmq; } set { bmq = value; } }
        private string bmr;
        public string Source { get { return bmr; } set { bmr = value; } }
        private decimal bms;
        public decimal Surcharge { get { return bms; } set { bms = value; } }
        private decimal bmt;
        public decimal Due { get { return bmt; } set { bmt = value; } }
        private bool bmu;
        public bool IsTally { get { return bmu; } set { bmu = value; } }

        private bool bmv;
        public bool IsSettleAccounts { get { return bmv; } set { bmv = value; } }
        private string bmw;
        public string SettleAccountsOperatorId { get { return bmw; } set { bmw = value; } }
        private int bmx;
        public int DrugTallyId { get { return bmx; } set { bmx = value; } }
        private string bmy;
        public string Memo { get { return bmy; } set { bmy = value; } }
        private string bmz;
        public string OperatorId { get { return bmz; } set { bmz = value; } }
        private string bna;
        public string TallyOperatorId { get { return bna; } set { bna = value; } }
        private bool bnb;
        public bool IsInvalid { get { return bnb; } set { bnb = value; } }
        private DateTime bnc;
        public DateTime TallyTime { get { return bnc; } set { bnc = value; } }
        private bool bnd;
        public bool IsAbatement { get { return bnd; } set { bnd = value; } }
        private string bne;
        public string HospitalId { get { return bne; } set { bne = value; } }
        private bool bnf;
        public bool IsToOfficial { get { return bnf; } set { bnf = value; } }

        /// <summary>
        /// ToXML does not write IsToOfficial, ToOfficialTime, ToOfficialOperatorId or
        /// TmpInStorageId, and InitByXML does not read them. After an XML round trip they keep
        /// whatever the receiving object already held.
        /// </summary>
        private DateTime bng;
        public DateTime ToOfficialTime { get { return bng; } set { bng = value; } }
        private string bnh;
        public string ToOfficialOperatorId { get { return bnh; } set { bnh = value; } }
        private decimal bni;
        public decimal TmpInStorageId { get { return bni; } set { bni = value; } }

        /// <summary>
        /// Element names here must match the names InitByXML looks up, since reading is by name and
        /// not by position.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(dec);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = doc.SelectSingleNode("/root");
            // Decimal and int values are written with the current culture's ToString, and
            // InitByXML parses them with the current culture. Both ends must share a number
            // format, or a value like 12,5 against 12.5 fails to parse.
            XMLHelper.CreateSingleElement(root, "InStorageId", InStorageId.ToString());
            XMLHelper.CreateSingleElement(root, "InStorageCode", InStorageCode);
            XMLHelper.CreateSingleElement(root, "InStorageClassId", InStorageClassId.ToString());
            XMLHelper.CreateSingleElement(root, "DeptId", DeptId);
            XMLHelper.CreateSingleElement(root, "DrugType", DrugType);
            XMLHelper.CreateSingleElement(root, "FirmId", FirmId.ToString());
            XMLHelper.CreateSingleElement(root, "ReceiverId", ReceiverId);
            XMLHelper.CreateSingleElement(root, "ProcurementId", ProcurementId);
            XMLHelper.CreateSingleElement(root, "BuyerId", BuyerId);
            // Dates are written to whole seconds. For example, 2:03:04.750 PM goes out as
            // "14:03:04", so milliseconds are lost on the round trip. A default DateTime goes out
            // as "0001-01-01 00:00:00" and parses back.
            XMLHelper.CreateSingleElement(root, "CreateTime", CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "Source", Source);
            XMLHelper.CreateSingleElement(root, "Surcharge", Surcharge.ToString());
            XMLHelper.CreateSingleElement(root, "Due", Due.ToString());
            // Booleans travel as "1" or "0". The reader treats any text other than "1" as false.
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

        /// <summary>
        /// Fills this object from a document made by ToXML. Every listed element must be present. A
        /// missing /root, a missing element or text that cannot be parsed all end in the same
        /// generic exception, and the original cause is discarded. Fields assigned before the
        /// failure keep their new values, so the object may be left partly filled.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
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
                // ParseExact needs exactly the pattern ToXML writes. A value carrying milliseconds
                // or a different date order throws.
                this.CreateTime = DateTime.ParseExact(root.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.Source = root.SelectSingleNode("Source").InnerText;
                this.Surcharge = decimal.Parse(root.SelectSingleNode("Surcharge").InnerText);
                this.Due = decimal.Parse(root.SelectSingleNode("Due").InnerText);
                // Strict comparison: "true" or "True" read as false, not as an error.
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
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }

        /// <summary>
        /// Shallow copy. Every field is a value type or an immutable string, so the copy shares no
        /// mutable state with the original.
        /// </summary>
        public InStorageMain Clone()
        {
            return ((InStorageMain)(MemberwiseClone()));
        }
    }

    /// <summary>
    /// Stock record with a second purchase price and retail price on top of the base stock fields.
    /// It has no XML methods of its own here.
    /// </summary>
    public class DrugStorageStock : DrugStock
    {
        private decimal bnj;
        public decimal PurchasePrice2 { get { return this.bnj; } set { this.bnj = value; } }
        private decimal bnk;
        public decimal RetailPrice2 { get { return this.bnk; } set { this.bnk = value; } }
    }
}

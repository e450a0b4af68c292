/*
 * Defines data objects for a charging workflow. Four of them (RefundDetail, InvalidRegister,
 * InFixChargeHospital and OutPayRecord) write their fields into a one-level XML document under a
 * root element and can rebuild themselves from one. OutPayment and AbstractPAT have no XML logic.
 * Each ToXML/InitByXML pair must stay in step, because InitByXML looks up exactly the element
 * names and text formats that ToXML writes: numbers as ToString text, booleans as "1" or "0", and
 * dates as "yyyy-MM-dd HH:mm:ss". AbstractPAT keeps birthday, age value and age unit in shared
 * fields that several accessors update differently, so the order in which callers set them decides
 * the outcome.
 */
using System;
using ZYUtilTools;
using System.Xml;

namespace SelbeNo
{
    /// <summary>
    /// Carries one refund line with its refund, invoice-detail, reversal, new-invoice-detail and
    /// charge ids, a quantity, two flags and an operator string. It moves all ten values to and
    /// from a flat XML document.
    /// </summary>
    public class RefundDetail
    {
        /// <summary>
        /// 退费单据明细编号
        /// </summary>
        private Decimal refundDetailId;
        /// <summary>
        /// 退费单编号
        /// </summary>
        private Decimal refundId;
        /// <summary>
        /// 发票明细ID
        /// </summary>
        private Decimal invoiceDetailId;
        /// <summary>
        /// 退费数量
        /// </summary>
        private Decimal quantity;
        /// <summary>
        /// 是否可退
        /// </summary>
        private bool isCanrefund;
        /// <summary>
        /// 冲红发票明细
        /// </summary>
        private Decimal reverseInvoiceDetailId;
        /// <summary>
        /// 按退费数量产生的新发票明细
        /// </summary>
        private Decimal newInvoiceDetailId;
        /// <summary>
        /// 执行单ID
        /// </summary>
        private Decimal chargeId;
        /// <summary>
        /// Stored and serialized as plain text with no parsing; an empty XML element reads back as
        /// an empty string, not null.
        /// </summary>
        private String makeRefundOperator;
        
        /// <summary>
        /// 是否收费员交接
        /// </summary>
        private bool isCancasherchange;

        public Decimal RefundDetailId
        {
            get { return this.refundDetailId; }
            set { this.refundDetailId = value; }
        }
        public Decimal RefundId
        {
            get { return this.refundId; }
            set { this.refundId = value; }
        }
        public Decimal InvoiceDetailId
        {
            get { return this.invoiceDetailId; }
            set { this.invoiceDetailId = value; }
        }
        public Decimal Quantity
        {
            get { return this.quantity; }
            set { this.quantity = value; }
        }
        public bool IsCanrefund
        {
            get { return this.isCanrefund; }
            set { this.isCanrefund = value; }
        }
        public Decimal ReverseInvoiceDetailId
        {
            get { return this.reverseInvoiceDetailId; }
            set { this.reverseInvoiceDetailId = value; }
        }
        public Decimal NewInvoiceDetailId
        {
            get { return this.newInvoiceDetailId; }
            set { this.newInvoiceDetailId = value; }
        }
        public Decimal ChargeId
        {
            get { return this.chargeId; }
            set { this.chargeId = value; }
        }
        public String MakeRefundOperator
        {
            get { return this.makeRefundOperator; }
            set { this.makeRefundOperator = value; }
        }
        public bool IsCancasherchange
        {
            get { return this.isCancasherchange; }
            set { this.isCancasherchange = value; }
        }

        /// <summary>
        /// Builds a new document with a UTF-8 declaration and one root element, then adds one child
        /// per field under it. Decimals use ToString in the current culture; for example, Quantity
        /// 2.50m is written as "2.50", and Decimal.Parse in InitByXML reads that back with the same
        /// value and scale.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));

            XmlNode root = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "RefundDetailId", this.RefundDetailId.ToString());
            XMLHelper.CreateSingleElement(root, "RefundId", this.RefundId.ToString());
            XMLHelper.CreateSingleElement(root, "InvoiceDetailId", this.InvoiceDetailId.ToString());
            XMLHelper.CreateSingleElement(root, "Quantity", this.Quantity.ToString());
            // True is written as "1" and false as "0"; InitByXML treats only the exact text "1" as
            // true.
            XMLHelper.CreateSingleElement(root, "IsCanrefund", this.IsCanrefund ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "ReverseInvoiceDetailId", this.ReverseInvoiceDetailId.ToString());
            XMLHelper.CreateSingleElement(root, "NewInvoiceDetailId", this.NewInvoiceDetailId.ToString());
            XMLHelper.CreateSingleElement(root, "ChargeId", this.ChargeId.ToString());
            XMLHelper.CreateSingleElement(root, "MakeRefundOperator", this.MakeRefundOperator);
            XMLHelper.CreateSingleElement(root, "IsCancasherchange", this.IsCancasherchange ? "1" : "0");
            
            return xmldoc;

        }
        /// <summary>
        /// Reads each field from the child of the same name under /root and assigns it through the
        /// property setters, in the order ToXML writes them. A missing root, a missing element or
        /// text that will not parse is caught and rethrown as a single Exception with a fixed
        /// message. Fields assigned before the failing one keep their new values, so the object can
        /// be left partly updated. On success the method returns true; it never returns false.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode root = xmldoc.SelectSingleNode("/root");

            try {
                this.RefundDetailId = Decimal.Parse(root.SelectSingleNode("RefundDetailId").InnerText);
                this.RefundId = Decimal.Parse(root.SelectSingleNode("RefundId").InnerText);
                this.InvoiceDetailId = Decimal.Parse(root.SelectSingleNode("InvoiceDetailId").InnerText);
                this.Quantity = Decimal.Parse(root.SelectSingleNode("Quantity").InnerText);
                // Any text other than exactly "1", such as "true", "0" or an empty string, yields
                // false.
                this.IsCanrefund = root.SelectSingleNode("IsCanrefund").InnerText == "1" ? true : false;
                this.ReverseInvoiceDetailId = Decimal.Parse(root.SelectSingleNode("ReverseInvoiceDetailId").InnerText);
                this.NewInvoiceDetailId = Decimal.Parse(root.SelectSingleNode("NewInvoiceDetailId").InnerText);
                this.ChargeId = Decimal.Parse(root.SelectSingleNode("ChargeId").InnerText);
                // Taken as raw InnerText, so whitespace or an empty element passes through
                // unchanged.
                this.MakeRefundOperator = root.SelectSingleNode("MakeRefundOperator").InnerText;
                this.IsCancasherchange = root.SelectSingleNode("IsCancasherchange").InnerText == "1" ? true : false;                                
            
            }catch{
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }

    /// <summary>
    /// Records that a registration was voided, with the registration id, void time, tally time and
    /// invoice id, using the same flat root-element XML format as the other entities.
    /// </summary>
    public class InvalidRegister
    {
        /// <summary>
        /// 作废挂号编号
        /// </summary>
        private Decimal invalidRegisterId;
        /// <summary>
        /// 挂号编号
        /// </summary>
        private Decimal registerId;
        /// <summary>
        /// 作废时间
        /// </summary>
        private DateTime invalidTime;
        /// <summary>
        /// 作废记账时间
        /// </summary>
        private DateTime invalidTallyTime;
        /// <summary>
        /// 收费发票
        /// </summary>
        private Decimal invoiceId;

        public Decimal InvalidRegisterId
        {
            get { return this.invalidRegisterId; }
            set { this.invalidRegisterId = value; }
        }
        public Decimal RegisterId
        {
            get { return this.registerId; }
            set { this.registerId = value; }
        }
        public DateTime InvalidTime
        {
            get { return this.invalidTime; }
            set { this.invalidTime = value; }
        }
        public DateTime InvalidTallyTime
        {
            get { return this.invalidTallyTime; }
            set { this.invalidTallyTime = value; }
        }
        public Decimal InvoiceId
        {
            get { return this.invoiceId; }
            set { this.invoiceId = value; }
        }

        /// <summary>
        /// Writes the two ids and the invoice id as decimal text and the two times with second
        /// precision.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));

            XmlNode root = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "InvalidRegisterId", this.InvalidRegisterId.ToString());
            XMLHelper.CreateSingleElement(root, "RegisterId", this.RegisterId.ToString());
            // The pattern has no fractional part, so milliseconds are dropped; for example, a time
            // of 10:15:30.750 comes back from InitByXML as 10:15:30.
            XMLHelper.CreateSingleElement(root, "InvalidTime", this.InvalidTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "InvalidTallyTime", this.InvalidTallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "InvoiceId", this.InvoiceId.ToString());
            
            return xmldoc;

        }
        /// <summary>
        /// Follows the same contract as the other InitByXML methods: lookup by element name,
        /// assignment in order, a generic Exception on any failure, and true otherwise.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode root = xmldoc.SelectSingleNode("/root");

            try {
                this.InvalidRegisterId = Decimal.Parse(root.SelectSingleNode("InvalidRegisterId").InnerText);
                this.RegisterId = Decimal.Parse(root.SelectSingleNode("RegisterId").InnerText);
                // ParseExact accepts only text that matches the pattern ToXML writes, so a value
                // without seconds or with a T separator fails and becomes the generic Exception.
                // The null provider means the current culture's formatting settings are used.
                this.InvalidTime = DateTime.ParseExact(root.SelectSingleNode("InvalidTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.InvalidTallyTime = DateTime.ParseExact(root.SelectSingleNode("InvalidTallyTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.InvoiceId = Decimal.Parse(root.SelectSingleNode("InvoiceId").InnerText);
            
            }catch{
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }

    /// <summary>
    /// Holds a charge item keyed by a hospital id string, with price, quantity, charge and bill
    /// type codes, a started flag, and first and last charge dates, all stored in the same flat XML
    /// format.
    /// </summary>
    public class InFixChargeHospital
    {
        /// <summary>
        /// 自动编号
        /// </summary>
        private decimal autoId;
        /// <summary>
        /// 医院编号
        /// </summary>
        private string hospitalId;
        /// <summary>
        /// 收费名称编号
        /// </summary>
        private decimal chargePrieId;
        /// <summary>
        /// 价格
        /// </summary>
        private decimal price;
        /// <summary>
        /// 收费项目名称
        /// </summary>
        private string chargeName;
        /// <summary>
        /// 收费性质编号
        /// </summary>
        private int chargeType;
        /// <summary>
        /// 数量
        /// </summary>
        private decimal quantity;
        /// <summary>
        /// 单据类型
        /// </summary>
        private int billType;
        /// <summary>
        /// 是否首次收费（1收费 0 未收费）
        /// </summary>
        private bool isBeginCharge;
        /// <summary>
        /// 首次收费日期
        /// </summary>
        private DateTime beginChargeDate;
        /// <summary>
        /// 最后收费日期
        /// </summary>
        private DateTime lastChargeDate;

        public decimal AutoId
        {
            get { return this.autoId; }
            set { this.autoId = value; }
        }
        public string HospitalId
        {
            get { return this.hospitalId; }
            set { this.hospitalId = value; }
        }
        public decimal ChargePrieId
        {
            get { return this.chargePrieId; }
            set { this.chargePrieId = value; }
        }
        public decimal Price
        {
            get { return this.price; }
            set { this.price = value; }
        }
        public string ChargeName
        {
            get { return this.chargeName; }
            set { this.chargeName = value; }
        }
        public int ChargeType
        {
            get { return this.chargeType; }
            set { this.chargeType = value; }
        }
        public decimal Quantity
        {
            get { return this.quantity; }
            set { this.quantity = value; }
        }
        public int BillType
        {
            get { return this.billType; }
            set { this.billType = value; }
        }
        public bool IsBeginCharge
        {
            get { return this.isBeginCharge; }
            set { this.isBeginCharge = value; }
        }
        public DateTime BeginChargeDate
        {
            get { return this.beginChargeDate; }
            set { this.beginChargeDate = value; }
        }
        public DateTime LastChargeDate
        {
            get { return this.lastChargeDate; }
            set { this.lastChargeDate = value; }
        }

        /// <summary>
        /// 转换为XML格式
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            // Produces eleven elements, one for each field, in declaration order.
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));

            XmlNode root = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "AutoId", this.AutoId.ToString());
            // HospitalId and ChargeName are passed as they are. The element names here, including
            // the ChargePrieId spelling, must match the names InitByXML reads.
            XMLHelper.CreateSingleElement(root, "HospitalId", this.HospitalId);
            XMLHelper.CreateSingleElement(root, "ChargePrieId", this.ChargePrieId.ToString());
            XMLHelper.CreateSingleElement(root, "Price", this.Price.ToString());
            XMLHelper.CreateSingleElement(root, "ChargeName", this.ChargeName);
            XMLHelper.CreateSingleElement(root, "ChargeType",this.ChargeType.ToString());
            XMLHelper.CreateSingleElement(root, "Quantity", this.Quantity.ToString());
            XMLHelper.CreateSingleElement(root, "BillType", this.BillType.ToString());
            XMLHelper.CreateSingleElement(root, "IsBeginCharge", this.IsBeginCharge ? "1" : "0");
            // A date that was never set still holds default(DateTime), which formats under this
            // pattern and parses back the same way.
            XMLHelper.CreateSingleElement(root, "BeginChargeDate", this.BeginChargeDate.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "LastChargeDate", this.LastChargeDate.ToString("yyyy-MM-dd HH:mm:ss"));

            return xmldoc;

        }
        /// <summary>
        /// Restores all eleven fields. Strings are taken as InnerText, ints through int.Parse,
        /// decimals through Decimal.Parse and dates through ParseExact. Any failure becomes one
        /// generic Exception, and fields set before it stay changed.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode root = xmldoc.SelectSingleNode("/root");

            try {
                this.AutoId = Decimal.Parse(root.SelectSingleNode("AutoId").InnerText);
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
                this.ChargePrieId = Decimal.Parse(root.SelectSingleNode("ChargePrieId").InnerText);
                this.Price = Decimal.Parse(root.SelectSingleNode("Price").InnerText);
                this.ChargeName = root.SelectSingleNode("ChargeName").InnerText;
                // int.Parse rejects text with a fraction, such as "2.0", and values outside the
                // Int32 range; either case ends in the generic Exception.
                this.ChargeType = int.Parse(root.SelectSingleNode("ChargeType").InnerText);
                this.Quantity = Decimal.Parse(root.SelectSingleNode("Quantity").InnerText);
                this.BillType = int.Parse(root.SelectSingleNode("BillType").InnerText);
                // Only "1" counts as true, matching the "1"/"0" encoding used in ToXML.
                this.IsBeginCharge = root.SelectSingleNode("IsBeginCharge").InnerText == "1" ? true : false;
                this.BeginChargeDate = DateTime.ParseExact(root.SelectSingleNode("BeginChargeDate").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.LastChargeDate = DateTime.ParseExact(root.SelectSingleNode("LastChargeDate").InnerText, "yyyy-MM-dd HH:mm:ss", null);           
            
            }catch{
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }

    }
    /// <summary>
    /// Base class holding name, sex, birthday, input and full codes, class, profession, address,
    /// company, contact and region ids. It also keeps three linked age fields that its accessors
    /// derive from one another. It declares no abstract members, so subclasses inherit only this
    /// state and the age conversions.
    /// </summary>
    public abstract class AbstractPAT
    {
        public AbstractPAT()
        {
        }

        private string patName;
        /// <summary>
        /// Initialised at construction, so an instance whose Birthdate and AgeVal are never set has
        /// a birthday of the creation moment, while ageVal stays 0 and Age reads "0岁".
        /// </summary>
        protected DateTime birthday = DateTime.Now;
        private int sex;
        private string inputCode;
        private string fullCode;
        private int chargeClassId;
        private int professionId;
        private bool isInvalid;
        private int addressId;
        private int companyId;
        private string postcode;
        private string telphone;
        private string homeTel;
        private string patIdcard;
        private string countryId;
        private string provinceId;
        private string cityId;
        private string townId;
        private string nativePlaceId;
        private int nationId;
        /// <summary>
        /// ageStr only caches the last Age text. ageVal and ageunit are the values that Age, AgeVal
        /// and AgeUnitType actually read.
        /// </summary>
        protected string ageStr = "";
        protected double ageVal = 0;
        protected string ageunit = "岁";


        public string PatName
        {
            set { this.patName = value; }
            get
            {
                return this.patName;
            }
        }

        public int Sex
        {
            set { this.sex = value; }
            get
            {
                return this.sex;
            }
        }

        /// <summary>
        /// Setting a birthday recomputes ageVal and ageunit from the gap to DateTime.Now. It picks
        /// the first unit in which the gap exceeds one: years as days/365, then months as days/30,
        /// then days, hours and minutes. For example, 400 days gives about 1.10 years. Exactly 365
        /// days gives 1.0, which is not above 1, so it falls through to about 12.17 months.
        /// </summary>
        public DateTime Birthdate
        {
            get
            {
                return this.birthday;
            }
            set
            {
                this.birthday = value;
                DateTime serverTime = DateTime.Now;
                TimeSpan ts = serverTime.Subtract(this.birthday);
                // If the gap is one minute or less, or the birthday lies in the future, no branch
                // runs and the previous age value and unit are kept.
                if ((ts.TotalDays / 365) > 1)
                {
                    this.ageunit = "岁";
                    this.ageVal = ts.TotalDays / 365;
                }
                else if ((ts.TotalDays / 30) > 1)
                {
                    this.ageunit = "月";
                    this.ageVal = ts.TotalDays / 30;
                }
                else if ((ts.TotalDays) > 1)
                {
                    this.ageunit = "天";
                    this.ageVal = ts.TotalDays;
                }
                else if ((ts.TotalHours) > 1)
                {
                    this.ageunit = "小时";
                    this.ageVal = ts.TotalHours;
                }
                else if ((ts.TotalMinutes) > 1)
                {
                    this.ageunit = "分";
                    this.ageVal = ts.TotalMinutes;
                }
            }
        }
        public string InputCode
        {
            set { this.inputCode = value; }
            get
            {
                return this.inputCode;
            }
        }
        public string FullCode
        {
            set { this.fullCode = value; }
            get
            {
                return this.fullCode;
            }
        }

        public int ChargeClassId
        {
            set { this.chargeClassId = value; }
            get
            {
                return this.chargeClassId;
            }
        }
        public int ProfessionId
        {
            set { this.professionId = value; }
            get
            {
                return this.professionId;
            }
        }
        public bool IsInvalid
        {
            set { this.isInvalid = value; }
            get
            {
                return this.isInvalid;
            }
        }

        public int AddressId
        {
            set { this.addressId = value; }
            get
            {
                return this.addressId;
            }
        }
        public int CompanyId
        {
            set { this.companyId = value; }
            get
            {
                return this.companyId;
            }
        }
        public string Postcode
        {
            set { this.postcode = value; }
            get
            {
                return this.postcode;
            }
        }
        public string Telphone
        {
            set { this.telphone = value; }
            get
            {
                return this.telphone;
            }
        }
        public string HomeTel
        {
            set { this.homeTel = value; }
            get
            {
                return this.homeTel;
            }
        }
        public string PatIdcard
        {
            set { this.patIdcard = value; }
            get
            {
                return this.patIdcard;
            }
        }
        public string CountryId
        {
            set { this.countryId = value; }
            get
            {
                return this.countryId;
            }
        }
        public string ProvinceId
        {
            set { this.provinceId = value; }
            get
            {
                return this.provinceId;
            }
        }
        public string CityId
        {
            set { this.cityId = value; }
            get
            {
                return this.cityId;
            }
        }

        public string TownId
        {
            set { this.townId = value; }
            get
            {
                return this.townId;
            }
        }
        public string NativePlaceId
        {
            set { this.nativePlaceId = value; }
            get
            {
                return this.nativePlaceId;
            }
        }
        public int NationId
        {
            set { this.nationId = value; }
            get
            {
                return this.nationId;
            }
        }
        /// <summary>
        /// 年龄
        /// </summary>
        public string Age
        {
            // Builds the text from the truncated ageVal and the current unit. For example, ageVal
            // 6.67 with unit 月 gives "6月"; the int cast truncates and never rounds.
            get
            {
                this.ageStr = ((int)this.ageVal).ToString() + this.ageunit.ToString();
                return ageStr;
            }
            // Splits text such as "12月" or "3.5天" into a number and a unit by scanning from the
            // end for the last character whose code is at or below '9'. That test matches digits
            // but also '.', spaces and other ASCII punctuation. For "3.5天" the scan skips 天, stops
            // at '5', parses "3.5" into ageVal and sets the day unit. The birthday is left
            // unchanged, unlike with the AgeVal setter.
            set
            {
                // The raw text is stored before any checks, so a one-character value such as "5",
                // or a value with no character at or below '9', changes only ageStr. A null value
                // throws on Length after this assignment.
                this.ageStr = value;
                string unit = "";
                int len = value.Length;
                if (len > 1)
                {
                    for (int i = len - 1; i > -1; i--)
                    {
                        if (value[i] <= '9')
                        {
                            unit = value.Substring(i + 1);
                            this.ageVal = Convert.ToDouble(value.Substring(0, i + 1));
                            if (unit == "小时" || unit == "时")
                            {
                                this.ageunit = "小时";
                            }
                            else if (unit == "天" || unit == "日")
                            {
                                this.ageunit = "天";
                            }
                            else if (unit == "分钟" || unit == "分")
                            {
                                this.ageunit = "分";
                            }
                            else if (unit == "月")
                            {
                                this.ageunit = "月";
                            }
                            else
                            {
                                // Covers 岁 and every unrecognized suffix, including the empty one;
                                // for example, "25" leaves an empty unit and is read as years.
                                this.ageunit = "岁";
                            }
                            // Only the rightmost number-like character decides the split, so the
                            // scan stops at its first match.
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 年龄值(仅导入使用)
        /// </summary>
        public double AgeVal
        {
            get
            {
                return this.ageVal;
            }
            // Works the birthday back from the current time using whichever unit is already
            // stored, so callers must set AgeUnitType or Age before AgeVal. Years and months go
            // through Math.Round, which rounds halves to even: 2.5 gives 2 and 3.5 gives 4. Days,
            // hours and minutes subtract the fractional value directly. A unit outside the five
            // cases leaves the birthday at the current time.
            set
            {
                DateTime st = DateTime.Now;
                switch (this.ageunit)
                {
                    case "岁":
                        st = st.AddYears(-Convert.ToInt32(Math.Round(value)));
                        break;
                    case "月":
                        st = st.AddMonths(-Convert.ToInt32(Math.Round(value)));
                        break;
                    case "天":
                        st = st.AddDays(-value);
                        break;
                    case "小时":
                        st = st.AddHours(-value);
                        break;
                    case "分":
                        st = st.AddMinutes(-value);
                        break;
                }
                // Writes the field directly instead of going through Birthdate, so ageVal and
                // ageunit are not recomputed and keep the value and unit just given.
                this.birthday = st;
                this.ageVal = value;
            }
        }
        /// <summary>
        /// Accepts any string, but only 岁, 月, 天, 小时 and 分 are recognized by the AgeVal setter; Age
        /// getter output simply appends whatever is stored.
        /// </summary>
        public string AgeUnitType
        {
            get
            {
                return this.ageunit;
            }
            set
            {
                this.ageunit = value;
            }
        }
    }
    /// <summary>
    /// One payment row with an invoice flag, invoice and direct charge ids, pay type, amount, card
    /// code and creation time, stored in the same flat XML format as the other entities.
    /// </summary>
    public class OutPayRecord
    {
        private decimal autoId;
        private bool isInvoice;
        private decimal invoiceId;
        private decimal directChargeId;
        private int payTypeId;
        private decimal amount;
        private String cardCode;
        private DateTime createTime;

        public decimal AutoId
        {
            get { return this.autoId; }
            set { this.autoId = value; }
        }
        public bool IsInvoice
        {
            get { return this.isInvoice; }
            set { this.isInvoice = value; }
        }
        public decimal InvoiceId
        {
            get { return this.invoiceId; }
            set { this.invoiceId = value; }
        }
        public decimal DirectChargeId
        {
            get { return this.directChargeId; }
            set { this.directChargeId = value; }
        }
        public int PayTypeId
        {
            get { return this.payTypeId; }
            set { this.payTypeId = value; }
        }
        public decimal Amount
        {
            get { return this.amount; }
            set { this.amount = value; }
        }
        public String CardCode
        {
            get { return this.cardCode; }
            set { this.cardCode = value; }
        }
        public DateTime CreateTime
        {
            get { return this.createTime; }
            set { this.createTime = value; }
        }
        /// <summary>
        /// 转换为XML格式
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            // Writes eight elements in field order, using the shared "1"/"0" and "yyyy-MM-dd
            // HH:mm:ss" conventions.
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));

            XmlNode root = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "AutoId", this.AutoId.ToString());
            XMLHelper.CreateSingleElement(root, "IsInvoice", this.IsInvoice ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "InvoiceId", this.InvoiceId.ToString());
            XMLHelper.CreateSingleElement(root, "DirectChargeId", this.DirectChargeId.ToString());
            XMLHelper.CreateSingleElement(root, "PayTypeId", this.PayTypeId.ToString());
            // The decimal text keeps its scale; for example, 12.30m is written as "12.30" and
            // parsed back as 12.30.
            XMLHelper.CreateSingleElement(root, "Amount", this.Amount.ToString());
            XMLHelper.CreateSingleElement(root, "CardCode", this.CardCode);
            XMLHelper.CreateSingleElement(root, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            return xmldoc;

        }
        /// <summary>
        /// Rebuilds all eight fields by element name. Any missing element or unparsable text
        /// becomes one generic Exception, leaving the earlier fields already assigned; otherwise
        /// the method returns true.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode root = xmldoc.SelectSingleNode("/root");

            try
            {
                this.AutoId = Decimal.Parse(root.SelectSingleNode("AutoId").InnerText);
                this.IsInvoice = root.SelectSingleNode("IsInvoice").InnerText == "1" ? true : false;
                this.InvoiceId = Decimal.Parse(root.SelectSingleNode("InvoiceId").InnerText);
                this.DirectChargeId = Decimal.Parse(root.SelectSingleNode("DirectChargeId").InnerText);
                // PayTypeId must be whole-number text within the Int32 range, or the read fails.
                this.PayTypeId = int.Parse(root.SelectSingleNode("PayTypeId").InnerText);
                this.Amount = Decimal.Parse(root.SelectSingleNode("Amount").InnerText);
                this.CardCode = root.SelectSingleNode("CardCode").InnerText;
                this.CreateTime = DateTime.ParseExact(root.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }

    /// <summary>
    /// In-memory payment entry with no XML form. It keeps money taken in and money given out
    /// separately and exposes their difference as Amount.
    /// </summary>
    public class OutPayment
    {
        /// <summary>
        /// 上线门诊挂号时用到
        /// </summary>
        private int payType;
        /// <summary>
        /// 支付卡号
        /// </summary>
        private string cardNo;
        /// <summary>
        /// The two sides are stored apart; nothing here stops either from being negative.
        /// </summary>
        private decimal inAmount;
        private decimal outAmount;
        private int usageType;

        public int PayType
        {
            set
            {
                this.payType = value;
            }
            get
            {
                return payType;
            }
        }

        /// <summary>
        /// Read-only and derived on each call as InAmount minus OutAmount; for example, 100 in and
        /// 30 out gives 70, and a larger OutAmount gives a negative result.
        /// </summary>
        public decimal Amount
        {
            get
            {
                return this.InAmount - this.OutAmount;
            }
        }

        public string CardNo
        {
            set
            {
                this.cardNo = value;
            }
            get
            {
                return cardNo;
            }
        }

        public decimal InAmount
        {
            get
            {
                return this.inAmount;
            }
            set
            {
                this.inAmount = value;
            }
        }

        public decimal OutAmount
        {
            get
            {
                return this.outAmount;
            }
            set
            {
                this.outAmount = value;
            }
        }

        /// <summary>
        /// 用途类型
        /// </summary>
        public int UsageType
        {
            get { return this.usageType; }
            set { this.usageType = value; }
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public OutPayment Clone()
        {
            // Copies the five stored fields into a new instance. Amount needs no copy because it
            // is recomputed from InAmount and OutAmount. All fields are value types or strings, so
            // the copy shares no mutable state with the original.
            OutPayment payment = new OutPayment();
            payment.InAmount = this.InAmount;
            payment.OutAmount = this.OutAmount;
            payment.CardNo = this.CardNo;
            payment.PayType = this.PayType;
            payment.UsageType = this.UsageType;
            return payment;
        }
    }
}

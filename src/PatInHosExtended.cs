/*
 * Carries a patient's extended in-hospital state as plain properties: coded statuses, settlement
 * counters, discharge details, department times and money totals. It converts them to and from a
 * single-root XML document. ToXML writes each property in declaration order, numbers via ToString
 * and the four times in a whole-second pattern. InitByXML reads the same names back with matching
 * Parse calls. Coded ints are stored as raw numbers with no check against the listed codes, and no
 * money field is derived from another here.
 */
using System;
using ZYUtilTools;


namespace SelbeNo
{
    /// <summary>
    /// 患者住院状态在原有基础上的扩展
    /// </summary>
    public class PatInHosExtended
    {

        /// <summary>
        /// 患者便指针编号(PATINHOSID)
        /// </summary>
        private decimal _PatInHosID;

        /// <summary>
        /// 患者便指针编号(PATINHOSID)
        /// </summary>
        public decimal PatInHosId
        {
            get { return _PatInHosID; }
            set { _PatInHosID = value; }
        }
        /// <summary>
        /// 住院指针(INPATID)
        /// </summary>
        private decimal _InPatID;

        /// <summary>
        /// 住院指针(INPATID)
        /// </summary>
        public decimal InPatId
        {
            get { return _InPatID; }
            set { _InPatID = value; }
        }
        /// <summary>
        /// 病人性质指标:1:自费 2:医保 3:公费 4:新农合(INSURANCETYPE)
        /// </summary>
        private int _InsuranceType;

        /// <summary>
        /// 病人性质指标:1:自费 2:医保 3:公费 4:新农合(INSURANCETYPE)
        /// </summary>
        public int InsuranceType
        {
            get { return _InsuranceType; }
            // The setter accepts any int, including values outside the listed codes such as 0 or
            // 9; nothing here validates it.
            set { _InsuranceType = value; }
        }
        /// <summary>
        /// 住院状态:0:已预约 1:已登记 2:正式入病房 3:出院登记4:结算完成(PATADTSTATUS)
        /// </summary>
        private int _PatAdtStatus;

        /// <summary>
        /// 住院状态:0:已预约 1:已登记 2:正式入病房 3:出院登记4:结算完成(PATADTSTATUS)
        /// </summary>
        public int PatAdtStatus
        {
            get { return _PatAdtStatus; }
            // Any int is stored as given; no transition order between statuses is enforced by this
            // class.
            set { _PatAdtStatus = value; }
        }
        /// <summary>
        /// 病人结算状态0:预结算1:正式结算(PATSETTLESTATUS)
        /// </summary>
        private int _PatSettleStatus;

        /// <summary>
        /// 病人结算状态0:预结算1:正式结算(PATSETTLESTATUS)
        /// </summary>
        public int PatSettleStatus
        {
            get { return _PatSettleStatus; }
            set { _PatSettleStatus = value; }
        }
        /// <summary>
        /// 结算次数(PATSETTLETIMES)
        /// </summary>
        private int _PatSettleTimes;

        /// <summary>
        /// 结算次数(PATSETTLETIMES)
        /// </summary>
        public int PatSettleTimes
        {
            get { return _PatSettleTimes; }
            // Only stores the count; nothing here increments it when PatSettleStatus or
            // LastSettleTime changes.
            set { _PatSettleTimes = value; }
        }
        /// <summary>
        /// 出院时的出院诊断（如果出院登记表里已登记）(PATLEAVEDIAGNOSEID)
        /// </summary>
        private decimal _PatLeaveDiagnoseID;

        /// <summary>
        /// 出院时的出院诊断（如果出院登记表里已登记）(PATLEAVEDIAGNOSEID)
        /// </summary>
        public decimal PatLeaveDiagnoseId
        {
            get { return _PatLeaveDiagnoseID; }
            set { _PatLeaveDiagnoseID = value; }
        }
        /// <summary>
        /// 病人出院状态ID(PATLEAVESTATUSID)
        /// </summary>
        private int _PatLeaveStatusID;

        /// <summary>
        /// 病人出院状态ID(PATLEAVESTATUSID)
        /// </summary>
        public int PatLeaveStatusId
        {
            get { return _PatLeaveStatusID; }
            set { _PatLeaveStatusID = value; }
        }

        /// <summary>
        /// 病人出院状态(PATLEAVESTATUS)
        /// </summary>
        private string _PatLeaveStatus;

        /// <summary>
        /// 病人出院状态
        /// </summary>
        public string PatLeaveStatus
        {
            get { return _PatLeaveStatus; }
            set { _PatLeaveStatus = value; }
        }
        /// <summary>
        /// 出院医嘱时间(PATLEAVEORDERLEAVETIME)
        /// </summary>
        private DateTime _PatLeaveOrderLeaveTime;

        /// <summary>
        /// 出院医嘱时间(PATLEAVEORDERLEAVETIME)
        /// </summary>
        public DateTime PatLeaveOrderLeaveTime
        {
            get { return _PatLeaveOrderLeaveTime; }
            set { _PatLeaveOrderLeaveTime = value; }
        }
        /// <summary>
        /// 出院结算时间(PATLEAVESETTLETIME)
        /// </summary>
        private DateTime _PatLeaveSettleTime;

        /// <summary>
        /// 出院结算时间(PATLEAVESETTLETIME)
        /// </summary>
        public DateTime PatLeaveSettleTime
        {
            get { return _PatLeaveSettleTime; }
            set { _PatLeaveSettleTime = value; }
        }
        /// <summary>
        /// 转入本科室的时间(PATINDEPTTIME)
        /// </summary>
        private DateTime _PatInDeptTime;

        /// <summary>
        /// 转入本科室的时间(PATINDEPTTIME)
        /// </summary>
        public DateTime PatInDeptTime
        {
            get { return _PatInDeptTime; }
            set { _PatInDeptTime = value; }
        }
        /// <summary>
        /// 上次结算日期(LASTSETTLETIME)
        /// </summary>
        private DateTime _LastSettleTime;

        /// <summary>
        /// 上次结算日期(LASTSETTLETIME)
        /// </summary>
        public DateTime LastSettleTime
        {
            get { return _LastSettleTime; }
            set { _LastSettleTime = value; }
        }
        /// <summary>
        /// 住院时病人门诊号(PATINCLINICID)
        /// </summary>
        private string _PatInClinicID;

        /// <summary>
        /// 住院时病人门诊号(PATINCLINICID)
        /// </summary>
        public string PatInClinicId
        {
            get { return _PatInClinicID; }
            set { _PatInClinicID = value; }
        }
        /// <summary>
        /// 病人预交金限额(PREPAYLIMIT)
        /// </summary>
        private decimal _PrepayLimit;

        /// <summary>
        /// 病人预交金限额(PREPAYLIMIT)
        /// </summary>
        public decimal PrepayLimit
        {
            get { return _PrepayLimit; }
            set { _PrepayLimit = value; }
        }
        /// <summary>
        /// 医保卡号(INSURANCENO)
        /// </summary>
        private string _InsuranceNo;

        /// <summary>
        /// 医保卡号(INSURANCENO)
        /// </summary>
        public string InsuranceNo
        {
            get { return _InsuranceNo; }
            set { _InsuranceNo = value; }
        }
        /// <summary>
        /// 预交金余额(PREPAYLEFT)
        /// </summary>
        private decimal _PrepayLeft;

        /// <summary>
        /// 预交金余额(PREPAYLEFT)
        /// </summary>
        public decimal PrepayLeft
        {
            get { return _PrepayLeft; }
            // Stored as given and not recomputed from TotalPrepay or TotalCosts, so keeping the
            // amounts consistent is up to whoever sets them.
            set { _PrepayLeft = value; }
        }
        /// <summary>
        /// 1:已出院结算 2:待结算状态 3:预出院 4:预召回 5:即将入院 6:入院 7:特殊病房预约 8:召回病人(PATCONDITION)
        /// </summary>
        private int _PatCondition;

        /// <summary>
        /// 1:已出院结算 2:待结算状态 3:预出院 4:预召回 5:即将入院 6:入院 7:特殊病房预约 8:召回病人(PATCONDITION)
        /// </summary>
        public int PatCondition
        {
            get { return _PatCondition; }
            // Like the other coded fields, any int is accepted and serialized unchanged.
            set { _PatCondition = value; }
        }
        /// <summary>
        /// 护理等级(NURSINGCLASS)
        /// </summary>
        private int _NursingClass;

        /// <summary>
        /// 护理等级(NURSINGCLASS)
        /// </summary>
        public int NursingClass
        {
            get { return _NursingClass; }
            set { _NursingClass = value; }
        }
        /// <summary>
        /// 费用总额( TOTALCOSTS)
        /// </summary>
        private decimal _TotalCosts;

        /// <summary>
        /// 费用总额( TOTALCOSTS)
        /// </summary>
        public decimal TotalCosts
        {
            get { return _TotalCosts; }
            set { _TotalCosts = value; }
        }
        /// <summary>
        /// 患者预交总金额(TOTALPREPAY)
        /// </summary>
        private decimal _TotalPrepay;

        /// <summary>
        /// 患者预交总金额(TOTALPREPAY)
        /// </summary>
        public decimal TotalPrepay
        {
            get { return _TotalPrepay; }
            set { _TotalPrepay = value; }
        }
        /// <summary>
        /// 优惠总金额(　TOTALPREFERAMOUNT)
        /// </summary>
        private decimal _TotalPreferAmount;
        /// <summary>
        /// 优惠总金额(　TOTALPREFERAMOUNT)　
        /// </summary>
        public decimal TotalPreferAmount
        {
            get
            {
                return _TotalPreferAmount;
            }
            set
            {
                _TotalPreferAmount = value;
            }
        }

        #region Model(XML)

        /// <summary>
        /// 实体类转换为单文档XML格式
        /// </summary>
        /// <returns></returns>
        public System.Xml.XmlDocument ToXML()
        {
            // A new document is built per call, so the caller owns it and later property changes
            // don't reach it.
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            System.Xml.XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(System.Xml.XmlNodeType.Element, "root", null));
            // "/root" is the path InitByXML searches for, so the element name and both lookups
            // must change together.
            System.Xml.XmlNode UU1 = xmldoc.SelectSingleNode("/root");
            // Element names equal the property names and form the contract with InitByXML. Decimal
            // ToString keeps the scale, so 100.50m goes out as "100.50" under a culture using a
            // dot, and decimal.Parse restores 100.50m.
            XMLHelper.CreateSingleElement(UU1, "PatInHosId", this.PatInHosId.ToString());
            XMLHelper.CreateSingleElement(UU1, "InPatId", this.InPatId.ToString());
            XMLHelper.CreateSingleElement(UU1, "InsuranceType", this.InsuranceType.ToString());
            XMLHelper.CreateSingleElement(UU1, "PatAdtStatus", this.PatAdtStatus.ToString());
            XMLHelper.CreateSingleElement(UU1, "PatSettleStatus", this.PatSettleStatus.ToString());
            XMLHelper.CreateSingleElement(UU1, "PatSettleTimes", this.PatSettleTimes.ToString());
            // If never set these are 0 and go out as "0", indistinguishable from an explicit zero.
            XMLHelper.CreateSingleElement(UU1, "PatLeaveDiagnoseId", (this.PatLeaveDiagnoseId).ToString());
            XMLHelper.CreateSingleElement(UU1, "PatLeaveStatusId", (this.PatLeaveStatusId).ToString());
            // Free text stored beside PatLeaveStatusId; the two are written independently and
            // nothing keeps them in step.
            XMLHelper.CreateSingleElement(UU1, "PatLeaveStatus", this.PatLeaveStatus);
            // Times are cut to whole seconds. An unset time is DateTime.MinValue and is written
            // like any other value, so it round-trips as MinValue rather than as an empty element.
            XMLHelper.CreateSingleElement(UU1, "PatLeaveOrderLeaveTime", this.PatLeaveOrderLeaveTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(UU1, "PatLeaveSettleTime", this.PatLeaveSettleTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(UU1, "PatInDeptTime", this.PatInDeptTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(UU1, "LastSettleTime", this.LastSettleTime.ToString("yyyy-MM-dd HH:mm:ss"));
            // String properties are passed through without conversion.
            XMLHelper.CreateSingleElement(UU1, "PatInClinicId", PatInClinicId);
            XMLHelper.CreateSingleElement(UU1, "PrepayLimit", this.PrepayLimit.ToString());
            XMLHelper.CreateSingleElement(UU1, "InsuranceNo", InsuranceNo);
            XMLHelper.CreateSingleElement(UU1, "PrepayLeft", (this.PrepayLeft).ToString());
            XMLHelper.CreateSingleElement(UU1, "PatCondition", this.PatCondition.ToString());
            XMLHelper.CreateSingleElement(UU1, "NursingClass", (this.NursingClass).ToString());
            XMLHelper.CreateSingleElement(UU1, "TotalCosts", this.TotalCosts.ToString());
            XMLHelper.CreateSingleElement(UU1, "TotalPrepay", (this.TotalPrepay.ToString()));
            XMLHelper.CreateSingleElement(UU1, "TotalPreferAmount", (this.TotalPreferAmount.ToString()));
            return xmldoc;

        }

        /// <summary>
        /// 给实体类赋值
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(System.Xml.XmlDocument xmldoc)
        {
            // Looked up outside the try: a null xmldoc throws directly, while a missing /root
            // yields null and fails on the first child lookup inside the try.
            System.Xml.XmlNode UU1 = xmldoc.SelectSingleNode("/root");
            try
            {
                // Properties are assigned in order, so a failure at a later element leaves the
                // earlier ones already overwritten and the object partly updated.
                PatInHosId = Decimal.Parse(UU1.SelectSingleNode("PatInHosId").InnerText);
                InPatId = Decimal.Parse(UU1.SelectSingleNode("InPatId").InnerText);
                InsuranceType = int.Parse(UU1.SelectSingleNode("InsuranceType").InnerText);
                PatAdtStatus = int.Parse(UU1.SelectSingleNode("PatAdtStatus").InnerText);
                PatSettleStatus = int.Parse(UU1.SelectSingleNode("PatSettleStatus").InnerText);
                PatSettleTimes = int.Parse(UU1.SelectSingleNode("PatSettleTimes").InnerText);
                PatLeaveDiagnoseId = Decimal.Parse(UU1.SelectSingleNode("PatLeaveDiagnoseId").InnerText);
                // Int32.Parse and int.Parse are the same method, so the mixed spellings here
                // behave identically.
                PatLeaveStatusId = Int32.Parse(UU1.SelectSingleNode("PatLeaveStatusId").InnerText);
                // InnerText of an empty element is an empty string, so string fields read back as
                // "" rather than null.
                PatLeaveStatus = (UU1.SelectSingleNode("PatLeaveStatus").InnerText);
                // ParseExact with a null provider uses the current culture and requires the full
                // pattern ToXML writes; text without the time part, or with fractional seconds,
                // throws.
                PatLeaveOrderLeaveTime = DateTime.ParseExact(UU1.SelectSingleNode("PatLeaveOrderLeaveTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                PatLeaveSettleTime = DateTime.ParseExact(UU1.SelectSingleNode("PatLeaveSettleTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                PatInDeptTime = DateTime.ParseExact(UU1.SelectSingleNode("PatInDeptTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                LastSettleTime = DateTime.ParseExact(UU1.SelectSingleNode("LastSettleTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                PatInClinicId = UU1.SelectSingleNode("PatInClinicId").InnerText;
                // decimal.Parse with default styles accepts a leading sign and a decimal point, so
                // a negative amount such as -35.20 reads back unchanged.
                PrepayLimit = Decimal.Parse(UU1.SelectSingleNode("PrepayLimit").InnerText);
                InsuranceNo = UU1.SelectSingleNode("InsuranceNo").InnerText;
                PrepayLeft = decimal.Parse(UU1.SelectSingleNode("PrepayLeft").InnerText);
                PatCondition = int.Parse(UU1.SelectSingleNode("PatCondition").InnerText);
                NursingClass = int.Parse(UU1.SelectSingleNode("NursingClass").InnerText);
                TotalCosts = decimal.Parse(UU1.SelectSingleNode("TotalCosts").InnerText);
                TotalPrepay = Decimal.Parse(UU1.SelectSingleNode("TotalPrepay").InnerText);
                TotalPreferAmount = decimal.Parse(UU1.SelectSingleNode("TotalPreferAmount").InnerText);
            }
            catch
            {
                // Any failure becomes this one exception with a fixed message and no inner
                // exception, so the element that failed isn't reported.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Reached only on success, so the result is always true; failure is signalled only by
            // the exception.
            return true;
        }

        #endregion
    }
}

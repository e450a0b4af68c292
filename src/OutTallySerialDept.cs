/*
 * Carries one outpatient department tally record, including its finance time and serial, and
 * converts it to and from a flat XML document. ToXML writes a utf-8 document whose root holds one
 * child element per property under the property's name. InitByXML finds each child by that name
 * beneath /root and parses it into the matching type. Four DateTime values share one
 * second-precision pattern and the invalid flag is written as 1 or 0, so any change to a
 * property's name or type must be made in both methods.
 */
using System;

namespace SelbeNo
{
    /// <summary>
    /// 门诊科室划价流水表
    /// </summary>
    public class OutTallySerialDept
    {
        #region Model
        /// <summary>
        /// Plain backing fields without checks. Numbers start at 0, strings at null, the flag at
        /// false and the four dates at DateTime.MinValue until assigned.
        /// </summary>
        private decimal _tallyserial;
        private string _operatorid;
        private string _deptid;
        private int _tallytype;
        private string _tallycode;
        private DateTime _tallytime;
        private int _dayno;
        private DateTime _createtime;
        private int _workstationid;
        private string _tallyinfo;
        private bool _isinvalid;
        private DateTime _flagtime;
        private string _hospitalid;
        private DateTime _tallytimefinance;
        private decimal _tallyserialfinance;
        /// <summary>
        /// 划价流水号
        /// </summary>
        public decimal TallySerial
        {
            set { _tallyserial = value; }
            get { return _tallyserial; }
        }
        /// <summary>
        /// 操作员ID
        /// </summary>
        public string OperatorId
        {
            set { _operatorid = value; }
            get { return _operatorid; }
        }
        /// <summary>
        /// 科室ID
        /// </summary>
        public string DeptId
        {
            set { _deptid = value; }
            get { return _deptid; }
        }
        /// <summary>
        /// 操作类型
        /// </summary>
        public int TallyType
        {
            set { _tallytype = value; }
            get { return _tallytype; }
        }
        /// <summary>
        /// 划价简单说明信息
        /// </summary>
        public string TallyCode
        {
            set { _tallycode = value; }
            get { return _tallycode; }
        }
        /// <summary>
        /// 划价时间
        /// </summary>
        public DateTime TallyTime
        {
            set { _tallytime = value; }
            get { return _tallytime; }
        }
        /// <summary>
        /// 操作序号
        /// </summary>
        public int DayNo
        {
            set { _dayno = value; }
            get { return _dayno; }
        }
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        /// <summary>
        /// 工作站ID
        /// </summary>
        public int WorkstationId
        {
            set { _workstationid = value; }
            get { return _workstationid; }
        }
        /// <summary>
        /// 划价详细信息
        /// </summary>
        public string TallyInfo
        {
            set { _tallyinfo = value; }
            get { return _tallyinfo; }
        }
        /// <summary>
        /// 是否已作废
        /// </summary>
        public bool IsInvalid
        {
            set { _isinvalid = value; }
            get { return _isinvalid; }
        }
        /// <summary>
        /// 标志时间
        /// </summary>
        public DateTime FlagTime
        {
            set { _flagtime = value; }
            get { return _flagtime; }
        }
        /// <summary>
        /// No checks apply; the value is written and read back under the element name HospitalId
        /// like the other strings.
        /// </summary>
        public string HospitalId
        {
            set { _hospitalid = value; }
            get { return _hospitalid; }
        }
        /// <summary>
        /// 财务统计时间
        /// </summary>
        public DateTime TallyTimeFinance
        {
            set { _tallytimefinance = value; }
            get { return _tallytimefinance; }
        }
        /// <summary>
        /// 财务统计流水号
        /// </summary>
        public decimal TallySerialFinance
        {
            set { _tallyserialfinance = value; }
            get { return _tallyserialfinance; }
        }
        #endregion Model
        /// <summary>
        /// XML序列化
        /// </summary>
        public System.Xml.XmlDocument ToXML()
        {
            System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
            System.Xml.XmlDeclaration xdecl;
            xdecl = xdoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xdoc.AppendChild(xdecl);
            // Appending the root first lets the /root lookup below return it, so every property
            // element becomes its direct child.
            xdoc.AppendChild(xdoc.CreateNode(System.Xml.XmlNodeType.Element, "root", null));
            System.Xml.XmlNode rootNode = xdoc.SelectSingleNode("/root");
            // Decimals and ints are written with default ToString, which follows the current
            // culture. A TallySerial of 1005 is written as 1005 and parses back the same way.
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "TallySerial", this.TallySerial.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "OperatorId", this.OperatorId);
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "DeptId", this.DeptId);
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "TallyType", this.TallyType.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "TallyCode", this.TallyCode);
            // TallyTime, CreateTime, FlagTime and TallyTimeFinance all use this pattern, so each
            // is stored to whole seconds and an unset one round-trips as DateTime.MinValue.
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "TallyTime", this.TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "DayNo", this.DayNo.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "WorkstationId", this.WorkstationId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "TallyInfo", this.TallyInfo);
            // True becomes 1 and false becomes 0, matching the only text InitByXML maps to true.
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "IsInvalid", this.IsInvalid ? "1" : "0");
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "FlagTime", this.FlagTime.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "HospitalId", this.HospitalId);
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "TallyTimeFinance", this.TallyTimeFinance.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "TallySerialFinance", this.TallySerialFinance.ToString());
            return xdoc;
        }
        /// <summary>
        /// XML的载入
        /// </summary>
        public bool InitByXML(System.Xml.XmlDocument xmldoc)
        {
            // A document without a root element makes this null, and the first lookup in the try
            // then throws into the shared catch.
            System.Xml.XmlNode rootNode = xmldoc.SelectSingleNode("/root");
            try
            {
                // Assignment runs top to bottom, so a missing or malformed element leaves earlier
                // properties already overwritten and later ones unchanged.
                this.TallySerial = decimal.Parse(rootNode.SelectSingleNode("TallySerial").InnerText);
                this.OperatorId = rootNode.SelectSingleNode("OperatorId").InnerText;
                this.DeptId = rootNode.SelectSingleNode("DeptId").InnerText;
                // TallyType, DayNo and WorkstationId need whole numbers within int range; text
                // such as 2.0 throws.
                this.TallyType = int.Parse(rootNode.SelectSingleNode("TallyType").InnerText);
                this.TallyCode = rootNode.SelectSingleNode("TallyCode").InnerText;
                this.TallyTime = DateTime.ParseExact(rootNode.SelectSingleNode("TallyTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.DayNo = int.Parse(rootNode.SelectSingleNode("DayNo").InnerText);
                this.CreateTime = DateTime.ParseExact(rootNode.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.WorkstationId = int.Parse(rootNode.SelectSingleNode("WorkstationId").InnerText);
                // Strings come from InnerText, so an empty element reads as an empty string.
                this.TallyInfo = rootNode.SelectSingleNode("TallyInfo").InnerText;
                // The exact text 1 gives true. Text such as 0, an empty element or other text
                // gives false, while a missing element throws.
                this.IsInvalid = (rootNode.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false);
                this.FlagTime = DateTime.ParseExact(rootNode.SelectSingleNode("FlagTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.HospitalId = rootNode.SelectSingleNode("HospitalId").InnerText;
                this.TallyTimeFinance = DateTime.ParseExact(rootNode.SelectSingleNode("TallyTimeFinance").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.TallySerialFinance = decimal.Parse(rootNode.SelectSingleNode("TallySerialFinance").InnerText);
            }
            catch
            {
                // Any failure above, from a null node to a bad number or date, is replaced by this
                // one message.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Reached only on full success, so false is never returned.
            return true;
        }
    }
}

/*
 * Holds one tally serial record as plain properties and converts it to and from a flat XML
 * document. ToXML builds a document whose "root" element holds one child per property. Numbers are
 * written with ToString, dates as "yyyy-MM-dd HH:mm:ss" and IsInvalid as "1" or "0". InitByXML
 * looks up the same child names and parses each value back with the matching format. The two
 * methods only round-trip when both sides run under cultures that write and read numbers and dates
 * the same way, because neither method passes a culture.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    public class InTallySerial
    {
        /// <summary>
        /// Stored as decimal, so ToString keeps the scale it was given: 12.50 is written as "12.50"
        /// under a culture with a '.' separator, not "12.5", and decimal.Parse reads it back with
        /// that scale.
        /// </summary>
        private decimal _tallyserial;

        public decimal TallySerial
        {
            get { return _tallyserial; }
            set { _tallyserial = value; }
        }
        private string _hospitalid;

        public string HospitalId
        {
            get { return _hospitalid; }
            set { _hospitalid = value; }
        }
        private string _operatorid;

        public string OperatorId
        {
            get { return _operatorid; }
            set { _operatorid = value; }
        }
        private string _operatordeptid;

        public string OperatorDeptId
        {
            get { return _operatordeptid; }
            set { _operatordeptid = value; }
        }
        private int _tallytype;

        public int TallyType
        {
            get { return _tallytype; }
            set { _tallytype = value; }
        }
        private string _tallycode;

        public string TallyCode
        {
            get { return _tallycode; }
            set { _tallycode = value; }
        }
        /// <summary>
        /// The XML form has no time zone and stops at whole seconds, so after InitByXML every date
        /// property comes back with Kind Unspecified.
        /// </summary>
        private DateTime _tallytime;

        public DateTime TallyTime
        {
            get { return _tallytime; }
            set { _tallytime = value; }
        }
        private DateTime _begintime;

        public DateTime BeginTime
        {
            get { return _begintime; }
            set { _begintime = value; }
        }
        private DateTime _createtime;

        public DateTime CreateTime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }
        private int _workstationid;

        public int WorkstationId
        {
            get { return _workstationid; }
            set { _workstationid = value; }
        }
        private int _tallyorder;

        public int TallyOrder
        {
            get { return _tallyorder; }
            set { _tallyorder = value; }
        }
        private string _billcode;

        public string BillCode
        {
            get { return _billcode; }
            set { _billcode = value; }
        }
        private int _billorderno;

        public int BillOrderNo
        {
            get { return _billorderno; }
            set { _billorderno = value; }
        }
        private int _dayno;

        public int DayNo
        {
            get { return _dayno; }
            set { _dayno = value; }
        }
        private string _tallyinfo;

        public string TallyInfo
        {
            get { return _tallyinfo; }
            set { _tallyinfo = value; }
        }
        private bool _isinvalid;

        public bool IsInvalid
        {
            get { return _isinvalid; }
            set { _isinvalid = value; }
        }
        private DateTime _flagtime;

        public DateTime FlagTime
        {
            get { return _flagtime; }
            set { _flagtime = value; }
        }
        private DateTime _tallytimedept;

        public DateTime TallyTimeDept
        {
            get { return _tallytimedept; }
            set { _tallytimedept = value; }
        }
        private decimal _tallyserialdept;

        public decimal TallySerialDept
        {
            get { return _tallyserialdept; }
            set { _tallyserialdept = value; }
        }
        private DateTime _tallytimefinance;

        public DateTime TallyTimeFinance
        {
            get { return _tallytimefinance; }
            set { _tallytimefinance = value; }
        }
        private decimal _tallyserialfinance;

        public decimal TallySerialFinance
        {
            get { return _tallyserialfinance; }
            set { _tallyserialfinance = value; }
        }
        /// <summary>
        /// Builds a new document on each call, so the result shares no nodes with earlier results.
        /// The declaration is appended first, then the root element, which is then looked up again
        /// by the "/root" path to get the parent for every element added below.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmldecl);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));

            XmlNode root = doc.SelectSingleNode("/root");

            // Each child is named after its property. These names must stay equal to the ones
            // InitByXML looks up, or that field stops round-tripping.
            XMLHelper.CreateSingleElement(root, "TallySerial", this.TallySerial.ToString());
            XMLHelper.CreateSingleElement(root, "HospitalId", this.HospitalId);
            XMLHelper.CreateSingleElement(root, "OperatorId", this.OperatorId);
            XMLHelper.CreateSingleElement(root, "OperatorDeptId", this.OperatorDeptId);
            XMLHelper.CreateSingleElement(root, "TallyType", this.TallyType.ToString());
            XMLHelper.CreateSingleElement(root, "TallyCode", this.TallyCode);
            // Seconds are the finest unit kept: a TallyTime with 500 milliseconds is written
            // without them and reads back with 0 ms, so an equality check after a round trip can
            // fail.
            XMLHelper.CreateSingleElement(root, "TallyTime", this.TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "BeginTime", this.BeginTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "WorkstationId", this.WorkstationId.ToString());
            XMLHelper.CreateSingleElement(root, "TallyOrder", this.TallyOrder.ToString());
            XMLHelper.CreateSingleElement(root, "BillCode", this.BillCode);
            XMLHelper.CreateSingleElement(root, "BillOrderNo", this.BillOrderNo.ToString());
            XMLHelper.CreateSingleElement(root, "DayNo", this.DayNo.ToString());
            XMLHelper.CreateSingleElement(root, "TallyInfo", this.TallyInfo);
            // The bool becomes "1" for true and "0" for false, the only two forms InitByXML is
            // meant to read.
            XMLHelper.CreateSingleElement(root, "IsInvalid", this.IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "FlagTime", this.FlagTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "TallyTimeDept", this.TallyTimeDept.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "TallySerialDept", this.TallySerialDept.ToString());
            XMLHelper.CreateSingleElement(root, "TallyTimeFinance", this.TallyTimeFinance.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "TallySerialFinance", this.TallySerialFinance.ToString());

            return doc;
        }
        /// <summary>
        /// Overwrites this instance's properties in the listed order and returns true on success.
        /// It never returns false, because every failure inside the try ends in an exception
        /// instead.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A missing root does not fail here, only at its first use inside the try, so it is
            // wrapped like any other error. A null xmldoc, however, throws on this line and is not
            // wrapped.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // Each lookup assumes its element exists: a missing element leaves a null node
                // whose InnerText throws, and bad text makes Parse throw. If the fifth field
                // fails, the first four have already been replaced, so the object is left half
                // updated.
                this.TallySerial = decimal.Parse(root.SelectSingleNode("TallySerial").InnerText);
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
                this.OperatorId = root.SelectSingleNode("OperatorId").InnerText;
                this.OperatorDeptId = root.SelectSingleNode("OperatorDeptId").InnerText;
                this.TallyType = int.Parse(root.SelectSingleNode("TallyType").InnerText);
                this.TallyCode = root.SelectSingleNode("TallyCode").InnerText;
                // ParseExact requires the text to match the write format exactly, including the
                // 24-hour two-digit hour. A null provider means the current culture is used.
                this.TallyTime = DateTime.ParseExact(root.SelectSingleNode("TallyTime").InnerText,"yyyy-MM-dd HH:mm:ss",null);
                this.BeginTime = DateTime.ParseExact(root.SelectSingleNode("BeginTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.CreateTime = DateTime.ParseExact(root.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.WorkstationId = int.Parse(root.SelectSingleNode("WorkstationId").InnerText);
                this.TallyOrder = int.Parse(root.SelectSingleNode("TallyOrder").InnerText);
                this.BillCode = root.SelectSingleNode("BillCode").InnerText;
                this.BillOrderNo = int.Parse(root.SelectSingleNode("BillOrderNo").InnerText);
                this.DayNo = int.Parse(root.SelectSingleNode("DayNo").InnerText);
                this.TallyInfo = root.SelectSingleNode("TallyInfo").InnerText;
                // Only the exact text "1" yields true; "0", "true", an empty element or "1" with
                // surrounding spaces all give false.
                this.IsInvalid = root.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
                this.FlagTime = DateTime.ParseExact(root.SelectSingleNode("FlagTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.TallyTimeDept = DateTime.ParseExact(root.SelectSingleNode("TallyTimeDept").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.TallySerialDept = decimal.Parse(root.SelectSingleNode("TallySerialDept").InnerText);
                this.TallyTimeFinance = DateTime.ParseExact(root.SelectSingleNode("TallyTimeFinance").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.TallySerialFinance = decimal.Parse(root.SelectSingleNode("TallySerialFinance").InnerText);
                
            }
            catch
            {
                // Any failure above, whatever its type, reaches the caller as this one exception
                // carrying only a fixed message, so the caller cannot tell which field failed.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;

        }
    }
}

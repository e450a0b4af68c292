/*
 * Holds one record's values in plain fields with matching properties and converts it to and from a
 * flat XML document in the same way as FaBuyIn, though this class is not declared as IModel. ToXML
 * writes each property as a child element of root. Integers and decimals go through ToString, the
 * five timestamps through one pattern, and IsInvalid becomes 1 or 0. InitByXML reads them back by
 * name with matching parsers. A round trip holds only under the same current culture, with all
 * eighteen elements present, and timestamps keep whole seconds only.
 */
using System;
using ZYUtilTools;
using System.Xml;

namespace SelbeNo
{
    /// <summary>
    /// 实体类OutTallySerial。
    /// </summary>
    public class OutTallySerial
    {
        #region Model
        /// <summary>
        /// Three serial and time pairs are kept: the main TallySerial with TallyTime, and separate
        /// Dept and Finance pairs. Nothing in this class links them or checks them against each
        /// other.
        /// </summary>
        private decimal _tallyserial;
        private string _operatorid;
        private string _operatordeptid;
        private int _tallytype;
        private string _tallycode;
        private DateTime _tallytime;
        private int _dayno;
        private DateTime _createtime;
        private int _workstationid;
        private string _tallyinfo;
        private int _tallyorder;
        private bool _isinvalid;
        private DateTime _flagtime;
        private string _hospitalid;
        private DateTime _tallytimedept;
        private decimal _tallyserialdept;
        private DateTime _tallytimefinance;
        private decimal _tallyserialfinance;
        public decimal TallySerial
        {
            set { _tallyserial = value; }
            get { return _tallyserial; }
        }
        public string OperatorId
        {
            set { _operatorid = value; }
            get { return _operatorid; }
        }
        public string OperatorDeptId
        {
            set { _operatordeptid = value; }
            get { return _operatordeptid; }
        }
        public int TallyType
        {
            set { _tallytype = value; }
            get { return _tallytype; }
        }
        public string TallyCode
        {
            set { _tallycode = value; }
            get { return _tallycode; }
        }
        public DateTime TallyTime
        {
            set { _tallytime = value; }
            get { return _tallytime; }
        }
        public int DayNo
        {
            set { _dayno = value; }
            get { return _dayno; }
        }
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        public int WorkstationId
        {
            set { _workstationid = value; }
            get { return _workstationid; }
        }
        public string TallyInfo
        {
            set { _tallyinfo = value; }
            get { return _tallyinfo; }
        }
        public int TallyOrder
        {
            set { _tallyorder = value; }
            get { return _tallyorder; }
        }
        public bool IsInvalid
        {
            set { _isinvalid = value; }
            get { return _isinvalid; }
        }
        public DateTime FlagTime
        {
            set { _flagtime = value; }
            get { return _flagtime; }
        }
        public string HospitalId
        {
            set { _hospitalid = value; }
            get { return _hospitalid; }
        }
        public DateTime TallyTimeDept
        {
            set { _tallytimedept = value; }
            get { return _tallytimedept; }
        }
        public decimal TallySerialDept
        {
            set { _tallyserialdept = value; }
            get { return _tallyserialdept; }
        }
        public DateTime TallyTimeFinance
        {
            set { _tallytimefinance = value; }
            get { return _tallytimefinance; }
        }
        public decimal TallySerialFinance
        {
            set { _tallyserialfinance = value; }
            get { return _tallyserialfinance; }
        }
        #endregion Model

        /// <summary>
        /// Builds a fresh document on each call. Element names equal property names, which is what
        /// InitByXML looks up.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmlDeclaration = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmlDeclaration);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));

            // Finds the root appended just above; all eighteen fields become its direct children.
            XmlNode root = doc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "TallySerial", this.TallySerial.ToString());
            XMLHelper.CreateSingleElement(root, "OperatorId", this.OperatorId);
            XMLHelper.CreateSingleElement(root, "OperatorDeptId", this.OperatorDeptId);
            XMLHelper.CreateSingleElement(root, "TallyType", this.TallyType.ToString());
            XMLHelper.CreateSingleElement(root, "TallyCode", this.TallyCode);
            // Fractions of a second are cut, for example 08:05:09.999 becomes 08:05:09. The same
            // pattern applies to all five timestamps, so two times within the same second read
            // back equal after a round trip.
            XMLHelper.CreateSingleElement(root, "TallyTime", this.TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "DayNo", this.DayNo.ToString());
            XMLHelper.CreateSingleElement(root, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "WorkstationId", this.WorkstationId.ToString());
            XMLHelper.CreateSingleElement(root, "TallyInfo", this.TallyInfo);
            XMLHelper.CreateSingleElement(root, "TallyOrder", this.TallyOrder.ToString());
            // Written as 1 or 0 to match the equality check in InitByXML.
            XMLHelper.CreateSingleElement(root, "IsInvalid", this.IsInvalid?"1":"0");
            XMLHelper.CreateSingleElement(root, "FlagTime", this.FlagTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "HospitalId", this.HospitalId);
            XMLHelper.CreateSingleElement(root, "TallyTimeDept", this.TallyTimeDept.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "TallySerialDept", this.TallySerialDept.ToString());
            XMLHelper.CreateSingleElement(root, "TallyTimeFinance", this.TallyTimeFinance.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "TallySerialFinance", this.TallySerialFinance.ToString());
            return doc;
        }

        /// <summary>
        /// Expects the root-and-children shape written by ToXML; children are found by name, so
        /// their order is free, but every one must be present. Assignment runs top to bottom, so a
        /// failure part way leaves the earlier properties already replaced.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // With no root element this is null, and the first dereference inside the try throws
            // into the catch.
            XmlNode xmlnode = xmldoc.SelectSingleNode("/root");
            try
            {
                TallySerial = decimal.Parse(xmlnode.SelectSingleNode("TallySerial").InnerText);
                OperatorId = xmlnode.SelectSingleNode("OperatorId").InnerText;
                OperatorDeptId = xmlnode.SelectSingleNode("OperatorDeptId").InnerText;
                // int.Parse rejects fractional or out-of-range text, such as 2.0 or 3000000000,
                // and that failure also lands in the catch.
                TallyType = int.Parse(xmlnode.SelectSingleNode("TallyType").InnerText);
                TallyCode = xmlnode.SelectSingleNode("TallyCode").InnerText;
                // ParseExact with a null provider reads in the current culture and needs the text
                // to match the pattern exactly.
                TallyTime = DateTime.ParseExact(xmlnode.SelectSingleNode("TallyTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                DayNo = int.Parse(xmlnode.SelectSingleNode("DayNo").InnerText);
                CreateTime = DateTime.ParseExact(xmlnode.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                WorkstationId = int.Parse(xmlnode.SelectSingleNode("WorkstationId").InnerText);
                TallyInfo = xmlnode.SelectSingleNode("TallyInfo").InnerText;
                TallyOrder = int.Parse(xmlnode.SelectSingleNode("TallyOrder").InnerText);
                // Any text other than 1, including an empty element, reads as false.
                IsInvalid = xmlnode.SelectSingleNode("IsInvalid").InnerText=="1";
                FlagTime = DateTime.ParseExact(xmlnode.SelectSingleNode("FlagTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                HospitalId = xmlnode.SelectSingleNode("HospitalId").InnerText;
                TallyTimeDept = DateTime.ParseExact(xmlnode.SelectSingleNode("TallyTimeDept").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                TallySerialDept = decimal.Parse(xmlnode.SelectSingleNode("TallySerialDept").InnerText);
                TallyTimeFinance = DateTime.ParseExact(xmlnode.SelectSingleNode("TallyTimeFinance").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                TallySerialFinance = decimal.Parse(xmlnode.SelectSingleNode("TallySerialFinance").InnerText);
            }
            catch
            {
                // Every failure, whether a missing element, a null root or a bad number, is
                // replaced by this one exception whose message says that initializing the entity
                // from XML failed; the cause is not attached.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Reached only after all eighteen assignments succeed, so the method never returns
            // false.
            return true;
        }

        /// <summary>
        /// Leaves every field at its default; default DateTime values still format in ToXML and
        /// parse back in InitByXML.
        /// </summary>
        public OutTallySerial()
        { }
    }
}

/*
 * Holds one in_tally_serial_dept row and converts it to and from a flat XML document with a single
 * root element and one child per property. ToXML writes all nineteen values: numbers through
 * ToString, the five DateTime fields through a whole-second pattern, and the IsInvalid flag as 1
 * or 0. InitByXML finds each element by name under root, parses it back and wraps any failure in
 * one generic exception. The flag is the one field read leniently and never throws on its text.
 * Every other element must be present, and every numeric or date element must be well formed.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 表名：in_tally_serial_dept
    /// 说明：同时实现了XML创建和XML初始化类的功能
    /// 创建日期：2016-11-06
    /// </summary>
    public class InTallySerialDept
    {
        /// <summary>
        /// 流水号(主键)
        /// </summary>
        private decimal tally_serial;
        /// <summary>
        /// Read with decimal.Parse, which also accepts the current culture's group separators.
        /// Under a culture whose group separator is a comma, the text 1,200 becomes 1200.
        /// </summary>
        public decimal TallySerial
        {
            get { return tally_serial; }
            set { tally_serial = value; }
        }
        /// <summary>
        /// 医疗机构ID
        /// </summary>
        private string hospital_id;
        public string HospitalId
        {
            get { return hospital_id; }
            set { hospital_id = value; }
        }
        /// <summary>
        /// 操作员
        /// </summary>
        private string operator_id;
        public string OperatorId
        {
            get { return operator_id; }
            set { operator_id = value; }
        }
        /// <summary>
        /// 操作员科室
        /// </summary>
        private string operator_dept_id;
        public string OperatorDeptId
        {
            get { return operator_dept_id; }
            set { operator_dept_id = value; }
        }
        /// <summary>
        /// 票据种类
        /// </summary>
        private int tally_type;
        /// <summary>
        /// An int code that is round-tripped as given, with no range check on either side.
        /// </summary>
        public int TallyType
        {
            get { return tally_type; }
            set { tally_type = value; }
        }
        /// <summary>
        /// 票据号
        /// </summary>
        private string tally_code;
        public string TallyCode
        {
            get { return tally_code; }
            set { tally_code = value; }
        }
        /// <summary>
        /// 记账时间
        /// </summary>
        private DateTime tally_time;
        public DateTime TallyTime
        {
            get { return tally_time; }
            set { tally_time = value; }
        }
        /// <summary>
        /// 开始记账时间
        /// </summary>
        private DateTime begin_time;
        public DateTime BeginTime
        {
            get { return begin_time; }
            set { begin_time = value; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        private DateTime create_time;
        public DateTime CreateTime
        {
            get { return create_time; }
            set { create_time = value; }
        }
        /// <summary>
        /// 工作站ID
        /// </summary>
        private int workstation_id;
        public int WorkstationId
        {
            get { return workstation_id; }
            set { workstation_id = value; }
        }
        /// <summary>
        /// 序号
        /// </summary>
        private int tally_order;
        /// <summary>
        /// TallyOrder, BillOrderNo and DayNo are independent ints. Nothing here derives one from
        /// another or resets DayNo; each is written with ToString and read with int.Parse.
        /// </summary>
        public int TallyOrder
        {
            get { return tally_order; }
            set { tally_order = value; }
        }
        /// <summary>
        /// 票据基本号
        /// </summary>
        private string bill_code;
        public string BillCode
        {
            get { return bill_code; }
            set { bill_code = value; }
        }
        /// <summary>
        /// 序号
        /// </summary>
        private int bill_order_no;
        public int BillOrderNo
        {
            get { return bill_order_no; }
            set { bill_order_no = value; }
        }
        /// <summary>
        /// 日序号
        /// </summary>
        private int day_no;
        public int DayNo
        {
            get { return day_no; }
            set { day_no = value; }
        }
        /// <summary>
        /// 信息
        /// </summary>
        private string tally_info;
        public string TallyInfo
        {
            get { return tally_info; }
            set { tally_info = value; }
        }
        /// <summary>
        /// 作废
        /// </summary>
        private bool is_invalid;
        /// <summary>
        /// ToXML maps this flag explicitly to "1" or "0" instead of using bool.ToString, so the XML
        /// never contains True or False.
        /// </summary>
        public bool IsInvalid
        {
            get { return is_invalid; }
            set { is_invalid = value; }
        }
        /// <summary>
        /// 标记时间
        /// </summary>
        private DateTime flag_time;
        /// <summary>
        /// Like the other DateTime fields, an unset FlagTime is DateTime.MinValue. It is still
        /// formatted and passed to CreateSingleElement, and it parses back to the same value.
        /// </summary>
        public DateTime FlagTime
        {
            get { return flag_time; }
            set { flag_time = value; }
        }
        /// <summary>
        /// 记账时间(财务)
        /// </summary>
        private DateTime tally_time_finance;
        public DateTime TallyTimeFinance
        {
            get { return tally_time_finance; }
            set { tally_time_finance = value; }
        }
        /// <summary>
        /// 记账流水(财务)
        /// </summary>
        private decimal tally_serial_finance;
        public decimal TallySerialFinance
        {
            get { return tally_serial_finance; }
            set { tally_serial_finance = value; }
        }

        /// <summary>
        /// 将实体类转化为XML
        /// </summary>
        /// <returns>返回XmlDocument实体类</returns>
        public XmlDocument ToXML()
        {
            // Each call builds a new document. The declaration is appended first so that it
            // precedes the root element.
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode rootnode = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(rootnode, "TallySerial", this.TallySerial.ToString());
            XMLHelper.CreateSingleElement(rootnode, "HospitalId", this.HospitalId);
            XMLHelper.CreateSingleElement(rootnode, "OperatorId", this.OperatorId);
            XMLHelper.CreateSingleElement(rootnode, "OperatorDeptId", this.OperatorDeptId);
            XMLHelper.CreateSingleElement(rootnode, "TallyType", this.TallyType.ToString());
            XMLHelper.CreateSingleElement(rootnode, "TallyCode", this.TallyCode);
            XMLHelper.CreateSingleElement(rootnode, "TallyTime", this.TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootnode, "BeginTime", this.BeginTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootnode, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootnode, "WorkstationId", this.WorkstationId.ToString());
            XMLHelper.CreateSingleElement(rootnode, "TallyOrder", this.TallyOrder.ToString());
            XMLHelper.CreateSingleElement(rootnode, "BillCode", this.BillCode);
            XMLHelper.CreateSingleElement(rootnode, "BillOrderNo", this.BillOrderNo.ToString());
            XMLHelper.CreateSingleElement(rootnode, "DayNo", this.DayNo.ToString());
            XMLHelper.CreateSingleElement(rootnode, "TallyInfo", this.TallyInfo);
            // Writes the flag as "1" or "0". InitByXML compares against "1", so the two encodings
            // must change together.
            XMLHelper.CreateSingleElement(rootnode, "IsInvalid", this.IsInvalid==true?"1":"0");
            XMLHelper.CreateSingleElement(rootnode, "FlagTime", this.FlagTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootnode, "TallyTimeFinance", this.TallyTimeFinance.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootnode, "TallySerialFinance", this.TallySerialFinance.ToString());
            return xmldoc;
        }


        /// <summary>
        /// 使用XML初始化类
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // This lookup is outside the try. A null xmldoc throws an unwrapped
            // NullReferenceException here, while a document with no root fails on the first child
            // lookup inside the try.
            XmlNode rootnode = xmldoc.SelectSingleNode("/root");
            try
            {
                // Assignments run in this order and stop at the first failure. Properties set
                // before the failing element keep their new values, and the rest keep their old
                // ones.
                this.TallySerial = decimal.Parse(rootnode.SelectSingleNode("TallySerial").InnerText);
                this.HospitalId = rootnode.SelectSingleNode("HospitalId").InnerText;
                this.OperatorId = rootnode.SelectSingleNode("OperatorId").InnerText;
                this.OperatorDeptId = rootnode.SelectSingleNode("OperatorDeptId").InnerText;
                this.TallyType = int.Parse(rootnode.SelectSingleNode("TallyType").InnerText);
                this.TallyCode = rootnode.SelectSingleNode("TallyCode").InnerText;
                this.TallyTime = DateTime.ParseExact(rootnode.SelectSingleNode("TallyTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.BeginTime = DateTime.ParseExact(rootnode.SelectSingleNode("BeginTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.CreateTime = DateTime.ParseExact(rootnode.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.WorkstationId = int.Parse(rootnode.SelectSingleNode("WorkstationId").InnerText);
                this.TallyOrder = int.Parse(rootnode.SelectSingleNode("TallyOrder").InnerText);
                this.BillCode = rootnode.SelectSingleNode("BillCode").InnerText;
                // int.Parse rejects text with a decimal point and values beyond Int32 range such
                // as 2147483648. Either one aborts the rest of the initialization.
                this.BillOrderNo = int.Parse(rootnode.SelectSingleNode("BillOrderNo").InnerText);
                this.DayNo = int.Parse(rootnode.SelectSingleNode("DayNo").InnerText);
                this.TallyInfo = rootnode.SelectSingleNode("TallyInfo").InnerText;
                // Only the exact text "1" gives true. "0", "true", an empty element or " 1 " with
                // surrounding spaces all give false without an exception, unlike every other
                // numeric field here. A missing element still throws, because InnerText is read on
                // null.
                this.IsInvalid = rootnode.SelectSingleNode("IsInvalid").InnerText=="1"?true:false;
                this.FlagTime = DateTime.ParseExact(rootnode.SelectSingleNode("FlagTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.TallyTimeFinance = DateTime.ParseExact(rootnode.SelectSingleNode("TallyTimeFinance").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.TallySerialFinance = decimal.Parse(rootnode.SelectSingleNode("TallySerialFinance").InnerText);
            }
            catch
            {
                // Format, overflow and missing-node errors all collapse into this one message. No
                // inner exception is kept, so the caller cannot tell which element failed.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Returns true only after all nineteen assignments succeed. There is no false path, so
            // failure is signalled only by the exception.
            return true;
        }
    }
}

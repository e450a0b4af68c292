/*
 * Holds one tally record of seventeen values: serial, hospital, operator and department, type and
 * code, bill codes and counters, free-text info, an invalid flag and four timestamps. Each value
 * is kept in a private field behind a property. ToXML writes every value as a child of a root
 * element, and InitByXML reads the same names back. Both methods use one date pattern, decimal and
 * integer text, and 1 or 0 for the flag. Both methods format and parse with the current culture,
 * so the XML is meant to be read back on a machine with the same culture settings.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 金表，领取药品物资时用途为领取人的序号表
    /// </summary>
    public class InTallySerialFinance
    {
        #region 模型对象
        /// <value>TallySerial</value>
        public decimal TallySerial
        {
            get { return _tallyserial; }
            set { _tallyserial = value; }
        }

        /// <summary>
        /// 医疗机构ID
        /// </summary>
        /// <value>HospitalId</value>
        public string HospitalId
        {
            get { return _hospitalid; }
            set { _hospitalid = value; }
        }

        /// <summary>
        /// 当前核对人
        /// </summary>
        /// <value>OperatorId</value>
        public string OperatorId
        {
            get { return _operatorid; }
            set { _operatorid = value; }
        }

        /// <summary>
        /// 当前核对人所属科室
        /// </summary>
        /// <value>OperatorDeptId</value>
        public string OperatorDeptId
        {
            get { return _operatordeptid; }
            set { _operatordeptid = value; }
        }

        /// <summary>
        /// 核对类型见DICTTYPE表记载
        /// </summary>
        /// <value>TallyType</value>
        public int TallyType
        {
            // Backed by the field _talytype.
            get { return _talytype; }
            set { _talytype = value; }
        }

        /// <summary>
        /// 二维码内容或编码
        /// </summary>
        /// <value>TallyCode</value>
        public string TallyCode
        {
            get { return _tallycode; }
            set { _tallycode = value; }
        }

        /// <summary>
        /// 终审时间
        /// </summary>
        /// <value>TallyTime</value>
        public DateTime TallyTime
        {
            get { return _tallytime; }
            set { _tallytime = value; }
        }

        /// <summary>
        /// 最初确认时间
        /// </summary>
        /// <value>BeginTime</value>
        public DateTime BeginTime
        {
            get { return _begintime; }
            set { _begintime = value; }
        }

        /// <summary>
        /// 登记时间
        /// </summary>
        /// <value>CreateTime</value>
        public DateTime CreateTime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }

        /// <summary>
        /// 工作站记载
        /// </summary>
        /// <value>WorkstationId</value>
        public int WorkstationId
        {
            get { return _workstationid; }
            set { _workstationid = value; }
        }

        /// <summary>
        /// 核对序号，如一个摆药请领单核对两次
        /// </summary>
        /// <value>TallyOrder</value>
        public int TallyOrder
        {
            get { return _tallyorder; }
            set { _tallyorder = value; }
        }

        /// <summary>
        /// 票据号，如摆药请领单号、入库领药单号
        /// </summary>
        /// <value>BillCode</value>
        public string BillCode
        {
            get { return _billcode; }
            set { _billcode = value; }
        }

        /// <summary>
        /// 一位日帐号
        /// </summary>
        /// <value>BillOrderNo</value>
        public int BillOrderNo
        {
            get { return _billorderno; }
            set { _billorderno = value; }
        }

        /// <summary>
        /// 单号账号，表示从当日计数而来，如二维码中包含了，然后领用人应该叫该号
        /// </summary>
        /// <value>DayNo</value>
        public int DayNo
        {
            get { return _dayno; }
            set { _dayno = value; }
        }

        /// <summary>
        /// 终审信息
        /// </summary>
        /// <value>TallyInfo</value>
        public string TallyInfo
        {
            get { return _tallyinfo; }
            set { _tallyinfo = value; }
        }

        /// <summary>
        /// 是否无效
        /// </summary>
        /// <value>IsInvalid</value>
        public bool IsInvalid
        {
            get { return _isinvalid; }
            set { _isinvalid = value; }
        }

        /// <summary>
        /// 标记时间
        /// </summary>
        /// <value>FlagTime</value>
        public DateTime FlagTime
        {
            get { return _flagtime; }
            set { _flagtime = value; }
        }
        #endregion

        #region XML序列化相关

        /// <summary>
        /// 使用预留XML模块初始化实体类
        /// </summary>
        /// <param name="xmldoc">写有模型内容的XML</param>
        /// <returns>初始化标记，成功为true</returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A null document throws here, before the try. A document without a root element fails
            // on the first child lookup inside it.
            XmlNode xn = xmldoc.SelectSingleNode("/root");// 创建根节点
            try
            {
                // decimal.Parse follows the current culture, so the decimal separator in the text
                // must match the one that TallySerial.ToString produced in ToXML.
                TallySerial = decimal.Parse(xn.SelectSingleNode("TallySerial").InnerText);
                HospitalId = xn.SelectSingleNode("HospitalId").InnerText;
                OperatorId = xn.SelectSingleNode("OperatorId").InnerText;
                OperatorDeptId = xn.SelectSingleNode("OperatorDeptId").InnerText;
                TallyType = int.Parse(xn.SelectSingleNode("TallyType").InnerText);
                TallyCode = xn.SelectSingleNode("TallyCode").InnerText;
                // ParseExact needs exactly year-month-day, a space, and 24-hour time with seconds.
                // Text with milliseconds or a T separator throws and is wrapped below. The null
                // provider means the current culture is used.
                TallyTime = DateTime.ParseExact(xn.SelectSingleNode("TallyTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                BeginTime = DateTime.ParseExact(xn.SelectSingleNode("BeginTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                CreateTime = DateTime.ParseExact(xn.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                WorkstationId = int.Parse(xn.SelectSingleNode("WorkstationId").InnerText);
                TallyOrder = int.Parse(xn.SelectSingleNode("TallyOrder").InnerText);
                BillCode = xn.SelectSingleNode("BillCode").InnerText;
                BillOrderNo = int.Parse(xn.SelectSingleNode("BillOrderNo").InnerText);
                DayNo = int.Parse(xn.SelectSingleNode("DayNo").InnerText);
                TallyInfo = xn.SelectSingleNode("TallyInfo").InnerText;
                // True only for the exact text 1.
                IsInvalid = xn.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
                // This value is read last, so if its text is malformed, all sixteen other
                // properties have already been overwritten when the generic exception is thrown.
                FlagTime = DateTime.ParseExact(xn.SelectSingleNode("FlagTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
            }
            catch (Exception)
            {
                // The original exception is not passed on, so a bad date and a missing element
                // look the same to the caller.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Always true when reached; every failure path throws instead.
            return true;
        }

        /// <summary>
        /// 使用预留XML模块生成模型对应XmlDocument
        /// </summary>
        /// <returns>生成的XML</returns>
        public XmlDocument ToXML()
        {
            // A fresh document is built on each call, so changes to one result do not affect
            // another.
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);

            // 创建根节点
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));

            XmlNode rootNode = xmldoc.SelectSingleNode("/root");
            // Uses the current culture's default decimal format, which the decimal.Parse in
            // InitByXML expects.
            XMLHelper.CreateSingleElement(rootNode, "TallySerial", TallySerial.ToString());
            XMLHelper.CreateSingleElement(rootNode, "HospitalId", HospitalId);
            XMLHelper.CreateSingleElement(rootNode, "OperatorId", OperatorId);
            XMLHelper.CreateSingleElement(rootNode, "OperatorDeptId", OperatorDeptId);
            XMLHelper.CreateSingleElement(rootNode, "TallyType", TallyType.ToString());
            XMLHelper.CreateSingleElement(rootNode, "TallyCode", TallyCode);
            // The pattern keeps only whole seconds, so milliseconds are dropped. A time written
            // and then read back can compare unequal to the original.
            XMLHelper.CreateSingleElement(rootNode, "TallyTime", TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootNode, "BeginTime", BeginTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootNode, "CreateTime", CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootNode, "WorkstationId", WorkstationId.ToString());
            XMLHelper.CreateSingleElement(rootNode, "TallyOrder", TallyOrder.ToString());
            XMLHelper.CreateSingleElement(rootNode, "BillCode", BillCode);
            XMLHelper.CreateSingleElement(rootNode, "BillOrderNo", BillOrderNo.ToString());
            XMLHelper.CreateSingleElement(rootNode, "DayNo", DayNo.ToString());
            XMLHelper.CreateSingleElement(rootNode, "TallyInfo", TallyInfo);
            // Writes 1 or 0 to pair with the exact-1 check in InitByXML.
            XMLHelper.CreateSingleElement(rootNode, "IsInvalid", IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(rootNode, "FlagTime", FlagTime.ToString("yyyy-MM-dd HH:mm:ss"));

            return xmldoc;
        }

        #endregion

        #region 字段声明
        /// <summary>
        /// Fields are set only through the properties, with no validation. DateTime fields left
        /// unset hold DateTime.MinValue, which ToXML still writes in the pattern and InitByXML can
        /// parse back.
        /// </summary>
        private decimal _tallyserial;
        private string _hospitalid;
        private string _operatorid;
        private string _operatordeptid;
        /// <summary>
        /// Backing field of TallyType.
        /// </summary>
        private int _talytype;
        private string _tallycode;
        private DateTime _tallytime;
        private DateTime _begintime;
        private DateTime _createtime;
        private int _workstationid;
        private int _tallyorder;
        private string _billcode;
        private int _billorderno;
        private int _dayno;
        private string _tallyinfo;
        private bool _isinvalid;
        private DateTime _flagtime;



        #endregion
    }
}

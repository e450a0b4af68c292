/*
 * Frequency dictionary entry holding codes, flags and counts, created as the FREQUENCIES
 * dictionary kind. ToXML flattens every property into one text child of root, with booleans as "1"
 * or "0" and integers through ToString. InitByXML reads the same element names back, parsing each
 * integer with int.Parse or comparing a flag to "1". A document from ToXML carries all twelve
 * elements InitByXML expects, and any missing or unparsable element makes the whole load fail.
 */
using System;
using ZYUtilTools;
using System.Xml;

namespace SelbeNo.DICT
{
    /// <summary>
    /// 频次字典实体
    /// </summary>
    public class Frequencies : AbstractDictIntId
    {
        /// <summary>
        /// 频次编号
        /// </summary>
        private int frequencyId;

        /// <summary>
        /// 频次名称
        /// </summary>
        private string frequencyName;

        /// <summary>
        /// 输入码
        /// </summary>
        private string inputCode;

        /// <summary>
        /// 别名输入码
        /// </summary>
        private string otherCode;

        /// <summary>
        /// 拼音码
        /// </summary>
        private string fullCode;

        /// <summary>
        /// 是否失效
        /// </summary>
        private bool isInvalid;

        /// <summary>
        /// 每次使用次数
        /// </summary>
        private int countEverytime;

        /// <summary>
        /// 备注
        /// </summary>
        private string memo;

        /// <summary>
        /// 是否可见
        /// </summary>
        private bool isShow;

        /// <summary>
        /// 待执行天数
        /// </summary>
        private int execDays;

        /// <summary>
        /// 频次类型
        /// </summary>
        private int frequencyType;

        /// <summary>
        /// 排序编号
        /// </summary>
        private int orderNo;

        /// <summary>
        /// The parameterless constructor leaves FrequencyId at 0 and FrequencyName null until they
        /// are set or loaded from XML.
        /// </summary>
        public Frequencies()
            : base(HisDictType.FREQUENCIES)
        {
        }

        /// <summary>
        /// The id and name go to the base class and also set FrequencyId and FrequencyName.
        /// </summary>
        public Frequencies(int id, string name)
            : base(HisDictType.FREQUENCIES, id, name)
        {
            // These copies are separate from the base id and name; later changes through the
            // FrequencyId or FrequencyName setters or through InitByXML do not touch the base
            // values, so the two pairs can differ.
            this.frequencyId = id;
            this.frequencyName = name;
        }
        
        /// <summary>
		/// 频次编号
		/// </summary>
		public int FrequencyId
        {
            get { return this.frequencyId; }
            set { this.frequencyId = value; }
        }

        /// <summary>
        /// 频次名称
        /// </summary>
        public string FrequencyName
        {
            get { return this.frequencyName; }
            set { this.frequencyName = value; }
        }

        /// <summary>
        /// 输入码
        /// </summary>
        public string InputCode
        {
            get { return this.inputCode; }
            set { this.inputCode = value; }
        }

        /// <summary>
        /// 别名输入码
        /// </summary>
        public string OtherCode
        {
            get { return this.otherCode; }
            set { this.otherCode = value; }
        }

        /// <summary>
        /// 拼音码
        /// </summary>
        public string FullCode
        {
            get { return this.fullCode; }
            set { this.fullCode = value; }
        }

        /// <summary>
        /// 是否失效
        /// </summary>
        public bool IsInvalid
        {
            get { return this.isInvalid; }
            set { this.isInvalid = value; }
        }

        /// <summary>
        /// 每次使用次数
        /// </summary>
        public int CountEverytime
        {
            get { return this.countEverytime; }
            set { this.countEverytime = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Memo
        {
            get { return this.memo; }
            set { this.memo = value; }
        }

        /// <summary>
        /// 是否可见
        /// </summary>
        public bool IsShow
        {
            get { return this.isShow; }
            set { this.isShow = value; }
        }

        /// <summary>
        /// 待执行天数
        /// </summary>
        public int ExecDays
        {
            get { return this.execDays; }
            set { this.execDays = value; }
        }

        /// <summary>
        /// 频次类型
        /// </summary>
        public int FrequencyType
        {
            get { return this.frequencyType; }
            set { this.frequencyType = value; }
        }

        /// <summary>
        /// 排序编号
        /// </summary>
        public int OrderNo
        {
            get { return this.orderNo; }
            set { this.orderNo = value; }
        }


        /// <summary>
        /// Declaration and root are built by hand, then root is fetched again with the /root path,
        /// which returns the element just appended. Numbers are written with ToString and read back
        /// with int.Parse, both under the current culture.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new System.Xml.XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl); XmlNode root = xmldoc.CreateNode(XmlNodeType.Element, "root", null);
            xmldoc.AppendChild(root);
            XmlNode xn = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(xn, "FrequencyId", this.FrequencyId.ToString());
            XMLHelper.CreateSingleElement(xn, "FrequencyName", this.FrequencyName);
            XMLHelper.CreateSingleElement(xn, "InputCode", this.InputCode);
            XMLHelper.CreateSingleElement(xn, "OtherCode", this.OtherCode);
            XMLHelper.CreateSingleElement(xn, "FullCode", this.FullCode);
            // Booleans become "1" or "0"; InitByXML treats only the exact text "1" as true, so for
            // example "true" or " 1" would load as false.
            XMLHelper.CreateSingleElement(xn, "IsInvalid", this.IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(xn, "CountEverytime", this.CountEverytime.ToString());
            XMLHelper.CreateSingleElement(xn, "Memo", this.Memo);
            XMLHelper.CreateSingleElement(xn, "IsShow", this.IsShow ? "1" : "0");
            XMLHelper.CreateSingleElement(xn, "ExecDays", this.ExecDays.ToString());
            XMLHelper.CreateSingleElement(xn, "FrequencyType", this.FrequencyType.ToString());
            XMLHelper.CreateSingleElement(xn, "OrderNo", this.OrderNo.ToString());
            return xmldoc;
        }

        /// <summary>
        /// Each element is found by name under root, so element order does not matter, and with
        /// duplicate names the first match wins. A missing root or element gives a null node and a
        /// NullReferenceException, and bad numbers throw FormatException or OverflowException; the
        /// catch turns all of these into one generic exception, and properties assigned before the
        /// failure keep their new values. Returns true whenever it returns.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode xn = xmldoc.SelectSingleNode("/root");
            try
            {
                // Example: the text "3" parses to 3, while an empty element or "3.0" throws and
                // stops the rest of the load.
                this.FrequencyId = int.Parse(xn.SelectSingleNode("FrequencyId").InnerText);
                this.FrequencyName = xn.SelectSingleNode("FrequencyName").InnerText;
                this.InputCode = xn.SelectSingleNode("InputCode").InnerText;
                this.OtherCode = xn.SelectSingleNode("OtherCode").InnerText;
                this.FullCode = xn.SelectSingleNode("FullCode").InnerText;
                this.IsInvalid = xn.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
                this.CountEverytime = int.Parse(xn.SelectSingleNode("CountEverytime").InnerText);
                this.Memo = xn.SelectSingleNode("Memo").InnerText;
                this.IsShow = xn.SelectSingleNode("IsShow").InnerText == "1" ? true : false;
                this.ExecDays = int.Parse(xn.SelectSingleNode("ExecDays").InnerText);
                this.FrequencyType = int.Parse(xn.SelectSingleNode("FrequencyType").InnerText);
                // OrderNo is the last value read, so it is only set when every earlier element was
                // present and valid.
                this.OrderNo = int.Parse(xn.SelectSingleNode("OrderNo").InnerText);
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

/*
 * Describes one usage dictionary entry with an integer code, a name, two lookup codes, a display
 * order, a void flag and an extra code. It is built on AbstractDictIntId with the kind
 * HisDictType.Usage. ToXML writes each property declared here as a child of a new root element.
 * InitByXML finds each child by name and parses UsageId and OrderNo as integers and IsInvalid from
 * 1 or 0, copying the rest as text.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo.DICT
{
    /// <summary>
    /// 用法
    /// </summary>
    public class UsageClass : AbstractDictIntId
    {
        /// <summary>
        /// Only the dictionary kind reaches the base class, so UsageId stays zero and the strings
        /// stay null until they are set.
        /// </summary>
        public UsageClass()
            : base(HisDictType.Usage)
        { }

        /// <summary>
        /// The id and name go to the base dictionary class and also set UsageId and UsageName.
        /// </summary>
        public UsageClass(int id, string name)
            : base(HisDictType.Usage, id, name)
        { this.usageId = id; this.usageName = name; }

        /// <summary>
        /// 用法编码
        /// </summary>
        private int usageId;

        /// <summary>
        /// 用法编码
        /// </summary>
        public int UsageId
        {
            get { return usageId; }
            set { usageId = value; }
        }

        /// <summary>
        /// 用法名称
        /// </summary>
        private string usageName;

        /// <summary>
        /// 用法名称
        /// </summary>
        public string UsageName
        {
            get { return usageName; }
            set { usageName = value; }
        }

        /// <summary>
        /// 助记符
        /// </summary>
        private string inputCode;

        /// <summary>
        /// 助记符
        /// </summary>
        public string InputCode
        {
            get { return inputCode; }
            set { inputCode = value; }
        }

        /// <summary>
        /// 五笔
        /// </summary>
        private string fullCode;

        /// <summary>
        /// 五笔
        /// </summary>
        public string FullCode
        {
            get { return fullCode; }
            set { fullCode = value; }
        }

        /// <summary>
        /// 显示顺序
        /// </summary>
        private int orderNo;

        /// <summary>
        /// 显示顺序
        /// </summary>
        public int OrderNo
        {
            get { return orderNo; }
            set { orderNo = value; }
        }

        /// <summary>
        /// 是否作废
        /// </summary>
        private bool isInvalid;

        /// <summary>
        /// 是否作废
        /// </summary>
        public bool IsInvalid
        {
            get { return isInvalid; }
            set { isInvalid = value; }
        }

        /// <summary>
        /// 替换码 
        /// </summary>
        private string otherCode;

        /// <summary>
        /// 替换码 
        /// </summary>
        public string OtherCode
        {
            get { return otherCode; }
            set { otherCode = value; }
        }

        /// <summary>
        /// 输出属性到xml
        /// </summary>
        public XmlDocument ToXML()
        {
            // Each call builds a fresh document from the current property values.
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmldecl);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode rdata = doc.SelectSingleNode("/root");
            // UsageId is written with the default integer format, so 7 becomes the text 7, and
            // int.Parse in InitByXML gives back 7.
            XMLHelper.CreateSingleElement(rdata, "UsageId", this.UsageId.ToString());
            XMLHelper.CreateSingleElement(rdata, "UsageName", this.UsageName);
            XMLHelper.CreateSingleElement(rdata, "InputCode", this.InputCode);
            XMLHelper.CreateSingleElement(rdata, "FullCode", this.FullCode);
            XMLHelper.CreateSingleElement(rdata, "OrderNo", this.OrderNo.ToString());
            // IsInvalid is stored as 1 or 0, not as True or False.
            XMLHelper.CreateSingleElement(rdata, "IsInvalid", this.IsInvalid ? "1" : "0");
            // OtherCode is passed to the helper as it is, with no conversion.
            XMLHelper.CreateSingleElement(rdata, "OtherCode", this.OtherCode);
            return doc;
        }

        /// <summary>
        /// 用XML装载属性
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // This lookup is outside the try, so a null xmldoc throws unwrapped. A missing root
            // gives null and fails at the next line, inside the try.
            XmlNode rdata = xmldoc.SelectSingleNode("/root");
            try
            {
                // A missing UsageId element, an empty one, or text such as 7.0 makes this throw
                // before any property changes.
                this.UsageId = int.Parse(rdata.SelectSingleNode("UsageId").InnerText);
                this.UsageName = rdata.SelectSingleNode("UsageName").InnerText;
                this.InputCode = rdata.SelectSingleNode("InputCode").InnerText;
                this.FullCode = rdata.SelectSingleNode("FullCode").InnerText;
                // A failure from here on leaves UsageId, UsageName, InputCode and FullCode already
                // overwritten.
                this.OrderNo = int.Parse(rdata.SelectSingleNode("OrderNo").InnerText);
                // Only the exact text 1 counts as true; every other text gives false.
                this.IsInvalid = rdata.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
                this.OtherCode = rdata.SelectSingleNode("OtherCode").InnerText;
            }
            catch
            {
                // Every failure inside the try is replaced by this Exception with a fixed message,
                // so the original exception's type is lost to the caller.
                throw new Exception("使用XML初始化实体类失败");

            }
            // Reached only when all reads succeed; failure is signalled only by the exception
            // above.
            return true;
        }
    }
}

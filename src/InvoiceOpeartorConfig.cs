/*
 * Holds one invoice number segment setting: a start, end and current number, an operator, a
 * prefix, a type and a current flag. ToXML writes each property as a child element of a root
 * element named root. InitByXML reads the values back by name into the same instance and throws a
 * single generic exception on any failure.
 */
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 发票号段配置实体类
    /// </summary>
    public class InvoiceOpeartorConfig
    {
        private int invoiceConfigId;

        /// <summary>
        /// 号段编匹配Id
        /// </summary>
        public int InvoiceConfigId
        {
            get { return invoiceConfigId; }
            set { invoiceConfigId = value; }
        }

        /// <summary>
        /// Begincode, Endcode and Currentcode are decimal, so digit strings beyond int range
        /// survive. For example, 12345678901 is written as "12345678901" and decimal.Parse returns
        /// it exactly. Neither method relates the three values to each other; ToXML writes and
        /// InitByXML accepts whatever they hold.
        /// </summary>
        private decimal begincode;

        /// <summary>
        /// 起始号码
        /// </summary>
        public decimal Begincode
        {
            get { return begincode; }
            set { begincode = value; }
        }

        private decimal endcode;

        /// <summary>
        /// 终止号码
        /// </summary>
        public decimal Endcode
        {
            get { return endcode; }
            set { endcode = value; }
        }

        private string operatorId;

        /// <summary>
        /// 操作员ID
        /// </summary>
        public string OperatorId
        {
            get { return operatorId; }
            set { operatorId = value; }
        }

        private decimal currentcode;

        /// <summary>
        /// 当前号码
        /// </summary>
        public decimal Currentcode
        {
            get { return currentcode; }
            set { currentcode = value; }
        }

        /// <summary>
        /// An int rather than a bool, so ToXML writes its digits and any value, 2 for instance,
        /// comes back unchanged instead of collapsing to "1"/"0".
        /// </summary>
        private int flagCurrent;

        /// <summary>
        /// 是否为当前
        /// </summary>
        public int FlagCurrent
        {
            get { return flagCurrent; }
            set { flagCurrent = value; }
        }

        /// <summary>
        /// Free text copied through InnerText, so it cannot fail to parse once its element exists.
        /// </summary>
        private string prefix;

        /// <summary>
        /// 前缀
        /// </summary>
        public string Prefix
        {
            get { return prefix; }
            set { prefix = value; }
        }

        private int invoiceType;

        /// <summary>
        /// 类型  
        /// </summary>
        public int InvoiceType
        {
            get { return invoiceType; }
            set { invoiceType = value; }
        }

        private string hospitalId;

        /// <summary>
        /// 医院ID
        /// </summary>
        public string HospitalId
        {
            get { return hospitalId; }
            set { hospitalId = value; }
        }

        /// <summary>
        /// XML处理
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            // The declaration goes in first, then the root, which is fetched back by the path
            // /root as the parent for every value.
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmlnode = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmlnode);

            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = xmldoc.SelectSingleNode("/root");

            XMLHelper.CreateSingleElement(root, "InvoiceConfigId", InvoiceConfigId.ToString());
            XMLHelper.CreateSingleElement(root, "Begincode", Begincode.ToString());
            XMLHelper.CreateSingleElement(root, "Endcode", Endcode.ToString());
            XMLHelper.CreateSingleElement(root, "OperatorId", OperatorId);
            XMLHelper.CreateSingleElement(root, "Currentcode", Currentcode.ToString());
            XMLHelper.CreateSingleElement(root, "FlagCurrent", FlagCurrent.ToString());
            XMLHelper.CreateSingleElement(root, "Prefix", Prefix);
            XMLHelper.CreateSingleElement(root, "InvoiceType", InvoiceType.ToString());
            XMLHelper.CreateSingleElement(root, "HospitalId", HospitalId);

            return xmldoc;
        }

        /// <summary>
        /// 使用XML初始化
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // This lookup is outside the try, so a null xmldoc throws an unwrapped
            // NullReferenceException. Every failure below, including a missing element or root, is
            // rethrown as the generic exception.
            XmlNode XN_root = xmldoc.SelectSingleNode("/root");
            try
            {
                // Assignments happen in order, so a failure at InvoiceType leaves the seven
                // earlier properties already overwritten.
                InvoiceConfigId = int.Parse(XN_root.SelectSingleNode("InvoiceConfigId").InnerText);
                // decimal.Parse follows the current culture, so the reader needs the same decimal
                // separator and digit grouping as the writer.
                Begincode = decimal.Parse(XN_root.SelectSingleNode("Begincode").InnerText);
                Endcode = decimal.Parse(XN_root.SelectSingleNode("Endcode").InnerText);
                OperatorId = XN_root.SelectSingleNode("OperatorId").InnerText;
                Currentcode = decimal.Parse(XN_root.SelectSingleNode("Currentcode").InnerText);
                FlagCurrent = int.Parse(XN_root.SelectSingleNode("FlagCurrent").InnerText);
                Prefix = XN_root.SelectSingleNode("Prefix").InnerText;
                InvoiceType = int.Parse(XN_root.SelectSingleNode("InvoiceType").InnerText);
                HospitalId = XN_root.SelectSingleNode("HospitalId").InnerText;
            }
            catch
            {
                throw new System.Exception("使用XML初始化实体类失败");
            }
            // The method either returns true or throws; there is no false result.
            return true;
        }
    }
}

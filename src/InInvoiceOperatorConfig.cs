/*
 * Records one operator's invoice configuration: an id, operator and hospital ids, and three
 * parallel number ranges (bill, prepay and pledge). Each range has a begin code, end code, current
 * code and text prefix. ToXML writes all fifteen properties as text children of a single "root"
 * element. InitByXML reads them back by the same names, parsing InvoiceConfigId with int.Parse and
 * the codes with decimal.Parse, and taking the ids and prefixes as raw InnerText. The class
 * enforces no relation inside a range, such as begin not exceeding end or the current code lying
 * between them.
 */
using System;
using System.Xml;
using ZYUtilTools;
/*************************************************************************************

*类      名：InInvoiceOperatorConfig

* 说      明：住院结算票据配置操作员表，用于记录住院结算票据操作员所领票据段、离院预交金票据段等。

**************************************************************************************/


namespace SelbeNo
{
    /// <summary>
    /// 住院结算票据配置操作员表，用于记录住院结算票据操作员所领票据段、离院预交金票据段等。
    /// </summary>
    public class InInvoiceOperatorConfig
    {
        /// <summary>
        /// InvoiceConfigId is an int, so InitByXML's int.Parse rejects a value with a decimal point
        /// or one beyond Int32 range, while the decimal codes accept both.
        /// </summary>
        private int _InvoiceConfigId;

        public int InvoiceConfigId
        {
            get { return _InvoiceConfigId; }
            set { _InvoiceConfigId = value; }
        }
        private string _OperatorId;

        public string OperatorId
        {
            get { return _OperatorId; }
            set { _OperatorId = value; }
        }
        private string _HospitalId;

        public string HospitalId
        {
            get { return _HospitalId; }
            set { _HospitalId = value; }
        }
        /// <summary>
        /// The codes are decimals, which hold up to 28 significant digits exactly, so long code
        /// numbers go through ToString and Parse without the rounding a double would bring.
        /// </summary>
        private decimal _BeginBillCode;

        public decimal BeginBillCode
        {
            get { return _BeginBillCode; }
            set { _BeginBillCode = value; }
        }
        private decimal _EndBillCode;

        public decimal EndBillCode
        {
            get { return _EndBillCode; }
            set { _EndBillCode = value; }
        }
        private decimal _BillCode;

        public decimal BillCode
        {
            get { return _BillCode; }
            set { _BillCode = value; }
        }
        private string _BillPrefix;

        public string BillPrefix
        {
            get { return _BillPrefix; }
            set { _BillPrefix = value; }
        }
        private decimal _BeginPrepayCode;

        public decimal BeginPrepayCode
        {
            get { return _BeginPrepayCode; }
            set { _BeginPrepayCode = value; }
        }
        private decimal _EndPrepayCode;

        public decimal EndPrepayCode
        {
            get { return _EndPrepayCode; }
            set { _EndPrepayCode = value; }
        }
        private decimal _PrepayCode;

        public decimal PrepayCode
        {
            get { return _PrepayCode; }
            set { _PrepayCode = value; }
        }
        private string _PrepayPrefix;

        public string PrepayPrefix
        {
            get { return _PrepayPrefix; }
            set { _PrepayPrefix = value; }
        }
        private decimal _BeginPledgeCode;

        public decimal BeginPledgeCode
        {
            get { return _BeginPledgeCode; }
            set { _BeginPledgeCode = value; }
        }
        private decimal _EndPledgeCode;

        public decimal EndPledgeCode
        {
            get { return _EndPledgeCode; }
            set { _EndPledgeCode = value; }
        }
        private decimal _PledgeCode;

        public decimal PledgeCode
        {
            get { return _PledgeCode; }
            set { _PledgeCode = value; }
        }
        private string _PledgePrefix;

        public string PledgePrefix
        {
            get { return _PledgePrefix; }
            set { _PledgePrefix = value; }
        }
        /// <summary>
        /// 序列化为XML
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            // A fresh document is built on each call, so the returned XmlDocument is independent
            // of earlier calls, and changing it does not touch this object.
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null)); //创建节点
            XmlNode root = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "InvoiceConfigId", InvoiceConfigId.ToString());
            XMLHelper.CreateSingleElement(root, "OperatorId", OperatorId);
            XMLHelper.CreateSingleElement(root, "HospitalId", HospitalId);
            // Each decimal goes through ToString with the current culture; for example, 1000.50
            // becomes "1000.50" under a culture using '.'. InitByXML's decimal.Parse reads it back
            // with the same culture, scale included.
            XMLHelper.CreateSingleElement(root, "BeginBillCode", BeginBillCode.ToString());
            XMLHelper.CreateSingleElement(root, "EndBillCode", EndBillCode.ToString());
            XMLHelper.CreateSingleElement(root, "BillCode", BillCode.ToString());
            // Prefixes are passed on as they are, and InitByXML takes InnerText without trimming,
            // so any surrounding spaces are not removed on the way back in.
            XMLHelper.CreateSingleElement(root, "BillPrefix", BillPrefix);
            XMLHelper.CreateSingleElement(root, "BeginPrepayCode", BeginPrepayCode.ToString());
            XMLHelper.CreateSingleElement(root, "EndPrepayCode", EndPrepayCode.ToString());
            XMLHelper.CreateSingleElement(root, "PrepayCode", PrepayCode.ToString());
            XMLHelper.CreateSingleElement(root, "PrepayPrefix", PrepayPrefix);
            XMLHelper.CreateSingleElement(root, "BeginPledgeCode", BeginPledgeCode.ToString());
            XMLHelper.CreateSingleElement(root, "EndPledgeCode", EndPledgeCode.ToString());
            XMLHelper.CreateSingleElement(root, "PledgeCode", PledgeCode.ToString());
            XMLHelper.CreateSingleElement(root, "PledgePrefix", PledgePrefix);

            return xmldoc;
        }
        /// <summary>
        /// 初始化实体
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A missing root or any missing element leads to a null node inside the try. The
            // caller then gets the generic exception with no inner exception and no sign of which
            // of the fifteen values failed.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                this.InvoiceConfigId = int.Parse(root.SelectSingleNode("InvoiceConfigId").InnerText);
                this.OperatorId = root.SelectSingleNode("OperatorId").InnerText;
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
                // Reading proceeds in document order, so a failure part way leaves earlier
                // properties overwritten and later ones unchanged. After the exception the object
                // can hold a mix of old and new values.
                this.BeginBillCode = decimal.Parse(root.SelectSingleNode("BeginBillCode").InnerText);
                this.EndBillCode = decimal.Parse(root.SelectSingleNode("EndBillCode").InnerText);
                this.BillCode = decimal.Parse(root.SelectSingleNode("BillCode").InnerText);
                this.BillPrefix = root.SelectSingleNode("BillPrefix").InnerText;
                this.BeginPrepayCode = decimal.Parse(root.SelectSingleNode("BeginPrepayCode").InnerText);
                this.EndPrepayCode = decimal.Parse(root.SelectSingleNode("EndPrepayCode").InnerText);
                this.PrepayCode = decimal.Parse(root.SelectSingleNode("PrepayCode").InnerText);
                this.PrepayPrefix = root.SelectSingleNode("PrepayPrefix").InnerText;
                this.BeginPledgeCode = decimal.Parse(root.SelectSingleNode("BeginPledgeCode").InnerText);
                this.EndPledgeCode = decimal.Parse(root.SelectSingleNode("EndPledgeCode").InnerText);
                this.PledgeCode = decimal.Parse(root.SelectSingleNode("PledgeCode").InnerText);
                this.PledgePrefix = root.SelectSingleNode("PledgePrefix").InnerText;
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            // true is returned only after all fifteen values have been read; no path returns
            // false.
            return true;
        }
    }
}

/*
 * Holds one registration record and converts it to and from XML. ToXML builds a document with an
 * XML declaration and a single root element that has one child element per property. InitByXML
 * reads those same element names back from under /root. Both methods use the same text formats:
 * dates as yyyy-MM-dd HH:mm:ss, booleans as "1"/"0", and numbers through default ToString/Parse.
 * Because of this, renaming an element or changing a format in one method requires the same change
 * in the other.
 */
using System;
using ZYUtilTools;
using System.Xml;

namespace SelbeNo
{
    /// <summary>
    /// A plain data holder. Every property is a direct get/set over its backing field, with no
    /// validation, so values such as negative ids or unknown codes are stored as given.
    /// </summary>
    public class RegisterInfo
    {
        private decimal _registerid;//挂号流水号

        public decimal RegisterId
        {
            get { return _registerid; }
            set { _registerid = value; }
        }
        private decimal _outpatid;//门诊就诊序号

        public decimal OutPatId
        {
            get { return _outpatid; }
            set { _outpatid = value; }
        }
        private DateTime _registertime;//挂号时间

        public DateTime RegisterTime
        {
            get { return _registertime; }
            set { _registertime = value; }
        }
        private string _deptid;//科室编码

        public string DeptId
        {
            get { return _deptid; }
            set { _deptid = value; }
        }
        private string _docid;//专家医生编码

        public string DocId
        {
            get { return _docid; }
            set { _docid = value; }
        }
        private int _registerclassid;//挂号类别

        public int RegisterClassId
        {
            get { return _registerclassid; }
            set { _registerclassid = value; }
        }
        private int _outemrclassid;//门诊诊查费项目

        public int OutEmrClassId
        {
            get { return _outemrclassid; }
            set { _outemrclassid = value; }
        }
        private string _operatorid;//经办人ID

        public string OperatorId
        {
            get { return _operatorid; }
            set { _operatorid = value; }
        }
        private string _operatordeptid;//经办科室编码

        public string OperatorDeptId
        {
            get { return _operatordeptid; }
            set { _operatordeptid = value; }
        }
        private string _outemrcode;//门诊诊查费代码

        public string OutEmrCode
        {
            get { return _outemrcode; }
            set { _outemrcode = value; }
        }
        private decimal _emrcharge;//实收诊查费

        public decimal EmrCharge
        {
            get { return _emrcharge; }
            set { _emrcharge = value; }
        }
        private bool _isfirst;//是否初诊

        public bool IsFirst
        {
            get { return _isfirst; }
            set { _isfirst = value; }
        }
        private decimal _invoiceid;//发票号

        public decimal InvoiceId
        {
            get { return _invoiceid; }
            set { _invoiceid = value; }
        }
        private DateTime _tallytime;//入账时间

        public DateTime TallyTime
        {
            get { return _tallytime; }
            set { _tallytime = value; }
        }
        private bool _isinvalid;//是否有效的挂号记录

        public bool IsInvalid
        {
            get { return _isinvalid; }
            set { _isinvalid = value; }
        }
        private int _registertypeid;//挂号类型ID

        public int RegisterTypeId
        {
            get { return _registertypeid; }
            set { _registertypeid = value; }
        }
        private string _hospitalid;//医院ID

        public string HospitalId
        {
            get { return _hospitalid; }
            set { _hospitalid = value; }
        }
        /// <summary>
        /// Stored as a bare int rather than an enum, so any integer is accepted. It is also written
        /// to and read from XML unchanged.
        /// </summary>
        private int _registerstatus;//挂号状态(0.未挂号1.已挂号2.已退号3.已结算)

        public int RegisterStatus
        {
            get { return _registerstatus; }
            set { _registerstatus = value; }
        }
        private int _registersource;//挂号来源（0.自助终端 1.医院自助挂号（微信、支付宝） 2.护士站挂号）

        public int RegisterSource
        {
            get { return _registersource; }
            set { _registersource = value; }
        }

        /// <summary>
        /// Only TallyTime gets a default, which is the local current time. The other DateTime field
        /// keeps default(DateTime), so an unset RegisterTime serializes as "0001-01-01 00:00:00".
        /// </summary>
        public RegisterInfo()
        {
            TallyTime = DateTime.Now;
        }

        #region XML操作

        /// <summary>
        /// 将实体转换为XML
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            // A new document is built on every call, so the returned XmlDocument is not shared
            // with the entity.
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration decl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(decl);

            XmlNode root = xmldoc.CreateNode(XmlNodeType.Element, "root", null);
            xmldoc.AppendChild(root);
            // Re-selects the root element that was just appended. It is the same node as root, and
            // all child elements are attached under it.
            XmlNode nodeRoot = xmldoc.SelectSingleNode("/root");

            // The element order here is the order of the output document. InitByXML looks elements
            // up by name, so the order does not matter when reading back.
            XMLHelper.CreateSingleElement(nodeRoot, "RegisterId", this.RegisterId.ToString());//挂号流水号

            XMLHelper.CreateSingleElement(nodeRoot, "OutPatId", this.OutPatId.ToString());//门诊就诊序号

            // Seconds precision only. Milliseconds are dropped, so a round trip through XML
            // truncates RegisterTime and TallyTime to whole seconds.
            XMLHelper.CreateSingleElement(nodeRoot, "RegisterTime", this.RegisterTime.ToString("yyyy-MM-dd HH:mm:ss"));//挂号时间

            // String properties are passed through as-is, without formatting. Numeric ids are
            // converted to text with ToString first.
            XMLHelper.CreateSingleElement(nodeRoot, "DeptId", this.DeptId);//科室编码

            XMLHelper.CreateSingleElement(nodeRoot, "DocId", this.DocId);//专家医生编码

            XMLHelper.CreateSingleElement(nodeRoot, "RegisterClassId", this.RegisterClassId.ToString());//挂号类别

            XMLHelper.CreateSingleElement(nodeRoot, "OutEmrClassId", this.OutEmrClassId.ToString());//门诊诊查费项目

            XMLHelper.CreateSingleElement(nodeRoot, "OperatorId", this.OperatorId);//经办人ID

            XMLHelper.CreateSingleElement(nodeRoot, "OperatorDeptId", this.OperatorDeptId);//经办科室编码

            XMLHelper.CreateSingleElement(nodeRoot, "OutEmrCode", this.OutEmrCode);//门诊诊查费代码

            // decimal.ToString uses the current culture's decimal separator. InitByXML parses with
            // decimal.Parse, which also uses the current culture, so the text matches when both
            // sides run under the same culture.
            XMLHelper.CreateSingleElement(nodeRoot, "EmrCharge", this.EmrCharge.ToString());//实收诊查费

            // Booleans become "1" for true and "0" for false. InitByXML treats only the exact text
            // "1" as true.
            XMLHelper.CreateSingleElement(nodeRoot, "IsFirst", this.IsFirst ? "1" : "0");//是否初诊

            XMLHelper.CreateSingleElement(nodeRoot, "InvoiceId", this.InvoiceId.ToString());//发票号

            XMLHelper.CreateSingleElement(nodeRoot, "TallyTime", this.TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));//入账时间

            XMLHelper.CreateSingleElement(nodeRoot, "IsInvalid", this.IsInvalid ? "1" : "0");//是否有效的挂号记录

            XMLHelper.CreateSingleElement(nodeRoot, "RegisterTypeId", this.RegisterTypeId.ToString());//挂号类型ID

            XMLHelper.CreateSingleElement(nodeRoot, "HospitalId", this.HospitalId);//医院ID

            XMLHelper.CreateSingleElement(nodeRoot, "RegisterStatus", this.RegisterStatus.ToString());//挂号状态(0.未挂号1.已挂号2.已退号3.已结算)

            XMLHelper.CreateSingleElement(nodeRoot, "RegisterSource", this.RegisterSource.ToString());//挂号来源（0.自助终端 1.医院自助挂号（微信、支付宝） 2.护士站挂号）

            return xmldoc;
        }

        /// <summary>
        /// 使用XML初始化挂号信息
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public Boolean InitByXML(XmlDocument xmldoc)
        {
            // If the document has no /root element, root is null. The first dereference inside the
            // try then throws, and that error is reported as the same generic failure.
            XmlNode root = xmldoc.SelectSingleNode("/root");

            // A missing element makes SelectSingleNode return null, and a malformed number or date
            // makes Parse or ParseExact throw. Either one ends the block at that point. Properties
            // assigned before the failing line keep their new values, and later ones keep their
            // old values.
            try
            {
                this.RegisterId = decimal.Parse(root.SelectSingleNode("RegisterId").InnerText);//挂号流水号

                this.OutPatId = decimal.Parse(root.SelectSingleNode("OutPatId").InnerText);//门诊就诊序号

                // The format string must match the one used in ToXML exactly. For example,
                // "12:05:09" parses, but "12:5:09" or a value with milliseconds throws.
                this.RegisterTime = DateTime.ParseExact(root.SelectSingleNode("RegisterTime").InnerText, "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.CurrentCulture);//挂号时间

                this.DeptId = root.SelectSingleNode("DeptId").InnerText;//科室编码

                this.DocId = root.SelectSingleNode("DocId").InnerText;//专家医生编码

                this.RegisterClassId = int.Parse(root.SelectSingleNode("RegisterClassId").InnerText);//挂号类别

                this.OutEmrClassId = int.Parse(root.SelectSingleNode("OutEmrClassId").InnerText);//门诊诊查费项目

                this.OperatorId = root.SelectSingleNode("OperatorId").InnerText;//经办人ID

                this.OperatorDeptId = root.SelectSingleNode("OperatorDeptId").InnerText;//经办科室编码

                this.OutEmrCode = root.SelectSingleNode("OutEmrCode").InnerText;//门诊诊查费代码

                this.EmrCharge = decimal.Parse(root.SelectSingleNode("EmrCharge").InnerText);//实收诊查费

                // Any text other than exactly "1" gives false. That includes "true", "0", and an
                // empty element.
                this.IsFirst = root.SelectSingleNode("IsFirst").InnerText == "1" ? true : false;//是否初诊

                this.InvoiceId = decimal.Parse(root.SelectSingleNode("InvoiceId").InnerText);//发票号

                this.TallyTime = DateTime.ParseExact(root.SelectSingleNode("TallyTime").InnerText, "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.CurrentCulture);//入账时间

                this.IsInvalid = root.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;//是否有效的挂号记录

                this.RegisterTypeId = int.Parse(root.SelectSingleNode("RegisterTypeId").InnerText);//挂号类型ID

                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;//医院ID

                this.RegisterStatus = int.Parse(root.SelectSingleNode("RegisterStatus").InnerText);//挂号状态(0.未挂号1.已挂号2.已退号3.已结算)

                this.RegisterSource = int.Parse(root.SelectSingleNode("RegisterSource").InnerText);//挂号来源（0.自助终端 1.医院自助挂号（微信、支付宝） 2.护士站挂号）

            }
            catch
            {
                // The original exception and its details are discarded. Callers only see this
                // fixed message, whatever field or parse step failed.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Reached only when every field parsed. Failure never returns false; it throws
            // instead.
            return true;

        }


        #endregion


    }
}

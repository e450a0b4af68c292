/*
 * Holds one refund record that ties three invoice serials to an operator, department, time,
 * executed flag and pharmacy, and converts it to and from a flat XML document. ToXML and InitByXML
 * use the same element names, equal to the property names, so the two must be changed together.
 */
using System;

namespace SelbeNo
{
    public class Refund
    {
        #region Model
        /// <summary>
        /// Backing fields start at 0, null, false and DateTime.MinValue. Nothing checks that the
        /// three invoice serials are set or differ.
        /// </summary>
        private decimal _refundid;
        private decimal _invoiceid;
        private decimal _reverseinvoiceid;
        private decimal _newinvoiceid;
        private string _operatorid;
        private string _operatordeptid;
        private DateTime _createtime;
        private bool _isexe;
        private string _outpharmacyid;
        /// <summary>
        /// 退费流水
        /// </summary>
        public decimal RefundId
        {
            set { _refundid = value; }
            get { return _refundid; }
        }
        /// <summary>
        /// 发票流水
        /// </summary>
        public decimal InvoiceId
        {
            set { _invoiceid = value; }
            get { return _invoiceid; }
        }
        /// <summary>
        /// 源发票流水
        /// </summary>
        public decimal ReverseInvoiceId
        {
            set { _reverseinvoiceid = value; }
            get { return _reverseinvoiceid; }
        }
        /// <summary>
        /// 新生成发票流水
        /// </summary>
        public decimal NewInvoiceId
        {
            set { _newinvoiceid = value; }
            get { return _newinvoiceid; }
        }
        /// <summary>
        /// 退费员工ID
        /// </summary>
        public string OperatorId
        {
            set { _operatorid = value; }
            get { return _operatorid; }
        }
        /// <summary>
        /// 退费科室
        /// </summary>
        public string OperatorDeptId
        {
            set { _operatordeptid = value; }
            get { return _operatordeptid; }
        }
        /// <summary>
        /// 退费时间
        /// </summary>
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        /// <summary>
        /// 是否已执行
        /// </summary>
        public bool IsExe
        {
            set { _isexe = value; }
            get { return _isexe; }
        }
        /// <summary>
        /// 领药药房
        /// </summary>
        public string OutPharmacyId
        {
            set { _outpharmacyid = value; }
            get { return _outpharmacyid; }
        }
        #endregion

        /// <summary>
        /// XML序列化
        /// </summary>
        public System.Xml.XmlDocument ToXML()
        {
            System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
            System.Xml.XmlDeclaration xdecl;
            xdecl = xdoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xdoc.AppendChild(xdecl);
            xdoc.AppendChild(xdoc.CreateNode(System.Xml.XmlNodeType.Element, "root", null));
            System.Xml.XmlNode rootNode = xdoc.SelectSingleNode("/root");
            // The three invoice serials are written with default decimal ToString in the current
            // culture, and decimal.Parse must read them back under the same culture.
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "RefundId", this.RefundId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "InvoiceId", this.InvoiceId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "ReverseInvoiceId", this.ReverseInvoiceId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "NewInvoiceId", this.NewInvoiceId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "OperatorId", this.OperatorId);
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "OperatorDeptId", this.OperatorDeptId);
            // This pattern keeps only whole seconds of CreateTime, and an unset value round-trips
            // as DateTime.MinValue.
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            // IsExe is stored as 1 or 0 rather than as True or False.
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "IsExe", this.IsExe ? "1" : "0");
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "OutPharmacyId", this.OutPharmacyId);
            return xdoc;
        }
        /// <summary>
        /// XML的载入
        /// </summary>
        public bool InitByXML(System.Xml.XmlDocument xmldoc)
        {
            // With no root element this is null, and the first lookup in the try throws into the
            // catch below.
            System.Xml.XmlNode rootNode = xmldoc.SelectSingleNode("/root");
            try
            {
                // Properties are overwritten in order, so a failure partway leaves earlier ones
                // set from this document and later ones as they were.
                this.RefundId = decimal.Parse(rootNode.SelectSingleNode("RefundId").InnerText);
                this.InvoiceId = decimal.Parse(rootNode.SelectSingleNode("InvoiceId").InnerText);
                this.ReverseInvoiceId = decimal.Parse(rootNode.SelectSingleNode("ReverseInvoiceId").InnerText);
                this.NewInvoiceId = decimal.Parse(rootNode.SelectSingleNode("NewInvoiceId").InnerText);
                // OperatorId, OperatorDeptId and OutPharmacyId come from InnerText, so an empty
                // element gives an empty string.
                this.OperatorId = rootNode.SelectSingleNode("OperatorId").InnerText;
                this.OperatorDeptId = rootNode.SelectSingleNode("OperatorDeptId").InnerText;
                this.CreateTime = DateTime.ParseExact(rootNode.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                // Only the exact text 1 sets IsExe to true; any other text, including an empty
                // element, sets false.
                this.IsExe = (rootNode.SelectSingleNode("IsExe").InnerText == "1" ? true : false);
                this.OutPharmacyId = rootNode.SelectSingleNode("OutPharmacyId").InnerText;
            }
            catch
            {
                // Every failure type becomes this one Exception with a fixed message. A successful
                // read returns true, so false is never returned.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

/*
 * Holds one diagnosis record (codes, name, input code, an invalid flag, an order number and an id)
 * and converts it to and from a flat XML document with one child per property under "root". ToXML
 * writes every property as text, encoding IsInvalid as "1" or "0". InitByXML reads the same names
 * back in the same order, parsing OrderNo and DiagnosisId as decimal. Any missing element or
 * unparsable number makes InitByXML throw a generic exception after the properties read so far
 * have been assigned.
 */
using System;
using System.Xml;
using ZYUtilTools;

/*************************************************************************************

*类      名：DiagNoSis

* 说      明：诊断号序表

**************************************************************************************/


namespace SelbeNo
{
    /// <summary>
    /// 诊断号序表
    /// </summary>
    public class DiagNoSis
    {
        private string _DiagnosisCode;

        public string DiagnosisCode
        {
            get { return _DiagnosisCode; }
            set { _DiagnosisCode = value; }
        }
        private string _DiagnosisName;

        public string DiagnosisName
        {
            get { return _DiagnosisName; }
            set { _DiagnosisName = value; }
        }
        private string _InputCode;

        public string InputCode
        {
            get { return _InputCode; }
            set { _InputCode = value; }
        }

        private string _FullCode;

        public string FullCode
        {
            get { return _FullCode; }
            set { _FullCode = value; }
        }
        private bool _IsInvalid;

        public bool IsInvalid
        {
            get { return _IsInvalid; }
            set { _IsInvalid = value; }
        }
        private decimal _OrderNo;

        public decimal OrderNo
        {
            get { return _OrderNo; }
            set { _OrderNo = value; }
        }
        private decimal _DiagnosisId;

        public decimal DiagnosisId
        {
            get { return _DiagnosisId; }
            set { _DiagnosisId = value; }
        }
        /// <summary>
        /// 序列化为XML
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null)); //创建节点
            XmlNode root = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "DiagnosisCode", DiagnosisCode);
            XMLHelper.CreateSingleElement(root, "DiagnosisName", DiagnosisName);
            XMLHelper.CreateSingleElement(root, "InputCode", InputCode);
            XMLHelper.CreateSingleElement(root, "FullCode", FullCode);
            // Only the exact text "1" reads back as true in InitByXML, so "1"/"0" is written here
            // rather than bool.ToString. That method would give "True"/"False", which would read
            // back as false.
            XMLHelper.CreateSingleElement(root, "IsInvalid", (IsInvalid ? "1" : "0"));
            XMLHelper.CreateSingleElement(root, "OrderNo", OrderNo.ToString());
            XMLHelper.CreateSingleElement(root, "DiagnosisId", DiagnosisId.ToString());

            return xmldoc;
        }
        /// <summary>
        /// 初始化实体
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // If the document has no /root element, root is null and the first read inside the try
            // throws, which is turned into the generic exception. A null xmldoc fails here, before
            // the try, with NullReferenceException.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                this.DiagnosisCode = root.SelectSingleNode("DiagnosisCode").InnerText;
                // String values are taken from InnerText, so an empty element yields an empty
                // string, not null.
                this.DiagnosisName = root.SelectSingleNode("DiagnosisName").InnerText;
                this.InputCode = root.SelectSingleNode("InputCode").InnerText;
                this.FullCode = root.SelectSingleNode("FullCode").InnerText;
                this.IsInvalid = (root.SelectSingleNode("IsInvalid").InnerText == "1");
                this.OrderNo = decimal.Parse(root.SelectSingleNode("OrderNo").InnerText);
                this.DiagnosisId = decimal.Parse(root.SelectSingleNode("DiagnosisId").InnerText);
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

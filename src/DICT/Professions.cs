/*
 * Represents a profession dictionary entry that does not derive from AbstractDict. It implements
 * IDICTFull through plain getter methods that read its own properties, and carries its own XML
 * round trip. ToXML writes all six properties as children of one root element, and InitByXML reads
 * them back by the same element names. The element names in the two methods must therefore stay in
 * step.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo.DICT
{
    public class Professions:SelbeNo.Interface.IDICTFull
    {

        #region IDict 成员
        public String GetId()
        {
            // Formats the integer id as text, so an unset entry reports "0".
            return this.ProfessionId.ToString();
        }

        public String GetName()
        {
            return this.ProfessionName;
        }

        public String GetInputCode()
        {
            return this.InputCode;
        }

        public String GetInputFullCode()
        {
            return this.FullCode;
        }
        #endregion

        #region 模型
        private Int32 _ProfessionId;
        private String _ProfessionName;
        private String _InputCode;
        private String _FullCode;
        private Int32 _OrderNo;
        private Boolean _IsInvalid;

        public Int32 ProfessionId
        {
            get { return _ProfessionId; }
            set { _ProfessionId = value; }
        }
        public String ProfessionName
        {
            get { return _ProfessionName; }
            set { _ProfessionName = value; }
        }
        public String InputCode
        {
            get { return _InputCode; }
            set { _InputCode = value; }
        }
        public String FullCode
        {
            get { return _FullCode; }
            set { _FullCode = value; }
        }
        public Int32 OrderNo
        {
            get { return _OrderNo; }
            set { _OrderNo = value; }
        }
        public Boolean IsInvalid
        {
            get { return _IsInvalid; }
            set { _IsInvalid = value; }
        }
        #endregion

        public XmlDocument ToXML()
        {            
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            // Builds a new document on each call. The declaration goes in before the root because
            // it may only be the document's first node.
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));

            XmlNode node = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(node, "ProfessionId", this.ProfessionId.ToString());
            XMLHelper.CreateSingleElement(node, "ProfessionName", this.ProfessionName);
            XMLHelper.CreateSingleElement(node, "InputCode", this.InputCode);
            XMLHelper.CreateSingleElement(node, "FullCode", this.FullCode);
            XMLHelper.CreateSingleElement(node, "OrderNo", this.OrderNo.ToString());
            // True is written as "1" and false as "0", the pair InitByXML reads back.
            XMLHelper.CreateSingleElement(node, "IsInvalid", this.IsInvalid ? "1" : "0");
            return xmldoc;
        }

        public Boolean InitByXML(XmlDocument xmldoc)
        {
            XmlNode xmlnode = xmldoc.SelectSingleNode("/root");
            try
            {
                // A missing /root or child element, or id or OrderNo text that is not a valid
                // Int32, stops the load with one generic Exception. Properties set before the
                // failure keep their new values.
                this.ProfessionId = Int32.Parse(xmlnode.SelectSingleNode("ProfessionId").InnerText);
                this.ProfessionName = xmlnode.SelectSingleNode("ProfessionName").InnerText;
                this.InputCode = xmlnode.SelectSingleNode("InputCode").InnerText;
                this.FullCode = xmlnode.SelectSingleNode("FullCode").InnerText;
                this.OrderNo = Int32.Parse(xmlnode.SelectSingleNode("OrderNo").InnerText);
                // Only the exact text "1" maps to true, so a document written elsewhere with
                // "true" loads as false.
                this.IsInvalid = xmlnode.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            
            // Always returns true when it returns at all, so callers detect failure only through
            // the exception.
            return true;
        }
    }
}

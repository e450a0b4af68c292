/*
 * Holds one dictionary entry (id, name, input code, full code, order number and an invalid flag)
 * and converts it to and from a small XML document. ToXML writes each property as a named child of
 * a single root element, and InitByXML reads the same names back, so the two must keep matching
 * element names. The Get methods return the same values as strings.
 */
using System;
using SelbeNo.Interface;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo.DICT
{
    public class RegisterClass : IDICTFull
    {
        private int _RegisterClassId;
        private string _RegisterClassName;
        private string _InputCode;
        private string _FullCode;
        private int _OrderNo;
        private bool _IsInvalid;

        /// <summary>
        /// Returns the integer id as plain text, so an id of 42 gives "42" with no padding.
        /// </summary>
        public string GetId()
        {
            return this.RegisterClassId.ToString();
        }

        public string GetName()
        {
            return this.RegisterClassName;
        }

        public string GetInputCode()
        {
            return this.InputCode;
        }

        /// <summary>
        /// Returns FullCode; the method name and the property name differ but refer to the same
        /// value.
        /// </summary>
        public string GetInputFullCode()
        {
            return this.FullCode;
        }

        public int RegisterClassId
        {
            get { return _RegisterClassId; }
            set { _RegisterClassId = value; }
        }

        public string RegisterClassName
        {
            get { return _RegisterClassName; }
            set { _RegisterClassName = value; }
        }

        public string InputCode
        {
            get { return _InputCode; }
            set { _InputCode = value; }
        }

        public string FullCode
        {
            get { return _FullCode; }
            set { _FullCode = value; }
        }

        public int OrderNo
        {
            get { return _OrderNo; }
            set { _OrderNo = value; }
        }

        public bool IsInvalid
        {
            get { return _IsInvalid; }
            set { _IsInvalid = value; }
        }


        /// <summary>
        /// Builds a new document on every call and fetches the root back through the "/root" path,
        /// so this name and the one in InitByXML must stay the same.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = xmldoc.SelectSingleNode("/root");

            XMLHelper.CreateSingleElement(root, "RegisterClassId", this.RegisterClassId.ToString());
            XMLHelper.CreateSingleElement(root, "RegisterClassName", this.RegisterClassName);
            XMLHelper.CreateSingleElement(root, "InputCode", this.InputCode);
            XMLHelper.CreateSingleElement(root, "FullCode", this.FullCode);
            XMLHelper.CreateSingleElement(root, "OrderNo", this.OrderNo.ToString());
            // The flag is written as "1" or "0", the only form InitByXML maps back to true.
            XMLHelper.CreateSingleElement(root, "IsInvalid", this.IsInvalid ? "1" : "0");

            return xmldoc;
        }

        /// <summary>
        /// Parses each child of /root into its property in the order written. A missing element or
        /// unparsable number is replaced by a plain Exception, and properties set before it keep
        /// their new values.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                this.RegisterClassId = int.Parse(root.SelectSingleNode("RegisterClassId").InnerText);
                this.RegisterClassName = root.SelectSingleNode("RegisterClassName").InnerText;
                this.InputCode = root.SelectSingleNode("InputCode").InnerText;
                this.FullCode = root.SelectSingleNode("FullCode").InnerText;
                this.OrderNo = int.Parse(root.SelectSingleNode("OrderNo").InnerText);
                // Only the exact text "1" gives true; "0", "true" or an empty element all give
                // false.
                this.IsInvalid = root.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

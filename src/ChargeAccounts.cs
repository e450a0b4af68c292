/*
 * Holds one record of plain string, bool and int properties and converts it to and from a flat XML
 * document. ToXML writes each of the eight properties as a child element of a single root element.
 * InitByXML reads the same element names back, so the two methods must be changed together
 * whenever a property is added or renamed. The class has the same two methods as IModel but does
 * not declare that interface.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    public class ChargeAccounts
    {
        #region Constructors

        public ChargeAccounts()
        {
        }

        #endregion        

        #region Private Variables

        private string _AccountItemId;
        private string _AccountItemCode;
        private string _AccountName;       
        private string _InputCode;
        private string _FullCode;
        private bool _IsInvalid;
        private int _OrderNo;
        private int _ItemType;

        #endregion



        public string AccountItemId
        {
            get { return _AccountItemId; }
            set { _AccountItemId = value; }

        }
        public string AccountItemCode
        {
            get { return _AccountItemCode; }
            set { _AccountItemCode = value; }

        }
        public string AccountName
        {
            get { return _AccountName; }
            set { _AccountName = value; }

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
        public bool IsInvalid
        {
            get { return _IsInvalid; }
            set { _IsInvalid = value; }

        }
        public int OrderNo
        {
            get { return _OrderNo; }
            set { _OrderNo = value; }

        }
        public int ItemType
        {
            get { return _ItemType; }
            set { _ItemType = value; }

        }        

        /// <summary>
        /// Builds a new document on every call: an XML 1.0 declaration with utf-8 encoding, then a
        /// root element whose children follow property order. Ints are written with ToString in the
        /// current culture, which matches the int.Parse calls in InitByXML.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xml = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xml.CreateXmlDeclaration("1.0", "utf-8", null);
            xml.AppendChild(xmldecl);
            xml.AppendChild(xml.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = xml.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "AccountItemId", AccountItemId);
            XMLHelper.CreateSingleElement(root, "AccountItemCode", AccountItemCode);
            XMLHelper.CreateSingleElement(root, "AccountName", AccountName);
            XMLHelper.CreateSingleElement(root, "InputCode", InputCode);
            XMLHelper.CreateSingleElement(root, "FullCode", FullCode);
            // The flag is encoded as "1" or "0", the pair InitByXML reads back.
            XMLHelper.CreateSingleElement(root, "IsInvalid", (IsInvalid == true ? "1" : "0"));
            XMLHelper.CreateSingleElement(root, "OrderNo", OrderNo.ToString());
            XMLHelper.CreateSingleElement(root, "ItemType", ItemType.ToString());
            return xml;
        }

        /// <summary>
        /// Assigns properties in element order and returns true on success; it never returns false,
        /// because failures come out as an exception. A failure partway through leaves the
        /// properties assigned before it already changed.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // This lookup is outside the try, so a null xmldoc throws unwrapped. A missing root
            // yields null here, which first fails inside the try and is wrapped there.
            XmlNode root = xmldoc.SelectSingleNode("/root");

            try
            {
                AccountItemId = root.SelectSingleNode("AccountItemId").InnerText;
                AccountItemCode = root.SelectSingleNode("AccountItemCode").InnerText;
                AccountName = root.SelectSingleNode("AccountName").InnerText;
                InputCode = root.SelectSingleNode("InputCode").InnerText;
                FullCode = root.SelectSingleNode("FullCode").InnerText;
                // Only the exact text "1" gives true; "0", "true" or " 1" all give false.
                IsInvalid = (root.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false);

                // Throws on empty or non-numeric text, or on a value beyond Int32 range such as
                // "3000000000".
                OrderNo = int.Parse(root.SelectSingleNode("OrderNo").InnerText);
                ItemType = int.Parse(root.SelectSingleNode("ItemType").InnerText);
            }
            catch
            {
                // Any failure, including a missing child element, which makes SelectSingleNode
                // return null, becomes this one exception, and the original exception is not
                // attached as an inner exception.
                throw new Exception("使用XML初始化实体类失败");
            }

            return true;
        }
    }
}

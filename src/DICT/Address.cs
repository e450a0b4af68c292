/*
 * Address dictionary entity whose plain properties hold an integer key, a name, two lookup codes,
 * a sort order and an invalid flag. The IDICTFull getters hand key, name and codes to generic
 * dictionary code, with the key turned into text. ToXML writes every property as a child of one
 * root element, and IntiByXML reads the same element names back, so a ToXML document restores the
 * same values.
 */
using System;
using System.Xml;
using ZYUtilTools;
using SelbeNo.Interface;

namespace SelbeNo.DICT
{
    /// <summary>
    /// 地址字典实体(mid_dict_address)
    /// </summary>
    public class Address : IDICTFull
    {

        #region IDICTFull 成员

        public string GetId()
        {
            // AddressId is an int, so the result is never null; an unset entry yields "0".
            return this.AddressId.ToString();
        }

        public string GetName()
        {
            return this.AddressName;
        }

        public string GetInputCode()
        {
            return this.InputCode;
        }

        public string GetInputFullCode()
        {
            return this.FullCode;
        }

        #endregion
        #region 属性

        private int  addressId;
        public int  AddressId
        {
            get { return addressId; }
            set { addressId = value; }
        }

        private string addressName;
        public string AddressName
        {
            get { return addressName; }
            set { addressName = value; }
        }

        private string inputCode;
        public string InputCode
        {
            get { return inputCode; }
            set { inputCode = value; }
        }

        private string fullCode;
        public string FullCode
        {
            get { return fullCode; }
            set { fullCode = value; }
        }

        private int orderNo;
        public int OrderNo
        {
            get { return orderNo; }
            set { orderNo = value; }
        }       

        private bool isInvalid;
        public bool IsInvalid
        {
            get { return isInvalid; }
            set { isInvalid = value; }
        }

        #endregion

        #region 构造函数

        public Address()
		{
		}
        #endregion

        #region IEntityWithXML成员

        /// <summary>
        /// 装载成XML
        /// </summary>
        public System.Xml.XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            // The declaration must be the first node of the document, so it is appended before the
            // root element.
            XmlDeclaration decl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(decl);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));

            // The lookup returns the element just appended; all fields are written beneath it.
            XmlNode root = doc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "AddressId", this.AddressId.ToString());
            XMLHelper.CreateSingleElement(root, "AddressName", this.AddressName);
            XMLHelper.CreateSingleElement(root, "InputCode", this.InputCode);
            XMLHelper.CreateSingleElement(root, "FullCode", this.FullCode);
            XMLHelper.CreateSingleElement(root, "OrderNo", this.OrderNo.ToString());
            // The flag is stored as "1" or "0", and IntiByXML treats only exactly "1" as true.
            XMLHelper.CreateSingleElement(root, "IsInvalid", this.IsInvalid ? "1" : "0");
            
            return doc;
        }

        /// <summary>
        /// 通过XML初始化对象
        /// </summary>
        public bool IntiByXML(XmlDocument xmldoc)
        {
            // A null xmldoc fails here, outside the try, so its exception is not wrapped; a
            // missing root or field fails inside the try.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // A missing element gives a null node whose InnerText throws, and non-integer text
                // makes int.Parse throw. Either one aborts the load, and properties set before
                // that point keep their new values.
                this.AddressId = int.Parse(root.SelectSingleNode("AddressId").InnerText);
                this.AddressName = root.SelectSingleNode("AddressName").InnerText;
                this.InputCode = root.SelectSingleNode("InputCode").InnerText;
                this.FullCode = root.SelectSingleNode("FullCode").InnerText;
                this.OrderNo = int.Parse(root.SelectSingleNode("OrderNo").InnerText);
                this.IsInvalid = (root.SelectSingleNode("IsInvalid").InnerText == "1") ? true : false;
            }
            catch
            {
                // The original exception is dropped, so callers only see this fixed message.
                throw new Exception("使用XML初始化实体类失败");
            }
            // The method only ever returns true; failure shows only as an exception.
            return true;
        }
        #endregion
    }
}

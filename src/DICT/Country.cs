/*
 * Country dictionary entity with a text key, a name, two lookup codes, a sort order and an invalid
 * flag. The IDICTFull getters hand key, name and codes to generic dictionary code. ToXML and
 * InitByXML mirror each other, using the same element names under one root. OrderNo is written as
 * digit text and IsInvalid as "1" or "0", so output of one loads in the other.
 */
using System;
using System.Xml;
using ZYUtilTools;
using SelbeNo.Interface;


namespace SelbeNo.DICT
{
    /// <summary>
    /// 国家
    /// </summary>
    public class Country : IDICTFull
    {
        private string countryId;
        private string countryName;
        private string inputCode;
        private string fullCode;
        private int orderNo;
        private bool isInvalid;

        #region IDICTFull 成员

        public string GetId()
        {
            // CountryId is already a string, so ToString returns it unchanged; a null CountryId
            // makes this call throw NullReferenceException.
            return this.CountryId.ToString();
        }

        public string GetName()
        {
            return this.CountryName;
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

        public string CountryId
        {
            get { return countryId; }
            set { countryId = value; }
        }

        public string CountryName
        {
            get { return countryName; }
            set { countryName = value; }
        }

        public string InputCode
        {
            get { return inputCode; }
            set { inputCode = value; }
        }

        public string FullCode
        {
            get { return fullCode; }
            set { fullCode = value; }
        }

        public int OrderNo
        {
            get { return orderNo; }
            set { orderNo = value; }
        }

        public bool IsInvalid
        {
            get { return isInvalid; }
            set { isInvalid = value; }
        }


        #region IEntityWithXML 成员

        /// <summary>
        /// xml序列化
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            // The declaration must be the first node of the document, so it is appended before the
            // root element.
            XmlDeclaration decl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(decl);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));

            XmlNode root = doc.SelectSingleNode("/root");
            // The key is written as stored text with no number conversion, unlike the integer key
            // of Address.
            XMLHelper.CreateSingleElement(root, "CountryId", this.CountryId);
            XMLHelper.CreateSingleElement(root, "CountryName", this.CountryName);
            XMLHelper.CreateSingleElement(root, "InputCode", this.InputCode);
            XMLHelper.CreateSingleElement(root, "FullCode", this.FullCode);
            // int.ToString gives plain digits, which int.Parse in InitByXML accepts.
            XMLHelper.CreateSingleElement(root, "OrderNo", this.OrderNo.ToString());
            XMLHelper.CreateSingleElement(root, "IsInvalid", this.IsInvalid ? "1" : "0");

            return doc;

        }

        /// <summary>
        /// 通过xml 初始化实体
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A null xmldoc fails here, outside the try, and is not wrapped; any other missing
            // node fails inside the try.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                this.CountryId = root.SelectSingleNode("CountryId").InnerText;
                this.CountryName = root.SelectSingleNode("CountryName").InnerText;
                this.InputCode = root.SelectSingleNode("InputCode").InnerText;
                this.FullCode = root.SelectSingleNode("FullCode").InnerText;
                // Empty or non-numeric OrderNo text throws here, and the properties assigned above
                // stay changed.
                this.OrderNo = int.Parse(root.SelectSingleNode("OrderNo").InnerText);
                this.IsInvalid = (root.SelectSingleNode("IsInvalid").InnerText == "1") ? true : false;
            }
            catch
            {
                // Every failure is replaced by this one message, so a missing element and a bad
                // number look the same to callers.
                throw new Exception("使用XML初始化实体类失败");
            }
            // The method only ever returns true; failure is signalled only by the exception.
            return true;
        }

        #endregion

    }
}

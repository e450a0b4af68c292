/*
 * Holds one dictionary entry as private fields behind plain get/set properties, turns it into a
 * small XML document with one child element per property under a root element, and fills it back
 * from such a document. ToXML and InitByXML must agree on every element name and on the text
 * formats: integers and decimals use culture-dependent ToString and Parse, and the flag is "1" or
 * "0". InitByXML writes into the existing instance one property at a time. The IDICTFull methods
 * return the id as text, and the name and the two codes straight from the fields.
 */
using System;
using SelbeNo.Interface;
using ZYUtilTools;

namespace SelbeNo.DICT
{
    /// <summary>
    /// 病历种类
    /// </summary>
    public class OutEmrType:IDICTFull
    {
        // private:
        int OutEmrClassId_;
        string OutEmrClassName_;
        string InputCode_;
        string FullCode_;
        int OrderNo_;
        bool IsInvalid_;
        decimal ChargeId_;
        /// <summary>
        /// Decimal keeps its scale across the round trip: 12.50 is written as "12.50" and parsed
        /// back with two decimal places.
        /// </summary>
        decimal ChargePrice_;

        // public:
        public int OutEmrClassId
        {
            get { return OutEmrClassId_; }
            set { OutEmrClassId_ = value; }
        }
        public string OutEmrClassName
        {
            get { return OutEmrClassName_; }
            set { OutEmrClassName_ = value; }
        }
        public string InputCode
        {
            get { return InputCode_; }
            set { InputCode_ = value; }
        }
        public string FullCode
        {
            get { return FullCode_; }
            set { FullCode_ = value; }
        }
        public int OrderNo
        {
            get { return OrderNo_; }
            set { OrderNo_ = value; }
        }
        public bool IsInvalid
        {
            get { return IsInvalid_; }
            set { IsInvalid_ = value; }
        }
        public decimal ChargeId
        {
            get { return ChargeId_; }
            set { ChargeId_ = value; }
        }
        public decimal ChargePrice
        {
            get { return ChargePrice_; }
            set { ChargePrice_ = value; }
        }

        /// <summary>
        /// 序列化为XML
        /// </summary>
        /// <returns></returns>
        public System.Xml.XmlDocument ToXML()
        {
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            System.Xml.XmlDeclaration newDec = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(newDec);
            xmldoc.AppendChild(xmldoc.CreateNode(System.Xml.XmlNodeType.Element, "root", null));
            // Fetches the root just added so the helper can place each property under it;
            // InitByXML selects the same "/root" path, so the two must change together.
            System.Xml.XmlNode xmlnode = xmldoc.SelectSingleNode("/root");

            XMLHelper.CreateSingleElement(xmlnode, "OutEmrClassId", this.OutEmrClassId.ToString());
            XMLHelper.CreateSingleElement(xmlnode, "OutEmrClassName", this.OutEmrClassName);
            XMLHelper.CreateSingleElement(xmlnode, "InputCode", this.InputCode);
            XMLHelper.CreateSingleElement(xmlnode, "FullCode", this.FullCode);
            XMLHelper.CreateSingleElement(xmlnode, "OrderNo", this.OrderNo.ToString());
            // Only the exact text "1" reads back as true in InitByXML.
            XMLHelper.CreateSingleElement(xmlnode, "IsInvalid", this.IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(xmlnode, "ChargeId", this.ChargeId.ToString());
            XMLHelper.CreateSingleElement(xmlnode, "ChargePrice", this.ChargePrice.ToString());
            return xmldoc;
        }

        /// <summary>
        /// 从XML初始化实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(System.Xml.XmlDocument xmldoc)
        {
            // This sits outside the try, so a null xmldoc throws NullReferenceException unwrapped;
            // a document without /root gives null here instead, and its first use inside the try
            // is caught.
            System.Xml.XmlNode xmlnode = xmldoc.SelectSingleNode("/root");

            try
            {
        
                this.OutEmrClassId = int.Parse(xmlnode.SelectSingleNode("OutEmrClassId").InnerText);
                this.OutEmrClassName = xmlnode.SelectSingleNode("OutEmrClassName").InnerText;
                this.InputCode = xmlnode.SelectSingleNode("InputCode").InnerText;
                this.FullCode = xmlnode.SelectSingleNode("FullCode").InnerText;
                this.OrderNo = int.Parse(xmlnode.SelectSingleNode("OrderNo").InnerText);
                // Any text but exactly "1", such as "true" or an empty element, becomes false
                // without throwing.
                this.IsInvalid = xmlnode.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
                this.ChargeId = decimal.Parse(xmlnode.SelectSingleNode("ChargeId").InnerText);
                this.ChargePrice = decimal.Parse(xmlnode.SelectSingleNode("ChargePrice").InnerText);

            }
            catch
            {
                // A missing element, a bad number or a missing root all end here without the
                // original exception attached; properties set before the failing line keep their
                // new values.
                throw new Exception("使用XML初始化实体类失败");   
            }


            // True is the only return value; failure shows only as the exception above.
            return true;
        }



        #region IDICTFull 成员

        public string GetId()
        {
            return this.OutEmrClassId.ToString();
        }

        public string GetName()
        {
            return this.OutEmrClassName;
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
    }
}

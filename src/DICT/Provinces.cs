/*
 * Describes a province dictionary entry exposed through the IDICTFull accessors, and round-trips
 * its fields through an XML document with a single root element. The province ID is kept and
 * serialized as text, so it passes through both directions unparsed. OrderNo and IsInvalid are the
 * only values converted.
 */
using System;
using ZYUtilTools;
using System.Xml;
using SelbeNo.Interface;

namespace SelbeNo.DICT
{
    /// <summary>
    /// 省
    /// </summary>
    public class Provinces : IDICTFull
    {
        #region IDict 成员

        public String GetId()
        {
            // ProvinceId is already a string, so ToString returns the same text; an unset ID is
            // null and calling ToString on it throws NullReferenceException.
            return this.ProvinceId.ToString();
        }

        public String GetName()
        {
            return this.ProvinceName;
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

        #region 属性
        /// <summary>
        /// 省ID
        /// </summary>
        private String provinceId;


        /// <summary>
        /// 省名
        /// </summary>
        private String provinceName; 


        /// <summary>
        /// 输入码
        /// </summary>
        private String inputCode;


        /// <summary>
        /// 五笔
        /// </summary>
        private String fullCode;


        /// <summary>
        /// 序号
        /// </summary>
        private int orderNo; 


        /// <summary>
        /// 是否失效     
        /// </summary>
        private Boolean isInvalid;
        #endregion

        #region get; set; methods
        public String ProvinceId {
            get { return this.provinceId; }
            set { this.provinceId = value; }
        }

        public String ProvinceName {
            get { return this.provinceName; }
            set { this.provinceName = value; }
        }

        public String InputCode {
            get { return this.inputCode; }
            set { this.inputCode = value; }
        }

        public String FullCode {
            get { return this.fullCode; }
            set { this.fullCode = value; }
        }

        public int OrderNo {
            get { return this.orderNo; }
            set { this.orderNo = value; }
        }

        public Boolean IsInvalid {
            get { return this.isInvalid; }
            set { this.isInvalid = value; }
        }
        #endregion

        #region IModel 成员

        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration XmlDec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(XmlDec);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));

            // The /root query returns the element appended just above, since it is the document
            // element.
            XmlNode root = doc.SelectSingleNode("/root");
            // The ID is written as stored, keeping any leading zeros or letters that an integer
            // parse would lose.
            XMLHelper.CreateSingleElement(root, "ProvinceId", ProvinceId);
            XMLHelper.CreateSingleElement(root, "ProvinceName", ProvinceName);
            XMLHelper.CreateSingleElement(root, "InputCode", InputCode);
            XMLHelper.CreateSingleElement(root, "FullCode", FullCode);
            XMLHelper.CreateSingleElement(root, "OrderNo", OrderNo.ToString());
            // IsInvalid becomes "1" or "0", and OrderNo becomes decimal text; InitByXML reverses
            // both.
            XMLHelper.CreateSingleElement(root, "IsInvalid", IsInvalid ? "1" : "0");
            return doc;
        }

        public Boolean InitByXML(XmlDocument xmldoc)
        {
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // Lookups go by element name, so order in the input does not matter and the first
                // of duplicate elements wins.
                this.ProvinceId = root.SelectSingleNode("ProvinceId").InnerText;
                this.ProvinceName = root.SelectSingleNode("ProvinceName").InnerText;
                this.InputCode = root.SelectSingleNode("InputCode").InnerText;
                this.FullCode = root.SelectSingleNode("FullCode").InnerText;
                // OrderNo is the first value that can fail to parse; by then the ID, name and both
                // codes are already overwritten.
                this.OrderNo = Int32.Parse(root.SelectSingleNode("OrderNo").InnerText);
                this.IsInvalid = root.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
            }
            catch
            {
                // The caught exception is not attached, so callers see only this message.
                throw new Exception("使用XML初始化实体类失败");
            }

            return true;
        }
        #endregion
    }
}

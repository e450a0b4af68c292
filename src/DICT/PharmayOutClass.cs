/*
 * Extends the integer-ID dictionary base with a pharmacy outbound type number, a prefix and a code
 * usage text. Its XML conversion covers two of these values under one root element. The reader
 * expects exactly the element names the writer uses.
 */
using System;
using ZYUtilTools;
using System.Xml;


namespace SelbeNo.DICT
{
    /// <summary>
    /// 药房药剂出库类别
    /// </summary>
    public class PharmayOutClass : AbstractDictIntId
    {
        /// <summary>
        /// Both constructors tag the entry with HisDictType.药房药剂出库类别; the second also forwards an
        /// ID and name.
        /// </summary>
        public PharmayOutClass() : base(HisDictType.药房药剂出库类别) { }
        public PharmayOutClass(int id, String name) : 
            base(HisDictType.药房药剂出库类别, id, name) { }

        #region 属性
        /// <summary>
        /// 药房出库类别
        /// </summary>
        private int pharmacyOutClassType;
        /// <summary>
        /// 前缀
        /// </summary>
        private String prefix;
        /// <summary>
        /// 编号用途
        /// </summary>
        private String codeUseage;
        #endregion

        #region get; set; methods
        public int PharmacyOutClassType
        {
            get { return this.pharmacyOutClassType; }
            set { this.pharmacyOutClassType = value; }
        }

        public String Prefix
        {
            get { return this.prefix; }
            set { this.prefix = value; }
        }

        public String CodeUseage
        {
            get { return this.codeUseage; }
            set { this.codeUseage = value; }
        }
        #endregion

        #region IModel 成员

        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration XmlDec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(XmlDec);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));

            XmlNode root = doc.SelectSingleNode("/root");
            // The type number goes out as decimal text, e.g. 3 becomes "3", and is read back with
            // Int32.Parse.
            XMLHelper.CreateSingleElement(root, "PharmacyOutClassType", PharmacyOutClassType .ToString());
            XMLHelper.CreateSingleElement(root, "Prefix", Prefix);
            // The document holds PharmacyOutClassType and Prefix only.
            return doc;
        }

        public Boolean InitByXML(XmlDocument xmldoc)
        {
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                this.PharmacyOutClassType = Int32.Parse(root.SelectSingleNode("PharmacyOutClassType").InnerText);
                // Properties not read here keep whatever value they had before the call.
                this.Prefix = root.SelectSingleNode("Prefix").InnerText;
            }
            catch
            {
                // A missing root, a missing element or non-integer text all end here as one
                // generic exception.
                throw new Exception("使用XML初始化实体类失败");
            }

            return true;
        }
        #endregion
    }
}

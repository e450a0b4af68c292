/*
 * Extends the integer-ID dictionary base with an outbound-storage type number, a prefix and a code
 * usage text. It serializes just these three values to and from an XML document with one root
 * element.
 */
using System;
using ZYUtilTools;
using System.Xml;


namespace SelbeNo.DICT
{
    /// <summary>
    /// 药房药剂出库类别
    /// </summary>
    public class OutStorageClass : AbstractDictIntId
    {
        /// <summary>
        /// Both constructors tag the entry with HisDictType.药剂出库类别; the second also passes an ID
        /// and name to the base.
        /// </summary>
        public OutStorageClass() : base(HisDictType.药剂出库类别) { }
        public OutStorageClass(int id, String name) :
            base(HisDictType.药剂出库类别, id, name) { }

        #region 属性
        /// <summary>
        /// 药房出库类别
        /// </summary>
        private int outStorageClassType;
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
        public int OutStorageClassType
        {
            get { return this.outStorageClassType; }
            set { this.outStorageClassType = value; }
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
            // Only the three fields declared in this class are written; values held by the base
            // class do not appear in this document.
            XMLHelper.CreateSingleElement(root, "OutStorageClassType", OutStorageClassType.ToString());
            XMLHelper.CreateSingleElement(root, "Prefix", Prefix);
            XMLHelper.CreateSingleElement(root, "CodeUseage", CodeUseage);
            return doc;
        }

        public Boolean InitByXML(XmlDocument xmldoc)
        {
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // A non-integer OutStorageClassType throws before Prefix and CodeUseage are read,
                // leaving them unchanged.
                this.OutStorageClassType = Int32.Parse(root.SelectSingleNode("OutStorageClassType").InnerText);
                this.Prefix = root.SelectSingleNode("Prefix").InnerText;
                this.CodeUseage = root.SelectSingleNode("CodeUseage").InnerText;
            }
            catch
            {
                // Missing elements and parse errors both surface as this one exception, with the
                // original cause dropped.
                throw new Exception("使用XML初始化实体类失败");
            }

            return true;
        }
        #endregion
    }
}

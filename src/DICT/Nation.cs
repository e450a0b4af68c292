/*
 * Describes a nation dictionary entry that exposes its ID, name and two input codes through the
 * IDICTFull accessors. It also round-trips its fields through an XML document with one root
 * element. ToXML and InitByXML share element names and formats: integers as decimal text and
 * IsInvalid as "1" or "0".
 */
using System;
using ZYUtilTools;
using System.Xml;
using SelbeNo.Interface;
namespace SelbeNo.DICT
{
    /// <summary>
    /// 民族
    /// </summary>
    public class Nation : IDICTFull
    {
        #region IDict 成员

        public String GetId()
        {
            // The integer ID is handed out as text, so an unset entry reports "0" and ID 12
            // reports "12".
            return this.NationId.ToString();
        }

        public String GetName()
        {
            return this.NationName;
        }

        public String GetInputCode()
        {
            return this.InputCode;
        }

        public String GetInputFullCode()
        {
            // GetInputFullCode is backed by FullCode, not by a separate field.
            return this.FullCode;
        }

        #endregion

        #region 属性
        /// <summary>
        /// 民族ID
        /// </summary>
        private int nationId;


        /// <summary>
        /// 民族名
        /// </summary>
        private String nationName;


        /// <summary>
        /// 输入码
        /// </summary>
        private String inputCode;


        /// <summary>
        /// 五笔码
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
        public int NationId {
            get { return this.nationId; }
            set { this.nationId = value; }
        }

        public String NationName {
            get { return this.nationName; }
            set { this.nationName = value; }
        }

        public String InputCode
        {
            get { return this.inputCode; }
            set { this.inputCode = value; }
        }

        public String FullCode
        {
            get { return this.fullCode; }
            set { this.fullCode = value; }
        }

        public int OrderNo
        {
            get { return this.orderNo; }
            set { this.orderNo = value; }
        }
        public Boolean IsInvalid
        {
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
            // The root element is appended after the declaration so that /root resolves to it on
            // the next line.
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));

            XmlNode root = doc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "NationId", NationId.ToString());
            XMLHelper.CreateSingleElement(root, "NationName", NationName);
            XMLHelper.CreateSingleElement(root, "InputCode", InputCode);
            XMLHelper.CreateSingleElement(root, "FullCode", FullCode);
            XMLHelper.CreateSingleElement(root, "OrderNo", OrderNo.ToString());
            // True is written as "1" and false as "0", the only forms InitByXML distinguishes.
            XMLHelper.CreateSingleElement(root, "IsInvalid", IsInvalid ? "1" : "0");
            return doc;
        }

        public Boolean InitByXML(XmlDocument xmldoc)
        {
            // A null xmldoc throws here, before the try; a document without /root fails on the
            // first lookup inside it.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // NationId is parsed first, so text such as "abc" aborts before any other property
                // changes; later failures leave earlier assignments in place.
                this.NationId = Int32.Parse(root.SelectSingleNode("NationId").InnerText);
                this.NationName = root.SelectSingleNode("NationName").InnerText;
                this.InputCode = root.SelectSingleNode("InputCode").InnerText;
                this.FullCode = root.SelectSingleNode("FullCode").InnerText;
                this.OrderNo = Int32.Parse(root.SelectSingleNode("OrderNo").InnerText);
                // Only the exact text "1" gives true; "true", " 1" or an empty element all give
                // false.
                this.IsInvalid = root.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
            }
            catch
            {
                // The original exception is dropped, so the message does not say which element was
                // missing or malformed.
                throw new Exception("使用XML初始化实体类失败");
            }

            return true;
        }
        #endregion
    }
}

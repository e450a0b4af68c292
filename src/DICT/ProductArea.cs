/*
 * Models a text-keyed product area entry with its codes, ordering and invalid flag, and converts
 * these to and from a flat XML document under one root element. The two-argument constructor
 * copies the id and name into both the base Id and Name and the ProducAreaId and ProducAreaName
 * properties. After that, the two pairs are separate storage. ToXML and InitByXML here hide rather
 * than override the base methods, so which version runs depends on the static type of the
 * reference used.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo.DICT
{
    public class ProductArea:AbstractDictStringId
    {
        /// <summary>
        /// Leaves the base Id and Name empty and every ProductArea property at its type default.
        /// </summary>
        public ProductArea(): base(HisDictType.ProductAreaDict)
        {
        }


        /// <summary>
        /// The id and name go to the base class and also set ProducAreaId and ProducAreaName.
        /// </summary>
        public ProductArea(String id, String name)
            : base(HisDictType.ProductAreaDict, id, name)
        {
            this.ProducAreaId = id;
            this.ProducAreaName = name;
        }



        #region 属性
        private String _ProducAreaId;
        private String _ProducAreaName;
        private String _FullCode;
        private String _InputCode;
        private Int32 _OrderNo;
        private Boolean _IsInvalid;

        public String ProducAreaId
        {
            get { return _ProducAreaId; }
            set { _ProducAreaId = value; }
        }
        public String ProducAreaName
        {
            get { return _ProducAreaName; }
            set { _ProducAreaName = value; }
        }
        public String FullCode
        {
            get { return _FullCode; }
            set { _FullCode = value; }
        }
        public String InputCode
        {
            get { return _InputCode; }
            set { _InputCode = value; }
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
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode node = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(node, "ProducAreaId", this.ProducAreaId);
            XMLHelper.CreateSingleElement(node, "ProducAreaName", this.ProducAreaName);
            XMLHelper.CreateSingleElement(node, "FullCode", this.FullCode);
            XMLHelper.CreateSingleElement(node, "InputCode", this.InputCode);
            XMLHelper.CreateSingleElement(node, "OrderNo", this.OrderNo.ToString());
            // The flag is written as "1" or "0" to match what InitByXML accepts.
            XMLHelper.CreateSingleElement(node, "IsInvalid", this.IsInvalid ? "1" : "0");
            return xmldoc;
        }

        public Boolean InitByXML(XmlDocument xmldoc)
        {
            XmlNode xmlnode = xmldoc.SelectSingleNode("/root");
            try
            {
                // Properties are set one by one. A missing element, or OrderNo text that is not an
                // integer (including empty text), leaves earlier properties already changed before
                // the generic Exception is thrown. The base Id and Name are never touched.
                this.ProducAreaId = xmlnode.SelectSingleNode("ProducAreaId").InnerText;
                this.ProducAreaName = xmlnode.SelectSingleNode("ProducAreaName").InnerText;
                this.FullCode = xmlnode.SelectSingleNode("FullCode").InnerText;
                this.InputCode = xmlnode.SelectSingleNode("InputCode").InnerText;
                this.OrderNo = Int32.Parse(xmlnode.SelectSingleNode("OrderNo").InnerText);
                // Only "1" counts as true; any other text gives false.
                this.IsInvalid = xmlnode.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }

            return true;
        }
    }
}

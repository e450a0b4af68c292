/*
 * Pairs a registration class with a charge item and its price, and copies these four values to and
 * from a flat XML document whose root holds one child per property. ToXML and IntiByXML use the
 * same element names, so the two must change together.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// Description: 门诊挂号费价表
    /// Version: A331
    /// Date: 2012-08-03 10:27:29
    /// </summary>
    [Serializable()]
    public class RegisterClassVsCharge
    {
        public RegisterClassVsCharge() { }
        private int _AutoId;
        private int _RegisterClassId;
        private decimal _ChargeId;
        private decimal _Price;

        /// <summary>
        /// 自动编码
        /// </summary>
        public int AutoId
        {
            get { return _AutoId; }
            set { _AutoId = value; }
        }
        /// <summary>
        /// 挂号分类ID
        /// </summary>
        public int RegisterClassId
        {
            get { return _RegisterClassId; }
            set { _RegisterClassId = value; }
        }
        /// <summary>
        /// 收费项目ID
        /// </summary>
        public decimal ChargeId
        {
            get { return _ChargeId; }
            set { _ChargeId = value; }
        }
        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price
        {
            get { return _Price; }
            set { _Price = value; }
        }

        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            // Parsing a literal gives the same declaration and empty root that the other entity
            // classes build node by node.
            xmldoc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root></root>");
            XmlNode root = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "AutoId", this.AutoId.ToString());
            XMLHelper.CreateSingleElement(root, "RegisterClassId", this.RegisterClassId.ToString());
            XMLHelper.CreateSingleElement(root, "ChargeId", this.ChargeId.ToString());
            XMLHelper.CreateSingleElement(root, "Price", this.Price.ToString());
            return xmldoc;
        }
        public bool IntiByXML(XmlDocument xmldoc)
        {
            // A missing root or element, a non-numeric value or an int out of range all end in the
            // same generic exception from the catch. By then, any earlier properties have already
            // been set.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                this.AutoId = int.Parse(root.SelectSingleNode("AutoId").InnerText);
                this.RegisterClassId = int.Parse(root.SelectSingleNode("RegisterClassId").InnerText);
                this.ChargeId = decimal.Parse(root.SelectSingleNode("ChargeId").InnerText);
                this.Price = decimal.Parse(root.SelectSingleNode("Price").InnerText);
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            // Never returns false; failure surfaces only as the exception.
            return true;
        }
    }
}

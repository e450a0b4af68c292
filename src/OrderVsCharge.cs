/*
 * Links an order id to a charge id with a quantity, keyed by an auto id, and copies those four
 * decimals to and from an XML document whose root holds one child element per property. InitByXML
 * looks each element up by its exact name under /root, so ToXML and InitByXML must keep the same
 * names.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 医嘱与收费项目对应表
    /// </summary>
    public class OrderVsCharge
    {
        #region 实体类初始化赋值

        #region 变量
        private Decimal autoId;
        private Decimal orderId;
        private Decimal chargeId;
        private Decimal quantity;
        #endregion

        #region 属性
        public Decimal AutoId
        {
            get { return autoId; }
            set { autoId = value; }
        }

        public Decimal OrderId
        {
            get { return orderId; }
            set { orderId = value; }
        }

        public Decimal ChargeId
        {
            get { return chargeId; }
            set { chargeId = value; }
        }

        public Decimal Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

        #endregion
        #endregion

        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            XmlNode xmlnode = xmldoc.CreateNode(XmlNodeType.Element, "root", null);
            xmldoc.AppendChild(xmlnode);
            XmlNode xmlroot = xmldoc.SelectSingleNode("/root");

            // Decimal.ToString here and Decimal.Parse in InitByXML both use the current culture,
            // so a document read under a culture with a different decimal separator may not come
            // back as the same value.
            XMLHelper.CreateSingleElement(xmlroot, "AutoId", this.AutoId.ToString());
            XMLHelper.CreateSingleElement(xmlroot, "OrderId", this.OrderId.ToString());
            XMLHelper.CreateSingleElement(xmlroot, "ChargeId", this.ChargeId.ToString());
            XMLHelper.CreateSingleElement(xmlroot, "Quantity", this.Quantity.ToString());

            return xmldoc;
        }

        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode xmlroot = xmldoc.SelectSingleNode("/root");

            try
            {
                // A missing element or unparsable number is caught and replaced by one generic
                // Exception, so callers see either true or that exception. Properties assigned
                // before the failing line keep their new values.
                this.AutoId = Decimal.Parse(xmlroot.SelectSingleNode("AutoId").InnerText);
                this.OrderId = Decimal.Parse(xmlroot.SelectSingleNode("OrderId").InnerText);
                this.ChargeId = Decimal.Parse(xmlroot.SelectSingleNode("ChargeId").InnerText);
                this.Quantity = Decimal.Parse(xmlroot.SelectSingleNode("Quantity").InnerText);
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }

            return true;
        }

        #region 构造器
        public OrderVsCharge()
		{
		}
        #endregion
    }
}

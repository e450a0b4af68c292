/*
 * Converts one settlement detail line to and from XML. ToXML writes five properties as text
 * elements under a root element. InitByXML finds the same five elements by name and parses their
 * text back, so the element names in both methods must stay identical.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    [Serializable]
    public class InSettleDetail
    {
        #region Model
        //SettleId 是否标识？ ：False  
        private decimal settleId = 0;
        public decimal SettleId
        {
            set { settleId = value; }
            get { return settleId; }
        }

        //InvoiceItemId 是否标识？ ：False  
        private string invoiceItemId;
        public string InvoiceItemId
        {
            set { invoiceItemId = value; }
            get { return invoiceItemId; }
        }

        //InvoiceItemName 是否标识？ ：False  
        private string invoiceItemName;
        public string InvoiceItemName
        {
            set { invoiceItemName = value; }
            get { return invoiceItemName; }
        }

        //Amount 是否标识？ ：False  
        private decimal amount = 0;
        public decimal Amount
        {
            set { amount = value; }
            get { return amount; }
        }



        /// <summary>
        /// Defaults to 0 until set; ToXML writes the current value whether or not it has been
        /// assigned.
        /// </summary>
        private decimal detailId = 0;
        /// <summary>
        /// 医保结算记录ID
        /// </summary>
        public decimal DetailId
        {
            set { detailId = value; }
            get { return detailId; }
        }
        #endregion Model

        #region XML处理函数
        /// <summary>
        /// Creates a new document each call, with the declaration first and then the root; decimals
        /// are formatted with the current culture.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            //创建类型声明节点
            XmlNode node = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(node);
            XmlNode root = xmldoc.CreateNode(XmlNodeType.Element, "root", null);
            xmldoc.AppendChild(root);

            XmlNode xn = xmldoc.SelectSingleNode("/root");

            XMLHelper.CreateSingleElement(xn, "SettleId", this.SettleId.ToString());
            XMLHelper.CreateSingleElement(xn, "InvoiceItemId", this.InvoiceItemId);
            XMLHelper.CreateSingleElement(xn, "InvoiceItemName", this.InvoiceItemName);
            XMLHelper.CreateSingleElement(xn, "Amount", this.Amount.ToString());
            XMLHelper.CreateSingleElement(xn, "DetailId", this.DetailId.ToString());

            return xmldoc;
        }

        /// <summary>
        /// Any missing element or text that Convert.ToDecimal cannot parse triggers the generic
        /// exception below; properties assigned before the failure keep their new values.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode xn = xmldoc.SelectSingleNode("/root");
            try
            {
                this.SettleId = Convert.ToDecimal(xn.SelectSingleNode("SettleId").InnerText);
                this.InvoiceItemId = xn.SelectSingleNode("InvoiceItemId").InnerText;
                this.InvoiceItemName = xn.SelectSingleNode("InvoiceItemName").InnerText;
                this.Amount = Convert.ToDecimal(xn.SelectSingleNode("Amount").InnerText);
                this.DetailId = Convert.ToDecimal(xn.SelectSingleNode("DetailId").InnerText);
            }
            catch
            {
                // The original exception is dropped, so callers see only this message and not
                // which element failed.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
        #endregion
    }
}

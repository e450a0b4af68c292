/*
 * Holds one prepayment payment row: its id, the linked prepay id, pay type, amount, card code and
 * creation time, with XML conversion in both directions. ToXML writes each value as a child of one
 * root element and InitByXML parses the same names back, so the pair round-trips apart from the
 * sub-second part of CreateTime.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
	/// <summary>
	/// 预交金支付表
	/// </summary>
	public class PrepayPaymentRecord
	{
		private decimal _autoId;
        private decimal _prepayId;
		private int _payTypeId;
		private decimal _amount;
        private string _cardCode;
		private DateTime _createTime;

        public PrepayPaymentRecord()
		{
		}
        /// <summary>
        /// 自动增加标识
        /// </summary>
        public decimal AutoId
        {
            get { return _autoId; }
            set { _autoId = value; }
        }
        /// <summary>
        /// 预交金预约诊疗费用关联表标识
        /// </summary>
        public decimal PrepayId
        {
            set { _prepayId = value; }
            get { return _prepayId; }
        }

        /// <summary>
        /// 付款方式ID
        /// </summary>
        public int PayTypeId
        {
            set { _payTypeId = value; }
            get { return _payTypeId; }
        }

        /// <summary>
        /// 金额
        /// </summary>
        public decimal Amount
        {
            set { _amount = value; }
            get { return _amount; }
        }

        /// <summary>
        /// 银行卡号
        /// </summary>
        public string CardCode
        {
            set { _cardCode = value; }
            get { return _cardCode; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            set { _createTime = value; }
            get { return _createTime; }
        }

		#region IModel成员

		public XmlDocument ToXML()
		{
			XmlDocument doc = new XmlDocument();
			XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
			doc.AppendChild(dec);
			doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));

			XmlNode rootNode = doc.SelectSingleNode("/root");
			// Numbers use the current culture's ToString, matching the Parse calls in InitByXML
			// under the same culture.
			XMLHelper.CreateSingleElement(rootNode, "AutoId", this.AutoId.ToString());
            XMLHelper.CreateSingleElement(rootNode, "PrepayId", this.PrepayId.ToString());
            XMLHelper.CreateSingleElement(rootNode, "PayTypeId", this.PayTypeId.ToString());
			// Decimal keeps its scale, so an Amount of 12.50 is written as "12.50" and parses back
			// as 12.50.
			XMLHelper.CreateSingleElement(rootNode, "Amount", this.Amount.ToString());
            XMLHelper.CreateSingleElement(rootNode, "CardCode", this.CardCode);
			// Second precision: milliseconds are dropped and do not come back after InitByXML.
			XMLHelper.CreateSingleElement(rootNode, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
			return doc;
		}

		public bool InitByXML(XmlDocument xmldoc)
		{
			XmlNode rootNode = xmldoc.SelectSingleNode("/root");
			try
			{
				// Assignments run in order, so a bad PrepayId leaves the new AutoId already set
				// when the exception reaches the caller.
				this.AutoId = Decimal.Parse(rootNode.SelectSingleNode("AutoId").InnerText);
                this.PrepayId = Decimal.Parse(rootNode.SelectSingleNode("PrepayId").InnerText);
                this.PayTypeId = Int32.Parse(rootNode.SelectSingleNode("PayTypeId").InnerText);
				this.Amount = decimal.Parse(rootNode.SelectSingleNode("Amount").InnerText);
                this.CardCode = rootNode.SelectSingleNode("CardCode").InnerText;
				this.CreateTime = DateTime.ParseExact(rootNode.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
			}
			catch
			{
				// Any missing element or parse failure is reported only with this message; success
				// always returns true.
				throw new Exception("使用XML初始化实体类失败");
			}
			return true;
		}
		#endregion
	}
}

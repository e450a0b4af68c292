/*
 * Holds one payment made against a deposit record (deposit id, payment type, amount, card number
 * and time) and converts it to and from an XML document with a single root element. ToXML writes
 * the six properties as named children and InitByXML reads the same names back, so both must keep
 * matching element names and the same time pattern. Unlike OutChargeMain it declares no interface,
 * so it cannot be passed where IModel is expected.
 */
using System;
using System.Xml;
using ZYUtilTools;


namespace SelbeNo
{
    /// <summary>
    /// 押金支付记录实体类
    /// </summary>
    public class PledgePaymentRecord
    {
        /// <summary>
        /// Leaves the numbers at zero, CardCode null and CreateTime at DateTime.MinValue until they
        /// are set.
        /// </summary>
        public PledgePaymentRecord() { }

        /// <summary>
        /// 流水号。
        /// </summary>
        private decimal _AutoId;
        /// <summary>
        /// Stored as decimal and written with decimal.ToString, so 57m is written as "57".
        /// </summary>
        public decimal AutoId
        {
            get { return _AutoId; }
            set { _AutoId = value; }
        }

        /// <summary>
        /// 押金记录ID。
        /// </summary>
        private decimal _PledgeId;
        public decimal PledgeId
        {
            get { return _PledgeId; }
            set { _PledgeId = value; }
        }

        /// <summary>
        /// 付款类型。
        /// </summary>
        private int _PayTypeId;
        public int PayTypeId
        {
            get { return _PayTypeId; }
            set { _PayTypeId = value; }
        }

        /// <summary>
        /// 付款金额。
        /// </summary>
        private decimal _Amount;
        public decimal Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }

        /// <summary>
        /// 卡号。
        /// </summary>
        private string _CardCode;
        public string CardCode
        {
            get { return _CardCode; }
            set { _CardCode = value; }
        }

        /// <summary>
        /// 付款时间。
        /// </summary>
        private DateTime _CreateTime;
        public DateTime CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }


        /// <summary>
        /// Builds a fresh document each call, with a utf-8 declaration and a root found again
        /// through "/root".
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = xmldoc.SelectSingleNode("/root");

            XMLHelper.CreateSingleElement(root, "AutoId", this.AutoId.ToString());
            XMLHelper.CreateSingleElement(root, "PledgeId", this.PledgeId.ToString());
            XMLHelper.CreateSingleElement(root, "PayTypeId", this.PayTypeId.ToString());
            XMLHelper.CreateSingleElement(root, "Amount", this.Amount.ToString());
            XMLHelper.CreateSingleElement(root, "CardCode", this.CardCode);
            // Seconds are the finest unit kept, so 09:30:15.400 is written as 09:30:15.
            XMLHelper.CreateSingleElement(root, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));

            return xmldoc;
        }

        /// <summary>
        /// Assigns the properties one by one, so a failure partway leaves the earlier ones
        /// overwritten. Any missing element or bad number becomes a plain Exception without the
        /// original cause, and the method never returns false.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                this.AutoId = decimal.Parse(root.SelectSingleNode("AutoId").InnerText);
                this.PledgeId = decimal.Parse(root.SelectSingleNode("PledgeId").InnerText);
                // PayTypeId is int, so text with a decimal point such as "3.0" fails to parse.
                this.PayTypeId = int.Parse(root.SelectSingleNode("PayTypeId").InnerText);
                this.Amount = decimal.Parse(root.SelectSingleNode("Amount").InnerText);
                this.CardCode = root.SelectSingleNode("CardCode").InnerText;
                // Only the exact ToXML pattern parses; the result has Kind Unspecified.
                this.CreateTime = DateTime.ParseExact(root.SelectSingleNode("CreateTime").InnerText,
                                                                     "yyyy-MM-dd HH:mm:ss",
                                                                     null);
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }

            return true;
        }
    }
}

/*
 * Converts a debt or payment record for an inpatient to and from a small XML document. ToXML
 * builds a new document with a single root element and puts every property under it as text.
 * Booleans become "1" or "0", and DateTimes use a pattern with whole seconds. InitByXML reverses
 * this by looking up each element by name and parsing its text back into the matching property.
 * The two methods must agree on element names and formats for a record to survive a round trip.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// Marked serializable, so the runtime serializer can copy the private backing fields directly;
    /// the XML methods below are a separate, explicit path.
    /// </summary>
    [Serializable]
    public class InDebtRecord
    {
        #region Model
        //DebtId 是否标识？ ：False 
        private decimal debtId = 0;
        /// <summary>
        /// Written with decimal.ToString and read back with Convert.ToDecimal, both under the
        /// current culture, so XML written and read under the same culture round-trips exactly.
        /// </summary>
        public decimal DebtId
        {
            set { debtId = value; }
            get { return debtId; }
        }

        //HospitalId 是否标识？ ：False  
        private string hospitalId;
        public string HospitalId
        {
            set { hospitalId = value; }
            get { return hospitalId; }
        }

        //InPatId 是否标识？ ：False  
        private decimal inPatId = 0;
        public decimal InPatId
        {
            set { inPatId = value; }
            get { return inPatId; }
        }

        //PatSettleTimes 是否标识？ ：False  
        private int patSettleTimes = 0;
        public int PatSettleTimes
        {
            set { patSettleTimes = value; }
            get { return patSettleTimes; }
        }

        //PatInHosId 是否标识？ ：False  
        private decimal patInHosId = 0;
        public decimal PatInHosId
        {
            set { patInHosId = value; }
            get { return patInHosId; }
        }

        //IsDebt 是否标识？ ：False  
        private bool isDebt = false;
        /// <summary>
        /// Stored in XML as "1" or "0"; when reading, only the exact text "1" gives true, so "true"
        /// or " 1" comes back as false.
        /// </summary>
        public bool IsDebt
        {
            set { isDebt = value; }
            get { return isDebt; }
        }

        //IsInvalid 是否标识？ ：False  
        private bool isInvalid = false;
        public bool IsInvalid
        {
            set { isInvalid = value; }
            get { return isInvalid; }
        }


        /// <summary>
        /// Nothing checks the range: any int is stored and written out, including the default 0,
        /// which is not one of the three codes in the summary.
        /// </summary>
        private int payType = 0;
        /// <summary>
        /// 支付方法：1转2欠3退
        /// </summary>
        public int PayType
        {
            set { payType = value; }
            get { return payType; }
        }

        //Amount 是否标识？ ：False  
        private decimal amount = 0;
        public decimal Amount
        {
            set { amount = value; }
            get { return amount; }
        }


        /// <summary>
        /// Defaults to 0, the first code in the summary list; values outside 0 to 7 are kept and
        /// serialized without complaint.
        /// </summary>
        private int settleStatus = 0;
        /// <summary>
        /// 日结状态(预结算要日结)：0未操作1转2退3欠4折5免6减7其他
        /// </summary>
        public int SettleStatus
        {
            set { settleStatus = value; }
            get { return settleStatus; }
        }


        /// <summary>
        /// Left unset, this is DateTime.MinValue, which ToXML writes as 0001-01-01 00:00:00 under a
        /// Gregorian-calendar culture and InitByXML parses back to the same value.
        /// </summary>
        private System.DateTime dt_createTime;
        /// <summary>
        /// 欠费时间
        /// </summary>
        public System.DateTime CreateTime
        {
            set { dt_createTime = value; }
            get { return dt_createTime; }
        }

        //OperatorId 是否标识？ ：False  
        private string operatorId;
        public string OperatorId
        {
            set { operatorId = value; }
            get { return operatorId; }
        }

        //OperatorDeptId 是否标识？ ：False  
        private string operatorDeptId;
        public string OperatorDeptId
        {
            set { operatorDeptId = value; }
            get { return operatorDeptId; }
        }

        //CardCode 是否标识？ ：False  
        private string cardCode;
        public string CardCode
        {
            set { cardCode = value; }
            get { return cardCode; }
        }

        //TallySerial 是否标识？ ：False  
        private decimal tallySerial = 0;
        public decimal TallySerial
        {
            set { tallySerial = value; }
            get { return tallySerial; }
        }

        //TallyTime 是否标识？ ：False  
        private System.DateTime dt_tallyTime;
        /// <summary>
        /// Like the other three DateTime properties, only whole seconds reach the XML, so a value
        /// with milliseconds comes back truncated after ToXML followed by InitByXML.
        /// </summary>
        public System.DateTime TallyTime
        {
            set { dt_tallyTime = value; }
            get { return dt_tallyTime; }
        }

        //TallyTimeDept 是否标识？ ：False  
        private System.DateTime dt_tallyTimeDept;
        public System.DateTime TallyTimeDept
        {
            set { dt_tallyTimeDept = value; }
            get { return dt_tallyTimeDept; }
        }

        //TallySerialDept 是否标识？ ：False  
        private decimal tallySerialDept = 0;
        public decimal TallySerialDept
        {
            set { tallySerialDept = value; }
            get { return tallySerialDept; }
        }

        //TallyTimeFinance 是否标识？ ：False  
        private System.DateTime dt_TallyTimeFinance;
        public System.DateTime TallyTimeFinance
        {
            set { dt_TallyTimeFinance = value; }
            get { return dt_TallyTimeFinance; }
        }

        //TallySerialFinance 是否标识？ ：False  
        private decimal tallySerialFinance = 0;
        public decimal TallySerialFinance
        {
            set { tallySerialFinance = value; }
            get { return tallySerialFinance; }
        }
        #endregion Model

        #region XML处理函数
        /// <summary>
        /// Builds a fresh document on every call, so the caller owns the result and separate calls
        /// never share nodes.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            //创建类型声明节点
            XmlNode node = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            // The declaration must come before the root element in an XmlDocument, so these two
            // appends cannot swap order.
            xmldoc.AppendChild(node);
            XmlNode root = xmldoc.CreateNode(XmlNodeType.Element, "root", null);
            xmldoc.AppendChild(root);

            // Fetches the element just appended, which is the same node as root; each
            // CreateSingleElement call below attaches one value under it.
            XmlNode xn = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(xn, "DebtId", this.DebtId.ToString());
            XMLHelper.CreateSingleElement(xn, "HospitalId", this.HospitalId);
            XMLHelper.CreateSingleElement(xn, "InPatId", this.InPatId.ToString());
            XMLHelper.CreateSingleElement(xn, "PatSettleTimes", this.PatSettleTimes.ToString());
            XMLHelper.CreateSingleElement(xn, "PatInHosId", this.PatInHosId.ToString());
            // Booleans are encoded as "1" or "0" to match the equality test in InitByXML.
            XMLHelper.CreateSingleElement(xn, "IsDebt", this.IsDebt ? "1" : "0");
            XMLHelper.CreateSingleElement(xn, "IsInvalid", this.IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(xn, "PayType", this.PayType.ToString());
            XMLHelper.CreateSingleElement(xn, "Amount", this.Amount.ToString());
            XMLHelper.CreateSingleElement(xn, "SettleStatus", this.SettleStatus.ToString());
            // The pattern must match the one passed to ParseExact in InitByXML character for
            // character, or reading back fails.
            XMLHelper.CreateSingleElement(xn, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(xn, "OperatorId", this.OperatorId);
            XMLHelper.CreateSingleElement(xn, "OperatorDeptId", this.OperatorDeptId);
            XMLHelper.CreateSingleElement(xn, "CardCode", this.CardCode);
            XMLHelper.CreateSingleElement(xn, "TallySerial", this.TallySerial.ToString());
            XMLHelper.CreateSingleElement(xn, "TallyTime", this.TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(xn, "TallyTimeDept", this.TallyTimeDept.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(xn, "TallySerialDept", this.TallySerialDept.ToString());
            XMLHelper.CreateSingleElement(xn, "TallyTimeFinance", this.TallyTimeFinance.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(xn, "TallySerialFinance", this.TallySerialFinance.ToString());
            return xmldoc;
        }

        /// <summary>
        /// Reads each element by name, so the order of the children does not matter, but all 20
        /// names written by ToXML must be present.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // This lookup is outside the try, so a null xmldoc throws NullReferenceException
            // unchanged; a document without /root gives null here and fails at the first lookup
            // inside the try instead.
            XmlNode xn = xmldoc.SelectSingleNode("/root");
            try
            {
                // Properties are assigned one at a time. A failure partway leaves earlier ones
                // overwritten and later ones untouched; for example, unreadable PayType text
                // leaves DebtId through IsInvalid already updated.
                this.DebtId = Convert.ToDecimal(xn.SelectSingleNode("DebtId").InnerText);
                this.HospitalId = xn.SelectSingleNode("HospitalId").InnerText;
                this.InPatId = Convert.ToDecimal(xn.SelectSingleNode("InPatId").InnerText);
                this.PatSettleTimes = Convert.ToInt32(xn.SelectSingleNode("PatSettleTimes").InnerText);
                this.PatInHosId = Convert.ToDecimal(xn.SelectSingleNode("PatInHosId").InnerText);
                this.IsDebt = xn.SelectSingleNode("IsDebt").InnerText == "1" ? true : false;
                this.IsInvalid = xn.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
                this.PayType = Convert.ToInt32(xn.SelectSingleNode("PayType").InnerText);
                this.Amount = Convert.ToDecimal(xn.SelectSingleNode("Amount").InnerText);
                this.SettleStatus = Convert.ToInt32(xn.SelectSingleNode("SettleStatus").InnerText);
                // ParseExact with a null provider uses the current culture, and the text must fit
                // the pattern exactly; "2000-01-01 08:00", for example, has no seconds and throws.
                this.CreateTime = DateTime.ParseExact(xn.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.OperatorId = xn.SelectSingleNode("OperatorId").InnerText;
                this.OperatorDeptId = xn.SelectSingleNode("OperatorDeptId").InnerText;
                this.CardCode = xn.SelectSingleNode("CardCode").InnerText;
                this.TallySerial = Convert.ToDecimal(xn.SelectSingleNode("TallySerial").InnerText);
                this.TallyTime = DateTime.ParseExact(xn.SelectSingleNode("TallyTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.TallyTimeDept = DateTime.ParseExact(xn.SelectSingleNode("TallyTimeDept").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.TallySerialDept = Convert.ToDecimal(xn.SelectSingleNode("TallySerialDept").InnerText);
                this.TallyTimeFinance = DateTime.ParseExact(xn.SelectSingleNode("TallyTimeFinance").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.TallySerialFinance = Convert.ToDecimal(xn.SelectSingleNode("TallySerialFinance").InnerText);
            }
            catch
            {
                // Every failure, whether a missing element, a bad number or a bad date, is
                // replaced by this generic exception, and the original is not attached as
                // InnerException.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Reached only when every field has parsed, since failures throw; the method therefore
            // never returns false.
            return true;
        }
        #endregion
    }
}

/*
 * Holds one payment line of an outpatient charge check: record and serial numbers, operator, bill,
 * a validity flag, two times, pay type, amount and content type. It converts the record to and
 * from an XML document with one element per property under "root". ToXML writes decimals and ints
 * with ToString(), times in the "yyyy-MM-dd HH:mm:ss" pattern and the flag as "1"/"0". InitByXML
 * parses the same names back in those formats. Any missing element or bad text makes InitByXML
 * throw one generic exception.
 */
using System;
using System.Xml;
using SelbeNo;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// OutTallyChargeRecord:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class OutTallyChargeRecord
    {
        #region Public Fields

        decimal recordId;

        /// <summary>
        /// 记录号
        /// </summary>
        public decimal RecordId
        {
            get { return recordId; }
            set { recordId = value; }
        }

        decimal tallySerial;

        /// <summary>
        /// 流水号
        /// </summary>
        public decimal TallySerial
        {
            get { return tallySerial; }
            set { tallySerial = value; }
        }

        string operatorId;

        /// <summary>
        /// 操作人ID
        /// </summary>
        public string OperatorId
        {
            get { return operatorId; }
            set { operatorId = value; }
        }

        decimal billId;

        /// <summary>
        /// 收费单ID
        /// </summary>
        public decimal BillId
        {
            get { return billId; }
            set { billId = value; }
        }

        bool isInvalid;

        /// <summary>
        /// 记录是否有效，1-有效，0-无效不显示
        /// </summary>
        public bool IsInvalid
        {
            get { return isInvalid; }
            set { isInvalid = value; }
        }

        DateTime createTime;

        /// <summary>
        /// 保存时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        DateTime tallyTime;

        /// <summary>
        /// 核对时间
        /// </summary>
        public DateTime TallyTime
        {
            get { return tallyTime; }
            set { tallyTime = value; }
        }

        /// <summary>
        /// A plain int with no check on set, so values other than the listed codes are stored and
        /// written as they are.
        /// </summary>
        int payType;

        /// <summary>
        /// 支付类型：1-现金，2-信用卡(交款分录金额为负数表示为找零金额)，4-支票，8-微信支付
        /// </summary>
        public int PayType
        {
            get { return payType; }
            set { payType = value; }
        }

        /// <summary>
        /// Negative amounts are accepted and keep their sign through ToString() and decimal.Parse,
        /// as the PayType comment expects for change given back.
        /// </summary>
        decimal payAmount;

        /// <summary>
        /// 支付金额
        /// </summary>
        public decimal PayAmount
        {
            get { return payAmount; }
            set { payAmount = value; }
        }

        int tallyContent;

        /// <summary>
        /// 核对内容：1-药品收费，2-材料收费
        /// </summary>
        public int TallyContent
        {
            get { return tallyContent; }
            set { tallyContent = value; }
        }

        #endregion

        /// <summary>
        /// Each call creates a new document; the caller gets a document that is not tied to this
        /// object, so later property changes do not show in it.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmldecl);
            //出参
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = doc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "RecordId", RecordId.ToString());
            XMLHelper.CreateSingleElement(root, "TallySerial", TallySerial.ToString());
            XMLHelper.CreateSingleElement(root, "OperatorId", OperatorId);
            XMLHelper.CreateSingleElement(root, "BillId", BillId.ToString());
            // The flag text must stay "1"/"0" to match the comparison InitByXML uses.
            XMLHelper.CreateSingleElement(root, "IsInvalid", IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "CreateTime", CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "TallyTime", TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "PayType", PayType.ToString());
            XMLHelper.CreateSingleElement(root, "PayAmount", PayAmount.ToString());
            XMLHelper.CreateSingleElement(root, "TallyContent", TallyContent.ToString());
            return doc;
        }
        /// <summary>
        /// 根据xml初始化实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // Lookups are by element name under "/root", so element order in the input is free.
            XmlNode xn = xmldoc.SelectSingleNode("/root");
            try
            {
                // decimal.Parse and int.Parse here use the current culture, matching the
                // ToString() calls in ToXML.
                this.RecordId = decimal.Parse(xn.SelectSingleNode("RecordId").InnerText);
                this.TallySerial = decimal.Parse(xn.SelectSingleNode("TallySerial").InnerText);
                this.OperatorId = xn.SelectSingleNode("OperatorId").InnerText;
                this.BillId = decimal.Parse(xn.SelectSingleNode("BillId").InnerText);
                // Only the exact text "1" sets the flag; anything else clears it.
                this.IsInvalid = xn.SelectSingleNode("IsInvalid").InnerText == "1";
                this.CreateTime = DateTime.ParseExact(xn.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.CurrentCulture);
                this.TallyTime = DateTime.ParseExact(xn.SelectSingleNode("TallyTime").InnerText, "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.CurrentCulture);
                // int.Parse throws on fractional or out-of-range text such as "1.5", which ends in
                // the generic exception below.
                this.PayType = int.Parse(xn.SelectSingleNode("PayType").InnerText);
                this.PayAmount = decimal.Parse(xn.SelectSingleNode("PayAmount").InnerText);
                this.TallyContent = int.Parse(xn.SelectSingleNode("TallyContent").InnerText);
            }
            catch
            {
                // Whatever failed, the caller gets this one message, and properties set before the
                // failure keep their new values.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

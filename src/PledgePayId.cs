/*
 * Holds one pledge payment record: patient identifiers, a receipt code, type, amount and cashier,
 * a back-reference number, a settled flag, and three pairs of last-update time and serial. ToXML
 * writes each of these as a text element under a single root. InitByXML looks each element up by
 * name and parses it back, so the names in both methods must match. Times use the yyyy-MM-dd
 * HH:mm:ss pattern and the flag travels as "1" or "0". Numbers use ToString and Parse in the
 * current culture.
 */
using System;

namespace SelbeNo
{
    /// <summary>
    /// 担保结算单
    /// </summary>
    public class PledgePayId
    {

        //physical fields
        private decimal iPledgeId;
        /// <summary>
        /// No constructor is declared, so every field starts at its type's default. That is 0 for
        /// the numbers, false for IsSettle, null for the strings and DateTime.MinValue for the
        /// times.
        /// </summary>
        private string iHospitalId;
        /// <summary>
        /// PatInHosId and InPatId are decimals written with ToString and read with decimal.Parse,
        /// so a whole number like 3 goes out as "3" and comes back as 3.
        /// </summary>
        private decimal iPatInHosId;
        private decimal iInPatId;
        /// <summary>
        /// OrderNo and PledgeType are ints, so text with a fraction or beyond the int range fails
        /// int.Parse on reading.
        /// </summary>
        private int iOrderNo;
        private string iPledgeCode;
        private int iPledgeType;
        private DateTime iCreateTime;
        private decimal iAmount;
        private string iCasherId;
        private string iCasherDeptId;
        /// <summary>
        /// Stored as a bare decimal that defaults to 0. Nothing in this class resolves it or checks
        /// it against PledgeId.
        /// </summary>
        private decimal iPledgeIdBack;
        private bool iIsSettle;
        /// <summary>
        /// The three time and serial pairs below are independent. Each pair is set, written and
        /// read on its own, and nothing keeps one in step with another.
        /// </summary>
        private DateTime iTallyTime;
        private decimal iTallySerial;
        private DateTime iTallyTimeDept;
        private decimal iTallySerialDept;
        private DateTime iTallyTimeFinance;
        private decimal iTallySerialFinance;

        /// <summary>
        /// 担保事前交款流水号
        /// </summary>
        public decimal PledgeId
        {
            get { return iPledgeId; }
            set { iPledgeId = value; }
        }

        /// <summary>
        /// 院区编码
        /// </summary>
        public string HospitalId
        {
            get { return iHospitalId; }
            set { iHospitalId = value; }
        }

        /// <summary>
        /// 住院号
        /// </summary>
        public decimal PatInHosId
        {
            get { return iPatInHosId; }
            set { iPatInHosId = value; }
        }
        /// <summary>
        /// 住院次数
        /// </summary>
        public decimal InPatId
        {
            get { return iInPatId; }
            set { iInPatId = value; }
        }
        /// <summary>
        /// 预交款次数，从1开始
        /// </summary>
        public int OrderNo
        {
            get { return iOrderNo; }
            set { iOrderNo = value; }
        }

        /// <summary>
        /// 预交款收据号
        /// </summary>
        public string PledgeCode
        {
            get { return iPledgeCode; }
            set { iPledgeCode = value; }
        }
        /// <summary>
        /// 担保金类型
        /// </summary>
        public int PledgeType
        {
            get { return iPledgeType; }
            set { iPledgeType = value; }
        }

        /// <summary>
        /// 预交款形成时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return iCreateTime; }
            set { iCreateTime = value; }
        }
        /// <summary>
        /// 预交款的金额
        /// </summary>
        public decimal Amount
        {
            get { return iAmount; }
            set { iAmount = value; }
        }
        /// <summary>
        /// 收款员代码
        /// </summary>
        public string CasherId
        {
            get { return iCasherId; }
            set { iCasherId = value; }
        }
        /// <summary>
        /// 收款科室
        /// </summary>
        public string CasherDeptId
        {
            get { return iCasherDeptId; }
            set { iCasherDeptId = value; }
        }
        /// <summary>
        /// 退款事前交款流水号
        /// </summary>
        public decimal PledgeIdBack
        {
            get { return iPledgeIdBack; }
            set { iPledgeIdBack = value; }
        }
        /// <summary>
        /// 出院结算时收费处冲了
        /// </summary>
        public bool IsSettle
        {
            get { return iIsSettle; }
            set { iIsSettle = value; }
        }
        /// <summary>
        /// 账户最后一次更新时间
        /// </summary>
        public DateTime TallyTime
        {
            get { return iTallyTime; }
            set { iTallyTime = value; }
        }
        /// <summary>
        /// 账户流水号
        /// </summary>
        public decimal TallySerial
        {
            get { return iTallySerial; }
            set { iTallySerial = value; }
        }
        /// <summary>
        /// 科室账户最后一次更新时间
        /// </summary>
        public DateTime TallyTimeDept
        {
            get { return iTallyTimeDept; }
            set { iTallyTimeDept = value; }
        }
        /// <summary>
        /// 科室账户流水号
        /// </summary>
        public decimal TallySerialDept
        {
            get { return iTallySerialDept; }
            set { iTallySerialDept = value; }
        }
        /// <summary>
        /// 财务账户最后一次更新时间
        /// </summary>
        public DateTime TallyTimeFinance
        {
            get { return iTallyTimeFinance; }
            set { iTallyTimeFinance = value; }
        }
        /// <summary>
        /// 财务账户流水号
        /// </summary>
        public decimal TallySerialFinance
        {
            get { return iTallySerialFinance; }
            set { iTallySerialFinance = value; }
        }


        /// <summary>
        /// Creates a fresh document with a utf-8 declaration and a root element, then appends the
        /// fields in declaration order. Times lose any fraction of a second, and an unset one is
        /// written as DateTime.MinValue, which InitByXML can parse back.
        /// </summary>
        public System.Xml.XmlDocument ToXML()
        {
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            System.Xml.XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(System.Xml.XmlNodeType.Element, "root", null));
            System.Xml.XmlNode root = xmldoc.SelectSingleNode("/root");
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "PledgeId", this.PledgeId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "HospitalId", this.HospitalId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "PatInHosId", this.PatInHosId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "InPatId", this.InPatId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "OrderNo", this.OrderNo.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "PledgeCode", this.PledgeCode);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "PledgeType", this.PledgeType.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "Amount", this.Amount.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "CasherId", this.CasherId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "CasherDeptId", this.CasherDeptId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "PledgeIdBack", this.PledgeIdBack.ToString());
            // IsSettle is the only boolean here; true is written as "1" and false as "0".
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "IsSettle", this.IsSettle ? "1" : "0");
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "TallyTime", this.TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "TallySerial", this.TallySerial.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "TallyTimeDept", this.TallyTimeDept.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "TallySerialDept", this.TallySerialDept.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "TallyTimeFinance", this.TallyTimeFinance.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "TallySerialFinance", this.TallySerialFinance.ToString());

            return xmldoc;
        }

        /// <summary>
        /// Overwrites every property from the children of /root, finding each by name, and returns
        /// true or throws, never false. The first missing element, bad number or bad time stops the
        /// sequence. Earlier properties are then already replaced and later ones unchanged.
        /// </summary>
        public bool InitByXML(System.Xml.XmlDocument xmldoc)
        {
            System.Xml.XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                this.PledgeId = decimal.Parse(root.SelectSingleNode("PledgeId").InnerText);
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
                this.PatInHosId = decimal.Parse(root.SelectSingleNode("PatInHosId").InnerText);
                this.InPatId = decimal.Parse(root.SelectSingleNode("InPatId").InnerText);
                this.OrderNo = int.Parse(root.SelectSingleNode("OrderNo").InnerText);
                this.PledgeCode = root.SelectSingleNode("PledgeCode").InnerText;
                this.PledgeType = int.Parse(root.SelectSingleNode("PledgeType").InnerText);
                // ParseExact needs the text to match the pattern fully, so a value with
                // milliseconds or with no time part fails even when it names a valid date.
                this.CreateTime = DateTime.ParseExact(root.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.Amount = decimal.Parse(root.SelectSingleNode("Amount").InnerText);
                this.CasherId = root.SelectSingleNode("CasherId").InnerText;
                this.CasherDeptId = root.SelectSingleNode("CasherDeptId").InnerText;
                this.PledgeIdBack = decimal.Parse(root.SelectSingleNode("PledgeIdBack").InnerText);
                // Only the exact text "1" sets IsSettle; "0", "true", padded text or an empty
                // element all read as false without error.
                this.IsSettle = root.SelectSingleNode("IsSettle").InnerText == "1" ? true : false;
                this.TallyTime = DateTime.ParseExact(root.SelectSingleNode("TallyTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.TallySerial = decimal.Parse(root.SelectSingleNode("TallySerial").InnerText);

                this.TallyTimeDept = DateTime.ParseExact(root.SelectSingleNode("TallyTimeDept").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.TallySerialDept = decimal.Parse(root.SelectSingleNode("TallySerialDept").InnerText);
                this.TallyTimeFinance = DateTime.ParseExact(root.SelectSingleNode("TallyTimeFinance").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.TallySerialFinance = decimal.Parse(root.SelectSingleNode("TallySerialFinance").InnerText);
                return true;
            }
            catch
            {
                // Every exception from the block becomes this one with a fixed message, so a
                // caller sees the same message for every kind of failure.
                throw new Exception("使用XML初始化实体类失败");
            }
        }

    }
}

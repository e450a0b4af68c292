/*
 * Carries one settlement record as 34 fields behind get/set properties and converts it to and from
 * an XML document whose root element has one child per field. ToXML writes every field in
 * declaration order, InitByXML reads them back by element name, and the two must use the same
 * names and text formats: decimals and integers via current-culture ToString and Parse, times via
 * the fixed pattern "yyyy-MM-dd HH:mm:ss", the flag as "1" or "0". Nothing in the class computes
 * one amount from another; each is only stored and serialized. InitByXML overwrites the instance
 * in place, so a failure partway leaves it holding a mix of old and new values.
 */
using System;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 住院结算主表
    /// </summary>
    public class InSettleMain
    {
        // private:
        decimal SettleId_;
        /// <summary>
        /// There is no constructor, so until assigned decimals and ints are 0, strings null,
        /// IsInvalid false and each DateTime is DateTime.MinValue, which ToXML still writes and
        /// InitByXML parses back.
        /// </summary>
        decimal PatInHosId_;
        string HospitalId_;
        decimal InPatId_;
        System.DateTime CreateTime_;
        System.DateTime SettleTime_;
        int SettleType_;
        int PatSettleTimes_;
        int SettleClass_;
        string OperatorId_;
        string OperatorDeptId_;
        int InvoiceType_; 
        string InvoiceCode_;
        /// <summary>
        /// The amount fields from here to PrepayTotal are independent decimals; no code here checks
        /// that they add up or that any is non-negative.
        /// </summary>
        decimal Amount_;
        decimal GetAmount_;
        decimal PreferAmount_;  
        decimal MedAmount_;  
        decimal RcmsAmount_;
        decimal NeedAmount_;
        decimal ReceiveAmount_;
        decimal ChangeAmount_;
        decimal PrepayTotal_;
        /// <summary>
        /// PrintTimes is only stored and serialized; nothing in this class increments it.
        /// </summary>
        int PrintTimes_;
        /// <summary>
        /// InHosTime and OutHosTime use the imported DateTime name while the fields above spell out
        /// System.DateTime; both name the same type.
        /// </summary>
        DateTime InHosTime_;
        DateTime OutHosTime_;
        decimal PrepayId_;
        bool IsInvalid_;
        /// <summary>
        /// Stored and serialized as a plain decimal like SettleId; nothing in this class links the
        /// two values.
        /// </summary>
        decimal SettleIdBack_;
        /// <summary>
        /// The three time and serial pairs below are handled alike: each time uses the fixed
        /// whole-seconds pattern and each serial is a decimal.
        /// </summary>
        DateTime TallyTime_;
        decimal TallySerial_;
        DateTime TallyTimeDept_;
        decimal TallySerialDept_;
        DateTime TallyTimeFinance_;
        decimal TallySerialFinance_;

        // public:
        public decimal SettleId
        {
            get { return SettleId_; }
            set { SettleId_ = value; }
        }
        public decimal PatInHosId
        {
            get { return PatInHosId_; }
            set { PatInHosId_ = value; }
        }
        public string HospitalId
        {
            get { return HospitalId_; }
            set { HospitalId_ = value; }
        }
        public decimal InPatId
        {
            get { return InPatId_; }
            set { InPatId_ = value; }
        }
        public System.DateTime CreateTime
        {
            get { return CreateTime_; }
            set { CreateTime_ = value; }
        }
        public System.DateTime SettleTime
        {
            get { return SettleTime_; }
            set { SettleTime_ = value; }
        }
        public int SettleType
        {
            get { return SettleType_; }
            set { SettleType_ = value; }
        }
        public int PatSettleTimes
        {
            get { return PatSettleTimes_; }
            set { PatSettleTimes_ = value; }
        }
        public int SettleClass
        {
            get { return SettleClass_; }
            set { SettleClass_ = value; }
        }
        public string OperatorId
        {
            get { return OperatorId_; }
            set { OperatorId_ = value; }
        }
        public string OperatorDeptId
        {
            get { return OperatorDeptId_; }
            set { OperatorDeptId_ = value; }
        }
        public int InvoiceType
        {
            get { return InvoiceType_; }
            set { InvoiceType_ = value; }
        }
        public string InvoiceCode
        {
            get { return InvoiceCode_; }
            set { InvoiceCode_ = value; }
        }
        public decimal Amount
        {
            get { return Amount_; }
            set { Amount_ = value; }
        }
        public decimal GetAmount
        {
            get { return GetAmount_; }
            set { GetAmount_ = value; }
        }
        public decimal PreferAmount
        {
            get { return PreferAmount_; }
            set { PreferAmount_ = value; }
        }
        public decimal MedAmount
        {
            get { return MedAmount_; }
            set { MedAmount_ = value; }
        }
        public decimal RcmsAmount
        {
            get { return RcmsAmount_; }
            set { RcmsAmount_ = value; }
        }
        public decimal NeedAmount
        {
            get { return NeedAmount_; }
            set { NeedAmount_ = value; }
        }
        public decimal ReceiveAmount
        {
            get { return ReceiveAmount_; }
            set { ReceiveAmount_ = value; }
        }
        public decimal ChangeAmount
        {
            get { return ChangeAmount_; }
            set { ChangeAmount_ = value; }
        }
        public decimal PrepayTotal
        {
            get { return PrepayTotal_; }
            set { PrepayTotal_ = value; }
        }
        public int PrintTimes
        {
            get { return PrintTimes_; }
            set { PrintTimes_ = value; }
        }
        public DateTime InHosTime
        {
            get { return InHosTime_; }
            set { InHosTime_ = value; }
        }
        public DateTime OutHosTime
        {
            get { return OutHosTime_; }
            set { OutHosTime_ = value; }
        }
        public decimal PrepayId
        {
            get { return PrepayId_; }
            set { PrepayId_ = value; }
        }
        public bool IsInvalid
        {
            get { return IsInvalid_; }
            set { IsInvalid_ = value; }
        }
        public decimal SettleIdBack
        {
            get { return SettleIdBack_; }
            set { SettleIdBack_ = value; }
        }
        public DateTime TallyTime
        {
            get { return TallyTime_; }
            set { TallyTime_ = value; }
        }
        public decimal TallySerial
        {
            get { return TallySerial_; }
            set { TallySerial_ = value; }
        }
        public DateTime TallyTimeDept
        {
            get { return TallyTimeDept_; }
            set { TallyTimeDept_ = value; }
        }
        public decimal TallySerialDept
        {
            get { return TallySerialDept_; }
            set { TallySerialDept_ = value; }
        }
        public DateTime TallyTimeFinance
        {
            get { return TallyTimeFinance_; }
            set { TallyTimeFinance_ = value; }
        }
        public decimal TallySerialFinance
        {
            get { return TallySerialFinance_; }
            set { TallySerialFinance_ = value; }
        }

        /// <summary>
        /// 序列化为XML
        /// </summary>
        /// <returns></returns>
        public System.Xml.XmlDocument ToXML()
        {
            // Builds a new document on every call, with an XML declaration and a single root
            // element; the instance itself is only read.
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            System.Xml.XmlDeclaration newDec = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(newDec);
            xmldoc.AppendChild(xmldoc.CreateNode(System.Xml.XmlNodeType.Element, "root", null));
            // Selects the root just appended so the helper can attach each field beneath it; this
            // is the same "/root" path that InitByXML reads.
            System.Xml.XmlNode xmlnode = xmldoc.SelectSingleNode("/root");

            // Elements are written in field declaration order, but InitByXML looks each one up by
            // name, so reordering here does not affect reading while renaming one side alone
            // breaks it.
            XMLHelper.CreateSingleElement(xmlnode, "SettleId", this.SettleId.ToString());
            XMLHelper.CreateSingleElement(xmlnode, "PatInHosId", this.PatInHosId.ToString());
            // Strings go to the helper unchanged, with no ToString or null handling of their own
            // here.
            XMLHelper.CreateSingleElement(xmlnode, "HospitalId", this.HospitalId);
            XMLHelper.CreateSingleElement(xmlnode, "InPatId", this.InPatId.ToString());
            // The pattern keeps whole seconds only: a time of 08:30:15.750 is written as 08:30:15,
            // and InitByXML returns it with 0 milliseconds and Kind Unspecified.
            XMLHelper.CreateSingleElement(xmlnode, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(xmlnode, "SettleTime", this.SettleTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(xmlnode, "SettleType", this.SettleType.ToString());
            XMLHelper.CreateSingleElement(xmlnode, "PatSettleTimes", this.PatSettleTimes.ToString());
            XMLHelper.CreateSingleElement(xmlnode, "SettleClass", this.SettleClass.ToString());
            XMLHelper.CreateSingleElement(xmlnode, "OperatorId", this.OperatorId);
            XMLHelper.CreateSingleElement(xmlnode, "OperatorDeptId", this.OperatorDeptId);
            XMLHelper.CreateSingleElement(xmlnode, "InvoiceType", this.InvoiceType.ToString());
            XMLHelper.CreateSingleElement(xmlnode, "InvoiceCode", this.InvoiceCode);
            // Decimals use the current culture: under a culture with a comma decimal mark 100.5 is
            // written "100,5", and decimal.Parse under a culture that treats the comma as a group
            // separator reads that back as 1005, so writer and reader need the same culture.
            XMLHelper.CreateSingleElement(xmlnode, "Amount", this.Amount.ToString());
            XMLHelper.CreateSingleElement(xmlnode, "GetAmount", this.GetAmount.ToString());
            XMLHelper.CreateSingleElement(xmlnode, "PreferAmount", this.PreferAmount.ToString());
            XMLHelper.CreateSingleElement(xmlnode, "MedAmount", this.MedAmount.ToString());
            XMLHelper.CreateSingleElement(xmlnode, "RcmsAmount", this.RcmsAmount.ToString());
            XMLHelper.CreateSingleElement(xmlnode, "NeedAmount", this.NeedAmount.ToString());
            XMLHelper.CreateSingleElement(xmlnode, "ReceiveAmount", this.ReceiveAmount.ToString());
            XMLHelper.CreateSingleElement(xmlnode, "ChangeAmount", this.ChangeAmount.ToString());
            XMLHelper.CreateSingleElement(xmlnode, "PrepayTotal", this.PrepayTotal.ToString());
            XMLHelper.CreateSingleElement(xmlnode, "PrintTimes", this.PrintTimes.ToString());
            XMLHelper.CreateSingleElement(xmlnode, "InHosTime", this.InHosTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(xmlnode, "OutHosTime", this.OutHosTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(xmlnode, "PrepayId", this.PrepayId.ToString());
            XMLHelper.CreateSingleElement(xmlnode, "IsInvalid", this.IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(xmlnode, "SettleIdBack", this.SettleIdBack.ToString());
            XMLHelper.CreateSingleElement(xmlnode, "TallyTime", this.TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(xmlnode, "TallySerial", this.TallySerial.ToString());
            XMLHelper.CreateSingleElement(xmlnode, "TallyTimeDept", this.TallyTimeDept.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(xmlnode, "TallySerialDept", this.TallySerialDept.ToString());
            XMLHelper.CreateSingleElement(xmlnode, "TallyTimeFinance", this.TallyTimeFinance.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(xmlnode, "TallySerialFinance", this.TallySerialFinance.ToString());
            return xmldoc;
        }

        /// <summary>
        /// 从XML初始化实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(System.Xml.XmlDocument xmldoc)
        {
            // This sits before the try: a null xmldoc throws NullReferenceException unwrapped,
            // while a missing root gives null here and fails on first use inside the try, where it
            // is wrapped.
            System.Xml.XmlNode xmlnode = xmldoc.SelectSingleNode("/root");

            try
            {
            
                // Each SelectSingleNode looks for a direct child of root by name; a missing child
                // returns null, and reading its InnerText throws, ending the load at that field.
                this.SettleId = decimal.Parse(xmlnode.SelectSingleNode("SettleId").InnerText);
                this.PatInHosId = decimal.Parse(xmlnode.SelectSingleNode("PatInHosId").InnerText);
                // String fields take InnerText as is, so an empty element gives an empty string
                // rather than null.
                this.HospitalId = xmlnode.SelectSingleNode("HospitalId").InnerText;
                this.InPatId = decimal.Parse(xmlnode.SelectSingleNode("InPatId").InnerText);
                // ParseExact with a null provider uses the current culture and needs the exact
                // pattern, so text with fractional seconds or a "T" between date and time throws
                // FormatException.
                this.CreateTime = System.DateTime.ParseExact(xmlnode.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.SettleTime = System.DateTime.ParseExact(xmlnode.SelectSingleNode("SettleTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.SettleType = int.Parse(xmlnode.SelectSingleNode("SettleType").InnerText);
                this.PatSettleTimes = int.Parse(xmlnode.SelectSingleNode("PatSettleTimes").InnerText);
                this.SettleClass = int.Parse(xmlnode.SelectSingleNode("SettleClass").InnerText);
                this.OperatorId = xmlnode.SelectSingleNode("OperatorId").InnerText;
                this.OperatorDeptId = xmlnode.SelectSingleNode("OperatorDeptId").InnerText;
                this.InvoiceType = int.Parse(xmlnode.SelectSingleNode("InvoiceType").InnerText);
                this.InvoiceCode = xmlnode.SelectSingleNode("InvoiceCode").InnerText;
                this.Amount = decimal.Parse(xmlnode.SelectSingleNode("Amount").InnerText);
                this.GetAmount = decimal.Parse(xmlnode.SelectSingleNode("GetAmount").InnerText);
                this.PreferAmount = decimal.Parse(xmlnode.SelectSingleNode("PreferAmount").InnerText);
                this.MedAmount = decimal.Parse(xmlnode.SelectSingleNode("MedAmount").InnerText);
        // From here on the lines are indented less but remain inside the same try, so their
        // failures are wrapped too.
        this.RcmsAmount = decimal.Parse(xmlnode.SelectSingleNode("RcmsAmount").InnerText);
        this.NeedAmount = decimal.Parse(xmlnode.SelectSingleNode("NeedAmount").InnerText);
        this.ReceiveAmount = decimal.Parse(xmlnode.SelectSingleNode("ReceiveAmount").InnerText);
        this.ChangeAmount = decimal.Parse(xmlnode.SelectSingleNode("ChangeAmount").InnerText);
        this.PrepayTotal = decimal.Parse(xmlnode.SelectSingleNode("PrepayTotal").InnerText);
        this.PrintTimes = int.Parse(xmlnode.SelectSingleNode("PrintTimes").InnerText);
        this.InHosTime = System.DateTime.ParseExact(xmlnode.SelectSingleNode("InHosTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
        this.OutHosTime = System.DateTime.ParseExact(xmlnode.SelectSingleNode("OutHosTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
        this.PrepayId = decimal.Parse(xmlnode.SelectSingleNode("PrepayId").InnerText);
        // Any text other than exactly "1", including "true" or an empty element, becomes false
        // without throwing, unlike the numeric fields.
        this.IsInvalid = xmlnode.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
        this.SettleIdBack = decimal.Parse(xmlnode.SelectSingleNode("SettleIdBack").InnerText);
        this.TallyTime = System.DateTime.ParseExact(xmlnode.SelectSingleNode("TallyTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
        this.TallySerial = decimal.Parse(xmlnode.SelectSingleNode("TallySerial").InnerText);
        this.TallyTimeDept = System.DateTime.ParseExact(xmlnode.SelectSingleNode("TallyTimeDept").InnerText, "yyyy-MM-dd HH:mm:ss", null);
        this.TallySerialDept = decimal.Parse(xmlnode.SelectSingleNode("TallySerialDept").InnerText);
        this.TallyTimeFinance = System.DateTime.ParseExact(xmlnode.SelectSingleNode("TallyTimeFinance").InnerText, "yyyy-MM-dd HH:mm:ss", null);
        // This is the last field read; if every lookup and parse succeeds, all 34 properties now
        // hold the document's values.
        this.TallySerialFinance = decimal.Parse(xmlnode.SelectSingleNode("TallySerialFinance").InnerText);

            }
            catch
            {
                // Replaces any failure with a generic Exception without keeping the original as
                // inner exception; properties assigned before the failing line are not rolled
                // back.
                throw new Exception("使用XML初始化实体类失败");   
            }


            // Returns only true; callers detect failure by catching the exception, never by a
            // false result.
            return true;
        }
    		

    }

}

/*
 * Holds one charge record as plain get/set properties over private fields: invoice ids, two times,
 * several separate money amounts, operator and hospital ids, a reprint count, type codes and a
 * free-text extension. ToXML turns the record into a document with a utf-8 declaration and one
 * root element whose children are named after the properties. InitByXML reads that same shape back
 * and overwrites every property. The two methods are a matched pair, so element names, the time
 * pattern and number formatting must agree on both sides for a document to round-trip. Nothing
 * here computes one value from another or checks them.
 */
using ZYUtilTools;
using System;
using SelbeNo.DICT;
using System.Xml;

namespace SelbeNo
{
    /// <summary>
    /// 门诊收费实体类
    /// </summary>
    public class OutChargeMain : IModel
    {
        /// <summary>
        /// Leaves every number at zero, each DateTime at DateTime.MinValue and each string null
        /// until the setters or InitByXML fill them.
        /// </summary>
        public OutChargeMain() { }

        /// <summary>
        /// 票据ID。
        /// </summary>
        private decimal _InvoiceId;
        /// <summary>
        /// Ids and the serial are held as decimal; ToXML writes them with decimal.ToString, so
        /// 1001m is written as "1001" and parses back to the same value.
        /// </summary>
        public decimal InvoiceId
        {
            get { return _InvoiceId; }
            set { _InvoiceId = value; }
        }

        /// <summary>
        /// 票据组ID。
        /// </summary>
        private decimal _InvoiceGroupId;
        public decimal InvoiceGroupId
        {
            get { return _InvoiceGroupId; }
            set { _InvoiceGroupId = value; }
        }

        /// <summary>
        /// 票据代号。
        /// </summary>
        private string _InvoiceCode;
        public string InvoiceCode
        {
            get { return _InvoiceCode; }
            set { _InvoiceCode = value; }
        }

        /// <summary>
        /// 处方时。
        /// </summary>
        private DateTime _CreateTime;
        /// <summary>
        /// Both DateTime properties are stored to whole seconds when serialized; see the pattern in
        /// ToXML.
        /// </summary>
        public DateTime CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }

        /// <summary>
        /// 收费时间。
        /// </summary>
        private DateTime _TallyTime;
        public DateTime TallyTime
        {
            get { return _TallyTime; }
            set { _TallyTime = value; }
        }

        /// <summary>
        /// 金额。
        /// </summary>
        private decimal _Amount;
        /// <summary>
        /// The amounts are independent: the class stores each one as set and does not check that
        /// they add up.
        /// </summary>
        public decimal Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }

        /// <summary>
        /// 门诊号。
        /// </summary>
        private decimal _OutPatId;
        public decimal OutPatId
        {
            get { return _OutPatId; }
            set { _OutPatId = value; }
        }

        /// <summary>
        /// 操作员。
        /// </summary>
        private string _OperatorId;
        public string OperatorId
        {
            get { return _OperatorId; }
            set { _OperatorId = value; }
        }

        /// <summary>
        /// 操作员科室。
        /// </summary>
        private string _OperatorDeptId;
        public string OperatorDeptId
        {
            get { return _OperatorDeptId; }
            set { _OperatorDeptId = value; }
        }

        /// <summary>
        /// 实收金额。
        /// </summary>
        private decimal _ReceiverAmount;
        public decimal ReceiverAmount
        {
            get { return _ReceiverAmount; }
            set { _ReceiverAmount = value; }
        }

        /// <summary>
        /// 找零金额。
        /// </summary>
        private decimal _ChangeAmount;
        public decimal ChangeAmount
        {
            get { return _ChangeAmount; }
            set { _ChangeAmount = value; }
        }

        /// <summary>
        /// 收取金额。
        /// </summary>
        private decimal  _GetAmount;
        public decimal  GetAmount
        {
            get { return _GetAmount; }
            set { _GetAmount = value; }
        }

        /// <summary>
        /// 票据重打印次数。
        /// </summary>
        private int _ReprintCount;
        /// <summary>
        /// A plain counter that nothing in this class increments.
        /// </summary>
        public int ReprintCount
        {
            get { return _ReprintCount; }
            set { _ReprintCount = value; }
        }

        /// <summary>
        /// 收费类别ID。
        /// </summary>
        private int  _ChargeClassId;
        public int  ChargeClassId
        {
            get { return _ChargeClassId; }
            set { _ChargeClassId = value; }
        }

        /// <summary>
        /// 医院ID。
        /// </summary>
        private string _HospitalId;
        public string  HospitalId
        {
            get { return _HospitalId; }
            set { _HospitalId = value; }
        }

        /// <summary>
        /// 优惠金额。
        /// </summary>
        private decimal _PreferentialAmount;
        public decimal  PreferentialAmount
        {
            get { return _PreferentialAmount; }
            set { _PreferentialAmount = value; }
        }

        /// <summary>
        /// 医保统筹金额。
        /// </summary>
        private decimal _MedInsuranceAmount;
        public decimal  MedInsuranceAmount
        {
            get { return _MedInsuranceAmount; }
            set { _MedInsuranceAmount = value; }
        }

        /// <summary>
        /// 流水号。
        /// </summary>
        private decimal _TallySerial;
        public decimal  TallySerial
        {
            get { return _TallySerial; }
            set { _TallySerial = value; }
        }

        /// <summary>
        /// 收费类型。
        /// </summary>
        private int _InvoiceType;
        public int  InvoiceType
        {
            get { return _InvoiceType; }
            set { _InvoiceType = value; }
        }

        /// <summary>
        /// 退费票据关联Id。
        /// </summary>
        private decimal _RelationId;
        public decimal  RelationId
        {
            get { return _RelationId; }
            set { _RelationId = value; }
        }

        /// <summary>
        /// Free text with no parsing here; ToXML passes it on as it is and InitByXML takes it back
        /// as the raw element text.
        /// </summary>
        private string _ExtendInfo;
        public string  ExtendInfo
        {
            get { return _ExtendInfo; }
            set { _ExtendInfo = value; }
        }

        /// <summary>
        /// Writes all 21 properties as children of a new root element, in declaration order, each
        /// under its property name.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = xmldoc.SelectSingleNode("/root");

            XMLHelper.CreateSingleElement(root, "InvoiceId", this.InvoiceId.ToString());
            XMLHelper.CreateSingleElement(root, "InvoiceGroupId", this.InvoiceGroupId.ToString());
            XMLHelper.CreateSingleElement(root, "InvoiceCode", this.InvoiceCode);
            // The fixed 24-hour pattern has no fraction, so a time of 14:05:09.750 is written as
            // 14:05:09 and the milliseconds are lost on a round trip. The DateTime kind is not
            // written either.
            XMLHelper.CreateSingleElement(root, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "TallyTime", this.TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            // Decimals use the parameterless ToString, which follows the current culture and keeps
            // trailing zeros, so 12.50m is written as "12.50". A document parses back correctly
            // only under a culture with the same decimal separator.
            XMLHelper.CreateSingleElement(root, "Amount", this.Amount.ToString());
            XMLHelper.CreateSingleElement(root, "OutPatId", this.OutPatId.ToString());
            XMLHelper.CreateSingleElement(root, "OperatorId", this.OperatorId);
            XMLHelper.CreateSingleElement(root, "OperatorDeptId", this.OperatorDeptId);
            XMLHelper.CreateSingleElement(root, "ReceiverAmount", this.ReceiverAmount.ToString());
            XMLHelper.CreateSingleElement(root, "ChangeAmount", this.ChangeAmount.ToString());
            XMLHelper.CreateSingleElement(root, "GetAmount", this.GetAmount.ToString());
            XMLHelper.CreateSingleElement(root, "ReprintCount", this.ReprintCount.ToString());
            XMLHelper.CreateSingleElement(root, "ChargeClassId", this.ChargeClassId.ToString());
            XMLHelper.CreateSingleElement(root, "HospitalId", this.HospitalId);
            XMLHelper.CreateSingleElement(root, "PreferentialAmount", this.PreferentialAmount.ToString());
            XMLHelper.CreateSingleElement(root, "MedInsuranceAmount", this.MedInsuranceAmount.ToString());
            XMLHelper.CreateSingleElement(root, "TallySerial", this.TallySerial.ToString());
            XMLHelper.CreateSingleElement(root, "InvoiceType", this.InvoiceType.ToString());
            XMLHelper.CreateSingleElement(root, "RelationId", this.RelationId.ToString());
            XMLHelper.CreateSingleElement(root, "ExtendInfo", this.ExtendInfo);

            return xmldoc;
        }

        /// <summary>
        /// Every one of the 21 elements is required, and each is parsed and assigned in turn. If a
        /// later element fails, the properties already assigned keep their new values, so the
        /// object ends up partly overwritten.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                this.InvoiceId = decimal.Parse(root.SelectSingleNode("InvoiceId").InnerText);
                this.InvoiceGroupId = decimal.Parse(root.SelectSingleNode("InvoiceGroupId").InnerText);
                this.InvoiceCode = root.SelectSingleNode("InvoiceCode").InnerText;
                // ParseExact demands exactly the pattern ToXML writes; text with milliseconds or
                // another layout fails and is wrapped below. The resulting Kind is Unspecified.
                this.CreateTime = DateTime.ParseExact(root.SelectSingleNode("CreateTime").InnerText,
                                                                     "yyyy-MM-dd HH:mm:ss",
                                                                     null);
                this.TallyTime = DateTime.ParseExact(root.SelectSingleNode("TallyTime").InnerText,
                                                               "yyyy-MM-dd HH:mm:ss",
                                                               null);
                this.Amount = decimal.Parse(root.SelectSingleNode("Amount").InnerText);
                this.OutPatId = decimal.Parse(root.SelectSingleNode("OutPatId").InnerText);
                this.OperatorId = root.SelectSingleNode("OperatorId").InnerText;
                this.OperatorDeptId = root.SelectSingleNode("OperatorDeptId").InnerText;
                this.ReceiverAmount = decimal.Parse(root.SelectSingleNode("ReceiverAmount").InnerText);
                this.ChangeAmount = decimal.Parse(root.SelectSingleNode("ChangeAmount").InnerText);
                this.GetAmount = decimal.Parse(root.SelectSingleNode("GetAmount").InnerText);
                // ReprintCount, ChargeClassId and InvoiceType are int, so text such as "2.0" fails
                // here even though the decimal fields accept it.
                this.ReprintCount = int.Parse(root.SelectSingleNode("ReprintCount").InnerText);
                this.ChargeClassId = int.Parse(root.SelectSingleNode("ChargeClassId").InnerText);
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
                this.PreferentialAmount = decimal.Parse(root.SelectSingleNode("PreferentialAmount").InnerText);
                this.MedInsuranceAmount = decimal.Parse(root.SelectSingleNode("MedInsuranceAmount").InnerText);
                this.TallySerial = decimal.Parse(root.SelectSingleNode("TallySerial").InnerText);
                this.InvoiceType = int.Parse(root.SelectSingleNode("InvoiceType").InnerText);
                this.RelationId = decimal.Parse(root.SelectSingleNode("RelationId").InnerText);
                // An empty element yields an empty string here.
                this.ExtendInfo = root.SelectSingleNode("ExtendInfo").InnerText;
            }
            catch
            {
                // The catch takes no exception variable, so callers see only this message, with no
                // inner cause for a missing node, a null root or a bad number.
                throw new Exception("使用XML初始化实体类失败");
            }

            // Reached only after every element has parsed. A failure throws and never returns
            // false.
            return true;
        }
    }

}

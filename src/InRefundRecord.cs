/*
 * Holds one refund request row as plain properties and converts it to and from a flat XML
 * document. ToXML writes each property as a child of a single root element, and InitByXML reads
 * the same element names back, so the two methods must change together: an element renamed, added
 * or dropped on one side makes the other throw. Numbers go through ToString and Parse in the
 * current culture, and times through a fixed pattern with second precision. A record therefore
 * survives the round trip only when both ends share a culture, and it loses any sub-second part of
 * its times.
 */
using System;
using System.Xml;

namespace SelbeNo
{
    /// <summary>
    /// Description: 退费确认申请记录
    /// Version: A331
    /// Date: 2013-04-27 8:18:22
    /// </summary>
    [Serializable()]
    public class InRefundRecord
    {
        /// <summary>
        /// Backing fields for the properties below. Until they are set, the numeric fields hold 0,
        /// the DateTime fields hold DateTime.MinValue and the string fields hold null.
        /// </summary>
        private decimal _RefundId;
        private int _RefundType;
        private int _RefundSureType;
        private int _RefundExecdeptsure;
        private decimal _InPatId;
        private decimal _PatInHosId;
        private int _RefundStatus;
        private decimal _InBillId;
        private int _ChargeUnit;
        private decimal _ChargePriceId;
        private decimal _Quantity;
        private decimal _Amount;
        private decimal _GetAmount;
        private decimal _PreferAmount;
        private string _ExecDeptId;
        private string _HospitalId;
        private string _WardId;
        private string _NurseDeptId;
        private string _DocId;
        private string _NurseId;
        private DateTime _ApplyTime;
        private string _AffirmId;
        private DateTime _AffirmTime;
        private string _ExecAffirmId;
        private DateTime _ExecAffirmTime;
        private string _ChargeUnitName;
        private string _Spec;
        private decimal _Price;
        private string _ChargePriceName;
        private decimal _DispenseDetailId;


        /// <summary>
        /// 退费ID
        /// </summary>
        public decimal RefundId
        {
            get { return _RefundId; }
            set { _RefundId = value; }
        }
        /// <summary>
        /// 退费类型,0未确认,1已确认
        /// </summary>
        public int RefundType
        {
            // The setter takes any int and nothing here checks it against the codes listed above.
            // InitByXML likewise accepts whatever integer the XML holds.
            get { return _RefundType; }
            set { _RefundType = value; }
        }
        /// <summary>
        /// 退费确认类型,0未确认,1收费员确认,9退费确认
        /// </summary>
        public int RefundSureType
        {
            get { return _RefundSureType; }
            set { _RefundSureType = value; }
        }
        /// <summary>
        /// 执行科室确认标志
        /// </summary>
        public int RefundExecdeptsure
        {
            get { return _RefundExecdeptsure; }
            set { _RefundExecdeptsure = value; }
        }
        /// <summary>
        /// 病人ID
        /// </summary>
        public decimal InPatId
        {
            get { return _InPatId; }
            set { _InPatId = value; }
        }
        /// <summary>
        /// 住院ID
        /// </summary>
        public decimal PatInHosId
        {
            get { return _PatInHosId; }
            set { _PatInHosId = value; }
        }
        /// <summary>
        /// 退费状态0:申请退费,1:已退费,2:退费已删除
        /// </summary>
        public int RefundStatus
        {
            get { return _RefundStatus; }
            set { _RefundStatus = value; }
        }
        /// <summary>
        /// 发生费用I_InBill的主键,
        /// </summary>
        public decimal InBillId
        {
            // Keys are kept as decimal, so ToXML writes any scale they carry: in a culture using
            // '.', 1001 becomes "1001" and 1001.0 becomes "1001.0".
            get { return _InBillId; }
            set { _InBillId = value; }
        }
        /// <summary>
        /// I_InBill.ChargeUnit 970:门诊收费类型
        /// </summary>
        public int ChargeUnit
        {
            get { return _ChargeUnit; }
            set { _ChargeUnit = value; }
        }
        /// <summary>
        /// 价表ID
        /// </summary>
        public decimal ChargePriceId
        {
            get { return _ChargePriceId; }
            set { _ChargePriceId = value; }
        }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal Quantity
        {
            get { return _Quantity; }
            set { _Quantity = value; }
        }
        /// <summary>
        /// 实际收费金额
        /// </summary>
        public decimal Amount
        {
            // Amount, GetAmount and PreferAmount are stored as given. Nothing in this class
            // derives one from another or from Quantity times Price.
            get { return _Amount; }
            set { _Amount = value; }
        }
        /// <summary>
        /// 保险机构承担的费用数量
        /// </summary>
        public decimal GetAmount
        {
            get { return _GetAmount; }
            set { _GetAmount = value; }
        }
        /// <summary>
        /// 优惠费用金额
        /// </summary>
        public decimal PreferAmount
        {
            get { return _PreferAmount; }
            set { _PreferAmount = value; }
        }
        /// <summary>
        /// 执行科室ID，用于医嘱退费确认
        /// </summary>
        public string ExecDeptId
        {
            get { return _ExecDeptId; }
            set { _ExecDeptId = value; }
        }
        /// <summary>
        /// 医院ID
        /// </summary>
        public string HospitalId
        {
            get { return _HospitalId; }
            set { _HospitalId = value; }
        }
        /// <summary>
        /// 病区ID
        /// </summary>
        public string WardId
        {
            get { return _WardId; }
            set { _WardId = value; }
        }
        /// <summary>
        /// 科室ID
        /// </summary>
        public string NurseDeptId
        {
            get { return _NurseDeptId; }
            set { _NurseDeptId = value; }
        }
        /// <summary>
        /// 医生ID
        /// </summary>
        public string DocId
        {
            get { return _DocId; }
            set { _DocId = value; }
        }
        /// <summary>
        /// 护士ID
        /// </summary>
        public string NurseId
        {
            get { return _NurseId; }
            set { _NurseId = value; }
        }
        /// <summary>
        /// 申请时间
        /// </summary>
        public DateTime ApplyTime
        {
            // An unset time stays at DateTime.MinValue. In a culture whose time separator is ':',
            // ToXML writes it as "0001-01-01 00:00:00" and InitByXML parses it back to the same
            // value.
            get { return _ApplyTime; }
            set { _ApplyTime = value; }
        }
        /// <summary>
        /// 收费确认人
        /// </summary>
        public string AffirmId
        {
            get { return _AffirmId; }
            set { _AffirmId = value; }
        }
        /// <summary>
        /// 收费确认时间
        /// </summary>
        public DateTime AffirmTime
        {
            get { return _AffirmTime; }
            set { _AffirmTime = value; }
        }
        /// <summary>
        /// 执行科室退费确认人
        /// </summary>
        public string ExecAffirmId
        {
            get { return _ExecAffirmId; }
            set { _ExecAffirmId = value; }
        }
        /// <summary>
        /// 执行科室确认退费时间
        /// </summary>
        public DateTime ExecAffirmTime
        {
            get { return _ExecAffirmTime; }
            set { _ExecAffirmTime = value; }
        }
        /// <summary>
        /// 价表单位
        /// </summary>
        public string ChargeUnitName
        {
            get { return _ChargeUnitName; }
            set { _ChargeUnitName = value; }
        }
        /// <summary>
        /// 规格
        /// </summary>
        public string Spec
        {
            get { return _Spec; }
            set { _Spec = value; }
        }
        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price
        {
            get { return _Price; }
            set { _Price = value; }
        }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string ChargePriceName
        {
            get { return _ChargePriceName; }
            set { _ChargePriceName = value; }
        }
        /// <summary>
        /// 记费明细ID
        /// </summary>
        public decimal DispenseDetailId
        {
            get { return _DispenseDetailId; }
            set { _DispenseDetailId = value; }
        }

        /// <summary>
        /// 转换为XML
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            //添加XML头
            XmlDocument xmldoc = new XmlDocument();
            // The declaration has to be the first node of the document, so it is appended before
            // the root element.
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));

            // This is the element appended just above, found again by XPath to serve as the parent
            // for every property element.
            XmlNode root = xmldoc.SelectSingleNode("/root");


            // Elements are written in property order, but InitByXML finds each one by name, so the
            // order only affects how the text looks, not how it parses.
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "RefundId", this.RefundId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "RefundType", this.RefundType.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "RefundSureType", this.RefundSureType.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "RefundExecdeptsure", this.RefundExecdeptsure.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "InPatId", this.InPatId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "PatInHosId", this.PatInHosId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "RefundStatus", this.RefundStatus.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "InBillId", this.InBillId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "ChargeUnit", this.ChargeUnit.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "ChargePriceId", this.ChargePriceId.ToString());
            // decimal.ToString keeps trailing zeros, so a Quantity of 1.50 is written as "1.50"
            // and decimal.Parse restores 1.50 with the same scale.
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "Quantity", this.Quantity.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "Amount", this.Amount.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "GetAmount", this.GetAmount.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "PreferAmount", this.PreferAmount.ToString());
            // String properties are passed without conversion. Unlike the numeric ones, their text
            // is exactly the stored value.
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "ExecDeptId", this.ExecDeptId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "HospitalId", this.HospitalId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "WardId", this.WardId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "NurseDeptId", this.NurseDeptId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "DocId", this.DocId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "NurseId", this.NurseId);
            // Times use a fixed pattern with second precision, so 10:15:30.750 is written as
            // "10:15:30" and reads back without the .750.
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "ApplyTime", this.ApplyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "AffirmId", this.AffirmId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "AffirmTime", this.AffirmTime.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "ExecAffirmId", this.ExecAffirmId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "ExecAffirmTime", this.ExecAffirmTime.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "ChargeUnitName", this.ChargeUnitName);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "Spec", this.Spec);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "Price", this.Price.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "ChargePriceName", this.ChargePriceName);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "DispenseDetailId", this.DispenseDetailId.ToString());
            return xmldoc;
        }
        /// <summary>
        /// 用XML初始化实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // This lookup sits outside the try, so a null xmldoc throws NullReferenceException
            // directly. A document without /root yields null here instead, and then fails on the
            // first read inside the try.
            XmlNode root = xmldoc.SelectSingleNode("/root");

            // A missing element (null node, then InnerText), a malformed number, an int out of
            // range such as "2147483648", or a time not matching the pattern all land in the
            // catch.
            try
            {
                // Properties are assigned one at a time. A failure part-way leaves the earlier
                // ones already overwritten with XML values and the later ones unchanged.
                this.RefundId = decimal.Parse(root.SelectSingleNode("RefundId").InnerText);
                this.RefundType = int.Parse(root.SelectSingleNode("RefundType").InnerText);
                this.RefundSureType = int.Parse(root.SelectSingleNode("RefundSureType").InnerText);
                this.RefundExecdeptsure = int.Parse(root.SelectSingleNode("RefundExecdeptsure").InnerText);
                this.InPatId = decimal.Parse(root.SelectSingleNode("InPatId").InnerText);
                this.PatInHosId = decimal.Parse(root.SelectSingleNode("PatInHosId").InnerText);
                this.RefundStatus = int.Parse(root.SelectSingleNode("RefundStatus").InnerText);
                this.InBillId = decimal.Parse(root.SelectSingleNode("InBillId").InnerText);
                this.ChargeUnit = int.Parse(root.SelectSingleNode("ChargeUnit").InnerText);
                this.ChargePriceId = decimal.Parse(root.SelectSingleNode("ChargePriceId").InnerText);
                this.Quantity = decimal.Parse(root.SelectSingleNode("Quantity").InnerText);
                this.Amount = decimal.Parse(root.SelectSingleNode("Amount").InnerText);
                this.GetAmount = decimal.Parse(root.SelectSingleNode("GetAmount").InnerText);
                this.PreferAmount = decimal.Parse(root.SelectSingleNode("PreferAmount").InnerText);
                // Strings take the element text as it is, so an empty element gives "", not null.
                this.ExecDeptId = root.SelectSingleNode("ExecDeptId").InnerText;
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
                this.WardId = root.SelectSingleNode("WardId").InnerText;
                this.NurseDeptId = root.SelectSingleNode("NurseDeptId").InnerText;
                this.DocId = root.SelectSingleNode("DocId").InnerText;
                this.NurseId = root.SelectSingleNode("NurseId").InnerText;
                // ParseExact with a null provider uses the current culture and requires exactly
                // the pattern ToXML writes. A value with milliseconds or a different date order
                // fails.
                this.ApplyTime = DateTime.ParseExact(root.SelectSingleNode("ApplyTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.AffirmId = root.SelectSingleNode("AffirmId").InnerText;
                this.AffirmTime = DateTime.ParseExact(root.SelectSingleNode("AffirmTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.ExecAffirmId = root.SelectSingleNode("ExecAffirmId").InnerText;
                this.ExecAffirmTime = DateTime.ParseExact(root.SelectSingleNode("ExecAffirmTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.ChargeUnitName = root.SelectSingleNode("ChargeUnitName").InnerText;
                this.Spec = root.SelectSingleNode("Spec").InnerText;
                this.Price = decimal.Parse(root.SelectSingleNode("Price").InnerText);
                this.ChargePriceName = root.SelectSingleNode("ChargePriceName").InnerText;
                this.DispenseDetailId = decimal.Parse(root.SelectSingleNode("DispenseDetailId").InnerText);
            }
            catch
            {
                // The caught exception is not attached as an inner exception, so callers see only
                // this message and not which element or value failed.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Returns true on every path that does not throw; failure is reported only through the
            // exception.
            return true;
        }
    }
}

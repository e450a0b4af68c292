/*
 * Carries one direct-charge order line as plain settable properties and round-trips it through a
 * flat XML document. ToXML builds a fresh document with a utf-8 declaration and a root element
 * holding one child per property, named after that property. InitByXML looks each child up by the
 * same name under /root and parses it back into the matching type. Numbers use default ToString
 * and Parse, dates a fixed second-precision pattern, and the flag is written as 1 or 0, so both
 * methods must change together whenever a property is added, renamed or retyped.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SelbeNo
{
    /// <summary>
    /// 住院发药后门诊住院管理子系统产生的医嘱
    /// </summary>
    public class OutDirectCharge
    {
        
        #region 领域模型

        /// <summary>
        /// Backing fields have no validation. Decimals and ints start at 0, strings at null, the
        /// flag at false and both dates at DateTime.MinValue until a setter or InitByXML assigns
        /// them.
        /// </summary>
        private decimal _directchargeid;
        private decimal _patid;
        private decimal _orderid;
        private int _orderno;
        private string _docsysid;
        private string _billdeptid;
        private string _exedeptid;
        private decimal _quantity;
        private string _unit;
        private decimal _price;
        private decimal _chargeid;
        private string _operatorid;
        private DateTime _createtime;
        private DateTime _tallytime;
        /// <summary>
        /// Nothing in this class derives Amount, PreferentialAmount, MedInsuranceAmount or
        /// GetAmount from Quantity and Price. Each holds whatever the caller sets, so a Quantity of
        /// 2 at a Price of 3 does not make Amount 6 here.
        /// </summary>
        private decimal _amount;
        private decimal _preferentialamount;
        private decimal _medinsuranceamount;
        private decimal _getamount;
        private string _spec;
        private decimal _dose;
        private string _doseunit;
        private int _usageid;
        private int _frequencyid;
        private int _chargetype;
        /// <summary>
        /// Held as a bool but stored in XML as the text 1 or 0.
        /// </summary>
        private bool _isinvalid;
        private decimal _invoiceid;

        /// <summary>
        /// 直接收费ID
        /// </summary>
        public decimal DirectChargeId
        {
            set { _directchargeid = value; }
            get { return _directchargeid; }
        }
        /// <summary>
        /// 病人ID
        /// </summary>
        public decimal PatId
        {
            set { _patid = value; }
            get { return _patid; }
        }
        /// <summary>
        /// 医嘱序号
        /// </summary>
        public decimal OrderId
        {
            set { _orderid = value; }
            get { return _orderid; }
        }
        /// <summary>
        /// 同ID下医嘱序号
        /// </summary>
        public int OrderNo
        {
            set { _orderno = value; }
            get { return _orderno; }
        }
        /// <summary>
        /// 诊断病历流水号
        /// </summary>
        public string DocSysId
        {
            set { _docsysid = value; }
            get { return _docsysid; }
        }
        /// <summary>
        /// 开方医生所在科室
        /// </summary>
        public string BillDeptId
        {
            set { _billdeptid = value; }
            get { return _billdeptid; }
        }
        /// <summary>
        /// 执行科室
        /// </summary>
        public string ExeDeptId
        {
            set { _exedeptid = value; }
            get { return _exedeptid; }
        }
        /// <summary>
        /// 数量 
        /// </summary>
        public decimal Quantity
        {
            set { _quantity = value; }
            get { return _quantity; }
        }
        /// <summary>
        /// 开方时单位
        /// </summary>
        public string Unit
        {
            set { _unit = value; }
            get { return _unit; }
        }
        /// <summary>
        /// 单价
        /// </summary>
        public decimal Price
        {
            set { _price = value; }
            get { return _price; }
        }
        /// <summary>
        /// 计费目录ID
        /// </summary>
        public decimal ChargeId
        {
            set { _chargeid = value; }
            get { return _chargeid; }
        }
        /// <summary>
        /// 操作员ID
        /// </summary>
        public string OperatorId
        {
            set { _operatorid = value; }
            get { return _operatorid; }
        }
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        /// <summary>
        /// 划价时间
        /// </summary>
        public DateTime TallyTime
        {
            set { _tallytime = value; }
            get { return _tallytime; }
        }
        /// <summary>
        /// 总价
        /// </summary>
        public decimal Amount
        {
            set { _amount = value; }
            get { return _amount; }
        }
        /// <summary>
        /// 优惠总价
        /// </summary>
        public decimal PreferentialAmount
        {
            set { _preferentialamount = value; }
            get { return _preferentialamount; }
        }
        /// <summary>
        /// 医保总价
        /// </summary>
        public decimal MedInsuranceAmount
        {
            set { _medinsuranceamount = value; }
            get { return _medinsuranceamount; }
        }
        /// <summary>
        /// 实收金额
        /// </summary>
        public decimal GetAmount
        {
            set { _getamount = value; }
            get { return _getamount; }
        }
        /// <summary>
        /// 开方时药品规格
        /// </summary>
        public string Spec
        {
            set { _spec = value; }
            get { return _spec; }
        }
        /// <summary>
        /// 开方时剂量数
        /// </summary>
        public decimal Dose
        {
            set { _dose = value; }
            get { return _dose; }
        }
        /// <summary>
        /// 开方时剂量单位
        /// </summary>
        public string DoseUnit
        {
            set { _doseunit = value; }
            get { return _doseunit; }
        }
        /// <summary>
        /// 开方时用法
        /// </summary>
        public int UsageId
        {
            set { _usageid = value; }
            get { return _usageid; }
        }
        /// <summary>
        /// 开方时频次
        /// </summary>
        public int FrequencyId
        {
            set { _frequencyid = value; }
            get { return _frequencyid; }
        }
        /// <summary>
        /// 业务类型 1:挂号；2:检验；3:药品；4:诊疗；5:折扣调整； 
        /// </summary>
        public int ChargeType
        {
            set { _chargetype = value; }
            get { return _chargetype; }
        }
        /// <summary>
        /// 是否已作废
        /// </summary>
        public bool IsInvalid
        {
            set { _isinvalid = value; }
            get { return _isinvalid; }
        }
        /// <summary>
        /// 发票流水
        /// </summary>
        public decimal InvoiceId
        {
            set { _invoiceid = value; }
            get { return _invoiceid; }
        }
        #endregion Model

        /// <summary>
        /// XML序列化
        /// </summary>
        public System.Xml.XmlDocument ToXML()
        {
            // Each call returns a new document and only reads the instance, so two calls give two
            // independent documents with identical content.
            System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
            System.Xml.XmlDeclaration xdecl;
            xdecl = xdoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xdoc.AppendChild(xdecl);
            // The root element is appended first so that the /root lookup below finds it and every
            // child is added under it.
            xdoc.AppendChild(xdoc.CreateNode(System.Xml.XmlNodeType.Element, "root", null));
            System.Xml.XmlNode rootNode = xdoc.SelectSingleNode("/root");
            // Decimals use default ToString, which keeps the stored scale and the current
            // culture's decimal separator. A Price of 12.50m is written as 12.50 where the culture
            // uses a dot, and decimal.Parse in InitByXML reads it back correctly only when the
            // same culture is active.
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "DirectChargeId", this.DirectChargeId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "PatId", this.PatId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "OrderId", this.OrderId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "OrderNo", this.OrderNo.ToString());
            // String properties go in as stored, with no conversion and no default substituted.
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "DocSysId", this.DocSysId);
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "BillDeptId", this.BillDeptId);
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "ExeDeptId", this.ExeDeptId);
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "Quantity", this.Quantity.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "Unit", this.Unit);
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "Price", this.Price.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "ChargeId", this.ChargeId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "OperatorId", this.OperatorId);
            // This pattern cuts dates to whole seconds, so a CreateTime with milliseconds comes
            // back from InitByXML without them. An unset date round-trips as DateTime.MinValue.
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "TallyTime", this.TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "Amount", this.Amount.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "PreferentialAmount", this.PreferentialAmount.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "MedInsuranceAmount", this.MedInsuranceAmount.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "GetAmount", this.GetAmount.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "Spec", this.Spec);
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "Dose", this.Dose.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "DoseUnit", this.DoseUnit);
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "UsageId", this.UsageId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "FrequencyId", this.FrequencyId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "ChargeType", this.ChargeType.ToString());
            // The flag becomes the text 1 for true and 0 for false, which are the forms InitByXML
            // reads.
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "IsInvalid", this.IsInvalid ? "1" : "0");
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "InvoiceId", this.InvoiceId.ToString());
            return xdoc;
        }
        /// <summary>
        /// XML的载入
        /// </summary>
        public bool InitByXML(System.Xml.XmlDocument xmldoc)
        {
            // If the document has no root element this is null; the first lookup inside the try
            // then throws and is reported through the same catch.
            System.Xml.XmlNode rootNode = xmldoc.SelectSingleNode("/root");
            try
            {
                // Properties are assigned one by one in this order. When a later element is
                // missing or malformed, the earlier properties already hold the new values while
                // the rest keep their old ones.
                this.DirectChargeId = decimal.Parse(rootNode.SelectSingleNode("DirectChargeId").InnerText);
                this.PatId = decimal.Parse(rootNode.SelectSingleNode("PatId").InnerText);
                this.OrderId = decimal.Parse(rootNode.SelectSingleNode("OrderId").InnerText);
                // OrderNo, UsageId, FrequencyId and ChargeType go through int.Parse, so text such
                // as 3.0 or a value beyond the int range throws. The output of int.ToString in
                // ToXML parses back.
                this.OrderNo = int.Parse(rootNode.SelectSingleNode("OrderNo").InnerText);
                // String elements are read through InnerText, so an element with no text yields an
                // empty string rather than null.
                this.DocSysId = rootNode.SelectSingleNode("DocSysId").InnerText;
                this.BillDeptId = rootNode.SelectSingleNode("BillDeptId").InnerText;
                this.ExeDeptId = rootNode.SelectSingleNode("ExeDeptId").InnerText;
                this.Quantity = decimal.Parse(rootNode.SelectSingleNode("Quantity").InnerText);
                this.Unit = rootNode.SelectSingleNode("Unit").InnerText;
                this.Price = decimal.Parse(rootNode.SelectSingleNode("Price").InnerText);
                this.ChargeId = decimal.Parse(rootNode.SelectSingleNode("ChargeId").InnerText);
                this.OperatorId = rootNode.SelectSingleNode("OperatorId").InnerText;
                // ParseExact needs the exact pattern ToXML writes; date text with a T separator or
                // without seconds throws.
                this.CreateTime = DateTime.ParseExact(rootNode.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.TallyTime = DateTime.ParseExact(rootNode.SelectSingleNode("TallyTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.Amount = decimal.Parse(rootNode.SelectSingleNode("Amount").InnerText);
                this.PreferentialAmount = decimal.Parse(rootNode.SelectSingleNode("PreferentialAmount").InnerText);
                this.MedInsuranceAmount = decimal.Parse(rootNode.SelectSingleNode("MedInsuranceAmount").InnerText);
                this.GetAmount = decimal.Parse(rootNode.SelectSingleNode("GetAmount").InnerText);
                this.Spec = rootNode.SelectSingleNode("Spec").InnerText;
                this.Dose = decimal.Parse(rootNode.SelectSingleNode("Dose").InnerText);
                this.DoseUnit = rootNode.SelectSingleNode("DoseUnit").InnerText;
                this.UsageId = int.Parse(rootNode.SelectSingleNode("UsageId").InnerText);
                this.FrequencyId = int.Parse(rootNode.SelectSingleNode("FrequencyId").InnerText);
                this.ChargeType = int.Parse(rootNode.SelectSingleNode("ChargeType").InnerText);
                // Only the exact text 1 gives true. Text such as 0, an empty element or true gives
                // false, while a missing element throws.
                this.IsInvalid = (rootNode.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false);
                this.InvoiceId = decimal.Parse(rootNode.SelectSingleNode("InvoiceId").InnerText);
            }
            catch
            {
                // Every failure in the try, whatever its type, surfaces as a plain Exception with
                // this fixed message, so the exception alone does not tell a caller which element
                // failed.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Reached only after all properties parsed. Failure is signalled by the exception
            // above, never by returning false.
            return true;
        }
    }
}

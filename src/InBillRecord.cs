/*
 * Carries one inpatient charge line as plain fields behind get/set properties and serializes it to
 * and from a flat XML document. ToXML writes each property as a child of an element named root,
 * turning numbers and dates into text and IsFix into 1 or 0. InitByXML looks up the same names and
 * parses the text back into the properties. The class computes nothing itself: amounts, prices and
 * quantities are stored exactly as assigned. Adding or renaming a property means updating both
 * methods with the same element name and text format, or round trips break.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    ////InBillRecord
    #region Model
    ///<summary>
    ///住院费用记录
    ///<para>1、对应视图V_ORDER_BILL中的单条记录,包含医技执行记录、医嘱附加记录</para>
    ///<para>2、作为数据处理内部实体，运算概念性的内容，如金额、数量等</para>
    ///<para>3、计费以单位计费为准，根据单位进行分类计算,作为计算总账依据</para>
    ///<para>4、InBillId 属性缓存直接主键值，获取实体方法时须保证此属性有效性</para>
    ///</summary>
    public class InBillRecord
    {

        #region 字段

        /// <summary>
        /// Backing fields for the properties below. Until assigned, numeric fields are 0, IsFix is
        /// false, strings are null and both times are DateTime.MinValue, which ToXML writes as
        /// 0001-01-01 00:00:00 and InitByXML parses back unchanged.
        /// </summary>
        private decimal _inbillid;
        private decimal _inbillmainid;
        private string _hospitalid;
        private decimal _inorderid;
        private int _inbilltype;
        private bool _isfix;
        private decimal _ordermainid;
        private decimal _inpatid;
        private decimal _patinhosid;
        private int _grouptype;
        private decimal _billgroupid;
        private decimal _babyid;
        private decimal _chargepriceid;
        private string _chargepricename;
        private string _invoiceitemid;
        private string _accountitemid;
        private string _medrecitemid;
        private string _billitemid;
        private string _financeitemid;
        private int _chargeunit;
        private string _unitname;
        private string _spec;
        private decimal _price;
        private decimal _quantity;
        private string _patindept;
        private string _patwardid;
        private string _orderdeptid;
        private string _execdeptid;
        private string _billdeptid;
        private string _deptaccountsec;
        private string _nursingdeptsec;
        private decimal _changedeptid;
        private decimal _changewardid;
        private string _orderdocid;
        private string _billnurseid;
        private string _execnurseid;
        private string _execdocid;
        private DateTime _createtime;
        private DateTime _tallytime;
        private decimal _amount;
        private decimal _getamount;
        private decimal _preferamount;
        private int _settletime;
        private decimal _dispensedetailid;
        private int _billsource;
        private string _docid1;
        private string _docid2;
        private string _docid3;
        private string _docid4;
        #endregion

        #region 属性

        /// <summary>
        /// 
        /// <para>主键自增，直接分配值</para>
        /// </summary>
        public decimal InBillId
        {
            // The setter stores the value unchecked, and the class never assigns an ID itself, so
            // a record built in memory has InBillId 0 until a caller sets it.
            set { _inbillid = value; }
            get { return _inbillid; }
        }

        /// <summary>
        /// 
        /// <para>此字段处理在销账时单独存在错误字段。</para>
        /// <para>从医嘱计费记录表获得的MainID可以确定此记录已经生成费用。</para>
        /// <para>确认医嘱记录是否存在应根据计费表内的OrderId来定位，查询医嘱执行档的OperationFlag来关联确认是否执行。</para>
        /// <para>保存费用需要生成的MainID由费用保存过程分配，应与医嘱计费记录表生成的MainID相同。</para>
        /// </summary>
        public decimal InBillMainId
        {
            set { _inbillmainid = value; }
            get { return _inbillmainid; }
        }

        /// <summary>
        /// 院区ID
        /// </summary>
        public string HospitalId
        {
            set { _hospitalid = value; }
            get { return _hospitalid; }
        }

        public decimal InOrderId
        {
            set { _inorderid = value; }
            get { return _inorderid; }
        }

        public int InBillType
        {
            set { _inbilltype = value; }
            get { return _inbilltype; }
        }

        /// <summary>
        /// 
        /// <para>费用可修改标识，依照费用是否已经结算为准。暂存适应度分配过程获得的修改标志。</para>
        /// </summary>
        public bool IsFix
        {
            // A plain flag here: nothing in this class sets it from settlement state. It only
            // holds what a caller assigns or what InitByXML reads.
            set { _isfix = value; }
            get { return _isfix; }
        }

        /// <summary>
        /// 医嘱主键
        /// </summary>
        public decimal OrderMainId
        {
            set { _ordermainid = value; }
            get { return _ordermainid; }
        }

        public decimal InPatId
        {
            set { _inpatid = value; }
            get { return _inpatid; }
        }

        public decimal PatInHosId
        {
            set { _patinhosid = value; }
            get { return _patinhosid; }
        }

        public int GroupType
        {
            set { _grouptype = value; }
            get { return _grouptype; }
        }

        public decimal BillGroupId
        {
            set { _billgroupid = value; }
            get { return _billgroupid; }
        }

        /// <summary>
        /// 
        /// <para>当记录所属对象是新生儿时，住院记录ID将是新生儿的住院记录ID，此字段记录其母亲的住院记录ID。</para>
        /// </summary>
        public decimal BabyId
        {
            // Decimal like the other record IDs, so an unset value is 0 rather than null and is
            // written to XML as 0.
            set { _babyid = value; }
            get { return _babyid; }
        }

        public decimal ChargePriceId
        {
            set { _chargepriceid = value; }
            get { return _chargepriceid; }
        }

        public string ChargePriceName
        {
            set { _chargepricename = value; }
            get { return _chargepricename; }
        }

        public string InvoiceItemId
        {
            set { _invoiceitemid = value; }
            get { return _invoiceitemid; }
        }

        public string AccountItemId
        {
            set { _accountitemid = value; }
            get { return _accountitemid; }
        }

        public string MedRecItemId
        {
            set { _medrecitemid = value; }
            get { return _medrecitemid; }
        }

        public string BillItemId
        {
            set { _billitemid = value; }
            get { return _billitemid; }
        }

        public string FinanceItemId
        {
            set { _financeitemid = value; }
            get { return _financeitemid; }
        }

        public int ChargeUnit
        {
            // ChargeUnit is an int, written with ToString and read back with int.Parse, so its XML
            // text must be a whole number.
            set { _chargeunit = value; }
            get { return _chargeunit; }
        }

        public string UnitName
        {
            set { _unitname = value; }
            get { return _unitname; }
        }

        public string Spec
        {
            set { _spec = value; }
            get { return _spec; }
        }

        public decimal Price
        {
            set { _price = value; }
            get { return _price; }
        }

        /// <summary>
        /// 
        /// <para>出院带药，或卫生材料可以使用小数点数量</para>
        /// </summary>
        public decimal Quantity
        {
            // Kept as decimal so fractional amounts survive the XML round trip, scale included:
            // under the same culture, 1.50m is written as 1.50 and parsed back as 1.50.
            set { _quantity = value; }
            get { return _quantity; }
        }

        public string PatInDept
        {
            set { _patindept = value; }
            get { return _patindept; }
        }

        public string PatWardId
        {
            set { _patwardid = value; }
            get { return _patwardid; }
        }

        public string OrderDeptId
        {
            set { _orderdeptid = value; }
            get { return _orderdeptid; }
        }

        public string ExecDeptId
        {
            set { _execdeptid = value; }
            get { return _execdeptid; }
        }

        public string BillDeptId
        {
            set { _billdeptid = value; }
            get { return _billdeptid; }
        }

        public string DeptAccountSec
        {
            set { _deptaccountsec = value; }
            get { return _deptaccountsec; }
        }

        /// <summary>
        /// 
        /// <para>表明病人费用明细所处病区的核算管理病区部门。</para>
        /// </summary>
        public string NursingDeptSec
        {
            set { _nursingdeptsec = value; }
            get { return _nursingdeptsec; }
        }

        /// <summary>
        /// Unlike the string department IDs above, ChangeDeptId and ChangeWardId are decimals, so
        /// their XML text must parse as a number or InitByXML fails.
        /// </summary>
        public decimal ChangeDeptId
        {
            set { _changedeptid = value; }
            get { return _changedeptid; }
        }

        public decimal ChangeWardId
        {
            set { _changewardid = value; }
            get { return _changewardid; }
        }

        public string OrderDocId
        {
            set { _orderdocid = value; }
            get { return _orderdocid; }
        }

        public string BillNurseId
        {
            set { _billnurseid = value; }
            get { return _billnurseid; }
        }

        public string ExecNurseId
        {
            set { _execnurseid = value; }
            get { return _execnurseid; }
        }

        public string ExecDocId
        {
            set { _execdocid = value; }
            get { return _execdocid; }
        }

        /// <summary>
        /// 费用产生时间
        /// </summary>
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }

        /// <summary>
        /// 费用登帐时间。作为计费登账日时间依照此字段判断。
        /// </summary>
        public DateTime TallyTime
        {
            set { _tallytime = value; }
            // Stored independently of CreateTime; the class does not order or compare the two
            // times.
            get { return _tallytime; }
        }

        /// <summary>
        /// 
        /// <para>记账金额不为现金，而是费用记账额。</para>
        /// <para>费用计费额数字不包括护理费，附加费用等。</para>
        /// </summary>
        public decimal Amount
        {
            // Stored as assigned; nothing in this class derives it from Price times Quantity. With
            // Price 12.5 and Quantity 2, Amount stays at whatever the caller set, not 25.
            set { _amount = value; }
            get { return _amount; }
        }

        /// <summary>
        /// 
        /// <para>现金数</para>
        /// </summary>
        public decimal GetAmount
        {
            // Kept separate from Amount and PreferAmount; the class neither sums the three nor
            // checks them against each other.
            set { _getamount = value; }
            get { return _getamount; }
        }

        /// <summary>
        /// 
        /// <para>可优惠总额，此计费额已经记入总账或记入账单信括</para>
        /// </summary>
        public decimal PreferAmount
        {
            // Stored as assigned, like Amount. The class does not cap it at Amount or subtract it
            // from anything.
            set { _preferamount = value; }
            get { return _preferamount; }
        }

        public int SettleTime
        {
            set { _settletime = value; }
            get { return _settletime; }
        }

        public decimal DispenseDetailId
        {
            set { _dispensedetailid = value; }
            get { return _dispensedetailid; }
        }

        public int BillSource
        {
            set { _billsource = value; }
            get { return _billsource; }
        }

        public string DocId1
        {
            // The four DocId properties are independent strings; nothing here orders, fills or
            // compares them.
            set { _docid1 = value; }
            get { return _docid1; }
        }

        public string DocId2
        {
            set { _docid2 = value; }
            get { return _docid2; }
        }

        public string DocId3
        {
            set { _docid3 = value; }
            get { return _docid3; }
        }

        public string DocId4
        {
            set { _docid4 = value; }
            get { return _docid4; }
        }

        #endregion

        #region XML 操作


        /// <summary>
        /// 将实体信息保存为XML格式
        /// </summary>
        /// <returns>包含表行数据的XML格式XmlDocument</returns>
        public XmlDocument ToXML()
        {
            // Builds a new document on each call, appending the utf-8 declaration before the root
            // so it stays the first node.
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            // Fetches the just-appended element again by the absolute path /root. It is the only
            // element, so the lookup cannot pick a different node.
            XmlNode root = xmldoc.SelectSingleNode("/root");

            // Numeric properties go through ToString() under the current culture, matching the
            // culture-dependent decimal.Parse and int.Parse in InitByXML. Both sides need the same
            // culture settings, because a decimal separator written under one culture may be read
            // differently under another.
            XMLHelper.CreateSingleElement(root, "InBillId", this.InBillId.ToString());
            XMLHelper.CreateSingleElement(root, "InBillMainId", this.InBillMainId.ToString());
            // String properties are passed as they stand, with no ToString call, so a null
            // HospitalId reaches XMLHelper.CreateSingleElement as null.
            XMLHelper.CreateSingleElement(root, "HospitalId", this.HospitalId);
            XMLHelper.CreateSingleElement(root, "InOrderId", this.InOrderId.ToString());
            XMLHelper.CreateSingleElement(root, "InBillType", this.InBillType.ToString());
            // The flag is written as 1 or 0 rather than True or False, and InitByXML reads only
            // the exact text 1 as true.
            XMLHelper.CreateSingleElement(root, "IsFix", this.IsFix?"1":"0");
            XMLHelper.CreateSingleElement(root, "OrderMainId", this.OrderMainId.ToString());
            XMLHelper.CreateSingleElement(root, "InPatId", this.InPatId.ToString());
            XMLHelper.CreateSingleElement(root, "PatInHosId", this.PatInHosId.ToString());
            XMLHelper.CreateSingleElement(root, "GroupType", this.GroupType.ToString());
            XMLHelper.CreateSingleElement(root, "BillGroupId", this.BillGroupId.ToString());
            XMLHelper.CreateSingleElement(root, "BabyId", this.BabyId.ToString());
            XMLHelper.CreateSingleElement(root, "ChargePriceId", this.ChargePriceId.ToString());
            XMLHelper.CreateSingleElement(root, "ChargePriceName", this.ChargePriceName);
            XMLHelper.CreateSingleElement(root, "InvoiceItemId", this.InvoiceItemId);
            XMLHelper.CreateSingleElement(root, "AccountItemId", this.AccountItemId);
            XMLHelper.CreateSingleElement(root, "MedRecItemId", this.MedRecItemId);
            XMLHelper.CreateSingleElement(root, "BillItemId", this.BillItemId);
            XMLHelper.CreateSingleElement(root, "FinanceItemId", this.FinanceItemId);
            XMLHelper.CreateSingleElement(root, "ChargeUnit", this.ChargeUnit.ToString());
            XMLHelper.CreateSingleElement(root, "UnitName", this.UnitName);
            XMLHelper.CreateSingleElement(root, "Spec", this.Spec);
            XMLHelper.CreateSingleElement(root, "Price", this.Price.ToString());
            // Price and Quantity are written as separate elements and the XML carries no product
            // of the two, so a reader wanting a line total has to multiply them itself.
            XMLHelper.CreateSingleElement(root, "Quantity", this.Quantity.ToString());
            XMLHelper.CreateSingleElement(root, "PatInDept", this.PatInDept);
            XMLHelper.CreateSingleElement(root, "PatWardId", this.PatWardId);
            XMLHelper.CreateSingleElement(root, "OrderDeptId", this.OrderDeptId);
            XMLHelper.CreateSingleElement(root, "ExecDeptId", this.ExecDeptId);
            XMLHelper.CreateSingleElement(root, "BillDeptId", this.BillDeptId);
            XMLHelper.CreateSingleElement(root, "DeptAccountSec", this.DeptAccountSec);
            XMLHelper.CreateSingleElement(root, "NursingDeptSec", this.NursingDeptSec);
            XMLHelper.CreateSingleElement(root, "ChangeDeptId", this.ChangeDeptId.ToString());
            XMLHelper.CreateSingleElement(root, "ChangeWardId", this.ChangeWardId.ToString());
            XMLHelper.CreateSingleElement(root, "OrderDocId", this.OrderDocId);
            XMLHelper.CreateSingleElement(root, "BillNurseId", this.BillNurseId);
            XMLHelper.CreateSingleElement(root, "ExecNurseId", this.ExecNurseId);
            XMLHelper.CreateSingleElement(root, "ExecDocId", this.ExecDocId);
            // Both times use the same fixed pattern with whole seconds only, so milliseconds are
            // lost: a TallyTime of 10:05:07.900 reads back as 10:05:07.
            XMLHelper.CreateSingleElement(root, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "TallyTime", this.TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "Amount", this.Amount.ToString());
            XMLHelper.CreateSingleElement(root, "GetAmount", this.GetAmount.ToString());
            XMLHelper.CreateSingleElement(root, "PreferAmount", this.PreferAmount.ToString());
            // SettleTime is an int written as a plain integer. InitByXML reads it with int.Parse,
            // so XML text outside the int range fails the load.
            XMLHelper.CreateSingleElement(root, "SettleTime", this.SettleTime.ToString());
            XMLHelper.CreateSingleElement(root, "DispenseDetailId", this.DispenseDetailId.ToString());
            XMLHelper.CreateSingleElement(root, "BillSource", this.BillSource.ToString());
            XMLHelper.CreateSingleElement(root, "DocId1", this.DocId1);
            XMLHelper.CreateSingleElement(root, "DocId2", this.DocId2);
            XMLHelper.CreateSingleElement(root, "DocId3", this.DocId3);
            XMLHelper.CreateSingleElement(root, "DocId4", this.DocId4);


            // The caller gets a fresh document that is not tied to this object; later property
            // changes do not alter it.
            return xmldoc;
        }

        /// <summary>
        /// 根据传入的XML文档加载实体信息
        /// </summary>
        /// <returns>bool是否成功</returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // If xmldoc is null this throws a NullReferenceException before the try, so it escapes
            // unwrapped. A document without a root element makes root null and fails inside the
            // try instead.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            // Each property is assigned as soon as its element is parsed, so a failure partway
            // through leaves earlier properties updated and later ones holding their previous
            // values.
            try
            {

                // Children are looked up by name, so their order in the document does not matter
                // and extra elements are ignored. Any missing one yields a null node whose
                // InnerText access throws.
                this.InBillId = decimal.Parse(root.SelectSingleNode("InBillId").InnerText);
                this.InBillMainId = decimal.Parse(root.SelectSingleNode("InBillMainId").InnerText);
                // String properties take InnerText directly, so an empty element loads as an empty
                // string rather than null.
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
                this.InOrderId = decimal.Parse(root.SelectSingleNode("InOrderId").InnerText);
                this.InBillType = int.Parse(root.SelectSingleNode("InBillType").InnerText);
                // Only the exact text 1 gives true. The text 0, an empty element, or text such as
                // True all give false without an error.
                this.IsFix = root.SelectSingleNode("IsFix").InnerText=="1"?true:false;
                this.OrderMainId = decimal.Parse(root.SelectSingleNode("OrderMainId").InnerText);
                this.InPatId = decimal.Parse(root.SelectSingleNode("InPatId").InnerText);
                this.PatInHosId = decimal.Parse(root.SelectSingleNode("PatInHosId").InnerText);
                this.GroupType = int.Parse(root.SelectSingleNode("GroupType").InnerText);
                this.BillGroupId = decimal.Parse(root.SelectSingleNode("BillGroupId").InnerText);
                this.BabyId = decimal.Parse(root.SelectSingleNode("BabyId").InnerText);
                this.ChargePriceId = decimal.Parse(root.SelectSingleNode("ChargePriceId").InnerText);
                this.ChargePriceName = root.SelectSingleNode("ChargePriceName").InnerText;
                this.InvoiceItemId = root.SelectSingleNode("InvoiceItemId").InnerText;
                this.AccountItemId = root.SelectSingleNode("AccountItemId").InnerText;
                this.MedRecItemId = root.SelectSingleNode("MedRecItemId").InnerText;
                this.BillItemId = root.SelectSingleNode("BillItemId").InnerText;
                this.FinanceItemId = root.SelectSingleNode("FinanceItemId").InnerText;
                // int.Parse rejects decimal text, so a ChargeUnit element holding 2.0 fails the
                // load even though the decimal properties would accept that text.
                this.ChargeUnit = int.Parse(root.SelectSingleNode("ChargeUnit").InnerText);
                this.UnitName = root.SelectSingleNode("UnitName").InnerText;
                this.Spec = root.SelectSingleNode("Spec").InnerText;
                this.Price = decimal.Parse(root.SelectSingleNode("Price").InnerText);
                this.Quantity = decimal.Parse(root.SelectSingleNode("Quantity").InnerText);
                this.PatInDept = root.SelectSingleNode("PatInDept").InnerText;
                this.PatWardId = root.SelectSingleNode("PatWardId").InnerText;
                this.OrderDeptId = root.SelectSingleNode("OrderDeptId").InnerText;
                this.ExecDeptId = root.SelectSingleNode("ExecDeptId").InnerText;
                this.BillDeptId = root.SelectSingleNode("BillDeptId").InnerText;
                this.DeptAccountSec = root.SelectSingleNode("DeptAccountSec").InnerText;
                this.NursingDeptSec = root.SelectSingleNode("NursingDeptSec").InnerText;
                this.ChangeDeptId = decimal.Parse(root.SelectSingleNode("ChangeDeptId").InnerText);
                this.ChangeWardId = decimal.Parse(root.SelectSingleNode("ChangeWardId").InnerText);
                this.OrderDocId = root.SelectSingleNode("OrderDocId").InnerText;
                this.BillNurseId = root.SelectSingleNode("BillNurseId").InnerText;
                this.ExecNurseId = root.SelectSingleNode("ExecNurseId").InnerText;
                this.ExecDocId = root.SelectSingleNode("ExecDocId").InnerText;
                // ParseExact needs exactly the pattern ToXML writes, so a time in another layout,
                // such as one with milliseconds or a T separator, makes the whole load fail.
                this.CreateTime = DateTime.ParseExact(root.SelectSingleNode("CreateTime").InnerText,"yyyy-MM-dd HH:mm:ss",null);
                this.TallyTime = DateTime.ParseExact(root.SelectSingleNode("TallyTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.Amount = decimal.Parse(root.SelectSingleNode("Amount").InnerText);
                this.GetAmount = decimal.Parse(root.SelectSingleNode("GetAmount").InnerText);
                this.PreferAmount = decimal.Parse(root.SelectSingleNode("PreferAmount").InnerText);
                this.SettleTime = int.Parse(root.SelectSingleNode("SettleTime").InnerText);
                // DispenseDetailId parses as decimal, so long numeric IDs of up to decimal's 28 to
                // 29 digits load without overflow, unlike the int-typed fields such as BillSource.
                this.DispenseDetailId = decimal.Parse(root.SelectSingleNode("DispenseDetailId").InnerText);
                this.BillSource = int.Parse(root.SelectSingleNode("BillSource").InnerText);
                this.DocId1 = root.SelectSingleNode("DocId1").InnerText;
                this.DocId2 = root.SelectSingleNode("DocId2").InnerText;
                this.DocId3 = root.SelectSingleNode("DocId3").InnerText;
                this.DocId4 = root.SelectSingleNode("DocId4").InnerText;

            }
            catch
            {
                // Any failure inside the try, whether a parse error or a missing element, is
                // replaced by this single generic exception with the original not attached, so
                // callers cannot tell which element failed.
                throw new System.Exception("使用XML初始化实体类失败");
            }
            // Reached only when every element has loaded. The method never returns false, because
            // a failure inside the try always surfaces as the exception above.
            return true;
        }

        #endregion
    }
    #endregion

}

/*
 * Holds one order record as plain properties over private fields and converts it to and from a
 * flat XML document. ToXML builds a new document with a declaration and a single "root" element,
 * then adds one child element per serialized property; InitByXML looks up those same element names
 * under "/root" and parses each back into its property. The two methods must agree on names and
 * text formats: numbers use ToString and Parse, flags are "1" or "0", and times use the pattern
 * "yyyy-MM-dd HH:mm:ss". NextExecTime has no element in either method, so it does not travel
 * through the XML. The properties are set independently, and nothing checks one value against
 * another.
 */
using System;

namespace SelbeNo
{
    /// <summary>
    /// Every property passes its value straight to its field with no checks, so any value is kept
    /// and later written out as is. That includes negative ids, codes outside the ranges listed in
    /// the summaries, or an EndTime earlier than StartTime.
    /// </summary>
    public class InOrder
    {
        /// <summary>
        /// Fields start at their type defaults until set: 0 for numbers, false for flags, null for
        /// strings and DateTime.MinValue for times. ToXML writes these defaults the same way as
        /// values that were set.
        /// </summary>
        private decimal _inorderid;
        private decimal _patinhosid;
        private string _hospitalid;
        private decimal _inpatid;
        private decimal _ordermainid;
        private bool _isderive;
        private string _ordercode;
        private decimal _docorderid;
        private int _orderno;
        private decimal _chargeprice;
        private decimal _drugproduceid;
        private string _spec;
        private int _orderclass;
        private string _orderclassname;
        private int _orderspecial;
        private int _ordertype;
        private int _orderprop;
        private int _ordersource;
        private string _ordername;
        private string _ordertext;
        private decimal _price;
        private decimal _dosage;
        private string _dosageunit;
        private int _usageid;
        private int _frequencyid;
        private decimal _getquantity;
        private string _getunit;
        /// <summary>
        /// Each DateTime is serialized only to whole seconds. A time of 08:30:15.900 comes back
        /// from InitByXML as 08:30:15, and since the text has no offset, ParseExact returns it with
        /// DateTimeKind.Unspecified.
        /// </summary>
        private DateTime _inserttime;
        private DateTime _inserttimesys;
        private DateTime _starttime;
        private DateTime _endtime;
        private decimal _duration;
        private int _durationintervaltimespanid;
        private string _orderdeptid;
        private string _orderdocid;
        private int _orderstatus;
        private string _stopdeptid;
        private string _stopdocid;
        private DateTime _stoptime;
        private DateTime _stoptimesys;
        private DateTime _nursestoptime;
        private DateTime _nursestoptimesys;
        private int _billingtype;
        private string _nursedeptid;
        private string _nurseid;
        private string _stopnursedeptid;
        private string _stopnurseid;
        private decimal _babyid;
        /// <summary>
        /// Unlike the other times, this field is neither written by ToXML nor read by InitByXML. An
        /// object filled from XML keeps whatever value it had here, which is DateTime.MinValue for
        /// a new instance.
        /// </summary>
        private DateTime _nextexectime;
        private DateTime _lastexectime;
        private DateTime _lastbilltime;
        private string _wardid;
        private string _signnurseid;
        private string _execnurseid;
        private int _specialstatus;
        private string _memo;
        private decimal _speed;
        private string _speedtext;
        private decimal _relationordermainid;
        private int _exectimes;
        private int _dispensestatus;
        private int _specialtype;
        private bool _istakemed;
        private bool _iscontinued;
        private bool _isnoncom;
        private bool _isstatus1;
        private bool _isstatus2;
        private bool _isstatus3;
        private bool _isstatus4;
        private bool _isstatus5;
        private int _pairs;
        private string _exedeptid;
        private int _dispenseid;
        /// <summary>
        /// 住院明细ID
        /// </summary>
        public decimal InOrderId
        {
          // Setters only store the value and raise no change notification, so code that shows this
          // object must read the properties again after changing them.
          set{ _inorderid=value;}
          get{return _inorderid;}
        }
        /// <summary>
        /// 住院病人ID
        /// </summary>
        public decimal PatInHosId
        {
          set{ _patinhosid=value;}
          get{return _patinhosid;}
        }
        /// <summary>
        /// 医院标识ID
        /// </summary>
        public string HospitalId
        {
          set{ _hospitalid=value;}
          get{return _hospitalid;}
        }
        /// <summary>
        /// 住院ID，用于和住院病人关联
        /// </summary>
        public decimal InPatId
        {
          set{ _inpatid=value;}
          get{return _inpatid;}
        }
        /// <summary>
        /// 医嘱主单号
        /// </summary>
        public decimal OrderMainId
        {
          set{ _ordermainid=value;}
          get{return _ordermainid;}
        }
        /// <summary>
        /// 是否衍生医嘱
        /// </summary>
        public bool IsDerive
        {
          set{ _isderive=value;}
          get{return _isderive;}
        }
        /// <summary>
        /// 医嘱编码
        /// </summary>
        public string OrderCode
        {
          set{ _ordercode=value;}
          get{return _ordercode;}
        }
        /// <summary>
        /// 医嘱ID 
        /// </summary>
        public decimal DocOrderId
        {
          set{ _docorderid=value;}
          get{return _docorderid;}
        }
        /// <summary>
        /// 医嘱序号
        /// </summary>
        public int OrderNo
        {
          set{ _orderno=value;}
          get{return _orderno;}
        }
        /// <summary>
        /// 记费价格
        /// </summary>
        public decimal ChargePrice
        {
          set { _chargeprice = value;}
          get{return _chargeprice;}
        }
        /// <summary>
        /// 药品厂家ID
        /// </summary>
        public decimal DrugProduceId
        {
          // In the XML this property travels under the element name DrugSpecId, not DrugProduceId.
          // ToXML and InitByXML both use that name, so renaming it in one method without the other
          // breaks reading.
          set{ _drugproduceid=value;}
          get{return _drugproduceid;}
        }
        /// <summary>
        /// 药品规格(药品的规格，如每片0.5g)
        /// </summary>
        public string Spec
        {
          set{ _spec=value;}
          get{return _spec;}
        }
        /// <summary>
        /// 医嘱类型，如长期医嘱，临时医嘱等，具体值配置
        /// </summary>
        public int OrderClass
        {
          // OrderClass and OrderClassName are independent fields. Setting the number does not look
          // up or change the name, and both are serialized exactly as given.
          set{ _orderclass=value;}
          get{return _orderclass;}
        }
        /// <summary>
        /// 医嘱类型名称
        /// </summary>
        public string OrderClassName
        {
          set { _orderclassname = value; }
          get { return _orderclassname; }
        }
        /// <summary>
        /// 医嘱特殊级别
        /// </summary>
        public int OrderSpecial
        {
          set{ _orderspecial=value;}
          get{return _orderspecial;}
        }
        /// <summary>
        /// 医嘱的类型，0-诊疗处置医嘱,1-检验医嘱,2-输血医嘱,3-药嘱,4-手术医嘱
        /// </summary>
        public int OrderType
        {
          // The type codes in the summary are not enforced here. Any int is stored and written as
          // its decimal text, for example 7 becomes "7".
          set{ _ordertype=value;}
          get{return _ordertype;}
        }
        /// <summary>
        /// 医嘱属性，为挂号医嘱，检验检查医嘱，正常医嘱，附加医嘱，为退药医嘱。通过第二位来判断所属的住院、门诊或通用
        /// </summary>
        public int OrderProp
        {
          set{ _orderprop=value;}
          get{return _orderprop;}
        }
        /// <summary>
        /// 医嘱类型标识。0、正常录入 1、医生工作站系统所做的收费 2、为护士站系统所做的收费 3、三测单系统所做的收费 4、其他外部接口系统所做的收费  
        /// </summary>
        public int OrderSource
        {
          set{ _ordersource=value;}
          get{return _ordersource;}
        }
        /// <summary>
        /// 医嘱名称
        /// </summary>
        public string OrderName
        {
          set{ _ordername=value;}
          get{return _ordername;}
        }
        /// <summary>
        /// 医嘱全名（组合各项）
        /// </summary>
        public string OrderText
        {
          // Stored as given. This class does not compose it from OrderName, Dosage, DosageUnit or
          // other parts.
          set{ _ordertext=value;}
          get{return _ordertext;}
        }
        /// <summary>
        /// 零售价格
        /// </summary>
        public decimal Price
        {
          set{ _price=value;}
          get{return _price;}
        }
        /// <summary>
        /// 每次使用的数量
        /// </summary>
        public decimal Dosage
        {
          set{ _dosage=value;}
          get{return _dosage;}
        }
        /// <summary>
        /// 每次使用的单位
        /// </summary>
        public string DosageUnit
        {
          set{ _dosageunit=value;}
          get{return _dosageunit;}
        }
        /// <summary>
        /// 用法ID
        /// </summary>
        public int UsageId
        {
          set{ _usageid=value;}
          get{return _usageid;}
        }
        /// <summary>
        /// 频率ID
        /// </summary>
        public int FrequencyId
        {
          set{ _frequencyid=value;}
          get{return _frequencyid;}
        }
        /// <summary>
        /// 发药数量
        /// </summary>
        public decimal GetQuantity
        {
          // Not computed from Dosage, FrequencyId or Duration in this class. Each of these is set
          // and serialized on its own, so keeping them consistent is up to the caller.
          set{ _getquantity=value;}
          get{return _getquantity;}
        }
        /// <summary>
        /// 发药单位
        /// </summary>
        public string GetUnit
        {
          set{ _getunit=value;}
          get{return _getunit;}
        }
        /// <summary>
        /// 录入时间
        /// </summary>
        public DateTime InsertTime
        {
          set{ _inserttime=value;}
          get{return _inserttime;}
        }
        /// <summary>
        /// 录入系统时间
        /// </summary>
        public DateTime InsertTimeSys
        {
          set{ _inserttimesys=value;}
          get{return _inserttimesys;}
        }
        /// <summary>
        /// 开始时间（供药疗、输液医嘱使用）
        /// </summary>
        public DateTime StartTime
        {
          set{ _starttime=value;}
          get{return _starttime;}
        }
        /// <summary>
        /// 结束时间（供药疗、输液医嘱使用）
        /// </summary>
        public DateTime EndTime
        {
          set{ _endtime=value;}
          get{return _endtime;}
        }
        /// <summary>
        /// 执行的持续天数(重复输液才有该字段)如果等于-1代表医嘱被中途停止
        /// </summary>
        public decimal Duration
        {
          // Because this is a decimal, the -1 marker from the summary is written as "-1" and
          // parsed back unchanged. No code in this class sets the marker or reacts to it.
          set{ _duration=value;}
          get{return _duration;}
        }
        /// <summary>
        /// 每次执行医嘱的时间点间隔
        /// </summary>
        public int DurationIntervalTimespanId
        {
          set{ _durationintervaltimespanid=value;}
          get{return _durationintervaltimespanid;}
        }
        /// <summary>
        /// 医嘱科室
        /// </summary>
        public string OrderDeptId
        {
          set{ _orderdeptid=value;}
          get{return _orderdeptid;}
        }
        /// <summary>
        /// 医嘱医生
        /// </summary>
        public string OrderDocId
        {
          set{ _orderdocid=value;}
          get{return _orderdocid;}
        }
        /// <summary>
        /// 医嘱状态 0病人自退1医生停止2护士停止3已执行4保存5已作废
        /// </summary>
        public int OrderStatus
        {
          // Status codes are plain ints with no check. A value such as 9 is stored, written and
          // read back like any listed code.
          set{ _orderstatus=value;}
          get{return _orderstatus;}
        }
        /// <summary>
        /// 停嘱科室编码
        /// </summary>
        public string StopDeptId
        {
          set{ _stopdeptid=value;}
          get{return _stopdeptid;}
        }
        /// <summary>
        /// 停嘱医生
        /// </summary>
        public string StopDocId
        {
          set{ _stopdocid=value;}
          get{return _stopdocid;}
        }
        /// <summary>
        /// 医生停嘱时间
        /// </summary>
        public DateTime StopTime
        {
          set{ _stoptime=value;}
          get{return _stoptime;}
        }
        /// <summary>
        /// 医生停嘱系统时间
        /// </summary>
        public DateTime StopTimeSys
        {
          set{ _stoptimesys=value;}
          get{return _stoptimesys;}
        }
        /// <summary>
        /// 病房停嘱时间
        /// </summary>
        public DateTime NurseStopTime
        {
          set{ _nursestoptime=value;}
          get{return _nursestoptime;}
        }
        /// <summary>
        /// 病房停嘱时间系统
        /// </summary>
        public DateTime NurseStopTimeSys
        {
          set{ _nursestoptimesys=value;}
          get{return _nursestoptimesys;}
        }
        /// <summary>
        /// 计费类别，最新有变化（默认1 普通药物 2 卡类药物 3 麻醉药物 4 精一药物 5 精二药物 6 付医学耗材）【不同的地方，计费类别的值可能不一样！！！】
        /// </summary>
        public int BillingType
        {
          set{ _billingtype=value;}
          get{return _billingtype;}
        }
        /// <summary>
        /// 护士开嘱科室
        /// </summary>
        public string NurseDeptId
        {
          set{ _nursedeptid=value;}
          get{return _nursedeptid;}
        }
        /// <summary>
        /// 护士开嘱人
        /// </summary>
        public string NurseId
        {
          set{ _nurseid=value;}
          get{return _nurseid;}
        }
        /// <summary>
        /// 护士停嘱科室
        /// </summary>
        public string StopNurseDeptId
        {
          set{ _stopnursedeptid=value;}
          get{return _stopnursedeptid;}
        }
        /// <summary>
        /// 护士停嘱人
        /// </summary>
        public string StopNurseId
        {
          set{ _stopnurseid=value;}
          get{return _stopnurseid;}
        }
        /// <summary>
        ///  新生儿的ID
        /// </summary>
        public decimal BabyId
        {
          set{ _babyid=value;}
          get{return _babyid;}
        }
        /// <summary>
        /// 下次执行时间
        /// </summary>
        public DateTime NextExecTime
        {
          // Values set here are lost across a ToXML and InitByXML round trip, because neither
          // method has an element for this property.
          set{ _nextexectime=value;}
          get{return _nextexectime;}
        }
        /// <summary>
        /// 上次执行时间
        /// </summary>
        public DateTime LastExecTime
        {
          set{ _lastexectime=value;}
          get{return _lastexectime;}
        }
        /// <summary>
        /// 上次计费时间
        /// </summary>
        public DateTime LastBillTime
        {
          set{ _lastbilltime=value;}
          get{return _lastbilltime;}
        }
        /// <summary>
        /// 病区代码
        /// </summary>
        public string WardId
        {
          set{ _wardid=value;}
          get{return _wardid;}
        }
        /// <summary>
        /// 签字护士信息
        /// </summary>
        public string SignNurseId
        {
          set{ _signnurseid=value;}
          get{return _signnurseid;}
        }
        /// <summary>
        /// 执行护士信息
        /// </summary>
        public string ExecNurseId
        {
          set{ _execnurseid=value;}
          get{return _execnurseid;}
        }
        /// <summary>
        /// 医嘱类型专有属性如口服片，口服液，肛塞，口服片就是　１，　口服液就是　２，　肛塞就是３
        /// </summary>
        public int SpecialStatus
        {
          set{ _specialstatus=value;}
          get{return _specialstatus;}
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Memo
        {
          set{ _memo=value;}
          get{return _memo;}
        }
        /// <summary>
        /// 输液医嘱的滴速
        /// </summary>
        public decimal Speed
        {
          set{ _speed=value;}
          get{return _speed;}
        }
        /// <summary>
        /// 输液医嘱的滴速单位名称
        /// </summary>
        public string SpeedText
        {
          set{ _speedtext=value;}
          get{return _speedtext;}
        }
        /// <summary>
        /// 关联医嘱单号
        /// </summary>
        public decimal RelationOrderMainId
        {
          set{ _relationordermainid=value;}
          get{return _relationordermainid;}
        }
        /// <summary>
        /// 已经执行的次数
        /// </summary>
        public int ExecTimes
        {
          // Nothing in this class increments this count or ties it to LastExecTime. Callers that
          // want the two in step must update both.
          set{ _exectimes=value;}
          get{return _exectimes;}
        }
        /// <summary>
        /// 发药状态
        /// </summary>
        public int DispenseStatus
        {
          set{ _dispensestatus=value;}
          get{return _dispensestatus;}
        }
        /// <summary>
        /// 13级医嘱类型(1长期账单医嘱 2检验医嘱 3 临时医嘱 4 套餐医嘱 5 麻醉医嘱 6药疗医嘱 7 输液医嘱 8 药物医嘱 9 材料医嘱 10诊疗医嘱 11 挂号医嘱 12 检验检查医嘱 13 急诊注射医嘱 14 急诊药疗/输液医嘱 15 急诊药物医嘱 16 急诊材料医嘱 17 急诊诊疗医嘱 21 血袋医嘱 22 CBOE医嘱 31手术医嘱） 【不同的地方，计费类别的值可能不一样！！！】
        /// </summary>
        public int SpecialType
        {
          set{ _specialtype=value;}
          get{return _specialtype;}
        }
        /// <summary>
        /// 是否医疗保险
        /// </summary>
        public bool IsTakemed
        {
          set{ _istakemed=value;}
          get{return _istakemed;}
        }
        /// <summary>
        /// 一次性还是连续的
        /// </summary>
        public bool IsContinued
        {
          set{ _iscontinued=value;}
          get{return _iscontinued;}
        }
        /// <summary>
        /// 备用未用
        /// </summary>
        public bool IsNoncom
        {
          set{ _isnoncom=value;}
          get{return _isnoncom;}
        }
        /// <summary>
        /// 备用
        /// </summary>
        public bool IsStatus1
        {
          set{ _isstatus1=value;}
          get{return _isstatus1;}
        }
        /// <summary>
        /// 备用
        /// </summary>
        public bool IsStatus2
        {
          set{ _isstatus2=value;}
          get{return _isstatus2;}
        }
        /// <summary>
        /// 备用
        /// </summary>
        public bool IsStatus3
        {
          set{ _isstatus3=value;}
          get{return _isstatus3;}
        }
        /// <summary>
        /// 备用
        /// </summary>
        public bool IsStatus4
        {
          set{ _isstatus4=value;}
          get{return _isstatus4;}
        }
        /// <summary>
        /// 备用
        /// </summary>
        public bool IsStatus5
        {
          set{ _isstatus5=value;}
          get{return _isstatus5;}
        }
        /// <summary>
        /// 套餐医嘱必填，代表 套餐里面的此顺序
        /// </summary>
        public int Pairs
        {
          set{ _pairs=value;}
          get{return _pairs;}
        }
        /// <summary>
        /// ICU执行科室
        /// </summary>
        public string ExeDeptId
        {
          set{ _exedeptid=value;}
          get{return _exedeptid;}
        }
        /// <summary>
        /// 发药顺序
        /// </summary>
        public int DispenseId
        {
          set{ _dispenseid=value;}
          get{return _dispenseid;}
        }

        /// <summary>
        /// 构造XmlDocument
        /// </summary>
        public System.Xml.XmlDocument ToXML()
        {
            // A fresh document is built on every call. The caller gets its own tree, and later
            // property changes do not reach an earlier result.
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();

            // The declaration is appended before the root element so that it heads the document.
            // Passing null for standalone leaves that attribute out.
            System.Xml.XmlDeclaration dec = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(dec);
            // The root element is named "root" with no namespace, which is exactly the path
            // "/root" that InitByXML selects. Renaming it here alone would make every read fail.
            xmldoc.AppendChild(xmldoc.CreateNode(System.Xml.XmlNodeType.Element, "root", null));
            // The element just appended is fetched back by XPath. It is the only element at top
            // level, so this selects it.
            System.Xml.XmlNode root = xmldoc.SelectSingleNode("/root");
            // From here on, each serialized property gets one child under root, named after the
            // property except for DrugSpecId. Numbers are formatted with ToString in the current
            // culture, so 12.5 can be written as "12,5" where the culture uses a decimal comma.
            // InitByXML therefore has to run under a culture with the same separator to read it
            // back.
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "InOrderId", this.InOrderId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "PatInHosId", this.PatInHosId.ToString());
            // Strings are passed without conversion, so a null property reaches
            // CreateSingleElement as null. When reading, InitByXML takes the element's InnerText,
            // which is an empty string, not null, for an element with no text.
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "HospitalId", this.HospitalId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "InPatId", this.InPatId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "OrderMainId", this.OrderMainId.ToString());
            // Flags are written as "1" for true and "0" for false rather than as "True" or
            // "False". InitByXML depends on this exact spelling.
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "IsDerive", this.IsDerive ? "1" : "0");
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "OrderCode", this.OrderCode);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "DocOrderId", this.DocOrderId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "OrderNo", this.OrderNo.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "ChargePrice", this.ChargePrice.ToString());
            // The element name differs from the property name. The read in InitByXML uses the same
            // DrugSpecId name, and the two must stay matched.
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "DrugSpecId", this.DrugProduceId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "Spec", this.Spec);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "OrderClass", this.OrderClass.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "OrderClassName", this.OrderClassName);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "OrderSpecial", this.OrderSpecial.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "OrderType", this.OrderType.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "OrderProp", this.OrderProp.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "OrderSource", this.OrderSource.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "OrderName", this.OrderName);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "OrderText", this.OrderText);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "Price", this.Price.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "Dosage", this.Dosage.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "DosageUnit", this.DosageUnit);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "UsageId", this.UsageId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "FrequencyId", this.FrequencyId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "GetQuantity", this.GetQuantity.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "GetUnit", this.GetUnit);
            // With this pattern, 14:05:09.750 is written as 14:05:09, because the format has no
            // fraction or offset. HH is the 24-hour clock, and ParseExact in InitByXML uses the
            // same pattern string.
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "InsertTime", this.InsertTime.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "InsertTimeSys", this.InsertTimeSys.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "StartTime", this.StartTime.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "EndTime", this.EndTime.ToString("yyyy-MM-dd HH:mm:ss"));
            // Duration is written with ToString like the other decimals, so the -1 stop marker
            // appears as "-1".
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "Duration", this.Duration.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "DurationIntervalTimespanId", this.DurationIntervalTimespanId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "OrderDeptId", this.OrderDeptId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "OrderDocId", this.OrderDocId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "OrderStatus", this.OrderStatus.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "StopDeptId", this.StopDeptId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "StopDocId", this.StopDocId);
            // Stop times are written even for orders that were never stopped. They then carry
            // DateTime.MinValue, which the pattern formats and ParseExact reads back without
            // error.
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "StopTime", this.StopTime.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "StopTimeSys", this.StopTimeSys.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "NurseStopTime", this.NurseStopTime.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "NurseStopTimeSys", this.NurseStopTimeSys.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "BillingType", this.BillingType.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "NurseDeptId", this.NurseDeptId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "NurseId", this.NurseId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "StopNurseDeptId", this.StopNurseDeptId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "StopNurseId", this.StopNurseId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "BabyId", this.BabyId.ToString());
            // NextExecTime has no element between BabyId and LastExecTime, so its value is not
            // part of the document.
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "LastExecTime", this.LastExecTime.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "LastBillTime", this.LastBillTime.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "WardId", this.WardId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "SignNurseId", this.SignNurseId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "ExecNurseId", this.ExecNurseId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "SpecialStatus", this.SpecialStatus.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "Memo", this.Memo);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "Speed", this.Speed.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "SpeedText", this.SpeedText);
            // Written with plain decimal ToString, so a value such as 1000 appears as "1000", with
            // no group separators to strip when reading.
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "RelationOrderMainId", this.RelationOrderMainId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "ExecTimes", this.ExecTimes.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "DispenseStatus", this.DispenseStatus.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "SpecialType", this.SpecialType.ToString());
            // These flags follow the same "1"/"0" encoding as IsDerive. All of them, including the
            // spare IsStatus ones, are written on every call.
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "IsTakemed", this.IsTakemed ? "1" : "0");
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "IsContinued", this.IsContinued ? "1" : "0");
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "IsNoncom", this.IsNoncom ? "1" : "0");
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "IsStatus1", this.IsStatus1 ? "1" : "0");
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "IsStatus2", this.IsStatus2 ? "1" : "0");
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "IsStatus3", this.IsStatus3 ? "1" : "0");
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "IsStatus4", this.IsStatus4 ? "1" : "0");
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "IsStatus5", this.IsStatus5 ? "1" : "0");
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "Pairs", this.Pairs.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "ExeDeptId", this.ExeDeptId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "DispenseId", this.DispenseId.ToString());
            // The document is returned unsaved. Turning it into a string or writing it out is left
            // to the caller.
            return xmldoc;
           

        }
        /// <summary>
        /// 通过XML配置文件来初始化本实体类
        /// </summary>
        public bool InitByXML(System.Xml.XmlDocument xmldoc)
        {
            // This lookup runs before the try block, so a null xmldoc throws
            // NullReferenceException here without being wrapped. A document that has no "root"
            // element leaves root null instead, and the first lookup inside the try then fails and
            // is wrapped.
            System.Xml.XmlNode root = xmldoc.SelectSingleNode("/root");
            // Each name is matched against direct children of root. When two children share a
            // name, the first one wins. Children not named below are ignored, and their order in
            // the document does not matter.
            try
            {
                // If an element is missing, SelectSingleNode returns null and the InnerText access
                // throws. Empty or non-numeric text makes decimal.Parse throw. Either way control
                // goes to the catch. Parse also uses the current culture, so "12,5" reads as 12.5
                // only under a culture with a decimal comma.
                this.InOrderId = decimal.Parse(root.SelectSingleNode("InOrderId").InnerText);
                this.PatInHosId = decimal.Parse(root.SelectSingleNode("PatInHosId").InnerText);
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
                this.InPatId = decimal.Parse(root.SelectSingleNode("InPatId").InnerText);
                this.OrderMainId = decimal.Parse(root.SelectSingleNode("OrderMainId").InnerText);
                // Only the exact text "1" gives true. "0", "true", " 1" and an empty element all
                // give false, and none of them raises an exception.
                this.IsDerive = root.SelectSingleNode("IsDerive").InnerText == "1" ? true : false;
                this.OrderCode = root.SelectSingleNode("OrderCode").InnerText;
                this.DocOrderId = decimal.Parse(root.SelectSingleNode("DocOrderId").InnerText);
                this.OrderNo = int.Parse(root.SelectSingleNode("OrderNo").InnerText);
                this.ChargePrice = decimal.Parse(root.SelectSingleNode("ChargePrice").InnerText);
                // Reads the DrugSpecId element written by ToXML. A document that names this
                // element DrugProduceId makes the lookup return null and the whole call fail.
                this.DrugProduceId = decimal.Parse(root.SelectSingleNode("DrugSpecId").InnerText);
                this.Spec = root.SelectSingleNode("Spec").InnerText;
                this.OrderClass = int.Parse(root.SelectSingleNode("OrderClass").InnerText);
                this.OrderClassName = root.SelectSingleNode("OrderClassName").InnerText;
                this.OrderSpecial = int.Parse(root.SelectSingleNode("OrderSpecial").InnerText);
                this.OrderType = int.Parse(root.SelectSingleNode("OrderType").InnerText);
                this.OrderProp = int.Parse(root.SelectSingleNode("OrderProp").InnerText);
                this.OrderSource = int.Parse(root.SelectSingleNode("OrderSource").InnerText);
                this.OrderName = root.SelectSingleNode("OrderName").InnerText;
                this.OrderText = root.SelectSingleNode("OrderText").InnerText;
                this.Price = decimal.Parse(root.SelectSingleNode("Price").InnerText);
                this.Dosage = decimal.Parse(root.SelectSingleNode("Dosage").InnerText);
                this.DosageUnit = root.SelectSingleNode("DosageUnit").InnerText;
                this.UsageId = int.Parse(root.SelectSingleNode("UsageId").InnerText);
                this.FrequencyId = int.Parse(root.SelectSingleNode("FrequencyId").InnerText);
                this.GetQuantity = decimal.Parse(root.SelectSingleNode("GetQuantity").InnerText);
                this.GetUnit = root.SelectSingleNode("GetUnit").InnerText;
                // ParseExact needs the text to match the pattern in full. A value without seconds,
                // such as one ending in "08:30", throws FormatException. The null provider means
                // the current culture supplies the separators, as in ToXML.
                this.InsertTime = DateTime.ParseExact(
                    root.SelectSingleNode("InsertTime").InnerText,
                    "yyyy-MM-dd HH:mm:ss",
                    null);
                this.InsertTimeSys = DateTime.ParseExact(
                    root.SelectSingleNode("InsertTimeSys").InnerText,
                    "yyyy-MM-dd HH:mm:ss",
                    null);
                this.StartTime = DateTime.ParseExact(
                    root.SelectSingleNode("StartTime").InnerText,
                    "yyyy-MM-dd HH:mm:ss",
                    null);
                this.EndTime = DateTime.ParseExact(
                    root.SelectSingleNode("EndTime").InnerText,
                    "yyyy-MM-dd HH:mm:ss",
                    null);
                // Reads the decimal text back unchanged, so "-1" restores the stop marker
                // described on the property.
                this.Duration = decimal.Parse(root.SelectSingleNode("Duration").InnerText);
                this.DurationIntervalTimespanId = int.Parse(root.SelectSingleNode("DurationIntervalTimespanId").InnerText);
                this.OrderDeptId = root.SelectSingleNode("OrderDeptId").InnerText;
                this.OrderDocId = root.SelectSingleNode("OrderDocId").InnerText;
                this.OrderStatus = int.Parse(root.SelectSingleNode("OrderStatus").InnerText);
                this.StopDeptId = root.SelectSingleNode("StopDeptId").InnerText;
                this.StopDocId = root.SelectSingleNode("StopDocId").InnerText;
                this.StopTime = DateTime.ParseExact(
                    root.SelectSingleNode("StopTime").InnerText,
                    "yyyy-MM-dd HH:mm:ss",
                    null);
                this.StopTimeSys = DateTime.ParseExact(
                    root.SelectSingleNode("StopTimeSys").InnerText,
                    "yyyy-MM-dd HH:mm:ss",
                    null);
                this.NurseStopTime = DateTime.ParseExact(
                    root.SelectSingleNode("NurseStopTime").InnerText,
                    "yyyy-MM-dd HH:mm:ss",
                    null);
                this.NurseStopTimeSys = DateTime.ParseExact(
                    root.SelectSingleNode("NurseStopTimeSys").InnerText,
                    "yyyy-MM-dd HH:mm:ss",
                    null);
                this.BillingType = int.Parse(root.SelectSingleNode("BillingType").InnerText);
                this.NurseDeptId = root.SelectSingleNode("NurseDeptId").InnerText;
                this.NurseId = root.SelectSingleNode("NurseId").InnerText;
                this.StopNurseDeptId = root.SelectSingleNode("StopNurseDeptId").InnerText;
                this.StopNurseId = root.SelectSingleNode("StopNurseId").InnerText;
                this.BabyId = decimal.Parse(root.SelectSingleNode("BabyId").InnerText);
                // NextExecTime is not read between BabyId and LastExecTime, so after this call it
                // still holds its value from before.
                this.LastExecTime = DateTime.ParseExact(
                    root.SelectSingleNode("LastExecTime").InnerText,
                    "yyyy-MM-dd HH:mm:ss",
                    null);
                this.LastBillTime = DateTime.ParseExact(
                    root.SelectSingleNode("LastBillTime").InnerText,
                    "yyyy-MM-dd HH:mm:ss",
                    null);
                this.WardId = root.SelectSingleNode("WardId").InnerText;
                this.SignNurseId = root.SelectSingleNode("SignNurseId").InnerText;
                this.ExecNurseId = root.SelectSingleNode("ExecNurseId").InnerText;
                this.SpecialStatus = int.Parse(root.SelectSingleNode("SpecialStatus").InnerText);
                // Memo and the other string properties take InnerText as is, without trimming, so
                // whitespace inside the element is kept.
                this.Memo = root.SelectSingleNode("Memo").InnerText;
                this.Speed = decimal.Parse(root.SelectSingleNode("Speed").InnerText);
                this.SpeedText = root.SelectSingleNode("SpeedText").InnerText;
                this.RelationOrderMainId = decimal.Parse(root.SelectSingleNode("RelationOrderMainId").InnerText);
                this.ExecTimes = int.Parse(root.SelectSingleNode("ExecTimes").InnerText);
                this.DispenseStatus = int.Parse(root.SelectSingleNode("DispenseStatus").InnerText);
                this.SpecialType = int.Parse(root.SelectSingleNode("SpecialType").InnerText);
                this.IsTakemed = root.SelectSingleNode("IsTakemed").InnerText == "1" ? true : false;
                this.IsContinued = root.SelectSingleNode("IsContinued").InnerText == "1" ? true : false;
                this.IsNoncom = root.SelectSingleNode("IsNoncom").InnerText == "1" ? true : false;
                this.IsStatus1 = root.SelectSingleNode("IsStatus1").InnerText == "1" ? true : false;
                this.IsStatus2 = root.SelectSingleNode("IsStatus2").InnerText == "1" ? true : false;
                this.IsStatus3 = root.SelectSingleNode("IsStatus3").InnerText == "1" ? true : false;
                this.IsStatus4 = root.SelectSingleNode("IsStatus4").InnerText == "1" ? true : false;
                this.IsStatus5 = root.SelectSingleNode("IsStatus5").InnerText == "1" ? true : false;
                this.Pairs = int.Parse(root.SelectSingleNode("Pairs").InnerText);
                this.ExeDeptId = root.SelectSingleNode("ExeDeptId").InnerText;
                // DispenseId is the last value assigned. Reaching the end of the try means every
                // element listed above was found and parsed.
                this.DispenseId = int.Parse(root.SelectSingleNode("DispenseId").InnerText);
            }
            catch
            {
                // The assignments above run in order with no rollback. If, say, the Price element
                // fails, every property before it already holds its new value and the ones after
                // it keep their old ones. The new exception carries only this message and no inner
                // exception, so the failing element and the original error type are not passed on.
                throw new Exception("使用XML初始化实体类失败");
            }
            // true is the only value this method returns. Failure is reported only through the
            // exception, so a caller that checks for false will never see one.
            return true;

        }

    }
}

/*
 * Holds one order record as a flat set of fields behind plain get/set properties, and converts it
 * to and from an XmlDocument. ToXML builds a document whose single "root" element has one child
 * per property, named after that property and holding its value as text. InitByXML reads a
 * document of that shape back into the same instance, finding each child by name. The two methods
 * must use the same element names and the same text formats for a round trip to work: times as
 * "yyyy-MM-dd HH:mm:ss", booleans as "1"/"0", and numbers through culture-dependent
 * ToString/Parse.
 */
namespace SelbeNo
{
    using System;
    using System.Xml;
    using ZYUtilTools;
    
    
    /// <summary>
    /// 医嘱实体类
    /// </summary>
    public class DocOrder
    {
        
        /// <summary>
        /// Like every field here, it is reached only through its property. No setter validates or
        /// normalises, so ToXML writes whatever value was last assigned.
        /// </summary>
        private decimal docOrderId;
        
        /// <summary>
        /// String fields start as null. After InitByXML they hold the element's InnerText, which is
        /// an empty string rather than null for an empty element.
        /// </summary>
        private string hospitalId;
        
        private decimal patInHosId;
        
        private decimal inPatId;
        
        private decimal orderMainId;
        
        private string orderCode;
        
        /// <summary>
        /// Int fields are read back with int.Parse. Text outside the int range or with a fraction
        /// throws, and InitByXML turns that into its single generic failure.
        /// </summary>
        private int orderNo;
        
        private decimal orderId;
        
        private int orderClass;
        
        private string orderClassName;
        
        private int orderSpecial;
        
        private int orderType;
        
        private int orderProp;
        
        private int orderSource;
        
        private string orderName;
        
        private string orderText;
        
        /// <summary>
        /// Decimal fields keep their scale through a round trip: for example, 12.50m is written as
        /// "12.50" and decimal.Parse returns 12.50 again, as long as both sides run under the same
        /// culture.
        /// </summary>
        private decimal price;
        
        private decimal drugSpecId;
        
        private string spec;
        
        private int drugChargeType;
        
        private decimal quantity;
        
        private decimal dosage;
        
        private string dosageUnit;
        
        private int usageId;
        
        private int frequencyId;

        /// <summary>
        /// Time fields hold DateTime.MinValue until assigned. ToXML still writes them and InitByXML
        /// parses that text back, so an unset time comes back as MinValue rather than failing.
        /// </summary>
        private DateTime insertTime;
        
        /// <summary>
        /// The plain and "Sys" time pairs are stored and serialized independently. Nothing in this
        /// class keeps them equal or ordered.
        /// </summary>
        private DateTime insertTimeSys;

        private DateTime startTime;
        
        private DateTime endTime;
        
        private decimal duration;
        
        private int durationIntervalTimespanId;
        
        private string orderDeptId;
        
        private string orderDocId;
        
        private string orderNurseId;
        
        private int orderStatus;
        
        private string stopDocId;
        
        private string stopDeptId;

        private DateTime stopTime;

        private DateTime stopTimeSys;

        private DateTime nurseStopTime;
        
        private DateTime nurseStopTimeSys;
        
        private string stopNurseId;
        
        private int billingType;
        
        private decimal babyId;

        private DateTime lastExecTime;

        private DateTime lastBillTime;
        
        private int execTimes;
        
        /// <summary>
        /// Boolean fields travel as "1" or "0". On reading, only the exact text "1" becomes true,
        /// so "true", "True" or " 1" all read back as false.
        /// </summary>
        private bool isPrint;
        
        private int specialStatus;
        
        private int specialType;
        
        private string memo;
        
        private decimal speed;
        
        private string speedText;
        
        private decimal relationOrderMainId;
        
        private bool isTakemed;
        
        private bool isContinued;
        
        private bool isNoncom;
        
        private bool isStatus1;
        
        private bool isStatus2;
        
        private bool isStatus3;
        
        private bool isStatus4;
        
        private bool isStatus5;
        
        /// <summary>
        /// Like the other int fields, it is written with ToString and must parse back with
        /// int.Parse, or InitByXML fails as a whole.
        /// </summary>
        private int pairs;
        
        private string exeDeptId;
        
        private int backStatus;
        
        private string backNurseId;
        
        /// <summary>
        /// Each element name used by ToXML and InitByXML is exactly the property name. Renaming a
        /// property does not rename its element, but both string literals must stay in step.
        /// </summary>
        public decimal DocOrderId
        {
            get
            {
                return this.docOrderId;
            }
            set
            {
                this.docOrderId = value;
            }
        }
        
        public string HospitalId
        {
            get
            {
                return this.hospitalId;
            }
            set
            {
                this.hospitalId = value;
            }
        }
        
        public decimal PatInHosId
        {
            get
            {
                return this.patInHosId;
            }
            set
            {
                this.patInHosId = value;
            }
        }
        
        public decimal InPatId
        {
            get
            {
                return this.inPatId;
            }
            set
            {
                this.inPatId = value;
            }
        }
        
        public decimal OrderMainId
        {
            get
            {
                return this.orderMainId;
            }
            set
            {
                this.orderMainId = value;
            }
        }
        
        public string OrderCode
        {
            get
            {
                return this.orderCode;
            }
            set
            {
                this.orderCode = value;
            }
        }
        
        public int OrderNo
        {
            get
            {
                return this.orderNo;
            }
            set
            {
                this.orderNo = value;
            }
        }
        
        public decimal OrderId
        {
            get
            {
                return this.orderId;
            }
            set
            {
                this.orderId = value;
            }
        }
        
        public int OrderClass
        {
            get
            {
                return this.orderClass;
            }
            set
            {
                this.orderClass = value;
            }
        }
        
        public string OrderClassName
        {
            get
            {
                return this.orderClassName;
            }
            set
            {
                this.orderClassName = value;
            }
        }
        
        public int OrderSpecial
        {
            get
            {
                return this.orderSpecial;
            }
            set
            {
                this.orderSpecial = value;
            }
        }
        
        public int OrderType
        {
            get
            {
                return this.orderType;
            }
            set
            {
                this.orderType = value;
            }
        }
        
        public int OrderProp
        {
            get
            {
                return this.orderProp;
            }
            set
            {
                this.orderProp = value;
            }
        }
        
        public int OrderSource
        {
            get
            {
                return this.orderSource;
            }
            set
            {
                this.orderSource = value;
            }
        }
        
        public string OrderName
        {
            get
            {
                return this.orderName;
            }
            set
            {
                this.orderName = value;
            }
        }
        
        public string OrderText
        {
            get
            {
                return this.orderText;
            }
            set
            {
                this.orderText = value;
            }
        }
        
        public decimal Price
        {
            get
            {
                return this.price;
            }
            set
            {
                this.price = value;
            }
        }
        
        public decimal DrugSpecId
        {
            get
            {
                return this.drugSpecId;
            }
            set
            {
                this.drugSpecId = value;
            }
        }
        
        public string Spec
        {
            get
            {
                return this.spec;
            }
            set
            {
                this.spec = value;
            }
        }
        
        public int DrugChargeType
        {
            get
            {
                return this.drugChargeType;
            }
            set
            {
                this.drugChargeType = value;
            }
        }
        
        public decimal Quantity
        {
            get
            {
                return this.quantity;
            }
            set
            {
                this.quantity = value;
            }
        }
        
        public decimal Dosage
        {
            get
            {
                return this.dosage;
            }
            set
            {
                this.dosage = value;
            }
        }
        
        public string DosageUnit
        {
            get
            {
                return this.dosageUnit;
            }
            set
            {
                this.dosageUnit = value;
            }
        }
        
        public int UsageId
        {
            get
            {
                return this.usageId;
            }
            set
            {
                this.usageId = value;
            }
        }
        
        public int FrequencyId
        {
            get
            {
                return this.frequencyId;
            }
            set
            {
                this.frequencyId = value;
            }
        }
        
        /// <summary>
        /// ToXML formats this with seconds precision only. For example, a time of 10:15:30.750
        /// comes back from InitByXML as 10:15:30, and DateTime.Kind is not preserved either.
        /// </summary>
        public DateTime InsertTime
        {
            get
            {
                return this.insertTime;
            }
            set
            {
                this.insertTime = value;
            }
        }
        
        /// <summary>
        /// It is serialized with the same format as InsertTime, so the two can only be compared to
        /// the second after a round trip.
        /// </summary>
        public DateTime InsertTimeSys
        {
            get
            {
                return this.insertTimeSys;
            }
            set
            {
                this.insertTimeSys = value;
            }
        }
        
        public DateTime StartTime
        {
            get
            {
                return this.startTime;
            }
            set
            {
                this.startTime = value;
            }
        }
        
        public DateTime EndTime
        {
            get
            {
                return this.endTime;
            }
            set
            {
                this.endTime = value;
            }
        }
        
        public decimal Duration
        {
            get
            {
                return this.duration;
            }
            set
            {
                this.duration = value;
            }
        }

        public int DurationIntervalTimespanId
        {
            get
            {
                return this.durationIntervalTimespanId;
            }
            set
            {
                this.durationIntervalTimespanId = value;
            }
        }

        public string OrderDeptId
        {
            get
            {
                return this.orderDeptId;
            }
            set
            {
                this.orderDeptId = value;
            }
        }
        
        public string OrderDocId
        {
            get
            {
                return this.orderDocId;
            }
            set
            {
                this.orderDocId = value;
            }
        }

        public string OrderNurseId
        {
            get
            {
                return this.orderNurseId;
            }
            set
            {
                this.orderNurseId = value;
            }
        }

        public int OrderStatus
        {
            get
            {
                return this.orderStatus;
            }
            set
            {
                this.orderStatus = value;
            }
        }

        public string StopDocId
        {
            get
            {
                return this.stopDocId;
            }
            set
            {
                this.stopDocId = value;
            }
        }
        
        public string StopDeptId
        {
            get
            {
                return this.stopDeptId;
            }
            set
            {
                this.stopDeptId = value;
            }
        }
        
        /// <summary>
        /// StopTime and the other stop times are always written, even when the order was never
        /// stopped. In that case they carry DateTime.MinValue text.
        /// </summary>
        public DateTime StopTime
        {
            get
            {
                return this.stopTime;
            }
            set
            {
                this.stopTime = value;
            }
        }
        
        public DateTime StopTimeSys
        {
            get
            {
                return this.stopTimeSys;
            }
            set
            {
                this.stopTimeSys = value;
            }
        }
        
        public DateTime NurseStopTime
        {
            get
            {
                return this.nurseStopTime;
            }
            set
            {
                this.nurseStopTime = value;
            }
        }
        
        public DateTime NurseStopTimeSys
        {
            get
            {
                return this.nurseStopTimeSys;
            }
            set
            {
                this.nurseStopTimeSys = value;
            }
        }
        
        public string StopNurseId
        {
            get
            {
                return this.stopNurseId;
            }
            set
            {
                this.stopNurseId = value;
            }
        }
        
        public int BillingType
        {
            get
            {
                return this.billingType;
            }
            set
            {
                this.billingType = value;
            }
        }

        public decimal BabyId
        {
            get
            {
                return this.babyId;
            }
            set
            {
                this.babyId = value;
            }
        }

        public DateTime LastExecTime
        {
            get
            {
                return this.lastExecTime;
            }
            set
            {
                this.lastExecTime = value;
            }
        }
        
        public DateTime LastBillTime
        {
            get
            {
                return this.lastBillTime;
            }
            set
            {
                this.lastBillTime = value;
            }
        }
        
        public int ExecTimes
        {
            get
            {
                return this.execTimes;
            }
            set
            {
                this.execTimes = value;
            }
        }
        
        /// <summary>
        /// Setting this has no side effect. ToXML maps it to "1" or "0" and InitByXML maps only "1"
        /// back to true.
        /// </summary>
        public bool IsPrint
        {
            get
            {
                return this.isPrint;
            }
            set
            {
                this.isPrint = value;
            }
        }
        
        public int SpecialStatus
        {
            get
            {
                return this.specialStatus;
            }
            set
            {
                this.specialStatus = value;
            }
        }
        
        public int SpecialType
        {
            get
            {
                return this.specialType;
            }
            set
            {
                this.specialType = value;
            }
        }
        
        public string Memo
        {
            get
            {
                return this.memo;
            }
            set
            {
                this.memo = value;
            }
        }
        
        public decimal Speed
        {
            get
            {
                return this.speed;
            }
            set
            {
                this.speed = value;
            }
        }
        
        public string SpeedText
        {
            get
            {
                return this.speedText;
            }
            set
            {
                this.speedText = value;
            }
        }
        
        /// <summary>
        /// This is a decimal like OrderMainId. The class stores the value only and does not check
        /// that it refers to any other record.
        /// </summary>
        public decimal RelationOrderMainId
        {
            get
            {
                return this.relationOrderMainId;
            }
            set
            {
                this.relationOrderMainId = value;
            }
        }

        public bool IsTakemed
        {
            get
            {
                return this.isTakemed;
            }
            set
            {
                this.isTakemed = value;
            }
        }
        
        public bool IsContinued
        {
            get
            {
                return this.isContinued;
            }
            set
            {
                this.isContinued = value;
            }
        }
        
        public bool IsNoncom
        {
            get
            {
                return this.isNoncom;
            }
            set
            {
                this.isNoncom = value;
            }
        }
        
        public bool IsStatus1
        {
            get
            {
                return this.isStatus1;
            }
            set
            {
                this.isStatus1 = value;
            }
        }
        
        public bool IsStatus2
        {
            get
            {
                return this.isStatus2;
            }
            set
            {
                this.isStatus2 = value;
            }
        }
        
        public bool IsStatus3
        {
            get
            {
                return this.isStatus3;
            }
            set
            {
                this.isStatus3 = value;
            }
        }
        
        public bool IsStatus4
        {
            get
            {
                return this.isStatus4;
            }
            set
            {
                this.isStatus4 = value;
            }
        }
        
        public bool IsStatus5
        {
            get
            {
                return this.isStatus5;
            }
            set
            {
                this.isStatus5 = value;
            }
        }
        
        public int Pairs
        {
            get
            {
                return this.pairs;
            }
            set
            {
                this.pairs = value;
            }
        }

        public string ExeDeptId
        {
            get
            {
                return this.exeDeptId;
            }
            set
            {
                this.exeDeptId = value;
            }
        }

        public int BackStatus
        {
            get
            {
                return this.backStatus;
            }
            set
            {
                this.backStatus = value;
            }
        }
        
        /// <summary>
        /// This is the last property in both serialization lists. A new property needs a matching
        /// line in ToXML and in InitByXML, or its value silently drops out of the XML round trip.
        /// </summary>
        public string BackNurseId
        {
            get
            {
                return this.backNurseId;
            }
            set
            {
                this.backNurseId = value;
            }
        }
        
        /// <summary>
        /// 转换为XML文档
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            // Each call builds a new document, so the caller owns the result and later changes to
            // this instance do not affect it.
            XmlDocument doc=new XmlDocument();
            // The declaration is appended before the root element so that it is the first node, as
            // XML requires. An XmlDocument accepts only one declaration and one document element.
            XmlDeclaration declaration=doc.CreateXmlDeclaration("1.0","utf-8",null);
            doc.AppendChild(declaration);
            // The element is created without a namespace, so the unprefixed XPath "/root" used
            // here and in InitByXML can find it.
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element,"root",null));
            // This re-selects the element just appended. Every child below is attached to it
            // through XMLHelper.
            XmlNode root=doc.SelectSingleNode("/root");
            // Decimal and int values use the parameterless ToString, which follows the current
            // culture. A reader under a culture with a different decimal separator would parse
            // these differently.
            XMLHelper.CreateSingleElement(root,"DocOrderId",DocOrderId.ToString());
            // String properties are passed as they are, without ToString, so whatever XMLHelper
            // does with a null value decides what an unset string becomes.
            XMLHelper.CreateSingleElement(root,"HospitalId",HospitalId);
            XMLHelper.CreateSingleElement(root,"PatInHosId",PatInHosId.ToString());
            XMLHelper.CreateSingleElement(root,"InPatId",InPatId.ToString());
            XMLHelper.CreateSingleElement(root,"OrderMainId",OrderMainId.ToString());
            XMLHelper.CreateSingleElement(root,"OrderCode",OrderCode);
            XMLHelper.CreateSingleElement(root,"OrderNo",OrderNo.ToString());
            XMLHelper.CreateSingleElement(root,"OrderId",OrderId.ToString());
            XMLHelper.CreateSingleElement(root,"OrderClass",OrderClass.ToString());
            XMLHelper.CreateSingleElement(root,"OrderClassName",OrderClassName);
            XMLHelper.CreateSingleElement(root,"OrderSpecial",OrderSpecial.ToString());
            XMLHelper.CreateSingleElement(root,"OrderType",OrderType.ToString());
            XMLHelper.CreateSingleElement(root,"OrderProp",OrderProp.ToString());
            XMLHelper.CreateSingleElement(root,"OrderSource",OrderSource.ToString());
            XMLHelper.CreateSingleElement(root,"OrderName",OrderName);
            XMLHelper.CreateSingleElement(root,"OrderText",OrderText);
            // Price uses the same culture-dependent decimal text as the other decimal fields,
            // keeping any trailing zeros of its scale.
            XMLHelper.CreateSingleElement(root,"Price",Price.ToString());
            XMLHelper.CreateSingleElement(root,"DrugSpecId",DrugSpecId.ToString());
            XMLHelper.CreateSingleElement(root,"Spec",Spec);
            XMLHelper.CreateSingleElement(root,"DrugChargeType",DrugChargeType.ToString());
            XMLHelper.CreateSingleElement(root,"Quantity",Quantity.ToString());
            XMLHelper.CreateSingleElement(root,"Dosage",Dosage.ToString());
            XMLHelper.CreateSingleElement(root,"DosageUnit",DosageUnit);
            XMLHelper.CreateSingleElement(root,"UsageId",UsageId.ToString());
            XMLHelper.CreateSingleElement(root,"FrequencyId",FrequencyId.ToString());
            // HH gives a 24-hour clock, so afternoon times stay distinct without an AM/PM marker.
            // The ':' separators follow the current culture's time separator, which InitByXML's
            // ParseExact applies in the same way.
            XMLHelper.CreateSingleElement(root,"InsertTime",InsertTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root,"InsertTimeSys",InsertTimeSys.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root,"StartTime",StartTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root,"EndTime",EndTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root,"Duration",Duration.ToString());
            XMLHelper.CreateSingleElement(root,"DurationIntervalTimespanId",DurationIntervalTimespanId.ToString());
            XMLHelper.CreateSingleElement(root,"OrderDeptId",OrderDeptId);
            XMLHelper.CreateSingleElement(root,"OrderDocId",OrderDocId);
            XMLHelper.CreateSingleElement(root,"OrderNurseId",OrderNurseId);
            XMLHelper.CreateSingleElement(root,"OrderStatus",OrderStatus.ToString());
            XMLHelper.CreateSingleElement(root,"StopDocId",StopDocId);
            XMLHelper.CreateSingleElement(root,"StopDeptId",StopDeptId);
            // Stop times use the same fixed format as the insert and start times, so InitByXML can
            // parse every time element with one format string.
            XMLHelper.CreateSingleElement(root,"StopTime",StopTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root,"StopTimeSys",StopTimeSys.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root,"NurseStopTime",NurseStopTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root,"NurseStopTimeSys",NurseStopTimeSys.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root,"StopNurseId",StopNurseId);
            XMLHelper.CreateSingleElement(root,"BillingType",BillingType.ToString());
            XMLHelper.CreateSingleElement(root,"BabyId",BabyId.ToString());
            XMLHelper.CreateSingleElement(root,"LastExecTime",LastExecTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root,"LastBillTime",LastBillTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root,"ExecTimes",ExecTimes.ToString());
            // The boolean is written explicitly as "1"/"0" rather than with bool.ToString, which
            // would give "True"/"False" and read back as false.
            XMLHelper.CreateSingleElement(root,"IsPrint",this.IsPrint?"1":"0");
            XMLHelper.CreateSingleElement(root,"SpecialStatus",SpecialStatus.ToString());
            XMLHelper.CreateSingleElement(root,"SpecialType",SpecialType.ToString());
            XMLHelper.CreateSingleElement(root,"Memo",Memo);
            XMLHelper.CreateSingleElement(root,"Speed",Speed.ToString());
            XMLHelper.CreateSingleElement(root,"SpeedText",SpeedText);
            // This is written like the other decimal ids. A zero value produces "0", which parses
            // back to 0.
            XMLHelper.CreateSingleElement(root,"RelationOrderMainId",RelationOrderMainId.ToString());
            XMLHelper.CreateSingleElement(root,"IsTakemed",this.IsTakemed?"1":"0");
            XMLHelper.CreateSingleElement(root,"IsContinued",this.IsContinued?"1":"0");
            XMLHelper.CreateSingleElement(root,"IsNoncom",this.IsNoncom?"1":"0");
            XMLHelper.CreateSingleElement(root,"IsStatus1",this.IsStatus1?"1":"0");
            XMLHelper.CreateSingleElement(root,"IsStatus2",this.IsStatus2?"1":"0");
            XMLHelper.CreateSingleElement(root,"IsStatus3",this.IsStatus3?"1":"0");
            XMLHelper.CreateSingleElement(root,"IsStatus4",this.IsStatus4?"1":"0");
            // These five flags follow the same "1"/"0" convention as IsPrint. Their meaning is not
            // interpreted anywhere in this class.
            XMLHelper.CreateSingleElement(root,"IsStatus5",this.IsStatus5?"1":"0");
            XMLHelper.CreateSingleElement(root,"Pairs",Pairs.ToString());
            XMLHelper.CreateSingleElement(root,"ExeDeptId",ExeDeptId);
            XMLHelper.CreateSingleElement(root,"BackStatus",BackStatus.ToString());
            // Element order matters only for readers of the text. InitByXML looks up each element
            // by name, so reordering these lines keeps the round trip working.
            XMLHelper.CreateSingleElement(root,"BackNurseId",BackNurseId);
            return doc;
        }

        /// <summary>
        /// Overwrites every property of this instance from a document shaped like ToXML's output
        /// and returns true on success. It never returns false; any problem surfaces as an
        /// exception.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // If the document has no "root" element, this yields null. The first lookup inside the
            // try block then fails and is reported as the generic exception below.
            XmlNode root=xmldoc.SelectSingleNode("/root");
            // Properties are assigned one by one. If a later element is missing or malformed, the
            // earlier assignments have already taken effect, so after a failure the instance holds
            // a mix of new and old values.
            try
            {
                // A missing element makes SelectSingleNode return null, and reading InnerText then
                // throws. An empty or non-numeric text makes decimal.Parse throw. Both end in the
                // catch below.
                DocOrderId=decimal.Parse(root.SelectSingleNode("DocOrderId").InnerText);
                // String elements are taken verbatim with no trimming, and an empty element gives
                // an empty string.
                HospitalId=root.SelectSingleNode("HospitalId").InnerText;
                PatInHosId=decimal.Parse(root.SelectSingleNode("PatInHosId").InnerText);
                InPatId=decimal.Parse(root.SelectSingleNode("InPatId").InnerText);
                OrderMainId=decimal.Parse(root.SelectSingleNode("OrderMainId").InnerText);
                OrderCode=root.SelectSingleNode("OrderCode").InnerText;
                // Int elements must hold whole numbers in the current culture's format. For
                // example, "3.0" fails int.Parse even though ToXML would never write it.
                OrderNo=int.Parse(root.SelectSingleNode("OrderNo").InnerText);
                OrderId=decimal.Parse(root.SelectSingleNode("OrderId").InnerText);
                OrderClass=int.Parse(root.SelectSingleNode("OrderClass").InnerText);
                OrderClassName=root.SelectSingleNode("OrderClassName").InnerText;
                OrderSpecial=int.Parse(root.SelectSingleNode("OrderSpecial").InnerText);
                OrderType=int.Parse(root.SelectSingleNode("OrderType").InnerText);
                OrderProp=int.Parse(root.SelectSingleNode("OrderProp").InnerText);
                OrderSource=int.Parse(root.SelectSingleNode("OrderSource").InnerText);
                OrderName=root.SelectSingleNode("OrderName").InnerText;
                OrderText=root.SelectSingleNode("OrderText").InnerText;
                Price=decimal.Parse(root.SelectSingleNode("Price").InnerText);
                DrugSpecId=decimal.Parse(root.SelectSingleNode("DrugSpecId").InnerText);
                Spec=root.SelectSingleNode("Spec").InnerText;
                DrugChargeType=int.Parse(root.SelectSingleNode("DrugChargeType").InnerText);
                Quantity=decimal.Parse(root.SelectSingleNode("Quantity").InnerText);
                Dosage=decimal.Parse(root.SelectSingleNode("Dosage").InnerText);
                DosageUnit=root.SelectSingleNode("DosageUnit").InnerText;
                UsageId=int.Parse(root.SelectSingleNode("UsageId").InnerText);
                FrequencyId=int.Parse(root.SelectSingleNode("FrequencyId").InnerText);
                // ParseExact demands the exact pattern ToXML writes. A value with milliseconds or
                // a different date order fails, and the parsed time has Kind Unspecified.
                InsertTime=DateTime.ParseExact(root.SelectSingleNode("InsertTime").InnerText,"yyyy-MM-dd HH:mm:ss",null);
                InsertTimeSys=DateTime.ParseExact(root.SelectSingleNode("InsertTimeSys").InnerText,"yyyy-MM-dd HH:mm:ss",null);
                StartTime=DateTime.ParseExact(root.SelectSingleNode("StartTime").InnerText,"yyyy-MM-dd HH:mm:ss",null);
                EndTime=DateTime.ParseExact(root.SelectSingleNode("EndTime").InnerText,"yyyy-MM-dd HH:mm:ss",null);
                Duration=decimal.Parse(root.SelectSingleNode("Duration").InnerText);
                DurationIntervalTimespanId=int.Parse(root.SelectSingleNode("DurationIntervalTimespanId").InnerText);
                OrderDeptId=root.SelectSingleNode("OrderDeptId").InnerText;
                OrderDocId=root.SelectSingleNode("OrderDocId").InnerText;
                OrderNurseId=root.SelectSingleNode("OrderNurseId").InnerText;
                OrderStatus=int.Parse(root.SelectSingleNode("OrderStatus").InnerText);
                StopDocId=root.SelectSingleNode("StopDocId").InnerText;
                StopDeptId=root.SelectSingleNode("StopDeptId").InnerText;
                // StopTime must be present and parseable even for orders never stopped. ToXML
                // guarantees this by writing MinValue text.
                StopTime=DateTime.ParseExact(root.SelectSingleNode("StopTime").InnerText,"yyyy-MM-dd HH:mm:ss",null);
                StopTimeSys=DateTime.ParseExact(root.SelectSingleNode("StopTimeSys").InnerText,"yyyy-MM-dd HH:mm:ss",null);
                NurseStopTime=DateTime.ParseExact(root.SelectSingleNode("NurseStopTime").InnerText,"yyyy-MM-dd HH:mm:ss",null);
                NurseStopTimeSys=DateTime.ParseExact(root.SelectSingleNode("NurseStopTimeSys").InnerText,"yyyy-MM-dd HH:mm:ss",null);
                StopNurseId=root.SelectSingleNode("StopNurseId").InnerText;
                BillingType=int.Parse(root.SelectSingleNode("BillingType").InnerText);
                BabyId=decimal.Parse(root.SelectSingleNode("BabyId").InnerText);
                LastExecTime=DateTime.ParseExact(root.SelectSingleNode("LastExecTime").InnerText,"yyyy-MM-dd HH:mm:ss",null);
                LastBillTime=DateTime.ParseExact(root.SelectSingleNode("LastBillTime").InnerText,"yyyy-MM-dd HH:mm:ss",null);
                ExecTimes=int.Parse(root.SelectSingleNode("ExecTimes").InnerText);
                // Any text other than exactly "1", including a missing value written as "0",
                // leaves the flag false.
                IsPrint=root.SelectSingleNode("IsPrint").InnerText=="1"?true:false;
                SpecialStatus=int.Parse(root.SelectSingleNode("SpecialStatus").InnerText);
                SpecialType=int.Parse(root.SelectSingleNode("SpecialType").InnerText);
                Memo=root.SelectSingleNode("Memo").InnerText;
                Speed=decimal.Parse(root.SelectSingleNode("Speed").InnerText);
                SpeedText=root.SelectSingleNode("SpeedText").InnerText;
                // This is read with decimal.Parse under the current culture, so it depends on the
                // writer's culture as the other decimal fields do.
                RelationOrderMainId=decimal.Parse(root.SelectSingleNode("RelationOrderMainId").InnerText);
                IsTakemed=root.SelectSingleNode("IsTakemed").InnerText=="1"?true:false;
                IsContinued=root.SelectSingleNode("IsContinued").InnerText=="1"?true:false;
                IsNoncom=root.SelectSingleNode("IsNoncom").InnerText=="1"?true:false;
                IsStatus1=root.SelectSingleNode("IsStatus1").InnerText=="1"?true:false;
                IsStatus2=root.SelectSingleNode("IsStatus2").InnerText=="1"?true:false;
                IsStatus3=root.SelectSingleNode("IsStatus3").InnerText=="1"?true:false;
                IsStatus4=root.SelectSingleNode("IsStatus4").InnerText=="1"?true:false;
                IsStatus5=root.SelectSingleNode("IsStatus5").InnerText=="1"?true:false;
                Pairs=int.Parse(root.SelectSingleNode("Pairs").InnerText);
                ExeDeptId=root.SelectSingleNode("ExeDeptId").InnerText;
                BackStatus=int.Parse(root.SelectSingleNode("BackStatus").InnerText);
                // This is the last assignment. Reaching it means every element was found and
                // parsed, so the whole instance now reflects the document.
                BackNurseId=root.SelectSingleNode("BackNurseId").InnerText;
            }
            catch
            {
                // Every failure, whether a missing root, a missing element or a bad number or
                // time, becomes this one exception type and message. The caught exception is not
                // attached, so callers cannot tell which element failed.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Reached only when all assignments succeeded, so true is the only value this method
            // returns.
            return true;
        }
    }
}

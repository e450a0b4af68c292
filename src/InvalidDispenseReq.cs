/*
 * Carries one drug-dispensing request as plain properties: patient, ward, pharmacy, drug,
 * quantity, order, status and flag data. ToXML writes one child element per property, in
 * declaration order, under a root element named root. InitByXML reads each value back by name and
 * overwrites the properties of the current instance. Both sides share the encodings: numbers via
 * ToString and Parse, times in a seconds-precision pattern, and flags as "1" or "0". Any change to
 * how a property is written needs the matching change where it is read.
 */
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    public class InvalidDispenseReq
    {
        private decimal reqId;

        /// <summary>
        /// 需求ID
        /// </summary>
        public decimal ReqId
        {
            get { return reqId; }
            set { reqId = value; }
        }

        private string hospitalId;

        /// <summary>
        /// 医院ID
        /// </summary>
        public string HospitalId
        {
            get { return hospitalId; }
            set { hospitalId = value; }
        }

        private string wardId;

        /// <summary>
        /// 发药病区ID
        /// </summary>
        public string WardId
        {
            get { return wardId; }
            set { wardId = value; }
        }

        private string nurseDeptId;

        /// <summary>
        /// 护士科室ID
        /// </summary>
        public string NurseDeptId
        {
            get { return nurseDeptId; }
            set { nurseDeptId = value; }
        }

        private decimal inPatId;

        /// <summary>
        /// 住院病人Id
        /// </summary>
        public decimal InPatId
        {
            get { return inPatId; }
            set { inPatId = value; }
        }

        private decimal patInHosId;

        /// <summary>
        /// 住院病人次数
        /// </summary>
        public decimal PatInHosId
        {
            get { return patInHosId; }
            set { patInHosId = value; }
        }

        private string pharmacyId;

        /// <summary>
        /// 药剂科室
        /// </summary>
        public string PharmacyId
        {
            get { return pharmacyId; }
            set { pharmacyId = value; }
        }

        /// <summary>
        /// DispenseTypeId and DispenseClassId are separate int properties, each with an element of
        /// its own name, so both round-trip independently.
        /// </summary>
        private int dispenseTypeId;

        /// <summary>
        /// 分发药类型编号
        /// </summary>
        public int DispenseTypeId
        {
            get { return dispenseTypeId; }
            set { dispenseTypeId = value; }
        }

        private int dispenseClassId;

        /// <summary>
        /// 药品标识
        /// </summary>
        public int DispenseClassId
        {
            get { return dispenseClassId; }
            set { dispenseClassId = value; }
        }

        private decimal drugStockIdProducer;

        /// <summary>
        /// 药品厂家商编码
        /// </summary>
        public decimal DrugStockIdProducer
        {
            get { return drugStockIdProducer; }
            set { drugStockIdProducer = value; }
        }

        private decimal drugChargeId;

        /// <summary>
        /// 药品计费编号
        /// </summary>
        public decimal DrugChargeId
        {
            get { return drugChargeId; }
            set { drugChargeId = value; }
        }

        private string packageUnit;

        /// <summary>
        /// 发药包装单位
        /// </summary>
        public string PackageUnit
        {
            get { return packageUnit; }
            set { packageUnit = value; }
        }

        /// <summary>
        /// Decimal, so fractional amounts survive the round trip. For example, 2.5 is written as
        /// "2.5" and decimal.Parse returns 2.5, provided writer and reader use the same decimal
        /// separator.
        /// </summary>
        private decimal quantity;

        /// <summary>
        /// 请求发药数量
        /// </summary>
        public decimal Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

        private int dispenseTimes;

        /// <summary>
        /// 发药批次
        /// </summary>
        public int DispenseTimes
        {
            get { return dispenseTimes; }
            set { dispenseTimes = value; }
        }

        private decimal inOrderId;

        /// <summary>
        /// 住院医嘱ID
        /// </summary>
        public decimal InOrderId
        {
            get { return inOrderId; }
            set { inOrderId = value; }
        }

        private decimal orderMainId;

        /// <summary>
        /// 医嘱主ID（对应页面ID）
        /// </summary>
        public decimal OrderMainId
        {
            get { return orderMainId; }
            set { orderMainId = value; }
        }

        private string nurseId;

        /// <summary>
        /// 护士编码
        /// </summary>
        public string NurseId
        {
            get { return nurseId; }
            set { nurseId = value; }
        }

        private System.DateTime createTime;

        /// <summary>
        /// 创建时间
        /// </summary>
        public System.DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        /// <summary>
        /// Kept as a plain int, so a status of -1 is written as "-1" and int.Parse reads the sign
        /// back.
        /// </summary>
        private int reqStatus;

        /// <summary>
        /// 0：待处理；1：已处理；10：已退药；-1：药品停用
        /// </summary>
        public int ReqStatus
        {
            get { return reqStatus; }
            set { reqStatus = value; }
        }

        private decimal inBillId;

        /// <summary>
        /// 患者针剂编码
        /// </summary>
        public decimal InBillId
        {
            get { return inBillId; }
            set { inBillId = value; }
        }

        /// <summary>
        /// A plain int on the wire. Values other than the documented 1 and 2 are written and read
        /// without any check.
        /// </summary>
        private int orderType;

        /// <summary>
        /// 需求类型：1:注射药品；2：输液药品
        /// </summary>
        public int OrderType
        {
            get { return orderType; }
            set { orderType = value; }
        }

        private bool isTaken;

        /// <summary>
        /// 是否随治疗带
        /// </summary>
        public bool IsTaken
        {
            get { return isTaken; }
            set { isTaken = value; }
        }

        /// <summary>
        /// IsSingle, IsAll and IsStore are independent flags. Neither method relates them to each
        /// other.
        /// </summary>
        private bool isSingle;

        /// <summary>
        /// 是否申请单条药
        /// </summary>
        public bool IsSingle
        {
            get { return isSingle; }
            set { isSingle = value; }
        }

        private bool isAll;

        /// <summary>
        /// 是否全部
        /// </summary>
        public bool IsAll
        {
            get { return isAll; }
            set { isAll = value; }
        }

        /// <summary>
        /// Free text copied through InnerText as-is. Unlike the numeric fields, it cannot make
        /// InitByXML fail once its element exists.
        /// </summary>
        private string specialType;

        /// <summary>
        /// 特殊类型
        /// </summary>
        public string SpecialType
        {
            get { return specialType; }
            set { specialType = value; }
        }

        private bool isStore;

        /// <summary>
        /// 需求项
        /// </summary>
        public bool IsStore
        {
            get { return isStore; }
            set { isStore = value; }
        }

        /// <summary>
        /// Like CreateTime, this is written with whole seconds only, so sub-second parts are lost
        /// on the way through XML.
        /// </summary>
        private System.DateTime invalidTime;

        /// <summary>
        /// 失效时间
        /// </summary>
        public System.DateTime InvalidTime
        {
            get { return invalidTime; }
            set { invalidTime = value; }
        }

        /// <summary>
        /// XML处理
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            // The declaration is appended before the root so it heads the document. The root is
            // then looked up by the absolute path /root to get the node all values are appended
            // to.
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmlnode = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmlnode);

            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = xmldoc.SelectSingleNode("/root");

            XMLHelper.CreateSingleElement(root, "ReqId", ReqId.ToString());
            XMLHelper.CreateSingleElement(root, "HospitalId", HospitalId);
            XMLHelper.CreateSingleElement(root, "WardId", WardId);
            XMLHelper.CreateSingleElement(root, "NurseDeptId", NurseDeptId);
            // The decimal identifiers use culture-sensitive ToString here and decimal.Parse on
            // read, so writer and reader must agree on the number format. A comma decimal
            // separator on one side and a period on the other breaks the round trip.
            XMLHelper.CreateSingleElement(root, "InPatId", InPatId.ToString());
            XMLHelper.CreateSingleElement(root, "PatInHosId", PatInHosId.ToString());
            XMLHelper.CreateSingleElement(root, "PharmacyId", PharmacyId);
            XMLHelper.CreateSingleElement(root, "DispenseTypeId", DispenseTypeId.ToString());
            XMLHelper.CreateSingleElement(root, "DispenseClassId", DispenseClassId.ToString());
            XMLHelper.CreateSingleElement(root, "DrugStockIdProducer", DrugStockIdProducer.ToString());
            XMLHelper.CreateSingleElement(root, "DrugChargeId", DrugChargeId.ToString());
            XMLHelper.CreateSingleElement(root, "PackageUnit", PackageUnit);
            XMLHelper.CreateSingleElement(root, "Quantity", Quantity.ToString());
            XMLHelper.CreateSingleElement(root, "DispenseTimes", DispenseTimes.ToString());
            XMLHelper.CreateSingleElement(root, "InOrderId", InOrderId.ToString());
            XMLHelper.CreateSingleElement(root, "OrderMainId", OrderMainId.ToString());
            XMLHelper.CreateSingleElement(root, "NurseId", NurseId);
            XMLHelper.CreateSingleElement(root, "CreateTime", CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "ReqStatus", ReqStatus.ToString());
            XMLHelper.CreateSingleElement(root, "InBillId", InBillId.ToString());
            XMLHelper.CreateSingleElement(root, "OrderType", OrderType.ToString());
            // These four flags are stored as "1"/"0" rather than True/False, matching the == "1"
            // checks in InitByXML.
            XMLHelper.CreateSingleElement(root, "IsTaken", IsTaken ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "IsSingle", IsSingle ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "IsAll", IsAll ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "SpecialType", SpecialType);
            XMLHelper.CreateSingleElement(root, "IsStore", IsStore ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "InvalidTime", InvalidTime.ToString("yyyy-MM-dd HH:mm:ss"));

            return xmldoc;
        }

        /// <summary>
        /// 使用XML初始化
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // This lookup is outside the try, so a null xmldoc throws NullReferenceException
            // unwrapped. A missing root makes XN_root null, and the first access below then fails
            // inside the try and is rewrapped.
            XmlNode XN_root = xmldoc.SelectSingleNode("/root");
            try
            {
                // Each line fetches a child by name, so input element order is irrelevant and the
                // first duplicate wins. A missing element makes SelectSingleNode return null, and
                // InnerText then throws. Properties are set in sequence, so a failure partway, say
                // at Quantity, leaves ReqId through PackageUnit already replaced.
                ReqId = decimal.Parse(XN_root.SelectSingleNode("ReqId").InnerText);
                HospitalId = XN_root.SelectSingleNode("HospitalId").InnerText;
                WardId = XN_root.SelectSingleNode("WardId").InnerText;
                NurseDeptId = XN_root.SelectSingleNode("NurseDeptId").InnerText;
                InPatId = decimal.Parse(XN_root.SelectSingleNode("InPatId").InnerText);
                PatInHosId = decimal.Parse(XN_root.SelectSingleNode("PatInHosId").InnerText);
                PharmacyId = XN_root.SelectSingleNode("PharmacyId").InnerText;
                // int.Parse rejects text such as "1.0" with a FormatException and values beyond
                // int range with an OverflowException.
                DispenseTypeId = int.Parse(XN_root.SelectSingleNode("DispenseTypeId").InnerText);
                DispenseClassId = int.Parse(XN_root.SelectSingleNode("DispenseClassId").InnerText);
                DrugStockIdProducer = decimal.Parse(XN_root.SelectSingleNode("DrugStockIdProducer").InnerText);
                DrugChargeId = decimal.Parse(XN_root.SelectSingleNode("DrugChargeId").InnerText);
                PackageUnit = XN_root.SelectSingleNode("PackageUnit").InnerText;
                Quantity = decimal.Parse(XN_root.SelectSingleNode("Quantity").InnerText);
                DispenseTimes = int.Parse(XN_root.SelectSingleNode("DispenseTimes").InnerText);
                InOrderId = decimal.Parse(XN_root.SelectSingleNode("InOrderId").InnerText);
                OrderMainId = decimal.Parse(XN_root.SelectSingleNode("OrderMainId").InnerText);
                NurseId = XN_root.SelectSingleNode("NurseId").InnerText;
                // ParseExact needs exactly the ToXML pattern, with two-digit month, day, hour,
                // minute and second, so a single-digit hour fails.
                CreateTime = System.DateTime.ParseExact(XN_root.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                ReqStatus = int.Parse(XN_root.SelectSingleNode("ReqStatus").InnerText);
                InBillId = decimal.Parse(XN_root.SelectSingleNode("InBillId").InnerText);
                OrderType = int.Parse(XN_root.SelectSingleNode("OrderType").InnerText);
                // Only the exact text "1" is true. "0", "true", " 1" and empty text all become
                // false without error.
                IsTaken = XN_root.SelectSingleNode("IsTaken").InnerText == "1" ? true : false;
                IsSingle = XN_root.SelectSingleNode("IsSingle").InnerText == "1" ? true : false;
                IsAll = XN_root.SelectSingleNode("IsAll").InnerText == "1" ? true : false;
                SpecialType = XN_root.SelectSingleNode("SpecialType").InnerText;
                IsStore = XN_root.SelectSingleNode("IsStore").InnerText == "1" ? true : false;
                // InvalidTime is read last, so a bad value here leaves every other property
                // already updated.
                InvalidTime = System.DateTime.ParseExact(XN_root.SelectSingleNode("InvalidTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
            }
            catch
            {
                // Every failure in the block, whatever its kind, reaches the caller as this one
                // exception type and message.
                throw new System.Exception("使用XML初始化实体类失败");
            }
            // Reached only when every property parsed, so the result is always true. Failure is
            // reported only by throwing.
            return true;
        }
    }
}

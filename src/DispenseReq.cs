/*
 * Holds one drug dispensing request as plain fields and converts it to and from an XML document
 * whose single root element holds one child per property. ToXML builds that document through
 * XMLHelper: numbers become text, booleans become "1" or "0", and the creation time follows a
 * fixed pattern. InitByXML reads the same element names back and parses each one into its property
 * type. The two methods share no state besides the properties, so a document made by ToXML on one
 * instance can load another through InitByXML. Loading either returns true or throws.
 */
using ZYUtilTools;
using System;
using System.Xml;

namespace SelbeNo
{
    /// <summary>
    /// 发药请求
    /// </summary>
    public  class DispenseReq
    {
        /// <summary>
        /// 发药请求ID
        /// </summary>
        private decimal reqId;
        /// <summary>
        /// Kept as a string and written to XML as it is, unlike the decimal identifiers, which go
        /// through ToString.
        /// </summary>
        private string hospitalId;
        /// <summary>
        /// 病区（病房）
        /// </summary>
        private string wardId;
        /// <summary>
        /// 开嘱科室
        /// </summary>
        private string nurseDeptId;
        /// <summary>
        /// 住院病人ID
        /// </summary>
        private decimal inPatId;
        /// <summary>
        /// 住院号
        /// </summary>
        private decimal patInHosId;
        /// <summary>
        /// 药房
        /// </summary>
        private string pharmacyId;
        /// <summary>
        /// 发药类别
        /// </summary>
        private int dispenseTypeId;
        /// <summary>
        /// 退药类型
        /// </summary>
        private int dispenseClassId;
        /// <summary>
        /// 药品库存指向
        /// </summary>
        private decimal drugStockIdProducer;
        /// <summary>
        /// 药品字典指向
        /// </summary>
        private decimal drugChargeId;
        /// <summary>
        /// 包装
        /// </summary>
        private string packageUnit;
        /// <summary>
        /// 数量
        /// </summary>
        private decimal quantity;
        /// <summary>
        /// 发药次数
        /// </summary>
        private int dispenseTimes;
        /// <summary>
        /// Stored as a decimal like the other identifiers and round-tripped through ToString and
        /// decimal.Parse.
        /// </summary>
        private decimal inOrderId;
        /// <summary>
        /// 医嘱ID
        /// </summary>
        private decimal orderMainId;
        /// <summary>
        /// 护士ID
        /// </summary>
        private string nurseId;
        /// <summary>
        /// 提交请求时间
        /// </summary>
        private DateTime createTime;
        /// <summary>
        /// 请求状态
        /// </summary>
        private int reqStatus;
        /// <summary>
        /// 费用ID
        /// </summary>
        private decimal inBillId;
        /// <summary>
        /// 开发类别
        /// </summary>
        private int orderType;
        /// <summary>
        /// 是否已执行
        /// </summary>
        private bool isTaken;
        /// <summary>
        /// Like the other flags, written as "1" when true and "0" when false.
        /// </summary>
        private bool isSingle;
        /// <summary>
        /// 停止一次性发药
        /// </summary>
        private bool isAll;
        /// <summary>
        /// 特殊药标志
        /// </summary>
        private string specialType;
        /// <summary>
        /// Written last by ToXML and read last by InitByXML; a document without this element makes
        /// the whole load fail.
        /// </summary>
        private bool isStore;

        /// <summary>
        /// All properties below are plain accessors over the fields above with no checks, so any
        /// value is accepted, including null strings or negative numbers.
        /// </summary>
        public decimal ReqId
        {
            get
            {
                return reqId;
            }
            set
            {
                reqId = value;
            }
        }
        public string HospitalId
        {
            get
            {
                return hospitalId;
            }
            set
            {
                hospitalId = value;
            }
        }
        public string WardId
        {
            get
            {
                return wardId;
            }
            set
            {
                wardId = value;
            }
        }
        public string NurseDeptId
        {
            get
            {
                return nurseDeptId;
            }
            set
            {
                nurseDeptId = value;
            }
        }
        public decimal InPatId
        {
            get
            {
                return inPatId;
            }
            set
            {
                inPatId = value;
            }
        }
        public decimal PatInHosId
        {
            get
            {
                return patInHosId;
            }
            set
            {
                patInHosId = value;
            }
        }
        public string PharmacyId
        {
            get
            {
                return pharmacyId;
            }
            set
            {
                pharmacyId = value;
            }
        }
        public int DispenseTypeId
        {
            get
            {
                return dispenseTypeId;
            }
            set
            {
                dispenseTypeId = value;
            }
        }
        public int DispenseClassId
        {
            get
            {
                return dispenseClassId;
            }
            set
            {
                dispenseClassId = value;
            }
        }
        public decimal DrugStockIdProducer
        {
            get
            {
                return drugStockIdProducer;
            }
            set
            {
                drugStockIdProducer = value;
            }
        }
        public decimal DrugChargeId
        {
            get
            {
                return drugChargeId;
            }
            set
            {
                drugChargeId = value;
            }
        }
        public string PackageUnit
        {
            get
            {
                return packageUnit;
            }
            set
            {
                packageUnit = value;
            }
        }
        /// <summary>
        /// A decimal, so a fractional amount such as 0.5 survives the text form exactly when both
        /// ends use the same culture.
        /// </summary>
        public decimal Quantity
        {
            get
            {
                return quantity;
            }
            set
            {
                quantity = value;
            }
        }
        public int DispenseTimes
        {
            get
            {
                return dispenseTimes;
            }
            set
            {
                dispenseTimes = value;
            }
        }
        public decimal InOrderId
        {
            get
            {
                return inOrderId;
            }
            set
            {
                inOrderId = value;
            }
        }
        public decimal OrderMainId
        {
            get
            {
                return orderMainId;
            }
            set
            {
                orderMainId = value;
            }
        }
        public string NurseId
        {
            get
            {
                return nurseId;
            }
            set
            {
                nurseId = value;
            }
        }
        /// <summary>
        /// Only whole seconds survive a ToXML and InitByXML round trip, because the fixed pattern
        /// has no fraction of a second.
        /// </summary>
        public DateTime CreateTime
        {
            get
            {
                return createTime;
            }
            set
            {
                createTime = value;
            }
        }
        public int ReqStatus
        {
            get
            {
                return reqStatus;
            }
            set
            {
                reqStatus = value;
            }
        }
        public decimal InBillId
        {
            get
            {
                return inBillId;
            }
            set
            {
                inBillId = value;
            }
        }
        public int OrderType
        {
            get
            {
                return orderType;
            }
            set
            {
                orderType = value;
            }
        }
        public bool IsTaken
        {
            get
            {
                return isTaken;
            }
            set
            {
                isTaken = value;
            }
        }
        public bool IsSingle
        {
            get
            {
                return isSingle;
            }
            set
            {
                isSingle = value;
            }
        }
        public bool IsAll
        {
            get
            {
                return isAll;
            }
            set
            {
                isAll = value;
            }
        }
        public string SpecialType
        {
            get
            {
                return specialType;
            }
            set
            {
                specialType = value;
            }
        }
        public bool IsStore
        {
            get
            {
                return isStore;
            }
            set
            {
                isStore = value;
            }
        }

        /// <summary>
        /// Builds a new document on each call: an XML declaration for version 1.0 and utf-8, then
        /// an element named root, then one element per property added under it.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xml = new XmlDocument();
            XmlDeclaration dec = xml.CreateXmlDeclaration("1.0", "utf-8", null);
            xml.AppendChild(dec);
            // The root is created without a namespace, so the path /root in the next step and in
            // InitByXML finds it.
            xml.AppendChild(xml.CreateNode(XmlNodeType.Element, "root", null));
            // Looks the root up again by path to get the node that every helper call below
            // attaches to.
            XmlNode root = xml.SelectSingleNode("/root");
            // Decimal and int values use ToString with the current culture, which matches the
            // decimal.Parse and int.Parse calls in InitByXML; both sides need the same culture for
            // fractional values.
            XMLHelper.CreateSingleElement(root, "ReqId", this.ReqId.ToString());
            // String properties are passed through unchanged.
            XMLHelper.CreateSingleElement(root, "HospitalId", this.HospitalId);
            XMLHelper.CreateSingleElement(root, "WardId", this.WardId);
            XMLHelper.CreateSingleElement(root, "NurseDeptId", this.NurseDeptId);
            XMLHelper.CreateSingleElement(root, "InPatId", this.InPatId.ToString());
            XMLHelper.CreateSingleElement(root, "PatInHosId", this.PatInHosId.ToString());
            XMLHelper.CreateSingleElement(root, "PharmacyId", this.PharmacyId);
            XMLHelper.CreateSingleElement(root, "DispenseTypeId", this.DispenseTypeId.ToString());
            XMLHelper.CreateSingleElement(root, "DispenseClassId", this.DispenseClassId.ToString());
            XMLHelper.CreateSingleElement(root, "DrugStockIdProducer", this.DrugStockIdProducer.ToString());
            XMLHelper.CreateSingleElement(root, "DrugChargeId", this.DrugChargeId.ToString());
            XMLHelper.CreateSingleElement(root, "PackageUnit", this.PackageUnit);
            XMLHelper.CreateSingleElement(root, "Quantity", this.Quantity.ToString());
            XMLHelper.CreateSingleElement(root, "DispenseTimes", this.DispenseTimes.ToString());
            XMLHelper.CreateSingleElement(root, "InOrderId", this.InOrderId.ToString());
            XMLHelper.CreateSingleElement(root, "OrderMainId", this.OrderMainId.ToString());
            XMLHelper.CreateSingleElement(root, "NurseId", this.NurseId);
            // The pattern yyyy-MM-dd HH:mm:ss uses a 24-hour clock and no time zone, and it must
            // stay identical to the one InitByXML parses with.
            XMLHelper.CreateSingleElement(root, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "ReqStatus", this.ReqStatus.ToString());
            XMLHelper.CreateSingleElement(root, "InBillId", this.InBillId.ToString());
            XMLHelper.CreateSingleElement(root, "OrderType", this.OrderType.ToString());
            // Booleans become "1" or "0", the only form InitByXML reads back correctly.
            XMLHelper.CreateSingleElement(root, "IsTaken", this.IsTaken?"1":"0");
            XMLHelper.CreateSingleElement(root, "IsSingle", this.IsSingle?"1":"0");
            XMLHelper.CreateSingleElement(root, "IsAll", this.IsAll?"1":"0");
            XMLHelper.CreateSingleElement(root,"SpecialType",this.SpecialType);
            XMLHelper.CreateSingleElement(root, "IsStore", this.IsStore?"1":"0");
            return xml;
        }

        /// <summary>
        /// Fills this instance from a document shaped like ToXML output and looks up each child of
        /// /root by element name, so element order does not matter; if a name appears twice, the
        /// first element is used.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // This runs outside the try. If the document has no /root, root is null and the first
            // lookup below fails inside the try.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // Properties are set one by one, so when a later element is missing or cannot be
                // parsed, the properties before it already hold new values.
                this.ReqId = decimal.Parse(root.SelectSingleNode("ReqId").InnerText);
                // A missing element makes SelectSingleNode return null, and the InnerText access
                // then throws; an empty element gives an empty string.
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
                this.WardId = root.SelectSingleNode("WardId").InnerText;
                this.NurseDeptId = root.SelectSingleNode("NurseDeptId").InnerText;
                this.InPatId = decimal.Parse(root.SelectSingleNode("InPatId").InnerText);
                this.PatInHosId = decimal.Parse(root.SelectSingleNode("PatInHosId").InnerText);
                this.PharmacyId = root.SelectSingleNode("PharmacyId").InnerText;
                this.DispenseTypeId = int.Parse(root.SelectSingleNode("DispenseTypeId").InnerText);
                this.DispenseClassId = int.Parse(root.SelectSingleNode("DispenseClassId").InnerText);
                this.DrugStockIdProducer = decimal.Parse(root.SelectSingleNode("DrugStockIdProducer").InnerText);
                this.DrugChargeId = decimal.Parse(root.SelectSingleNode("DrugChargeId").InnerText);
                this.PackageUnit = root.SelectSingleNode("PackageUnit").InnerText;
                this.Quantity = decimal.Parse(root.SelectSingleNode("Quantity").InnerText);
                this.DispenseTimes = int.Parse(root.SelectSingleNode("DispenseTimes").InnerText);
                this.InOrderId = decimal.Parse(root.SelectSingleNode("InOrderId").InnerText);
                this.OrderMainId = decimal.Parse(root.SelectSingleNode("OrderMainId").InnerText);
                this.NurseId = root.SelectSingleNode("NurseId").InnerText;
                // ParseExact accepts only the pattern that ToXML writes, so text with other
                // separators or a 12-hour time fails.
                this.CreateTime = DateTime.ParseExact(root.SelectSingleNode("CreateTime").InnerText,"yyyy-MM-dd HH:mm:ss",null);
                this.ReqStatus = int.Parse(root.SelectSingleNode("ReqStatus").InnerText);
                this.InBillId = decimal.Parse(root.SelectSingleNode("InBillId").InnerText);
                this.OrderType = int.Parse(root.SelectSingleNode("OrderType").InnerText);
                // Only the exact text "1" gives true; "0", "true", blanks or any other text give
                // false without an error.
                this.IsTaken = root.SelectSingleNode("IsTaken").InnerText == "1" ? true : false;
                this.IsSingle = root.SelectSingleNode("IsSingle").InnerText == "1" ? true : false;
                this.IsAll = root.SelectSingleNode("IsAll").InnerText == "1" ? true : false;
                this.SpecialType = root.SelectSingleNode("SpecialType").InnerText;
                this.IsStore = root.SelectSingleNode("IsStore").InnerText == "1" ? true : false;
            }
            catch
            {
                // Every failure in the block, from null nodes to bad numbers, ends here and is
                // replaced by one exception with this fixed message and no inner exception.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Reached only when every property has loaded, so the method never returns false.
            return true;
        }
    }
}

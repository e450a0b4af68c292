/*
 * Holds one dispensing record as plain properties and converts it to and from a flat XML document
 * whose root element is named root, with one child element per value. ToXML builds that document
 * from the current property values. InitByXML reads it back by element name and overwrites the
 * properties in place. Both sides share the encodings: numbers use ToString and Parse, times use a
 * seconds-precision pattern, and flags are "1" or "0", so the two methods must change together.
 */
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    public class DispenseMain
    {
        private decimal dispenseId;

        /// <summary>
        /// 发药Id
        /// </summary>
        public decimal DispenseId
        {
            get { return dispenseId; }
            set { dispenseId = value; }
        }

        private string dispenseCode;

        /// <summary>
        /// 发药单号
        /// </summary>
        public string DispenseCode
        {
            get { return dispenseCode; }
            set { dispenseCode = value; }
        }

        private string wardId;

        /// <summary>
        /// 发药病区Id
        /// </summary>
        public string WardId
        {
            get { return wardId; }
            set { wardId = value; }
        }

        private string hospitalId;

        /// <summary>
        /// 医院Id
        /// </summary>
        public string HospitalId
        {
            get { return hospitalId; }
            set { hospitalId = value; }
        }

        private string nurseDeptId;

        /// <summary>
        /// 护士站科室Id
        /// </summary>
        public string NurseDeptId
        {
            get { return nurseDeptId; }
            set { nurseDeptId = value; }
        }

        private string pharmacyId;

        /// <summary>
        /// 药剂科Id
        /// </summary>
        public string PharmacyId
        {
            get { return pharmacyId; }
            set { pharmacyId = value; }
        }

        /// <summary>
        /// This value is written under the element name DispenseTypeId, not DispenseClassId, and
        /// InitByXML reads it back from that same name, so a rename must touch both methods. On
        /// read it goes through int.Parse, so the stored value must be a whole number within int
        /// range.
        /// </summary>
        private decimal dispenseClassId;

        /// <summary>
        /// 发药类型
        /// </summary>
        public decimal DispenseClassId
        {
            get { return dispenseClassId; }
            set { dispenseClassId = value; }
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

        private string operatorId;

        /// <summary>
        /// 操作人Id
        /// </summary>
        public string OperatorId
        {
            get { return operatorId; }
            set { operatorId = value; }
        }

        private int dispenseStatus;

        /// <summary>
        /// 发药状态
        /// </summary>
        public int DispenseStatus
        {
            get { return dispenseStatus; }
            set { dispenseStatus = value; }
        }

        private bool isWard;

        /// <summary>
        /// 是否为病区发药
        /// </summary>
        public bool IsWard
        {
            get { return isWard; }
            set { isWard = value; }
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

        private int orderType;

        /// <summary>
        /// 发药单类型
        /// </summary>
        public int OrderType
        {
            get { return orderType; }
            set { orderType = value; }
        }

        /// <summary>
        /// XML处理
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            // The declaration is appended first so it heads the document.
            // SelectSingleNode("/root") then fetches the element just appended, which is the
            // parent for every value below.
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmlnode = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmlnode);

            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = xmldoc.SelectSingleNode("/root");

            XMLHelper.CreateSingleElement(root, "DispenseId", DispenseId.ToString());
            XMLHelper.CreateSingleElement(root, "DispenseCode", DispenseCode);
            XMLHelper.CreateSingleElement(root, "WardId", WardId);
            XMLHelper.CreateSingleElement(root, "HospitalId", HospitalId);
            XMLHelper.CreateSingleElement(root, "NurseDeptId", NurseDeptId);
            XMLHelper.CreateSingleElement(root, "PharmacyId", PharmacyId);
            XMLHelper.CreateSingleElement(root, "DispenseTypeId", DispenseClassId.ToString());
            // The pattern keeps whole seconds only, so a time with 250 ms comes back from
            // InitByXML with 0 ms. The 24-hour HH leaves no AM/PM to resolve on reading.
            XMLHelper.CreateSingleElement(root, "CreateTime", CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "OperatorId", OperatorId);
            XMLHelper.CreateSingleElement(root, "DispenseStatus", DispenseStatus.ToString());
            // Booleans become "1" or "0", matching the == "1" checks in InitByXML.
            XMLHelper.CreateSingleElement(root, "IsWard", IsWard ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "IsTaken", IsTaken ? "1" : "0");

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
            // directly. A document without a root gives a null XN_root, which fails on the first
            // access inside the try and is wrapped.
            XmlNode XN_root = xmldoc.SelectSingleNode("/root");
            try
            {
                // Properties are assigned one by one in this order. If a later element is missing
                // or unparsable, the earlier properties are already overwritten. Lookups are by
                // child name, so input element order does not matter, and with duplicate names the
                // first one wins.
                DispenseId = decimal.Parse(XN_root.SelectSingleNode("DispenseId").InnerText);
                DispenseCode = XN_root.SelectSingleNode("DispenseCode").InnerText;
                WardId = XN_root.SelectSingleNode("WardId").InnerText;
                HospitalId = XN_root.SelectSingleNode("HospitalId").InnerText;
                NurseDeptId = XN_root.SelectSingleNode("NurseDeptId").InnerText;
                PharmacyId = XN_root.SelectSingleNode("PharmacyId").InnerText;
                DispenseClassId = int.Parse(XN_root.SelectSingleNode("DispenseTypeId").InnerText);
                // ParseExact with a null provider uses the current culture and needs exactly the
                // ToXML pattern. Fractional seconds or other separators raise a FormatException.
                CreateTime = System.DateTime.ParseExact(XN_root.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                OperatorId = XN_root.SelectSingleNode("OperatorId").InnerText;
                DispenseStatus = int.Parse(XN_root.SelectSingleNode("DispenseStatus").InnerText);
                // Any text other than "1", including "true" or an empty element, gives false
                // rather than an error.
                IsWard = XN_root.SelectSingleNode("IsWard").InnerText == "1" ? true : false;
                IsTaken = XN_root.SelectSingleNode("IsTaken").InnerText == "1" ? true : false;
            }
            catch
            {
                // Missing elements, format errors and overflows all surface as this one exception
                // type and message. The method otherwise returns true and has no false path.
                throw new System.Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

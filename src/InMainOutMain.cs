/*
 * Holds two flat stock-document header records, OutStorageMain and InPharmacyMain, which carry the
 * same set of fields apart from the key, type and code names. Each converts to and from an XML
 * document with one root element. ToXML writes every property as a text child of root, turning
 * numbers into strings with ToString, booleans into "1" or "0" and dates into the yyyy-MM-dd
 * HH:mm:ss pattern; InitByXML reads the same element names back with the matching parsers. A
 * document made by one class's ToXML is read back by the same class's InitByXML, losing only
 * detail the encoding drops, such as fractional seconds.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// Setters store values without checks, so nothing here keeps the flags, tally id and dates
    /// consistent with one another.
    /// </summary>
    public class OutStorageMain
    {
        private decimal _OutStorageMainId;      //出库单主键
        private int _OutStorageClassId;          //出库单类型编号
        private string _OutStorageCode;          //出库单编码
        private string _DeptId;                  //部门编号
        private string _OutDeptId;               //领取科室
        private string _OperatorId;              //操作员
        private string _CheckerId;               //审核人
        private string _ReceiverId;              //领取人
        private string _TallyOperatorId;         //记账人
        /// <summary>
        /// Stored as an int next to the IsTally bool; the two are set and serialized separately,
        /// and nothing in this class keeps them in step.
        /// </summary>
        private int _DrugTallyId;                //是否记账（1:已记账 其他:未记账）
        private string _Memo;                     //备注
        private bool _IsTally;               //入单是否已经记账
        private bool _IsSure;                //是否审核
        private DateTime _CreateTime;        //创建日期
        /// <summary>
        /// Stays DateTime.MinValue until set; ToXML then writes that value in the fixed pattern and
        /// InitByXML parses it back to the same value, so an unreviewed header round-trips without
        /// error.
        /// </summary>
        private DateTime _MakeSureTime;      //审核日期
        private DateTime _TallyTime;         //记账日期
        private bool _IsInvalid;             //是否作废
        private string _HospitalId;		    //医院代码

        /// <summary>
        /// Decimal key; ToString keeps the value's scale, so 1005m is written as "1005" and 12.50m
        /// as "12.50", and decimal.Parse restores both exactly.
        /// </summary>
        public decimal OutStorageMainId
        {
            get { return _OutStorageMainId; }
            set { _OutStorageMainId = value; }
        }

        public int OutStorageClassId
        {
            get { return _OutStorageClassId; }
            set { _OutStorageClassId = value; }
        }

        public string OutStorageCode
        {
            get { return _OutStorageCode; }
            set { _OutStorageCode = value; }
        }

        public string DeptId
        {
            get { return _DeptId; }
            set { _DeptId = value; }
        }

        public string OutDeptId
        {
            get { return _OutDeptId; }
            set { _OutDeptId = value; }
        }

        public string OperatorId
        {
            get { return _OperatorId; }
            set { _OperatorId = value; }
        }

        public string CheckerId
        {
            get { return _CheckerId; }
            set { _CheckerId = value; }
        }

        public string ReceiverId
        {
            get { return _ReceiverId; }
            set { _ReceiverId = value; }
        }

        public string TallyOperatorId
        {
            get { return _TallyOperatorId; }
            set { _TallyOperatorId = value; }
        }

        public int DrugTallyId
        {
            get { return _DrugTallyId; }
            set { _DrugTallyId = value; }
        }

        public string Memo
        {
            get { return _Memo; }
            set { _Memo = value; }
        }

        public bool IsTally
        {
            get { return _IsTally; }
            set { _IsTally = value; }
        }

        public bool IsSure
        {
            get { return _IsSure; }
            set { _IsSure = value; }
        }

        public DateTime CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }

        public DateTime MakeSureTime
        {
            get { return _MakeSureTime; }
            set { _MakeSureTime = value; }
        }

        public DateTime TallyTime
        {
            get { return _TallyTime; }
            set { _TallyTime = value; }
        }

        public bool IsInvalid
        {
            get { return _IsInvalid; }
            set { _IsInvalid = value; }
        }

        public string HospitalId
        {
            get { return _HospitalId; }
            set { _HospitalId = value; }
        }

        /// <summary>
        /// 获取XML结构
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            // Builds a fresh document on each call: the declaration first, then a single root
            // element, then one child per property in a fixed order.
            XmlDocument result = new XmlDocument();
            //XML声明
            XmlDeclaration xmldecl = result.CreateXmlDeclaration("1.0", "utf-8", null);
            result.AppendChild(xmldecl);
            //创建节点
            result.AppendChild(result.CreateNode(XmlNodeType.Element, "root", null));
            // The appended root element is looked up again by XPath; /root matches the element
            // just added, since the document has no other element.
            XmlNode root = result.SelectSingleNode("/root");
            //创建具体数据对应的节点
            XMLHelper.CreateSingleElement(root, "OutStorageMainId", this.OutStorageMainId.ToString());
            XMLHelper.CreateSingleElement(root, "OutStorageClassId", this.OutStorageClassId.ToString());
            XMLHelper.CreateSingleElement(root, "OutStorageCode", this.OutStorageCode);
            XMLHelper.CreateSingleElement(root, "DeptId", this.DeptId);
            XMLHelper.CreateSingleElement(root, "OutDeptId", this.OutDeptId);
            XMLHelper.CreateSingleElement(root, "OperatorId", this.OperatorId);
            XMLHelper.CreateSingleElement(root, "CheckerId", this.CheckerId);
            XMLHelper.CreateSingleElement(root, "ReceiverId", this.ReceiverId);
            XMLHelper.CreateSingleElement(root, "TallyOperatorId", this.TallyOperatorId);
            XMLHelper.CreateSingleElement(root, "DrugTallyId", this.DrugTallyId.ToString());
            XMLHelper.CreateSingleElement(root, "Memo", this.Memo);
            // Booleans become "1" or "0"; the reader treats only "1" as true.
            XMLHelper.CreateSingleElement(root, "IsTally", this.IsTally ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "IsSure", this.IsSure ? "1" : "0");
            // The pattern has no fraction of a second, so a time of 08:30:15.750 is written as
            // 08:30:15 and reads back 750 ms earlier.
            XMLHelper.CreateSingleElement(root, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "MakeSureTime", this.MakeSureTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "TallyTime", this.TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "IsInvalid", this.IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "HospitalId", this.HospitalId);
            return result;
        }

        /// <summary>
        /// 通过XML初始化
        /// </summary>
        /// <param name="xmldoc">XML内容</param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A document without a root element leaves root null; the first lookup inside the try
            // then throws and becomes the generic exception, while a null xmldoc throws here,
            // outside the try, unwrapped.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // Properties are assigned one after another, so when a later element is missing or
                // malformed, the fields before it already hold their new values as the exception
                // leaves.
                this.OutStorageMainId = decimal.Parse(root.SelectSingleNode("OutStorageMainId").InnerText);
                this.OutStorageClassId = int.Parse(root.SelectSingleNode("OutStorageClassId").InnerText);
                this.OutStorageCode = root.SelectSingleNode("OutStorageCode").InnerText;
                this.DeptId = root.SelectSingleNode("DeptId").InnerText;
                this.OutDeptId = root.SelectSingleNode("OutDeptId").InnerText;
                this.OperatorId = root.SelectSingleNode("OperatorId").InnerText;
                this.CheckerId = root.SelectSingleNode("CheckerId").InnerText;
                this.ReceiverId = root.SelectSingleNode("ReceiverId").InnerText;
                this.TallyOperatorId = root.SelectSingleNode("TallyOperatorId").InnerText;
                // int.Parse rejects empty text, decimals such as "1.0" and values beyond the Int32
                // range, and each ends in the generic exception.
                this.DrugTallyId = int.Parse(root.SelectSingleNode("DrugTallyId").InnerText);
                this.Memo = root.SelectSingleNode("Memo").InnerText;
                // Only the exact text "1" sets true; "0", "true", empty text or " 1" all give
                // false without an error.
                this.IsTally = (root.SelectSingleNode("IsTally").InnerText == "1" ? true : false);
                this.IsSure = (root.SelectSingleNode("IsSure").InnerText == "1" ? true : false);
                // ParseExact requires exactly the writer's pattern, so text without seconds or
                // with a single-digit month fails; the null provider means the current culture,
                // the same one ToXML formats with.
                this.CreateTime = DateTime.ParseExact(root.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.MakeSureTime = DateTime.ParseExact(root.SelectSingleNode("MakeSureTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.TallyTime = DateTime.ParseExact(root.SelectSingleNode("TallyTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.IsInvalid = (root.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false);
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
            }
            catch
            {
                // Every failure in the block, whether a missing element raising
                // NullReferenceException or a parse error, becomes this one exception with no
                // inner exception attached, so callers cannot tell which field failed.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Returns true on success; failure always throws, so the result is never false.
            return true;
        }
    }

    /// <summary>
    /// Same fields and XML encoding as OutStorageMain, with InPharmacy-prefixed names for the key,
    /// type and code, so the two documents are told apart only by those element names.
    /// </summary>
    public class InPharmacyMain
    {
        private decimal _InPharmacyMainId;      //出库单主键
        private int _InPharmacyClassId;          //出库单类型编号
        private string _InPharmacyCode;          //出库单编码
        private string _DeptId;                  //部门编号
        private string _OutDeptId;               //领取科室
        private string _OperatorId;              //操作员
        private string _CheckerId;               //审核人
        private string _ReceiverId;              //领取人
        private string _TallyOperatorId;         //记账人
        /// <summary>
        /// As in OutStorageMain, this int and the IsTally bool are stored and serialized
        /// independently of each other.
        /// </summary>
        private int _DrugTallyId;                //是否记账（1:已记账 其他:未记账）
        private string _Memo;                     //备注
        private bool _IsTally;               //入单是否已经记账
        private bool _IsSure;                //是否审核
        private DateTime _CreateTime;        //创建日期
        private DateTime _MakeSureTime;      //审核日期
        /// <summary>
        /// Defaults to DateTime.MinValue, which ToXML writes and InitByXML reads back without
        /// error.
        /// </summary>
        private DateTime _TallyTime;         //记账日期
        private bool _IsInvalid;             //是否作废
        private string _HospitalId;		    //医院代码

        public decimal InPharmacyMainId
        {
            get { return _InPharmacyMainId; }
            set { _InPharmacyMainId = value; }
        }

        public int InPharmacyClassId
        {
            get { return _InPharmacyClassId; }
            set { _InPharmacyClassId = value; }
        }

        public string InPharmacyCode
        {
            get { return _InPharmacyCode; }
            set { _InPharmacyCode = value; }
        }

        public string DeptId
        {
            get { return _DeptId; }
            set { _DeptId = value; }
        }

        public string OutDeptId
        {
            get { return _OutDeptId; }
            set { _OutDeptId = value; }
        }

        public string OperatorId
        {
            get { return _OperatorId; }
            set { _OperatorId = value; }
        }

        public string CheckerId
        {
            get { return _CheckerId; }
            set { _CheckerId = value; }
        }

        public string ReceiverId
        {
            get { return _ReceiverId; }
            set { _ReceiverId = value; }
        }

        public string TallyOperatorId
        {
            get { return _TallyOperatorId; }
            set { _TallyOperatorId = value; }
        }

        public int DrugTallyId
        {
            get { return _DrugTallyId; }
            set { _DrugTallyId = value; }
        }

        public string Memo
        {
            get { return _Memo; }
            set { _Memo = value; }
        }

        public bool IsTally
        {
            get { return _IsTally; }
            set { _IsTally = value; }
        }

        public bool IsSure
        {
            get { return _IsSure; }
            set { _IsSure = value; }
        }

        public DateTime CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }

        public DateTime MakeSureTime
        {
            get { return _MakeSureTime; }
            set { _MakeSureTime = value; }
        }

        public DateTime TallyTime
        {
            get { return _TallyTime; }
            set { _TallyTime = value; }
        }

        public bool IsInvalid
        {
            get { return _IsInvalid; }
            set { _IsInvalid = value; }
        }

        public string HospitalId
        {
            get { return _HospitalId; }
            set { _HospitalId = value; }
        }

        /// <summary>
        /// 获取XML结构
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            // Each call returns a new document: declaration, one root element, then one child per
            // property in a fixed order.
            XmlDocument result = new XmlDocument();
            //XML声明
            XmlDeclaration xmldecl = result.CreateXmlDeclaration("1.0", "utf-8", null);
            result.AppendChild(xmldecl);
            //创建节点
            result.AppendChild(result.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = result.SelectSingleNode("/root");
            //创建具体数据对应的节点
            XMLHelper.CreateSingleElement(root, "InPharmacyMainId", this.InPharmacyMainId.ToString());
            XMLHelper.CreateSingleElement(root, "InPharmacyClassId", this.InPharmacyClassId.ToString());
            XMLHelper.CreateSingleElement(root, "InPharmacyCode", this.InPharmacyCode);
            XMLHelper.CreateSingleElement(root, "DeptId", this.DeptId);
            XMLHelper.CreateSingleElement(root, "OutDeptId", this.OutDeptId);
            XMLHelper.CreateSingleElement(root, "OperatorId", this.OperatorId);
            XMLHelper.CreateSingleElement(root, "CheckerId", this.CheckerId);
            XMLHelper.CreateSingleElement(root, "ReceiverId", this.ReceiverId);
            XMLHelper.CreateSingleElement(root, "TallyOperatorId", this.TallyOperatorId);
            XMLHelper.CreateSingleElement(root, "DrugTallyId", this.DrugTallyId.ToString());
            XMLHelper.CreateSingleElement(root, "Memo", this.Memo);
            // The flags are written as "1" or "0" to match the exact "1" test in InitByXML.
            XMLHelper.CreateSingleElement(root, "IsTally", this.IsTally ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "IsSure", this.IsSure ? "1" : "0");
            // Seconds are the finest unit kept; any milliseconds are dropped here and are absent
            // after reading back.
            XMLHelper.CreateSingleElement(root, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "MakeSureTime", this.MakeSureTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "TallyTime", this.TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "IsInvalid", this.IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "HospitalId", this.HospitalId);
            return result;
        }

        /// <summary>
        /// 通过XML初始化
        /// </summary>
        /// <param name="xmldoc">XML内容</param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // When the root element is missing, root is null and the first lookup below throws
            // inside the try; a null xmldoc throws on this line, before the try.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // Assignment runs top to bottom, so a failure partway leaves earlier properties
                // already overwritten.
                this.InPharmacyMainId = decimal.Parse(root.SelectSingleNode("InPharmacyMainId").InnerText);
                this.InPharmacyClassId = int.Parse(root.SelectSingleNode("InPharmacyClassId").InnerText);
                this.InPharmacyCode = root.SelectSingleNode("InPharmacyCode").InnerText;
                this.DeptId = root.SelectSingleNode("DeptId").InnerText;
                this.OutDeptId = root.SelectSingleNode("OutDeptId").InnerText;
                this.OperatorId = root.SelectSingleNode("OperatorId").InnerText;
                this.CheckerId = root.SelectSingleNode("CheckerId").InnerText;
                this.ReceiverId = root.SelectSingleNode("ReceiverId").InnerText;
                this.TallyOperatorId = root.SelectSingleNode("TallyOperatorId").InnerText;
                this.DrugTallyId = int.Parse(root.SelectSingleNode("DrugTallyId").InnerText);
                this.Memo = root.SelectSingleNode("Memo").InnerText;
                // Any text other than exactly "1", including "true" or an empty element, yields
                // false rather than an error.
                this.IsTally = (root.SelectSingleNode("IsTally").InnerText == "1" ? true : false);
                this.IsSure = (root.SelectSingleNode("IsSure").InnerText == "1" ? true : false);
                // Text must match yyyy-MM-dd HH:mm:ss exactly under the current culture, or
                // ParseExact throws and the catch replaces the error.
                this.CreateTime = DateTime.ParseExact(root.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.MakeSureTime = DateTime.ParseExact(root.SelectSingleNode("MakeSureTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.TallyTime = DateTime.ParseExact(root.SelectSingleNode("TallyTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.IsInvalid = (root.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false);
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
            }
            catch
            {
                // The original exception is discarded, so a missing element and a bad number
                // produce the same message.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Reached only when every field was read; otherwise the method throws, so false is
            // never returned.
            return true;
        }
    }
}

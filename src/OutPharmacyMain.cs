/*
 * Holds the header of a drug outbound slip in private fields behind plain get/set properties, and
 * converts it to and from a flat XML document whose top element is named root. ToXML writes one
 * child element per property, and InitByXML reads each back by element name, so both must agree on
 * names and formats. The operator is stored under the element name OreratorId on both sides. Flags
 * are written as 1 or 0, and the three timestamps in yyyy-MM-dd HH:mm:ss.
 */
using System;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 药品出库单主表的实体类
    /// </summary>
    public class OutPharmacyMain
    {
        /// <summary>
        /// 流水ID
        /// </summary>
        private decimal outPharmacyId;

        /// <summary>
        /// Written with decimal ToString and read with decimal.Parse, so the text must be a decimal
        /// number or InitByXML fails.
        /// </summary>
        public decimal OutPharmacyId
        {
            get { return outPharmacyId; }
            set { outPharmacyId = value; }
        }
        /// <summary>
        /// 出库
        /// </summary>
        private int outPharmacyClassId;

        public int OutPharmacyClassId
        {
            get { return outPharmacyClassId; }
            set { outPharmacyClassId = value; }
        }
        /// <summary>
        /// 出库单号
        /// </summary>
        private string outPharmacyCode;

        public string OutPharmacyCode
        {
            get { return outPharmacyCode; }
            set { outPharmacyCode = value; }
        }
        /// <summary>
        /// 发出部门ID
        /// </summary>
        private string deptId;

        /// <summary>
        /// A string even though named as an id, so InitByXML copies it verbatim with no parsing.
        /// </summary>
        public string DeptId
        {
            get { return deptId; }
            set { deptId = value; }
        }
        /// <summary>
        /// 对方单位
        /// </summary>
        private string outerId;

        public string OuterId
        {
            get { return outerId; }
            set { outerId = value; }
        }
        /// <summary>
        /// 操作者
        /// </summary>
        private string operatorId;

        public string OperatorId
        {
            get { return operatorId; }
            set { operatorId = value; }
        }
        /// <summary>
        /// 审核者
        /// </summary>
        private string checkerId;

        public string CheckerId
        {
            get { return checkerId; }
            set { checkerId = value; }
        }
        /// <summary>
        /// 接收者
        /// </summary>
        private string receiverId;

        public string ReceiverId
        {
            get { return receiverId; }
            set { receiverId = value; }
        }
        /// <summary>
        /// 统领人
        /// </summary>
        private int drugTallyId;

        /// <summary>
        /// An int parsed with int.Parse, unlike the operator, checker and receiver ids, which are
        /// strings.
        /// </summary>
        public int DrugTallyId
        {
            get { return drugTallyId; }
            set { drugTallyId = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        private string mark;

        public string Mark
        {
            get { return mark; }
            set { mark = value; }
        }
        /// <summary>
        /// 是否统领
        /// </summary>
        private bool isTally;

        /// <summary>
        /// Nothing here links this flag to TallyOperatorId or TallyTime; each is set and serialized
        /// on its own.
        /// </summary>
        public bool IsTally
        {
            get { return isTally; }
            set { isTally = value; }
        }

        /// <summary>
        /// Written as IsSure; setting it does not touch MakeSureTime, which the caller must set
        /// itself.
        /// </summary>
        private bool isSure;

        public bool IsSure
        {
            get { return isSure; }
            set { isSure = value; }
        }

        /// <summary>
        /// Not filled in automatically; a new instance holds DateTime.MinValue, which is written
        /// and parses back unchanged.
        /// </summary>
        private DateTime createTime;

        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        private DateTime makeSureTime;

        public DateTime MakeSureTime
        {
            get { return makeSureTime; }
            set { makeSureTime = value; }
        }

        private bool isInvalid;

        public bool IsInvalid
        {
            get { return isInvalid; }
            set { isInvalid = value; }
        }
        /// <summary>
        /// 统领操作人
        /// </summary>
        private string tallyOperatorId;

        public string TallyOperatorId
        {
            get { return tallyOperatorId; }
            set { tallyOperatorId = value; }
        }
        /// <summary>
        /// 统领的时间
        /// </summary>
        private DateTime tallyTime;

        public DateTime TallyTime
        {
            get { return tallyTime; }
            set { tallyTime = value; }
        }
        /// <summary>
        /// 单据同Interface OutPharmacyMainInterface-OutPharmacyId
        /// </summary>
        private decimal billId;

        /// <summary>
        /// A decimal written as element BillId and parsed back with decimal.Parse.
        /// </summary>
        public decimal BillId
        {
            get { return billId; }
            set { billId = value; }
        }
         /// <summary>
        /// 医院ID
        /// </summary>
        private string hospitalId;

        public string HospitalId
        {
            get { return hospitalId; }
            set { hospitalId = value; }
        }
        /// <summary>
        /// 已XML形式返回这个类的实例
        /// </summary>
        /// <returns></returns>
        public System.Xml.XmlDocument ToXML()
        {
            // A fresh document per call, built the same way as the patient record: declaration
            // first, then the root element.
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            System.Xml.XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(System.Xml.XmlNodeType.Element, "root", null));
            // Every element written below becomes a direct child of this node, which is where
            // InitByXML looks for them.
            System.Xml.XmlNode xmlroot = xmldoc.SelectSingleNode("/root");
            //流水ID
            XMLHelper.CreateSingleElement(xmlroot, "OutPharmacyId", OutPharmacyId.ToString());
            //入库/出库
            XMLHelper.CreateSingleElement(xmlroot, "OutPharmacyClassId", this.OutPharmacyClassId.ToString());
            //入库/出库单号
            XMLHelper.CreateSingleElement(xmlroot, "OutPharmacyCode", this.OutPharmacyCode);
            //发出部门ID
            XMLHelper.CreateSingleElement(xmlroot, "DeptId", this.DeptId);
            //对方单位
            XMLHelper.CreateSingleElement(xmlroot, "OuterId", this.OuterId);
            //操作者
            XMLHelper.CreateSingleElement(xmlroot, "OreratorId", this.OperatorId);
            //审核者
            XMLHelper.CreateSingleElement(xmlroot, "CheckerId", this.CheckerId);
            //接收者
            XMLHelper.CreateSingleElement(xmlroot, "ReceiverId", this.ReceiverId);
            //统领人
            XMLHelper.CreateSingleElement(xmlroot, "DrugTallyId", this.DrugTallyId.ToString());
            //备注
            XMLHelper.CreateSingleElement(xmlroot, "Mark", this.Mark);
            //是否统领
            XMLHelper.CreateSingleElement(xmlroot, "IsTally", this.IsTally ? "1" : "0");
            //是否核对
            XMLHelper.CreateSingleElement(xmlroot, "IsSure", this.IsSure ? "1" : "0");
            //创建时间
            XMLHelper.CreateSingleElement(xmlroot, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            //确认时间
            XMLHelper.CreateSingleElement(xmlroot, "MakeSureTime", this.MakeSureTime.ToString("yyyy-MM-dd HH:mm:ss"));
            //是否废弃
            XMLHelper.CreateSingleElement(xmlroot, "IsInvalid", this.IsInvalid ? "1" : "0");
            //统领的操作人
            XMLHelper.CreateSingleElement(xmlroot, "TallyOperatorId", this.TallyOperatorId);
            //统领的时间
            XMLHelper.CreateSingleElement(xmlroot, "TallyTime", this.TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            //单据ID
            XMLHelper.CreateSingleElement(xmlroot, "BillId", this.BillId.ToString());
            //医院ID
            XMLHelper.CreateSingleElement(xmlroot, "HospitalId", this.HospitalId);
            // The result round-trips through InitByXML only to the second for the three
            // timestamps.
            return xmldoc;
        }
        /// <summary>
        /// 从XML文件来初始化这个类的实例
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(System.Xml.XmlDocument xmldoc)
        {
            // Outside the try; a missing /root leaves root null, so the first read below throws,
            // and that error is caught and replaced.
            System.Xml.XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                //流水ID
                this.OutPharmacyId = decimal.Parse(root.SelectSingleNode("OutPharmacyId").InnerText);
                // From here on, each line reads the element named after its property, with one
                // exception: the operator.
                this.OutPharmacyClassId = int.Parse(root.SelectSingleNode("OutPharmacyClassId").InnerText);
                this.OutPharmacyCode = root.SelectSingleNode("OutPharmacyCode").InnerText;
                this.DeptId = root.SelectSingleNode("DeptId").InnerText;
                this.OuterId = root.SelectSingleNode("OuterId").InnerText;
                // Must match the OreratorId name used in ToXML. If either side is renamed alone,
                // this lookup returns null and the whole load fails with the generic exception.
                this.OperatorId = root.SelectSingleNode("OreratorId").InnerText;
                this.CheckerId = root.SelectSingleNode("CheckerId").InnerText;
                this.ReceiverId = root.SelectSingleNode("ReceiverId").InnerText;
                this.DrugTallyId = int.Parse(root.SelectSingleNode("DrugTallyId").InnerText);
                this.Mark = root.SelectSingleNode("Mark").InnerText;
                // Only the exact text 1 gives true; 0, an empty element or the word true all give
                // false.
                this.IsTally = root.SelectSingleNode("IsTally").InnerText =="1" ? true : false;
                this.IsSure = root.SelectSingleNode("IsSure").InnerText =="1" ? true : false;
                // ParseExact with a null provider uses the current culture. It needs the exact
                // 24-hour pattern, so a value written with any other format fails.
                this.CreateTime = DateTime.ParseExact(root.SelectSingleNode("CreateTime").InnerText,"yyyy-MM-dd HH:mm:ss",null);
                this.MakeSureTime = DateTime.ParseExact(root.SelectSingleNode("MakeSureTime").InnerText,"yyyy-MM-dd HH:mm:ss",null);
                this.IsInvalid = root.SelectSingleNode("IsInvalid").InnerText =="1" ? true : false;
                this.TallyOperatorId = root.SelectSingleNode("TallyOperatorId").InnerText;
                this.TallyTime = DateTime.ParseExact(root.SelectSingleNode("TallyTime").InnerText,"yyyy-MM-dd HH:mm:ss",null);
                // Parsed last but one; if it fails, every earlier property has already been
                // overwritten.
                this.BillId = decimal.Parse(root.SelectSingleNode("BillId").InnerText);
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
            }
            catch
            {
                // The cause is dropped and partial assignments remain, so after this exception the
                // instance holds a mix of old and new values.
                throw new Exception("使用XML初始化实体类失败");
            }
            // The only return, so success always yields true; failure is reported only by the
            // exception.
            return true;
        }
    }
}

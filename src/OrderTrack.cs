/*
 * Represents one tracking event for an order (who acted, from which department, the related order
 * and patient numbers, two timestamps, a counter and an operation type code) and converts it to
 * and from a flat XML document. ToXML writes one child element per property under a root element.
 * InitByXML reads the same names back with matching parsers, so renaming an element or changing a
 * format must be done in both methods. The properties are plain get/set wrappers over private
 * fields with no checks.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 医嘱跟踪实体类
    /// </summary>
    public class OrderTrack
    {
        /// <summary>
        /// This field and InPatId, OrderMainId and IdOther are decimals. They are written with
        /// ToString and read back with decimal.Parse, so the XML text must be a plain number such
        /// as 1024. An empty element makes InitByXML throw.
        /// </summary>
        private decimal trackId;
        /// <summary>
        /// 用于收发同步
        /// </summary>
        public decimal TrackId
        {
            get { return trackId; }
            set { trackId = value; }
        }
        private decimal inPatId;
        /// <summary>
        /// 门诊就诊流水号
        /// </summary>
        public decimal InPatId
        {
            get { return inPatId; }
            set { inPatId = value; }
        }
        private decimal orderMainId;
        /// <summary>
        /// 门诊处方号
        /// </summary>
        public decimal OrderMainId
        {
            get { return orderMainId; }
            set { orderMainId = value; }
        }
        private string operatorId;
        /// <summary>
        /// 跟踪操作者的工号或科室的编码
        /// </summary>
        public string OperatorId
        {
            get { return operatorId; }
            set { operatorId = value; }
        }
        private string deptId;
        /// <summary>
        /// 操作科室的编码
        /// </summary>
        public string DeptId
        {
            get { return deptId; }
            set { deptId = value; }
        }
        private string wardId;
        /// <summary>
        /// 床号或住院号
        /// </summary>
        public string WardId
        {
            get { return wardId; }
            set { wardId = value; }
        }
        private string otherUserSysId;
        /// <summary>
        /// replyto指向标志
        /// </summary>
        public string OtherUserSysId
        {
            get { return otherUserSysId; }
            set { otherUserSysId = value; }
        }
        private string otherDeptId;
        /// <summary>
        /// replyto指向科室的编码
        /// </summary>
        public string OtherDeptId
        {
            get { return otherDeptId; }
            set { otherDeptId = value; }
        }
        private DateTime createTime;
        /// <summary>
        /// 创建跟进的原厂家时间戳
        /// </summary>
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }
        private DateTime time;
        /// <summary>
        /// 本行记录产生的时间戳
        /// </summary>
        public DateTime Time
        {
            get { return time; }
            set { time = value; }
        }
        /// <summary>
        /// IdOther and IdOther2 have the same description but different types. This one must parse
        /// as a decimal when read. IdOther2 is copied as raw text and accepts any content,
        /// including an empty string.
        /// </summary>
        private decimal idOther;
        /// <summary>
        /// 厂家id或replyTo
        /// </summary>
        public decimal IdOther
        {
            get { return idOther; }
            set { idOther = value; }
        }
        private string idOther2;
        /// <summary>
        /// 厂家id或replyTo
        /// </summary>
        public string IdOther2
        {
            get { return idOther2; }
            set { idOther2 = value; }
        }
        /// <summary>
        /// ExecTimes and TrackType are int, so InitByXML rejects text with a fractional part or
        /// outside the int range; for example 3.0 fails to parse even though it is a whole number.
        /// </summary>
        private int execTimes;
        /// <summary>
        /// 执行次数
        /// </summary>
        public int ExecTimes
        {
            get { return execTimes; }
            set { execTimes = value; }
        }
        private int trackType;
        /// <summary>
        /// 操作类型 例如：执行、确认等
        /// 1待校对，2撤回，3运送，4拒收 ，5确认，6执行，7收费
        /// </summary>
        public int TrackType
        {
            get { return trackType; }
            set { trackType = value; }
        }
        private string memo;
        /// <summary>
        /// 备用
        /// </summary>
        public string Memo
        {
            get { return memo; }
            set { memo = value; }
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

        #region 初始化方法

        public XmlDocument ToXML()
        {
            // A new document is built on each call: a version 1.0, utf-8 declaration, then a root
            // element that is fetched by path so children can be appended to it.
            XmlDocument doc = new XmlDocument();
            XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(dec);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode rootNode = doc.SelectSingleNode("/root");



            // Elements are appended in property order. InitByXML finds each one by name, so their
            // order does not affect reading.
            XMLHelper.CreateSingleElement(rootNode, "TrackId", TrackId.ToString());
            XMLHelper.CreateSingleElement(rootNode, "InPatId", InPatId.ToString());
            XMLHelper.CreateSingleElement(rootNode, "OrderMainId", OrderMainId.ToString());
            XMLHelper.CreateSingleElement(rootNode, "OperatorId", OperatorId);
            XMLHelper.CreateSingleElement(rootNode, "DeptId", DeptId);
            XMLHelper.CreateSingleElement(rootNode, "WardId", WardId);
            XMLHelper.CreateSingleElement(rootNode, "OtherUserSysId", OtherUserSysId);
            XMLHelper.CreateSingleElement(rootNode, "OtherDeptId", OtherDeptId);
            // CreateTime and Time share the second-precision pattern that InitByXML expects
            // exactly; milliseconds are dropped, so 10:05:07.900 reads back as 10:05:07.
            XMLHelper.CreateSingleElement(rootNode, "CreateTime", CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootNode, "Time", Time.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootNode, "IdOther", IdOther.ToString());
            XMLHelper.CreateSingleElement(rootNode, "IdOther2", IdOther2);
            XMLHelper.CreateSingleElement(rootNode, "ExecTimes", ExecTimes.ToString());
            XMLHelper.CreateSingleElement(rootNode, "TrackType", TrackType.ToString());
            XMLHelper.CreateSingleElement(rootNode, "Memo", Memo);
            XMLHelper.CreateSingleElement(rootNode, "HospitalId", HospitalId);

            return doc;
        }
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A document without a root element gives null here, and the first access inside the
            // try then throws and is reported through the same exception as other failures.
            XmlNode rootNode = xmldoc.SelectSingleNode("/root");
            try
            {
                // Fields are assigned one at a time in this order. If a later element is missing
                // or malformed, the fields already assigned keep their new values while the rest
                // keep their old ones.
                this.TrackId = decimal.Parse(rootNode.SelectSingleNode("TrackId").InnerText);
                this.InPatId = decimal.Parse(rootNode.SelectSingleNode("InPatId").InnerText);
                this.OrderMainId = decimal.Parse(rootNode.SelectSingleNode("OrderMainId").InnerText);
                this.OperatorId = rootNode.SelectSingleNode("OperatorId").InnerText;
                this.DeptId = rootNode.SelectSingleNode("DeptId").InnerText;
                this.WardId = rootNode.SelectSingleNode("WardId").InnerText;
                this.OtherUserSysId = rootNode.SelectSingleNode("OtherUserSysId").InnerText;
                this.OtherDeptId = rootNode.SelectSingleNode("OtherDeptId").InnerText;
                // ParseExact with a null provider uses the current culture and needs the text to
                // match the pattern fully; a value written by ToXML on a machine with the same
                // culture matches.
                this.CreateTime = DateTime.ParseExact(rootNode.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.Time = DateTime.ParseExact(rootNode.SelectSingleNode("Time").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.IdOther = decimal.Parse(rootNode.SelectSingleNode("IdOther").InnerText);
                this.IdOther2 = rootNode.SelectSingleNode("IdOther2").InnerText;
                this.ExecTimes = int.Parse(rootNode.SelectSingleNode("ExecTimes").InnerText);
                this.TrackType = int.Parse(rootNode.SelectSingleNode("TrackType").InnerText);
                this.Memo = rootNode.SelectSingleNode("Memo").InnerText;
                this.HospitalId = rootNode.SelectSingleNode("HospitalId").InnerText;
            }
            catch (Exception ex)
            {
                // Every kind of failure surfaces as a plain Exception with this fixed message and
                // no inner exception, so callers cannot tell which element failed.
                throw new Exception("使用XML初始化实体类失败");
            }

            // Only reached after all sixteen fields have parsed, so the method returns true or
            // throws and never returns false.
            return true;
        }
        #endregion

    }
}

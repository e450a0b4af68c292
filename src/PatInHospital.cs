/*
 * Holds one inpatient admission record as a flat set of properties and converts it to and from an
 * XML document with a single root element. ToXML writes every property as a child element named
 * exactly like the property, turning numbers into text with ToString and times with a
 * seconds-precision pattern. InitByXML reads the same names back and parses each value into its
 * declared type. A round trip therefore restores all properties apart from fractions of seconds,
 * and both methods must be edited together when a property is added, renamed or retyped.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// The type declares no base class or interface, unlike DrugPrice, though it offers the same
    /// pair of ToXML and InitByXML methods.
    /// </summary>
    public class PatInHospital
    {
        /// <summary>
        /// 入院登记号(主键)
        /// </summary>
        private decimal patInHosId;
        /// <summary>
        /// Decimal key written with ToString and read back with decimal.Parse, so a value such as
        /// 20001 travels as the text "20001", and an empty element makes InitByXML fail.
        /// </summary>
        public decimal PatInHosId
        {
            get { return patInHosId; }
            set { patInHosId = value; }
        }
        /// <summary>
        /// 入院登记号编码
        /// </summary>
        private string patInHosCode;
        /// <summary>
        /// String properties are copied as plain text; after InitByXML an empty element yields an
        /// empty string rather than null.
        /// </summary>
        public string PatInHosCode
        {
            get { return patInHosCode; }
            set { patInHosCode = value; }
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
        /// 住院号ID
        /// </summary>
        private decimal inPatId;
        /// <summary>
        /// Like PatInHosId, a decimal that must be present and numeric in the XML for InitByXML to
        /// succeed.
        /// </summary>
        public decimal InPatId
        {
            get { return inPatId; }
            set { inPatId = value; }
        }
        /// <summary>
        /// 病历号
        /// </summary>
        private string clinicalRecordCode;
        public string ClinicalRecordCode
        {
            get { return clinicalRecordCode; }
            set { clinicalRecordCode = value; }
        }
        /// <summary>
        /// 外部编码
        /// </summary>
        private string outCode;
        public string OutCode
        {
            get { return outCode; }
            set { outCode = value; }
        }
        /// <summary>
        /// 登记日期
        /// </summary>
        private DateTime createTime;
        /// <summary>
        /// Stored with the "yyyy-MM-dd HH:mm:ss" pattern, so milliseconds are dropped: 14:05:09.800
        /// is read back as 14:05:09.
        /// </summary>
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }
        /// <summary>
        /// 病床ID
        /// </summary>
        private int bedId;
        /// <summary>
        /// Parsed back with int.Parse, so the element must hold a whole number; text such as "12.0"
        /// or a value beyond the int range makes InitByXML throw.
        /// </summary>
        public int BedId
        {
            get { return bedId; }
            set { bedId = value; }
        }
        /// <summary>
        /// 联系人姓名
        /// </summary>
        private string linkman;
        public string Linkman
        {
            get { return linkman; }
            set { linkman = value; }
        }
        /// <summary>
        /// 联系人电话
        /// </summary>
        private string linkmanPhone;
        /// <summary>
        /// Kept as a string, so leading zeros and separators in the number come back unchanged.
        /// </summary>
        public string LinkmanPhone
        {
            get { return linkmanPhone; }
            set { linkmanPhone = value; }
        }
        /// <summary>
        /// 联系人地址
        /// </summary>
        private string linkmanAddress;
        public string LinkmanAddress
        {
            get { return linkmanAddress; }
            set { linkmanAddress = value; }
        }
        /// <summary>
        /// 与病人关系
        /// </summary>
        private string relationshipName;
        public string RelationshipName
        {
            get { return relationshipName; }
            set { relationshipName = value; }
        }
        /// <summary>
        /// 介绍人医师编码
        /// </summary>
        private string introducerId;
        public string IntroducerId
        {
            get { return introducerId; }
            set { introducerId = value; }
        }
        /// <summary>
        /// 介绍人电话
        /// </summary>
        private string introducerPhone;
        public string IntroducerPhone
        {
            get { return introducerPhone; }
            set { introducerPhone = value; }
        }
        /// <summary>
        /// 担保人编码
        /// </summary>
        private string quaranteeId;
        /// <summary>
        /// Element names reuse the property spelling, so renaming one of these properties requires
        /// the same rename in both ToXML and InitByXML.
        /// </summary>
        public string QuaranteeId
        {
            get { return quaranteeId; }
            set { quaranteeId = value; }
        }
        /// <summary>
        /// 担保人姓名
        /// </summary>
        private string quaranteeName;
        public string QuaranteeName
        {
            get { return quaranteeName; }
            set { quaranteeName = value; }
        }
        /// <summary>
        /// 担保人领药凭据
        /// </summary>
        private string quaranteeGetInfo;
        public string QuaranteeGetInfo
        {
            get { return quaranteeGetInfo; }
            set { quaranteeGetInfo = value; }
        }
        /// <summary>
        /// 担保人关系
        /// </summary>
        private string quaranteeRelationship;
        public string QuaranteeRelationship
        {
            get { return quaranteeRelationship; }
            set { quaranteeRelationship = value; }
        }
        /// <summary>
        /// 在院标志（=1在院，=0出院）
        /// </summary>
        private int patInStatus;
        /// <summary>
        /// Held as an int, not a bool: any integer round-trips through the XML, and nothing in this
        /// class limits it to 1 and 0.
        /// </summary>
        public int PatInStatus
        {
            get { return patInStatus; }
            set { patInStatus = value; }
        }
        /// <summary>
        /// 病人状危急程度
        /// </summary>
        private int patInHosStatus;
        /// <summary>
        /// Integer code written with ToString and read with int.Parse; the class gives no meaning
        /// to particular values.
        /// </summary>
        public int PatInHosStatus
        {
            get { return patInHosStatus; }
            set { patInHosStatus = value; }
        }
        /// <summary>
        /// 在床=1
        /// </summary>
        private int patInBedStatus;
        public int PatInBedStatus
        {
            get { return patInBedStatus; }
            set { patInBedStatus = value; }
        }
        /// <summary>
        /// 病人性质
        /// </summary>
        private int patStatus;
        public int PatStatus
        {
            get { return patStatus; }
            set { patStatus = value; }
        }
        /// <summary>
        /// 重复住院次数
        /// </summary>
        private int patAgainInTimes;
        /// <summary>
        /// A plain counter held as an int; the class never changes it itself, only through the
        /// setter.
        /// </summary>
        public int PatAgainInTimes
        {
            get { return patAgainInTimes; }
            set { patAgainInTimes = value; }
        }
        /// <summary>
        /// 出院诊疗
        /// </summary>
        private decimal patOutDiagnoseId;
        /// <summary>
        /// Decimal reference written as text; an unset value is written as "0" and reads back as 0.
        /// </summary>
        public decimal PatOutDiagnoseId
        {
            get { return patOutDiagnoseId; }
            set { patOutDiagnoseId = value; }
        }
        /// <summary>
        /// 诊疗ID
        /// </summary>
        private decimal patMainDiagnoseId;
        public decimal PatMainDiagnoseId
        {
            get { return patMainDiagnoseId; }
            set { patMainDiagnoseId = value; }
        }
        /// <summary>
        /// 入院时间
        /// </summary>
        private DateTime patInTime;
        /// <summary>
        /// Like CreateTime, kept to whole seconds in the XML; an unset value is the DateTime
        /// default, which also round-trips.
        /// </summary>
        public DateTime PatInTime
        {
            get { return patInTime; }
            set { patInTime = value; }
        }
        /// <summary>
        /// 主管医师
        /// </summary>
        private string patInChargeDocId;
        public string PatInChargeDocId
        {
            get { return patInChargeDocId; }
            set { patInChargeDocId = value; }
        }
        /// <summary>
        /// 病房ID
        /// </summary>
        private string patWardId;
        public string PatWardId
        {
            get { return patWardId; }
            set { patWardId = value; }
        }
        /// <summary>
        /// 诊室ID
        /// </summary>
        private string patClinicId;
        public string PatClinicId
        {
            get { return patClinicId; }
            set { patClinicId = value; }
        }
        /// <summary>
        /// 母亲的入院登记ID
        /// </summary>
        private decimal patMotherId;
        /// <summary>
        /// Decimal, so a record without a value here still writes "0", and the element cannot be
        /// left out of the XML.
        /// </summary>
        public decimal PatMotherId
        {
            get { return patMotherId; }
            set { patMotherId = value; }
        }
        /// <summary>
        /// 登记人ID
        /// </summary>
        private string operatorId;
        public string OperatorId
        {
            get { return operatorId; }
            set { operatorId = value; }
        }
        /// <summary>
        /// 登记科室
        /// </summary>
        private string operatorDeptId;
        public string OperatorDeptId
        {
            get { return operatorDeptId; }
            set { operatorDeptId = value; }
        }
        /// <summary>
        /// 出院医师
        /// </summary>
        private string outDocId;
        public string OutDocId
        {
            get { return outDocId; }
            set { outDocId = value; }
        }
        /// <summary>
        /// 上级医师
        /// </summary>
        private string aidDocId;
        public string AidDocId
        {
            get { return aidDocId; }
            set { aidDocId = value; }
        }
        /// <summary>
        /// 生成XML
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            // A new document is built on each call, so changing the result does not affect the
            // object or later results.
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            // The declaration is appended before the root element because XmlDocument allows a
            // declaration only as its first node.
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            // Fetches the freshly appended root so each field element below is added under it.
            XmlNode xn = xmldoc.SelectSingleNode("/root");
            // Elements are added in property order; InitByXML looks each one up by name, so their
            // order does not matter for reading, but if a name occurs twice the first one is
            // taken.
            XMLHelper.CreateSingleElement(xn, "PatInHosId", PatInHosId.ToString());
            XMLHelper.CreateSingleElement(xn, "PatInHosCode", PatInHosCode);
            XMLHelper.CreateSingleElement(xn, "HospitalId", HospitalId);
            XMLHelper.CreateSingleElement(xn, "InPatId", InPatId.ToString());
            XMLHelper.CreateSingleElement(xn, "ClinicalRecordCode", ClinicalRecordCode);
            XMLHelper.CreateSingleElement(xn, "OutCode", OutCode);
            // Numbers use the current culture's formatting, and the times use the fixed pattern
            // that InitByXML parses with ParseExact.
            XMLHelper.CreateSingleElement(xn, "CreateTime", CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(xn, "BedId", BedId.ToString());
            XMLHelper.CreateSingleElement(xn, "Linkman", Linkman);
            XMLHelper.CreateSingleElement(xn, "LinkmanPhone", LinkmanPhone);
            XMLHelper.CreateSingleElement(xn, "LinkmanAddress", LinkmanAddress);
            XMLHelper.CreateSingleElement(xn, "RelationshipName", RelationshipName);
            XMLHelper.CreateSingleElement(xn, "IntroducerId", IntroducerId);
            XMLHelper.CreateSingleElement(xn, "IntroducerPhone", IntroducerPhone);
            XMLHelper.CreateSingleElement(xn, "QuaranteeId", QuaranteeId);
            XMLHelper.CreateSingleElement(xn, "QuaranteeName", QuaranteeName);
            XMLHelper.CreateSingleElement(xn, "QuaranteeGetInfo", QuaranteeGetInfo);
            XMLHelper.CreateSingleElement(xn, "QuaranteeRelationship", QuaranteeRelationship);
            // Status codes are written as plain integers, for example PatInStatus 1 becomes the
            // text "1".
            XMLHelper.CreateSingleElement(xn, "PatInStatus", PatInStatus.ToString());
            XMLHelper.CreateSingleElement(xn, "PatInHosStatus", PatInHosStatus.ToString());
            XMLHelper.CreateSingleElement(xn, "PatInBedStatus", PatInBedStatus.ToString());
            XMLHelper.CreateSingleElement(xn, "PatStatus", PatStatus.ToString());
            XMLHelper.CreateSingleElement(xn, "PatAgainInTimes", PatAgainInTimes.ToString());
            XMLHelper.CreateSingleElement(xn, "PatOutDiagnoseId", PatOutDiagnoseId.ToString());
            XMLHelper.CreateSingleElement(xn, "PatMainDiagnoseId", PatMainDiagnoseId.ToString());
            XMLHelper.CreateSingleElement(xn, "PatInTime", PatInTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(xn, "PatInChargeDocId", PatInChargeDocId);
            XMLHelper.CreateSingleElement(xn, "PatWardId", PatWardId);
            XMLHelper.CreateSingleElement(xn, "PatClinicId", PatClinicId);
            XMLHelper.CreateSingleElement(xn, "PatMotherId", PatMotherId.ToString());
            XMLHelper.CreateSingleElement(xn, "OperatorId", OperatorId);
            XMLHelper.CreateSingleElement(xn, "OperatorDeptId", OperatorDeptId);
            XMLHelper.CreateSingleElement(xn, "OutDocId", OutDocId);
            XMLHelper.CreateSingleElement(xn, "AidDocId", AidDocId);
            return xmldoc;
        }
        /// <summary>
        /// 使用XML中的数据初始化实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // Holds the current child element; when a lookup finds nothing it becomes null, and
            // the following InnerText access throws inside the try.
            XmlNode xnChild;
            // A null xmldoc throws here, before the try, so it escapes as a
            // NullReferenceException; a document without /root gives a null xn and fails at the
            // first child lookup, inside the try.
            XmlNode xn = xmldoc.SelectSingleNode("/root");
            // No rollback: if parsing stops partway, the properties already assigned keep the new
            // values and the rest keep their old ones.
            try
            {
                xnChild = xn.SelectSingleNode("PatInHosId");
                // decimal.Parse follows the current culture, so the XML has to be read under the
                // same number settings it was written with.
                PatInHosId = decimal.Parse(xnChild.InnerText);
                xnChild = xn.SelectSingleNode("PatInHosCode");
                PatInHosCode = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("HospitalId");
                HospitalId = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("InPatId");
                InPatId = decimal.Parse(xnChild.InnerText);
                xnChild = xn.SelectSingleNode("ClinicalRecordCode");
                ClinicalRecordCode = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("OutCode");
                OutCode = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("CreateTime");
                // ParseExact accepts only the exact pattern ToXML writes; a value missing its
                // seconds part, for example, throws.
                CreateTime = DateTime.ParseExact(xnChild.InnerText, "yyyy-MM-dd HH:mm:ss", null);
                xnChild = xn.SelectSingleNode("BedId");
                BedId = int.Parse(xnChild.InnerText);
                xnChild = xn.SelectSingleNode("Linkman");
                Linkman = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("LinkmanPhone");
                LinkmanPhone = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("LinkmanAddress");
                LinkmanAddress = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("RelationshipName");
                RelationshipName = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("IntroducerId");
                IntroducerId = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("IntroducerPhone");
                IntroducerPhone = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("QuaranteeId");
                QuaranteeId = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("QuaranteeName");
                QuaranteeName = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("QuaranteeGetInfo");
                QuaranteeGetInfo = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("QuaranteeRelationship");
                QuaranteeRelationship = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("PatInStatus");
                // int.Parse rejects empty text, so an empty status element aborts the load rather
                // than defaulting to 0.
                PatInStatus = int.Parse(xnChild.InnerText);
                xnChild = xn.SelectSingleNode("PatInHosStatus");
                PatInHosStatus = int.Parse(xnChild.InnerText);
                xnChild = xn.SelectSingleNode("PatInBedStatus");
                PatInBedStatus = int.Parse(xnChild.InnerText);
                xnChild = xn.SelectSingleNode("PatStatus");
                PatStatus = int.Parse(xnChild.InnerText);
                xnChild = xn.SelectSingleNode("PatAgainInTimes");
                PatAgainInTimes = int.Parse(xnChild.InnerText);
                xnChild = xn.SelectSingleNode("PatOutDiagnoseId");
                PatOutDiagnoseId = decimal.Parse(xnChild.InnerText);
                xnChild = xn.SelectSingleNode("PatMainDiagnoseId");
                PatMainDiagnoseId = decimal.Parse(xnChild.InnerText);
                xnChild = xn.SelectSingleNode("PatInTime");
                PatInTime = DateTime.ParseExact(xnChild.InnerText, "yyyy-MM-dd HH:mm:ss", null);
                xnChild = xn.SelectSingleNode("PatInChargeDocId");
                PatInChargeDocId = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("PatWardId");
                PatWardId = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("PatClinicId");
                PatClinicId = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("PatMotherId");
                // An empty PatMotherId element fails here rather than meaning no value; ToXML
                // writes 0 for an unset one.
                PatMotherId = decimal.Parse(xnChild.InnerText);
                xnChild = xn.SelectSingleNode("OperatorId");
                OperatorId = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("OperatorDeptId");
                OperatorDeptId = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("OutDocId");
                OutDocId = xnChild.InnerText;
                xnChild = xn.SelectSingleNode("AidDocId");
                AidDocId = xnChild.InnerText;
            }
            catch
            {
                // Every failure inside the try ends in this one exception without the original
                // attached, so the field that failed is not reported.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Reached only after all properties were read; the method returns true or throws and
            // never returns false.
            return true;
        }
    }
}

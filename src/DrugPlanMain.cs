/*
 * Carries one drug dispensing plan header and converts it to and from a flat XML document with a
 * single "root" element. The header holds ids, codes, the people involved, two timestamps, a check
 * flag, a memo, and the plan's method, type and hospital. ToXML writes text for each property, and
 * InitByXML reads the same element names back. On reading, the id is parsed as a decimal, both
 * times with a fixed pattern, and the flag from "1"/"0". The two methods must agree on names and
 * formats, and any missing element or unparsable text makes InitByXML throw one generic exception.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// Setters take any value; ExpPlanMethod and ExpPlanType are plain strings and are not checked
    /// against the codes in their comments.
    /// </summary>
    public class DrugPlanMain {
        decimal expPlanId;

        /// <summary>
        /// 计划ID
        /// </summary>
        public decimal ExpPlanId
        {
            get { return expPlanId; }
            set { expPlanId = value; }
        }

        string expPlanCode;

        /// <summary>
        /// 计划单号
        /// </summary>
        public string ExpPlanCode
        {
            get { return expPlanCode; }
            set { expPlanCode = value; }
        }

        string deptId;

        /// <summary>
        /// 供应科室
        /// </summary>
        public string DeptId
        {
            get { return deptId; }
            set { deptId = value; }
        }

        string execDeptId;

        /// <summary>
        /// 执行科室
        /// </summary>
        public string ExecDeptId
        {
            get { return execDeptId; }
            set { execDeptId = value; }
        }

        string operatorId;

        /// <summary>
        /// 制作人
        /// </summary>
        public string OperatorId
        {
            get { return operatorId; }
            set { operatorId = value; }
        }

        string checkerId;

        /// <summary>
        /// 审核人
        /// </summary>
        public string CheckerId
        {
            get { return checkerId; }
            set { checkerId = value; }
        }

        DateTime createTime;

        /// <summary>
        /// 生成时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        DateTime tallyTime;

        /// <summary>
        /// 审核时间
        /// </summary>
        public DateTime TallyTime
        {
            get { return tallyTime; }
            set { tallyTime = value; }
        }

        bool isTally;

        /// <summary>
        /// 是否核对
        /// </summary>
        public bool IsTally
        {
            get { return isTally; }
            set { isTally = value; }
        }

        string memo;

        /// <summary>
        /// 备注
        /// </summary>
        public string Memo
        {
            get { return memo; }
            set { memo = value; }
        }

        string expPlanMethod;

        /// <summary>
        /// 计划生成方式: 1-按单发药; 2-按病区集中发药
        /// </summary>
        public string ExpPlanMethod
        {
            get { return expPlanMethod; }
            set { expPlanMethod = value; }
        }

        string expPlanType;

        /// <summary>
        /// 计划产生类型: 1-门诊发药计划; 2-住院发药计划
        /// </summary>
        public string ExpPlanType
        {
            get { return expPlanType; }
            set { expPlanType = value; }
        }

        string hospitalId;

        /// <summary>
        /// 所属医院HIS级别
        /// </summary>
        public string HospitalId
        {
            get { return hospitalId; }
            set { hospitalId = value; }
        }
        /// <summary>
        /// Times are written to the whole second in the "yyyy-MM-dd HH:mm:ss" pattern, so any
        /// fraction of a second is lost on a round trip. An unset DateTime is written as
        /// "0001-01-01 00:00:00", which InitByXML parses back to the same value.
        /// </summary>
        public XmlDocument ToXML() {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmldecl);
            //出参
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = doc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "ExpPlanId", ExpPlanId.ToString());
            XMLHelper.CreateSingleElement(root, "ExpPlanCode", ExpPlanCode);
            XMLHelper.CreateSingleElement(root, "DeptId", DeptId);
            XMLHelper.CreateSingleElement(root, "ExecDeptId", ExecDeptId);
            XMLHelper.CreateSingleElement(root, "OperatorId", OperatorId);
            XMLHelper.CreateSingleElement(root, "CheckerId", CheckerId);
            XMLHelper.CreateSingleElement(root, "CreateTime", CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "TallyTime", TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            // The flag is written as "1" or "0" because InitByXML turns it back into a bool by
            // comparing against "1".
            XMLHelper.CreateSingleElement(root, "IsTally", IsTally ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "Memo", Memo);
            XMLHelper.CreateSingleElement(root, "ExpPlanMethod", ExpPlanMethod);
            XMLHelper.CreateSingleElement(root, "ExpPlanType", ExpPlanType);
            XMLHelper.CreateSingleElement(root, "HospitalId", HospitalId);
            return doc;
        }
        /// <summary>
        /// 根据xml初始化实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc) {
            // Every child is found by element name, so the order of elements in the input does not
            // matter, and extra elements are ignored.
            XmlNode xn = xmldoc.SelectSingleNode("/root");
            try {
                // decimal.Parse uses the current culture, matching the ToString() used in ToXML.
                this.ExpPlanId = decimal.Parse(xn.SelectSingleNode("ExpPlanId").InnerText);
this.ExpPlanCode = xn.SelectSingleNode("ExpPlanCode").InnerText;
this.DeptId = xn.SelectSingleNode("DeptId").InnerText;
this.ExecDeptId = xn.SelectSingleNode("ExecDeptId").InnerText;
this.OperatorId = xn.SelectSingleNode("OperatorId").InnerText;
this.CheckerId = xn.SelectSingleNode("CheckerId").InnerText;
// ParseExact needs the whole text to match the pattern, so a date without a time, or a time with
// fractional seconds, fails here. The ":" in the pattern is read as the culture's time separator,
// the same way ToString wrote it.
this.CreateTime = DateTime.ParseExact(xn.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.CurrentCulture);
this.TallyTime = DateTime.ParseExact(xn.SelectSingleNode("TallyTime").InnerText, "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.CurrentCulture);
// Only the exact text "1" gives true; "0", "true" or an empty element all give false without
// raising an error.
this.IsTally = xn.SelectSingleNode("IsTally").InnerText == "1";
this.Memo = xn.SelectSingleNode("Memo").InnerText;
this.ExpPlanMethod = xn.SelectSingleNode("ExpPlanMethod").InnerText;
this.ExpPlanType = xn.SelectSingleNode("ExpPlanType").InnerText;
this.HospitalId = xn.SelectSingleNode("HospitalId").InnerText;
            } catch {
                // Missing elements, bad numbers and bad times all end here under one fixed
                // message, and the properties set before the failure keep their new values.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

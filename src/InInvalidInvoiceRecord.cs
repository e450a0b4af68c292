/*
 * Holds one in_invalid_invoice_record row and converts it to and from a flat XML document whose
 * single root element has one child per property. ToXML builds a new document and writes the
 * sixteen values in declaration order. InitByXML reads them back by element name, parsing the five
 * decimals, the one int and the four DateTime values, and wraps any failure in one generic
 * exception. The hospital, department and finance time/serial pairs are separate fields; nothing
 * here links a time to its serial or checks that the two are set together.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 表名：in_invalid_invoice_record
    /// 说明：同时实现了XML创建和XML初始化类的功能
    /// 创建日期：2017-02-08
    /// </summary>
    public class InInvalidInvoiceRecord
    {
        /// <summary>
        /// 索引(主键)
        /// </summary>
        private decimal auto_id;
        /// <summary>
        /// Written with decimal.ToString and read with decimal.Parse. The default of 0 is still
        /// written as "0", so an unsaved record round-trips with key 0 rather than losing the
        /// element.
        /// </summary>
        public decimal AutoId
        {
            get { return auto_id; }
            set { auto_id = value; }
        }
        /// <summary>
        /// 变动操作员
        /// </summary>
        private string operator_id;
        public string OperatorId
        {
            get { return operator_id; }
            set { operator_id = value; }
        }
        /// <summary>
        /// 操作员科室ID
        /// </summary>
        private string operator_dept_id;
        public string OperatorDeptId
        {
            get { return operator_dept_id; }
            set { operator_dept_id = value; }
        }
        /// <summary>
        /// 医疗机构ID
        /// </summary>
        private string hospital_id;
        public string HospitalId
        {
            get { return hospital_id; }
            set { hospital_id = value; }
        }
        /// <summary>
        /// 结算ID
        /// </summary>
        private decimal settle_id;
        public decimal SettleId
        {
            get { return settle_id; }
            set { settle_id = value; }
        }
        /// <summary>
        /// 作废发票号
        /// </summary>
        private string invalid_code;
        public string InvalidCode
        {
            get { return invalid_code; }
            set { invalid_code = value; }
        }
        /// <summary>
        /// 工作站ID
        /// </summary>
        private int workstation_id;
        /// <summary>
        /// Read back with int.Parse, so the element must hold a whole number within Int32 range.
        /// Text such as 2.0 fails here even though the decimal fields would accept it.
        /// </summary>
        public int WorkstationId
        {
            get { return workstation_id; }
            set { workstation_id = value; }
        }
        /// <summary>
        /// 备注说明
        /// </summary>
        private string memo;
        /// <summary>
        /// InitByXML takes the element's InnerText, so an empty Memo element reads back as an empty
        /// string, while an empty numeric or date element makes the load fail.
        /// </summary>
        public string Memo
        {
            get { return memo; }
            set { memo = value; }
        }
        /// <summary>
        /// 新发票号
        /// </summary>
        private string new_code;
        public string NewCode
        {
            get { return new_code; }
            set { new_code = value; }
        }
        /// <summary>
        /// 操作时间
        /// </summary>
        private DateTime create_time;
        public DateTime CreateTime
        {
            get { return create_time; }
            set { create_time = value; }
        }
        /// <summary>
        /// 记账时间(医院)
        /// </summary>
        private DateTime tally_time;
        /// <summary>
        /// Each of the three tally times is formatted separately to whole seconds, so two times
        /// that differ only in milliseconds produce identical text.
        /// </summary>
        public DateTime TallyTime
        {
            get { return tally_time; }
            set { tally_time = value; }
        }
        /// <summary>
        /// 记账流水(医院)
        /// </summary>
        private decimal tally_serial;
        /// <summary>
        /// ToXML writes the hospital, department and finance serials in that order, each right
        /// after its matching time. Reading finds them by name, so that order does not matter to
        /// InitByXML.
        /// </summary>
        public decimal TallySerial
        {
            get { return tally_serial; }
            set { tally_serial = value; }
        }
        /// <summary>
        /// 记账时间(科室)
        /// </summary>
        private DateTime tally_time_dept;
        public DateTime TallyTimeDept
        {
            get { return tally_time_dept; }
            set { tally_time_dept = value; }
        }
        /// <summary>
        /// 记账流水(科室)
        /// </summary>
        private decimal tally_serial_dept;
        public decimal TallySerialDept
        {
            get { return tally_serial_dept; }
            set { tally_serial_dept = value; }
        }
        /// <summary>
        /// 记账时间(财务)
        /// </summary>
        private DateTime tally_time_finance;
        public DateTime TallyTimeFinance
        {
            get { return tally_time_finance; }
            set { tally_time_finance = value; }
        }
        /// <summary>
        /// 记账流水(财务)
        /// </summary>
        private decimal tally_serial_finance;
        public decimal TallySerialFinance
        {
            get { return tally_serial_finance; }
            set { tally_serial_finance = value; }
        }

        /// <summary>
        /// 将实体类转化为XML
        /// </summary>
        /// <returns>返回XmlDocument实体类</returns>
        public XmlDocument ToXML()
        {
            // Each call builds a new document. The declaration is appended before the root so that
            // it stays the first node.
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            // The root is fetched through the absolute path /root rather than kept from
            // CreateNode; InitByXML reads from the same path.
            XmlNode rootnode = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(rootnode, "AutoId", this.AutoId.ToString());
            XMLHelper.CreateSingleElement(rootnode, "OperatorId", this.OperatorId);
            XMLHelper.CreateSingleElement(rootnode, "OperatorDeptId", this.OperatorDeptId);
            XMLHelper.CreateSingleElement(rootnode, "HospitalId", this.HospitalId);
            XMLHelper.CreateSingleElement(rootnode, "SettleId", this.SettleId.ToString());
            XMLHelper.CreateSingleElement(rootnode, "InvalidCode", this.InvalidCode);
            XMLHelper.CreateSingleElement(rootnode, "WorkstationId", this.WorkstationId.ToString());
            XMLHelper.CreateSingleElement(rootnode, "Memo", this.Memo);
            XMLHelper.CreateSingleElement(rootnode, "NewCode", this.NewCode);
            // Times use a fixed pattern, but numbers use culture-dependent ToString. A round trip
            // therefore holds only when both methods run under the same culture.
            XMLHelper.CreateSingleElement(rootnode, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootnode, "TallyTime", this.TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootnode, "TallySerial", this.TallySerial.ToString());
            XMLHelper.CreateSingleElement(rootnode, "TallyTimeDept", this.TallyTimeDept.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootnode, "TallySerialDept", this.TallySerialDept.ToString());
            XMLHelper.CreateSingleElement(rootnode, "TallyTimeFinance", this.TallyTimeFinance.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootnode, "TallySerialFinance", this.TallySerialFinance.ToString());
            return xmldoc;
        }


        /// <summary>
        /// 使用XML初始化类
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // This lookup runs before the try. A null xmldoc throws here without the wrapper
            // message, whereas a missing root only surfaces inside the try.
            XmlNode rootnode = xmldoc.SelectSingleNode("/root");
            try
            {
                this.AutoId = decimal.Parse(rootnode.SelectSingleNode("AutoId").InnerText);
                this.OperatorId = rootnode.SelectSingleNode("OperatorId").InnerText;
                this.OperatorDeptId = rootnode.SelectSingleNode("OperatorDeptId").InnerText;
                this.HospitalId = rootnode.SelectSingleNode("HospitalId").InnerText;
                this.SettleId = decimal.Parse(rootnode.SelectSingleNode("SettleId").InnerText);
                this.InvalidCode = rootnode.SelectSingleNode("InvalidCode").InnerText;
                // If WorkstationId fails to parse, AutoId through InvalidCode have already been
                // replaced. The object then mixes those new values with the old values of the
                // remaining properties.
                this.WorkstationId = int.Parse(rootnode.SelectSingleNode("WorkstationId").InnerText);
                this.Memo = rootnode.SelectSingleNode("Memo").InnerText;
                this.NewCode = rootnode.SelectSingleNode("NewCode").InnerText;
                // ParseExact with a null provider uses the current culture and demands the exact
                // pattern. Trailing fractional seconds, or a date with no time part, throws.
                this.CreateTime = DateTime.ParseExact(rootnode.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.TallyTime = DateTime.ParseExact(rootnode.SelectSingleNode("TallyTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.TallySerial = decimal.Parse(rootnode.SelectSingleNode("TallySerial").InnerText);
                this.TallyTimeDept = DateTime.ParseExact(rootnode.SelectSingleNode("TallyTimeDept").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.TallySerialDept = decimal.Parse(rootnode.SelectSingleNode("TallySerialDept").InnerText);
                this.TallyTimeFinance = DateTime.ParseExact(rootnode.SelectSingleNode("TallyTimeFinance").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.TallySerialFinance = decimal.Parse(rootnode.SelectSingleNode("TallySerialFinance").InnerText);
            }
            catch
            {
                // The catch has no filter, so FormatException, OverflowException and
                // NullReferenceException all become this single message, with no inner exception.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Success is always reported as true. A caller that tests the result for false will
            // never see that value.
            return true;
        }
    }
}

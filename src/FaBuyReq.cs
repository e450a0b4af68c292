/*
 * Holds one fa_buy_req row as plain properties and converts it to and from a flat XML document.
 * ToXML writes each property as a child element of a single root element, turning numbers into
 * text with ToString and dates with a fixed pattern. InitByXML looks up the same element names
 * under root and parses the text back into the properties. The two methods share only the element
 * names and the date pattern, so renaming an element or changing the pattern on one side stops the
 * other side from reading its documents. Values are stored as given, and no check links one field
 * to another.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 表名：fa_buy_req
    /// 说明：同时实现了XML创建和XML初始化类的功能
    /// 创建日期：2017-07-24
    /// </summary>
    public class FaBuyReq
    {
        /// <summary>
        /// 申请ID(主键)
        /// </summary>
        private decimal req_id;
        /// <summary>
        /// Written as the ReqId element with decimal.ToString and read back with decimal.Parse,
        /// which keeps the scale. In a culture with a dot separator, 5.00 is written as "5.00" and
        /// reads back as 5.00, not 5.
        /// </summary>
        public decimal ReqId
        {
            get { return req_id; }
            set { req_id = value; }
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
        /// 申请单号
        /// </summary>
        private string req_code;
        public string ReqCode
        {
            get { return req_code; }
            set { req_code = value; }
        }
        /// <summary>
        /// 申请时间
        /// </summary>
        private DateTime create_time;
        /// <summary>
        /// The date pattern keeps whole seconds only. A value carrying 750 ms reads back through
        /// InitByXML with 0 ms, so comparing it to the original for equality fails.
        /// </summary>
        public DateTime CreateTime
        {
            get { return create_time; }
            set { create_time = value; }
        }
        /// <summary>
        /// 设备分类编号
        /// </summary>
        private string fa_class_code;
        public string FaClassCode
        {
            get { return fa_class_code; }
            set { fa_class_code = value; }
        }
        /// <summary>
        /// 设备名称
        /// </summary>
        private string fa_name;
        public string FaName
        {
            get { return fa_name; }
            set { fa_name = value; }
        }
        /// <summary>
        /// 规格
        /// </summary>
        private string spec;
        public string Spec
        {
            get { return spec; }
            set { spec = value; }
        }
        /// <summary>
        /// 数量
        /// </summary>
        private decimal quantity;
        public decimal Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }
        /// <summary>
        /// 单位
        /// </summary>
        private string unit;
        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }
        /// <summary>
        /// 价格
        /// </summary>
        private decimal price;
        public decimal Price
        {
            get { return price; }
            set { price = value; }
        }
        /// <summary>
        /// 金额
        /// </summary>
        private decimal amount;
        /// <summary>
        /// Amount is stored independently of Price and Quantity, and neither the setter nor ToXML
        /// recomputes it. Setting Quantity to 3 and Price to 2.5 leaves Amount at whatever was last
        /// assigned, which is 0 by default.
        /// </summary>
        public decimal Amount
        {
            get { return amount; }
            set { amount = value; }
        }
        /// <summary>
        /// 设备厂家
        /// </summary>
        private decimal firm_id;
        public decimal FirmId
        {
            get { return firm_id; }
            set { firm_id = value; }
        }
        /// <summary>
        /// 用途
        /// </summary>
        private int fa_use;
        /// <summary>
        /// Read back with int.Parse, so text with a decimal point, or a value beyond Int32 range
        /// such as 3000000000, makes InitByXML throw.
        /// </summary>
        public int FaUse
        {
            get { return fa_use; }
            set { fa_use = value; }
        }
        /// <summary>
        /// 详细用途
        /// </summary>
        private string detailed_use;
        public string DetailedUse
        {
            get { return detailed_use; }
            set { detailed_use = value; }
        }
        /// <summary>
        /// 申请科室ID
        /// </summary>
        private string req_dept_id;
        public string ReqDeptId
        {
            get { return req_dept_id; }
            set { req_dept_id = value; }
        }
        /// <summary>
        /// 申请人
        /// </summary>
        private string req_user_sys_id;
        public string ReqUserSysId
        {
            get { return req_user_sys_id; }
            set { req_user_sys_id = value; }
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
        /// 审核人系统标识
        /// </summary>
        private string exam_user_sys_id;
        public string ExamUserSysId
        {
            get { return exam_user_sys_id; }
            set { exam_user_sys_id = value; }
        }
        /// <summary>
        /// 审核时间
        /// </summary>
        private DateTime exam_time;
        /// <summary>
        /// An unset DateTime holds DateTime.MinValue. ToXML still formats it and passes it on, and
        /// InitByXML parses the same text back to MinValue, so an exam time that never happened
        /// round-trips as that minimum value.
        /// </summary>
        public DateTime ExamTime
        {
            get { return exam_time; }
            set { exam_time = value; }
        }
        /// <summary>
        /// 创建采购单时间
        /// </summary>
        private DateTime create_buy_order_time;
        public DateTime CreateBuyOrderTime
        {
            get { return create_buy_order_time; }
            set { create_buy_order_time = value; }
        }
        /// <summary>
        /// 申请单状态
        /// </summary>
        private int req_status;
        public int ReqStatus
        {
            get { return req_status; }
            set { req_status = value; }
        }
        

        /// <summary>
        /// 将实体类转化为XML
        /// </summary>
        /// <returns>返回XmlDocument实体类</returns>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            // The declaration is version 1.0 with utf-8 encoding. The null standalone argument
            // leaves the standalone attribute out.
            XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            // The root is found again through the absolute path /root, which is the same path
            // InitByXML reads from.
            XmlNode rootnode = xmldoc.SelectSingleNode("/root");
            // Parameterless ToString follows the current culture, and so does decimal.Parse in
            // InitByXML. A document written and read under cultures with different decimal
            // separators may therefore fail to load or load different numbers.
            XMLHelper.CreateSingleElement(rootnode, "ReqId", this.ReqId.ToString());
            XMLHelper.CreateSingleElement(rootnode, "HospitalId", this.HospitalId);
            XMLHelper.CreateSingleElement(rootnode, "ReqCode", this.ReqCode);
            // The hyphens in the pattern are literal, but the colon is the culture's time
            // separator. ParseExact in InitByXML uses the same pattern with a null provider, which
            // means the current culture.
            XMLHelper.CreateSingleElement(rootnode, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootnode, "FaClassCode", this.FaClassCode);
            XMLHelper.CreateSingleElement(rootnode, "FaName", this.FaName);
            XMLHelper.CreateSingleElement(rootnode, "Spec", this.Spec);
            XMLHelper.CreateSingleElement(rootnode, "Quantity", this.Quantity.ToString());
            XMLHelper.CreateSingleElement(rootnode, "Unit", this.Unit);
            XMLHelper.CreateSingleElement(rootnode, "Price", this.Price.ToString());
            XMLHelper.CreateSingleElement(rootnode, "Amount", this.Amount.ToString());
            XMLHelper.CreateSingleElement(rootnode, "FirmId", this.FirmId.ToString());
            XMLHelper.CreateSingleElement(rootnode, "FaUse", this.FaUse.ToString());
            XMLHelper.CreateSingleElement(rootnode, "DetailedUse", this.DetailedUse);
            XMLHelper.CreateSingleElement(rootnode, "ReqDeptId", this.ReqDeptId);
            XMLHelper.CreateSingleElement(rootnode, "ReqUserSysId", this.ReqUserSysId);
            XMLHelper.CreateSingleElement(rootnode, "OperatorId", this.OperatorId);
            XMLHelper.CreateSingleElement(rootnode, "ExamUserSysId", this.ExamUserSysId);
            XMLHelper.CreateSingleElement(rootnode, "ExamTime", this.ExamTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootnode, "CreateBuyOrderTime", this.CreateBuyOrderTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootnode, "ReqStatus", this.ReqStatus.ToString());
            return xmldoc;
        }


        /// <summary>
        /// 使用XML初始化类
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // This lookup sits outside the try. A null xmldoc throws a NullReferenceException here
            // without the wrapper message. A document with no root element instead yields null
            // here and fails inside the try on the first child lookup.
            XmlNode rootnode = xmldoc.SelectSingleNode("/root");
            // Properties are assigned one at a time in this order. When a later element is missing
            // or unparsable, the earlier properties have already been overwritten, and the object
            // is left half-initialized.
            try
            {
                // A missing child makes SelectSingleNode return null, and reading InnerText then
                // throws. An empty element gives an empty string, which decimal.Parse rejects but
                // string properties simply take. Extra elements are ignored, and where an element
                // is duplicated only the first counts.
                this.ReqId = decimal.Parse(rootnode.SelectSingleNode("ReqId").InnerText);
                this.HospitalId = rootnode.SelectSingleNode("HospitalId").InnerText;
                this.ReqCode = rootnode.SelectSingleNode("ReqCode").InnerText;
                this.CreateTime = DateTime.ParseExact(rootnode.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.FaClassCode = rootnode.SelectSingleNode("FaClassCode").InnerText;
                this.FaName = rootnode.SelectSingleNode("FaName").InnerText;
                this.Spec = rootnode.SelectSingleNode("Spec").InnerText;
                this.Quantity = decimal.Parse(rootnode.SelectSingleNode("Quantity").InnerText);
                this.Unit = rootnode.SelectSingleNode("Unit").InnerText;
                this.Price = decimal.Parse(rootnode.SelectSingleNode("Price").InnerText);
                this.Amount = decimal.Parse(rootnode.SelectSingleNode("Amount").InnerText);
                this.FirmId = decimal.Parse(rootnode.SelectSingleNode("FirmId").InnerText);
                this.FaUse = int.Parse(rootnode.SelectSingleNode("FaUse").InnerText);
                this.DetailedUse = rootnode.SelectSingleNode("DetailedUse").InnerText;
                this.ReqDeptId = rootnode.SelectSingleNode("ReqDeptId").InnerText;
                this.ReqUserSysId = rootnode.SelectSingleNode("ReqUserSysId").InnerText;
                this.OperatorId = rootnode.SelectSingleNode("OperatorId").InnerText;
                this.ExamUserSysId = rootnode.SelectSingleNode("ExamUserSysId").InnerText;
                this.ExamTime = DateTime.ParseExact(rootnode.SelectSingleNode("ExamTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.CreateBuyOrderTime = DateTime.ParseExact(rootnode.SelectSingleNode("CreateBuyOrderTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.ReqStatus = int.Parse(rootnode.SelectSingleNode("ReqStatus").InnerText);
                
            }
            catch
            {
                // Every failure inside the try becomes this one message, whether it is a missing
                // node, a format error or an overflow. No inner exception is attached, so the
                // original cause is not passed on to the caller.
                throw new Exception("使用XML初始化实体类失败");
            }
           
            // Reached only when every assignment has succeeded. The method never returns false, so
            // failure is signalled only by the exception.
            return true;
        }
        

    }
}

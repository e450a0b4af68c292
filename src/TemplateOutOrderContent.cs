/*
 * Holds one order line of a template as plain properties and converts it to and from a flat XML
 * document. ToXML writes every property as a child element of a single root, turning numbers to
 * text with ToString in the current culture. InitByXML finds the elements by name and reads them
 * back with the matching Parse calls. Element names and the type used for each have to agree on
 * both sides: a rename breaks the read, and so does a decimal written where int.Parse reads it, as
 * with "1.5".
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// Description: 门诊医嘱模板明细
    /// Version: A331
    /// Date: 2013/05/29 14:53:30
    /// </summary>
    [Serializable()]
    public class TemplateOutOrderContent
    {
        /// <summary>
        /// Backing fields. Until they are set, ids and amounts hold 0 and strings hold null.
        /// </summary>
        private decimal _AutoId;
        private decimal _TemplateId;
        private decimal _OrderMainId;
        private string _OrderCode;
        private decimal _ChargePrice;
        private decimal _DrugSpecId;
        private string _Spec;
        private int _OrderSpecial;
        private int _OrderProp;
        private string _OrderName;
        private decimal _Dosage;
        private string _DosageUnit;
        private int _UsageId;
        private int _FrequencyId;
        private decimal _GetQuantity;
        private string _GetUnit;
        private string _Memo;
        private decimal _Speed;
        private string _SpeedText;
        private string _ExeDeptId;
        private int _DaysCount;
        private int _SetCount;
        private int _RecipeId;


        /// <summary>
        /// 自动ID
        /// </summary>
        public decimal AutoId
        {
            get { return _AutoId; }
            set { _AutoId = value; }
        }
        /// <summary>
        /// 门诊医嘱模板ID
        /// </summary>
        public decimal TemplateId
        {
            get { return _TemplateId; }
            set { _TemplateId = value; }
        }
        /// <summary>
        /// 门诊医嘱主表ID
        /// </summary>
        public decimal OrderMainId
        {
            get { return _OrderMainId; }
            set { _OrderMainId = value; }
        }
        /// <summary>
        /// 药品或项目代码
        /// </summary>
        public string OrderCode
        {
            get { return _OrderCode; }
            set { _OrderCode = value; }
        }

        /// <summary>
        /// 医嘱收费项目单价
        /// </summary>
        public decimal ChargePrice
        {
            get { return _ChargePrice; }
            set { _ChargePrice = value; }
        }
        /// <summary>
        /// 药品规格ID
        /// </summary>
        public decimal DrugSpecId
        {
            get { return _DrugSpecId; }
            set { _DrugSpecId = value; }
        }
        /// <summary>
        /// 医嘱项目规格
        /// </summary>
        public string Spec
        {
            get { return _Spec; }
            set { _Spec = value; }
        }
        /// <summary>
        /// 特殊项目标志
        /// </summary>
        public int OrderSpecial
        {
            get { return _OrderSpecial; }
            set { _OrderSpecial = value; }
        }
        /// <summary>
        /// 0=药品    1=诊疗    2=护理   
        /// </summary>
        public int OrderProp
        {
            // Any int is accepted; nothing here checks the value against the codes listed above.
            get { return _OrderProp; }
            set { _OrderProp = value; }
        }
        /// <summary>
        /// 医嘱名称
        /// </summary>
        public string OrderName
        {
            get { return _OrderName; }
            set { _OrderName = value; }
        }
        /// <summary>
        /// 药品剂量
        /// </summary>
        public decimal Dosage
        {
            // Dosage, GetQuantity and Speed keep their scale through XML: 0.250 is written as
            // "0.250" with the current culture's separator and parsed back as 0.250.
            get { return _Dosage; }
            set { _Dosage = value; }
        }
        /// <summary>
        /// 药品剂量单位
        /// </summary>
        public string DosageUnit
        {
            get { return _DosageUnit; }
            set { _DosageUnit = value; }
        }
        /// <summary>
        /// 用法
        /// </summary>
        public int UsageId
        {
            get { return _UsageId; }
            set { _UsageId = value; }
        }
        /// <summary>
        /// 用药频次
        /// </summary>
        public int FrequencyId
        {
            get { return _FrequencyId; }
            set { _FrequencyId = value; }
        }
        /// <summary>
        /// 每日领药数量
        /// </summary>
        public decimal GetQuantity
        {
            get { return _GetQuantity; }
            set { _GetQuantity = value; }
        }
        /// <summary>
        /// 每日领药单位
        /// </summary>
        public string GetUnit
        {
            get { return _GetUnit; }
            set { _GetUnit = value; }
        }
        /// <summary>
        /// 医嘱备注
        /// </summary>
        public string Memo
        {
            get { return _Memo; }
            set { _Memo = value; }
        }
        /// <summary>
        /// 药品滴速
        /// </summary>
        public decimal Speed
        {
            // Speed and SpeedText are stored separately, and neither is derived from the other
            // here.
            get { return _Speed; }
            set { _Speed = value; }
        }
        /// <summary>
        /// 滴速
        /// </summary>
        public string SpeedText
        {
            get { return _SpeedText; }
            set { _SpeedText = value; }
        }
        /// <summary>
        /// 执行科室
        /// </summary>
        public string ExeDeptId
        {
            get { return _ExeDeptId; }
            set { _ExeDeptId = value; }
        }
        /// <summary>
        /// 执行天数
        /// </summary>
        public int DaysCount
        {
            // DaysCount and SetCount are independent ints; nothing here ties SetCount to DaysCount
            // or FrequencyId.
            get { return _DaysCount; }
            set { _DaysCount = value; }
        }
        /// <summary>
        /// 执行次数
        /// </summary>
        public int SetCount
        {
            get { return _SetCount; }
            set { _SetCount = value; }
        }
        /// <summary>
        /// 处方号
        /// </summary>
        public int RecipeId
        {
            get { return _RecipeId; }
            set { _RecipeId = value; }
        }

        /// <summary>
        /// 转换为XML
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            //添加XML头
            XmlDocument xmldoc = new XmlDocument();
            // The declaration must be the first node of the document, so it is appended before the
            // root element.
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));

            // Found again by XPath to act as the parent for every property element below.
            XmlNode root = xmldoc.SelectSingleNode("/root");

            // Written in property order, but InitByXML looks each element up by name, so the order
            // does not affect parsing.
            XMLHelper.CreateSingleElement(root, "AutoId", this.AutoId.ToString());
            XMLHelper.CreateSingleElement(root, "TemplateId", this.TemplateId.ToString());
            XMLHelper.CreateSingleElement(root, "OrderMainId", this.OrderMainId.ToString());
            // String properties go in without conversion, so their element text is exactly the
            // stored value.
            XMLHelper.CreateSingleElement(root, "OrderCode", this.OrderCode);
            XMLHelper.CreateSingleElement(root, "ChargePrice", this.ChargePrice.ToString());
            XMLHelper.CreateSingleElement(root, "DrugSpecId", this.DrugSpecId.ToString());
            XMLHelper.CreateSingleElement(root, "Spec", this.Spec);
            XMLHelper.CreateSingleElement(root, "OrderSpecial", this.OrderSpecial.ToString());
            XMLHelper.CreateSingleElement(root, "OrderProp", this.OrderProp.ToString());
            XMLHelper.CreateSingleElement(root, "OrderName", this.OrderName);
            XMLHelper.CreateSingleElement(root, "Dosage", this.Dosage.ToString());
            XMLHelper.CreateSingleElement(root, "DosageUnit", this.DosageUnit);
            XMLHelper.CreateSingleElement(root, "UsageId", this.UsageId.ToString());
            XMLHelper.CreateSingleElement(root, "FrequencyId", this.FrequencyId.ToString());
            XMLHelper.CreateSingleElement(root, "GetQuantity", this.GetQuantity.ToString());
            XMLHelper.CreateSingleElement(root, "GetUnit", this.GetUnit);
            XMLHelper.CreateSingleElement(root, "Memo", this.Memo);
            XMLHelper.CreateSingleElement(root, "Speed", this.Speed.ToString());
            XMLHelper.CreateSingleElement(root, "SpeedText", this.SpeedText);
            XMLHelper.CreateSingleElement(root, "ExeDeptId", this.ExeDeptId);
            XMLHelper.CreateSingleElement(root, "DaysCount", this.DaysCount.ToString());
            XMLHelper.CreateSingleElement(root, "SetCount", this.SetCount.ToString());
            XMLHelper.CreateSingleElement(root, "RecipeId", this.RecipeId.ToString());
            return xmldoc;
        }
        /// <summary>
        /// 用XML初始化实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // This lookup is outside the try, so a null xmldoc throws NullReferenceException
            // unwrapped. A missing /root leaves root null, which then fails inside the try.
            XmlNode root = xmldoc.SelectSingleNode("/root");

            // A missing element (null node, then InnerText), a malformed number or an int out of
            // range all fall into the catch below.
            try
            {
                // Assignments run in order, so a failure part-way leaves the earlier properties
                // already replaced and the later ones untouched.
                this.AutoId = decimal.Parse(root.SelectSingleNode("AutoId").InnerText);
                this.TemplateId = decimal.Parse(root.SelectSingleNode("TemplateId").InnerText);
                this.OrderMainId = decimal.Parse(root.SelectSingleNode("OrderMainId").InnerText);
                // An empty element gives "" here, not null.
                this.OrderCode = root.SelectSingleNode("OrderCode").InnerText;
                // Like the other decimal fields, this parses in the current culture. Text written
                // under one culture may fail to parse, or parse to another value, under a
                // different one.
                this.ChargePrice =decimal.Parse( root.SelectSingleNode("ChargePrice").InnerText);
                this.DrugSpecId = decimal.Parse(root.SelectSingleNode("DrugSpecId").InnerText);
                this.Spec = root.SelectSingleNode("Spec").InnerText;
                // int.Parse rejects "1.0" and anything beyond 2147483647, so these elements must
                // hold whole numbers within int range.
                this.OrderSpecial = int.Parse(root.SelectSingleNode("OrderSpecial").InnerText);
                this.OrderProp = int.Parse(root.SelectSingleNode("OrderProp").InnerText);
                this.OrderName = root.SelectSingleNode("OrderName").InnerText;
                this.Dosage = decimal.Parse(root.SelectSingleNode("Dosage").InnerText);
                this.DosageUnit = root.SelectSingleNode("DosageUnit").InnerText;
                this.UsageId = int.Parse(root.SelectSingleNode("UsageId").InnerText);
                this.FrequencyId = int.Parse(root.SelectSingleNode("FrequencyId").InnerText);
                this.GetQuantity = decimal.Parse(root.SelectSingleNode("GetQuantity").InnerText);
                this.GetUnit = root.SelectSingleNode("GetUnit").InnerText;
                this.Memo = root.SelectSingleNode("Memo").InnerText;
                this.Speed = decimal.Parse(root.SelectSingleNode("Speed").InnerText);
                this.SpeedText = root.SelectSingleNode("SpeedText").InnerText;
                this.ExeDeptId = root.SelectSingleNode("ExeDeptId").InnerText;
                this.DaysCount = int.Parse(root.SelectSingleNode("DaysCount").InnerText);
                this.SetCount = int.Parse(root.SelectSingleNode("SetCount").InnerText);
                this.RecipeId = int.Parse(root.SelectSingleNode("RecipeId").InnerText);
            }
            catch
            {
                // The original exception is not kept as an inner exception, so callers learn only
                // that initialisation failed, not which element caused it.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Reached only when every element parsed; this method never returns false.
            return true;
        }
    }
}

/*
 * Holds twenty-five values for a template order entry (ids, codes, dosage, quantity, speed, flags
 * and dispense fields) and converts them to and from a flat XML document whose root element has
 * one child per property. It derives from no dictionary base, so it has no DictType, Id or Name of
 * its own. ToXML and InitByXML form a pair: every element written by one is required by the other
 * under the same name. Adding or renaming a property therefore means changing both methods
 * together.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    public class TemplateInOrderContent
    {
        #region 属性
        /// <summary>
        /// Until set or loaded, Decimal and Int32 fields hold 0, Booleans false and Strings null.
        /// </summary>
        private Decimal _AutoId;
        private Decimal _TemplateId;
        private Decimal _OrderMainId;
        private String _OrderCode;
        private Decimal _ChargePrice;
        private Decimal _DrugSpecId;
        private String _Spec;
        private Int32 _OrderSpecial;
        private Int32 _OrderProp;
        private String _OrderName;
        private Decimal _Dosage;
        private String _DosageUnit;
        private Int32 _UsageId;
        private Int32 _FrequencyId;
        private Decimal _GetQuantity;
        private String _GetUnit;
        private String _Memo;
        /// <summary>
        /// Speed and SpeedText are stored independently; nothing here derives one from the other.
        /// </summary>
        private Decimal _Speed;
        private String _SpeedText;
        private Boolean _IsTakemed;
        private Boolean _IsContinued;
        private Boolean _IsNoncom;
        private String _ExeDeptId;
        private Int32 _DispenseId;
        private Int32 _Pairs;

        public decimal AutoId
        {
            get { return _AutoId; }
            set { _AutoId = value; }
        }
        public decimal TemplateId
        {
            get { return _TemplateId; }
            set { _TemplateId = value; }
        }
        public decimal OrderMainId
        {
            get { return _OrderMainId; }
            set { _OrderMainId = value; }
        }
        public String OrderCode
        {
            get { return _OrderCode; }
            set { _OrderCode = value; }
        }
        public decimal ChargePrice
        {
            get { return _ChargePrice; }
            set { _ChargePrice = value; }
        }
        public decimal DrugSpecId
        {
            get { return _DrugSpecId; }
            set { _DrugSpecId = value; }
        }
        public String Spec
        {
            get { return _Spec; }
            set { _Spec = value; }
        }
        public Int32 OrderSpecial
        {
            get { return _OrderSpecial; }
            set { _OrderSpecial = value; }
        }
        public Int32 OrderProp
        {
            get { return _OrderProp; }
            set { _OrderProp = value; }
        }
        public String OrderName
        {
            get { return _OrderName; }
            set { _OrderName = value; }
        }
        public decimal Dosage
        {
            get { return _Dosage; }
            set { _Dosage = value; }
        }
        public String DosageUnit
        {
            get { return _DosageUnit; }
            set { _DosageUnit = value; }
        }
        public Int32 UsageId
        {
            get { return _UsageId; }
            set { _UsageId = value; }
        }
        public Int32 FrequencyId
        {
            get { return _FrequencyId; }
            set { _FrequencyId = value; }
        }
        public decimal GetQuantity
        {
            get { return _GetQuantity; }
            set { _GetQuantity = value; }
        }
        public String GetUnit
        {
            get { return _GetUnit; }
            set { _GetUnit = value; }
        }
        public String Memo
        {
            get { return _Memo; }
            set { _Memo = value; }
        }
        public decimal Speed
        {
            get { return _Speed; }
            set { _Speed = value; }
        }
        public String SpeedText
        {
            get { return _SpeedText; }
            set { _SpeedText = value; }
        }
        public Boolean IsTakemed
        {
            get { return _IsTakemed; }
            set { _IsTakemed = value; }
        }
        public Boolean IsContinued
        {
            get { return _IsContinued; }
            set { _IsContinued = value; }
        }
        public Boolean IsNoncom
        {
            get { return _IsNoncom; }
            set { _IsNoncom = value; }
        }
        public String ExeDeptId
        {
            get { return _ExeDeptId; }
            set { _ExeDeptId = value; }
        }
        public Int32 DispenseId
        {
            get { return _DispenseId; }
            set { _DispenseId = value; }
        }
        public Int32 Pairs
        {
            get { return _Pairs; }
            set { _Pairs = value; }
        }
        #endregion

        public XmlDocument ToXML()
        {            
            // Creates a fresh document on each call and does not change the object itself.
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            // The declaration is appended before the root because it may only be the first node of
            // the document.
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));

            // SelectSingleNode finds the root just appended, and every property becomes a direct
            // child of it in this order.
            XmlNode node = xmldoc.SelectSingleNode("/root");
            // Numbers use the default ToString, so a Decimal keeps its scale in the text. For
            // example, ChargePrice 12.50m is written as "12.50" and parses back to 12.50m.
            XMLHelper.CreateSingleElement(node, "AutoId", this.AutoId.ToString());
            XMLHelper.CreateSingleElement(node, "TemplateId", this.TemplateId.ToString());
            XMLHelper.CreateSingleElement(node, "OrderMainId", this.OrderMainId.ToString());
            // String properties are passed to XMLHelper.CreateSingleElement as they are, with no
            // null handling or trimming done here.
            XMLHelper.CreateSingleElement(node, "OrderCode", this.OrderCode);
            XMLHelper.CreateSingleElement(node, "ChargePrice", this.ChargePrice.ToString());
            XMLHelper.CreateSingleElement(node, "DrugSpecId", this.DrugSpecId.ToString());
            XMLHelper.CreateSingleElement(node, "Spec", this.Spec);
            XMLHelper.CreateSingleElement(node, "OrderSpecial", this.OrderSpecial.ToString());
            XMLHelper.CreateSingleElement(node, "OrderProp", this.OrderProp.ToString());
            XMLHelper.CreateSingleElement(node, "OrderName", this.OrderName);
            XMLHelper.CreateSingleElement(node, "Dosage", this.Dosage.ToString());
            XMLHelper.CreateSingleElement(node, "DosageUnit", this.DosageUnit);
            XMLHelper.CreateSingleElement(node, "UsageId", this.UsageId.ToString());
            XMLHelper.CreateSingleElement(node, "FrequencyId", this.FrequencyId.ToString());
            XMLHelper.CreateSingleElement(node, "GetQuantity", this.GetQuantity.ToString());
            XMLHelper.CreateSingleElement(node, "GetUnit", this.GetUnit);
            XMLHelper.CreateSingleElement(node, "Memo", this.Memo);
            XMLHelper.CreateSingleElement(node, "Speed", this.Speed.ToString());
            XMLHelper.CreateSingleElement(node, "SpeedText", this.SpeedText);
            // The three flags are written as "1" or "0", the only values InitByXML tells apart.
            XMLHelper.CreateSingleElement(node, "IsTakemed", this.IsTakemed ? "1" : "0");
            XMLHelper.CreateSingleElement(node, "IsContinued", this.IsContinued ? "1" : "0");
            XMLHelper.CreateSingleElement(node, "IsNoncom", this.IsNoncom ? "1" : "0");
            XMLHelper.CreateSingleElement(node, "ExeDeptId", this.ExeDeptId);
            XMLHelper.CreateSingleElement(node, "DispenseId", this.DispenseId.ToString());
            XMLHelper.CreateSingleElement(node, "Pairs", this.Pairs.ToString());
            return xmldoc;
        }

        public Boolean InitByXML(XmlDocument xmldoc)
        {
            // If the document has no /root element, xmlnode is null and the first lookup inside
            // the try fails. The caller then receives the generic Exception rather than a
            // NullReferenceException.
            XmlNode xmlnode = xmldoc.SelectSingleNode("/root");
            try
            {
                // Parsing runs in this fixed order and assigns as it goes. If, say, Dosage fails
                // to parse, the first ten properties already hold the new values, while Dosage and
                // everything after it keep their old ones.
                this.AutoId = Decimal.Parse(xmlnode.SelectSingleNode("AutoId").InnerText);
                this.TemplateId = Decimal.Parse(xmlnode.SelectSingleNode("TemplateId").InnerText);
                this.OrderMainId = Decimal.Parse(xmlnode.SelectSingleNode("OrderMainId").InnerText);
                this.OrderCode = xmlnode.SelectSingleNode("OrderCode").InnerText;
                // Decimal.Parse uses the current culture, so text written under a culture with a
                // different decimal separator may fail or yield a different value.
                this.ChargePrice = Decimal.Parse(xmlnode.SelectSingleNode("ChargePrice").InnerText);
                this.DrugSpecId = Decimal.Parse(xmlnode.SelectSingleNode("DrugSpecId").InnerText);
                this.Spec = xmlnode.SelectSingleNode("Spec").InnerText;
                // Every numeric element needs a number, because Int32.Parse and Decimal.Parse
                // reject empty text.
                this.OrderSpecial = Int32.Parse(xmlnode.SelectSingleNode("OrderSpecial").InnerText);
                this.OrderProp = Int32.Parse(xmlnode.SelectSingleNode("OrderProp").InnerText);
                this.OrderName = xmlnode.SelectSingleNode("OrderName").InnerText;
                this.Dosage = Decimal.Parse(xmlnode.SelectSingleNode("Dosage").InnerText);
                this.DosageUnit = xmlnode.SelectSingleNode("DosageUnit").InnerText;
                this.UsageId = Int32.Parse(xmlnode.SelectSingleNode("UsageId").InnerText);
                this.FrequencyId = Int32.Parse(xmlnode.SelectSingleNode("FrequencyId").InnerText);
                this.GetQuantity = Decimal.Parse(xmlnode.SelectSingleNode("GetQuantity").InnerText);
                this.GetUnit = xmlnode.SelectSingleNode("GetUnit").InnerText;
                // Text fields take InnerText as is, so an empty element gives an empty string
                // rather than null.
                this.Memo = xmlnode.SelectSingleNode("Memo").InnerText;
                this.Speed = Decimal.Parse(xmlnode.SelectSingleNode("Speed").InnerText);
                this.SpeedText = xmlnode.SelectSingleNode("SpeedText").InnerText;
                // Only the exact text "1" yields true; "true", "yes" or empty text give false.
                this.IsTakemed = xmlnode.SelectSingleNode("IsTakemed").InnerText == "1" ? true : false;
                this.IsContinued = xmlnode.SelectSingleNode("IsContinued").InnerText == "1" ? true : false;
                this.IsNoncom = xmlnode.SelectSingleNode("IsNoncom").InnerText == "1" ? true : false;
                this.ExeDeptId = xmlnode.SelectSingleNode("ExeDeptId").InnerText;
                this.DispenseId = Int32.Parse(xmlnode.SelectSingleNode("DispenseId").InnerText);
                this.Pairs = Int32.Parse(xmlnode.SelectSingleNode("Pairs").InnerText);
            }
            catch
            {
                // Every kind of failure above is replaced by this one Exception with a fixed
                // message, so callers see the same message whatever element failed.
                throw new Exception("使用XML初始化实体类失败");
            }

            // Reaching here means all twenty-five properties were loaded, so the return value is
            // always true.
            return true;
        }
    }
}

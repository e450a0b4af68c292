/*
 * Holds one drug dictionary record as plain properties and converts it to and from a flat XML
 * document. ToXML builds a new document with a declaration and a single root element, then adds
 * one child element per property. InitByXML finds that root and reads each child back by name, so
 * the two methods must stay in step on element names and text formats. Numbers are written with
 * ToString and read with Parse, and booleans are encoded as "1" or "0". Each ToXML call returns a
 * fresh document, and no state is shared between calls.
 */
using System;
using ZYUtilTools;
using System.Xml;

namespace SelbeNo.DICT
{
    /// <summary>
    /// Every property is a plain get/set over its own backing field with no validation, so any
    /// value is accepted, including null strings and negative ids.
    /// </summary>
    public class DrugInfo
    {
        /// <summary>
        /// DrugId is a decimal rather than an int, so ToXML writes it with decimal.ToString and
        /// InitByXML reads it with decimal.Parse; changing its type means changing both places.
        /// </summary>
        private decimal drugId;
        public decimal DrugId { get { return drugId; } set { drugId = value; } }
        private string drugCode;
        public string DrugCode { get { return drugCode; } set { drugCode = value; } }
        private string drugName;
        public string DrugName { get { return drugName; } set { drugName = value; } }
        /// <summary>
        /// DrugClassId is held as text and copied verbatim to and from XML, unlike the int ids that
        /// go through int.Parse.
        /// </summary>
        private string drugClassId;
        public string DrugClassId { get { return drugClassId; } set { drugClassId = value; } }
        private string drugSpec;
        public string DrugSpec { get { return drugSpec; } set { drugSpec = value; } }
        private int measureUnitId;
        public int MeasureUnitId { get { return measureUnitId; } set { measureUnitId = value; } }
        private int doseUnitId;
        public int DoseUnitId { get { return doseUnitId; } set { doseUnitId = value; } }
        private int drugToxiPropertyId;
        public int DrugToxiPropertyId { get { return drugToxiPropertyId; } set { drugToxiPropertyId = value; } }
        private int drugFormId;
        public int DrugFormId { get { return drugFormId; } set { drugFormId = value; } }
        private decimal dosePerUnit;
        public decimal DosePerUnit { get { return dosePerUnit; } set { dosePerUnit = value; } }
        private string inputCode;
        public string InputCode { get { return inputCode; } set { inputCode = value; } }
        /// <summary>
        /// IsInvalid is an int here, not a bool like the flags below, so it is written as its
        /// number and parsed with int.Parse; a value such as 2 survives the round trip, which the
        /// bool flags cannot express.
        /// </summary>
        private int isInvalid;
        public int IsInvalid { get { return isInvalid; } set { isInvalid = value; } }
        private int usageId;
        public int UsageId { get { return usageId; } set { usageId = value; } }
        private int chargeType;
        public int ChargeType { get { return chargeType; } set { chargeType = value; } }
        private string exeDeptId;
        public string ExeDeptId { get { return exeDeptId; } set { exeDeptId = value; } }
        private decimal pharId;
        public decimal PharId { get { return pharId; } set { pharId = value; } }
        private string inExeDeptId;
        public string InExeDeptId { get { return inExeDeptId; } set { inExeDeptId = value; } }
        private int antibioticsGrade;
        public int AntibioticsGrade { get { return antibioticsGrade; } set { antibioticsGrade = value; } }
        /// <summary>
        /// Each bool flag is stored in XML as "1" for true and "0" for false.
        /// </summary>
        private bool isExpensive;
        public bool IsExpensive { get { return isExpensive; } set { isExpensive = value; } }
        private bool isPoison;
        public bool IsPoison { get { return isPoison; } set { isPoison = value; } }
        private bool isPsychotropic1;
        public bool IsPsychotropic1 { get { return isPsychotropic1; } set { isPsychotropic1 = value; } }
        private bool isPsychotropic2;
        public bool IsPsychotropic2 { get { return isPsychotropic2; } set { isPsychotropic2 = value; } }
        private bool isNationalSta;
        public bool IsNationalSta { get { return isNationalSta; } set { isNationalSta = value; } }
        private bool isProvSta;
        public bool IsProvSta { get { return isProvSta; } set { isProvSta = value; } }
        private bool isCitySta;
        public bool IsCitySta { get { return isCitySta; } set { isCitySta = value; } }
        private int usageDictId;
        public int UsageDictId { get { return usageDictId; } set { usageDictId = value; } }

        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            // The declaration is appended before the root because XmlDocument requires it to be
            // the first node; the root is then looked up again with the XPath /root.
            XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(dec);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = doc.SelectSingleNode("/root");
            // Elements are written in this order, but InitByXML looks each one up by name, so
            // order does not matter when reading. Adding a property means adding an element here
            // and a matching read in InitByXML.
            XMLHelper.CreateSingleElement(root, "DrugId", DrugId.ToString());
            XMLHelper.CreateSingleElement(root, "DrugCode", DrugCode);
            XMLHelper.CreateSingleElement(root, "DrugName", DrugName);
            XMLHelper.CreateSingleElement(root, "DrugClassId", DrugClassId);
            XMLHelper.CreateSingleElement(root, "DrugSpec", DrugSpec);
            XMLHelper.CreateSingleElement(root, "MeasureUnitId", MeasureUnitId.ToString());
            XMLHelper.CreateSingleElement(root, "DoseUnitId", DoseUnitId.ToString());
            XMLHelper.CreateSingleElement(root, "DrugToxiPropertyId", DrugToxiPropertyId.ToString());
            XMLHelper.CreateSingleElement(root, "DrugFormId", DrugFormId.ToString());
            // decimal.ToString uses the current culture, as does decimal.Parse in InitByXML. A
            // value such as 0.5 written as "0,5" under a comma-decimal culture therefore reads
            // back only under a culture with the same separator.
            XMLHelper.CreateSingleElement(root, "DosePerUnit", DosePerUnit.ToString());
            XMLHelper.CreateSingleElement(root, "InputCode", InputCode);
            XMLHelper.CreateSingleElement(root, "IsInvalid", IsInvalid.ToString());
            XMLHelper.CreateSingleElement(root, "UsageId", UsageId.ToString());
            XMLHelper.CreateSingleElement(root, "ChargeType", ChargeType.ToString());
            XMLHelper.CreateSingleElement(root, "ExeDeptId", ExeDeptId);
            XMLHelper.CreateSingleElement(root, "PharId", PharId.ToString());
            XMLHelper.CreateSingleElement(root, "InExeDeptId", InExeDeptId);
            XMLHelper.CreateSingleElement(root, "AntibioticsGrade", AntibioticsGrade.ToString());
            XMLHelper.CreateSingleElement(root, "IsExpensive", IsExpensive ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "IsPoison", IsPoison ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "IsPsychotropic1", IsPsychotropic1 ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "IsPsychotropic2", IsPsychotropic2 ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "IsNationalSta", IsNationalSta ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "IsProvSta", IsProvSta ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "IsCitySta", IsCitySta ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "UsageDictId", UsageDictId.ToString());
            return doc;
        }

        /// <summary>
        /// Restores every field that ToXML writes. Any missing element or text that cannot be
        /// parsed raises one generic exception, and the fields set before it stay changed.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // SelectSingleNode("/root") yields null if the document element is not named root; the
            // first lookup inside the try then throws and is turned into the generic exception. A
            // null xmldoc throws here instead, outside the try, and is not wrapped.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // Each child is found by name relative to root; when a name occurs twice, the
                // first match is used.
                this.DrugId = decimal.Parse(root.SelectSingleNode("DrugId").InnerText);
                this.DrugCode = root.SelectSingleNode("DrugCode").InnerText;
                this.DrugName = root.SelectSingleNode("DrugName").InnerText;
                this.DrugClassId = root.SelectSingleNode("DrugClassId").InnerText;
                this.DrugSpec = root.SelectSingleNode("DrugSpec").InnerText;
                this.MeasureUnitId = int.Parse(root.SelectSingleNode("MeasureUnitId").InnerText);
                this.DoseUnitId = int.Parse(root.SelectSingleNode("DoseUnitId").InnerText);
                this.DrugToxiPropertyId = int.Parse(root.SelectSingleNode("DrugToxiPropertyId").InnerText);
                this.DrugFormId = int.Parse(root.SelectSingleNode("DrugFormId").InnerText);
                this.DosePerUnit = decimal.Parse(root.SelectSingleNode("DosePerUnit").InnerText);
                this.InputCode = root.SelectSingleNode("InputCode").InnerText;
                this.IsInvalid = int.Parse(root.SelectSingleNode("IsInvalid").InnerText);
                this.UsageId = int.Parse(root.SelectSingleNode("UsageId").InnerText);
                this.ChargeType = int.Parse(root.SelectSingleNode("ChargeType").InnerText);
                this.ExeDeptId = root.SelectSingleNode("ExeDeptId").InnerText;
                this.InExeDeptId = root.SelectSingleNode("InExeDeptId").InnerText;
                this.PharId = decimal.Parse(root.SelectSingleNode("PharId").InnerText);
                this.AntibioticsGrade = int.Parse(root.SelectSingleNode("AntibioticsGrade").InnerText);
                // Only the exact text "1" gives true. "0", "true", " 1" or an empty element all
                // give false without raising an error, unlike the numeric fields.
                this.IsExpensive = root.SelectSingleNode("IsExpensive").InnerText == "1" ? true : false;
                this.IsPoison = root.SelectSingleNode("IsPoison").InnerText == "1" ? true : false;
                this.IsPsychotropic1 = root.SelectSingleNode("IsPsychotropic1").InnerText == "1" ? true : false;
                this.IsPsychotropic2 = root.SelectSingleNode("IsPsychotropic2").InnerText == "1" ? true : false;
                this.IsNationalSta = root.SelectSingleNode("IsNationalSta").InnerText == "1" ? true : false;
                this.IsProvSta = root.SelectSingleNode("IsProvSta").InnerText == "1" ? true : false;
                this.IsCitySta = root.SelectSingleNode("IsCitySta").InnerText == "1" ? true : false;
                this.UsageDictId = int.Parse(root.SelectSingleNode("UsageDictId").InnerText);
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            // Reaching this line means every field was read, so the method never returns false;
            // failure is reported only by the exception.
            return true;
        }
    }
}

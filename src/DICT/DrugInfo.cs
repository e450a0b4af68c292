using System;
using ZYUtilTools;
using System.Xml;

namespace SelbeNo.DICT
{
    /// <summary>
    /// Drug master record. It travels as a flat &lt;root&gt; XML document with one element per
    /// field.
    /// </summary>
    public class DrugInfo
    {
        private decimal bno;
        public decimal DrugId { get { return bno; } set { bno = value; } }
        private string bnp;
        public string DrugCode { get { return bnp; } set { bnp = value; } }
        private string bnq;
        public string DrugName { get { return bnq; } set { bnq = value; } }
        private string bnr;
        public string DrugClassId { get { return bnr; } set { bnr = value; } }
        private string bns;
        public string DrugSpec { get { return bns; } set { bns = value; } }
        private int bnt;
        public int MeasureUnitId { get { return bnt; } set { bnt = value; } }
        private int bnu;
        public int DoseUnitId { get { return bnu; } set { bnu = value; } }
        private int bnv;
        public int DrugToxiPropertyId { get { return bnv; } set { bnv = value; } }
        private int bnw;
        public int DrugFormId { get { return bnw; } set { bnw = value; } }
        private decimal bnx;
        public decimal DosePerUnit { get { return bnx; } set { bnx = value; } }
        private string bny;
        public string InputCode { get { return bny; } set { bny = value; } }
        private int bnz;
        /// <summary>
        /// Held as an int, not a bool, and written with int ToString. It is not mapped to "1"/"0"
        /// like the bool flags.
        /// </summary>
        public int IsInvalid { get { return bnz; } set { bnz = value; } }
        private int boa;
        public int UsageId { get { return boa; } set { boa = value; } }
        private int bob;
        public int ChargeType { get { return bob; } set { bob = value; } }
        private string boc;
        public string ExeDeptId { get { return boc; } set { boc = value; } }
        private decimal bod;
        public decimal PharId { get { return bod; } set { bod = value; } }
        private string boe;
        public string InExeDeptId { get { return boe; } set { boe = value; } }
        private int bof;
        public int AntibioticsGrade { get { return bof; } set { bof = value; } }
        private bool bog;
        public bool IsExpensive { get { return bog; } set { bog = value; } }
        private bool boh;
        public bool IsPoison { get { return boh; } set { boh = value; } }
        private bool boi;
        public bool IsPsychotropic1 { get { return boi; } set { boi = value; } }
        private bool boj;
        public bool IsPsychotropic2 { get { return boj; } set { boj = value; } }
        private bool bok;
        public bool IsNationalSta { get { return bok; } set { bok = value; } }
        private bool bol;
        public bool IsProvSta { get { return bol; } set { bol = value; } }
        private bool bom;
        public bool IsCitySta { get { return bom; } set { bom = value; } }
        private int bon;
        public int UsageDictId { get { return bon; } set { bon = value; } }

        /// <summary>
        /// Element names written here are the names a reader has to look up. The order only affects
        /// layout, since lookup is by name.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(dec);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = doc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "DrugId", DrugId.ToString());
            XMLHelper.CreateSingleElement(root, "DrugCode", DrugCode);
            XMLHelper.CreateSingleElement(root, "DrugName", DrugName);
            XMLHelper.CreateSingleElement(root, "DrugClassId", DrugClassId);
            XMLHelper.CreateSingleElement(root, "DrugSpec", DrugSpec);
            XMLHelper.CreateSingleElement(root, "MeasureUnitId", MeasureUnitId.ToString());
            XMLHelper.CreateSingleElement(root, "DoseUnitId", DoseUnitId.ToString());
            XMLHelper.CreateSingleElement(root, "DrugToxiPropertyId", DrugToxiPropertyId.ToString());
            XMLHelper.CreateSingleElement(root, "DrugFormId", DrugFormId.ToString());
            // DosePerUnit and PharId are decimals formatted with the current culture. The reading
            // side must use the same decimal separator.
            XMLHelper.CreateSingleElement(root, "DosePerUnit", DosePerUnit.ToString());
            XMLHelper.CreateSingleElement(root, "InputCode", InputCode);
            XMLHelper.CreateSingleElement(root, "IsInvalid", IsInvalid.ToString());
            XMLHelper.CreateSingleElement(root, "UsageId", UsageId.ToString());
            XMLHelper.CreateSingleElement(root, "ChargeType", ChargeType.ToString());
            XMLHelper.CreateSingleElement(root, "ExeDeptId", ExeDeptId);
            XMLHelper.CreateSingleElement(root, "PharId", PharId.ToString());
            XMLHelper.CreateSingleElement(root, "InExeDeptId", InExeDeptId);
            XMLHelper.CreateSingleElement(root, "AntibioticsGrade", AntibioticsGrade.ToString());
            // Bool flags are written as "1" or "0".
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
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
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
            return true;
        }
    }
}

/*
 * Outpatient patient model that extends the shared patient base with outpatient ids, a visit
 * count, a card id and display names for coded fields such as sex, charge class, address and
 * region. ToXML writes both its own fields and many base-class fields (name, sex, birth date,
 * codes, contact details, region ids, age) as text children of root, and InitByXML reads them back
 * by element name. The patient name travels under the element OutPatName. OutCardId is the only
 * element the reader tolerates missing; every other element must be present and parseable or the
 * load fails.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    public class OutPAT : AbstractPAT, IModel
    {
        private decimal outPatId;
        private string outPatCode;
        private int treatTimes;
        private string sexName;
        private string chargeClassName;
        private string professionName;
        private string addressName;
        private string companyName;
        private string countryName;
        private string provinceName;
        private string cityName;
        private string townName;
        private string nativePlaceName;
        private string nationName;
        private decimal outCardId;

        /// <summary>
        /// OutCardId starts at 0, the same value InitByXML uses when the card element is absent.
        /// </summary>
        public OutPAT()
        {
            this.OutCardId = 0;
        }

        /// <summary>
		/// 门诊患者编号
		/// </summary>
		public decimal OutPatId
        {
            get { return this.outPatId; }
            set { this.outPatId = value; }
        }

        /// <summary>
        /// 门诊号
        /// </summary>
        public string OutPatCode
        {
            get { return this.outPatCode; }
            set { this.outPatCode = value; }
        }

        /// <summary>
        /// 就诊次数
        /// </summary>
        public int TreatTimes
        {
            get { return this.treatTimes; }
            set { this.treatTimes = value; }
        }

        /// <summary>
        /// The Name properties hold display text beside coded values kept in the base class, for
        /// example SexName beside the integer Sex. Nothing here keeps a name in step with its code,
        /// so both must be set together.
        /// </summary>
        public string SexName
        {
            get { return this.sexName; }
            set { this.sexName = value; }
        }
        public string ChargeClassName
        {
            get { return this.chargeClassName; }
            set { this.chargeClassName = value; }
        }
        public string ProfessionName
        {
            get { return this.professionName; }
            set { this.professionName = value; }
        }
        public string AddressName
        {
            get { return this.addressName; }
            set { this.addressName = value; }
        }
        public string CompanyName
        {
            get { return this.companyName; }
            set { this.companyName = value; }
        }
        public string CountryName
        {
            get { return this.countryName; }
            set { this.countryName = value; }
        }
        public string ProvinceName
        {
            get { return this.provinceName; }
            set { this.provinceName = value; }
        }
        public string CityName
        {
            get { return this.cityName; }
            set { this.cityName = value; }
        }
        public string TownName
        {
            get { return this.townName; }
            set { this.townName = value; }
        }
        public string NativePlaceName
        {
            get { return this.nativePlaceName; }
            set { this.nativePlaceName = value; }
        }
        public string NationName
        {
            get { return this.nationName; }
            set { this.nationName = value; }
        }
        public decimal OutCardId
        {
            get { return this.outCardId; }
            set { this.outCardId = value; }
        }

        /// <summary>
        /// Base-class values get mixed handling: integer ids go through ToString, region ids such
        /// as CountryId and the Age value are written as the strings they are, and Birthdate uses
        /// the fixed pattern yyyy-MM-dd HH:mm:ss.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new System.Xml.XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl); XmlNode root = xmldoc.CreateNode(XmlNodeType.Element, "root", null);
            xmldoc.AppendChild(root);
            XmlNode xn = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(xn, "OutPatId", this.OutPatId.ToString());
            XMLHelper.CreateSingleElement(xn, "OutCardId", this.OutCardId.ToString());
            XMLHelper.CreateSingleElement(xn, "OutPatCode", this.OutPatCode);
            // The base PatName is stored under OutPatName, not PatName, and InitByXML reads it
            // from the same element.
            XMLHelper.CreateSingleElement(xn, "OutPatName", this.PatName);
            XMLHelper.CreateSingleElement(xn, "TreatTimes", this.TreatTimes.ToString());
            XMLHelper.CreateSingleElement(xn, "Sex", this.Sex.ToString());
            // The pattern gives a 19-character text with a 24-hour clock, so a time at 2 pm is
            // written with hour 14. InitByXML trims surrounding whitespace and then requires
            // exactly this pattern.
            XMLHelper.CreateSingleElement(xn, "Birthdate", this.Birthdate.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(xn, "InputCode", this.InputCode);
            XMLHelper.CreateSingleElement(xn, "FullCode", this.FullCode);
            XMLHelper.CreateSingleElement(xn, "ChargeClassId", this.ChargeClassId.ToString());
            XMLHelper.CreateSingleElement(xn, "ProfessionId", this.ProfessionId.ToString());
            XMLHelper.CreateSingleElement(xn, "IsInvalid", this.IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(xn, "AddressId", this.AddressId.ToString());
            XMLHelper.CreateSingleElement(xn, "CompanyId", this.CompanyId.ToString());
            XMLHelper.CreateSingleElement(xn, "Postcode", this.Postcode);
            XMLHelper.CreateSingleElement(xn, "Telphone", this.Telphone);
            XMLHelper.CreateSingleElement(xn, "HomeTel", this.HomeTel);
            XMLHelper.CreateSingleElement(xn, "PatIdcard", this.PatIdcard);
            XMLHelper.CreateSingleElement(xn, "CountryId", this.CountryId);
            XMLHelper.CreateSingleElement(xn, "ProvinceId", this.ProvinceId);
            XMLHelper.CreateSingleElement(xn, "CityId", this.CityId);
            XMLHelper.CreateSingleElement(xn, "TownId", this.TownId);
            XMLHelper.CreateSingleElement(xn, "NativePlaceId", this.NativePlaceId);
            XMLHelper.CreateSingleElement(xn, "NationId", this.NationId.ToString());
            XMLHelper.CreateSingleElement(xn, "Age", this.Age);
            XMLHelper.CreateSingleElement(xn, "SexName", this.SexName);
            XMLHelper.CreateSingleElement(xn, "ChargeClassName", this.ChargeClassName);
            XMLHelper.CreateSingleElement(xn, "ProfessionName", this.ProfessionName);
            XMLHelper.CreateSingleElement(xn, "AddressName", this.AddressName);
            XMLHelper.CreateSingleElement(xn, "CompanyName", this.CompanyName);
            XMLHelper.CreateSingleElement(xn, "CountryName", this.CountryName);
            XMLHelper.CreateSingleElement(xn, "ProvinceName", this.ProvinceName);
            XMLHelper.CreateSingleElement(xn, "CityName", this.CityName);
            XMLHelper.CreateSingleElement(xn, "TownName", this.TownName);
            XMLHelper.CreateSingleElement(xn, "NativePlaceName", this.NativePlaceName);
            XMLHelper.CreateSingleElement(xn, "NationName", this.NationName);
            return xmldoc;
        }

        /// <summary>
        /// Age is read first, so a missing Age aborts before any other property changes, and later
        /// failures leave earlier properties overwritten. A null node, a bad number or a birth date
        /// off the pattern is rethrown as the generic exception; success always returns true.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode xn = xmldoc.SelectSingleNode("/root");
            try
            {
                this.Age = xn.SelectSingleNode("Age").InnerText;
                this.OutPatId = decimal.Parse(xn.SelectSingleNode("OutPatId").InnerText);
                // A missing OutCardId element is replaced by "0" before parsing, so documents
                // written without the card id still load with OutCardId 0. An element that is
                // present but empty still throws.
                this.OutCardId = decimal.Parse(xn.SelectSingleNode("OutCardId")==null ? "0" : xn.SelectSingleNode("OutCardId").InnerText);
                this.OutPatCode = xn.SelectSingleNode("OutPatCode").InnerText;
                this.PatName = xn.SelectSingleNode("OutPatName").InnerText;
                this.TreatTimes = int.Parse(xn.SelectSingleNode("TreatTimes").InnerText);
                // Sex is parsed as an integer code; its display text is loaded separately from
                // SexName.
                this.Sex = int.Parse(xn.SelectSingleNode("Sex").InnerText);
                // ParseExact with a null provider uses the current culture, and Trim removes only
                // surrounding whitespace, so a text without the time part fails.
                this.Birthdate = DateTime.ParseExact(xn.SelectSingleNode("Birthdate").InnerText.Trim(), "yyyy-MM-dd HH:mm:ss", null);
                this.InputCode = xn.SelectSingleNode("InputCode").InnerText;
                this.FullCode = xn.SelectSingleNode("FullCode").InnerText;
                this.ChargeClassId = int.Parse(xn.SelectSingleNode("ChargeClassId").InnerText);
                this.ProfessionId = int.Parse(xn.SelectSingleNode("ProfessionId").InnerText);
                // Only the exact text "1" makes IsInvalid true.
                this.IsInvalid = xn.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
                this.AddressId = int.Parse(xn.SelectSingleNode("AddressId").InnerText);
                this.CompanyId = int.Parse(xn.SelectSingleNode("CompanyId").InnerText);
                this.Postcode = xn.SelectSingleNode("Postcode").InnerText;
                this.Telphone = xn.SelectSingleNode("Telphone").InnerText;
                this.HomeTel = xn.SelectSingleNode("HomeTel").InnerText;
                this.PatIdcard = xn.SelectSingleNode("PatIdcard").InnerText;
                // Region ids are strings and are copied without parsing, so an empty element loads
                // as an empty id rather than failing.
                this.CountryId = xn.SelectSingleNode("CountryId").InnerText;
                this.ProvinceId = xn.SelectSingleNode("ProvinceId").InnerText;
                this.CityId = xn.SelectSingleNode("CityId").InnerText;
                this.TownId = xn.SelectSingleNode("TownId").InnerText;
                this.NativePlaceId = xn.SelectSingleNode("NativePlaceId").InnerText;
                // NationId, unlike the region ids, is an integer and must parse.
                this.NationId = int.Parse(xn.SelectSingleNode("NationId").InnerText);
                this.SexName = xn.SelectSingleNode("SexName").InnerText;
                this.ChargeClassName = xn.SelectSingleNode("ChargeClassName").InnerText;
                this.ProfessionName = xn.SelectSingleNode("ProfessionName").InnerText;
                this.AddressName = xn.SelectSingleNode("AddressName").InnerText;
                this.CompanyName = xn.SelectSingleNode("CompanyName").InnerText;
                this.CountryName = xn.SelectSingleNode("CountryName").InnerText;
                this.ProvinceName = xn.SelectSingleNode("ProvinceName").InnerText;
                this.CityName = xn.SelectSingleNode("CityName").InnerText;
                this.TownName = xn.SelectSingleNode("TownName").InnerText;
                this.NativePlaceName = xn.SelectSingleNode("NativePlaceName").InnerText;
                // NationName is the last element read, so it is only assigned once every earlier
                // element has loaded.
                this.NationName = xn.SelectSingleNode("NationName").InnerText;
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

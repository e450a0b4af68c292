/*
 * Holds a patient master record in private fields behind plain get/set properties, and converts it
 * to and from a flat XML document. ToXML builds a document whose only element at the top is named
 * root, with one child element per property. InitByXML reads the same element names back from
 * /root, so the two methods must be changed together whenever a property is added, renamed or
 * re-formatted. Numbers are written with ToString, the flag as 1 or 0, and the birth date in the
 * pattern yyyy-MM-dd HH:mm:ss. Setters store any value as given.
 */
using System;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 病人主表信息实体类
    /// </summary>
    public class InPats
    {
        /// <summary>
        /// 住院号
        /// </summary>
        private decimal inPatId;

        /// <summary>
        /// Written with decimal ToString and read with decimal.Parse, so the value keeps its scale:
        /// 10023.0 round-trips as the text 10023.0, not 10023.
        /// </summary>
        public decimal InPatId
        {
            get { return inPatId; }
            set { inPatId = value; }
        }
        /// <summary>
        /// 门诊号
        /// </summary>
        private  decimal outPatId;

        public decimal OutPatId
        {
            get { return outPatId; }
            set { outPatId = value; }
        }
        /// <summary>
        /// 病人姓名
        /// </summary>
        private string inPatName;

        public string InPatName
        {
            get { return inPatName; }
            set { inPatName = value; }
        }
        /// <summary>
        /// 就诊次数
        /// </summary>
        private int treatTimes;

        /// <summary>
        /// An int with no range check in the setter or in InitByXML, so zero or a negative count is
        /// stored and serialized like any other value.
        /// </summary>
        public int TreatTimes
        {
            get { return treatTimes; }
            set { treatTimes = value; }
        }
        /// <summary>
        /// 病人的住院 状态
        /// </summary>
        private int inHosStatus;

        /// <summary>
        /// Stored as a plain int; nothing in this class limits it to the status codes listed in
        /// ToXML.
        /// </summary>
        public int InHosStatus
        {
            get { return inHosStatus; }
            set { inHosStatus = value; }
        }
        /// <summary>
        /// 性别
        /// </summary>
        private int sex;

        /// <summary>
        /// An int code written as its digits and parsed back with int.Parse, so text that is not an
        /// integer makes InitByXML fail.
        /// </summary>
        public int Sex
        {
            get { return sex; }
            set { sex = value; }
        }
        /// <summary>
        /// 出生日期
        /// </summary>
        private DateTime birthdate;

        /// <summary>
        /// Serialized only to the second in 24-hour form. Fractional seconds and DateTimeKind do
        /// not survive a round trip, because ParseExact here yields an unspecified kind. An unset
        /// value is DateTime.MinValue, which is written and parses back unchanged.
        /// </summary>
        public DateTime Birthdate
        {
            get { return birthdate; }
            set { birthdate = value; }
        }
        /// <summary>
        /// 输入码
        /// </summary>
        private string inputCode;

        public string InputCode
        {
            get { return inputCode; }
            set { inputCode = value; }
        }
        /// <summary>
        /// 全拼
        /// </summary>
        private string fullCode;

        public string FullCode
        {
            get { return fullCode; }
            set { fullCode = value; }
        }

        /// <summary>
        /// Written as element ChargeClassId; a value never assigned is 0 and is written and read
        /// back as 0.
        /// </summary>
        private int chargeClassId;

        public int ChargeClassId
        {
            get { return chargeClassId; }
            set { chargeClassId = value; }
        }
        /// <summary>
        /// Written as element ProfessionId; like the other int codes, it must come back as integer
        /// text or InitByXML fails.
        /// </summary>
        private int professionId;

        public int ProfessionId
        {
            get { return professionId; }
            set { professionId = value; }
        }

        /// <summary>
        /// Kept as a string rather than an int code, so InitByXML copies the element text verbatim
        /// with no parsing.
        /// </summary>
        private string marriage;
        /// <summary>
        /// 婚姻状态
        /// </summary>
        public string Marriage
        {
            get { return marriage; }
            set { marriage = value; }
        }

        /// <summary>
        /// Written as 1 for true and 0 for false; InitByXML turns it back to true only when the
        /// text is exactly 1.
        /// </summary>
        private bool isInvalid;

        public bool IsInvalid
        {
            get { return isInvalid; }
            set { isInvalid = value; }
        }
        /// <summary>
        /// 地址码
        /// </summary>
        private int addressId;

        /// <summary>
        /// An int, whereas the country, province, city and town codes below are strings; it is the
        /// only address field that can make InitByXML fail on bad text.
        /// </summary>
        public int AddressId
        {
            get { return addressId; }
            set { addressId = value; }
        }
        /// <summary>
        /// 单位代码
        /// </summary>
        private  int companyId;

        public int CompanyId
        {
            get { return companyId; }
            set { companyId = value; }
        }
        /// <summary>
        /// 联系电话
        /// </summary>
        private string companyPhone;

        public string CompanyPhone
        {
            get { return companyPhone; }
            set { companyPhone = value; }
        }
        /// <summary>
        /// 通行地址
        /// </summary>
        private string companyAddress;

        public string CompanyAddress
        {
            get { return companyAddress; }
            set { companyAddress = value; }
        }
        /// <summary>
        /// 通行地址邮政编码
        /// </summary>
        private string postcode;

        public string Postcode
        {
            get { return postcode; }
            set { postcode = value; }
        }
        ///<summary>
        /// 联系人电话
        /// </summary>
        private  string telphone;

        public string Telphone
        {
            get { return telphone; }
            set { telphone = value; }
        }
        /// <summary>
        /// 家庭电话
        /// </summary>
        private string homeTel;

        public string HomeTel
        {
            get { return homeTel; }
            set { homeTel = value; }
        }
        /// <summary>
        /// 身份证号码
        /// </summary>
        private string patIdcard;

        public string PatIdcard
        {
            get { return patIdcard; }
            set { patIdcard = value; }
        }
        /// <summary>
        /// 国家代码
        /// </summary>
        private string countryId;

        /// <summary>
        /// Region codes are strings copied as element text, so a code such as 0086 keeps its
        /// leading zeros through a round trip.
        /// </summary>
        public string CountryId
        {
            get { return countryId; }
            set { countryId = value; }
        }
        /// <summary>
        /// 省份代码
        /// </summary>
        private string provinceId;

        public string ProvinceId
        {
            get { return provinceId; }
            set { provinceId = value; }
        }
        /// <summary>
        /// 城市代码
        /// </summary>
        private string cityId;

        public string CityId
        {
            get { return cityId; }
            set { cityId = value; }
        }
        /// <summary>
        /// 市镇和乡村代码
        /// </summary>
        private string townId;

        public string TownId
        {
            get { return townId; }
            set { townId = value; }
        }
        /// <summary>
        /// 籍贯地址
        /// </summary>
        private string nativePlaceId;

        public string NativePlaceId
        {
            get { return nativePlaceId; }
            set { nativePlaceId = value; }
        }

        /// <summary>
        /// Written last by ToXML and read last by InitByXML, as element NationId, through
        /// int.Parse.
        /// </summary>
        private int nationId;

        public int NationId
        {
            get { return nationId; }
            set { nationId = value; }
        }

        

        /// <summary>
        /// 已XML形式返回这个类的实例
        /// </summary>
        /// <returns></returns>
        public System.Xml.XmlDocument ToXML()
        {
            // A new XmlDocument is created on every call, so two calls never share a document.
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            System.Xml.XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            // The declaration is appended before the element, so the element becomes the document
            // element that the /root query below finds.
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(System.Xml.XmlNodeType.Element, "root", null));
            // Fetches the element just appended; every CreateSingleElement call below adds its
            // child under this node.
            System.Xml.XmlNode xmlroot = xmldoc.SelectSingleNode("/root");
            //住院号
            XMLHelper.CreateSingleElement(xmlroot, "InPatId", this.InPatId.ToString());
            //门诊号
            XMLHelper.CreateSingleElement(xmlroot, "OutPatId", this.OutPatId.ToString());
            //住院姓名
            XMLHelper.CreateSingleElement(xmlroot, "InPatName", this.InPatName);
            //就诊次数
            XMLHelper.CreateSingleElement(xmlroot, "TreatTimes", this.TreatTimes.ToString());
            //住院状态(1在院 2出院 3欠费）
            XMLHelper.CreateSingleElement(xmlroot, "InHosStatus", this.InHosStatus.ToString());
            //性别
            XMLHelper.CreateSingleElement(xmlroot, "Sex", this.Sex.ToString());
            //出生日期
            XMLHelper.CreateSingleElement(xmlroot, "Birthdate", this.Birthdate.ToString("yyyy-MM-dd HH:mm:ss"));
            //输入码
            XMLHelper.CreateSingleElement(xmlroot, "InputCode", this.InputCode);
            //全拼
            XMLHelper.CreateSingleElement(xmlroot, "FullCode", this.FullCode);
            //费用类型
            XMLHelper.CreateSingleElement(xmlroot, "ChargeClassId", this.ChargeClassId.ToString());
            //职业类型
            XMLHelper.CreateSingleElement(xmlroot, "ProfessionId", this.ProfessionId.ToString());
            //婚姻状态
            XMLHelper.CreateSingleElement(xmlroot, "Marriage", this.Marriage);
            //是否废弃
            XMLHelper.CreateSingleElement(xmlroot, "IsInvalid", this.IsInvalid ? "1" : "0");
            //地址码
            XMLHelper.CreateSingleElement(xmlroot, "AddressId", this.AddressId.ToString());
            //单位代码
            XMLHelper.CreateSingleElement(xmlroot, "CompanyId", this.CompanyId.ToString());
            //单位联系电话
            XMLHelper.CreateSingleElement(xmlroot, "CompanyPhone", this.CompanyPhone);
            //通行地址
            XMLHelper.CreateSingleElement(xmlroot, "CompanyAddress", this.CompanyAddress);
            //通行地址邮政编码
            XMLHelper.CreateSingleElement(xmlroot, "Postcode", this.Postcode);
            //联系人电话
            XMLHelper.CreateSingleElement(xmlroot, "Telphone", this.Telphone);
            //家庭电话
            XMLHelper.CreateSingleElement(xmlroot, "HomeTel", this.HomeTel);
            //身份证号码
            XMLHelper.CreateSingleElement(xmlroot, "PatIdcard", this.PatIdcard);
            //国家代码
            XMLHelper.CreateSingleElement(xmlroot, "CountryId", this.CountryId);
            //省份代码
            XMLHelper.CreateSingleElement(xmlroot, "ProvinceId", this.ProvinceId);
            //城市代码
            XMLHelper.CreateSingleElement(xmlroot, "CityId", this.CityId);
            //市镇和乡村代码
            XMLHelper.CreateSingleElement(xmlroot, "TownId", this.TownId);
            //籍贯地址
            XMLHelper.CreateSingleElement(xmlroot, "NativePlaceId", this.NativePlaceId);
            //民族代码
            XMLHelper.CreateSingleElement(xmlroot, "NationId", this.NationId.ToString());
            
            // The caller gets the whole document, declaration included, ready to pass to InitByXML
            // on another instance.
            return xmldoc;
        }
        /// <summary>
        /// 从XML文件来初始化这个类的实例
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(System.Xml.XmlDocument xmldoc)
        {
            // This lookup is outside the try. If no /root element exists, root is null, and the
            // first access inside the try throws; that error is then turned into the generic
            // exception below.
            System.Xml.XmlNode root = xmldoc.SelectSingleNode("/root");
            // Elements are found by name, so their order in the document does not matter. A
            // missing element gives a null node whose InnerText access throws, and a number or
            // date in the wrong form makes Parse or ParseExact throw.
            try
            {
                //住院号
                this.InPatId = decimal.Parse(root.SelectSingleNode("InPatId").InnerText);
                //门诊号
                this.OutPatId = decimal.Parse(root.SelectSingleNode("OutPatId").InnerText);
                //住院姓名
                this.InPatName = root.SelectSingleNode("InPatName").InnerText;
                //就诊次数
                this.TreatTimes = int.Parse(root.SelectSingleNode("TreatTimes").InnerText);
                //住院状态(1在院 2出院 3欠费）
                this.InHosStatus = int.Parse(root.SelectSingleNode("InHosStatus").InnerText);
                //性别
                this.Sex = int.Parse(root.SelectSingleNode("Sex").InnerText);
                //出生日期
                this.Birthdate = DateTime.ParseExact(root.SelectSingleNode("Birthdate").InnerText,"yyyy-MM-dd HH:mm:ss",null);
                //输入码
                this.InputCode = root.SelectSingleNode("InputCode").InnerText;
                //全拼
                this.FullCode = root.SelectSingleNode("FullCode").InnerText;
                //费用类型
                this.ChargeClassId = int.Parse(root.SelectSingleNode("ChargeClassId").InnerText);
                //职业类型
                this.ProfessionId = int.Parse(root.SelectSingleNode("ProfessionId").InnerText);
                //婚姻状态
                this.Marriage = root.SelectSingleNode("Marriage").InnerText;
                //是否废弃
                this.IsInvalid = root.SelectSingleNode("IsInvalid").InnerText =="1" ? true : false;
                //地址码
                this.AddressId = int.Parse(root.SelectSingleNode("AddressId").InnerText);
                //单位代码
                this.CompanyId = int.Parse(root.SelectSingleNode("CompanyId").InnerText);
                //单位联系电话
                this.CompanyPhone = root.SelectSingleNode("CompanyPhone").InnerText;
                //通行地址
                this.CompanyAddress = root.SelectSingleNode("CompanyAddress").InnerText;
                //通行地址邮政编码
                this.Postcode = root.SelectSingleNode("Postcode").InnerText;
                //联系人电话
                this.Telphone = root.SelectSingleNode("Telphone").InnerText;
                //家庭电话
                this.HomeTel = root.SelectSingleNode("HomeTel").InnerText;
                //身份证号码
                this.PatIdcard = root.SelectSingleNode("PatIdcard").InnerText;
                //国家代码
                this.CountryId = root.SelectSingleNode("CountryId").InnerText;
                //省份代码
                this.ProvinceId = root.SelectSingleNode("ProvinceId").InnerText;
                //城市代码
                this.CityId = root.SelectSingleNode("CityId").InnerText;
                //市镇和乡村代码
                this.TownId = root.SelectSingleNode("TownId").InnerText;
                //籍贯地址
                this.NativePlaceId = root.SelectSingleNode("NativePlaceId").InnerText;
                //民族代码
                this.NationId = int.Parse(root.SelectSingleNode("NationId").InnerText);
                
            }
            catch
            {
                // The original exception is dropped, not wrapped, so the caller sees only this
                // message. Properties set before the failing element keep their new values: if Sex
                // fails to parse, InPatId through InHosStatus are already overwritten.
                throw new Exception("使用XML初始化实体类失败");
            }
            // This is the only return, so the result is always true; failure shows up only as an
            // exception.
            return true;
        }
    }
}

/*
 * Holds one baby record (three decimal ids, hospital id, name, birth time, sex and an invalid
 * flag) and converts it to and from a flat XML document under a single "root" element. ToXML
 * writes each property as text, with Birthdate in the fixed pattern "yyyy-MM-dd HH:mm:ss" and
 * IsInvalid as "1"/"0". InitByXML reads the same names back and parses the date with ParseExact
 * against that same pattern. Any missing element or parse failure ends in a generic exception
 * after earlier properties have already been assigned.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 住院病人婴儿表
    /// </summary>
    public class InPatsBaby
    {
        private decimal _BabyId;

        public decimal BabyId
        {
            get { return _BabyId; }
            set { _BabyId = value; }
        }
        private decimal _PatInHosId;

        public decimal PatInHosId
        {
            get { return _PatInHosId; }
            set { _PatInHosId = value; }
        }

        private decimal _InPatId;

        public decimal InPatId
        {
            get { return _InPatId; }
            set { _InPatId = value; }
        }
        private string _HospitalId;

        public string HospitalId
        {
            get { return _HospitalId; }
            set { _HospitalId = value; }
        }
        private string _BabyName;

        public string BabyName
        {
            get { return _BabyName; }
            set { _BabyName = value; }
        }
        private DateTime _Birthdate;

        public DateTime Birthdate
        {
            get { return _Birthdate; }
            set { _Birthdate = value; }
        }
        /// <summary>
        /// Sex is a plain int with no range check here; whatever number is set is written and read
        /// back unchanged.
        /// </summary>
        private int _Sex;

        public int Sex
        {
            get { return _Sex; }
            set { _Sex = value; }
        }
        private bool _IsInvalid;

        public bool IsInvalid
        {
            get { return _IsInvalid; }
            set { _IsInvalid = value; }
        }
        /// <summary>
        /// 序列化为XML
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null)); //创建节点
            XmlNode root = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "BabyId", BabyId.ToString());
            XMLHelper.CreateSingleElement(root, "PatInHosId", PatInHosId.ToString());
            XMLHelper.CreateSingleElement(root, "InPatId", InPatId.ToString());
            XMLHelper.CreateSingleElement(root, "HospitalId", HospitalId);
            XMLHelper.CreateSingleElement(root, "BabyName", BabyName);
            // The pattern keeps whole seconds only, so milliseconds are dropped and DateTimeKind
            // is not written. A value read back is Unspecified in kind and equals the original
            // only when it had no fractional seconds.
            XMLHelper.CreateSingleElement(root, "Birthdate", Birthdate.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "Sex", Sex.ToString());
            XMLHelper.CreateSingleElement(root, "IsInvalid", (IsInvalid ? "1" : "0"));

            return xmldoc;
        }
        /// <summary>
        /// 初始化实体
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                this.BabyId = decimal.Parse(root.SelectSingleNode("BabyId").InnerText);
                this.PatInHosId = decimal.Parse(root.SelectSingleNode("PatInHosId").InnerText);
                this.InPatId = decimal.Parse(root.SelectSingleNode("InPatId").InnerText);
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
                this.BabyName = root.SelectSingleNode("BabyName").InnerText;
                // Only this value is trimmed before parsing, so surrounding whitespace is
                // tolerated here, but an IsInvalid of " 1" still reads as false. The null provider
                // means the current culture, the same one ToXML used.
                this.Birthdate = DateTime.ParseExact(root.SelectSingleNode("Birthdate").InnerText.Trim(),"yyyy-MM-dd HH:mm:ss",null);
                this.Sex = int.Parse(root.SelectSingleNode("Sex").InnerText);
                this.IsInvalid = (root.SelectSingleNode("IsInvalid").InnerText == "1");
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

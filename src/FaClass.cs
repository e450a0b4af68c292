/*
 * Holds one record of codes, a grade, numeric settings, a unit and an invalid flag, and converts
 * it to and from a flat XML document through the IModel contract. ToXML writes the thirteen
 * properties as children of one root element. InitByXML reads them back by the same names, so a
 * property added to one method must also be added to the other. Strings pass through as text. Ints
 * and decimals go through ToString and Parse in the current culture, and the bool becomes "1" or
 * "0", so a document should be read under the same culture settings it was written with.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// Because it implements IModel, a caller can hold it as IModel and round-trip it with ToXML
    /// followed by InitByXML on the returned document.
    /// </summary>
    public class FaClass:IModel
    {
        #region Constructors

        public FaClass()
        {
        }

        
        #endregion

        #region Private Variables

        private string _ClassCode;
        private string _HospitalId;
        private int _ClassGrade;
        private string _ClassName;
        private string _ClassFather;
        private string _FullCode;
        private string _InputCode;
        private decimal _DeprMethodId;
        private int _DeprType;
        private int _UseYearsLimit;
        /// <summary>
        /// A decimal keeps its scale through the round trip: 0.050 is written as "0.050" and parsed
        /// back as 0.050, not as 0.05.
        /// </summary>
        private decimal _ScrapValueRate;
        private string _Unit;
        private bool _IsInvalid;

        #endregion



        public string ClassCode
        {
            get { return _ClassCode; }
            set { _ClassCode = value; }

        }
        public string HospitalId
        {
            get { return _HospitalId; }
            set { _HospitalId = value; }

        }
        public int ClassGrade
        {
            get { return _ClassGrade; }
            set { _ClassGrade = value; }

        }
        public string ClassName
        {
            get { return _ClassName; }
            set { _ClassName = value; }

        }
        public string ClassFather
        {
            get { return _ClassFather; }
            set { _ClassFather = value; }

        }
        public string FullCode
        {
            get { return _FullCode; }
            set { _FullCode = value; }

        }
        public string InputCode
        {
            get { return _InputCode; }
            set { _InputCode = value; }

        }
        public decimal DeprMethodId
        {
            get { return _DeprMethodId; }
            set { _DeprMethodId = value; }

        }
        public int DeprType
        {
            get { return _DeprType; }
            set { _DeprType = value; }

        }
        public int UseYearsLimit
        {
            get { return _UseYearsLimit; }
            set { _UseYearsLimit = value; }

        }
        public decimal ScrapValueRate
        {
            get { return _ScrapValueRate; }
            set { _ScrapValueRate = value; }

        }
        public string Unit
        {
            get { return _Unit; }
            set { _Unit = value; }

        }
        public bool IsInvalid
        {
            get { return _IsInvalid; }
            set { _IsInvalid = value; }

        }

        /// <summary>
        /// Creates a fresh document on each call, with an XML 1.0 utf-8 declaration and a single
        /// root element. Each property then becomes one child element in declaration order.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xml = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xml.CreateXmlDeclaration("1.0", "utf-8", null);
            xml.AppendChild(xmldecl);
            xml.AppendChild(xml.CreateNode(XmlNodeType.Element, "root", null));
            // Looked up again instead of keeping the node just appended; the result is the same
            // element, because the document has only this one root.
            XmlNode root = xml.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "ClassCode", ClassCode);
            XMLHelper.CreateSingleElement(root, "HospitalId", HospitalId);
            XMLHelper.CreateSingleElement(root, "ClassGrade", ClassGrade.ToString());
            XMLHelper.CreateSingleElement(root, "ClassName", ClassName);
            XMLHelper.CreateSingleElement(root, "ClassFather", ClassFather);
            XMLHelper.CreateSingleElement(root, "FullCode", FullCode);
            XMLHelper.CreateSingleElement(root, "InputCode", InputCode);
            XMLHelper.CreateSingleElement(root, "DeprMethodId", DeprMethodId.ToString());
            XMLHelper.CreateSingleElement(root, "DeprType", DeprType.ToString());
            XMLHelper.CreateSingleElement(root, "UseYearsLimit", UseYearsLimit.ToString());
            // Under a culture whose decimal separator is a comma, 0.05 is written as "0,05", and
            // decimal.Parse only reads that back under a comma culture too.
            XMLHelper.CreateSingleElement(root, "ScrapValueRate", ScrapValueRate.ToString());
            XMLHelper.CreateSingleElement(root, "Unit", Unit);
            // Writes "1" for true and "0" for false, the encoding InitByXML checks for.
            XMLHelper.CreateSingleElement(root, "IsInvalid", (IsInvalid == true ? "1" : "0"));
            return xml;
        }

        /// <summary>
        /// Fills the properties in the order listed and returns true on success. Any missing
        /// element or unparsable number throws, and properties assigned before that point keep
        /// their new values.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // Outside the try, so a null xmldoc throws unwrapped. A document without a root gives
            // null here, and that null then fails inside the try and is wrapped.
            XmlNode root = xmldoc.SelectSingleNode("/root");

            try
            {
                ClassCode = root.SelectSingleNode("ClassCode").InnerText;
                HospitalId = root.SelectSingleNode("HospitalId").InnerText;
                // int.Parse throws on empty text, on text with a decimal point such as "2.0", and
                // on values beyond Int32 range.
                ClassGrade = int.Parse(root.SelectSingleNode("ClassGrade").InnerText);
                ClassName = root.SelectSingleNode("ClassName").InnerText;
                ClassFather = root.SelectSingleNode("ClassFather").InnerText;
                FullCode = root.SelectSingleNode("FullCode").InnerText;
                InputCode = root.SelectSingleNode("InputCode").InnerText;
                // decimal.Parse accepts "3" as well as "3.5" in a dot culture, but throws on empty
                // text.
                DeprMethodId = decimal.Parse(root.SelectSingleNode("DeprMethodId").InnerText);
                DeprType = int.Parse(root.SelectSingleNode("DeprType").InnerText);
                UseYearsLimit = int.Parse(root.SelectSingleNode("UseYearsLimit").InnerText);
                ScrapValueRate = decimal.Parse(root.SelectSingleNode("ScrapValueRate").InnerText);
                Unit = root.SelectSingleNode("Unit").InnerText;
                // Only the exact text "1" maps to true; any other text, including "true", maps to
                // false.
                IsInvalid = (root.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false);


            }
            catch
            {
                // Every failure is replaced by this single exception, without the original
                // attached as an inner exception.
                throw new Exception("使用XML初始化实体类失败");
            }

            // Reached only when every element was found and parsed.
            return true;
        }


    }
}

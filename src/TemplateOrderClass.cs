/*
 * Holds one record of nine properties: a decimal id, an int list id and level, a name, free text,
 * a creation time and three string ids. It converts that record to and from a flat XML document.
 * ToXML writes each property as a child of one root element, and InitByXML reads them back by the
 * same element names. The creation time uses the fixed pattern "yyyy-MM-dd HH:mm:ss" in both
 * directions, and numbers use ToString and Parse in the current culture.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// Provides the same two methods as IModel without declaring that interface.
    /// </summary>
    public class TemplateOrderClass
    {
        #region Constructors

        public TemplateOrderClass()
        {
        }

        #endregion       
    

        /// <summary>
        /// The XML element is named after the property, TemplateClassId, not after the backing
        /// field _TemplateClassID.
        /// </summary>
        public decimal TemplateClassId
        {
            get { return _TemplateClassID; }
            set { _TemplateClassID = value; }

        }
        public int TemplateListId
        {
            get { return _TemplateListID; }
            set { _TemplateListID = value; }

        }
        public string TemplateClassName
        {
            get { return _TemplateClassName; }
            set { _TemplateClassName = value; }

        }
        public string TemplateText
        {
            get { return _TemplateText; }
            set { _TemplateText = value; }

        }
        public int TemplateLevel
        {
            get { return _TemplateLevel; }
            set { _TemplateLevel = value; }

        }
        public DateTime CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }

        }
        public string OwnerId
        {
            get { return _OwnerID; }
            set { _OwnerID = value; }

        }
        public string DeptId
        {
            get { return _DeptId; }
            set { _DeptId = value; }

        }
        public string HospitalId
        {
            get { return _HospitalId; }
            set { _HospitalId = value; }

        }
        #region Private
        /// <summary>
        /// Declared after the properties that use them; a field's position within the class does
        /// not affect the properties.
        /// </summary>
        decimal _TemplateClassID;
        int _TemplateListID;
        string _TemplateClassName;
        string _TemplateText;
        int _TemplateLevel;
        DateTime _CreateTime;
        string _OwnerID;
        string _DeptId;
        string _HospitalId;
        #endregion

        /// <summary>
        /// Creates a new document on every call: an XML 1.0 utf-8 declaration, then a root element
        /// with nine children in property order.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xml = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xml.CreateXmlDeclaration("1.0", "utf-8", null);
            xml.AppendChild(xmldecl);
            xml.AppendChild(xml.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = xml.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "TemplateClassId", TemplateClassId.ToString());
            XMLHelper.CreateSingleElement(root, "TemplateListId", TemplateListId.ToString());
            XMLHelper.CreateSingleElement(root, "TemplateClassName", TemplateClassName);
            XMLHelper.CreateSingleElement(root, "TemplateText", TemplateText);
            XMLHelper.CreateSingleElement(root, "TemplateLevel", TemplateLevel.ToString());
            // Only whole seconds are kept, so 08:05:09.400 comes back as 08:05:09, and a UTC Kind
            // is not preserved.
            XMLHelper.CreateSingleElement(root, "CreateTime", CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "OwnerId", OwnerId);
            XMLHelper.CreateSingleElement(root, "DeptId", DeptId);
            XMLHelper.CreateSingleElement(root, "HospitalId", HospitalId);
            return xml;
        }

        /// <summary>
        /// Sets properties in element order and returns true on success. On failure it throws, and
        /// any properties already set keep their new values.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // Outside the try, so a null xmldoc throws unwrapped, while a missing root fails
            // inside the try and is wrapped.
            XmlNode root = xmldoc.SelectSingleNode("/root");

            try
            {
                TemplateClassId = decimal.Parse(root.SelectSingleNode("TemplateClassId").InnerText);
                // int.Parse throws on empty text, on decimals such as "1.5", and on values beyond
                // Int32 range.
                TemplateListId = int.Parse(root.SelectSingleNode("TemplateListId").InnerText);
                TemplateClassName = root.SelectSingleNode("TemplateClassName").InnerText;
                TemplateText = root.SelectSingleNode("TemplateText").InnerText;
                TemplateLevel = int.Parse(root.SelectSingleNode("TemplateLevel").InnerText);
                // ParseExact requires exactly the written pattern, so text such as "2024-1-5 8:00"
                // with one-digit parts throws.
                CreateTime = DateTime.ParseExact(root.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                OwnerId = root.SelectSingleNode("OwnerId").InnerText;
                DeptId = root.SelectSingleNode("DeptId").InnerText;
                HospitalId = root.SelectSingleNode("HospitalId").InnerText;

            }
            catch
            {
                // Every failure becomes this one exception, and the original exception is not
                // attached as an inner exception.
                throw new Exception("使用XML初始化实体类失败");
            }

            // Reached only after all nine elements are found and parsed.
            return true;
        }
    }
}

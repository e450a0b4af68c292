/*
 * Models one ward and implements IModel. It holds the ward's ids, hospital and unit department,
 * names and aliases with their input and full codes, an InfantmomId value, an IsAddbed flag and a
 * sort order. ToXML writes all thirteen properties as same-named child elements of a single root
 * element. InitByXML looks them up again by name and parses the two integers and the flag. Adding
 * a property therefore means changing the field, the property and both methods, using one shared
 * element name.
 */
using System;
using System.Xml;
using ZYUtilTools;
namespace SelbeNo
{
    /// <summary>
    /// 病区实体
    /// </summary>
    public class Ward: IModel 
    {

        /// <summary>
        /// WardId is a string, not a number, so it passes through the XML unchanged and is never
        /// parsed.
        /// </summary>
        private string _wardid;
        private string _wardcode;
        private string _hospitalid;
        private string _unitdeptid;
        private string _wardname;
        private string _wardalias;
        private string _inputcode;
        private string _inputaliascode;
        private string _fullcode;
        private string _fullaliascode;
        /// <summary>
        /// This integer is written to the XML with ToString and read back with int.Parse, so an
        /// empty value fails the read.
        /// </summary>
        private int _infantmomid;
        private bool _isaddbed;
        private int _orderno;
        /// <summary>
        /// Leaves strings null, integers zero and the flag false; properties are filled afterwards
        /// through the setters or InitByXML.
        /// </summary>
        public Ward()
        {

        }
        public string WardId
        {
            get
            {
                return _wardid;
            }
            set
            {
                _wardid = value;
            }
        }
        public string WardCode
        {
            get
            {
                return _wardcode;
            }
            set
            {
                _wardcode = value;
            }
        }
        public string HospitalId
        {
            get
            {
                return _hospitalid;
            }
            set
            {
                _hospitalid = value;
            }
        }
        public string UnitDeptId
        {
            get
            {
                return _unitdeptid;
            }
            set
            {
                _unitdeptid = value;
            }
        }
        public string WardName
        {
            get
            {
                return _wardname;
            }
            set
            {
                _wardname = value;
            }
        }
        public string WardAlias
        {
            get
            {
                return _wardalias;
            }
            set
            {
                _wardalias = value;
            }
        }
        public string InputCode
        {
            get
            {
                return _inputcode;
            }
            set
            {
                _inputcode = value;
            }
        }
        public string InputAliasCode
        {
            get
            {
                return _inputaliascode;
            }
            set
            {
                _inputaliascode = value;
            }
        }
        public string FullCode
        {
            get
            {
                return _fullcode;
            }
            set
            {
                _fullcode = value;
            }
        }
        public string FullAliasCode
        {
            get
            {
                return _fullaliascode;
            }
            set
            {
                _fullaliascode = value;
            }
        }
        public int InfantmomId
        {
            get
            {
                return _infantmomid;
            }
            set
            {
                _infantmomid = value;
            }
        }
        public bool IsAddbed
        {
            get
            {
                return _isaddbed;
            }
            set
            {
                _isaddbed = value;
            }
        }
        public int OrderNo
        {
            get
            {
                return _orderno;
            }
            set
            {
                _orderno = value;
            }
        }

        /// <summary>
        /// 转换到XML
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            // The declaration node goes first, then the single root element. An XmlDocument
            // accepts only one document element, so every value is added below the root rather
            // than beside it.
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            // The root is fetched back by path and used as the parent for each CreateSingleElement
            // call.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "WardId", WardId);
            XMLHelper.CreateSingleElement(root, "WardCode", WardCode);
            XMLHelper.CreateSingleElement(root, "HospitalId", HospitalId);
            XMLHelper.CreateSingleElement(root, "UnitDeptId", UnitDeptId);
            XMLHelper.CreateSingleElement(root, "WardName", WardName);
            XMLHelper.CreateSingleElement(root, "WardAlias", WardAlias);
            XMLHelper.CreateSingleElement(root, "InputCode", InputCode);
            XMLHelper.CreateSingleElement(root, "InputAliasCode", InputAliasCode);
            XMLHelper.CreateSingleElement(root, "FullCode", FullCode);
            XMLHelper.CreateSingleElement(root, "FullAliasCode", FullAliasCode);
            XMLHelper.CreateSingleElement(root, "InfantmomId", InfantmomId.ToString());
            // Written as "1" or "0" to match the comparison in InitByXML.
            XMLHelper.CreateSingleElement(root, "IsAddbed", IsAddbed? "1":"0");
            XMLHelper.CreateSingleElement(root, "OrderNo", OrderNo.ToString());
            return xmldoc;
        }
        /// <summary>
        /// 使用XML初始化实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // If the document has no root, root is null and the first access below fails inside
            // the try, so it is reported like any other bad input.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // String properties read InnerText, so an element with no content yields an empty
                // string, not null.
                WardId = root.SelectSingleNode("WardId").InnerText;
                WardCode = root.SelectSingleNode("WardCode").InnerText;
                HospitalId = root.SelectSingleNode("HospitalId").InnerText;
                UnitDeptId = root.SelectSingleNode("UnitDeptId").InnerText;
                WardName = root.SelectSingleNode("WardName").InnerText;
                WardAlias = root.SelectSingleNode("WardAlias").InnerText;
                InputCode = root.SelectSingleNode("InputCode").InnerText;
                InputAliasCode = root.SelectSingleNode("InputAliasCode").InnerText;
                FullCode = root.SelectSingleNode("FullCode").InnerText;
                FullAliasCode = root.SelectSingleNode("FullAliasCode").InnerText;
                // InfantmomId and OrderNo need integer text. "3" parses, while "" or "3.0" throws
                // and jumps to the catch with earlier properties already set.
                InfantmomId = int.Parse(root.SelectSingleNode("InfantmomId").InnerText);
                IsAddbed = (root.SelectSingleNode("IsAddbed").InnerText == "1") ? true : false;
                OrderNo = int.Parse(root.SelectSingleNode("OrderNo").InnerText);
            }
            catch 
            {
                // Callers see only this fixed-message Exception for any failure; the true return
                // means all thirteen elements were read.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

/*
 * Models an integer-keyed drug shelf entry with its storage, code and ordering fields, and
 * converts them to and from a flat XML document under one root element. The shelf id and name live
 * in their own fields next to the base Id and Name. The two-argument constructor sets both pairs
 * to the same values, but later changes to one pair do not touch the other. ToXML and InitByXML
 * here are declared without override, so calls made through an AbstractDict reference run the base
 * versions, which handle only DictType, Id and Name.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo.DICT
{
    public class DrugShelf:AbstractDictIntId
    {
        /// <summary>
        /// Leaves the base Id at 0 and Name empty, while the shelf properties keep their type
        /// defaults of 0, false or null.
        /// </summary>
        public DrugShelf()
            : base(HisDictType.DrugShelfDict)
        {
        }


        /// <summary>
        /// The id and name go to the base class and also set DrugShelfId and DrugShelfName.
        /// </summary>
        public DrugShelf(int id, string name)
            : base(HisDictType.DrugShelfDict, id, name)
        {
            this.DrugShelfId = id;
            this.DrugShelfName = name;
        }

        #region 属性
        private Int32 _DrugShelfId;
        private String _DrugShelfName;
        private Int32 _DrugStorageId;
        private Boolean _IsInvalid;
        private String _InputCode;
        private String _FullCode;
        private Int32 _OrderNo;
        private String _HospitalId;

        public Int32 DrugShelfId
        {
            get { return _DrugShelfId; }
            set { _DrugShelfId = value; }
        }
        public String DrugShelfName
        {
            get { return _DrugShelfName; }
            set { _DrugShelfName = value; }
        }
        public Int32 DrugStorageId
        {
            get { return _DrugStorageId; }
            set { _DrugStorageId = value; }
        }
        public Boolean IsInvalid
        {
            get { return _IsInvalid; }
            set { _IsInvalid = value; }
        }
        public String InputCode
        {
            get { return _InputCode; }
            set { _InputCode = value; }
        }
        public String FullCode
        {
            get { return _FullCode; }
            set { _FullCode = value; }
        }
        public Int32 OrderNo
        {
            get { return _OrderNo; }
            set { _OrderNo = value; }
        }
        public String HospitalId
        {
            get { return _HospitalId; }
            set { _HospitalId = value; }
        }
        #endregion

        public XmlDocument ToXML()
        {            
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            // The declaration is appended before the root element because an XmlDeclaration may
            // only be the first node of the document.
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));

            XmlNode node = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(node, "DrugShelfId", this.DrugShelfId.ToString());
            XMLHelper.CreateSingleElement(node, "DrugShelfName", this.DrugShelfName);
            XMLHelper.CreateSingleElement(node, "DrugStorageId", this.DrugStorageId.ToString());
            // Booleans are written as "1" or "0", the form InitByXML maps back to true or false.
            XMLHelper.CreateSingleElement(node, "IsInvalid", this.IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(node, "InputCode", this.InputCode);
            XMLHelper.CreateSingleElement(node, "FullCode", this.FullCode);
            XMLHelper.CreateSingleElement(node, "OrderNo", this.OrderNo.ToString());
            XMLHelper.CreateSingleElement(node, "HospitalId", this.HospitalId);
            return xmldoc;
        }

        public Boolean InitByXML(XmlDocument xmldoc)
        {
            XmlNode xmlnode = xmldoc.SelectSingleNode("/root");
            try
            {
                // Properties are assigned in this order. If a later element is missing or a number
                // fails to parse, the earlier properties keep their new values and the rest stay
                // as before, and the failure is rethrown as one generic Exception. The base Id and
                // Name are never updated here.
                this.DrugShelfId = Int32.Parse(xmlnode.SelectSingleNode("DrugShelfId").InnerText);
                this.DrugShelfName = xmlnode.SelectSingleNode("DrugShelfName").InnerText;
                this.DrugStorageId = Int32.Parse(xmlnode.SelectSingleNode("DrugStorageId").InnerText);
                // Only the exact text "1" yields true; "true", "0" or an empty element all give
                // false.
                this.IsInvalid = xmlnode.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
                this.InputCode = xmlnode.SelectSingleNode("InputCode").InnerText;
                this.FullCode = xmlnode.SelectSingleNode("FullCode").InnerText;
                this.OrderNo = Int32.Parse(xmlnode.SelectSingleNode("OrderNo").InnerText);
                this.HospitalId = xmlnode.SelectSingleNode("HospitalId").InnerText;
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }

            return true;
        }
    }
}

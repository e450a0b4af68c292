/*
 * Extends a base charge item with five department flags, a special type number, grouping fields, a
 * measure unit name and a hospital code, and converts the whole item to and from a flat XML
 * document. ToXML writes each value, inherited ones included, as a text element under a single
 * root element. InitByXML looks each of those elements up by the same name, so any name changed in
 * one method must be changed in the other. Booleans travel as "1" or "0" and dates in the
 * yyyy-MM-dd HH:mm:ss pattern. Numbers go out through ToString and come back through Parse, both
 * in the current culture.
 */
using System;

namespace SelbeNo
{
    /// <summary>
    /// 门诊收费项目对象
    /// </summary>
    public class ChargePrice : AbstractCharge, IModel
    {
        // physical fields
        private bool iIsModify;
        private bool iIsOut;
        private bool iIsClinic;
        private bool iIsNurse;
        private bool iIsLab;
        /// <summary>
        /// Written as a plain integer and read back with int.Parse. No value is checked or
        /// interpreted anywhere in this class.
        /// </summary>
        private int iSpecialType;
        /// <summary>
        /// Nothing in this class ties IsSub, SuperiorId and IsSuper together. Each is stored and
        /// serialized on its own, so keeping them consistent falls to the caller.
        /// </summary>
        private bool iIsSub;
        private decimal iSuperiorId;
        private string iMeasureUnitName;
        private bool iIsSuper;
        /// <summary>
        /// Kept as text rather than a number, and copied into and out of the XML without any
        /// parsing.
        /// </summary>
        private string iHospitalId;

        public ChargePrice()
        {
        }

        /// <summary>
        /// 调整标志 0=否，1=是
        /// </summary>
        public bool IsModify
        {
            get { return iIsModify; }
            set { iIsModify = value; }
        }

        /// <summary>
        /// 急诊标志 0=否，1=是
        /// </summary>
        public bool IsOut
        {
            get { return iIsOut; }
            set { iIsOut = value; }
        }

        /// <summary>
        /// 门诊标志 0=否，1=是
        /// </summary>
        public bool IsClinic
        {
            get { return iIsClinic; }
            set { iIsClinic = value; }
        }

        /// <summary>
        /// 护理标志 0=否，1=是
        /// </summary>
        public bool IsNurse
        {
            get { return iIsNurse; }
            set { iIsNurse = value; }
        }

        /// <summary>
        /// 化验标志 0=否，1=是
        /// </summary>
        public bool IsLab
        {
            get { return iIsLab; }
            set { iIsLab = value; }
        }

        public int SpecialType
        {
            get { return iSpecialType; }
            set { iSpecialType = value; }
        }

        /// <summary>
        /// 是否组合收费项目的子项	0=否，1=是
        /// </summary>
        public bool IsSub
        {
            get { return iIsSub; }
            set { iIsSub = value; }
        }

        /// <summary>
        /// 上级项目ID
        /// </summary>
        public decimal SuperiorId
        {
            get { return iSuperiorId; }
            set { iSuperiorId = value; }
        }

        /// <summary>
        /// 计量单位名称
        /// </summary>
        public string MeasureUnitName
        {
            get
            {
                return iMeasureUnitName; 
            }
            set { iMeasureUnitName = value; }
        }
        /// <summary>
        /// 是否为组合项目	0=否，1=是
        /// </summary>
        public bool IsSuper
        {
            get { return iIsSuper; }
            set { iIsSuper = value; }
        }

        public string HospitalId
        {
            get { return iHospitalId; }
            set { iHospitalId = value; }
        }

        /// <summary>
        /// Builds a new document on every call: an XML declaration for version 1.0 and utf-8, then
        /// an element named root, then one child per property through CreateSingleElement. Dates
        /// are cut to whole seconds, so a time read back through InitByXML can differ from the
        /// original by its milliseconds. The DateTime kind is not stored either.
        /// </summary>
        public System.Xml.XmlDocument ToXML()
        {
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            System.Xml.XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(System.Xml.XmlNodeType.Element, "root", null));
            // Looking up /root right after appending it yields the element just added, and every
            // child below is hung from it.
            System.Xml.XmlNode root = xmldoc.SelectSingleNode("/root");
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "ChargeId", this.ChargeId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "ChargeCode", this.ChargeCode);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "ChargeName", this.ChargeName);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "InputCode", this.InputCode);
            // Decimals keep their scale in ToString, so a Price of 12.50 is written as "12.50"
            // under a culture that uses a dot separator. decimal.Parse turns that same text back
            // into 12.50.
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "Price", this.Price.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "Spec", this.Spec);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "IsInvalid", this.IsInvalid ? "1" : "0");
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "MeasureUnitId", this.MeasureUnitId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "MeasureUnitName", this.MeasureUnitName);
            // An unset StartTime or StopTime is DateTime.MinValue and is written like any other
            // value, so it survives the round trip.
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "StartTime", this.StartTime.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "StopTime", this.StopTime.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "OrderNo", this.OrderNo.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "InvoiceItemId", this.InvoiceItemId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "AccountItemId", this.AccountItemId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "MedRecItemId", this.MedRecItemId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "BillItemId", this.BillItemId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "FinanceItemId", this.FinanceItemId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "IsModify", this.IsModify ? "1" : "0");
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "IsOut", this.IsOut ? "1" : "0");
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "IsClinic", this.IsClinic ? "1" : "0");
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "IsNurse", this.IsNurse ? "1" : "0");
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "IsLab", this.IsLab ? "1" : "0");
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "IsSub", this.IsSub ? "1" : "0");
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "IsSuper", this.IsSuper ? "1" : "0");
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "ChargeType", this.ChargeType.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "ExeDeptId", this.ExeDeptId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "SpecialType", this.SpecialType.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "SuperiorId", this.SuperiorId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "HospitalId", this.HospitalId);
            return xmldoc;
        }

        /// <summary>
        /// Overwrites this object's properties from a document shaped like ToXML's output, finding
        /// each child of /root by name, so element order doesn't matter but every name must be
        /// present. It returns true or throws, and never returns false. A missing root or element
        /// fails on InnerText of null, and a bad number or date fails in Parse.
        /// </summary>
        public bool InitByXML(System.Xml.XmlDocument xmldoc)
        {
            System.Xml.XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                this.ChargeId = decimal.Parse(root.SelectSingleNode("ChargeId").InnerText);
                this.ChargeCode = root.SelectSingleNode("ChargeCode").InnerText;
                this.ChargeName = root.SelectSingleNode("ChargeName").InnerText;
                this.InputCode = root.SelectSingleNode("InputCode").InnerText;
                this.Price = decimal.Parse(root.SelectSingleNode("Price").InnerText);
                this.Spec = root.SelectSingleNode("Spec").InnerText;
                // The text is compared exactly. "1" gives true, while "0", "true", " 1" or an
                // empty element all give false, and none of them raises an exception.
                this.IsInvalid = root.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
                this.MeasureUnitId = int.Parse(root.SelectSingleNode("MeasureUnitId").InnerText);
                this.MeasureUnitName = root.SelectSingleNode("MeasureUnitName").InnerText;
                // Only the StartTime text is trimmed before parsing, so spaces or a line break
                // around that value are tolerated. ParseExact with a null provider uses the
                // current culture's formatting.
                this.StartTime = DateTime.ParseExact(root.SelectSingleNode("StartTime").InnerText.Trim(), "yyyy-MM-dd HH:mm:ss", null);
                this.StopTime = DateTime.ParseExact(root.SelectSingleNode("StopTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.OrderNo = int.Parse(root.SelectSingleNode("OrderNo").InnerText);
                this.InvoiceItemId = root.SelectSingleNode("InvoiceItemId").InnerText;
                this.AccountItemId = root.SelectSingleNode("AccountItemId").InnerText;
                this.MedRecItemId = root.SelectSingleNode("MedRecItemId").InnerText;
                this.BillItemId = root.SelectSingleNode("BillItemId").InnerText;
                this.FinanceItemId = root.SelectSingleNode("FinanceItemId").InnerText;
                this.IsModify = root.SelectSingleNode("IsModify").InnerText == "1" ? true : false;
                this.IsOut = root.SelectSingleNode("IsOut").InnerText == "1" ? true : false;
                this.IsClinic = root.SelectSingleNode("IsClinic").InnerText == "1" ? true : false;
                this.IsNurse = root.SelectSingleNode("IsNurse").InnerText == "1" ? true : false;
                this.IsLab = root.SelectSingleNode("IsLab").InnerText == "1" ? true : false;
                this.IsSub = root.SelectSingleNode("IsSub").InnerText == "1" ? true : false;
                this.IsSuper = root.SelectSingleNode("IsSuper").InnerText == "1" ? true : false;
                this.ChargeType = int.Parse(root.SelectSingleNode("ChargeType").InnerText);
                this.ExeDeptId = root.SelectSingleNode("ExeDeptId").InnerText;
                this.SpecialType = int.Parse(root.SelectSingleNode("SpecialType").InnerText);
                this.SuperiorId =decimal.Parse(root.SelectSingleNode("SuperiorId").InnerText);
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
                return true;
            }
            catch
            {
                // The catch takes every exception from the block, so callers see this one type and
                // message whatever went wrong. Properties assigned before the failure keep their
                // new values and are not restored.
                throw new Exception("使用XML初始化实体类失败");
            }
        }

    }
}

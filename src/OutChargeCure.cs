/*
 * Extends a charge line with an undo flag and two counters, and replaces the base class's XML
 * conversion with its own. ToXML writes the charge fields and the undo flag as text under one root
 * element, and InitByXML reads the same names back. The two counters are not part of that XML.
 * Booleans go out as "1" or "0", and numbers use ToString and Parse in the current culture.
 */
using System;

namespace SelbeNo
{
    /// <summary>
    /// 门诊治疗项目的收费实体，与住院的收费实体分开
    /// </summary>
    public class OutChargeCure : OutCharge
    {

        // physical fields
        private bool iIsUndo;
        /// <summary>
        /// RegTimes and ExeTimes live only in memory; neither ToXML nor InitByXML touches them.
        /// </summary>
        private int iRegTimes;
        private int iExeTimes;

        /// <summary>
        /// Both counters start at 0. Because InitByXML leaves them alone, an object built here and
        /// then filled from XML still holds 0 in each.
        /// </summary>
        public OutChargeCure()
        {
            RegTimes = 0;
            ExeTimes = 0;
        }

        /// <summary>
        /// 是否撤销 0==否，1==是
        /// </summary>
        public bool IsUndo
        {
            get { return iIsUndo; }
            set { iIsUndo = value; }
        }

        /// <summary>
        /// 划价次数
        /// </summary>
        public int RegTimes
        {
            get { return iRegTimes; }
            set { iRegTimes = value; }
        }

        /// <summary>
        /// 执行次数
        /// </summary>
        public int ExeTimes
        {
            get { return iExeTimes; }
            set { iExeTimes = value; }
        }

        /// <summary>
        /// Overrides without calling the base version, so the whole element set is listed here. A
        /// property added to the base class shows up in this document only if this method and
        /// InitByXML are changed too.
        /// </summary>
        public override System.Xml.XmlDocument ToXML()
        {
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            System.Xml.XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(System.Xml.XmlNodeType.Element, "root", null));
            System.Xml.XmlNode root = xmldoc.SelectSingleNode("/root");
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "InvoiceDetailId", this.InvoiceDetailId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "InvoiceId", this.InvoiceId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "DocSysId", this.DocSysId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "BillDeptId", this.BillDeptId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "ExeDeptId", this.ExeDeptId);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "Quantity", this.Quantity.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "Unit", this.Unit);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "Price", this.Price.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "ChargeId", this.ChargeId.ToString());
            // The four amounts are each written as stored. No relation between them, or to
            // Quantity times Price, is computed or checked here, and a value such as 25.00 keeps
            // its two decimals in the text.
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "Amount", this.Amount.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "PreferentialAmount", this.PreferentialAmount.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "MedInsuranceAmount", this.MedInsuranceAmount.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "GetAmount", this.GetAmount.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "Spec", this.Spec);
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "IsExec", this.IsExec ? "1" : "0");
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "IsUndo", this.IsUndo ? "1" : "0");
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "ChargeType", this.ChargeType.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "OrderId", this.OrderId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "OrderNo", this.OrderNo.ToString());
            return xmldoc;
        }

        /// <summary>
        /// Finds each element under /root by name and assigns the properties in order, returning
        /// true or throwing. A missing element, or text that decimal.Parse or int.Parse rejects,
        /// ends in the exception below, with earlier properties already overwritten. The two flags
        /// accept any text and are true only for exactly "1".
        /// </summary>
        public override bool InitByXML(System.Xml.XmlDocument xmldoc)
        {
            System.Xml.XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                this.InvoiceDetailId = decimal.Parse(root.SelectSingleNode("InvoiceDetailId").InnerText);
                this.InvoiceId = decimal.Parse(root.SelectSingleNode("InvoiceId").InnerText);
                this.DocSysId = root.SelectSingleNode("DocSysId").InnerText;
                this.BillDeptId = root.SelectSingleNode("BillDeptId").InnerText;
                this.ExeDeptId = root.SelectSingleNode("ExeDeptId").InnerText;
                this.Quantity = decimal.Parse(root.SelectSingleNode("Quantity").InnerText);
                this.Unit = root.SelectSingleNode("Unit").InnerText;
                this.Price = decimal.Parse(root.SelectSingleNode("Price").InnerText);
                this.ChargeId = decimal.Parse(root.SelectSingleNode("ChargeId").InnerText);
                this.Amount = decimal.Parse(root.SelectSingleNode("Amount").InnerText);
                this.PreferentialAmount = decimal.Parse(root.SelectSingleNode("PreferentialAmount").InnerText);
                this.MedInsuranceAmount = decimal.Parse(root.SelectSingleNode("MedInsuranceAmount").InnerText);
                this.GetAmount = decimal.Parse(root.SelectSingleNode("GetAmount").InnerText);
                this.Spec = root.SelectSingleNode("Spec").InnerText;
                this.IsExec = root.SelectSingleNode("IsExec").InnerText == "1" ? true : false;
                this.IsUndo = root.SelectSingleNode("IsUndo").InnerText == "1" ? true : false;
                this.ChargeType = int.Parse(root.SelectSingleNode("ChargeType").InnerText);
                this.OrderId = decimal.Parse(root.SelectSingleNode("OrderId").InnerText);
                this.OrderNo = int.Parse(root.SelectSingleNode("OrderNo").InnerText);
                return true;
            }
            catch
            {
                // One message covers a missing root, a missing element and a bad number alike.
                throw new Exception("使用XML初始化实体类失败");
            }

        }
    }
}

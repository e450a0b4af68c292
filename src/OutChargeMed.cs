/*
 * Describes one medicine charge line, adding dosage, usage, frequency, day count and set count to
 * the fields inherited from OutCharge. ToXML writes both the inherited and the new properties as
 * text elements under one root, and InitByXML reads them back by element name. Both methods must
 * list the same names and use the same encodings, such as "1" or "0" for booleans and
 * current-culture number formatting. IsNeedToReduceVirtualStore is not part of the XML, so after
 * reading it keeps whatever value the object already had.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// The serializable mark covers only the fields declared here; the inherited members depend on
    /// how OutCharge is declared.
    /// </summary>
    [Serializable]
    public class OutChargeMed : OutCharge
    {
        /// <summary>
        /// Leaves every field at its default: decimals and ints at 0, booleans false, strings null.
        /// </summary>
        public OutChargeMed()
        { }

        private decimal dose;
        /// <summary>
        /// 剂量
        /// </summary>
        public decimal Dose
        {
            get
            {
                return dose;
            }
            set
            {
                dose = value;
            }
        }

        private string doseUnit;
        /// <summary>
        /// 剂量单位
        /// </summary>
        public string DoseUnit
        {
            get
            {
                return doseUnit;
            }
            set
            {
                doseUnit = value;
            }
        }

        private int usageId;
        /// <summary>
        /// 用法
        /// </summary>
        public int UsageId
        {
            get
            {
                return usageId;
            }
            set
            {
                usageId = value;
            }
        }

        private int frequencyId;
        /// <summary>
        /// 频次
        /// </summary>
        public int FrequencyId
        {
            get
            {
                return frequencyId;
            }
            set
            {
                frequencyId = value;
            }
        }

        private int daysCount;
        /// <summary>
        /// 天数
        /// </summary>
        public int DaysCount
        {
            get
            {
                return daysCount;
            }
            set
            {
                daysCount = value;
            }
        }

        /// <summary>
        /// A plain int with no range check; ToXML writes it as-is and InitByXML reads it with
        /// Convert.ToInt32.
        /// </summary>
        private int setCount;
        /// <summary>
        /// 套餐内容数量
        /// </summary>
        public int SetCount
        {
            get
            {
                return setCount;
            }
            set
            {
                setCount = value;
            }
        }

        /// <summary>
        /// Sent as "1" or "0"; on reading, only "1" sets it to true.
        /// </summary>
        private bool isUndo;
        /// <summary>
        /// 是否退药
        /// </summary>
        public bool IsUndo
        {
            get
            {
                return isUndo;
            }
            set
            {
                isUndo = value;
            }
        }

        /// <summary>
        /// Neither ToXML nor InitByXML touches this flag, so it does not survive an XML round trip
        /// and must be set separately.
        /// </summary>
        private bool isNeedToReduceVirtualStore;
        /// <summary>
        /// 是否需要扣减虚拟库存
        /// </summary>
        public bool IsNeedToReduceVirtualStore
        {
            get
            {
                return isNeedToReduceVirtualStore;
            }
            set
            {
                isNeedToReduceVirtualStore = value;
            }
        }

        #region XML处理函数
        /// <summary>
        /// 将实体类转为XmlDocument
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            // A fresh document per call; the declaration is appended before the root because it
            // must be the first node.
            XmlDocument xmldoc = new XmlDocument();
            //创建类型声明节点
            XmlNode node = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);

            xmldoc.AppendChild(node);
            XmlNode root = xmldoc.CreateNode(XmlNodeType.Element, "root", null);
            xmldoc.AppendChild(root);

            XmlNode xn = xmldoc.SelectSingleNode("/root");
            // The first block writes properties inherited from OutCharge, and the blocks after it
            // write this class's own fields and more inherited ones.
            XMLHelper.CreateSingleElement(xn, "InvoiceDetailId", this.InvoiceDetailId.ToString());
            XMLHelper.CreateSingleElement(xn, "InvoiceId", this.InvoiceId.ToString());
            XMLHelper.CreateSingleElement(xn, "DocSysId", this.DocSysId);
            XMLHelper.CreateSingleElement(xn, "BillDeptId", this.BillDeptId);
            XMLHelper.CreateSingleElement(xn, "ExeDeptId", this.ExeDeptId);
            XMLHelper.CreateSingleElement(xn, "Quantity", this.Quantity.ToString());
            XMLHelper.CreateSingleElement(xn, "Unit", this.Unit);
            XMLHelper.CreateSingleElement(xn, "Price", this.Price.ToString());
            XMLHelper.CreateSingleElement(xn, "ChargeId", this.ChargeId.ToString());
            XMLHelper.CreateSingleElement(xn, "Amount", this.Amount.ToString());
            XMLHelper.CreateSingleElement(xn, "PreferentialAmount", this.PreferentialAmount.ToString());
            XMLHelper.CreateSingleElement(xn, "MedInsuranceAmount", this.MedInsuranceAmount.ToString());
            XMLHelper.CreateSingleElement(xn, "GetAmount", this.GetAmount.ToString());
            XMLHelper.CreateSingleElement(xn, "Spec", this.Spec);

            // This class's own dosage fields; DoseUnit is passed as a string and may be null if
            // never set.
            XMLHelper.CreateSingleElement(xn, "Dose", this.Dose.ToString());
            XMLHelper.CreateSingleElement(xn, "DoseUnit", this.DoseUnit);
            XMLHelper.CreateSingleElement(xn, "UsageId", this.UsageId.ToString());
            XMLHelper.CreateSingleElement(xn, "FrequencyId", this.FrequencyId.ToString());
            XMLHelper.CreateSingleElement(xn, "DaysCount", this.DaysCount.ToString());
            XMLHelper.CreateSingleElement(xn, "SetCount", this.SetCount.ToString());
            // IsExec is inherited but encoded the same way as the local IsUndo flag.
            XMLHelper.CreateSingleElement(xn, "IsExec", this.IsExec ? "1" : "0");
            XMLHelper.CreateSingleElement(xn, "IsUndo", this.IsUndo ? "1" : "0");

            XMLHelper.CreateSingleElement(xn, "ChargeType", this.ChargeType.ToString());
            XMLHelper.CreateSingleElement(xn, "OrderNo", this.OrderNo.ToString());
            XMLHelper.CreateSingleElement(xn, "OrderId", this.OrderId.ToString());           
            XMLHelper.CreateSingleElement(xn, "IsGroup", this.IsGroup ? "1" : "0");
            XMLHelper.CreateSingleElement(xn, "GroupAmount", this.GroupAmount.ToString());
            XMLHelper.CreateSingleElement(xn, "OrderMainId", this.OrderMainId.ToString());
            XMLHelper.CreateSingleElement(xn, "RegisterId", this.RegisterId.ToString());
            XMLHelper.CreateSingleElement(xn, "IsDoc", this.IsDoc ? "1" : "0");

            // Id2 is written before Id1, but reading is by name, so the order of elements does not
            // matter.
            XMLHelper.CreateSingleElement(xn, "Id2", this.Id2.ToString());
            XMLHelper.CreateSingleElement(xn, "Id1", this.Id1.ToString());
            XMLHelper.CreateSingleElement(xn, "Col1", this.Col1);
            XMLHelper.CreateSingleElement(xn, "Col2", this.Col2);
            return xmldoc;
        }
        /// <summary>
        /// 使用XmlDocument初始化实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // Outside the try, so a null document throws NullReferenceException directly, while a
            // missing /root only fails at the first lookup below and gets wrapped.
            XmlNode xn = xmldoc.SelectSingleNode("/root");
            try
            {
                // Assignment runs top to bottom; if a later element is missing, every property set
                // before it has already changed.
                this.InvoiceDetailId = Convert.ToDecimal(xn.SelectSingleNode("InvoiceDetailId").InnerText);
                this.InvoiceId = Convert.ToDecimal(xn.SelectSingleNode("InvoiceId").InnerText);
                this.DocSysId = xn.SelectSingleNode("DocSysId").InnerText;
                this.BillDeptId = xn.SelectSingleNode("BillDeptId").InnerText;
                this.ExeDeptId = xn.SelectSingleNode("ExeDeptId").InnerText;
                this.Quantity = Convert.ToDecimal(xn.SelectSingleNode("Quantity").InnerText);
                this.Unit = xn.SelectSingleNode("Unit").InnerText;
                this.Price = Convert.ToDecimal(xn.SelectSingleNode("Price").InnerText);
                this.ChargeId = Convert.ToDecimal(xn.SelectSingleNode("ChargeId").InnerText);
                this.Amount = Convert.ToDecimal(xn.SelectSingleNode("Amount").InnerText);
                this.PreferentialAmount = Convert.ToDecimal(xn.SelectSingleNode("PreferentialAmount").InnerText);
                this.MedInsuranceAmount = Convert.ToDecimal(xn.SelectSingleNode("MedInsuranceAmount").InnerText);
                this.GetAmount = Convert.ToDecimal(xn.SelectSingleNode("GetAmount").InnerText);
                this.Spec = xn.SelectSingleNode("Spec").InnerText;

                this.Dose = Convert.ToDecimal(xn.SelectSingleNode("Dose").InnerText);
                this.DoseUnit = xn.SelectSingleNode("DoseUnit").InnerText;
                this.UsageId = Convert.ToInt32(xn.SelectSingleNode("UsageId").InnerText);
                this.FrequencyId = Convert.ToInt32(xn.SelectSingleNode("FrequencyId").InnerText);
                this.DaysCount = Convert.ToInt32(xn.SelectSingleNode("DaysCount").InnerText);
                this.SetCount = Convert.ToInt32(xn.SelectSingleNode("SetCount").InnerText);
                // Any text other than exactly "1", including "true", gives false.
                this.IsExec = xn.SelectSingleNode("IsExec").InnerText == "1" ? true : false;
                this.IsUndo = xn.SelectSingleNode("IsUndo").InnerText == "1" ? true : false;

                this.ChargeType = Convert.ToInt32(xn.SelectSingleNode("ChargeType").InnerText);
                this.OrderNo = Convert.ToInt32(xn.SelectSingleNode("OrderNo").InnerText);
                this.OrderId = Convert.ToDecimal(xn.SelectSingleNode("OrderId").InnerText);
                this.IsGroup = xn.SelectSingleNode("IsGroup").InnerText == "1" ? true : false;
                // Read with Convert.ToInt32, so text such as "2.5" throws FormatException and ends
                // in the generic exception below.
                this.GroupAmount = Convert.ToInt32(xn.SelectSingleNode("GroupAmount").InnerText);
                this.OrderMainId = Convert.ToDecimal(xn.SelectSingleNode("OrderMainId").InnerText);
                this.RegisterId = Convert.ToDecimal(xn.SelectSingleNode("RegisterId").InnerText);
                this.IsDoc = xn.SelectSingleNode("IsDoc").InnerText == "1" ? true : false;

                this.Id2 = Convert.ToDecimal(xn.SelectSingleNode("Id2").InnerText);
                this.Id1 = Convert.ToDecimal(xn.SelectSingleNode("Id1").InnerText);
                this.Col1 = xn.SelectSingleNode("Col1").InnerText;
                this.Col2 = xn.SelectSingleNode("Col2").InnerText;

            }
            catch
            {
                // Replaces any parse or lookup failure with one generic message and does not keep
                // the original exception.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Only reached after every field has parsed, so the method never returns false.
            return true;
        }
        #endregion
    }
}

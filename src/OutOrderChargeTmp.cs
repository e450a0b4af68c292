/*
 * Holds one order charge line as a flat set of properties and converts it to and from a one-level
 * XML document. ToXML builds a document with a declaration and a single root element, adds one
 * child per property in a fixed order, and returns it. InitByXML reads the same element names back
 * from /root and assigns each property in turn. Numbers go through ToString and Parse, booleans
 * through "1"/"0", and times through one fixed pattern, so the two methods round-trip only while
 * they agree on these encodings. IsExec is left out in both directions and keeps whatever value
 * the object already holds.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    public class OutOrderChargeTmp: IModel 
    {

        /// <summary>
        /// Only Col1 and Col2 get values that differ from the CLR defaults: they start as empty
        /// strings. Every other string property stays null, and every DateTime stays
        /// DateTime.MinValue, until a caller or InitByXML sets it.
        /// </summary>
        public OutOrderChargeTmp()
        {
            this.IsExec = false;
            this.Id1 = 0;
            this.Id2 = 0;
            this.Col1 = "";
            this.Col2 = "";
        }

        /// <summary>
        /// ToXML does not write this field and InitByXML does not read it, so it lives only in
        /// memory and a load from XML leaves its current value alone.
        /// </summary>
        private bool isExec;

        public bool IsExec
        {
            get { return isExec; }
            set { isExec = value; }
        }


        private decimal orderMainId;

        public decimal OrderMainId
        {
            get { return orderMainId; }
            set { orderMainId = value; }
        }


        private decimal registerId;

        public decimal RegisterId
        {
            get { return registerId; }
            set { registerId = value; }
        }


        private decimal patId;

        public decimal PatId
        {
            get { return patId; }
            set { patId = value; }
        }


        private decimal cardId;

        public decimal CardId
        {
            get { return cardId; }
            set { cardId = value; }
        }


        private decimal orderId;

        public decimal OrderId
        {
            get { return orderId; }
            set { orderId = value; }
        }


        private int orderNo;

        public int OrderNo
        {
            get { return orderNo; }
            set { orderNo = value; }
        }


        private string docSysId;

        public string DocSysId
        {
            get { return docSysId; }
            set { docSysId = value; }
        }


        private string billDeptId;

        public string BillDeptId
        {
            get { return billDeptId; }
            set { billDeptId = value; }
        }


        private string exeDeptId;

        public string ExeDeptId
        {
            get { return exeDeptId; }
            set { exeDeptId = value; }
        }


        private decimal quantity;

        public decimal Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }


        private string unit;

        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }


        private decimal price;

        public decimal Price
        {
            get { return price; }
            set { price = value; }
        }


        private decimal chargeId;

        public decimal ChargeId
        {
            get { return chargeId; }
            set { chargeId = value; }
        }


        /// <summary>
        /// Amount, PreferentialAmount, MedInsuranceAmount and GetAmount are stored independently;
        /// nothing in this class multiplies Price by Quantity or checks that the amounts add up.
        /// </summary>
        private decimal amount;

        public decimal Amount
        {
            get { return amount; }
            set { amount = value; }
        }


        private decimal preferentialAmount;

        public decimal PreferentialAmount
        {
            get { return preferentialAmount; }
            set { preferentialAmount = value; }
        }


        private decimal medInsuranceAmount;

        public decimal MedInsuranceAmount
        {
            get { return medInsuranceAmount; }
            set { medInsuranceAmount = value; }
        }


        private decimal getAmount;

        public decimal GetAmount
        {
            get { return getAmount; }
            set { getAmount = value; }
        }


        private string spec;

        public string Spec
        {
            get { return spec; }
            set { spec = value; }
        }


        private decimal dose;

        public decimal Dose
        {
            get { return dose; }
            set { dose = value; }
        }


        private string doseUnit;

        public string DoseUnit
        {
            get { return doseUnit; }
            set { doseUnit = value; }
        }


        private int usageId;

        public int UsageId
        {
            get { return usageId; }
            set { usageId = value; }
        }


        private int frequencyId;

        public int FrequencyId
        {
            get { return frequencyId; }
            set { frequencyId = value; }
        }


        private int chargeType;

        public int ChargeType
        {
            get { return chargeType; }
            set { chargeType = value; }
        }


        private bool isInvalid;

        public bool IsInvalid
        {
            get { return isInvalid; }
            set { isInvalid = value; }
        }


        private DateTime createTime;

        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }


        private string hospitalId;

        public string HospitalId
        {
            get { return hospitalId; }
            set { hospitalId = value; }
        }


        private bool isGroup;

        public bool IsGroup
        {
            get { return isGroup; }
            set { isGroup = value; }
        }


        /// <summary>
        /// Stored as int, so InitByXML's int.Parse rejects text such as "2.5" and the whole load
        /// fails.
        /// </summary>
        private int groupAmount;

        public int GroupAmount
        {
            get { return groupAmount; }
            set { groupAmount = value; }
        }


        private bool isStore;

        public bool IsStore
        {
            get { return isStore; }
            set { isStore = value; }
        }


        private bool isDoc;

        public bool IsDoc
        {
            get { return isDoc; }
            set { isDoc = value; }
        }


        private string operatorId;

        public string OperatorId
        {
            get { return operatorId; }
            set { operatorId = value; }
        }


        private decimal id2;

        public decimal Id2
        {
            get { return id2; }
            set { id2 = value; }
        }


        private decimal id1;

        public decimal Id1
        {
            get { return id1; }
            set { id1 = value; }
        }


        private string col1;

        public string Col1
        {
            get { return col1; }
            set { col1 = value; }
        }


        private string col2;

        public string Col2
        {
            get { return col2; }
            set { col2 = value; }
        }


        private decimal autoId;

        public decimal AutoId
        {
            get { return autoId; }
            set { autoId = value; }
        }

        /// <summary>
        /// Builds a fresh document on each call: an XML declaration with version 1.0 and utf-8,
        /// then a root element, then one child per property except IsExec. The root is looked up
        /// again with /root right after it is appended, so every CreateSingleElement call below
        /// targets that node. Decimals and ints use ToString under the current culture; for
        /// example, 12.50m is written as "12.50" under a culture with a dot separator and keeps
        /// both decimal places when parsed back under the same culture.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration dec = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(dec);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root,"OrderMainId",this.OrderMainId.ToString());
            XMLHelper.CreateSingleElement(root,"RegisterId",this.RegisterId.ToString());
            XMLHelper.CreateSingleElement(root,"PatId",this.PatId.ToString());
            XMLHelper.CreateSingleElement(root,"CardId",this.CardId.ToString());
            XMLHelper.CreateSingleElement(root,"OrderId",this.OrderId.ToString());
            XMLHelper.CreateSingleElement(root,"OrderNo",this.OrderNo.ToString());
            // String properties are passed as they are, so one that was never assigned is still
            // null at this point.
            XMLHelper.CreateSingleElement(root,"DocSysId",this.DocSysId);
            XMLHelper.CreateSingleElement(root,"BillDeptId",this.BillDeptId);
            XMLHelper.CreateSingleElement(root,"ExeDeptId",this.ExeDeptId);
            XMLHelper.CreateSingleElement(root,"Quantity",this.Quantity.ToString());
            XMLHelper.CreateSingleElement(root,"Unit",this.Unit);
            XMLHelper.CreateSingleElement(root,"Price",this.Price.ToString());
            XMLHelper.CreateSingleElement(root,"ChargeId",this.ChargeId.ToString());
            XMLHelper.CreateSingleElement(root,"Amount",this.Amount.ToString());
            XMLHelper.CreateSingleElement(root,"PreferentialAmount",this.PreferentialAmount.ToString());
            XMLHelper.CreateSingleElement(root,"MedInsuranceAmount",this.MedInsuranceAmount.ToString());
            XMLHelper.CreateSingleElement(root,"GetAmount",this.GetAmount.ToString());
            XMLHelper.CreateSingleElement(root,"Spec",this.Spec);
            XMLHelper.CreateSingleElement(root,"Dose",this.Dose.ToString());
            XMLHelper.CreateSingleElement(root,"DoseUnit",this.DoseUnit);
            XMLHelper.CreateSingleElement(root,"UsageId",this.UsageId.ToString());
            XMLHelper.CreateSingleElement(root,"FrequencyId",this.FrequencyId.ToString());
            XMLHelper.CreateSingleElement(root,"ChargeType",this.ChargeType.ToString());
            // Booleans become "1" or "0"; InitByXML treats only the exact text "1" as true.
            XMLHelper.CreateSingleElement(root, "IsInvalid", (this.IsInvalid == true ? "1" : "0"));
            // The pattern drops fractional seconds and DateTimeKind, so a time with 750 ms reads
            // back at the whole second, with Kind Unspecified.
            XMLHelper.CreateSingleElement(root,"CreateTime",this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root,"HospitalId",this.HospitalId);
            XMLHelper.CreateSingleElement(root, "IsGroup", (this.IsGroup == true ? "1" : "0"));
            XMLHelper.CreateSingleElement(root,"GroupAmount",this.GroupAmount.ToString());
            XMLHelper.CreateSingleElement(root, "IsStore", (this.IsStore == true ? "1" : "0"));
            XMLHelper.CreateSingleElement(root, "IsDoc", (this.IsDoc == true ? "1" : "0"));
            XMLHelper.CreateSingleElement(root,"OperatorId",this.OperatorId);
            // Id2 is written before Id1. InitByXML looks children up by name, so this order has no
            // effect on reading.
            XMLHelper.CreateSingleElement(root,"Id2",this.Id2.ToString());
            XMLHelper.CreateSingleElement(root,"Id1",this.Id1.ToString());
            XMLHelper.CreateSingleElement(root,"Col1",this.Col1);
            XMLHelper.CreateSingleElement(root,"Col2",this.Col2);
            XMLHelper.CreateSingleElement(root,"AutoId",this.AutoId.ToString());
            return xmldoc;
        }

        /// <summary>
        /// Assigns each property from the child of /root with the same name, in the order ToXML
        /// writes them. Because lookups are by name, element order in the input does not matter,
        /// extra elements are ignored, and SelectSingleNode takes the first of any duplicates. It
        /// returns true on success and never returns false; any failure throws instead.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // This lookup sits outside the try, so a null xmldoc throws NullReferenceException
            // straight to the caller. A document without /root gives a null root, and its first
            // use inside the try is caught below.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // Properties are assigned one at a time. If a later element is missing or fails to
                // parse, the properties set before it keep their new values and the object is left
                // partly loaded.
                this.OrderMainId = decimal.Parse(root.SelectSingleNode("OrderMainId").InnerText);
                this.RegisterId = decimal.Parse(root.SelectSingleNode("RegisterId").InnerText);
                this.PatId = decimal.Parse(root.SelectSingleNode("PatId").InnerText);
                this.CardId = decimal.Parse(root.SelectSingleNode("CardId").InnerText);
                this.OrderId = decimal.Parse(root.SelectSingleNode("OrderId").InnerText);
                this.OrderNo = int.Parse(root.SelectSingleNode("OrderNo").InnerText);
                // String properties take InnerText as is, so an empty element yields an empty
                // string, not null.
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
                this.Dose = decimal.Parse(root.SelectSingleNode("Dose").InnerText);
                this.DoseUnit = root.SelectSingleNode("DoseUnit").InnerText;
                this.UsageId = int.Parse(root.SelectSingleNode("UsageId").InnerText);
                this.FrequencyId = int.Parse(root.SelectSingleNode("FrequencyId").InnerText);
                this.ChargeType = int.Parse(root.SelectSingleNode("ChargeType").InnerText);
                // Any text other than exactly "1", such as "true", "0" or " 1", gives false
                // without an error.
                this.IsInvalid = ((root.SelectSingleNode("IsInvalid").InnerText == "1") ? true: false);
                // ParseExact with a null provider uses the current culture and requires exactly
                // this pattern, so text that includes milliseconds or uses a different separator
                // fails the whole load.
                this.CreateTime = DateTime.ParseExact(root.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
                this.IsGroup = ((root.SelectSingleNode("IsGroup").InnerText == "1") ? true: false);
                this.GroupAmount = int.Parse(root.SelectSingleNode("GroupAmount").InnerText);
                this.IsStore = ((root.SelectSingleNode("IsStore").InnerText == "1") ? true : false);
                this.IsDoc = ((root.SelectSingleNode("IsDoc").InnerText == "1") ? true : false);
                this.OperatorId = root.SelectSingleNode("OperatorId").InnerText;
                this.Id2 = decimal.Parse(root.SelectSingleNode("Id2").InnerText);
                this.Id1 = decimal.Parse(root.SelectSingleNode("Id1").InnerText);
                this.Col1 = root.SelectSingleNode("Col1").InnerText;
                this.Col2 = root.SelectSingleNode("Col2").InnerText;
                this.AutoId = decimal.Parse(root.SelectSingleNode("AutoId").InnerText);

            }
            catch
            {
                // Every failure in the try ends up as this one exception with a fixed message: a
                // missing element giving a null node, a FormatException, or an OverflowException
                // from a value too large for int or decimal. The original exception is not
                // attached, so the caller cannot tell which element failed.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

/*
 * Holds one record's values in plain fields with matching properties and converts it to and from a
 * flat XML document. ToXML writes every property as a child element of a single root element. It
 * writes numbers with ToString, dates in one fixed pattern and the flag as 1 or 0. InitByXML reads
 * the same element names back with matching parsers. The two methods form a round trip only when
 * both run under the same current culture and the XML carries every element, and timestamps lose
 * anything finer than a second on the way.
 */
using System;
using ZYUtilTools;
using System.Xml;

namespace SelbeNo
{
    /// <summary>
    /// 实体类FaBuyIn。
    /// </summary>
    public class FaBuyIn : IModel
    {
        #region Model
        /// <summary>
        /// Backing fields hold values as set, with no validation. DateTime fields start at
        /// DateTime.MinValue and decimals at zero until assigned, and ToXML formats those defaults
        /// like any other value.
        /// </summary>
        private decimal _buyinid;
        private string _hospitalid;
        private decimal _buyorderid;
        private string _buyincode;
        private DateTime _createtime;
        private string _invoicecode;
        private DateTime _invoicetime;
        private decimal _firmid;
        private string _faclasscode;
        private string _faname;
        private string _spec;
        private decimal _quantity;
        private string _unit;
        private decimal _price;
        private decimal _amount;
        private string _operatorid;
        private string _acceptperson;
        private string _acceptdept;
        private int _instatus;
        private DateTime _createcardtime;
        private string _createcarduser;
        private bool _isaccessories;
        public decimal BuyInId
        {
            set { _buyinid = value; }
            get { return _buyinid; }
        }
        public string HospitalId
        {
            set { _hospitalid = value; }
            get { return _hospitalid; }
        }
        public decimal BuyOrderId
        {
            set { _buyorderid = value; }
            get { return _buyorderid; }
        }
        public string BuyInCode
        {
            set { _buyincode = value; }
            get { return _buyincode; }
        }
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        public string InvoiceCode
        {
            set { _invoicecode = value; }
            get { return _invoicecode; }
        }
        public DateTime InvoiceTime
        {
            set { _invoicetime = value; }
            get { return _invoicetime; }
        }
        public decimal FirmId
        {
            set { _firmid = value; }
            get { return _firmid; }
        }
        public string FaClassCode
        {
            set { _faclasscode = value; }
            get { return _faclasscode; }
        }
        public string FaName
        {
            set { _faname = value; }
            get { return _faname; }
        }
        public string Spec
        {
            set { _spec = value; }
            get { return _spec; }
        }
        public decimal Quantity
        {
            set { _quantity = value; }
            get { return _quantity; }
        }
        public string Unit
        {
            set { _unit = value; }
            get { return _unit; }
        }
        public decimal Price
        {
            set { _price = value; }
            get { return _price; }
        }
        /// <summary>
        /// Stored as given; nothing in this class computes it from Price and Quantity or checks
        /// that the three agree.
        /// </summary>
        public decimal Amount
        {
            set { _amount = value; }
            get { return _amount; }
        }
        public string OperatorId
        {
            set { _operatorid = value; }
            get { return _operatorid; }
        }
        public string AcceptPerson
        {
            set { _acceptperson = value; }
            get { return _acceptperson; }
        }
        public string AcceptDept
        {
            set { _acceptdept = value; }
            get { return _acceptdept; }
        }
        public int InStatus
        {
            set { _instatus = value; }
            get { return _instatus; }
        }
        public DateTime CreateCardTime
        {
            set { _createcardtime = value; }
            get { return _createcardtime; }
        }
        public string CreateCardUser
        {
            set { _createcarduser = value; }
            get { return _createcarduser; }
        }
        public bool IsAccessories
        {
            set { _isaccessories = value; }
            get { return _isaccessories; }
        }
        #endregion Model
        /// <summary>
        /// Leaves every field at its default, so the object is filled through the setters or
        /// through InitByXML.
        /// </summary>
        public FaBuyIn()
        { }

        /// <summary>
        /// Builds a new document on each call, so later property changes do not reach a document
        /// already returned. The declaration is appended before the root element so that it comes
        /// first in the document.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmlDeclaration = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmlDeclaration);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));

            // Finds the element appended just above; every field below is added as its child,
            // named exactly as the property that InitByXML later looks up.
            XmlNode root = doc.SelectSingleNode("/root");
            // decimal.ToString keeps the scale, so 12.50 is written as 12.50, and it uses the
            // current culture's decimal separator, which decimal.Parse in InitByXML expects again.
            XMLHelper.CreateSingleElement(root, "BuyInId", this.BuyInId.ToString());
            XMLHelper.CreateSingleElement(root, "HospitalId", this.HospitalId);
            XMLHelper.CreateSingleElement(root, "BuyOrderId", this.BuyOrderId.ToString());
            XMLHelper.CreateSingleElement(root, "BuyInCode", this.BuyInCode);
            // The pattern drops fractions of a second, so 10:15:30.750 is written as 10:15:30 and
            // reads back as 10:15:30.000. The same pattern is used for InvoiceTime and
            // CreateCardTime, and InitByXML parses with it exactly.
            XMLHelper.CreateSingleElement(root, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "InvoiceCode", this.InvoiceCode);
            XMLHelper.CreateSingleElement(root, "InvoiceTime", this.InvoiceTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "FirmId", this.FirmId.ToString());
            XMLHelper.CreateSingleElement(root, "FaClassCode", this.FaClassCode);
            XMLHelper.CreateSingleElement(root, "FaName", this.FaName);
            XMLHelper.CreateSingleElement(root, "Spec", this.Spec);
            XMLHelper.CreateSingleElement(root, "Quantity", this.Quantity.ToString());
            XMLHelper.CreateSingleElement(root, "Unit", this.Unit);
            XMLHelper.CreateSingleElement(root, "Price", this.Price.ToString());
            XMLHelper.CreateSingleElement(root, "Amount", this.Amount.ToString());
            XMLHelper.CreateSingleElement(root, "OperatorId", this.OperatorId);
            XMLHelper.CreateSingleElement(root, "AcceptPerson", this.AcceptPerson);
            XMLHelper.CreateSingleElement(root, "AcceptDept", this.AcceptDept);
            XMLHelper.CreateSingleElement(root, "InStatus", this.InStatus.ToString());
            XMLHelper.CreateSingleElement(root, "CreateCardTime", this.CreateCardTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "CreateCardUser", this.CreateCardUser);
            // Encoded as 1 or 0 rather than with bool.ToString, matching the equality test on 1 in
            // InitByXML.
            XMLHelper.CreateSingleElement(root, "IsAccessories", this.IsAccessories ? "1" : "0");
            return doc;
        }

        /// <summary>
        /// Expects a document shaped as ToXML produces: a root element named root with one child
        /// per property, looked up by name so child order does not matter. Properties are assigned
        /// one at a time in this order, so a failure part way leaves the earlier ones already
        /// overwritten and the rest unchanged. It returns true whenever it returns; every failure
        /// comes out as an exception instead.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // If the document has no root element, xmlnode is null and the first lookup inside the
            // try throws, which the catch turns into the generic exception.
            XmlNode xmlnode = xmldoc.SelectSingleNode("/root");
            try
            {
                // A missing child element makes SelectSingleNode return null and InnerText throw,
                // and malformed or out-of-range numeric text makes decimal.Parse throw; both end
                // in the catch below.
                BuyInId = decimal.Parse(xmlnode.SelectSingleNode("BuyInId").InnerText);
                HospitalId= xmlnode.SelectSingleNode("HospitalId").InnerText;
                BuyOrderId= decimal.Parse(xmlnode.SelectSingleNode("BuyOrderId").InnerText);
                BuyInCode= xmlnode.SelectSingleNode("BuyInCode").InnerText;
                // ParseExact with a null provider uses the current culture, and the text must
                // match the pattern exactly, so a value written with a different layout or with
                // milliseconds fails.
                CreateTime= DateTime.ParseExact(xmlnode.SelectSingleNode("CreateTime").InnerText,"yyyy-MM-dd HH:mm:ss",null);
                InvoiceCode= xmlnode.SelectSingleNode("InvoiceCode").InnerText;
                InvoiceTime= DateTime.ParseExact(xmlnode.SelectSingleNode("InvoiceTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                FirmId = decimal.Parse(xmlnode.SelectSingleNode("FirmId").InnerText);
                FaClassCode= xmlnode.SelectSingleNode("FaClassCode").InnerText;
                FaName = xmlnode.SelectSingleNode("FaName").InnerText;
                Spec = xmlnode.SelectSingleNode("Spec").InnerText;
                Quantity = decimal.Parse(xmlnode.SelectSingleNode("Quantity").InnerText);
                Unit = xmlnode.SelectSingleNode("Unit").InnerText;
                Price = decimal.Parse(xmlnode.SelectSingleNode("Price").InnerText);
                Amount = decimal.Parse(xmlnode.SelectSingleNode("Amount").InnerText);
                OperatorId= xmlnode.SelectSingleNode("OperatorId").InnerText;
                AcceptPerson= xmlnode.SelectSingleNode("AcceptPerson").InnerText;
                AcceptDept= xmlnode.SelectSingleNode("AcceptDept").InnerText;
                InStatus=int.Parse(xmlnode.SelectSingleNode("InStatus").InnerText);
                CreateCardTime= DateTime.ParseExact(xmlnode.SelectSingleNode("CreateCardTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                CreateCardUser= xmlnode.SelectSingleNode("CreateCardUser").InnerText;
                // Only the exact text 1 yields true; 0, an empty element, or text such as true all
                // yield false.
                IsAccessories=xmlnode.SelectSingleNode("IsAccessories").InnerText=="1";
            }
            catch
            {
                // The caught exception is not attached, so callers receive only this message,
                // which says that initializing the entity from XML failed.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

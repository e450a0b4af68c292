/*
 * Serves as the abstract base for charge detail records. It holds the invoice, department,
 * quantity, price and amount fields of one charged item, plus several generically named extra
 * columns, and converts the core fields to and from XML. ToXML and InitByXML are virtual, so a
 * derived class can replace or extend the mapping. In this base only the first twenty properties,
 * InvoiceDetailId through GroupAmount, take part. OrderMainId, RegisterId, IsDoc, Id1, Id2, Col1
 * and Col2 are never written or read, so they hold whatever the constructor or a caller set.
 * Numbers are written with ToString and read with decimal.Parse or int.Parse, and flags travel as
 * "1" or "0".
 */
using System;
using System.Xml;
using ZYUtilTools;
namespace SelbeNo
{
    /// <summary>
    /// 门诊收费部分代码
    /// </summary>
    public abstract class OutCharge : IModel
    {
        /// <summary>
        /// Gives the extra columns known starting values. Id1 and Id2 get 0, which is already their
        /// default. Col1 and Col2 get empty strings rather than null, and RegisterId gets -1 rather
        /// than 0. Because InitByXML never touches these, a new object filled from XML keeps
        /// exactly these values.
        /// </summary>
        public OutCharge()
        {
            Id1 = 0;
            Id2 = 0;
            Col1 = "";
            Col2 = "";
            RegisterId = -1;
        }
        #region Model

        /// <summary>
        /// Identifiers and money values are decimal, and only ChargeType, OrderNo and GroupAmount
        /// are int; InitByXML parses each one with the Parse method of its own type.
        /// </summary>
        private decimal _invoicedetailid;
        private decimal _invoiceid;
        private string _docsysid;
        private string _billdeptid;
        private string _exedeptid;
        private decimal _quantity;
        private string _unit;
        private decimal _price;
        private decimal _chargeid;
        private decimal _amount;
        private decimal _preferentialamount;
        private decimal _medinsuranceamount;
        private decimal _getamount;
        private string _spec;
        private bool _isexec;
        private int _chargetype;
        private decimal _orderid;
        private int _orderno;
        private bool _isgroup;
        private int _groupamount;
        private decimal _ordermainid;
        private decimal _registerId;
        private bool _isDoc;
        private decimal _id2;
        private decimal _id1;
        private string _col1;
        private string _col2;
        /// <summary>
        /// 
        /// </summary>
        public decimal InvoiceDetailId
        {
            set{ _invoicedetailid=value;}
            get{return _invoicedetailid;}
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal InvoiceId
        {
            set{ _invoiceid=value;}
            get{return _invoiceid;}
        }
        /// <summary>
        /// 
        /// </summary>
        public string DocSysId
        {
            set{ _docsysid=value;}
            get{return _docsysid;}
        }
        /// <summary>
        /// 
        /// </summary>
        public string BillDeptId
        {
            set{ _billdeptid=value;}
            get{return _billdeptid;}
        }
        /// <summary>
        /// 
        /// </summary>
        public string ExeDeptId
        {
            set{ _exedeptid=value;}
            get{return _exedeptid;}
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal Quantity
        {
            set{ _quantity=value;}
            get{return _quantity;}
        }
        /// <summary>
        /// 
        /// </summary>
        public string Unit
        {
            set{ _unit=value;}
            get{return _unit;}
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal Price
        {
            set{ _price=value;}
            get{return _price;}
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal ChargeId
        {
            set{ _chargeid=value;}
            get{return _chargeid;}
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal Amount
        {
            set{ _amount=value;}
            get{return _amount;}
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal PreferentialAmount
        {
            set{ _preferentialamount=value;}
            get{return _preferentialamount;}
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal MedInsuranceAmount
        {
            set{ _medinsuranceamount=value;}
            get{return _medinsuranceamount;}
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal GetAmount
        {
            set{ _getamount=value;}
            get{return _getamount;}
        }
        /// <summary>
        /// 
        /// </summary>
        public string Spec
        {
            set{ _spec=value;}
            get{return _spec;}
        }
        /// <summary>
        /// 
        /// </summary>
        public bool IsExec
        {
            set{ _isexec=value;}
            get{return _isexec;}
        }
        /// <summary>
        /// 
        /// </summary>
        public int ChargeType
        {
            set{ _chargetype=value;}
            get{return _chargetype;}
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal OrderId
        {
            set{ _orderid=value;}
            get{return _orderid;}
        }
        /// <summary>
        /// 
        /// </summary>
        public int OrderNo
        {
            set{ _orderno=value;}
            get{return _orderno;}
        }
        /// <summary>
        /// 
        /// </summary>
        public bool IsGroup
        {
            set{ _isgroup=value;}
            get{return _isgroup;}
        }
        /// <summary>
        /// 
        /// </summary>
        public int GroupAmount
        {
            set{ _groupamount=value;}
            get{return _groupamount;}
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal OrderMainId
        {
            set{ _ordermainid=value;}
            get{return _ordermainid;}
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal RegisterId
        {
            set{ _registerId=value;}
            get{return _registerId;}
        }
        /// <summary>
        /// 
        /// </summary>
        public bool IsDoc
        {
            set{ _isDoc=value;}
            get{return _isDoc;}
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal Id2
        {
            set{ _id2=value;}
            get{return _id2;}
        }
        /// <summary>
        /// 
        /// </summary>
        public decimal Id1
        {
            set{ _id1=value;}
            get{return _id1;}
        }
        /// <summary>
        /// 
        /// </summary>
        public string Col1
        {
            set{ _col1=value;}
            get{return _col1;}
        }
        /// <summary>
        /// 
        /// </summary>
        public string Col2
        {
            set{ _col2=value;}
            get{return _col2;}
        }
        #endregion Model
        /// <summary>
        /// 生成 XmlDocument 对象。
        /// </summary>
        /// <returns></returns>
        public virtual XmlDocument ToXML()
        {
            // 创建 XmlDocument 对象
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            // The declaration is appended before the root element so that it comes first, and the
            // root has to exist before the /root lookup below.
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));

            // 创建 XmlDocument 主体内容。
            XmlNode root = xmldoc.SelectSingleNode("/root");

            //begin
			XMLHelper.CreateSingleElement(root, "InvoiceDetailId", this.InvoiceDetailId.ToString());					
			// decimal.ToString keeps the value's scale and uses the current culture, so 12.50 is
			// written as "12.50". decimal.Parse under the same culture reads it back as 12.50, but
			// text written under a culture with a different decimal separator may fail to parse.
			XMLHelper.CreateSingleElement(root, "InvoiceId", this.InvoiceId.ToString());					
			// String properties are passed without conversion, while every numeric and flag
			// property is turned into text first.
			XMLHelper.CreateSingleElement(root, "DocSysId", this.DocSysId);					
			XMLHelper.CreateSingleElement(root, "BillDeptId", this.BillDeptId);					
			XMLHelper.CreateSingleElement(root, "ExeDeptId", this.ExeDeptId);					
			XMLHelper.CreateSingleElement(root, "Quantity", this.Quantity.ToString());					
			XMLHelper.CreateSingleElement(root, "Unit", this.Unit);					
			XMLHelper.CreateSingleElement(root, "Price", this.Price.ToString());					
			XMLHelper.CreateSingleElement(root, "ChargeId", this.ChargeId.ToString());					
			XMLHelper.CreateSingleElement(root, "Amount", this.Amount.ToString());					
			XMLHelper.CreateSingleElement(root, "PreferentialAmount", this.PreferentialAmount.ToString());					
			XMLHelper.CreateSingleElement(root, "MedInsuranceAmount", this.MedInsuranceAmount.ToString());					
			XMLHelper.CreateSingleElement(root, "GetAmount", this.GetAmount.ToString());					
			XMLHelper.CreateSingleElement(root, "Spec", this.Spec);					
			// True becomes "1" and false becomes "0"; InitByXML treats only "1" as true.
			XMLHelper.CreateSingleElement(root, "IsExec", this.IsExec ? "1" : "0");					
			XMLHelper.CreateSingleElement(root, "ChargeType", this.ChargeType.ToString());					
			XMLHelper.CreateSingleElement(root, "OrderId", this.OrderId.ToString());					
			XMLHelper.CreateSingleElement(root, "OrderNo", this.OrderNo.ToString());					
			XMLHelper.CreateSingleElement(root, "IsGroup", this.IsGroup ? "1" : "0");					
			// GroupAmount is the last element written, and the properties declared after it, from
			// OrderMainId to Col2, are left out of the document.
			XMLHelper.CreateSingleElement(root, "GroupAmount", this.GroupAmount.ToString());					
            //end
            return xmldoc;
        }

        /// <summary>
        /// 根据Xml初始化实体类。
        /// </summary>
        /// <param name="xmldoc">Xml对象</param>
        /// <returns>成功：true；失败：false</returns>
        public virtual bool InitByXML(XmlDocument xmldoc)
        {
            // A null xmldoc throws here, before the try, so it escapes without the wrapping
            // applied below.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // 为实体类成员变量赋值
                //begin
				this.InvoiceDetailId = decimal.Parse(root.SelectSingleNode("InvoiceDetailId").InnerText);
				this.InvoiceId = decimal.Parse(root.SelectSingleNode("InvoiceId").InnerText);
				this.DocSysId = root.SelectSingleNode("DocSysId").InnerText;
				this.BillDeptId = root.SelectSingleNode("BillDeptId").InnerText;
				this.ExeDeptId = root.SelectSingleNode("ExeDeptId").InnerText;
				// Quantity, Price and the amount fields are parsed as decimal, so text such as
				// "2.5" works, while "abc" or an empty element throws into the catch.
				this.Quantity = decimal.Parse(root.SelectSingleNode("Quantity").InnerText);
				this.Unit = root.SelectSingleNode("Unit").InnerText;
				this.Price = decimal.Parse(root.SelectSingleNode("Price").InnerText);
				this.ChargeId = decimal.Parse(root.SelectSingleNode("ChargeId").InnerText);
				this.Amount = decimal.Parse(root.SelectSingleNode("Amount").InnerText);
				this.PreferentialAmount = decimal.Parse(root.SelectSingleNode("PreferentialAmount").InnerText);
				this.MedInsuranceAmount = decimal.Parse(root.SelectSingleNode("MedInsuranceAmount").InnerText);
				this.GetAmount = decimal.Parse(root.SelectSingleNode("GetAmount").InnerText);
				this.Spec = root.SelectSingleNode("Spec").InnerText;
				this.IsExec = (root.SelectSingleNode("IsExec").InnerText == "1" ? true : false);
				// ChargeType, OrderNo and GroupAmount are parsed as int, so text with a fractional
				// part such as "1.5" fails here even though the decimal fields accept it.
				this.ChargeType = int.Parse(root.SelectSingleNode("ChargeType").InnerText);
				this.OrderId = decimal.Parse(root.SelectSingleNode("OrderId").InnerText);
				this.OrderNo = int.Parse(root.SelectSingleNode("OrderNo").InnerText);
				this.IsGroup = (root.SelectSingleNode("IsGroup").InnerText == "1" ? true : false);
				// The seven properties outside the mapping are not assigned, so they keep their
				// current values after a successful call.
				this.GroupAmount = int.Parse(root.SelectSingleNode("GroupAmount").InnerText);

                //end
                return true;
            }
            catch
            {
                // Every failure in the block becomes this plain Exception without the caught one
                // attached. This covers a null element from SelectSingleNode and a FormatException
                // or OverflowException from Parse. The method therefore either returns true or
                // throws.
                throw new Exception("使用XML初始化实体类失败");
            }
        }
    }
}

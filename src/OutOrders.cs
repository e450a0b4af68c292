/*
 * Holds one order record as a flat set of get/set properties and converts it to and from an XML
 * document. ToXML writes every property as a text child of a single root element, and InitByXML
 * reads the same names back. The two methods must therefore list the same element names and use
 * matching text formats for a round trip to work. Numbers use the current culture's default
 * formatting, times use a fixed pattern, and the flag is written as 1 or 0. No state is shared
 * beyond the instance's own fields.
 */
using System;
using System.Xml;
using ZYUtilTools;
namespace SelbeNo
{
	/// <summary>
	/// Plain data holder with no validation or derived values: every setter stores its value
	/// unchanged, and problems only show up later if InitByXML cannot parse the text back.
	/// </summary>
	public class OutOrders
	{
		/// <summary>
		/// Identifier-like values are held as decimal, so ToXML writes them with decimal.ToString
		/// and InitByXML reads them with decimal.Parse. Decimal keeps its scale, so a value set as
		/// 12.0m is written as "12.0", not "12".
		/// </summary>
		private decimal _outorderid;
		private string _hospitalid;
		private decimal _registerid;
		private decimal _ordermainid;
		private decimal _outorderno;
		private decimal _patid;
		private decimal _cardid;
		private string _docsysid;
		private string _billdeptid;
		/// <summary>
		/// The DateTime fields start at DateTime.MinValue when never assigned. ToXML still writes
		/// them, with the year 0001, and InitByXML parses that text back to the same value, so an
		/// unset time survives a round trip.
		/// </summary>
		private DateTime _createtime;
		private string _signdeptid;
		private string _signsysid;
		private DateTime _signtime;
		private string _exedeptid;
		private string _exesysid;
		private DateTime _exetime;
		private int _orderstatus;
		private int _orderprop;
		private decimal _orderid;
		private string _ordername;
		private decimal _price;
		private decimal _quantity;
		private string _unit;
		private decimal _amount;
		private string _spec;
		private decimal _dose;
		private string _doseunit;
		private int _dayscount;
		private int _setcount;
		private int _usageid;
		private int _frequencyid;
		private int _recipeid;
		private int _chargetype;
		private int _chargeclassid;
		private decimal _selfburdenratio;
		/// <summary>
		/// Carried in XML as "1" or "0" rather than as bool text; see ToXML and InitByXML.
		/// </summary>
		private bool _isinvalid;
		private string _memo;
		private decimal _speed;
		private string _speedtext;
		private int _skintest;
		private DateTime _stoptime;
		private string _stopdocid;
		private string _stopdeptid;
		private decimal _drugproduceid;


		public decimal OutOrderId
		{
			get { return _outorderid; }
			set { _outorderid = value; }
		}
		public string HospitalId
		{
			get { return _hospitalid; }
			set { _hospitalid = value; }
		}
		public decimal RegisterId
		{
			get { return _registerid; }
			set { _registerid = value; }
		}
		public decimal OrderMainId
		{
			get { return _ordermainid; }
			set { _ordermainid = value; }
		}
		public decimal OutOrderNo
		{
			get { return _outorderno; }
			set { _outorderno = value; }
		}
		public decimal PatId
		{
			get { return _patid; }
			set { _patid = value; }
		}
		public decimal CardId
		{
			get { return _cardid; }
			set { _cardid = value; }
		}
		public string DocSysId
		{
			get { return _docsysid; }
			set { _docsysid = value; }
		}
		public string BillDeptId
		{
			get { return _billdeptid; }
			set { _billdeptid = value; }
		}
		public DateTime CreateTime
		{
			get { return _createtime; }
			set { _createtime = value; }
		}
		public string SignDeptId
		{
			get { return _signdeptid; }
			set { _signdeptid = value; }
		}
		public string SignSysId
		{
			get { return _signsysid; }
			set { _signsysid = value; }
		}
		public DateTime SignTime
		{
			get { return _signtime; }
			set { _signtime = value; }
		}
		public string ExeDeptId
		{
			get { return _exedeptid; }
			set { _exedeptid = value; }
		}
		public string ExeSysId
		{
			get { return _exesysid; }
			set { _exesysid = value; }
		}
		public DateTime ExeTime
		{
			get { return _exetime; }
			set { _exetime = value; }
		}
		public int OrderStatus
		{
			get { return _orderstatus; }
			set { _orderstatus = value; }
		}
		public int OrderProp
		{
			get { return _orderprop; }
			set { _orderprop = value; }
		}
		public decimal OrderId
		{
			get { return _orderid; }
			set { _orderid = value; }
		}
		public string OrderName
		{
			get { return _ordername; }
			set { _ordername = value; }
		}
		public decimal Price
		{
			get { return _price; }
			set { _price = value; }
		}
		public decimal Quantity
		{
			get { return _quantity; }
			set { _quantity = value; }
		}
		public string Unit
		{
			get { return _unit; }
			set { _unit = value; }
		}
		/// <summary>
		/// Stored as given: nothing here derives it from Price and Quantity, so setting either of
		/// those leaves Amount unchanged.
		/// </summary>
		public decimal Amount
		{
			get { return _amount; }
			set { _amount = value; }
		}
		public string Spec
		{
			get { return _spec; }
			set { _spec = value; }
		}
		public decimal Dose
		{
			get { return _dose; }
			set { _dose = value; }
		}
		public string DoseUnit
		{
			get { return _doseunit; }
			set { _doseunit = value; }
		}
		public int DaysCount
		{
			get { return _dayscount; }
			set { _dayscount = value; }
		}
		public int SetCount
		{
			get { return _setcount; }
			set { _setcount = value; }
		}
		public int UsageId
		{
			get { return _usageid; }
			set { _usageid = value; }
		}
		public int FrequencyId
		{
			get { return _frequencyid; }
			set { _frequencyid = value; }
		}
		public int RecipeId
		{
			get { return _recipeid; }
			set { _recipeid = value; }
		}
		public int ChargeType
		{
			get { return _chargetype; }
			set { _chargetype = value; }
		}
		public int ChargeClassId
		{
			get { return _chargeclassid; }
			set { _chargeclassid = value; }
		}
		public decimal SelfBurdenRatio
		{
			get { return _selfburdenratio; }
			set { _selfburdenratio = value; }
		}
		public bool IsInvalid
		{
			get { return _isinvalid; }
			set { _isinvalid = value; }
		}
		public string Memo
		{
			get { return _memo; }
			set { _memo = value; }
		}
		public decimal Speed
		{
			get { return _speed; }
			set { _speed = value; }
		}
		public string SpeedText
		{
			get { return _speedtext; }
			set { _speedtext = value; }
		}
		public int SkinTest
		{
			get { return _skintest; }
			set { _skintest = value; }
		}
		public DateTime StopTime
		{
			get { return _stoptime; }
			set { _stoptime = value; }
		}
		public string StopDocId
		{
			get { return _stopdocid; }
			set { _stopdocid = value; }
		}
		public string StopDeptId
		{
			get { return _stopdeptid; }
			set { _stopdeptid = value; }
		}
		public decimal DrugProduceId
		{
			get { return _drugproduceid; }
			set { _drugproduceid = value; }
		}
		/// <summary>
		/// 生成XmlDocument
		/// </summary>
		/// <returns></returns>
		public XmlDocument ToXML()
		{
			// Builds a fresh document on each call from string values, so later property changes
			// on this instance are not reflected in a document already returned.
			XmlDocument xmldoc = new XmlDocument();
			// The declaration only labels the encoding as utf-8; the bytes actually produced
			// depend on how the caller saves or sends the document.
			XmlDeclaration dec = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
			xmldoc.AppendChild(dec);

			xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
			// Looks the root element back up by absolute path. InitByXML uses the same /root path,
			// so renaming the element here needs the same change there.
			XmlNode root = xmldoc.SelectSingleNode("/root");

			//增加属性节点
			XMLHelper.CreateSingleElement(root, "OutOrderId", this.OutOrderId.ToString());
			// Element names must match the names InitByXML selects. The order here only affects
			// the document layout, because reading looks each name up on its own.
			XMLHelper.CreateSingleElement(root, "HospitalId", this.HospitalId);
			XMLHelper.CreateSingleElement(root, "RegisterId", this.RegisterId.ToString());
			XMLHelper.CreateSingleElement(root, "OrderMainId", this.OrderMainId.ToString());
			XMLHelper.CreateSingleElement(root, "OutOrderNo", this.OutOrderNo.ToString());
			XMLHelper.CreateSingleElement(root, "PatId", this.PatId.ToString());
			XMLHelper.CreateSingleElement(root, "CardId", this.CardId.ToString());
			XMLHelper.CreateSingleElement(root, "DocSysId", this.DocSysId);
			XMLHelper.CreateSingleElement(root, "BillDeptId", this.BillDeptId);
			// The fixed pattern uses 24-hour HH and no fractional seconds, so 14:05:09.750 is
			// written as 14:05:09 and the milliseconds are lost on a round trip. InitByXML parses
			// with the identical pattern.
			XMLHelper.CreateSingleElement(root, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
			XMLHelper.CreateSingleElement(root, "SignDeptId", this.SignDeptId);
			XMLHelper.CreateSingleElement(root, "SignSysId", this.SignSysId);
			XMLHelper.CreateSingleElement(root, "SignTime", this.SignTime.ToString("yyyy-MM-dd HH:mm:ss"));
			XMLHelper.CreateSingleElement(root, "ExeDeptId", this.ExeDeptId);
			XMLHelper.CreateSingleElement(root, "ExeSysId", this.ExeSysId);
			XMLHelper.CreateSingleElement(root, "ExeTime", this.ExeTime.ToString("yyyy-MM-dd HH:mm:ss"));
			XMLHelper.CreateSingleElement(root, "OrderStatus", this.OrderStatus.ToString());
			XMLHelper.CreateSingleElement(root, "OrderProp", this.OrderProp.ToString());
			XMLHelper.CreateSingleElement(root, "OrderId", this.OrderId.ToString());
			XMLHelper.CreateSingleElement(root, "OrderName", this.OrderName);
			// decimal.ToString uses the current culture, so under a culture with a comma separator
			// 12.5 becomes "12,5". InitByXML's decimal.Parse is also culture-dependent, so writing
			// under one culture and reading under another can fail or misread.
			XMLHelper.CreateSingleElement(root, "Price", this.Price.ToString());
			XMLHelper.CreateSingleElement(root, "Quantity", this.Quantity.ToString());
			XMLHelper.CreateSingleElement(root, "Unit", this.Unit);
			XMLHelper.CreateSingleElement(root, "Amount", this.Amount.ToString());
			XMLHelper.CreateSingleElement(root, "Spec", this.Spec);
			XMLHelper.CreateSingleElement(root, "Dose", this.Dose.ToString());
			XMLHelper.CreateSingleElement(root, "DoseUnit", this.DoseUnit);
			XMLHelper.CreateSingleElement(root, "DaysCount", this.DaysCount.ToString());
			XMLHelper.CreateSingleElement(root, "SetCount", this.SetCount.ToString());
			XMLHelper.CreateSingleElement(root, "UsageId", this.UsageId.ToString());
			XMLHelper.CreateSingleElement(root, "FrequencyId", this.FrequencyId.ToString());
			XMLHelper.CreateSingleElement(root, "RecipeId", this.RecipeId.ToString());
			XMLHelper.CreateSingleElement(root, "ChargeType", this.ChargeType.ToString());
			XMLHelper.CreateSingleElement(root, "ChargeClassId", this.ChargeClassId.ToString());
			XMLHelper.CreateSingleElement(root, "SelfBurdenRatio", this.SelfBurdenRatio.ToString());
			// The flag becomes "1" or "0" rather than True/False, matching the == "1" test in
			// InitByXML.
			XMLHelper.CreateSingleElement(root, "IsInvalid", this.IsInvalid ? "1" : "0");
			XMLHelper.CreateSingleElement(root, "Memo", this.Memo);
			XMLHelper.CreateSingleElement(root, "Speed", this.Speed.ToString());
			XMLHelper.CreateSingleElement(root, "SpeedText", this.SpeedText);
			XMLHelper.CreateSingleElement(root, "SkinTest", this.SkinTest.ToString());
			XMLHelper.CreateSingleElement(root, "StopTime", this.StopTime.ToString("yyyy-MM-dd HH:mm:ss"));
			XMLHelper.CreateSingleElement(root, "StopDocId", this.StopDocId);
			XMLHelper.CreateSingleElement(root, "StopDeptId", this.StopDeptId);
			XMLHelper.CreateSingleElement(root, "DrugProduceId", this.DrugProduceId.ToString());
			return xmldoc;
		}

		/// <summary>
		/// 从XmlDocument中还原实体类
		/// </summary>
		/// <param name="xmldoc"></param>
		/// <returns></returns>
		public bool InitByXML(XmlDocument xmldoc)
		{
			// Taken outside the try block. A null xmldoc throws here and is not wrapped. If the
			// document has no /root element, root is null, and the first SelectSingleNode inside
			// the try throws, which is reported as the generic failure below.
			XmlNode root = xmldoc.SelectSingleNode("/root");
			// Properties are assigned one by one in order, so a failure partway leaves the earlier
			// properties overwritten and the later ones with their previous values; nothing is
			// rolled back.
			try
			{
				// Each element must be present: a missing one makes SelectSingleNode return null
				// and the InnerText access throw. An empty element makes decimal.Parse throw. If a
				// name appears twice, only the first element is read.
				this.OutOrderId = decimal.Parse(root.SelectSingleNode("OutOrderId").InnerText);
				this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
				this.RegisterId = decimal.Parse(root.SelectSingleNode("RegisterId").InnerText);
				this.OrderMainId = decimal.Parse(root.SelectSingleNode("OrderMainId").InnerText);
				this.OutOrderNo = decimal.Parse(root.SelectSingleNode("OutOrderNo").InnerText);
				this.PatId = decimal.Parse(root.SelectSingleNode("PatId").InnerText);
				this.CardId = decimal.Parse(root.SelectSingleNode("CardId").InnerText);
				this.DocSysId = root.SelectSingleNode("DocSysId").InnerText;
				this.BillDeptId = root.SelectSingleNode("BillDeptId").InnerText;
				// ParseExact requires the text to match the ToXML pattern exactly, so a value with
				// milliseconds or a single-digit hour such as 9:05:00 is rejected.
				this.CreateTime = DateTime.ParseExact(root.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
				this.SignDeptId = root.SelectSingleNode("SignDeptId").InnerText;
				this.SignSysId = root.SelectSingleNode("SignSysId").InnerText;
				this.SignTime = DateTime.ParseExact(root.SelectSingleNode("SignTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
				this.ExeDeptId = root.SelectSingleNode("ExeDeptId").InnerText;
				this.ExeSysId = root.SelectSingleNode("ExeSysId").InnerText;
				this.ExeTime = DateTime.ParseExact(root.SelectSingleNode("ExeTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
				this.OrderStatus = int.Parse(root.SelectSingleNode("OrderStatus").InnerText);
				this.OrderProp = int.Parse(root.SelectSingleNode("OrderProp").InnerText);
				this.OrderId = decimal.Parse(root.SelectSingleNode("OrderId").InnerText);
				this.OrderName = root.SelectSingleNode("OrderName").InnerText;
				this.Price = decimal.Parse(root.SelectSingleNode("Price").InnerText);
				this.Quantity = decimal.Parse(root.SelectSingleNode("Quantity").InnerText);
				this.Unit = root.SelectSingleNode("Unit").InnerText;
				this.Amount = decimal.Parse(root.SelectSingleNode("Amount").InnerText);
				this.Spec = root.SelectSingleNode("Spec").InnerText;
				this.Dose = decimal.Parse(root.SelectSingleNode("Dose").InnerText);
				this.DoseUnit = root.SelectSingleNode("DoseUnit").InnerText;
				this.DaysCount = int.Parse(root.SelectSingleNode("DaysCount").InnerText);
				this.SetCount = int.Parse(root.SelectSingleNode("SetCount").InnerText);
				this.UsageId = int.Parse(root.SelectSingleNode("UsageId").InnerText);
				this.FrequencyId = int.Parse(root.SelectSingleNode("FrequencyId").InnerText);
				this.RecipeId = int.Parse(root.SelectSingleNode("RecipeId").InnerText);
				this.ChargeType = int.Parse(root.SelectSingleNode("ChargeType").InnerText);
				this.ChargeClassId = int.Parse(root.SelectSingleNode("ChargeClassId").InnerText);
				this.SelfBurdenRatio = decimal.Parse(root.SelectSingleNode("SelfBurdenRatio").InnerText);
				// Only the exact text "1" gives true; "0", "true", an empty element or anything
				// else gives false without throwing.
				this.IsInvalid = root.SelectSingleNode("IsInvalid").InnerText == "1";
				this.Memo = root.SelectSingleNode("Memo").InnerText;
				this.Speed = decimal.Parse(root.SelectSingleNode("Speed").InnerText);
				this.SpeedText = root.SelectSingleNode("SpeedText").InnerText;
				this.SkinTest = int.Parse(root.SelectSingleNode("SkinTest").InnerText);
				this.StopTime = DateTime.ParseExact(root.SelectSingleNode("StopTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
				this.StopDocId = root.SelectSingleNode("StopDocId").InnerText;
				this.StopDeptId = root.SelectSingleNode("StopDeptId").InnerText;
				this.DrugProduceId = decimal.Parse(root.SelectSingleNode("DrugProduceId").InnerText);
			}
			catch
			{
				// Every exception from the block, including null references and parse errors, is
				// replaced by this one. It has a fixed message and no inner exception, so the
				// caller cannot tell which element failed.
				throw new Exception("使用XML初始化实体类失败");
			}
			// Success is signalled only by returning true; failure always surfaces as the
			// exception above, never as false.
			return true;
		}	

	}
}

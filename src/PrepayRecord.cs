/*
 * Holds one prepayment record and converts it to and from a one-level XML document whose root has
 * one child element per property. ToXML writes every property in declaration order, and InitByXML
 * reads the same names back and assigns them in that order. Decimals and ints go through ToString
 * and Parse, the boolean through "1"/"0", and all four times through one fixed pattern that keeps
 * only whole seconds. The class declares no constructor and no base type, so every field starts at
 * its CLR default.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
	public class PrepayRecord
	{
		private decimal prepayId;

		public decimal PrepayId
		{
			get
			{
				return this.prepayId;
			}
			set
			{
				this.prepayId = value;
			}
		}

		private decimal patInHosId;

		public decimal PatInHosId
		{
			get
			{
				return this.patInHosId;
			}
			set
			{
				this.patInHosId = value;
			}
		}

		private string hospitalId;

		public string HospitalId
		{
			get
			{
				return this.hospitalId;
			}
			set
			{
				this.hospitalId = value;
			}
		}

		private decimal inPatId;

		public decimal InPatId
		{
			get
			{
				return this.inPatId;
			}
			set
			{
				this.inPatId = value;
			}
		}

		private int orderNo;

		public int OrderNo
		{
			get
			{
				return this.orderNo;
			}
			set
			{
				this.orderNo = value;
			}
		}

		private string prepayCode;

		public string PrepayCode
		{
			get
			{
				return this.prepayCode;
			}
			set
			{
				this.prepayCode = value;
			}
		}

		private int prepayType;

		public int PrepayType
		{
			get
			{
				return this.prepayType;
			}
			set
			{
				this.prepayType = value;
			}
		}

		private DateTime createTime;

		public DateTime CreateTime
		{
			get
			{
				return this.createTime;
			}
			set
			{
				this.createTime = value;
			}
		}

		private decimal amount;

		public decimal Amount
		{
			get
			{
				return this.amount;
			}
			set
			{
				this.amount = value;
			}
		}

		private string casherId;

		public string CasherId
		{
			get
			{
				return this.casherId;
			}
			set
			{
				this.casherId = value;
			}
		}

		private string casherDeptId;

		public string CasherDeptId
		{
			get
			{
				return this.casherDeptId;
			}
			set
			{
				this.casherDeptId = value;
			}
		}

		private decimal prepayIdBack;

		public decimal PrepayIdBack
		{
			get
			{
				return this.prepayIdBack;
			}
			set
			{
				this.prepayIdBack = value;
			}
		}

		/// <summary>
		/// IsSettle and SettleId are set independently; nothing here keeps them consistent with
		/// each other.
		/// </summary>
		private bool isSettle;

		public bool IsSettle
		{
			get
			{
				return this.isSettle;
			}
			set
			{
				this.isSettle = value;
			}
		}

		private decimal settleId;

		public decimal SettleId
		{
			get
			{
				return this.settleId;
			}
			set
			{
				this.settleId = value;
			}
		}

		/// <summary>
		/// The three time-and-serial pairs (plain, Dept and Finance) are stored side by side with
		/// no logic linking them, and each is serialized like any other field.
		/// </summary>
		private DateTime tallyTime;

		public DateTime TallyTime
		{
			get
			{
				return this.tallyTime;
			}
			set
			{
				this.tallyTime = value;
			}
		}

		private decimal tallySerial;

		public decimal TallySerial
		{
			get
			{
				return this.tallySerial;
			}
			set
			{
				this.tallySerial = value;
			}
		}

		private DateTime tallyTimeDept;

		public DateTime TallyTimeDept
		{
			get
			{
				return this.tallyTimeDept;
			}
			set
			{
				this.tallyTimeDept = value;
			}
		}

		private decimal tallySerialDept;

		public decimal TallySerialDept
		{
			get
			{
				return this.tallySerialDept;
			}
			set
			{
				this.tallySerialDept = value;
			}
		}

		private DateTime tallyTimeFinance;

		public DateTime TallyTimeFinance
		{
			get
			{
				return this.tallyTimeFinance;
			}
			set
			{
				this.tallyTimeFinance = value;
			}
		}

		private decimal tallySerialFinance;

		public decimal TallySerialFinance
		{
			get
			{
				return this.tallySerialFinance;
			}
			set
			{
				this.tallySerialFinance = value;
			}
		}

		/// <summary>
		/// Builds a new document on each call with a utf-8 declaration and a /root element, then
		/// adds the properties as children of that root. String properties that were never assigned
		/// are still null when passed to CreateSingleElement.
		/// </summary>
		public XmlDocument ToXML()
		{
			XmlDocument xmlDocument = new XmlDocument();
			XmlDeclaration newChild = xmlDocument.CreateXmlDeclaration("1.0", "utf-8", null);
			xmlDocument.AppendChild(newChild);
			xmlDocument.AppendChild(xmlDocument.CreateNode(XmlNodeType.Element, "root", null));
			XmlNode xmlNode = xmlDocument.SelectSingleNode("/root");
			XMLHelper.CreateSingleElement(xmlNode, "PrepayId", this.PrepayId.ToString());
			XMLHelper.CreateSingleElement(xmlNode, "PatInHosId", this.PatInHosId.ToString());
			XMLHelper.CreateSingleElement(xmlNode, "HospitalId", this.HospitalId);
			XMLHelper.CreateSingleElement(xmlNode, "InPatId", this.InPatId.ToString());
			XMLHelper.CreateSingleElement(xmlNode, "OrderNo", this.OrderNo.ToString());
			XMLHelper.CreateSingleElement(xmlNode, "PrepayCode", this.PrepayCode);
			XMLHelper.CreateSingleElement(xmlNode, "PrepayType", this.PrepayType.ToString());
			// Every DateTime is written in this pattern, including an unassigned one that holds
			// DateTime.MinValue. The pattern drops milliseconds, so a loaded record can differ
			// from the saved one by under a second.
			XMLHelper.CreateSingleElement(xmlNode, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
			XMLHelper.CreateSingleElement(xmlNode, "Amount", this.Amount.ToString());
			XMLHelper.CreateSingleElement(xmlNode, "CasherId", this.CasherId);
			XMLHelper.CreateSingleElement(xmlNode, "CasherDeptId", this.CasherDeptId);
			XMLHelper.CreateSingleElement(xmlNode, "PrepayIdBack", this.PrepayIdBack.ToString());
			// Only the exact text "1" reads back as true.
			XMLHelper.CreateSingleElement(xmlNode, "IsSettle", (this.IsSettle == true) ? "1" : "0");
			XMLHelper.CreateSingleElement(xmlNode, "SettleId", this.SettleId.ToString());
			XMLHelper.CreateSingleElement(xmlNode, "TallyTime", this.TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
			XMLHelper.CreateSingleElement(xmlNode, "TallySerial", this.TallySerial.ToString());
			XMLHelper.CreateSingleElement(xmlNode, "TallyTimeDept", this.TallyTimeDept.ToString("yyyy-MM-dd HH:mm:ss"));
			XMLHelper.CreateSingleElement(xmlNode, "TallySerialDept", this.TallySerialDept.ToString());
			XMLHelper.CreateSingleElement(xmlNode, "TallyTimeFinance", this.TallyTimeFinance.ToString("yyyy-MM-dd HH:mm:ss"));
			XMLHelper.CreateSingleElement(xmlNode, "TallySerialFinance", this.TallySerialFinance.ToString());
			return xmlDocument;
		}

		/// <summary>
		/// Reads each child of /root by name, so element order in the input does not matter and
		/// extra elements are ignored. It returns true or throws, never false. The /root lookup is
		/// outside the try, so a null document throws NullReferenceException unwrapped, while a
		/// missing root or child becomes the wrapped exception below.
		/// </summary>
		public bool InitByXML(XmlDocument xmldoc)
		{
			XmlNode xmlNode = xmldoc.SelectSingleNode("/root");
			bool result;
			try
			{
				// Assignment is sequential. A failure partway leaves earlier properties updated
				// and later ones unchanged.
				this.PrepayId = decimal.Parse(xmlNode.SelectSingleNode("PrepayId").InnerText);
				this.PatInHosId = decimal.Parse(xmlNode.SelectSingleNode("PatInHosId").InnerText);
				this.HospitalId = xmlNode.SelectSingleNode("HospitalId").InnerText;
				this.InPatId = decimal.Parse(xmlNode.SelectSingleNode("InPatId").InnerText);
				this.OrderNo = int.Parse(xmlNode.SelectSingleNode("OrderNo").InnerText);
				this.PrepayCode = xmlNode.SelectSingleNode("PrepayCode").InnerText;
				this.PrepayType = int.Parse(xmlNode.SelectSingleNode("PrepayType").InnerText);
				// ParseExact demands the exact pattern ToXML uses, so a time written in any other
				// layout fails the whole load.
				this.CreateTime = DateTime.ParseExact(xmlNode.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
				this.Amount = decimal.Parse(xmlNode.SelectSingleNode("Amount").InnerText);
				this.CasherId = xmlNode.SelectSingleNode("CasherId").InnerText;
				this.CasherDeptId = xmlNode.SelectSingleNode("CasherDeptId").InnerText;
				this.PrepayIdBack = decimal.Parse(xmlNode.SelectSingleNode("PrepayIdBack").InnerText);
				this.IsSettle = ((xmlNode.SelectSingleNode("IsSettle").InnerText == "1") ? true : false);
				this.SettleId = decimal.Parse(xmlNode.SelectSingleNode("SettleId").InnerText);
				this.TallyTime = DateTime.ParseExact(xmlNode.SelectSingleNode("TallyTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
				this.TallySerial = decimal.Parse(xmlNode.SelectSingleNode("TallySerial").InnerText);
				this.TallyTimeDept = DateTime.ParseExact(xmlNode.SelectSingleNode("TallyTimeDept").InnerText, "yyyy-MM-dd HH:mm:ss", null);
				this.TallySerialDept = decimal.Parse(xmlNode.SelectSingleNode("TallySerialDept").InnerText);
				this.TallyTimeFinance = DateTime.ParseExact(xmlNode.SelectSingleNode("TallyTimeFinance").InnerText, "yyyy-MM-dd HH:mm:ss", null);
				this.TallySerialFinance = decimal.Parse(xmlNode.SelectSingleNode("TallySerialFinance").InnerText);
			}
			catch
			{
				// Any missing element, FormatException or OverflowException ends up as this single
				// exception, with a fixed message and no inner exception.
				throw new Exception("使用XML初始化实体类失败");
			}
			result = true;
			return result;
		}
	}
}

/*
 * Holds one detail line of a stock record, with drug, batch, expiry, price, discount, quantity,
 * shelf and packaging fields, and converts it to and from a flat XML document. ToXML writes each
 * property as a same-named child of one root element. InitByXML reads those children back by name
 * and parses each into its property's type. Numbers travel in current-culture text, while
 * ExpireDate is the one value with a fixed pattern. The element names and formats in the two
 * methods must stay in step, since a document from ToXML is meant to be readable by InitByXML.
 */
using System;
using ZYUtilTools;
using System.Xml;
namespace SelbeNo
{
	/// <summary>
	///入库明细
	/// </summary>
	public class InStorageDetail 
	{
		/// <summary>
		/// Every field backs the property of the same name. The setters store values unchecked, so
		/// nothing here ties prices, discount, quantity or the two price pairs to each other.
		/// </summary>
		private decimal detailId;
		private decimal drugId;
		private decimal inStorageId;
		private string batchNumber;
		private string packageSpec;
		/// <summary>
		/// The expiry date loses its time of day on the XML round trip; see the fixed pattern in
		/// ToXML and InitByXML.
		/// </summary>
		private DateTime expireDate;
		private decimal purchasePrice;
		private decimal tradePrice;
		private decimal retailPrice;
		private int producingAreaId;
		private int firmId;
		private string invalidCode;
		private decimal quantity;
		private int orderNo;
		private decimal discount;
		private int packageUnitId;
		private decimal subPackage1;
		private int subPackageUnitsId1;
		private string subPackageSpec1;
		private decimal subPackage2;
		private int subPackageUnitsId2;
		private string subPackageSpec2;
		private int drugShelfId;
		private string approvalNo;
		private decimal amountPerPackage;
		private decimal abatementFromId;
		private decimal purchasePrice2;
		private decimal retailPrice2;
		
		public decimal DetailId
		{
			get
			{
			    return detailId;
			}
			set
			{
				detailId=value;
			}
		}

		public decimal DrugId
		{
			get
			{
			    return drugId;
			}
			set
			{
				drugId=value;
			}
		}

		public decimal InStorageId
		{
			get
			{
			    return inStorageId;
			}
			set
			{
				inStorageId=value;
			}
		}

		public string BatchNumber
		{
			get
			{
			    return batchNumber;
			}
			set
			{
				batchNumber=value;
			}
		}

		public string PackageSpec
		{
			get
			{
			    return packageSpec;
			}
			set
			{
				packageSpec=value;
			}
		}

		public DateTime ExpireDate
		{
			get
			{
			    return expireDate;
			}
			set
			{
				expireDate=value;
			}
		}

		public decimal PurchasePrice
		{
			get
			{
			    return purchasePrice;
			}
			set
			{
				purchasePrice=value;
			}
		}

		public decimal TradePrice
		{
			get
			{
			    return tradePrice;
			}
			set
			{
				tradePrice=value;
			}
		}

		public decimal RetailPrice
		{
			get
			{
			    return retailPrice;
			}
			set
			{
				retailPrice=value;
			}
		}

		public int ProducingAreaId
		{
			get
			{
			    return producingAreaId;
			}
			set
			{
				producingAreaId=value;
			}
		}

		public int FirmId
		{
			get
			{
			    return firmId;
			}
			set
			{
				firmId=value;
			}
		}

		public string InvalidCode
		{
			get
			{
			    return invalidCode;
			}
			set
			{
				invalidCode=value;
			}
		}

		public decimal Quantity
		{
			get
			{
			    return quantity;
			}
			set
			{
				quantity=value;
			}
		}

		public int OrderNo
		{
			get
			{
			    return orderNo;
			}
			set
			{
				orderNo=value;
			}
		}

		public decimal Discount
		{
			get
			{
			    return discount;
			}
			set
			{
				discount=value;
			}
		}

		public int PackageUnitId
		{
			get
			{
			    return packageUnitId;
			}
			set
			{
				packageUnitId=value;
			}
		}

		public decimal SubPackage1
		{
			get
			{
			    return subPackage1;
			}
			set
			{
				subPackage1=value;
			}
		}

		public int SubPackageUnitsId1
		{
			get
			{
			    return subPackageUnitsId1;
			}
			set
			{
				subPackageUnitsId1=value;
			}
		}

		public string SubPackageSpec1
		{
			get
			{
			    return subPackageSpec1;
			}
			set
			{
				subPackageSpec1=value;
			}
		}

		public decimal SubPackage2
		{
			get
			{
			    return subPackage2;
			}
			set
			{
				subPackage2=value;
			}
		}

		public int SubPackageUnitsId2
		{
			get
			{
			    return subPackageUnitsId2;
			}
			set
			{
				subPackageUnitsId2=value;
			}
		}

		public string SubPackageSpec2
		{
			get
			{
			    return subPackageSpec2;
			}
			set
			{
				subPackageSpec2=value;
			}
		}

		public int DrugShelfId
		{
			get
			{
			    return drugShelfId;
			}
			set
			{
				drugShelfId=value;
			}
		}

		public string ApprovalNo
		{
			get
			{
			    return approvalNo;
			}
			set
			{
				approvalNo=value;
			}
		}

		public decimal AmountPerPackage
		{
			get
			{
			    return amountPerPackage;
			}
			set
			{
				amountPerPackage=value;
			}
		}

		public decimal AbatementFromId
		{
			get
			{
			    return abatementFromId;
			}
			set
			{
				abatementFromId=value;
			}
		}

		public decimal PurchasePrice2
		{
			get
			{
			    return purchasePrice2;
			}
			set
			{
				purchasePrice2=value;
			}
		}

		public decimal RetailPrice2
		{
			get
			{
			    return retailPrice2;
			}
			set
			{
				retailPrice2=value;
			}
		}

		
		public XmlDocument ToXML()
		{
			// Each call builds a new document holding text copies of the current values, so later
			// changes to this instance do not alter a document already returned.
			XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            // Appended ahead of the root, because an XML declaration is only valid as the first
            // thing in a document.
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);

            //创建根节点
            XmlElement xmlelem = xmldoc.CreateElement("", "root", "");
            xmldoc.AppendChild(xmlelem);

            // The root was created with no namespace, so this plain XPath returns that same
            // element; InitByXML depends on the same /root path.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            // Decimal and int values use the parameterless ToString and so the current culture; a
            // value of 3.75 turns into 3,75 where the comma is the decimal separator. The matching
            // parses in InitByXML read it back correctly only under the same culture.
            XMLHelper.CreateSingleElement(root, "DetailId", this.DetailId.ToString());
            XMLHelper.CreateSingleElement(root, "DrugId", this.DrugId.ToString());
            XMLHelper.CreateSingleElement(root, "InStorageId", this.InStorageId.ToString());
            XMLHelper.CreateSingleElement(root, "BatchNumber", this.BatchNumber);
            XMLHelper.CreateSingleElement(root, "PackageSpec", this.PackageSpec);
            // The fixed year-month-day pattern drops the time of day, so a value holding 14:30
            // comes back from InitByXML as midnight of the same day. The dashes are literal, so
            // this element does not follow the culture's date separator.
            XMLHelper.CreateSingleElement(root, "ExpireDate", this.ExpireDate.ToString("yyyy-MM-dd"));
            XMLHelper.CreateSingleElement(root, "PurchasePrice", this.PurchasePrice.ToString());
            XMLHelper.CreateSingleElement(root, "TradePrice", this.TradePrice.ToString());
            XMLHelper.CreateSingleElement(root, "RetailPrice", this.RetailPrice.ToString());
            XMLHelper.CreateSingleElement(root, "ProducingAreaId", this.ProducingAreaId.ToString());
            XMLHelper.CreateSingleElement(root, "FirmId", this.FirmId.ToString());
            // Text properties are handed over unchanged, with no conversion.
            XMLHelper.CreateSingleElement(root, "InvalidCode", this.InvalidCode);
            XMLHelper.CreateSingleElement(root, "Quantity", this.Quantity.ToString());
            XMLHelper.CreateSingleElement(root, "OrderNo", this.OrderNo.ToString());
            XMLHelper.CreateSingleElement(root, "Discount", this.Discount.ToString());
            XMLHelper.CreateSingleElement(root, "PackageUnitId", this.PackageUnitId.ToString());
            XMLHelper.CreateSingleElement(root, "SubPackage1", this.SubPackage1.ToString());
            XMLHelper.CreateSingleElement(root, "SubPackageUnitsId1", this.SubPackageUnitsId1.ToString());
            XMLHelper.CreateSingleElement(root, "SubPackageSpec1", this.SubPackageSpec1);
            XMLHelper.CreateSingleElement(root, "SubPackage2", this.SubPackage2.ToString());
            XMLHelper.CreateSingleElement(root, "SubPackageUnitsId2", this.SubPackageUnitsId2.ToString());
            XMLHelper.CreateSingleElement(root, "SubPackageSpec2", this.SubPackageSpec2);
            XMLHelper.CreateSingleElement(root, "DrugShelfId", this.DrugShelfId.ToString());
            XMLHelper.CreateSingleElement(root, "ApprovalNo", this.ApprovalNo);
            XMLHelper.CreateSingleElement(root, "AmountPerPackage", this.AmountPerPackage.ToString());
            XMLHelper.CreateSingleElement(root, "AbatementFromId", this.AbatementFromId.ToString());
            XMLHelper.CreateSingleElement(root, "PurchasePrice2", this.PurchasePrice2.ToString());
            XMLHelper.CreateSingleElement(root, "RetailPrice2", this.RetailPrice2.ToString());
            // The returned document has a declaration, then one root with 28 children in the order
            // above.
            return xmldoc;
		}
		
		/// <summary>
        /// 根据已有的XML字符串初始化当前实体类
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // Used only inside the try below, so a missing root surfaces as the generic exception
            // rather than as a null reference.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {      
                // Lookups go by element name, so the children may appear in any order, and the
                // first one wins if a name repeats. A missing child yields null, and the InnerText
                // access then fails.
                this.DetailId = Decimal.Parse(root.SelectSingleNode("DetailId").InnerText);
                this.DrugId = Decimal.Parse(root.SelectSingleNode("DrugId").InnerText);
                this.InStorageId = Decimal.Parse(root.SelectSingleNode("InStorageId").InnerText);
                // An empty element gives an empty string here, whereas any numeric element that is
                // empty fails to parse.
                this.BatchNumber = root.SelectSingleNode("BatchNumber").InnerText;
                this.PackageSpec = root.SelectSingleNode("PackageSpec").InnerText;
                // ParseExact accepts only the exact year-month-day shape that ToXML writes; a null
                // provider means the current culture. A full date-time text or an empty element
                // fails and ends in the exception below.
                this.ExpireDate = DateTime.ParseExact(root.SelectSingleNode("ExpireDate").InnerText, "yyyy-MM-dd", null);
                this.PurchasePrice = Decimal.Parse(root.SelectSingleNode("PurchasePrice").InnerText);
                this.TradePrice = Decimal.Parse(root.SelectSingleNode("TradePrice").InnerText);
                this.RetailPrice = Decimal.Parse(root.SelectSingleNode("RetailPrice").InnerText);
                // int.Parse takes only whole numbers within int range, so text such as 3.0 fails
                // here even though the decimal fields accept it.
                this.ProducingAreaId = int.Parse(root.SelectSingleNode("ProducingAreaId").InnerText);
                this.FirmId = int.Parse(root.SelectSingleNode("FirmId").InnerText);
                this.InvalidCode = root.SelectSingleNode("InvalidCode").InnerText;
                // Decimal keeps its scale on the round trip, so 2.50 is written as 2.50 and read
                // back as 2.50, not 2.5.
                this.Quantity = Decimal.Parse(root.SelectSingleNode("Quantity").InnerText);
                this.OrderNo = int.Parse(root.SelectSingleNode("OrderNo").InnerText);
                this.Discount = Decimal.Parse(root.SelectSingleNode("Discount").InnerText);
                this.PackageUnitId = int.Parse(root.SelectSingleNode("PackageUnitId").InnerText);
                this.SubPackage1 = Decimal.Parse(root.SelectSingleNode("SubPackage1").InnerText);
                this.SubPackageUnitsId1 = int.Parse(root.SelectSingleNode("SubPackageUnitsId1").InnerText);
                this.SubPackageSpec1 = root.SelectSingleNode("SubPackageSpec1").InnerText;
                this.SubPackage2 = Decimal.Parse(root.SelectSingleNode("SubPackage2").InnerText);
                this.SubPackageUnitsId2 = int.Parse(root.SelectSingleNode("SubPackageUnitsId2").InnerText);
                this.SubPackageSpec2 = root.SelectSingleNode("SubPackageSpec2").InnerText;
                this.DrugShelfId = int.Parse(root.SelectSingleNode("DrugShelfId").InnerText);
                this.ApprovalNo = root.SelectSingleNode("ApprovalNo").InnerText;
                this.AmountPerPackage = Decimal.Parse(root.SelectSingleNode("AmountPerPackage").InnerText);
                this.AbatementFromId = Decimal.Parse(root.SelectSingleNode("AbatementFromId").InnerText);
                this.PurchasePrice2 = Decimal.Parse(root.SelectSingleNode("PurchasePrice2").InnerText);
                this.RetailPrice2 = Decimal.Parse(root.SelectSingleNode("RetailPrice2").InnerText);
            }
            catch
            {
                // Any failure is replaced by one message-only exception, and the original is not
                // attached as inner exception. Properties assigned before the failing line keep
                // their new values, so the instance can be left partly updated.
                throw (new Exception("使用XML初始化实体类失败"));
            }
            // The method never returns false; a failed load is reported only by the exception
            // above.
            return true;
        }
		
		
		
	}
}

/*
 * Holds one drug packaging specification as plain properties and converts it to and from a small
 * XML document. ToXML writes one child element under a single root for each property, named
 * exactly like the property and holding its value as text. InitByXML looks each child up by that
 * same name and parses it back into the property's type, so a document made by ToXML on one
 * instance copies all fields into another. The two methods share only the element names and text
 * formats, so adding or renaming a property means changing both together.
 */
using System;
using ZYUtilTools;
using System.Xml;

namespace SelbeNo
{
	/// <summary>
	///药品规格
	/// </summary>
	public class DrugSpec
	{
		/// <summary>
		/// Each field backs the property of the same name. No setter checks or converts its value,
		/// so any relation between package amounts and sub-package fields is up to the callers.
		/// </summary>
		private decimal drugStockIdSpec;
		private decimal drugId;
		private decimal amountPerPackage;
		private string drugStockCodeSpec;
		private string packSpec;
		private int packageUnitId;
		private decimal subPackage1;
		private int subPackageUnitsId1;
		private string subPackageSpec1;
		private decimal subPackage2;
		private int subPackageUnitsId2;
		private string subPackageSpec2;
		private string measureUnitName;
		private int specState;
		private decimal pharId;
		private string hospitalId;
		
		public decimal DrugStockIdSpec
		{
			get
			{
			    return drugStockIdSpec;
			}
			set
			{
				drugStockIdSpec=value;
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

		public string DrugStockCodeSpec
		{
			get
			{
			    return drugStockCodeSpec;
			}
			set
			{
				drugStockCodeSpec=value;
			}
		}

		public string PackSpec
		{
			get
			{
			    return packSpec;
			}
			set
			{
				packSpec=value;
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

		public string MeasureUnitName
		{
			get
			{
			    return measureUnitName;
			}
			set
			{
				measureUnitName=value;
			}
		}

		public int SpecState
		{
			get
			{
			    return specState;
			}
			set
			{
				specState=value;
			}
		}

		public decimal PharId
		{
			get
			{
			    return pharId;
			}
			set
			{
				pharId=value;
			}
		}

		public string HospitalId
		{
			get
			{
			    return hospitalId;
			}
			set
			{
				hospitalId=value;
			}
		}

		
		public XmlDocument ToXML()
		{
			XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            // The declaration is appended before the root because XML allows a declaration only at
            // the very start of a document.
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);

            //创建根节点
            XmlElement xmlelem = xmldoc.CreateElement("", "root", "");
            xmldoc.AppendChild(xmlelem);

            // The root was created without a namespace, so the unprefixed XPath /root finds it;
            // this returns the element just appended, and InitByXML uses the same path.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            // Numbers use the parameterless ToString, which follows the current thread culture, so
            // 12.5 is written as 12,5 under a culture with a comma decimal separator. InitByXML
            // parses with the current culture too, so writing and reading must run under matching
            // cultures.
            XMLHelper.CreateSingleElement(root, "DrugStockIdSpec", this.DrugStockIdSpec.ToString());
            XMLHelper.CreateSingleElement(root, "DrugId", this.DrugId.ToString());
            XMLHelper.CreateSingleElement(root, "AmountPerPackage", this.AmountPerPackage.ToString());
            XMLHelper.CreateSingleElement(root, "DrugStockCodeSpec", this.DrugStockCodeSpec);
            XMLHelper.CreateSingleElement(root, "PackSpec", this.PackSpec);
            XMLHelper.CreateSingleElement(root, "PackageUnitId", this.PackageUnitId.ToString());
            XMLHelper.CreateSingleElement(root, "SubPackage1", this.SubPackage1.ToString());
            XMLHelper.CreateSingleElement(root, "SubPackageUnitsId1", this.SubPackageUnitsId1.ToString());
            XMLHelper.CreateSingleElement(root, "SubPackageSpec1", this.SubPackageSpec1);
            XMLHelper.CreateSingleElement(root, "SubPackage2", this.SubPackage2.ToString());
            XMLHelper.CreateSingleElement(root, "SubPackageUnitsId2", this.SubPackageUnitsId2.ToString());
            XMLHelper.CreateSingleElement(root, "SubPackageSpec2", this.SubPackageSpec2);
            XMLHelper.CreateSingleElement(root, "MeasureUnitName", this.MeasureUnitName);
            XMLHelper.CreateSingleElement(root, "SpecState", this.SpecState.ToString());
            XMLHelper.CreateSingleElement(root, "PharId", this.PharId.ToString());
            XMLHelper.CreateSingleElement(root, "HospitalId", this.HospitalId);
            return xmldoc;
		}
		
		/// <summary>
        /// 根据已有的XML字符串初始化当前实体类
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // The root lookup is outside the try, but its result is first used inside it, so a
            // document with no /root element fails there and ends in the same exception as any
            // other error.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {               
                // Children are found by name, so element order does not matter, and a repeated
                // name resolves to its first occurrence. A missing element gives null, and reading
                // InnerText then throws.
                this.DrugStockIdSpec =Decimal.Parse(root.SelectSingleNode("DrugStockIdSpec").InnerText);
                this.DrugId = Decimal.Parse(root.SelectSingleNode("DrugId").InnerText);
                this.AmountPerPackage = Decimal.Parse(root.SelectSingleNode("AmountPerPackage").InnerText);
                // Text properties take the element text unchanged, so an empty element gives an
                // empty string, while the numeric parses reject empty text.
                this.DrugStockCodeSpec = root.SelectSingleNode("DrugStockCodeSpec").InnerText;
                this.PackSpec = root.SelectSingleNode("PackSpec").InnerText;
                this.PackageUnitId = int.Parse(root.SelectSingleNode("PackageUnitId").InnerText);
                this.SubPackage1 = Decimal.Parse(root.SelectSingleNode("SubPackage1").InnerText);
                this.SubPackageUnitsId1 = int.Parse(root.SelectSingleNode("SubPackageUnitsId1").InnerText);
                this.SubPackageSpec1 = root.SelectSingleNode("SubPackageSpec1").InnerText;
                this.SubPackage2 = Decimal.Parse(root.SelectSingleNode("SubPackage2").InnerText);
                this.SubPackageUnitsId2 = int.Parse(root.SelectSingleNode("SubPackageUnitsId2").InnerText);
                this.SubPackageSpec2 = root.SelectSingleNode("SubPackageSpec2").InnerText;
                this.MeasureUnitName = root.SelectSingleNode("MeasureUnitName").InnerText;
                this.SpecState = int.Parse(root.SelectSingleNode("SpecState").InnerText);
                this.PharId = Decimal.Parse(root.SelectSingleNode("PharId").InnerText);
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;

            }
            catch
            {
                // Every failure is replaced by this one exception, with the original not attached
                // as inner exception. Properties assigned before the failing line keep their new
                // values, so the instance can be left partly updated.
                throw (new Exception("使用XML初始化实体类失败"));
            }
            // Only true is ever returned; failure is reported solely through the exception.
            return true;
        }
	}
}

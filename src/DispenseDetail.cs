/*
 * Holds one dispensing-detail record as a flat set of public properties and converts it to and
 * from an XML document whose single /root element carries one child element per property. ToXML
 * builds a fresh document on each call and writes numbers with ToString and times in the
 * yyyy-MM-dd HH:mm:ss pattern. InitByXML reads the same element names back with matching parse
 * calls and overwrites this instance's properties. The two methods share nothing but the
 * properties, so they need no call order.
 */
using System;
using System.Xml;
using ZYUtilTools;
//发药明细表
//Dispense_Detail
//_Decimal Dispense_detail_id, _Decimal Dispense_id, _Decimal Stock_id, _DecimaL Drug_stock_id_Producer,_ Decimal Price,
//_ Decimal Quantity, _ Decimal Order_main_Id, _ Decimal Inpat_Id, _ Decimal pat_in_hos_id,
//_Decimal In_Order_Id, _ Decimal Drug_charge_Id, _ Int32 Package_unit, _ Decimal Drug_Id, _ String Drug_code,
//_ String DrugSpec, _ String Package_Spec, _ String Drug_Name, _ String Package_Unit_Name, _ DateTime create_time, _ Int32 Order_type, _Decimal Dispense_Class_Id, _ Decimal In_Bill_id
namespace SelbeNo
{
    /// <summary>
    /// A plain mutable record: every property is an auto-property with no validation, so ids,
    /// prices and quantities may hold any decimal, including zero or negative, and string
    /// properties stay null until set.
    /// </summary>
    public class DispenseDetail
    {
        /// <summary>
        /// 发药明细ID
        /// </summary>
        public decimal DispenseDetailId { get; set; }
        
        /// <summary>
        /// 发药单ID
        /// </summary>
        public decimal DispenseId { get; set; }
        
        /// <summary>
        /// 总库存ID
        /// </summary>
        public decimal StockId { get; set; }
        
        /// <summary>
        /// 厂库存ID
        /// </summary>
        public decimal DrugStockIdProducer { get; set; }
        
        /// <summary>
        /// 药品单价
        /// </summary>
        public decimal Price { get; set; }
        
        /// <summary>
        /// 药品数量
        /// </summary>
        public decimal Quantity { get; set; }
        
        /// <summary>
        /// 医嘱主键ID
        /// </summary>
        public decimal OrderMainId { get; set; }
        
        /// <summary>
        /// 住院病人ID
        /// </summary>
        public decimal InPatId { get; set; }

        /// <summary>
        /// 住院流水号
        /// </summary>
        public decimal PatInHosId { get; set; }
        
        /// <summary>
        /// 医嘱ID
        /// </summary>
        public decimal InOrderId { get; set; }
        
        /// <summary>
        /// 药品收费ID
        /// </summary>
        public decimal DrugChargeId { get; set; }
        
        /// <summary>
        /// 包装单位
        /// </summary>
        public int PackageUnit { get; set; }
        
        /// <summary>
        /// 药品ID
        /// </summary>
        public decimal DrugId { get; set; }
        
        /// <summary>
        /// 药品代码
        /// </summary>
        public string DrugCode { get; set; }
        
        /// <summary>
        /// 药品规格
        /// </summary>
        public string DrugSpec { get; set; }
        
        /// <summary>
        /// 包装规格
        /// </summary>
        public string PackageSpec { get; set; }
        
        /// <summary>
        /// 药品名称
        /// </summary>
        public string DrugName { get; set; }

        /// <summary>
        /// 包装单位名称
        /// </summary>
        public string PackageUnitName { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        
        /// <summary>
        /// 医嘱类型 （1.长期  2.临时 3.出院带药 4.门诊）
        /// </summary>
        public int OrderType { get; set; }
        
        /// <summary>
        /// 发药类型（药库发药类型）
        /// </summary>
        public decimal DispenseClassId { get; set; }

        /// <summary>
        /// 住院收费流水号
        /// </summary>
        public decimal InBillId { get; set; }

        /// <summary>
        /// 请领时间
        /// </summary>
        public DateTime ReqTime { get; set; }

        /// <summary>
        /// 实体类转换为XML对象
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            // The declaration is appended first because XmlDocument requires a declaration to be
            // the document's first node, ahead of the root element appended next.
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmldecl);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", ""));
            // The root is looked up again by absolute path; InitByXML reads from the same /root
            // path, so the element name must match in both methods.
            XmlNode root = doc.SelectSingleNode("/root");

            // Each child is named exactly after its property, and InitByXML finds children by
            // these names rather than by position. Decimals keep their scale through ToString: a
            // Price of 12.50 is written as 12.50 under a dot-separator culture.
            XMLHelper.CreateSingleElement(root, "DispenseDetailId", DispenseDetailId.ToString());
            XMLHelper.CreateSingleElement(root, "DispenseId", DispenseId.ToString());
            XMLHelper.CreateSingleElement(root, "StockId", StockId.ToString());
            XMLHelper.CreateSingleElement(root, "DrugStockIdProducer", DrugStockIdProducer.ToString());
            XMLHelper.CreateSingleElement(root, "Price", Price.ToString());
            XMLHelper.CreateSingleElement(root, "Quantity", Quantity.ToString());
            XMLHelper.CreateSingleElement(root, "OrderMainId", OrderMainId.ToString());
            XMLHelper.CreateSingleElement(root, "InPatId", InPatId.ToString());
            XMLHelper.CreateSingleElement(root, "PatInHosId", PatInHosId.ToString());
            XMLHelper.CreateSingleElement(root, "InOrderId", InOrderId.ToString());
            XMLHelper.CreateSingleElement(root, "DrugChargeId", DrugChargeId.ToString());
            XMLHelper.CreateSingleElement(root, "PackageUnit", PackageUnit.ToString());
            XMLHelper.CreateSingleElement(root, "DrugId", DrugId.ToString());
            // String properties are passed as they are, without ToString, so a null value reaches
            // XMLHelper unchanged.
            XMLHelper.CreateSingleElement(root, "DrugCode", DrugCode);
            XMLHelper.CreateSingleElement(root, "DrugSpec", DrugSpec);
            XMLHelper.CreateSingleElement(root, "PackageSpec", PackageSpec);
            XMLHelper.CreateSingleElement(root, "DrugName", DrugName);
            XMLHelper.CreateSingleElement(root, "PackageUnitName", PackageUnitName);
            // Times are cut to whole seconds in 24-hour form, so a CreateTime with 500 ms reads
            // back with 0 ms. InitByXML parses with exactly this pattern, so the two strings must
            // change together.
            XMLHelper.CreateSingleElement(root, "CreateTime", CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "OrderType", OrderType.ToString());
            XMLHelper.CreateSingleElement(root, "DispenseClassId", DispenseClassId.ToString());
            XMLHelper.CreateSingleElement(root, "InBillId", InBillId.ToString());

            return doc;
        }

        /// <summary>
        /// 用XML文档初始化实体类
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A null xmldoc throws here, outside the try. A document without /root gives a null
            // root, which fails at the first lookup below and is reported like any other read
            // error.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // Assignments run in this order, so if a later element is missing or malformed,
                // the properties above it keep their new values and the rest keep their old ones.
                // decimal.Parse uses the current culture, as ToString does in ToXML.
                this.DispenseDetailId = decimal.Parse(root.SelectSingleNode("DispenseDetailId").InnerText);
                this.DispenseId = decimal.Parse(root.SelectSingleNode("DispenseId").InnerText);
                this.StockId = decimal.Parse(root.SelectSingleNode("StockId").InnerText);
                this.DrugStockIdProducer = decimal.Parse(root.SelectSingleNode("DrugStockIdProducer").InnerText);
                this.Price = decimal.Parse(root.SelectSingleNode("Price").InnerText);
                this.Quantity = decimal.Parse(root.SelectSingleNode("Quantity").InnerText);
                this.OrderMainId = decimal.Parse(root.SelectSingleNode("OrderMainId").InnerText);
                this.InPatId = decimal.Parse(root.SelectSingleNode("InPatId").InnerText);
                this.PatInHosId = decimal.Parse(root.SelectSingleNode("PatInHosId").InnerText);
                this.InOrderId = decimal.Parse(root.SelectSingleNode("InOrderId").InnerText);
                this.DrugChargeId = decimal.Parse(root.SelectSingleNode("DrugChargeId").InnerText);
                // PackageUnit is read with int.Parse, so its text must be a whole number within
                // Int32 range.
                this.PackageUnit = int.Parse(root.SelectSingleNode("PackageUnit").InnerText);
                this.DrugId = decimal.Parse(root.SelectSingleNode("DrugId").InnerText);
                // Strings take InnerText directly, so an empty element gives an empty string,
                // never null.
                this.DrugCode = root.SelectSingleNode("DrugCode").InnerText;
                this.DrugSpec = root.SelectSingleNode("DrugSpec").InnerText;
                this.PackageSpec = root.SelectSingleNode("PackageSpec").InnerText;
                this.DrugName = root.SelectSingleNode("DrugName").InnerText;
                this.PackageUnitName = root.SelectSingleNode("PackageUnitName").InnerText;
                // ParseExact with a null provider uses the current culture and accepts only the
                // exact pattern ToXML writes.
                this.CreateTime = DateTime.ParseExact(root.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.OrderType = int.Parse(root.SelectSingleNode("OrderType").InnerText);
                this.DispenseClassId = int.Parse(root.SelectSingleNode("DispenseClassId").InnerText);
                this.InBillId = decimal.Parse(root.SelectSingleNode("InBillId").InnerText);
            }
            catch
            {
                // Every failure in the try, whether a missing element (NullReferenceException),
                // bad text (FormatException) or overflow, is replaced by this generic Exception,
                // and the original is not attached as InnerException.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Success returns true; failure is signalled only by throwing, so the method never
            // returns false.
            return true;
        }
    }
}

/*
 * Holds one purchase-plan detail line made of eleven decimal properties and converts it to and
 * from an XML document with a single /root element holding one child per property. ToXML writes
 * each value with ToString, and InitByXML reads the children back by name with decimal.Parse and
 * overwrites this instance's properties.
 */
using System;
using System.Xml;
using ZYUtilTools;
//采购计划明细表
//Drug_Plan_Detail	
//_Decimal Detail_Id, _Decimal Exp_Plan_Id, _Decimal Drug_Spec_Id, _Decimal Prior_Save_Quantity, _Decimal Early_Save_Quantity, 
//_Decimal Current_Stock_Quantity, _Decimal Plan_Purchase_Quantity, _Decimal Purchase_Price, _Decimal Retail_Price, 
//_Decimal Firm_Id, _Decimal Producing_Area_Id
namespace SelbeNo
{
    /// <summary>
    /// Every property is a decimal auto-property with no validation, so quantities and prices are
    /// not checked against each other or against zero.
    /// </summary>
    public class DrugPlanDetail
    {
        /// <summary>
        /// 计划明细ID
        /// </summary>
        public decimal DetailId
        {
            get;
            set;
        }
        
        /// <summary>
        /// 采购计划ID
        /// </summary>
        public decimal ExpPlanId
        {
            get;
            set;
        }
        
        /// <summary>
        /// 零售药品ID
        /// </summary>
        public decimal DrugSpecId
        {
            get;
            set;
        }
        
        /// <summary>
        /// 存储定额上限
        /// </summary>
        public decimal PriorSaveQuantity
        {
            get;
            set;
        }
        
        /// <summary>
        /// 存储定额下限
        /// </summary>
        public decimal EarlySaveQuantity
        {
            get;
            set;
        }
        
        /// <summary>
        /// 当前库存数量
        /// </summary>
        public decimal CurrentStockQuantity
        {
            get;
            set;
        }
        
        /// <summary>
        /// 计划采购数量
        /// </summary>
        public decimal PlanPurchaseQuantity
        {
            get;
            set;
        }
        
        /// <summary>
        /// 采购价
        /// </summary>
        public decimal PurchasePrice
        {
            get;
            set;
        }
        
        /// <summary>
        /// 零售价格
        /// </summary>
        public decimal RetailPrice
        {
            get;
            set;
        }
        
        /// <summary>
        /// 生产厂家ID DRUG_FIRM
        /// </summary>
        public decimal FirmId
        {
            get;
            set;
        }
        
        /// <summary>
        /// 生产地ID DRUG_PRODUCINGAREA
        /// </summary>
        public decimal ProducingAreaId
        {
            get;
            set;
        }

        /// <summary>
        /// Builds a new document on each call, with the declaration appended before /root because
        /// XmlDocument requires a declaration to come first.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmldecl);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", ""));
            XmlNode root = doc.SelectSingleNode("/root");

            // All eleven values are decimals written with the current culture and keep their
            // scale: a PurchasePrice of 3.50 is written as 3.50 under a dot-separator culture and
            // parses back to 3.50.
            XMLHelper.CreateSingleElement(root, "DetailId", DetailId.ToString());
            XMLHelper.CreateSingleElement(root, "ExpPlanId", ExpPlanId.ToString());
            XMLHelper.CreateSingleElement(root, "DrugSpecId", DrugSpecId.ToString());
            XMLHelper.CreateSingleElement(root, "PriorSaveQuantity", PriorSaveQuantity.ToString());
            XMLHelper.CreateSingleElement(root, "EarlySaveQuantity", EarlySaveQuantity.ToString());
            XMLHelper.CreateSingleElement(root, "CurrentStockQuantity", CurrentStockQuantity.ToString());
            XMLHelper.CreateSingleElement(root, "PlanPurchaseQuantity", PlanPurchaseQuantity.ToString());
            XMLHelper.CreateSingleElement(root, "PurchasePrice", PurchasePrice.ToString());
            XMLHelper.CreateSingleElement(root, "RetailPrice", RetailPrice.ToString());
            XMLHelper.CreateSingleElement(root, "FirmId", FirmId.ToString());
            XMLHelper.CreateSingleElement(root, "ProducingAreaId", ProducingAreaId.ToString());
            return doc;
        }

        /// <summary>
        /// Children of /root are found by name, so their order in the input does not matter, but
        /// all eleven must be present and parse as decimals.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A null xmldoc throws here, outside the try. A missing /root gives a null root, which
            // fails at the first lookup below.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // Assignments run in order, so a failure partway through leaves earlier properties
                // updated and later ones unchanged.
                this.DetailId = decimal.Parse(root.SelectSingleNode("DetailId").InnerText);
                this.ExpPlanId = decimal.Parse(root.SelectSingleNode("ExpPlanId").InnerText);
                this.DrugSpecId = decimal.Parse(root.SelectSingleNode("DrugSpecId").InnerText);
                this.PriorSaveQuantity = decimal.Parse(root.SelectSingleNode("PriorSaveQuantity").InnerText);
                this.EarlySaveQuantity = decimal.Parse(root.SelectSingleNode("EarlySaveQuantity").InnerText);
                this.CurrentStockQuantity = decimal.Parse(root.SelectSingleNode("CurrentStockQuantity").InnerText);
                this.PlanPurchaseQuantity = decimal.Parse(root.SelectSingleNode("PlanPurchaseQuantity").InnerText);
                this.PurchasePrice = decimal.Parse(root.SelectSingleNode("PurchasePrice").InnerText);
                this.RetailPrice = decimal.Parse(root.SelectSingleNode("RetailPrice").InnerText);
                this.FirmId = decimal.Parse(root.SelectSingleNode("FirmId").InnerText);
                this.ProducingAreaId = decimal.Parse(root.SelectSingleNode("ProducingAreaId").InnerText);
            }
            catch
            {
                // Any error, including a missing element or an empty or non-numeric text, surfaces
                // as this generic Exception without the original as InnerException.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Reached only when every element parsed; failure is reported only by the exception
            // above.
            return true;
        }

    }
}

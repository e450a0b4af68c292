/*
 * Carries one row of decimal fields plus a string DeptId and round-trips it through a one-level
 * XML document. ToXML writes every property as a child of a root element, using the parameterless
 * ToString for each decimal. InitByXML finds the same elements by name and parses them back with
 * decimal.Parse. Both directions use the current culture, so a document parses back to the same
 * values when it is read under the culture that wrote it. The properties are plain stores, and
 * nothing checks how the old and new price pairs relate.
 */
using System;
using ZYUtilTools;

namespace SelbeNo
{
    public class DrugAdjustStock
    {
        private decimal drugAdjustStockId;
        private decimal drugAdjustMainId;
        private decimal drugPriceId;
        private decimal oldPrice;
        private decimal newPrice;
        private decimal newPPrice;
        private decimal oldPPrice;
        private decimal currentStorage;
        private string deptId;
        private decimal stockId;

        public DrugAdjustStock()
		{
		}

        public decimal DrugAdjustStockId
        {
            set { this.drugAdjustStockId = value; }
            get { return this.drugAdjustStockId; }
        }

        public decimal DrugAdjustMainId
        {
            set { this.drugAdjustMainId = value; }
            get { return this.drugAdjustMainId; }
        }

        public decimal DrugPriceId
        {
            set { this.drugPriceId = value; }
            get { return this.drugPriceId; }
        }

        public decimal OldPrice
        {
            set { this.oldPrice = value; }
            get { return this.oldPrice; }
        }

        public decimal NewPrice
        {
            set { this.newPrice = value; }
            get { return this.newPrice; }
        }

        public decimal NewPPrice
        {
            set { this.newPPrice = value; }
            get { return this.newPPrice; }
        }

        public decimal OldPPrice
        {
            set { this.oldPPrice = value; }
            get { return this.oldPPrice; }
        }

        public decimal CurrentStorage
        {
            set { this.currentStorage = value; }
            get { return this.currentStorage; }
        }

        public string DeptId
        {
            set { this.deptId = value; }
            get { return this.deptId; }
        }

        public decimal StockId
        {
            set { this.stockId = value; }
            get { return this.stockId; }
        }

        /// <summary>
        /// Decimal ToString keeps the value's scale. For example, 12.50 is written as "12.50" and
        /// parses back as 12.50, not 12.5. Under a culture with a comma separator it is written as
        /// "12,50", which only that kind of culture parses.
        /// </summary>
        public System.Xml.XmlDocument ToXML()
        {
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            System.Xml.XmlDeclaration node;
            node = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(node);
            xmldoc.AppendChild(xmldoc.CreateNode(System.Xml.XmlNodeType.Element, "root", null));
            System.Xml.XmlNode childrenNode = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(childrenNode, "DrugAdjustStockId", this.DrugAdjustStockId.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "DrugAdjustMainId", this.DrugAdjustMainId.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "DrugPriceId", this.DrugPriceId.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "OldPrice", this.OldPrice.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "NewPrice", this.NewPrice.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "NewPPrice", this.NewPPrice.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "OldPPrice", this.OldPPrice.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "CurrentStorage", this.CurrentStorage.ToString());
            // DeptId is the only value passed through without conversion.
            XMLHelper.CreateSingleElement(childrenNode, "DeptId", this.DeptId);
            XMLHelper.CreateSingleElement(childrenNode, "StockId", this.StockId.ToString());
            return xmldoc;
        }

        /// <summary>
        /// Each child is looked up by name, so element order is free, but all ten must exist. A
        /// null xmldoc throws a plain NullReferenceException before the try. Inside the try, a
        /// missing root or child, or text decimal.Parse rejects, becomes the generic exception.
        /// Assignments made before the failure are not rolled back. On success it returns true.
        /// </summary>
        public bool InitByXML(System.Xml.XmlDocument xmldoc)
        {
            System.Xml.XmlNode aimNode = xmldoc.SelectSingleNode("/root");
            try
            {
                // decimal.Parse rejects empty text, so an element written empty makes the whole
                // call fail.
                this.DrugAdjustStockId = decimal.Parse(aimNode.SelectSingleNode("DrugAdjustStockId").InnerText);
                this.DrugAdjustMainId = decimal.Parse(aimNode.SelectSingleNode("DrugAdjustMainId").InnerText);
                this.DrugPriceId = decimal.Parse(aimNode.SelectSingleNode("DrugPriceId").InnerText);
                this.OldPrice = decimal.Parse(aimNode.SelectSingleNode("OldPrice").InnerText);
                this.NewPrice = decimal.Parse(aimNode.SelectSingleNode("NewPrice").InnerText);
                this.NewPPrice = decimal.Parse(aimNode.SelectSingleNode("NewPPrice").InnerText);
                this.OldPPrice = decimal.Parse(aimNode.SelectSingleNode("OldPPrice").InnerText);
                this.CurrentStorage = decimal.Parse(aimNode.SelectSingleNode("CurrentStorage").InnerText);
                // Read without parsing, so an empty element gives an empty DeptId rather than an
                // error.
                this.DeptId = aimNode.SelectSingleNode("DeptId").InnerText;
                this.StockId = decimal.Parse(aimNode.SelectSingleNode("StockId").InnerText);
            }
            catch
            {
                // The fixed message replaces the original lookup or parse error, which is not
                // attached as an inner exception.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        } 
    }
}

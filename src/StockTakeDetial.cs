/*
 * Stocktake detail row for one drug batch: book quantity, counted quantity, gain-or-loss quantity,
 * the three current prices, and who acted and when, with conversion to and from a flat XML
 * document under root. ToXML writes CurrentPurchasePrice last, out of property order, but
 * InitByXML looks each element up by name, so the order in the document has no effect.
 * ProfitQuantity is stored as given, and nothing here derives it from the book and counted
 * quantities. Decimals and ints go through ToString and Parse in the current culture, and
 * ActionTime goes through a fixed date-time pattern.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo {
    /// <summary>
    /// No constructor is declared: all numbers start at 0, ActionTime at DateTime.MinValue and
    /// OperatorId null.
    /// </summary>
    public class StockTakeDetial {
        private decimal _stocktakedetailid;
        private decimal _stocktakemainid;
        private int _orderno;
        private decimal _drugstockid;
        private decimal _paperquantity;
        private decimal _stocktakequantity;
        private DateTime _actiontime;
        private decimal _profitquantity;
        private decimal _currentretailprice;
        private decimal _currenttradeprice;
        private decimal _currentpurchaseprice;
        private int _action;
        private string _operatorid;

        /// <summary>
        /// 盘点物资Id
        /// </summary>
        public decimal StocktakeDetailId {
            get { return _stocktakedetailid; }
            set { _stocktakedetailid = value; }
        }

        /// <summary>
        /// 盘点主表Id
        /// </summary>
        public decimal StocktakeMainId {
            get { return _stocktakemainid; }
            set { _stocktakemainid = value; }
        }

        /// <summary>
        /// 序号
        /// </summary>
        public int OrderNo {
            get { return _orderno; }
            set { _orderno = value; }
        }

        /// <summary>
        /// 药品批次Id
        /// </summary>
        public decimal DrugStockId {
            get { return _drugstockid; }
            set { _drugstockid = value; }
        }

        /// <summary>
        /// 当前账面数量
        /// </summary>
        public decimal PaperQuantity {
            // A decimal keeps its scale through ToString and Parse, so a book quantity of 2.50 is
            // written as 2.50 and read back as 2.50.
            get { return _paperquantity; }
            set { _paperquantity = value; }
        }

        /// <summary>
        /// 盘点数量
        /// </summary>
        public decimal StocktakeQuantity {
            get { return _stocktakequantity; }
            set { _stocktakequantity = value; }
        }

        /// <summary>
        /// 盘点时间
        /// </summary>
        public DateTime ActionTime {
            get { return _actiontime; }
            set { _actiontime = value; }
        }

        /// <summary>
        /// 盘盈盘亏数量
        /// </summary>
        public decimal ProfitQuantity {
            // Stored on its own; setting PaperQuantity or StocktakeQuantity does not update it.
            get { return _profitquantity; }
            set { _profitquantity = value; }
        }

        /// <summary>
        /// 当前零售价
        /// </summary>
        public decimal CurrentRetailPrice {
            get { return _currentretailprice; }
            set { _currentretailprice = value; }
        }

        /// <summary>
        /// 当前批发价
        /// </summary>
        public decimal CurrentTradePrice {
            get { return _currenttradeprice; }
            set { _currenttradeprice = value; }
        }

        /// <summary>
        /// 当前采购价
        /// </summary>
        public decimal CurrentPurchasePrice {
            get { return _currentpurchaseprice; }
            set { _currentpurchaseprice = value; }
        }

        /// <summary>
        /// 操作状态
        /// </summary>
        public int Action {
            // Integer code with no range check here or in InitByXML.
            get { return _action; }
            set { _action = value; }
        }

        /// <summary>
        /// 操作人
        /// </summary>
        public string OperatorId {
            get { return _operatorid; }
            set { _operatorid = value; }
        }

        #region XML转换

        /// <summary>
        /// 将当前记录转化为XmlDocument格式数据
        /// </summary>
        public XmlDocument ToXML() {
            // Each call returns a new document; the declaration is created in one step, then the
            // root element with no namespace is appended.
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "StocktakeDetailId", this.StocktakeDetailId.ToString());
            XMLHelper.CreateSingleElement(root, "StocktakeMainId", this.StocktakeMainId.ToString());
            XMLHelper.CreateSingleElement(root, "OrderNo", this.OrderNo.ToString());
            XMLHelper.CreateSingleElement(root, "DrugStockId", this.DrugStockId.ToString());
            XMLHelper.CreateSingleElement(root, "PaperQuantity", this.PaperQuantity.ToString());
            XMLHelper.CreateSingleElement(root, "StocktakeQuantity", this.StocktakeQuantity.ToString());
            // Whole seconds on a 24-hour clock, so fractional seconds and the DateTime Kind do not
            // survive InitByXML.
            XMLHelper.CreateSingleElement(root, "ActionTime", this.ActionTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "ProfitQuantity", this.ProfitQuantity.ToString());
            XMLHelper.CreateSingleElement(root, "CurrentRetailPrice", this.CurrentRetailPrice.ToString());
            XMLHelper.CreateSingleElement(root, "CurrentTradePrice", this.CurrentTradePrice.ToString());
            XMLHelper.CreateSingleElement(root, "Action", this.Action.ToString());
            XMLHelper.CreateSingleElement(root, "OperatorId", this.OperatorId);
            // Written after OperatorId, out of property order; readers that look up by name, as
            // InitByXML does, are not affected.
            XMLHelper.CreateSingleElement(root, "CurrentPurchasePrice", this.CurrentPurchasePrice.ToString());
            return xmldoc;
        }

        public bool InitByXML(XmlDocument xmldoc) {
            // A null document throws here, outside the try; a missing root fails at the first
            // child lookup inside the try.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try {
                // Properties are assigned one after another, so a failure partway through leaves
                // the earlier ones already overwritten.
                this.StocktakeDetailId = decimal.Parse(root.SelectSingleNode("StocktakeDetailId").InnerText);
                this.StocktakeMainId = decimal.Parse(root.SelectSingleNode("StocktakeMainId").InnerText);
                this.OrderNo = int.Parse(root.SelectSingleNode("OrderNo").InnerText);
                this.DrugStockId = decimal.Parse(root.SelectSingleNode("DrugStockId").InnerText);
                this.PaperQuantity = decimal.Parse(root.SelectSingleNode("PaperQuantity").InnerText);
                this.StocktakeQuantity = decimal.Parse(root.SelectSingleNode("StocktakeQuantity").InnerText);
                // ParseExact with a null provider uses the current culture and needs the whole
                // pattern, seconds included, or it throws.
                this.ActionTime = DateTime.ParseExact(root.SelectSingleNode("ActionTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.ProfitQuantity = decimal.Parse(root.SelectSingleNode("ProfitQuantity").InnerText);
                this.CurrentRetailPrice = decimal.Parse(root.SelectSingleNode("CurrentRetailPrice").InnerText);
                this.CurrentTradePrice = decimal.Parse(root.SelectSingleNode("CurrentTradePrice").InnerText);
                this.Action = int.Parse(root.SelectSingleNode("Action").InnerText);
                // The text is taken as it is, so an empty element gives an empty string rather
                // than null.
                this.OperatorId = (root.SelectSingleNode("OperatorId").InnerText);
                // Read last, so if this element is missing, all twelve other properties have
                // already been overwritten when the exception is raised.
                this.CurrentPurchasePrice = decimal.Parse(root.SelectSingleNode("CurrentPurchasePrice").InnerText);
            } catch {
                // Any failure becomes a plain Exception with a fixed message and no inner
                // exception; without a failure the method returns true.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
        #endregion
    }
}

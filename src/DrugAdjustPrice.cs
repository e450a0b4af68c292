/*
 * Holds one drug price adjustment as eight decimal values (identifiers, retail and purchase prices
 * before and after, and stock on hand) and moves them to and from a small XML document. ToXML
 * writes each property's text under its own element name below a single "root" element, and
 * InitByXML reads those same names back from "/root". Both methods must keep identical element
 * names for a round trip to work. Reading throws one generic exception if any element is missing
 * or does not parse.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo{
    /// <summary>
    /// Properties only store and return their backing fields; no sign or range check is made on any
    /// price or stock value.
    /// </summary>
    public class DrugAdjustPrice
    {
        decimal adjustPriceId;

        /// <summary>
        /// 调价ID
        /// </summary>
        public decimal AdjustPriceId
        {
            get { return adjustPriceId; }
            set { adjustPriceId = value; }
        }

        decimal drugAdjustMainId;

        /// <summary>
        /// 调价单ID
        /// </summary>
        public decimal DrugAdjustMainId
        {
            get { return drugAdjustMainId; }
            set { drugAdjustMainId = value; }
        }

        decimal drugPriceId;

        /// <summary>
        /// 批次号ID
        /// </summary>
        public decimal DrugPriceId
        {
            get { return drugPriceId; }
            set { drugPriceId = value; }
        }

        decimal oldPrice;

        /// <summary>
        /// 调价前零售价
        /// </summary>
        public decimal OldPrice
        {
            get { return oldPrice; }
            set { oldPrice = value; }
        }

        decimal newPrice;

        /// <summary>
        /// 调价后零售价
        /// </summary>
        public decimal NewPrice
        {
            get { return newPrice; }
            set { newPrice = value; }
        }

        decimal newPPrice;

        /// <summary>
        /// 调价后购进价
        /// </summary>
        public decimal NewPPrice
        {
            get { return newPPrice; }
            set { newPPrice = value; }
        }

        decimal oldPPrice;

        /// <summary>
        /// 调价前购进价
        /// </summary>
        public decimal OldPPrice
        {
            get { return oldPPrice; }
            set { oldPPrice = value; }
        }

        decimal currentStorage;

        /// <summary>
        /// 调价时当前库存
        /// </summary>
        public decimal CurrentStorage
        {
            get { return currentStorage; }
            set { currentStorage = value; }
        }
        /// <summary>
        /// Builds a fresh document on each call: declaration first, then the root, then one helper
        /// call per property. ToString() formats decimals with the current culture and
        /// decimal.Parse reads them with it, so writer and reader should share a culture.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmldecl);
            //出参
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = doc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "AdjustPriceId", AdjustPriceId.ToString());
            XMLHelper.CreateSingleElement(root, "DrugAdjustMainId", DrugAdjustMainId.ToString());
            XMLHelper.CreateSingleElement(root, "DrugPriceId", DrugPriceId.ToString());
            XMLHelper.CreateSingleElement(root, "OldPrice", OldPrice.ToString());
            XMLHelper.CreateSingleElement(root, "NewPrice", NewPrice.ToString());
            XMLHelper.CreateSingleElement(root, "NewPPrice", NewPPrice.ToString());
            XMLHelper.CreateSingleElement(root, "OldPPrice", OldPPrice.ToString());
            XMLHelper.CreateSingleElement(root, "CurrentStorage", CurrentStorage.ToString());
            return doc;
        }
        /// <summary>
        /// 根据xml初始化实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // If the document has no root element, xn is null, and the first lookup below throws
            // inside the try, ending in the same generic failure.
            XmlNode xn = xmldoc.SelectSingleNode("/root");
            try
            {
                // Properties are assigned one at a time, so a failure partway leaves the earlier
                // ones already overwritten; for example, valid ids with NewPrice text "abc" change
                // AdjustPriceId through OldPrice and stop there.
                this.AdjustPriceId = decimal.Parse(xn.SelectSingleNode("AdjustPriceId").InnerText);
                this.DrugAdjustMainId = decimal.Parse(xn.SelectSingleNode("DrugAdjustMainId").InnerText);
                this.DrugPriceId = decimal.Parse(xn.SelectSingleNode("DrugPriceId").InnerText);
                this.OldPrice = decimal.Parse(xn.SelectSingleNode("OldPrice").InnerText);
                this.NewPrice = decimal.Parse(xn.SelectSingleNode("NewPrice").InnerText);
                this.NewPPrice = decimal.Parse(xn.SelectSingleNode("NewPPrice").InnerText);
                this.OldPPrice = decimal.Parse(xn.SelectSingleNode("OldPPrice").InnerText);
                this.CurrentStorage = decimal.Parse(xn.SelectSingleNode("CurrentStorage").InnerText);
            } catch
            {
                // Any error in the block, such as a null node from a missing element or number
                // text that will not parse, is replaced by this exception with a fixed message.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Besides the exception, this is the only exit, so the method never returns false.
            return true;
        }
   }
}

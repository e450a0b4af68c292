/*
 * Holds one drug name record (ids, name, alias and void flags, two lookup codes, a sort number)
 * and copies it to and from a small XML document. ToXML builds a new document with a declaration
 * and a root element, then adds one child per property through
 * ZYUtilTools.XMLHelper.CreateSingleElement. InitByXML finds the same child names under /root and
 * parses each text back into its property type. A document written by ToXML can be read back by
 * InitByXML under the same culture.
 */
using System;
using System.Xml;

namespace SelbeNo.DICT
{
    /// <summary>
    /// 药品别名
    /// </summary>
    public class DrugNames
    {
        /// <summary>
        /// 药品名称别名编号 
        /// </summary>
        private decimal drugNameId;

        /// <summary>
        /// 药品名称别名编号 
        /// </summary>
        public decimal DrugNameId
        {
            get { return drugNameId; }
            set { drugNameId = value; }
        }

        /// <summary>
        /// 药品编号 
        /// </summary>
        private decimal drugId;

        /// <summary>
        /// 药品编号 
        /// </summary>
        public decimal DrugId
        {
            get { return drugId; }
            set { drugId = value; }
        }

        /// <summary>
        /// 药品名称 
        /// </summary>
        private string drugName;

        /// <summary>
        /// 药品名称 
        /// </summary>
        public string DrugName
        {
            get { return drugName; }
            set { drugName = value; }
        }

        /// <summary>
        /// 是否别名  
        /// </summary>
        private bool isAlias;

        /// <summary>
        /// 是否别名  
        /// </summary>
        public bool IsAlias
        {
            get { return isAlias; }
            set { isAlias = value; }
        }

        /// <summary>
        /// 是否作废  
        /// </summary>
        private bool isInvalid;

        /// <summary>
        /// 是否作废  
        /// </summary>
        public bool IsInvalid
        {
            get { return isInvalid; }
            set { isInvalid = value; }
        }

        /// <summary>
        /// 助记符  
        /// </summary>
        private string inputCode;

        /// <summary>
        /// 助记符  
        /// </summary>
        public string InputCode
        {
            get { return inputCode; }
            set { inputCode = value; }
        }

        /// <summary>
        /// 五笔  
        /// </summary>
        private string fullCode;

        /// <summary>
        /// 五笔  
        /// </summary>
        public string FullCode
        {
            get { return fullCode; }
            set { fullCode = value; }
        }

        /// <summary>
        /// 排序号 
        /// </summary>
        private int orderNo;

        /// <summary>
        /// 排序号 
        /// </summary>
        public int OrderNo
        {
            get { return orderNo; }
            set { orderNo = value; }
        }

        /// <summary>
        /// 输出属性到xml
        /// </summary>
        public XmlDocument ToXML()
        {
            // A new document is built on each call, so later changes to the returned document do
            // not reach this object.
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmldecl);
            // The root is appended after the declaration and then fetched by path, so every helper
            // call below hangs its child on that node.
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode rdata = doc.SelectSingleNode("/root");
            // Decimal ids use the default ToString, which keeps the stored scale: 5.0m is written
            // as 5.0 and decimal.Parse restores that scale.
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "DrugNameId", this.DrugNameId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "DrugId", this.DrugId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "DrugName", this.DrugName);
            // Booleans are written as 1 or 0, the form InitByXML compares against.
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "IsAlias", this.IsAlias ? "1" : "0");
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "IsInvalid", this.IsInvalid ? "1" : "0");
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "InputCode", this.InputCode);
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "FullCode", this.FullCode);
            ZYUtilTools.XMLHelper.CreateSingleElement(rdata, "OrderNo", this.OrderNo.ToString());
            return doc;
        }

        /// <summary>
        /// 用XML装载属性
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // This lookup sits outside the try, so a null xmldoc throws here unwrapped. A document
            // without a root element gives null here and fails at the first read below, inside the
            // try.
            XmlNode rdata = xmldoc.SelectSingleNode("/root");
            try
            {
                // Children are found by name, so element order does not matter, and with duplicate
                // names the first one wins. A missing child gives null, and its InnerText throws.
                this.DrugNameId = decimal.Parse(rdata.SelectSingleNode("DrugNameId").InnerText);
                this.DrugId = decimal.Parse(rdata.SelectSingleNode("DrugId").InnerText);
                this.DrugName = rdata.SelectSingleNode("DrugName").InnerText;
                // Only the exact text 1 gives true; 0, True or an empty element all give false
                // without error.
                this.IsAlias = rdata.SelectSingleNode("IsAlias").InnerText == "1" ? true : false;
                this.IsInvalid = rdata.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
                this.InputCode = rdata.SelectSingleNode("InputCode").InnerText;
                this.FullCode = rdata.SelectSingleNode("FullCode").InnerText;
                // int.Parse rejects text such as 3.0 or an empty string. Properties assigned above
                // keep their new values when this fails.
                this.OrderNo = int.Parse(rdata.SelectSingleNode("OrderNo").InnerText);
            }
            catch
            {
                // Any failure in the block becomes a plain Exception with this fixed message, so
                // the caller does not see the original exception's type.
                throw new Exception("使用XML初始化实体类失败");

            }
            // Success returns true. Failure is reported only by throwing, never by returning
            // false.
            return true;
        }
    }
}

/*
 * Holds one finance category record as plain fields behind get/set properties and converts it to
 * and from a small XML document. ToXML writes every property as a child element of a single root
 * element, and InitByXML reads the same element names back. The two methods must keep matching
 * names and value formats for a round trip to work. Booleans travel as "1" or "0" and integers as
 * their decimal text.
 */
using System;
using ZYUtilTools;
using System.Xml;
using SelbeNo.Interface;

namespace SelbeNo 
{
    /// <summary>
    /// 财务分类
    /// </summary>
    public class ChargeFlnance
    {
        /// <summary>
        /// The parameterless constructor leaves the strings null, IsInvalid false and both integers
        /// zero until properties or InitByXML set them.
        /// </summary>
        public ChargeFlnance() { }

        #region 属性
        /// <summary>
        /// 财务分类ID
        /// </summary>
        private String financeItemId;


        /// <summary>
        /// 财务分类编码
        /// </summary>
        private String financeItemCode;


        /// <summary>
        /// 财务分类名
        /// </summary>
        private String financeName;


        /// <summary>
        /// 输入码
        /// </summary>
        private String inputCode;


        /// <summary>
        /// 五笔输入码
        /// </summary>
        private String fullCode;
        /// <summary>
        /// 是否失效
        /// </summary>
        private Boolean isInvalid;


        /// <summary>
        /// 序号
        /// </summary>
        private int orderNo;

        /// <summary>
        /// 类型
        /// </summary>
        private int itemType;
        #endregion

        #region get; set; methods
        public String FinanceItemId
        {
            get { return this.financeItemId; }
            set { this.financeItemId = value; }
        }

        public String FinanceItemCode
        {
            get { return this.financeItemCode; }
            set { this.financeItemCode = value; }
        }

        public String FinanceName
        {
            get { return this.financeName; }
            set { this.financeName = value; }
        }

        public String InputCode
        {
            get { return this.inputCode; }
            set { this.inputCode = value; }
        }
        public String FullCode
         {
            get { return this.fullCode; }
            set { this.fullCode = value; }
        }
        public Boolean IsInvalid
        {
            get { return this.isInvalid; }
            set { this.isInvalid = value; }
        }

        public int OrderNo
        {
            get { return this.orderNo; }
            set { this.orderNo = value; }
        }
        public int ItemType
        {
            get { return this.itemType; }
            set { this.itemType = value; }
        }

        #endregion

        #region IModel 成员

        /// <summary>
        /// 将本对象装换为XML
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            // The declaration is added first so that the element appended next becomes the
            // document element that the /root query finds.
            XmlDeclaration XmlDec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(XmlDec);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));

            XmlNode root = doc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "FinanceItemId", FinanceItemId);
            XMLHelper.CreateSingleElement(root, "FinanceItemCode", FinanceItemCode);
            XMLHelper.CreateSingleElement(root, "FinanceName", FinanceName);
            XMLHelper.CreateSingleElement(root, "InputCode", InputCode);
            XMLHelper.CreateSingleElement(root, "FullCode", FullCode);
            // IsInvalid is flattened to "1" for true and "0" for false, and InitByXML maps only
            // "1" back to true.
            XMLHelper.CreateSingleElement(root, "IsInvalid", IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "OrderNo", OrderNo.ToString());
            XMLHelper.CreateSingleElement(root, "ItemType", ItemType.ToString());
            return doc;
        }

        /// <summary>
        /// 根据XML文档加载数据
        /// </summary>
        public Boolean InitByXML(XmlDocument xmldoc)
        {
            // This lookup sits outside the try block, so a null xmldoc throws here unwrapped,
            // while a missing root makes the next line fail inside the try.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // Each element is looked up by name, so element order does not matter; a duplicate
                // name yields the first match, and a missing element fails on InnerText.
                this.FinanceItemId = root.SelectSingleNode("FinanceItemId").InnerText;
                this.FinanceItemCode = root.SelectSingleNode("FinanceItemCode").InnerText;
                this.FinanceName = root.SelectSingleNode("FinanceName").InnerText;
                this.InputCode = root.SelectSingleNode("InputCode").InnerText;
                this.FullCode = root.SelectSingleNode("FullCode").InnerText;
                this.IsInvalid = root.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
                // Int32.Parse rejects empty or non-integer text such as "2.0", which ends up in
                // the catch below.
                this.OrderNo = Int32.Parse(root.SelectSingleNode("OrderNo").InnerText);
                this.ItemType = Int32.Parse(root.SelectSingleNode("ItemType").InnerText);
            }
            catch
            {
                // Any failure becomes one generic exception without the original as inner
                // exception, and properties assigned before the failing element keep their new
                // values.
                throw new Exception("使用XML初始化实体类失败");
            }

            return true;
        }
        #endregion IModel 成员
    }
}

/*
 * Holds one bill item's fields and converts them to and from a small XML document. ToXML builds a
 * utf-8 document whose single root element has one child per property, named after that property.
 * InitByXML reads those children back by name. Flags are written as "1" or "0" and integers as
 * their ToString text, so output from ToXML can be passed straight back to InitByXML.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 账单信息
    /// </summary>
    public class ChargeBill : AbstractCharge, IModel
    {
        public ChargeBill()
		{
		}
        #region Model

        private string _billitemid;
        private string _billitemcode;
        private string _billname;
        private string _inputcode;
        private string _fullcode;
        private bool _isinvalid;
        private int _orderno;
        private int _itemtype;
        /// <summary>
        /// 
        /// </summary>
        public string BillItemId
        {
            set{ _billitemid=value;}
            get{return _billitemid;}
        }
        /// <summary>
        /// 
        /// </summary>
        public string BillItemCode
        {
            set{ _billitemcode=value;}
            get{return _billitemcode;}
        }
        /// <summary>
        /// 
        /// </summary>
        public string BillName
        {
            set{ _billname=value;}
            get{return _billname;}
        }
        /// <summary>
        /// 
        /// </summary>
        public string InputCode
        {
            set{ _inputcode=value;}
            get{return _inputcode;}
        }
        /// <summary>
        /// 
        /// </summary>
        public string FullCode
        {
            set{ _fullcode=value;}
            get{return _fullcode;}
        }
        /// <summary>
        /// 
        /// </summary>
        public bool IsInvalid
        {
            set{ _isinvalid=value;}
            get{return _isinvalid;}
        }
        /// <summary>
        /// 
        /// </summary>
        public int OrderNo
        {
            set{ _orderno=value;}
            get{return _orderno;}
        }
        /// <summary>
        /// 
        /// </summary>
        public int ItemType
        {
            set{ _itemtype=value;}
            get{return _itemtype;}
        }
        #endregion Model
        /// <summary>
        /// 生成 XmlDocument 对象。
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            // 创建 XmlDocument 对象
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            // The root element is appended before any content so that the /root lookup on the next
            // lines finds it as the document element.
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));

            // 创建 XmlDocument 主体内容。
            XmlNode root = xmldoc.SelectSingleNode("/root");
            //begin
			XMLHelper.CreateSingleElement(root, "BillItemId", this.BillItemId);
			XMLHelper.CreateSingleElement(root, "BillItemCode", this.BillItemCode);					
			XMLHelper.CreateSingleElement(root, "BillName", this.BillName);					
			XMLHelper.CreateSingleElement(root, "InputCode", this.InputCode);					
			XMLHelper.CreateSingleElement(root, "FullCode", this.FullCode);					
			// True is written as "1" and false as "0", the text InitByXML compares against.
			XMLHelper.CreateSingleElement(root, "IsInvalid", this.IsInvalid ? "1" : "0");					
			XMLHelper.CreateSingleElement(root, "OrderNo", this.OrderNo.ToString());					
			XMLHelper.CreateSingleElement(root, "ItemType", this.ItemType.ToString());					
            //end
            return xmldoc;
        }

        /// <summary>
        /// 根据Xml初始化实体类。
        /// </summary>
        /// <param name="xmldoc">Xml对象</param>
        /// <returns>成功：true；失败：false</returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // The root is looked up outside the try block, so a null xmldoc fails here with the
            // runtime's own exception instead of the wrapped one below.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // 为实体类成员变量赋值
                //begin
				this.BillItemId = root.SelectSingleNode("BillItemId").InnerText;
				// Properties are assigned one at a time in order, so if a later element is missing
				// or cannot be parsed, the ones read before it keep their new values and the rest
				// keep their old ones.
				this.BillItemCode = root.SelectSingleNode("BillItemCode").InnerText;
				this.BillName = root.SelectSingleNode("BillName").InnerText;
				this.InputCode = root.SelectSingleNode("InputCode").InnerText;
				this.FullCode = root.SelectSingleNode("FullCode").InnerText;
				// Only the exact text "1" gives true; "0", "true" or an empty element all give
				// false.
				this.IsInvalid = (root.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false);
				// int.Parse throws on empty or non-numeric text and on values outside the int
				// range, which lands in the catch below; "3" gives 3.
				this.OrderNo = int.Parse(root.SelectSingleNode("OrderNo").InnerText);
				this.ItemType = int.Parse(root.SelectSingleNode("ItemType").InnerText);

                //end
                return true;
            }
            catch
            {
                // Any failure inside the try, including a missing element whose SelectSingleNode
                // result is null, is rethrown as a plain Exception without the caught one
                // attached, so the method either returns true or throws.
                throw new Exception("使用XML初始化实体类失败");
            }
        }
    }
}

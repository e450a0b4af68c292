/*
 * Holds one charged medical-record item as plain properties over private fields and converts it to
 * and from a flat XML document whose root element is named root and has one child element per
 * property. ToXML writes the element names that InitByXML looks up, with the two integers as
 * number text and the flag as 1 or 0, so its output has the layout InitByXML expects. The only
 * state is the instance fields, and the two methods can be called in either order.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 收费病历本项目, 如医院治疗报告单、检查报告单、住院病历等。
    /// </summary>
    public class ChargeMedRec
    {
        #region 模型对象
        /// <summary>
        /// 病历本号
        /// </summary>
        /// <value>MedRecItemId</value>
        public string MedRecItemId
        {
            get { return _medrecitemid; }
            set { _medrecitemid = value; }
        }

        /// <summary>
        /// 病历本编码
        /// </summary>
        /// <value>MedRecItemCode</value>
        public string MedRecItemCode
        {
            get { return _medrecitemcode; }
            set { _medrecitemcode = value; }
        }

        /// <summary>
        /// 病历本名称
        /// </summary>
        /// <value>MedRecName</value>
        public string MedRecName
        {
            get { return _medrecname; }
            set { _medrecname = value; }
        }

        /// <summary>
        /// 输入码
        /// </summary>
        /// <value>InputCode</value>
        public string InputCode
        {
            get { return _inputcode; }
            set { _inputcode = value; }
        }

        /// <summary>
        /// 全码
        /// </summary>
        /// <value>FullCode</value>
        public string FullCode
        {
            get { return _fullcode; }
            set { _fullcode = value; }
        }

        /// <summary>
        /// 排序号
        /// </summary>
        /// <value>OrderNo</value>
        public int OrderNo
        {
            get { return _orderno; }
            set { _orderno = value; }
        }

        /// <summary>
        /// 项目类型见DICTTYPE表记载
        /// </summary>
        /// <value>ItemType</value>
        public int ItemType
        {
            get { return _itemtype; }
            set { _itemtype = value; }
        }

        /// <summary>
        /// 是否无效
        /// </summary>
        /// <value>IsInvalid</value>
        public bool IsInvalid
        {
            get { return _isinvalid; }
            set { _isinvalid = value; }
        }

        #endregion

        #region XML序列化相关

        /// <summary>
        /// 使用预留XML模块初始化实体类
        /// </summary>
        /// <param name="xmldoc">写有模型内容的XML</param>
        /// <returns>初始化标记，成功为true</returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // This root lookup is outside the try block, so a null document throws its own
            // exception here. A document with no root element gives null, and the first child
            // lookup below then fails inside the try.
            XmlNode xn = xmldoc.SelectSingleNode("/root");// 创建根节点
            try
            {
                // Each child element must exist, because a missing one gives null and its
                // InnerText call throws. Properties are assigned in this order, so a failure
                // partway through leaves the earlier properties already overwritten.
                MedRecItemId = xn.SelectSingleNode("MedRecItemId").InnerText;
                MedRecItemCode = xn.SelectSingleNode("MedRecItemCode").InnerText;
                MedRecName = xn.SelectSingleNode("MedRecName").InnerText;
                InputCode = xn.SelectSingleNode("InputCode").InnerText;
                FullCode = xn.SelectSingleNode("FullCode").InnerText;
                // int.Parse uses the current culture and rejects empty or non-numeric text. For
                // example, "12" gives 12, while "" throws and is caught below.
                OrderNo = int.Parse(xn.SelectSingleNode("OrderNo").InnerText);
                ItemType = int.Parse(xn.SelectSingleNode("ItemType").InnerText);
                // Only the exact text 1 sets the flag; 0, true, an empty element or 1 with
                // surrounding spaces all give false.
                IsInvalid = xn.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
            }
            catch (Exception)
            {
                // The caught exception is not attached, so the caller cannot tell a missing
                // element from a bad number.
                throw new Exception("使用XML初始化实体类失败");
            }
            // The method never returns false: it either returns true or throws.
            return true;
        }

        /// <summary>
        /// 使用预留XML模块生成模型对应XmlDocument
        /// </summary>
        /// <returns>生成的XML</returns>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);

            // 创建根节点
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));

            XmlNode rootNode = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(rootNode, "MedRecItemId", MedRecItemId);
            XMLHelper.CreateSingleElement(rootNode, "MedRecItemCode", MedRecItemCode);
            XMLHelper.CreateSingleElement(rootNode, "MedRecName", MedRecName);
            XMLHelper.CreateSingleElement(rootNode, "InputCode", InputCode);
            XMLHelper.CreateSingleElement(rootNode, "FullCode", FullCode);
            // Numbers are written with ToString so that InitByXML's int.Parse reads them back; an
            // OrderNo of 7 becomes the text 7.
            XMLHelper.CreateSingleElement(rootNode, "OrderNo", OrderNo.ToString());
            XMLHelper.CreateSingleElement(rootNode, "ItemType", ItemType.ToString());
            // Writes 1 or 0, the two values that InitByXML's equality check tells apart.
            XMLHelper.CreateSingleElement(rootNode, "IsInvalid", IsInvalid ? "1" : "0");

            return xmldoc;
        }

        #endregion

        #region 字段声明
        /// <summary>
        /// Backing fields for the properties above. The accessors add no checks, so null strings
        /// and any integer are stored as given.
        /// </summary>
        private string _medrecitemid;
        private string _medrecitemcode;
        private string _medrecname;
        private string _inputcode;
        private string _fullcode;
        private int _orderno;
        private int _itemtype;
        private bool _isinvalid;



        #endregion
    }
}

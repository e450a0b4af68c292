/*
 * Holds one sex dictionary entry with its id, name, input codes, sort number and invalid flag, and
 * converts it to and from a flat XML document. ToXML writes each property as a child of a single
 * root element, and IntiByXML reads the same child names back, so a ToXML result can be passed
 * straight to IntiByXML. The Get methods read this class's own properties.
 */
using System;
using System.Xml;
using SelbeNo.Interface;
using ZYUtilTools;
namespace SelbeNo.DICT
{
    /// <summary>
    /// 性别字典表
    /// </summary>
    public class Sex : AbstractDictIntId
    {
        /// <summary>
        /// SexId and SexName are kept in their own fields. The constructor with an id and name fills
        /// them as well as the base class; later changes to one side do not reach the other.
        /// </summary>
        private int _sexId;
        private string _sexName;
        private string _inputCode;
        private string _fullCode;
        private int _orderNo;
        private bool _isInvalid;

        #region IDictInterface 成员

        public string GetId()
        {
            // Reads SexId, so after the parameterless constructor it returns "0" until SexId is
            // set.
            return SexId.ToString();
        }

        public string GetName()
        {
            return SexName;
        }

        public string GetInputCode()
        {
            return InputCode;
        }

        public string GetInputFullCode()
        {
            return FullCode;
        }

        #endregion
        #region IDictFull 成员
        /// <summary>
        /// Passes only the dictionary type to the base; SexId and the other fields keep their
        /// defaults (0, null, false).
        /// </summary>
        public Sex() : base(HisDictType.Sex) { }

        /// <summary>
        /// The id and name go to the base class and also set SexId and SexName.
        /// </summary>
        public Sex(int id,string name) : base(HisDictType.Sex,id,name) { _sexId = id; _sexName = name; }

        /// <summary>
        /// 性别编码
        /// </summary>
        public int SexId
        {
            set { _sexId = value; }
            get { return _sexId; }
        }

        /// <summary>
        /// 性别名称
        /// </summary>
        public string SexName
        {
            set { _sexName = value; }
            get { return _sexName; }
        }

        /// <summary>
        /// 输入码
        /// </summary>
        public string InputCode
        {
            set { _inputCode = value; }
            get { return _inputCode; }
        }

        /// <summary>
        /// 全拼输入码
        /// </summary>
        public string FullCode
        {
            set { _fullCode = value; }
            get { return _fullCode; }
        }

        /// <summary>
        /// 排序号
        /// </summary>
        public int OrderNo
        {
            set { _orderNo = value; }
            get { return _orderNo; }
        }

        /// <summary>
        /// 失效标志
        /// </summary>
        public bool IsInvalid
        {
            set { _isInvalid = value; }
            get { return _isInvalid; }
        }


        #endregion

        #region IModel 成员

        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(dec);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));

            XmlNode rootNode = doc.SelectSingleNode("/root");

            XMLHelper.CreateSingleElement(rootNode, "SexId", SexId.ToString());
            XMLHelper.CreateSingleElement(rootNode, "SexName", SexName);
            XMLHelper.CreateSingleElement(rootNode, "InputCode", InputCode);
            XMLHelper.CreateSingleElement(rootNode, "FullCode", FullCode);
            XMLHelper.CreateSingleElement(rootNode, "OrderNo", OrderNo.ToString());
            // Written as "1" or "0", which is the encoding IntiByXML tests for.
            XMLHelper.CreateSingleElement(rootNode, "IsInvalid", IsInvalid ? "1" : "0");

            return doc;
        }

        public bool IntiByXML(XmlDocument xmldoc)
        {
            // A null xmldoc throws here, before the try, so that error is not replaced by the
            // message below.
            XmlNode rootNode = xmldoc.SelectSingleNode("/root");
            try
            {
                // Properties are set one by one, so if a later element is missing or fails to
                // parse, the earlier ones already hold the new values when the exception leaves.
                SexId = Int32.Parse(rootNode.SelectSingleNode("SexId").InnerText);
                SexName = rootNode.SelectSingleNode("SexName").InnerText;
                InputCode = rootNode.SelectSingleNode("InputCode").InnerText;
                FullCode = rootNode.SelectSingleNode("FullCode").InnerText;
                OrderNo = Int32.Parse(rootNode.SelectSingleNode("OrderNo").InnerText);
                // Only the exact text "1" gives true; "0", "true" or an empty element all give
                // false.
                IsInvalid = rootNode.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
            }
            catch
            {
                // A missing element (null node) or a non-numeric SexId or OrderNo ends here as a
                // plain Exception with this message; the method never returns false.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
        #endregion
    }
}

/*
 * Holds one town dictionary entry whose id is a string, and converts it to and from a single-root
 * XML document with one child element per property. ToXML and IntiByXML use the same element names
 * and the same "1"/"0" encoding for IsInvalid, so the output of one is valid input for the other.
 * There is no constructor, so every field starts at its default until set.
 */
using System;
using System.Xml;
using SelbeNo.Interface;
using ZYUtilTools;
namespace SelbeNo.DICT
{
    /// <summary>
    /// 乡镇
    /// </summary>
    public class Town : IDICTFull
    {
        private string _townId;
        private string _townName;
        private string _inputCode;
        private string _fullCode;
        private int _orderNo;
        private bool _isInvalid;

        #region IDictInterface 成员

        public string GetId()
        {
            // TownId is already a string, so ToString returns the same text.
            return TownId.ToString();
        }

        public string GetName()
        {
            return TownName;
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
        /// 乡镇编码
        /// </summary>
        public string TownId
        {
            set { _townId = value; }
            get { return _townId; }
        }

        /// <summary>
        /// 乡镇名称
        /// </summary>
        public string TownName
        {
            set { _townName = value; }
            get { return _townName; }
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

        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(dec);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));

            // Fetches the root element appended just above; all six children go under it.
            XmlNode rootNode = doc.SelectSingleNode("/root");
            // TownId is written as it is, with no conversion, unlike the numeric OrderNo below.
            XMLHelper.CreateSingleElement(rootNode, "TownId", TownId);
            XMLHelper.CreateSingleElement(rootNode, "TownName", TownName);
            XMLHelper.CreateSingleElement(rootNode, "InputCode", InputCode);
            XMLHelper.CreateSingleElement(rootNode, "FullCode", FullCode);
            XMLHelper.CreateSingleElement(rootNode, "OrderNo", OrderNo.ToString());
            XMLHelper.CreateSingleElement(rootNode, "IsInvalid", IsInvalid ? "1" : "0");
            return doc;
        }


        public bool IntiByXML(XmlDocument xmldoc)
        {
            XmlNode rootNode = xmldoc.SelectSingleNode("/root");
            try
            {
                // TownId is taken as raw text, so any value, including an empty element, is
                // accepted; only OrderNo is parsed.
                TownId = rootNode.SelectSingleNode("TownId").InnerText;
                TownName = rootNode.SelectSingleNode("TownName").InnerText;
                InputCode = rootNode.SelectSingleNode("InputCode").InnerText;
                FullCode = rootNode.SelectSingleNode("FullCode").InnerText;
                // Int32.Parse rejects empty or non-numeric text such as "3a"; that, or any missing
                // element, lands in the catch below with the earlier properties already
                // overwritten.
                OrderNo = Int32.Parse(rootNode.SelectSingleNode("OrderNo").InnerText);
                IsInvalid = rootNode.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
            }
            catch
            {
                // Replaces the original exception with this one message; a successful read always
                // returns true.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

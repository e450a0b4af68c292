/*
 * Defines two dictionary entries: OutPayType, which only fixes the dictionary kind passed to its
 * PayType base, and City, a city record that exposes its id, name and input codes through
 * IDICTFull. City also converts itself to and from a flat XML document. ToXML writes each property
 * as a child of a single root element, and IntiByXML reads the same element names back, so the two
 * must keep matching names and encodings for a round trip to work.
 */
using System;
using System.Xml;
using SelbeNo.Interface;
using ZYUtilTools;

namespace SelbeNo.DICT
{
    public class OutPayType : DICT.PayType
    {
        /// <summary>
        /// Supplies HisDictType.出院结算方式 to the base constructor; the class adds no members of its
        /// own.
        /// </summary>
        public OutPayType()
            : base(HisDictType.出院结算方式)
        { }
    }

    public class City : IDICTFull
    {
        private string _cityid;
        private string _cityname;
        private string _inputcode;
        private string _fullcode;
        private int _orderno;
        private bool _isinvalid;

        public string GetId()
        {
            // CityId is already a string, so ToString returns the same value; a null CityId throws
            // NullReferenceException here instead of returning null.
            return CityId.ToString();
        }

        public string GetName()
        {
            return CityName;
        }

        public string GetInputCode()
        {
            return InputCode;
        }

        public string GetInputFullCode()
        {
            return FullCode;
        }
        public string CityId
        {
            get { return _cityid; }
            set { _cityid = value; }
        }
        public string CityName
        {
            get { return _cityname; }
            set { _cityname = value; }
        }
        public string InputCode
        {
            get { return _inputcode; }
            set { _inputcode = value; }
        }
        public string FullCode
        {
            get { return _fullcode; }
            set { _fullcode = value; }
        }
        public int OrderNo
        {
            get { return _orderno; }
            set { _orderno = value; }
        }
        public bool IsInvalid
        {
            get { return _isinvalid; }
            set { _isinvalid = value; }
        }

        /// <summary>
        /// 获取XML结构
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            XmlDocument result = new XmlDocument();
            //XML声明
            XmlDeclaration xmldecl = result.CreateXmlDeclaration("1.0", "utf-8", null);
            result.AppendChild(xmldecl);
            //创建节点
            result.AppendChild(result.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = result.SelectSingleNode("/root");
            //创建具体数据对应的节点
            XMLHelper.CreateSingleElement(root, "CityId", this.CityId);
            XMLHelper.CreateSingleElement(root, "CityName", this.CityName);
            XMLHelper.CreateSingleElement(root, "InputCode", this.InputCode);
            XMLHelper.CreateSingleElement(root, "FullCode", this.FullCode);
            XMLHelper.CreateSingleElement(root, "OrderNo", this.OrderNo.ToString());
            // Only the exact text "1" reads back as true in IntiByXML.
            XMLHelper.CreateSingleElement(root, "IsInvalid", this.IsInvalid ? "1" : "0");
            return result;
        }

        /// <summary>
        /// 通过XML初始化
        /// </summary>
        /// <param name="xmldoc">XML内容</param>
        /// <returns></returns>
        public bool IntiByXML(XmlDocument xmldoc)
        {
            // A document without a root element leaves root null, so the first lookup inside the
            // try fails and is rethrown as the generic exception; a null xmldoc throws here,
            // outside the try, unwrapped.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                this.CityId = root.SelectSingleNode("CityId").InnerText;
                this.CityName = root.SelectSingleNode("CityName").InnerText;
                this.InputCode = root.SelectSingleNode("InputCode").InnerText;
                this.FullCode = root.SelectSingleNode("FullCode").InnerText;
                this.OrderNo = int.Parse(root.SelectSingleNode("OrderNo").InnerText);
                this.IsInvalid = (root.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false);
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            // The method returns true or throws; it never returns false.
            return true;
        }
    }
}

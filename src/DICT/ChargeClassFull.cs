/*
 * Holds one charge group entry and exposes it in two ways. ToXML and InitByXML turn it into, and
 * back from, a flat XML document under a "root" element. The IDICTFull accessors return its id,
 * name and two short codes as strings. The three flags are written as "1" or "0" and read back by
 * comparing with "1". Numbers go through ToString and int.Parse, both under the current culture.
 */
using System;
using SelbeNo.Interface;
using ZYUtilTools;
using System.Xml;

namespace SelbeNo.DICT
{
    /// <summary>
    /// 收费组
    /// </summary>
    public class ChargeClassFull : IDICTFull
    {
        /// <summary>
        /// 收费组编号
        /// </summary>
        public Int32 ChargeClassId { get; set; }
        /// <summary>
        /// 收费组名称
        /// </summary>
        public String ChargeClassName { get; set; }
        /// <summary>
        /// 拼音简码
        /// </summary>
        public String InputCode { get; set; }
        /// <summary>
        /// 五笔简码
        /// </summary>
        public String FullCode { get; set; }
        /// <summary>
        /// 显示顺序
        /// </summary>
        public Int32 OrderNo { get; set; }
        /// <summary>
        /// 无效标志
        /// </summary>
        public Boolean IsInvalid { get; set; }
        /// <summary>
        /// 门诊收费组
        /// </summary>
        public Boolean IsOut { get; set; }
        /// <summary>
        /// 住院收费组
        /// </summary>
        public Boolean IsClinic { get; set; }
        /// <summary>
        /// 将收费组对象转化XML
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            //写入<?xml version="1.0"encoding="utf-8"?>
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmldecl);
            //创建根节点
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));
            //往根节点上追加ChargeClassId
            XmlNode RootNode = doc.SelectSingleNode("/root");
            // Each property becomes a child of root named exactly like the property. InitByXML
            // looks the children up by these names, so renaming one here needs the same change
            // there.
            XMLHelper.CreateSingleElement(RootNode, "ChargeClassId", ChargeClassId.ToString());
            XMLHelper.CreateSingleElement(RootNode, "ChargeClassName", ChargeClassName);
            XMLHelper.CreateSingleElement(RootNode, "InputCode", InputCode);
            XMLHelper.CreateSingleElement( RootNode, "FullCode", FullCode);
            XMLHelper.CreateSingleElement(RootNode, "OrderNo", OrderNo.ToString());
            XMLHelper.CreateSingleElement(RootNode, "IsInvalid", IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(RootNode, "IsOut", IsOut ? "1" : "0");
            XMLHelper.CreateSingleElement(RootNode, "IsClinic", IsClinic ? "1" : "0");
            return doc;
        }
        /// <summary>
        /// 使用xml初始化对象
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // This lookup sits outside the try, but a null result only fails at the first child
            // lookup inside it. A document without a root therefore still ends in the wrapped
            // exception.
            XmlNode RootNode = xmldoc.SelectSingleNode("/root");
            try
            {

                // int.Parse accepts only whole-number text such as "12". Text like "12.0", or an
                // empty element, throws and is reported through the catch below.
                ChargeClassId = int.Parse(RootNode.SelectSingleNode("ChargeClassId").InnerText);
                ChargeClassName = RootNode.SelectSingleNode("ChargeClassName").InnerText;
                InputCode = RootNode.SelectSingleNode("InputCode").InnerText;
                FullCode = RootNode.SelectSingleNode("FullCode").InnerText;
                OrderNo = int.Parse(RootNode.SelectSingleNode("OrderNo").InnerText);
                IsInvalid = RootNode.SelectSingleNode("IsInvalid").InnerText == "1";
                IsOut = RootNode.SelectSingleNode("IsOut").InnerText == "1";
                IsClinic = RootNode.SelectSingleNode("IsClinic").InnerText == "1";
            }
            catch
            {
                // The message does not name the failing element. Properties assigned before the
                // failing line keep their new values, so a failed call can leave the object partly
                // updated.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Failure always surfaces as an exception, so this method never returns false.
            return true;
        }

        public string GetId()
        {
            // The id is returned in the default int text form, so 7 becomes "7", the same text
            // ToXML writes for ChargeClassId.
            return ChargeClassId.ToString();
        }

        public string GetName()
        {
            return ChargeClassName;
        }

        /// <summary>
        /// Returns the pinyin short code, the same value ToXML writes as the InputCode element.
        /// </summary>
        public string GetInputCode()
        {
            return InputCode;
        }

        /// <summary>
        /// Returns the value stored under FullCode, the same value ToXML writes under that element
        /// name.
        /// </summary>
        public string GetInputFullCode()
        {
            return FullCode;
        }
    }
}

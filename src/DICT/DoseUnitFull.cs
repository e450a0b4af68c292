/*
 * Holds one dose-unit dictionary row as auto-properties and converts it to and from a flat XML
 * document whose root element is root. The row's id, name, input code and full code are exposed as
 * strings through the IDICTFull getters. InitByXML reads the same element names that ToXML writes,
 * with the id and order number as integer text and the flag as 1 or 0. OtherCode and OrderNo
 * appear in the XML but are not returned by any of the interface getters.
 */
using System;
using System.Xml;
using SelbeNo.Interface;
using ZYUtilTools;

namespace SelbeNo.DICT
{
    /// <summary>
    /// 剂量单位表
    /// </summary>
    public class DoseUnitFull : IDICTFull
    {
        /// <summary>
        /// 剂量单位ID
        /// </summary>
        public int DoseUnitId { get; set; }
        /// <summary>
        /// 剂量单位名称
        /// </summary>
        public string DoseUnitName { get; set; }
        /// <summary>
        /// 输入码
        /// </summary>
        public string InputCode { get; set; }
        /// <summary>
        /// 其他码
        /// </summary>
        public string OtherCode { get; set; }
        /// <summary>
        /// 全码
        /// </summary>
        public string FullCode { get; set; }
        /// <summary>
        /// 排序号
        /// </summary>
        public int OrderNo { get; set; }
        /// <summary>
        /// 是否无效
        /// </summary>
        public bool IsInvalid { get; set; }

        #region XML序列化相关

        /// <summary>
        /// 使用预留XML模块初始化实体类
        /// </summary>
        /// <param name="xmldoc">写有模型内容的XML</param>
        /// <returns>初始化标记，成功为true</returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A null document throws here, before the try. A missing root gives null, and the
            // failure then happens on the first child lookup inside the try.
            XmlNode xn = xmldoc.SelectSingleNode("/root");// 创建根节点
            try
            {
                // Properties are set one after another, so a failure on a later element leaves the
                // earlier properties already overwritten. Any failure, including a missing element
                // or non-numeric text, is replaced by the generic exception below.
                DoseUnitId = int.Parse(xn.SelectSingleNode("DoseUnitId").InnerText);
                DoseUnitName = xn.SelectSingleNode("DoseUnitName").InnerText;
                InputCode = xn.SelectSingleNode("InputCode").InnerText;
                OtherCode = xn.SelectSingleNode("OtherCode").InnerText;
                FullCode = xn.SelectSingleNode("FullCode").InnerText;
                OrderNo = int.Parse(xn.SelectSingleNode("OrderNo").InnerText);
                // True only for the exact text 1; any other text, including an empty element,
                // gives false.
                IsInvalid = xn.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
            }
            catch (Exception)
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            // This is reached only when every element was read, so the result is always true.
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
            XMLHelper.CreateSingleElement(rootNode, "DoseUnitId", DoseUnitId.ToString());
            XMLHelper.CreateSingleElement(rootNode, "DoseUnitName", DoseUnitName);
            XMLHelper.CreateSingleElement(rootNode, "InputCode", InputCode);
            XMLHelper.CreateSingleElement(rootNode, "OtherCode", OtherCode);
            XMLHelper.CreateSingleElement(rootNode, "FullCode", FullCode);
            XMLHelper.CreateSingleElement(rootNode, "OrderNo", OrderNo.ToString());
            // Writes 1 or 0 to match the check in InitByXML.
            XMLHelper.CreateSingleElement(rootNode, "IsInvalid", IsInvalid ? "1" : "0");

            return xmldoc;
        }

        #endregion

        #region IDicFull接口方法实现

        /// <summary>
        /// 取ID
        /// </summary>
        /// <returns>字符串格式ID</returns>
        public string GetId()
        {
            // Formats the id with the current culture; an id of 15 gives "15".
            return DoseUnitId.ToString();
        }
        /// <summary>
        /// 取名称
        /// </summary>
        /// <returns>字符串格式名称</returns>
        public string GetName()
        {
            return DoseUnitName;
        }

        /// <summary>
        /// 取输入码
        /// </summary>
        /// <returns>字符串格式输入码</returns>
        public string GetInputCode()
        {
            return InputCode;

        }
        /// <summary>
        /// 取全码
        /// </summary>
        /// <returns>字符串格式全码</returns>
        public string GetInputFullCode()
        {
            // Returns FullCode, the same value that ToXML writes under the FullCode element.
            return FullCode;
        }
        #endregion
    }
}

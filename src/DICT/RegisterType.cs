/*
 * Holds one register-type dictionary row as auto-properties, converts it to and from an XML
 * document with a single root element holding one child per property, and exposes it through the
 * IDICTFull getters. ToXML and InitByXML use the same six element names, with the id and order
 * number as integer text and the flag as 1 or 0. The getters return the id as text, the name, the
 * input code and the full code. OrderNo and IsInvalid are carried only in the XML.
 */
using System;
using System.Xml;
using SelbeNo.Interface;
using ZYUtilTools;

namespace SelbeNo.DICT
{
    /// <summary>
    /// 病人类型
    /// </summary>
    public class RegisterType : IDICTFull
    {
        /// <summary>
        /// ID。1=普通，2=专家、3=自负、4=异地住院、5=急诊、6=网上预约、7=自助、8=农合、9=城镇医疗、10=公务医疗、11=农合住院、12=城镇居民、13=社会养老
        /// </summary>
        public int RegisterTypeId { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string RegisterTypeName { get; set; }
        /// <summary>
        /// 输入码
        /// </summary>
        public string InputCode { get; set; }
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
            // A null document fails here, outside the try. A document without a root element fails
            // on the next lookup and is caught.
            XmlNode xn = xmldoc.SelectSingleNode("/root");// 创建根节点
            try
            {
                // The id is parsed first, so text such as "2" gives 2, while empty text throws
                // before any other property is touched.
                RegisterTypeId = int.Parse(xn.SelectSingleNode("RegisterTypeId").InnerText);
                RegisterTypeName = xn.SelectSingleNode("RegisterTypeName").InnerText;
                InputCode = xn.SelectSingleNode("InputCode").InnerText;
                FullCode = xn.SelectSingleNode("FullCode").InnerText;
                OrderNo = int.Parse(xn.SelectSingleNode("OrderNo").InnerText);
                // Only the exact text 1 counts as invalid; everything else, such as 0 or true,
                // leaves the flag false.
                IsInvalid = xn.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
            }
            catch (Exception)
            {
                // The caught exception is dropped, and properties assigned before the failure keep
                // their new values.
                throw new Exception("使用XML初始化实体类失败");
            }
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
            // The id is written as plain integer text, which the int.Parse in InitByXML accepts.
            XMLHelper.CreateSingleElement(rootNode, "RegisterTypeId", RegisterTypeId.ToString());
            XMLHelper.CreateSingleElement(rootNode, "RegisterTypeName", RegisterTypeName);
            XMLHelper.CreateSingleElement(rootNode, "InputCode", InputCode);
            XMLHelper.CreateSingleElement(rootNode, "FullCode", FullCode);
            XMLHelper.CreateSingleElement(rootNode, "OrderNo", OrderNo.ToString());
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
            // Gives the id as text using the current culture, for example 5 becomes "5".
            return RegisterTypeId.ToString();
        }
        /// <summary>
        /// 取名称
        /// </summary>
        /// <returns>字符串格式名称</returns>
        public string GetName()
        {
            return RegisterTypeName;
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
            return FullCode;
        }
        #endregion
    }
}

/*
 * Converts a manufacturer record (ID, names, input and full-spelling codes, address and invalid
 * flag) to and from a flat XML document under a "root" element. ToXML writes one child element per
 * property, using ToString for the ID and "1" or "0" for the flag. InitByXML finds each element by
 * name, parses the ID with Decimal.Parse and copies the strings directly. Both methods must use
 * the same element names for a round trip to work.
 */
using System;
using System.Xml;
using ZYUtilTools;
namespace SelbeNo
{
    public class ManuFactureFirm : IModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public decimal FirmId { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string FirmName{ get; set; }
        /// <summary>
        /// 简称
        /// </summary>
        public string FirmAlias{ get; set; }
        /// <summary>
        /// 输入码
        /// </summary>
        public string InputCode{ get; set; }
        /// <summary>
        /// 各科输入码
        /// </summary>
        public string InputAliasCode{ get; set; }
        /// <summary>
        /// 全拼
        /// </summary>
        public string FullCode { get; set; }
        /// <summary>
        /// 各科全拼
        /// </summary>
        public string FullAliasCode { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 是否有效
        /// </summary>
        public bool IsInvalid { get; set; }

        /// <summary>
        /// 将当前实体类转化成XML字符串
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode rootNode = xmldoc.SelectSingleNode("/root");

            // These element names are the keys InitByXML reads. The write order does not matter
            // when reading, but the names must match exactly.
            XMLHelper.CreateSingleElement(rootNode, "FirmId", this.FirmId.ToString());
            XMLHelper.CreateSingleElement(rootNode, "FirmName", this.FirmName);
            XMLHelper.CreateSingleElement(rootNode, "FirmAlias", this.FirmAlias);
            XMLHelper.CreateSingleElement(rootNode, "InputCode", this.InputCode);
            XMLHelper.CreateSingleElement(rootNode, "InputAliasCode", this.InputAliasCode);
            XMLHelper.CreateSingleElement(rootNode, "FullCode", this.FullCode );
            XMLHelper.CreateSingleElement(rootNode, "FullAliasCode", this.FullAliasCode);
            XMLHelper.CreateSingleElement(rootNode, "Address", this.Address);
            // The flag is written as "1" or "0" to match the reader's exact comparison with "1".
            XMLHelper.CreateSingleElement(rootNode, "IsInvalid", this.IsInvalid == true ? "1" :"0");

            return xmldoc;
        }

        /// <summary>
        /// 使用XML初始化当前实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A null xmldoc throws here without wrapping. Any later failure, such as a missing
            // element or unparsable FirmId, becomes a generic Exception. Properties set before the
            // failing line stay changed.
            XmlNode rootNode = xmldoc.SelectSingleNode("/root");
            try
            {
                this.FirmId = Decimal.Parse( rootNode.SelectSingleNode("FirmId").InnerText );
                this.FirmName = rootNode.SelectSingleNode("FirmName").InnerText;
                this.FirmAlias = rootNode.SelectSingleNode("FirmAlias").InnerText;
                this.InputCode = rootNode.SelectSingleNode("InputCode").InnerText;
                this.InputAliasCode = rootNode.SelectSingleNode("InputAliasCode").InnerText;
                this.FullCode = rootNode.SelectSingleNode("FullCode").InnerText;
                this.FullAliasCode = rootNode.SelectSingleNode("FullAliasCode").InnerText;
                this.Address = rootNode.SelectSingleNode("Address").InnerText;
                // Only the exact text "1" gives true; anything else, such as "True", gives false.
                this.IsInvalid = rootNode.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;

            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            // Success is the only path to this line, so callers must catch exceptions rather than
            // test the returned value.
            return true;
        }
    }
}

/*
 * Converts a ward-transfer record to and from a flat XML document, with one child element per
 * property under a single root element. ToXML builds the declaration and root, then writes each
 * property as text: numbers come from ToString, booleans become "1" or "0", and times use a fixed
 * pattern with whole seconds. InitByXML reads the same element names back and parses them with
 * matching rules. Because the element names and formats on both sides must agree, a change to one
 * method has to be mirrored in the other.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{

    /// <summary>
    /// 转科记录Model
    /// </summary>
    public class ChangeWardRecord
    {
        /// <summary>
        /// 原科ID
        /// </summary>
        public decimal ChangeWardId { get; set; }

        /// <summary>
        /// 病人序号
        /// </summary>

        public decimal PatInHosId { get; set; }

        /// <summary>
        /// 转科类型
        /// 0-进入记录
        /// 1-转出记录
        /// </summary>
        public int ChangeWardType { get; set; }
        /// <summary>
        /// 病人ID
        /// </summary>
        public decimal InPatId { get; set; }

        /// <summary>
        /// 是否有效
        /// </summary>
        public bool IsInvalid { get; set; }

        /// <summary>
        /// 完成标志
        /// </summary>
        public bool IsComplete { get; set; }

        /// <summary>
        /// 转出科室ID
        /// </summary>
        public string OutWardId { get; set; }

        /// <summary>
        /// 转入科室ID
        /// </summary>
        public string InWardId { get; set; }

        /// <summary>
        /// 转出操作员ID
        /// </summary>
        public string OutOperatorId { get; set; }

        /// <summary>
        /// 转入操作员ID
        /// </summary>
        public string InOperatorId { get; set; }

        /// <summary>
        /// 转科记录创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 确认时间
        /// </summary>
        public DateTime MakesureTime { get; set; }

        /// <summary>
        /// 病人转入/出病区时间
        /// </summary>
        public DateTime PatInOutWardTime { get; set; }

        /// <summary>
        /// 医院编码
        /// </summary>
        public string HospitalId { get; set; }

        /// <summary>
        /// 将当前实体类转化成XML字符串
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            // The declaration has to be the document's first node, so it is appended before the
            // root element. The "utf-8" value is only text in the declaration; the actual bytes
            // depend on how the caller later saves the document.
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            // Selecting "/root" returns the element appended just above, which is the parent for
            // every property element below.
            XmlNode rootNode = xmldoc.SelectSingleNode("/root");

            // Each element name here is the exact name InitByXML looks up. InitByXML finds
            // elements by name rather than by position, so the order of these calls does not
            // affect reading back.
            XMLHelper.CreateSingleElement(rootNode, "ChangeWardId", this.ChangeWardId.ToString());
            XMLHelper.CreateSingleElement(rootNode, "PatInHosId", this.PatInHosId.ToString());
            XMLHelper.CreateSingleElement(rootNode, "ChangeWardType", this.ChangeWardType.ToString());
            XMLHelper.CreateSingleElement(rootNode, "InPatId", this.InPatId.ToString());
            // Booleans are written as "1" or "0" rather than "True" or "False", because InitByXML
            // only treats the exact text "1" as true.
            XMLHelper.CreateSingleElement(rootNode, "IsInvalid", this.IsInvalid == true ? "1" : "0");
            XMLHelper.CreateSingleElement(rootNode, "IsComplete", this.IsComplete == true ? "1" : "0");
            XMLHelper.CreateSingleElement(rootNode, "OutWardId", this.OutWardId);
            XMLHelper.CreateSingleElement(rootNode, "InWardId", this.InWardId);
            XMLHelper.CreateSingleElement(rootNode, "OutOperatorId", this.OutOperatorId);
            XMLHelper.CreateSingleElement(rootNode, "InOperatorId", this.InOperatorId);
            // The pattern has no fractional seconds, so a round trip truncates: a time with 750 ms
            // comes back with 0 ms. DateTimeKind is also not preserved by ParseExact.
            XMLHelper.CreateSingleElement(rootNode, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootNode, "MakesureTime", this.MakesureTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootNode, "PatInOutWardTime", this.PatInOutWardTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootNode, "HospitalId", this.HospitalId);

            return xmldoc;
        }

        /// <summary>
        /// 使用XML初始化当前实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A null xmldoc fails here, outside the try, so that NullReferenceException is not
            // wrapped. A document without a "/root" element yields null here and fails inside the
            // try instead.
            XmlNode rootNode = xmldoc.SelectSingleNode("/root");
            try
            {
                // A missing element gives null and then a NullReferenceException on InnerText; bad
                // numeric or time text throws from Parse or ParseExact. Either case is replaced by
                // a generic Exception with no inner exception. Properties assigned before the
                // failing line keep their new values.
                this.ChangeWardId = Decimal.Parse(rootNode.SelectSingleNode("ChangeWardId").InnerText);
                this.PatInHosId = Decimal.Parse(rootNode.SelectSingleNode("PatInHosId").InnerText);
                this.ChangeWardType = int.Parse(rootNode.SelectSingleNode("ChangeWardType").InnerText);
                this.InPatId = Decimal.Parse(rootNode.SelectSingleNode("InPatId").InnerText);
                // Any text other than exactly "1", including "true" or an empty string, gives
                // false.
                this.IsInvalid = rootNode.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
                this.IsComplete = rootNode.SelectSingleNode("IsComplete").InnerText == "1" ? true : false;
                this.OutWardId = rootNode.SelectSingleNode("OutWardId").InnerText;
                this.InWardId = rootNode.SelectSingleNode("InWardId").InnerText;
                this.OutOperatorId = rootNode.SelectSingleNode("OutOperatorId").InnerText;
                this.InOperatorId = rootNode.SelectSingleNode("InOperatorId").InnerText;
                this.CreateTime = DateTime.ParseExact(rootNode.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.MakesureTime = DateTime.ParseExact(rootNode.SelectSingleNode("MakesureTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.PatInOutWardTime = DateTime.ParseExact(rootNode.SelectSingleNode("PatInOutWardTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.HospitalId = rootNode.SelectSingleNode("HospitalId").InnerText;
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            // Failure always surfaces as an exception, so the result is true whenever the method
            // returns.
            return true;
        }
    }
}

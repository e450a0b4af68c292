/*
 * Maps an outpatient department record to and from a flat XML document whose single root element
 * holds one child per property. ToXML writes each value as text, and InitByXML reads it back by
 * element name. The two methods must therefore agree on element names and on text forms: "1" or
 * "0" for the flag, and a fixed date-time pattern for the two times.
 */
using System;
using ZYUtilTools;
using System.Xml;

namespace SelbeNo
{
    /// <summary>
    /// 门诊科室基础表
    /// </summary>
    public class ClinicDepts
    {        
        public string DeptId { get; set; }
        public string DeptName { get; set; }
        public string HospitalId { get; set; }
        public bool IsInvalid { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime StopTime { get; set; }
        public int ClassId { get; set; }
        public int OrderNo { get; set; }

        /// <summary>
        /// 将门诊科室基础表对象转化XML
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            //写入<?xml version="1.0"encoding="utf-8"?>
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            // The declaration is appended before the root element so that it stays the first child
            // of the document. The root is then found again with the same "/root" path that
            // InitByXML uses.
            doc.AppendChild(xmldecl);
            //创建根节点
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));
            //往根节点上追加DeptId
            XmlNode RootNode = doc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement( RootNode, "DeptId", DeptId);
            XMLHelper.CreateSingleElement( RootNode, "DeptName", DeptName);
            XMLHelper.CreateSingleElement( RootNode, "HospitalId", HospitalId);
            XMLHelper.CreateSingleElement(RootNode, "IsInvalid", IsInvalid ? "1" : "0");
            // The pattern has no time zone and no fraction of a second, so sub-second parts are
            // dropped; a time of 14:05:09.7 is written as "14:05:09". ParseExact in InitByXML
            // expects exactly this layout.
            XMLHelper.CreateSingleElement(RootNode, "StartTime", StartTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(RootNode, "StopTime", StopTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(RootNode, "ClassId", ClassId.ToString() );
            XMLHelper.CreateSingleElement(RootNode, "OrderNo", OrderNo.ToString() );

            return doc;
        }
        /// <summary>
        /// 使用xml初始化对象
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // If the document has no root, this is null, and the first child lookup inside the try
            // throws; that ends in the same wrapped exception as a bad value.
            XmlNode RootNode = xmldoc.SelectSingleNode("/root");
            try
            {

                // Each child is found by name, so element order in the input does not matter. A
                // missing child gives a null node, and reading its InnerText throws.
                DeptId = RootNode.SelectSingleNode("DeptId").InnerText;
                DeptName = RootNode.SelectSingleNode("DeptName").InnerText;
                HospitalId = RootNode.SelectSingleNode("HospitalId").InnerText;
                // Any text other than "1", including "true" or an empty element, reads as false.
                IsInvalid = RootNode.SelectSingleNode("IsInvalid").InnerText == "1";
                StartTime = DateTime.ParseExact(RootNode.SelectSingleNode("StartTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                StopTime = DateTime.ParseExact(RootNode.SelectSingleNode("StopTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                ClassId = int.Parse(RootNode.SelectSingleNode("ClassId").InnerText);
                OrderNo = int.Parse(RootNode.SelectSingleNode("OrderNo").InnerText);
            }
            catch
            {
                // A missing node, a bad date or a bad number all end here. The message does not
                // say which element failed, and properties assigned before the failing line keep
                // their new values.
                throw new Exception("使用XML初始化实体类失败");
            }

            return true;
        }
    }
}

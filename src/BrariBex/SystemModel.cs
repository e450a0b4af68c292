/*
 * Holds one system record (identifier, name, version, service addresses, validity flag, active
 * window, memo and sort order) and converts it to and from a flat XML document. ToXML builds a
 * document whose root element has one child per property. InitByXML reads the same element names
 * back into the properties. The element names and the number, date and flag encodings in the two
 * methods must therefore stay in step. Each property is a plain get/set over its own private field
 * and does no validation.
 */
using System;

using System.Xml;
using ZYUtilTools;

namespace SelbeNo.BrariBex
{
    /// <summary>
    /// 系统实体
    /// </summary>
    public class SystemModel : SelbeNo.IModel
    {
        /// <summary>
        /// Leaves every field at its type default: zero numbers, null strings, a false flag, and
        /// DateTime.MinValue times, which ToXML then writes as year 0001 values.
        /// </summary>
        public SystemModel() { }

        private decimal _SysId;
        /// <summary>
        /// 系统标识  对应系统管理-系统权限-系统维护
        /// </summary>
        public decimal SysId
        {
            get { return _SysId; }
            set { _SysId = value; }
        }
        private string _SysName;
        /// <summary>
        /// 系统名称
        /// </summary>
        public string SysName
        {
            get { return _SysName; }
            set { _SysName = value; }
        }
        private string _SysVersion;
        /// <summary>
        /// 系统版本号
        /// </summary>
        public string SysVersion
        {
            get { return _SysVersion; }
            set { _SysVersion = value; }
        }
        private string _SysUrl;
        /// <summary>
        /// 系统WebService地址
        /// </summary>
        public string SysUrl
        {
            get { return _SysUrl; }
            set { _SysUrl = value; }
        }
        private bool _IsInvalid;
        /// <summary>
        /// 是否有效
        /// </summary>
        public bool IsInvalid
        {
            get { return _IsInvalid; }
            set { _IsInvalid = value; }
        }
        private DateTime _StartTime;
        /// <summary>
        /// 生效时间
        /// </summary>
        public DateTime StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }
        private DateTime _StopTime;
        /// <summary>
        /// 失效时间
        /// </summary>
        public DateTime StopTime
        {
            get { return _StopTime; }
            set { _StopTime = value; }
        }
        private string _SysMemo;
        /// <summary>
        /// 系统说明
        /// </summary>
        public string SysMemo
        {
            get { return _SysMemo; }
            set { _SysMemo = value; }
        }
        private int _OrderNo;
        /// <summary>
        /// 排序号
        /// </summary>
        public int OrderNo
        {
            get { return _OrderNo; }
            set { _OrderNo = value; }
        }
        private string _FullUrl;
        /// <summary>
        /// 完整webservice地址
        /// </summary>
        public string FullUrl
        {
            get { return _FullUrl; }
            set { _FullUrl = value; }
        }
        ////////接口模块

        public XmlDocument ToXML()
        {
            // Each call builds a new document with a version 1.0, utf-8 declaration and an element
            // named root; root is then looked up by path so the helper can append the property
            // elements under it.
            XmlDocument doc = new XmlDocument();
            XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(dec);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode rootNode = doc.SelectSingleNode("/root");

            // Numbers go through ToString with the current culture, and InitByXML parses them with
            // the current culture too, so both ends need the same decimal separator for the value
            // to round-trip.
            XMLHelper.CreateSingleElement(rootNode, "SysId", SysId.ToString());
            XMLHelper.CreateSingleElement(rootNode, "SysName", SysName);
            XMLHelper.CreateSingleElement(rootNode, "SysVersion", SysVersion);
            XMLHelper.CreateSingleElement(rootNode, "SysUrl", SysUrl);
            // The flag is written as 1 or 0, not True/False; on reading, only the exact text 1
            // gives true, so text like true or " 1" reads back as false.
            XMLHelper.CreateSingleElement(rootNode, "IsInvalid", IsInvalid ? "1" : "0");
            // Times use a fixed pattern with whole seconds only, so fractional seconds and the
            // DateTime kind are lost on a round trip; for example 08:30:15.750 comes back as
            // 08:30:15.
            XMLHelper.CreateSingleElement(rootNode, "StartTime", StartTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootNode, "StopTime", StopTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootNode, "SysMemo", SysMemo);
            XMLHelper.CreateSingleElement(rootNode, "OrderNo", OrderNo.ToString());
            XMLHelper.CreateSingleElement(rootNode, "FullUrl", FullUrl);

            return doc;
        }
        public bool InitByXML(XmlDocument xmldoc)
        {
            // If the document has no root element this returns null; the first member access
            // inside the try then throws and is reported like any other parse failure.
            XmlNode rootNode = xmldoc.SelectSingleNode("/root");

            try
            {
                // Every element must be present: a missing one makes SelectSingleNode return null
                // and the InnerText access throws. Properties assigned before the failing element
                // keep their new values.
                this.SysId = decimal.Parse(rootNode.SelectSingleNode("SysId").InnerText);
                this.SysName = rootNode.SelectSingleNode("SysName").InnerText;
                this.SysVersion = rootNode.SelectSingleNode("SysVersion").InnerText;
                this.SysUrl = rootNode.SelectSingleNode("SysUrl").InnerText;
                this.IsInvalid = rootNode.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
                this.StartTime = DateTime.ParseExact(rootNode.SelectSingleNode("StartTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.StopTime = DateTime.ParseExact(rootNode.SelectSingleNode("StopTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.SysMemo = rootNode.SelectSingleNode("SysMemo").InnerText;
                this.OrderNo = int.Parse(rootNode.SelectSingleNode("OrderNo").InnerText);
                this.FullUrl = rootNode.SelectSingleNode("FullUrl").InnerText;

            }
            catch (Exception ex)
            {
                // Any failure (missing root or element, bad number, bad time) is replaced by a
                // plain Exception with this fixed message, which names no field and carries no
                // inner exception.
                throw new Exception("使用XML初始化实体类失败");
            }


            // Reached only when every field has parsed, so the method either returns true or
            // throws; it never returns false.
            return true;
        }
    }

}

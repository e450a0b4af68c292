/*
 * Holds one pharmacy department setting: a department id, a flag, an effective time window and a
 * sort number. ToXML writes it to a flat XML document with a root element, and InitByXML restores
 * it in place from that document by element name.
 */
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 药剂科室配置实体类
    /// </summary>
    public class DrugStoreDepts
    {
        private string deptId;

        /// <summary>
        /// 科室ID
        /// </summary>
        public string DeptId
        {
            get { return deptId; }
            set { deptId = value; }
        }

        /// <summary>
        /// Stored as "1" or "0". On read only "1" gives true, so any other text silently becomes
        /// false.
        /// </summary>
        private bool isInvalid;

        /// <summary>
        /// 是否有效
        /// </summary>
        public bool IsInvalid
        {
            get { return isInvalid; }
            set { isInvalid = value; }
        }

        private System.DateTime startTime;

        /// <summary>
        /// 生效时间
        /// </summary>
        public System.DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        /// <summary>
        /// Both times are written with the seconds-precision pattern, so fractions of a second are
        /// dropped. An unset value, DateTime.MinValue, still round-trips because the pattern
        /// carries a four-digit year.
        /// </summary>
        private System.DateTime stopTime;

        /// <summary>
        /// 失效时间
        /// </summary>
        public System.DateTime StopTime
        {
            get { return stopTime; }
            set { stopTime = value; }
        }

        private int orderNo;

        /// <summary>
        /// 科室排序
        /// </summary>
        public int OrderNo
        {
            get { return orderNo; }
            set { orderNo = value; }
        }

        /// <summary>
        /// XML处理
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmlnode = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmlnode);

            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = xmldoc.SelectSingleNode("/root");

            XMLHelper.CreateSingleElement(root, "DeptId", DeptId);
            XMLHelper.CreateSingleElement(root, "IsInvalid", IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "StartTime", StartTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "StopTime", StopTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "OrderNo", OrderNo.ToString());

            return xmldoc;
        }

        /// <summary>
        /// 使用XML初始化
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // If xmldoc is null, the failure here is a bare NullReferenceException. Every later
            // failure, including a missing root, is rethrown as the generic exception below.
            XmlNode XN_root = xmldoc.SelectSingleNode("/root");
            try
            {
                // Assignments run in order, so a failure at OrderNo leaves DeptId, IsInvalid and
                // both times already overwritten.
                DeptId = XN_root.SelectSingleNode("DeptId").InnerText;
                IsInvalid = XN_root.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
                StartTime = System.DateTime.ParseExact(XN_root.SelectSingleNode("StartTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                StopTime = System.DateTime.ParseExact(XN_root.SelectSingleNode("StopTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                // int.Parse uses the current culture and rejects fractions, so "3" works but "3.0"
                // throws.
                OrderNo = int.Parse(XN_root.SelectSingleNode("OrderNo").InnerText);
            }
            catch
            {
                throw new System.Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

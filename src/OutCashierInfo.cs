/*
 * Carries a user code, an account serial and order number, and two timestamps, and turns them into
 * a single-root XML document and back. ToXML writes the five values as text elements under root.
 * InitByXML looks each one up by name and parses it, reading times in the yyyy-MM-dd HH:mm:ss
 * pattern.
 */
using System;

namespace SelbeNo
{
    /// <summary>
    /// 门诊收费员信息
    /// </summary>
    public class OutCashierInfo
    {
        // physical fields
        private string iUserSysId;
        private decimal iTallySerial;
        private int iTallyOrder;
        private DateTime iTallyTime;
        private DateTime iLastCreateTime;

        public OutCashierInfo()
        {
        }

        /// <summary>
        /// 收费员编码
        /// </summary>
        public string UserSysId
        {
            get { return iUserSysId; }
            set { iUserSysId = value; }
        }

        /// <summary>
        /// 账户流水号
        /// </summary>
        public decimal TallySerial
        {
            get { return iTallySerial; }
            set { iTallySerial = value; }
        }

        /// <summary>
        /// 账户流水排序号
        /// </summary>
        public int TallyOrder
        {
            get { return iTallyOrder; }
            set { iTallyOrder = value; }
        }

        /// <summary>
        /// 账户的最后一次登记时间
        /// </summary>
        public DateTime TallyTime
        {
            get { return iTallyTime; }
            set { iTallyTime = value; }
        }

        public DateTime LastCreateTime
        {
            get { return iLastCreateTime; }
            set { iLastCreateTime = value; }
        }
        /// <summary>
        /// Times are formatted to whole seconds, so milliseconds are dropped. An unset time is
        /// DateTime.MinValue and is written like any other.
        /// </summary>
        public System.Xml.XmlDocument ToXML()
        {
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            System.Xml.XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(System.Xml.XmlNodeType.Element, "root", null));
            System.Xml.XmlNode root = xmldoc.SelectSingleNode("/root");
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "UserSysId", this.UserSysId);
            // TallySerial is a decimal and keeps its scale in the text, so 100 and 100.0 are
            // written differently but parse back to equal values.
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "TallySerial", this.TallySerial.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "TallyOrder", this.TallyOrder.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "TallyTime", this.TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(root, "LastCreateTime", this.LastCreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            return xmldoc;
        }

        /// <summary>
        /// Replaces all five properties from the children of /root and returns true or throws,
        /// never false. Any missing element, unparsable number or time that doesn't match the
        /// pattern exactly ends in the exception below. Values assigned before the failure stay
        /// assigned.
        /// </summary>
        public bool InitByXML(System.Xml.XmlDocument xmldoc)
        {
            System.Xml.XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                this.UserSysId = root.SelectSingleNode("UserSysId").InnerText;
                this.TallySerial = decimal.Parse(root.SelectSingleNode("TallySerial").InnerText);
                this.TallyOrder = int.Parse(root.SelectSingleNode("TallyOrder").InnerText);
                this.TallyTime = DateTime.ParseExact(root.SelectSingleNode("TallyTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.LastCreateTime = DateTime.ParseExact(root.SelectSingleNode("LastCreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                return true;
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
        }
    }
}

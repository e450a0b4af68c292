/*
 * Account-set record implementing IModel that round-trips its six properties through a flat XML
 * document under root. Both times are written and parsed with the same fixed pattern and the flag
 * is written as 1 or 0, so any XML fed to InitByXML must follow those forms.
 */
using System;
using System.Xml;
using ZYUtilTools;
namespace SelbeNo{
    public class FaAccountSet : IModel{
        #region 构造函数
        /// <summary>
        /// Leaves AccountId at 0, strings null, both times at DateTime.MinValue and IsStop false.
        /// </summary>
        public FaAccountSet() { }
        #endregion


        #region 实体属性声明
        private decimal _AccountId;
        private string _HospitalId;
        private string _AccountName;
        private DateTime _StartTime;
        private DateTime _StopTime;
        private bool _IsStop;
        public decimal AccountId {
            get { return _AccountId; }
            set { _AccountId = value; }
        }

        public string HospitalId {
            get { return _HospitalId; }
            set { _HospitalId = value; }
        }

        public string AccountName {
            get { return _AccountName; }
            set { _AccountName = value; }
        }

        public DateTime StartTime {
            get { return _StartTime; }
            set { _StartTime = value; }
        }

        public DateTime StopTime {
            get { return _StopTime; }
            set { _StopTime = value; }
        }

        public bool IsStop {
            get { return _IsStop; }
            set { _IsStop = value; }
        }
#endregion

        #region XML转换

        public XmlDocument ToXML() {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "AccountId", this.AccountId.ToString());
            XMLHelper.CreateSingleElement(root, "HospitalId", this.HospitalId);
            XMLHelper.CreateSingleElement(root, "AccountName", this.AccountName);
            // The pattern keeps whole seconds on a 24-hour clock, so fractional seconds and the
            // DateTime Kind do not survive a pass back through InitByXML.
            XMLHelper.CreateSingleElement(root, "StartTime", this.StartTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "StopTime", this.StopTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "IsStop", (this.IsStop ? "1" : "0"));
            return xmldoc;
        }

        public bool InitByXML(XmlDocument xmldoc) {
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try {
                // decimal.Parse expects the number format of the current culture, the same one
                // ToString used when writing.
                this.AccountId = decimal.Parse(root.SelectSingleNode("AccountId").InnerText);
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
                this.AccountName = root.SelectSingleNode("AccountName").InnerText;
                // ParseExact with a null provider uses the current culture and needs the text to
                // match the pattern in full, seconds included; a shorter value throws and is
                // wrapped below.
                this.StartTime = DateTime.ParseExact(root.SelectSingleNode("StartTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.StopTime = DateTime.ParseExact(root.SelectSingleNode("StopTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                // Only the exact text 1 gives true; any other text gives false.
                this.IsStop = ((root.SelectSingleNode("IsStop").InnerText == "1") ? true : false);
            } catch {
                // Any failure in the block, a missing element or bad text, becomes a plain
                // Exception with a fixed message; otherwise the method returns true.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }

        #endregion
    }
}

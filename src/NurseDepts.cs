/*
 * Holds one nursing ward's settings: ids, name, sort order, an invalid flag, an IsEmr flag and a
 * start and stop time. ToXML writes the eight properties as child elements of a root element, with
 * booleans as "1" or "0" and times to the second. InitByXML reads them back by element name, so
 * the two methods must keep the same names and formats.
 */
using System;
using System.Xml;
using ZYUtilTools;
namespace SelbeNo
{
    /// <summary>
    /// 护理病区实体
    /// </summary>
    public class NurseDepts
    {
        private string _deptid;
        private string _hospitalid;
        private bool _isinvalid;
        /// <summary>
        /// StartTime and StopTime default to DateTime.MinValue until set, and nothing here checks
        /// that StopTime follows StartTime.
        /// </summary>
        private DateTime _starttime;
        private DateTime _stoptime;
        private bool _isemr;
        private int _orderno;
        private string _deptname;
        /// <summary>
        /// 病区Id
        /// </summary>
        public string DeptId
        {
            get
            {
                return _deptid;
            }
            set
            {
                _deptid = value;
            }
        }
        public string HospitalId
        {
            get
            {
                return _hospitalid;
            }
            set
            {
                _hospitalid = value;
            }
        }
        public bool IsInvalid
        {
            get
            {
                return _isinvalid;
            }
            set
            {
                _isinvalid = value;
            }
        }
        public DateTime StartTime
        {
            get
            {
                return _starttime;
            }
            set
            {
                _starttime = value;
            }
        }
        public DateTime StopTime
        {
            get
            {
                return _stoptime;
            }
            set
            {
                _stoptime = value;
            }
        }
        public bool IsEmr
        {
            get
            {
                return _isemr;
            }
            set
            {
                _isemr = value;
            }
        }
        public int OrderNo
        {
            get
            {
                return _orderno;
            }
            set
            {
                _orderno = value;
            }
        }
        public string DeptName
        {
            get { return _deptname; }
            set { _deptname = value; }
        }
        /// <summary>
        /// 转换到XML
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "DeptId", DeptId);
            XMLHelper.CreateSingleElement(root, "HospitalId", HospitalId);
            XMLHelper.CreateSingleElement(root, "IsInvalid", IsInvalid ? "1" : "0");
            // Seconds are kept but fractions of a second are dropped, and HH is the 24-hour clock.
            // In a custom format the ':' stands for the current culture's time separator, which
            // ParseExact in InitByXML also uses, so the round trip relies on one culture.
            XMLHelper.CreateSingleElement(root, "StartTime", StartTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "StopTime", StopTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "IsEmr", IsEmr ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "OrderNo", OrderNo.ToString());
            XMLHelper.CreateSingleElement(root, "DeptName", DeptName);
            return xmldoc;
        }
        /// <summary>
        /// 使用XML初始化实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                DeptId = root.SelectSingleNode("DeptId").InnerText;
                HospitalId = root.SelectSingleNode("HospitalId").InnerText;
                // Only the exact text "1" gives true, while "true", "0" or " 1" all give false, so
                // no flag value here raises an error.
                IsInvalid = (root.SelectSingleNode("IsInvalid").InnerText == "1") ? true : false;
                // ParseExact demands the full date-and-time layout, so a value without seconds
                // throws and is caught below.
                StartTime = DateTime.ParseExact(root.SelectSingleNode("StartTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                StopTime = DateTime.ParseExact(root.SelectSingleNode("StopTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                IsEmr = (root.SelectSingleNode("IsEmr").InnerText == "1") ? true : false;
                OrderNo = int.Parse(root.SelectSingleNode("OrderNo").InnerText);
                DeptName = root.SelectSingleNode("DeptName").InnerText;
            }
            catch
            {
                // Absent elements, bad numbers and bad times all end here with one fixed message,
                // so the method never returns false.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }

        /// <summary>
        /// Leaves every field at its default: null strings, false flags, zero order and
        /// DateTime.MinValue times.
        /// </summary>
        public NurseDepts()
        { 
        }
    }
}

/*
 * Extends User with a system user's ids, department, hospital, role, validity window, two invalid
 * flags and a set of permission flags, and serializes them to and from XML. ToXML writes sixteen
 * child elements under one root, with booleans as "1" or "0" and both times in a fixed pattern.
 * InitByXML reads the same sixteen names back in the same way, so adding a property means adding
 * it in both methods under one name.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 系统用户(权限系统使用)
    /// </summary>
    public class SystemUser:User
    {
        private System.String userSysId;
        /// <summary>
        /// 用户唯一码
        /// </summary>
        public string UserSysId
        {
            get { return userSysId; }
            set { userSysId = value; }
        }

        private System.String deptId;
        /// <summary>
        /// 所属部门
        /// </summary>
        public string DeptId
        {
            get { return deptId; }
            set { deptId = value; }
        }

        private bool isInvalid;
        /// <summary>
        /// 1：失效
        /// </summary>
        public bool IsInvalid
        {
            get { return isInvalid; }
            set { isInvalid = value; }
        }

        /// <summary>
        /// Kept separately from IsInvalid. Each is written and read as its own element, and
        /// IsSysInvalid is the last one written.
        /// </summary>
        private bool isSysInvalid;
        /// <summary>
        /// 1:失效(不允许登录任何系统)
        /// </summary>
        public bool IsSysInvalid
        {
            get { return isSysInvalid; }
            set { isSysInvalid = value; }
        }       


        private bool isPrescribe;
        /// <summary>
        /// 是否开立医嘱
        /// </summary>
        public bool IsPrescribe
        {
            get { return isPrescribe; }
            set { isPrescribe = value; }
        }

        private bool isAnesthesia;
        /// <summary>
        /// 是否签字麻醉
        /// </summary>
        public bool IsAnesthesia
        {
            get { return isAnesthesia; }
            set { isAnesthesia = value; }
        }

        private bool isBlood;
        /// <summary>
        /// 是否签字输血
        /// </summary>
        public bool IsBlood
        {
            get { return isBlood; }
            set { isBlood = value; }
        }

        private bool isExpensiveMed;
        /// <summary>
        /// 是否签字贵重药品
        /// </summary>
        public bool IsExpensiveMed
        {
            get { return isExpensiveMed; }
            set { isExpensiveMed = value; }
        }

        private bool isPoisonMed;
        /// <summary>
        /// 是否签字毒麻药品
        /// </summary>
        public bool IsPoisonMed
        {
            get { return isPoisonMed; }
            set { isPoisonMed = value; }
        }

        private bool isOperation;
        /// <summary>
        /// 是否手术医生
        /// </summary>
        public bool IsOperation
        {
            get { return isOperation; }
            set { isOperation = value; }
        }

        /// <summary>
        /// No check here ties StartTime to StopTime; both are plain values that the XML round trip
        /// carries unchanged apart from precision.
        /// </summary>
        private DateTime startTime;
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        private DateTime stopTime;
        /// <summary>
        /// 终止时间
        /// </summary>
        public DateTime StopTime
        {
            get { return stopTime; }
            set { stopTime = value; }
        }

        /// <summary>
        /// Written with ToString and read with Int32.Parse, so the element must hold a whole number
        /// within int range.
        /// </summary>
        private int roleId;
        /// <summary>
        /// 根据此角色ID来决定角色的医保编号,用于使用角色HIS匹配不同医保HIS角色
        /// </summary>
        public int RoleId
        {
            get { return roleId; }
            set { roleId = value; }
        }

        private bool isRegister;
        /// <summary>
        /// 是否挂号员
        /// </summary>
        public bool IsRegister
        {
            get { return isRegister; }
            set { isRegister = value; }
        }

        private String hospitalId;
        /// <summary>
        /// 机构内部编号(2014年改版,需要以医疗机构)
        /// </summary>
        public String HospitalId
        {
            get { return hospitalId; }
            set { hospitalId = value; }
        }



        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            XmlNode xmlnode = xmldoc.CreateNode(XmlNodeType.Element, "root", null);
            xmldoc.AppendChild(xmlnode);
            XmlNode xmlroot = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(xmlroot, "UserSysId", this.UserSysId);
            // UserId is inherited from User and is the only base member written to the XML.
            XMLHelper.CreateSingleElement(xmlroot, "UserId", this.UserId);
            XMLHelper.CreateSingleElement(xmlroot, "DeptId", this.DeptId);
            XMLHelper.CreateSingleElement(xmlroot, "IsInvalid", this.IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(xmlroot, "IsPrescribe", this.IsPrescribe ? "1" : "0");
            XMLHelper.CreateSingleElement(xmlroot, "IsAnesthesia", this.IsAnesthesia ? "1" : "0");
            XMLHelper.CreateSingleElement(xmlroot, "IsBlood", this.IsBlood ? "1" : "0");
            XMLHelper.CreateSingleElement(xmlroot, "IsExpensiveMed", this.IsExpensiveMed ? "1" : "0");
            XMLHelper.CreateSingleElement(xmlroot, "IsPoisonMed", this.IsPoisonMed ? "1" : "0");
            XMLHelper.CreateSingleElement(xmlroot, "IsOperation", this.IsOperation? "1" : "0");
            // The pattern keeps whole seconds only, so milliseconds are lost on a round trip.
            // InitByXML's ParseExact must use this same pattern, or reading fails.
            XMLHelper.CreateSingleElement(xmlroot, "StartTime", this.StartTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(xmlroot, "StopTime", this.StopTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(xmlroot, "RoleId",this.RoleId.ToString());
            XMLHelper.CreateSingleElement(xmlroot, "IsRegister",this.IsRegister? "1" : "0");
            XMLHelper.CreateSingleElement(xmlroot, "HospitalId",this.HospitalId);
            XMLHelper.CreateSingleElement(xmlroot, "IsSysInvalid",this.IsSysInvalid? "1" : "0");
            return xmldoc;
        }

        public bool InitByXML(XmlDocument xmldoc)
        {
            // Any failure inside the try, including a missing element whose null node makes
            // InnerText throw, becomes one generic Exception. Properties assigned before the
            // failing line stay changed.
            XmlNode xmlroot = xmldoc.SelectSingleNode("/root");
            try
            {
                this.UserSysId = xmlroot.SelectSingleNode("UserSysId").InnerText;
                this.UserId = xmlroot.SelectSingleNode("UserId").InnerText;
                this.DeptId = xmlroot.SelectSingleNode("DeptId").InnerText;
                this.IsInvalid = xmlroot.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
                this.IsPrescribe = xmlroot.SelectSingleNode("IsPrescribe").InnerText == "1" ? true : false;
                this.IsAnesthesia = xmlroot.SelectSingleNode("IsAnesthesia").InnerText == "1" ? true : false;
                this.IsBlood = xmlroot.SelectSingleNode("IsBlood").InnerText == "1" ? true : false;
                this.IsExpensiveMed = xmlroot.SelectSingleNode("IsExpensiveMed").InnerText == "1" ? true : false;
                this.IsPoisonMed = xmlroot.SelectSingleNode("IsPoisonMed").InnerText == "1" ? true : false;
                this.IsOperation = xmlroot.SelectSingleNode("IsOperation").InnerText == "1" ? true : false;
                // ParseExact with a null provider uses the current culture and requires the text
                // to match the pattern exactly. The resulting DateTime has unspecified kind,
                // whatever kind the written value had.
                this.StartTime =DateTime.ParseExact(xmlroot.SelectSingleNode("StartTime").InnerText,"yyyy-MM-dd HH:mm:ss",null);
                this.StopTime = DateTime.ParseExact(xmlroot.SelectSingleNode("StopTime").InnerText,"yyyy-MM-dd HH:mm:ss",null);
                this.RoleId = Int32.Parse(xmlroot.SelectSingleNode("RoleId").InnerText);
                // Only the exact text "1" reads as true; "true", " 1" or an empty element all give
                // false.
                this.IsRegister = xmlroot.SelectSingleNode("IsRegister").InnerText=="1"?true:false;
                this.HospitalId = xmlroot.SelectSingleNode("HospitalId").InnerText;
                this.IsSysInvalid = xmlroot.SelectSingleNode("IsSysInvalid").InnerText == "1" ? true : false;
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

/*
 * Holds PreLeaveId, PatInHosId, InPatId, three timestamps, an operator id, a flag, a hospital id
 * and an integer BedId, and converts them to and from a flat XML document. ToXML writes each
 * property under a root element, with the times in the pattern yyyy-MM-dd HH:mm:ss and the flag as
 * "1" or "0". InitByXML reads the same names back with decimal.Parse, int.Parse,
 * DateTime.ParseExact and a text comparison. The properties are plain stores, and nothing checks
 * how CreateTime, UseTime and StopTime relate to one another.
 */
namespace SelbeNo
{
    using System;
    using System.Xml;
    using ZYUtilTools;

    public class PreLeaveRecord
    {
        private decimal preLeaveId;
        private decimal patInHosId;
        private decimal inPatId;
        /// <summary>
        /// DateTime fields that are never set hold DateTime.MinValue. They are still written and
        /// parsed back, so an unused time survives a round trip under one culture.
        /// </summary>
        private System.DateTime createTime;
        private System.DateTime useTime;
        private string operatorId;
        private bool isInvalid;
        private System.DateTime stopTime;
        private string hospitalId;
        private int bedId;
        public decimal PreLeaveId
        {
            get
            {
                return this.preLeaveId;
            }
            set
            {
                this.preLeaveId = value;
            }
        }
        public decimal PatInHosId
        {
            get
            {
                return this.patInHosId;
            }
            set
            {
                this.patInHosId = value;
            }
        }
        public decimal InPatId
        {
            get
            {
                return this.inPatId;
            }
            set
            {
                this.inPatId = value;
            }
        }
        public System.DateTime CreateTime
        {
            get
            {
                return this.createTime;
            }
            set
            {
                this.createTime = value;
            }
        }
        public System.DateTime UseTime
        {
            get
            {
                return this.useTime;
            }
            set
            {
                this.useTime = value;
            }
        }
        public string OperatorId
        {
            get
            {
                return this.operatorId;
            }
            set
            {
                this.operatorId = value;
            }
        }
        public bool IsInvalid
        {
            get
            {
                return this.isInvalid;
            }
            set
            {
                this.isInvalid = value;
            }
        }
        public System.DateTime StopTime
        {
            get
            {
                return this.stopTime;
            }
            set
            {
                this.stopTime = value;
            }
        }
        public string HospitalId
        {
            get
            {
                return this.hospitalId;
            }
            set
            {
                this.hospitalId = value;
            }
        }
        public int BedId
        {
            get
            {
                return this.bedId;
            }
            set
            {
                this.bedId = value;
            }
        }

        /// <summary>
        /// Builds a fresh document on each call, and its element names must match the ones
        /// InitByXML looks up.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration node = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(node);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode childrenNode = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(childrenNode, "PreLeaveId", this.PreLeaveId.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "PatInHosId", this.PatInHosId.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "InPatId", this.InPatId.ToString());
            // Only whole seconds are kept, so a fraction of a second and the DateTimeKind are lost
            // on a round trip. The same holds for UseTime and StopTime.
            XMLHelper.CreateSingleElement(childrenNode, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(childrenNode, "UseTime", this.UseTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(childrenNode, "OperatorId", this.OperatorId);
            // Written as "1" or "0" because InitByXML sets the flag only for the exact text "1".
            XMLHelper.CreateSingleElement(childrenNode, "IsInvalid", this.IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(childrenNode, "StopTime", this.StopTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(childrenNode, "HospitalId", this.HospitalId);
            XMLHelper.CreateSingleElement(childrenNode, "BedId", this.BedId.ToString());
            return xmldoc;
        }

        /// <summary>
        /// Every element is found by name, so order is free, but all ten must exist. A null xmldoc
        /// throws before the try. A missing root or child, or text a parser rejects, becomes one
        /// generic exception. Earlier assignments are not rolled back. It returns true only on full
        /// success.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode aimNode = xmldoc.SelectSingleNode("/root");
            try
            {
                this.PreLeaveId = decimal.Parse(aimNode.SelectSingleNode("PreLeaveId").InnerText);
                this.PatInHosId = decimal.Parse(aimNode.SelectSingleNode("PatInHosId").InnerText);
                this.InPatId = decimal.Parse(aimNode.SelectSingleNode("InPatId").InnerText);
                // ParseExact with a null provider uses the current culture, matching the ToString
                // call in ToXML when both run under one culture. Any other layout fails the whole
                // call.
                this.CreateTime = System.DateTime.ParseExact(aimNode.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.UseTime = System.DateTime.ParseExact(aimNode.SelectSingleNode("UseTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.OperatorId = aimNode.SelectSingleNode("OperatorId").InnerText;
                // Any text other than "1", including "true" or an empty element, leaves IsInvalid
                // false.
                this.IsInvalid = aimNode.SelectSingleNode("IsInvalid").InnerText == "1";
                this.StopTime = System.DateTime.ParseExact(aimNode.SelectSingleNode("StopTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.HospitalId = aimNode.SelectSingleNode("HospitalId").InnerText;
                // BedId is parsed with int.Parse, so a decimal text such as "4.0" fails here even
                // though the id fields above accept it.
                this.BedId = int.Parse(aimNode.SelectSingleNode("BedId").InnerText);
            }
            catch
            {
                // The fixed message replaces the original error, which is not kept as an inner
                // exception.
                throw new System.Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

/*
 * Holds a patient's two numeric ids and the string ids of five staff assigned to that patient. It
 * moves them to and from an XML document with one child element per property under a root element.
 * ToXML writes the decimals with the current culture and the staff ids as text. InitByXML parses
 * the decimals back and copies the staff texts unchanged.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    public class PatClinican
    {
        /// <summary>
        /// Both patient ids are decimals, read back with decimal.Parse, so their text must follow
        /// the current culture's number format.
        /// </summary>
        private decimal inPatId;

        public decimal InPatId
        {
            get { return inPatId; }
            set { inPatId = value; }
        }

        private decimal patInHosId;

        public decimal PatInHosId
        {
            get { return patInHosId; }
            set { patInHosId = value; }
        }

        /// <summary>
        /// Staff ids are plain strings with no format check; an empty element reads back as an
        /// empty string.
        /// </summary>
        private string patInChargeDocId;
        /// <summary>
        /// 住院医师
        /// </summary>
        public string PatInChargeDocId
        {
            get { return patInChargeDocId; }
            set { patInChargeDocId = value; }
        }

        private string aidDocId;
        /// <summary>
        /// 主治医师
        /// </summary>
        public string AidDocId
        {
            get { return aidDocId; }
            set { aidDocId = value; }
        }

        private string inHosDocId;
        /// <summary>
        /// 管床人
        /// </summary>
        public string InHosDocId
        {
            get { return inHosDocId; }
            set { inHosDocId = value; }
        }

        private string chiefDocId;
        /// <summary>
        /// 科主任
        /// </summary>
        public string ChiefDocId
        {
            get { return chiefDocId; }
            set { chiefDocId = value; }
        }

        private string durNurseId;
        /// <summary>
        /// 责护士
        /// </summary>
        public string DurNurseId
        {
            get { return durNurseId; }
            set { durNurseId = value; }
        }

        /// <summary>
        /// 输出属性到xml
        /// </summary>
        public XmlDocument ToXML()
        {
            // Each call builds a new document from the current values.
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmldecl);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode rdata = doc.SelectSingleNode("/root");
            // The decimal ids keep their scale when written: 10.0m is written as 10.0 and parses
            // back as 10.0.
            XMLHelper.CreateSingleElement(rdata, "InPatId", this.InPatId.ToString());
            XMLHelper.CreateSingleElement(rdata, "PatInHosId", this.PatInHosId.ToString());
            XMLHelper.CreateSingleElement(rdata, "PatInChargeDocId", this.PatInChargeDocId);
            XMLHelper.CreateSingleElement(rdata, "AidDocId", this.AidDocId);
            XMLHelper.CreateSingleElement(rdata, "InHosDocId", this.InHosDocId);
            XMLHelper.CreateSingleElement(rdata, "ChiefDocId", this.ChiefDocId);
            XMLHelper.CreateSingleElement(rdata, "DurNurseId", this.DurNurseId);
            return doc;
        }

        /// <summary>
        /// 用XML装载属性
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // Outside the try: a null xmldoc throws unwrapped here, while a missing root gives
            // null and fails inside the try below.
            XmlNode rdata = xmldoc.SelectSingleNode("/root");
            try
            {
                // A missing or non-numeric id element throws here. When that happens, the
                // properties after it keep their old values.
                this.InPatId = decimal.Parse(rdata.SelectSingleNode("InPatId").InnerText);
                this.PatInHosId = decimal.Parse(rdata.SelectSingleNode("PatInHosId").InnerText);
                this.PatInChargeDocId = rdata.SelectSingleNode("PatInChargeDocId").InnerText;
                this.AidDocId = rdata.SelectSingleNode("AidDocId").InnerText;
                this.InHosDocId = rdata.SelectSingleNode("InHosDocId").InnerText;
                this.ChiefDocId = rdata.SelectSingleNode("ChiefDocId").InnerText;
                this.DurNurseId = rdata.SelectSingleNode("DurNurseId").InnerText;
            }
            catch
            {
                // The original exception is replaced by one with this fixed message.
                throw new Exception("使用XML初始化实体类失败");

            }
            // Reached only when every read succeeded, so the result is never false.
            return true;
        }

        /// <summary>
        /// Leaves both decimal ids at zero and all five staff ids null.
        /// </summary>
        public PatClinican() { }
    }
}

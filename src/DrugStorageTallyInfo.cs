/*
 * Holds one tally record as plain properties and converts it to and from a flat XML document under
 * a root element. ToXML writes each property as a named child, with the time in a fixed pattern
 * and the flag as 1 or 0. InitByXML reads the same names back and throws on any missing or
 * unparsable child.
 */
namespace SelbeNo
{
    using System;
    using System.Xml;
    using ZYUtilTools;

    public class DrugStorageTallyInfo
    {
        private int drugTallyId;
        private string hospitalId;
        private int tallyDate;
        private DateTime tallyTime;
        private bool isTally;
        private string operatorId;
        private int prevTallyId;

        public int DrugTallyId
        {
            get => drugTallyId;
            set => drugTallyId = value;
        }

        public string HospitalId
        {
            get => hospitalId;
            set => hospitalId = value;
        }

        public int TallyDate
        {
            get => tallyDate;
            set => tallyDate = value;
        }

        public DateTime TallyTime
        {
            get => tallyTime;
            set => tallyTime = value;
        }

        public bool IsTally
        {
            get => isTally;
            set => isTally = value;
        }

        public string OperatorId
        {
            get => operatorId;
            set => operatorId = value;
        }

        public int PrevTallyId
        {
            get => prevTallyId;
            set => prevTallyId = value;
        }

        /// <summary>
        /// Builds a fresh document with a declaration and root, then one child per property in
        /// declaration order.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xmlDocument = new XmlDocument();
            XmlDeclaration newChild = xmlDocument.CreateXmlDeclaration("1.0", "utf-8", null);
            xmlDocument.AppendChild(newChild);

            XmlNode node = xmlDocument.CreateNode(XmlNodeType.Element, "root", null);
            xmlDocument.AppendChild(node);

            XmlNode root = xmlDocument.SelectSingleNode("/root");

            XMLHelper.CreateSingleElement(root, "DrugTallyId", DrugTallyId.ToString());
            XMLHelper.CreateSingleElement(root, "HospitalId", HospitalId);
            XMLHelper.CreateSingleElement(root, "TallyDate", TallyDate.ToString());
            XMLHelper.CreateSingleElement(root, "TallyTime", TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            // The boolean is stored as 1 or 0 rather than as true or false, matching what
            // InitByXML tests for.
            XMLHelper.CreateSingleElement(root, "IsTally", IsTally ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "OperatorId", OperatorId);
            XMLHelper.CreateSingleElement(root, "PrevTallyId", PrevTallyId.ToString());

            return xmlDocument;
        }

        /// <summary>
        /// Fills the properties in order, so a failure leaves earlier ones changed. It returns true
        /// or throws, never false.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode node = xmldoc.SelectSingleNode("/root");

            try
            {
                DrugTallyId = int.Parse(node.SelectSingleNode("DrugTallyId").InnerText);
                HospitalId = node.SelectSingleNode("HospitalId").InnerText;
                TallyDate = int.Parse(node.SelectSingleNode("TallyDate").InnerText);
                TallyTime = DateTime.ParseExact(node.SelectSingleNode("TallyTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                // True only when the text is exactly 1. Any other text, including true or an empty
                // string, yields false rather than an error.
                IsTally = (node.SelectSingleNode("IsTally").InnerText == "1" ? 1 : 0) != 0;
                OperatorId = node.SelectSingleNode("OperatorId").InnerText;
                PrevTallyId = int.Parse(node.SelectSingleNode("PrevTallyId").InnerText);
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }

            return true;
        }
    }
}

/*
 * Diagnosis dictionary entry that adds a code to the base integer-id entry and round-trips only
 * that code through a one-element XML document, with ToXML writing it under root and InitByXML
 * reading it back.
 */
using System;
using ZYUtilTools;
using System.Xml;

namespace SelbeNo.DICT
{
    /// <summary>
    /// 疾病实体
    /// </summary>
    public class DiagnosisClass:AbstractDictIntId
    {
        private string diagnosisCode;

        public string DiagnosisCode
        {
            get { return this.diagnosisCode; }
            set { this.diagnosisCode = value; }
        }

        public DiagnosisClass()
            : base(HisDictType.OUT_DIAGNOSIS)
        {
        }

        public DiagnosisClass(int id, string name)
            : base(HisDictType.OUT_DIAGNOSIS, id, name)
        {
        }

        /// <summary>
        /// Only DiagnosisCode is written; the id and name given to the base constructor do not
        /// appear in the document.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new System.Xml.XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl); XmlNode root = xmldoc.CreateNode(XmlNodeType.Element, "root", null);
            xmldoc.AppendChild(root);
            XmlNode xn = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(xn, "DiagnosisCode", this.DiagnosisCode);
            return xmldoc;
        }

        /// <summary>
        /// A document without root or without a DiagnosisCode child makes the lookup throw inside
        /// the try, which surfaces as the generic exception; on success it always returns true.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode xn = xmldoc.SelectSingleNode("/root");
            try
            {
                this.DiagnosisCode = xn.SelectSingleNode("DiagnosisCode").InnerText;
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

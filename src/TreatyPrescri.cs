/*
 * Holds a small prescription link record, keyed by AutoId and tying PrescriId and PrescriName to
 * PatId and CardId, and converts it to and from an XML document with one root element. ToXML
 * writes the decimal fields with ToString and the name as text. InitByXML reads the same element
 * names back, parsing the four decimals and rethrowing any failure as one generic exception.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    public class TreatyPrescri
    {
        private decimal _autid;
        private decimal _prescriid;
        private string _prescriname;
        private decimal _patid;
        private decimal _cardid;

        public decimal AutoId
        {
            get { return _autid; }
            set { _autid = value; }
        }

        public decimal PrescriId
        {
            get { return _prescriid; }
            set { _prescriid = value; }
        }

        public string PrescriName
        {
            get { return _prescriname; }
            set { _prescriname = value; }
        }

        public decimal PatId
        {
            get { return _patid; }
            set { _patid = value; }
        }

        public decimal CardId
        {
            get { return _cardid; }
            set { _cardid = value; }
        }

        /// <summary>
        /// 获取XML结构
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            XmlDocument result = new XmlDocument();
            //XML声明
            XmlDeclaration xmldecl = result.CreateXmlDeclaration("1.0", "utf-8", null);
            result.AppendChild(xmldecl);
            //创建节点
            result.AppendChild(result.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = result.SelectSingleNode("/root");
            //创建具体数据对应的节点
            XMLHelper.CreateSingleElement(root, "AutoId", this.AutoId.ToString());
            XMLHelper.CreateSingleElement(root, "PrescriId", this.PrescriId.ToString());
            XMLHelper.CreateSingleElement(root, "PrescriName", this.PrescriName);
            XMLHelper.CreateSingleElement(root, "PatId", this.PatId.ToString());
            XMLHelper.CreateSingleElement(root, "CardId", this.CardId.ToString());
            return result;
        }

        /// <summary>
        /// 通过XML初始化
        /// </summary>
        /// <param name="xmldoc">XML内容</param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A missing root leaves root null and the first lookup below throws inside the try, so
            // it surfaces as the generic exception; a null xmldoc throws here, unwrapped.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // Fields are set in order, so a malformed PatId leaves AutoId, PrescriId and
                // PrescriName already replaced when the exception leaves.
                this.AutoId = decimal.Parse(root.SelectSingleNode("AutoId").InnerText);
                this.PrescriId = decimal.Parse(root.SelectSingleNode("PrescriId").InnerText);
                this.PrescriName = root.SelectSingleNode("PrescriName").InnerText;
                this.PatId = decimal.Parse(root.SelectSingleNode("PatId").InnerText);
                this.CardId = decimal.Parse(root.SelectSingleNode("CardId").InnerText);
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            // Only true is ever returned; every failure throws instead.
            return true;
        }
    }
}

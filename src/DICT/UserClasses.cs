/*
 * Dictionary entry tagged HisDictType.UserClasses with one extra string, OtherCode. ToXML and
 * InitByXML carry OtherCode as the only child of a root element. The inherited id and name are set
 * only through the two-argument constructor, and neither XML method writes or reads them.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo.DICT
{
    public class UserClasses:AbstractDictIntId
    {
        private string otherCode;
        public UserClasses():base(HisDictType.UserClasses)
        {

        }

        public UserClasses(int id, string name)
            : base(HisDictType.UserClasses, id,name)
        {

        }
        public string OtherCode
        {
            set { this.otherCode = value; }
            get { return this.otherCode; }
        }
        #region IHISModel 成员

        public XmlDocument ToXML()
        {
            System.Xml.XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration node;
            node = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(node);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode childrenNode = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(childrenNode, "OtherCode",this.OtherCode );
            return xmldoc;
        }

        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode aimNode = xmldoc.SelectSingleNode("/root");
            try
            {
                // A missing OtherCode element fails on null and surfaces as the generic exception.
                // An empty element gives an empty string.
                this.OtherCode = aimNode.SelectSingleNode("OtherCode").InnerText;
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }

        #endregion
    }
}

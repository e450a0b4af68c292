/*
 * Describes one in-storage class dictionary entry and converts it to and from a flat XML document
 * with a single root element. The two constructors only pass a fixed dictionary type, and
 * optionally an id and name, to the base class. The overrides of ToXML and InitByXML write and
 * read five named elements: the id, the class type, the name, Prefix and CodeUseage.
 */
using System;
using ZYUtilTools;
using System.Xml;

// 类名：InStorageClass
// 描述：入库类型
namespace SelbeNo.DICT
{
    public class InStorageClass : AbstractDictIntId
    {
        public InStorageClass()
            : base(HisDictType.入库类型) { }
        public InStorageClass(int id, string name)
            : base(HisDictType.入库类型, id, name) { }

        private int inStorageClassType;
        public int InStorageClassType { get { return inStorageClassType; } set { inStorageClassType = value; } }

        private string prefix;
        private string codeUseage;

        public string Prefix
        {
            get
            {
                return (this.prefix);
            }
            set
            {
                this.prefix = value;
            }
        }

        public string CodeUseage
        {
            get
            {
                return (this.codeUseage);
            }
            set
            {
                this.codeUseage = value;
            }
        }

        public override XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(dec);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = doc.SelectSingleNode("/root");
            // The id is written from the inherited id field but read back through the inherited
            // IdParseInt property, so the two must keep agreeing on plain int text.
            XMLHelper.CreateSingleElement(root, "InStorageClassId", this.id.ToString());
            XMLHelper.CreateSingleElement(root, "InStorageClassType", this.InStorageClassType.ToString());
            XMLHelper.CreateSingleElement(root, "InStorageClassName", this.Name);
            XMLHelper.CreateSingleElement(root, "Prefix", this.Prefix);
            XMLHelper.CreateSingleElement(root, "CodeUseage", this.CodeUseage);
            return doc;
        }

        public override bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                this.IdParseInt = int.Parse(root.SelectSingleNode("InStorageClassId").InnerText);
                this.InStorageClassType = int.Parse(root.SelectSingleNode("InStorageClassType").InnerText);
                // The name is written from and restored to the inherited Name property under the
                // element name InStorageClassName.
                this.Name = (root.SelectSingleNode("InStorageClassName").InnerText);

                // Prefix and CodeUseage are copied as raw text. A missing element throws inside
                // the try and becomes the generic exception, and the fields set before it stay
                // changed.
                this.Prefix = (root.SelectSingleNode("Prefix").InnerText);
                this.CodeUseage = (root.SelectSingleNode("CodeUseage").InnerText);
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

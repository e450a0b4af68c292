/*
 * Provides the shared base for dictionary entries. Each entry carries a dictionary type fixed by
 * its constructor, a string Id whose storage and XML loading subclasses supply, and a Name. ToXML
 * builds a new document with one root element holding DictType, Id and Name. It reads Id and Name
 * through the virtual properties, so subclass overrides decide the text. The integer and decimal
 * views of Id convert through the string Id, so they work only while Id holds numeric text.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    public abstract class AbstractDict : IDict, IModel
    {
        #region IDict 成员

        public abstract String Id
        {
            get;
            set;
        }

        public abstract bool InitByXML(XmlDocument xmldoc);

        #endregion

        protected String name = "";
        /// <summary>
        /// Fixed at construction, because DictType has no setter.
        /// </summary>
        protected HisDictType dictType = HisDictType.Null;

        protected AbstractDict(HisDictType dictType)
        {
            this.dictType = dictType;
        }

        protected AbstractDict(HisDictType dictType, String name) : this(dictType)
        {
            this.name = name;
        }

        public HisDictType DictType
        {
            get
            {
                return this.dictType;
            }
        }

        /// <summary>
        /// 以Int类型返回Id
        /// </summary>
        public virtual Int32 IdParseInt
        {
            // Parses the string Id on every read: Id "42" gives 42, while text such as "A01"
            // throws FormatException. Subclasses may override this to skip the parsing.
            get
            {
                return Int32.Parse(this.Id);
            }
            set
            {
                this.Id = value.ToString();
            }
        }
        /// <summary>
        /// 以Decimal类型返回Id
        /// </summary>
        public virtual decimal IdParseDecimal
        {
            get
            {
                return Decimal.Parse(this.Id);
            }
            set
            {
                this.Id = value.ToString();
            }
        }

        public virtual String Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public virtual System.Xml.XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));

            XmlNode node = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(node, "DictType", HisDictTypeName.GetDicTypeName(this.dictType));
            XMLHelper.CreateSingleElement(node, "Id", this.Id);
            XMLHelper.CreateSingleElement(node, "Name", this.Name);
            return xmldoc;
        }
    }
}

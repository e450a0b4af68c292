/*
 * Holds a dispense-class dictionary entry, built through the base constructor with
 * HisDictType.DISPENSE_CLASS_I, plus three extra values. It converts those values to and from a
 * flat XML document whose "root" element has one child per value. ToXML and InitByXML use the same
 * element names and the same "1"/"0" encoding for the two flags, so a document from ToXML can be
 * passed back to InitByXML.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo.DICT
{
    public class DispenseClassDICT : AbstractDictIntId
    {
        public DispenseClassDICT()
            : base(HisDictType.DISPENSE_CLASS_I)
        {
        }
        public DispenseClassDICT(int id, string name)
            : base(HisDictType.DISPENSE_CLASS_I, id, name)
        {
        }

        private int _DispenseTypeId;

        public int DispenseTypeId
        {
            get { return _DispenseTypeId; }
            set { _DispenseTypeId = value; }
        }
        private bool _IsOut;

        public bool IsOut
        {
            get { return _IsOut; }
            set { _IsOut = value; }
        }
        private bool _IsIn;

        public bool IsIn
        {
            get { return _IsIn; }
            set { _IsIn = value; }
        }


        /// <summary>
        /// 序列化为XML
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null)); //创建节点
            XmlNode root = xmldoc.SelectSingleNode("/root");
            // Only these three values are written; the id and name passed to the base constructor
            // are not part of this document.
            XMLHelper.CreateSingleElement(root, "DispenseTypeId", DispenseTypeId.ToString());
            XMLHelper.CreateSingleElement(root, "IsOut", (IsOut ? "1" : "0"));
            XMLHelper.CreateSingleElement(root, "IsIn", (IsIn ? "1" : "0"));


            return xmldoc;
        }
        /// <summary>
        /// 初始化实体
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // This line runs outside the try, so a null xmldoc throws NullReferenceException as it
            // is. A missing element or an unparsable number inside the try becomes the generic
            // exception below.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                this.DispenseTypeId = int.Parse(root.SelectSingleNode("DispenseTypeId").InnerText);
                this.IsOut = (root.SelectSingleNode("IsOut").InnerText == "1");
                this.IsIn = (root.SelectSingleNode("IsIn").InnerText == "1");
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

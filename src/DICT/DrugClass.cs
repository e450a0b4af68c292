/*
 * Drug class entry built on AbstractDictStringId. Both constructors fix its dictionary type to
 * DICT_DRUGCLASS, and it overrides the base XML pair. The XML it writes and reads carries
 * ChargeType alone, so Prefix, CodeUseage and the base id and name never pass through it.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo.DICT
{
    public class DrugClass : AbstractDictStringId
    {
        /// <summary>
        /// The parameterless form passes only the dictionary type, so id and name are left to the
        /// base class.
        /// </summary>
        public DrugClass() : base(HisDictType.DICT_DRUGCLASS) { }
        /// <summary>
        /// 构造函数 
        /// </summary>
        /// <param name="id">药品类别</param>
        /// <param name="name">类别名称</param>
        protected DrugClass(string id, string name) : base(HisDictType.DICT_DRUGCLASS, id, name)
        {
            // Sets the inherited id and name again, after the base constructor has already
            // received the same two values.
            this.id = id;
            this.name = name;
        }
        /// <summary>
        /// 收费类别
        /// </summary>
        public int ChargeType { get; set; }
        /// <summary>
        /// 药品代码前缀数
        /// </summary>
        public string Prefix { get; set; }
        /// <summary>
        /// 药品代码权限 1:输入代码段 2:不使用代码段
        /// </summary>
        public string CodeUseage { get; set; }
        /// <summary>
        /// 将药品类别对象转化XML
        /// </summary>
        /// <returns></returns>
        public override XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            //写入<?xml version="1.0"encoding="utf-8"?>
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmldecl);
            //创建根节点
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));
            //往根节点上追加ChargeType
            XmlNode RootNode = doc.SelectSingleNode("/root");
            // The only child element written. A round trip through ToXML and InitByXML restores
            // ChargeType and leaves every other property as it was.
            XMLHelper.CreateSingleElement( RootNode, "ChargeType", ChargeType.ToString());
            return doc;
        }
        /// <summary>
        /// 使用xml初始化对象
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public override bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode RootNode = xmldoc.SelectSingleNode("/root");
            try
            {
                // Only ChargeType is assigned. A missing element, a null root or non-integer text
                // becomes the generic exception below.
                ChargeType = int.Parse(RootNode.SelectSingleNode("ChargeType").InnerText);               
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

/*
 * Holds a bed-class dictionary entry's class type and charge-price id, and round-trips those two
 * values through a small XML document. ToXML writes each value as a child element of a single
 * root, and InitByXML reads the same element names back into the properties. The id and name given
 * to the base constructor are not part of that XML, so a restored instance keeps whatever id and
 * name it was built with.
 */
using System;
using ZYUtilTools;
using System.Xml;

namespace SelbeNo.DICT
{
    /// <summary>
    /// 床位等级
    /// </summary>
    public class BedClass : AbstractDictIntId
    {
        private Int32 bedClassType;
        /// <summary>
        /// 1  病房床位分级  2  护理级别公价
        /// </summary>
        public Int32 BedClassType
        {
            set { bedClassType = value; }
            get { return bedClassType; }
        }		

        private Decimal chargePriceId;
        /// <summary>
        /// 暂且记录对应的项目,根据此项目计价
        /// </summary>
        public Decimal ChargePriceId
        {
            set { chargePriceId = value; }
            get { return chargePriceId; }
        }	

        /// <summary>
        /// Both constructors tag the entry with HisDictType.BedClass; the second also passes the id
        /// and name to the base.
        /// </summary>
        public BedClass():base(HisDictType.BedClass){}
        public BedClass(Int32 id, String name):base(HisDictType.BedClass,id,name){}


        #region ToXML
        /// <summary>
        /// 将实体类转化为XML文档
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            XmlNode xmlnode = xmldoc.CreateNode(XmlNodeType.Element, "root", null);
            xmldoc.AppendChild(xmlnode);
            XmlNode xmlroot = xmldoc.SelectSingleNode("/root");

            XMLHelper.CreateSingleElement(xmlroot, "BedClassType", this.BedClassType.ToString());
            XMLHelper.CreateSingleElement(xmlroot, "ChargePriceId", this.ChargePriceId.ToString());

            return xmldoc;
        }
        #endregion

        #region InitByXML
        /// <summary>
        /// 使用XML初始化实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {

            XmlNode xmlroot = xmldoc.SelectSingleNode("/root");

            try
            {
                // Any failure inside the try becomes one generic Exception without its cause. That
                // includes a missing root or child element, where the null node makes InnerText
                // throw, and text that Int32.Parse or Decimal.Parse rejects. The method therefore
                // either returns true or throws.
                this.BedClassType = Int32.Parse(xmlroot.SelectSingleNode("BedClassType").InnerText);
                this.ChargePriceId = Decimal.Parse(xmlroot.SelectSingleNode("ChargePriceId").InnerText);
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

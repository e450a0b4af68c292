/*
 * Keeps the Id of text-keyed dictionary entries as a string, stored verbatim, and restores Id and
 * Name from the /root element in InitByXML.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo.DICT
{
    public abstract class AbstractDictStringId : AbstractDict
    {

        protected String id = "";

        protected AbstractDictStringId(HisDictType dictType) : base(dictType)
        {
            
        }

        protected AbstractDictStringId(HisDictType dictType,String id,String name) : this(dictType)
        {
            this.id = id;
            this.name = name;
        }

        /// <summary>
        /// Id
        /// </summary>
        public sealed override String Id
        {
            get
            {
                // Calls ToString on the field, so Id must not be set to null.
                return this.id.ToString();
            }
            set
            {
                this.id = value;
            }
        }
        
        public override bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode node = xmldoc.SelectSingleNode("/root");
            try
            {
                // A missing /root or child element surfaces as one generic Exception. Id may
                // already be replaced if reading Name fails.
                this.id = node.SelectSingleNode("Id").InnerText;
                this.name = node.SelectSingleNode("Name").InnerText;
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            
            return true;
        }
    }
}

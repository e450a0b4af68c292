/*
 * Keeps the Id of integer-keyed entries in an int and exposes it through the sealed Id and
 * IdParseInt, so subclasses keep this storage.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo.DICT
{
    public abstract class AbstractDictIntId : AbstractDict
    {
        protected int id = 0;

        protected AbstractDictIntId(HisDictType dictType) : base(dictType)
        {
            
        }

        protected AbstractDictIntId(HisDictType dictType,int id,String name) : this(dictType)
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
                return this.id.ToString();
            }
            set
            {
                // Parses the text, so leading zeros are lost: setting "007" makes Id read back as
                // "7". Non-numeric or null text throws.
                this.id = Int32.Parse(value);
            }
        }        
        /// <summary>
        /// 以Int类型返回Id,
        /// </summary>
        public sealed override Int32 IdParseInt
        {
            get
            {
                return this.id;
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
                // A missing /root or child element, or Id text that is not an Int32, surfaces as
                // one generic Exception. The id may already be replaced if reading Name fails.
                this.id = Int32.Parse(node.SelectSingleNode("Id").InnerText);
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

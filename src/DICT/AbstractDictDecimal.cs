/*
 * Base for dictionary entries keyed by a decimal. The single id field backs three views, so
 * setting any one of them changes the other two: the string Id, the int IdParseInt and the raw
 * IdParseDecimal. Constructors pass the dictionary type to AbstractDict and may set id and name
 * together, and InitByXML fills both from a /root document.
 */
using System;
using System.Xml;
using ZYUtilTools;
using SelbeNo.Interface;

namespace SelbeNo.DICT
{
    /// <summary>
    /// 数据字典类
    /// </summary>
    public abstract class AbstractDictDecimal : AbstractDict
    {
        /// <summary>
        /// id
        /// </summary>
        protected decimal id = 0;

        /// <summary>
        /// 带类型的构造函数
        /// </summary>
        protected AbstractDictDecimal(HisDictType dictType)
            : base(dictType)
        {
        }

        /// <summary>
        /// 带完整参数的初始化构造函数
        /// </summary>
        protected AbstractDictDecimal(HisDictType dictType, decimal id,  string name)
            : this(dictType)
        {
            this.id = id;
            this.name = name;
        }

        /// <summary>
        /// Id
        /// </summary>
        public sealed override string Id
        {
            get
            {
                // decimal.ToString keeps the scale and uses the current culture, so 5.00m gives
                // "5.00", not "5".
                return this.id.ToString();
            }
            set
            {
                this.id = decimal.Parse(value);
            }
        }

        /// <summary>
        /// 以Int格式返回Id
        /// </summary>
        public sealed override int IdParseInt
        {
            get
            {
                // Convert.ToInt32 rounds ties to even (2.5 gives 2, 3.5 gives 4) and throws
                // OverflowException outside the int range.
                return Convert.ToInt32(this.id);
            }
            set
            {
                this.id = Convert.ToDecimal(value);
            }
        }

        /// <summary>
        /// id
        /// </summary>
        public sealed override decimal IdParseDecimal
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

        #region xml序列化 反序列化相关方法
        /// <summary>
        /// 通过XML初始化对象
        /// </summary>
        public override bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // Id text goes through int.Parse, so "12" loads but "12.5" throws and ends in the
                // generic exception below.
                this.id = int.Parse(root.SelectSingleNode("Id").InnerText);
                this.name = root.SelectSingleNode("Name").InnerText;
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

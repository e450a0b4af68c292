/*
 * Holds one recipe dictionary entry keyed by an integer id and converts it to and from a small XML
 * document. Both constructors register the entry with the base class under
 * HisDictType.RecipesClass. The two-argument constructor also copies the id and name into this
 * class's own fields. ToXML writes one child element per property under a single root element, and
 * InitByXML reads the same element names back, so a document from ToXML on one instance can
 * initialise another.
 */
using System;
using System.Xml;
using ZYUtilTools;
namespace SelbeNo.DICT
{
    public class RecipesClass : AbstractDictIntId
    {
        /// <summary>
        /// Set only by the two-argument constructor or the RecipeId setter; the setter changes this
        /// field alone and passes nothing on to the base class.
        /// </summary>
        private int _recipesid;
        private string _recipesname;
        private string _inputcode;
        private string _fullcode;
        private int _orderno;
        private bool _isinvalid;
        private string _othercode;
        public RecipesClass()
            : base(HisDictType.RecipesClass)
        { 
        
        }
        public RecipesClass(int id,string name)
            : base(HisDictType.RecipesClass,id, name)
        { 
            // The id and name go to the base through the constructor call and are also kept in
            // these fields, which is what RecipeId and RecipeName return.
            _recipesid = id;
            _recipesname = name;
        }
        public int RecipeId
        {
            get
            {
                return _recipesid;
            }
            set
            {
                _recipesid = value;
            }
        }
        public string RecipeName
        {
            get
            {
                return _recipesname;
            }
            set
            {
                _recipesname = value;
            }
        }
        public string InputCode
        {
            get
            {
                return _inputcode;
            }
            set
            {
                _inputcode = value;
            }
        }
        public string FullCode
        {
            get
            {
                return _fullcode;
            }
            set
            {
                _fullcode = value;
            }
        }
        public int OrderNo
        {
            get
            {
                return _orderno;
            }
            set
            {
                _orderno = value;
            }
        }
        public bool IsInvalid
        {
            get
            {
                return _isinvalid;
            }
            set
            {
                _isinvalid = value;
            }
        }
        public string OtherCode
        {
            get
            {
                return _othercode;
            }
            set
            {
                _othercode = value;
            }
        }
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "RecipeId", RecipeId.ToString());
            XMLHelper.CreateSingleElement(root, "RecipeName", RecipeName);
            XMLHelper.CreateSingleElement(root, "InputCode", InputCode);
            XMLHelper.CreateSingleElement(root, "FullCode", FullCode);
            XMLHelper.CreateSingleElement(root, "OrderNo", OrderNo.ToString());
            // The flag is written as "1" or "0"; InitByXML treats only the exact text "1" as true.
            XMLHelper.CreateSingleElement(root, "IsInvalid", IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "OtherCode", OtherCode);
            return xmldoc;
        }
        /// <summary>
        /// 使用XML初始化实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A document without a /root element leaves root null; the first lookup inside the try
            // then fails and is reported like any other bad input.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // Elements are found by name, so their order does not matter, but each one is
                // required. A missing element or an empty RecipeId throws, and properties assigned
                // above keep their new values.
                RecipeId = int.Parse(root.SelectSingleNode("RecipeId").InnerText);
                RecipeName = root.SelectSingleNode("RecipeName").InnerText;
                InputCode = root.SelectSingleNode("InputCode").InnerText;
                FullCode = root.SelectSingleNode("FullCode").InnerText;
                OrderNo = int.Parse(root.SelectSingleNode("OrderNo").InnerText);
                IsInvalid = (root.SelectSingleNode("IsInvalid").InnerText == "1") ? true : false;
                OtherCode = root.SelectSingleNode("OtherCode").InnerText;
            }
            catch {
                // Every read or parse failure becomes this plain Exception with a fixed message,
                // so the method never returns false.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

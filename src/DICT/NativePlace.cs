/*
 * Represents a native-place dictionary entry that exposes its id, name and two input codes through
 * the IDICTFull getters and converts itself to and from XML. The getters read straight from the
 * Model properties. ToXML and InitByXML use a root element with one child per property, and the
 * flag is written as "1" or "0". InitByXML finds children by name, so it does not depend on the
 * order in which ToXML writes them.
 */
using System;
using System.Xml;
using ZYUtilTools;
using SelbeNo.Interface;


namespace SelbeNo.DICT
{
    /// <summary>
    /// NativePlace
    /// </summary>
    public class NativePlace : IDICTFull
    {     

        #region IDICTFull 成员
        public string GetId()
        {
            // NativePlaceId is already a string. Calling ToString on it returns the same text, but
            // it throws NullReferenceException when the id is null, whereas the other getters
            // return null unchanged.
            return NativePlaceId.ToString();
        }

        public string GetName()
        {
            return NativePlaceName;
        }

        public string GetInputCode()
        {
            return InputCode;
        }

        public string GetInputFullCode()
        {
            return FullCode;
        }

        #endregion

        #region Model

        private string _nativeplaceid;
        private string _nativeplacename;
        private string _inputcode;
        private string _fullcode;
        private int _orderno;
        private bool _isinvalid;
        /// <summary>
        /// 
        /// </summary>		
        public string NativePlaceId
        {
            set { this._nativeplaceid = value; }
            get { return this._nativeplaceid; }
        }
        /// <summary>
        /// 
        /// </summary>		
        public string NativePlaceName
        {
            set { this._nativeplacename = value; }
            get { return this._nativeplacename; }
        }
        /// <summary>
        /// 
        /// </summary>		
        public string InputCode
        {
            set { this._inputcode = value; }
            get { return this._inputcode; }
        }
        /// <summary>
        /// 
        /// </summary>		
        public string FullCode
        {
            set { this._fullcode = value; }
            get { return this._fullcode; }
        }
        /// <summary>
        /// 
        /// </summary>		
        public int OrderNo
        {
            set { this._orderno = value; }
            get { return this._orderno; }
        }
        /// <summary>
        /// 
        /// </summary>		
        public bool IsInvalid
        {
            set { this._isinvalid = value; }
            get { return this._isinvalid; }
        }
        #endregion Model

        #region 对象和XML之间的接口
        /// <summary>
        /// 使用对象初始化XML，用于存储
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            // The root element has to exist before the lookup on the next line, which relies on it
            // being the document element.
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));

            XmlNode root = xmldoc.SelectSingleNode("/root");
            //begin
			XMLHelper.CreateSingleElement(root, "NativePlaceId", this.NativePlaceId);
			XMLHelper.CreateSingleElement(root, "NativePlaceName", this.NativePlaceName);					
			XMLHelper.CreateSingleElement(root, "InputCode", this.InputCode);					
			XMLHelper.CreateSingleElement(root, "FullCode", this.FullCode);					
			// OrderNo is written with int.ToString, so 12 becomes "12", and int.Parse reads it
			// back.
			XMLHelper.CreateSingleElement(root, "OrderNo", this.OrderNo.ToString());					
			XMLHelper.CreateSingleElement(root, "IsInvalid", this.IsInvalid ? "1" : "0");					
            //end
            return xmldoc;
        }

        /// <summary>
        /// 用XML对象初始化本对象
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A null xmldoc throws here, outside the try, so that exception is not wrapped.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                //begin
				this.NativePlaceId = root.SelectSingleNode("NativePlaceId").InnerText;
				// SelectSingleNode returns the first matching child, so any duplicate element
				// after it is ignored. Assignments happen in order and are not undone if a later
				// one fails.
				this.NativePlaceName = root.SelectSingleNode("NativePlaceName").InnerText;
				this.InputCode = root.SelectSingleNode("InputCode").InnerText;
				this.FullCode = root.SelectSingleNode("FullCode").InnerText;
				this.OrderNo = int.Parse(root.SelectSingleNode("OrderNo").InnerText);
				// Any text other than "1" sets IsInvalid to false.
				this.IsInvalid = (root.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false);
                //end
                return true;
            }
            catch
            {
                // A missing element makes InnerText throw on null. That failure, or a parse
                // failure, is replaced by this generic exception, so callers never get false back.
                throw new Exception("使用XML初始化实体类失败");
            }
        }
        #endregion 对象和XML之间的接口
    }//class
}//namespace

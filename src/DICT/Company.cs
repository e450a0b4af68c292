/*
 * Describes one company entry and exposes it through the IDICTFull getters, which map the id (as
 * text), the short name and the two input codes. ToXML and IntiByXML convert all six properties to
 * and from a one-root XML document, as ChangeDeptRecord does, with "1"/"0" for the invalid flag.
 * OrderNo and IsInvalid appear only in the XML, not through the interface.
 */
using System;
using ZYUtilTools;

namespace SelbeNo.DICT
{
    /// <summary>
    /// 企业表
    /// </summary>
    public class Company:Interface.IDICTFull
    {
        /// <summary>
        /// The int id is returned as its culture-formatted text, so a CompanyId of 42 becomes "42".
        /// </summary>
        public string GetId()
        {
            return CompanyId.ToString();
        }

        public string GetName()
        {
            return CompanyName;
        }

        public string GetInputCode()
        {
            return InputCode;
        }

        /// <summary>
        /// Returns FullCode, the full-name code, while GetInputCode returns the short-name code;
        /// the two are separate fields and nothing keeps them consistent with CompanyName.
        /// </summary>
        public string GetInputFullCode()
        {
            return FullCode;
        }

        /// <summary>
        /// 企业 
        /// </summary>
        private int _CompanyID;
        /// <summary>
        /// 企业
        /// </summary>
        public int CompanyId
        {
            get
            {
                return _CompanyID;
            }
            set
            {
                _CompanyID = value;
            }
        }

        /// <summary>
        /// 企业简称 
        /// </summary>
        private string _CompanyName;
        /// <summary>
        /// 企业简称
        /// </summary>
        public string CompanyName
        {
            get
            {
                return _CompanyName;
            }
            set
            {
                _CompanyName = value;
            }
        }

        /// <summary>
        /// 简称拼音输入码 
        /// </summary>
        private string _InputCode;
        /// <summary>
        /// 简称拼音输入码
        /// </summary>
        public string InputCode
        {
            get
            {
                return _InputCode;
            }
            set
            {
                _InputCode = value;
            }
        }

        /// <summary>
        /// 企业全称拼音码 
        /// </summary>
        private string _FullCode;
        /// <summary>
        /// 企业全称拼音码　
        /// </summary>
        public string FullCode
        {
            get
            {
                return _FullCode;
            }
            set
            {
                _FullCode = value;
            }
        }

        /// <summary>
        /// 序号　
        /// </summary>
        private int _OrderNo;
        /// <summary>
        /// 序号　
        /// </summary>
        public int OrderNo
        {
            get
            {
                return _OrderNo;
            }
            set
            {
                _OrderNo = value;
            }
        }

        /// <summary>
        /// 是否作废 
        /// </summary>
        private bool _IsInvalid;
        /// <summary>
        /// 是否作废　
        /// </summary>
        public bool IsInvalid
        {
            get
            {
                return _IsInvalid;
            }
            set
            {
                _IsInvalid = value;
            }
        }

        #region Model(XML)

        /// <summary>
        /// 实体类转换为单文档XML格式
        /// </summary>
        /// <returns></returns>
        public System.Xml.XmlDocument ToXML()
        {
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            System.Xml.XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(System.Xml.XmlNodeType.Element, "root", null));
            System.Xml.XmlNode UU1 = xmldoc.SelectSingleNode("/root");


            // Element names are the keys IntiByXML looks up; the int fields go out via ToString
            // and come back via int.Parse, both under the current culture.
            XMLHelper.CreateSingleElement(UU1, "CompanyId",  CompanyId.ToString());
            XMLHelper.CreateSingleElement(UU1, "CompanyName",  CompanyName);
            XMLHelper.CreateSingleElement(UU1, "InputCode",  InputCode);
            XMLHelper.CreateSingleElement(UU1, "FullCode",  FullCode);
            XMLHelper.CreateSingleElement(UU1, "OrderNo",  OrderNo.ToString());
            // Only the exact text "1" restores true when read back; any other text gives false.
            XMLHelper.CreateSingleElement(UU1, "IsInvalid", IsInvalid ? "1" : "0");
            return xmldoc;
        }

        /// <summary>
        /// 给实体类赋值
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool IntiByXML(System.Xml.XmlDocument xmldoc)
        {
            // Found outside the try: a null xmldoc throws directly, while a missing /root yields
            // null and fails on the first child lookup inside the try.
            System.Xml.XmlNode UU1 = xmldoc.SelectSingleNode("/root");
            try
            {
                // Assignment runs top to bottom, so a failure at OrderNo, for example, leaves
                // CompanyId, CompanyName and both codes already overwritten.
                CompanyId = int.Parse(UU1.SelectSingleNode("CompanyId").InnerText);
                CompanyName = UU1.SelectSingleNode("CompanyName").InnerText;
                InputCode = UU1.SelectSingleNode("InputCode").InnerText;
                FullCode = UU1.SelectSingleNode("FullCode").InnerText;
                OrderNo = int.Parse(UU1.SelectSingleNode("OrderNo").InnerText);
                IsInvalid = UU1.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
            }
            catch
            {
                // Every failure becomes this single exception with a fixed message and no inner
                // exception; on success the method always returns true.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }

        #endregion
    }
}

/*
 * Holds a user identifier, a cached text payload and a new-record flag, and converts them to and
 * from a three-element XML document. It uses the same single-root, one-child-per-property layout
 * as the other entity classes, with ToXML and InitByXML sharing the element names.
 */
using System;
using ZYUtilTools;
using System.Xml;

namespace SelbeNo
{
	/// <summary>
	///用于模板医嘱编辑缓存
	/// </summary>
	public class TemplateOrderCache 
	{
		private string userSysId;
		private string cacheJson;
		private bool isNew;
		
		public string UserSysId
		{
			get
			{
			    return userSysId;
			}
			set
			{
				userSysId=value;
			}
		}

		public string CacheJson
		{
			get
			{
			    return cacheJson;
			}
			set
			{
				cacheJson=value;
			}
		}

		public bool IsNew
		{
			get
			{
			    return isNew;
			}
			set
			{
				isNew=value;
			}
		}

		/// <summary>
		/// 初始化当前实体类的并返回对应的XMLDOC
		/// </summary>
		public XmlDocument ToXML()
		{
			XmlDocument xmldoc = new XmlDocument();
			XmlDeclaration xmldecl;
			xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
			xmldoc.AppendChild(xmldecl);
			//创建根节点
			XmlElement xmlelem = xmldoc.CreateElement("", "root", "");
			xmldoc.AppendChild(xmlelem);

			XmlNode root = xmldoc.SelectSingleNode("/root");
			XMLHelper.CreateSingleElement(root, "UserSysId", this.UserSysId);
			XMLHelper.CreateSingleElement(root, "CacheJson", this.CacheJson);
			// The flag is written as 1 or 0, not as the bool text True or False.
			XMLHelper.CreateSingleElement(root, "IsNew", this.IsNew?"1":"0");
			return xmldoc;
		}
		
		/// <summary>
        /// 根据已有的XML字符串初始化当前实体类
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {  
                this.UserSysId = root.SelectSingleNode("UserSysId").InnerText;
                this.CacheJson = root.SelectSingleNode("CacheJson").InnerText;
                // Only the exact text 1 reads as true, so 0, True, an empty element or any other
                // text gives false without an error.
                this.IsNew = root.SelectSingleNode("IsNew").InnerText=="1"?true:false;
               
            }
            catch
            {
                // A missing root or missing child ends here. Properties assigned before the
                // failing line stay changed.
                throw (new Exception("使用XML初始化实体类失败"));
            }
            return true;
        }
	}
}

/*
 * Holds a link between a role and a subsystem as three ids and converts it to and from an XML
 * document with a single "root" element. ToXML writes each id as text, and InitByXML reads them
 * back by name with Convert.ToInt32 and Convert.ToDecimal. Any missing element or unparsable value
 * makes InitByXML throw one generic exception.
 */
using System;
using System.Xml;
using SelbeNo;
using ZYUtilTools;

namespace SelbeNo
{
	/// <summary>
	/// RoleSystem
	/// </summary>
	public class RoleSystem : IModel
    {
        #region Public Fileds

        decimal roleSysId;

        /// <summary>
        /// 系统角色Id
        /// </summary>
        public decimal RoleSysId
        {
            get { return roleSysId; }
            set { roleSysId = value; }
        }

        int roleId;

        /// <summary>
        /// 角色Id
        /// </summary>
        public int RoleId
        {
            get { return roleId; }
            set { roleId = value; }
        }

        decimal sysId;

        /// <summary>
        /// 子系统Id
        /// </summary>
        public decimal SysId
        {
            get { return sysId; }
            set { sysId = value; }
        }

        #endregion

        /// <summary>
        /// 根据xml初始化实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // Elements are found by name, so it does not matter that ToXML writes RoleId before
            // RoleSysId.
            XmlNode xn = xmldoc.SelectSingleNode("/root");
            try
            {
                // For string input, Convert parses with the current culture like int.Parse and
                // decimal.Parse, so empty or fractional text throws FormatException and is caught
                // below.
                this.RoleId = Convert.ToInt32(xn.SelectSingleNode("RoleId").InnerText);
                this.RoleSysId = Convert.ToDecimal(xn.SelectSingleNode("RoleSysId").InnerText);
                this.SysId = Convert.ToDecimal(xn.SelectSingleNode("SysId").InnerText);
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
        /// <summary>
        /// Writes integers and decimals with ToString() under the current culture, which InitByXML
        /// reads back with Convert.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmldecl);
            //出参
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = doc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "RoleId", RoleId.ToString());
            XMLHelper.CreateSingleElement(root, "RoleSysId", RoleSysId.ToString());
            XMLHelper.CreateSingleElement(root, "SysId", SysId.ToString());
            return doc;
        }
    }
}

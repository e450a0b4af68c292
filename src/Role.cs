/*
 * Holds a role's id, name, type and group id and converts them to and from a single-root XML
 * document. ToXML and InitByXML use the same four element names, so a document written by one can
 * be read by the other.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
	/// <summary>
	/// 设置角色
	/// </summary>
	public class Role : IModel
	{
		private int _roleId;
		private string _roleName;
		private string _roleType;
		private int _roleGroupId;

		public Role()
		{
		}

        public int RoleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        public string RoleName
        {
            get { return _roleName; }
            set { _roleName = value; }
        }
        public string RoleType
        {
            get { return _roleType; }
            set { _roleType = value; }
        }
        public int RoleGroupId
        {
            get { return _roleGroupId; }
            set { _roleGroupId = value; }
        }
        #region IModel成员

        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(dec);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));

            XmlNode rootNode = doc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(rootNode, "RoleId", RoleId.ToString());
            XMLHelper.CreateSingleElement(rootNode, "RoleName", RoleName);
            XMLHelper.CreateSingleElement(rootNode, "RoleType", RoleType);
            // RoleGroupId is written as decimal digits, so Int32.Parse in InitByXML accepts it.
            XMLHelper.CreateSingleElement(rootNode, "RoleGroupId", RoleGroupId.ToString());
            return doc;
        }

        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode rootNode = xmldoc.SelectSingleNode("/root");
            try
            {
                // RoleId is set before the other three, so if RoleGroupId is missing or not
                // numeric, the earlier values are already changed when the exception is thrown.
                RoleId = Int32.Parse(rootNode.SelectSingleNode("RoleId").InnerText);
                RoleName = rootNode.SelectSingleNode("RoleName").InnerText;
                RoleType = rootNode.SelectSingleNode("RoleType").InnerText;
                RoleGroupId = Int32.Parse(rootNode.SelectSingleNode("RoleGroupId").InnerText);
            }
            catch
            {
                // Missing elements and parse errors alike become this one Exception; the method
                // returns true on success.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
        #endregion
	}
}

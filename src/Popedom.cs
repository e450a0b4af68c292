/*
 * Describes one permission item that carries system and parent ids, a display order, flags and an
 * action, image and URL, and renders it in three ways. ToXML and InitByXML round-trip all fourteen
 * properties through a root element with one child per property, writing booleans as "1" or "0".
 * ToXMLNode turns the item into a toolbar item element whose attributes depend on DhtmlxType.
 * ToToolBarHTML turns it into a table cell whose click handler receives the item's id, URL and
 * name, each escaped by ToScriptAttr.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 权限分项实例类
    /// </summary>
    public class Popedom : IModel
    {
        #region 实体类初始化赋值

        #region 变量
        private Decimal popedomItemId;
        private String popedomName;
        private Decimal systemId;
        private Decimal parentId;
        private String popedomImg;
        private Boolean isInvalid;
        private String popedomAction;
        /// <summary>
        /// Chooses the branch in ToXMLNode and is part of the generated id. Only "buttonSelect",
        /// "button" and "separator" produce attributes.
        /// </summary>
        private String dhtmlxType;
        private Boolean isFastmenu;
        private Boolean isMenu;
        private Boolean isButton;
        private String memo;
        private int orderNo;
        private String popedomURL;
        #endregion

        #region 属性
        public Decimal PopedomItemId
        {
            get { return popedomItemId; }
            set { popedomItemId = value; }
        }

        /// <summary>
        /// 权限分项名称
        /// </summary>
        public String PopedomName
        {
            get { return popedomName; }
            set { popedomName = value; }
        }

        /// <summary>
        /// 所属系统
        /// </summary>
        public Decimal SystemId
        {
            get { return systemId; }
            set { systemId = value; }
        }

        /// <summary>
        /// 上级结点
        /// </summary>
        public Decimal ParentId
        {
            get { return parentId; }
            set { parentId = value; }
        }

        /// <summary>
        /// 图标路径
        /// </summary>
        public String PopedomImg
        {
            get { return popedomImg; }
            set { popedomImg = value; }
        }

        /// <summary>
        /// 失效性标识
        /// </summary>
        public Boolean IsInvalid
        {
            get { return isInvalid; }
            set { isInvalid = value; }
        }

        /// <summary>
        /// 权限URL
        /// </summary>
        public String PopedomAction
        {
            get { return popedomAction; }
            set { popedomAction = value; }
        }
        /// <summary>
        /// Dhtmlx类型
        /// </summary>
        public String DhtmlxType
        {
            get { return dhtmlxType; }
            set { dhtmlxType = value; }
        }

        /// <summary>
        /// 是否快捷菜单
        /// </summary>
        public Boolean IsFastmenu
        {
            get { return isFastmenu; }
            set { isFastmenu = value; }
        }

        /// <summary>
        /// 能不能显示成菜单
        /// </summary>
        public Boolean IsMenu
        {
            get { return isMenu; }
            set { isMenu = value; }
        }

        /// <summary>
        /// 能不能显示成按钮
        /// </summary>
        public Boolean IsButton
        {
            get { return isButton; }
            set { isButton = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public String Memo
        {
            get { return memo; }
            set { memo = value; }
        }

        /// <summary>
        /// 显示序号
        /// </summary>
        public int OrderNo
        {
            get { return orderNo; }
            set { orderNo = value; }
        }

        /// <summary>
        /// Written and read under the element name "PopedomUrl", not "PopedomURL". XPath matches
        /// names case-sensitively, so both methods must keep that exact spelling.
        /// </summary>
        public String PopedomURL
        {
            get { return popedomURL; }
            set { popedomURL = value; }
        }

        #endregion
        #endregion

        #region 构造器
        public Popedom()
		{
		}
        #endregion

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

            XMLHelper.CreateSingleElement(xmlroot, "PopedomItemId", this.PopedomItemId.ToString());
            XMLHelper.CreateSingleElement(xmlroot, "PopedomName", this.PopedomName);
            XMLHelper.CreateSingleElement(xmlroot, "SystemId", this.SystemId.ToString());
            XMLHelper.CreateSingleElement(xmlroot, "ParentId", this.ParentId.ToString());
            XMLHelper.CreateSingleElement(xmlroot, "PopedomImg", this.PopedomImg);
            // InitByXML treats any text other than exactly "1" as false, so "true" or " 1" would
            // read back as false.
            XMLHelper.CreateSingleElement(xmlroot, "IsInvalid", this.IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(xmlroot, "PopedomAction", this.PopedomAction);
            XMLHelper.CreateSingleElement(xmlroot, "DhtmlxType", this.DhtmlxType);
            XMLHelper.CreateSingleElement(xmlroot, "IsFastmenu", this.IsFastmenu ? "1" : "0");
            XMLHelper.CreateSingleElement(xmlroot, "IsMenu", this.IsMenu ? "1" : "0");
            XMLHelper.CreateSingleElement(xmlroot, "IsButton", this.IsButton ? "1" : "0");
            XMLHelper.CreateSingleElement(xmlroot, "Memo", this.Memo);
            XMLHelper.CreateSingleElement(xmlroot, "OrderNo", this.OrderNo.ToString());
            XMLHelper.CreateSingleElement(xmlroot, "PopedomUrl", this.PopedomURL);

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
                // A missing element, a misspelled element name or an unparsable number ends in the
                // generic exception below. Fields assigned before the failure keep their new
                // values, so the instance can be left half updated.
                this.PopedomItemId = Decimal.Parse(xmlroot.SelectSingleNode("PopedomItemId").InnerText);
                this.PopedomName = xmlroot.SelectSingleNode("PopedomName").InnerText;
                this.SystemId = Decimal.Parse(xmlroot.SelectSingleNode("SystemId").InnerText);
                this.ParentId = Decimal.Parse(xmlroot.SelectSingleNode("ParentId").InnerText);
                this.PopedomImg = xmlroot.SelectSingleNode("PopedomImg").InnerText;
                this.IsInvalid = xmlroot.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
                this.PopedomAction = xmlroot.SelectSingleNode("PopedomAction").InnerText;
                this.DhtmlxType = xmlroot.SelectSingleNode("DhtmlxType").InnerText;
                this.IsFastmenu = xmlroot.SelectSingleNode("IsFastmenu").InnerText == "1" ? true : false;
                this.IsMenu = xmlroot.SelectSingleNode("IsMenu").InnerText == "1" ? true : false;
                this.IsButton = xmlroot.SelectSingleNode("IsButton").InnerText == "1" ? true : false;
                this.Memo = xmlroot.SelectSingleNode("Memo").InnerText;
                this.OrderNo = Int32.Parse(xmlroot.SelectSingleNode("OrderNo").InnerText);
                this.PopedomURL = xmlroot.SelectSingleNode("PopedomUrl").InnerText;
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }

			return true;
		}
        #endregion

        /// <summary>
        /// Creates an item element in the caller's document without appending it anywhere. For
        /// DhtmlxType "button" and PopedomItemId 12, the id is "toolbar_button_12". Any other type,
        /// including null, matches no case and returns a bare item with no attributes.
        /// </summary>
        public XmlElement ToXMLNode(XmlDocument xmlobj)
        {
            string toolbarname = "toolbar";
            XmlElement ele = xmlobj.CreateElement("item");
            switch (this.DhtmlxType)
            {
                case "buttonSelect"://观看病历右键菜单等项目
                    // buttonSelect differs from button only in setting openAll and leaving out
                    // url. Both omit img when PopedomImg is null or empty.
                    ele.SetAttribute("id", toolbarname + "_" + this.DhtmlxType + "_" + this.PopedomItemId);
                    ele.SetAttribute("popedomid", this.PopedomItemId.ToString());//添加权限ID
                    ele.SetAttribute("type", this.DhtmlxType);
                    ele.SetAttribute("title", this.PopedomName);
                    ele.SetAttribute("text", this.PopedomName);
                    if (!string.IsNullOrEmpty(PopedomImg))
                    {
                        ele.SetAttribute("img", PopedomImg);
                    }
                    ele.SetAttribute("action", this.PopedomAction);
                    ele.SetAttribute("openAll", "true");
                    break;
                case "button":
                    ele.SetAttribute("id", toolbarname + "_" + this.DhtmlxType + "_" + this.PopedomItemId);
                    ele.SetAttribute("popedomid", this.PopedomItemId.ToString());//添加权限ID
                    ele.SetAttribute("type", this.DhtmlxType);
                    ele.SetAttribute("title", this.PopedomName);
                    ele.SetAttribute("text", this.PopedomName);
                    if (!string.IsNullOrEmpty(PopedomImg))
                    {
                        ele.SetAttribute("img", PopedomImg);
                    }
                    ele.SetAttribute("action", this.PopedomAction);
                    ele.SetAttribute("url", this.PopedomURL);
                    break;
                // A separator carries only id, popedomid and type, so its name, image and action
                // are ignored.
                case "separator":
                    ele.SetAttribute("id", toolbarname + "_" + this.DhtmlxType + "_" + this.PopedomItemId);
                    ele.SetAttribute("popedomid", this.PopedomItemId.ToString());//添加权限ID
                    ele.SetAttribute("type", this.DhtmlxType);
                    break;
            }
            return ele;
        }

        /// <summary>
        /// 构造单个的ToolBar功能
        /// </summary>
        /// <returns></returns>
        public String ToToolBarHTML()
        {
            // Builds one td whose onclick calls ToolBarClick with three single-quoted arguments:
            // the same toolbar_{type}_{id} string that ToXMLNode uses, then the URL, then the
            // name. The visible label goes through HtmlEncode alone, because it is element content
            // and not script.
            StringBuilder sb = new StringBuilder();
            sb.Append("<td  onmouseover=\"switchSelectCss(this)\" onmouseout=\"switchUnSelectCss(this)\" onclick =\"ToolBarClick('");
            sb.Append(ToScriptAttr("toolbar_" + this.DhtmlxType + "_" + this.PopedomItemId));
            sb.Append("','" + ToScriptAttr(this.PopedomURL) + "','" + ToScriptAttr(this.PopedomName) + "'");
            sb.Append(")\" class=\"mouser_out_td\">");
            sb.Append(WebUtility.HtmlEncode(this.PopedomName));
            sb.Append("</td>");
            return sb.ToString();
        }

        /// <summary>
        /// Escapes a value for a single-quoted JavaScript string that sits inside a double-quoted
        /// HTML attribute. The order matters: the browser decodes HTML entities in the attribute
        /// before the script runs, so the JavaScript escaping is done first and HTML encoding is
        /// applied last. For O'Neil, the loop gives O\'Neil, and encoding turns the quote into
        /// &amp;#39;, which the browser turns back into \' for the script.
        /// </summary>
        private static string ToScriptAttr(string s)
        {
            // A null value becomes an empty argument, so a missing URL or name still produces a
            // call with three quoted arguments.
            if (s == null) return string.Empty;
            StringBuilder js = new StringBuilder();
            foreach (char c in s)
            {
                if (c == '\\' || c == '\'' || c == '"') js.Append('\\').Append(c);
                else if (c < ' ' || c == '<' || c == '>' || c == '&') js.Append("\\u").Append(((int)c).ToString("x4"));
                else js.Append(c);
            }
            return WebUtility.HtmlEncode(js.ToString());
        }
    }
}

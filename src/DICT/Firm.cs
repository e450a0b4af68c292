/*
 * Describes one manufacturer dictionary entry: code, name, alias, void flag, two lookup codes and
 * a display order. It is built on AbstractDictStringId with the kind HisDictType.Firm. ToXML
 * writes the properties declared here as children of a new root element. InitByXML reads them back
 * by element name, parsing only IsInvalid and OrderNo and copying every other value as text.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo.DICT
{
    /// <summary>
    /// 厂商
    /// </summary>
   public class Firm:AbstractDictStringId
    {
        /// <summary>
        /// Only the dictionary kind reaches the base class here, so FirmId and FirmUnitName stay
        /// null until they are set.
        /// </summary>
        public Firm()
            : base(HisDictType.Firm)
        { }

        /// <summary>
        /// The id and name go to the base dictionary class and also set FirmId and FirmUnitName.
        /// </summary>
        public Firm(string id, string name)
            : base(HisDictType.Firm, id, name)
        { this.firmId = id; this.firmUnitName = name; }

        /// <summary>
        /// 厂商编码
        /// </summary>
       private string firmId;

        /// <summary>
        /// 厂商编码
        /// </summary>
       public string FirmId
       {
           get { return firmId; }
           set { firmId = value; }
       }

       /// <summary>
       /// 厂商名称
       /// </summary>
       private string firmUnitName;

       /// <summary>
       /// 厂商名称
       /// </summary>
       public string FirmUnitName
       {
           get { return firmUnitName; }
           set { firmUnitName = value; }
       }

       /// <summary>
       /// 厂商别名
       /// </summary>
       private string firmAliasName;

       /// <summary>
       /// 厂商别名
       /// </summary>
       public string FirmAliasName
       {
           get { return firmAliasName; }
           set { firmAliasName = value; }
       }

       /// <summary>
       /// 是否作废
       /// </summary>
       private bool isInvalid;

       /// <summary>
       /// 是否作废
       /// </summary>
       public bool IsInvalid
       {
           get { return isInvalid; }
           set { isInvalid = value; }
       }

       /// <summary>
       /// 助记符
       /// </summary>
       private string inputCode;

       /// <summary>
       /// 助记符
       /// </summary>
       public string InputCode
       {
           get { return inputCode; }
           set { inputCode = value; }
       }

       /// <summary>
       /// 五笔
       /// </summary>
       private string fullCode;

       /// <summary>
       /// 五笔
       /// </summary>
       public string FullCode
       {
           get { return fullCode; }
           set { fullCode = value; }
       }

       /// <summary>
       /// 显示顺序
       /// </summary>
       private int orderNo;

       /// <summary>
       /// 显示顺序
       /// </summary>
       public int OrderNo
       {
           get { return orderNo; }
           set { orderNo = value; }
       }
     

        /// <summary>
        /// 输出属性到xml
        /// </summary>
       public XmlDocument ToXML()
        {
            // Only properties declared in this class go into the document; the id and name passed
            // to the base constructor are not written separately.
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmldecl);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode rdata = doc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(rdata, "FirmId", this.FirmId);
            XMLHelper.CreateSingleElement(rdata, "FirmUnitName", this.FirmUnitName);
            XMLHelper.CreateSingleElement(rdata, "FirmAliasName", this.FirmAliasName);
            // IsInvalid becomes 1 or 0 to match the comparison with the text 1 in InitByXML.
            XMLHelper.CreateSingleElement(rdata, "IsInvalid", this.IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(rdata, "InputCode", this.InputCode);
            XMLHelper.CreateSingleElement(rdata, "FullCode", this.FullCode);
            // OrderNo is the only number written and uses the current culture's integer format, so
            // 12 is written as 12.
            XMLHelper.CreateSingleElement(rdata, "OrderNo", this.OrderNo.ToString());
           return doc;
       }

       /// <summary>
       /// 用XML装载属性
       /// </summary>
       /// <param name="xmldoc"></param>
       /// <returns></returns>
       public bool InitByXML(XmlDocument xmldoc)
       {
           // A null xmldoc throws here, before the try, and is not wrapped. A missing root leaves
           // rdata null, which then fails inside the try on the next read.
           XmlNode rdata = xmldoc.SelectSingleNode("/root");
           try
           {
               // FirmId and FirmUnitName are set only through these properties; nothing here
               // passes the new code or name to the base class.
               this.FirmId = rdata.SelectSingleNode("FirmId").InnerText;
               this.FirmUnitName = rdata.SelectSingleNode("FirmUnitName").InnerText;
               this.FirmAliasName = rdata.SelectSingleNode("FirmAliasName").InnerText;
               // Any text other than exactly 1, such as true or an empty element, gives false.
               this.IsInvalid = rdata.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
               this.InputCode = rdata.SelectSingleNode("InputCode").InnerText;
               this.FullCode = rdata.SelectSingleNode("FullCode").InnerText;
               // Empty or non-integer text, such as 2.5, makes int.Parse throw, and the catch
               // below turns that into the generic exception.
               this.OrderNo = int.Parse(rdata.SelectSingleNode("OrderNo").InnerText);
           }
           catch
           {
               // The original exception is replaced, so callers see only this message. Properties
               // assigned before the failure keep their new values.
               throw new Exception("使用XML初始化实体类失败");

           }
           return true;
       }
    }
}

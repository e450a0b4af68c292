/*
 * Records one settlement invalidation and converts it to and from a root-element XML document. The
 * record holds the settlement id, the time, the operator and the operator's department. The time
 * is written and parsed with the fixed pattern yyyy-MM-dd HH:mm:ss, so fractions of a second are
 * lost in a round trip.
 */
using ZYUtilTools;
using System;
using System.Xml;

namespace SelbeNo
{
    /// <summary>
    /// 结算作废记录
    /// </summary>
   public  class SettleInvalidRecord
    {
        /// <summary>
        /// A decimal id carried through XML with ToString and decimal.Parse.
        /// </summary>
        private decimal autoId;
        /// <summary>
        /// 结算id
        /// </summary>
        private decimal settleId;
        /// <summary>
        /// 作废时间
        /// </summary>
        private DateTime invalidTime;
        /// <summary>
        /// 操作员id
        /// </summary>
        private string operatorId;
        /// <summary>
        /// 操作员所在科室id
        /// </summary>
        private string operatorDeptId;

       /// <summary>
       /// Plain field accessors; nothing is validated.
       /// </summary>
       public decimal AutoId
       {
           get
           {
               return autoId;
           }
           set
           {
               autoId = value;
           }
       }
       public decimal SettleId
       {
           get
           {
               return settleId;
           }
           set
           {
               settleId = value;
           }
       }
       public DateTime InvalidTime
       {
           get
           {
               return invalidTime;
           }
           set
           {
               invalidTime = value;
           }
       }
       public string OperatorId
       {
           get
           {
               return operatorId;
           }
           set
           {
               operatorId = value;
           }
       }
       public string OperatorDeptId
       {
           get
           {
               return operatorDeptId;
           }
           set
           {
               operatorDeptId = value;
           }
       }

       /// <summary>
       /// Each call builds a new document; InitByXML looks elements up by name, so the order
       /// written here does not matter to it.
       /// </summary>
       public XmlDocument ToXML()
       {
           XmlDocument xml = new XmlDocument();
           XmlDeclaration dec = xml.CreateXmlDeclaration("1.0", "utf-8", null);
           xml.AppendChild(dec);
           xml.AppendChild(xml.CreateNode(XmlNodeType.Element, "root", null));
           XmlNode root = xml.SelectSingleNode("/root");
           XMLHelper.CreateSingleElement(root, "AutoId", this.AutoId.ToString());
           XMLHelper.CreateSingleElement(root, "SettleId", this.SettleId.ToString());
           // Must use the same pattern as the ParseExact call in InitByXML.
           XMLHelper.CreateSingleElement(root, "InvalidTime", this.InvalidTime.ToString("yyyy-MM-dd HH:mm:ss"));
           XMLHelper.CreateSingleElement(root, "OperatorId", this.OperatorId);
           XMLHelper.CreateSingleElement(root, "OperatorDeptId", this.OperatorDeptId);
           return xml;
       }

       /// <summary>
       /// Returns true on success and otherwise throws one fixed-message exception; properties set
       /// before a failing element keep their new values.
       /// </summary>
       public bool InitByXML(XmlDocument xmldoc)
       {
           XmlNode root = xmldoc.SelectSingleNode("/root");
           try
           {
               this.AutoId = decimal.Parse(root.SelectSingleNode("AutoId").InnerText);
               this.SettleId = decimal.Parse(root.SelectSingleNode("SettleId").InnerText);
               // ParseExact rejects any text that does not follow exactly this pattern.
               this.InvalidTime = DateTime.ParseExact(root.SelectSingleNode("InvalidTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
               this.OperatorId = root.SelectSingleNode("OperatorId").InnerText;
               this.OperatorDeptId = root.SelectSingleNode("OperatorDeptId").InnerText;
           }
           catch 
           {
               throw new Exception("使用XML初始化实体类失败");
           }
           return true;
       }
    }
}

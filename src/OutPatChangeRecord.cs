/*
 * Records one change made to an outpatient's details: the operator, the time, the patient, the
 * kind of action, the values before and after, and a reason. The record is converted to and from a
 * flat XML document. ToXML writes one child per property under a root element, and InitByXML reads
 * the same element names back. The number and time formats used by the two methods must match.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 病人信息修改记录实体类
    /// </summary>
    public class OutPatChangeRecord
    {
        private decimal logId;
        /// <summary>
        /// ID
        /// </summary>
        public decimal LogId
        {
            get { return logId; }
            set { logId = value; }
        }
        /// <summary>
        /// Stored as a decimal, so unlike the text OperatorId in OrderTrack it is formatted with
        /// ToString on write and must parse as a number on read.
        /// </summary>
        private decimal operatorID;
        /// <summary>
        /// 操作员ID
        /// </summary>
        public decimal OperatorId
        {
            get { return operatorID; }
            set { operatorID = value; }
        }
        private DateTime changeTime;
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime ChangeTime
        {
            get { return changeTime; }
            set { changeTime = value; }
        }
        private decimal outpatid;
        /// <summary>
        /// 病人id
        /// </summary>
        public decimal OutpatId
        {
            get { return outpatid; }
            set { outpatid = value; }
        }
        private string action;
        /// <summary>
        /// 操作类型
        /// </summary>
        public string Action
        {
            get { return action; }
            set { action = value; }
        }
        private string oldValue;
        /// <summary>
        /// 修改前值
        /// </summary>
        public string OldValue
        {
            get { return oldValue; }
            set { oldValue = value; }
        }
        private string newValue;
        /// <summary>
        /// 修改后值
        /// </summary>
        public string NewValue
        {
            get { return newValue; }
            set { newValue = value; }
        }
        private string mark;
        /// <summary>
        /// 备用
        /// </summary>
        public string Mark
        {
            get { return mark; }
            set { mark = value; }
        }
        private string reason;
        /// <summary>
        /// 修改原因
        /// </summary>
        public string Reason
        {
            get { return reason; }
            set { reason = value; }
        }

        #region 初始化方法

        public XmlDocument ToXML()
        {
            // A new document with a version 1.0, utf-8 declaration and a root element is built on
            // every call; root is looked up by path so the helper can add children to it.
            XmlDocument doc = new XmlDocument();
            XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(dec);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode rootNode = doc.SelectSingleNode("/root");



            XMLHelper.CreateSingleElement(rootNode, "LogId", LogId.ToString());
            XMLHelper.CreateSingleElement(rootNode, "OperatorId", OperatorId.ToString());
            // The time keeps whole seconds only, in the pattern InitByXML parses exactly, so
            // sub-second parts are lost on a round trip.
            XMLHelper.CreateSingleElement(rootNode, "ChangeTime", ChangeTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootNode, "OutpatId", OutpatId.ToString());
            XMLHelper.CreateSingleElement(rootNode, "Action", Action);
            XMLHelper.CreateSingleElement(rootNode, "OldValue", OldValue);
            XMLHelper.CreateSingleElement(rootNode, "NewValue", NewValue);
            XMLHelper.CreateSingleElement(rootNode, "Mark", Mark);
            XMLHelper.CreateSingleElement(rootNode, "Reason", Reason);

            return doc;
        }
        public bool InitByXML(XmlDocument xmldoc)
        {
            // With no root element this is null, and the first read inside the try throws and is
            // reported by the generic exception below.
            XmlNode rootNode = xmldoc.SelectSingleNode("/root");
            try
            {
                // Each element must exist and hold valid text. A missing element or non-numeric
                // LogId, OperatorId or OutpatId throws, and the fields assigned before it keep
                // their new values.
                this.LogId = decimal.Parse(rootNode.SelectSingleNode("LogId").InnerText);
                this.OperatorId = decimal.Parse(rootNode.SelectSingleNode("OperatorId").InnerText);
                this.ChangeTime = DateTime.ParseExact(rootNode.SelectSingleNode("ChangeTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.OutpatId = decimal.Parse(rootNode.SelectSingleNode("OutpatId").InnerText);
                // Action, OldValue, NewValue, Mark and Reason are copied as raw text, so empty
                // elements give empty strings rather than errors.
                this.Action = rootNode.SelectSingleNode("Action").InnerText;
                this.OldValue = rootNode.SelectSingleNode("OldValue").InnerText;
                this.NewValue = rootNode.SelectSingleNode("NewValue").InnerText;
                this.Mark = rootNode.SelectSingleNode("Mark").InnerText;
                this.Reason = rootNode.SelectSingleNode("Reason").InnerText;
            }
            catch (Exception ex)
            {
                // All failures become a plain Exception with this fixed message and no inner
                // exception.
                throw new Exception("使用XML初始化实体类失败");
            }

            // The method returns true only after every field has parsed; otherwise it throws, so
            // false is never returned.
            return true;
        }
        #endregion


    }
}

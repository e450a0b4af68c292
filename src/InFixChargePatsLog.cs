/*
 * Holds one row of the timed-charging patient detail record as six stored values and converts it
 * to and from a flat XML document. ToXML writes a root element with one child per property, named
 * after that property. InitByXML reads the same names back, so a document written by ToXML on one
 * instance can restore another under the same culture settings. The two methods share no state
 * beyond the properties.
 */
using System;

namespace SelbeNo
{
    /// <summary>
    /// 开启定时计费的病人明细信息表
    /// </summary>
    public class InFixChargePatsLog
    {
        #region Model
        /// <summary>
        /// Fields start at 0 and DateTime.MinValue, and an unset date written by ToXML parses back
        /// to DateTime.MinValue.
        /// </summary>
        private decimal _patinhosid;
        private decimal _inpatid;
        private decimal _inbillid;
        private DateTime _chargedate;
        private DateTime _createtime;
        private decimal _autoid;
        public decimal PatInHosId
        {
            set { _patinhosid = value; }
            get { return _patinhosid; }
        }
        /// <summary>
        /// 病人编号
        /// </summary>
        public decimal InPatId
        {
            set { _inpatid = value; }
            get { return _inpatid; }
        }
        /// <summary>
        /// 分组账单流水号
        /// </summary>
        public decimal InBillId
        {
            set { _inbillid = value; }
            get { return _inbillid; }
        }
        /// <summary>
        /// 计费日期 
        /// </summary>
        public DateTime ChargeDate
        {
            set { _chargedate = value; }
            get { return _chargedate; }
        }
        /// <summary>
        /// 生成时间
        /// </summary>
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        /// <summary>
        /// 自增列ID
        /// </summary>
        public decimal AutoId
        {
            set { _autoid = value; }
            get { return _autoid; }
        }

        #endregion Model
        /// <summary>
        /// XML序列化
        /// </summary>
        public System.Xml.XmlDocument ToXML()
        {
            System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
            System.Xml.XmlDeclaration xdecl;
            xdecl = xdoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xdoc.AppendChild(xdecl);
            // The root element is appended before the /root lookup so that the lookup finds it and
            // every property element becomes its child.
            xdoc.AppendChild(xdoc.CreateNode(System.Xml.XmlNodeType.Element, "root", null));
            System.Xml.XmlNode rootNode = xdoc.SelectSingleNode("/root");
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "PatInHosId", this.PatInHosId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "InPatId", this.InPatId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "InBillId", this.InBillId.ToString());
            // The fixed pattern keeps whole seconds only, so any fractional seconds of ChargeDate
            // and CreateTime are dropped on a round trip.
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "ChargeDate", this.ChargeDate.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "AutoId", this.AutoId.ToString());
            return xdoc;
        }
        /// <summary>
        /// XML的载入
        /// </summary>
        public bool InitByXML(System.Xml.XmlDocument xmldoc)
        {
            // A document without a root element leaves rootNode null; the first lookup inside the
            // try then throws and is reported like any parse error.
            System.Xml.XmlNode rootNode = xmldoc.SelectSingleNode("/root");
            try
            {
                // Each element must exist and parse. A missing node or bad text throws, and
                // properties assigned before that point keep their new values.
                this.PatInHosId = decimal.Parse(rootNode.SelectSingleNode("PatInHosId").InnerText);
                this.InPatId = decimal.Parse(rootNode.SelectSingleNode("InPatId").InnerText);
                this.InBillId = decimal.Parse(rootNode.SelectSingleNode("InBillId").InnerText);
                this.ChargeDate = DateTime.ParseExact(rootNode.SelectSingleNode("ChargeDate").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.CreateTime = DateTime.ParseExact(rootNode.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.AutoId = decimal.Parse(rootNode.SelectSingleNode("AutoId").InnerText);
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            // Reached only when every property parsed, so the method never returns false.
            return true;
        }
    }
}

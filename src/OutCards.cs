/*
 * Outpatient card record (ids, hospital, card number, account link, type and status) that converts
 * its seven properties to and from a flat XML document under root. It implements no interface
 * here, and ToXML and InitByXML share element names so they work as a pair. The decimal ids and
 * int codes are written with ToString and read back with the matching Parse in the current
 * culture.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo {
    /// <summary>
    /// No constructor is declared, so new instances start with zero ids and codes and null strings.
    /// </summary>
    public class OutCards {
        private decimal _outcardid;
        private string _hospitalid;
        private decimal _outpatid;
        private string _outcardno;
        private decimal _pataccountid;
        private int _cardtype;
        private int _cardstatus;

        /// <summary>
        /// 标识ID
        /// </summary>
        public decimal OutCardId {
            set { this._outcardid = value; }
            get { return this._outcardid; }
        }
        /// <summary>
        /// 院区代码
        /// </summary>
        public string HospitalId {
            set { this._hospitalid = value; }
            get { return this._hospitalid; }
        }
        /// <summary>
        /// 病人ID
        /// </summary>
        public decimal OutPatId {
            set { this._outpatid = value; }
            get { return this._outpatid; }
        }
        /// <summary>
        /// 就诊卡号
        /// </summary>
        public string OutCardNo {
            set { this._outcardno = value; }
            get { return this._outcardno; }
        }
        /// <summary>
        /// 病人账户标识
        /// </summary>
        public decimal PatAccountId {
            set { this._pataccountid = value; }
            get { return this._pataccountid; }
        }
        /// <summary>
        /// 就诊卡类型
        /// </summary>
        public int CardType {
            // CardType and CardStatus are plain ints; no range is checked here or when they are
            // read from XML.
            set { this._cardtype = value; }
            get { return this._cardtype; }
        }
        /// <summary>
        /// 就诊卡状态
        /// </summary>
        public int CardStatus {
            set { this._cardstatus = value; }
            get { return this._cardstatus; }
        }


        #region XML转换
        /// <summary>
        /// 将当前记录转化为XmlDocument格式数据
        /// </summary>
        public XmlDocument ToXML() {
            // Each call builds a fresh document: the declaration, one root element, then one child
            // per property in declaration order.
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "OutCardId", this.OutCardId.ToString());
            XMLHelper.CreateSingleElement(root, "HospitalId", this.HospitalId);
            XMLHelper.CreateSingleElement(root, "OutPatId", this.OutPatId.ToString());
            XMLHelper.CreateSingleElement(root, "OutCardNo", this.OutCardNo);
            XMLHelper.CreateSingleElement(root, "PatAccountId", this.PatAccountId.ToString());
            XMLHelper.CreateSingleElement(root, "CardType", this.CardType.ToString());
            XMLHelper.CreateSingleElement(root, "CardStatus", this.CardStatus.ToString());
            return xmldoc;
        }

        public bool InitByXML(XmlDocument xmldoc) {
            // A null document throws here, outside the try; a missing root fails at the first
            // child lookup inside the try.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try {
                // A missing element gives a null node, so reading InnerText throws; like a bad
                // number, this is caught and rethrown below. Properties assigned before the
                // failure keep their new values.
                this.OutCardId = decimal.Parse(root.SelectSingleNode("OutCardId").InnerText);
                // String properties take the element text as it is, so an empty element gives an
                // empty string, not null.
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
                this.OutPatId = decimal.Parse(root.SelectSingleNode("OutPatId").InnerText);
                this.OutCardNo = root.SelectSingleNode("OutCardNo").InnerText;
                this.PatAccountId = decimal.Parse(root.SelectSingleNode("PatAccountId").InnerText);
                this.CardType = int.Parse(root.SelectSingleNode("CardType").InnerText);
                this.CardStatus = int.Parse(root.SelectSingleNode("CardStatus").InnerText);
            } catch {
                // The replacement Exception carries only a fixed message and no inner exception;
                // without a failure the method returns true.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
        #endregion
    }
}

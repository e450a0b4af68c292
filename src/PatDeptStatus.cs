/*
 * Semi-real-time patient status snapshot: an in-hospital id, bill and order status codes, and the
 * initial and current department and ward. ToXML writes the seven values as text children of root,
 * and InitByXML reads them back by name. It names no base class or interface but uses the same
 * document shape as the other models.
 */
using System;
using ZYUtilTools;
using System.Xml;

namespace SelbeNo
{
    /// <summary>
    /// 患者半实时状态实体
    /// </summary>
    public class PatDeptStatus
    {
        private decimal patInHosId;
        /// <summary>
        /// The status fields are plain integers with no range check here, so any value that
        /// int.Parse accepts round-trips.
        /// </summary>
        private int patBillStatus;
        private int patOrderStatus;
        /// <summary>
        /// Department and ward values are strings and are copied as text with no parsing, so an
        /// empty element loads as an empty string.
        /// </summary>
        private string patInDept;
        private string patLastDept;
        private string patInWard;
        private string patLastWard;

        /// <summary>
        /// 患者在院编号
        /// </summary>
        public decimal PatInHosId
        {
            get { return this.patInHosId; }
            set { this.patInHosId = value; }
        }

        /// <summary>
        /// 患者账目状态
        /// </summary>
        public int PatBillStatus
        {
            get { return this.patBillStatus; }
            set { this.patBillStatus = value; }
        }

        /// <summary>
        /// 患者医嘱状态
        /// </summary>
        public int PatOrderStatus
        {
            get { return this.patOrderStatus; }
            set { this.patOrderStatus = value; }
        }

        /// <summary>
        /// 初始科室
        /// </summary>
        public string PatInDept
        {
            get { return this.patInDept; }
            set { this.patInDept = value; }
        }

        /// <summary>
        /// 当前科室
        /// </summary>
        public string PatLastDept
        {
            get { return this.patLastDept; }
            set { this.patLastDept = value; }
        }

        /// <summary>
        /// 初始病区
        /// </summary>
        public string PatInWard
        {
            get { return this.patInWard; }
            set { this.patInWard = value; }
        }

        /// <summary>
        /// 当前病区
        /// </summary>
        public string PatLastWard
        {
            get { return this.patLastWard; }
            set { this.patLastWard = value; }
        }


        /// <summary>
        /// Builds the same root-and-children layout as the other models. The decimal id is written
        /// with ToString, so its scale, as in 100.0, is kept.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new System.Xml.XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl); XmlNode root = xmldoc.CreateNode(XmlNodeType.Element, "root", null);
            xmldoc.AppendChild(root);
            XmlNode xn = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(xn, "PatInHosId", this.PatInHosId.ToString());
            XMLHelper.CreateSingleElement(xn, "PatBillStatus", this.PatBillStatus.ToString());
            XMLHelper.CreateSingleElement(xn, "PatOrderStatus", this.PatOrderStatus.ToString());
            XMLHelper.CreateSingleElement(xn, "PatInDept", this.PatInDept);
            XMLHelper.CreateSingleElement(xn, "PatLastDept", this.PatLastDept);
            XMLHelper.CreateSingleElement(xn, "PatInWard", this.PatInWard);
            XMLHelper.CreateSingleElement(xn, "PatLastWard", this.PatLastWard);
            return xmldoc;
        }

        /// <summary>
        /// Numeric elements are read first, so a bad PatInHosId or status aborts before any
        /// department or ward changes. A missing element anywhere throws inside the try and is
        /// rethrown as the generic exception, and success always returns true.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode xn = xmldoc.SelectSingleNode("/root");
            try
            {
                // PatInHosId uses decimal.Parse, so "1001" and "1001.0" both load, while empty
                // text throws.
                this.PatInHosId = decimal.Parse(xn.SelectSingleNode("PatInHosId").InnerText);
                this.PatBillStatus = int.Parse(xn.SelectSingleNode("PatBillStatus").InnerText);
                this.PatOrderStatus = int.Parse(xn.SelectSingleNode("PatOrderStatus").InnerText);
                this.PatInDept = xn.SelectSingleNode("PatInDept").InnerText;
                this.PatLastDept = xn.SelectSingleNode("PatLastDept").InnerText;
                this.PatInWard = xn.SelectSingleNode("PatInWard").InnerText;
                this.PatLastWard = xn.SelectSingleNode("PatLastWard").InnerText;
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

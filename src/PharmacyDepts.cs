/*
 * Holds one department entry for a combined pharmacy, with a validity flag, an active window, a
 * sort order and a type code, and converts it to and from a flat XML document. ToXML writes the
 * department code, flag, times and sort order as child elements of a root element. InitByXML reads
 * those same elements back, using a matching time pattern and the 1/0 flag encoding.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 组合药房对应的科室实体类
    /// </summary>
    public class PharmacyDepts
    {
        private string deptID;
        /// <summary>
        /// 科室编码
        /// </summary>
        public string DeptId
        {
            get { return deptID; }
            set { deptID = value; }
        }


        /// <summary>
        /// The property name and its description point in opposite directions. The code only
        /// round-trips the stored value as 1 or 0.
        /// </summary>
        private bool isInvalid;
        /// <summary>
        /// 是否有效
        /// </summary>
        public bool IsInvalid
        {
            get { return isInvalid; }
            set { isInvalid = value; }
        }


        private DateTime startTime;
        /// <summary>
        /// 生效时间
        /// </summary>
        public DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }


        private DateTime stopTime;
        /// <summary>
        /// 停用时间
        /// </summary>
        public DateTime StopTime
        {
            get { return stopTime; }
            set { stopTime = value; }
        }


        private int orderNo;
        /// <summary>
        /// 排序号
        /// </summary>
        public int OrderNo
        {
            get { return orderNo; }
            set { orderNo = value; }
        }


        private int priceType;
        /// <summary>
        /// 是否记账
        /// </summary>
        public int PriceType
        {
            get { return priceType; }
            set { priceType = value; }
        }

        #region 初始化方法

        public XmlDocument ToXML()
        {
            // Every call builds a new document with a version 1.0, utf-8 declaration and a root
            // element, which is fetched by path so children can be appended.
            XmlDocument doc = new XmlDocument();
            XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(dec);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode rootNode = doc.SelectSingleNode("/root");



            XMLHelper.CreateSingleElement(rootNode, "DeptId", DeptId);
            // Only the exact text 1 reads back as true in InitByXML, so anything else, including
            // true, becomes false.
            XMLHelper.CreateSingleElement(rootNode, "IsInvalid", IsInvalid ? "1" : "0");
            // Start and stop times keep whole seconds in the pattern InitByXML expects; fractional
            // seconds are dropped.
            XMLHelper.CreateSingleElement(rootNode, "StartTime", StartTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootNode, "StopTime", StopTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootNode, "OrderNo", OrderNo.ToString());

            return doc;
        }
        public bool InitByXML(XmlDocument xmldoc)
        {
            // If the document has no root element this is null, and the first access inside the
            // try throws.
            XmlNode rootNode = xmldoc.SelectSingleNode("/root");

            try
            {
                // A missing element, a mismatched time, or a non-integer OrderNo throws. Fields
                // set before that point keep their new values.
                this.DeptId = rootNode.SelectSingleNode("DeptId").InnerText;
                this.IsInvalid = rootNode.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
                this.StartTime = DateTime.ParseExact(rootNode.SelectSingleNode("StartTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.StopTime = DateTime.ParseExact(rootNode.SelectSingleNode("StopTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.OrderNo = int.Parse(rootNode.SelectSingleNode("OrderNo").InnerText);
            }
            catch (Exception ex)
            {
                // Every failure is replaced by this plain Exception with a fixed message and no
                // inner exception.
                throw new Exception("使用XML初始化实体类失败");
            }

            // Reached only after all five reads succeed, so the result is true or an exception.
            return true;
        }
        #endregion


    }
}

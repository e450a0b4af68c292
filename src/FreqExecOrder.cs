/*
 * Holds one entry of a frequency schedule as five integers and converts it to and from an XML
 * document whose root has one element per property. InitByXML reads back the names that ToXML
 * writes and parses each with int.Parse. It throws one generic exception if an element is missing
 * or its text is not a whole number within int range.
 */
using System;
using System.Xml;
using ZYUtilTools;
namespace SelbeNo{
    /// <summary>
    /// Setters accept any int, including zero and negatives; nothing ties NextFrenqOrderId to an
    /// existing FrenqOrderId.
    /// </summary>
    public class FreqExecOrder
    {
        int frenqOrderId;

        /// <summary>
        /// 单内序号
        /// </summary>
        public int FrenqOrderId
        {
            get { return frenqOrderId; }
            set { frenqOrderId = value; }
        }

        int frequencyId;

        /// <summary>
        /// 频次编码
        /// </summary>
        public int FrequencyId
        {
            get { return frequencyId; }
            set { frequencyId = value; }
        }

        int frenqCount;

        /// <summary>
        /// 执行次数
        /// </summary>
        public int FrenqCount
        {
            get { return frenqCount; }
            set { frenqCount = value; }
        }

        int frenqInterval;

        /// <summary>
        /// 执行间隔时间
        /// </summary>
        public int FrenqInterval
        {
            get { return frenqInterval; }
            set { frenqInterval = value; }
        }

        int nextFrenqOrderId;

        /// <summary>
        /// 下次执行对应单内频次序号
        /// </summary>
        public int NextFrenqOrderId
        {
            get { return nextFrenqOrderId; }
            set { nextFrenqOrderId = value; }
        }
        /// <summary>
        /// Integers are written with ToString(), so a negative value keeps its minus sign and reads
        /// back unchanged.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmldecl);
            //出参
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = doc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "FrenqOrderId", FrenqOrderId.ToString());
            XMLHelper.CreateSingleElement(root, "FrequencyId", FrequencyId.ToString());
            XMLHelper.CreateSingleElement(root, "FrenqCount", FrenqCount.ToString());
            XMLHelper.CreateSingleElement(root, "FrenqInterval", FrenqInterval.ToString());
            XMLHelper.CreateSingleElement(root, "NextFrenqOrderId", NextFrenqOrderId.ToString());
            return doc;
        }
        /// <summary>
        /// 根据xml初始化实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A missing root leaves xn null, and the first lookup inside the try then throws and
            // is caught.
            XmlNode xn = xmldoc.SelectSingleNode("/root");
            try
            {
                // int.Parse rejects fractions and out-of-range text; for example, "2.0" or
                // "3000000000" both throw, and properties assigned before that point keep their
                // new values.
                this.FrenqOrderId = int.Parse(xn.SelectSingleNode("FrenqOrderId").InnerText);
                this.FrequencyId = int.Parse(xn.SelectSingleNode("FrequencyId").InnerText);
                this.FrenqCount = int.Parse(xn.SelectSingleNode("FrenqCount").InnerText);
                this.FrenqInterval = int.Parse(xn.SelectSingleNode("FrenqInterval").InnerText);
                this.NextFrenqOrderId = int.Parse(xn.SelectSingleNode("NextFrenqOrderId").InnerText);
            }
            catch
            {
                // Each failure, whatever its cause, surfaces as this single exception type and
                // message.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

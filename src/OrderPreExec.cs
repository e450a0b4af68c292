/*
 * Holds one pre-execution record for an order: three decimal ids, two timestamps, a same-day
 * sequence number and a hospital id. It converts the record to and from an XML document with one
 * child element per property under root. ToXML writes decimals and the integer with ToString and
 * both times as year-month-day plus time to the second. InitByXML reads the same element names
 * back with the matching parse calls. The only state is the instance fields.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 医嘱预执行
    /// </summary>
    public class OrderPreExec
    {
        #region 模型对象
        /// <value>OrderExecId</value>
        public decimal OrderExecId
        {
            get { return _orderexecid; }
            set { _orderexecid = value; }
        }

        /// <summary>
        /// 医嘱ID
        /// </summary>
        /// <value>OrderMainId</value>
        public decimal OrderMainId
        {
            get { return _ordermainid; }
            set { _ordermainid = value; }
        }

        /// <value>InOrderId</value>
        public decimal InOrderId
        {
            get { return _inorderid; }
            set { _inorderid = value; }
        }

        /// <summary>
        /// 预执行时间
        /// </summary>
        /// <value>PreExeTime</value>
        public DateTime PreExeTime
        {
            get { return _preexetime; }
            set { _preexetime = value; }
        }

        /// <summary>
        /// 产生时间
        /// </summary>
        /// <value>CreateTime</value>
        public DateTime CreateTime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }

        /// <summary>
        /// 当日医嘱执行序号
        /// </summary>
        /// <value>ExecOrderNoToday</value>
        public int ExecOrderNoToday
        {
            get { return _execordernotoday; }
            set { _execordernotoday = value; }
        }

        /// <value>HospitalId</value>
        public string HospitalId
        {
            get { return _hospitalid; }
            set { _hospitalid = value; }
        }
        #endregion

        #region XML序列化相关

        /// <summary>
        /// 使用预留XML模块初始化实体类
        /// </summary>
        /// <param name="xmldoc">写有模型内容的XML</param>
        /// <returns>初始化标记，成功为true</returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A null document throws here, outside the try. A missing root element yields null,
            // and the first child lookup below then throws and is caught.
            XmlNode xn = xmldoc.SelectSingleNode("/root");// 创建根节点
            try
            {
                // The three ids are parsed as decimals in the current culture. For example,
                // "100234" gives 100234, while an empty element throws.
                OrderExecId = decimal.Parse(xn.SelectSingleNode("OrderExecId").InnerText);
                OrderMainId = decimal.Parse(xn.SelectSingleNode("OrderMainId").InnerText);
                InOrderId = decimal.Parse(xn.SelectSingleNode("InOrderId").InnerText);
                // Both times must match the pattern exactly, including seconds. Text such as a
                // date with no time part throws and ends in the generic exception.
                PreExeTime = DateTime.ParseExact(xn.SelectSingleNode("PreExeTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                CreateTime = DateTime.ParseExact(xn.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                ExecOrderNoToday = int.Parse(xn.SelectSingleNode("ExecOrderNoToday").InnerText);
                // HospitalId is taken as raw text last, so any earlier parse failure means it
                // keeps its previous value.
                HospitalId = xn.SelectSingleNode("HospitalId").InnerText;
            }
            catch (Exception)
            {
                // The cause is discarded, and properties already assigned before the failure are
                // not restored.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }

        /// <summary>
        /// 使用预留XML模块生成模型对应XmlDocument
        /// </summary>
        /// <returns>生成的XML</returns>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);

            // 创建根节点
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));

            XmlNode rootNode = xmldoc.SelectSingleNode("/root");
            // Decimal ids are written in the current culture's default format so that
            // decimal.Parse can read them back.
            XMLHelper.CreateSingleElement(rootNode, "OrderExecId", OrderExecId.ToString());
            XMLHelper.CreateSingleElement(rootNode, "OrderMainId", OrderMainId.ToString());
            XMLHelper.CreateSingleElement(rootNode, "InOrderId", InOrderId.ToString());
            // Only whole seconds are kept, so a time with milliseconds comes back slightly earlier
            // after InitByXML.
            XMLHelper.CreateSingleElement(rootNode, "PreExeTime", PreExeTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootNode, "CreateTime", CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(rootNode, "ExecOrderNoToday", ExecOrderNoToday.ToString());
            XMLHelper.CreateSingleElement(rootNode, "HospitalId", HospitalId);

            return xmldoc;
        }

        #endregion

        #region 字段声明
        /// <summary>
        /// Backing fields; DateTime fields start as DateTime.MinValue, and strings start as null
        /// until set.
        /// </summary>
        private decimal _orderexecid;
        private decimal _ordermainid;
        private decimal _inorderid;
        private DateTime _preexetime;
        private DateTime _createtime;
        private int _execordernotoday;
        private string _hospitalid;



        #endregion
    }
}

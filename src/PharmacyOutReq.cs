/*
 * Describes one pharmacy issue line (record ids, pharmacy, invoice, stock item, quantity, price
 * and order) and converts it to and from a flat XML document under "root". Most properties wrap
 * private fields with no checks, so any value, including zero or a negative quantity, is stored as
 * given. ToXML and InitByXML agree on every element name, and DrugProduceId travels under the name
 * "StockId". IsNeedToReduceVirtualStore is not part of the XML, so ToXML does not send it and
 * InitByXML leaves it unchanged.
 */
using System;
using ZYUtilTools;
using System.Xml;

namespace SelbeNo
{
    /// <summary>
    /// 药剂出库处理类
    /// </summary>
    public class PharmacyOutReq
    {   
        /// <summary>
        /// Backing fields for the properties below; each one is read and written only through its
        /// property.
        /// </summary>
        private decimal m_OutRecordId;
        private decimal m_OutPatId;
        private string m_PharmacyId;
        private decimal m_InvoiceId;
        private decimal m_DrugProduceId;
        private decimal m_Quantity;
        private decimal m_RetailPrice;
        private decimal m_OrderId;

        /// <summary>
        /// 移出记录编号
        /// </summary>
        public decimal OutRecordId
        {
            get { return m_OutRecordId; }
            set { m_OutRecordId = value; }
        }
        /// <summary>
        /// 移出主记录编号
        /// </summary>
        public decimal OutPatId
        {
            get { return m_OutPatId; }
            set { m_OutPatId = value; }
        }
        /// <summary>
        /// 药房编号
        /// </summary>
        public string PharmacyId
        {
            get { return m_PharmacyId; }
            set { m_PharmacyId = value; }
        }
        /// <summary>
        /// 药剂发药单id
        /// </summary>
        public decimal InvoiceId
        {
            get { return m_InvoiceId; }
            set { m_InvoiceId = value; }
        }
        /// <summary>
        /// 药剂出库对象
        /// </summary>
        public decimal DrugProduceId
        {
            get { return m_DrugProduceId; }
            set { m_DrugProduceId = value; }
        }
        /// <summary>
        /// 出库数量
        /// </summary>
        public decimal Quantity
        {
            get { return m_Quantity; }
            set { m_Quantity = value; }
        }
        /// <summary>
        /// 兑出价格
        /// </summary>
        public decimal RetailPrice
        {
            get { return m_RetailPrice; }
            set { m_RetailPrice = value; }
        }
        /// <summary>
        /// 医嘱id
        /// </summary>
        public decimal OrderId
        {
            get { return m_OrderId; }
            set { m_OrderId = value; }
        }
        /// <summary>
        /// 医院编号
        /// </summary>
        public string HospitalId
        {
            // Unlike the properties above, HospitalId has no declared backing field, yet it is
            // written and read in the XML the same way.
            get;
            set;
        }
        /// <summary>
        /// 发药时，如果病人状态不为待出院，则不再扣减虚拟库存
        /// </summary>
        public bool IsNeedToReduceVirtualStore { get; set; }
        /// <summary>
        /// 将药剂出库处理类对象转化XML
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            // The document is built in three steps: declaration, root element, then nine children.
            XmlDocument doc = new XmlDocument();
            //写入<?xml version="1.0"encoding="utf-8"?>
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmldecl);
            //创建根节点
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));
            //往根节点上追加OutRecordId
            XmlNode RootNode = doc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(RootNode, "OutRecordId", OutRecordId.ToString());
            XMLHelper.CreateSingleElement(RootNode, "OutPatId", OutPatId.ToString());
            XMLHelper.CreateSingleElement(RootNode, "PharmacyId", PharmacyId);
            XMLHelper.CreateSingleElement(RootNode, "InvoiceId", InvoiceId.ToString());
            // Written under the element name "StockId" rather than the property name. InitByXML
            // reads that same name, and any other reader of this document must use "StockId" too.
            XMLHelper.CreateSingleElement(RootNode, "StockId", DrugProduceId.ToString());
            XMLHelper.CreateSingleElement(RootNode, "Quantity", Quantity.ToString());
            // Decimal text keeps its scale, so 8.50m is written as "8.50" and is parsed back as
            // 8.50.
            XMLHelper.CreateSingleElement(RootNode, "RetailPrice", RetailPrice.ToString());
            XMLHelper.CreateSingleElement(RootNode, "OrderId", OrderId.ToString());
            // IsNeedToReduceVirtualStore is not written here, so a receiver of this document gets
            // no value for it.
            XMLHelper.CreateSingleElement(RootNode, "HospitalId", HospitalId);

            return doc;
        }
        /// <summary>
        /// 使用xml初始化对象
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A missing root gives null here, and the call then fails at the first lookup inside
            // the try.
            XmlNode RootNode = xmldoc.SelectSingleNode("/root");
            try
            {

                OutRecordId = decimal.Parse(RootNode.SelectSingleNode("OutRecordId").InnerText);
                OutPatId = decimal.Parse(RootNode.SelectSingleNode("OutPatId").InnerText);
                PharmacyId = RootNode.SelectSingleNode("PharmacyId").InnerText;
                InvoiceId = decimal.Parse(RootNode.SelectSingleNode("InvoiceId").InnerText);
                // Reads "StockId" into DrugProduceId, the same name ToXML uses for this value.
                DrugProduceId = decimal.Parse(RootNode.SelectSingleNode("StockId").InnerText);
                // decimal.Parse under the current culture; a quantity such as "2.5" reads as 2.5,
                // while empty text throws.
                Quantity = decimal.Parse(RootNode.SelectSingleNode("Quantity").InnerText);
                RetailPrice = decimal.Parse(RootNode.SelectSingleNode("RetailPrice").InnerText);
                OrderId = decimal.Parse(RootNode.SelectSingleNode("OrderId").InnerText);
                HospitalId = RootNode.SelectSingleNode("HospitalId").InnerText;
            }
            catch
            {
                // Any missing element or unparsable number ends here. Fields assigned earlier keep
                // their new values, and IsNeedToReduceVirtualStore keeps whatever it held before
                // the call.
                throw new Exception("使用XML初始化实体类失败");
            }

            // Reached only when all nine elements have been read; the method never returns false.
            return true;
        }
    }
}

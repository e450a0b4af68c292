/*
 * Maps a fixed-asset purchase order to and from a flat XML document with a "root" element and one
 * child element per property. ToXML writes the properties as text: decimals and ints use ToString,
 * and both timestamps use the pattern "yyyy-MM-dd HH:mm:ss". InitByXML reverses this by looking up
 * each element by name and parsing it with the matching Parse or ParseExact call. The two methods
 * share no state beyond the properties themselves. A document only round-trips if both methods use
 * the same element names, number text and time pattern.
 */
using System;
using System.Xml;
namespace SelbeNo
{
    /// <summary>
    /// The class declares IModel, and ToXML and InitByXML are the members it exposes for XML
    /// conversion.
    /// </summary>
    public class FaBuyOrders : IModel
    {
        /// <summary>
        /// The constructor sets nothing. Decimals and ints start at 0, strings at null, and both
        /// times at DateTime.MinValue, and ToXML writes these values as they are.
        /// </summary>
        public FaBuyOrders() { }

        /// <summary>
        /// ID
        /// </summary>
        public decimal BuyOrderId { get; set; }
        /// <summary>
        /// 医疗机构代码
        /// </summary>
        public string HospitalId{ get; set; }
        /// <summary>
        /// 采购申请单ID
        /// </summary>
        public decimal BuyReqId { get; set; }
        /// <summary>
        /// 采购订单号
        /// </summary>
        public string BuyOrderCode{ get; set; }
        /// <summary>
        /// 采购订单时间
        /// </summary>
        public DateTime CreateTime{ get; set; }
        /// <summary>
        /// 资产分类代码
        /// </summary>
        public string FaClassCode{ get; set; }
        /// <summary>
        /// 资产分类名称
        /// </summary>
        public string FaName{ get; set; }
        /// <summary>
        /// 规格
        /// </summary>
        public string Spec{ get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal Quantity{ get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string Unit{ get; set; }
        /// <summary>
        /// 单位直接采购价
        /// </summary>
        public decimal Price{ get; set; }
        /// <summary>
        /// 总金额
        /// </summary>
        public decimal Amount{ get; set; }
        /// <summary>
        /// 生产厂家ID
        /// </summary>
        public decimal FirmId{ get; set; }
        /// <summary>
        /// 用途
        /// </summary>
        public int FaUse{ get; set; }
        /// <summary>
        /// 详细用途
        /// </summary>
        public string DetailedUse{ get; set; }
        /// <summary>
        /// 临床科室代码
        /// </summary>
        public string ReqDeptId{ get; set; }
        /// <summary>
        /// 临床科室经办人
        /// </summary>
        public string ReqUserSysId{ get; set; }
        /// <summary>
        /// 采购经办人
        /// </summary>
        public string OperatorId{ get; set; }
        /// <summary>
        /// 生成采购订单时间
        /// </summary>
        public DateTime CreateBuyOrderTime { get; set; }

        /// <summary>
        /// 采购状态
        /// </summary>
        public int BuyStatus { get; set; }


        /// <summary>
        /// 将当前实体类转化成XML字符串
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            // The root just appended is selected again and used as the parent for every element
            // below.
            XmlNode rootNode = xmldoc.SelectSingleNode("/root");

            // decimal.ToString keeps the stored scale, so 12.50m is written as "12.50" and parses
            // back as 12.50 with the same scale.
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "BuyOrderId", this.BuyOrderId.ToString() );
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "HospitalId", this.HospitalId);
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "BuyReqId", this.BuyReqId.ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "BuyOrderCode", this.BuyOrderCode );
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "FaClassCode", this.FaClassCode);
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "FaName", this.FaName);
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "Spec", this.Spec);
            // Quantity, Price and Amount are written independently. Amount is not recomputed here,
            // so with Quantity 3 and Price 2.50 the output holds whatever Amount was set to, not
            // necessarily 7.50.
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "Quantity",this.Quantity .ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "Unit", this.Unit);
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "Price", this.Price .ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "Amount", this.Amount .ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "FirmId",this.FirmId .ToString());
            // FaUse and BuyStatus are int codes written as plain numbers, with no range check on
            // either side.
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "FaUse",this.FaUse .ToString());
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "DetailedUse", this.DetailedUse);
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "ReqDeptId", this.ReqDeptId);
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "ReqUserSysId", this.ReqUserSysId);
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "OperatorId", this.OperatorId);
            // CreateBuyOrderTime is separate from CreateTime, and both lose any fractional seconds
            // because the pattern stops at seconds.
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "CreateBuyOrderTime", this.CreateBuyOrderTime.ToString("yyyy-MM-dd HH:mm:ss" ));
            ZYUtilTools.XMLHelper.CreateSingleElement(rootNode, "BuyStatus", this.BuyStatus.ToString());

            return xmldoc;
        }

        /// <summary>
        /// 使用XML初始化当前实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A null xmldoc throws here, outside the try, and is not wrapped. A missing "/root"
            // element leaves rootNode null and fails on the first lookup inside the try.
            XmlNode rootNode = xmldoc.SelectSingleNode("/root");
            try
            {
                // Any failure in this block, whether a missing element (null, then InnerText) or
                // unparsable text, is rethrown as a generic Exception without the original.
                // Properties set before the failing line keep their new values.
                this.BuyOrderId = Decimal.Parse( rootNode.SelectSingleNode("BuyOrderId").InnerText  );
                this.HospitalId = rootNode.SelectSingleNode("HospitalId").InnerText;
                this.BuyReqId = Decimal.Parse( rootNode.SelectSingleNode("BuyReqId").InnerText  );
                this.BuyOrderCode = rootNode.SelectSingleNode("BuyOrderCode").InnerText  ;
                this.CreateTime = DateTime.ParseExact( rootNode.SelectSingleNode("CreateTime").InnerText , "yyyy-MM-dd HH:mm:ss", null);
                this.FaClassCode = rootNode.SelectSingleNode("FaClassCode").InnerText;
                this.FaName = rootNode.SelectSingleNode("FaName").InnerText;
                this.Spec = rootNode.SelectSingleNode("Spec").InnerText;
                // Decimal.Parse and the earlier ToString both follow the current culture, so text
                // written under one decimal separator may not parse under another.
                this.Quantity = Decimal.Parse(rootNode.SelectSingleNode("Quantity").InnerText );
                this.Unit = rootNode.SelectSingleNode("Unit").InnerText;
                this.Price = Decimal.Parse( rootNode.SelectSingleNode("Price").InnerText );
                this.Amount = Decimal.Parse( rootNode.SelectSingleNode("Amount").InnerText);
                this.FirmId = Decimal.Parse( rootNode.SelectSingleNode("FirmId").InnerText);
                this.FaUse = int.Parse( rootNode.SelectSingleNode("FaUse").InnerText);
                this.DetailedUse = rootNode.SelectSingleNode("DetailedUse").InnerText;
                this.ReqDeptId = rootNode.SelectSingleNode("ReqDeptId").InnerText;
                this.ReqUserSysId = rootNode.SelectSingleNode("ReqUserSysId").InnerText;
                this.OperatorId = rootNode.SelectSingleNode("OperatorId").InnerText;
                this.CreateBuyOrderTime = DateTime.ParseExact(rootNode.SelectSingleNode("CreateBuyOrderTime").InnerText, "yyyy-MM-dd HH:mm:ss", null );
                this.BuyStatus = int.Parse( rootNode.SelectSingleNode("BuyStatus").InnerText);

            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            // Errors are reported only by exception, so true is the only value returned.
            return true;
        }




    }
}

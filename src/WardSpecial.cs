/*
 * Holds per-ward settings (card styles, pharmacy departments, two times and a limit) and
 * implements IModel with ToXML and InitByXML. These write the settings to, and read them from, a
 * root-element XML document. Both times use the fixed pattern yyyy-MM-dd HH:mm:ss and the limit
 * uses decimal text. A round trip therefore keeps whole seconds, and the exact decimal value when
 * both ends share a culture.
 */
using ZYUtilTools;
using System;
using System.Xml;

namespace SelbeNo
{
    /// <summary>
    /// 病区特殊参数
    /// </summary>
    public class WardSpecial : IModel
    {
        /// <summary>
        /// 病区ID
        /// </summary>
        private string wardId;
        /// <summary>
        /// 详细卡片样式
        /// </summary>
        private string detailCardStyle;
        /// <summary>
        /// 简易卡片样式
        /// </summary>
        private string easyCardStyle;
        /// <summary>
        /// 药房
        /// </summary>
        private string pharmacyDepts;
        /// <summary>
        /// 既往转抄时间
        /// </summary>
        private DateTime signOrderTime;
        /// <summary>
        /// 定时打印时间
        /// </summary>
        private DateTime fixChargeTime;
        /// <summary>
        /// 限额
        /// </summary>
        private decimal prepayLimit;

        #region 属性
        /// <summary>
        /// The properties below only read and write their fields; nothing is checked.
        /// </summary>
        public string WardId
        {
            get { return wardId; }
            set { wardId = value; }
        }
        public string DetailCardStyle
        {
            get { return detailCardStyle; }
            set { detailCardStyle = value; }
        }

        public string EasyCardStyle
        {
            get { return easyCardStyle; }
            set { easyCardStyle = value; }
        }
        public string PharmacyDepts
        {
            get { return pharmacyDepts; }
            set { pharmacyDepts = value; }
        }
        /// <summary>
        /// Holds DateTime.MinValue if never set, and that value is written and read back like any
        /// other time.
        /// </summary>
        public DateTime SignOrderTime
        {
            get { return signOrderTime; }
            set { signOrderTime = value; }
        }
        public DateTime FixChargeTime
        {
            get { return fixChargeTime; }
            set { fixChargeTime = value; }
        }
        /// <summary>
        /// Written with decimal ToString and parsed with decimal.Parse, both using the current
        /// culture.
        /// </summary>
        public decimal PrepayLimit
        {
            get 
            {
                return prepayLimit;
            }
            set 
            {
                prepayLimit = value;
            }
        }
        #endregion
        /// <summary>
        /// 转换为XML文档
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            // Each call starts a new document, so returned documents are independent of one
            // another.
            XmlDocument xml = new XmlDocument();
            XmlDeclaration dec = xml.CreateXmlDeclaration("1.0", "utf-8", null);
            xml.AppendChild(dec);
            // The root has no namespace, so the /root path used next and in InitByXML matches it.
            xml.AppendChild(xml.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = xml.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "WardId", this.WardId);
            XMLHelper.CreateSingleElement(root, "DetailCardStyle", this.DetailCardStyle);
            XMLHelper.CreateSingleElement(root,"EasyCardStyle", this.EasyCardStyle);
            XMLHelper.CreateSingleElement(root, "PharmacyDepts", this.PharmacyDepts);
            // Both times must use the same pattern as the ParseExact calls in InitByXML.
            XMLHelper.CreateSingleElement(root, "SignOrderTime", this.SignOrderTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "FixChargeTime", this.FixChargeTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "PrepayLimit", this.PrepayLimit.ToString());
            return xml;
        }

        /// <summary>
        /// 通过XML格式数据初始化实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // If /root is absent, root is null here and the first lookup in the try throws, which
            // becomes the general failure.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                this.WardId = root.SelectSingleNode("WardId").InnerText;
                this.DetailCardStyle = root.SelectSingleNode("DetailCardStyle").InnerText;
                this.EasyCardStyle = root.SelectSingleNode("EasyCardStyle").InnerText;
                this.PharmacyDepts = root.SelectSingleNode("PharmacyDepts").InnerText;
                // ParseExact accepts only text that follows exactly this pattern.
                this.SignOrderTime = DateTime.ParseExact(root.SelectSingleNode("SignOrderTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.FixChargeTime = DateTime.ParseExact(root.SelectSingleNode("FixChargeTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.PrepayLimit = decimal.Parse(root.SelectSingleNode("PrepayLimit").InnerText);
            }
            catch
            {
                // Replaces any failure with one exception carrying a fixed message; fields set
                // before the failing element keep their new values.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Reached only when all seven properties have loaded.
            return true;
        }
    }
}

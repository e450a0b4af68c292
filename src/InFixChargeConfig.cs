/*
 * Carries one fixed inpatient charge configured for a department: price, quantity, charge type and
 * name, plus an auto id and a charge price id held as decimals. ToXML and InitByXML are a matched
 * pair that write and read the same seven element names under a root element. Numeric fields
 * travel as text made by ToString and are read back with Parse.
 */
using System;
using System.Xml;
using ZYUtilTools;
namespace SelbeNo
{
    /// <summary>
    /// 住院固定收费配置表实体类
    /// </summary>
    public class InFixChargeConfig
    {
        private decimal _autoid;
        private string _deptid;
        private decimal _chargeprieid;
        private decimal _price;
        private string _chargename;
        private int _chargetype;
        private decimal _quantity;

        public decimal AutoId
        {
            get { return _autoid; }
            set { _autoid = value; }
        }

        public string DeptId
        {
            get { return _deptid; }
            set { _deptid = value; }
        }

        public decimal ChargePrieId
        {
            get { return _chargeprieid; }
            set { _chargeprieid = value; }
        }

        public decimal Price
        {
            get { return _price; }
            set { _price = value; }
        }

        public string ChargeName
        {
            get { return _chargename; }
            set { _chargename = value; }
        }

        public int ChargeType
        {
            get { return _chargetype; }
            set { _chargetype = value; }
        }

        public decimal Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        /// <summary>
        /// 转换到XML
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "AutoId", AutoId.ToString());
            XMLHelper.CreateSingleElement(root, "DeptId", DeptId);
            XMLHelper.CreateSingleElement(root, "ChargePrieId", ChargePrieId.ToString());
            // decimal.ToString and decimal.Parse both use the current culture, so a round trip
            // relies on writer and reader sharing one decimal separator. A Price of 12.50 keeps
            // its trailing zero as "12.50".
            XMLHelper.CreateSingleElement(root, "Price", Price.ToString());
            XMLHelper.CreateSingleElement(root, "ChargeName", ChargeName);
            XMLHelper.CreateSingleElement(root, "ChargeType", ChargeType.ToString());
            XMLHelper.CreateSingleElement(root, "Quantity", Quantity.ToString());
            return xmldoc;
        }
        /// <summary>
        /// 使用XML初始化实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A document without a /root element leaves root null; the first lookup inside the try
            // then fails and is reported through the catch.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                AutoId = decimal.Parse(root.SelectSingleNode("AutoId").InnerText);
                DeptId = root.SelectSingleNode("DeptId").InnerText;
                ChargePrieId = decimal.Parse(root.SelectSingleNode("ChargePrieId").InnerText);
                Price = decimal.Parse(root.SelectSingleNode("Price").InnerText);
                ChargeName = root.SelectSingleNode("ChargeName").InnerText;
                // ChargeType must be integer text; a fractional value such as "1.5" fails
                // int.Parse.
                ChargeType = int.Parse(root.SelectSingleNode("ChargeType").InnerText);
                Quantity = decimal.Parse(root.SelectSingleNode("Quantity").InnerText);
            }
            catch
            {
                // Any absent element or parse failure ends here. Properties assigned before it
                // keep their new values, and the true return is reached only when all seven reads
                // succeed.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }

    }
}

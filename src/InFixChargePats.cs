/*
 * Represents one patient enrolled for a recurring inpatient charge. It links hospital, stay and
 * patient ids to a charge price id, amount, quantity, and the first and last dates charged. ToXML
 * flattens the eleven properties into same-named child elements of a root element. InitByXML
 * rebuilds them from those names, parsing decimals, an integer and two dates. The date format must
 * stay identical on both sides, because reading uses an exact-match parse.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 住院固定收费病人实体
    /// </summary>
    public class InFixChargePats
    {
        private decimal _autoid;
        private string _hospitalid;
        private decimal _patinhosid;
        private decimal _inpatid;
        private decimal _chargeprieid;
        private decimal _price;
        private string _chargename;
        private int _chargetype;
        private decimal _quantity;
        /// <summary>
        /// Holds the default DateTime value until set, and ToXML then writes DateTime.MinValue's
        /// date like any other date.
        /// </summary>
        private DateTime _beginchargedate;
        private DateTime _lastchargedate;

        public decimal AutoId
        {
            get { return _autoid; }
            set { _autoid = value; }
        }

        public string HospitalId
        {
            get { return _hospitalid; }
            set { _hospitalid = value; }
        }

        public decimal PatInHosId
        {
            get { return _patinhosid; }
            set { _patinhosid = value; }
        }

        public decimal InPatId
        {
            get { return _inpatid; }
            set { _inpatid = value; }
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

        public DateTime BeginChargeDate
        {
            get { return _beginchargedate; }
            set { _beginchargedate = value; }
        }

        public DateTime LastChargeDate
        {
            get { return _lastchargedate; }
            set { _lastchargedate = value; }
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
            XMLHelper.CreateSingleElement(root, "HospitalId", HospitalId);
            XMLHelper.CreateSingleElement(root, "PatInHosId", PatInHosId.ToString());
            XMLHelper.CreateSingleElement(root, "InPatId", InPatId.ToString());
            XMLHelper.CreateSingleElement(root, "ChargePrieId", ChargePrieId.ToString());
            XMLHelper.CreateSingleElement(root, "Price", Price.ToString());
            XMLHelper.CreateSingleElement(root, "ChargeName", ChargeName);
            XMLHelper.CreateSingleElement(root, "ChargeType", ChargeType.ToString());
            XMLHelper.CreateSingleElement(root, "Quantity", Quantity.ToString());
            // Only the date part is written, so a BeginChargeDate with a time of 14:30 comes back
            // from InitByXML at midnight and the time of day is lost in the round trip.
            XMLHelper.CreateSingleElement(root, "BeginChargeDate", BeginChargeDate.ToString("yyyy-MM-dd"));
            XMLHelper.CreateSingleElement(root, "LastChargeDate", LastChargeDate.ToString("yyyy-MM-dd"));
            return xmldoc;
        }
        /// <summary>
        /// 使用XML初始化实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // The root is not checked here; a null root surfaces through the catch once the first
            // child lookup runs.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                AutoId = decimal.Parse(root.SelectSingleNode("AutoId").InnerText);
                HospitalId = root.SelectSingleNode("HospitalId").InnerText;
                PatInHosId = decimal.Parse(root.SelectSingleNode("PatInHosId").InnerText);
                // PatInHosId and InPatId are parsed as decimals under the current culture,
                // matching how ToXML formatted them.
                InPatId = decimal.Parse(root.SelectSingleNode("InPatId").InnerText);
                ChargePrieId = decimal.Parse(root.SelectSingleNode("ChargePrieId").InnerText);
                Price = decimal.Parse(root.SelectSingleNode("Price").InnerText);
                ChargeName = root.SelectSingleNode("ChargeName").InnerText;
                ChargeType = int.Parse(root.SelectSingleNode("ChargeType").InnerText);
                Quantity = decimal.Parse(root.SelectSingleNode("Quantity").InnerText);
                // ParseExact requires exactly the "yyyy-MM-dd" shape that ToXML writes, so text
                // with a time part or another layout throws and is caught below. The null provider
                // means the current culture's formatting data is used.
                BeginChargeDate = DateTime.ParseExact(root.SelectSingleNode("BeginChargeDate").InnerText, "yyyy-MM-dd", null);
                LastChargeDate = DateTime.ParseExact(root.SelectSingleNode("LastChargeDate").InnerText, "yyyy-MM-dd", null);
            }
            catch
            {
                // All failures, including an absent element, collapse into this one exception.
                // Properties read earlier stay overwritten, so the object may be half-updated when
                // it is thrown.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

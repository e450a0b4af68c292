/*
 * Extends DrugStock with MaxRetailPrice, FromStockId and HospitalId. It overrides the inherited
 * XML conversion with one that covers the inherited properties and the three new ones. ToXML
 * builds the whole document itself, without calling the base implementation, and writes each value
 * as a child of a root element. InitByXML reads the same names back and parses each value into the
 * type its property takes. Decimals and integers go through ToString and Parse, ExpireDate through
 * the pattern yyyy-MM-dd HH:mm:ss, and strings pass unchanged. A DrugStock property not named in
 * both overrides is not carried through a round trip.
 */
using System;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// Declares no constructor, so instances come from the implicit parameterless one, which runs
    /// DrugStock's parameterless constructor.
    /// </summary>
    public class PharmacyDrugStock : DrugStock
    {
        private decimal maxRetailPrice;
        private decimal fromStockId;
        private string hospitalId;

        public decimal MaxRetailPrice
        {
            get { return maxRetailPrice; }
            set { maxRetailPrice = value; }
        }
        public decimal FromStockId
        {
            get { return fromStockId; }
            set { fromStockId = value; }
        }
        public string HospitalId
        {
            get { return hospitalId; }
            set { hospitalId = value; }
        }

        #region IHISModel 成员

        /// <summary>
        /// Builds a fresh document on each call. Element order here has no effect on reading, since
        /// InitByXML looks up each element by name, but every name must match exactly.
        /// </summary>
        public override System.Xml.XmlDocument ToXML()
        {
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            System.Xml.XmlDeclaration node;
            node = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(node);
            xmldoc.AppendChild(xmldoc.CreateNode(System.Xml.XmlNodeType.Element, "root", null));
            System.Xml.XmlNode childrenNode = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(childrenNode, "Id", this.Id.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "DeptId", this.DeptId);
            XMLHelper.CreateSingleElement(childrenNode, "DrugPriceId", this.DrugPriceId.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "DrugId", this.DrugId.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "DrugCode", this.DrugCode);
            XMLHelper.CreateSingleElement(childrenNode, "DrugSpec", this.DrugSpec);
            XMLHelper.CreateSingleElement(childrenNode, "BatchNo", this.BatchNo);
            // Only whole seconds are kept, so a fraction of a second in ExpireDate is dropped and
            // a round trip can shift the value slightly. DateTimeKind is not written either.
            XMLHelper.CreateSingleElement(childrenNode, "ExpireDate", this.ExpireDate.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(childrenNode, "FirmId", this.FirmId.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "PurchasePrice", this.PurchasePrice.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "Discount", this.Discount.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "PackageSpec", this.PackageSpec);
            XMLHelper.CreateSingleElement(childrenNode, "Quantity", this.Quantity.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "PackageUnitId", this.PackageUnitId.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "SubPackage1", this.SubPackage1.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "SubPackageUnitsId1", this.SubPackageUnitsId1.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "SubPackageSpec1", this.SubPackageSpec1);
            XMLHelper.CreateSingleElement(childrenNode, "SubPackage2", this.SubPackage2.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "SubPackageUnitsId2", this.SubPackageUnitsId2.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "SubPackageSpec2", this.SubPackageSpec2);
            // FlagInvalid is written as its integer value, not mapped to "1"/"0", and read back
            // with int.Parse, so any integer value survives a round trip.
            XMLHelper.CreateSingleElement(childrenNode, "FlagInvalid", this.FlagInvalid.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "BillCode", this.BillCode);
            XMLHelper.CreateSingleElement(childrenNode, "DrugShelfId", this.DrugShelfId.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "InStorageId", this.InStorageId.ToString());
            // The three properties declared in this class are written among the inherited ones.
            XMLHelper.CreateSingleElement(childrenNode, "MaxRetailPrice", this.MaxRetailPrice.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "DrugStockIdSpec", this.DrugStockIdSpec.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "DrugStockCodeSpec", this.DrugStockCodeSpec);
            XMLHelper.CreateSingleElement(childrenNode, "DrugStockIdProducer", this.DrugStockIdProducer.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "DrugStockCodeProducer", this.DrugStockCodeProducer);
            XMLHelper.CreateSingleElement(childrenNode, "FromStockId", this.FromStockId.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "HospitalId", this.HospitalId);
            return xmldoc;
        }

        /// <summary>
        /// A null xmldoc throws before the try as a plain NullReferenceException. Inside the try, a
        /// missing root, a missing child or text that a parser rejects becomes one generic
        /// exception. Properties assigned before the failing line keep their new values. The method
        /// returns true only on full success and never returns false.
        /// </summary>
        public override bool InitByXML(System.Xml.XmlDocument xmldoc)
        {
            System.Xml.XmlNode aimNode = xmldoc.SelectSingleNode("/root");
            try
            {
                this.Id = decimal.Parse(aimNode.SelectSingleNode("Id").InnerText);
                this.DeptId = aimNode.SelectSingleNode("DeptId").InnerText;
                this.DrugPriceId = decimal.Parse(aimNode.SelectSingleNode("DrugPriceId").InnerText);
                this.DrugId = decimal.Parse(aimNode.SelectSingleNode("DrugId").InnerText);
                this.DrugCode = aimNode.SelectSingleNode("DrugCode").InnerText;
                this.DrugSpec = aimNode.SelectSingleNode("DrugSpec").InnerText;
                this.BatchNo = aimNode.SelectSingleNode("BatchNo").InnerText;
                // ParseExact accepts only the pattern ToXML writes, so a value with another
                // layout, or with milliseconds, fails the whole call.
                this.ExpireDate = System.DateTime.ParseExact(aimNode.SelectSingleNode("ExpireDate").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                // FirmId, PackageUnitId, SubPackageUnitsId1 and 2, FlagInvalid and DrugShelfId go
                // through int.Parse. For example, text such as "3.0" fails for these, though
                // decimal.Parse would accept it for the decimal fields.
                this.FirmId = int.Parse(aimNode.SelectSingleNode("FirmId").InnerText);
                this.PurchasePrice = decimal.Parse(aimNode.SelectSingleNode("PurchasePrice").InnerText);
                this.Discount = decimal.Parse(aimNode.SelectSingleNode("Discount").InnerText);
                this.PackageSpec = aimNode.SelectSingleNode("PackageSpec").InnerText;
                // Quantity keeps the decimal scale it was written with, since decimal.ToString and
                // decimal.Parse preserve trailing zeros.
                this.Quantity = decimal.Parse(aimNode.SelectSingleNode("Quantity").InnerText);
                this.PackageUnitId = int.Parse(aimNode.SelectSingleNode("PackageUnitId").InnerText);
                this.SubPackage1 = decimal.Parse(aimNode.SelectSingleNode("SubPackage1").InnerText);
                this.SubPackageUnitsId1 = int.Parse(aimNode.SelectSingleNode("SubPackageUnitsId1").InnerText);
                this.SubPackageSpec1 = aimNode.SelectSingleNode("SubPackageSpec1").InnerText;
                this.SubPackage2 = decimal.Parse(aimNode.SelectSingleNode("SubPackage2").InnerText);
                this.SubPackageUnitsId2 = int.Parse(aimNode.SelectSingleNode("SubPackageUnitsId2").InnerText);
                this.SubPackageSpec2 = aimNode.SelectSingleNode("SubPackageSpec2").InnerText;
                this.FlagInvalid = int.Parse(aimNode.SelectSingleNode("FlagInvalid").InnerText);
                this.BillCode = aimNode.SelectSingleNode("BillCode").InnerText;
                this.DrugShelfId = int.Parse(aimNode.SelectSingleNode("DrugShelfId").InnerText);
                this.InStorageId = decimal.Parse(aimNode.SelectSingleNode("InStorageId").InnerText);
                this.MaxRetailPrice = decimal.Parse(aimNode.SelectSingleNode("MaxRetailPrice").InnerText);
                this.DrugStockIdSpec = decimal.Parse(aimNode.SelectSingleNode("DrugStockIdSpec").InnerText);
                this.DrugStockCodeSpec = aimNode.SelectSingleNode("DrugStockCodeSpec").InnerText;
                this.DrugStockIdProducer = decimal.Parse(aimNode.SelectSingleNode("DrugStockIdProducer").InnerText);
                this.DrugStockCodeProducer = aimNode.SelectSingleNode("DrugStockCodeProducer").InnerText;
                this.FromStockId = decimal.Parse(aimNode.SelectSingleNode("FromStockId").InnerText);
                // HospitalId is read as raw text, so an empty element gives an empty string rather
                // than an error.
                this.HospitalId = aimNode.SelectSingleNode("HospitalId").InnerText;
            }
            catch
            {
                // The fixed message replaces the original lookup or parse error, which is not
                // attached as an inner exception.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }

        #endregion
    }
}

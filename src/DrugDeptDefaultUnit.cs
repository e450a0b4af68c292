/*
 * Plain record of ids, codes and a package amount that ties a drug to a department and a hospital.
 * ToXML writes all nine properties as elements under one root. InitByXML reads them back by the
 * same names, parsing the numbers with decimal.Parse or int.Parse. A document made by ToXML
 * therefore restores the same values, decimal scale included, when read under the same culture.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 药品规格对象
    /// </summary>
    public class DrugDeptDefaultUnit
    {
        /// <summary>
        /// ID
        /// </summary>
        private decimal id;
        public decimal Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// 药品ID
        /// </summary>
        private decimal drugId;
        public decimal DrugId
        {
            get { return drugId; }
            set { drugId = value; }
        }

        /// <summary>
        /// 科室ID
        /// </summary>
        private string deptId;
        public string DeptId
        {
            get { return deptId; }
            set { deptId = value; }
        }

        /// <summary>
        /// 规格单出库ID
        /// </summary>
        private decimal drugStockIdSpec;
        public decimal DrugStockIdSpec
        {
            get { return drugStockIdSpec; }
            set { drugStockIdSpec = value; }
        }

        /// <summary>
        /// 包装系数
        /// </summary>
        private decimal amountPerPackage;
        /// <summary>
        /// Decimal keeps fractional package amounts such as 2.5 exact through serialization.
        /// </summary>
        public decimal AmountPerPackage
        {
            get { return amountPerPackage; }
            set { amountPerPackage = value; }
        }

        /// <summary>
        /// 药品规格编码
        /// </summary>
        private string drugStockCodeSpec;
        public string DrugStockCodeSpec
        {
            get { return drugStockCodeSpec; }
            set { drugStockCodeSpec = value; }
        }

        /// <summary>
        /// 药品规格
        /// </summary>
        private string packSpec;
        public string PackSpec
        {
            get { return packSpec; }
            set { packSpec = value; }
        }
        /// <summary>
        /// 药品包装单位ID
        /// </summary>
        private int packageUnitId;
        public int PackageUnitId
        {
            get { return packageUnitId; }
            set { packageUnitId = value; }
        }

        /// <summary>
        /// 医院ID
        /// </summary>
        private string hospitalId;
        public string HospitalId
        {
            get { return hospitalId; }
            set { hospitalId = value; }
        }

        /// <summary>
        /// 装载成XML
        /// </summary> 
        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            // The declaration must be the first node of the document, so it is appended before the
            // root element.
            XmlDeclaration decl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(decl);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));

            XmlNode root = doc.SelectSingleNode("/root");
            // decimal.ToString keeps trailing zeros, so an Id of 7.00m is written as "7.00", and
            // decimal.Parse reads it back as 7.00m.
            XMLHelper.CreateSingleElement(root, "Id", this.Id.ToString());
            XMLHelper.CreateSingleElement(root, "DrugId", this.DrugId.ToString());
            XMLHelper.CreateSingleElement(root, "DeptId", this.DeptId);
            XMLHelper.CreateSingleElement(root, "DrugStockIdSpec", this.DrugStockIdSpec.ToString());
            // Both ToString here and decimal.Parse in InitByXML use the current culture, so the
            // round trip holds when both run under the same culture.
            XMLHelper.CreateSingleElement(root, "AmountPerPackage", this.AmountPerPackage.ToString());
            XMLHelper.CreateSingleElement(root, "DrugStockCodeSpec", this.DrugStockCodeSpec);
            XMLHelper.CreateSingleElement(root, "PackSpec", this.PackSpec);
            // PackageUnitId is an int written as plain digits, which matches the int.Parse used on
            // load.
            XMLHelper.CreateSingleElement(root, "PackageUnitId", this.PackageUnitId.ToString());
            XMLHelper.CreateSingleElement(root, "HospitalId", this.HospitalId);
 
            return doc;
        }

        /// <summary>
        /// 通过XML初始化对象
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A null xmldoc fails here, outside the try, and is not wrapped; a missing root fails
            // inside the try.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // Each element must be present, because a missing node is null and reading its
                // InnerText throws; the catch turns that into the generic exception.
                this.Id = decimal.Parse(root.SelectSingleNode("Id").InnerText);
                this.DrugId = decimal.Parse(root.SelectSingleNode("DrugId").InnerText);
                this.DeptId = root.SelectSingleNode("DeptId").InnerText;
                this.DrugStockIdSpec = decimal.Parse(root.SelectSingleNode("DrugStockIdSpec").InnerText);
                this.AmountPerPackage = decimal.Parse(root.SelectSingleNode("AmountPerPackage").InnerText);
                this.DrugStockCodeSpec = root.SelectSingleNode("DrugStockCodeSpec").InnerText;
                this.PackSpec = root.SelectSingleNode("PackSpec").InnerText;
                // int.Parse rejects fractions, so "3.0" throws here even though the decimal fields
                // above accept such text.
                this.PackageUnitId = int.Parse(root.SelectSingleNode("PackageUnitId").InnerText);
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
            }
            catch
            {
                // Properties assigned before the failing line keep their new values, and the
                // original exception is not kept.
                throw new Exception("使用XML初始化实体类失败");
            }
            // The method only ever returns true; failure shows only as an exception.
            return true;
        }
    }
}

/*
 * Carries one drug's reimbursement settings: an allow flag, an insurance name and code, and four
 * numbered insurance type and ratio pairs. It also holds a rural cooperative name, code, type and
 * ratio, plus a hospital id. Flags and types are strings, while ratios are decimals. ToXML writes
 * all seventeen properties as elements of one root in a fixed order. InitByXML reads each element
 * by name, so input order does not matter but every element must be present. Setters store values
 * as given, so the rules in the field comments are kept only by callers.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 药品医保设置类，用于定义药品的医保及代报销比例等信息
    /// </summary>
    public class DrugReimburse
    {
        /// <summary>
        /// 药品编码Id（不能为空）
        /// </summary>
        private string deugCode;
        public string DrugCode
        {
            get { return deugCode; }
            set { deugCode = value; }
        }

        /// <summary>
        /// 是否允许报销（是：1 否：0）（不能为空）
        /// </summary>
        private string reimburse;
        /// <summary>
        /// Held as text, so "1", "0" or any other string is stored without conversion; no code here
        /// reads it as a number.
        /// </summary>
        public string Reimburse
        {
            get { return reimburse; }
            set { reimburse = value; }
        }

        /// <summary>
        /// 医保名称1
        /// </summary>
        private string medicalInsuranceName;
        public string MedicalInsuranceName
        {
            get { return medicalInsuranceName; }
            set { medicalInsuranceName = value; }
        }

        /// <summary>
        /// 医保代码1（不能为空）
        /// </summary>
        private string medicalInsuranceCode;
        /// <summary>
        /// The setter accepts null or empty like every other setter here, and ToXML passes the
        /// value to the helper unchanged.
        /// </summary>
        public string MedicalInsuranceCode
        {
            get { return medicalInsuranceCode; }
            set { medicalInsuranceCode = value; }
        }

        /// <summary>
        /// 医保类型1（自理：0、甲类：1、乙类：2）（不能为空）
        /// </summary>
        private string medicalInsuranceTpye1;
        /// <summary>
        /// Pairs with MedicalInsuranceRatio1; the same number links each type to its ratio for 2, 3
        /// and 4 as well.
        /// </summary>
        public string MedicalInsuranceTpye1
        {
            get { return medicalInsuranceTpye1; }
            set { medicalInsuranceTpye1 = value; }
        }

        /// <summary>
        /// 医保代报销比例1（0到100之间的小数，若医保类型不为0则不能为空）
        /// </summary>
        private decimal medicalInsuranceRatio1;
        /// <summary>
        /// An unset ratio stays 0, and ToXML still writes it as "0", so a later load parses it
        /// without error.
        /// </summary>
        public decimal MedicalInsuranceRatio1
        {
            get { return medicalInsuranceRatio1; }
            set { medicalInsuranceRatio1 = value; }
        }

        /// <summary>
        /// 医保类型2（自理：0、甲类：1、乙类：2）（不能为空）
        /// </summary>
        private string medicalInsuranceTpye2;
        public string MedicalInsuranceTpye2
        {
            get { return medicalInsuranceTpye2; }
            set { medicalInsuranceTpye2 = value; }
        }

        /// <summary>
        /// 医保代报销比例2（0到100之间的小数，若医保类型不为0则不能为空）
        /// </summary>
        private decimal medicalInsuranceRatio2;
        public decimal MedicalInsuranceRatio2
        {
            get { return medicalInsuranceRatio2; }
            set { medicalInsuranceRatio2 = value; }
        }

        /// <summary>
        /// 医保类型3（自理：0、甲类：1、乙类：2）（不能为空）
        /// </summary>
        private string medicalInsuranceTpye3;
        public string MedicalInsuranceTpye3
        {
            get { return medicalInsuranceTpye3; }
            set { medicalInsuranceTpye3 = value; }
        }

        /// <summary>
        /// 医保代报销比例3（0到100之间的小数，若医保类型不为0则不能为空）
        /// </summary>
        private decimal medicalInsuranceRatio3;
        public decimal MedicalInsuranceRatio3
        {
            get { return medicalInsuranceRatio3; }
            set { medicalInsuranceRatio3 = value; }
        }

        /// <summary>
        /// 医保类型4（自理：0、甲类：1、乙类：2）（不能为空）
        /// </summary>
        private string medicalInsuranceTpye4;
        public string MedicalInsuranceTpye4
        {
            get { return medicalInsuranceTpye4; }
            set { medicalInsuranceTpye4 = value; }
        }

        /// <summary>
        /// 医保代报销比例4（0到100之间的小数，若医保类型不为0则不能为空）
        /// </summary>
        private decimal medicalInsuranceRatio4;
        public decimal MedicalInsuranceRatio4
        {
            get { return medicalInsuranceRatio4; }
            set { medicalInsuranceRatio4 = value; }
        }

        /// <summary>
        /// 农村合作医疗代报销项目名称
        /// </summary>
        private string ruralCooperaName;
        public string RuralCooperaName
        {
            get { return ruralCooperaName; }
            set { ruralCooperaName = value; }
        }

        /// <summary>
        /// 农村合作医疗代报销项目代码
        /// </summary>
        private string ruralCooperaCode;
        /// <summary>
        /// Name and code are independent strings, and nothing here ties them to RuralCooperaType.
        /// </summary>
        public string RuralCooperaCode
        {
            get { return ruralCooperaCode; }
            set { ruralCooperaCode = value; }
        }

        /// <summary>
        /// 农村合作医疗代报销比例类型（0为固定代报销比例，1为药品限价）
        /// </summary>
        private string ruralCooperaType;
        /// <summary>
        /// Stored as text and never tested in this class, so RuralCooperaRatio is kept and
        /// serialized whichever type is set.
        /// </summary>
        public string RuralCooperaType
        {
            get { return ruralCooperaType; }
            set { ruralCooperaType = value; }
        }

        /// <summary>
        /// 农村合作医疗代报销比例（0到100之间的小数，当合作医疗类型为0时有效）
        /// </summary>
        private decimal ruralCooperaRatio;
        public decimal RuralCooperaRatio
        {
            get { return ruralCooperaRatio; }
            set { ruralCooperaRatio = value; }
        }

        /// <summary>
        /// 医院Id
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
            // String properties go to the helper as they are; ratios are turned into text with
            // decimal.ToString under the current culture.
            XMLHelper.CreateSingleElement(root, "DrugCode", this.DrugCode);
            XMLHelper.CreateSingleElement(root, "Reimburse", this.Reimburse);
            XMLHelper.CreateSingleElement(root, "MedicalInsuranceName", this.MedicalInsuranceName);
            XMLHelper.CreateSingleElement(root, "MedicalInsuranceCode", this.MedicalInsuranceCode);
            XMLHelper.CreateSingleElement(root, "MedicalInsuranceTpye1", this.MedicalInsuranceTpye1);
            // A ratio of 62.50m is written as "62.50", keeping its scale, and decimal.Parse reads
            // it back as 62.50m.
            XMLHelper.CreateSingleElement(root, "MedicalInsuranceRatio1", this.MedicalInsuranceRatio1.ToString());
            XMLHelper.CreateSingleElement(root, "MedicalInsuranceTpye2", this.MedicalInsuranceTpye2);
            XMLHelper.CreateSingleElement(root, "MedicalInsuranceRatio2", this.MedicalInsuranceRatio2.ToString());
            XMLHelper.CreateSingleElement(root, "MedicalInsuranceTpye3", this.MedicalInsuranceTpye3);
            XMLHelper.CreateSingleElement(root, "MedicalInsuranceRatio3", this.MedicalInsuranceRatio3.ToString());
            XMLHelper.CreateSingleElement(root, "MedicalInsuranceTpye4", this.MedicalInsuranceTpye4);
            XMLHelper.CreateSingleElement(root, "MedicalInsuranceRatio4", this.MedicalInsuranceRatio4.ToString());
            XMLHelper.CreateSingleElement(root, "RuralCooperaName", this.RuralCooperaName);
            XMLHelper.CreateSingleElement(root, "RuralCooperaCode", this.RuralCooperaCode);
            XMLHelper.CreateSingleElement(root, "RuralCooperaType", this.RuralCooperaType);
            XMLHelper.CreateSingleElement(root, "RuralCooperaRatio", this.RuralCooperaRatio.ToString());
            XMLHelper.CreateSingleElement(root, "HospitalId", this.HospitalId);
            return doc;
        }

        /// <summary>
        /// 通过XML初始化对象
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A null xmldoc fails here, outside the try, and is not wrapped; everything after it
            // fails inside the try.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // Each element is found by name, so input order is free, but a missing element
                // gives a null node whose InnerText throws.
                this.DrugCode = root.SelectSingleNode("DrugCode").InnerText;
                this.Reimburse = root.SelectSingleNode("Reimburse").InnerText;
                this.MedicalInsuranceName = root.SelectSingleNode("MedicalInsuranceName").InnerText;
                this.MedicalInsuranceCode = root.SelectSingleNode("MedicalInsuranceCode").InnerText;
                this.MedicalInsuranceTpye1 = root.SelectSingleNode("MedicalInsuranceTpye1").InnerText;
                // Ratio text must parse as a number. An empty element, even for a type 0 entry,
                // makes decimal.Parse throw and aborts the load.
                this.MedicalInsuranceRatio1 = decimal.Parse(root.SelectSingleNode("MedicalInsuranceRatio1").InnerText);
                this.MedicalInsuranceTpye2 = root.SelectSingleNode("MedicalInsuranceTpye2").InnerText;
                this.MedicalInsuranceRatio2 = decimal.Parse(root.SelectSingleNode("MedicalInsuranceRatio2").InnerText);
                this.MedicalInsuranceTpye3 = root.SelectSingleNode("MedicalInsuranceTpye3").InnerText;
                this.MedicalInsuranceRatio3 = decimal.Parse(root.SelectSingleNode("MedicalInsuranceRatio3").InnerText);
                this.MedicalInsuranceTpye4 = root.SelectSingleNode("MedicalInsuranceTpye4").InnerText;
                this.MedicalInsuranceRatio4 = decimal.Parse(root.SelectSingleNode("MedicalInsuranceRatio4").InnerText);
                this.RuralCooperaName = root.SelectSingleNode("RuralCooperaName").InnerText;
                this.RuralCooperaCode = root.SelectSingleNode("RuralCooperaCode").InnerText;
                // RuralCooperaType is read as raw text and is not checked against 0 or 1.
                this.RuralCooperaType = root.SelectSingleNode("RuralCooperaType").InnerText;
                this.RuralCooperaRatio = decimal.Parse(root.SelectSingleNode("RuralCooperaRatio").InnerText);
                // HospitalId is read last, so any earlier failure leaves it, and every property
                // not yet reached, unchanged.
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
            }
            catch
            {
                // The original error is discarded, so callers see only this message and cannot
                // tell which element failed.
                throw new Exception("使用XML初始化实体类失败");
            }
            // The method only ever returns true; failure is signalled only by the exception.
            return true;
        }
    }
}

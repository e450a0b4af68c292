/*
 * Drug default record holding drug, department and user identifiers, a dosage, usage and frequency
 * ids and two flags, with XML round-tripping. ToXML writes each property as a text child of root,
 * and InitByXML parses the values back by element name. Both methods are virtual, so a subclass
 * that adds fields can override them. Numbers use decimal and int parsing under the current
 * culture, and flags use "1" and "0".
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 药品默认记录实体类
    /// </summary>
    public class DrugDefaultInfo : IModel
    {
        #region 字段
        /// <summary>
        /// AutoId and DrugId are decimal, so they round-trip through decimal.ToString and
        /// decimal.Parse; a value such as 12.50 is written as "12.50" and read back with the same
        /// scale.
        /// </summary>
        private decimal autoId;
        private decimal drugId;
        private string deptId;
        private string userId;
        private decimal dosage;
        private int usageId;
        private int frequencyId;
        private bool flagOut;
        private bool flagClinic;
        #endregion

        #region 属性
        /// <summary>
        /// 自动编号
        /// </summary>
        public decimal AutoId
        {
            get { return this.autoId; }
            set { this.autoId = value; }
        }

        /// <summary>
        /// 药品编号
        /// </summary>
        public decimal DrugId
        {
            get { return this.drugId; }
            set { this.drugId = value; }
        }

        /// <summary>
        /// 科室标识
        /// </summary>
        public string DeptId
        {
            get { return this.deptId; }
            set { this.deptId = value; }
        }

        /// <summary>
        /// 用户标识
        /// </summary>
        public string UserId
        {
            get { return this.userId; }
            set { this.userId = value; }
        }

        /// <summary>
        /// 剂量
        /// </summary>
        public decimal Dosage
        {
            get { return this.dosage; }
            set { this.dosage = value; }
        }

        /// <summary>
        /// 服用途径
        /// </summary>
        public int UsageId
        {
            get { return this.usageId; }
            set { this.usageId = value; }
        }

        /// <summary>
        /// 执行频次
        /// </summary>
        public int FrequencyId
        {
            get { return this.frequencyId; }
            set { this.frequencyId = value; }
        }

        /// <summary>
        /// 门诊标识
        /// </summary>
        public bool FlagOut
        {
            get { return this.flagOut; }
            set { this.flagOut = value; }
        }

        /// <summary>
        /// 门诊记录
        /// </summary>
        public bool FlagClinic
        {
            get { return this.flagClinic; }
            set { this.flagClinic = value; }
        }
        #endregion

        public DrugDefaultInfo() { }

        #region 方法

        #region public virtual XmlDocument ToXML()
        /// <summary>
        /// The skeleton comes from LoadXml of a fixed string, giving the same declaration plus
        /// empty root shape as the hand-built documents elsewhere. Elements are written in
        /// alphabetical order rather than field order, which does not matter because InitByXML
        /// looks each one up by name.
        /// </summary>
        public virtual XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root></root>");
            XmlNode root = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "AutoId", this.AutoId.ToString());
            XMLHelper.CreateSingleElement(root, "DeptId", this.DeptId);
            XMLHelper.CreateSingleElement(root, "Dosage", this.Dosage.ToString());
            XMLHelper.CreateSingleElement(root, "DrugId", this.DrugId.ToString());
            XMLHelper.CreateSingleElement(root, "FlagClinic", this.FlagClinic ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "FlagOut", this.FlagOut ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "FrequencyId", this.FrequencyId.ToString());
            XMLHelper.CreateSingleElement(root, "UsageId", this.UsageId.ToString());
            XMLHelper.CreateSingleElement(root, "UserId", this.UserId);
            return xmldoc;
        }
        #endregion

        #region  public virtual bool InitByXML(XmlDocument xmldoc)
        /// <summary>
        /// All nine elements are required. A missing one or an unparsable number stops the load at
        /// that point with the generic exception, and properties assigned before it stay
        /// overwritten.
        /// </summary>
        public virtual bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                this.AutoId = decimal.Parse(root.SelectSingleNode("AutoId").InnerText);
                this.DrugId = decimal.Parse(root.SelectSingleNode("DrugId").InnerText);
                this.DeptId = root.SelectSingleNode("DeptId").InnerText;
                this.UserId = root.SelectSingleNode("UserId").InnerText;
                // Dosage is parsed as decimal, so fractional doses such as "0.5" load exactly,
                // while an empty element throws.
                this.Dosage = decimal.Parse(root.SelectSingleNode("Dosage").InnerText);
                this.UsageId = int.Parse(root.SelectSingleNode("UsageId").InnerText);
                this.FrequencyId = int.Parse(root.SelectSingleNode("FrequencyId").InnerText);
                // Any text other than "1", including "0", empty text or "true", loads as false.
                this.FlagOut = root.SelectSingleNode("FlagOut").InnerText == "1" ? true : false;
                this.FlagClinic = root.SelectSingleNode("FlagClinic").InnerText == "1" ? true : false;
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
        #endregion
        #endregion
    }
}

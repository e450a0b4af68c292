/*
 * Holds one invoice number configuration record and moves it to and from XML. The record has
 * begin, end and current numbers, a prefix, a type, a workstation and a hospital. ToXML writes
 * each property as a child of a root element. InitByXML reads them back by name and parses them
 * into int, decimal or string. Nothing here ties the begin, end and current numbers together, so
 * any values are stored and written as set.
 */
using ZYUtilTools;
using System;
using System.Xml;

namespace SelbeNo
{
    public  class InvoiceWorkStationConfig
    {
        /// <summary>
        /// 发票配置模型ID
        /// </summary>
        private int invoiceConfigId;
        /// <summary>
        /// 起始号
        /// </summary>
        private decimal begincode;
        /// <summary>
        /// 结束号
        /// </summary>
        private decimal endcode;
        /// <summary>
        /// 工作台ID
        /// </summary>
        private int workstationId;
        /// <summary>
        /// 当前号
        /// </summary>
        private decimal currentcode;
        /// <summary>
        /// 是否当前
        /// </summary>
        private int flagCurrent;
        /// <summary>
        /// 发票类型
        /// </summary>
        private int invoiceType;
        /// <summary>
        /// 前缀
        /// </summary>
        private string prefix;
        /// <summary>
        /// Written last by ToXML and read last by InitByXML as a plain string.
        /// </summary>
        private string hospitalId;


        /// <summary>
        /// Properties are plain field accessors with no validation.
        /// </summary>
        public int InvoiceConfigId
        {
            get
            {
                return invoiceConfigId;
            }
            set
            {
                invoiceConfigId = value;
            }
        }
        public decimal Begincode
        {
            get
            {
                return begincode;
            }
            set
            {
                begincode = value;
            }
        }
        public decimal Endcode
        {
            get
            {
                return endcode;
            }
            set
            {
                endcode = value;
            }
        }
        public int WorkstationId
        {
            get
            {
                return workstationId;
            }
            set
            {
                workstationId = value;
            }
        }
        /// <summary>
        /// Kept as a decimal like Begincode and Endcode; nothing in this class keeps it between
        /// them.
        /// </summary>
        public decimal Currentcode
        {
            get
            {
                return currentcode;
            }
            set
            {
                currentcode = value;
            }
        }
        /// <summary>
        /// An int rather than a bool, so it is written as its number, not as the "1"/"0" text used
        /// for flags in the dispense request model.
        /// </summary>
        public int FlagCurrent
        {
            get
            {
                return flagCurrent;
            }
            set
            {
                flagCurrent = value;
            }
        }
        public int InvoiceType
        {
            get
            {
                return invoiceType;
            }
            set
            {
                invoiceType = value;
            }
        }
        public string Prefix
        {
            get
            {
                return prefix;
            }
            set
            {
                prefix = value;
            }
        }
        public string HospitalId
        {
            get
            {
                return hospitalId;
            }
            set
            {
                hospitalId = value;
            }
        }

        /// <summary>
        /// Builds a fresh document with a utf-8 declaration and a root element, then adds one child
        /// per property. Prefix is written before InvoiceType, which causes no problem because
        /// InitByXML looks elements up by name.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xml = new XmlDocument();
            XmlDeclaration dec = xml.CreateXmlDeclaration("1.0", "utf-8", null);
            xml.AppendChild(dec);
            xml.AppendChild(xml.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = xml.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "InvoiceConfigId", this.InvoiceConfigId.ToString());
            // Decimals use ToString with the current culture and are read back with decimal.Parse,
            // so both ends need the same culture.
            XMLHelper.CreateSingleElement(root, "Begincode", this.Begincode.ToString());
            XMLHelper.CreateSingleElement(root, "Endcode", this.Endcode.ToString());
            XMLHelper.CreateSingleElement(root, "WorkstationId", this.WorkstationId.ToString());
            XMLHelper.CreateSingleElement(root, "Currentcode", this.Currentcode.ToString());
            XMLHelper.CreateSingleElement(root, "FlagCurrent", this.FlagCurrent.ToString());
            XMLHelper.CreateSingleElement(root, "Prefix", this.Prefix);
            XMLHelper.CreateSingleElement(root, "InvoiceType", this.InvoiceType.ToString());
            XMLHelper.CreateSingleElement(root, "HospitalId", this.HospitalId);

            return xml;
        }

        /// <summary>
        /// Assigns the properties in order inside one try, so a missing or bad element leaves the
        /// earlier properties already changed.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // A missing element gives a null node, and its InnerText access throws; the catch
                // turns that into the general failure.
                this.InvoiceConfigId = int.Parse(root.SelectSingleNode("InvoiceConfigId").InnerText);
                this.Begincode = decimal.Parse(root.SelectSingleNode("Begincode").InnerText);
                this.Endcode = decimal.Parse(root.SelectSingleNode("Endcode").InnerText);
                this.WorkstationId = int.Parse(root.SelectSingleNode("WorkstationId").InnerText);
                this.Currentcode = decimal.Parse(root.SelectSingleNode("Currentcode").InnerText);
                this.FlagCurrent = int.Parse(root.SelectSingleNode("FlagCurrent").InnerText);
                this.Prefix = root.SelectSingleNode("Prefix").InnerText;
                this.InvoiceType = int.Parse(root.SelectSingleNode("InvoiceType").InnerText);
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
            }
            catch 
            {
                // Any failure becomes one exception with a fixed message, and the original error
                // is not attached.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Only reached on full success; a failure never returns false.
            return true;
        }
    }
}

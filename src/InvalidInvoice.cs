/*
 * Holds one record of sixteen fields: decimal ids and serials, string ids, codes and a memo, an
 * int workstation number and four DateTime values. It converts the record to and from a flat XML
 * document. ToXML writes each field as a child of one root element, and InitByXML reads them back
 * by element name. DateTimes use the fixed pattern "yyyy-MM-dd HH:mm:ss" in both directions. Ints
 * and decimals use ToString and Parse in the current culture, so writing and reading should happen
 * under the same culture settings.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// Has the same two methods as IModel but does not declare the interface, so it cannot be
    /// passed where an IModel is expected.
    /// </summary>
    public class InvalidInvoice
    {
        #region Constructors

        public InvalidInvoice()
        {
        }

        #endregion        

        #region Private Variables

        private decimal _AutoId;
        private string _OperatorId;
        private string _HospitalId;
        private string _OperatorDeptId;
        private decimal _InvoiceId;
        private string _InvalidCode;
        private int _WorkstationId;
        private string _Memo;
        private string _NewCode;        
        /// <summary>
        /// Like the other three DateTime fields, this one is DateTime.MinValue until set. That
        /// value still formats with the four-digit year pattern and parses back unchanged.
        /// </summary>
        private DateTime _CreateTime;        
        private DateTime _TallyTime;
        private decimal _TallySerial;
        private DateTime _TallyTimeDept;
        private decimal _TallySerialDept;
        private DateTime _TallyTimeFinance;
        private decimal _TallySerialFinance;

        #endregion



        public decimal AutoId
        {
            get { return _AutoId; }
            set { _AutoId = value; }

        }
        public string OperatorId
        {
            get { return _OperatorId; }
            set { _OperatorId = value; }

        }
        public string HospitalId
        {
            get { return _HospitalId; }
            set { _HospitalId = value; }

        }
        public string OperatorDeptId
        {
            get { return _OperatorDeptId; }
            set { _OperatorDeptId = value; }

        }
        public decimal InvoiceId
        {
            get { return _InvoiceId; }
            set { _InvoiceId = value; }

        }
        public string InvalidCode
        {
            get { return _InvalidCode; }
            set { _InvalidCode = value; }

        }
        public int WorkstationId
        {
            get { return _WorkstationId; }
            set { _WorkstationId = value; }

        }
        public string Memo
        {
            get { return _Memo; }
            set { _Memo = value; }

        }
        public string NewCode
        {
            get { return _NewCode; }
            set { _NewCode = value; }

        }       
        public DateTime CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }

        }
        public DateTime TallyTime
        {
            get { return _TallyTime; }
            set { _TallyTime = value; }

        }
        public decimal TallySerial
        {
            get { return _TallySerial; }
            set { _TallySerial = value; }

        }
        public DateTime TallyTimeDept
        {
            get { return _TallyTimeDept; }
            set { _TallyTimeDept = value; }

        }
        public decimal TallySerialDept
        {
            get { return _TallySerialDept; }
            set { _TallySerialDept = value; }

        }
        public DateTime TallyTimeFinance
        {
            get { return _TallyTimeFinance; }
            set { _TallyTimeFinance = value; }

        }
        public decimal TallySerialFinance
        {
            get { return _TallySerialFinance; }
            set { _TallySerialFinance = value; }

        }

        /// <summary>
        /// Creates a new document on every call, with an XML 1.0 utf-8 declaration and one root
        /// element that receives the sixteen child elements.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xml = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xml.CreateXmlDeclaration("1.0", "utf-8", null);
            xml.AppendChild(xmldecl);
            xml.AppendChild(xml.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = xml.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "AutoId", AutoId.ToString());
            XMLHelper.CreateSingleElement(root, "OperatorId", OperatorId);
            // OperatorDeptId is written before HospitalId, which differs from the field order.
            // InitByXML looks elements up by name, so their order in the document does not affect
            // reading.
            XMLHelper.CreateSingleElement(root, "OperatorDeptId", OperatorDeptId);
            XMLHelper.CreateSingleElement(root, "HospitalId", HospitalId);
            XMLHelper.CreateSingleElement(root, "InvoiceId", InvoiceId.ToString());
            XMLHelper.CreateSingleElement(root, "InvalidCode", InvalidCode);
            XMLHelper.CreateSingleElement(root, "WorkstationId", WorkstationId.ToString());
            XMLHelper.CreateSingleElement(root, "Memo", Memo);
            XMLHelper.CreateSingleElement(root, "NewCode", NewCode);
            // The pattern keeps only whole seconds, so a time of 10:15:30.750 is read back as
            // 10:15:30. The DateTime Kind is not written, so a UTC value comes back from
            // ParseExact as Unspecified. HH is the 24-hour clock, so 15:00 stays 15:00.
            XMLHelper.CreateSingleElement(root, "CreateTime", CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));            
            XMLHelper.CreateSingleElement(root, "TallyTime", TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "TallySerial", TallySerial.ToString());
            XMLHelper.CreateSingleElement(root, "TallyTimeDept", TallyTimeDept.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "TallySerialDept", TallySerialDept.ToString());
            XMLHelper.CreateSingleElement(root, "TallyTimeFinance", TallyTimeFinance.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "TallySerialFinance", TallySerialFinance.ToString());
            return xml;
        }

        /// <summary>
        /// Assigns properties in element order and returns true on success. Any failure throws, and
        /// the properties set before the failing element keep their new values.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // Outside the try, so a null xmldoc throws unwrapped. A missing root becomes null here
            // and fails on first use inside the try, where it is wrapped.
            XmlNode root = xmldoc.SelectSingleNode("/root");

            try
            {
                // decimal.Parse throws on empty text, so every numeric element must be present and
                // non-empty.
                AutoId = decimal.Parse(root.SelectSingleNode("AutoId").InnerText);
                OperatorId = root.SelectSingleNode("OperatorId").InnerText;
                OperatorDeptId = root.SelectSingleNode("OperatorDeptId").InnerText;
                HospitalId = root.SelectSingleNode("HospitalId").InnerText;
                InvoiceId = decimal.Parse(root.SelectSingleNode("InvoiceId").InnerText);
                InvalidCode = root.SelectSingleNode("InvalidCode").InnerText;
                WorkstationId = int.Parse(root.SelectSingleNode("WorkstationId").InnerText);
                Memo = root.SelectSingleNode("Memo").InnerText;
                NewCode = root.SelectSingleNode("NewCode").InnerText;
                // ParseExact with a null provider uses the current culture and demands the exact
                // pattern. Text without seconds, or with a one-digit month such as "3" instead of
                // "03", throws.
                CreateTime = DateTime.ParseExact(root.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                TallyTime = DateTime.ParseExact(root.SelectSingleNode("TallyTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                TallySerial = decimal.Parse(root.SelectSingleNode("TallySerial").InnerText);
                TallyTimeDept = DateTime.ParseExact(root.SelectSingleNode("TallyTimeDept").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                TallySerialDept = decimal.Parse(root.SelectSingleNode("TallySerialDept").InnerText);
                TallyTimeFinance =  DateTime.ParseExact(root.SelectSingleNode("TallyTimeFinance").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                TallySerialFinance = decimal.Parse(root.SelectSingleNode("TallySerialFinance").InnerText);

            }
            catch
            {
                // Any failure, whether a missing element, a bad number or a bad time, becomes this
                // one exception, with no inner exception attached.
                throw new Exception("使用XML初始化实体类失败");
            }

            // Reached only when all sixteen elements were found and parsed.
            return true;
        }
    }
}

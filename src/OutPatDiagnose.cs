/*
 * Holds one outpatient diagnosis record, with six numbered diagnosis id/name pairs, a diagnosis
 * time, an onset date and a weight, and converts it to and from XML. ToXML writes every property
 * as a child of a single /root element, numbers via ToString and both DateTime properties in
 * yyyy-MM-dd HH:mm:ss. InitByXML reads the same names back and overwrites the instance. All six
 * pairs are written and read whether used or not.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 门诊患者诊断信息
    /// （PAT_Diagnose）_decimal PatDiagnoseId, _string HospitalId, _decimal RegisterId, _string DocId, _DateTime DiagnoseTime, _decimal DiagnoseId1, _string DiagnoseName1, _decimal DiagnoseId2, _string DiagnoseName2, _decimal DiagnoseId3, _string DiagnoseName3, _decimal DiagnoseId4, _string DiagnoseName4,_decimal DiagnoseId5, _string DiagnoseName5, _decimal DiagnoseId6, _string DiagnoseName6, _DateTime SufferData, _decimal PatWeight
    /// </summary>
    public class OutPatDiagnose
    {
        /// <summary>
        /// 诊断流水号
        /// </summary>
        public decimal PatDiagnoseId { get; set; }

        /// <summary>
        /// 医院号
        /// </summary>
        public string HospitalId { get; set; }

        /// <summary>
        /// 门诊挂号ID（PAT_Register主键）
        /// </summary>
        public decimal RegisterId { get; set; }

        /// <summary>
        /// 医生ID（班次编号）
        /// </summary>
        public string DocId { get; set; }

        /// <summary>
        /// 诊断时间
        /// </summary>
        public DateTime DiagnoseTime { get; set; }

        /// <summary>
        /// 诊断ID1
        /// </summary>
        public decimal DiagnoseId1 { get; set; }

        /// <summary>
        /// 诊断名1
        /// </summary>
        public string DiagnoseName1 { get; set; }

        /// <summary>
        /// 诊断ID2
        /// </summary>
        public decimal DiagnoseId2 { get; set; }

        /// <summary>
        /// 诊断名2
        /// </summary>
        public string DiagnoseName2 { get; set; }

        /// <summary>
        /// 诊断ID3
        /// </summary>
        public decimal DiagnoseId3 { get; set; }

        /// <summary>
        /// 诊断名3
        /// </summary>
        public string DiagnoseName3 { get; set; }

        /// <summary>
        /// 诊断ID4
        /// </summary>
        public decimal DiagnoseId4 { get; set; }

        /// <summary>
        /// 诊断名4
        /// </summary>
        public string DiagnoseName4 { get; set; }

        /// <summary>
        /// 诊断ID5
        /// </summary>
        public decimal DiagnoseId5 { get; set; }

        /// <summary>
        /// 诊断名5
        /// </summary>
        public string DiagnoseName5 { get; set; }

        /// <summary>
        /// 诊断ID6
        /// </summary>
        public decimal DiagnoseId6 { get; set; }

        /// <summary>
        /// 诊断名6
        /// </summary>
        public string DiagnoseName6 { get; set; }

        /// <summary>
        /// 发病日期
        /// </summary>
        public DateTime SufferData { get; set; }

        /// <summary>
        /// 体重
        /// </summary>
        public decimal PatWeight { get; set; }

        /// <summary>
        /// 实体类转换为XML对象
        /// </summary>
        public XmlDocument ToXML()
        {
            // A fresh document on each call, with the declaration first because XmlDocument
            // requires it to precede the root element.
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmldecl);
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", ""));
            XmlNode root = doc.SelectSingleNode("/root");

            XMLHelper.CreateSingleElement(root, "PatDiagnoseId", PatDiagnoseId.ToString());
            // HospitalId and DocId are strings and are passed unconverted, so a null value reaches
            // XMLHelper as it is.
            XMLHelper.CreateSingleElement(root, "HospitalId", HospitalId);
            XMLHelper.CreateSingleElement(root, "RegisterId", RegisterId.ToString());
            XMLHelper.CreateSingleElement(root, "DocId", DocId);
            // Fractional seconds are dropped, so a DiagnoseTime with 250 ms reads back with 0 ms.
            // An unset DateTime is written as its default value and reads back equal to it.
            XMLHelper.CreateSingleElement(root, "DiagnoseTime", DiagnoseTime.ToString("yyyy-MM-dd HH:mm:ss"));
            // The six slots are written in pairs with no check for empty ones; a slot whose id was
            // never set is written as 0.
            XMLHelper.CreateSingleElement(root, "DiagnoseId1", DiagnoseId1.ToString());
            XMLHelper.CreateSingleElement(root, "DiagnoseName1", DiagnoseName1);
            XMLHelper.CreateSingleElement(root, "DiagnoseId2", DiagnoseId2.ToString());
            XMLHelper.CreateSingleElement(root, "DiagnoseName2", DiagnoseName2);
            XMLHelper.CreateSingleElement(root, "DiagnoseId3", DiagnoseId3.ToString());
            XMLHelper.CreateSingleElement(root, "DiagnoseName3", DiagnoseName3);
            XMLHelper.CreateSingleElement(root, "DiagnoseId4", DiagnoseId4.ToString());
            XMLHelper.CreateSingleElement(root, "DiagnoseName4", DiagnoseName4);
            XMLHelper.CreateSingleElement(root, "DiagnoseId5", DiagnoseId5.ToString());
            XMLHelper.CreateSingleElement(root, "DiagnoseName5", DiagnoseName5);
            XMLHelper.CreateSingleElement(root, "DiagnoseId6", DiagnoseId6.ToString());
            XMLHelper.CreateSingleElement(root, "DiagnoseName6", DiagnoseName6);
            // SufferData uses the same date-and-time pattern as DiagnoseTime, and InitByXML
            // requires exactly that pattern for both.
            XMLHelper.CreateSingleElement(root, "SufferData", SufferData.ToString("yyyy-MM-dd HH:mm:ss"));
            // PatWeight keeps its decimal scale through ToString and Parse: 65.50 is written as
            // 65.50 and read back as 65.50 under a dot-separator culture.
            XMLHelper.CreateSingleElement(root, "PatWeight", PatWeight.ToString());

            return doc;
        }

        /// <summary>
        /// 用XML文档初始化实体类
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A null xmldoc throws here, outside the try. A missing /root yields a null root,
            // which fails at the first lookup below and is reported as the generic exception.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // Lookups are by element name, so child order does not matter, but every element
                // must be present. A missing one throws on InnerText and stops the sequence,
                // leaving earlier properties updated.
                this.PatDiagnoseId = decimal.Parse(root.SelectSingleNode("PatDiagnoseId").InnerText);
                // String fields take InnerText directly, so an empty element gives an empty
                // string, never null.
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
                this.RegisterId = decimal.Parse(root.SelectSingleNode("RegisterId").InnerText);
                this.DocId = root.SelectSingleNode("DocId").InnerText;
                // ParseExact with a null provider uses the current culture and accepts only the
                // exact pattern ToXML writes.
                this.DiagnoseTime = DateTime.ParseExact(root.SelectSingleNode("DiagnoseTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.DiagnoseId1 = decimal.Parse(root.SelectSingleNode("DiagnoseId1").InnerText);
                this.DiagnoseName1 = root.SelectSingleNode("DiagnoseName1").InnerText;
                this.DiagnoseId2 = decimal.Parse(root.SelectSingleNode("DiagnoseId2").InnerText);
                this.DiagnoseName2 = root.SelectSingleNode("DiagnoseName2").InnerText;
                this.DiagnoseId3 = decimal.Parse(root.SelectSingleNode("DiagnoseId3").InnerText);
                this.DiagnoseName3 = root.SelectSingleNode("DiagnoseName3").InnerText;
                this.DiagnoseId4 = decimal.Parse(root.SelectSingleNode("DiagnoseId4").InnerText);
                this.DiagnoseName4 = root.SelectSingleNode("DiagnoseName4").InnerText;
                this.DiagnoseId5 = decimal.Parse(root.SelectSingleNode("DiagnoseId5").InnerText);
                this.DiagnoseName5 = root.SelectSingleNode("DiagnoseName5").InnerText;
                this.DiagnoseId6 = decimal.Parse(root.SelectSingleNode("DiagnoseId6").InnerText);
                this.DiagnoseName6 = root.SelectSingleNode("DiagnoseName6").InnerText;
                this.SufferData = DateTime.ParseExact(root.SelectSingleNode("SufferData").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.PatWeight = decimal.Parse(root.SelectSingleNode("PatWeight").InnerText);
            }
            catch
            {
                // Failures of any kind, such as NullReferenceException, FormatException or
                // OverflowException, are replaced by this generic Exception with no
                // InnerException.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Success returns true; failure is signalled only by throwing.
            return true;
        }
    }
}

/*
 * Carries one row that ties a department and a drug to an executing department and a dispense id,
 * and converts it to and from a flat XML document with one child per property under "root". ToXML
 * writes the four values as text, and InitByXML reads the same element names back, parsing DrugId
 * as decimal and DispenseId as int.
 */
using System;
using System.Xml;
using ZYUtilTools;
/*************************************************************************************

*类      名：DeptDrugInfo

* 说      明：药品临床科室，药品执行科室对照表.用在每个药品有不同的总发药窗口情况.

**************************************************************************************/
namespace SelbeNo
{
    /// <summary>
    /// 药品临床科室，药品执行科室对照表
    /// </summary>
    public class DeptDrugInfo
    {
        private string _DeptId;

        public string DeptId
        {
            get { return _DeptId; }
            set { _DeptId = value; }
        }
        private decimal _DrugId;

        public decimal DrugId
        {
            get { return _DrugId; }
            set { _DrugId = value; }
        }
        private string _ExeDeptId;

        public string ExeDeptId
        {
            get { return _ExeDeptId; }
            set { _ExeDeptId = value; }
        }  

        private int _DispenseId;
		
        public int DispenseId
        {
            get {return _DispenseId;}
            set {_DispenseId=value;}
        }

        /// <summary>
        /// 序列化为XML
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null)); //创建节点
            XmlNode root = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "DeptId", DeptId);
            // decimal.ToString keeps the scale, so a DrugId of 12.0 is written as "12.0" under a
            // culture using '.', and decimal.Parse in InitByXML, using the same current culture,
            // gives back 12.0.
            XMLHelper.CreateSingleElement(root, "DrugId", DrugId.ToString());
            XMLHelper.CreateSingleElement(root, "ExeDeptId", ExeDeptId);
            XMLHelper.CreateSingleElement(root, "DispenseId", DispenseId.ToString());

            return xmldoc;
        }
        /// <summary>
        /// 初始化实体
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // Values are assigned in order, so if DrugId fails to parse, DeptId has already
                // been overwritten while the other two keep their old values. The caller only sees
                // the generic exception.
                this.DeptId = root.SelectSingleNode("DeptId").InnerText;
                this.DrugId = decimal.Parse(root.SelectSingleNode("DrugId").InnerText);
                this.ExeDeptId = root.SelectSingleNode("ExeDeptId").InnerText;
                this.DispenseId = int.Parse(root.SelectSingleNode("DispenseId").InnerText);
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            // Success is reported as true; failure comes out only as an exception, never as false.
            return true;
        }
    }
}

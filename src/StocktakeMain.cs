/*
 * Holds the header fields of one stock-take record: an id and code, department, operator, checker,
 * a mark, two timestamps, a tally id, a flag and a type. It converts them to and from XML with the
 * same layout as the other entity classes: a root element with one child per property. ToXML
 * writes eleven of the twelve properties as text, formatting both timestamps with the fixed
 * pattern yyyy-MM-dd HH:mm:ss and the flag as "1" or "0". InitByXML reads them back by element
 * name and parses the timestamps with that same pattern. OutClassId is not part of the document,
 * so it keeps whatever value the instance already had.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// StockTakeMain:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class StockTakeMain
    {
        public StockTakeMain()
        { }
        #region Model
        private decimal _stocktakemainid;
        private string _stocktakemaincode;
        private string _deptid;
        private string _operatorid;
        private string _checkerid;
        private string _mark;
        private DateTime _tallytime;
        private DateTime _createtime;
        private int _drugtallyid;
        private bool _istally;
        private string _stocktaketype;
        /// <summary>
        /// Backs OutClassId and, unlike the other fields, is never written to or read from XML.
        /// </summary>
        private int outClassId;
        /// <summary>
        /// 
        /// </summary>
        public decimal StocktakeMainId
        {
            set { _stocktakemainid = value; }
            get { return _stocktakemainid; }
        }
        /// <summary>
        /// 
        /// </summary>
        public string StocktakeMainCode
        {
            set { _stocktakemaincode = value; }
            get { return _stocktakemaincode; }
        }
        /// <summary>
        /// 
        /// </summary>
        public string DeptId
        {
            set { _deptid = value; }
            get { return _deptid; }
        }
        /// <summary>
        /// 
        /// </summary>
        public string OperatorId
        {
            set { _operatorid = value; }
            get { return _operatorid; }
        }
        /// <summary>
        /// 
        /// </summary>
        public string CheckerId
        {
            set { _checkerid = value; }
            get { return _checkerid; }
        }
        /// <summary>
        /// 
        /// </summary>
        public string Mark
        {
            set { _mark = value; }
            get { return _mark; }
        }
        /// <summary>
        /// 
        /// </summary>
        public DateTime TallyTime
        {
            set { _tallytime = value; }
            get { return _tallytime; }
        }
        /// <summary>
        /// 
        /// </summary>
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        /// <summary>
        /// 
        /// </summary>
        public int DrugTallyId
        {
            set { _drugtallyid = value; }
            get { return _drugtallyid; }
        }
        /// <summary>
        /// 
        /// </summary>
        public bool IsTally
        {
            set { _istally = value; }
            get { return _istally; }
        }
        /// <summary>
        /// 
        /// </summary>
        public string StocktakeType
        {
            set { _stocktaketype = value; }
            get { return _stocktaketype; }
        }
        /// <summary>
        /// 药品大类ID
        /// </summary>
        public int OutClassId
        {

            get { return outClassId; }
            set { outClassId = value; }
        }
        #endregion Model

        /// <summary>
        /// 生成 XmlDocument 对象。
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            // 创建 XmlDocument 对象
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            // The root element has to be in place before the /root lookup below can find it.
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));

            // 创建 XmlDocument 主体内容。
            XmlNode root = xmldoc.SelectSingleNode("/root");
            //begin
            XMLHelper.CreateSingleElement(root, "StocktakeMainId", this.StocktakeMainId.ToString());
            XMLHelper.CreateSingleElement(root, "StocktakeMainCode", this.StocktakeMainCode);
            XMLHelper.CreateSingleElement(root, "DeptId", this.DeptId);
            XMLHelper.CreateSingleElement(root, "OperatorId", this.OperatorId);
            XMLHelper.CreateSingleElement(root, "CheckerId", this.CheckerId);
            XMLHelper.CreateSingleElement(root, "Mark", this.Mark);
            // The pattern keeps whole seconds only, so a time of 08:30:15.750 is written as
            // 08:30:15 and read back without the 750 ms. HH is the 24-hour clock, so 20:05 and
            // 08:05 stay distinct.
            XMLHelper.CreateSingleElement(root, "TallyTime", this.TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "DrugTallyId", this.DrugTallyId.ToString());
            XMLHelper.CreateSingleElement(root, "IsTally", this.IsTally ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "StocktakeType", this.StocktakeType);
            //end
            return xmldoc;
        }

        /// <summary>
        /// 根据Xml初始化实体类。
        /// </summary>
        /// <param name="xmldoc">Xml对象</param>
        /// <returns>成功：true；失败：false</returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A null xmldoc throws here, outside the try, so that exception is not wrapped.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // 为实体类成员变量赋值
                //begin
                this.StocktakeMainId = decimal.Parse(root.SelectSingleNode("StocktakeMainId").InnerText);
                this.StocktakeMainCode = root.SelectSingleNode("StocktakeMainCode").InnerText;
                this.DeptId = root.SelectSingleNode("DeptId").InnerText;
                this.OperatorId = root.SelectSingleNode("OperatorId").InnerText;
                this.CheckerId = root.SelectSingleNode("CheckerId").InnerText;
                this.Mark = root.SelectSingleNode("Mark").InnerText;
                // ParseExact requires the text to match the pattern exactly: 08:30:15 with its
                // date works, but a value without seconds or with a T separator throws. The null
                // provider applies the current culture, as ToXML did, and the parsed value always
                // has Kind Unspecified.
                this.TallyTime = DateTime.ParseExact(root.SelectSingleNode("TallyTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.CreateTime = DateTime.ParseExact(root.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.DrugTallyId = int.Parse(root.SelectSingleNode("DrugTallyId").InnerText);
                this.IsTally = (root.SelectSingleNode("IsTally").InnerText == "1" ? true : false);
                this.StocktakeType = root.SelectSingleNode("StocktakeType").InnerText;
                //end
                return true;
            }
            catch
            {
                // A missing element, a bad number or a timestamp that does not fit the pattern all
                // end here as a plain Exception without the caught one attached, so the method
                // either returns true or throws.
                throw new Exception("使用XML初始化实体类失败");
            }
        }
    }
}

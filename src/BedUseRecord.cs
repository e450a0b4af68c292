/*
 * Holds one bed-use event as plain get/set properties and converts it to and from a flat XML
 * document. ToXML writes every property as a child of a single element named root. InitByXML reads
 * those same child names back, parsing the numbers and the creation time from text. The two
 * methods are a matched pair: an element name or date format changed in one must change in the
 * other, or documents written by ToXML stop loading. No property is validated, and until set the
 * values are zero, null or DateTime.MinValue.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    ////BedUseRecord
    #region Model
    ///<summary>
    /// 床位使用记录
    /// <para>记录床位使用记录，包括进病房固定、转病房、移动住院床位等记录，以及床位调配、交换、托床记录</para>
    /// </summary>
    public class BedUseRecord
    {

        #region 属性

        /// <summary>
        /// 自动ID
        /// <para>自动ID</para>
        /// </summary>
        public decimal AutoId
        {
            get { return _autoid; }
            set { _autoid = value; }
        } private decimal _autoid;

        /// <summary>
        /// 事件类型ID
        /// <para>事件类型ID</para>
        /// </summary>
        public decimal EventTypeId
        {
            get { return _eventtypeid; }
            set { _eventtypeid = value; }
        } private decimal _eventtypeid;

        /// <summary>
        /// 操作类型ID
        /// <para>操作类型ID</para>
        /// </summary>
        public decimal OperateTypeId
        {
            get { return _operatetypeid; }
            set { _operatetypeid = value; }
        } private decimal _operatetypeid;

        /// <summary>
        /// 床位ID
        /// <para>床位ID</para>
        /// </summary>
        public int BedId
        {
            get { return _bedid; }
            set { _bedid = value; }
        } private int _bedid;

        /// <summary>
        /// 上次床位ID
        /// <para>托床登记使用，转所病房时作对照使用。</para>
        /// </summary>
        public int BedIdSource
        {
            get { return _bedidsource; }
            set { _bedidsource = value; }
        } private int _bedidsource;

        /// <summary>
        /// 床位病历登记ID
        /// <para>床位病历登记ID</para>
        /// </summary>
        public decimal BedPatInId
        {
            get { return _bedpatinid; }
            set { _bedpatinid = value; }
        } private decimal _bedpatinid;

        /// <summary>
        /// 操作者ID
        /// <para>操作者ID</para>
        /// </summary>
        public string OperatorId
        {
            get { return _operatorid; }
            set { _operatorid = value; }
        } private string _operatorid;

        /// <summary>
        /// 床位科室ID
        /// <para>床位科室ID</para>
        /// </summary>
        public string DeptId
        {
            get { return _deptid; }
            set { _deptid = value; }
        } private string _deptid;

        /// <summary>
        /// 创建时间
        /// <para>创建时间</para>
        /// </summary>
        public DateTime CreateTime
        {
            get { return _createtime; }
            set { _createtime = value; }
        } private DateTime _createtime;

        /// <summary>
        /// 备注
        /// <para>备注</para>
        /// </summary>
        public string Memo
        {
            get { return _memo; }
            set { _memo = value; }
        } private string _memo;


        #endregion

        #region XML 操作


        /// <summary>
        /// 将实体信息保存为XML格式
        /// </summary>
        /// <returns>包含表行数据的XML格式XmlDocument</returns>
        public XmlDocument ToXML()
        {
            // Builds a new document on each call, so the result does not depend on earlier calls;
            // the declaration is appended before the root so it stays the first node.
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            // Looks the root up again by the absolute path /root, which can only match the element
            // just appended, since the document has no other element.
            XmlNode root = xmldoc.SelectSingleNode("/root");

            // Numbers are written with ToString() under the current culture, and InitByXML parses
            // them under the current culture too, so text reads back as written only when both run
            // under the same culture settings.
            XMLHelper.CreateSingleElement(root, "AutoId", this.AutoId.ToString());
            XMLHelper.CreateSingleElement(root, "EventTypeId", this.EventTypeId.ToString());
            XMLHelper.CreateSingleElement(root, "OperateTypeId", this.OperateTypeId.ToString());
            XMLHelper.CreateSingleElement(root, "BedId", this.BedId.ToString());
            XMLHelper.CreateSingleElement(root, "BedIdSource", this.BedIdSource.ToString());
            XMLHelper.CreateSingleElement(root, "BedPatInId", this.BedPatInId.ToString());
            XMLHelper.CreateSingleElement(root, "OperatorId", this.OperatorId);
            XMLHelper.CreateSingleElement(root, "DeptId", this.DeptId);
            // The fixed pattern keeps whole seconds only, so a CreateTime of 08:30:15.750 comes
            // back from InitByXML as 08:30:15.
            XMLHelper.CreateSingleElement(root, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "Memo", this.Memo);


            return xmldoc;
        }

        /// <summary>
        /// 根据传入的XML文档加载实体信息
        /// </summary>
        /// <returns>bool是否成功</returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // If xmldoc itself is null this throws a NullReferenceException before the try block,
            // so it is not turned into the message below; a document without a root element fails
            // inside the try instead.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // Children are found by name under root, so their order does not matter, but a
                // missing child makes SelectSingleNode return null and the InnerText access
                // throws. Assignments run in sequence, so on failure the properties set before the
                // failing one keep their new values.
                this.AutoId = decimal.Parse(root.SelectSingleNode("AutoId").InnerText);
                this.EventTypeId = decimal.Parse(root.SelectSingleNode("EventTypeId").InnerText);
                this.OperateTypeId = decimal.Parse(root.SelectSingleNode("OperateTypeId").InnerText);
                this.BedId = int.Parse(root.SelectSingleNode("BedId").InnerText);
                this.BedIdSource = int.Parse(root.SelectSingleNode("BedIdSource").InnerText);
                this.BedPatInId = decimal.Parse(root.SelectSingleNode("BedPatInId").InnerText);
                this.OperatorId = root.SelectSingleNode("OperatorId").InnerText;
                this.DeptId = root.SelectSingleNode("DeptId").InnerText;
                this.CreateTime = DateTime.ParseExact(root.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.Memo = root.SelectSingleNode("Memo").InnerText;

            }
            catch
            {
                // Every failure, whether a missing element or unparsable text, is replaced by this
                // one generic exception with the original not attached, so the method never
                // returns false.
                throw new System.Exception("使用XML初始化实体类失败");
            }
            return true;
        }

        #endregion
    }
    #endregion

}

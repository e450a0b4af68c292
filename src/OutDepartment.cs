/*
 * Extends Department with outpatient settings: its own registration flag, a display position, an
 * outpatient invalid flag and an outpatient sort number. Its ToXML and InitByXML overrides deal
 * only with these four values, so serializing an OutDepartment does not carry the inherited
 * department fields.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
	/// <summary>
	/// 设置门诊科室
	/// </summary>
	public class OutDepartment : Department
	{
		/// <summary>
		/// Backs the IsRegister declared in this class, separate from Department's _isRegister.
		/// </summary>
		bool _isRegister;
		private int _position_NO;
		private bool _isInvalidOut;
		private int _orderNoOut;

		public OutDepartment()
		{
			// Sets this class's IsRegister. Department's IsRegister, reached through a Department
			// reference, stays false.
			IsRegister = true;
			IsInvalidOut = false;
		}
        /// <summary>
        /// 是否挂号
        /// </summary>

        public virtual bool IsRegister
        {
            // Hides Department.IsRegister rather than overriding it, because the base property is
            // not virtual; which one runs depends on the reference type used.
            set { _isRegister = value; }
            get { return _isRegister; }
        }

        /// <summary>
        /// 挂号时的显示位置，用于显示时排序。
        /// </summary>
        public virtual int Position_NO
        {
            set { _position_NO = value; }
            get { return _position_NO; }
        }

        /// <summary>
        /// 平台门诊科室失效标志。
        ///
        /// 如果为true 不会在界面显示。
        /// </summary>
        public virtual bool IsInvalidOut
        {
            set { _isInvalidOut = value; }
            get { return _isInvalidOut; }
        }

        /// <summary>
        /// 平台门诊科室排序号
        /// </summary>
        public virtual int OrderNoOut
        {
            set { _orderNoOut = value; }
            get { return _orderNoOut;}
        }

        public override bool InitByXML(XmlDocument xmldoc)
        {
            // Does not call the base InitByXML, so inherited fields such as DeptId keep whatever
            // values they had.
            XmlNode rootNode = xmldoc.SelectSingleNode("/root");
            try
            {
                IsInvalidOut = rootNode.SelectSingleNode("IsInvalidOut").InnerText == "1" ? true : false;
                IsRegister = rootNode.SelectSingleNode("IsRegister").InnerText == "1" ? true : false;
                OrderNoOut = Int32.Parse(rootNode.SelectSingleNode("OrderNoOut").InnerText);
                // Position_NO and OrderNoOut must be whole numbers. Other text throws into the
                // catch below, after the two flags are already set.
                Position_NO = Int32.Parse(rootNode.SelectSingleNode("Position_NO").InnerText);
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }

		/// <summary>
		/// Overrides Department.ToXML, so a call through a Department reference or an OutDepartment
		/// reference writes only these four elements.
		/// </summary>
		public override XmlDocument ToXML()
		{
			XmlDocument doc = new XmlDocument();
			XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
			doc.AppendChild(dec);
			doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));

			XmlNode rootNode = doc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(rootNode, "IsInvalidOut", IsInvalidOut ? "1" : "0");
            XMLHelper.CreateSingleElement(rootNode, "IsRegister", IsRegister ? "1" : "0");
            XMLHelper.CreateSingleElement(rootNode, "OrderNoOut", OrderNoOut.ToString());
            XMLHelper.CreateSingleElement(rootNode, "Position_NO", Position_NO.ToString());
			return doc;
        }
	}
}

/*
 * Holds one department record (codes, names, alias codes, hospital and parent links, validity
 * times, class, sort number and registration flag) and maps it to and from a flat XML document
 * under a single root element. ToXML writes every property as a child element and InitByXML reads
 * the same names back, so a ToXML result is valid input for InitByXML. Both methods are virtual,
 * so a subclass that overrides them decides which elements it writes and reads. Times are stored
 * as text with second precision.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
	/// <summary>
	/// 基础科室数据
	/// </summary>
	public class Department : IModel
	{
		private string _deptId;
		private string _deptCode;
		private string _deptName;
		private string _deptAlias;
		private string _hospitalId;
		private string _parentDeptId;
		private string _accountDeptId;
		private string _inputCode;
		private string _inputAliasCode;
		private string _fullCode;
		private string _fullAliasCode;
		private bool _isInvalid;
		private DateTime _startTime;
		private DateTime _stopTime;
		private int _deptClassId;
		private int _orderNo;
		private bool _isRegister;

		/// <summary>
		/// Leaves all fields at their defaults: strings null, flags false, numbers 0 and both times
		/// DateTime.MinValue.
		/// </summary>
		public Department()
		{
		}

        /// <summary>
        /// 科室编号
        /// </summary>
        public string DeptId
        {
            set { _deptId = value; }
            get { return _deptId; }
        }

        /// <summary>
        /// 科室代码
        /// </summary>
        public string DeptCode
        {
            set { _deptCode = value; }
            get { return _deptCode; }
        }

        /// <summary>
        /// 科室名称
        /// </summary>
        public string DeptName
        {
            set { _deptName = value; }
            get { return _deptName; }
        }

        /// <summary>
        /// 科室简称
        /// </summary>
        public string DeptAlias
        {
            set { _deptAlias = value; }
            get { return _deptAlias; }
        }

        /// <summary>
        /// 医院编号
        /// </summary>
        public string HospitalId
        {
            set { _hospitalId = value; }
            get { return _hospitalId; }
        }

        /// <summary>
        /// 父科室编号
        /// </summary>
        public string ParentDeptId
        {
            set { _parentDeptId = value; }
            get { return _parentDeptId; }
        }

        /// <summary>
        /// 核算科室编号
        /// </summary>
        public string AccountDeptId
        {
            set { _accountDeptId = value; }
            get { return _accountDeptId; }
        }

        /// <summary>
        /// 输入码
        /// </summary>
        public string InputCode
        {
            set { _inputCode = value; }
            get { return _inputCode; }
        }

        /// <summary>
        /// 输入码2
        /// </summary>
        public string InputAliasCode
        {
            set { _inputAliasCode = value; }
            get { return _inputAliasCode; }
        }

        /// <summary>
        /// 拼音码
        /// </summary>
        public string FullCode
        {
            set { _fullCode = value; }
            get { return _fullCode; }
        }

        /// <summary>
        /// 拼音码2
        /// </summary>
        public string FullAliasCode
        {
            set { _fullAliasCode = value; }
            get { return _fullAliasCode; }
        }

        /// <summary>
        /// 失效标志
        /// </summary>
        public bool IsInvalid
        {
            set { _isInvalid = value; }
            get { return _isInvalid; }
        }

        /// <summary>
        /// 启用时间
        /// </summary>
        public DateTime StartTime
        {
            set { _startTime = value; }
            get { return _startTime; }
        }

        /// <summary>
        /// 停用时间
        /// </summary>
        public DateTime StopTime
        {
            set { _stopTime = value; }
            get { return _stopTime; }
        }

        /// <summary>
        /// 科室归类编号
        /// </summary>
        public int DeptClassId
        {
            set { _deptClassId = value; }
            get { return _deptClassId; }
        }

        /// <summary>
        /// 排序号
        /// </summary>
        public int OrderNo
        {
            set { _orderNo = value; }
            get { return _orderNo; }
        }

        /// <summary>
        /// 是否挂号
        /// </summary>
        public bool IsRegister
        {
            // This property is not virtual. A subclass that declares its own IsRegister hides this
            // one, and code working through a Department reference still reads and writes
            // _isRegister here.
            set { _isRegister = value; }
            get { return _isRegister; }
        }
        #region IModel成员

        public virtual XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            // Builds the declaration and the empty root from a literal string instead of creating
            // the nodes; the result has the same shape as the other entities' ToXML output.
            doc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root></root>");
            XmlNode root = doc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "DeptId", DeptId);
            XMLHelper.CreateSingleElement(root, "DeptCode", DeptCode);
            XMLHelper.CreateSingleElement(root, "DeptName", DeptName);
            XMLHelper.CreateSingleElement(root, "DeptAlias", DeptAlias);
            XMLHelper.CreateSingleElement(root, "HospitalId", HospitalId);
            XMLHelper.CreateSingleElement(root, "ParentDeptId", ParentDeptId);
            XMLHelper.CreateSingleElement(root, "AccountDeptId", AccountDeptId);
            XMLHelper.CreateSingleElement(root, "InputCode", InputCode);
            XMLHelper.CreateSingleElement(root, "InputAliasCode", InputAliasCode);
            XMLHelper.CreateSingleElement(root, "FullCode", FullCode);
            XMLHelper.CreateSingleElement(root, "FullAliasCode", FullAliasCode);
            XMLHelper.CreateSingleElement(root, "IsInvalid", IsInvalid ? "1" : "0");
            // Second precision only: a time of 08:15:30.750 is written as 08:15:30 and comes back
            // without the milliseconds. An unset time is written as year 0001 and still parses
            // back.
            XMLHelper.CreateSingleElement(root, "StartTime", StartTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "StopTime", StopTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "DeptClassId", DeptClassId.ToString());
            XMLHelper.CreateSingleElement(root, "OrderNo", OrderNo.ToString());
            // This is Department's own IsRegister; a subclass with a hiding IsRegister does not
            // change what this line writes.
            XMLHelper.CreateSingleElement(root, "IsRegister", IsRegister ? "1" : "0");
            return doc;
        }

        public virtual bool InitByXML(XmlDocument xmldoc)
        {
            // A null xmldoc throws here, before the try, so the catch below does not wrap that
            // error.
            XmlNode rootNode = xmldoc.SelectSingleNode("/root");
            try
            {
                // Properties are assigned in document order, so a failure on a later element
                // leaves the earlier ones already changed.
                DeptId = rootNode.SelectSingleNode("DeptId").InnerText;
                DeptCode = rootNode.SelectSingleNode("DeptCode").InnerText;
                DeptName = rootNode.SelectSingleNode("DeptName").InnerText;
                DeptAlias = rootNode.SelectSingleNode("DeptAlias").InnerText;
                HospitalId = rootNode.SelectSingleNode("HospitalId").InnerText;
                ParentDeptId = rootNode.SelectSingleNode("ParentDeptId").InnerText;
                AccountDeptId = rootNode.SelectSingleNode("AccountDeptId").InnerText;
                InputCode = rootNode.SelectSingleNode("InputCode").InnerText;
                InputAliasCode = rootNode.SelectSingleNode("InputAliasCode").InnerText;
                FullCode = rootNode.SelectSingleNode("FullCode").InnerText;
                FullAliasCode = rootNode.SelectSingleNode("FullAliasCode").InnerText;
                // Only the text "1" counts as true; any other text, including an empty element,
                // gives false.
                IsInvalid = rootNode.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
                // The pattern must match exactly. With a null provider the current culture is
                // used, the same as the ToString call in ToXML, so text written by ToXML under the
                // same culture parses back.
                StartTime = DateTime.ParseExact(rootNode.SelectSingleNode("StartTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                StopTime = DateTime.ParseExact(rootNode.SelectSingleNode("StopTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                // Int32.Parse throws on empty or non-numeric text, and the catch turns that into
                // the generic message.
                DeptClassId = Int32.Parse(rootNode.SelectSingleNode("DeptClassId").InnerText);
                OrderNo = Int32.Parse(rootNode.SelectSingleNode("OrderNo").InnerText);
                IsRegister = rootNode.SelectSingleNode("IsRegister").InnerText == "1" ? true : false;
            }
            catch
            {
                // Any missing element (null node) or parse error ends up here as a plain
                // Exception; otherwise the method returns true, and it never returns false.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
        #endregion
	}
}

/*
 * Holds one tally record as get/set properties and round-trips it through XML. ToXML writes each
 * property as a child of a /root element, and InitByXML reads the same names back by path. Times
 * use the fixed yyyy-MM-dd HH:mm:ss pattern, the flag is written as 1 or 0, and any read failure
 * becomes one generic exception.
 */
using System;
using System.Xml;
using ZYUtilTools;
namespace SelbeNo
{
	public class OutTallySerialFinance
	{
		private decimal _tallyserial;
		private string _operatorid;
		private string _deptid;
		private int _tallytype;
		private string _tallycode;
		/// <summary>
		/// TallyTime, CreateTime and FlagTime default to DateTime.MinValue when unset; the XML
		/// methods still write them and read them back.
		/// </summary>
		private DateTime _tallytime;
		private int _dayno;
		private DateTime _createtime;
		private int _workstationid;
		private string _tallyinfo;
		private bool _isinvalid;
		private DateTime _flagtime;
		private string _hospitalid;

		public decimal TallySerial
		{
			get { return _tallyserial; }
			set { _tallyserial = value; }
		}
		public string OperatorId
		{
			get { return _operatorid; }
			set { _operatorid = value; }
		}
		public string DeptId
		{
			get { return _deptid; }
			set { _deptid = value; }
		}
		public int TallyType
		{
			get { return _tallytype; }
			set { _tallytype = value; }
		}
		public string TallyCode
		{
			get { return _tallycode; }
			set { _tallycode = value; }
		}
		public DateTime TallyTime
		{
			get { return _tallytime; }
			set { _tallytime = value; }
		}
		public int DayNo
		{
			get { return _dayno; }
			set { _dayno = value; }
		}
		public DateTime CreateTime
		{
			get { return _createtime; }
			set { _createtime = value; }
		}
		public int WorkstationId
		{
			get { return _workstationid; }
			set { _workstationid = value; }
		}
		public string TallyInfo
		{
			get { return _tallyinfo; }
			set { _tallyinfo = value; }
		}
		public bool IsInvalid
		{
			get { return _isinvalid; }
			set { _isinvalid = value; }
		}
		public DateTime FlagTime
		{
			get { return _flagtime; }
			set { _flagtime = value; }
		}
		public string HospitalId
		{
			get { return _hospitalid; }
			set { _hospitalid = value; }
		}

		/// <summary>
		/// 生成XmlDocument
		/// </summary>
		/// <returns></returns>
		public XmlDocument ToXML()
		{
			// Creates a new document on each call. The declaration names utf-8, but the output
			// encoding depends on how the caller saves the document.
			XmlDocument xmldoc = new XmlDocument();
			XmlDeclaration dec = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
			xmldoc.AppendChild(dec);

			xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
			XmlNode root = xmldoc.SelectSingleNode("/root");

			//增加属性节点
			XMLHelper.CreateSingleElement(root, "TallySerial", this.TallySerial.ToString());
			// Element names here must match the ones InitByXML selects; their order does not
			// matter for reading.
			XMLHelper.CreateSingleElement(root, "OperatorId", this.OperatorId);
			XMLHelper.CreateSingleElement(root, "DeptId", this.DeptId);
			XMLHelper.CreateSingleElement(root, "TallyType", this.TallyType.ToString());
			XMLHelper.CreateSingleElement(root, "TallyCode", this.TallyCode);
			// Seconds-precision pattern: any milliseconds are dropped, so a time can change
			// slightly over a round trip.
			XMLHelper.CreateSingleElement(root, "TallyTime", this.TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
			XMLHelper.CreateSingleElement(root, "DayNo", this.DayNo.ToString());
			XMLHelper.CreateSingleElement(root, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
			XMLHelper.CreateSingleElement(root, "WorkstationId", this.WorkstationId.ToString());
			XMLHelper.CreateSingleElement(root, "TallyInfo", this.TallyInfo);
			// Written as "1" or "0"; InitByXML treats only the exact text "1" as true.
			XMLHelper.CreateSingleElement(root, "IsInvalid", this.IsInvalid ? "1" : "0");
			XMLHelper.CreateSingleElement(root, "FlagTime", this.FlagTime.ToString("yyyy-MM-dd HH:mm:ss"));
			XMLHelper.CreateSingleElement(root, "HospitalId", this.HospitalId);
			return xmldoc;
		}

		/// <summary>
		/// 从XmlDocument中还原实体类
		/// </summary>
		/// <param name="xmldoc"></param>
		/// <returns></returns>
		public bool InitByXML(XmlDocument xmldoc)
		{
			// Outside the try: a null xmldoc throws directly, while a missing root or child
			// element surfaces as the generic exception below.
			XmlNode root = xmldoc.SelectSingleNode("/root");
			try
			{
				// Assignments run in order and are not undone on failure, so a bad element leaves
				// the earlier properties updated. Numeric parsing uses the current culture, as
				// ToString did when writing.
				this.TallySerial = decimal.Parse(root.SelectSingleNode("TallySerial").InnerText);
				this.OperatorId = root.SelectSingleNode("OperatorId").InnerText;
				this.DeptId = root.SelectSingleNode("DeptId").InnerText;
				this.TallyType = int.Parse(root.SelectSingleNode("TallyType").InnerText);
				this.TallyCode = root.SelectSingleNode("TallyCode").InnerText;
				this.TallyTime = DateTime.ParseExact(root.SelectSingleNode("TallyTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
				this.DayNo = int.Parse(root.SelectSingleNode("DayNo").InnerText);
				this.CreateTime = DateTime.ParseExact(root.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
				this.WorkstationId = int.Parse(root.SelectSingleNode("WorkstationId").InnerText);
				this.TallyInfo = root.SelectSingleNode("TallyInfo").InnerText;
				this.IsInvalid = root.SelectSingleNode("IsInvalid").InnerText == "1";
                this.FlagTime = DateTime.ParseExact(root.SelectSingleNode("FlagTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
            }
			catch
			{
				// Discards the original exception with no inner exception, so the caller cannot
				// tell which element failed or why.
				throw new Exception("使用XML初始化实体类失败");
			}
			return true;
		}	

	}
}

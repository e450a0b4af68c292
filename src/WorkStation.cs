/*
 * Workstation record (id, name, IP text, input codes, sort number, disabled flag, hospital) that
 * converts its eight properties to and from a flat XML document under root. ToXML starts from a
 * parsed template string instead of building the declaration node by node, which yields the same
 * declaration and empty root. InitByXML reads the same element names back and needs every one of
 * them present.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo{
    /// <summary>
    /// 实体类WorkStation 的摘要说明。
    /// 工作站点
    /// </summary>
    public class WorkStation{
        private int _workstationid;
        private string _workstationname;
        private string _ip;
        private string _inputcode;
        private string _fullcode;
        private int _orderno;
        private bool _isinvalid;
        private string _hospitalid;

        /// <summary>
        /// Leaves id and order number 0, strings null and IsInvalid false.
        /// </summary>
        public WorkStation(){ }

        /// <summary>
        /// 工作站点Id 
        /// </summary>
        public int WorkstationId{
            set { this._workstationid = value; }
            get { return this._workstationid; }
        }

        /// <summary>
        /// 站点名称 
        /// </summary>
        public string WorkstationName{
            set { this._workstationname = value; }
            get { return this._workstationname; }
        }

        /// <summary>
        /// 用户Ip 
        /// </summary>
        public string Ip{
            // The IP is kept as plain text; no address format is checked here or when it is read
            // from XML.
            set { this._ip = value; }
            get { return this._ip; }
        }

        /// <summary>
        /// 输入码 
        /// </summary>
        public string InputCode{
            set { this._inputcode = value; }
            get { return this._inputcode; }
        }
        /// <summary>
        /// 全拼 
        /// </summary>
        public string FullCode{
            set { this._fullcode = value; }
            get { return this._fullcode; }
        }

        /// <summary>
        /// 排序 
        /// </summary>
        public int OrderNo{
            set { this._orderno = value; }
            get { return this._orderno; }
        }
        /// <summary>
        /// 设定无效标记 
        /// </summary>
        public bool IsInvalid{
            set { this._isinvalid = value; }
            get { return this._isinvalid; }
        }
        /// <summary>
        /// 医院 
        /// </summary>
        public string HospitalId{
            set { this._hospitalid = value; }
            get { return this._hospitalid; }
        }

        #region XML转换

        /// <summary>
        /// 将当前记录转化为XmlDocument格式数据
        /// </summary>
        public XmlDocument ToXML(){
            XmlDocument xmldoc = new XmlDocument();
            // LoadXml parses the declaration and an empty root in one call; the /root lookup below
            // relies on the element name in this template.
            xmldoc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root></root>");
            XmlNode root = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "WorkstationId", this.WorkstationId.ToString());
            XMLHelper.CreateSingleElement(root, "WorkstationName", this.WorkstationName);
            XMLHelper.CreateSingleElement(root, "Ip", this.Ip);
            XMLHelper.CreateSingleElement(root, "InputCode", this.InputCode);
            XMLHelper.CreateSingleElement(root, "FullCode", this.FullCode);
            XMLHelper.CreateSingleElement(root, "OrderNo", this.OrderNo.ToString());
            // The flag is written as 1 or 0; InitByXML turns only 1 back into true.
            XMLHelper.CreateSingleElement(root, "IsInvalid", (this.IsInvalid ? "1" : "0"));
            XMLHelper.CreateSingleElement(root, "HospitalId", this.HospitalId);
            return xmldoc;
        }

        public bool InitByXML(XmlDocument xmldoc){
            // A null document throws here, outside the try; a missing root fails at the first
            // child lookup inside the try.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try{
                // Properties are set in order, so if a later element is missing or unparsable, the
                // earlier ones keep their new values.
                this.WorkstationId = int.Parse(root.SelectSingleNode("WorkstationId").InnerText);
                this.WorkstationName = root.SelectSingleNode("WorkstationName").InnerText;
                this.Ip = root.SelectSingleNode("Ip").InnerText;
                this.InputCode = root.SelectSingleNode("InputCode").InnerText;
                this.FullCode = root.SelectSingleNode("FullCode").InnerText;
                this.OrderNo = int.Parse(root.SelectSingleNode("OrderNo").InnerText);
                // Only the exact text 1 gives true; an empty element or any other text gives
                // false.
                this.IsInvalid = ((root.SelectSingleNode("IsInvalid").InnerText == "1") ? true : false);
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
            } catch {
                // Missing elements and bad numbers both become a plain Exception with a fixed
                // message and no inner exception; success always returns true.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }

        #endregion
    }
}

/*
 * Drug dosage-form dictionary record that keeps its own id, name, input codes, sort number and
 * disabled flag alongside the base dictionary entry, and converts them to and from a flat XML
 * document. ToXML writes one child of root per property, and InitByXML reads the same element
 * names back, so the two methods must keep their names in step. Element order does not matter when
 * reading, since each value is looked up by name. Both constructors give the base class
 * HisDictType.DrugForm.
 */
using System;
using SelbeNo;
using ZYUtilTools;
using System.Xml;
namespace SelbeNo.DICT{
    public class DrugForm : AbstractDictIntId{
        #region 构造函数

        /// <summary>
        /// Leaves every field at its default: id and order number 0, strings null, IsInvalid false.
        /// </summary>
        public DrugForm() : base(HisDictType.DrugForm) { }

        /// <summary>
        /// The id and name go to the base class and also set DrugFormId and DrugFormName.
        /// </summary>
        public DrugForm(int id, string name) : base(HisDictType.DrugForm, id, name) { this._drugformid = id; this._drugformname = name; }
        #endregion

        /// <summary>
        /// 药品剂型标识
        /// </summary>
        private int _drugformid;

        /// <summary>
        /// 药品剂型名称
        /// </summary>
        private string _drugformname;

        /// <summary>
        /// 输入助记码
        /// </summary>
        private string _inputcode;

        /// <summary>
        /// 名称全拼
        /// </summary>
        private string _fullcode;

        /// <summary>
        /// 排序号
        /// </summary>
        private int _orderno;

        /// <summary>
        /// 是否禁用
        /// </summary>
        private bool _isinvalid;

        /// <summary>
        /// 药品剂型标识
        /// </summary>
        public int DrugFormId {
            // Writes only this class's field; neither this setter nor InitByXML changes the id
            // that was passed to the base constructor.
            set { this._drugformid = value; }
            get { return this._drugformid; }
        }
        /// <summary>
        /// 药品剂型名称
        /// </summary>
        public string DrugFormName {
            set { this._drugformname = value; }
            get { return this._drugformname; }
        }
        /// <summary>
        /// 输入助记码
        /// </summary>
        public string InputCode {
            set { this._inputcode = value; }
            get { return this._inputcode; }
        }
        /// <summary>
        /// 名称全拼
        /// </summary>
        public string FullCode {
            set { this._fullcode = value; }
            get { return this._fullcode; }
        }
        /// <summary>
        /// 排序号
        /// </summary>
        public int OrderNo {
            set { this._orderno = value; }
            get { return this._orderno; }
        }
        /// <summary>
        /// 是否禁用
        /// </summary>
        public bool IsInvalid {
            set { this._isinvalid = value; }
            get { return this._isinvalid; }
        }

        #region XML转换
        /// <summary>
        /// 将当前记录转化为XmlDocument格式数据
        /// </summary>
        public XmlDocument ToXML() {
            // Builds a fresh document on each call: a version 1.0 utf-8 declaration, then one root
            // element with no namespace, which the /root lookup below then finds.
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element,  "root", null));
            XmlNode root = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "DrugFormId", this.DrugFormId.ToString());
            XMLHelper.CreateSingleElement(root, "DrugFormName", this.DrugFormName);
            XMLHelper.CreateSingleElement(root, "InputCode", this.InputCode);
            XMLHelper.CreateSingleElement(root, "FullCode", this.FullCode);
            XMLHelper.CreateSingleElement(root, "OrderNo", this.OrderNo.ToString());
            // The flag is written as 1 or 0; InitByXML turns only 1 back into true.
            XMLHelper.CreateSingleElement(root, "IsInvalid", (this.IsInvalid ? "1" : "0"));
            return xmldoc;
        }

        public bool InitByXML(XmlDocument xmldoc) {
            // This lookup is outside the try, so a null document throws directly; a document
            // without root gives null here and then fails inside the try at the first child
            // lookup.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try {
                // Properties are assigned one at a time, so if a later element is missing or
                // unparsable, the earlier properties keep their new values. int.Parse reads with
                // the current culture, the same one ToString used when writing.
                this.DrugFormId = int.Parse(root.SelectSingleNode("DrugFormId").InnerText);
                this.DrugFormName = root.SelectSingleNode("DrugFormName").InnerText;
                this.InputCode = root.SelectSingleNode("InputCode").InnerText;
                this.FullCode = (root.SelectSingleNode("FullCode").InnerText);
                this.OrderNo = int.Parse(root.SelectSingleNode("OrderNo").InnerText);
                // Only the exact text 1 gives true; 0, an empty element or the text true all give
                // false.
                this.IsInvalid = ((root.SelectSingleNode("IsInvalid").InnerText == "1") ? true : false);
            } catch {
                // A missing element (a null node) or a bad number ends up here as a plain
                // Exception with a fixed message, and the original exception is not kept as the
                // inner exception.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Success always returns true; a failure throws instead of returning false.
            return true;
        }
        #endregion
    }
}

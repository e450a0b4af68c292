/*
 * Holds one dictionary entry tagged HisDictType.DrugStorage and converts it to and from a flat XML
 * document. ToXML builds a document whose root element gets one child per property, with numbers
 * written through ToString and the flag as "1" or "0". InitByXML looks up the same element names,
 * parses the two integers and compares the flag text with "1". The two methods work as a pair, and
 * InitByXML expects every element that ToXML writes. Neither method reads or writes the inherited
 * id and name, only this class's own DrugStorageId and DrugStorageName.
 */
namespace SelbeNo.DICT
{
    using System;
    using System.Xml;
    using ZYUtilTools;

    public class DrugStorage : AbstractDictIntId
    {
        /// <summary>
        /// Kept apart from the inherited id. Only the two-argument constructor copies the id into
        /// both, and later sets of DrugStorageId change this field alone.
        /// </summary>
        private int drugStorageId;
        private string drugStorageName;
        private string deptId;
        private bool isInvalid;
        private string inputCode;
        private string fullCode;
        private int orderNo;
        private string importNoPrefix;
        private string exportNoPrefix;
        private string hospitalId;

        public DrugStorage() : base(HisDictType.DrugStorage)
        {
        }

        /// <summary>
        /// The id and name go to the base class and also set DrugStorageId and DrugStorageName.
        /// </summary>
        public DrugStorage(int id, string name) : base(HisDictType.DrugStorage, id, name)
        {
            this.drugStorageId = id;
            this.drugStorageName = name;
        }

        public int DrugStorageId
        {
            get
            {
                return this.drugStorageId;
            }
            set
            {
                this.drugStorageId = value;
            }
        }

        public string DrugStorageName
        {
            get
            {
                return this.drugStorageName;
            }
            set
            {
                this.drugStorageName = value;
            }
        }

        public string DeptId
        {
            get
            {
                return this.deptId;
            }
            set
            {
                this.deptId = value;
            }
        }

        public bool IsInvalid
        {
            get
            {
                return this.isInvalid;
            }
            set
            {
                this.isInvalid = value;
            }
        }

        public string InputCode
        {
            get
            {
                return this.inputCode;
            }
            set
            {
                this.inputCode = value;
            }
        }

        public string FullCode
        {
            get
            {
                return this.fullCode;
            }
            set
            {
                this.fullCode = value;
            }
        }

        public int OrderNo
        {
            get
            {
                return this.orderNo;
            }
            set
            {
                this.orderNo = value;
            }
        }

        public string ImportNoPrefix
        {
            get
            {
                return this.importNoPrefix;
            }
            set
            {
                this.importNoPrefix = value;
            }
        }

        public string ExportNoPrefix
        {
            get
            {
                return this.exportNoPrefix;
            }
            set
            {
                this.exportNoPrefix = value;
            }
        }

        public string HospitalId
        {
            get
            {
                return this.hospitalId;
            }
            set
            {
                this.hospitalId = value;
            }
        }

        /// <summary>
        /// Builds a fresh document on each call. The element names used here must match the ones
        /// InitByXML looks up, or a round trip fails.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration node = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(node);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            // The root is fetched back by the XPath /root so that the helper gets it as an XmlNode
            // to attach children to.
            XmlNode childrenNode = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(childrenNode, "DrugStorageId", this.DrugStorageId.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "DrugStorageName", this.DrugStorageName);
            XMLHelper.CreateSingleElement(childrenNode, "DeptId", this.DeptId);
            // Written as "1" or "0" rather than True/False, because InitByXML compares against
            // "1".
            XMLHelper.CreateSingleElement(childrenNode, "IsInvalid", this.IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(childrenNode, "InputCode", this.InputCode);
            XMLHelper.CreateSingleElement(childrenNode, "FullCode", this.FullCode);
            XMLHelper.CreateSingleElement(childrenNode, "OrderNo", this.OrderNo.ToString());
            XMLHelper.CreateSingleElement(childrenNode, "ImportNoPrefix", this.ImportNoPrefix);
            XMLHelper.CreateSingleElement(childrenNode, "ExportNoPrefix", this.ExportNoPrefix);
            XMLHelper.CreateSingleElement(childrenNode, "HospitalId", this.HospitalId);
            return xmldoc;
        }

        /// <summary>
        /// Each child is found by name, so element order does not matter, but every child must be
        /// present. A missing one returns null, and reading its InnerText then fails. Any failure
        /// ends in one generic Exception with a fixed message and no inner exception. Properties
        /// assigned before the failing line keep their new values. On success it returns true.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A null xmldoc throws here, outside the try, as a plain NullReferenceException. A
            // document without /root gives null and fails inside the try at the first child
            // lookup.
            XmlNode aimNode = xmldoc.SelectSingleNode("/root");
            try
            {
                // int.Parse rejects empty or non-numeric text, so an empty DrugStorageId element
                // makes the whole call fail.
                this.DrugStorageId = int.Parse(aimNode.SelectSingleNode("DrugStorageId").InnerText);
                this.DrugStorageName = aimNode.SelectSingleNode("DrugStorageName").InnerText;
                this.DeptId = aimNode.SelectSingleNode("DeptId").InnerText;
                // Only the exact text "1" sets the flag. "0", empty text and "true" all give
                // false.
                this.IsInvalid = aimNode.SelectSingleNode("IsInvalid").InnerText == "1";
                this.InputCode = aimNode.SelectSingleNode("InputCode").InnerText;
                this.FullCode = aimNode.SelectSingleNode("FullCode").InnerText;
                this.OrderNo = int.Parse(aimNode.SelectSingleNode("OrderNo").InnerText);
                this.ImportNoPrefix = aimNode.SelectSingleNode("ImportNoPrefix").InnerText;
                this.ExportNoPrefix = aimNode.SelectSingleNode("ExportNoPrefix").InnerText;
                this.HospitalId = aimNode.SelectSingleNode("HospitalId").InnerText;
            }
            catch
            {
                throw new System.Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

/*
 * Holds a user account as plain properties and converts it to and from a flat XML document. The
 * Password setter stores a value of 32 ASCII bytes as given and hashes any other value. Both XML
 * methods pass through that setter, so a stored value survives a round trip only if it is 32
 * characters long. The picture byte arrays travel as Base64 text, and the nullable class id
 * travels as empty text when it has no value.
 */
namespace SelbeNo
{
    using System;
    using System.Text;
    using System.Xml;
    using ZYUtilTools;

    [Serializable]
    public class User : IModel
    {
        /// <summary>
        /// Starts empty rather than null, so the getter returns a string before any assignment.
        /// </summary>
        protected string password = string.Empty;
        private string userId;
        private string userCode;
        private string userName;
        private bool isInvalid;
        private string inputCode;
        private string fullCode;
        private int? userClassId;
        private byte[] blackPic;
        private byte[] redPic;
        private int orderNo;

        public string UserId
        {
            get => userId;
            set => userId = value;
        }

        public string UserCode
        {
            get => userCode;
            set => userCode = value;
        }

        public string UserName
        {
            get => userName;
            set => userName = value;
        }

        public string Password
        {
            get => password;
            set
            {
                // Encoding.ASCII yields one byte per character, so this compares the character
                // count with 32. For example, a six-character input is hashed, while any
                // 32-character input is kept verbatim as if already hashed. A null value makes
                // GetBytes throw.
                if (Encoding.ASCII.GetBytes(value).Length != 32)
                {
                    password = StringHelper.GetMD5String(value);
                }
                else
                {
                    password = value;
                }
            }
        }

        public bool IsInvalid
        {
            get => isInvalid;
            set => isInvalid = value;
        }

        public string InputCode
        {
            get => inputCode;
            set => inputCode = value;
        }

        public string FullCode
        {
            get => fullCode;
            set => fullCode = value;
        }

        public int? UserClassId
        {
            get => userClassId;
            set => userClassId = value;
        }

        public byte[] BlackPic
        {
            get => blackPic;
            set => blackPic = value;
        }

        public byte[] RedPic
        {
            get => redPic;
            set => redPic = value;
        }

        public int OrderNo
        {
            get => orderNo;
            set => orderNo = value;
        }

        /// <summary>
        /// Looks up lowercase-first element names, matching ToXML exactly, since XPath names are
        /// case-sensitive.
        /// </summary>
        public bool InitByXML(XmlDocument xmldoc)
        {
            XmlNode node = xmldoc.SelectSingleNode("/root");

            try
            {
                UserId = node.SelectSingleNode("userid").InnerText;
                UserCode = node.SelectSingleNode("userCode").InnerText;
                UserName = node.SelectSingleNode("userName").InnerText;
                // Goes through the setter, so a stored value not 32 characters long is hashed
                // again here.
                Password = node.SelectSingleNode("password").InnerText;
                InputCode = node.SelectSingleNode("inputCode").InnerText;
                FullCode = node.SelectSingleNode("fullCode").InnerText;
                // Empty text maps to null, which is what ToXML writes for a missing class id.
                UserClassId = string.IsNullOrEmpty(node.SelectSingleNode("userClassId").InnerText) ? (int?)null : int.Parse(node.SelectSingleNode("userClassId").InnerText);
                OrderNo = int.Parse(node.SelectSingleNode("orderNo").InnerText);
                IsInvalid = (node.SelectSingleNode("isInvalid").InnerText == "1" ? 1 : 0) != 0;
                // An empty element decodes to an empty array, so a null picture comes back as a
                // zero-length array, not null.
                BlackPic = System.Convert.FromBase64String(node.SelectSingleNode("blackPic").InnerText);
                RedPic = System.Convert.FromBase64String(node.SelectSingleNode("redPic").InnerText);
            }
            catch
            {
                throw new Exception("使用XML初始化实体类失败");
            }

            return true;
        }

        public XmlDocument ToXML()
        {
            XmlDocument xmlDocument = new XmlDocument();
            // Loading a literal template yields the declaration and an empty root in one step.
            xmlDocument.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root></root>");

            XmlNode root = xmlDocument.SelectSingleNode("/root");
            XmlElement node;

            node = xmlDocument.CreateElement("userid");
            node.InnerText = UserId;
            root.AppendChild(node);

            node = xmlDocument.CreateElement("userCode");
            node.InnerText = UserCode;
            root.AppendChild(node);

            XMLHelper.CreateSingleElement(root, "userName", UserName);
            XMLHelper.CreateSingleElement(root, "password", Password);
            XMLHelper.CreateSingleElement(root, "isInvalid", IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "inputCode", InputCode);
            XMLHelper.CreateSingleElement(root, "fullCode", FullCode);
            // A nullable with no value gives an empty string here, which InitByXML maps back to
            // null.
            XMLHelper.CreateSingleElement(root, "userClassId", UserClassId.ToString());
            // Null pictures are written as empty text so the element still exists for InitByXML to
            // find.
            XMLHelper.CreateSingleElement(root, "blackPic", BlackPic == null ? string.Empty : System.Convert.ToBase64String(BlackPic));
            XMLHelper.CreateSingleElement(root, "redPic", RedPic == null ? string.Empty : System.Convert.ToBase64String(RedPic));
            XMLHelper.CreateSingleElement(root, "orderNo", OrderNo.ToString());
            return xmlDocument;
        }
    }
}

/*
 * Holds one hospital record (id, codes, name and alias with their input and full spellings, a
 * validity flag, a start and stop time, and an upper-level code) and converts it to and from a
 * flat XML document. ToXML writes every property as text under a single "root" element. Strings
 * are written as they are, the flag as "1"/"0", and the times in the "yyyy-MM-dd HH:mm:ss"
 * pattern. InitByXML reads the same element names back and reverses those formats. A missing
 * element or unparsable time makes it throw one generic exception after earlier properties have
 * already been set.
 */
using System;
using System.Xml;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// Hospitals:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class Hospitals
    {
        #region Public Fields

        string hospitalId;

        /// <summary>
        /// 编码
        /// </summary>
        public string HospitalId
        {
            get { return hospitalId; }
            set { hospitalId = value; }
        }

        string hospitalCode;

        /// <summary>
        /// 医院编码
        /// </summary>
        public string HospitalCode
        {
            get { return hospitalCode; }
            set { hospitalCode = value; }
        }

        string hospitalName;

        /// <summary>
        /// 医院名称
        /// </summary>
        public string HospitalName
        {
            get { return hospitalName; }
            set { hospitalName = value; }
        }

        string hospitalAlias;
       
        /// <summary>
        /// 医院别名
        /// </summary>
        public string HospitalAlias
        {
            get { return hospitalAlias; }
            set { hospitalAlias = value; }
        }

        
        string inputCode;

        /// <summary>
        /// 输入码
        /// </summary>
        public string InputCode
        {
            get { return inputCode; }
            set { inputCode = value; }
        }

        string inputAliasCode;

        /// <summary>
        /// 别名输入码
        /// </summary>
        public string InputAliasCode
        {
            get { return inputAliasCode; }
            set { inputAliasCode = value; }
        }

        string fullCode;

        /// <summary>
        /// 全拼
        /// </summary>
        public string FullCode
        {
            get { return fullCode; }
            set { fullCode = value; }
        }

        string fullAliasCode;

        /// <summary>
        /// 别名全拼
        /// </summary>
        public string FullAliasCode
        {
            get { return fullAliasCode; }
            set { fullAliasCode = value; }
        }
        /// <summary>
        /// Held as a bool; only the XML form uses the "1"/"0" text named in the comment.
        /// </summary>
        bool isInvalid;

        /// <summary>
        /// 长期无效，1-无效，0-有效
        /// </summary>
        public bool IsInvalid
        {
            get { return isInvalid; }
            set { isInvalid = value; }
        }

        /// <summary>
        /// A DateTime cannot be null, so an unset value here is DateTime.MinValue, which is written
        /// and read back as "0001-01-01 00:00:00".
        /// </summary>
        DateTime startTime;

        /// <summary>
        /// 有效开始时间，为NULL表示...
        /// </summary>
        public DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        DateTime stopTime;

        /// <summary>
        /// 失效时间，NULL比开始时间早表示...
        /// </summary>
        public DateTime StopTime
        {
            get { return stopTime; }
            set { stopTime = value; }
        }
        /// <summary>
        /// Stored as a free string; the listed level codes are not checked on set or on read.
        /// </summary>
        string befHospitalId;

        /// <summary>
        /// 上级级别码，2：市医院级别，3：乡镇医院级别，4：村级医院级别，5：镇级医院级别
        /// </summary>
        public string BefHospitalId
        {
            get { return befHospitalId; }
            set { befHospitalId = value; }
        }

        #endregion

        /// <summary>
        /// The order of the helper calls only sets the element order in the output, since InitByXML
        /// looks each element up by name.
        /// </summary>
        public XmlDocument ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmldecl);
            //出参
            doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = doc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "HospitalId", HospitalId);
            XMLHelper.CreateSingleElement(root, "HospitalCode", HospitalCode);
            XMLHelper.CreateSingleElement(root, "HospitalName", HospitalName);
            XMLHelper.CreateSingleElement(root, "HospitalAlias", HospitalAlias);
            XMLHelper.CreateSingleElement(root, "InputCode", InputCode);
            XMLHelper.CreateSingleElement(root, "InputAliasCode", InputAliasCode);
            XMLHelper.CreateSingleElement(root, "FullCode", FullCode);
            XMLHelper.CreateSingleElement(root, "FullAliasCode", FullAliasCode);
            // InitByXML turns this back into a bool by testing for "1", so these two texts must
            // stay in step with it.
            XMLHelper.CreateSingleElement(root, "IsInvalid", IsInvalid ? "1" : "0");
            // Seconds are the finest unit written, so milliseconds are lost when the record goes
            // through XML and back.
            XMLHelper.CreateSingleElement(root, "StartTime", StartTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "StopTime", StopTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "BefHospitalId", BefHospitalId);
            return doc;
        }
        /// <summary>
        /// 根据xml初始化实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // If the document lacks a root, xn is null and the first lookup in the try fails,
            // ending in the generic exception below.
            XmlNode xn = xmldoc.SelectSingleNode("/root");
            try
            {
                // The string fields take InnerText as is, so an empty element reads back as an
                // empty string.
                this.HospitalId = xn.SelectSingleNode("HospitalId").InnerText;
                this.HospitalCode = xn.SelectSingleNode("HospitalCode").InnerText;
                this.HospitalName = xn.SelectSingleNode("HospitalName").InnerText;
                this.HospitalAlias = xn.SelectSingleNode("HospitalAlias").InnerText;
                this.InputCode = xn.SelectSingleNode("InputCode").InnerText;
                this.InputAliasCode = xn.SelectSingleNode("InputAliasCode").InnerText;
                this.FullCode = xn.SelectSingleNode("FullCode").InnerText;
                this.FullAliasCode = xn.SelectSingleNode("FullAliasCode").InnerText;
                // Only exact "1" means invalid; any other text, including an empty element, gives
                // false without error.
                this.IsInvalid = xn.SelectSingleNode("IsInvalid").InnerText == "1";
                // The text must match "yyyy-MM-dd HH:mm:ss" in full, with the time separator taken
                // from the current culture as in ToXML; a value with a fraction of a second fails.
                this.StartTime = DateTime.ParseExact(xn.SelectSingleNode("StartTime").InnerText, "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.CurrentCulture);
                this.StopTime = DateTime.ParseExact(xn.SelectSingleNode("StopTime").InnerText, "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.CurrentCulture);
                this.BefHospitalId = xn.SelectSingleNode("BefHospitalId").InnerText;
            }
            catch
            {
                // The original error is not kept; callers see only this fixed message.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }
    }
}

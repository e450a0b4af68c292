/*
 * Holds one order template record as private fields behind get/set properties and converts it to
 * and from an XML document with one child element per property under a root element. ToXML and
 * InitByXML must agree on element names and formats: numbers via current-culture ToString and
 * Parse, CreateTime via "yyyy-MM-dd HH:mm:ss". InitByXML fills the existing instance in place and
 * reports every failure as one generic exception.
 */
using System;
using ZYUtilTools;

namespace SelbeNo
{
    /// <summary>
    /// 医嘱模板子表
    /// </summary>
    public class TemplateOrderDict
    {
        // private:
        decimal TemplateId_;
        /// <summary>
        /// TemplateId and TemplateClassId are decimals, so ToXML writes them with decimal ToString;
        /// a value with scale such as 5.0 is written "5.0" and keeps that scale when read back.
        /// </summary>
        decimal TemplateClassId_;
        string TemplateName_;
        string TemplateText_;
        string InputCode_;
        int TemplateLevel_;
        /// <summary>
        /// Without a constructor this starts as DateTime.MinValue, which ToXML still writes in the
        /// fixed pattern and InitByXML parses back.
        /// </summary>
        System.DateTime CreateTime_;
        string OwnerId_;
        string DeptId_;
        string HospitalId_;
        int SpecialType_;

        // public:
        public decimal TemplateId
        {
            get { return TemplateId_; }
            set { TemplateId_ = value; }
        }
        public decimal TemplateClassId
        {
            get { return TemplateClassId_; }
            set { TemplateClassId_ = value; }
        }
        public string TemplateName
        {
            get { return TemplateName_; }
            set { TemplateName_ = value; }
        }
        public string TemplateText
        {
            get { return TemplateText_; }
            set { TemplateText_ = value; }
        }
        public string InputCode
        {
            get { return InputCode_; }
            set { InputCode_ = value; }
        }
        public int TemplateLevel
        {
            get { return TemplateLevel_; }
            set { TemplateLevel_ = value; }
        }
        public System.DateTime CreateTime
        {
            get { return CreateTime_; }
            set { CreateTime_ = value; }
        }
        public string OwnerId
        {
            get { return OwnerId_; }
            set { OwnerId_ = value; }
        }
        public string DeptId
        {
            get { return DeptId_; }
            set { DeptId_ = value; }
        }
        public string HospitalId
        {
            get { return HospitalId_; }
            set { HospitalId_ = value; }
        }
        public int SpecialType
        {
            get { return SpecialType_; }
            set { SpecialType_ = value; }
        }

        /// <summary>
        /// 序列化为XML
        /// </summary>
        /// <returns></returns>
        public System.Xml.XmlDocument ToXML()
        {
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            System.Xml.XmlDeclaration newDec = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(newDec);
            xmldoc.AppendChild(xmldoc.CreateNode(System.Xml.XmlNodeType.Element, "root", null));
            // Selects the root just appended; InitByXML reads from the same "/root" path, so the
            // two must change together.
            System.Xml.XmlNode xmlnode = xmldoc.SelectSingleNode("/root");

            XMLHelper.CreateSingleElement(xmlnode, "TemplateId", this.TemplateId.ToString());
            XMLHelper.CreateSingleElement(xmlnode, "TemplateClassId", this.TemplateClassId.ToString());
            XMLHelper.CreateSingleElement(xmlnode, "TemplateName", this.TemplateName);
            XMLHelper.CreateSingleElement(xmlnode, "TemplateText", this.TemplateText);
            XMLHelper.CreateSingleElement(xmlnode, "InputCode", this.InputCode);
            XMLHelper.CreateSingleElement(xmlnode, "TemplateLevel", this.TemplateLevel.ToString());
            // Only whole seconds are kept: 14:05:09.250 is written as 14:05:09 and comes back with
            // 0 milliseconds.
            XMLHelper.CreateSingleElement(xmlnode, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(xmlnode, "OwnerId", this.OwnerId);
            XMLHelper.CreateSingleElement(xmlnode, "DeptId", this.DeptId);
            XMLHelper.CreateSingleElement(xmlnode, "HospitalId", this.HospitalId);
            XMLHelper.CreateSingleElement(xmlnode, "SpecialType", this.SpecialType.ToString());
            return xmldoc;
        }

        /// <summary>
        /// 从XML初始化实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(System.Xml.XmlDocument xmldoc)
        {
            // This sits outside the try: a null xmldoc throws unwrapped, while a missing root
            // yields null here and fails on first use inside the try.
            System.Xml.XmlNode xmlnode = xmldoc.SelectSingleNode("/root");

            try
            {
        
                // Children are found by name under root, so their order in the document does not
                // matter; a missing one makes InnerText throw.
                this.TemplateId = decimal.Parse(xmlnode.SelectSingleNode("TemplateId").InnerText);
                this.TemplateClassId = decimal.Parse(xmlnode.SelectSingleNode("TemplateClassId").InnerText);
                this.TemplateName = xmlnode.SelectSingleNode("TemplateName").InnerText;
                this.TemplateText = xmlnode.SelectSingleNode("TemplateText").InnerText;
                this.InputCode = xmlnode.SelectSingleNode("InputCode").InnerText;
                this.TemplateLevel = int.Parse(xmlnode.SelectSingleNode("TemplateLevel").InnerText);
                // ParseExact needs the exact pattern under the current culture, so text with
                // fractional seconds or another layout throws FormatException.
                this.CreateTime = System.DateTime.ParseExact(xmlnode.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                // String fields take InnerText as is; an empty element yields an empty string, not
                // null.
                this.OwnerId = xmlnode.SelectSingleNode("OwnerId").InnerText;
                this.DeptId = xmlnode.SelectSingleNode("DeptId").InnerText;
                this.HospitalId = xmlnode.SelectSingleNode("HospitalId").InnerText;
                this.SpecialType = int.Parse(xmlnode.SelectSingleNode("SpecialType").InnerText);

            }
            catch
            {
                // Any failure above ends here with the cause discarded; fields assigned before it
                // keep their new values.
                throw new Exception("使用XML初始化实体类失败");   
            }


            // Returns only true; failure surfaces only through the exception.
            return true;
        }
    		

    }

}

/*
 * Holds one department-transfer record as plain properties and converts it to and from a small XML
 * document. ToXML writes each property as a text value under a single root element, with booleans
 * as "1"/"0" and times in a whole-second pattern. InitByXML reads the same element names back with
 * matching parsers. A document from ToXML can be fed to InitByXML on another instance, but a
 * dropped or renamed element, or a reformatted number or time, makes InitByXML fail. The
 * properties apply no checks and share no state beyond their backing fields.
 */
using System;
using System.Xml;
using ZYUtilTools;


namespace SelbeNo
{
    /// <summary>
    /// ChangeDeptRecord:科室变更记录表(对应数据表CHANGEDEPTRECORD)
    /// </summary>
    public class ChangeDeptRecord
    {
        #region 对应的字段属性

        /// <summary>
        /// 科室变更记录ID(CHANGEDEPTID)　
        /// </summary>
        private decimal _ChangeDeptID;
        /// <summary>
        /// 科室变更记录ID(CHANGEDEPTID)　
        /// </summary>
        public decimal ChangeDeptId
        {
            get
            {
                return _ChangeDeptID;
            }
            set
            {
                _ChangeDeptID = value;
            }
        }

        /// <summary>
        /// 患者在院信息表中ID(PATINHOSID)　
        /// </summary>
        private decimal _PatInHosID;
        /// <summary>
        /// 患者在院信息表中ID(PATINHOSID)　
        /// </summary>
        public decimal PatInHosId
        {
            get
            {
                return _PatInHosID;
            }
            set
            {
                _PatInHosID = value;
            }
        }

        /// <summary>
        /// 变更科室类型(CHANGEDEPTTYPE)　
        /// </summary>
        private int _ChangeDeptType;
        /// <summary>
        /// 变更科室类型(CHANGEDEPTTYPE)　
        /// </summary>
        public int ChangeDeptType
        {
            get
            {
                return _ChangeDeptType;
            }
            set
            {
                _ChangeDeptType = value;
            }
        }

        /// <summary>
        /// 住院指针(INPATID)　
        /// </summary>
        private decimal _InPatID;
        /// <summary>
        /// 住院指针(INPATID)　
        /// </summary>
        public decimal InPatId
        {
            get
            {
                return _InPatID;
            }
            set
            {
                _InPatID = value;
            }
        }

        /// <summary>
        /// 是否作废(ISINVALID)　
        /// </summary>
        private bool _IsInvalid;
        /// <summary>
        /// 是否作废(ISINVALID)　
        /// </summary>
        public bool IsInvalid
        {
            get
            {
                return _IsInvalid;
            }
            set
            {
                _IsInvalid = value;
            }
        }

        /// <summary>
        /// 是否完成交接(ISCOMPLETE)　
        /// </summary>
        private bool _IsComplete;
        /// <summary>
        /// 是否完成交接(ISCOMPLETE)　
        /// </summary>
        public bool IsComplete
        {
            get
            {
                return _IsComplete;
            }
            set
            {
                _IsComplete = value;
            }
        }

        /// <summary>
        /// 转出科室ID(OUTDEPTID)　
        /// </summary>
        private string _OutDeptID;
        /// <summary>
        /// 转出科室ID(OUTDEPTID)　
        /// </summary>
        public string OutDeptId
        {
            get
            {
                return _OutDeptID;
            }
            set
            {
                _OutDeptID = value;
            }
        }

        /// <summary>
        /// 转入科室ID(INDEPTID)　
        /// </summary>
        private string _InDeptID;
        /// <summary>
        /// 转入科室ID(INDEPTID)　
        /// </summary>
        public string InDeptId
        {
            get
            {
                return _InDeptID;
            }
            set
            {
                _InDeptID = value;
            }
        }

        /// <summary>
        /// 转出操作员ID(OUTOPERATORID)　
        /// </summary>
        private string _OutOperatorID;
        /// <summary>
        /// 转出操作员ID(OUTOPERATORID)　
        /// </summary>
        public string OutOperatorId
        {
            get
            {
                return _OutOperatorID;
            }
            set
            {
                _OutOperatorID = value;
            }
        }

        /// <summary>
        /// 转入操作员ID(INOPERATORID)　
        /// </summary>
        private string _InOperatorID;
        /// <summary>
        /// 转入操作员ID(INOPERATORID)　
        /// </summary>
        public string InOperatorId
        {
            get
            {
                return _InOperatorID;
            }
            set
            {
                _InOperatorID = value;
            }
        }

        /// <summary>
        /// 科室转科申请时间(CREATETIME)　
        /// </summary>
        private DateTime _CreateTime;
        /// <summary>
        /// 科室转科申请时间(CREATETIME)　
        /// </summary>
        public DateTime CreateTime
        {
            get
            {
                return _CreateTime;
            }
            set
            {
                _CreateTime = value;
            }
        }

        /// <summary>
        /// 科室转科确认时间(MAKESURETIME)　
        /// </summary>
        private DateTime _MakesureTime;
        /// <summary>
        /// 科室转科确认时间(MAKESURETIME)　
        /// </summary>
        public DateTime MakesureTime
        {
            get
            {
                return _MakesureTime;
            }
            set
            {
                _MakesureTime = value;
            }
        }
        /// <summary>
        /// 病人选转入出科室的日期(PATINOUTDEPTTIME)　
        /// </summary>
        private DateTime _PatInOutDeptTime;
        /// <summary>
        /// 病人选转入出科室的日期(PATINOUTDEPTTIME)　
        /// </summary>
        public DateTime PatInOutDeptTime
        {
            get
            {
                return _PatInOutDeptTime;
            }
            set
            {
                _PatInOutDeptTime = value;
            }
        }

        /// <summary>
        /// 医院ID(HOSPITALID)　
        /// </summary>
        private string _HospitalID;
        /// <summary>
        /// 医院ID(HOSPITALID)　
        /// </summary>
        public string HospitalId
        {
            get
            {
                return _HospitalID;
            }
            set
            {
                _HospitalID = value;
            }
        }


        #endregion

        #region

        /// <summary>
        /// 实体类转换为单文档XML格式
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            // A new document is built on each call, so the caller owns it and later property
            // changes don't reach a document already returned.
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            // The root is appended and then found again by path; InitByXML searches for the same
            // "/root", so the two must be renamed together.
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode UU1 = xmldoc.SelectSingleNode("/root");

            // Element names equal the property names and are the keys InitByXML looks up. decimal
            // and int ToString use the current culture, as do the Parse calls on the reading side,
            // so a document reads back reliably only under a compatible culture: 1234.5 written
            // where the decimal separator is a comma becomes "1234,5".
            XMLHelper.CreateSingleElement(UU1, "ChangeDeptId", ChangeDeptId.ToString());
            XMLHelper.CreateSingleElement(UU1, "PatInHosId", PatInHosId.ToString());
            XMLHelper.CreateSingleElement(UU1, "ChangeDeptType", ChangeDeptType.ToString());
            XMLHelper.CreateSingleElement(UU1, "InPatId", InPatId.ToString());
            // Booleans go out as "1" for true and "0" for false, the form InitByXML tests for.
            XMLHelper.CreateSingleElement(UU1, "IsInvalid", IsInvalid ? "1" : "0");
            XMLHelper.CreateSingleElement(UU1, "IsComplete", IsComplete ? "1" : "0");
            XMLHelper.CreateSingleElement(UU1, "OutDeptId", OutDeptId);
            XMLHelper.CreateSingleElement(UU1, "InDeptId", InDeptId);
            XMLHelper.CreateSingleElement(UU1, "OutOperatorId", OutOperatorId);
            XMLHelper.CreateSingleElement(UU1, "InOperatorId", InOperatorId);
            // Only whole seconds are kept, so milliseconds are lost on a round trip. An unset time
            // is DateTime.MinValue and is written like any other value, so it comes back as
            // MinValue.
            XMLHelper.CreateSingleElement(UU1, "CreateTime", CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(UU1, "MakesureTime", MakesureTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(UU1, "PatInOutDeptTime",PatInOutDeptTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(UU1, "HospitalId", HospitalId);
            return xmldoc;
        }

        /// <summary>
        /// 给实体类赋值
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // This lookup sits outside the try. A null xmldoc throws NullReferenceException
            // straight to the caller. A document without /root yields null here and then fails
            // inside the try on the first child lookup.
            XmlNode UU1 = xmldoc.SelectSingleNode("/root");
            try
            {
                // Properties are assigned one by one in this order. If a later element is missing
                // or malformed, the earlier properties already hold their new values, so the
                // object is left partly updated.
                ChangeDeptId = decimal.Parse(UU1.SelectSingleNode("ChangeDeptId").InnerText);
                PatInHosId = decimal.Parse(UU1.SelectSingleNode("PatInHosId").InnerText);
                ChangeDeptType = int.Parse(UU1.SelectSingleNode("ChangeDeptType").InnerText);
                InPatId = decimal.Parse(UU1.SelectSingleNode("InPatId").InnerText);
                // Only the exact text "1" gives true; "0", "true", an empty element or anything
                // else gives false.
                IsInvalid = UU1.SelectSingleNode("IsInvalid").InnerText == "1" ? true : false;
                IsComplete = UU1.SelectSingleNode("IsComplete").InnerText == "1" ? true : false;
                OutDeptId = UU1.SelectSingleNode("OutDeptId").InnerText;
                InDeptId = UU1.SelectSingleNode("InDeptId").InnerText;
                OutOperatorId = UU1.SelectSingleNode("OutOperatorId").InnerText;
                InOperatorId = UU1.SelectSingleNode("InOperatorId").InnerText;
                // ParseExact with a null provider uses the current culture and demands the exact
                // pattern ToXML writes, so a date without its time part throws.
                CreateTime = DateTime.ParseExact(UU1.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                MakesureTime = DateTime.ParseExact(UU1.SelectSingleNode("MakesureTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                PatInOutDeptTime =DateTime.ParseExact( UU1.SelectSingleNode("PatInOutDeptTime").InnerText,"yyyy-MM-dd HH:mm:ss",null);
                HospitalId = UU1.SelectSingleNode("HospitalId").InnerText;
            }
            catch
            {
                // Every failure, from a missing element to an unparsable number, becomes this one
                // exception with a fixed message and no inner exception, so the failing element
                // isn't reported.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Reached only on success, so the result is always true; failure shows only as the
            // exception.
            return true;
        }

        #endregion

    }
}

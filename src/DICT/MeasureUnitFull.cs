/*
 * Measure-unit record that exposes its id, name and input codes through the IDICTFull getters, and
 * converts all six properties to and from a flat XML document under root. ToXML and InitByXML use
 * the same element names, and reading finds each value by name, so the written order has no
 * effect. No constructor is declared, so a new instance has id 0, null strings and IsInvalid
 * false.
 */
using System;
using System.Xml;
using SelbeNo.Interface;
using ZYUtilTools;

namespace SelbeNo.DICT{
    public class MeasureUnitFull : IDICTFull{
        /// <summary>
        /// The interface hands ids out as strings, so the int is returned as its text form; for
        /// example, id 12 becomes 12.
        /// </summary>
        public string GetId(){
            return this.MeasureUnitId.ToString();
        }
        public string GetName(){
            return this.MeasureUnitName;
        }
        public string GetInputCode(){
            return this.InputCode;
        }
        public string GetInputFullCode(){
            return this.FullCode;
        }
        #region 实体部分
        private int _measureunitid;
        private string _measureunitname;
        private bool _isinvalid;
        private string _inputcode;
        private string _fullcode;
        private int _orderno;
        public int MeasureUnitId{
            set{ _measureunitid = value; }
            get{ return _measureunitid; }
        }
        public string MeasureUnitName{
            set{ _measureunitname = value; }
            get{ return _measureunitname; }
        }
        public bool IsInvalid{
            set{ _isinvalid = value; }
            get{ return _isinvalid; }
        }
        public string InputCode{
            set{ _inputcode = value; }
            get{ return _inputcode; }
        }
        public string FullCode{
            set{ _fullcode = value; }
            get{ return _fullcode; }
        }
        public int OrderNo{
            set{ _orderno = value; }
            get{ return _orderno; }
        }
        #endregion

        #region XML转换

        public XmlDocument ToXML(){
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(xmldecl);
            xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            XmlNode root = xmldoc.SelectSingleNode("/root");
            XMLHelper.CreateSingleElement(root, "MeasureUnitId", this.MeasureUnitId.ToString());
            XMLHelper.CreateSingleElement(root, "MeasureUnitName", this.MeasureUnitName);
            // Booleans are written as 1 or 0; InitByXML treats only 1 as true.
            XMLHelper.CreateSingleElement(root, "IsInvalid", (this.IsInvalid ? "1" : "0"));
            XMLHelper.CreateSingleElement(root, "InputCode", this.InputCode);
            XMLHelper.CreateSingleElement(root, "FullCode", this.FullCode);
            XMLHelper.CreateSingleElement(root, "OrderNo", this.OrderNo.ToString());
            return xmldoc;
        }

        public bool InitByXML(XmlDocument xmldoc){
            // A null document throws here, outside the try; a missing root gives null and fails
            // instead at the first child lookup inside the try.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try{
                // Properties are set in order, so if a later element fails, the earlier properties
                // have already been overwritten.
                this.MeasureUnitId = int.Parse(root.SelectSingleNode("MeasureUnitId").InnerText);
                this.MeasureUnitName = root.SelectSingleNode("MeasureUnitName").InnerText;
                this.IsInvalid = ((root.SelectSingleNode("IsInvalid").InnerText == "1") ? true : false);
                this.InputCode = root.SelectSingleNode("InputCode").InnerText;
                this.FullCode = root.SelectSingleNode("FullCode").InnerText;
                this.OrderNo = int.Parse(root.SelectSingleNode("OrderNo").InnerText);
            } catch {
                // Missing elements and unparsable numbers both end here as a plain Exception with
                // a fixed message and no inner exception; success always returns true.
                throw new Exception("使用XML初始化实体类失败");
            }
            return true;
        }

        #endregion
    }
}

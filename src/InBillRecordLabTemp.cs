/*
 * Holds one bill line's identifiers, department and staff codes, pricing, amounts and timestamps
 * as settable properties, and converts that record to and from a flat XML document. ToXML builds a
 * document whose root element has one child per property, named after it, with numbers written by
 * ToString, the flag written as 1 or 0, and both times written in a fixed pattern. InitByXML reads
 * the same names under /root and parses each one back into the matching property. The two methods
 * must be changed together: an element added, renamed or reformatted on one side needs the same
 * change on the other, or reading fails.
 */
using System;
using System.Xml; using ZYUtilTools;using System.Data;
namespace SelbeNo
{
    /// <summary>
    /// InBillRecord Model
    /// </summary>
    public class InBillRecordLabTemp
    {
        /// <summary>
        /// 账单id
        /// </summary>
        public decimal InBillId { get; set; }

        /// <summary>
        /// 账单主表id
        /// </summary>
        public decimal InBillMainId { get; set; }

        /// <summary>
        /// HOSPITALID
        /// </summary>
        public string HospitalId { get; set; }

        /// <summary>
        /// 医嘱执行id
        /// </summary>
        public decimal InOrderId { get; set; }

        /// <summary>
        /// 类型 0：医嘱1：收费
        /// </summary>
        public int InBillType { get; set; }

        /// <summary>
        /// 是否随项目
        /// </summary>
        public bool IsFix { get; set; }

        /// <summary>
        /// Not among the documented fields, but round-tripped like them: ToXML writes it with
        /// decimal ToString and InitByXML parses it back with decimal.Parse.
        /// </summary>
        public decimal OrderMainId { get; set; }

        /// <summary>
        /// inpatid
        /// </summary>
        public decimal InPatId { get; set; }

        /// <summary>
        /// Like the other decimal identifiers, an empty or non-numeric element for this value makes
        /// InitByXML fail as a whole.
        /// </summary>
        public decimal PatInHosId { get; set; }

        /// <summary>
        /// 诊疗类型
        /// </summary>
        public int GroupType { get; set; }

        /// <summary>
        /// 项目组ID
        /// </summary>
        public decimal BillGroupId { get; set; }

        /// <summary>
        /// An id of 0 is written as 0 and read back as 0, but the element must still be present and
        /// numeric for InitByXML to succeed.
        /// </summary>
        public decimal BabyId { get; set; }

        /// <summary>
        /// 价表ID
        /// </summary>
        public decimal ChargePriceId { get; set; }

        /// <summary>
        /// 价格名称
        /// </summary>
        public string ChargePriceName { get; set; }

        /// <summary>
        /// 发票项目
        /// </summary>
        public string InvoiceItemId { get; set; }

        /// <summary>
        /// 核算项目
        /// </summary>
        public string AccountItemId { get; set; }

        /// <summary>
        /// 病案项目
        /// </summary>
        public string MedRecItemId { get; set; }

        /// <summary>
        /// 账单项目
        /// </summary>
        public string BillItemId { get; set; }

        /// <summary>
        /// 财务项目
        /// </summary>
        public string FinanceItemId { get; set; }

        /// <summary>
        /// 计价单位
        /// </summary>
        public int ChargeUnit { get; set; }

        /// <summary>
        /// 单位名称
        /// </summary>
        public string UnitName { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        public string Spec { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// PatInDept
        /// </summary>
        public string PatInDept { get; set; }

        /// <summary>
        /// PatWardId
        /// </summary>
        public string PatWardId { get; set; }

        /// <summary>
        /// OrderDeptId
        /// </summary>
        public string OrderDeptId { get; set; }

        /// <summary>
        /// ExecDeptId
        /// </summary>
        public string ExecDeptId { get; set; }

        /// <summary>
        /// BillDeptId
        /// </summary>
        public string BillDeptId { get; set; }

        /// <summary>
        /// DeptAccountSec
        /// </summary>
        public string DeptAccountSec { get; set; }

        /// <summary>
        /// NursingDeptSec
        /// </summary>
        public string NursingDeptSec { get; set; }

        /// <summary>
        /// 经济核算科室ID
        /// </summary>
        public decimal ChangeDeptId { get; set; }

        /// <summary>
        /// 经济核算病区ID
        /// </summary>
        public decimal ChangeWardId { get; set; }

        /// <summary>
        /// 开单医生
        /// </summary>
        public string OrderDocId { get; set; }

        /// <summary>
        /// 制单护士
        /// </summary>
        public string BillNurseId { get; set; }

        /// <summary>
        /// 执行护士
        /// </summary>
        public string ExecNurseId { get; set; }

        /// <summary>
        /// 执行医生
        /// </summary>
        public string ExecDocId { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 记账时间
        /// </summary>
        public DateTime TallyTime { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// 自负金额
        /// </summary>
        public decimal GetAmount { get; set; }

        /// <summary>
        /// 优惠金额
        /// </summary>
        public decimal PreferAmount { get; set; }

        /// <summary>
        /// 结算分类
        /// </summary>
        public int SettleTime { get; set; }

        /// <summary>
        /// 发药生成明细Id
        /// </summary>
        public decimal DispenseDetailId { get; set; }

        /// <summary>
        /// 原始数据类型
        /// </summary>
        public int BillSource { get; set; }

        /// <summary>
        /// DocId1 to DocId4 are plain strings with no parsing; they are written last and read back
        /// as raw inner text.
        /// </summary>
        public string DocId1 { get; set; }

        public string DocId2 { get; set; }

        public string DocId3 { get; set; }

        public string DocId4 { get; set; }

        /// <summary>
        /// 转为XML对象
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXML()
        {
            // A new document is built on each call, so the result shares no nodes with earlier
            // calls.
            XmlDocument xmldoc = new XmlDocument();
            //写入<?xml version="1.0" encoding="utf-8" ?>
            XmlDeclaration dec = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            // The XML declaration has to be the document's first child, so it is appended before
            // the root element; XmlDocument rejects a declaration placed after the root.
            xmldoc.AppendChild(dec);
            //创建根节点
            XmlElement root = (XmlElement)xmldoc.AppendChild(xmldoc.CreateNode(XmlNodeType.Element, "root", null));
            
            // The root was created with no namespace, which is what lets InitByXML find it with
            // the plain path /root. Each property becomes one child in a fixed order, but the
            // order does not matter for reading because InitByXML looks every element up by name.
            // Numbers use ToString under the current culture, so 12.5 appears as 12,5 where that
            // culture uses a comma separator.
            XMLHelper.CreateSingleElement(root, "InBillId", this.InBillId.ToString());
            XMLHelper.CreateSingleElement(root, "InBillMainId", this.InBillMainId.ToString());
            XMLHelper.CreateSingleElement(root, "HospitalId", this.HospitalId);
            XMLHelper.CreateSingleElement(root, "InOrderId", this.InOrderId.ToString());
            XMLHelper.CreateSingleElement(root, "InBillType", this.InBillType.ToString());
            // The flag is stored as 1 or 0 rather than True or False, and InitByXML treats only
            // the exact text 1 as true.
            XMLHelper.CreateSingleElement(root, "IsFix", this.IsFix ? "1" : "0");
            XMLHelper.CreateSingleElement(root, "OrderMainId", this.OrderMainId.ToString());
            XMLHelper.CreateSingleElement(root, "InPatId", this.InPatId.ToString());
            XMLHelper.CreateSingleElement(root, "PatInHosId", this.PatInHosId.ToString());
            XMLHelper.CreateSingleElement(root, "GroupType", this.GroupType.ToString());
            XMLHelper.CreateSingleElement(root, "BillGroupId", this.BillGroupId.ToString());
            XMLHelper.CreateSingleElement(root, "BabyId", this.BabyId.ToString());
            XMLHelper.CreateSingleElement(root, "ChargePriceId", this.ChargePriceId.ToString());
            XMLHelper.CreateSingleElement(root, "ChargePriceName", this.ChargePriceName);
            XMLHelper.CreateSingleElement(root, "InvoiceItemId", this.InvoiceItemId);
            XMLHelper.CreateSingleElement(root, "AccountItemId", this.AccountItemId);
            XMLHelper.CreateSingleElement(root, "MedRecItemId", this.MedRecItemId);
            XMLHelper.CreateSingleElement(root, "BillItemId", this.BillItemId);
            XMLHelper.CreateSingleElement(root, "FinanceItemId", this.FinanceItemId);
            XMLHelper.CreateSingleElement(root, "ChargeUnit", this.ChargeUnit.ToString());
            XMLHelper.CreateSingleElement(root, "UnitName", this.UnitName);
            XMLHelper.CreateSingleElement(root, "Spec", this.Spec);
            // Decimal keeps its scale, so a Price of 12.50 is written as 12.50 and parsed back
            // with the same value and scale.
            XMLHelper.CreateSingleElement(root, "Price", this.Price.ToString());
            XMLHelper.CreateSingleElement(root, "Quantity", this.Quantity.ToString());
            XMLHelper.CreateSingleElement(root, "PatInDept", this.PatInDept);
            XMLHelper.CreateSingleElement(root, "PatWardId", this.PatWardId);
            XMLHelper.CreateSingleElement(root, "OrderDeptId", this.OrderDeptId);
            XMLHelper.CreateSingleElement(root, "ExecDeptId", this.ExecDeptId);
            XMLHelper.CreateSingleElement(root, "BillDeptId", this.BillDeptId);
            XMLHelper.CreateSingleElement(root, "DeptAccountSec", this.DeptAccountSec);
            XMLHelper.CreateSingleElement(root, "NursingDeptSec", this.NursingDeptSec);
            XMLHelper.CreateSingleElement(root, "ChangeDeptId", this.ChangeDeptId.ToString());
            XMLHelper.CreateSingleElement(root, "ChangeWardId", this.ChangeWardId.ToString());
            XMLHelper.CreateSingleElement(root, "OrderDocId", this.OrderDocId);
            XMLHelper.CreateSingleElement(root, "BillNurseId", this.BillNurseId);
            XMLHelper.CreateSingleElement(root, "ExecNurseId", this.ExecNurseId);
            XMLHelper.CreateSingleElement(root, "ExecDocId", this.ExecDocId);
            // The pattern drops fractional seconds, so 09:05:07.250 is written as 09:05:07 and
            // comes back 250 ms earlier; DateTimeKind is not stored either. InitByXML must use
            // this identical pattern with ParseExact.
            XMLHelper.CreateSingleElement(root, "CreateTime", this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "TallyTime", this.TallyTime.ToString("yyyy-MM-dd HH:mm:ss"));
            XMLHelper.CreateSingleElement(root, "Amount", this.Amount.ToString());
            XMLHelper.CreateSingleElement(root, "GetAmount", this.GetAmount.ToString());
            XMLHelper.CreateSingleElement(root, "PreferAmount", this.PreferAmount.ToString());
            XMLHelper.CreateSingleElement(root, "SettleTime", this.SettleTime.ToString());
            XMLHelper.CreateSingleElement(root, "DispenseDetailId", this.DispenseDetailId.ToString());
            XMLHelper.CreateSingleElement(root, "BillSource", this.BillSource.ToString());
            XMLHelper.CreateSingleElement(root, "DocId1", this.DocId1);
            XMLHelper.CreateSingleElement(root, "DocId2", this.DocId2);
            XMLHelper.CreateSingleElement(root, "DocId3", this.DocId3);
            XMLHelper.CreateSingleElement(root, "DocId4", this.DocId4);
            // The caller receives the document object itself, including the declaration node, and
            // turns it into text as needed.
            return xmldoc;
        }

        /// <summary>
        /// 使用XML初始化实体类
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public bool InitByXML(XmlDocument xmldoc)
        {
            // A document without /root gives null here, not an exception; the null is only
            // dereferenced inside the try below, where the failure is turned into the generic
            // exception. A null xmldoc, by contrast, throws NullReferenceException right here,
            // outside the try.
            XmlNode root = xmldoc.SelectSingleNode("/root");
            try
            {
                // Each element is looked up by name as a direct child of root. SelectSingleNode
                // returns the first match, so when an element is duplicated only the first one
                // counts. A missing element returns null and throws when its InnerText is read.
                // Properties are assigned one at a time, so a failure partway leaves the earlier
                // properties already overwritten and the later ones unchanged.
                this.InBillId = decimal.Parse(root.SelectSingleNode("InBillId").InnerText);
                this.InBillMainId = decimal.Parse(root.SelectSingleNode("InBillMainId").InnerText);
                // String properties take the element's inner text as is, with no trimming; an
                // element with no content gives an empty string rather than null.
                this.HospitalId = root.SelectSingleNode("HospitalId").InnerText;
                this.InOrderId = decimal.Parse(root.SelectSingleNode("InOrderId").InnerText);
                // int.Parse rejects empty text and decimal points, so an element holding 1.0 or
                // nothing makes the whole call fail.
                this.InBillType = int.Parse(root.SelectSingleNode("InBillType").InnerText);
                // Only the exact text 1 gives true; 0, true, a space-padded 1 or an empty element
                // all give false, with no error.
                this.IsFix = root.SelectSingleNode("IsFix").InnerText == "1" ? true : false;
                this.OrderMainId = decimal.Parse(root.SelectSingleNode("OrderMainId").InnerText);
                this.InPatId = decimal.Parse(root.SelectSingleNode("InPatId").InnerText);
                this.PatInHosId = decimal.Parse(root.SelectSingleNode("PatInHosId").InnerText);
                this.GroupType = int.Parse(root.SelectSingleNode("GroupType").InnerText);
                this.BillGroupId = decimal.Parse(root.SelectSingleNode("BillGroupId").InnerText);
                this.BabyId = decimal.Parse(root.SelectSingleNode("BabyId").InnerText);
                this.ChargePriceId = decimal.Parse(root.SelectSingleNode("ChargePriceId").InnerText);
                this.ChargePriceName = root.SelectSingleNode("ChargePriceName").InnerText;
                this.InvoiceItemId = root.SelectSingleNode("InvoiceItemId").InnerText;
                this.AccountItemId = root.SelectSingleNode("AccountItemId").InnerText;
                this.MedRecItemId = root.SelectSingleNode("MedRecItemId").InnerText;
                this.BillItemId = root.SelectSingleNode("BillItemId").InnerText;
                this.FinanceItemId = root.SelectSingleNode("FinanceItemId").InnerText;
                this.ChargeUnit = int.Parse(root.SelectSingleNode("ChargeUnit").InnerText);
                this.UnitName = root.SelectSingleNode("UnitName").InnerText;
                this.Spec = root.SelectSingleNode("Spec").InnerText;
                // decimal.Parse uses the current culture and matches ToString in ToXML only when
                // both run under the same culture. For example, 12,5 written under a comma culture
                // and read under a period culture is taken as a thousands-grouped 125.
                this.Price = decimal.Parse(root.SelectSingleNode("Price").InnerText);
                this.Quantity = decimal.Parse(root.SelectSingleNode("Quantity").InnerText);
                this.PatInDept = root.SelectSingleNode("PatInDept").InnerText;
                this.PatWardId = root.SelectSingleNode("PatWardId").InnerText;
                this.OrderDeptId = root.SelectSingleNode("OrderDeptId").InnerText;
                this.ExecDeptId = root.SelectSingleNode("ExecDeptId").InnerText;
                this.BillDeptId = root.SelectSingleNode("BillDeptId").InnerText;
                this.DeptAccountSec = root.SelectSingleNode("DeptAccountSec").InnerText;
                this.NursingDeptSec = root.SelectSingleNode("NursingDeptSec").InnerText;
                this.ChangeDeptId = decimal.Parse(root.SelectSingleNode("ChangeDeptId").InnerText);
                this.ChangeWardId = decimal.Parse(root.SelectSingleNode("ChangeWardId").InnerText);
                this.OrderDocId = root.SelectSingleNode("OrderDocId").InnerText;
                this.BillNurseId = root.SelectSingleNode("BillNurseId").InnerText;
                this.ExecNurseId = root.SelectSingleNode("ExecNurseId").InnerText;
                this.ExecDocId = root.SelectSingleNode("ExecDocId").InnerText;
                // ParseExact with a null provider uses the current culture and requires the text
                // to match the pattern exactly. Values written by ToXML parse, but text carrying
                // milliseconds or a T separator does not. The result has DateTimeKind Unspecified.
                this.CreateTime = DateTime.ParseExact(root.SelectSingleNode("CreateTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.TallyTime = DateTime.ParseExact(root.SelectSingleNode("TallyTime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                this.Amount = decimal.Parse(root.SelectSingleNode("Amount").InnerText);
                this.GetAmount = decimal.Parse(root.SelectSingleNode("GetAmount").InnerText);
                this.PreferAmount = decimal.Parse(root.SelectSingleNode("PreferAmount").InnerText);
                this.SettleTime = int.Parse(root.SelectSingleNode("SettleTime").InnerText);
                this.DispenseDetailId = decimal.Parse(root.SelectSingleNode("DispenseDetailId").InnerText);
                this.BillSource = int.Parse(root.SelectSingleNode("BillSource").InnerText);
                // Because these are read last, a document lacking them still overwrites every
                // other property before the call fails.
                this.DocId1 = root.SelectSingleNode("DocId1").InnerText;
                this.DocId2 = root.SelectSingleNode("DocId2").InnerText;
                this.DocId3 = root.SelectSingleNode("DocId3").InnerText;
                this.DocId4 = root.SelectSingleNode("DocId4").InnerText;
            }
            catch
            {
                // Every failure inside the try is replaced by this one exception with a fixed
                // message, whether it comes from a missing root, a missing element or a parse
                // error. The original exception is not carried as InnerException, so callers
                // cannot tell from it which element failed.
                throw new Exception("使用XML初始化实体类失败");
            }
            // Success always returns true, and failure is reported only by throwing, so a caller
            // that tests the result never sees false.
            return true;
        }
    }
}

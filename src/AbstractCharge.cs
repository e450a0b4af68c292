using System;

namespace SelbeNo
{
    /// <summary>
    /// 收费项目的抽象基类，从收费项目基类抽象出来的共用属性和方法
    /// </summary>
    public abstract class AbstractCharge
    {
        //ID型属性
        /// <summary>
        /// 收费项目ID, 方便修改的时候区分
        /// </summary>
        private decimal chargeId;
        /// <summary>
        /// 收费项目ID, 方便修改的时候区分
        /// </summary>
        virtual public decimal ChargeId
        {
            // ChargeId, ChargeCode and ChargeName are the only virtual members, so a subclass can
            // override just these three.
            get { return chargeId; }
            set { chargeId = value; }
        }
        //编码型属性
        /// <summary>
        /// 收费项目编码
        /// </summary>
        private string chargeCode;
        /// <summary>
        /// 收费项目编码
        /// </summary>
        virtual public string ChargeCode
        {
            get { return chargeCode; }
            set { chargeCode = value; }
        }
        //普通属性
        /// <summary>
        /// 收费项目名称
        /// </summary>
        private string chargeName;
        /// <summary>
        /// 收费项目名称
        /// </summary>
        virtual public string ChargeName
        {
            get { return chargeName; }
            set { chargeName = value; }
        }
        /// <summary>
        /// 输入码
        /// </summary>
        private string inputCode;	
        /// <summary>
        /// 输入码
        /// </summary>
        public string InputCode
        {
            // InputCode and the other members from here on are not virtual, so derived classes
            // share one storage for them.
            get { return inputCode; }
            set { inputCode = value; }
        }
        /// <summary>
        /// 零售价
        /// </summary>
        private decimal price;
        /// <summary>
        /// 零售价
        /// </summary>
        public decimal Price
        {
            // Price holds the retail price. DrugPrice writes it under the element name
            // "RetailPrice", not "Price".
            get { return price; }
            set { price = value; }
        }
        /// <summary>
        /// 规格
        /// </summary>
        private string spec;
        /// <summary>
        /// 规格
        /// </summary>
        public string Spec
        {
            get { return spec; }
            set { spec = value; }
        }
        /// <summary>
        /// 是否无效
        /// </summary>
        private bool isInvalid;
        /// <summary>
        /// 是否无效
        /// </summary>
        public bool IsInvalid
        {
            // DrugPrice writes this flag as "1" or "0".
            get { return isInvalid; }
            set { isInvalid = value; }
        }
        /// <summary>
        /// 计价单位
        /// </summary>
        private int measureUnitId;
        /// <summary>
        /// 计价单位
        /// </summary>
        public int MeasureUnitId
        {
            get { return measureUnitId; }
            set { measureUnitId = value; }
        }
        /// <summary>
        /// 开始时间
        /// </summary>
        private DateTime startTime;
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }
        /// <summary>
        /// 停用时间
        /// </summary>
        private DateTime stopTime;
        /// <summary>
        /// 停用时间
        /// </summary>
        public DateTime StopTime
        {
            // Nothing here checks that StopTime is later than StartTime.
            get { return stopTime; }
            set { stopTime = value; }
        }
        /// <summary>
        /// 排序号(若已存在数据库中，将不允许修改)
        /// </summary>
        private int orderNo;
        /// <summary>
        /// 排序号(若已存在数据库中，将不允许修改)
        /// </summary>
        public int OrderNo
        {
            // The rule that OrderNo cannot change once stored is not enforced by this setter. Any
            // value is accepted.
            get { return orderNo; }
            set { orderNo = value; }
        }
        /// <summary>
        /// 发票章ID
        /// </summary>
        private string invoiceItemId;
        /// <summary>
        /// 发票章ID
        /// </summary>
        public string InvoiceItemId
        {
            get { return invoiceItemId; }
            set { invoiceItemId = value; }
        }
        /// <summary>
        /// 记帐费目ID，对应表 BasAccountItem 的主键
        /// </summary>
        private string accountItemId;
        /// <summary>
        /// 记帐费目ID，对应表 BasAccountItem 的主键
        /// </summary>
        public string AccountItemId
        {
            get { return accountItemId; }
            set { accountItemId = value; }
        }
        /// <summary>
        /// 病案费目ID, 对应表 BasMedRecItem 的主键
        /// </summary>
        private string medRecItemId;
        /// <summary>
        /// 病案费目ID, 对应表 BasMedRecItem 的主键
        /// </summary>
        public string MedRecItemId
        {
            get { return medRecItemId; }
            set { medRecItemId = value; }
        }
        /// <summary>
        /// 账单费目ID, 对应表 BasBillItem 的主键
        /// </summary>
        private string billItemId;
        /// <summary>
        /// 账单费目ID, 对应表 BasBillItem 的主键
        /// </summary>
        public string BillItemId
        {
            get { return billItemId; }
            set { billItemId = value; }
        }
        /// <summary>
        /// 财务费目ID，对应表BasFinanceItem 的主键
        /// </summary>
        private string financeItemId;
        /// <summary>
        /// 财务费目ID，对应表 BasFinanceItem 的主键
        /// </summary>
        public string FinanceItemId
        {
            get { return financeItemId; }
            set { financeItemId = value; }
        }
        /// <summary>
        /// 收费项目类型 
        /// 1药品；2卫材；3非药品项目
        /// </summary>
        private int chargeType;
        /// <summary>
        /// 收费项目类型 
        /// 1药品；2卫材；3非药品项目
        /// </summary>
        public int ChargeType
        {
            // The setter does not check the value, so numbers outside the documented type codes
            // are stored as given.
            get { return chargeType; }
            set { chargeType = value; }
        }
        /// <summary>
        /// 执行科室
        /// </summary>
        private string exeDeptId;
        /// <summary>
        /// 执行科室
        /// </summary>
        public string ExeDeptId
        {
            get { return exeDeptId; }
            set { exeDeptId = value; }
        }
    }
}

/*
 * Models a payment method as an integer-ID dictionary entry with a usage type, a refund class and
 * two flags, all plain stored values. The dictionary type passed to the base at construction is
 * what distinguishes PayType from InPayType.
 */
using System;
using ZYUtilTools;


namespace SelbeNo.DICT
{
    /// <summary>
    /// 支付方式
    /// </summary>
    public class PayType : AbstractDictIntId
    {
        #region 构造函数
        /// <summary>
        /// The default constructor uses HisDictType.住院结算类别; the second lets subclasses choose
        /// another type.
        /// </summary>
        public PayType() : base(HisDictType.住院结算类别) { }
        public PayType(HisDictType dictType):base(dictType) { }
        #endregion

        #region 属性
        /// <summary>
        /// 支付类型（1 现金，2 银行卡）
        /// </summary>
        private int usageType;

        /// <summary>
        /// 退款类别（付款单退款的时候使用此数据）
        /// 1 转账
        /// 2 退到付款方式（传入科室以后退该科室的备用金）
        /// 3 退到门诊住院动态账户里面
        /// 9 其他
        /// </summary>
        private int refundClass;

        /// <summary>
        /// 是否为外结算方式
        /// </summary>
        private Boolean isOut;
        /// <summary>
        /// 是否为门诊结算方式
        /// </summary>
        private Boolean isClinic;
        #endregion

        #region get; set; methods
        public int UsageType
        {
            get { return this.usageType; }
            set { this.usageType = value; }
        }


        public int RefundClass
        {
            get { return this.refundClass; }
            set { this.refundClass = value; }
        }

        public Boolean IsOut
        {
            get { return this.isOut; }
            set { this.isOut = value; }
        }
        public Boolean IsClinic
        {
            get { return this.isClinic; }
            set { this.isClinic = value; }
        }
        #endregion
    }

    /// <summary>
    /// 支付方式(医生工作站)
    /// </summary>
    public class InPayType : PayType
    {
        /// <summary>
        /// Differs from PayType only by the dictionary type it passes up.
        /// </summary>
        public InPayType() : base(HisDictType.医生工作站住院结算类别) { }
    }
}

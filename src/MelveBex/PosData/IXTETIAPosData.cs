/*
 * Declares mutable data holders with no behaviour. Each type is a set of fields, mostly private
 * and reached through get/set properties that store and return them unchanged; Goods and
 * TradeDetails also have public fields. Types link only by holding one another: each Goods creates
 * its own BackDiscountBill, TradeDetails holds lists of Goods and Payment, PaymentYHQK creates
 * YHQCard and YHQItem lists in its constructor, and each YHQCard holds a YHQItem list. No setter
 * validates, converts or computes, so ranges and consistency rest with callers. Values such as
 * Price, SaleMoney and TotalFee are ints, while counts and rates such as SaleCount and
 * DiscountRate are doubles.
 */
using System;
using System.Collections.Generic;

namespace MelveBex.PosData
{
    /// <summary>
    /// Holds the same Name, Code and BarCode trio that Goods declares, but Goods does not derive
    /// from it. A Goods therefore cannot be passed where a BaseGoods is expected, and the values
    /// must be copied one by one.
    /// </summary>
    public class BaseGoods
    {

        private String name;
        private String code;
        private String barcode;


        public String Name { get { return name; } set { this.name = value; } }
        public String Code { get { return code; } set { this.code = value; } }
        public String BarCode { get { return barcode; } set { this.barcode = value; } }


    }

    public class Goods
    {
        /// <summary>
        /// These tax values are public fields, not properties, so Type.GetProperties on Goods does
        /// not return them. taxrate is a double, while the two codes are text.
        /// </summary>
        public String taxcode;
        public String taxtext;
        public Double taxrate;
        /// <summary>
        /// A string, so codes compare as text: "1" matches only "1", not " 1" or the int 1, and an
        /// unset value is null rather than "0".
        /// </summary>
        public String lslbs;//0:表示正常商品，1:免税,2:不征收,3:零税率
        /// <summary>
        /// Text, so the leading zero is part of the value and "03" differs from "3".
        /// </summary>
        public String zzstsgl;//zzstsgl值为03、09、15
        /// <summary>
        /// Whole-number ints, while the same-named spdj, je and se in DZFPRequest.Fp.Fpmx are
        /// strings, so filling an invoice line from a Goods needs an explicit conversion for each.
        /// </summary>
        public int spdj;
        public int je;
        public int se;
        /// <summary>
        /// Assigning a double here needs an explicit cast, which truncates: (int)1234.9 is 1234.
        /// Round first with Math.Round when the source has a fraction.
        /// </summary>
        public int noFpje;//不开票金额,分
        public int ContractId;
        /// <summary>
        /// The explicit 0.0 matches the default a double field gets anyway. The HasedRefundCount
        /// setter accepts any value, with no bound against SaleCount or zero.
        /// </summary>
        private Double hasedrefundcount = 0.0; //已退数据
        private int mobilejlbh;
        private int id;
        private String name;
        private String code;
        private String barcode;
        private int crmInx;
        private String classtype;
        private String classtypename;
        private String unit;
        private int logo;
        private int ms_bj;
        private String logoname;
        private Boolean packaged;
        private int goodsType;
        private int price;
        private int vipprice;
        private int discount;
        private int frontDiscount;
        private int backDiscount;
        private int memberDiscount;
        private bool bLimitSell;
        private Double discountCount;
        private int decreaseDiscount;
        private Double memberdiscrate;
        private int changeDiscount;
        private int iRefNo_ZK;     //商品参与的折扣活动的ID
        private int iRefNo_MJ;
        private int singleDiscount;
        /// <summary>
        /// Counts are doubles, so fractional quantities fit, but decimal sums are inexact: 0.1 +
        /// 0.2 == 0.3 is false in double. Compare counts with a tolerance or after rounding.
        /// </summary>
        private Double totalCount;
        private Double saleCount;
        private Double maxsalecount;
        private int saleMoney;
        private int preferentialMoney;
        /// <summary>
        /// Created with each Goods, so BackDiscountBill is non-null on a new instance. The setter
        /// accepts null, after which reading goods.BackDiscountBill.DiscountRate throws
        /// NullReferenceException.
        /// </summary>
        private BackDiscountBill backDiscountBill = new BackDiscountBill();
        private int ctrlNegSell;
        private int status;
        private String deptid;
        private String deptcode;
        private int discountBillId;
        private int discountBillInx;
        private int subTicktInx_old;
        private int subGoodsInx_old;
        private int decreasePreferential;
        private int iBJ_DBJF;
        private int kqPerM;   //卡券礼品免费领取次数
        private int personId;
        private String personCode;
        private String personDeptidCode;
        private double assignrate;
        private int totalAssignMoney;
        public Double HasedRefundCount
        {
            get { return hasedrefundcount; }
            set { hasedrefundcount = value; }
        }
        /// <summary>
        /// mobileJLBH, classTypeName and logoName begin with a lowercase letter, unlike their
        /// neighbours. Callers and any name-based mapping use these exact spellings, so renaming
        /// one breaks them.
        /// </summary>
        public int mobileJLBH//移动销售  流水账号 电商下单线上流水账
        {
            get { return mobilejlbh; }
            set { this.mobilejlbh = value; }
        }//移动销售  流水账号 电商下单线上流水账
        public int Id { get { return id; } set { this.id = value; } }
        public String Name { get { return name; } set { this.name = value; } }
        public String Code { get { return code; } set { this.code = value; } }
        public String BarCode { get { return barcode; } set { this.barcode = value; } }
        public int CrmInx { get { return crmInx; } set { this.crmInx = value; } }
        public String ClassType { get { return classtype; } set { this.classtype = value; } }
        public String classTypeName
        {
            get { return classtypename; }
            set { this.classtypename = value; }
        }
        public String Unit { get { return unit; } set { this.unit = value; } }
        public int Logo { get { return logo; } set { this.logo = value; } }
        public int Ms_bj
        {
            get { return ms_bj; }
            set
            {
                this.ms_bj = value;
            }
        }

        public String logoName { get { return logoname; } set { this.logoname = value; } }

        public Boolean Packaged { get { return packaged; } set { this.packaged = value; } }

        public int GoodsType { get { return goodsType; } set { this.goodsType = value; } }

        public int Price { get { return price; } set { this.price = value; } }

        public int VipPrice { get { return vipprice; } set { this.vipprice = value; } }

        public int Discount { get { return discount; } set { this.discount = value; } }

        public int FrontDiscount { get { return frontDiscount; } set { this.frontDiscount = value; } }

        public int BackDiscount { get { return backDiscount; } set { this.backDiscount = value; } }

        public int MemberDiscount { get { return memberDiscount; } set { this.memberDiscount = value; } }
        public bool BLimitSell { get { return bLimitSell; } set { this.bLimitSell = value; } }
        public Double DiscountCount
        {
            get { return discountCount; }
            set { this.discountCount = value; }
        }
        public int DecreaseDiscount
        {
            get { return decreaseDiscount; }
            set { this.decreaseDiscount = value; }
        }
        public Double MemberDiscRate { get { return memberdiscrate; } set { this.memberdiscrate = value; } }
        public int ChangeDiscount { get { return changeDiscount; } set { this.changeDiscount = value; } }
        /// <summary>
        /// IRefNo_ZK and IRefNo_MJ start at 0 on a new Goods, so an unset reference and an explicit
        /// 0 read the same.
        /// </summary>
        public int IRefNo_ZK
        {
            get { return iRefNo_ZK; }
            set { this.iRefNo_ZK = value; }
        }

        public int IRefNo_MJ
        {
            get { return iRefNo_MJ; }
            set { this.iRefNo_MJ = value; }
        }

        public int SingleDiscount { get { return singleDiscount; } set { this.singleDiscount = value; } }

        public Double TotalCount { get { return totalCount; } set { this.totalCount = value; } }

        public Double SaleCount { get { return saleCount; } set { this.saleCount = value; } }

        public Double MaxSaleCount
        {
            get { return maxsalecount; }
            set { maxsalecount = value; }
        }

        public int SaleMoney { get { return saleMoney; } set { this.saleMoney = value; } }

        public int PreferentialMoney { get { return preferentialMoney; } set { this.preferentialMoney = value; } }
        public BackDiscountBill BackDiscountBill
        {
            get { return backDiscountBill; }
            set { this.backDiscountBill = value; }
        }

        public int CtrlNegSell
        {
            get { return ctrlNegSell; }
            set { this.ctrlNegSell = value; }
        }

        public int Status { get { return status; } set { this.status = value; } }

        public String DeptId { get { return deptid; } set { this.deptid = value; } }

        public String DeptCode { get { return deptcode; } set { this.deptcode = value; } }

        /// <summary>
        /// DiscountBillId and DiscountBillInx are separate ints from BackDiscountBill.BillId and
        /// Inx, and setting one pair does not update the other.
        /// </summary>
        public int DiscountBillId
        {
            get { return discountBillId; }
            set { this.discountBillId = value; }
        }


        public int DiscountBillInx
        {
            get { return discountBillInx; }
            set { this.discountBillInx = value; }
        }

        public int SubTicktInx_old
        {
            get { return subTicktInx_old; }
            set { this.subTicktInx_old = value; }
        }

        public int SubGoodsInx_old
        {
            get { return subGoodsInx_old; }
            set { this.subGoodsInx_old = value; }
        }
        public int DecreasePreferential { get { return decreasePreferential; } set { this.decreasePreferential = value; } }

        public int IBJ_DBJF
        {
            get { return iBJ_DBJF; }
            set { this.iBJ_DBJF = value; }
        }
        public int KqPerM
        {
            get { return kqPerM; }
            set { this.kqPerM = value; }
        }

        /// <summary>
        /// Goods keeps its own PersonId, PersonCode and PersonDeptidCode rather than a reference to
        /// a Person, so later changes to a Person object are not seen here. Person names its
        /// department values PersonDeptCode and PersonDeptId.
        /// </summary>
        public int PersonId
        {
            get { return personId; }
            set { this.personId = value; }
        }
        public String PersonCode
        {
            get { return personCode; }
            set { this.personCode = value; }
        }
        public String PersonDeptidCode
        {
            get { return personDeptidCode; }
            set { this.personDeptidCode = value; }
        }
        /// <summary>
        /// AssignRate is a double and TotalAssignMoney an int, and nothing here derives one from
        /// the other. A cast truncates: (int)(0.29 * 100) gives 28 because the double product is
        /// 28.999999999999996, while applying Math.Round first gives 29.
        /// </summary>
        public Double AssignRate
        {
            get { return assignrate; }
            set { this.assignrate = value; }
        }
        public int TotalAssignMoney
        {
            get { return totalAssignMoney; }
            set { this.totalAssignMoney = value; }
        }
    }

    /// <summary>
    /// Reached from a Goods through its BackDiscountBill property. The key comment in this class
    /// names SHOP_ID, BILL_ID and INX, but the class carries BillId and Inx and no shop id field.
    /// </summary>
    public class BackDiscountBill
    {
        // PRIMARY KEY(SHOP_ID,BILL_ID,INX),
        // FOREIGN KEY(SHOP_ID,IREFNO) REFERENCES  BACK_PRIVILEGE(SHOP_ID,IREFNO) ON UPDATE CASCADE
        private int billId;
        private int inx;
        private int iREFNO;

        public int IREFNO
        {
            get { return iREFNO; }
            set { this.iREFNO = value; }
        }
        private Double limitCount;

        public Double LimitCount
        {
            get { return limitCount; }
            set { this.limitCount = value; }
        }

        /// <summary>
        /// No rule here ties DiscountedCount to LimitCount; both setters accept any value,
        /// including a DiscountedCount larger than LimitCount.
        /// </summary>
        private Double discountedCount;


        public Double DiscountedCount
        {
            get { return discountedCount; }
            set { this.discountedCount = value; }
        }

        private Double discountRate;

        public Double DiscountRate
        {
            get { return discountRate; }
            set { this.discountRate = value; }
        }

        /// <summary>
        /// DiscountMoney is an int while DiscountRate is a double, and nothing here computes either
        /// one from the other.
        /// </summary>
        private int discountMoney;

        public int DiscountMoney
        {
            get { return discountMoney; }
            set { this.discountMoney = value; }
        }

        private int vipDiscountType;

        public int VipDiscountType
        {
            get { return vipDiscountType; }
            set { this.vipDiscountType = value; }
        }
        private int dicountPrecision;

        public int DicountPrecision
        {
            get { return dicountPrecision; }
            set { this.dicountPrecision = value; }
        }

        public int BillId
        {
            get { return billId; }
            set { this.billId = value; }
        }

        public int Inx
        {
            get { return inx; }
            set { this.inx = value; }
        }
    }

    /// <summary>
    /// Ids and status are ints that read 0 on a new Order until set.
    /// </summary>
    public class Order
    {
        private int id;
        private int shopId;
        private int hyId;
        private int hyType;
        private int personId;
        private int status;

        public int Id { get { return id; } set { this.id = value; } }
        public int ShopId { get { return shopId; } set { this.shopId = value; } }
        public int HyId { get { return hyId; } set { this.hyId = value; } }
        public int HyType { get { return hyType; } set { this.hyType = value; } }
        public int PersonId { get { return personId; } set { this.personId = value; } }
        public int Status { get { return status; } set { this.status = value; } }
    }

    /// <summary>
    /// transactionId, outTradeNo and userNo are strings, which keeps any leading zeros. TotalFee
    /// and CouponFee are ints, and nothing here checks one against the other.
    /// </summary>
    public class O2OPayDetail
    {
        private int paymentMethod;//支付方式
        private int tradeType;//交易类型
        private string transactionId;//交易渠道方的唯一订单编号
        private string outTradeNo;//O2O平台的唯一订单编号
        private int totalFee;//总金额
        private int couponFee;//使用优惠所用金额
        private string userNo;//顾客手机号
        private string sktNo;//收款台号
        private int jlbh;//流水号
        /// <summary>
        /// Held as unparsed text, so its format is whatever the writer supplied.
        /// </summary>
        private string jysj;//交易时间
        private int skyId;

        public int PaymentMethod { get { return paymentMethod; } set { this.paymentMethod = value; } }
        public int TradeType { get { return tradeType; } set { this.tradeType = value; } }
        public string TransactionId { get { return transactionId; } set { this.transactionId = value; } }
        public string OutTradeNo { get { return outTradeNo; } set { this.outTradeNo = value; } }
        public int TotalFee { get { return totalFee; } set { this.totalFee = value; } }
        public int CouponFee { get { return couponFee; } set { this.couponFee = value; } }
        public string UserNo { get { return userNo; } set { this.userNo = value; } }
        public string SktNo { get { return sktNo; } set { this.sktNo = value; } }
        public int Jlbh { get { return jlbh; } set { this.jlbh = value; } }
        public string Jysj { get { return jysj; } set { this.jysj = value; } }
        public int SkyId { get { return skyId; } set { this.skyId = value; } }

    }
    /// <summary>
    /// goodslist and paymentlist start null, unlike the lists PaymentYHQK creates in its
    /// constructor, so assign a list before calling Add.
    /// </summary>
    public class TradeDetails
    {
        public String sktno;
        public int jlbh;
        public String jzrq;
        /// <summary>
        /// These are three independent ints; nothing here derives xsje from goodslist or relates
        /// shoulePay to payInfact.
        /// </summary>
        public int xsje;
        public int shoulePay;
        public int payInfact;
        public String skyname;
        public List<Goods> goodslist;
        public List<Payment> paymentlist;
    }
    /// <summary>
    /// One payment of a trade (TradeDetails.paymentlist); no member of it is read here.
    /// </summary>
    public class Payment
    {
    }
    public class ConfigInfo
    {
        private int id;
        private String value;

        public int Id { get { return id; } set { this.id = value; } }
        /// <summary>
        /// Inside the setter, value is the incoming argument and this.value is the field, so the
        /// this. prefix is required. In the getter there is no argument, so value means the field.
        /// Without this., the setter would assign the argument to itself and leave the field
        /// unchanged.
        /// </summary>
        public String Value { get { return value; } set { this.value = value; } }


    }
    public class DecMGoods // 满减计算
    {// 调用 ICheckTurnover_business_dataset.GetDecMGoodsXseDataSet为对象赋值
        private int goodsInx;//经过满减处理之后的商品号
        private int goodsDecMoney;//满减金额（开小票时修改了商品的应小计金额
        /// <summary>
        /// An int rather than a bool, so callers test for 1. A new DecMGoods reads 0 and therefore
        /// falls in the non-1 case.
        /// </summary>
        private int decMoneyIsExpense;//检查在此销单中小票满减金额是否需要分摊（分摊到商品金额）；1：是；非1：否		

        public int GoodsInx
        {
            get { return goodsInx; }
            set { this.goodsInx = value; }
        }

        public int GoodsDecMoney
        {
            get { return goodsDecMoney; }
            set { this.goodsDecMoney = value; }
        }
        public int DecMoneyIsExpense
        {
            get { return decMoneyIsExpense; }
            set { this.decMoneyIsExpense = value; }
        }
    }
    /// <summary>
    /// A standalone record; nothing here links it to Goods or Order, which carry their own PersonId
    /// ints.
    /// </summary>
    public class Person
    {
        private int person_id;
        private string personName;
        private string personDeptCode;
        private string personDeptId;
        private string personDeptName;
        private string personCode;
        private int personshopid;

        public int PersonId
        {
            get { return person_id; }
            set { this.person_id = value; }
        }
        public string PersonName
        {
            get { return personName; }
            set { this.personName = value; }
        }
        public string PersonDeptCode
        {
            get { return personDeptCode; }
            set { this.personDeptCode = value; }
        }
        public string PersonDeptId
        {
            get { return personDeptId; }
            set { this.personDeptId = value; }
        }
        public string PersonDeptName
        {
            get { return personDeptName; }
            set { this.personDeptName = value; }
        }
        public string PersonCode
        {
            get { return personCode; }
            set { this.personCode = value; }
        }
        public int PersonShopId
        {
            get { return personshopid; }
            set { this.personshopid = value; }
        }
    }
    public class BankCardPayment
    {
        /// <summary>
        /// Fields declared without an access modifier are private in C#, here and in CashCardItem,
        /// ZPItem and XYKItem. The properties are the only way other types reach them.
        /// </summary>
        String payTypeCode;//支付方式编号
        int bankId;//银行ID
        /// <summary>
        /// A string keeps leading zeros and long digit runs, whereas an int would turn "0012" into
        /// 12 and cannot hold values above 2,147,483,647.
        /// </summary>
        String bankCardCode;//银行卡号
        int payMoney;//支付金额

        public String PayTypeCode
        {
            get { return payTypeCode; }
            set { this.payTypeCode = value; }
        }
        public int BankId
        {
            get { return bankId; }
            set { this.bankId = value; }
        }
        public String BankCardCode
        {
            get { return bankCardCode; }
            set { this.bankCardCode = value; }
        }
        public int PayMoney
        {
            get { return payMoney; }
            set { this.payMoney = value; }
        }


    }
    public class CashCardItem
    {
        int sUser;//卡主ID
        String sCardNo;//卡号
        int iCardID;
        int cardType;
        /// <summary>
        /// MMoney, MLeft and Qcye are independent ints. The setters accept any value, so nothing
        /// here keeps MLeft within 0 to MMoney.
        /// </summary>
        int mMoney;//卡面值
        int mLeft;//卡余额
        int mYXTZ;
        int mPD;
        /// <summary>
        /// Dates here are text. An ordinal comparison orders two of them correctly only when both
        /// use one fixed-width, year-first layout such as yyyyMMdd; a day-first layout compares by
        /// day before year.
        /// </summary>
        String sDateYXQ;//卡有效期
        int iJYH;//交易号||这是jyh用于查询条件，不影响业务
        int fxmd;//反向密度
        int qcye;

        public int SUser
        {
            get { return sUser; }
            set { this.sUser = value; }
        }
        public String SCardNo
        {
            get { return sCardNo; }
            set { this.sCardNo = value; }
        }
        public int ICardID
        {
            get { return iCardID; }
            set { this.iCardID = value; }
        }
        public int CardType
        {
            get { return cardType; }
            set { this.cardType = value; }
        }
        public int MMoney
        {
            get { return mMoney; }
            set { this.mMoney = value; }
        }
        public int MLeft
        {
            get { return mLeft; }
            set { this.mLeft = value; }
        }
        public int MYXTZ
        {
            get { return mYXTZ; }
            set { this.mYXTZ = value; }
        }
        public int MPD
        {
            get { return mPD; }
            set { this.mPD = value; }
        }
        public String SDateYXQ
        {
            get { return sDateYXQ; }
            set { this.sDateYXQ = value; }
        }
        public int IJYH
        {
            get { return iJYH; }
            set { this.iJYH = value; }
        }
        public int Fxmd
        {
            get { return fxmd; }
            set { this.fxmd = value; }
        }
        public int Qcye
        {
            get { return qcye; }
            set { this.qcye = value; }
        }
    }
    public class ZPItem
    {
        int iYHID;
        /// <summary>
        /// An int despite its s prefix, so a value written with leading zeros, such as "007", is
        /// kept as 7 and the zeros cannot be restored.
        /// </summary>
        int sZPNo;
        int mMoney;

        public int IYHID
        {
            get { return iYHID; }
            set { this.iYHID = value; }
        }
        public int SZPNo
        {
            get { return sZPNo; }
            set { this.sZPNo = value; }
        }
        public int MMoney
        {
            get { return mMoney; }
            set { this.mMoney = value; }
        }
    }
    /// <summary>
    /// The constructor creates both lists, so a new PaymentYHQK has empty, non-null lists. The
    /// setters still accept null and replace them.
    /// </summary>
    public class PaymentYHQK
    {
        private List<YHQCard> yHQCardList;
        /// <summary>
        /// YHQItems and each YHQCard.FYHQItemList are separate lists; adding an item to one does
        /// not add it to the other.
        /// </summary>
        private List<YHQItem> yHQItems;

        public PaymentYHQK()
        {
            yHQCardList = new List<YHQCard>();
            yHQItems = new List<YHQItem>();
        }

        public List<YHQCard> YHQCardList
        {
            get { return yHQCardList; }
            set { this.yHQCardList = value; }
        }
        public List<YHQItem> YHQItems
        {
            get { return yHQItems; }
            set { this.yHQItems = value; }
        }
    }
    public class YHQCard
    {// 调用 ICheckTurnover_business_dataset.GetYHQCardDataSet为对象赋值
        int iHYID;
        String sHYKNo;//优惠券所属账户的会员卡号
        int g_mCheck_Self_Member;//缺省会员折扣是否可和商品折扣叠加，由基础参数4决定
        /// <summary>
        /// Not created here, unlike the lists in PaymentYHQK, so FYHQItemList is null on a new
        /// YHQCard until a list is assigned.
        /// </summary>
        List<YHQItem> fYHQItemList;

        public int IHYID
        {
            get { return iHYID; }
            set { this.iHYID = value; }
        }
        public String SHYKNo
        {
            get { return sHYKNo; }
            set { this.sHYKNo = value; }
        }
        public int G_mCheck_Self_Member
        {
            get { return g_mCheck_Self_Member; }
            set { this.g_mCheck_Self_Member = value; }
        }
        public List<YHQItem> FYHQItemList
        {
            get { return fYHQItemList; }
            set { this.fYHQItemList = value; }
        }
    }
    public class YHQItem
    {//调用ICheckTurnover_business_dataset.GetYHQCardDataSet为对象赋值
        int iHYId;//优惠券编码
        String sHYK_NO;//优惠券所属账户的会员卡号;（已移至YHQCard）
        int iYHQID;//优惠券对应的ID；yhqdef表
        int mYHQJE;//优惠券金额
        String dateJSRQ;//优惠券有效日期
        String sYHQMC;//优惠券名称权yhqdef表
        /// <summary>
        /// Nothing in this class performs the conversion named in the comment. MJE holds whatever
        /// the caller stores and is independent of MYHQJE; both read 0 until set.
        /// </summary>
        int mJE;//优惠券根据券类型calculate_way转换成的金额 yhqdef表
        /// <summary>
        /// The setter accepts any int, including 0 or a negative value, with no check here.
        /// </summary>
        int mMaxMayUse;//优惠券最大使用数量 yhqdef表

        public int IHYId
        {
            get { return iHYId; }
            set { this.iHYId = value; }
        }
        public int MYHQJE
        {
            get { return mYHQJE; }
            set { this.mYHQJE = value; }
        }
        public String SHYK_NO
        {
            get { return sHYK_NO; }
            set { this.sHYK_NO = value; }
        }
        public int MMaxMayUse
        {
            get { return mMaxMayUse; }
            set { this.mMaxMayUse = value; }
        }
        public int IYHQID
        {
            get { return iYHQID; }
            set { this.iYHQID = value; }
        }
        public String DateJSRQ
        {
            get { return dateJSRQ; }
            set { this.dateJSRQ = value; }
        }
        public String SYHQMC
        {
            get { return sYHQMC; }
            set { this.sYHQMC = value; }
        }
        public int MJE
        {
            get { return mJE; }
            set { this.mJE = value; }
        }
    }
    /// <summary>
    /// Public properties are lowercase (moblie, address, memberId), while the backing fields repeat
    /// a letter (mobliee, addresss, hobbyy). Callers use the property spellings, so renaming a
    /// field stays internal but renaming a property does not.
    /// </summary>
    public class Member
    {
        private String mobliee;
        public String moblie
        {
            get { return mobliee; }
            set { mobliee = value; }
        }

        private String addresss;
        public String address
        {
            get { return addresss; }
            set { addresss = value; }
        }

        private String hobbyy;
        public String hobby
        {
            get { return hobbyy; }
            set { hobbyy = value; }
        }

        /// <summary>
        /// birthday is text with no parsing; stageCent and validCent are doubles and accept any
        /// value.
        /// </summary>
        private String birthdayy;
        public String birthday
        {
            get { return birthdayy; }
            set { birthdayy = value; }
        }

        private String sexx;
        public String sex
        {
            get { return sexx; }
            set { sexx = value; }
        }

        private double stagecent;
        public double stageCent
        {
            get { return stagecent; }
            set { stagecent = value; }
        }

        private double validcent;
        public double validCent
        {
            get { return validcent; }
            set { validcent = value; }
        }

        private String membername;
        public String memberName
        {
            get { return membername; }
            set { membername = value; }
        }

        private String cardtypename;
        public String cardTypeName
        {
            get { return cardtypename; }
            set { cardtypename = value; }
        }

        private int memberid;
        public int memberId
        {
            get { return memberid; }
            set { memberid = value; }
        }

        private int membertype;
        public int memberType
        {
            get { return membertype; }
            set { membertype = value; }
        }

        private String memberno;
        public String memberNo
        {
            get { return memberno; }
            set { memberno = value; }
        }

        private String membertrack;
        public String memberTrack
        {
            get { return membertrack; }
            set { membertrack = value; }
        }
    }
    /// <summary>
    /// Date, time and expiry are separate strings, so combining SDate and STime into one moment
    /// means parsing both. MMoney is an int, like the money values in the other payment types.
    /// </summary>
    public class XYKItem//信用卡所需属性
    {
        String cardYXQ;
        String sYHName;
        String sCardNo;
        int mMoney;
        String sLSH;
        String type;
        String sTime;
        String sDate;
        String sTerNo;
        String sHostTrace;
        int iYHID;
        public String CardYXQ
        {
            get { return cardYXQ; }
            set { cardYXQ = value; }
        }
        public String SYHName
        {
            get { return sYHName; }
            set { sYHName = value; }
        }
        public String SCardNo
        {
            get { return sCardNo; }
            set { sCardNo = value; }
        }
        public int MMoney
        {
            get { return mMoney; }
            set { mMoney = value; }
        }
        public String SLSH
        {
            get { return sLSH; }
            set { sLSH = value; }
        }
        public String Type
        {
            get { return type; }
            set { type = value; }
        }
        public String STime
        {
            get { return sTime; }
            set { sTime = value; }
        }
        public String SDate
        {
            get { return sDate; }
            set { sDate = value; }
        }
        public String STerNo
        {
            get { return sTerNo; }
            set { sTerNo = value; }
        }
        public String SHostTrace
        {
            get { return sHostTrace; }
            set { sHostTrace = value; }
        }
        public int IYHID
        {
            get { return iYHID; }
            set { iYHID = value; }
        }
    }
}

/*
 * Plain data holders for billing orders, invoice lines and invoice results, with no behavior of
 * their own. orderData keeps its amounts as strings, while BillingOrder wraps a BillingOrderReq
 * whose totals are doubles, and both carry a list of BillingDetail_IXTETIA lines. BillJLBH_SKTNO
 * pairs current and _old values of sktno and jlbh. callbackContent exposes properties where the
 * other classes use public fields.
 */
using System.Collections.Generic;

namespace MelveBex.Data
{
    public class orderData
    {
        public string jqbh;
        public string orderno;
        public string ordertotal;
        public string taxtotal;
        public string bhtaxtotal;
        public string kptype;
        public string fpdm;
        public string fphm;
        public string tsfs;
        public string qdbz;
        public string qdxmmc;
        public string invoicedate;
        public string message;

        public string deptid;
        public string clerkid;
        public string cpybz;
        public string buyername;
        public string self_flag;
        public string taxnum;
        public string phone;
        public string address;
        public string account;
        public string email;
        public string telephone;
        public string saleaddress;
        public string salename;
        public string saleaccount;
        public string salesbh;

        public string callbackUrl;
        public string fhrmc;
        public string skrmc;
        public string kprmc;

        /// <summary>
        /// Starts as an empty list, so callers can add lines straight away; BillingOrderReq uses
        /// the same line type.
        /// </summary>
        public List<BillingDetail_IXTETIA> detail = new List<BillingDetail_IXTETIA>();
    }

    public class BillingDetail_IXTETIA
    {
        public string goodsname;
        public string num;
        public string hsbz;                //含税标志  1全不含税价，2部分含税含成，3全含税价
        public string price;
        public string taxrate;
        public string spec;
        public string unit;
        public string spbm;
        public string zsbm;
        public string fphxz;
        public string yhzcbs;               //优惠政策标识    0或1
        public string zzstsgl;
        public string lslbs;                //零税率标识 4-免税，5-不征收
        public string tax;
        public string taxamt;
        public string taxfreeamt;

        /// <summary>
        /// The int and double fields below are separate values from the string amount fields above,
        /// and nothing in this class keeps the two sets in step.
        /// </summary>
        public int tckt_inx;
        public int inx;
        public int sp_id;
        public double xssl;
        public double hsje;
        public double bhsje;
        public double se;
        public double sl;
    }

    public class BillingOrder
    {
        public string http_hc;
        public string identity;
        /// <summary>
        /// Created up front, so order fields can be set straight after new BillingOrder().
        /// </summary>
        public BillingOrderReq order = new BillingOrderReq();
    }

    public class BillingOrderReq
    {
        public string buyername;
        public string self_flag;
        public string taxnum;
        public string phone;
        public string address;
        public string account;
        public string orderno;
        public string invoicedate;
        public string clerk;
        public string saleaccount;
        public string salephone;
        public string saleaddress;
        public string saletaxnum;
        public string kptype;
        public string message;
        public string payee;
        public string checker;
        public string fpdm;
        public string fphm;
        public string tsfs;
        public string email;
        public string qdxmmc;
        /// <summary>
        /// Unlike in orderData, these three totals are doubles rather than strings.
        /// </summary>
        public double ordertotal;
        public double taxtotal;
        public double bhtaxtotal;
        public string telephone;
        public string dkbz;
        public List<BillingDetail_IXTETIA> detail = new List<BillingDetail_IXTETIA>();
    }


    public class SearchResult
    {
        /// <summary>
        /// status and message are free strings; this class defines no status values.
        /// </summary>
        public string status;
        public string message;
    }

    public class BillJLBH_SKTNO
    {
        /// <summary>
        /// fdbh and jlbh are ints here, while P_FPKJ holds sktno, jlbh and their _old values as
        /// strings.
        /// </summary>
        public int fdbh;
        public string sktno;
        public int jlbh;
        public string sktno_old;
        public int jlbh_old;
    }

    public class callbackContent
    {
        /// <summary>
        /// c_kprq is a long, while the amounts below are doubles and the codes are strings.
        /// </summary>
        public long c_kprq { get; set; }
        public string c_fpdm { get; set; }
        public string c_fphm { get; set; }
        public double c_hjse { get; set; }
        public double c_bhsje { get; set; }
        public string c_url { get; set; }
        public string c_orderno { get; set; }
        public string c_fpqqlsh { get; set; }
        public string c_jpg_url { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        public string buyername { get; set; }
    }
}

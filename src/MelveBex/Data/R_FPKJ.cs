/*
 * Data shapes for an invoice result and for invoice request parameters. R_FPKJ nests a Message,
 * which holds code, messages and a Content, and Content carries the invoice header values and a
 * list of FyxmItem lines. Every value in this response chain is a string, so numeric fields must
 * be parsed before use. P_FPKJ and P_QueryFP are plain field holders for request input.
 */
using System.Collections.Generic;

namespace MelveBex.Data
{
    public class FyxmItem
    {
        /// <summary>
        /// All seventeen properties are strings, and FyxmItem_CX carries the same set of names.
        /// </summary>
        public string xh { get; set; }
        public string fphxz { get; set; }
        public string spmc { get; set; }
        public string spsm { get; set; }
        public string ggxh { get; set; }
        public string dw { get; set; }
        public string spsl { get; set; }
        public string dj { get; set; }
        public string je { get; set; }
        public string sl { get; set; }
        public string se { get; set; }
        public string hsbz { get; set; }
        public string spbm { get; set; }
        public string zxbm { get; set; }
        public string yhzcbs { get; set; }
        public string lslbs { get; set; }
        public string zzstsgl { get; set; }
    }

    public class Content
    {
        public string fpdm { get; set; }
        public string fphm { get; set; }
        public string kprq { get; set; }
        public string fwqdz { get; set; }
        public string fwqdkh { get; set; }
        public string jqbh { get; set; }
        public string fplxdm { get; set; }
        public string fpcbh { get; set; }
        public string kplx { get; set; }
        public string bbh { get; set; }
        public string tspz { get; set; }
        public string xhdwsbh { get; set; }
        public string xhdwmc { get; set; }
        public string xhdwdzdh { get; set; }
        public string xhdwyhzh { get; set; }
        public string ghdwsbh { get; set; }
        public string ghdwmc { get; set; }
        public string ghdwdzdh { get; set; }
        public string ghdwyhzh { get; set; }
        public string bmbbbh { get; set; }
        public string zsfs { get; set; }
        /// <summary>
        /// fyxm has no initializer, so it is null until it is assigned or filled by a deserializer;
        /// test it before iterating.
        /// </summary>
        public List<FyxmItem> fyxm { get; set; }
        public string zhsl { get; set; }
        public string hjje { get; set; }
        public string hjse { get; set; }
        public string jshj { get; set; }
        public string bz { get; set; }
        public string skr { get; set; }
        public string fhr { get; set; }
        public string kpr { get; set; }
        public string jmbbh { get; set; }
        public string zyspmc { get; set; }
        public string spsm { get; set; }
        public string qdbz { get; set; }
        public string ssyf { get; set; }
        public string kpjh { get; set; }
        public string tzdbh { get; set; }
        public string yfpdm { get; set; }
        public string yfphm { get; set; }
        public string qmcs { get; set; }
        public string skm { get; set; }
        public string jym { get; set; }
        public string ewm { get; set; }
        public string gfkhdh { get; set; }
        public string gfkhyx { get; set; }
    }


    public class Message
    {
        public string code { get; set; }

        public string messages { get; set; }

        /// <summary>
        /// content has no initializer and stays null unless set, so callers reading a Message
        /// should test it before use.
        /// </summary>
        public Content content { get; set; }
    }

    public class R_FPKJ
    {
        public string secureCode { get; set; }

        public Message message { get; set; }
    }

    public class P_FPKJ
    {
        /// <summary>
        /// sktno, jlbh and their _old counterparts are strings here, while BillJLBH_SKTNO keeps
        /// jlbh values as ints, so moving values between the two needs parsing.
        /// </summary>
        public string sktno;
        public string sktno_old;
        public string jlbh;
        public string jlbh_old;

        /// <summary>
        /// storeId is the only int in this class; every other parameter is a string.
        /// </summary>
        public int storeId;
        public string orderNo;
        public string ddly;
        public string buyerName;
        public string ghdwsbh;
        public string ghdwmc;
        public string ghdwdzdh;
        public string ghdwyhzh;

        public string invoiceType;
        public string buyerPhone;
        public string email;
        public string pushMode;

        public string fphm;
        public string fpdm;
    }

    public class P_QueryFP
    {
        /// <summary>
        /// orderNos is a single string, and this class defines no separator or format for several
        /// order numbers.
        /// </summary>
        public string orderNos;
    }
}

/*
 * Describes a query result as nested objects. R_QueryFP carries secureCode and a Message_CX. That
 * Message_CX holds code, messages, amount and a Content_CX, whose kpxx list holds one KpxxItem per
 * record alongside a count. A KpxxItem is a flat set of string values plus the lists fyxm, qdxm
 * and qtxm. Nothing here has an initializer, so every string and list is null until assigned, and
 * readers must check before use.
 */
using System.Collections.Generic;

namespace MelveBex.Data
{
  public class KpxxItem
 {
    public string xh { get; set; }
    public string fpdm { get; set; }
    public string fphm { get; set; }
    public string fpzt { get; set; }
    public string scbz { get; set; }
    public string kprq { get; set; }
    public string jqbh { get; set; }
    public string skm { get; set; }
    public string jym { get; set; }
    public string bbh { get; set; }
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
    /// Iterating fyxm, qdxm or qtxm with foreach throws NullReferenceException when the list was
    /// never set, so test each for null first.
    /// </summary>
    public List<FyxmItem_CX> fyxm { get; set; }
    public List<string> qdxm { get; set; }
    public List<QtxmItem> qtxm { get; set; }
    public string zhsl { get; set; }
    /// <summary>
    /// Totals are text, so arithmetic needs parsing: decimal.Parse("12.50") gives 12.50, while an
    /// empty string throws FormatException.
    /// </summary>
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
    public string zfrq { get; set; }
    public string zfr { get; set; }
    public string qmcs { get; set; }
    public string qmz { get; set; }
    public string ykfsje { get; set; }
    public string yqjg { get; set; }
    public string ewm { get; set; }
    public string url { get; set; }
  }

  public class Content_CX
 {
    public List<KpxxItem> kpxx { get; set; }
    /// <summary>
    /// count is a string that is independent of kpxx.Count, and nothing here keeps the two equal.
    /// </summary>
    public string count { get; set; }
  }

  public class Message_CX
 {
    public string code { get; set; }
    public string messages { get; set; }
    public string amount { get; set; }
    public Content_CX content { get; set; }
  }

  public class R_QueryFP
 {
    public string secureCode { get; set; }
    public Message_CX message { get; set; }
  }
}

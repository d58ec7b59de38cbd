/*
 * invoiceReq carries operater, orderno and a content string as properties, and invoiceRes returns
 * status, message and fpqqlsh as fields.
 */
using MelveBex.Utils;

namespace MelveBex.Data
{
    #region 基础信息
    public class invoiceReq
    {
        public string operater { get; set; }
        public string orderno { get; set; }
        public string content { get; set; }
    }

    public class invoiceRes
    {
        public string status;
        public string message;
        public string fpqqlsh;
    }


    #endregion
}

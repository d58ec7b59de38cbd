/*
 * Declares a request envelope and a response envelope with no logic. Each pairs fixed string
 * fields with an untyped Data payload, and every property is a plain get/set over its backing
 * field.
 */
namespace DalriRio_DZFP_BW.InnerData
{
    public class P_Innner_Request
    {
        private string interfaceId;  //接口ID(唯一标识)
        private string tradeType;  //交易类别（固定传SALE）
        private string sktno;  // SKTNO机器编号
        private string jlbh;   //流水号(要求唯一)
        private string storeId; //门店编码
        private object data;  //接口实际数据【JSon格式】

        /// <summary>
        /// Kept as a string. If it is passed to GetInterfaceParam, it must hold a whole number,
        /// because that method parses it with int.Parse.
        /// </summary>
        public string InterfaceId
        {
            get { return interfaceId; }
            set { interfaceId = value; }
        }

        public string TradeType
        {
            get { return tradeType; }
            set { tradeType = value; }
        }

        public string Sktno
        {
            get { return sktno; }
            set { sktno = value; }
        }

        public string Jlbh
        {
            get { return jlbh; }
            set { jlbh = value; }
        }

        public string StoreId
        {
            get { return storeId; }
            set { storeId = value; }
        }

        /// <summary>
        /// Typed object, so any payload shape can be attached and nothing here checks it.
        /// </summary>
        public object Data
        {
            get { return data; }
            set { data = value; }
        }
    }

    /// <summary>
    /// Reply envelope: a return code, message and status as strings, plus an untyped Data result.
    /// </summary>
    public class R_Innner_Resp
    {
        private string returnCode;
        private string returnMsg;
        private string status;
        private object data;

        public string ReturnCode
        {
            get { return returnCode; }
            set { returnCode = value; }
        }

        public string ReturnMsg
        {
            get { return returnMsg; }
            set { returnMsg = value; }
        }

        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        public object Data
        {
            get { return data; }
            set { data = value; }
        }
    }
}

namespace MelveBex.PosData
{
    public class DZFPResponse
    {
        public string fpzt; // 1-正常，0-冲红
        public string requestId; // 非必须 业务流水号
        public string rtncode; // 非必须 错误码
        public string rtnmsg; // 非必须 错误描述
        public string fpdm; // 非必须 发票代码
        public string fphm; // 非必须 发票号码
        public string ghdwmc; // 非必须 购货单位名称
        public string ghdwdm; // 非必须 购货单位代码
        public string ghdwdzdh; // 非必须 购买单位地址电话
        public string ghdwyhzh; // 非必须 购买单位银行账户
        /// <summary>
        /// Amounts are kept as text, so callers must parse them before adding or comparing.
        /// </summary>
        public string hjje; // 非必须 合计金额
        public string se; // 非必须 税额
        public string jshj; // 非必须 价税合计
        /// <summary>
        /// Created up front so a new instance already has a non-null rtndata before any download
        /// details are filled in.
        /// </summary>
        public Rtndata rtndata = new Rtndata();
        public class Rtndata
        {
            public string url; // 文件下载路径
            public string fpid; // 发票唯一标识ID(该值用于发票版式文件下载接口-下载文件id)
            public string fpdm; // 发票代码
            public string fphm; // 发票号码
            public string kprq; // 发票开具日期
        }
    }
}

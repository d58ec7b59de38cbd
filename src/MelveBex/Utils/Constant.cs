/*
 * Shared result codes and type numbers. Each result code is a short string, paired with a _DESC
 * text except for RETCODE_EXCEPTION and RETCODE_DATA_ERROR.
 */
namespace MelveBex.Utils
{
    public class Constant
    {
        //返回结果代码及描述
        public const string RETCODE_SUCCESS = "00";
        public const string RETCODE_SUCCESS_DESC = "操作成功";
        public const string RETCODE_DATABASE_OPENFAILED = "01";
        public const string RETCODE_DATABASE_OPENFAILED_DESC = "数据库打开失败";
        public const string RETCODE_EXCEPTION = "-1";
        public const string RETCODE_DATA_ERROR = "02";//返回的第2级错误信息
        public const string RETCODE_SALEDATA_ERROR = "03";//销退单数据保存失败
        public const string RETCODE_SALEDATA_ERROR_DESC = "支付成功但保存数据失败！";
        public const string RETCODE_PARAM_ERROR = "04";//参数错误
        public const string RETCODE_PARAM_ERROR_DESC = "参数错误";

        /// <summary>
        /// The five O2O type numbers are ints 0 to 4, with the BL variants at 3 and 4 after the
        /// three base types.
        /// </summary>
        public const int TYPE_O2O_SALE = 0;
        public const int TYPE_O2O_CANCEL = 1;
        public const int TYPE_O2O_BACK = 2;

        public const int TYPE_O2O_SALEBL = 3;
        public const int TYPE_O2O_BACKBL = 4;
    }
}

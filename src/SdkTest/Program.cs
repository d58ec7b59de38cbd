/*
 * Command-line check that loads an interface's parameters, sends one test sale invoice with a
 * single item line to that interface's URL, and prints the ReturnCode and ReturnMsg of the JSON
 * reply. Its arguments are the interface id, the sktno and the store id, which default to 1, 001
 * and 0001. It exits with 1 when the parameters cannot be loaded or when the post fails or returns
 * nothing, and with 0 otherwise.
 */
using Newtonsoft.Json.Linq;

using System.Security.Cryptography;
using DalriRio_DZFP_BW.Bussiness;
using DalriRio_DZFP_BW.Data;
using DalriRio_DZFP_BW.DBProc;
using DalriRio_DZFP_BW.InnerData;
using MelveBex.PosData;
using MelveBex.Utils;

namespace SdkTest
{
    class Program
    {
        /// <summary>
        /// 用法: SdkTest [接口ID] [收款台号] [门店编码]
        /// </summary>
        static int Main(string[] args)
        {
            InterfaceParam param;
            string msg;
            if (!PosDBProc.GetInterfaceParam(args.Length > 0 ? args[0] : "1", out param, out msg))
            {
                System.Console.WriteLine(msg);
                return 1;
            }

            Fwpackage fwpackage = new Fwpackage();
            fwpackage.ywnr.request.fp.ghdwmc = "测试购方";
            DZFPRequest.Fp.Fpmx fpmx = new DZFPRequest.Fp.Fpmx();
            fpmx.spmc = "测试商品";
            fpmx.spsl = "1";
            fpmx.spdj = "10.00";
            fpmx.je = "10.00";
            fwpackage.ywnr.request.fp.fpmxList.Add(fpmx);

            P_Innner_Request request = new P_Innner_Request();
            request.InterfaceId = param.Id.ToString();
            request.TradeType = CommonData.TRADETYPE_SALE;
            request.Sktno = args.Length > 1 ? args[1] : "001";
            request.StoreId = args.Length > 2 ? args[2] : "0001";
            request.Jlbh = PosBussiness.GetTimeStamp();
            request.Data = fwpackage;

            string response = "";
            // An empty response counts as failure too, because JObject.Parse below would throw on
            // it.
            if (!PosBussiness.PostTrans_Json(param.Url, JsonHelper.SerializeObject(request), ref response, param.Val1) || response == "")
            {
                System.Console.WriteLine("访问失败：[" + param.Url + "]" + response);
                return 1;
            }
            JObject reply = JObject.Parse(response);
            System.Console.WriteLine("ReturnCode: " + reply["ReturnCode"] + " ReturnMsg: " + reply["ReturnMsg"]);
            return 0;
        }
    }
}

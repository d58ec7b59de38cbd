/*
 * Sends a POST with a form-encoded UTF-8 body and reports success as a bool, handing back the
 * trimmed response body or an error text through the ref parameter. Requests and replies are
 * logged through CommonUtils.WriteLog under separate terminal tags.
 */
using MelveBex.Utils;
using System;
using System.IO;
using System.Text;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace PosProcLibrary.Utils
{
    class HttpUtils
    {
        private static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        public static bool PostTrans(string url, string data, ref string response)
        {
            try
            {
                CommonUtils.WriteLog("接口请求数据" + data, "A-A");
                byte[] requestData = Encoding.UTF8.GetBytes(data);

                if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                {
                    // The callback is set on ServicePointManager, so it applies to every later
                    // HTTPS request in the process, not only this one, and it accepts a
                    // certificate only when there are no policy errors.
                    ServicePointManager.ServerCertificateValidationCallback = CheckValidationResult;
                }

                WebRequest httpWebRequest = WebRequest.Create(new Uri(url));
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";
                httpWebRequest.ContentLength = requestData.Length;
                httpWebRequest.Timeout = 60000;

                using (Stream newStream = httpWebRequest.GetRequestStream())
                {
                    newStream.Write(requestData, 0, requestData.Length);
                }

                using (WebResponse httpWebResponse = httpWebRequest.GetResponse())
                using (StreamReader sr = new StreamReader(httpWebResponse.GetResponseStream()))
                {
                    response = sr.ReadToEnd().Trim();
                }

                CommonUtils.WriteLog(url + "接口返回数据：" + response, "B-B");
                return true;
            }
            catch (Exception ex)
            {
                // Every failure lands here, including a timeout after 60 seconds or a non-success
                // HTTP status, which GetResponse raises as a WebException.
                response = "访问失败：" + ex.Message;
                CommonUtils.WriteLog("接口异常:" + response, "C-C");
                return false;
            }
        }
    }
}

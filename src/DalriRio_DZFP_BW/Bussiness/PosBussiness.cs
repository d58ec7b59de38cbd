/*
 * Sends JSON or GET requests over HTTP and hands the reply body back through a ref string, and
 * adds RSA public-key encryption and a millisecond timestamp helper. The three transport methods
 * share one contract: they return true with the body in response, or false with a failure prefix
 * plus the exception message in response. PostTrans_Json1 uses WebRequest with a 60-second
 * timeout. The other two use RestSharp.
 */
using CommonService;
using CommonService.Utils;
using RestSharp;
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace DalriRio_DZFP_BW.Bussiness
{
    public class PosBussiness
    {
        /// <summary>
        /// Accepts a server certificate only when the handshake reported no policy errors, so a
        /// name mismatch or chain error rejects it.
        /// </summary>
        public static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors errors)
        {
            return errors == System.Net.Security.SslPolicyErrors.None;
        }

        public static bool PostTrans_Json1(string url, string data, ref string response, string accessToken = "")
        {
            try
            {
                LogHelper.InfoInterface("接口发送 ", "["+url+"]数据:" + data);
                byte[] postBytes = Encoding.UTF8.GetBytes(data);
                if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                {
                    // The callback is static on ServicePointManager, so once set it applies to
                    // every later WebRequest https call in the process.
                    ServicePointManager.ServerCertificateValidationCallback = CheckValidationResult;
                }

                WebRequest req = System.Net.WebRequest.Create(new Uri(url));
                req.Method = "POST";
                req.ContentType = "application/json";
                // ContentLength must be the UTF-8 byte count, not data.Length: for "é",
                // data.Length is 1 but postBytes has 2.
                req.ContentLength = postBytes.Length;
                req.Timeout = 60000;
                req.Headers.Add("login-channel", "EA");
                if (!string.IsNullOrEmpty(accessToken))
                {
                    req.Headers.Add("X-AuthorizationToken", accessToken);
                }
                using (Stream stream = req.GetRequestStream())
                {
                    stream.Write(postBytes, 0, postBytes.Length);
                }

                // A non-2xx status makes GetResponse throw, so the call returns false.
                using (WebResponse resp = req.GetResponse())
                using (StreamReader reader = new StreamReader(resp.GetResponseStream()))
                {
                    // Trimmed before it is logged and returned, so callers get the body without
                    // leading or trailing whitespace.
                    response = reader.ReadToEnd().Trim();
                }
                LogHelper.InfoInterface("接口接收 ", "[" + url + "]数据:" + response);
                return true;
            }
            catch (Exception ex)
            {
                response = "访问失败：" + ex.Message;
                LogHelper.InfoInterface("接口访问异常", "[" + url + "]数据:" + response);
                return false;
            }
        }

        public static bool GetTrans_Json(string url, ref string response)
        {
            try
            {
               
                LogHelper.InfoInterface("接口发送 ", url);
               
                var client = new RestClient(url);
                client.Timeout = -1;
                var request = new RestRequest(Method.GET);
                // True follows whenever Execute returns, so an HTTP error status still yields true
                // with whatever Content holds; only a thrown exception reaches the false branch.
                response = client.Execute(request).Content;
                LogHelper.InfoInterface("接口返回 ", response);
                return true;
            }
            catch (Exception ex)
            {
                response = "访问失败：" + ex.Message;
                LogHelper.InfoInterface("接口访问异常", "[" + url + "]数据:" + response);
                return false;
            }
        }
        public static bool PostTrans_Json(string url, string data, ref string response, string accessToken = "")
        {
            try
            {
                LogHelper.InfoInterface("接口发送 ", "[" + url + "]数据:" + data);

                var client = new RestClient(url);
                client.Timeout = -1;
                var request = new RestRequest(Method.POST);
                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("login-channel", "EA");
                if (!string.IsNullOrEmpty(accessToken))
                {
                    request.AddHeader("X-AuthorizationToken", accessToken);
                }
                // The raw JSON string goes in as the request body, with the parameter name giving
                // its content type.
                request.AddParameter("application/json", data, ParameterType.RequestBody);
                response = client.Execute(request).Content;
                LogHelper.InfoInterface("接口接收 ", "[" + url + "]数据:" + response);
                return true;
            }
            catch (Exception ex)
            {
                response = "访问失败：" + ex.Message;
                LogHelper.InfoInterface("接口访问异常", "[" + url + "]数据:" + response);
                return false;
            }
        }

        public static string RSAEncrypt(string strPublicKeyPath, string strText)
        {
            string key = File.ReadAllText(strPublicKeyPath);
            // The file must hold only the base64 modulus. The four-character sequences
            // backslash-r-backslash-n, not real line breaks, are stripped before the modulus is
            // wrapped in the XML key form with a fixed exponent.
            key = "<RSAKeyValue><Modulus>"+key.Replace("\\r\\n","")+"</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
            var rsa = new System.Security.Cryptography.RSACryptoServiceProvider();
            rsa.FromXmlString(key);

            var srcdata = Encoding.UTF8.GetBytes(strText);
            // Passing false selects PKCS#1 v1.5 padding, so the UTF-8 input must fit in the key
            // size minus 11 bytes; that is 117 bytes for a 1024-bit key. Longer input throws, and
            // the exception reaches the caller because there is no try here.
            var encryptdata = rsa.Encrypt(srcdata, false);
            return Convert.ToBase64String(encryptdata);
        }

        public static string GetTimeStamp()
        {
            // One second after the Unix epoch (UTC) gives "1000".
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds).ToString();
        }
    }
}

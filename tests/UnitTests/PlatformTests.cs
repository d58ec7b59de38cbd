/*
 * Tests the HTTP helpers, the log writers, RSA encryption and the timestamp helper. Each HTTP test
 * points a helper at a one-shot HttpListener on a free loopback port. The listener records the
 * body and headers and echoes the method and body length as JSON, so one test can check both what
 * was sent and what came back. Log files are read with shared access because writers may still
 * hold them open.
 */
using DalriRio_DZFP_BW.Bussiness;
using MelveBex.Utils;
using PosProcLibrary.Utils;
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace UnitTests
{
    public class PlatformTests
    {
        // Stands in for the platform: records one request and replies with its method and body length.
        private sealed class Listener : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            private readonly Task<HttpListenerRequest> received;
            public string Url;
            public string Body;

            public Listener()
            {
                Url = "http://127.0.0.1:" + FreePort() + "/api/";
                listener.Prefixes.Add(Url);
                listener.Start();
                // GetContext blocks the task until the first request arrives. Body is read before
                // the reply is written, so the reply can report its length.
                received = Task.Run(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    Body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    // Length counts UTF-16 characters, not bytes. For example, a body of {"a":1}
                    // has 7 characters, giving {"method":"POST","length":7}.
                    byte[] reply = Encoding.UTF8.GetBytes("{\"method\":\"" + context.Request.HttpMethod + "\",\"length\":" + Body.Length + "}");
                    context.Response.OutputStream.Write(reply, 0, reply.Length);
                    context.Response.Close();
                    return context.Request;
                });
            }

            public HttpListenerRequest Request
            {
                // Result blocks until the request has been handled. If GetContext failed, for
                // instance because Dispose closed the listener first, Result throws an
                // AggregateException.
                get { return received.Result; }
            }

            public void Dispose()
            {
                listener.Close();
            }
        }

        private static int FreePort()
        {
            // Binding to port 0 lets the operating system choose an unused port. The port is read
            // and then released so the caller can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static string ReadShared(string path)
        {
            // FileShare.ReadWrite allows opening a file that a log writer still holds open for
            // writing. File.ReadAllText asks only for read sharing and would fail in that case.
            using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd();
        }

        [Fact]
        public void PostTransJson1DeliversJsonWithHeadersAndLogsIt()
        {
            using (Listener server = new Listener())
            {
                string response = "";
                Assert.True(PosBussiness.PostTrans_Json1(server.Url, "{\"InterfaceId\":\"json1-log\"}", ref response, "tok-1"), response);
                // The request body {"InterfaceId":"json1-log"} is 27 characters long, hence length
                // 27 in the echoed reply.
                Assert.Equal("{\"method\":\"POST\",\"length\":27}", response);
                Assert.Equal("{\"InterfaceId\":\"json1-log\"}", server.Body);
                Assert.Equal("application/json", server.Request.ContentType);
                Assert.Equal("EA", server.Request.Headers["login-channel"]);
                Assert.Equal("tok-1", server.Request.Headers["X-AuthorizationToken"]);
            }
            // The expected name follows the Interface plus local-date pattern that LogHelper.Write
            // uses. The check runs after the listener has been disposed.
            string log = Path.Combine(ConfigurationManager.AppSettings["logPath"], "Interface" + DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            Assert.Contains("json1-log", ReadShared(log));
        }

        [Fact]
        public void PostTransJson1WithoutTokenSendsNoTokenHeader()
        {
            using (Listener server = new Listener())
            {
                string response = "";
                Assert.True(PosBussiness.PostTrans_Json1(server.Url, "{}", ref response));
                // The call passes no token argument, so the header must be absent altogether;
                // Headers returns null for a missing name.
                Assert.Null(server.Request.Headers["X-AuthorizationToken"]);
            }
        }

        [Fact]
        public void PostsToANonListeningPortFail()
        {
            // FreePort hands back a port with nothing listening on it, so the connection is
            // refused. Both helpers must then return false with the failure prefix rather than
            // throw.
            string url = "http://127.0.0.1:" + FreePort() + "/api/";
            string response = "";
            Assert.False(PosBussiness.PostTrans_Json1(url, "{}", ref response));
            Assert.StartsWith("访问失败", response);

            // The value is reset so the second check cannot pass on text left over from the first
            // call.
            response = "";
            Assert.False(HttpUtils.PostTrans(url, "a=1", ref response));
            Assert.StartsWith("访问失败", response);
        }

        [Fact]
        public void PostTransJsonDeliversJsonThroughRestSharp()
        {
            using (Listener server = new Listener())
            {
                string response = "";
                Assert.True(PosBussiness.PostTrans_Json(server.Url, "{\"a\":1}", ref response, "tok-2"));
                Assert.Equal("{\"method\":\"POST\",\"length\":7}", response);
                Assert.Equal("{\"a\":1}", server.Body);
                // StartsWith lets parameters after the media type, such as a charset, pass. The
                // Json1 test above requires the exact value.
                Assert.StartsWith("application/json", server.Request.ContentType);
                Assert.Equal("EA", server.Request.Headers["login-channel"]);
                Assert.Equal("tok-2", server.Request.Headers["X-AuthorizationToken"]);
            }
        }

        [Fact]
        public void GetTransJsonReturnsTheReply()
        {
            using (Listener server = new Listener())
            {
                string response = "";
                // The id travels in the query string. A GET carries no body, so the reply reports
                // length 0.
                Assert.True(PosBussiness.GetTrans_Json(server.Url + "?id=5", ref response));
                Assert.Equal("{\"method\":\"GET\",\"length\":0}", response);
                Assert.Equal("5", server.Request.QueryString["id"]);
            }
        }

        [Fact]
        public void HttpUtilsPostsFormData()
        {
            using (Listener server = new Listener())
            {
                string response = "";
                Assert.True(HttpUtils.PostTrans(server.Url, "a=1&b=2", ref response), response);
                Assert.Equal("{\"method\":\"POST\",\"length\":7}", response);
                Assert.Equal("a=1&b=2", server.Body);
                Assert.StartsWith("application/x-www-form-urlencoded", server.Request.ContentType);
            }
        }

        [Fact]
        public void ServiceLogGoesToTheDailyServiceFile()
        {
            CommonUtils.WriteServiceLog("APP01", "service-line", "T9");
            string log = Path.Combine(ConfigurationManager.AppSettings["logPath"], "Service" + DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            // The asserts fix the service line format: the terminal in brackets followed by an
            // underscore, then the app code in brackets, a CRLF, and data: before the message.
            Assert.Contains("[T9]_", ReadShared(log));
            Assert.Contains("[APP01] \r\ndata:service-line", ReadShared(log));

            // Two threads switching the shared writer between the day file and the service file lose no line.
            string dir = Path.Combine(ConfigurationManager.AppSettings["logPath"], Guid.NewGuid().ToString("N"));
            Thread days = new Thread(() => { for (int i = 0; i < 1000; i++) LogFileWriter.Write(dir, "day " + i); });
            days.Start();
            for (int i = 0; i < 1000; i++) LogFileWriter.WriteService(dir, "service " + i);
            days.Join();
            string date = DateTime.Now.ToString("yyyy-MM-dd");
            // Splitting on '\n' with RemoveEmptyEntries counts lines whether they end in CRLF or
            // LF, and ignores the final newline.
            Assert.Equal(1000, ReadShared(Path.Combine(dir, date + ".log")).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length);
            Assert.Equal(1000, ReadShared(Path.Combine(dir, "Service" + date + ".log")).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length);
        }

        [Fact]
        public void RsaEncryptWithModulusFileDecryptsWithThePrivateKey()
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024))
            {
                string keyFile = Path.GetTempFileName();
                // Only the base64 public modulus goes into the file, so RSAEncrypt must supply the
                // exponent itself. Decrypting with the private key proves the pair matches.
                File.WriteAllText(keyFile, Convert.ToBase64String(rsa.ExportParameters(false).Modulus));
                try
                {
                    string encrypted = PosBussiness.RSAEncrypt(keyFile, "发票密码 abc");
                    // Decrypt with false uses PKCS#1 v1.5 padding, so the helper must use that
                    // padding and encode the text as UTF-8.
                    Assert.Equal("发票密码 abc", Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(encrypted), false)));
                    // A 1024-bit key is 128 bytes, and PKCS#1 v1.5 fits at most 128 - 11 = 117
                    // bytes. The 118 ASCII characters here are one byte too many, so the call must
                    // throw.
                    Assert.ThrowsAny<CryptographicException>(() => PosBussiness.RSAEncrypt(keyFile, new string('x', 128 - 10)));
                }
                finally
                {
                    File.Delete(keyFile);
                }
            }
        }

        [Fact]
        public void TimeStampIsMillisecondsSinceTheEpoch()
        {
            DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            long before = (long)(DateTime.UtcNow - epoch).TotalMilliseconds;
            long stamp = long.Parse(PosBussiness.GetTimeStamp());
            // The +1 allows for the whole-millisecond truncation of both bounds, so a stamp taken
            // in the same millisecond as after still falls in range.
            long after = (long)(DateTime.UtcNow - epoch).TotalMilliseconds + 1;
            Assert.InRange(stamp, before, after);
        }
    }
}

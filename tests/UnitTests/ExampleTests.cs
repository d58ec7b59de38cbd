/*
 * Runs the SdkTest console program end to end. It launches the Python stub server, waits until its
 * port accepts connections, then calls the program's non-public static Main by reflection with the
 * console captured. A known interface id must give exit code 0 and the success line from the
 * reply. An unknown id must give exit code 1 and the not-defined message. The stub process is
 * killed whatever the outcome.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Xunit;

namespace UnitTests
{
    // Runs the SdkTest example against the e-invoice platform stand-in of stubs/, at the URL of
    // POS_INTERFACE's sample row.
    public class ExampleTests
    {
        [Fact]
        public void ExamplePostsTheRequestAndShowsTheReply()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binary folder until one contains stubs. TrimEnd('/') is
            // needed because GetDirectoryName would otherwise only strip a trailing separator.
            while (!Directory.Exists(Path.Combine(root, "stubs")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            using (Process stub = Process.Start(new ProcessStartInfo("python3", Path.Combine(root, "stubs", "einvoice_platform.py")) { UseShellExecute = false }))
            {
                try
                {
                    // Polls every 100 ms for at most 100 tries, about ten seconds, before failing
                    // the test.
                    for (int i = 0; !PortOpen(18765); i++)
                    {
                        Assert.True(i < 100, "stand-in did not start");
                        Thread.Sleep(100);
                    }
                    string output;
                    Assert.Equal(0, RunMain(out output, "1"));
                    Assert.Contains("ReturnCode: 00 ReturnMsg: 操作成功", output);

                    Assert.Equal(1, RunMain(out output, "999"));
                    Assert.Contains("此接口参数未定义", output);
                }
                finally
                {
                    stub.Kill();
                }
            }
        }

        private static bool PortOpen(int port)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port)) return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private static int RunMain(out string output, params string[] args)
        {
            MethodInfo main = Assembly.Load("SdkTest").GetType("SdkTest.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            TextWriter console = Console.Out;
            StringWriter writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                // Main takes a string[], so args is wrapped in an object[] and passed as one
                // argument instead of being spread across several parameters.
                return (int)main.Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(console);
                // The original console is restored first, so later output from other code is not
                // captured, and only then is the text collected.
                output = writer.ToString();
            }
        }
    }
}

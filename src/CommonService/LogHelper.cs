/*
 * Appends one timestamped line per call to a log file for the current local day, in the directory
 * named by the logPath app setting. InfoInterface and Info both go through Write and differ only
 * in the level tag. A static lock makes the appends from threads in this process run one at a
 * time.
 */
using System;
using System.Configuration;
using System.IO;

namespace CommonService
{
    /// <summary>
    /// 接口日志：每天一个文件（Interface日期.log），放在appSettings的logPath目录下
    /// </summary>
    public class LogHelper
    {
        private static object sync = new object();

        public static void InfoInterface(string msg, string terminal)
        {
            Write("INTERFACE", msg, terminal);
        }

        public static void Info(string msg, string terminal)
        {
            Write("INFO", msg, terminal);
        }

        private static void Write(string level, string msg, string terminal)
        {
            string pathName = ConfigurationManager.AppSettings["logPath"];
            Directory.CreateDirectory(pathName);
            // The name comes from the local date at the moment of the call, so a call just after
            // midnight starts a new file, and both levels share one file.
            string fullName = Path.Combine(pathName, "Interface" + DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            lock (sync)
            {
                File.AppendAllText(fullName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + level + "] [" + terminal + "] " + msg + Environment.NewLine);
            }
        }
    }
}

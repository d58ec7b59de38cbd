/*
 * Appends log lines to daily text files through one open writer shared by Write and WriteService.
 * MyStreamWriter remembers the path it was opened with, so each call compares it with the wanted
 * file name and reopens when the day changes or when the other method's file is wanted. Both
 * methods are synchronized on the type, so only one call runs at a time, and every write is
 * flushed at once. If the file cannot be opened the message is dropped and no writer is kept;
 * write failures are swallowed.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace MelveBex.Utils
{
    public class MyStreamWriter : StreamWriter
    {
        /// <summary>
        /// Set from the path given to the constructor, and compared by LogFileWriter to decide
        /// whether the open file is still the right one.
        /// </summary>
        string fileName;

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public MyStreamWriter(string path, bool append)
            : base(path, append)
        {
            fileName = path;
        }
    }

    /// <summary>
    /// 文本写日志
    /// </summary>
    public class LogFileWriter
    {
        /// <summary>
        /// One writer serves both methods, so alternating Write and WriteService calls close and
        /// reopen the file each time, because their file names differ (yyyy-MM-dd.log versus
        /// Serviceyyyy-MM-dd.log).
        /// </summary>
        private static MyStreamWriter myWriter = null;
        private static object sync = new object();

        /// <summary>
        /// 写日志 
        /// </summary>
        /// <param name="pathName"></param>
        /// <param name="logText"></param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void Write(string pathName, string logText)
        {
            //每天一个文件
            string fileName = DateTime.Now.ToString("yyyy-MM-dd") + ".log";

            //创建目录
            if (!Directory.Exists(pathName))
            {
                Directory.CreateDirectory(pathName);
            }

            // The date in the name is the only rollover trigger: at the first call after midnight
            // the full name no longer matches, and the old file is closed.
            string fullName = Path.Combine(pathName, fileName);
            if (myWriter == null)
            {
                //创建FileStream对象
                try
                {
                    // Append mode keeps earlier entries of the same day when the process restarts
                    // or the file is reopened.
                    myWriter = new MyStreamWriter(fullName, true);
                }
                catch
                {
                    // If the file cannot be opened, for example because another process holds it,
                    // this message is lost and the next call tries again.
                    myWriter = null;
                    return;
                }

                lock (sync)
                {
                    try
                    {
                        myWriter.WriteLine(logText);
                        // Flushing after every line hands each entry to the file at once instead
                        // of leaving it in the writer's buffer.
                        myWriter.Flush();
                    }
                    catch
                    { }
                }
            }
            else
            {
                if (myWriter.FileName == fullName)
                {
                    lock (sync)
                    {
                        try
                        {
                            myWriter.WriteLine(logText);
                            myWriter.Flush();
                        }
                        catch
                        { }
                    }
                }
                else
                {
                    try
                    {
                        // The old writer is closed before the new file opens; if opening fails,
                        // the writer is set to null so the next call starts fresh.
                        myWriter.Close();
                        myWriter.Dispose();

                        myWriter = new MyStreamWriter(fullName, true);
                    }
                    catch
                    {
                        myWriter = null;
                        return;
                    }

                    lock (sync)
                    {
                        try
                        {
                            myWriter.WriteLine(logText);
                            myWriter.Flush();
                        }
                        catch
                        { }
                    }
                }
            }
        }

        /// <summary>
        /// 服务写日志 
        /// </summary>
        /// <param name="pathName"></param>
        /// <param name="logText"></param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void WriteService(string pathName, string logText)
        {
            // Follows the same steps as Write; only the Service prefix on the file name differs.
            string strFileName = "Service";

            //每天一个文件
            string fileName = strFileName + DateTime.Now.ToString("yyyy-MM-dd") + ".log";

            //创建目录
            if (!Directory.Exists(pathName))
            {
                Directory.CreateDirectory(pathName);
            }

            string fullName = Path.Combine(pathName, fileName);
            if (myWriter == null)
            {
                //创建FileStream对象
                try
                {
                    myWriter = new MyStreamWriter(fullName, true);
                }
                catch
                {
                    myWriter = null;
                    return;
                }

                lock (sync)
                {
                    try
                    {
                        myWriter.WriteLine(logText);
                        myWriter.Flush();
                    }
                    catch
                    { }
                }
            }
            else
            {
                if (myWriter.FileName == fullName)
                {
                    lock (sync)
                    {
                        try
                        {
                            myWriter.WriteLine(logText);
                            myWriter.Flush();
                        }
                        catch
                        { }
                    }
                }
                else
                {
                    try
                    {
                        myWriter.Close();
                        myWriter.Dispose();

                        myWriter = new MyStreamWriter(fullName, true);
                    }
                    catch
                    {
                        myWriter = null;
                        return;
                    }

                    lock (sync)
                    {
                        try
                        {
                            myWriter.WriteLine(logText);
                            myWriter.Flush();
                        }
                        catch
                        { }
                    }
                }
            }
        }
    }
}

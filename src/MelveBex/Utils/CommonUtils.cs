/*
 * Static helpers for money, text encoding, Oracle SQL literals, time values, byte ciphers and
 * logging. Money is held as an int count of hundredths: StringToMoney and DbUtils.GetMoney scale
 * by 100 and round with RoundMoney, and the MoneyTo methods divide back. Encrypt and Decrypt share
 * the PasswordEncryptUtils constants and are exact inverses of each other. The log methods pass
 * through to LogHelper or LogFileWriter.
 */
using CommonService;
using System;
using System.Configuration;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.UI;

namespace MelveBex.Utils
{
    /// <summary>
    /// 常用工具类
    /// </summary>
    public class MathUtils
    {
        /// <summary>
        /// Added before truncating, so values a hair below a whole number land on it: 2.99997 +
        /// 0.00005 = 3.00002 truncates to 3, while 2.9 stays 2; negatives subtract it, so -2.99997
        /// gives -3.
        /// </summary>
        private static double MyEpsilon = 0.00005;
        public static int Truncate(double a)
        {
            if (a >= 0)
                return Convert.ToInt32(Math.Truncate(a + MyEpsilon));
            else
                return Convert.ToInt32(Math.Truncate(a - MyEpsilon));
        }
    }

    public class CommonUtils
    {
        #region ERP通讯日志接口

        public static void WriteBeginLog(string appCode, string msg, string terminal)
        {

            LogHelper.InfoInterface(appCode + " " + msg, terminal);
        }

        #endregion

        /// <summary>
        /// 将字符串值转换为中文
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetChinese(object value)
        {
            if (value == null)
                return null;
            // Trims the text, then reinterprets it from code page 850 to 936 through TransStr.
            return TransStr(value.ToString().Trim(), 850, 936);
        }

        /// <summary>
        /// 进行编码转换
        /// </summary>
        /// <param name="scr">源字符串</param>
        /// <param name="scrCodepage">为源字符串设置的编码代码页</param>
        /// <param name="desCodepage">为目标字符串设置的编码代码页</param>
        /// <returns></returns>
        public static string TransStr(string scr, int scrCodepage, int desCodepage)
        {
            if (scr == null)
                return scr;

            // Encodes with the source code page and decodes those same bytes with the target page,
            // so text that was read through the wrong page comes back; characters the source page
            // cannot encode are replaced by the encoder's fallback before this step.
            byte[] byteScr = Encoding.GetEncoding(scrCodepage).GetBytes(scr);

            return Encoding.GetEncoding(desCodepage).GetString(byteScr);
        }
        /// <summary>
        /// 将字符串值包装成Sql可用的格式
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string StringToSql(string value)
        {
            // Doubles each single quote and wraps the result in quotes: a'b becomes 'a''b', and
            // null becomes ''.
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }

        /// <summary>
        /// 将字符串值取元乘以100，并转换为int型
        /// </summary>
        /// <param name="value">取元的字符串</param>
        /// <returns></returns>
        public static int StringToMoney(string value)
        {
            // An empty string gives 0, null throws NullReferenceException, and text double.Parse
            // cannot read throws FormatException. Example: 12.34 times 100 is 1233.9999999999998
            // in double, which RoundMoney brings to 1234.
            if (value.Equals(""))
            {
                return 0;
            }
            else
            {
                double d = double.Parse(value);
                d *= 100;
                return RoundMoney(d);
            }
        }

        /// <summary>
        /// 金额取整并四舍五入
        /// </summary>
        /// <param name="money">金额</param>
        /// <returns></returns>
        public static int RoundMoney(double money)
        {
            // Rounds half away from zero by adding or subtracting 0.5 before the int cast, which
            // truncates toward zero: 1234.5 gives 1235 and -1234.5 gives -1235. Values beyond int
            // range are not checked.
            if (money > 0)
            {
                return (int)(money + 0.5);
            }
            else if (money == 0)
            {
                return 0;
            }
            else
            {
                return (int)(money - 0.5);
            }
        }

        /// <summary>
        /// 金额取整并四舍五入
        /// </summary>
        /// <param name="money">金额</param>
        /// <returns></returns>
        public static int RoundMoney(decimal money)
        {
            // Same half-away-from-zero rule in decimal; here the decimal-to-int cast throws
            // OverflowException for values outside int range.
            if (money > 0)
            {
                return (int)(money + 0.5m);
            }
            else if (money == 0)
            {
                return 0;
            }
            else
            {
                return (int)(money - 0.5m);
            }
        }

        /// <summary>
        /// 将DateTime转换为Oracle sql可用的格式
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string DateTimeToSqlForOracle(DateTime value)
        {
            // The .NET pattern HH is 24-hour, matching Oracle's HH24 in the second argument, so
            // the text is read back as the same time.
            return "to_date('" + value.ToString("yyyy-MM-dd HH:mm:ss") + "','yyyy-MM-dd HH24:mi:ss')";
        }

        /// <summary>
        /// 将密码字符串转换为SQL用的16机制转换字符串
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string PasswordToSqlForOracle(string pass)
        {
            return "hextoraw('" + (pass ?? "").Replace("'", "''") + "')";
        }

        /// <summary>
        /// 时间戳转为C#格式时间
        /// </summary>
        /// <param name="timeStamp"></param>
        /// <returns></returns>
        public static DateTime ConvertStringToDateTime(string timeStamp)
        {
            // The Unix epoch is converted to local time first, so the result is a local time.
            // Appending four zeros multiplies the input by 10000, turning milliseconds into 100-ns
            // ticks: 1500 becomes 15000000 ticks, 1.5 seconds after the epoch.
            DateTime dateTimeStart = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)); // 当地时区
            long lTime = long.Parse(timeStamp + "0000");
            TimeSpan toNow = new TimeSpan(lTime);
            return dateTimeStart.Add(toNow);
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string Decrypt(byte[] s)
        {
            // Each output byte is the input byte XOR the key's high byte, and the key then
            // advances from the ciphertext byte, wrapping at 16 bits through the ushort cast;
            // Encrypt advances from the same ciphertext bytes, which is why the two invert each
            // other.
            ushort keyword = PasswordEncryptUtils.KeyWord;
            byte[] intext = new byte[s.Length];

            for (int i = 0; i < s.Length; i++)
            {
                intext[i] = (byte)(s[i] ^ (keyword >> 8));
                keyword = (ushort)(((s[i] + keyword) * PasswordEncryptUtils.C1) + PasswordEncryptUtils.C2);
            }

            // Bytes become text through Encoding.Default, so the result depends on the machine's
            // default code page.
            return Encoding.Default.GetString(intext, 0, intext.Length);
        }

        /// <summary>
        /// 加密String
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static byte[] Encrypt(byte[] s)
        {
            ushort keyword = PasswordEncryptUtils.KeyWord;
            byte[] df = new byte[s.Length];//加密后的字符串

            for (int i = 0; i < s.Length; i++)
            {
                df[i] = (byte)(s[i] ^ (keyword >> 8));
                // The key advances from df[i], the output byte, not from the plaintext byte.
                keyword = (ushort)(((df[i] + keyword) * PasswordEncryptUtils.C1) + PasswordEncryptUtils.C2);
            }

            return df;
        }

        public static bool InDiscountPeriod(byte[] zksd)
        {
            int hour = DateTime.Now.Hour;
            int minute = DateTime.Now.Minute;

            //24个钟点,一钟点分4个时段,一个时段15分钟,从第二个字节起为0时第1时段。依此类推
            if (hour * 4 + minute / 15 + 1 >= zksd.Length)
            {
                return false;
            }

            // 10:37 maps to 40 + 2 + 1 = 43. Bit n of that byte stands for DayOfWeek n, with
            // Sunday as 0, so on a Monday the slot counts only if bit 1 (value 2) is set.
            int slotDays = zksd[hour * 4 + minute / 15 + 1];

            int weekDay = (int)DateTime.Now.DayOfWeek;
            return (slotDays & (1 << weekDay)) > 0;
        }

        #region 通过money直接返回金额
        public static double MoneyToDouble(int money)
        {
            // Divides in floating point: 1235 gives 12.35; MoneyToDecimal does the same in
            // decimal, which avoids binary fractions.
            return (double)money / 100;
        }

        public static string MoneyToString(int money)
        {
            return (MoneyToDouble(money).ToString());
        }

        public static decimal MoneyToDecimal(int money)
        {
            return ((decimal)money / 100);
        }

        #endregion

        #region 写日志

        public static void WriteLog(string msg, string terminal)
        {
            LogHelper.InfoInterface(msg, terminal);
        }

        public static void WriteServiceLog(string appCode, string msg, string terminal)
        {
            //写日志文本
            string pathName = ConfigurationManager.AppSettings["logPath"];
            // The entry reads [terminal]_timestamp  [appCode], followed by the data on the next
            // line, and is appended to the day's Service file under the logPath setting.
            LogFileWriter.WriteService(pathName, "[" + terminal + "]_" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "  [" + appCode + "] \r\ndata:" + msg + "\r\n");
        }

        public static void WriteSqlLog(string msg, string terminal)
        {
            LogHelper.InfoInterface(msg, terminal);
        }

        public static void WriteEndLog(string appCode, string msg, string terminal)
        {
            LogHelper.InfoInterface(appCode + " " + msg, terminal);
        }

        #endregion

        /// <summary>
        /// 将DateTime转换为Oracle sql可用的格式
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string DateTimeToSqlForOracle1(DateTime value)
        {
            return "to_date('" + value.ToString("yyyy-MM-dd HH:mm:ss") + "','yyyy-MM-dd HH24:mi:ss')";
        }

        public static int DayOfWeek(DateTime now)
        {
            // Monday to Saturday keep their .NET numbers 1 to 6, and Sunday moves from 0 to 7.
            if (now.DayOfWeek == System.DayOfWeek.Sunday)
            {
                return 7;
            }
            else
            {
                return (int)now.DayOfWeek;
            }
        }

        public static string cp850ToGbk(string str)
        {
            Encoding gbk = Encoding.GetEncoding("gbk");
            Encoding cp850 = Encoding.GetEncoding("cp850");
            // Converts the UTF-16 bytes to code page 850 bytes and reads them as GBK, the same
            // reinterpretation TransStr does with pages 850 and 936.
            byte[] unicodeBytes = Encoding.Unicode.GetBytes(str);
            unicodeBytes = Encoding.Convert(Encoding.Unicode, cp850, unicodeBytes);
            return gbk.GetString(unicodeBytes);
        }

        private static readonly byte[] btKey = { 0x01, 0x23, 0x45, 0x67, 0x89, 0xAB, 0xCD, 0xEF };

        /// <summary>
        /// DES解密算法
        /// 解密长度为8的数据块，如果是长于8的数据块，则必须进行数据块填充
        /// </summary>
        /// <param name="inData"></param>
        /// <returns></returns>
        public static byte[] DesDecryptBF8(byte[] inData)
        {
            // ECB with no padding, and the same eight-byte array serves as key and IV, which ECB
            // ignores; the input length must be a multiple of 8 or FlushFinalBlock throws, and the
            // output has the same length as the input.
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Mode = CipherMode.ECB;
            des.Padding = PaddingMode.None;
            using (MemoryStream ms = new MemoryStream())
            {
                try
                {
                    using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(btKey, btKey), CryptoStreamMode.Write))
                    {
                        cs.Write(inData, 0, inData.Length);
                        cs.FlushFinalBlock();
                    }
                    return ms.ToArray();
                }
                catch
                {
                    throw;
                }
            }
        }
    }
}

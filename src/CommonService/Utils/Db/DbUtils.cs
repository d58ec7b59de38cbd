/*
 * Turns a field value into text with ToString. The null and DBNull.Value checks run first, so
 * ToString is never called on a missing value.
 */
using System;

namespace CommonService.Utils.Db
{
    public class DbUtils
    {
        /// <summary>
        /// 取字段文本，null或DBNull为空串
        /// </summary>
        public static string GetString(object value)
        {
            if (value == null || value == DBNull.Value)
                return "";
            return value.ToString();
        }
    }
}

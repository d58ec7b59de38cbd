/*
 * Reads typed column values from a DbDataReader and maps database null to a default: 0, an empty
 * string, false or DateTime.MinValue.
 */
using System;
using System.Data.Common;
using System.Text;

namespace MelveBex.Utils
{
    public class DbUtils
    {
        #region DataReader转换

        public static int GetInt(DbDataReader reader, int index)
        {
            // Parses the value's text, so a column whose text is not a plain integer, such as 3.5,
            // throws FormatException.
            if (reader.IsDBNull(index))
                return 0;
            else
                return int.Parse(reader.GetValue(index).ToString());
        }

        public static Double GetDouble(DbDataReader reader, int index)
        {
            if (reader.IsDBNull(index))
                return 0;
            else
                return Double.Parse(reader.GetValue(index).ToString());
        }

        public static string GetString(DbDataReader reader, int index)
        {
            if (reader.IsDBNull(index))
                return "";
            else
                return reader.GetString(index);
        }

        public static bool GetBool(DbDataReader reader, int index)
        {
            // A real bool is returned as is; any other value goes through GetInt, so null and 0
            // are false and any other integer is true.
            if (!reader.IsDBNull(index) && reader.GetValue(index) is bool)
                return (bool)reader.GetValue(index);
            if (GetInt(reader, index) == 0)
                return false;
            else
                return true;
        }

        public static DateTime GetDateTime(DbDataReader reader, int index)
        {
            if (reader.IsDBNull(index))
                return DateTime.MinValue;
            else
                return reader.GetDateTime(index);
        }

        public static int GetMoney(DbDataReader reader, int index)
        {
            // Reads the column's text as an amount and scales it to hundredths: 12.5 becomes 1250.
            if (reader.IsDBNull(index))
                return 0;
            else
                return CommonUtils.StringToMoney(reader.GetValue(index).ToString());
        }

        #endregion
    }
}

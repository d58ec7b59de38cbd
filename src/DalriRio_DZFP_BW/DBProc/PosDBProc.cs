/*
 * Reads and updates rows of POS_INTERFACE, the table holding per-interface settings.
 * GetInterfaceParam loads one row into an InterfaceParam. UpateInterfaceParam writes a token into
 * VAL1 and a time string into VAL2. Both report failure as false plus a message instead of
 * throwing.
 */
using CommonService;
using CommonService.Utils.Db;
using DalriRio_DZFP_BW.Data;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DalriRio_DZFP_BW.DBProc
{
    public class PosDBProc
    {
        public static bool GetInterfaceParam(string id, out InterfaceParam res, out string msg)
        {
            msg = string.Empty;
            res = null;
            // This parse sits outside the try, so a null or non-numeric id throws to the caller
            // instead of returning false.
            int interfaceId = int.Parse(id);

            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append("select ID,NAME,APPKEY,APPSECRET,URL,VAL1,VAL2,VAL3,VAL4 from POS_INTERFACE WHERE ID=:ID ");
                var prms = new { ID = interfaceId };
                DataTable dataTable = DbHelper.SelectAll(sb.ToString(), prms);
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    res = new InterfaceParam();
                    // Id comes from the parsed argument, not the selected ID column. Only the
                    // first returned row is read.
                    res.Id = interfaceId;
                    res.Name = DbUtils.GetString(dataTable.Rows[0]["NAME"]);
                    res.Url = DbUtils.GetString(dataTable.Rows[0]["URL"]);
                    res.Appkey = DbUtils.GetString(dataTable.Rows[0]["APPKEY"]);
                    res.Appsecret = DbUtils.GetString(dataTable.Rows[0]["APPSECRET"]);
                    res.Val1 = DbUtils.GetString(dataTable.Rows[0]["VAL1"]);
                    res.Val2 = DbUtils.GetString(dataTable.Rows[0]["VAL2"]);
                    res.Val3 = DbUtils.GetString(dataTable.Rows[0]["VAL3"]);
                    res.Val4 = DbUtils.GetString(dataTable.Rows[0]["VAL4"]);
                }
                else
                {
                    msg = "此接口参数未定义";
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                msg = "查询接口参数异常:" + ex.Message;
                LogHelper.Info(msg + ":" + ex.Message, "");
                return false;
            }
        }

        public static bool UpateInterfaceParam(int id, string token, string dateTime, out string msg)
        {
            msg = string.Empty;
            StringBuilder sb = new StringBuilder();
            try
            {
                // Only non-empty values are set. For example, token "t" with an empty dateTime
                // gives "update POS_INTERFACE set  VAL1=:VAL1 WHERE ID= :ID". With both empty,
                // nothing follows set.
                sb.Append(" update POS_INTERFACE set ");
                if (!string.IsNullOrEmpty(dateTime))
                {
                    sb.Append(" VAL2=:VAL2 ");
                }
                if (!string.IsNullOrEmpty(token))
                {
                    if (!string.IsNullOrEmpty(dateTime))
                    {
                        sb.Append(" ,");
                    }
                    sb.Append(" VAL1=:VAL1");
                }
                sb.Append(" WHERE ID= :ID");
                var prms = new { VAL1 = token, VAL2 = dateTime, ID = id };

                int rows = DbHelper.InsertOrUpdateSqlWithTran(sb.ToString(), prms);
                // Zero affected rows, such as an unknown id, returns false with msg still empty.
                if (rows > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                msg = "token更新异常:" + ex.Message;
                LogHelper.Info(msg + ":" + ex.Message, "");
                return false;
            }
        }
    }
}

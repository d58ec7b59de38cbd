/*
 * Runs SQL against the connection string named ERPDB, creating the connection through
 * DbProviderFactories from that entry's ProviderName. Each public call opens its own connection
 * and builds a command whose parameters come from the public properties of the object passed in.
 * It disposes the reader, command and connection before returning. The write path runs its single
 * command inside a transaction, and it commits only after ExecuteNonQuery returns.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Reflection;

namespace CommonService.Utils.Db
{
    /// <summary>
    /// 数据库访问：连接取配置的ERPDB，参数为匿名对象，每个属性对应SQL中同名的:参数
    /// </summary>
    public class DbHelper
    {
        public static DataTable SelectAll(string sql, object prms)
        {
            using (DbConnection conn = OpenConnection())
            using (DbCommand cmd = CreateCommand(conn, sql, prms))
            using (DbDataReader reader = cmd.ExecuteReader())
            {
                DataTable dataTable = new DataTable();
                // Load reads every row into memory before the using blocks dispose the reader and
                // connection, so the returned table stays usable afterwards.
                dataTable.Load(reader);
                return dataTable;
            }
        }

        public static int InsertOrUpdateSqlWithTran(string sql, object prms)
        {
            using (DbConnection conn = OpenConnection())
            using (DbTransaction tran = conn.BeginTransaction())
            using (DbCommand cmd = CreateCommand(conn, sql, prms))
            {
                cmd.Transaction = tran;
                int rows = cmd.ExecuteNonQuery();
                // If ExecuteNonQuery throws, this Commit never runs, so the change is not
                // committed.
                tran.Commit();
                return rows;
            }
        }

        private static DbConnection OpenConnection()
        {
            ConnectionStringSettings connsetting = ConfigurationManager.ConnectionStrings["ERPDB"];
            DbConnection conn = DbProviderFactories.GetFactory(connsetting.ProviderName).CreateConnection();
            conn.ConnectionString = connsetting.ConnectionString;
            conn.Open();
            return conn;
        }

        private static DbCommand CreateCommand(DbConnection conn, string sql, object prms)
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            // Each public property becomes one parameter, named exactly as the property with no
            // prefix added. For example, new { id = 5 } adds a parameter id with value 5, and prms
            // must not be null because GetType is called on it.
            foreach (PropertyInfo property in prms.GetType().GetProperties())
            {
                DbParameter prm = cmd.CreateParameter();
                prm.ParameterName = property.Name;
                // A null property value is sent as DBNull.Value, since ADO.NET does not treat a
                // parameter whose Value is null as SQL NULL.
                prm.Value = property.GetValue(prms, null) ?? DBNull.Value;
                cmd.Parameters.Add(prm);
            }
            return cmd;
        }
    }
}

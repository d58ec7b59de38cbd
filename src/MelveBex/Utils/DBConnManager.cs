/*
 * Builds unopened database connections from named entries in the config connectionStrings section,
 * using the provider named there to pick a DbProviderFactory. Callers own the returned connection
 * and must open and dispose it. The no-argument, _PTK and _LOAD variants only pick a fixed entry
 * name.
 */
using System;
using System.Configuration;
using System.Data.Common;
using System.Data.SqlClient;

namespace MelveBex.Utils
{
    public class DBConnManager
    {
        /// <summary>
        /// 创建DB连接
        /// </summary>
        /// <param name="name">连接字符串名</param>
        /// <param name="adapter"></param>
        /// <returns></returns>
        public static DbConnection GetDBConnection(string name, out DbDataAdapter adapter)
        {
            // An unknown name yields null here, and the next line throws NullReferenceException.
            // The adapter comes from the same factory, so it matches the connection's provider.
            ConnectionStringSettings connsetting = ConfigurationManager.ConnectionStrings[name];
            DbProviderFactory factory = DbProviderFactories.GetFactory(connsetting.ProviderName);
            DbConnection mConn = factory.CreateConnection();
            mConn.ConnectionString = connsetting.ConnectionString;
            adapter = factory.CreateDataAdapter();
            return mConn;
        }

        /// <summary>
        /// Per-thread copies of the last factory and connection string used; each call to
        /// GetDBConnection(string) overwrites them.
        /// </summary>
        [ThreadStatic]
        private static string DbConnStr = null;
        [ThreadStatic]
        private static DbProviderFactory DbProviderFactory = null;

        /// <summary>
        /// 创建DB连接
        /// </summary>
        /// <returns></returns>
        public static DbConnection GetDBConnection()
        {
            //默认ERPDB
            return GetDBConnection("ERPDB");
        }

        /// <summary>
        /// 创建DB连接
        /// </summary>
        /// <returns></returns>
        public static DbConnection GetDBConnection_PTK()
        {
            return GetDBConnection("PTKDB");
        }

        /// <summary>
        /// 创建DB连接
        /// </summary>
        /// <returns></returns>
        public static DbConnection GetDBConnection_LOAD()
        {
            return GetDBConnection("LOADDB");
        }

        /// <summary>
        /// 创建DB连接
        /// </summary>
        /// <param name="DbName">connName元素名称</param>
        /// <returns></returns>
        public static DbConnection GetDBConnection(string DbName)
        {
            ConnectionStringSettings connsetting = ConfigurationManager.ConnectionStrings[DbName];
            DbProviderFactory = DbProviderFactories.GetFactory(connsetting.ProviderName);
            DbConnStr = connsetting.ConnectionString;
            DbConnection mConn = DbProviderFactory.CreateConnection();
            mConn.ConnectionString = DbConnStr;
            return mConn;
        }
    }
}

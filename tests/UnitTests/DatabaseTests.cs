/*
 * Integration tests for reading and writing interface parameters and for the configured database
 * connections. They store a token and time, read them back, check the failure results for unknown
 * rows and empty input, open every connection DBConnManager hands out, and check that connections
 * built on two threads at once keep their own connection strings.
 */
using DalriRio_DZFP_BW.Data;
using DalriRio_DZFP_BW.DBProc;
using MelveBex.Utils;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading;
using Xunit;

namespace UnitTests
{
    // Runs on the posdb database that test.sh creates and loads with POS_INTERFACE.sql.
    public class DatabaseTests
    {
        [Fact]
        public void StoredTokenAndTimeAreReadBackWithTheInterfaceSettings()
        {
            string msg;
            // The update takes the row id as an int while GetInterfaceParam takes it as a string.
            // The asserts below show the second argument stored as Val1 and the third as Val2.
            Assert.True(PosDBProc.UpateInterfaceParam(1, "token-db-test", "2026-12-14 09:30:00", out msg), msg);

            InterfaceParam param;
            Assert.True(PosDBProc.GetInterfaceParam("1", out param, out msg), msg);
            Assert.Equal(1, param.Id);
            Assert.Equal("http://127.0.0.1:18765/invoice", param.Url);
            Assert.Equal("token-db-test", param.Val1);
            Assert.Equal("2026-12-14 09:30:00", param.Val2);
            Assert.Equal("", param.Val3);
        }

        [Fact]
        public void MissingRowAndEmptyUpdateReportFailure()
        {
            InterfaceParam param;
            string msg;
            Assert.False(PosDBProc.GetInterfaceParam("999", out param, out msg));
            Assert.Null(param);
            Assert.Equal("此接口参数未定义", msg);

            // An empty token fails with a message carrying the update-error prefix, but an unknown
            // id fails with an empty message, so callers cannot rely on msg being filled in on
            // failure.
            Assert.False(PosDBProc.UpateInterfaceParam(1, "", null, out msg));
            Assert.StartsWith("token更新异常:", msg);

            Assert.False(PosDBProc.UpateInterfaceParam(999, "token", "", out msg));
            Assert.Equal("", msg);
        }

        [Fact]
        public void ConfiguredConnectionsOpen()
        {
            foreach (DbConnection conn in new[] { DBConnManager.GetDBConnection(), DBConnManager.GetDBConnection_PTK(), DBConnManager.GetDBConnection_LOAD() })
            {
                // using (conn) disposes each connection after its check, even when the assert
                // throws.
                using (conn)
                {
                    conn.Open();
                    Assert.Equal(ConnectionState.Open, conn.State);
                }
            }
            DbDataAdapter adapter;
            using (DBConnManager.GetDBConnection("ERPDB", out adapter))
                Assert.NotNull(adapter);
        }

        [Fact]
        public void ConnectionsMadeAtOnceKeepTheirOwnSettings()
        {
            string erp = ConfigurationManager.ConnectionStrings["ERPDB"].ConnectionString;
            string load = ConfigurationManager.ConnectionStrings["LOADDB"].ConnectionString;
            int mixed = 0;
            // Both counts run 20000 times each at the same time, one on a new thread and one on
            // the test thread. Any state in DBConnManager that mixes up the ERPDB and LOADDB
            // settings is likely to show as a nonzero count.
            Thread loads = new Thread(() => mixed = Enumerable.Range(0, 20000).Count(i => DBConnManager.GetDBConnection_LOAD().ConnectionString != load));
            loads.Start();
            Assert.Equal(0, Enumerable.Range(0, 20000).Count(i => DBConnManager.GetDBConnection().ConnectionString != erp));
            loads.Join();
            Assert.Equal(0, mixed);
        }
    }
}

using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using InventoryLib;
using InventoryLib.sqlite;
using InventoryLib.web;
using InventoryServer;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace InventoryTests
{
    /// <summary>
    /// The stand-in server, started once in this process on a free port of 127.0.0.1, with the
    /// client's server setting pointed at it.
    /// </summary>
    public static class TestServer
    {
        static Server server;
        static int next = new Random().Next(10000, 90000);

        public static void Start()
        {
            if (server != null) return;
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string dir = Path.Combine(Path.GetTempPath(), "inventory-tests-" + port);
            server = new Server(port, dir);
            server.Start();
            GlobalVar.weburl_server = "http://127.0.0.1:" + port + "/";
        }

        public static string Post(string data)
        {
            Start();
            return WebRequestHelper.PostData(data, GlobalVar.weburl_connectpermission);
        }

        /// <summary>
        /// Registers a new account and sets GlobalVar as an administrator login does, then syncs its
        /// data as LoginForm.gotoMainUi does: the tests of the main window begin behind the expiry check.
        /// </summary>
        public static string NewAccount()
        {
            string phone = "139" + (next++).ToString("00000000");
            Assert.Equal("success", Post("code=register&phone=" + phone + "&password=123456"));
            GlobalVar._login_administrator = true;
            GlobalVar._staff_phone = phone;
            GlobalVar._staff_name = "";
            GlobalVar._current_phone = phone;
            Sync();
            return phone;
        }

        public static void Sync()
        {
            Assert.True(GlobalFunc.syncSqliteDbFile(GlobalVar._current_phone));
            WrSqliteData.load_sqliteDatas();
        }

        /// <summary>
        /// Writes straight into the current account's file on the server (values as @p0, @p1 ...).
        /// </summary>
        public static void Sql(string sql, params object[] args)
        {
            using (SqliteConnection conn = Req.Open(Req.AccountFile(GlobalVar._current_phone)))
            using (SqliteCommand cmd = Req.Command(conn, sql, args))
            {
                cmd.ExecuteNonQuery();
            }
        }

        public static object Scalar(string sql, params object[] args)
        {
            using (SqliteConnection conn = Req.Open(Req.AccountFile(GlobalVar._current_phone)))
            using (SqliteCommand cmd = Req.Command(conn, sql, args))
            {
                return cmd.ExecuteScalar();
            }
        }
    }
}

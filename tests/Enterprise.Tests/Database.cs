using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Enterprise.Tests
{
    /// <summary>
    /// Where the database tests find SQL Server: the stand-in (stubs/SqlServer) on 127.0.0.1, started
    /// through stubs/SqlServer/start.sh when nothing listens on its port yet. Any login is accepted;
    /// each database name is a PostgreSQL database created on first use.
    /// </summary>
    public static class Database
    {
        public const string Server = "127.0.0.1";
        public static readonly int Port = int.TryParse(Environment.GetEnvironmentVariable("STANDIN_PORT"), out int intPort) ? intPort : 1433;
        public const string UserName = "sa";
        public const string Password = "standin";
        static int intCount;
        static readonly object objLock = new object();

        /// <summary>Starts the stand-in (and its PostgreSQL) when it is not running.</summary>
        public static void EnsureServer()
        {
            lock (objLock)
            {
                if (Listening()) return;
                string strDir = AppDomain.CurrentDomain.BaseDirectory;
                while (strDir != null && !File.Exists(Path.Combine(strDir, "stubs", "SqlServer", "start.sh")))
                    strDir = Path.GetDirectoryName(strDir.TrimEnd(Path.DirectorySeparatorChar));
                if (strDir == null) throw new InvalidOperationException("stubs/SqlServer/start.sh not found");
                ProcessStartInfo psiStart = new ProcessStartInfo("bash", "\"" + Path.Combine(strDir, "stubs", "SqlServer", "start.sh") + "\" " + Port) { UseShellExecute = false };
                using (Process prcStart = Process.Start(psiStart)) prcStart.WaitForExit();
                for (int i = 0; i < 100 && !Listening(); i++) Thread.Sleep(100);
            }
        }

        static bool Listening()
        {
            try
            {
                using (TcpClient tcpTry = new TcpClient()) { tcpTry.Connect(Server, Port); return true; }
            }
            catch (SocketException) { return false; }
        }

        /// <summary>A database name no other test uses.</summary>
        public static string NewName(string strPrefix)
        {
            return strPrefix + "_" + Process.GetCurrentProcess().Id + "_" + Interlocked.Increment(ref intCount) + "_" + DateTime.Now.ToString("HHmmssfff");
        }

        public static string ConnectionString(string strDatabase)
        {
            return "Server=" + Server + "," + Port + ";Database=" + strDatabase + ";User ID=" + UserName + ";Password=" + Password + ";Integrated Security=false";
        }

        public static void Drop(string strDatabase)
        {
            SqlConnection.ClearAllPools();
            using (SqlConnection cnMaster = new SqlConnection(ConnectionString("master")))
            {
                cnMaster.Open();
                new SqlCommand("DROP DATABASE [" + strDatabase + "]", cnMaster).ExecuteNonQuery();
            }
        }
    }

    /// <summary>A fresh, empty database for one test class (IClassFixture&lt;DatabaseFixture&gt;), dropped afterwards.</summary>
    public class DatabaseFixture : IDisposable
    {
        public string Name { get; }
        public string ConnectionString => Database.ConnectionString(Name);

        public DatabaseFixture()
        {
            Database.EnsureServer();
            Name = Database.NewName("Test");
            using (SqlConnection cnNew = new SqlConnection(ConnectionString)) cnNew.Open();
        }

        public void Dispose()
        {
            try { Database.Drop(Name); } catch (SqlException) { }
        }
    }
}

// Stand-in for SQL Server (not SQL Server): a small TDS endpoint on 127.0.0.1 that speaks the part
// of the protocol System.Data.SqlClient uses (pre-login without encryption, SQL login, SQL batches,
// RPC sp_executesql, transaction manager requests, bulk load, attention) and hands each statement, rewritten
// by TSql.cs, to a local PostgreSQL through Npgsql. Each database name a login or USE asks for is a
// PostgreSQL database created on first use. Usage: SqlServer [port]  (default 1433); PostgreSQL is
// found through the environment variable SQLSERVER_PG (an Npgsql connection string, default
// Host=127.0.0.1;Port=5499;Username=postgres).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Npgsql;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static string PgBase = Environment.GetEnvironmentVariable("SQLSERVER_PG") ?? "Host=127.0.0.1;Port=5499;Username=postgres";
        static readonly HashSet<string> setReady = new HashSet<string>();
        static int intSpid = 50;

        public static int Main(string[] args)
        {
            int intPort = args.Length > 0 ? int.Parse(args[0]) : 1433;
            TcpListener lsnMain = new TcpListener(IPAddress.Loopback, intPort);
            lsnMain.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + intPort + " (PostgreSQL: " + PgBase + ")");
            while (true)
            {
                TcpClient tcpClient = lsnMain.AcceptTcpClient();
                tcpClient.NoDelay = true;
                int intId = Interlocked.Increment(ref intSpid);
                new Thread(() => new Session(tcpClient, intId).Run()) { IsBackground = true }.Start();
            }
        }

        /// <summary>Connection string of the PostgreSQL database behind an SQL Server database name.</summary>
        public static string PgConnection(string strDatabase)
        {
            return new NpgsqlConnectionStringBuilder(PgBase) { Database = PgName(strDatabase), Enlist = false }.ConnectionString;
        }

        public static string PgName(string strDatabase)
        {
            return strDatabase.Trim().ToLowerInvariant();
        }

        /// <summary>Creates the database on first use and gives it the stand-in's functions and views.</summary>
        public static void EnsureDatabase(string strDatabase)
        {
            string strName = PgName(strDatabase);
            // A database name that does not exist yet is created here, whether it comes from a
            // login, USE or CREATE DATABASE. SQL Server instead refuses a login or USE that names
            // a missing database. CREATE DATABASE with a name that already exists also passes
            // without error here, where SQL Server raises error 1801.
            lock (setReady)
            {
                if (setReady.Contains(strName)) return;
                using (NpgsqlConnection cnAdmin = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(PgBase) { Database = "postgres", Pooling = false }.ConnectionString))
                {
                    cnAdmin.Open();
                    using NpgsqlCommand cmdFind = new NpgsqlCommand("SELECT 1 FROM pg_database WHERE datname = $1", cnAdmin);
                    cmdFind.Parameters.AddWithValue(strName);
                    if (cmdFind.ExecuteScalar() == null)
                    {
                        new NpgsqlCommand("CREATE DATABASE \"" + strName.Replace("\"", "\"\"") + "\"", cnAdmin).ExecuteNonQuery();
                        new NpgsqlCommand("COMMENT ON DATABASE \"" + strName.Replace("\"", "\"\"") + "\" IS '" + strDatabase.Trim().Replace("'", "''") + "'", cnAdmin).ExecuteNonQuery();
                    }
                }
                using (NpgsqlConnection cnNew = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(PgConnection(strDatabase)) { Pooling = false }.ConnectionString))
                {
                    cnNew.Open();
                    new NpgsqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Setup.sql")), cnNew).ExecuteNonQuery();
                }
                setReady.Add(strName);
            }
        }
    }

    /// <summary>Reads TDS messages from the client and writes TDS packets back.</summary>
    public class TdsStream
    {
        readonly Stream stmNet;
        public int PacketSize = 4096;
        public int Spid;
        readonly MemoryStream msOut = new MemoryStream();

        public TdsStream(Stream stmNet, int intSpid) { this.stmNet = stmNet; Spid = intSpid; }

        /// <summary>One whole client message; returns its packet type, or -1 when the client has gone.</summary>
        public int ReadMessage(out byte[] bytData, out bool blnReset)
        {
            MemoryStream msIn = new MemoryStream();
            int intType = -1;
            blnReset = false;
            byte[] bytHead = new byte[8];
            while (true)
            {
                if (!ReadFull(bytHead, 8)) { bytData = null; return -1; }
                intType = bytHead[0];
                if ((bytHead[1] & 0x08) != 0) blnReset = true;
                int intLength = (bytHead[2] << 8) | bytHead[3];
                byte[] bytBody = new byte[intLength - 8];
                if (!ReadFull(bytBody, bytBody.Length)) { bytData = null; return -1; }
                msIn.Write(bytBody, 0, bytBody.Length);
                if ((bytHead[1] & 0x01) != 0) break;
            }
            bytData = msIn.ToArray();
            return intType;
        }

        bool ReadFull(byte[] bytBuffer, int intCount)
        {
            int intDone = 0;
            while (intDone < intCount)
            {
                int intRead;
                try { intRead = stmNet.Read(bytBuffer, intDone, intCount - intDone); }
                catch (IOException) { return false; }
                if (intRead <= 0) return false;
                intDone += intRead;
            }
            return true;
        }

        // ----- token writing -----
        public void Byte(int intValue) { msOut.WriteByte((byte)intValue); }
        public void Bytes(byte[] bytValue) { msOut.Write(bytValue, 0, bytValue.Length); }
        public void UShort(int intValue) { Bytes(BitConverter.GetBytes((ushort)intValue)); }
        public void Int(int intValue) { Bytes(BitConverter.GetBytes(intValue)); }
        public void Long(long lngValue) { Bytes(BitConverter.GetBytes(lngValue)); }
        public void BVarChar(string strValue) { Byte(strValue.Length); Bytes(Encoding.Unicode.GetBytes(strValue)); }
        public void USVarChar(string strValue) { UShort(strValue.Length); Bytes(Encoding.Unicode.GetBytes(strValue)); }

        public void EnvChange(int intType, byte[] bytNew, byte[] bytOld)
        {
            Byte(0xE3);
            UShort(1 + 1 + bytNew.Length + 1 + bytOld.Length);
            Byte(intType);
            Byte(bytNew.Length); Bytes(bytNew);
            Byte(bytOld.Length); Bytes(bytOld);
        }

        public void EnvChange(int intType, string strNew, string strOld)
        {
            byte[] bytNew = Encoding.Unicode.GetBytes(strNew), bytOld = Encoding.Unicode.GetBytes(strOld);
            Byte(0xE3);
            UShort(1 + 1 + bytNew.Length + 1 + bytOld.Length);
            Byte(intType);
            Byte(strNew.Length); Bytes(bytNew);
            Byte(strOld.Length); Bytes(bytOld);
        }

        public void Done(int intToken, int intStatus, long lngRows)
        {
            Byte(intToken); UShort(intStatus); UShort(0xC1); Long(lngRows);
        }

        public void Error(int intNumber, string strMessage, int intClass)
        {
            byte[] bytMsg = Encoding.Unicode.GetBytes(strMessage);
            byte[] bytServer = Encoding.Unicode.GetBytes("SQLSTANDIN");
            Byte(0xAA);
            UShort(4 + 1 + 1 + 2 + bytMsg.Length + 1 + bytServer.Length + 1 + 4);
            Int(intNumber); Byte(1); Byte(intClass);
            USVarChar(strMessage);
            BVarChar("SQLSTANDIN");
            Byte(0);
            Int(1);
        }

        public void Info(string strMessage)
        {
            byte[] bytMsg = Encoding.Unicode.GetBytes(strMessage);
            byte[] bytServer = Encoding.Unicode.GetBytes("SQLSTANDIN");
            Byte(0xAB);
            UShort(4 + 1 + 1 + 2 + bytMsg.Length + 1 + bytServer.Length + 1 + 4);
            // Every informational message goes out as number 5701, whatever its text, where SQL
            // Server gives each message its own number.
            Int(5701); Byte(1); Byte(0);
            USVarChar(strMessage);
            BVarChar("SQLSTANDIN");
            Byte(0);
            Int(1);
        }

        /// <summary>Sends what was written as packets of the agreed size.</summary>
        public void Flush()
        {
            byte[] bytAll = msOut.ToArray();
            msOut.SetLength(0);
            int intMax = PacketSize - 8, intPos = 0, intPacket = 1;
            do
            {
                int intCount = Math.Min(intMax, bytAll.Length - intPos);
                bool blnLast = intPos + intCount >= bytAll.Length;
                byte[] bytPacket = new byte[intCount + 8];
                bytPacket[0] = 0x04;
                bytPacket[1] = (byte)(blnLast ? 1 : 0);
                bytPacket[2] = (byte)((intCount + 8) >> 8);
                bytPacket[3] = (byte)(intCount + 8);
                bytPacket[4] = (byte)(Spid >> 8);
                bytPacket[5] = (byte)Spid;
                bytPacket[6] = (byte)intPacket++;
                Array.Copy(bytAll, intPos, bytPacket, 8, intCount);
                stmNet.Write(bytPacket, 0, bytPacket.Length);
                intPos += intCount;
            } while (intPos < bytAll.Length);
            stmNet.Flush();
        }
    }
}

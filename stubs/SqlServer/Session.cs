// Stand-in for SQL Server: one client connection. Answers pre-login and login, runs SQL batches,
// sp_executesql calls, transaction requests and SqlBulkCopy's bulk loads on the session's PostgreSQL connection, and answers
// with TDS result sets (COLMETADATA/ROW/DONE) or ERROR tokens carrying PostgreSQL's message.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    public class Session
    {
        readonly TcpClient tcpClient;
        readonly TdsStream tds;
        string strDatabase = "master", strHost = "", strLoginDatabase = "master";
        NpgsqlConnection cnPg;
        NpgsqlTransaction trnPg;
        long lngTranId;
        readonly List<string> lstSavepoints = new List<string>();
        Dictionary<(uint, int), string> dicDeclared;
        bool blnFmtOnly;
        PgStatement stmBulk;
        static readonly byte[] bytCollation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly DateTime dtmBase = new DateTime(1900, 1, 1);

        public Session(TcpClient tcpClient, int intSpid)
        {
            this.tcpClient = tcpClient;
            tds = new TdsStream(tcpClient.GetStream(), intSpid);
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    int intType = tds.ReadMessage(out byte[] bytData, out bool blnReset);
                    if (intType < 0) break;
                    if (blnReset && intType != 0x10) Reset();
                    try
                    {
                        switch (intType)
                        {
                            case 0x12: PreLogin(); break;
                            case 0x10: if (!Login(bytData)) return; break;
                            case 0x01: Batch(bytData); break;
                            case 0x03: Rpc(bytData); break;
                            case 0x0E: TransactionRequest(bytData); break;
                            case 0x07: BulkLoad(bytData); break;
                            // Messages are read one at a time, so an attention is only
                            // acknowledged after the request before it has run to its end. SQL
                            // Server cancels the batch that is still running.
                            case 0x06: tds.Done(0xFD, 0x20, 0); break;
                            default: tds.Error(4002, "Unsupported TDS packet type " + intType, 16); tds.Done(0xFD, 0x02, 0); break;
                        }
                    }
                    catch (Exception ex) when (!(ex is System.IO.IOException))
                    {
                        tds.Error(50000, ex.Message, 16);
                        tds.Done(0xFD, 0x02, 0);
                    }
                    tds.Flush();
                }
            }
            catch (Exception ex) when (ex is System.IO.IOException || ex is SocketException || ex is ObjectDisposedException) { }
            finally
            {
                try { cnPg?.Dispose(); } catch (Exception) { }
                tcpClient.Close();
            }
        }

        // ----- login -----
        void PreLogin()
        {
            // options: VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS
            byte[][] bytValues = { new byte[] { 9, 0, 0x13, 0x88, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0, 0, 0, 0 }, new byte[] { 0 } };
            // Encryption is always answered as not supported, so the client never starts TLS,
            // where SQL Server negotiates it.
            int intOffset = bytValues.Length * 5 + 1;
            for (int i = 0; i < bytValues.Length; i++)
            {
                tds.Byte(i);
                tds.Byte(intOffset >> 8); tds.Byte(intOffset);
                tds.Byte(0); tds.Byte(bytValues[i].Length);
                intOffset += bytValues[i].Length;
            }
            tds.Byte(0xFF);
            foreach (byte[] bytValue in bytValues) tds.Bytes(bytValue);
        }

        bool Login(byte[] d)
        {
            int intPacketSize = BitConverter.ToInt32(d, 8);
            string Field(int intAt) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, intAt), BitConverter.ToUInt16(d, intAt + 2) * 2);
            // The password is never read, so any user name and password log in. SQL Server checks
            // them and fails the login with error 18456.
            string strUser = Field(40), strRequested = Field(68);
            strHost = Field(36);
            if (!string.IsNullOrEmpty(strRequested)) strDatabase = strRequested;
            strLoginDatabase = strDatabase;
            try
            {
                Program.EnsureDatabase(strDatabase);
                cnPg = Open(strDatabase);
            }
            catch (Exception ex)
            {
                tds.Error(4060, "Cannot open database \"" + strDatabase + "\" requested by the login. " + ex.Message, 11);
                tds.Error(18456, "Login failed for user '" + strUser + "'.", 14);
                tds.Done(0xFD, 0x02, 0);
                tds.Flush();
                return false;
            }
            byte[] bytProg = Encoding.Unicode.GetBytes("Microsoft SQL Server");
            tds.Byte(0xAD);
            tds.UShort(1 + 4 + 1 + bytProg.Length + 4);
            tds.Byte(1);
            tds.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            tds.BVarChar("Microsoft SQL Server");
            tds.Bytes(new byte[] { 9, 0, 0x13, 0x88 });
            tds.EnvChange(1, strDatabase, "master");
            tds.EnvChange(7, bytCollation, new byte[0]);
            tds.EnvChange(2, "us_english", "");
            if (intPacketSize >= 512 && intPacketSize <= 32767) tds.PacketSize = intPacketSize;
            tds.EnvChange(4, tds.PacketSize.ToString(), "4096");
            tds.Done(0xFD, 0, 0);
            return true;
        }

        NpgsqlConnection Open(string strName)
        {
            NpgsqlConnection cnNew = new NpgsqlConnection(Program.PgConnection(strName));
            cnNew.Open();
            using NpgsqlCommand cmdSet = new NpgsqlCommand("SET search_path = public, mssql; SET DateStyle = 'ISO, DMY'; SET mssql.machine_name = '"
                + Environment.MachineName.Replace("'", "") + "'; SET mssql.host_name = '" + strHost.Replace("'", "''") + "'", cnNew);
            cmdSet.ExecuteNonQuery();
            return cnNew;
        }

        // ----- requests -----
        static int SkipHeaders(byte[] d)
        {
            // ALL_HEADERS: total length (including itself) first
            return d.Length >= 4 ? BitConverter.ToInt32(d, 0) : 0;
        }

        void Batch(byte[] d)
        {
            int intPos = SkipHeaders(d);
            string strSql = Encoding.Unicode.GetString(d, intPos, d.Length - intPos);
            RunSql(strSql, new Dictionary<string, object>(), false);
            tds.Done(0xFD, 0, 0);
        }

        void Rpc(byte[] d)
        {
            int p = SkipHeaders(d);
            while (p < d.Length)
            {
                int intNameLength = BitConverter.ToUInt16(d, p); p += 2;
                string strProc;
                if (intNameLength == 0xFFFF) { int intId = BitConverter.ToUInt16(d, p); p += 2; strProc = intId == 10 ? "sp_executesql" : intId == 13 ? "sp_prepexec" : "proc" + intId; }
                else { strProc = Encoding.Unicode.GetString(d, p, intNameLength * 2); p += intNameLength * 2; }
                p += 2;
                List<KeyValuePair<string, object>> lstParams = new List<KeyValuePair<string, object>>();
                while (p < d.Length && d[p] != 0x80 && d[p] != 0xFF && d[p] != 0xFE)
                {
                    int intLength = d[p++];
                    string strName = Encoding.Unicode.GetString(d, p, intLength * 2); p += intLength * 2;
                    p++; // status
                    lstParams.Add(new KeyValuePair<string, object>(strName, ReadValue(d, ref p)));
                }
                if (p < d.Length) p++;
                string strLower = strProc.ToLowerInvariant();
                // Only sp_executesql runs here. sp_prepexec and every other procedure get error
                // 2812. sp_reset_connection does nothing beyond what the reset flag in the packet
                // header already triggered.
                if (strLower == "sp_executesql" || strLower == "sys.sp_executesql")
                {
                    Dictionary<string, object> dicValues = new Dictionary<string, object>();
                    // The declaration list in the second parameter is never parsed. Values bind by
                    // lower-cased name alone and keep the TDS type they arrived with, where SQL
                    // Server converts each value to its declared type.
                    foreach (KeyValuePair<string, object> kv in lstParams.Skip(2)) dicValues[kv.Key.ToLowerInvariant()] = kv.Value;
                    RunSql(lstParams.Count > 0 ? Convert.ToString(lstParams[0].Value) : "", dicValues, true);
                }
                else if (strLower != "sp_reset_connection" && strLower != "sys.sp_reset_connection")
                {
                    tds.Error(2812, "Could not find stored procedure '" + strProc + "'.", 16);
                    tds.Done(0xFF, 0x03, 0);
                }
                tds.Byte(0x79); tds.Int(0);
                tds.Done(0xFE, p < d.Length ? 0x01 : 0, 0);
            }
        }

        void TransactionRequest(byte[] d)
        {
            int p = SkipHeaders(d);
            int intRequest = BitConverter.ToUInt16(d, p); p += 2;
            string ReadName()
            {
                if (p >= d.Length) return "";
                int n = d[p++]; // length in bytes here
                string s = Encoding.Unicode.GetString(d, p, n);
                p += n;
                return s;
            }
            switch (intRequest)
            {
                // The isolation level byte of a begin request is skipped, so every transaction
                // runs at PostgreSQL's default level, not the level the client asked for.
                case 5: p++; ReadName(); Begin(); break;
                case 7: ReadName(); Commit(); break;
                case 8: Rollback(ReadName()); break;
                case 9: Save(ReadName()); break;
                default: tds.Error(50000, "Unsupported transaction request " + intRequest, 16); tds.Done(0xFD, 0x02, 0); return;
            }
            tds.Done(0xFD, 0, 0);
        }

        void Begin()
        {
            if (trnPg != null) return;
            trnPg = cnPg.BeginTransaction();
            lstSavepoints.Clear();
            lngTranId++;
            tds.EnvChange(8, BitConverter.GetBytes(lngTranId), new byte[0]);
        }

        void Commit()
        {
            // COMMIT with no open transaction passes silently here, and so does ROLLBACK below.
            // SQL Server raises errors 3902 and 3903.
            if (trnPg == null) return;
            trnPg.Commit();
            trnPg = null;
            tds.EnvChange(9, new byte[0], BitConverter.GetBytes(lngTranId));
        }

        void Rollback(string strSavepoint)
        {
            if (trnPg == null) return;
            // A name that is not a savepoint saved in this transaction rolls back the whole
            // transaction. SQL Server raises an error unless the name is that of the outer
            // transaction.
            if (strSavepoint != "" && lstSavepoints.Contains(strSavepoint))
            {
                Exec("ROLLBACK TO SAVEPOINT \"" + strSavepoint.Replace("\"", "") + "\"");
                return;
            }
            trnPg.Rollback();
            trnPg = null;
            tds.EnvChange(10, new byte[0], BitConverter.GetBytes(lngTranId));
        }

        void Save(string strSavepoint)
        {
            if (trnPg == null) return;
            Exec("SAVEPOINT \"" + strSavepoint.Replace("\"", "") + "\"");
            lstSavepoints.Add(strSavepoint);
        }

        void Exec(string strSql)
        {
            using NpgsqlCommand cmd = new NpgsqlCommand(strSql, cnPg);
            cmd.ExecuteNonQuery();
        }

        // ----- statements -----
        static readonly Regex rgxUse = new Regex(@"^USE\s+\[?([^\]\s;]+)\]?$", RegexOptions.IgnoreCase);
        static readonly Regex rgxBegin = new Regex(@"^BEGIN\s+TRAN(SACTION)?(\s+\S+)?$", RegexOptions.IgnoreCase);
        static readonly Regex rgxCommit = new Regex(@"^COMMIT(\s+(TRAN|TRANSACTION|WORK))?(\s+\S+)?$", RegexOptions.IgnoreCase);
        static readonly Regex rgxRollback = new Regex(@"^ROLLBACK(\s+(TRAN|TRANSACTION|WORK))?(\s+(\S+))?$", RegexOptions.IgnoreCase);
        static readonly Regex rgxCreateDb = new Regex(@"^CREATE\s+DATABASE\s+\[?([^\]\s;]+)\]?$", RegexOptions.IgnoreCase);
        static readonly Regex rgxDropDb = new Regex(@"^DROP\s+DATABASE\s+\[?([^\]\s;]+)\]?$", RegexOptions.IgnoreCase);
        static readonly Regex rgxFmtOnly = new Regex(@"^SET\s+FMTONLY\s+(ON|OFF)$", RegexOptions.IgnoreCase);
        static readonly Regex rgxCollations = new Regex(@"^EXEC(UTE)?\s+\S*\.\.sp_tablecollations_(90|100)\s+'(.*)'$", RegexOptions.IgnoreCase);
        static readonly Regex rgxInsertBulk = new Regex(@"^INSERT\s+BULK\s+(.+?)\s*\((.*)\)(\s+WITH\s*\(.*\))?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex rgxBulkColumn = new Regex(@"(""(?:[^""]|"""")*"")\s+\w+(\([^)]*\))?(\s+COLLATE\s+\w+)?");

        void RunSql(string strBatch, Dictionary<string, object> dicValues, bool blnRpc)
        {
            int intDone = blnRpc ? 0xFF : 0xFD;
            List<List<Tok>> lstStatements = TSql.Split(TSql.Tokenize(strBatch));
            foreach (List<Tok> lstToks in lstStatements)
            {
                // @@TRANCOUNT is only ever 0 or 1. Begin ignores a nested BEGIN TRAN, and the
                // first COMMIT ends everything, where SQL Server counts each nesting level.
                foreach (Tok tok in lstToks) if (tok.Is("@@TRANCOUNT")) { tok.Kind = TK.Num; tok.Text = trnPg != null ? "1" : "0"; }
                string strPlain = TSql.Text(lstToks).Trim();
                Match m;
                if ((m = rgxFmtOnly.Match(strPlain)).Success) { blnFmtOnly = m.Groups[1].Value.Equals("ON", StringComparison.OrdinalIgnoreCase); tds.Done(intDone, 0x01, 0); continue; }
                if ((m = rgxUse.Match(strPlain)).Success) { UseDatabase(m.Groups[1].Value); tds.Done(intDone, 0x01, 0); continue; }
                if (rgxBegin.IsMatch(strPlain)) { Begin(); tds.Done(intDone, 0x01, 0); continue; }
                if (rgxCommit.IsMatch(strPlain)) { Commit(); tds.Done(intDone, 0x01, 0); continue; }
                if ((m = rgxRollback.Match(strPlain)).Success) { Rollback(m.Groups[4].Value); tds.Done(intDone, 0x01, 0); continue; }
                // Every SET other than FMTONLY is accepted and ignored, including NOCOUNT, so row
                // counts are always sent.
                if (strPlain.StartsWith("SET ", StringComparison.OrdinalIgnoreCase)) { tds.Done(intDone, 0x01, 0); continue; }
                try
                {
                    if ((m = rgxCreateDb.Match(strPlain)).Success) { Program.EnsureDatabase(m.Groups[1].Value); tds.Done(intDone, 0x01, 0); continue; }
                    if ((m = rgxDropDb.Match(strPlain)).Success) { DropDatabase(m.Groups[1].Value); tds.Done(intDone, 0x01, 0); continue; }
                    if ((m = rgxCollations.Match(strPlain)).Success) { TableCollations(m.Groups[3].Value, intDone); continue; }
                    if ((m = rgxInsertBulk.Match(strPlain)).Success) { InsertBulk(m.Groups[1].Value, m.Groups[2].Value); tds.Done(intDone, 0x01, 0); continue; }
                    PgStatement stmPg = TSql.Rewrite(lstToks, ColumnsOf, TypesOf);
                    Execute(stmPg, dicValues, intDone);
                }
                catch (Exception ex) when (ex is PostgresException || ex is NpgsqlException || ex is InvalidCastException || ex is FormatException || ex is OverflowException || ex is ArgumentException)
                {
                    string strMessage = ex is PostgresException pgx ? pgx.MessageText : ex.Message;
                    if (Environment.GetEnvironmentVariable("SQLSERVER_TRACE") != null) Console.WriteLine("ERROR " + strMessage + "\n  in: " + strPlain);
                    // Only a missing table maps to a SQL Server error number (208); every other
                    // failure is 50000. The rest of the batch is also skipped after any error,
                    // where SQL Server carries on after statement-level errors such as key
                    // violations.
                    tds.Error(ex is PostgresException pge && pge.SqlState == "42P01" ? 208 : 50000, strMessage, 16);
                    tds.Done(intDone, 0x03, 0);
                    return;
                }
            }
        }

        /// <summary>The column names of a query, asked of PostgreSQL (for PIVOT).</summary>
        List<string> ColumnsOf(string strSql)
        {
            using NpgsqlCommand cmd = new NpgsqlCommand(strSql, cnPg);
            using NpgsqlDataReader rdr = cmd.ExecuteReader();
            return Enumerable.Range(0, rdr.FieldCount).Select(rdr.GetName).ToList();
        }

        /// <summary>The column types of a query, asked of PostgreSQL (for a UNION's '' items); a failure leaves the transaction as it was.</summary>
        List<string> TypesOf(string strSql)
        {
            if (trnPg != null) Exec("SAVEPOINT mssql_types");
            try
            {
                List<string> lstTypes;
                using (NpgsqlCommand cmd = new NpgsqlCommand(strSql, cnPg))
                using (NpgsqlDataReader rdr = cmd.ExecuteReader())
                    lstTypes = Enumerable.Range(0, rdr.FieldCount).Select(rdr.GetDataTypeName).ToList();
                if (trnPg != null) Exec("RELEASE SAVEPOINT mssql_types");
                return lstTypes;
            }
            catch (Exception)
            {
                if (trnPg != null) Exec("ROLLBACK TO SAVEPOINT mssql_types");
                throw;
            }
        }

        /// <summary>sp_reset_connection (a pooled connection taken again): no transaction, the login's database.</summary>
        void Reset()
        {
            blnFmtOnly = false;
            stmBulk = null;
            if (trnPg != null) { trnPg.Rollback(); trnPg = null; }
            if (strDatabase != strLoginDatabase)
            {
                cnPg.Dispose();
                cnPg = Open(strLoginDatabase);
                strDatabase = strLoginDatabase;
                dicDeclared = null;
            }
        }

        void UseDatabase(string strName)
        {
            Program.EnsureDatabase(strName);
            if (trnPg != null) { trnPg.Rollback(); trnPg = null; }
            NpgsqlConnection cnNew = Open(strName);
            cnPg.Dispose();
            cnPg = cnNew;
            dicDeclared = null;
            tds.EnvChange(1, strName, strDatabase);
            strDatabase = strName;
        }

        void DropDatabase(string strName)
        {
            using NpgsqlConnection cnAdmin = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(Program.PgBase) { Database = "postgres", Pooling = false }.ConnectionString);
            cnAdmin.Open();
            NpgsqlConnection.ClearAllPools();
            // WITH (FORCE) drops the database even while other sessions use it, where SQL Server
            // refuses with error 3702.
            new NpgsqlCommand("DROP DATABASE \"" + Program.PgName(strName).Replace("\"", "") + "\" WITH (FORCE)", cnAdmin).ExecuteNonQuery();
        }

        void Execute(PgStatement stmPg, Dictionary<string, object> dicValues, int intDone)
        {
            int intCurCmd = stmPg.Verb == "INSERT" ? 0xC3 : stmPg.Verb == "DELETE" ? 0xC4 : stmPg.Verb == "UPDATE" ? 0xC5 : stmPg.Verb == "SELECT" ? 0xC1 : 0;
            if (Environment.GetEnvironmentVariable("SQLSERVER_TRACE") != null) Console.WriteLine("SQL " + string.Join(";\n    ", stmPg.Sql));
            bool blnSavepoint = trnPg != null;
            if (blnSavepoint) Exec("SAVEPOINT mssql_statement");
            try
            {
                long lngRows = -1;
                for (int s = 0; s < stmPg.Sql.Count; s++)
                {
                    using NpgsqlCommand cmd = new NpgsqlCommand(stmPg.Sql[s], cnPg);
                    if (s == 0)
                        foreach (string strName in stmPg.Params)
                        {
                            if (!dicValues.TryGetValue(strName, out object objValue))
                                throw new ArgumentException("Must declare the scalar variable \"" + strName + "\".");
                            cmd.Parameters.Add(PgParameter(objValue));
                        }
                    List<ResultSet> lstResults = new List<ResultSet>();
                    using (NpgsqlDataReader rdr = cmd.ExecuteReader(blnFmtOnly ? System.Data.CommandBehavior.SchemaOnly : System.Data.CommandBehavior.Default))
                    {
                        do
                        {
                            if (rdr.FieldCount > 0) lstResults.Add(new ResultSet(rdr));
                        } while (rdr.NextResult());
                        if (s == 0) lngRows = rdr.RecordsAffected;
                    }
                    foreach (ResultSet rstOne in lstResults) { WriteResult(rstOne, stmPg); intCurCmd = 0xC1; }
                }
                if (blnSavepoint) Exec("RELEASE SAVEPOINT mssql_statement");
                if (stmPg.Ddl) dicDeclared = null;
                Done(intDone, lngRows, intCurCmd);
            }
            catch (Exception)
            {
                if (blnSavepoint) Exec("ROLLBACK TO SAVEPOINT mssql_statement");
                throw;
            }
        }

        // ----- bulk load (SqlBulkCopy) -----
        /// <summary>sp_tablecollations_100: a row a column of the table, in column order, with the collation of its text columns.</summary>
        void TableCollations(string strTable, int intDone)
        {
            // The table is matched on the last part of its name only, so the schema and database
            // parts are ignored.
            string strName = strTable.Substring(strTable.LastIndexOf('.') + 1).Trim('[', ']').Replace("]]", "]");
            PgStatement stmPg = new PgStatement { Verb = "SELECT" };
            // Every text column reports one fixed collation, whatever the column was declared
            // with.
            stmPg.Sql.Add("SELECT ordinal_position AS colid, column_name AS name, CASE WHEN data_type IN ('varchar', 'nvarchar', 'char', 'nchar', 'text', 'ntext') THEN '\\x0904d00034'::bytea END AS tds_collation, "
                + "CASE WHEN data_type IN ('varchar', 'nvarchar', 'char', 'nchar', 'text', 'ntext') THEN 'SQL_Latin1_General_CP1_CI_AS' END AS collation_name FROM mssql.columns WHERE table_name = $1 ORDER BY ordinal_position");
            stmPg.Params.Add("@table");
            Execute(stmPg, new Dictionary<string, object> { ["@table"] = strName }, intDone);
        }

        /// <summary>insert bulk TABLE ([col] type, ...): the INSERT that the rows of the bulk load that follows go through.</summary>
        void InsertBulk(string strTable, string strColumns)
        {
            List<string> lstColumns = rgxBulkColumn.Matches(strColumns).Select(mc => mc.Groups[1].Value).ToList();
            string strInsert = "INSERT INTO " + strTable + " (" + string.Join(", ", lstColumns) + ") VALUES (" + string.Join(", ", lstColumns.Select((c, i) => "@p" + i)) + ")";
            stmBulk = TSql.Rewrite(TSql.Split(TSql.Tokenize(strInsert))[0], ColumnsOf);
        }

        /// <summary>The bulk load message: COLMETADATA, a ROW token a row, DONE; the rows go in as one statement (all or none).</summary>
        void BulkLoad(byte[] d)
        {
            if (stmBulk == null) throw new InvalidOperationException("A bulk load needs an insert bulk statement first.");
            PgStatement stmInsert = stmBulk;
            stmBulk = null;
            int p = 1, intCount = d[0] == 0x81 ? BitConverter.ToUInt16(d, 1) : 0;
            p += 2;
            byte[][] bytInfos = new byte[intCount][];
            for (int c = 0; c < intCount; c++)
            {
                p += 6; // UserType, Flags
                int intLength = InfoLength(d[p]);
                bytInfos[c] = d.Skip(p).Take(intLength).ToArray();
                p += intLength;
                p += 1 + d[p] * 2; // column name
            }
            if (intCount != stmInsert.Params.Count) throw new InvalidOperationException("The bulk load's columns do not match its insert bulk statement.");
            long lngRows = 0;
            NpgsqlTransaction trnBulk = trnPg == null ? cnPg.BeginTransaction() : null;
            if (trnBulk == null) Exec("SAVEPOINT mssql_bulk");
            try
            {
                while (p < d.Length && d[p] == 0xD1)
                {
                    p++;
                    using NpgsqlCommand cmd = new NpgsqlCommand(stmInsert.Sql[0], cnPg);
                    for (int c = 0; c < intCount; c++)
                    {
                        int intAt = 0;
                        cmd.Parameters.Add(PgParameter(ReadValue(bytInfos[c], ref intAt, d, ref p)));
                    }
                    cmd.ExecuteNonQuery();
                    lngRows++;
                }
                if (trnBulk != null) trnBulk.Commit(); else Exec("RELEASE SAVEPOINT mssql_bulk");
            }
            catch (Exception)
            {
                if (trnBulk != null) trnBulk.Rollback(); else Exec("ROLLBACK TO SAVEPOINT mssql_bulk");
                throw;
            }
            finally
            {
                trnBulk?.Dispose();
            }
            tds.Done(0xFD, 0x10, lngRows);
        }

        /// <summary>The length of a TYPE_INFO that starts with this type byte.</summary>
        static int InfoLength(int intType)
        {
            switch (intType)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: case 0x29: case 0x2A: case 0x2B: return 2;
                case 0x6A: case 0x6C: return 4;
                case 0xA5: case 0xAD: return 3;
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: return 8;
                case 0x1F: case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x3B: case 0x3E: case 0x3C: case 0x7A: case 0x3D: case 0x3A: case 0x28: return 1;
                // Column types not listed here end the bulk load with an error, while SQL Server
                // accepts every column type in a bulk load.
                default: throw new NotSupportedException("Bulk load of type 0x" + intType.ToString("X2") + " is not supported by the stand-in.");
            }
        }

        void Done(int intToken, long lngRows, int intCurCmd)
        {
            tds.Byte(intToken);
            tds.UShort(0x01 | (lngRows >= 0 ? 0x10 : 0));
            tds.UShort(intCurCmd);
            tds.Long(Math.Max(lngRows, 0));
        }

        /// <summary>Numbers go typed; text, dates and bytes go untyped so PostgreSQL reads them as it would a literal.</summary>
        static NpgsqlParameter PgParameter(object objValue)
        {
            switch (objValue)
            {
                case null: return new NpgsqlParameter { Value = DBNull.Value, NpgsqlDbType = NpgsqlDbType.Unknown };
                case byte b: return new NpgsqlParameter { Value = (short)b, NpgsqlDbType = NpgsqlDbType.Smallint };
                case short h: return new NpgsqlParameter { Value = h, NpgsqlDbType = NpgsqlDbType.Smallint };
                case int i: return new NpgsqlParameter { Value = i, NpgsqlDbType = NpgsqlDbType.Integer };
                case long l: return new NpgsqlParameter { Value = l, NpgsqlDbType = NpgsqlDbType.Bigint };
                case decimal m: return new NpgsqlParameter { Value = m, NpgsqlDbType = NpgsqlDbType.Numeric };
                case double f: return new NpgsqlParameter { Value = f, NpgsqlDbType = NpgsqlDbType.Double };
                case float r: return new NpgsqlParameter { Value = r, NpgsqlDbType = NpgsqlDbType.Real };
                case bool x: return new NpgsqlParameter { Value = x ? "1" : "0", NpgsqlDbType = NpgsqlDbType.Unknown };
                case DateTime t: return new NpgsqlParameter { Value = t.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture), NpgsqlDbType = NpgsqlDbType.Unknown };
                case TimeSpan s: return new NpgsqlParameter { Value = s.ToString("c", CultureInfo.InvariantCulture), NpgsqlDbType = NpgsqlDbType.Unknown };
                case byte[] y: return new NpgsqlParameter { Value = "\\x" + Convert.ToHexString(y), NpgsqlDbType = NpgsqlDbType.Unknown };
                default: return new NpgsqlParameter { Value = Convert.ToString(objValue, CultureInfo.InvariantCulture), NpgsqlDbType = NpgsqlDbType.Unknown };
            }
        }

        // ----- parameter values (TYPE_INFO + value) -----
        static object ReadValue(byte[] d, ref int p) { return ReadValue(d, ref p, d, ref p); }

        /// <summary>A value whose TYPE_INFO is read from bytInfo at intAt and its data from d at p (the same place for a parameter).</summary>
        static object ReadValue(byte[] bytInfo, ref int intAt, byte[] d, ref int p)
        {
            int intType = bytInfo[intAt++];
            switch (intType)
            {
                case 0x1F: return null;
                case 0x30: return d[p++];
                case 0x32: return d[p++] != 0;
                case 0x34: p += 2; return BitConverter.ToInt16(d, p - 2);
                case 0x38: p += 4; return BitConverter.ToInt32(d, p - 4);
                case 0x7F: p += 8; return BitConverter.ToInt64(d, p - 8);
                case 0x3B: p += 4; return BitConverter.ToSingle(d, p - 4);
                case 0x3E: p += 8; return BitConverter.ToDouble(d, p - 8);
                case 0x3C: p += 8; return Fixed(d, p - 8, 0x6E, 8);
                case 0x7A: p += 4; return Fixed(d, p - 4, 0x6E, 4);
                case 0x3D: p += 8; return Fixed(d, p - 8, 0x6F, 8);
                case 0x3A: p += 4; return Fixed(d, p - 4, 0x6F, 4);
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                    {
                        intAt++;
                        int n = d[p++];
                        p += n;
                        return n == 0 ? null : Fixed(d, p - n, intType, n);
                    }
                case 0x6A: case 0x6C:
                    {
                        intAt += 2;
                        int intScale = bytInfo[intAt++];
                        int n = d[p++];
                        p += n;
                        if (n == 0) return null;
                        BigInteger bigValue = new BigInteger(d.Skip(p - n + 1).Take(n - 1).Concat(new byte[] { 0 }).ToArray());
                        decimal decValue = (decimal)bigValue / (decimal)BigInteger.Pow(10, intScale);
                        return d[p - n] == 1 ? decValue : -decValue;
                    }
                case 0x28:
                    {
                        int n = d[p++];
                        p += n;
                        return n == 0 ? null : (object)new DateTime(1, 1, 1).AddDays(d[p - 3] | d[p - 2] << 8 | d[p - 1] << 16);
                    }
                case 0x29: case 0x2A: case 0x2B:
                    {
                        int intScale = bytInfo[intAt++];
                        int n = d[p++];
                        p += n;
                        if (n == 0) return null;
                        int intTime = intType == 0x29 ? n : intType == 0x2A ? n - 3 : n - 5;
                        long lngTime = 0;
                        for (int i = intTime - 1; i >= 0; i--) lngTime = lngTime << 8 | d[p - n + i];
                        TimeSpan tsTime = TimeSpan.FromTicks(lngTime * (long)Math.Pow(10, 7 - intScale));
                        if (intType == 0x29) return tsTime;
                        int q = p - n + intTime;
                        return new DateTime(1, 1, 1).AddDays(d[q] | d[q + 1] << 8 | d[q + 2] << 16).Add(tsTime);
                    }
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                    {
                        int intMax = BitConverter.ToUInt16(bytInfo, intAt); intAt += 2;
                        bool blnText = intType != 0xA5 && intType != 0xAD;
                        if (blnText) intAt += 5;
                        byte[] bytValue;
                        if (intMax == 0xFFFF) bytValue = ReadPlp(d, ref p);
                        else
                        {
                            int n = BitConverter.ToUInt16(d, p); p += 2;
                            if (n == 0xFFFF) bytValue = null;
                            else { bytValue = d.Skip(p).Take(n).ToArray(); p += n; }
                        }
                        if (bytValue == null) return null;
                        if (!blnText) return bytValue;
                        return intType == 0xE7 || intType == 0xEF ? Encoding.Unicode.GetString(bytValue) : Encoding.Latin1.GetString(bytValue);
                    }
                case 0x23: case 0x63: case 0x22:
                    {
                        intAt += 4;
                        if (intType != 0x22) intAt += 5;
                        int n = BitConverter.ToInt32(d, p); p += 4;
                        if (n < 0) return null;
                        byte[] bytValue = d.Skip(p).Take(n).ToArray(); p += n;
                        return intType == 0x22 ? bytValue : intType == 0x63 ? Encoding.Unicode.GetString(bytValue) : (object)Encoding.Latin1.GetString(bytValue);
                    }
                case 0xF1:
                    {
                        // A typed xml parameter is refused; SQL Server accepts it.
                        if (bytInfo[intAt++] != 0) throw new NotSupportedException("typed xml");
                        byte[] bytValue = ReadPlp(d, ref p);
                        return bytValue == null ? null : Encoding.Unicode.GetString(bytValue);
                    }
                default: throw new NotSupportedException("Parameter type 0x" + intType.ToString("X2") + " is not supported by the stand-in.");
            }
        }

        static byte[] ReadPlp(byte[] d, ref int p)
        {
            ulong lngTotal = BitConverter.ToUInt64(d, p); p += 8;
            if (lngTotal == ulong.MaxValue) return null;
            List<byte> lstBytes = new List<byte>();
            while (true)
            {
                int n = BitConverter.ToInt32(d, p); p += 4;
                if (n == 0) break;
                lstBytes.AddRange(d.Skip(p).Take(n)); p += n;
            }
            return lstBytes.ToArray();
        }

        static object Fixed(byte[] d, int p, int intType, int n)
        {
            switch (intType)
            {
                case 0x26: return n == 1 ? d[p] : n == 2 ? BitConverter.ToInt16(d, p) : n == 4 ? BitConverter.ToInt32(d, p) : (object)BitConverter.ToInt64(d, p);
                case 0x68: return d[p] != 0;
                case 0x6D: return n == 4 ? BitConverter.ToSingle(d, p) : (object)BitConverter.ToDouble(d, p);
                case 0x6E: return n == 4 ? BitConverter.ToInt32(d, p) / 10000m : ((long)BitConverter.ToInt32(d, p) << 32 | BitConverter.ToUInt32(d, p + 4)) / 10000m;
                case 0x6F:
                    if (n == 4) return dtmBase.AddDays(BitConverter.ToUInt16(d, p)).AddMinutes(BitConverter.ToUInt16(d, p + 2));
                    return dtmBase.AddDays(BitConverter.ToInt32(d, p)).AddTicks((long)Math.Round(BitConverter.ToUInt32(d, p + 4) * (TimeSpan.TicksPerSecond / 300.0)));
                case 0x24: return new Guid(d.Skip(p).Take(16).ToArray());
            }
            return null;
        }

        // ----- result sets -----
        enum Kind { Int1, Int2, Int4, Int8, Bit, Flt4, Flt8, Dec, Date, Time, Str, Bin, Guid }

        /// <summary>The SQL Server names and types kept in the comments of the database's columns.</summary>
        Dictionary<(uint, int), string> Declared()
        {
            if (dicDeclared != null) return dicDeclared;
            dicDeclared = new Dictionary<(uint, int), string>();
            using NpgsqlCommand cmd = new NpgsqlCommand("SELECT objoid, objsubid, description FROM pg_description WHERE classoid = 'pg_class'::regclass AND objsubid > 0", cnPg);
            using NpgsqlDataReader rdr = cmd.ExecuteReader();
            while (rdr.Read()) dicDeclared[((uint)rdr.GetFieldValue<uint>(0), rdr.GetInt32(1))] = rdr.GetString(2);
            return dicDeclared;
        }

        /// <summary>One result set read whole, so that the connection is free before it is written.</summary>
        class ResultSet
        {
            public System.Collections.ObjectModel.ReadOnlyCollection<Npgsql.Schema.NpgsqlDbColumn> Schema;
            public Type[] Types;
            public List<object[]> Rows = new List<object[]>();
            public ResultSet(NpgsqlDataReader rdr)
            {
                Schema = rdr.GetColumnSchema();
                Types = Enumerable.Range(0, rdr.FieldCount).Select(rdr.GetFieldType)
                    .Select(t => t == typeof(DateOnly) ? typeof(DateTime) : t == typeof(TimeOnly) ? typeof(TimeSpan) : t).ToArray();
                while (rdr.Read())
                {
                    object[] objRow = new object[rdr.FieldCount];
                    for (int i = 0; i < objRow.Length; i++)
                    {
                        object objValue = rdr.IsDBNull(i) ? null : rdr.GetValue(i);
                        if (objValue is DateOnly d) objValue = d.ToDateTime(TimeOnly.MinValue);
                        if (objValue is TimeOnly t) objValue = t.ToTimeSpan();
                        objRow[i] = objValue;
                    }
                    Rows.Add(objRow);
                }
            }
        }

        void WriteResult(ResultSet rstData, PgStatement stmPg)
        {
            var lstSchema = rstData.Schema;
            int intCount = rstData.Types.Length;
            List<object[]> lstRows = rstData.Rows;
            bool blnDeclared = lstSchema.Any(c => c.TableOID != 0), blnReloaded = false;
            Kind[] enmKinds = new Kind[intCount];
            int[] intScales = new int[intCount];
            bool[] blnLong = new bool[intCount];
            tds.Byte(0x81);
            tds.UShort(intCount);
            for (int i = 0; i < intCount; i++)
            {
                var col = lstSchema[i];
                string strDeclared = null;
                if (blnDeclared && col.TableOID != 0 && col.ColumnAttributeNumber.HasValue)
                {
                    Declared().TryGetValue((col.TableOID, col.ColumnAttributeNumber.Value), out strDeclared);
                    if (strDeclared == null && !blnReloaded) { dicDeclared = null; blnReloaded = true; Declared().TryGetValue((col.TableOID, col.ColumnAttributeNumber.Value), out strDeclared); }
                }
                string[] strParts = (strDeclared ?? "").Split(':');
                string strType = strParts.Length > 1 ? strParts[1] : "";
                Type typ = rstData.Types[i];
                Kind k = typ == typeof(short) ? (strType == "bit" ? Kind.Bit : strType == "tinyint" ? Kind.Int1 : Kind.Int2)
                    : typ == typeof(int) ? Kind.Int4 : typ == typeof(long) ? Kind.Int8 : typ == typeof(bool) ? Kind.Bit
                    : typ == typeof(float) ? Kind.Flt4 : typ == typeof(double) ? Kind.Flt8 : typ == typeof(decimal) ? Kind.Dec
                    : typ == typeof(DateTime) ? Kind.Date : typ == typeof(TimeSpan) ? Kind.Time : typ == typeof(byte[]) ? Kind.Bin : typ == typeof(Guid) ? Kind.Guid : Kind.Str;
                enmKinds[i] = k;
                tds.Int(0);
                tds.UShort(0x0009);
                switch (k)
                {
                    case Kind.Int1: tds.Byte(0x26); tds.Byte(1); break;
                    case Kind.Int2: tds.Byte(0x26); tds.Byte(2); break;
                    case Kind.Int4: tds.Byte(0x26); tds.Byte(4); break;
                    case Kind.Int8: tds.Byte(0x26); tds.Byte(8); break;
                    case Kind.Bit: tds.Byte(0x68); tds.Byte(1); break;
                    case Kind.Flt4: tds.Byte(0x6D); tds.Byte(4); break;
                    case Kind.Flt8: tds.Byte(0x6D); tds.Byte(8); break;
                    case Kind.Date: tds.Byte(0x6F); tds.Byte(8); break;
                    // Every time column is described with scale 7, not the scale it was declared
                    // with.
                    case Kind.Time: tds.Byte(0x29); tds.Byte(7); break;
                    case Kind.Guid: tds.Byte(0x24); tds.Byte(16); break;
                    case Kind.Dec:
                        int intScale = col.NumericScale.HasValue && col.NumericScale.Value >= 0 && col.NumericScale.Value <= 28 && col.NumericPrecision.HasValue && col.NumericPrecision.Value > 0 ? col.NumericScale.Value : 0;
                        foreach (object[] r in lstRows) if (r[i] is decimal m) intScale = Math.Max(intScale, (decimal.GetBits(m)[3] >> 16) & 0xFF);
                        intScales[i] = intScale;
                        // Every decimal column goes out with precision 38 and the largest scale
                        // found among its values, not the column's declared precision and scale.
                        tds.Byte(0x6A); tds.Byte(17); tds.Byte(38); tds.Byte(intScale);
                        break;
                    case Kind.Str:
                        for (int r = 0; r < lstRows.Count; r++) if (lstRows[r][i] != null && !(lstRows[r][i] is string)) lstRows[r][i] = Convert.ToString(lstRows[r][i], CultureInfo.InvariantCulture);
                        blnLong[i] = lstRows.Any(r => r[i] is string s && s.Length > 4000);
                        // Every text column is sent as nvarchar(4000), or nvarchar(max) when a
                        // value is longer, with one fixed collation, even when it was declared
                        // varchar or char.
                        tds.Byte(0xE7); tds.UShort(blnLong[i] ? 0xFFFF : 8000); tds.Bytes(bytCollation);
                        break;
                    case Kind.Bin:
                        blnLong[i] = lstRows.Any(r => r[i] is byte[] b && b.Length > 8000);
                        tds.Byte(0xA5); tds.UShort(blnLong[i] ? 0xFFFF : 8000);
                        break;
                }
                string strColumn = col.ColumnName == "?column?" ? "" : col.ColumnName;
                if (stmPg.Names.TryGetValue(strColumn, out string strOriginal)) strColumn = strOriginal;
                else if (strParts.Length > 1 && strParts[0] != "") strColumn = strParts[0];
                tds.BVarChar(strColumn);
            }
            foreach (object[] objRow in lstRows)
            {
                tds.Byte(0xD1);
                for (int i = 0; i < intCount; i++) WriteValue(enmKinds[i], objRow[i], intScales[i], blnLong[i]);
            }
        }

        void WriteValue(Kind k, object v, int intScale, bool blnLong)
        {
            if (k == Kind.Str || k == Kind.Bin)
            {
                byte[] bytValue = v == null ? null : k == Kind.Str ? Encoding.Unicode.GetBytes((string)v) : (byte[])v;
                if (blnLong)
                {
                    if (bytValue == null) { tds.Long(-1); return; }
                    tds.Long(bytValue.Length);
                    if (bytValue.Length > 0) { tds.Int(bytValue.Length); tds.Bytes(bytValue); }
                    tds.Int(0);
                }
                else if (bytValue == null) tds.UShort(0xFFFF);
                else { tds.UShort(bytValue.Length); tds.Bytes(bytValue); }
                return;
            }
            if (v == null) { tds.Byte(0); return; }
            switch (k)
            {
                case Kind.Int1: tds.Byte(1); tds.Byte(Convert.ToByte(v)); break;
                case Kind.Int2: tds.Byte(2); tds.Bytes(BitConverter.GetBytes(Convert.ToInt16(v))); break;
                case Kind.Int4: tds.Byte(4); tds.Int(Convert.ToInt32(v)); break;
                case Kind.Int8: tds.Byte(8); tds.Long(Convert.ToInt64(v)); break;
                case Kind.Bit: tds.Byte(1); tds.Byte(v is bool b ? (b ? 1 : 0) : Convert.ToInt32(v) != 0 ? 1 : 0); break;
                case Kind.Flt4: tds.Byte(4); tds.Bytes(BitConverter.GetBytes(Convert.ToSingle(v))); break;
                case Kind.Flt8: tds.Byte(8); tds.Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); break;
                case Kind.Guid: tds.Byte(16); tds.Bytes(((Guid)v).ToByteArray()); break;
                case Kind.Time: tds.Byte(5); tds.Bytes(BitConverter.GetBytes(((TimeSpan)v).Ticks).Take(5).ToArray()); break;
                case Kind.Date:
                    {
                        DateTime dtm = (DateTime)v;
                        int intDays = (dtm.Date - dtmBase).Days;
                        long lngTicks = (long)Math.Round(dtm.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0));
                        // Rounding to 300ths of a second can reach a whole day. For example,
                        // 23:59:59.999 is 25,919,999.7 ticks and rounds to 25,920,000. This clamp
                        // keeps such a value on the same day, where SQL Server would round it to
                        // midnight of the next day.
                        if (lngTicks >= 25920000) lngTicks = 25919999;
                        tds.Byte(8); tds.Int(intDays); tds.Int((int)lngTicks);
                        break;
                    }
                case Kind.Dec:
                    {
                        decimal m = (decimal)v;
                        int[] intBits = decimal.GetBits(m);
                        int intOwn = (intBits[3] >> 16) & 0xFF;
                        BigInteger bigMantissa = new BigInteger((uint)intBits[0]) | new BigInteger((uint)intBits[1]) << 32 | new BigInteger((uint)intBits[2]) << 64;
                        bigMantissa *= BigInteger.Pow(10, intScale - intOwn);
                        byte[] bytMagnitude = new byte[16];
                        byte[] bytRaw = bigMantissa.ToByteArray();
                        Array.Copy(bytRaw, bytMagnitude, Math.Min(16, bytRaw.Length));
                        tds.Byte(17); tds.Byte(m < 0 ? 0 : 1); tds.Bytes(bytMagnitude);
                        break;
                    }
            }
        }
    }
}

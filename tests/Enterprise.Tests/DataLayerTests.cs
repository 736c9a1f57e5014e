/*
 * Exercises the SQLDBAccess data layer against a SQL Server database that DatabaseFixture creates
 * for each test class. It covers connection checks and their error numbers, DataAccess's start
 * from saved registry settings, queries, key numbering, transactions, structure-file updates,
 * data-server records, backup, export and download. The constructor copies the shared login into
 * the static BODBInfo and confirms a connection to the fixture database; the later static
 * BLDataAccess calls take no connection arguments, so they rely on that check. Errors are read
 * from each class's static objErr right after the call that set them. All tests of the class share
 * one database, so each creates tables under its own names.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using BasicTools.BLL;
using BasicTools.BOL;
using SQLDBAccess.BLL;
using SQLDBAccess.BOL;
using SQLDBAccess.DAL;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// SQLDBAccess (DADataAccess through BLDataAccess) against the SQL Server stand-in. The
    /// connection is static, so these run in the one "Database" collection.
    /// </summary>
    [Collection("Database")]
    public class DataLayerTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// Holds the per-class database; only its Name is used here, to connect and to build unique
        /// temporary file names.
        /// </summary>
        readonly DatabaseFixture fixDatabase;

        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one; a failed
        /// connection stops the test here, with the layer's own error message as the assertion
        /// text.
        /// </summary>
        public DataLayerTests(DatabaseFixture fixture)
        {
            fixDatabase = fixture;
            // BLDataAccess is given only a server and a database name, so the login has to be in
            // place in BODBInfo first.
            BODBInfo.UserName = Database.UserName;
            BODBInfo.Password = Database.Password;
            // Passes the host without a port, while the other connects in this file join host and
            // port with a comma.
            Assert.True(new BLDataAccess(Database.Server, fixDatabase.Name).CheckConnection(), BLDataAccess.objErr.ErrorMessage);
        }

        [Fact]
        public void ConnectsAndReportsWhichStepFailed()
        {
            // ActiveDatabase returns a descriptive text; only its database-name part is checked.
            Assert.Contains("Database Name : " + fixDatabase.Name, DADataAccess.ActiveDatabase());

            // No settings at all: the program's start shows this message and opens the settings.
            Assert.False(new BLDataAccess("", "").CheckConnection());
            // Blank server and database names give error number 1 and the message checked next.
            Assert.Equal(1, BLDataAccess.objErr.ErrorNumber);
            Assert.Equal("No server name specified.", BLDataAccess.objErr.ErrorMessage);

            // A host and port where no listener is expected; the failure is number 4, and the
            // message quotes the server string exactly as given.
            Assert.False(new BLDataAccess("127.0.0.1,1", fixDatabase.Name).CheckConnection());
            Assert.Equal(4, BLDataAccess.objErr.ErrorNumber);
            Assert.StartsWith("Can not connect to sepecifed server '127.0.0.1,1'.", BLDataAccess.objErr.ErrorMessage);

            // DataAccess reaches the same connection through EADataAccess.
            Assert.True(DataAccess.BLL.BLDataAccess.DataConnection(Database.Server, fixDatabase.Name));
            // DataAccess keeps its own error object, which reads 0 after this successful connect.
            Assert.Equal(0, DataAccess.BLL.BLDataAccess.objErr.ErrorNumber);
        }

        [Fact]
        public void DatabaseMenuStartsOutOfTestMode()
        {
            // DataAccess's start reads its settings, connects and opens the database tools; test mode
            // (every user a super user) is for the test machine alone. Under the test runner (no
            // entry assembly) Mono names the settings after the calling program, SQLDBAccess; they
            // are put back afterwards.
            string[] strNames = { "ServerName", "DatabaseName", "DatabaseUser", "DataPassword" };
            // The server is saved as host and port joined by a comma, a form SQL Server connection
            // strings accept.
            string[] strValues = { Database.Server + "," + Database.Port, fixDatabase.Name, Database.UserName, Database.Password };
            BLRegistry registry = new BLRegistry();
            // Records whether the key existed beforehand, so the cleanup removes it only when this
            // test created it.
            bool blnKept = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\SQLDBAccess") != null;
            // The current values are read before being overwritten, so the finally block can write
            // them back.
            string[] strKept = strNames.Select(strName => registry.GetRegistry("SQLDBAccess", strName)).ToArray();
            System.Windows.Forms.Timer tmrClose = new System.Windows.Forms.Timer { Interval = 500 };    // closes the database tools once shown
            string strShown = "";
            // A modal dialog runs its own message loop, so this Windows Forms timer still ticks
            // while the entry point waits; each tick closes every visible modal form and appends
            // its type name and a space to strShown.
            tmrClose.Tick += (sender, e) => System.Windows.Forms.Application.OpenForms.OfType<System.Windows.Forms.Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f => { strShown += f.GetType().Name + " "; f.Close(); });
            try
            {
                // Pairs each name in strNames with the value at the same index in strValues.
                for (int i = 0; i < strNames.Length; i++) registry.SaveRegistry("SQLDBAccess", strNames[i], strValues[i]);
                // Cleared first, so the check after the run shows that the start itself left test
                // mode off.
                BOGlobal.TestMode = false;
                // The entry point is invoked synchronously, so the timer must already be running
                // to close whatever window it opens.
                tmrClose.Start();
                // Runs the DataAccess program's Main through reflection on the test thread,
                // passing no arguments.
                typeof(DataAccess.BLL.BLDataAccess).Assembly.EntryPoint.Invoke(null, null);
                // Exactly one modal window, frmDatabaseTools, was shown and closed; the trailing
                // space comes from the tick handler's concatenation.
                Assert.Equal("frmDatabaseTools ", strShown);
                Assert.False(BOGlobal.TestMode);
            }
            finally
            {
                // Disposing stops the timer, so it cannot close forms during later tests.
                tmrClose.Dispose();
                for (int i = 0; i < strNames.Length; i++) registry.SaveRegistry("SQLDBAccess", strNames[i], strKept[i]);
                // DeleteSubKeyTree removes the key together with every value under it.
                if (!blnKept) Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("Software\\SQLDBAccess");
            }
        }

        [Fact]
        public void QueriesReturnRowsValuesAndTheirErrors()
        {
            // Two rows with rates 2.5 and 4 give the totals checked below.
            Assert.True(BLDataAccess.ExecuteNonQuery("CREATE TABLE MstrQueryTest (ItemNumber int, ItemName varchar(50), ItemRate float)"));
            Assert.True(BLDataAccess.ExecuteNonQuery("INSERT INTO MstrQueryTest (ItemNumber, ItemName, ItemRate) VALUES (1, 'Pen', 2.5)"));
            Assert.True(BLDataAccess.ExecuteNonQuery("INSERT INTO MstrQueryTest (ItemNumber, ItemName, ItemRate) VALUES (2, 'Ink', 4)"));

            DataTable dtbRows = BLDataAccess.ExecuteDataQuery("SELECT ItemNumber, ItemName FROM MstrQueryTest ORDER BY ItemNumber");
            Assert.Equal(2, dtbRows.Rows.Count);
            // ORDER BY makes row index 1 the item numbered 2.
            Assert.Equal("Ink", dtbRows.Rows[1]["ItemName"]);
            // 2.5 + 4 = 6.5.
            Assert.Equal(6.5, BLDataAccess.ExecuteScalarQuery("SELECT SUM(ItemRate) FROM MstrQueryTest"));
            // No row has ItemNumber above 5, so SQL's SUM yields NULL; ExecuteScalarQuery is
            // expected to return 0 for it.
            Assert.Equal(0, BLDataAccess.ExecuteScalarQuery("SELECT SUM(ItemRate) FROM MstrQueryTest WHERE ItemNumber > 5"));

            // A statement the server rejects returns false instead of throwing, and its message
            // starts with the fixed prefix checked next.
            Assert.False(BLDataAccess.ExecuteNonQuery("INSERT INTO MstrNoSuchTable VALUES (1)"));
            Assert.StartsWith("Execution Failed - ", BLDataAccess.objErr.ErrorMessage);
            // A failed data query returns null instead of a table and sets error number -1.
            Assert.Null(BLDataAccess.ExecuteDataQuery("SELECT * FROM MstrNoSuchTable"));
            Assert.Equal(-1, BLDataAccess.objErr.ErrorNumber);
        }

        [Fact]
        public void NextKeyNumberFollowsTheHighestKey()
        {
            Assert.True(BLDataAccess.ExecuteNonQuery("CREATE TABLE MstrKeyTest (KeyNumber int, KeyName varchar(20))"));
            // With no rows, the next key is 1.
            Assert.Equal(1, BLDataAccess.NextKeyNumber("MstrKeyTest", "KeyNumber"));
            Assert.True(BLDataAccess.ExecuteNonQuery("INSERT INTO MstrKeyTest (KeyNumber, KeyName) VALUES (7, 'Seven')"));
            Assert.True(BLDataAccess.ExecuteNonQuery("INSERT INTO MstrKeyTest (KeyNumber, KeyName) VALUES (3, 'Three')"));
            // Keys 7 and 3 give 8, the highest key plus one; it is not the row count plus one (3)
            // or the last inserted key plus one (4).
            Assert.Equal(8, BLDataAccess.NextKeyNumber("MstrKeyTest", "KeyNumber"));
        }

        [Fact]
        public void TransactionRollsBackOrCommits()
        {
            Assert.True(BLDataAccess.ExecuteNonQuery("CREATE TABLE TransTranTest (TranNumber int)"));

            // BeginTransaction and EndTransaction are static, so the ExecuteNonQuery between them
            // takes part in the transaction without being handed it.
            BLDataAccess.BeginTransaction();
            Assert.True(BLDataAccess.ExecuteNonQuery("INSERT INTO TransTranTest (TranNumber) VALUES (1)"));
            // Passing false rolls back, so the row holding 1 is gone and the count reads 0.
            BLDataAccess.EndTransaction(false);
            Assert.Equal(0, BLDataAccess.ExecuteScalarQuery("SELECT COUNT(*) FROM TransTranTest"));

            BLDataAccess.BeginTransaction();
            Assert.True(BLDataAccess.ExecuteNonQuery("INSERT INTO TransTranTest (TranNumber) VALUES (2)"));
            BLDataAccess.EndTransaction(true);
            // Only the committed row holding 2 remains; had the rolled-back 1 survived, the sum
            // would be 3.
            Assert.Equal(2, BLDataAccess.ExecuteScalarQuery("SELECT SUM(TranNumber) FROM TransTranTest"));
        }

        [Fact]
        public void UpdateDatabaseCreatesTablesAndAddsColumnsFromTheStructureFile()
        {
            // The unique fixture name in the file name keeps test classes with other databases
            // from sharing a file.
            string strFile = Path.Combine(Path.GetTempPath(), fixDatabase.Name + "_DBUpdate.xml");
            try
            {
                // The first structure lists two columns, so UpdateDatabase has to create the
                // table.
                WriteStructure(strFile, "MstrUpdateTest", "UpdateNumber:int:1", "UpdateName:varchar:40:2");
                Assert.True(BLDataAccess.UpdateDatabase(strFile));
                Assert.True(DADataAccess.CheckTableExists("MstrUpdateTest"));
                Assert.True(BLDataAccess.ExecuteNonQuery("INSERT INTO MstrUpdateTest (UpdateNumber, UpdateName) VALUES (1, 'One')"));
                // The third column is absent until the second structure file lists it.
                Assert.False(DADataAccess.CheckColumnExists("MstrUpdateTest", "UpdateRate"));

                // The same table with a third column at position 3; UpdateDatabase adds the
                // missing column to the existing table.
                WriteStructure(strFile, "MstrUpdateTest", "UpdateNumber:int:1", "UpdateName:varchar:40:2", "UpdateRate:float:3");
                Assert.True(BLDataAccess.UpdateDatabase(strFile));
                Assert.True(DADataAccess.CheckColumnExists("MstrUpdateTest", "UpdateRate"));
                // The row inserted before the column existed reads back as 0 for it through
                // ExecuteScalarQuery.
                Assert.Equal(0, BLDataAccess.ExecuteScalarQuery("SELECT UpdateRate FROM MstrUpdateTest WHERE UpdateNumber = 1"));

                // The structure file written from the database reads back with the new column.
                Assert.True(BLDataAccess.CreateTableStructure(strFile));
                // DataPrimary's reader loads the file that CreateTableStructure just wrote from
                // the database, one row per table column.
                DataTable dtbStruct = DataPrimary.BLL.BLDataPrimary.ReadTableStructure(strFile);
                DataRow[] drwRate = dtbStruct.Select("TABLE_NAME = 'MstrUpdateTest' AND COLUMN_NAME = 'UpdateRate'");
                Assert.Single(drwRate);
                // Position 3 from the structure spec comes back from the database's own column
                // order.
                Assert.Equal(3, drwRate[0]["ORDINAL_POSITION"]);
            }
            finally
            {
                File.Delete(strFile);
            }
        }

        [Fact]
        public void DataServersAreSavedEditedAndListedWhenActive()
        {
            // The table is created by hand, with all nine columns the server records use.
            Assert.True(BLDataAccess.ExecuteNonQuery("CREATE TABLE ConfigDataServer (ServerNumber int, ServerName varchar(250), ServerStatus tinyint, ServerCode varchar(250), ServerRemarks varchar(250), ServerLocation varchar(250), DatabaseName varchar(250), DataUserName varchar(250), UserPassword varchar(250))"));
            BLConfigDataServer blServer = new BLConfigDataServer();

            Assert.False(blServer.SaveDetails(new BOConfigDataServer { ServerName = "127.0.0.1", DatabaseName = "Shop" }));
            // This save differs from the accepted one below only in lacking remarks and status,
            // and it is refused with error number 3.
            Assert.Equal(3, BLConfigDataServer.objErr.ErrorNumber);

            Assert.True(blServer.SaveDetails(new BOConfigDataServer { ServerName = "127.0.0.1", DatabaseName = "Shop", ServerRemarks = "Shop's data", ServerStatus = 1 }));
            Assert.True(blServer.SaveDetails(new BOConfigDataServer { ServerName = "127.0.0.2", DatabaseName = "Old", ServerRemarks = "Old data", ServerStatus = 1 }));
            // Number 2 is expected to exist after two saves, and FindDetails marks the returned
            // object as being edited.
            BOConfigDataServer boOld = blServer.FindDetails(2);
            Assert.True(boOld.EditMode);
            boOld.ServerStatus = 0;
            // Saved in edit mode, the change updates the existing record, which is why two rows
            // are listed next and not three.
            Assert.True(blServer.SaveDetails(boOld));
            // SearchDetails lists the inactive server as well.
            Assert.Equal(2, blServer.SearchDetails().Rows.Count);

            string strFile = Path.Combine(Path.GetTempPath(), fixDatabase.Name + "_Servers.xml");
            try
            {
                // The XML list keeps only the server with status 1, so only the Shop server is
                // written; the apostrophe in its remarks must survive saving and reading back.
                Assert.True(blServer.CreateServerList(strFile));
                DataSet dsServers = new DataSet();
                dsServers.ReadXml(strFile);
                DataTable dtbServers = dsServers.Tables["Servers"];
                Assert.Equal(1, dtbServers.Rows.Count);
                Assert.Equal("Shop's data", dtbServers.Rows[0]["ServerRemarks"]);
            }
            finally
            {
                File.Delete(strFile);
            }
        }

        [Fact]
        public void BackupRefusesAnExistingFileAndReportsTheServersAnswer()
        {
            // Temp file names carry the fixture's unique database name.
            string strFile = Path.Combine(Path.GetTempPath(), fixDatabase.Name + ".bak");
            BODataBackup boBackup = new BODataBackup { ServerName = Database.Server, DatabaseName = fixDatabase.Name, BackupName = strFile };
            try
            {
                // An empty file is enough: the backup is refused as soon as the target path
                // exists.
                File.WriteAllText(strFile, "");
                Assert.False(boBackup.BackupDatabase());
                Assert.Equal("Backup name specified already exists", BODataBackup.objErr.ErrorMessage);

                // The stand-in takes no BACKUP DATABASE: the server's refusal comes back as the message.
                File.Delete(strFile);
                // With the file gone, the call fails for another reason, and the message carries
                // the same prefix as other execution failures.
                Assert.False(boBackup.BackupDatabase());
                Assert.StartsWith("Execution Failed - ", BODataBackup.objErr.ErrorMessage);
            }
            finally
            {
                // File.Delete does nothing for a missing file, so this cleanup works whichever
                // step failed.
                File.Delete(strFile);
            }
        }

        [Fact]
        public void ExportReplacesTheDestinationTablesRows()
        {
            // A separately named destination database, dropped in the finally block.
            string strDestination = Database.NewName("Export");
            Assert.True(BLDataAccess.ExecuteNonQuery("CREATE TABLE MstrExportTest (ExportNumber int, ExportName varchar(20), ExportLevel tinyint, ExportRate float, ExportDate datetime)"));
            Assert.True(BLDataAccess.ExecuteNonQuery("INSERT INTO MstrExportTest (ExportNumber, ExportName, ExportLevel, ExportRate, ExportDate) VALUES (1, 'Pen', 3, 2.5, '01/Apr/2024')"));
            // The second row carries NULLs and a tinyint of 200, which checks that nulls and byte
            // values above 127 arrive unchanged.
            Assert.True(BLDataAccess.ExecuteNonQuery("INSERT INTO MstrExportTest (ExportNumber, ExportName, ExportLevel, ExportRate, ExportDate) VALUES (2, NULL, 200, 4, NULL)"));
            using (SqlConnection cnDestination = new SqlConnection(Database.ConnectionString(strDestination)))
            {
                cnDestination.Open();
                // The destination table is made through plain SqlClient with the same layout, plus
                // an old row 9 that the export must remove.
                new SqlCommand("CREATE TABLE MstrExportTest (ExportNumber int, ExportName varchar(20), ExportLevel tinyint, ExportRate float, ExportDate datetime)", cnDestination).ExecuteNonQuery();
                new SqlCommand("INSERT INTO MstrExportTest (ExportNumber, ExportName) VALUES (9, 'Old')", cnDestination).ExecuteNonQuery();
            }
            try
            {
                // The export target is given as host and port, with the same login as the source.
                BODataServer boExport = new BODataServer { ServerName = Database.Server + "," + Database.Port, DatabaseName = strDestination, UserName = Database.UserName, Password = Database.Password };
                Assert.True(BLDataAccess.ExportDatabaseTableData(boExport, "MstrExportTest"), BLDataAccess.objErr.ErrorMessage);
                DataTable dtbCopied = new DataTable();
                using (SqlConnection cnDestination = new SqlConnection(Database.ConnectionString(strDestination)))
                    new SqlDataAdapter("SELECT * FROM MstrExportTest ORDER BY ExportNumber", cnDestination).Fill(dtbCopied);
                // Two rows, not three: old row 9 was replaced and not kept alongside the copies.
                Assert.Equal(2, dtbCopied.Rows.Count);
                // ItemArray holds CLR types: tinyint arrives as byte, float as double and datetime
                // as DateTime, so the expected values are cast to match.
                Assert.Equal(new object[] { 1, "Pen", (byte)3, 2.5, new DateTime(2024, 4, 1) }, dtbCopied.Rows[0].ItemArray);
                // NULLs come back as DBNull.Value, and the rate 4 is compared as 4.0 because the
                // column is float.
                Assert.Equal(new object[] { 2, DBNull.Value, (byte)200, 4.0, DBNull.Value }, dtbCopied.Rows[1].ItemArray);
            }
            finally
            {
                Database.Drop(strDestination);
            }
        }

        [Fact]
        public void DownloadWritesEachTableOnceADay()
        {
            // The path is given with a trailing backslash, as DownloadPath receives it.
            string strPath = Path.Combine(Path.GetTempPath(), fixDatabase.Name + "_Download") + "\\";
            Directory.CreateDirectory(strPath);
            try
            {
                Assert.True(BLDataAccess.ExecuteNonQuery("CREATE TABLE MstrDownTest (DownNumber int, DownName varchar(20))"));
                Assert.True(BLDataAccess.ExecuteNonQuery("INSERT INTO MstrDownTest (DownNumber, DownName) VALUES (5, 'Five')"));
                // The host is given without a port, as in the constructor's check.
                BODataDownload boDownload = new BODataDownload { ServerName = Database.Server, DatabaseName = fixDatabase.Name, DownloadPath = strPath };

                Assert.True(BLDataAccess.DownloadDatabase(boDownload), BLDataAccess.objErr.ErrorMessage);
                DataSet dsDown = new DataSet();
                // Each table lands in a file named after it, inside a folder named XML plus
                // today's date in yyyyMMdd form, under a folder named after the database.
                dsDown.ReadXml(Path.Combine(strPath, fixDatabase.Name, "XML" + DateTime.Now.ToString("yyyyMMdd"), "MstrDownTest.xml"));
                Assert.Equal("Five", dsDown.Tables[0].Rows[0]["DownName"]);

                // A second run on the same day is refused, with a message containing "already
                // exists".
                Assert.False(BLDataAccess.DownloadDatabase(boDownload));
                Assert.Contains("already exists", BLDataAccess.objErr.ErrorMessage);
            }
            finally
            {
                // The recursive delete removes the database and dated folders the download
                // created.
                Directory.Delete(strPath, true);
            }
        }

        /// <summary>Columns as name:type[:length]:position, in the layout CreateTableStructure writes.</summary>
        static void WriteStructure(string strFile, string strTable, params string[] strColumns)
        {
            // Every column is added untyped, so all values are held as strings.
            DataTable dtbStruct = new DataTable("Columns");
            foreach (string strName in new[] { "TABLE_NAME", "COLUMN_NAME", "ORDINAL_POSITION", "DATA_TYPE", "CHARACTER_MAXIMUM_LENGTH" })
                dtbStruct.Columns.Add(strName);
            // Each column spec becomes one row of the structure table.
            foreach (string strColumn in strColumns)
            {
                string[] strPart = strColumn.Split(':');
                // The last part is always the position, and only a four-part spec carries a
                // length: "UpdateName:varchar:40:2" gives type varchar, length 40 and position 2,
                // while "UpdateNumber:int:1" gives int, no length and position 1.
                dtbStruct.Rows.Add(strTable, strPart[0], strPart[strPart.Length - 1], strPart[1], strPart.Length == 4 ? strPart[2] : null);
            }
            // Writes the table's rows as XML to the file that is later handed to UpdateDatabase.
            dtbStruct.WriteXml(strFile);
        }
    }
}

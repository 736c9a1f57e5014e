/*
 * Drives the report screens through a report logic class that fixes the layout, lookup list and
 * rows, then checks what the screens show, filter and export. OpenReport shows the general report
 * screen and runs a timer that closes every other visible form, so dialogs raised by the screen
 * never hold the test. Clicks, edits and key presses reach the screens by invoking their private
 * handlers through reflection. A derived logic class adds a report-type list with defaults for the
 * split and master screens. A second class saves, finds, replaces and deletes images through
 * BLImageStream against a table its constructor creates, after the save's validation messages are
 * checked in order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BasicTools.BOL;
using ClosedXML.Excel;
using TransTools.BLL;
using TransTools.BOL;
using TransTools.UIL;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The general report screen as a module opens it: its report logic gives the layout and rows,
    /// the grid totals the marked columns, the filter row narrows rows and totals, and the Excel
    /// command writes the grid to an .xlsx file. Shares its collection with the other TransTools
    /// screens so that no two of them build forms at once.
    /// </summary>
    [Collection("TransToolsScreens")]
    public class TransToolsReportTests
    {
        /// <summary>
        /// Overrides of BLReportGeneral that return fixed data, so every figure the tests expect
        /// can be traced from the rows below.
        /// </summary>
        internal class BLLedgerReport : BLReportGeneral
        {
            /// <summary>
            /// Null until the screen calls ShowReport; the tests read it afterwards to see the
            /// caption, stop date and key number the screen filled in.
            /// </summary>
            public BOReportBasic boAsked;

            /// <summary>
            /// The first test expects the screen to turn this name into the caption LEDGER SUMMARY
            /// and to pass the stop date through unchanged.
            /// </summary>
            public override bool ReportInitialize(BOReportBasic boRptBasic)
            {
                boRptBasic.ReportName = "Ledger Summary";
                boRptBasic.ReportStartDate = new DateTime(2024, 4, 1);
                boRptBasic.ReportStopDate = new DateTime(2025, 3, 31);
                return true;
            }

            public override BOColumnSettings ColumnSettings(int intReport)
            {
                // Each row gives field, order, header, width and three flags; only
                // TransactionAmount sets the flags, and it is the only column the tests find
                // totalled.
                string[,] strColumns = {
                    { "SlNumber", "1", "SlNo", "50", "", "", "" },
                    { "LedgerName", "2", "Ledger", "200", "", "", "" },
                    { "TransactionAmount", "3", "Amount", "100", "1", "1", "1" } };
                return new BOColumnSettings { grdColsReport = CreateReportColumns(strColumns, 3), TotalCaption = 1 };
            }

            // The ledgers as the database lists them: LedgerNumber is an int column.
            public override DataTable ReportDataLookup(int intReport, long lngTypeNumber)
            {
                // Number 3 is the row the search test picks by typing the start of its name, and
                // it expects 3 back as ReportKeyNumber.
                DataTable dtbl = new DataTable();
                dtbl.Columns.Add("NumberColumn", typeof(int));
                dtbl.Columns.Add("NameColumn");
                dtbl.Rows.Add(1, "Advance Amount");
                dtbl.Rows.Add(2, "Cash");
                dtbl.Rows.Add(3, "Ravi Kumar");
                return dtbl;
            }

            public override DataTable ShowReport(BOReportBasic boRptBasic)
            {
                // The request is kept, and the same three rows come back whatever is asked, so the
                // totals are fixed: 1250.5 + 300 + 49.5 = 1600.00, or 300.00 once the filter
                // leaves only Bank.
                boAsked = boRptBasic;
                DataTable dtbl = new DataTable();
                dtbl.Columns.Add("SlNumber", typeof(int));
                dtbl.Columns.Add("LedgerName");
                dtbl.Columns.Add("TransactionAmount", typeof(double));
                dtbl.Rows.Add(1, "Cash", 1250.5);
                dtbl.Rows.Add(2, "Bank", 300);
                dtbl.Rows.Add(3, "Capital", 49.5);
                return dtbl;
            }
        }

        /// <summary>
        /// Opens the screen and shows the report; any dialog opened over it (the save dialog, which
        /// is so cancelled, and the messages) is closed, so no test waits on one.
        /// </summary>
        static frmGeneralReports OpenReport(BLLedgerReport blReport, List<string> lstDialogs = null)
        {
            // Every test that builds a report screen sets the global user type before the form is
            // created.
            BOGlobal.UserTypeNumber = 1;
            frmGeneralReports frmReport = new frmGeneralReports { ReportNumber = 7, blReport = blReport };
            Timer tmrClose = new Timer { Interval = 300 };
            // Every 300 ms each visible form other than the report is closed and its title
            // recorded when a list is given; this cancels the save dialog and dismisses message
            // boxes.
            tmrClose.Tick += (sender, e) => Application.OpenForms.OfType<Form>().Where(f => f != frmReport && f.Visible).ToList().ForEach(f => { if (lstDialogs != null) lstDialogs.Add(f.Text); f.Close(); });
            // Disposing the report disposes the timer, so it stops closing forms once the test's
            // using block ends.
            frmReport.Disposed += (sender, e) => tmrClose.Dispose();
            tmrClose.Start();
            frmReport.Show();
            frmReport.ShowReport();
            return frmReport;
        }

        static UserControls.UIL.ReportGridControl Grid(Form frmReport)
        {
            // Searches nested controls by name; index 0 throws if the grid is renamed.
            return (UserControls.UIL.ReportGridControl)frmReport.Controls.Find("egcReport", true)[0];
        }

        [Fact]
        public void ReportRowsAndTotalsAreExportedToExcel()
        {
            BLLedgerReport blReport = new BLLedgerReport();
            string strFile = AppDomain.CurrentDomain.BaseDirectory + "output_ Ledger Summary.xlsx";
            // Removed first so a file left by an earlier run cannot satisfy the workbook checks.
            File.Delete(strFile);
            List<string> lstDialogs = new List<string>();
            using (frmGeneralReports frmReport = OpenReport(blReport, lstDialogs))
            {
                Assert.Equal("LEDGER SUMMARY", blReport.boAsked.ReportCaption);
                Assert.Equal(new DateTime(2025, 3, 31), blReport.boAsked.ReportStopDate.Date);
                // Column index 2 is the amount; its total, 1600, is shown with two decimals in the
                // totals grid's header.
                Assert.Equal("1600.00", Grid(frmReport).dgvTotal.Columns[2].HeaderText);
                // With the save dialog cancelled the file goes beside the program.
                typeof(frmGeneralReports).GetMethod("tsmItemExcel_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(frmReport, new object[] { null, EventArgs.Empty });
            }
            // The stand-in's workbook objects are released without a "ReleaseObject" message.
            Assert.Equal("Export Date", lstDialogs.Last());
            // The recorded titles show that the export ended with its date message and raised no
            // release error.
            Assert.DoesNotContain("ReleaseObject", lstDialogs);
            using (XLWorkbook xlBook = new XLWorkbook(strFile))
            {
                IXLWorksheet xlSheet = xlBook.Worksheet(1);
                // Row 1 holds the headers and data starts at row 2, so row 3 column 3 is Bank's
                // 300.
                Assert.Equal("Ledger", xlSheet.Cell(1, 2).GetString());
                Assert.Equal("Cash", xlSheet.Cell(2, 2).GetString());
                Assert.Equal(300, xlSheet.Cell(3, 3).GetDouble());
                Assert.Equal("Capital", xlSheet.Cell(4, 2).GetString());
                // The totals line follows the grid's rows (under Mono the grid's empty new row too).
                Assert.Equal("Total", xlSheet.LastRowUsed().Cell(2).GetString());
                // The total is read as text, so its two-decimal format is part of the check.
                Assert.Equal("1600.00", xlSheet.LastRowUsed().Cell(3).GetString());
            }
            File.Delete(strFile);
        }

        [Fact]
        public void FilterRowNarrowsRowsAndTotals()
        {
            using (frmGeneralReports frmReport = OpenReport(new BLLedgerReport()))
            {
                UserControls.UIL.ReportGridControl egcReport = Grid(frmReport);
                DataGridView dgvHeader = (DataGridView)egcReport.Controls.Find("dgvHeader", true)[0];
                // Typing 300 in the amount filter cell and then running the end-edit handler
                // narrows the rows to Bank and its total to 300.00.
                dgvHeader.Rows[0].Cells[2].Value = "300";
                typeof(UserControls.UIL.ReportGridControl).GetMethod("dgvHeader_CellEndEdit", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(egcReport, new object[] { dgvHeader, new DataGridViewCellEventArgs(2, 0) });
                Assert.Equal("Bank", ((DataTable)egcReport.dgcMain.DataSource).Rows.Cast<DataRow>().Single()["LedgerName"]);
                Assert.Equal("300.00", egcReport.dgvTotal.Columns[2].HeaderText);
                // A text column keeps the names that begin with what is typed.
                dgvHeader.Rows[0].Cells[2].Value = "";
                // Cash and Capital start with the typed text, giving two rows.
                dgvHeader.Rows[0].Cells[1].Value = "Ca";
                typeof(UserControls.UIL.ReportGridControl).GetMethod("dgvHeader_CellEndEdit", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(egcReport, new object[] { dgvHeader, new DataGridViewCellEventArgs(1, 0) });
                Assert.All(((DataTable)egcReport.dgcMain.DataSource).Rows.Cast<DataRow>(), drw => Assert.StartsWith("Ca", (string)drw["LedgerName"]));
                Assert.Equal(2, ((DataTable)egcReport.dgcMain.DataSource).Rows.Count);
            }
        }

        [Fact]
        public void LedgerPickedWithTheSearchButtonStaysSelectedAndIsReported()
        {
            BLLedgerReport blReport = new BLLedgerReport();
            BOGlobal.UserTypeNumber = 1;
            using (frmGeneralReports frmReport = new frmGeneralReports { ReportNumber = 7, blReport = blReport })
            {
                frmReport.Show();
                // In the search popup "Ravi" is typed and its row picked, as Enter picks it.
                Timer tmrPick = new Timer { Interval = 200 };
                // The tick runs while SearchDetails is in progress, waits for a visible search
                // popup, then stops itself so it types and selects only once.
                tmrPick.Tick += (sender, e) =>
                {
                    BasicTools.UIL.frmSearchPopup frmSearch = Application.OpenForms.OfType<BasicTools.UIL.frmSearchPopup>().FirstOrDefault(f => f.Visible);
                    if (frmSearch == null) return;
                    tmrPick.Stop();
                    frmSearch.Controls.Find("txtSearch", true)[0].Text = "Ravi";
                    // SelectRow is invoked as the Enter key would pick the highlighted row.
                    typeof(BasicTools.UIL.frmSearchPopup).GetMethod("SelectRow", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(frmSearch, null);
                };
                tmrPick.Start();
                frmReport.SearchDetails();
                tmrPick.Dispose();
                // The report is run after the pick so that boAsked shows the key the screen passes
                // on.
                frmReport.ShowReport();
                Assert.Equal("Ravi Kumar", frmReport.Controls.Find("cboReportDataLookup", true)[0].Text);
                Assert.Equal(3, blReport.boAsked.ReportKeyNumber);
            }
        }

        /// <summary>The ledger report with a type list whose default is Sales, and a default ledger.</summary>
        class BLTypedLedgerReport : BLLedgerReport
        {
            public override DataTable ReportTypeLookup(int intReport)
            {
                // The defaults are set while the list is built: type 102 shows as Sales and data 2
                // as Cash when the screen opens.
                DefaultTypeValue = 102;
                DefaultDataValue = 2;
                DataTable dtbl = new DataTable();
                dtbl.Columns.Add("NumberColumn", typeof(int));
                dtbl.Columns.Add("NameColumn");
                dtbl.Rows.Add(101, "Purchase");
                dtbl.Rows.Add(102, "Sales");
                return dtbl;
            }
        }

        /// <summary>
        /// The split and master report screens: Escape in the report type box puts back the
        /// report's default type after another type was picked.
        /// </summary>
        [Fact]
        public void EscapeInTheReportTypeBoxRestoresTheDefaultType()
        {
            BOGlobal.UserTypeNumber = 1;
            // The same check runs on two screens, each disposed by its own using block.
            foreach (Form frmReport in new Form[] { new frmGeneralSplitReports { ReportNumber = 7, blReport = new BLTypedLedgerReport() }, new frmMasterReports { ReportNumber = 7, blReport = new BLTypedLedgerReport() } })
            {
                using (frmReport)
                {
                    // Closes any dialog raised meanwhile; disposed before the final check so it
                    // cannot touch later forms.
                    Timer tmrClose = new Timer { Interval = 300 };
                    tmrClose.Tick += (sender, e) => Application.OpenForms.OfType<Form>().Where(f => f != frmReport && f.Visible).ToList().ForEach(f => f.Close());
                    tmrClose.Start();
                    frmReport.Show();
                    ComboBox cboType = (ComboBox)frmReport.Controls.Find("cboReportTypeLookup", true)[0];
                    Assert.Equal("Sales", cboType.Text);
                    // Picking 101 shows Purchase; the Escape handler is then expected to put back
                    // the default 102, Sales.
                    cboType.SelectedValue = 101;
                    Assert.Equal("Purchase", cboType.Text);
                    frmReport.GetType().GetMethod("cboReportTypeLookup_KeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(frmReport, new object[] { cboType, new KeyEventArgs(Keys.Escape) });
                    tmrClose.Dispose();
                    Assert.Equal("Sales", cboType.Text);
                }
            }
        }

        [Fact]
        public void ImageSaveChecksImageTypeKeyAndDescriptionInTurn()
        {
            BLImageStream blImage = new BLImageStream();
            // Type 0 with no image: the first failure is the missing image.
            BOImageTransaction boImage = new BOImageTransaction(0);
            Assert.False(blImage.SaveDetails(boImage));
            Assert.Equal("Please select the image", BLImageStream.objErr.ErrorMessage);
            // With an image present the next message concerns the type, so the checks run image,
            // type, key, description in turn.
            boImage.ImageObject = new Bitmap(4, 4);
            Assert.False(blImage.SaveDetails(boImage));
            Assert.Equal("Transaction Type NOT specified", BLImageStream.objErr.ErrorMessage);
            // Type 17 and an image but no key reach the key check; StartsWith allows text after
            // the message.
            boImage = new BOImageTransaction(17) { ImageObject = new Bitmap(4, 4) };
            Assert.False(blImage.SaveDetails(boImage));
            Assert.StartsWith("Transaction Key NOT specified", BLImageStream.objErr.ErrorMessage);
            // With a key set, only the blank description remains to fail.
            boImage.StreamKeyNumber = 25;
            Assert.False(blImage.SaveDetails(boImage));
            Assert.Equal("Image description can not be blank", BLImageStream.objErr.ErrorMessage);
        }
    }

    /// <summary>
    /// A member's images on the SQL Server stand-in, through BLImageStream as the member images
    /// screen calls it.
    /// </summary>
    [Collection("Database")]
    public class TransToolsImageTests : IClassFixture<DatabaseFixture>
    {
        public TransToolsImageTests(DatabaseFixture fixture)
        {
            BODBInfo.UserName = Database.UserName;
            BODBInfo.Password = Database.Password;
            // Connects through DataAccess's own BLDataAccess before the table BLImageStream writes
            // to is created.
            Assert.True(DataAccess.BLL.BLDataAccess.DataConnection(Database.Server, fixture.Name));
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("CREATE TABLE ImageTransaction (TransTypeNumber int, TransKeyNumber int, TransSerialNumber int, ImageDescription varchar(250), ImageStreamValue image)");
        }

        /// <summary>
        /// A small filled bitmap, saved as PNG and loaded back from a fresh stream that stays open
        /// for the image's use, so pixel colours can be compared after a database round trip.
        /// </summary>
        static Image Picture(Color clrFill)
        {
            Bitmap bmpPicture = new Bitmap(6, 4);
            using (Graphics grpFill = Graphics.FromImage(bmpPicture)) grpFill.Clear(clrFill);
            using (MemoryStream msPng = new MemoryStream())
            {
                bmpPicture.Save(msPng, System.Drawing.Imaging.ImageFormat.Png);
                return Image.FromStream(new MemoryStream(msPng.ToArray()));
            }
        }

        [Fact]
        public void MemberImagesAreNumberedFoundReplacedAndDeleted()
        {
            BLImageStream blImage = new BLImageStream();
            // Two images for key 25 and one for key 26 under type 17.
            Assert.True(blImage.SaveDetails(new BOImageTransaction(17) { StreamKeyNumber = 25, ImageDescription = "Front", ImageObject = Picture(Color.Red) }), BLImageStream.objErr.ErrorMessage);
            Assert.True(blImage.SaveDetails(new BOImageTransaction(17) { StreamKeyNumber = 25, ImageDescription = "Side", ImageObject = Picture(Color.Blue) }));
            Assert.True(blImage.SaveDetails(new BOImageTransaction(17) { StreamKeyNumber = 26, ImageDescription = "Other", ImageObject = Picture(Color.Green) }));

            DataTable dtbImages = blImage.SearchDetails(new BOImageTransaction(17) { StreamKeyNumber = 25 });
            // Only key 25's images come back, in save order, with serial numbers counting within
            // the key: Side is 2.
            Assert.Equal(new[] { "Front", "Side" }, dtbImages.Rows.Cast<DataRow>().Select(r => r["NameColumn"].ToString()));
            Assert.Equal(2, Convert.ToInt32(dtbImages.Rows[1]["NumberColumn"]));

            // Finding by type, key and serial marks the object for edit, so the next save replaces
            // the row rather than adding one.
            BOImageTransaction boFound = blImage.FindDetails(new BOImageTransaction(17) { StreamKeyNumber = 25, SerialNumber = 2 });
            Assert.True(boFound.EditMode);
            Assert.Equal("Side", boFound.ImageDescription);
            // Pixel (1, 1) checks that the image bytes survived storage, not just the description.
            Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)boFound.ImageObject).GetPixel(1, 1).ToArgb());

            boFound.ImageDescription = "Side, new";
            boFound.ImageObject = Picture(Color.Yellow);
            Assert.True(blImage.SaveDetails(boFound), BLImageStream.objErr.ErrorMessage);
            BOImageTransaction boAgain = blImage.FindDetails(new BOImageTransaction(17) { StreamKeyNumber = 25, SerialNumber = 2 });
            Assert.Equal("Side, new", boAgain.ImageDescription);
            Assert.Equal(Color.Yellow.ToArgb(), ((Bitmap)boAgain.ImageObject).GetPixel(1, 1).ToArgb());

            // After deleting serial 2, finding it reports the missing image, and key 25 keeps only
            // Front.
            Assert.True(blImage.DeleteDetails(boAgain));
            blImage.FindDetails(new BOImageTransaction(17) { StreamKeyNumber = 25, SerialNumber = 2 });
            Assert.Equal("Image not found", BLImageStream.objErr.ErrorMessage);
            Assert.Single(blImage.SearchDetails(new BOImageTransaction(17) { StreamKeyNumber = 25 }).Rows);
        }
    }
}

/*
 * Imports master data, opening balances and transactions from an Excel sheet or a FoxPro data file
 * into the inventory database, in four steps: select a type, open a file, validate, save. Choosing
 * a type makes ColumnSettings pick one of the Column* layouts for the grid, and btnOpen_Click
 * reads the file and binds it to egcReport. btnValidate_Click sends the work to a Read* method,
 * which either stages the grid rows through one of the form-level import objects and runs their
 * validation, or looks up item and ledger numbers into hidden grid columns. Save is enabled only
 * by a passing validation or correction, and btnSave_Click sends the work to a Save* method that
 * writes the real masters. Editing a cell disables Save again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using BasicTools.BLL;
using BasicTools.BOL;
using FileAccess.BLL;
using FileAccess.BOL;
using TransTools.BLL;
using TransTools.BOL;
using MasterTools.BLL;
using MasterTools.BOL;
using Inventory.BLL;
using Inventory.BOL;
using Accounts.BLL;
using Accounts.BOL;
using GeneralTools.BLL;
using GeneralTools.BOL;
using UserControls.UIL;
using Inventory.UIL;
using GeneralTools.UIL;
using System.Collections.Generic;
using System.Linq;

using Application = Microsoft.Office.Interop.Excel.Application;
using Workbook = Microsoft.Office.Interop.Excel.Workbook;
using Worksheet = Microsoft.Office.Interop.Excel.Worksheet;
using BOColumnSettings = TransTools.BOL.BOColumnSettings;
using BOMstrAreaCodes = GeneralTools.BOL.BOMstrAreaCodes;
using frmRichTextEditor = TransTools.UIL.frmRichTextEditor;

namespace Inventory.UIL
{
    public partial class frmReadExcel : Form
    {
        /// <summary>
        /// Gets or sets the type of data being imported.
        /// </summary>
        public FileAccess.BOL.eFileTypes DataFileType { get; set; }

        // Inventory stuff
        BLHSNCodeExcel blImpHsn = new BLHSNCodeExcel();
        /// <summary>
        /// These import objects are created once with the form, and the same instances serve the
        /// Read* methods during Validate, the Save* methods, btnCorrect_Click and btnDelete_Click.
        /// Whatever state SaveDetails and SaveValidation leave in them is therefore what the later
        /// Save and Correct calls see, as long as the form stays open.
        /// </summary>
        BLAreaCodeExcel blImpArea = new BLAreaCodeExcel();
        /// <summary>
        /// Used only by ReadAccTransaction, which hands it the grid's bound table for the AccTrans
        /// and EPOSTransaction types.
        /// </summary>
        BLAccTransExcel blAccTrans = new BLAccTransExcel();
        BLItemMasterExcel blImpItem = new BLItemMasterExcel();
        /// <summary>
        /// Serves two paths: SaveStockOpening writes the year's opening stock through
        /// SaveYearOpening, and btnDelete_Click wipes all opening stock through
        /// DeleteEntireOpeningStock.
        /// </summary>
        BLMstrItemOpening blItmStock = new BLMstrItemOpening();
        BLLedgerMasterExcel blImpLedger = new BLLedgerMasterExcel();
        /// <summary>
        /// Used by ReadExcelTransaction to stage sales transactions and their item details.
        /// SaveFoxproTransaction creates its own BLFoxproTransactions object and does not use this
        /// field.
        /// </summary>
        BLFoxproTransactions blFoxTrans = new BLFoxproTransactions();

        /// <summary>
        /// InitializeComponent does not create tsLblExcel or tsPbrExcel. Load, FormClosing,
        /// btnCorrect_Click and every progress loop work only once those two public fields hold
        /// objects before the form loads. If they are left null, each access throws and ends up in
        /// that method's catch.
        /// </summary>
        public frmReadExcel()
        {
            InitializeComponent();
        }

        #region "Methods"
        /// <summary>
        /// Clear runs first, so the type list is bound and the last file name restored before focus
        /// moves to the type combo. Only the FoxPro mode changes the file caption; Excel mode keeps
        /// the designer's "Excel File". An exception here, a null status label included, is shown
        /// in a message box and the form still opens.
        /// </summary>
        private void frmReadExcel_Load(object sender, EventArgs e)
        {
            try
            {
                Clear();
                cboTableType.Focus();
                if (DataFileType == FileAccess.BOL.eFileTypes.FoxPro)
                {
                    lblFileType.Text = "Data File";
                }
                // This warning matches ReadItemMaster, which creates Unit and HSN masters only
                // when CheckUnitExisting or CheckHSNExisting report that none exist yet.
                tsLblExcel.Text = "Warning: If Unit and HSN master already exists, then importing items will maps to that master values";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Binds the type combo to a table built from the enum that matches DataFileType. The
        /// designer sets DisplayMember to NameColumn and ValueMember to NumberColumn, so every
        /// later read of cboTableType.SelectedValue gives that enum's number. A DataFileType that
        /// is neither Excel nor FoxPro leaves the combo's source as it was.
        /// </summary>
        public void Clear()
        {
            try
            {
                if (DataFileType == FileAccess.BOL.eFileTypes.Excel)
                {
                    cboTableType.DataSource = MasterTools.BLL.BLMaster.EnumToDataTable(typeof(eImpDataExcel));
                }
                else if (DataFileType == FileAccess.BOL.eFileTypes.FoxPro)
                {
                    cboTableType.DataSource = MasterTools.BLL.BLMaster.EnumToDataTable(typeof(eImpDataFoxpro));
                }
                // Restores the path that btnOpen_Click saves under the registry key ExcelFileName,
                // so the file last opened comes back each time the form is cleared or loaded.
                txtFileName.Text = new BasicTools.BLL.BLRegistry().GetRegistry(ProductName, "ExcelFileName");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Validate path for item masters. Each grid row is copied by column name into a
        /// BOItemMasterExcel, rows with a name are staged through blImpItem.SaveDetails, and the
        /// lookup masters are built. SaveValidation then runs with the HSN duplication option. Its
        /// result decides whether Save or Correct gets enabled.
        /// </summary>
        private void ReadItemMaster()
        {
            int rowscount = 0;
            int slno = 1;
            bool blnValid = false;
            DataTable dtRawMaterial = new DataTable();
            BOItemMasterExcel bo = new BOItemMasterExcel();
            List<BOItemMasterExcel> boItems = new List<BOItemMasterExcel>();

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The grid row count sets the progress bar's range. Every row, kept or dropped,
                // advances the bar by one, so it reaches its maximum exactly when the loop ends.
                rowscount = egcReport.dgcMain.Rows.Count;

                tsPbrExcel.Visible = true;
                tsPbrExcel.Minimum = 0;
                tsPbrExcel.Maximum = rowscount;
                tsPbrExcel.Value = 0;

                for (int rowno = 0; rowno < rowscount; rowno++)
                {
                    bo = new BOItemMasterExcel();
                    // Cells are fetched by the column names defined in ColumnItemMaster, so the
                    // grid must have a column of each name. If one is missing, the lookup fails
                    // with an exception and the catch below ends the whole validation with its
                    // message.
                    bo.SlNumber = BasicTools.BLL.BLCommon.UnboxInteger(egcReport.dgcMain["SlNumber", rowno].Value);
                    bo.ItemCode = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["ItemCode", rowno].Value, 250);
                    bo.ItemName = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["ItemName", rowno].Value, 250);
                    bo.Unit = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["Unit", rowno].Value, 250);
                    bo.MRP = BasicTools.BLL.BLCommon.UnboxDouble(egcReport.dgcMain["MRP", rowno].Value);
                    bo.Price = BasicTools.BLL.BLCommon.UnboxDouble(egcReport.dgcMain["Price", rowno].Value);
                    bo.Cost = BasicTools.BLL.BLCommon.UnboxDouble(egcReport.dgcMain["Cost", rowno].Value);
                    bo.Tax = BasicTools.BLL.BLCommon.UnboxDouble(egcReport.dgcMain["Tax", rowno].Value);
                    bo.Cess = BasicTools.BLL.BLCommon.UnboxDouble(egcReport.dgcMain["Cess", rowno].Value);
                    bo.Stock = BasicTools.BLL.BLCommon.UnboxDouble(egcReport.dgcMain["Stock", rowno].Value);
                    bo.Category = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["Category", rowno].Value, 250);
                    bo.Price2 = BasicTools.BLL.BLCommon.UnboxDouble(egcReport.dgcMain["Price2", rowno].Value);
                    bo.Price3 = BasicTools.BLL.BLCommon.UnboxDouble(egcReport.dgcMain["Price3", rowno].Value);
                    bo.Price4 = BasicTools.BLL.BLCommon.UnboxDouble(egcReport.dgcMain["Price4", rowno].Value);
                    bo.HSNCode = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["HSNCode", rowno].Value, 250);
                    bo.EANCode = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["EANCode", rowno].Value, 250);
                    bo.Supplier = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["Supplier", rowno].Value, 250);
                    bo.Remarks = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["Remarks", rowno].Value, 250);
                    bo.BARCode = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["BARCode", rowno].Value, 250);
                    bo.PPrice = BasicTools.BLL.BLCommon.UnboxDouble(egcReport.dgcMain["PPrice", rowno].Value);
                    bo.DiscRate = BasicTools.BLL.BLCommon.UnboxDouble(egcReport.dgcMain["DiscRate", rowno].Value);
                    bo.ItemGroup = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["ItemGroup", rowno].Value, 250);
                    bo.BrandName = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["BrandName", rowno].Value, 250);
                    bo.Description = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["Description", rowno].Value, 250);

                    // Blank or zero serials take 1, 2, 3… in the order they appear, without
                    // checking the serials the sheet already gives. For example, serials blank, 5
                    // and blank become 1, 5 and 2. The serial is given before the name check, so a
                    // row without a name still uses up a number.
                    if (bo.SlNumber == 0)
                    {
                        bo.SlNumber = slno++;
                    }
                    // Only rows with an item name are staged. A row that has a code but no name is
                    // dropped here without any message.
                    if (!string.IsNullOrEmpty(bo.ItemName))
                    {
                        boItems.Add(bo);
                    }
                    tsPbrExcel.Value += 1;
                }

                // The whole list goes to SaveDetails in one call. A false result skips all master
                // creation and validation and shows the message held in the static
                // BLItemMasterExcel.objErr.
                blnValid = blImpItem.SaveDetails(boItems);
                Cursor.Current = Cursors.WaitCursor;

                if (blnValid)
                {
                    // Group, category and brand masters are built from the staged rows on every
                    // validation. Unit and HSN masters are built only when none exist yet, so
                    // items are matched against existing unit and HSN entries whenever there are
                    // any.
                    blImpItem.CreateGroupMaster();
                    blImpItem.CreateCategoryMaster();
                    blImpItem.CreateBrandMaster();

                    if (!blImpItem.CheckUnitExisting())
                    {
                        blImpItem.CreateUnitMaster();
                    }
                    if (!blImpItem.CheckHSNExisting())
                    {
                        blImpItem.CreateHSNMaster();
                    }

                    // The checkbox is read only at this point, just before SaveValidation.
                    // Changing it later has no effect on blImpItem until Validate runs again.
                    blImpItem.LetCodeDuplicate = chkLetCodeDuplicate.Checked;
                    blnValid = blImpItem.SaveValidation();

                    if (blnValid)
                    {
                        // Passing validation is the step that enables Save for item imports.
                        // CellEndEdit and a change of type are the two places that disable it
                        // again.
                        btnSave.Enabled = true;
                        MessageBox.Show("Validation successfully completed", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // On failure Save is disabled and Correct is enabled. The report offered
                        // is the text file ExcelDataValid.txt in the startup folder; this form
                        // only opens that file and never writes it.
                        btnSave.Enabled = false;
                        btnCorrect.Enabled = true;
                        if (MessageBox.Show("Validation failed.\nDo you want to see validation report?", "Validation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            frmRichTextEditor frmRTE = new frmRichTextEditor();
                            frmRTE.MdiParent = this.MdiParent;
                            frmRTE.Show();
                            frmRTE.ShowTextFile(BasicTools.BOL.BOGlobal.AppStartupPath + "\\ExcelDataValid.txt");
                        }
                    }
                }
                else
                {
                    MessageBox.Show(BLItemMasterExcel.objErr.ErrorMessage, "ReadItemMaster", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Any exception shows its message and returns. The finally block still restores
                // the cursor and hides the progress bar.
                MessageBox.Show(ex.Message, "ReadItemMaster", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                tsPbrExcel.Visible = false;
            }
        }
        /// <summary>
        /// Validate path for ledger masters. It works like ReadItemMaster but builds no lookup
        /// masters. Serials are moved into a range above 10000, rows with a name are staged through
        /// blImpLedger.SaveDetails, ledger groups are updated, and SaveValidation runs with the
        /// name duplication option.
        /// </summary>
        private void ReadLedgerMaster()
        {
            int rowscount = 0;
            bool blnValid = false;
            // iSlNo is the first-pass counter for blank serials, and iSlNoOffset is the amount
            // added to serials taken from the sheet. hsSheetSerials collects every shifted sheet
            // serial, and lstGenerated collects the rows that got a counter value; both feed the
            // second pass after the loop.
            int iSlNo = 10000 + 1;
            int iSlNoOffset = 10000;
            DataTable dtRawMaterial = new DataTable();
            BOLedgerMasterExcel bo = new BOLedgerMasterExcel();
            List<BOLedgerMasterExcel> boItems = new List<BOLedgerMasterExcel>();
            List<BOLedgerMasterExcel> lstGenerated = new List<BOLedgerMasterExcel>();
            HashSet<long> hsSheetSerials = new HashSet<long>();

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                rowscount = egcReport.dgcMain.Rows.Count;

                tsPbrExcel.Visible = true;
                tsPbrExcel.Minimum = 0;
                tsPbrExcel.Maximum = rowscount;
                tsPbrExcel.Value = 0;

                for (int rowno = 0; rowno < rowscount; rowno++)
                {
                    bo = new BOLedgerMasterExcel();
                    bo.SlNumber = BasicTools.BLL.BLCommon.UnboxInteger(egcReport.dgcMain["SlNumber", rowno].Value);
                    bo.LedgerCode = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["LedgerCode", rowno].Value, 250);
                    bo.LedgerName = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["LedgerName", rowno].Value, 250);
                    bo.LedgerAddress = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["LedgerAddress", rowno].Value, 50);
                    bo.LedgerPlace = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["LedgerPlace", rowno].Value, 50);
                    bo.LedgerPost = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["LedgerPost", rowno].Value, 250);
                    bo.LedgerPhone = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["LedgerPhone", rowno].Value, 250);
                    bo.GSTNumber = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["GSTNumber", rowno].Value, 250);
                    bo.LedgerOpening = BasicTools.BLL.BLCommon.UnboxDouble(egcReport.dgcMain["LedgerOpening", rowno].Value);
                    bo.GroupCode = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["GroupCode", rowno].Value, 250);
                    bo.AreaCode = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["AreaCode", rowno].Value, 250);
                    bo.LedgerSalesman = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["Salesman", rowno].Value, 250);
                    bo.LedgerRemarks = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["LedgerRemarks", rowno].Value, 250);

                    // A blank or zero serial takes the next value, not used by a sheet serial,
                    // from a counter that starts at 10001. A serial from the sheet has 10000
                    // added. For example, blank, blank and 7 become 10001, 10002 and 10007.
                    // SaveLedgerMaster uses this value as the ledger key.
                    if (bo.SlNumber == 0)
                    {
                        bo.SlNumber = iSlNo++;
                        lstGenerated.Add(bo);
                    }
                    else
                    {
                        bo.SlNumber = bo.SlNumber + iSlNoOffset;
                        // Two sheet rows with the same serial both keep that shifted value,
                        // because the set holds it only once and nothing here separates the two
                        // rows.
                        hsSheetSerials.Add(bo.SlNumber);
                    }
                    if (!string.IsNullOrEmpty(bo.LedgerName))
                    {
                        boItems.Add(bo);
                    }
                    tsPbrExcel.Value += 1;
                }

                // Second pass: the counter restarts at 10001, and each generated row takes the
                // next value not found in hsSheetSerials. With serials blank, blank and 2, the
                // sheet serial becomes 10002, so the blanks end as 10001 and 10003 instead of the
                // first-pass 10001 and 10002. The rows are the same objects held in boItems, so
                // the new numbers reach the staged list. Nameless rows stay in lstGenerated and
                // still use up a value.
                iSlNo = iSlNoOffset + 1;
                foreach (BOLedgerMasterExcel item in lstGenerated)
                {
                    while (hsSheetSerials.Contains(iSlNo))
                    {
                        iSlNo++;
                    }
                    item.SlNumber = iSlNo++;
                }

                // SaveDetails is called only after both passes, so it receives the final serials
                // that SaveLedgerMaster later reads back from the staged table as the ledger key.
                blnValid = blImpLedger.SaveDetails(boItems);

                Cursor.Current = Cursors.WaitCursor;
                if (blnValid)
                {
                    // LetNameDuplicate comes from the same checkbox, which ColumnSettings relabels
                    // "Allow ledger name duplication" for this type. UpdateLedgerGroups runs
                    // before SaveValidation on every ledger validation.
                    blImpLedger.LetNameDuplicate = chkLetCodeDuplicate.Checked;
                    blImpLedger.UpdateLedgerGroups();
                    blnValid = blImpLedger.SaveValidation();
                    if (blnValid)
                    {
                        btnSave.Enabled = true;
                        MessageBox.Show("Validation successfully completed", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        btnSave.Enabled = false;
                        btnCorrect.Enabled = true;
                        if (MessageBox.Show("Validation failed.\nDo you want to see validation report?", "Validation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            frmRichTextEditor frmRTE = new frmRichTextEditor();
                            frmRTE.MdiParent = this.MdiParent;
                            frmRTE.Show();
                            frmRTE.ShowTextFile(BasicTools.BOL.BOGlobal.AppStartupPath + "\\ExcelDataValid.txt");
                        }
                    }
                }
                else
                {
                    // The staging failure message comes from the static
                    // BLLedgerMasterExcel.objErr, so it reflects the most recent error recorded on
                    // that class.
                    MessageBox.Show(BLLedgerMasterExcel.objErr.ErrorMessage, "Validation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ReadLedgerMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                tsPbrExcel.Visible = false;
            }
        }
        /// <summary>
        /// Validates opening stock without staging anything. Each non-blank ItemCode is looked up
        /// with FindItemNumber, and the number found is written into the hidden ItemNumber grid
        /// column, which SaveStockOpening later reads. A result of 0 means the code is not found.
        /// Such rows are marked "Invalid code" in the Validation column and listed in a report.
        /// </summary>
        private void ReadStockOpening()
        {
            int rowscount = 0;
            bool blnValid = true;
            string strValue = "";
            long itemNumber = 0;
            string strOutput = "";
            BLMstrItems blItems = new BLMstrItems();

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                rowscount = egcReport.dgcMain.Rows.Count;

                tsPbrExcel.Visible = true;
                tsPbrExcel.Minimum = 0;
                tsPbrExcel.Maximum = rowscount;
                tsPbrExcel.Value = 0;

                // The report is tab-separated with the header "SlNo" and "Code". Each failing row
                // adds its 1-based grid position and its code; for example, the third row with an
                // unknown code X1 adds "3", a tab, then "X1".
                strOutput = "SlNo" + "\t" + "Code" + Environment.NewLine;

                for (int rowno = 0; rowno < rowscount; rowno++)
                {
                    strValue = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["ItemCode", rowno].Value, 250);

                    // Rows with a blank code are skipped entirely. Their ItemNumber and Validation
                    // cells are left untouched, and the progress bar does not advance for them, so
                    // it can stop short of its maximum.
                    if (!string.IsNullOrEmpty(strValue))
                    {
                        itemNumber = blItems.FindItemNumber(strValue);
                        egcReport.dgcMain["ItemNumber", rowno].Value = itemNumber;
                        // Validation is cleared before the zero check, so a row fixed since an
                        // earlier validation loses its old "Invalid code" mark.
                        egcReport.dgcMain["Validation", rowno].Value = "";
                        tsPbrExcel.Value += 1;

                        if (itemNumber == 0)
                        {
                            blnValid = false;
                            strOutput = strOutput + (rowno + 1).ToString() + "\t" + strValue + Environment.NewLine;
                            egcReport.dgcMain["Validation", rowno].Value = "Invalid code";
                        }
                    }
                }

                // blnValid starts true and is only ever set false, so a grid with no non-blank
                // codes passes and enables Save.
                if (blnValid)
                {
                    btnSave.Enabled = true;
                    MessageBox.Show("Validation successfully completed", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    btnSave.Enabled = false;
                    // ColumnStockOpening lays out the Validation column with width 0. It is
                    // widened to 100 and shown only when at least one code failed.
                    egcReport.dgcMain.Columns["Validation"].Width = 100;
                    egcReport.dgcMain.Columns["Validation"].Visible = true;

                    MessageBox.Show("Validation failed, item code not found", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Unlike the master imports, this failure list goes to the editor as a string
                    // rather than being read from ExcelDataValid.txt, and the editor opens without
                    // a question first.
                    frmRichTextEditor frmRTE = new frmRichTextEditor();
                    frmRTE.MdiParent = this.MdiParent;
                    frmRTE.ShowString(strOutput);
                    frmRTE.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ReadStockOpening", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                tsPbrExcel.Visible = false;
            }
        }
        /// <summary>
        /// Validate path for HSN codes. Rows with a non-blank HSNCode are staged through
        /// blImpHsn.SaveDetails, and if staging succeeds, SaveValidation runs with the code
        /// duplication option. A failed validation disables Save and offers the ExcelDataValid.txt
        /// report, but leaves the Correct button as it was.
        /// </summary>
        private void ReadItemHSNCode()
        {
            int rowscount = 0;
            bool blnValid = false;
            int iSlNo = 1;
            DataTable dtRawMaterial = new DataTable();
            BOHSNCodeExcel bo = new BOHSNCodeExcel();
            List<BOHSNCodeExcel> boItems = new List<BOHSNCodeExcel>();

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                rowscount = egcReport.dgcMain.Rows.Count;

                tsPbrExcel.Visible = true;
                tsPbrExcel.Minimum = 0;
                tsPbrExcel.Maximum = rowscount;
                tsPbrExcel.Value = 0;

                for (int rowno = 0; rowno < rowscount; rowno++)
                {
                    bo = new BOHSNCodeExcel();
                    bo.SlNumber = BasicTools.BLL.BLCommon.UnboxInteger(egcReport.dgcMain["SlNumber", rowno].Value);
                    bo.HSNCode = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["HSNCode", rowno].Value, 250);
                    bo.HSNName = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["HSNName", rowno].Value, 250);
                    bo.GSTRate = BasicTools.BLL.BLCommon.UnboxDouble(egcReport.dgcMain["GSTRate", rowno].Value);
                    bo.CessRate = BasicTools.BLL.BLCommon.UnboxDouble(egcReport.dgcMain["CessRate", rowno].Value);
                    bo.KFCRate = BasicTools.BLL.BLCommon.UnboxDouble(egcReport.dgcMain["KFCRate", rowno].Value);

                    // Blank or zero serials are numbered 1, 2, 3… in order, independent of the
                    // sheet's own serials, just as in ReadItemMaster. A row without a code still
                    // takes a number before it is dropped.
                    if (bo.SlNumber == 0)
                    {
                        bo.SlNumber = iSlNo++;
                    }
                    if (!string.IsNullOrEmpty(bo.HSNCode))
                    {
                        boItems.Add(bo);
                    }
                    tsPbrExcel.Value += 1;
                }

                blnValid = blImpHsn.SaveDetails(boItems);

                Cursor.Current = Cursors.WaitCursor;
                if (blnValid == true)
                {
                    // The checkbox that ColumnSettings enables for the HSN type carries the same
                    // HSN caption used for items, and it is copied to blImpHsn just before
                    // validation.
                    blImpHsn.LetCodeDuplicate = chkLetCodeDuplicate.Checked;
                    blnValid = blImpHsn.SaveValidation();
                    if (blnValid)
                    {
                        btnSave.Enabled = true;
                        MessageBox.Show("Validation successfully completed", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        btnSave.Enabled = false;
                        if (MessageBox.Show("Validation failed.\nDo you want to see validatio report?", "Validation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            frmRichTextEditor frmRTE = new frmRichTextEditor();
                            frmRTE.MdiParent = this.MdiParent;
                            frmRTE.Show();
                            frmRTE.ShowTextFile(BasicTools.BOL.BOGlobal.AppStartupPath + "\\ExcelDataValid.txt");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ReadItemHSNCode", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                tsPbrExcel.Visible = false;
            }
        }
        /// <summary>
        /// Validates ledger opening balances the way ReadStockOpening validates stock. Each
        /// non-blank LedgerCode is looked up with FindLedgerNumber, and the result is written into
        /// the hidden LedgerNumber column that SaveLedgerOpening reads. Rows that are not found get
        /// "Invalid code" in the Validation column; no separate report is produced.
        /// </summary>
        private void ReadLedgerOpening()
        {
            int rowscount = 0;
            bool blnValid = true;
            string strValue = "";
            long ledgerNumber = 0;
            BLMstrLedger blLedger = new BLMstrLedger();

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                rowscount = egcReport.dgcMain.Rows.Count;

                tsPbrExcel.Visible = true;
                tsPbrExcel.Minimum = 0;
                tsPbrExcel.Maximum = rowscount;
                tsPbrExcel.Value = 0;

                for (int rowno = 0; rowno < rowscount; rowno++)
                {
                    strValue = "";
                    strValue = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["LedgerCode", rowno].Value, 250);

                    if (!string.IsNullOrEmpty(strValue))
                    {
                        ledgerNumber = blLedger.FindLedgerNumber(strValue);
                        egcReport.dgcMain["LedgerNumber", rowno].Value = ledgerNumber;
                        egcReport.dgcMain["Validation", rowno].Value = "";
                        tsPbrExcel.Value += 1;

                        // A ledger number of 0 is the not-found signal. That same 0 is what makes
                        // SaveLedgerOpening leave the row out of the table it saves.
                        if (ledgerNumber == 0)
                        {
                            blnValid = false;
                            egcReport.dgcMain["Validation", rowno].Value = "Invalid code";
                        }
                    }
                }

                // As with stock opening, a grid whose codes are all blank passes, because blnValid
                // starts true.
                if (blnValid == true)
                {
                    btnSave.Enabled = true;
                    MessageBox.Show("Validation successfully completed", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    btnSave.Enabled = false;
                    egcReport.dgcMain.Columns["Validation"].Width = 100;
                    egcReport.dgcMain.Columns["Validation"].Visible = true;
                    MessageBox.Show("Validation failed, ledger code not found", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ReadLedgerOpening", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                tsPbrExcel.Visible = false;
            }
        }
        /// <summary>
        /// Stages area codes for rows with a non-blank AreaCode. Blank serials become 1, 2, … in
        /// order, so blank, 4 and blank give 1, 4 and 2. SaveAreaCodeMaster later selects rows by
        /// AreaName instead, and uses the serial given here as the area number.
        /// </summary>
        private void ReadAreaCodeMaster()
        {
            int rowscount = 0;
            bool blnValid = false;
            int iSlNo = 1;
            DataTable dtRawMaterial = new DataTable();
            BOAreaCodeExcel bo = new BOAreaCodeExcel();
            List<BOAreaCodeExcel> boItems = new List<BOAreaCodeExcel>();

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                rowscount = egcReport.dgcMain.Rows.Count;

                tsPbrExcel.Visible = true;
                tsPbrExcel.Minimum = 0;
                tsPbrExcel.Maximum = rowscount;
                tsPbrExcel.Value = 0;

                for (int rowno = 0; rowno < rowscount; rowno++)
                {
                    bo = new BOAreaCodeExcel();
                    bo.SlNumber = BasicTools.BLL.BLCommon.UnboxInteger(egcReport.dgcMain["SlNumber", rowno].Value);
                    bo.AreaCode = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["AreaCode", rowno].Value, 250);
                    bo.AreaName = BasicTools.BLL.BLCommon.UnboxString(egcReport.dgcMain["AreaName", rowno].Value, 250);

                    if (bo.SlNumber == 0)
                    {
                        bo.SlNumber = iSlNo++;
                    }
                    if (!string.IsNullOrEmpty(bo.AreaCode))
                    {
                        boItems.Add(bo);
                    }
                    tsPbrExcel.Value += 1;
                }

                blnValid = blImpArea.SaveDetails(boItems);

                Cursor.Current = Cursors.WaitCursor;
                if (blnValid == true)
                {
                    // No duplication option is set for area codes; only SaveValidation's result
                    // decides whether Save is enabled.
                    blnValid = blImpArea.SaveValidation();
                    if (blnValid)
                    {
                        btnSave.Enabled = true;
                        MessageBox.Show("Validation successfully completed", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        btnSave.Enabled = false;
                        if (MessageBox.Show("Validation failed.\nDo you want to see validatio report?", "Validation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            frmRichTextEditor frmRTE = new frmRichTextEditor();
                            frmRTE.MdiParent = this.MdiParent;
                            frmRTE.Show();
                            frmRTE.ShowTextFile(BasicTools.BOL.BOGlobal.AppStartupPath + "\\ExcelDataValid.txt");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ReadAreaCodeMAster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                tsPbrExcel.Visible = false;
            }
        }
        /// <summary>
        /// Passes the grid's bound table, as loaded by btnOpen_Click, straight to
        /// blAccTrans.SaveDetails, and lets that result alone set Save. The cast expects the grid
        /// to be bound to a DataTable. Any exception is caught without a message and leaves Save
        /// unchanged.
        /// </summary>
        private void ReadAccTransaction()
        {
            bool blnValid = true;
            DataTable dtGridData = new DataTable();

            try
            {
                dtGridData = (DataTable)egcReport.dgcMain.DataSource;
                blnValid = blAccTrans.SaveDetails(dtGridData);
                btnSave.Enabled = blnValid;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Handles the sales transaction types. The grid's bound table is staged with
        /// blFoxTrans.SaveDetails. If that succeeds, item details are read from the folder of the
        /// opened file and staged with SaveItemDetails.
        /// </summary>
        private void ReadExcelTransaction(int intImpType)
        {
            bool blnValid = true;
            DataTable dtGridData = new DataTable();
            DataTable dtItems = new DataTable();
            BOFileInfo boFileInfo = new BOFileInfo();

            try
            {
                dtGridData = (DataTable)egcReport.dgcMain.DataSource;
                blnValid = blFoxTrans.SaveDetails(dtGridData);

                if (blnValid)
                {
                    boFileInfo.MasterType = BLCommon.UnboxByte(cboTableType.SelectedValue);
                    // The folder is the directory of the file box text plus a trailing backslash;
                    // for example, C:\Data\SALES.DBF gives C:\Data\.
                    boFileInfo.FolderName = System.IO.Path.GetDirectoryName(txtFileName.Text.Trim()) + "\\";
                    dtItems = BLFileAccess.ReadDataFoxProDetails(boFileInfo);
                    // An error number of 0 from the static BLFileAccess.objErr is taken as
                    // success. Any other number shows the message and skips SaveItemDetails.
                    if (BLFileAccess.objErr.ErrorNumber == 0)
                    {
                        blnValid = blFoxTrans.SaveItemDetails(dtItems);
                    }
                    else
                    {
                        MessageBox.Show(BLFileAccess.objErr.ErrorMessage, "ReadExcelTransaction", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                btnSave.Enabled = blnValid;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Structures of each controls in the grid and width of each, title, validation, formula stuff etc.
        /// </summary>
        public BOColumnSettings ColumnSettings()
        {
            // Resets the duplicate checkbox to unchecked, disabled and its HSN caption on every
            // call. It is enabled again only for Item, Ledger and HSN, and Ledger also gets the
            // ledger caption. Several types share one layout: AccTrans with EPOSTransaction, the
            // three sales types, and the two purchase types. An unknown value returns a fresh
            // BOColumnSettings with nothing set here. An exception returns null, which makes the
            // caller's access to grdColsReport throw into the caller's own catch.
            int masterType;
            
            try
            {
                masterType = BasicTools.BLL.BLCommon.UnboxInteger(cboTableType.SelectedValue);
                chkLetCodeDuplicate.Checked = false;
                chkLetCodeDuplicate.Enabled = false;
                chkLetCodeDuplicate.Text = "Allow HSN code duplication for different tax rates";
                switch (masterType)
                {
                    case (int)eImpDataExcel.Item:
                        chkLetCodeDuplicate.Enabled = true;
                        return ColumnItemMaster();
                    case (int)eImpDataExcel.Ledger:
                        chkLetCodeDuplicate.Enabled = true;
                        chkLetCodeDuplicate.Text = "Allow ledger name duplication";
                        return ColumnLedgerMaster();
                    case (int)eImpDataExcel.StockOpening:
                        return ColumnStockOpening();
                    case (int)eImpDataExcel.HSN:
                        chkLetCodeDuplicate.Enabled = true;
                        return ColumnHSNCode();
                    case (int)eImpDataExcel.LedgerOpening:
                        return ColumnLedgerOpening();
                    case (int)eImpDataExcel.AreaCode:
                        return ColumnAreaCode();
                    case (int)eImpDataExcel.AccTrans:
                    case (int)eImpDataExcel.EPOSTransaction:
                        return ColumnAccTransaction();
                    case (int)eImpDataExcel.TranSales:
                    case (int)eImpDataExcel.AndromedaSales:
                    case (int)eImpDataExcel.BizSoftSales:
                        return ColumnSalesTransaction();
                    case (int)eImpDataExcel.TranPurchase:
                    case (int)eImpDataExcel.BizSoftPurchase:
                        return ColumnPurchaseTransaction();
                    default:
                        return new BOColumnSettings();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ColumnSettings", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        /// <summary>
        /// Builds the 24-column item layout. Each row of strColDetails holds a name, a number, a
        /// title and a width, then two more fields that only BLReportGeneral.CreateReportColumns
        /// reads. The name is also the key that ReadItemMaster uses with dgcMain. The count 24
        /// appears in the DGVColumn array, the string table, the loop bound and the
        /// CreateReportColumns call, so adding a column means changing all four.
        /// </summary>
        public BOColumnSettings ColumnItemMaster()
        {
            int i;
            string[,] strColDetails;
            BOColumnSettings bo = new BOColumnSettings();
            DGVColumn[] column = new DGVColumn[24];

            try
            {
                strColDetails = new string[24, 6] {
                    {"SlNumber", "1", "SlNo", "50", "", "1"},
                    {"ItemCode", "2", "ItemCode", "80", "", ""},
                    {"ItemName", "3", "ItemName", "250", "", ""},
                    {"Unit", "4", "Unit", "70", "", ""},
                    {"MRP", "5", "MRP", "70", "1", ""},
                    {"Price", "6", "Price", "70", "1", ""},
                    {"Cost", "7", "Cost", "70", "1", ""},
                    {"Tax", "8", "Tax", "50", "1", ""},
                    {"Cess", "9", "Cess", "50", "1", ""},
                    {"Stock", "10", "Stock", "70", "1", ""},
                    {"Category", "11", "Category", "100", "", ""},
                    {"Price2", "12", "Price 2", "70", "1", ""},
                    {"Price3", "13", "Price 3", "70", "1", ""},
                    {"Price4", "14", "Price 4", "70", "1", ""},
                    {"HSNCode", "15", "HSNCode", "80", "", ""},
                    {"EANCode", "16", "EANCode", "80", "", ""},
                    {"Supplier", "17", "Supplier", "100", "", ""},
                    {"Remarks", "18", "Remarks", "150", "", ""},
                    {"BARCode", "19", "BARCode", "80", "", ""},
                    {"PPrice", "20", "PPrice", "70", "1", ""},
                    {"DiscRate", "21", "DiscRate", "70", "1", ""},
                    {"ItemGroup", "22", "Group", "100", "", ""},
                    {"BrandName", "23", "Brand",  "100", "", ""},
                    {"Description", "24", "Description", "100", "", ""}
                };

                for (i = 0; i < 24; i++)
                {
                    column[i] = new DGVColumn();
                    column[i].Focus = true;
                    column[i].Visible = true;
                    column[i].Order = i;
                    column[i].Name = strColDetails[i, 0];
                    column[i].Number = Convert.ToInt16(strColDetails[i, 1]);
                    column[i].Title = strColDetails[i, 2];
                    column[i].Binding = strColDetails[i, 0];
                    column[i].Width = Convert.ToInt16(strColDetails[i, 3]);
                    column[i].Total = false;
                }
                // The array returned by CreateReportColumns takes the place of the one filled in
                // the loop, so the grid's columns are the ones CreateReportColumns builds from
                // strColDetails.
                column = BLReportGeneral.CreateReportColumns(strColDetails, 24);
                bo.grdColsReport = column;

                return bo;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ColumnItemMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        /// <summary>
        /// Builds the 13-column ledger layout for ReadLedgerMaster. The column is named "Salesman"
        /// here and is read under that name into LedgerSalesman. There is no ledger number column,
        /// because numbers come from staging. The count 13 must agree across the arrays, the loop
        /// and the CreateReportColumns call.
        /// </summary>
        public BOColumnSettings ColumnLedgerMaster()
        {
            int i;
            string[,] strColDetails;
            BOColumnSettings bo = new BOColumnSettings();
            DGVColumn[] column = new DGVColumn[13];

            try
            {
                strColDetails = new string[13, 6] {
                    {"SlNumber", "1", "SlNo", "50", "", "1"},
                    {"LedgerCode", "2", "LedgerCode", "100", "", ""},
                    {"LedgerName", "3", "LedgerName", "250", "", ""},
                    {"GroupCode", "4", "GroupCode", "100", "", ""},
                    {"LedgerOpening", "5", "LedgerOpening", "120", "", ""},
                    {"LedgerAddress", "6", "LedgerAddress", "150", "", ""},
                    {"LedgerPlace", "7", "LedgerPlace", "150", "", ""},
                    {"LedgerPost", "8", "LedgerPost", "150", "", ""},
                    {"LedgerPhone", "9", "LedgerPhone", "150", "", ""},
                    {"GSTNumber", "10", "GSTNumber", "150", "", ""},
                    {"AreaCode", "11", "AreaCode", "150", "", ""},
                    {"Salesman", "12", "Salesman", "150", "", ""},
                    {"LedgerRemarks", "13", "LedgerRemarks", "150", "", ""},
                };

                for (i = 0; i < 13; i++)
                {
                    column[i] = new DGVColumn();
                    column[i].Focus = true;
                    column[i].Visible = true;
                    column[i].Order = i;
                    column[i].Name = strColDetails[i, 0];
                    column[i].Number = Convert.ToInt16(strColDetails[i, 1]);
                    column[i].Title = strColDetails[i, 2];
                    column[i].Binding = strColDetails[i, 0];
                    column[i].Width = Convert.ToInt16(strColDetails[i, 3]);
                    column[i].Total = false;
                }
                column = BLReportGeneral.CreateReportColumns(strColDetails, 13);
                bo.grdColsReport = column;

                return bo;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ColumnLedgerMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        /// <summary>
        /// Builds the 8-column stock opening layout. Validation and ItemNumber have width 0; they
        /// are working columns that ReadStockOpening fills. ItemStock, UnitRate and TotalAmount are
        /// the cells SaveStockOpening reads into ItemQuantity, ItemUnitPrice and ItemTotalAmount.
        /// </summary>
        public BOColumnSettings ColumnStockOpening()
        {
            int i;
            string[,] strColDetails;
            BOColumnSettings bo = new BOColumnSettings();
            DGVColumn[] column = new DGVColumn[8];

            try
            {
                strColDetails = new string[8, 6] {
                    {"SlNumber", "1", "SlNo", "50", "", "1"},
                    {"ItemCode", "2", "ItemCode", "150", "", ""},
                    {"ItemName", "3", "ItemName", "250", "", ""},
                    {"UnitRate", "4", "UnitRate", "100", "", ""},
                    {"ItemStock", "5", "ItemStock", "100", "", ""},
                    {"TotalAmount", "6", "TotalAmount", "100", "", ""},
                    {"Validation", "7", "Validation", "0", "", ""},
                    {"ItemNumber", "8", "ItemNumber", "0", "", ""},
                };

                for (i = 0; i < 8; i++)
                {
                    column[i] = new DGVColumn();
                    column[i].Focus = true;
                    column[i].Visible = true;
                    column[i].Order = i;
                    column[i].Name = strColDetails[i, 0];
                    column[i].Number = Convert.ToInt16(strColDetails[i, 1]);
                    column[i].Title = strColDetails[i, 2];
                    column[i].Binding = strColDetails[i, 0];
                    column[i].Width = Convert.ToInt16(strColDetails[i, 3]);
                    column[i].Total = false;
                }
                column = BLReportGeneral.CreateReportColumns(strColDetails, 8);
                bo.grdColsReport = column;

                return bo;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ColumnStockOpening", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        /// <summary>
        /// Builds the 6-column HSN layout that ReadItemHSNCode reads by name. Unlike most layouts,
        /// the SlNumber row carries "SlNumber" in its fifth field, which only CreateReportColumns
        /// interprets.
        /// </summary>
        public BOColumnSettings ColumnHSNCode()
        {
            int i;
            string[,] strColDetails;
            BOColumnSettings bo = new BOColumnSettings();
            DGVColumn[] column = new DGVColumn[6];

            try
            {
                strColDetails = new string[6, 6] {
                    {"SlNumber", "1", "SlNo", "50", "SlNumber", "1"},
                    {"HSNCode", "2", "HSNCode", "150", "", ""},
                    {"HSNName", "3", "HSNName", "250", "", ""},
                    {"GSTRate", "4", "GSTRate", "100", "", ""},
                    {"CessRate", "5", "CessRate", "100", "", ""},
                    {"KFCRate", "6", "KFCRate", "100", "", ""},
                };

                for (i = 0; i < 6; i++)
                {
                    column[i] = new DGVColumn();
                    column[i].Focus = true;
                    column[i].Visible = true;
                    column[i].Order = i;
                    column[i].Name = strColDetails[i, 0];
                    column[i].Number = Convert.ToInt16(strColDetails[i, 1]);
                    column[i].Title = strColDetails[i, 2];
                    column[i].Binding = strColDetails[i, 0];
                    column[i].Width = Convert.ToInt16(strColDetails[i, 3]);
                    column[i].Total = false;
                }
                column = BLReportGeneral.CreateReportColumns(strColDetails, 6);
                bo.grdColsReport = column;

                return bo;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ColumnHSNCode", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        /// <summary>
        /// Builds the 7-column ledger opening layout. DebitOpening and CreditOpening feed
        /// SaveLedgerOpening's DebitBalance and CreditBalance. Validation and LedgerNumber have
        /// width 0 and are filled by ReadLedgerOpening.
        /// </summary>
        public BOColumnSettings ColumnLedgerOpening()
        {
            int i;
            string[,] strColDetails;
            BOColumnSettings bo = new BOColumnSettings();
            DGVColumn[] column = new DGVColumn[7];

            try
            {
                strColDetails = new string[7, 6] {
                    {"SlNumber", "1", "SlNo", "50", "SlNumber", "1"},
                    {"LedgerCode", "2", "LedgerCode", "150", "", ""},
                    {"LedgerName", "3", "LedgerName", "250", "", ""},
                    {"DebitOpening", "4", "DebitOpening", "120", "", ""},
                    {"CreditOpening", "5", "CreditOpening", "120", "", ""},
                    {"Validation", "6", "Validation", "0", "", ""},
                    {"LedgerNumber", "7", "LedgerNumber", "0", "", ""},
                };

                for (i = 0; i < 7; i++)
                {
                    column[i] = new DGVColumn();
                    column[i].Focus = true;
                    column[i].Visible = true;
                    column[i].Order = i;
                    column[i].Name = strColDetails[i, 0];
                    column[i].Number = Convert.ToInt16(strColDetails[i, 1]);
                    column[i].Title = strColDetails[i, 2];
                    column[i].Binding = strColDetails[i, 0];
                    column[i].Width = Convert.ToInt16(strColDetails[i, 3]);
                    column[i].Total = false;
                }
                column = BLReportGeneral.CreateReportColumns(strColDetails, 7);
                bo.grdColsReport = column;

                return bo;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ColumnLedgerOpening", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        /// <summary>
        /// Builds the 3-column area layout: serial, code and name, read by ReadAreaCodeMaster under
        /// these names.
        /// </summary>
        public BOColumnSettings ColumnAreaCode()
        {
            int i;
            string[,] strColDetails;
            BOColumnSettings bo = new BOColumnSettings();
            DGVColumn[] column = new DGVColumn[3];

            try
            {
                strColDetails = new string[3, 6] {
                    {"SlNumber", "1", "SlNo", "50", "", "1"},
                    {"AreaCode", "2", "AreaCode", "150", "", ""},
                    {"AreaName", "3", "AreaName", "250", "", ""},
                };

                for (i = 0; i < 3; i++)
                {
                    column[i] = new DGVColumn();
                    column[i].Focus = true;
                    column[i].Visible = true;
                    column[i].Order = i;
                    column[i].Name = strColDetails[i, 0];
                    column[i].Number = Convert.ToInt16(strColDetails[i, 1]);
                    column[i].Title = strColDetails[i, 2];
                    column[i].Binding = strColDetails[i, 0];
                    column[i].Width = Convert.ToInt16(strColDetails[i, 3]);
                    column[i].Total = false;
                }
                column = BLReportGeneral.CreateReportColumns(strColDetails, 3);
                bo.grdColsReport = column;

                return bo;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ColumnAreaCode", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        /// <summary>
        /// Builds the 11-column layout shared by the AccTrans and EPOSTransaction types. Titles are
        /// shortened for display; for example, ReconcileDate shows as "Passed" and LedgerCodeBook
        /// as "Book", while the name stays the binding.
        /// </summary>
        public BOColumnSettings ColumnAccTransaction()
        {
            int i;
            string[,] strColDetails;
            BOColumnSettings bo = new BOColumnSettings();
            DGVColumn[] column = new DGVColumn[11];

            try
            {
                strColDetails = new string[11, 6] {
                    {"SlNumber", "1", "SlNo", "50", "", "1"},
                    {"TransactionNumber", "2", "Number", "100", "", ""},
                    {"TransactionDate", "3", "Date", "100", "", ""},
                    {"LedgerCodeBook", "4", "Book", "100", "", ""},
                    {"LedgerCodeHead", "5", "Head", "100", "", ""},
                    {"TransTypeCode", "6", "Type", "50", "", ""},
                    {"DebitAmount", "7", "Debit", "100", "", ""},
                    {"CreditAmount", "8", "Credit", "100", "", ""},
                    {"TransactionRemarks", "9", "Remarks",  "150", "", ""},
                    {"ReconcileDate", "10", "Passed", "100", "", ""},
                    {"YearNumber", "11", "Year", "50", "", ""}
                };

                for (i = 0; i < 11; i++)
                {
                    column[i] = new DGVColumn();
                    column[i].Focus = true;
                    column[i].Visible = true;
                    column[i].Order = i;
                    column[i].Name = strColDetails[i, 0];
                    column[i].Number = Convert.ToInt16(strColDetails[i, 1]);
                    column[i].Title = strColDetails[i, 2];
                    column[i].Binding = strColDetails[i, 0];
                    column[i].Width = Convert.ToInt16(strColDetails[i, 3]);
                    column[i].Total = false;
                }
                column = BLReportGeneral.CreateReportColumns(strColDetails, 11);
                bo.grdColsReport = column;

                return bo;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ColumnAreaCode", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        /// <summary>
        /// Builds the 21-column layout shared by TranSales, AndromedaSales and BizSoftSales.
        /// TransDescription has width 0. The charge and amount columns near the end carry "1" in
        /// both trailing fields passed to CreateReportColumns.
        /// </summary>
        public BOColumnSettings ColumnSalesTransaction()
        {
            int i;
            string[,] strColDetails;
            BOColumnSettings bo = new BOColumnSettings();
            DGVColumn[] column = new DGVColumn[21];

            try
            {
                strColDetails = new string[21, 6] {
                    {"SlNumber", "1", "SlNo", "50", "1", ""},
                    {"TransactionDate", "2", "Date", "100", "", ""},
                    {"SeriesName", "3", "Series", "50", "", ""},
                    {"TransactionNumber", "4", "Number", "70", "1", ""},
                    {"AccountType", "5", "AccType", "70", "", ""},
                    {"CustomerName", "6", "Customer", "100", "", ""},
                    {"GSTNumber", "7", "GSTID", "50", "", ""},
                    {"LedgerCode", "8", "Ledger", "70", "", ""},
                    {"LedgerCodeSman", "9", "Salesman", "70", "", ""},
                    {"LedgerCodeAgent", "10", "Agent", "50", "", ""},
                    {"TransactionRemarks", "11", "Remarks", "70", "", ""},
                    {"TransDescription", "12", "Description", "0", "", ""},
                    {"YearNumber", "13", "Year", "50", "", ""},
                    {"PriceTypeNumber", "14", "Price", "50", "", ""},
                    {"RoundOffAmount", "15", "Roff", "50", "", "1"},
                    {"TenderCash", "16", "Tender", "60", "1", "1"},
                    {"CommissionAmount", "17", "Commision", "80", "1", "1"},
                    {"FreightCharge", "18", "Freight", "70", "1", "1"},
                    {"CoolyCharge", "19", "Cooly", "50", "1", "1"},
                    {"DiscountAmount", "20", "Discount", "70", "1", "1"},
                    {"TransactionAmount", "21", "TotalAmount", "100", "1", "1"}
                };

                for (i = 0; i < 21; i++)
                {
                    column[i] = new DGVColumn();
                    column[i].Focus = true;
                    column[i].Visible = true;
                    column[i].Order = i;
                    column[i].Name = strColDetails[i, 0];
                    column[i].Number = Convert.ToInt16(strColDetails[i, 1]);
                    column[i].Title = strColDetails[i, 2];
                    column[i].Binding = strColDetails[i, 0];
                    column[i].Width = Convert.ToInt16(strColDetails[i, 3]);
                    column[i].Total = false;
                }
                column = BLReportGeneral.CreateReportColumns(strColDetails, 21);
                bo.grdColsReport = column;

                return bo;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ColumnAreaCode", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        /// <summary>
        /// Builds the 21-column purchase layout. It keeps the same count and most positions as the
        /// sales layout. SeriesName, TransDescription and PriceTypeNumber are titled NA with width
        /// 0. Document number and date take the salesman and agent slots, and other-expense and
        /// display charges take the tender and commission slots.
        /// </summary>
        public BOColumnSettings ColumnPurchaseTransaction()
        {
            int i;
            string[,] strColDetails;
            BOColumnSettings bo = new BOColumnSettings();
            DGVColumn[] column = new DGVColumn[21];

            try
            {
                strColDetails = new string[21, 6] {
                    {"SlNumber", "1", "SlNo", "50", "1", ""},
                    {"TransactionDate", "2", "Date", "100", "", ""},
                    {"SeriesName", "3", "NA", "0", "", ""},
                    {"TransactionNumber", "4", "Number", "70", "1", ""},
                    {"AccountType", "5", "AccType", "70", "", ""},
                    {"CustomerName", "6", "Customer", "100", "", ""},
                    {"GSTNumber", "7", "GSTID", "50", "", ""},
                    {"LedgerCode", "8", "Ledger", "70", "", ""},
                    {"DocumentNumber", "9", "Invoice", "60", "", ""},
                    {"DocumentDate", "10", "InvDate", "100", "", ""},
                    {"TransactionRemarks", "11", "Remarks", "70", "", ""},
                    {"TransDescription", "12", "NA", "0", "", ""},
                    {"YearNumber", "13", "Year", "50", "", ""},
                    {"PriceTypeNumber", "14", "NA", "0", "", ""},
                    {"RoundOffAmount", "15", "Roff", "50", "", "1"},
                    {"FreightCharge", "16", "Freight", "70", "1", "1"},
                    {"CoolyCharge", "17", "Cooly", "50", "1", "1"},
                    {"OtherExpAmount", "18", "Others", "80", "1", "1"},
                    {"DisplayCharges", "19", "Display", "80", "1", "1"},
                    {"DiscountAmount", "20", "Discount", "70", "1", "1"},
                    {"TransactionAmount", "21", "TotalAmount", "100", "1", "1"}
                };

                for (i = 0; i < 21; i++)
                {
                    column[i] = new DGVColumn();
                    column[i].Focus = true;
                    column[i].Visible = true;
                    column[i].Order = i;
                    column[i].Name = strColDetails[i, 0];
                    column[i].Number = Convert.ToInt16(strColDetails[i, 1]);
                    column[i].Title = strColDetails[i, 2];
                    column[i].Binding = strColDetails[i, 0];
                    column[i].Width = Convert.ToInt16(strColDetails[i, 3]);
                    column[i].Total = false;
                }
                column = BLReportGeneral.CreateReportColumns(strColDetails, 21);
                bo.grdColsReport = column;

                return bo;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ColumnAreaCode", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        #endregion

        #region "Controls"
        private void cboTableType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Every type change rebuilds the grid columns from ColumnSettings and disables
                // Save, so Save has to be earned again by a validation or correction under the new
                // type.
                egcReport.GridColumns = ColumnSettings().grdColsReport;
                egcReport.SetColumnDisplay();
                btnSave.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CBO SelectedIndexChanged", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Works out a file name, reads the file into a DataTable and binds it to the grid. An
        /// empty box opens the file dialog. A path that does not exist reopens the dialog in that
        /// path's folder, so typing a folder such as C:\Data\ simply opens the dialog there. The
        /// registry keeps the final box text for Clear to restore.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            string excelFileName = "";
            DataTable dtSheetData = new DataTable();
            BOFileInfo bo = new BOFileInfo();

            try
            {
                excelFileName = txtFileName.Text;
                if (string.IsNullOrEmpty(excelFileName))
                {
                    excelFileName = BLFileAccess.FileOpen(DataFileType);
                    txtFileName.Text = excelFileName;
                }
                if (!string.IsNullOrEmpty(excelFileName))
                {
                    if (System.IO.File.Exists(excelFileName) == false)
                    {
                        // The empty case is excluded just above, so Length minus 1 is always a
                        // valid index here. A path ending in a backslash is treated as a folder
                        // and gets no "not found" message.
                        if (excelFileName.Substring(excelFileName.Length - 1, 1) != "\\")
                        {
                            MessageBox.Show("Specified file not found", "Excel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        // Pointing the default directory at the typed path's folder makes the next
                        // dialog start where the user was already looking.
                        BLFileAccess.DefaultDirectory = System.IO.Path.GetDirectoryName(excelFileName);
                        excelFileName = BLFileAccess.FileOpen(DataFileType);
                        txtFileName.Text = excelFileName;
                    }

                    Cursor.Current = Cursors.WaitCursor;
                    // objErr is static and shared, so it is cleared before each read; otherwise
                    // the -1 check below could report an error left over from an earlier call.
                    BLFileAccess.objErr.Clear();
                    if (DataFileType == FileAccess.BOL.eFileTypes.Excel)
                    {
                        dtSheetData = BLFileAccess.ReadExcelData(excelFileName);
                    }
                    else if (DataFileType == FileAccess.BOL.eFileTypes.FoxPro)
                    {
                        bo.FileName = excelFileName;
                        // A FoxPro read also needs the selected type and the distribution
                        // structure checkbox, and the checkbox is read only at this moment.
                        bo.DistStructure = chkDistApplication.Checked;
                        bo.MasterType = BLCommon.UnboxByte(cboTableType.SelectedValue);
                        dtSheetData = FileAccess.BLL.BLFileAccess.ReadDataFoxPro(bo);
                    }

                    // An error number of -1 shows the message, but the grid is still bound to
                    // whatever table came back, and Validate is still enabled.
                    if (BLFileAccess.objErr.ErrorNumber == -1)
                    {
                        MessageBox.Show(BLFileAccess.objErr.ErrorMessage, "File Access", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    egcReport.dgcMain.DataSource = dtSheetData;
                    // ShowColumnTotal runs after the new source is bound, so the total row
                    // reflects the file just read.
                    egcReport.ShowColumnTotal();
                    btnValidate.Enabled = true;

                    // The path is saved even when the read reported an error, so the next Load or
                    // Clear offers the same file again.
                    new BasicTools.BLL.BLRegistry().SaveRegistry(ProductName, "ExcelFileName", txtFileName.Text.Trim());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Routes to the Read* method for the combo's value. Each Read* method sets or clears Save
        /// itself. Any value without a branch here does nothing.
        /// </summary>
        private void btnValidate_Click(object sender, EventArgs e)
        {
            int masterType = 0;

            try
            {
                masterType = BLCommon.UnboxInteger(cboTableType.SelectedValue);

                Cursor.Current = Cursors.WaitCursor;
                if (masterType == (int)eImpDataExcel.Item)
                {
                    ReadItemMaster();
                }
                else if (masterType == (int)eImpDataExcel.Ledger)
                {
                    ReadLedgerMaster();
                }
                else if (masterType == (int)eImpDataExcel.StockOpening)
                {
                    ReadStockOpening();
                }
                else if (masterType == (int)eImpDataExcel.HSN)
                {
                    ReadItemHSNCode();
                }
                else if (masterType == (int)eImpDataExcel.LedgerOpening)
                {
                    ReadLedgerOpening();
                }
                else if (masterType == (int)eImpDataExcel.AreaCode)
                {
                    ReadAreaCodeMaster();
                }
                else if (masterType == (int)eImpDataExcel.AccTrans || masterType == (int)eImpDataExcel.EPOSTransaction)
                {
                    ReadAccTransaction();
                }
                else if (masterType == (int)eImpDataExcel.TranSales ||
                    masterType == (int)eImpDataExcel.AndromedaSales || masterType == (int)eImpDataExcel.BizSoftSales)
                {
                    ReadExcelTransaction(masterType);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Routes to the Save* method for the combo's value. Each Save* method asks for its own
        /// confirmation, so this handler only chooses which one runs.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            int masterType = 0;

            try
            {
                masterType = BLCommon.UnboxInteger(cboTableType.SelectedValue);

                if (masterType == (int)eImpDataExcel.Item)
                {
                    SaveItemMaster();
                }
                else if (masterType == (int)eImpDataExcel.Ledger)
                {
                    SaveLedgerMaster();
                }
                else if (masterType == (int)eImpDataExcel.StockOpening)
                {
                    SaveStockOpening();
                }
                else if (masterType == (int)eImpDataExcel.HSN)
                {
                    SaveItemHSNCode();
                }
                else if (masterType == (int)eImpDataExcel.LedgerOpening)
                {
                    SaveLedgerOpening();
                }
                else if (masterType == (int)eImpDataExcel.AreaCode)
                {
                    SaveAreaCodeMaster();
                }
                else if (masterType == (int)eImpDataExcel.AccTrans || masterType == (int)eImpDataExcel.EPOSTransaction)
                {
                    SaveFoxAccTransaction();
                }
                else if (masterType == (int)eImpDataExcel.TranSales || masterType == (int)eImpDataExcel.TranPurchase)
                {
                    SaveFoxproTransaction();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Deletes a whole master for the chosen type after two Yes answers. Only Item, Ledger,
        /// HSN, opening stock and area code have a delete; any other type stops at the first
        /// message. Each branch takes its error text from the static objErr of the class it used,
        /// and a message appears only when the delete returns false, so success is silent.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            int masterType = 0;
            bool blnValid = false;
            string strMaster = "";
            string strError = "";

            try
            {
                masterType = BasicTools.BLL.BLCommon.UnboxInteger(cboTableType.SelectedValue);

                if (masterType == (int)eImpDataExcel.Item)
                {
                    strMaster = "Item";
                }
                else if (masterType == (int)eImpDataExcel.Ledger || masterType == (int)eImpDataExcel.Ledger)
                {
                    strMaster = "Ledger";
                }
                else if (masterType == (int)eImpDataExcel.HSN)
                {
                    strMaster = "HSNCode";
                }
                else if (masterType == (int)eImpDataExcel.StockOpening)
                {
                    strMaster = "Opening Stock";
                }
                else if (masterType == (int)eImpDataExcel.AreaCode)
                {
                    strMaster = "AreaCode";
                }
                else
                {
                    MessageBox.Show("No master deletion defined", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The master name picked above is inserted into the first question; for example,
                // StockOpening produces "delete all existing Opening Stock".
                if (MessageBox.Show("Are you sure to delete all existing " + strMaster + "?\n(It will remove ALL entries from database)", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (MessageBox.Show("You can not UNDO this action\nIf you sure to continue click 'Yes' else 'No' to cancel.", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (masterType == (int)eImpDataExcel.Item)
                        {
                            blnValid = blImpItem.DeleteEntireItems();
                            strError = BLItemMasterExcel.objErr.ErrorMessage;
                        }
                        else if (masterType == (int)eImpDataExcel.Ledger || masterType == (int)eImpDataExcel.Ledger)
                        {
                            blnValid = blImpLedger.DeleteEntireLedger();
                            strError = BLLedgerMasterExcel.objErr.ErrorMessage;
                        }
                        else if (masterType == (int)eImpDataExcel.HSN)
                        {
                            blnValid = blImpHsn.DeleteEntireHSNCode();
                            strError = BLHSNCodeExcel.objErr.ErrorMessage;
                        }
                        else if (masterType == (int)eImpDataExcel.StockOpening)
                        {
                            blnValid = blItmStock.DeleteEntireOpeningStock();
                            strError = BLMstrItemOpening.objErr.ErrorMessage;
                        }
                        else if (masterType == (int)eImpDataExcel.AreaCode)
                        {
                            blnValid = blImpArea.DeleteEntireAreaCode();
                            // For area codes the error text is read from BLMaster.objErr rather
                            // than from the import class that did the delete.
                            strError = BLMaster.objErr.ErrorMessage;
                        }
                        if (blnValid == false)
                        {
                            MessageBox.Show(strError, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Any finished cell edit disables Save. Validation is what fills the staged rows and the
        /// hidden number columns that the save paths rely on, and an edit made after it has not
        /// been checked.
        /// </summary>
        private void egcReport_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                btnSave.Enabled = false;
                egcReport.dgcMain.PopupMessage("Please validate before save", "Edit", true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC CellEndEdit", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void egcReport_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// Escape empties the file box, so the next Open shows the file dialog instead of reusing
        /// the old path.
        /// </summary>
        private void txtFileName_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    txtFileName.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Save item master from excel
        /// </summary>
        private void SaveItemMaster()
        {
            // Writes the staged item rows to the item master, plus one physical stock entry
            // covering items with nonzero stock. It refuses when CheckItemExisting reports
            // clashes. Rows are read back from blImpItem.SeekDetails, whose unit, category, HSN,
            // supplier ledger, group and brand fields are already numbers.
            int rowscount = 0;
            bool blnValid = true;
            double itemStock = 0;
            string strValue = "";
            DataTable dtItems = new DataTable();
            BOMstrItemDetails bo;
            BOTransStockDetails boItems;
            BLMstrItemDetails blItem = new BLMstrItemDetails();
            BOTransStockHead boStockHead = new BOTransPhysicalStockHead();
            BLTransStockHead blStockHead = new BLTransStockHead();
            List<BOTransStockDetails> lstItems = new List<BOTransStockDetails>();

            try
            {
                if (MessageBox.Show("Are you sure to save the listed items to Item Master?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // A true result means at least one item already exists, and the whole save is
                    // abandoned before anything is written.
                    blnValid = blImpItem.CheckItemExisting();
                    if (blnValid == true)
                    {
                        MessageBox.Show("Some Items already exists in Item Master.\nPlease remove these items before impoting new items list", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    Cursor.Current = Cursors.WaitCursor;

                    dtItems = blImpItem.SeekDetails();
                    rowscount = dtItems.Rows.Count;

                    tsPbrExcel.Visible = true;
                    tsPbrExcel.Minimum = 0;
                    tsPbrExcel.Maximum = rowscount;
                    tsPbrExcel.Value = 0;
                    // A row is written only when both its code and its name are non-blank. Every
                    // row, written or not, still advances the progress bar.
                    for (int rowno = 0; rowno < rowscount; rowno++)
                    {
                        strValue = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[rowno]["ItemCode"], 250);
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            strValue = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[rowno]["ItemName"], 250);
                            if (!string.IsNullOrEmpty(strValue))
                            {
                                bo = new BOMstrItemDetails();
                                bo.DataImport = true;
                                bo.PriceChanged = true;
                                // The item number is the staged row's position plus one, so
                                // skipped rows leave gaps. For example, if the middle of three
                                // rows lacks a name, the items written are numbered 1 and 3. The
                                // stock detail below reuses this same number.
                                bo.ItemNumber = rowno + 1;
                                bo.ItemCode = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[rowno]["ItemCode"], 250);
                                bo.ItemName = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[rowno]["ItemName"], 250);
                                bo.UnitNumberBasic = BasicTools.BLL.BLCommon.UnboxByte(dtItems.Rows[rowno]["UnitNumber"]);
                                bo.CategoryNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtItems.Rows[rowno]["CategoryNumber"]);
                                bo.MaxRetailPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[rowno]["MRP"]);
                                bo.RetailSalesPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[rowno]["Price"]);
                                bo.ItemCostPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[rowno]["Cost"]);
                                bo.GSTRate = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[rowno]["Tax"]);
                                bo.KFCRate = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[rowno]["Cess"]);
                                bo.DealerSalesPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[rowno]["Price2"]);
                                bo.MemberSalesPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[rowno]["Price3"]);
                                bo.BranchSalesPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[rowno]["Price4"]);
                                bo.EANCode = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[rowno]["EANCode"], 250);
                                bo.HSNNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtItems.Rows[rowno]["HSNNumber"]);
                                bo.LedgerNumberSupplier = BasicTools.BLL.BLCommon.UnboxInteger(dtItems.Rows[rowno]["LedgerNumber"]);
                                bo.ItemRemarks = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[rowno]["Remarks"], 250);
                                bo.PurchasePrice = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[rowno]["PPrice"]);
                                bo.DiscRateRetail = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[rowno]["DiscRate"]);
                                bo.BARCode = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[rowno]["BARCode"], 250);
                                bo.ItemGroupNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtItems.Rows[rowno]["ItemGroupNumber"]);
                                bo.BrandNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtItems.Rows[rowno]["BrandNumber"]);
                                // An EAN equal to the item code is cleared, so a sheet that
                                // repeats the code in its EANCode column stores no EAN for that
                                // item.
                                if (bo.ItemCode == bo.EANCode)
                                {
                                    bo.EANCode = "";
                                }
                                bo.ItemUnits = new List<BOMstrItemUnits>();
                                blItem.SaveDetails(bo);

                                itemStock = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[rowno]["Stock"]);

                                // Any nonzero stock, negative included, becomes a stock detail
                                // priced at the item's cost. A cost of 12.5 and a stock of 4 give
                                // a GrossAmount of 50.
                                if (itemStock != 0)
                                {
                                    boItems = new BOTransStockDetails();
                                    boItems.ItemNumber = bo.ItemNumber;
                                    boItems.ItemQuantity = itemStock;
                                    boItems.ItemUnitPrice = bo.ItemCostPrice;
                                    boItems.GrossAmount = boItems.ItemUnitPrice * itemStock;
                                    boItems.StockQuantity = boItems.ItemQuantity;
                                    lstItems.Add(boItems);
                                }
                            }
                        }
                        tsPbrExcel.Value += 1;
                    }
                    // After the loop, one stock head is written for all such items. It is numbered
                    // by NextTransNumber, put in series 1 of the current year and dated today. Its
                    // TransactionAmount is the sum of the gross amounts, so items of 50 and 30
                    // give 80. No head is written when no item had stock.
                    if (lstItems.Count() > 0)
                    {
                        boStockHead.TransactionNumber = blStockHead.NextTransNumber(boStockHead);
                        boStockHead.YearNumber = BOGlobal.YearNumber;
                        boStockHead.SeriesNumber = 1;
                        boStockHead.TransactionDate = BasicTools.BLL.BLCommon.UnboxDateString(BOGlobal.DateToday);
                        boStockHead.TransactionAmount = lstItems.Sum(item => item.GrossAmount);
                        boStockHead.TransDetails = lstItems;
                        blStockHead.SaveDetails(boStockHead);
                    }
                    // Item status is enabled through a new BLItemMasterExcel once all rows are
                    // written, whether or not a stock entry was made.
                    new BLItemMasterExcel().EnableItemStatus();
                    MessageBox.Show("Items saved successfully", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                tsPbrExcel.Visible = false;
            }
        }
        /// <summary>
        /// Save ledger master from excel
        /// </summary>
        private void SaveLedgerMaster()
        {
            // Writes the staged ledger rows to the ledger master after confirmation. It refuses
            // when CheckLedgerExisting reports clashes. Rows come from blImpLedger.SeekDetails,
            // whose group, area and salesman fields are already numbers. A row is written only
            // when both its code and its name are non-blank.
            int rowscount = 0;
            bool blnValid = true;
            string strValue = "";
            DataTable dtLedger = new DataTable();
            BOMstrLedgerDetails bo = new BOMstrLedgerDetails();
            BLMstrLedgerDetails blLedger = new BLMstrLedgerDetails();
            try
            {
                if (MessageBox.Show("Are you sure to save the listed ledger to Ledger Master?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    blnValid = blImpLedger.CheckLedgerExisting();
                    if (blnValid == true)
                    {
                        MessageBox.Show("Some ledger already exists in ledger Master.\nPlease remove these ledger before impoting new ledger list", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    Cursor.Current = Cursors.WaitCursor;

                    dtLedger = blImpLedger.SeekDetails();
                    rowscount = dtLedger.Rows.Count;

                    tsPbrExcel.Visible = true;
                    tsPbrExcel.Minimum = 0;
                    tsPbrExcel.Maximum = rowscount;
                    tsPbrExcel.Value = 0;
                    for (int rowno = 0; rowno < rowscount; rowno++)
                    {
                        strValue = BasicTools.BLL.BLCommon.UnboxString(dtLedger.Rows[rowno]["LedgerCode"], 250);
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            strValue = BasicTools.BLL.BLCommon.UnboxString(dtLedger.Rows[rowno]["LedgerName"], 250);
                            if (!string.IsNullOrEmpty(strValue))
                            {
                                bo = new BOMstrLedgerDetails();
                                bo.DataImport = true;
                                // The key is the staged serial that ReadLedgerMaster moved above
                                // 10000, so sheet serial 7 becomes ledger key 10007.
                                bo.boLedger.KeyValue = BasicTools.BLL.BLCommon.UnboxInteger(dtLedger.Rows[rowno]["SlNumber"]);
                                bo.boLedger.Code = BasicTools.BLL.BLCommon.UnboxString(dtLedger.Rows[rowno]["LedgerCode"], 250);
                                bo.boLedger.Name = BasicTools.BLL.BLCommon.UnboxString(dtLedger.Rows[rowno]["LedgerName"], 250);
                                bo.boLedger.LedgerGroupNumber = BasicTools.BLL.BLCommon.UnboxByte(dtLedger.Rows[rowno]["GroupNumber"]);
                                // The opening type starts as DEBIT, and the sign rule depends on
                                // the source. From Excel a negative balance means credit; from
                                // FoxPro a positive one does. So Excel -250 gives CREDIT 250,
                                // while FoxPro 250 gives CREDIT 250 and FoxPro -250 gives DEBIT
                                // 250.
                                bo.boLedger.OpeningType = BOAccounts.eOPENING_TYPE.DEBIT.ToString();
                                bo.boLedger.OpeningBalance = BasicTools.BLL.BLCommon.UnboxDouble(dtLedger.Rows[rowno]["LedgerOpening"]);
                                bo.boLedger.Remarks = BasicTools.BLL.BLCommon.UnboxString(dtLedger.Rows[rowno]["LedgerRemarks"], 250);
                                if (DataFileType == FileAccess.BOL.eFileTypes.FoxPro)
                                {
                                    if (bo.boLedger.OpeningBalance > 0)
                                    {
                                        bo.boLedger.OpeningType = BOAccounts.eOPENING_TYPE.CREDIT.ToString();
                                    }
                                }
                                else
                                {
                                    if (bo.boLedger.OpeningBalance < 0)
                                    {
                                        bo.boLedger.OpeningType = BOAccounts.eOPENING_TYPE.CREDIT.ToString();
                                    }
                                }
                                // The balance is stored without its sign once the type has been
                                // chosen, so the type alone carries the direction.
                                bo.boLedger.OpeningBalance = Math.Abs(bo.boLedger.OpeningBalance);
                                bo.HouseName = BasicTools.BLL.BLCommon.UnboxString(dtLedger.Rows[rowno]["LedgerAddress"], 250);
                                bo.LedgerPlace = BasicTools.BLL.BLCommon.UnboxString(dtLedger.Rows[rowno]["LedgerPlace"], 250);
                                bo.LedgerPost = BasicTools.BLL.BLCommon.UnboxString(dtLedger.Rows[rowno]["LedgerPost"], 250);
                                bo.PhoneNumber = BasicTools.BLL.BLCommon.UnboxString(dtLedger.Rows[rowno]["LedgerPhone"], 250);
                                bo.GSTNumber = BasicTools.BLL.BLCommon.UnboxString(dtLedger.Rows[rowno]["GSTNumber"], 250);
                                bo.AreaCodeNumber = BasicTools.BLL.BLCommon.UnboxShortInt(dtLedger.Rows[rowno]["AreaCodeNumber"]);
                                bo.LedgerNumberSalesman = BasicTools.BLL.BLCommon.UnboxInteger(dtLedger.Rows[rowno]["LedgerNumberSalesman"]);

                                blLedger.SaveDetails(bo);
                            }
                        }
                        tsPbrExcel.Value += 1;
                    }
                    MessageBox.Show("Ledgers saved successfully", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                tsPbrExcel.Visible = false;
            }
        }
        /// <summary>
        /// Saves item opening stock to database.
        /// </summary>
        private void SaveStockOpening()
        {
            // Replaces the current year's opening stock with the grid's rows after two
            // confirmations. It reads the grid directly, not staged data, and takes the item
            // numbers that ReadStockOpening wrote into the hidden ItemNumber column. Rows whose
            // number is 0, from a blank or unknown code, are left out. The BatchNumber and
            // RetailSalesPrice columns are created but never filled here.
            int rowscount = 0;
            byte yearNumber = 0;
            bool blnValid = false;
            DataRow dr;
            DataTable dtItems = new DataTable();

            try
            {
                if (MessageBox.Show("Are you sure to save listed items opening stock?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (MessageBox.Show("Saving new opening will replace the existing values, sure to continue", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        dtItems.Columns.Add("ItemNumber", typeof(Int64));
                        dtItems.Columns.Add("BatchNumber", typeof(Int64));
                        dtItems.Columns.Add("ItemQuantity", typeof(double));
                        dtItems.Columns.Add("ItemUnitPrice", typeof(double));
                        dtItems.Columns.Add("ItemTotalAmount", typeof(double));
                        dtItems.Columns.Add("RetailSalesPrice", typeof(double));

                        Cursor.Current = Cursors.WaitCursor;
                        rowscount = egcReport.dgcMain.Rows.Count;

                        for (int rowno = 0; rowno < rowscount; rowno++)
                        {
                            dr = dtItems.NewRow();
                            dr["ItemNumber"] = BasicTools.BLL.BLCommon.UnboxLongInt(egcReport.dgcMain["ItemNumber", rowno].Value);
                            dr["ItemQuantity"] = BasicTools.BLL.BLCommon.UnboxDouble(egcReport.dgcMain["ItemStock", rowno].Value);
                            dr["ItemUnitPrice"] = BasicTools.BLL.BLCommon.UnboxDouble(egcReport.dgcMain["UnitRate", rowno].Value);
                            dr["ItemTotalAmount"] = BasicTools.BLL.BLCommon.UnboxDouble(egcReport.dgcMain["TotalAmount", rowno].Value);
                            if (BasicTools.BLL.BLCommon.UnboxLongInt(egcReport.dgcMain["ItemNumber", rowno].Value) != 0)
                            {
                                dtItems.Rows.Add(dr);
                            }
                        }
                        // The year is cast to a byte for SaveYearOpening. A false result shows the
                        // static BLMstrItemOpening.objErr message.
                        yearNumber = (byte)BOGlobal.YearNumber;
                        blnValid = blItmStock.SaveYearOpening(dtItems, yearNumber);
                        Cursor.Current = Cursors.Default;

                        if (blnValid)
                        {
                            MessageBox.Show("Opening stock saved successfully", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(BLMstrItemOpening.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Save HSNCode master from excel
        /// </summary>
        private void SaveItemHSNCode()
        {
            // Writes the staged HSN rows to the HSN master after confirmation, refusing when
            // CheckHSNCodeExisting reports clashes. A row needs both a code and a name. Its number
            // is the staged row position plus one, so skipped rows leave gaps. HSNType is set to 1
            // for every row.
            int rowscount = 0;
            bool blnValid = true;
            string strValue = "";
            DataTable dtItems = new DataTable();
            BOMstrHSNCode bo = new BOMstrHSNCode();
            BLMstrHSNCode blItem = new BLMstrHSNCode();

            try
            {
                if (MessageBox.Show("Are you sure to save the listed Code to HSN Master?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    blnValid = blImpHsn.CheckHSNCodeExisting();
                    if (blnValid == true)
                    {
                        MessageBox.Show("Some codes already exists in HSN Master.\nPlease remove these codes before impoting new HSN list", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    Cursor.Current = Cursors.WaitCursor;

                    dtItems = blImpHsn.SeekDetails();
                    rowscount = dtItems.Rows.Count;

                    tsPbrExcel.Visible = true;
                    tsPbrExcel.Minimum = 0;
                    tsPbrExcel.Maximum = rowscount;
                    tsPbrExcel.Value = 0;
                    for (int rowno = 0; rowno < rowscount; rowno++)
                    {
                        strValue = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[rowno]["HSNCode"], 250);
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            strValue = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[rowno]["HSNName"], 250);
                            if (!string.IsNullOrEmpty(strValue))
                            {
                                bo = new BOMstrHSNCode();
                                bo.DataImport = true;
                                bo.Number = rowno + 1;
                                bo.HSNType = 1;
                                bo.Code = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[rowno]["HSNCode"], 250);
                                bo.Name = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[rowno]["HSNName"], 250);
                                bo.GSTRate = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[rowno]["GSTRate"]);
                                bo.CessRate = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[rowno]["CessRate"]);
                                bo.KFCRate = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[rowno]["KFCRate"]);
                                blItem.SaveDetails(bo);
                            }
                        }
                        tsPbrExcel.Value += 1;
                    }
                    MessageBox.Show("HSNCodes saved successfully", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                tsPbrExcel.Visible = false;
            }
        }
        /// <summary>
        /// Saves ledger opening balances from excel.
        /// </summary>
        private void SaveLedgerOpening()
        {
            // Replaces the current year's ledger openings with the grid's rows after two
            // confirmations. It uses the LedgerNumber that ReadLedgerOpening wrote and skips rows
            // where that number is 0. Debit and credit are copied as read, with no netting here; a
            // row with 100 and 40 keeps both figures.
            int rowscount = 0;
            byte yearNumber = 0;
            bool blnValid = false;
            DataRow dr;
            DataTable dtItems = new DataTable();
            BLMstrLedgerOpening blOpening = new BLMstrLedgerOpening();

            try
            {
                if (MessageBox.Show("Are you sure to save listed ledger opening balance?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (MessageBox.Show("Saving new opening will replace the existing values, sure to continue", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        dtItems.Columns.Add("LedgerNumber", typeof(Int64));
                        dtItems.Columns.Add("DebitBalance", typeof(double));
                        dtItems.Columns.Add("CreditBalance", typeof(double));

                        Cursor.Current = Cursors.WaitCursor;
                        rowscount = egcReport.dgcMain.Rows.Count;
                        for (int rowno = 0; rowno < rowscount; rowno++)
                        {
                            dr = dtItems.NewRow();
                            dr["LedgerNumber"] = BasicTools.BLL.BLCommon.UnboxLongInt(egcReport.dgcMain["LedgerNumber", rowno].Value);
                            dr["DebitBalance"] = BasicTools.BLL.BLCommon.UnboxDouble(egcReport.dgcMain["DebitOpening", rowno].Value);
                            dr["CreditBalance"] = BasicTools.BLL.BLCommon.UnboxDouble(egcReport.dgcMain["CreditOpening", rowno].Value);
                            if (BasicTools.BLL.BLCommon.UnboxLongInt(egcReport.dgcMain["LedgerNumber", rowno].Value) != 0)
                            {
                                dtItems.Rows.Add(dr);
                            }
                        }
                        yearNumber = (byte)BOGlobal.YearNumber;

                        Cursor.Current = Cursors.WaitCursor;
                        // A false result from SaveYearOpening shows the static
                        // BLMstrLedgerOpening.objErr message; no row count is reported either way.
                        blnValid = blOpening.SaveYearOpening(dtItems, yearNumber);
                        Cursor.Current = Cursors.Default;

                        if (blnValid)
                        {
                            MessageBox.Show("Opening saved successfully", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(BLMstrLedgerOpening.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Save AreaCode master from excel
        /// </summary>
        private void SaveAreaCodeMaster()
        {
            // Writes the staged area rows to the area master after confirmation, refusing when
            // CheckAreaCodeExisting reports clashes. Rows are kept when AreaName is non-blank.
            // Only Number and Name are set: Number is the staged serial, not a row position, and
            // the AreaCode text is not part of what is passed here.
            int rowscount = 0;
            bool blnValid = true;
            string strValue = "";
            DataTable dtItems = new DataTable();
            BOMstrAreaCodes bo = new BOMstrAreaCodes();
            BLMasterDetail blItem = new BLMasterDetail();

            try
            {
                if (MessageBox.Show("Are you sure to save the listed Code to Area Master?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    blnValid = blImpArea.CheckAreaCodeExisting();
                    if (blnValid == true)
                    {
                        MessageBox.Show("Some codes already exists in Area Master.\nPlease remove these codes before impoting new Area list", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    Cursor.Current = Cursors.WaitCursor;

                    dtItems = blImpArea.SeekDetails();
                    rowscount = dtItems.Rows.Count;

                    tsPbrExcel.Visible = true;
                    tsPbrExcel.Minimum = 0;
                    tsPbrExcel.Maximum = rowscount;
                    tsPbrExcel.Value = 0;
                    for (int rowno = 0; rowno < rowscount; rowno++)
                    {
                        strValue = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[rowno]["AreaName"], 250);
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            bo = new BOMstrAreaCodes();
                            bo.DataImport = true;
                            bo.Number = BasicTools.BLL.BLCommon.UnboxInteger(dtItems.Rows[rowno]["SlNumber"]);
                            bo.Name = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[rowno]["AreaName"], 250);
                            blItem.SaveDetails(bo);
                        }
                        tsPbrExcel.Value += 1;
                    }
                    MessageBox.Show("AreaCode saved successfully", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                tsPbrExcel.Visible = false;
            }
        }
        private void SaveFoxAccTransaction()
        {
            var im = new BLDataImporting();
        }
        /// <summary>
        /// Asks twice, and the second question warns that existing records are deleted. The
        /// progress bar is then handed to BLFoxproTransactions, and the selected type's data is
        /// read and written. The table read is passed straight to the write step. No success
        /// message is shown.
        /// </summary>
        private void SaveFoxproTransaction()
        {
            int masterType = 0;
            DataTable dtPostDetails = new DataTable();
            BLFoxproTransactions blTrans = new BLFoxproTransactions();

            try
            {
                if (MessageBox.Show("Are you sure to import selected data?", "Import Data", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (MessageBox.Show("Importing data will delete existing records.\nSure to continue importing?", "Import Data", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        // The static field is set before either call, so both the read and the
                        // write run with this form's progress bar in it.
                        BLFoxproTransactions.tsPbrImport = tsPbrExcel;
                        masterType = BLCommon.UnboxByte(cboTableType.SelectedValue);
                        dtPostDetails = blTrans.ReadDataTransaction(masterType);
                        blTrans.WriteDataTransaction(masterType, dtPostDetails);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SaveFoxproTransaction", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Builds the help text line by line and shows it in a rich text editor that shares this
        /// form's MDI parent.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            string strMessage = "";

            try
            {
                strMessage = "Item Master Import";
                strMessage = strMessage + Environment.NewLine + "------------------";
                strMessage = strMessage + Environment.NewLine + "Warning: If Unit and HSN Master values already exists, then importing items will maps to that existing master values.";
                strMessage = strMessage + Environment.NewLine + "other wise it will create master from the Excel values and then maps items to that values.";
                strMessage = strMessage + Environment.NewLine + "";
                strMessage = strMessage + Environment.NewLine + "To create HSN from the excel file, delete the existing HSN Master before validating.";
                strMessage = strMessage + Environment.NewLine + "";
                strMessage = strMessage + Environment.NewLine + "For Suppliers, we expect supplier ledger code in excel file, it also then maps to Ledger master.";
                strMessage = strMessage + Environment.NewLine + "";
                strMessage = strMessage + Environment.NewLine + "In case of Category, existing Category master will be deleted and recreated from the excel file values and maps to item master.";
                strMessage = strMessage + Environment.NewLine + "";
                strMessage = strMessage + Environment.NewLine + "NB: Do not validate again once you correct the imported data.";
                strMessage = strMessage + Environment.NewLine + "";
                strMessage = strMessage + Environment.NewLine + "NB: For all Excel files expected sheet name is Sheet1";

                frmRichTextEditor frm = new frmRichTextEditor();
                frm.MdiParent = this.MdiParent;
                frm.Show();
                frm.ShowString(strMessage);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Closing puts the shared status label back to "Status", clearing the warning that Load or
        /// btnCorrect_Click left there.
        /// </summary>
        private void frmReadExcel_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                tsLblExcel.Text = "Status";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FRM Clising", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Copies the selected cells only when at least one is selected. Header text is always
        /// included. Passing true to SetDataObject keeps the data on the clipboard after the
        /// program exits. Only ExternalException, the clipboard failure type, is caught here.
        /// </summary>
        private void tsmItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (egcReport.dgcMain.GetCellCount(DataGridViewElementStates.Selected) > 0)
                {
                    DataObject clipBoard = new DataObject();
                    egcReport.dgcMain.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                    Cursor.Current = Cursors.WaitCursor;

                    clipBoard = egcReport.dgcMain.GetClipboardContent();
                    Clipboard.SetDataObject(clipBoard, true);
                }
            }
            catch (System.Runtime.InteropServices.ExternalException ex)
            {
                MessageBox.Show(ex.Message, "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Reruns SaveValidation on the staged data for Item and Ledger, and lets the result set
        /// Save. For every other type blnValid stays false, so Save is disabled and the correction
        /// form opens. A type value of 0 returns before the form opens, with Save already disabled.
        /// </summary>
        private void btnCorrect_Click(object sender, EventArgs e)
        {
            int masterType;
            bool blnValid = false;

            try
            {
                // Auto correction required for below given masters
                masterType = BasicTools.BLL.BLCommon.UnboxInteger(cboTableType.SelectedValue);
                if (masterType == (int)eImpDataExcel.Item)
                {
                    blnValid = blImpItem.SaveValidation();
                }
                else if (masterType == (int)eImpDataExcel.Ledger || masterType == (int)eImpDataExcel.Ledger)
                {
                    blnValid = blImpLedger.SaveValidation();
                }
                btnSave.Enabled = blnValid;

                if (masterType == 0)
                {
                    return;
                }
                if (blnValid == false)
                {
                    // The correction form gets the duplicate option and the type converted by
                    // number to eImpFileData, so the member it receives is whichever eImpFileData
                    // value has the combo's number.
                    frmDataImportCorrect frmImp = new frmDataImportCorrect();
                    frmImp.LetCodeDuplicate = chkLetCodeDuplicate.Checked;
                    frmImp.ImportData = (eImpFileData)masterType;
                    frmImp.MdiParent = this.MdiParent;
                    frmImp.Show();

                    tsLblExcel.Text = "NB: Do not validate again once you correct the imported data.";
                }
                else
                {
                    MessageBox.Show("Correction completed", "Correction", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Load excel application and write selected grid's header to 1st row, and save as new excel file.
        /// </summary>
        private void tsmExcelTemplate_Click(object sender, EventArgs e)
        {
            // Starts Excel through COM, writes the current grid's column names (not titles) across
            // row 1 of the first sheet, and saves the workbook. These are the same names the Read*
            // methods use to index the grid. The default path is the program folder plus Excel_
            // and the type text with spaces turned into underscores; for example, a type shown as
            // "Stock Opening" gives Excel_Stock_Opening.xlsx. A confirmed save dialog replaces
            // that path, and a cancelled one keeps it.
            int i = 0;
            string excelFileName = "";
            SaveFileDialog saveDialog = new SaveFileDialog();
            Application application = null;
            Workbook workQuote = null;
            Worksheet worksheet = null;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Missing.Value stands in for every optional COM argument left at Excel's default.
                object none = System.Reflection.Missing.Value;

                application = new Application();

                workQuote = application.Workbooks.Add(none);
                worksheet = (Worksheet)workQuote.Worksheets[1];

                // Headings in the first row
                for (i = 0; i <= egcReport.dgcMain.ColumnCount - 1; i++)
                {
                    // Excel cells are 1-based, so grid column i goes to sheet column i+1, and the
                    // first grid column lands in A1.
                    worksheet.Cells[1, i + 1] = egcReport.dgcMain.Columns[i].Name;
                }
                excelFileName = System.AppDomain.CurrentDomain.BaseDirectory + "Excel_" + cboTableType.Text.Replace(' ', '_') + ".xlsx";
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    excelFileName = saveDialog.FileName;
                }
                // The workbook is saved in the xlWorkbookNormal format with exclusive access, to
                // whichever path was chosen above.
                workQuote.SaveAs(excelFileName, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal, none, none, none, none,
                    Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, none, none, none, none, none);

                // The workbook is closed and Excel quit before the references are released,
                // innermost first: worksheet, then workbook, then application.
                workQuote.Close(true, none, none);
                application.Quit();
                releaseObject(worksheet);
                releaseObject(workQuote);
                releaseObject(application);

                MessageBox.Show("Template file created successfully\n(" + excelFileName + ")", "Excel Template", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // A failed save (a locked or invalid file, say) still quits and releases Excel.
                if (application != null)
                {
                    application.Quit();
                    if (worksheet != null) releaseObject(worksheet);
                    if (workQuote != null) releaseObject(workQuote);
                    releaseObject(application);
                }
                MessageBox.Show(ex.Message, "Excel Template", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }
        /// <summary>
        /// Releases a COM reference when the object is one. The finally block forces a garbage
        /// collection whether or not the release failed. A failure is shown in a message box and
        /// not rethrown, so the caller carries on with the next release.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            {
                if (Marshal.IsComObject(obj)) Marshal.ReleaseComObject(obj); // Mono: the Excel stand-in's objects are managed objects, not COM, and hold nothing to release
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                MessageBox.Show(ex.Message, "ReleaseObject", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                GC.Collect();
            }
        }

        #endregion

    }
}

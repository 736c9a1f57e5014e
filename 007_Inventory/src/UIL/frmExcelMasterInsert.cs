/*
 * Loads an Excel sheet into a grid and appends every listed row to the item master. On load,
 * ColumnItemMaster supplies the grid's column layout. Open takes a path from the text box or a
 * file dialog, reads the workbook into a DataTable, binds it to the grid, enables Save and stores
 * the path in the registry. Save asks for confirmation, then maps each grid row's named cells into
 * a BOMstrItems and saves it, tagging rows that fail with error text. The public progress bar is
 * only driven when the host assigns it before saving.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;

using BasicTools.BLL;
using TransTools.BLL;
using Inventory.BLL;
using FileAccess.BLL;
using UserControls.UIL;
using TransTools.BOL;
using FileAccess.BOL;
using Inventory.BOL;
using MasterTools.BLL;
using BasicTools.BOL;
using BOColumnSettings = TransTools.BOL.BOColumnSettings;

namespace Inventory.UIL
{
    public partial class frmExcelMasterInsert : Form
    {
        public ToolStripLabel tsLblExcel;
        /// <summary>
        /// Null unless the host form assigns it; every use below checks for null, so saving also
        /// works without a progress bar.
        /// </summary>
        public ToolStripProgressBar tsPbrExcel;
        /// <summary>
        /// Declared here instead of with the other designer fields; InitializeComponent still
        /// creates it and places it in the header panel, with NumberColumn as value and NameColumn
        /// as display member.
        /// </summary>
        ComboControl cboTableType;
        
        public frmExcelMasterInsert()
        {
            InitializeComponent();
        }

        #region CreateMethodes...
        /// <summary>
        /// Replaces the four hidden placeholder columns from the designer. If ColumnItemMaster
        /// returns null, reading grdColsReport throws and the empty catch leaves the designer
        /// columns in place.
        /// </summary>
        private void ExcelMasterInsert_Load(object sender, EventArgs e)
        {
            try
            {
                egcReport.GridColumns = ColumnItemMaster().grdColsReport;
                egcReport.SetColumnDisplay();
            }
            catch (Exception) { }
        }
        #endregion

        #region CreateReportColumns...
        /// <summary>
        /// The layout the grid receives is the array returned by
        /// BLReportGeneral.CreateReportColumns, built from the same sColumns table that the loop
        /// reads.
        /// </summary>
        public BOColumnSettings ColumnItemMaster()
        {
            int i = 0;
            BOColumnSettings objColumns = new BOColumnSettings();
            DGVColumn[] grdColsReport = new DGVColumn[20];
            string[,] sColumns;

            try
            {

                // Each row holds name, number, title, width and two further values that
                // CreateReportColumns interprets. SaveItemMaster reads cells by several of these
                // names, such as "MRP" or "Price2".
                string[,] sTmp = new string[20, 6] {
                {"SlNumber","1","SlNo","50", "", "1"},
                {"ItemCode","2","ItemCode","80", "", ""},
                {"ItemName","3","ItemName","250", "", ""},
                {"Unit","4","Unit","0", "", ""},
                {"MRP","5","MRP","70", "1", ""},
                {"Price","6","Price","70", "1", ""},
                {"Cost","7","Cost","70", "1", ""},
                {"Tax","8","Tax","50", "1", ""},
                {"Cess","9","Cess","50", "1", ""},
                {"Stock","10","Stock","70", "1", ""},
                {"Category","11","Category","0", "", ""},
                {"Price2","12","Price 2","70", "1", ""},
                {"Price3","13","Price 3","70", "1", ""},
                {"Price4","14","Price 4","70", "1", ""},
                {"PPrice","15","PPrice","70", "1", ""},
                {"ItemCost","16","ItemCost","70", "1", ""},
                {"HSNCode","17","HSNCode","80", "", ""},
                {"EANCode","18","EANCode","80", "", ""},
                {"Supplier","19","Supplier","0", "", ""},
                {"Remarks","20","Remarks","150", "", ""}
                };
                sColumns = sTmp;
                for (i = 0; i < 20; i++)
                {
                    grdColsReport[i] = new DGVColumn();
                    grdColsReport[i].Focus = true;
                    grdColsReport[i].Visible = true;
                    grdColsReport[i].Order = i;
                    grdColsReport[i].Name = sColumns[i, 0];
                    // Number and width are parsed with Convert.ToInt16, so these two fields must
                    // stay numeric; an empty value would throw and land in the catch below.
                    grdColsReport[i].Number = Convert.ToInt16(sColumns[i, 1]);
                    grdColsReport[i].Title = sColumns[i, 2];
                    grdColsReport[i].Binding = sColumns[i, 0];
                    grdColsReport[i].Width = Convert.ToInt16(sColumns[i, 3]);
                    grdColsReport[i].Total = false;

                }
                grdColsReport = BLReportGeneral.CreateReportColumns(sColumns, 20);
                objColumns.grdColsReport = grdColsReport;
                return objColumns;
            }
            catch (Exception ex)
            {
                // Returns null after showing the error, which the Load handler then meets as an
                // exception.
                MessageBox.Show(ex.Message, "ColumnItemMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        #endregion

        #region Open Click...
        /// <summary>
        /// Binds the Excel data to the grid and enables Save; it does not write anything to the
        /// database.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            string strPath = "";
            DataTable tblTransactions = new DataTable();
            BOFileInfo objFileInfo = new BOFileInfo();
            try
            {
                strPath = txtFileName.Text;

                // An empty text box opens a file dialog, and the chosen path is written back to
                // the box.
                if (string.IsNullOrEmpty(strPath))
                {
                    strPath = BLFileAccess.FileOpen(FileAccess.BOL.eFileTypes.Excel);
                    txtFileName.Text = strPath;
                }

                // When the path is still empty at this point, nothing is read.
                if (!string.IsNullOrEmpty(strPath))
                {
                    // For a typed path that does not exist, the dialog opens in that path's folder
                    // so the user can pick again.
                    if (!File.Exists(strPath))
                    {
                        MessageBox.Show("Specified file not found", "Excel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        BLFileAccess.DefaultDirectory = Path.GetDirectoryName(strPath);
                        strPath = BLFileAccess.FileOpen(FileAccess.BOL.eFileTypes.Excel);
                        txtFileName.Text = strPath;
                    }
                    Cursor.Current = Cursors.WaitCursor;
                    // Clearing first means ErrorNumber -1 can only come from this read.
                    BLFileAccess.objErr.Clear();
                    tblTransactions = BLFileAccess.ReadExcelData(strPath);
                    // After a read error the message is shown, yet the returned table is still
                    // bound and Save is still enabled.
                    if (BLFileAccess.objErr.ErrorNumber == -1)
                    {
                        MessageBox.Show(BLFileAccess.objErr.ErrorMessage, "File Access", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    egcReport.dgcMain.DataSource = tblTransactions;
                    egcReport.ShowColumnTotal();
                    btnSave.Enabled = true;
                    BLRegistry objRegistry = new BLRegistry();
                    // The trimmed path is stored under the product name with the key
                    // "ExcelFileName".
                    objRegistry.SaveRegistry(this.ProductName, "ExcelFileName", txtFileName.Text.Trim());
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
        #endregion

        #region Save Clik...
        private void btnSave_Click(object sender, EventArgs e)
        {
            // SaveItemMaster reports its own errors, so this catch only swallows anything left
            // over.
            try
            {
                SaveItemMaster();
            }
            catch (Exception) { }
        }

        private void SaveItemMaster()
        {
            int i; int iCount = 0; bool success = false;
            BOMstrItems objBoItem;
            BLMstrItems objBLItems = new BLMstrItems();

            try
            {
                // Choosing No skips the loop; the finally block still runs.
                if (MessageBox.Show("Are you sure to insert all listed items?\n(It will append to existing items in the database)", "Save",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    iCount = egcReport.dgcMain.Rows.Count;
                    if (tsPbrExcel != null)
                    {
                        tsPbrExcel.Visible = true;
                        tsPbrExcel.Minimum = 0;
                        // The maximum equals the row count, so the bar fills once the last row has
                        // been attempted.
                        tsPbrExcel.Maximum = iCount;
                        tsPbrExcel.Value = 0;
                    }

                    Cursor.Current = Cursors.WaitCursor;

                    for (i = 0; i < iCount; i++)
                    {
                        objBoItem = new BOMstrItems();
                        // Every imported item gets status 1 and basic unit number 1, whatever the
                        // sheet contains.
                        objBoItem.ItemStatus = 1;
                        objBoItem.ItemCode =
                            BLCommon.UnboxString(egcReport.dgcMain["ItemCode", i].Value, 250);
                        objBoItem.ItemName = BLCommon.UnboxString(egcReport.dgcMain["ItemName", i].Value, 250);
                        objBoItem.UnitNumberBasic = 1;
                        objBoItem.MaxRetailPrice =
                            BLCommon.UnboxDouble(egcReport.dgcMain["MRP", i].Value);
                        objBoItem.RetailSalesPrice =
                            BLCommon.UnboxDouble(egcReport.dgcMain["Price", i].Value);
                        // Cost is read first, but an ItemCost column overwrites it further down.
                        // For example, Cost 40 and ItemCost 42 save a cost price of 42.
                        objBoItem.ItemCostPrice =
                            BLCommon.UnboxDouble(egcReport.dgcMain["Cost", i].Value);
                        objBoItem.GSTRate =
                            BLCommon.UnboxDouble(egcReport.dgcMain["Tax", i].Value);
                        objBoItem.CessRate =
                            BLCommon.UnboxDouble(egcReport.dgcMain["Cess", i].Value);
                        objBoItem.CurrentStock =
                            BLCommon.UnboxDouble(egcReport.dgcMain["Stock", i].Value);
                        objBoItem.MemberSalesPrice =
                             BLCommon.UnboxDouble(egcReport.dgcMain["Price2", i].Value);
                        objBoItem.DealerSalesPrice =
                             BLCommon.UnboxDouble(egcReport.dgcMain["Price3", i].Value);
                        objBoItem.BranchSalesPrice =
                             BLCommon.UnboxDouble(egcReport.dgcMain["Price4", i].Value);

                        // Only PPrice and ItemCost are checked before reading. A missing column
                        // among the others throws, which ends the loop in the catch and leaves the
                        // earlier rows already saved.
                        if (egcReport.dgcMain.Columns.Contains("PPrice"))
                        {
                            objBoItem.PurchasePrice =
                                 BLCommon.UnboxDouble(egcReport.dgcMain["PPrice", i].Value);
                        }

                        if (egcReport.dgcMain.Columns.Contains("ItemCost"))
                        {
                            objBoItem.ItemCostPrice =
                                 BLCommon.UnboxDouble(egcReport.dgcMain["ItemCost", i].Value);
                        }

                        objBoItem.HSNCode =
                            BLCommon.UnboxString(egcReport.dgcMain["HSNCode", i].Value, 250);
                        objBoItem.EANCode =
                            BLCommon.UnboxString(egcReport.dgcMain["EANCode", i].Value, 250);
                        objBoItem.ItemRemarks = BLCommon.UnboxString(egcReport.dgcMain["Remarks", i].Value, 250);

                        // A failed save does not stop the loop; the row gets the message from
                        // BLMaster.objErr and the next row is processed.
                        success = objBLItems.SaveDetails(objBoItem);
                        if (!success)
                        {
                            egcReport.dgcMain.Rows[i].ErrorText = BLMaster.objErr.ErrorMessage;
                        }
                        if (tsPbrExcel != null)
                        {
                            tsPbrExcel.Value = tsPbrExcel.Value + 1;
                        }
                    }
                    // This message is shown even when some rows carry error text.
                    MessageBox.Show("Items successfully inserted", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ReadItemMaster", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // Row headers are where a DataGridView draws a row's ErrorText icon, so failed
                // rows stay visible after saving.
                egcReport.dgcMain.RowHeadersVisible = true;
                Cursor.Current = Cursors.Default;
                if (tsPbrExcel != null)
                {
                    tsPbrExcel.Visible = false;
                }
            }
        }
        #endregion
    }
}

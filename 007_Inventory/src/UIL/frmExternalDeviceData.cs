/*
 * Shows a device data file chosen through BLFileAccess in a read-only grid. Excel workbooks are
 * read by BLFileAccess, and every other file is parsed here as delimited text with a header line.
 * Copy and export act on the grid as it is shown. The static BLFileAccess error object is cleared
 * before each read, so an error reported afterwards belongs to this file.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using FileAccess.BLL;

namespace Inventory.UIL
{
    /// <summary>
    /// Shows the data file an external device (scanner, data collector) hands over: an Excel
    /// workbook or a comma/tab separated text file whose first line names the columns. The rows
    /// can be copied or saved as a workbook for the import screens.
    /// </summary>
    public partial class frmExternalDeviceData : Form
    {
        public frmExternalDeviceData()
        {
            InitializeComponent();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            string strFileName = "";
            DataTable dtData;
            try
            {
                strFileName = BLFileAccess.FileOpen(FileAccess.BOL.eFileTypes.Text);
                if (string.IsNullOrEmpty(strFileName)) return;
                Cursor.Current = Cursors.WaitCursor;
                // This is cleared so that the ErrorNumber check below reflects only the current
                // read and not an earlier call.
                BLFileAccess.objErr.Clear();
                // The extension test ignores case, so ".XLS" also goes to the Excel reader; .csv,
                // .txt and anything else go to ReadTextData.
                if (strFileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) || strFileName.EndsWith(".xls", StringComparison.OrdinalIgnoreCase))
                {
                    dtData = BLFileAccess.ReadExcelData(strFileName);
                }
                else
                {
                    dtData = ReadTextData(strFileName);
                }
                // An error is reported, but the result is still bound to the grid and the file
                // name is still shown.
                if (BLFileAccess.objErr.ErrorNumber != 0)
                {
                    MessageBox.Show(BLFileAccess.objErr.ErrorMessage, "Device Data", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                txtFileName.Text = strFileName;
                dgvData.DataSource = dtData;
                lblStatus.Text = dtData.Rows.Count + " rows";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Device Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// First line gives the column names; fields are split on tabs, or on commas when the line
        /// has no tab.
        /// </summary>
        private DataTable ReadTextData(string strFileName)
        {
            DataTable dtData = new DataTable();
            string[] strLines = File.ReadAllLines(strFileName);
            for (int intLine = 0; intLine < strLines.Length; intLine++)
            {
                // Blank lines are skipped everywhere, including before the header, so the first
                // non-blank line supplies the column names.
                if (strLines[intLine].Trim() == "") continue;
                // The delimiter is chosen line by line, so "Code\tQty" splits on the tab and
                // "Code,Qty" splits on the comma.
                string[] strFields = strLines[intLine].Split(strLines[intLine].Contains("\t") ? '\t' : ',');
                if (dtData.Columns.Count == 0)
                {
                    foreach (string strField in strFields)
                    {
                        string strColumn = strField.Trim();
                        // Blank or repeated header names become "Column" plus their position; for
                        // example, "Code,,Code" gives Code, Column2 and Column3.
                        if (strColumn == "" || dtData.Columns.Contains(strColumn)) strColumn = "Column" + (dtData.Columns.Count + 1);
                        dtData.Columns.Add(strColumn, typeof(string));
                    }
                    continue;
                }
                DataRow drNew = dtData.NewRow();
                // Extra fields beyond the header are dropped, and missing ones leave the cell
                // DBNull; with three columns, the line "A,5" fills only the first two.
                for (int i = 0; i < dtData.Columns.Count && i < strFields.Length; i++)
                {
                    drNew[i] = strFields[i].Trim();
                }
                dtData.Rows.Add(drNew);
            }
            return dtData;
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            BLFileAccess.CopyDataGridToClipboard(dgvData);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            BLFileAccess.ExportDataGridToExcel(dgvData);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

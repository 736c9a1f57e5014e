using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ClosedXML.Excel;
using FileAccess.BOL;

namespace FileAccess.BLL
{
    /// <summary>
    /// File helpers of the screens: picking a file, reading the first sheet of a workbook into a
    /// table (first row gives the column names), and handing a grid on to the clipboard or to a
    /// new workbook. objErr carries the last failure.
    /// </summary>
    public partial class BLFileAccess
    {
        /// <summary>
        /// Folder the next file dialog opens in; each pick moves it to the folder of that file.
        /// </summary>
        public static string DefaultDirectory { get; set; }

        /// <summary>
        /// Asks for a file of the given kind; an empty string when the dialog is cancelled.
        /// </summary>
        public static string FileOpen(eFileTypes eFileType)
        {
            string strFileName = "";
            try
            {
                using (OpenFileDialog dlgOpen = new OpenFileDialog())
                {
                    dlgOpen.Filter = FileFilter(eFileType);
                    if (!String.IsNullOrEmpty(DefaultDirectory)) dlgOpen.InitialDirectory = DefaultDirectory;
                    if (dlgOpen.ShowDialog() == DialogResult.OK)
                    {
                        strFileName = dlgOpen.FileName;
                        DefaultDirectory = Path.GetDirectoryName(strFileName);
                    }
                }
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLFileAccess : FileOpen", ex.Message);
            }
            return strFileName;
        }

        /// <summary>
        /// The first sheet of the workbook: one column per header cell of the first used row, one
        /// row per later row. Numbers come as invariant text, empty cells as DBNull.
        /// </summary>
        public static DataTable ReadExcelData(string strFileName)
        {
            DataTable dtExcel = new DataTable();
            try
            {
                using (XLWorkbook wbMain = new XLWorkbook(strFileName))
                {
                    IXLRange rngUsed = wbMain.Worksheet(1).RangeUsed();
                    if (rngUsed == null) return dtExcel;
                    foreach (IXLCell cellHead in rngUsed.FirstRow().Cells())
                    {
                        string strColumn = cellHead.GetString().Trim();
                        if (strColumn == "" || dtExcel.Columns.Contains(strColumn)) strColumn = "Column" + (dtExcel.Columns.Count + 1);
                        dtExcel.Columns.Add(strColumn, typeof(string));
                    }
                    foreach (IXLRangeRow rowExcel in rngUsed.RowsUsed())
                    {
                        if (rowExcel.RowNumber() == rngUsed.FirstRow().RowNumber()) continue;
                        DataRow drNew = dtExcel.NewRow();
                        for (int i = 0; i < dtExcel.Columns.Count; i++)
                        {
                            IXLCell cellValue = rowExcel.Cell(i + 1);
                            if (cellValue.IsEmpty()) drNew[i] = DBNull.Value;
                            else if (cellValue.DataType == XLDataType.Number) drNew[i] = cellValue.GetDouble().ToString(CultureInfo.InvariantCulture);
                            else drNew[i] = cellValue.GetFormattedString();
                        }
                        dtExcel.Rows.Add(drNew);
                    }
                }
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLFileAccess : ReadExcelData", ex.Message);
            }
            return dtExcel;
        }

        /// <summary>
        /// Puts the whole grid, with its header row, on the clipboard.
        /// </summary>
        public static void CopyDataGridToClipboard(DataGridView dgvSource)
        {
            try
            {
                dgvSource.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                dgvSource.SelectAll();
                DataObject objData = dgvSource.GetClipboardContent();
                if (objData != null) Clipboard.SetDataObject(objData);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLFileAccess : CopyDataGridToClipboard", ex.Message);
            }
        }

        /// <summary>
        /// Writes the visible columns of the grid to a workbook the user names.
        /// </summary>
        public static void ExportDataGridToExcel(DataGridView dgvSource)
        {
            try
            {
                using (SaveFileDialog dlgSave = new SaveFileDialog())
                {
                    dlgSave.Filter = FileFilter(eFileTypes.Excel);
                    if (!String.IsNullOrEmpty(DefaultDirectory)) dlgSave.InitialDirectory = DefaultDirectory;
                    if (dlgSave.ShowDialog() != DialogResult.OK) return;
                    using (XLWorkbook wbMain = new XLWorkbook())
                    {
                        IXLWorksheet wsMain = wbMain.Worksheets.Add("Sheet1");
                        int intCol = 0;
                        foreach (DataGridViewColumn dgcColumn in dgvSource.Columns)
                        {
                            if (!dgcColumn.Visible) continue;
                            intCol++;
                            wsMain.Cell(1, intCol).Value = dgcColumn.HeaderText;
                            for (int intRow = 0; intRow < dgvSource.Rows.Count; intRow++)
                            {
                                if (dgvSource.Rows[intRow].IsNewRow) continue;
                                object objValue = dgvSource.Rows[intRow].Cells[dgcColumn.Index].Value;
                                wsMain.Cell(intRow + 2, intCol).Value = XLCellValue.FromObject(objValue == DBNull.Value ? null : objValue);
                            }
                        }
                        wbMain.SaveAs(dlgSave.FileName);
                    }
                    DefaultDirectory = Path.GetDirectoryName(dlgSave.FileName);
                }
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLFileAccess : ExportDataGridToExcel", ex.Message);
            }
        }

        private static string FileFilter(eFileTypes eFileType)
        {
            switch (eFileType)
            {
                case eFileTypes.Excel: return "Excel Files (*.xlsx;*.xls)|*.xlsx;*.xls|All Files (*.*)|*.*";
                case eFileTypes.CSVFile: return "CSV Files (*.csv)|*.csv|All Files (*.*)|*.*";
                case eFileTypes.FoxPro: return "FoxPro Tables (*.dbf)|*.dbf|All Files (*.*)|*.*";
                case eFileTypes.XMLFile: return "XML Files (*.xml)|*.xml|All Files (*.*)|*.*";
                case eFileTypes.Text: return "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
                default: return "All Files (*.*)|*.*";
            }
        }
    }
}

// Stand-in for Excel driven through Microsoft.Office.Interop.Excel (not Excel, not that library):
// the application, workbook, worksheet and cell members the suite calls, written to a real .xlsx
// file through the ClosedXML package. Workbooks are always saved as .xlsx content, whatever format
// or name is asked for.
using System;
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlWorkbookNormal = -4143,
        xlOpenXMLWorkbook = 51
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
        xlShared = 2,
        xlExclusive = 3
    }

    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks();
        }

        public Workbooks Workbooks { get; private set; }

        /// <summary>
        /// Closes every workbook still open, without saving.
        /// </summary>
        public void Quit()
        {
            Workbooks.CloseAll();
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        private readonly List<Workbook> lstWorkbooks = new List<Workbook>();

        /// <summary>
        /// A new workbook with one empty sheet; the template argument is not read.
        /// </summary>
        public Workbook Add(object Template)
        {
            Workbook wkbNew = new Workbook(new XLWorkbook());
            lstWorkbooks.Add(wkbNew);
            return wkbNew;
        }

        internal void CloseAll()
        {
            foreach (Workbook wkbOpen in lstWorkbooks.ToArray())
            {
                wkbOpen.Close(false, Type.Missing, Type.Missing);
            }
            lstWorkbooks.Clear();
        }
    }

    public class Workbook
    {
        private XLWorkbook xlWorkbook;
        private string strFileName = "";
        private bool blnSaved = false;

        internal Workbook(XLWorkbook xlWorkbook)
        {
            this.xlWorkbook = xlWorkbook;
            xlWorkbook.AddWorksheet("Sheet1");
            Worksheets = new Sheets(this);
        }

        internal XLWorkbook Book
        {
            get { return xlWorkbook; }
        }

        public Sheets Worksheets { get; private set; }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode,
            object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout,
            object Local)
        {
            strFileName = Convert.ToString(Filename);
            using (MemoryStream msBook = new MemoryStream())
            {
                xlWorkbook.SaveAs(msBook);
                File.WriteAllBytes(strFileName, msBook.ToArray());
            }
            blnSaved = true;
        }

        /// <summary>
        /// SaveChanges true saves to Filename when one is given; a workbook already saved is not
        /// written again.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (xlWorkbook == null)
            {
                return;
            }
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                string strSaveName = Filename as string;
                if (!string.IsNullOrEmpty(strSaveName) || (!blnSaved && !string.IsNullOrEmpty(strSaveName = strFileName)))
                {
                    SaveAs(strSaveName, XlFileFormat.xlOpenXMLWorkbook, null, null, null, null,
                        XlSaveAsAccessMode.xlNoChange, null, null, null, null, null);
                }
            }
            xlWorkbook.Dispose();
            xlWorkbook = null;
        }
    }

    public class Sheets
    {
        private readonly Workbook wkbOwner;

        internal Sheets(Workbook wkbOwner)
        {
            this.wkbOwner = wkbOwner;
        }

        /// <summary>
        /// The sheet by its 1-based position or by its name.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public object this[object Index]
        {
            get { return get_Item(Index); }
        }

        public object get_Item(object Index)
        {
            if (Index is string)
            {
                return new Worksheet(wkbOwner.Book.Worksheet((string)Index));
            }
            return new Worksheet(wkbOwner.Book.Worksheet(Convert.ToInt32(Index)));
        }
    }

    public class Worksheet
    {
        internal Worksheet(IXLWorksheet xlSheet)
        {
            Cells = new Range(xlSheet);
        }

        public Range Cells { get; private set; }
    }

    public class Range
    {
        private readonly IXLWorksheet xlSheet;

        internal Range(IXLWorksheet xlSheet)
        {
            this.xlSheet = xlSheet;
        }

        /// <summary>
        /// The value of the cell at a 1-based row and column; setting it writes numbers, dates and
        /// truth values as such and anything else as text.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                IXLCell xlCell = xlSheet.Cell(Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex));
                return xlCell.IsEmpty() ? null : xlCell.Value.ToString();
            }
            set
            {
                IXLCell xlCell = xlSheet.Cell(Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex));
                if (value == null || value is DBNull)
                {
                    xlCell.Clear();
                }
                else if (value is DateTime)
                {
                    xlCell.Value = (DateTime)value;
                }
                else if (value is bool)
                {
                    xlCell.Value = (bool)value;
                }
                else if (value is sbyte || value is byte || value is short || value is ushort || value is int
                    || value is uint || value is long || value is ulong || value is float || value is double
                    || value is decimal)
                {
                    xlCell.Value = Convert.ToDouble(value);
                }
                else
                {
                    xlCell.Value = Convert.ToString(value);
                }
            }
        }
    }
}

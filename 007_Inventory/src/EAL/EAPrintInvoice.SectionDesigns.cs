/*
 * Reads an invoice print layout from an XML report design and prepares printer settings for
 * printing it. Each Read*Design method loads the file at the given path, takes one section under
 * the Invoice root, and turns it into a DataTable with one row per column entry, keeping its text,
 * size, bold, width and alignment. Header, AmountWords, Expenses, Footer and PackingTitle are read
 * as lines of columns and get a Line number. Item, Service, Summary and PackingItem are read as
 * one flat list of columns and get a ColNo instead. The three static methods fill a
 * BOSettingsPrinting object in place, either from a modal dialog or from a saved option set found
 * by transaction type, series and counter, and return whether they changed it.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Inventory.EAL
{
    public partial class EAPrintInvoice
    {
        #region REPORT XML FILES READ
        /// <summary>
        /// Builds the header layout as a table of (Line, Cols) cells. Each child of the Header
        /// element is one printed line, and each child of a line is one cell. The same parsing is
        /// repeated for the AmountWords, Expenses, Footer and PackingTitle sections below, so a
        /// change to the cell format has to be made in all five.
        /// </summary>
        public DataTable ReadHeaderDesign(string strReportPath)
        {
            XmlNode headerNode;
            // Byte counters: in an unchecked context a 256th line or column wraps the number back
            // to 0.
            byte nLine = 0;
            byte nColumns = 1;
            XmlDocument xmlDoc = new XmlDocument();
            List<string> hList = new List<string>();
            DataRow nRow; DataTable pPrint;

            try
            {
                // Any field that the XML does not give for a cell stays DBNull in its row, because
                // the switch below only sets the names it finds.
                pPrint = new DataTable();
                pPrint.Columns.Add("Line", typeof(Byte));
                pPrint.Columns.Add("Cols", typeof(Byte));
                pPrint.Columns.Add("Text", typeof(String));
                pPrint.Columns.Add("Size", typeof(Byte));
                pPrint.Columns.Add("Bold", typeof(Byte));
                pPrint.Columns.Add("Width", typeof(int));
                pPrint.Columns.Add("Align", typeof(Byte));

                // A missing file, unreadable XML or a failed conversion anywhere below lands in
                // the catch, so the caller gets null instead of a partial table.
                xmlDoc.Load(strReportPath);

                // The path is absolute, so the document root must be named Invoice. If there are
                // several Header elements, only the first is read.
                headerNode = xmlDoc.DocumentElement.SelectSingleNode("/Invoice/Header");
                // A file without this section gives an empty table that still has all its columns,
                // which callers can tell apart from the null returned on error.
                if (headerNode != null)
                {
                    // Element names of lines are not checked, and every child node counts. An XML
                    // comment between lines therefore uses up a line number but adds no rows,
                    // which leaves a gap in Line.
                    foreach (XmlNode lineNode in headerNode.ChildNodes)
                    {
                        nLine++;
                        // Column numbering starts again at 1 on every line. For example, a header
                        // whose first line has three cells and whose second has one yields (Line,
                        // Cols) rows (1,1), (1,2), (1,3), (2,1).
                        nColumns = 1;

                        foreach (XmlNode columnsNode in lineNode.ChildNodes)
                        {
                            nRow = pPrint.NewRow();
                            nRow.SetField("Line", nLine);
                            // Post-increment stores the current value and then advances it, so the
                            // first cell of a line is Cols 1.
                            nRow.SetField("Cols", nColumns++);

                            for (int iSub = 0; iSub < columnsNode.ChildNodes.Count; iSub++)
                            {
                                // Names are matched case-sensitively, and unrecognised children
                                // are ignored. If a field appears twice in one cell, the later
                                // value overwrites the earlier one.
                                switch (columnsNode.ChildNodes[iSub].Name.ToString())
                                {
                                    case "Text":
                                        // InnerText joins all text under the element, so markup
                                        // nested inside Text is flattened into one string.
                                        nRow.SetField("Text", columnsNode.ChildNodes[iSub].InnerText);
                                        break;
                                    case "Size":
                                        nRow.SetField("Size", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                        break;
                                    case "Bold":
                                        nRow.SetField("Bold", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                        break;
                                    case "Width":
                                        nRow.SetField("Width", BasicTools.BLL.BLCommon.UnboxInteger(columnsNode.ChildNodes[iSub].InnerText));
                                        break;
                                    case "Align":
                                        nRow.SetField("Align", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                        break;
                                }
                            }
                            // The row is added even when the cell had no recognised children, so
                            // an empty cell element still takes up a Cols position.
                            pPrint.Rows.Add(nRow);
                        }
                    }
                }
                return pPrint;
            }
            catch (Exception)
            {
                // The exception is discarded, so callers get only null and no reason for the
                // failure.
                return null;
            }
        }
        /// <summary>
        /// Builds the item-row layout as a flat list of columns. Each child of /Invoice/Item
        /// becomes one row, numbered 1, 2, 3 in document order in Cols, and carries a ColNo read
        /// from the XML. There is no Line column, because this section has a single level of
        /// children.
        /// </summary>
        public DataTable ReadItemDesign(string strReportPath)
        {
            XmlNode itemNode;
            byte nColumns = 1;
            XmlDocument xmlDoc = new XmlDocument();
            List<string> hList = new List<string>();
            DataRow nRow; DataTable pPrint;

            try
            {
                pPrint = new DataTable();
                pPrint.Columns.Add("Cols", typeof(Byte));
                pPrint.Columns.Add("ColNo", typeof(Byte));
                pPrint.Columns.Add("Text", typeof(String));
                pPrint.Columns.Add("Size", typeof(Byte));
                pPrint.Columns.Add("Bold", typeof(Byte));
                pPrint.Columns.Add("Width", typeof(int));
                pPrint.Columns.Add("Align", typeof(Byte));

                xmlDoc.Load(strReportPath);

                itemNode = xmlDoc.DocumentElement.SelectSingleNode("/Invoice/Item");
                if (itemNode != null)
                {
                    // Each column node becomes one row, and Cols counts them from 1 in document
                    // order. For example, four column elements give Cols 1 to 4, whatever their
                    // ColNo values are.
                    nColumns = 1;

                    foreach (XmlNode columnsNode in itemNode.ChildNodes)
                    {
                        nRow = pPrint.NewRow();
                        // A non-element child such as an XML comment also gets a row and a Cols
                        // number, with every other field DBNull.
                        nRow.SetField("Cols", nColumns++);

                        for (int iSub = 0; iSub < columnsNode.ChildNodes.Count; iSub++)
                        {
                            switch (columnsNode.ChildNodes[iSub].Name.ToString())
                            {
                                case "ColNo":
                                    // Unlike the other numeric fields, ColNo is stored as raw text
                                    // and not passed through an Unbox helper, so the DataTable
                                    // converts it to the Byte column type. Text that cannot be
                                    // converted throws, and the whole method then returns null.
                                    nRow.SetField("ColNo", columnsNode.ChildNodes[iSub].InnerText);
                                    break;
                                case "Text":
                                    nRow.SetField("Text", columnsNode.ChildNodes[iSub].InnerText);
                                    break;
                                case "Size":
                                    nRow.SetField("Size", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                    break;
                                case "Bold":
                                    nRow.SetField("Bold", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                    break;
                                case "Width":
                                    nRow.SetField("Width", BasicTools.BLL.BLCommon.UnboxInteger(columnsNode.ChildNodes[iSub].InnerText));
                                    break;
                                case "Align":
                                    nRow.SetField("Align", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                    break;
                            }
                        }
                        pPrint.Rows.Add(nRow);
                    }
                }
                // If there is no Item section, an empty table with the seven columns is returned.
                // Null comes only from the catch.
                return pPrint;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Same flat column parsing as ReadItemDesign, applied to the /Invoice/Service section, and
        /// it returns a table with the same columns.
        /// </summary>
        public DataTable ReadServiceDesign(string strReportPath)
        {
            XmlNode serviceNode;
            byte nColumns = 1;
            XmlDocument xmlDoc = new XmlDocument();
            List<string> hList = new List<string>();
            DataRow nRow; DataTable pPrint;

            try
            {
                pPrint = new DataTable();
                pPrint.Columns.Add("Cols", typeof(Byte));
                pPrint.Columns.Add("ColNo", typeof(Byte));
                pPrint.Columns.Add("Text", typeof(String));
                pPrint.Columns.Add("Size", typeof(Byte));
                pPrint.Columns.Add("Bold", typeof(Byte));
                pPrint.Columns.Add("Width", typeof(int));
                pPrint.Columns.Add("Align", typeof(Byte));

                xmlDoc.Load(strReportPath);

                // Only the first Service element under the Invoice root is read. If there is none,
                // an empty table is returned.
                serviceNode = xmlDoc.DocumentElement.SelectSingleNode("/Invoice/Service");
                if (serviceNode != null)
                {
                    nColumns = 1;

                    foreach (XmlNode columnsNode in serviceNode.ChildNodes)
                    {
                        nRow = pPrint.NewRow();
                        nRow.SetField("Cols", nColumns++);

                        for (int iSub = 0; iSub < columnsNode.ChildNodes.Count; iSub++)
                        {
                            switch (columnsNode.ChildNodes[iSub].Name.ToString())
                            {
                                case "ColNo":
                                    // ColNo goes in as text and is converted by the Byte column
                                    // itself. A value that does not fit makes the method return
                                    // null.
                                    nRow.SetField("ColNo", columnsNode.ChildNodes[iSub].InnerText);
                                    break;
                                case "Text":
                                    nRow.SetField("Text", columnsNode.ChildNodes[iSub].InnerText);
                                    break;
                                case "Size":
                                    nRow.SetField("Size", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                    break;
                                case "Bold":
                                    nRow.SetField("Bold", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                    break;
                                case "Width":
                                    nRow.SetField("Width", BasicTools.BLL.BLCommon.UnboxInteger(columnsNode.ChildNodes[iSub].InnerText));
                                    break;
                                case "Align":
                                    nRow.SetField("Align", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                    break;
                            }
                        }
                        pPrint.Rows.Add(nRow);
                    }
                }
                return pPrint;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Same flat column parsing as ReadItemDesign, applied to the /Invoice/Summary section.
        /// </summary>
        public DataTable ReadSummaryDesign(string strReportPath)
        {
            XmlNode summaryNode;
            byte nColumns = 1;
            XmlDocument xmlDoc = new XmlDocument();
            List<string> hList = new List<string>();
            DataRow nRow; DataTable pPrint;

            try
            {
                pPrint = new DataTable();
                pPrint.Columns.Add("Cols", typeof(Byte));
                pPrint.Columns.Add("ColNo", typeof(Byte));
                pPrint.Columns.Add("Text", typeof(String));
                pPrint.Columns.Add("Size", typeof(Byte));
                pPrint.Columns.Add("Bold", typeof(Byte));
                pPrint.Columns.Add("Width", typeof(int));
                pPrint.Columns.Add("Align", typeof(Byte));

                xmlDoc.Load(strReportPath);

                // A design without a Summary section gives an empty table, not null.
                summaryNode = xmlDoc.DocumentElement.SelectSingleNode("/Invoice/Summary");
                if (summaryNode != null)
                {
                    nColumns = 1;

                    foreach (XmlNode columnsNode in summaryNode.ChildNodes)
                    {
                        nRow = pPrint.NewRow();
                        nRow.SetField("Cols", nColumns++);

                        for (int iSub = 0; iSub < columnsNode.ChildNodes.Count; iSub++)
                        {
                            switch (columnsNode.ChildNodes[iSub].Name.ToString())
                            {
                                case "ColNo":
                                    // ColNo is converted by the DataTable column, as in the other
                                    // flat sections.
                                    nRow.SetField("ColNo", columnsNode.ChildNodes[iSub].InnerText);
                                    break;
                                case "Text":
                                    nRow.SetField("Text", columnsNode.ChildNodes[iSub].InnerText);
                                    break;
                                case "Size":
                                    nRow.SetField("Size", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                    break;
                                case "Bold":
                                    nRow.SetField("Bold", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                    break;
                                case "Width":
                                    nRow.SetField("Width", BasicTools.BLL.BLCommon.UnboxInteger(columnsNode.ChildNodes[iSub].InnerText));
                                    break;
                                case "Align":
                                    nRow.SetField("Align", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                    break;
                            }
                        }
                        pPrint.Rows.Add(nRow);
                    }
                }
                return pPrint;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Same line-and-cell parsing as ReadHeaderDesign, applied to /Invoice/AmountWords, and it
        /// returns the same seven-column shape with Line and Cols.
        /// </summary>
        public DataTable ReadAmountWordsDesign(string strReportPath)
        {
            XmlNode amountWordsNode;
            byte nLine = 0;
            byte nColumns = 1;
            XmlDocument xmlDoc = new XmlDocument();
            List<string> hList = new List<string>();
            DataRow nRow; DataTable pPrint;

            try
            {
                pPrint = new DataTable();
                pPrint.Columns.Add("Line", typeof(Byte));
                pPrint.Columns.Add("Cols", typeof(Byte));
                pPrint.Columns.Add("Text", typeof(String));
                pPrint.Columns.Add("Size", typeof(Byte));
                pPrint.Columns.Add("Bold", typeof(Byte));
                pPrint.Columns.Add("Width", typeof(int));
                pPrint.Columns.Add("Align", typeof(Byte));

                xmlDoc.Load(strReportPath);

                amountWordsNode = xmlDoc.DocumentElement.SelectSingleNode("/Invoice/AmountWords");
                if (amountWordsNode != null)
                {
                    // Each child of AmountWords is one line. nLine is incremented before its cells
                    // are read, so the first line is numbered 1.
                    foreach (XmlNode lineNode in amountWordsNode.ChildNodes)
                    {
                        nLine++;
                        // Resetting here makes Cols restart at 1 on each line, while Line keeps
                        // increasing across the section.
                        nColumns = 1;

                        foreach (XmlNode columnsNode in lineNode.ChildNodes)
                        {
                            nRow = pPrint.NewRow();
                            nRow.SetField("Line", nLine);
                            nRow.SetField("Cols", nColumns++);

                            // A ColNo child has no case in this switch and is ignored, because
                            // line-based tables have no ColNo column.
                            for (int iSub = 0; iSub < columnsNode.ChildNodes.Count; iSub++)
                            {
                                switch (columnsNode.ChildNodes[iSub].Name.ToString())
                                {
                                    case "Text":
                                        nRow.SetField("Text", columnsNode.ChildNodes[iSub].InnerText);
                                        break;
                                    case "Size":
                                        nRow.SetField("Size", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                        break;
                                    case "Bold":
                                        nRow.SetField("Bold", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                        break;
                                    case "Width":
                                        nRow.SetField("Width", BasicTools.BLL.BLCommon.UnboxInteger(columnsNode.ChildNodes[iSub].InnerText));
                                        break;
                                    case "Align":
                                        nRow.SetField("Align", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                        break;
                                }
                            }
                            pPrint.Rows.Add(nRow);
                        }
                    }
                }
                return pPrint;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Same line-and-cell parsing as ReadHeaderDesign. The section element it reads is named
        /// Expenses, in the plural.
        /// </summary>
        public DataTable ReadExpenseDesign(string strReportPath)
        {
            XmlNode expenseNode;
            byte nLine = 0;
            byte nColumns = 1;
            XmlDocument xmlDoc = new XmlDocument();
            List<string> hList = new List<string>();
            DataRow nRow; DataTable pPrint;

            try
            {
                pPrint = new DataTable();
                pPrint.Columns.Add("Line", typeof(Byte));
                pPrint.Columns.Add("Cols", typeof(Byte));
                pPrint.Columns.Add("Text", typeof(String));
                pPrint.Columns.Add("Size", typeof(Byte));
                pPrint.Columns.Add("Bold", typeof(Byte));
                pPrint.Columns.Add("Width", typeof(int));
                pPrint.Columns.Add("Align", typeof(Byte));

                xmlDoc.Load(strReportPath);

                // The XPath looks for Expenses. An element named Expense in the design would not
                // be found, and the method would return an empty table.
                expenseNode = xmlDoc.DocumentElement.SelectSingleNode("/Invoice/Expenses");
                if (expenseNode != null)
                {
                    foreach (XmlNode lineNode in expenseNode.ChildNodes)
                    {
                        // Line numbers follow document order of the section's children, so
                        // reordering lines in the XML changes their Line values.
                        nLine++;
                        nColumns = 1;

                        foreach (XmlNode columnsNode in lineNode.ChildNodes)
                        {
                            nRow = pPrint.NewRow();
                            nRow.SetField("Line", nLine);
                            nRow.SetField("Cols", nColumns++);

                            for (int iSub = 0; iSub < columnsNode.ChildNodes.Count; iSub++)
                            {
                                switch (columnsNode.ChildNodes[iSub].Name.ToString())
                                {
                                    case "Text":
                                        nRow.SetField("Text", columnsNode.ChildNodes[iSub].InnerText);
                                        break;
                                    case "Size":
                                        nRow.SetField("Size", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                        break;
                                    case "Bold":
                                        nRow.SetField("Bold", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                        break;
                                    case "Width":
                                        nRow.SetField("Width", BasicTools.BLL.BLCommon.UnboxInteger(columnsNode.ChildNodes[iSub].InnerText));
                                        break;
                                    case "Align":
                                        nRow.SetField("Align", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                        break;
                                }
                            }
                            pPrint.Rows.Add(nRow);
                        }
                    }
                }
                return pPrint;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Same line-and-cell parsing as ReadHeaderDesign, applied to /Invoice/Footer.
        /// </summary>
        public DataTable ReadFooterDesign(string strReportPath)
        {
            XmlNode footerNode;
            byte nLine = 0;
            byte nColumns = 1;
            XmlDocument xmlDoc = new XmlDocument();
            List<string> hList = new List<string>();
            DataRow nRow; DataTable pPrint;

            try
            {
                pPrint = new DataTable();
                pPrint.Columns.Add("Line", typeof(Byte));
                pPrint.Columns.Add("Cols", typeof(Byte));
                pPrint.Columns.Add("Text", typeof(String));
                pPrint.Columns.Add("Size", typeof(Byte));
                pPrint.Columns.Add("Bold", typeof(Byte));
                pPrint.Columns.Add("Width", typeof(int));
                pPrint.Columns.Add("Align", typeof(Byte));

                xmlDoc.Load(strReportPath);

                footerNode = xmlDoc.DocumentElement.SelectSingleNode("/Invoice/Footer");
                if (footerNode != null)
                {
                    // Every footer line gets a Line number even if it has no cells, but it adds
                    // rows only for the cells it holds.
                    foreach (XmlNode lineNode in footerNode.ChildNodes)
                    {
                        nLine++;
                        nColumns = 1;

                        foreach (XmlNode columnsNode in lineNode.ChildNodes)
                        {
                            nRow = pPrint.NewRow();
                            nRow.SetField("Line", nLine);
                            nRow.SetField("Cols", nColumns++);

                            for (int iSub = 0; iSub < columnsNode.ChildNodes.Count; iSub++)
                            {
                                switch (columnsNode.ChildNodes[iSub].Name.ToString())
                                {
                                    case "Text":
                                        nRow.SetField("Text", columnsNode.ChildNodes[iSub].InnerText);
                                        break;
                                    case "Size":
                                        nRow.SetField("Size", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                        break;
                                    case "Bold":
                                        nRow.SetField("Bold", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                        break;
                                    case "Width":
                                        nRow.SetField("Width", BasicTools.BLL.BLCommon.UnboxInteger(columnsNode.ChildNodes[iSub].InnerText));
                                        break;
                                    case "Align":
                                        nRow.SetField("Align", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                        break;
                                }
                            }
                            // One row per cell, so a footer with two lines of two cells each
                            // yields four rows.
                            pPrint.Rows.Add(nRow);
                        }
                    }
                }
                return pPrint;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Same line-and-cell parsing as ReadHeaderDesign, applied to the /Invoice/PackingTitle
        /// section.
        /// </summary>
        public DataTable ReadPackTitleDesign(string strReportPath)
        {
            XmlNode packTitleNode;
            byte nLine = 0;
            byte nColumns = 1;
            XmlDocument xmlDoc = new XmlDocument();
            List<string> hList = new List<string>();
            DataRow nRow; DataTable pPrint;

            try
            {
                pPrint = new DataTable();
                pPrint.Columns.Add("Line", typeof(Byte));
                pPrint.Columns.Add("Cols", typeof(Byte));
                pPrint.Columns.Add("Text", typeof(String));
                pPrint.Columns.Add("Size", typeof(Byte));
                pPrint.Columns.Add("Bold", typeof(Byte));
                pPrint.Columns.Add("Width", typeof(int));
                pPrint.Columns.Add("Align", typeof(Byte));

                xmlDoc.Load(strReportPath);

                // The element must be named PackingTitle exactly. Otherwise the result is an empty
                // table.
                packTitleNode = xmlDoc.DocumentElement.SelectSingleNode("/Invoice/PackingTitle");
                if (packTitleNode != null)
                {
                    foreach (XmlNode lineNode in packTitleNode.ChildNodes)
                    {
                        nLine++;
                        nColumns = 1;

                        foreach (XmlNode columnsNode in lineNode.ChildNodes)
                        {
                            nRow = pPrint.NewRow();
                            nRow.SetField("Line", nLine);
                            // Cols runs from 1 within each line, so together Line and Cols
                            // identify a cell within this section.
                            nRow.SetField("Cols", nColumns++);

                            for (int iSub = 0; iSub < columnsNode.ChildNodes.Count; iSub++)
                            {
                                switch (columnsNode.ChildNodes[iSub].Name.ToString())
                                {
                                    case "Text":
                                        nRow.SetField("Text", columnsNode.ChildNodes[iSub].InnerText);
                                        break;
                                    case "Size":
                                        nRow.SetField("Size", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                        break;
                                    case "Bold":
                                        nRow.SetField("Bold", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                        break;
                                    case "Width":
                                        nRow.SetField("Width", BasicTools.BLL.BLCommon.UnboxInteger(columnsNode.ChildNodes[iSub].InnerText));
                                        break;
                                    case "Align":
                                        nRow.SetField("Align", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                        break;
                                }
                            }
                            pPrint.Rows.Add(nRow);
                        }
                    }
                }
                return pPrint;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Same flat column parsing as ReadItemDesign, applied to the /Invoice/PackingItem section.
        /// </summary>
        public DataTable ReadPackItemDesign(string strReportPath)
        {
            XmlNode packItemNode;
            byte nColumns = 1;
            XmlDocument xmlDoc = new XmlDocument();
            List<string> hList = new List<string>();
            DataRow nRow; DataTable pPrint;

            try
            {
                pPrint = new DataTable();
                pPrint.Columns.Add("Cols", typeof(Byte));
                pPrint.Columns.Add("ColNo", typeof(Byte));
                pPrint.Columns.Add("Text", typeof(String));
                pPrint.Columns.Add("Size", typeof(Byte));
                pPrint.Columns.Add("Bold", typeof(Byte));
                pPrint.Columns.Add("Width", typeof(int));
                pPrint.Columns.Add("Align", typeof(Byte));

                xmlDoc.Load(strReportPath);

                // Missing section gives an empty table. A load or conversion error gives null.
                packItemNode = xmlDoc.DocumentElement.SelectSingleNode("/Invoice/PackingItem");
                if (packItemNode != null)
                {
                    nColumns = 1;

                    foreach (XmlNode columnsNode in packItemNode.ChildNodes)
                    {
                        nRow = pPrint.NewRow();
                        nRow.SetField("Cols", nColumns++);

                        for (int iSub = 0; iSub < columnsNode.ChildNodes.Count; iSub++)
                        {
                            switch (columnsNode.ChildNodes[iSub].Name.ToString())
                            {
                                case "ColNo":
                                    // ColNo is again handed over as text for the Byte column to
                                    // convert.
                                    nRow.SetField("ColNo", columnsNode.ChildNodes[iSub].InnerText);
                                    break;
                                case "Text":
                                    nRow.SetField("Text", columnsNode.ChildNodes[iSub].InnerText);
                                    break;
                                case "Size":
                                    nRow.SetField("Size", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                    break;
                                case "Bold":
                                    nRow.SetField("Bold", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                    break;
                                case "Width":
                                    nRow.SetField("Width", BasicTools.BLL.BLCommon.UnboxInteger(columnsNode.ChildNodes[iSub].InnerText));
                                    break;
                                case "Align":
                                    nRow.SetField("Align", BasicTools.BLL.BLCommon.UnboxByte(columnsNode.ChildNodes[iSub].InnerText));
                                    break;
                            }
                        }
                        pPrint.Rows.Add(nRow);
                    }
                }
                return pPrint;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #region PRINT PAGE SETUP
        /// <summary>
        /// Shows the general print dialog for the given settings and writes the user's choices back
        /// into the same object. Returns true only when the user confirms with OK. On any other
        /// result the settings are left as they were and false is returned.
        /// </summary>
        public static Boolean ShowPrintDialog(Inventory.BOL.BOSettingsPrinting  boPrintSetting)
        {
            DialogResult oDialogResult;
            Boolean blnSuccess = false;

            try
            {
                GeneralTools.UIL.frmPrintDialogue frmPrinting = new GeneralTools.UIL.frmPrintDialogue();
                // The dialog is seeded with the current printer, mode, design file name, copies
                // and item count, so it opens showing them.
                frmPrinting.PrinterName = boPrintSetting.PrinterName;
                frmPrinting.PrintingMode = boPrintSetting.PrintingMode;
                frmPrinting.PrintFileName = boPrintSetting.PrintFileName;
                frmPrinting.PrintCopies = boPrintSetting.PrintCopies;
                frmPrinting.PrintItemCount = boPrintSetting.PrintItemCount; 
                // ShowDialog blocks until the form closes. Its result alone decides whether
                // anything is copied back.
                oDialogResult = frmPrinting.ShowDialog();
                if (oDialogResult == DialogResult.OK)
                {
                    blnSuccess = true;
                    // The same five values that were passed in are copied back, so the caller's
                    // object is changed in place and nothing else is returned.
                    boPrintSetting.PrinterName = frmPrinting.PrinterName;
                    boPrintSetting.PrintingMode = frmPrinting.PrintingMode;
                    boPrintSetting.PrintFileName = frmPrinting.PrintFileName;
                    boPrintSetting.PrintCopies = frmPrinting.PrintCopies;
                    boPrintSetting.PrintItemCount = frmPrinting.PrintItemCount;
                }
                frmPrinting.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                return blnSuccess;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user in a message box, and the method reports false. Any
                // settings already copied back before the error stay changed.
                MessageBox.Show(ex.Message, "ShowPrintDialog", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Shows the print-option dialog for this transaction's series and type, and copies the
        /// option set the user picks into the settings. Only copies, series number and transaction
        /// type go into the form. The printer, design and paper values come back from the chosen
        /// option set.
        /// </summary>
        public static Boolean ShowPrintOptionDialog(Inventory.BOL.BOSettingsPrinting boPrintSetting)
        {
            DialogResult oDialogResult;
            Boolean blnSuccess = false;
            Inventory.BOL.BOConfigOptionsPrinting boConfigOptionsPrinting = new Inventory.BOL.BOConfigOptionsPrinting();

            try
            {
                Inventory.UIL.frmPrintOptionDialogue frmPrinting = new Inventory.UIL.frmPrintOptionDialogue();

                // The series and transaction type let the form offer the options that belong to
                // this document. The existing printer and design are not passed in.
                frmPrinting.PrintCopies = boPrintSetting.PrintCopies;
                frmPrinting.SeriesNumber = boPrintSetting.SeriesNumber;
                frmPrinting.TransTypeNumber = boPrintSetting.TransTypeNumber;

                oDialogResult = frmPrinting.ShowDialog();
                if (oDialogResult == DialogResult.OK)
                {
                    // OK counts as success even when the form returns no option set. In that case
                    // the settings are left untouched and true is still returned.
                    blnSuccess = true;
                    if (frmPrinting.PrintOptions != null)
                    {

                        // The option object created at the start of the method is replaced by the
                        // form's, so only the form's values reach the settings.
                        boConfigOptionsPrinting = frmPrinting.PrintOptions;

                        boPrintSetting.PrinterName = boConfigOptionsPrinting.PrinterName;
                        // The option set's mode number and design name fill PrintingMode and
                        // PrintFileName, which name the design file passed to the Read*Design
                        // methods.
                        boPrintSetting.PrintingMode = boConfigOptionsPrinting.PrintModeNumber;
                        boPrintSetting.PrintFileName = boConfigOptionsPrinting.PrintDesignName;
                        // The copy list is taken from the option set, but PrintCopies is not
                        // copied back from the form, so any change the user made there is not
                        // kept.
                        boPrintSetting.PrintCopyList = boConfigOptionsPrinting.PrintCopyList;

                        // The cast to byte keeps only the low 8 bits when unchecked. For example,
                        // an item count of 300 is stored as 44.
                        boPrintSetting.PrintItemCount = (byte)boConfigOptionsPrinting.PrintItemCount;
                        boPrintSetting.DynamicPaperSize = boConfigOptionsPrinting.DynamicPaperSize;
                        // The dynamic paper height and the item and tax heights are stored as text
                        // in the settings object, formatted with ToString under the current
                        // culture.
                        boPrintSetting.DefaultPaperSize = boConfigOptionsPrinting.DynamicPaperHight.ToString();
                        boPrintSetting.DynamicHeightItem = boConfigOptionsPrinting.DynamicItemHeight.ToString();
                        boPrintSetting.DynamicHeightTax = boConfigOptionsPrinting.DynamicTaxHeight.ToString();


                    }

                }
                frmPrinting.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                return blnSuccess;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowPrintDialog", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Loads the saved print option set for this transaction type, series and counter, with no
        /// dialog, and copies it into the settings. Returns true only when a matching set is found
        /// and loaded.
        /// </summary>
        public static Boolean SeriesWisePrintOptions(Inventory.BOL.BOSettingsPrinting boPrintSetting)
        {
            Int32 intPrintWiseSetID = 0;
            Boolean blnSuccess = false;
            Inventory.BOL.BOConfigOptionsPrinting boConfigOptionsPrinting = new Inventory.BOL.BOConfigOptionsPrinting();
            Inventory.BLL.BLConfigOptionsPrinting boConfigOptionsPrintingBL = new Inventory.BLL.BLConfigOptionsPrinting();

            try
            {
                // The lookup uses three keys from the settings object, so the TransTypeNumber,
                // SeriesNumber and CounterName fields need to be filled in before the call.
                intPrintWiseSetID = boConfigOptionsPrintingBL.SearchSeriesCounterWise(boPrintSetting.TransTypeNumber,
                                                                                  boPrintSetting.SeriesNumber,
                                                                                  boPrintSetting.CounterName);
                // An ID of 0 is treated as no match, and the method returns false with the
                // settings unchanged.
                if (intPrintWiseSetID != 0)
                {
                    boConfigOptionsPrinting = boConfigOptionsPrintingBL.FindDetails(intPrintWiseSetID);
                    // A found ID whose details cannot be loaded also leaves the settings unchanged
                    // and returns false.
                    if (boConfigOptionsPrinting != null)
                    {
                        blnSuccess = true;
                        // The same fields as in ShowPrintOptionDialog are copied, except
                        // PrintCopyList, which this path leaves at its previous value.
                        boPrintSetting.PrinterName = boConfigOptionsPrinting.PrinterName;
                        boPrintSetting.PrintingMode = boConfigOptionsPrinting.PrintModeNumber;
                        boPrintSetting.PrintFileName = boConfigOptionsPrinting.PrintDesignName;

                        // The same byte cast as in the dialog path applies, so item counts above
                        // 255 wrap.
                        boPrintSetting.PrintItemCount = (byte)boConfigOptionsPrinting.PrintItemCount;
                        boPrintSetting.DynamicPaperSize = boConfigOptionsPrinting.DynamicPaperSize;
                        boPrintSetting.DefaultPaperSize = boConfigOptionsPrinting.DynamicPaperHight.ToString();
                        boPrintSetting.DynamicHeightItem = boConfigOptionsPrinting.DynamicItemHeight.ToString();
                        boPrintSetting.DynamicHeightTax = boConfigOptionsPrinting.DynamicTaxHeight.ToString();

                    }

                }
                return blnSuccess;
            }
            catch (Exception)
            {
                // Exceptions are swallowed and the current flag is returned. A failure after the
                // flag was set to true therefore still reports true, and the settings may be only
                // partly copied.
                return blnSuccess;
            }
        }
        #endregion

    }
}

/*
 * Writes and reads the invoice print layout kept as XML. One method writes a sample design, and
 * the readers turn its Title, Header, Item, Summary or Parameters sections into tables of Text,
 * Size, Bold, Width and Align values, or into a BODOSPrintValues object. WriteXMLDesign and
 * ReadXMLDesign use fixed drive paths, while the other readers take the design path from the
 * caller. Every reader catches all exceptions and returns null, so null covers a missing file, bad
 * XML and a failed conversion alike. The readers keep no shared state and can be called in any
 * order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.IO;

using BasicTools.BLL;

using Inventory.BOL;


namespace Inventory.EAL
{
    public partial class EAPrintInvoice
    {
        /// <summary>
        /// Writes a sample design with the fixed section layout that the readers expect. Title
        /// holds Line1..Line4 directly. Header and Footer hold Column1..Column4, each with
        /// Line1..Line4. Item and Summary hold ColumnN elements that carry the fields directly.
        /// Every leaf has Text, Size, Bold, Width and Align. No Parameters block is written, so
        /// ReadDesignParameters returns SetValue false for this file.
        /// </summary>
        public void WriteXMLDesign()
        {
            XmlWriterSettings d_settings = new XmlWriterSettings();

            try
            {
                // Indent puts each element on its own indented line; the readers are not disturbed
                // by that whitespace, because XmlDocument drops insignificant whitespace when it
                // loads.
                d_settings.Indent = true;

                // The writer is opened on a fixed path and replaces any existing file there. Any
                // exception, such as a missing drive or no write permission, is swallowed by the
                // empty catch, so the caller cannot tell whether the file was written.
                XmlWriter d_writer = XmlWriter.Create("D:/DOSInvoice.xml", d_settings);
                // WriteStartDocument adds the XML declaration; the root element that follows is
                // the Invoice that every reader's /Invoice path expects.
                d_writer.WriteStartDocument();
                // The five sections Title, Header, Item, Summary and Footer are written as
                // children of this root in that order. The readers look each one up by name, so
                // they do not depend on the order.
                d_writer.WriteStartElement("Invoice");
                // Title children are Line elements that hold the five fields directly, one level
                // deep, which is the shape ReadTitleDesign and the first loop of ReadXMLDesign
                // read.
                d_writer.WriteStartElement("Title");

                // Values are written as text and read back by UnboxByte and UnboxInteger, so each
                // numeric field here has to be a whole number that fits its reader's column type.
                d_writer.WriteStartElement("Line1");
                d_writer.WriteElementString("Text", "Company Name");
                d_writer.WriteElementString("Size", "18");
                d_writer.WriteElementString("Bold", "1");
                d_writer.WriteElementString("Width", "20");
                d_writer.WriteElementString("Align", "3");
                // Every leaf writes its fields in the order Text, Size, Bold, Width, Align; the
                // readers match fields by name, so another order would read back the same.
                d_writer.WriteEndElement();
                // Line order in the file is the row order the readers return, so Line2 here
                // becomes row 1 of ReadTitleDesign (rows count from 0).
                d_writer.WriteStartElement("Line2");
                d_writer.WriteElementString("Text", "Company Address");
                d_writer.WriteElementString("Size", "16");
                d_writer.WriteElementString("Bold", "1");
                d_writer.WriteElementString("Width", "24");
                d_writer.WriteElementString("Align", "3");
                d_writer.WriteEndElement();
                // Line3 is the only title line written with Bold 0; the readers return it as the
                // byte 0.
                d_writer.WriteStartElement("Line3");
                d_writer.WriteElementString("Text", "Company Place, Phone");
                d_writer.WriteElementString("Size", "14");
                d_writer.WriteElementString("Bold", "0");
                d_writer.WriteElementString("Width", "24");
                d_writer.WriteElementString("Align", "3");
                d_writer.WriteEndElement();
                // The title lines use sizes 18, 16, 14 and 16, and the readers pass these numbers
                // through unchanged.
                d_writer.WriteStartElement("Line4");
                d_writer.WriteElementString("Text", "GSIN, State");
                d_writer.WriteElementString("Size", "16");
                d_writer.WriteElementString("Bold", "1");
                d_writer.WriteElementString("Width", "24");
                d_writer.WriteElementString("Align", "3");
                d_writer.WriteEndElement();

                // Closes Title. Each WriteEndElement closes the innermost open element, so adding
                // or removing a call shifts every later section to the wrong parent.
                d_writer.WriteEndElement();

                // Header adds a Column level above Line, so its leaves sit two elements below
                // Header; ReadXMLDesign is the reader that walks both levels.
                d_writer.WriteStartElement("Header");

                // The four Header columns carry the same four lines, Invoice Number, Customer
                // Name, Phone and Remarks, so ReadXMLDesign returns that group of four texts four
                // times.
                d_writer.WriteStartElement("Column1");

                    // The extra indentation here only mirrors the nesting; the nesting itself
                    // comes from the order of the start and end calls.
                    d_writer.WriteStartElement("Line1");
                    d_writer.WriteElementString("Text", "Invoice Number");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "1");
                    d_writer.WriteElementString("Width", "20");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();
                    // Customer Name and the lines after it use width 24, while each Line1 in the
                    // Header uses 20.
                    d_writer.WriteStartElement("Line2");
                    d_writer.WriteElementString("Text", "Customer Name");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "1");
                    d_writer.WriteElementString("Width", "24");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Line3");
                    d_writer.WriteElementString("Text", "Phone");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "0");
                    d_writer.WriteElementString("Width", "24");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Line4");
                    d_writer.WriteElementString("Text", "Remarks");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "1");
                    d_writer.WriteElementString("Width", "24");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();

                    // Closes Column1. Without it Column2 would be written inside Column1, and
                    // ReadXMLDesign would read Column2 as a Line with no matching fields, giving a
                    // row of DBNull.
                    d_writer.WriteEndElement();

                // Column2 repeats Column1's widths, 20 for Line1 and 24 for the rest; widths are
                // written per line, so changing one means changing it in each column.
                d_writer.WriteStartElement("Column2");

                    d_writer.WriteStartElement("Line1");
                    d_writer.WriteElementString("Text", "Invoice Number");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "1");
                    d_writer.WriteElementString("Width", "20");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Line2");
                    d_writer.WriteElementString("Text", "Customer Name");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "1");
                    d_writer.WriteElementString("Width", "24");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Line3");
                    d_writer.WriteElementString("Text", "Phone");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "0");
                    d_writer.WriteElementString("Width", "24");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Line4");
                    d_writer.WriteElementString("Text", "Remarks");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "1");
                    d_writer.WriteElementString("Width", "24");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();

                    d_writer.WriteEndElement();

                // Column3 repeats the Column1 layout exactly; in ReadXMLDesign's result its lines
                // are rows 12 to 15.
                d_writer.WriteStartElement("Column3");

                    d_writer.WriteStartElement("Line1");
                    d_writer.WriteElementString("Text", "Invoice Number");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "1");
                    d_writer.WriteElementString("Width", "20");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Line2");
                    d_writer.WriteElementString("Text", "Customer Name");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "1");
                    d_writer.WriteElementString("Width", "24");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Line3");
                    d_writer.WriteElementString("Text", "Phone");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "0");
                    d_writer.WriteElementString("Width", "24");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Line4");
                    d_writer.WriteElementString("Text", "Remarks");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "1");
                    d_writer.WriteElementString("Width", "24");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();

                    d_writer.WriteEndElement();

                    // Column4 starts only after Column3 has been closed, so it sits beside
                    // Column1..Column3 under Header.
                    d_writer.WriteStartElement("Column4");

                    // Column4's four lines become rows 16 to 19, the last rows of ReadXMLDesign's
                    // table for this design.
                    d_writer.WriteStartElement("Line1");
                    d_writer.WriteElementString("Text", "Invoice Number");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "1");
                    d_writer.WriteElementString("Width", "20");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Line2");
                    d_writer.WriteElementString("Text", "Customer Name");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "1");
                    d_writer.WriteElementString("Width", "24");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Line3");
                    d_writer.WriteElementString("Text", "Phone");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "0");
                    d_writer.WriteElementString("Width", "24");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Line4");
                    d_writer.WriteElementString("Text", "Remarks");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "1");
                    d_writer.WriteElementString("Width", "24");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();

                    d_writer.WriteEndElement();

                    // Closes Header, so Item below becomes a sibling of Header under Invoice.
                    d_writer.WriteEndElement();

                // ReadNodeDesign with "Item" returns fifteen rows from this section, SlNo first
                // and TotalAmount last. Row order follows element order, and the digit in a
                // ColumnN name is never read back.
                d_writer.WriteStartElement("Item");

                    // Item and Summary columns have no Line level. Their fields are direct
                    // children, which is the shape ReadNodeDesign reads.
                    d_writer.WriteStartElement("Column1");
                        // The widths here are 4 for the serial number, 20 for the name and 24 for
                        // every later column, so the item line adds up to 4 + 20 + 13 × 24 = 336;
                        // the readers report each width per column without totalling them.
                        d_writer.WriteElementString("Text", "SlNo");
                        d_writer.WriteElementString("Size", "12");
                        d_writer.WriteElementString("Bold", "1");
                        d_writer.WriteElementString("Width", "4");
                        d_writer.WriteElementString("Align", "2");
                        d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Column2");
                        d_writer.WriteElementString("Text", "Item Name");
                        d_writer.WriteElementString("Size", "12");
                        d_writer.WriteElementString("Bold", "1");
                        d_writer.WriteElementString("Width", "20");
                        d_writer.WriteElementString("Align", "1");
                        d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Column3");
                        // From Item Code on, the columns use Size 16 and Bold 1, except HSNCode at
                        // Size 14 and Bold 0; each column's values are independent and are read
                        // back as written.
                        d_writer.WriteElementString("Text", "Item Code");
                        d_writer.WriteElementString("Size", "16");
                        d_writer.WriteElementString("Bold", "1");
                        d_writer.WriteElementString("Width", "24");
                        d_writer.WriteElementString("Align", "3");
                        d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Column4");
                        d_writer.WriteElementString("Text", "HSNCode");
                        d_writer.WriteElementString("Size", "14");
                        d_writer.WriteElementString("Bold", "0");
                        d_writer.WriteElementString("Width", "24");
                        d_writer.WriteElementString("Align", "3");
                        d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Column5");
                        d_writer.WriteElementString("Text", "UnitName");
                        d_writer.WriteElementString("Size", "16");
                        d_writer.WriteElementString("Bold", "1");
                        d_writer.WriteElementString("Width", "24");
                        d_writer.WriteElementString("Align", "3");
                        d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Column6");
                        // MRPrice sits between UnitName and Quantity, so it is row 5 of the Item
                        // table.
                        d_writer.WriteElementString("Text", "MRPrice");
                        d_writer.WriteElementString("Size", "16");
                        d_writer.WriteElementString("Bold", "1");
                        d_writer.WriteElementString("Width", "24");
                        d_writer.WriteElementString("Align", "3");
                        d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Column7");
                        d_writer.WriteElementString("Text", "Quantity");
                        d_writer.WriteElementString("Size", "16");
                        d_writer.WriteElementString("Bold", "1");
                        d_writer.WriteElementString("Width", "24");
                        d_writer.WriteElementString("Align", "3");
                        d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Column8");
                        d_writer.WriteElementString("Text", "UnitPrice");
                        d_writer.WriteElementString("Size", "16");
                        d_writer.WriteElementString("Bold", "1");
                        d_writer.WriteElementString("Width", "24");
                        d_writer.WriteElementString("Align", "3");
                        d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Column9");
                        // GrossAmount, DiscRate, DiscAmount and NetAmount come in that order, as
                        // rows 8 to 11 of the Item table.
                        d_writer.WriteElementString("Text", "GrossAmount");
                        d_writer.WriteElementString("Size", "16");
                        d_writer.WriteElementString("Bold", "1");
                        d_writer.WriteElementString("Width", "24");
                        d_writer.WriteElementString("Align", "3");
                        d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Column10");
                        d_writer.WriteElementString("Text", "DiscRate");
                        d_writer.WriteElementString("Size", "16");
                        d_writer.WriteElementString("Bold", "1");
                        d_writer.WriteElementString("Width", "24");
                        d_writer.WriteElementString("Align", "3");
                        d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Column11");
                        d_writer.WriteElementString("Text", "DiscAmount");
                        d_writer.WriteElementString("Size", "16");
                        d_writer.WriteElementString("Bold", "1");
                        d_writer.WriteElementString("Width", "24");
                        d_writer.WriteElementString("Align", "3");
                        d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Column12");
                        d_writer.WriteElementString("Text", "NetAmount");
                        d_writer.WriteElementString("Size", "16");
                        d_writer.WriteElementString("Bold", "1");
                        d_writer.WriteElementString("Width", "24");
                        d_writer.WriteElementString("Align", "3");
                        d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Column13");
                        // Item rows carry one TaxRate and TaxAmount pair, while Summary splits tax
                        // into CGST, SGST and IGST columns.
                        d_writer.WriteElementString("Text", "TaxRate");
                        d_writer.WriteElementString("Size", "16");
                        d_writer.WriteElementString("Bold", "1");
                        d_writer.WriteElementString("Width", "24");
                        d_writer.WriteElementString("Align", "3");
                        d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Column14");
                        d_writer.WriteElementString("Text", "TaxAmount");
                        d_writer.WriteElementString("Size", "16");
                        d_writer.WriteElementString("Bold", "1");
                        d_writer.WriteElementString("Width", "24");
                        d_writer.WriteElementString("Align", "3");
                        d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Column15");
                        d_writer.WriteElementString("Text", "TotalAmount");
                        d_writer.WriteElementString("Size", "16");
                        d_writer.WriteElementString("Bold", "1");
                        d_writer.WriteElementString("Width", "24");
                        d_writer.WriteElementString("Align", "3");
                        d_writer.WriteEndElement();

                // Closes Item, so that Summary starts as a child of Invoice and not as a sixteenth
                // Item column.
                d_writer.WriteEndElement();

                // Summary has the same one-level shape as Item, with ten columns from HSNCode to
                // TotalAmount, so ReadNodeDesign with "Summary" returns ten rows.
                d_writer.WriteStartElement("Summary");

                    // The first two Summary columns carry the same Size, Bold, Width and Align as
                    // the first two Item columns, 12, 1, 4, 2 and 12, 1, 20, 1; only Text differs.
                    d_writer.WriteStartElement("Column1");
                        d_writer.WriteElementString("Text", "HSNCode");
                        d_writer.WriteElementString("Size", "12");
                        d_writer.WriteElementString("Bold", "1");
                        d_writer.WriteElementString("Width", "4");
                        d_writer.WriteElementString("Align", "2");
                        d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Column2");
                        d_writer.WriteElementString("Text", "TaxRate");
                        d_writer.WriteElementString("Size", "12");
                        d_writer.WriteElementString("Bold", "1");
                        d_writer.WriteElementString("Width", "20");
                        d_writer.WriteElementString("Align", "1");
                        d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Column3");
                        d_writer.WriteElementString("Text", "NetAmount");
                        d_writer.WriteElementString("Size", "16");
                        d_writer.WriteElementString("Bold", "1");
                        d_writer.WriteElementString("Width", "24");
                        d_writer.WriteElementString("Align", "3");
                        d_writer.WriteEndElement();
                    // CGSTRate is written with Size 14 and Bold 0, the only column after Column2
                    // in this section that differs from Size 16 and Bold 1.
                    d_writer.WriteStartElement("Column4");
                        d_writer.WriteElementString("Text", "CGSTRate");
                        d_writer.WriteElementString("Size", "14");
                        d_writer.WriteElementString("Bold", "0");
                        d_writer.WriteElementString("Width", "24");
                        d_writer.WriteElementString("Align", "3");
                        d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Column5");
                        d_writer.WriteElementString("Text", "CGSTAmount");
                        d_writer.WriteElementString("Size", "16");
                        d_writer.WriteElementString("Bold", "1");
                        d_writer.WriteElementString("Width", "24");
                        d_writer.WriteElementString("Align", "3");
                        d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Column6");
                        d_writer.WriteElementString("Text", "SGSTRate");
                        d_writer.WriteElementString("Size", "16");
                        d_writer.WriteElementString("Bold", "1");
                        d_writer.WriteElementString("Width", "24");
                        d_writer.WriteElementString("Align", "3");
                        d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Column7");
                        d_writer.WriteElementString("Text", "SGSTAmount");
                        d_writer.WriteElementString("Size", "16");
                        d_writer.WriteElementString("Bold", "1");
                        d_writer.WriteElementString("Width", "24");
                        d_writer.WriteElementString("Align", "3");
                        d_writer.WriteEndElement();
                    // The IGST pair follows the CGST and SGST pairs, so row 7 of the Summary table
                    // is IGSTRate and row 8 is IGSTAmount.
                    d_writer.WriteStartElement("Column8");
                        d_writer.WriteElementString("Text", "IGSTRate");
                        d_writer.WriteElementString("Size", "16");
                        d_writer.WriteElementString("Bold", "1");
                        d_writer.WriteElementString("Width", "24");
                        d_writer.WriteElementString("Align", "3");
                        d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Column9");
                        d_writer.WriteElementString("Text", "IGSTAmount");
                        d_writer.WriteElementString("Size", "16");
                        d_writer.WriteElementString("Bold", "1");
                        d_writer.WriteElementString("Width", "24");
                        d_writer.WriteElementString("Align", "3");
                        d_writer.WriteEndElement();
                    // TotalAmount ends both Item and Summary, as row 14 of Item and row 9 of
                    // Summary.
                    d_writer.WriteStartElement("Column10");
                        d_writer.WriteElementString("Text", "TotalAmount");
                        d_writer.WriteElementString("Size", "16");
                        d_writer.WriteElementString("Bold", "1");
                        d_writer.WriteElementString("Width", "24");
                        d_writer.WriteElementString("Align", "3");
                        d_writer.WriteEndElement();

                // Closes Summary, leaving Invoice open, so Footer is written as its fifth child.
                d_writer.WriteEndElement();

                // Footer has the two-level Column and Line shape of Header, but ReadXMLDesign
                // stops after Header. ReadNodeDesign reaches footer lines only when given one
                // column's path, such as "Footer/Column1", which returns that column's four lines
                // as filled rows.
                d_writer.WriteStartElement("Footer");

                // Column1 holds CounterName, UserName, PrintTime and PriceType, which reading
                // "Footer/Column1" returns as rows 0 to 3.
                d_writer.WriteStartElement("Column1");

                    d_writer.WriteStartElement("Line1");
                    d_writer.WriteElementString("Text", "CounterName");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "1");
                    d_writer.WriteElementString("Width", "20");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Line2");
                    d_writer.WriteElementString("Text", "UserName");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "1");
                    d_writer.WriteElementString("Width", "24");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Line3");
                    d_writer.WriteElementString("Text", "PrintTime");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "0");
                    d_writer.WriteElementString("Width", "24");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Line4");
                    d_writer.WriteElementString("Text", "PriceType");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "1");
                    d_writer.WriteElementString("Width", "24");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();

                    d_writer.WriteEndElement();

                // Column2 lists Freight, Cooly, Wastage and Others, in that row order.
                d_writer.WriteStartElement("Column2");

                    d_writer.WriteStartElement("Line1");
                    d_writer.WriteElementString("Text", "Freight");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "1");
                    d_writer.WriteElementString("Width", "20");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Line2");
                    d_writer.WriteElementString("Text", "Cooly");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "1");
                    d_writer.WriteElementString("Width", "24");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Line3");
                    d_writer.WriteElementString("Text", "Wastage");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "0");
                    d_writer.WriteElementString("Width", "24");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Line4");
                    d_writer.WriteElementString("Text", "Others");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "1");
                    d_writer.WriteElementString("Width", "24");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();

                    d_writer.WriteEndElement();

                // Column3 lists TaxAmount, CessAmount, Service and Others. Others recurs as Line4
                // of Columns 2 to 4, so Text alone does not identify a footer line.
                d_writer.WriteStartElement("Column3");

                    d_writer.WriteStartElement("Line1");
                    d_writer.WriteElementString("Text", "TaxAmount");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "1");
                    d_writer.WriteElementString("Width", "20");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Line2");
                    d_writer.WriteElementString("Text", "CessAmount");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "1");
                    d_writer.WriteElementString("Width", "24");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Line3");
                    d_writer.WriteElementString("Text", "Service");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "0");
                    d_writer.WriteElementString("Width", "24");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Line4");
                    d_writer.WriteElementString("Text", "Others");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "1");
                    d_writer.WriteElementString("Width", "24");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();

                    d_writer.WriteEndElement();

                // Column4 holds Discount, SpDiscount, Round Off and Others; its closing call below
                // is the last explicit end, and WriteEndDocument closes the rest.
                d_writer.WriteStartElement("Column4");

                    d_writer.WriteStartElement("Line1");
                    d_writer.WriteElementString("Text", "Discount");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "1");
                    d_writer.WriteElementString("Width", "20");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Line2");
                    d_writer.WriteElementString("Text", "SpDiscount");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "1");
                    d_writer.WriteElementString("Width", "24");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Line3");
                    d_writer.WriteElementString("Text", "Round Off");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "0");
                    d_writer.WriteElementString("Width", "24");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();
                    d_writer.WriteStartElement("Line4");
                    d_writer.WriteElementString("Text", "Others");
                    d_writer.WriteElementString("Size", "12");
                    d_writer.WriteElementString("Bold", "1");
                    d_writer.WriteElementString("Width", "24");
                    d_writer.WriteElementString("Align", "3");
                    d_writer.WriteEndElement();

                    d_writer.WriteEndElement();

                // Footer and Invoice are still open at this point. WriteEndDocument closes all
                // open elements, so the document is well formed without explicit end calls for
                // them.
                d_writer.WriteEndDocument();
                // Flush pushes any buffered output to the file before Close; Close would also
                // flush on its own.
                d_writer.Flush();
                // Close runs only on success. After an exception the file handle stays open until
                // the writer is collected.
                d_writer.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds one flat table from the Title section followed by the Header section. Title gives
        /// one row per Line. Header gives one row per Line inside each Column, in document order.
        /// For the default design that is 4 title rows, then Column1 Line1..Line4, Column2
        /// Line1..Line4 and so on, 20 rows in all. Callers that need to tell the sections apart
        /// must count rows, because no column records which section a row came from.
        /// </summary>
        public DataTable ReadXMLDesign()
        {
            // FileMode.Create empties an existing file before the XML is read. The file is emptied
            // even when loading fails later and null is returned.
            FileStream d_fstRep = new FileStream("D:/Invoice.txt", FileMode.Create, System.IO.FileAccess.Write);

            try
            {
                XmlDocument d_xml = new XmlDocument();
                // With no resolver, DTDs and external entities referenced by the file are not
                // fetched while loading.
                d_xml.XmlResolver = null;
                List<string> d_lstText = new List<string>();
                StreamWriter d_swText = new StreamWriter(d_fstRep);
                DataRow d_row;
                // Built with the same five columns as ReadNodeDesign and ReadTitleDesign, so their
                // results can be merged or bound the same way.
                DataTable d_dtbl = new DataTable();

                // Size, Bold and Align are byte columns, so stored values must fit in 0 to 255.
                // Width is a full int.
                d_dtbl.Columns.Add("Text", typeof(string));
                d_dtbl.Columns.Add("Size", typeof(byte));
                d_dtbl.Columns.Add("Bold", typeof(byte));
                d_dtbl.Columns.Add("Width", typeof(int));
                d_dtbl.Columns.Add("Align", typeof(byte));

                // Always reads D:/DOSInvoice.xml, the file WriteXMLDesign writes, and not a design
                // chosen by the caller; a missing or malformed file makes Load throw, and the
                // catch returns null.
                d_xml.Load("D:/DOSInvoice.xml");

                // The path is absolute, so it matches only when the root element is Invoice. If
                // Title is absent, d_node is null and the loop below throws. The catch then turns
                // that into a null result instead of an empty table.
                XmlNode d_node = d_xml.DocumentElement.SelectSingleNode("/Invoice/Title");

                // Title children in the default design are Line1 to Line4, giving rows 0 to 3.
                foreach (XmlNode d_nodeChild in d_node.ChildNodes)
                {
                    // One row per Title child. A comment placed among the Lines is a child node
                    // too, so it adds a row with every field DBNull.
                    d_row = d_dtbl.NewRow();

                    for (int iChild = 0; iChild < d_nodeChild.ChildNodes.Count; iChild++)
                    {
                        // Child names are matched case-sensitively. Unknown elements are skipped,
                        // and if a field appears twice the later value overwrites the earlier one.
                        switch (d_nodeChild.ChildNodes[iChild].Name.ToString())
                        {
                            case "Text":
                                // InnerText joins all the text under the Text element, so markup
                                // nested inside it is flattened into one string and not rejected.
                                d_row.SetField("Text", d_nodeChild.ChildNodes[iChild].InnerText );
                                break;
                            case "Size":
                                d_row.SetField("Size", d_nodeChild.ChildNodes[iChild].InnerText.UnboxByte());
                                break;
                            case "Bold":
                                d_row.SetField("Bold", d_nodeChild.ChildNodes[iChild].InnerText.UnboxByte());
                                break;
                            case "Width":
                                // Width alone uses UnboxInteger, matching the int column declared
                                // for it.
                                d_row.SetField("Width", d_nodeChild.ChildNodes[iChild].InnerText.UnboxInteger());
                                break;
                            case "Align":
                                d_row.SetField("Align", d_nodeChild.ChildNodes[iChild].InnerText.UnboxByte());
                                break;
                        }
                    }

                    // The row is added even when no field matched, so the row count equals the
                    // number of Title child nodes and not the number of well-formed Lines.
                    d_dtbl.Rows.Add(d_row);
                }

                // Header is looked up by the same absolute path. If Header is missing, d_node is
                // null and the foreach throws, so the whole result becomes null although the Title
                // rows were already read.
                d_node = d_xml.DocumentElement.SelectSingleNode("/Invoice/Header");

                // Header has two levels, Column then Line, so this loop goes one level deeper than
                // the Title loop. A Column with no Line children adds no rows.
                foreach (XmlNode d_nodeChild in d_node.ChildNodes)
                {
                    // iColumn walks the Lines inside the current Column, and rows come out one
                    // Column at a time. For the default design, Column c Line l lands at row 4 + 4
                    // × (c − 1) + (l − 1), which gives 10 for Column2 Line3.
                    for (int iColumn = 0; iColumn < d_nodeChild.ChildNodes.Count; iColumn++)
                    {
                        // A new row is created for each Line. Any field the Line leaves out stays
                        // DBNull, because NewRow sets no defaults for these columns.
                        d_row = d_dtbl.NewRow();

                        // An element placed between a Column and its Lines is itself taken as a
                        // Line. Its children, named Line1 and so on, match no field, so that row
                        // stays DBNull.
                        for (int iChild = 0; iChild < d_nodeChild.ChildNodes[iColumn].ChildNodes.Count; iChild++)
                        {
                            switch (d_nodeChild.ChildNodes[iColumn].ChildNodes[iChild].Name.ToString())
                            {
                                case "Text":
                                    d_row.SetField("Text", d_nodeChild.ChildNodes[iColumn].ChildNodes[iChild].InnerText);
                                    break;
                                case "Size":
                                    d_row.SetField("Size", d_nodeChild.ChildNodes[iColumn].ChildNodes[iChild].InnerText.UnboxByte());
                                    break;
                                case "Bold":
                                    d_row.SetField("Bold", d_nodeChild.ChildNodes[iColumn].ChildNodes[iChild].InnerText.UnboxByte());
                                    break;
                                case "Width":
                                    d_row.SetField("Width", d_nodeChild.ChildNodes[iColumn].ChildNodes[iChild].InnerText.UnboxInteger());
                                    break;
                                case "Align":
                                    d_row.SetField("Align", d_nodeChild.ChildNodes[iColumn].ChildNodes[iChild].InnerText.UnboxByte());
                                    break;
                            }
                        }

                        d_dtbl.Rows.Add(d_row);
                    }
                }

                for (int iRow = 0; iRow < d_lstText.Count; iRow++)
                {
                    d_swText.WriteLine(d_lstText[iRow] + Environment.NewLine);
                }

                // Closing the writer also closes d_fstRep underneath it. On the exception path
                // the catch below closes d_fstRep.
                d_swText.Close();
                return d_dtbl;
            }
            catch (Exception)
            {
                d_fstRep.Close();
                return null;
            }
        }

        /// <summary>
        /// Reads the optional Parameters block of a design file. SetValue tells callers whether the
        /// block exists. It is true even when the block is empty, in which case every page value
        /// stays at its default in BODOSPrintValues.
        /// </summary>
        public BODOSPrintValues ReadDesignParameters(string strReportPath)
        {
            try
            {
                XmlDocument d_xml = new XmlDocument();
                // With no resolver, external references in the design file are not followed.
                d_xml.XmlResolver = null;
                List<string> d_lstText = new List<string>();
                // A new BODOSPrintValues is made on every call, so page values absent from the
                // file keep that object's defaults and nothing carries over from an earlier read.
                BODOSPrintValues d_boco = new BODOSPrintValues();

                // Set false first, so that a file without Parameters reports that no page values
                // were read.
                d_boco.SetValue = false;

                // A missing file or malformed XML throws here, and the catch returns null instead
                // of an object with SetValue false.
                d_xml.Load(strReportPath);

                // Only the first Parameters element is read; SelectSingleNode ignores any later
                // one.
                XmlNode d_nodeParams = d_xml.DocumentElement.SelectSingleNode("/Invoice/Parameters");

                if (d_nodeParams != null)
                {
                    d_boco.SetValue = true;

                    // Each value is converted by UnboxInteger. For example,
                    // <Parameters><Width>80</Width><Skip>2</Skip></Parameters> sets PageWidth 80
                    // and SkipLines 2 and leaves height, reverse and the four margins at their
                    // defaults.
                    foreach (XmlNode d_nodeChild in d_nodeParams.ChildNodes)
                    {
                        // Parameter names are compared after upper-casing, so "Width", "WIDTH" and
                        // "width" all match. Names not listed below are ignored. A repeated name
                        // keeps the last value.
                        switch (d_nodeChild.Name.UnboxString(250).ToUpper())
                        {
                            case "WIDTH":
                                d_boco.PageWidth = d_nodeChild.InnerText.UnboxInteger();
                                break;
                            case "HEIGHT":
                                d_boco.PageHeight = d_nodeChild.InnerText.UnboxInteger();
                                break;
                            case "SKIP":
                                d_boco.SkipLines = d_nodeChild.InnerText.UnboxInteger();  
                                break;
                            case "REVERSE":
                                d_boco.ReverseLines = d_nodeChild.InnerText.UnboxInteger();  
                                break;
                            // Margins are four separate elements, MarginTop, MarginLeft,
                            // MarginRight and MarginBottom; a single Margin element matches no
                            // case and is ignored.
                            case "MARGINTOP":
                                d_boco.MarginTop = d_nodeChild.InnerText.UnboxInteger(); 
                                break;
                            case "MARGINLEFT":
                                d_boco.MarginLeft = d_nodeChild.InnerText.UnboxInteger();
                                break;
                            case "MARGINRIGHT":
                                d_boco.MarginRight = d_nodeChild.InnerText.UnboxInteger(); 
                                break;
                            case "MARGINBOTTOM":
                                d_boco.MarginBottom = d_nodeChild.InnerText.UnboxInteger();
                                break;
                        }
                    }
                }

                // The object is returned with SetValue false when Parameters is missing. A null
                // result means the file could not be loaded or a value failed to convert.
                return d_boco;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// strSingleNode is a path below /Invoice, for example "Item" or "Summary". Only the direct
        /// children of that node become rows, and each child must hold Text, Size, Bold, Width and
        /// Align itself. For a two-level section such as Header or Footer, the direct children are
        /// Column elements whose own children are Line. None of those names match the cases below,
        /// so every such row comes back with all fields DBNull.
        /// </summary>
        public DataTable ReadNodeDesign(string strReportPath, string strSingleNode)
        {
            try
            {
                XmlDocument d_xml = new XmlDocument();
                d_xml.XmlResolver = null;
                List<string> d_lstText = new List<string>();
                DataRow d_row;
                DataTable d_dtbl = new DataTable();

                // Same five columns and types as ReadXMLDesign, so a value that fits there fits
                // here.
                d_dtbl.Columns.Add("Text", typeof(string));
                d_dtbl.Columns.Add("Size", typeof(byte));
                d_dtbl.Columns.Add("Bold", typeof(byte));
                d_dtbl.Columns.Add("Width", typeof(int));
                d_dtbl.Columns.Add("Align", typeof(byte));

                // The file comes from the caller, unlike ReadXMLDesign, so this method serves any
                // design file with an Invoice root.
                d_xml.Load(strReportPath);
                // The caller's text is joined into an XPath expression as it stands. Characters
                // with XPath meaning, such as "/" or "[", change what is selected, and invalid
                // syntax throws and yields null.
                strSingleNode = "/Invoice/" + strSingleNode;

                // SelectSingleNode takes the first match, so if the file has several Item
                // elements, only the first is read.
                XmlNode d_node = d_xml.DocumentElement.SelectSingleNode(strSingleNode);

                // A section that is not present gives an empty table with the five columns rather
                // than null. That lets callers tell "no such section" apart from "file
                // unreadable".
                if (d_node != null)
                {
                    // On the design written by WriteXMLDesign, "Item" gives fifteen rows starting
                    // with SlNo, 12, 1, 4, 2, and "Footer/Column2" gives four rows, Freight,
                    // Cooly, Wastage and Others.
                    foreach (XmlNode d_nodeChild in d_node.ChildNodes)
                    {
                        d_row = d_dtbl.NewRow();

                        // A path to a leaf container such as "Summary/Column2" makes its Text,
                        // Size and other field elements the rows. Their only children are text
                        // nodes named #text, so all five rows come back DBNull.
                        for (int iChild = 0; iChild < d_nodeChild.ChildNodes.Count; iChild++)
                        {
                            switch (d_nodeChild.ChildNodes[iChild].Name.ToString())
                            {
                                case "Text":
                                    d_row.SetField("Text", d_nodeChild.ChildNodes[iChild].InnerText);
                                    break;
                                case "Size":
                                    d_row.SetField("Size", d_nodeChild.ChildNodes[iChild].InnerText.UnboxByte());
                                    break;
                                case "Bold":
                                    d_row.SetField("Bold", d_nodeChild.ChildNodes[iChild].InnerText.UnboxByte());
                                    break;
                                case "Width":
                                    d_row.SetField("Width", d_nodeChild.ChildNodes[iChild].InnerText.UnboxInteger());
                                    break;
                                case "Align":
                                    d_row.SetField("Align", d_nodeChild.ChildNodes[iChild].InnerText.UnboxByte());
                                    break;
                            }
                        }

                        // Each child is added as a row whether or not any field matched, so the
                        // row count equals the child count.
                        d_dtbl.Rows.Add(d_row);
                    }
                }

                return d_dtbl;
            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Same as ReadNodeDesign with the node fixed to Title. It returns one row per Line, in
        /// file order.
        /// </summary>
        public DataTable ReadTitleDesign(string strReportPath)
        {
            try
            {
                XmlDocument d_xml = new XmlDocument();
                d_xml.XmlResolver = null;
                List<string> d_lstText = new List<string>();
                DataRow d_row;
                DataTable d_dtbl = new DataTable();

                d_dtbl.Columns.Add("Text", typeof(string));
                d_dtbl.Columns.Add("Size", typeof(byte));
                d_dtbl.Columns.Add("Bold", typeof(byte));
                d_dtbl.Columns.Add("Width", typeof(int));
                d_dtbl.Columns.Add("Align", typeof(byte));

                d_xml.Load(strReportPath);

                // On the design written by WriteXMLDesign this gives four rows, the first being
                // Company Name with Size 18, Bold 1, Width 20 and Align 3.
                XmlNode d_node = d_xml.DocumentElement.SelectSingleNode("/Invoice/Title");

                // A missing Title returns an empty table, unlike ReadXMLDesign, which returns null
                // in that case.
                if (d_node != null)
                {
                    foreach (XmlNode d_nodeChild in d_node.ChildNodes)
                    {
                        // Each child of Title becomes one row, so a Line that keeps its fields
                        // inside a further element reads back with all fields DBNull.
                        d_row = d_dtbl.NewRow();

                        for (int iChild = 0; iChild < d_nodeChild.ChildNodes.Count; iChild++)
                        {
                            switch (d_nodeChild.ChildNodes[iChild].Name.ToString())
                            {
                                case "Text":
                                    d_row.SetField("Text", d_nodeChild.ChildNodes[iChild].InnerText);
                                    break;
                                case "Size":
                                    d_row.SetField("Size", d_nodeChild.ChildNodes[iChild].InnerText.UnboxByte());
                                    break;
                                case "Bold":
                                    d_row.SetField("Bold", d_nodeChild.ChildNodes[iChild].InnerText.UnboxByte());
                                    break;
                                case "Width":
                                    d_row.SetField("Width", d_nodeChild.ChildNodes[iChild].InnerText.UnboxInteger());
                                    break;
                                case "Align":
                                    d_row.SetField("Align", d_nodeChild.ChildNodes[iChild].InnerText.UnboxByte());
                                    break;
                            }
                        }

                        d_dtbl.Rows.Add(d_row);
                    }
                }

                // The table is returned with its five columns even when Title has no children.
                return d_dtbl;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}

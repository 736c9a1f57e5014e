/*
 * Reads dBase/FoxPro .dbf files into a DataTable for import. The public methods choose the file:
 * either the named one, or the detail file that belongs to a transaction type. ReadDbfTable walks
 * the 32-byte header and field descriptors, then each fixed-length record, and hands every field's
 * bytes to DbfValue to become text or DBNull. No failure reaches the caller: each one sets the
 * shared objErr and returns an empty table.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using FileAccess.BOL;

namespace FileAccess.BLL
{
    /// <summary>
    /// FoxPro (dBase) table reading for the data import screen: the records of a .dbf file as a
    /// table, one text column per field (numbers as invariant text, dates as yyyy-MM-dd, empty
    /// fields as DBNull, deleted records left out).
    /// </summary>
    public partial class BLFileAccess
    {
        /// <summary>
        /// The table boInfo.FileName names.
        /// </summary>
        public static DataTable ReadDataFoxPro(BOFileInfo boInfo)
        {
            try
            {
                return ReadDbfTable(boInfo.FileName);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLFileAccess : ReadDataFoxPro", ex.Message);
                return new DataTable();
            }
        }

        /// <summary>
        /// The item lines of the transaction heads read before: SALESDET.DBF for sales, sales
        /// returns and quotations, PURCHDET.DBF for purchases and purchase returns, in
        /// boInfo.FolderName.
        /// </summary>
        public static DataTable ReadDataFoxProDetails(BOFileInfo boInfo)
        {
            string strFile = "";
            try
            {
                // Any other MasterType is reported as code -1 with an empty table. The detail file
                // is looked for in FolderName, not next to FileName.
                switch (boInfo.MasterType)
                {
                    case (byte)eImpFileData.FoxSales:
                    case (byte)eImpFileData.FoxSalesReturn:
                    case (byte)eImpFileData.FoxQuotation:
                        strFile = "SALESDET.DBF";
                        break;
                    case (byte)eImpFileData.FoxPurchase:
                    case (byte)eImpFileData.FoxPurchReturn:
                        strFile = "PURCHDET.DBF";
                        break;
                    default:
                        objErr.SetError(-1, "BLFileAccess : ReadDataFoxProDetails", "No detail file for this data type");
                        return new DataTable();
                }
                return ReadDbfTable(Path.Combine(boInfo.FolderName, strFile));
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLFileAccess : ReadDataFoxProDetails", ex.Message);
                return new DataTable();
            }
        }

        private static DataTable ReadDbfTable(string strFileName)
        {
            DataTable dtTable = new DataTable();
            using (BinaryReader brFile = new BinaryReader(File.OpenRead(strFileName)))
            {
                byte[] bytHead = brFile.ReadBytes(32);
                // Standard dBase header layout: a 32-bit record count at offset 4, a 16-bit header
                // length at 8 and a 16-bit record length at 10, read in machine byte order.
                int intRecords = BitConverter.ToInt32(bytHead, 4);
                int intHeadLength = BitConverter.ToInt16(bytHead, 8);
                int intRecordLength = BitConverter.ToInt16(bytHead, 10);
                // Field names and text fields are decoded as code page 1252.
                Encoding encText = Encoding.GetEncoding(1252);

                // Field descriptors of 32 bytes each follow until the 0x0D terminator.
                var lstTypes = new System.Collections.Generic.List<char>();
                var lstLengths = new System.Collections.Generic.List<int>();
                // The loop also stops at the header length, so a header without a terminator still
                // ends.
                while (brFile.BaseStream.Position + 32 <= intHeadLength)
                {
                    byte[] bytField = brFile.ReadBytes(32);
                    if (bytField[0] == 0x0D) break;
                    // In each descriptor the name is the first 11 bytes up to the first NUL, the
                    // type letter is byte 11 and the field length is byte 16.
                    string strName = encText.GetString(bytField, 0, 11).Split('\0')[0].Trim();
                    // An empty or repeated name becomes Column plus its position, e.g. a second
                    // field also named CODE becomes Column2, so every field gets a column.
                    if (strName == "" || dtTable.Columns.Contains(strName)) strName = "Column" + (dtTable.Columns.Count + 1);
                    dtTable.Columns.Add(strName, typeof(string));
                    lstTypes.Add((char)bytField[11]);
                    lstLengths.Add(bytField[16]);
                }

                // Records start exactly at the header length, whatever lies between the terminator
                // and it.
                brFile.BaseStream.Position = intHeadLength;
                for (int intRow = 0; intRow < intRecords; intRow++)
                {
                    byte[] bytRecord = brFile.ReadBytes(intRecordLength);
                    // A record shorter than the record length means the file ended early; the rows
                    // already read are kept.
                    if (bytRecord.Length < intRecordLength) break;
                    // The first byte of each record is its deletion flag, '*' marking a deleted
                    // record, so field data starts at byte 1.
                    if (bytRecord[0] == (byte)'*') continue;

                    DataRow drNew = dtTable.NewRow();
                    int intPos = 1;
                    for (int i = 0; i < lstTypes.Count; i++)
                    {
                        // Fields sit back to back at their descriptor lengths, so intPos is a
                        // running sum: lengths 10 and 8 put the second field at byte 11.
                        drNew[i] = DbfValue(lstTypes[i], bytRecord, intPos, lstLengths[i], encText);
                        intPos += lstLengths[i];
                    }
                    dtTable.Rows.Add(drNew);
                }
            }
            return dtTable;
        }

        private static object DbfValue(char chrType, byte[] bytRecord, int intPos, int intLength, Encoding encText)
        {
            // An 'I' field is a 4-byte binary integer. It is read before the blank check, so zero
            // comes back as "0", not DBNull.
            if (chrType == 'I') return BitConverter.ToInt32(bytRecord, intPos).ToString(CultureInfo.InvariantCulture);
            string strValue = encText.GetString(bytRecord, intPos, intLength).Trim();
            if (strValue == "") return DBNull.Value;
            switch (chrType)
            {
                case 'N':
                case 'F':
                    double dblValue;
                    // Numbers are reprinted invariantly, e.g. "  12.50" becomes "12.5"; text that
                    // does not parse becomes DBNull.
                    if (double.TryParse(strValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dblValue)) return dblValue.ToString(CultureInfo.InvariantCulture);
                    return DBNull.Value;
                case 'D':
                    DateTime dtmValue;
                    // Dates stored as yyyyMMdd are rewritten as yyyy-MM-dd; any other form becomes
                    // DBNull.
                    if (DateTime.TryParseExact(strValue, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtmValue)) return dtmValue.ToString("yyyy-MM-dd");
                    return DBNull.Value;
                case 'L':
                    // A logical field gives "1" when its first character is T, t, Y or y, and "0"
                    // for anything else, including F and ?.
                    return ("TtYy".IndexOf(strValue[0]) >= 0) ? "1" : "0";
                default:
                    // Character fields and every other type come back as the trimmed text.
                    return strValue;
            }
        }
    }
}

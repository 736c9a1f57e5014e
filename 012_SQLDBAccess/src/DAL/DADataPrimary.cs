using System;
using System.Data;
using System.Xml;
using BasicTools.BLL;
using BasicTools.BOL;

namespace DataPrimary.DAL
{
    /// <summary>
    /// Reads the table-structure file (the DataTable XML that CreateTableStructure writes) into a
    /// table whose ORDINAL_POSITION and CHARACTER_MAXIMUM_LENGTH are numbers, so the rows sort by
    /// position. A field missing from a row (a column with no length) stays null.
    /// </summary>
    public class DADataPrimary
    {
        public static BOError objErr = new BOError();

        public static DataTable ReadTableStructure(string strFileName)
        {
            XmlDocument xmlDoc = new XmlDocument();
            DataRow drwColumn;
            DataTable dtStruct = new DataTable("Columns");

            try
            {
                objErr.Clear();
                dtStruct.Columns.Add("TABLE_NAME", typeof(string));
                dtStruct.Columns.Add("COLUMN_NAME", typeof(string));
                dtStruct.Columns.Add("ORDINAL_POSITION", typeof(int));
                dtStruct.Columns.Add("DATA_TYPE", typeof(string));
                dtStruct.Columns.Add("CHARACTER_MAXIMUM_LENGTH", typeof(int));

                xmlDoc.XmlResolver = null;
                xmlDoc.Load(strFileName);
                foreach (XmlNode nodeRow in xmlDoc.DocumentElement.ChildNodes)
                {
                    // An inline schema written with the data is no row.
                    if ((nodeRow.NodeType != XmlNodeType.Element) || (nodeRow.LocalName == "schema"))
                    {
                        continue;
                    }

                    drwColumn = dtStruct.NewRow();
                    foreach (XmlNode nodeField in nodeRow.ChildNodes)
                    {
                        if (dtStruct.Columns.Contains(nodeField.Name))
                        {
                            if (dtStruct.Columns[nodeField.Name].DataType == typeof(int))
                            {
                                drwColumn[nodeField.Name] = BLCommon.UnboxInteger(nodeField.InnerText);
                            }
                            else
                            {
                                drwColumn[nodeField.Name] = nodeField.InnerText;
                            }
                        }
                    }
                    dtStruct.Rows.Add(drwColumn);
                }
                return dtStruct;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "ReadTableStructure", err.Message);
                return null;
            }
        }
    }
}

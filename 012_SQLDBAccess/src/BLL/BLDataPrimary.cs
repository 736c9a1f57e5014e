/*
 * Wraps DADataPrimary.ReadTableStructure for the business layer. It returns the data layer's table
 * and takes over its error object. If the call itself throws, it records the exception under code
 * -1 and returns null.
 */
using System;
using System.Data;
using BasicTools.BOL;
using DataPrimary.DAL;

namespace DataPrimary.BLL
{
    /// <summary>
    /// Business-layer access to the table-structure file; null and objErr on a failed read.
    /// </summary>
    public class BLDataPrimary
    {
        public static BOError objErr = new BOError();

        public static DataTable ReadTableStructure(string strFileName)
        {
            DataTable dtStruct = new DataTable();
            try
            {
                dtStruct = DADataPrimary.ReadTableStructure(strFileName);
                // Takes over the data layer's error state, which describes the failure when that
                // layer returned null.
                objErr = DADataPrimary.objErr;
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

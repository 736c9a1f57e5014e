/*
 * Builds the update file list: CreateUpdateFilesList fetches rows for type list 1,2,4,5 through
 * SearchUpdateFiles and writes them to the named XML file, and it returns false if any step
 * throws.
 */
namespace Inventory.BLL
{
    using DataAccess.BOL;
    using Inventory.DAL;
    using System;
    using System.Data;

    internal class BLUpdateApplication
    {
        public bool CreateUpdateFilesList(string strFileName)
        {
            DataView dtvData;
            string strTypeList = "";
            System.Data.DataTable dtbData = new System.Data.DataTable();

            try
            {
                strTypeList = "1,2,4,5";
                dtbData = SearchUpdateFiles(strTypeList);
                dtvData = new DataView(dtbData);
                // ToTable copies the rows into a new table named UpdateFiles, and that name
                // becomes each row's element name in the written XML.
                DataTable dtbNew = dtvData.ToTable("UpdateFiles");
                dtbNew.WriteXml(strFileName);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null when the data-layer call throws.
        /// </summary>
        public DataTable SearchUpdateFiles(string strTypeList)
        {
            DataTable dtbReturn = new DataTable();
            BOExtraServer boServerDetails = new BOExtraServer();

            try
            {
                dtbReturn = new DAUpdateApplication().SearchUpdateFiles(strTypeList);
                return dtbReturn;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}

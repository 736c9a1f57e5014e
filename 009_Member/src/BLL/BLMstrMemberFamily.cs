/*
 * Passes a member's family rows to DAMstrMemberFamily for saving and reads them back as a
 * DataTable. Unlike the other member classes it keeps no objErr: an exception gives false from the
 * save and null from the lookup, with no error recorded.
 */
using System;
using System.Data;
using Member.BOL;
using Member.DAL;

namespace Member.BLL
{
    public class BLMstrMemberFamily
    {
        public bool SaveFamilyDetails(DataTable dtMemFamily, long lngMemberNumber,bool blnEditMode)
        {
            bool blnResult = false;
            DAMstrMemberFamily daMemFamily = new DAMstrMemberFamily();
            try
            {
                // The delete of the old rows and the inserts share one transaction, so a failed
                // insert keeps the saved family as it was.
                DataAccess.BLL.BLDataAccess.BeginTransaction();
                // blnEditMode is passed through unchanged, and the save result decides how the
                // transaction ends.
                blnResult = daMemFamily.SaveFamilyDetails(dtMemFamily, lngMemberNumber, blnEditMode);
                DataAccess.BLL.BLDataAccess.EndTransaction(blnResult);
                return blnResult;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public DataTable FindFamilyDetails(long lngMemberNumber)
        {
            DataTable dtbl = new DataTable();
            DAMstrMemberFamily daMemFamily = new DAMstrMemberFamily();
            try
            {
                dtbl = daMemFamily.FindFamilyDetails(lngMemberNumber);
                return dtbl;
            }
            catch (Exception)
            {
                return null;
            }
        }

    }
}

/*
 * Business layer for ledger groups: it saves and loads a single group and returns group lists,
 * each through a new DAL.DAMstrLedgerGroup. SaveDetails stores a group only after SaveValidation
 * passes. Both report through the static MasterTools.BLL.BLMaster.objErr, which is replaced by the
 * error object of whichever layer ran last. The list methods return null on any exception without
 * recording an error.
 */
using System;

using System.Data;

using Accounts.BOL;
using MasterTools.BOL;
using MasterTools.BLL;
using MasterTools.DAL;

namespace Accounts.BLL
{
    public class BLMstrLedgerGroup : MasterTools.BLL.BLMasterGroup
    {
        public bool SaveDetails(BOMstrLedgerGroup boMain)
        {
            bool blnRes = false;
            DAL.DAMstrLedgerGroup daMstrGroup = new DAL.DAMstrLedgerGroup();

            try
            {
                // When validation fails, false is returned with the validator's error left in
                // place; otherwise the data layer's result and error object are returned.
                if (SaveValidation(boMain))
                {
                    blnRes = daMstrGroup.SaveDetails(boMain);
                    MasterTools.BLL.BLMaster.objErr = MasterTools.DAL.DAMaster.objErr;
                }
                return blnRes;
            }
            catch (Exception ex)
            {
                MasterTools.BLL.BLMaster.objErr.SetError(Convert.ToSByte(-1), "BLMstrLedgerGroup : SaveDetails", ex.Message);
                return false;
            }
        }

        public BOMstrLedgerGroup FindDetails(long lngItemNumber)
        {
            BOMstrLedgerGroup boMain = new BOMstrLedgerGroup();
            DAL.DAMstrLedgerGroup dalMain = new DAL.DAMstrLedgerGroup();

            try
            {
                // Whatever the data layer returns, including null, is passed on, and its error
                // becomes the shared one.
                boMain = dalMain.FindDetails(lngItemNumber);
                MasterTools.BLL.BLMaster.objErr = MasterTools.DAL.DAMaster.objErr;
                return boMain;
            }
            catch (Exception ex)
            {
                MasterTools.BLL.BLMaster.objErr.SetError(Convert.ToSByte(-1), "BLMstrLedgerGroup : FindDetails", ex.Message);
                BOMstrLedgerGroup boNull = null;
                return boNull;
            }
        }

        /// <summary>
        /// Checks for a blank name first (code 1), then a group number of 0 (code 2), and only then
        /// the general master validation, so a record failing both local checks reports only the
        /// name. A null Group throws and returns false with code -1.
        /// </summary>
        bool SaveValidation(BOMstrLedgerGroup boMain)
        {
            bool blnRes = false;
            MasterTools.BLL.BLMasterValidation blMstrVali = new MasterTools.BLL.BLMasterValidation();

            try
            {

                // IsNullOrEmpty treats a name made only of spaces as filled in, so such a name
                // passes this check.
                if (string.IsNullOrEmpty(boMain.Name))
                {
                    MasterTools.BLL.BLMaster.objErr.SetError(Convert.ToSByte(1), "SaveValidation", "Name can not be blank");
                    return false;
                }


                if (boMain.Group.Number == 0)
                {
                    MasterTools.BLL.BLMaster.objErr.SetError(Convert.ToSByte(2), "SaveValidation", "Group can not be blank");
                    return false;
                }

                blnRes = blMstrVali.SaveValidate(boMain);
                MasterTools.BLL.BLMaster.objErr = MasterTools.BLL.BLMasterValidation.objErr;

                return blnRes;
            }
            catch (Exception ex)
            {
                MasterTools.BLL.BLMaster.objErr.SetError(Convert.ToSByte(-1), "BLMstrLedgerGroup : SaveValidation", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns basic group details for given condition
        /// </summary>
        public DataTable ListBasicGroups()
        {
            DAL.DAMstrLedgerGroup dalMstrGroup = new DAL.DAMstrLedgerGroup();
            try
            {
                // Passing true here and false in ListLedgerGroups() is the only difference between
                // the two methods.
                return dalMstrGroup.ListDetails(true);
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns ledger group details for given condition
        /// </summary>
        public DataTable ListLedgerGroups()
        {
            DAL.DAMstrLedgerGroup dalMstrGroup = new DAL.DAMstrLedgerGroup();
            try
            {
                return dalMstrGroup.ListDetails(false);
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns ledger group details for given array
        /// </summary>
        public DataTable ListLedgerGroups(long[] intGroupTypesArray)
        {
            DAL.DAMstrLedgerGroup dalMstrGroup = new DAL.DAMstrLedgerGroup();
            try
            {
                // The array goes unchanged to the array overload of ListDetails.
                return dalMstrGroup.ListDetails(intGroupTypesArray);
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        
        public bool MasterDataSynchronize()
        {
            bool blnRes = false;

            DAL.DAMstrLedgerGroup daMstrGroup = new DAL.DAMstrLedgerGroup();

            try
            {
                // Returns the data layer's result; an exception returns false and records its
                // message under code -1.
                blnRes = daMstrGroup.MasterDataSynchronize();
                return blnRes;

            }
            catch (Exception ex)
            {
                MasterTools.BLL.BLMaster.objErr.SetError(Convert.ToSByte(-1), "BLMstrLedgerGroup : MasterDataSynchronize", ex.Message);
                return false;
            }

        }


    }
}

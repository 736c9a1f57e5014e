/*
 * Moves an item's basic unit from UnitNumberOld to UnitNumberNew in three places: its item-code
 * rows, its price rows and the basic-unit column of its master row. SaveDetails first calls
 * SaveValidation, which rejects the move if the item already has a code or price row under the new
 * unit. Only then do the three UPDATEs run, in that order, each one only after the one before it
 * returned true. Any rejection or exception is recorded in the static objErr, and false is
 * returned.
 */
using System;
using DataAccess.BLL;
using BasicTools.BLL;
using BasicTools.BOL;
using Inventory.BOL;

namespace Inventory.DAL
{
    public class DAItemBasicUnitEditing
    {
        /// <summary>
        /// Static, so every instance and every call writes to the same error object; after a false
        /// return, callers read the latest message here.
        /// </summary>
        public static BOError objErr = new BasicTools.BOL.BOError();

        public bool SaveDetails(BOItemBasicUnitEditing boItem)
        {
            string qry = "";
            bool rtn = true;

            try
            {
                // Validation runs before any UPDATE. If it fails, rtn is false, no table is
                // touched, and objErr already holds the reason.
                rtn = SaveValidation(boItem);

                if (rtn)
                {
                    qry = "UPDATE MstrItemCodes ";
                    qry += "SET UnitNumber = " + boItem.UnitNumberNew + " ";
                    qry += "WHERE (ItemNumber = " + boItem.ItemNumber + ") ";
                    qry += "AND (UnitNumber = " + boItem.UnitNumberOld + ")";
                    rtn = BLDataAccess.ExecuteNonQuery(qry);

                    // Prices are moved only if the item-code update returned true. A failure here
                    // stops the chain, but updates that already ran are not reverted by this
                    // method.
                    if (rtn)
                    {
                        qry = "UPDATE MstrItemPrice ";
                        qry += "SET UnitNumber = " + boItem.UnitNumberNew + " ";
                        qry += "WHERE (ItemNumber = " + boItem.ItemNumber + ") ";
                        qry += "AND (UnitNumber = " + boItem.UnitNumberOld + ")";
                        rtn = BLDataAccess.ExecuteNonQuery(qry);
                    }

                    if (rtn)
                    {
                        qry = "UPDATE MstrItems ";
                        qry += "SET UnitNumberBasic = " + boItem.UnitNumberNew + " ";
                        qry += "WHERE (ItemNumber = " + boItem.ItemNumber + ") ";
                        // The master row is also matched on its current basic unit, so it changes
                        // only when UnitNumberBasic still equals UnitNumberOld.
                        qry += "AND (UnitNumberBasic = " + boItem.UnitNumberOld + ")";
                        rtn = BLDataAccess.ExecuteNonQuery(qry);
                    }
                }

                return rtn;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "DAItemBasicUnitEditing : SaveDetails", err.Message);
                return false;
            }
        }

        public bool SaveValidation(BOItemBasicUnitEditing boItem)
        {
            bool rtn = true;
            string qry = "";
            long lngCode = 0;

            try
            {
                qry = "SELECT CodeNumber ";
                qry += "FROM MstrItemCodes ";
                qry += "WHERE (ItemNumber = " + boItem.ItemNumber + ") AND (UnitNumber = " + boItem.UnitNumberNew + ")";
                // A nonzero result is taken to mean that a code row already exists for the item
                // under the new unit.
                lngCode = BLDataAccess.ExecuteNonScalarQuery(qry);

                if (lngCode != 0)
                {
                    rtn = false;
                    objErr.SetError(-1, "DAItemBasicUnitEditing : SaveValidation", "New Basic Unit already exists for item code");
                }
                else
                {
                    // The price check runs only when no code clash was found, so at most one
                    // reason is ever recorded.
                    qry = "SELECT PriceNumber ";
                    qry += "FROM MstrItemPrice ";
                    qry += "WHERE (ItemNumber = " + boItem.ItemNumber + ") AND (UnitNumber = " + boItem.UnitNumberNew + ")";
                    lngCode = BLDataAccess.ExecuteNonScalarQuery(qry);

                    if (lngCode != 0)
                    {
                        rtn = false;
                        objErr.SetError(-1, "DAItemBasicUnitEditing : SaveValidation", "New Basic Unit already exists for item price");
                    }
                }

                return rtn;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "DAItemBasicUnitEditing : SaveValidation", err.Message);
                return false;
            }
        }
    }
}

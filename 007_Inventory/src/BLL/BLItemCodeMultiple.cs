/*
 * Business layer for an item's list of alternative codes. It reads the list as a DataTable by key
 * number and saves it after a duplicate check. SaveDetails calls SaveValidation and only then the
 * data layer, copying DAItemCodeMultiple's static error object into its own objErr. FindDetails
 * returns null and records the message if the read throws.
 */
using System;
using System.Data;
using Inventory.BOL;
using Inventory.DAL;

namespace Inventory.BLL
{
    public class BLItemCodeMultiple
    {
        public static BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        public bool SaveDetails(BOItemCodeMultiple boMain)
        {
            bool blnRet = false;
            DAItemCodeMultiple daMain = new DAItemCodeMultiple();
            try
            {
                if (SaveValidation(boMain) == true)
                {
                    blnRet = daMain.SaveDetails(boMain);
                    objErr = DAItemCodeMultiple.objErr;
                }
                return blnRet;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemCodeMultiple : SaveDetails", ex.Message);
                return false;
            }
        }

        public DataTable FindDetails(Int64 lngKeyNumber)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = new DAItemCodeMultiple().FindDetails(lngKeyNumber);
                return dt;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemCodeMultiple : FindDetails", ex.Message);
                return null;
            }
        }

        public bool SaveValidation(BOItemCodeMultiple boCode)
        {
            bool blnRet = true;
            try
            {
                // Compares each pair once, because i stops before the last entry and j starts
                // after i; with three codes the pairs are (0,1), (0,2) and (1,2). A code that is
                // blank after trimming is skipped as the first of a pair.
                for (int i = 0; i < boCode.MultipleCode.Count - 1; i++)
                {
                    // A null ItemCode makes Trim throw, which lands in the catch and fails
                    // validation.
                    if (!string.IsNullOrEmpty(boCode.MultipleCode[i].ItemCode.Trim()))
                    {
                        for (int j = i + 1; j < boCode.MultipleCode.Count; j++)
                        {
                            // The equality test uses the untrimmed codes and ordinal string
                            // comparison, so "A1" and "A1 " count as different.
                            if (boCode.MultipleCode[i].ItemCode == boCode.MultipleCode[j].ItemCode)
                            {
                                // Returns at the first repeat found, so only one message is set
                                // even if several codes repeat.
                                objErr.SetError(-1, "SaveValidation", "Same code repeating in this code list");
                                return false;
                            }
                        }
                    }
                }
                return blnRet;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemCodeMultiple : SaveDetails", ex.Message);
                return false;
            }
        }
    }
}

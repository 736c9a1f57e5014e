/*
 * Business-layer front for DAMasterSearch lookups of key and name pairs from a master table
 * described by a BOMasterBasic. Each method calls the data layer, takes over its objErr, and
 * chooses what to return by checking whether ErrorNumber is 0. ListMasterValues turns the rows
 * into a list of BOMasterBasic headed by a blank entry, ready for selection lists. ListNameNumber
 * returns the name-sorted table or null, and GetMasterValues returns the unsorted table. On an
 * exception, every method sets ErrorNumber to -1 with the message and returns null.
 */
using System;
using System.Collections.Generic;
using MasterTools.DAL;
using MasterTools.BOL;
using BasicTools.BOL;
using System.Data;

namespace MasterTools.BLL
{
    public class BLMasterSearch
    {
        public BOError objErr = new BOError();

        public List<BOMasterBasic> ListMasterValues(BOMasterBasic boBasic)
        {
            DataTable dtbl = new DataTable();
            DAMasterSearch objDAMaster = new DAMasterSearch();
            BOMasterBasic boDetails = new BOMasterBasic();
            List<BOMasterBasic> boResult = new List<BOMasterBasic>();
            try
            {
                dtbl = objDAMaster.ListMasterValues(boBasic);
                this.objErr = objDAMaster.objErr;
                boDetails = new BOMasterBasic();
                // The first entry always has Number 0 and an empty Name, so two data rows give a
                // list of three. When the data layer reports an error, the list holds only this
                // entry.
                boDetails.Number = 0;
                boDetails.Name = "";
                boResult.Add(boDetails);
                if (objDAMaster.objErr.ErrorNumber == 0)
                {
                    for (int i = 0; i <= dtbl.Rows.Count - 1; i++)
                    {
                        boDetails = new BOMasterBasic();
                        // A DBNull key becomes 0, and a key outside the int range makes
                        // Convert.ToInt32 throw, which sends the whole call to the catch block. A
                        // DBNull name becomes an empty string through Convert.ToString.
                        boDetails.Number = (dtbl.Rows[i]["KeyField"] == DBNull.Value) ? 0 : Convert.ToInt32(dtbl.Rows[i]["KeyField"]);
                        boDetails.Name = Convert.ToString(dtbl.Rows[i]["NameField"]);
                        boResult.Add(boDetails);
                    }
                    return boResult;
                }
                else
                {
                    this.objErr = objDAMaster.objErr;
                    return boResult;
                }
            }
            catch (Exception ex)
            {
                // On an exception the result is null, unlike the error branch above, which still
                // returns the one-entry list.
                objErr.ErrorNumber = -1;
                objErr.ErrorMessage = ex.Message;
                return null;
            }
        }

        public DataTable ListNameNumber(BOMasterBasic boBasic)
        {
            DataTable dtbl = new DataTable();
            DAMasterSearch objDAMaster = new DAMasterSearch();
            try
            {
                // The table comes back sorted by name; null is returned whenever the data layer
                // reports a nonzero ErrorNumber.
                dtbl = objDAMaster.ListNameNumber(boBasic);
                this.objErr = objDAMaster.objErr;
                if (objDAMaster.objErr.ErrorNumber == 0)
                {
                    return dtbl;
                }
                else
                {
                    this.objErr = objDAMaster.objErr;
                    return null;
                }
            }
            catch (Exception ex)
            {
                objErr.ErrorNumber = -1;
                objErr.ErrorMessage = ex.Message;
                return null;
            }
        }

        public DataTable GetMasterValues(BOMasterBasic boBasic)
        {
            DataTable dtbl = new DataTable();
            DAMasterSearch objDAMaster = new DAMasterSearch();
            try
            {
               // This uses the unsorted ListMasterValues query. Both branches return dtbl, which
               // DAMasterSearch sets to null when it reports an error.
               dtbl = objDAMaster.ListMasterValues(boBasic);
                this.objErr = objDAMaster.objErr;
                if (objDAMaster.objErr.ErrorNumber == 0)
                {
                    return dtbl;
                }
                else
                {
                    this.objErr = objDAMaster.objErr;
                    return dtbl;
                }
            }
            catch (Exception ex)
            {
                objErr.ErrorNumber = -1;
                objErr.ErrorMessage = ex.Message;
                return null;
            }
        }
    }
}

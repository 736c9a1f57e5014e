/*
 * Business layer for ledger master records: it saves, finds and deletes ledgers and returns the
 * ledger lists used elsewhere, each time through a new DAL.DAMstrLedger. Saving runs validation,
 * then stores the ledger, then builds and stores a separate opening-balance record from
 * OpeningType and OpeningBalance. Finding reverses that, turning the opening record's debit and
 * credit amounts back into a balance and a type. Errors pass through the static
 * MasterTools.BLL.BLMaster.objErr, which each step overwrites with the error object of the layer
 * it just called, so callers read it after a false or null result. Most list methods return null
 * on any exception without recording an error.
 */
using System;

using System.Data;
using System.Linq;

using Accounts.BOL;
using MasterTools.BOL;
using MasterTools.BLL;
using TransTools.BOL;
using BasicTools.BOL;
using BasicTools.BLL;

namespace Accounts.BLL
{
    public class BLMstrLedger : MasterTools.BLL.BLMasterGroup
    {
        /// <summary>
        /// Returns false without touching the database when SaveValidation fails, and also when the
        /// ledger save fails; the opening record is written only after a successful ledger save, so
        /// a failure there leaves the ledger stored but still reports false.
        /// </summary>
        public bool SaveDetails(Accounts.BOL.BOMstrLedger boMain)
        {
            bool blnRes = false;
            DAL.DAMstrLedger daMstrLedger = new DAL.DAMstrLedger();
           
            try
            {
                if (SaveValidation(boMain))
                {
                    blnRes = daMstrLedger.SaveDetails(boMain);
                    MasterTools.BLL.BLMaster.objErr = MasterTools.DAL.DAMaster.objErr;

                    if (blnRes)
                    {
                        // A fresh opening object replaces any that came in with boMain, so only
                        // the ledger Number, the global YearNumber and the two amounts set below
                        // reach DAMstrLedgerOpening; Number is read as it stands after the save
                        // call.
                        boMain.LedgerOpening = new Accounts.BOL.BOMstrLedgerOpening();
                        boMain.LedgerOpening.LedgerNumber = boMain.Number;
                        boMain.LedgerOpening.YearNumber = BOGlobal.YearNumber;
                        // Only an OpeningType that upper-cases to "CREDIT" puts the balance on the
                        // credit side; any other text goes to debit. Example: "credit" with
                        // balance 1500 gives credit 1500 and debit 0, while "Debit" or any other
                        // text gives debit 1500 and credit 0.
                        if (BLCommon.UnboxString(boMain.OpeningType, 250).ToUpper() == "CREDIT")
                        {
                            boMain.LedgerOpening.DebitAmount = 0;
                            boMain.LedgerOpening.CreditAmount = boMain.OpeningBalance;
                        }
                        else
                        {
                            boMain.LedgerOpening.CreditAmount = 0;
                            boMain.LedgerOpening.DebitAmount = boMain.OpeningBalance;
                        }

                        // The ledger's EditMode is passed along with the opening record, and after
                        // this second call the shared error again comes from DAMaster.
                        blnRes = new DAL.DAMstrLedgerOpening().SaveDetails(boMain.LedgerOpening, boMain.EditMode);
                        MasterTools.BLL.BLMaster.objErr = MasterTools.DAL.DAMaster.objErr;
                    }

                }

                return blnRes;
            }
            catch (Exception ex)
            {
                MasterTools.BLL.BLMaster.objErr.SetError(Convert.ToSByte(-1), "BLMstrLedger : SaveDetails", ex.Message);
                return false;
            }
        }

        public DataTable SearchDetails()
        {
            try
            {
                // Uses the same argument, 0, as ListAccountHeads, so both return the same list.
                return new DAL.DAMstrLedger().ListDetailsTable(0);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public DataTable SearchDetails(int intAccGroup)
        {
            try
            {
                return new DAL.DAMstrLedger().ListDetailsTable(intAccGroup);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Loads the ledger by number, then its opening record through BLMstrLedgerOpening, and
        /// derives OpeningBalance and OpeningType from that record. If either lookup returns null,
        /// the following property access throws and the method returns null with the message
        /// recorded under code -1.
        /// </summary>
        public Accounts.BOL.BOMstrLedger FindDetails(long lngItemNumber)
        {
            Accounts.BOL.BOMstrLedger bo = new Accounts.BOL.BOMstrLedger();
            BLMstrLedgerOpening blOpn = new BLMstrLedgerOpening();
            DAL.DAMstrLedger daMstrLedger = new DAL.DAMstrLedger();

            try
            {
                bo = daMstrLedger.FindDetails(lngItemNumber);
                MasterTools.BLL.BLMaster.objErr = MasterTools.DAL.DAMaster.objErr;
                bo.LedgerOpening = blOpn.FindDetails(bo.Number);
                // The shared error is overwritten here with the opening layer's error, so after a
                // successful return it reflects the opening lookup, not the ledger lookup.
                MasterTools.BLL.BLMaster.objErr = BLMstrLedgerOpening.objErr;

                // A zero credit amount makes the balance a debit; any non-zero credit wins even if
                // a debit is also stored. Example: credit 0 and debit 800 give Debit 800; credit
                // 250 and debit 800 give Credit 250; both zero give Debit 0.
                if (bo.LedgerOpening.CreditAmount ==0)
                {
                    bo.OpeningBalance = bo.LedgerOpening.DebitAmount;
                    bo.OpeningType = "Debit";
                }
                else
                {
                    bo.OpeningBalance = bo.LedgerOpening.CreditAmount;
                    bo.OpeningType = "Credit";
                }

                return bo;
            }
            catch (Exception ex)
            {
                MasterTools.BLL.BLMaster.objErr.SetError(Convert.ToSByte(-1), "BLMstrLedger : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Same steps as the overload above, but the ledger is looked up by its code instead of its
        /// number.
        /// </summary>
        public Accounts.BOL.BOMstrLedger FindDetails(string strLedgerCode)
        {
            Accounts.BOL.BOMstrLedger bo = new Accounts.BOL.BOMstrLedger();
            BLMstrLedgerOpening blOpn = new BLMstrLedgerOpening();
            DAL.DAMstrLedger daMstrLedger = new DAL.DAMstrLedger();

            try
            {
                bo = daMstrLedger.FindDetails(strLedgerCode);
                MasterTools.BLL.BLMaster.objErr = MasterTools.DAL.DAMaster.objErr;
                bo.LedgerOpening = blOpn.FindDetails(bo.Number);
                MasterTools.BLL.BLMaster.objErr = BLMstrLedgerOpening.objErr;

                if (bo.LedgerOpening.CreditAmount == 0)
                {
                    bo.OpeningBalance = bo.LedgerOpening.DebitAmount;
                    bo.OpeningType = "Debit";
                }
                else
                {
                    bo.OpeningBalance = bo.LedgerOpening.CreditAmount;
                    bo.OpeningType = "Credit";
                }

                return bo;
            }
            catch (Exception ex)
            {
                MasterTools.BLL.BLMaster.objErr.SetError(Convert.ToSByte(-1), "BLMstrLedger : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 0 is returned both when the lookup yields 0 and when it throws; only the exception sets
        /// the shared error, which lets callers tell the two apart.
        /// </summary>
        public long FindLedgerNumber(string strLedgerCode)
        {
            long lngNumber = 0;
            DAL.DAMstrLedger daMstrLedger = new DAL.DAMstrLedger();
            try
            {
                lngNumber = daMstrLedger.FindLedgerNumber(strLedgerCode);
                return lngNumber;
            }
            catch (Exception ex)
            {
                MasterTools.BLL.BLMaster.objErr.SetError(Convert.ToSByte(-1), "BLMstrLedger : FindLedgerNumber", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Unlike the surrounding list methods it has no try block, so an exception from the data
        /// layer reaches the caller instead of becoming null.
        /// </summary>
        public DataTable ListLedgerGroups()
        {
            return new DAL.DAMstrLedger().ListLedgerGroups();
        }

        public DataTable ListCashBooks()
        {
            try
            {
                // Each of these list methods passes one fixed code to ListDetailsTable and returns
                // null on any exception without recording an error.
                return new DAL.DAMstrLedger().ListDetailsTable(1);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public DataTable ListBankBooks()
        {
            try
            {
                return new DAL.DAMstrLedger().ListDetailsTable(2);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public DataTable ListAccountBooks()
        {
            try
            {
                return new DAL.DAMstrLedger().ListDetailsTable(4);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public DataTable ListAccountBooksJournal()
        {
            try
            {
                return new DAL.DAMstrLedger().ListDetailsTable(5);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the list from ListDetailsTable(1) with one extra row appended, NumberColumn 2
        /// and NameColumn "-- Credit --"; the table must already have both columns, or the
        /// exception turns the result into null.
        /// </summary>
        public DataTable ListCashCreditBooks()
        {
            DataRow dr;
            DataTable dtCshBk = new DataTable();
            try
            {
                dtCshBk = new DAL.DAMstrLedger().ListDetailsTable(1);
                dr = dtCshBk.NewRow();
                dr["NumberColumn"] = 2;
                dr["NameColumn"] = "-- Credit --";
                dtCshBk.Rows.Add(dr);
                return dtCshBk;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Same as ListCashCreditBooks but built on code 4, the list ListAccountBooks returns, so
        /// the "-- Credit --" row is appended after those entries.
        /// </summary>
        public DataTable ListCashCreditBankBooks()
        {
            DataRow dr;
            DataTable dtCshBk = new DataTable();
            try
            {
                dtCshBk = new DAL.DAMstrLedger().ListDetailsTable(4);
                dr = dtCshBk.NewRow();
                dr["NumberColumn"] = 2;
                dr["NameColumn"] = "-- Credit --";
                dtCshBk.Rows.Add(dr);
                return dtCshBk;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public DataTable ListSubLedgers(long lngMasterLedger)
        {
            try
            {
                // A master ledger of 0 returns null at once, with no database call, the same value
                // an exception gives.
                if (lngMasterLedger == 0)
                    return null;

                return new DAL.DAMstrLedger().ListSubLedgers(lngMasterLedger);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public DataTable ListCustomersLedger()
        {
            try
            {
                return new DAL.DAMstrLedger().ListCustomersLedger();
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public DataTable ListAccountLedgers()
        {
            try
            {
                return new DAL.DAMstrLedger().ListDetailsTable(3);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public DataTable ListAccountHeads()
        {
            try
            {
                return new DAL.DAMstrLedger().ListDetailsTable(0);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public DataTable ListAccountCreditors()
        {
            try
            {
                return new DAL.DAMstrLedger().ListDetailsTable(27);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public DataTable ListAccountSalesman()
        {
            try
            {
                return new DAL.DAMstrLedger().ListDetailsTable(30);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public DataTable ListAccountAgents()
        {
            try
            {
                return new DAL.DAMstrLedger().ListDetailsTable(29);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public DataTable ListAccountVehicles()
        {
            try
            {
                return new DAL.DAMstrLedger().ListDetailsTable(580);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public DataTable ListAccountDrivers()
        {
            try
            {
                return new DAL.DAMstrLedger().ListDetailsTable(44);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public DataTable ListLiabilityLedgers()
        {
            try
            {
                // The liability, asset, trading and other list methods pass 1 to 6 to
                // ListBasicGroupLedgers, one number per method.
                return new DAL.DAMstrLedger().ListBasicGroupLedgers(1);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public DataTable ListAssetLedgers()
        {
            try
            {
                return new DAL.DAMstrLedger().ListBasicGroupLedgers(2);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public DataTable ListTradingExpenses()
        {
            try
            {
                return new DAL.DAMstrLedger().ListBasicGroupLedgers(3);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public DataTable ListTradingIncome()
        {
            try
            {
                return new DAL.DAMstrLedger().ListBasicGroupLedgers(4);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public DataTable ListOtherExpenses()
        {
            try
            {
                return new DAL.DAMstrLedger().ListBasicGroupLedgers(5);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public DataTable ListOtherIncome()
        {
            try
            {
                // Uses the basic group number that follows ListOtherExpenses.
                return new DAL.DAMstrLedger().ListBasicGroupLedgers(6);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public DataTable ListAccountDebtors()
        {
            try
            {
                return new DAL.DAMstrLedger().ListDetailsTable(28);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public DataTable ListAccountOthers(int intAccTypes)
        {
            try
            {
                // Passes the caller's code through unchanged, for lists that have no dedicated
                // method.
                return new DAL.DAMstrLedger().ListDetailsTable(intAccTypes);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public DataTable ListAccountOthers(long[] intAccTypesArray)
        {
            try
            {
                // The array overload of ListDetailsTable takes several codes in a single call.
                return new DAL.DAMstrLedger().ListDetailsTable(intAccTypesArray);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Fills SlNumber with 1, 2, 3 and so on in the order Select() returns the rows; the column
        /// is not added here, so the data layer's table must already contain it. An empty table is
        /// returned unchanged.
        /// </summary>
        public DataTable ListLedgerAddress(long[] intAccTypesArray)
        {
            DataTable dtLedgers = new DataTable();

            int intSlNo = 1;

            try
            {
                dtLedgers = new DAL.DAMstrLedger().ListLedgerAddress(intAccTypesArray);
                // The lambda captures intSlNo and increments it after each assignment, so three
                // rows get 1, 2 and 3.
                dtLedgers.Select().ToList().ForEach(rw =>
                {
                    rw["SlNumber"] = intSlNo++;
                });

                return dtLedgers;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Applies the same numbering as ListLedgerAddress to the table from ListLedgerMalayalam.
        /// </summary>
        public DataTable ListLedgerMalayalam(long[] intAccTypesArray)
        {
            DataTable dtLedgers = new DataTable();

            int intSlNo = 1;

            try
            {
                dtLedgers = new DAL.DAMstrLedger().ListLedgerMalayalam(intAccTypesArray);
                dtLedgers.Select().ToList().ForEach(rw =>
                {
                    rw["SlNumber"] = intSlNo++;
                });

                return dtLedgers;
            }
            catch (Exception ex)
            {
                return null;
            }
        }


        public DataTable ListInvoiceLedgers()
        {
            DataTable dtLedgers = new DataTable();
            // These are the codes that ListAccountCreditors, ListAccountDebtors, ListAccountAgents
            // and ListAccountSalesman each pass alone; here they go together into one
            // ListLedgerAddress call and are numbered as in ListLedgerAddress.
            long[] intAccTypesArray = { 27, 28, 29, 30 };

            int intSlNo = 1;

            try
            {
                dtLedgers = new DAL.DAMstrLedger().ListLedgerAddress(intAccTypesArray);
                dtLedgers.Select().ToList().ForEach(rw =>
                {
                    rw["SlNumber"] = intSlNo++;
                });

                return dtLedgers;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Deletes only when BLMasterValidation.DeleteValidation accepts the ledger, and then by
        /// its Number alone; on rejection the validator's error becomes the shared error and false
        /// is returned.
        /// </summary>
        public bool DeleteDetails(Accounts.BOL.BOMstrLedger boMain)
        {
            bool blnRes = false;
            DAL.DAMstrLedger daMstrLedger = new DAL.DAMstrLedger();
            MasterTools.BLL.BLMasterValidation bLMstrVldn = new MasterTools.BLL.BLMasterValidation();

            try
            {
                if (bLMstrVldn.DeleteValidation(boMain))
                {
                    blnRes = daMstrLedger.DeleteDetails(boMain.Number);
                    MasterTools.BLL.BLMaster.objErr = MasterTools.DAL.DAMaster.objErr;
                }
                else
                {
                    MasterTools.BLL.BLMaster.objErr = MasterTools.BLL.BLMasterValidation.objErr;
                }

                return blnRes;
            }
            catch (Exception ex)
            {
                MasterTools.BLL.BLMaster.objErr.SetError(Convert.ToSByte(-1), "BLMstrLedger : DeleteDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns an empty string on any exception, without recording an error.
        /// </summary>
        public string GetLedgerName(long LedgerNumber)
        {
            try
            {
                return new DAL.DAMstrLedger().GetLedgerName(LedgerNumber);
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// bytValueType goes unchanged to the data layer, which decides which value is returned; an
        /// exception gives an empty string.
        /// </summary>
        public string FindLedgerValue(long LedgerNumber, byte bytValueType)
        {
            try
            {
                return new DAL.DAMstrLedger().FindLedgerValue(LedgerNumber, bytValueType);
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the data layer's BOMaster for the ledger, or null on any exception without
        /// recording an error.
        /// </summary>
        public MasterTools.BOL.BOMaster GetLedgerInfo(long LedgerNumber)
        {
            try
            {
                return new DAL.DAMstrLedger().GetLedgerInfo(LedgerNumber);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// After loading, inserts SlNumber at position 0 and numbers the rows from 1, then inserts
        /// GroupItem at position 0 and sets it to 0 in every row, so the columns start GroupItem,
        /// SlNumber, then the data layer's columns. Example: two rows come back as (0, 1, ...) and
        /// (0, 2, ...).
        /// </summary>
        public DataTable ListGroupedItems(byte bytLising, int intGroupType, long lngGroupElement)
        {
            DataTable dtLedgers = new DataTable();
            DAL.DAMstrLedger daMstrLedger = new DAL.DAMstrLedger();
            int intSlNo = 1;
            try
            {
                dtLedgers = daMstrLedger.ListGroupedItems(bytLising, intGroupType, lngGroupElement);
                // Adding a column whose name already exists in the table throws, and the method
                // then returns null.
                dtLedgers.Columns.Add("SlNumber", typeof(int)).SetOrdinal(0);
                dtLedgers.Select().ToList().ForEach(rw =>
                {
                    rw["SlNumber"] = intSlNo++;
                });
                dtLedgers.Columns.Add("GroupItem", typeof(int)).SetOrdinal(0);
                dtLedgers.Select().ToList().ForEach(rw =>
                {
                    rw["GroupItem"] = 0;
                });
                return dtLedgers;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Checks run in order: no rows, then group type 0, then group element 0, each stopping
        /// with code 1 under the label "SaveItemGrouping" before the database is touched. A null
        /// table throws on Rows and returns false with no error set, and the data layer's result is
        /// returned without copying its error object.
        /// </summary>
        public Boolean SaveLedgerGrouping(int intGroupType, long lngGroupElement, DataTable dtItemNumbers)
        {
            Boolean blnRes = false;
            DAL.DAMstrLedger daMstrLedger = new DAL.DAMstrLedger();

            try
            {
                if (dtItemNumbers.Rows.Count == 0)
                {
                    MasterTools.BLL.BLMaster.objErr.SetError(1, "SaveItemGrouping", "No items selected");
                    return false;
                }

                if (intGroupType == 0)
                {
                    MasterTools.BLL.BLMaster.objErr.SetError(1, "SaveItemGrouping", "No group type selected");
                    return false;
                }

                if (lngGroupElement == 0)
                {
                    MasterTools.BLL.BLMaster.objErr.SetError(1, "SaveItemGrouping", "No group element selected");
                    return false;
                }


                blnRes = daMstrLedger.SaveLedgerGrouping(intGroupType, lngGroupElement, dtItemNumbers);

                return blnRes;
            }
            catch (Exception ex)
            {
                return false;
            }

        }

        /// <summary>
        /// Delegates fully to BLMasterValidation.SaveValidate and copies its static error into the
        /// shared one, so the reason for a rejection can be read from BLMaster.objErr.
        /// </summary>
        bool SaveValidation(Accounts.BOL.BOMstrLedger boMain)
        {
            bool blnRes = false;
            DAL.DAMstrLedger daMstrLedger = new DAL.DAMstrLedger();
            MasterTools.BLL.BLMasterValidation blMstrVali = new MasterTools.BLL.BLMasterValidation();

            try
            {
                blnRes = blMstrVali.SaveValidate(boMain);
                MasterTools.BLL.BLMaster.objErr = MasterTools.BLL.BLMasterValidation.objErr;

                return blnRes;
            }
            catch (Exception ex)
            {
                MasterTools.BLL.BLMaster.objErr.SetError(Convert.ToSByte(-1), "BLMstrLedger : SaveValidation", ex.Message);
                return false;
            }
        }

        public bool MasterDataSynchronize()
        {
            bool blnRes = false;

            DAL.DAMstrLedger daMstrLedger = new DAL.DAMstrLedger();

            try
            {
                // Returns the data layer's result; an exception returns false and records its
                // message under code -1.
                blnRes = daMstrLedger.MasterDataSynchronize();
                return blnRes;

            }
            catch (Exception ex)
            {
                MasterTools.BLL.BLMaster.objErr.SetError(Convert.ToSByte(-1), "MasterDataSynchronize", ex.Message);
                return false;
            }

        }
        
        public bool UpdateDatabaseStructure()
        {
            bool blnRes = false;

            DAL.DAMstrLedger daMstrLedger = new DAL.DAMstrLedger();

            try
            {
                // Same pattern as MasterDataSynchronize: the data layer's result is returned, and
                // an exception records code -1 under this method's label.
                blnRes = daMstrLedger.UpdateDatabaseStructure();
                return blnRes;

            }
            catch (Exception ex)
            {
                MasterTools.BLL.BLMaster.objErr.SetError(Convert.ToSByte(-1), "UpdateDatabaseStructure", ex.Message);
                return false;
            }
        }
    }
}

/*
 * Maintains sales schemes: a header row in MstrSchemeHead with numbered detail rows in
 * MstrSchemeDetails, and looks up the scheme that applies to an item sale. Saving runs the
 * duplicate check first, then writes the header (insert with a fresh key, or update) and replaces
 * the detail rows, all inside one BLDataAccess transaction. Loading reads the header, then the
 * details joined to group names, item names and codes, and base prices, and rebuilds the business
 * object. SQL is built as text, with string values passed through EscapeText and numbers formatted
 * with invariant culture. Errors are kept in objErr, which the class inherits from DAMasterDetails
 * and replaces with the data layer's error after each call.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using MasterTools.DAL;
using MasterTools.BOL;
using DataAccess.BLL;
using System.Data;
using System.Data.SqlClient;
using Inventory.BOL;

namespace Inventory.DAL
{
    /// <summary>
    /// Inherits objErr and NextKeyNumber from DAMasterDetails; the methods here depend on both.
    /// </summary>
    public class DAMstrSchemes : DAMasterDetails
    {
        /// <summary>
        /// Entry point for saving a scheme. It returns false without opening a transaction when
        /// validation fails, and otherwise commits or rolls back through EndTransaction according
        /// to the final flag.
        /// </summary>
        public bool SaveDetails(BOMstrSchemes boMain)
        {
            bool blnFlag = false;
            try
            {
                if (SaveValidation(boMain) == true)
                {
                    // The header and its details share one transaction, so an edit whose details
                    // fail keeps the saved scheme as it was.
                    BLDataAccess.BeginTransaction();
                    if (boMain.EditMode == true)
                    {
                        blnFlag = EditDetails(boMain);
                    }
                    else
                    {
                        blnFlag = InsertDetails(boMain);
                    }
                    //Saving Other Particulars
                    if (blnFlag == true)
                    {
                        // A failed detail save fails the whole save.
                        blnFlag = SaveSchemeDetails(boMain);
                    }
                    BLDataAccess.EndTransaction(blnFlag);
                }
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)errTypes.Error, "DAMstrSchemes : SaveDetails", ex.Message);
                // An exception in any step rolls back the open transaction.
                BLDataAccess.EndTransaction(false);
                return false;
            }
        }
        /// <summary>
        /// Inserts a new scheme header under a key taken from NextKeyNumber and returns the insert
        /// result.
        /// </summary>
        public bool InsertDetails(BOMstrSchemes boMain)
        {
            string strQuery = "";
            bool blnFlag = false;
            try
            {
                boMain.Number = this.NextKeyNumber(boMain);
                // A new scheme's code is always the text of its number, whatever Code held before.
                boMain.Code = boMain.Number.ToString();
                strQuery = "INSERT INTO MstrSchemeHead(SchemeNumber, SchemeName, SchemeStatus, SchemeCode, SchemeRemarks, SchemeApplicable, SchemeOfferBy, MemberScheme, TimeBasedScheme, ValidityDateStart, ValidityDateStop)";
                // Text columns, including the validity dates, go in as quoted strings passed
                // through EscapeText; the byte settings go in as plain numbers.
                strQuery = strQuery + "VALUES (" + boMain.Number + ", '" + EscapeText(boMain.Name) + "', " + boMain.Status + ", '" + EscapeText(boMain.Code) + "', '" + EscapeText(boMain.Remarks) + "', " + boMain.SchemeApplicable + ", " + boMain.SchemeOfferBy + ", " + boMain.MemberScheme + ", " + boMain.TimeBasedScheme + ", '" + EscapeText(boMain.ValidityDateStart) + "', '" + EscapeText(boMain.ValidityDateStop) + "') ";
                blnFlag = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)errTypes.Error, "DAMstrSchemes : InsertDetails", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Rewrites every header column of the scheme identified by Number. Code is written as it
        /// stands in boMain, so an edit keeps the code loaded by FindDetails unless the caller
        /// changes it.
        /// </summary>
        public bool EditDetails(BOMstrSchemes boMain)
        {
            string strQuery = "";
            bool blnFlag = false;
            try
            {
                strQuery = "UPDATE MstrSchemeHead SET SchemeName = '" + EscapeText(boMain.Name) + "', SchemeStatus = " + boMain.Status + ", SchemeCode = '" + EscapeText(boMain.Code) + "', SchemeRemarks = '" + EscapeText(boMain.Remarks) + "', SchemeApplicable = " + boMain.SchemeApplicable + ", SchemeOfferBy = " + boMain.SchemeOfferBy + ", MemberScheme = " + boMain.MemberScheme + ", TimeBasedScheme = " + boMain.TimeBasedScheme + ", ValidityDateStart = '" + EscapeText(boMain.ValidityDateStart) + "', ValidityDateStop = '" + EscapeText(boMain.ValidityDateStop) + "' ";
                strQuery = strQuery + "WHERE (SchemeNumber = " + boMain.Number + ")";
                blnFlag = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)errTypes.Error, "DAMstrSchemes : EditDetails", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Writes the scheme's detail rows. In edit mode the old rows are deleted first, so the
        /// saved set is exactly SchemeDetails.
        /// </summary>
        public bool SaveSchemeDetails(BOMstrSchemes boMain)
        {
            string strQuery = "";
            bool blnFlag = false;
            int i = 0;
            try
            {
                if (boMain.EditMode == true)
                {
                    strQuery = "DELETE FROM MstrSchemeDetails WHERE (SchemeNumber = " + boMain.Number + ")";
                    blnFlag = BLDataAccess.ExecuteNonQuery(strQuery);
                    // A failed delete stops the save, so no rows are written beside the old ones.
                    if (blnFlag == false) { objErr = BLDataAccess.objErr; return false; }
                }

                // With an empty SchemeDetails the loop does nothing, so a new scheme returns false
                // and SaveDetails rolls it back, while an edit returns the delete's true and
                // leaves the scheme with no details.
                for (i = 0; i < boMain.SchemeDetails.Count; i++)
                {
                    strQuery = "INSERT INTO MstrSchemeDetails(SchemeNumber, SerialNumber, ItemGroupNumber, ItemNumberRequisite, ItemQuantityStart, ItemQuantityStop, InvoiceAmountStart, InvoiceAmountStop, ItemNumberOffer, ItemDiscountRate, ItemDiscountPrice, ItemDiscountQuantity, InvoiceDiscountRate, SchemeDescription) ";
                    // SerialNumber is the list position plus one, so rows are numbered 1 to n in
                    // list order; SeekSchemeDetails sorts on it and reads them back in the same
                    // order.
                    strQuery = strQuery + "VALUES (" + boMain.Number + ", " + (i + 1) + ", " + boMain.SchemeDetails[i].ItemGroupNumber + ", " + boMain.SchemeDetails[i].ItemNumberRequisite + ", " + boMain.SchemeDetails[i].ItemQuantityStart.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + boMain.SchemeDetails[i].ItemQuantityStop.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + boMain.SchemeDetails[i].InvoiceAmountStart.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + boMain.SchemeDetails[i].InvoiceAmountStop.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + boMain.SchemeDetails[i].ItemNumberOffer + ", " + boMain.SchemeDetails[i].ItemDiscountRate.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + boMain.SchemeDetails[i].ItemDiscountPrice.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + boMain.SchemeDetails[i].ItemDiscountQuantity.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + boMain.SchemeDetails[i].InvoiceDiscountRate.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", '" + EscapeText(boMain.SchemeDetails[i].SchemeDescription) + "')";
                    // The loop stops at the first failed insert, so that failure is returned.
                    blnFlag = BLDataAccess.ExecuteNonQuery(strQuery);
                    if (blnFlag == false) { break; }
                }
                objErr = BLDataAccess.objErr;
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)errTypes.Error, "DAMstrSchemes : SaveSchemeDetails", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns every scheme as SlNumber, NumberColumn and NameColumn, sorted by name, for a
        /// selection list.
        /// </summary>
        public DataTable SearchDetails()
        {
            long i = 1;
            string strQuery = "";
            DataTable dtbTableSource;
            dtbTableSource = new DataTable();
            try
            {
                strQuery = "SELECT 0 AS SlNumber, SchemeNumber AS NumberColumn, SchemeName AS NameColumn ";
                strQuery = strQuery + "FROM MstrSchemeHead ";
                strQuery = strQuery + "ORDER BY SchemeName ";
                dtbTableSource = BLDataAccess.ExecuteDataQuery(strQuery);
                // The query returns 0 for every SlNumber; here the rows are renumbered 1, 2, 3 in
                // the sorted order, because the post-increment hands out the current value of i
                // before raising it.
                dtbTableSource.Select().ToList().ForEach(rw => rw["SlNumber"] = i++);
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)errTypes.Error, "DAMstrSchemes : ListDetailsTable", ex.Message);
            }

            // After an error, whatever table dtbTableSource holds at that point is returned
            // instead of null.
            return dtbTableSource;
        }
        /// <summary>
        /// Rebuilds a full scheme object from its header and detail rows. EditMode becomes true
        /// only when the header exists, so an object returned with EditMode false means no scheme
        /// has that number.
        /// </summary>
        public BOMstrSchemes FindDetails(long lngKeyNumber)
        {
            BOMstrSchemeDetails boSchemeDetail;
            DataTable dtbTable = new DataTable();
            DataTable dtbTable1 = new DataTable();
            BOMstrSchemes boMain = new BOMstrSchemes();
            try
            {
                // SeekDetails returns null after an error; reading Rows from it then throws, and
                // the catch turns that into a null result.
                dtbTable1 = SeekDetails(lngKeyNumber);
                if (dtbTable1.Rows.Count != 0)
                {
                    boMain.EditMode = true;
                    boMain.Number = BLCommon.UnboxLongInt(dtbTable1.Rows[0]["SchemeNumber"]);
                    boMain.Name = BLCommon.UnboxString(dtbTable1.Rows[0]["SchemeName"], 250);
                    boMain.Status = BLCommon.UnboxByte(dtbTable1.Rows[0]["SchemeStatus"]);
                    boMain.Code = BLCommon.UnboxString(dtbTable1.Rows[0]["SchemeCode"], 250);
                    boMain.Remarks = BLCommon.UnboxString(dtbTable1.Rows[0]["SchemeRemarks"], 250);
                    boMain.SchemeApplicable = BLCommon.UnboxByte(dtbTable1.Rows[0]["SchemeApplicable"]);
                    boMain.SchemeOfferBy = BLCommon.UnboxByte(dtbTable1.Rows[0]["SchemeOfferBy"]);
                    boMain.MemberScheme = BLCommon.UnboxByte(dtbTable1.Rows[0]["MemberScheme"]);
                    boMain.TimeBasedScheme = BLCommon.UnboxByte(dtbTable1.Rows[0]["TimeBasedScheme"]);
                    boMain.ValidityDateStart = BLCommon.UnboxString(dtbTable1.Rows[0]["ValidityDateStart"], 250);
                    boMain.ValidityDateStop = BLCommon.UnboxString(dtbTable1.Rows[0]["ValidityDateStop"], 250);
                    // Details come from the joined query, so each one also carries the group name,
                    // the item names and codes, and the base prices, which SaveSchemeDetails does
                    // not write back.
                    dtbTable = SeekSchemeDetails(lngKeyNumber);
                    if (dtbTable.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtbTable.Rows.Count; i++)
                        {
                            boSchemeDetail = new BOMstrSchemeDetails();
                            boSchemeDetail.ItemGroupNumber = BLCommon.UnboxLongInt(dtbTable.Rows[i]["ItemGroupNumber"]);
                            boSchemeDetail.ItemGroupName = BLCommon.UnboxString(dtbTable.Rows[i]["ItemGroupName"], 250);
                            boSchemeDetail.ItemNumberRequisite = BLCommon.UnboxLongInt(dtbTable.Rows[i]["ItemNumberRequisite"]);
                            boSchemeDetail.ItemNameRequisite = BLCommon.UnboxString(dtbTable.Rows[i]["ItemNameRequisite"], 250);
                            boSchemeDetail.ItemCodeRequisite = BLCommon.UnboxString(dtbTable.Rows[i]["ItemCodeRequisite"], 250);
                            boSchemeDetail.ItemQuantityStart = BLCommon.UnboxDouble(dtbTable.Rows[i]["ItemQuantityStart"]);
                            boSchemeDetail.ItemQuantityStop = BLCommon.UnboxDouble(dtbTable.Rows[i]["ItemQuantityStop"]);
                            boSchemeDetail.InvoiceAmountStart = BLCommon.UnboxDouble(dtbTable.Rows[i]["InvoiceAmountStart"]);
                            boSchemeDetail.InvoiceAmountStop = BLCommon.UnboxDouble(dtbTable.Rows[i]["InvoiceAmountStop"]);
                            boSchemeDetail.ItemNumberOffer = BLCommon.UnboxLongInt(dtbTable.Rows[i]["ItemNumberOffer"]);
                            boSchemeDetail.ItemNameOffer = BLCommon.UnboxString(dtbTable.Rows[i]["ItemNameOffer"], 250);
                            boSchemeDetail.ItemCodeOffer = BLCommon.UnboxString(dtbTable.Rows[i]["ItemCodeOffer"], 250);
                            boSchemeDetail.ItemDiscountRate = BLCommon.UnboxDouble(dtbTable.Rows[i]["ItemDiscountRate"]);
                            boSchemeDetail.ItemDiscountPrice = BLCommon.UnboxDouble(dtbTable.Rows[i]["ItemDiscountPrice"]);
                            boSchemeDetail.ItemDiscountQuantity = BLCommon.UnboxDouble(dtbTable.Rows[i]["ItemDiscountQuantity"]);
                            boSchemeDetail.InvoiceDiscountRate = BLCommon.UnboxDouble(dtbTable.Rows[i]["InvoiceDiscountRate"]);
                            boSchemeDetail.SchemeDescription = BLCommon.UnboxString(dtbTable.Rows[i]["SchemeDescription"], 250);
                            boSchemeDetail.MaxRetailPrice = BLCommon.UnboxDouble(dtbTable.Rows[i]["MaxRetailPrice"]);
                            boSchemeDetail.RetailSalesPrice = BLCommon.UnboxDouble(dtbTable.Rows[i]["RetailSalesPrice"]);
                            boMain.SchemeDetails.Add(boSchemeDetail);
                        }
                    }
                }
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)errTypes.Error, "DAMstrSchemes : FindDetails", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns the header row for one scheme number; a missing scheme gives a table with no
        /// rows, while an error gives null.
        /// </summary>
        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strQuery = "";
            DataTable dtbTable = new DataTable();
            try
            {
                strQuery = "SELECT SchemeNumber, SchemeName, SchemeStatus, SchemeCode, SchemeRemarks, SchemeApplicable, SchemeOfferBy, MemberScheme, TimeBasedScheme, ValidityDateStart, ValidityDateStop ";
                strQuery = strQuery + "FROM MstrSchemeHead ";
                strQuery = strQuery + "WHERE (SchemeNumber = " + lngKeyNumber + ")";
                dtbTable = BLDataAccess.ExecuteDataQuery(strQuery);
                return dtbTable;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)errTypes.Error, "DAMstrSchemes : SeekDetails", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns one scheme's detail rows in SerialNumber order. Every join is LEFT OUTER, so a
        /// detail row stays even when its group or items are 0 or absent, and their names then come
        /// back as NULL.
        /// </summary>
        public DataTable SeekSchemeDetails(long lngKeyNumber)
        {
            string strQuery = "";
            DataTable dtbTable = new DataTable();
            try
            {
                strQuery = "SELECT MstrSchemeDetails.SchemeNumber, MstrSchemeDetails.ItemGroupNumber, MstrItemGroups.ItemGroupName, MstrSchemeDetails.ItemNumberRequisite, ItemRequisite.ItemName AS ItemNameRequisite, ItemRequisite.ItemCode AS ItemCodeRequisite, MstrSchemeDetails.ItemQuantityStart, MstrSchemeDetails.ItemQuantityStop, MstrSchemeDetails.InvoiceAmountStart, MstrSchemeDetails.InvoiceAmountStop, MstrSchemeDetails.ItemNumberOffer, ItemOffer.ItemName AS ItemNameOffer, ItemOffer.ItemCode AS ItemCodeOffer, MstrSchemeDetails.ItemDiscountRate, MstrSchemeDetails.ItemDiscountPrice, MstrSchemeDetails.ItemDiscountQuantity, MstrSchemeDetails.InvoiceDiscountRate, MstrSchemeDetails.SchemeDescription, ItemPriceDetails.MaxRetailPrice, ItemPriceDetails.RetailSalesPrice ";
                // MstrItems is joined twice under the aliases ItemOffer and ItemRequisite, so the
                // requisite item and the offer item each bring their own name and code.
                strQuery = strQuery + "FROM MstrSchemeDetails LEFT OUTER JOIN MstrItemGroups ON MstrSchemeDetails.ItemGroupNumber = MstrItemGroups.ItemGroupNumber LEFT OUTER JOIN MstrItems AS ItemOffer ON MstrSchemeDetails.ItemNumberOffer = ItemOffer.ItemNumber LEFT OUTER JOIN MstrItems AS ItemRequisite ON MstrSchemeDetails.ItemNumberRequisite = ItemRequisite.ItemNumber ";
                // Prices are limited to batch 0 and to the requisite item's basic unit, so
                // MaxRetailPrice and RetailSalesPrice describe the requisite item, not the offer
                // item.
                strQuery = strQuery + "LEFT OUTER JOIN (SELECT ItemNumber, UnitNumber, BatchNumber, RetailSalesPrice, MaxRetailPrice FROM MstrItemPrice WHERE (BatchNumber = 0)) AS ItemPriceDetails ON ItemPriceDetails.ItemNumber = ItemRequisite.ItemNumber AND ItemPriceDetails.UnitNumber = ItemRequisite.UnitNumberBasic ";
                strQuery = strQuery + "WHERE (MstrSchemeDetails.SchemeNumber = " + lngKeyNumber + ") ";
                strQuery = strQuery + "ORDER BY MstrSchemeDetails.SerialNumber";
                dtbTable = BLDataAccess.ExecuteDataQuery(strQuery);
                return dtbTable;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)errTypes.Error, "DAMstrSchemes : SeekDetails", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Deletes a scheme's detail rows first, then its header, and returns the result of the
        /// header delete.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            try
            {
                bool blnFlag;
                string strQuery = "DELETE FROM MstrSchemeDetails WHERE (SchemeNumber = " + lngKeyNumber + ")";
                blnFlag = BLDataAccess.ExecuteNonQuery(strQuery);
                strQuery = "DELETE FROM MstrSchemeHead WHERE (SchemeNumber = " + lngKeyNumber + ")";
                blnFlag = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)errTypes.Error, "DAMstrSchemes : DeleteDetails", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Hands the duplicate check to DAMasterValidation.CheckValuesDuplication and takes on its
        /// error state, so a failed check leaves its message in objErr.
        /// </summary>
        public bool SaveValidation(BOMstrSchemes boMstr)
        {
            DAMasterValidation daVal = new DAMasterValidation();
            bool blnValidationOk = true;
            try
            {
                blnValidationOk = daVal.CheckValuesDuplication(boMstr);
                objErr = daVal.objErr;
                return blnValidationOk;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)errTypes.Error, "DAMstrSchemes : SaveValidation", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Looks for an active scheme that prices the given item for the quantity and date of a
        /// sale, and on a match copies the scheme number, discount rate and discount price into
        /// boScheme.
        /// </summary>
        public bool SearchSchemeItemPrice(BOItemScheme boScheme)
        {
            string strQuery = "";
            bool blnSchemeExist = false;
            DataTable dtbTable = new DataTable();
            char chrDateSeparator = BLDataAccess.DateChar;

            try
            {
                strQuery = "SELECT MstrSchemeHead.SchemeNumber, MstrSchemeDetails.ItemDiscountRate, MstrSchemeDetails.ItemDiscountPrice ";
                strQuery = strQuery + "FROM MstrSchemeHead INNER JOIN MstrSchemeDetails ON MstrSchemeHead.SchemeNumber = MstrSchemeDetails.SchemeNumber ";
                // Only headers whose SchemeStatus, SchemeApplicable and SchemeOfferBy are all 1
                // are considered.
                strQuery = strQuery + "WHERE (MstrSchemeHead.SchemeStatus = 1) AND (MstrSchemeHead.SchemeApplicable = " + 1 + ") AND (MstrSchemeHead.SchemeOfferBy = " + 1 + ") ";
                // A detail matches by its requisite item or by the item's group, and a group
                // number of 0 is excluded so it never pairs two rows that both lack a group.
                strQuery = strQuery + "AND ((MstrSchemeDetails.ItemNumberRequisite = " + boScheme.ItemNumber + ") OR ((MstrSchemeDetails.ItemGroupNumber = " + boScheme.ItemGroupNumber + ") AND (MstrSchemeDetails.ItemGroupNumber <> 0))) ";
                // The quantity range is inclusive at both ends; a detail with a start of 5 and a
                // stop of 10 matches quantities from 5 through 10.
                strQuery = strQuery + "AND (MstrSchemeDetails.ItemQuantityStart <= " + boScheme.ItemQuantity.ToString(System.Globalization.CultureInfo.InvariantCulture) + ") AND (MstrSchemeDetails.ItemQuantityStop >= " + boScheme.ItemQuantity.ToString(System.Globalization.CultureInfo.InvariantCulture) + ") ";
                // The sale date is written as dd/MMM/yyyy with invariant month names and wrapped
                // in BLDataAccess.DateChar as the date delimiter, then compared with both validity
                // dates inclusively.
                strQuery = strQuery + "AND (MstrSchemeHead.ValidityDateStart <= " + chrDateSeparator + boScheme.TransactionDate.ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + chrDateSeparator + ") AND (MstrSchemeHead.ValidityDateStop >= " + chrDateSeparator + boScheme.TransactionDate.ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + chrDateSeparator + ")";
                dtbTable = BLDataAccess.ExecuteDataQuery(strQuery);
                // When several rows match, the first one returned is used, and the query does not
                // fix their order.
                if (dtbTable.Rows.Count > 0)
                {
                    blnSchemeExist = true;
                    boScheme.SchemeNumber = BLCommon.UnboxLongInt(dtbTable.Rows[0]["SchemeNumber"]);
                    boScheme.SchemeDiscount = BLCommon.UnboxDouble(dtbTable.Rows[0]["ItemDiscountRate"]);
                    boScheme.SchemePrice = BLCommon.UnboxDouble(dtbTable.Rows[0]["ItemDiscountPrice"]);
                }

                return blnSchemeExist;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)errTypes.Error, "DAMstrSchemes : SearchSchemeItemPrice", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Makes text fit inside a single-quoted SQL literal: null becomes an empty string, and
        /// each single quote is doubled, so it's becomes it''s.
        /// </summary>
        private static string EscapeText(string strValue)
        {
            if (strValue == null)
            {
                return "";
            }
            return strValue.Replace("'", "''");
        }

    }
}

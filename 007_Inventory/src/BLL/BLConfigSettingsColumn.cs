/*
 * Connects the screens to the DAConfigSettingsColumn data layer for column settings, which are
 * kept per transaction type. It passes save and load requests through to that layer. It copies a
 * table of column settings into the static TransColumnSettings entries. It also picks settings
 * tables or rows that are held on static head objects, keyed by transaction number. SaveDetails
 * and FindDetails replace the shared static objErr with the data layer's error object after each
 * call, so callers look in one place for the outcome. The three Get methods never touch the
 * database: any unlisted transaction number falls back to the Sales settings, and any exception
 * returns null.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using Inventory.DAL;
using Inventory.BOL;

namespace Inventory.BLL
{
    /// <summary>
    /// The instance keeps no fields of its own. Every method works through static state: objErr,
    /// TransColumnSettings and the static head objects. Two instances therefore read and write
    /// exactly the same settings and the same error slot, so creating a new instance resets
    /// nothing.
    /// </summary>
    public class BLConfigSettingsColumn
    {
        /// <summary>
        /// One error object is shared by every instance and every method here. The last call to
        /// finish decides what it holds, and nothing locks it. A caller must read it right after
        /// the call it cares about, before another save, load or assign overwrites it.
        /// </summary>
        public static BOError objErr = new BOError();

        #region SaveDetails
        /// <summary>
        /// Stores a settings table for one transaction type and column kind by handing all three
        /// arguments to a new DAConfigSettingsColumn. It returns that layer's boolean. Afterwards
        /// objErr holds the layer's own error object. When an exception escapes the layer, it
        /// returns false with an error code of -1 instead.
        /// </summary>
        public bool SaveDetails(DataTable dtOptions, int intTransTypeNumber, eInvOptColType eOptType)
        {
            // The result starts as false and only changes to the data layer's answer, so the
            // method never reports success on its own.
            bool blnValue = false;
            // A fresh data-layer object is built for each call. Nothing from an earlier save
            // survives on this side except the static objErr.
            DAConfigSettingsColumn objSavOption = new DAConfigSettingsColumn();

            try
            {
                // No checks are made here. A null or empty table and any transaction number go
                // straight to the data layer, which decides what counts as a failure.
                blnValue = objSavOption.SaveDetails(dtOptions, intTransTypeNumber, eOptType);
                // This must run after the save so that objErr reflects this call and not an
                // earlier one. If it were moved before the call, callers would read a stale error
                // for a save that just ran.
                objErr = DAConfigSettingsColumn.objErr;
                return blnValue;
            }
            catch (Exception objException)
            {
                // Only exceptions thrown out of the data layer reach this point. Failures that the
                // layer reports through its false return arrive without an exception and are
                // described by the objErr copied just above. This path sets -1 on whatever object
                // objErr held when the exception occurred.
                objErr.SetError(-1, "BLConfigSettingsColumn : SaveDetails", objException.Message);
                // Both failure routes return false, so a caller tells them apart only through the
                // code and text left in objErr.
                return false;
            }
        }
        #endregion

        #region FindDetails
        /// <summary>
        /// Loads the settings table for one transaction type and column kind through a new
        /// DAConfigSettingsColumn, then copies that layer's error object into objErr. It returns
        /// the layer's table on success. It returns null, not an empty table, when an exception
        /// escapes, so callers must check for null before reading rows.
        /// </summary>
        public DataTable FindDetails(int intTransTypeNumber, eInvOptColType eOptType)
        {
            // This empty table never reaches a caller. On success it is replaced by the data
            // layer's result, and on an exception the method returns null instead.
            DataTable dtbValue = new DataTable();
            DAConfigSettingsColumn objFindOption = new DAConfigSettingsColumn();

            try
            {
                // Whatever the data layer returns is passed back as is, including null or a table
                // with no rows; this method adds no checks of its own.
                dtbValue = objFindOption.FindDetails(intTransTypeNumber, eOptType);
                // This copies the layer's error object only after the load, for the same ordering
                // reason as in SaveDetails, so objErr describes this read.
                objErr = DAConfigSettingsColumn.objErr;
                return dtbValue;
            }
            catch (Exception objException)
            {
                // An exception from the data layer is recorded here with code -1 and the exception
                // message.
                objErr.SetError(-1, "BLConfigSettingsColumn : FindDetails", objException.Message);
                // A null result means an exception was caught. An empty table means the load ran
                // and found nothing, which callers should handle differently.
                return null;
            }

        }
        #endregion

        #region AssignColumnValues
        /// <summary>
        /// Walks the rows in order and copies each row's caption, width, focus flag and locked flag
        /// into the static TransColumnSettings entry chosen by the row's ColumnNumber. It advances
        /// the progress bar once per row. Header, item and service columns share one switch, so a
        /// single table can mix all three kinds. A row whose number matches no case is skipped, and
        /// a later row with the same number overwrites an earlier one. An exception stops the loop
        /// and leaves the rows already applied in place.
        /// </summary>
        public void AssignColumnValues(DataTable dtOptions, ProgressBar pbrConfig)
        {
            // This counter drives the progress bar. It starts at the bar's current value, so a
            // caller can chain several tables into one bar without resetting it.
            int intCountRecords = 0;

            try
            {
                // This line reads the bar before any row work is done. A null pbrConfig throws
                // here, before any settings change, and the catch below records the failure.
                intCountRecords = pbrConfig.Value;
                // A table with no rows skips the loop, so no setting and no progress value
                // changes. A null table throws on Rows and is recorded in objErr.
                for (int intCurRow = 0; intCurRow < dtOptions.Rows.Count; intCurRow++)
                {
                    // Cases from three different enums share one int switch. C# refuses to compile
                    // duplicate case constants, so the header, item and service enum values must
                    // stay distinct across all three. Adding an enum member whose value clashes
                    // with another group will fail the build.
                    switch (BLCommon.UnboxInteger(dtOptions.Rows[intCurRow]["ColumnNumber"]))
                    {
                        #region Header Controls
                        // Every populated case reads the same four row columns. ValueViewCaption
                        // is passed to UnboxString along with 250. ValueViewWidth goes through
                        // UnboxByte. ValueColumnFocus and ValueColumnLocked each go through
                        // UnboxByte and then CheckStateToBool. A missing column name makes the
                        // DataRow indexer throw, which ends the loop.
                        case (int)enmHeadControlsCol.HSeries:
                            // The caption is read through UnboxString, with 250 as its second
                            // argument, before being stored.
                            TransColumnSettings.HeadSeries.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            // The width is read through UnboxByte, so whatever ViewWidth holds
                            // comes from that helper's byte result, not from the raw cell.
                            TransColumnSettings.HeadSeries.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            // The focus flag is stored as a byte in the row and converted to a
                            // bool by CheckStateToBool before it is assigned.
                            TransColumnSettings.HeadSeries.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            // The locked flag goes through the same byte-to-bool conversion as the
                            // focus flag.
                            TransColumnSettings.HeadSeries.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        // From here on each header case repeats the same four assignments against
                        // a different static entry. Any new property added to these entries has to
                        // be added to every case, or the entries it was left out of keep their old
                        // value.
                        case (int)enmHeadControlsCol.HNumber:
                            TransColumnSettings.HeadNumber.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadNumber.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadNumber.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadNumber.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmHeadControlsCol.HDate:
                            TransColumnSettings.HeadDate.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadDate.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadDate.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadDate.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        // The targets are distinct static properties, so a block copied to a new
                        // case without renaming its target would silently overwrite a different
                        // column's settings.
                        case (int)enmHeadControlsCol.HDebtor:
                            TransColumnSettings.HeadDebtor.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadDebtor.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadDebtor.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadDebtor.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmHeadControlsCol.HCustomer:
                            TransColumnSettings.HeadCustomer.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadCustomer.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadCustomer.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadCustomer.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmHeadControlsCol.HAddress:
                            TransColumnSettings.HeadAddress.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadAddress.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadAddress.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadAddress.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        // Header rows are matched purely by the integer value, so the order of
                        // rows in the table does not matter, except when two rows carry the same
                        // number.
                        case (int)enmHeadControlsCol.HGSTIN:
                            TransColumnSettings.HeadGSTIN.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadGSTIN.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadGSTIN.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadGSTIN.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmHeadControlsCol.HPhone:
                            TransColumnSettings.HeadPhone.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadPhone.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadPhone.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadPhone.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmHeadControlsCol.HPlace:
                            TransColumnSettings.HeadPlace.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadPlace.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadPlace.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadPlace.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmHeadControlsCol.HPrice:
                            TransColumnSettings.HeadPrice.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadPrice.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadPrice.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadPrice.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmHeadControlsCol.HState:
                            TransColumnSettings.HeadState.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadState.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadState.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadState.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmHeadControlsCol.HPayment:
                            TransColumnSettings.HeadPayment.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadPayment.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadPayment.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadPayment.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        // These entries are set only when a matching row is present. Columns with
                        // no row keep whatever values the static entries already had.
                        case (int)enmHeadControlsCol.HDocNumber:
                            TransColumnSettings.HeadDocNumber.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadDocNumber.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadDocNumber.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadDocNumber.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmHeadControlsCol.HDocDate:
                            TransColumnSettings.HeadDocDate.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadDocDate.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadDocDate.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadDocDate.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmHeadControlsCol.HDocAmount:
                            TransColumnSettings.HeadDocAmount.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadDocAmount.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadDocAmount.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadDocAmount.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmHeadControlsCol.HEWayBillNo:
                            TransColumnSettings.HeadEWayBillNo.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadEWayBillNo.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadEWayBillNo.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadEWayBillNo.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmHeadControlsCol.HVehicle:
                            TransColumnSettings.HeadVehicle.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadVehicle.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadVehicle.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadVehicle.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        // A header case assigns its four values one after another, so an exception
                        // from one helper leaves the earlier properties of that same entry already
                        // changed.
                        case (int)enmHeadControlsCol.HDelTerms:
                            TransColumnSettings.HeadDelTerms.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadDelTerms.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadDelTerms.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadDelTerms.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmHeadControlsCol.HDelAddress:
                            TransColumnSettings.HeadDelAddress.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadDelAddress.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadDelAddress.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadDelAddress.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmHeadControlsCol.HMember:
                            TransColumnSettings.HeadMember.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadMember.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadMember.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadMember.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmHeadControlsCol.HSalesman:
                            TransColumnSettings.HeadSalesman.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadSalesman.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadSalesman.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadSalesman.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmHeadControlsCol.HAgent:
                            TransColumnSettings.HeadAgent.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadAgent.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadAgent.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadAgent.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmHeadControlsCol.HIncentive:
                            TransColumnSettings.HeadIncentive.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadIncentive.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadIncentive.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadIncentive.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        // The last row processed for a number wins. A table holding both an old
                        // and a new row for this column ends with the settings from whichever row
                        // comes later.
                        case (int)enmHeadControlsCol.HCommission:
                            TransColumnSettings.HeadCommission.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadCommission.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadCommission.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadCommission.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmHeadControlsCol.HExpense:
                            TransColumnSettings.HeadExpense.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadExpense.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadExpense.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadExpense.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmHeadControlsCol.HOthers:
                            TransColumnSettings.HeadOthers.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadOthers.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadOthers.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadOthers.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmHeadControlsCol.HDiscount:
                            TransColumnSettings.HeadDiscount.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadDiscount.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadDiscount.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadDiscount.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmHeadControlsCol.HSpDiscount:
                            TransColumnSettings.HeadSpDiscount.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadSpDiscount.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadSpDiscount.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadSpDiscount.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmHeadControlsCol.HRoundOff:
                            TransColumnSettings.HeadRoundOff.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadRoundOff.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadRoundOff.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadRoundOff.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        // This is the last header case. The item and service cases below are
                        // reached only through their own enum values cast to int.
                        case (int)enmHeadControlsCol.HTenderCash:
                            TransColumnSettings.HeadTenderCash.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.HeadTenderCash.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.HeadTenderCash.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.HeadTenderCash.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        #endregion
                        #region Item Controls
                        // Item-grid columns begin here and follow the same four-column pattern as
                        // the header cases, writing to item entries of TransColumnSettings.
                        case (int)enmItemControlsCol.ItemSlNumber:
                            TransColumnSettings.ItemSlNumber.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemSlNumber.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemSlNumber.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemSlNumber.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmItemControlsCol.ItemItemCode:
                            TransColumnSettings.ItemItemCode.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemItemCode.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemItemCode.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemItemCode.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmItemControlsCol.ItemItemName:
                            TransColumnSettings.ItemItemName.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemItemName.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemItemName.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemItemName.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        // Item rows may sit in the same table as header rows, because the switch
                        // does not check which group a row was meant for.
                        case (int)enmItemControlsCol.ItemBatchCode:
                            TransColumnSettings.ItemBatchCode.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemBatchCode.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemBatchCode.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemBatchCode.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmItemControlsCol.ItemUnitCode:
                            TransColumnSettings.ItemUnitCode.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemUnitCode.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemUnitCode.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemUnitCode.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmItemControlsCol.ItemHSNCode:
                            TransColumnSettings.ItemHSNCode.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemHSNCode.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemHSNCode.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemHSNCode.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmItemControlsCol.ItemExpiryDate:
                            TransColumnSettings.ItemExpiryDate.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemExpiryDate.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemExpiryDate.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemExpiryDate.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmItemControlsCol.ItemMRPrice:
                            TransColumnSettings.ItemMRPrice.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemMRPrice.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemMRPrice.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemMRPrice.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        // Rows for this column are accepted but change nothing. The progress bar
                        // still advances, and the default case is never reached for this number.
                        case (int)enmItemControlsCol.ItemCase:
                            break;
                        // This column is consumed with no assignment, in the same way as the case
                        // above.
                        case (int)enmItemControlsCol.ItemPieces:
                            break;
                        case (int)enmItemControlsCol.ItemUnitPrice:
                            TransColumnSettings.ItemUnitPrice.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemUnitPrice.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemUnitPrice.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemUnitPrice.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        // Quantity settings follow the same pattern, so any rule about width or
                        // locking comes entirely from the row values and the helper conversions.
                        case (int)enmItemControlsCol.ItemQuantity:
                            TransColumnSettings.ItemQuantity.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemQuantity.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemQuantity.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemQuantity.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        // This column also takes no settings from its row; the switch only keeps
                        // it from counting as an unknown number.
                        case (int)enmItemControlsCol.ItemExtraQuantity:
                            break;
                        // This column is handled the same way: the row is accepted and nothing is
                        // written.
                        case (int)enmItemControlsCol.ItemTradeQuantity:
                            break;
                        case (int)enmItemControlsCol.ItemExtraPrice:
                            TransColumnSettings.ItemExtraPrice.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemExtraPrice.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemExtraPrice.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemExtraPrice.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmItemControlsCol.ItemNetUnitPrice:
                            TransColumnSettings.ItemNetUnitPrice.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemNetUnitPrice.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemNetUnitPrice.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemNetUnitPrice.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmItemControlsCol.ItemGrossAmount:
                            TransColumnSettings.ItemGrossAmount.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemGrossAmount.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemGrossAmount.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemGrossAmount.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmItemControlsCol.ItemDiscRate:
                            TransColumnSettings.ItemDiscRate.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemDiscRate.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemDiscRate.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemDiscRate.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmItemControlsCol.ItemDiscAmount:
                            TransColumnSettings.ItemDiscAmount.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemDiscAmount.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemDiscAmount.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemDiscAmount.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmItemControlsCol.ItemSpDiscRate:
                            TransColumnSettings.ItemSpDiscRate.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemSpDiscRate.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemSpDiscRate.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemSpDiscRate.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmItemControlsCol.ItemSpDiscAmount:
                            TransColumnSettings.ItemSpDiscAmount.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemSpDiscAmount.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemSpDiscAmount.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemSpDiscAmount.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmItemControlsCol.ItemNetAmount:
                            TransColumnSettings.ItemNetAmount.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemNetAmount.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemNetAmount.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemNetAmount.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        // The tax-rate and tax-amount entries from here down are each set from
                        // their own row. A table that carries only the rate row leaves the amount
                        // entry unchanged.
                        case (int)enmItemControlsCol.ItemGSTRate:
                            TransColumnSettings.ItemGSTRate.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemGSTRate.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemGSTRate.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemGSTRate.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmItemControlsCol.ItemGSTAmount:
                            TransColumnSettings.ItemGSTAmount.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemGSTAmount.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemGSTAmount.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemGSTAmount.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmItemControlsCol.ItemCessRate:
                            TransColumnSettings.ItemCessRate.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemCessRate.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemCessRate.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemCessRate.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmItemControlsCol.ItemCessAmount:
                            TransColumnSettings.ItemCessAmount.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemCessAmount.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemCessAmount.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemCessAmount.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmItemControlsCol.ItemKFCRate:
                            TransColumnSettings.ItemKFCRate.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemKFCRate.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemKFCRate.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemKFCRate.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmItemControlsCol.ItemKFCAmount:
                            TransColumnSettings.ItemKFCAmount.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemKFCAmount.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemKFCAmount.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemKFCAmount.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmItemControlsCol.ItemTotalAmount:
                            TransColumnSettings.ItemTotalAmount.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemTotalAmount.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemTotalAmount.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemTotalAmount.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmItemControlsCol.ItemCostAmount:
                            TransColumnSettings.ItemCostAmount.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemCostAmount.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemCostAmount.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemCostAmount.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmItemControlsCol.ItemItemRemarks:
                            TransColumnSettings.ItemItemRemarks.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemItemRemarks.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemItemRemarks.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemItemRemarks.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        // The IGST, CGST and SGST entries each get their own row and case. No case
                        // derives one entry's settings from another's.
                        case (int)enmItemControlsCol.ItemIGSTRate:
                            TransColumnSettings.ItemIGSTRate.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemIGSTRate.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemIGSTRate.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemIGSTRate.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmItemControlsCol.ItemIGSTAmount:
                            TransColumnSettings.ItemIGSTAmount.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemIGSTAmount.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemIGSTAmount.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemIGSTAmount.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmItemControlsCol.ItemCGSTRate:
                            TransColumnSettings.ItemCGSTRate.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemCGSTRate.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemCGSTRate.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemCGSTRate.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmItemControlsCol.ItemCGSTAmount:
                            TransColumnSettings.ItemCGSTAmount.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemCGSTAmount.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemCGSTAmount.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemCGSTAmount.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmItemControlsCol.ItemSGSTRate:
                            TransColumnSettings.ItemSGSTRate.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemSGSTRate.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemSGSTRate.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemSGSTRate.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        // This is the last item case. A number not listed in any of the three
                        // groups falls through the switch without a match.
                        case (int)enmItemControlsCol.ItemSGSTAmount:
                            TransColumnSettings.ItemSGSTAmount.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ItemSGSTAmount.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ItemSGSTAmount.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ItemSGSTAmount.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        #endregion
                        #region Service Controls
                        // Service-grid columns begin here and write to service entries of
                        // TransColumnSettings, using the same four row columns.
                        case (int)enmServeControlsCol.ServeSlNumber:
                            TransColumnSettings.ServeSlNumber.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ServeSlNumber.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ServeSlNumber.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ServeSlNumber.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmServeControlsCol.ServeItemCode:
                            TransColumnSettings.ServeItemCode.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ServeItemCode.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ServeItemCode.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ServeItemCode.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmServeControlsCol.ServeItemName:
                            TransColumnSettings.ServeItemName.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ServeItemName.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ServeItemName.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ServeItemName.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        // The service group has its own code column alongside the item code and
                        // name entries, and each is filled from its own row.
                        case (int)enmServeControlsCol.ServeSACCode:
                            TransColumnSettings.ServeSACCode.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ServeSACCode.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ServeSACCode.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ServeSACCode.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmServeControlsCol.ServeUnitPrice:
                            TransColumnSettings.ServeUnitPrice.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ServeUnitPrice.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ServeUnitPrice.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ServeUnitPrice.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmServeControlsCol.ServeQuantity:
                            TransColumnSettings.ServeQuantity.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ServeQuantity.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ServeQuantity.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ServeQuantity.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmServeControlsCol.ServeGrossAmount:
                            TransColumnSettings.ServeGrossAmount.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ServeGrossAmount.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ServeGrossAmount.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ServeGrossAmount.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmServeControlsCol.ServeDiscRate:
                            TransColumnSettings.ServeDiscRate.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ServeDiscRate.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ServeDiscRate.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ServeDiscRate.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmServeControlsCol.ServeDiscAmount:
                            TransColumnSettings.ServeDiscAmount.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ServeDiscAmount.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ServeDiscAmount.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ServeDiscAmount.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmServeControlsCol.ServeNetAmount:
                            TransColumnSettings.ServeNetAmount.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ServeNetAmount.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ServeNetAmount.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ServeNetAmount.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmServeControlsCol.ServeGSTRate:
                            TransColumnSettings.ServeGSTRate.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ServeGSTRate.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ServeGSTRate.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ServeGSTRate.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        // Service tax entries mirror the item ones but are separate static
                        // properties, so item rows never change service settings.
                        case (int)enmServeControlsCol.ServeGSTAmount:
                            TransColumnSettings.ServeGSTAmount.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ServeGSTAmount.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ServeGSTAmount.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ServeGSTAmount.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmServeControlsCol.ServeCessRate:
                            TransColumnSettings.ServeCessRate.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ServeCessRate.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ServeCessRate.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ServeCessRate.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmServeControlsCol.ServeCessAmount:
                            TransColumnSettings.ServeCessAmount.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ServeCessAmount.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ServeCessAmount.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ServeCessAmount.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmServeControlsCol.ServeTotalAmount:
                            TransColumnSettings.ServeTotalAmount.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ServeTotalAmount.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ServeTotalAmount.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ServeTotalAmount.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmServeControlsCol.ServeCostAmount:
                            TransColumnSettings.ServeCostAmount.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ServeCostAmount.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ServeCostAmount.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ServeCostAmount.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmServeControlsCol.ServeItemRemarks:
                            TransColumnSettings.ServeItemRemarks.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ServeItemRemarks.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ServeItemRemarks.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ServeItemRemarks.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmServeControlsCol.ServeIGSTRate:
                            TransColumnSettings.ServeIGSTRate.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ServeIGSTRate.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ServeIGSTRate.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ServeIGSTRate.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmServeControlsCol.ServeIGSTAmount:
                            TransColumnSettings.ServeIGSTAmount.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ServeIGSTAmount.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ServeIGSTAmount.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ServeIGSTAmount.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmServeControlsCol.ServeCGSTRate:
                            TransColumnSettings.ServeCGSTRate.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ServeCGSTRate.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ServeCGSTRate.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ServeCGSTRate.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmServeControlsCol.ServeCGSTAmount:
                            TransColumnSettings.ServeCGSTAmount.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ServeCGSTAmount.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ServeCGSTAmount.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ServeCGSTAmount.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        case (int)enmServeControlsCol.ServeSGSTRate:
                            TransColumnSettings.ServeSGSTRate.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ServeSGSTRate.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ServeSGSTRate.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ServeSGSTRate.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                        // This is the last case; rows with any other number change nothing except
                        // the progress bar.
                        case (int)enmServeControlsCol.ServeSGSTAmount:
                            TransColumnSettings.ServeSGSTAmount.ViewCaption = BLCommon.UnboxString(dtOptions.Rows[intCurRow]["ValueViewCaption"], 250);
                            TransColumnSettings.ServeSGSTAmount.ViewWidth = BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueViewWidth"]);
                            TransColumnSettings.ServeSGSTAmount.FieldFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnFocus"]));
                            TransColumnSettings.ServeSGSTAmount.FieldLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intCurRow]["ValueColumnLocked"]));
                            break;
                            #endregion
                    }

                    // The post-increment writes the old counter and then adds one. Starting from a
                    // bar value of 5 with three rows, the bar is set to 5, then 6, then 7, and
                    // ends at 7, not 8. The first row therefore never moves the bar. A value above
                    // the bar's Maximum makes ProgressBar throw ArgumentOutOfRangeException, which
                    // stops the loop partway, so the caller needs a Maximum of at least start plus
                    // rows minus one.
                    pbrConfig.Value = intCountRecords++;
                    // Refresh repaints the bar at once, so each step shows while the loop runs on
                    // the calling thread and not only after the method returns.
                    pbrConfig.Refresh();
                }
            }
            catch (Exception objException)
            {
                // Any exception ends the whole loop. Rows before the failing one stay applied, and
                // the current entry may be only partly updated. The failure is recorded on the
                // shared objErr with code -1 and the exception message, and nothing is returned,
                // so objErr is the only signal.
                objErr.SetError(-1, "BLConfigSettingsColumn : FindDetails", objException.Message);
            }

        }
        #endregion

        /// <summary>
        /// Returns the head, or invoice, settings table for a transaction type. The sales-family
        /// types read from BOTransSalesGroupHead, and the purchase, transfer and goods-received
        /// types read from BOTransPurchaseGroupHead. No inventory type has its own case here, so
        /// PhysicalStock, StockAdjust and DamageStock, like any other number, get the Sales table.
        /// Any exception returns null.
        /// </summary>
        public DataTable GetHeadSettingsTable(int intTransTypeNumber)
        {
            // This starting empty table is always replaced in the switch, because the default
            // branch also assigns a value, so callers never receive it.
            DataTable dtbTransGroup = new DataTable();
            try
            {
                // The argument is compared against enmTransType values cast to int. A number
                // outside the listed types is not rejected; the default branch silently returns
                // the Sales table.
                switch (intTransTypeNumber)
                {
                    //Sales
                    case (int)enmTransType.Sales:
                        // The table comes straight from the static property without a copy being
                        // made here. Whether a caller's edits reach the shared settings depends on
                        // what that property returns.
                        dtbTransGroup = BOTransSalesGroupHead.ColumnSettingsSales.SettingsInvoice;
                        break;
                    //Sales Return
                    case (int)enmTransType.SalesReturn:
                        dtbTransGroup = BOTransSalesGroupHead.ColumnSettingsSalesReturn.SettingsInvoice;
                        break;
                    //Sales Order
                    case (int)enmTransType.SalesOrder:
                        dtbTransGroup = BOTransSalesGroupHead.ColumnSettingsSalesOrder.SettingsInvoice;
                        break;
                    //Quotation
                    case (int)enmTransType.Quotation:
                        dtbTransGroup = BOTransSalesGroupHead.ColumnSettingsQuotation.SettingsInvoice;
                        break;
                    //Delivery Note
                    case (int)enmTransType.DeliveryNote:
                        dtbTransGroup = BOTransSalesGroupHead.ColumnSettingsDeliveryNote.SettingsInvoice;
                        break;
                    //Purchase
                    case (int)enmTransType.Purchase:
                        // Purchase-side types from this case down read from
                        // BOTransPurchaseGroupHead. That includes both transfer directions and the
                        // goods-received note.
                        dtbTransGroup = BOTransPurchaseGroupHead.ColumnSettingsPurchase.SettingsInvoice;
                        break;
                    //Purchase Return
                    case (int)enmTransType.PurchaseReturn:
                        dtbTransGroup = BOTransPurchaseGroupHead.ColumnSettingsPurchaseReturn.SettingsInvoice;
                        break;
                    //Purchase Order
                    case (int)enmTransType.PurchaseOrder:
                        dtbTransGroup = BOTransPurchaseGroupHead.ColumnSettingsPurchaseOrder.SettingsInvoice;
                        break;
                    //Transfer Inward
                    case (int)enmTransType.TransferInward:
                        // Both transfer directions are grouped with purchase here, with separate
                        // properties for inward and outward.
                        dtbTransGroup = BOTransPurchaseGroupHead.ColumnSettingsTransferInward.SettingsInvoice;
                        break;
                    //Transfer Outward
                    case (int)enmTransType.TransferOutward:
                        dtbTransGroup = BOTransPurchaseGroupHead.ColumnSettingsTransferOutward.SettingsInvoice;
                        break;
                    //Goods Receive Note
                    case (int)enmTransType.GoodsReceiveNote:
                        dtbTransGroup = BOTransPurchaseGroupHead.ColumnSettingsGoodsReceiveNote.SettingsInvoice;
                        break;
                    // Unlisted numbers, including the inventory types, land here and receive the
                    // Sales invoice settings instead of an error or null.
                    default:
                        dtbTransGroup = BOTransSalesGroupHead.ColumnSettingsSales.SettingsInvoice;
                        break;
                }

                // A null coming from a static property would be returned as null, so callers
                // cannot tell that apart from the catch path below.
                return dtbTransGroup;
            }
            catch (Exception)
            {
                // An exception while reading the static settings is swallowed. Nothing is written
                // to objErr, so null is the only sign of failure.
                return null;
            }
        }

        /// <summary>
        /// Filters a transaction type's detail settings table with a DataTable.Select expression
        /// and returns the matching rows. Unlike GetHeadSettingsTable, this covers the three
        /// inventory types through BOTransInventoryHead as well as the sales and purchase families.
        /// Unlisted numbers use the Sales details. Select returns an empty array when no row
        /// matches, and this method returns null when anything throws, such as a malformed
        /// expression.
        /// </summary>
        public DataRow[] GetSettingsTableRow(int intTransTypeNumber, string strExpression)
        {
            try
            {
                // Each case returns directly, so no fall-through or later assignment can change
                // the table that was chosen.
                switch (intTransTypeNumber)
                {
                    //Physical Stock
                    case (int)enmTransType.PhysicalStock:
                        // The inventory types here and in the next two cases read from
                        // BOTransInventoryHead. Sales types read from BOTransSalesGroupHead and
                        // purchase-side types from BOTransPurchaseGroupHead.
                        return BOTransInventoryHead.ColumnSettingsPhysicalStock.SettingsDetails.Select(strExpression);
                    //Stock Adjust
                    case (int)enmTransType.StockAdjust:
                        return BOTransInventoryHead.ColumnSettingsStockAdjust.SettingsDetails.Select(strExpression);
                    //DamageStock
                    case (int)enmTransType.DamageStock:
                        return BOTransInventoryHead.ColumnSettingsDamageStock.SettingsDetails.Select(strExpression);
                    //Sales
                    case (int)enmTransType.Sales:
                        // strExpression is passed unchanged to DataTable.Select, so it must use
                        // that filter syntax and the column names of this details table. An empty
                        // array means the filter ran and matched nothing.
                        return BOTransSalesGroupHead.ColumnSettingsSales.SettingsDetails.Select(strExpression);
                    //Sales Return
                    case (int)enmTransType.SalesReturn:
                        return BOTransSalesGroupHead.ColumnSettingsSalesReturn.SettingsDetails.Select(strExpression);
                    //Sales Order
                    case (int)enmTransType.SalesOrder:
                        return BOTransSalesGroupHead.ColumnSettingsSalesOrder.SettingsDetails.Select(strExpression);
                    //Quotation
                    case (int)enmTransType.Quotation:
                        return BOTransSalesGroupHead.ColumnSettingsQuotation.SettingsDetails.Select(strExpression);
                    //Delivery Note
                    case (int)enmTransType.DeliveryNote:
                        return BOTransSalesGroupHead.ColumnSettingsDeliveryNote.SettingsDetails.Select(strExpression);
                    //Purchase
                    case (int)enmTransType.Purchase:
                        // Purchase, its return and order, both transfers and the goods-received
                        // note all read from BOTransPurchaseGroupHead.
                        return BOTransPurchaseGroupHead.ColumnSettingsPurchase.SettingsDetails.Select(strExpression);
                    //Purchase Return
                    case (int)enmTransType.PurchaseReturn:
                        return BOTransPurchaseGroupHead.ColumnSettingsPurchaseReturn.SettingsDetails.Select(strExpression);
                    //Purchase Order
                    case (int)enmTransType.PurchaseOrder:
                        return BOTransPurchaseGroupHead.ColumnSettingsPurchaseOrder.SettingsDetails.Select(strExpression);
                    //Transfer Inward
                    case (int)enmTransType.TransferInward:
                        return BOTransPurchaseGroupHead.ColumnSettingsTransferInward.SettingsDetails.Select(strExpression);
                    //Transfer Outward
                    case (int)enmTransType.TransferOutward:
                        return BOTransPurchaseGroupHead.ColumnSettingsTransferOutward.SettingsDetails.Select(strExpression);
                    //Goods Receive Note
                    case (int)enmTransType.GoodsReceiveNote:
                        // The goods-received note has its own details table here. This is
                        // different from GetSettingsTableRowService, where that type falls to the
                        // default.
                        return BOTransPurchaseGroupHead.ColumnSettingsGoodsReceiveNote.SettingsDetails.Select(strExpression);
                    // Any number not listed above is filtered against the Sales details table
                    // instead of being rejected.
                    default:
                        return BOTransSalesGroupHead.ColumnSettingsSales.SettingsDetails.Select(strExpression);
                }
            }
            catch (Exception)
            {
                // A bad filter expression or a missing static table ends up here. The exception is
                // dropped without touching objErr, so callers must treat null as a failure, not as
                // "no rows".
                return null;
            }
        }

        /// <summary>
        /// Does the same type-to-table selection and Select filtering as GetSettingsTableRow, but
        /// against each type's service settings table. It has no GoodsReceiveNote case, so that
        /// type, like any other unlisted number, is filtered against the Sales service table. Any
        /// exception, for example from an invalid expression, returns null; no match returns an
        /// empty array.
        /// </summary>
        public DataRow[] GetSettingsTableRowService(int intTransTypeNumber, string strExpression)
        {
            try
            {
                // The case list here differs from the detail lookup's list only in lacking the
                // goods-received note. A new transaction type has to be added to both methods to
                // get its own tables.
                switch (intTransTypeNumber)
                {
                    //Physical Stock
                    case (int)enmTransType.PhysicalStock:
                        // The three inventory types read their service tables from
                        // BOTransInventoryHead, just as the detail lookup reads their detail
                        // tables from there.
                        return BOTransInventoryHead.ColumnSettingsPhysicalStock.SettingsService.Select(strExpression);
                    //Stock Adjust
                    case (int)enmTransType.StockAdjust:
                        return BOTransInventoryHead.ColumnSettingsStockAdjust.SettingsService.Select(strExpression);
                    //DamageStock
                    case (int)enmTransType.DamageStock:
                        return BOTransInventoryHead.ColumnSettingsDamageStock.SettingsService.Select(strExpression);
                    //Sales
                    case (int)enmTransType.Sales:
                        // Sales-family service tables come from BOTransSalesGroupHead, with one
                        // property per sales type.
                        return BOTransSalesGroupHead.ColumnSettingsSales.SettingsService.Select(strExpression);
                    //Sales Return
                    case (int)enmTransType.SalesReturn:
                        return BOTransSalesGroupHead.ColumnSettingsSalesReturn.SettingsService.Select(strExpression);
                    //Sales Order
                    case (int)enmTransType.SalesOrder:
                        return BOTransSalesGroupHead.ColumnSettingsSalesOrder.SettingsService.Select(strExpression);
                    //Quotation
                    case (int)enmTransType.Quotation:
                        return BOTransSalesGroupHead.ColumnSettingsQuotation.SettingsService.Select(strExpression);
                    //Delivery Note
                    case (int)enmTransType.DeliveryNote:
                        return BOTransSalesGroupHead.ColumnSettingsDeliveryNote.SettingsService.Select(strExpression);
                    //Purchase
                    case (int)enmTransType.Purchase:
                        // Purchase-side service tables, including both transfer directions, come
                        // from BOTransPurchaseGroupHead.
                        return BOTransPurchaseGroupHead.ColumnSettingsPurchase.SettingsService.Select(strExpression);
                    //Purchase Return
                    case (int)enmTransType.PurchaseReturn:
                        return BOTransPurchaseGroupHead.ColumnSettingsPurchaseReturn.SettingsService.Select(strExpression);
                    //Purchase Order
                    case (int)enmTransType.PurchaseOrder:
                        return BOTransPurchaseGroupHead.ColumnSettingsPurchaseOrder.SettingsService.Select(strExpression);
                    //Transfer Inward
                    case (int)enmTransType.TransferInward:
                        return BOTransPurchaseGroupHead.ColumnSettingsTransferInward.SettingsService.Select(strExpression);
                    //Transfer Outward
                    case (int)enmTransType.TransferOutward:
                        return BOTransPurchaseGroupHead.ColumnSettingsTransferOutward.SettingsService.Select(strExpression);
                    // The default catches GoodsReceiveNote as well as any unknown number, so rows
                    // returned for it come from the Sales service settings.
                    default:
                        return BOTransSalesGroupHead.ColumnSettingsSales.SettingsService.Select(strExpression);
                }
            }
            catch (Exception)
            {
                // As in the detail lookup, failures return null without being recorded in objErr.
                // Null here means an exception, and an empty array means no matching rows.
                return null;
            }
        }
    }
}

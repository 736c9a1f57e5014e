/*
 * Names the invoice head fields of the column settings by number, each value taken from
 * eInvColumns, so a stored column number cast to this type gives its field.
 */
namespace Inventory.BOL
{
    /// <summary>
    /// Invoice head fields of the column settings, numbered as eInvColumns (1 to 45).
    /// </summary>
    public enum enmHeadControlsCol : int
    {
        /// <summary>
        /// Members swap the Head prefix of eInvColumns for a single H. Not every head number of
        /// eInvColumns has a member here, and casting an unlisted number still yields a value,
        /// which Enum.IsDefined reports as undefined and ToString prints as the bare number.
        /// </summary>
        HSeries = eInvColumns.HeadSeries,
        HNumber = eInvColumns.HeadNumber,
        HDate = eInvColumns.HeadDate,
        HDebtor = eInvColumns.HeadDebtor,
        HCustomer = eInvColumns.HeadCustomer,
        HAddress = eInvColumns.HeadAddress,
        HGSTIN = eInvColumns.HeadGSTIN,
        HPhone = eInvColumns.HeadPhone,
        HPlace = eInvColumns.HeadPlace,
        HPrice = eInvColumns.HeadPrice,
        HState = eInvColumns.HeadState,
        HPayment = eInvColumns.HeadPayment,
        HDocNumber = eInvColumns.HeadDocNumber,
        HDocDate = eInvColumns.HeadDocDate,
        HDocAmount = eInvColumns.HeadDocAmount,
        HEWayBillNo = eInvColumns.HeadEWayBillNo,
        HVehicle = eInvColumns.HeadVehicle,
        HDelTerms = eInvColumns.HeadDelTerms,
        HDelAddress = eInvColumns.HeadDelAddress,
        HMember = eInvColumns.HeadMember,
        HSalesman = eInvColumns.HeadSalesman,
        HAgent = eInvColumns.HeadAgent,
        HIncentive = eInvColumns.HeadIncentive,
        HCommission = eInvColumns.HeadCommission,
        HExpense = eInvColumns.HeadExpense,
        HOthers = eInvColumns.HeadOthers,
        HDiscount = eInvColumns.HeadDiscount,
        HSpDiscount = eInvColumns.HeadSpDiscount,
        HRoundOff = eInvColumns.HeadRoundOff,
        HTenderCash = eInvColumns.HeadTenderCash
    }
}

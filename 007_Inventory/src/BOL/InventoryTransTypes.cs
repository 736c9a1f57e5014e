namespace AccConfigApps.BOL
{
    /// <summary>
    /// Voucher types the imported account vouchers are written as: receipts (RV) and payments (PV),
    /// numbered as eTransTypes.ReceiptEntry and PaymentEntry.
    /// </summary>
    public enum InventoryTransTypes
    {
        RegularVoucher = 11, Payment = 12
    }
}

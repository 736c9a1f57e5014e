/*
 * Holds the per-transaction settings that the detail calculations read, and wraps the stock-detail
 * data layer for save, search, find and delete. The settings are plain properties, so the type,
 * series, price type, KFC flag and options must be set before rows are edited. After each data
 * call, the called layer's shared error object is copied into objErr. A repeat check flags a row
 * matching an existing row's item, unit and batch.
 */
namespace Inventory.BLL
{
    public partial class BLTransStockDetails : TransTools.BLL.BLTransDetails
    {
        #region Declarations

        public byte TaxCalculation { get; set; }
        public byte TransSeriesType { get; set; }
        public byte TransPriceType { get; set; }
        public bool TransInterState { get; set; }
        public bool TransKFCEnabled { get; set; }
        public bool TransGSTEntered { get; set; }

        /// <summary>
        /// Holds the transaction type code. The calculations branch on it: 107 recomputes cost, and
        /// 102 and 113 take discount rates. The direction properties below classify it.
        /// </summary>
        public int TransTypeNumber { get; set; }
        public int TransSeriesNumber { get; set; }
        public double DocumentAmount { get; set; }

        public byte ItemBatchType { get; set; }
        public double SpecialDiscRate { get; set; }
        public long LedgerNumberDebtor { get; set; }

        /// <summary>
        /// Hold the per-column decimal places, all 0 until SetAmountDecimalPoints fills them from
        /// TransOptions.
        /// </summary>
        private byte DecimalUnitPrice { get; set; }
        private byte DecimalGrossAmount { get; set; }
        private byte DecimalDiscRate { get; set; }
        private byte DecimalDiscAmount { get; set; }
        private byte DecimalNetAmount { get; set; }
        private byte DecimalTaxRate { get; set; }
        private byte DecimalTaxAmount { get; set; }
        private byte DecimalTotalAmount { get; set; }

        public Inventory.BOL.BOInventoryOptions TransOptions { get; set; }

        /// <summary>
        /// True only for transaction types 101, 103, 105 and 120. Every other type, including 0,
        /// reads as not inward.
        /// </summary>
        public bool IsInwardTransaction
        {
            get
            {
                if (TransTypeNumber == 101 || TransTypeNumber == 103
                    || TransTypeNumber == 105 || TransTypeNumber == 120)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True only for types 102, 104, 106 and 112. A type can be neither inward nor outward, as
        /// 107 and 113 are.
        /// </summary>
        public bool IsOutwardTransaction
        {
            get
            {
                if (TransTypeNumber == 102 || TransTypeNumber == 104
                    || TransTypeNumber == 106 || TransTypeNumber == 112)
                {
                    return true;
                }
                return false;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// TransOptions starts as a fresh options object, so option reads do not hit null before
        /// real options are assigned.
        /// </summary>
        public BLTransStockDetails()
        {
            TransOptions = new Inventory.BOL.BOInventoryOptions();
        }

        #endregion

        #region Save

        /// <summary>
        /// Saves all detail rows in one data-layer call after SaveValidation passes, using the
        /// first row as the transaction header. An empty list makes boMain[0] throw, which is
        /// caught and reported as a failed save.
        /// </summary>
        public bool SaveDetails(System.Collections.Generic.List<Inventory.BOL.BOTransStockDetails> boMain)
        {
            bool blnIsSave = false;
            TransTools.BOL.BOTransBasic boTransBasic = new TransTools.BOL.BOTransBasic();
            Inventory.DAL.DATransStockDetails daMain = new Inventory.DAL.DATransStockDetails();

            try
            {
                if (SaveValidation(boMain))
                {
                    // The first row is assigned to a BOTransBasic variable, so that row supplies
                    // the header values passed alongside the list.
                    boTransBasic = boMain[0];
                    blnIsSave = daMain.SaveDetails(boMain, boTransBasic);
                    objErr = Inventory.DAL.DATransStockDetails.objErr;
                }
                return blnIsSave;
            }
            catch (System.Exception exError)
            {
                objErr.SetError((System.SByte)(-1), "BLTransStockDetails : SaveDetails", exError.Message);
                return false;
            }
        }

        #endregion

        #region Search

        /// <summary>
        /// Passes the search criteria to the data layer and returns its table, or null if the call
        /// throws.
        /// </summary>
        public override System.Data.DataTable SearchDetails(TransTools.BOL.BOTransSearch boSearch)
        {
            System.Data.DataTable dtbDetails = new System.Data.DataTable();
            Inventory.DAL.DATransStockDetails daMain = new Inventory.DAL.DATransStockDetails();

            try
            {
                dtbDetails = daMain.SearchDetails(boSearch);
                objErr = Inventory.DAL.DATransStockDetails.objErr;
                return dtbDetails;
            }
            catch (System.Exception exError)
            {
                objErr.SetError((System.SByte)(-1), "BLTransStockDetails : SearchDetails", exError.Message);
                return null;
            }
        }

        /// <summary>
        /// Loads the stored detail rows of one transaction by type and key number, or returns null
        /// if the call throws.
        /// </summary>
        public System.Collections.Generic.List<Inventory.BOL.BOTransStockDetails> FindDetails(
            int /*IN*/    intTransType,
            long /*IN*/   lngKeyNumber)
        {
            System.Collections.Generic.List<Inventory.BOL.BOTransStockDetails> lboStock = new System.Collections.Generic.List<Inventory.BOL.BOTransStockDetails>();
            Inventory.DAL.DATransStockDetails daMain = new Inventory.DAL.DATransStockDetails();

            try
            {
                lboStock = daMain.FindDetails(intTransType, lngKeyNumber);
                objErr = Inventory.DAL.DATransStockDetails.objErr;
                return lboStock;
            }
            catch (System.Exception exError)
            {
                objErr.SetError((System.SByte)(-1), "BLTransStockDetails : FindDetails", exError.Message);
                return null;
            }
        }

        /// <summary>
        /// Loads the detail rows for the transaction described by a header object. The transaction
        /// type defaults to 0.
        /// </summary>
        public System.Collections.Generic.List<Inventory.BOL.BOTransStockDetails> FindDetails(
            TransTools.BOL.BOTransBasic /*IN*/           boHeadBasic,
            byte /*IN*/           bytTransType = (byte)0)
        {
            System.Collections.Generic.List<Inventory.BOL.BOTransStockDetails> lboStock;
            Inventory.DAL.DATransStockDetails daMain = new Inventory.DAL.DATransStockDetails();
            try
            {
                lboStock = (daMain.FindDetails(boHeadBasic, bytTransType));
                this.objErr = Inventory.DAL.DATransStockDetails.objErr;
                return lboStock;
            }
            catch (System.Exception exError)
            {
                objErr.SetError(-1, "BLTransStockDetails : FindDetails", exError.Message);
                return null;
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Deletes a transaction's details only after the delete validation passes, and otherwise
        /// returns false. In both branches the error state is taken from the validation class.
        /// </summary>
        public bool DeleteDetails(TransTools.BOL.BOTransMaster boMain)
        {
            bool blnIsDelete = true;
            Inventory.DAL.DATransStockDetails daMain = new Inventory.DAL.DATransStockDetails();
            TransTools.BLL.BLTransValidation blValidation = new TransTools.BLL.BLTransValidation();

            try
            {
                if (blValidation.DeleteValidation(boMain))
                {
                    blnIsDelete = daMain.DeleteDetails(boMain);
                    objErr = TransTools.BLL.BLTransValidation.objErr;
                }
                else
                {
                    objErr = TransTools.BLL.BLTransValidation.objErr;
                    blnIsDelete = false;
                }
                return blnIsDelete;
            }
            catch (System.Exception exError)
            {
                objErr.SetError((System.SByte)(-1), "BLTransStockDetails : DeleteDetails", exError.Message);
                return false;
            }
        }

        #endregion

        #region Validations

        /// <summary>
        /// Accepts every list, so SaveDetails goes straight to the data layer unless an exception
        /// occurs here.
        /// </summary>
        public bool SaveValidation(System.Collections.Generic.List<Inventory.BOL.BOTransStockDetails> boMain)
        {
            bool blnIsValid = true;

            try
            {
                return blnIsValid;
            }
            catch (System.Exception exError)
            {
                objErr.SetError((System.SByte)(-1), "BLTransStockDetails : SaveValidation", exError.Message);
                return false;
            }
        }

        /// <summary>
        /// When repetition is not allowed, flags boItem if any existing row has the same item, unit
        /// and batch numbers. ValidationNumber becomes 0 with the note Item Repetition, or 2 when
        /// the option asks for a warning. The outcome is carried on boItem, and the method returns
        /// true unless an exception occurs. With repetition allowed, the row is left untouched.
        /// </summary>
        public bool ItemRepeatValidation(System.Collections.Generic.List<Inventory.BOL.BOTransStockDetails> boMain, Inventory.BOL.BOTransStockDetails boItem)
        {
            bool blnIsValid = true;
            int intLoop;

            try
            {
                if (TransOptions.ItemRepeat.Enabled == false)
                {
                    for (intLoop = 0; intLoop < boMain.Count; intLoop++)
                    {
                        if (boMain[intLoop].ItemNumber == boItem.ItemNumber && boMain[intLoop].UnitNumber == boItem.UnitNumber && boMain[intLoop].BatchNumber == boItem.BatchNumber)
                        {
                            boItem.ValidationNumber = 0;
                            boItem.ValidationNote = "Item Repetition";
                            if (TransOptions.ItemRepeat.Warning)
                            {
                                boItem.ValidationNumber = 2;
                            }
                        }
                    }
                }
                return blnIsValid;
            }
            catch (System.Exception exError)
            {
                objErr.SetError((System.SByte)(-1), "BLTransStockDetails : SaveValidation", exError.Message);
                return false;
            }
        }

        #endregion
    }
}

/*
 * Item master records pass between callers and the data layer here. BOMasterListItems carries one
 * item's fields, and BLMasterListItems forwards save and lookup requests to a new
 * DAMasterListItems created for each call. After a forwarded call returns, the wrapper takes over
 * the data layer's error object, so callers read objErr after each call to see what went wrong.
 * Exceptions are recorded as critical errors instead of propagating.
 */
using System;
using BasicTools.BOL;
using BasicTools.BLL;
using BasicTools.DAL;
using Inventory.DAL;
namespace Inventory.EAL
{
    // Client object model
    class EAServerMaster
    {
        public EAServerMaster() { }
    }
    public class BOMasterListItems
    {
        public bool EditMode { get; set; }
        public long ItemNumber { get; set; }
        public string ItemName { get; set; }
        public string ItemCode { get; set; }
        public long ItemEANCode { get; set; }
        public string ItemHSNCode { get; set; }
        public string ItemUnitCode { get; set; }
        public double MaxRetailPrice { get; set; }
        public double GSTRate { get; set; }
        public double CessRate { get; set; }
        public double KFCRate { get; set; }
    }
    //Client Object Wrapper
    public class BLMasterListItems
    {
        /// <summary>
        /// This is replaced by the data layer's error object after each forwarded call completes,
        /// while the validation and exception paths write into whichever object it holds at that
        /// moment.
        /// </summary>
        public BasicTools.BOL.BOError objErr = new BOError();
        public bool SaveDetails(BOMasterListItems boMain)
        {
            bool functionReturnValue = false;
            DAMasterListItems DAMain = new DAMasterListItems();
            try
            {
                functionReturnValue = DAMain.SaveDetails(boMain);
                objErr = DAMain.objErr;
                return functionReturnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorTypes.Critical, "BLMasterListItems : SaveDetails", ex.Message);
                return false;
            }
        }
        public BOMasterListItems FindDetails(long lngKeyNumber)
        {
            BOMasterListItems functionReturnValue = new BOMasterListItems();
            DAMasterListItems DAMain = new DAMasterListItems();
            try
            {
                // A zero key is rejected before the data layer is touched, and the caller gets an
                // empty item rather than null.
                if (lngKeyNumber == 0)
                {
                    objErr.SetError((sbyte)ErrorTypes.Validation, "FindDetails", "Code is blank");
                    return functionReturnValue;
                }
                // Keys with fewer than eight digits are refused: 1234567 has seven and fails,
                // while 12345678 passes.
                if (lngKeyNumber.ToString().Length < 8)
                {
                    objErr.SetError((sbyte)ErrorTypes.Validation, "FindDetails", "Item EAN Code is expected");
                    return functionReturnValue;
                }
                functionReturnValue = DAMain.FindDetails(lngKeyNumber);
                objErr = DAMain.objErr;
                return functionReturnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorTypes.Critical, "BLMasterListItems : FindDetails", ex.Message);
                // Unlike the validation paths, an exception yields null, so callers must handle
                // both an empty item and null.
                return null;
            }
        }
       
    }
}

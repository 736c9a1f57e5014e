/*
 * Passes a GST number to the data-access class to look up the matching customer code, and returns
 * zero if that lookup throws.
 */
using Inventory.DAL;
using System;

namespace Inventory.BLL
{
    public class BLSettingsGSPOnline
    {
        public long CustomerCodeSearch(string strGSTNumber)
        {
            long slcCustomer = 0;
            try
            {
                DASettingsGSPOnline obj_DASettingsGSPOnline = new DASettingsGSPOnline();
                slcCustomer = obj_DASettingsGSPOnline.CustomerCodeSearch(strGSTNumber);
                return slcCustomer;
            }
            catch (Exception ex)
            {
                // Any exception ends up here, so a failed lookup returns the same zero as an
                // unmatched one.
                return 0;
            }
        }
    }
}

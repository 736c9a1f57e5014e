/*
 * Lets the user pick a master entry: rows fetched for the given master definition are shown in a
 * modal search form, and the key that form holds after it closes is returned. A missing or empty
 * result is reported in an information box, and any exception in an error box; all of these yield
 * 0.
 */
using System;
using System.Windows.Forms;
using MasterTools.BOL;
using MasterTools.BLL;
using WinAppTools.UIL;

namespace WinAppTools.BLL
{
    public class BLWinMasterSerach
    {
        public static long SearchMaster(BOMasterBasic boMaster)
        {
            // Stays 0 unless a dialog was shown and its form set a key.
            long _PrimaryKey = 0;
            BLMasterSearch blSearch=new BLMasterSearch();
            frmMasterSearchForm frmSearchWindow=new frmMasterSearchForm();

            try
            {

                frmSearchWindow.SearchTable = blSearch.GetMasterValues(boMaster);

                // A null table and an empty table get different messages; the dialog opens only
                // when at least one row exists.
                if (frmSearchWindow.SearchTable == null)
                {
                    MessageBox.Show("No values found to list", "Find",
                                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (frmSearchWindow.SearchTable.Rows.Count > 0)
                {
                    frmSearchWindow.ShowDialog();
                    // Read only after ShowDialog returns, once the form has closed.
                    _PrimaryKey = frmSearchWindow.PrimaryKeyValue;
                    frmSearchWindow.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                }
                else
                {
                    MessageBox.Show("No master entries found", "Find",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                return _PrimaryKey;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "PopulateCombobox", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }

        }
    }
}

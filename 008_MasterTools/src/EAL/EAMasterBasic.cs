/*
 * Entry points that open master-data screens and lookup popups as modal dialogs and hand back
 * their results. The Create methods pass a master object into the form, wait for ShowDialog to
 * return, then return the form's boMain. The lookup methods fill a search popup with a DataTable
 * from one of three sources: the master object, a BLL class, or a caller's ShowMasterListing
 * delegate. They treat a returned number of zero as no selection; otherwise they store the number
 * on the master object and load the record through FindDetails. Errors are shown in a message box
 * and turned into null or false, and the two static properties simply store a form and a status
 * label for the whole process.
 */
using System;
using System.Windows.Forms;
using MasterTools.UIL;
using MasterTools.BLL;

namespace MasterTools.EAL
{
    public class EAMasterBasic
    {
        /// <summary>
        /// Static backing fields hold one main form and one status label for the process, set by
        /// whoever assigns the properties.
        /// </summary>
        static Form _FrmMain = null;
        static ToolStripLabel _StatusLabel = null;

        public static System.Windows.Forms.Form frmMdiParent
        {
            get { return _FrmMain; }
            set { _FrmMain = value; }
        }

        public static System.Windows.Forms.ToolStripLabel StatusLabel
        {
            get { return _StatusLabel; }
            set { _StatusLabel = value; }
        }

        /// <summary>
        /// Buseness entity middle layer application, basic master application
        /// </summary>
        static public MasterTools.BOL.BOMasterBasic CreateMasterBasic(Form frmParent, MasterTools.BOL.BOMasterBasic boMaster)
        {
            try
            {

                // The form receives the caller's object, and whatever the form holds in boMain
                // after closing is returned, which may be a different instance from the argument.
                frmMasterBasic frmMasterBasic = new MasterTools.UIL.frmMasterBasic(boMaster);

                // ShowDialog blocks until the user closes the form, so boMain is read only after
                // editing ends.
                frmMasterBasic.ShowDialog();

                boMaster = frmMasterBasic.boMain;
                frmMasterBasic.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                return boMaster;
            }
            catch (Exception ex)
            {
                // Any failure, including one in the form's constructor, is shown to the user here
                // and reported as null, so callers must check for null.
                MessageBox.Show(ex.Message, "EAMasterBasic:CreateMasterBasic", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }//End of method CreateMasterBasic

        /// <summary>
        /// This takes a detail object but returns it typed as BOMasterBasic, so callers need a cast
        /// to reach detail members.
        /// </summary>
        static public MasterTools.BOL.BOMasterBasic CreateMasterDetails(Form frmParent, MasterTools.BOL.BOMasterDetail boMaster)
        {
            try
            {

                frmMasterDetails frmMasterBasic = new MasterTools.UIL.frmMasterDetails(boMaster);

                frmMasterBasic.ShowDialog();

                boMaster = frmMasterBasic.boMain;
                frmMasterBasic.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                return boMaster;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EAMasterBasic:CreateMasterBasic", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        static public MasterTools.BOL.BOMasterGroup CreateMasterGroup(Form frmParent, MasterTools.BOL.BOMasterGroup boMaster)
        {
            try
            {

                frmMasterGroup frm_MasterGroup = new MasterTools.UIL.frmMasterGroup(boMaster);

                frm_MasterGroup.ShowDialog();

                boMaster = frm_MasterGroup.boMain;
                frm_MasterGroup.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                return boMaster;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EAMasterBasic:CreateMasterBasic", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        static public bool ListMasterLookup(MasterTools.BOL.BOMasterBasic boMaster)
        {
            int intResult = 0;
            bool blnResult = false;
            BasicTools.UIL.frmSearchPopup dlgSearchPopup;
            MasterTools.BLL.BLMasterBasic blMaster = new BLMasterBasic();

            try
            {
                dlgSearchPopup = new BasicTools.UIL.frmSearchPopup();

                // An empty MasterTableName means the master object supplies its own list through
                // MasterLookup, and the chosen name is copied straight from the popup. Otherwise
                // the list comes from BLMasterBasic and FindDetails reloads the full record.
                if (string.IsNullOrEmpty(boMaster.MasterTableName))
                {
                    dlgSearchPopup.dtDataSearch = boMaster.MasterLookup();
                    dlgSearchPopup.ShowDialog();

                    // Zero from the popup means nothing was chosen, so false is returned and
                    // boMaster is left untouched. Convert.ToInt32 throws on a number outside the
                    // Int32 range, which lands in the catch and yields false.
                    intResult = Convert.ToInt32(dlgSearchPopup.lngMstrNumber);
                    dlgSearchPopup.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                    if (intResult != 0)
                    {
                        blnResult = true;
                        boMaster.Number = intResult;
                        // In this branch success needs no database call: Number and Name come
                        // straight from the popup.
                        boMaster.Name = dlgSearchPopup.strMstrString;
                    }
                }
                else
                {
                    dlgSearchPopup.dtDataSearch = blMaster.SearchDetails(boMaster);
                    dlgSearchPopup.ShowDialog();

                    intResult = Convert.ToInt32(dlgSearchPopup.lngMstrNumber);
                    dlgSearchPopup.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                    if (intResult != 0)
                    {
                        boMaster.Number = intResult;
                        // The result here depends on FindDetails. A chosen number whose record
                        // cannot be loaded returns false even though Number has already been set.
                        blnResult = blMaster.FindDetails(boMaster);
                    }
                }
                return blnResult;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EAMasterBasic:ListMasterLookup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
            }

        }//End of method ListMasterLookup

        static public System.Data.DataTable SearchMasterLookup(MasterTools.BOL.BOMasterBasic boMaster)
        {
            System.Data.DataTable dtMstrSearch = new System.Data.DataTable();
            MasterTools.BLL.BLMasterBasic blMaster = new BLMasterBasic();

            try
            {
                // This only fetches the search table and shows no popup. On failure a message box
                // appears and null is returned.
                dtMstrSearch = blMaster.SearchDetails(boMaster);

                return dtMstrSearch;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EAMasterBasic:ListMasterLookup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            finally
            {
            }

        }//End of method SearchMasterLookup

        /// <summary>
        /// In this detail version the list always comes from BLMasterDetail.SearchDetails, with no
        /// MasterTableName branch.
        /// </summary>
        static public bool ListMasterDetailsLookup(MasterTools.BOL.BOMasterDetail boMaster)
        {
            int intResult = 0;
            bool blnResult = false;
            MasterTools.BLL.BLMasterDetail blMasterDetail = new BLMasterDetail();

            try
            {
                BasicTools.UIL.frmSearchPopup dlgSearchPopup = new BasicTools.UIL.frmSearchPopup();
                dlgSearchPopup.dtDataSearch = blMasterDetail.SearchDetails(boMaster);
                dlgSearchPopup.ShowDialog();

                intResult = Convert.ToInt32(dlgSearchPopup.lngMstrNumber);
                dlgSearchPopup.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                if (intResult != 0)
                {
                    boMaster.Number = intResult;
                    blnResult = blMasterDetail.FindDetails(boMaster);
                }
                return blnResult;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EAMasterBasic:ListMasterLookup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
            }

        }//End of method ListMasterDetailsLookup


        /// <summary>
        /// The caller supplies the listing through the ShowMasterListing delegate. The selected
        /// number stays Int64 here, so no Int32 conversion limits it.
        /// </summary>
        static public bool ListMasterDetailsLookup(MasterTools.BOL.BOMasterDetail boMaster, MasterTools.BLL.ShowMasterListing dlgMasterLising)
        {
            Int64 lngResult = 0;
            bool blnResult = false;
            MasterTools.BLL.BLMasterDetail blMasterDetail = new BLMasterDetail();

            try
            {
                BasicTools.UIL.frmSearchPopup dlgSearchPopup = new BasicTools.UIL.frmSearchPopup();

                // The delegate runs after the popup is created but before it is shown, and an
                // exception inside it reaches the catch below.
                dlgSearchPopup.dtDataSearch = dlgMasterLising();
                dlgSearchPopup.ShowDialog();

                lngResult = dlgSearchPopup.lngMstrNumber;
                dlgSearchPopup.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                if (lngResult != 0)
                {
                    boMaster.Number = lngResult;
                    blnResult = blMasterDetail.FindDetails(boMaster);
                }
                return blnResult;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EAMasterBasic:ListMasterLookup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            { }

        }//End of method ListMasterDetailsLookup

        /// <summary>
        /// This follows the same flow as the delegate overload above but uses the multi-column
        /// search popup for the listing.
        /// </summary>
        static public bool ListMasterDetailsLookupAddress(MasterTools.BOL.BOMasterDetail boMaster, MasterTools.BLL.ShowMasterListing dlgMasterLising)
        {
            Int64 lngResult = 0;
            bool blnResult = false;
            MasterTools.BLL.BLMasterDetail blMasterDetail = new BLMasterDetail();

            try
            {
                BasicTools.UIL.frmSearchMultipleColumn dlgSearchPopup = new BasicTools.UIL.frmSearchMultipleColumn();

                dlgSearchPopup.dtDataSearch = dlgMasterLising();
                dlgSearchPopup.ShowDialog();

                lngResult = dlgSearchPopup.lngMstrNumber;
                dlgSearchPopup.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                if (lngResult != 0)
                {
                    boMaster.Number = lngResult;
                    blnResult = blMasterDetail.FindDetails(boMaster);
                }
                return blnResult;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EAMasterBasic:ListMasterLookup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            { }

        }//End of method ListMasterDetailsLookupAddress
    }
}

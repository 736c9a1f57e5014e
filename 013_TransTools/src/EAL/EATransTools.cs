/*
 * Opens two administrator-only dialogs as modal windows and reports whether the user saved. Each
 * public method checks the global user type, passes the transaction type group to its form, shows
 * it with ShowDialog, then reads the form's SaveData flag and disposes it. Non-administrators get
 * an information message and a false result. Any exception is shown in an error box and also
 * yields false, so callers only need the boolean.
 */
using System;

using System.Windows.Forms;
using System.Threading;

using BasicTools.BOL;
using BasicTools.BLL;
using DataAccess.BLL;

using GeneralTools.BLL;
using GeneralTools.BOL;

using TransTools.UIL;
using TransTools.DAL;

namespace TransTools.EAL
{
    public class EATransTools
    {
        /// <summary>
        /// Held statically, so one main window, status label and progress bar serve every caller in
        /// the process.
        /// </summary>
        public static Form frmMdiParent { get; set; }
        public static ToolStripLabel StatusLabel { get; set; }
        public static ToolStripProgressBar StatusProgress { get; set; }

        #region Advanced Tools

        public static bool SeriesNextNumber(eTransTypeGroup eTypeGroup)
        {
            // Stays false unless an administrator opens the dialog and the dialog reports saved
            // data.
            bool blnDone = false;
            frmSeriesNextNumber objfrm = new frmSeriesNextNumber();
            try
            {
                if (BOGlobal.UserTypeNumber == (int)EnumObjects.eUserType.Administrator)
                {
                    objfrm.TransTypeGroup = eTypeGroup;
                    objfrm.ShowDialog();

                    // ShowDialog blocks until the dialog closes, so SaveData here reflects what
                    // the user did; it is read before Dispose.
                    blnDone = objfrm.SaveData;
                    objfrm.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                }
                else
                {
                    MessageBox.Show("Only Administrator can create or modify Series Number",
                        "Series Number", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                return blnDone;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Series Number", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        public static bool LockTransaction(eTransTypeGroup eTypeGroup)
        {
            bool blnDone = false;
            frmLockTransaction objfrm = new frmLockTransaction();
            try
            {
                // Same gate as SeriesNextNumber: only the Administrator user type may open this
                // form.
                if (BOGlobal.UserTypeNumber == (int)EnumObjects.eUserType.Administrator)
                {
                    objfrm.TransTypeGroup = eTypeGroup;
                    objfrm.ShowDialog();

                    blnDone = objfrm.SaveData;
                    objfrm.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                }
                else
                {
                    MessageBox.Show("Only Administrator can create or modify Series Number",
                        "Series Number", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                return blnDone;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Lock Transaction", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        #endregion
    }
}

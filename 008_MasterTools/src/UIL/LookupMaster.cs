/*
 * Binds the lookup dropdown to a business object and its logic object, filling LookupData from
 * SearchDetails and refetching it when F5 is pressed. One of the SetMasters overloads must run
 * first, because the F5 refresh reuses the boMain and blMain they store and does nothing while
 * boMain is null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MasterTools.UIL
{
    public partial class LookupMaster : LookupDropdown
    {
        #region Constructor

        public LookupMaster()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception err)
            {
                // Errors are shown rather than rethrown, so construction still completes.
                MessageBox.Show(err.Message, "Constructor", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Custom Methods

        public void SetMasters( BOL.BOMasterBasic boMstr, BLL.BLMasterBasic blMstr )
        {
            try
            {
                // The fields are stored before the search, so they stay set even if SearchDetails
                // throws.
                this.boMain = boMstr;
                this.blMain = blMstr;

                this.LookupData = blMstr.SearchDetails( this.boMain );
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "SetMasters", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public void SetMasters( BOL.BOMasterGroup boMstr, BLL.BLMasterBasic blMstr, BOL.BOMasterBasic boGrp, BLL.BLMasterBasic blGrp )
        {
            try
            {
                this.boMain = boMstr;
                this.blMain = blMstr;

                // The same object is kept both as boMain and as boGrpMain; assigning it to boMain
                // compiles because BOMasterGroup converts to BOMasterBasic.
                this.boGrpMain = boMstr;
                this.boGroup = boGrp;

                this.blGroup = blGrp;

                this.LookupData = blMstr.SearchDetails( this.boMain );
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "SetMasters", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public void SetMasters( BOL.BOMasterGroup boMstr, BLL.BLMasterBasic blMstr )
        {
            try
            {
                this.boMain = boMstr;
                this.blMain = blMstr;

                this.LookupData = blMstr.SearchDetails( this.boMain );
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "SetMasters", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Events Methods

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Without a prior SetMasters call, F5 falls through to the base handling.
                if (this.boMain != null)
                    if (keyData == Keys.F5)
                    {
                        //To show balloon tip
                        Point ballonPoint = new Point(10, -40);

                        //To replenish Result Grid
                        this.LookupData = blMain.SearchDetails(this.boMain);

                        // The balloon is placed 40 pixels above the control's top edge and closes
                        // after 2000 milliseconds.
                        tipMain.Show("Master list refreshed successfully", this, ballonPoint, 2000);
                    }
                        
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "ProcessCmdKey", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Every key, including F5, still reaches the base handler, so F5 is not consumed here.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
    }
}

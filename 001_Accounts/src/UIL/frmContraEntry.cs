/*
 * A Windows Forms screen for contra entries, which move an amount from one account book to
 * another. The same BOTransLedgerMain object, boHead, is filled from the controls and handed to
 * BLTransLedgerMain to number, save, find, browse and delete. Clear resets boHead and fetches the
 * next key and transaction number, and every other action returns to it through NewDetails. The
 * credit combo sits beside the "Source Book" label and the debit combo beside "Destination Book".
 * A swap button exchanges the two, and a narration is preset for the cash-to-bank and bank-to-cash
 * pairs.
 */
using System;

using System.Collections.Generic;


using System.Windows.Forms;



namespace Accounts.UIL

{
    public class frmContraEntry : WinForm

    {

        /// <summary>
        /// True only after FindDetails loads a stored transaction, so that SaveDetails sends it as
        /// an edit; Clear sets it back to false.
        /// </summary>
        private bool blnEditMode;

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.Label label2;


        private System.Windows.Forms.Label lblBook;

        private System.Windows.Forms.Label lblHead;

        private System.Windows.Forms.Label label5;

        private System.Windows.Forms.Label label6;

        private UserControls.UIL.MaskedControl mskTransDate;

        private UserControls.UIL.TextControl txtTransNumber;

        private UserControls.UIL.TextControl txtTransAmount;

        private UserControls.UIL.TextControl txtTransNarration;

        private System.Windows.Forms.StatusStrip statusStrip1;

        private System.Windows.Forms.ToolStripStatusLabel tsslLabel;

        private System.Windows.Forms.ToolStripProgressBar tspbStatus;

        private System.Windows.Forms.ToolStripStatusLabel tsslHelp;

        private UserControls.UIL.ComboControl cboDebitBooks;

        private UserControls.UIL.ComboControl cboCreditBooks;

        /// <summary>
        /// Filled by Clear from the user privilege lookup and copied into boHead, so that the
        /// delete, print and browse checks have a value to test.
        /// </summary>
        private string strPrivilegeValue = "";

        /// <summary>
        /// Set only when a save fails, by copying blMain.objErr; FindDetails and BrowseDetails read
        /// it for their message text.
        /// </summary>
        private BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        /// <summary>
        /// Holds the transaction being entered or shown; FindDetails replaces it with the object
        /// the lookup returns.
        /// </summary>
        private Accounts.BOL.BOTransLedgerMain boHead = new Accounts.BOL.BOTransLedgerMain(13);

        private Accounts.BLL.BLTransLedgerMain blMain = new Accounts.BLL.BLTransLedgerMain(13);

        private System.Windows.Forms.Label lblTitle;

        private System.Windows.Forms.Label lblSubTitle;

        private System.Windows.Forms.Button btnSwapLedgers;



        public frmContraEntry()

        {

            InitializeComponent();

        }



        /// <summary>
        /// Errors here are swallowed, so a failure inside FormInitialize shows its own message box
        /// and the load still completes.
        /// </summary>
        private void frmContraEntry_Load(object sender, EventArgs e)

        {

            try

            {

                FormInitialize();

                mskTransDate.Text = BasicTools.BOL.BOGlobal.DateToday.ToString("dd/MM/yyyy");

            }

            catch (Exception)

            {

            }

        }



        /// <summary>
        /// The books must be bound and selected before Clear runs, and the narration is written
        /// after Clear, because Clear empties the narration box.
        /// </summary>
        public void FormInitialize()

        {

            try

            {

                boHead.YearNumber = BasicTools.BOL.BOGlobal.YearNumber;

                boHead.SeriesNumber = 1;



                cboDebitBooks.DataSource = new Accounts.BLL.BLMstrLedger().ListAccountBooks();

                cboCreditBooks.DataSource = new Accounts.BLL.BLMstrLedger().ListAccountBooks();



                // The default pair is 3 as destination and 1 as source; txtTransNarration_Enter
                // treats this pair as a deposit.
                cboDebitBooks.SelectedValue = 3;

                cboCreditBooks.SelectedValue = 1;



                Clear();

                txtTransNarration.Text = "Deposit (" + cboCreditBooks.Text + " to " + cboDebitBooks.Text + ")";

            }

            catch (Exception e)

            {

                MessageBox.Show(e.Message, "From Initialize", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }



        /// <summary>
        /// This call talks to the data layer: NextKeyNumber and NextTransNumber both read boHead,
        /// so YearNumber and SeriesNumber are set first. The privilege value is reloaded on every
        /// clear.
        /// </summary>
        private void Clear()

        {

            try

            {

                blnEditMode = false;

                boHead.EditMode = false;

                txtTransAmount.Text = "";

                txtTransNarration.Text = "";

                boHead.YearNumber = BasicTools.BOL.BOGlobal.YearNumber;

                boHead.SeriesNumber = 1;

                boHead.TransHeadNumber = blMain.NextKeyNumber(boHead);

                txtTransNumber.Text = blMain.NextTransNumber(boHead).ToString();



                strPrivilegeValue = GeneralTools.BLL.BLMstrUserPrivileges.GetPrivilegeValues(21205L);

                boHead.PrivilegeValue = strPrivilegeValue;

            }

            catch (Exception e)

            {

                MessageBox.Show(e.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }



        /// <summary>
        /// Focus depends on the date. If the date still shows today, the source book is next.
        /// Otherwise the date box is focused and only its day (characters 0–1) is selected when the
        /// month matches today's month. When the month differs, the first 5 characters (day and
        /// month) are selected.
        /// </summary>
        public override void NewDetails()

        {

            try

            {

                Clear();

                if (mskTransDate.Text == BasicTools.BOL.BOGlobal.DateToday.ToString("dd/MM/yyyy"))

                {

                    cboCreditBooks.Focus();

                }

                else

                {

                    mskTransDate.Focus();

                    mskTransDate.SelectionStart = 0;

                    // Within the "##/##/####" mask and the dd/MM/yyyy text, Substring(3, 2) is the
                    // month.
                    if (mskTransDate.Text.Substring(3, 2) == BasicTools.BOL.BOGlobal.DateToday.ToString("MM"))

                    {

                        mskTransDate.SelectionLength = 2;

                    }

                    else

                    {

                        mskTransDate.SelectionLength = 5;

                    }

                }

            }

            catch (Exception e)

            {

                MessageBox.Show(e.Message, "New", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }



        /// <summary>
        /// Every header field is rebuilt from the controls before the save. Transaction and
        /// reconcile dates both come from the one date box, and the remarks are passed with a
        /// length argument of 250. On success NewDetails clears the form for the next voucher. On
        /// failure the business layer's error is copied and shown, and the entered values stay on
        /// screen.
        /// </summary>
        public override void SaveDetails()

        {

            Accounts.BOL.BOTransLedgerDetails objBOC = new Accounts.BOL.BOTransLedgerDetails();

            try

            {

                boHead.EditMode = blnEditMode;

                boHead.PrivilegeValue = strPrivilegeValue;

                boHead.YearNumber = BasicTools.BOL.BOGlobal.YearNumber;

                boHead.SeriesNumber = 1;

                boHead.TransactionNumber = BasicTools.BLL.BLCommon.UnboxLongInt(txtTransNumber.Text);

                boHead.TransactionDate = BasicTools.BLL.BLCommon.UnboxDateString(mskTransDate.Text);

                boHead.ReconcileDate = BasicTools.BLL.BLCommon.UnboxDateString(mskTransDate.Text);

                boHead.TransactionAmount = BasicTools.BLL.BLCommon.UnboxDouble(txtTransAmount.Text);

                // LedgerNumberBook comes from the debit (destination) combo, and LedgerNumberHead
                // from the credit (source) combo.
                boHead.LedgerNumberBook = BasicTools.BLL.BLCommon.UnboxLongInt(cboDebitBooks.SelectedValue);

                boHead.LedgerNumberHead = BasicTools.BLL.BLCommon.UnboxLongInt(cboCreditBooks.SelectedValue);

                boHead.TransactionRemarks = BasicTools.BLL.BLCommon.UnboxString(txtTransNarration.Text, 250);



                if (blMain.SaveDetails(boHead))

                {

                    NewDetails();

                }

                else

                {

                    objErr = blMain.objErr;

                    MessageBox.Show(objErr.ErrorMessage, objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                }

            }

            catch (Exception e)

            {

                MessageBox.Show(e.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }



        /// <summary>
        /// A load counts as found only when the lookup returns an object whose EditMode is true. In
        /// that case blnEditMode is copied from it, and the head key is kept in txtTransNumber.Tag.
        /// </summary>
        public override void FindDetails(long lngTransHeadNumber)

        {

            bool blnFlag = false;

            string strErrorMessage = "";

            try

            {

                //Get Transaction Header Information

                boHead = blMain.FindDetails(lngTransHeadNumber);

                if (boHead != null && boHead.EditMode == true) blnFlag = true;



                if (blnFlag == true)

                {

                    //Set User Interface Values

                    blnEditMode = boHead.EditMode;

                    boHead.PrivilegeValue = strPrivilegeValue;



                    txtTransNumber.Tag = boHead.TransHeadNumber.ToString();

                    txtTransNumber.Text = boHead.TransactionNumber.ToString();

                    mskTransDate.Text = boHead.TransactionDate.ToString();

                    cboDebitBooks.SelectedValue = (int)boHead.LedgerNumberBook;    // for Mono, which matches a combo value by type

                    cboCreditBooks.SelectedValue = (int)boHead.LedgerNumberHead;

                    txtTransNarration.Text = boHead.TransactionRemarks;

                    txtTransAmount.Text = boHead.TransactionAmount.ToString();

                }

                else

                {

                    // This message falls back to a fixed text when the form's objErr has no
                    // message.
                    strErrorMessage = objErr.ErrorMessage;

                    if (String.IsNullOrEmpty(strErrorMessage)) strErrorMessage = "Search document not found";

                    MessageBox.Show(strErrorMessage, "Find" + objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // A null lookup result is replaced with a fresh header, so later calls that
                    // read boHead do not fail. A non-null result with EditMode false is kept as
                    // returned. Either way it gets a new key number.
                    if (boHead == null)
                    {
                        boHead = new Accounts.BOL.BOTransLedgerMain(13);
                        boHead.YearNumber = BasicTools.BOL.BOGlobal.YearNumber;
                        boHead.SeriesNumber = 1;
                        boHead.PrivilegeValue = strPrivilegeValue;
                    }

                    boHead.TransHeadNumber = blMain.NextKeyNumber(boHead);

                }

            }

            catch (Exception e)

            {

                MessageBox.Show(e.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }



        /// <summary>
        /// DelConfirmation starts at 0 on every attempt. The Delete privilege is checked before
        /// anything else, and a transaction must have been loaded (EditMode true) before the
        /// prompts appear.
        /// </summary>
        public override void DeleteDetails()

        {

            try

            {

                boHead.DelConfirmation = 0;



                GeneralTools.BLL.BLMstrUserPrivileges objBLP = new GeneralTools.BLL.BLMstrUserPrivileges();

                if (!objBLP.PrivilegeValidation(strPrivilegeValue, BasicTools.BOL.ePrivileges.Delete))

                {

                    MessageBox.Show("No user privileges assigned for this operation", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return;

                }



                if (boHead.EditMode == false)

                {

                    MessageBox.Show("Please select a transaction to delete", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return;

                }



                // Each pass shows the text from DeleteConfirmation. The loop ends only when the
                // user answers No or boHead.DelConfirmation reaches at least 2, so it depends on
                // DeleteConfirmation raising that counter.
                do

                {

                    if (MessageBox.Show(blMain.DeleteConfirmation(boHead).ToString(), "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)

                    {

                        return;

                    }

                } while (boHead.DelConfirmation < 2);



                // The delete runs only at exactly 2; afterwards NewDetails resets the form. A
                // failed delete leaves the form unchanged, with no message.
                if (boHead.DelConfirmation == 2)

                {

                    if (blMain.DeleteDetails(boHead))

                    {

                        NewDetails();

                    }

                }

            }

            catch (Exception e)

            {

                MessageBox.Show(e.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }



        /// <summary>
        /// Only the Print privilege check is performed here; a refusal shows the error held by
        /// MasterTools.BLL.BLMaster.objErr.
        /// </summary>
        public override void PrintDetails(bool Preview)

        {

            bool blnPrivilege = false;

            try

            {

                blnPrivilege = blMain.PrivilegeValidation(strPrivilegeValue, BasicTools.BOL.ePrivileges.Print);

                if (blnPrivilege == false)

                {

                    MessageBox.Show(MasterTools.BLL.BLMaster.objErr.ErrorMessage, MasterTools.BLL.BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return;

                }

            }

            catch (Exception)

            {

            }

        }



        /// <summary>
        /// With the View privilege, BrowseNextNumber returns the neighbouring key in the direction
        /// given by blnNext. A positive key clears the form and then loads that transaction, so
        /// nothing from the previous entry carries over if the load fails. Zero or less shows a
        /// message and leaves the form as it is.
        /// </summary>
        public override void BrowseDetails(bool blnNext)

        {

            long lngNextNumber = 0;

            bool blnPrivilege = false;

            try

            {

                blnPrivilege = blMain.PrivilegeValidation(boHead.PrivilegeValue, BasicTools.BOL.ePrivileges.View);

                if (blnPrivilege == true)

                {

                    lngNextNumber = blMain.BrowseNextNumber(boHead, blnNext);

                    if (lngNextNumber > 0)

                    {

                        Clear();

                        FindDetails(lngNextNumber);

                    }

                    else

                    {

                        lngNextNumber = 0;

                        MessageBox.Show("This is the first document", "Find" + objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }

                }

                else

                {

                    MessageBox.Show(blMain.objErr.ErrorMessage, blMain.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return;

                }

            }

            catch (Exception e)

            {

                MessageBox.Show(e.Message, "Browse", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }



        private void txtTransNarration_KeyPress(object sender, KeyPressEventArgs e)

        {

            try

            {

                // Enter in the narration box offers to save; the prompt defaults to No, so
                // pressing Enter twice does not save.
                if (e.KeyChar == '\r')

                {

                    // Ask to save

                    if (MessageBox.Show("Do you want to save this voucher", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)

                    {

                        SaveDetails();

                    }

                }

            }

            catch (Exception)

            {

            }

        }



        /// <summary>
        /// A preset narration is written only for source 1 with destination 3, or source 3 with
        /// destination 1; any other pair keeps the current text. The int casts throw if a combo has
        /// no selection, and that error is swallowed.
        /// </summary>
        private void txtTransNarration_Enter(object sender, EventArgs e)

        {

            try

            {

                // Set Narration Text

                if ((int)cboCreditBooks.SelectedValue == 1 && (int)cboDebitBooks.SelectedValue == 3)

                {

                    txtTransNarration.Text = "Deposit (Cash to Bank)";

                }

                else if ((int)cboCreditBooks.SelectedValue == 3 && (int)cboDebitBooks.SelectedValue == 1)

                {

                    txtTransNarration.Text = "Withdrawal (Bank to Cash)";

                }

            }

            catch (Exception)

            {

            }

        }



        /// <summary>
        /// The source value is held as a long before it is overwritten, and it is then given to the
        /// destination combo.
        /// </summary>
        private void btnSwapLedgers_Click(object sender, EventArgs e)

        {

            long lngLedgerNumberHead = 0;

            try

            {

                lngLedgerNumberHead = BasicTools.BLL.BLCommon.UnboxLongInt(cboCreditBooks.SelectedValue);

                cboCreditBooks.SelectedValue = cboDebitBooks.SelectedValue;

                cboDebitBooks.SelectedValue = lngLedgerNumberHead;

            }

            catch (Exception)

            {

            }

        }



        /// <summary>
        /// Releases the designer's component container, then lets the base form dispose the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)

        {

            if (disposing && (components != null))

            {

                components.Dispose();

            }

            base.Dispose(disposing);

        }



        /// <summary>
        /// Builds the layout and wires up the event handlers. Load, the narration box's Enter and
        /// KeyPress, and the swap button's Click are the only events handled. The date box uses a
        /// "##/##/####" mask, which matches the dd/MM/yyyy text the code writes and parses. The
        /// transaction number box is read-only, so its value always comes from NextTransNumber or a
        /// loaded transaction.
        /// </summary>
        private void InitializeComponent()

        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmContraEntry));

            this.label1 = new System.Windows.Forms.Label();

            this.label2 = new System.Windows.Forms.Label();

            this.lblBook = new System.Windows.Forms.Label();

            this.lblHead = new System.Windows.Forms.Label();

            this.label5 = new System.Windows.Forms.Label();

            this.label6 = new System.Windows.Forms.Label();

            this.statusStrip1 = new System.Windows.Forms.StatusStrip();

            this.tsslLabel = new System.Windows.Forms.ToolStripStatusLabel();

            this.tsslHelp = new System.Windows.Forms.ToolStripStatusLabel();

            this.tspbStatus = new System.Windows.Forms.ToolStripProgressBar();

            this.cboCreditBooks = new UserControls.UIL.ComboControl();

            this.cboDebitBooks = new UserControls.UIL.ComboControl();

            this.txtTransNarration = new UserControls.UIL.TextControl();

            this.mskTransDate = new UserControls.UIL.MaskedControl();

            this.txtTransAmount = new UserControls.UIL.TextControl();

            this.txtTransNumber = new UserControls.UIL.TextControl();

            this.lblTitle = new System.Windows.Forms.Label();

            this.lblSubTitle = new System.Windows.Forms.Label();

            this.btnSwapLedgers = new System.Windows.Forms.Button();

            this.statusStrip1.SuspendLayout();

            this.SuspendLayout();

            // 

            // label1

            // 

            this.label1.AutoSize = true;

            this.label1.Location = new System.Drawing.Point(30, 94);

            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);

            this.label1.Name = "label1";

            this.label1.Size = new System.Drawing.Size(60, 19);

            this.label1.TabIndex = 1;

            this.label1.Text = "Number";

            // 

            // label2

            // 

            this.label2.AutoSize = true;

            this.label2.Location = new System.Drawing.Point(30, 144);

            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);

            this.label2.Name = "label2";

            this.label2.Size = new System.Drawing.Size(40, 19);

            this.label2.TabIndex = 3;

            this.label2.Text = "Date";

            // 

            // lblBook

            // 

            this.lblBook.AutoSize = true;

            this.lblBook.Location = new System.Drawing.Point(30, 194);

            this.lblBook.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);

            this.lblBook.Name = "lblBook";

            this.lblBook.Size = new System.Drawing.Size(88, 19);

            this.lblBook.TabIndex = 5;

            this.lblBook.Text = "Source Book";

            // 

            // lblHead

            // 

            this.lblHead.AutoSize = true;

            this.lblHead.Location = new System.Drawing.Point(30, 244);

            this.lblHead.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);

            this.lblHead.Name = "lblHead";

            this.lblHead.Size = new System.Drawing.Size(120, 19);

            this.lblHead.TabIndex = 7;

            this.lblHead.Text = "Destination Book";

            // 

            // label5

            // 

            this.label5.AutoSize = true;

            this.label5.Location = new System.Drawing.Point(30, 294);

            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);

            this.label5.Name = "label5";

            this.label5.Size = new System.Drawing.Size(59, 19);

            this.label5.TabIndex = 9;

            this.label5.Text = "Amount";

            // 

            // label6

            // 

            this.label6.AutoSize = true;

            this.label6.Location = new System.Drawing.Point(30, 344);

            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);

            this.label6.Name = "label6";

            this.label6.Size = new System.Drawing.Size(70, 19);

            this.label6.TabIndex = 11;

            this.label6.Text = "Narration";

            // 

            // statusStrip1

            // 

            this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;

            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {

            this.tsslLabel,

            this.tsslHelp,

            this.tspbStatus});

            this.statusStrip1.Location = new System.Drawing.Point(0, 408);

            this.statusStrip1.Name = "statusStrip1";

            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 12, 0);

            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;

            this.statusStrip1.Size = new System.Drawing.Size(634, 23);

            this.statusStrip1.TabIndex = 13;

            this.statusStrip1.Text = "statusStrip1";

            // 

            // tsslLabel

            // 

            this.tsslLabel.AutoSize = false;

            this.tsslLabel.Name = "tsslLabel";

            this.tsslLabel.Size = new System.Drawing.Size(300, 18);

            this.tsslLabel.Text = "Ready";

            this.tsslLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 

            // tsslHelp

            // 

            this.tsslHelp.AutoSize = false;

            this.tsslHelp.Name = "tsslHelp";

            this.tsslHelp.Size = new System.Drawing.Size(150, 18);

            this.tsslHelp.Text = "Press F1 for help";

            this.tsslHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 

            // tspbStatus

            // 

            this.tspbStatus.Name = "tspbStatus";

            this.tspbStatus.Size = new System.Drawing.Size(71, 17);

            // 

            // cboCreditBooks

            // 

            this.cboCreditBooks.DisplayMember = "NameColumn";

            this.cboCreditBooks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

            this.cboCreditBooks.EscapeDeselect = false;

            this.cboCreditBooks.FormattingEnabled = true;

            this.cboCreditBooks.Location = new System.Drawing.Point(160, 190);

            this.cboCreditBooks.Name = "cboCreditBooks";

            this.cboCreditBooks.Size = new System.Drawing.Size(380, 27);

            this.cboCreditBooks.TabIndex = 6;

            this.cboCreditBooks.ToolTipText = null;

            this.cboCreditBooks.ValueMember = "NumberColumn";

            // 

            // cboDebitBooks

            // 

            this.cboDebitBooks.DisplayMember = "NameColumn";

            this.cboDebitBooks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

            this.cboDebitBooks.EscapeDeselect = false;

            this.cboDebitBooks.FormattingEnabled = true;

            this.cboDebitBooks.Location = new System.Drawing.Point(160, 240);

            this.cboDebitBooks.Name = "cboDebitBooks";

            this.cboDebitBooks.Size = new System.Drawing.Size(380, 27);

            this.cboDebitBooks.TabIndex = 8;

            this.cboDebitBooks.ToolTipText = null;

            this.cboDebitBooks.ValueMember = "NumberColumn";

            // 

            // txtTransNarration

            // 

            this.txtTransNarration.HelpText = null;

            this.txtTransNarration.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;

            this.txtTransNarration.Location = new System.Drawing.Point(160, 340);

            this.txtTransNarration.Name = "txtTransNarration";

            this.txtTransNarration.RupeeFormat = false;

            this.txtTransNarration.Size = new System.Drawing.Size(380, 27);

            this.txtTransNarration.StatusLabel = null;

            this.txtTransNarration.TabIndex = 12;

            this.txtTransNarration.TextEdited = false;

            this.txtTransNarration.ToolTipText = null;

            this.txtTransNarration.ValidationText = null;

            this.txtTransNarration.ValidationTitle = null;

            this.txtTransNarration.Enter += new System.EventHandler(this.txtTransNarration_Enter);

            this.txtTransNarration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTransNarration_KeyPress);

            // 

            // mskTransDate

            // 

            this.mskTransDate.Location = new System.Drawing.Point(160, 140);

            this.mskTransDate.Mask = "##/##/####";

            this.mskTransDate.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);

            this.mskTransDate.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);

            this.mskTransDate.Name = "mskTransDate";

            this.mskTransDate.Size = new System.Drawing.Size(160, 27);

            this.mskTransDate.TabIndex = 4;

            this.mskTransDate.TextEdited = false;

            this.mskTransDate.ValidatingType = typeof(System.DateTime);

            this.mskTransDate.ValidationError = false;

            this.mskTransDate.ValidationText = null;

            // 

            // txtTransAmount

            // 

            this.txtTransAmount.HelpText = null;

            this.txtTransAmount.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;

            this.txtTransAmount.Location = new System.Drawing.Point(160, 290);

            this.txtTransAmount.Name = "txtTransAmount";

            this.txtTransAmount.RupeeFormat = false;

            this.txtTransAmount.Size = new System.Drawing.Size(160, 27);

            this.txtTransAmount.StatusLabel = null;

            this.txtTransAmount.TabIndex = 10;

            this.txtTransAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.txtTransAmount.TextEdited = false;

            this.txtTransAmount.ToolTipText = null;

            this.txtTransAmount.ValidationText = null;

            this.txtTransAmount.ValidationTitle = null;

            // 

            // txtTransNumber

            // 

            this.txtTransNumber.HelpText = null;

            this.txtTransNumber.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;

            this.txtTransNumber.Location = new System.Drawing.Point(160, 90);

            this.txtTransNumber.Name = "txtTransNumber";

            this.txtTransNumber.ReadOnly = true;

            this.txtTransNumber.RupeeFormat = false;

            this.txtTransNumber.Size = new System.Drawing.Size(160, 27);

            this.txtTransNumber.StatusLabel = null;

            this.txtTransNumber.TabIndex = 2;

            this.txtTransNumber.TextEdited = false;

            this.txtTransNumber.ToolTipText = null;

            this.txtTransNumber.ValidationText = null;

            this.txtTransNumber.ValidationTitle = null;

            // 

            // lblTitle

            // 

            this.lblTitle.BackColor = System.Drawing.SystemColors.ButtonHighlight;

            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;

            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;

            this.lblTitle.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.lblTitle.Location = new System.Drawing.Point(0, 0);

            this.lblTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);

            this.lblTitle.Name = "lblTitle";

            this.lblTitle.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);

            this.lblTitle.Size = new System.Drawing.Size(634, 61);

            this.lblTitle.TabIndex = 30;

            this.lblTitle.Text = "ACCOUNTS CONTRA ENTRY";

            // 

            // lblSubTitle

            // 

            this.lblSubTitle.AutoSize = true;

            this.lblSubTitle.BackColor = System.Drawing.SystemColors.ButtonHighlight;

            this.lblSubTitle.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.lblSubTitle.Location = new System.Drawing.Point(12, 35);

            this.lblSubTitle.Name = "lblSubTitle";

            this.lblSubTitle.Size = new System.Drawing.Size(249, 15);

            this.lblSubTitle.TabIndex = 31;

            this.lblSubTitle.Text = "(Accounts Book to Account Book Transaction";

            // 

            // btnSwapLedgers

            // 

            this.btnSwapLedgers.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.btnSwapLedgers.Image = ((System.Drawing.Image)(resources.GetObject("btnSwapLedgers.Image")));

            this.btnSwapLedgers.Location = new System.Drawing.Point(560, 190);

            this.btnSwapLedgers.Name = "btnSwapLedgers";

            this.btnSwapLedgers.Size = new System.Drawing.Size(60, 77);

            this.btnSwapLedgers.TabIndex = 14;

            this.btnSwapLedgers.TabStop = false;

            this.btnSwapLedgers.Text = "Swap\r\nLedgers";

            this.btnSwapLedgers.TextAlign = System.Drawing.ContentAlignment.BottomCenter;

            this.btnSwapLedgers.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;

            this.btnSwapLedgers.UseVisualStyleBackColor = true;

            this.btnSwapLedgers.Click += new System.EventHandler(this.btnSwapLedgers_Click);

            // 

            // frmContraEntry

            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.ClientSize = new System.Drawing.Size(634, 431);

            this.Controls.Add(this.btnSwapLedgers);

            this.Controls.Add(this.lblSubTitle);

            this.Controls.Add(this.lblTitle);

            this.Controls.Add(this.cboCreditBooks);

            this.Controls.Add(this.cboDebitBooks);

            this.Controls.Add(this.statusStrip1);

            this.Controls.Add(this.txtTransNarration);

            this.Controls.Add(this.mskTransDate);

            this.Controls.Add(this.txtTransAmount);

            this.Controls.Add(this.txtTransNumber);

            this.Controls.Add(this.lblHead);

            this.Controls.Add(this.label6);

            this.Controls.Add(this.lblBook);

            this.Controls.Add(this.label5);

            this.Controls.Add(this.label2);

            this.Controls.Add(this.label1);

            this.Font = new System.Drawing.Font("Calibri", 12F);

            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;

            this.Margin = new System.Windows.Forms.Padding(4);

            this.MaximizeBox = false;

            this.MinimizeBox = false;

            this.Name = "frmContraEntry";

            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

            this.Text = "Contra Entry";

            this.Load += new System.EventHandler(this.frmContraEntry_Load);

            this.statusStrip1.ResumeLayout(false);

            this.statusStrip1.PerformLayout();

            this.ResumeLayout(false);

            this.PerformLayout();



        }

    }

}

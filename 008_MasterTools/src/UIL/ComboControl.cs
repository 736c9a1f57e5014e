/*
 * A ComboBox for master lookup lists, bound by its designer to NameColumn for display and
 * NumberColumn for value. Enter moves focus onward and quote characters become backticks. Escape
 * and Delete can clear the selection, F5 reloads the list and F10 creates a new master entry and
 * then reloads it. Both operations take MasterBasic before MasterGroup; if neither is set, a
 * tooltip is shown instead, and errors appear in a message box.
 */
using BasicTools.BLL;
using MasterTools.BLL;
using MasterTools.BOL;
using MasterTools.EAL;
using System;
using System.Windows.Forms;

namespace MasterTools.UIL
{
    public partial class ComboControl : ComboBox
    {
        public ComboControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When true, both Escape and Delete clear the selection by setting SelectedIndex to -1.
        /// </summary>
        public bool EscapeDeselect { get; set; }

        public BOMasterBasic MasterBasic { get; set; }

        public BOMasterGroup MasterGroup { get; set; }

        public ToolTip ToolTipText { get; set; }

        /// <summary>
        /// When set, CreateMasterBasic calls this delegate for the new entry instead of opening the
        /// EAMasterBasic dialog, and MasterBasic and MasterGroup are not checked.
        /// </summary>
        public CreateMasterEntry dlgMstrCreate;

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            try
            {
                // Character 13 is Enter; sending Tab moves focus to the next control.
                if (e.KeyChar == Convert.ToChar(13))
                {
                    System.Windows.Forms.SendKeys.Send("{Tab}");
                }
                else if (e.KeyChar == Convert.ToChar(34) || e.KeyChar == Convert.ToChar(39))
                {
                    // Double quote (34) and single quote (39) are replaced by a backtick before
                    // the base class sees the key.
                    e.KeyChar = Convert.ToChar("`");
                }
            }
            finally
            {
                // Runs in finally so that base handling, with any replaced character, happens even
                // if SendKeys throws.
                base.OnKeyPress(e);
            }
        }

        /// <summary>
        /// Any exception from these key actions is silently discarded.
        /// </summary>
        private void ComboControl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    if (EscapeDeselect)
                    {
                        SelectedIndex = -1;
                    }
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    if (EscapeDeselect)
                    {
                        SelectedIndex = -1;
                    }
                }
                else if (e.KeyCode == Keys.F5)
                {
                    RefreshMasterLookup();
                }
                else if (e.KeyCode == Keys.F10)
                {
                    CreateMasterBasic();
                }
            }
            catch (Exception)
            {
            }
        }

        public void RefreshMasterLookup()
        {
            long recNo = 0;
            BOMasterBasic bBasic;
            // Tooltip position, 10 pixels right of and 60 pixels above the control's top-left
            // corner.
            System.Drawing.Point point = new System.Drawing.Point(10, -60);
            try
            {
                if (MasterBasic != null)
                {
                    bBasic = MasterBasic;
                }
                else if (MasterGroup != null)
                {
                    // A BOMasterGroup is accepted where a BOMasterBasic is expected.
                    bBasic = MasterGroup;
                }
                else
                {
                    if (ToolTipText != null)
                    {
                        ToolTipText.Show("No master classes assigned", this, point, 2000);
                    }
                    return;
                }
                // The current value is saved first, because replacing DataSource changes the
                // selection; it is restored afterwards.
                recNo = BLCommon.UnboxLongInt(SelectedValue);
                DataSource = new BLMasterBasic().SearchDetails(bBasic);
                SelectedValue = recNo;
                if (ToolTipText != null)
                {
                    ToolTipText.Show("Lookup refreshed successfully", this, point, 2000);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ListMasterLookup", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public void CreateMasterBasic()
        {
            object form = null;
            long recNo = 0;
            try
            {
                recNo = BLCommon.UnboxLongInt(SelectedValue);
                BOMasterBasic mBasic;
                if (dlgMstrCreate != null)
                {
                    mBasic = dlgMstrCreate();
                }
                else
                {
                    // The owning form is searched for up to three levels up. The parent is used
                    // directly only when its exact type is Form. Otherwise, if a grandparent
                    // exists, the great-grandparent is used when present, or else the grandparent.
                    // If the result is not a Form, the casts below throw and a message box is
                    // shown.
                    form = Parent;
                    if (form.GetType() != typeof(Form) && Parent.Parent != null)
                    {
                        if (Parent.Parent.Parent != null)
                        {
                            form = Parent.Parent.Parent;
                        }
                        else
                        {
                            form = Parent.Parent;
                        }
                    }
                    if (MasterBasic != null)
                    {
                        mBasic = EAMasterBasic.CreateMasterBasic((Form)form, MasterBasic);
                    }
                    else if (MasterGroup != null)
                    {
                        mBasic = EAMasterBasic.CreateMasterGroup((Form)form, MasterGroup);
                    }
                    else
                    {
                        System.Drawing.Point point = new System.Drawing.Point(10, -60);
                        if (ToolTipText != null)
                        {
                            ToolTipText.Show("No master classes assigned", this, point, 2000);
                        }
                        return;
                    }
                }
                DataSource = EAMasterBasic.SearchMasterLookup(mBasic);
                // A non-zero Number marks a newly created entry to select; zero restores the
                // earlier selection.
                if (mBasic.Number != 0)
                {
                    SelectedValue = mBasic.Number;
                }
                else
                {
                    SelectedValue = recNo;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CreateMasterBasic", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

    }
}

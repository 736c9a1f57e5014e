/*
 * Exercises the shared entry controls through their public rules: text boxes applying formula,
 * casing and edited-flag rules on leave, Return acting as Tab, date boxes selecting their text,
 * data grids building columns, rows, totals and bound edits, and lookup and search drop-downs
 * turning a typed name into a number. Protected handlers are reached either through a probe
 * subclass or by reflection (Raise and direct WndProc calls). Tests that need real focus host the
 * control on a shown Form and call Application.DoEvents before asserting, so that queued focus and
 * key work has run. Lookup supplies one fixed name, number and code table, so every match can be
 * traced to a known number.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BasicTools.BOL;
using UserControls.UIL;
using Xunit;

namespace Enterprise.Tests
{
    // The entry controls' own rules, as the forms of every part rely on them (run under Xvfb).
    public class UserControlsTests
    {
        /// <summary>
        /// Exposes the protected OnEnter and OnLeave so a test can run the control's enter and
        /// leave rules without a shown form or a real focus change.
        /// </summary>
        private class TextProbe : TextControl
        {
            public void EnterBox() { OnEnter(EventArgs.Empty); }
            public void LeaveBox() { OnLeave(EventArgs.Empty); }
        }

        /// <summary>
        /// Finds the non-public method declared on Control whose single parameter is exactly the
        /// runtime type of e, then invokes it on ctl. Because the base MethodInfo is invoked on the
        /// derived instance, any override in the control runs. A KeyPressEventArgs therefore
        /// selects OnKeyPress(KeyPressEventArgs). A name with no matching overload makes GetMethod
        /// return null, and the Invoke then throws.
        /// </summary>
        private static void Raise(Control ctl, string strMethod, EventArgs e)
        {
            typeof(Control).GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(ctl, new object[] { e });
        }

        /// <summary>
        /// Built fresh on each call, so no test sees rows or positions left by another. Two names
        /// start with "Bank", so "bank" matches two rows (numbers 2 and 3), "bank ch" matches only
        /// number 3, and "cas" matches only Cash (1).
        /// </summary>
        private static DataTable Lookup()
        {
            DataTable dtLookup = new DataTable();
            dtLookup.Columns.Add("NameColumn", typeof(string));
            dtLookup.Columns.Add("NumberColumn", typeof(long));
            dtLookup.Columns.Add("CodeColumn", typeof(string));
            dtLookup.Rows.Add("Cash", 1L, "C01");
            dtLookup.Rows.Add("Bank Account", 2L, "B01");
            dtLookup.Rows.Add("Bank Charges", 3L, "B02");
            return dtLookup;
        }

        [Fact]
        public void TextControlLeaveRulesAndEditedFlag()
        {
            // CurrencyDecimals is static, so this setting holds for every later test in the same
            // process. The "20.00" below depends on it.
            BasicTools.BOL.BOGeneralOption.CurrencyDecimals = 2;
            TextProbe txtAmount = new TextProbe { CalculateFormula = true, RupeeFormat = true };
            // Entering first records the text held at focus, and the edited flag on leave is
            // judged against that text.
            txtAmount.EnterBox();
            txtAmount.Text = "(2+3)*4";
            // On leave the formula is worked out, (2+3)*4 = 20, and then written with the two
            // currency decimals as "20.00". The text now differs from the empty text held at
            // focus, so TextEdited becomes true.
            txtAmount.LeaveBox();
            Assert.Equal("20.00", txtAmount.Text);
            Assert.True(txtAmount.TextEdited);

            // Left unchanged, and a value a host loaded as TextAtFocus, count as not edited.
            txtAmount.EnterBox();
            // A second enter and leave with nothing typed compares "20.00" with "20.00". The flag
            // is worked out again on every leave, so it drops back to false rather than staying
            // set.
            txtAmount.LeaveBox();
            Assert.False(txtAmount.TextEdited);
            // TextAtFocus is set directly with no EnterBox, the way a host sets it after loading a
            // value. On leave, "cash" is upper-cased before the comparison, so it equals "CASH"
            // and is not counted as an edit.
            TextProbe txtName = new TextProbe { LetterCasing = eLetterCase.UPPER_CASE, TextAtFocus = "CASH" };
            txtName.Text = "cash";
            txtName.LeaveBox();
            Assert.Equal("CASH", txtName.Text);
            Assert.False(txtName.TextEdited);

            // ClearValue clears both the visible text and the Tag a lookup may have stored.
            txtName.ClearValue();
            Assert.Equal("", txtName.Text);
            Assert.Null(txtName.Tag);
        }

        [Fact]
        public void ReturnMovesOnAsTabSoAnAmountFilledOnEnterIsTypedOver()
        {
            // Purchase's Doc Date, its Doc Amount (filled with the bill total on Enter), then the next box.
            using (Form frmHost = new Form())
            {
                MaskedControl mskDate = new MaskedControl();
                TextControl txtAmount = new TextControl { Top = 30 };
                TextControl txtNext = new TextControl { Top = 60 };
                // Fills the amount only when it is empty, so the box already has text at the
                // moment focus arrives and the selection on entry has something to cover.
                txtAmount.Enter += delegate { if (txtAmount.Text == "") txtAmount.Text = "0.00"; };
                frmHost.Controls.AddRange(new Control[] { mskDate, txtAmount, txtNext });
                frmHost.Show();
                mskDate.Focus();
                // Return is raised straight on the date box's key-press handler. The control
                // treats it as Tab, so focus moves to txtAmount, whose Enter handler fills "0.00".
                // Application.DoEvents lets the focus messages run, and only then is the whole
                // filled text selected, ready to be typed over.
                Raise(mskDate, "OnKeyPress", new KeyPressEventArgs('\r'));
                Application.DoEvents();
                Assert.Equal("0.00", txtAmount.SelectedText);
                // A second Return moves on from the amount box. Focused is only true after the
                // queued focus change has been pumped.
                Raise(txtAmount, "OnKeyPress", new KeyPressEventArgs('\r'));
                Application.DoEvents();
                Assert.True(txtNext.Focused);
            }
        }

        [Fact]
        public void TabIntoADateBoxSelectsItsDateSoTypingReplacesIt()
        {
            // Sales' Number, then its Date, holding today's date as the screen fills it.
            using (Form frmHost = new Form())
            {
                TextControl txtNumber = new TextControl();
                // The starting date is set with slashes. The assert expects hyphens, so the box
                // shows its own separators whatever form Text was given in.
                MaskedControl mskDate = new MaskedControl { Top = 30, Text = "14/12/2026" };
                frmHost.Controls.AddRange(new Control[] { txtNumber, mskDate });
                frmHost.Show();
                txtNumber.Focus();
                // SelectNextControl moves through the tab order as the Tab key does, so the date
                // box's entry-by-tab rule applies. Its text ends up selected, and the eight typed
                // digits replace the whole date instead of mixing with 14/12/2026.
                frmHost.SelectNextControl(txtNumber, true, true, true, true);
                Application.DoEvents();
                foreach (char chrKey in "10122026")
                    Raise(mskDate, "OnKeyPress", new KeyPressEventArgs(chrKey));
                Assert.Equal("10-12-2026", mskDate.Text);
            }
        }

        [Fact]
        public void AClickAfterAMessageBoxGivesTheDateBoxTheFocus()
        {
            // Purchase's Date, clicked to retype it once a message box (e.g. a refused earlier date) is closed.
            using (Form frmHost = new Form())
            {
                MaskedControl mskDate = new MaskedControl { Text = "14/12/2026" };
                frmHost.Controls.Add(mskDate);
                frmHost.Show();
                mskDate.Focus();
                // The timer ticks on the UI thread inside the modal loop of ShowDialog. It closes
                // every visible modal form, so the ShowDialog below returns after about 200 ms
                // instead of blocking the test.
                Timer tmrClose = new Timer { Interval = 200 };
                tmrClose.Tick += (sender, e) => Application.OpenForms.OfType<Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f => f.Close());
                tmrClose.Start();
                // A dialog owned by frmHost takes the focus and then hands it back when it closes.
                // This is the state in which the click below must still reach the date box.
                using (Form frmMessage = new Form()) frmMessage.ShowDialog(frmHost);
                tmrClose.Stop();
                // The mouse-down message is handed straight to the control's WndProc, not through
                // the queue. DoEvents then runs any focus work that handler posted before Focused
                // is checked.
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(mskDate, new object[] { Message.Create(mskDate.Handle, 0x201, (IntPtr)1, (IntPtr)0x000A000A) });    // WM_LBUTTONDOWN
                Application.DoEvents();
                Assert.True(mskDate.Focused);
            }
        }

        [Fact]
        public void DataGridControlBuildsColumnsFromDefinitions()
        {
            // No host form is needed here. SetColumnDisplay builds the grid's columns from
            // GridColumns, in their listed order.
            DataGridControl dgcGrid = new DataGridControl();
            // As the asserts show, Format 3 gives "0.000" and Format 1 gives "0.00". ComboLookup
            // with LookupData makes a combo column whose value member is the number column. Locked
            // becomes ReadOnly, and Visible false hides the column while it still counts among the
            // three.
            dgcGrid.GridColumns = new DGVColumn[] {
                new DGVColumn { Name = "Qty", Title = "Quantity", Width = 80, Visible = true, Format = 3, Focus = true },
                new DGVColumn { Name = "Ledger", Title = "Ledger", Visible = true, ComboLookup = true, LookupData = Lookup() },
                new DGVColumn { Name = "Number", Title = "No", Visible = false, Locked = true, Format = 1 } };
            dgcGrid.SetColumnDisplay();

            Assert.Equal(3, dgcGrid.Columns.Count);
            Assert.Equal("Quantity", dgcGrid.Columns[0].HeaderText);
            Assert.Equal(80, dgcGrid.Columns[0].Width);
            Assert.Equal("0.000", dgcGrid.Columns[0].DefaultCellStyle.Format);
            Assert.IsType<DataGridViewComboBoxColumn>(dgcGrid.Columns[1]);
            Assert.Equal("NumberColumn", ((DataGridViewComboBoxColumn)dgcGrid.Columns[1]).ValueMember);
            Assert.False(dgcGrid.Columns[2].Visible);
            Assert.True(dgcGrid.Columns[2].ReadOnly);
            Assert.Equal("0.00", dgcGrid.Columns[2].DefaultCellStyle.Format);
        }

        [Fact]
        public void EntryGridReportsItsNewRowOnceAndClearingMakesItAgain()
        {
            // The entry screens keep one line object a grid row through these two events.
            using (Form frmHost = new Form())
            {
                EntryGridControl egcItems = new EntryGridControl();
                int intLines = 0;
                // The counter adds and subtracts the row counts carried by the events. It can only
                // equal Rows.Count if the grid's new-row line is reported once when it is made,
                // and reported again each time it is remade.
                egcItems.RowsAdded += (sender, e) => intLines += e.RowCount;
                egcItems.RowsRemoved += (sender, e) => intLines -= e.RowCount;
                frmHost.Controls.Add(egcItems);
                egcItems.GridColumns = new DGVColumn[] {
                    new DGVColumn { Name = "Item", Title = "Item", Visible = true, Focus = true },
                    new DGVColumn { Name = "Amount", Title = "Amount", Visible = true, Focus = true } };
                frmHost.Show();
                Application.DoEvents();
                Assert.Equal(egcItems.dgcMain.Rows.Count, intLines);

                egcItems.dgcMain.Rows.Add("Pen", 5);
                // Clear removes every row, the new-row line included, and the grid then makes a
                // new-row line again. The counter must follow that removal and re-adding exactly.
                egcItems.dgcMain.Rows.Clear();
                Assert.Equal(egcItems.dgcMain.Rows.Count, intLines);
            }
        }

        [Fact]
        public void EntryGridCommitsABoundRowEditWhenFocusLeaves()
        {
            // The Excel price screen's Validate reads the bound table as the button is clicked.
            using (Form frmHost = new Form())
            {
                DataTable dtbPrices = new DataTable();
                dtbPrices.Columns.Add("ItemCode", typeof(string));
                dtbPrices.Columns.Add("RetailPrice", typeof(decimal));
                dtbPrices.Rows.Add("1", 10m);
                // AcceptChanges marks the row Unchanged, so a later Modified state can only come
                // from the grid's edit being written back to the table.
                dtbPrices.AcceptChanges();
                EntryGridControl egcReport = new EntryGridControl();
                egcReport.GridColumns = new DGVColumn[] {
                    new DGVColumn { Name = "ItemCode", Title = "ItemCode", Binding = "ItemCode", Visible = true },
                    new DGVColumn { Name = "RetailPrice", Title = "RetailPrice", Binding = "RetailPrice", Visible = true, Focus = true } };
                // Each column's Binding names the table column it shows, so once DataSource is set
                // the grid's cells read and write those DataRow fields.
                egcReport.SetColumnDisplay();
                Button btnRead = new Button { Top = 200 };
                frmHost.Controls.Add(egcReport);
                frmHost.Controls.Add(btnRead);
                frmHost.Show();
                egcReport.dgcMain.DataSource = dtbPrices;
                egcReport.dgcMain.Focus();
                egcReport.dgcMain.CurrentCell = egcReport.dgcMain.Rows[0].Cells[1];
                egcReport.dgcMain.BeginEdit(true);
                egcReport.dgcMain.EditingControl.Text = "15";
                // Setting the editing control's text and marking the cell dirty mirrors typing.
                // The value still sits in the editor and has not yet reached the DataRow.
                egcReport.dgcMain.NotifyCurrentCellDirty(true);
                // Moving focus to another control must make the grid commit the cell and end the
                // row edit. Without that, the DataRow would stay Unchanged and the reader would
                // see the old price of 10.
                btnRead.Focus();
                Application.DoEvents();

                Assert.Equal(DataRowState.Modified, dtbPrices.Rows[0].RowState);
                Assert.Equal(15m, dtbPrices.Rows[0]["RetailPrice"]);
            }
        }

        [Fact]
        public void EntryGridNumbersRowsAndTotalsOnlyCheckedRows()
        {
            // SerialNumber names the column the control numbers. TotalCaption 1 puts "Total" under
            // column 1, and TotalValidation 3 is the column whose value must be nonzero for a row
            // to be summed. With column 3 holding 1, 0 and 2, Ink is skipped, so the total is 5 +
            // 3 = 8.
            EntryGridControl egcItems = new EntryGridControl { SerialNumber = "SlNumber", TotalCaption = 1, TotalValidation = 3 };
            egcItems.GridColumns = new DGVColumn[] {
                new DGVColumn { Name = "SlNumber", Title = "No", Visible = true, Locked = true },
                new DGVColumn { Name = "Item", Title = "Item", Visible = true, Focus = true },
                new DGVColumn { Name = "Amount", Title = "Amount", Visible = true, Focus = true, Total = true },
                new DGVColumn { Name = "ItemNumber", Title = "", Visible = false } };
            // With no new-row line, row indices 0 to 2 are exactly the three data rows, and the
            // total sees only these.
            egcItems.dgcMain.AllowUserToAddRows = false;
            object[,] objRows = { { "Pen", 5, 1 }, { "Ink", 7, 0 }, { "Pad", 3, 2 } };
            for (int intRow = 0; intRow < 3; intRow++)
            {
                egcItems.dgcMain.Rows.Add();
                for (int intCol = 0; intCol < 3; intCol++)
                    egcItems.dgcMain.Rows[intRow].Cells[intCol + 1].Value = objRows[intRow, intCol];
            }
            // Fills the total strip's headers and writes each row's serial number as text ("3" for
            // the third row). It also locks the serial column and clears its Focus flag, so
            // keyboard movement skips it.
            egcItems.ShowColumnTotal();

            Assert.Equal(4, egcItems.TotalGridColumns.Count);
            Assert.Equal("Total", egcItems.TotalGridColumns[1].HeaderText);
            Assert.Equal("8", egcItems.TotalGridColumns[2].HeaderText);
            Assert.Equal("3", egcItems.dgcMain.Rows[2].Cells["SlNumber"].Value);
            Assert.True(egcItems.dgcMain.Columns["SlNumber"].ReadOnly);
            Assert.False(egcItems.GridColumns[0].Focus);
        }

        [Fact]
        public void LookupDropdownListsMatchesAndAcceptsOnlyListedNames()
        {
            using (Form frmHost = new Form())
            {
                LookupDropdown lupLedger = new LookupDropdown();
                frmHost.Controls.Add(lupLedger);
                lupLedger.LookupData = Lookup();
                // The height before any typing is the closed size. Typing text that has matches
                // grows the control to show the list, and typing text with no matches shrinks it
                // back to this height.
                int intClosed = lupLedger.Height;

                lupLedger.txtLookup.Text = "Bank";
                Assert.True(lupLedger.Height > intClosed);
                lupLedger.txtLookup.Text = "Petty";
                Assert.Equal(intClosed, lupLedger.Height);

                CancelEventArgs e = new CancelEventArgs();
                lupLedger.NameColumn = "Bank Charges";
                // An exact name passes validation and sets that row's number, here 3 for Bank
                // Charges.
                Raise(lupLedger.txtLookup, "OnValidating", e);
                Assert.False(e.Cancel);
                // A name typed in full, not picked from the list, takes its own number.
                Assert.Equal(3L, lupLedger.NumberColumn);
                e = new CancelEventArgs();
                lupLedger.NameColumn = "Bank";
                // A partial name such as "Bank" cancels validation, so focus stays in the box.
                Raise(lupLedger.txtLookup, "OnValidating", e);
                Assert.True(e.Cancel);
                e = new CancelEventArgs();
                lupLedger.NumberColumn = 3;
                lupLedger.NameColumn = " ";
                // A blank name is accepted and resets the number to 0, even though it was set to 3
                // just before.
                Raise(lupLedger.txtLookup, "OnValidating", e);
                Assert.False(e.Cancel);
                Assert.Equal(0L, lupLedger.NumberColumn);
            }
        }

        [Fact]
        public void SearchPopupNarrowsByNameAndHandsBackThePick()
        {
            using (BasicTools.UIL.frmSearchPopup frmSearch = new BasicTools.UIL.frmSearchPopup())
            {
                frmSearch.dtDataSearch = Lookup();
                frmSearch.Show();
                // The name filter ignores case, so "bank ch" leaves one row. Return on the grid
                // copies that row's number, name and code into the form's fields.
                frmSearch.Controls["txtSearch"].Text = "bank ch";
                Assert.Equal(1, frmSearch.dgvSearch.Rows.Count);
                Raise(frmSearch.dgvSearch, "OnKeyDown", new KeyEventArgs(Keys.Return));
                Assert.Equal(3L, frmSearch.lngMstrNumber);
                Assert.Equal("Bank Charges", frmSearch.strMstrString);
                Assert.Equal("B02", frmSearch.strCodeString);
                // The popup hides itself instead of closing, so its fields stay readable after the
                // pick.
                Assert.False(frmSearch.Visible);
            }
        }
        [Fact]
        public void SearchDropdownFiltersAndSizesColumnsByPercent()
        {
            using (frmSearchDropdown frmDrop = new frmSearchDropdown())
            {
                // Each Width is a percentage of the grid width less 20 px, and 0 hides the code
                // column. Align sets the cell alignment, and Format true gives "0.00".
                frmDrop.DropDownColumns = new DGVWidth[] {
                    new DGVWidth { Width = 0 }, new DGVWidth { Width = 50 },
                    new DGVWidth { Width = 25, Align = DataGridViewContentAlignment.MiddleRight },
                    new DGVWidth { Width = 25, Format = true } };
                frmDrop.LookupData = Lookup();
                frmDrop.NameColumn = "bank";
                // Two matches and the grid's new-row line, which the "not found" check (one row) counts on.
                Assert.Equal(3, frmDrop.dgvSearch.Rows.Count);
                int intWidth = frmDrop.dgvSearch.Width - 20;
                // The width comes from integer arithmetic. A 420 px grid, for example, gives (420
                // − 20) × 50 / 100 = 200.
                Assert.Equal(intWidth * 50 / 100, frmDrop.dgvSearch.Columns[1].Width);
                Assert.Equal(DataGridViewContentAlignment.MiddleRight, frmDrop.dgvSearch.Columns[2].DefaultCellStyle.Alignment);
                Assert.Equal("0.00", frmDrop.dgvSearch.Columns[3].DefaultCellStyle.Format);
                // Reads the current row, which is the first match, Bank Account, so the search is
                // marked valid with number 2.
                frmDrop.GetSearchValues();
                Assert.True(frmDrop.ValidSearch);
                Assert.Equal(2L, frmDrop.NumberColumn);
            }
        }
        [Fact]
        public void EntryGridItemDropdownNarrowsAsTheItemIsTypedAndTabOrReturnTakesTheMatch()
        {
            using (Form frmHost = new Form())
            {
                EntryGridControl egcItems = new EntryGridControl();
                frmHost.Controls.Add(egcItems);
                egcItems.GridColumns = new DGVColumn[] {
                    new DGVColumn { Name = "Item", Title = "Item", Visible = true, Focus = true, HasLookup = true, LookupData = Lookup() },
                    new DGVColumn { Name = "Qty", Title = "Qty", Visible = true, Focus = true } };
                // The drop-down's columns as Purchase and Sales give them, the code column hidden (0 %).
                egcItems.GridColumnWidth = new DGVWidth[] {
                    new DGVWidth { Width = 0 }, new DGVWidth { Width = 100 }, new DGVWidth { Width = 0 }, new DGVWidth { Width = 0 } };
                frmHost.Show();
                egcItems.dgcMain.Rows.Add("", "");
                egcItems.dgcMain.Focus();
                egcItems.dgcMain.CurrentCell = egcItems.dgcMain[0, 0];
                egcItems.dgcMain.BeginEdit(true);
                egcItems.dgcMain.EditingControl.Text = "bank ch";
                // Tab as the keyboard sends it to the cell's text box.
                Message msgTab = Message.Create(egcItems.dgcMain.EditingControl.Handle, 0x100, (IntPtr)Keys.Tab, IntPtr.Zero);
                // PreProcessMessage gives the grid's key handling the Tab before the text box
                // does. The single match for "bank ch" is written into the cell, and its number 3
                // is kept in the column's LookupValue.
                egcItems.dgcMain.EditingControl.PreProcessMessage(ref msgTab);
                Assert.Equal("Bank Charges", egcItems.dgcMain[0, 0].Value);
                Assert.Equal(3L, egcItems.GridColumns[0].LookupValue);
                // Return in the next row takes its match too and moves on, once the key is done.
                egcItems.dgcMain.CurrentCell = egcItems.dgcMain[0, 1];
                egcItems.dgcMain.BeginEdit(true);
                egcItems.dgcMain.EditingControl.Text = "cas";
                Message msgReturn = Message.Create(egcItems.dgcMain.EditingControl.Handle, 0x100, (IntPtr)Keys.Return, IntPtr.Zero);
                egcItems.dgcMain.EditingControl.PreProcessMessage(ref msgReturn);
                // The move to the Qty column happens only after the key handling finishes, so
                // DoEvents must run before CurrentCell is checked.
                Application.DoEvents();
                Assert.Equal("Cash", egcItems.dgcMain[0, 1].Value);
                Assert.Equal(1, egcItems.dgcMain.CurrentCell.ColumnIndex);
                // Escape in the new row closes the drop-down and leaves no row made by the typing.
                egcItems.dgcMain.CurrentCell = egcItems.dgcMain[0, 2];
                egcItems.dgcMain.BeginEdit(true);
                egcItems.dgcMain.EditingControl.Text = "ban";
                Message msgEscape = Message.Create(egcItems.dgcMain.EditingControl.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
                egcItems.dgcMain.EditingControl.PreProcessMessage(ref msgEscape);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmSearchDropdown && f.Visible);
                Assert.Equal(3, egcItems.dgcMain.Rows.Count);
            }
        }
        [Fact]
        public void AKeyInAnEntryGridWithNoCurrentCellReachesTheForm()
        {
            // Purchase's item grid, cleared after a save, and its F9 (save) that the form takes through KeyPreview.
            using (Form frmHost = new Form { KeyPreview = true })
            {
                Keys keyForm = Keys.None;
                // With KeyPreview on, the form's KeyDown sees keys before the focused grid does.
                // The handler records which key arrived.
                frmHost.KeyDown += (sender, e) => keyForm = e.KeyCode;
                EntryGridControl egcItems = new EntryGridControl();
                frmHost.Controls.Add(egcItems);
                egcItems.GridColumns = new DGVColumn[] {
                    new DGVColumn { Name = "Item", Title = "Item", Visible = true, Focus = true },
                    new DGVColumn { Name = "Qty", Title = "Qty", Visible = true, Focus = true } };
                frmHost.Show();
                // ClearRows leaves the grid focused but with no current cell, which is the case
                // this test is about.
                egcItems.ClearRows();
                egcItems.dgcMain.Focus();
                Application.DoEvents();
                Message msgKey = Message.Create(egcItems.dgcMain.Handle, 0x100, (IntPtr)Keys.F9, IntPtr.Zero);
                // When PreProcessMessage does not take the key, it is handed to the grid's window
                // procedure, as the message loop would do. That path raises the KeyDown the form
                // previews.
                if (!egcItems.dgcMain.PreProcessMessage(ref msgKey))
                    typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(egcItems.dgcMain, new object[] { msgKey });
                Assert.Equal(Keys.F9, keyForm);
            }
        }
        [Fact]
        public void ControlTestingFormOpensWithItsControls()
        {
            using (frmControlTesting frmTest = new frmControlTesting())
            {
                frmTest.Show();
                // Controls counts only the form's direct children, not the controls nested inside
                // them.
                Assert.Equal(13, frmTest.Controls.Count);
                Assert.True(frmTest.textDropDown1.Visible);
                frmTest.Close();
            }
        }
        [Fact]
        public void LedgerLookupListsOnlyNamesInRowsTallEnoughForItsFont()
        {
            using (Form frmHost = new Form())
            {
                // The Journal's ledger drop-down, first opened on a shown form as the screen does.
                MasterTools.UIL.LookupDropdown lupLedger = new MasterTools.UIL.LookupDropdown();
                frmHost.Controls.Add(lupLedger);
                lupLedger.LookupData = Lookup();
                frmHost.Show();
                lupLedger.txtLookup.Text = "Bank";
                // The list grid is found by its name among the control's children. Typing "Bank"
                // should leave it visible with the two matching rows.
                DataGridView dgvLookup = (DataGridView)lupLedger.Controls["dgvLookup"];
                Assert.True(dgvLookup.Visible);
                Assert.Equal(2, dgvLookup.Rows.Count);
                Assert.False(dgvLookup.Columns["NumberColumn"].Visible);
                Assert.False(dgvLookup.Columns["CodeColumn"].Visible);
                // Only the name column is shown, and it is as wide as the text box above it.
                Assert.Equal(lupLedger.txtLookup.Width, dgvLookup.Columns["NameColumn"].Width);
                // Mono draws no text in a row lower than this (19 px font: 26 blank, 28 shown).
                Assert.True(dgvLookup.Rows[0].Height >= dgvLookup.RowsDefaultCellStyle.Font.Height + 9);
                frmHost.Close();
            }
        }
        [Fact]
        public void LedgerLookupTakesTheNumberOfTheNameTypedInFull()
        {
            using (Form frmHost = new Form())
            {
                // The Journal's ledger box: a ledger picked before, then another one's name typed in full.
                MasterTools.UIL.LookupDropdown lupLedger = new MasterTools.UIL.LookupDropdown();
                frmHost.Controls.Add(lupLedger);
                lupLedger.LookupData = Lookup();
                frmHost.Show();
                // The earlier pick: number 1 with its name, Cash.
                lupLedger.NumberColumn = 1;
                lupLedger.NameColumn = "Cash";
                // The box now holds a different full name, which no longer matches the stored
                // NameColumn.
                lupLedger.txtLookup.Text = "Bank Charges";
                CancelEventArgs ceaLeave = new CancelEventArgs();
                // The private Validating handler is invoked directly, with the text box as sender,
                // just as the event would call it. It must look up "Bank Charges" and replace the
                // stale number 1 with 3, rather than keep the earlier pick.
                typeof(MasterTools.UIL.LookupDropdown).GetMethod("txtLookup_Validating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lupLedger, new object[] { lupLedger.txtLookup, ceaLeave });
                Assert.False(ceaLeave.Cancel);
                Assert.Equal(3L, lupLedger.NumberColumn);
                frmHost.Close();
            }
        }
    }
}

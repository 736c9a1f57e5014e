/*
 * Runs one stock conversion document in a form: a header with series, number, dates, remarks and
 * charges, and two entry grids, egcItems for raw material and egcService for production items.
 * Each grid row is mirrored by a BOTransStockDetails in a parallel list, lboDetails for egcItems
 * and lboServices for egcService. The RowsAdded and RowsRemoved handlers keep each list in step
 * with its grid, and the RefreshControl and RefreshObjectList pairs copy values between a row and
 * its object. Cell edits go through the grid's own BLTransStockDetails instance, after which the
 * column totals and the header total are recomputed. New, save, find, browse and delete all work
 * on the single boHead through blHead, and Clear runs before each load so that the grids and lists
 * start empty.
 */
using System;
using System.Windows.Forms;

using BasicTools.BOL;
using BasicTools.BLL;

using FileAccess.BLL;

using TransTools.BOL;
using TransTools.BLL;

using MasterTools.BLL;

using GeneralTools.BOL;
using GeneralTools.BLL;

using UserControls.UIL;

using Inventory.BOL;
using Inventory.BLL;
using Inventory.EAL;
using BLMstrUserPrivileges = GeneralTools.BLL.BLMstrUserPrivileges;

namespace Inventory.UIL
{
    public partial class frmTransStockConversion : Form, IWinChildTranBrowse, IWinChildTransaction, IWinChildTransBasic
    {
        /// <summary>
        /// Set to false by Clear and to boHead.EditMode by FindDetails. SaveDetails copies it back
        /// to boHead.EditMode just before the save, so it decides which mode the saved header
        /// carries.
        /// </summary>
        bool blnEditMode = false;
        string strPrivilegeValue = "";
        /// <summary>
        /// One header object serves every document the form shows. Clear, FindDetails, SaveDetails
        /// and CalculateCostAmount overwrite its fields in place and never replace it, so any field
        /// none of them writes carries over from the previous document.
        /// </summary>
        BOTransStockConversion boHead = new BOTransStockConversion();
        BLTransStockConversion blHead = new BLTransStockConversion();
        /// <summary>
        /// The two grids use separate detail logic instances, blItems_Con for raw material and
        /// blItems_Pro for production. Each receives the current price type at the start of its own
        /// grid's cell validation, so a price type change reaches a grid only on that grid's next
        /// validated cell.
        /// </summary>
        BLTransStockDetails blItems_Con = new BLTransStockDetails();
        BLTransStockDetails blItems_Pro = new BLTransStockDetails();
        /// <summary>
        /// Holds the error object last taken from blHead or from the print logic. FindDetails,
        /// SaveDetails and PrintDetails read it to decide what message to show.
        /// </summary>
        public BOError objErr = new BOError();
        BasicTools.UIL.frmSearchPopup search = new BasicTools.UIL.frmSearchPopup();
        /// <summary>
        /// Holds one object per raw material grid row, index for index. RowsAdded appends to it and
        /// RowsRemoved removes from it. After CalculateCostAmount or SaveDetails,
        /// boHead.TransDetails refers to this same list, so clearing either one empties both.
        /// </summary>
        System.Collections.Generic.List<BOTransStockDetails> lboDetails = new System.Collections.Generic.List<BOTransStockDetails>();
        /// <summary>
        /// Does for the production grid what lboDetails does for the raw material grid. SaveDetails
        /// hands it to boHead.TransServices by reference.
        /// </summary>
        System.Collections.Generic.List<BOTransStockDetails> lboServices = new System.Collections.Generic.List<BOTransStockDetails>();

        /// <summary>
        /// Fills the combos here, before the form loads, so the Clear that Load runs can already
        /// read a selected series.
        /// </summary>
        public frmTransStockConversion()
        {
            InitializeComponent();
            FormInitialize();
        }
        /// <summary>
        /// Binds the series combo to the series master and the price type combo to a table built
        /// from ePriceType. If either call throws, the error is swallowed and that combo stays
        /// empty, so later SelectedValue reads get nothing to unbox.
        /// </summary>
        private void FormInitialize()
        {
            try
            {
                // The designer binds both combos through DisplayMember "NameColumn" and
                // ValueMember "NumberColumn", so the tables assigned here must carry columns with
                // those names.
                cboSeries.DataSource = new BLMstrSeries().SearchDetails();
                cboPriceType.DataSource = BLMaster.EnumToDataTable(typeof(ePriceType));
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Order matters. Rows are cleared and column generation is turned off before the column
        /// arrays are assigned, and Clear runs last because it fills the document number and
        /// empties the grids and lists.
        /// </summary>
        private void frmStockConversion_Load(object sender, EventArgs e)
        {
            try
            {
                egcItems.dgcMain.Rows.Clear();
                // With generation off, only the DGVColumn set built below defines the grid, which
                // RefreshControl and RefreshObjectList address by name.
                egcItems.dgcMain.AutoGenerateColumns = false;
                GridColumnSettings();
                egcService.dgcMain.Rows.Clear();
                egcService.dgcMain.AutoGenerateColumns = false;
                GridColumnService();
                // Clear depends on the combos that the constructor already filled and on the grids
                // being set up, since it clears their rows along with the lists.
                Clear();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Resets the form to a fresh document. It computes the next key and transaction number for
        /// the selected series and current year, sets today's date and the counter and user label,
        /// and empties every text box, both grids and both detail lists. Any exception inside is
        /// swallowed, so a failure leaves the form partly reset without a message.
        /// </summary>
        private void Clear()
        {
            try
            {
                blnEditMode = false;
                // Series and year go onto boHead before the next key and number are requested,
                // because both of those calls receive boHead.
                boHead.SeriesNumber = BLCommon.UnboxInteger(cboSeries.SelectedValue);
                boHead.YearNumber = BOGlobal.YearNumber;

                txtTransNumber.Tag = "";

                mskBatchDate.Text = "";

                // TransHeadNumber gets a new key each time the form is cleared. FindDetails later
                // overwrites it when a stored document is loaded.
                boHead.TransHeadNumber = blHead.NextKeyNumber(boHead);
                // txtTransNumber is read-only, so this proposed number is what SaveDetails reads
                // back into boHead.TransactionNumber unless a loaded document replaces it.
                txtTransNumber.Text = blHead.NextTransNumber(boHead).ToString();
                // The date is written with a dd/MM/yyyy format into a masked box whose mask is
                // 00-00-0000.
                mskTransDate.Text = BOGlobal.DateToday.ToString("dd/MM/yyyy");
                lblUser.Text = "Counter: " + BOGlobal.MachineName + "\nUser: " + BOGlobal.UserName;

                // The privilege string is kept for browsing, and for save and delete, where it is sent as PrivilegeValue.
                strPrivilegeValue = BLMstrUserPrivileges.GetPrivilegeValues(boHead.PrivilegeNumber);


                txtTransRemarks.Text = "";
                txtDescription.Text = "";

                txtDocNumber.Text = "";
                mskBatchDate.Text = "";

                txtExpenses.Text = "";
                txtOtherCharges.Text = "";

                // Grid rows are cleared before the lists. boHead.TransDetails may be the very list
                // lboDetails, so the two Clear calls can act on one object, which is harmless.
                egcItems.dgcMain.Rows.Clear();
                boHead.TransDetails.Clear();
                lboDetails.Clear();

                egcService.dgcMain.Rows.Clear();
                boHead.TransServices.Clear();
                lboServices.Clear();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Builds the raw material grid's 22 columns from a table whose rows give the column name,
        /// its enum number, its title and its width. A fifth entry in each row is not read here. A
        /// width of 0 hides the column, which leaves seven visible: No 30, Code 80, Item 250, Price
        /// 70, Quantity 70, Total 100 and Cost 70, for 670 pixels inside the 682-pixel split panel.
        /// </summary>
        private void GridColumnSettings()
        {
            int intRow = 0;
            string[,] vstrSetting =
                {
                    //Column Name, Number, Title, Width
                    {
                        "SlNumber",
                        Convert.ToInt16(eColTransBasic.SlNumber).ToString(),
                        "No","30","SlNumber"
                    }, 
                    {
                        "ItemCode",
                        Convert.ToInt16(eColTransBasic.ItemCode).ToString(),
                        "Code","80","ItemCode"
                    },
                    {
                        "ItemName",
                        Convert.ToInt16(eColTransBasic.ItemName).ToString(),
                        "Item","250",""
                    },
                    {
                        "BatchCode",
                        Convert.ToInt16(eColTransBasic.BatchCode).ToString(),
                        "BatchCode","0","BatchCode"
                    },
                    {
                        "UnitCode",
                        Convert.ToInt16(eColTransBasic.UnitCode).ToString(),
                        "Unit","0",""
                    },
                    {
                        "HSNCode",
                        Convert.ToInt16(eColTransBasic.HSNCode).ToString(),
                        "HSNC","0","HSNCode"
                    },
                    {
                        "ExpiryDate",
                        Convert.ToInt16(eColTransBasic.ExpiryDate).ToString(),
                        "ExpiryDate","0",""
                    },
                    {
                        "MRPrice",
                        Convert.ToInt16(eColTransStock.MRPrice).ToString(),
                        "MRP","0","MRPrice"
                    },
                    {
                        "CurrentStock",
                        Convert.ToInt16(eColTransStock.CurrentStock).ToString(),
                        "Stock","0","CurrentStock"
                    },
                    {
                        "PhysicalStock",
                        Convert.ToInt16(eColTransStock.PhysicalStock).ToString(),
                        "Physical","0","PhysicalStock"
                    },
                    {
                        "UnitPrice",
                        Convert.ToInt16(eColTransStock.UnitPrice).ToString(),
                        "Price","70","ItemUnitPrice"
                    },
                    {
                        "Quantity",
                        Convert.ToInt16(eColTransStock.Quantity).ToString(),
                        "Quantity","70","ItemQuantity"
                    },
                    {
                        "GrossAmount",
                        Convert.ToInt16(eColTransStock.GrossAmount).ToString(),
                        "Total","100","GrossAmount"
                    },
                    {
                        "GSTRate",
                        Convert.ToInt16(eColTransStock.GSTRate).ToString(),
                        "GST%","0","GSTRate"
                    },
                    {
                        "CessRate",
                        Convert.ToInt16(eColTransStock.CessRate).ToString(),
                        "Cess%","0",""
                    },
                    {
                        "WastageRate",
                        Convert.ToInt16(eColTransStock.WastageRate).ToString(),
                        "Wastage%","0",""
                    },
                    {
                        "PackingExpRate",
                        Convert.ToInt16(eColTransStock.PackingRate).ToString(),
                        "Packing%","0",""
                    },
                    {
                        "OtherExpRate",
                        Convert.ToInt16(eColTransStock.OtherExpRate).ToString(),
                        "Expense%","0",""
                    },
                    {
                        "ItemCostRate",
                        Convert.ToInt16(eColTransStock.ItemCostRate).ToString(),
                        "Cost%","0",""
                    },
                    {
                        "ItemCostAmount",
                        Convert.ToInt16(eColTransStock.ItemCostAmount).ToString(),
                        "Cost","70",""
                    },
                    {
                        "ItemRemarks",
                        Convert.ToInt16(eColTransBasic.ItemRemarks).ToString(),
                        "Remarks","0",""
                    },
                    {
                        "ItemNumber",
                        Convert.ToInt16(eColTransStock.ItemNumber).ToString(),
                        "ItemNumber","0",""
                    }
                };
            // The array size and the loop bound of 22 must equal the number of rows in
            // vstrSetting. Otherwise indexing throws, the catch swallows it, and GridColumns keeps
            // the empty array set by the designer.
            DGVColumn[] pColumns = new DGVColumn[22];
            try
            {
                for (intRow = 0; intRow < 22; intRow++)
                {
                    pColumns[intRow] = new DGVColumn();
                    // Each column starts visible, focusable and right-aligned. The steps after the
                    // loop then narrow this for particular columns.
                    pColumns[intRow].Focus = true;
                    pColumns[intRow].Visible = true;
                    pColumns[intRow].Order = intRow;
                    pColumns[intRow].Name = vstrSetting[intRow, 0];
                    pColumns[intRow].Number = Convert.ToInt16(vstrSetting[intRow, 1]);
                    pColumns[intRow].Title = vstrSetting[intRow, 2];
                    pColumns[intRow].Width = Convert.ToInt16(vstrSetting[intRow, 3]);
                    // For example, the BatchCode row has width "0", so its column exists and
                    // RefreshControl can still write it, but it is not shown.
                    if (pColumns[intRow].Width == 0)
                    {
                        pColumns[intRow].Visible = false;
                    }
                    pColumns[intRow].Align = DataGridViewContentAlignment.MiddleRight;
                }
                // Columns are addressed by enum value where it equals the position of the row in
                // vstrSetting; the gross amount (row 12, enum 13) is found by its name.
                pColumns[Convert.ToInt16(eColTransBasic.ItemName)].HasLookup = true;
                // The item lookup data is fetched from the item master each time the columns are
                // built. egcItems_CellEndEdit reads the chosen value and text back through
                // LookupValue and LookupString.
                pColumns[Convert.ToInt16(eColTransBasic.ItemName)].LookupData = new BLMstrItems().SearchDetails();

                // The serial number and the gross amount are made both locked and unfocusable. The
                // RowsAdded and RowsRemoved handlers write the serial, and the detail logic fills
                // the gross amount.
                pColumns[Convert.ToInt16(eColTransBasic.SlNumber)].Locked = true;
                Array.Find(pColumns, c => c.Name == "GrossAmount").Locked = true;
                pColumns[Convert.ToInt16(eColTransBasic.SlNumber)].Focus = false;
                Array.Find(pColumns, c => c.Name == "GrossAmount").Focus = false;
                // Only Quantity and GrossAmount are summed. CalculateTransAmount and
                // CalculateCostAmount read the GrossAmount total back from the total strip's
                // header text.
                pColumns[Convert.ToInt16(eColTransStock.Quantity)].Total = true;
                Array.Find(pColumns, c => c.Name == "GrossAmount").Total = true;

                // Indexes 1 to 6 are Code, Item, BatchCode, Unit, HSNC and ExpiryDate, and these
                // text-like columns are switched to left alignment.
                for (intRow = 1; intRow <= 6; intRow++)
                {
                    pColumns[intRow].Align = DataGridViewContentAlignment.MiddleLeft;
                }

                egcItems.TotalCaption = 2;
                egcItems.TotalValidation = 21;

                // GridColumns is assigned last, after every flag on the columns is set.
                egcItems.GridColumns = pColumns;

            }
            catch (Exception) { }
        }
        /// <summary>
        /// Builds the production grid the same way as GridColumnSettings. Its table differs only in
        /// the PhysicalStock title, "Stock", and in Quantity and Total being 80 wide, so the
        /// visible widths add up to 660 within the 676-pixel panel. The column names are the same,
        /// and RefreshControlService and RefreshObjectListService depend on them.
        /// </summary>
        private void GridColumnService()
        {
            int intRow = 0;
            string[,] vstrSetting =
                {
                    //Column Name, Number, Title, Width
                    {
                        "SlNumber",
                        Convert.ToInt16(eColTransBasic.SlNumber).ToString(),
                        "No","30","SlNumber"
                    }, 
                    {
                        "ItemCode",
                        Convert.ToInt16(eColTransBasic.ItemCode).ToString(),
                        "Code","80","ItemCode"
                    },
                    {
                        "ItemName",
                        Convert.ToInt16(eColTransBasic.ItemName).ToString(),
                        "Item","250",""
                    },
                    {
                        "BatchCode",
                        Convert.ToInt16(eColTransBasic.BatchCode).ToString(),
                        "BatchCode","0","BatchCode"
                    },
                    {
                        "UnitCode",
                        Convert.ToInt16(eColTransBasic.UnitCode).ToString(),
                        "Unit","0",""
                    },
                    {
                        "HSNCode",
                        Convert.ToInt16(eColTransBasic.HSNCode).ToString(),
                        "HSNC","0","HSNCode"
                    },
                    {
                        "ExpiryDate",
                        Convert.ToInt16(eColTransBasic.ExpiryDate).ToString(),
                        "ExpiryDate","0",""
                    },
                    {
                        "MRPrice",
                        Convert.ToInt16(eColTransStock.MRPrice).ToString(),
                        "MRP","0","MRPrice"
                    },
                    {
                        "CurrentStock",
                        Convert.ToInt16(eColTransStock.CurrentStock).ToString(),
                        "Stock","0","CurrentStock"
                    },
                    {
                        "PhysicalStock",
                        Convert.ToInt16(eColTransStock.PhysicalStock).ToString(),
                        "Stock","0","PhysicalStock"
                    },
                    {
                        "UnitPrice",
                        Convert.ToInt16(eColTransStock.UnitPrice).ToString(),
                        "Price","70","ItemUnitPrice"
                    },
                    {
                        "Quantity",
                        Convert.ToInt16(eColTransStock.Quantity).ToString(),
                        "Quantity","80","ItemQuantity"
                    },
                    {
                        "GrossAmount",
                        Convert.ToInt16(eColTransStock.GrossAmount).ToString(),
                        "Total","80","GrossAmount"
                    },
                    {
                        "GSTRate",
                        Convert.ToInt16(eColTransStock.GSTRate).ToString(),
                        "GST%","0","GSTRate"
                    },
                    {
                        "CessRate",
                        Convert.ToInt16(eColTransStock.CessRate).ToString(),
                        "Cess%","0",""
                    },
                    {
                        "WastageRate",
                        Convert.ToInt16(eColTransStock.WastageRate).ToString(),
                        "Wastage%","0",""
                    },
                    {
                        "PackingExpRate",
                        Convert.ToInt16(eColTransStock.PackingRate).ToString(),
                        "Packing%","0",""
                    },
                    {
                        "OtherExpRate",
                        Convert.ToInt16(eColTransStock.OtherExpRate).ToString(),
                        "Expense%","0",""
                    },
                    {
                        "ItemCostRate",
                        Convert.ToInt16(eColTransStock.ItemCostRate).ToString(),
                        "Cost%","0",""
                    },
                    {
                        "ItemCostAmount",
                        Convert.ToInt16(eColTransStock.ItemCostAmount).ToString(),
                        "Cost","70",""
                    },
                    {
                        "ItemRemarks",
                        Convert.ToInt16(eColTransBasic.ItemRemarks).ToString(),
                        "Remarks","0",""
                    },
                    {
                        "ItemNumber",
                        Convert.ToInt16(eColTransStock.ItemNumber).ToString(),
                        "ItemNumber","0",""
                    }
                };
            // As in GridColumnSettings, the 22 here must equal the row count of vstrSetting, or
            // the catch leaves the grid with no columns.
            DGVColumn[] pColumns = new DGVColumn[22];
            try
            {
                for (intRow = 0; intRow < 22; intRow++)
                {
                    pColumns[intRow] = new DGVColumn();
                    pColumns[intRow].Focus = true;
                    pColumns[intRow].Visible = true;
                    pColumns[intRow].Order = intRow;
                    pColumns[intRow].Name = vstrSetting[intRow, 0];
                    pColumns[intRow].Number = Convert.ToInt16(vstrSetting[intRow, 1]);
                    pColumns[intRow].Title = vstrSetting[intRow, 2];
                    pColumns[intRow].Width = Convert.ToInt16(vstrSetting[intRow, 3]);
                    if (pColumns[intRow].Width == 0)
                    {
                        pColumns[intRow].Visible = false;
                    }
                    pColumns[intRow].Align = DataGridViewContentAlignment.MiddleRight;
                }
                // The production grid gets its own fetch of the item master for its Item lookup.
                pColumns[Convert.ToInt16(eColTransBasic.ItemName)].HasLookup = true;
                pColumns[Convert.ToInt16(eColTransBasic.ItemName)].LookupData = new BLMstrItems().SearchDetails();

                pColumns[Convert.ToInt16(eColTransBasic.SlNumber)].Locked = true;
                Array.Find(pColumns, c => c.Name == "GrossAmount").Locked = true;
                pColumns[Convert.ToInt16(eColTransBasic.SlNumber)].Focus = false;
                Array.Find(pColumns, c => c.Name == "GrossAmount").Focus = false;
                pColumns[Convert.ToInt16(eColTransStock.Quantity)].Total = true;
                Array.Find(pColumns, c => c.Name == "GrossAmount").Total = true;

                for (intRow = 1; intRow <= 6; intRow++)
                {
                    pColumns[intRow].Align = DataGridViewContentAlignment.MiddleLeft;
                }

                egcService.TotalCaption = 2;
                egcService.TotalValidation = 21;

                egcService.GridColumns = pColumns;

            }
            catch (Exception) { }
        }
        /// <summary>
        /// Refreshes the total rows of both grids whichever grid changed, then recomputes the
        /// header amount. Callers pass 1 for the raw material grid and 2 for the production grid.
        /// </summary>
        private void CalculateColumnTotal(byte bytGridType)
        {
            try
            {
                egcItems.ShowColumnTotal();
                egcService.ShowColumnTotal();

                CalculateTransAmount();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Computes the displayed total as the raw material gross total plus the expense and
        /// other-charges boxes. For example, 1250.40 + 100 + 49.70 gives 1400.10. It then
        /// recomputes the cost figures.
        /// </summary>
        private void CalculateTransAmount()
        {

            double dbItems = 0;
            double dbLessExp = 0;
            double dbOtherCharge = 0;
            double dbTransAmount = 0;
            try
            {                
                // The items total is parsed from the header text of the total strip's gross amount.
                // It is current only after ShowColumnTotal has run; when called from the expense
                // boxes' Validating, the last shown totals are used.
                dbItems = BLCommon.UnboxDouble(egcItems.dgvTotal.Columns["GrossAmount"].HeaderText);

                BLCommon.UnboxDouble(Convert.ToString(egcService.dgvTotal.Columns[13].HeaderText));

                dbLessExp = BLCommon.UnboxDouble(txtExpenses.Text);
                dbOtherCharge = BLCommon.UnboxDouble(txtOtherCharges.Text);
                // The charges are added to the item total rather than taken from it, even though
                // the local variable is named dbLessExp.
                dbTransAmount = dbItems + dbLessExp + dbOtherCharge;
                // Convert.ToInt64 rounds to the nearest whole number, with ties going to the even
                // one. So 1400.10 is shown as 1400, 1400.5 as 1400 and 1401.5 as 1402.
                txtTransAmount.Text = BLCommon.AmountFormat(Convert.ToInt64(dbTransAmount));

                // Runs after txtTransAmount is written, because CalculateCostAmount reads the
                // amount back from that box.
                CalculateCostAmount();

            }
            catch (Exception) { }
        }
        /// <summary>
        /// Copies the current item total, the charges and the shown amount onto boHead and points
        /// boHead.TransDetails at lboDetails. It then redraws every raw material row, so values the
        /// cost logic changed on the objects become visible.
        /// </summary>
        private void CalculateCostAmount()
        {
            try
            { 
                boHead.ItemTotalAmount = BLCommon.UnboxDouble(egcItems.dgvTotal.Columns["GrossAmount"].HeaderText);

                boHead.InvoiceExpense = BLCommon.UnboxDouble(txtExpenses.Text);
                boHead.OtherCharges = BLCommon.UnboxDouble(txtOtherCharges.Text);
                // The amount is parsed back from the formatted, rounded text in txtTransAmount, so
                // boHead gets the whole-number figure and not the unrounded sum.
                boHead.TransactionAmount = BLCommon.UnboxDouble(txtTransAmount.Text);
                // Assigning the reference means later edits to lboDetails are seen through
                // boHead.TransDetails without another copy.
                boHead.TransDetails = lboDetails;

                for (int intRow = 0; intRow < lboDetails.Count; intRow++)
                {
                    RefreshControl(intRow);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Public entry point that starts a blank document and puts the cursor in the remarks box.
        /// Clear swallows its own errors, so this catch sees only failures outside it, such as the
        /// focus call.
        /// </summary>
        public void NewDetails()
        {
            try
            {
                Clear();
                txtTransRemarks.Focus();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "New", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Gathers the header fields from the controls onto boHead, attaches both detail lists and
        /// asks blHead to save. On success the form is cleared for a new document. On failure the
        /// form keeps its contents and shows blHead's error.
        /// </summary>
        public void SaveDetails()
        {
            try
            {
                boHead.EditMode = blnEditMode;
                boHead.PrivilegeValue = strPrivilegeValue;
                // The entry time is stored as DateTime.Now.ToString(), so its text format follows
                // the current culture.
                boHead.EnteredDateTime = System.DateTime.Now.ToString();

                boHead.YearNumber = BOGlobal.YearNumber;
                boHead.SeriesNumber = BLCommon.UnboxInteger(cboSeries.SelectedValue);
                boHead.TransactionNumber = BLCommon.UnboxLongInt(txtTransNumber.Text);
                boHead.TransactionDate = BLCommon.UnboxDateString(mskTransDate.Text);
                // The amount is read back from the formatted total box, which CalculateTransAmount
                // last filled.
                boHead.TransactionAmount = BLCommon.UnboxDouble(txtTransAmount.Text.Trim());
                boHead.TransactionRemarks = txtTransRemarks.Text.Trim();
                boHead.TransDescription = txtDescription.Text.Trim();
                boHead.PriceTypeNumber = BLCommon.UnboxInteger(cboPriceType.SelectedValue);

                boHead.DocumentNumber = txtDocNumber.Text.Trim();
                boHead.DocumentDate = BLCommon.UnboxDateString(mskBatchDate.Text);
                boHead.InvoiceExpense = BLCommon.UnboxDouble(txtExpenses.Text.Trim());
                boHead.OtherCharges = BLCommon.UnboxDouble(txtOtherCharges.Text.Trim());

                boHead.CounterCreated = BOGlobal.MachineName;
                boHead.UserNumberCreated = BOGlobal.UserNumber;


                // Both lists go to boHead by reference. The NewDetails that follows a successful
                // save clears lboDetails and lboServices, and with them boHead's detail lists.
                boHead.TransDetails = lboDetails;
                boHead.TransServices = lboServices;

                Cursor.Current = Cursors.WaitCursor;

                // blHead reports failure through its return value and its objErr, which is copied
                // to the form's objErr before the message is shown.
                if (blHead.SaveDetails(boHead))
                {
                    NewDetails();
                }
                else
                {
                    objErr = blHead.objErr;
                    MessageBox.Show(objErr.ErrorMessage, objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The cursor is reset in finally, so it returns to default after a failed save or
                // an exception too.
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Opens the transaction search for this form's kind of document and loads the one picked.
        /// </summary>
        public void SearchDetails()
        {
            // Stays 0 unless the dialog returns a head number, and 0 means nothing was picked, so
            // the form is left untouched.
            long lngKeyNumber = 0;
            TransTools.UIL.frmSearchTransaction frmSearch;

            try
            {
                // The dialog receives boHead and a delegate to blHead.SearchDetails, which it uses
                // to fill its list, and it reports the choice through lngHeadNumber.
                frmSearch = new TransTools.UIL.frmSearchTransaction(boHead);
                frmSearch.dlgListTrans = new TransTools.BLL.ShowTransListing(blHead.SearchDetails);
                frmSearch.ShowDialog();
                lngKeyNumber = Convert.ToInt64(frmSearch.lngHeadNumber);
                frmSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                if (lngKeyNumber != 0)
                {
                    // The form is cleared first so the grids and lists are empty before
                    // FindDetails adds the loaded rows at indexes from 0.
                    Clear();
                    FindDetails(lngKeyNumber);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SearchDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Loads a stored document into the form. It fills boHead through blHead.FindDetails,
        /// copies the header to the controls, then fetches and shows the raw material and
        /// production detail rows. It expects both grids and lists to be empty on entry, which is
        /// why SearchDetails and BrowseDetails call Clear first.
        /// </summary>
        public void FindDetails(long lngHeadNumber)
        {
            bool blnFound = false;
            System.Collections.Generic.List<BOTransStockDetails> lboConDetails = new System.Collections.Generic.List<BOTransStockDetails>();
            System.Collections.Generic.List<BOTransStockDetails> lboProDetails = new System.Collections.Generic.List<BOTransStockDetails>();
            int intRow;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // blHead.FindDetails fills boHead in place from this key and returns whether the
                // document was found.
                boHead.TransHeadNumber = lngHeadNumber;
                blnFound = blHead.FindDetails(boHead);
                objErr = blHead.objErr;
                if (blnFound)
                {
                    blnEditMode = boHead.EditMode;
                    // Series and price type are assigned as typed values so that the combo matches
                    // them.
                    cboSeries.SelectedValue = (short)boHead.SeriesNumber;      // for Mono, which matches a combo value by type: series numbers are smallint
                    cboPriceType.SelectedValue = (byte)boHead.PriceTypeNumber;      // for Mono, which matches a combo value by type: the price type list holds bytes
                    txtTransNumber.Text = boHead.TransactionNumber.ToString();

                    mskTransDate.Text = BLCommon.DateDataBoxing(boHead.TransactionDate);
                    // The shown total is the stored TransactionAmount and is not recomputed from
                    // the loaded rows, unlike after an edit.
                    txtTransAmount.Text = BLCommon.AmountFormat(boHead.TransactionAmount);
                    txtTransRemarks.Text = boHead.TransactionRemarks;
                    txtDescription.Text = boHead.TransDescription;

                    txtDocNumber.Text = boHead.DocumentNumber;
                    mskBatchDate.Text = BLCommon.DateDataBoxing(boHead.DocumentDate);

                    // The charges are shown with plain ToString, not AmountFormat, so they appear
                    // as raw numbers.
                    txtExpenses.Text = boHead.InvoiceExpense.ToString();
                    txtOtherCharges.Text = boHead.OtherCharges.ToString();


                    // Raw material rows are fetched through blItems_Con and production rows
                    // through blItems_Pro below. The two calls differ only in the logic instance
                    // and the byte passed.
                    lboConDetails = blItems_Con.FindDetails(boHead, (byte)111);
                    for (intRow = 0; intRow < lboConDetails.Count; intRow++)
                    {
                        // The grid row must be added first. Its RowsAdded handler appends a blank
                        // object to lboDetails, which creates the index that the next line
                        // overwrites with the loaded object.
                        egcItems.dgcMain.Rows.Add();
                        lboDetails[intRow] = lboConDetails[intRow];
                        // RefreshControl then writes that object's values into the new row, while
                        // the serial number was already set by RowsAdded.
                        RefreshControl(intRow);
                    }
                    // The total strip is refreshed once after all rows are in. The production loop
                    // below instead refreshes the grid once per row as well.
                    egcItems.ShowColumnTotal();

                    lboProDetails = blItems_Pro.FindDetails(boHead, (byte)110);
                    for (intRow = 0; intRow < lboProDetails.Count; intRow++)
                    {
                        egcService.dgcMain.Rows.Add();
                        // As with the raw material rows, this index exists only because
                        // egcService_RowsAdded appended a blank object when the row was added.
                        lboServices[intRow] = lboProDetails[intRow];
                        RefreshControlService(intRow);
                        egcService.Refresh();
                    }
                    egcService.ShowColumnTotal();

                    // The label shows who created the document, not the current user as Clear sets
                    // it.
                    lblUser.Text = "Counter: " + boHead.CounterCreated + "\nUser: " + boHead.UserNameCreated;
                }
                else
                {
                    // The error name is joined to "Find" without a space to form the message
                    // title.
                    MessageBox.Show(objErr.ErrorMessage, "Find" + objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Deletes the loaded document after a delete privilege check and a repeated yes/no
        /// confirmation. A refused privilege shows blHead's error. A blank document gets a prompt
        /// to pick one first. A successful delete clears the form.
        /// </summary>
        public void DeleteDetails()
        {
            bool blnValid = false;
            try
            {
                boHead.PrivilegeValue = strPrivilegeValue;
                blnValid = blHead.PrivilegeValidation(boHead.PrivilegeValue, ePrivileges.Delete);
                if (blnValid)
                {
                    boHead.DelConfirmation = 0;
                    // This test reads boHead.EditMode, which FindDetails set from the stored
                    // document, and not the form's blnEditMode.
                    if (boHead.EditMode)
                    {
                        // The form only resets DelConfirmation to 0, so the loop ends only when
                        // blHead.DeleteConfirmation raises it to 2. Each round shows that call's
                        // text, and any No answer leaves without deleting.
                        while (boHead.DelConfirmation < 2)
                        {
                            if (MessageBox.Show(blHead.DeleteConfirmation(boHead).ToString(), "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            {
                                return;
                            }
                        }
                        if (boHead.DelConfirmation == 2)
                        {
                            // If the delete returns false, the form keeps the document and shows
                            // no message.
                            if (blHead.DeleteDetails(boHead))
                            {
                                NewDetails();
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please select a transaction to delete", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show(blHead.objErr.ErrorMessage, blHead.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Prints or previews through an InvoiceDocument. It goes ahead only when the print logic
        /// reports error number 0. A header PrintMode of 2 sends the document to PrintDOSInvoice,
        /// and any other mode sends it to PrintWinInvoice.
        /// </summary>
        public void PrintDetails(bool blnPView)
        {
            InvoiceDocument pdPrintDoc = new InvoiceDocument();
            BLPrintInvoice blPrint = new BLPrintInvoice();
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                Cursor.Current = Cursors.Default;

                objErr = blPrint.objErr;
                if (objErr.ErrorNumber == 0)
                {
                    // blnPView picks preview over direct print, and the report path is the folder
                    // the application started from.
                    pdPrintDoc.ShowPreview = blnPView;
                    pdPrintDoc.ReportFilePath = Application.StartupPath;
                    if (pdPrintDoc.Header.PrintMode == 2)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        EAPrintInvoice.PrintDOSInvoice(pdPrintDoc);
                        Cursor.Current = Cursors.Default;
                    }
                    else
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        EAPrintInvoice.PrintWinInvoice(pdPrintDoc);
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
            catch (Exception exc)
            {
                // The catch restores the cursor itself because this method has no finally block.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exc.Message, "PrintInvoice", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Moves to the next or previous stored document next to the current boHead, after checking
        /// the view privilege. A found key clears the form and loads that document. A result of 0
        /// or less shows a message and leaves the form as it is.
        /// </summary>
        public void BrowseDetails(bool blnNext)
        {
            long intHeadNumber = 0;
            bool blnValid = false;
            try
            {
                blnValid = blHead.PrivilegeValidation(strPrivilegeValue, ePrivileges.View);
                if (blnValid)
                {
                    // The search starts from boHead as it stands, so after Clear it is relative to
                    // the freshly computed key, and after a load it is relative to the loaded
                    // document.
                    intHeadNumber = blHead.BrowseNextNumber(boHead, blnNext);
                    if (intHeadNumber > 0)
                    {
                        Clear();
                        FindDetails(intHeadNumber);
                    }
                    else
                    {
                        intHeadNumber = 0;
                        // The title uses the form's objErr, which still holds whatever error was
                        // last copied into it.
                        MessageBox.Show("This is the first document", "Find" + objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show(blHead.objErr.ErrorMessage, blHead.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Browse", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Keeps lboDetails one object ahead with the grid: each added-rows event appends exactly
        /// one detail object, whatever e.RowCount is, and sets the serial numbers.
        /// </summary>
        private void egcItems_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                lboDetails.Add(new BOTransPurchGroupDetails());
                // The serial is the row index plus one, and the grid's last row is numbered with
                // the row count. For example, if the grid holds 4 rows after the add and
                // e.RowIndex is 2, row 2 gets 3 and row 3 gets 4.
                egcItems.dgcMain[0, e.RowIndex].Value = (e.RowIndex + 1);
                egcItems.dgcMain[0, egcItems.dgcMain.Rows.Count - 1].Value = egcItems.dgcMain.Rows.Count;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Removes the matching detail object, recomputes the totals and renumbers the serial
        /// column from 1.
        /// </summary>
        private void egcItems_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                // Only one object is removed per event, and only if the list reaches that index,
                // so a removal beyond the list's end leaves it unchanged.
                if (lboDetails.Count > e.RowIndex)
                {
                    lboDetails.RemoveAt(e.RowIndex);
                }
                CalculateColumnTotal(1);
                // Every row is renumbered in order. For example, after deleting index 1 from 5
                // rows, the remaining 4 rows read 1, 2, 3, 4.
                for (int intRow = 1; intRow <= egcItems.dgcMain.Rows.Count; intRow++)
                {
                    egcItems.dgcMain[0, intRow - 1].Value = intRow;
                }
            }
            catch (Exception) { }
        }
        private void egcItems_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {

        }
        /// <summary>
        /// After an edit, it copies the change into the row's object, lets blItems_Con complete the
        /// edit, redraws the row from the object and recomputes the totals. Errors are swallowed,
        /// so a failed step leaves the row as the grid shows it.
        /// </summary>
        private void egcItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int intRowIndex = 0;
            int intColumnIndex = 0;
            try
            {
                intRowIndex = e.RowIndex;
                intColumnIndex = e.ColumnIndex;
                // The Item column, index 2, is the only lookup column. Its chosen number and name
                // come from the grid column's LookupValue and LookupString, not from the cell
                // text.
                if ((egcItems.GridColumns[intColumnIndex]).HasLookup)
                {
                    if (intColumnIndex == 2)
                    {
                        if (lboDetails.Count > intRowIndex)
                        {
                            lboDetails[intRowIndex].ItemNumber = egcItems.dgcMain.GridColumns[intColumnIndex].LookupValue;
                            lboDetails[intRowIndex].ItemName = egcItems.dgcMain.GridColumns[intColumnIndex].LookupString;
                            // The lookup branch passes the column index while the other branch
                            // passes the column's enum Number. For the Item column the two are
                            // equal, because the table row and the enum value line up.
                            blItems_Con.CellEditCompleted(lboDetails[intRowIndex], intColumnIndex);
                        }
                    }
                }
                else
                {
                    // The Code column, index 1, skips both the copy and CellEditCompleted here.
                    // Its text reaches blItems_Con only through CellValidating, and the
                    // RefreshControl below shows whatever the object then holds.
                    if (intColumnIndex != 1)
                    {
                        // RefreshObjectList reads the whole row into the object before
                        // CellEditCompleted, so the logic sees every current cell value, not only
                        // the edited one.
                        RefreshObjectList(intRowIndex, intColumnIndex);
                        blItems_Con.CellEditCompleted(lboDetails[intRowIndex], egcItems.GridColumns[intColumnIndex].Number);
                    }
                }
                RefreshControl(intRowIndex);
                CalculateColumnTotal(1);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Validates the typed text of a raw material cell through blItems_Con. It redraws the row
        /// from the object and keeps the user in the cell when the text is rejected. In transaction
        /// type 101, a rejected entry in column 4 or 6 creates a batch or HSN record instead of
        /// showing the invalid-entry popup.
        /// </summary>
        private void egcItems_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            bool blnValid = true;
            string strFormattedValue = "";
            BOMstrHSNCode boHSN = new BOMstrHSNCode();
            BOMstrItemBatch boItemBatch = new BOMstrItemBatch();
            try
            {
                // The price type is set on the logic object first, so the validation below prices
                // the row with the combo's current choice.
                blItems_Con.TransPriceType = BLCommon.UnboxByte(cboPriceType.SelectedValue);
                // The grid's last row is skipped, and returning here leaves e.Cancel false so
                // focus can leave it.
                if ((e.RowIndex + 1) == egcItems.dgcMain.Rows.Count)
                {
                    return;
                }
                if (egcItems.CellValidate)
                {
                    // EditedFormattedValue is the text as typed, before the grid commits it to the
                    // cell.
                    strFormattedValue = Convert.ToString(egcItems.dgcMain[e.ColumnIndex, e.RowIndex].EditedFormattedValue);

                    blnValid = blItems_Con.CellValidating(lboDetails[e.RowIndex], e.ColumnIndex, strFormattedValue);
                    RefreshControl(e.RowIndex);
                }
                // Only a rejected value reaches this branch. Because e.Cancel is still set from
                // blnValid below, the cell stays rejected for this attempt even after a record is
                // created.
                if (!blnValid)
                {
                    if (boHead.TransTypeNumber == 101)
                    {
                        if (e.ColumnIndex == 4)
                        {
                            boItemBatch.ItemNumber = lboDetails[e.RowIndex].ItemNumber;
                            boItemBatch.BatchCode = strFormattedValue;
                            boItemBatch.EditMode = false;
                            EAInventory.CreateNewItemBatch(boItemBatch);
                        }

                        if (e.ColumnIndex == 6)
                        {
                            // An HSN record is created only when the row has no HSN number yet. It
                            // takes its rates from the row's object and uses the typed text as
                            // both its code and its name.
                            if (lboDetails[e.RowIndex].HSNNumber == 0)
                            {
                                boHSN.CessRate = lboDetails[e.RowIndex].ItemCessRate;
                                boHSN.GSTRate = lboDetails[e.RowIndex].SalesTaxRate;
                                boHSN.KFCRate = lboDetails[e.RowIndex].ItemKFCRate;
                                boHSN.Code = strFormattedValue;
                                boHSN.Name = boHSN.Code;
                                boHSN.HSNType = 1;
                                boHSN.EditMode = false;
                                EAInventory.CreateHSNCode(boHSN);
                            }
                        }
                    }
                    else
                    {
                        egcItems.dgcMain.PopupMessage("Invalid entry", "Cell Validating", true);
                    }
                }

                // An exception anywhere above skips this line, so the edit is then accepted with
                // e.Cancel left false.
                e.Cancel = !blnValid;

            }
            catch (Exception) { }
        }
        /// <summary>
        /// Writes one detail object's values into its raw material grid row, addressing cells by
        /// column name. Text values go through BLCommon.UnboxString with the argument 250, and
        /// numbers go through UnboxDouble.
        /// </summary>
        private void RefreshControl(int intRowIndex)
        {
            try
            {
                // The row is written only if both the grid and lboDetails reach that index, so a
                // missing object leaves the row unchanged rather than failing.
                if ((egcItems.dgcMain.Rows.Count > intRowIndex) && (lboDetails.Count > intRowIndex))
                {
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemName"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].ItemName, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCode"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].ItemCode, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemNumber"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].ItemNumber, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["HSNCode"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].HSNCode, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["UnitCode"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].UnitCode, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["BatchCode"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].BatchCode, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["MRPrice"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].MaxRetailPrice);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["UnitPrice"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemUnitPrice);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["Quantity"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemQuantity);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["GrossAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].GrossAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["GSTRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].SalesTaxRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["CessRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemCessRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["WastageRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].WastageRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["PackingExpRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].PackingExpRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["OtherExpRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].OtherExpRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemCostRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemCostAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ExpiryDate"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].ItemExpiryDate, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemRemarks"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].ItemRemarks, 250);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Reads a raw material grid row back into its object, the reverse of RefreshControl.
        /// ItemNumber is not read, since only the Item lookup in CellEndEdit sets it. The row is
        /// then redrawn so it shows the values as the object holds them.
        /// </summary>
        private void RefreshObjectList(int intRowIndex, int intColIndex)
        {
            try
            {
                if ((egcItems.dgcMain.Rows.Count > intRowIndex) && (lboDetails.Count > intRowIndex))
                {
                    lboDetails[intRowIndex].ItemName = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemName"].Value, 250);
                    lboDetails[intRowIndex].ItemCode = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCode"].Value, 250);
                    lboDetails[intRowIndex].HSNCode = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["HSNCode"].Value, 250);
                    lboDetails[intRowIndex].BatchCode = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["BatchCode"].Value, 250);
                    lboDetails[intRowIndex].UnitCode = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["UnitCode"].Value, 250);
                    lboDetails[intRowIndex].MaxRetailPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["MRPrice"].Value);
                    lboDetails[intRowIndex].ItemUnitPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["UnitPrice"].Value);
                    lboDetails[intRowIndex].ItemQuantity = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["Quantity"].Value);
                    lboDetails[intRowIndex].GrossAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["GrossAmount"].Value);
                    lboDetails[intRowIndex].SalesTaxRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["GSTRate"].Value);
                    lboDetails[intRowIndex].ItemCessRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["CessRate"].Value);
                    lboDetails[intRowIndex].WastageRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["WastageRate"].Value);
                    lboDetails[intRowIndex].PackingExpRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["PackingExpRate"].Value);
                    lboDetails[intRowIndex].OtherExpRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["OtherExpRate"].Value);
                    lboDetails[intRowIndex].ItemCostRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostRate"].Value);
                    lboDetails[intRowIndex].ItemCostAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostAmount"].Value);
                    // The expiry date is parsed with UnboxDateString. RefreshControl shows it back
                    // through UnboxString, so the cell then displays the object's date text.
                    lboDetails[intRowIndex].ItemExpiryDate = BLCommon.UnboxDateString(egcItems.dgcMain.Rows[intRowIndex].Cells["ExpiryDate"].Value);
                    lboDetails[intRowIndex].ItemRemarks = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemRemarks"].Value, 250);
                }
                // This redraw runs even when the guard above skipped the copy. RefreshControl
                // applies the same guard, so nothing is written then.
                RefreshControl(intRowIndex);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Appends one blank detail object to lboServices for each added-rows event and numbers the
        /// serial column, in the same way as egcItems_RowsAdded.
        /// </summary>
        private void egcService_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // This grid appends a BOTransStockDetails, while the raw material handler appends
                // a BOTransPurchGroupDetails into its list.
                lboServices.Add(new BOTransStockDetails());
                egcService.dgcMain[0, e.RowIndex].Value = (e.RowIndex + 1);
                egcService.dgcMain[0, egcService.dgcMain.Rows.Count - 1].Value = egcService.dgcMain.Rows.Count;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Removes the matching production object if the list reaches that index, recomputes totals
        /// and renumbers the serial column from 1.
        /// </summary>
        private void egcService_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                if (lboServices.Count > e.RowIndex)
                {
                    lboServices.RemoveAt(e.RowIndex);
                }
                CalculateColumnTotal(2);
                for (int intRow = 1; intRow <= egcService.dgcMain.Rows.Count; intRow++)
                {
                    egcService.dgcMain[0, intRow - 1].Value = intRow;
                }
            }
            catch (Exception) { }
        }
        private void egcService_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {

        }
        /// <summary>
        /// Production version of the cell-end-edit flow, using lboServices and blItems_Pro. The
        /// Item lookup fills the number and name, other columns except Code are read back from the
        /// row, and the row is redrawn and the totals recomputed.
        /// </summary>
        private void egcService_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int intRowIndex = 0;
            int intColumnIndex = 0;
            try
            {
                intRowIndex = e.RowIndex;
                intColumnIndex = e.ColumnIndex;
                if ((egcService.GridColumns[intColumnIndex]).HasLookup)
                {
                    if (intColumnIndex == 2)
                    {
                        if (lboServices.Count > intRowIndex)
                        {
                            lboServices[intRowIndex].ItemNumber = egcService.dgcMain.GridColumns[intColumnIndex].LookupValue;
                            lboServices[intRowIndex].ItemName = egcService.dgcMain.GridColumns[intColumnIndex].LookupString;
                            blItems_Pro.CellEditCompleted(lboServices[intRowIndex], intColumnIndex);
                        }
                    }
                }
                else
                {
                    if (intColumnIndex != 1)
                    {
                        RefreshObjectListService(intRowIndex, intColumnIndex);
                        blItems_Pro.CellEditCompleted(lboServices[intRowIndex], egcService.GridColumns[intColumnIndex].Number);
                    }
                }
                RefreshControlService(intRowIndex);
                CalculateColumnTotal(2);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Validates a production cell through blItems_Pro. Unlike the raw material grid, it has no
        /// type-101 branch, so every rejected value shows the invalid-entry popup and keeps the
        /// user in the cell.
        /// </summary>
        private void egcService_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            bool blnValid = true;
            string strFormattedValue = "";
            try
            {
                // The current price type is pushed to blItems_Pro before validation, as the raw
                // material handler does for blItems_Con.
                blItems_Pro.TransPriceType = BLCommon.UnboxByte(cboPriceType.SelectedValue);
                if ((e.RowIndex + 1) == egcService.dgcMain.Rows.Count)
                {
                    return;
                }
                if (egcService.CellValidate)
                {
                    strFormattedValue = Convert.ToString(egcService.dgcMain[e.ColumnIndex, e.RowIndex].EditedFormattedValue);

                    blnValid = blItems_Pro.CellValidating(lboServices[e.RowIndex], e.ColumnIndex, strFormattedValue);
                    RefreshControlService(e.RowIndex);
                }
                if (!blnValid)
                {
                    egcService.dgcMain.PopupMessage("Invalid entry", "Cell Validating", true);
                }

                e.Cancel = !blnValid;

            }
            catch (Exception) { }
        }
        /// <summary>
        /// Writes one production object into its egcService row by column name, only when both the
        /// grid and lboServices reach that index.
        /// </summary>
        private void RefreshControlService(int intRowIndex)
        {
            try
            {
                if ((egcService.dgcMain.Rows.Count > intRowIndex) && (lboServices.Count > intRowIndex))
                {
                    egcService.dgcMain.Rows[intRowIndex].Cells["ItemName"].Value = BLCommon.UnboxString(lboServices[intRowIndex].ItemName, 250);
                    egcService.dgcMain.Rows[intRowIndex].Cells["ItemCode"].Value = BLCommon.UnboxString(lboServices[intRowIndex].ItemCode, 250);
                    egcService.dgcMain.Rows[intRowIndex].Cells["ItemNumber"].Value = BLCommon.UnboxString(lboServices[intRowIndex].ItemNumber, 250);
                    egcService.dgcMain.Rows[intRowIndex].Cells["HSNCode"].Value = BLCommon.UnboxString(lboServices[intRowIndex].HSNCode, 250);
                    egcService.dgcMain.Rows[intRowIndex].Cells["UnitCode"].Value = BLCommon.UnboxString(lboServices[intRowIndex].UnitCode, 250);
                    egcService.dgcMain.Rows[intRowIndex].Cells["BatchCode"].Value = BLCommon.UnboxString(lboServices[intRowIndex].BatchCode, 250);
                    egcService.dgcMain.Rows[intRowIndex].Cells["MRPrice"].Value = BLCommon.UnboxDouble(lboServices[intRowIndex].MaxRetailPrice);
                    egcService.dgcMain.Rows[intRowIndex].Cells["UnitPrice"].Value = BLCommon.UnboxDouble(lboServices[intRowIndex].ItemUnitPrice);
                    egcService.dgcMain.Rows[intRowIndex].Cells["Quantity"].Value = BLCommon.UnboxDouble(lboServices[intRowIndex].ItemQuantity);
                    egcService.dgcMain.Rows[intRowIndex].Cells["GrossAmount"].Value = BLCommon.UnboxDouble(lboServices[intRowIndex].GrossAmount);
                    egcService.dgcMain.Rows[intRowIndex].Cells["GSTRate"].Value = BLCommon.UnboxDouble(lboServices[intRowIndex].SalesTaxRate);
                    egcService.dgcMain.Rows[intRowIndex].Cells["CessRate"].Value = BLCommon.UnboxDouble(lboServices[intRowIndex].ItemCessRate);
                    egcService.dgcMain.Rows[intRowIndex].Cells["WastageRate"].Value = BLCommon.UnboxDouble(lboServices[intRowIndex].WastageRate);
                    egcService.dgcMain.Rows[intRowIndex].Cells["PackingExpRate"].Value = BLCommon.UnboxDouble(lboServices[intRowIndex].PackingExpRate);
                    egcService.dgcMain.Rows[intRowIndex].Cells["OtherExpRate"].Value = BLCommon.UnboxDouble(lboServices[intRowIndex].OtherExpRate);
                    egcService.dgcMain.Rows[intRowIndex].Cells["ItemCostRate"].Value = BLCommon.UnboxDouble(lboServices[intRowIndex].ItemCostRate);
                    egcService.dgcMain.Rows[intRowIndex].Cells["ItemCostAmount"].Value = BLCommon.UnboxDouble(lboServices[intRowIndex].ItemCostAmount);
                    egcService.dgcMain.Rows[intRowIndex].Cells["ExpiryDate"].Value = BLCommon.UnboxString(lboServices[intRowIndex].ItemExpiryDate, 250);
                    egcService.dgcMain.Rows[intRowIndex].Cells["ItemRemarks"].Value = BLCommon.UnboxString(lboServices[intRowIndex].ItemRemarks, 250);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Reads a production grid row back into its object. Unlike RefreshObjectList, it redraws
        /// the row only inside the guard, so an out-of-range index does nothing at all.
        /// </summary>
        private void RefreshObjectListService(int intRowIndex, int intColIndex)
        {
            try
            {
                if ((egcService.dgcMain.Rows.Count > intRowIndex) && (lboServices.Count > intRowIndex))
                {
                    lboServices[intRowIndex].ItemName = BLCommon.UnboxString(egcService.dgcMain.Rows[intRowIndex].Cells["ItemName"].Value, 250);
                    lboServices[intRowIndex].ItemCode = BLCommon.UnboxString(egcService.dgcMain.Rows[intRowIndex].Cells["ItemCode"].Value, 250);
                    lboServices[intRowIndex].HSNCode = BLCommon.UnboxString(egcService.dgcMain.Rows[intRowIndex].Cells["HSNCode"].Value, 250);
                    lboServices[intRowIndex].BatchCode = BLCommon.UnboxString(egcService.dgcMain.Rows[intRowIndex].Cells["BatchCode"].Value, 250);
                    lboServices[intRowIndex].UnitCode = BLCommon.UnboxString(egcService.dgcMain.Rows[intRowIndex].Cells["UnitCode"].Value, 250);
                    lboServices[intRowIndex].MaxRetailPrice = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["MRPrice"].Value);
                    lboServices[intRowIndex].ItemUnitPrice = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["UnitPrice"].Value);
                    lboServices[intRowIndex].ItemQuantity = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["Quantity"].Value);
                    lboServices[intRowIndex].GrossAmount = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["GrossAmount"].Value);
                    lboServices[intRowIndex].SalesTaxRate = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["GSTRate"].Value);
                    lboServices[intRowIndex].ItemCessRate = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["CessRate"].Value);
                    lboServices[intRowIndex].WastageRate = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["WastageRate"].Value);
                    lboServices[intRowIndex].PackingExpRate = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["PackingExpRate"].Value);
                    lboServices[intRowIndex].OtherExpRate = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["OtherExpRate"].Value);
                    lboServices[intRowIndex].ItemCostRate = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["ItemCostRate"].Value);
                    lboServices[intRowIndex].ItemCostAmount = BLCommon.UnboxDouble(egcService.dgcMain.Rows[intRowIndex].Cells["ItemCostAmount"].Value);
                    lboServices[intRowIndex].ItemExpiryDate = BLCommon.UnboxDateString(egcService.dgcMain.Rows[intRowIndex].Cells["ExpiryDate"].Value);
                    lboServices[intRowIndex].ItemRemarks = BLCommon.UnboxString(egcService.dgcMain.Rows[intRowIndex].Cells["ItemRemarks"].Value, 250);
                    RefreshControlService(intRowIndex);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Recomputes the total and cost figures from the current charges. The items total comes
        /// from the total strip as last shown, since no column total is refreshed here.
        /// </summary>
        private void txtExpenses_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                CalculateTransAmount();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Same as txtExpenses_Validating, for the other-charges box.
        /// </summary>
        private void txtOtherCharges_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                CalculateTransAmount();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Lets blItems_Con recalculate every raw material object for the given kind of change,
        /// then redraws each row and refreshes the totals, because the logic changes the objects
        /// and not the grid.
        /// </summary>
        private void ReCalculateColumnItem(eReCalcTypeItem eTypItmCalc)
        {
            try
            {
                blItems_Con.ReCalculateColumnValues(lboDetails, eTypItmCalc);
                for (int intRow = 0; intRow < lboDetails.Count; intRow++)
                {
                    RefreshControl(intRow);
                }
                CalculateColumnTotal(1);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Production counterpart of ReCalculateColumnItem, using blItems_Pro and lboServices.
        /// </summary>
        private void ReCalculateColumnService(eReCalcTypeItem eTypSerCalc)
        {
            try
            {
                blItems_Pro.ReCalculateColumnValues(lboServices, eTypSerCalc);
                for (int intRow = 0; intRow < lboServices.Count; intRow++)
                {
                    RefreshControlService(intRow);
                }
                CalculateColumnTotal(2);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// The context-menu handlers call the public methods directly. Those methods show their own
        /// error messages, so these outer catches only take what escapes them.
        /// </summary>
        private void tsmItemNew_Click(object sender, EventArgs e)
        {
            try
            {
                NewDetails();
            }
            catch (Exception) { }
        }
        private void tsmItemSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveDetails();
            }
            catch (Exception) { }
        }
        private void tsmItemSearch_Click(object sender, EventArgs e)
        {
            try
            {
                SearchDetails();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Exports the raw material grid's rows through the shared file-access helper. The grid
        /// control is cast to a plain DataGridView for that call.
        /// </summary>
        private void tsmExportRawMaterial_Click(object sender, EventArgs e)
        {
            try
            {
                BLFileAccess.ExportDataGridToExcel(((DataGridView)(egcItems.dgcMain)));
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Same export as above, for the production grid.
        /// </summary>
        private void tsmExportFinishedItem_Click(object sender, EventArgs e)
        {
            try
            {
                BLFileAccess.ExportDataGridToExcel(((DataGridView)(egcService.dgcMain)));
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Copies the raw material grid to the clipboard through the same helper class. The
        /// finished-items handler below does this for the production grid.
        /// </summary>
        private void tsmCopyRawMaterial_Click(object sender, EventArgs e)
        {
            try
            {
                BLFileAccess.CopyDataGridToClipboard(egcItems.dgcMain);
            }
            catch (Exception) { }
        }
        private void tsmCopyFinishedItem_Click(object sender, EventArgs e)
        {
            try
            {
                BLFileAccess.CopyDataGridToClipboard(egcService.dgcMain);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Pressing Enter in the other-charges box moves focus into the raw material grid, so entry
        /// continues from the header into the first grid.
        /// </summary>
        private void txtOtherCharges_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    egcItems.dgcMain.Focus();
                }
            }
            catch (Exception) { }
        }

    }
}

 /*
  * Shows an item's previous and current prices side by side in a six-row grid, one column per
  * price type, along with margin rows and percentage-ratio rows. Load builds the fixed rows and
  * labels, hides disabled price types, applies the configured colours and restores the saved
  * window position. RefreshPriceCompaire fills the grid from ItemPricePrevious and
  * ItemPriceCurrent, and HighlightPriceColumn marks the column given by PriceColumn. Both methods
  * index rows that Load adds, so they only work once Load has run. The painting and formatting
  * handlers make each pair of Type cells look like one merged cell. Every method except the
  * constructor swallows its own exceptions.
  */
 using System;
using System.Windows.Forms;
using System.Drawing;

using Inventory.BOL;
using Inventory.BLL;

using BasicTools.BLL;
using GeneralTools.BLL;

namespace Inventory.UIL
{
    public partial class frmPriceCompare : Form
    { 
        /// <summary>
        /// Grid row indexes: old and new price, old and new margin, then the ratio against cost and
        /// the ratio against the MRP column.
        /// </summary>
        private const byte cPROld = 0;
        private const byte cPRNew = 1;
        private const byte cMROld = 2;
        private const byte cMRNew = 3;
        private const byte cRRCST = 4;
        private const byte cRRMRP = 5;

        /// <summary>
        /// Grid column indexes. They must match the order of the designer's Columns.AddRange (Type,
        /// Value, Cost, MRP, Retail, Member, Dealer, Branch, MOP), or every lookup lands in the
        /// wrong column.
        /// </summary>
        private const byte cColTyp = 0;
        private const byte cColVal = 1;
        private const byte cColCst = 2;
        private const byte cColMax = 3;
        private const byte cColRtl = 4;
        private const byte cColMem = 5;
        private const byte cColDlr = 6;
        private const byte cColBrh = 7;
        private const byte cColMin = 8;

        /// <summary>
        /// Index of the grid column to highlight. HighlightPriceColumn only acts on values from
        /// cColCst (2) to cColMin (8).
        /// </summary>
        public byte PriceColumn { set; get; }
        /// <summary>
        /// Source for the old price row. When it is null, RefreshPriceCompaire leaves that row
        /// untouched.
        /// </summary>
        public BOTransItemPrice ItemPricePrevious { set; get; }
        /// <summary>
        /// Source for the new price row, the caption and the per-type rates that
        /// RefreshPriceCompaire uses to compute new prices.
        /// </summary>
        public BOTransItemPrice ItemPriceCurrent { set; get; }

        public frmPriceCompare()
        {
            InitializeComponent();
        }

        private void frmPriceCompaire_Load(object sender, EventArgs e)
        {
            // Counts hidden optional columns. Each is 80 wide in the designer, so two hidden
            // columns shrink the form by 160.
            int mColumnsHidden=0;
            // Starts at 250 and drops by 50 for each hidden pair of rows before it is assigned to
            // Height. With both margin and ratio rows hidden, the height becomes 150.
            int mFormWidth = 250;

            try
            {
                // Creates the six rows named by the row constants. Every later index by
                // cPROld..cRRMRP depends on these rows existing.
                dgvPrice.Rows.Add(6);
                dgvPrice.AutoGenerateColumns = false;

                // Set the Price captions
                dgvPrice.Columns[cColBrh].HeaderText = BOGeneralOption.PriceTypes.BranchPrice.PriceTypeCaption;
                // Only the five configurable price types take captions from the options. Type,
                // Value, Cost and MRP keep their designer header text.
                dgvPrice.Columns[cColDlr].HeaderText = BOGeneralOption.PriceTypes.DealerPrice.PriceTypeCaption;
                dgvPrice.Columns[cColMem].HeaderText = BOGeneralOption.PriceTypes.MemberPrice.PriceTypeCaption;
                dgvPrice.Columns[cColMin].HeaderText = BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeCaption;
                dgvPrice.Columns[cColRtl].HeaderText = BOGeneralOption.PriceTypes.RetailPrice.PriceTypeCaption;
                
                // Set the columns visible
                if (BOGeneralOption.PriceTypes.BranchPrice.PriceTypeStatus == 0)
                { dgvPrice.Columns[cColBrh].Visible = false; mColumnsHidden++; }
                // A PriceTypeStatus of 0 hides that price type's column and counts it toward the
                // width reduction.
                if (BOGeneralOption.PriceTypes.DealerPrice.PriceTypeStatus == 0)
                { dgvPrice.Columns[cColDlr].Visible = false; mColumnsHidden++; }
                if (BOGeneralOption.PriceTypes.MemberPrice.PriceTypeStatus == 0)
                { dgvPrice.Columns[cColMem].Visible = false; mColumnsHidden++; }
                if (BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeStatus == 0)
                { dgvPrice.Columns[cColMin].Visible = false; mColumnsHidden++; }
                if (BOGeneralOption.PriceTypes.RetailPrice.PriceTypeStatus == 0)
                { dgvPrice.Columns[cColRtl].Visible = false; mColumnsHidden++; }

                // Resize the form width if any column hides
                if (mColumnsHidden != 0) { this.Width -= mColumnsHidden * 80; }

                // Type and Value Types columns text
                for (int vRow = 0; vRow <= 5; vRow++)
                {
                    // Set Price, Margne or Raio Type
                    if (vRow == cPROld || vRow == cPRNew)
                    { dgvPrice.Rows[vRow].Cells["PriceType"].Value = "Price";}
                    else if (vRow == cMROld || vRow == cMRNew)
                    { dgvPrice.Rows[vRow].Cells["PriceType"].Value = "Margin"; }
                    else if (vRow == cRRCST || vRow == cRRMRP)
                    {
                        // Ratio rows get their own Value labels here ("Cost", "MRP"), because the
                        // Old/New labelling below only covers the price and margin rows.
                        dgvPrice.Rows[vRow].Cells["PriceType"].Value = "Ratio";
                        if (vRow == cRRCST) { dgvPrice.Rows[vRow].Cells["ValueType"].Value = "Cost"; }
                        if (vRow == cRRMRP) { dgvPrice.Rows[vRow].Cells["ValueType"].Value = "MRP"; }
                    }

                    // Set Old or New Value Type
                    if (vRow == cPROld || vRow == cMROld )
                        dgvPrice.Rows[vRow].Cells["ValueType"].Value = "Old"; //Old
                    else if (vRow == cPRNew || vRow == cMRNew)
                        dgvPrice.Rows[vRow].Cells["ValueType"].Value = "New"; //New
                }

                // Gives the Type column its own background, set before ChangeColumeColour, which
                // leaves the Type column alone.
                dgvPrice.Columns[cColTyp].DefaultCellStyle.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

                // Applies the configured column colours and the grey background of the new-value
                // rows.
                this.ChangeColumeColour();

                // Hiding a row pair only sets Visible, so RefreshPriceCompaire still computes and
                // stores values in those rows.
                if (BOGeneralOption.HidePriceCompareMargin == true)
                {
                    dgvPrice.Rows[cMROld].Visible = false;
                    dgvPrice.Rows[cMRNew].Visible = false;
                    mFormWidth -= 50;
                }
                if (BOGeneralOption.HidePriceCompareRatio == true)
                {
                    dgvPrice.Rows[cRRCST].Visible = false;
                    dgvPrice.Rows[cRRMRP].Visible = false;
                    mFormWidth -= 50;
                }
                // The option-based height is applied here, and it overrides the designer's
                // ClientSize height.
                this.Height = mFormWidth;
                

                // Places the form flush with the right edge of the primary screen as a fallback.
                // WinFormLocation moves it only if a saved position is within range.
                this.Left = Screen.PrimaryScreen.WorkingArea.Width - this.Width;
                this.WinFormLocation();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Saves the form position as "X;Y" (for example "120;40"), which WinFormLocation later
        /// reads back from the same registry value.
        /// </summary>
        private void frmPriceCompare_FormClosing(object sender, FormClosingEventArgs e)
        {
            string vLocationFormLoc = "";
            Point vFormLocation=new Point();
            try
            {
                vFormLocation = this.Location; // Location of the form (at runtime)
                vLocationFormLoc = vFormLocation.X + ";" + vFormLocation.Y;
                new BLRegistry().SaveRegistry(this.ProductName, "F6WinLocation", vLocationFormLoc);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Compares a cell with the one directly above it by their string text. The result is false
        /// when either value is null or any exception occurs. The caller must pass a row of at
        /// least 1, because row - 1 is read.
        /// </summary>
        private bool IsTheSameCellValue(int column, int row)
        {
            DataGridViewCell vCell1 = dgvPrice[column, row];
            DataGridViewCell vCell2 = dgvPrice[column, row - 1];
            try
            {
                if (vCell1.Value == null || vCell2.Value == null)
                {
                    return false;
                }
                return vCell1.Value.ToString() == vCell2.Value.ToString();
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes the bottom border of the Type cell in rows 0, 2 and 4, so each Price, Margin and
        /// Ratio pair reads as one cell. CellFormatting blanks the repeated text in the lower row.
        /// </summary>
        private void dgvPrice_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Display empty row for the Parent column
                if (e.ColumnIndex == cColTyp)
                {
                    if (e.RowIndex == cPROld || e.RowIndex == cMROld || e.RowIndex == cRRCST)
                    {
                        e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
                    }
                }                
            }
            catch (Exception)
            {
                
            }
        }

        private void dgvPrice_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Row 0 has no row above it, so the comparison in IsTheSameCellValue is skipped
                // for it.
                if (e.RowIndex == cPROld)
                { 
                    return; 
                }
                // Example: row 1's Type "Price" equals row 0's "Price", so row 1 displays blank.
                // Row 2's "Margin" differs from row 1's "Price", so it stays visible.
                if (e.ColumnIndex == cColTyp && IsTheSameCellValue(e.ColumnIndex, e.RowIndex))
                {
                    e.Value = "";
                    e.FormattingApplied = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Relies on cell-style precedence, where a cell's Style overrides the row default, which
        /// overrides the column default. All new-value cells are reset to grey first. The chosen
        /// column's new cells then get that column's own default colour, so it stands out against
        /// the grey rows.
        /// </summary>
        public void HighlightPriceColumn()
        {
            try
            {
                // The grid has six rows only after Load, and the guard skips the method if it is
                // called before then.
                if (dgvPrice.Rows.Count > 4)
                { 
                    // Remove hilighter all columns at the first
                    for (int vCol = cColCst; vCol <= cColMin; vCol++)
                    {
                        dgvPrice.Rows[cPRNew].Cells[vCol].Style.BackColor = System.Drawing.SystemColors.GradientInactiveCaption; // LightGray
                        dgvPrice.Rows[cMRNew].Cells[vCol].Style.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        dgvPrice.Rows[cRRMRP].Cells[vCol].Style.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    }

                    // Hilighter the select Price column
                    if (PriceColumn >= cColCst && PriceColumn <= cColMin)
                    {
                        dgvPrice.Rows[cPRNew].Cells[PriceColumn].Style.BackColor = dgvPrice.Columns[PriceColumn].DefaultCellStyle.BackColor;
                        dgvPrice.Rows[cMRNew].Cells[PriceColumn].Style.BackColor = dgvPrice.Columns[PriceColumn].DefaultCellStyle.BackColor;
                        dgvPrice.Rows[cRRMRP].Cells[PriceColumn].Style.BackColor = dgvPrice.Columns[PriceColumn].DefaultCellStyle.BackColor;
                    }
                    // Reapplies the column and row defaults after the per-cell overrides above.
                    this.ChangeColumeColour();
                }

            }
            catch (Exception)
            {                
            }
        }

        /// <summary>
        /// Fills the old and new price rows as formatted text, then reads the numbers back from the
        /// cells. For each column from MRP to MOP, it computes the new price, the old and new
        /// margins, and two percentage ratios. Example: new cost 100 and RetailRate 20 give a new
        /// retail price of 120 and a new margin of 20. The cost ratio is 20/100*100 = 20. With a
        /// new MRP of 150, the MRP ratio is 20/150*100 = 13.33.
        /// </summary>
        public void RefreshPriceCompaire()
        {
            double mM, mR, mRate, mOldCost, mNewCost, mMRPPrice, mNewPrice, mOldPrice, mPriceDiff, mCostDiff;
            try
            {
                // Rate column if the ItemPricePrevious is not nothing
                if (ItemPricePrevious != null)
                {
                    dgvPrice.Rows[cPROld].Cells[cColCst].Value = ItemPricePrevious.ItemCostAmount.AmountFormat();
                    dgvPrice.Rows[cPROld].Cells[cColMax].Value = ItemPricePrevious.MaxRetailPrice.AmountFormat();
                    dgvPrice.Rows[cPROld].Cells[cColRtl].Value = ItemPricePrevious.RetailSalesPrice.AmountFormat();
                    dgvPrice.Rows[cPROld].Cells[cColMem].Value = ItemPricePrevious.MemberSalesPrice.AmountFormat();
                    dgvPrice.Rows[cPROld].Cells[cColDlr].Value = ItemPricePrevious.DealerSalesPrice.AmountFormat();
                    dgvPrice.Rows[cPROld].Cells[cColBrh].Value = ItemPricePrevious.BranchSalesPrice.AmountFormat();
                    dgvPrice.Rows[cPROld].Cells[cColMin].Value = ItemPricePrevious.MinOperatingPrice.AmountFormat();
                }

                // Rate column if the ItemPrice is not nothing
                if (ItemPriceCurrent != null)
                {
                    // Hearder
                    lblCaption.Text = "ITEM NAME : " + ItemPriceCurrent.ItemName.UnboxString(250).ToUpper();

                    // Price column
                    dgvPrice.Rows[cPRNew].Cells[cColCst].Value = ItemPriceCurrent.ItemCostAmount.AmountFormat();
                    dgvPrice.Rows[cPRNew].Cells[cColMax].Value = ItemPriceCurrent.MaxRetailPrice.AmountFormat();
                    dgvPrice.Rows[cPRNew].Cells[cColRtl].Value = ItemPriceCurrent.RetailSalesPrice.AmountFormat();
                    dgvPrice.Rows[cPRNew].Cells[cColMem].Value = ItemPriceCurrent.MemberSalesPrice.AmountFormat();
                    dgvPrice.Rows[cPRNew].Cells[cColDlr].Value = ItemPriceCurrent.DealerSalesPrice.AmountFormat();
                    dgvPrice.Rows[cPRNew].Cells[cColBrh].Value = ItemPriceCurrent.BranchSalesPrice.AmountFormat();
                    dgvPrice.Rows[cPRNew].Cells[cColMin].Value = ItemPriceCurrent.MinOperatingPrice.AmountFormat();
                }

                // Costs and the new MRP are read back from the just-formatted cells, so these
                // values follow AmountFormat's rounding.
                mOldCost = dgvPrice.Rows[cPROld].Cells[cColCst].Value.UnboxDouble();
                mNewCost = dgvPrice.Rows[cPRNew].Cells[cColCst].Value.UnboxDouble();
                mOldPrice = dgvPrice.Rows[cPROld].Cells[cColMax].Value.UnboxDouble();
                mNewPrice = dgvPrice.Rows[cPRNew].Cells[cColMax].Value.UnboxDouble();
                
                for (int vCol = cColMax; vCol <= cColMin; vCol++) //Start from the MRP column
                {
                    // Rates reset per column. The MRP column has no rate and keeps mRate at 0.
                    mM = 0; mR= 0; mRate = 0;

                    // Current price margin
                    if (vCol == cColRtl) //Retail
                    { mRate = ItemPriceCurrent.RetailRate;}
                    if (vCol == cColMem) //Member
                    { mRate = ItemPriceCurrent.MemberRate;}
                    if (vCol == cColDlr) //Dealer
                    { mRate = ItemPriceCurrent.DealerRate;}
                    if (vCol == cColBrh) //Branch/Sub dealer
                    { mRate = ItemPriceCurrent.BranchRate;}
                    if (vCol == cColMin) //Min operating
                    { mRate = ItemPriceCurrent.MOPRate; }

                    mMRPPrice = 0;
                    mOldPrice = dgvPrice.Rows[cPROld].Cells[vCol].Value.UnboxDouble();
                    // The new price is the new cost plus mRate percent. A zero rate leaves it 0,
                    // which replaces the value copied from ItemPriceCurrent for that column.
                    if (mRate != 0) { mMRPPrice = mNewCost + (mNewCost * mRate / 100); }
                    // The MRP column is not derived from a rate. It reuses the new MRP already in
                    // the cell.
                    if (vCol == cColMax) { mMRPPrice = dgvPrice.Rows[cPRNew].Cells[vCol].Value.UnboxDouble(); } //Max price

                    // New price
                    dgvPrice.Rows[cPRNew].Cells[vCol].Value = mMRPPrice.AmountFormat();

                    // Different
                    mCostDiff = mOldPrice - mOldCost;
                    // Old margin is the old price minus the old cost. Example: an old retail price
                    // of 110 and an old cost of 90 give 20.
                    dgvPrice.Rows[cMROld].Cells[vCol].Value = mCostDiff.AmountFormat();
                    mPriceDiff = mMRPPrice - mNewCost;
                    // New margin is the computed new price minus the new cost.
                    dgvPrice.Rows[cMRNew].Cells[vCol].Value = mPriceDiff.AmountFormat();
                    
                    // Ratio
                    if ((mNewCost != 0)) { mM = mPriceDiff / mNewCost * 100; }
                    // A zero new cost leaves this ratio at 0 instead of dividing by zero.
                    dgvPrice.Rows[cRRCST].Cells[vCol].Value = mM.AmountFormat();                    
                    // The MRP ratio divides by the new MRP. When that is 0, the ratio stays 0.
                    if (mNewPrice != 0) { mR = mPriceDiff / mNewPrice * 100; }
                    dgvPrice.Rows[cRRMRP].Cells[vCol].Value = mR.AmountFormat();
                    
                    // Cost Change sign
                    if (mOldCost == 0 | mNewCost == 0 || mOldCost == mNewCost)
                    {
                        // When either cost is 0 or the two costs are equal, the new cost is shown
                        // in plain black. This block repeats every loop pass with the same result.
                        dgvPrice.Rows[cPRNew].Cells[cColCst].Style.ForeColor = Color.Black;
                        dgvPrice.Rows[cPRNew].Cells[cColCst].Style.Font = dgvPrice.Rows[cPRNew].Cells[cColMax].Style.Font;
                    }   
                    else
                    {
                        // A changed cost is shown bold, red when it went up and green when it went
                        // down.
                        dgvPrice.Rows[cPRNew].Cells[cColCst].Style.Font = new Font(dgvPrice.RowTemplate.DefaultCellStyle.Font, FontStyle.Bold);
                        if (mNewCost > mOldCost)
                        { dgvPrice.Rows[cPRNew].Cells[cColCst].Style.ForeColor = Color.Red; }
                        else
                        { dgvPrice.Rows[cPRNew].Cells[cColCst].Style.ForeColor = Color.Green; }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// A PriceTypeColour of 0 keeps the column's current background. Any other value is passed
        /// to Color.FromArgb as a packed ARGB integer. Afterwards, the three new-value rows get a
        /// grey row default, which outranks the column colours.
        /// </summary>
        private void ChangeColumeColour()
        {
            try
            {
                if (BOGeneralOption.PriceTypes.PurchaseCost.PriceTypeColour != 0)
                    dgvPrice.Columns[cColCst].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(BOGeneralOption.PriceTypes.PurchaseCost.PriceTypeColour);
                
                if (BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeColour != 0)
                    dgvPrice.Columns[cColMax].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeColour);
                
                if (BOGeneralOption.PriceTypes.RetailPrice.PriceTypeColour != 0)
                    dgvPrice.Columns[cColRtl].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(BOGeneralOption.PriceTypes.RetailPrice.PriceTypeColour);
                
                if (BOGeneralOption.PriceTypes.MemberPrice.PriceTypeColour != 0)
                    dgvPrice.Columns[cColMem].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(BOGeneralOption.PriceTypes.MemberPrice.PriceTypeColour);
                
                if (BOGeneralOption.PriceTypes.DealerPrice.PriceTypeColour != 0)
                    dgvPrice.Columns[cColDlr].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(BOGeneralOption.PriceTypes.DealerPrice.PriceTypeColour);
                
                if (BOGeneralOption.PriceTypes.BranchPrice.PriceTypeColour != 0)
                    dgvPrice.Columns[cColBrh].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(BOGeneralOption.PriceTypes.BranchPrice.PriceTypeColour);
                
                if (BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeColour != 0)
                    dgvPrice.Columns[cColMin].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeColour);

                // Highlight the new value rows
                dgvPrice.Rows[cPRNew].DefaultCellStyle.BackColor = System.Drawing.SystemColors.GradientInactiveCaption; // LightGray
                dgvPrice.Rows[cMRNew].DefaultCellStyle.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                dgvPrice.Rows[cRRMRP].DefaultCellStyle.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Restores the position saved by frmPriceCompare_FormClosing.
        /// </summary>
        private void WinFormLocation()
        {
            int vX = 0;
            int vY = 0;
            double mMaxW;
            double mMaxH;
            string vLocationFormRegLoc = "";
            Point vFormLocationFromReg = new Point();
            try
            {
                vLocationFormRegLoc = new BLRegistry().GetRegistry(this.ProductName, "F6WinLocation");
                // Appending ";0;0" means Split always returns at least three parts, so reading
                // index 1 cannot go out of range. For example, "120;40" becomes "120;40;0;0",
                // which gives X 120 and Y 40.
                vLocationFormRegLoc += ";0;0";
                string[] vArry = vLocationFormRegLoc.Split(';');

                vX = vArry[0].UnboxInteger(); //Calculate the x-coordinate
                vY = vArry[1].UnboxInteger(); //Calculate the y-coordinate                
                Rectangle vScreenRes = Screen.PrimaryScreen.WorkingArea;    //Screen resolution                 
                // Limits are 75% of the primary working area. On a 1920-wide area, X is accepted
                // only up to 1440.
                mMaxW = vScreenRes.Width * 0.75;
                mMaxH = Screen.PrimaryScreen.WorkingArea.Height * 0.75;

                // Any coordinate that is negative or past the limit is ignored, and the
                // right-aligned position set in Load stays.
                if (vX >= 0 && vY >= 0 && vX <= mMaxW && vY <= mMaxH)
                {
                    vFormLocationFromReg = new Point(vX, vY);
                    this.Location = vFormLocationFromReg;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}

/*
 * Prices one sales-order line. CalcExcludePrice turns the tax-inclusive ItemNetPrice into a
 * pre-tax ItemUnitPrice, and ItemCalculations builds the gross, net, tax, cess and total amounts
 * from it. Callers set the quantity, net price, discount amount, tax and cess rates and
 * InterState, then call ItemCalculations, which calls CalcExcludePrice first. Both methods swallow
 * any exception, leaving whichever fields were set before it.
 */
using System;
using BasicTools.BLL;

namespace Inventory.BOL
{
    //Single Item Pricing

    public class BOSalesOrderItem
    {
        public Int64 ItemNumber { get; set; }
        public string ItemName { get; set; }
        public string ItemCode { get; set; }
        public Int64 HSNNumber { get; set; }
        public int UnitNumber { get; set; }
        public Int64 BatchNumber { get; set; }
        public double MaxRetailPrice { get; set; }
        public double ItemCostPrice { get; set; }
        public double ItemNetPrice { get; set; }
        public double ItemUnitPrice { get; set; }
        public double ItemQuantity { get; set; }
        public double ItemGrossAmount { get; set; }
        public double ItemDiscAmount { get; set; }
        public double ItemTaxRate { get; set; }
        public double ItemCessRate { get; set; }
        public string ItemRemarks { get; set; }

        public bool InterState { get; set; }
        public double ItemNetAmount { get; set; }
        public double ItemTaxAmount { get; set; }
        public double ItemCessAmount { get; set; }
        public double ItemTotalAmount { get; set; }
        public double IGSTRate { get; set; }
        public double IGSTAmount { get; set; }
        public double CGSTRate { get; set; }
        public double CGSTAmount { get; set; }
        public double SGSTRate { get; set; }
        public double SGSTAmount { get; set; }

        public void CalcExcludePrice()
        {
            double dblTaxRate = 0;
            try
            {
                ItemUnitPrice = ItemNetPrice;
                dblTaxRate = ItemTaxRate + ItemCessRate;
                // When the combined rate is 0, the unit price stays equal to the net price.
                // Example: a net price of 118 with tax 18 and cess 0 gives 118 / 1.18 = 100 before
                // AmountRound.
                if (dblTaxRate != 0)
                {
                    ItemUnitPrice = BasicTools.BLL.BLCommon.AmountRound(ItemNetPrice / (1 + dblTaxRate / 100));
                }

            }
            catch (Exception)
            {

            }
        }
        public void ItemCalculations()
        {
            try
            {
                CalcExcludePrice();
                ItemGrossAmount = BasicTools.BLL.BLCommon.AmountRound(ItemQuantity * ItemUnitPrice);
                ItemNetAmount = ItemGrossAmount - ItemDiscAmount;
                // All rates are cleared first so that only one scheme applies: inter-state lines
                // put the full rate into IGST, and other lines halve it into CGST and SGST.
                // Example: quantity 2, unit price 100 and discount 10 give a net of 190. At 18%
                // intra-state, CGST and SGST are 9% each, which is 17.1 apiece, so the tax is 34.2
                // and the total is 224.2 with no cess.
                IGSTRate = 0; CGSTRate = 0; SGSTRate = 0;
                if (InterState)
                {
                    IGSTRate = ItemTaxRate;
                }
                else
                {
                    CGSTRate = BasicTools.BLL.BLCommon.AmountRound(ItemTaxRate / 2);
                    SGSTRate = BasicTools.BLL.BLCommon.AmountRound(ItemTaxRate / 2);
                }

                IGSTAmount = BasicTools.BLL.BLCommon.AmountRound(ItemNetAmount * IGSTRate / 100);
                CGSTAmount = BasicTools.BLL.BLCommon.AmountRound(ItemNetAmount * CGSTRate / 100);
                SGSTAmount = BasicTools.BLL.BLCommon.AmountRound(ItemNetAmount * SGSTRate / 100);

                ItemTaxAmount = IGSTAmount + CGSTAmount + SGSTAmount;
                // Cess is worked out separately on the net amount and is not part of
                // ItemTaxAmount.
                ItemCessAmount = BasicTools.BLL.BLCommon.AmountRound(ItemNetAmount * ItemCessRate / 100);
                ItemTotalAmount = BasicTools.BLL.BLCommon.AmountRound(ItemNetAmount + ItemTaxAmount + ItemCessAmount);

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Empty nested subclass of BLCommon that adds no members.
        /// </summary>
        public class BLBasicCommon : BLCommon
        {

        }

    }
}

/*
 * Holds the business objects for sales schemes. The scheme head is read by the generic master
 * layer through BOMasterDetail overrides that name its table and fields. It carries a list of
 * detail rows holding conditions and offers. Small carriers hold an item's scheme values and
 * per-ledger item prices. The head's overrides return fixed strings: MstrSchemeHead as the table
 * and MstrSchemeDetails as its related table.
 */
using System;
using System.Collections.Generic;

using MasterTools;
using MasterTools.BOL;
using MasterTools.BLL;
using Accounts.BLL;

namespace Inventory.BOL
{
    public class BOMstrSchemes : BOMasterDetail
    {
        public BOMstrSchemes()
        {
            // SchemeDetails starts as an empty list, so detail rows can be added right after
            // construction without a null check.
            SchemeDetails = new List<BOMstrSchemeDetails>();

        }

        #region Master Members
        public override string MasterCaption
        {
            get
            {
                return "SCHEMES";
            }
        }

        public override string MasterTableName
        {
            get
            {
                return "MstrSchemeHead";
            }
        }

        public override string KeyField
        {  get 
			{ 
				return "SchemeNumber";
			}
        }

        public override string NameField
        {  get 
			{ 
				return "SchemeName";
			}
        }

        public override string StatusField
        {  get 
			{ 
				return "SchemeStatus";
			}
        }

        public override string CodeField
        {  get 
			{ 
				return "SchemeCode";
			}
        }

        public override string RemarkField
        {  get 
			{ 
				return "SchemeRemarks";
			}
        }

        public override string[] RelatedMasters
        {  get 
			{
                // Each get allocates a new one-element array and stores it in strRelatedTables,
                // replacing the field's initial array. Callers therefore get a fresh array on
                // every read, and changing it does not alter later results.
                strRelatedTables = new string[1];
                strRelatedTables[0] = "MstrSchemeDetails";
                return strRelatedTables;
            }
        }
        
        private String[] strRelatedTables = new String[1];
        #endregion

        #region Specific Members
        public int SchemeApplicable {  get; set; }

        public int SchemeOfferBy {  get; set; }

        public byte MemberScheme {  get; set; }

        public byte TimeBasedScheme {  get; set; }

        /// <summary>
        /// Validity dates are kept as strings, so no date parsing or range check happens in this
        /// class.
        /// </summary>
        public string ValidityDateStart {  get; set; }

        public string ValidityDateStop {  get; set; }

        public List<BOMstrSchemeDetails> SchemeDetails { get; set; }
        #endregion
    }


    public class BOMstrSchemeDetails
    {
        #region Related To Masters
        /// <summary>
        /// SchemeNumber holds the head's value for its KeyField, SchemeNumber, which links each
        /// detail row to its scheme.
        /// </summary>
        public long SchemeNumber { get; set; }

        public long SerialNumber { get; set; }
        #endregion

        #region Requisite Members
        public long ItemGroupNumber { get; set; }
        public string ItemGroupName { get; set; }

        public long ItemNumberRequisite { get; set; }
        public string ItemNameRequisite { get; set; }
        public string ItemCodeRequisite { get; set; }

        public Double MaxRetailPrice { get; set; }
        public Double RetailSalesPrice { get; set; }

        /// <summary>
        /// Quantity and invoice amount limits are held as Start/Stop pairs; nothing here checks
        /// that Start is not above Stop.
        /// </summary>
        public Double ItemQuantityStart { get; set; }
        public Double ItemQuantityStop { get; set; }

        public Double InvoiceAmountStart { get; set; }
        public Double InvoiceAmountStop { get; set; }
        #endregion

        #region Offer Members
        public long ItemNumberOffer { get; set; }
        public string ItemNameOffer { get; set; }
        public string ItemCodeOffer { get; set; }

        public Double ItemDiscountRate { get; set; }
        public Double ItemDiscountPrice { get; set; }

        public Double ItemDiscountQuantity { get; set; }
        #endregion

        #region Invoice Level Discount Members
        public Double InvoiceDiscountRate { get; set; }
        #endregion

        #region Description
        public string SchemeDescription { get; set; }
        #endregion
    }


    /// <summary>
    /// Carries one item's scheme data (scheme, ledger, item, quantity and date) alongside the group
    /// number, discount and price for that item.
    /// </summary>
    public class BOItemScheme
    {
        public long SchemeNumber { get; set; }
        public long LedgerNumber { get; set; }
        public long ItemNumber { get; set; }
        public double ItemQuantity { get; set; }
        public DateTime TransactionDate { get; set; }

        public long ItemGroupNumber { get; set; }
        public double SchemeDiscount { get; set; }
        public double SchemePrice { get; set; }
    }

    public class LedgerItemPrice
    {
        public long ItemNumber { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public double ItemPrice { get; set; }
    }

    public class BOLedgerItemPrice
    {
        public BOLedgerItemPrice()
        {
            // LedgerPrice starts empty, so prices can be appended straight away.
            LedgerPrice = new List<LedgerItemPrice>();
        }

        public long LedgerNumber { get; set; }
        public string LedgerCode { get; set; }
        public string LedgerName { get; set; }
        public List<LedgerItemPrice> LedgerPrice { get; set; }
    }
}

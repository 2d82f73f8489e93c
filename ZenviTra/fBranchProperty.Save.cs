/*
 * Writes every setting shown on the branch property form to the DefaultProperty table for one
 * branch, one key at a time, then reports success or failure. SaveBranchProperty reads each
 * control, turns it into an integer or string and passes it with a fixed key to
 * AddOrEditBranchProperty. That method updates or inserts the database row and, when the branch is
 * the one logged in, also updates the in-memory property table in myClass. A failure in any write
 * sets the shared m_bBranchPropertyWriteError field, which SaveBranchProperty reads once every key
 * has been tried. Smaller handlers move focus on Enter, copy another branch's settings into the
 * form and warn before a rounding option is chosen.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.SqlClient;

namespace ZenviTra
{
	public partial class fBranchProperty : System.Windows.Forms.Form
	{
        /// <summary>
        /// Set to true by AddOrEditBranchProperty when any write fails and never cleared there, so
        /// it records a failure anywhere in one save pass; SaveBranchProperty resets it to false
        /// before the pass starts.
        /// </summary>
        private bool m_bBranchPropertyWriteError = false;

        /// <summary>
        /// Saves the form under the branch number shown in lbBranchNumber. Each key is written on
        /// its own, so keys written before a failure stay in the database. The form closes with
        /// DialogResult.Yes only when no write failed.
        /// </summary>
        void SaveBranchProperty()
        {
            // Each call below overwrites this, so it ends up holding only the result of the last
            // call; failures in earlier calls are seen through m_bBranchPropertyWriteError.
            bool bResultError = false;
            // Clear the sticky flag so a failure from an earlier save attempt does not block this
            // one.
            m_bBranchPropertyWriteError = false;
            long lBranchNumberIn = 0;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Runs before any control value is read, so that the Convert.ToInt32 calls on the text
            // boxes further down get whole-number text.
            MakeTrueValue();

            // The label text must parse as a whole number; if it does not, Convert throws here,
            // before anything is written and outside any try block.
            lBranchNumberIn = System.Convert.ToInt32(lbBranchNumber.Text);

            // Most settings store the combo box's SelectedIndex as the integer value, with a zero
            // money value and an empty string. The stored number is the position in the list, so
            // reordering a combo box's items changes what saved values mean. An index of -1
            // (nothing selected) is saved as -1.
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "PRODUCT001", cbProductDefaultPrintPaper.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "PRODUCT002", cbProductCommentMultiLine.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "PRODUCT003", cbProductShowNumStock.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "PRODUCT004", cbProductProfitPercentType.SelectedIndex, decimal.Zero, "");

            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "PO001", cbPOHaveTax.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "PO002", cbPOTaxStatus.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "PO003", cbPOPrintAsk.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "PO004", cbPODefaultPrintPaper.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "PO005", cbPOPrintBorder.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "PO006", cbPOAutoInvoice.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "PO007", cbPOPrintBranchNumberBeforeInvoice.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "PO008", cbPOPOPrice.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "PO009", cbPOFontLevel.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "PO010", cbPOPrintTotalWeight.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "PO011", cbPOPrintProductComment.SelectedIndex, decimal.Zero, "");

            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "BUY001", cbBuyHaveTax.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "BUY002", cbBuyTaxStatus.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "BUY003", cbBuyBuyPrice.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "BUY004", cbBuyDefaultPrintPaper.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "BUY005", cbBuyPrintAsk.SelectedIndex, decimal.Zero, "");
            // The supplier credit note paper setting is saved under a BUY key and not under a
            // separate group, so it loads with the other purchase settings.
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "BUY006", cbCNSupplierDefaultPrintPaper.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "BUY007", cbBuySumSameBarcode.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "BUY008", cbBuyEnableDiscountCash.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "BUY009", cbBuyHiddenCostType.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "BUY010", cbBuyBillNoteDefaultPrintPaper.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "BUY011", cbBuyBillNotePrintBorder.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "BUY012", cbBuyBillNoteDefaultTitle.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "BUY013", cbBuyReportPrintOnlySelectItem.SelectedIndex, decimal.Zero, "");

            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "STOCK001", cbStockDefaultPrintPaper.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "STOCK002", cbStockOutDefaultPrintPaper.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "STOCK003", cbStockOutAutoExpire.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "STOCK004", cbInventoryCountDefaultPrintPaper.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "STOCK005", cbStockAdjustmentDefaultPrintPaper.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "STOCK006", cbStockOutPrintBuyPrice.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "STOCK007", cbProduceDefaultPrintPaper.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "STOCK008", cbStockOutPrintOrderBy.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "STOCK009", cbStockNumAlertWarning.SelectedIndex, decimal.Zero, "");

            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "QUOTATION001", cbQuotationHaveTax.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "QUOTATION002", cbQuotationTaxStatus.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "QUOTATION003", cbQuotationPrintAsk.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "QUOTATION004", cbQuotationDefaultPrintPaper.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "QUOTATION005", cbQuotationPrintBorder.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "QUOTATION006", cbQuotationAutoInvoice.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "QUOTATION007", cbQuotationPrintBranchNumberBeforeInvoice.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "QUOTATION008", cbQuotationPrintComment.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "QUOTATION009", cbQuotationPrintProductComment.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "QUOTATION010", cbQuotationUseLastSellPrice.SelectedIndex, decimal.Zero, "");

            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL001", cbSellHaveTax.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL002", cbSellTaxStatus.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL003", cbSellType.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL004", cbSellSaveConfirm.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL005", cbSellPrintAsk.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL006", cbSellShortPagePrintTel.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL007", cbSellShortPagePrintRemainPay.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL008", cbSellDefaultPrintPaper.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL009", cbSellDefaultPrintType.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL010", cbSellShowSaveFinish.SelectedIndex, decimal.Zero, "");
            // Keys are written in the order listed, and the numbers within a group are not
            // consecutive; each key string must match the key the loading code reads for the same
            // control.
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL012", cbSellContinue.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL013", cbSellAutoInvoice.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL014", cbSellPriceType.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL015", cbSellWorkingTime.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL016", cbSellSaveOfficerType.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL017", cbSellAutoReceiveCash.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL018", cbSellAutoPressCashButton.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL019", cbSellPrintBranchNumberBeforeInvoice.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL021", cbSellPrintSerialNumber.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL022", cbSellSumSameBarcode.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL023", cbSellPrintBorder.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL024", cbSellPrintComment.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL025", cbSellEnableDiscountCash.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL026", cbSellPrintBranchName.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL027", cbSellInputSalesAfterEdit.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL028", cbSellChangeProductName.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL029", cbSellPrintSetType.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL030", cbSellAutoExpire.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL031", cbSellPrintTaxID.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL032", cbSellPrintTime.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL034", cbSellShowLastBuyPrice.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL035", cbSellFontLevel.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL036", cbSellPrintShopName.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL037", cbSellPrintShopAddress.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL038", cbSellPrintLogo.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL039", cbSellPrintDate.SelectedIndex, decimal.Zero, "");
            // The customer credit note paper setting is kept under a SELL key.
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL040", cbCNCustomerDefaultPrintPaper.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL041", cbSellReportDefaultPrintPaper.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL042", cbSellReportPrintOnlySelectItem.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL043", cbSellReportPrintSerialNumber.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL044", cbSellReportPrintProfit.SelectedIndex, decimal.Zero, "");

            // Unlike its neighbours, this key stores the combo box's SelectedValue converted to an
            // integer, not its position, so the bound value list decides what is saved. A
            // SelectedValue that cannot be converted makes Convert throw here.
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL045", System.Convert.ToInt32(cbSellPrintForm.SelectedValue), decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL046", cbSellPrintSalesName.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL047", cbSellPrintCustomerNameToCash.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL048", cbSellShowNumStock.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL050", cbSellPrintCreditTerm.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL051", cbSellArrearDefaultPrintType.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL052", cbSellDetailPrintAfterReceive.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL053", cbSellAutoPressHotProductButton.SelectedIndex, decimal.Zero, "");
            // The rounding setting is the one key that uses the string column: IntValue is fixed
            // at 0 and the chosen SelectedValue is saved as text. Convert.ToString gives an empty
            // string when SelectedValue is null.
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL054", 0, decimal.Zero, System.Convert.ToString(cbSellTotalPriceRounding.SelectedValue));
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL055", cbSellPrintPrice.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL056", cbSellReportPrintType.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL057", cbSellPrintTotalWeight.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL058", cbSellPrintOtherCurrencyTotalPrice.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL059", cbSellPrintProductNameType.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL060", cbSellPrintPayType.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL061", cbSellUseLastSellPrice.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL062", cbSellReportPrintSumTotalPriceByOfficer.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL063", cbSellCalculateLUnitInPMT.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL064", cbSellProductPrice.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL065", cbSellPrintPoint.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL066", cbSellPrintExpire.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL067", cbSellPrintProductComment.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL068", cbSellPrintBillPBD_DC_Charge.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL069", cbSellReportPrintProfitType.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL070", cbSellSaveSellDeleteItem.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL071", cbSellShowProductPicture.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL072", cbSellMessageInputNotFoundType.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL073", cbSellPrintGroupByProductUnitPrice.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL074", cbSellPrintPriceBV.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL075", cbSellMCardTopUpRefundContinue.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL076", cbSellMCardPrintRefundMoney.SelectedIndex, decimal.Zero, "");

            // The bill note group mixes two key families: SELLBILLNOTE keys and three SELL keys
            // (049, 020, 033) that belong to bill note controls.
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELLBILLNOTE001", cbSellBillNoteAutoInvoice.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL049", cbSellBillNoteDefaultTitle.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL020", cbSellBillNoteDefaultPrintPaper.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELL033", cbSellBillNotePrintBorder.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "SELLBILLNOTE002", cbSellBillNoteContinue.SelectedIndex, decimal.Zero, "");

            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "REPAIR001", cbRepairJobDefaultPrintPaper.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "REPAIR002", cbRepairJobPrintComment.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "REPAIR003", cbRepairCustomerDefaultPrintPaper.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "REPAIR004", cbRepairCustomerPrintComment.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "REPAIR005", cbRepairSupplierDefaultPrintPaper.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "REPAIR006", cbRepairSupplierPrintComment.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "REPAIR007", cbRepairCustomerReturnDefaultPrintPaper.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "REPAIR008", cbRepairCustomerReturnPrintComment.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "REPAIR009", cbRepairJobAutoBillNumber.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "REPAIR010", cbRepairAutoBillNumber.SelectedIndex, decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "REPAIR011", cbRepairReceiveListPrintComment.SelectedIndex, decimal.Zero, "");

            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "RESTAURANT001", cbRestaurantSumSameProductWhenSell.SelectedIndex, decimal.Zero, "");
            // The restaurant and web values are typed in, not picked. MakeTrueValue above has
            // already turned text that is not a whole number into 0, as leaving the box does.
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "RESTAURANT002", System.Convert.ToInt32(tbRestaurantBuffetTime.Text), decimal.Zero, "");
            // Same conversion as RESTAURANT002; a number too large for Int32 would throw
            // OverflowException here.
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "RESTAURANT003", System.Convert.ToInt32(tbRestaurantBuffetWarningTime.Text), decimal.Zero, "");

            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "REPORT001", cbReportReorderPointShowNumWantAllUnit.SelectedIndex, decimal.Zero, "");

            // The web stock threshold is also typed in and saved as an integer.
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "WEBSITE001", System.Convert.ToInt32(tbWebWhenShowNumStock.Text), decimal.Zero, "");
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "WEBSITE002", cbWebCanOrderWhenOutOfStock.SelectedIndex, decimal.Zero, "");

            // Updates the form's smart menu flag so the change applies without reloading. Only
            // indexes 0 and 1 change it; for any other index the flag keeps its value, but the raw
            // index is still saved under OTHER001.
            if (cbSmartMenu.SelectedIndex == 0)
            {
                m_iAlwaysUseSmartMenu = 0;
            }
            else if (cbSmartMenu.SelectedIndex == 1)
            {
                m_iAlwaysUseSmartMenu = 1;
            }
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "OTHER001", cbSmartMenu.SelectedIndex, decimal.Zero, "");

            // The decimal places setting saves the number of digits, not the list position: index
            // 0 gives 2, index 1 gives 4, index 2 gives 3. For example, picking the second item
            // stores 4 under OTHER002. Any other index leaves m_lDecimalPlaces as it was, and that
            // earlier value is what gets saved.
            if (cbDecimalPlaces.SelectedIndex == 0)
            {
                myClass.m_lDecimalPlaces = 2;
            }
            else if(cbDecimalPlaces.SelectedIndex == 1)
            {
                myClass.m_lDecimalPlaces = 4;
            }
            else if (cbDecimalPlaces.SelectedIndex == 2)
            {
                myClass.m_lDecimalPlaces = 3;
            }
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "OTHER002", myClass.m_lDecimalPlaces, decimal.Zero, "");

            // The shared setting is updated before the write, so it takes effect in this session
            // even if the write fails.
            myClass.m_iLimitSearchIndexUse = cbLimitSearch.SelectedIndex;
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "OTHER003", cbLimitSearch.SelectedIndex, decimal.Zero, "");

            // The index is saved as-is. The session flag becomes false only for index 0; any other
            // index, including -1, turns the print preview on.
            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "OTHER004", cbShowPrintPreviewBeforePrint.SelectedIndex, decimal.Zero, "");
            if (cbShowPrintPreviewBeforePrint.SelectedIndex == 0)
            {
                myClass.m_bShowPrintPreviewBeforePrint = false;
            }
            else
            {
                myClass.m_bShowPrintPreviewBeforePrint = true;
            }

            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "OTHER005", cbCalculateAccurateSumPriceLine.SelectedIndex, decimal.Zero, "");

            bResultError = AddOrEditBranchProperty(lBranchNumberIn, "OTHER006", cbPrintNumberInProductSetType.SelectedIndex, decimal.Zero, "");

            // The cursor is restored before either message box, so the user does not see a wait
            // cursor while reading the result.
            this.Cursor = System.Windows.Forms.Cursors.Default;
            // Both checks are needed: bResultError covers only the last key, and the field covers
            // every earlier one.
            if (!bResultError && !m_bBranchPropertyWriteError)
            {
                MessageBox.Show("โปรแกรมได้ทำการบันทึกข้อมูลเสร็จเรียบร้อยแล้ว.\n", "Save Done.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Setting DialogResult tells the caller the properties were saved; Close then ends
                // the modal dialog.
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
            else
            {
                // A single message covers any number of failed keys and does not say which ones
                // failed; the form stays open so the user can try again.
                MessageBox.Show("Add or edit branch property error !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Enter moves focus from the buy tax combo box to the buy tax status box.
        /// </summary>
        private void cbBuyHaveTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbBuyTaxStatus.Focus();
            }
        }

        /// <summary>
        /// Enter on the buy tax status box moves focus back to the buy tax box, so pressing Enter
        /// repeatedly switches between the two.
        /// </summary>
        private void cbBuyTaxStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbBuyHaveTax.Focus();
            }
        }

        /// <summary>
        /// The sell handlers chain focus on Enter: tax, tax status, sell type, print ask, default
        /// print type, short page tel, and then the remain pay box.
        /// </summary>
        private void cbSellHaveTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbSellTaxStatus.Focus();
            }
        }

        private void cbSellTaxStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbSellType.Focus();
            }
        }

        private void cbSellType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbSellPrintAsk.Focus();
            }
        }

        private void cbSellPrintAsk_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbSellDefaultPrintType.Focus();
            }
        }

        private void cbSellDefaultPrintType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbSellShortPagePrintTel.Focus();
            }
        }

        private void cbSellShortPagePrintTel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbSellShortPagePrintRemainPay.Focus();
            }
        }

        /// <summary>
        /// Enter on the sell default paper box jumps across to the first buy setting.
        /// </summary>
        private void cbSellDefaultPrintPaper_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbBuyHaveTax.Focus();
            }
        }

        /// <summary>
        /// Writes one property row for one branch and returns true on failure (false on success),
        /// the reverse of a usual success flag. It checks whether the ID and branch pair exists,
        /// then runs UPDATE or INSERT on the same command. For the logged-in branch it also updates
        /// the cached DefaultProperty table in myClass. Every exception is caught and only turned
        /// into the return value and the shared error field.
        /// </summary>
        private bool AddOrEditBranchProperty(long BranchNumberIn, String IDIn, long IntValueIn, decimal MoneyValueIn, String StringValueIn)
        {
            bool bFailed = false;
            // Overwritten by the SELECT result before it is read.
            bool bIsHaveInDB = true;
            // Each call opens and closes its own connection, so one save pass opens a connection
            // for every key it writes.
            SqlConnection PanicConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand PanicCommand = PanicConnection.CreateCommand();
            SqlDataReader myDataReader;
            DataRow[] dRows;
            DataRow dNewRow;

            try
            {
                PanicConnection.Open();
                // All parameters are added once and the same command is reused for the SELECT and
                // then for the UPDATE or INSERT, so the parameter names must match across the
                // three SQL texts.
                PanicCommand.Parameters.AddWithValue("@ID", IDIn);
                PanicCommand.Parameters.AddWithValue("@BranchNumber", BranchNumberIn);
                PanicCommand.Parameters.AddWithValue("@IntValue", IntValueIn);
                PanicCommand.Parameters.AddWithValue("@MoneyValue", MoneyValueIn);
                // A null string is sent as a database NULL, because AddWithValue does not accept a
                // plain null as a value.
                PanicCommand.Parameters.AddWithValue("@StringValue", (object)StringValueIn ?? DBNull.Value);
                // The login operator number fills both the creator and updater columns on INSERT
                // and only the updater column on UPDATE.
                PanicCommand.Parameters.AddWithValue("@ONumber", lLoginONumber);
                // Only whether a row exists matters here; the IntValue that is read is never used.
                PanicCommand.CommandText = "SELECT IntValue FROM DefaultProperty WHERE DefaultProperty.ID = @ID AND DefaultProperty.BranchNumber = @BranchNumber";
                myDataReader = PanicCommand.ExecuteReader();
                if (myDataReader.HasRows)
                {
                    bIsHaveInDB = true;
                }
                else
                {
                    bIsHaveInDB = false;
                }
                // The reader has to be closed before the command runs again on the same
                // connection; a second command while a reader is still open on that connection
                // would throw.
                myDataReader.Close();

                if (bIsHaveInDB)
                {
                    // An existing row keeps its creator and creation time; only the values, the
                    // updater and UTime change, with UTime set from the server clock.
                    PanicCommand.CommandText = "UPDATE DefaultProperty SET IntValue = @IntValue,MoneyValue = @MoneyValue,StringValue = @StringValue,UONumber = @ONumber,UTime = GetDate() WHERE ID = @ID AND BranchNumber = @BranchNumber";
                    PanicCommand.ExecuteNonQuery();
                }
                else
                {
                    // A new row records the same operator and server time as both creator and
                    // updater.
                    PanicCommand.CommandText = "INSERT INTO DefaultProperty(ID,BranchNumber,IntValue,MoneyValue,StringValue,CONumber,UONumber,CTime,UTime) VALUES(@ID,@BranchNumber,@IntValue,@MoneyValue,@StringValue,@ONumber,@ONumber,GetDate(),GetDate())";
                    PanicCommand.ExecuteNonQuery();
                }

                // The in-memory table holds properties for the logged-in branch only, so saving
                // another branch's properties leaves it untouched. Updating it here lets the
                // running program use the new values without reading the database again.
                if (BranchNumberIn == myClass.BranchNumber)
                {
                    // The lookup is by ID alone, because this table holds one branch. The ID is
                    // placed inside quotes in the filter expression, so it must not contain a
                    // quote character.
                    dRows = myClass.DefaultPropertyDataSet.Tables["DefaultProperty"].Select("ID = '" + IDIn + "'");
                    if (dRows.Length > 0)
                    {
                        // Only the first matching row is updated; a duplicate ID in the cached
                        // table would keep its old values in the other rows.
                        dRows[0]["IntValue"] = IntValueIn;
                        dRows[0]["MoneyValue"] = MoneyValueIn;
                        dRows[0]["StringValue"] = StringValueIn;
                    }
                    else
                    {
                        dNewRow = myClass.DefaultPropertyDataSet.Tables["DefaultProperty"].NewRow();

                        // The new cached row gets the ID with trailing spaces removed, while the
                        // database and the Select above use IDIn unchanged.
                        dNewRow["ID"] = IDIn.TrimEnd();
                        dNewRow["IntValue"] = IntValueIn;
                        dNewRow["MoneyValue"] = MoneyValueIn;
                        dNewRow["StringValue"] = StringValueIn;

                        myClass.DefaultPropertyDataSet.Tables["DefaultProperty"].Rows.Add(dNewRow);
                    }
                }
            }
            catch
            {
                // Any exception, from opening the connection to updating the cached table, ends
                // here. If it happens after the UPDATE or INSERT, the database row is already
                // written even though the call reports failure.
                bFailed = true;
                m_bBranchPropertyWriteError = true;
            }
            // Placed after the catch so that the connection is closed on both the success path and
            // the failure path.
            PanicConnection.Close();

            return bFailed;
        }

        /// <summary>
        /// Copies another branch's settings into the form controls without saving them; they reach
        /// the database only if the user then saves. The live property table in myClass is not
        /// changed.
        /// </summary>
        private void btLoadFromOtherBranch_Click(object sender, EventArgs e)
        {
            fBranch f = new fBranch();
            long lSelectBranchNumber = 0;
            DataSet tPanicDataSet = myClass.DefaultPropertyDataSet.Copy();

            // Mode 1 opens the branch form as a picker; the chosen branch is read from
            // m_lSelectBranchNumber after the dialog returns OK.
            f.iMode = 1;
            f.WindowState = FormWindowState.Normal;

            // The picker gets the same shared settings object and login operator as this form.
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            if (f.ShowDialog() == DialogResult.OK)
            {
                lSelectBranchNumber = f.m_lSelectBranchNumber;

                // Clone copies only the table structure, not the rows, so the cached properties of
                // the current branch stay as they are and are not mixed into the copy.
                tPanicDataSet = myClass.DefaultPropertyDataSet.Clone();
                // The empty copy is first passed to InitDefaultPropertyValue, then to
                // GetBranchProperty for the chosen branch number, in that order.
                myClass.InitDefaultPropertyValue(tPanicDataSet);
                myClass.GetBranchProperty(lSelectBranchNumber, tPanicDataSet);

                // Fills the form controls from the loaded copy, the same way the form is filled
                // for its own branch.
                ReadValueFromDefaultPropertyDataSet(tPanicDataSet);
            }
        }

        /// <summary>
        /// Asks the user to accept the rounding terms whenever a rounding option other than the
        /// first is picked, and resets the choice when the user declines.
        /// </summary>
        private void cbSellTotalPriceRounding_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The warning appears only while this form field is true, so code that sets the combo
            // box while the field is false changes it without a prompt.
            if (m_bDocbSellTotalPriceRoundingSelectedIndexChanged)
            {
                // Index 0 is the choice that needs no confirmation; this check also stops the
                // reset below from opening the warning again, because setting index 0 raises this
                // event with SelectedIndex equal to 0.
                if (cbSellTotalPriceRounding.SelectedIndex != 0)
                {
                    fWarningMessage frmshowmsg = new fWarningMessage();
                    frmshowmsg.lbHead.Text = "WARNING (คำเตือน)";
                    // The message lists the terms of use and ends by quoting the option the user
                    // just picked.
                    frmshowmsg.lbMessage.Text = "โปรแกรมไม่แนะนำให้ใช้ระบบการปัดเศษ" + "\n" +
                                                "แต่หากจำเป็นต้องใช้จริงๆ จะต้องยอมรับเงื่อนไขดังต่อไปนี้" + "\n" +
                                                "\n" +
                                                "[1] สำหรับใบขายที่มีภาษีและเป็นภาษีแบบแยกนอก การปัดเศษจะปัดเศษของยอดรวมก่อนคิดภาษี" + "\n" +
                                                "[2] ในกรณีที่ปัดลง เวลาพิมพ์ใบขายจะนำส่วนลดของบิล บวก กับยอดที่ปัดลง แล้วแสดงเป็น ส่วนลด" + "\n" +
                                                "[3] ในกรณีที่ปัดขึ้น เวลาพิมพ์ใบขายจะนำส่วนลดของบิล ลบ กับยอดที่ปัดขึ้น ถ้าได้น้อยกว่าศูนย์จะแสดงเป็น ส่วนเพิ่ม" + "\n" +
                                                "[4] ในใบขายที่เป็นแบบพิมพ์เฉพาะส่วน แล้วมี ส่วนเพิ่ม จะแสดงตัวเลขส่วนเพิ่มในช่องส่วนลด แต่จะแสดงเป็นจำนวนติดลบแทน" + "\n" +
                                                "\n" +
                                                "คุณยอมรับการใช้ระบบการปัดเศษ \"" + cbSellTotalPriceRounding.Text + "\" ใช่หรือไม่?";

                    frmshowmsg.btOK.Text = "Accept";
                    frmshowmsg.btCancel.Text = "Cancel";
                    // Makes the second button, Cancel, the default, so pressing Enter declines the
                    // rounding option.
                    frmshowmsg.m_bDefaultButton = 2;
                    // The dialog is made 100 wider and 50 taller to fit the long message.
                    frmshowmsg.Width = frmshowmsg.Width + 100;
                    frmshowmsg.Height = frmshowmsg.Height + 50;

                    // Any result other than OK, including closing the dialog, counts as declining.
                    if (frmshowmsg.ShowDialog() != DialogResult.OK)
                    {
                        // Goes back to the first option; this raises the event again, which
                        // returns at once because the index is now 0.
                        cbSellTotalPriceRounding.SelectedIndex = 0;
                    }
                }
            }
        }
	}
}

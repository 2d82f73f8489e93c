/*
 * Loads a branch's saved settings into the controls of the branch property form and passes the
 * Save button's click to the saving routine. ReadValueFromDefaultPropertyDataSet walks the rows of
 * the DefaultProperty table and sets one control per row, chosen by the row's ID. Most IDs put the
 * row's integer into a combo box's SelectedIndex. Two match a value against a combo box's data
 * source through SelectedValue, three write the integer as text into a text box, and two convert
 * or replace the stored number. MakeTrueValue reruns the leave handling of those three text boxes,
 * so loaded text gets the same correction as typed text.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace ZenviTra
{
	public partial class fBranchProperty : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rows are applied in order, so a later row with the same ID overwrites an earlier one.
		/// Rows whose ID has no case are skipped without error. Controls with no row are not
		/// cleared and keep whatever they held before the call. Every row reads the ID, IntValue,
		/// MoneyValue and StringValue columns before the switch, so all four must exist.
		/// </summary>
		private void ReadValueFromDefaultPropertyDataSet(DataSet DefaultPropertyDataSetIn)
		{
			string Field0 = "";
			long Field1 = 2;
			long Field2 = 0;
			decimal Field3;
			Field3 = 0;
			string Field4 = "";

			// Indexing by table name returns null when the data set has no DefaultProperty table,
			// so this line then throws NullReferenceException before any control changes.
			for (int i = 0; i < DefaultPropertyDataSetIn.Tables["DefaultProperty"].Rows.Count; i++)
			{
				// Trailing blanks are cut, so an ID from a padded fixed-width column still equals
				// its case label; leading blanks are kept and would not match.
				Field0 = Convert.ToString(DefaultPropertyDataSetIn.Tables["DefaultProperty"].Rows[i]["ID"]).TrimEnd();
				// IntValue is converted as a 32-bit integer, so every later (int) cast of Field2
				// is lossless. A DBNull or an out-of-range value makes Convert throw, which stops
				// loading at this row and leaves earlier rows applied.
				Field2  = Convert.ToInt32(DefaultPropertyDataSetIn.Tables["DefaultProperty"].Rows[i]["IntValue"]);
				// MoneyValue is converted for every row whatever its ID, so a DBNull here throws
				// too.
				Field3  = Convert.ToDecimal(DefaultPropertyDataSetIn.Tables["DefaultProperty"].Rows[i]["MoneyValue"]);
				// Convert.ToString turns DBNull into an empty string, so a missing StringValue
				// does not throw; SELL054 is the case that reads it.
				Field4 = Convert.ToString(DefaultPropertyDataSetIn.Tables["DefaultProperty"].Rows[i]["StringValue"]).TrimEnd();
				// IDs are compared exactly and case-sensitively, so "sell001" matches no case and
				// changes nothing.
				switch (Field0)
				{
					// Each SelectedIndex assignment needs the combo box's items to be filled
					// already. The stored number must be -1, which clears the selection, or a
					// position from 0 to Count-1; any other number throws
					// ArgumentOutOfRangeException.
					case "PRODUCT001": cbProductDefaultPrintPaper.SelectedIndex = (int)Field2; break;
					case "PRODUCT002": cbProductCommentMultiLine.SelectedIndex = (int)Field2; break;
					case "PRODUCT003": cbProductShowNumStock.SelectedIndex = (int)Field2; break;
					case "PRODUCT004": cbProductProfitPercentType.SelectedIndex = (int)Field2; break;
					//PO
					case "PO001": cbPOHaveTax.SelectedIndex = (int)Field2; break;
					case "PO002": cbPOTaxStatus.SelectedIndex = (int)Field2; break;
					case "PO003": cbPOPrintAsk.SelectedIndex = (int)Field2; break;
					case "PO004": cbPODefaultPrintPaper.SelectedIndex = (int)Field2; break;
					case "PO005": cbPOPrintBorder.SelectedIndex = (int)Field2; break;
					case "PO006": cbPOAutoInvoice.SelectedIndex = (int)Field2; break;
					case "PO007": cbPOPrintBranchNumberBeforeInvoice.SelectedIndex = (int)Field2; break;
					case "PO008": cbPOPOPrice.SelectedIndex = (int)Field2; break;
					case "PO009": cbPOFontLevel.SelectedIndex = (int)Field2; break;
					case "PO010": cbPOPrintTotalWeight.SelectedIndex = (int)Field2; break;
					case "PO011": cbPOPrintProductComment.SelectedIndex = (int)Field2; break;
					//BUY
					case "BUY001": cbBuyHaveTax.SelectedIndex = (int)Field2; break;
					case "BUY002": cbBuyTaxStatus.SelectedIndex = (int)Field2; break;
					case "BUY003": cbBuyBuyPrice.SelectedIndex = (int)Field2; break;
					case "BUY004": cbBuyDefaultPrintPaper.SelectedIndex = (int)Field2; break;
					case "BUY005": cbBuyPrintAsk.SelectedIndex = (int)Field2; break;
					case "BUY006": cbCNSupplierDefaultPrintPaper.SelectedIndex = (int)Field2; break;
					case "BUY007": cbBuySumSameBarcode.SelectedIndex = (int)Field2; break;
					case "BUY008": cbBuyEnableDiscountCash.SelectedIndex = (int)Field2; break;
					case "BUY009": cbBuyHiddenCostType.SelectedIndex = (int)Field2; break;
					case "BUY010": cbBuyBillNoteDefaultPrintPaper.SelectedIndex = (int)Field2; break;
					case "BUY011": cbBuyBillNotePrintBorder.SelectedIndex = (int)Field2; break;
					case "BUY012": cbBuyBillNoteDefaultTitle.SelectedIndex = (int)Field2; break;
					case "BUY013": cbBuyReportPrintOnlySelectItem.SelectedIndex = (int)Field2; break;
					//STOCK
					case "STOCK001": cbStockDefaultPrintPaper.SelectedIndex = (int)Field2; break;
					case "STOCK002": cbStockOutDefaultPrintPaper.SelectedIndex = (int)Field2; break;
					case "STOCK003": cbStockOutAutoExpire.SelectedIndex = (int)Field2; break;
					case "STOCK004": cbInventoryCountDefaultPrintPaper.SelectedIndex = (int)Field2; break;
					case "STOCK005": cbStockAdjustmentDefaultPrintPaper.SelectedIndex = (int)Field2; break;
					case "STOCK006": cbStockOutPrintBuyPrice.SelectedIndex = (int)Field2; break;
					case "STOCK007": cbProduceDefaultPrintPaper.SelectedIndex = (int)Field2; break;
					case "STOCK008": cbStockOutPrintOrderBy.SelectedIndex = (int)Field2; break;
					case "STOCK009": cbStockNumAlertWarning.SelectedIndex = (int)Field2; break;
					//QUOTATION
					case "QUOTATION001": cbQuotationHaveTax.SelectedIndex = (int)Field2; break;
					case "QUOTATION002": cbQuotationTaxStatus.SelectedIndex = (int)Field2; break;
					case "QUOTATION003": cbQuotationPrintAsk.SelectedIndex = (int)Field2; break;
					case "QUOTATION004": cbQuotationDefaultPrintPaper.SelectedIndex = (int)Field2; break;
					case "QUOTATION005": cbQuotationPrintBorder.SelectedIndex = (int)Field2; break;
					case "QUOTATION006": cbQuotationAutoInvoice.SelectedIndex = (int)Field2; break;
					case "QUOTATION007": cbQuotationPrintBranchNumberBeforeInvoice.SelectedIndex = (int)Field2; break;
					case "QUOTATION008": cbQuotationPrintComment.SelectedIndex = (int)Field2; break;
					case "QUOTATION009": cbQuotationPrintProductComment.SelectedIndex = (int)Field2; break;
					case "QUOTATION010": cbQuotationUseLastSellPrice.SelectedIndex = (int)Field2; break;
					//SELL
					case "SELL001": cbSellHaveTax.SelectedIndex = (int)Field2; break;
					case "SELL002": cbSellTaxStatus.SelectedIndex = (int)Field2; break;
					case "SELL003": cbSellType.SelectedIndex = (int)Field2; break;
					case "SELL004": cbSellSaveConfirm.SelectedIndex = (int)Field2; break;
					case "SELL005": cbSellPrintAsk.SelectedIndex = (int)Field2; break;
					case "SELL006": cbSellShortPagePrintTel.SelectedIndex = (int)Field2; break;
					case "SELL007": cbSellShortPagePrintRemainPay.SelectedIndex = (int)Field2; break;
					case "SELL008": cbSellDefaultPrintPaper.SelectedIndex = (int)Field2; break;
					case "SELL009": cbSellDefaultPrintType.SelectedIndex = (int)Field2; break;
					case "SELL010": cbSellShowSaveFinish.SelectedIndex = (int)Field2; break;
					case "SELL012": cbSellContinue.SelectedIndex = (int)Field2; break;
					case "SELL013": cbSellAutoInvoice.SelectedIndex = (int)Field2; break;
					case "SELL014": cbSellPriceType.SelectedIndex = (int)Field2; break;
					case "SELL015": cbSellWorkingTime.SelectedIndex = (int)Field2; break;
					case "SELL016": cbSellSaveOfficerType.SelectedIndex = (int)Field2; break;
					case "SELL017": cbSellAutoReceiveCash.SelectedIndex = (int)Field2; break;
					case "SELL018": cbSellAutoPressCashButton.SelectedIndex = (int)Field2; break;
					case "SELL019": cbSellPrintBranchNumberBeforeInvoice.SelectedIndex = (int)Field2; break;
					case "SELL021": cbSellPrintSerialNumber.SelectedIndex = (int)Field2; break;
					case "SELL022": cbSellSumSameBarcode.SelectedIndex = (int)Field2; break;
					case "SELL023": cbSellPrintBorder.SelectedIndex = (int)Field2; break;
					case "SELL024": cbSellPrintComment.SelectedIndex = (int)Field2; break;
					case "SELL025": cbSellEnableDiscountCash.SelectedIndex = (int)Field2; break;
					case "SELL026": cbSellPrintBranchName.SelectedIndex = (int)Field2; break;
					case "SELL027": cbSellInputSalesAfterEdit.SelectedIndex = (int)Field2; break;
					case "SELL028": cbSellChangeProductName.SelectedIndex = (int)Field2; break;
					case "SELL029": cbSellPrintSetType.SelectedIndex = (int)Field2; break;
					case "SELL030": cbSellAutoExpire.SelectedIndex = (int)Field2; break;
					case "SELL031": cbSellPrintTaxID.SelectedIndex = (int)Field2; break;
					case "SELL032": cbSellPrintTime.SelectedIndex = (int)Field2; break;
					case "SELL034": cbSellShowLastBuyPrice.SelectedIndex = (int)Field2; break;
					case "SELL035": cbSellFontLevel.SelectedIndex = (int)Field2; break;
					case "SELL036": cbSellPrintShopName.SelectedIndex = (int)Field2; break;
					case "SELL037": cbSellPrintShopAddress.SelectedIndex = (int)Field2; break;
					case "SELL038": cbSellPrintLogo.SelectedIndex = (int)Field2; break;
					case "SELL039": cbSellPrintDate.SelectedIndex = (int)Field2; break;
					case "SELL040": cbCNCustomerDefaultPrintPaper.SelectedIndex = (int)Field2; break;
					case "SELL041": cbSellReportDefaultPrintPaper.SelectedIndex = (int)Field2; break;
					case "SELL042": cbSellReportPrintOnlySelectItem.SelectedIndex = (int)Field2; break;
					case "SELL043": cbSellReportPrintSerialNumber.SelectedIndex = (int)Field2; break;
					case "SELL044": cbSellReportPrintProfit.SelectedIndex = (int)Field2; break;
					// SELL045 selects by SelectedValue instead of by position, so the stored
					// number must equal a value in the selector's data source. Its IDs are int and
					// Mono's ComboBox matches no boxed long against them, so Field2 is given as an
					// int. With no match, the selection is not set from this row.
					case "SELL045": cbSellPrintForm.SelectedValue = (int)Field2; break;
					case "SELL046": cbSellPrintSalesName.SelectedIndex = (int)Field2; break;
					case "SELL047": cbSellPrintCustomerNameToCash.SelectedIndex = (int)Field2; break;
					case "SELL048": cbSellShowNumStock.SelectedIndex = (int)Field2; break;
					case "SELL050": cbSellPrintCreditTerm.SelectedIndex = (int)Field2; break;
					case "SELL051": cbSellArrearDefaultPrintType.SelectedIndex = (int)Field2; break;
					case "SELL052": cbSellDetailPrintAfterReceive.SelectedIndex = (int)Field2; break;
					case "SELL053": cbSellAutoPressHotProductButton.SelectedIndex = (int)Field2; break;
					// SELL054 matches on the trimmed StringValue text rather than the integer, so
					// the stored string must equal a value in this selector's data source; a
					// string with no match sets no selection from this row.
					case "SELL054": cbSellTotalPriceRounding.SelectedValue = Field4; break;
					case "SELL055": cbSellPrintPrice.SelectedIndex = (int)Field2; break;
					case "SELL056": cbSellReportPrintType.SelectedIndex = (int)Field2; break;
					case "SELL057": cbSellPrintTotalWeight.SelectedIndex = (int)Field2; break;
					case "SELL058": cbSellPrintOtherCurrencyTotalPrice.SelectedIndex = (int)Field2; break;
					case "SELL059": cbSellPrintProductNameType.SelectedIndex = (int)Field2; break;
					case "SELL060": cbSellPrintPayType.SelectedIndex = (int)Field2; break;
					case "SELL061": cbSellUseLastSellPrice.SelectedIndex = (int)Field2; break;
					case "SELL062": cbSellReportPrintSumTotalPriceByOfficer.SelectedIndex = (int)Field2; break;
					case "SELL063": cbSellCalculateLUnitInPMT.SelectedIndex = (int)Field2; break;
					case "SELL064": cbSellProductPrice.SelectedIndex = (int)Field2; break;
					case "SELL065": cbSellPrintPoint.SelectedIndex = (int)Field2; break;
					case "SELL066": cbSellPrintExpire.SelectedIndex = (int)Field2; break;
					case "SELL067": cbSellPrintProductComment.SelectedIndex = (int)Field2; break;
					case "SELL068": cbSellPrintBillPBD_DC_Charge.SelectedIndex = (int)Field2; break;
					case "SELL069": cbSellReportPrintProfitType.SelectedIndex = (int)Field2; break;
					case "SELL070": cbSellSaveSellDeleteItem.SelectedIndex = (int)Field2; break;
					case "SELL071": cbSellShowProductPicture.SelectedIndex = (int)Field2; break;
					case "SELL072": cbSellMessageInputNotFoundType.SelectedIndex = (int)Field2; break;
					case "SELL073": cbSellPrintGroupByProductUnitPrice.SelectedIndex = (int)Field2; break;
					case "SELL074": cbSellPrintPriceBV.SelectedIndex = (int)Field2; break;
					case "SELL075": cbSellMCardTopUpRefundContinue.SelectedIndex = (int)Field2; break;
					case "SELL076": cbSellMCardPrintRefundMoney.SelectedIndex = (int)Field2; break;
					//SELLBILLNOTE
					case "SELLBILLNOTE001": cbSellBillNoteAutoInvoice.SelectedIndex = (int)Field2; break;
					case "SELL049": cbSellBillNoteDefaultTitle.SelectedIndex = (int)Field2; break;
					case "SELL020": cbSellBillNoteDefaultPrintPaper.SelectedIndex = (int)Field2; break;
					case "SELL033": cbSellBillNotePrintBorder.SelectedIndex = (int)Field2; break;
					case "SELLBILLNOTE002": cbSellBillNoteContinue.SelectedIndex = (int)Field2; break;
					//RESTAURANT
					case "RESTAURANT001": cbRestaurantSumSameProductWhenSell.SelectedIndex = (int)Field2; break;
					// The buffet times go in as the integer's plain text, so a stored 90 becomes
					// "90". No range check happens here; MakeTrueValue applies the leave handling
					// of these boxes.
					case "RESTAURANT002": tbRestaurantBuffetTime.Text = Field2.ToString(); break;
					case "RESTAURANT003": tbRestaurantBuffetWarningTime.Text = Field2.ToString(); break;
					//Repair
					case "REPAIR001": cbRepairJobDefaultPrintPaper.SelectedIndex = (int)Field2; break;
					case "REPAIR002": cbRepairJobPrintComment.SelectedIndex = (int)Field2; break;
					case "REPAIR003": cbRepairCustomerDefaultPrintPaper.SelectedIndex = (int)Field2; break;
					case "REPAIR004": cbRepairCustomerPrintComment.SelectedIndex = (int)Field2; break;
					case "REPAIR005": cbRepairSupplierDefaultPrintPaper.SelectedIndex = (int)Field2; break;
					case "REPAIR006": cbRepairSupplierPrintComment.SelectedIndex = (int)Field2; break;
					case "REPAIR007": cbRepairCustomerReturnDefaultPrintPaper.SelectedIndex = (int)Field2; break;
					case "REPAIR008": cbRepairCustomerReturnPrintComment.SelectedIndex = (int)Field2; break;
					case "REPAIR009": cbRepairJobAutoBillNumber.SelectedIndex = (int)Field2; break;
					case "REPAIR010": cbRepairAutoBillNumber.SelectedIndex = (int)Field2; break;
					case "REPAIR011": cbRepairReceiveListPrintComment.SelectedIndex = (int)Field2; break;
					//REPORT
					case "REPORT001": cbReportReorderPointShowNumWantAllUnit.SelectedIndex = (int)Field2; break;
					//WEBSITE
					case "WEBSITE001": tbWebWhenShowNumStock.Text = Field2.ToString(); break;
					case "WEBSITE002": cbWebCanOrderWhenOutOfStock.SelectedIndex = (int)Field2; break;
					//OTHER
					case "OTHER001": cbSmartMenu.SelectedIndex = (int)Field2; break;
					case "OTHER002":
						// The stored value is a count of decimal places, not a position. A count
						// of 2 selects item 0, 4 selects item 1 and 3 selects item 2, so a stored
						// 4 gives SelectedIndex 1. Any other count, such as 0 or 5, leaves the
						// combo box unchanged.
						Field1 = (int)Field2;
						if (Field1 == 2) cbDecimalPlaces.SelectedIndex = 0; else if (Field1 == 4) cbDecimalPlaces.SelectedIndex = 1; else if (Field1 == 3) cbDecimalPlaces.SelectedIndex = 2;
						break;
					case "OTHER003":
						// This case ignores the row's IntValue and takes the index from
						// myClass.m_iLimitSearchIndexUse. The selection is set only when an
						// OTHER003 row exists, and that member's value must meet the same range
						// rule as any SelectedIndex.
						cbLimitSearch.SelectedIndex = myClass.m_iLimitSearchIndexUse;
						break;
					case "OTHER004":
						cbShowPrintPreviewBeforePrint.SelectedIndex = (int)Field2;
						break;
					case "OTHER005":
						cbCalculateAccurateSumPriceLine.SelectedIndex = (int)Field2;
						break;
					case "OTHER006":
						cbPrintNumberInProductSetType.SelectedIndex = (int)Field2;
						break;
				}
			}
		}

		/// <summary>
		/// All saving work happens in SaveBranchProperty; the sender and event arguments are not
		/// passed on.
		/// </summary>
		private void btSave_Click(object sender, System.EventArgs e)
		{
			SaveBranchProperty();
		}

		/// <summary>
		/// Runs the leave handling of the three typed-in number boxes, so the same correction
		/// applies as when focus leaves them.
		/// </summary>
		private void MakeTrueValue()
		{
			// Each leave routine is called directly rather than through a Leave event, so the
			// correction runs without focus moving through the boxes.
			tbRestaurantBuffetTimeLeave();
			tbRestaurantBuffetWarningTimeLeave();
			tbWebWhenShowNumStockLeave();
		}
	}
}

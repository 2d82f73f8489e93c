/*
 * Builds the branch-settings form's lists and defaults when it opens, and lets Escape close it.
 * The Load handler first builds the in-memory price-rounding list, then opens one SQL connection
 * and fills two lookup tables in turn: print forms and product price levels. A bComplete flag
 * chains the steps, so the first failure skips every later database step and its message is kept.
 * On success it fills the search-limit list, sets a hard-coded index on every option combo, and
 * then lets the branch's stored properties override them. On failure it shows the saved message
 * and closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
    public partial class fBranchProperty : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shares one connection and one command object across both queries; only CommandText
        /// changes between them.
        /// </summary>
        private void fBranchProperty_Load(object sender, System.EventArgs e)
        {
            SqlConnection dcon = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = dcon.CreateCommand();
            SqlDataAdapter da;
            DataRow drNew;
            // Starts true and is only ever cleared; once a step fails, every later guarded step is
            // skipped and sDBMessage keeps the message from that first failure.
            bool bComplete = true;
            string sDBMessage = "";

            // Runs before the connection is opened, so the rounding list does not depend on the
            // database.
            InitialDataSet();
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // ดึงข้อมูลใน Table SellPrintForm มาใส่ใน DataSet
            if (bComplete)
            {
                // An open failure clears bComplete, so neither query below runs and the form goes
                // straight to the error path.
                try
                {
                    dcon.Open();
                }
				catch (System.Exception E2)
                {
                    sDBMessage = E2.Message;
                    bComplete = false;
                }
            }
            if (bComplete)
            {
                try
                {
                    // Only print forms with FormType 1 are listed, ordered by ID. RTRIM removes
                    // the padding that fixed-width columns keep, so the combo shows clean names.
                    cmd.CommandText = "SELECT PrintForm.ID,RTRIM(PrintForm.FormName) AS 'Name' FROM PrintForm WHERE PrintForm.FormType = 1 ORDER BY PrintForm.ID ASC";
                    da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    // Clears any earlier rows so that Fill does not add a second copy of the same
                    // records.
                    SellPrintFormDataSet.Clear();
                    // Fill creates the "SellPrintForm" table from the query's two columns, ID and
                    // Name, which the bindings below refer to.
                    da.Fill(SellPrintFormDataSet, "SellPrintForm");
                    da.Dispose();

                    // Bound to the table itself: Mono's ComboBox cannot reach a DataSet's table
                    // through "Table.Column" members.
                    cbSellPrintForm.ValueMember = "ID";
                    cbSellPrintForm.DisplayMember = "Name";
                    cbSellPrintForm.DataSource = SellPrintFormDataSet.Tables["SellPrintForm"];
                }
                catch (System.Exception E)
                {
                    sDBMessage = E.Message;
                    bComplete = false;
                }
            }
            if (bComplete)
            {
                try
                {
                    // Same pattern as the print-form query, reusing cmd; this fills the
                    // price-level list.
                    cmd.CommandText = "SELECT ProductPrice.ID,RTRIM(ProductPrice.Name) AS 'Name' FROM ProductPrice  ORDER BY ProductPrice.ID ASC";
                    da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    SellProductPriceDataSet.Clear();
                    da.Fill(SellProductPriceDataSet, "ProductPrice");
                    da.Dispose();
	
                    // เพิ่มข้อมูลราคาขายปกติ ที่ ตัวแรก 
					drNew = SellProductPriceDataSet.Tables["ProductPrice"].NewRow();
					// ID 0 is the value this entry carries when it is chosen, while the fetched
					// rows keep their own IDs.
					drNew["ID"] = 0;
					drNew["Name"] = "- ใช้ราคาขายมาตรฐาน -";
					// InsertAt position 0 places this entry ahead of every fetched row, so setting
					// cbSellProductPrice.SelectedIndex to 0 later selects it.
					SellProductPriceDataSet.Tables["ProductPrice"].Rows.InsertAt(drNew, 0);
					
                    cbSellProductPrice.ValueMember = "ID";
                    cbSellProductPrice.DisplayMember = "Name";
                    // The DataSource is assigned after the member names; the extra row is already
                    // in the table, so it appears in the list.
                    cbSellProductPrice.DataSource = SellProductPriceDataSet.Tables["ProductPrice"];
                }
				catch (System.Exception E)
                {
                    sDBMessage = E.Message;
                    bComplete = false;
                }
            }
            // Runs on every path. Closing a SqlConnection that never opened does not throw, so the
            // open-failure path also passes through here safely.
            dcon.Close();

            // Restored before either branch below, so the error box is shown with the normal
            // cursor.
            this.Cursor = System.Windows.Forms.Cursors.Default;
            if (bComplete)
            {
				// Index 0 of this combo is always the unlimited entry, which is why the loop
				// starts at 1.
				this.cbLimitSearch.Items.Insert(0, ("ไม่จำกัดการค้นหา (Unlimit Search Data)"));
                // Index 0 of m_lLimitSearch is never read. The loop adds m_lMaxArrayLimitSearch −
                // 1 items, so the combo ends up with m_lMaxArrayLimitSearch entries. If the limit
                // is 1 or less, only the unlimited entry is added.
                for (int I = 1; I < myClass.m_lMaxArrayLimitSearch; I++)
                {
                    // The "#,##0" format adds thousands separators with no decimals. For example,
                    // a stored limit of 1000 is shown as "1,000".
                    this.cbLimitSearch.Items.Insert(I, ("แสดงเฉพาะ " + myClass.m_lLimitSearch[I].ToString("#,##0") + " รายการแรก"));
                }

				// Each index from here on assumes the combo's item list was already filled when
				// the form was built. An index past the end throws ArgumentOutOfRangeException,
				// and these lines sit outside any try.
				this.cbProductDefaultPrintPaper.SelectedIndex = 1;
                this.cbProductCommentMultiLine.SelectedIndex = 0;
                this.cbProductShowNumStock.SelectedIndex = 0;
                this.cbProductProfitPercentType.SelectedIndex = 3;

				this.cbPOHaveTax.SelectedIndex = 0;
                this.cbPOTaxStatus.SelectedIndex = 0;
                this.cbPOAutoInvoice.SelectedIndex = 0;
                this.cbPOPrintAsk.SelectedIndex = 0;
                this.cbPODefaultPrintPaper.SelectedIndex = 1;
                this.cbPOPrintBorder.SelectedIndex = 1;
                this.cbPOPrintBranchNumberBeforeInvoice.SelectedIndex = 0;
                this.cbPOPOPrice.SelectedIndex = 0;
                this.cbPOFontLevel.SelectedIndex = 2;
                this.cbPOPrintTotalWeight.SelectedIndex = 0;
                this.cbPOPrintProductComment.SelectedIndex = 0;

				this.cbBuyHaveTax.SelectedIndex = 0;
                this.cbBuyTaxStatus.SelectedIndex = 0;
                this.cbBuyBuyPrice.SelectedIndex = 1;
                this.cbBuyDefaultPrintPaper.SelectedIndex = 1;
                // Index 2 is the choice that skips the dialog before printing; cbSellPrintAsk
                // below uses the same index.
                this.cbBuyPrintAsk.SelectedIndex = 2; // ไม่ให้เห็น Dialog Box ก่อนพิมพ์
                this.cbCNSupplierDefaultPrintPaper.SelectedIndex = 1;
                this.cbBuySumSameBarcode.SelectedIndex = 0;
                this.cbBuyEnableDiscountCash.SelectedIndex = 0;
                this.cbBuyHiddenCostType.SelectedIndex = 0;
                this.cbBuyBillNoteDefaultPrintPaper.SelectedIndex = 1;
                this.cbBuyBillNotePrintBorder.SelectedIndex = 0;
                this.cbBuyBillNoteDefaultTitle.SelectedIndex = 0;
                this.cbBuyReportPrintOnlySelectItem.SelectedIndex = 0;

				this.cbStockDefaultPrintPaper.SelectedIndex = 1;
                this.cbStockOutDefaultPrintPaper.SelectedIndex = 1;
                this.cbStockOutAutoExpire.SelectedIndex = 0;
                this.cbInventoryCountDefaultPrintPaper.SelectedIndex = 1;
                this.cbStockAdjustmentDefaultPrintPaper.SelectedIndex = 1;
                this.cbStockOutPrintBuyPrice.SelectedIndex = 0;
                this.cbProduceDefaultPrintPaper.SelectedIndex = 1;
                this.cbStockOutPrintOrderBy.SelectedIndex = 0;
                this.cbStockNumAlertWarning.SelectedIndex = 0;

				this.cbQuotationHaveTax.SelectedIndex = 0;
                this.cbQuotationTaxStatus.SelectedIndex = 0;
                this.cbQuotationAutoInvoice.SelectedIndex = 0;
                this.cbQuotationPrintAsk.SelectedIndex = 0;
                this.cbQuotationDefaultPrintPaper.SelectedIndex = 1;
                this.cbQuotationPrintBorder.SelectedIndex = 1;
                this.cbQuotationPrintBranchNumberBeforeInvoice.SelectedIndex = 0;
                this.cbQuotationPrintComment.SelectedIndex = 1;
                this.cbQuotationPrintProductComment.SelectedIndex = 0;
                this.cbQuotationUseLastSellPrice.SelectedIndex = 0;

				this.cbSellWorkingTime.SelectedIndex = 0;
                this.cbSellHaveTax.SelectedIndex = 0;
                this.cbSellTaxStatus.SelectedIndex = 0;
                this.cbSellPriceType.SelectedIndex = 0;
                this.cbSellType.SelectedIndex = 0;
                this.cbSellAutoInvoice.SelectedIndex = 0;
                this.cbSellSaveConfirm.SelectedIndex = 1;
                this.cbSellPrintAsk.SelectedIndex = 2;
                this.cbSellShortPagePrintTel.SelectedIndex = 0;
                this.cbSellShortPagePrintRemainPay.SelectedIndex = 1;
                this.cbSellDefaultPrintPaper.SelectedIndex = 0;
                this.cbSellDefaultPrintType.SelectedIndex = 2;
                this.cbSellShowSaveFinish.SelectedIndex = 0;
                this.cbSellContinue.SelectedIndex = 0;
                this.cbSellSaveOfficerType.SelectedIndex = 0;
                this.cbSellAutoReceiveCash.SelectedIndex = 1;
                this.cbSellAutoPressCashButton.SelectedIndex = 0;
                this.cbSellPrintBranchNumberBeforeInvoice.SelectedIndex = 0;
                this.cbSellPrintSerialNumber.SelectedIndex = 0;
                this.cbSellSumSameBarcode.SelectedIndex = 0;
                this.cbSellPrintBorder.SelectedIndex = 0;
                this.cbSellPrintComment.SelectedIndex = 1;
                this.cbSellEnableDiscountCash.SelectedIndex = 0;
                this.cbSellPrintShopName.SelectedIndex = 1;
                this.cbSellPrintBranchName.SelectedIndex = 0;
                this.cbSellPrintShopAddress.SelectedIndex = 1;
                this.cbSellInputSalesAfterEdit.SelectedIndex = 0;
                this.cbSellChangeProductName.SelectedIndex = 0;
                this.cbSellPrintSetType.SelectedIndex = 0;
                this.cbSellAutoExpire.SelectedIndex = 0;
                this.cbSellPrintTaxID.SelectedIndex = 0;
                this.cbSellPrintTime.SelectedIndex = 1;
                this.cbSellShowLastBuyPrice.SelectedIndex = 0;
                this.cbSellFontLevel.SelectedIndex = 2;
                this.cbSellPrintLogo.SelectedIndex = 1;
                this.cbSellPrintDate.SelectedIndex = 1;
                this.cbCNCustomerDefaultPrintPaper.SelectedIndex = 1;
                this.cbSellReportDefaultPrintPaper.SelectedIndex = 2;
                this.cbSellReportPrintOnlySelectItem.SelectedIndex = 0;
                this.cbSellReportPrintSerialNumber.SelectedIndex = 0;
                this.cbSellReportPrintProfit.SelectedIndex = 0;
                // cbSellPrintForm is bound to the PrintForm query. Index 0 therefore needs that
                // query to return at least one FormType 1 row.
                this.cbSellPrintForm.SelectedIndex = 0;
                this.cbSellPrintSalesName.SelectedIndex = 1;
                this.cbSellPrintCustomerNameToCash.SelectedIndex = 0;
                this.cbSellShowNumStock.SelectedIndex = 1;
                this.cbSellPrintCreditTerm.SelectedIndex = 1;
                this.cbSellArrearDefaultPrintType.SelectedIndex = 0;
                this.cbSellDetailPrintAfterReceive.SelectedIndex = 0;
                this.cbSellAutoPressHotProductButton.SelectedIndex = 1;
                this.cbSellPrintPrice.SelectedIndex = 1;
                this.cbSellPrintPriceBV.SelectedIndex = 1;
                this.cbSellReportPrintType.SelectedIndex = 1;
                this.cbSellPrintTotalWeight.SelectedIndex = 0;
                this.cbSellPrintOtherCurrencyTotalPrice.SelectedIndex = 0;
                this.cbSellPrintProductNameType.SelectedIndex = 0;
                this.cbSellPrintPayType.SelectedIndex = 1;
                this.cbSellUseLastSellPrice.SelectedIndex = 0;
                this.cbSellReportPrintSumTotalPriceByOfficer.SelectedIndex = 0;
                this.cbSellCalculateLUnitInPMT.SelectedIndex = 0;
                // Selects the ID 0 row inserted at the top of the price-level table.
                this.cbSellProductPrice.SelectedIndex = 0;
                this.cbSellPrintPoint.SelectedIndex = 1;
                this.cbSellPrintExpire.SelectedIndex = 0;
                this.cbSellPrintProductComment.SelectedIndex = 0;
                this.cbSellPrintBillPBD_DC_Charge.SelectedIndex = 1;
                this.cbSellReportPrintProfitType.SelectedIndex = 0;
                this.cbSellSaveSellDeleteItem.SelectedIndex = 1;
                this.cbSellMessageInputNotFoundType.SelectedIndex = 0;
                this.cbSellPrintGroupByProductUnitPrice.SelectedIndex = 0;
                this.cbSellMCardTopUpRefundContinue.SelectedIndex = 0;
                this.cbSellMCardPrintRefundMoney.SelectedIndex = 0;
                this.cbSellBillNoteAutoInvoice.SelectedIndex = 0;
                this.cbSellBillNoteDefaultTitle.SelectedIndex = 0;
                this.cbSellBillNoteDefaultPrintPaper.SelectedIndex = 1;
                this.cbSellBillNotePrintBorder.SelectedIndex = 0;
                this.cbSellBillNoteContinue.SelectedIndex = 0;

				this.cbRepairJobDefaultPrintPaper.SelectedIndex = 0;
                this.cbRepairJobPrintComment.SelectedIndex = 1;
                this.cbRepairCustomerDefaultPrintPaper.SelectedIndex = 0;
                this.cbRepairCustomerPrintComment.SelectedIndex = 0;
                this.cbRepairSupplierDefaultPrintPaper.SelectedIndex = 0;
                this.cbRepairSupplierPrintComment.SelectedIndex = 0;
                this.cbRepairCustomerReturnDefaultPrintPaper.SelectedIndex = 0;
                this.cbRepairCustomerReturnPrintComment.SelectedIndex = 0;
                this.cbRepairJobAutoBillNumber.SelectedIndex = 1;
                this.cbRepairAutoBillNumber.SelectedIndex = 1;
                this.cbRepairReceiveListPrintComment.SelectedIndex = 0;
                
				this.cbRestaurantSumSameProductWhenSell.SelectedIndex = 1;
                this.cbReportReorderPointShowNumWantAllUnit.SelectedIndex = 0;
                this.cbSmartMenu.SelectedIndex = 0;
                this.cbDecimalPlaces.SelectedIndex = 0;
                // Index 0 is the unlimited-search entry added above.
                this.cbLimitSearch.SelectedIndex = 0;
                this.cbShowPrintPreviewBeforePrint.SelectedIndex = 0;
                this.cbCalculateAccurateSumPriceLine.SelectedIndex = 0;
                this.cbPrintNumberInProductSetType.SelectedIndex = 0;

				// DataSet.Clone copies the schema only, with no rows. The shared
				// myClass.DefaultPropertyDataSet is never written to here; all the work happens on
				// the copy.
				DataSet DefaultPropertyDataSetClone = myClass.DefaultPropertyDataSet.Clone();
				myClass.InitDefaultPropertyValue(DefaultPropertyDataSetClone);	// Initial ข้อมูล Default Property เพื่อแก้ปัญหา Data บางอย่างไม่มา 
                // The branch number is parsed from the label text, so the label must hold an
                // integer before Load runs or Convert.ToInt32 throws. This call is outside the try
                // blocks.
                myClass.GetBranchProperty(Convert.ToInt32(lbBranchNumber.Text), DefaultPropertyDataSetClone);
				// Runs after all the hard-coded selections above, so whatever values it applies
				// from the branch's stored properties replace those defaults.
				ReadValueFromDefaultPropertyDataSet(DefaultPropertyDataSetClone);

				
				// Open หรือ Close Restaurant  
                if (myClass.bCanUseRestaurant) { 
                    // Appends to the label's existing text, so the text grows by one phrase each
                    // time Load runs.
                    lbSellPrintOtherCurrencyTotalPrice.Text = lbSellPrintOtherCurrencyTotalPrice.Text + " และ ใบแจ้งค่าอาหาร";
                }
                else {
					// Without restaurant access the tab is removed from the tab control, so its
					// controls cannot be reached by the user.
					tbDefaultProperty.TabPages.Remove(tpRestaurant); 
                }

                // These two flags are raised only at the end of a successful load, after every
                // selection above and the stored values have been applied.
                m_bDocbSellTotalPriceRoundingSelectedIndexChanged = true;
                m_bDocbCalculateAccurateSumPriceLineSelectedIndexChanged = true;
            }
            else
            {
                // Shows only the first failure's message. Close is then called from inside Load,
                // so the form does not stay open in a half-filled state.
                System.Windows.Forms.MessageBox.Show(sDBMessage, "Error !", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                this.Close();
            }
        }

		/// <summary>
		/// Runs before the focused control handles the key, so Escape closes the form whichever
		/// control has focus.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			// Compares the raw key code in WParam rather than keyData, so modifier keys held with
			// Escape do not stop the match.
			if(msg.WParam.ToInt32() == (int)System.Windows.Forms.Keys.Escape)
			{
				this.Close();
				// Returning true marks the key as handled, so it is not passed on to the focused
				// control.
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void InitialDataSet()
		{
			// Tables.Add throws if a table with this name is already in the DataSet. This method
			// therefore expects to run once for each form instance.
			System.Data.DataTable SellTotalPriceRoundingTable = new System.Data.DataTable("SellTotalPriceRounding");
			SellTotalPriceRoundingDataSet.Tables.Add(SellTotalPriceRoundingTable);

			// Part SellTotalPriceRoundingTable
			System.Data.DataColumn columnID;
			columnID = new System.Data.DataColumn();
			// Both columns are plain strings. "Type" holds the key and "Name" holds the text the
			// user sees.
			columnID.DataType = System.Type.GetType("System.String");
			columnID.ColumnName  = "Type";
			SellTotalPriceRoundingTable.Columns.Add(columnID);
			
			columnID = new System.Data.DataColumn();
			columnID.DataType = System.Type.GetType("System.String");
			columnID.ColumnName = "Name";		
			columnID.AllowDBNull = true;
			SellTotalPriceRoundingTable.Columns.Add(columnID);

			// เพิ่มข้อมูลใน DataSet 
			AddRowInSellTotalPriceRoundingDataSet(	"NoRounding" , "ไม่ปัดเศษ" 																					); 
			AddRowInSellTotalPriceRoundingDataSet(	"Rounding0.5", "ปัดเศษทศนิยมทีละ 0.5 โดยถ้าเศษน้อยกว่า 0.25 จะปัดทิ้ง และ ถ้าเศษมากกว่าหรือเท่ากับ 0.25 จะปัดขึ้น"	); 
			AddRowInSellTotalPriceRoundingDataSet(	"Truncate0.5", "ปัดเศษทศนิยมทิ้งทุกๆ 0.5 (เช่น 30.99 ปัดเป็น 30.50 หรือ 30.49 ปัดเป็น 30)" 						); 
			AddRowInSellTotalPriceRoundingDataSet(	"CutUp0.5", "ปัดเศษทศนิยมขึ้นทุกๆ 0.5 (เช่น 30.01 ปัดเป็น 30.50 หรือ 30.51 ปัดเป็น 31)" 						); 
			AddRowInSellTotalPriceRoundingDataSet(	"Rounding1", "ปัดเศษทศนิยมทีละ 1 โดยถ้าเศษน้อยกว่า 0.5 จะปัดทิ้ง และ ถ้าเศษมากกว่าหรือเท่ากับ 0.5 จะปัดขึ้น" 		); 
			AddRowInSellTotalPriceRoundingDataSet(	"Truncate1", "ปัดเศษทศนิยมทิ้ง (ถ้ามีทศนิยมจะปัดเป็น 0 เสมอ เช่น 30.99 ปัดเป็น 30)" 						); 
			AddRowInSellTotalPriceRoundingDataSet(	"CutUp1", "ปัดเศษทศนิยมขึ้นให้เป็น 1 (ถ้ามีทศนิยมจะปัดเป็น 1 เสมอ เช่น 30.01 ปัดเป็น 31)" 							); 
			AddRowInSellTotalPriceRoundingDataSet(	"Rounding5", "ปัดทีละ 5 โดยถ้าเศษน้อยกว่า 2.5 จะปัดทิ้ง และ ถ้าเศษมากกว่าหรือเท่ากับ 2.5 ปัดขึ้น"					); 
			AddRowInSellTotalPriceRoundingDataSet(	"Truncate5", "ปัดทิ้งทุกๆ 5 (เช่น 39 ปัดเป็น 35 หรือ 34 ปัดเป็น 30)" 											); 
			AddRowInSellTotalPriceRoundingDataSet(	"CutUp5", "ปัดขึ้นทุกๆ 5 (เช่น 31 ปัดเป็น 35 หรือ 36 ปัดเป็น 40)" 											); 
			AddRowInSellTotalPriceRoundingDataSet(	"Truncate10", "ปัดทิ้งทุกๆ 10 (ตัวเลขที่เป็นหลักหน่วยลงไปจะปัดทิ้ง เช่น 39 ปัดเป็น 30)" 					); 
			AddRowInSellTotalPriceRoundingDataSet(	"CutUp10", "ปัดขึ้นทุกๆ 10 (ตัวเลขที่ตั้งแต่หลักหน่วยลงไปจะปัดขึ้นให้เป็นหลัก 10 เช่น 31 ปัดเป็น 40)" 		); 
			AddRowInSellTotalPriceRoundingDataSet(	"Rounding50", "ปัดทีละ 50 โดยถ้าเศษน้อยกว่า 25 จะปัดทิ้ง และ ถ้าเศษมากกว่าหรือเท่ากับ 25 ปัดขึ้น"			); 
			AddRowInSellTotalPriceRoundingDataSet(	"Truncate50", "ปัดทิ้งทุกๆ 50 (เช่น 199 ปัดเป็น 150 หรือ 149 ปัดเป็น 100)" 								); 
			AddRowInSellTotalPriceRoundingDataSet(	"CutUp50", "ปัดขึ้นทุกๆ 50 (เช่น 101 ปัดเป็น 150 หรือ 151 ปัดเป็น 200)" 									); 
			AddRowInSellTotalPriceRoundingDataSet(	"Truncate100", "ปัดทิ้งทุกๆ 100 (ตัวเลขที่ตั้งแต่หลัก 10 ลงไปจะปัดทิ้ง เช่น 199 ปัดเป็น 100)" 			); 
			AddRowInSellTotalPriceRoundingDataSet(	"CutUp100", "ปัดขึ้นทุกๆ 100 (ตัวเลขที่ตั้งแต่หลัก 10 ลงไปจะปัดขึ้นให้เป็นหลัก 100 เช่น 101 ปัดเป็น 200)"	); 
			AddRowInSellTotalPriceRoundingDataSet(	"Rounding500", "ปัดทีละ 500 โดยถ้าเศษน้อยกว่า 250 จะปัดทิ้ง และ ถ้าเศษมากกว่าหรือเท่ากับ 250 ปัดขึ้น"			); 
			AddRowInSellTotalPriceRoundingDataSet(	"Truncate500", "ปัดทิ้งทุกๆ 500 (เช่น 1,999 ปัดเป็น 1,500 หรือ 1,499 ปัดเป็น 1,000)" 						); 
			AddRowInSellTotalPriceRoundingDataSet(	"CutUp500", "ปัดขึ้นทุกๆ 500 (เช่น 1,001 ปัดเป็น 1,500 หรือ 1,501 ปัดเป็น 2,000)" 								); 
			AddRowInSellTotalPriceRoundingDataSet(	"Truncate1000", "ปัดทิ้งทุกๆ 1,000 (ตัวเลขที่ตั้งแต่หลัก 100 ลงไปจะปัดทิ้ง เช่น 1,999 ปัดเป็น 1,000)" 	); 
			AddRowInSellTotalPriceRoundingDataSet(	"CutUp1000", "ปัดขึ้นทุกๆ 1,000 (ตัวเลขที่ตั้งแต่หลัก 100 ลงไปจะปัดขึ้นให้เป็นหลัก 1,000 เช่น 1001 ปัดเป็น 2,000)"); 

			// Part cbSellTotalPriceRounding
			cbSellTotalPriceRounding.Items.Clear();
			// SelectedValue returns the "Type" key, such as "CutUp10", while the list shows the
			// longer "Name" text.
			cbSellTotalPriceRounding.ValueMember = "Type";
			cbSellTotalPriceRounding.DisplayMember = "Name";
			cbSellTotalPriceRounding.DataSource = SellTotalPriceRoundingDataSet.Tables["SellTotalPriceRounding"];
			// Index 0 is the NoRounding row, the first one added above.
			cbSellTotalPriceRounding.SelectedIndex = 0;
		}
		
		/// <summary>
		/// Appends one row with the given key and display text to the "SellTotalPriceRounding"
		/// table, which InitialDataSet must create first. Rows are appended in call order, so the
		/// combo's order matches the order of the calls.
		/// </summary>
		private void AddRowInSellTotalPriceRoundingDataSet(string TypeIn, string NameIn)
		{
			System.Data.DataRow Newrow = null;

			// NewRow only creates a row with the table's columns; the row is not part of the table
			// until Rows.Add below.
			Newrow = SellTotalPriceRoundingDataSet.Tables["SellTotalPriceRounding"].NewRow();
			Newrow["Type"] = TypeIn;
			Newrow["Name"] = NameIn;
			SellTotalPriceRoundingDataSet.Tables["SellTotalPriceRounding"].Rows.Add(Newrow);
		}
	}
}

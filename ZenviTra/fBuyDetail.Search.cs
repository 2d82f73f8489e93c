/*
 * Searches purchase records against the form's filter controls, loads the matches into the dtGBuy
 * grid and drives the detail panes below it. btSearchClick stores the search inputs, empties the
 * detail panes through ClearViewData, builds a SELECT whose joins depend on which filters are set,
 * fills BuyDataSet, totals the amounts and then calls ViewBuyDetail. ShowProductSet and
 * ShowSerialNumber do not query the database: they copy rows already held in BuyDDataSet and
 * BuySNDataSet into the display tables for the current product line or set member. btDelete_Click
 * cancels each selected purchase in its own transaction and marks its grid row with Status 1.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
	public partial class fBuyDetail : System.Windows.Forms.Form
	{
		#region Method
		/// <summary>
		/// The WHERE clause is built piece by piece in sCondition, and each filter puts " AND " in
		/// front only when something is already there, so the first filter has no leading AND. Text
		/// filters are added as parameters on the same command that later runs the query.
		/// </summary>
		private void btSearchClick()
		{
			SqlConnection sqlConnectionPDTransfer = new SqlConnection(myClass.ConnectionString);
			SqlCommand sqlCommandPDTransfer = sqlConnectionPDTransfer.CreateCommand();
			string sCondition = "";
			string sTextTemp;
			int iNumberTemp, iTemp;
			decimal dTotalPrice;
			dTotalPrice = 0;
			decimal SystemCurrencyTotalPrice;
			SystemCurrencyTotalPrice = 0;
			bool bResult = true;
			string sErrorMessage = "";

			Cursor = Cursors.WaitCursor;

			// m_bOnSelectAllRows stays true for the whole refill and is set back to false before
			// ViewBuyDetail runs.
			m_bOnSelectAllRows = true;
			MakeTrueValue();
			// The search inputs are copied into fields before the query runs.
			lSearchDateType = cbDateType.SelectedIndex;
			dtSearchStartDate = dpStartDate.Value;
			dtSearchEndDate = dpEndDate.Value;
			// The detail panes are emptied first so they never show lines of a purchase from the
			// previous result.
			ClearViewData();

			// Set Up DateTime Condition
			if(dpStartDate.Enabled == true)
			{
				// Date type index 0 filters on Buy.DateTime and any other index filters on
				// Buy.CTime; the ORDER BY below makes the same choice. Dates are written
				// month-day-year, and the end bound of 23:59:59.99 makes the whole end day count,
				// so 5 March to 7 March covers all three days. The date filter applies only while
				// the pickers are enabled.
				if(cbDateType.SelectedIndex == 0)
					sCondition = "(Buy.DateTime>='" + dpStartDate.Value.Month.ToString() + "-" + dpStartDate.Value.Day.ToString() + "-" + dpStartDate.Value.Year.ToString() + " 00:00:00.00' AND Buy.DateTime<='" + dpEndDate.Value.Month.ToString() + "-" + dpEndDate.Value.Day.ToString() + "-" + dpEndDate.Value.Year.ToString() + " 23:59:59.99')";
				else
					sCondition = "(Buy.CTime>='" + dpStartDate.Value.Month.ToString() + "-" + dpStartDate.Value.Day.ToString() + "-" + dpStartDate.Value.Year.ToString() + " 00:00:00.00' AND Buy.CTime<='" + dpEndDate.Value.Month.ToString() + "-" + dpEndDate.Value.Day.ToString() + "-" + dpEndDate.Value.Year.ToString() + " 23:59:59.99')";
			}
			// Set Up ... Condition
			if(tbBuyNumber.Text != "0")
			{
				// A text of "0" in a number box means no filter on that number; any other text is
				// matched exactly.
				if(sCondition != "")
					sCondition += " AND ";
				sCondition += "Buy.BuyNumber = @BuyNumber";
				sqlCommandPDTransfer.Parameters.AddWithValue("@BuyNumber", tbBuyNumber.Text);
			}
			if(tbDocNumber.Text != "0")
			{
				if(sCondition != "")
					sCondition += " AND ";
				sCondition += "Buy.DocNumber = @DocNumber";
				sqlCommandPDTransfer.Parameters.AddWithValue("@DocNumber", tbDocNumber.Text);
			}
			if(tbBillNumber.Text != "")
			{
				if(sCondition != "")
					sCondition += " AND ";
				// The server wraps the parameter in % for LIKE, so the box text matches anywhere
				// inside the column.
				sCondition += "Buy.BillNumber LIKE N'%' + @BillNumber + N'%'";
				sqlCommandPDTransfer.Parameters.AddWithValue("@BillNumber", tbBillNumber.Text);
			}
			if(tbPODocNumber.Text != "0")
			{
				if(sCondition != "")
					sCondition += " AND ";
				sCondition += "PO.DocNumber = @PODocNumber";
				sqlCommandPDTransfer.Parameters.AddWithValue("@PODocNumber", tbPODocNumber.Text);
			}
			if(tbPOBillNumber.Text != "")
			{
				if(sCondition != "")
					sCondition += " AND ";
				sCondition += "PO.BillNumber LIKE N'%' + @POBillNumber + N'%'";
				sqlCommandPDTransfer.Parameters.AddWithValue("@POBillNumber", tbPOBillNumber.Text);
			}
			if(tbComment.Text != "")
			{
				if(sCondition != "")
					sCondition += " AND ";
				sCondition += "Buy.Comment LIKE N'%' + @Comment + N'%'";
				sqlCommandPDTransfer.Parameters.AddWithValue("@Comment", tbComment.Text);
			}
			if(cbPayType.SelectedIndex != 0)
			{
				if(sCondition != "")
					sCondition += " AND ";
				// Turns the pay type index into one bit: the loop shifts once for each step above
				// 1, so index 1 gives 1, index 2 gives 2 and index 3 gives 4. The condition keeps
				// purchases whose PayType has that bit set, so a purchase with several bits set
				// matches each of them.
				iNumberTemp = 1;
				for(iTemp = cbPayType.SelectedIndex; iTemp>1; iTemp--)
					iNumberTemp = iNumberTemp<<1;
				sCondition += "(Buy.PayType & " + iNumberTemp.ToString() + "=" + iNumberTemp.ToString() + ")";
			}
			if(cbPayStatus.SelectedIndex != 0)
			{
				if(sCondition != "")
					sCondition += " AND ";
				// Index 0 means any; index 1 gives Paid=0 and index 2 gives Paid=1.
				iNumberTemp = cbPayStatus.SelectedIndex - 1;
				sCondition += "Buy.Paid=" + iNumberTemp.ToString();
			}

			// Index 0 applies no approval filter, index 1 keeps rows whose Approve is NULL, and
			// index 2 keeps rows whose Approve is 1.
			if(cbApprove.SelectedIndex == 1)
			{
				if(sCondition != "")
					sCondition += " AND ";
				sCondition += "Buy.Approve IS NULL";
			}
			else if(cbApprove.SelectedIndex == 2)
			{
				if(sCondition != "")
					sCondition += " AND ";
				sCondition += "Buy.Approve = 1";
			}

			// The same three-way choice for Status; 1 is the value btDelete_Click writes into a
			// cancelled row.
			if(cbStatus.SelectedIndex == 1)
			{
				if(sCondition != "")
					sCondition += " AND ";
				sCondition += "Buy.Status IS NULL";
			}
			else if(cbStatus.SelectedIndex == 2)
			{
				if(sCondition != "")
					sCondition += " AND ";
				sCondition += "Buy.Status = 1";
			}

			if(tbSupplierName.Text != "")
			{
				if(sCondition != "")
					sCondition += " AND ";
				sCondition += "Supplier.Name LIKE N'%' + @SupplierName + N'%'";
				sqlCommandPDTransfer.Parameters.AddWithValue("@SupplierName", tbSupplierName.Text);
			}
			if(tbSupplierTel.Text != "")
			{
				if(sCondition != "")
					sCondition += " AND ";
				sCondition += "Supplier.Tel LIKE N'%' + @SupplierTel + N'%'";
				sqlCommandPDTransfer.Parameters.AddWithValue("@SupplierTel", tbSupplierTel.Text);
			}
			if(tbSupplierMobile.Text != "")
			{
				if(sCondition != "")
					sCondition += " AND ";
				sCondition += "Supplier.Mobile LIKE N'%' + @SupplierMobile + N'%'";
				sqlCommandPDTransfer.Parameters.AddWithValue("@SupplierMobile", tbSupplierMobile.Text);
			}
			if(tbSupplierAddress.Text != "")
			{
				if(sCondition != "")
					sCondition += " AND ";
				sCondition += "Supplier.Address LIKE N'%' + @SupplierAddress + N'%'";
				sqlCommandPDTransfer.Parameters.AddWithValue("@SupplierAddress", tbSupplierAddress.Text);
			}
			if(tbProductName.Text != "")
			{
				if(sCondition != "")
					sCondition += " AND ";
				sCondition += "Product.Name LIKE N'%' + @ProductName + N'%'";
				sqlCommandPDTransfer.Parameters.AddWithValue("@ProductName", tbProductName.Text);
			}
			if(tbProductCode.Text != "")
			{
				if(sCondition != "")
					sCondition += " AND ";
				sCondition += "Product.ProductCode LIKE N'%' + @ProductCode + N'%'";
				sqlCommandPDTransfer.Parameters.AddWithValue("@ProductCode", tbProductCode.Text);
			}
			if(tbBarcode.Text != "")
			{
				if(sCondition != "")
					sCondition += " AND ";
				sCondition += "Product.Barcode LIKE N'%' + @Barcode + N'%'";
				sqlCommandPDTransfer.Parameters.AddWithValue("@Barcode", tbBarcode.Text);
			}
			// Index 0 of the group and brand combos means all; any other index compares the
			// selected value against the Product ID column.
			if(cbProductGroup.SelectedIndex>0)
			{
				if(sCondition != "")
					sCondition += " AND ";
				sCondition += "Product.GroupID = " + cbProductGroup.SelectedValue.ToString();
			}
			if(cbBrand.SelectedIndex>0)
			{
				if(sCondition != "")
					sCondition += " AND ";
				sCondition += "Product.BrandID = " + cbBrand.SelectedValue.ToString();
			}
			if(tbSerialNumber.Text != "")
			{
				if(sCondition != "")
					sCondition += " AND ";
				sCondition += "BuySN.SN LIKE N'%' + @SerialNumber + N'%'";
				sqlCommandPDTransfer.Parameters.AddWithValue("@SerialNumber", tbSerialNumber.Text);
			}
			if(tbServiceName.Text != "")
			{
				if(sCondition != "")
					sCondition += " AND ";
				// The text is only matched against BuyD lines of Type 2.
				sCondition += "BuyD.LineText LIKE N'%' + @ServiceName + N'%' AND BuyD.Type = 2";
				sqlCommandPDTransfer.Parameters.AddWithValue("@ServiceName", tbServiceName.Text);
			}
			// Index 0 means all branches.
			if(cbBranchName.SelectedIndex != 0)
			{
				iTemp = 0;
				sTextTemp = "";
				// The branch number is read as the text before the first space of the combo text,
				// for example "3 Head Office" gives 3. Text without a space, such as the empty text
				// left when the login branch is not in the list, falls back to the login branch.
				while(iTemp<cbBranchName.Text.Length)
				{
					if(cbBranchName.Text[iTemp] == ' ')
					{
						sTextTemp = cbBranchName.Text.Remove(iTemp, cbBranchName.Text.Length-iTemp);
						iTemp = cbBranchName.Text.Length;
					}
					iTemp++;
				}
				iNumberTemp = (sTextTemp != "") ? Convert.ToInt32(sTextTemp) : (int)myClass.BranchNumber;
				if(sCondition != "")
					sCondition += " AND ";
				sCondition += "Buy.BranchNumber = " + iNumberTemp.ToString() + "";
			}
			
			sqlCommandPDTransfer.CommandText = "SELECT ";
			// Filters on product, group, brand, serial or service need the BuyD, Product and BuySN
			// joins added below. Those joins give one row per line and serial, so DISTINCT folds
			// them back to one row per purchase. This list must match the one before the joins,
			// and a new filter on those tables must be added to both, or the WHERE clause names a
			// table missing from FROM.
			if(tbProductName.Text != "" ||
				tbProductCode.Text != "" ||
				tbBarcode.Text != "" ||
				cbProductGroup.SelectedIndex>0 ||
				cbBrand.SelectedIndex>0 ||
				tbSerialNumber.Text != "" ||
				tbServiceName.Text != "")
				sqlCommandPDTransfer.CommandText += "DISTINCT ";
			// Computed columns: SystemCurrencyTotalPrice is TotalPrice times ExchangeRate, DueDate
			// is DateTime plus Credit days, and Unpaid is TotalPrice minus PaidMoney. Approve
			// becomes a 0/1 bit from NULL or non-NULL. PO rows are matched on both the order ID
			// and the branch, and Officer is joined twice, once for CONumber and once for
			// UONumber.
			sqlCommandPDTransfer.CommandText += " CAST(CASE WHEN Buy.Approve IS NULL THEN 0 ELSE 1 END AS BIT) AS 'Approve',Buy.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',Buy.BuyNumber,Buy.DocNumber,Buy.EditCount,Buy.SupplierNumber,RTRIM(Supplier.Name) AS 'SupplierName',RTRIM(Buy.BillNumber) AS 'BillNumber',Buy.PriceBV,Buy.TotalPrice,Buy.DateTime,Buy.CurrencyID,RTRIM(Currency.Name) AS 'CurrencyName',Buy.ExchangeRate,(Buy.TotalPrice*Buy.ExchangeRate) AS 'SystemCurrencyTotalPrice',Buy.Credit,DATEADD(DAY,Buy.Credit,Buy.DateTime) AS 'DueDate',Buy.Paid,Buy.PaidMoney,(Buy.TotalPrice-Buy.PaidMoney) AS 'Unpaid',Buy.PayType,Buy.VatType,Buy.Money,Buy.DCPercent,Buy.DCCash,Buy.PercentVat,Buy.HiddenCostType,Buy.HiddenCost,Buy.HiddenDiscount,PO.DocNumber AS 'PODocNumber',RTRIM(PO.BillNumber) AS 'POBillNumber',Buy.DateTimeTax,RTRIM(Buy.Comment) AS 'Comment',Buy.Status,RTRIM(COff.Name) AS 'COName',Buy.CTime,RTRIM(UOff.Name) AS 'UOName',Buy.UTime FROM Buy LEFT OUTER JOIN Supplier ON Buy.SupplierNumber = Supplier.SupplierNumber LEFT OUTER JOIN Branch ON Buy.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN Currency ON Buy.CurrencyID = Currency.ID LEFT OUTER JOIN PO ON Buy.BuyOrderNumber = PO.POID AND  Buy.BranchNumber = PO.BranchNumber LEFT OUTER JOIN Officer COff ON Buy.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON Buy.UONumber = UOff.OfficerNumber ";
			if(tbProductName.Text != "" ||
				tbProductCode.Text != "" ||
				tbBarcode.Text != "" ||
				cbProductGroup.SelectedIndex>0 ||
				cbBrand.SelectedIndex>0 ||
				tbSerialNumber.Text != "" ||
				tbServiceName.Text != "")
			{
				sqlCommandPDTransfer.CommandText += " LEFT OUTER JOIN BuyD ON Buy.BranchNumber = BuyD.BranchNumber AND Buy.BuyNumber = BuyD.BuyNumber LEFT OUTER JOIN Product ON BuyD.PN = Product.PN LEFT OUTER JOIN BuySN ON Buy.BranchNumber = BuySN.BranchNumber AND Buy.BuyNumber = BuySN.BuyNumber ";
			}

			if(sCondition != "")
				sqlCommandPDTransfer.CommandText += " WHERE " + sCondition;
			// Rows are sorted by the chosen date column, then by branch, document number and buy
			// number, so rows with the same time keep a fixed order.
			sqlCommandPDTransfer.CommandText += " ORDER BY ";
			if(cbDateType.SelectedIndex == 0)
				sqlCommandPDTransfer.CommandText += "Buy.DateTime ASC, ";
			else
				sqlCommandPDTransfer.CommandText += "Buy.CTime ASC, ";
			sqlCommandPDTransfer.CommandText += "Buy.BranchNumber ASC, Buy.DocNumber ASC, Buy.BuyNumber ASC";
			try
			{
				sqlConnectionPDTransfer.Open();
				SqlDataAdapter sqlDataAdapterPDTransfer = new SqlDataAdapter();
				sqlDataAdapterPDTransfer.SelectCommand = sqlCommandPDTransfer;
				// Clearing first stops Fill from merging the new rows into the previous result.
				BuyDataSet.Clear();
				sqlDataAdapterPDTransfer.Fill(BuyDataSet,"Buy");
				sqlDataAdapterPDTransfer.Dispose();		
				dtGBuy.SetDataBinding(BuyDataSet,"Buy");
				// RetrieveStructure rebuilds the grid columns from the new table, so the saved
				// layout, formats, captions and hidden columns are applied after it.
				dtGBuy.RetrieveStructure();
				LoadGridLayoutBuyFromFile();
				ChangeGridFormatdtGBuy();
				ChangeColumnCaptiondtGBuy();
				HideGridColumndtGBuy();
				dtGBuy.MoveTo(0);
				dtGBuy.AutoSizeColumns();
				lbNumberItems.Text = dtGBuy.RowCount.ToString() + " รายการ";
				dTotalPrice = 0;
				SystemCurrencyTotalPrice = 0;
				// Sums both totals over every returned row. For example, purchases of 100 at rate
				// 1 and 50 at rate 30 give 150 and 1,600.
				for(int iRow=0;iRow<BuyDataSet.Tables["Buy"].Rows.Count;iRow++)
				{
					dTotalPrice += Convert.ToDecimal(BuyDataSet.Tables["Buy"].Rows[iRow]["TotalPrice"]);
					SystemCurrencyTotalPrice += Convert.ToDecimal(BuyDataSet.Tables["Buy"].Rows[iRow]["SystemCurrencyTotalPrice"]);

				}
				lbSumDetail.Text = "(รวม VAT แล้ว = " + dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ") , (รวม VAT แล้ว [System Currency] = " + SystemCurrencyTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
			}
			catch(Exception e)
			{
				// Any failure while opening, filling or binding is held and shown only after the
				// cursor and the flag are restored.
				bResult = false;
				sErrorMessage = e.Message;
			}
			// Close runs whether or not the try succeeded.
			sqlConnectionPDTransfer.Close();

			Cursor = Cursors.Default;

			m_bOnSelectAllRows = false;

			// Only a successful search goes on to show the detail of the current row.
			if(bResult == true)
			{
				ViewBuyDetail();
			}
			else
			{
				MessageBox.Show(sErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// ShowType 1 follows the product grid; any other value follows the set-member grid.
		/// </summary>
		private void ShowSerialNumber(int ShowType)
		{
			// When bCanUseSerial is false nothing is touched, not even the serial display table.
			if(myClass.bCanUseSerial == true)
			{
				// Cleared on every call so the list holds only the serials of the current
				// selection.
				SNShowDataSet.Tables["BuySN"].Rows.Clear();
				if(ShowType == 1)
				{
					// A negative Row means there is no current product line, so the labels are
					// blanked and the method returns.
					if(dtGProduct.Row<0)
					{
						lbSetName.Text = "";
						lbProductName.Text = "";
						lbNumberItems4.Text = "0 รายการ";
						return;
					}
					// Type 0 lists the serials of a single product. Type 1 only shows the set's
					// name and a zero count; its serials are listed through ShowType 2 once a
					// member is chosen. Any other type value leaves the list empty.
					switch(Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value))
					{
						case 0:
						{
							DataRow[] BuySNDataRows = null;
							DataRow BuySNNewRow = null;
							lbSetName.Text = "";
							lbProductName.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
							// Serials are filtered in memory by the line's Item and sorted by SN.
							// Trailing blanks are trimmed, and color fields are copied only when
							// present, so they stay DBNull otherwise.
							BuySNDataRows = BuySNDataSet.Tables["BuySN"].Select("Item = " + Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value).ToString(), "SN ASC");
							for(int iRow=0;iRow<BuySNDataRows.Length;iRow++)
							{
								BuySNNewRow = SNShowDataSet.Tables["BuySN"].NewRow();
								BuySNNewRow["Item"] = Convert.ToInt32(BuySNDataRows[iRow]["Item"]);
								BuySNNewRow["SItem"] = Convert.ToInt32(BuySNDataRows[iRow]["SItem"]);
								BuySNNewRow["PN"] = Convert.ToInt32(BuySNDataRows[iRow]["PN"]);
								BuySNNewRow["SN"] = Convert.ToString(BuySNDataRows[iRow]["SN"]).TrimEnd();
								if(!BuySNDataRows[iRow].IsNull("ProductColorID"))
									BuySNNewRow["ProductColorID"] = Convert.ToInt32(BuySNDataRows[iRow]["ProductColorID"]);
								if(!BuySNDataRows[iRow].IsNull("ProductColorName"))
									BuySNNewRow["ProductColorName"] = Convert.ToString(BuySNDataRows[iRow]["ProductColorName"]).TrimEnd();
								SNShowDataSet.Tables["BuySN"].Rows.Add(BuySNNewRow);
							}
							dtGSN.AutoSizeColumns();
							lbNumberItems4.Text = dtGSN.RowCount.ToString() + " รายการ";
							break;
						}
						case 1:
						{
							lbNumberItems4.Text = "0 รายการ";
							lbSetName.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
							lbProductName.Text = "";
							break;
						}
					}
				}
				else		// ShowType = 2
				{
					// Needs exactly one selected set member. The serials must match both the
					// parent line's Item from dtGProduct and the member's SItem.
					if(dtGProductSet.SelectedItems.Count == 1)
					{
						DataRow[] BuySNDataRows = null;
						DataRow BuySNNewRow = null;
						lbProductName.Text = Convert.ToString(dtGProductSet.GetRow(dtGProductSet.Row).Cells["Name"].Value).TrimEnd();
						BuySNDataRows = BuySNDataSet.Tables["BuySN"].Select("Item = " + Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value).ToString() + " AND SItem = " + Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.Row).Cells["SItem"].Value), "SN ASC");
						for(int iRow=0;iRow<BuySNDataRows.Length;iRow++)
						{
							BuySNNewRow = SNShowDataSet.Tables["BuySN"].NewRow();
							BuySNNewRow["Item"] = Convert.ToInt32(BuySNDataRows[iRow]["Item"]);
							BuySNNewRow["SItem"] = Convert.ToInt32(BuySNDataRows[iRow]["SItem"]);
							BuySNNewRow["PN"] = Convert.ToInt32(BuySNDataRows[iRow]["PN"]);
							BuySNNewRow["SN"] = Convert.ToString(BuySNDataRows[iRow]["SN"]).TrimEnd();
							if(!BuySNDataRows[iRow].IsNull("ProductColorID"))
								BuySNNewRow["ProductColorID"] = Convert.ToInt32(BuySNDataRows[iRow]["ProductColorID"]);
							if(!BuySNDataRows[iRow].IsNull("ProductColorName"))
								BuySNNewRow["ProductColorName"] = Convert.ToString(BuySNDataRows[iRow]["ProductColorName"]).TrimEnd();
							SNShowDataSet.Tables["BuySN"].Rows.Add(BuySNNewRow);
						}
						dtGSN.AutoSizeColumns();
						lbNumberItems4.Text = dtGSN.RowCount.ToString() + " รายการ";
					}
					else
					{
						lbProductName.Text = "";
						lbNumberItems4.Text = "0 รายการ";
					}
				}

			}
		}

		/// <summary>
		/// Called at the start of every search to empty every detail label and display table.
		/// </summary>
		private void ClearViewData()
		{
			lbBillDetail.Text = "";
			lbProductSetName.Text = "";
			lbPayDetail.Text = "";
			lbNumberItems2.Text = "0 รายการ";
			lbNumberItems3.Text = "0 รายการ";
			lbNumberItems4.Text = "0 รายการ";
			lbSetName.Text = "";
			lbProductName.Text = "";
			ProductDataSet.Tables["Product"].Rows.Clear();
			ProductSetDataSet.Tables["ProductSet"].Rows.Clear();
			SNShowDataSet.Tables["BuySN"].Rows.Clear();
			ExpireShowDataSet.Tables["Expire"].Rows.Clear();
			lbNumberItemsPayDetail.Text = "0 รายการ";
			PayDetailDataSet.Tables["PayDetail"].Rows.Clear();
		}
		/// <summary>
		/// Acts only when exactly one product line is selected and that line has Type 1; the member
		/// table itself is cleared on every call.
		/// </summary>
		private void ShowProductSet()
		{
			ProductSetDataSet.Tables["ProductSet"].Rows.Clear();
			if(dtGProduct.SelectedItems.Count == 1)
			{
				if(Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value) == 1)
				{
					DataRow[] BuyDDataRows;
					long  lItem = 0;
					DataRow BuyDNewRow = null;
					lbProductSetName.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
					lItem = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
					// Member rows share the set's Item and have a non-zero SItem, which leaves out
					// SItem 0 rows; they are sorted by SItem.
					BuyDDataRows = BuyDDataSet.Tables["BuyD"].Select("Type = 1 AND Item = " + lItem.ToString() + " AND SItem <> 0","SItem ASC");
					for(int iLop=0;iLop<BuyDDataRows.Length;iLop++)
					{
						BuyDNewRow = ProductSetDataSet.Tables["ProductSet"].NewRow();
						BuyDNewRow["SItem"] = Convert.ToInt32(BuyDDataRows[iLop]["SItem"]);
						BuyDNewRow["PN"] = Convert.ToInt32(BuyDDataRows[iLop]["PN"]);
						BuyDNewRow["ProductCode"] = Convert.ToString(BuyDDataRows[iLop]["ProductCode"]).TrimEnd();
						BuyDNewRow["Barcode"] = Convert.ToString(BuyDDataRows[iLop]["Barcode"]).TrimEnd();
						BuyDNewRow["Name"] = Convert.ToString(BuyDDataRows[iLop]["Name"]).TrimEnd();
						// Optional text columns are trimmed when present and set to null
						// otherwise.
						if(!BuyDDataRows[iLop].IsNull("ProductColorName"))
							BuyDNewRow["ProductColorName"] = Convert.ToString(BuyDDataRows[iLop]["ProductColorName"]).TrimEnd();
						else
							BuyDNewRow["ProductColorName"] = null;

						if(!BuyDDataRows[iLop].IsNull("ProductSizeName"))
							BuyDNewRow["ProductSizeName"] = Convert.ToString(BuyDDataRows[iLop]["ProductSizeName"]).TrimEnd();
						else
							BuyDNewRow["ProductSizeName"] = null;
						if(!BuyDDataRows[iLop].IsNull("LineText"))
							BuyDNewRow["LineText"] = Convert.ToString(BuyDDataRows[iLop]["LineText"]).TrimEnd();
						else
							BuyDNewRow["LineText"] = null;
						BuyDNewRow["Number"] = Convert.ToDecimal(BuyDDataRows[iLop]["Number"]);
						BuyDNewRow["LUnit"] = Convert.ToString(BuyDDataRows[iLop]["LUnit"]).TrimEnd();
						
						ProductSetDataSet.Tables["ProductSet"].Rows.Add(BuyDNewRow);
					}
					dtGProductSet.AutoSizeColumns();
					lbNumberItems3.Text = dtGProductSet.RowCount.ToString() + " รายการ";
				}
			}
			else
			{
				// With no line or several lines selected, the set name and count are blanked.
				lbProductSetName.Text = "";
				lbNumberItems3.Text = "0 รายการ";
			}
		}
		#endregion

		/// <summary>
		/// Cancels the selected purchases after one confirmation whose default button is No. Rows
		/// go from the last selected to the first, and each gets its own checks, transaction and
		/// error message, so a refused or failed row does not stop the rest.
		/// </summary>
		private void btDelete_Click(object sender, EventArgs e)
		{
			SqlConnection DBACConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand DBACCommand = DBACConnection.CreateCommand();
			SqlTransaction DBACTransaction = null;
			bool bSuccess = false;
			int iRow = 0;
			long lBranchNumber = 0;
			long lBuyNumber = 0;
			long lDocNumber = 0;
			string sSupplierName = "";
			string sBillNumber = "";
			long lSupplierNumber = 0;

			if(dtGBuy.SelectedItems.Count>0)
			{
				if(MessageBox.Show("คุณต้องการยกเลิกรายการ ซื้อ ที่ได้เลือกไว้ ใช่หรือไม่?","Comfirm message",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					bool bCanDelete = true;
					string sMessage = "";

					for(iRow=dtGBuy.SelectedItems.Count-1;iRow>=0;iRow--)
					{
						bCanDelete = true;
						sMessage = "";

						// Get Data
						lBranchNumber = Convert.ToInt32(dtGBuy.GetRow(dtGBuy.SelectedItems[iRow].Position).Cells["BranchNumber"].Value);
						lBuyNumber = Convert.ToInt32(dtGBuy.GetRow(dtGBuy.SelectedItems[iRow].Position).Cells["BuyNumber"].Value);
						lDocNumber = Convert.ToInt32(dtGBuy.GetRow(dtGBuy.SelectedItems[iRow].Position).Cells["DocNumber"].Value);
						sSupplierName = Convert.ToString(dtGBuy.GetRow(dtGBuy.SelectedItems[iRow].Position).Cells["SupplierName"].Value).TrimEnd();
						sBillNumber = Convert.ToString(dtGBuy.GetRow(dtGBuy.SelectedItems[iRow].Position).Cells["BillNumber"].Value).TrimEnd();
						lSupplierNumber = Convert.ToInt32(dtGBuy.GetRow(dtGBuy.SelectedItems[iRow].Position).Cells["SupplierNumber"].Value);
						
						// Check Auth!!!
						if(bCanDelete == true)
						{
							// Only purchases of the login branch can be cancelled.
							if(lBranchNumber != myClass.BranchNumber)
							{
								bCanDelete = false;
								sMessage = "ไม่สามารถลบรายการ Buy ID = " + lBuyNumber.ToString() + "\nDoc Number = " + lDocNumber.ToString() + "\nผู้ขาย = " + sSupplierName
									 + "\nเลขที่บิล = " + sBillNumber + "\nเพราะว่าเป็นบิลซื้อของสาขาอื่น !";
							}
						}

						// Before Delete
						if(bCanDelete == true)
						{
							// CheckCanDelete gives its reason in sMessage, which gets a prefix
							// before it is shown.
							if(CheckCanDelete(lBranchNumber,lBuyNumber, out sMessage) == false)
							{
								bCanDelete = false;
								sMessage = "ไม่สามารถลบรายการ\n" + sMessage;
							}
						}

						if(bCanDelete == true)
						{
							Cursor = Cursors.WaitCursor;

							// The same connection and command are reused for every row and opened
							// and closed once per row. The transaction is attached to the command
							// so DeleteBuy's statements run inside it.
							try
							{
							// Create sql connection
							DBACConnection.Open();
							// Begin Transaction
							DBACTransaction = DBACConnection.BeginTransaction();
							// Assign Transaction
							DBACCommand.Transaction = DBACTransaction;
							
							// Delete Buy
							if(DeleteBuy(DBACCommand, lBranchNumber, lBuyNumber, out sMessage))
							{
								// The row stays in the grid; its Status is set to 1 in BuyDataSet
								// so it shows as cancelled without a new search.
								BuyDataSet.Tables["Buy"].Rows[dtGBuy.GetRow(dtGBuy.SelectedItems[iRow].Position).RowIndex]["Status"] = 1;
								// bSuccess is never reset, so the closing message appears if at
								// least one row was cancelled.
								bSuccess = true;
							}
							else
							{
								// The message from DeleteBuy is shown below, and its work is
								// rolled back.
								bCanDelete = false;
							}

							// Commit or Rollback
							if(bCanDelete == true)
							{
								DBACTransaction.Commit();
								DBACTransaction.Dispose();
								DBACTransaction = null;
							}
							else
							{
								if(DBACTransaction != null)
								{
									DBACTransaction.Rollback();
									DBACTransaction.Dispose();
									DBACTransaction = null;
								}
							}
							}
							finally
							{
								// The transaction is still set here only when an exception came
								// before commit or rollback. It is rolled back and the connection
								// closed, and with no catch the exception then leaves the handler.
								if(DBACTransaction != null)
								{
									DBACTransaction.Rollback();
									DBACTransaction.Dispose();
									DBACTransaction = null;
								}
								DBACConnection.Close();

								Cursor = Cursors.Default;
							}
						}
						if(bCanDelete == false)
						{
							MessageBox.Show(sMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}

					if(bSuccess == true)
					{
						MessageBox.Show("โปรแกรมได้ทำการลบรายการ เสร็จเรียบร้อยแล้ว","Program message",MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
				}
			}
			else
			{
				// Shown when nothing is selected; nothing is deleted.
				MessageBox.Show("กรุณาเลือกรายการที่ต้องการ ลบ ก่อนกดปุ่ม Delete (ลบ)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}

/*
 * Sets up the Janus GridEX grid dtGSellItem that lists sold items, and handles the grid's context
 * actions and the filter checkboxes beside it. Number formats come from the column types of the
 * "SellItem" DataTable in SellItemDataSet. Captions and visibility are set by fixed column names,
 * the filter checkboxes, m_iMode and the permission flags. FormattingRow then colours each record
 * row's amount cells one by one. The sell ID, document number and bill number checkboxes are kept
 * checked or unchecked together through the shared flag m_bDoCheckedChanged, and
 * HideGridColumndtGSellItem later reads their state to decide which columns to show.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Janus.Windows.GridEX;

namespace ZenviTra
{
	public partial class fSellItemDetail : System.Windows.Forms.Form
	{
		#region Private Methods

		/// <summary>
		/// Walks every DataColumn of the "SellItem" table and looks up the grid column with the
		/// same name, so the grid's root table must already hold a column for each DataColumn
		/// before this runs. Only the format string and alignment are changed; columns of other
		/// types, such as strings or booleans, keep whatever the grid gives them.
		/// </summary>
		private void ChangeGridFormatdtGSellItem()
		{
			Type dataType;

			foreach (DataColumn Column in SellItemDataSet.Tables["SellItem"].Columns)
			{
				dataType = Column.DataType;
				// Type.GetType with these full names yields the same Type objects as typeof, so a
				// column typed Int32 holding 12345 shows as "12,345" (N0: group separators, no
				// decimals) and is right-aligned.
				if ((dataType == System.Type.GetType("System.Int16")) || (dataType == System.Type.GetType("System.Int32")) || (dataType == System.Type.GetType("System.Int64")))
				{
					dtGSellItem.RootTable.Columns[Column.ColumnName].FormatString = "N0";
					dtGSellItem.RootTable.Columns[Column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (dataType == System.Type.GetType("System.Decimal"))
				{
					// Decimal columns take their pattern from myClass, so the number of decimal
					// places shown follows that shared setting rather than a fixed pattern here.
					dtGSellItem.RootTable.Columns[Column.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGSellItem.RootTable.Columns[Column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (dataType == System.Type.GetType("System.DateTime"))
				{
					// These two columns show the date only, as in "05 March 2024". Every other
					// DateTime column also shows the time, as in "05 March 2024 (14:30:00)".
					if ((Column.ColumnName == "SNCanUseTime") || (Column.ColumnName == "WarrantyExpireDate"))
					{
						dtGSellItem.RootTable.Columns[Column.ColumnName].FormatString = "dd MMMM yyyy";
					}
					else
					{
						dtGSellItem.RootTable.Columns[Column.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
					}
					dtGSellItem.RootTable.Columns[Column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
			}
		}

		/// <summary>
		/// Sets the header text by column name, so every name below must match a column in the
		/// grid's root table. Captions mix English and Thai text, and two pairs of columns
		/// (Branch/Company) carry both languages in one caption.
		/// </summary>
		private void ChangeColumnCaptiondtGSellItem()
		{
			dtGSellItem.RootTable.Columns["BranchName"].Caption = "Branch (สาขา)";
			dtGSellItem.RootTable.Columns["CompanyName"].Caption = "Company (บริษัท)";

			dtGSellItem.RootTable.Columns["ClientNumber"].Caption = "ID เครื่อง";

			dtGSellItem.RootTable.Columns["ProductGroupName"].Caption = "กลุ่มสินค้า";

			dtGSellItem.RootTable.Columns["CustomerName"].Caption = "ชื่อลูกค้า";
			dtGSellItem.RootTable.Columns["CustomerCode"].Caption = "รหัสลูกค้า";

			dtGSellItem.RootTable.Columns["OfficerName"].Caption = "พนักงานขาย";

			dtGSellItem.RootTable.Columns["PN"].Caption = "ID สินค้า";
			dtGSellItem.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
            dtGSellItem.RootTable.Columns["Barcode"].Caption = "Barcode หลัก";
			dtGSellItem.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้า";
			dtGSellItem.RootTable.Columns["ProductColorName"].Caption = "สี";
            dtGSellItem.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";

			dtGSellItem.RootTable.Columns["SellNumber"].Caption = "Sell ID";
			dtGSellItem.RootTable.Columns["DocNumber"].Caption = "Doc No.";
			dtGSellItem.RootTable.Columns["BillNumber"].Caption = "Invoice No.";
			dtGSellItem.RootTable.Columns["DateTime"].Caption = "Doc Date";
			dtGSellItem.RootTable.Columns["SumNumber"].Caption = "จำนวน";
			dtGSellItem.RootTable.Columns["SUnit"].Caption = "หน่วย";

			dtGSellItem.RootTable.Columns["BuyID"].Caption = "Buy ID";
			dtGSellItem.RootTable.Columns["BuyDocNumber"].Caption = "Buy Doc No.";
			dtGSellItem.RootTable.Columns["BuyBillNumber"].Caption = "Buy Invoice No.";

			dtGSellItem.RootTable.Columns["ProductComment"].Caption = "Product Comment";
			dtGSellItem.RootTable.Columns["SellComment"].Caption = "Sell Comment";

			// Each price and profit figure comes as a per-unit column and a summed "Sum" column,
			// and in a BV and an AV variant, giving twelve columns captioned in two groups of six.
			dtGSellItem.RootTable.Columns["BuyPriceBV"].Caption = "ซื้อต่อหน่วย ไม่รวมภาษี";
			dtGSellItem.RootTable.Columns["SellPriceBV"].Caption = "ขายต่อหน่วย ไม่รวมภาษี";
			dtGSellItem.RootTable.Columns["ProfitAV"].Caption = "กำไรต่อหน่วย หักภาษีแล้ว";
			dtGSellItem.RootTable.Columns["SumBuyPriceBV"].Caption = "รวมซื้อ ไม่รวมภาษี";
			dtGSellItem.RootTable.Columns["SumSellPriceBV"].Caption = "รวมขาย ไม่รวมภาษี";
			dtGSellItem.RootTable.Columns["SumProfitAV"].Caption = "รวมกำไร หักภาษีแล้ว";

			dtGSellItem.RootTable.Columns["BuyPriceAV"].Caption = "ซื้อต่อหน่วย รวมภาษีแล้ว";
			dtGSellItem.RootTable.Columns["SellPriceAV"].Caption = "ขายต่อหน่วย รวมภาษีแล้ว";
			dtGSellItem.RootTable.Columns["ProfitBV"].Caption = "กำไรต่อหน่วย ก่อนหักภาษี";
			dtGSellItem.RootTable.Columns["SumBuyPriceAV"].Caption = "รวมซื้อ รวมภาษีแล้ว";
			dtGSellItem.RootTable.Columns["SumSellPriceAV"].Caption = "รวมขาย รวมภาษีแล้ว";
			dtGSellItem.RootTable.Columns["SumProfitBV"].Caption = "รวมกำไร ก่อนหักภาษี";

			dtGSellItem.RootTable.Columns["Price1"].Caption = "ราคาขาย 1";
			dtGSellItem.RootTable.Columns["Price2"].Caption = "ราคาขาย 2";
			dtGSellItem.RootTable.Columns["Price3"].Caption = "ราคาขาย 3";
			dtGSellItem.RootTable.Columns["Price4"].Caption = "ราคาขาย 4";
			dtGSellItem.RootTable.Columns["Price5"].Caption = "ราคาขาย 5";

			dtGSellItem.RootTable.Columns["SN"].Caption = "Serial Number";
			dtGSellItem.RootTable.Columns["SNColorName"].Caption = "สี (Serial)";

            dtGSellItem.RootTable.Columns["SNCanUseTime"].Caption = "วันที่รับเข้า";
            dtGSellItem.RootTable.Columns["WarrantyExpireDate"].Caption = "วันหมดอายุรับประกัน";
		}

		/// <summary>
		/// Decides which columns are shown. The permission blocks near the end set Price2 to Price5
		/// both ways, but every other step only sets Visible to false. Those columns must therefore
		/// already be visible before this runs for a checked box to show them.
		/// </summary>
		private void HideGridColumndtGSellItem()
		{
			// Key and ID columns are hidden in every case. PN is hidden here even though
			// ChangeColumnCaptiondtGSellItem gives it a caption.
			dtGSellItem.RootTable.Columns["BranchNumber"].Visible = false;
			dtGSellItem.RootTable.Columns["CompanyID"].Visible = false;
			dtGSellItem.RootTable.Columns["GroupID"].Visible = false;
			dtGSellItem.RootTable.Columns["BrandID"].Visible = false;

			dtGSellItem.RootTable.Columns["CustomerNumber"].Visible = false;
			dtGSellItem.RootTable.Columns["OfficerNumber"].Visible = false;

			dtGSellItem.RootTable.Columns["PN"].Visible = false;
			dtGSellItem.RootTable.Columns["SNColorID"].Visible = false;
			dtGSellItem.RootTable.Columns["ColorID"].Visible = false;
			dtGSellItem.RootTable.Columns["SizeID"].Visible = false;
			
			// Hide Non-using Column //
			if (m_iMode != 0)
			{
				// BranchName is hidden when m_iMode is anything but 0, or when its checkbox is
				// unchecked. Either condition alone is enough, because neither branch can set it
				// back to visible.
				dtGSellItem.RootTable.Columns["BranchName"].Visible = false;
			}
			if (chbBranchName.Checked == false)
			{
				dtGSellItem.RootTable.Columns["BranchName"].Visible = false;
			}
	
			if (chbCompany.Checked == false)
			{
				dtGSellItem.RootTable.Columns["CompanyName"].Visible = false;
			}

			if (chbClientNumber.Checked == false)
			{
				dtGSellItem.RootTable.Columns["ClientNumber"].Visible = false;
			}

			if (chbOfficer.Checked == false)
			{
				dtGSellItem.RootTable.Columns["OfficerName"].Visible = false;
			}

			if (chbCustomerName.Checked == false)
			{
				dtGSellItem.RootTable.Columns["CustomerName"].Visible = false;
			}

			if (chbCustomerCode.Checked == false)
			{
				dtGSellItem.RootTable.Columns["CustomerCode"].Visible = false;
			}

			if (cbMainSupplier.Checked == false)
			{
				dtGSellItem.RootTable.Columns["MainSupplier"].Visible = false;
			}
			
			if (chbProductGroup.Checked == false)
			{
				dtGSellItem.RootTable.Columns["ProductGroupName"].Visible = false;
			}

			if (chbBrand.Checked == false)
			{
				dtGSellItem.RootTable.Columns["BrandName"].Visible = false;
			}

			// One serial-number checkbox controls four columns: the serial itself, its colour name
			// and the two date-only columns formatted in ChangeGridFormatdtGSellItem.
			if (cbSerialNumber.Checked == false)
			{
				dtGSellItem.RootTable.Columns["SN"].Visible = false;
				dtGSellItem.RootTable.Columns["SNColorName"].Visible = false;
				dtGSellItem.RootTable.Columns["SNCanUseTime"].Visible = false;
				dtGSellItem.RootTable.Columns["WarrantyExpireDate"].Visible = false;
			}

			if (cbSellID.Checked == false)
			{
				dtGSellItem.RootTable.Columns["SellNumber"].Visible = false;
			}

			if (cbDocNo.Checked == false)
			{
				dtGSellItem.RootTable.Columns["DocNumber"].Visible = false;
			}

			if (cbBillNumber.Checked == false)
			{
				dtGSellItem.RootTable.Columns["BillNumber"].Visible = false;
			}

			if (cbSellComment.Checked == false)
			{
				dtGSellItem.RootTable.Columns["SellComment"].Visible = false;
			}

			// DateTime stays visible while any one of the three sell-document boxes is checked.
			// The linked CheckedChanged handlers below normally keep all three in the same state,
			// so in practice the column follows them as a group.
			if ((cbSellID.Checked == false) && (cbDocNo.Checked == false) && (cbBillNumber.Checked == false))
			{
				dtGSellItem.RootTable.Columns["DateTime"].Visible = false;
			}

			if (chbProductColor.Checked == false)
			{
				dtGSellItem.RootTable.Columns["ProductColorName"].Visible = false;
			}

			if (chbProductSize.Checked == false)
			{
				dtGSellItem.RootTable.Columns["ProductSizeName"].Visible = false;
			}

			if (chbProductComment.Checked == false)
			{
				dtGSellItem.RootTable.Columns["ProductComment"].Visible = false;
			}

			if (cbBuyID.Checked == false)
			{
				dtGSellItem.RootTable.Columns["BuyID"].Visible = false;
			}

			if (cbBuyDocNumber.Checked == false)
			{
				dtGSellItem.RootTable.Columns["BuyDocNumber"].Visible = false;
			}

			if (cbBuyBillNumber.Checked == false)
			{
				dtGSellItem.RootTable.Columns["BuyBillNumber"].Visible = false;
			}

			// Without profit permission, every buy-price and profit column is hidden in both the
			// per-unit and the summed form. The sell-price columns stay as they are.
			if (m_bCanViewProfit == false)
			{
				dtGSellItem.RootTable.Columns["BuyPriceBV"].Visible = false;
				dtGSellItem.RootTable.Columns["SumBuyPriceBV"].Visible = false;
				dtGSellItem.RootTable.Columns["BuyPriceAV"].Visible = false;
				dtGSellItem.RootTable.Columns["SumBuyPriceAV"].Visible = false;

				dtGSellItem.RootTable.Columns["ProfitAV"].Visible = false;
				dtGSellItem.RootTable.Columns["SumProfitAV"].Visible = false;
				dtGSellItem.RootTable.Columns["ProfitBV"].Visible = false;
				dtGSellItem.RootTable.Columns["SumProfitBV"].Visible = false;
			}

			// Price2 to Price5 follow their permission flags in both directions, so calling this
			// again after a flag changes can reveal them again. Price1 is not touched here.
			if (m_bCanUseProductPrice2 == false)
			{
				dtGSellItem.RootTable.Columns["Price2"].Visible = false;
			}
			else
			{
				dtGSellItem.RootTable.Columns["Price2"].Visible = true;
			}
			if (m_bCanUseProductPrice3 == false)
			{
				dtGSellItem.RootTable.Columns["Price3"].Visible = false;
			}
			else
			{
				dtGSellItem.RootTable.Columns["Price3"].Visible = true;
			}
			if (m_bCanUseProductPrice4 == false)
			{
				dtGSellItem.RootTable.Columns["Price4"].Visible = false;
			}
			else
			{
				dtGSellItem.RootTable.Columns["Price4"].Visible = true;

			}
			if (m_bCanUseProductPrice5 == false)
			{
				dtGSellItem.RootTable.Columns["Price5"].Visible = false;
			}
			else
			{
				dtGSellItem.RootTable.Columns["Price5"].Visible = true;
			}
		}

		/// <summary>
		/// Gives the two summed-profit columns a pink background and Price1 to Price5 a light green
		/// one. Each column gets its own GridEXFormatStyle instance, even where the colours match.
		/// </summary>
		private void SetColumnColordtGSellItem()
		{
			GridEXFormatStyle StyleColPink = new GridEXFormatStyle();
			GridEXFormatStyle StyleColPink2 = new GridEXFormatStyle();
			GridEXFormatStyle StyleColGreen1 = new GridEXFormatStyle();
			GridEXFormatStyle StyleColGreen2 = new GridEXFormatStyle();
			GridEXFormatStyle StyleColGreen3 = new GridEXFormatStyle();
			GridEXFormatStyle StyleColGreen4 = new GridEXFormatStyle();
			GridEXFormatStyle StyleColGreen5 = new GridEXFormatStyle();

			StyleColPink.BackColor = System.Drawing.Color.Pink;
			StyleColPink2.BackColor = System.Drawing.Color.Pink;
			StyleColGreen1.BackColor = System.Drawing.Color.LightGreen;
            StyleColGreen2.BackColor = System.Drawing.Color.LightGreen;
			StyleColGreen3.BackColor = System.Drawing.Color.LightGreen;
			StyleColGreen4.BackColor = System.Drawing.Color.LightGreen;
			StyleColGreen5.BackColor = System.Drawing.Color.LightGreen;
			
			dtGSellItem.RootTable.Columns["SumProfitAV"].CellStyle = StyleColPink;
			dtGSellItem.RootTable.Columns["SumProfitBV"].CellStyle = StyleColPink2;

			dtGSellItem.RootTable.Columns["Price1"].CellStyle = StyleColGreen1;
			dtGSellItem.RootTable.Columns["Price2"].CellStyle = StyleColGreen2;
			dtGSellItem.RootTable.Columns["Price3"].CellStyle = StyleColGreen3;
			dtGSellItem.RootTable.Columns["Price4"].CellStyle = StyleColGreen4;
			dtGSellItem.RootTable.Columns["Price5"].CellStyle = StyleColGreen5;
		}

		/// <summary>
		/// Runs as the grid formats each row. Every amount cell gets a fresh style whose fore
		/// colour is myClass.ColorZeroFore when the value is zero and black otherwise. Because both
		/// branches assign a style, a cell whose value changes from zero to non-zero loses the zero
		/// colour the next time the row is formatted.
		/// </summary>
		private void dtGSellItem_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			// Only data rows are coloured; any other row type is left alone.
			if (e.Row.RowType == RowType.Record)
			{
				decimal SumNumber;
				decimal SumProfitBV;
				decimal SumProfitAV;

				decimal SellPriceBV;
				decimal BuyPriceBV;
				decimal ProfitAV;

				decimal SellPriceAV;
				decimal BuyPriceAV;
				decimal ProfitBV;

				decimal SumSellPriceBV;
				decimal SumBuyPriceBV;
				decimal SumSellPriceAV;
				decimal SumBuyPriceAV;

				decimal Price1;
				decimal Price2;
				decimal Price3;
				decimal Price4;
				decimal Price5;
					
				// fSell.DecOf turns DBNull into zero, so an empty amount cell is greyed just
				// like a real zero.
				SumNumber = fSell.DecOf(e.Row.Cells["SumNumber"].Value);
				SumProfitBV = fSell.DecOf(e.Row.Cells["SumProfitBV"].Value);
				SumProfitAV = fSell.DecOf(e.Row.Cells["SumProfitAV"].Value);

				SellPriceBV = fSell.DecOf(e.Row.Cells["SellPriceBV"].Value);
				BuyPriceBV = fSell.DecOf(e.Row.Cells["BuyPriceBV"].Value);
				ProfitAV = fSell.DecOf(e.Row.Cells["ProfitAV"].Value);

				SellPriceAV = fSell.DecOf(e.Row.Cells["SellPriceAV"].Value);
				BuyPriceAV = fSell.DecOf(e.Row.Cells["BuyPriceAV"].Value);
				ProfitBV = fSell.DecOf(e.Row.Cells["ProfitBV"].Value);

				SumSellPriceBV = fSell.DecOf(e.Row.Cells["SumSellPriceBV"].Value);
				SumBuyPriceBV = fSell.DecOf(e.Row.Cells["SumBuyPriceBV"].Value);
				SumSellPriceAV = fSell.DecOf(e.Row.Cells["SumSellPriceAV"].Value);
				SumBuyPriceAV = fSell.DecOf(e.Row.Cells["SumBuyPriceAV"].Value);
			
				Price1 = fSell.DecOf(e.Row.Cells["Price1"].Value);
				Price2 = fSell.DecOf(e.Row.Cells["Price2"].Value);
				Price3 = fSell.DecOf(e.Row.Cells["Price3"].Value);
				Price4 = fSell.DecOf(e.Row.Cells["Price4"].Value);
				Price5 = fSell.DecOf(e.Row.Cells["Price5"].Value);

				// SumNumber //
				if (SumNumber == 0)
				{
					// Example: SumNumber 0, or an empty cell, gets the zero colour; SumNumber 3
					// gets black. A negative profit such as -50 is not zero, so it is also drawn
					// in black.
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = myClass.ColorZeroFore;

					e.Row.Cells["SumNumber"].FormatStyle = StyleColPinkFore;
				}
				else
				{
					// A black style is set explicitly rather than left unset, so the cell never
					// keeps a zero-colour style from an earlier pass.
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = Color.Black;

					e.Row.Cells["SumNumber"].FormatStyle = StyleColPinkFore;
				}

				// SumProfitBV //
				if (SumProfitBV == 0)
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = myClass.ColorZeroFore;
					
					e.Row.Cells["SumProfitBV"].FormatStyle = StyleColPinkFore;
				}
				else
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = Color.Black;
					
					e.Row.Cells["SumProfitBV"].FormatStyle = StyleColPinkFore;
				}
				
				// SumProfitAV //
				if (SumProfitAV == 0)
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = myClass.ColorZeroFore;
					
					e.Row.Cells["SumProfitAV"].FormatStyle = StyleColPinkFore;
				}
				else
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = Color.Black;
					
					e.Row.Cells["SumProfitAV"].FormatStyle = StyleColPinkFore;
				}
				
				// SellPriceBV //
				if (SellPriceBV == 0)
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = myClass.ColorZeroFore;
					
					e.Row.Cells["SellPriceBV"].FormatStyle = StyleColPinkFore;
				}
				else
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = Color.Black;
					
					e.Row.Cells["SellPriceBV"].FormatStyle = StyleColPinkFore;
				}

				// BuyPriceBV //
				if (BuyPriceBV == 0)
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = myClass.ColorZeroFore;
					
					e.Row.Cells["BuyPriceBV"].FormatStyle = StyleColPinkFore;
				}
				else
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = Color.Black;
					
					e.Row.Cells["BuyPriceBV"].FormatStyle = StyleColPinkFore;
				}

				// ProfitAV //
				if (ProfitAV == 0)
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = myClass.ColorZeroFore;
					
					e.Row.Cells["ProfitAV"].FormatStyle = StyleColPinkFore;
				}
				else
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = Color.Black;
					
					e.Row.Cells["ProfitAV"].FormatStyle = StyleColPinkFore;
				}

				// SellPriceAV //
				if (SellPriceAV == 0)
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = myClass.ColorZeroFore;
					
					e.Row.Cells["SellPriceAV"].FormatStyle = StyleColPinkFore;
				}
				else
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = Color.Black;
					
					e.Row.Cells["SellPriceAV"].FormatStyle = StyleColPinkFore;
				}

				// BuyPriceAV //
				if (BuyPriceAV == 0)
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = myClass.ColorZeroFore;
					
					e.Row.Cells["BuyPriceAV"].FormatStyle = StyleColPinkFore;
				}
				else
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = Color.Black;
					
					e.Row.Cells["BuyPriceAV"].FormatStyle = StyleColPinkFore;
				}

				// ProfitBV //
				if (ProfitBV == 0)
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = myClass.ColorZeroFore;
					
					e.Row.Cells["ProfitBV"].FormatStyle = StyleColPinkFore;
				}
				else
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = Color.Black;
					
					e.Row.Cells["ProfitBV"].FormatStyle = StyleColPinkFore;
				}

				// SumSellPriceBV //
				if (SumSellPriceBV == 0)
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = myClass.ColorZeroFore;
					
					e.Row.Cells["SumSellPriceBV"].FormatStyle = StyleColPinkFore;
				}
				else
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = Color.Black;
					
					e.Row.Cells["SumSellPriceBV"].FormatStyle = StyleColPinkFore;
				}

				// SumBuyPriceBV //
				if (SumBuyPriceBV == 0)
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = myClass.ColorZeroFore;
					
					e.Row.Cells["SumBuyPriceBV"].FormatStyle = StyleColPinkFore;
				}
				else
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = Color.Black;
					
					e.Row.Cells["SumBuyPriceBV"].FormatStyle = StyleColPinkFore;
				}

				// SumSellPriceAV //
				if (SumSellPriceAV == 0)
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = myClass.ColorZeroFore;
					
					e.Row.Cells["SumSellPriceAV"].FormatStyle = StyleColPinkFore;
				}
				else
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = Color.Black;
					
					e.Row.Cells["SumSellPriceAV"].FormatStyle = StyleColPinkFore;
				}

				// SumBuyPriceAV //
				if (SumBuyPriceAV == 0)
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = myClass.ColorZeroFore;
					
					e.Row.Cells["SumBuyPriceAV"].FormatStyle = StyleColPinkFore;
				}
				else
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = Color.Black;
					
					e.Row.Cells["SumBuyPriceAV"].FormatStyle = StyleColPinkFore;
				}

				// Price1 //
				if (Price1 == 0)
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = myClass.ColorZeroFore;
					
					e.Row.Cells["Price1"].FormatStyle = StyleColPinkFore;
				}
				else
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = Color.Black;
					
					e.Row.Cells["Price1"].FormatStyle = StyleColPinkFore;
				}

				// Price2 //
				if (Price2 == 0)
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = myClass.ColorZeroFore;
					
					e.Row.Cells["Price2"].FormatStyle = StyleColPinkFore;
				}
				else
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = Color.Black;
					
					e.Row.Cells["Price2"].FormatStyle = StyleColPinkFore;
				}

				// Price3 //
				if (Price3 == 0)
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = myClass.ColorZeroFore;
					
					e.Row.Cells["Price3"].FormatStyle = StyleColPinkFore;
				}
				else
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = Color.Black;
					
					e.Row.Cells["Price3"].FormatStyle = StyleColPinkFore;
				}

				// Price4 //
				if (Price4 == 0)
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = myClass.ColorZeroFore;
					
					e.Row.Cells["Price4"].FormatStyle = StyleColPinkFore;
				}
				else
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = Color.Black;
					
					e.Row.Cells["Price4"].FormatStyle = StyleColPinkFore;
				}

				// Price5 //
				if (Price5 == 0)
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = myClass.ColorZeroFore;
					
					e.Row.Cells["Price5"].FormatStyle = StyleColPinkFore;
				}
				else
				{
					GridEXFormatStyle StyleColPinkFore = new GridEXFormatStyle();
					StyleColPinkFore.ForeColor = Color.Black;
					
					e.Row.Cells["Price5"].FormatStyle = StyleColPinkFore;
				}
			}
		}

		/// <summary>
		/// Clears the current selection first, then adds every row position. The selection ends up
		/// holding each row exactly once, whatever was selected before.
		/// </summary>
		private void ctSelectAllRows_Click(object sender, System.EventArgs e)
		{
			dtGSellItem.SelectedItems.Clear();

			// Positions run from 0 to RowCount - 1, so a grid with 3 rows selects positions 0, 1
			// and 2.
			for (Int32 i=0; i<dtGSellItem.RowCount; i++)
			{
				dtGSellItem.SelectedItems.Add(i);
			}
		}

		/// <summary>
		/// Copies the grid's clipboard text by way of the text box tbCopy.
		/// </summary>
		private void ctCopy_Click(object sender, System.EventArgs e)
		{
			// GetClipString returns the grid content as text. Putting it in tbCopy, selecting all
			// of it and calling TextBox.Copy places that whole text on the clipboard.
			tbCopy.Text = dtGSellItem.GetClipString();
			tbCopy.SelectAll();
			tbCopy.Copy();
		}

		/// <summary>
		/// The serial-number filter box can only be typed in while the serial checkbox is checked.
		/// </summary>
		private void cbSerialNumber_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbSerialNumber.Checked == true)
			{
				tbSerialNumber.Enabled = true;
			}
			else
			{
				// Unchecking also empties the box, so no serial text typed earlier stays in it
				// while it is disabled.
				tbSerialNumber.Text = "";
				tbSerialNumber.Enabled = false;
			}
		}

		// SellID [checked]
		private void cbSellID_CheckedChanged(object sender, System.EventArgs e)
		{
			// The three handlers for sell ID, document number and bill number change each other's
			// Checked property, which raises the other handlers. This flag makes those nested
			// calls return at once, so only the handler the user triggered does any work.
			if (m_bDoCheckedChanged == true)
			{
				// Cleared before touching the sibling boxes. Without this, each sibling's handler
				// would run and set the boxes again.
				m_bDoCheckedChanged = false;
				if (cbSellID.Checked == true)
				{
					// Example: the user checks Sell ID. The flag goes false, Doc No and Bill
					// Number are checked (their handlers see false and do nothing), the three
					// filter boxes and the sell-comment box are enabled, and the flag goes back to
					// true.
					cbDocNo.Checked = true;
					cbBillNumber.Checked = true;

					tbSellNumber.Enabled = true;
					tbDocNumber.Enabled = true;
					tbBillNumber.Enabled = true;
					cbSellComment.Enabled = true;
				}
				else
				{
					cbDocNo.Checked = false;
					cbBillNumber.Checked = false;

					tbSellNumber.Enabled = false;
					tbDocNumber.Enabled = false;
					tbBillNumber.Enabled = false;
					cbSellComment.Enabled = false;
					// When the group is turned off, the sell-comment option is unchecked as well
					// as disabled, so HideGridColumndtGSellItem also hides the SellComment column.
					cbSellComment.Checked = false;
				}
				// Restored last so the next click by the user is handled again.
				m_bDoCheckedChanged = true;
			}
		}
		
		//DocNo [checked]
		private void cbDocNo_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same linking as cbSellID_CheckedChanged, started from the document-number box. It
			// checks or unchecks the other two and enables or disables the same filter controls.
			if (m_bDoCheckedChanged == true)
			{
				m_bDoCheckedChanged = false;
				if (cbDocNo.Checked == true)
				{
					cbSellID.Checked = true;
					cbBillNumber.Checked = true;

					tbSellNumber.Enabled = true;
					tbDocNumber.Enabled = true;
					tbBillNumber.Enabled = true;
					cbSellComment.Enabled = true;
				}
				else
				{
					cbSellID.Checked = false;
					cbBillNumber.Checked = false;

					tbSellNumber.Enabled = false;
					tbDocNumber.Enabled = false;
					tbBillNumber.Enabled = false;
					cbSellComment.Enabled = false;
					cbSellComment.Checked = false;
				}
				m_bDoCheckedChanged = true;
			}
		}

		//BillNumber [checked]

		private void cbBillNumber_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same linking again, started from the bill-number box. Whichever of the three boxes
			// the user clicks, all three end in the same state.
			if (m_bDoCheckedChanged == true)
			{
				m_bDoCheckedChanged = false;
				if (cbBillNumber.Checked == true)
				{
					cbSellID.Checked = true;
					cbDocNo.Checked = true;

					tbSellNumber.Enabled = true;
					tbDocNumber.Enabled = true;
					tbBillNumber.Enabled = true;
					cbSellComment.Enabled = true;
				}
				else
				{
					cbSellID.Checked = false;
					cbDocNo.Checked = false;

					tbSellNumber.Enabled = false;
					tbDocNumber.Enabled = false;
					tbBillNumber.Enabled = false;
					cbSellComment.Enabled = false;
					cbSellComment.Checked = false;
				}
				m_bDoCheckedChanged = true;
			}
		}
		#endregion

		//cbSellID //
		private void cbSellID_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Pressing Enter on the Sell ID box moves to the first enabled filter control in a
			// fixed order. It switches to the tab page that holds that control before focusing it.
			if (e.KeyChar == '\r')
			{
				// Order checked: the sell fields, then the customer fields, then officer, branch,
				// client number and company, and then buy ID. The first enabled control wins, and
				// the rest are not checked.
				if (tbSellNumber.Enabled == true)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbSellNumber.Focus();
				}
				else if (tbDocNumber.Enabled == true)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbDocNumber.Focus();
				}
				else if (tbBillNumber.Enabled == true)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbBillNumber.Focus();
				}
				else if (cbSellComment.Enabled == true)
				{
					tabControl1.SelectedTab = ConditionSell;
					cbSellComment.Focus();
				}
				else if (tbCustomerName.Enabled == true)
				{
					tabControl1.SelectedTab = ConditionCustomer;
					tbCustomerName.Focus();
				}
				else if (tbCustomerCode.Enabled == true)
				{
					tabControl1.SelectedTab = ConditionCustomer;
					tbCustomerCode.Focus();
				}
				else if (cbOfficer.Enabled == true)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbOfficer.Focus();
				}
				else if (cbBranchName.Enabled == true)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbBranchName.Focus();
				}
				else if (cbClientNumber.Enabled == true)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbClientNumber.Focus();
				}
				else if (cbCompany.Enabled == true)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbCompany.Focus();
				}
				else if (tbBuyID.Enabled == true)
				{
					tabControl1.SelectedTab = ConditionBuy;
					tbBuyID.Focus();
				}
				else
				{
					// When none of the listed controls is enabled, focus goes to the product-name
					// box on the product tab.
					tabControl1.SelectedTab = ConditionProduct;
					tbProductName.Focus();
				}
			}
		}		
	}
}

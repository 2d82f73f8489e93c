/*
 * Manages the CNCustomer form's return lines, which are tied to an earlier sale (lSellNumber), and
 * the data around them. LoadCNCustomerData reads the stored CNCustomerD, CNCustomerSN and
 * CNCustomerExpire rows into the form's datasets and adds per-line sold quantity and average sell
 * price from SellStock. ShowExpire and the GetMax/GetNum helpers then work from those in-memory
 * datasets for the selected grid line. GetSellProfit and AutoInsertToSellExpire take a caller's
 * open SqlCommand and work on Sell, SellD, SellStock and SellExpire rows. Form events handle
 * Enter-key focus moves, Price colouring, printing and the unsaved-changes prompt on close.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
	public partial class fCNCustomer : System.Windows.Forms.Form
	{

		#region Destructor
		/// <summary>
		/// Designer components are released only on an explicit Dispose (disposing true), while the
		/// base call runs in both cases so the form's own resources are always released.
		/// </summary>
		protected override void Dispose( bool disposing )
			// Dispose
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Events
		private void cbReturnType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter jumps to the first enabled field in the fixed order tbSellDocNo,
			// tbSellBillNumber, dpSellDate, cbHaveTax, cbVatType, and falls back to tbBillNumber
			// when all of them are disabled; other keys are ignored here.
			if(e.KeyChar == (char)Keys.Enter)
			{
				if(tbSellDocNo.Enabled == true)
				{
					tbSellDocNo.Focus();
				}
				else if(tbSellBillNumber.Enabled == true)
				{
					tbSellBillNumber.Focus();
				}
				else if(dpSellDate.Enabled == true)
				{
					dpSellDate.Focus();
				}
				else if(cbHaveTax.Enabled == true)
				{
					cbHaveTax.Focus();
				}
				else if(cbVatType.Enabled == true)
				{
					cbVatType.Focus();
				}
				else
				{
					tbBillNumber.Focus();
				}
			}
		}
		private void dtGProduct_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			// Only data rows are styled; group and total rows of the Janus grid pass through
			// untouched.
			if(e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
			{
				decimal	NumSPerLUnit;
				decimal	SellPrice;
				decimal	Price;
				decimal	CostPrice;
				NumSPerLUnit = 0;
				SellPrice = 0;
				Price = 0;
				CostPrice = 0;

				NumSPerLUnit = Convert.ToDecimal(e.Row.Cells["NumSPerLUnit"].Value);
				Price = Convert.ToDecimal(e.Row.Cells["Price"].Value);
				SellPrice = Convert.ToDecimal(e.Row.Cells["SellPrice"].Value);
				// Price is per large unit, so dividing by NumSPerLUnit gives the cost of one small
				// unit; e.g. Price 120 and NumSPerLUnit 12 give 10. A zero NumSPerLUnit leaves
				// CostPrice at 0, which keeps the cell black for any non-negative SellPrice.
				if(NumSPerLUnit != 0)
				{
					CostPrice = Price / NumSPerLUnit;
					// Formatting and parsing back rounds to the configured decimal places, so the
					// comparison uses the same precision the user sees.
					CostPrice = Convert.ToDecimal(CostPrice.ToString(myClass.GetDecimalPlacesFormatString()));
				}
				// Continuing the example, a SellPrice of 9.5 is below the cost of 10, so Price
				// turns red; a SellPrice of 10 or more keeps it black.
				if(CostPrice > SellPrice)
				{
					Janus.Windows.GridEX.GridEXFormatStyle redStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
					redStyle.ForeColor = System.Drawing.Color.Red;
					e.Row.Cells["Price"].FormatStyle = redStyle;
				}
				else
				{
					Janus.Windows.GridEX.GridEXFormatStyle blackStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
					blackStyle.ForeColor = System.Drawing.Color.Black;
					e.Row.Cells["Price"].FormatStyle = blackStyle;
				}
			}
		}
		private void fCNCustomer_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// When myClass.m_bForceExitProgram is set the handler leaves e.Cancel alone, so the
			// form closes with no prompt.
			if(myClass.m_bForceExitProgram == false)
			{
				string MessageStr;
				MessageStr = "";
				if(bIsSave == false)
				{
					// m_iMode picks the question text: 0 for a new return, 1 for editing an
					// existing one.
					if(m_iMode == 0)
					{
						MessageStr = "คุณต้องการออกจากการลดหนี้ลูกค้า โดยที่ยังไม่ได้บันทึกข้อมูล ใช่หรือไม่ ?";
					}
					else if(m_iMode == 1)
					{
						MessageStr = "คุณต้องการยกเลิก การแก้ไขใบลดหนี้ ใช่หรือไม่ ?";
					}
					// The prompt appears only if unsaved work exists, meaning bIsSave is false and
					// the grid has at least one row; an empty grid closes straight away.
					if(dtGProduct.RowCount > 0)
					{
						if(MessageBox.Show(MessageStr, "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
						{
							e.Cancel = false;
						}
						else
						{
							e.Cancel = true;
							// Besides cancelling this close, a refusal is recorded on the shared
							// myClass so other code holding it can see the exit was refused.
							myClass.m_bCancelExitProgram = true;
						}
					}
					else
					{
						e.Cancel = false;
					}
				}
				else
				{
					e.Cancel = false;
				}
			}
		}
		#endregion

		/// <summary>
		/// The select dialog supplies print type, paper size, printer, preview and serial-number
		/// options; nothing prints if it is not closed with OK.
		/// </summary>
		private void PrintCNBill()
		{
			fCNCustomerPrintSelect fCNCustomerPrint;
			fCNCustomerPrint = new fCNCustomerPrintSelect();
			fCNCustomerPrint.myClass = myClass;
			fCNCustomerPrint.lLoginONumber = lLoginONumber;
			if(fCNCustomerPrint.ShowDialog() == DialogResult.OK)
			{
				CNCustomerPrint MakeCNCustomerPrint;
				MakeCNCustomerPrint = new CNCustomerPrint();
				MakeCNCustomerPrint.myClass = myClass;
				MakeCNCustomerPrint.iPrintType = fCNCustomerPrint.iPrintType;
				MakeCNCustomerPrint.iPaperSize = fCNCustomerPrint.iPaperSize;
				// Counters and totals start at zero, and both arrays hold exactly one entry, so a
				// single document, this branch and the ID in lbID, goes to Print.
				MakeCNCustomerPrint.iCountCNCustomer = 0;
				MakeCNCustomerPrint.iCountLine = 0;
				MakeCNCustomerPrint.iCountPage = 0;
				MakeCNCustomerPrint.iCountItem = 0;
				MakeCNCustomerPrint.dTotalUnit = 0;
				MakeCNCustomerPrint.lBranchNumberArray = new long [1];
				MakeCNCustomerPrint.lCNCustomerIDArray = new long [1];
				MakeCNCustomerPrint.lBranchNumberArray[0] = myClass.BranchNumber;
				// CutComma strips the display commas from lbID first; Convert.ToInt32 throws if
				// the remaining text is not a whole number.
				MakeCNCustomerPrint.lCNCustomerIDArray[0] = Convert.ToInt32(myClass.CutComma(lbID.Text));
				MakeCNCustomerPrint.m_strPrinterName = fCNCustomerPrint.cbPrinter.Text;
				MakeCNCustomerPrint.m_bPrintPreview = fCNCustomerPrint.cbPrintPreview.Checked;
				MakeCNCustomerPrint.bPrintSerialNumber = fCNCustomerPrint.bPrintSerialNumber;
				MakeCNCustomerPrint.Print();
			}
		}

		/// <summary>
		/// One connection and one reused command serve every query in sequence. The connection is
		/// opened once and closed before the display refresh calls at the end.
		/// </summary>
		private void LoadCNCustomerData()
		{
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			SqlDataReader myReader;

			SqlDataAdapter myAdapter;

			decimal	SumPrice;
			SumPrice = 0;
			long	lPN;
			lPN = 0;
			decimal	SellPrice;
			decimal	Number;
			decimal	Price;

			SellPrice = 0;
			Number = 0;
			Price = 0;

			decimal	NumSell;
			decimal	CNMoneyUsed;
			NumSell = 0;

			this.Cursor = Cursors.WaitCursor;

			myConnection.Open();

			// NumSell, NumUse, NumAvailable, SellPrice and SumPrice come back as money zeros only
			// so the Product table has those columns to fill later. The LEFT OUTER JOINs keep
			// return lines even when no matching product, colour or size row exists.
			myCommand.CommandText = "SELECT CNCustomerD.Type,CNCustomerD.Item,CNCustomerD.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',CAST (0 AS money) AS 'NumSell',CAST (0 AS money) AS 'NumUse',CAST (0 AS money) AS 'NumAvailable',RTRIM(Product.SUnit) AS 'SUnit',CNCustomerD.Number,RTRIM(CNCustomerD.LUnit) AS 'LUnit',CNCustomerD.NumSPerLUnit,CAST (0 AS money) AS 'SellPrice',CNCustomerD.Price,CAST (0 AS money) AS 'SumPrice',CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',CAST (CNCustomerD.VatStatus AS BIT) AS 'VatStatus' FROM CNCustomerD LEFT OUTER JOIN Product ON Product.PN = CNCustomerD.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE CNCustomerD.BranchNumber = " + myClass.BranchNumber.ToString() + " AND CNCustomerD.ID = " + lCNCustomerID.ToString();
			myAdapter = new SqlDataAdapter();
			myAdapter.SelectCommand = myCommand;
			// Each dataset is cleared before Fill so a reload replaces the rows instead of
			// appending to them.
			ProductDataSet.Clear();
			myAdapter.Fill(ProductDataSet, "Product");
			myAdapter.Dispose();

			myCommand.CommandText = "SELECT CNCustomerSN.Item,CNCustomerSN.PN,RTRIM(CNCustomerSN.SN) AS 'SN',CNCustomerSN.ProductColorID,RTRIM(ProductColor.Name) AS 'ProductColorName' FROM CNCustomerSN LEFT OUTER JOIN ProductColor ON CNCustomerSN.ProductColorID = ProductColor.ID WHERE CNCustomerSN.BranchNumber = " + myClass.BranchNumber.ToString() + " AND CNCustomerSN.ID = " + lCNCustomerID.ToString();
			myAdapter = new SqlDataAdapter();
			myAdapter.SelectCommand = myCommand;
			CNSNDataSet.Clear();
			myAdapter.Fill(CNSNDataSet, "CNSN");
			myAdapter.Dispose();

			myCommand.CommandText = "SELECT CNCustomerExpire.Item,CNCustomerExpire.PN,CNCustomerExpire.Expire,RTRIM(CNCustomerExpire.LotNumber) AS 'LotNumber',CNCustomerExpire.Number FROM CNCustomerExpire WHERE CNCustomerExpire.BranchNumber = " + myClass.BranchNumber.ToString() + " AND CNCustomerExpire.ID = " + lCNCustomerID.ToString();
			myAdapter = new SqlDataAdapter();
			myAdapter.SelectCommand = myCommand;
			ExpireDataSet.Clear();
			myAdapter.Fill(ExpireDataSet, "Expire");
			myAdapter.Dispose();

			// The item count is read from the grid after the fill, so it reflects the rows just
			// loaded.
			lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";

			// หาจำนวนเงินที่เคยใช้ไปแล้ว
			myCommand.CommandText = "SELECT SUM(CNCustomer.PriceBV) AS 'PriceBV' FROM CNCustomer " + 
				"WHERE CNCustomer.Status IS NULL "+
				" AND CNCustomer.BranchNumber = " + myClass.BranchNumber.ToString() + 
				" AND CNCustomer.SellNumber = " + lSellNumber.ToString();
			// SUM over no matching rows yields a single NULL, which the IsDBNull check turns into
			// 0. Only CNCustomer rows with a NULL Status for this branch and sale are counted.
			myReader = myCommand.ExecuteReader();
			CNMoneyUsed = 0;
			if(myReader.Read())
			{
				if(!myReader.IsDBNull(0))
				{
					CNMoneyUsed = myReader.GetDecimal(0);
				}
			}
			myReader.Close();
			lbCNMoneyUsed.Text = CNMoneyUsed.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

			// Each line gets SumPrice = Price × Number rounded to the configured places; e.g.
			// Price 12.5 and Number 3 give 37.5.
			for(int i = 0;i < ProductDataSet.Tables["Product"].Rows.Count;i++)
			{
				lPN = Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[i]["PN"]);
				Number = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["Number"]);
				Price = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["Price"]);
				SumPrice = Price * Number;
				SumPrice = Convert.ToDecimal(SumPrice.ToString(myClass.GetDecimalPlacesFormatString()));

				// SellPrice is the quantity-weighted average over the sale's SellStock rows for
				// this PN; e.g. 2 at 10 and 3 at 15 give 65/5 = 13. NULLIF turns a zero total
				// quantity into NULL instead of a divide-by-zero error.
				myCommand.CommandText = "SELECT SUM(SellStock.Number) AS 'NumSell'," +
					"SUM(SellStock.SellPrice*SellStock.Number)/NULLIF(SUM(SellStock.Number),0) AS 'SellPrice' " +
					"FROM SellStock " +
					"WHERE SellStock.BranchNumber = " + myClass.BranchNumber.ToString() + " " +
					"AND SellStock.SellNumber = " + lSellNumber.ToString() + " " +
					"AND SellStock.PN = " + lPN.ToString();
				myReader = myCommand.ExecuteReader();
				// An aggregate with no GROUP BY always returns exactly one row, so Read succeeds
				// and NULL results reset both values to 0 for each line.
				if(myReader.Read())
				{
					// 1. NumSell
					NumSell = myReader.IsDBNull(0) ? 0 : myReader.GetDecimal(0);
					// 2. SellPrice
					SellPrice = myReader.IsDBNull(1) ? 0 : myReader.GetDecimal(1);
					SellPrice = Convert.ToDecimal(SellPrice.ToString(myClass.GetDecimalPlacesFormatString()));
				}
				myReader.Close();

				// Writing into the Product rows fills the placeholder columns selected earlier.
				ProductDataSet.Tables["Product"].Rows[i]["NumSell"] = NumSell;
				ProductDataSet.Tables["Product"].Rows[i]["SellPrice"] = SellPrice;
				ProductDataSet.Tables["Product"].Rows[i]["SumPrice"] = SumPrice;
			}

			myConnection.Close();

			this.Cursor = Cursors.Default;
			// The cursor is restored first, then the serial and expire panels are rebuilt from the
			// fresh datasets. CalculateSumMoney and the grid focus run only when lines exist.
			RefreshRow();
			ShowSerialNumber();
			ShowExpire();
			if(dtGProduct.RowCount > 0)
			{
				CalculateSumMoney();
				dtGProduct.Focus();
			}
		}

		/// <summary>
		/// Sums two totals for one sale through the caller's open command; the caller owns the
		/// connection. Pass one adds the margin of every SellStock row, without and with VAT. Pass
		/// two adds the discounted amount of the sale's Type 2 SellD lines: the pre-VAT price into
		/// SumProfit and the VAT-inclusive price into SumProfitVat. Both out values start at 0, so
		/// a sale with no rows returns zeros.
		/// </summary>
		private void GetSellProfit(
			SqlCommand myCommandIn,
			long BranchNumberIn, long SellNumberIn,
			out decimal SumProfit, out decimal SumProfitVat)
		{
			SqlDataReader myReader;

			int	iIndex = 0;
			decimal	Number;
			Number = 0;

			decimal	SellPrice;
			decimal	SellPriceVat;
			decimal	BuyPrice;
			decimal	BuyPriceVat;
			SellPrice = 0;
			SellPriceVat = 0;
			BuyPrice = 0;
			BuyPriceVat = 0;

			decimal	MoneyProfit;
			decimal	MoneyProfitVat;
			MoneyProfit = 0;
			MoneyProfitVat = 0;

			decimal	Price;
			decimal	Money;
			decimal	PriceBV;
			decimal	TotalPrice;
     
			Price = 0;
			Money = 0;
			PriceBV = 0;
			TotalPrice = 0;

			decimal	PercentVat;
			PercentVat = 0;

			long	VatType;
			VatType = 0;

			SumProfit = 0;
			SumProfitVat = 0;

			// The VAT-inclusive prices are built in SQL; e.g. SellPrice 100 at 7% gives 107, and
			// BuyPrice 80 at 7% gives 85.6.
			myCommandIn.CommandText = "SELECT Number,SellPrice,SellPrice*((SellPercentVat/100)+1) AS 'SellPriceVat',BuyPrice,BuyPrice*((BuyPercentVat/100)+1) AS 'BuyPriceVat' FROM SellStock WHERE BranchNumber = " + BranchNumberIn.ToString() + " AND SellNumber = " + SellNumberIn.ToString();
			myReader = myCommandIn.ExecuteReader();
			while(myReader.Read())
			{
				iIndex = myReader.GetOrdinal("Number");
				// Only Number is rounded to the configured places; prices are used at full
				// precision.
				Number = Convert.ToDecimal(myReader.GetDecimal(iIndex).ToString(myClass.GetDecimalPlacesFormatString()));
				iIndex = myReader.GetOrdinal("SellPrice");
				SellPrice = myReader.GetDecimal(iIndex);
				iIndex = myReader.GetOrdinal("SellPriceVat");
				SellPriceVat = myReader.GetDecimal(iIndex);
				iIndex = myReader.GetOrdinal("BuyPrice");
				BuyPrice = myReader.GetDecimal(iIndex);
				iIndex = myReader.GetOrdinal("BuyPriceVat");
				BuyPriceVat = myReader.GetDecimal(iIndex);

				// Continuing the example with Number 2, MoneyProfit is 2 × (100 − 80) = 40 and
				// MoneyProfitVat is 2 × (107 − 85.6) = 42.8.
				MoneyProfit = Number * (SellPrice - BuyPrice);
				MoneyProfitVat = Number * (SellPriceVat - BuyPriceVat);
				SumProfit = SumProfit + MoneyProfit;
				SumProfitVat = SumProfitVat + MoneyProfitVat;
			}
			myReader.Close();

			// เอาเฉพาะราคาขาย
			myCommandIn.CommandText = "SELECT SellD.Number,SellD.Price AS 'Price',Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType " +
				"FROM Sell " +
				" LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber " +
				" AND Sell.SellNumber = SellD.SellNumber" +
				" WHERE Sell.BranchNumber = " + BranchNumberIn.ToString() +
				" AND Sell.SellNumber = " + SellNumberIn.ToString() +
				" AND SellD.Type = 2";
			myReader = myCommandIn.ExecuteReader();
			while(myReader.Read())
			{
				iIndex = myReader.GetOrdinal("Number");
				Number = myReader.GetDecimal(iIndex);
				iIndex = myReader.GetOrdinal("Price");
				Price = myReader.GetDecimal(iIndex);
				iIndex = myReader.GetOrdinal("PercentVat");
				PercentVat = myReader.GetDecimal(iIndex);
				iIndex = myReader.GetOrdinal("Money");
				Money = myReader.GetDecimal(iIndex);
				iIndex = myReader.GetOrdinal("PriceBV");
				PriceBV = myReader.GetDecimal(iIndex);
				iIndex = myReader.GetOrdinal("TotalPrice");
				TotalPrice = myReader.GetDecimal(iIndex);
				iIndex = myReader.GetOrdinal("VatType");
				// GetInt32 requires the VatType column to come back as an int; another type
				// throws.
				VatType = myReader.GetInt32(iIndex);

				Decimal	MoneyDiscount;// มูลค่าที่ลด
				// The bill-level discount is Money minus PriceBV when VatType is 0 and Money minus
				// TotalPrice otherwise; e.g. Money 1000 and PriceBV 900 give 100.
				if(VatType == 0)
				{
					MoneyDiscount = Money - PriceBV;
				}
				else
				{
					MoneyDiscount = Money - TotalPrice;
				}

				Decimal	PercentDiscount;// % ที่ใช้ลดทั้งบิล
				// Continuing the example, 100 × 100 / 1000 gives 10%. A zero Money counts as a
				// 100% discount, which zeroes the line's prices and avoids dividing by zero.
				if(Money != 0)
				{
					PercentDiscount = (100*MoneyDiscount)/Money;
				}
				else
				{
					PercentDiscount = 100;
				}

				// With VatType 0, Price is taken as before VAT: 100 at 10% off becomes 90, and
				// adding 7% VAT gives SellPrice 96.3. Otherwise Price already includes VAT:
				// SellPrice becomes 90, and Price becomes 100 / 1.07 × 0.9 ≈ 84.11.
				if(VatType == 0)
				{
					Price = Price * ((100-PercentDiscount)/100);
					SellPrice = Price * ((100+PercentVat)/100);// ราคาขายที่รวม ภาษี + ลด แล้ว
				}
				else
				{
					SellPrice = Price * ((100-PercentDiscount)/100);
					Price = Price / ((100+PercentVat)/100);
					Price = Price * ((100-PercentDiscount)/100);
				}

				SumProfit = SumProfit + (Number*Price);
				SumProfitVat = SumProfitVat + (Number*SellPrice);
			}
			myReader.Close();
		}

		/// <summary>
		/// Does nothing unless myClass.bCanUseProductExpire is set. Otherwise it shows the expire
		/// and lot rows of the single selected grid line, but only for product lines (Type 0),
		/// sorted by Expire ascending, along with the line's maximum and its current total.
		/// </summary>
		private void ShowExpire()
		{
			if(myClass.bCanUseProductExpire == true)
			{
				System.Data.DataRow	myRow = null;

				// The display table is emptied before any checks, so the expire grid is blank
				// whenever no single product line is selected.
				ExpireShowDataSet.Tables["Expire"].Rows.Clear();
				// Set Label ProductName
				if(dtGProduct.SelectedItems.Count == 1)
				{
					// เช็คดูว่าเป็นสินค้า 
					if(Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value) == 0)
					{
						System.Data.DataRow[] MyRows = null;
						int	iItem = 0;
						long lPN = 0;
						decimal	NumRemainSerial;
						NumRemainSerial = 0;
						lbProductName.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
						iItem = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
						lPN = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value);
						// The maximum is the line's quantity in small units; e.g. Number 2 and
						// NumSPerLUnit 12 give "Max 24", while expire rows of 10 and 5 show 15
						// beside it.
						NumRemainSerial = GetMaxExpireInRowFromProductDataSet(iItem);
                        MyRows = ExpireDataSet.Tables["Expire"].Select("Item = " +iItem.ToString()	,"Expire ASC");
						for(int i = 0;i < MyRows.Length;i++)
						{
							myRow = ExpireShowDataSet.Tables["Expire"].NewRow();
							myRow["Item"] = Convert.ToInt32(MyRows[i]["Item"]);
							myRow["PN"] = Convert.ToInt32(MyRows[i]["PN"]);
							myRow["Expire"] = Convert.ToDateTime(MyRows[i]["Expire"]);
							myRow["LotNumber"] = Convert.ToString(MyRows[i]["LotNumber"]).TrimEnd();
							myRow["Number"] = Convert.ToDecimal(MyRows[i]["Number"]);
							ExpireShowDataSet.Tables["Expire"].Rows.Add(myRow);
						}
						dtGExpire.AutoSizeColumns();
						// The add and delete buttons are enabled only here; the other branches
						// leave their state as it was.
						btAddSerial.Enabled = true;
						btDeleteSerial.Enabled = true;
						lbMaxSerial.Text = "Max " + NumRemainSerial.ToString(myClass.GetDecimalPlacesFormatString());
						lbNumberItems3.Text = GetNumExpireInRowFromProductDataSet(iItem).ToString(myClass.GetDecimalPlacesFormatString());
					}
					else
					{
						lbMaxSerial.Text = "Max 0";
						lbNumberItems3.Text = "0";
						lbProductName.Text = "";
					}
				}
				else
				{
					lbProductName.Text = "";
					lbMaxSerial.Text = "Max 0";
					lbNumberItems3.Text = "0";
				}
			}
		}

		/// <summary>
		/// Looks up the first Product row with this Item and returns Number × NumSPerLUnit rounded
		/// to the configured places, or 0 when no row matches.
		/// </summary>
		public decimal GetMaxExpireInRowFromProductDataSet(long ItemIn)
		{
			System.Data.DataRow[] rowItems = null;
			decimal	Number;
			Number = 0;
			decimal	NumSPerLUnit;
			NumSPerLUnit = 0;
			decimal	Quantity;
			Quantity = 0;
			decimal	MaxNumber;
			MaxNumber = 0;

			rowItems = ProductDataSet.Tables["Product"].Select("Item = " + ItemIn.ToString());
			MaxNumber = 0;
			if(rowItems.Length > 0)
			{
				Number = Convert.ToDecimal(rowItems[0]["Number"]);
				NumSPerLUnit = Convert.ToDecimal(rowItems[0]["NumSPerLUnit"]);
				Quantity = Number * NumSPerLUnit;
				Quantity = Convert.ToDecimal(Quantity.ToString(myClass.GetDecimalPlacesFormatString()));
				MaxNumber = Quantity;
			}
			return MaxNumber;
		}

		/// <summary>
		/// Adds up Number over every ExpireDataSet row for the Item; returns 0 when there are none.
		/// </summary>
		public decimal GetNumExpireInRowFromProductDataSet(long ItemIn)
		{
			decimal	NumExpire;
			NumExpire = 0;
			System.Data.DataRow[] rowItems = null;
			rowItems = ExpireDataSet.Tables["Expire"].Select("Item = " + ItemIn.ToString());
			for(int i = 0;i < rowItems.Length;i++)
			{
				NumExpire = NumExpire + Convert.ToDecimal(rowItems[i]["Number"]);
			}
			return NumExpire;
		}

		#region AutoInsertToSellExpire
		/// <summary>
		/// Spreads NumExpireIn units of one PN, Expire and LotNumber over that sale's SellD lines
		/// in Item, SItem order. Each line takes at most its remaining room, which is its maximum
		/// minus the expire quantity already recorded. E.g. 30 units with lines whose room is 20
		/// and 15 give 20 to the first and 10 to the second. The sale's SellD and SellExpire rows
		/// are loaded into local datasets, and each database write is mirrored there so later lines
		/// see the new totals.
		/// </summary>
		private void AutoInsertToSellExpire(
			SqlCommand myCommand,
			long SellNumberIn,
			long PNIn,
			DateTime ExpireIn,String LotNumberIn, decimal	NumExpireIn)
		{
			SqlDataAdapter myAdapter;
			System.Data.DataRow[] rowItems = null;
			System.Data.DataRow[] rowItemsSellExpire = null;
			System.Data.DataRow	myRow = null;
			long	lType;
			lType = 0;
			long	iItem;
			iItem = 0;
			long	iSItem;
			iSItem = 0;

			decimal	MaxNumberInSell;
			MaxNumberInSell = 0;
			System.Data.DataSet		SellDDataSet;
			SellDDataSet = new System.Data.DataSet();
			System.Data.DataSet		SellExpireDataSet;
			SellExpireDataSet = new System.Data.DataSet();
			decimal	NumRemainExpire;
			NumRemainExpire = 0;
			// สำหรับ บันทึกข้อมูลรายการ Expire เข้า SellExpire
			decimal	NumInsert;
			bool	bIsFindAndUpdate;
			NumInsert = 0;
			bIsFindAndUpdate = false;

			myCommand.CommandText = "SELECT * FROM SellD " +
				" WHERE SellD.BranchNumber = " + myClass.BranchNumber.ToString() +
				" AND SellD.SellNumber = " + SellNumberIn.ToString();
			myAdapter = new SqlDataAdapter();
			myAdapter.SelectCommand = myCommand;
			SellDDataSet.Clear();
			myAdapter.Fill(SellDDataSet, "SellD");
			myAdapter.Dispose();

			myCommand.CommandText = "SELECT * FROM SellExpire " +
				" WHERE SellExpire.BranchNumber = " + myClass.BranchNumber.ToString() +
				" AND SellExpire.SellNumber = " + SellNumberIn.ToString();
			myAdapter = new SqlDataAdapter();
			myAdapter.SelectCommand = myCommand;
			SellExpireDataSet.Clear();
			myAdapter.Fill(SellExpireDataSet, "SellExpire");
			myAdapter.Dispose();

			rowItems = SellDDataSet.Tables["SellD"].Select("PN = " + PNIn.ToString(), "Item ASC, SItem ASC");
			for(int i = 0;i < rowItems.Length;i++)
			{
				lType = Convert.ToInt32(rowItems[i]["Type"]);
				iItem = Convert.ToInt32(rowItems[i]["Item"]);
				iSItem = Convert.ToInt32(rowItems[i]["SItem"]);
				MaxNumberInSell = GetMaxExpireInRowFromSellDDataSet(SellDDataSet, iItem, iSItem);
				NumRemainExpire = MaxNumberInSell - GetNumExpireInRowFromSellDDataSet(SellDDataSet, SellExpireDataSet, iItem, iSItem);
				// Lines already full (room 0 or less) are skipped without taking any units.
				if(NumRemainExpire > 0) // เช็คด้วยจำนวน Max
				{
					if(NumExpireIn >= NumRemainExpire) 
					{
						NumInsert = NumRemainExpire;
						NumExpireIn = NumExpireIn - NumRemainExpire;
					}
					else // NumExpire < NumRemainExpire
					{
						NumInsert = NumExpireIn;
						NumExpireIn = 0;
					}
					bIsFindAndUpdate = false;
					// A line that already has a SellExpire row with the same Expire and trimmed
					// LotNumber gets that row's Number raised by the new amount; a new row is
					// inserted otherwise.
					rowItemsSellExpire = SellExpireDataSet.Tables["SellExpire"].Select("Item = " + iItem.ToString() + " AND SItem = " + iSItem.ToString());	
					for(int j = 0;j < rowItemsSellExpire.Length;j++)
					{
						if(ExpireIn == Convert.ToDateTime(rowItemsSellExpire[j]["Expire"]))
						{
							if(LotNumberIn == Convert.ToString(rowItemsSellExpire[j]["LotNumber"]).TrimEnd())
							{
								NumInsert = NumInsert + Convert.ToDecimal(rowItemsSellExpire[j]["Number"]);
								// The local row is updated too, so the in-memory SellExpire stays
								// equal to the database for the rest of the loop.
								rowItemsSellExpire[j]["Number"] = NumInsert;
								myCommand.CommandText = "UPDATE SellExpire SET Number = " + NumInsert.ToString(myClass.GetDecimalPlacesFormatString()) + 
									" WHERE SellExpire.BranchNumber = " + myClass.BranchNumber.ToString() + 
									" AND SellExpire.SellNumber = " + SellNumberIn.ToString() +
									" AND SellExpire.Item = " + iItem.ToString() +
									" AND SellExpire.SItem = " + iSItem.ToString() +
									" AND SellExpire.Expire = '" + ExpireIn.Month.ToString() + "-" + ExpireIn.Day.ToString() + "-" + ExpireIn.Year.ToString() + "'" +
									" AND SellExpire.LotNumber = @LotNumber";
								// Parameters are cleared before and after each use because the
								// caller's command is shared; a null lot is stored as an empty
								// string.
								myCommand.Parameters.Clear();
								myCommand.Parameters.AddWithValue("@LotNumber", LotNumberIn ?? "");
								myCommand.ExecuteNonQuery();
								myCommand.Parameters.Clear();
								bIsFindAndUpdate = true;
								// Setting j to the array length ends the search after the first
								// matching row.
								j = rowItemsSellExpire.Length;
							}
						}
					}
          
					if(bIsFindAndUpdate == false)
					{   
						// The new row is added locally before the INSERT, so
						// GetNumExpireInRowFromSellDDataSet counts it on any later pass.
						myRow = SellExpireDataSet.Tables["SellExpire"].NewRow();
						myRow["BranchNumber"] = myClass.BranchNumber;
						myRow["SellNumber"] = SellNumberIn;
						myRow["Item"] = iItem;
						myRow["Item"] = iItem;
						myRow["SItem"] = iSItem;
						myRow["PN"] = PNIn;
						myRow["Expire"] = ExpireIn;
						myRow["LotNumber"] = LotNumberIn;
						myRow["Number"] = NumInsert;
						SellExpireDataSet.Tables["SellExpire"].Rows.Add(myRow);
						myCommand.CommandText = "INSERT INTO SellExpire(BranchNumber,SellNumber,Item,SItem,PN,Expire,LotNumber,Number) " +
																		"VALUES(" + myClass.BranchNumber.ToString() + "," + 
																								SellNumberIn.ToString() + "," + 
																								iItem.ToString() + "," + 
																								iSItem.ToString() + "," + 
																								PNIn.ToString() + "," + 
																								"'" + 
																						ExpireIn.Month.ToString() + "-" + ExpireIn.Day.ToString() + "-" + ExpireIn.Year.ToString() + "'" + "," + 
																								"@LotNumber," + 
																								NumInsert.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
						myCommand.Parameters.Clear();
						myCommand.Parameters.AddWithValue("@LotNumber", LotNumberIn ?? "");
						myCommand.ExecuteNonQuery();
						myCommand.Parameters.Clear();
					}
				}
				// Once all units are placed, setting i to the length stops the walk over the
				// remaining SellD lines.
				if(NumExpireIn == 0)
				{
					i = rowItems.Length;
				}
			}
		}

		/// <summary>
		/// Returns a SellD line's capacity in small units: Number × NumSPerLUnit, rounded. A
		/// sub-line (SItem &gt; 0) is also multiplied by its head line's Number (SItem 0); e.g.
		/// head Number 3 and sub-line Number 2 with NumSPerLUnit 1 give 6. A missing head line
		/// leaves HeadNumber at 0, so the sub-line's capacity is 0, and a missing line also returns
		/// 0.
		/// </summary>
		public decimal GetMaxExpireInRowFromSellDDataSet(System.Data.DataSet SellDDataSet, long ItemIn, long SItemIn)
		{
			System.Data.DataRow[] rowItems = null;
			decimal	Number;
			Number = 0;
			decimal	NumSPerLUnit;
			NumSPerLUnit = 0;
			decimal	Quantity;
			Quantity = 0;
			decimal	MaxNumber;
			MaxNumber = 0;
			decimal	HeadNumber;
			HeadNumber = 0;

			if(SItemIn > 0) // หาจำนวนของบรรทัดหลัก ถ้าเป็นบรรทัดย่อย
			{
				rowItems = SellDDataSet.Tables["SellD"].Select("Item = " + ItemIn.ToString() + " AND SItem = 0");
				if(rowItems.Length > 0)
				{
					HeadNumber = Convert.ToDecimal(rowItems[0]["Number"]);
				}
			}

			rowItems = SellDDataSet.Tables["SellD"].Select("Item = " + ItemIn.ToString() + " AND SItem = " + SItemIn.ToString());
			MaxNumber = 0;
			if(rowItems.Length > 0)
			{
				Number = Convert.ToDecimal(rowItems[0]["Number"]);
				NumSPerLUnit = Convert.ToDecimal(rowItems[0]["NumSPerLUnit"]);
				Quantity = Number * NumSPerLUnit;
				Quantity = Convert.ToDecimal(Quantity.ToString(myClass.GetDecimalPlacesFormatString()));
				if(SItemIn > 0)
				{
					Quantity = Quantity * HeadNumber;
					Quantity = Convert.ToDecimal(Quantity.ToString(myClass.GetDecimalPlacesFormatString()));
				}
				MaxNumber = Quantity;
			}
			return MaxNumber;
		}

		/// <summary>
		/// Adds up Number over the SellExpire rows for this Item and SItem from the in-memory
		/// dataset, so it includes rows added during the current distribution.
		/// </summary>
		public decimal GetNumExpireInRowFromSellDDataSet(System.Data.DataSet SellDDataSet, System.Data.DataSet SellExpireDataSet, long ItemIn, long SItemIn)
		{
			decimal	NumExpire;
			NumExpire = 0;
			System.Data.DataRow[] rowItems = null;
			rowItems = SellExpireDataSet.Tables["SellExpire"].Select("Item = " + ItemIn.ToString() + " AND SItem = " + SItemIn.ToString());
			for(int i = 0;i < rowItems.Length;i++)
			{
				NumExpire = NumExpire + Convert.ToDecimal(rowItems[i]["Number"]);
			}
			return NumExpire;
		}
		#endregion

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			// Close raises FormClosing, so the unsaved-changes prompt still applies.
			Close();
		}

    private void tbBillNumber_Enter(object sender, EventArgs e)
    {
      // Selecting the whole text on entry lets typing replace the old bill number.
      tbBillNumber.SelectAll();
    }

    private void tbBillNumber_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Keys that myClass.CheckString rejects are marked handled, so they never reach the text
      // box; Enter then moves focus on to dpDate.
      if (myClass.CheckString(e.KeyChar) == false)
      {
        e.Handled = true;
      }

      if (e.KeyChar == (char)Keys.Enter)
      {
        dpDate.Focus();
      }
    }

	}
}

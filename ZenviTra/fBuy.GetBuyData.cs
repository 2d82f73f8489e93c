/*
 * Loads a saved purchase bill for the current branch into this form and handles the form's closing
 * prompt, field normalization, grid font size and the dialogs that add or inspect lines.
 * GetBuyData runs four queries in turn on one open connection. The header goes into controls. The
 * detail lines, serial numbers and expiry/lot rows go into BuyDDataSet, BuySNDataSet and
 * ExpireDataSet. Only top-level lines are then copied into ProductDataSet's Product table, and
 * totals are recalculated. The grid font size is kept in a small file beside the executable,
 * clamped to a min/max range and changed in steps of 0.25. The add-line dialogs get BuyDDataSet
 * and this form itself, and the serial and expiry panels are refreshed after they close.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using Janus.Windows.GridEX;
using System.Web.Services.Protocols;

namespace ZenviTra
{
	public partial class fBuy : System.Windows.Forms.Form
	{
		/// <summary>
		/// Reuses a single command object for the header query and three adapter fills. If no
		/// header row matches, the header controls keep their previous values, but the detail
		/// queries still run and refill the data sets.
		/// </summary>
		private void GetBuyData()
		{
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			SqlDataReader myReader;
			SqlDataAdapter daBuyD, daBuySN, daExpire;

			DataRow[] dRowLines;
			long lType = 0;
			decimal dNumber = 0;

			decimal decvalue4 = 0;

			DataRow newRow = null;
			int iOrdinal = 0;
			long lCurrencyID = 0;
			string sCurrencyName = "";
			decimal dCurrencyRate = 0;

			this.Cursor = Cursors.WaitCursor;
			myConnection.Open();

			lbBuyNumber.Text = m_lOldBuyNumber.ToString();
			
			// The LEFT OUTER JOINs keep the bill even when its supplier or currency row no longer
			// exists, so Name and CurrencyName can come back as DBNull and are checked before use.
			myCommand.CommandText = "SELECT Buy.SupplierNumber,"+    
				"RTRIM(Supplier.Name) AS 'Name',"+
				"RTRIM(Buy.BillNumber) AS 'BillNumber',"+
				"Buy.DateTime,"+
				"Buy.PercentVat,Buy.Credit,"+
				"Buy.VatType,"+
				"Buy.BuyOrderNumber,"+
				"Buy.DCPercent,"+
				"Buy.DCCash,"+
				"Buy.HiddenCostType,"+
				"Buy.HiddenCost,"+
                "Buy.HiddenDiscount,"+
				"Buy.CurrencyID,RTRIM(Currency.Name) AS 'CurrencyName',Buy.ExchangeRate,"+
				"Buy.DateTimeTax,"+
				"RTRIM(Buy.Comment) AS 'Comment' "+
				"FROM Buy LEFT OUTER JOIN Supplier ON Supplier.SupplierNumber = Buy.SupplierNumber "+
				" LEFT OUTER JOIN Currency ON Currency.ID = Buy.CurrencyID "+
				" WHERE Buy.BranchNumber = "+myClass.BranchNumber.ToString()+" AND Buy.BuyNumber = "+m_lOldBuyNumber.ToString();
			
			myReader = myCommand.ExecuteReader();

			// Only the first row is read. Branch and bill number are expected to identify a single
			// bill.
			if(myReader.Read())
			{
				iOrdinal = myReader.GetOrdinal("SupplierNumber");
				lSupplierNumber = myReader.GetInt32(iOrdinal);
				// Keeps the supplier as it was loaded, separate from lSupplierNumber, which the
				// form can change later.
				m_lOldSupplierNumber = lSupplierNumber;
				iOrdinal = myReader.GetOrdinal("Name");
				lbSupplierName.Text = myReader.IsDBNull(iOrdinal) ? "" : myReader.GetString(iOrdinal).TrimEnd();
				iOrdinal = myReader.GetOrdinal("BillNumber");
				if(!myReader.IsDBNull(iOrdinal))
				{
					tbBillNumber.Text = myReader.GetString(iOrdinal).TrimEnd();
				}
				iOrdinal = myReader.GetOrdinal("DateTime");
				dpDate.Value = myReader.GetDateTime(iOrdinal);

				iOrdinal = myReader.GetOrdinal("PercentVat");
				// A stored rate above zero selects index 1 and keeps that rate: a stored 7 shows 7
				// in tbPercentVat, formatted with the decimal-places format. Zero or less selects
				// index 0 and loads the global default rate into m_dPercentVat, while the box
				// still shows 0.
				if(myReader.GetDecimal(iOrdinal) > 0)
				{
					cbHaveTax.SelectedIndex = 1;
					m_dPercentVat = myReader.GetDecimal(iOrdinal);
					tbPercentVat.Text = m_dPercentVat.ToString(myClass.GetDecimalPlacesFormatString());
				}
				else
				{
					cbHaveTax.SelectedIndex = 0;
					m_dPercentVat = myClass.m_dPercentVat;//01-05-2014
					decvalue4 = 0;//01-05-2014
					tbPercentVat.Text = decvalue4.ToString(myClass.GetDecimalPlacesFormatString());//01-05-2014
				}

				iOrdinal = myReader.GetOrdinal("Credit");
				tbCredit.Text = myReader.GetInt32(iOrdinal).ToString();
				iOrdinal = myReader.GetOrdinal("VatType");
				// Any nonzero VatType maps to index 1, not only the value 1.
				if(myReader.GetInt32(iOrdinal) == 0)
				{
					cbVatType.SelectedIndex = 0;
				}
				else
				{
					cbVatType.SelectedIndex = 1;
				}

				iOrdinal = myReader.GetOrdinal("BuyOrderNumber");
				// A bill with no purchase order shows "0" rather than leaving the label's previous
				// text.
				if(!myReader.IsDBNull(iOrdinal))
				{
					lbPOID.Text = myReader.GetInt32(iOrdinal).ToString();
				}
				else
				{
					lbPOID.Text = "0";
				}

				iOrdinal = myReader.GetOrdinal("DCPercent");
				tbDCPercent.Text = myReader.GetDecimal(iOrdinal).ToString(myClass.GetDecimalPlacesFormatString()); 
				iOrdinal = myReader.GetOrdinal("DCCash");
				tbDCCash.Text = myReader.GetDecimal(iOrdinal).ToString(myClass.GetDecimalPlacesFormatString());

				iOrdinal = myReader.GetOrdinal("HiddenCostType");
				// The stored HiddenCostType is used directly as the combo index, so it must be
				// within the combo's item range.
				cbHiddenCost.SelectedIndex = myReader.GetInt32(iOrdinal);
				iOrdinal = myReader.GetOrdinal("HiddenCost");
				tbHiddenCost.Text = myReader.GetDecimal(iOrdinal).ToString(myClass.GetDecimalPlacesFormatString());
                iOrdinal = myReader.GetOrdinal("HiddenDiscount");
                tbHiddenDiscount.Text = myReader.GetDecimal(iOrdinal).ToString(myClass.GetDecimalPlacesFormatString());

				iOrdinal = myReader.GetOrdinal("CurrencyID");
				lCurrencyID = myReader.GetInt32(iOrdinal);

				iOrdinal = myReader.GetOrdinal("ExchangeRate");
				dCurrencyRate = myReader.GetDecimal(iOrdinal);

				iOrdinal = myReader.GetOrdinal("DateTimeTax");
				dpDateTimeTax.Value = myReader.GetDateTime(iOrdinal);
				
// Check currency
				cbCurrency.SelectedValue = (int)lCurrencyID;
				if (cbCurrency.SelectedValue == null)
				{
					iOrdinal = myReader.GetOrdinal("CurrencyName");
					sCurrencyName = myReader.IsDBNull(iOrdinal) ? "" : myReader.GetString(iOrdinal).TrimEnd();
					newRow = CurrencyDataSet.Tables["Currency"].NewRow();
					newRow["ID"] = lCurrencyID;
					newRow["Name"] = sCurrencyName;
					newRow["ExchangeRate"] = dCurrencyRate;
					CurrencyDataSet.Tables["Currency"].Rows.Add(newRow);

					cbCurrency.SelectedValue = (int)lCurrencyID;
				}
				// The text box shows the rate stored on the bill, not the current rate in the
				// currency table.
				tbExchangeRate.Text = dCurrencyRate.ToString(myClass.m_strExchangeRateFormatString);

				iOrdinal = myReader.GetOrdinal("Comment");
				if(!myReader.IsDBNull(iOrdinal))
				{
					tbComment.Text = myReader.GetString(iOrdinal).TrimEnd();
				}				
			}
			// The reader must be closed before the same command and connection are reused by the
			// adapters below.
			myReader.Close();

			// Returns every line of the bill, including sub-lines with nonzero SItem. Product,
			// color and size columns are null for lines whose PN has no Product row.
			myCommand.CommandText = "SELECT BuyD.Type,BuyD.Item,BuyD.SItem,"+
				"RTRIM(BuyD.LineText) AS 'LineText',"+
				"BuyD.PN,"+
				"RTRIM(Product.ProductCode) AS 'ProductCode',"+
				"RTRIM(Product.Barcode) AS 'Barcode',"+
				"RTRIM(Product.Name) AS 'Name',"+
				"RTRIM(ProductColor.Name) AS 'ProductColorName',"+
				"RTRIM(ProductSize.Name) AS 'ProductSizeName',"+
				"BuyD.Number AS 'Number',"+
				"RTRIM(BuyD.LUnit) AS 'LUnit',"+
				"BuyD.NumSPerLUnit,"+
				"BuyD.PriceBD,"+
				"BuyD.DiscountCash,"+
				"RTRIM(BuyD.DiscountPString) AS 'DiscountPString',"+
				"BuyD.DiscountP,"+
				"BuyD.Price,"+
				"BuyD.SumPrice,"+
				"Product.Price1 AS 'SellPrice',"+
				"Product.AllowDecimal,Product.GrossWeight " +
                " FROM BuyD "+
				" LEFT OUTER JOIN Product ON Product.PN = BuyD.PN"+
				" LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID"+
				" LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID"+
				" WHERE BuyD.BranchNumber="+myClass.BranchNumber.ToString()+" AND BuyD.BuyNumber="+m_lOldBuyNumber.ToString();
			daBuyD = new SqlDataAdapter();
			daBuyD.SelectCommand = myCommand;
			// Each data set is cleared before its fill, so loading again replaces rows instead of
			// appending duplicates.
			BuyDDataSet.Clear();
			daBuyD.Fill(BuyDDataSet,"BuyD");
			daBuyD.Dispose();

			// Serial rows are ordered by item, sub-item and serial number.
			myCommand.CommandText = "SELECT BuySN.Item,BuySN.SItem,BuySN.PN,"+
				"RTRIM(BuySN.SN) AS 'SN',"+
				"BuySN.ProductColorID,"+
				"RTRIM(ProductColor.Name) AS 'ProductColorName' "+
				"FROM BuySN "+
				"LEFT OUTER JOIN ProductColor ON BuySN.ProductColorID = ProductColor.ID "+
				"WHERE BuySN.BranchNumber="+myClass.BranchNumber.ToString()+" AND BuySN.BuyNumber="+m_lOldBuyNumber.ToString()+" ORDER BY BuySN.Item ASC, BuySN.SItem ASC, BuySN.SN ASC";
			daBuySN = new SqlDataAdapter();
			daBuySN.SelectCommand = myCommand;
			BuySNDataSet.Clear();
			daBuySN.Fill(BuySNDataSet,"BuySN");
			daBuySN.Dispose();

			myCommand.CommandText = "SELECT BuyExpire.Item,BuyExpire.SItem,BuyExpire.PN,BuyExpire.Expire,RTRIM(BuyExpire.LotNumber) AS 'LotNumber',BuyExpire.Number "+			
				"FROM BuyExpire " +
				"WHERE BuyExpire.BranchNumber = " + myClass.BranchNumber.ToString() + " AND BuyExpire.BuyNumber = " + m_lOldBuyNumber.ToString();
			daExpire = new SqlDataAdapter();
			daExpire.SelectCommand = myCommand;
			ExpireDataSet.Clear();
			daExpire.Fill(ExpireDataSet, "Expire");
			daExpire.Dispose();

			// Only top-level lines (SItem = 0) are copied into the Product table, in Item order.
			// Sub-lines stay only in BuyDDataSet.
			dRowLines = BuyDDataSet.Tables["BuyD"].Select("SItem = 0","Item ASC");
			for(int i=0;i<dRowLines.Length;i++)
			{
				newRow = ProductDataSet.Tables["Product"].NewRow();
				
				// Type 0 takes its name, color and size from the Product join. Types 1 and 2 use
				// LineText as the name with empty color and size. Any other type leaves those
				// three columns unset.
				lType = Convert.ToInt32(dRowLines[i]["Type"]);
				newRow["Type"] = lType;
				newRow["Item"] = Convert.ToInt32(dRowLines[i]["Item"]);
				newRow["PN"] = Convert.ToInt32(dRowLines[i]["PN"]);
				newRow["ProductCode"] = Convert.ToString(dRowLines[i]["ProductCode"]).TrimEnd();
				newRow["Barcode"] = Convert.ToString(dRowLines[i]["Barcode"]).TrimEnd();
				if(lType == 0)
				{
					if(!dRowLines[i].IsNull("Name"))
					{
						newRow["Name"] = Convert.ToString(dRowLines[i]["Name"]).TrimEnd();
					}
					else
					{
						newRow["Name"] = "";
					}
					if(!dRowLines[i].IsNull("ProductColorName"))
					{
						newRow["ProductColorName"] = Convert.ToString(dRowLines[i]["ProductColorName"]).TrimEnd();
					}
					else
					{
						newRow["ProductColorName"] = "";
					}
					if(!dRowLines[i].IsNull("ProductSizeName"))
					{
						newRow["ProductSizeName"] = Convert.ToString(dRowLines[i]["ProductSizeName"]).TrimEnd();
					}
					else
					{
						newRow["ProductSizeName"] = "";
					}
				}
				else if(lType == 1 || lType == 2)
				{
					newRow["Name"] = Convert.ToString(dRowLines[i]["LineText"]).TrimEnd();
					newRow["ProductColorName"] = "";
					newRow["ProductSizeName"] = "";
				}

				dNumber = Convert.ToDecimal(dRowLines[i]["Number"]);
				newRow["Number"] = dNumber;
				newRow["LUnit"] = Convert.ToString(dRowLines[i]["LUnit"]).TrimEnd();
				// NumSPerLUnit and the price columns are converted through their string form into
				// decimals.
				decvalue4 = Convert.ToDecimal(dRowLines[i]["NumSPerLUnit"].ToString());
				newRow["NumSPerLUnit"] = decvalue4;
				newRow["PriceBD"] = Convert.ToDecimal(dRowLines[i]["PriceBD"].ToString());

                newRow["DiscountCash"] = Convert.ToDecimal(dRowLines[i]["DiscountCash"].ToString());

                newRow["DiscountPString"] = Convert.ToString(dRowLines[i]["DiscountPString"]).TrimEnd();

				newRow["DiscountP"] = Convert.ToDecimal(dRowLines[i]["DiscountP"].ToString());
				newRow["Price"] = Convert.ToDecimal(dRowLines[i]["Price"].ToString());
				// SumPrice is rounded by formatting it with the decimal-places format and parsing
				// it back. With a two-decimal format, 10.456 becomes "10.46" and then 10.46.
				newRow["SumPrice"] = Convert.ToDecimal(Convert.ToDecimal(dRowLines[i]["SumPrice"].ToString()).ToString(myClass.GetDecimalPlacesFormatString()));
				// Lines without a matching product have null SellPrice and AllowDecimal. The
				// source row is patched to 0 and false before conversion.
				if(dRowLines[i].IsNull("SellPrice"))
				{
					dRowLines[i]["SellPrice"] = 0;
				}
				newRow["SellPrice"] = Convert.ToDecimal(dRowLines[i]["SellPrice"].ToString());
				if(dRowLines[i].IsNull("AllowDecimal"))
				{
					dRowLines[i]["AllowDecimal"] = false;
				}
				newRow["AllowDecimal"] = Convert.ToBoolean(dRowLines[i]["AllowDecimal"]);
				ProductDataSet.Tables["Product"].Rows.Add(newRow);

				// Updated on every pass, so after the loop the label holds the final count with a
				// Thai suffix.
				lbNumberItems.Text = dtGProduct.RowCount.ToString()+" รายการ";
			}
			
			// Columns are sized and the connection closed before CalculateSumMoney runs over the
			// loaded lines.
			dtGProduct.AutoSizeColumns();
			myConnection.Close();
			this.Cursor = Cursors.Default;
			CalculateSumMoney();
			if(dtGProduct.RowCount > 0)
			{
				dtGProduct.Focus();
			}
		}

		/// <summary>
		/// Does nothing when a forced program exit is under way. Otherwise an unsaved form with at
		/// least one line asks for confirmation, with wording chosen by lMode: 0 or 2 is leaving a
		/// new bill, 1 is cancelling a bill edit, 3 is cancelling a buy-price edit. Answering No
		/// cancels the close and sets m_bCancelExitProgram. A form with no lines, or one already
		/// saved, closes without asking.
		/// </summary>
		private void fBuy_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(myClass.m_bForceExitProgram == false)
			{
				string bMsg = "";

				if(bIsSave == false)
				{
					if(lMode == 0 || lMode == 2)
					{
						bMsg = "คุณออกจากรายการซื้อ โดยที่ยังไม่ได้บันทึกข้อมูล ใช่หรือไม่ ?";
					}
					else if(lMode == 1)
					{
						bMsg = "คุณต้องการยกเลิก การแก้ไขบิลซื้อ ใช่หรือไม่ ?";
					}
					else if(lMode == 3)
					{
						bMsg = "คุณต้องการยกเลิก การแก้ราคาซื้อ ใช่หรือไม่ ?";
					}

					if(dtGProduct.RowCount > 0)
					{
						// Button2 (No) is the default, so pressing Enter keeps the form open.
						if(System.Windows.Forms.MessageBox.Show(bMsg,"Comfirm message",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) == DialogResult.Yes)
						{
							e.Cancel = false;
						}
						else
						{
							e.Cancel = true;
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

		/// <summary>
		/// Trims the text fields and runs each numeric field's leave handler, so values still being
		/// typed are normalized as if the user had left the field.
		/// </summary>
		private void MakeTrueValue()
		{
			tbBillNumber.Text = tbBillNumber.Text.TrimEnd();
			tbComment.Text = tbComment.Text.TrimEnd();
			tbHiddenCostLeave();
            tbHiddenDiscountLeave();
			tbDCPercentLeave();
			tbCreditLeave();
			tbPercentVatLeave();
			tbDCCashLeave();
			tbExchangeRateLeave();
			// Moving focus to btOK and back makes a date picker that still has focus give up and
			// regain it, so a date being typed is committed before it is read.
			if(dpDate.Focused)
			{
				btOK.Focus();
				dpDate.Focus();
			}
			if(dpDateTimeTax.Focused)
			{
				btOK.Focus();
				dpDateTimeTax.Focus();
			}
		}

		private void btViewLastBuyPrice_Click(object sender, System.EventArgs e)
		{
			// Requires exactly one selected row. The product name is taken from the grid's current
			// row, and the supplier name from the label.
			if(dtGProduct.SelectedItems.Count == 1)
			{
				fReportProductBuyPrice f = new fReportProductBuyPrice();
				f.iMode = 1;
				f.myClass = myClass;
				f.lLoginONumber = lLoginONumber;
				f.tbProductName.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
				f.tbSupplierName.Text = lbSupplierName.Text;
				f.ShowDialog();
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการ สินค้าที่ต้องการ ดูราคาซื้อล่าสุดเพียง 1 รายการ\nก่อนกดปุ่ม Last Buy Price (ดูราคาซื้อล่าสุด)","Guide message",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void dtGProduct_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			btEditClick();
		}
		
		private void tbBillNumber_Enter(object sender, System.EventArgs e)
		{
			tbBillNumber.SelectAll();
		}

		private void tbCredit_Enter(object sender, System.EventArgs e)
		{
			tbCredit.SelectAll();
		}

		private void tbDCPercent_Enter(object sender, System.EventArgs e)
		{
			tbDCPercent.SelectAll();
		}

		private void tbDCCash_Enter(object sender, System.EventArgs e)
		{
			tbDCCash.SelectAll();
		}

		private void tbPercentVat_Enter(object sender, System.EventArgs e)
		{
			tbPercentVat.SelectAll();
		}

		private void dtGProduct_SelectionChanged(object sender, System.EventArgs e)
		{
			// The last-buy-price button is enabled only for product lines (Type 0). An empty grid
			// leaves the button as it was. The serial, expiry and set panels are refreshed either
			// way.
			if(dtGProduct.RowCount > 0)
			{
				if(Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value) == 0)
				{
					btViewLastBuyPrice.Enabled = true;
				}
				else
				{
					btViewLastBuyPrice.Enabled = false;
				}
			}
			ShowSerialNumber(1);
			ShowExpire(1);
			ShowProductSet();
		}

		private void dtGProductSet_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			// Editing set sub-lines is blocked in mode 3.
			if(lMode != 3)
			{
				btEditSetClick();
			}
		}

		private void dtGProductSet_SelectionChanged(object sender, System.EventArgs e)
		{
			// m_bDodtGProductSetSelectionChanged lets other code suppress these refreshes while it
			// changes the set grid itself.
			if(m_bDodtGProductSetSelectionChanged == true)
			{
				ShowSerialNumber(2);
				ShowExpire(2);
			}
		}

		/// <summary>
		/// Replaces only the displayed text of the PN cell for record rows: PN 0 shows a
		/// set-product label, PN -1 a service label. The underlying values stay 0 and -1.
		/// </summary>
		private void dtGProduct_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			if(e.Row.RowType == RowType.Record)
			{
				long lPN = 0;
				lPN = Convert.ToInt32(e.Row.Cells["PN"].Value);
				if(lPN == 0)
				{
					e.Row.Cells["PN"].Text = "สินค้าชุด";
				}
				else if(lPN == -1)
				{
					e.Row.Cells["PN"].Text = "บริการ";
				}
			}
		}

		/// <summary>
		/// Reads the first line of the font file as a number, clamps it to the min/max range and
		/// applies it to the grid. A missing file or unparsable content is caught, and the grid
		/// keeps its current font.
		/// </summary>
		private void ReadBuyProductFontSize()
		{
			string path = Application.StartupPath + "\\BuyProductFontSize.dat";
			try
			{
				FileStream oFileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
				StreamReader oStreamReadFile = new StreamReader(oFileStream);
				oStreamReadFile.BaseStream.Position = 0;
				// On an empty file the stored size is left unchanged but still clamped and
				// applied.
				if(oStreamReadFile.Peek() > -1)
				{
					m_fBuyProductFontSize = (float) Convert.ToDecimal(oStreamReadFile.ReadLine());
				}
				oStreamReadFile.DiscardBufferedData();
				oStreamReadFile.Close();

				if(m_fBuyProductFontSize < m_fBuyProductFontSizeMin)
				{
					m_fBuyProductFontSize = m_fBuyProductFontSizeMin;
				}
				else if(m_fBuyProductFontSize > m_fBuyProductFontSizeMax)
				{
					m_fBuyProductFontSize = m_fBuyProductFontSizeMax;
				}
								
				Font myfont = null;
				myfont = new Font(dtGProduct.Font.Name, m_fBuyProductFontSize, FontStyle.Regular);
				dtGProduct.Font = myfont;

				dtGProduct.AutoSizeColumns();
			}
			catch(Exception)
			{
				return;
			}
		}

		/// <summary>
		/// Grows the grid font by 0.25 while below the maximum and saves the new size before
		/// applying it.
		/// </summary>
		private void btProductSizeUp_Click(object sender, System.EventArgs e)
		{
			if(m_fBuyProductFontSize < m_fBuyProductFontSizeMax)
			{
				Font myfont = null;
				m_fBuyProductFontSize = m_fBuyProductFontSize + 0.25f;
				SaveBuyProductFontSize();
				myfont = new Font(dtGProduct.Font.Name, m_fBuyProductFontSize, FontStyle.Regular);
				dtGProduct.Font = myfont;
				dtGProduct.AutoSizeColumns();
			}
		}

		/// <summary>
		/// Shrinks the grid font by 0.25 while above the minimum and saves the new size before
		/// applying it.
		/// </summary>
		private void btProductSizeDown_Click(object sender, System.EventArgs e)
		{
			if(m_fBuyProductFontSize > m_fBuyProductFontSizeMin)
			{
				Font myfont = null;
				m_fBuyProductFontSize = m_fBuyProductFontSize - 0.25f;
				SaveBuyProductFontSize();
				myfont = new Font(dtGProduct.Font.Name, m_fBuyProductFontSize, FontStyle.Regular);
				dtGProduct.Font = myfont;
				dtGProduct.AutoSizeColumns();
			}
		}

		/// <summary>
		/// FileMode.Create overwrites any earlier file. The float is written with the current
		/// culture's ToString, and ReadBuyProductFontSize parses it back with the same culture. A
		/// write error is shown to the user, but the new size still takes effect for this session.
		/// </summary>
		private void SaveBuyProductFontSize()
		{
			string path = Application.StartupPath + "\\BuyProductFontSize.dat";
			try
			{
				FileStream oFileStream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Write);
				StreamWriter oStreamWriteFile = new StreamWriter(oFileStream);
				oStreamWriteFile.WriteLine(m_fBuyProductFontSize.ToString());
				oStreamWriteFile.Close();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"Error (ผิดพลาด)",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Opens the product dialog in mode 2 for the selected line's PN, only when exactly one
		/// line is selected and it is a product (Type 0). Service, text and set lines get the same
		/// warning as a wrong selection count.
		/// </summary>
		private void btEditSellPrice_Click(object sender, System.EventArgs e)
		{
			if(dtGProduct.SelectedItems.Count == 1)
			{
				if(Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value) == 0)
				{
					fProductAddEdit f = new fProductAddEdit();
					f.lLoginONumber = lLoginONumber;
					f.myClass = myClass;
					f.iMode = 2;
					f.lbPN.Text = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value).ToString();
					f.ShowDialog();
				}
				else
				{
					MessageBox.Show("กรุณาเลือกรายการ ที่เป็นสินค้าที่ต้องการ แก้ไขราคาขายเพียง 1 รายการ\nก่อนกดปุ่ม Edit Sell Price (แก้ราคาขาย)","Guide message",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการ สินค้าที่ต้องการ แก้ไขราคาขายเพียง 1 รายการ\nก่อนกดปุ่ม Edit Sell Price (แก้ราคาขาย)","Guide message",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void btAddProductCode_Click(object sender, System.EventArgs e)
		{
			AddProductCodeClick();
		}

		/// <summary>
		/// The dialog gets this form, the shared BuyDDataSet and the supplier, along with the
		/// last-buy-price, cash-discount and line-sum settings. After it closes, the serial and
		/// expiry panels refresh in grid mode 1 if any lines exist.
		/// </summary>
		private void AddProductCodeClick()
		{
			fBuyAddProductCode f = new fBuyAddProductCode();
			f.fPBuy = this;
			f.iMode = 0;
			f.myClass = myClass;
			f.lLoginONumber = lLoginONumber;
			f.BuyDDataSet = BuyDDataSet;
			f.m_bUseLastBuyPrice = m_bUseLastBuyPrice;
			f.m_lSupplierNumber = lSupplierNumber;
            f.iBuyEnableDiscountCash = iBuyEnableDiscountCash;
            f.iCalculateAccurateSumPriceLine = iCalculateAccurateSumPriceLine;
			f.ShowDialog();
			if(dtGProduct.RowCount > 0)
			{
				dtGProduct.Focus();
				ShowSerialNumber(1);
				ShowExpire(1);
			}
		}

		/// <summary>
		/// Same dialog in mode 1 for set sub-lines. It is not passed the cash-discount or line-sum
		/// settings. Afterwards the panels refresh in set-grid mode 2, and only when the set grid
		/// has rows.
		/// </summary>
		private void btAddSetProductCode_Click(object sender, System.EventArgs e)
		{
			fBuyAddProductCode f = new fBuyAddProductCode();
			f.fPBuy = this;
			f.iMode = 1;
			f.myClass = myClass;
			f.lLoginONumber = lLoginONumber;
			f.BuyDDataSet = BuyDDataSet;
			f.m_bUseLastBuyPrice = m_bUseLastBuyPrice;
			f.m_lSupplierNumber = lSupplierNumber;
			f.ShowDialog();
			if(dtGProductSet.RowCount > 0)
			{
				dtGProductSet.Focus();
				ShowSerialNumber(2);
				ShowExpire(2);
			}
		}
	}
}

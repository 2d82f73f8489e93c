/*
 * Manages the product lines of a credit-note form: it adjusts the layout when the form is first
 * shown, opens dialogs that add products, serial numbers or expiry lots, deletes them, and
 * recomputes the money labels. Product lines live in ProductDataSet and appear in dtGProduct.
 * Serial rows live in CNSNDataSet and expiry rows in ExpireDataSet, both linked to a line by its
 * Item number. ShowSerialNumber and ShowExpire copy the selected line's rows into SNShowDataSet or
 * ExpireShowDataSet for display. m_lReferType chooses the mode: 0 works from buy-document fields
 * and flags over-limit amounts, while 1 hides those fields and adds items from stock. After lines
 * change, CalculateSumMoney keeps the totals in step.
 */
using System; 
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Management;

namespace ZenviTra
{
	public partial class fCNSupplier : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs once when the form first appears, after the designer layout is in place, so the
		/// positions moved here override it.
		/// </summary>
		private void fCNSupplier_Shown(object sender, System.EventArgs e)
		{
			// With neither serial nor expiry tracking enabled, the product grid is stretched over
			// the area of the serial grid, and the line-count label is moved to that grid's right
			// edge.
			if(!myClass.bCanUseSerial && !myClass.bCanUseProductExpire)
			{
				dtGProduct.Width = dtGSN.Right - dtGProduct.Left;
				lbNumberItems.Left = lbNumberItems3.Right - lbNumberItems.Width; 
			}

			// In mode 1 the buy-document fields are hidden and the tax controls move into their
			// place. The credit-limit labels are hidden because the limit check in
			// CalculateTotalPrice runs only in mode 0, and the extra service button is shown.
			if(m_lReferType==1)
			{
				lbBuyDocNo.Visible=false;
				tbBuyDocNo.Visible=false;
				lbBuyBillNumber.Visible=false;
				tbBuyBillNumber.Visible=false;
				lbBuyDate.Visible=false;
				dpBuyDate.Visible=false;
				// Hiding a control does not change its Left, so the hidden labels and boxes still
				// give valid positions for the tax controls.
				lbHaveTax.Left=lbBuyDocNo.Left;
				cbHaveTax.Left=tbBuyDocNo.Left;
				lbVatType.Left=lbBuyBillNumber.Left;
				cbHaveTax.Enabled=true;
				cbVatType.Left=lbVatType.Left;
				cbVatType.Enabled=true;
		
				lbCNMoneyUsed.Visible=false;
				lbCNMoneyUsedPre.Visible=false;
				lbCNMoneyCanUse.Visible=false;
				lbCNMoneyCanUsePre.Visible=false;
				lbOldPrice.Visible=false;
				lbOldPricePre.Visible=false;
				lbNewPrice.Visible=false;
				lbNewPricePre.Visible=false;
				lbMoneyPre.Text="จำนวนเงิน";
				btAddService.Visible=true;

				tbAutoInput.Focus();
			}
		}

		/// <summary>
		/// Prepares the header fields before a dialog reads them: it trims the free-text boxes and
		/// calls tbBuyDocNoLeave for the buy document number.
		/// </summary>
		private void MakeTrueValue()
		{
			tbBillNumber.Text = tbBillNumber.Text.Trim();
			tbComment.Text = tbComment.Text.Trim();
			tbBuyDocNoLeave();
			tbBuyBillNumber.Text = tbBuyBillNumber.Text.Trim();

			// Moving focus away from a focused date picker and back makes it take a value that was
			// typed but not yet committed.
			if(dpDate.Focused)
			{
				btOK.Focus();  // Set Focus อันอื่น ให้รับรู้ค่าที่ใส่ใหม่ด้วย
				dpDate.Focus();
			}

			if(dpBuyDate.Focused)
			{
				btOK.Focus();  // Set Focus อันอื่น ให้รับรู้ค่าที่ใส่ใหม่ด้วย
				dpBuyDate.Focus();
			}
		} 

		/// <summary>
		/// MakeTrueValue runs first so the dialog receives trimmed text and committed dates. Each
		/// dialog gets this form through fPCNSupplier, which lets it reach back into this form.
		/// </summary>
		private void btAdd_Click(object sender, System.EventArgs e)
		{
			MakeTrueValue();
			
			// Mode 0 opens the buy-item dialog in mode 1. Supplier name, document number and bill
			// number are passed only when they are not empty, so otherwise the dialog keeps its
			// own defaults. Its end date is set to the buy date.
			if(m_lReferType==0)  
			{
				fBuyItemDetail fBuyItemDetailDialog = new fBuyItemDetail();
				fBuyItemDetailDialog.fPCNSupplier = this;   
				fBuyItemDetailDialog.m_iMode = 1;
				fBuyItemDetailDialog.WindowState = FormWindowState.Normal;  
				fBuyItemDetailDialog.myClass = myClass;	 
				fBuyItemDetailDialog.lLoginONumber = lLoginONumber; 
				if(lbSupplierName.Text!="")
				{
					fBuyItemDetailDialog.tbSupplierName.Text=lbSupplierName.Text;
				}
				fBuyItemDetailDialog.dpEndDate.Value = dpBuyDate.Value;  
				
				if(tbBuyDocNo.Text!="")
				{
					fBuyItemDetailDialog.tbDocNumber.Text = tbBuyDocNo.Text;
				}   
				if(tbBuyBillNumber.Text!="")
				{
					fBuyItemDetailDialog.tbBillNumber.Text = tbBuyBillNumber.Text;  
				}

				fBuyItemDetailDialog.ShowDialog();  
			}
			else   
			{
				// In the other mode, items come from the stock dialog in mode 8, searched as of
				// the credit-note date.
				fStock fStockDialog = new fStock();
				fStockDialog.fPCNSupplier = this; 
				fStockDialog.iMode = 8;
				fStockDialog.dtSearchDate = dpDate.Value;
				fStockDialog.WindowState = FormWindowState.Normal;  
				fStockDialog.myClass = myClass;	 
				fStockDialog.lLoginONumber = lLoginONumber; 
				fStockDialog.ShowDialog();  
			}

			// Focus goes to the grid only when the dialog left at least one line, because an empty
			// grid has nothing to select.
			if(dtGProduct.RowCount>0)
			{ 
				dtGProduct.Focus();	 
			}	 
		}    

		/// <summary>
		/// Index 0 sets the VAT rate to zero, and any other index uses m_dPercentVat. Totals are
		/// then recomputed with the new rate.
		/// </summary>
		private void cbHaveTax_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Decimal dPercentVat=0;

			if(cbHaveTax.SelectedIndex==0)
			{
				tbPercentVat.Text = dPercentVat.ToString(myClass.GetDecimalPlacesFormatString());
			}
			else
			{	 
				tbPercentVat.Text = m_dPercentVat.ToString(myClass.GetDecimalPlacesFormatString());
			}				
			CalculateSumMoney();
		}				 

		private void cbVatType_SelectedIndexChanged(object sender, System.EventArgs e)
		{			
			CalculateSumMoney();
		}		
 
		/// <summary>
		/// Adds the SumPrice cell of every grid row into lbMoney; an empty grid gives 0.
		/// CalculateTotalPrice then reads that label back, so the label carries the value from one
		/// method to the other and must be written first.
		/// </summary>
		public void CalculateSumMoney()
		{
			int i=0;
			Decimal dSumMoney=0;

			// SumMoney
			dSumMoney=0;
			for(i=0;i<dtGProduct.RowCount;i++)
			{ 
				dSumMoney = dSumMoney + System.Convert.ToDecimal(dtGProduct.GetRow(i).Cells["SumPrice"].Value);
			}
			lbMoney.Text = dSumMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()); 

			CalculateTotalPrice();
		}
		 
		/// <summary>
		/// Takes every input from label text, stripping commas with CutComma, and writes back the
		/// net amount, VAT, total, remaining credit and new price. In the shown code it is reached
		/// only through CalculateSumMoney, which puts the gross sum in lbMoney first. That matters
		/// because lbMoney is overwritten here with the net amount.
		/// </summary>
		private void CalculateTotalPrice()
		{
			Decimal dOldPrice =0;  
			Decimal dSumMoney=0;
			Decimal dNewPrice=0;
			Decimal dPercentVat=0;
			Decimal dVat=0;
			Decimal dTotalPrice=0;	 
			Decimal dCNMoneyUsed=0;
			Decimal dCNMoneyCanUse=0;

			dCNMoneyUsed = System.Convert.ToDecimal(myClass.CutComma(lbCNMoneyUsed.Text));
			dOldPrice = System.Convert.ToDecimal(myClass.CutComma(lbOldPrice.Text));
			// Remaining credit is the old price minus what has already been used. For example, 500
			// − 200 = 300.
			dCNMoneyCanUse = dOldPrice - dCNMoneyUsed;

			dSumMoney = System.Convert.ToDecimal(myClass.CutComma(lbMoney.Text));

			// An empty rate box or one holding only a "." leaves the rate at 0, so Convert is
			// never given a half-typed number.
			if(tbPercentVat.Text != "" && tbPercentVat.Text!=".")
			{  
				dPercentVat = System.Convert.ToDecimal(tbPercentVat.Text);
			}			
				
			// Index 0 adds VAT on top: a sum of 1000 at 7% gives VAT 70 and total 1070. The other
			// index treats the sum as already including VAT: a total of 1070 gives a net of 1070 /
			// 1.07 = 1000 and VAT 70.
			if(cbVatType.SelectedIndex==0)
			{
				dVat = ((dSumMoney * dPercentVat)/100);
				dTotalPrice = (dSumMoney + dVat);			
			}
			else
			{	
				dTotalPrice = dSumMoney;   
				dSumMoney = dTotalPrice / ( (dPercentVat/100)+1) ;   

				// Parse to 2 decimal place	 
				dSumMoney = System.Convert.ToDecimal(dSumMoney.ToString(myClass.GetDecimalPlacesFormatString()));
				dVat = dTotalPrice - dSumMoney;
			}

			// The new price is the old price minus the net amount being credited, not the gross
			// total.
			dNewPrice = dOldPrice - dSumMoney;

			lbCNMoneyCanUse.Text= dCNMoneyCanUse.ToString(myClass.GetDecimalPlacesFormatStringWithComma());  
			lbNewPrice.Text = dNewPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			lbMoney.Text = dSumMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()); 
			lbVat.Text = dVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma()); 
			lbTotalPrice.Text = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());  

			// Only in mode 0, lbMoney turns black when the net amount exceeds the remaining
			// credit. With 300 left, a net of 350 turns it black, while 300 stays transparent.
			if(m_lReferType==0)
			{
				if(dCNMoneyCanUse >= dSumMoney)
				{
					lbMoney.BackColor = Color.Transparent ;
				}
				else
				{
					lbMoney.BackColor = Color.Black ;
				} 	 
			}
		}			
 
		/// <summary>
		/// Rebuilds the serial display for the selected line, and does nothing unless serial
		/// tracking is on. Details appear only when exactly one row is selected; otherwise the
		/// labels are cleared. lbProductName is filled only for a single selected Type 0 line, and
		/// btAddSerial_Click uses that label to tell whether a line is selected.
		/// </summary>
		public void ShowSerialNumber()
		{
			if(myClass.bCanUseSerial)
			{ 
				SNShowDataSet.Tables["CNSN"].Rows.Clear();
				
				if(dtGProduct.SelectedItems.Count==1)
				{			
					if( System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value) == 0 )
					{    
						DataRow[] rows=null;  
						int iItem=0;
						Decimal dNumber=0;
						Decimal dNumSPerLUnit=0;
						long lPN=0;
						Decimal dAllNumSUnit=0;
				
						DataRow MyDataRow=null;
						 
						lbProductName.Text = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();

						iItem=System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value); 
						lPN=System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value); 

						// The serial limit is Number × NumSPerLUnit, rounded by the decimal-places
						// format. For example, 3 × 12 = 36. When several product rows share the
						// Item, the loop leaves the value from the last one.
						rows = ProductDataSet.Tables["Product"].Select("Item=" + iItem.ToString());

						dMaxSerial=0;
						for(int i=0; i<rows.Length; i++)
						{   
							dNumber = System.Convert.ToDecimal(rows[i]["Number"]);
							dNumSPerLUnit = System.Convert.ToDecimal(rows[i]["NumSPerLUnit"]);
							dAllNumSUnit = dNumber * dNumSPerLUnit;  

							// Parse to 2 decimal place	 
							dAllNumSUnit = System.Convert.ToDecimal(dAllNumSUnit.ToString(myClass.GetDecimalPlacesFormatString()));

							dMaxSerial = dAllNumSUnit;
						}

						// A product row with this PN marked AllowDecimal cannot take serials (the
						// existing comment notes these are gas-cylinder products). Its limit is
						// set to 0 and the serial buttons are disabled.
						rows = ProductDataSet.Tables["Product"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = true");

						if(rows.Length>0)  // ถ้าสินค้านี้บอกว่าใส่จุดทศนิยมได้ (สินค้าถังแก๊ส) จะไม่ให้ใส่ SN
						{   
							dMaxSerial=0;
							lbNumberItems3.Text = "0 รายการ";
							btAddSerial.Enabled = false;
							btDeleteSerial.Enabled = false; 
							btAddSerialSelect.Enabled = false;
						}
						else
						{
							// Copies this line's serial rows into the show table sorted by SN,
							// trimming SN. Colour ID and name are copied only when they are not
							// null, so the new row keeps its default for those columns.
							rows = CNSNDataSet.Tables["CNSN"].Select("Item=" + iItem.ToString(), "SN ASC");

							for(int i=0; i<rows.Length; i++)
							{
								MyDataRow = SNShowDataSet.Tables["CNSN"].NewRow();

								MyDataRow["Item"] = System.Convert.ToInt32(rows[i]["Item"]);	 
								MyDataRow["PN"] = System.Convert.ToInt32(rows[i]["PN"]);	
								MyDataRow["SN"] = System.Convert.ToString(rows[i]["SN"]).TrimEnd();	
								if(!rows[i].IsNull("ProductColorID"))
								{
									MyDataRow["ProductColorID"] = System.Convert.ToInt32(rows[i]["ProductColorID"]);
								}
								if(!rows[i].IsNull("ProductColorName"))
								{
									MyDataRow["ProductColorName"] = System.Convert.ToString(rows[i]["ProductColorName"]).TrimEnd();
								}

								SNShowDataSet.Tables["CNSN"].Rows.Add(MyDataRow); 
							}
						
							btAddSerial.Enabled = true;  
							btDeleteSerial.Enabled = true; 
							btAddSerialSelect.Enabled = true;
						}
						
						dtGSN.AutoSizeColumns(); 

						lbMaxSerial.Text = "Max " + dMaxSerial.ToString("#0")  + " รายการ";
						// The count is read from dtGSN after the show table has been refilled.
						lbNumberItems3.Text = dtGSN.RowCount.ToString()  + " รายการ";
					}
					else if( System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value) == 1 )
					{
						// A Type 1 line clears the labels but leaves the serial buttons in
						// whatever state they had.
						lbMaxSerial.Text = "Max 0 รายการ";
						lbNumberItems3.Text = "0 รายการ";
						lbProductName.Text = "";
					}
					else
					{
						// Any type other than 0 or 1 also disables all three serial buttons.
						lbMaxSerial.Text = "Max 0 รายการ";
						lbNumberItems3.Text = "0 รายการ";
						lbProductName.Text = "";
						btAddSerial.Enabled = false;
						btDeleteSerial.Enabled = false;	 
						btAddSerialSelect.Enabled = false; 
					}
				}
				else
				{     
					lbProductName.Text = ""; 
					lbMaxSerial.Text = "Max 0 รายการ";
					lbNumberItems3.Text = "0 รายการ";
				}
			}
		}
		 
		/// <summary>
		/// Both refreshes run on every selection change. Each one checks its own feature flag, so
		/// only the enabled tracking updates the shared labels.
		/// </summary>
		private void dtGProduct_SelectionChanged(object sender, System.EventArgs e)
		{
			ShowSerialNumber();	
			
			ShowExpire();
		}  
 
		private void btDelete_Click(object sender, System.EventArgs e)
		{
			if(dtGProduct.SelectedItems.Count>0)
			{
				// The confirmation defaults to the second button, so pressing Enter does not
				// delete.
				if( MessageBox.Show("คุณต้องการลบรายการ สินค้า ที่ได้เลือกไว้ ใช่หรือไม่?"
					, "Comfirm message"
					,MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) ==DialogResult.Yes)
				{
					int i;
					int iDeleteItem=0;
					int iChangeItem=0;
					DataRow[] rows=null;				
				
					// The Item numbers of the selection are captured before anything is deleted,
					// because removing product rows changes grid positions and the selection.
					int[] iSelectedItem = new int[dtGProduct.SelectedItems.Count];
				
					for(int y=0; y<dtGProduct.SelectedItems.Count; y++)
					{
						iSelectedItem[y] = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[y].Position).Cells["Item"].Value);
					}
				
					// Serial and expiry rows for the deleted Items are removed before the product
					// rows. AcceptChanges after each pass takes the deleted rows out of the table
					// entirely, so they no longer hold positions in Rows, which the renumbering
					// indexes by RowIndex.
					for(int i1=0; i1<iSelectedItem.Length; i1++)
					{   
						rows=CNSNDataSet.Tables["CNSN"].Select("Item = " + iSelectedItem[i1].ToString());
			
						for(i=0;i<rows.Length;i++)
						{
							rows[i].Delete();
						}
						CNSNDataSet.Tables["CNSN"].AcceptChanges();
					}

					for(int i1=0; i1<iSelectedItem.Length; i1++)
					{   
						rows=ExpireDataSet.Tables["Expire"].Select("Item = " + iSelectedItem[i1].ToString());
			
						for(i=0;i<rows.Length;i++)
						{
							rows[i].Delete();
						}
						ExpireDataSet.Tables["Expire"].AcceptChanges();
					}
				
					for(int i1=0; i1<iSelectedItem.Length; i1++)
					{
						rows=ProductDataSet.Tables["Product"].Select("Item = " + iSelectedItem[i1].ToString());
			
						for(i=0;i<rows.Length;i++)
						{
							rows[i].Delete();
						}
						ProductDataSet.Tables["Product"].AcceptChanges();
					}
				
					// Renumbers the remaining lines so Item matches grid position 1..n. For
					// example, if items 1, 2 and 3 exist and 2 is deleted, the row at position 1
					// still has Item 3, so its serial and expiry rows and its product row change
					// to 2. Child rows are moved before the product row changes, because
					// iDeleteItem was read from that product row.
					for(i=0; i<dtGProduct.RowCount; i++)
					{
						iDeleteItem = System.Convert.ToInt32(dtGProduct.GetRow(i).Cells["Item"].Value);
						if(i+1 != iDeleteItem)
						{
							iChangeItem = i + 1;
							rows=CNSNDataSet.Tables["CNSN"].Select("Item=" + iDeleteItem.ToString());
							for(int i1=0; i1<rows.Length; i1++)
							{   
								rows[i1]["Item"] = iChangeItem;
							}

							rows=ExpireDataSet.Tables["Expire"].Select("Item=" + iDeleteItem.ToString());
							for(int i1=0; i1<rows.Length; i1++)
							{   
								rows[i1]["Item"] = iChangeItem;
							}
						 
							ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(i).RowIndex]["Item"] = iChangeItem;
						}  
					}	

					// After deletion, the count, totals and both detail views are refreshed so
					// none of them still shows a removed line.
					lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";   

					CalculateSumMoney(); 

					ShowSerialNumber();	
			
					ShowExpire();
					
					// With no lines left, the supplier button and the buy document and bill boxes
					// are enabled again, so the source document can be changed.
					if(dtGProduct.RowCount <= 0)
					{
						btSupplier.Enabled=true;
						tbBuyDocNo.Enabled = true;
						tbBuyBillNumber.Enabled =true;
					}
				}
			} 
			else
			{
				MessageBox.Show("กรุณาเลือกรายการ สินค้า ที่ต้องการลบ ก่อนกดปุ่ม Delete"
					,"Guide message",MessageBoxButtons.OK,MessageBoxIcon.Warning);		
			}
		}
 
		/// <summary>
		/// Works like ShowSerialNumber but for expiry lots, and only when expiry tracking is on.
		/// The limit and the count are quantities, not row counts.
		/// </summary>
		private void ShowExpire()
		{
			if(myClass.bCanUseProductExpire)
			{
				DataRow MyDataRow=null;
				ExpireShowDataSet.Tables["Expire"].Rows.Clear(); 

				if(dtGProduct.SelectedItems.Count==1)
				{
					if( System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value) == 0 )
					{    
						DataRow[] rows=null;  
						int iItem=0;
						long lPN=0;
						Decimal dMaxExpire=0;
				 
						lbProductName.Text = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();

						iItem=System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value); 
						lPN=System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value); 

						// The limit is the line's quantity in small units, taken from the first
						// product row with this Item.
						dMaxExpire = GetMaxExpireInRowFromProductDataSet(iItem);
						
						// This line's expiry rows are copied into the show table in ascending
						// expiry order.
						rows = ExpireDataSet.Tables["Expire"].Select("Item = " + iItem.ToString(), "Expire ASC");
						for(int i=0; i<rows.Length; i++)
						{
							MyDataRow = ExpireShowDataSet.Tables["Expire"].NewRow();
							MyDataRow["Item"] = System.Convert.ToInt32(rows[i]["Item"]);	 
							MyDataRow["PN"] = System.Convert.ToInt32(rows[i]["PN"]);	
							MyDataRow["Expire"] = System.Convert.ToDateTime(rows[i]["Expire"]);	
							MyDataRow["LotNumber"] = System.Convert.ToString(rows[i]["LotNumber"]).TrimEnd();	
							MyDataRow["Number"] = System.Convert.ToDecimal(rows[i]["Number"]);
							ExpireShowDataSet.Tables["Expire"].Rows.Add(MyDataRow); 
						}
						
						dtGExpire.AutoSizeColumns();  
  
                        // In expiry mode the serial add and delete buttons serve for expiry lots,
                        // because their click handlers branch on the same feature flags.
                        btAddSerial.Enabled = true; 
                        btDeleteSerial.Enabled = true; 
						lbMaxSerial.Text = "Max " + dMaxExpire.ToString(myClass.GetDecimalPlacesFormatString()) ;
						// Shows the summed Number of this line's expiry rows. For example, a limit
						// of 36 with lots of 10 and 20 shows "Max 36" and 30.
						lbNumberItems3.Text = GetNumExpireInRowFromProductDataSet(iItem).ToString(myClass.GetDecimalPlacesFormatString());	 
					}
					else if( System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value) == 1 )
					{
						lbMaxSerial.Text = "Max 0 รายการ";
						lbNumberItems3.Text = "0 รายการ";
						lbProductName.Text = "";
					}
					else
					{
						lbMaxSerial.Text = "Max 0 รายการ";
						lbNumberItems3.Text = "0 รายการ";
						lbProductName.Text = "";
						btAddSerial.Enabled = false;
						btDeleteSerial.Enabled = false;	 
						btAddSerialSelect.Enabled = false; 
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
		/// Returns Number × NumSPerLUnit of the first product row with this Item, rounded by the
		/// decimal-places format, or 0 when no row matches. For example, 2.5 × 4 = 10.
		/// </summary>
		public Decimal GetMaxExpireInRowFromProductDataSet(Int64 ItemIn)
		{
			DataRow[] rows=null;  
			Decimal dNumber=0;
			Decimal dNumSPerLUnit=0;
			Decimal dAllNumSUnit=0;
			Decimal dMaxExpire=0;
    
			rows = ProductDataSet.Tables["Product"].Select("Item = " + ItemIn.ToString());

			dMaxExpire=0;
			if(rows.Length>0)
			{   
				dNumber = System.Convert.ToDecimal(rows[0]["Number"]);
				dNumSPerLUnit = System.Convert.ToDecimal(rows[0]["NumSPerLUnit"]);
				dAllNumSUnit = dNumber * dNumSPerLUnit;   
				dAllNumSUnit = System.Convert.ToDecimal(dAllNumSUnit.ToString(myClass.GetDecimalPlacesFormatString()));  
				dMaxExpire = dAllNumSUnit;
			}	 
			return dMaxExpire ;
		}
	
		/// <summary>
		/// Returns the total Number of all expiry rows for this Item, or 0 when there are none.
		/// </summary>
		public Decimal GetNumExpireInRowFromProductDataSet(Int64 ItemIn)
		{
			Decimal dNumSumExpire=0;
			DataRow[] rows=null;   
			rows = ExpireDataSet.Tables["Expire"].Select("Item = " + ItemIn.ToString());
			for(int i=0; i<rows.Length; i++)
			{   
				dNumSumExpire = dNumSumExpire + System.Convert.ToDecimal(rows[i]["Number"]);
			}	 
			return dNumSumExpire ;
		}  

		/// <summary>
		/// When serial tracking is on it wins over expiry. In both cases a non-empty lbProductName
		/// stands for one selected Type 0 line.
		/// </summary>
		private void btAddSerial_Click(object sender, System.EventArgs e)
		{
			if(myClass.bCanUseSerial)
			{
				if(lbProductName.Text!="")
				{  
					fCNSupplierAddSN fCNSupplierAddSNDialog = new fCNSupplierAddSN();
					fCNSupplierAddSNDialog.fPCNSupplier = this;   
					fCNSupplierAddSNDialog.lbProductName.Text = lbProductName.Text;
					fCNSupplierAddSNDialog.lLoginONumber = lLoginONumber;	
					fCNSupplierAddSNDialog.myClass = myClass;	
					fCNSupplierAddSNDialog.m_lReferType = m_lReferType; 
					fCNSupplierAddSNDialog.ShowDialog();	 
				}
				else  
				{
					
					MessageBox.Show("กรุณาเลือก สินค้าในรายการ ที่ต้องการเพิ่ม Serial Number ก่อนปุ่ม (เพิ่ม Serial)"
						,"Guide message",MessageBoxButtons.OK,MessageBoxIcon.Warning);

					if(dtGProduct.RowCount>0)
					{ 
						dtGProduct.Focus();	 
					}	 
				}

			}
			else if(myClass.bCanUseProductExpire)
			{ 
				if(lbProductName.Text!="")
				{  
					long lPN=0;
					Decimal dRemainExpire=0;
					fCNSupplierAddExpire fCNSupplierAddExpireDialog = new fCNSupplierAddExpire();
					// The value passed as the line key is the selected row's Item cell.
					lPN=System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value); 
					Decimal dSumNumSUnit = GetMaxExpireInRowFromProductDataSet(lPN);

					fCNSupplierAddExpireDialog.fPCNSupplier = this;   
					fCNSupplierAddExpireDialog.lbProductName.Text = lbProductName.Text;	 
					fCNSupplierAddExpireDialog.myClass = myClass;	
					fCNSupplierAddExpireDialog.lLoginONumber = lLoginONumber;	 
					 
					// The dialog receives the same data set objects this form uses, so rows it
					// adds appear in the data sets this form reads.
					fCNSupplierAddExpireDialog.ProductDataSet = ProductDataSet;
					fCNSupplierAddExpireDialog.ExpireDataSet = ExpireDataSet;  
					fCNSupplierAddExpireDialog.ExpireShowDataSet = ExpireShowDataSet;  
					fCNSupplierAddExpireDialog.m_dMaxExpire = dSumNumSUnit;
					fCNSupplierAddExpireDialog.m_lReferType = m_lReferType;

					// The dialog opens only while quantity remains. For example, with a limit of
					// 10 and 10 already entered, the remainder is 0 and the warning shows instead.
					dRemainExpire = dSumNumSUnit - GetNumExpireInRowFromProductDataSet(lPN);
					if(dRemainExpire>0)
					{
						fCNSupplierAddExpireDialog.ShowDialog();	 
					}
					else
					{
						MessageBox.Show("ไม่สามารถเพิ่มรายการ Expire ได้" 
							+ "\n" + "เนื่องจาก ป้อนรายการ Expire ครบตามจำนวนสินค้าในบรรทัดนี้แล้ว!"
							,"Guide message",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					}
				}
				else  
				{					
					MessageBox.Show("กรุณาเลือก สินค้าในรายการ ที่ต้องการเพิ่ม Expire ก่อนปุ่ม (เพิ่ม Expire)"
						,"Guide message",MessageBoxButtons.OK,MessageBoxIcon.Warning);

					if(dtGProduct.RowCount>0)
					{ 
						dtGProduct.Focus();	 
					}	 
				}
			}
		}

		private void btDeleteSerial_Click(object sender, System.EventArgs e)
		{
			if(myClass.bCanUseSerial)
			{
				// The check is on the grid's row count, not on the selection. Nothing is deleted
				// if rows exist but none are selected.
				if(dtGSN.RowCount>0)
				{
					long lPN=0;
					string strSN="";
					DataRow[] rows=null;

					for(int i2=0; i2<dtGSN.SelectedItems.Count; i2++)
					{   
						lPN = System.Convert.ToInt32(dtGSN.GetRow(dtGSN.SelectedItems[i2].Position).Cells["PN"].Value);
						strSN = System.Convert.ToString(dtGSN.GetRow(dtGSN.SelectedItems[i2].Position).Cells["SN"].Value).TrimEnd();

						// Each selected serial is removed by PN and SN. Single quotes are doubled
						// so the SN works inside the Select filter string.
						rows=CNSNDataSet.Tables["CNSN"].Select("PN = " + lPN.ToString() + " AND SN = '" + strSN.Replace("'", "''") + "'");

						for(int i=0;i<rows.Length;i++)
						{
							rows[i].Delete();
						}
						CNSNDataSet.Tables["CNSN"].AcceptChanges();
					}
				
					// The show table is rebuilt from CNSNDataSet rather than edited directly.
					ShowSerialNumber();	
					lbNumberItems3.Text = dtGSN.RowCount.ToString()  + " รายการ";
				}
				else
				{
					MessageBox.Show("กรุณาเลือกรายการ Serial Number ที่ต้องการลบ ก่อนปุ่ม (ลบ Serial)"
						,"Guide message",MessageBoxButtons.OK,MessageBoxIcon.Warning);		
				} 
			}
			else if(myClass.bCanUseProductExpire)
			{
				if(dtGExpire.RowCount>0)
				{  
					DataRow[] rows=null; 
					long lPN=0;
					DateTime[] dtExpire = new DateTime[dtGExpire.SelectedItems.Count];
					string[] strLotNumber = new string[dtGExpire.SelectedItems.Count];  
					// The Item is read from the first selected row. The expiry grid holds only one
					// line's lots, so it applies to all selected rows.
					lPN = System.Convert.ToInt32(dtGExpire.GetRow(dtGExpire.SelectedItems[0].Position).Cells["Item"].Value);

					// Expiry date and lot number are captured before any delete, because deleting
					// from the show table changes grid positions.
					for(int i2=0; i2<dtGExpire.SelectedItems.Count; i2++)
					{   
						dtExpire[i2] = System.Convert.ToDateTime(dtGExpire.GetRow(dtGExpire.SelectedItems[i2].Position).Cells["Expire"].Value);
						strLotNumber[i2] = System.Convert.ToString(dtGExpire.GetRow(dtGExpire.SelectedItems[i2].Position).Cells["LotNumber"].Value).TrimEnd();
					}  

					// Every row matching both date and lot is removed from the source table and
					// from the show table. Rows that share the same pair are all removed together.
					for(int i2=0; i2<dtExpire.Length; i2++)
					{  
						rows=ExpireDataSet.Tables["Expire"].Select("Item = " + lPN.ToString() );
			
						for(int i3=0;i3<rows.Length;i3++)
						{
							if(dtExpire[i2] == System.Convert.ToDateTime(rows[i3]["Expire"]))
							{	
								if(strLotNumber[i2] == System.Convert.ToString(rows[i3]["LotNumber"]).TrimEnd())
								{
									rows[i3].Delete();
								}
							}
						}
						ExpireDataSet.Tables["Expire"].AcceptChanges();
						
						rows=ExpireShowDataSet.Tables["Expire"].Select("Item = " + lPN.ToString() );
			
						for(int i3=0;i3<rows.Length;i3++)
						{
							if(dtExpire[i2] == System.Convert.ToDateTime(rows[i3]["Expire"]))
							{	
								if(strLotNumber[i2] == System.Convert.ToString(rows[i3]["LotNumber"]).TrimEnd())
								{
									rows[i3].Delete();
								}
							}
						}
						ExpireShowDataSet.Tables["Expire"].AcceptChanges();
					}   

					// Only the entered total is refreshed here, because the show table was already
					// edited directly.
					lbNumberItems3.Text = GetNumExpireInRowFromProductDataSet(lPN).ToString(myClass.GetDecimalPlacesFormatString()) ;
				}
				else
				{
					MessageBox.Show("กรุณาเลือกรายการ Expire ที่ต้องการลบ ก่อนปุ่ม (ลบ Expire)"
						,"Guide message",MessageBoxButtons.OK,MessageBoxIcon.Warning);		
				} 
			}
		}   

		private void btAddSerialSelect_Click(object sender, System.EventArgs e)
		{ 
			if(lbProductName.Text!="")
			{  
				// Mode 0 picks serials from the buy document, passing its ID, document and bill
				// numbers and the product's identifiers. The other mode picks from stock through
				// the stock-serial dialog in mode 9.
				if(m_lReferType==0)
				{
					fCNSupplierAddSelectSN fCNSupplierAddSelectSNDialog = new fCNSupplierAddSelectSN(); 
					fCNSupplierAddSelectSNDialog.fPCNSupplier = this; 
					fCNSupplierAddSelectSNDialog.lbBuyID.Text = lBuyNumber.ToString();
					fCNSupplierAddSelectSNDialog.lbBuyDocNo.Text = tbBuyDocNo.Text;
					fCNSupplierAddSelectSNDialog.lbBuyBillNumber.Text = tbBuyBillNumber.Text;				
					fCNSupplierAddSelectSNDialog.lbPN.Text = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value).ToString();
					fCNSupplierAddSelectSNDialog.lbProductCode.Text = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["ProductCode"].Value).TrimEnd();
					fCNSupplierAddSelectSNDialog.lbBarcode.Text = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Barcode"].Value).TrimEnd();
					fCNSupplierAddSelectSNDialog.lbProductName.Text = lbProductName.Text;
					fCNSupplierAddSelectSNDialog.lLoginONumber = lLoginONumber;
					fCNSupplierAddSelectSNDialog.myClass = myClass;
					fCNSupplierAddSelectSNDialog.ShowDialog();
				}
				else  
				{
					fStockSerial fStockSerialDialog = new fStockSerial(); 
					Decimal dNumberNS = System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumStockNS"].Value);
					fStockSerialDialog.lbBranchName.Text = myClass.GetThisBranchName();
					fStockSerialDialog.lbPN.Text = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value).ToString();
					fStockSerialDialog.lbName.Text = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
					fStockSerialDialog.lbNumber.Text = System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					fStockSerialDialog.lbNumberNS.Text = dNumberNS.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					fStockSerialDialog.lbNumberS.Text = System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumStockS"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					// The PN is read back from the label just set, so it is the same integer taken
					// from the grid. All three unit labels show the product's small-unit name.
					fStockSerialDialog.lbSUnit1.Text = myClass.GetProductSUnitName(System.Convert.ToInt32(fStockSerialDialog.lbPN.Text));
					fStockSerialDialog.lbSUnit2.Text = fStockSerialDialog.lbSUnit1.Text;
					fStockSerialDialog.lbSUnit3.Text = fStockSerialDialog.lbSUnit1.Text;
					fStockSerialDialog.iMode = 9 ;   
					fStockSerialDialog.fPCNSupplier = this;   
					fStockSerialDialog.dtSearchDate = dpDate.Value;					
					fStockSerialDialog.lLoginONumber = lLoginONumber;		
					fStockSerialDialog.myClass = myClass;					
					fStockSerialDialog.ShowDialog();
				}
			}
			else
			{  				
				MessageBox.Show("กรุณาเลือก สินค้าในรายการ ที่ต้องการเพิ่ม Serial Number แบบเลือก" 
					+ "\n" + "ก่อนปุ่ม (เพิ่ม Serial แบบเลือก)"
					,"Guide message",MessageBoxButtons.OK,MessageBoxIcon.Warning);

				if(dtGProduct.RowCount>0)
				{ 
					dtGProduct.Focus();	 
				}	 
			}
		} 

		/// <summary>
		/// Delegates to btEditClick, so the edit action can also be started from outside this
		/// handler.
		/// </summary>
		private void btEdit_Click(object sender, System.EventArgs e)
		{ 
			btEditClick();
		}  
	}
}

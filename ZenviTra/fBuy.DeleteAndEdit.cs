/*
 * Handles the delete, edit and add actions for the purchase form's grids: product lines, set
 * components, serial numbers and expiry entries. It also checks input in the VAT percentage box.
 * Each grid is backed by a shared DataSet table (BuyD, BuySN, Expire, Product, ProductSet), and
 * rows are linked across these tables by Item and, inside a set, by SItem. Deletes remove the
 * matching rows from every linked table and call AcceptChanges so the rows vanish at once, then
 * renumber the survivors so Item and SItem stay a gapless 1..n sequence. Add and edit actions open
 * modal child forms that receive this form and the same DataSet instances, and some handlers
 * refresh counts, totals or panels when the dialog returns.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace ZenviTra
{
	public partial class fBuy : System.Windows.Forms.Form
	{
		/// <summary>
		/// Serial mode takes precedence: when bCanUseSerial is set, the expiry branch is never
		/// reached, even if bCanUseProductExpire is also set.
		/// </summary>
		private void btDeleteSerial_Click(object sender, System.EventArgs e)
		{
			if(myClass.bCanUseSerial)
			{
				// The guard checks that the grid has rows, not that any are selected; with rows
				// but no selection the loop does nothing and the panel is only redrawn.
				if(dtGSN.RowCount > 0)
				{
					long iPN = 0;
					string sSN = "";

					DataRow[] rowArray = null;

					for(int i=0; i<dtGSN.SelectedItems.Count; ++i)
					{
						iPN = Convert.ToInt32(dtGSN.GetRow(dtGSN.SelectedItems[i].Position).Cells["PN"].Value);
						sSN = Convert.ToString(dtGSN.GetRow(dtGSN.SelectedItems[i].Position).Cells["SN"].Value).TrimEnd();

						// Each selected serial is matched on PN and trimmed SN. Single quotes in
						// SN are doubled so the value stays a valid literal inside the
						// DataTable.Select filter; for example, SN A'1 becomes 'A''1'.
						rowArray  = BuySNDataSet.Tables["BuySN"].Select("PN = " + iPN.ToString() + " AND SN = '" + sSN.Replace("'", "''") + "'");
						for(int j=0; j<rowArray.Length; ++j)
						{
							rowArray[j].Delete();
						}
						// Calling AcceptChanges right after Delete removes the rows from the table
						// instead of leaving them in the Deleted state, so later Select calls and
						// the redrawn grid no longer see them.
						BuySNDataSet.Tables["BuySN"].AcceptChanges();
					}

					// The redraw mode depends on whether a set name is shown: mode 1 when
					// lbSetName is empty, mode 2 otherwise. The count label is then read from the
					// redrawn grid.
					if(lbSetName.Text == "")
					{
						ShowSerialNumber(1);  
					}
					else
					{
						ShowSerialNumber(2);  
					}

					lbNumberItems3.Text = dtGSN.RowCount.ToString()+" รายการ";
				}
				else
				{
					MessageBox.Show("กรุณาเลือกรายการ Serial Number ที่ต้องการลบ ก่อนปุ่ม (ลบ Serial)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);                
				}
			}
			else if(myClass.bCanUseProductExpire)
			{
				if(dtGExpire.SelectedItems.Count > 0)
				{
					DataRow[] rowArray  = null;
                
					long iItem  = 0;
					long iSItem = 0;
					DateTime[] dtExpireArray    = new DateTime[dtGExpire.SelectedItems.Count];
					string[] sLotNumberArray    = new string[dtGExpire.SelectedItems.Count];

					// Item and SItem come from the first selected expiry row only and are used as
					// the filter for every selected row, so all selected rows are treated as
					// belonging to that one product line.
					iItem  = Convert.ToInt32(dtGExpire.GetRow(dtGExpire.SelectedItems[0].Position).Cells["Item"].Value);
					iSItem = Convert.ToInt32(dtGExpire.GetRow(dtGExpire.SelectedItems[0].Position).Cells["SItem"].Value);
					// Expire date and lot number are copied into arrays first, so the deletion
					// loop below reads only these arrays and never the grid.
					for(int i=0; i<dtGExpire.SelectedItems.Count; ++i)
					{
						dtExpireArray[i]      = Convert.ToDateTime(dtGExpire.GetRow(dtGExpire.SelectedItems[i].Position).Cells["Expire"].Value);
						sLotNumberArray[i]    = Convert.ToString(dtGExpire.GetRow(dtGExpire.SelectedItems[i].Position).Cells["LotNumber"].Value).TrimEnd();
					}

					for(int k=0; k<dtExpireArray.Length; ++k)
					{
						// A row is deleted only when both its date and its trimmed lot number
						// match a selected entry, so two lots with the same expiry date are told
						// apart by LotNumber. The same match is applied to ExpireDataSet and to
						// ExpireShowDataSet so both copies stay in step.
						rowArray  = ExpireDataSet.Tables["Expire"].Select("Item = " + iItem.ToString() + " AND SItem = " + iSItem.ToString());
						for(int j=0; j<rowArray.Length; ++j)
						{
							if(dtExpireArray[k] == Convert.ToDateTime(rowArray[j]["Expire"]))
							{
								if(sLotNumberArray[k] == Convert.ToString(rowArray[j]["LotNumber"]).TrimEnd())
								{
									rowArray[j].Delete();
								}
							}
						}
						ExpireDataSet.Tables["Expire"].AcceptChanges();

						rowArray  = ExpireShowDataSet.Tables["Expire"].Select("Item = " + iItem.ToString() + " AND SItem = " + iSItem.ToString());
						for(int j=0; j<rowArray.Length; ++j)
						{
							if(dtExpireArray[k] == Convert.ToDateTime(rowArray[j]["Expire"]))
							{
								if(sLotNumberArray[k] == Convert.ToString(rowArray[j]["LotNumber"]).TrimEnd())
								{
									rowArray[j].Delete();
								}
							}
						}
						ExpireShowDataSet.Tables["Expire"].AcceptChanges();
					}

					// The count label shows the expiry quantity for the line from
					// GetNumExpireInRowFromBuyDDataSet, formatted with the configured decimal
					// places, rather than a row count.
					lbNumberItems3.Text = GetNumExpireInRowFromBuyDDataSet(iItem,iSItem).ToString(myClass.GetDecimalPlacesFormatString());
				}
				else
				{
					MessageBox.Show("กรุณาเลือกรายการ Expire ที่ต้องการลบ ก่อนปุ่ม (ลบ Expire)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);                
				}
			}
		}

		private void btAddSerialGroup_Click(object sender, System.EventArgs e)
		{
			// A product must be chosen (non-empty lbProductName) before the serial-range dialog
			// opens. The dialog receives this form and the same BuySNDataSet instance to work on.
			if(lbProductName.Text != "")
			{
				fBuyAddSNGroup fPS     = new fBuyAddSNGroup();
				fPS.fPBuy              = this;
				fPS.lbProductName.Text = lbProductName.Text;
				fPS.myClass            = myClass;
				fPS.lLoginONumber      = lLoginONumber;
				fPS.BuySNDataSet       = BuySNDataSet;
				fPS.ShowDialog();
			}
			else
			{
				MessageBox.Show("กรุณาเลือก สินค้าที่ต้องการเพิ่ม Serial Number ก่อนปุ่ม (เพิ่มช่วง Serial)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);                
			}
		}

		/// <summary>
		/// Rebuilds the set-component panel from BuyD for the single selected product line, and
		/// enables the set editing controls only when that line has Type 1.
		/// </summary>
		private void ShowProductSet()
		{
			// m_bDodtGProductSetSelectionChanged is false only while the rows are cleared and is
			// set back to true straight afterwards.
			m_bDodtGProductSetSelectionChanged = false;
			ProductSetDataSet.Tables["ProductSet"].Rows.Clear();
			m_bDodtGProductSetSelectionChanged = true;
			lbNumberItems2.Text = "0 รายการ";
			// With no selected line, or more than one, the panel stays empty and the set controls
			// are disabled.
			if(dtGProduct.SelectedItems.Count == 1)
			{
				DataRow[] drBuyD       = null;
				DataRow drProductSet   = null;
				if(Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value) == 1)
				{
					// Components are the BuyD rows that share the line's Item and have a nonzero
					// PN, ordered by SItem. Rows with PN 0, which btEditClick labels as a set, are
					// excluded.
					drBuyD = BuyDDataSet.Tables["BuyD"].Select("Item=" + Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value).ToString() +" AND PN <> 0","SItem ASC");
					for(int i=0; i<drBuyD.Length; i++)
					{
						// Each component is copied field by field into a new ProductSet row, with
						// text columns trimmed.
						drProductSet                        = ProductSetDataSet.Tables["ProductSet"].NewRow();
						drProductSet["SItem"]               = Convert.ToInt32(drBuyD[i]["SItem"]);
						drProductSet["PN"]                  = Convert.ToInt32(drBuyD[i]["PN"]);
						drProductSet["ProductCode"]         = Convert.ToString(drBuyD[i]["ProductCode"]).TrimEnd();
						drProductSet["Barcode"]             = Convert.ToString(drBuyD[i]["Barcode"]).TrimEnd();
						drProductSet["Name"]                = Convert.ToString(drBuyD[i]["Name"]).TrimEnd();
						drProductSet["ProductColorName"]    = Convert.ToString(drBuyD[i]["ProductColorName"]).TrimEnd();
						drProductSet["ProductSizeName"]     = Convert.ToString(drBuyD[i]["ProductSizeName"]).TrimEnd();
						drProductSet["Number"]              = Convert.ToDecimal(drBuyD[i]["Number"]);
						drProductSet["LUnit"]               = Convert.ToString(drBuyD[i]["LUnit"]).TrimEnd();
						drProductSet["SellPrice"]           = Convert.ToDecimal(drBuyD[i]["SellPrice"]);
						drProductSet["AllowDecimal"]        = Convert.ToBoolean(drBuyD[i]["AllowDecimal"]);
						ProductSetDataSet.Tables["ProductSet"].Rows.Add(drProductSet);

						dtGProductSet.AutoSizeColumns();
					}
					lbNumberItems2.Text = dtGProductSet.RowCount.ToString()+" รายการ";

					tbAutoInputSet.Enabled   = true;
					tbNumberSet.Enabled      = true;
					btAddSet.Enabled         = true;
					btAddSetProductCode.Enabled    = true;
					btEditSet.Enabled        = true;
					btDeleteSet.Enabled      = true;
				}
				else
				{
					tbAutoInputSet.Enabled   = false;
					tbNumberSet.Enabled      = false;
					btAddSet.Enabled         = false;
					btAddSetProductCode.Enabled    = false;
					btEditSet.Enabled        = false;
					btDeleteSet.Enabled      = false;
				}
			}
			else
			{
				lbNumberItems2.Text = "0 รายการ";
				tbAutoInputSet.Enabled   = false;
				tbNumberSet.Enabled      = false;
				btAddSet.Enabled         = false;
				btEditSet.Enabled        = false;
				btDeleteSet.Enabled      = false;
			}
		}

		private void btAddProductSet_Click(object sender, System.EventArgs e)
		{
			// Opens fProductSet in mode 1 with the shared BuyDDataSet. Afterwards, focus returns
			// to the product grid only when it has rows.
			fProductSet fPS        = new fProductSet();
			fPS.fPBuy              = this;
			fPS.iMode              = 1;
			fPS.WindowState        = FormWindowState.Normal;
			fPS.myClass            = myClass;
			fPS.lLoginONumber      = lLoginONumber;
			fPS.BuyDDataSet        = BuyDDataSet;
			fPS.ShowDialog();

			if(dtGProduct.RowCount > 0)
			{
				dtGProduct.Focus();
			}
		}
      
		private void btDelete_Click(object sender, System.EventArgs e)
		{
			bool bDelete = true;
			if(dtGProduct.SelectedItems.Count > 0)
			{
				// A second confirmation is asked when the first selected line is a set (Type 1),
				// because deleting by Item also removes every component row sharing that Item.
				// Answering No to either prompt leaves everything unchanged.
				if(MessageBox.Show("คุณต้องการลบรายการ สินค้า ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					if(Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[0].Position).Cells["Type"].Value) == 1)
					{
						if(MessageBox.Show("***** คุณกำลังลบรายการ สินค้าชุด จะทำให้รายการสินค้าที่อยู่ในชุดหายไปด้วย *****\n\nคุณต้องการลบรายการสินค้าชุด ใช่หรือไม่ ?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
						{
							bDelete = false;
						}
					}

					if(bDelete)
					{
						// Item numbers are gathered before deleting, because DeleteRowByItemArray
						// renumbers the remaining lines.
						int[] iItemArray = new int[dtGProduct.SelectedItems.Count];
						for(int i=0; i<dtGProduct.SelectedItems.Count; ++i)
						{
							iItemArray[i] = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Item"].Value);                     
						}
						DeleteRowByItemArray(iItemArray);

						lbNumberItems.Text = dtGProduct.RowCount.ToString()+" รายการ";

						// Totals are recalculated only after the rows are gone.
						CalculateSumMoney();

						lbLastInputItem.Text = "ลบรายการสินค้า.";
					}
				}
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการ สินค้า ที่ต้องการลบ ก่อนกดปุ่ม Delete", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);                
			}
		}

		private void DeleteRowByItemArray(int[] ItemArray)
		{
			int iItemOld  = 0;
			int iItemNew  = 0;
			DataRow[] rowArray = null;

			for(int i=0; i<ItemArray.Length; ++i)
			{
				// Each Select is followed by AcceptChanges, so deleted rows leave the table
				// immediately; a repeated Item in the array finds nothing the second time.
				rowArray  = BuyDDataSet.Tables["BuyD"].Select("Item = "+ItemArray[i].ToString());
				for(int j=0; j<rowArray.Length; ++j)
				{
					rowArray[j].Delete();
				}
				BuyDDataSet.Tables["BuyD"].AcceptChanges();
			}

			for(int i=0; i<ItemArray.Length; ++i)
			{
				rowArray  = BuySNDataSet.Tables["BuySN"].Select("Item = "+ItemArray[i].ToString());
				for(int j=0; j<rowArray.Length; ++j)
				{
					rowArray[j].Delete();
				}
				BuySNDataSet.Tables["BuySN"].AcceptChanges();
			}

			for(int i=0; i<ItemArray.Length; ++i)
			{
				rowArray  = ExpireDataSet.Tables["Expire"].Select("Item = "+ItemArray[i].ToString());
				for(int j=0; j<rowArray.Length; ++j)
				{
					rowArray[j].Delete();
				}
				ExpireDataSet.Tables["Expire"].AcceptChanges();
			}

			for(int i=0; i<ItemArray.Length; ++i)
			{
				rowArray  = ProductDataSet.Tables["Product"].Select("Item = "+ItemArray[i].ToString());
				for(int j=0; j<rowArray.Length; ++j)
				{
					rowArray[j].Delete();
				}
				ProductDataSet.Tables["Product"].AcceptChanges();
			}

			for(int i=0; i<dtGProduct.RowCount; ++i)
			{
				iItemOld = Convert.ToInt32(dtGProduct.GetRow(i).Cells["Item"].Value);
				// A line whose Item already equals position+1 is skipped. When the grid lists
				// Items in ascending order, each new number is lower than the old one and higher
				// than those already assigned, so a rename never collides with a line still
				// waiting to be processed.
				if(i+1 != iItemOld)
				{
					iItemNew = i + 1;

					rowArray = BuyDDataSet.Tables["BuyD"].Select("Item="+iItemOld.ToString());
					for(int j=0; j<rowArray.Length; ++j)
					{
						rowArray[j]["Item"] = iItemNew;
					}
					rowArray = BuySNDataSet.Tables["BuySN"].Select("Item="+iItemOld.ToString());
					for(int j=0; j<rowArray.Length; ++j)
					{
						rowArray[j]["Item"] = iItemNew;
					}
					rowArray = ExpireDataSet.Tables["Expire"].Select("Item="+iItemOld.ToString());
					for(int j=0; j<rowArray.Length; ++j)
					{
						rowArray[j]["Item"] = iItemNew;
					}
					// The Product row is addressed through the grid row's RowIndex rather than by
					// a Select on Item. These updates are not followed by AcceptChanges, so the
					// changed rows stay in the Modified state.
					ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(i).RowIndex]["Item"] = iItemNew;
				}
			}
		}

		private void btAddSet_Click(object sender, System.EventArgs e)
		{
			// Opens fProduct in mode 3 with the shared BuyDDataSet. Afterwards, focus moves to the
			// component grid when it has rows.
			fProduct fP        = new fProduct();
			fP.fPBuy           = this;
			fP.iMode           = 3;
			fP.WindowState     = FormWindowState.Normal;
			fP.myClass         = myClass;
			fP.lLoginONumber   = lLoginONumber;
			fP.BuyDDataSet     = BuyDDataSet;
			fP.ShowDialog();

			if(dtGProductSet.RowCount > 0)
			{
				dtGProductSet.Focus();
			}
		}

		private void btDeleteSet_Click(object sender, System.EventArgs e)
		{
			// Removes the selected components of the current set line and renumbers the remaining
			// components.
			if(dtGProductSet.SelectedItems.Count > 0)
			{
				if(MessageBox.Show("คุณต้องการลบรายการ สินค้าในสินค้าชุด ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{   
					DataRow[] rowArray = null;

					int iItem   = 0;
					int iSItemO = 0;
					int iSItemN = 0;
					int[] iSItemArray = new int[dtGProductSet.SelectedItems.Count];
                    
					// The set's Item comes from the product grid's current row, the same row
					// ShowProductSet built this component panel from.
					iItem = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
					for(int i=0; i<dtGProductSet.SelectedItems.Count; ++i)
					{
						iSItemArray[i] = Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.SelectedItems[i].Position).Cells["SItem"].Value);
					}
                    
					// BuyD, BuySN and Expire rows are matched on both Item and SItem, because
					// SItem numbering restarts at 1 inside every set. ProductSet is matched on
					// SItem alone, since it holds only the current set's components.
					for(int i=0; i<iSItemArray.Length; ++i)
					{
						rowArray = BuyDDataSet.Tables["BuyD"].Select("Item = " + iItem.ToString() + " AND SItem = " + iSItemArray[i].ToString());
						for(int j=0; j<rowArray.Length; ++j)
						{
							rowArray[j].Delete();
						}
						BuyDDataSet.Tables["BuyD"].AcceptChanges();
					}

					for(int i=0; i<iSItemArray.Length; ++i)
					{
						rowArray  = BuySNDataSet.Tables["BuySN"].Select("Item = "+iItem.ToString()+" AND SItem = "+iSItemArray[i].ToString());
						for(int j=0; j<rowArray.Length; ++j)
						{
							rowArray[j].Delete();
						}
						BuySNDataSet.Tables["BuySN"].AcceptChanges();
					}

					for(int i=0; i<iSItemArray.Length; ++i)
					{
						rowArray  = ExpireDataSet.Tables["Expire"].Select("Item = "+iItem.ToString()+" AND SItem = "+iSItemArray[i].ToString());
						for(int j=0; j<rowArray.Length; ++j)
						{
							rowArray[j].Delete();
						}
						ExpireDataSet.Tables["Expire"].AcceptChanges();
					}

					for(int i=0; i<iSItemArray.Length; ++i)
					{
						rowArray  = ProductSetDataSet.Tables["ProductSet"].Select("SItem = "+iSItemArray[i].ToString());
						for(int j=0; j<rowArray.Length; ++j)
						{
							rowArray[j].Delete();
						}
						ProductSetDataSet.Tables["ProductSet"].AcceptChanges();
					}

					// Renumbers the remaining components to 1..n by grid position, updating SItem
					// in BuyD, BuySN, Expire and ProductSet. Example: components 1,2,3 with 1
					// deleted leave 2,3, which become 1 and 2.
					for(int i=0; i<dtGProductSet.RowCount; ++i)
					{
						iItem      = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
						iSItemO    = Convert.ToInt32(dtGProductSet.GetRow(i).Cells["SItem"].Value);

						if(i+1 != iSItemO)
						{
							iSItemN = i + 1;

							rowArray = BuyDDataSet.Tables["BuyD"].Select("Item="+iItem.ToString()+" AND SItem = "+iSItemO.ToString());
							for(int j=0; j<rowArray.Length; ++j)
							{
								rowArray[j]["SItem"] = iSItemN;
							}

							rowArray = BuySNDataSet.Tables["BuySN"].Select("Item="+iItem.ToString()+" AND SItem = "+iSItemO.ToString());
							for(int j=0; j<rowArray.Length; ++j)
							{
								rowArray[j]["SItem"] = iSItemN;
							}

							rowArray = ExpireDataSet.Tables["Expire"].Select("Item="+iItem.ToString()+" AND SItem = "+iSItemO.ToString());
							for(int j=0; j<rowArray.Length; ++j)
							{
								rowArray[j]["SItem"] = iSItemN;
							}

							// The ProductSet row is found through the grid row's RowIndex. As with
							// the product renumbering, this relies on the grid already reflecting
							// the deletions.
							ProductSetDataSet.Tables["ProductSet"].Rows[dtGProductSet.GetRow(i).RowIndex]["SItem"] = iSItemN;
						}
					}
					lbNumberItems2.Text = dtGProductSet.RowCount.ToString()+" รายการ";

					// The status label names the set whose components were removed.
					lbLastInputItem.Text = "ลบรายการสินค้าในสินค้าชุด -> " + Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
				}
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการ สินค้าในสินค้าชุด  ที่ต้องการลบ ก่อนกดปุ่ม Delete", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);                
			}
		}

		private void btAddNewProductSet_Click(object sender, System.EventArgs e)
		{
			// Opens fBuyAddNewSet with the shared BuyDDataSet. When the product grid has rows
			// afterwards, totals are recalculated and focus moves to that grid.
			fBuyAddNewSet fAddNSet        = new fBuyAddNewSet();
			fAddNSet.fPBuy                = this;
			fAddNSet.myClass              = myClass;
			fAddNSet.lLoginONumber        = lLoginONumber;
			fAddNSet.BuyDDataSet          = BuyDDataSet;
			fAddNSet.ShowDialog();

			if(dtGProduct.RowCount > 0)
			{
				CalculateSumMoney();
				dtGProduct.Focus();
			}
		}

		private void tbPercentVat_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			string sNewText;
			decimal dValue;
			// Key code 46 is the Delete key. The method first builds the text that would remain:
			// the selection removed, or else the one character after the caret, or the text
			// unchanged when the caret is at the end. If that text parses to more than 99.99, the
			// key is marked handled. Example: deleting the dot in 10.05 would give 1005.
			if(e.KeyValue == 46)
			{
				if(tbPercentVat.SelectionLength > 0)
				{
					sNewText = tbPercentVat.Text.Remove(tbPercentVat.SelectionStart, tbPercentVat.SelectionLength);
				}
				else if(tbPercentVat.SelectionStart < tbPercentVat.Text.Length)
				{
					sNewText = tbPercentVat.Text.Remove(tbPercentVat.SelectionStart, 1);
				}
				else
				{
					sNewText = tbPercentVat.Text;
				}

				if(sNewText != "")
				{
					if(decimal.TryParse(sNewText, out dValue) && dValue > 99.99m)
					{
						e.Handled = true;
					}
				}
			}
		}

		private void tbPercentVat_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// CheckPercent decides whether the typed character is accepted, given the current text
			// and selection; rejected characters are marked handled. Enter (character 13) moves
			// focus to tbDCPercent and selects its text, independently of that check.
			if(!myClass.CheckPercent(e.KeyChar, tbPercentVat.Text, tbPercentVat.SelectionStart, tbPercentVat.SelectionLength))
			{
				e.Handled = true;
			}

			if(e.KeyChar == 13)
			{
				tbDCPercent.Focus();
				tbDCPercent.SelectAll();
			}
		}

		private void tbPercentVat_Leave(object sender, System.EventArgs e)
		{
			tbPercentVatLeave();
		}

		/// <summary>
		/// Text that Convert.ToDecimal cannot read, including an empty box, falls back to 0. The
		/// box is then rewritten with the configured decimal places, so 7 shows as 7.00 when that
		/// format gives two decimals.
		/// </summary>
		private void tbPercentVatLeave()
		{
			decimal temp;
			try
			{
				temp = Convert.ToDecimal(tbPercentVat.Text);
			}
			catch
			{
				temp = 0.0m;
			}
			tbPercentVat.Text = temp.ToString(myClass.GetDecimalPlacesFormatString());
		}

		private void cbHaveTax_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			decimal dPerVat;
			dPerVat = 0.0m;
			// Index 1 restores the stored m_dPercentVat into the box; any other index, including
			// -1 when nothing is selected, writes 0.
			if(cbHaveTax.SelectedIndex == 1)
			{
				tbPercentVat.Text = m_dPercentVat.ToString(myClass.GetDecimalPlacesFormatString());
			}
			else
			{
				dPerVat = 0.0m;
				tbPercentVat.Text = dPerVat.ToString(myClass.GetDecimalPlacesFormatString());
			}
		}

		private void btEdit_Click(object sender, System.EventArgs e)
		{
			btEditClick();
		}

		/// <summary>
		/// Opens the line editor for exactly one selected product. The edited row fills panel 2,
		/// and the rows just before and after it, when they exist, fill panels 1 and 3 as context.
		/// </summary>
		private void btEditClick() 
		{
			if(dtGProduct.SelectedItems.Count == 1)
			{
				int iPosition = dtGProduct.Row;
				fBuyProductEdit fPE                   = new fBuyProductEdit();
				fPE.iPosition                         = iPosition;
				fPE.fParent                           = this;
				fPE.myClass                           = myClass;
				fPE.lLoginONumber                     = lLoginONumber;
				fPE.BuyDDataSet                       = BuyDDataSet;
				fPE.BuySNDataSet        	          = BuySNDataSet; 
				fPE.lMode			  				  = lMode;
				fPE.iBuyEnableDiscountCash			  = iBuyEnableDiscountCash;
				fPE.iCalculateAccurateSumPriceLine    = iCalculateAccurateSumPriceLine;
  
				fPE.lbItem2.Text                      = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value).ToString();
				fPE.lbPN2.Text                        = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value).ToString();
				// PN 0 is shown as a set label and PN -1 as a service label instead of the number;
				// the neighbour panels use the same mapping.
				if(fPE.lbPN2.Text == "0")
				{
					fPE.lbPN2.Text = "สินค้าชุด";
				}
				else if(fPE.lbPN2.Text == "-1")
				{
					fPE.lbPN2.Text = "บริการ";
				}
				fPE.tbProductName2.Text               = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
				fPE.lbProductColorName2.Text          = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["ProductColorName"].Value).TrimEnd();
				fPE.lbProductSizeName2.Text           = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["ProductSizeName"].Value).TrimEnd();
				fPE.tbNumber2.Text                    = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
				fPE.lbLUnit2.Text                     = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["LUnit"].Value).TrimEnd();
				fPE.tbPriceBD2.Text                   = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["PriceBD"].Value).ToString(myClass.GetDecimalPlacesFormatString());
				fPE.tbDiscountCash2.Text              = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["DiscountCash"].Value).ToString(myClass.GetDecimalPlacesFormatString());
				fPE.tbDiscountP2.Text                 = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["DiscountPString"].Value).TrimEnd();
				fPE.lbRealDiscountP2.Text             = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["DiscountP"].Value).ToString(myClass.GetDecimalPlacesFormatString());
				fPE.lbPrice2.Text                     = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatString());
				fPE.lbMoney2.Text                     = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                
				// Position 0 has no previous row and the last position has no next row, so those
				// panels are left as the form initialises them.
				if(iPosition > 0)
				{
					fPE.lbItem1.Text                  = Convert.ToInt32(dtGProduct.GetRow(iPosition-1).Cells["Item"].Value).ToString();
					fPE.lbPN1.Text                    = Convert.ToInt32(dtGProduct.GetRow(iPosition-1).Cells["PN"].Value).ToString();
					if(fPE.lbPN1.Text == "0")
					{
						fPE.lbPN1.Text = "สินค้าชุด";
					}
					else if(fPE.lbPN1.Text == "-1")
					{
						fPE.lbPN1.Text = "บริการ";
					}
					fPE.lbProductName1.Text           = Convert.ToString(dtGProduct.GetRow(iPosition-1).Cells["Name"].Value).TrimEnd();
					fPE.lbProductColorName1.Text      = Convert.ToString(dtGProduct.GetRow(iPosition-1).Cells["ProductColorName"].Value).TrimEnd();
					fPE.lbProductSizeName1.Text       = Convert.ToString(dtGProduct.GetRow(iPosition-1).Cells["ProductSizeName"].Value).TrimEnd();
					fPE.lbNumber1.Text                = Convert.ToDecimal(dtGProduct.GetRow(iPosition-1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					fPE.lbLUnit1.Text                 = Convert.ToString(dtGProduct.GetRow(iPosition-1).Cells["LUnit"].Value).TrimEnd();
					fPE.lbPriceBD1.Text               = Convert.ToDecimal(dtGProduct.GetRow(iPosition-1).Cells["PriceBD"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					fPE.lbDiscountCash1.Text          = Convert.ToDecimal(dtGProduct.GetRow(iPosition-1).Cells["DiscountCash"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					fPE.lbDiscountP1.Text             = Convert.ToString(dtGProduct.GetRow(iPosition-1).Cells["DiscountPString"].Value);
					fPE.lbRealDiscountP1.Text         = Convert.ToDecimal(dtGProduct.GetRow(iPosition-1).Cells["DiscountP"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					fPE.lbPrice1.Text                 = Convert.ToDecimal(dtGProduct.GetRow(iPosition-1).Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					fPE.lbMoney1.Text                 = Convert.ToDecimal(dtGProduct.GetRow(iPosition-1).Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatString());
				}

				if(iPosition < dtGProduct.RowCount-1)
				{
					fPE.lbItem3.Text                  = Convert.ToInt32(dtGProduct.GetRow(iPosition+1).Cells["Item"].Value).ToString();
					fPE.lbPN3.Text                    = Convert.ToInt32(dtGProduct.GetRow(iPosition+1).Cells["PN"].Value).ToString();
					if(fPE.lbPN3.Text == "0")
					{
						fPE.lbPN3.Text = "สินค้าชุด";
					}  
					else if(fPE.lbPN3.Text == "-1")
					{
						fPE.lbPN3.Text = "บริการ";
					}
					fPE.lbProductName3.Text           = Convert.ToString(dtGProduct.GetRow(iPosition+1).Cells["Name"].Value).TrimEnd();
					fPE.lbProductColorName3.Text      = Convert.ToString(dtGProduct.GetRow(iPosition+1).Cells["ProductColorName"].Value).TrimEnd();
					fPE.lbProductSizeName3.Text       = Convert.ToString(dtGProduct.GetRow(iPosition+1).Cells["ProductSizeName"].Value).TrimEnd();
					fPE.lbNumber3.Text                = Convert.ToDecimal(dtGProduct.GetRow(iPosition+1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					fPE.lbLUnit3.Text                 = Convert.ToString(dtGProduct.GetRow(iPosition+1).Cells["LUnit"].Value).TrimEnd();
					fPE.lbPriceBD3.Text               = Convert.ToDecimal(dtGProduct.GetRow(iPosition+1).Cells["PriceBD"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					fPE.lbDiscountCash3.Text          = Convert.ToDecimal(dtGProduct.GetRow(iPosition+1).Cells["DiscountCash"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					fPE.lbDiscountP3.Text             = Convert.ToString(dtGProduct.GetRow(iPosition+1).Cells["DiscountPString"].Value);
					fPE.lbRealDiscountP3.Text         = Convert.ToDecimal(dtGProduct.GetRow(iPosition+1).Cells["DiscountP"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					fPE.lbPrice3.Text                 = Convert.ToDecimal(dtGProduct.GetRow(iPosition+1).Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					fPE.lbMoney3.Text                 = Convert.ToDecimal(dtGProduct.GetRow(iPosition+1).Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatString());
				}
				fPE.ShowDialog();
				lbLastInputItem.Text = "แก้ไขรายการสินค้า.";
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการ สินค้าที่ต้องการแก้ไขจำนวนสินค้าเพียง 1 รายการ ก่อนกดปุ่ม Edit (แก้ไขสินค้า)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);                
			}

			// This refresh runs after both branches, so even a rejected selection redraws the
			// serial, expiry and set panels from the current row.
			if(dtGProduct.RowCount > 0)
			{
				dtGProduct.Focus();
			}
			ShowSerialNumber(1);
			ShowExpire(1);
			ShowProductSet();
		}

		private void btEditSet_Click(object sender, System.EventArgs e)
		{
			btEditSetClick();
		}
	}
}

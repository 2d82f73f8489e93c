/*
 * Lets the user mark the selected purchase documents as approved or not approved, and handles
 * input, formatting and copy events for the same form. The approval handler asks for the choice in
 * a dialog, then uses bCallOK to run three stages in order: open the connection, update every
 * selected Buy row inside one transaction, then commit and mirror the change into BuyDataSet. Once
 * a stage fails, the later stages are skipped and its message is shown instead. The other handlers
 * select a text box's contents on entry, filter typed characters, move focus when Enter is
 * pressed, colour grid cells, rebuild the brand list when the product group changes, and copy the
 * focused grid cell to the clipboard.
 */
using System;
using System.Drawing;
using System.Data;
using Janus.Windows.GridEX;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
	public partial class fBuyDetail : System.Windows.Forms.Form
	{

		#region คุณสมบัติ
		#endregion

		private void btApprove_Click(object sender, System.EventArgs e)
		{
			if (dtGBuy.SelectedItems.Count > 0) 
			{
				fApprove FormApprove = new fApprove();
				if (FormApprove.ShowDialog() == DialogResult.OK)
				{
					SqlConnection SqlConn = new SqlConnection(myClass.ConnectionString);
					SqlCommand SqlCmd = SqlConn.CreateCommand();
					SqlTransaction SqlTrans = null;
					bool Approve = false;
					// bCallOK starts true and is set false by the first stage that throws. Each
					// later stage checks it, so after a failure only the connection close and the
					// error message run.
					bool bCallOK = true;
					string ErrMsg = "";
					long BranchNumber = 0;
					long BuyNumber = 0;

					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

					// If rbApprove is checked, the rows get Approve = 1. Otherwise the update sets
					// Approve to NULL, not 0.
					if (FormApprove.rbApprove.Checked) 
					{
						Approve = true;
					}
				
					if (bCallOK) 
					{
						try 
						{
							SqlConn.Open(); 
						} 
						catch (Exception e2) 
						{
							bCallOK = false;
							ErrMsg = e2.Message;
						}
					}
				
					if (bCallOK) 
					{
						try 
						{
							// All the updates share one transaction. The commit further down runs
							// only if every selected row updated without throwing.
							SqlTrans =  SqlConn.BeginTransaction();
							SqlCmd.Transaction = SqlTrans;
							for (int i = dtGBuy.SelectedItems.Count - 1; i >= 0; i--)
							{
								// Convert.ToInt32 throws if a cell holds text that is not a
								// number. The catch below then turns that into ErrMsg.
								BranchNumber = Convert.ToInt32(dtGBuy.GetRow(dtGBuy.SelectedItems[i].Position).Cells["BranchNumber"].Value);
								BuyNumber = Convert.ToInt32(dtGBuy.GetRow(dtGBuy.SelectedItems[i].Position).Cells["BuyNumber"].Value);

								SqlCmd.CommandText = "UPDATE Buy SET ";
								if (Approve == true) 
								{
									SqlCmd.CommandText += "Approve = 1 ";
								}
								else 
								{
									SqlCmd.CommandText += "Approve = NULL ";
								}
								// Example: BranchNumber 2, BuyNumber 15, approving gives "UPDATE
								// Buy SET Approve = 1 WHERE  BranchNumber =  2 AND BuyNumber = 15
								// AND Status IS NULL". A document whose Status is set is left
								// unchanged.
								SqlCmd.CommandText += "WHERE  BranchNumber =  " + BranchNumber.ToString() + " AND BuyNumber = " + BuyNumber.ToString() + " AND Status IS NULL";
								SqlCmd.ExecuteNonQuery();
							}
						} 
						catch (Exception e1) 
						{
							bCallOK = false;
							ErrMsg = e1.Message;
						}
					}

					if (bCallOK) 
					{
						SqlTrans.Commit();
						SqlTrans = null;
						for (int i = dtGBuy.SelectedItems.Count - 1; i >= 0; i--)
						{
							// Applies the same Status IS NULL test locally so the grid shows what
							// the database now holds. The grid row's RowIndex is used as the
							// position in the Buy table.
							if (BuyDataSet.Tables["Buy"].Rows[dtGBuy.GetRow(dtGBuy.SelectedItems[i].Position).RowIndex].IsNull("Status")) 
							{
								BuyDataSet.Tables["Buy"].Rows[dtGBuy.GetRow(dtGBuy.SelectedItems[i].Position).RowIndex]["Approve"] = Approve;
							}
						}
						// AcceptChanges marks the Approve edits as unchanged, so the DataSet does
						// not hold them as pending modifications.
						BuyDataSet.Tables["Buy"].AcceptChanges();
					}

					// Runs on both the success and the failure path, so the connection is closed
					// either way.
					SqlConn.Close();
					this.Cursor = System.Windows.Forms.Cursors.Default;

					if (bCallOK)
					{
						if (Approve == true) 
						{
							MessageBox.Show("อนุมัติ เอกสารเสร็จเรียบร้อยแล้ว", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
						else 
						{
							MessageBox.Show("เปลี่ยนสถานะ Approve เอกสารให้เป็น ยังไม่อนุมัติ เสร็จเรียบร้อยแล้ว", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
					}
					else 
					{
						MessageBox.Show(ErrMsg, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
			}
			else 
			{
				MessageBox.Show("กรุณาเลือกรายการที่ต้องการ อนุมัติ ก่อนกดปุ่ม Approve", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void tbPODocNumber_Enter(object sender, System.EventArgs e)
		{
			tbPODocNumber.SelectAll();
		}

		private void tbPODocNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// When CheckNumber rejects a character, setting Handled keeps it out of the text box.
			if (myClass.CheckNumber(e.KeyChar) == false) 
			{
				e.Handled = true;
			}
			// Carriage return (0x0D) is tested on its own, so Enter moves focus to tbPOBillNumber
			// whether or not CheckNumber accepted it.
			if (e.KeyChar == '\x000d') 
			{
				tbPOBillNumber.Focus();
			}
		}

		private void tbPODocNumber_Leave(object sender, System.EventArgs e)
		{
			tbPODocNumberLeave();
		}
		/// <summary>
		/// An empty field becomes "0", and any other text is normalised through Int32, so "007"
		/// becomes "7". Text that does not parse as an Int32 becomes "0".
		/// </summary>
		private void tbPODocNumberLeave()
		{
			if (tbPODocNumber.Text == "") 
			{
				tbPODocNumber.Text = "0";
			}
			else 
				tbPODocNumber.Text = int.TryParse(tbPODocNumber.Text, out int iValue) ? iValue.ToString() : "0";
		}

		private void tbPOBillNumber_Enter(object sender, System.EventArgs e)
		{
			tbPOBillNumber.SelectAll();
		}

		private void tbPOBillNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (myClass.CheckString(e.KeyChar) == false) 
			{
				e.Handled = true;
			}
			if (e.KeyChar == '\x000d') 
			{
				tbComment.Focus();
			}
		}

		private void dtGProduct_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
			{
				long PN = 0;
				// The values 0 and -1 in PN are replaced by text labels. Any other number is
				// displayed as it is.
				PN = Convert.ToInt32(e.Row.Cells["PN"].Value);
				if (PN == 0)
				{
					e.Row.Cells["PN"].Text = "สินค้าชุด";
				} 
				else if (PN == -1)
				{
					e.Row.Cells["PN"].Text = "บริการ";
				}
				
				// A zero cash discount is drawn in myClass.ColorZeroFore. Any other value is set
				// back to black explicitly, so each row gets a colour that matches its own value.
				if (Convert.ToDecimal(e.Row.Cells["DiscountCash"].Value) == 0)
				{
					Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
					style.ForeColor =  myClass.ColorZeroFore;
					e.Row.Cells["DiscountCash"].FormatStyle = style;
				}
                else
				{
					Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
					style.ForeColor =  Color.Black;
					e.Row.Cells["DiscountCash"].FormatStyle = style;
				}

				// The test reads the DiscountP value but styles the DiscountPString cell, which is
				// the one on display.
				if (Convert.ToDecimal(e.Row.Cells["DiscountP"].Value) == 0)
				{
					Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
					style.ForeColor =  myClass.ColorZeroFore;
					e.Row.Cells["DiscountPString"].FormatStyle = style;
				}
                else
				{
					Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
					style.ForeColor =  Color.Black;
					e.Row.Cells["DiscountPString"].FormatStyle = style;
				}
			}

		}

		private void cbProductGroup_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// While m_bDocbProductGroupSelectedIndexChanged is false, a change of selection does
			// nothing.
			if (m_bDocbProductGroupSelectedIndexChanged) 
			{
				long ProductGroupID;
				long BrandID;
				DataRow drow;
				DataRow[] rows;

				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

				ProductGroupID = Convert.ToInt32(cbProductGroup.SelectedValue);
				// Keeps the current brand before the brand table is refilled, so it can be
				// restored afterwards.
				BrandID = Convert.ToInt32(cbBrand.SelectedValue);

				// On success, an entry with ID 0 and the text tBrandName is inserted at the top of
				// the refilled brand list.
				if (myClass.GetRelationsBrandAndProductGroup(ProductGroupID, BrandDataSet.Tables["Brand"]) == true) 
				{
					drow = BrandDataSet.Tables["Brand"].NewRow();
					drow["ID"] = 0;
					drow["Name"] = tBrandName;
					BrandDataSet.Tables["Brand"].Rows.InsertAt(drow,0);
					// If the old brand is still in the new group, it is selected again. Otherwise
					// the ID 0 entry is chosen; for example, brand 5 missing from the new group
					// gives 0.
					rows = BrandDataSet.Tables["Brand"].Select("ID = " + BrandID.ToString());
					if (rows.Length > 0)
					{
						cbBrand.SelectedValue = (int)BrandID;
					}
					else 
					{
						cbBrand.SelectedValue = 0;
					}
				}

				this.Cursor = System.Windows.Forms.Cursors.Default;
			}

		}

		private void tbServiceName_Enter(object sender, System.EventArgs e)
		{
			tbServiceName.SelectAll();
		}

		private void tbServiceName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (myClass.CheckString(e.KeyChar) == false) 
			{
				e.Handled = true;
			}
			if (e.KeyChar == '\x000d') 
			{
				// Enter moves to the first available condition in this order: branch combo
				// (switching tab), then start date, then buy number on the ConditionBuy1 tab.
				if (cbBranchName.Enabled == true)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbBranchName.Focus();
				}
				else if (dpStartDate.Enabled == true)
				{
					dpStartDate.Focus();
				}
				else 
				{
					tabControl1.SelectedTab = ConditionBuy1;
					tbBuyNumber.Focus();
				}
			}
		}

		private void ctCopyCell_Click(object sender, System.EventArgs e)
		{

			// Only the grid that has focus is copied from. If no grid is focused, nothing happens.
			if (dtGBuy.Focused) 
			{
				if (dtGBuy.RowCount > 0 && dtGBuy.CurrentColumn != null)
				{
					// The current cell's display text, with trailing spaces trimmed, goes into
					// tbCopy. It is then selected and copied, which puts it on the clipboard.
					tbCopy.Text = dtGBuy.GetRow(dtGBuy.Row).Cells[dtGBuy.CurrentColumn.DataMember].Text.TrimEnd();
					tbCopy.SelectAll();
					tbCopy.Copy();
				}
				else 
				{
					MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			else if (dtGProduct.Focused) 
			{
				if (dtGProduct.RowCount > 0 && dtGProduct.CurrentColumn != null)
				{
					tbCopy.Text = dtGProduct.GetRow(dtGProduct.Row).Cells[dtGProduct.CurrentColumn.DataMember].Text.TrimEnd();
					tbCopy.SelectAll();
					tbCopy.Copy();
				}
				else 
				{
					MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			else if (dtGProductSet.Focused) 
			{
				if (dtGProductSet.RowCount > 0 && dtGProductSet.CurrentColumn != null)
				{
					tbCopy.Text = dtGProductSet.GetRow(dtGProductSet.Row).Cells[dtGProductSet.CurrentColumn.DataMember].Text.TrimEnd();
					tbCopy.SelectAll();
					tbCopy.Copy();
				}
				else 
				{
					MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			else if (dtGSN.Focused) 
			{
				if (dtGSN.RowCount > 0 && dtGSN.CurrentColumn != null)
				{
					tbCopy.Text = dtGSN.GetRow(dtGSN.Row).Cells[dtGSN.CurrentColumn.DataMember].Text.TrimEnd();
					tbCopy.SelectAll();
					tbCopy.Copy();
				}
				else 
				{
					MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		private void tbBarcode_Enter(object sender, System.EventArgs e)
		{
			tbBarcode.SelectAll();
		}

		private void tbBarcode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (myClass.CheckString(e.KeyChar) == false) 
			{
				e.Handled = true;
			}
			// Enter moves focus to cbProductGroup, the next search field.
			if (e.KeyChar == '\x000d') 
			{
				cbProductGroup.Focus();
			}
		}
	}
}

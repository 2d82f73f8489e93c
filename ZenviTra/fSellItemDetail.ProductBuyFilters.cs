/*
 * Event handlers for a sales-item filter form. Each filter checkbox enables or disables its paired
 * input, and the Enter key (character 13) moves focus to the next enabled filter input in a fixed
 * order. When that input sits on another page of tabControl1, the handler switches tabs first.
 * Every chain that runs to its end lands on tbProductName on the ConditionProduct page. The three
 * buy checkboxes are kept in step through the shared m_bDoCheckedChanged flag, and the numeric buy
 * boxes are rewritten when focus leaves them. Changing the product group reloads the brand list,
 * and a context command copies the current grid cell to the clipboard.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
	/// <summary>
	/// Summary description for fSellItemDetail.
	/// </summary>
	public partial class fSellItemDetail : System.Windows.Forms.Form
	{
		/// <summary>
		/// Enter on the company checkbox goes to the company box when it is enabled. Otherwise it
		/// goes to the buy ID box on the buy page, and otherwise back to the product name box.
		/// Other keys are left to the checkbox.
		/// </summary>
		private void chbCompany_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				if (cbCompany.Enabled)
				{
					// The page is selected before Focus is called, because a control on a tab page
					// that is not showing cannot take focus.
					tabControl1.SelectedTab = ConditionBranch;
					cbCompany.Focus();
				}
				else
					if (tbBuyID.Enabled)
				{
					tabControl1.SelectedTab = ConditionBuy;
					tbBuyID.Focus();
				}
				else
				{
					tabControl1.SelectedTab = ConditionProduct;
					tbProductName.Focus();
				}
			}
		}

		/// <summary>
		/// Keeps cbCompany.Enabled equal to the checkbox state. The Enter chains test Enabled, so
		/// an unchecked filter is skipped by keyboard navigation.
		/// </summary>
		private void chbCompany_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chbCompany.Checked)
				cbCompany.Enabled = true;
			else
				cbCompany.Enabled = false;
		}

		/// <summary>
		/// Enter on the company box goes straight to the product name box, without trying the buy
		/// page first.
		/// </summary>
		private void cbCompany_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				tabControl1.SelectedTab = ConditionProduct;
				tbProductName.Focus();
			}
		}

		/// <summary>
		/// Pairs cbProductColor.Enabled with its checkbox, as for the company filter.
		/// </summary>
		private void chbProductColor_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chbProductColor.Checked)
				cbProductColor.Enabled = true;
			else
				cbProductColor.Enabled = false;
		}

		/// <summary>
		/// Tries a fixed order, and the first enabled control wins: color, size, sell number,
		/// document number, bill number, sell comment, customer name, customer code, officer,
		/// branch name, client number, company, buy ID. For example, with only tbCustomerCode
		/// enabled, Enter lands on it on the customer page.
		/// </summary>
		private void chbProductColor_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				// Color and size are focused without changing tabs, so they are on the page that
				// is already showing.
				if (cbProductColor.Enabled)
					cbProductColor.Focus();
				else
					if (cbProductSize.Enabled)
					cbProductSize.Focus();
				else
					if (tbSellNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbSellNumber.Focus();
				}
				else
					if (tbDocNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbDocNumber.Focus();
				}
				else
					if (tbBillNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbBillNumber.Focus();
				}
				else
					if (cbSellComment.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					cbSellComment.Focus();
				}
				else
					if (tbCustomerName.Enabled)
				{
					tabControl1.SelectedTab = ConditionCustomer;
					tbCustomerName.Focus();
				}
				else
					if (tbCustomerCode.Enabled)
				{
					tabControl1.SelectedTab = ConditionCustomer;
					tbCustomerCode.Focus();
				}
				else
					if (cbOfficer.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbOfficer.Focus();
				}
				else
					if (cbBranchName.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbBranchName.Focus();
				}
				else
					if (cbClientNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbClientNumber.Focus();
				}
				else
					if (cbCompany.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbCompany.Focus();
				}
				else
					if (tbBuyID.Enabled)
				{
					tabControl1.SelectedTab = ConditionBuy;
					tbBuyID.Focus();
				}
				else
				{
					tabControl1.SelectedTab = ConditionProduct;
					tbProductName.Focus();
				}
			}
		}

		/// <summary>
		/// Same chain as chbProductColor_KeyPress, starting one step later at the size box.
		/// </summary>
		private void cbProductColor_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				if (cbProductSize.Enabled)
					cbProductSize.Focus();
				else
					if (tbSellNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbSellNumber.Focus();
				}
				else
					if (tbDocNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbDocNumber.Focus();
				}
				else
					if (tbBillNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbBillNumber.Focus();
				}
				else
					if (cbSellComment.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					cbSellComment.Focus();
				}
				else
					if (tbCustomerName.Enabled)
				{
					tabControl1.SelectedTab = ConditionCustomer;
					tbCustomerName.Focus();
				}
				else
					if (tbCustomerCode.Enabled)
				{
					tabControl1.SelectedTab = ConditionCustomer;
					tbCustomerCode.Focus();
				}
				else
					if (cbOfficer.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbOfficer.Focus();
				}
				else
					if (cbBranchName.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbBranchName.Focus();
				}
				else
					if (cbClientNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbClientNumber.Focus();
				}
				else
					if (cbCompany.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbCompany.Focus();
				}
				else
					if (tbBuyID.Enabled)
				{
					tabControl1.SelectedTab = ConditionBuy;
					tbBuyID.Focus();
				}
				else
				{
					tabControl1.SelectedTab = ConditionProduct;
					tbProductName.Focus();
				}
			}
		}

		/// <summary>
		/// Pairs cbProductSize.Enabled with its checkbox.
		/// </summary>
		private void chbProductSize_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chbProductSize.Checked)
				cbProductSize.Enabled = true;
			else
				cbProductSize.Enabled = false;
		}

		/// <summary>
		/// Same chain as from the color box, starting at the size box.
		/// </summary>
		private void chbProductSize_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				if (cbProductSize.Enabled)
					cbProductSize.Focus();
				else
					if (tbSellNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbSellNumber.Focus();
				}
				else
					if (tbDocNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbDocNumber.Focus();
				}
				else
					if (tbBillNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbBillNumber.Focus();
				}
				else
					if (cbSellComment.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					cbSellComment.Focus();
				}
				else
					if (tbCustomerName.Enabled)
				{
					tabControl1.SelectedTab = ConditionCustomer;
					tbCustomerName.Focus();
				}
				else
					if (tbCustomerCode.Enabled)
				{
					tabControl1.SelectedTab = ConditionCustomer;
					tbCustomerCode.Focus();
				}
				else
					if (cbOfficer.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbOfficer.Focus();
				}
				else
					if (cbBranchName.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbBranchName.Focus();
				}
				else
					if (cbClientNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbClientNumber.Focus();
				}
				else
					if (cbCompany.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbCompany.Focus();
				}
				else
					if (tbBuyID.Enabled)
				{
					tabControl1.SelectedTab = ConditionBuy;
					tbBuyID.Focus();
				}
				else
				{
					tabControl1.SelectedTab = ConditionProduct;
					tbProductName.Focus();
				}
			}
		}

		/// <summary>
		/// Enter on the size box leaves the product inputs and starts the chain at the sell number
		/// box.
		/// </summary>
		private void cbProductSize_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				if (tbSellNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbSellNumber.Focus();
				}
				else
					if (tbDocNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbDocNumber.Focus();
				}
				else
					if (tbBillNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbBillNumber.Focus();
				}
				else
					if (cbSellComment.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					cbSellComment.Focus();
				}
				else
					if (tbCustomerName.Enabled)
				{
					tabControl1.SelectedTab = ConditionCustomer;
					tbCustomerName.Focus();
				}
				else
					if (tbCustomerCode.Enabled)
				{
					tabControl1.SelectedTab = ConditionCustomer;
					tbCustomerCode.Focus();
				}
				else
					if (cbOfficer.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbOfficer.Focus();
				}
				else
					if (cbBranchName.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbBranchName.Focus();
				}
				else
					if (cbClientNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbClientNumber.Focus();
				}
				else
					if (cbCompany.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbCompany.Focus();
				}
				else
					if (tbBuyID.Enabled)
				{
					tabControl1.SelectedTab = ConditionBuy;
					tbBuyID.Focus();
				}
				else
				{
					tabControl1.SelectedTab = ConditionProduct;
					tbProductName.Focus();
				}
			}
		}

		/// <summary>
		/// Enter on the product comment checkbox skips color and size and starts at the sell number
		/// box; no comment input is tested here.
		/// </summary>
		private void chbProductComment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				if (tbSellNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbSellNumber.Focus();
				}
				else
					if (tbDocNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbDocNumber.Focus();
				}
				else
					if (tbBillNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					tbBillNumber.Focus();
				}
				else
					if (cbSellComment.Enabled)
				{
					tabControl1.SelectedTab = ConditionSell;
					cbSellComment.Focus();
				}
				else
					if (tbCustomerName.Enabled)
				{
					tabControl1.SelectedTab = ConditionCustomer;
					tbCustomerName.Focus();
				}
				else
					if (tbCustomerCode.Enabled)
				{
					tabControl1.SelectedTab = ConditionCustomer;
					tbCustomerCode.Focus();
				}
				else
					if (cbOfficer.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbOfficer.Focus();
				}
				else
					if (cbBranchName.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbBranchName.Focus();
				}
				else
					if (cbClientNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbClientNumber.Focus();
				}
				else
					if (cbCompany.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbCompany.Focus();
				}
				else
					if (tbBuyID.Enabled)
				{
					tabControl1.SelectedTab = ConditionBuy;
					tbBuyID.Focus();
				}
				else
				{
					tabControl1.SelectedTab = ConditionProduct;
					tbProductName.Focus();
				}
			}
		}

		/// <summary>
		/// The three buy checkboxes act as one switch. Checking or clearing any of them sets the
		/// other two the same way and enables or disables all three buy text boxes together.
		/// </summary>
		private void cbBuyID_CheckedChanged(object sender, System.EventArgs e)
		{
			// Setting Checked on the other two boxes raises their CheckedChanged handlers at once.
			// Clearing the shared flag first makes those nested calls do nothing, so the handlers
			// do not call each other in a loop. For example, checking cbBuyDocNumber sets
			// cbBuyID.Checked, and cbBuyID's handler sees the flag false and returns.
			if (m_bDoCheckedChanged == true)
			{
				m_bDoCheckedChanged = false;

				if (cbBuyID.Checked)
				{
					cbBuyDocNumber.Checked = true;
					cbBuyBillNumber.Checked = true;

					tbBuyID.Enabled = true;
					tbBuyDocNumber.Enabled = true;
					tbBuyBillNumber.Enabled = true;
				}
				else
				{
					cbBuyDocNumber.Checked = false;
					cbBuyBillNumber.Checked = false;

					tbBuyID.Enabled = false;
					tbBuyDocNumber.Enabled = false;
					tbBuyBillNumber.Enabled = false;
				}

				// The flag is re-armed only after every change is made, so the next user click is
				// handled again.
				m_bDoCheckedChanged = true;
			}
		}

		/// <summary>
		/// Mirror of cbBuyID_CheckedChanged, driven from the document number checkbox.
		/// </summary>
		private void cbBuyDocNumber_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_bDoCheckedChanged == true)
			{
				m_bDoCheckedChanged = false;

				if (cbBuyDocNumber.Checked)
				{
					cbBuyID.Checked = true;
					cbBuyBillNumber.Checked = true;

					tbBuyID.Enabled = true;
					tbBuyDocNumber.Enabled = true;
					tbBuyBillNumber.Enabled = true;
				}
				else
				{
					cbBuyID.Checked = false;
					cbBuyBillNumber.Checked = false;

					tbBuyID.Enabled = false;
					tbBuyDocNumber.Enabled = false;
					tbBuyBillNumber.Enabled = false;
				}

				m_bDoCheckedChanged = true;
			}
		}

		/// <summary>
		/// Mirror of cbBuyID_CheckedChanged, driven from the bill number checkbox.
		/// </summary>
		private void cbBuyBillNumber_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_bDoCheckedChanged == true)
			{
				m_bDoCheckedChanged = false;

				if (cbBuyBillNumber.Checked)
				{
					cbBuyID.Checked = true;
					cbBuyDocNumber.Checked = true;

					tbBuyID.Enabled = true;
					tbBuyDocNumber.Enabled = true;
					tbBuyBillNumber.Enabled = true;
				}
				else
				{
					cbBuyID.Checked = false;
					cbBuyDocNumber.Checked = false;

					tbBuyID.Enabled = false;
					tbBuyDocNumber.Enabled = false;
					tbBuyBillNumber.Enabled = false;
				}

				m_bDoCheckedChanged = true;
			}
		}

		/// <summary>
		/// Enter goes into the paired text box while the buy filter is on; otherwise it goes to the
		/// product name box.
		/// </summary>
		private void cbBuyID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				if (tbBuyID.Enabled)
					tbBuyID.Focus();
				else
				{
					tabControl1.SelectedTab = ConditionProduct;
					tbProductName.Focus();
				}
			}
		}

		/// <summary>
		/// Same rule for the document number box.
		/// </summary>
		private void cbBuyDocNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				if (tbBuyDocNumber.Enabled)
					tbBuyDocNumber.Focus();
				else
				{
					tabControl1.SelectedTab = ConditionProduct;
					tbProductName.Focus();
				}
			}
		}

		/// <summary>
		/// Same rule for the bill number box.
		/// </summary>
		private void cbBuyBillNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				if (tbBuyBillNumber.Enabled)
					tbBuyBillNumber.Focus();
				else
				{
					tabControl1.SelectedTab = ConditionProduct;
					tbProductName.Focus();
				}
			}
		}

		/// <summary>
		/// Selecting all text on entry lets typed digits replace the current value instead of being
		/// added to it.
		/// </summary>
		private void tbBuyID_Enter(object sender, System.EventArgs e)
		{
			tbBuyID.SelectAll();
		}

		/// <summary>
		/// A character that myClass.CheckNumber rejects is marked handled and never reaches the
		/// box. Enter is tested separately, so it still moves focus to the document number box
		/// whatever CheckNumber returns for it.
		/// </summary>
		private void tbBuyID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (myClass.CheckNumber(e.KeyChar) == false)
				e.Handled = true;

			if (e.KeyChar == 13)
			{
				tbBuyDocNumber.Focus();
			}

		}

		/// <summary>
		/// Leaving the box rewrites its text through tbBuyIDLeave.
		/// </summary>
		private void tbBuyID_Leave(object sender, System.EventArgs e)
		{
			tbBuyIDLeave();
		}

		/// <summary>
		/// An empty box becomes "0". Otherwise the text is round-tripped through Int32, so "007"
		/// becomes "7". Text that is not a number within the Int32 range becomes "0".
		/// </summary>
		private void tbBuyIDLeave()
		{
			int iValue;
			if (tbBuyID.Text == "")
				tbBuyID.Text = "0";
			else
				tbBuyID.Text = Int32.TryParse(tbBuyID.Text, out iValue) ? iValue.ToString() : "0";
		}

		private void tbBuyDocNumber_Enter(object sender, System.EventArgs e)
		{
			tbBuyDocNumber.SelectAll();
		}

		private void tbBuyDocNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (myClass.CheckNumber(e.KeyChar) == false)
				e.Handled = true;

			if (e.KeyChar == 13)
			{
				tbBuyBillNumber.Focus();
			}
		}

		private void tbBuyDocNumber_Leave(object sender, System.EventArgs e)
		{
			tbBuyDocNumberLeave();
		}

		/// <summary>
		/// Applies the same rewrite to the document number box. For example, "0042" becomes "42".
		/// "99999999999" is above Int32.MaxValue (2147483647), so TryParse fails and the box shows
		/// "0".
		/// </summary>
		private void tbBuyDocNumberLeave()
		{
			int iValue;
			if (tbBuyDocNumber.Text == "")
				tbBuyDocNumber.Text = "0";
			else
				tbBuyDocNumber.Text = Int32.TryParse(tbBuyDocNumber.Text, out iValue) ? iValue.ToString() : "0";
		}

		private void tbBuyBillNumber_Enter(object sender, System.EventArgs e)
		{
			tbBuyBillNumber.SelectAll();
		}

		/// <summary>
		/// Enter on the bill number box, the last buy field, leaves the buy page for the product
		/// name box.
		/// </summary>
		private void tbBuyBillNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				tabControl1.SelectedTab = ConditionProduct;
				tbProductName.Focus();
			}
		}

		/// <summary>
		/// Reloads the brand list for the chosen product group and keeps the current brand when it
		/// is still listed. When m_bDocbProductGroupSelectedIndexChanged is false, the handler does
		/// nothing.
		/// </summary>
		private void cbProductGroup_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_bDocbProductGroupSelectedIndexChanged == true)
			{
				long lProductGroupID = 0;
				long lBrandID = 0;
				DataRow NewRow = null;
				DataRow[] Rows = null;

				this.Cursor = Cursors.WaitCursor;

				lProductGroupID = Convert.ToInt32(cbProductGroup.SelectedValue);
				// The current brand is read before the reload so it can be selected again
				// afterward.
				lBrandID = Convert.ToInt32(cbBrand.SelectedValue);

				// Only when myClass.GetRelationsBrandAndProductGroup returns true are the row
				// insert and reselection done; otherwise the table and the combo are left as they
				// are.
				if (myClass.GetRelationsBrandAndProductGroup(lProductGroupID, BrandDataSet.Tables["Brand"]) == true)
				{
					// A row with ID 0 and caption tBrandName is inserted at index 0. The list then
					// starts with that entry, and 0 is always a selectable fallback.
					NewRow = BrandDataSet.Tables["Brand"].NewRow();
					NewRow["ID"] = 0;
					NewRow["Name"] = tBrandName;
					BrandDataSet.Tables["Brand"].Rows.InsertAt(NewRow, 0);

					// For example, if brand 15 was selected and the reloaded table still holds ID
					// 15, it stays selected; if not, the selection falls back to the ID 0 row.
					Rows = BrandDataSet.Tables["Brand"].Select("ID = " + lBrandID.ToString());

					if (Rows.Length > 0)
						cbBrand.SelectedValue = (int)lBrandID;
					else
						cbBrand.SelectedValue = 0;
				}

				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Pairs tbCustomerCode.Enabled with its checkbox.
		/// </summary>
		private void chbCustomerCode_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chbCustomerCode.Checked)
				tbCustomerCode.Enabled = true;
			else
				tbCustomerCode.Enabled = false;
		}

		/// <summary>
		/// Enter goes to the customer code box when it is enabled. Otherwise it continues with
		/// officer, branch name, client number, company and buy ID, then the product name box.
		/// </summary>
		private void chbCustomerCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				if (tbCustomerCode.Enabled)
				{
					tabControl1.SelectedTab = ConditionCustomer;
					tbCustomerCode.Focus();
				}
				else
					if (cbOfficer.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbOfficer.Focus();
				}
				else
					if (cbBranchName.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbBranchName.Focus();
				}
				else
					if (cbClientNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbClientNumber.Focus();
				}
				else
					if (cbCompany.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbCompany.Focus();
				}
				else
					if (tbBuyID.Enabled)
				{
					tabControl1.SelectedTab = ConditionBuy;
					tbBuyID.Focus();
				}
				else
				{
					tabControl1.SelectedTab = ConditionProduct;
					tbProductName.Focus();
				}
			}
		}

		private void tbCustomerCode_Enter(object sender, System.EventArgs e)
		{
			tbCustomerCode.SelectAll();
		}

		/// <summary>
		/// Characters rejected by myClass.CheckString are discarded, and Enter continues the chain
		/// from the officer box onward.
		/// </summary>
		private void tbCustomerCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (myClass.CheckString(e.KeyChar) == false)
				e.Handled = true;

			if (e.KeyChar == 13)
			{
				if (cbOfficer.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbOfficer.Focus();
				}
				else
					if (cbBranchName.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbBranchName.Focus();
				}
				else
					if (cbClientNumber.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbClientNumber.Focus();
				}
				else
					if (cbCompany.Enabled)
				{
					tabControl1.SelectedTab = ConditionBranch;
					cbCompany.Focus();
				}
				else
					if (tbBuyID.Enabled)
				{
					tabControl1.SelectedTab = ConditionBuy;
					tbBuyID.Focus();
				}
				else
				{
					tabControl1.SelectedTab = ConditionProduct;
					tbProductName.Focus();
				}
			}
		}

		/// <summary>
		/// Copies the grid's current cell to the clipboard by way of tbCopy. The text is written
		/// into the box, all of it is selected, and the box's Copy places that selection on the
		/// clipboard.
		/// </summary>
		private void ctCopyCell_Click(object sender, System.EventArgs e)
		{
			// Needs at least one row and a current column; otherwise an error box is shown and
			// nothing is copied.
			if (dtGSellItem.RowCount > 0 && dtGSellItem.CurrentColumn != null)
			{
				// TrimEnd drops trailing spaces from the cell text before it is copied.
				tbCopy.Text = dtGSellItem.GetRow(dtGSellItem.Row).Cells[dtGSellItem.CurrentColumn.DataMember].Text.TrimEnd();
				tbCopy.SelectAll();
				tbCopy.Copy();
			}
			else
				MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// The component container is disposed only when disposing is true, while base.Dispose runs
		/// in both cases.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}

/*
 * Sets or clears the Approve flag on the selected CNCustomer grid rows inside one SQL transaction.
 * It then copies the change into the bound CNCustomerDataSet table so the grid shows it without a
 * reload. The other handlers select text when a box gains focus, filter keys through
 * myClass.CheckString and move focus on Enter. They also hide the date filters once a serial
 * number is typed, copy the focused grid cell to the clipboard through tbCopy, and dispose the
 * form's components.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using Microsoft.Win32;

namespace ZenviTra
{
	public partial class fCNCustomerDetail : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs only when rows are selected and fApprove returns OK. Checking rbApprove writes
		/// Approve = 1; any other choice writes Approve = NULL.
		/// </summary>
		private void btApprove_Click(object sender, System.EventArgs e)
		{
			if (dtGCNCustomer.SelectedItems.Count>0)
			{
				fApprove f=new fApprove();
				if (f.ShowDialog()==DialogResult.OK)
				{
					SqlConnection cn=new SqlConnection(myClass.ConnectionString);
					SqlCommand cm=cn.CreateCommand();
					SqlTransaction tn=null;

					bool flagApprove=false;
					// isError stays true while every step has worked so far. A failed open or
					// update sets it false and keeps the exception text in sMessage, which the
					// final message box shows.
					bool isError=true;
					string sMessage="";
					
					long nBranchNumber=0;
					long nID=0;

					this.Cursor=System.Windows.Forms.Cursors.WaitCursor;

					if (f.rbApprove.Checked)
					{
						flagApprove=true;
					}
			
					if (isError)
					{
						try
						{
							cn.Open();
						}
						catch (Exception ex)
						{
							isError=false;
							sMessage=ex.Message;
						}
					}

					if (isError)
					{
						try
						{
							tn=cn.BeginTransaction();
							cm.Transaction=tn;

							// Walks the selection from last to first and reads each row's
							// BranchNumber and ID key from the grid by position. One command
							// object is reused, so its parameters are cleared before each row.
							for (int i=dtGCNCustomer.SelectedItems.Count-1;i>=0;i--)
							{
								nBranchNumber=Convert.ToInt32(dtGCNCustomer.GetRow(dtGCNCustomer.SelectedItems[i].Position).Cells["BranchNumber"].Value);
								nID=Convert.ToInt32(dtGCNCustomer.GetRow(dtGCNCustomer.SelectedItems[i].Position).Cells["ID"].Value);

								//เซฟลงตาราง CNCustomer
								cm.CommandText="UPDATE CNCustomer SET ";
			
								if (flagApprove)
								{
									cm.CommandText+="Approve = 1 ";
								}
								else
								{
									cm.CommandText+="Approve = NULL ";
								}

								cm.CommandText+="WHERE " +
									" BranchNumber =  @BranchNumber" +  
									" AND ID = @ID" +  
									" AND Status IS NULL";		

								// The Status IS NULL clause leaves rows that have any Status
								// unchanged. Such rows are skipped without an error.
								cm.Parameters.Clear();
								cm.Parameters.AddWithValue("@BranchNumber", nBranchNumber);
								cm.Parameters.AddWithValue("@ID", nID);

								cm.ExecuteNonQuery();
							}
						}
						catch (Exception ex)
						{
							isError=false;
							sMessage=ex.Message;
						}
					}

					if (isError)
					{
						// Commits only when every update ran. The dataset rows then get the same
						// Status-null check, so they change only where the database did.
						tn.Commit();
						tn=null;

						for (int i=dtGCNCustomer.SelectedItems.Count-1;i>=0;i--)
						{
							if (CNCustomerDataSet.Tables["CNCustomer"].Rows[dtGCNCustomer.GetRow(dtGCNCustomer.SelectedItems[i].Position).RowIndex].IsNull("Status"))
							{
								CNCustomerDataSet.Tables["CNCustomer"].Rows[dtGCNCustomer.GetRow(dtGCNCustomer.SelectedItems[i].Position).RowIndex]["Approve"]=flagApprove;
							}
						}

						// AcceptChanges marks the edited rows as unchanged, so the dataset does
						// not hold them as pending edits.
						CNCustomerDataSet.Tables["CNCustomer"].AcceptChanges();
					}

					// The connection is closed whether the updates worked or failed. On success,
					// the message depends on which radio button was chosen.
					cn.Close();

					this.Cursor=System.Windows.Forms.Cursors.Default;

					if (isError)
					{
						if (flagApprove==true)
						{
							MessageBox.Show("อนุมัติ เอกสารเสร็จเรียบร้อยแล้ว","Error message",MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
						}
						else
						{
							MessageBox.Show("เปลี่ยนสถานะ Approve เอกสารให้เป็น ยังไม่อนุมัติ เสร็จเรียบร้อยแล้ว","Error message",MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
						}
					}
					else
					{
						MessageBox.Show(sMessage,"Error message",MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
					}
				}
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการที่ต้องการ อนุมัติ ก่อนกดปุ่ม Approve","Guide message",MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
			}		
		}
		
		private void tbBillNumber_Enter(object sender, System.EventArgs e)
		{
			tbBillNumber.SelectAll();
		}

		private void tbBillNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Characters that myClass.CheckString rejects are swallowed. Enter (char 13) moves
			// focus on to tbProductCode.
			if(!myClass.CheckString(e.KeyChar))
			{
				e.Handled=true;
			}

			if(e.KeyChar==(char)13)
			{
				tbProductCode.Focus();
			}
		}

		private void tbProductCode_Enter(object sender, System.EventArgs e)
		{
			tbProductCode.SelectAll();
		}

		private void tbProductCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Uses the same key filter as the bill number box; Enter moves focus on to
			// tbProductName.
			if(!myClass.CheckString(e.KeyChar))
			{
				e.Handled=true;
			}

			if(e.KeyChar==(char)13)
			{
				tbProductName.Focus();
			}
		}

		private void tbSerialNumber_TextChanged(object sender, System.EventArgs e)
		{
			// Three or more characters hide and disable both date pickers and hide the date type
			// box. Two or fewer show them again.
			if (tbSerialNumber.Text.Length>2)
			{
				lbStartDate.Visible=false;
				dpStartDate.Visible=false;
				dpStartDate.Enabled=false;

				lbEndDate.Visible=false;
				dpEndDate.Visible=false;
				dpEndDate.Enabled=false;

				cbDateType.Visible=false;
			}
			else
			{
				lbStartDate.Visible=true;
				dpStartDate.Visible=true;
				dpStartDate.Enabled=true;

				lbEndDate.Visible=true;
				dpEndDate.Visible=true;
				dpEndDate.Enabled=true;

				cbDateType.Visible=true;
			}
		}

		/// <summary>
		/// Copies the trimmed text of the current cell from whichever of the three grids has focus,
		/// by placing it in tbCopy and calling Copy. If that grid has no rows or no current column,
		/// a stop message is shown instead. If no grid has focus, nothing happens.
		/// </summary>
		private void ctCopyCell_Click(object sender, System.EventArgs e)
		{
			if(dtGCNCustomer.Focused)
			{

				if ((dtGCNCustomer.RowCount>0) && (dtGCNCustomer.CurrentColumn!=null))
				{
					tbCopy.Text=dtGCNCustomer.GetRow(dtGCNCustomer.Row).Cells[dtGCNCustomer.CurrentColumn.DataMember].Text.TrimEnd();
					tbCopy.SelectAll();
					tbCopy.Copy();
				}
				else
				{
					MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!",MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Stop);
				}
			}
			else if(this.dtGProduct.Focused)
			{
				if ((dtGProduct.RowCount>0) && (dtGProduct.CurrentColumn!=null))
				{
					tbCopy.Text=dtGProduct.GetRow(dtGProduct.Row).Cells[dtGProduct.CurrentColumn.DataMember].Text.TrimEnd();
					tbCopy.SelectAll();
					tbCopy.Copy();
				}
				else
				{
					MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!",MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Stop);
				}
			}
			else if(dtGSN.Focused)
			{
					if ((dtGSN.RowCount>0) && (dtGSN.CurrentColumn!=null))
					{
						tbCopy.Text=dtGSN.GetRow(dtGSN.Row).Cells[dtGSN.CurrentColumn.DataMember].Text.TrimEnd();
						tbCopy.SelectAll();
						tbCopy.Copy();
					}
					else
					{
						MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!",MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Stop);
					}
			}
		}

		/// <summary>
		/// Disposes the designer component container only when disposing is true, then lets the
		/// base form release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}

/*
 * Fills the sale-detail grids and cancels the sales selected in the sales grid. ShowProductSet
 * copies the component lines of the selected set from the SellD table into ProductSetDataSet.
 * ShowSerialNumber copies the matching serial numbers from SellSNDataSet into SNShowDataSet,
 * either for the selected product or for the selected set component. ClearViewData empties these
 * view tables and their labels. Cancelling runs btDelete_Click, then DeleteClick, then
 * CheckCanDelete and DeleteSell for each selected row, and uses lLoginONumber as shared state that
 * DeleteClick may swap for the duration of the call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;


namespace ZenviTra
{
public partial class fSellDetail : Form
{
	/// <summary>
	/// Returns the trimmed Name of the Product row whose PN equals PNIn, or an empty string when no
	/// row matches or the Name is null. If several rows match, the last non-null name read is the
	/// one returned. A null PNIn is sent as DBNull.Value.
	/// </summary>
	private string GetProductName (string PNIn)
	{
		SqlConnection SQLConn = new SqlConnection(myClass.ConnectionString);
		SqlCommand SQLComm = SQLConn.CreateCommand();
		SqlDataReader SQLReader;
		string ProductName = "";
		SQLComm.CommandText = "SELECT Name FROM Product WHERE PN=@PN";
		SQLComm.Parameters.AddWithValue("@PN", (object)PNIn ?? DBNull.Value);

		SQLConn.Open();
		SQLReader = SQLComm.ExecuteReader();

		while (SQLReader.Read()){
			if (! SQLReader.IsDBNull(0)) {
				ProductName = SQLReader.GetString(0).TrimEnd();
			}
		}

		SQLReader.Close();
		SQLConn.Close();

		return ProductName;
	}

	/// <summary>
	/// ShowType 1 lists serials for the selected row of dtGProduct. Any other value lists serials
	/// for the selected component in dtGProductSet, filtered by the parent Item and the component's
	/// SItem. When bCanUseSerial is false, nothing happens at all: the table and labels keep their
	/// previous contents.
	/// </summary>
	private void ShowSerialNumber (int ShowType)
	{
		DataRow NewDataRowSN ;
		if (myClass.bCanUseSerial) {
		    // Clearing first makes each call replace the list rather than append to it.
		    SNShowDataSet.Tables["SellSN"].Rows.Clear();
		    if (ShowType == 1) {
			    if (dtGProduct.Row >= 0) {
				    // A Type 0 row is a single product, so its serials are listed here. A Type 1
				    // row is a set: only the set name is shown with a zero count, and its serials
				    // appear once a component is picked.
				    if (Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value) == 0) {
					    DataRow[] SNRows = null;
					    lbSetName.Text = "";
					    lbProductName.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
					    // The Item value becomes the filter text, so Item 3 gives "Item = 3" with
					    // rows sorted by SN.
					    SNRows = SellSNDataSet.Tables["SellSN"].Select("Item = " + Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value).ToString(), "SN ASC");

				        for (int i = 0; i < SNRows.Length; i++) {
				           NewDataRowSN = SNShowDataSet.Tables["SellSN"].NewRow();
				           NewDataRowSN["Item"] = Convert.ToInt32(SNRows[i]["Item"]);
				           NewDataRowSN["SItem"] = Convert.ToInt32(SNRows[i]["SItem"]);
				           NewDataRowSN["PN"] = Convert.ToInt32(SNRows[i]["PN"]);
				           NewDataRowSN["SN"] = Convert.ToString(SNRows[i]["SN"]).TrimEnd();
					       // The color columns are copied only when the source value is present;
					       // otherwise the new row keeps its default.
					       if (! SNRows[i].IsNull("ProductColorID")) {
				               NewDataRowSN["ProductColorID"] = Convert.ToInt32(SNRows[i]["ProductColorID"]);
					        }
					       if (! SNRows[i].IsNull("ProductColorName")) {
				               NewDataRowSN["ProductColorName"] = Convert.ToString(SNRows[i]["ProductColorName"]).TrimEnd();
					        }
				           SNShowDataSet.Tables["SellSN"].Rows.Add(NewDataRowSN);
				        }

					    dtGSN.AutoSizeColumns();
					    // The count comes from dtGSN.RowCount rather than SNRows.Length.
					    lbNumberItems4.Text = dtGSN.RowCount.ToString() + " รายการ";
				    } else if (Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value) == 1) {
					    lbNumberItems4.Text = "0 รายการ";
					    lbSetName.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
					    lbProductName.Text = "";
				    }
			    }
		    } else {
			    // Runs only when exactly one component row is selected. The Item still comes from
			    // the current dtGProduct row.
			    if (dtGProductSet.SelectedItems.Count == 1) {
				    DataRow[] SNRows = null;
				    lbProductName.Text = Convert.ToString(dtGProductSet.GetRow(dtGProductSet.Row).Cells["Name"].Value).TrimEnd();
				    // Item 2 with SItem 1 gives the filter "Item = 2 AND SItem = 1".
				    SNRows = SellSNDataSet.Tables["SellSN"].Select("Item = " + Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value).ToString() + " AND SItem = " + Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.Row).Cells["SItem"].Value), "SN ASC");

					for (int i = 0; i < SNRows.Length; i++) {
				       NewDataRowSN = SNShowDataSet.Tables["SellSN"].NewRow();
				       NewDataRowSN["Item"] = Convert.ToInt32(SNRows[i]["Item"]);
				       NewDataRowSN["SItem"] = Convert.ToInt32(SNRows[i]["SItem"]);
				       NewDataRowSN["PN"] = Convert.ToInt32(SNRows[i]["PN"]);
				       NewDataRowSN["SN"] = Convert.ToString(SNRows[i]["SN"]).TrimEnd();
					   if (! SNRows[i].IsNull("ProductColorID")) {
				           NewDataRowSN["ProductColorID"] = Convert.ToInt32(SNRows[i]["ProductColorID"]);
					    }
					   if (! SNRows[i].IsNull("ProductColorName")) {
				           NewDataRowSN["ProductColorName"] = Convert.ToString(SNRows[i]["ProductColorName"]).TrimEnd();
					    }
				       SNShowDataSet.Tables["SellSN"].Rows.Add(NewDataRowSN);
				    }

					dtGSN.AutoSizeColumns();
					lbNumberItems4.Text = dtGSN.RowCount.ToString() + " รายการ";
			    }
		    }
        }
	}

	/// <summary>
	/// Resets the detail area: every count label goes back to a zero count, the name and text
	/// labels become empty, nine view tables are emptied, and the three point labels show zero in
	/// the application's decimal format.
	/// </summary>
	private void ClearViewData ()
	{
		decimal ZeroDecimals = 0;
		lbBillDetail.Text = "";
		lbProductSetName.Text = "";
		lbPayDetail.Text = "";
		lbNumberItems2.Text = "0 รายการ";
		lbNumberItems3.Text = "0 รายการ";
		lbNumberItems4.Text = "0 รายการ";
		lbNumberItemsGateCardCode.Text = "0 รายการ";
		lbSetName.Text = "";
		lbProductName.Text = "";
		ProductDataSet.Tables["Product"].Rows.Clear();
		ProductSetDataSet.Tables["ProductSet"].Rows.Clear();
		SNShowDataSet.Tables["SellSN"].Rows.Clear();
		ExpireShowDataSet.Tables["Expire"].Rows.Clear();
		ReceiveDetailDataSet.Tables["ReceiveDetail"].Rows.Clear();
		SellPMTDataSet.Tables["SellPMT"].Rows.Clear();
		SellCPointDataSet.Tables["SellCPoint"].Rows.Clear();
		SellPMTMPackageDataSet.Tables["SellPMTMPackage"].Rows.Clear();
		GateCardCodeDataSet.Tables["GateCardCode"].Rows.Clear();
		tabPageCPoint.Text = "No Collect Point (ไม่ได้รับแต้มสะสม)";
		lbProductPoint.Text = ZeroDecimals.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
		lbCPoint.Text = ZeroDecimals.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
		lbTotalPoint.Text = ZeroDecimals.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
		tbAddText.Text = "";
	}

	/// <summary>
	/// Lists the components of the selected set. Component lines are the SellD rows with Type 1 and
	/// the same Item as the set; rows whose SItem is 0 are left out, and the rest are sorted by
	/// SItem.
	/// </summary>
	private void ShowProductSet ()
	{	
		ProductSetDataSet.Tables["ProductSet"].Rows.Clear();
		lbProductSetName.Text = "";
		DataRow[] ProductSetRows;
	    long ProductSetNumber = 0;
	    DataRow NewDataRowProductSet;

		// With no row or several rows selected, the grid stays empty and the count shows 0. With
		// one non-set row selected, the table is cleared but lbNumberItems3 keeps its old text.
		if (dtGProduct.SelectedItems.Count == 1) {
			if (Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value) == 1) {
				lbProductSetName.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
				ProductSetNumber = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
				ProductSetRows = SellDDataSet.Tables["SellD"].Select("Type = 1 AND Item = " + ProductSetNumber.ToString()+" AND SItem <> 0", "SItem ASC");

			    for (int i = 0; i < ProductSetRows.Length; i++) {
			        NewDataRowProductSet = ProductSetDataSet.Tables["ProductSet"].NewRow();
			        NewDataRowProductSet["SItem"] = Convert.ToInt32(ProductSetRows[i]["SItem"]);
			        NewDataRowProductSet["PN"] = Convert.ToInt32(ProductSetRows[i]["PN"]);
			        NewDataRowProductSet["ProductCode"] = Convert.ToString(ProductSetRows[i]["ProductCode"]).TrimEnd();
			        NewDataRowProductSet["Barcode"] = Convert.ToString(ProductSetRows[i]["Barcode"]).TrimEnd();
			        NewDataRowProductSet["Name"] = Convert.ToString(ProductSetRows[i]["Name"]).TrimEnd();
					// When a source value is null, the optional text columns are set to null
					// instead of a trimmed string, because Convert.ToString would otherwise turn
					// the null into text.
					if (! ProductSetRows[i].IsNull("ProductColorName")) {
				        NewDataRowProductSet["ProductColorName"] = Convert.ToString(ProductSetRows[i]["ProductColorName"]).TrimEnd();
					} else {
					    NewDataRowProductSet["ProductColorName"] = null;
					}
					if (! ProductSetRows[i].IsNull("ProductSizeName")) {
				        NewDataRowProductSet["ProductSizeName"] = Convert.ToString(ProductSetRows[i]["ProductSizeName"]).TrimEnd();
					} else {
					    NewDataRowProductSet["ProductSizeName"] = null;
					}
					if (!ProductSetRows[i].IsNull("LineText")) {
						NewDataRowProductSet["LineText"] = Convert.ToString(ProductSetRows[i]["LineText"]).TrimEnd();
					} else {
						NewDataRowProductSet["LineText"] = null;
					}

			        // Number is read as a decimal, so fractional quantities keep their precision.
			        NewDataRowProductSet["Number"] = Convert.ToDecimal(ProductSetRows[i]["Number"]);
			        NewDataRowProductSet["LUnit"] = Convert.ToString(ProductSetRows[i]["LUnit"]).TrimEnd();
			    
			        ProductSetDataSet.Tables["ProductSet"].Rows.Add(NewDataRowProductSet);
			    }
				dtGProductSet.AutoSizeColumns();
				// As with the serial grid, the count is taken from the grid's RowCount after the
				// rows are added.
				lbNumberItems3.Text = dtGProductSet.RowCount.ToString() + " รายการ";
			}
		} else {
			lbProductSetName.Text = "";
			lbNumberItems3.Text = "0 รายการ";
		}
	}

	private void btDelete_Click (Object sender, EventArgs e)
	{
	    bool bCanContinue = true;
	
		// The open-shift check applies only when iSellWorkingTime is 1 and selling without an open
		// shift is not allowed. In that case, a closed shift for the current branch blocks
		// cancelling with a warning and DeleteClick is never called.
		if (iSellWorkingTime == 1) {
			if (m_bCanSellWithoutOpenWorkingTime == false){
				if (myClass.IsWorkingTimeOpen(myClass.BranchNumber) == false) {
					bCanContinue = false;
					MessageBox.Show("ไม่สามารถยกเลิกรายการขายได้ เนื่องจากยังไม่ได้ทำการเปิดกะ !" + "\n" + "กรุณาเปิดกะ ก่อนยกเลิกรายการขาย", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		if (bCanContinue) {
			DeleteClick();
		}
	}

	/// <summary>
	/// Runs the guard checks in order, with bCanContinue and Message carrying the first failure: a
	/// selection must exist, the user must have the right to cancel (or another officer must
	/// confirm), and the user must confirm. After that, every selected sale is checked and deleted
	/// one by one.
	/// </summary>
	private void DeleteClick()
	{
	    bool bSuccess = false;
	    int i;
		long BranchNumber = 0;
		long SellNumber = 0;
		long SellD = 0;
		string CustomerName = "";
		string BillNumber = "";
		string CannotDeleteMessage = "";
		decimal TotalPrice = 0;
		DateTime Date_Time = DateTime.Now;
		DialogResult dlgResult = DialogResult.Yes;
		bool bCanContinue = true;
		string Message = "";
		long lLoginONumberConfirm = 0;
		long lLoginONumberNew = 0;
		// The form's login number is saved because the confirmation step below may replace
		// lLoginONumber with the confirming officer. It is restored at the end of the method in
		// every case.
		lLoginONumberNew = this.lLoginONumber;

		// Check select item
        if (bCanContinue)
        {
            if (dtGSell.SelectedItems.Count == 0)
            {
                bCanContinue = false;
                Message = "กรุณาเลือกรายการที่ต้องการ ยกเลิก ก่อนกดปุ่ม Delete (ยกเลิก)";
            }
        }

		if (bCanContinue) {
			// When the current user may not cancel sales, another officer must log in. Login
			// number 1 is accepted without an access-level check. Closing the dialog without OK
			// stops the process silently, because Message is left empty.
			if (m_bCanCancelSell == false) {
				fConfirmUserNamePassword fConfirmUserNamePassword1 = new fConfirmUserNamePassword();
				fConfirmUserNamePassword1.myClass = myClass;
				fConfirmUserNamePassword1.lbTitleText.Text = "กรุณาป้อน รหัส Log in ของพนักงาน ที่มีสิทธิ์ลบใบขาย";
				if (fConfirmUserNamePassword1.ShowDialog() == DialogResult.OK) {
					lLoginONumberConfirm = fConfirmUserNamePassword1.m_lLoginONumberReturn;
					if (lLoginONumberConfirm == 1) {
						lLoginONumber = lLoginONumberConfirm;
					} else {
						if (! myClass.CheckOfficerAccessLevel(lLoginONumberConfirm, "CancelSell")) {
						    bCanContinue = false;
						    Message = "ขออภัย Log in ที่ป้อน ไม่มีสิทธิ์ลบใบขาย !";
						} else {
							lLoginONumber = lLoginONumberConfirm;
						}
					}
				} else {
				    bCanContinue = false;
				    Message = "";
				}
				
			}
		}

		// Confirm ? 
		if (bCanContinue) {
			// Button2 (No) is the default button, so pressing Enter does not confirm the
			// cancellation.
			dlgResult = MessageBox.Show("คุณต้องการยกเลิกรายการ ขาย ที่ได้เลือกไว้ ใช่หรือไม่?" + "\n" + "(การยกเลิกรายการจะทำให้รายการที่ได้รูดบัตรเครดิต," + "\n" + "ชำระโดยการผ่อนสินค้า, เช็ค หรือ เงินโอน ที่ได้ทำการกรอกไว้ถูกยกเลิกไปด้วย)" + "\n" + "แน่ใจหรือไม่ ?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (dlgResult == DialogResult.No) {
				bCanContinue = false;
				Message = "";
			}
		}

		//Start deleting
		if (bCanContinue) {
		    // Walks the selected rows from last to first. bCanContinue is never reset inside the
		    // loop, so after the first failed check none of the remaining selected sales is
		    // deleted.
		    for ( i = dtGSell.SelectedItems.Count - 1 ; i >= 0 ; -- i) {
				BranchNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[i].Position).Cells["BranchNumber"].Value);
				SellNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[i].Position).Cells["SellNumber"].Value);
				SellD = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[i].Position).Cells["DocNumber"].Value);
				CustomerName = Convert.ToString(dtGSell.GetRow(dtGSell.SelectedItems[i].Position).Cells["CustomerName"].Value).TrimEnd();
				BillNumber = Convert.ToString(dtGSell.GetRow(dtGSell.SelectedItems[i].Position).Cells["BillNumber"].Value).TrimEnd();
				TotalPrice = Convert.ToDecimal(dtGSell.GetRow(dtGSell.SelectedItems[i].Position).Cells["TotalPrice"].Value);
				Date_Time = Convert.ToDateTime(dtGSell.GetRow(dtGSell.SelectedItems[i].Position).Cells["DateTime"].Value);

				if (bCanContinue) {
					// Only sales of the branch the program runs for can be cancelled.
					if (! (BranchNumber == myClass.BranchNumber)) {
						bCanContinue = false;
						Message = "ไม่สามารถลบรายการ" + "\n" + "ID = " + SellNumber + "\n" + "Doc Number  = " + SellD + "\n" + "ลูกค้า = " + CustomerName + "\n" + "Invoice No = " + BillNumber + "\n" + "เพราะว่าเป็นบิลขายของสาขาอื่น !";
					}
				}

				if (bCanContinue) {
					if (m_bCanEditCancelSellWhenNotCurrentDay == false) {
						// Blocks the sale when its day, month or year differs from the server
						// date. For example, a sale on the same day of the month but in the
						// previous month fails the month comparison and is refused.
						if (! (! (m_dtServerDateTime.Day != Date_Time.Day || m_dtServerDateTime.Month != Date_Time.Month) && ! (m_dtServerDateTime.Year != Date_Time.Year))) {
							bCanContinue = false;
							Message = "ไม่สามารถลบรายการ" + "\n" + "ID = " + SellNumber + "\n" + "Doc Number  = " + SellD + "\n" + "ลูกค้า = " + CustomerName + "\n" + "Invoice No = " + BillNumber + "\n" + "Doc Date = " + Date_Time.ToLongDateString() + "\n" + "เนื่องจากคุณ ไม่มีสิทธิ์แก้ไข หรือ ยกเลิก รายการขายสินค้าที่ไม่ได้เป็นของวันที่ปัจจุบัน !";
						}
					}
				}

				if (bCanContinue) {
					// The branch right is checked for lLoginONumber, which at this point may be
					// the confirming officer rather than the form's own user.
					if (! myClass.CheckOfficerBranch(lLoginONumber, BranchNumber)) {
					    bCanContinue = false;
					    Message = "ขออภัย User นี้ ไม่มีสิทธิ์ลบใบขายของสาขานี้ !";
					}
				}

				if (bCanContinue) {
					if (! CheckCanDelete(BranchNumber, SellNumber, out CannotDeleteMessage)) {
					    bCanContinue = false;
					    Message = "ไม่สามารถลบรายการ" + "\n" + "ID = " + SellNumber + "\n" + "Doc Number  = " + SellD + "\n" + "ลูกค้า = " + CustomerName + "\n" + "Invoice No = " + BillNumber + "\n" + "เนื่องจาก" + "\n" + CannotDeleteMessage;
					}
				}

				if (bCanContinue) {
				    // After DeleteSell succeeds, the local Sell row found through the grid row's
				    // RowIndex gets Status 1. CheckCanDelete treats any non-zero Status as already
				    // cancelled, so the same sale is refused if it is tried again.
				    if (DeleteSell(BranchNumber, SellNumber, SellD, BillNumber, TotalPrice)) {
				        SellDataSet.Tables["Sell"].Rows[dtGSell.GetRow(dtGSell.SelectedItems[i].Position).RowIndex]["Status"] = 1;
				        bSuccess = true;
				    }
				} else {
					System.Windows.Forms.MessageBox.Show(Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
					// Message is cleared after it has been shown, so the final warning block does
					// not show it a second time.
					Message = "";
				}
			}
			// The success message appears if at least one sale was cancelled, even when a later
			// one failed.
			if (bSuccess) {
				System.Windows.Forms.MessageBox.Show("โปรแกรมได้ทำการยกเลิกรายการ เสร็จเรียบร้อยแล้ว", "Program message", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		// This shows only the failures from before the loop (no selection, no right); a cancelled
		// dialog or a No answer leaves Message empty.
		if (! bCanContinue) {
			if (Message != "") {
				System.Windows.Forms.MessageBox.Show(Message, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		this.lLoginONumber = lLoginONumberNew;
	}

	/// <summary>
	/// Returns true only if every check passes, in this order: the sale exists, its Status is 0, it
	/// is not approved, a repair-job sale checked online has a job with status 2, and no open
	/// credit note exists. The first failure sets CannotDeleteMessage and skips all later checks.
	/// Database exceptions become the message text, and a wait cursor is shown for the duration of
	/// the check.
	/// </summary>
	private bool CheckCanDelete (long BranchNumberIn, long SellNumberIn, out string CannotDeleteMessage)
	{
		SqlConnection SQLConn = new SqlConnection(myClass.ConnectionString);
		SqlCommand SQLComm = SQLConn.CreateCommand();
		SqlDataReader SQLReader;
		bool bCanDelete = true;
		long iStatus = 0;
		string JobBillNumber = "";
		long iJobStatus = -1;
		int index = 0;
		string SellBillNumber = "";
		long iApproveStatus = 0;
		CannotDeleteMessage = "";
		this.Cursor = Cursors.WaitCursor;
		//check can delete
		if (bCanDelete) {
			try {
				SQLConn.Open();
				// The branch and sell numbers are longs placed directly into the SQL text, so the
				// query sees plain numeric literals.
				SQLComm.CommandText = "SELECT Sell.BillNumber,Sell.Approve,Sell.Status,Sell.RepairJobBillNumber FROM Sell " + " WHERE BranchNumber = " + BranchNumberIn + " AND SellNumber = " + SellNumberIn;
				SQLReader = SQLComm.ExecuteReader();
				// An empty result means the sale was not found. iStatus then stays 0, so the check
				// below does not overwrite the not-found message.
				if (! SQLReader.HasRows) {
					bCanDelete = false;
					CannotDeleteMessage = "ไม่พบบิลนี้อยู่ในฐานข้อมูล !" + "\n" + "(ถ้าอยู่ในโหมด OFF LINE ก็อาจเป็นไปได้ว่าข้อมูลขายของบิลนี้" + "\n" + "ได้ถูกส่งไปยังเครื่อง Server เรียบร้อยแล้ว)";
				} else if (SQLReader.Read()) {
					index = SQLReader.GetOrdinal("BillNumber");
					if (! SQLReader.IsDBNull(index)) {
						SellBillNumber = SQLReader.GetString(index).TrimEnd();
					}
					index = SQLReader.GetOrdinal("Approve");
					if (! SQLReader.IsDBNull(index)) {
						iApproveStatus = SQLReader.GetInt32(index);
					}
					index = SQLReader.GetOrdinal("Status");
					if (! SQLReader.IsDBNull(index)) {
						iStatus = SQLReader.GetInt32(index);
					}
					index = SQLReader.GetOrdinal("RepairJobBillNumber");
					if (! SQLReader.IsDBNull(index)) {
						JobBillNumber = SQLReader.GetString(index).TrimEnd();
					}
				}
				SQLReader.Close();
				// Any non-zero Status, such as the 1 set by DeleteClick, means the bill was
				// already cancelled.
				if (iStatus != 0) {
					bCanDelete = false;
					CannotDeleteMessage = "บิลนี้ได้ถูกยกเลิกไปแล้ว !";
				}
			} catch (Exception Exc) {
				bCanDelete = false;
				CannotDeleteMessage = Exc.Message;
			}
		}

		if (bCanDelete) {
			// Approve is read as an int, and only the value 1 blocks deletion.
			if (iApproveStatus == 1) {
				bCanDelete = false;
				CannotDeleteMessage = "ได้มีการ Approve ไปแล้ว !";
			}
		}

		if (bCanDelete) {
			// Applies only in online mode, to bills whose first two characters are "OL" in any
			// letter case (so "ol15" matches too) and that carry a repair-job bill number.
			if (! myClass.m_bOffLineMode) {
				if (SellBillNumber.Length >= 2) {
					if (SellBillNumber.Substring(0, 2).ToUpper() == "OL") {
						if (JobBillNumber != "") {
							try {
								SQLComm.CommandText = "SELECT RepairJob.JobStatus FROM RepairJob " + " WHERE RepairJob.BranchNumber = " + BranchNumberIn + " AND RepairJob.BillNumber = @JobBillNumber";
								SQLComm.Parameters.AddWithValue("@JobBillNumber", JobBillNumber);
								SQLReader = SQLComm.ExecuteReader();
								if (SQLReader.Read()) {
									// iJobStatus starts at -1, so a missing RepairJob row also
									// counts as "not 2" and blocks deletion.
									iJobStatus = SQLReader.GetInt32(0);
								}
								SQLReader.Close();
								// The parameter is cleared so the same command can be reused for
								// the credit-note query without a leftover parameter.
								SQLComm.Parameters.Clear();

								if (iJobStatus != 2) {
									bCanDelete = false;
									CannotDeleteMessage = "รายการขายนี้เป็นการขายจาก งานรับซ่อม (Repair Job) ในระบบ OffLine " + "\n" + "จะไม่สามารถแก้ไขในระบบ OnLine ได้จนกว่าจะปิด Job ก่อน" + "\n" + "และสามารถแก้ไขได้ในระบบ OffLine เท่านั้น !";
								}
							} catch (Exception Exc) {
								bCanDelete = false;
								CannotDeleteMessage = Exc.Message;
							}
						}
					}
				}
			}
		}

		if (bCanDelete) {
			try {
				// A CNCustomer row whose Status is NULL counts as an active credit note against
				// this sale, and any such row blocks deletion.
				SQLComm.CommandText = "SELECT CNCustomer.ID FROM CNCustomer " + " WHERE CNCustomer.BranchNumber = " + BranchNumberIn + " AND CNCustomer.SellNumber = " + SellNumberIn + " AND CNCustomer.Status IS NULL";
                    SQLReader = SQLComm.ExecuteReader();
				if (SQLReader.HasRows) {
					bCanDelete = false;
					CannotDeleteMessage = "มีการลดหนี้จากบิลขายใบนี้ไปแล้ว !";
				}
				SQLReader.Close();
			} catch (Exception Exc) {
				bCanDelete = false;
				CannotDeleteMessage = Exc.Message;
			}
		}
		// One connection serves every query above. Each reader is closed before the next
		// ExecuteReader, because a SqlConnection allows only one open reader at a time unless
		// multiple active result sets are enabled.
		SQLConn.Close();
		this.Cursor = Cursors.Default;
		return bCanDelete;
	}
}
}

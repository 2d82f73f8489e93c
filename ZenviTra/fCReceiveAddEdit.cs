/*
 * Shows a modal dialog that adds a received cheque to the parent's Cheque table or edits the
 * current row there. Load fills the bank combo from the BFI table with a placeholder row at index
 * 0, then sets add-mode defaults or selects the caller's bank and runs the cheque check for edit
 * mode. CheckChequeRecieve runs when the cheque number is left, when the bank changes after load,
 * and again on OK. It looks for duplicates in the parent grid, then for an earlier receipt of the
 * same cheque in the database, and records the link fields and money limits that InsertData and
 * EditData copy and test. MakeTrueValue normalizes both money boxes and recomputes the cheque's
 * maximum before any amount is parsed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace ZenviTra {
	/// <summary>
	/// Load reads myClass, fParent and iMode, so these public fields are set before the form is
	/// shown.
	/// </summary>
	public class fCReceiveAddEdit : System.Windows.Forms.Form {
		/// <summary>
		/// 0 adds a new cheque row to the parent, 1 edits the selected one.
		/// </summary>
		public int iMode;
		/// <summary>
		/// Owns ChequeDataSet and dtGCheque; rows are added to or updated in its Cheque table, and
		/// its grid is scanned for duplicate cheques.
		/// </summary>
		public fReceiveMoney fParent;
		/// <summary>
		/// Supplies the connection string, the branch number, the key filters and the number format
		/// strings used on every path.
		/// </summary>
		public MyClass myClass;
		/// <summary>
		/// Set by the caller in edit mode and kept in step with cbBFI after load.
		/// </summary>
		public long lBFINumber = 0;
		public long lLoginONumber = 0;
		/// <summary>
		/// Filters the earlier-receipt lookup in CheckChequeRecieve to this customer.
		/// </summary>
		public long lCustomerNumber = 0;
		public long lBranchNumber = 0;

		/// <summary>
		/// Display text of the placeholder bank row that Load inserts at index 0 with BFINumber 0.
		/// </summary>
		public const string tBFIName = "ไม่ระบุสถาบันการเงิน";

		/// <summary>
		/// Identify an earlier CReceive row being reused. Both stay 0 for a new cheque.
		/// </summary>
		private long lIDCReceive = 0;
		private long lBranchNumberCReceive = 0;
		/// <summary>
		/// Amount already applied from the earlier cheque, and what remains of the cheque after it.
		/// </summary>
		private decimal dMoneyUse = 0;
		/// <summary>
		/// tbChequeMoneyLeave also recomputes it from the cheque box, so for a new cheque, where
		/// dMoneyUse is 0, it equals the whole cheque amount.
		/// </summary>
		private decimal dMoneyLeft = 0;

		/// <summary>
		/// Its text, after CutComma, is parsed as the outstanding total by ShowRemainPay,
		/// tbMoney_Leave, InsertData and EditData, so it holds a number.
		/// </summary>
		public System.Windows.Forms.Label lbTotalRemainPay;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.Label lbRemainPay;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.DateTimePicker dpPayDate;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btOK;
		public System.Windows.Forms.TextBox tbMoney;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// Holds the table named BFI that cbBFI is bound to; Load clears and refills it.
		/// </summary>
		public System.Data.DataSet BFIDataSet = new DataSet();
		public System.Windows.Forms.TextBox tbBFIBranchName;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.TextBox tbChequeNumber;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.TextBox tbPayName;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox tbOwnerName;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label8;
		public System.Windows.Forms.TextBox tbComment;
		private System.Windows.Forms.Label label9;
		public System.Windows.Forms.TextBox tbChequeMoney;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lbMoneyUse;
		private System.Windows.Forms.Label lbMoneyLeft;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public System.Windows.Forms.ComboBox cbChequeStatus;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.ComboBox cbBFI;
		/// <summary>
		/// Stays false during Load; cbBFI_SelectedIndexChanged does nothing until Load sets it true
		/// at its end.
		/// </summary>
		public bool m_bDocbBFI_SelectedIndexChanged = false;

		public fCReceiveAddEdit() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Loads the bank list inside a try, then applies defaults for add mode, or the caller's
		/// bank plus a cheque check for edit mode.
		/// </summary>
		private void fCReceiveAddEdit_Load(object sender, System.EventArgs e) {
			SqlConnection cnSql = new SqlConnection(myClass.ConnectionString);
			SqlCommand cmSql = cnSql.CreateCommand();
			SqlDataAdapter cmAdapter;

			bool bError = true;
			string tMessage = "";
			DataRow rowBFI;
			decimal dMoney;
			dMoney = 0;

			this.Cursor = Cursors.WaitCursor;
			
			cnSql.Open();
			// bError holds true while no error has occurred.
			if(bError) {
				try {
					//********** BFI
					cmSql.CommandText = "SELECT BFI.BFINumber," +
										 	   "RTRIM(BFI.Name) AS 'Name' " +
											 "FROM BFI " +
											"WHERE BFI.Status IS NULL " +
										 "ORDER BY BFI.Name ASC " +
											 "";
					cmAdapter = new SqlDataAdapter(cmSql);
					// Clearing first keeps a repeated fill from appending a second copy of every
					// bank.
					BFIDataSet.Clear();
					cmAdapter.Fill(BFIDataSet, "BFI");
					cmAdapter.Dispose();

					// Placeholder row with BFINumber 0 at index 0. InsertData and EditData refuse
					// SelectedIndex 0, and CheckChequeRecieve skips its lookup while lBFINumber is
					// 0.
					rowBFI = BFIDataSet.Tables["BFI"].NewRow();
					rowBFI["BFINumber"] = 0;
					rowBFI["Name"] = tBFIName;
					BFIDataSet.Tables["BFI"].Rows.InsertAt(rowBFI, 0);

					// Bound to the table itself: Mono's combo finds no items through a
					// "Table.Column" member of a whole DataSet.
					cbBFI.ValueMember = "BFINumber";
					cbBFI.DisplayMember = "Name";
					cbBFI.DataSource = BFIDataSet.Tables["BFI"];
					cbBFI.SelectedIndex = 0;
				}
				catch(Exception e2) {
					bError = false;
					tMessage = e2.Message;
				}
			}
			cnSql.Close();

			this.Cursor = Cursors.Default;

			// Add mode starts at today's date, the first cheque status and both money boxes at 0
			// in the format from myClass.
			if(iMode == 0) {
				dpPayDate.Value = DateTime.Now;
				cbChequeStatus.SelectedIndex = 0;
				tbMoney.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatString());
				tbChequeMoney.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatString());
			}
			else if(iMode == 1) {
				btOK.Text = "&OK (แก้ไข)";
				// CheckChequeRecieve then matches the cheque with this bank and may reload and
				// lock fields when an earlier receipt is reused.
				cbBFI.SelectedValue = (int)lBFINumber;
				CheckChequeRecieve();
			}

			// Set last so that binding the combo and setting SelectedIndex or SelectedValue during
			// load does not run the handler. The handler would overwrite lBFINumber, which the
			// caller set for edit mode and which is read just above.
			m_bDocbBFI_SelectedIndexChanged = true;
		}
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			// Escape closes the dialog without saving.
			if(msg.WParam.ToInt32() == (int)Keys.Escape) {
				Close();
				// Returning true marks the key as handled, so it is not processed further.
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}


		private void tbBFIBranchName_Enter(object sender, System.EventArgs e) {
			tbBFIBranchName.SelectAll();
		}

		/// <summary>
		/// Keys rejected by myClass.CheckString are discarded; Enter (char 13) still moves focus
		/// onward.
		/// </summary>
		private void tbBFIBranchName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if(myClass.CheckString(e.KeyChar) == false) {
				e.Handled = true;
			}
			if(e.KeyChar == (char)13) {
				tbPayName.Focus();
			}
		}

		private void tbMoney_Enter(object sender, System.EventArgs e) {
			tbMoney.SelectAll();
		}

		private void tbMoney_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			// The current text and selection are passed with the key, and a false result discards
			// the key.
			if(myClass.CheckMoney(e.KeyChar, tbMoney.Text, tbMoney.SelectionStart, tbMoney.SelectionLength) == false) {
				e.Handled = true;
			}
			if(e.KeyChar == (char)13) {
				// Selecting the cheque number after the move lets retyping replace it at once.
				tbChequeNumber.Focus();
				tbChequeNumber.SelectAll();
			}
		}

		private void tbMoney_Leave(object sender, System.EventArgs e) {
			decimal dMoneyUse;
			dMoneyUse = 0;
			decimal dMoneyRemain;
			dMoneyRemain = 0;
			decimal dTotalRemainPay;
			dTotalRemainPay = 0;

			// Both boxes are normalized first so the conversions below do not throw. Example:
			// outstanding 5,000.00 with 3,000.00 applied shows 2,000.00 remaining.
			MakeTrueValue();

			dMoneyUse = Convert.ToDecimal(tbMoney.Text);
			dTotalRemainPay = Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text));
			dMoneyRemain = dTotalRemainPay - dMoneyUse;
			lbRemainPay.Text = dMoneyRemain.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
		}
		private void tbMoneyLeave() {
			// Text that does not parse, such as an empty box, becomes 0 and is rewritten in the
			// display format. This lets later Convert.ToDecimal calls succeed.
			decimal dMoney;
			dMoney = 0;
			
			try {
				dMoney = Convert.ToDecimal(tbMoney.Text);
			}
			catch {
				dMoney = 0;
			}
			tbMoney.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatString());
		}
		
		private void tbChequeNumber_Enter(object sender, System.EventArgs e) {
			tbChequeNumber.SelectAll();
		}

		private void tbChequeNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if(myClass.CheckString(e.KeyChar) == false) {
				e.Handled = true;
			}
			if(e.KeyChar == (char)13) {
				// The cheque amount is disabled when an earlier cheque is reused, so Enter goes
				// straight to the amount applied.
				if(tbChequeMoney.Enabled) {
					tbChequeMoney.Focus();
				}
				else {
					tbMoney.Focus();
				}
			}
		}

		/// <summary>
		/// Enter moves along a fixed chain: pay date, branch, payee, owner, status, comment, amount
		/// applied, cheque number, then cheque amount or amount applied.
		/// </summary>
		private void dpPayDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if(e.KeyChar == (char)13) {
				tbBFIBranchName.Focus();
			}
		}

		private void tbPayName_Enter(object sender, System.EventArgs e) {
			tbPayName.SelectAll();
		}

		private void tbPayName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if(myClass.CheckString(e.KeyChar) == false) {
				e.Handled = true;
			}
			if(e.KeyChar == (char)13) {
				tbOwnerName.Focus();
			}
		}

		private void tbOwnerName_Enter(object sender, System.EventArgs e) {
			tbOwnerName.SelectAll();
		}

		private void tbOwnerName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if(myClass.CheckString(e.KeyChar) == false) {
				e.Handled = true;
			}
			if(e.KeyChar == (char)13) {
				cbChequeStatus.Focus();
			}
		}

		private void cbChequeStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if(e.KeyChar == (char)13) {
				tbComment.Focus();
			}
		}

		private void tbComment_Enter(object sender, System.EventArgs e) {
			tbComment.SelectAll();
		}

		private void tbComment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if(myClass.CheckString(e.KeyChar) == false) {
				e.Handled = true;
			}
			if(e.KeyChar == (char)13) {
				tbMoney.Focus();
			}
		}

		private void btOK_Click(object sender, System.EventArgs e) {
			// Checks again at save time so duplicates and dMoneyLeft reflect the current bank and
			// cheque number, not only the values seen when the field was left.
			if(CheckChequeRecieve()) {
				if(iMode == 0) {
					InsertData();
				}
				else {
					EditData();
				}
			}
		}
		private void MakeTrueValue() {
			// Cheque money first, so dMoneyLeft is refreshed before the amount applied is
			// normalized.
			tbChequeMoneyLeave();
			tbMoneyLeave();
		}
		/// <summary>
		/// Validates in a fixed order, stops at the first failure with focus on the offending
		/// field, and shows the one message at the end; only a full pass adds the row.
		/// </summary>
		private void InsertData() {
			decimal dMoneyUse;
			dMoneyUse = 0;
			decimal dMoneyRemain;
			dMoneyRemain = 0;
			decimal dTotalRemainPay;
			dTotalRemainPay = 0;

			bool bError = true;
			string tMessage = "";


			MakeTrueValue();


			if(bError) {
				// tbMoney was just rewritten by MakeTrueValue, so this parses formatted text.
				dMoneyUse = Convert.ToDecimal(tbMoney.Text);
				dTotalRemainPay = Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text));
				// The outstanding total is checked before the cheque's remaining balance. Example:
				// outstanding 4,000.00 with 3,500.00 left on the cheque means 3,800.00 fails the
				// second test.
				if(dMoneyUse > dTotalRemainPay) {
					bError = false;
					tMessage = "จำนวนเงินที่ใช้หักบิลขาย ต้องไม่มากกว่า จำนวนเงินรวมยอดค้างชำระ (" + lbTotalRemainPay.Text + ")!";
					tbMoney.Focus();
				}
				else if(dMoneyUse > dMoneyLeft) {
					bError = false;
					tMessage = "จำนวนเงินที่ใช้หักบิลขาย ต้องไม่มากกว่า ยอดเงินที่เหลือจากเช็คที่ผ่านการหักบิลขายบิลอื่นมาแล้ว\n" +
									 "ในที่นี้คือ ต้องไม่มากกว่า " + dMoneyLeft.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					tbMoney.Focus();
				}
				else {
					// On success lbRemainPay shows the outstanding total minus the amount applied,
					// e.g. 5,000.00 less 1,200.00 gives 3,800.00.
					dMoneyRemain = dTotalRemainPay - dMoneyUse;
					lbRemainPay.Text = dMoneyRemain.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
				}
			}
			if(bError) {
				// Index 0 is the placeholder bank row, so it counts as no bank chosen.
				if(cbBFI.SelectedIndex == 0) {
					bError = false;
					tMessage = "กรุณาเลือกสถาบันการเงิน (ธนาคาร) OK!";
					cbBFI.Focus();
				}
			}
			if(bError) {
				if(tbChequeNumber.Text == "") {
					bError = false;
					tMessage = "กรุณาป้อนเลขที่เช็ค ก่อนกดปุ่ม OK!";
					tbChequeNumber.Focus();
				}
			}			
			if(bError) {
				// A box that was empty or did not parse was turned into 0 by tbChequeMoneyLeave,
				// so it fails here too.
				if(Convert.ToDecimal(tbChequeMoney.Text) == 0) {
					bError = false;
					tMessage = "กรุณาป้อนจำนวนเงินที่ระบุในเช็ค ก่อนกดปุ่ม OK!";
					tbChequeMoney.Focus();
				}
			}
			if(bError) {
				if(Convert.ToDecimal(tbMoney.Text) == 0) {
					bError = false;
					tMessage = "กรุณาป้อนจำนวนเงินที่ได้ ก่อนกดปุ่ม OK!";
					tbMoney.Focus();
				}
			}
			
			if(bError) {
				DataRow rowNew = null;
				// NewRow takes the Cheque table's schema, and the row joins the table only at
				// Rows.Add below.
				rowNew = fParent.ChequeDataSet.Tables["Cheque"].NewRow();
				// 0 marks a new cheque. Otherwise this links the row to the earlier receipt.
				rowNew["ID"] = lIDCReceive;
				rowNew["BranchNumber"] = lBranchNumberCReceive;
				rowNew["BFINumber"] = Convert.ToInt32(cbBFI.SelectedValue);
				rowNew["BFIName"] = cbBFI.Text;
				rowNew["MoneyReceive"] = Convert.ToDecimal(tbMoney.Text);
				rowNew["ChequeNumber"] = tbChequeNumber.Text;
				rowNew["ChequeMoney"] = Convert.ToDecimal(tbChequeMoney.Text);
				rowNew["BFIBranchName"] = tbBFIBranchName.Text;
				rowNew["PayDate"] = dpPayDate.Value;
				rowNew["PayName"] = tbPayName.Text;
				rowNew["OwnerName"] = tbOwnerName.Text;
				// The status is stored as the combo index, so the order of the status items
				// defines the stored values.
				rowNew["ChequeStatus"] = cbChequeStatus.SelectedIndex;
				rowNew["Comment"] = tbComment.Text;
				fParent.ChequeDataSet.Tables["Cheque"].Rows.Add(rowNew);
				// The count is read from the grid after the row is added, so it includes the new
				// row.
				fParent.lbNumberItemsCheque.Text = fParent.dtGCheque.RowCount.ToString() + " รายการ";
				fParent.dtGCheque.AutoSizeColumns();
				// When the form is shown with ShowDialog, setting DialogResult closes it with OK.
				DialogResult = DialogResult.OK;
			}
			else {
				MessageBox.Show(tMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void tbChequeMoney_Enter(object sender, System.EventArgs e) {
			tbChequeMoney.SelectAll();
		}

		private void tbChequeMoney_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if(myClass.CheckMoney(e.KeyChar, tbChequeMoney.Text, tbChequeMoney.SelectionStart, tbChequeMoney.SelectionLength) == false) {
				e.Handled = true;
			}
			if(e.KeyChar == (char)13) {
				dpPayDate.Focus();
			}
		}

		/// <summary>
		/// Leaving the cheque amount renormalizes both boxes so the MAX label follows the new
		/// amount.
		/// </summary>
		private void tbChequeMoney_Leave(object sender, System.EventArgs e) {
			MakeTrueValue();
		}
		private void tbChequeMoneyLeave() {
			decimal dChequeMoney;
			dChequeMoney = 0;
			decimal dUM;
			dUM = 0;
			
			try {
				dChequeMoney = Convert.ToDecimal(tbChequeMoney.Text);
			}
			catch {
				dChequeMoney = 0;
			}
			tbChequeMoney.Text = dChequeMoney.ToString(myClass.GetDecimalPlacesFormatString());
			// Parsed again from the formatted text so the limit matches the rounded value shown.
			dUM = Convert.ToDecimal(tbChequeMoney.Text);
			// The field dMoneyUse is read here, not the locals of the same name in InsertData,
			// EditData and tbMoney_Leave. Example: cheque 8,000.00 with 2,000.00 already applied
			// gives MAX ( 6,000.00 ).
			dMoneyLeft = dUM - dMoneyUse;
			lbMoneyLeft.Text = "MAX ( " + dMoneyLeft.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " )";
		}
		/// <summary>
		/// Validates the cheque number against the chosen bank and returns false when it cannot be
		/// taken. It first checks rows already in the parent grid, then the database for an earlier
		/// receipt of the same cheque. If that earlier cheque still has money left, its details are
		/// loaded and locked. Every path sets lIDCReceive, lBranchNumberCReceive, dMoneyUse and
		/// dMoneyLeft, because InsertData and EditData read them afterwards.
		/// </summary>
		private bool CheckChequeRecieve() {
			bool bReturn = true;
			long lBFINumberC;
			lBFINumberC = 0;
			string tChequeNumberC;
			tChequeNumberC = "";
			bool bNumberSame;
			bNumberSame = false;


			// Every call first unlocks these fields, so a lock left by an earlier reused cheque is
			// lifted when the bank or number changes.
			tbChequeMoney.Enabled = true;
			dpPayDate.Enabled = true;
			tbBFIBranchName.Enabled = true;
			tbPayName.Enabled = true;
			tbOwnerName.Enabled = true;
			cbChequeStatus.Enabled = true;
			tbComment.Enabled = true;


			// Without a real bank (lBFINumber 0) or a cheque number there is nothing to match, and
			// the else branch clears the link fields.
			if(lBFINumber != 0 && tbChequeNumber.Text != "") {
				//ตรวจสอบเช็คเลขที่ซ้ำ โดยเก็บใน dtGCheque ภายในหน้าจออยู่แล้ว ไม่ต้อง Query ในฐานข้อมูล
				for(int i = 0; i < fParent.dtGCheque.RowCount; i++) {
					// The loop scans every grid row; bNumberSame can only turn true, so one match
					// anywhere is enough.
					lBFINumberC = Convert.ToInt32(fParent.dtGCheque.GetRow(i).Cells["BFINumber"].Value);
					// Trailing spaces are trimmed so the grid value compares equal to the typed
					// number.
					tChequeNumberC = Convert.ToString(fParent.dtGCheque.GetRow(i).Cells["ChequeNumber"].Value).TrimEnd();
					//กรณีเพิ่ม Cheque เข้ามาใหม่
					if(iMode == 0) {
						// The typed number is compared as entered against the trimmed grid value,
						// with ordinary case-sensitive string equality.
						if(tbChequeNumber.Text == tChequeNumberC && lBFINumberC == lBFINumber) {
							bNumberSame = true;
						}
					}
					else if(iMode == 1) {
						// In edit mode the grid row being edited is skipped so the cheque does not
						// match itself.
						if(i != fParent.dtGCheque.Row) {
							if(tbChequeNumber.Text == tChequeNumberC && lBFINumberC == lBFINumber) {
								bNumberSame = true;
							}
						}
					}		
				}

				// เช็คว่าซ้ำหรือไม่ ถ้าไม่ซ้ำให้เช็คในฐานข้อมูล
				if(bNumberSame == false) {
					SqlConnection cnSql = new SqlConnection(myClass.ConnectionString);
					SqlCommand cmSql = cnSql.CreateCommand();
					SqlDataReader dtReader;

					int iOrdinal = 0;
					long lReturnID = 0;
					long lReturnBranchNumber = 0;
					decimal dMoneyD = 0;
					decimal dMoneyM = 0;
					
					cnSql.Open();
					// Picks the newest receipt for this branch, bank, customer and cheque number,
					// created within one year either side of now, with a NULL Status.
					cmSql.CommandText = "SELECT TOP 1 " + 
										"CReceive.BranchNumber," +
										"CReceive.ID," +
										"CReceive.BFIBranchName,";
					cmSql.CommandText += "CReceive.MoneyReceive,";
					cmSql.CommandText +=			   "CReceive.PayDate," +
										           "CReceive.PayName," +
										           "CReceive.OwnerName," +
										           "CReceive.ChequeStatus," +
										           "CReceive.Comment " +
										  "FROM CReceive " +
										 "WHERE CReceive.BranchNumber = " + myClass.BranchNumber + " " +
											 "AND CReceive.BFINumber = " + lBFINumber + " " +
											 "AND CReceive.CustomerNumber = " + lCustomerNumber + " " +
										     "AND CReceive.ChequeNumber = @ChequeNumber " +
											 "AND CReceive.CTime >= DateAdd(Year,-1,GetDate())" + " " +
											 "AND CReceive.CTime <= DateAdd(Year,1,GetDate())" + " " +
										     "AND CReceive.Status IS NULL " +
										"ORDER BY CReceive.CTime DESC" +
										    "";
					// Only the cheque number goes in as a parameter; the other filters are numbers
					// written into the command text.
					cmSql.Parameters.AddWithValue("@ChequeNumber", tbChequeNumber.Text);
					dtReader = cmSql.ExecuteReader();
					// Field values are copied into the form as they are read, before it is known
					// whether the earlier cheque still has money left.
					if(dtReader.Read()) {
						iOrdinal = dtReader.GetOrdinal("BranchNumber");
						if(!dtReader.IsDBNull(iOrdinal)) {
							lReturnBranchNumber = dtReader.GetInt32(iOrdinal);
						}
						iOrdinal = dtReader.GetOrdinal("ID");
						if(!dtReader.IsDBNull(iOrdinal)) {
							lReturnID = dtReader.GetInt32(iOrdinal);
						}
						
						iOrdinal = dtReader.GetOrdinal("BFIBranchName");
						if(!dtReader.IsDBNull(iOrdinal)) {
							tbBFIBranchName.Text = dtReader.GetString(iOrdinal).TrimEnd();
						}
						iOrdinal = dtReader.GetOrdinal("MoneyReceive");
						if(!dtReader.IsDBNull(iOrdinal)) {
							dMoneyM = dtReader.GetDecimal(iOrdinal);
							// The cheque amount shown becomes the earlier receipt's MoneyReceive,
							// and dMoneyLeft is computed from that figure.
							tbChequeMoney.Text = dMoneyM.ToString(myClass.GetDecimalPlacesFormatString());
						}
						iOrdinal = dtReader.GetOrdinal("PayDate");
						if(!dtReader.IsDBNull(iOrdinal)) {
							dpPayDate.Value = dtReader.GetDateTime(iOrdinal);
						}
						iOrdinal = dtReader.GetOrdinal("PayName");
						if(!dtReader.IsDBNull(iOrdinal)) {
							tbPayName.Text = dtReader.GetString(iOrdinal).TrimEnd();
						}
						iOrdinal = dtReader.GetOrdinal("OwnerName");
						if(!dtReader.IsDBNull(iOrdinal)) {
							tbOwnerName.Text = dtReader.GetString(iOrdinal).TrimEnd();
						}
						iOrdinal = dtReader.GetOrdinal("ChequeStatus");
						if(!dtReader.IsDBNull(iOrdinal)) {
							// The stored status is used directly as the combo index.
							cbChequeStatus.SelectedIndex = dtReader.GetInt32(iOrdinal);
						}
						iOrdinal = dtReader.GetOrdinal("Comment");
						if(!dtReader.IsDBNull(iOrdinal)) {
							tbComment.Text = dtReader.GetString(iOrdinal).TrimEnd();
						}
					}
					// The reader is closed before the command is reused for the sum query on the
					// same connection.
					dtReader.Close();

					// An ID of 0, or no row at all, counts as no earlier cheque.
					if(lReturnID > 0) {
						// Adds up what has already been applied from that receipt across its
						// detail rows with a NULL Status.
						cmSql.CommandText = "SELECT SUM(CReceiveD.MoneyReceive) AS 'SumMoneyReceive'" +
											" FROM CReceiveD " +
											" WHERE CReceiveD.BranchNumber = " + lReturnBranchNumber + " " +
											" AND CReceiveD.ID = " + lReturnID + " " +
											" AND CReceiveD.Status IS NULL";
						dtReader = cmSql.ExecuteReader();
						if(dtReader.Read()) {
							iOrdinal = dtReader.GetOrdinal("SumMoneyReceive");
							// A NULL sum means no detail rows, so nothing has been applied yet and
							// dMoneyD stays 0.
							if(!dtReader.IsDBNull(iOrdinal)) {
								dMoneyD = dtReader.GetDecimal(iOrdinal);
							}
						}

						lIDCReceive = lReturnID;
						lBranchNumberCReceive = lReturnBranchNumber;
						dMoneyUse = dMoneyD;
						// Money still available on the earlier cheque, e.g. cheque 10,000.00 with
						// 6,500.00 already applied gives 3,500.00.
						dMoneyLeft = dMoneyM - dMoneyUse;
						// A cheque with nothing left is refused, and the link fields are cleared
						// so no row can point at it.
						if(dMoneyLeft == 0) {
							lIDCReceive = 0;
							lBranchNumberCReceive = 0;
							dMoneyUse = 0;
							dMoneyLeft = 0;
							bReturn = false;
						  	MessageBox.Show("เช็คเลขที่ " + tbChequeNumber.Text + " ซ้ำกับที่เคยรับมาแล้ว.\n" +
										  "และนำมาหักบิลขายหมดแล้ว ไม่สามารถนำมารับซ้ำได้อีก !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							tbChequeNumber.Focus();
						}
						else {
							lbMoneyUse.Text = "ใช้หักบิลขายไปแล้ว (" + dMoneyUse.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";

							// These fields are locked so the reused cheque keeps the details
							// already stored for it. Only the amount applied stays editable.
							tbChequeMoney.Enabled = false;
							dpPayDate.Enabled = false;
							tbBFIBranchName.Enabled = false;
							tbPayName.Enabled = false;
							tbOwnerName.Enabled = false;
							cbChequeStatus.Enabled = false;
							tbComment.Enabled = false;
							tbMoney.Focus();
						}
					}
					else {
						// No earlier receipt was found: the used-amount label and the link fields
						// are reset so the row is saved as a new cheque.
						lbMoneyUse.Text = "";
						lIDCReceive = 0;
						lBranchNumberCReceive = 0;
						dMoneyUse = 0;
						dMoneyLeft = 0;
					}
					cnSql.Close();
				}
				else {
					// A duplicate already in the parent grid is refused without querying the
					// database.
					bReturn = false;
					MessageBox.Show("เช็คเลขที่ " + tbChequeNumber.Text + " ซ้ำกับที่เพิ่งป้อนรับไป.\n" +
						"ไม่สามารถนำมารับซ้ำได้ !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					tbChequeNumber.Focus();
				}
				// Recomputes dMoneyLeft from the cheque amount now in the box. For a reused cheque
				// this gives the same value as above. For a new one dMoneyUse is 0, so the whole
				// cheque amount is available.
				MakeTrueValue();
			}
			else {
				// Same reset as when no earlier receipt exists, so stale link values never reach
				// InsertData or EditData.
				lbMoneyUse.Text = "";
				lIDCReceive = 0;
				lBranchNumberCReceive = 0;
				dMoneyUse = 0;
				dMoneyLeft = 0;
			}
			return bReturn;
		}
		/// <summary>
		/// Runs the same checks and messages as InsertData; only the final step differs, updating
		/// the parent's current row instead of adding one.
		/// </summary>
		private void EditData() {
			decimal dMoneyUse;
			dMoneyUse = 0;
			decimal dMoneyRemain;
			dMoneyRemain = 0;
			decimal dTotalRemainPay;
			dTotalRemainPay = 0;

			bool bError = true;
			string tMessage = "";


			MakeTrueValue();


			if(bError) {
				dMoneyUse = Convert.ToDecimal(tbMoney.Text);
				dTotalRemainPay = Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text));
				if(dMoneyUse > dTotalRemainPay) {
					bError = false;
					tMessage = "จำนวนเงินที่ใช้หักบิลขาย ต้องไม่มากกว่า จำนวนเงินรวมยอดค้างชำระ (" + lbTotalRemainPay.Text + ")!";
					tbMoney.Focus();
				}
				else if(dMoneyUse > dMoneyLeft) {
					bError = false;
					tMessage = "จำนวนเงินที่ใช้หักบิลขาย ต้องไม่มากกว่า ยอดเงินที่เหลือจากเช็คที่ผ่านการหักบิลขายบิลอื่นมาแล้ว\n" +
						"ในที่นี้คือ ต้องไม่มากกว่า " + dMoneyLeft.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					tbMoney.Focus();
				}
				else {
					dMoneyRemain = dTotalRemainPay - dMoneyUse;
					lbRemainPay.Text = dMoneyRemain.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
				}
			}
			if(bError) {
				if(cbBFI.SelectedIndex == 0) {
					bError = false;
					tMessage = "กรุณาเลือกสถาบันการเงิน (ธนาคาร) OK!";
					cbBFI.Focus();
				}
			}
			if(bError) {
				if(tbChequeNumber.Text == "") {
					bError = false;
					tMessage = "กรุณาป้อนเลขที่เช็ค ก่อนกดปุ่ม OK!";
					tbChequeNumber.Focus();
				}
			}			
			if(bError) {
				if(Convert.ToDecimal(tbChequeMoney.Text) == 0) {
					bError = false;
					tMessage = "กรุณาป้อนจำนวนเงินที่ระบุในเช็ค ก่อนกดปุ่ม OK!";
					tbChequeMoney.Focus();
				}
			}
			if(bError) {
				if(Convert.ToDecimal(tbMoney.Text) == 0) {
					bError = false;
					tMessage = "กรุณาป้อนจำนวนเงินที่ได้ ก่อนกดปุ่ม OK!";
					tbMoney.Focus();
				}
			}
			
			if(bError) {
				DataRow rowNew = null;
				// The grid's current row is mapped to its DataTable row through RowIndex, and that
				// row is updated in place.
				rowNew = fParent.ChequeDataSet.Tables["Cheque"].Rows[fParent.dtGCheque.GetRow(fParent.dtGCheque.Row).RowIndex];
				// ID and BranchNumber are rewritten from the latest check, so an edited row can
				// gain or lose its link to an earlier receipt.
				rowNew["ID"] = lIDCReceive;
				rowNew["BranchNumber"] = lBranchNumberCReceive;
				rowNew["BFINumber"] = Convert.ToInt32(cbBFI.SelectedValue);
				rowNew["BFIName"] = cbBFI.Text;
				rowNew["MoneyReceive"] = Convert.ToDecimal(tbMoney.Text);
				rowNew["ChequeNumber"] = tbChequeNumber.Text;
				rowNew["ChequeMoney"] = Convert.ToDecimal(tbChequeMoney.Text);
				rowNew["BFIBranchName"] = tbBFIBranchName.Text;
				rowNew["PayDate"] = dpPayDate.Value;
				rowNew["PayName"] = tbPayName.Text;
				rowNew["OwnerName"] = tbOwnerName.Text;
				rowNew["ChequeStatus"] = cbChequeStatus.SelectedIndex;
				rowNew["Comment"] = tbComment.Text;
				// No Rows.Add or item-count refresh is needed because the row already belongs to
				// the table.
				fParent.dtGCheque.AutoSizeColumns();
				DialogResult = DialogResult.OK;
			}
			else {
				MessageBox.Show(tMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Leaving the cheque number runs the lookup, which may fill in and lock the other cheque
		/// fields.
		/// </summary>
		private void tbChequeNumber_Leave(object sender, System.EventArgs e) {
			CheckChequeRecieve();
		}

		/// <summary>
		/// Any key pressed in the bank list moves focus to the cheque number.
		/// </summary>
		private void cbBFI_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			tbChequeNumber.Focus();
		}

		private void cbBFI_SelectedIndexChanged(object sender, System.EventArgs e) {
			if(m_bDocbBFI_SelectedIndexChanged) {
				// lBFINumber is refreshed before the check because CheckChequeRecieve reads it,
				// not the combo.
				lBFINumber = Convert.ToInt32(cbBFI.SelectedValue);
				CheckChequeRecieve();
			}			
		}

		/// <summary>
		/// Each change to the amount applied refreshes the remaining-outstanding label right away.
		/// </summary>
		private void tbMoney_TextChanged(object sender, System.EventArgs e) {
			ShowRemainPay();
		}
		/// <summary>
		/// Runs on every keystroke. Partial text that does not parse counts as 0 until it does.
		/// </summary>
		private void ShowRemainPay() {
			decimal dTotalRemainPay;
			dTotalRemainPay = 0;
			decimal dMoneyUse;
			dMoneyUse = 0;
			decimal dMoneyRemain;
			dMoneyRemain = 0;			

			// lbTotalRemainPay is parsed without a guard, unlike tbMoney below. Example:
			// outstanding 5,000.00 with 1500 typed shows 3,500.00.
			dTotalRemainPay = Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text));
			try {
				dMoneyUse = Convert.ToDecimal(tbMoney.Text);
			}
			catch {
				dMoneyUse = 0;
			}

			dMoneyRemain = dTotalRemainPay - dMoneyUse;
			lbRemainPay.Text = dMoneyRemain.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Designer components are released only on an explicit Dispose, then the base form
			// disposes itself.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lbTotalRemainPay = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbRemainPay = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dpPayDate = new System.Windows.Forms.DateTimePicker();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.tbMoney = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbBFIBranchName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbChequeNumber = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbPayName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbOwnerName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbChequeStatus = new System.Windows.Forms.ComboBox();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbChequeMoney = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbMoneyLeft = new System.Windows.Forms.Label();
            this.lbMoneyUse = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cbBFI = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTotalRemainPay
            // 
            this.lbTotalRemainPay.BackColor = System.Drawing.Color.Transparent;
            this.lbTotalRemainPay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbTotalRemainPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalRemainPay.ForeColor = System.Drawing.Color.Red;
            this.lbTotalRemainPay.Location = new System.Drawing.Point(266, 20);
            this.lbTotalRemainPay.Name = "lbTotalRemainPay";
            this.lbTotalRemainPay.Size = new System.Drawing.Size(214, 32);
            this.lbTotalRemainPay.TabIndex = 1;
            this.lbTotalRemainPay.Text = "0";
            this.lbTotalRemainPay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(11, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(249, 32);
            this.label12.TabIndex = 0;
            this.label12.Text = "รวมยอดค้างชำระ";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(14, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(246, 32);
            this.label3.TabIndex = 5;
            this.label3.Text = "ยอดค้างชำระคงเหลือ";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbRemainPay
            // 
            this.lbRemainPay.BackColor = System.Drawing.Color.Transparent;
            this.lbRemainPay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbRemainPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbRemainPay.ForeColor = System.Drawing.Color.Red;
            this.lbRemainPay.Location = new System.Drawing.Point(266, 96);
            this.lbRemainPay.Name = "lbRemainPay";
            this.lbRemainPay.Size = new System.Drawing.Size(214, 32);
            this.lbRemainPay.TabIndex = 6;
            this.lbRemainPay.Text = "0";
            this.lbRemainPay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(55, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(217, 22);
            this.label2.TabIndex = 7;
            this.label2.Text = "&Pay Date (วันที่สั่งจ่าย)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dpPayDate
            // 
            this.dpPayDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpPayDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpPayDate.Location = new System.Drawing.Point(278, 83);
            this.dpPayDate.Name = "dpPayDate";
            this.dpPayDate.Size = new System.Drawing.Size(174, 22);
            this.dpPayDate.TabIndex = 8;
            this.dpPayDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpPayDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpPayDate_KeyPress);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Moccasin;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(570, 409);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(107, 32);
            this.btCancel.TabIndex = 21;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(453, 409);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(110, 32);
            this.btOK.TabIndex = 20;
            this.btOK.Text = "&OK (เพิ่ม)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // tbMoney
            // 
            this.tbMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMoney.ForeColor = System.Drawing.Color.Red;
            this.tbMoney.Location = new System.Drawing.Point(266, 55);
            this.tbMoney.MaxLength = 12;
            this.tbMoney.Name = "tbMoney";
            this.tbMoney.Size = new System.Drawing.Size(214, 38);
            this.tbMoney.TabIndex = 3;
            this.tbMoney.Text = "0";
            this.tbMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMoney.TextChanged += new System.EventHandler(this.tbMoney_TextChanged);
            this.tbMoney.Leave += new System.EventHandler(this.tbMoney_Leave);
            this.tbMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            this.tbMoney.Enter += new System.EventHandler(this.tbMoney_Enter);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Location = new System.Drawing.Point(6, 55);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(254, 34);
            this.label7.TabIndex = 2;
            this.label7.Text = "&Money (จำนวนเงินที่ใช้หักบิลขาย)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbBFIBranchName
            // 
            this.tbBFIBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBFIBranchName.ForeColor = System.Drawing.Color.Blue;
            this.tbBFIBranchName.Location = new System.Drawing.Point(278, 108);
            this.tbBFIBranchName.MaxLength = 99;
            this.tbBFIBranchName.Name = "tbBFIBranchName";
            this.tbBFIBranchName.Size = new System.Drawing.Size(399, 22);
            this.tbBFIBranchName.TabIndex = 10;
            this.tbBFIBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBFIBranchName_KeyPress);
            this.tbBFIBranchName.Enter += new System.EventHandler(this.tbBFIBranchName_Enter);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Location = new System.Drawing.Point(52, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(220, 23);
            this.label5.TabIndex = 9;
            this.label5.Text = "BFI &Branch (สาขา สถาบันการเงิน)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbChequeNumber
            // 
            this.tbChequeNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbChequeNumber.ForeColor = System.Drawing.Color.Blue;
            this.tbChequeNumber.Location = new System.Drawing.Point(278, 33);
            this.tbChequeNumber.MaxLength = 24;
            this.tbChequeNumber.Name = "tbChequeNumber";
            this.tbChequeNumber.Size = new System.Drawing.Size(262, 22);
            this.tbChequeNumber.TabIndex = 3;
            this.tbChequeNumber.Leave += new System.EventHandler(this.tbChequeNumber_Leave);
            this.tbChequeNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbChequeNumber_KeyPress);
            this.tbChequeNumber.Enter += new System.EventHandler(this.tbChequeNumber_Enter);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(52, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(220, 23);
            this.label4.TabIndex = 2;
            this.label4.Text = "* Cheque &Number (เลขที่เช็ค)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPayName
            // 
            this.tbPayName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPayName.ForeColor = System.Drawing.Color.Blue;
            this.tbPayName.Location = new System.Drawing.Point(278, 133);
            this.tbPayName.MaxLength = 149;
            this.tbPayName.Name = "tbPayName";
            this.tbPayName.Size = new System.Drawing.Size(399, 22);
            this.tbPayName.TabIndex = 12;
            this.tbPayName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPayName_KeyPress);
            this.tbPayName.Enter += new System.EventHandler(this.tbPayName_Enter);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(52, 133);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(220, 23);
            this.label1.TabIndex = 11;
            this.label1.Text = "Pa&y Name (ชื่อผู้รับเงิน)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbOwnerName
            // 
            this.tbOwnerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbOwnerName.ForeColor = System.Drawing.Color.Blue;
            this.tbOwnerName.Location = new System.Drawing.Point(278, 158);
            this.tbOwnerName.MaxLength = 149;
            this.tbOwnerName.Name = "tbOwnerName";
            this.tbOwnerName.Size = new System.Drawing.Size(399, 22);
            this.tbOwnerName.TabIndex = 14;
            this.tbOwnerName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbOwnerName_KeyPress);
            this.tbOwnerName.Enter += new System.EventHandler(this.tbOwnerName_Enter);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Location = new System.Drawing.Point(52, 158);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(220, 23);
            this.label6.TabIndex = 13;
            this.label6.Text = "O&wner Name (ชื่อ เจ้าของเช็ค)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Location = new System.Drawing.Point(57, 184);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(215, 23);
            this.label8.TabIndex = 15;
            this.label8.Text = "Cheque &Status (สถานะ เช็ค)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbChequeStatus
            // 
            this.cbChequeStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChequeStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbChequeStatus.ForeColor = System.Drawing.Color.Brown;
            this.cbChequeStatus.FormattingEnabled = true;
            this.cbChequeStatus.Items.AddRange(new object[] {
            "ยังไม่ได้ขึ้นเงิน",
            "ได้เงินเข้าบัญชีแล้ว",
            "เช็คคืน"});
            this.cbChequeStatus.Location = new System.Drawing.Point(278, 183);
            this.cbChequeStatus.Name = "cbChequeStatus";
            this.cbChequeStatus.Size = new System.Drawing.Size(174, 24);
            this.cbChequeStatus.TabIndex = 16;
            this.cbChequeStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbChequeStatus_KeyPress);
            // 
            // tbComment
            // 
            this.tbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbComment.ForeColor = System.Drawing.Color.Blue;
            this.tbComment.Location = new System.Drawing.Point(278, 210);
            this.tbComment.MaxLength = 199;
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(399, 22);
            this.tbComment.TabIndex = 18;
            this.tbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment_KeyPress);
            this.tbComment.Enter += new System.EventHandler(this.tbComment_Enter);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.Location = new System.Drawing.Point(52, 210);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(220, 23);
            this.label9.TabIndex = 17;
            this.label9.Text = "Commen&t (หมายเหตุ)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbChequeMoney
            // 
            this.tbChequeMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbChequeMoney.ForeColor = System.Drawing.Color.Red;
            this.tbChequeMoney.Location = new System.Drawing.Point(278, 58);
            this.tbChequeMoney.MaxLength = 12;
            this.tbChequeMoney.Name = "tbChequeMoney";
            this.tbChequeMoney.Size = new System.Drawing.Size(174, 22);
            this.tbChequeMoney.TabIndex = 5;
            this.tbChequeMoney.Text = "0";
            this.tbChequeMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbChequeMoney.Leave += new System.EventHandler(this.tbChequeMoney_Leave);
            this.tbChequeMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbChequeMoney_KeyPress);
            this.tbChequeMoney.Enter += new System.EventHandler(this.tbChequeMoney_Enter);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(52, 58);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(220, 22);
            this.label10.TabIndex = 4;
            this.label10.Text = "* Cheque Mone&y (จำนวนเงินในเช็ค)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbMoneyLeft);
            this.groupBox1.Controls.Add(this.lbTotalRemainPay);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.tbMoney);
            this.groupBox1.Controls.Add(this.lbRemainPay);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox1.Location = new System.Drawing.Point(12, 243);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(665, 147);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Receive ";
            // 
            // lbMoneyLeft
            // 
            this.lbMoneyLeft.BackColor = System.Drawing.Color.Transparent;
            this.lbMoneyLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMoneyLeft.ForeColor = System.Drawing.Color.Blue;
            this.lbMoneyLeft.Location = new System.Drawing.Point(486, 62);
            this.lbMoneyLeft.Name = "lbMoneyLeft";
            this.lbMoneyLeft.Size = new System.Drawing.Size(173, 22);
            this.lbMoneyLeft.TabIndex = 4;
            this.lbMoneyLeft.Text = "Max (0)";
            this.lbMoneyLeft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMoneyUse
            // 
            this.lbMoneyUse.BackColor = System.Drawing.Color.Transparent;
            this.lbMoneyUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMoneyUse.ForeColor = System.Drawing.Color.Blue;
            this.lbMoneyUse.Location = new System.Drawing.Point(458, 58);
            this.lbMoneyUse.Name = "lbMoneyUse";
            this.lbMoneyUse.Size = new System.Drawing.Size(219, 22);
            this.lbMoneyUse.TabIndex = 6;
            this.lbMoneyUse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(57, 6);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(215, 22);
            this.label16.TabIndex = 0;
            this.label16.Text = "* &BFI (สถาบันการเงิน)";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbBFI
            // 
            this.cbBFI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBFI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBFI.ForeColor = System.Drawing.Color.Brown;
            this.cbBFI.FormattingEnabled = true;
            this.cbBFI.Location = new System.Drawing.Point(278, 6);
            this.cbBFI.Name = "cbBFI";
            this.cbBFI.Size = new System.Drawing.Size(399, 24);
            this.cbBFI.TabIndex = 1;
            this.cbBFI.SelectedIndexChanged += new System.EventHandler(this.cbBFI_SelectedIndexChanged);
            this.cbBFI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBFI_KeyPress);
            // 
            // fCReceiveAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(689, 453);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.cbBFI);
            this.Controls.Add(this.lbMoneyUse);
            this.Controls.Add(this.tbChequeMoney);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cbChequeStatus);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.dpPayDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbOwnerName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbPayName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbChequeNumber);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbBFIBranchName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fCReceiveAddEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cheque Receive Add (เพิ่มข้อมูลการรับเช็ค)";
            this.Load += new System.EventHandler(this.fCReceiveAddEdit_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}

/*
 * Pays several bills selected in the dtGBuy grid at once, all of the current branch and one
 * supplier, by spreading the amounts entered in an fPayMoney dialog over cash, cheques, transfers,
 * credit notes and the supplier's advance balance. btPayClick checks the selection against the Buy
 * table, shows the dialog, re-reads the bills to catch changes made meanwhile, and then writes
 * every method in a fixed order inside one transaction. The methods share a cursor over the
 * selected bills, so each one starts where the previous one stopped. After commit, per-bill
 * results kept in parallel arrays are copied into BuyDataSet.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;

namespace ZenviTra
{
	public partial class fBuyDetail : System.Windows.Forms.Form
	{
		/// <summary>
		/// Click handler for the pay button; it holds no logic of its own and passes straight to
		/// btPayClick.
		/// </summary>
		private void btPay_Click(object sender, System.EventArgs e)
		{
			btPayClick();
		}

		/// <summary>
		/// Runs the payment flow in three stages. First it validates the selected bills over one
		/// connection session. Then it shows the payment dialog with no connection open. After OK
		/// it validates again and writes every payment inside one SqlTransaction. A failed check or
		/// a caught exception sets isPass to false and stores a message in errText. Later stages
		/// then skip, the transaction is disposed without commit, and the message is shown. Only an
		/// OK from the dialog leads to database writes.
		/// </summary>
		private void btPayClick()
		{
			long BranchNumber;
			int vIndex;
			// Single gate flag for the whole method. Every loop condition and stage tests it, so
			// the first failure stops further checks and writes. errText keeps the message of the
			// last check that failed.
			bool isPass = true;
			// Sum of TotalPrice minus PaidMoney over the selected bills, read before the dialog.
			// It is shown in the dialog and compared again after OK to detect bills that were paid
			// or edited in between.
			decimal vGetTotalRemainPay;
			vGetTotalRemainPay = 0;
			// Sum of TotalPrice over the selection before the dialog. After OK it is compared with
			// vGetPayTotalMoney, which is summed the same way from fresh reads.
			decimal TotalMoney;
			TotalMoney = 0;
			decimal vGetPaidMoney;
			vGetPaidMoney = 0;
	
            // The connection is opened for the first validation and closed while the dialog is
            // open. It is reopened for the re-check and the writes. One SqlCommand is reused for
            // every statement, so each reader must be closed before the next command runs.
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand MyCommand = MyConnection.CreateCommand();
			// Stays null until the write stage begins. The failure branch at the end uses the null
			// test to know whether there is a transaction to dispose.
			SqlTransaction MyTran = null;
			SqlDataReader MyDataReader;
			
			String SupplierName="";
			long SupplierNumber = 0;

			int vOrdinal=0;
			decimal vRemainPay;
			vRemainPay = 0;
			String errText = "";
			String BillSupplierNo="";
			// Zero means no currency has been seen yet; the first non-null CurrencyID among the
			// selected bills becomes the reference.
			long CurrencyID = 0;

			// With nothing selected, the method only shows a prompt and touches no database.
			if (dtGBuy.SelectedItems.Count > 0)
			{	
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				MyConnection.Open();
				
				BranchNumber = myClass.BranchNumber;
				
				// The & operator evaluates both sides. Once isPass is false the condition fails,
				// so the loop stops right after the first row from another branch.
				for (vIndex = 0; (vIndex < dtGBuy.SelectedItems.Count) & isPass; vIndex = vIndex + 1)
				{
					// Every selected row must carry myClass.BranchNumber; rows of any other branch
					// stop the payment.
					if (BranchNumber != Convert.ToInt32(dtGBuy.GetRow(dtGBuy.SelectedItems[vIndex].Position).Cells["BranchNumber"].Value))
					{
						isPass = false;
						errText = "ไม่สามารถดำเนินการต่อได้ เนื่องจากรายการที่เลือก ไม่ใช่รายการของสาขาที่ใช้งานอยู่!";
					}
				}
				//===>Check Supplier
				if (isPass)
				{
					// The first selected row fixes the supplier. Its name is shown in the dialog
					// and used in later messages, and every selected row is compared with its
					// number.
					SupplierNumber = Convert.ToInt32(dtGBuy.GetRow(dtGBuy.SelectedItems[0].Position).Cells["SupplierNumber"].Value);
					SupplierName = Convert.ToString(dtGBuy.GetRow(dtGBuy.SelectedItems[0].Position).Cells["SupplierName"].Value).TrimEnd();
					for (vIndex = 0; (vIndex < dtGBuy.SelectedItems.Count) & isPass; vIndex = vIndex + 1)
					{
						if (SupplierNumber != Convert.ToInt32(dtGBuy.GetRow(dtGBuy.SelectedItems[vIndex].Position).Cells["SupplierNumber"].Value))
						{
							isPass = false;
							errText = "ไม่สามารถดำเนินการต่อได้ เนื่องจากรายการที่เลือก ไม่ใช่รายการของผู้จำหน่ายคนเดียวกัน!";
						}
						if (isPass)
						{
							// Reads the current state of one bill from the Buy table instead of
							// relying on grid values. RemainPay is computed in SQL as TotalPrice
							// minus PaidMoney.
							MyCommand.CommandText = "SELECT Buy.BillNumber,(Buy.TotalPrice - Buy.PaidMoney) AS 'RemainPay',Buy.TotalPrice AS 'TotalPrice',Buy.CurrencyID,Buy.Status FROM Buy WHERE Buy.BranchNumber = " + myClass.BranchNumber.ToString() + " AND Buy.BuyNumber = " + Convert.ToInt32(dtGBuy.GetRow(dtGBuy.SelectedItems[vIndex].Position).Cells["BuyNumber"].Value).ToString();
							MyDataReader = MyCommand.ExecuteReader();
							// If the bill row is not found, none of the checks below run and
							// nothing is added to the sums, so that row passes without an error.
							if (MyDataReader.Read())
							{
								vOrdinal = MyDataReader.GetOrdinal("BillNumber");
								if (!MyDataReader.IsDBNull(vOrdinal)) {BillSupplierNo = MyDataReader.GetString(vOrdinal).TrimEnd();} else {BillSupplierNo = "";}
									
								// Reset for each bill so that a NULL RemainPay counts as zero and
								// trips the nothing-left check below, just like a real zero.
								vRemainPay = 0;
								vOrdinal = MyDataReader.GetOrdinal("RemainPay");
								if (!MyDataReader.IsDBNull(vOrdinal)) {vRemainPay = MyDataReader.GetDecimal(vOrdinal);vGetTotalRemainPay = vGetTotalRemainPay + vRemainPay;}
								
								//========> Check About Error
								if (vRemainPay == 0)
								{
									// A remaining amount of zero means the bill has nothing left
									// to pay, so the whole selection is rejected. Example: bills
									// with 300 and 0 remaining fail on the second row.
									isPass = false;
									errText = "ไม่สามารถดำเนินการต่อได้" + "\nเนื่องจากรายการที่เลือก มีบางรายการที่ชำระเงินให้ผู้จำหน่ายแล้ว!" ;
								}
								
								vOrdinal = MyDataReader.GetOrdinal("TotalPrice");
								// A NULL TotalPrice adds nothing to TotalMoney.
								if (!MyDataReader.IsDBNull(vOrdinal)) {TotalMoney += MyDataReader.GetDecimal(vOrdinal);}
								
								vOrdinal = MyDataReader.GetOrdinal("CurrencyID");
								if (!MyDataReader.IsDBNull(vOrdinal))
								{
									// Rows whose CurrencyID is NULL are skipped by this check.
									// Among the other rows, any value that differs from the first
									// one fails the selection, so one payment never mixes
									// currencies.
									if (CurrencyID == 0)
									{
										CurrencyID = MyDataReader.GetInt32(vOrdinal);
									}
									else
									{
										if (CurrencyID != MyDataReader.GetInt32(vOrdinal))
										{
											isPass = false;
											errText = "ไม่สามารถดำเนินการต่อได้ เนื่องจากรายการที่เลือก มีเงินตราไม่เหมือนกัน!";
										}
									}
								}
								vOrdinal = MyDataReader.GetOrdinal("Status");
								// Any non-null Status on a Buy row blocks payment. Only rows with
								// Status NULL pass, both here and in the re-check after the
								// dialog.
								if (!MyDataReader.IsDBNull(vOrdinal))
								{
									isPass = false;
									errText = "ไม่สามารถดำเนินการต่อได้ เนื่องจากรายการที่เลือก มีบางรายการที่ยกเลิกไปแล้ว!";
								}
								//========> Check About Error
							}
							// Closed before the next iteration builds a new command on the same
							// connection.
							MyDataReader.Close();
						}
					}
				}
				// Closed before the modal dialog, so no connection is held while the user enters
				// amounts.
				MyConnection.Close();
				
				this.Cursor = System.Windows.Forms.Cursors.Default;
				if (isPass)
				{
					
					// The dialog receives the summary figures as formatted label text, plus the
					// context values below. After OK, the amounts are read back from its labels
					// and grids.
					fPayMoney myDialog = new fPayMoney();
					// Cursor over the selected bills, shared by all payment sections. vBuyNumber
					// and vIndex name the current bill, vRemainPay and vPaidMoney hold its open
					// and paid amounts, and PayType collects the bit flags of the methods used on
					// it.
					long vBuyNumber = 0;
					int vOrdinal1 = 0;
					int vRowIndex = 0;
					long PayType=0;
					
					decimal vPaidMoney=0;
					decimal vGetDetailRemainPay=0;
					decimal vGetPayTotalMoney=0;
					
					DataRow vDataRow;
					
					// Amounts per payment method. Each section first reads the dialog's total for
					// its method; the grid-based methods then reassign the amount row by row.
					decimal Cash = 0;
					DateTime CashPaidDate = System.DateTime.Now;
					
					decimal Cheque = 0;
					
					decimal vChequeMoney = 0;
					String vBFIName = "";
					String vChequeNumber = "";
					
					decimal TotalPayMoney = 0;
					DateTime vPayDate = System.DateTime.Now;
					
					long BFINumber = 0;
					long ChequeNumber = 0;
					long ChequeBranchNumber = 0;
					long ChequeUsedSupplierNumber = 0;
					String ChequeUsedSupplierName = "";
					
					decimal Transfer = 0;
					
					decimal CreditNum = 0;
					long CreditNumID = 0;
					String CreditNumber = "";
					
					decimal AdvanceCN = 0;
					
					decimal vGetReturnMoney = 0;
					decimal vGetRemainMoney = 0;
					long vCreditReturnFinish = 0;
					long vCreditCNStatus=0;
					
					decimal vAdvanceBalance = 0;
					long vSupplierACNID = 0;
					
					// Slot i receives the BuyDataSet row index of the i-th selected bill once a
					// payment touches it, and -1 marks bills not reached. The refresh after commit
					// stops at the first -1.
					int[] BuyIndex = new int[dtGBuy.SelectedItems.Count];
					for (int i = 0; i < dtGBuy.SelectedItems.Count;i++)
					{
						BuyIndex[i] = -1;
					}
					// Parallel to BuyIndex: the final Paid flag, PaidMoney, unpaid remainder and
					// PayType of each selected bill. They are written each time the cursor updates
					// a bill and copied to BuyDataSet only after commit.
					long[] vPaid = new long[dtGBuy.SelectedItems.Count];
					decimal[] vBuyPaidMoney = new decimal[dtGBuy.SelectedItems.Count];
					decimal[] vUnpaid = new decimal[dtGBuy.SelectedItems.Count];
					long[] vPayType = new long[dtGBuy.SelectedItems.Count];
					
					myDialog.lbSupplierName.Text = SupplierName;
					myDialog.lbNumberOfBill.Text = dtGBuy.SelectedItems.Count.ToString();
					myDialog.lbTotalMoney.Text = TotalMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					// Amount already paid before this payment. Example: TotalMoney 1,000 with
					// vGetTotalRemainPay 800 gives 200.
					vGetPaidMoney = TotalMoney-vGetTotalRemainPay;
					myDialog.lbPaidMoney.Text  = vGetPaidMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					myDialog.lbTotalRemainPay.Text = vGetTotalRemainPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					// lbRemainPay starts equal to the total remaining amount.
					myDialog.lbRemainPay.Text = vGetTotalRemainPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					
					// Context handed to the dialog; these are the same helper, operator, branch
					// and supplier values this method uses in its own statements.
					myDialog.myClass = myClass;
					myDialog.lLoginONumber = lLoginONumber;
					myDialog.lBranchNumber = BranchNumber;
					myDialog.lSupplierNumber = SupplierNumber;
					
					// All five method labels start at zero in the plain decimal format, because
					// Cash is still 0 here. After OK, each label is passed through
					// myClass.CutComma and converted to get that method's amount.
					myDialog.lbCash.Text = Cash.ToString(myClass.GetDecimalPlacesFormatString());
					myDialog.lbCheque.Text = Cash.ToString(myClass.GetDecimalPlacesFormatString());
					myDialog.lbTransfer.Text = Cash.ToString(myClass.GetDecimalPlacesFormatString());
					myDialog.lbCreditNote.Text = Cash.ToString(myClass.GetDecimalPlacesFormatString());
					myDialog.lbAdvanceCN.Text = Cash.ToString(myClass.GetDecimalPlacesFormatString());
					
					// Any result other than OK leaves the database untouched, and no message is
					// shown.
					if (myDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
						MyConnection.Open();
						
						//========> Check About Error

						for (vIndex = 0; (vIndex < dtGBuy.SelectedItems.Count) & isPass; vIndex = vIndex + 1)
						{
							// Re-reads each selected bill, because another user may have paid,
							// edited or cancelled one while the dialog was open.
							MyCommand.CommandText = "SELECT (Buy.TotalPrice - Buy.PaidMoney) AS 'RemainPay',Buy.TotalPrice AS 'TotalPrice',Buy.Status FROM Buy WHERE BranchNumber = " + myClass.BranchNumber.ToString() + " AND BuyNumber = " + Convert.ToInt32(dtGBuy.GetRow(dtGBuy.SelectedItems[vIndex].Position).Cells["BuyNumber"].Value).ToString();
							MyDataReader = MyCommand.ExecuteReader();
							if (MyDataReader.Read())
							{
								vRemainPay = 0;
								vOrdinal = MyDataReader.GetOrdinal("RemainPay");
								// Sums the fresh remaining amounts for comparison with the total
								// from before the dialog.
								if (!MyDataReader.IsDBNull(vOrdinal)) {vRemainPay = MyDataReader.GetDecimal(vOrdinal);vGetDetailRemainPay = vGetDetailRemainPay + vRemainPay;}
								
								vOrdinal = MyDataReader.GetOrdinal("TotalPrice");
								if (!MyDataReader.IsDBNull(vOrdinal)) {vGetPayTotalMoney += MyDataReader.GetDecimal(vOrdinal);}
								
								vOrdinal = MyDataReader.GetOrdinal("Status");
								if (!MyDataReader.IsDBNull(vOrdinal))
								{
									isPass = false;
									errText = "ไม่สามารถดำเนินการต่อได้ เนื่องจากรายการที่เลือก \nมีบางรายการที่ยกเลิกไปแล้ว ในขณะที่กำลังทำการรับเงิน Dialog นี้อยู่!" ;
								}
								// Both checks run for each bill. If both apply, the
								// remaining-amount message overwrites the status message.
								if (vRemainPay == 0)
								{
									isPass = false;
									errText = "ไม่สามารถดำเนินการต่อได้ เนื่องจากรายการที่เลือก \nมีบางรายการที่ผู้จำหน่ายชำระเงินแล้ว ในขณะที่กำลังทำการรับเงิน Dialog นี้อยู่!" ;
								}
							}
							MyDataReader.Close();
						}
						
						// Catches changes the per-bill checks miss. Example: before the dialog,
						// bills showed 300 and 500 remaining, 800 in all. If 100 was paid on one
						// meanwhile, the re-read gives 700 and the payment is refused, even though
						// neither bill reached zero. A TotalPrice change with unchanged remaining
						// amounts is caught by the next test.
						if (vGetTotalRemainPay != vGetDetailRemainPay)
						{
							isPass = false;
							errText = "ไม่สามารถดำเนินการต่อได้ เนื่องจากรายการที่เลือกบางรายการ\nได้มีการแก้ไขบิล หรือ รับเงิน ในขณะที่กำลังทำการรับเงิน Dialog นี้อยู่!" ;
						}
						else if (TotalMoney != vGetPayTotalMoney)
						{
							// The remaining amounts matched, but the summed TotalPrice changed, so
							// a bill was edited while the dialog was open.
							isPass = false;
							errText = "ไม่สามารถดำเนินการต่อได้ เนื่องจากรายการที่เลือกบางรายการ\nได้มีการแก้ไขบิล ในขณะที่กำลังทำการรับเงิน Dialog นี้อยู่!" ;
						}
						//========> Check About Error
						
						//========> Pre Payment
					
						//========> Get Data before Paid
						
						if (isPass)
						{
							try
							{
								// Sets the cursor on the first selected bill. Every section below
								// continues from where the previous one left the cursor, so this
								// is the only explicit start.
								vIndex = 0;
								vBuyNumber = Convert.ToInt32(dtGBuy.GetRow(dtGBuy.SelectedItems[vIndex].Position).Cells["BuyNumber"].Value);
								
								vRemainPay = 0;
								vPaidMoney = 0;
								PayType = 0;
									
								MyCommand.CommandText = "SELECT (Buy.TotalPrice - Buy.PaidMoney) AS 'RemainPay',Buy.PaidMoney,Buy.PayType FROM Buy WHERE Buy.BranchNumber=" + myClass.BranchNumber.ToString() +  " AND Buy.BuyNumber=" + vBuyNumber.ToString();
								MyDataReader = MyCommand.ExecuteReader();
								// If the row is missing, the cursor starts with zero remaining,
								// zero paid and no PayType flags.
								if (MyDataReader.Read())
								{
									vOrdinal1 = MyDataReader.GetOrdinal("RemainPay");
									if (!MyDataReader.IsDBNull(vOrdinal1)) {vRemainPay = MyDataReader.GetDecimal(vOrdinal1);}
									
									vOrdinal1 = MyDataReader.GetOrdinal("PaidMoney");
									if (!MyDataReader.IsDBNull(vOrdinal1)) {vPaidMoney = MyDataReader.GetDecimal(vOrdinal1);}
									
									vOrdinal1 = MyDataReader.GetOrdinal("PayType");
									if (!MyDataReader.IsDBNull(vOrdinal1)) {PayType = MyDataReader.GetInt32(vOrdinal1);}
								}
								MyDataReader.Close();
							}
							catch (Exception ex)
							{
								isPass = false;
								errText = ex.Message;
							}
						}
						if (isPass)
						{
							try
							{
								// Every statement from here to the commit runs in this transaction
								// through MyCommand.Transaction. A failure in any later section
								// therefore undoes the writes of all sections.
								MyTran = MyConnection.BeginTransaction();
								MyCommand.Transaction = MyTran;
							}
							catch (Exception ex)
							{
								isPass = false;
								errText = ex.Message;
							}
						}
						//========> Get Data before Paid
						
						//========> Save Cash
						if (isPass)
						{
							try
							{
								// The dialog keeps amounts as formatted text, so the comma is
								// stripped before conversion. A cash amount of zero skips the
								// whole cash section.
								Cash = Convert.ToDecimal(myClass.CutComma(myDialog.lbCash.Text));
								// The cash date comes from the dialog and is written to the header
								// only; the CashPayD detail rows carry no date of their own
								// besides the server timestamps.
								CashPaidDate = myDialog.dtCashPayDate;
								if (Cash > 0)
								{
									TotalPayMoney = 0;
									vPayDate = System.DateTime.Now;
									
									try
									{
										// The next cash payment ID for the branch is the highest
										// existing ID plus one, or 1 when the branch has none. It
										// is held in TotalPayMoney and shared by the header and
										// every CashPayD row of this payment.
										MyCommand.CommandText = "SELECT TOP 1 CashPay.ID FROM CashPay WHERE CashPay.BranchNumber=" + myClass.BranchNumber.ToString() + " ORDER BY CashPay.ID DESC";
										MyDataReader = MyCommand.ExecuteReader();
										TotalPayMoney = 0;
										if (MyDataReader.Read())
										{
											TotalPayMoney = MyDataReader.GetInt32(0);
										}
										MyDataReader.Close();
										
										TotalPayMoney = TotalPayMoney + 1;
										//--> Insert Into CashPay
										MyCommand.CommandText = "INSERT INTO CashPay(BranchNumber,ID,SupplierNumber,PayMoney,PayDate,CONumber,UONumber,CTime,UTime) " +
										" VALUES(" +
										myClass.BranchNumber.ToString() + "," +
										TotalPayMoney.ToString() + "," +
										SupplierNumber.ToString() + "," +
										Cash.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
										"'" + CashPaidDate.Month.ToString() +  "-" +  CashPaidDate.Day.ToString() + "-"+ CashPaidDate.Year.ToString() + "'," +
										lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())"
										;
										// The date is written as month-day-year text. The header
										// records the whole cash amount once, while the CashPayD
										// rows split it per bill.
										MyCommand.ExecuteNonQuery();
									
								//--> Insert Detail Into CashPayDetail
										while (Cash > 0)
										{
											// If cash covers the current bill's remainder, the
											// bill is settled in full, its share is recorded and
											// the cursor moves on. Otherwise the else branch pays
											// part of the bill and ends the loop.
											if (Cash >= vRemainPay)
											{
												// Example: bills with 300 and 500 remaining, and 400
												// cash. The first pass pays 300 here and leaves 100
												// cash. The cursor moves to the second bill, where
												// the else branch pays 100 and leaves 400 open for
												// the next method.
												vPaidMoney = vPaidMoney + vRemainPay;
												// Converts to text with the decimal-places format
												// and back, which rounds to the configured
												// precision; with a two-place format, 100.1234
												// becomes 100.12. The same step follows every sum
												// and difference below, so the stored and compared
												// values agree.
												vPaidMoney = Convert.ToDecimal(vPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));
												
												// Bit 1 marks cash. The OR keeps flags already set
												// by earlier payments; for example, a PayType of 2
												// becomes 3.
												PayType = PayType | 1;
												
												MyCommand.CommandText = "UPDATE Buy " + 
												"SET PaidMoney = " + vPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ",PayType = " + PayType.ToString()  + ",Paid = 1" +
												" WHERE BranchNumber = " + myClass.BranchNumber.ToString() +
												" AND BuyNumber = " + vBuyNumber.ToString();
												// Paid = 1 is set only in the full-settlement
												// branch; the partial branches leave the column
												// unchanged.
												MyCommand.ExecuteNonQuery();
												
												// The detail amount is this bill's remainder, not
												// the cash total, so the CashPayD rows of one
												// payment add up to the header amount.
												MyCommand.CommandText = "INSERT INTO CashPayD(BranchNumber,ID,BuyNumber,PayMoney,CONumber,UONumber,CTime,UTime) " + 
												"VALUES(" + 
												myClass.BranchNumber.ToString() + "," + 
												TotalPayMoney.ToString() + "," + 
												vBuyNumber.ToString() + "," +
												vRemainPay.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
												lLoginONumber.ToString() + "," + 
												lLoginONumber.ToString() + ",GetDate(),GetDate())";
												MyCommand.ExecuteNonQuery();
												
												//--> Save For Update Datatable
												BuyIndex[vIndex] = dtGBuy.GetRow(dtGBuy.SelectedItems[vIndex].Position).RowIndex;
												// Recorded before the cursor moves, because vIndex
												// still points at the bill just settled.
												vPaid[vIndex] = 1;
												vBuyPaidMoney[vIndex] = vPaidMoney;
												vUnpaid[vIndex] = 0;
												vPayType[vIndex] = PayType;
												//<-- Save For Update Datatable
												
												Cash = Cash - vRemainPay;
												// vRemainPay is zeroed after the subtraction, so the
												// next loop pass starts from the next bill's freshly
												// read figures.
												Cash = Convert.ToDecimal(Cash.ToString(myClass.GetDecimalPlacesFormatString()));
												vRemainPay = 0;
												
												// Moves to the next selected bill and loads its
												// current remainder, paid amount and PayType from
												// the Buy table.
												vIndex = vIndex + 1;
												if (vIndex < dtGBuy.SelectedItems.Count)
												{
													
													vBuyNumber = Convert.ToInt32(dtGBuy.GetRow(dtGBuy.SelectedItems[vIndex].Position).Cells["BuyNumber"].Value);
													
													MyCommand.CommandText = "SELECT (Buy.TotalPrice - Buy.PaidMoney) AS 'RemainPay',Buy.PaidMoney,Buy.PayType FROM Buy WHERE Buy.BranchNumber=" + myClass.BranchNumber.ToString() +  " AND Buy.BuyNumber=" + vBuyNumber.ToString();
													MyDataReader = MyCommand.ExecuteReader();
													// Reset before reading, so a missing row leaves
													// zeros instead of the previous bill's values.
													vRemainPay = 0;
													vPaidMoney = 0;
													PayType = 0;
													
													if (MyDataReader.Read())
													{
														vOrdinal1 = MyDataReader.GetOrdinal("RemainPay");
														if (!MyDataReader.IsDBNull(vOrdinal1)) {vRemainPay = MyDataReader.GetDecimal(vOrdinal1);}
														
														vOrdinal1 = MyDataReader.GetOrdinal("PaidMoney");
														if (!MyDataReader.IsDBNull(vOrdinal1)) {vPaidMoney = MyDataReader.GetDecimal(vOrdinal1);}
														
														vOrdinal1 = MyDataReader.GetOrdinal("PayType");
														if (!MyDataReader.IsDBNull(vOrdinal1)) {PayType = MyDataReader.GetInt32(vOrdinal1);}
													}
													MyDataReader.Close();
												}
											}
											else
											{
												//Cash<vRemainPay
												vPaidMoney = vPaidMoney + Cash;
												// Partial payment: the cash is less than the
												// remainder, so all of it goes to this bill. Paid is
												// not set, and the loop ends because Cash becomes
												// zero.
												vPaidMoney = Convert.ToDecimal(vPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));
												PayType = PayType | 1;
												
												MyCommand.CommandText = "UPDATE Buy " + 
												"SET PaidMoney = " + vPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ",PayType = " + PayType.ToString()  + 
												" WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
												" AND BuyNumber=" + vBuyNumber.ToString();
												// Without Paid = 1, the bill stays open for the next
												// method or a later payment.
												MyCommand.ExecuteNonQuery();
												
												MyCommand.CommandText = "INSERT INTO CashPayD(BranchNumber,ID,BuyNumber,PayMoney,CONumber,UONumber,CTime,UTime) " + 
												"VALUES(" + 
												myClass.BranchNumber.ToString() + "," + 
												TotalPayMoney.ToString() + "," + 
												vBuyNumber.ToString() + "," +
												Cash.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
												lLoginONumber.ToString() + "," + 
												lLoginONumber.ToString() + ",GetDate(),GetDate())"
												;
												MyCommand.ExecuteNonQuery();
												
												// Leaves the rest on the cursor for the next method.
												// Example: 500 remaining minus 100 cash leaves 400
												// for a cheque, transfer, credit note or advance.
												vRemainPay = vRemainPay - Cash;
												vRemainPay = Convert.ToDecimal(vRemainPay.ToString(myClass.GetDecimalPlacesFormatString()));
												
												//--> Save For Update Datatable
												BuyIndex[vIndex] = dtGBuy.GetRow(dtGBuy.SelectedItems[vIndex].Position).RowIndex;
												// Records Paid 0 with the remainder in vUnpaid. A
												// later method that settles this bill overwrites the
												// same slot.
												vPaid[vIndex] = 0;
												vBuyPaidMoney[vIndex] = vPaidMoney;
												vUnpaid[vIndex] = vRemainPay;
												vPayType[vIndex] = PayType;
												//<-- Save For Update Datatable
												
												Cash = 0;
												
											}
										}
									}
									catch (Exception ex)
									{
										// Any database or conversion error during cash fails the
										// whole payment, and the transaction is later disposed
										// without commit.
										isPass = false;
										errText = ex.Message;
									}
								}
							}
							catch (Exception ex)
							{
								isPass = false;
								errText = ex.Message;
							}
						}
						
						//========> Save Cheque
						if (isPass)
						{
							// Remaining unallocated value of an existing cheque; used in the
							// sufficiency test and in its message.
							decimal vDifference;
							try
							{
								// Only decides whether the cheque section runs. The amount
								// actually applied is taken from each grid row below.
								Cheque = Convert.ToDecimal(myClass.CutComma(myDialog.lbCheque.Text));
								if (Cheque > 0)
								{
									ChequeNumber = 0;
									ChequeBranchNumber = 0;
									vChequeMoney = 0;
									vBFIName = "";
									vChequeNumber = "";
									vDifference = 0;
									vPayDate = System.DateTime.Now;
									BFINumber = 0;
									ChequeUsedSupplierNumber = 0;
									ChequeUsedSupplierName = "";
									
									long vChequeNo = 0;
									decimal vChequeUsed = 0;
									DateTime vChequeDate = System.DateTime.Now;
									DataRow vCheque=null;
									// Each row of the dialog's cheque grid is one cheque with its
									// own MoneyPay. It is applied to the bills from the current
									// cursor position onward.
									for (vRowIndex = 0; vRowIndex < myDialog.dtGCheque.RowCount; vRowIndex++)
									{
										// The grid row's RowIndex points back to the matching row
										// of the Cheque table in the dialog's ChequeDataSet.
										vCheque = myDialog.ChequeDataSet.Tables["Cheque"].Rows[myDialog.dtGCheque.GetRow(vRowIndex).RowIndex];
										// The ID and BranchNumber from the grid row are the first
										// candidates for an existing cheque. The lookup below
										// replaces them when it finds a match.
										vChequeNo = Convert.ToInt32(vCheque["ID"]);
										ChequeBranchNumber = Convert.ToInt32(vCheque["BranchNumber"]);
										Cheque = Convert.ToDecimal(vCheque["MoneyPay"]);
										vChequeDate = Convert.ToDateTime(vCheque["ChequeDate"]);
										vChequeMoney = Convert.ToDecimal(vCheque["ChequeMoney"]);
										BFINumber = Convert.ToInt32(vCheque["BFINumber"]);
										vBFIName = Convert.ToString(vCheque["BFIName"]).TrimEnd();
										vChequeNumber = Convert.ToString(vCheque["ChequeNumber"]).TrimEnd();
										vPayDate = Convert.ToDateTime(vCheque["PayDate"]);

										// Looks for an active CPay cheque of this branch with the
										// same bank and cheque number, whose CTime lies within one
										// year either side of now; the newest match wins. The
										// cheque number is passed as a parameter.
										MyCommand.CommandText = "SELECT TOP 1 CPay.BranchNumber,CPay.CPayNumber,CPay.SupplierNumber,RTRIM(Supplier.Name) AS 'SupplierName' FROM CPay LEFT OUTER JOIN Supplier ON CPay.SupplierNumber = Supplier.SupplierNumber WHERE CPay.BranchNumber = " + myClass.BranchNumber.ToString() + " AND CPay.BFINumber = " + BFINumber.ToString() + " AND CPay.ChequeNumber = @ChequeNumber AND CPay.CTime >= DateAdd(Year,-1,GetDate()) AND CPay.CTime <= DateAdd(Year,1,GetDate()) AND CPay.Status IS NULL ORDER BY CPay.CTime DESC ";
										// The command object is shared, so parameters left from an
										// earlier statement are cleared before adding this one,
										// and again after use.
										MyCommand.Parameters.Clear();
										MyCommand.Parameters.AddWithValue("@ChequeNumber", vChequeNumber);
										MyDataReader = MyCommand.ExecuteReader();
										if (MyDataReader.Read())
										{
											vOrdinal = MyDataReader.GetOrdinal("BranchNumber");if (!MyDataReader.IsDBNull(vOrdinal)) {ChequeBranchNumber = MyDataReader.GetInt32(vOrdinal);}
											vOrdinal = MyDataReader.GetOrdinal("CPayNumber");if (!MyDataReader.IsDBNull(vOrdinal)) {vChequeNo = MyDataReader.GetInt32(vOrdinal);}
											vOrdinal = MyDataReader.GetOrdinal("SupplierNumber");if (!MyDataReader.IsDBNull(vOrdinal)) {ChequeUsedSupplierNumber = MyDataReader.GetInt32(vOrdinal);}
											vOrdinal = MyDataReader.GetOrdinal("SupplierName");if (!MyDataReader.IsDBNull(vOrdinal)) {ChequeUsedSupplierName = MyDataReader.GetString(vOrdinal).TrimEnd();}
										}
										MyDataReader.Close();
										MyCommand.Parameters.Clear();

										// Treated as a new cheque only when neither the grid row
										// nor the lookup supplied an ID and branch. Otherwise the
										// existing-cheque branch reuses the cheque.
										if (vChequeNo == 0 & ChequeBranchNumber == 0)
										{
											//================>> New Cheque
											ChequeNumber = 0;
											// The new CPayNumber is MAX plus one for the branch.
											// With no rows, MAX returns NULL, ChequeNumber stays 0
											// and the first number is 1.
											MyCommand.CommandText = "SELECT MAX(CPayNumber) FROM CPay WHERE BranchNumber = " + myClass.BranchNumber.ToString();
											MyDataReader = MyCommand.ExecuteReader();
											while(MyDataReader.Read())
											{
												if (!MyDataReader.IsDBNull(0))
												{
													ChequeNumber = MyDataReader.GetInt32(0);
												}
											}
											ChequeNumber = ChequeNumber + 1;
											MyDataReader.Close();
											
											// Builds the INSERT text piece by piece. Optional text
											// fields appear as parameters only when they are
											// non-blank and otherwise as NULL literals, so the
											// column list and values stay aligned.
											MyCommand.CommandText = "INSERT INTO CPay(BranchNumber,CPayNumber,BFINumber,BFIBranchName,SupplierNumber,ChequeNumber,ChequeMoney,PayName,ChequeDate,AccountNumber,AccountName,ChequeStatus,CPayTNumber,TDate,PayDate,CONumber,UONumber,CTime,UTime)" +
											"VALUES(" +
											myClass.BranchNumber.ToString() + "," + ChequeNumber.ToString() + "," + Convert.ToInt32(vCheque["BFINumber"]).ToString();
											
											if(Convert.ToString(vCheque["BFIBranchName"]).TrimEnd() != "")
											{
												MyCommand.CommandText += "," + "@BFIBranchName";
											}
											else
											{
												MyCommand.CommandText += ",NULL";
											}
											
											MyCommand.CommandText +=
											"," + SupplierNumber.ToString() + "," + "@ChequeNumber" +
											"," + Convert.ToDecimal(vCheque["ChequeMoney"]) + "," + "@PayName" + 
											",'" + vChequeDate.Month + "-" + vChequeDate.Day + "-" + vChequeDate.Year + "'";
											
											if(Convert.ToString(vCheque["AccountNumber"]).TrimEnd() != "")
											{
												MyCommand.CommandText += "," + "@AccountNumber";
											}
											else
											{
												MyCommand.CommandText += ",NULL";
											}
											if(Convert.ToString(vCheque["AccountName"]).TrimEnd() != "")
											{
												MyCommand.CommandText += "," + "@AccountName";
											}
											else
											{
												MyCommand.CommandText += ",NULL";
											}
											
											// ChequeStatus, CPayTNumber and TDate are always
											// inserted as NULL for a new cheque.
											MyCommand.CommandText += ",NULL,NULL,NULL" +
											",'" + vPayDate.Month + "-" + vPayDate.Day + "-" + vPayDate.Year + "'" +
											"," + lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())"
											;
											// All five parameters are added, even when the text
											// uses NULL literals in place of some of them.
											MyCommand.Parameters.Clear();
											MyCommand.Parameters.AddWithValue("@BFIBranchName", Convert.ToString(vCheque["BFIBranchName"]).TrimEnd());
											MyCommand.Parameters.AddWithValue("@ChequeNumber", Convert.ToString(vCheque["ChequeNumber"]).TrimEnd());
											MyCommand.Parameters.AddWithValue("@PayName", Convert.ToString(vCheque["PayName"]).TrimEnd());
											MyCommand.Parameters.AddWithValue("@AccountNumber", Convert.ToString(vCheque["AccountNumber"]).TrimEnd());
											MyCommand.Parameters.AddWithValue("@AccountName", Convert.ToString(vCheque["AccountName"]).TrimEnd());
											MyCommand.ExecuteNonQuery();
											MyCommand.Parameters.Clear();
											//<<================ New Cheque

											while (Cheque > 0)
											{
												// Same settle-and-advance pattern as cash, using
												// PayType bit 2 and CPayDetail rows keyed by the new
												// CPayNumber. Example: a 1,000 cheque against 400
												// and 800 remaining settles the first bill, then
												// puts 600 on the second and leaves 200 open on it.
												if (Cheque >= vRemainPay)
												{
													vPaidMoney = vPaidMoney + vRemainPay;
													vPaidMoney = Convert.ToDecimal(vPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));
													PayType = PayType | 2;
													
													MyCommand.CommandText = "UPDATE Buy " +
													"SET PaidMoney = " + vPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ",PayType = " + PayType.ToString()  + ",Paid = 1" +
													" WHERE BranchNumber = " + myClass.BranchNumber.ToString() +
													" AND BuyNumber = " + vBuyNumber.ToString();
													MyCommand.ExecuteNonQuery();
													
													//--> Save For Update Datatable
													BuyIndex[vIndex] = dtGBuy.GetRow(dtGBuy.SelectedItems[vIndex].Position).RowIndex;
													vPaid[vIndex] = 1;
													vBuyPaidMoney[vIndex] = vPaidMoney;
													vUnpaid[vIndex] = 0;
													vPayType[vIndex] = PayType;
													//<-- Save For Update Datatable
													
													MyCommand.CommandText = "INSERT INTO CPayDetail(BranchNumber,CPayNumber,BuyNumber,[Money]) " + 
													"VALUES(" + 
													myClass.BranchNumber.ToString() + "," + 
													ChequeNumber.ToString() + "," + 
													vBuyNumber.ToString() + "," +
													vRemainPay.ToString(myClass.GetDecimalPlacesFormatString()) + ")"
													;
													// The CPayDetail row holds the amount applied to
													// this bill.
													MyCommand.ExecuteNonQuery();
													
													Cheque = Cheque - vRemainPay;
													Cheque = Convert.ToDecimal(Cheque.ToString(myClass.GetDecimalPlacesFormatString()));
													vRemainPay = 0;
													
													vIndex = vIndex + 1;
													if (vIndex < dtGBuy.SelectedItems.Count)
													{
														vBuyNumber = Convert.ToInt32(dtGBuy.GetRow(dtGBuy.SelectedItems[vIndex].Position).Cells["BuyNumber"].Value);
														
														MyCommand.CommandText = "SELECT (Buy.TotalPrice - Buy.PaidMoney) AS 'RemainPay',Buy.PaidMoney,Buy.PayType FROM Buy WHERE Buy.BranchNumber=" + myClass.BranchNumber.ToString() +  " AND Buy.BuyNumber=" + vBuyNumber.ToString();
														MyDataReader = MyCommand.ExecuteReader();
														vRemainPay = 0;
														vPaidMoney = 0;
														PayType = 0;
														
														if (MyDataReader.Read())
														{
															vOrdinal1 = MyDataReader.GetOrdinal("RemainPay");
															if (!MyDataReader.IsDBNull(vOrdinal1)) {vRemainPay = MyDataReader.GetDecimal(vOrdinal1);}
																
															vOrdinal1 = MyDataReader.GetOrdinal("PaidMoney");
															if (!MyDataReader.IsDBNull(vOrdinal1)) {vPaidMoney = MyDataReader.GetDecimal(vOrdinal1);}
															
															vOrdinal1 = MyDataReader.GetOrdinal("PayType");
															if (!MyDataReader.IsDBNull(vOrdinal1)) {PayType = MyDataReader.GetInt32(vOrdinal1);}
														}
														MyDataReader.Close();
													}
												}
												else
												{
													//Cheque<vRemainPay
													vPaidMoney = vPaidMoney + Cheque;
													// Partial branch: the rest of the cheque goes to
													// this bill, which stays unpaid, and the loop ends.
													vPaidMoney = Convert.ToDecimal(vPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));
													PayType = PayType | 2;
													
													MyCommand.CommandText = "UPDATE Buy " + 
													"SET PaidMoney = " + vPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ",PayType = " + PayType.ToString()  + 
													" WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
													" AND BuyNumber=" + vBuyNumber.ToString();
													MyCommand.ExecuteNonQuery();
													
													
													vRemainPay = vRemainPay - Cheque;
													vRemainPay = Convert.ToDecimal(vRemainPay.ToString(myClass.GetDecimalPlacesFormatString()));
													
													//--> Save For Update Datatable
													BuyIndex[vIndex] = dtGBuy.GetRow(dtGBuy.SelectedItems[vIndex].Position).RowIndex;
													vPaid[vIndex] = 0;
													vBuyPaidMoney[vIndex] = vPaidMoney;
													vUnpaid[vIndex] = vRemainPay;
													vPayType[vIndex] = PayType;
													//<-- Save For Update Datatable
													
													MyCommand.CommandText = "INSERT INTO CPayDetail(BranchNumber,CPayNumber,BuyNumber,[Money]) " + 
													"VALUES(" + 
													myClass.BranchNumber.ToString() + "," + 
													ChequeNumber.ToString() + "," + 
													vBuyNumber.ToString() + "," +
													Cheque.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
													MyCommand.ExecuteNonQuery();
													
													Cheque = 0;
													
												}
											}
										}
										else
										{
											//================>> Existing Cheque
											if (ChequeUsedSupplierNumber != SupplierNumber)
											{
												// An existing cheque may only pay bills of the
												// supplier it was first used for.
												// ChequeUsedSupplierNumber comes from the lookup and
												// stays 0 when the cheque was known only from the
												// grid row.
												isPass = false;
												errText = "เช็คเลขที่ : " + vChequeNumber +
												"\nของธนาคาร : " + vBFIName +
												"\nเคยจ่ายให้กับผู้จำหน่ายชื่อ : " + ChequeUsedSupplierName +
												"\nขณะนี้กำลังจะจ่ายให้กับผู้จำหน่ายชื่อ : " + SupplierName +
												"\nไม่สามารถใช้เช็คเดียวกันจ่ายให้กับผู้จ่ายหน่ายหลายรายได้ !";
											}
											if (isPass)
											{
												// Sums the active CPayDetail amounts already applied
												// from this cheque. An empty set returns NULL, which
												// leaves vChequeUsed at 0.
												MyCommand.CommandText = "SELECT SUM(CPayDetail.Money) AS 'MoneyUse' FROM CPayDetail WHERE  CPayDetail.BranchNumber = " + ChequeBranchNumber.ToString() + " AND CPayDetail.CPayNumber = " + vChequeNo.ToString() + " AND CPayDetail.Status IS NULL";
												MyDataReader = MyCommand.ExecuteReader();
												vChequeUsed = 0;
												if (MyDataReader.Read())
												{
													vOrdinal = MyDataReader.GetOrdinal("MoneyUse");if (!MyDataReader.IsDBNull(vOrdinal)) {vChequeUsed = MyDataReader.GetDecimal(vOrdinal);}
												}
												MyDataReader.Close();
											}
											if (isPass)
											{
												// Example: a 10,000 cheque with 7,000 already
												// applied has 3,000 left. A row paying 2,500
												// proceeds, while one paying 3,500 fails with the
												// message below. vChequeMoney comes from the grid
												// row.
												vDifference = vChequeMoney - vChequeUsed;
												if (vDifference >= Cheque)
												{
													// The loop also tests isPass, because the duplicate
													// check inside can fail partway through.
													while (Cheque > 0 & isPass)
													{
														// Refuses to apply the same cheque twice to one bill
														// while an active CPayDetail row links them.
														MyCommand.CommandText = "SELECT CPayDetail.Money FROM CPayDetail WHERE  CPayDetail.BranchNumber = " + ChequeBranchNumber.ToString() + " AND CPayDetail.CPayNumber = " + vChequeNo.ToString() + " AND CPayDetail.BuyNumber = " + vBuyNumber.ToString() + " AND CPayDetail.Status IS NULL";
														MyDataReader = MyCommand.ExecuteReader();
														if (MyDataReader.HasRows)
														{
															isPass = false;
															errText = "ไม่สามารถทำรายการได้" +
															"\nเนื่องจากเช็คธนาคาร : " + vBFIName +
															"\nเลขที่เช็ค : " + vChequeNumber +
															"\nได้เคยใช้ชำระบิลซื้อ ID = " + vBuyNumber.ToString() +
															"\nไปแล้ว ไม่สามารถนำมาชำระซ้ำได้ ยกเว้นต้องยกเลิก หรือ แก้ไขบิลนี้ก่อน.";
														}
														MyDataReader.Close();
														if (isPass)
														{
															if (Cheque >= vRemainPay)
															{
																vPaidMoney = vPaidMoney + vRemainPay;
																vPaidMoney = Convert.ToDecimal(vPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));
																PayType = PayType | 2;
																
																MyCommand.CommandText = "UPDATE Buy " +
																"SET PaidMoney = " + vPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ",PayType = " + PayType.ToString()  + ",Paid = 1" +
																" WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
																" AND BuyNumber=" + vBuyNumber.ToString();
																MyCommand.ExecuteNonQuery();
																
																//--> Save For Update Datatable
																BuyIndex[vIndex] = dtGBuy.GetRow(dtGBuy.SelectedItems[vIndex].Position).RowIndex;
																vPaid[vIndex] = 1;
																vBuyPaidMoney[vIndex] = vPaidMoney;
																vUnpaid[vIndex] = 0;
																vPayType[vIndex] = PayType;
																//<-- Save For Update Datatable
																
																MyCommand.CommandText = "DELETE FROM CPayDetail WHERE BranchNumber = " + myClass.BranchNumber.ToString() + " AND CPayNumber = " + vChequeNo.ToString() + " AND BuyNumber = " + vBuyNumber.ToString();
																// Every CPayDetail row for this cheque and bill,
																// including inactive ones, is deleted before the new
																// amount is inserted, so one row per cheque and bill
																// remains.
																MyCommand.ExecuteNonQuery();
																
																MyCommand.CommandText = "INSERT INTO CPayDetail(BranchNumber,CPayNumber,BuyNumber,[Money]) " + 
																"VALUES(" + 
																myClass.BranchNumber.ToString() + "," + 
																vChequeNo.ToString() + "," + 
																vBuyNumber.ToString() + "," +
																vRemainPay.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
																MyCommand.ExecuteNonQuery();
																
																Cheque = Cheque - vRemainPay;
																Cheque = Convert.ToDecimal(Cheque.ToString(myClass.GetDecimalPlacesFormatString()));
																vRemainPay = 0;
																
																vIndex = vIndex + 1;
																// Loads the next bill for the cursor, exactly as in
																// the new-cheque path.
																if (vIndex < dtGBuy.SelectedItems.Count)
																{
																	vBuyNumber = Convert.ToInt32(dtGBuy.GetRow(dtGBuy.SelectedItems[vIndex].Position).Cells["BuyNumber"].Value);
																	
																	MyCommand.CommandText = "SELECT (Buy.TotalPrice - Buy.PaidMoney) AS 'RemainPay',Buy.PaidMoney,Buy.PayType FROM Buy WHERE Buy.BranchNumber=" + myClass.BranchNumber.ToString() +  " AND Buy.BuyNumber=" + vBuyNumber.ToString();
																	MyDataReader = MyCommand.ExecuteReader();
																	vRemainPay = 0;
																	vPaidMoney = 0;
																	PayType = 0;
																	
																	if (MyDataReader.Read())
																	{
																		vOrdinal1 = MyDataReader.GetOrdinal("RemainPay");
																		if (!MyDataReader.IsDBNull(vOrdinal1)) {vRemainPay = MyDataReader.GetDecimal(vOrdinal1);}
																		
																		vOrdinal1 = MyDataReader.GetOrdinal("PaidMoney");
																		if (!MyDataReader.IsDBNull(vOrdinal1)) {vPaidMoney = MyDataReader.GetDecimal(vOrdinal1);}
																		
																		vOrdinal1 = MyDataReader.GetOrdinal("PayType");
																		if (!MyDataReader.IsDBNull(vOrdinal1)) {PayType = MyDataReader.GetInt32(vOrdinal1);}
																	}
																	MyDataReader.Close();
																}
															}
															else
															{
																//Cheque<vRemainPay
																vPaidMoney = vPaidMoney + Cheque;
																vPaidMoney = Convert.ToDecimal(vPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));
																PayType = PayType | 2;
																
																MyCommand.CommandText = "UPDATE Buy " + 
																"SET PaidMoney = " + vPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ",PayType = " + PayType.ToString()  + 
																" WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
																" AND BuyNumber=" + vBuyNumber.ToString();
																MyCommand.ExecuteNonQuery();
																
																// The unpaid rest stays on the cursor for transfers,
																// credit notes or advance.
																vRemainPay = vRemainPay - Cheque;
																vRemainPay = Convert.ToDecimal(vRemainPay.ToString(myClass.GetDecimalPlacesFormatString()));
																
																//--> Save For Update Datatable
																BuyIndex[vIndex] = dtGBuy.GetRow(dtGBuy.SelectedItems[vIndex].Position).RowIndex;
																vPaid[vIndex] = 0;
																vBuyPaidMoney[vIndex] = vPaidMoney;
																vUnpaid[vIndex] = vRemainPay;
																vPayType[vIndex] = PayType;
																//<-- Save For Update Datatable
																
																MyCommand.CommandText = "DELETE FROM CPayDetail WHERE BranchNumber = " + myClass.BranchNumber.ToString() + " AND CPayNumber = " + vChequeNo.ToString() + " AND BuyNumber = " + vBuyNumber.ToString();
																MyCommand.ExecuteNonQuery();
																
																MyCommand.CommandText = "INSERT INTO CPayDetail(BranchNumber,CPayNumber,BuyNumber,[Money]) " + 
																"VALUES(" + 
																myClass.BranchNumber.ToString() + "," + 
																vChequeNo.ToString() + "," + 
																vBuyNumber.ToString() + "," +
																Cheque.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
																MyCommand.ExecuteNonQuery();
																
																Cheque = 0;
															}
														}
													}
												}
												else
												{
													// The cheque has too little unapplied value left for
													// this row's amount.
													isPass = false;
													errText = "ไม่สามารถทำรายการได้" +
													"\nเนื่องจากเช็คธนาคาร : " + vBFIName +
													"\nเลขที่เช็ค : " + vChequeNumber +
													"\nมีจำนวนเงินที่เหลือจากการเอาไปหักกับบิลซื้ออื่น = " + vDifference.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
													"\nแต่จำนวนเงินที่จะใช้หักในครั้งนี้ = " + Cheque.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
													"\nจำนวนเงินมีไม่พอที่จะหัก กรุณาเช็ครายการหักเงิน แล้วค่อยทำรายการใหม่อีกครั้ง.";
												}
											}
											//<<================ Existing Cheque
										}
									}
									
								}
							}
							catch (Exception ex)
							{
								isPass = false;
								errText = ex.Message;
							}
						}
						//<======== Save Cheque

						//========> Save Transfer
						if (isPass)
						{
							try
							{
								// As with cheques, the label total only gates the section. Each
								// transfer grid row supplies its own MoneyPay and PayDate.
								Transfer = Convert.ToDecimal(myClass.CutComma(myDialog.lbTransfer.Text));
								if (Transfer > 0)
								{
									long ID = 0;
									DataRow vTransfer=null;
									DateTime PayDate = System.DateTime.Now;
									for (vRowIndex = 0; vRowIndex < myDialog.dtGTransfer.RowCount; vRowIndex++)
									{
										vTransfer = myDialog.TransferDataSet.Tables["Transfer"].Rows[myDialog.dtGTransfer.GetRow(vRowIndex).RowIndex];
										
										Transfer = Convert.ToDecimal(vTransfer["MoneyPay"]);
										PayDate = Convert.ToDateTime(vTransfer["PayDate"]);
									
										
										ID = 0;
										// The TransferPay ID for the branch is MAX plus one,
										// recomputed for each grid row, so each transfer gets its
										// own header.
										MyCommand.CommandText = "SELECT MAX(ID) FROM TransferPay WHERE BranchNumber = " + myClass.BranchNumber.ToString();
										MyDataReader = MyCommand.ExecuteReader();
										while(MyDataReader.Read())
										{
											if (!MyDataReader.IsDBNull(0))
											{
												ID = MyDataReader.GetInt32(0);
											}
										}
										ID = ID + 1;
										MyDataReader.Close();
										
										// TransferMoney and BankCharge from the grid row go into
										// the header, while the per-bill TransferPayD rows split
										// MoneyPay.
										MyCommand.CommandText = "INSERT INTO TransferPay(BranchNumber,ID,BankAccountID,SupplierNumber,ToBFINumber,ToBFIBranchName,ToAccountNumber,ToAccountName,ToAccountType,TransferMoney,BankCharge,PayDate,CONumber,UONumber,CTime,UTime)" + 
										"VALUES(" +
										myClass.BranchNumber.ToString() + "," +
										ID.ToString() + "," + 
										Convert.ToInt32(vTransfer["AccountID"]).ToString() + "," + 
										SupplierNumber.ToString() + "," + 
										Convert.ToInt32(vTransfer["ToBFINumber"]).ToString();
										if(Convert.ToString(vTransfer["ToBFIBranchName"]).TrimEnd() != "")
										{
											MyCommand.CommandText += "," + "@ToBFIBranchName";
										}
										else
										{
											MyCommand.CommandText += ",NULL";
										}
										// ToAccountNumber is always passed as a parameter, while
										// the branch name and account name fall back to NULL when
										// blank.
										MyCommand.CommandText += "," + "@ToAccountNumber";
										if(Convert.ToString(vTransfer["ToAccountName"]).TrimEnd() != "")
										{
											MyCommand.CommandText += "," + "@ToAccountName";
										}
										else
										{
											MyCommand.CommandText += ",NULL";
										}
										MyCommand.CommandText +=
											"," + Convert.ToInt32(vTransfer["ToAccountType"]).ToString() + 
											"," + Convert.ToDecimal(vTransfer["TransferMoney"]) + 
											"," + Convert.ToDecimal(vTransfer["BankCharge"]) + 
											",'" + PayDate.Month + "-" + PayDate.Day + "-" + PayDate.Year + "'" + 
											"," + lLoginONumber.ToString() + "," + lLoginONumber.ToString() + 
											",GetDate(),GetDate())"
										;
										MyCommand.Parameters.Clear();
										MyCommand.Parameters.AddWithValue("@ToBFIBranchName", Convert.ToString(vTransfer["ToBFIBranchName"]).TrimEnd());
										MyCommand.Parameters.AddWithValue("@ToAccountNumber", Convert.ToString(vTransfer["ToAccountNumber"]).TrimEnd());
										MyCommand.Parameters.AddWithValue("@ToAccountName", Convert.ToString(vTransfer["ToAccountName"]).TrimEnd());
										MyCommand.ExecuteNonQuery();
										MyCommand.Parameters.Clear();

										// Same settle-and-advance pattern, using PayType bit 4 and
										// TransferPayD rows under this transfer's ID.
										while (Transfer > 0)
										{
											if (Transfer >= vRemainPay)
											{
												vPaidMoney = vPaidMoney + vRemainPay;
												vPaidMoney = Convert.ToDecimal(vPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));
												PayType = PayType | 4;
												
												MyCommand.CommandText = "UPDATE Buy " + 
												"SET PaidMoney = " + vPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ",PayType = " + PayType.ToString()  + ",Paid = 1" +
												" WHERE BranchNumber = " + myClass.BranchNumber.ToString() +
												" AND BuyNumber = " + vBuyNumber.ToString();
												MyCommand.ExecuteNonQuery();

												//--> Save For Update Datatable
												BuyIndex[vIndex] = dtGBuy.GetRow(dtGBuy.SelectedItems[vIndex].Position).RowIndex;
												vPaid[vIndex] = 1;
												vBuyPaidMoney[vIndex] = vPaidMoney;
												vUnpaid[vIndex] = 0;
												vPayType[vIndex] = PayType;
												//<-- Save For Update Datatable
												
												MyCommand.CommandText = "INSERT INTO TransferPayD(BranchNumber,ID,BuyNumber,PayMoney,CONumber,UONumber,CTime,UTime) " + 
												"VALUES(" + 
												myClass.BranchNumber.ToString() + "," + 
												ID.ToString() + "," + 
												vBuyNumber.ToString() + "," +
												vRemainPay.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
												lLoginONumber.ToString() + "," + 
												lLoginONumber.ToString() + ",GetDate(),GetDate())"
												;
												MyCommand.ExecuteNonQuery();
												
												Transfer = Transfer - vRemainPay;
												Transfer = Convert.ToDecimal(Transfer.ToString(myClass.GetDecimalPlacesFormatString()));
												vRemainPay = 0;
												
												vIndex = vIndex + 1;
												if (vIndex < dtGBuy.SelectedItems.Count)
												{
													vBuyNumber = Convert.ToInt32(dtGBuy.GetRow(dtGBuy.SelectedItems[vIndex].Position).Cells["BuyNumber"].Value);
													
													MyCommand.CommandText = "SELECT (Buy.TotalPrice - Buy.PaidMoney) AS 'RemainPay',Buy.PaidMoney,Buy.PayType FROM Buy WHERE Buy.BranchNumber=" + myClass.BranchNumber.ToString() +  " AND Buy.BuyNumber=" + vBuyNumber.ToString();
													MyDataReader = MyCommand.ExecuteReader();
													vRemainPay = 0;
													vPaidMoney = 0;
													PayType = 0;
													
													if (MyDataReader.Read())
													{
														vOrdinal1 = MyDataReader.GetOrdinal("RemainPay");
														if (!MyDataReader.IsDBNull(vOrdinal1)) {vRemainPay = MyDataReader.GetDecimal(vOrdinal1);}
														
														vOrdinal1 = MyDataReader.GetOrdinal("PaidMoney");
														if (!MyDataReader.IsDBNull(vOrdinal1)) {vPaidMoney = MyDataReader.GetDecimal(vOrdinal1);}
														
														vOrdinal1 = MyDataReader.GetOrdinal("PayType");
														if (!MyDataReader.IsDBNull(vOrdinal1)) {PayType = MyDataReader.GetInt32(vOrdinal1);}
													}
													MyDataReader.Close();
												}
											}
											else
											{
												//Transfer<vRemainPay
												vPaidMoney = vPaidMoney + Transfer;
												vPaidMoney = Convert.ToDecimal(vPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));
												PayType = PayType | 4;
												
												MyCommand.CommandText = "UPDATE Buy " + 
												"SET PaidMoney = " + vPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ",PayType = " + PayType.ToString()  + 
												" WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
												" AND BuyNumber=" + vBuyNumber.ToString();
												MyCommand.ExecuteNonQuery();
												
												vRemainPay = vRemainPay - Transfer;
												vRemainPay = Convert.ToDecimal(vRemainPay.ToString(myClass.GetDecimalPlacesFormatString()));
												
												//--> Save For Update Datatable
												BuyIndex[vIndex] = dtGBuy.GetRow(dtGBuy.SelectedItems[vIndex].Position).RowIndex;
												vPaid[vIndex] = 0;
												vBuyPaidMoney[vIndex] = vPaidMoney;
												vUnpaid[vIndex] = vRemainPay;
												vPayType[vIndex] = PayType;
												//<-- Save For Update Datatable
												
												MyCommand.CommandText = "INSERT INTO TransferPayD(BranchNumber,ID,BuyNumber,PayMoney,CONumber,UONumber,CTime,UTime) " + 
												"VALUES(" + 
												myClass.BranchNumber.ToString() + "," + 
												ID.ToString() + "," + 
												vBuyNumber.ToString() + "," +
												Transfer.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
												lLoginONumber.ToString() + "," + 
												lLoginONumber.ToString() + ",GetDate(),GetDate())"
												;
												MyCommand.ExecuteNonQuery();
												
												Transfer = 0;
												
											}
										}
									}
								}
							}
							catch (Exception ex)
							{
								isPass = false;
								errText = ex.Message;
							}
						}
						//<======== Save Transfer
						
						//========> Save CreditNumber
						if (isPass)
						{
							try
							{
								// Gate for the credit-note section. Each grid row then supplies
								// the note's ID, bill number, date and amount to use.
								CreditNum = Convert.ToDecimal(myClass.CutComma(myDialog.lbCreditNote.Text));
								if (CreditNum > 0)
								{
									DataRow vCreditNumber=null;
									DateTime CreateDate = System.DateTime.Now;
									decimal vCreditNo;
									vCreditNo = 0;

									for (vRowIndex = 0; vRowIndex < myDialog.dtGCreditNote.RowCount; vRowIndex++)
									{
										vCreditNumber = myDialog.CreditNoteDataSet.Tables["CreditNote"].Rows[myDialog.dtGCreditNote.GetRow(vRowIndex).RowIndex];
										
										CreditNum = Convert.ToDecimal(vCreditNumber["MoneyPay"]);
										CreditNumID = Convert.ToInt32(vCreditNumber["ID"]);
										CreditNumber = Convert.ToString(vCreditNumber["BillNumber"]).TrimEnd();
										CreateDate = Convert.ToDateTime(vCreditNumber["DocDate"]);
									
										// Once a row fails, the remaining rows skip both the check
										// and the writes, although the loop itself keeps running.
										if (isPass)
										{
											// Reads the note's current totals inside the
											// transaction, to confirm the note can still cover
											// this row's amount.
											MyCommand.CommandText = "SELECT CNSupplier.TotalPrice,CNSupplier.ReturnMoney,(CNSupplier.TotalPrice - CNSupplier.ReturnMoney) AS 'RemainMoney',CNSupplier.ReturnFinish,CNSupplier.Status FROM CNSupplier WHERE  CNSupplier.BranchNumber = " + myClass.BranchNumber.ToString() + " AND CNSupplier.ID = " + CreditNumID.ToString() ;
											MyDataReader = MyCommand.ExecuteReader();
											vGetReturnMoney = 0;
											vGetRemainMoney = 0;
											vCreditCNStatus = 0;
											vCreditReturnFinish = 0;
											// TotalPrice, ReturnMoney, RemainMoney and
											// ReturnFinish are read without NULL checks. A NULL
											// raises an exception, which the section's catch turns
											// into a failure. If the note is not found, all values
											// stay zero and the remaining-amount test rejects any
											// positive amount.
											if (MyDataReader.Read())
											{
												vOrdinal = MyDataReader.GetOrdinal("TotalPrice");
												vCreditNo = MyDataReader.GetDecimal(vOrdinal);
												
												vOrdinal = MyDataReader.GetOrdinal("ReturnMoney");
												vGetReturnMoney = MyDataReader.GetDecimal(vOrdinal);

												vOrdinal = MyDataReader.GetOrdinal("RemainMoney");
												vGetRemainMoney = MyDataReader.GetDecimal(vOrdinal);
												
												vOrdinal = MyDataReader.GetOrdinal("ReturnFinish");
												vCreditReturnFinish = MyDataReader.GetInt32(vOrdinal);

												vOrdinal = MyDataReader.GetOrdinal("Status");
												if (!MyDataReader.IsDBNull(vOrdinal)) {vCreditCNStatus=1;}
											}
											MyDataReader.Close();
											
											// The checks run in the order cancelled, fully used,
											// then remainder too small, and only the first that
											// applies sets the message. Example: a note of 1,000
											// with 700 returned has 300 left, so a row asking for
											// 400 fails.
											if (vCreditCNStatus == 1)
											{
												isPass = false;
												errText = "ไม่สามารถทำรายการได้" +
												"\nเนื่องใบลดหนี้ ID : " + CreditNumID.ToString() +
												"\nเลขที่ใบกำกับใบลดหนี้ : " + CreditNumber +
												"\nวันที่เอกสารใบลดหนี้ : " + CreateDate.ToLongDateString() +
												"\nได้ถูกยกเลิกไปแล้ว ไม่สามารถนำมาใชัหักนี้ได้ !";
											}
											else if (vCreditReturnFinish == 1)
											{
												isPass = false;
												errText = "ไม่สามารถทำรายการได้" +
												"\nเนื่องใบลดหนี้ ID : " + CreditNumID.ToString() +
												"\nเลขที่ใบกำกับใบลดหนี้ : " + CreditNumber +
												"\nวันที่เอกสารใบลดหนี้ : " + CreateDate.ToLongDateString() +
												"\nได้ถูกใช้หักหนี้ไปหมดแล้ว !";
											}
											else if (vGetRemainMoney < CreditNum)
											{
												isPass = false;
												errText = "ไม่สามารถทำรายการได้" +
												"\nเนื่องใบลดหนี้ ID : " + CreditNumID.ToString() +
												"\nเลขที่ใบกำกับใบลดหนี้ : " + CreditNumber +
												"\nวันที่เอกสารใบลดหนี้ : " + CreateDate.ToLongDateString() +
												"\nเหลือยอดเงินที่สามารถใช้หักหนี้ได้ = " + vGetRemainMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
												"\nแต่ยอดที่ป้อนหักหนี้ไว้ = " + CreditNum.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
												"\nจำนวนเงินที่สามารถใช้หักหนี้ได้ไม่พอใช้หักหนี้ได้ตามที่ป้อนเอาไว้" +
												"\nอาจเป็นเพราะระหว่างที่ป้อนข้อมูลอยู่นี้ มีการใช้ใบลดหนี้นี้ไปหักหนี้กับใบขายอื่นไปแล้ว !";
											}
										}
										
										if (isPass)
										{	
											// Loops over bills until this note's amount is spent
											// or a duplicate stops it.
											while (CreditNum > 0 & isPass)
											{
												// A note may be applied to a given bill only once
												// while an active CNSupplierPayD row exists for that
												// pair.
												MyCommand.CommandText ="SELECT CNSupplierPayD.PayMoney FROM CNSupplierPayD WHERE  CNSupplierPayD.BranchNumber = " + myClass.BranchNumber.ToString() + " AND CNSupplierPayD.ID = " + CreditNumID.ToString() + " AND CNSupplierPayD.BuyNumber = " + vBuyNumber.ToString() + " AND CNSupplierPayD.Status IS NULL";
												MyDataReader = MyCommand.ExecuteReader();
												if (MyDataReader.HasRows)
												{
													isPass = false;
													errText = "ไม่สามารถทำรายการได้" +
													"\nเนื่องใบลดหนี้ ID : " + CreditNumID.ToString() +
													"\nเลขที่ใบกำกับใบลดหนี้ : " + CreditNumber +
													"\nวันที่เอกสารใบลดหนี้ : " + CreateDate.ToLongDateString() +
													"\nเคยถูกใช้หักหนี้กับใบซื้อ ID : " + vBuyNumber.ToString() + " ไปแล้ว !";
												}
												MyDataReader.Close();
												if (isPass)
												{
													if (CreditNum >= vRemainPay)
													{	//	ใบลดหนี้ มากกว่า หรือ เท่ากับยอดค้างชำระ
														// Settle branch: bit 8 marks a credit-note payment,
														// and the detail row is replaced by delete and
														// insert, as with existing cheques.
														vPaidMoney = vPaidMoney + vRemainPay;
														vPaidMoney = Convert.ToDecimal(vPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));
														PayType = PayType | 8;
														
														MyCommand.CommandText = "UPDATE Buy " +
														"SET PaidMoney = " + vPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ",PayType = " + PayType.ToString()  + ",Paid = 1" +
														" WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
														" AND BuyNumber=" + vBuyNumber.ToString();
														MyCommand.ExecuteNonQuery();

														//--> Save For Update Datatable
														BuyIndex[vIndex] = dtGBuy.GetRow(dtGBuy.SelectedItems[vIndex].Position).RowIndex;
														vPaid[vIndex] = 1;
														vBuyPaidMoney[vIndex] = vPaidMoney;
														vUnpaid[vIndex] = 0;
														vPayType[vIndex] = PayType;
														//<-- Save For Update Datatable
														
														//ล้างข้อมูลเดิม
														MyCommand.CommandText = "DELETE FROM CNSupplierPayD WHERE CNSupplierPayD.BranchNumber = " + myClass.BranchNumber.ToString() + " AND CNSupplierPayD.ID = " + CreditNumID.ToString() + " AND CNSupplierPayD.BuyNumber = " + vBuyNumber.ToString();
														MyCommand.ExecuteNonQuery();
														
														//เพิ่มข้อมูลเข้าไป
														MyCommand.CommandText = "INSERT INTO CNSupplierPayD(BranchNumber,ID,BuyNumber,PayMoney,CONumber,UONumber,CTime,UTime) " + 
														"VALUES(" + 
														myClass.BranchNumber.ToString() + "," + 
														CreditNumID.ToString() + "," + 
														vBuyNumber.ToString() + "," +
														vRemainPay.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
														lLoginONumber.ToString() + "," + 
														lLoginONumber.ToString() + ",GetDate(),GetDate())";
														MyCommand.ExecuteNonQuery();
														
														
														// ReturnMoney tracks how much of the note has been
														// used. It is capped at the note's TotalPrice, held
														// in vCreditNo, and ReturnFinish becomes 1 when it
														// reaches that. Example: TotalPrice 1,000, returned
														// 700, applying 300 gives 1,000 and marks the note
														// finished.
														vGetReturnMoney = vGetReturnMoney + vRemainPay;
														vGetReturnMoney = Convert.ToDecimal(vGetReturnMoney.ToString(myClass.GetDecimalPlacesFormatString()));
														if (vGetReturnMoney>vCreditNo) {vGetReturnMoney=vCreditNo;}
														if (vGetReturnMoney == vCreditNo) {vCreditReturnFinish=1;}
														
														// The note's usage is written after each bill, so a
														// note spread over several bills is updated once per
														// bill with the running value.
														MyCommand.CommandText = "UPDATE CNSupplier SET ReturnMoney = " + vGetReturnMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ",ReturnFinish = " + vCreditReturnFinish.ToString() + "WHERE  CNSupplier.BranchNumber = " + myClass.BranchNumber.ToString() + " AND CNSupplier.ID = " + CreditNumID.ToString();
														MyCommand.ExecuteNonQuery();
														
														CreditNum = CreditNum - vRemainPay;
														CreditNum = Convert.ToDecimal(CreditNum.ToString(myClass.GetDecimalPlacesFormatString()));
														vRemainPay = 0;
														
														vIndex = vIndex + 1;
														if (vIndex < dtGBuy.SelectedItems.Count)
														{
															vBuyNumber = Convert.ToInt32(dtGBuy.GetRow(dtGBuy.SelectedItems[vIndex].Position).Cells["BuyNumber"].Value);
															
															MyCommand.CommandText = "SELECT (Buy.TotalPrice - Buy.PaidMoney) AS 'RemainPay',Buy.PaidMoney,Buy.PayType FROM Buy WHERE Buy.BranchNumber=" + myClass.BranchNumber.ToString() +  " AND Buy.BuyNumber=" + vBuyNumber.ToString();
															MyDataReader = MyCommand.ExecuteReader();
															vRemainPay = 0;
															vPaidMoney = 0;
															PayType = 0;
															if (MyDataReader.Read())
															{
																vOrdinal1 = MyDataReader.GetOrdinal("RemainPay");
																if (!MyDataReader.IsDBNull(vOrdinal1)) {vRemainPay = MyDataReader.GetDecimal(vOrdinal1);}
																
																vOrdinal1 = MyDataReader.GetOrdinal("PaidMoney");
																if (!MyDataReader.IsDBNull(vOrdinal1)) {vPaidMoney = MyDataReader.GetDecimal(vOrdinal1);}
																
																vOrdinal1 = MyDataReader.GetOrdinal("PayType");
																if (!MyDataReader.IsDBNull(vOrdinal1)) {PayType = MyDataReader.GetInt32(vOrdinal1);}
															}
															MyDataReader.Close();
														}
													}
													else
													{
														// Partial branch: the rest of the note amount goes
														// to this bill, which stays unpaid, and the loop
														// ends.
														vPaidMoney = vPaidMoney + CreditNum;
														vPaidMoney = Convert.ToDecimal(vPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));
														PayType = PayType | 8;
														
														MyCommand.CommandText = "UPDATE Buy " + 
														"SET PaidMoney = " + vPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ",PayType = " + PayType.ToString()  +
														" WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
														" AND BuyNumber=" + vBuyNumber.ToString();
														MyCommand.ExecuteNonQuery();
														
														vRemainPay = vRemainPay - CreditNum;
														vRemainPay = Convert.ToDecimal(vRemainPay.ToString(myClass.GetDecimalPlacesFormatString()));

														//--> Save For Update Datatable
														BuyIndex[vIndex] = dtGBuy.GetRow(dtGBuy.SelectedItems[vIndex].Position).RowIndex;
														vPaid[vIndex] = 0;
														vBuyPaidMoney[vIndex] = vPaidMoney;
														vUnpaid[vIndex] = vRemainPay;
														vPayType[vIndex] = PayType;
														//<-- Save For Update Datatable
														
														//ล้างข้อมูลเดิม
														MyCommand.CommandText = "DELETE FROM CNSupplierPayD WHERE CNSupplierPayD.BranchNumber = " + myClass.BranchNumber.ToString() + " AND CNSupplierPayD.ID = " + CreditNumID.ToString() + " AND CNSupplierPayD.BuyNumber = " + vBuyNumber.ToString();
														MyCommand.ExecuteNonQuery();
														
														//เพิ่มข้อมูลเข้าไป
														MyCommand.CommandText = "INSERT INTO CNSupplierPayD(BranchNumber,ID,BuyNumber,PayMoney,CONumber,UONumber,CTime,UTime) " + 
														"VALUES(" + 
														myClass.BranchNumber.ToString() + "," + 
														CreditNumID.ToString() + "," + 
														vBuyNumber.ToString() + "," +
														CreditNum.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
														lLoginONumber.ToString() + "," + 
														lLoginONumber.ToString() + ",GetDate(),GetDate())";
														MyCommand.ExecuteNonQuery();
														
														// Same ReturnMoney update and cap as in the settle
														// branch, using the partial amount.
														vGetReturnMoney = vGetReturnMoney + CreditNum;
														vGetReturnMoney = Convert.ToDecimal(vGetReturnMoney.ToString(myClass.GetDecimalPlacesFormatString()));
														if (vGetReturnMoney>vCreditNo) {vGetReturnMoney=vCreditNo;}
														if (vGetReturnMoney == vCreditNo) {vCreditReturnFinish=1;}
														
														MyCommand.CommandText = "UPDATE CNSupplier SET ReturnMoney = " + vGetReturnMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ",ReturnFinish = " + vCreditReturnFinish.ToString() + "WHERE  CNSupplier.BranchNumber = " + myClass.BranchNumber.ToString() + " AND CNSupplier.ID = " + CreditNumID.ToString();
														MyCommand.ExecuteNonQuery();
														
														CreditNum = 0;
														
													}
												}
											}
										}
									}
								}
							}
							catch (Exception ex)
							{
								isPass = false;
								errText = ex.Message;
							}
						}
						//========> Save CreditNumber

						if (isPass)
						{
							try
							{
								//========> Save AdvanceCN
								AdvanceCN = Convert.ToDecimal(myClass.CutComma(myDialog.lbAdvanceCN.Text));
								// Advance payments are kept as a ledger in SupplierACN, where the
								// latest row by ID holds the balance.
								if (AdvanceCN > 0)
								{
									vSupplierACNID = 0;
									
									// The newest ledger row for the supplier gives both the last
									// ID and the current balance. With no rows, both stay zero,
									// the first new ID is 1 and any positive amount fails the
									// balance test.
									MyCommand.CommandText = "SELECT TOP 1 SupplierACN.ID,SupplierACN.Balance FROM SupplierACN WHERE SupplierACN.SupplierNumber = " + SupplierNumber.ToString() + " ORDER BY SupplierACN.ID DESC";
									MyDataReader = MyCommand.ExecuteReader();
									vSupplierACNID = 0;
									vAdvanceBalance = 0;
									if (MyDataReader.Read())
									{
										vSupplierACNID = MyDataReader.GetInt32(0);
										vAdvanceBalance = MyDataReader.GetDecimal(1);
									}
									MyDataReader.Close();
									
									vSupplierACNID = vSupplierACNID + 1;
									
									// Checks the balance again inside the transaction, because the
									// advance may have been used elsewhere while the dialog was
									// open. Example: a balance of 500 with 600 requested fails.
									if (vAdvanceBalance < AdvanceCN)
									{
										isPass = false;
										errText = "ไม่สามารถทำรายการต่อได้ เนื่องจาก" +
										"\nผู้จำหน่ายชื่อ = " + SupplierName +
										"\nมีเงินที่ชำระให้ผู้จำหน่ายล่วงหน้าไว้  = " + vAdvanceBalance.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
										"\nแต่ต้องการหักเงินจากที่ชำระไว้ล่วงหน้า = " + AdvanceCN.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
										"\nเงินที่ชำระล่วงหน้ามีน้อยกว่า เงินที่ต้องการใช้ชำระ !" +
										"\nอาจเป็นเพราะว่าระหว่างที่กำลังรอกดปุ่มบันทึก ได้มีการใช้เงินที่ชำระล่วงหน้าไปชำระใบซื้อใบอื่นแล้ว !";
									}
									
									if (isPass)
									{
										// Same settle-and-advance pattern, using PayType bit 32.
										// Each bill touched adds one ledger row, with MoneyOut
										// equal to the amount used and the new running Balance.
										while (AdvanceCN > 0)
										{
											if (AdvanceCN >= vRemainPay)
											{
												vPaidMoney = vPaidMoney + vRemainPay;
												vPaidMoney = Convert.ToDecimal(vPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));
												PayType = PayType | 32;
												
												MyCommand.CommandText = "UPDATE Buy " + 
												"SET PaidMoney=" + vPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ",PayType=" + PayType.ToString()  + ",Paid=1" +
												" WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
												" AND BuyNumber=" + vBuyNumber.ToString();
												MyCommand.ExecuteNonQuery();
												
												//--> Save For Update Datatable
												BuyIndex[vIndex] = dtGBuy.GetRow(dtGBuy.SelectedItems[vIndex].Position).RowIndex;
												vPaid[vIndex] = 1;
												vBuyPaidMoney[vIndex] = vPaidMoney;
												vUnpaid[vIndex] = 0;
												vPayType[vIndex] = PayType;
												//<-- Save For Update Datatable
												
												vAdvanceBalance = vAdvanceBalance - vRemainPay;
												
												//--> Insert Into SupplierACN
												MyCommand.CommandText = "INSERT INTO SupplierACN(SupplierNumber,ID,Type,BuyNumber,BuyBranchNumber,MoneyIn,MoneyOut,Balance,Comment,CONumber,UONumber,CTime,UTime) VALUES(" +
												SupplierNumber.ToString() + "," +
												vSupplierACNID.ToString() + "," +
												"3" + "," +
												vBuyNumber.ToString() + "," +
												"0" + myClass.BranchNumber.ToString() + "," +
												"0" + "," +
												vRemainPay.ToString(myClass.GetDecimalPlacesFormatString()) + "," + vAdvanceBalance.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
												"NULL" + "," +
												lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
												// vAdvanceBalance was reduced just before the
												// insert, so the row's Balance is the figure after
												// this bill. Example: a balance of 500 and a bill
												// remainder of 200 write MoneyOut 200 and Balance
												// 300.
												MyCommand.ExecuteNonQuery();
												
												AdvanceCN = AdvanceCN - vRemainPay;
												// What is left of the advance carries on to the next
												// bill, which the cursor has loaded.
												AdvanceCN = Convert.ToDecimal(AdvanceCN.ToString(myClass.GetDecimalPlacesFormatString()));
												vRemainPay = 0;
												
												vIndex = vIndex + 1;
												if (vIndex < dtGBuy.SelectedItems.Count)
												{
													vBuyNumber = Convert.ToInt32(dtGBuy.GetRow(dtGBuy.SelectedItems[vIndex].Position).Cells["BuyNumber"].Value);
													MyCommand.CommandText = "SELECT (Buy.TotalPrice - Buy.PaidMoney) AS 'RemainPay',Buy.PaidMoney,Buy.PayType FROM Buy WHERE Buy.BranchNumber=" + myClass.BranchNumber.ToString() +  " AND Buy.BuyNumber=" + vBuyNumber.ToString();
													MyDataReader = MyCommand.ExecuteReader();
													vRemainPay = 0;
													vPaidMoney = 0;
													PayType = 0;
													if (MyDataReader.Read())
													{
														vOrdinal1 = MyDataReader.GetOrdinal("RemainPay");
														if (!MyDataReader.IsDBNull(vOrdinal1)) {vRemainPay = MyDataReader.GetDecimal(vOrdinal1);}
														
														vOrdinal1 = MyDataReader.GetOrdinal("PaidMoney");
														if (!MyDataReader.IsDBNull(vOrdinal1)) {vPaidMoney = MyDataReader.GetDecimal(vOrdinal1);}
														
														vOrdinal1 = MyDataReader.GetOrdinal("PayType");
														if (!MyDataReader.IsDBNull(vOrdinal1)) {PayType = MyDataReader.GetInt32(vOrdinal1);}
													}
													MyDataReader.Close();
												}
											}
											else
											{
												// Partial branch: the rest of the advance goes to
												// this bill, which stays unpaid.
												vPaidMoney = vPaidMoney + AdvanceCN;
												vPaidMoney = Convert.ToDecimal(vPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));
												PayType = PayType | 32;
												
												MyCommand.CommandText = "UPDATE Buy " + 
												"SET PaidMoney=" + vPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ",PayType=" + PayType.ToString()  + 
												" WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
												" AND BuyNumber=" + vBuyNumber.ToString();
												MyCommand.ExecuteNonQuery();
												
												vRemainPay = vRemainPay - AdvanceCN;
												vRemainPay = Convert.ToDecimal(vRemainPay.ToString(myClass.GetDecimalPlacesFormatString()));
												
												//--> Save For Update Datatable
												BuyIndex[vIndex] = dtGBuy.GetRow(dtGBuy.SelectedItems[vIndex].Position).RowIndex;
												vPaid[vIndex] = 0;
												vBuyPaidMoney[vIndex] = vPaidMoney;
												vUnpaid[vIndex] = vRemainPay;
												vPayType[vIndex] = PayType;
												//<-- Save For Update Datatable
												
												vAdvanceBalance = vAdvanceBalance - AdvanceCN;
												
												//--> Insert Into SupplierACN
												MyCommand.CommandText = "INSERT INTO SupplierACN(SupplierNumber,ID,Type,BuyNumber,BuyBranchNumber,MoneyIn,MoneyOut,Balance,Comment,CONumber,UONumber,CTime,UTime) VALUES(" +
												SupplierNumber.ToString() + "," +
												vSupplierACNID.ToString() + "," +
												"3" + "," +
												vBuyNumber.ToString() + "," +
												"0" + myClass.BranchNumber.ToString() + "," +
												"0" + "," +
												AdvanceCN.ToString(myClass.GetDecimalPlacesFormatString()) + "," + vAdvanceBalance.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
												"NULL" + "," +
												lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
												MyCommand.ExecuteNonQuery();
												
												AdvanceCN = 0;
												
											}
											// Each iteration wrote one ledger row, so the ID moves
											// on for the next one.
											vSupplierACNID = vSupplierACNID + 1;
										}
										
										// Sets the supplier's AdvanceCN column to the final
										// running balance, once all ledger rows are written.
										MyCommand.CommandText = "UPDATE Supplier SET AdvanceCN = " + vAdvanceBalance.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE  Supplier.SupplierNumber = " + SupplierNumber.ToString();
										MyCommand.ExecuteNonQuery();
									}
								}
								//========> Save AdvanceCN
							}
							catch (Exception ex)
							{
								isPass = false;
								errText = ex.Message;
							}
						}
						
						//========> Pre Payment
						
						//========> Payment
						if (isPass)
						{
							// Reached only when every section succeeded. The grid data is changed
							// only after the commit, so a failed payment leaves BuyDataSet as it
							// was.
							MyTran.Commit();
							MyTran = null;
							// Copies the recorded results into BuyDataSet. The cursor only moves
							// forward through the selection, so the touched bills form a prefix of
							// BuyIndex and the first -1 ends the copy.
							for (int i = 0; i < BuyIndex.Length ; i++)
							{
								if (BuyIndex[i] != -1)
								{
									vDataRow = BuyDataSet.Tables["Buy"].Rows[BuyIndex[i]];
									
									vDataRow["Paid"] = vPaid[i];
									vDataRow["PaidMoney"] = vBuyPaidMoney[i];
									vDataRow["Unpaid"] = vUnpaid[i];
									vDataRow["PayType"] = vPayType[i];
								}
								else
								{
									break;
								}
							}
							//========> Payment
						}
						else
						{
							// Disposing a SqlTransaction that was never committed rolls back its
							// work, undoing any rows written by earlier sections.
							if (MyTran != null)
							{
								MyTran.Dispose();
								MyTran= null;
							}
						}
						this.Cursor = System.Windows.Forms.Cursors.Default;
						// Closed on both paths before any message is shown.
						MyConnection.Close();
						
						if (isPass)
						{
							// The refresh runs only after the data rows hold the new values.
							dtGBuy.AutoSizeColumns();
							ViewBuyDetail();
							
							MessageBox.Show("โปรแกรมได้ทำการบันทึกรายการเสร็จเรียบร้อยแล้ว", "Done message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
						else
						{
							// errText holds the message of the check or exception that failed in
							// the sections above.
							MessageBox.Show(errText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
					}
				}
				else
				{
					// Validation before the dialog failed, so the dialog is never shown.
					MessageBox.Show(errText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			else
			{	
				// Reached only when no row is selected.
				MessageBox.Show("กรุณาเลือกรายการที่ต้องการ ชำระเงิน ก่อนกดปุ่ม Pay (ชำระเงิน)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
	}
}

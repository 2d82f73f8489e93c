/*
 * Closes a cash-register shift for the current branch and client. On load, the form checks that
 * the newest WorkingTime row is still unfinished and fills an editable banknote grid. The cashier
 * types a send amount and either types the drawer cash or counts notes in the grid, which
 * CalculateBankNoteToCash totals into tbDrawerCash. OKClick then uses one SQL transaction to
 * append Drawer rows for the send, any surplus or shortage and the carry-forward balance, sum
 * drawer movement and payment types over the shift's time window, and mark the shift finished. The
 * saved totals are copied into the m_ fields and the shift ID and times into public fields, which
 * the print handler reads to draw the handover slip. myClass must be assigned before the form
 * loads, and lLoginONumber is written as the operator on every row this form inserts or updates.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Drawing.Printing;

namespace ZenviTra
{
	/// <summary>
	/// Closes the current shift for this branch and client, records the handed-over cash and any
	/// surplus or shortage in Drawer, totals the shift's sales by payment type into WorkingTime,
	/// and can print a handover slip.
	/// </summary>
	public class fWorkingTimeClose : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared application object that supplies the connection string, branch and client
		/// numbers, decimal format strings, money-key checks, drawer opening and the print string
		/// helper. Load dereferences it immediately, so the caller must set it before the form is
		/// shown.
		/// </summary>
		public MyClass				  myClass;
		/// <summary>
		/// These fonts are created in Load, not in the constructor, so they are null until Load has
		/// run. The print handler draws with fFontNormalB, fFontSmallB2 and fFontSmall2.
		/// </summary>
		public Font						  fFontLarge;
		public Font						  fFontLargeB; 
		public Font						  fFontNormal; 
		public Font						  fFontNormal2; 
		public Font						  fFontNormalB; 
		public Font						  fFontSmall; 
		public Font						  fFontSmallB; 
		public Font						  fFontSmall2; 
		public Font						  fFontSmallB2; 
		/// <summary>
		/// ID of the shift being closed. OKClick sets it from the WorkingTime query, and the slip
		/// prints it on its first row.
		/// </summary>
		public long						lWorkingTimeID = 0;		
		/// <summary>
		/// Operator number written into CONumber and UONumber of each Drawer insert and into
		/// UONumber of the WorkingTime update. It keeps its 0 default unless the caller assigns it.
		/// </summary>
		public long						lLoginONumber = 0;
		/// <summary>
		/// Alignments are set in Load. The print handler uses sfRight for labels, sfLeft for values
		/// and sfCenter for headings and signature captions.
		/// </summary>
		public StringFormat				sfLeft = new StringFormat();
		public StringFormat				sfRight = new StringFormat();
		public StringFormat				sfCenter = new StringFormat();
		/// <summary>
		/// Both times hold the form's creation time until OKClick overwrites them with the shift's
		/// StartTime and the server's GetDate(). The slip prints these fields.
		/// </summary>
		public DateTime						dStartTime = DateTime.Now;
		public DateTime						dEndTime = DateTime.Now;
		/// <summary>
		/// Holds the single Banknote table bound to the grid. Number is typed by the user, Value is
		/// hidden, and Amount is recomputed from the two.
		/// </summary>
		public DataSet					BanknoteDataSet = new DataSet();
		
		/// <summary>
		/// These totals are copied in only after the WorkingTime update has run without error, so
		/// the slip shows the values sent to the database. They stay 0 until such a close.
		/// </summary>
		decimal						m_dEndCash = 0;
		decimal						m_dSumSell = 0;
		decimal						m_dSumCash = 0;
		decimal						m_dSumCreditCard = 0;
		decimal						m_dSumLoan = 0;
		decimal						m_dSumCheque = 0;
		decimal						m_dSumTransfer = 0;

		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btOpenDrawer;
		public System.Windows.Forms.TextBox tbDrawerCash;
		private System.Windows.Forms.Label lbClientNumber;
		private System.Windows.Forms.Label lbBranchName;
		private System.Windows.Forms.Label lbBranchNumber;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		public System.Windows.Forms.TextBox tbSendCash;
		private System.Windows.Forms.Label label10;
		public Janus.Windows.GridEX.GridEX dtG01;
		public System.Windows.Forms.Label lbNumberItems;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label11;

		/// <summary>
		/// Builds the controls only. Fonts, labels, the shift check and the banknote data are all
		/// set up in the Load handler, after the caller has assigned myClass.
		/// </summary>
		public fWorkingTimeClose()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		


		/// <summary>
		/// Refuses to open unless the latest shift for this branch and client is unfinished, then
		/// loads the banknote list for counting.
		/// </summary>
		private void fWorkingTimeClose_Load(object sender, System.EventArgs e)
		{
			// Each handler that touches the database opens its own connection. This one is closed
			// near the end of Load whether or not the earlier steps succeeded.
			SqlConnection			myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand				myCommand = myConnection.CreateCommand();
			SqlDataReader			myReader;
			bool					bSuccess = true;
			string					strError = "";
			// Starts at 1 so that "no row found" and "latest shift already finished" take the same
			// refusal path below.
			long					lOldID = 1;
			decimal					dEndCash = 0;
				
			//------------------Setup-----------------

			fFontNormal = new Font("AngsanaUPC", 16);
			fFontNormal2 = new Font("AngsanaUPC", 13);
			fFontNormalB = new Font("AngsanaUPC", 16, FontStyle.Bold);
			fFontSmall = new Font("AngsanaUPC", 12);
			fFontSmallB = new Font("AngsanaUPC", 12, FontStyle.Bold);
			fFontLarge = new Font("AngsanaUPC", 25);
			fFontLargeB = new Font("AngsanaUPC", 25, FontStyle.Bold);
			fFontSmall2 = new Font("AngsanaUPC", 13);
			fFontSmallB2 = new Font("AngsanaUPC", 13, FontStyle.Bold);

			sfLeft.Alignment = StringAlignment.Near;
			sfRight.Alignment = StringAlignment.Far;
			sfCenter.Alignment = StringAlignment.Center;
				
			lbBranchNumber.Text = myClass.BranchNumber.ToString();
			lbBranchName.Text = myClass.m_strThisBranchName;
			lbClientNumber.Text = myClass.m_lClientNumber.ToString();
			// dEndCash is 0 here, so both boxes start at zero in the configured decimal format.
			tbSendCash.Text = dEndCash.ToString(myClass.GetDecimalPlacesFormatString());
			tbDrawerCash.Text = tbSendCash.Text;
			
			// bSuccess gates every later step, so the first failure skips the rest, and its
			// message is the one shown at the end.
			this.Cursor = Cursors.WaitCursor;
			if (bSuccess == true)
			{
				try
				{
					myConnection.Open();
				}
				catch (Exception er)
				{
					bSuccess = false;
					strError = er.Message;
				}
			}
			
			if (bSuccess == true)
			{
				try
				{
					// Only the newest WorkingTime row for this branch and client matters. Its
					// Finish value decides whether an open shift exists.
					myCommand.CommandText = "SELECT TOP 1 WorkingTime.Finish" +
											" FROM WorkingTime " +
											" WHERE WorkingTime.BranchNumber = " + myClass.BranchNumber.ToString() +
											" AND WorkingTime.ClientNumber = " + myClass.m_lClientNumber.ToString() +
											" ORDER BY WorkingTime.ID DESC";
					myReader = myCommand.ExecuteReader();
					lOldID = 1;
					if(myReader.HasRows == true)
					{
						if (myReader.Read() == true)
						{
							// Finish is read as an int, and any value other than 1, such as 0,
							// counts as an open shift. A NULL Finish makes GetInt32 throw, which
							// lands in the catch and is reported.
							lOldID = myReader.GetInt32(0);
						}						
					}
					myReader.Close();
				}
				catch (Exception er)
				{
					bSuccess = false;
					strError = er.Message;
				}
			}
			if (bSuccess == true)
			{
				// lOldID starts at 1, so a branch and client with no WorkingTime row are treated
				// like a closed shift and the form refuses to open.
				if (lOldID == 1)
				{
					bSuccess = false;
					strError = "ไม่สามารถปิดกะได้ เนื่องจากยังไม่ได้ทำการเปิดกะ !";
				}
			}
			if (bSuccess == true)
			{
				try
				{
					// Number and Amount are zero placeholder columns for the counting grid. Only
					// banknotes with Status NULL are listed, largest value first.
					myCommand.CommandText = "SELECT RTRIM(Banknote.Name) AS 'Name',CAST(0 AS int) AS 'Number',Banknote.Value,CAST(0 AS money) AS 'Amount'" +
											" FROM Banknote " +
											" WHERE Banknote.Status IS NULL " +
											" ORDER BY Banknote.Value DESC";
					// The adapter reuses myCommand on the connection that is already open, so Fill
					// leaves that connection open for the Close call further down.
					SqlDataAdapter		dtAdapter = new SqlDataAdapter();
					dtAdapter.SelectCommand = myCommand;
					// Clearing before Fill keeps a repeated load from appending a second copy of
					// every banknote row.
					BanknoteDataSet.Clear();
					dtAdapter.Fill(BanknoteDataSet,"Banknote");
					dtAdapter.Dispose();
					dtG01.SetDataBinding(BanknoteDataSet,"Banknote");
			
					// RetrieveStructure builds the grid columns from the bound table. The
					// formatting, hiding, caption and edit-type calls that follow look columns up
					// by name and need those columns to exist.
					dtG01.RetrieveStructure();
					ChangeGridFormat();
					HideGridColumn();
					ChangeColumnCaption();
					SetColumnEditType();
					dtG01.AutoSizeColumns();
					// Shows how many banknote rows were loaded, followed by a fixed Thai suffix.
					lbNumberItems.Text = BanknoteDataSet.Tables["Banknote"].Rows.Count.ToString() + " รายการ";
					if(dtG01.RowCount > 0)
					{
						// Column 1 is Number, the only editable column, so the cursor starts where
						// counts are typed.
						dtG01.Col = 1;
					}
				}
				catch (Exception er)
				{
					bSuccess = false;
					strError = er.Message;
				}
			}

			// Closing here covers both the success path and every failure path above, including a
			// failed Open.
			myConnection.Close();
			
			this.Cursor = Cursors.Default;

			if (bSuccess == false)
			{
				// lOldID is still 1 when the connection or the shift query failed, so those errors
				// also show with the warning icon.
				if (lOldID == 1)
				{
					MessageBox.Show(strError, "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				// Closing inside Load keeps the form from staying open without an open shift and a
				// banknote list.
				this.Close();
			}
		}

		/// <summary>
		/// Intercepts keys before the focused child control handles them. keyData is not consulted,
		/// so the check does not look at modifier keys.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// ESC closes the form from any control, including the grid, without confirmation. Only
			// OKClick and btOpenDrawer_Click write anything.
			if ((int)msg.WParam == 27)  // ESC
			{
				this.Close();
				return true;    // indicate that you handled this keystroke
			}
			// Call the base class
			return base.ProcessCmdKey(ref msg, keyData);
		}
        
		/// <summary>
		/// Formats grid columns by their DataTable type: integers without decimals, decimals with
		/// the default numeric format, both right-aligned.
		/// </summary>
		private void ChangeGridFormat()
		{
			Type typeFormat;

			// Only the columns produced by the Load query are visited. Number is cast to int and
			// takes the N0 branch, Amount is cast to money and arrives as Decimal, so it takes the
			// N branch, and the string Name matches no branch and keeps the grid default.
			foreach(DataColumn dcColumn in BanknoteDataSet.Tables["Banknote"].Columns)
			{
				typeFormat = dcColumn.DataType;
				if (typeFormat == System.Type.GetType("System.Int16") || typeFormat == System.Type.GetType("System.Int32") || typeFormat == System.Type.GetType("System.Int64"))
				{
					dtG01.RootTable.Columns[dcColumn.ColumnName].FormatString = "N0";
					dtG01.RootTable.Columns[dcColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if(typeFormat == System.Type.GetType("System.Decimal"))
				{
					dtG01.RootTable.Columns[dcColumn.ColumnName].FormatString = "N";
					dtG01.RootTable.Columns[dcColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if(typeFormat == System.Type.GetType("System.DateTime"))
				{
					dtG01.RootTable.Columns[dcColumn.ColumnName].FormatString = "dd MMMM yyyy HH:mm:ss";
					dtG01.RootTable.Columns[dcColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
			}
		}

		/// <summary>
		/// Value is hidden from view but stays bound. CalculateBankNoteToCash still reads it from
		/// each grid row's cells to price the counted notes.
		/// </summary>
		private void HideGridColumn()
		{
			dtG01.RootTable.Columns["Value"].Visible = false;
		}

		/// <summary>
		/// Changes only the displayed headers. Code elsewhere still refers to these columns by
		/// their data names Name, Number and Amount.
		/// </summary>
		private void ChangeColumnCaption()
		{
			dtG01.RootTable.Columns["Name"].Caption = "ชื่อธนบัตร";
			dtG01.RootTable.Columns["Number"].Caption = "จำนวน";
			dtG01.RootTable.Columns["Amount"].Caption = "จำนวนเงิน";
		}
		
		/// <summary>
		/// Only Number accepts input. Name and Amount are read-only and shaded, and Amount is
		/// filled by CalculateBankNoteToCash.
		/// </summary>
		private void SetColumnEditType()
		{
			string		_ColumnName = "";

			for(int i = 0; i < dtG01.RootTable.Columns.Count; i++)
			{
				// Matching on DataMember, the bound column name, makes the setup independent of
				// captions and of column order in the grid.
				_ColumnName = dtG01.RootTable.Columns[i].DataMember;
	
				if(_ColumnName == "Number")
				{
					dtG01.RootTable.Columns[i].EditType = Janus.Windows.GridEX.EditType.TextBox;
					// Each column gets its own style object, so the red text on Number and the
					// shaded background on the other columns do not share state.
					Janus.Windows.GridEX.GridEXFormatStyle		_Style = new Janus.Windows.GridEX.GridEXFormatStyle();
					_Style.ForeColor = Color.Red;					
					dtG01.RootTable.Columns[i].CellStyle = _Style;
				}
				else
				{
					dtG01.RootTable.Columns[i].EditType = Janus.Windows.GridEX.EditType.NoEdit;					
					Janus.Windows.GridEX.GridEXFormatStyle		_Style = new Janus.Windows.GridEX.GridEXFormatStyle();
					_Style.BackColor = Color.Honeydew;
					dtG01.RootTable.Columns[i].CellStyle = _Style;					
				}
			}
		}
 
		/// <summary>
		/// Rewrites both amount boxes in the standard decimal format. Text that fails to parse
		/// becomes 0.
		/// </summary>
		private void MakeTrueValue()
		{
			// Normalising both boxes first means the Convert.ToDecimal calls in OKClick and in the
			// print handler see text that parses.
			tbSendCashLeave();
			tbDrawerCashLeave();
			// Takes focus off the grid and returns it, so a banknote count still being edited ends
			// before tbDrawerCash is read.
			if(dtG01.Focused == true)
			{
				btOK.Focus();
				dtG01.Focus();
			}
		}

		/// <summary>
		/// All close work lives in OKClick. The button only forwards to it.
		/// </summary>
		private void btOK_Click(object sender, System.EventArgs e)
		{
			OKClick();
		}

		/// <summary>
		/// Asks for confirmation, then in one transaction writes the drawer close rows, sums the
		/// shift, and marks the WorkingTime row finished. The form closes only on success.
		/// </summary>
		private void OKClick()
		{
			SqlConnection			myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand				myCommand = myConnection.CreateCommand();
			// Stays null until BeginTransaction succeeds. The rollback branch checks for null, so
			// a failed Open never touches a transaction.
			SqlTransaction			mytran = null;
			SqlDataReader			myReader;
			string					strMessages = "";
			decimal					dSendCash = 0;
			decimal					dEndCash = 0;
			decimal					dDef = 0;
			decimal					dAbsoluteDef = 0;
			decimal					dOldCash = 0;
			decimal					dToDayCash = 0;
			string					strError = "";
			bool					bSuccess = true;
			long					iDrawerNumber = 0;
			// lOldID receives the Finish value and lCashDrawerOldID receives the shift ID. Both
			// start at 0, so an empty result passes the Finish check but fails the ID check.
			long						lOldID = 0;
			long						lCashDrawerOldID = 0;
			decimal					dTotalCashIn = 0;
			decimal					dTotalCashOut = 0;
			// These locals shadow the fields of the same name. They are copied back to
			// this.dStartTime and this.dEndTime once the shift row has been read.
			DateTime					dStartTime = DateTime.Now;
			DateTime					dEndTime = DateTime.Now;

			decimal					dSumTotalPrice = 0;
			decimal					dSumCreditCard = 0;
			decimal					dSumLoan = 0;
			decimal					dSumCheque = 0;
			decimal					dSumTransfer = 0;
			// Will hold the DrawerNumber of the last row before this close, which is the upper
			// bound of the MoneyIn/MoneyOut sum.
			long						lCloseDrawerNumber = 0;

			//---------------Do it---------------

			MakeTrueValue();

			// The amounts in the prompt are parsed from the boxes that MakeTrueValue has just
			// rewritten, then shown with thousands separators.
			strMessages =	"----- ข้อมูลเงินที่ป้อนคือ -----" +
							"\n\n" +
							"เครื่องที่ " + myClass.m_lClientNumber.ToString() +
							"\nยอดส่งเงิน = " + Convert.ToDecimal(tbSendCash.Text).ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + 
							"\nเงินคงเหลือในลิ้นชักเก็บเงิน = " + Convert.ToDecimal(tbDrawerCash.Text).ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
							"\n\nคุณต้องการที่จะปิดกะ โดยมียอดส่งเงิน และเงินคงเหลืออยู่ในลิ้นชักเก็บเงิน ตามรายการด้านบนใช่หรือไม่ ?" +
							"\n(โปรดจำไว้ว่าหากกดปุ่ม OK แล้วจะไม่สามารถกลับมาแก้ไขรายการได้อีก" +
							"\nกรุณาตรวจสอบรายการให้แน่ใจ ก่อนกดปุ่ม OK)";
			// Cancel is the default button, so pressing Enter at the prompt does not close the
			// shift.
			if (MessageBox.Show(strMessages, "Question message", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
			{
				this.Cursor = Cursors.WaitCursor;
				if (bSuccess == true)
				{
					try
					{
						myConnection.Open();
						// Every read and write from the shift check through the WorkingTime update
						// runs on this one connection under this transaction.
						mytran = myConnection.BeginTransaction();
						myCommand.Transaction = mytran;
					}
					catch (Exception er)
					{
						bSuccess = false;
						strError = er.Message;
					}
				}
			
				if (bSuccess == true)
				{
					try
					{
						// The newest shift is read again inside the transaction instead of
						// trusting the check made at load. A shift that some other process marked
						// finished after the form opened is therefore refused here.
						myCommand.CommandText = "SELECT TOP 1 WorkingTime.ID,WorkingTime.Finish" +
												" FROM WorkingTime " +
												" WHERE WorkingTime.BranchNumber = " + myClass.BranchNumber.ToString() +
												" AND WorkingTime.ClientNumber = " + myClass.m_lClientNumber.ToString() +
												" ORDER BY WorkingTime.ID DESC";
						myReader = myCommand.ExecuteReader();
						lOldID = 0;
						lCashDrawerOldID = 0;
						if(myReader.HasRows == true)
						{
							if (myReader.Read() == true)
							{
								// Column 0 is WorkingTime.ID and column 1 is Finish, and both are
								// read with GetInt32. lCashDrawerOldID stays 0 when this branch
								// and client have no shift row at all.
								lCashDrawerOldID = myReader.GetInt32(0);
								lOldID = myReader.GetInt32(1);
							}						
						}
						myReader.Close();
					}
					catch (Exception er)
					{
						bSuccess = false;
						strError = er.Message;
					}
				}
				if (bSuccess == true)
				{
					// Finish = 1 means the latest shift is already closed, so there is nothing
					// open to close.
					if (lOldID == 1)
					{
						bSuccess = false;
						strError = "ไม่สามารถปิดกะได้ เนื่องจากยังไม่ได้ทำการเปิดกะ !";
					}
				}
				if (bSuccess == true)
				{
					if (lCashDrawerOldID == 0)
					{
						bSuccess = false;
						strError = "ไม่สามารถปิดกะได้  เนื่องจากยังไม่เคยทำการเปิดกะ !";
					}
				}
				if (bSuccess == true)
				{
					try
					{


						// for PS
						myCommand.CommandText = "SELECT WorkingTime.StartTime, GetDate()" +
												" FROM WorkingTime " +
												" WHERE WorkingTime.BranchNumber = " + myClass.BranchNumber.ToString() +
												" AND WorkingTime.ClientNumber = " + myClass.m_lClientNumber.ToString() +
												" AND WorkingTime.ID = " + lCashDrawerOldID.ToString();
						myReader = myCommand.ExecuteReader();
						dStartTime = DateTime.Now;
						dEndTime = DateTime.Now;
						if (myReader.Read() == true)
						{
							dStartTime = myReader.GetDateTime(0);
							dEndTime = myReader.GetDateTime(1);
						}						
						myReader.Close();
						// for PS
						this.lWorkingTimeID = lCashDrawerOldID;
						this.dStartTime = dStartTime;
						this.dEndTime = dEndTime;
					}
					catch (Exception er)
					{
						bSuccess = false;
						strError = er.Message;
					}
				}
				if (bSuccess == true)
				{
					// Both boxes were normalised by MakeTrueValue, so these conversions parse the
					// formatted text.
					dSendCash = Convert.ToDecimal(tbSendCash.Text);
					dEndCash = Convert.ToDecimal(tbDrawerCash.Text);
					
					try			
					{
						/////// Insert Drawer /////////
						myCommand.CommandText = "SELECT TOP 1 Drawer.DrawerNumber,Drawer.Balance" +
												" FROM Drawer " +
												" WHERE Drawer.BranchNumber=" + myClass.BranchNumber.ToString() +
												" AND Drawer.ClientNumber=" + myClass.m_lClientNumber.ToString() +
												" ORDER BY DrawerNumber DESC";
						myReader = myCommand.ExecuteReader();
						iDrawerNumber = 0;
						dOldCash = 0;
						if (myReader.Read() == true)
						{
							iDrawerNumber = myReader.GetInt32(0);
							dOldCash = myReader.GetDecimal(1);
						}
						myReader.Close();

						// Captured before any close rows are inserted. The MoneyIn/MoneyOut sum
						// below therefore stops at the last row of the shift and never includes
						// the send, difference or carry-forward rows.
						lCloseDrawerNumber = iDrawerNumber;
						
						// Each inserted row takes the next DrawerNumber, and the counter only
						// moves after an insert. Example: last row 120 gives send row 121,
						// difference row 122 and carry-forward row 123. With nothing sent and no
						// difference, the carry-forward row is 121.
						iDrawerNumber++;
						// From here dOldCash is what the drawer should still hold after the
						// handover, and it is stored as EndCashShouldHave. With no earlier Drawer
						// row it starts from 0, so any send amount makes it negative.
						dOldCash = dOldCash - dSendCash;
						
						// A send amount of 0 writes no send row, and DrawerNumber is not advanced
						// for it.
						if (dSendCash > 0)
						{
							// 9,'จำนวนเงินที่นำเงินในลิ้นชักเก็บเงิน ส่งเงินเมื่อปิดกะ',-
							myCommand.CommandText = "INSERT INTO Drawer(BranchNumber,ClientNumber,DrawerNumber,OpenType,Price,CashReceive,CashReturn,MoneyIn,MoneyOut,Balance,DateTime,CONumber,UONumber,CTime,UTime) " +
													" VALUES(" + myClass.BranchNumber.ToString() + "," + myClass.m_lClientNumber.ToString() + "," + iDrawerNumber.ToString() + ",9,0,0,0,0,0" + dSendCash.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dOldCash.ToString(myClass.GetDecimalPlacesFormatString()) + ",GetDate()," + lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
							myCommand.ExecuteNonQuery();
							iDrawerNumber++;
						}
						// Positive means more cash than expected and negative means less. Example:
						// last balance 5,000 and 3,000 sent gives 2,000 expected. A count of 2,050
						// gives +50 and a type 11 row. A count of 1,980 gives -20 and a type 10
						// row. A count of 2,000 writes neither.
						dDef = dEndCash - dOldCash;
						// The magnitude goes into MoneyIn on the surplus row, and the signed value
						// goes into its comment. Both the surplus and the shortage rows set
						// Balance to the counted cash.
						dAbsoluteDef = Math.Abs(dDef);
						if (dDef > 0)
						{
							// 11,'เงินเกิน',+
							myCommand.CommandText = "INSERT INTO Drawer(BranchNumber,ClientNumber,DrawerNumber,OpenType,Price,CashReceive,CashReturn,MoneyIn,MoneyOut,Balance,DateTime,Comment,CONumber,UONumber,CTime,UTime) " +
													" VALUES(" + myClass.BranchNumber.ToString() + "," + myClass.m_lClientNumber.ToString() + "," + iDrawerNumber.ToString() + ",11,0,0,0," + dAbsoluteDef.ToString(myClass.GetDecimalPlacesFormatString()) + ",0," + dEndCash.ToString(myClass.GetDecimalPlacesFormatString()) + ",GetDate(),N'เงินเกินก่อนปิดกะ " + dDef.ToString(myClass.GetDecimalPlacesFormatString()) + "'," + lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
							myCommand.ExecuteNonQuery();
							iDrawerNumber++;
						}
						else if (dDef < 0)
						{
							// 10,'เงินหาย',+
							myCommand.CommandText = "INSERT INTO Drawer(BranchNumber,ClientNumber,DrawerNumber,OpenType,Price,CashReceive,CashReturn,MoneyIn,MoneyOut,Balance,DateTime,Comment,CONumber,UONumber,CTime,UTime) " +
													" VALUES(" + myClass.BranchNumber.ToString() + "," + myClass.m_lClientNumber.ToString() + "," + iDrawerNumber.ToString() + ",10,0,0,0,0,0" + dAbsoluteDef.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dEndCash.ToString(myClass.GetDecimalPlacesFormatString()) + ",GetDate(),N'เงินหายก่อนปิดกะ " + dAbsoluteDef.ToString(myClass.GetDecimalPlacesFormatString()) + "'," + lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
							myCommand.ExecuteNonQuery();
							iDrawerNumber++;
						}
						// 8,'ยอดยกยอด'
						myCommand.CommandText = "INSERT INTO Drawer(BranchNumber,ClientNumber,DrawerNumber,OpenType,Price,CashReceive,CashReturn,MoneyIn,MoneyOut,Balance,DateTime,CONumber,UONumber,CTime,UTime) " +
												" VALUES(" + myClass.BranchNumber.ToString() + "," + myClass.m_lClientNumber.ToString() + "," + iDrawerNumber.ToString() + ",8,0,0,0,0,0," + dEndCash.ToString(myClass.GetDecimalPlacesFormatString()) + ",GetDate()," + lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
						myCommand.ExecuteNonQuery();

						// Finds the latest OpenType 7 row. With none, lLastDrawerNumber stays 0
						// and the sum covers every row of this client up to lCloseDrawerNumber.
						// The lower bound is inclusive, so that row's own MoneyIn and MoneyOut are
						// counted too.
						myCommand.CommandText = "SELECT TOP 1 Drawer.DrawerNumber" +
												" FROM Drawer" +
												" WHERE Drawer.BranchNumber = " + myClass.BranchNumber.ToString() +
												" AND Drawer.ClientNumber = " + myClass.m_lClientNumber.ToString() +
												" AND Drawer.OpenType = 7" +
												" ORDER BY DrawerNumber DESC";
						myReader = myCommand.ExecuteReader();
						long lLastDrawerNumber = 0;
						if (myReader.Read() == true)
						{
							lLastDrawerNumber = myReader.GetInt32(0);
						}
						myReader.Close();
						
						// Only rows whose Status is NULL are summed. SUM over no matching rows
						// returns NULL, and the IsDBNull checks turn that into 0.
						myCommand.CommandText = "SELECT SUM(Drawer.MoneyIn) AS 'SumMoneyIn',SUM(Drawer.MoneyOut) AS 'SumMoneyOut'" +
												" FROM Drawer" +
												" WHERE Drawer.BranchNumber = " + myClass.BranchNumber.ToString() +
												" AND Drawer.ClientNumber = " + myClass.m_lClientNumber.ToString() +
												" AND Drawer.DrawerNumber >= " + lLastDrawerNumber.ToString() +
												" AND Drawer.DrawerNumber <= " + lCloseDrawerNumber.ToString() +
												" AND Drawer.Status IS NULL ";

						myReader = myCommand.ExecuteReader();
						dTotalCashIn = 0;
						dTotalCashOut = 0;
						if (myReader.Read() == true)
						{
							if (myReader.IsDBNull(0) == false)
							{
								dTotalCashIn = myReader.GetDecimal(0);
							}
							if (myReader.IsDBNull(1) == false)
							{
								dTotalCashOut = myReader.GetDecimal(1);
							}
						}
						myReader.Close();
						
						// Net cash movement over the shift, saved as SellCash and printed as cash
						// received. Example: MoneyIn 12,000 and MoneyOut 1,500 give 10,500.
						dToDayCash = dTotalCashIn - dTotalCashOut;
						
						// sell summary
						myCommand.CommandText = "SELECT SUM(Sell.TotalPrice) AS 'TotalPrice'" +
												" FROM Sell" +
												" WHERE Sell.BranchNumber = " + myClass.BranchNumber.ToString() +
												" AND Sell.ClientNumber = " + myClass.m_lClientNumber.ToString() +
												" AND Sell.CTime >= '" + dStartTime.Month.ToString() + "-" + dStartTime.Day.ToString() + "-" + dStartTime.Year.ToString() + " " + dStartTime.Hour.ToString() + ":" + dStartTime.Minute.ToString() + ":" + dStartTime.Second.ToString() + "." + dStartTime.Millisecond.ToString() + "'" +
												" AND Sell.CTime <= '" + dEndTime.Month.ToString() + "-" + dEndTime.Day.ToString() + "-" + dEndTime.Year.ToString() + " " + dEndTime.Hour.ToString() + ":" + dEndTime.Minute.ToString() + ":" + dEndTime.Second.ToString() + "." + dEndTime.Millisecond.ToString() + "'" +
												" AND Sell.Status IS NULL";
						myReader = myCommand.ExecuteReader();
						dSumTotalPrice = 0;
						if (myReader.Read() == true)
						{
							if (myReader.IsDBNull(0) == false)
							{
								dSumTotalPrice = myReader.GetDecimal(0);
							}
						}
						myReader.Close();

						// Credit
						dSumCreditCard = 0;
						// Card payments are windowed by their own CTime, not the sale's. They are
						// kept only when a Sell row with the same branch and sale number has this
						// client number, because the WHERE clause tests Sell.ClientNumber.
						myCommand.CommandText = "SELECT SUM(CCardDetail.Money) AS 'SumCreditCard'" +
												" FROM CCardDetail LEFT OUTER JOIN Sell ON Sell.BranchNumber = CCardDetail.BranchNumber " +
												" AND Sell.SellNumber = CCardDetail.SellNumber" +
												" WHERE CCardDetail.BranchNumber = " + myClass.BranchNumber.ToString() +
												" AND CCardDetail.CTime >= '" + dStartTime.Month.ToString() + "-" + dStartTime.Day.ToString() + "-" + dStartTime.Year.ToString() + " " + dStartTime.Hour.ToString() + ":" + dStartTime.Minute.ToString() + ":" + dStartTime.Second.ToString() + "." + dStartTime.Millisecond.ToString() + "'" +
												" AND CCardDetail.CTime <= '" + dEndTime.Month.ToString() + "-" + dEndTime.Day.ToString() + "-" + dEndTime.Year.ToString() + " " + dEndTime.Hour.ToString() + ":" + dEndTime.Minute.ToString() + ":" + dEndTime.Second.ToString() + "." + dEndTime.Millisecond.ToString() + "'" +
												" AND CCardDetail.Status IS NULL" +
												" AND Sell.ClientNumber = " + myClass.m_lClientNumber.ToString();

						myReader = myCommand.ExecuteReader();
						if (myReader.Read() == true)
						{
							if (myReader.IsDBNull(0) == false)
							{
								dSumCreditCard = myReader.GetDecimal(0);
							}
						}
						myReader.Close();

						// Loan
						dSumLoan = 0;
						// Loan payments follow the same pattern as the card query: the detail
						// row's own CTime sets the window, and the joined sale sets the client.
						myCommand.CommandText = "SELECT SUM(LoanDetail.Money) AS 'SumLoan'" +
												" FROM LoanDetail LEFT OUTER JOIN Sell ON Sell.BranchNumber = LoanDetail.BranchNumber " +
												" AND Sell.SellNumber = LoanDetail.SellNumber" +
												" WHERE LoanDetail.BranchNumber = " + myClass.BranchNumber.ToString() +
												" AND LoanDetail.CTime >= '" + dStartTime.Month.ToString() + "-" + dStartTime.Day.ToString() + "-" + dStartTime.Year.ToString() + " " + dStartTime.Hour.ToString() + ":" + dStartTime.Minute.ToString() + ":" + dStartTime.Second.ToString() + "." + dStartTime.Millisecond.ToString() + "'" +
												" AND LoanDetail.CTime <= '" + dEndTime.Month.ToString() + "-" + dEndTime.Day.ToString() + "-" + dEndTime.Year.ToString() + " " + dEndTime.Hour.ToString() + ":" + dEndTime.Minute.ToString() + ":" + dEndTime.Second.ToString() + "." + dEndTime.Millisecond.ToString() + "'" +
												" AND LoanDetail.Status IS NULL" +
												" AND Sell.ClientNumber = " + myClass.m_lClientNumber.ToString();

						myReader = myCommand.ExecuteReader();
						if (myReader.Read() == true)
						{
							if (myReader.IsDBNull(0) == false)
							{
								dSumLoan = myReader.GetDecimal(0);
							}
						}
						myReader.Close();


						// Cheque
						dSumCheque = 0;
						// Cheque receipts sum MoneyReceive and use the same window, status and
						// client filters as the card and loan queries.
						myCommand.CommandText = "SELECT SUM(CReceiveD.MoneyReceive) AS 'SumCReceive'" +
												" FROM CReceiveD LEFT OUTER JOIN Sell ON Sell.BranchNumber = CReceiveD.BranchNumber " +
												" AND Sell.SellNumber = CReceiveD.SellNumber" +
												" WHERE CReceiveD.BranchNumber = " + myClass.BranchNumber.ToString() +
												" AND CReceiveD.CTime >= '" + dStartTime.Month.ToString() + "-" + dStartTime.Day.ToString() + "-" + dStartTime.Year.ToString() + " " + dStartTime.Hour.ToString() + ":" + dStartTime.Minute.ToString() + ":" + dStartTime.Second.ToString() + "." + dStartTime.Millisecond.ToString() + "'" +
												" AND CReceiveD.CTime <= '" + dEndTime.Month.ToString() + "-" + dEndTime.Day.ToString() + "-" + dEndTime.Year.ToString() + " " + dEndTime.Hour.ToString() + ":" + dEndTime.Minute.ToString() + ":" + dEndTime.Second.ToString() + "." + dEndTime.Millisecond.ToString() + "'" +
												" AND CReceiveD.Status IS NULL" +
												" AND Sell.ClientNumber = " + myClass.m_lClientNumber.ToString();
						myReader = myCommand.ExecuteReader();
						if (myReader.Read() == true)
						{
							if (myReader.IsDBNull(0) == false)
							{
								dSumCheque = myReader.GetDecimal(0);
							}
						}
						myReader.Close();

						// Transfer
						dSumTransfer = 0;
						// Transfer receipts sum ReceiveMoney with the same filters. Like the other
						// three, a NULL sum leaves the total at 0.
						myCommand.CommandText = "SELECT SUM(TransferReceiveD.ReceiveMoney) AS 'SumTransferReceive'" +
												" FROM TransferReceiveD LEFT OUTER JOIN Sell ON Sell.BranchNumber = TransferReceiveD.BranchNumber " +
												" AND Sell.SellNumber = TransferReceiveD.SellNumber" +
												" WHERE TransferReceiveD.BranchNumber = " + myClass.BranchNumber.ToString() +
												" AND TransferReceiveD.CTime >= '" + dStartTime.Month.ToString() + "-" + dStartTime.Day.ToString() + "-" + dStartTime.Year.ToString() + " " + dStartTime.Hour.ToString() + ":" + dStartTime.Minute.ToString() + ":" + dStartTime.Second.ToString() + "." + dStartTime.Millisecond.ToString() + "'" +
												" AND TransferReceiveD.CTime <= '" + dEndTime.Month.ToString() + "-" + dEndTime.Day.ToString() + "-" + dEndTime.Year.ToString() + " " + dEndTime.Hour.ToString() + ":" + dEndTime.Minute.ToString() + ":" + dEndTime.Second.ToString() + "." + dEndTime.Millisecond.ToString() + "'" +
												" AND TransferReceiveD.Status IS NULL" +
												" AND Sell.ClientNumber = " + myClass.m_lClientNumber.ToString();
						myReader = myCommand.ExecuteReader();
						if (myReader.Read() == true)
						{
							if (myReader.IsDBNull(0) == false)
							{
								dSumTransfer = myReader.GetDecimal(0);
							}
						}
						myReader.Close();

						// Update WorkingTime
						myCommand.CommandText = "UPDATE WorkingTime SET EndTime = GetDate()" +
												",SumCashIn = " + dTotalCashIn.ToString(myClass.GetDecimalPlacesFormatString()) +
												",SumCashOut = " + dTotalCashOut.ToString(myClass.GetDecimalPlacesFormatString()) +
												",SendCash = " + dSendCash.ToString(myClass.GetDecimalPlacesFormatString()) +
												",EndCashShouldHave = " + dOldCash.ToString(myClass.GetDecimalPlacesFormatString()) +
												",EndCash = " + dEndCash.ToString(myClass.GetDecimalPlacesFormatString()) +
												",EndDifference = " + dDef.ToString(myClass.GetDecimalPlacesFormatString()) +
												",SumSell = " + dSumTotalPrice.ToString(myClass.GetDecimalPlacesFormatString()) +
												",SellCash = " + dToDayCash.ToString(myClass.GetDecimalPlacesFormatString()) +
												",CreditCard = " + dSumCreditCard.ToString(myClass.GetDecimalPlacesFormatString()) +
												",Loan = " + dSumLoan.ToString(myClass.GetDecimalPlacesFormatString()) +
												",Cheque = " + dSumCheque.ToString(myClass.GetDecimalPlacesFormatString()) +
												",Transfer = " + dSumTransfer.ToString(myClass.GetDecimalPlacesFormatString()) +
												",Finish = 1,UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE WorkingTime.BranchNumber = " + myClass.BranchNumber.ToString() +
												" AND WorkingTime.ID = " + lCashDrawerOldID.ToString() +
												" AND WorkingTime.ClientNumber = " + myClass.m_lClientNumber.ToString();
						myCommand.ExecuteNonQuery();

						// Copied only after the update succeeds. The print handler reads these
						// fields, not the locals.
						m_dEndCash = dEndCash;
						m_dSumSell = dSumTotalPrice;
						m_dSumCash = dToDayCash;
						m_dSumCreditCard = dSumCreditCard;
						m_dSumLoan = dSumLoan;
						m_dSumCheque = dSumCheque;
						m_dSumTransfer = dSumTransfer;
					}
					catch (Exception er)
					{
						bSuccess = false;
						strError = er.Message;
					}
				}

				// Every insert and the WorkingTime update share one transaction, so a failure at
				// any step leaves no partial close.
				if (bSuccess == true)
				{
					mytran.Commit();
					mytran = null;
				}
				else
				{
					// Disposing an uncommitted SqlTransaction rolls it back.
					if (mytran != null)
					{
						mytran.Dispose();
						mytran = null;
					}
				}
				// The connection closes after the commit or rollback, before any message box is
				// shown.
				myConnection.Close();
				
				this.Cursor = Cursors.Default;

				if (bSuccess == true)
				{
					// Printing runs after the commit. A printer error is only shown as a warning
					// and does not undo the close.
					if (myClass.bPrintWorkingTimeClose == true)
					{
						PrintWorkingTimeClose();
					}
					// This message appears only after PrintWorkingTimeClose returns, so when
					// printing is enabled the confirmation waits for the print call.
					MessageBox.Show("บันทึกรายการเรียบร้อยแล้ว", "Open working time done.", MessageBoxButtons.OK, MessageBoxIcon.Information);				
					this.Close();
				}
				else
				{
					// On failure the form stays open with the entered amounts still in place, so
					// the close can be tried again.
					MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Prints one slip synchronously through a new PrintDocument, which uses the default
		/// printer settings, and disposes that document afterwards.
		/// </summary>
		private void PrintWorkingTimeClose()
		{
			// StandardPrintController prints without the progress dialog.
			StandardPrintController	pract = new StandardPrintController();
			PrintDocument 			pd = new PrintDocument();
			
			pd.PrintController = pract;
			// The page handler reads the form fields set by OKClick, so this must run after those
			// fields are filled.
			pd.PrintPage += new PrintPageEventHandler(this.PD_PrintWorkingTimeCloseSmallWidth3);

			try
			{
				pd.Print();
			}
			catch (Exception er)
			{
				MessageBox.Show(er.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			if (pd != null)
			{
				pd.Dispose();
				pd = null;
			}
			return;
		}

		/// <summary>
		/// Draws the header, eleven label-and-value rows, a separator and two signature lines in
		/// one pass. iRow is the running vertical position in the paper-height units described
		/// below.
		/// </summary>
		private void PD_PrintWorkingTimeCloseSmallWidth3(object sender, PrintPageEventArgs ev)
		{
			float		fWidthPerLine, fHeightPerLine;
			string		strTemp = "";
			// One-pixel black pen used for the separators and the signature lines.
			Pen			penCutLine = new Pen(Color.Black,1);
			long		iRow = 0;

			// Width is split into 301 units so x positions 1 to 300 span the printable area.
			// Height is scaled by PaperSize.Height, which is in hundredths of an inch, so a row
			// step of 25 is a quarter inch of paper.
			fWidthPerLine = (float)ev.Graphics.VisibleClipBounds.Width / (float)301;
			fHeightPerLine = (float)ev.Graphics.VisibleClipBounds.Height / (float)ev.PageSettings.PaperSize.Height;

			//------- Header ---------
			strTemp = "ใบส่งเงินตอนปิดกะ";
			ev.Graphics.DrawString(strTemp, fFontNormalB, Brushes.Black, new RectangleF(fWidthPerLine * (float)1, fHeightPerLine * iRow, fWidthPerLine * 300, fHeightPerLine * 40), sfCenter);
			// The title box is 40 units tall, while the branch and client lines below each use a
			// 25-unit box and advance by 30.
			iRow = iRow + 40;

			strTemp = "สาขา " + myClass.m_strThisBranchName;
			ev.Graphics.DrawString(strTemp, fFontSmallB2, Brushes.Black, new RectangleF(fWidthPerLine * (float)1, fHeightPerLine * iRow, fWidthPerLine * 300, fHeightPerLine * 25), sfCenter);
			iRow = iRow + 30;

			strTemp = "เครื่องที่ " + myClass.m_lClientNumber.ToString();
			ev.Graphics.DrawString(strTemp, fFontSmallB2, Brushes.Black, new RectangleF(fWidthPerLine * (float)1, fHeightPerLine * iRow, fWidthPerLine * 300, fHeightPerLine * 25), sfCenter);
			iRow = iRow + 30;

			ev.Graphics.DrawLine(penCutLine, fWidthPerLine * (float) 1, fHeightPerLine * iRow, fWidthPerLine * (float) 300, fHeightPerLine * iRow);
			iRow = iRow + 2;

			//----------- Show Item 1 -----------
			strTemp = "กะ ID";
			RectangleF rectf = new RectangleF(fWidthPerLine * (float) 1, fHeightPerLine * iRow, fWidthPerLine * (float) 120, fHeightPerLine * (float) 25);
			// Labels sit right-aligned in x 1 to 121, and values sit left-aligned from x 130 to
			// 300, leaving a small gap between the columns.
			myClass.myDrawString(ev.Graphics, rectf, strTemp, fFontSmallB2, this.sfRight, 1);

			strTemp = lWorkingTimeID.ToString();
			rectf = new RectangleF(fWidthPerLine * (float) 130, fHeightPerLine * iRow, fWidthPerLine * (float) 170, fHeightPerLine * (float) 25);
			myClass.myDrawString(ev.Graphics, rectf, strTemp, fFontSmallB2, this.sfLeft, 1);
			iRow = iRow + 25;
			
			//----------- Show Item 2 -----------
			strTemp = "Start Time";
			rectf = new RectangleF(fWidthPerLine * (float) 1, fHeightPerLine * iRow, fWidthPerLine * (float) 120, fHeightPerLine * (float) 25);
			myClass.myDrawString(ev.Graphics, rectf, strTemp, fFontSmallB2, this.sfRight, 1);

			// ToLongDateString and ToLongTimeString follow the current culture, so the printed
			// date format depends on the workstation's settings.
			strTemp = dStartTime.ToLongDateString() + " (" + dStartTime.ToLongTimeString() + ")";
			rectf = new RectangleF(fWidthPerLine * (float) 130, fHeightPerLine * iRow, fWidthPerLine * (float) 170, fHeightPerLine * (float) 25);
			myClass.myDrawString(ev.Graphics, rectf, strTemp, fFontSmallB2, this.sfLeft, 1);
			iRow = iRow + 25;

			//----------- Show Item 3 -----------
			strTemp = "End Time";
			rectf = new RectangleF(fWidthPerLine * (float) 1, fHeightPerLine * iRow, fWidthPerLine * (float) 120, fHeightPerLine * (float) 25);
			myClass.myDrawString(ev.Graphics, rectf, strTemp, fFontSmallB2, this.sfRight, 1);

			strTemp = dEndTime.ToLongDateString() + " (" + dEndTime.ToLongTimeString() + ")";			
			rectf = new RectangleF(fWidthPerLine * (float) 130, fHeightPerLine * iRow, fWidthPerLine * (float) 170, fHeightPerLine * (float) 25);
			myClass.myDrawString(ev.Graphics, rectf, strTemp, fFontSmallB2, this.sfLeft, 1);
			iRow = iRow + 25;

			//----------- Show Item 4 -----------
			strTemp = "ยอดส่งเงินสด";
			rectf = new RectangleF(fWidthPerLine * (float) 1, fHeightPerLine * iRow, fWidthPerLine * (float) 120, fHeightPerLine * (float) 25);
			myClass.myDrawString(ev.Graphics, rectf, strTemp, fFontSmallB2, this.sfRight, 1);

			// The send amount comes from the text box, which still holds the saved value. The
			// other amounts come from the fields set after the update.
			strTemp = Convert.ToDecimal(tbSendCash.Text).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			rectf = new RectangleF(fWidthPerLine * (float) 130, fHeightPerLine * iRow, fWidthPerLine * (float) 170, fHeightPerLine * (float) 25);
			myClass.myDrawString(ev.Graphics, rectf, strTemp, fFontSmallB2, this.sfLeft, 1);
			iRow = iRow + 25;
			
			//----------- Show Item 5 -----------
			strTemp = "เหลือเงินไว้ในลิ้นชัก";
			rectf = new RectangleF(fWidthPerLine * (float) 1, fHeightPerLine * iRow, fWidthPerLine * (float) 120, fHeightPerLine * (float) 25);
			// From this row on, labels and values switch from the bold font to the regular one.
			myClass.myDrawString(ev.Graphics, rectf, strTemp, fFontSmall2, this.sfRight, 1);

			strTemp = m_dEndCash.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			rectf = new RectangleF(fWidthPerLine * (float) 130, fHeightPerLine * iRow, fWidthPerLine * (float) 170, fHeightPerLine * (float) 25);
			myClass.myDrawString(ev.Graphics, rectf, strTemp, fFontSmall2, this.sfLeft, 1);
			iRow = iRow + 25;
			
			//----------- Show Item 6 -----------
			strTemp = "ยอดขายรวม";
			rectf = new RectangleF(fWidthPerLine * (float) 1, fHeightPerLine * iRow, fWidthPerLine * (float) 120, fHeightPerLine * (float) 25);
			myClass.myDrawString(ev.Graphics, rectf, strTemp, fFontSmall2, this.sfRight, 1);

			strTemp = m_dSumSell.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			rectf = new RectangleF(fWidthPerLine * (float) 130, fHeightPerLine * iRow, fWidthPerLine * (float) 170, fHeightPerLine * (float) 25);
			myClass.myDrawString(ev.Graphics, rectf, strTemp, fFontSmall2, this.sfLeft, 1);
			iRow = iRow + 25;
			
			//----------- Show Item 7 -----------
			strTemp = "เงินสดที่ได้รับ";
			rectf = new RectangleF(fWidthPerLine * (float) 1, fHeightPerLine * iRow, fWidthPerLine * (float) 120, fHeightPerLine * (float) 25);
			myClass.myDrawString(ev.Graphics, rectf, strTemp, fFontSmall2, this.sfRight, 1);

			strTemp =  m_dSumCash.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			rectf = new RectangleF(fWidthPerLine * (float) 130, fHeightPerLine * iRow, fWidthPerLine * (float) 170, fHeightPerLine * (float) 25);
			myClass.myDrawString(ev.Graphics, rectf, strTemp, fFontSmall2, this.sfLeft, 1);
			iRow = iRow + 25;

			//----------- Show Item 8 -----------
			strTemp = "รวมบัตรเครดิต";
			rectf = new RectangleF(fWidthPerLine * (float) 1, fHeightPerLine * iRow, fWidthPerLine * (float) 120, fHeightPerLine * (float) 25);
			myClass.myDrawString(ev.Graphics, rectf, strTemp, fFontSmall2, this.sfRight, 1);

			strTemp = m_dSumCreditCard.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			rectf = new RectangleF(fWidthPerLine * (float) 130, fHeightPerLine * iRow, fWidthPerLine * (float) 170, fHeightPerLine * (float) 25);
			myClass.myDrawString(ev.Graphics, rectf, strTemp, fFontSmall2, this.sfLeft, 1);
			iRow = iRow + 25;


			//----------- Show Item 9 -----------
			strTemp = "รวมรับเช็ค";
			rectf = new RectangleF(fWidthPerLine * (float) 1, fHeightPerLine * iRow, fWidthPerLine * (float) 120, fHeightPerLine * (float) 25);
			myClass.myDrawString(ev.Graphics, rectf, strTemp, fFontSmall2, this.sfRight, 1);

			strTemp = m_dSumCheque.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			rectf = new RectangleF(fWidthPerLine * (float) 130, fHeightPerLine * iRow, fWidthPerLine * (float) 170, fHeightPerLine * (float) 25);
			myClass.myDrawString(ev.Graphics, rectf, strTemp, fFontSmall2, this.sfLeft, 1);
			iRow = iRow + 25;
			
			//----------- Show Item 10 -----------
			strTemp = "รวมรับเงินโอน";
			rectf = new RectangleF(fWidthPerLine * (float) 1, fHeightPerLine * iRow, fWidthPerLine * (float) 120, fHeightPerLine * (float) 25);
			myClass.myDrawString(ev.Graphics, rectf, strTemp, fFontSmall2, this.sfRight, 1);

			strTemp = m_dSumTransfer.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			rectf = new RectangleF(fWidthPerLine * (float) 130, fHeightPerLine * iRow, fWidthPerLine * (float) 170, fHeightPerLine * (float) 25);
			myClass.myDrawString(ev.Graphics, rectf, strTemp, fFontSmall2, this.sfLeft, 1);
			iRow = iRow + 25;

			//----------- Show Item 11 -----------
			strTemp = "รวมรับเงินผ่อน";
			rectf = new RectangleF(fWidthPerLine * (float) 1, fHeightPerLine * iRow, fWidthPerLine * (float) 120, fHeightPerLine * (float) 25);
			myClass.myDrawString(ev.Graphics, rectf, strTemp, fFontSmall2, this.sfRight, 1);

			strTemp =  m_dSumLoan.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			rectf = new RectangleF(fWidthPerLine * (float) 130, fHeightPerLine * iRow, fWidthPerLine * (float) 170, fHeightPerLine * (float) 25);
			myClass.myDrawString(ev.Graphics, rectf, strTemp, fFontSmall2, this.sfLeft, 1);
			iRow = iRow + 25;
			
			
			ev.Graphics.DrawLine(penCutLine, fWidthPerLine * (float) 1, fHeightPerLine * iRow, fWidthPerLine * (float) 300, fHeightPerLine * iRow);
			iRow = iRow + 2;

			//----------- Show Item 12 -----------
			iRow = iRow + 50;
			// Two signature lines: receiver on the left, sender on the right.
			ev.Graphics.DrawLine(penCutLine, fWidthPerLine * (float) 20, fHeightPerLine * iRow, fWidthPerLine * (float) 130, fHeightPerLine * iRow);
			ev.Graphics.DrawLine(penCutLine, fWidthPerLine * (float) 170, fHeightPerLine * iRow, fWidthPerLine * (float) 280, fHeightPerLine * iRow);
			iRow = iRow + 2;

			strTemp = "ผู้รับเงิน";
			// Each caption is centred in a 150-unit half. The left half's centre, about 76, sits
			// under the line from 20 to 130, and the right half's centre, 225, sits under the line
			// from 170 to 280.
			ev.Graphics.DrawString(strTemp, fFontSmall2, Brushes.Black, new RectangleF(fWidthPerLine * (float)1, fHeightPerLine * iRow, fWidthPerLine * 150, fHeightPerLine * 25), sfCenter);

			strTemp = "ผู้ส่งเงิน";
			ev.Graphics.DrawString(strTemp, fFontSmall2, Brushes.Black, new RectangleF(fWidthPerLine * 150, fHeightPerLine * iRow, fWidthPerLine * 150, fHeightPerLine * 25), sfCenter);
			iRow = iRow + 25;
				
			// The slip is one page only.
			ev.HasMorePages = false;
		}

		/// <summary>
		/// Writes a Drawer log row and only then opens the physical drawer, so each opening for
		/// counting leaves a record carrying the operator number.
		/// </summary>
		private void btOpenDrawer_Click(object sender, System.EventArgs e)
		{
			long				iDrawerNumber = 0;
			SqlConnection		myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand			myCommand = myConnection.CreateCommand();
			SqlTransaction		myTran = null;
			SqlDataReader		myReader;
			string				strError = "";
			bool				bSuccess = true;
			decimal				dOldCash = 0;
			
			//-------- Do it ---------

			this.Cursor = Cursors.WaitCursor;

			try
			{
				myConnection.Open();
				myTran = myConnection.BeginTransaction();
				myCommand.Transaction = myTran;

				// The same newest-row query as in OKClick, so the log row continues the same
				// numbering and carries the same balance.
				myCommand.CommandText = "SELECT TOP 1 Drawer.DrawerNumber,Drawer.Balance" +
										" FROM Drawer" +
										" WHERE Drawer.BranchNumber=" + myClass.BranchNumber.ToString() +
										" AND Drawer.ClientNumber=" + myClass.m_lClientNumber.ToString() +
										" ORDER BY DrawerNumber DESC";
				myReader = myCommand.ExecuteReader();
				iDrawerNumber = 0;
				dOldCash = 0;
				if (myReader.Read() == true)
				{
					iDrawerNumber = myReader.GetInt32(0);
					dOldCash = myReader.GetDecimal(1);
				}
				myReader.Close();

				//'เปิดลิ้นชัก เพื่อนับเงิน',
				iDrawerNumber = iDrawerNumber + 1;
				// Type 14 leaves Balance unchanged and only logs that the drawer was opened for
				// counting.
				myCommand.CommandText = "INSERT INTO Drawer(BranchNumber,ClientNumber,DrawerNumber,OpenType,Price,CashReceive,CashReturn,MoneyIn,MoneyOut,Balance,DateTime,Comment,CONumber,UONumber,CTime,UTime) " +
										" VALUES(" + myClass.BranchNumber.ToString() + "," + myClass.m_lClientNumber.ToString() + "," + iDrawerNumber.ToString() + ",14,0,0,0,0,0," + dOldCash.ToString(myClass.GetDecimalPlacesFormatString()) + ",GetDate(),N'นับเงิน ก่อนปิดกะ'," + lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
				myCommand.ExecuteNonQuery();
			}
			catch (Exception er)
			{
				bSuccess = false;
				strError = er.Message;
			}
			if (bSuccess == true)
			{
				myTran.Commit();
				myTran = null;
				// The drawer opens only after the log row commits. A failed insert shows an error
				// and leaves it shut.
				myClass.OpenDrawer();
			}
			else
			{
				if (myTran != null)
				{
					myTran.Dispose();
					myTran = null;
				}
			}
			// Closed after either the commit or the rollback, and before any error message is
			// shown.
			myConnection.Close();
			
			this.Cursor = Cursors.Default;
			
			if (bSuccess == false)
			{
				MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void tbSendCash_Enter(object sender, System.EventArgs e)
		{
			// Selecting the whole text on entry means the first accepted keystroke replaces the
			// old amount instead of appending to it.
			tbSendCash.SelectAll();
		}

		private void tbSendCash_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// CheckMoney decides from the current text and selection whether the key is accepted.
			if (myClass.CheckMoney(e.KeyChar, tbSendCash.Text, tbSendCash.SelectionStart, tbSendCash.SelectionLength) == false)
			{
				e.Handled = true;
			}
			// Enter moves to the drawer box, and Enter there moves back here.
			if (e.KeyChar == 13)
			{
				tbDrawerCash.Focus();
			}
		}

		private void tbSendCash_Leave(object sender, System.EventArgs e)
		{
			// Normalises the text whenever focus leaves the box, so the value is always a
			// formatted number by the time OK is pressed.
			tbSendCashLeave();
		}

		/// <summary>
		/// Text that fails to parse becomes 0, and the box is always rewritten in the configured
		/// decimal format.
		/// </summary>
		private void tbSendCashLeave()
		{
			decimal		dSendCash = 0;
			try
			{
				dSendCash = Convert.ToDecimal(tbSendCash.Text);
			}
			catch
			{
				dSendCash = 0;
			}
			// For example, "1500" is rewritten as 1500 in the configured decimal format, and "abc"
			// or an empty box becomes 0 in that format.
			tbSendCash.Text = dSendCash.ToString(myClass.GetDecimalPlacesFormatString());
		}

		private void tbDrawerCash_Enter(object sender, System.EventArgs e)
		{
			tbDrawerCash.SelectAll();
		}

		private void tbDrawerCash_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (myClass.CheckMoney(e.KeyChar, tbDrawerCash.Text, tbDrawerCash.SelectionStart, tbDrawerCash.SelectionLength) == false)
			{
				e.Handled = true;
			}
			else
			{
				// Any accepted keystroke in the drawer box zeroes the banknote counts, so the grid
				// never shows a total that differs from a hand-typed amount.
				ResetBankNoteToZero();
			}
			// Enter returns to the send box, completing the two-box loop started in
			// tbSendCash_KeyPress.
			if (e.KeyChar == 13)
			{
				tbSendCash.Focus();
			}
		}

		private void tbDrawerCash_Leave(object sender, System.EventArgs e)
		{
			tbDrawerCashLeave();
		}

		/// <summary>
		/// Uses the same normalisation as tbSendCashLeave and does not touch the banknote grid.
		/// </summary>
		private void tbDrawerCashLeave()
		{
			decimal		dDrawerCash = 0;
			try
			{
				dDrawerCash = Convert.ToDecimal(tbDrawerCash.Text);
			}
			catch
			{
				dDrawerCash = 0;
			}
			tbDrawerCash.Text = dDrawerCash.ToString(myClass.GetDecimalPlacesFormatString());
		}

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void dtG01_CellUpdated(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
		{
			// Runs after each committed cell edit. Since Number is the only editable column, every
			// count change recomputes the amounts and overwrites tbDrawerCash.
			CalculateBankNoteToCash();
		}

		/// <summary>
		/// Recomputes each Amount as Number times Value and writes the total into tbDrawerCash,
		/// replacing anything typed there. Example: 3 × 1,000 and 5 × 100 give 3,500.
		/// </summary>
		private void CalculateBankNoteToCash()
		{
			decimal		decCount = 0;
			decimal		decValue = 0;
			decimal		decAmount = 0;
			decimal		decCashAll = 0;
			for (int i =0; i < dtG01.RowCount ; i++)
			{
				// The count is read as an integer before multiplying, so each Amount is a whole
				// number of notes times that note's hidden Value.
				decCount = (decimal)Convert.ToInt32(dtG01.GetRow(i).Cells["Number"].Value);
				decValue = Convert.ToDecimal(dtG01.GetRow(i).Cells["Value"].Value);
				decAmount = decCount * decValue;
				// Round-trips through the decimal-places format so each Amount and the total carry
				// the same precision as the text boxes.
				decAmount = Convert.ToDecimal(decAmount.ToString(myClass.GetDecimalPlacesFormatString()));
				// The grid row's RowIndex selects the bound DataTable row that receives the
				// Amount.
				BanknoteDataSet.Tables["Banknote"].Rows[dtG01.GetRow(i).RowIndex]["Amount"] = decAmount;
				// Example: counts of 2, 0 and 7 for notes of 500, 100 and 20 give amounts 1,000, 0
				// and 140, for a total of 1,140.
				decCashAll = decCashAll + decAmount;
			}
			// Marks the computed values as unchanged so the table holds no pending edits.
			BanknoteDataSet.Tables["Banknote"].AcceptChanges();
			dtG01.AutoSizeColumns();
			// Overwrites any hand-typed value in tbDrawerCash. Typing in that box afterwards
			// zeroes the grid again through ResetBankNoteToZero.
			tbDrawerCash.Text = decCashAll.ToString(myClass.GetDecimalPlacesFormatString());
		}

		/// <summary>
		/// Clears counts and amounts in the table but leaves tbDrawerCash as typed.
		/// </summary>
		private void ResetBankNoteToZero()
		{
			for (int i = 0; i < BanknoteDataSet.Tables["Banknote"].Rows.Count ; i++)
			{
				// Number and Amount are set directly in the table, so CellUpdated does not fire,
				// and tbDrawerCash keeps whatever the user is typing.
				BanknoteDataSet.Tables["Banknote"].Rows[i]["Number"] = 0;
				BanknoteDataSet.Tables["Banknote"].Rows[i]["Amount"] = 0;
			}
			BanknoteDataSet.Tables["Banknote"].AcceptChanges();
			// Refits the column widths to the zeroed values, as CalculateBankNoteToCash does after
			// filling amounts.
			dtG01.AutoSizeColumns();
		}		

		/// <summary>
		/// Disposes the designer's components container before the base form releases its controls.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.btOpenDrawer = new System.Windows.Forms.Button();
			this.tbDrawerCash = new System.Windows.Forms.TextBox();
			this.lbClientNumber = new System.Windows.Forms.Label();
			this.lbBranchName = new System.Windows.Forms.Label();
			this.lbBranchNumber = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.tbSendCash = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.dtG01 = new Janus.Windows.GridEX.GridEX();
			this.lbNumberItems = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.label1.BackColor = System.Drawing.Color.LemonChiffon;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(960, 39);
			this.label1.TabIndex = 0;
			this.label1.Text = "Close Working Time (ปิดกะ)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btOK
			// 
			this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btOK.BackColor = System.Drawing.Color.Yellow;
			this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
			this.btOK.Location = new System.Drawing.Point(298, 404);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(121, 40);
			this.btOK.TabIndex = 16;
			this.btOK.Text = "&OK";
			this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btOK.UseVisualStyleBackColor = false;
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btCancel.BackColor = System.Drawing.Color.Salmon;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
			this.btCancel.Location = new System.Drawing.Point(425, 404);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(124, 40);
			this.btCancel.TabIndex = 17;
			this.btCancel.Text = "&Cancel";
			this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btCancel.UseVisualStyleBackColor = false;
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// btOpenDrawer
			// 
			this.btOpenDrawer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btOpenDrawer.BackColor = System.Drawing.Color.Pink;
			this.btOpenDrawer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btOpenDrawer.Location = new System.Drawing.Point(298, 248);
			this.btOpenDrawer.Name = "btOpenDrawer";
			this.btOpenDrawer.Size = new System.Drawing.Size(251, 80);
			this.btOpenDrawer.TabIndex = 15;
			this.btOpenDrawer.Text = "Open &Drawer\r\n(เปิดลิ้นชักเพื่อนับเงิน)";
			this.btOpenDrawer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btOpenDrawer.UseVisualStyleBackColor = false;
			this.btOpenDrawer.Click += new System.EventHandler(this.btOpenDrawer_Click);
			// 
			// tbDrawerCash
			// 
			this.tbDrawerCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.tbDrawerCash.ForeColor = System.Drawing.Color.Red;
			this.tbDrawerCash.Location = new System.Drawing.Point(298, 193);
			this.tbDrawerCash.MaxLength = 12;
			this.tbDrawerCash.Name = "tbDrawerCash";
			this.tbDrawerCash.Size = new System.Drawing.Size(251, 29);
			this.tbDrawerCash.TabIndex = 10;
			this.tbDrawerCash.Text = "0";
			this.tbDrawerCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbDrawerCash.Leave += new System.EventHandler(this.tbDrawerCash_Leave);
			this.tbDrawerCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDrawerCash_KeyPress);
			this.tbDrawerCash.Enter += new System.EventHandler(this.tbDrawerCash_Enter);
			// 
			// lbClientNumber
			// 
			this.lbClientNumber.BackColor = System.Drawing.Color.Transparent;
			this.lbClientNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbClientNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbClientNumber.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbClientNumber.Location = new System.Drawing.Point(298, 134);
			this.lbClientNumber.Name = "lbClientNumber";
			this.lbClientNumber.Size = new System.Drawing.Size(121, 25);
			this.lbClientNumber.TabIndex = 6;
			this.lbClientNumber.Text = "1";
			this.lbClientNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbBranchName
			// 
			this.lbBranchName.BackColor = System.Drawing.Color.Transparent;
			this.lbBranchName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbBranchName.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbBranchName.Location = new System.Drawing.Point(298, 82);
			this.lbBranchName.Name = "lbBranchName";
			this.lbBranchName.Size = new System.Drawing.Size(251, 50);
			this.lbBranchName.TabIndex = 4;
			this.lbBranchName.Text = "Head Office";
			// 
			// lbBranchNumber
			// 
			this.lbBranchNumber.BackColor = System.Drawing.Color.Transparent;
			this.lbBranchNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbBranchNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbBranchNumber.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbBranchNumber.Location = new System.Drawing.Point(298, 55);
			this.lbBranchNumber.Name = "lbBranchNumber";
			this.lbBranchNumber.Size = new System.Drawing.Size(121, 25);
			this.lbBranchNumber.TabIndex = 2;
			this.lbBranchNumber.Text = "1";
			this.lbBranchNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label4.Location = new System.Drawing.Point(12, 134);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(280, 25);
			this.label4.TabIndex = 5;
			this.label4.Text = "Client ID (เครื่องที่)";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label2.Location = new System.Drawing.Point(12, 82);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(280, 50);
			this.label2.TabIndex = 3;
			this.label2.Text = "Branch Name (ชื่อสาขา)";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label8.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label8.Location = new System.Drawing.Point(12, 55);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(280, 25);
			this.label8.TabIndex = 1;
			this.label8.Text = "Branch ID (สาขาที่)";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label9.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label9.Location = new System.Drawing.Point(12, 195);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(280, 25);
			this.label9.TabIndex = 9;
			this.label9.Text = "Cas&h (จำนวนเงินที่มีอยู่ในลิ้นชัก)";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbSendCash
			// 
			this.tbSendCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.tbSendCash.ForeColor = System.Drawing.Color.Red;
			this.tbSendCash.Location = new System.Drawing.Point(298, 161);
			this.tbSendCash.MaxLength = 12;
			this.tbSendCash.Name = "tbSendCash";
			this.tbSendCash.Size = new System.Drawing.Size(251, 29);
			this.tbSendCash.TabIndex = 8;
			this.tbSendCash.Text = "0";
			this.tbSendCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbSendCash.Leave += new System.EventHandler(this.tbSendCash_Leave);
			this.tbSendCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSendCash_KeyPress);
			this.tbSendCash.Enter += new System.EventHandler(this.tbSendCash_Enter);
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label10.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label10.Location = new System.Drawing.Point(12, 163);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(280, 25);
			this.label10.TabIndex = 7;
			this.label10.Text = "&Transfer (ยอดส่งเงิน)";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dtG01
			// 
			this.dtG01.AllowColumnDrag = false;
			this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
			this.dtG01.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dtG01.AutomaticSort = false;
			this.dtG01.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtG01.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.SingleCell;
			this.dtG01.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
			this.dtG01.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dtG01.FocusStyle = Janus.Windows.GridEX.FocusStyle.Dotted;
			this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtG01.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Dotted;
			this.dtG01.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
			this.dtG01.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
			this.dtG01.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.dtG01.GroupByBoxVisible = false;
			this.dtG01.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
			this.dtG01.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
			this.dtG01.Location = new System.Drawing.Point(591, 83);
			this.dtG01.Name = "dtG01";
			this.dtG01.Size = new System.Drawing.Size(381, 361);
			this.dtG01.TabIndex = 14;
			this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.dtG01.CellUpdated += new Janus.Windows.GridEX.ColumnActionEventHandler(this.dtG01_CellUpdated);
			// 
			// lbNumberItems
			// 
			this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
			this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbNumberItems.Location = new System.Drawing.Point(852, 56);
			this.lbNumberItems.Name = "lbNumberItems";
			this.lbNumberItems.Size = new System.Drawing.Size(120, 24);
			this.lbNumberItems.TabIndex = 12;
			this.lbNumberItems.Text = "0 รายการ";
			this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label3.Location = new System.Drawing.Point(588, 55);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(242, 25);
			this.label3.TabIndex = 13;
			this.label3.Text = "Banknote Table (ตารางช่วยนับธนบัตร)";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label11.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label11.Location = new System.Drawing.Point(551, 196);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(35, 25);
			this.label11.TabIndex = 11;
			this.label11.Text = "<=";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fWorkingTimeClose
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.SkyBlue;
			this.ClientSize = new System.Drawing.Size(984, 456);
			this.Controls.Add(this.dtG01);
			this.Controls.Add(this.lbNumberItems);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.tbSendCash);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.tbDrawerCash);
			this.Controls.Add(this.lbClientNumber);
			this.Controls.Add(this.lbBranchName);
			this.Controls.Add(this.lbBranchNumber);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.btOpenDrawer);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.label1);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(1000, 494);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(1000, 494);
			this.Name = "fWorkingTimeClose";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Close Working Time (ปิดกะ)";
			this.Load += new System.EventHandler(this.fWorkingTimeClose_Load);
			((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}

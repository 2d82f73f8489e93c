/*
 * Shows a coupon-usage report: the user sets filters for coupon, sale document, officer, branch,
 * client and date range, and one grouped SQL query fills a Janus GridEX with the matching usage
 * and its totals. Load fills the branch and officer lists from the database, with a placeholder
 * row at index 0 in each, and choosing a branch rebuilds the client list. A search first runs
 * MakeTrueValue to normalise the text boxes. SearchClick then builds the WHERE, SELECT, GROUP BY
 * and ORDER BY parts from the same checkbox states, fills CouponUsageDataSet, computes the
 * per-coupon discount and the label totals, and binds and formats the grid. myClass must be
 * assigned before the form loads, because Load and every search read from it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace ZenviTra
{
	/// <summary>
	/// A Windows Forms report window. The caller creates it, sets myClass, and then shows it.
	/// </summary>
	public class fReportCouponUsage : System.Windows.Forms.Form
	{

        /// <summary>
        /// Gives the connection string, server time, key filters and decimal format string. Load
        /// dereferences it at once, so it must not be null when the form loads.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;

        /// <summary>
        /// The first entries of the officer, branch and client lists. Their index 0 means "not
        /// filtered".
        /// </summary>
        public string tOfficerName = "- ไม่ระบุพนักงานขาย -";
        public string m_strAllBranch = "- ไม่ระบุสาขา -";
        public string m_strAllClient = "- ไม่ระบุเครื่อง -";

        private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox tbID;
		private System.Windows.Forms.TextBox tbCouponBarcode;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbCouponName;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox tbDocNumber;
		public System.Windows.Forms.TextBox tbBillNumber;
		public System.Windows.Forms.TextBox tbSellNumber;
		private System.Windows.Forms.CheckBox cbBillNumber;
		private System.Windows.Forms.CheckBox cbSellID;
		private System.Windows.Forms.CheckBox cbDocNo;
		private System.Windows.Forms.ComboBox cbBranchName;
		private System.Windows.Forms.ComboBox cbClientNumber;
		private System.Windows.Forms.CheckBox chbBranchName;
		private System.Windows.Forms.CheckBox chbClientNumber;
		private System.Windows.Forms.ComboBox cbOfficer;
		private System.Windows.Forms.CheckBox chbOfficer;
		private System.Windows.Forms.DateTimePicker dpStartDate;
		public System.Windows.Forms.DateTimePicker dpEndDate;
		private System.Windows.Forms.Label lbEndDate;
		private System.Windows.Forms.Label lbStartDate;
		private System.Windows.Forms.CheckBox cbExpandGroup;
		/// <summary>
		/// The result grid. It is bound to the CouponUsage table after each search, and its columns
		/// are rebuilt from that table every time.
		/// </summary>
		public Janus.Windows.GridEX.GridEX dtG01;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btSearch;
		private System.Windows.Forms.Button btCancel;
		public System.Windows.Forms.Label lbNumberItems;
		public System.Windows.Forms.Label lbTotalDetail;
		/// <summary>
		/// A hidden, disabled text box. The copy menu items put text into it and call Copy on it to
		/// send that text to the clipboard.
		/// </summary>
		private System.Windows.Forms.TextBox tbCopy;
		/// <summary>
		/// Index 0 tests the range against Sell.DateTime and index 1 tests Sell.CTime. Load selects
		/// index 0.
		/// </summary>
		public System.Windows.Forms.ComboBox cbDateType;
		private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem ctCopy;
		private System.Windows.Forms.ToolStripMenuItem ctCopyCell;
		private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
        /// <summary>
        /// Prints dtG01, which InitializeComponent assigns as its GridEX, and is shown through
        /// printPreviewDialog1.
        /// </summary>
        private Janus.Windows.GridEX.GridEXPrintDocument gridEXPrintDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        /// <summary>
        /// InitializeComponent sets this button to Visible = false, and nothing in this class shows
        /// it.
        /// </summary>
        private System.Windows.Forms.Button btPrint;
		private System.ComponentModel.IContainer components = null;

        // --------------- For Report
        public DataSet CouponUsageDataSet = new DataSet();
        /// <summary>
        /// Backs cbOfficer. The table "Officer" holds the placeholder row at index 0 and then the
        /// active officers.
        /// </summary>
        public DataSet OfficerDataSet = new DataSet();
        /// <summary>
        /// Backs cbBranchName. Each row's NumClient tells MakecbClientNumber how many client
        /// entries to list.
        /// </summary>
        public DataSet BranchDataSet = new DataSet();

        /// <summary>
        /// Starts as local time, and Load replaces it with the server's time before it is used for
        /// the default date range.
        /// </summary>
        private DateTime m_dtServerDateTime = DateTime.Now;
        // ---------------
        private bool m_bDoCheckedChanged = true;

        /// <summary>
        /// Builds only the controls. myClass is not set yet, so all database work waits for Load.
        /// </summary>
        public fReportCouponUsage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Loads the branch list and then the officer list on one open connection. bReturn records
		/// the first failure, and a failed branch load skips the officer load.
		/// </summary>
		private void fReportCouponUsage_Load(object sender, EventArgs e)
		{
            // myCommand is reused for both queries; only its CommandText changes between them.
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlDataAdapter myDataAdapter;
            Boolean bReturn = true;
            String tErrorMessage = "";
            DataRow myDataRow;
            DateTime dtTime = DateTime.Now;

            // Set before any search, because SearchClick reads SelectedIndex to choose the date
            // column.
            cbDateType.SelectedIndex = 0;

            // ---> Get Server DateTime
            m_dtServerDateTime = myClass.GetServerDateTime();

            // Prepare data
            this.Cursor = Cursors.WaitCursor;
            // The connection stays open across both list queries and is closed once after them,
            // whether or not they succeeded.
            myConnection.Open();
            
            // 1. Make trueValue of cbBranchName

            if (bReturn)
            {
                try
                {
                    // BranchName is shown as number, dash and trimmed name. For example, branch 3
                    // named "Main" displays as "3 - Main". NumClient goes into the table for
                    // MakecbClientNumber.
                    myCommand.CommandText = "SELECT Branch.BranchNumber,(CAST(Branch.BranchNumber AS Varchar(10)) + ' - ' + RTRIM(Branch.BranchName)) AS 'BranchName',Branch.NumClient FROM Branch ORDER BY Branch.BranchNumber ASC";
                    myDataAdapter = new SqlDataAdapter();
                    myDataAdapter.SelectCommand = myCommand;
                    // Cleared before Fill so the table holds only the rows from this load.
                    BranchDataSet.Clear();
                    // On the first Fill this creates the "Branch" table in the data set, and later
                    // Fill calls reuse it.
                    myDataAdapter.Fill(BranchDataSet, "Branch");
                    myDataAdapter.Dispose();
                    // The placeholder row goes in at index 0 before binding. SearchClick treats
                    // index 0 as "no branch filter".
                    myDataRow = BranchDataSet.Tables["Branch"].NewRow();
                    myDataRow["BranchNumber"] = 0;
                    myDataRow["BranchName"] = m_strAllBranch;
                    myDataRow["NumClient"] = 0;
                    BranchDataSet.Tables["Branch"].Rows.InsertAt(myDataRow, 0);

                    this.cbBranchName.ValueMember = "BranchNumber";
                    this.cbBranchName.DisplayMember = "BranchName";
                    // Setting DataSource raises SelectedIndexChanged, which fills cbClientNumber
                    // from BranchDataSet. The branch table and placeholder must therefore already
                    // be in place.
                    this.cbBranchName.DataSource = this.BranchDataSet.Tables["Branch"];
                    // Preselects the login branch. If that number is not in the list, the
                    // selection is left to the combo box.
                    this.cbBranchName.SelectedValue = (int)myClass.BranchNumber;

                    // The binding above has already rebuilt the client list through
                    // SelectedIndexChanged, and this puts it back on its "all" entry.
                    cbClientNumber.SelectedIndex = 0;
                }
                catch (Exception myError)
                {
                    bReturn = false;
                    tErrorMessage = myError.Message;
                }
            }

            // 2. Make trueValue of cbOfficer

            if (bReturn)
            {
                try
                {
                    // Lists only officers whose Status is NULL, sorted by name.
                    myCommand.CommandText = "SELECT Officer.OfficerNumber,Officer.Name FROM Officer WHERE Officer.Status IS NULL ORDER BY Officer.Name";
                    myDataAdapter = new SqlDataAdapter();
                    myDataAdapter.SelectCommand = myCommand;
                    OfficerDataSet.Clear();
                    myDataAdapter.Fill(OfficerDataSet, "Officer");
                    myDataAdapter.Dispose();
                    // The placeholder officer at index 0 has number 0. SearchClick adds an officer
                    // filter only when SelectedIndex > 0.
                    myDataRow = OfficerDataSet.Tables["Officer"].NewRow();
                    myDataRow["OfficerNumber"] = 0;
                    myDataRow["Name"] = tOfficerName;
                    OfficerDataSet.Tables["Officer"].Rows.InsertAt(myDataRow,0);

                    this.cbOfficer.ValueMember = "OfficerNumber";
                    this.cbOfficer.DisplayMember = "Name";
                    this.cbOfficer.DataSource = this.OfficerDataSet.Tables["Officer"];
                    // Value 0 selects the placeholder. cbOfficer stays disabled until chbOfficer
                    // is checked.
                    this.cbOfficer.SelectedValue = 0;
                }
                catch (Exception myError)
                {
                    bReturn = false;
                    tErrorMessage = myError.Message;
                }
            }

            // Finish preparing data 
            myConnection.Close();
            // The cursor is restored before any error box, so the message is not shown under a
            // wait cursor.
            this.Cursor = Cursors.Default;
            // Any failure while loading the lists shows the message and closes the form.
            if (!bReturn)
            {
                MessageBox.Show(tErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Closing from Load leaves the form without usable lists, so no search can run.
                this.Close();
            }
            else
            {
                // The default range is the server's current day, from 00:00:00.000 to
                // 23:59:59.999, taken from GetServerDateTime rather than the local clock.
                this.dpStartDate.Value = new DateTime(this.m_dtServerDateTime.Year, this.m_dtServerDateTime.Month, this.m_dtServerDateTime.Day, 0, 0, 0, 0);
                this.dpEndDate.Value = new DateTime(this.m_dtServerDateTime.Year, this.m_dtServerDateTime.Month, this.m_dtServerDateTime.Day, 23, 59, 59, 999);

                // Maximised only after a successful load, so the grid gets the full screen.
                this.WindowState = FormWindowState.Maximized;
            }
        }

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape closes the form from whichever control has focus. Returning true stops the
			// key from reaching that control.
			if(msg.WParam.ToInt32() == (int)Keys.Escape)
			{
				Close();
				return true;
			}
			return base.ProcessCmdKey (ref msg, keyData); 
		}

		/// <summary>
		/// The Close button does the same as Escape.
		/// </summary>
		private void btCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Fires when Load binds the DataSource and again on every branch change, so the client
		/// list always follows the selected branch.
		/// </summary>
		private void cbBranchName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			MakecbClientNumber();
		}

		/// <summary>
		/// Rebuilds cbClientNumber from the NumClient of the selected branch, found by a
		/// DataTable.Select on BranchDataSet.
		/// </summary>
		private void MakecbClientNumber()
		{
			Int64 iBranchNumber = 0;
			Int64 iClientNumber = 0;
			DataRow[] SeldtRow = null;

			// SelectedValue is the BranchNumber column because ValueMember was set before binding.
			iBranchNumber  = Convert.ToInt32(this.cbBranchName.SelectedValue);

			// The placeholder branch 0 matches with NumClient 0, which leaves only the "all"
			// entry. A branch with no matching row does the same.
			SeldtRow = this.BranchDataSet.Tables["Branch"].Select("BranchNumber = " + iBranchNumber);
			if (SeldtRow.Length > 0)
			{
				iClientNumber  = Convert.ToInt32(SeldtRow[0]["NumClient"]);
			}

			// The old branch's entries are removed first, so entries never pile up across branch
			// changes.
			cbClientNumber.Items.Clear();
			cbClientNumber.Items.Insert(0,this.m_strAllClient);
			// Item i is client i. SearchClick uses SelectedIndex directly as Sell.ClientNumber.
			// For example, with NumClient 3 the items are [all, 1, 2, 3].
			for (int i = 1; i <= iClientNumber; i++)
			{
				cbClientNumber.Items.Insert(i,"เครื่องที่ " + i.ToString());
			}
			cbClientNumber.SelectedIndex = 0;
		}

		/// <summary>
		/// Selecting the whole text lets the next keystroke replace it.
		/// </summary>
		private void tbID_Enter(object sender, System.EventArgs e)
		{
			this.tbID.SelectAll();
		}

		private void tbID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// myClass.CheckNumber decides which keys are allowed, and setting Handled discards any
			// other key before it reaches the box.
			if(!(myClass.CheckNumber(e.KeyChar)))
			{
				e.Handled = true;
			}
			// Return is tested separately from CheckNumber, so it moves focus whatever CheckNumber
			// returns.
			if(e.KeyChar == (char)Keys.Return)
			{
				tbCouponBarcode.Focus();
			}
		}

		private void tbID_Leave(object sender, System.EventArgs e)
		{
			this.tbIDLeave();
		}

		/// <summary>
		/// Also runs from MakeTrueValue, so a search sees the normalised value even if focus never
		/// left the box. Convert.ToInt32 throws on text that is not a whole number, such as pasted
		/// letters.
		/// </summary>
		private void tbIDLeave()
		{
			if(tbID.Text == "")
			{
				// An empty box becomes "0", which SearchClick reads as "no coupon filter". Other
				// text is reparsed to drop leading zeros so the "0" test still matches. For
				// example, "000" becomes "0" and "0042" becomes "42". MaxLength 9 keeps the value
				// below Int32.MaxValue (999,999,999 < 2,147,483,647).
				tbID.Text = "0";
			}
			else tbID.Text = Convert.ToInt32(tbID.Text).ToString();
		}

		private void tbCouponBarcode_Enter(object sender, System.EventArgs e)
		{
			this.tbCouponBarcode.SelectAll();
		}

		private void tbCouponBarcode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// myClass.CheckString decides which characters the barcode box accepts. The text later
			// goes into a LIKE parameter.
			if (!myClass.CheckString(e.KeyChar)) 
			{ 
				e.Handled = true; 
			} 
			if(e.KeyChar == (char)Keys.Return)
			{
				tbCouponName.Focus();
			}
		}

		private void tbCouponName_Enter(object sender, System.EventArgs e)
		{
			this.tbCouponName.SelectAll();
		}

		/// <summary>
		/// Same key filter as the barcode box, followed by the Enter chain to the next enabled
		/// filter.
		/// </summary>
		private void tbCouponName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!myClass.CheckString(e.KeyChar)) 
			{ 
				e.Handled = true; 
			} 
			// Enter moves to the next enabled filter in screen order. Disabled boxes are skipped,
			// and the chain ends at the start date.
			if(e.KeyChar == (char)Keys.Return)
			{
				if (this.tbSellNumber.Enabled)
				{
					tbSellNumber.Focus();
				}
				else if (this.tbDocNumber.Enabled)
				{
					tbDocNumber.Focus();
				}
				else if (this.tbBillNumber.Enabled)
				{
					tbBillNumber.Focus();
				}
				else if (this.cbOfficer.Enabled)
				{
					cbOfficer.Focus();
				}
				else if (this.cbBranchName.Enabled)
				{
					cbBranchName.Focus();
				}
				else if (this.cbClientNumber.Enabled)
				{
					cbClientNumber.Focus();
				}
				else
				{
					dpStartDate.Focus();
				}
			}
		}

		private void cbSellID_CheckedChanged(object sender, System.EventArgs e)
		{
			// The three sale-document checkboxes act as one group. Setting a sibling's Checked
			// here raises that sibling's CheckedChanged, and this flag makes those nested calls do
			// nothing, so only the box the user clicked drives the change.
			if (this.m_bDoCheckedChanged)
			{
				this.m_bDoCheckedChanged = false;
				if (this.cbSellID.Checked == true)
				{
					this.cbDocNo.Checked = true;
					this.cbBillNumber.Checked = true;
					this.tbSellNumber.Enabled = true;
					this.tbDocNumber.Enabled = true;
					this.tbBillNumber.Enabled = true;
				}
				else
				{
					this.cbDocNo.Checked = false;
					this.cbBillNumber.Checked = false;
					this.tbSellNumber.Enabled = false;
					this.tbDocNumber.Enabled = false;
					this.tbBillNumber.Enabled = false;
				}
				this.m_bDoCheckedChanged = true;
			}
		}

		/// <summary>
		/// Enter on the checkbox follows the same chain as the coupon name box, starting at the
		/// sell number box when it is enabled.
		/// </summary>
		private void cbSellID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Return)
			{
				if (this.tbSellNumber.Enabled)
				{
					tbSellNumber.Focus();
				}
				else if (this.tbDocNumber.Enabled)
				{
					tbDocNumber.Focus();
				}
				else if (this.tbBillNumber.Enabled)
				{
					tbBillNumber.Focus();
				}
				else if (this.cbOfficer.Enabled)
				{
					cbOfficer.Focus();
				}
				else if (this.cbBranchName.Enabled)
				{
					cbBranchName.Focus();
				}
				else if (this.cbClientNumber.Enabled)
				{
					cbClientNumber.Focus();
				}
				else
				{
					dpStartDate.Focus();
				}
			}
		}

		private void tbSellNumber_Enter(object sender, System.EventArgs e)
		{
			this.tbSellNumber.SelectAll();
		}

		/// <summary>
		/// Same digit filter as tbID. Enter goes straight to tbDocNumber, which is enabled whenever
		/// this box is, because the group moves together.
		/// </summary>
		private void tbSellNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!(myClass.CheckNumber(e.KeyChar)))
			{
				e.Handled = true;
			}
			if(e.KeyChar == (char)Keys.Return)
			{
				tbDocNumber.Focus();
			}
		}

		private void tbSellNumber_Leave(object sender, System.EventArgs e)
		{
			this.tbSellNumberLeave();
		}

		private void tbSellNumberLeave()
		{
			if(tbSellNumber.Text == "")
			{
				// "0" here means "no sale-number filter", as with tbID.
				tbSellNumber.Text = "0";
			}
			else tbSellNumber.Text = Convert.ToInt32(tbSellNumber.Text).ToString();
		}

		private void cbDocNo_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same group rule as cbSellID: checking or clearing any one of the three boxes sets
			// the other two the same way and enables or disables all three text boxes together.
			if (this.m_bDoCheckedChanged)
			{
				this.m_bDoCheckedChanged = false;
				if (this.cbDocNo.Checked == true)
				{
					this.cbSellID.Checked = true;
					this.cbBillNumber.Checked = true;
					this.tbSellNumber.Enabled = true;
					this.tbDocNumber.Enabled = true;
					this.tbBillNumber.Enabled = true;
				}
				else
				{
					this.cbSellID.Checked = false;
					this.cbBillNumber.Checked = false;
					this.tbSellNumber.Enabled = false;
					this.tbDocNumber.Enabled = false;
					this.tbBillNumber.Enabled = false;
				}
				this.m_bDoCheckedChanged = true;
			}
		}

		/// <summary>
		/// Enter here starts the chain at tbDocNumber and so skips the sell number box.
		/// </summary>
		private void cbDocNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Return)
			{
				if (this.tbDocNumber.Enabled)
				{
					tbDocNumber.Focus();
				}
				else if (this.tbBillNumber.Enabled)
				{
					tbBillNumber.Focus();
				}
				else if (this.cbOfficer.Enabled)
				{
					cbOfficer.Focus();
				}
				else if (this.cbBranchName.Enabled)
				{
					cbBranchName.Focus();
				}
				else if (this.cbClientNumber.Enabled)
				{
					cbClientNumber.Focus();
				}
				else
				{
					dpStartDate.Focus();
				}
			}
		}

		private void tbDocNumber_Enter(object sender, System.EventArgs e)
		{
			this.tbDocNumber.SelectAll();
		}

		/// <summary>
		/// Digits only. Enter moves to the bill number box, the last box of the group.
		/// </summary>
		private void tbDocNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!(myClass.CheckNumber(e.KeyChar)))
			{
				e.Handled = true;
			}
			if(e.KeyChar == (char)Keys.Return)
			{
				tbBillNumber.Focus();
			}
		}

		private void tbDocNumber_Leave(object sender, System.EventArgs e)
		{
			this.tbDocNumberLeave();
		}

		private void tbDocNumberLeave()
		{
			if(tbDocNumber.Text == "")
			{
				// "0" here means "no document-number filter", as with tbID.
				tbDocNumber.Text = "0";
			}
			else tbDocNumber.Text = Convert.ToInt32(tbDocNumber.Text).ToString();
		}

		private void cbBillNumber_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same group rule as cbSellID. Because the boxes stay in step, the later "any of the
			// three is checked" tests mean the same as "all three are checked".
			if (this.m_bDoCheckedChanged)
			{
				this.m_bDoCheckedChanged = false;
				if (this.cbBillNumber.Checked == true)
				{
					this.cbSellID.Checked = true;
					this.cbDocNo.Checked = true;
					this.tbSellNumber.Enabled = true;
					this.tbDocNumber.Enabled = true;
					this.tbBillNumber.Enabled = true;
				}
				else
				{
					this.cbSellID.Checked = false;
					this.cbDocNo.Checked = false;
					this.tbSellNumber.Enabled = false;
					this.tbDocNumber.Enabled = false;
					this.tbBillNumber.Enabled = false;
				}
				this.m_bDoCheckedChanged = true;
			}
		}

		/// <summary>
		/// Enter here starts the chain at tbBillNumber when the group is enabled.
		/// </summary>
		private void cbBillNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Return)
			{
				if (this.tbBillNumber.Enabled)
				{
					tbBillNumber.Focus();
				}
				else if (this.cbOfficer.Enabled)
				{
					cbOfficer.Focus();
				}
				else if (this.cbBranchName.Enabled)
				{
					cbBranchName.Focus();
				}
				else if (this.cbClientNumber.Enabled)
				{
					cbClientNumber.Focus();
				}
				else
				{
					dpStartDate.Focus();
				}
			}
		}

		private void tbBillNumber_Enter(object sender, System.EventArgs e)
		{
			this.tbBillNumber.SelectAll();
		}

		/// <summary>
		/// Uses CheckString rather than CheckNumber, because the bill number is matched as text
		/// with LIKE and not as a number.
		/// </summary>
		private void tbBillNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!myClass.CheckString(e.KeyChar)) 
			{ 
				e.Handled = true; 
			} 
			if(e.KeyChar == (char)Keys.Return)
			{
				if (this.cbOfficer.Enabled)
				{
					cbOfficer.Focus();
				}
				else if (this.cbBranchName.Enabled)
				{
					cbBranchName.Focus();
				}
				else if (this.cbClientNumber.Enabled)
				{
					cbClientNumber.Focus();
				}
				else
				{
					dpStartDate.Focus();
				}
			}
		}

		/// <summary>
		/// chbOfficer does more than enable the combo box. In SearchClick it also adds the officer
		/// columns, the Officer join, the grouping and the sorting.
		/// </summary>
		private void chbOfficer_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.chbOfficer.Checked == true)
			{
				this.cbOfficer.Enabled = true;
			}
			else
			{
				this.cbOfficer.Enabled = false;
			}
		}

		/// <summary>
		/// Enter on the checkbox moves into the officer list when it is enabled, and otherwise to
		/// the next enabled filter.
		/// </summary>
		private void chbOfficer_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Return)
			{
				if (this.cbOfficer.Enabled)
				{
					cbOfficer.Focus();
				}
				else if (this.cbBranchName.Enabled)
				{
					cbBranchName.Focus();
				}
				else if (this.cbClientNumber.Enabled)
				{
					cbClientNumber.Focus();
				}
				else
				{
					dpStartDate.Focus();
				}
			}
		}

		/// <summary>
		/// Enter leaves the officer list for the branch list, the client list, or the start date,
		/// whichever comes first and is enabled.
		/// </summary>
		private void cbOfficer_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Return)
			{
				if (this.cbBranchName.Enabled)
				{
					cbBranchName.Focus();
				}
				else if (this.cbClientNumber.Enabled)
				{
					cbClientNumber.Focus();
				}
				else
				{
					dpStartDate.Focus();
				}
			}
		}

		/// <summary>
		/// chbBranchName starts checked in InitializeComponent, so results are split by branch
		/// unless the user clears it.
		/// </summary>
		private void chbBranchName_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.chbBranchName.Checked == true)
			{
				this.cbBranchName.Enabled = true;
			}
			else
			{
				this.cbBranchName.Enabled = false;
			}
		}

		/// <summary>
		/// Enter on the checkbox moves into the branch list when it is enabled, and otherwise on to
		/// the client list or the start date.
		/// </summary>
		private void chbBranchName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Return)
			{
				if (this.cbBranchName.Enabled)
				{
					cbBranchName.Focus();
				}
				else if (this.cbClientNumber.Enabled)
				{
					cbClientNumber.Focus();
				}
				else
				{
					dpStartDate.Focus();
				}
			}
		}

		/// <summary>
		/// Enter leaves the branch list for the client list when it is enabled, and otherwise for
		/// the start date.
		/// </summary>
		private void cbBranchName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Return)
			{
				if (this.cbClientNumber.Enabled)
				{
					cbClientNumber.Focus();
				}
				else
				{
					dpStartDate.Focus();
				}
			}
		}

		/// <summary>
		/// Like the officer box, this controls both the client filter and whether results are split
		/// by ClientNumber.
		/// </summary>
		private void chbClientNumber_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.chbClientNumber.Checked == true)
			{
				this.cbClientNumber.Enabled = true;
			}
			else
			{
				this.cbClientNumber.Enabled = false;
			}
		}

		/// <summary>
		/// Enter on the checkbox moves into the client list when it is enabled, and otherwise to
		/// the start date.
		/// </summary>
		private void chbClientNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Return)
			{
				if (this.cbClientNumber.Enabled)
				{
					cbClientNumber.Focus();
				}
				else
				{
					dpStartDate.Focus();
				}
			}
		}

		private void cbClientNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Return)
			{
				dpStartDate.Focus();
			}
		}

		/// <summary>
		/// Enter moves from the start date to the end date.
		/// </summary>
		private void dpStartDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Return)
			{
				dpEndDate.Focus();
			}
		}

		private void dpEndDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter on the end date wraps back to the first field.
			if(e.KeyChar == (char)Keys.Return)
			{
				tbID.Focus();
			}
		}

		/// <summary>
		/// Brings every text filter into the form SearchClick tests for. Trailing spaces are
		/// trimmed, so a box holding only spaces becomes "" and adds no filter. Leading spaces are
		/// kept.
		/// </summary>
		private void MakeTrueValue()
		{
			this.tbCouponName.Text = this.tbCouponName.Text.TrimEnd();
			this.tbCouponBarcode.Text = this.tbCouponBarcode.Text.TrimEnd();
			this.tbBillNumber.Text = this.tbBillNumber.Text.TrimEnd();
			this.tbIDLeave();
			this.tbSellNumberLeave();
			this.tbDocNumberLeave();
			// Moving focus away from a focused date picker and back makes it commit a typed but
			// uncommitted value before SearchClick reads it.
			if (this.dpStartDate.Focused)
			{
				this.btSearch.Focus();
				this.dpStartDate.Focus();
			}
			else if (this.dpEndDate.Focused)
			{
				this.btSearch.Focus();
				this.dpEndDate.Focus();
			}
		}

		/// <summary>
		/// The only caller of SearchClick in this class.
		/// </summary>
		private void btSearch_Click(object sender, System.EventArgs e)
		{
			this.SearchClick();
		}

		/// <summary>
		/// Builds and runs one grouped query. Each checkbox is read several times, in the WHERE,
		/// the select list, the joins, the GROUP BY and the ORDER BY, so each part must use the
		/// same test for it. Results go through CouponUsageDataSet, into the label totals and then
		/// into the grid.
		/// </summary>
		private void SearchClick()
		{
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			// Grows as conditions are added. Each condition is joined with " AND ".
			String tWhere = "";
			Int64 iTemp;
			Boolean bReturn = true;
			String tErrorMessage = "";
			SqlDataAdapter myDataAdapter;
			// Holds the client number taken from the client list's selected index.
			Int64 iClientNumber = 0;
			String tOrderBy = "";

			// Sub Grid
			decimal decSumOfnumUse = new decimal();
			decimal decSumOfnumUsePerD = new decimal();
			decimal decSumOfDiscountMPerD = new decimal();
			decimal decSumOfDiscountMAmount = new decimal();
			decimal decDiscountM = new decimal();

			// Text filters are normalised first. The "0" and "" comparisons below depend on this.
			MakeTrueValue();

			// Grid Coupon Usage - Header Data

			// Prepare data
			this.Cursor = Cursors.WaitCursor;

			// The WHERE clause starts non-empty, so every later filter is joined with " AND ".
			// Because the WHERE tests Sell columns, SellCoupon rows with no matching Sell row drop
			// out despite the LEFT JOIN.
			tWhere = "Sell.Status IS NULL ";

			// dpStartDate is private and nothing in this class disables it, so the date range is
			// always applied.
			if (this.dpStartDate.Enabled)
			{
				if (tWhere != "")
				{
					tWhere += " AND ";
				}
				// Index 0 ("Doc Date") filters on Sell.DateTime. Any other index ("Create Time")
				// filters on Sell.CTime.
				if (this.cbDateType.SelectedIndex == 0)
				{
					// The picker values go into a literal in month-day-year order without zero
					// padding. The start is forced to second 00.00 and the end to 59.99, so whole
					// minutes are included. For example, an end time of 23:59 covers everything up
					// to 23:59:59.99.
					tWhere += "(Sell.DateTime>='" + dpStartDate.Value.Month.ToString() + "-" + dpStartDate.Value.Day.ToString() + "-" + dpStartDate.Value.Year.ToString() + " " + dpStartDate.Value.Hour.ToString() + ":" + dpStartDate.Value.Minute.ToString() + ":00.00' AND Sell.DateTime<='" + dpEndDate.Value.Month.ToString() + "-" + dpEndDate.Value.Day.ToString() + "-" + dpEndDate.Value.Year.ToString() + " " + dpEndDate.Value.Hour.ToString() + ":" + dpEndDate.Value.Minute.ToString() + ":59.99')";
				}
				else
				{
					tWhere += "(Sell.CTime>='" + dpStartDate.Value.Month.ToString() + "-" + dpStartDate.Value.Day.ToString() + "-" + dpStartDate.Value.Year.ToString() + " " + dpStartDate.Value.Hour.ToString() + ":" + dpStartDate.Value.Minute.ToString() + ":00.00' AND Sell.CTime<='" + dpEndDate.Value.Month.ToString() + "-" + dpEndDate.Value.Day.ToString() + "-" + dpEndDate.Value.Year.ToString() + " " + dpEndDate.Value.Hour.ToString() + ":" + dpEndDate.Value.Minute.ToString() + ":59.99')";
				}
			}

			// tbIDLeave has already reduced the text to a plain integer, so "0" is the only value
			// meaning "no coupon filter".
			if (tbID.Text != "0")
			{
				if (tWhere != "")
				{
					tWhere += " AND ";
				}
				tWhere += "SellCoupon.CouponID = " + tbID.Text;
			}
			// After MakeTrueValue, an empty or all-space barcode adds no condition.
			if (tbCouponBarcode.Text != "")
			{
				if (tWhere != "")
				{
					tWhere += " AND ";
				}
				tWhere += "Coupon.Barcode LIKE @CouponBarcode";
				// Matches anywhere in the barcode. The text is passed as a parameter, but any % or
				// _ the user types still act as LIKE wildcards.
				myCommand.Parameters.AddWithValue("@CouponBarcode", "%" + tbCouponBarcode.Text + "%");
			}
			if (tbCouponName.Text != "")
			{
				if (tWhere != "")
				{
					tWhere += " AND ";
				}
				tWhere += "Coupon.Name LIKE @CouponName";
				myCommand.Parameters.AddWithValue("@CouponName", "%" + tbCouponName.Text + "%");
			}
			// The number filters apply only while the sale-document group is checked, so a value
			// left in a disabled box is ignored.
			if (cbSellID.Checked == true)
			{
				if (tbSellNumber.Text != "0")
				{
					if (tWhere != "")
					{
						tWhere += " AND ";
					}
					tWhere += "Sell.SellNumber = " + tbSellNumber.Text;
				}
			}
			if (cbDocNo.Checked == true)
			{
				if (tbDocNumber.Text != "0")
				{
					if (tWhere != "")
					{
						tWhere += " AND ";
					}
					tWhere += "Sell.DocNumber = " + tbDocNumber.Text;
				}
			}
			if (cbBillNumber.Checked == true)
			{
				// An empty bill number adds no condition. Unlike the two number boxes, it has no
				// "0" convention.
				if (tbBillNumber.Text != "")
				{
					if (tWhere != "")
					{
						tWhere += " AND ";
					}
					tWhere += "Sell.BillNumber LIKE @BillNumber";
					myCommand.Parameters.AddWithValue("@BillNumber", "%" + tbBillNumber.Text + "%");
				}
			}
			// Index 0 is the placeholder officer, so a checked box with no real officer chosen
			// only groups by officer and does not filter.
			if (this.chbOfficer.Checked == true)
			{
				if (this.cbOfficer.SelectedIndex > 0)
				{
					if (tWhere != "")
					{
						tWhere += " AND ";
					}
					tWhere += "Sell.OfficerNumber = " + Convert.ToInt32(this.cbOfficer.SelectedValue).ToString();
				}
			}
			// As with the officer, index 0 means group by branch without a filter. SelectedValue
			// supplies the BranchNumber.
			if (this.chbBranchName.Checked == true)
			{
				if (this.cbBranchName.SelectedIndex != 0)
				{
					iTemp = Convert.ToInt32(this.cbBranchName.SelectedValue);
					if (tWhere != "")
					{
						tWhere += " AND ";
					}
					tWhere += "Sell.BranchNumber = " + iTemp;
				}
			}
			if (this.chbClientNumber.Checked == true)
			{
				if (this.cbClientNumber.SelectedIndex != 0)
				{
					// The client list holds the "all" entry at index 0 and then clients
					// 1..NumClient, so the selected index is the client number itself.
					iClientNumber = this.cbClientNumber.SelectedIndex;
					if (tWhere != "")
					{
						tWhere += " AND ";
					}
					tWhere += "Sell.ClientNumber = " + iClientNumber;
				}
			}

			// Every column is always selected. A grouping that is not checked is replaced by a
			// constant of the same name (0, '' or NULL), so the table always has the same columns.
			// ChangeColumnCaption and HideGridColumn look columns up by name and rely on this.
			myCommand.CommandText = "SELECT "; 

			if (this.chbBranchName.Checked == true)
			{
				myCommand.CommandText += "Sell.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',";
            }
			else
			{
				myCommand.CommandText += "CAST (0 AS INT) AS BranchNumber,CAST ('' AS CHAR(1)) AS 'BranchName',";
			}
			if (this.chbClientNumber.Checked == true)
			{
				myCommand.CommandText += "Sell.ClientNumber,";
			}
			else
			{
				myCommand.CommandText += "CAST (0 AS INT) AS ClientNumber,";
			}
			if (this.chbOfficer.Checked == true)
			{
				myCommand.CommandText += "Sell.OfficerNumber,RTRIM(Officer.Name) AS 'OfficerName',";
			}
			else
			{
				myCommand.CommandText += "CAST (0 AS INT) AS OfficerNumber,CAST ('' AS CHAR(1)) AS 'OfficerName',";
			}
			if (this.cbSellID.Checked == true)
			{
				myCommand.CommandText += "Sell.SellNumber,";
			}
			else
			{
				myCommand.CommandText += "CAST (0 AS INT) AS 'SellNumber',";
			}
			if (this.cbDocNo.Checked == true)
			{
				myCommand.CommandText += "Sell.DocNumber,";
			}
			else
			{
				myCommand.CommandText += "CAST (0 AS INT) AS 'DocNumber',";
			}
			if (this.cbBillNumber.Checked == true)
			{
				myCommand.CommandText += "RTRIM(Sell.BillNumber) AS 'BillNumber',";
			}
			else
			{
				myCommand.CommandText += "CAST ('' AS CHAR(1)) AS 'BillNumber',";
			}
			if (this.cbSellID.Checked == true || this.cbDocNo.Checked == true || this.cbBillNumber.Checked == true)
			{
				myCommand.CommandText += "Sell.DateTime,";
			}
			else
			{
				myCommand.CommandText += "CAST (NULL AS DateTime) AS 'DateTime',";
			}
			// SumDiscountM is the sum of NumUse times the coupon's DiscountM. DiscountM is
			// returned as a Money 0 placeholder and filled in per row after Fill.
			myCommand.CommandText +=  "SellCoupon.CouponID,RTRIM(Coupon.Barcode) AS 'CouponBarcode',RTRIM(Coupon.Name) AS 'CouponName',SUM(SellCoupon.NumUse) AS 'SumNumUse',CAST (0 AS Money) AS 'DiscountM',SUM(SellCoupon.NumUse * Coupon.DiscountM) AS 'SumDiscountM'" +
				"FROM SellCoupon "; 
			// SellCoupon rows are tied to Sell by the branch and sell number pair. Branch and
			// Officer are joined only when their columns are selected, because only then do the
			// select list, GROUP BY and ORDER BY refer to them.
			myCommand.CommandText += "LEFT OUTER JOIN Coupon ON SellCoupon.CouponID = Coupon.ID " +
				"LEFT OUTER JOIN Sell ON SellCoupon.BranchNumber = Sell.BranchNumber " +
				" AND SellCoupon.SellNumber = Sell.SellNumber ";
			if (this.chbBranchName.Checked == true)
			{
				myCommand.CommandText += "LEFT OUTER JOIN Branch ON Sell.BranchNumber = Branch.BranchNumber ";
			}
			if (this.chbOfficer.Checked == true)
			{
				myCommand.CommandText += "LEFT OUTER JOIN Officer ON Sell.OfficerNumber = Officer.OfficerNumber ";
			}
			if (tWhere != "")
			{
				myCommand.CommandText += " WHERE " + tWhere;
			}


			// The GROUP BY must name exactly the non-aggregated Sell, Branch and Officer columns
			// chosen above, under the same checkbox tests. Otherwise SQL Server rejects the query.
			// Constant columns need no entry.
			myCommand.CommandText += " GROUP BY SellCoupon.CouponID,Coupon.Barcode,Coupon.Name";
			if (this.chbBranchName.Checked == true)
			{
				myCommand.CommandText += ",Sell.BranchNumber,Branch.BranchName";
			}
			if (this.chbClientNumber.Checked == true)
			{
				myCommand.CommandText += ",Sell.ClientNumber";
			}
			if (this.chbOfficer.Checked == true)
			{
				myCommand.CommandText += ",Sell.OfficerNumber,Officer.Name";
			}
			if (this.cbSellID.Checked == true)
			{
				myCommand.CommandText += ",Sell.SellNumber";
			}
			if (this.cbDocNo.Checked == true)
			{
				myCommand.CommandText += ",Sell.DocNumber";
			}
			if (this.cbBillNumber.Checked == true)
			{
				myCommand.CommandText += ",Sell.BillNumber";
			}
			if (this.cbSellID.Checked == true || this.cbDocNo.Checked == true || this.cbBillNumber.Checked == true)
			{
				myCommand.CommandText += ",Sell.DateTime";
			}

			// The sort follows the chosen groupings in a fixed order (branch, client, officer,
			// sell number) and always ends with Coupon.Name. With only branch checked, for
			// example, this gives "Branch.BranchName ASC,Coupon.Name ASC".
			tOrderBy = "";
			if (this.chbBranchName.Checked == true)
			{
				if (tOrderBy != "")
				{
					tOrderBy += ",";
				}
				tOrderBy += "Branch.BranchName ASC";
			}
			if (this.chbClientNumber.Checked == true)
			{
				if (tOrderBy != "")
				{
					tOrderBy += ",";
				}
				tOrderBy += "Sell.ClientNumber ASC";
			}
			if (this.chbOfficer.Checked == true)
			{
				if (tOrderBy != "")
				{
					tOrderBy += ",";
				}
				tOrderBy += "Officer.Name ASC";
			}
			if (this.cbSellID.Checked == true)
			{
				if (tOrderBy != "")
				{
					tOrderBy += ",";
				}
				tOrderBy += "Sell.SellNumber ASC";
			}
			// Adds the separator only when an earlier key exists, so the list never starts with a
			// comma.
			if (tOrderBy != "")
			{
				tOrderBy += ",";
			}
			tOrderBy += "Coupon.Name ASC ";

			myCommand.CommandText += " ORDER BY " + tOrderBy;

			try
			{
				// 36000 seconds is 10 hours, which allows long date ranges to finish.
				myCommand.CommandTimeout = 36000;

				myConnection.Open();

				myDataAdapter = new SqlDataAdapter();
				myDataAdapter.SelectCommand = myCommand;
				// Fill appends to an existing table, so earlier results are cleared first.
				// Otherwise repeated searches would add rows.
				this.CouponUsageDataSet.Clear();
				myDataAdapter.Fill(this.CouponUsageDataSet, "CouponUsage");
				myDataAdapter.Dispose();

				decSumOfnumUse = 0;
				decSumOfDiscountMAmount = 0;
				// One pass over the grouped rows fills each row's DiscountM and adds up the
				// overall count and discount for the label.
				for(int i = 0; i < this.CouponUsageDataSet.Tables["CouponUsage"].Rows.Count; i++)
				{
					decSumOfnumUsePerD = Convert.ToDecimal(this.CouponUsageDataSet.Tables["CouponUsage"].Rows[i]["SumNumUse"]);
					decSumOfDiscountMPerD = Convert.ToDecimal(this.CouponUsageDataSet.Tables["CouponUsage"].Rows[i]["SumDiscountM"]);
					// Only a nonzero count is divided, so a zero SumNumUse raises no
					// DivideByZeroException. Example: 4 coupons giving 200 in total show 50 per
					// coupon.
					if (decSumOfnumUsePerD != 0)
					{
						decDiscountM = decSumOfDiscountMPerD / decSumOfnumUsePerD;
					}
					// Writes into the DiscountM column that the query returned as a Money
					// placeholder. The value is a computed average per coupon, not a stored price.
					this.CouponUsageDataSet.Tables["CouponUsage"].Rows[i]["DiscountM"] = decDiscountM;
					decSumOfnumUse = decSumOfnumUse + decSumOfnumUsePerD;
					decSumOfDiscountMAmount = decSumOfDiscountMAmount + decSumOfDiscountMPerD;
				}
				// The label totals come from the loop over every returned row, not from the grid's
				// grouping.
				this.lbTotalDetail.Text = "(จำนวนรวม = " + decSumOfnumUse.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " ใบ), (รวมส่วนลดเงินสด = " + 
					decSumOfDiscountMAmount.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";

				// Binds by table name, so the table name must match the one given to Fill above.
				this.dtG01.SetDataBinding(this.CouponUsageDataSet, "CouponUsage");
				// RetrieveStructure rebuilds the grid's column set from the bound table.
				// Formatting, captions, hiding and totals must come after it.
				this.dtG01.RetrieveStructure();
				ChangeGridFormat();
				ChangeColumnCaption();
				HideGridColumn();
				SetColumnColor();
                // Runs after captions and hiding, so the widths fit the final captions and only
                // the visible columns.
                this.dtG01.AutoSizeColumns();

                // Count of Coupon Amount
                Janus.Windows.GridEX.GridEXGroupHeaderTotal group09 = new Janus.Windows.GridEX.GridEXGroupHeaderTotal();
                group09.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
                group09.TotalFormatMode = Janus.Windows.GridEX.FormatMode.UseStringFormat;
                group09.TotalFormatString = "{0} รายการ";
                this.dtG01.RootTable.GroupHeaderTotals.Add(group09);

				// Numeric Type columns 
				Janus.Windows.GridEX.GridEXGroupHeaderTotal group01 = new Janus.Windows.GridEX.GridEXGroupHeaderTotal();
				group01.Column = this.dtG01.RootTable.Columns["SumNumUse"];
				group01.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
				group01.TotalFormatMode = Janus.Windows.GridEX.FormatMode.UseStringFormat;
				// The format string from myClass goes inside {0:...} so group sums use the same
				// number format as the cells.
				group01.TotalFormatString = "{0:" + myClass.GetDecimalPlacesFormatStringWithComma() + "} ใบ";
				this.dtG01.RootTable.GroupHeaderTotals.Add(group01);

                Janus.Windows.GridEX.GridEXGroupHeaderTotal group02 = new Janus.Windows.GridEX.GridEXGroupHeaderTotal();
                group02.Column = this.dtG01.RootTable.Columns["SumDiscountM"];
                group02.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                group02.TotalFormatMode = Janus.Windows.GridEX.FormatMode.UseStringFormat;
                group02.TotalFormatString = "รวมส่วนลดคูปอง = {0:" + myClass.GetDecimalPlacesFormatStringWithComma() + "}";
                this.dtG01.RootTable.GroupHeaderTotals.Add(group02);

                // Counts rows after binding, which is the number of grouped result rows.
                this.lbNumberItems.Text = this.dtG01.RowCount.ToString() + " รายการ";

			}
			catch(Exception myError)
			{
				bReturn = false;
				tErrorMessage = myError.Message;
			}
			//Finish preparing data 
			myConnection.Close();
			this.Cursor = Cursors.Default;
			if(!bReturn)
			{
				MessageBox.Show(tErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
    
        /// <summary>
        /// Sets the number or date format for each grid column from the type of the DataTable
        /// column with the same name. The names match because RetrieveStructure built the grid
        /// columns from that table.
        /// </summary>
        private void ChangeGridFormat()
        {
            Type thisType;

            foreach (DataColumn myDataColumn in this.CouponUsageDataSet.Tables["CouponUsage"].Columns)
            {
                thisType = myDataColumn.DataType;
                // The CAST(0 AS INT) placeholders are Int32 and get N0 formatting. Money columns
                // arrive as Decimal and use the project format.
                if (thisType == System.Type.GetType("System.Int16") || thisType == System.Type.GetType("System.Int32") || thisType == System.Type.GetType("System.Int64"))
                {
                    dtG01.RootTable.Columns[myDataColumn.ColumnName].FormatString = "N0";
                    dtG01.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (thisType == System.Type.GetType("System.Decimal"))
                {
                    dtG01.RootTable.Columns[myDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtG01.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (thisType == System.Type.GetType("System.DateTime"))
                {
                    // Shows day, full month name, year and 24-hour time in brackets.
                    dtG01.RootTable.Columns[myDataColumn.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                }
            }
        }

		/// <summary>
		/// Every column named here exists after every search, because unchecked groupings still
		/// return constant columns under the same names.
		/// </summary>
		private void ChangeColumnCaption()
		{
			this.dtG01.RootTable.Columns["BranchName"].Caption = "Branch (สาขา)";
			this.dtG01.RootTable.Columns["ClientNumber"].Caption = "ID เครื่อง";
			this.dtG01.RootTable.Columns["OfficerName"].Caption = "พนักงานขาย";
			this.dtG01.RootTable.Columns["CouponID"].Caption = "ID คูปอง";
			this.dtG01.RootTable.Columns["CouponBarcode"].Caption = "Barcode คูปอง";
			this.dtG01.RootTable.Columns["CouponName"].Caption = "ชื่อคูปอง";
			this.dtG01.RootTable.Columns["SellNumber"].Caption = "Sell ID";
			this.dtG01.RootTable.Columns["DocNumber"].Caption = "Doc No.";
			this.dtG01.RootTable.Columns["BillNumber"].Caption = "Invoice No.";
			this.dtG01.RootTable.Columns["DateTime"].Caption = "Doc Date";
			this.dtG01.RootTable.Columns["SumNumUse"].Caption = "จำนวนที่ใช้";
			this.dtG01.RootTable.Columns["DiscountM"].Caption = "ลดเงินสด/คูปอง";
			this.dtG01.RootTable.Columns["SumDiscountM"].Caption = "รวมส่วนลดเงินสด";
		}

		/// <summary>
		/// Hides the key columns and the constant placeholder columns of unchecked groupings, so
		/// only real data is shown.
		/// </summary>
		private void HideGridColumn()
		{
			// Sub Grid
			this.dtG01.RootTable.Columns["BranchNumber"].Visible = false;
			this.dtG01.RootTable.Columns["OfficerNumber"].Visible = false;
			// Row Total
			if (this.chbBranchName.Checked == false)
			{
				this.dtG01.RootTable.Columns["BranchName"].Visible = false;
			}
			if (this.chbClientNumber.Checked == false)
			{
				this.dtG01.RootTable.Columns["ClientNumber"].Visible = false;
			}
			if (this.chbOfficer.Checked == false)
			{
				this.dtG01.RootTable.Columns["OfficerName"].Visible = false;
			}
			if (this.cbSellID.Checked == false)
			{
				this.dtG01.RootTable.Columns["SellNumber"].Visible = false;
			}
			if (this.cbDocNo.Checked == false)
			{
				this.dtG01.RootTable.Columns["DocNumber"].Visible = false;
			}
			if (this.cbBillNumber.Checked == false)
			{
				this.dtG01.RootTable.Columns["BillNumber"].Visible = false;
			}
			// DateTime is selected only when a sale-document box is checked, so it is hidden
			// otherwise.
			if (this.cbSellID.Checked == false && this.cbDocNo.Checked == false && this.cbBillNumber.Checked == false)
			{
				this.dtG01.RootTable.Columns["DateTime"].Visible = false;
			}
		}

		/// <summary>
		/// Picks out the two summed columns with their own cell colours, pink for usage count and
		/// light green for discount amount.
		/// </summary>
		private void SetColumnColor()
		{
			// BackColor Cell
			Janus.Windows.GridEX.GridEXFormatStyle formatSumNumuse = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle formatSumDiscountMAmount = new Janus.Windows.GridEX.GridEXFormatStyle();
			formatSumNumuse.BackColor = Color.Pink;
			formatSumDiscountMAmount.BackColor = Color.LightGreen;
			this.dtG01.RootTable.Columns["SumNumUse"].CellStyle = formatSumNumuse;
			this.dtG01.RootTable.Columns["SumDiscountM"].CellStyle = formatSumDiscountMAmount;
		}

		/// <summary>
		/// Checked expands every group and unchecked collapses every group. GroupMode is set as
		/// well, along with the direct call.
		/// </summary>
		private void cbExpandGroup_CheckedChanged(object sender, System.EventArgs e)
		{
			// Does nothing while the grid is empty.
			if(this.dtG01.RowCount > 0)
			{
				if(this.cbExpandGroup.Checked)
				{
					this.dtG01.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
					this.dtG01.ExpandGroups();
				}
				else
				{
					this.dtG01.GroupMode = Janus.Windows.GridEX.GroupMode.Expanded;
					this.dtG01.CollapseGroups();
				}
			}
		}

		/// <summary>
		/// GetClipString takes its text from the grid, and the hidden tbCopy moves that text to the
		/// clipboard.
		/// </summary>
		private void ctCopy_Click(object sender, System.EventArgs e)
		{
			this.tbCopy.Text = this.dtG01.GetClipString();
			this.tbCopy.SelectAll();
			this.tbCopy.Copy();
		}

		private void ctCopyCell_Click(object sender, System.EventArgs e)
		{
			// Needs a row and a current column. Otherwise it shows an error message and copies
			// nothing.
			if (this.dtG01.RowCount > 0 && this.dtG01.CurrentColumn != null)
			{
				// TrimEnd drops the padding that CHAR values carry.
				this.tbCopy.Text = this.dtG01.GetRow(this.dtG01.Row).Cells[this.dtG01.CurrentColumn.DataMember].Text.TrimEnd();
				this.tbCopy.SelectAll();
				this.tbCopy.Copy();
			}
			else
			{
				MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !","Error!"
					,MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Adds each grid row index in turn to the grid's selection.
		/// </summary>
		private void ctSelectAllRows_Click(object sender, System.EventArgs e)
		{
			// The selection is cleared first so no row is added twice.
			this.dtG01.SelectedItems.Clear();
			for (int i = 0; i < this.dtG01.RowCount; i++)
			{
				this.dtG01.SelectedItems.Add(i);
			}
		}

        /// <summary>
        /// Opens the preview of gridEXPrintDocument1, which prints dtG01.
        /// </summary>
        private void btPrint_Click(object sender, EventArgs e)
        {
            printPreviewDialog1.ShowDialog();
        }

		/// <summary>
		/// components holds the context menu strip, which was created with it as container, so
		/// disposing components also disposes the menu.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Sets the starting filter state. The three number boxes hold "0" (no filter), the
		/// sale-document boxes and the officer and client lists start disabled, and chbBranchName
		/// starts checked. Every event handler in this class is wired here, so renaming a handler
		/// means changing its line here as well.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fReportCouponUsage));
            this.label3 = new System.Windows.Forms.Label();
            this.tbID = new System.Windows.Forms.TextBox();
            this.tbCouponBarcode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbCouponName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbDocNumber = new System.Windows.Forms.TextBox();
            this.tbBillNumber = new System.Windows.Forms.TextBox();
            this.tbSellNumber = new System.Windows.Forms.TextBox();
            this.cbBillNumber = new System.Windows.Forms.CheckBox();
            this.cbSellID = new System.Windows.Forms.CheckBox();
            this.cbDocNo = new System.Windows.Forms.CheckBox();
            this.cbBranchName = new System.Windows.Forms.ComboBox();
            this.cbClientNumber = new System.Windows.Forms.ComboBox();
            this.chbBranchName = new System.Windows.Forms.CheckBox();
            this.chbClientNumber = new System.Windows.Forms.CheckBox();
            this.cbOfficer = new System.Windows.Forms.ComboBox();
            this.chbOfficer = new System.Windows.Forms.CheckBox();
            this.dpStartDate = new System.Windows.Forms.DateTimePicker();
            this.dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.lbEndDate = new System.Windows.Forms.Label();
            this.lbStartDate = new System.Windows.Forms.Label();
            this.cbExpandGroup = new System.Windows.Forms.CheckBox();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctCopyCell = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.label4 = new System.Windows.Forms.Label();
            this.btSearch = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.lbTotalDetail = new System.Windows.Forms.Label();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.cbDateType = new System.Windows.Forms.ComboBox();
            this.gridEXPrintDocument1 = new Janus.Windows.GridEX.GridEXPrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.btPrint = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(11, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 23);
            this.label3.TabIndex = 0;
            this.label3.Text = "Coupon &ID";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbID
            // 
            this.tbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbID.ForeColor = System.Drawing.Color.Green;
            this.tbID.Location = new System.Drawing.Point(11, 29);
            this.tbID.MaxLength = 9;
            this.tbID.Name = "tbID";
            this.tbID.Size = new System.Drawing.Size(85, 22);
            this.tbID.TabIndex = 1;
            this.tbID.Text = "0";
            this.tbID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbID.Enter += new System.EventHandler(this.tbID_Enter);
            this.tbID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbID_KeyPress);
            this.tbID.Leave += new System.EventHandler(this.tbID_Leave);
            // 
            // tbCouponBarcode
            // 
            this.tbCouponBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCouponBarcode.ForeColor = System.Drawing.Color.Blue;
            this.tbCouponBarcode.Location = new System.Drawing.Point(98, 29);
            this.tbCouponBarcode.MaxLength = 99;
            this.tbCouponBarcode.Name = "tbCouponBarcode";
            this.tbCouponBarcode.Size = new System.Drawing.Size(164, 22);
            this.tbCouponBarcode.TabIndex = 3;
            this.tbCouponBarcode.Enter += new System.EventHandler(this.tbCouponBarcode_Enter);
            this.tbCouponBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCouponBarcode_KeyPress);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(98, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(164, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "Coupon B&arcode";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbCouponName
            // 
            this.tbCouponName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCouponName.ForeColor = System.Drawing.Color.Blue;
            this.tbCouponName.Location = new System.Drawing.Point(264, 29);
            this.tbCouponName.MaxLength = 99;
            this.tbCouponName.Name = "tbCouponName";
            this.tbCouponName.Size = new System.Drawing.Size(196, 22);
            this.tbCouponName.TabIndex = 5;
            this.tbCouponName.Enter += new System.EventHandler(this.tbCouponName_Enter);
            this.tbCouponName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCouponName_KeyPress);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(264, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(196, 23);
            this.label2.TabIndex = 4;
            this.label2.Text = "Coupon &Name (ชื่อคูปอง)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbDocNumber
            // 
            this.tbDocNumber.Enabled = false;
            this.tbDocNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbDocNumber.ForeColor = System.Drawing.Color.Green;
            this.tbDocNumber.Location = new System.Drawing.Point(541, 29);
            this.tbDocNumber.MaxLength = 9;
            this.tbDocNumber.Name = "tbDocNumber";
            this.tbDocNumber.Size = new System.Drawing.Size(206, 22);
            this.tbDocNumber.TabIndex = 9;
            this.tbDocNumber.Text = "0";
            this.tbDocNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDocNumber.Enter += new System.EventHandler(this.tbDocNumber_Enter);
            this.tbDocNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDocNumber_KeyPress);
            this.tbDocNumber.Leave += new System.EventHandler(this.tbDocNumber_Leave);
            // 
            // tbBillNumber
            // 
            this.tbBillNumber.Enabled = false;
            this.tbBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBillNumber.ForeColor = System.Drawing.Color.Blue;
            this.tbBillNumber.Location = new System.Drawing.Point(750, 29);
            this.tbBillNumber.MaxLength = 19;
            this.tbBillNumber.Name = "tbBillNumber";
            this.tbBillNumber.Size = new System.Drawing.Size(237, 22);
            this.tbBillNumber.TabIndex = 11;
            this.tbBillNumber.Enter += new System.EventHandler(this.tbBillNumber_Enter);
            this.tbBillNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBillNumber_KeyPress);
            // 
            // tbSellNumber
            // 
            this.tbSellNumber.Enabled = false;
            this.tbSellNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSellNumber.ForeColor = System.Drawing.Color.Green;
            this.tbSellNumber.Location = new System.Drawing.Point(462, 29);
            this.tbSellNumber.MaxLength = 9;
            this.tbSellNumber.Name = "tbSellNumber";
            this.tbSellNumber.Size = new System.Drawing.Size(76, 22);
            this.tbSellNumber.TabIndex = 7;
            this.tbSellNumber.Text = "0";
            this.tbSellNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSellNumber.Enter += new System.EventHandler(this.tbSellNumber_Enter);
            this.tbSellNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSellNumber_KeyPress);
            this.tbSellNumber.Leave += new System.EventHandler(this.tbSellNumber_Leave);
            // 
            // cbBillNumber
            // 
            this.cbBillNumber.AutoSize = true;
            this.cbBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBillNumber.Location = new System.Drawing.Point(750, 10);
            this.cbBillNumber.Name = "cbBillNumber";
            this.cbBillNumber.Size = new System.Drawing.Size(221, 20);
            this.cbBillNumber.TabIndex = 10;
            this.cbBillNumber.Text = "Sell In&voice No. (เลขที่ใบกำกับใบขาย)";
            this.cbBillNumber.UseVisualStyleBackColor = true;
            this.cbBillNumber.CheckedChanged += new System.EventHandler(this.cbBillNumber_CheckedChanged);
            this.cbBillNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBillNumber_KeyPress);
            // 
            // cbSellID
            // 
            this.cbSellID.AutoSize = true;
            this.cbSellID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbSellID.Location = new System.Drawing.Point(462, 10);
            this.cbSellID.Name = "cbSellID";
            this.cbSellID.Size = new System.Drawing.Size(66, 20);
            this.cbSellID.TabIndex = 6;
            this.cbSellID.Text = "Sell &ID";
            this.cbSellID.UseVisualStyleBackColor = true;
            this.cbSellID.CheckedChanged += new System.EventHandler(this.cbSellID_CheckedChanged);
            this.cbSellID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbSellID_KeyPress);
            // 
            // cbDocNo
            // 
            this.cbDocNo.AutoSize = true;
            this.cbDocNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbDocNo.Location = new System.Drawing.Point(541, 10);
            this.cbDocNo.Name = "cbDocNo";
            this.cbDocNo.Size = new System.Drawing.Size(185, 20);
            this.cbDocNo.TabIndex = 8;
            this.cbDocNo.Text = "Sell Doc No&.(เลขที่เอกสารขาย)";
            this.cbDocNo.UseVisualStyleBackColor = true;
            this.cbDocNo.CheckedChanged += new System.EventHandler(this.cbDocNo_CheckedChanged);
            this.cbDocNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbDocNo_KeyPress);
            // 
            // cbBranchName
            // 
            this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBranchName.ForeColor = System.Drawing.Color.Brown;
            this.cbBranchName.Location = new System.Drawing.Point(204, 75);
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.Size = new System.Drawing.Size(256, 24);
            this.cbBranchName.TabIndex = 15;
            this.cbBranchName.SelectedIndexChanged += new System.EventHandler(this.cbBranchName_SelectedIndexChanged);
            this.cbBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBranchName_KeyPress);
            // 
            // cbClientNumber
            // 
            this.cbClientNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClientNumber.Enabled = false;
            this.cbClientNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbClientNumber.ForeColor = System.Drawing.Color.Brown;
            this.cbClientNumber.Location = new System.Drawing.Point(462, 75);
            this.cbClientNumber.Name = "cbClientNumber";
            this.cbClientNumber.Size = new System.Drawing.Size(176, 24);
            this.cbClientNumber.TabIndex = 17;
            this.cbClientNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbClientNumber_KeyPress);
            // 
            // chbBranchName
            // 
            this.chbBranchName.AutoSize = true;
            this.chbBranchName.Checked = true;
            this.chbBranchName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.chbBranchName.Location = new System.Drawing.Point(204, 56);
            this.chbBranchName.Name = "chbBranchName";
            this.chbBranchName.Size = new System.Drawing.Size(157, 20);
            this.chbBranchName.TabIndex = 14;
            this.chbBranchName.Text = "&Branch Name (ชื่อสาขา)";
            this.chbBranchName.UseVisualStyleBackColor = true;
            this.chbBranchName.CheckedChanged += new System.EventHandler(this.chbBranchName_CheckedChanged);
            this.chbBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbBranchName_KeyPress);
            // 
            // chbClientNumber
            // 
            this.chbClientNumber.AutoSize = true;
            this.chbClientNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.chbClientNumber.Location = new System.Drawing.Point(462, 56);
            this.chbClientNumber.Name = "chbClientNumber";
            this.chbClientNumber.Size = new System.Drawing.Size(157, 20);
            this.chbClientNumber.TabIndex = 16;
            this.chbClientNumber.Text = "Clien&t ID (หมายเลขเครื่อง)";
            this.chbClientNumber.UseVisualStyleBackColor = true;
            this.chbClientNumber.CheckedChanged += new System.EventHandler(this.chbClientNumber_CheckedChanged);
            this.chbClientNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbClientNumber_KeyPress);
            // 
            // cbOfficer
            // 
            this.cbOfficer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOfficer.Enabled = false;
            this.cbOfficer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbOfficer.ForeColor = System.Drawing.Color.Brown;
            this.cbOfficer.Location = new System.Drawing.Point(11, 75);
            this.cbOfficer.Name = "cbOfficer";
            this.cbOfficer.Size = new System.Drawing.Size(190, 24);
            this.cbOfficer.TabIndex = 13;
            this.cbOfficer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbOfficer_KeyPress);
            // 
            // chbOfficer
            // 
            this.chbOfficer.AutoSize = true;
            this.chbOfficer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.chbOfficer.Location = new System.Drawing.Point(11, 55);
            this.chbOfficer.Name = "chbOfficer";
            this.chbOfficer.Size = new System.Drawing.Size(133, 20);
            this.chbOfficer.TabIndex = 12;
            this.chbOfficer.Text = "O&fficer (พนักงานขาย)";
            this.chbOfficer.UseVisualStyleBackColor = true;
            this.chbOfficer.CheckedChanged += new System.EventHandler(this.chbOfficer_CheckedChanged);
            this.chbOfficer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbOfficer_KeyPress);
            // 
            // dpStartDate
            // 
            this.dpStartDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpStartDate.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dpStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpStartDate.Location = new System.Drawing.Point(641, 75);
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.Size = new System.Drawing.Size(171, 22);
            this.dpStartDate.TabIndex = 20;
            this.dpStartDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpStartDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpStartDate_KeyPress);
            // 
            // dpEndDate
            // 
            this.dpEndDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpEndDate.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dpEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpEndDate.Location = new System.Drawing.Point(815, 75);
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.Size = new System.Drawing.Size(172, 22);
            this.dpEndDate.TabIndex = 22;
            this.dpEndDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpEndDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpEndDate_KeyPress);
            // 
            // lbEndDate
            // 
            this.lbEndDate.BackColor = System.Drawing.Color.Transparent;
            this.lbEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbEndDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbEndDate.Location = new System.Drawing.Point(815, 57);
            this.lbEndDate.Name = "lbEndDate";
            this.lbEndDate.Size = new System.Drawing.Size(172, 16);
            this.lbEndDate.TabIndex = 21;
            this.lbEndDate.Text = "End &Date (ถึงวันที่)";
            this.lbEndDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbStartDate
            // 
            this.lbStartDate.BackColor = System.Drawing.Color.Transparent;
            this.lbStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStartDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbStartDate.Location = new System.Drawing.Point(641, 58);
            this.lbStartDate.Name = "lbStartDate";
            this.lbStartDate.Size = new System.Drawing.Size(171, 16);
            this.lbStartDate.TabIndex = 19;
            this.lbStartDate.Text = "Sta&rt Date";
            this.lbStartDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbExpandGroup
            // 
            this.cbExpandGroup.AutoSize = true;
            this.cbExpandGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbExpandGroup.Location = new System.Drawing.Point(225, 107);
            this.cbExpandGroup.Name = "cbExpandGroup";
            this.cbExpandGroup.Size = new System.Drawing.Size(167, 20);
            this.cbExpandGroup.TabIndex = 24;
            this.cbExpandGroup.Text = "&Expand Group (ขยายกลุ่ม)";
            this.cbExpandGroup.UseVisualStyleBackColor = true;
            this.cbExpandGroup.CheckedChanged += new System.EventHandler(this.cbExpandGroup_CheckedChanged);
            // 
            // dtG01
            // 
            this.dtG01.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtG01.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtG01.AutoEdit = true;
            this.dtG01.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedDataAndCaption;
            this.dtG01.ContextMenuStrip = this.ctMenuStrip;
            this.dtG01.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtG01.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtG01.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtG01.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtG01.Location = new System.Drawing.Point(12, 127);
            this.dtG01.Name = "dtG01";
            this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtG01.Size = new System.Drawing.Size(977, 415);
            this.dtG01.TabIndex = 26;
            this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctCopyCell,
            this.ctSelectAllRows});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(195, 70);
            // 
            // ctCopy
            // 
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new System.Drawing.Size(194, 22);
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            // 
            // ctCopyCell
            // 
            this.ctCopyCell.Name = "ctCopyCell";
            this.ctCopyCell.Size = new System.Drawing.Size(194, 22);
            this.ctCopyCell.Text = "Copy Cell to Clipboard";
            this.ctCopyCell.Click += new System.EventHandler(this.ctCopyCell_Click);
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(194, 22);
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(12, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(207, 23);
            this.label4.TabIndex = 25;
            this.label4.Text = "Coupon Usage (รายการใช้คูปอง)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btSearch
            // 
            this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSearch.BackColor = System.Drawing.Color.Ivory;
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Location = new System.Drawing.Point(851, 543);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(138, 32);
            this.btSearch.TabIndex = 28;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(891, 586);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(98, 32);
            this.btCancel.TabIndex = 29;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(877, 102);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(110, 24);
            this.lbNumberItems.TabIndex = 23;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbTotalDetail
            // 
            this.lbTotalDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTotalDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbTotalDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalDetail.ForeColor = System.Drawing.Color.Blue;
            this.lbTotalDetail.Location = new System.Drawing.Point(11, 543);
            this.lbTotalDetail.Name = "lbTotalDetail";
            this.lbTotalDetail.Size = new System.Drawing.Size(834, 75);
            this.lbTotalDetail.TabIndex = 27;
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(949, 3);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 30;
            this.tbCopy.Visible = false;
            // 
            // cbDateType
            // 
            this.cbDateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDateType.DropDownWidth = 104;
            this.cbDateType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbDateType.ForeColor = System.Drawing.Color.Brown;
            this.cbDateType.Items.AddRange(new object[] {
            "Doc Date",
            "Create Time"});
            this.cbDateType.Location = new System.Drawing.Point(714, 54);
            this.cbDateType.MaxDropDownItems = 10;
            this.cbDateType.MaxLength = 9;
            this.cbDateType.Name = "cbDateType";
            this.cbDateType.Size = new System.Drawing.Size(98, 21);
            this.cbDateType.TabIndex = 18;
            // 
            // gridEXPrintDocument1
            // 
            this.gridEXPrintDocument1.CardColumnsPerPage = 5;
            this.gridEXPrintDocument1.FooterDistance = 0;
            this.gridEXPrintDocument1.GridEX = this.dtG01;
            this.gridEXPrintDocument1.HeaderDistance = 0;
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.gridEXPrintDocument1;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // btPrint
            // 
            this.btPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btPrint.BackColor = System.Drawing.Color.Ivory;
            this.btPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrint.Image = global::ZenviTra.Properties.Resources.Printsmall;
            this.btPrint.Location = new System.Drawing.Point(11, 543);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(105, 32);
            this.btPrint.TabIndex = 31;
            this.btPrint.Text = "&Print (พิมพ์)";
            this.btPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPrint.UseVisualStyleBackColor = false;
            this.btPrint.Visible = false;
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // fReportCouponUsage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Thistle;
            this.ClientSize = new System.Drawing.Size(1001, 626);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.cbDateType);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.lbTotalDetail);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.dtG01);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbStartDate);
            this.Controls.Add(this.dpStartDate);
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.lbEndDate);
            this.Controls.Add(this.cbBranchName);
            this.Controls.Add(this.cbClientNumber);
            this.Controls.Add(this.chbBranchName);
            this.Controls.Add(this.chbClientNumber);
            this.Controls.Add(this.cbOfficer);
            this.Controls.Add(this.chbOfficer);
            this.Controls.Add(this.tbDocNumber);
            this.Controls.Add(this.tbBillNumber);
            this.Controls.Add(this.tbSellNumber);
            this.Controls.Add(this.cbBillNumber);
            this.Controls.Add(this.cbSellID);
            this.Controls.Add(this.cbDocNo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbID);
            this.Controls.Add(this.tbCouponBarcode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbCouponName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbExpandGroup);
            this.Name = "fReportCouponUsage";
            this.Text = "Report Coupon Usage (รายงานการใช้คูปอง)";
            this.Load += new System.EventHandler(this.fReportCouponUsage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}

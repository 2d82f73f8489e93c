/*
 * Shows the distinct target bank accounts recorded in one supplier's TransferPay rows whose Status
 * is null, and returns the one the user picks. The constructor builds the typed Account table, and
 * Load binds the grid to it and calls SearchAccount, which refills the table and then lays out the
 * grid again. The OK button, a row double-click and Enter on the focused grid all go through
 * OKClick. OKClick copies the current row into the m_ fields and sets DialogResult to OK.
 * FormattingRow shows a name from myClass in place of the numeric account type but leaves the
 * stored value unchanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Janus.Windows.GridEX;

namespace ZenviTra
{
	public class fTransferPaySelectToAccount : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be set before the form is shown, because Load reads its connection string, and row
		/// formatting reads its account type names.
		/// </summary>
		public MyClass myClass;
		/// <summary>
		/// Holds the single "Account" table, which is created once in the constructor and cleared
		/// and refilled by each search; the grid stays bound to it.
		/// </summary>
		public DataSet AccountDataSet = new DataSet();
		public long lLoginONumber = 0;
		/// <summary>
		/// Must be set before the form is shown. The search filters on it.
		/// </summary>
		public long lSupplierNumber = 0;
		public long lBranchNumber = 0;

		/// <summary>
		/// These hold a selection only after OKClick succeeds; until then they keep their initial
		/// zero and empty values.
		/// </summary>
		public long m_lBFINumber = 0;
		public string m_strAccountNumber = "";
		public string m_strAccountName = "";
		public string m_strBFIBranchName = "";
		public long m_lAccountType = 0;

		private System.Windows.Forms.Label lbTransferDetail;
		public Janus.Windows.GridEX.GridEX dtG01;
		public System.Windows.Forms.Label lbNumberItems;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btOK;
		public System.Windows.Forms.Label lbSupplierName;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitDataSet runs here, before Load, so the "Account" table exists when Load binds the
		/// grid to it, even before myClass is assigned.
		/// </summary>
		public fTransferPaySelectToAccount()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Init DataSet
			//
			InitDataSet();
		}

		private void fTransferPaySelectToAccount_Load(object sender, System.EventArgs e)
		{
			dtG01.SetDataBinding(AccountDataSet,"Account");			
			this.dtG01.RetrieveStructure();
			ChangeGridFormat();
			HideGrid();
			ChangeGridColumnName();			
			dtG01.AutoSizeColumns();

			SearchAccount();
		}

		/// <summary>
		/// WParam is compared with the virtual key codes for Esc and Enter, and this runs before
		/// the focused child control handles the key.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{						
			// Esc always closes the form. On a modal dialog, Close leaves DialogResult as Cancel.
			if((int)msg.WParam == 27)  //Esc
			{
				this.Close();
				return true;
			}
			else if((int)msg.WParam == 13)//Enter Key
			{
				// Enter picks a row only while the grid has focus. Otherwise it passes to the base
				// handling.
				if(dtG01.Focused == true)
				{
					this.OKClick();
					return true;
				}
			}
			
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void InitDataSet()
		{
			// The types set here decide what Fill stores. BFINumber and AccountType are loaded as
			// Int32.
			DataTable AccountDataTable = AccountDataSet.Tables.Add("Account");
			DataColumn AccountDataColumn = new DataColumn();			

			//BFINumber
			AccountDataColumn = new DataColumn();
			AccountDataColumn.DataType = System.Type.GetType("System.Int32");
			AccountDataColumn.ColumnName = "BFINumber";
			// Each block creates a new DataColumn because one instance can belong to only one
			// table and be added only once.
			AccountDataTable.Columns.Add(AccountDataColumn);

			//BFIName
			AccountDataColumn = new DataColumn();
			AccountDataColumn.DataType = System.Type.GetType("System.String");
			AccountDataColumn.ColumnName = "BFIName";
			AccountDataTable.Columns.Add(AccountDataColumn);
			
			//AccountNumber
			AccountDataColumn = new DataColumn();
			AccountDataColumn.DataType = System.Type.GetType("System.String");
			AccountDataColumn.ColumnName = "AccountNumber";
			AccountDataTable.Columns.Add(AccountDataColumn);
			
			//AccountName
			AccountDataColumn = new DataColumn();
			AccountDataColumn.DataType = System.Type.GetType("System.String");
			AccountDataColumn.ColumnName = "AccountName";
			AccountDataTable.Columns.Add(AccountDataColumn);
			
			//BFIBranchName
			AccountDataColumn = new DataColumn();
			AccountDataColumn.DataType = System.Type.GetType("System.String");
			AccountDataColumn.ColumnName = "BFIBranchName";
			AccountDataTable.Columns.Add(AccountDataColumn);

			//AccountType
			AccountDataColumn = new DataColumn();
			AccountDataColumn.DataType = System.Type.GetType("System.Int32");
			AccountDataColumn.ColumnName = "AccountType";
			AccountDataTable.Columns.Add(AccountDataColumn);				
		}
	
		private void ChangeGridFormat()
		{
			System.Type sType;
			// Grid columns are looked up by the table's column names, so RetrieveStructure must
			// have run first to create one grid column per table column. With the current table,
			// BFINumber and AccountType take the integer branch and the four string columns keep
			// the default format.
			foreach (DataColumn dc in AccountDataSet.Tables["Account"].Columns)
			{
				sType = dc.DataType;					
				if ((sType == System.Type.GetType("System.Int16")) || (sType == System.Type.GetType("System.Int32")) || (sType == System.Type.GetType("System.Int64")))
				{
					// Integer columns use "N0" with thousands separators, so 1234 shows as
					// "1,234".
					dtG01.RootTable.Columns[dc.ColumnName].FormatString = "N0";
					dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if(sType == System.Type.GetType("System.Decimal"))
				{				
					// Reaching this branch needs a non-null myClass; InitDataSet currently defines
					// no Decimal column.
					dtG01.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if(sType == System.Type.GetType("System.DateTime"))
				{
					// Shows a two-digit day, the full month name and a four-digit year.
					dtG01.RootTable.Columns[dc.ColumnName].FormatString = "dd MMMM yyyy";	
					dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
			}
		}

		private void HideGrid()
		{
			// The column is only hidden, so its cell stays in each row and OKClick can still read
			// it.
			dtG01.RootTable.Columns["BFINumber"].Visible = false;
		}

		private void ChangeGridColumnName()
		{
			// The keys are the table column names. Renaming a column in InitDataSet also requires
			// changes here, in HideGrid, in the SQL aliases, in OKClick and in FormattingRow.
			dtG01.RootTable.Columns["BFIName"].Caption = "ชื่อ ธนาคาร";
			dtG01.RootTable.Columns["AccountNumber"].Caption = "เลขที่บัญชี";	
			dtG01.RootTable.Columns["AccountName"].Caption = "ชื่อบัญชี";
			dtG01.RootTable.Columns["BFIBranchName"].Caption = "สาขา ธานาคาร";
			dtG01.RootTable.Columns["AccountType"].Caption = "ประเภทบัญชี";
		}	

		private void SearchAccount()
		{			
			// These lines sit outside the try, so a null myClass makes the exception leave Load
			// instead of showing the error box. The wait cursor is not yet set at that point.
			System.Data.SqlClient.SqlConnection SearchConnection = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
			System.Data.SqlClient.SqlCommand SearchCommand = SearchConnection.CreateCommand();
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// DISTINCT compares all six columns, so one account number saved with different names
			// or branches appears as several rows. Only transfers with a null Status are included.
			// The LEFT OUTER JOIN keeps transfers whose bank has no BFI row; their BFIName comes
			// back null.
			SearchCommand.CommandText = "SELECT DISTINCT TransferPay.ToBFINumber AS 'BFINumber',"
				+"RTRIM(BFI.Name) AS 'BFIName',"
				+"RTRIM(TransferPay.ToAccountNumber) AS 'AccountNumber',"
				+"RTRIM(TransferPay.ToAccountName) AS 'AccountName',"
				+"RTRIM(TransferPay.ToBFIBranchName) AS 'BFIBranchName',"
				+"TransferPay.ToAccountType AS 'AccountType'"
				+" FROM TransferPay LEFT OUTER JOIN BFI ON TransferPay.ToBFINumber = BFI.BFINumber"
				+" WHERE TransferPay.SupplierNumber = @SupplierNumber"
				+" AND TransferPay.Status IS NULL"
				+" ORDER BY BFIName ASC, AccountNumber ASC";
			// The long value is sent as a bigint. The default supplier number of 0 matches only
			// rows stored with SupplierNumber 0.
			SearchCommand.Parameters.AddWithValue("@SupplierNumber", this.lSupplierNumber);
			try
			{			
				SearchConnection.Open();
				System.Data.SqlClient.SqlDataAdapter SearchDataAdapter = new SqlDataAdapter();
				SearchDataAdapter.SelectCommand = SearchCommand;
				// Without this, each search would add its rows to those already loaded.
				AccountDataSet.Clear();
				// Fill matches result columns to table columns by name, so the AS aliases must
				// match the names defined in InitDataSet.
				SearchDataAdapter.Fill(this.AccountDataSet,"Account");
				SearchDataAdapter.Dispose();
				
				// RetrieveStructure rebuilds the grid columns, so formats, the hidden column and
				// captions must be applied again after it. This repeats the sequence from Load,
				// which runs on the still empty table.
				this.dtG01.SetDataBinding(this.AccountDataSet,"Account");			
				this.dtG01.RetrieveStructure();
				ChangeGridFormat();
				HideGrid();
				ChangeGridColumnName();
				dtG01.AutoSizeColumns();
				// Counts the rows in the table after DISTINCT, so three distinct combinations show
				// as "3" followed by the unit text.
				lbNumberItems.Text = this.AccountDataSet.Tables["Account"].Rows.Count.ToString()+" รายการ";			
			}
			catch(Exception err)
			{
				// Any failure in Open, Fill or the grid steps lands here. The label then keeps its
				// previous text, and the table may already have been cleared.
				MessageBox.Show(err.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// Runs after both success and failure, so the connection is released and the
				// cursor always returns to default.
				SearchConnection.Close();
				SearchCommand.Dispose();
				SearchConnection.Dispose();
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		#region Buttons
		private void btOK_Click(object sender, System.EventArgs e)
		{
			this.OKClick();
		}

		private void OKClick()
		{			
			// RowCount only shows that rows exist. The values are taken from the grid's current
			// row.
			if(dtG01.RowCount > 0)
			{
				// After an OK result, the caller reads the chosen account from these m_ fields.
				this.m_lBFINumber = Convert.ToInt32(this.dtG01.GetRow().Cells["BFINumber"].Value);
				// Convert.ToString turns a DBNull account name or branch into an empty string, and
				// the Int32 values are widened into the long fields.
				this.m_strAccountNumber = Convert.ToString(this.dtG01.GetRow().Cells["AccountNumber"].Value).TrimEnd();
				this.m_strAccountName = Convert.ToString(this.dtG01.GetRow().Cells["AccountName"].Value).TrimEnd();
				this.m_strBFIBranchName = Convert.ToString(this.dtG01.GetRow().Cells["BFIBranchName"].Value).TrimEnd();
				this.m_lAccountType = Convert.ToInt32(this.dtG01.GetRow().Cells["AccountType"].Value);
				// Setting DialogResult closes a modal dialog with OK.
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				// Reached when the grid has no rows, for example when the supplier has no matching
				// transfers.
				MessageBox.Show("กรุณาเลือกรายการที่ต้องการก่อนกดปุ่ม OK !", "Guide message", 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#endregion

		/// <summary>
		/// A double-click uses the same check and result as the OK button.
		/// </summary>
		private void dtG01_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			this.OKClick();
		}

		private void dtG01_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			// The check skips non-record rows such as group rows, whose cells carry no account
			// type value.
			if(e.Row.RowType == RowType.Record)
			{
				long i = 0;
				// The Int32 value widens into long, which C# accepts as an array index. For
				// example, a stored type 1 shows the text of m_strBankAccountType[1].
				i = Convert.ToInt32(e.Row.Cells["AccountType"].Value);				
				// Only the displayed text is replaced. The cell value stays the numeric type,
				// which OKClick reads back. Every stored AccountType must be a valid index into
				// m_strBankAccountType.
				e.Row.Cells["AccountType"].Text = this.myClass.m_strBankAccountType[i];				
			}
		}		

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only when disposing is true; base.Dispose runs in both
			// cases.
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbTransferDetail = new System.Windows.Forms.Label();
			this.dtG01 = new Janus.Windows.GridEX.GridEX();
			this.lbNumberItems = new System.Windows.Forms.Label();
			this.btCancel = new System.Windows.Forms.Button();
			this.btOK = new System.Windows.Forms.Button();
			this.lbSupplierName = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
			this.SuspendLayout();
			// 
			// lbTransferDetail
			// 
			this.lbTransferDetail.BackColor = System.Drawing.Color.Transparent;
			this.lbTransferDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbTransferDetail.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbTransferDetail.Location = new System.Drawing.Point(12, 32);
			this.lbTransferDetail.Name = "lbTransferDetail";
			this.lbTransferDetail.Size = new System.Drawing.Size(216, 23);
			this.lbTransferDetail.TabIndex = 4;
			this.lbTransferDetail.Text = "&Target Account (บัญชีปลายทาง)";
			this.lbTransferDetail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dtG01
			// 
			this.dtG01.AccessibleDescription = "";
			this.dtG01.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
			this.dtG01.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dtG01.AutoEdit = true;
			this.dtG01.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtG01.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
			this.dtG01.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtG01.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
			this.dtG01.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
			this.dtG01.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.dtG01.GroupByBoxVisible = false;
			this.dtG01.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
			this.dtG01.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.dtG01.Location = new System.Drawing.Point(12, 58);
			this.dtG01.Name = "dtG01";
			this.dtG01.Size = new System.Drawing.Size(760, 233);
			this.dtG01.TabIndex = 5;
			this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.dtG01.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtG01_RowDoubleClick);
			this.dtG01.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtG01_FormattingRow);
			// 
			// lbNumberItems
			// 
			this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
			this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbNumberItems.Location = new System.Drawing.Point(684, 32);
			this.lbNumberItems.Name = "lbNumberItems";
			this.lbNumberItems.Size = new System.Drawing.Size(88, 23);
			this.lbNumberItems.TabIndex = 3;
			this.lbNumberItems.Text = "0 รายการ";
			this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btCancel.BackColor = System.Drawing.Color.OrangeRed;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
			this.btCancel.Location = new System.Drawing.Point(672, 301);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(100, 36);
			this.btCancel.TabIndex = 23;
			this.btCancel.Text = "&Cancel";
			this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btCancel.UseVisualStyleBackColor = false;
			// 
			// btOK
			// 
			this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btOK.BackColor = System.Drawing.Color.Yellow;
			this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
			this.btOK.Location = new System.Drawing.Point(569, 301);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(97, 36);
			this.btOK.TabIndex = 22;
			this.btOK.Text = "&OK";
			this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btOK.UseVisualStyleBackColor = false;
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// lbSupplierName
			// 
			this.lbSupplierName.BackColor = System.Drawing.Color.Transparent;
			this.lbSupplierName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbSupplierName.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbSupplierName.Location = new System.Drawing.Point(12, 9);
			this.lbSupplierName.Name = "lbSupplierName";
			this.lbSupplierName.Size = new System.Drawing.Size(760, 23);
			this.lbSupplierName.TabIndex = 24;
			this.lbSupplierName.Text = "Supplier Name (ชื่อผู้จำหน่าย)";
			this.lbSupplierName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// fTransferPaySelectToAccount
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 345);
			this.Controls.Add(this.lbSupplierName);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.lbTransferDetail);
			this.Controls.Add(this.dtG01);
			this.Controls.Add(this.lbNumberItems);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(800, 383);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(800, 383);
			this.Name = "fTransferPaySelectToAccount";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Select Target Account (เลือกบัญชีที่ปลายทางที่ต้องการโอนไป)";
			this.Load += new System.EventHandler(this.fTransferPaySelectToAccount_Load);
			((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

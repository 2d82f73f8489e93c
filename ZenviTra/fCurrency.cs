/*
 * Shows the currency list with its buying and selling rates, and lets the user search, add, edit
 * and cancel currencies. On load, the form reads the Currency table's shape with a one-row query
 * and binds it to the grid. It then sets the buttons from access rights and runs the first search.
 * Every search refills the shared CurrencyDataSet and re-binds the grid. Edits and adds are done
 * in a modal fCurrencyAddEdit dialog, which gets this form as its parent. Cancelling never deletes
 * a row: it sets Status to 1 in the database and in the local DataRow. A NULL Status means the
 * currency is in use.
 */
using Janus.Windows.GridEX;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviTra
{
	public class fCurrency : Form
	{
		/// <summary>
		/// Must be assigned before the form loads, because Load reads its connection string, access
		/// checks, formats and colours.
		/// </summary>
		public MyClass myClass;

		/// <summary>
		/// Officer number of the logged-in user. It is written to UONumber when a currency is
		/// cancelled and is passed on to the add/edit dialog.
		/// </summary>
		public long lLoginONumber = 0L;

		public string strStatus = "ไม่ใช้แล้ว";

		/// <summary>
		/// The three permission flags are read once in Load and decide which buttons are shown.
		/// EditCurrency checks its flag again, because a row double-click can reach it even when
		/// the Edit button is hidden.
		/// </summary>
		private bool m_bCanAddCurrency = false;

		private bool m_bCanEditCancelCurrency = false;

		private bool m_bCanCopyGridDataToClipboard = false;

		/// <summary>
		/// Holds one table named "Currency". Grid rows, formatting and cancel updates all index
		/// into this table.
		/// </summary>
		public DataSet CurrencyDataSet = new DataSet();

		/// <summary>
		/// Hidden text box used only as a clipboard carrier for the Copy menu item.
		/// </summary>
		private TextBox tbCopy;

		public GridEX dtGCurrency;

		private IContainer components = null;

		private ContextMenuStrip ctMenuStrip;

		private ToolStripMenuItem ctCopy;

		private ToolStripMenuItem ctSelectAllRows;

		private Label label5;

		private ComboBox cbStatus;

		private Button btAdd;

		private Button btDelete;

		private Label label4;

		private TextBox tbName;

		private Label label2;

		public Label lbNumberItems;

		private Button btEdit;

		private Button btSearch;

		public fCurrency()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs the query with TOP 1 and then clears the rows, so the grid learns the columns and
		/// their types without loading the data. btSearchClick at the end then fills it with the
		/// rows that match the default filter.
		/// </summary>
		private void fCurrency_Load(object sender, EventArgs e)
		{
			SqlConnection sqlConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand sqlCommand = sqlConnection.CreateCommand();
			base.Cursor = Cursors.WaitCursor;
			sqlConnection.Open();
			this.cbStatus.Items.Insert(0, "ดูทั้งที่ใช้อยู่และไม่ได้ใช้แล้ว");
			this.cbStatus.Items.Insert(1, "ดูเฉพาะที่ใช้อยู่");
			this.cbStatus.Items.Insert(2, "ดูเฉพาะที่ไม่ได้ใช้แล้ว");
			// Index 1 filters to currencies still in use (Status IS NULL), so the first search
			// hides cancelled ones. Index 0 shows all and index 2 shows only cancelled ones.
			this.cbStatus.SelectedIndex = 1;
			this.m_bCanAddCurrency = this.myClass.GetAccessLevelAllow("AddCurrency");
			this.m_bCanEditCancelCurrency = this.myClass.GetAccessLevelAllow("EditCancelCurrency");
			this.m_bCanCopyGridDataToClipboard = this.myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
			if (!this.m_bCanCopyGridDataToClipboard)
			{
				this.ctCopy.Enabled = false;
			}
			sqlCommand.CommandText = "SELECT Top 1 Currency.ID,RTRIM(Currency.Name) AS 'Name',Currency.ExchangeRate,Currency.ExchangeRateSell,Currency.Status,Currency.CTime AS 'Create Time',Currency.CONumber,RTRIM(Off1.Name) AS 'Create Officer',Currency.UTime AS 'Update Time',Currency.UONumber,RTRIM(Off2.Name) AS 'Update Officer' FROM Currency LEFT OUTER JOIN Officer Off1 ON Currency.CONumber = Off1.OfficerNumber LEFT OUTER JOIN Officer Off2 ON Currency.UONumber = Off2.OfficerNumber ";
			try
			{
				SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
				sqlDataAdapter.SelectCommand = sqlCommand;
				this.CurrencyDataSet.Clear();
				sqlDataAdapter.Fill(this.CurrencyDataSet, "Currency");
				sqlDataAdapter.Dispose();
				this.CurrencyDataSet.Tables["Currency"].Rows.Clear();
				this.dtGCurrency.SetDataBinding(this.CurrencyDataSet, "Currency");
				// RetrieveStructure builds the grid columns from the bound table. The three
				// formatting calls after it look those columns up by name, so they must follow it.
				this.dtGCurrency.RetrieveStructure();
				this.ChangeGridFormatCurrency();
				this.HideGridColumnCurrency();
				this.ChangeColumnCaptionCurrency();
				this.dtGCurrency.AutoSizeColumns();
				this.lbNumberItems.Text = this.CurrencyDataSet.Tables["Currency"].Rows.Count + " รายการ";
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			sqlConnection.Close();
			if (this.m_bCanAddCurrency)
			{
				this.btAdd.Enabled = true;
				this.btAdd.Visible = true;
			}
			else
			{
				this.btAdd.Enabled = false;
				this.btAdd.Visible = false;
			}
			if (this.m_bCanEditCancelCurrency)
			{
				this.btEdit.Enabled = true;
				this.btEdit.Visible = true;
				this.btDelete.Enabled = true;
				this.btDelete.Visible = true;
			}
			else
			{
				this.btEdit.Enabled = false;
				this.btEdit.Visible = false;
				this.btDelete.Enabled = false;
				this.btDelete.Visible = false;
			}
			this.btSearchClick();
			base.Cursor = Cursors.Default;
			base.WindowState = FormWindowState.Maximized;
		}

		/// <summary>
		/// Keys are checked by raw virtual-key code. Escape (27) closes the form. Enter (13) is
		/// consumed while the grid has focus, so it goes no further than this form.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (msg.WParam.ToInt32() == 27)
			{
				this.Close();
				return true;
			}
			if (msg.WParam.ToInt32() == 13)
			{
				if (this.dtGCurrency.Focused)
				{
					return true;
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Formats each column by its data type. Integer columns get "N0" and are right-aligned.
		/// The two rate decimals use the shared exchange-rate format and other decimals use "N".
		/// DateTime columns are shown with day, month name, year and time, centered. Columns of
		/// other types keep the grid defaults.
		/// </summary>
		private void ChangeGridFormatCurrency()
		{
			foreach (DataColumn dataColumn in this.CurrencyDataSet.Tables["Currency"].Columns)
			{
				Type dataType = dataColumn.DataType;
				if (dataType == typeof(short) || dataType == typeof(int) || dataType == typeof(long))
				{
					this.dtGCurrency.RootTable.Columns[dataColumn.ColumnName].FormatString = "N0";
					this.dtGCurrency.RootTable.Columns[dataColumn.ColumnName].TextAlignment = TextAlignment.Far;
				}
				else
				{
					if (dataType == typeof(decimal))
					{
						if (dataColumn.ColumnName == "ExchangeRate" || dataColumn.ColumnName == "ExchangeRateSell")
						{
							this.dtGCurrency.RootTable.Columns[dataColumn.ColumnName].FormatString = myClass.m_strExchangeRateFormatString;
						}
						else
						{
							this.dtGCurrency.RootTable.Columns[dataColumn.ColumnName].FormatString = "N";
						}
						this.dtGCurrency.RootTable.Columns[dataColumn.ColumnName].TextAlignment = TextAlignment.Far;
					}
					else
					{
						if (dataType == typeof(DateTime))
						{
							this.dtGCurrency.RootTable.Columns[dataColumn.ColumnName].FormatString = "dd MMMM yyyy HH:mm:ss";
							this.dtGCurrency.RootTable.Columns[dataColumn.ColumnName].TextAlignment = TextAlignment.Center;
						}
					}
				}
			}
		}

		/// <summary>
		/// The officer number columns stay in the data for cancel updates but are hidden, since the
		/// joined officer names are shown instead.
		/// </summary>
		private void HideGridColumnCurrency()
		{
			this.dtGCurrency.RootTable.Columns["CONumber"].Visible = false;
			this.dtGCurrency.RootTable.Columns["UONumber"].Visible = false;
		}

		private void ChangeColumnCaptionCurrency()
		{
			this.dtGCurrency.RootTable.Columns["Name"].Caption = "ชื่อเงินตรา";
			this.dtGCurrency.RootTable.Columns["ExchangeRate"].Caption = "Selling Rates (ใช้ตอนจ่ายเงินจากการซื้อสินค้า)";
			this.dtGCurrency.RootTable.Columns["ExchangeRateSell"].Caption = "Buying Rates (ใช้ตอนรับเงินจากการขายสินค้า)";
		}

		private void tbName_Enter(object sender, EventArgs e)
		{
			this.tbName.SelectAll();
		}

		/// <summary>
		/// Enter in the status box moves focus to the name box with its text selected, ready for a
		/// new search term.
		/// </summary>
		private void cbStatus_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.tbName.Focus();
				this.tbName.SelectAll();
			}
		}

		private void btSearch_Click(object sender, EventArgs e)
		{
			this.btSearchClick();
		}

		private void btSearchClick()
		{
			SqlConnection sqlConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand sqlCommand = sqlConnection.CreateCommand();
			base.Cursor = Cursors.WaitCursor;
			string strWhere = "";
			if (this.tbName.Text != "")
			{
				if (strWhere != "")
				{
					strWhere += " AND ";
				}
				strWhere = strWhere + "Currency.Name LIKE @Name";
				// The typed text goes in as a parameter wrapped in % on both sides, so "US"
				// matches any name containing "US".
				sqlCommand.Parameters.AddWithValue("@Name", "%" + this.tbName.Text + "%");
			}
			if (this.cbStatus.SelectedIndex == 1)
			{
				if (strWhere != "")
				{
					strWhere += " AND ";
				}
				strWhere += "Currency.Status IS NULL";
			}
			else
			{
				if (this.cbStatus.SelectedIndex == 2)
				{
					if (strWhere != "")
					{
						strWhere += " AND ";
					}
					strWhere += "Currency.Status = 1";
				}
			}
			sqlCommand.CommandText = "SELECT Currency.ID,RTRIM(Currency.Name) AS 'Name',Currency.ExchangeRate,Currency.ExchangeRateSell,Currency.Status,Currency.CTime AS 'Create Time',Currency.CONumber,RTRIM(Off1.Name) AS 'Create Officer',Currency.UTime AS 'Update Time',Currency.UONumber,RTRIM(Off2.Name) AS 'Update Officer' FROM Currency LEFT OUTER JOIN Officer Off1 ON Currency.CONumber = Off1.OfficerNumber LEFT OUTER JOIN Officer Off2 ON Currency.UONumber = Off2.OfficerNumber ";
			if (strWhere != "")
			{
				sqlCommand.CommandText = sqlCommand.CommandText + " WHERE " + strWhere;
			}
			sqlCommand.CommandText += " ORDER BY ID ASC";
			try
			{
				sqlConnection.Open();
				SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
				sqlDataAdapter.SelectCommand = sqlCommand;
				this.CurrencyDataSet.Clear();
				sqlDataAdapter.Fill(this.CurrencyDataSet, "Currency");
				sqlDataAdapter.Dispose();
				// Re-binding and re-running the structure and formatting steps on every search
				// keeps the grid's columns in step with the freshly filled table.
				this.dtGCurrency.SetDataBinding(this.CurrencyDataSet, "Currency");
				this.dtGCurrency.RetrieveStructure();
				this.ChangeGridFormatCurrency();
				this.HideGridColumnCurrency();
				this.ChangeColumnCaptionCurrency();
				this.dtGCurrency.AutoSizeColumns();
				this.lbNumberItems.Text = this.CurrencyDataSet.Tables["Currency"].Rows.Count + " รายการ";
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			sqlConnection.Close();
			base.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Opens the dialog in mode 0 (add). Nothing is refreshed here after the dialog closes.
		/// </summary>
		private void btAdd_Click(object sender, EventArgs e)
		{
			fCurrencyAddEdit fCurrencyAddEdit = new fCurrencyAddEdit();
			fCurrencyAddEdit.fParent = this;
			fCurrencyAddEdit.iMode = 0;
			fCurrencyAddEdit.lLoginONumber = this.lLoginONumber;
			fCurrencyAddEdit.myClass = this.myClass;
			fCurrencyAddEdit.ShowDialog();
		}

		private void btEdit_Click(object sender, EventArgs e)
		{
			this.EditCurrency();
		}

		/// <summary>
		/// Needs the edit right and exactly one selected row, yet it reads the values from the
		/// grid's current row. The dialog is filled with the ID, the name, and both rates formatted
		/// with the shared exchange-rate format string. It is then opened in mode 1 (edit).
		/// </summary>
		private void EditCurrency()
		{
			if (this.m_bCanEditCancelCurrency)
			{
				if (this.dtGCurrency.SelectedItems.Count == 1)
				{
					SqlConnection sqlConnection = new SqlConnection(myClass.ConnectionString);
					SqlCommand sqlCommand = sqlConnection.CreateCommand();
					fCurrencyAddEdit fCurrencyAddEdit = new fCurrencyAddEdit();
					fCurrencyAddEdit.lbID.Text = Convert.ToInt32(this.dtGCurrency.GetRow(this.dtGCurrency.Row).Cells["ID"].Value).ToString();
					fCurrencyAddEdit.tbName.Text = Convert.ToString(this.dtGCurrency.GetRow(this.dtGCurrency.Row).Cells["Name"].Value).TrimEnd();
					fCurrencyAddEdit.tbExchangeRate.Text = Convert.ToDecimal(this.dtGCurrency.GetRow(this.dtGCurrency.Row).Cells["ExchangeRate"].Value).ToString(myClass.m_strExchangeRateFormatString);
					fCurrencyAddEdit.tbExchangeRateSell.Text = Convert.ToDecimal(this.dtGCurrency.GetRow(this.dtGCurrency.Row).Cells["ExchangeRateSell"].Value).ToString(myClass.m_strExchangeRateFormatString);
					// The underlying DataRow is found by the grid row's RowIndex. A non-null
					// Status means the currency is cancelled, so the dialog's status box starts
					// checked.
					if (!this.CurrencyDataSet.Tables["Currency"].Rows[this.dtGCurrency.GetRow(this.dtGCurrency.Row).RowIndex].IsNull("Status"))
					{
						fCurrencyAddEdit.cbStatus.Checked = true;
					}
					fCurrencyAddEdit.lLoginONumber = this.lLoginONumber;
					fCurrencyAddEdit.myClass = this.myClass;
					fCurrencyAddEdit.fParent = this;
					fCurrencyAddEdit.iMode = 1;
					fCurrencyAddEdit.ShowDialog();
				}
				else
				{
					MessageBox.Show("กรุณาเลือกรายการ ที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					if (this.dtGCurrency.RowCount > 0)
					{
						this.dtGCurrency.Focus();
					}
				}
			}
		}

		/// <summary>
		/// Runs as each grid row is drawn. A row whose Status is not NULL shows a status text in
		/// place of the raw value and takes the cancel colours from myClass.
		/// </summary>
		private void dtGCurrency_FormattingRow(object sender, RowLoadEventArgs e)
		{
			long lStatus = 0L;
			if (this.CurrencyDataSet.Tables["Currency"].Rows[e.Row.RowIndex].IsNull("Status"))
			{
				lStatus = 0L;
			}
			else
			{
				lStatus = 1L;
				e.Row.Cells["Status"].Text = "ไม่ใช้แล้ว";
			}
			if (lStatus == 1L)
			{
				GridEXFormatStyle gridEXFormatStyle = new GridEXFormatStyle();
				gridEXFormatStyle.ForeColor = myClass.ColorCancelFore;
				gridEXFormatStyle.BackColor = myClass.ColorCancelBack;
				e.Row.RowStyle = gridEXFormatStyle;
			}
		}

		private void btDelete_Click(object sender, EventArgs e)
		{
			this.CancelCurrency();
		}

		/// <summary>
		/// Asks for confirmation with No as the default button, then cancels each selected row in
		/// turn on one open connection. The loop stops at the first database error, and rows
		/// updated before that stay cancelled. Only if none failed and at least one row was updated
		/// is the completion message shown.
		/// </summary>
		private void CancelCurrency()
		{
			if (this.dtGCurrency.SelectedItems.Count > 0)
			{
				if (MessageBox.Show("คุณต้องการ ยกเลิกรายการเงินตรา ที่ได้เลือกไว้\nเป็นเงินตราที่ไม่ใช้แล้ว ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					SqlConnection sqlConnection = new SqlConnection(myClass.ConnectionString);
					SqlCommand sqlCommand = sqlConnection.CreateCommand();
					long lID = 0L;
					string strName = "";
					bool bSuccess = true;
					int iIndex = 0;
					string strErrorMessage = "";
					DataRow dataRow = null;
					bool bUpdated = false;
					base.Cursor = Cursors.WaitCursor;
					sqlConnection.Open();
					iIndex = 0;
					while (iIndex < this.dtGCurrency.SelectedItems.Count && bSuccess)
					{
						lID = Convert.ToInt32(this.dtGCurrency.GetRow(this.dtGCurrency.SelectedItems[iIndex].Position).Cells["ID"].Value);
						strName = Convert.ToString(this.dtGCurrency.GetRow(this.dtGCurrency.SelectedItems[iIndex].Position).Cells["Name"].Value).TrimEnd();
						// Only IDs above 1 are updated. ID 1 gets a message and is skipped, and so
						// would any ID of 0 or less. For example, selecting IDs 1, 3 and 5 gives
						// one message for ID 1, while 3 and 5 are cancelled and one completion
						// message follows.
						if (lID > 1L)
						{
							try
							{
								// Both values are long numbers. UTime comes from the database
								// server's clock through GetDate().
								sqlCommand.CommandText = "UPDATE Currency SET Status = 1,UONumber = " + this.lLoginONumber + ",UTime = GetDate() WHERE ID = " + lID;
								sqlCommand.ExecuteNonQuery();
							}
							catch (Exception ex)
							{
								bSuccess = false;
								strErrorMessage = ex.Message;
							}
							if (bSuccess)
							{
								bUpdated = true;
								// The local DataRow is changed to match the database, so the grid
								// shows the row as cancelled without a new query. It uses the
								// client's DateTime.Now, which can differ from the server's time.
								dataRow = this.CurrencyDataSet.Tables["Currency"].Rows[this.dtGCurrency.GetRow(this.dtGCurrency.SelectedItems[iIndex].Position).RowIndex];
								dataRow["Status"] = 1;
								dataRow["UONumber"] = this.lLoginONumber;
								dataRow["Update Officer"] = this.lLoginONumber.ToString();
								dataRow["Update Time"] = DateTime.Now;
							}
						}
						else
						{
							MessageBox.Show("ไม่สามารถยกเลิกเงินตรา ID = 1 ได้ !\nเนื่องจากเป็นเงินตราของระบบที่ใช้อยู่", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						iIndex++;
					}
					this.dtGCurrency.AutoSizeColumns();
					sqlConnection.Close();
					base.Cursor = Cursors.Default;
					if (bSuccess)
					{
						if (bUpdated)
						{
							MessageBox.Show("โปรแกรมได้ทำการ ยกเลิกข้อมูล เสร็จเรียบร้อยแล้ว.", "Cancel message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
					else
					{
						MessageBox.Show(strErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการ ที่ต้องการ ยกเลิก ก่อนกดปุ่ม Cancel", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void dtGCurrency_RowDoubleClick(object sender, RowActionEventArgs e)
		{
			this.EditCurrency();
		}

		/// <summary>
		/// GetClipString gives the grid text in clipboard form. It passes through the hidden text
		/// box, whose Copy call puts the selected text on the clipboard.
		/// </summary>
		private void ctCopy_Click(object sender, EventArgs e)
		{
			this.tbCopy.Text = this.dtGCurrency.GetClipString();
			this.tbCopy.SelectAll();
			this.tbCopy.Copy();
		}

		/// <summary>
		/// Adds every row index from 0 to RowCount - 1 to the selection. This is what
		/// CancelCurrency then works through.
		/// </summary>
		private void ctSelectAllRows_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < this.dtGCurrency.RowCount; i++)
			{
				this.dtGCurrency.SelectedItems.Add(i);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the search fields at the top, the grid in the middle and the action buttons
		/// along the bottom. It also wires every event handler the form uses, including Load, the
		/// grid's row formatting and double-click, and both menu items. The grid is read-only and
		/// allows several rows to be selected at once.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.tbCopy = new TextBox();
			this.dtGCurrency = new GridEX();
			this.ctMenuStrip = new ContextMenuStrip(this.components);
			this.ctCopy = new ToolStripMenuItem();
			this.ctSelectAllRows = new ToolStripMenuItem();
			this.label5 = new Label();
			this.cbStatus = new ComboBox();
			this.btAdd = new Button();
			this.btDelete = new Button();
			this.label4 = new Label();
			this.tbName = new TextBox();
			this.label2 = new Label();
			this.lbNumberItems = new Label();
			this.btEdit = new Button();
			this.btSearch = new Button();
			((ISupportInitialize)this.dtGCurrency).BeginInit();
			this.ctMenuStrip.SuspendLayout();
			base.SuspendLayout();
			this.tbCopy.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.tbCopy.Enabled = false;
			this.tbCopy.Location = new Point(730, 8);
			this.tbCopy.Name = "tbCopy";
			this.tbCopy.Size = new Size(38, 20);
			this.tbCopy.TabIndex = 11;
			this.tbCopy.Visible = false;
			this.dtGCurrency.AllowEdit = InheritableBoolean.False;
			this.dtGCurrency.AlternatingRowFormatStyle.BackColor = Color.AliceBlue;
			this.dtGCurrency.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.dtGCurrency.AutoEdit = true;
			this.dtGCurrency.CardColumnHeaderFormatStyle.BackColor = Color.White;
			this.dtGCurrency.ContextMenuStrip = this.ctMenuStrip;
			this.dtGCurrency.EditorsControlStyle.ButtonAppearance = ButtonAppearance.Regular;
			this.dtGCurrency.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dtGCurrency.GroupByBoxFormatStyle.BackColor = Color.Silver;
			this.dtGCurrency.GroupByBoxFormatStyle.BackColorGradient = SystemColors.ControlDarkDark;
			this.dtGCurrency.GroupByBoxInfoFormatStyle.BackColor = Color.White;
			this.dtGCurrency.GroupByBoxInfoFormatStyle.ForeColor = SystemColors.ControlDarkDark;
			this.dtGCurrency.GroupByBoxVisible = false;
			this.dtGCurrency.GroupMode = GroupMode.Collapsed;
			this.dtGCurrency.GroupRowFormatStyle.BackColor = Color.White;
			this.dtGCurrency.HideSelection = HideSelection.Highlight;
			this.dtGCurrency.Location = new Point(8, 90);
			this.dtGCurrency.Name = "dtGCurrency";
			this.dtGCurrency.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dtGCurrency.Size = new Size(760, 380);
			this.dtGCurrency.TabIndex = 6;
			this.dtGCurrency.VisualStyle = VisualStyle.Office2007;
			this.dtGCurrency.RowDoubleClick += new RowActionEventHandler(this.dtGCurrency_RowDoubleClick);
			this.dtGCurrency.FormattingRow += new RowLoadEventHandler(this.dtGCurrency_FormattingRow);
			this.ctMenuStrip.Items.AddRange(new ToolStripItem[]
			{
				this.ctCopy,
				this.ctSelectAllRows
			});
			this.ctMenuStrip.Name = "ctMenuStrip";
			this.ctMenuStrip.Size = new Size(172, 48);
			this.ctCopy.Name = "ctCopy";
			this.ctCopy.Size = new Size(171, 22);
			this.ctCopy.Text = "Copy to Clipboard";
			this.ctCopy.Click += new EventHandler(this.ctCopy_Click);
			this.ctSelectAllRows.Name = "ctSelectAllRows";
			this.ctSelectAllRows.Size = new Size(171, 22);
			this.ctSelectAllRows.Text = "Select All Rows";
			this.ctSelectAllRows.Click += new EventHandler(this.ctSelectAllRows_Click);
			this.label5.BackColor = Color.Transparent;
			this.label5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.label5.ForeColor = SystemColors.WindowText;
			this.label5.Location = new Point(262, 8);
			this.label5.Name = "label5";
			this.label5.Size = new Size(242, 23);
			this.label5.TabIndex = 2;
			this.label5.Text = "Status";
			this.label5.TextAlign = ContentAlignment.BottomLeft;
			this.cbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbStatus.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.cbStatus.ForeColor = Color.Brown;
			this.cbStatus.FormattingEnabled = true;
			this.cbStatus.Location = new Point(262, 32);
			this.cbStatus.Name = "cbStatus";
			this.cbStatus.Size = new Size(242, 24);
			this.cbStatus.TabIndex = 3;
			this.btAdd.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.btAdd.BackColor = Color.Lavender;
			this.btAdd.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.btAdd.Image = Properties.Resources.addsmall;
			this.btAdd.Location = new Point(8, 472);
			this.btAdd.Name = "btAdd";
			this.btAdd.Size = new Size(141, 32);
			this.btAdd.TabIndex = 7;
			this.btAdd.Text = "&Add (เพิ่มเงินตรา)";
			this.btAdd.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btAdd.UseVisualStyleBackColor = false;
			this.btAdd.Click += new EventHandler(this.btAdd_Click);
			this.btDelete.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.btDelete.BackColor = Color.Lavender;
			this.btDelete.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.btDelete.Image = Properties.Resources.Deletesmall;
			this.btDelete.Location = new Point(298, 472);
			this.btDelete.Name = "btDelete";
			this.btDelete.Size = new Size(164, 32);
			this.btDelete.TabIndex = 9;
			this.btDelete.Text = "Cance&l (ยกเลิกเงินตรา)";
			this.btDelete.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btDelete.UseVisualStyleBackColor = false;
			this.btDelete.Click += new EventHandler(this.btDelete_Click);
			this.label4.BackColor = Color.Transparent;
			this.label4.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.label4.ForeColor = SystemColors.WindowText;
			this.label4.Location = new Point(8, 64);
			this.label4.Name = "label4";
			this.label4.Size = new Size(258, 23);
			this.label4.TabIndex = 5;
			this.label4.Text = "Currency De&tail (รายการเงินตรา)";
			this.label4.TextAlign = ContentAlignment.BottomLeft;
			this.tbName.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.tbName.ForeColor = Color.Blue;
			this.tbName.Location = new Point(8, 32);
			this.tbName.MaxLength = 99;
			this.tbName.Name = "tbName";
			this.tbName.Size = new Size(248, 22);
			this.tbName.TabIndex = 1;
			this.label2.BackColor = Color.Transparent;
			this.label2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.label2.ForeColor = SystemColors.WindowText;
			this.label2.Location = new Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new Size(248, 23);
			this.label2.TabIndex = 0;
			this.label2.Text = "Currency &Name (ชื่อเงินตรา)";
			this.label2.TextAlign = ContentAlignment.BottomLeft;
			this.lbNumberItems.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.lbNumberItems.BackColor = Color.Transparent;
			this.lbNumberItems.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.lbNumberItems.ForeColor = SystemColors.WindowText;
			this.lbNumberItems.Location = new Point(680, 64);
			this.lbNumberItems.Name = "lbNumberItems";
			this.lbNumberItems.Size = new Size(88, 23);
			this.lbNumberItems.TabIndex = 4;
			this.lbNumberItems.Text = "0 รายการ";
			this.lbNumberItems.TextAlign = ContentAlignment.BottomRight;
			this.btEdit.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.btEdit.BackColor = Color.Lavender;
			this.btEdit.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.btEdit.Image = Properties.Resources.Editsmall;
			this.btEdit.Location = new Point(150, 472);
			this.btEdit.Name = "btEdit";
			this.btEdit.Size = new Size(147, 32);
			this.btEdit.TabIndex = 8;
			this.btEdit.Text = "&Edit (แก้ไขเงินตรา)";
			this.btEdit.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btEdit.UseVisualStyleBackColor = false;
			this.btEdit.Click += new EventHandler(this.btEdit_Click);
			this.btSearch.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btSearch.BackColor = Color.Ivory;
			this.btSearch.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.btSearch.Image = Properties.Resources.searchsmall;
			this.btSearch.Location = new Point(625, 472);
			this.btSearch.Name = "btSearch";
			this.btSearch.Size = new Size(143, 32);
			this.btSearch.TabIndex = 10;
			this.btSearch.Text = "&Search (ค้นหา)";
			this.btSearch.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btSearch.UseVisualStyleBackColor = false;
			this.btSearch.Click += new EventHandler(this.btSearch_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Wheat;
			base.ClientSize = new Size(777, 516);
			base.Controls.Add(this.tbCopy);
			base.Controls.Add(this.dtGCurrency);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.cbStatus);
			base.Controls.Add(this.btAdd);
			base.Controls.Add(this.btDelete);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.tbName);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.lbNumberItems);
			base.Controls.Add(this.btEdit);
			base.Controls.Add(this.btSearch);
			this.Name = "fCurrency";
			base.ShowInTaskbar = false;
			this.Text = "Currency (เงินตรา - อัตราแลกเปลี่ยน)";
			base.WindowState = FormWindowState.Maximized;
			base.Load += new EventHandler(this.fCurrency_Load);
			((ISupportInitialize)this.dtGCurrency).EndInit();
			this.ctMenuStrip.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}

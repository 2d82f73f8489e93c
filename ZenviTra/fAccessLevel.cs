/*
 * Shows one officer's permissions as a grid of checkable keys and saves them back to the
 * AccessLevel table. On load it copies the master permission list from myClass. It marks a key as
 * allowed when the stored AccessValue for that officer equals myClass.CalAccessValue for the same
 * officer and key, then binds the grid. Clear, Check All and the sales preset change only the
 * in-memory Allow column. Nothing reaches the database until Save, which zeroes all of the
 * officer's rows and then updates or inserts one row per key in a single transaction. myClass and
 * lbOfficerNumber must be set before the form loads.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
	public class fAccessLevel : System.Windows.Forms.Form
	{
		/// <summary>
		/// Supplies the connection string, master permission list, CalAccessValue and feature
		/// flags; Load dereferences it, so it must be assigned before the form is shown.
		/// </summary>
		public MyClass myClass;
		private Label label1;
		private Label label2;
		private Button bSave;
		private Label label5;
		private Button btClose;
		public Label lbOfficerNumber;
		public Label lbOfficerName;
		private Button btClear;
		private Button btCheckAll;
		public Janus.Windows.GridEX.GridEX dtGAccess;
		/// <summary>
		/// Logged-in user's number, written to UONumber and CONumber on save and handed to the
		/// officer picker.
		/// </summary>
		public long lLoginONumber = 0;
		/// <summary>
		/// Working copy edited through the grid; each load replaces it, so unsaved ticks are lost
		/// when another officer's settings are loaded.
		/// </summary>
		private System.Data.DataSet AccessLevelDataSet = new System.Data.DataSet();
		private TextBox tbCopy;
		private ContextMenuStrip ctMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem ctCopy;
		private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
		private bool m_bCanCopyGridDataToClipboard = false;
		private Button btLoadFromOtherOfficer;
		private Button btSales;
        private System.ComponentModel.IContainer components = null;

		public fAccessLevel()
		{
			InitializeComponent();
		}

		private void fAccessLevel_Load(object sender, System.EventArgs e)
		{
			// The label text must parse as an integer or Load throws; the designer default is "0".
			LoadAccessLevelToDataSet(Convert.ToInt32(lbOfficerNumber.Text));

			// Only the copy menu item is disabled without this permission; Select All Rows stays
			// usable.
			m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");

			if (m_bCanCopyGridDataToClipboard == false)
			{
				ctCopy.Enabled = false;
			}

			this.WindowState = FormWindowState.Maximized;
		}

		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			// Virtual key 27 is Escape, which closes the form; every other key goes to the default
			// handling.
			if ((int)msg.WParam == 27)
			{
				Close();
				return true;
			}
			else
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}
		}

		private void LoadAccessLevelToDataSet(long OfficerNumberIn)
		{
			System.Data.SqlClient.SqlConnection SqlConn = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
			System.Data.SqlClient.SqlCommand Sqlcmd = SqlConn.CreateCommand();
			SqlDataAdapter SqlDa;
			decimal AccessValueIn = 0;
			DataRow[] foundRows = null;
			string AccessKeyIn = "";
			DataSet ReadSqlDataSet = new DataSet();

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			// Copying keeps the Allow edits and payroll row removals below away from the shared
			// master set in myClass.
			AccessLevelDataSet = myClass.AccessLevelDataSet.Copy();

			// Everything starts unchecked so that keys with no matching stored value stay
			// unchecked.
			for (int i = 0; i < AccessLevelDataSet.Tables["AccessLevel"].Rows.Count; i++)
			{
				AccessLevelDataSet.Tables["AccessLevel"].Rows[i]["Allow"] = false;
			}

			SqlConn.Open();
			// Only rows whose Status is NULL are read.
			Sqlcmd.CommandText = @"SELECT AccessKey
									 ,AccessValue
							  FROM AccessLevel  
							  WHERE Status IS NULL
							  AND OfficerNumber = " + OfficerNumberIn.ToString();

			SqlDa = new System.Data.SqlClient.SqlDataAdapter();
			SqlDa.SelectCommand = Sqlcmd;
			ReadSqlDataSet.Clear();
			SqlDa.Fill(ReadSqlDataSet, "ReadAccessLevel");
			SqlDa.Dispose();
			SqlConn.Close();

			for (int i = 0; i < AccessLevelDataSet.Tables["AccessLevel"].Rows.Count; i++)
			{
				AccessKeyIn = Convert.ToString(AccessLevelDataSet.Tables["AccessLevel"].Rows[i]["Key"]).TrimEnd();
				foundRows = ReadSqlDataSet.Tables["ReadAccessLevel"].Select("AccessKey = '" + AccessKeyIn + "'");
				if (foundRows.Length > 0)
				{
					// A key with no stored row counts as value 0; if several rows match, only the
					// first is used.
					AccessValueIn = Convert.ToDecimal(foundRows[0]["AccessValue"]);
				}
				else
				{
					AccessValueIn = 0;
				}

				// A stored value of 0, or any value different from the one CalAccessValue derives
				// for this officer and key, leaves the key unchecked.
				if (myClass.CalAccessValue(OfficerNumberIn, AccessKeyIn) == AccessValueIn)
				{
					AccessLevelDataSet.Tables["AccessLevel"].Rows[i]["Allow"] = true;
				}
			}

			// Payroll keys leave the grid entirely; Save then never writes them, so any existing
			// rows keep the 0 set by its blanket update.
			if (myClass.bCanUsePayrollSystem == false)
			{
				this.DeleteRowInAccessLevelDataSet("WorkCalendar");
				this.DeleteRowInAccessLevelDataSet("ViewOtherWorkCalendar");
				this.DeleteRowInAccessLevelDataSet("ManageWorkCalendar");
				this.DeleteRowInAccessLevelDataSet("WorkSummary");
			}

			// RetrieveStructure rebuilds the grid columns from the table, so formatting, edit
			// locks and hiding must run after it.
			dtGAccess.SetDataBinding(AccessLevelDataSet, "AccessLevel");
			dtGAccess.RetrieveStructure();
			dtGAccess.AutoSizeColumns();

            ChangeGridFormatProduct();
			SetEditColumn();
            HideGridColumn();

            dtGAccess.RootTable.Groups.Add(new Janus.Windows.GridEX.GridEXGroup(dtGAccess.RootTable.Columns["GroupName"]));
            dtGAccess.RootTable.Groups[0].Expand();

			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

        private void ChangeGridFormatProduct()
        {
            // Integer columns get thousands separators with no decimals, decimals get the default
            // number format, both right-aligned; dates show as day, full month name and year,
            // centered.
            foreach (System.Data.DataColumn col in AccessLevelDataSet.Tables["AccessLevel"].Columns)
            {
                System.Type t = col.DataType;
                if (t == System.Type.GetType("System.Int16") || t == System.Type.GetType("System.Int32") ||
                     t == System.Type.GetType("System.Int64"))
                {
                    dtGAccess.RootTable.Columns[col.ColumnName].FormatString = "N0";
                    dtGAccess.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (t == System.Type.GetType("System.Decimal"))
                {
                    dtGAccess.RootTable.Columns[col.ColumnName].FormatString = "N";
                    dtGAccess.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (t == System.Type.GetType("System.DateTime"))
                {
                    dtGAccess.RootTable.Columns[col.ColumnName].FormatString = "dd MMMM yyyy";
                    dtGAccess.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

		private void btClear_Click(object sender, System.EventArgs e)
		{
			btClearClick();
		}

		/// <summary>
		/// Shared by the Clear button and the sales preset; it changes only the Allow column in
		/// memory.
		/// </summary>
		private void btClearClick()
		{
			for (int i = 0; i < AccessLevelDataSet.Tables["AccessLevel"].Rows.Count; i++)
			{
				AccessLevelDataSet.Tables["AccessLevel"].Rows[i]["Allow"] = false;
			}
		}

		private void btCheckAll_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < AccessLevelDataSet.Tables["AccessLevel"].Rows.Count; i++)
			{
				AccessLevelDataSet.Tables["AccessLevel"].Rows[i]["Allow"] = true;
			}
		}

		private void bSave_Click(object sender, System.EventArgs e)
		{
			decimal AccessValueIn = 0;
			bool bAllow = false;
			bool bExist = false;
			string AccessKeyIn = "";

			// The dialog defaults to No, so pressing Enter cancels the save.
			if (MessageBox.Show("คุณต้องการ บันทึก รายการใช่หรือไม่?", 
					"Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				System.Data.SqlClient.SqlConnection SqlConn = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
				System.Data.SqlClient.SqlCommand Sqlcmd = SqlConn.CreateCommand();
				SqlTransaction SqlTran = null;
				SqlDataReader SqlDr;

				bool complete = true;
				string ErrorMessage = "";

				// The complete flag gates each stage; the first check always passes and is set
				// false on the first exception.
				if (complete == true)
				{
					try
					{
						SqlConn.Open();
					}
					catch (System.Exception ex)
					{
						complete = false;
						ErrorMessage = ex.Message;
					}
				}

				if (complete == true)
				{
					try
					{
						// Every statement runs in one transaction, so a failure on any key leaves
						// the officer's stored rows unchanged.
						SqlTran = SqlConn.BeginTransaction();
						Sqlcmd.Transaction = SqlTran;

						// Parameters are added once; only the key and value parameters change per
						// row while the command text is swapped.
						Sqlcmd.Parameters.AddWithValue("@UONumber", this.lLoginONumber);
						Sqlcmd.Parameters.AddWithValue("@OfficerNumber", Convert.ToInt32(this.lbOfficerNumber.Text));
						SqlParameter AccessKeyParam = Sqlcmd.Parameters.AddWithValue("@AccessKey", "");
						SqlParameter AccessValueParam = Sqlcmd.Parameters.AddWithValue("@AccessValue", 0m);

						// Zeroing every row first means any key not written in the loop below,
						// such as a removed payroll key, ends up denied.
						Sqlcmd.CommandText = @"UPDATE AccessLevel 
												SET AccessValue = 0
													,UONumber = @UONumber
													,UTime = GetDate()
											   WHERE OfficerNumber = @OfficerNumber";
						Sqlcmd.ExecuteNonQuery();

						for (int i = 0; i < AccessLevelDataSet.Tables["AccessLevel"].Rows.Count; i++)
						{
							// A DBNull Allow value would throw here; the catch marks the save as
							// failed.
							if (Convert.ToBoolean(AccessLevelDataSet.Tables["AccessLevel"].Rows[i]["Allow"]) == true)
							{
								bAllow = true;
							}
							else
							{
								bAllow = false;
							}

							AccessKeyIn = Convert.ToString(AccessLevelDataSet.Tables["AccessLevel"].Rows[i]["Key"]).TrimEnd();
							AccessValueIn = 0;
							bExist = false;

							if (bAllow == true)
							{
								// The value is computed for the officer shown in lbOfficerNumber,
								// even when the ticks were loaded from another officer, so loading
								// and saving copies permissions across officers.
								AccessValueIn = myClass.CalAccessValue(Convert.ToInt32(lbOfficerNumber.Text), AccessKeyIn);
							}

							AccessKeyParam.Value = AccessKeyIn;
							// Rounded to two decimals, away from zero on a tie: 10.005 becomes
							// 10.01.
							AccessValueParam.Value = Decimal.Round(AccessValueIn, 2, MidpointRounding.AwayFromZero);

							Sqlcmd.CommandText = @"SELECT AccessValue
												FROM AccessLevel
												WHERE OfficerNumber = @OfficerNumber
												AND AccessKey = @AccessKey";

							// The reader must be closed before the same connection runs the next
							// command; its only job is to pick UPDATE or INSERT.
							SqlDr = Sqlcmd.ExecuteReader();
							if (SqlDr.HasRows == true)
							{
								bExist = true;
							}
							else
							{
								bExist = false;
							}
							SqlDr.Close();

							if(bExist == true)
							{
								Sqlcmd.CommandText = @"UPDATE AccessLevel 
												SET AccessValue = @AccessValue
													,UONumber = @UONumber
													,UTime = GetDate() 
											   WHERE OfficerNumber = @OfficerNumber
											   AND AccessKey = @AccessKey";
								Sqlcmd.ExecuteNonQuery();
							}
							else
							{
								// New rows get a NULL Status so the load query picks them up; the
								// logged-in user is recorded as both creator and updater.
								Sqlcmd.CommandText = @"INSERT INTO AccessLevel(
													        OfficerNumber,
													        AccessKey,
													        AccessValue,
													        Status,
													        CONumber,
													        UONumber,
													        CTime,
													        UTime
													        ) 
													        Values(
													        @OfficerNumber,
													        @AccessKey,
													        @AccessValue,
													        NULL,
													        @UONumber,
													        @UONumber,
													        GetDate(),
													        GetDate())";
								Sqlcmd.ExecuteNonQuery();
							}
						}
					}
					catch (System.Exception ex)
					{
						complete = false;
						ErrorMessage = ex.Message;
					}
				}

				// On failure the transaction is disposed uncommitted, which rolls it back.
				if (complete == true)
				{
					SqlTran.Commit();
					SqlTran = null;
				}
				else
				{
					if (SqlTran != null)
					{
						SqlTran.Dispose();
						SqlTran = null;
					}
				}

				SqlConn.Close();

				if (complete == true)
				{
					MessageBox.Show("บันทึก รายการเสร็จเรียบร้อยแล้ว.", "Program message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					MessageBox.Show(ErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				// The form closes after either message, so a failed save also discards the grid
				// edits.
				this.Close();
			}
		}

		/// <summary>
		/// Only the column whose caption is Allow stays editable; the match is on the caption, not
		/// the data member.
		/// </summary>
		private void SetEditColumn()
		{
			string ColNameIn = "";
            for (int i = 0; i < dtGAccess.RootTable.Columns.Count; i++)
			{
				ColNameIn = dtGAccess.RootTable.Columns[i].Caption;
				if (ColNameIn != "Allow")
				{
					dtGAccess.RootTable.Columns[i].EditType = Janus.Windows.GridEX.EditType.NoEdit;
				}
			}
		}

		private void HideGridColumn()
		{
			// Key and GroupName remain in the bound table for lookups and grouping but are not
			// shown.
			dtGAccess.RootTable.Columns["Key"].Visible = false;
			dtGAccess.RootTable.Columns["GroupName"].Visible = false;
		}

		private void ctCopy_Click(object sender, System.EventArgs e)
		{
			// The grid text goes through the hidden tbCopy box, and only when the grid has focus.
			if(dtGAccess.Focused)
			{
				tbCopy.Text = dtGAccess.GetClipString();
				tbCopy.SelectAll();
				tbCopy.Copy();
			}
		}

		private void ctSelectAllRows_Click(object sender, System.EventArgs e)
		{
			if(dtGAccess.Focused)
			{
				dtGAccess.SelectedItems.Clear();

				// Selects each row index in turn after clearing the current selection.
				for(int i = 0; i < dtGAccess.RowCount; i++)
				{
					dtGAccess.SelectedItems.Add(i);
				}
			}
		}

		private void btLoadFromOtherOfficer_Click(object sender, System.EventArgs e)
		{
			fOfficer fOfficerForm = new fOfficer();
			long OfficerNumberIn = 0;

			// Mode 1 tells the picker it was opened from this screen; the choice is read back
			// through sOfficerNumber.
			fOfficerForm.iMode = 1;	// From AccessLevel
			fOfficerForm.WindowState = System.Windows.Forms.FormWindowState.Normal;
			fOfficerForm.lLoginONumber = this.lLoginONumber;
			fOfficerForm.myClass = myClass;

			if (fOfficerForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				OfficerNumberIn = Convert.ToInt32(fOfficerForm.sOfficerNumber);
				// Only the grid is reloaded; the header labels and the save target remain the
				// original officer.
				LoadAccessLevelToDataSet(OfficerNumberIn);
			}
		}

		private void btClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void btSales_Click(object sender, System.EventArgs e)
		{
			btSalesClick();
		}

		private void btSalesClick()
		{
			// Clearing first leaves exactly the listed keys checked; listed keys missing from the
			// table are skipped silently.
			btClearClick();

			AllowAccessKey("GroupSell");
			AllowAccessKey("Sell");
			AllowAccessKey("SellSelectCustomer");
			AllowAccessKey("SellInputCustomerBarcodeByKeyboard");
			AllowAccessKey("SellChangeUnit");
			AllowAccessKey("SellUseEditButton");
			AllowAccessKey("SellUseDeleteButton");
			AllowAccessKey("SellByTableFood");
			AllowAccessKey("SellDetail");
			AllowAccessKey("SellViewShowDocumentNumber");
			AllowAccessKey("ReceiveMoneyFromSell");
			AllowAccessKey("WorkingTimeOpen");
			AllowAccessKey("WorkingTimeClose");
		}

		private void AllowAccessKey(string AccessKeyIn)
		{
			DataRow[] foundRows = null;

			// Only the first row with the given key is marked.
			foundRows = AccessLevelDataSet.Tables["AccessLevel"].Select("Key = '" + AccessKeyIn + @"'");
			if(foundRows.Length > 0)
			{
				foundRows[0]["Allow"] = true;
			}
		}

		private void DeleteRowInAccessLevelDataSet(string AccessKeyIn)
		{
			DataRow[] foundRows = null;

			foundRows = AccessLevelDataSet.Tables["AccessLevel"].Select("Key = '" + AccessKeyIn + @"'");
			if(foundRows.Length > 0)
			{
				// AcceptChanges removes the deleted row for good, so the Rows.Count loops never
				// reach a row in Deleted state, whose fields cannot be read.
				foundRows[0].Delete();
				AccessLevelDataSet.Tables["AccessLevel"].AcceptChanges();
			}
		}

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components, such as the context menu, only on an explicit dispose.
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
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbOfficerNumber = new System.Windows.Forms.Label();
            this.lbOfficerName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btClear = new System.Windows.Forms.Button();
            this.btCheckAll = new System.Windows.Forms.Button();
            this.dtGAccess = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.btClose = new System.Windows.Forms.Button();
            this.bSave = new System.Windows.Forms.Button();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.btLoadFromOtherOfficer = new System.Windows.Forms.Button();
            this.btSales = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGAccess)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(12, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(193, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "Officer Name (ชื่อพนักงาน)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(193, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "Officer Number (รหัสพนักงาน)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbOfficerNumber
            // 
            this.lbOfficerNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbOfficerNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbOfficerNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbOfficerNumber.ForeColor = System.Drawing.Color.Green;
            this.lbOfficerNumber.Location = new System.Drawing.Point(211, 9);
            this.lbOfficerNumber.Name = "lbOfficerNumber";
            this.lbOfficerNumber.Size = new System.Drawing.Size(122, 23);
            this.lbOfficerNumber.TabIndex = 1;
            this.lbOfficerNumber.Text = "0";
            this.lbOfficerNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbOfficerName
            // 
            this.lbOfficerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbOfficerName.BackColor = System.Drawing.Color.Transparent;
            this.lbOfficerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbOfficerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbOfficerName.ForeColor = System.Drawing.Color.Blue;
            this.lbOfficerName.Location = new System.Drawing.Point(211, 34);
            this.lbOfficerName.Name = "lbOfficerName";
            this.lbOfficerName.Size = new System.Drawing.Size(641, 23);
            this.lbOfficerName.TabIndex = 3;
            this.lbOfficerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(15, 73);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(290, 23);
            this.label5.TabIndex = 4;
            this.label5.Text = "&Access Level (เมนูที่พนักงานสามารถใช้ได้)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btClear
            // 
            this.btClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btClear.BackColor = System.Drawing.Color.White;
            this.btClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btClear.Location = new System.Drawing.Point(111, 504);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(84, 32);
            this.btClear.TabIndex = 7;
            this.btClear.Text = "C&lear";
            this.btClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClear.UseVisualStyleBackColor = false;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // btCheckAll
            // 
            this.btCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCheckAll.BackColor = System.Drawing.Color.Turquoise;
            this.btCheckAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCheckAll.Location = new System.Drawing.Point(196, 504);
            this.btCheckAll.Name = "btCheckAll";
            this.btCheckAll.Size = new System.Drawing.Size(90, 32);
            this.btCheckAll.TabIndex = 8;
            this.btCheckAll.Text = "Check &All";
            this.btCheckAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCheckAll.UseVisualStyleBackColor = false;
            this.btCheckAll.Click += new System.EventHandler(this.btCheckAll_Click);
            // 
            // dtGAccess
            // 
            this.dtGAccess.AllowColumnDrag = false;
            this.dtGAccess.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGAccess.AutomaticSort = false;
            this.dtGAccess.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGAccess.ContextMenuStrip = this.ctMenuStrip;
            this.dtGAccess.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGAccess.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
            this.dtGAccess.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGAccess.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Dotted;
            this.dtGAccess.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGAccess.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGAccess.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGAccess.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGAccess.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGAccess.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGAccess.Location = new System.Drawing.Point(15, 98);
            this.dtGAccess.Name = "dtGAccess";
            this.dtGAccess.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGAccess.Size = new System.Drawing.Size(837, 404);
            this.dtGAccess.TabIndex = 5;
            this.dtGAccess.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctSelectAllRows});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(172, 48);
            // 
            // ctCopy
            // 
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new System.Drawing.Size(171, 22);
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(171, 22);
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.BackColor = System.Drawing.Color.Salmon;
            this.btClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btClose.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btClose.Location = new System.Drawing.Point(744, 504);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(108, 32);
            this.btClose.TabIndex = 11;
            this.btClose.Text = "&Close";
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = false;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // bSave
            // 
            this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bSave.BackColor = System.Drawing.Color.Yellow;
            this.bSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bSave.Image = global::ZenviTra.Properties.Resources.Savesmall;
            this.bSave.Location = new System.Drawing.Point(15, 504);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(95, 32);
            this.bSave.TabIndex = 6;
            this.bSave.Text = "&Save";
            this.bSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bSave.UseVisualStyleBackColor = false;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(814, 9);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 12;
            this.tbCopy.Visible = false;
            // 
            // btLoadFromOtherOfficer
            // 
            this.btLoadFromOtherOfficer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btLoadFromOtherOfficer.BackColor = System.Drawing.Color.Pink;
            this.btLoadFromOtherOfficer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btLoadFromOtherOfficer.Location = new System.Drawing.Point(378, 504);
            this.btLoadFromOtherOfficer.Name = "btLoadFromOtherOfficer";
            this.btLoadFromOtherOfficer.Size = new System.Drawing.Size(334, 32);
            this.btLoadFromOtherOfficer.TabIndex = 10;
            this.btLoadFromOtherOfficer.Text = "&Load From Other Officer (โหลดการตั้งค่าจากพนักงานอื่น)";
            this.btLoadFromOtherOfficer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btLoadFromOtherOfficer.UseVisualStyleBackColor = false;
            this.btLoadFromOtherOfficer.Click += new System.EventHandler(this.btLoadFromOtherOfficer_Click);
            // 
            // btSales
            // 
            this.btSales.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btSales.BackColor = System.Drawing.Color.Violet;
            this.btSales.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSales.Location = new System.Drawing.Point(287, 504);
            this.btSales.Name = "btSales";
            this.btSales.Size = new System.Drawing.Size(90, 32);
            this.btSales.TabIndex = 9;
            this.btSales.Text = "พนักงานขาย";
            this.btSales.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSales.UseVisualStyleBackColor = false;
            this.btSales.Click += new System.EventHandler(this.btSales_Click);
            // 
            // fAccessLevel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleGreen;
            this.ClientSize = new System.Drawing.Size(864, 549);
            this.Controls.Add(this.btSales);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.dtGAccess);
            this.Controls.Add(this.btLoadFromOtherOfficer);
            this.Controls.Add(this.btCheckAll);
            this.Controls.Add(this.btClear);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.lbOfficerName);
            this.Controls.Add(this.lbOfficerNumber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Name = "fAccessLevel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Access Level (ตั้งค่าระดับการใช้งานของพนักงาน)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fAccessLevel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGAccess)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}

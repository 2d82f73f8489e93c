/*
 * Makes sure the BranchClient table holds a row for every client number up to the branch's
 * NumClient value, then lists those rows in a grid together with the names of the creating and
 * updating officers. Load runs its steps in order and carries one error flag, so a failed step
 * skips all later ones, and the message is then shown and the form closed. Callers must set
 * myClass, m_lBranchNumber and lLoginONumber before the form loads. The Edit button opens
 * fBranchClientAddEdit on the current grid row, and that dialog writes the saved POSID back into
 * this form's public BranchClientDataSet and grid.
 */
namespace ZenviTra
{
    // Imported namespaces.
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Data;
    using System.Data.SqlTypes;
    using System.Data.SqlClient;

    public class fBranchClient : System.Windows.Forms.Form
    {
        // Class objects
        public MyClass myClass;
        /// <summary>
        /// Bound to the "BranchClient" table of BranchClientDataSet; it is public because the edit
        /// dialog reads its current row and resizes its columns after a save.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtG01;

        /// <summary>
        /// Written to both CONumber and UONumber of every row inserted here, and passed on to the
        /// edit dialog.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Key of the branch used in every query; it must be set before Load runs.
        /// </summary>
        public long m_lBranchNumber = 0;
        public String m_strBranchName = "";

        // Local DataSet
        public DataSet BranchClientDataSet = new DataSet();

        // Local variable which determines if the user can print out Gridex report or copy data to clipboard
        private Boolean m_bCanCopyGridDataToClipboard = false;

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btEdit;
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Label lbBranchName;
        private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ctCopy;
        private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
        private System.ComponentModel.IContainer components = null;

        public fBranchClient()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void fBranchClient_Load(object sender, System.EventArgs e)
        {
            // declare object to be used
            SqlConnection cnnDB = new SqlConnection(myClass.ConnectionString);
			SqlCommand sqlComd = cnnDB.CreateCommand();
			SqlDataAdapter sqlDataAdap;
			SqlDataReader sqlDataReader = null; 

			//Boolean variable which determines if no error occured
			Boolean bNoError = true;

			//Local variables
			String strErrorMessage = "";
			
			// Starts at 1, so when no Branch row matches, one client row is still ensured: count 0
			// is below 1, and ClientNumber 1 is inserted.
			Int64 iNumClient = 1;
			Int64 iCurrNumClient = 0;

			this.Cursor = Cursors.WaitCursor;
			
			// Open database
			cnnDB.Open();

            // Check to see if the user can copy Gridex data to clip board
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            // The access check only disables the copy menu item; the grid data is still loaded.
            if (!m_bCanCopyGridDataToClipboard)
            {
                ctCopy.Enabled = false;
            }

			// Get NumClient value from Branch table
			if (bNoError)
			{
				try
				{
					sqlComd.CommandText = "SELECT Branch.NumClient " + 
										  "FROM Branch " +
										  "WHERE Branch.BranchNumber = " + m_lBranchNumber.ToString();
						
					sqlDataReader = sqlComd.ExecuteReader(); 

					if (sqlDataReader.Read())
					{
						// NumClient is read as a 32-bit integer and widened into the Int64 local.
						iNumClient = sqlDataReader.GetInt32(0);
					}
					sqlDataReader.Close();

				}
				catch (Exception error)
				{
					bNoError = false;
					strErrorMessage = error.Message;
				}
			}

			// Count the records with the specified BranchNumber
			if (bNoError)
			{
				try
				{
					sqlComd.CommandText = "SELECT COUNT(*) " + 
										  "FROM BranchClient " +
										  "WHERE BranchClient.BranchNumber = " + m_lBranchNumber.ToString();
						
					sqlDataReader = sqlComd.ExecuteReader(); 

					if (sqlDataReader.Read())
					{
						// COUNT(*) returns an int, read here and widened into the Int64 local.
						iCurrNumClient = sqlDataReader.GetInt32(0);
					}
					sqlDataReader.Close();

				}
				catch (Exception error)
				{
					bNoError = false;
					strErrorMessage = error.Message;
				}
			}

			// Add BranchClient as iNumClient
			if (bNoError)
			{
				// Rows are only added, never removed, so a count at or above NumClient leaves the
				// table alone. Example: NumClient 5 and count 3 insert ClientNumber 4 and 5. New
				// numbers continue from the row count, not from the highest ClientNumber already
				// stored.
				if (iCurrNumClient < iNumClient)
				{
					try
					{
						for (Int64 i = iCurrNumClient + 1; i <= iNumClient; i++)
						{
							// Each new row gets an empty POSID, the login officer as both creator
							// and updater, and the server's current time for both timestamps.
							sqlComd.CommandText = "INSERT INTO BranchClient(BranchNumber,ClientNumber,POSID,CONumber,UONumber,CTime,UTime) " +
												  "VALUES(" + m_lBranchNumber.ToString() + 
												  "," + i.ToString() + 
												  ",N''" +
												  "," + lLoginONumber.ToString() +
												  "," + lLoginONumber.ToString() + 
												  ",GetDate(),GetDate())";
							// These inserts run without a transaction, so if one fails the rows
							// inserted before it stay and the remaining ones are skipped.
							sqlComd.ExecuteNonQuery();
						}
					}
					catch (Exception error)
					{
						bNoError = false;
						strErrorMessage = error.Message;
					}
				}
			}

			// The LEFT OUTER JOINs keep rows whose officer number has no match, which then show a
			// null name. The aliases become the column names used by ChangeColumnCaption.
			if (bNoError)
			{
				// Construct SQL command for retrieving data
				sqlComd.CommandText = "SELECT BranchClient.ClientNumber,RTRIM(BranchClient.POSID) AS 'POSID'," + 
				                      "RTRIM(COff.Name) AS 'COName',BranchClient.CTime,RTRIM(UOff.Name) AS 'UOName',BranchClient.UTime " +
										"FROM BranchClient " +
										"LEFT OUTER JOIN Officer COff ON BranchClient.CONumber = COff.OfficerNumber " +
										"LEFT OUTER JOIN Officer UOff ON BranchClient.UONumber = UOff.OfficerNumber " +
										"WHERE BranchClient.BranchNumber = " + m_lBranchNumber.ToString() +
										" ORDER BY BranchClient.ClientNumber ASC";
						
				try
				{
					sqlDataAdap = new SqlDataAdapter();
					sqlDataAdap.SelectCommand = sqlComd;
					// Clearing first keeps a second Fill from adding the same rows twice.
					BranchClientDataSet.Clear();
					sqlDataAdap.Fill(BranchClientDataSet,"BranchClient");
					sqlDataAdap.Dispose();

					// Set DataSource property
					dtG01.SetDataBinding(BranchClientDataSet,"BranchClient");

					// Set data format and interval of each column
					dtG01.RetrieveStructure();

					// Change column format
					ChangeGridFormat();

					// Set column color
					SetColumnColor();
			
					// Hide some columns
					HideGridColumn();
					                                       
					// Change the caption
					ChangeColumnCaption();

					// Resize the width to fit the length of the data.
					dtG01.AutoSizeColumns();

					// Show number of items
					lbNumberItems.Text = BranchClientDataSet.Tables["BranchClient"].Rows.Count.ToString() + " รายการ";

				}
				catch (Exception error)
				{
					bNoError = false;
					strErrorMessage = error.Message;
				}
			}


			// Close database
			cnnDB.Close();

			this.Cursor = Cursors.Default;

            

			// Show the form in the maximized size for displaying Gridex properly.
            WindowState = FormWindowState.Maximized;

			// On any failure the message is shown, and the form closes instead of staying open
			// with partial data.
			if (!bNoError)
			{
				MessageBox.Show(strErrorMessage,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
				Close();
			}

		}

        /// <summary>
        /// WParam 27 is the Escape key code. Returning true marks the key as handled, so Esc closes
        /// the form without further processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Process when user presses Esc.
            if (msg.WParam.ToInt32() == 27)
            {
                Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Must run after RetrieveStructure, because the grid columns it looks up by name are
        /// created there. Integer columns get thousands separators with no decimals, decimals use
        /// the format from myClass, and DateTime columns show the full date and time. Columns of
        /// any other type, such as the strings, keep the grid defaults.
        /// </summary>
        private void ChangeGridFormat()
        {
			Type dataType;
			
			// Format the interval in numeric column to be fixed.
			// ถ้า column type ไม่เท่ากับ Type ต่อไปนี้ จะต้องเพิ่มเงื่อนไขให้ตรง
			// ใน Type นี้

			foreach (DataColumn dc in BranchClientDataSet.Tables["BranchClient"].Columns)
			{
				dataType = dc.DataType;

                if (dataType == System.Type.GetType("System.Int16") || 
                    dataType == System.Type.GetType("System.Int32") || 
                    dataType == System.Type.GetType("System.Int64"))
                {
                    dtG01.RootTable.Columns[dc.ColumnName].FormatString = "N0";

                    // Align right
                    dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (dataType == System.Type.GetType("System.Decimal"))
                {
                    dtG01.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (dataType == System.Type.GetType("System.DateTime"))
                {
                    dtG01.RootTable.Columns[dc.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    // Align center
                    dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                } 
            }
		}

        /// <summary>
        /// Called during Load, but the body is empty, so column colours stay at the grid defaults.
        /// </summary>
        private void SetColumnColor()
        {

		}

        /// <summary>
        /// Called during Load, but the body is empty, so every column returned by the query is
        /// shown.
        /// </summary>
        private void HideGridColumn()
        {

        }

        /// <summary>
        /// The keys must match the column aliases in the Load query.
        /// </summary>
        private void ChangeColumnCaption()
		{
			dtG01.RootTable.Columns["ClientNumber"].Caption = "Client ID";
			dtG01.RootTable.Columns["POSID"].Caption = "POS ID";
			dtG01.RootTable.Columns["COName"].Caption = "Create Officer";
			dtG01.RootTable.Columns["CTime"].Caption = "Create Time";
			dtG01.RootTable.Columns["UOName"].Caption = "Update Officer";
			dtG01.RootTable.Columns["UTime"].Caption = "Update Time";
		}

        /// <summary>
        /// Loads the current grid row into the dialog and sets mode 1, the only mode the dialog
        /// acts on. It passes this form as fParent so the dialog can update the row on a save.
        /// ShowDialog blocks until the dialog closes.
        /// </summary>
        private void btEdit_Click(object sender, System.EventArgs e)
		{
            // Declare an object of fBranchClientAddEdit form
			fBranchClientAddEdit fBranchClientAddEdit = new fBranchClientAddEdit();

			// Adding information when invoke dialog box
			fBranchClientAddEdit.myClass = myClass;
			fBranchClientAddEdit.lLoginONumber = lLoginONumber;
			fBranchClientAddEdit.m_lBranchNumber = m_lBranchNumber;
			// Passing the value through Int32 leaves plain digits in the label; the dialog later
			// concatenates that text into its UPDATE condition.
			fBranchClientAddEdit.lbClientNumber.Text = Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["ClientNumber"].Value).ToString();
			fBranchClientAddEdit.tbPOSID.Text = Convert.ToString(dtG01.GetRow(dtG01.Row).Cells["POSID"].Value).TrimEnd();
			fBranchClientAddEdit.iMode = 1;
			fBranchClientAddEdit.fParent = this;

			// Show dialog
            fBranchClientAddEdit.ShowDialog();

		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        
        /// <summary>
        /// The grid is read-only (AllowEdit False), so POSID is changed only through the edit
        /// dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.label4 = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.btEdit = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.lbBranchName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtG01
            // 
            this.dtG01.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtG01.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtG01.AutoEdit = true;
            this.dtG01.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataCellsWithHeaders;
            this.dtG01.ContextMenuStrip = this.ctMenuStrip;
            this.dtG01.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtG01.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtG01.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxVisible = false;
            this.dtG01.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtG01.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtG01.Location = new System.Drawing.Point(8, 34);
            this.dtG01.Name = "dtG01";
            this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtG01.Size = new System.Drawing.Size(757, 376);
            this.dtG01.TabIndex = 3;
            this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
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
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(171, 22);
            this.ctSelectAllRows.Text = "Select All Rows";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(8, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(293, 23);
            this.label4.TabIndex = 2;
            this.label4.Text = "Branch Client De&tail (รายการ ข้อมูลเครื่องในสาขา)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(680, 8);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(88, 23);
            this.lbNumberItems.TabIndex = 1;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // btEdit
            // 
            this.btEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEdit.BackColor = System.Drawing.Color.SkyBlue;
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btEdit.Location = new System.Drawing.Point(8, 411);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(124, 32);
            this.btEdit.TabIndex = 4;
            this.btEdit.Text = "&Edit (แก้ไข)";
            this.btEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.BackColor = System.Drawing.Color.Salmon;
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btClose.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btClose.Location = new System.Drawing.Point(663, 445);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(102, 32);
            this.btClose.TabIndex = 5;
            this.btClose.Text = "&Close";
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = false;
            // 
            // lbBranchName
            // 
            this.lbBranchName.BackColor = System.Drawing.Color.Transparent;
            this.lbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBranchName.ForeColor = System.Drawing.Color.Blue;
            this.lbBranchName.Location = new System.Drawing.Point(307, 8);
            this.lbBranchName.Name = "lbBranchName";
            this.lbBranchName.Size = new System.Drawing.Size(367, 23);
            this.lbBranchName.TabIndex = 0;
            this.lbBranchName.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // fBranchClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.OldLace;
            this.ClientSize = new System.Drawing.Size(777, 483);
            this.Controls.Add(this.lbBranchName);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.dtG01);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.lbNumberItems);
            this.Name = "fBranchClient";
            this.ShowInTaskbar = false;
            this.Text = "Branch Client (ข้อมูลเครื่องในแต่ละสาขา)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fBranchClient_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

/*
 * Lists the expiry-date and lot stock rows for the product selected in a parent stock-adjustment
 * form, and lets the user pick one row to adjust out. On load it queries StockExpire by branch and
 * product, binds the result to the grid, and formats the columns. If no rows come back, it warns
 * the user and closes. Picking a row (OK button, Enter in the grid, or a double-click) rejects an
 * Expire+LotNumber pair already in ExpireShowDataSet, then opens fStockAdjustmentAddNumExpire with
 * this form's shared objects and the row's values. Before showing the form, the caller must set
 * myClass, fPStockAdjustment, the three data sets and m_dMaxExpire.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using Janus.Windows.GridEX;
using ZenviTra;

namespace ZenviTra
{
	public class fStockAdjustmentAddExpireOut : System.Windows.Forms.Form
	{
		public MyClass myClass;
		/// <summary>
		/// The current row of the parent's dtGProduct grid supplies PN for the stock query and Item
		/// for the completion check after each addition.
		/// </summary>
		public fStockAdjustment fPStockAdjustment = null;//เอาไว้ใส่ค่าของ หน้าปรับยอด Stock

		public long lLoginONumber = 0;

		public DataSet StockAdjustDDataSet;
		public DataSet ExpireDataSet;
		public DataSet ExpireShowDataSet;

		/// <summary>
		/// The target quantity. It is passed to the child dialog and compared with the parent's
		/// running expire total to decide when this form closes.
		/// </summary>
		public decimal m_dMaxExpire = 0;

		/// <summary>
		/// Created once and cleared before each fill, so a reload replaces the "StockExpire" rows
		/// instead of appending to them.
		/// </summary>
		public DataSet StockExpireDataSet = new DataSet();

		private System.Windows.Forms.Label lbExpireDate;
        public System.Windows.Forms.Label lbNumberItems;
        public GridEX dtGExpire;
        private System.Windows.Forms.Button btOK;
        public System.Windows.Forms.Label lbProductName;
        private System.Windows.Forms.Button btCancel;
        private System.ComponentModel.IContainer components = null;

		public fStockAdjustmentAddExpireOut()
		{
			// Required for Windows Form Designer support
			InitializeComponent();

		}

		private void fStockAdjustmentAddExpireOut_Load(object sender, System.EventArgs e)
		{
			//Load Data
			LoadStockExpire();
			// Calling Close inside Load ends the form before it is shown when the product has no
			// expiry rows in this branch.
			if (!(dtGExpire.RowCount > 0))
			{
				MessageBox.Show("สินค้า " + lbProductName.Text + "\nไม่มีข้อมูลวันหมดอายุ ในคลังสินค้า !",
					"Error message",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);

				Close();
			}

		}

		/// <summary>
		/// Escape closes the form from any control. Enter runs the OK path only while the grid has
		/// focus; otherwise it falls through to normal key handling, such as the focused button.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (msg.WParam.ToInt32() == (int)Keys.Escape)
			{
				//ออกจากหน้านี้
				Close();
				return true;
			}
			else if (msg.WParam.ToInt32() == (int)Keys.Enter)
			{
				if (dtGExpire.Focused == true)
				{
					//OK
					btOKClick();
					return true;
				}
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}


		private void LoadStockExpire()
		{
			//ดึงข้อมูล Stock แสดงตาม ExpireDate บนลงล่าง ส่ง ms-sql
			SqlConnection StockSqlConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand StockSqlSelectCommand = StockSqlConnection.CreateCommand();

            // Returns the expiry date, the trimmed lot and the quantity, ordered by Expire and
            // then by LotNumber. The earliest-expiring lots appear at the top.
            StockSqlSelectCommand.CommandText = "SELECT StockExpire.Expire," +
                "RTRIM(StockExpire.LotNumber) AS 'LotNumber'," +
			    "StockExpire.Number FROM StockExpire ";
            
            StockSqlSelectCommand.CommandText += " WHERE StockExpire.BranchNumber = @BranchNumber" +
                " AND StockExpire.PN = @PN" +
                " ORDER BY Expire ASC , LotNumber ASC";
            StockSqlSelectCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
            // PN is converted through Convert.ToInt32, so the value must fit the Int32 range
            // before it is widened to long.
            StockSqlSelectCommand.Parameters.AddWithValue("@PN", (long)System.Convert.ToInt32(fPStockAdjustment.dtGProduct.GetRow(fPStockAdjustment.dtGProduct.Row).Cells["PN"].Value));

			SqlDataAdapter StockSqlDataAdapter = new SqlDataAdapter();
			StockSqlDataAdapter.SelectCommand = StockSqlSelectCommand;

			StockExpireDataSet.Clear();
			StockSqlDataAdapter.Fill(StockExpireDataSet, "StockExpire");
			StockSqlDataAdapter.Dispose();
			
			// RetrieveStructure rebuilds the grid columns from the filled table. The formatting
			// and caption steps after it look up those columns by name, so they must run after
			// this call.
			dtGExpire.SetDataBinding(StockExpireDataSet, "StockExpire");
			dtGExpire.RetrieveStructure();

			ChangeGridFormatExpire();
			SetColumnColorExpire();
			HideGridColumnExpire();
			ChangeColumnCaptionExpire();
			dtGExpire.AutoSizeColumns();

			//แสดง Number Items
			lbNumberItems.Text = StockExpireDataSet.Tables["StockExpire"].Rows.Count.ToString() + " รายการ";
		}

		private void ChangeGridFormatExpire()
		{
			Type ColumnFormatStringType;
			foreach (System.Data.DataColumn objCol in StockExpireDataSet.Tables["StockExpire"].Columns) 
			{  
				ColumnFormatStringType = objCol.DataType;
                // Integer columns show as N0 and are right-aligned. Decimal columns use myClass's
                // format, and DateTime columns use dd / MM / yyyy, centred. String columns such as
                // LotNumber keep the grid defaults.
                if ((ColumnFormatStringType == System.Type.GetType("System.Int16"))
                    || (ColumnFormatStringType == System.Type.GetType("System.Int32"))
                    || (ColumnFormatStringType == System.Type.GetType("System.Int64"))
                    )
				{
					//Number
					dtGExpire.RootTable.Columns[objCol.ColumnName].FormatString = "N0";
                    dtGExpire.RootTable.Columns[objCol.ColumnName].TextAlignment = TextAlignment.Far;
				}
				else if (ColumnFormatStringType == System.Type.GetType("System.Decimal"))
				{
					//Double
                    dtGExpire.RootTable.Columns[objCol.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGExpire.RootTable.Columns[objCol.ColumnName].TextAlignment = TextAlignment.Far;
				}
				else if (ColumnFormatStringType == System.Type.GetType("System.DateTime"))
				{
					//DateTime
                    dtGExpire.RootTable.Columns[objCol.ColumnName].FormatString = "dd / MM / yyyy";
                    dtGExpire.RootTable.Columns[objCol.ColumnName].TextAlignment = TextAlignment.Center;
				}
			}//end foreach
		}

		private void SetColumnColorExpire()
		{
		}

		private void HideGridColumnExpire()
		{
		}

		private void ChangeColumnCaptionExpire()
		{
            
            // These keys must match the column names and aliases in the SELECT. Renaming one there
            // makes these lookups fail.
            dtGExpire.RootTable.Columns["Expire"].Caption = "Expire Date";
            dtGExpire.RootTable.Columns["LotNumber"].Caption = "Lot Number"; 
			dtGExpire.RootTable.Columns["Number"].Caption = "จำนวน";

		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			//ตกลง
			btOKClick();
		}

		private void btOKClick()
		{
			
			// The grid allows multiple selection, so this requires exactly one selected item. Zero
			// or several selected items show the message and return focus to the grid.
			if (dtGExpire.SelectedItems.Count == 1)
			{
				bool OKClick = true;

				string OKMsg = "";

                // These Now values are placeholders only; every branch that reads them first
                // overwrites them.
                DateTime dtSelectingRowExpire = System.DateTime.Now;
                DateTime dtBeingCheckingRowExpire = System.DateTime.Now;

                string sSelectingRowLotNumber = "";
                string sBeingCheckingRowLotNumber = "";

				//เช็ค Expire+LotNumber ไม่สามารถซ้ำกันได้

				//เพิ่ม
				fStockAdjustmentAddNumExpire FStockAdjustmentAddNumExpire = new fStockAdjustmentAddNumExpire();//Then Open fStockAdjustmentAddNumExpire

                // The date and lot come from the grid's current row. The lot is right-trimmed so
                // it compares equal to the trimmed lots in ExpireShowDataSet.
                dtSelectingRowExpire = System.Convert.ToDateTime(dtGExpire.GetRow(dtGExpire.Row).Cells["Expire"].Value);
                sSelectingRowLotNumber = System.Convert.ToString(dtGExpire.GetRow(dtGExpire.Row).Cells["LotNumber"].Value).TrimEnd();//ตัวที่เลือก

				//เช็ค ใน Expire ว่าซ้ำกันหรือไม่
				if (OKClick == true)
				{
					// The loop stops at the first match. A match needs the same Expire DateTime
					// and the same trimmed lot; for example, an existing row with lot "A1 " blocks
					// selecting "A1" on the same date.
					for (int i = 0; ((i < ExpireShowDataSet.Tables["Expire"].Rows.Count) & (OKClick == true)); i++)
					{
						dtBeingCheckingRowExpire = System.Convert.ToDateTime(ExpireShowDataSet.Tables["Expire"].Rows[i]["Expire"]);
                        sBeingCheckingRowLotNumber = System.Convert.ToString(ExpireShowDataSet.Tables["Expire"].Rows[i]["LotNumber"]).TrimEnd();

                        // DateTime equality compares the full value, including any time part, not
                        // just the calendar date.
                        if (dtSelectingRowExpire == dtBeingCheckingRowExpire)//วันหมดอายุ
						{
                            if (sSelectingRowLotNumber == sBeingCheckingRowLotNumber)//Lot Number
							{
								OKClick = false;//ไม่ต้องOK เพราะซ้ำ
								OKMsg = "ไม่สามารถเพิ่ม\nExpire = " + dtSelectingRowExpire.ToLongDateString() + "\nLot Number = " + sSelectingRowLotNumber + "\nเนื่องจากมีอยู่ในรายการที่จะปรับออกอยู่แล้ว !";
							}
						}
					}
				}

				if (OKClick == true)
				{
					// Reference-type fields are assigned by reference, so the child dialog works
					// on the same parent form, myClass and DataSet objects as this form.
					FStockAdjustmentAddNumExpire.fPStockAdjustment = fPStockAdjustment;

					FStockAdjustmentAddNumExpire.lbProductName.Text = this.lbProductName.Text;

					FStockAdjustmentAddNumExpire.myClass = this.myClass;

					FStockAdjustmentAddNumExpire.lLoginONumber = this.lLoginONumber;

					FStockAdjustmentAddNumExpire.StockAdjustDDataSet = StockAdjustDDataSet;
					FStockAdjustmentAddNumExpire.ExpireDataSet = ExpireDataSet;
					FStockAdjustmentAddNumExpire.ExpireShowDataSet = ExpireShowDataSet;

                    FStockAdjustmentAddNumExpire.m_dtExpire = dtSelectingRowExpire;
                    FStockAdjustmentAddNumExpire.lbLotNumber.Text = sSelectingRowLotNumber;
                    // Passes the chosen row's stock Number, alongside the target total in
                    // m_dMaxExpire.
                    FStockAdjustmentAddNumExpire.m_dNumStockExpire = System.Convert.ToDecimal(dtGExpire.GetRow(dtGExpire.Row).Cells["Number"].Value);
                    FStockAdjustmentAddNumExpire.m_dMaxExpire = m_dMaxExpire;//จำนวนรวม

					if (FStockAdjustmentAddNumExpire.ShowDialog() == DialogResult.OK)
					{
						//ดูว่าเพิ่ม Expire ครบรึยัง
						long lCheckItemNumber = 0;
						lCheckItemNumber = System.Convert.ToInt32(fPStockAdjustment.dtGProduct.GetRow(fPStockAdjustment.dtGProduct.Row).Cells["Item"].Value);

						// Exact decimal comparison. For example, with m_dMaxExpire 10 and a parent
						// total of 6, the form stays open for another lot; at 10 it closes.
						if (m_dMaxExpire == fPStockAdjustment.GetNumExpireInRowFromExpireDDataSet(lCheckItemNumber))
						{
							//ถ้าครบแล้ว ให้ปิดหน้านี้ไป
							Close();
						}
					}
				}

				// Reached only when the duplicate check failed; OKMsg then holds the rejected date
				// and lot.
				if (OKClick == false)
				{
					//MsgBox
                    MessageBox.Show(OKMsg, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการวันหมดอายุ เพียง 1 รายการก่อนกดปุ่ม OK !",
					"Error message",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				
				dtGExpire.Focus();
			}
		}

		/// <summary>
		/// A double-click takes the same selection and duplicate checks as the OK button.
		/// </summary>
		private void dtGExpire_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			//เพิ่ม
			btOKClick();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only designer-created components are disposed here; the data sets passed in by the
			// caller are left alone.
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
            this.lbExpireDate = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.dtGExpire = new Janus.Windows.GridEX.GridEX();
            this.lbProductName = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).BeginInit();
            this.SuspendLayout();
            // 
            // lbExpireDate
            // 
            this.lbExpireDate.BackColor = System.Drawing.Color.Transparent;
            this.lbExpireDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbExpireDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbExpireDate.Location = new System.Drawing.Point(12, 62);
            this.lbExpireDate.Name = "lbExpireDate";
            this.lbExpireDate.Size = new System.Drawing.Size(181, 16);
            this.lbExpireDate.TabIndex = 2;
            this.lbExpireDate.Text = "E&xpire Date (วันหมดอายุ)";
            this.lbExpireDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(268, 62);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(96, 16);
            this.lbNumberItems.TabIndex = 1;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGExpire
            // 
            this.dtGExpire.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGExpire.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGExpire.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGExpire.AutoEdit = true;
            this.dtGExpire.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGExpire.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtGExpire.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGExpire.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGExpire.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGExpire.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGExpire.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGExpire.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGExpire.GroupByBoxVisible = false;
            this.dtGExpire.GroupMode = Janus.Windows.GridEX.GroupMode.Flat;
            this.dtGExpire.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGExpire.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGExpire.Location = new System.Drawing.Point(12, 80);
            this.dtGExpire.Name = "dtGExpire";
            this.dtGExpire.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGExpire.Size = new System.Drawing.Size(352, 196);
            this.dtGExpire.TabIndex = 3;
            this.dtGExpire.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGExpire.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGExpire_RowDoubleClick);
            // 
            // lbProductName
            // 
            this.lbProductName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.ForeColor = System.Drawing.Color.Blue;
            this.lbProductName.Location = new System.Drawing.Point(12, 9);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(352, 40);
            this.lbProductName.TabIndex = 0;
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(171, 292);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(90, 32);
            this.btOK.TabIndex = 4;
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
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(267, 292);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(97, 32);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // fStockAdjustmentAddExpireOut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Pink;
            this.ClientSize = new System.Drawing.Size(376, 336);
            this.Controls.Add(this.lbExpireDate);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.dtGExpire);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.btCancel);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(392, 374);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(392, 374);
            this.Name = "fStockAdjustmentAddExpireOut";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Stock Adjustment Add Expire (เลือกวันหมดอายุ)";
            this.Load += new System.EventHandler(this.fStockAdjustmentAddExpireOut_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}

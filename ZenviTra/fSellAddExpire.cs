/*
 * Shows the stock expiry dates and lot numbers on hand for the product on the parent sale's
 * current line, and lets the user pick one to allocate quantity from. The caller must set myClass,
 * fPSell, lbProductName, ExpireShowDataSet and m_dMaxExpire before showing the form, because Load
 * queries the database straight away. A pick is rejected if its expiry and lot are already in
 * ExpireShowDataSet. Otherwise fSellAddNumExpire takes the quantity, and this form stays open
 * until the line's allocated total equals m_dMaxExpire.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using Janus.Windows.GridEX;
namespace ZenviTra
{
	public class fSellAddExpire : System.Windows.Forms.Form
	{
		#region "Windows Form Designer generated code "

		public MyClass myClass;					//	class ทใซ้ร่วมกัน
		/// <summary>
		/// Must be set before the form loads. LoadStockExpire and btOKClick read its grids and
		/// lbSetName without a null check.
		/// </summary>
		public fSell fPSell = null;		//	Parent Form
		public long lLoginONumber = 0;
		/// <summary>
		/// Not read here; it is handed unchanged to fSellAddNumExpire.
		/// </summary>
		public System.Data.DataSet ExpireDataSet;
		/// <summary>
		/// Must hold a table named "Expire" with Expire and LotNumber columns, which btOKClick
		/// scans for duplicates.
		/// </summary>
		public System.Data.DataSet ExpireShowDataSet;
		/// <summary>
		/// Target quantity for the sale line; this form closes itself once the line's allocated
		/// total reaches exactly this value.
		/// </summary>
		public decimal m_dMaxExpire = 0;
		/// <summary>
		/// Holds the "StockExpire" table that the grid is bound to; it is cleared and refilled on
		/// each load.
		/// </summary>
		public System.Data.DataSet StockExpireDataSet = new System.Data.DataSet();
		private System.Windows.Forms.Label lbExpireDate;
		public System.Windows.Forms.Label lbNumberItems;
		public Janus.Windows.GridEX.GridEX dtGExpire;
		private System.Windows.Forms.Button btOK;
		public System.Windows.Forms.Label lbProductName;
		private System.Windows.Forms.Button btCancel;

		public fSellAddExpire()
		{
			InitializeComponent();
		}
		
		//Form overrides dispose to clean up the component list.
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
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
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
            this.dtGExpire.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGExpire.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGExpire.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGExpire.Location = new System.Drawing.Point(12, 80);
            this.dtGExpire.Name = "dtGExpire";
            this.dtGExpire.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGExpire.Size = new System.Drawing.Size(352, 196);
            this.dtGExpire.TabIndex = 3;
            this.dtGExpire.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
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
            // fSellAddExpire
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PowderBlue;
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
            this.Name = "fSellAddExpire";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sell Add Expire (เลือกวันหมดอายุ)";
            this.Load += new System.EventHandler(this.fSellAddExpire_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// If the product has no expiry rows for this branch, the user is warned and the form
		/// closes before it is used.
		/// </summary>
		private void fSellAddExpire_Load(object sender, System.EventArgs e)
		{
			LoadStockExpire();
			if (dtGExpire.RowCount<=0)
			{
				MessageBox.Show("สินค้า "+lbProductName.Text+"\nไม่มีข้อมูลวันหมดอายุ ในคลังสินค้า !" ,"Error message",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				Close();
			}
		}

		/// <summary>
		/// Escape closes the form from any control. Enter acts as OK only while the grid has focus;
		/// elsewhere it falls through to default handling. The key is taken from msg.WParam, not
		/// keyData.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			if (msg.WParam.ToInt32() == (int)System.Windows.Forms.Keys.Escape)
			{
				Close();
				return true;
			}
			else if (msg.WParam.ToInt32() == (int)System.Windows.Forms.Keys.Enter)
			{
				if (dtGExpire.Focused == true)
				{
					btOKClick();
					return true;
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// The connection is never opened explicitly; SqlDataAdapter.Fill opens a closed connection
		/// and closes it again after filling.
		/// </summary>
		private void LoadStockExpire()
		{
			string strSql = "";
			int iProductNumber = 0;

			//ADO.NET
			System.Data.SqlClient.SqlConnection SqlConn = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
			System.Data.SqlClient.SqlCommand SqlComm = SqlConn.CreateCommand();
			System.Data.SqlClient.SqlDataAdapter sqlAdapter;

			// The product is the sale's current line, or the current component of a product set
			// line when one is shown (lbSetName), as fSellAddNumExpire reads it.
			if (fPSell.lbSetName.Text == "")
			{
				iProductNumber = System.Convert.ToInt32(fPSell.dtGProduct.GetRow(fPSell.dtGProduct.Row).Cells["PN"].Value);
			}
			else
			{
				iProductNumber = System.Convert.ToInt32(fPSell.dtGProductSet.GetRow(fPSell.dtGProductSet.Row).Cells["PN"].Value);
			}
			
			// Rows come earliest expiry first, then by lot, so the first row is the lot that
			// expires soonest.
			strSql = @" SELECT StockExpire.Number,StockExpire.Expire,
						RTRIM(StockExpire.LotNumber) AS 'LotNumber' 
						FROM StockExpire 
						WHERE StockExpire.BranchNumber = @BranchNumber AND StockExpire.PN = @PN
						ORDER BY Expire ASC, LotNumber ASC";

			SqlComm.CommandText = strSql;
			SqlComm.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
			SqlComm.Parameters.AddWithValue("@PN", iProductNumber);
			
			sqlAdapter = new System.Data.SqlClient.SqlDataAdapter();
			sqlAdapter.SelectCommand = SqlComm;
			
			// Clearing first stops a reload from appending to rows left from an earlier fill.
			StockExpireDataSet.Clear();
			sqlAdapter.Fill(StockExpireDataSet,"StockExpire");
			sqlAdapter.Dispose();

			//	set StockExpireDataSet as the datasource
			dtGExpire.SetDataBinding(StockExpireDataSet,"StockExpire");
			
			//	re-format columns according to their datatypes in the dataset
			dtGExpire.RetrieveStructure();
			// These calls index RootTable.Columns by name, so they must run after
			// RetrieveStructure has built the columns from the bound table.
			ChangeGridFormatExpire();
			SetColumnColorExpire();
			HideGridColumnExpire();
			ChangeColumnCaptionExpire();
			
			//	Autosize all the column, according to the Gridex.ColumnAutosize property.
			dtGExpire.AutoSizeColumns();	
 
			// For example, three stock rows show "3 รายการ".
			lbNumberItems.Text = StockExpireDataSet.Tables["StockExpire"].Rows.Count.ToString () + " รายการ";
		}

		/// <summary>
		/// Sets formats by each column's runtime type. Int16/32/64 get "N0" and right alignment,
		/// Decimal gets myClass's decimal format, and DateTime shows as day / month / year centred.
		/// Any other type keeps the grid default, so Number's format follows its database type.
		/// </summary>
		private void ChangeGridFormatExpire()
		{
			//	user defined function
			Type typeColumn;	//datatype of datatable column
			foreach (DataColumn dc in StockExpireDataSet.Tables["StockExpire"].Columns)
			{
				typeColumn = dc.DataType;
				if (typeColumn == System.Type.GetType("System.Int16")||typeColumn == System.Type.GetType("System.Int32")||typeColumn == System.Type.GetType("System.Int64"))
				{
					dtGExpire.RootTable.Columns[dc.ColumnName].FormatString = "N0";
					dtGExpire.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if(typeColumn == System.Type.GetType("System.Decimal"))
				{
					dtGExpire.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGExpire.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if(typeColumn == System.Type.GetType("System.DateTime"))
				{
					dtGExpire.RootTable.Columns[dc.ColumnName].FormatString = "dd / MM / yyyy";
					dtGExpire.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
			}
		}

		private void SetColumnColorExpire()
		{
		}

		private void HideGridColumnExpire()
		{
		}

		/// <summary>
		/// The names must match the SELECT's column names, or the indexer finds no column.
		/// </summary>
		private void ChangeColumnCaptionExpire()
		{
			//	set caption หัวตาราง
			dtGExpire.RootTable.Columns["Expire"].Caption = "Expire";
			dtGExpire.RootTable.Columns["LotNumber"].Caption = "Lot Number";
			dtGExpire.RootTable.Columns["Number"].Caption = "จำนวน";
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			btOKClick();
		}

		/// <summary>
		/// Exactly one selected row is required. Zero or several selected rows give a warning and
		/// return focus to the grid. The values are read from the grid's current row.
		/// </summary>
		private void btOKClick()
		{
			if (dtGExpire.SelectedItems.Count == 1)
			{
				//	Check double record
				bool bExecute = true;
				string strMessage = "";

				//	current expire
				DateTime dNewExpire = System.DateTime.Now;
				string strNewLot = "";

				//	old expire
				DateTime dOldExpire = System.DateTime.Now;
				string strOldLot = "";

				fSellAddNumExpire ffSellAddNumExpire = new fSellAddNumExpire();

				dNewExpire = System.Convert.ToDateTime(dtGExpire.GetRow(dtGExpire.Row).Cells["Expire"].Value);
				strNewLot = System.Convert.ToString(dtGExpire.GetRow(dtGExpire.Row).Cells["LotNumber"].Value).TrimEnd();
				
				//	Check Double Expire Date and Lot Number
				if (bExecute == true)
				{
					// The loop stops at the first duplicate, because bExecute turns false. A
					// duplicate needs an equal DateTime, time part included, and an equal lot
					// after trailing spaces are trimmed on both sides, so "A1 " matches "A1".
					for (int x = 0; x < ExpireShowDataSet.Tables["Expire"].Rows.Count && bExecute == true; x++)
					{
						dOldExpire = System.Convert.ToDateTime(ExpireShowDataSet.Tables["Expire"].Rows[x]["Expire"]);
						strOldLot  = System.Convert.ToString(ExpireShowDataSet.Tables["Expire"].Rows[x]["LotNumber"]).TrimEnd();

						if (dNewExpire == dOldExpire)
						{
							if (strNewLot == strOldLot)
							{
								bExecute = false;
								strMessage = "ไม่สามารถเพิ่ม \nExpire = " + dNewExpire.ToLongDateString() + "\nLot Number = " + strNewLot + "\nเนื่องจากมีอยู่ในรายการที่จะขายอยู่แล้ว !";
							}
						}
					}
				}

				if (bExecute == true)
				{
					//	assign objects
					ffSellAddNumExpire.fPSell = fPSell;
					ffSellAddNumExpire.lbProductName.Text = lbProductName.Text;
					ffSellAddNumExpire.myClass = myClass;
					ffSellAddNumExpire.lLoginONumber = lLoginONumber;
					ffSellAddNumExpire.ExpireDataSet = ExpireDataSet;
					ffSellAddNumExpire.ExpireShowDataSet = ExpireShowDataSet;
					
					//	assign expire data
					ffSellAddNumExpire.m_dtExpire = dNewExpire;
					ffSellAddNumExpire.lbLotNumber.Text = strNewLot;
					// The stock quantity of the chosen expiry and lot is passed on from the grid's
					// Number column.
					ffSellAddNumExpire.m_dNumStockExpire = System.Convert.ToDecimal(dtGExpire.GetRow(dtGExpire.Row).Cells["Number"].Value);
					ffSellAddNumExpire.m_dMaxExpire = m_dMaxExpire;
					
					// A result other than OK leaves this form open with nothing changed.
					if (ffSellAddNumExpire.ShowDialog() == DialogResult.OK)
					{
						long lItem = 0;
						long lSItem = 0;
						// Item (and SItem for a set component) identifies the sale's current
						// line. Its allocated total is what gets compared with m_dMaxExpire.
						lItem = System.Convert.ToInt32(fPSell.dtGProduct.GetRow(fPSell.dtGProduct.Row).Cells["Item"].Value);
						// A non-empty lbSetName means the line is a set component, so its SItem is
						// also needed. Otherwise lSItem stays 0.
						if (fPSell.lbSetName.Text != "")
						{
							lSItem = System.Convert.ToInt32(fPSell.dtGProductSet.GetRow(fPSell.dtGProductSet.Row).Cells["SItem"].Value);
						}
						// Close only when the line's allocated total exactly equals m_dMaxExpire.
						// A partial allocation keeps the dialog open so another expiry and lot
						// can be picked.
						if (m_dMaxExpire == fPSell.GetNumExpireInRowFromSellDDataSet(lItem, lSItem))
						{
							this.Close();
						}
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(strMessage,"Error message",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("กรุณาเลือกรายการวันหมดอายุ เพียง 1 รายการก่อนกดปุ่ม OK !","Error message",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				dtGExpire.Focus();
			}
		}

		/// <summary>
		/// A double-click runs the same checks as OK, using the current row.
		/// </summary>
		private void dtGExpire_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			btOKClick();
		}

	}
}

/*
 * Builds and saves a promotion of types 6 to 12, either as a new record or as an edit of an
 * existing one. Load binds three grids to tables that keep only a schema, then sets the layout
 * from iPMTType and iMode. In edit mode, GetPMTData fills those tables from PMT, PMTD and
 * PMTBranch. The add and delete buttons change the Part 1 and Part 2 tables in memory, and
 * AutoName rebuilds the name from whatever the grids show. OK calls InsertPromotion or
 * EditPromotion, which write in one SqlTransaction, copy the result into the caller's PMT table
 * and close the form only when the write succeeds.
 */
#region Using Derective

using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using Janus.Data;

#endregion

namespace ZenviTra
{
	/// <summary>
	/// Add/edit form for promotion types 6 to 12. It holds the Buy list (PMTD Part 1), the free or
	/// special-price list (Part 2) and the branch links (PMTBranch).
	/// </summary>
	public class fPMTAddEditSet3 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Supplies the connection string, the decimal format strings and the per-key filters
        /// (CheckString, CheckMoney, CheckNumber). Load and most handlers read it, so it must be
        /// assigned before the form is shown.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// btOK_Click treats 0 as insert and any other value as edit. Load only prepares the form
        /// for 0 and 1, so other values leave the designer defaults and the empty grids.
        /// </summary>
        public int iMode;

        #region Designer
        private System.Windows.Forms.Button btDelete1;
        private System.Windows.Forms.Button btAddScope1;
        /// <summary>
        /// The spend threshold. InsertPromotion writes it to PMT.Price, and AutoName puts it in the
        /// generated name for types 10 to 12. For types 6 to 9 it stays hidden, and its value is
        /// still stored.
        /// </summary>
        public System.Windows.Forms.TextBox tbReachPrice;
        private System.Windows.Forms.Button btAddProduct1;
        private System.Windows.Forms.Label label3;
		public System.Windows.Forms.Label lbNumberItems;
        /// <summary>
        /// Shows PMTDPart1DataSet. Insert and AutoName read its rows through the grid, so grid
        /// order decides the PMTD write order and the order of parts in the name.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGPMTDPart1;
        public System.Windows.Forms.Label lbNumberItemsBranch;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Lists the Branch table. Only the Use checkbox column is editable, and the ticked rows
        /// become the PMTBranch links on OK.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGBranch;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Label lbStatus;
        /// <summary>
        /// Hidden in add mode. In edit mode a ticked box marks the promotion as no longer used.
        /// </summary>
        public System.Windows.Forms.CheckBox cbStatus;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.TextBox tbComment;
        public System.Windows.Forms.DateTimePicker dpEndDate;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.DateTimePicker dpStartDate;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox tbPriority;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbReachPriceAfter;
        private System.Windows.Forms.Label lbReachPrice;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbName;
        public System.Windows.Forms.Label lbID;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// While ticked, every change to the grids or the reach amount overwrites tbName with a
        /// generated name.
        /// </summary>
        public System.Windows.Forms.CheckBox cbAutoName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btDelete2;
        private System.Windows.Forms.Button btAddScope2;
        private System.Windows.Forms.Button btAddProduct2;
        private System.Windows.Forms.Label lbCondition;
		public System.Windows.Forms.Label lbNumberItems2;
		/// <summary>
		/// Shows PMTDPart2DataSet, the free or special-price rows. Its visible value column depends
		/// on iPMTType.
		/// </summary>
		public Janus.Windows.GridEX.GridEX dtGPMTDPart2;
        private System.Windows.Forms.Button btCheckAll;
        private System.Windows.Forms.Button btClear;
        /// <summary>
        /// Visible only for types 10 to 12. Hovering over it shows lbHelp.
        /// </summary>
        private System.Windows.Forms.PictureBox pbHelp;
        private System.Windows.Forms.Label lbHelp;
        #endregion

        #region SetConnection
        /// <summary>
        /// The list form that opened this one. On success the new row is added to, or the edited
        /// row updated in, fParent.PMTDataSet's PMT table. That row is the one selected in
        /// fParent.dtGPMT, so the selection must still be on the edited promotion.
        /// </summary>
        public fPMT fParent = null;
		/// <summary>
		/// The logged-in user's number. It is stored as creator and updater in PMT and shown in the
		/// parent row's COName and UOName, and it is passed on to the add dialogs.
		/// </summary>
		public long lLoginONumber = 0;
		/// <summary>
		/// The promotion type. Every layout, dialog-mode and naming branch in this form tests for
		/// values 6 to 12 only.
		/// </summary>
		public int iPMTType = 0;
        /// <summary>
        /// Holds one table named "Branch" with a bit column Use. Validation and the PMTBranch
        /// writes select the ticked rows from it.
        /// </summary>
        public DataSet BranchDataSet = new DataSet();
        /// <summary>
        /// Holds the table "PMTDPart1". Add and delete handlers write rows here, and the grid
        /// reflects them at once through the binding.
        /// </summary>
        public DataSet PMTDPart1DataSet = new DataSet();
        /// <summary>
        /// Holds the table "PMTDPart2", which has the same columns as Part 1 plus Price, DiscountP
        /// and DiscountM.
        /// </summary>
        public DataSet PMTDPart2DataSet = new DataSet();
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor, Desruvtor
        /// <summary>
        /// Only builds the controls. Callers set the public fields afterwards and before showing
        /// the form, because Load reads them.
        /// </summary>
        public fPMTAddEditSet3()
		{
			InitializeComponent();
		}
		#endregion

		#region Control Event

		/// <summary>
		/// Binds the three grids with their schemas and empty tables, then applies the layout for
		/// iPMTType and the mode. Any query failure stops the later queries and closes the form.
		/// </summary>
		private void fPMTAddEditSet3_Load(object sender, System.EventArgs e)
		{
			// Load opens one connection for all three schema queries and closes it before the type
			// and mode layout runs.
			SqlConnection sqlConnect = new SqlConnection(myClass.ConnectionString);
			SqlCommand sqlCommand = sqlConnect.CreateCommand();
			SqlDataAdapter sqlDA;
			decimal cPrice = 0;
			// Each query block runs only while this is still true, so after the first failure the
			// later grids stay unbound and only the first error message is kept.
			bool bGetDataComplete = true;
			string strErrorMessage = "";

			this.Cursor = Cursors.WaitCursor;
			// Opening happens outside the per-query try blocks, so an exception here leaves Load
			// before any grid is bound.
			sqlConnect.Open();

			//Branch
			if (bGetDataComplete)
			{
				// Use is cast to bit so the grid shows it as a checkbox column. Every branch
				// starts unticked, and only branches whose Status is NULL are listed.
				sqlCommand.CommandText = "SELECT CAST(0 AS bit) AS 'Use',Branch.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName' " +
					" FROM Branch " +
					" WHERE Branch.Status IS NULL " +
					" ORDER BY Branch.BranchNumber ASC ";
				
				try
				{
					sqlDA = new SqlDataAdapter();
					sqlDA.SelectCommand = sqlCommand;
					// The DataSet is cleared before Fill so that loading again cannot add a second
					// copy of the branch rows.
					BranchDataSet.Clear();
					sqlDA.Fill(BranchDataSet, "Branch");
					sqlDA.Dispose();

					// SetDataBinding followed by RetrieveStructure creates the grid's columns from
					// the table. The format, caption and hide calls that follow index those
					// columns by name, so they must come after.
					dtGBranch.SetDataBinding(BranchDataSet, "Branch");
					dtGBranch.RetrieveStructure();
					ChangeGridFormatBranch();
					ChangeColumnCaptionBranch();
					HideGridColumnBranch();
					dtGBranch.AutoSizeColumns();
					// Must run after ChangeColumnCaptionBranch. It matches on captions, and only
					// the Use column keeps its original caption, so every other column becomes
					// read-only.
					SetEditColumn();
					// The counter label shows the row count followed by a Thai unit word. Every
					// add, delete and load path refreshes it the same way.
					lbNumberItemsBranch.Text = BranchDataSet.Tables["Branch"].Rows.Count.ToString() + " รายการ";
				}
				catch (Exception ep)
				{
					bGetDataComplete = false;
					strErrorMessage = ep.Message;
				}
			}

			//PMTDPart1
			if (bGetDataComplete)
			{
				// ConditionName is cast to char(300) so the table has a wide string column for
				// display text built in code. It is never read from PMTD.
				sqlCommand.CommandText = "SELECT TOP 1 PMTD.Item,PMTD.PN,RTRIM(Product.Name) AS 'ProductName',PMTD.ProductGroupID,RTRIM(ProductGroup.Name) AS 'ProductGroupName',PMTD.BrandID,RTRIM(Brand.Name) AS 'BrandName',CAST('' AS char(300)) AS 'ConditionName',PMTD.Number " + 
						" FROM PMTD " + 
						" LEFT OUTER JOIN Product ON PMTD.PN = Product.PN " + 
						" LEFT OUTER JOIN ProductGroup ON PMTD.ProductGroupID = ProductGroup.ID " + 
						" LEFT OUTER JOIN Brand ON PMTD.BrandID = Brand.ID " + 
						" WHERE PMTD.Part = 1 " + 
						" ORDER BY PMTD.Item ASC ";
				
				try
				{
					sqlDA = new SqlDataAdapter();
					sqlDA.SelectCommand = sqlCommand;
					// The dataset is cleared before Fill, the same as for the Branch table.
					PMTDPart1DataSet.Clear();
					sqlDA.Fill(PMTDPart1DataSet, "PMTDPart1");
					sqlDA.Dispose();
					// The TOP 1 query only gives the table its column types. The returned row is
					// discarded, so a new promotion starts with an empty Buy list and edit mode
					// fills it from GetPMTData.
					PMTDPart1DataSet.Tables["PMTDPart1"].Rows.Clear();

					// The table is bound after its rows are cleared, so the grid starts empty but
					// already has every column that the add handlers and AutoName read.
					dtGPMTDPart1.SetDataBinding(PMTDPart1DataSet, "PMTDPart1");
					dtGPMTDPart1.RetrieveStructure();
					ChangeGridFormatPMTDPart1();
					ChangeColumnCaptionPMTDPart1();
					HideGridColumnPMTDPart1();
					dtGPMTDPart1.AutoSizeColumns();
					lbNumberItems.Text = PMTDPart1DataSet.Tables["PMTDPart1"].Rows.Count.ToString() + " รายการ";
				}
				catch (Exception ep)
				{
					bGetDataComplete = false;
					strErrorMessage = ep.Message;
				}
			}

			//PMTDPart2
			if (bGetDataComplete)
			{
				// The same join as Part 1 with three more value columns. LEFT OUTER JOIN keeps
				// rows whose PN, group or brand is 0, with NULL names.
				sqlCommand.CommandText = "SELECT TOP 1 PMTD.Item,PMTD.PN,RTRIM(Product.Name) AS 'ProductName',PMTD.ProductGroupID,RTRIM(ProductGroup.Name) AS 'ProductGroupName',PMTD.BrandID,RTRIM(Brand.Name) AS 'BrandName',CAST('' AS char(300)) AS 'ConditionName',PMTD.Number,PMTD.Price,PMTD.DiscountP,PMTD.DiscountM " + 
						" FROM PMTD " + 
						" LEFT OUTER JOIN Product ON PMTD.PN = Product.PN " + 
						" LEFT OUTER JOIN ProductGroup ON PMTD.ProductGroupID = ProductGroup.ID " + 
						" LEFT OUTER JOIN Brand ON PMTD.BrandID = Brand.ID " + 
						" WHERE PMTD.Part = 2 " + 
						" ORDER BY PMTD.Item ASC ";
				
				try
				{
					sqlDA = new SqlDataAdapter();
					sqlDA.SelectCommand = sqlCommand;
					PMTDPart2DataSet.Clear();
					sqlDA.Fill(PMTDPart2DataSet, "PMTDPart2");
					sqlDA.Dispose();
					// Same as Part 1: only the schema is kept. Part 2 also carries Price,
					// DiscountP and DiscountM.
					PMTDPart2DataSet.Tables["PMTDPart2"].Rows.Clear();

					dtGPMTDPart2.SetDataBinding(PMTDPart2DataSet, "PMTDPart2");
					dtGPMTDPart2.RetrieveStructure();
					ChangeGridFormatPMTDPart2();
					ChangeColumnCaptionPMTDPart2();
					HideGridColumnPMTDPart2();
					dtGPMTDPart2.AutoSizeColumns();
					lbNumberItems2.Text = PMTDPart2DataSet.Tables["PMTDPart2"].Rows.Count.ToString() + " รายการ";
				}
				catch (Exception ep)
				{
					bGetDataComplete = false;
					strErrorMessage = ep.Message;
				}
			}

			// The connection closes whether or not a query failed. The error is shown further
			// down.
			sqlConnect.Close();
			this.Cursor = Cursors.Default;

			// Types 6 to 9 are quantity-based and hide the reach amount. Only type 6 gives Part 2
			// items free; 7 to 9 sell them at a special price.
			if ((iPMTType == 6) || (iPMTType == 7) || (iPMTType == 8) || (iPMTType == 9))
			{
				// The control is disabled as well as hidden, so keyboard focus cannot reach it for
				// types 6 to 9.
				tbReachPrice.Enabled = false;
				tbReachPrice.Visible = false;
				lbReachPrice.Visible = false;
				lbReachPriceAfter.Visible = false;
				if (iPMTType == 6)
				{
					// The & marks Alt+T as the mnemonic that moves focus to the Part 2 grid.
					lbCondition.Text = "Free De&tail (รายการที่แถม)";
                }
				else
				{
					lbCondition.Text = "Extra Price De&tail (รายการที่สามารถซื้อได้ในราคาพิเศษ)";
				}
			}
			else if ((iPMTType == 10) || (iPMTType == 11) || (iPMTType == 12))
			{
				lbCondition.Text = "Extra Price De&tail (รายการที่สามารถซื้อได้ในราคาพิเศษ)";
				// pbHelp starts hidden in the designer. Only threshold types show it, because only
				// they need the note about line order during sale.
				pbHelp.Visible = true;
				lbHelp.Text = "รายการที่ซื้อโปรแกรมจะคำนวนผลรวมราคาสินค้าจากลำดับบนลงล่าง จนถึงราคาที่กำหนดไว้\n" +
                    "ดังนั้นถ้าหากรายการที่สามารถซื้อได้ในราคาพิเศษ อยู่ในส่วนของรายการเงื่อนไขที่ต้องซื้อด้วย\n" +
                    "แนะนำให้เวลาการขาย ให้ป้อนรายการที่สามารถซื้อได้ในราคาพิเศษเป็นรายการสุดท้ายในบิลขาย\n" +
                    "เพราะไม่อย่างนั้นรายการที่สามารถซื้อได้ราคาพิเศษ อาจจะถูกใช้เป็นรายการเงื่อนไขที่จะต้องซื้อให้ครบ ถึงจะได้ส่วนลดโปรโมชั่น";
            }

			// iMode 0 is add and 1 is edit. iPMTType, iMode, myClass, fParent and, for edit, lbID
			// must all be set before the form is shown, because Load and the grid setup read them.
			if (iMode == 0)
			{
				cPrice =0;
				// This starts the field as 0 in the configured decimal format. Because setting
				// Text raises TextChanged, AutoName runs here too.
				tbReachPrice.Text = cPrice.ToString(myClass.GetDecimalPlacesFormatString());
                tbPriority.Text = "0";
                dpStartDate.Value = DateTime.Now;
				// The end date defaults to one day after the start date, so the date validation
				// passes without any change by the user.
				dpEndDate.Value = DateTime.Now.AddDays(1);
				// A new promotion is always written without a Status, so the "Not use" box has no
				// meaning in add mode.
				cbStatus.Visible = false;
				lbStatus.Visible = false;
				// The button caption tells the user whether OK will insert or update.
				btOK.Text = "&OK (เพิ่ม)";
				btCancel.Text = "&Close";
				// A new promotion applies to every listed branch by default.
				btCheckAllClick();
			}
			else if (iMode == 1)
			{
				// In edit mode only name, priority, dates, comment, status and branches can
				// change. The detail buttons and reach amount are locked to match what
				// EditPromotion writes.
				GetPMTData();
				// The Part 1 buttons are disabled because EditPromotion never writes PMTD. Changes
				// to the detail lists would otherwise be lost without notice.
				btAddProduct1.Enabled = false;
				btAddScope1.Enabled = false;
				btDelete1.Enabled = false;
                tbReachPrice.Enabled = false;
				btAddProduct2.Enabled = false;
				btAddScope2.Enabled = false;
				btDelete2.Enabled = false;
				// The caption also changes Close to Cancel, since edit mode has changes that can
				// be abandoned.
				btOK.Text = "&OK (แก้ไข)";
				btCancel.Text = "&Cancel";
			}

			// The error is shown only after the type and mode setup has run, then the form closes.
			if (!bGetDataComplete)
			{
				MessageBox.Show(strErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Close is called from inside Load, so the form disappears right after the error
				// box instead of staying half bound.
				this.Close();
			}
		}

		/// <summary>
		/// Intercepts keys before the focused control sees them, so Escape closes the form from any
		/// field or grid.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// This compares the raw key code in the message, not keyData, so Escape closes the
			// form even with a modifier key held.
			if (msg.WParam.ToInt32()==(int)Keys.Escape) 
			{
				Close();
				return true;
			}
			// All other keys go through normal processing, which keeps the per-control KeyPress
			// handlers working.
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Sets the display format for each bound column from its DataTable type: whole numbers use
		/// N0 aligned right, decimals use myClass's comma format aligned right, and dates use "dd
		/// MMMM yyyy" centred. The bit column Use matches none of these and keeps the grid's
		/// checkbox default.
		/// </summary>
		private void ChangeGridFormatBranch()
		{
			System.Type type;

			//Data Column
			foreach(DataColumn myColumn in BranchDataSet.Tables["Branch"].Columns)
			{
				// System.Type.GetType("System.Int32") returns the same Type object as typeof(int),
				// so the == comparisons below match the column types exactly.
				type = myColumn.DataType;

				//Int
				if((type == System.Type.GetType("System.Int16"))||
					(type == System.Type.GetType("System.Int32"))||
					(type == System.Type.GetType("System.Int64")))
				{
					dtGBranch.RootTable.Columns[myColumn.ColumnName].FormatString = "N0";
					dtGBranch.RootTable.Columns[myColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				//Decimal
				else if(type == System.Type.GetType("System.Decimal"))
				{
					dtGBranch.RootTable.Columns[myColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGBranch.RootTable.Columns[myColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				//Sdatetime
				else if(type == System.Type.GetType("System.DateTime"))
				{
					dtGBranch.RootTable.Columns[myColumn.ColumnName].FormatString = "dd MMMM yyyy";
					dtGBranch.RootTable.Columns[myColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
			}
		}

		/// <summary>
		/// The Branch grid shows all three columns, so this method has nothing to hide. It is kept
		/// so that every grid follows the same setup sequence in Load.
		/// </summary>
		private void HideGridColumnBranch()
		{
		}

		/// <summary>
		/// BranchNumber gets the caption "ID". This changes how SetEditColumn sees it, since that
		/// method matches on captions rather than on column names.
		/// </summary>
		private void ChangeColumnCaptionBranch()
		{
			dtGBranch.RootTable.Columns["BranchNumber"].Caption = "ID";
			dtGBranch.RootTable.Columns["BranchName"].Caption = "Branch Name (ชื่อสาขา)";
		}

		/// <summary>
		/// Walks the grid columns by index and sets NoEdit on every column whose caption is not
		/// "Use". The checkbox stays the only user-editable cell in the Branch grid.
		/// </summary>
		private void SetEditColumn()
		{
			string strColumnCaption = "";
			for(int i = 0; i < dtGBranch.RootTable.Columns.Count; i++)
			{
				strColumnCaption = dtGBranch.RootTable.Columns[i].Caption;
				if (strColumnCaption != "Use")
				{
					dtGBranch.RootTable.Columns[i].EditType = Janus.Windows.GridEX.EditType.NoEdit;
				}
			}
        }

		/// <summary>
		/// The same type-to-format mapping as ChangeGridFormatBranch, applied to the Part 1 table.
		/// Item and Number take their formats from the database types the schema query returned.
		/// </summary>
		private void ChangeGridFormatPMTDPart1()
		{
			System.Type type;

			//Data Column
			foreach(DataColumn myColumn in PMTDPart1DataSet.Tables["PMTDPart1"].Columns)
			{
				type = myColumn.DataType;

				//Int
				if((type == System.Type.GetType("System.Int16"))||
					(type == System.Type.GetType("System.Int32"))||
					(type == System.Type.GetType("System.Int64")))
				{
					dtGPMTDPart1.RootTable.Columns[myColumn.ColumnName].FormatString = "N0";
					dtGPMTDPart1.RootTable.Columns[myColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				//Decimal
				else if(type == System.Type.GetType("System.Decimal"))
				{
					dtGPMTDPart1.RootTable.Columns[myColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGPMTDPart1.RootTable.Columns[myColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				//Sdatetime
				else if(type == System.Type.GetType("System.DateTime"))
				{
					dtGPMTDPart1.RootTable.Columns[myColumn.ColumnName].FormatString = "dd MMMM yyyy";
					dtGPMTDPart1.RootTable.Columns[myColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
			}
		}

		/// <summary>
		/// Hides the ID and name columns kept for saving and duplicate checks. This leaves Item,
		/// ConditionName and, for types 6 to 9, Number visible.
		/// </summary>
		private void HideGridColumnPMTDPart1()
		{
            dtGPMTDPart1.RootTable.Columns["PN"].Visible = false;
            dtGPMTDPart1.RootTable.Columns["ProductName"].Visible = false;
            dtGPMTDPart1.RootTable.Columns["ProductGroupID"].Visible = false;
            dtGPMTDPart1.RootTable.Columns["ProductGroupName"].Visible = false;
            dtGPMTDPart1.RootTable.Columns["BrandID"].Visible = false;
            dtGPMTDPart1.RootTable.Columns["BrandName"].Visible = false;
			if ((iPMTType == 10) || (iPMTType == 11) || (iPMTType == 12))
			{
				// Threshold types store a Buy quantity of 0, so the column would only ever show
				// zeros.
				dtGPMTDPart1.RootTable.Columns["Number"].Visible = false;
			}
		}

		/// <summary>
		/// Only the visible columns get captions. Hidden columns keep their field names, which do
		/// not appear on screen.
		/// </summary>
		private void ChangeColumnCaptionPMTDPart1()
		{
			dtGPMTDPart1.RootTable.Columns["ConditionName"].Caption = "สินค้าที่ต้องซื้อ";
			dtGPMTDPart1.RootTable.Columns["Number"].Caption = "จำนวน";
		}

		/// <summary>
		/// The same type-to-format mapping for Part 2. Price, DiscountP and DiscountM pick up the
		/// decimal format here if the database returns them as decimal.
		/// </summary>
		private void ChangeGridFormatPMTDPart2()
		{
			System.Type type;

			//Data Column
			foreach(DataColumn myColumn in PMTDPart2DataSet.Tables["PMTDPart2"].Columns)
			{
				type = myColumn.DataType;

				//Int
				if((type == System.Type.GetType("System.Int16"))||
					(type == System.Type.GetType("System.Int32"))||
					(type == System.Type.GetType("System.Int64")))
				{
					dtGPMTDPart2.RootTable.Columns[myColumn.ColumnName].FormatString = "N0";
					dtGPMTDPart2.RootTable.Columns[myColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				//Decimal
				else if(type == System.Type.GetType("System.Decimal"))
				{
					dtGPMTDPart2.RootTable.Columns[myColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGPMTDPart2.RootTable.Columns[myColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				//Sdatetime
				else if(type == System.Type.GetType("System.DateTime"))
				{
					dtGPMTDPart2.RootTable.Columns[myColumn.ColumnName].FormatString = "dd MMMM yyyy";
					dtGPMTDPart2.RootTable.Columns[myColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
			}
		}

		/// <summary>
		/// Hides the same six ID and name columns as Part 1, then the value columns that the type
		/// does not use.
		/// </summary>
		private void HideGridColumnPMTDPart2()
		{
            dtGPMTDPart2.RootTable.Columns["PN"].Visible = false;
            dtGPMTDPart2.RootTable.Columns["ProductName"].Visible = false;
            dtGPMTDPart2.RootTable.Columns["ProductGroupID"].Visible = false;
            dtGPMTDPart2.RootTable.Columns["ProductGroupName"].Visible = false;
            dtGPMTDPart2.RootTable.Columns["BrandID"].Visible = false;
            dtGPMTDPart2.RootTable.Columns["BrandName"].Visible = false;
            // Part 2 shows only the value column its type uses: none for 6, Price for 7 and 10,
            // DiscountP for 8 and 11, DiscountM for 9 and 12.
            if (iPMTType == 6)
			{
                dtGPMTDPart2.RootTable.Columns["Price"].Visible = false;
                dtGPMTDPart2.RootTable.Columns["DiscountP"].Visible = false;
                dtGPMTDPart2.RootTable.Columns["DiscountM"].Visible = false;
            }
            else if ((iPMTType == 7) || (iPMTType == 10))
			{
				dtGPMTDPart2.RootTable.Columns["DiscountP"].Visible = false;
                dtGPMTDPart2.RootTable.Columns["DiscountM"].Visible = false;
            }
			else if ((iPMTType == 8) || (iPMTType == 11))
			{
				dtGPMTDPart2.RootTable.Columns["Price"].Visible = false;
                dtGPMTDPart2.RootTable.Columns["DiscountM"].Visible = false;
            }
			else if ((iPMTType == 9) || (iPMTType == 12))
			{
				dtGPMTDPart2.RootTable.Columns["Price"].Visible = false;
                dtGPMTDPart2.RootTable.Columns["DiscountP"].Visible = false;
            }
		}

		/// <summary>
		/// The column header for the condition text depends on whether Part 2 lists free items
		/// (type 6) or special-price items (every other type).
		/// </summary>
		private void ChangeColumnCaptionPMTDPart2()
		{
			if (iPMTType == 6)
			{
				dtGPMTDPart2.RootTable.Columns["ConditionName"].Caption = "สินค้าที่แถม";
			}
			else
			{
				dtGPMTDPart2.RootTable.Columns["ConditionName"].Caption = "สินค้าที่ซื้อได้ในราคาพิเศษ";
			}
			dtGPMTDPart2.RootTable.Columns["Number"].Caption = "จำนวน";
			dtGPMTDPart2.RootTable.Columns["Price"].Caption = "ราคา";
			dtGPMTDPart2.RootTable.Columns["DiscountP"].Caption = "ส่วนลด %";
			dtGPMTDPart2.RootTable.Columns["DiscountM"].Caption = "ส่วนลดเงินสด";
		}

		/// <summary>
		/// Selects the whole name on entry, so typing replaces it instead of adding to it.
		/// </summary>
		private void tbName_Enter(object sender, System.EventArgs e)
		{
			tbName.SelectAll();
		}

		/// <summary>
		/// A key that myClass.CheckString rejects is marked handled, so the character never reaches
		/// the box. Enter (code 13) is still checked afterwards and moves focus on.
		/// </summary>
		private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!myClass.CheckString(e.KeyChar))
			{
				e.Handled=true;
			}

			if(e.KeyChar==13)
			{
                // In edit mode the add buttons are disabled, so Enter goes straight to priority.
                if (btAddProduct1.Enabled)
                {
                    btAddProduct1.Focus();
                }
                else
                {
                    tbPriority.Focus();
                }
            }
		}

		private void tbReachPrice_Enter(object sender, System.EventArgs e)
		{
			tbReachPrice.SelectAll();
		}

		/// <summary>
		/// CheckMoney receives the current text, caret position and selection length, so it can
		/// judge the text as it would be after the key instead of the key alone.
		/// </summary>
		private void tbReachPrice_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!myClass.CheckMoney(e.KeyChar, tbReachPrice.Text, tbReachPrice.SelectionStart, tbReachPrice.SelectionLength))
			{
				e.Handled=true;
			}

			if(e.KeyChar==13)
			{
				// Enter jumps to the Part 2 add button, the next step after setting the threshold.
				btAddProduct2.Focus();
			}
		}

		private void tbReachPrice_Leave(object sender, System.EventArgs e)
		{
			tbReachPriceLeave();
		}
		
		/// <summary>
		/// Called from the Leave handler and from MakeTrueValue, so the text is normalised both
		/// when focus moves off the box and when OK is pressed.
		/// </summary>
		private void tbReachPriceLeave()
		{
			decimal dAmount = 0;

			//TO DecimalText
			try
			{
				// Text that does not parse, including empty text, becomes 0 and is reformatted
				// with the configured decimal places.
				dAmount = Convert.ToDecimal(tbReachPrice.Text);
			}
			catch
			{
				dAmount = 0;
			}
			// Writing Text raises TextChanged, so the generated name is rebuilt with the
			// reformatted amount.
			tbReachPrice.Text = dAmount.ToString(myClass.GetDecimalPlacesFormatString());
		}

		private void tbPriority_Enter(object sender, System.EventArgs e)
		{
			tbPriority.SelectAll();
		}

		private void tbPriority_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only characters that myClass.CheckNumber accepts get through, which keeps the text
			// convertible by tbPriorityLeave.
			if(!myClass.CheckNumber(e.KeyChar))
			{
				e.Handled=true;
			}

			if(e.KeyChar==13)
			{
				// Enter moves on to the start date, following the form's order of fields.
				dpStartDate.Focus();
			}
		}

		private void tbPriority_Leave(object sender, System.EventArgs e)
		{
			tbPriorityLeave();
		}
		
		/// <summary>
		/// Called from the Leave handler and from MakeTrueValue. Insert and Edit then rely on
		/// Convert.ToInt32 of the resulting text.
		/// </summary>
		private void tbPriorityLeave()
		{
			// Empty becomes "0". Otherwise Convert.ToInt32 drops leading zeros, e.g. "007" becomes
			// "7". MaxLength 9 keeps the value within Int32: 999,999,999 is below 2,147,483,647.
			if (tbPriority.Text == "")
				tbPriority.Text = "0";
			else
				tbPriority.Text = Convert.ToInt32(tbPriority.Text).ToString();
		}

		/// <summary>
		/// The Enter key chain runs Name, then the Part 1 add button or Priority, then Start, End
		/// and Comment, and back to Name.
		/// </summary>
		private void dpStartDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar==13)
			{
				dpEndDate.Focus();
			}
		}

		private void dpEndDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar==13)
			{
				tbComment.Focus();
			}
		}

		/// <summary>
		/// Selects the whole comment on entry, the same as the name box.
		/// </summary>
		private void tbComment_Enter(object sender, System.EventArgs e)
		{
			tbComment.SelectAll();
		}

		private void tbComment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The comment goes through the same character filter as the name.
			if(!myClass.CheckString(e.KeyChar))
			{
				e.Handled=true;
			}

			if(e.KeyChar==13)
			{
				tbName.Focus();
			}
		}

		/// <summary>
		/// Enter on the status box wraps focus back to the name field.
		/// </summary>
		private void cbStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar==13)
			{
				tbName.Focus();
			}
		}

		/// <summary>
		/// The designer also sets DialogResult.Cancel on this button, so a ShowDialog caller gets
		/// Cancel as the result.
		/// </summary>
		private void btCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Ticking the box regenerates the name at once. Unticking it calls AutoName too, which
		/// then leaves the current text unchanged.
		/// </summary>
		private void cbAutoName_CheckedChanged(object sender, System.EventArgs e)
		{
			AutoName();
		}

		private void tbReachPrice_TextChanged(object sender, System.EventArgs e)
		{
			// For threshold types the reach amount is part of the generated name, so each change
			// regenerates it.
			AutoName();
		}

		/// <summary>
		/// Opens the product picker for the Buy list and appends the chosen product as a new row,
		/// unless that PN is already present.
		/// </summary>
		private void btAddProduct1_Click(object sender, System.EventArgs e)
		{
            fPMTAddProduct myFormAddProduct = new fPMTAddProduct();
            long lID;
            long lPN;
            string strName;
            bool bComplete = true;
            string strErrorText = "";
            DataRow newrow;
            decimal cNumber;
            
			// Threshold types get iMode -1 here, and the quantity the dialog returns is then
			// stored as 0.
			if ((iPMTType == 6) || (iPMTType == 7) || (iPMTType == 8) || (iPMTType == 9))
			{
				// Quantity types open the dialog in mode 0, which asks for a product and a
				// quantity.
				myFormAddProduct.iMode = 0;
			}
			else if ((iPMTType == 10) || (iPMTType == 11) || (iPMTType == 12))
			{
				myFormAddProduct.iMode = -1;
			}

			myFormAddProduct.WindowState = FormWindowState.Normal;
			myFormAddProduct.myClass = myClass;
			myFormAddProduct.lLoginONumber = lLoginONumber;
			// Nothing changes unless the dialog returns OK. A cancelled dialog leaves the table
			// and the name as they were.
			if (myFormAddProduct.ShowDialog() == DialogResult.OK)
			{
				lPN = myFormAddProduct.lPN;
				strName = myFormAddProduct.lbProductName.Text;
				// The quantity is read from the dialog's text box after it has closed, and it is
				// converted here even for threshold types, whose rows then store 0.
				cNumber = Convert.ToDecimal(myFormAddProduct.tbNumber.Text);

				//set checking for duplick item
				for (int i=0; (i < PMTDPart1DataSet.Tables["PMTDPart1"].Rows.Count) && bComplete; i++)
				{
					// The duplicate check is by PN only. Scope rows carry PN 0, so they never
					// block adding a product.
					if (lPN == Convert.ToInt32(PMTDPart1DataSet.Tables["PMTDPart1"].Rows[i]["PN"]))
					{
						bComplete = false;
						strErrorText = "ไม่สามารถเพิ่มรายการได้เนื่องจาก\nสินค้า " + strName + " มีในรายการโปรโมชั่นที่ต้องซื้ออยู่แล้ว !";
					}
				}

				//set row
				if (bComplete)
				{
					// Item numbers stay 1..n in grid order; the delete handlers renumber to keep
					// this true.
					lID = dtGPMTDPart1.RowCount + 1;

					// Product rows carry 0 and empty text for group and brand. The scope duplicate
					// check and the PMTD insert read these cells as numbers.
					newrow = PMTDPart1DataSet.Tables["PMTDPart1"].NewRow();
					newrow["Item"] = lID;
					newrow["PN"] = lPN;
					newrow["ProductName"] = strName;
					newrow["ProductGroupID"] = 0;
					newrow["ProductGroupName"] = "";
					newrow["BrandID"] = 0;
					newrow["BrandName"] = "";
					// For a product row the condition text is just the product name that the
					// dialog displayed.
					newrow["ConditionName"] = strName;
                    
					// For spend-threshold types 10 to 12 the Buy quantity is not used. It is
					// stored as 0 and the Number column is hidden.
					if ((iPMTType == 6) || (iPMTType == 7) || (iPMTType == 8) || (iPMTType == 9))
					{
                        newrow["Number"] = cNumber;
                    }
					else if ((iPMTType == 10) || (iPMTType == 11) || (iPMTType == 12))
					{
						newrow["Number"] = 0;
                    }

                    // Adding the row to the bound table makes it appear in the grid at once, so
                    // RowCount below already includes it.
                    PMTDPart1DataSet.Tables["PMTDPart1"].Rows.Add(newrow);
					dtGPMTDPart1.AutoSizeColumns();
					lbNumberItems.Text = dtGPMTDPart1.RowCount.ToString() + " รายการ";
					// The name is regenerated after the row is added, so the new item is part of
					// it.
					AutoName();
				}
				else
				{
					MessageBox.Show(strErrorText, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

        /// <summary>
        /// Opens the group or brand picker for the Buy list and appends a scope row, unless the
        /// same pair of group and brand IDs is already listed.
        /// </summary>
        private void btAddScope1_Click(object sender, System.EventArgs e)
        {
            fPMTAddScope myFormAddScope = new fPMTAddScope();
            long lID;
            long lProductGroupID;
            long lBrandID;
            string strProductGroupName;
            string strBrandName;
            bool bComplete = true;
            string strErrorText = "";
            DataRow newrow;
            decimal cNumber;
            string strTemp;

			if ((iPMTType == 6) || (iPMTType == 7) || (iPMTType == 8) || (iPMTType == 9))
			{
				// Quantity types ask for a quantity along with the scope. Threshold types use mode
				// -1 and store 0.
				myFormAddScope.iMode = 0;
			}
			else if ((iPMTType == 10) || (iPMTType == 11) || (iPMTType == 12))
			{
				myFormAddScope.iMode = -1;
			}

			myFormAddScope.WindowState = FormWindowState.Normal;
			myFormAddScope.myClass = myClass;
			myFormAddScope.lLoginONumber = lLoginONumber;
            if (myFormAddScope.ShowDialog() == DialogResult.OK)
            {
                lProductGroupID = myFormAddScope.lProductGroupID;
                lBrandID = myFormAddScope.lBrandID;
                strProductGroupName = myFormAddScope.m_strProductGroupName;
                strBrandName = myFormAddScope.m_strBrandName;
				// The scope dialog exposes the chosen IDs, their display names and the quantity
				// text. All of them are read only after OK.
				cNumber = Convert.ToDecimal(myFormAddScope.tbNumber.Text);

                //set checking for duplick item
                for (int i = 0; (i < PMTDPart1DataSet.Tables["PMTDPart1"].Rows.Count) && bComplete; i++)
                {
                    // A scope counts as a duplicate only when both group and brand match, so the
                    // same group with another brand is accepted. Product rows carry 0 for both
                    // IDs.
                    if ((lProductGroupID == Convert.ToInt32(PMTDPart1DataSet.Tables["PMTDPart1"].Rows[i]["ProductGroupID"])) &&
                        (lBrandID == Convert.ToInt32(PMTDPart1DataSet.Tables["PMTDPart1"].Rows[i]["BrandID"])))
                    {
                        bComplete = false;
                        // The error text names only the non-zero parts of the pair, so a
                        // brand-only scope does not print an empty group line.
                        strErrorText = "ไม่สามารถเพิ่มรายการได้เนื่องจาก\n";
                        if (lProductGroupID != 0)
                        {
                            strErrorText += "กลุ่มสินค้า : " + strProductGroupName + "\n";
                        }
                        if (lBrandID != 0)
                        {
                            strErrorText += "ยี่ห้อสินค้า : " + strBrandName + "\n";
                        }
						strErrorText += "มีในรายการโปรโมชั่นส่วนซื้ออยู่แล้ว !";
                    }
                }

                //set row
                if (bComplete)
				{
                    lID = dtGPMTDPart1.RowCount + 1;

                    newrow = PMTDPart1DataSet.Tables["PMTDPart1"].NewRow();
                    newrow["Item"] = lID;
                    // Scope rows use PN 0. That keeps them out of the product duplicate check and
                    // is stored as-is in PMTD.PN.
                    newrow["PN"] = 0;
                    newrow["ProductName"] = "";
                    newrow["ProductGroupID"] = lProductGroupID;
                    newrow["ProductGroupName"] = strProductGroupName;
                    newrow["BrandID"] = lBrandID;
                    newrow["BrandName"] = strBrandName;
					// ConditionName becomes "group X brand Y", "brand Y" or "group X", depending
					// on which IDs are non-zero. A zero ID leaves that part out of the text.
					strTemp = "";
					if (lProductGroupID != 0)
					{
						strTemp = "กลุ่มสินค้า " + strProductGroupName;
                    }
					if (lBrandID != 0)
					{
						if (strTemp != "")
						{
							strTemp += " ยี่ห้อ ";
						}
						else
						{
							strTemp += "สินค้ายี่ห้อ ";
						}
						strTemp += strBrandName;
                    }
					newrow["ConditionName"] = strTemp;

					if ((iPMTType == 6) || (iPMTType == 7) || (iPMTType == 8) || (iPMTType == 9))
					{
						newrow["Number"] = cNumber;
					}
					else if ((iPMTType == 10) || (iPMTType == 11) || (iPMTType == 12))
					{
						newrow["Number"] = 0;
					}
                    
                    PMTDPart1DataSet.Tables["PMTDPart1"].Rows.Add(newrow);
                    dtGPMTDPart1.AutoSizeColumns();
                    lbNumberItems.Text = dtGPMTDPart1.RowCount.ToString() + " รายการ";
                    // The name is rebuilt so the new scope text appears in it.
                    AutoName();
                }
                else
                {
                    MessageBox.Show(strErrorText, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Removes the selected Buy row and renumbers the rest. It does nothing when the grid is
        /// empty.
        /// </summary>
        private void btDelete1_Click(object sender, System.EventArgs e)
        {
            int i;

            // The RowCount check keeps GetRow(Row) from being called when no row exists.
            if (dtGPMTDPart1.RowCount > 0)
            {
                // GetRow(...).RowIndex maps the selected grid row back to its DataTable index.
                // AcceptChanges removes the deleted row at once, so Rows indices keep matching
                // grid rows during the renumbering below.
                PMTDPart1DataSet.Tables["PMTDPart1"].Rows[dtGPMTDPart1.GetRow(dtGPMTDPart1.Row).RowIndex].Delete();
                PMTDPart1DataSet.Tables["PMTDPart1"].AcceptChanges();
                // Items are renumbered 1..n in grid order after a delete, so the next add's
                // RowCount + 1 cannot repeat an existing Item. Example: delete item 2 of 3; the
                // old item 3 becomes 2 and the next add gets 3.
                for (i = 0; i < dtGPMTDPart1.RowCount; i++)
                {
                    PMTDPart1DataSet.Tables["PMTDPart1"].Rows[dtGPMTDPart1.GetRow(i).RowIndex]["Item"] = i + 1;
                }

                // The counter and the name are refreshed after renumbering, so both match the
                // remaining rows.
                lbNumberItems.Text = dtGPMTDPart1.RowCount.ToString() + " รายการ";
                AutoName();
            }
        }

		/// <summary>
		/// Opens the product picker for Part 2 and appends the chosen product together with its
		/// quantity and value fields, unless the PN is already listed in Part 2.
		/// </summary>
		private void btAddProduct2_Click(object sender, System.EventArgs e)
		{
            fPMTAddProduct myFormAddProduct = new fPMTAddProduct();
            long lID;
            long lPN;
            string strName;
            bool bComplete = true;
            string strErrorText = "";
            DataRow newrow;
            decimal cNumber;
            decimal cPrice;
            decimal cDiscountP;
            decimal cDiscountM;

			// The dialog's iMode follows the same type-to-column mapping as
			// HideGridColumnPMTDPart2.
			if (iPMTType == 6)
			{
				myFormAddProduct.iMode = 0;
			}
			else if ((iPMTType == 7) || (iPMTType == 10))
			{
				myFormAddProduct.iMode = 1;
			}
			else if ((iPMTType == 8) || (iPMTType == 11))
			{
				myFormAddProduct.iMode = 2;
			}
			else if ((iPMTType == 9) || (iPMTType == 12))
			{
				myFormAddProduct.iMode = 3;
			}

			myFormAddProduct.WindowState = FormWindowState.Normal;
			myFormAddProduct.myClass = myClass;
			myFormAddProduct.lLoginONumber = lLoginONumber;
			if (myFormAddProduct.ShowDialog() == DialogResult.OK)
			{
				lPN = myFormAddProduct.lPN;
				strName = myFormAddProduct.lbProductName.Text;
				cNumber = Convert.ToDecimal(myFormAddProduct.tbNumber.Text);
				cPrice = Convert.ToDecimal(myFormAddProduct.tbPrice.Text);
                cDiscountP = Convert.ToDecimal(myFormAddProduct.tbDiscountP.Text);
                // All three value fields are read whatever the type. The grid hides the unused
                // ones, but InsertPromotion still writes their values to PMTD.
                cDiscountM = Convert.ToDecimal(myFormAddProduct.tbDiscountM.Text);

				//set checking for duplick item
				for (int i=0; (i < PMTDPart2DataSet.Tables["PMTDPart2"].Rows.Count) && bComplete; i++)
				{
					if (lPN == Convert.ToInt32(PMTDPart2DataSet.Tables["PMTDPart2"].Rows[i]["PN"]))
					{
						bComplete = false;
						strErrorText = "ไม่สามารถเพิ่มรายการได้เนื่องจาก\nสินค้า " + strName + " มีในรายการโปรโมชั่น";
						// The message ending follows the type, naming the free list for type 6 and
						// the special-price list otherwise.
						if (iPMTType == 6)
						{
							strErrorText += "ส่วนแถมอยู่แล้ว !";
						}
						else
						{
							strErrorText += "ที่สามารถซื้อได้ในราคาพิเศษอยู่แล้ว !";
						}
					}
				}

				//set row
				if (bComplete)
				{
					// The new Item number is one past the current count, the same rule the delete
					// handlers keep by renumbering.
					lID = dtGPMTDPart2.RowCount + 1;

					newrow = PMTDPart2DataSet.Tables["PMTDPart2"].NewRow();
					newrow["Item"] = lID;
					newrow["PN"] = lPN;
					newrow["ProductName"] = strName;
					newrow["ProductGroupID"] = 0;
					newrow["ProductGroupName"] = "";
					newrow["BrandID"] = 0;
					newrow["BrandName"] = "";
					newrow["ConditionName"] = strName;
                    // Part 2 always stores the quantity from the dialog, for every type, unlike
                    // Part 1 on threshold types.
                    newrow["Number"] = cNumber;
                    newrow["Price"] = cPrice;
                    newrow["DiscountP"] = cDiscountP;
                    newrow["DiscountM"] = cDiscountM;
                    PMTDPart2DataSet.Tables["PMTDPart2"].Rows.Add(newrow);
					dtGPMTDPart2.AutoSizeColumns();
					lbNumberItems2.Text = dtGPMTDPart2.RowCount.ToString() + " รายการ";
					AutoName();
				}
				else
				{
					MessageBox.Show(strErrorText, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

        /// <summary>
        /// Opens the scope picker for Part 2 and appends a group or brand row with its quantity and
        /// value fields, unless the same pair of IDs is already in Part 2.
        /// </summary>
        private void btAddScope2_Click(object sender, System.EventArgs e)
        {
            fPMTAddScope myFormAddScope = new fPMTAddScope();
            long lID;
            long lProductGroupID;
            long lBrandID;
            string strProductGroupName;
            string strBrandName;
            bool bComplete = true;
            string strErrorText = "";
            DataRow newrow;
            decimal cNumber;
            string strTemp;
            decimal cPrice;
            decimal cDiscountP;
            decimal cDiscountM;

			if (iPMTType == 6)
			{
				myFormAddScope.iMode = 0;
			}
			else if ((iPMTType == 7) || (iPMTType == 10))
			{
				myFormAddScope.iMode = 1;
			}
			else if ((iPMTType == 8) || (iPMTType == 11))
			{
				myFormAddScope.iMode = 2;
			}
			else if ((iPMTType == 9) || (iPMTType == 12))
			{
				myFormAddScope.iMode = 3;
			}

			myFormAddScope.WindowState = FormWindowState.Normal;
			myFormAddScope.myClass = myClass;
			myFormAddScope.lLoginONumber = lLoginONumber;
            if (myFormAddScope.ShowDialog() == DialogResult.OK)
            {
                lProductGroupID = myFormAddScope.lProductGroupID;
                lBrandID = myFormAddScope.lBrandID;
                strProductGroupName = myFormAddScope.m_strProductGroupName;
                strBrandName = myFormAddScope.m_strBrandName;
                cNumber = Convert.ToDecimal(myFormAddScope.tbNumber.Text);
                cPrice = Convert.ToDecimal(myFormAddScope.tbPrice.Text);
                cDiscountP = Convert.ToDecimal(myFormAddScope.tbDiscountP.Text);
                // The same four values as btAddProduct2_Click, read from the scope dialog's text
                // boxes.
                cDiscountM = Convert.ToDecimal(myFormAddScope.tbDiscountM.Text);

				//set checking for duplick item
				for (int i=0; (i < PMTDPart2DataSet.Tables["PMTDPart2"].Rows.Count) && bComplete; i++)
				{
					// As in Part 1, a duplicate means both group and brand match. Product rows
					// with 0 and 0 only match a scope that also has both IDs 0.
					if ((lProductGroupID == Convert.ToInt32(PMTDPart2DataSet.Tables["PMTDPart2"].Rows[i]["ProductGroupID"])) &&
						(lBrandID == Convert.ToInt32(PMTDPart2DataSet.Tables["PMTDPart2"].Rows[i]["BrandID"])))
					{
						bComplete = false;
						strErrorText = "ไม่สามารถเพิ่มรายการได้เนื่องจาก\n";
						if (lProductGroupID != 0)
						{
							strErrorText += "กลุ่มสินค้า : " + strProductGroupName + "\n";
						}
						if (lBrandID != 0)
						{
							strErrorText += "ยี่ห้อสินค้า : " + strBrandName + "\n";
						}
						// The message appends the list-specific ending after a generic phrase.
						strErrorText += "มีในรายการโปรโมชั่น !";
						if (iPMTType == 6)
						{
							strErrorText += "ส่วนแถมอยู่แล้ว !";
						}
						else
						{
							strErrorText += "ที่สามารถซื้อได้ในราคาพิเศษอยู่แล้ว !";
						}
					}
				}

                //set row
                if (bComplete)
				{
                    lID = dtGPMTDPart2.RowCount + 1;

                    newrow = PMTDPart2DataSet.Tables["PMTDPart2"].NewRow();
                    newrow["Item"] = lID;
                    // Scope rows store PN 0 and empty product text, the same as in Part 1.
                    newrow["PN"] = 0;
                    newrow["ProductName"] = "";
                    newrow["ProductGroupID"] = lProductGroupID;
                    newrow["ProductGroupName"] = strProductGroupName;
                    newrow["BrandID"] = lBrandID;
                    newrow["BrandName"] = strBrandName;
					strTemp = "";
					if (lProductGroupID != 0)
					{
						strTemp = "กลุ่มสินค้า " + strProductGroupName;
                    }
					if (lBrandID != 0)
					{
						if (strTemp != "")
						{
							strTemp += " ยี่ห้อ ";
						}
						else
						{
							strTemp += "สินค้ายี่ห้อ ";
						}
						strTemp += strBrandName;
                    }
					// The condition text follows the same group and brand pattern as in
					// btAddScope1_Click.
					newrow["ConditionName"] = strTemp;
                    newrow["Number"] = cNumber;
                    newrow["Price"] = cPrice;
                    newrow["DiscountP"] = cDiscountP;
                    newrow["DiscountM"] = cDiscountM;
                    PMTDPart2DataSet.Tables["PMTDPart2"].Rows.Add(newrow);
                    dtGPMTDPart2.AutoSizeColumns();
                    lbNumberItems2.Text = dtGPMTDPart2.RowCount.ToString() + " รายการ";
                    AutoName();
                }
                else
                {
                    MessageBox.Show(strErrorText, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Deletes the selected Part 2 row and renumbers the rest to 1..n, the same as
        /// btDelete1_Click.
        /// </summary>
        private void btDelete2_Click(object sender, System.EventArgs e)
        {
            int i;

            if (dtGPMTDPart2.RowCount > 0)
            {
                // Same removal and renumbering as btDelete1_Click, for the Part 2 grid.
                PMTDPart2DataSet.Tables["PMTDPart2"].Rows[dtGPMTDPart2.GetRow(dtGPMTDPart2.Row).RowIndex].Delete();
                PMTDPart2DataSet.Tables["PMTDPart2"].AcceptChanges();
                for (i = 0; i < dtGPMTDPart2.RowCount; i++)
                {
                    // Item is rewritten through the grid's row-to-table mapping, so the numbers
                    // follow grid order.
                    PMTDPart2DataSet.Tables["PMTDPart2"].Rows[dtGPMTDPart2.GetRow(i).RowIndex]["Item"] = i + 1;
                }

                lbNumberItems2.Text = dtGPMTDPart2.RowCount.ToString() + " รายการ";
                AutoName();
			}
        }

		/// <summary>
		/// Sends OK to the insert or the edit path. Each one validates, confirms and closes the
		/// form on success.
		/// </summary>
		private void btOK_Click(object sender, System.EventArgs e)
		{
			if (iMode == 0)
			{
				InsertPromotion();
			}
			else
			{
				EditPromotion();
			}
		}
		
		/// <summary>
		/// Normalises the input fields before validation. Both Insert and Edit call it first.
		/// </summary>
		private void MakeTrueValue()
		{
			//Name
			tbName.Text = tbName.Text.Trim();
			// The name is capped at 300 characters to match tbName.MaxLength.
			if(tbName.Text.Length > 300)
			{
				tbName.Text = tbName.Text.Substring(0,300);
			}

            //tbReachPrice & tbPriority
            tbReachPriceLeave();
            // Both normalisers run here so the values are clean even if their Leave event has not
            // fired before OK.
            tbPriorityLeave();

			//Get value at datetime control
			if (dpStartDate.Focused)
			{
				btOK.Focus();
				// Moving focus off the date picker and back makes it commit a value the user is
				// still typing, so Value reflects what is on screen.
				dpStartDate.Focus();
			}
			else if (dpEndDate.Focused)
			{
				btOK.Focus();
				dpEndDate.Focus();
			}
		}

		/// <summary>
		/// Validates, asks for confirmation, then writes PMT, PMTD and PMTBranch in one transaction
		/// and adds the row to the parent list. Each step runs only while bComplete is true, so the
		/// first failure skips the rest and its message is the one shown.
		/// </summary>
		private void InsertPromotion()
		{
			SqlConnection sqlConnect = new SqlConnection(myClass.ConnectionString);
			SqlCommand sqlCommand = sqlConnect.CreateCommand();
			// Stays null until BeginTransaction succeeds. The rollback branch uses that null check
			// to know whether there is anything to undo.
			SqlTransaction sqlTransition = null;
			SqlDataReader sqlDR;
			string strErrorMessage = "";
			bool bComplete = true;
			long lID = 0;
			// Receives the ticked branch rows, first for validation and then again in sorted order
			// for the inserts.
			DataRow[] dr=null;
			DataRow newrow;
			long lBranchID;

			this.Cursor = Cursors.WaitCursor;
			// Normalisation runs before validation, so the checks below see the trimmed name and
			// the reformatted numbers.
			MakeTrueValue();

			//Validate Data
			//---Name
			if (bComplete)
			{
				// A blank name stops the save and sends focus back to the name box.
				if (tbName.Text == "")
				{
					bComplete = false;
					strErrorMessage = "กรุณาป้อนชื่อโปรโมชั่น ก่อนกดปุ่ม OK!";
					tbName.Focus();
				}
			}
			//---Buy table
			if (bComplete)
			{
				// At least one Buy row is required. Focus goes to the add-product button so the
				// user can add one.
				if (!(dtGPMTDPart1.RowCount > 0))
				{
					bComplete = false;
					strErrorMessage = "กรุณาเลือกสินค้าที่จะจัดโปรโมชั่น ในส่วนซื้อ ก่อนกดปุ่ม OK!";
					btAddProduct1.Focus();
				}
			}
			//---Exchange table
			if (bComplete)
			{
				// At least one Part 2 row is required. The message wording depends on whether the
				// type gives free items or special prices.
				if (!(dtGPMTDPart2.RowCount > 0))
				{
					bComplete = false;
					strErrorMessage = "กรุณาเลือกสินค้าที่จะจัดโปรโมชั่น";
					if (iPMTType == 6)
					{
						strErrorMessage += "ในส่วนแถม ก่อนกดปุ่ม OK!";
					}
					else
					{
						strErrorMessage += "ในส่วนที่มีสิทธิ์ซื้อในราคาพิเศษ ก่อนกดปุ่ม OK!";
					}
					btAddProduct2.Focus();
				}
			}
			//---Price
			if (bComplete)
			{
                if ((iPMTType == 10) || (iPMTType == 11) || (iPMTType == 12))
                {
                    // Threshold types need a reach amount above zero. MakeTrueValue has already
                    // normalised the text, with unreadable input turned into 0.
                    if (Convert.ToDecimal(tbReachPrice.Text) == 0)
                    {
                        bComplete = false;
                        strErrorMessage = "จำนวนเงินที่ต้องซื้อครบ ต้องมากกว่า 0 บาท!";
                        tbReachPrice.Focus();
                    }
                }
            }
			//---End day
			if (bComplete)
			{
				// An end date equal to the start date is accepted; the stored times still span
				// that whole day.
				if (dpEndDate.Value < dpStartDate.Value)
				{
					bComplete = false;
					strErrorMessage = "วันสุดท้ายของโปรโมชั่น ต้องไม่น้อยกว่าวันที่เริ่มใช้โปรโมชั่น!";
					dpEndDate.Focus();
				}
			}
			//---Branch
			if (bComplete)
			{
				// The filter works on the table's boolean Use column, so rows the user ticked in
				// the grid are counted.
				dr = BranchDataSet.Tables["Branch"].Select("Use = true");
				if (dr.Length == 0)
				{
					bComplete = false;
					strErrorMessage = "กรุณาทำเครื่องหมายเช็คถูกที่ ตาราง Branch (สาขา) อย่างน้อย 1 รายการ ก่อนกดปุ่ม OK !";
				}
			}
			//---Confrim for Insert?
			if (bComplete)
			{
				// After insert, only name, priority, dates, comment and branches can be edited.
				// Wrong items or prices mean cancelling the promotion and adding a new one.
				// Declining clears the message, so no error box follows.
				if(MessageBox.Show("การเพิ่มโปรโมชั่น เมื่อกดปุ่มเพิ่มไปแล้ว\n" + 
					"จะไม่สามารถกลับมาแก้ไข รายละเอียดสินค้าและระคาที่จัดโปรโมชั่นได้\n" +
					"จะสามารถแก้ไขได้แค่ ชื่อโปรโมชั่น, ลำดับความสำคัญ,\n" +
					"วันที่เริ่ม, ถึงวันที่, หมายเหตุ และ สาขาที่สามารถใช้ได้\n" +
					"หากจัดรายการสินค้าและราคาผิด ต้องยกเลิกรายการที่ผิดแล้วเพิ่มใหม่เท่านั้น\n\n" +
					"คุณต้องการเพิ่มโปรโมชั่น แน่ใจหรือไม่ ?", "Comfirm message",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
				{
					bComplete = false;
					strErrorMessage = "";
				}
			}

			//Open Connection
			if (bComplete)
			{
				// Opening and beginning the transaction are inside a try, so a connection failure
				// becomes the shown error message.
				try
				{
					sqlConnect.Open();
					sqlTransition = sqlConnect.BeginTransaction();
					// Every later statement runs on this command, so all of them belong to the
					// same transaction.
					sqlCommand.Transaction = sqlTransition;
				}
				catch (Exception ep)
				{
					bComplete = false;
					strErrorMessage = ep.Message;
				}
			}

			//Get ID
			if (bComplete)
			{
				lID = 0;
				// The new ID is MAX(ID) + 1, read inside the transaction. On an empty PMT table
				// MAX returns NULL, lID stays 0 and the first promotion gets ID 1.
				sqlCommand.CommandText = "SELECT MAX(PMT.ID) FROM PMT";
				// The MAX query runs on the same transactional command as the inserts that follow.
				sqlDR = sqlCommand.ExecuteReader();
				if (sqlDR.HasRows)
				{
					if(sqlDR.Read())
					{
						if(!sqlDR.IsDBNull(0))
						{
							// ID is read as Int32, so the PMT.ID column must be int.
							lID = Convert.ToInt32(sqlDR.GetInt32(0));
						}
					}
				}
				// The reader must be closed before the next ExecuteNonQuery on this connection,
				// which allows only one open reader.
				sqlDR.Close();
				// Example: the largest existing ID is 41, so lID becomes 42. The same value is
				// used as the foreign key in every PMTD and PMTBranch row below.
				lID = lID + 1;
			}

			//Insert Data
			if (bComplete)
			{
				try
				{
					//PMT
					sqlCommand.CommandText = "INSERT INTO PMT(ID,Type,Name,Price,DiscountP,DiscountM,Priority,SDate,EDate,Comment,CONumber,UONumber,CTime,UTime) Values(" + 
						lID.ToString() + "," +
						iPMTType.ToString()+ ",@Name," +
						"@Price," + 
						"0,0," +
                        "@Priority,'" +
						dpStartDate.Value.Month.ToString() + "-" + dpStartDate.Value.Day.ToString() + "-" + dpStartDate.Value.Year.ToString() + " 00:00:00.00','" +
						dpEndDate.Value.Month.ToString() + "-" + dpEndDate.Value.Day.ToString() + "-" + dpEndDate.Value.Year.ToString() + " 23:59:59.99',";
					// These parameters fill the @Name, @Price and @Priority placeholders already
					// written into the text above.
					sqlCommand.Parameters.AddWithValue("@Name", tbName.Text);
					sqlCommand.Parameters.AddWithValue("@Price", Convert.ToDecimal(tbReachPrice.Text));
					// tbPriorityLeave has already normalised the text, so this conversion gets
					// digits only, or "0".
					sqlCommand.Parameters.AddWithValue("@Priority", Convert.ToInt32(tbPriority.Text));
					// An empty comment is stored as NULL, not an empty string.
					if(tbComment.Text == "")
					{
						sqlCommand.CommandText += "NULL,";
					}
					else
					{
						sqlCommand.CommandText += "@Comment,";
						sqlCommand.Parameters.AddWithValue("@Comment", tbComment.Text);
					}
					// Creator and last updater are both the current login at creation.
					sqlCommand.CommandText += lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
					// The header row is written first, so its ID exists before any detail or
					// branch row refers to it.
					sqlCommand.ExecuteNonQuery();

					//PMTD
					for(int i=0; i<dtGPMTDPart1.RowCount; i++)
					{
						// Part 1 rows store 0 for Price, DiscountP and DiscountM; Part 2 rows
						// carry all three from the grid.
						sqlCommand.CommandText = "INSERT INTO PMTD(ID,Item,Part,PN,ProductGroupID,BrandID,Number,Price,DiscountP,DiscountM) Values(" +
							lID.ToString() + "," + 
							Convert.ToInt32(dtGPMTDPart1.GetRow(i).Cells["Item"].Value) + ",1," + 
							Convert.ToInt32(dtGPMTDPart1.GetRow(i).Cells["PN"].Value) + "," +
							Convert.ToInt32(dtGPMTDPart1.GetRow(i).Cells["ProductGroupID"].Value) + "," +
							Convert.ToInt32(dtGPMTDPart1.GetRow(i).Cells["BrandID"].Value) + "," +
							Convert.ToDecimal(dtGPMTDPart1.GetRow(i).Cells["Number"].Value) + "," +
                            "0,0,0)";
						sqlCommand.ExecuteNonQuery();
					}
					// Part 2 rows write all three value columns, including the ones the grid hides
					// for this type.
					for(int i=0; i<dtGPMTDPart2.RowCount; i++)
					{
						sqlCommand.CommandText = "INSERT INTO PMTD(ID,Item,Part,PN,ProductGroupID,BrandID,Number,Price,DiscountP,DiscountM) Values(" +
							lID.ToString() + "," + 
							Convert.ToInt32(dtGPMTDPart2.GetRow(i).Cells["Item"].Value) + ",2," + 
							Convert.ToInt32(dtGPMTDPart2.GetRow(i).Cells["PN"].Value) + "," +
							Convert.ToInt32(dtGPMTDPart2.GetRow(i).Cells["ProductGroupID"].Value) + "," +
							Convert.ToInt32(dtGPMTDPart2.GetRow(i).Cells["BrandID"].Value) + "," +
							Convert.ToDecimal(dtGPMTDPart2.GetRow(i).Cells["Number"].Value) + "," +
							Convert.ToDecimal(dtGPMTDPart2.GetRow(i).Cells["Price"].Value) + "," +
							Convert.ToDecimal(dtGPMTDPart2.GetRow(i).Cells["DiscountP"].Value) + "," +
							Convert.ToDecimal(dtGPMTDPart2.GetRow(i).Cells["DiscountM"].Value) + ")";
						sqlCommand.ExecuteNonQuery();
					}

					//PMTBranch
					dr = BranchDataSet.Tables["Branch"].Select("Use = true", "BranchNumber ASC");
					for (int i = 0; i < dr.Length; i++)
					{
						lBranchID = Convert.ToInt32(dr[i]["BranchNumber"]);

						sqlCommand.CommandText = "INSERT INTO PMTBranch(ID,BranchNumber) Values(" +
							lID.ToString() + "," +
							lBranchID.ToString() + ")";
						sqlCommand.ExecuteNonQuery();
					}
				}
				catch(Exception ep)
				{
					// Any failed statement clears bComplete. The transaction is then discarded
					// instead of committed, and the message shown is the exception text.
					bComplete = false;
					strErrorMessage = ep.Message;
				}
			}

			//End
			if (bComplete)
			{
				//Commit
				sqlTransition.Commit();
				sqlTransition = null;

				//Set Add Row
				newrow = fParent.PMTDataSet.Tables["PMT"].NewRow();
				newrow["ID"] = lID;
				newrow["PMTType"] = iPMTType;
				newrow["Priority"] = Convert.ToInt32(tbPriority.Text);
				newrow["PMTName"] = tbName.Text;
				newrow["SDate"] = dpStartDate.Value;
				newrow["EDate"] = dpEndDate.Value;
				// The parent row receives an empty string for a blank comment, while the database
				// row holds NULL.
				newrow["Comment"] = tbComment.Text;
				// COName and UOName receive the login number as text.
				newrow["COName"] = lLoginONumber.ToString();
				// CTime and UTime in the parent row come from the client clock. The database row
				// uses the server's GetDate().
				newrow["CTime"] = System.DateTime.Now;
				newrow["UOName"] = lLoginONumber.ToString();
				newrow["UTime"] = System.DateTime.Now;
				// Adding the row to the parent's bound table shows it in fParent.dtGPMT, and the
				// count label is refreshed after.
				fParent.PMTDataSet.Tables["PMT"].Rows.Add(newrow);
				fParent.dtGPMT.AutoSizeColumns();
				fParent.lbNumberItems.Text = fParent.dtGPMT.RowCount.ToString() + " รายการ";

                //Message Box
                MessageBox.Show("เพิ่มโปรโมชั่น เรียบร้อยแล้ว.", "Add Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				//Transition Rollback
				if (sqlTransition != null)
				{
					// Disposing an uncommitted SqlTransaction rolls it back, so no PMT, PMTD or
					// PMTBranch row from this attempt remains after a failed step.
					sqlTransition.Dispose();
					sqlTransition = null;
				}

				//Show Error Message
				if (strErrorMessage != "")
				{
					MessageBox.Show(strErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			//Close Connection
			sqlConnect.Close();
			this.Cursor = Cursors.Default;

			
			//Close Form
			if (bComplete)
			{
				this.Close();
            }
		}

		/// <summary>
		/// Rebuilds the name from both grids, but only while cbAutoName is checked; an unchecked
		/// box leaves the typed name alone. It runs after every add, delete and reach-amount
		/// change.
		/// </summary>
		private void AutoName()
		{
			decimal cNumber;
            decimal cFreePriceWhenNumber;
			decimal cPrice;
			decimal cDiscountP;
            decimal cDiscountM;
            // When the box is unticked the whole method is skipped, and a name the user typed
            // stays as it is.
            if (cbAutoName.Checked)
			{
				string strName = "";
				// The generated name always starts with the Thai word for "buy", followed by each
				// Buy row's condition text.
				strName = "ซื้อ";

                //Buy Scope
                for (int i = 0; i < dtGPMTDPart1.RowCount; i++)
				{
                    // From the second row on, each entry is joined with a Thai connective, so the
                    // rows read as one list.
                    if (i > 0) 
					{
						strName += " กับ";
					}
					strName += " " + Convert.ToString(dtGPMTDPart1.GetRow(i).Cells["ConditionName"].Value).Trim();
                    cNumber = Convert.ToDecimal(dtGPMTDPart1.GetRow(i).Cells["Number"].Value);
					if ((iPMTType == 6) || (iPMTType == 7) || (iPMTType == 8) || (iPMTType == 9))
					{
						// "#0" rounds the quantity for display only; 2.5 shows as 3. The stored
						// Number keeps its decimals.
						strName += " " + cNumber.ToString("#0") + " ชิ้น";
                    }
                }

                //Free
                if (iPMTType == 6)
                {
                    strName += " แล้วแถม ";
				}
				else if ((iPMTType == 7) || (iPMTType == 8) || (iPMTType == 9))
				{
					strName += " แล้วสามารถซื้อ ";
				}
				else if ((iPMTType == 10) || (iPMTType == 11) || (iPMTType == 12))
                {
                    // The threshold text is parsed again here instead of using a stored value,
                    // because this runs on every TextChanged, even with half-typed input. Text
                    // that cannot be parsed counts as 0.
                    try
                    {
                        cFreePriceWhenNumber = Convert.ToDecimal(tbReachPrice.Text);
                    }
                    catch
                    {
                        cFreePriceWhenNumber = 0;
                    }
                    // The reach amount uses the configured comma format, while item prices and
                    // discounts below always use "#0.00".
                    strName += " ครบ " + cFreePriceWhenNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " บาท แล้วสามารถซื้อ ";
                }

                //Free Scope
                for (int i = 0; i < dtGPMTDPart2.RowCount; i++)
                {
                    if (i > 0) 
					{
						strName += " กับ";
					}
					// Example for type 7: Buy row "A" with quantity 2 and Part 2 row "B" with
					// quantity 1 at price 50 give "ซื้อ A 2 ชิ้น แล้วสามารถซื้อ  B 1 ชิ้น ในราคา
					// 50.00 บาท". The double space comes from the phrase's trailing space plus the
					// leading space added here.
					strName += " " + Convert.ToString(dtGPMTDPart2.GetRow(i).Cells["ConditionName"].Value).Trim();
                    cNumber = Convert.ToDecimal(dtGPMTDPart2.GetRow(i).Cells["Number"].Value);
                    cPrice = Convert.ToDecimal(dtGPMTDPart2.GetRow(i).Cells["Price"].Value);
                    cDiscountP = Convert.ToDecimal(dtGPMTDPart2.GetRow(i).Cells["DiscountP"].Value);
                    cDiscountM = Convert.ToDecimal(dtGPMTDPart2.GetRow(i).Cells["DiscountM"].Value);
                    // Part 2 quantities always appear in the name, for every type, rounded for
                    // display with "#0".
                    strName += " " +  cNumber.ToString("#0") + " ชิ้น";
                    // Only the value that belongs to the type is printed: price for 7 and 10,
                    // percent discount for 8 and 11, cash discount for 9 and 12. Type 6 prints
                    // none.
                    if ((iPMTType == 7) || (iPMTType == 10))
					{
						strName += " ในราคา " + cPrice.ToString("#0.00") + " บาท";
                    }
                    else if ((iPMTType == 8) || (iPMTType == 11))
					{
						strName += " ได้ส่วนลด " + cDiscountP.ToString("#0.00") + "%";
                    }
                    else if ((iPMTType == 9) || (iPMTType == 12))
					{
						strName += " ได้ส่วนลด " + cDiscountM.ToString("#0.00") + " บาท";
                    }
                }

                //Check
                if (strName.Length > 299)
                {
                    // Setting Text from code is not limited by MaxLength, so the generated name is
                    // cut here. 299 characters keeps it within the 300 that MakeTrueValue also
                    // enforces.
                    strName = strName.Remove(299);
                }

                //set
                tbName.Text = strName;
            }
		}

		/// <summary>
		/// Loads the header, detail rows and branch links for lbID into the form. It runs once from
		/// Load in edit mode, after the empty grids are bound.
		/// </summary>
		private void GetPMTData()
		{
			SqlConnection sqlConnect = new SqlConnection(myClass.ConnectionString);
			SqlCommand sqlCommand = sqlConnect.CreateCommand();
			SqlDataReader sqlDR;
			int iOrdinal = 0;
			DataRow[] dr = null;
			long lBranchNumber = 0;
			long lPart = 0;
			long lItem = 0;
			long lPN = 0;
			string strProductName = "";
			long lProductGroupID = 0;
			string strProductGroupName = "";
			long lBrandID = 0;
			string strBrandName = "";
			decimal cNumber = 0;
			decimal cPrice = 0;
			decimal cDiscountP = 0;
			decimal cDiscountM = 0;
			DataRow newdr = null;
			string strConditionName = "";
            
            this.Cursor = Cursors.WaitCursor;
			// The connection stays open for all three queries and is closed at the end.
			sqlConnect.Open();
			// One @ID parameter, taken from lbID, serves all three queries below. lbID must hold
			// the promotion's ID before Load runs in edit mode.
			sqlCommand.Parameters.AddWithValue("@ID", lbID.Text);

			//Get PMT
			sqlCommand.CommandText = "SELECT PMT.Name AS 'PMTName',PMT.Price,PMT.DiscountP,PMT.DiscountM,PMT.Priority,PMT.SDate,PMT.EDate,PMT.Comment,PMT.Status " +
				" FROM PMT " + 
				" WHERE PMT.ID = @ID";
			sqlDR = sqlCommand.ExecuteReader();
			// If no PMT row has this ID, the header fields keep their defaults, and the detail and
			// branch queries simply return no rows.
			if(sqlDR.Read())
			{
				iOrdinal = sqlDR.GetOrdinal("PMTName");
                // TrimEnd removes the trailing padding that fixed-width text columns return.
                tbName.Text = sqlDR.GetString(iOrdinal).TrimEnd();
                iOrdinal = sqlDR.GetOrdinal("Price");
                // The threshold is loaded for every type. It stays hidden and disabled unless the
                // type is 10 to 12.
                tbReachPrice.Text = sqlDR.GetDecimal(iOrdinal).ToString(myClass.GetDecimalPlacesFormatString());
                iOrdinal = sqlDR.GetOrdinal("Priority");
                tbPriority.Text = sqlDR.GetInt32(iOrdinal).ToString();
                iOrdinal = sqlDR.GetOrdinal("SDate");
                dpStartDate.Value = sqlDR.GetDateTime(iOrdinal);
                iOrdinal = sqlDR.GetOrdinal("EDate");
                // The stored end time (23:59:59.99) is loaded into dpEndDate.Value, so an end date
                // on the same day as the start still passes the end-date check when the edit is
                // saved.
                dpEndDate.Value = sqlDR.GetDateTime(iOrdinal);

				iOrdinal = sqlDR.GetOrdinal("Comment");
				if(!sqlDR.IsDBNull(iOrdinal))
				{
					// A NULL comment leaves the box empty, which is also what a later save writes
					// back as NULL.
					tbComment.Text = sqlDR.GetString(iOrdinal).TrimEnd();
				}

				iOrdinal = sqlDR.GetOrdinal("Status");
				if(!sqlDR.IsDBNull(iOrdinal))
				{
					cbStatus.Checked = true;
				}
				else
				{
					cbStatus.Checked = false;
				}
			}
			// Each reader is closed before the command text changes, since the next ExecuteReader
			// needs the connection free.
			sqlDR.Close();

			//Get PMTDPart1 / PMTDPart2
			sqlCommand.CommandText = "SELECT PMTD.Part,PMTD.Item,PMTD.PN,RTRIM(Product.Name) AS 'ProductName',PMTD.ProductGroupID,RTRIM(ProductGroup.Name) AS 'ProductGroupName',PMTD.BrandID,RTRIM(Brand.Name) AS 'BrandName',PMTD.Number,PMTD.Price,PMTD.DiscountP,PMTD.DiscountM " +
				" FROM PMTD " + 
				" LEFT OUTER JOIN Product ON PMTD.PN = Product.PN " + 
				" LEFT OUTER JOIN ProductGroup ON PMTD.ProductGroupID = ProductGroup.ID " + 
				" LEFT OUTER JOIN Brand ON PMTD.BrandID = Brand.ID " + 
				" WHERE PMTD.ID = @ID" +
				" ORDER BY PMTD.Part ASC, PMTD.Item ASC ";
			// Ordering by Part then Item restores both grids in their saved Item order.
			sqlDR = sqlCommand.ExecuteReader();
            while (sqlDR.Read())
			{
				iOrdinal = sqlDR.GetOrdinal("Part");
				// Part and the ID columns are read with GetInt32, so those PMTD columns must be
				// int.
				lPart = sqlDR.GetInt32(iOrdinal);
                iOrdinal = sqlDR.GetOrdinal("Item");
                lItem = sqlDR.GetInt32(iOrdinal);
                iOrdinal = sqlDR.GetOrdinal("PN");
                lPN = sqlDR.GetInt32(iOrdinal);
                iOrdinal = sqlDR.GetOrdinal("ProductName");
                // The LEFT OUTER JOINs return NULL names for rows whose PN, group or brand is 0.
                // These become empty strings, which the condition text logic tests for.
                if (!sqlDR.IsDBNull(iOrdinal))
                {
                    strProductName = sqlDR.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    strProductName = "";
                }
                iOrdinal = sqlDR.GetOrdinal("ProductGroupID");
                lProductGroupID = sqlDR.GetInt32(iOrdinal);
                iOrdinal = sqlDR.GetOrdinal("ProductGroupName");
                if (!sqlDR.IsDBNull(iOrdinal))
                {
                    strProductGroupName = sqlDR.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    strProductGroupName = "";
                }
                iOrdinal = sqlDR.GetOrdinal("BrandID");
                lBrandID = sqlDR.GetInt32(iOrdinal);
                iOrdinal = sqlDR.GetOrdinal("BrandName");
                if (!sqlDR.IsDBNull(iOrdinal))
                {
                    strBrandName = sqlDR.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    strBrandName = "";
                }
                iOrdinal = sqlDR.GetOrdinal("Number");
                // All four numeric columns are read for every row. Part 1 rows simply do not use
                // Price and the discounts.
                cNumber = sqlDR.GetDecimal(iOrdinal);
                iOrdinal = sqlDR.GetOrdinal("Price");
                cPrice = sqlDR.GetDecimal(iOrdinal);
                iOrdinal = sqlDR.GetOrdinal("DiscountP");
                cDiscountP = sqlDR.GetDecimal(iOrdinal);
                iOrdinal = sqlDR.GetOrdinal("DiscountM");
                cDiscountM = sqlDR.GetDecimal(iOrdinal);

                //Set Condition Name
				strConditionName = "";
				// Product rows have a product name. Scope rows fall back to group and brand text,
				// built the same way as in btAddScope1_Click.
				if(strProductName != "")
				{
					strConditionName = strProductName;
				}
				else
				{
					if (lProductGroupID != 0)
					{
						strConditionName = "กลุ่มสินค้า " + strProductGroupName;
					}
					if (lBrandID != 0)
					{
						if (strConditionName != "")
						{
							strConditionName += " ยี่ห้อ ";
						}
						else
						{
							strConditionName += "สินค้ายี่ห้อ ";
						}
						strConditionName += strBrandName;
                    }
				}

                // add to table
				if (lPart == 1)
				{
                    newdr = PMTDPart1DataSet.Tables["PMTDPart1"].NewRow();
					// Item is copied from the database instead of being renumbered, so the grids
					// show the stored numbering.
					newdr["Item"] = lItem;
                    newdr["PN"] = lPN;
                    newdr["ProductName"] = strProductName;
                    newdr["ProductGroupID"] = lProductGroupID;
                    newdr["ProductGroupName"] = strProductGroupName;
                    newdr["BrandID"] = lBrandID;
                    newdr["BrandName"] = strBrandName;
					newdr["ConditionName"] = strConditionName;
					newdr["Number"] = cNumber;
					PMTDPart1DataSet.Tables["PMTDPart1"].Rows.Add(newdr);
					dtGPMTDPart1.AutoSizeColumns();
					lbNumberItems.Text = dtGPMTDPart1.RowCount.ToString() + " รายการ";
                }
				else
                {
                    newdr = PMTDPart2DataSet.Tables["PMTDPart2"].NewRow();
					newdr["Item"] = lItem;
                    newdr["PN"] = lPN;
                    newdr["ProductName"] = strProductName;
                    newdr["ProductGroupID"] = lProductGroupID;
                    newdr["ProductGroupName"] = strProductGroupName;
                    newdr["BrandID"] = lBrandID;
                    newdr["BrandName"] = strBrandName;
					newdr["ConditionName"] = strConditionName;
					newdr["Number"] = cNumber;
					newdr["Price"] = cPrice;
					newdr["DiscountP"] = cDiscountP;
					newdr["DiscountM"] = cDiscountM;
					PMTDPart2DataSet.Tables["PMTDPart2"].Rows.Add(newdr);
					dtGPMTDPart2.AutoSizeColumns();
					lbNumberItems2.Text = dtGPMTDPart2.RowCount.ToString() + " รายการ";
                }
			}
			sqlDR.Close();

			//Get PMTBranch
			sqlCommand.CommandText = "SELECT PMTBranch.BranchNumber " + 
				" FROM PMTBranch " +
				" WHERE PMTBranch.ID = @ID";
			sqlDR = sqlCommand.ExecuteReader();
			while(sqlDR.Read())
			{
				iOrdinal = sqlDR.GetOrdinal("BranchNumber");
				lBranchNumber = sqlDR.GetInt32(iOrdinal);

				//Check Use && set
				dr = BranchDataSet.Tables["Branch"].Select("BranchNumber = " +  lBranchNumber.ToString());
				if (dr.Length != 0)
				{
					// Only branches present in the loaded Branch list can be ticked. A linked
					// branch whose Status is no longer NULL is not shown, so saving an edit
					// rewrites PMTBranch without it.
					dr[0]["Use"] = true;
				}
			}
			sqlDR.Close();

			// No transaction is used here, because GetPMTData only reads.
			sqlConnect.Close();
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Writes only header fields and branch links; PMTD rows are never touched in edit mode. It
		/// follows the same bComplete step chain as InsertPromotion.
		/// </summary>
		private void EditPromotion()
		{
			SqlConnection sqlConnect = new SqlConnection(myClass.ConnectionString);
			SqlCommand sqlCommand = sqlConnect.CreateCommand();
			SqlTransaction sqlTransition = null;
			string strErrorMessage = "";
			bool bComplete = true;
			DataRow[] dr=null;
			long lBranchID;
			DataRow newrow;

			this.Cursor = Cursors.WaitCursor;
			// Normalisation runs first, as in InsertPromotion. It also reformats the reach amount,
			// even though edit never saves it.
			MakeTrueValue();

			//Validate Data
			//---Name
			if (bComplete)
			{
				if (tbName.Text == "")
				{
					bComplete = false;
					strErrorMessage = "กรุณาป้อนชื่อโปรโมชั่น ก่อนกดปุ่ม OK!";
					tbName.Focus();
				}
			}
			//---End day
			if (bComplete)
			{
				// Start and end are compared as full DateTime values, including time of day.
				if (dpEndDate.Value < dpStartDate.Value)
				{
					bComplete = false;
					strErrorMessage = "วันสุดท้ายของโปรโมชั่น ต้องไม่น้อยกว่าวันที่เริ่มใช้โปรโมชั่น!";
					dpEndDate.Focus();
				}
			}
			//---Branch
			if (bComplete)
			{
				// Edit also requires at least one ticked branch, since the existing links are
				// deleted and rewritten.
				dr = BranchDataSet.Tables["Branch"].Select("Use = true");
				if (dr.Length == 0)
				{
					bComplete = false;
					strErrorMessage = "กรุณาทำเครื่องหมายเช็คถูกที่ ตาราง Branch (สาขา) อย่างน้อย 1 รายการ ก่อนกดปุ่ม OK !";
				}
			}

			//Confirm for Edit?
			if (bComplete)
			{
				// Declining clears the message, so no error box follows and the form stays open.
				if(MessageBox.Show("คุณต้องการแก้ไขโปรโมชั่น ใช่หรือไม่ ?", "Comfirm message",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
				{
					bComplete = false;
					strErrorMessage = "";
				}
			}

			//Open Connection
			if (bComplete)
			{
				try
				{
					sqlConnect.Open();
					sqlTransition = sqlConnect.BeginTransaction();
					sqlCommand.Transaction = sqlTransition;
				}
				catch (Exception ep)
				{
					bComplete = false;
					strErrorMessage = ep.Message;
				}
			}

			//UpdateData
			if (bComplete)
			{
				try
				{
					//Query
					sqlCommand.CommandText = "UPDATE PMT SET " +
						"Name = @Name" +
						",Priority = @Priority" +
						",SDate = '" + 
							dpStartDate.Value.Month.ToString() + "-" + dpStartDate.Value.Day.ToString() + "-" + dpStartDate.Value.Year.ToString() + " 00:00:00.00" + 
						"',EDate = '" + 
							dpEndDate.Value.Month.ToString() + "-" + dpEndDate.Value.Day.ToString() + "-" + dpEndDate.Value.Year.ToString() + " 23:59:59.99" +
						"',";
					// The parameters are added once to this command. The DELETE and INSERT
					// statements below reuse the same @ID value.
					sqlCommand.Parameters.AddWithValue("@Name", tbName.Text);
					// @ID is added once here and reused by the branch delete and inserts below.
					sqlCommand.Parameters.AddWithValue("@Priority", Convert.ToInt32(tbPriority.Text));
					sqlCommand.Parameters.AddWithValue("@ID", lbID.Text);
					// A blank comment is written as NULL, the same rule as on insert.
					if(tbComment.Text == "")
					{
						sqlCommand.CommandText += "Comment = NULL,";
					}
					else
					{
						sqlCommand.CommandText += "Comment = @Comment,";
						sqlCommand.Parameters.AddWithValue("@Comment", tbComment.Text);
					}
					// Ticking "Not use" stores Status = 1 and unticking stores NULL. GetPMTData
					// reads any non-NULL Status as ticked.
					if (cbStatus.Checked)
					{
						sqlCommand.CommandText += "Status = 1,";
					}
					else
					{
						sqlCommand.CommandText += "Status = NULL,";
					}
					// Only the updater fields change. CONumber and CTime keep their insert-time
					// values.
					sqlCommand.CommandText += "UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE PMT.ID = @ID";
					sqlCommand.ExecuteNonQuery();

					//PMTBranch
					sqlCommand.CommandText = "DELETE FROM PMTBranch WHERE PMTBranch.ID = @ID";
					sqlCommand.ExecuteNonQuery();
					dr = BranchDataSet.Tables["Branch"].Select("Use = true", "BranchNumber ASC");
					for (int i = 0; i < dr.Length; i++)
					{
						lBranchID = Convert.ToInt32(dr[i]["BranchNumber"]);

						// @ID is still attached to the command, so each INSERT picks up the
						// promotion ID without adding the parameter again.
						sqlCommand.CommandText = "INSERT INTO PMTBranch(ID,BranchNumber) Values(" +
							"@ID," +
							lBranchID.ToString() + ")";
						sqlCommand.ExecuteNonQuery();
					}
				}
				catch(Exception ep)
				{
					// A failure in the update or in any branch statement clears bComplete, and the
					// transaction is discarded further down.
					bComplete = false;
					strErrorMessage = ep.Message;
				}
			}

			//End
			if (bComplete)
			{
				//Commit
				sqlTransition.Commit();
				sqlTransition = null;

				//Set Edit Row
                newrow = fParent.PMTDataSet.Tables["PMT"].Rows[fParent.dtGPMT.GetRow(fParent.dtGPMT.Row).RowIndex];
                newrow["Priority"] = Convert.ToInt32(tbPriority.Text);
				newrow["PMTName"] = tbName.Text;
				newrow["SDate"] = dpStartDate.Value;
				newrow["EDate"] = dpEndDate.Value;
				// The parent row mirrors the stored Status, either 1 or DBNull.
				if (cbStatus.Checked)
				{
					newrow["Status"] = 1;
				}
				else
				{
					newrow["Status"] = System.DBNull.Value;
                }
                // The parent row receives the comment text, so a blank comment shows as an empty
                // string there.
                newrow["Comment"] = tbComment.Text;
				newrow["UOName"] = lLoginONumber.ToString();
				newrow["UTime"] = System.DateTime.Now;
				// The changes show in the parent grid through its binding. Only the column widths
				// are refreshed here.
				fParent.dtGPMT.AutoSizeColumns();

                //Message Box
                MessageBox.Show("แก้ไขโปรโมชั่น เรียบร้อยแล้ว.", "Add Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				//Transition Rollback
				if (sqlTransition != null)
				{
					// Rolls back the PMT update and the branch rewrite together.
					sqlTransition.Dispose();
					sqlTransition = null;
				}

				//Show Error Message
				if (strErrorMessage != "")
				{
					MessageBox.Show(strErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			//Close Connection
			sqlConnect.Close();
			this.Cursor = Cursors.Default;

			
			//Close Form
			if (bComplete)
			{
				this.Close();
            }
		}

		/// <summary>
		/// Unticks every branch in the table. The grid updates through its binding, and OK then
		/// fails the at-least-one-branch check until one is ticked again.
		/// </summary>
		private void btClear_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < BranchDataSet.Tables["Branch"].Rows.Count; i++)
			{
				BranchDataSet.Tables["Branch"].Rows[i]["Use"] = false;
			}
		}

		/// <summary>
		/// Ticks every listed branch. Load also calls btCheckAllClick directly in add mode.
		/// </summary>
		private void btCheckAll_Click(object sender, System.EventArgs e)
		{
			btCheckAllClick();
		}
		
		/// <summary>
		/// Works on the DataTable rather than the grid, so branches outside the visible area are
		/// ticked as well.
		/// </summary>
		private void btCheckAllClick()
		{
			for (int i = 0; i < BranchDataSet.Tables["Branch"].Rows.Count; i++)
			{
				BranchDataSet.Tables["Branch"].Rows[i]["Use"] = true;
			}
		}
		
        private void pbHelp_MouseEnter(object sender, System.EventArgs e)
        {
            // BringToFront is needed because the help label overlaps other controls in the lower
            // part of the form.
            lbHelp.BringToFront();
            lbHelp.Visible = true;
        }

        /// <summary>
        /// The help label hides again as soon as the pointer leaves the icon, so it never stays
        /// over the grids.
        /// </summary>
        private void pbHelp_MouseLeave(object sender, System.EventArgs e)
        {
            lbHelp.Visible = false;
        }
        #endregion
		#region Designer Generated Code 
		/// <summary>
		/// Releases the designer's component container, then the form's own resources through the
		/// base class.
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
        /// Creates and places the controls and wires their events. It sets tbName and tbComment to
        /// at most 300 characters, tbPriority to 9 and tbReachPrice to 12. pbHelp and lbHelp start
        /// hidden, and the form is fixed at 1024 by 600. The Load handler is attached here, so the
        /// public fields must be set before the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.btDelete1 = new System.Windows.Forms.Button();
            this.btAddScope1 = new System.Windows.Forms.Button();
            this.tbReachPrice = new System.Windows.Forms.TextBox();
            this.btAddProduct1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.dtGPMTDPart1 = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItemsBranch = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.dtGBranch = new Janus.Windows.GridEX.GridEX();
            this.lbStatus = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.dpStartDate = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.tbPriority = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lbReachPriceAfter = new System.Windows.Forms.Label();
            this.lbReachPrice = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lbID = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbAutoName = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btDelete2 = new System.Windows.Forms.Button();
            this.btAddScope2 = new System.Windows.Forms.Button();
            this.btAddProduct2 = new System.Windows.Forms.Button();
            this.lbCondition = new System.Windows.Forms.Label();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.dtGPMTDPart2 = new Janus.Windows.GridEX.GridEX();
            this.btCheckAll = new System.Windows.Forms.Button();
            this.btClear = new System.Windows.Forms.Button();
            this.pbHelp = new System.Windows.Forms.PictureBox();
            this.lbHelp = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dtGPMTDPart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGBranch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGPMTDPart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // btDelete1
            // 
            this.btDelete1.BackColor = System.Drawing.Color.DarkOrange;
            this.btDelete1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete1.Location = new System.Drawing.Point(551, 186);
            this.btDelete1.Name = "btDelete1";
            this.btDelete1.Size = new System.Drawing.Size(125, 32);
            this.btDelete1.TabIndex = 10;
            this.btDelete1.Text = "&4 Delete (ลบ)";
            this.btDelete1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete1.UseVisualStyleBackColor = false;
            this.btDelete1.Click += new System.EventHandler(this.btDelete1_Click);
            // 
            // btAddScope1
            // 
            this.btAddScope1.BackColor = System.Drawing.Color.SkyBlue;
            this.btAddScope1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddScope1.Location = new System.Drawing.Point(200, 186);
            this.btAddScope1.Name = "btAddScope1";
            this.btAddScope1.Size = new System.Drawing.Size(271, 32);
            this.btAddScope1.TabIndex = 9;
            this.btAddScope1.Text = "&2 Add Group / Brand (เพิ่มกลุ่มสินค้า/ยี่ห้อ)";
            this.btAddScope1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAddScope1.UseVisualStyleBackColor = false;
            this.btAddScope1.Click += new System.EventHandler(this.btAddScope1_Click);
            // 
            // tbReachPrice
            // 
            this.tbReachPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbReachPrice.ForeColor = System.Drawing.Color.Red;
            this.tbReachPrice.Location = new System.Drawing.Point(200, 224);
            this.tbReachPrice.MaxLength = 12;
            this.tbReachPrice.Name = "tbReachPrice";
            this.tbReachPrice.Size = new System.Drawing.Size(98, 22);
            this.tbReachPrice.TabIndex = 12;
            this.tbReachPrice.Text = "0";
            this.tbReachPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbReachPrice.TextChanged += new System.EventHandler(this.tbReachPrice_TextChanged);
            this.tbReachPrice.Enter += new System.EventHandler(this.tbReachPrice_Enter);
            this.tbReachPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbReachPrice_KeyPress);
            this.tbReachPrice.Leave += new System.EventHandler(this.tbReachPrice_Leave);
            // 
            // btAddProduct1
            // 
            this.btAddProduct1.BackColor = System.Drawing.Color.SkyBlue;
            this.btAddProduct1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddProduct1.Location = new System.Drawing.Point(21, 186);
            this.btAddProduct1.Name = "btAddProduct1";
            this.btAddProduct1.Size = new System.Drawing.Size(177, 32);
            this.btAddProduct1.TabIndex = 8;
            this.btAddProduct1.Text = "&1 Add Product (เพิ่มสินค้า)";
            this.btAddProduct1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAddProduct1.UseVisualStyleBackColor = false;
            this.btAddProduct1.Click += new System.EventHandler(this.btAddProduct1_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(21, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(228, 23);
            this.label3.TabIndex = 6;
            this.label3.Text = "Bu&y Detail (รายการที่ต้องซื้อ)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(565, 60);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(111, 23);
            this.lbNumberItems.TabIndex = 5;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGPMTDPart1
            // 
            this.dtGPMTDPart1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dtGPMTDPart1.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGPMTDPart1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGPMTDPart1.AutoEdit = true;
            this.dtGPMTDPart1.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGPMTDPart1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGPMTDPart1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGPMTDPart1.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGPMTDPart1.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGPMTDPart1.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGPMTDPart1.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGPMTDPart1.GroupByBoxVisible = false;
            this.dtGPMTDPart1.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGPMTDPart1.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGPMTDPart1.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGPMTDPart1.Location = new System.Drawing.Point(21, 85);
            this.dtGPMTDPart1.Name = "dtGPMTDPart1";
            this.dtGPMTDPart1.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
            this.dtGPMTDPart1.Size = new System.Drawing.Size(655, 101);
            this.dtGPMTDPart1.TabIndex = 7;
            this.dtGPMTDPart1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // lbNumberItemsBranch
            // 
            this.lbNumberItemsBranch.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItemsBranch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItemsBranch.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItemsBranch.Location = new System.Drawing.Point(906, 60);
            this.lbNumberItemsBranch.Name = "lbNumberItemsBranch";
            this.lbNumberItemsBranch.Size = new System.Drawing.Size(90, 23);
            this.lbNumberItemsBranch.TabIndex = 31;
            this.lbNumberItemsBranch.Text = "0 รายการ";
            this.lbNumberItemsBranch.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label14.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label14.Location = new System.Drawing.Point(688, 60);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(144, 23);
            this.label14.TabIndex = 32;
            this.label14.Text = "Branc&h (สาขา)";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtGBranch
            // 
            this.dtGBranch.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGBranch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGBranch.AutoEdit = true;
            this.dtGBranch.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGBranch.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataSourceAndDisplayMode;
            this.dtGBranch.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGBranch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGBranch.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGBranch.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGBranch.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGBranch.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGBranch.GroupByBoxVisible = false;
            this.dtGBranch.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGBranch.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGBranch.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGBranch.Location = new System.Drawing.Point(688, 85);
            this.dtGBranch.Name = "dtGBranch";
            this.dtGBranch.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
            this.dtGBranch.Size = new System.Drawing.Size(308, 357);
            this.dtGBranch.TabIndex = 33;
            this.dtGBranch.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // lbStatus
            // 
            this.lbStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbStatus.Location = new System.Drawing.Point(15, 505);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(183, 23);
            this.lbStatus.TabIndex = 29;
            this.lbStatus.Text = "Status (สถานะ)";
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.Location = new System.Drawing.Point(200, 504);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(184, 27);
            this.cbStatus.TabIndex = 30;
            this.cbStatus.Text = "Not &use (ไม่ใช้แล้ว)";
            this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(12, 480);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(186, 23);
            this.label13.TabIndex = 27;
            this.label13.Text = "Co&mment (หมายเหตุ)";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbComment
            // 
            this.tbComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbComment.ForeColor = System.Drawing.Color.Blue;
            this.tbComment.Location = new System.Drawing.Point(200, 481);
            this.tbComment.MaxLength = 300;
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(796, 22);
            this.tbComment.TabIndex = 28;
            this.tbComment.Enter += new System.EventHandler(this.tbComment_Enter);
            this.tbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment_KeyPress);
            // 
            // dpEndDate
            // 
            this.dpEndDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpEndDate.CustomFormat = "dd MMMM yyyy";
            this.dpEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpEndDate.Location = new System.Drawing.Point(200, 458);
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.Size = new System.Drawing.Size(167, 22);
            this.dpEndDate.TabIndex = 26;
            this.dpEndDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpEndDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpEndDate_KeyPress);
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(15, 457);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(183, 23);
            this.label12.TabIndex = 25;
            this.label12.Text = "&End Date (ถึงวันที่)";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dpStartDate
            // 
            this.dpStartDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpStartDate.CustomFormat = "dd MMMM yyyy";
            this.dpStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpStartDate.Location = new System.Drawing.Point(200, 435);
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.Size = new System.Drawing.Size(167, 22);
            this.dpStartDate.TabIndex = 24;
            this.dpStartDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpStartDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpStartDate_KeyPress);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(15, 434);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(183, 23);
            this.label11.TabIndex = 23;
            this.label11.Text = "Sta&rt Date (เริ่มใช้ตั้งแต่วันที่)";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPriority
            // 
            this.tbPriority.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPriority.ForeColor = System.Drawing.Color.Blue;
            this.tbPriority.Location = new System.Drawing.Point(200, 412);
            this.tbPriority.MaxLength = 9;
            this.tbPriority.Name = "tbPriority";
            this.tbPriority.Size = new System.Drawing.Size(98, 22);
            this.tbPriority.TabIndex = 21;
            this.tbPriority.Text = "0";
            this.tbPriority.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPriority.Enter += new System.EventHandler(this.tbPriority_Enter);
            this.tbPriority.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPriority_KeyPress);
            this.tbPriority.Leave += new System.EventHandler(this.tbPriority_Leave);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(12, 412);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(186, 23);
            this.label9.TabIndex = 20;
            this.label9.Text = "Priorit&y (ลำดับความสำคัญ)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbReachPriceAfter
            // 
            this.lbReachPriceAfter.BackColor = System.Drawing.Color.Transparent;
            this.lbReachPriceAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbReachPriceAfter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbReachPriceAfter.Location = new System.Drawing.Point(304, 224);
            this.lbReachPriceAfter.Name = "lbReachPriceAfter";
            this.lbReachPriceAfter.Size = new System.Drawing.Size(83, 23);
            this.lbReachPriceAfter.TabIndex = 13;
            this.lbReachPriceAfter.Text = "บาท";
            this.lbReachPriceAfter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbReachPrice
            // 
            this.lbReachPrice.BackColor = System.Drawing.Color.Transparent;
            this.lbReachPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbReachPrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbReachPrice.Location = new System.Drawing.Point(12, 224);
            this.lbReachPrice.Name = "lbReachPrice";
            this.lbReachPrice.Size = new System.Drawing.Size(186, 23);
            this.lbReachPrice.TabIndex = 11;
            this.lbReachPrice.Text = "&Reach (ครบ)";
            this.lbReachPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(12, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(182, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "* &Name (ชื่อโปรโมชั่น)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbName.ForeColor = System.Drawing.Color.Blue;
            this.tbName.Location = new System.Drawing.Point(200, 33);
            this.tbName.MaxLength = 300;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(796, 22);
            this.tbName.TabIndex = 3;
            this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            // 
            // lbID
            // 
            this.lbID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbID.ForeColor = System.Drawing.Color.Green;
            this.lbID.Location = new System.Drawing.Point(200, 9);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(93, 23);
            this.lbID.TabIndex = 1;
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(182, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Promotion ID";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAutoName
            // 
            this.cbAutoName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAutoName.BackColor = System.Drawing.SystemColors.Control;
            this.cbAutoName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbAutoName.Location = new System.Drawing.Point(814, 10);
            this.cbAutoName.Name = "cbAutoName";
            this.cbAutoName.Size = new System.Drawing.Size(182, 22);
            this.cbAutoName.TabIndex = 4;
            this.cbAutoName.Text = "&Auto Name (ตั้งขื่ออัตโนมัติ)";
            this.cbAutoName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbAutoName.UseVisualStyleBackColor = false;
            this.cbAutoName.CheckedChanged += new System.EventHandler(this.cbAutoName_CheckedChanged);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(304, 412);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(310, 23);
            this.label10.TabIndex = 22;
            this.label10.Text = "( ลำดับความสำคัญ ถ้ามีค่ามาก ก็จะนำมาใช้ก่อน )";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Moccasin;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(887, 518);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(109, 32);
            this.btCancel.TabIndex = 35;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(763, 518);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(118, 32);
            this.btOK.TabIndex = 34;
            this.btOK.Text = "&OK (แก้ไข)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btDelete2
            // 
            this.btDelete2.BackColor = System.Drawing.Color.DarkOrange;
            this.btDelete2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete2.Location = new System.Drawing.Point(551, 374);
            this.btDelete2.Name = "btDelete2";
            this.btDelete2.Size = new System.Drawing.Size(125, 32);
            this.btDelete2.TabIndex = 19;
            this.btDelete2.Text = "&7 Delete (ลบ)";
            this.btDelete2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete2.UseVisualStyleBackColor = false;
            this.btDelete2.Click += new System.EventHandler(this.btDelete2_Click);
            // 
            // btAddScope2
            // 
            this.btAddScope2.BackColor = System.Drawing.Color.SkyBlue;
            this.btAddScope2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddScope2.Location = new System.Drawing.Point(200, 374);
            this.btAddScope2.Name = "btAddScope2";
            this.btAddScope2.Size = new System.Drawing.Size(271, 32);
            this.btAddScope2.TabIndex = 18;
            this.btAddScope2.Text = "&6 Add Group / Brand (เพิ่มกลุ่มสินค้า/ยี่ห้อ)";
            this.btAddScope2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAddScope2.UseVisualStyleBackColor = false;
            this.btAddScope2.Click += new System.EventHandler(this.btAddScope2_Click);
            // 
            // btAddProduct2
            // 
            this.btAddProduct2.BackColor = System.Drawing.Color.SkyBlue;
            this.btAddProduct2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddProduct2.Location = new System.Drawing.Point(21, 374);
            this.btAddProduct2.Name = "btAddProduct2";
            this.btAddProduct2.Size = new System.Drawing.Size(177, 32);
            this.btAddProduct2.TabIndex = 17;
            this.btAddProduct2.Text = "&5 Add Product (เพิ่มสินค้า)";
            this.btAddProduct2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAddProduct2.UseVisualStyleBackColor = false;
            this.btAddProduct2.Click += new System.EventHandler(this.btAddProduct2_Click);
            // 
            // lbCondition
            // 
            this.lbCondition.BackColor = System.Drawing.Color.Transparent;
            this.lbCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCondition.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbCondition.Location = new System.Drawing.Point(21, 247);
            this.lbCondition.Name = "lbCondition";
            this.lbCondition.Size = new System.Drawing.Size(421, 23);
            this.lbCondition.TabIndex = 15;
            this.lbCondition.Text = "Condition De&tail (รายการที่แถม / รายการที่สามารถซื้อได้ในราคาพิเศษ)";
            this.lbCondition.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems2.Location = new System.Drawing.Point(565, 247);
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.Size = new System.Drawing.Size(111, 23);
            this.lbNumberItems2.TabIndex = 14;
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGPMTDPart2
            // 
            this.dtGPMTDPart2.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dtGPMTDPart2.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGPMTDPart2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGPMTDPart2.AutoEdit = true;
            this.dtGPMTDPart2.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGPMTDPart2.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGPMTDPart2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGPMTDPart2.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGPMTDPart2.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGPMTDPart2.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGPMTDPart2.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGPMTDPart2.GroupByBoxVisible = false;
            this.dtGPMTDPart2.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGPMTDPart2.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGPMTDPart2.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGPMTDPart2.Location = new System.Drawing.Point(21, 272);
            this.dtGPMTDPart2.Name = "dtGPMTDPart2";
            this.dtGPMTDPart2.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
            this.dtGPMTDPart2.Size = new System.Drawing.Size(655, 101);
            this.dtGPMTDPart2.TabIndex = 16;
            this.dtGPMTDPart2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // btCheckAll
            // 
            this.btCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCheckAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCheckAll.Location = new System.Drawing.Point(778, 443);
            this.btCheckAll.Name = "btCheckAll";
            this.btCheckAll.Size = new System.Drawing.Size(90, 32);
            this.btCheckAll.TabIndex = 37;
            this.btCheckAll.Text = "Chec&k All";
            this.btCheckAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCheckAll.Click += new System.EventHandler(this.btCheckAll_Click);
            // 
            // btClear
            // 
            this.btClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btClear.Location = new System.Drawing.Point(688, 443);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(84, 32);
            this.btClear.TabIndex = 36;
            this.btClear.Text = "C&lear";
            this.btClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // pbHelp
            // 
            this.pbHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbHelp.Image = ZenviTra.Properties.Resources.HelpSmall;
            this.pbHelp.Location = new System.Drawing.Point(21, 518);
            this.pbHelp.Name = "pbHelp";
            this.pbHelp.Size = new System.Drawing.Size(32, 32);
            this.pbHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbHelp.TabIndex = 63;
            this.pbHelp.TabStop = false;
            this.pbHelp.Visible = false;
            this.pbHelp.MouseEnter += new System.EventHandler(this.pbHelp_MouseEnter);
            this.pbHelp.MouseLeave += new System.EventHandler(this.pbHelp_MouseLeave);
            // 
            // lbHelp
            // 
            this.lbHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbHelp.BackColor = System.Drawing.Color.Khaki;
            this.lbHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbHelp.Location = new System.Drawing.Point(59, 458);
            this.lbHelp.Name = "lbHelp";
            this.lbHelp.Size = new System.Drawing.Size(617, 92);
            this.lbHelp.TabIndex = 112;
            this.lbHelp.Visible = false;
            // 
            // fPMTAddEditSet3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 561);
            this.Controls.Add(this.pbHelp);
            this.Controls.Add(this.btCheckAll);
            this.Controls.Add(this.btClear);
            this.Controls.Add(this.btDelete2);
            this.Controls.Add(this.btAddScope2);
            this.Controls.Add(this.btAddProduct2);
            this.Controls.Add(this.lbNumberItems2);
            this.Controls.Add(this.dtGPMTDPart2);
            this.Controls.Add(this.btDelete1);
            this.Controls.Add(this.btAddScope1);
            this.Controls.Add(this.tbReachPrice);
            this.Controls.Add(this.btAddProduct1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.dtGPMTDPart1);
            this.Controls.Add(this.lbNumberItemsBranch);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.dtGBranch);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.dpStartDate);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbPriority);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lbReachPriceAfter);
            this.Controls.Add(this.lbReachPrice);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbAutoName);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lbCondition);
            this.Controls.Add(this.lbHelp);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 600);
            this.Name = "fPMTAddEditSet3";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Promotion Add Edit Set 3";
            this.Load += new System.EventHandler(this.fPMTAddEditSet3_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGPMTDPart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGBranch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGPMTDPart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
    }
}

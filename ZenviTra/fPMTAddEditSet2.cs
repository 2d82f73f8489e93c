/*
 * Provides a dialog that creates a new promotion or edits an existing one, stored across the PMT,
 * PMTD and PMTBranch tables. On load it fills a branch table with a checkbox column and an empty
 * condition table, then either sets defaults (iMode 0) or reads the saved promotion back through
 * GetPMTData (iMode 1). The add and delete buttons change PMTDDataSet in memory, and AutoName
 * rebuilds the name from those rows whenever they or an amount change. OK runs InsertPromotion or
 * EditPromotion, which check the inputs, write everything in one transaction and then update the
 * rows in fParent's grid. The caller must set myClass, fParent, lLoginONumber, iPMTType, iMode
 * and, for editing, lbID.Text before the form loads.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
	public class fPMTAddEditSet2 : System.Windows.Forms.Form
	{
		#region Custom Variable
		/// <summary>
		/// Supplies the connection string, the number format strings and the keystroke filters
		/// (CheckString, CheckMoney, CheckPercent, CheckNumber); Load dereferences it at once, so
		/// it must be assigned before the form is shown.
		/// </summary>
		public MyClass myClass;
		/// <summary>
		/// After a successful save, its PMTDataSet "PMT" table, dtGPMT grid and lbNumberItems label
		/// are changed directly; EditPromotion edits whichever row is current in dtGPMT.
		/// </summary>
		public fPMT fParent = null;
		/// <summary>
		/// Written as CONumber/UONumber in the SQL, copied as text into the parent's COName/UOName
		/// cells, and passed on to the child add dialogs.
		/// </summary>
		public long lLoginONumber = 0;
		/// <summary>
		/// Chooses the amount field: 3 shows and checks tbTotalPrice, 4 tbDiscountP (shown with %),
		/// 5 tbDiscountM; any other value leaves all three boxes visible and skips the amount check
		/// on insert.
		/// </summary>
		public int iPMTType = 0;
		
		/// <summary>
		/// Holds the "Branch" table bound to dtGBranch; its boolean "Use" column records which
		/// branches the promotion applies to and is read with Select("Use = true").
		/// </summary>
		public DataSet BranchDataSet = new DataSet();
		/// <summary>
		/// Holds the "PMTD" table bound to dtGPMTD, one row per purchase condition, with the hidden
		/// PN, ProductGroupID and BrandID values that InsertPromotion writes.
		/// </summary>
		public DataSet PMTDDataSet = new DataSet();
		
		/// <summary>
		/// 0 runs the insert path (defaults, InsertPromotion); 1 runs the edit path (GetPMTData on
		/// load, EditPromotion on OK).
		/// </summary>
		public int iMode;
		#endregion

		public System.Windows.Forms.Label lbNumberItemsBranch;
		private System.Windows.Forms.Label label14;
		public Janus.Windows.GridEX.GridEX dtGBranch;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Label lbStatus;
		public System.Windows.Forms.CheckBox cbStatus;
		private System.Windows.Forms.Label label13;
		public System.Windows.Forms.TextBox tbComment;
		public System.Windows.Forms.DateTimePicker dpEndDate;
		private System.Windows.Forms.Label label12;
		public System.Windows.Forms.DateTimePicker dpStartDate;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		public System.Windows.Forms.TextBox tbPriority;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label lbConditionAfter;
		public System.Windows.Forms.TextBox tbDiscountP;
		private System.Windows.Forms.Label lbCondition;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox tbName;
		/// <summary>
		/// In edit mode its text is the promotion ID and is pasted directly into every WHERE clause
		/// and PMTBranch insert.
		/// </summary>
		public System.Windows.Forms.Label lbID;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.CheckBox cbAutoName;
		private System.Windows.Forms.Button btAddProduct;
		public System.Windows.Forms.TextBox tbDiscountM;
		private System.Windows.Forms.Button btAddScope;
		public System.Windows.Forms.TextBox tbTotalPrice;
		private System.Windows.Forms.Button btDelete;
		public Janus.Windows.GridEX.GridEX dtGPMTD;
		public System.Windows.Forms.Label lbNumberItems;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btCheckAll;
		private System.Windows.Forms.Button btClear;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public fPMTAddEditSet2()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Each step runs only while result is true, so the first failure skips the rest and its
		/// message is shown after the mode setup, followed by Close.
		/// </summary>
		private void fPMTAddEditSet2_Load(object sender, System.EventArgs e)
		{
			SqlConnection cnn = new SqlConnection(myClass.ConnectionString);
			SqlCommand cmd = cnn.CreateCommand();
            SqlDataAdapter adp;

			decimal d = 0;
			bool result = true;
			string strMessage = "";

			Cursor = Cursors.WaitCursor;

			cnn.Open();

			if(result==true)
			{				
				// CAST(0 AS bit) AS 'Use' gives every active branch (Status IS NULL) an unchecked
				// boolean column that the grid shows as a checkbox and that the save methods
				// filter on.
				cmd.CommandText = "SELECT CAST(0 AS bit) AS 'Use',Branch.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName' " +
					"FROM Branch " +
					"WHERE Branch.Status IS NULL " +
					"ORDER BY Branch.BranchNumber ASC ";

				try
				{
					adp = new SqlDataAdapter();
					adp.SelectCommand = cmd;
					// Clearing first keeps a second load from appending duplicate branch rows.
					BranchDataSet.Clear();
					adp.Fill(BranchDataSet,"Branch");
					adp.Dispose();
					dtGBranch.SetDataBinding(BranchDataSet,"Branch");
					dtGBranch.RetrieveStructure();
					ChangeGridFormatBranch();
					ChangeColumnCaptionBranch();
					HideGridColumnBranch();					
					dtGBranch.AutoSizeColumns();	
					
					// Must run after RetrieveStructure has built the grid columns, because it
					// reads their captions.
					SetEditColumn();

					lbNumberItemsBranch.Text = BranchDataSet.Tables["Branch"].Rows.Count.ToString() + " รายการ";
				}
				catch(Exception err)
				{
					result = false;
					strMessage = err.Message;
				}
			}

			if(result==true)
			{				
				// TOP 1 is enough because this query only supplies the column layout: the fetched
				// row is removed right after the fill, leaving an empty table whose ConditionName
				// is a 300-character text column for the rows added later.
				cmd.CommandText = "SELECT TOP 1 PMTD.Item,PMTD.PN,RTRIM(Product.Name) AS 'ProductName',PMTD.ProductGroupID,RTRIM(ProductGroup.Name) AS 'ProductGroupName',PMTD.BrandID,RTRIM(Brand.Name) AS 'BrandName'," +
					"CAST('' AS char(300)) AS 'ConditionName',PMTD.Number " +
					"FROM PMTD LEFT OUTER JOIN Product ON PMTD.PN = Product.PN LEFT OUTER JOIN ProductGroup ON PMTD.ProductGroupID = ProductGroup.ID LEFT OUTER JOIN Brand ON PMTD.BrandID = Brand.ID " +
					"ORDER BY PMTD.Item ASC ";

				try
				{
					adp = new SqlDataAdapter();
					adp.SelectCommand = cmd;
					PMTDDataSet.Clear();
					adp.Fill(PMTDDataSet,"PMTD");
					adp.Dispose();
					// Emptying the table before binding makes the grid start with no conditions
					// and a count of 0.
					PMTDDataSet.Tables["PMTD"].Rows.Clear();
					dtGPMTD.SetDataBinding(PMTDDataSet,"PMTD");
					dtGPMTD.RetrieveStructure();
					ChangeGridFormatPMTD();
					ChangeColumnCaptionPMTD();
					HideGridColumnPMTD();					
					dtGPMTD.AutoSizeColumns();	

					lbNumberItems.Text = PMTDDataSet.Tables["PMTD"].Rows.Count.ToString() + " รายการ";
				}
				catch(Exception err)
				{
					result = false;
					strMessage = err.Message;
				}
			}

			cnn.Close();

			Cursor = Cursors.Default;

			// Only the box that matches the promotion type stays visible, and the label and the
			// unit text after it are changed to fit; the three boxes share one spot on the form.
			if(iPMTType == 3)
			{
				tbDiscountP.Enabled = false;
				tbDiscountP.Visible = false;
				tbDiscountM.Enabled = false;
				tbDiscountM.Visible = false;
				lbCondition.Text = "&Total Price (ราคารวมเป็น)";
				lbConditionAfter.Text = "บาท";
			}
			else if(iPMTType == 4)
			{
				tbTotalPrice.Enabled = false;
				tbTotalPrice.Visible = false;
				tbDiscountM.Enabled = false;
				tbDiscountM.Visible = false;
				lbCondition.Text = "&Discount (ส่วนลดรวมเป็น)";
				lbConditionAfter.Text = "%";
			}
			else if(iPMTType == 5)
			{
				tbTotalPrice.Enabled = false;
				tbTotalPrice.Visible = false;
				tbDiscountP.Enabled = false;
				tbDiscountP.Visible = false;
				lbCondition.Text = "&Discount (ส่วนลดรวมเป็น)";
				lbConditionAfter.Text = "บาท";
			}

			// Insert mode: amounts start at zero in myClass's decimal format, priority 0, and the
			// period runs from now to one day later.
			if(iMode == 0)
			{
				d = 0;

				tbTotalPrice.Text = d.ToString(myClass.GetDecimalPlacesFormatString());
				tbDiscountP.Text = d.ToString(myClass.GetDecimalPlacesFormatString());
				tbDiscountM.Text = d.ToString(myClass.GetDecimalPlacesFormatString());

				tbPriority.Text = "0";
				dpStartDate.Value = System.DateTime.Now;
				dpEndDate.Value = System.DateTime.Now.AddDays(1);

				// The status checkbox is hidden here because a new promotion is always saved
				// without a Status value.
				cbStatus.Visible = false;
				lbStatus.Visible = false;

				btOK.Text = "&OK (เพิ่ม)";
				btCancel.Text = "&Close";

				// A new promotion starts with every listed branch ticked.
				btCheckAllClick();
			}
			else if(iMode == 1)
			{
				// Edit mode fills the fields from the database and then locks the condition list
				// and the amount boxes, so only name, priority, dates, comment, status and
				// branches can change.
				GetPMTData();

				btAddProduct.Enabled = false;
				btAddScope.Enabled = false;
				btDelete.Enabled = false;
				tbTotalPrice.Enabled = false;
				tbDiscountP.Enabled = false;
				tbDiscountM.Enabled = false;

				btOK.Text = "&OK (แก้ไข)";
				btCancel.Text = "&Cancel";
			}

			if(result==false)
			{
				MessageBox.Show(strMessage,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
				Close();
			}
		}

		/// <summary>
		/// Intercepting the key here closes the form on Escape (character code 27) whichever
		/// control has focus; other keys go to the normal handling.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg,System.Windows.Forms.Keys keyData) 
		{
			//27

			if(msg.WParam.ToInt32() == 27)
			{
				Close();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Sets the display format by column type: integer columns get "N0" and right alignment,
		/// decimals use myClass's comma format, dates use a day-month-year pattern; the boolean Use
		/// column is left as it is.
		/// </summary>
		private void ChangeGridFormatBranch()
		{
			Type tDataType;

			foreach(DataColumn dcTmp in BranchDataSet.Tables["Branch"].Columns)
			{
				tDataType = dcTmp.DataType;

				if(tDataType==System.Type.GetType("System.Int16") || tDataType==System.Type.GetType("System.Int32") || tDataType==System.Type.GetType("System.Int64"))
				{
					dtGBranch.RootTable.Columns[dcTmp.ColumnName].FormatString = "N0";
					dtGBranch.RootTable.Columns[dcTmp.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if(tDataType==System.Type.GetType("System.Decimal"))
				{
					dtGBranch.RootTable.Columns[dcTmp.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGBranch.RootTable.Columns[dcTmp.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if(tDataType==System.Type.GetType("System.DateTime"))
				{
					dtGBranch.RootTable.Columns[dcTmp.ColumnName].FormatString = "dd MMMM yyyy";
					dtGBranch.RootTable.Columns[dcTmp.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
				}
			}
		}

		private void HideGridColumnBranch()
		{
			
		}

		/// <summary>
		/// Only these two columns are renamed, so the Use column keeps its field name as caption,
		/// which SetEditColumn depends on.
		/// </summary>
		private void ChangeColumnCaptionBranch()
		{
			dtGBranch.RootTable.Columns["BranchNumber"].Caption = "ID";
			dtGBranch.RootTable.Columns["BranchName"].Caption = "Branch Name (ชื่อสาขา)";
		}

		/// <summary>
		/// Makes every branch column read-only except the one whose caption is "Use", so the user
		/// can only tick or untick branches.
		/// </summary>
		private void SetEditColumn()
		{
			string strColumn = "";

			for(int i=0;i<dtGBranch.RootTable.Columns.Count;i++)
			{
				strColumn = dtGBranch.RootTable.Columns[i].Caption;
				if(strColumn != "Use")
				{
					dtGBranch.RootTable.Columns[i].EditType = Janus.Windows.GridEX.EditType.NoEdit;
				}
			}
		}

		/// <summary>
		/// Same type-based formatting as ChangeGridFormatBranch, applied to the condition grid.
		/// </summary>
		private void ChangeGridFormatPMTD()
		{
			Type tDataType;

			foreach(DataColumn dcTmp in PMTDDataSet.Tables["PMTD"].Columns)
			{
				tDataType = dcTmp.DataType;

				if(tDataType==System.Type.GetType("System.Int16") || tDataType==System.Type.GetType("System.Int32") || tDataType==System.Type.GetType("System.Int64"))
				{
					dtGPMTD.RootTable.Columns[dcTmp.ColumnName].FormatString = "N0";
					dtGPMTD.RootTable.Columns[dcTmp.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if(tDataType==System.Type.GetType("System.Decimal"))
				{
					dtGPMTD.RootTable.Columns[dcTmp.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGPMTD.RootTable.Columns[dcTmp.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if(tDataType==System.Type.GetType("System.DateTime"))
				{
					dtGPMTD.RootTable.Columns[dcTmp.ColumnName].FormatString = "dd MMMM yyyy";
					dtGPMTD.RootTable.Columns[dcTmp.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
				}
			}
		}

		/// <summary>
		/// The ID and name columns stay in the table for saving and duplicate checks but are
		/// hidden, leaving Item, ConditionName and Number visible.
		/// </summary>
		private void HideGridColumnPMTD()
		{
			dtGPMTD.RootTable.Columns["PN"].Visible = false;
			dtGPMTD.RootTable.Columns["ProductName"].Visible = false;
			dtGPMTD.RootTable.Columns["ProductGroupID"].Visible = false;
			dtGPMTD.RootTable.Columns["ProductGroupName"].Visible = false;
			dtGPMTD.RootTable.Columns["BrandID"].Visible = false;
			dtGPMTD.RootTable.Columns["BrandName"].Visible = false;
		}

		private void ChangeColumnCaptionPMTD()
		{
			dtGPMTD.RootTable.Columns["ConditionName"].Caption = "สินค้าที่ต้องซื้อ";
			dtGPMTD.RootTable.Columns["Number"].Caption = "จำนวน";
		}

		private void tbName_Enter(object sender, System.EventArgs e)
		{
			tbName.SelectAll();
		}

		/// <summary>
		/// Keys that CheckString rejects are swallowed; Enter jumps to btAddProduct when it is
		/// enabled (insert mode) and otherwise to tbPriority, since that button is disabled in edit
		/// mode.
		/// </summary>
		private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!myClass.CheckString(e.KeyChar))
			{
				e.Handled = true;
			}

			if(e.KeyChar == (char)13)
			{
				if(btAddProduct.Enabled)
				{
					btAddProduct.Focus();
				}
				else
				{
					tbPriority.Focus();
				}
			}
		}

		private void cbAutoName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)13)
			{
				if(btAddProduct.Enabled)
				{
					btAddProduct.Focus();
				}
				else
				{
					tbPriority.Focus();
				}
			}
		}

		/// <summary>
		/// Checking the box rebuilds the name at once; unchecking leaves the current text as it is
		/// because AutoName does nothing then.
		/// </summary>
		private void cbAutoName_CheckedChanged(object sender, System.EventArgs e)
		{
			AutoName();
		}

		private void tbDiscountM_Enter(object sender, System.EventArgs e)
		{
			tbDiscountM.SelectAll();
		}

		/// <summary>
		/// CheckMoney gets the current text and selection so it can judge the text the key would
		/// produce, not only the key itself.
		/// </summary>
		private void tbDiscountM_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!myClass.CheckMoney(e.KeyChar,tbDiscountM.Text,tbDiscountM.SelectionStart,tbDiscountM.SelectionLength))
			{
				e.Handled = true;
			}

			if(e.KeyChar == (char)13)
			{
				tbPriority.Focus();
			}
		}

		private void tbDiscountM_Leave(object sender, System.EventArgs e)
		{
			tbDiscountMLeave();
		}

		/// <summary>
		/// Any text that does not convert, including an empty box, becomes 0; the value is then
		/// rewritten in myClass's decimal format, so the SQL later receives a plain number.
		/// </summary>
		private void tbDiscountMLeave()
		{
			decimal d = 0;

			try
			{
				d = System.Convert.ToDecimal(tbDiscountM.Text);
			}
			catch
			{
				d = 0;
			}

			tbDiscountM.Text = d.ToString(myClass.GetDecimalPlacesFormatString());
		}

		private void tbTotalPrice_Enter(object sender, System.EventArgs e)
		{
			tbTotalPrice.SelectAll();
		}

		private void tbTotalPrice_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!myClass.CheckMoney(e.KeyChar,tbTotalPrice.Text,tbTotalPrice.SelectionStart,tbTotalPrice.SelectionLength))
			{
				e.Handled = true;
			}

			if(e.KeyChar == (char)13)
			{
				tbPriority.Focus();
			}
		}

		private void tbTotalPrice_Leave(object sender, System.EventArgs e)
		{
			tbTotalPriceLeave();
		}

		private void tbTotalPriceLeave()
		{
			decimal d = 0;
			
			try
			{
				d = System.Convert.ToDecimal(tbTotalPrice.Text);
			}
			catch
			{
				d = 0;
			}
			
			tbTotalPrice.Text = d.ToString(myClass.GetDecimalPlacesFormatString());
		}

		private void tbDiscountP_Enter(object sender, System.EventArgs e)
		{
			tbDiscountP.SelectAll();
		}

		/// <summary>
		/// For the Delete key (code 46) this builds the text as it would be after the deletion: the
		/// selection removed, or else one character after the caret, or the text unchanged when the
		/// caret is at the end. Example: "12.50" with the caret before the dot gives "1250", which
		/// is above 99.99, so e.Handled is set.
		/// </summary>
		private void tbDiscountP_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyValue == 46)
			{
				string strTextTmp = "";

				if(tbDiscountP.SelectionLength > 0)
				{
					strTextTmp = tbDiscountP.Text.Remove(tbDiscountP.SelectionStart,tbDiscountP.SelectionLength);
				}
				else if(tbDiscountP.SelectionStart < tbDiscountP.Text.Length)
				{
					strTextTmp = tbDiscountP.Text.Remove(tbDiscountP.SelectionStart,1);
				}
				else
				{
					strTextTmp = tbDiscountP.Text;
				}

				if(strTextTmp != "")
				{
					if(double.TryParse(strTextTmp, out double dTextTmp) && dTextTmp > 99.99)
					{
						e.Handled = true;
					}
				}
			}
		}

		/// <summary>
		/// CheckPercent judges the key against the current text and selection; Enter moves on to
		/// tbPriority.
		/// </summary>
		private void tbDiscountP_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!myClass.CheckPercent(e.KeyChar,tbDiscountP.Text,tbDiscountP.SelectionStart,tbDiscountP.SelectionLength))
			{
				e.Handled = true;
			}

			if(e.KeyChar == (char)13)
			{
				tbPriority.Focus();
			}
		}

		private void tbDiscountP_Leave(object sender, System.EventArgs e)
		{
			tbDiscountPLeave();
		}

		private void tbDiscountPLeave()
		{
			decimal d = 0;
			
			try
			{
				d = System.Convert.ToDecimal(tbDiscountP.Text);
			}
			catch
			{
				d = 0;
			}
			
			tbDiscountP.Text = d.ToString(myClass.GetDecimalPlacesFormatString());
		}

		private void tbPriority_Enter(object sender, System.EventArgs e)
		{
			tbPriority.SelectAll();
		}

		/// <summary>
		/// Enter walks the fields in a fixed order: priority, start date, end date, comment, then
		/// back to the name.
		/// </summary>
		private void tbPriority_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!myClass.CheckNumber(e.KeyChar))
			{
				e.Handled = true;
			}

			if(e.KeyChar == (char)13)
			{
				dpStartDate.Focus();
			}
		}

		private void tbPriority_Leave(object sender, System.EventArgs e)
		{
			tbPriorityLeave();
		}

		/// <summary>
		/// An empty box becomes "0"; otherwise the text is passed through an int conversion, which
		/// drops leading zeros, so "007" becomes "7".
		/// </summary>
		private void tbPriorityLeave()
		{
			// Check Priority
			if(tbPriority.Text == "")
				tbPriority.Text = "0";
			else
				tbPriority.Text = System.Convert.ToInt32(tbPriority.Text).ToString();
		}

		private void dpStartDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)13)
			{
				dpEndDate.Focus();
			}
		}

		private void dpEndDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)13)
			{
				tbComment.Focus();
			}
		}

		private void tbComment_Enter(object sender, System.EventArgs e)
		{
			tbComment.SelectAll();
		}

		private void tbComment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!myClass.CheckString(e.KeyChar))
			{
				e.Handled = true;
			}

			if(e.KeyChar == (char)13)
			{
				tbName.Focus();
			}
		}

		private void cbStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)13)
			{
				tbName.Focus();
			}
		}

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Opens the product picker modally in its add mode; nothing changes unless it returns OK,
		/// and then its lPN, product name label and quantity text are read.
		/// </summary>
		private void btAddProduct_Click(object sender, System.EventArgs e)
		{
			fPMTAddProduct fChild = new fPMTAddProduct();

			long lItem = 0;
			long lPN = 0;
			string strProductName = "";
			bool result = true;
			string strMessage = "";
			DataRow dr = null;
			decimal d = 0;

			fChild.iMode = 0;
			fChild.WindowState = FormWindowState.Normal;
			fChild.myClass = myClass;
			fChild.lLoginONumber = lLoginONumber;
			if(fChild.ShowDialog()==DialogResult.OK)
			{				
				lPN = fChild.lPN;
				strProductName = fChild.lbProductName.Text;
				d = System.Convert.ToDecimal(fChild.tbNumber.Text);

				// The loop stops at the first row with the same PN, so one product can appear only
				// once among the conditions.
				for(int i=0;i<PMTDDataSet.Tables["PMTD"].Rows.Count && result;i++)
				{
					if(lPN == System.Convert.ToInt32(PMTDDataSet.Tables["PMTD"].Rows[i]["PN"]))
					{
						result = false;
						strMessage = "ไม่สามารถเพิ่มรายการได้เนื่องจาก\nสินค้า " + strProductName + " มีในรายการโปรโมชั่นอยู่แล้ว !";
					}
				}

				if(result==true)
				{
					// Item numbers follow the grid's row count, so adding to three rows gives Item
					// 4; btDelete renumbers to keep this gapless.
					lItem = dtGPMTD.RowCount + 1;

					dr = PMTDDataSet.Tables["PMTD"].NewRow();
					dr["Item"] = lItem;
					dr["PN"] = lPN;
					dr["ProductName"] = strProductName;
					// Group and brand IDs of 0 mark this row as a single-product condition;
					// InsertPromotion writes these zeros as they are.
					dr["ProductGroupID"] = 0;
					dr["ProductGroupName"] = "";
					dr["BrandID"] = 0;
					dr["BrandName"] = "";
					dr["ConditionName"] = strProductName;
					dr["Number"] = d;
					PMTDDataSet.Tables["PMTD"].Rows.Add(dr);

					dtGPMTD.AutoSizeColumns();

					lbNumberItems.Text = dtGPMTD.RowCount.ToString() + " รายการ";

					// Refreshes the generated name, which lists every condition row in order.
					AutoName();
				}
				else
				{
					MessageBox.Show(strMessage,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Opens the group/brand picker modally; either ID may come back as 0, meaning that part is
		/// not set.
		/// </summary>
		private void btAddScope_Click(object sender, System.EventArgs e)
		{
			fPMTAddScope fChild = new fPMTAddScope();

			long lItem = 0;
			long lProductGroupID = 0;
			long lBrandID = 0;
			string strProductGroupName = "";
			string strBrandName = "";
			bool result = true;
			string strMessage = "";
			DataRow dr = null;
			decimal d = 0;
			string strConditionName = "";

			fChild.iMode = 0;
			fChild.WindowState = FormWindowState.Normal;
			fChild.myClass = myClass;
			fChild.lLoginONumber = lLoginONumber;
			if(fChild.ShowDialog()==DialogResult.OK)
			{				
				lProductGroupID = fChild.lProductGroupID;
				lBrandID = fChild.lBrandID;
				strProductGroupName = fChild.m_strProductGroupName;
				strBrandName = fChild.m_strBrandName;
				d = System.Convert.ToDecimal(fChild.tbNumber.Text);

				for(int i=0;i<PMTDDataSet.Tables["PMTD"].Rows.Count && result;i++)
				{
					// A row counts as a duplicate only when both the group ID and the brand ID
					// match, so the same group with a different brand is accepted.
					if(lProductGroupID == System.Convert.ToInt32(PMTDDataSet.Tables["PMTD"].Rows[i]["ProductGroupID"]))
					{
						if(lBrandID == System.Convert.ToInt32(PMTDDataSet.Tables["PMTD"].Rows[i]["BrandID"]))
						{
							result = false;
							strMessage = "ไม่สามารถเพิ่มรายการได้เนื่องจาก\n";
							if(lProductGroupID != 0)
							{
								strMessage = strMessage + "กลุ่มสินค้า : " + strProductGroupName + "\n";
							}
							if(lBrandID != 0)
							{
								strMessage = strMessage + "ยี่ห้อสินค้า : " + strBrandName + "\n";
							}
							strMessage = strMessage + "มีในรายการโปรโมชั่นอยู่แล้ว !";
						}
					}
				}

				if(result==true)
				{
					lItem = dtGPMTD.RowCount + 1;

					dr = PMTDDataSet.Tables["PMTD"].NewRow();
					dr["Item"] = lItem;
					dr["PN"] = 0;
					dr["ProductName"] = "";
					dr["ProductGroupID"] = lProductGroupID;
					dr["ProductGroupName"] = strProductGroupName;
					dr["BrandID"] = lBrandID;
					dr["BrandName"] = strBrandName;
					// The caption is built from the parts that are set: group only gives
					// "กลุ่มสินค้า X", brand only gives "สินค้ายี่ห้อ Y", and both give
					// "กลุ่มสินค้า X ยี่ห้อ Y".
					strConditionName = "";
					if(lProductGroupID != 0)
					{
						strConditionName = "กลุ่มสินค้า " + strProductGroupName;
					}
					if(lBrandID != 0)
					{
						if(strConditionName != "")
						{
							strConditionName = strConditionName + " ยี่ห้อ ";
						}
						else
						{
							strConditionName = strConditionName + "สินค้ายี่ห้อ ";
						}
						strConditionName = strConditionName + strBrandName;
					}
					dr["ConditionName"] = strConditionName;
					dr["Number"] = d;
					PMTDDataSet.Tables["PMTD"].Rows.Add(dr);

					dtGPMTD.AutoSizeColumns();

					lbNumberItems.Text = dtGPMTD.RowCount.ToString() + " รายการ";

					AutoName();
				}
				else
				{
					MessageBox.Show(strMessage,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// GetRow(Row).RowIndex maps the grid's current row to its index in the DataTable before
		/// that row is deleted.
		/// </summary>
		private void btDelete_Click(object sender, System.EventArgs e)
		{
			if(dtGPMTD.RowCount > 0)
			{
				PMTDDataSet.Tables["PMTD"].Rows[dtGPMTD.GetRow(dtGPMTD.Row).RowIndex].Delete();
				// AcceptChanges removes the deleted row from Rows, so table indices line up with
				// the grid rows again before the renumbering loop. Example: items 1,2,3 with item
				// 2 deleted become 1,2.
				PMTDDataSet.Tables["PMTD"].AcceptChanges();

				for(int i=0;i<dtGPMTD.RowCount;i++)
				{
					PMTDDataSet.Tables["PMTD"].Rows[dtGPMTD.GetRow(i).RowIndex]["Item"] = i + 1;
				}

				lbNumberItems.Text = dtGPMTD.RowCount.ToString() + " รายการ";

				AutoName();
			}
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			if(iMode==0)
			{
				InsertPromotion();
			}
			else
			{
				EditPromotion();
			}
		}

		/// <summary>
		/// Puts every field into the form the SQL and checks expect: the name is trimmed and cut to
		/// 300 characters, and each numeric box is reformatted through its Leave method.
		/// </summary>
		private void MakeTrueValue()
		{
			tbName.Text = tbName.Text.Trim();
			if(tbName.Text.Length > 300)
			{
				tbName.Text = tbName.Text.Substring(0,300);
			}

			tbTotalPriceLeave();
			tbDiscountPLeave();
			tbDiscountMLeave();
			tbPriorityLeave();
				

			// If a date picker has focus, focus moves to btOK and back, so the picker loses focus
			// once before its Value is read below.
			if(dpStartDate.Focused)
			{
				btOK.Focus();
				dpStartDate.Focus();
			}
			else if(dpEndDate.Focused)
			{
				btOK.Focus();
				dpEndDate.Focus();
			}
		}

		/// <summary>
		/// Checks run in order (name, at least one condition, nonzero amount for the type, end not
		/// before start, at least one branch, user confirmation), each stopping the rest and
		/// focusing the field at fault.
		/// </summary>
		private void InsertPromotion()
		{
			SqlConnection cnn = new SqlConnection(myClass.ConnectionString);
			SqlCommand cmd = cnn.CreateCommand();
			SqlTransaction trans = null;

			SqlDataReader dr;
			string strMessage = "";
			bool result = true;
			long lID = 0;
			DataRow[] drs = null;
			DataRow drNew = null;
			long lBranchNumber = 0;

			Cursor = Cursors.WaitCursor;

			MakeTrueValue();

			if(result==true)
			{
				if(tbName.Text == "")
				{
					result = false;
					strMessage = "กรุณาป้อนชื่อโปรโมชั่น ก่อนกดปุ่ม OK!";
					tbName.Focus();
				}
			}

			if(result==true)
			{
				if(dtGPMTD.RowCount <= 0)
				{
					result = false;
					strMessage = "กรุณาเลือกสินค้าที่จะจัดโปรโมชั่น ก่อนกดปุ่ม OK!";
					btAddProduct.Focus();
				}
			}

			if(result == true)
			{
				// Type 3 is tested on its own; types 4 and 5 share an if/else chain, and only one
				// of the three can match.
				if(iPMTType == 3)
				{
					if(System.Convert.ToDecimal(tbTotalPrice.Text) == 0)
					{
						result = false;
						strMessage = "ราคารวม ต้องมากกว่า 0 บาท!";
						tbTotalPrice.Focus();
					}
				}

				if(iPMTType == 4)
				{
					if(System.Convert.ToDecimal(tbDiscountP.Text) == 0)
					{
						result = false;
						strMessage = "ส่วนลด % ต้องมากกว่า 0!";
						tbDiscountP.Focus();
					}
				}
				else if(iPMTType == 5)
				{
					if(System.Convert.ToDecimal(tbDiscountM.Text) == 0)
					{
						result = false;
						strMessage = "ส่วนลดต้องมากกว่า 0 บาท!";
						tbDiscountM.Focus();
					}
				}
			}

			if(result==true)
			{
				if(dpEndDate.Value < dpStartDate.Value)
				{
					result = false;
					strMessage = "วันสุดท้ายของโปรโมชั่น ต้องไม่น้อยกว่าวันที่เริ่มใช้โปรโมชั่น!";
					dpEndDate.Focus();
				}
			}

			if(result==true)
			{
				drs = BranchDataSet.Tables["Branch"].Select("Use = true");
				if(drs.Length == 0)
				{
					result = false;
					strMessage = "กรุณาทำเครื่องหมายเช็คถูกที่ ตาราง Branch (สาขา) อย่างน้อย 1 รายการ ก่อนกดปุ่ม OK !";
				}
			}

			if(result==true)
			{
				// Answering No clears the message, so the failure branch shows no error box and
				// the form stays open.
				if(MessageBox.Show("การเพิ่มโปรโมชั่น เมื่อกดปุ่มเพิ่มไปแล้ว\nจะไม่สามารถกลับมาแก้ไข รายละเอียดสินค้าและระคาที่จัดโปรโมชั่นได้\nจะสามารถแก้ไขได้แค่ ชื่อโปรโมชั่น, ลำดับความสำคัญ,\nวันที่เริ่ม, ถึงวันที่, หมายเหตุ และ สาขาที่สามารถใช้ได้\nหากจัดรายการสินค้าและราคาผิด ต้องยกเลิกรายการที่ผิดแล้วเพิ่มใหม่เท่านั้น\n\nคุณต้องการเพิ่มโปรโมชั่น แน่ใจหรือไม่ ?","Comfirm message",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
					result = false;
					strMessage = "";
				}
			}

			if(result==true)
			{
				try
				{
					cnn.Open();
					// All inserts below go through this one transaction, so a failure in any of
					// them leaves none committed.
					trans = cnn.BeginTransaction();
					cmd.Transaction = trans;
				}
				catch(Exception err)
				{
					result = false;
					strMessage = err.Message;
				}
			}

			if(result==true)
			{
				// Get New ID
				lID = 0;
				// The new ID is the current maximum plus one; an empty table returns NULL, which
				// leaves lID at 0, so the first promotion gets 1 and a maximum of 41 gives 42.
				cmd.CommandText = "SELECT MAX(PMT.ID) FROM PMT";
				dr = cmd.ExecuteReader();
				if(dr.HasRows)
				{
					if(dr.Read())
					{
						if(!dr.IsDBNull(0))
						{
							lID = System.Convert.ToInt32(dr.GetInt32(0));
						}
					}
				}
				dr.Close();
				lID = lID + 1;
			}

			if(result==true)
			{
				try
				{
					// Add PMT

					cmd.CommandText = "INSERT INTO PMT(ID,Type,Name,Price,DiscountP,DiscountM,Priority,SDate,EDate,Comment,CONumber,UONumber,CTime,UTime) Values(" + lID.ToString() + "," + iPMTType.ToString() + 
						",@Name," + tbTotalPrice.Text + "," + tbDiscountP.Text + "," + tbDiscountM.Text + "," + tbPriority.Text + ",'" + dpStartDate.Value.Month.ToString() + "-" + dpStartDate.Value.Day.ToString() + "-" + dpStartDate.Value.Year.ToString() + " 00:00:00.00','" + dpEndDate.Value.Month.ToString() + "-" + dpEndDate.Value.Day.ToString() + "-" + dpEndDate.Value.Year.ToString() + " 23:59:59.99',";
					cmd.Parameters.AddWithValue("@Name",tbName.Text);

					if(tbComment.Text == "")
					{
						cmd.CommandText = cmd.CommandText + "NULL,";
					}
					else
					{
						cmd.CommandText = cmd.CommandText + "@Comment,";
						cmd.Parameters.AddWithValue("@Comment",tbComment.Text);
					}

					cmd.CommandText = cmd.CommandText + lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
			
					cmd.ExecuteNonQuery();
					// Clearing the parameters lets the same command run the later inserts, which
					// use no parameters.
					cmd.Parameters.Clear();

					// Add PMTD
					for(int i=0;i<dtGPMTD.RowCount;i++)
					{										
						// Each condition row is written with Part 1 and zero for its own Price,
						// DiscountP and DiscountM; PN, ProductGroupID and BrandID come from the
						// hidden grid cells.
						cmd.CommandText = "INSERT INTO PMTD(ID,Item,Part,PN,ProductGroupID,BrandID,Number,Price,DiscountP,DiscountM) Values(" + lID.ToString() + "," + 
							System.Convert.ToInt32(dtGPMTD.GetRow(i).Cells["Item"].Value) + ",1," + System.Convert.ToInt32(dtGPMTD.GetRow(i).Cells["PN"].Value) + "," + System.Convert.ToInt32(dtGPMTD.GetRow(i).Cells["ProductGroupID"].Value) + "," + 
							System.Convert.ToInt32(dtGPMTD.GetRow(i).Cells["BrandID"].Value) + "," + System.Convert.ToDecimal(dtGPMTD.GetRow(i).Cells["Number"].Value) + ",0,0,0)";
						cmd.ExecuteNonQuery();
					}

					// One PMTBranch row is written for each ticked branch, in branch-number order.
					drs = BranchDataSet.Tables["Branch"].Select("Use = true","BranchNumber ASC");
					for(int i=0;i<drs.Length;i++)
					{
						lBranchNumber = System.Convert.ToInt32(drs[i]["BranchNumber"]);
						cmd.CommandText = "INSERT INTO PMTBranch(ID,BranchNumber) Values(" + lID.ToString() + "," + lBranchNumber.ToString() + ")";
						cmd.ExecuteNonQuery();
					}
				}
				catch(Exception err)
				{
					result = false;
					strMessage = err.Message;
				}
			}

			if(result==true)
			{
				// Only after the commit is the parent's grid table given a matching row, so the
				// list in the parent form grows without a reload.
				trans.Commit();
				trans = null;

				//PMT Grid In Form Main
                drNew = fParent.PMTDataSet.Tables["PMT"].NewRow();
				drNew["ID"] = lID;
				drNew["PMTType"] = iPMTType;
				drNew["Priority"] = System.Convert.ToInt32(tbPriority.Text);
				drNew["PMTName"] = tbName.Text;
				drNew["SDate"] = dpStartDate.Value;
				drNew["EDate"] = dpEndDate.Value;
				drNew["Comment"] = tbComment.Text;
				drNew["COName"] = lLoginONumber.ToString();
				drNew["CTime"] = System.DateTime.Now;
				drNew["UOName"] = lLoginONumber.ToString();
				drNew["UTime"] = System.DateTime.Now;
				fParent.PMTDataSet.Tables["PMT"].Rows.Add(drNew);
				fParent.dtGPMT.AutoSizeColumns();
				fParent.lbNumberItems.Text = fParent.dtGPMT.RowCount.ToString() + " รายการ";

				MessageBox.Show("เพิ่มโปรโมชั่น เรียบร้อยแล้ว.","Add Success",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			else
			{
				// Disposing the uncommitted transaction rolls it back.
				if(trans != null)
				{
					trans.Dispose();
					trans = null;
				}

				if(strMessage != "")
				{
					MessageBox.Show(strMessage,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
			cnn.Close();

			Cursor = Cursors.Default;

			if(result==true)
			{
				// The form closes only on success; after an error it stays open so the input can
				// be corrected.
				Close();
			}
		}

		private void tbTotalPrice_TextChanged(object sender, System.EventArgs e)
		{
			AutoName();
		}

		private void tbDiscountM_TextChanged(object sender, System.EventArgs e)
		{
			AutoName();
		}

		private void tbDiscountP_TextChanged(object sender, System.EventArgs e)
		{
			AutoName();
		}

		/// <summary>
		/// Builds the name from the conditions and the amount: "ซื้อ", then each ConditionName with
		/// its whole-number quantity, joined with "กับ", then the total or discount for the type.
		/// Example: rows A×2 and B×1 with type 3 give the product part "ซื้อ A 2 ชิ้น กับ B 1 ชิ้น"
		/// followed by the price text.
		/// </summary>
		private void AutoName()
		{
			if(cbAutoName.Checked)
			{
				decimal d = 0;
				string strName = "";
				decimal dTotal = 0;

				strName = "ซื้อ";
				for(int i=0;i<dtGPMTD.RowCount;i++)
				{
					if(i>0)
					{
						strName = strName + " กับ";
					}
					strName = strName + " " + System.Convert.ToString(dtGPMTD.GetRow(i).Cells["ConditionName"].Value).Trim();
					d = System.Convert.ToDecimal(dtGPMTD.GetRow(i).Cells["Number"].Value);
					strName = strName + " " + d.ToString("#0") + " ชิ้น";
				}
				// Text that does not convert to a number counts as 0 here, so the name can be
				// rebuilt while the user is still typing.
				if(iPMTType == 3)
				{
					try
					{
						dTotal = System.Convert.ToDecimal(tbTotalPrice.Text);
					}
					catch
					{
						dTotal = 0;
					}
					strName = strName + " ราคารวมเป็น " + dTotal.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " บาท";
				}
				else if(iPMTType == 4)
				{
					try
					{
						dTotal = System.Convert.ToDecimal(tbDiscountP.Text);
					}
					catch
					{
						dTotal = 0;
					}
					strName = strName + " ส่วนลดรวมเป็น " + dTotal.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "%";
				}
				else if(iPMTType == 5)
				{
					try
					{
						dTotal = System.Convert.ToDecimal(tbDiscountM.Text);
					}
					catch
					{
						dTotal = 0;
					}
					strName = strName + " ส่วนลดรวมเป็น " + dTotal.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " บาท";
				}

				// Names longer than 299 characters are cut to 299.
				if(strName.Length > 299)
				{
					strName = strName.Remove(299);
				}

				tbName.Text = strName;
			}
		}

		/// <summary>
		/// Reads the promotion named by lbID.Text into the fields, its conditions into PMTDDataSet
		/// and its branches into the Use column; Load calls it only after both tables have been
		/// filled and bound.
		/// </summary>
		private void GetPMTData()
		{
			SqlConnection cnn = new SqlConnection(myClass.ConnectionString);
			SqlCommand cmd = cnn.CreateCommand();
			SqlDataReader dr;
			int intC = 0;
			DataRow[] drs = null;
			long lBranchNumber = 0;
			long lItem = 0;
			long lPN = 0;
			string strProductName = "";
			long lProductGroupID = 0;
			string strProductGroupName = "";
			long lBrandID = 0;
			string strBrandName = "";
			decimal dNumber = 0;
			DataRow drNew = null;
			string strConditionName = "";

			Cursor = Cursors.WaitCursor;

			cnn.Open();

			cmd.CommandText = "SELECT RTRIM(PMT.Name) AS 'PMTName',PMT.Price,PMT.DiscountP,PMT.DiscountM,PMT.Priority,PMT.SDate,PMT.EDate,RTRIM(PMT.Comment) AS 'Comment',PMT.Status " +
				"FROM PMT " + 
				"WHERE PMT.ID = " + lbID.Text;
			// Each reader is closed before the next command runs on the same connection, because a
			// connection serves one open reader at a time unless multiple active result sets are
			// enabled.
			dr = cmd.ExecuteReader();
			if(dr.Read())
			{
				intC = dr.GetOrdinal("PMTName");
				tbName.Text = dr.GetString(intC).TrimEnd();
				intC = dr.GetOrdinal("Price");
				tbTotalPrice.Text = dr.GetDecimal(intC).ToString(myClass.GetDecimalPlacesFormatString());
				intC = dr.GetOrdinal("DiscountP");
				tbDiscountP.Text = dr.GetDecimal(intC).ToString(myClass.GetDecimalPlacesFormatString());
				intC = dr.GetOrdinal("DiscountM");
				tbDiscountM.Text = dr.GetDecimal(intC).ToString(myClass.GetDecimalPlacesFormatString());
				intC = dr.GetOrdinal("Priority");
				tbPriority.Text = dr.GetInt32(intC).ToString();
				intC = dr.GetOrdinal("SDate");
				dpStartDate.Value = dr.GetDateTime(intC);
                intC = dr.GetOrdinal("EDate");
				dpEndDate.Value = dr.GetDateTime(intC);
				intC = dr.GetOrdinal("Comment");
				if(!dr.IsDBNull(intC))
				{
					tbComment.Text = dr.GetString(intC).TrimEnd();
				}
				// Any non-null Status ticks the checkbox; EditPromotion writes 1 when ticked and
				// NULL otherwise.
				intC = dr.GetOrdinal("Status");
				if(!dr.IsDBNull(intC))
				{
					cbStatus.Checked = true;
				}
				else
				{
					cbStatus.Checked = false;
				}
			}
			dr.Close();

			// Get PMTD
			cmd.CommandText = "SELECT PMTD.Item,PMTD.PN,RTRIM(Product.Name) AS 'ProductName',PMTD.ProductGroupID,RTRIM(ProductGroup.Name) AS 'ProductGroupName',PMTD.BrandID,RTRIM(Brand.Name) AS 'BrandName',PMTD.Number " +
				"FROM PMTD LEFT OUTER JOIN Product ON PMTD.PN = Product.PN LEFT OUTER JOIN ProductGroup ON PMTD.ProductGroupID = ProductGroup.ID LEFT OUTER JOIN Brand ON PMTD.BrandID = Brand.ID " +
				"WHERE PMTD.ID = " + lbID.Text + " ORDER BY PMTD.Item ASC ";

			dr = cmd.ExecuteReader();
			while(dr.Read())
			{
				intC = dr.GetOrdinal("Item");
				lItem = dr.GetInt32(intC);
				intC = dr.GetOrdinal("PN");
				lPN = dr.GetInt32(intC);
				intC = dr.GetOrdinal("ProductName");
				if(!dr.IsDBNull(intC))
				{
					strProductName = dr.GetString(intC).TrimEnd();
				}
				else
				{
					strProductName = "";
				}
				intC = dr.GetOrdinal("ProductGroupID");
				lProductGroupID = dr.GetInt32(intC);
				intC = dr.GetOrdinal("ProductGroupName");
				if(!dr.IsDBNull(intC))
				{
					strProductGroupName = dr.GetString(intC).TrimEnd();
				}
				else
				{
					strProductGroupName = "";
				}
				intC = dr.GetOrdinal("BrandID");
				lBrandID = dr.GetInt32(intC);
				intC = dr.GetOrdinal("BrandName");
				if(!dr.IsDBNull(intC))
				{
					strBrandName = dr.GetString(intC).TrimEnd();
				}
				else
				{
					strBrandName = "";
				}
				intC = dr.GetOrdinal("Number");
				dNumber = dr.GetDecimal(intC);

				// Rows with a product name show that name; otherwise the caption is built from
				// group and brand the same way as in btAddScope_Click.
				strConditionName = "";
				if(strProductName != "")
				{
					strConditionName = strProductName;
				}
				else
				{
					if(lProductGroupID != 0)
					{
						strConditionName = "กลุ่มสินค้า " + strProductGroupName;
					}
					if(lBrandID != 0)
					{
						if(strConditionName != "")
						{
							strConditionName = strConditionName + " ยี่ห้อ ";
						}
						else
						{
							strConditionName = strConditionName + "สินค้ายี่ห้อ ";
						}
						strConditionName = strConditionName + strBrandName;
					}
				}

				drNew = PMTDDataSet.Tables["PMTD"].NewRow();
				drNew["Item"] = lItem;
				drNew["PN"] = lPN;
				drNew["ProductName"] = strProductName;
				drNew["ProductGroupID"] = lProductGroupID;
				drNew["ProductGroupName"] = strProductGroupName;
				drNew["BrandID"] = lBrandID;
				drNew["BrandName"] = strBrandName;
				drNew["ConditionName"] = strConditionName;
				drNew["Number"] = dNumber;
				PMTDDataSet.Tables["PMTD"].Rows.Add(drNew);
			
				dtGPMTD.AutoSizeColumns();

				lbNumberItems.Text = dtGPMTD.RowCount.ToString() + " รายการ";				
			}
			dr.Close();

			// Get Select PMTBranch
			cmd.CommandText = "SELECT PMTBranch.BranchNumber FROM PMTBranch WHERE PMTBranch.ID = " + lbID.Text;
			dr = cmd.ExecuteReader();
			while(dr.Read())
			{
				intC = dr.GetOrdinal("BranchNumber");
				lBranchNumber = dr.GetInt32(intC);
				// Branches saved for the promotion but missing from the loaded list, such as those
				// with a non-null Status, find no row and are skipped.
				drs = BranchDataSet.Tables["Branch"].Select("BranchNumber = " + lBranchNumber.ToString());
				if(drs.Length > 0)
				{					
					drs[0]["Use"] = true;
				}
			}
			dr.Close();

			cnn.Close();

			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Changes only the header fields and the branch list; the condition rows and amounts stay
		/// as they were saved, matching the controls locked on load.
		/// </summary>
		private void EditPromotion()
		{
			SqlConnection cnn = new SqlConnection(myClass.ConnectionString);
			SqlCommand cmd = cnn.CreateCommand();
			SqlTransaction trans = null;

			string strMessage = "";
			bool result = true;
			DataRow[] drs = null;
			DataRow dr = null;
			long lBranchNumber = 0;

			Cursor = Cursors.WaitCursor;

			MakeTrueValue();

			if(result==true)
			{
				if(tbName.Text == "")
				{
					result = false;
					strMessage = "กรุณาป้อนชื่อโปรโมชั่น ก่อนกดปุ่ม OK!";
					tbName.Focus();
				}
			}

			if(result==true)
			{
				if(dpEndDate.Value < dpStartDate.Value)
				{
					result = false;
					strMessage = "วันสุดท้ายของโปรโมชั่น ต้องไม่น้อยกว่าวันที่เริ่มใช้โปรโมชั่น!";
					dpEndDate.Focus();
				}
			}

			if(result==true)
			{
				drs = BranchDataSet.Tables["Branch"].Select("Use = true");
				if(drs.Length == 0)
				{
					result = false;
					strMessage = "กรุณาทำเครื่องหมายเช็คถูกที่ ตาราง Branch (สาขา) อย่างน้อย 1 รายการ ก่อนกดปุ่ม OK !";
				}
			}

			if(result==true)
			{
				if(MessageBox.Show("คุณต้องการแก้ไขโปรโมชั่น ใช่หรือไม่ ?","Comfirm message",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
					result = false;
					strMessage = "";
				}
			}

			if(result==true)
			{
				try
				{
					cnn.Open();
					trans = cnn.BeginTransaction();
					cmd.Transaction = trans;
				}
				catch(Exception err)
				{
					result = false;
					strMessage = err.Message;
				}
			}

			if(result==true)
			{
				try
				{
					// Name and comment go in as parameters; priority and the dates are pasted into
					// the text in the same form as in InsertPromotion.
					cmd.CommandText = "UPDATE PMT SET Name = @Name" +
						",Priority = " + tbPriority.Text + ",SDate = '" + dpStartDate.Value.Month.ToString() + "-" + dpStartDate.Value.Day.ToString() + "-" + dpStartDate.Value.Year.ToString() + " 00:00:00.00',EDate = '" + dpEndDate.Value.Month.ToString() + "-" + dpEndDate.Value.Day.ToString() + "-" + dpEndDate.Value.Year.ToString() + " 23:59:59.99'," ;
					cmd.Parameters.AddWithValue("@Name",tbName.Text);

					if(tbComment.Text == "")
					{
						cmd.CommandText = cmd.CommandText + "Comment = NULL,";
					}
					else
					{
						cmd.CommandText = cmd.CommandText + "Comment = @Comment,";
						cmd.Parameters.AddWithValue("@Comment",tbComment.Text);
					}

					if(cbStatus.Checked)
					{
						cmd.CommandText = cmd.CommandText + "Status = 1,";
					}
					else
					{
						cmd.CommandText = cmd.CommandText + "Status = NULL,";
					}

					cmd.CommandText = cmd.CommandText + "UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE PMT.ID = " + lbID.Text;
			
					cmd.ExecuteNonQuery();
					cmd.Parameters.Clear();

					// Delete PMTBranch Number
					cmd.CommandText = "DELETE FROM PMTBranch WHERE PMTBranch.ID = " + lbID.Text;
					cmd.ExecuteNonQuery();

					drs = BranchDataSet.Tables["Branch"].Select("Use = true","BranchNumber ASC");
					for(int i=0;i<drs.Length;i++)
					{
						lBranchNumber = System.Convert.ToInt32(drs[i]["BranchNumber"]);
						cmd.CommandText = "INSERT INTO PMTBranch(ID,BranchNumber) Values(" + lbID.Text + "," + lBranchNumber.ToString() + ")";
						cmd.ExecuteNonQuery();
					}
				}
				catch(Exception err)
				{
					result = false;
					strMessage = err.Message;
				}
			}

			if(result==true)
			{
				trans.Commit();
				trans = null;

				// Edit Main PMT Form
				dr = fParent.PMTDataSet.Tables["PMT"].Rows[fParent.dtGPMT.GetRow(fParent.dtGPMT.Row).RowIndex];
				dr["Priority"] = System.Convert.ToInt32(tbPriority.Text);
				dr["PMTName"] = tbName.Text;
				dr["SDate"] = dpStartDate.Value;
				dr["EDate"] = dpEndDate.Value;
				if(cbStatus.Checked)
				{
					dr["Status"] = 1;
				}
				else
				{
					dr["Status"] = System.DBNull.Value;
				}
				dr["Comment"] = tbComment.Text;
				dr["UOName"] = lLoginONumber.ToString();
				dr["UTime"] = System.DateTime.Now;
				fParent.dtGPMT.AutoSizeColumns();

				MessageBox.Show("แก้ไขโปรโมชั่น เรียบร้อยแล้ว.","Add Success",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			else
			{
				if(trans != null)
				{
					trans.Dispose();
					trans = null;
				}

				if(strMessage != "")
				{
					MessageBox.Show(strMessage,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
			cnn.Close();

			Cursor = Cursors.Default;

			if(result==true)
			{
				Close();
			}
		}

		/// <summary>
		/// Unticks every branch; at least one must be ticked again before OK will save.
		/// </summary>
		private void btClear_Click(object sender, System.EventArgs e)
		{
			for(int i=0;i<BranchDataSet.Tables["Branch"].Rows.Count;i++)
			{
				BranchDataSet.Tables["Branch"].Rows[i]["Use"] = false;
			}
		}

		private void btCheckAll_Click(object sender, System.EventArgs e)
		{
			btCheckAllClick();
		}

		/// <summary>
		/// Ticks every loaded branch; also used by Load for new promotions.
		/// </summary>
		private void btCheckAllClick()
		{
			for(int i=0;i<BranchDataSet.Tables["Branch"].Rows.Count;i++)
			{
				BranchDataSet.Tables["Branch"].Rows[i]["Use"] = true;
			}
		}

		/// <summary>
		///		Cleans up any resources being used.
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
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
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
            this.label10 = new System.Windows.Forms.Label();
            this.tbPriority = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lbConditionAfter = new System.Windows.Forms.Label();
            this.tbDiscountP = new System.Windows.Forms.TextBox();
            this.lbCondition = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lbID = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbAutoName = new System.Windows.Forms.CheckBox();
            this.btDelete = new System.Windows.Forms.Button();
            this.btAddScope = new System.Windows.Forms.Button();
            this.btAddProduct = new System.Windows.Forms.Button();
            this.tbDiscountM = new System.Windows.Forms.TextBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.tbTotalPrice = new System.Windows.Forms.TextBox();
            this.dtGPMTD = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btCheckAll = new System.Windows.Forms.Button();
            this.btClear = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGBranch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGPMTD)).BeginInit();
            this.SuspendLayout();
            // 
            // lbNumberItemsBranch
            // 
            this.lbNumberItemsBranch.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItemsBranch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItemsBranch.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItemsBranch.Location = new System.Drawing.Point(906, 72);
            this.lbNumberItemsBranch.Name = "lbNumberItemsBranch";
            this.lbNumberItemsBranch.Size = new System.Drawing.Size(90, 23);
            this.lbNumberItemsBranch.TabIndex = 27;
            this.lbNumberItemsBranch.Text = "0 รายการ";
            this.lbNumberItemsBranch.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label14.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label14.Location = new System.Drawing.Point(688, 72);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(144, 23);
            this.label14.TabIndex = 28;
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
            this.dtGBranch.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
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
            this.dtGBranch.Location = new System.Drawing.Point(688, 97);
            this.dtGBranch.Name = "dtGBranch";
            this.dtGBranch.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGBranch.Size = new System.Drawing.Size(308, 262);
            this.dtGBranch.TabIndex = 29;
            this.dtGBranch.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // lbStatus
            // 
            this.lbStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbStatus.Location = new System.Drawing.Point(15, 422);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(183, 23);
            this.lbStatus.TabIndex = 25;
            this.lbStatus.Text = "Status (สถานะ)";
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.Location = new System.Drawing.Point(200, 421);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(184, 27);
            this.cbStatus.TabIndex = 26;
            this.cbStatus.Text = "Not &use (ไม่ใช้แล้ว)";
            this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(12, 397);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(186, 23);
            this.label13.TabIndex = 23;
            this.label13.Text = "Co&mment (หมายเหตุ)";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbComment
            // 
            this.tbComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbComment.ForeColor = System.Drawing.Color.Blue;
            this.tbComment.Location = new System.Drawing.Point(200, 398);
            this.tbComment.MaxLength = 300;
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(796, 22);
            this.tbComment.TabIndex = 24;
            this.tbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment_KeyPress);
            this.tbComment.Enter += new System.EventHandler(this.tbComment_Enter);
            // 
            // dpEndDate
            // 
            this.dpEndDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpEndDate.CustomFormat = "dd MMMM yyyy";
            this.dpEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpEndDate.Location = new System.Drawing.Point(200, 375);
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.Size = new System.Drawing.Size(167, 22);
            this.dpEndDate.TabIndex = 22;
            this.dpEndDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpEndDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpEndDate_KeyPress);
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(15, 374);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(183, 23);
            this.label12.TabIndex = 21;
            this.label12.Text = "&End Date (ถึงวันที่)";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dpStartDate
            // 
            this.dpStartDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpStartDate.CustomFormat = "dd MMMM yyyy";
            this.dpStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpStartDate.Location = new System.Drawing.Point(200, 352);
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.Size = new System.Drawing.Size(167, 22);
            this.dpStartDate.TabIndex = 20;
            this.dpStartDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpStartDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpStartDate_KeyPress);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(15, 351);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(183, 23);
            this.label11.TabIndex = 19;
            this.label11.Text = "Sta&rt Date (เริ่มใช้ตั้งแต่วันที่)";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(304, 329);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(310, 23);
            this.label10.TabIndex = 18;
            this.label10.Text = "( ลำดับความสำคัญ ถ้ามีค่ามาก ก็จะนำมาใช้ก่อน )";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbPriority
            // 
            this.tbPriority.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPriority.ForeColor = System.Drawing.Color.Blue;
            this.tbPriority.Location = new System.Drawing.Point(200, 329);
            this.tbPriority.MaxLength = 9;
            this.tbPriority.Name = "tbPriority";
            this.tbPriority.Size = new System.Drawing.Size(98, 22);
            this.tbPriority.TabIndex = 17;
            this.tbPriority.Text = "0";
            this.tbPriority.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPriority.Leave += new System.EventHandler(this.tbPriority_Leave);
            this.tbPriority.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPriority_KeyPress);
            this.tbPriority.Enter += new System.EventHandler(this.tbPriority_Enter);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(12, 329);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(186, 23);
            this.label9.TabIndex = 16;
            this.label9.Text = "Priorit&y (ลำดับความสำคัญ)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbConditionAfter
            // 
            this.lbConditionAfter.BackColor = System.Drawing.Color.Transparent;
            this.lbConditionAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbConditionAfter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbConditionAfter.Location = new System.Drawing.Point(304, 306);
            this.lbConditionAfter.Name = "lbConditionAfter";
            this.lbConditionAfter.Size = new System.Drawing.Size(83, 23);
            this.lbConditionAfter.TabIndex = 15;
            this.lbConditionAfter.Text = "%";
            this.lbConditionAfter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDiscountP
            // 
            this.tbDiscountP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbDiscountP.ForeColor = System.Drawing.Color.Red;
            this.tbDiscountP.Location = new System.Drawing.Point(200, 307);
            this.tbDiscountP.MaxLength = 5;
            this.tbDiscountP.Name = "tbDiscountP";
            this.tbDiscountP.Size = new System.Drawing.Size(98, 22);
            this.tbDiscountP.TabIndex = 14;
            this.tbDiscountP.Text = "0";
            this.tbDiscountP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDiscountP.TextChanged += new System.EventHandler(this.tbDiscountP_TextChanged);
            this.tbDiscountP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDiscountP_KeyDown);
            this.tbDiscountP.Leave += new System.EventHandler(this.tbDiscountP_Leave);
            this.tbDiscountP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDiscountP_KeyPress);
            this.tbDiscountP.Enter += new System.EventHandler(this.tbDiscountP_Enter);
            // 
            // lbCondition
            // 
            this.lbCondition.BackColor = System.Drawing.Color.Transparent;
            this.lbCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCondition.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCondition.Location = new System.Drawing.Point(12, 306);
            this.lbCondition.Name = "lbCondition";
            this.lbCondition.Size = new System.Drawing.Size(186, 23);
            this.lbCondition.TabIndex = 11;
            this.lbCondition.Text = "&Discount (ส่วนลดรวมเป็น)";
            this.lbCondition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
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
            this.cbAutoName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbAutoName_KeyPress);
            this.cbAutoName.CheckedChanged += new System.EventHandler(this.cbAutoName_CheckedChanged);
            // 
            // btDelete
            // 
            this.btDelete.BackColor = System.Drawing.Color.DarkOrange;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Location = new System.Drawing.Point(551, 262);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(125, 32);
            this.btDelete.TabIndex = 10;
            this.btDelete.Text = "&4 Delete (ลบ)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btAddScope
            // 
            this.btAddScope.BackColor = System.Drawing.Color.SkyBlue;
            this.btAddScope.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddScope.Location = new System.Drawing.Point(200, 262);
            this.btAddScope.Name = "btAddScope";
            this.btAddScope.Size = new System.Drawing.Size(271, 32);
            this.btAddScope.TabIndex = 9;
            this.btAddScope.Text = "&2 Add Group / Brand (เพิ่มกลุ่มสินค้า/ยี่ห้อ)";
            this.btAddScope.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAddScope.UseVisualStyleBackColor = false;
            this.btAddScope.Click += new System.EventHandler(this.btAddScope_Click);
            // 
            // btAddProduct
            // 
            this.btAddProduct.BackColor = System.Drawing.Color.SkyBlue;
            this.btAddProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddProduct.Location = new System.Drawing.Point(21, 262);
            this.btAddProduct.Name = "btAddProduct";
            this.btAddProduct.Size = new System.Drawing.Size(177, 32);
            this.btAddProduct.TabIndex = 8;
            this.btAddProduct.Text = "&1 Add Product (เพิ่มสินค้า)";
            this.btAddProduct.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAddProduct.UseVisualStyleBackColor = false;
            this.btAddProduct.Click += new System.EventHandler(this.btAddProduct_Click);
            // 
            // tbDiscountM
            // 
            this.tbDiscountM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbDiscountM.ForeColor = System.Drawing.Color.Red;
            this.tbDiscountM.Location = new System.Drawing.Point(200, 306);
            this.tbDiscountM.MaxLength = 12;
            this.tbDiscountM.Name = "tbDiscountM";
            this.tbDiscountM.Size = new System.Drawing.Size(98, 22);
            this.tbDiscountM.TabIndex = 12;
            this.tbDiscountM.Text = "0";
            this.tbDiscountM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDiscountM.TextChanged += new System.EventHandler(this.tbDiscountM_TextChanged);
            this.tbDiscountM.Leave += new System.EventHandler(this.tbDiscountM_Leave);
            this.tbDiscountM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDiscountM_KeyPress);
            this.tbDiscountM.Enter += new System.EventHandler(this.tbDiscountM_Enter);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Moccasin;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(887, 466);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(109, 32);
            this.btCancel.TabIndex = 31;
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
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(763, 466);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(118, 32);
            this.btOK.TabIndex = 30;
            this.btOK.Text = "&OK (แก้ไข)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // tbTotalPrice
            // 
            this.tbTotalPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbTotalPrice.ForeColor = System.Drawing.Color.Red;
            this.tbTotalPrice.Location = new System.Drawing.Point(200, 306);
            this.tbTotalPrice.MaxLength = 12;
            this.tbTotalPrice.Name = "tbTotalPrice";
            this.tbTotalPrice.Size = new System.Drawing.Size(98, 22);
            this.tbTotalPrice.TabIndex = 13;
            this.tbTotalPrice.Text = "0";
            this.tbTotalPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTotalPrice.TextChanged += new System.EventHandler(this.tbTotalPrice_TextChanged);
            this.tbTotalPrice.Leave += new System.EventHandler(this.tbTotalPrice_Leave);
            this.tbTotalPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTotalPrice_KeyPress);
            this.tbTotalPrice.Enter += new System.EventHandler(this.tbTotalPrice_Enter);
            // 
            // dtGPMTD
            // 
            this.dtGPMTD.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dtGPMTD.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGPMTD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGPMTD.AutoEdit = true;
            this.dtGPMTD.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGPMTD.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGPMTD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGPMTD.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGPMTD.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGPMTD.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGPMTD.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGPMTD.GroupByBoxVisible = false;
            this.dtGPMTD.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGPMTD.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGPMTD.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGPMTD.Location = new System.Drawing.Point(21, 97);
            this.dtGPMTD.Name = "dtGPMTD";
            this.dtGPMTD.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGPMTD.Size = new System.Drawing.Size(655, 164);
            this.dtGPMTD.TabIndex = 7;
            this.dtGPMTD.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(565, 72);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(111, 23);
            this.lbNumberItems.TabIndex = 5;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(21, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(228, 23);
            this.label3.TabIndex = 6;
            this.label3.Text = "Co&ndition Detail (รายการที่ต้องซื้อ)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btCheckAll
            // 
            this.btCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCheckAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCheckAll.Location = new System.Drawing.Point(778, 360);
            this.btCheckAll.Name = "btCheckAll";
            this.btCheckAll.Size = new System.Drawing.Size(90, 32);
            this.btCheckAll.TabIndex = 33;
            this.btCheckAll.Text = "Chec&k All";
            this.btCheckAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCheckAll.Click += new System.EventHandler(this.btCheckAll_Click);
            // 
            // btClear
            // 
            this.btClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btClear.Location = new System.Drawing.Point(688, 360);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(84, 32);
            this.btClear.TabIndex = 32;
            this.btClear.Text = "C&lear";
            this.btClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // fPMTAddEditSet2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 510);
            this.Controls.Add(this.btCheckAll);
            this.Controls.Add(this.btClear);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btAddScope);
            this.Controls.Add(this.tbTotalPrice);
            this.Controls.Add(this.btAddProduct);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.dtGPMTD);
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
            this.Controls.Add(this.lbConditionAfter);
            this.Controls.Add(this.tbDiscountP);
            this.Controls.Add(this.lbCondition);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbAutoName);
            this.Controls.Add(this.tbDiscountM);
            this.Controls.Add(this.label10);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 548);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 548);
            this.Name = "fPMTAddEditSet2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Promotion Add Edit Set 2";
            this.Load += new System.EventHandler(this.fPMTAddEditSet2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGBranch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGPMTD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion

      }
}

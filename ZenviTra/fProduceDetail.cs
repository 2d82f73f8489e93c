/*
 * Shows the details of production documents in several grids: a header grid, the finished product
 * lines with their serial and expiry/lot grids, and the raw material lines with their serial and
 * expiry grids. On load it shows or hides controls according to feature flags on the shared
 * myClass object and the user's access rights, and it fills the branch and status pickers. It then
 * builds each grid's columns from a one-row schema query whose rows are thrown away, so every grid
 * starts empty. Format, caption and hide helpers run after each binding and find grid columns by
 * the SQL alias names. A failure in any grid step is collected and reported once, after which the
 * form closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Microsoft.Win32;
using System.Management;

namespace ZenviTra
{
	///
	/// Summary description for ProduceDetail.
	///
	public partial class fProduceDetail : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared application object that supplies the connection string, feature flags, access
		/// checks and the decimal format string. Load uses it on its first lines, so it must be
		/// assigned before the form is shown.
		/// </summary>
		public MyClass myClass;
		public long lLoginONumber = 0;

		private System.Windows.Forms.Button btApprove;
		public System.Windows.Forms.ComboBox cbDateType;
		private System.Windows.Forms.TextBox tbCopy;
		private System.Windows.Forms.Button btPrintBarcodeSN;
		public Janus.Windows.GridEX.GridEX dtGProduce;
		/// <summary>
		/// Holds the header columns for dtGProduce. Load fills it only to get the schema and then
		/// clears its rows.
		/// </summary>
		public DataSet ProduceDataSet = new DataSet();
		public DataSet FinishProductDataSet = new DataSet();
		public DataSet FinishProductSNDataSet = new DataSet();
		/// <summary>
		/// Stays null until Step 3 of Load clones the SN schema into it. The SN grid binds to this
		/// clone and its format helper reads it, so that helper cannot run before Step 3.
		/// </summary>
		public DataSet FinishProductSNShowDataSet = null;
        public DataSet FinishProductExpireDataSet = new DataSet();
        public DataSet FinishProductExpireShowDataSet = null;
		public DataSet RawMaterialDataSet = new DataSet();
        /// <summary>
        /// Created as an empty DataSet, but Step 5 of Load replaces it with a row-less clone of
        /// RawMaterialDataSet.
        /// </summary>
        public DataSet RawMaterialShowDataSet = new DataSet();
        public DataSet RawMaterialSNDataSet = new DataSet();
		public DataSet RawMaterialSNShowDataSet = null;
        public DataSet RawMaterialExpireDataSet = new DataSet();
        public DataSet RawMaterialExpireShowDataSet = null;
		public DataSet ReportDataSet = new DataSet();
		public DataSet PrintDataSet = new DataSet();

		private System.Windows.Forms.Label lbStartDate;
		private System.Windows.Forms.Button btPrintBarcodeProduct;
		private System.Windows.Forms.DateTimePicker dpStartDate;
		private System.Windows.Forms.Label lbEndDate;
		private System.Windows.Forms.DateTimePicker dpEndDate;
		private System.Windows.Forms.Button btEdit;
		private System.Windows.Forms.Button btSearch;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button btPrint;
		public System.Windows.Forms.Label lbNumberItems;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage ConditionProduce;
		public System.Windows.Forms.TextBox tbComment;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label14;
		public System.Windows.Forms.TextBox tbDocNumber;
		private System.Windows.Forms.TextBox tbID;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TabPage ConditionFinishProduct;
        private System.Windows.Forms.TabPage ConditionRawMaterial;
		private System.Windows.Forms.Label lbRawMaterialSNPre;
		private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox tbRawMaterialProductName;
		private System.Windows.Forms.TextBox tbRawMaterialSN;
        private System.Windows.Forms.TabPage ConditionBranch;
		private System.Windows.Forms.ComboBox cbBranchName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.ComboBox cbStatus;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label lbFinishProductSNPre;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox tbFinishProductName;
		private System.Windows.Forms.TextBox tbFinishProductSN;
		private System.Windows.Forms.Label label11;
		public System.Windows.Forms.Label lbNumberItemsFinishProduct;
		public Janus.Windows.GridEX.GridEX dtGRawMaterial;
		public Janus.Windows.GridEX.GridEX dtGFinishProduct;
		private System.Windows.Forms.Label lbProductSet;
		public System.Windows.Forms.Label lbNumberItemsRawMaterial;
		private System.Windows.Forms.Button btCancel;
		public Janus.Windows.GridEX.GridEX dtGFinishProductSN;
        public Janus.Windows.GridEX.GridEX dtGFinishProductExpire;
		public System.Windows.Forms.Label lbNumberItemsFinishProductSN;
		private System.Windows.Forms.Label lbFinishProductSN;
		public System.Windows.Forms.Label lbNumberItemsRawMaterialSN;
		private System.Windows.Forms.Label lbRawMaterialSN;
        public Janus.Windows.GridEX.GridEX dtGRawMaterialSN;
        public Janus.Windows.GridEX.GridEX dtGRawMaterialExpire;

		/// <summary>
		/// Access-right flags are all false until Load reads them from myClass. The hide helpers
		/// read m_bCanViewCost, so Load sets these flags before it builds any grid.
		/// </summary>
		private bool m_bCanPrintBarcodeProduct = false;
		private bool m_bCanPrintBarcodeSN = false;
		private bool m_bCanViewOtherBranchProduce = false;
		private bool m_bCanCopyGridDataToClipboard = false;
		private bool m_bCanViewCost = false;
		private bool m_bCanCancelProduce = false;

		private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem ctCopy;
		private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
		private System.Windows.Forms.ToolStripMenuItem ctCopyCell;
		public System.Drawing.Color ColorZeroFore = System.Drawing.Color.FromArgb(230, 230, 230);
		
		private bool m_bOnSelectAllRows = false;

		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// InitializeComponent only creates the designer controls and does not touch myClass, so
		/// myClass can be assigned after construction as long as it is set before Load runs.
		/// </summary>
		public fProduceDetail()
		{
			InitializeComponent();
		}
		
		private void ProduceDetail_Load(object sender, System.EventArgs e) 
		{
			SqlConnection MyConnection;
			SqlCommand MyCommand;
			SqlDataAdapter MyAdapter;

			// SqlDataAdapter.Fill opens a closed connection and closes it again, so this method
			// never opens MyConnection itself.
			MyConnection = new SqlConnection(myClass.ConnectionString);
			MyCommand = MyConnection.CreateCommand();
			// Each step's catch sets bflag to false and overwrites strSQLError, so when several
			// steps fail only the last step's message is shown.
			bool bflag = true;
			String strSQLError = "";
			this.Cursor = Cursors.WaitCursor;

			// The serial controls appear only when the serial feature is on. btPrintBarcodeSN can
			// still be hidden by the access check below, so it ends up visible only when both the
			// feature and the user's right allow it.
			if(myClass.bCanUseSerial == true)
			{
				lbFinishProductSNPre.Visible = true;
				tbFinishProductSN.Visible = true;

				lbRawMaterialSNPre.Visible = true;
				tbRawMaterialSN.Visible = true;

				lbFinishProductSN.Visible = true;
				lbNumberItemsFinishProductSN.Visible = true;
				dtGFinishProductSN.Visible = true;

				lbRawMaterialSN.Visible = true;
				lbNumberItemsRawMaterialSN.Visible = true;
				dtGRawMaterialSN.Visible = true;

				btPrintBarcodeSN.Visible = true;
			}

			// The expiry feature reuses the SN labels and search boxes. This block runs after the
			// serial block, so when both flags are on the two labels read "Expire" while both the
			// SN grids and the expiry grids are made visible.
			if(myClass.bCanUseProductExpire == true)
			{
				lbFinishProductSNPre.Visible = true;
				tbFinishProductSN.Visible = true;

				lbRawMaterialSNPre.Visible = true;
				tbRawMaterialSN.Visible = true;

				lbFinishProductSN.Visible = true;
                lbFinishProductSN.Text = "Expire";
				lbNumberItemsFinishProductSN.Visible = true;
				dtGFinishProductExpire.Visible = true;

				lbRawMaterialSN.Visible = true;
                lbRawMaterialSN.Text = "Expire";
				lbNumberItemsRawMaterialSN.Visible = true;
				dtGRawMaterialExpire.Visible = true;
			}

			// The feature flag sets the product barcode button first. The access check below can
			// only hide it again, so the button shows only when both allow it.
			if(myClass.bCanUsePrintBarcodeProduct == true)
			{
				btPrintBarcodeProduct.Visible = true;
			}
			else
			{
				btPrintBarcodeProduct.Visible = false;
			}

			dpStartDate.Value = DateTime.Now;
			dpEndDate.Value = DateTime.Now;

			// The status entries are inserted at the fixed indexes 0 to 2, and index 1 (the second
			// entry) is selected by default.
			this.cbStatus.Items.Insert(0,"- All Status -");
			this.cbStatus.Items.Insert(1,"ดูเฉพาะที่ใช้อยู่");
			this.cbStatus.Items.Insert(2,"ดูเฉพาะที่ไม่ได้ใช้แล้ว");
			cbStatus.SelectedIndex = 1;

			// cbDateType must already contain at least one item from the designer, because setting
			// SelectedIndex to 0 on an empty list throws.
			this.cbDateType.SelectedIndex = 0;

			// GetAllBranch is called outside any try block, so a database error there escapes Load
			// instead of reaching the bflag error report.
			GetAllBranch();

			//---->  Init Dataset  <----//
			InitDataSet();
			//---->  Init Dataset  <----//

			//---->  Check AccessLevel  <----//
			m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
			m_bCanPrintBarcodeProduct = myClass.GetAccessLevelAllow("PrintBarcodeProduct");
			m_bCanPrintBarcodeSN = myClass.GetAccessLevelAllow("PrintBarcodeSN");
			m_bCanViewOtherBranchProduce = myClass.GetAccessLevelAllow("ViewOtherBranchProduce");
			m_bCanViewCost = myClass.GetAccessLevelAllow("CanViewCost");
			m_bCanCancelProduce = myClass.GetAccessLevelAllow("CancelProduce");

			if(m_bCanCopyGridDataToClipboard == false)
			{
				this.ctCopy.Enabled = false;
			}

			if(m_bCanPrintBarcodeProduct == false)
			{
				btPrintBarcodeProduct.Visible = false;
			}

			// Without the right to view other branches the combo is disabled, which keeps the
			// user's own branch, as selected by GetAllBranch.
			if(m_bCanViewOtherBranchProduce == true)
			{
				this.cbBranchName.Enabled = true;
			}
			else
			{
				this.cbBranchName.Enabled = false;
			}

			if(m_bCanPrintBarcodeSN == false)
			{
				btPrintBarcodeSN.Visible = false;
			}

			if(m_bCanCancelProduce == true)
			{
				btDelete.Visible = true;
			}
			else
			{
				btDelete.Visible = false;
			}
			//---->  Check AccessLevel  <----//

			// Step.1 ===> dtGProduce
			try
			{
				// This TOP 1 query is used only for its schema. Its rows are cleared after Fill,
				// so the grid gets its columns but starts empty. The LEFT OUTER JOINs keep a
				// header row even when its branch or officer is missing, leaving the names null.
				// COff and UOff are two aliases of Officer, one for the creating officer and one
				// for the updating officer.
				MyCommand.CommandText = "SELECT TOP 1 " + 
										"Produce.BranchNumber," + 
										"RTRIM(Branch.BranchName) AS 'BranchName'," + 
										"Produce.ID," + 
										"Produce.DocNumber," + 
										"Produce.EditCount," + 
										"Produce.DocDate," + 
										"Produce.CostBV," + 
										"Produce.CostAV," + 
										"RTRIM(Produce.Comment) AS 'Comment'," + 
										"Produce.Status," + 
										"RTRIM(COff.Name) AS 'COName'," +
										"Produce.CTime," + 
										"RTRIM(UOff.Name) AS 'UOName'," + 
										"Produce.UTime " + 
										"FROM Produce " + 
										"LEFT OUTER JOIN Branch ON Produce.BranchNumber = Branch.BranchNumber " +
										"LEFT OUTER JOIN Officer COff ON Produce.CONumber = COff.OfficerNumber " +
										"LEFT OUTER JOIN Officer UOff ON Produce.UONumber = UOff.OfficerNumber ";
				MyAdapter = new SqlDataAdapter();
				MyAdapter.SelectCommand = MyCommand;
				// The set is cleared first because Fill adds rows to a table that already exists
				// rather than replacing them.
				this.ProduceDataSet.Clear();
				MyAdapter.Fill(this.ProduceDataSet,"Produce");
				MyAdapter.Dispose();
								
				this.ProduceDataSet.Tables["Produce"].Rows.Clear();
				// RetrieveStructure builds the grid columns from the bound table. The format,
				// caption and hide helpers look those columns up by name, so they must run after
				// this call.
				this.dtGProduce.SetDataBinding(this.ProduceDataSet, "Produce");
				this.dtGProduce.RetrieveStructure();

				ChangeGridFormatdtGProduce();
				ChangeColumnCaptiondtGProduce();
				HideGridColumndtGProduce();
				dtGProduce.AutoSizeColumns();
			}
			catch(Exception Ex)
			{
				bflag = false;
				strSQLError = Ex.Message;
			}
			// Step.1 ===> dtGProduce

			// Step.2 ===> FinishProductDataSet dtGFinishProduct
			try
			{
				// CostAV is computed in SQL as CostBV scaled by the VAT percentage. For example,
				// CostBV 200 with CostPercentVat 7 gives 200 * (107 / 100) = 214.
				MyCommand.CommandText = "SELECT TOP 1 " + 
										"ProduceFinishProduct.Item," + 
										"ProduceFinishProduct.PN," + 
										"RTRIM(Product.ProductCode) AS 'ProductCode'," +
										"RTRIM(Product.Barcode) AS 'Barcode'," + 
										"RTRIM(Product.Name) AS 'Name'," + 
										"RTRIM(ProductColor.Name) AS 'ProductColorName'," + 
										"RTRIM(ProductSize.Name) AS 'ProductSizeName'," + 
										"ProduceFinishProduct.Number," + 
										"RTRIM(ProduceFinishProduct.LUnit) AS 'LUnit'," +
										"ProduceFinishProduct.CostBV," + 
										"ProduceFinishProduct.CostBV * ((100 + ProduceFinishProduct.CostPercentVat)/100) AS 'CostAV' " +
										"FROM ProduceFinishProduct " +
										"LEFT OUTER JOIN Product ON ProduceFinishProduct.PN = Product.PN " + 
										"LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID " +
										"LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID ";
				MyAdapter = new SqlDataAdapter();
				MyAdapter.SelectCommand = MyCommand;
				this.FinishProductDataSet.Clear();
				MyAdapter.Fill(this.FinishProductDataSet,"FinishProduct");
				MyAdapter.Dispose();
								
				this.FinishProductDataSet.Tables["FinishProduct"].Rows.Clear();
				this.dtGFinishProduct.SetDataBinding(this.FinishProductDataSet, "FinishProduct");
				this.dtGFinishProduct.RetrieveStructure();

				ChangeGridFormatdtGFinishProduct();
				ChangeColumnCaptiondtGFinishProduct();
				HideGridColumndtGFinishProduct();
				dtGFinishProduct.AutoSizeColumns();
			}
			catch(Exception Ex)
			{
				bflag = false;
				strSQLError = Ex.Message;
			}
			// Step.2 ===> FinishProductDataSet dtGFinishProduct
			// Step.3 ===> FinishProductSNDataSet dtGFinishProductSN
			try
			{
				MyCommand.CommandText = "SELECT TOP 1 " + 
										"ProduceFinishProductSN.PN," + 
										"RTRIM(ProduceFinishProductSN.SN) AS 'SN'," + 
										"ProduceFinishProductSN.ProductColorID," +
										"RTRIM(ProductColor.Name) AS 'ProductColorName' " +
										"FROM ProduceFinishProductSN " +
										"LEFT OUTER JOIN ProductColor ON ProduceFinishProductSN.ProductColorID = ProductColor.ID ";
				MyAdapter = new SqlDataAdapter();
				MyAdapter.SelectCommand = MyCommand;
				this.FinishProductSNDataSet.Clear();
				MyAdapter.Fill(this.FinishProductSNDataSet,"FinishProductSN");
				MyAdapter.Dispose();
								
				this.FinishProductSNDataSet.Tables["FinishProductSN"].Rows.Clear();
				// Clone copies the table structure without any rows. The grid is therefore bound
				// to an empty copy kept apart from FinishProductSNDataSet, and rows loaded into
				// the source set do not appear in the grid until they are put into this copy.
				this.FinishProductSNShowDataSet = this.FinishProductSNDataSet.Clone();
				this.dtGFinishProductSN.SetDataBinding(this.FinishProductSNShowDataSet, "FinishProductSN");
				this.dtGFinishProductSN.RetrieveStructure();

				ChangeGridFormatdtGFinishProductSN();
				SetColumnColordtGFinishProductSN();

				HideGridColumndtGFinishProductSN();
				ChangeColumnCaptiondtGFinishProductSN();

				dtGFinishProductSN.AutoSizeColumns();
			}
			catch(Exception Ex)
			{
				bflag = false;
				strSQLError = Ex.Message;
			}
			// Step.3 ===> FinishProductSNDataSet dtGFinishProductSN
			// Step.4 ===> FinishProductExpireDataSet dtGFinishProductExpire
			try
			{
				// This query has no joins. The expiry rows carry only PN, quantity, expiry date
				// and lot number.
				MyCommand.CommandText = "SELECT TOP 1 " +
										"ProduceFinishProductExpire.PN," +
										"ProduceFinishProductExpire.Number," +
										"ProduceFinishProductExpire.Expire," +
										"RTRIM(ProduceFinishProductExpire.LotNumber) AS 'LotNumber' " +
										"FROM ProduceFinishProductExpire ";
				MyAdapter = new SqlDataAdapter();
				MyAdapter.SelectCommand = MyCommand;
				this.FinishProductExpireDataSet.Clear();
				MyAdapter.Fill(this.FinishProductExpireDataSet, "FinishProductExpire");
				MyAdapter.Dispose();

				this.FinishProductExpireDataSet.Tables["FinishProductExpire"].Rows.Clear();
				this.FinishProductExpireShowDataSet = this.FinishProductExpireDataSet.Clone();
				this.dtGFinishProductExpire.SetDataBinding(this.FinishProductExpireShowDataSet, "FinishProductExpire");
				this.dtGFinishProductExpire.RetrieveStructure();

                ChangeGridFormatdtGFinishProductExpire();
                SetColumnColordtGFinishProductExpire();

                HideGridColumndtGFinishProductExpire();
                ChangeColumnCaptiondtGFinishProductExpire();

                dtGFinishProductExpire.AutoSizeColumns();
			}
			catch (Exception Ex)
			{
				bflag = false;
				strSQLError = Ex.Message;
			}
			// Step.4 ===> FinishProductExpireDataSet dtGFinishProductExpire
			// Step.5 ===> RawMaterialDataSet dtGRawMaterial
			try
			{
				// PNFinish ties each raw material row to the finished product it is used for.
				MyCommand.CommandText = "SELECT TOP 1 " + 
										"ProduceRawMaterial.PNFinish," + 
										"ProduceRawMaterial.Item," + 
										"ProduceRawMaterial.PN," + 
										"RTRIM(Product.ProductCode) AS 'ProductCode'," +
										"RTRIM(Product.Barcode) AS 'Barcode'," + 
										"RTRIM(Product.Name) AS 'Name'," + 
										"RTRIM(ProductColor.Name) AS 'ProductColorName'," + 
										"RTRIM(ProductSize.Name) AS 'ProductSizeName'," + 
										"ProduceRawMaterial.Number," + 
										"RTRIM(ProduceRawMaterial.LUnit) AS 'LUnit' " +
										"FROM ProduceRawMaterial " +
										"LEFT OUTER JOIN Product ON ProduceRawMaterial.PN = Product.PN " + 
										"LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID " +
										"LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID ";
				MyAdapter = new SqlDataAdapter();
				MyAdapter.SelectCommand = MyCommand;
				this.RawMaterialDataSet.Clear();
				MyAdapter.Fill(this.RawMaterialDataSet,"RawMaterial");
				MyAdapter.Dispose();
								
				this.RawMaterialDataSet.Tables["RawMaterial"].Rows.Clear();
				// The grid binds to the clone, while ChangeGridFormatdtGRawMaterial reads the
				// columns of RawMaterialDataSet. This works because the clone has identical column
				// names and types.
				this.RawMaterialShowDataSet = this.RawMaterialDataSet.Clone();
				this.dtGRawMaterial.SetDataBinding(this.RawMaterialShowDataSet, "RawMaterial");
				this.dtGRawMaterial.RetrieveStructure();

				ChangeGridFormatdtGRawMaterial();
				ChangeColumnCaptiondtGRawMaterial();
				HideGridColumndtGRawMaterial();
				dtGRawMaterial.AutoSizeColumns();
			}
			catch(Exception Ex)
			{
				bflag = false;
				strSQLError = Ex.Message;
			}
			// Step.5 ===> RawMaterialDataSet dtGRawMaterial
			// Step.6 ===> RawMaterialSNDataSet dtGRawMaterialSN
			try
			{
				MyCommand.CommandText = "SELECT TOP 1 " + 
										"ProduceRawMaterialSN.PNFinish," + 
										"ProduceRawMaterialSN.PN," + 
										"RTRIM(ProduceRawMaterialSN.SN) AS 'SN'," + 
										"ProduceRawMaterialSN.ProductColorID," + 
										"RTRIM(ProductColor.Name) AS 'ProductColorName' " +
										"FROM ProduceRawMaterialSN " +
										"LEFT OUTER JOIN ProductColor ON ProduceRawMaterialSN.ProductColorID = ProductColor.ID ";
				MyAdapter = new SqlDataAdapter();
				MyAdapter.SelectCommand = MyCommand;
				this.RawMaterialSNDataSet.Clear();
				MyAdapter.Fill(this.RawMaterialSNDataSet,"RawMaterialSN");
				MyAdapter.Dispose();
								
				this.RawMaterialSNDataSet.Tables["RawMaterialSN"].Rows.Clear();
				this.RawMaterialSNShowDataSet = this.RawMaterialSNDataSet.Clone();
				this.dtGRawMaterialSN.SetDataBinding(this.RawMaterialSNShowDataSet, "RawMaterialSN");
				this.dtGRawMaterialSN.RetrieveStructure();

				ChangeGridFormatdtGRawMaterialSN();
				SetColumnColordtGRawMaterialSN();

				HideGridColumndtGRawMaterialSN();
				ChangeColumnCaptiondtGRawMaterialSN();

				dtGRawMaterialSN.AutoSizeColumns();
			}
			catch(Exception Ex)
			{
				bflag = false;
				strSQLError = Ex.Message;
			}
			// Step.6 ===> RawMaterialSNDataSet dtGRawMaterialSN
			// Step.7 ===> RawMaterialExpireDataSet dtGRawMaterialExpire
			try
            {
                // Uses the same schema-only pattern. PNFinish ties each raw material expiry row to
                // its finished product.
                MyCommand.CommandText = "SELECT TOP 1 ProduceRawMaterialExpire.PNFinish,ProduceRawMaterialExpire.PN,ProduceRawMaterialExpire.Number,ProduceRawMaterialExpire.Expire,RTRIM(ProduceRawMaterialExpire.LotNumber) AS 'LotNumber' FROM ProduceRawMaterialExpire ";
                MyAdapter = new SqlDataAdapter();
				MyAdapter.SelectCommand = MyCommand;
				this.RawMaterialExpireDataSet.Clear();
				MyAdapter.Fill(this.RawMaterialExpireDataSet, "RawMaterialExpire");
				MyAdapter.Dispose();

				this.RawMaterialExpireDataSet.Tables["RawMaterialExpire"].Rows.Clear();
				this.RawMaterialExpireShowDataSet = this.RawMaterialExpireDataSet.Clone();
				this.dtGRawMaterialExpire.SetDataBinding(this.RawMaterialExpireShowDataSet, "RawMaterialExpire");
				this.dtGRawMaterialExpire.RetrieveStructure();

                ChangeGridFormatdtGRawMaterialExpire();
                SetColumnColordtGRawMaterialExpire();

                HideGridColumndtGRawMaterialExpire();
                ChangeColumnCaptiondtGRawMaterialExpire();

                dtGRawMaterialExpire.AutoSizeColumns();
            }
			catch (Exception Ex)
			{
				bflag = false;
				strSQLError = Ex.Message;
			}
			// Step.7 ===> RawMaterialExpireDataSet dtGRawMaterialExpire
			
			this.Cursor = Cursors.Default;

			// If any of the seven steps failed, the message box is shown and the form is closed.
			// Otherwise the form opens maximized.
			if(bflag == false)
			{
				MessageBox.Show(strSQLError,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				Close();
			}
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		}
		
		/// <summary>
		/// Reads the key from msg.WParam rather than keyData, so Escape closes the form whichever
		/// child control has focus. Every other key goes to the base handling.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			switch(msg.WParam.ToInt32())
			{
					//Handle Escape at Parent Form.
				case (int)System.Windows.Forms.Keys.Escape:
					this.Close();
					return true;
			}
			return base.ProcessCmdKey (ref msg, keyData);
		}

		private void InitDataSet()
		{
		}

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Fills the branch combo with an all-branches entry at index 0, followed by one "number -
		/// name" entry per branch in ascending number order. It selects the entry whose number
		/// equals myClass.BranchNumber. For example, with branches 1, 2 and 5 and BranchNumber 2,
		/// branch 2 is at index 2, and that index is selected.
		/// </summary>
		private void GetAllBranch()
		{
			System.String strSQL;
			int i=0;
			
			SqlConnection MyConnection;
			SqlCommand MyCommand;
			SqlDataReader MyDataReader;

			MyConnection = new SqlConnection(myClass.ConnectionString);
			MyCommand = MyConnection.CreateCommand();

			// The connection is opened here because ExecuteReader, unlike Fill, needs an already
			// open connection.
			MyConnection.Open();
			strSQL = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
			MyCommand.CommandText = strSQL;
			MyDataReader = MyCommand.ExecuteReader();
			this.cbBranchName.Items.Insert(i,"ทุกสาขา");
			i = i + 1;
			while(MyDataReader.Read())
			{
				// TrimEnd(null) removes trailing white space, which strips the padding from the
				// stored branch name before it is shown.
				this.cbBranchName.Items.Insert(i,MyDataReader.GetInt32(0) + " - " +  MyDataReader.GetString(1).TrimEnd(null));
				// If no branch number matches, this loop selects no item.
				if(MyDataReader.GetInt32(0) == myClass.BranchNumber)
				{
					cbBranchName.SelectedIndex = i;
				}
				i = i + 1;
			}
			MyDataReader.Close();
			MyConnection.Close();
		}

		/// <summary>
		/// Sets how each column is displayed according to its data type. Integer columns get "N0"
		/// and right alignment, decimal columns get myClass's format string and right alignment,
		/// and date columns are centred. Columns of other types, such as strings, keep the grid
		/// defaults. The header grid shows dates with the month spelled out and the time to the
		/// second, while the other grids show only day, month and year.
		/// </summary>
		private void ChangeGridFormatdtGProduce()
		{
			foreach(DataColumn myDataColumn in ProduceDataSet.Tables["Produce"].Columns)
			{
				System.Type myType = myDataColumn.DataType;
				if(myType == System.Type.GetType("System.Int16") || myType == System.Type.GetType("System.Int32") || myType == System.Type.GetType("System.Int64"))
				{
					// "N0" shows whole numbers without decimals but with group separators; for
					// example, 12345 appears as 12,345 in a culture that uses commas.
					dtGProduce.RootTable.Columns[myDataColumn.ColumnName].FormatString = "N0";
					dtGProduce.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
				}
				if(myType == System.Type.GetType("System.Decimal"))
				{
					dtGProduce.RootTable.Columns[myDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGProduce.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
				}
				if(myType == System.Type.GetType("System.DateTime"))
				{
					dtGProduce.RootTable.Columns[myDataColumn.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
					dtGProduce.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Center;
				}
			}
		}

		/// <summary>
		/// Captions are keyed by the SQL alias names, so renaming an alias in the query needs the
		/// same change here.
		/// </summary>
		private void ChangeColumnCaptiondtGProduce()
		{
			dtGProduce.RootTable.Columns["DocNumber"].Caption = "Doc No.";
			dtGProduce.RootTable.Columns["EditCount"].Caption = "Edit Count";
			dtGProduce.RootTable.Columns["DocDate"].Caption = "Doc Date (วันที่เอกสาร)";
			dtGProduce.RootTable.Columns["CostBV"].Caption = "ทุนก่อน VAT";
			dtGProduce.RootTable.Columns["CostAV"].Caption = "ทุนรวม VAT";
			dtGProduce.RootTable.Columns["Comment"].Caption = "Comment (หมายเหตุ)";
			dtGProduce.RootTable.Columns["COName"].Caption = "Create Officer";
			dtGProduce.RootTable.Columns["CTime"].Caption = "Create Time";
			dtGProduce.RootTable.Columns["UOName"].Caption = "Update Officer";
			dtGProduce.RootTable.Columns["UTime"].Caption = "Update Time";
		}

		/// <summary>
		/// BranchNumber is hidden because BranchName is shown, and EditCount is always hidden. Both
		/// cost columns are hidden unless the user has the cost-viewing right.
		/// </summary>
		private void HideGridColumndtGProduce()
		{
			dtGProduce.RootTable.Columns["BranchNumber"].Visible = false;
			dtGProduce.RootTable.Columns["EditCount"].Visible = false;

			if(m_bCanViewCost == false)
			{
				dtGProduce.RootTable.Columns["CostBV"].Visible = false;
				dtGProduce.RootTable.Columns["CostAV"].Visible = false;
			}
		}

		private void ChangeGridFormatdtGFinishProduct()
		{
			foreach(DataColumn myDataColumn in FinishProductDataSet.Tables["FinishProduct"].Columns)
			{
				System.Type myType = myDataColumn.DataType;
				if(myType == System.Type.GetType("System.Int16") || myType == System.Type.GetType("System.Int32") || myType == System.Type.GetType("System.Int64"))
				{
					dtGFinishProduct.RootTable.Columns[myDataColumn.ColumnName].FormatString = "N0";
					dtGFinishProduct.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
				}
				if(myType == System.Type.GetType("System.Decimal"))
				{
					dtGFinishProduct.RootTable.Columns[myDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGFinishProduct.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
				}
				if(myType == System.Type.GetType("System.DateTime"))
				{
					dtGFinishProduct.RootTable.Columns[myDataColumn.ColumnName].FormatString = "dd / MM / yyyy";
					dtGFinishProduct.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Center;
				}
			}
		}

		private void SetColumnColordtGFinishProduct()
		{
		}

		/// <summary>
		/// Hides the two cost columns when the user lacks the cost right. Hides the color and size
		/// columns when the color-and-size feature is off.
		/// </summary>
		private void HideGridColumndtGFinishProduct()
		{
			if(m_bCanViewCost == false)
			{
				dtGFinishProduct.RootTable.Columns["CostBV"].Visible = false;
				dtGFinishProduct.RootTable.Columns["CostAV"].Visible = false;
			}

			if(myClass.bCanUseProductColorAndSize == false)
			{
				dtGFinishProduct.RootTable.Columns["ProductColorName"].Visible = false;
				dtGFinishProduct.RootTable.Columns["ProductSizeName"].Visible = false;
			}
		}

		private void ChangeColumnCaptiondtGFinishProduct()
		{
			dtGFinishProduct.RootTable.Columns["Item"].Caption = "ลำดับ";
			dtGFinishProduct.RootTable.Columns["PN"].Caption = "ID สินค้า";
			dtGFinishProduct.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
			dtGFinishProduct.RootTable.Columns["Barcode"].Caption = "Barcode หลัก";
			dtGFinishProduct.RootTable.Columns["Name"].Caption = "ชื่อสินค้า";
			dtGFinishProduct.RootTable.Columns["ProductColorName"].Caption = "สี";
			dtGFinishProduct.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
			dtGFinishProduct.RootTable.Columns["Number"].Caption = "จำนวน";
			dtGFinishProduct.RootTable.Columns["LUnit"].Caption = "หน่วย";
			dtGFinishProduct.RootTable.Columns["CostBV"].Caption = "ทุนก่อน VAT";
			dtGFinishProduct.RootTable.Columns["CostAV"].Caption = "ทุนรวม VAT";
		}

		/// <summary>
		/// Reads the Show clone, whose columns match those of the table the grid is bound to.
		/// </summary>
		private void ChangeGridFormatdtGFinishProductSN()
		{
			foreach(DataColumn myDataColumn in FinishProductSNShowDataSet.Tables["FinishProductSN"].Columns)
			{
				System.Type myType = myDataColumn.DataType;
				if(myType == System.Type.GetType("System.Int16") || myType == System.Type.GetType("System.Int32") || myType == System.Type.GetType("System.Int64"))
				{
					dtGFinishProductSN.RootTable.Columns[myDataColumn.ColumnName].FormatString = "N0";
					dtGFinishProductSN.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
				}
				if(myType == System.Type.GetType("System.Decimal"))
				{
					dtGFinishProductSN.RootTable.Columns[myDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGFinishProductSN.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
				}
				if(myType == System.Type.GetType("System.DateTime"))
				{
					dtGFinishProductSN.RootTable.Columns[myDataColumn.ColumnName].FormatString = "dd / MM / yyyy";
					dtGFinishProductSN.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Center;
				}
			}
		}

		private void SetColumnColordtGFinishProductSN()
		{
		}

		/// <summary>
		/// PN and ProductColorID are hidden, leaving the serial number and the readable color name
		/// as the visible columns.
		/// </summary>
		private void HideGridColumndtGFinishProductSN()
		{
			dtGFinishProductSN.RootTable.Columns["PN"].Visible = false;
			dtGFinishProductSN.RootTable.Columns["ProductColorID"].Visible = false;
		}

		private void ChangeColumnCaptiondtGFinishProductSN()
		{
			dtGFinishProductSN.RootTable.Columns["SN"].Caption = "Serial Number";
			dtGFinishProductSN.RootTable.Columns["ProductColorName"].Caption = "Color";
		}

		private void ChangeGridFormatdtGFinishProductExpire()
		{
			foreach (DataColumn myDataColumn in FinishProductExpireShowDataSet.Tables["FinishProductExpire"].Columns)
			{
				System.Type myType = myDataColumn.DataType;
				if (myType == System.Type.GetType("System.Int16") || myType == System.Type.GetType("System.Int32") || myType == System.Type.GetType("System.Int64"))
				{
					dtGFinishProductExpire.RootTable.Columns[myDataColumn.ColumnName].FormatString = "N0";
					dtGFinishProductExpire.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
				}
				if (myType == System.Type.GetType("System.Decimal"))
				{
					dtGFinishProductExpire.RootTable.Columns[myDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGFinishProductExpire.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
				}
				if (myType == System.Type.GetType("System.DateTime"))
				{
					dtGFinishProductExpire.RootTable.Columns[myDataColumn.ColumnName].FormatString = "dd / MM / yyyy";
					dtGFinishProductExpire.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Center;
				}
			}
		}

		private void SetColumnColordtGFinishProductExpire()
		{
		}

		/// <summary>
		/// Only PN is hidden, so quantity, expiry date and lot number stay visible.
		/// </summary>
		private void HideGridColumndtGFinishProductExpire()
		{
			dtGFinishProductExpire.RootTable.Columns["PN"].Visible = false;
		}

		private void ChangeColumnCaptiondtGFinishProductExpire()
		{
			dtGFinishProductExpire.RootTable.Columns["Expire"].Caption = "Expire";
			dtGFinishProductExpire.RootTable.Columns["LotNumber"].Caption = "Lot Number";
			dtGFinishProductExpire.RootTable.Columns["Number"].Caption = "จำนวน";
		}

		/// <summary>
		/// Reads RawMaterialDataSet rather than the bound clone. The column names and types are the
		/// same because the clone was made from this set.
		/// </summary>
		private void ChangeGridFormatdtGRawMaterial()
		{
			foreach(DataColumn myDataColumn in RawMaterialDataSet.Tables["RawMaterial"].Columns)
			{
				System.Type myType = myDataColumn.DataType;
				if(myType == System.Type.GetType("System.Int16") || myType == System.Type.GetType("System.Int32") || myType == System.Type.GetType("System.Int64"))
				{
					dtGRawMaterial.RootTable.Columns[myDataColumn.ColumnName].FormatString = "N0";
					dtGRawMaterial.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
				}
				if(myType == System.Type.GetType("System.Decimal"))
				{
					dtGRawMaterial.RootTable.Columns[myDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGRawMaterial.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
				}
				if(myType == System.Type.GetType("System.DateTime"))
				{
					dtGRawMaterial.RootTable.Columns[myDataColumn.ColumnName].FormatString = "dd / MM / yyyy";
					dtGRawMaterial.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Center;
				}
			}
		}

		private void SetColumnColordtGRawMaterial()
		{
		}
	}
}

/*
 * Takes a barcode or serial number typed by the user. In serial mode it queries the database to
 * build a list of matching product rows, from which one row is chosen. In barcode mode Enter just
 * closes the dialog with OK. In serial mode OKFromTextBox collects candidate rows from three
 * sources: serial stock at the logged-in branch, repair records whose returned serial matches, and
 * past sale lines. For each stock or sale row it follows the bill history back to a purchase to
 * find the supplier, then adds group and brand names. Rows go into the "Product" table of the
 * public ProductDataSet, which is bound to the grid; a single row is taken automatically, several
 * rows expand the form for the user to pick, and OKFromGrid stores the chosen grid row in
 * m_iSelectRow and sets DialogResult to OK. iMode must be set before the form loads, and myClass
 * before the user types.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using Janus.Windows.GridEX;

namespace ZenviTra
{
	/// <summary>
	/// Summary description for fRepairAddBarcodeSN.
	/// </summary>
	public class fRepairAddBarcodeSN : System.Windows.Forms.Form
	{
		public int cPN = 0;
		public int cProductName = 1;
		public int cType = 2;
		/// <summary>
		/// Text shown in the grid's Type column in place of the stored value: strType0 replaces 0
		/// and strType1 replaces 1 (see dtGProduct_FormattingRow). Stock rows get Type 1; repair
		/// and sale rows get Type 0.
		/// </summary>
		private string strType0 = "ของลูกค้า";
		private string strType1 = "ของร้าน";

		/// <summary>
		/// Supplies the connection string, the logged-in BranchNumber and the key filter
		/// CheckString. It is dereferenced on every keystroke and during the lookup, so it must be
		/// assigned before the text box receives input.
		/// </summary>
		public MyClass myClass;

		public long lLoginONumber = 0;
		/// <summary>
		/// Selects the behaviour: 0 is barcode entry, which closes with OK without a lookup, and 1
		/// is serial entry with a database search. Any other value keeps the designer captions, and
		/// Enter with text then does nothing, because OKFromTextBox has no branch for it.
		/// </summary>
		public int iMode = 0;
		/// <summary>
		/// Holds the single "Product" table created in InitialDataSet and bound to dtGProduct.
		/// OKFromTextBox empties and refills it on each Enter. It is public, so code holding the
		/// form can read the rows after the dialog closes.
		/// </summary>
		public DataSet ProductDataSet = new DataSet();
		/// <summary>
		/// Grid row index recorded by OKFromGrid when a row is accepted. It stays 0 until then, so
		/// it is only meaningful when DialogResult is OK after a grid selection.
		/// </summary>
		public int m_iSelectRow = 0;
		private System.Windows.Forms.Label lbBarcodeSN;
		private System.Windows.Forms.Button btCancel;
		public System.Windows.Forms.TextBox tbBarcodeSN;
		public System.Windows.Forms.Label lbNumberItems;
		private System.Windows.Forms.Label lbDetail;
		public Janus.Windows.GridEX.GridEX dtGProduct;
		private System.Windows.Forms.Label lbSelectMessage;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public fRepairAddBarcodeSN()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void RepairAddBarcodeSN_Load(object sender, System.EventArgs e)
		{
			// The label and title are set from iMode here, at load time, so changing iMode after
			// the form is shown does not update them.
			if (iMode == 0)
			{
				this.Text = "Enter Barcode";
				lbBarcodeSN.Text = "Barcode";
			}
			else if (iMode == 1)
			{
				this.Text = "Enter Serial Number";
				lbBarcodeSN.Text = "&Serial Number";
			}
			// Builds the table and grid columns. This must run only once per form instance,
			// because adding a second table named "Product" to the same DataSet would fail.
			InitialDataSet();
			// Collapses the form to 150 pixels high so that only the input row and the Cancel
			// button show. OKFromTextBox grows it to 305 when more than one candidate row is
			// found.
			this.Size = new Size(this.Size.Width, 150);
		}

		/// <summary>
		/// Intercepts keys before the focused control sees them. Escape closes the form and reports
		/// the key as handled. Enter while the grid has focus accepts the current row, and Enter
		/// elsewhere reaches the text box's KeyPress handler.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg,Keys keyData)
		{
			// Compares the message's WParam key code rather than keyData, so a modifier held with
			// Escape or Enter does not stop the match.
			if (msg.WParam.ToInt32() == (int)Keys.Escape) //Cancel
			{
				this.Close();
				return true;
			}
			if (msg.WParam.ToInt32() == (int)Keys.Enter)
			{
				// Only the grid case is handled here. Enter in the text box triggers the lookup
				// through tbBarcodeSN_KeyPress instead.
				if (dtGProduct.Focused == true)
				{
					OKFromGrid();
				}
			}
			// Even after OKFromGrid the key is passed on to the base handler, not reported as
			// consumed.
			return base.ProcessCmdKey (ref msg, keyData);
		}

		/// <summary>
		/// Defines the 20 columns of the "Product" table, binds the grid to it, and then formats,
		/// hides and captions the grid columns. The order matters: RetrieveStructure must create
		/// the grid columns from the bound table before the three helper methods look them up by
		/// name.
		/// </summary>
		private void InitialDataSet()
		{
			// The table name "Product" is the key that every other method uses, both in
			// ProductDataSet.Tables and in SetDataBinding.
			DataTable table_Product = new DataTable("Product");
			ProductDataSet.Tables.Add(table_Product);

			DataColumn myDataColumn;

			myDataColumn = new DataColumn();
			// Integer and DateTime column types here decide the grid formatting chosen in
			// ChangeGridFormat.
			myDataColumn.DataType = System.Type.GetType("System.Int32");
			myDataColumn.ColumnName = "BranchNumber";
			table_Product.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.Int32");
			myDataColumn.ColumnName = "Type";
			table_Product.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.Int32");
			myDataColumn.ColumnName = "PN";
			table_Product.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.String");
			myDataColumn.ColumnName = "ProductName";
			myDataColumn.AllowDBNull = true;
			table_Product.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.Int32");
			myDataColumn.ColumnName = "ProductColorID";
			table_Product.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.String");
			myDataColumn.ColumnName = "ProductColorName";
			table_Product.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.Int32");
			myDataColumn.ColumnName = "GroupID";
			table_Product.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.String");
			myDataColumn.ColumnName = "GroupName";
			myDataColumn.AllowDBNull = true;
			table_Product.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.Int32");
			myDataColumn.ColumnName = "BrandID";
			table_Product.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.String");
			myDataColumn.ColumnName = "BrandName";
			myDataColumn.AllowDBNull = true;
			table_Product.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.Int32");
			myDataColumn.ColumnName = "CustomerNumber";
			table_Product.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.String");
			myDataColumn.ColumnName = "CustomerName";
			table_Product.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.DateTime");
			myDataColumn.ColumnName = "SellDate";
			table_Product.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.DateTime");
			myDataColumn.ColumnName = "ExpireDate";
			table_Product.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.Int32");
			myDataColumn.ColumnName = "SupplierNumber";
			table_Product.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.String");
			myDataColumn.ColumnName = "SupplierName";
			table_Product.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.DateTime");
			myDataColumn.ColumnName = "BuyDate";
			table_Product.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.String");
			myDataColumn.ColumnName = "VoidSupplier";
			table_Product.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.String");
			myDataColumn.ColumnName = "VoidShop";
			table_Product.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.Int32");
			myDataColumn.ColumnName = "RepairID";
			table_Product.Columns.Add(myDataColumn);

			// Binding to the DataSet plus the member name "Product" makes the grid reflect rows
			// added later to that table without rebinding.
			dtGProduct.SetDataBinding(ProductDataSet, "Product");

			dtGProduct.RetrieveStructure();

			ChangeGridFormat();
			HideGridColumn();
			ChangeColumnCaption();

			// Sizes columns to the still empty table here. OKFromTextBox calls AutoSizeColumns
			// again after filling the rows.
			dtGProduct.AutoSizeColumns();
		}

		/// <summary>
		/// Walks the table's columns and sets the matching grid column's format by data type.
		/// Integer columns get "N0" with right alignment, Decimal columns get the format string
		/// from myClass, and DateTime columns get "dd MMMM yyyy" centred. The Type column is only
		/// centred, because its numeric value is replaced with a text label when rows are
		/// formatted.
		/// </summary>
		private void ChangeGridFormat()
		{
			Type colType;

			foreach(DataColumn dataColumn in ProductDataSet.Tables["Product"].Columns)
			{
				if (dataColumn.ColumnName != "Type")
				{
					colType = dataColumn.DataType;

					// Uses the non-short-circuit | operator; all three comparisons run, but the
					// result is the same as with ||. Int16 and Int64 are also accepted, though
					// every integer column defined above is Int32.
					if (colType == System.Type.GetType("System.Int16") | colType == System.Type.GetType("System.Int32") | colType == System.Type.GetType("System.Int64"))
					{
						dtGProduct.RootTable.Columns[dataColumn.ColumnName].FormatString = "N0";
						dtGProduct.RootTable.Columns[dataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
					}
					else if (colType == System.Type.GetType("System.Decimal"))
					{
						// No column defined in InitialDataSet is Decimal, so this branch, the only
						// use of myClass during load, does not run with the current table.
						dtGProduct.RootTable.Columns[dataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
						dtGProduct.RootTable.Columns[dataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
					}
					else if (colType == System.Type.GetType("System.DateTime"))
					{
						dtGProduct.RootTable.Columns[dataColumn.ColumnName].FormatString = "dd MMMM yyyy";
						dtGProduct.RootTable.Columns[dataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
					}
				}
				else if (dataColumn.ColumnName == "Type")
				{
					dtGProduct.RootTable.Columns[dataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
			}
		}

		/// <summary>
		/// Hides the numeric key columns, which stay in each row for code that reads the selected
		/// row, while their names and dates remain visible.
		/// </summary>
		private void HideGridColumn()
		{
			dtGProduct.RootTable.Columns["BranchNumber"].Visible = false;
			dtGProduct.RootTable.Columns["CustomerNumber"].Visible = false;
			dtGProduct.RootTable.Columns["SupplierNumber"].Visible = false;
			dtGProduct.RootTable.Columns["RepairID"].Visible = false;
			dtGProduct.RootTable.Columns["GroupID"].Visible = false;
			dtGProduct.RootTable.Columns["BrandID"].Visible = false;
			dtGProduct.RootTable.Columns["ProductColorID"].Visible = false;
		}

		/// <summary>
		/// Captions are set only for visible columns; Type keeps its column name as caption.
		/// </summary>
		private void ChangeColumnCaption()
		{
			dtGProduct.RootTable.Columns["PN"].Caption = "Product ID";
			dtGProduct.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้า";
			dtGProduct.RootTable.Columns["ProductColorName"].Caption = "Color (สี)";
			dtGProduct.RootTable.Columns["GroupName"].Caption = "กลุ่มสินค้า";
			dtGProduct.RootTable.Columns["BrandName"].Caption = "ยี่ห้อสินค้า";
			dtGProduct.RootTable.Columns["CustomerName"].Caption = "ชื่อลูกค้า";
			dtGProduct.RootTable.Columns["SellDate"].Caption = "วันที่ขายสินค้าให้ลูกค้า";
			dtGProduct.RootTable.Columns["ExpireDate"].Caption = "วันหมดรับประกันสินค้า";
			dtGProduct.RootTable.Columns["SupplierName"].Caption = "ชื่อผู้จำหน่าย";
			dtGProduct.RootTable.Columns["BuyDate"].Caption = "วันที่ซื้อสินค้าจากผู้จำหน่าย";
			dtGProduct.RootTable.Columns["VoidSupplier"].Caption = "ประกันผู้จำหน่าย";
			dtGProduct.RootTable.Columns["VoidShop"].Caption = "ประกันร้าน";
		}

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Drops any character that myClass.CheckString rejects. On Enter it normalizes the text
		/// and starts the lookup.
		/// </summary>
		private void tbBarcodeSN_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (myClass.CheckString(e.KeyChar) == false)
			{
				// Setting Handled keeps the character out of the text box. It does not stop the
				// Enter test below, so Enter still runs the lookup even if CheckString rejects it.
				e.Handled = true;
			}
			if (e.KeyChar == (char)Keys.Enter)
			{
				// Trims trailing whitespace and uppercases the input before it is used as the
				// @BarcodeSN value, so for example "ab12 " is searched as "AB12".
				tbBarcodeSN.Text = tbBarcodeSN.Text.TrimEnd().ToUpper();
				OKFromTextBox();
			}
		}

		/// <summary>
		/// Handles Enter in the text box. Empty input shows a guide message. In mode 0 the dialog
		/// closes with OK. In mode 1 a single open connection runs three searches that fill the
		/// Product table, then looks up group and brand for each row; one row is accepted
		/// automatically and several rows show the grid. The resume flag carries failure forward:
		/// once false, later stages are skipped and errorDetail is shown in one message box at the
		/// end.
		/// </summary>
		private void OKFromTextBox()
		{
			if (tbBarcodeSN.Text != "")
			{
				if (iMode == 0)
				{
					// Barcode mode returns at once; the caller gets the entered text through the
					// public tbBarcodeSN, and the Product table stays empty.
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
				else if (iMode == 1)
				{
					bool resume = true;
					string errorDetail = "";

					// One command object is reused for every query below. Its CommandText and the
					// @RepairSN value are replaced before each ExecuteReader, and each reader is
					// closed before the next query runs.
					SqlConnection conn = new SqlConnection(myClass.ConnectionString);
					SqlCommand comm = conn.CreateCommand();
					// @BarcodeSN stays fixed to the typed serial for the whole lookup.
					comm.Parameters.AddWithValue("@BarcodeSN", tbBarcodeSN.Text);
					// @RepairSN is reset before each bill-history query, because a claim step can
					// switch the search to a different, original serial.
					comm.Parameters.AddWithValue("@RepairSN", "");
					SqlDataReader dr;
					SqlDataAdapter da;

					// Bill type codes compared against the BillType columns of StockSerial,
					// SOutSN, SellSN and RepairStock. A code with no branch below, such as 5, ends
					// the history search.
					int cBillSell = 1;
					int cBillBuy = 0;
					int cBillTransferFrom = 2;
					int cBillConsignIn = 3;
					int cBillClaim = 4;
					int cBillStockAdjust = 6;
					int cBillStockOpen = 7;
					int colnum = 0;
					// Drives the bill-history walks: each pass reads one bill, moves lBillType and
					// lBillID to the previous bill, and clears the flag when a starting bill is
					// reached or a lookup finds nothing.
					bool blnSearch = true;
					DataRow newRow = null; //ให้ newRow เป็น null ก่อน
					// lPN keeps the product number of the row being built, while lProductID and
					// strRepairSN follow the history and may change to the original product and
					// serial when a claim record is passed.
					long lPN = 0;
					long lProductID = 0;
					string strProductName = "";
					long lBillType = 0;
					long lBillID = 0;
					long lSupplierNumber = 0;
					string strSupplierName = "";
					long lCustomerNumber = 0;
					string strCustomerName = "";
					DataSet myDataSet = new DataSet();
					long lColorID = 0;
					string strColorName = "";
					string strVoidSupplier = "";
					string strVoidShop = "";
					// These dates start at the current time, so a row whose history never reaches
					// a Buy or StockAdjust record shows the current time as its buy date.
					DateTime dBuyDate = DateTime.Now;
					DateTime dSellDate = DateTime.Now;
					DateTime dExpireDate = DateTime.Now;
					DataSet table = new DataSet();
					long lRepairID = 0;
					string strRepairSN = "";
					int iLoop = 0;
					long lBranchNumber = 0;
					long lSellID = 0;
					bool a_blnPN = true;
					DataRow[] foundRows = null;
					long lGroupID = 0;
					string strGroupName = "";
					long lBrandID = 0;
					string strBrandName = "";

					if (resume == true)
					{
						try
						{
							this.Cursor = Cursors.WaitCursor;
							// A failed Open sets resume false, which skips every query; the
							// message box at the end reports the exception text.
							conn.Open();
						}
						catch(Exception ex)
						{
							resume = false;
							errorDetail = errorDetail + ex.Message;
						}
					}

					if (resume == true)
					{
						try
						{
							//******
							//ตรวจสอบก่อนว่า สินค้าอยู่ที่สาขาของเราป่าว
							ProductDataSet.Tables["Product"].Rows.Clear();

							// Rows from an earlier Enter were cleared just above, so each lookup
							// starts with an empty grid. Search one: serial stock held at the
							// logged-in branch. Each match becomes a Type 1 row.
							comm.CommandText = "SELECT StockSerial.PN,RTrim(Product.Name) AS \'ProductName\',StockSerial.BillType,StockSerial.BillNumber,StockSerial.CanUseTime,StockSerial.ProductColorID,RTrim(ProductColor.Name) AS \'ProductColorName\' " +
								"FROM StockSerial " +
								"LEFT OUTER JOIN Product ON Product.PN = StockSerial.PN " +
								"LEFT OUTER JOIN ProductColor ON ProductColor.ID = StockSerial.ProductColorID " +
								"WHERE SN = @BarcodeSN " +
								"   AND StockSerial.BranchNumber = " + myClass.BranchNumber + "";

							da = new SqlDataAdapter();
							da.SelectCommand = comm;
							// The same myDataSet is reused; Clear empties it before Fill creates
							// or refills the "Stock" table.
							myDataSet.Clear();
							da.Fill(myDataSet, "Stock");
							da.Dispose();

							// One row is added per matching stock record, with no duplicate check
							// by PN, so two stock records of one serial give two Type 1 rows.
							for (int row=0; row< myDataSet.Tables["Stock"].Rows.Count; row++)
							{
								lPN = Convert.ToInt32(myDataSet.Tables["Stock"].Rows[row]["PN"]);
								strProductName = Convert.ToString(myDataSet.Tables["Stock"].Rows[row]["ProductName"]).TrimEnd();
								lBillType = Convert.ToInt32(myDataSet.Tables["Stock"].Rows[row]["BillType"]);
								lBillID = Convert.ToInt32(myDataSet.Tables["Stock"].Rows[row]["BillNumber"]);
								
								// A missing colour becomes ID 0, and rows with colour 0 leave both
								// colour columns null below.
								if (myDataSet.Tables["Stock"].Rows[row].IsNull("ProductColorID") == false)
								{
									lColorID = Convert.ToInt32(myDataSet.Tables["Stock"].Rows[row]["ProductColorID"]);
								}
								else
								{
									lColorID = 0;
								}

								if (myDataSet.Tables["Stock"].Rows[row].IsNull("ProductColorName") == false)
								{
									strColorName = Convert.ToString(myDataSet.Tables["Stock"].Rows[row]["ProductColorName"]).TrimEnd();
								}
								else
								{
									strColorName = "";
								}

								// Per-row reset of everything the history walk writes, so values
								// from the previous stock row do not leak into this one.
								blnSearch = true;
								lSupplierNumber = 0;
								strSupplierName = "";
								dBuyDate = DateTime.Now;
								lBranchNumber = myClass.BranchNumber; //ให้เริ่มต้น กำหนดสาขาเป็น สาขาที่กำลัง Log in ก่อน
								lProductID = lPN;
								strRepairSN = tbBarcodeSN.Text;
								strVoidSupplier = "";
								strVoidShop = "";
								iLoop = 0;

								// Walks back through the bill chain. Example: BillType 2 with
								// BillNumber 15 reads SOutSN ID 15, which might give branch 3,
								// BillType 0 and BillNumber 120; the next pass reads Buy 120 at
								// branch 3, takes the supplier and date, and stops.
								while(blnSearch)
								{
									// A purchase is the end of the chain. Supplier fields are
									// copied only if no claim record has already supplied warranty
									// text, so a claim found earlier in the walk keeps its
									// supplier.
									if (lBillType == cBillBuy)
									{
										comm.CommandText = "SELECT Buy.SupplierNumber,RTrim(Supplier.Name) AS \'SupplierName\',Buy.DateTime AS \'BuyDate\' " +
											"FROM Buy " +
											"LEFT OUTER JOIN Supplier ON Supplier.SupplierNumber = Buy.SupplierNumber " +
											"WHERE Buy.BranchNumber = " + lBranchNumber + " " +
											"   AND Buy.BuyNumber = " + lBillID + "";
										// Buy is searched at lBranchNumber, which transfer steps
										// may have moved away from the logged-in branch.
										dr = comm.ExecuteReader();
										if (dr.Read())
										{
											if (strVoidSupplier == "")
											{
												colnum = dr.GetOrdinal("SupplierNumber");
												lSupplierNumber = dr.GetInt32(colnum);

												colnum = dr.GetOrdinal("SupplierName");
												strSupplierName = dr.GetString(colnum).TrimEnd();
											}
											colnum = dr.GetOrdinal("BuyDate");
											dBuyDate = dr.GetDateTime(colnum);
											// This line always overwrites VoidSupplier with the
											// buy date text, even when a claim step already filled
											// it; the later sale search guards this line.
											strVoidSupplier = "Start " + dBuyDate.ToShortDateString();
										}
										dr.Close();
										blnSearch = false;
									}
									else if (lBillType == cBillSell) 
									{
									}
									else if (lBillType == cBillTransferFrom) 
									{
										// Transfer step: the SOutSN record whose ID is the current
										// bill number gives the source branch and the bill that
										// brought the item there, and the walk repeats with those.
										comm.CommandText = "SELECT SOutSN.BranchNumber,SOutSN.BillType,SOutSN.BillNumber " +
											"FROM SOutSN " +
											"WHERE SOutSN.ID = " + lBillID + " " +
											"   AND SOutSN.PN = " + lProductID + " " +
											"   AND SOutSN.SN = @RepairSN";
										comm.Parameters["@RepairSN"].Value = strRepairSN;
										dr = comm.ExecuteReader();
										if (dr.Read())
										{
											colnum = dr.GetOrdinal("BranchNumber");
											lBranchNumber = dr.GetInt32(colnum);

											colnum = dr.GetOrdinal("BillType");
											lBillType = dr.GetInt32(colnum);

											colnum = dr.GetOrdinal("BillNumber");
											lBillID = dr.GetInt32(colnum);
										}
										else
										{
											blnSearch = false;
										}
										dr.Close();
									}
									else if (lBillType == cBillConsignIn) 
									{
										// Consignment step: finds the SellSN line tied to the
										// CNCustomer record with this ID and takes its bill type
										// and number as the previous bill.
										comm.CommandText = "SELECT SellSN.BillType,SellSN.BillNumber " +
											"FROM SellSN " +
											"LEFT OUTER JOIN CNCustomer ON CNCustomer.SellNumber = SellSN.SellNumber " +
											" AND CNCustomer.BranchNumber = SellSN.BranchNumber " +
											"WHERE CNCustomer.ID = " + lBillID + " " +
											"   AND SellSN.BranchNumber = " + lBranchNumber + " " +
											"   AND SellSN.PN = " + lProductID + " " +
											"   AND SellSN.SN = @RepairSN";
										comm.Parameters["@RepairSN"].Value = strRepairSN;
										dr = comm.ExecuteReader();
										if (dr.Read())
										{
											colnum = dr.GetOrdinal("BillType");
											lBillType = dr.GetInt32(colnum);

											colnum = dr.GetOrdinal("BillNumber");
											lBillID = dr.GetInt32(colnum);
										}
										else
										{
											blnSearch = false;
										}
										dr.Close();
									}
									else if (lBillType == cBillClaim) 
									{
										// Claim step: the active Type 1 repair at this branch with
										// this ID whose returned product and serial match gives
										// the original PN and SN plus the RepairStock bill, so the
										// walk continues on the item that was handed in.
										comm.CommandText = "SELECT TOP 1 Repair.PN,RTrim(Repair.SN) AS 'SN',RepairStock.BillType,RepairStock.BillNumber,Repair.SupplierNumber,RTRIM(Supplier.Name) AS 'SupplierName',RTRIM(Repair.VoidSupplier) AS 'VoidSupplier',RTRIM(Repair.VoidShop) AS 'VoidShop' " +
											"FROM Repair " +
											"LEFT OUTER JOIN RepairStock ON RepairStock.ID = Repair.ID " +
											" AND RepairStock.Branch = Repair.Branch " +
											"LEFT OUTER JOIN Supplier ON Supplier.SupplierNumber = Repair.SupplierNumber " +
											"WHERE Repair.PNReturn = " + lProductID.ToString() + " " +
											"   AND Repair.SNReturn = @RepairSN " +
											"   AND Repair.Type = 1 " +
											"   AND Repair.Status IS NULL " + 
											"   AND Repair.Branch = " + lBranchNumber + " " +
											"   AND Repair.ID = " + lBillID + "";
										comm.Parameters["@RepairSN"].Value = strRepairSN;
										dr = comm.ExecuteReader();
										if (dr.Read())
										{
											colnum = dr.GetOrdinal("PN");
											// From here on the search follows the original product
											// and serial, which is why @RepairSN is reassigned
											// before every query.
											lProductID = dr.GetInt32(colnum);

											colnum = dr.GetOrdinal("SN");
											strRepairSN = dr.GetString(colnum).TrimEnd();

											colnum = dr.GetOrdinal("BillType");
											lBillType = dr.GetInt32(colnum);

											colnum = dr.GetOrdinal("BillNumber");
											lBillID = dr.GetInt32(colnum);

											// Only the first claim met in the walk, the one
											// nearest the current item, sets supplier and warranty
											// texts; older claims in a chain still change PN, SN
											// and bill but keep these values.
											if (strVoidSupplier == "")
											{
												colnum = dr.GetOrdinal("SupplierNumber");
												lSupplierNumber = dr.GetInt32(colnum);

												colnum = dr.GetOrdinal("SupplierName");
												strSupplierName = dr.GetString(colnum).TrimEnd();

												colnum = dr.GetOrdinal("VoidSupplier");
												strVoidSupplier = dr.GetString(colnum).TrimEnd();

												colnum = dr.GetOrdinal("VoidShop");
												strVoidShop = dr.GetString(colnum).TrimEnd();
											}
										}
										else
										{
											blnSearch = false;
										}
										dr.Close();
									}
									else if (lBillType == cBillStockAdjust) 
									{
										// A stock adjustment is a starting bill. Its date becomes
										// the buy date and the supplier stays empty.
										comm.CommandText = "SELECT StockAdjust.DateTime " +
											"FROM StockAdjust " +
											"WHERE StockAdjust.ID = " + lBillID + " " +
											"   AND StockAdjust.BranchNumber = " + lBranchNumber + "";
										dr = comm.ExecuteReader();
										if (dr.Read())
										{
											colnum = dr.GetOrdinal("DateTime");
											dBuyDate = dr.GetDateTime(colnum);
											strVoidSupplier = "ปรับ Stock " + dBuyDate.ToShortDateString();
										}
										dr.Close();
										blnSearch = false;
									}
									else if (lBillType == cBillStockOpen) 
									{
										// Opening stock step: takes the most recent BuySN purchase
										// of this product and serial, by Buy.DateTime, in any
										// branch, then switches to bill type 0 so that the next
										// pass reads that Buy record.
										comm.CommandText = "SELECT TOP 1 BuySN.BranchNumber,BuySN.BuyNumber " +
											"FROM BuySN " +
											"LEFT OUTER JOIN Buy ON Buy.BuyNumber = BuySN.BuyNumber " +
											" AND Buy.BranchNumber = BuySN.BranchNumber " +
											"WHERE BuySN.PN = " + lProductID.ToString() + " " +
											"   AND BuySN.SN = @RepairSN " +
											"ORDER BY Buy.DateTime DESC";
										comm.Parameters["@RepairSN"].Value = strRepairSN;
										dr = comm.ExecuteReader();
										if (dr.HasRows)
										{
											if (dr.Read())
											{
												lBillType = 0;

												colnum = dr.GetOrdinal("BranchNumber");
												// Null branch or buy number keeps the previous
												// value, so the next Buy lookup uses the old branch
												// or bill number.
												if (dr.IsDBNull(colnum) == false)
												{
													lBranchNumber = dr.GetInt32(colnum);
												}

												colnum = dr.GetOrdinal("BuyNumber");
												if (dr.IsDBNull(colnum) == false)
												{
													lBillID = dr.GetInt32(colnum);
												}
											}
										}
										else
										{
											blnSearch = false;
										}
										dr.Close();
									}
									else //Bill Type Exchange สินค้าที่ กระบวนการรับคืน หรือ เอาสินค้าไปเปลี่ยนให้ลูกค้า ก็จะยังไม่เคลม ไม่แสดง
									{
										// Any other code ends the walk and keeps whatever supplier
										// fields were found so far.
										blnSearch = false;
									}

									//**********
									//เดี๋ยวนี้เป็น Loop Infinity แล้ว เนื่องจากกรณี สินค้าชุดเดียวกัน เคลม 2 ครั้ง เช่น โน้ตบุ๊๊ค
									//กรณีนี้จะทำการค้นหา การเคลมครั้งแรก ให้ด้วย ทุกครั้ง แต่เป็นไรไป มันเหมือนองะ
									//Loop Count
									iLoop = iLoop + 1;
									// The walk has no other upper bound, so after 1000 passes it
									// stops, marks the lookup as failed, and selects the text for
									// re-entry. The row below is still added.
									if (iLoop == 1000)
									{
										resume = false;
										errorDetail = "Loop count is 1000\nProgram is stop search because is infinity loop.";
										tbBarcodeSN.SelectAll();
										blnSearch = false;
									}

								} //End while loop search

								// Stock rows always carry the logged-in branch and Type 1, and
								// leave customer, sale dates and RepairID null.
								newRow = ProductDataSet.Tables["Product"].NewRow();
								newRow["BranchNumber"] = myClass.BranchNumber;
								newRow["Type"] = 1;
								// Uses lPN, the stock record's product, not lProductID, which
								// claim steps may have replaced with the original product.
								newRow["PN"] = lPN;
								newRow["ProductName"] = strProductName;
								if (lColorID != 0)
								{
									newRow["ProductColorID"] = lColorID;
									newRow["ProductColorName"] = strColorName;
								}
								newRow["SupplierNumber"] = lSupplierNumber;
								newRow["SupplierName"] = strSupplierName;
								newRow["BuyDate"] = dBuyDate;
								newRow["VoidSupplier"] = strVoidSupplier;
								newRow["VoidShop"] = strVoidShop;
								ProductDataSet.Tables["Product"].Rows.Add(newRow);

								lbNumberItems.Text = ProductDataSet.Tables["Product"].Rows.Count.ToString() + " รายการ";
							}

							//******
							//กรณีซ่อมจากการรับคืน
							//ตรวจสอบก่อนว่า สินค้าอยู่ที่สาขาของเราป่าว
							comm.CommandText = "SELECT TOP 1 Repair.ID,Repair.Branch,Repair.CustomerNumber,RTrim(Customer.Name) AS \'CustomerName\',Repair.SupplierNumber,RTRIM(Supplier.Name) AS 'SupplierName',RTRIM(Repair.VoidSupplier) AS 'VoidSupplier',RTRIM(Repair.VoidShop) AS 'VoidShop',Repair.PNReturn,RTrim(ProductReturn.Name) AS \'ProductNameReturn\',Repair.SNReturnColorID,RTrim(ProductColor.Name) AS \'ProductColorName\' " +
								"FROM Repair " +
								"LEFT OUTER JOIN Customer ON Customer.CustomerNumber = Repair.CustomerNumber " +
								"LEFT OUTER JOIN Supplier ON Supplier.SupplierNumber = Repair.SupplierNumber " +
								"LEFT OUTER JOIN Product ProductReturn ON ProductReturn.PN = Repair.PNReturn " +
								"LEFT OUTER JOIN ProductColor ON ProductColor.ID = Repair.SNReturnColorID " +
								"WHERE Repair.SNReturn = @BarcodeSN " +
								"   AND Repair.RepairStatus = 4 " +
								"   AND Repair.Type = 0 " +
								"   AND Repair.Status IS NULL " +
								"ORDER BY Repair.DateReturn DESC";

							// Search two runs the repair query set above: the newest repair
							// record, by DateReturn, whose returned serial equals the input, with
							// RepairStatus 4, Type 0 and Status null. At most one Type 0 row comes
							// from it, carrying its RepairID.
							da = new SqlDataAdapter();
							da.SelectCommand = comm;
							// The shared table DataSet is cleared before each Fill; Clear empties
							// rows in every table it holds, "Repair" and later "Sell".
							table.Clear();
							da.Fill(table, "Repair");
							da.Dispose();
							if (table.Tables["Repair"].Rows.Count > 0)
							{
								lRepairID = Convert.ToInt32(table.Tables["Repair"].Rows[0]["ID"]);
								lBranchNumber = Convert.ToInt32(table.Tables["Repair"].Rows[0]["Branch"]);
								lProductID = Convert.ToInt32(table.Tables["Repair"].Rows[0]["PNReturn"]);
								strProductName = Convert.ToString(table.Tables["Repair"].Rows[0]["ProductNameReturn"]).TrimEnd();
								// Convert.ToInt32 fails on a null CustomerNumber or
								// SupplierNumber, and that exception ends the whole lookup through
								// the catch below.
								lCustomerNumber = Convert.ToInt32(table.Tables["Repair"].Rows[0]["CustomerNumber"]);
								strCustomerName = Convert.ToString(table.Tables["Repair"].Rows[0]["CustomerName"]).TrimEnd();
								lSupplierNumber = Convert.ToInt32(table.Tables["Repair"].Rows[0]["SupplierNumber"]);
								strSupplierName = Convert.ToString(table.Tables["Repair"].Rows[0]["SupplierName"]).TrimEnd();
								strVoidSupplier = Convert.ToString(table.Tables["Repair"].Rows[0]["VoidSupplier"]).TrimEnd();
								strVoidShop = Convert.ToString(table.Tables["Repair"].Rows[0]["VoidShop"]).TrimEnd();

								if (table.Tables["Repair"].Rows[0].IsNull("SNReturnColorID") == false)
								{
									lColorID = Convert.ToInt32(table.Tables["Repair"].Rows[0]["SNReturnColorID"]);
								}
								else
								{
									lColorID = 0;
								}
								if (table.Tables["Repair"].Rows[0].IsNull("ProductColorName") == false)
								{
									strColorName = Convert.ToString(table.Tables["Repair"].Rows[0]["ProductColorName"]).TrimEnd();
								}
								else
								{
									strColorName = "";
								}

								a_blnPN = true;

								if (a_blnPN)
								{
									// ตรวจสอบก่อนว่ามีสินค้านั้นในกริดแล้วหรือยัง
									foundRows = ProductDataSet.Tables["Product"].Select("PN = " + lProductID.ToString());

									// Any existing row with the same PN, from search one or an
									// earlier step, blocks this one, so the grid holds at most one
									// row per product from searches two and three.
									if (foundRows.Length != 0)
									{
										a_blnPN = false;
					
									}
								}

								if (a_blnPN)
								{
									//ตรวจสอบว่าเป็นสินค้าของร้านหรือไม่
									comm.CommandText = "SELECT StockSerial.BranchNumber " + 
										"FROM StockSerial " +
										"WHERE StockSerial.PN = " + lProductID + " " +
										"   AND StockSerial.SN = @BarcodeSN";
									// This query has no branch filter: if the serial is in stock
									// for that product at any branch, the repair row is skipped,
									// since such an item is expected to come from search one.
									dr = comm.ExecuteReader();
									if (dr.HasRows == true)
									{
										if (dr.Read())
										{
											a_blnPN = false;
										}
									}
									dr.Close();
								}

								if (a_blnPN)
								{
									newRow = ProductDataSet.Tables["Product"].NewRow();
									newRow["BranchNumber"] = lBranchNumber;
									newRow["Type"] = 0;
									newRow["PN"] = lProductID;
									newRow["ProductName"] = strProductName;
									if (lColorID != 0)
									{
										newRow["ProductColorID"] = lColorID;
										newRow["ProductColorName"] = strColorName;
									}
									newRow["CustomerNumber"] = lCustomerNumber;
									newRow["CustomerName"] = strCustomerName;
									newRow["SupplierNumber"] = lSupplierNumber;
									newRow["SupplierName"] = strSupplierName;
									newRow["VoidSupplier"] = strVoidSupplier;
									newRow["VoidShop"] = strVoidShop;
									// RepairID is set only on rows from this search; sale and
									// stock rows leave it null.
									newRow["RepairID"] = lRepairID;
									ProductDataSet.Tables["Product"].Rows.Add(newRow);

									lbNumberItems.Text = ProductDataSet.Tables["Product"].Rows.Count.ToString() + " รายการ";
								}
							}

							//******
							//กรณีรับสินค้าคืนจากการ ส่งขาย
							//ตรวจสอบก่อนว่า สินค้าอยู่ที่สาขาของเราป่าว

							comm.CommandText = "SELECT SellSN.SellNumber,SellSN.BranchNumber,SellSN.PN,RTrim(Product.Name) AS 'ProductName',Sell.CustomerNumber,RTrim(Customer.Name) AS 'CustomerName',Sell.DateTime AS 'SellDate',SellSN.ExpireDate,SellSN.BillType,SellSN.BillNumber,SellSN.ProductColorID,RTrim(ProductColor.Name) AS 'ProductColorName' " +
								"FROM SellSN " +
								"LEFT OUTER JOIN Sell ON Sell.BranchNumber = SellSN.BranchNumber " +
								"   AND Sell.SellNumber = SellSN.SellNumber " +
								"LEFT OUTER JOIN Product ON Product.PN = SellSN.PN " +
								"LEFT OUTER JOIN Customer ON Customer.CustomerNumber = Sell.CustomerNumber " +
								"LEFT OUTER JOIN ProductColor ON ProductColor.ID = SellSN.ProductColorID " +
								"WHERE SellSN.SN = @BarcodeSN " +
								"	AND Sell.Status IS NULL " +
								" ORDER BY SellSN.PN ASC, Sell.DateTime DESC, Sell.CTime DESC";
							// Search three runs the sale query set above: sale lines with this
							// serial whose sale Status is null, ordered by PN and then newest sale
							// first. Combined with the PN check below, only the most recent sale
							// of each product can produce a row.
							da = new SqlDataAdapter();
							da.SelectCommand = comm;
							table.Clear();
							da.Fill(table, "Sell");
							da.Dispose();
							// Each sale line passes three filters before becoming a Type 0 row: no
							// existing row for its PN, no stock record for the serial, and no
							// matching CNType 0 customer record for that sale.
							for (int row=0; row< table.Tables["Sell"].Rows.Count; row++)
							{
								lSellID = Convert.ToInt32(table.Tables["Sell"].Rows[row]["SellNumber"]);
								lBranchNumber = Convert.ToInt32(table.Tables["Sell"].Rows[row]["BranchNumber"]);
								lProductID = Convert.ToInt32(table.Tables["Sell"].Rows[row]["PN"]);
								strProductName = Convert.ToString(table.Tables["Sell"].Rows[row]["ProductName"]).TrimEnd();
								lCustomerNumber = Convert.ToInt32(table.Tables["Sell"].Rows[row]["CustomerNumber"]);
								strCustomerName = Convert.ToString(table.Tables["Sell"].Rows[row]["CustomerName"]).TrimEnd();
								dSellDate = Convert.ToDateTime(table.Tables["Sell"].Rows[row]["SellDate"]);
								// A null ExpireDate or SellDate throws in Convert.ToDateTime and
								// fails the whole lookup.
								dExpireDate = Convert.ToDateTime(table.Tables["Sell"].Rows[row]["ExpireDate"]);

								lBillType = Convert.ToInt32(table.Tables["Sell"].Rows[row]["BillType"]);
								lBillID = Convert.ToInt32(table.Tables["Sell"].Rows[row]["BillNumber"]);

								if (table.Tables["Sell"].Rows[row].IsNull("ProductColorID") == false)
								{
									lColorID = Convert.ToInt32(table.Tables["Sell"].Rows[row]["ProductColorID"]);
								}
								else
								{
									lColorID = 0;
								}
								if (table.Tables["Sell"].Rows[row].IsNull("ProductColorName") == false)
								{
									strColorName = Convert.ToString(table.Tables["Sell"].Rows[row]["ProductColorName"]).TrimEnd();
								}
								else
								{
									strColorName = "";
								}

								// VoidShop starts as the sale's expiry text. The Buy step's
								// "Start" fallback therefore only applies if a claim record in the
								// chain replaced it with an empty value.
								strVoidShop = "Expire " + dExpireDate.ToShortDateString();

								a_blnPN = true;

								if (a_blnPN)
								{
									// ตรวจสอบก่อนว่ามีสินค้านั้นในกริดแล้วหรือยัง
									foundRows = ProductDataSet.Tables["Product"].Select("PN = " + lProductID.ToString());

									if (foundRows.Length != 0)
									{
										a_blnPN = false;
					
									}
								}

								if (a_blnPN)
								{
									//ตรวจสอบว่าเป็นสินค้าของร้านหรือไม่
									comm.CommandText = "SELECT StockSerial.BranchNumber " + 
										"FROM StockSerial " +
										"WHERE StockSerial.PN = " + lProductID + " " +
										"   AND StockSerial.SN = @BarcodeSN";
									dr = comm.ExecuteReader();
									if (dr.HasRows == true)
									{
										if (dr.Read())
										{
											a_blnPN = false;
										}
									}
									dr.Close();
								}

								if (a_blnPN)
								{
									//Consign In 0
									//ตรวจสอบว่าเป็นสินค้า sell ออกหรือไม่ เพราะกรณี return in การ sell consign เราจะได้ข้อมูลทั้ง 2 บรรทัด คังนั้นกรองเอา
									comm.CommandText = "SELECT CNCustomer.ID " +
										"FROM CNCustomer " +
										"LEFT OUTER JOIN CNCustomerSN ON CNCustomerSN.BranchNumber = CNCustomer.BranchNumber " +
										"  AND CNCustomerSN.ID = CNCustomer.ID " +
										"WHERE CNCustomerSN.PN = " + lProductID + " " +
										"   AND CNCustomerSN.SN = @BarcodeSN " +
										"   AND CNCustomer.BranchNumber = " + lBranchNumber + " " +
										"   AND CNCustomer.SellNumber = " + lSellID + " " +
										"   AND CNCustomer.CNType = 0 " +
										"   AND CNCustomer.Status IS NULL";
									// A sale that has a CNType 0 customer record with Status null
									// is skipped; the comment above says such a consignment return
									// yields two lines for one item.
									dr = comm.ExecuteReader();
									if (dr.HasRows == true)
									{
										if (dr.Read())
										{
											a_blnPN = false;
										}
									}
									dr.Close();
								}

								if (a_blnPN)
								{
									blnSearch = true;
									lSupplierNumber = 0;
									strSupplierName = "";
									dBuyDate = DateTime.Now;
									// Saves the sold product before the walk, because claim steps
									// overwrite lProductID, and the row is written with lPN.
									lPN = lProductID;
									strRepairSN = tbBarcodeSN.Text;
									strVoidSupplier = "";
									iLoop = 0;

									while(blnSearch)
									{
										// Same walk as in search one, with two differences:
										// VoidSupplier is filled from the buy date only when still
										// empty, and there is no opening stock branch, so bill
										// type 7 ends the walk.
										if (lBillType == cBillBuy)
										{
											comm.CommandText = "SELECT Buy.SupplierNumber,RTrim(Supplier.Name) AS 'SupplierName',Buy.DateTime AS 'BuyDate' " +
												"FROM Buy " +
												"LEFT OUTER JOIN Supplier ON Supplier.SupplierNumber = Buy.SupplierNumber " +
												"WHERE Buy.BranchNumber = " + lBranchNumber + " " +
												"   AND Buy.BuyNumber = " + lBillID + "";
											dr = comm.ExecuteReader();
											if (dr.Read())
											{
												if (strVoidSupplier == "")
												{
													colnum = dr.GetOrdinal("SupplierNumber");
													lSupplierNumber = dr.GetInt32(colnum);

													colnum = dr.GetOrdinal("SupplierName");
													strSupplierName = dr.GetString(colnum).TrimEnd();
												}
												colnum = dr.GetOrdinal("BuyDate");
												dBuyDate = dr.GetDateTime(colnum);
												if (strVoidSupplier == "")
												{
													strVoidSupplier = "Start " + dBuyDate.ToShortDateString();
												}
												if (strVoidShop == "")
												{
													strVoidShop = "Start " + dSellDate.ToShortDateString();
												}
											}
											dr.Close();
											blnSearch = false;
										}
										else if (lBillType == cBillSell) 
										{
										}
										else if (lBillType == cBillTransferFrom) 
										{
											comm.CommandText = "SELECT SOutSN.BranchNumber,SOutSN.BillType,SOutSN.BillNumber " +
												"FROM SOutSN " +
												"WHERE SOutSN.ID = " + lBillID + " " +
												"   AND SOutSN.PN = " + lProductID + " " +
												"   AND SOutSN.SN = @RepairSN";
											comm.Parameters["@RepairSN"].Value = strRepairSN;
											dr = comm.ExecuteReader();
											if (dr.Read())
											{
												colnum = dr.GetOrdinal("BranchNumber");
												lBranchNumber = dr.GetInt32(colnum);

												colnum = dr.GetOrdinal("BillType");
												lBillType = dr.GetInt32(colnum);

												colnum = dr.GetOrdinal("BillNumber");
												lBillID = dr.GetInt32(colnum);
											}
											else
											{
												blnSearch = false;
											}
											dr.Close();
										}
										else if (lBillType == cBillConsignIn) 
										{
											comm.CommandText = "SELECT SellSN.BillType,SellSN.BillNumber " +
												"FROM SellSN " +
												"LEFT OUTER JOIN CNCustomer ON CNCustomer.SellNumber = SellSN.SellNumber " +
												" AND CNCustomer.BranchNumber = SellSN.BranchNumber " +
												"WHERE CNCustomer.ID = " + lBillID + " " +
												"   AND SellSN.BranchNumber = " + lBranchNumber + " " +
												"   AND SellSN.PN = " + lProductID + " " +
												"   AND SellSN.SN = @RepairSN";
											comm.Parameters["@RepairSN"].Value = strRepairSN;
											dr = comm.ExecuteReader();
											if (dr.Read())
											{
												colnum = dr.GetOrdinal("BillType");
												lBillType = dr.GetInt32(colnum);

												colnum = dr.GetOrdinal("BillNumber");
												lBillID = dr.GetInt32(colnum);
											}
											else
											{
												blnSearch = false;
											}
											dr.Close();
										}
										else if (lBillType == cBillClaim) 
										{
											comm.CommandText = "SELECT TOP 1 Repair.PN,RTrim(Repair.SN) AS 'SN',RepairStock.BillType,RepairStock.BillNumber,Repair.SupplierNumber,RTRIM(Supplier.Name) AS 'SupplierName',RTRIM(Repair.VoidSupplier) AS 'VoidSupplier',RTRIM(Repair.VoidShop) AS 'VoidShop' " +
												"FROM Repair " +
												"LEFT OUTER JOIN RepairStock ON RepairStock.ID = Repair.ID " +
												" AND RepairStock.Branch = Repair.Branch " +
												"LEFT OUTER JOIN Supplier ON Supplier.SupplierNumber = Repair.SupplierNumber " +
												"WHERE Repair.PNReturn = " + lProductID.ToString() + " " +
												"   AND Repair.SNReturn = @RepairSN " +
												"   AND Repair.Type = 1 " + 
												"   AND Repair.Status IS NULL " +
												"   AND Repair.Branch = " + lBranchNumber + " " +
												"   AND Repair.ID = " + lBillID + "";
											comm.Parameters["@RepairSN"].Value = strRepairSN;
											dr = comm.ExecuteReader();
											if (dr.Read())
											{
												colnum = dr.GetOrdinal("PN");
												lProductID = dr.GetInt32(colnum);

												colnum = dr.GetOrdinal("SN");
												strRepairSN = dr.GetString(colnum).TrimEnd();

												colnum = dr.GetOrdinal("BillType");
												lBillType = dr.GetInt32(colnum);

												colnum = dr.GetOrdinal("BillNumber");
												lBillID = dr.GetInt32(colnum);

												if (strVoidSupplier == "")
												{
													colnum = dr.GetOrdinal("SupplierNumber");
													lSupplierNumber = dr.GetInt32(colnum);

													colnum = dr.GetOrdinal("SupplierName");
													strSupplierName = dr.GetString(colnum).TrimEnd();

													colnum = dr.GetOrdinal("VoidSupplier");
													strVoidSupplier = dr.GetString(colnum).TrimEnd();

													colnum = dr.GetOrdinal("VoidShop");
													strVoidShop = dr.GetString(colnum).TrimEnd();
												}
											}
											else
											{
												blnSearch = false;
											}
											dr.Close();
										}
										else if (lBillType == cBillStockAdjust) 
										{
											comm.CommandText = "SELECT StockAdjust.DateTime " +
												"FROM StockAdjust " +
												"WHERE StockAdjust.ID = " + lBillID + " " +
												"   AND StockAdjust.BranchNumber = " + lBranchNumber + "";
											dr = comm.ExecuteReader();
											if (dr.Read())
											{
												// Unlike search one, a stock adjustment here sets
												// only the buy date and leaves VoidSupplier as
												// found.
												colnum = dr.GetOrdinal("DateTime");
												dBuyDate = dr.GetDateTime(colnum);
											}
											dr.Close();
											blnSearch = false;
										}
										else //Bill Type Exchange สินค้าที่ กระบวนการรับคืน หรือ เอาสินค้าไปเปลี่ยนให้ลูกค้า ก็จะยังไม่เคลม ไม่แสดง
										{
											blnSearch=false;
										}

										//**********
										//เดี๋ยวนี้เป็น Loop Infinity แล้ว เนื่องจากกรณี สินค้าชุดเดียวกัน เคลม 2 ครั้ง เช่น โน้ตบุ๊๊ค
										//กรณีนี้จะทำการค้นหา การเคลมครั้งแรก ให้ด้วย ทุกครั้ง แต่เป็นไรไป มันเหมือนองะ
										//Loop Count
										iLoop = iLoop + 1;
										if (iLoop == 1000)
										{
											resume = false;
											errorDetail = "Loop count is 1000\nProgram is stop search because is infinity loop.";
											tbBarcodeSN.SelectAll();
											blnSearch = false;
										}
									} //End while loop search

									newRow = ProductDataSet.Tables["Product"].NewRow();
									// Sale rows carry the branch where the walk ended, which
									// transfer steps may have changed from the sale's branch.
									newRow["BranchNumber"] = lBranchNumber;
									newRow["Type"] = 0;
									newRow["PN"] = lPN;
									newRow["ProductName"] = strProductName;
									if (lColorID != 0)
									{
										newRow["ProductColorID"] = lColorID;
										newRow["ProductColorName"] = strColorName;
									}
									newRow["CustomerNumber"] = lCustomerNumber;
									newRow["CustomerName"] = strCustomerName;
									newRow["SellDate"] = dSellDate;
									newRow["ExpireDate"] = dExpireDate;
									newRow["SupplierNumber"] = lSupplierNumber;
									newRow["SupplierName"] = strSupplierName;
									newRow["BuyDate"] = dBuyDate;
									newRow["VoidSupplier"] = strVoidSupplier;
									newRow["VoidShop"] = strVoidShop;
									ProductDataSet.Tables["Product"].Rows.Add(newRow);

									lbNumberItems.Text = ProductDataSet.Tables["Product"].Rows.Count.ToString() + " รายการ";
								}
							}

							// More than one candidate: the form grows to show the grid, the count
							// label and the hint, and focus moves to the grid so that Enter,
							// through ProcessCmdKey, or a double-click picks a row.
							if (ProductDataSet.Tables["Product"].Rows.Count > 1)
							{
								this.Size = new Size(this.Size.Width, 305);
								lbDetail.Visible = true;
								lbSelectMessage.Visible = true;
								lbNumberItems.Visible = true;
								dtGProduct.Visible = true;
								dtGProduct.Focus();

								dtGProduct.Row = 0; //สำหรับการกด Enter เพื่อเลือก
							}
							else if (ProductDataSet.Tables["Product"].Rows.Count == 0)
							{
								//กรณีไม่พบ
								resume = false;
								// With no rows, the lookup fails and this message is shown; the
								// text is selected so the user can type again at once.
								errorDetail = "ไม่พบข้อมูล\n\nหากสินค้าอยู่ภายในคลังสินค้าของสาขา\nกรุณาตรวจสอบให้แน่ใจว่า Log in ถูกสาขาแล้วหรือไม่\n\nหรือ หากลูกค้าต้องการฝากเคลมสินค้า\nกรุณาทำรายการต่อ แบบ Manual";
								tbBarcodeSN.SelectAll();
							}
						}
						catch(Exception ex)
						{
							// Any query or conversion error lands here and replaces errorDetail
							// with the exception text, dropping any loop-limit message.
							resume = false;
							errorDetail = ex.Message;
						}
					}

					if (resume == true)
					{
						// Runs only after a successful search. It fills group and brand for each
						// row by its PN; a product with no Product record keeps these columns
						// null.
						for (int row=0; row<ProductDataSet.Tables["Product"].Rows.Count; row++)
						{
							lProductID = Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[row]["PN"]);
							comm.CommandText = "SELECT Product.GroupID,RTRIM(ProductGroup.Name) AS 'GroupName',Product.BrandID,RTRIM(Brand.Name) AS 'BrandName' " +
								"FROM Product " +
								"LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID " +
								"LEFT OUTER JOIN Brand ON Product.BrandID = Brand.ID " +
								"WHERE Product.PN = " + lProductID;
							dr = comm.ExecuteReader();
							lGroupID = 0;
							strGroupName = "";
							lBrandID = 0;
							strBrandName = "";
							if (dr.Read())
							{
								colnum = dr.GetOrdinal("GroupID");
								// GroupID and BrandID are read with GetInt32 without a null check,
								// so a product without a group or brand throws here, outside the
								// try block.
								lGroupID = dr.GetInt32(colnum);

								colnum = dr.GetOrdinal("GroupName");
								if (dr.IsDBNull(colnum) == false)
								{
									strGroupName = dr.GetString(colnum).TrimEnd();
								}
	
								colnum = dr.GetOrdinal("BrandID");
								lBrandID = dr.GetInt32(colnum);

								colnum = dr.GetOrdinal("BrandName");
								if (dr.IsDBNull(colnum) == false)
								{
									strBrandName = dr.GetString(colnum).TrimEnd();
								}

								ProductDataSet.Tables["Product"].Rows[row]["GroupID"] = lGroupID;
								ProductDataSet.Tables["Product"].Rows[row]["GroupName"] = strGroupName;
								ProductDataSet.Tables["Product"].Rows[row]["BrandID"] = lBrandID;
								ProductDataSet.Tables["Product"].Rows[row]["BrandName"] = strBrandName;
							}
							dr.Close();
						}
					}

					// The connection is closed and the cursor restored on both the success and the
					// failure path.
					conn.Close();
					this.Cursor = Cursors.Default;

					dtGProduct.AutoSizeColumns();

					if (resume == true)
					{
						// Exactly one row: it is selected and accepted right away, so the dialog
						// returns OK without showing the grid.
						if (ProductDataSet.Tables["Product"].Rows.Count == 1)
						{
							dtGProduct.Row = 0;
							dtGProduct.Focus();
							OKFromGrid();
						}
					}
					else
					{
						// All failures are reported in one message box here, after the connection
						// is closed.
						MessageBox.Show(errorDetail, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}
			else
			{
				MessageBox.Show("กรุณาป้อนข้อมูลก่อนกดปุ่ม Enter!", "Guide Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void tbBarcodeSN_Enter(object sender, System.EventArgs e)
		{
			// Selecting all text on entry lets a new scan or typed value replace the previous one.
			tbBarcodeSN.SelectAll();
		}

		/// <summary>
		/// Replaces the displayed text of the Type cell with its label; the underlying integer in
		/// the table is unchanged, so code reading the row still sees 0 or 1.
		/// </summary>
		private void dtGProduct_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			long lType = 0;

			lType = Convert.ToInt32(e.Row.Cells["Type"].Value);

			if (lType == 0)
			{
				e.Row.Cells["Type"].Text = strType0;
			}
			else if (lType == 1)
			{
				e.Row.Cells["Type"].Text = strType1;
			}
		}

		private void dtGProduct_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			OKFromGrid();
		}

		/// <summary>
		/// Accepts the grid's current row. Setting DialogResult to OK closes a form shown with
		/// ShowDialog, and m_iSelectRow keeps the row index. A negative Row, meaning no current
		/// row, shows a guide message and leaves the form open.
		/// </summary>
		private void OKFromGrid()
		{
			if (dtGProduct.Row >= 0)
			{
				m_iSelectRow = dtGProduct.Row;
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show("กรุณาเลือก รายการที่ต้องการใน Grid ก่อนกดปุ่ม Enter\nหรือ Double Click", "Guide Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only disposes components when called from Dispose, not from a finalizer.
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
			this.tbBarcodeSN = new System.Windows.Forms.TextBox();
			this.lbBarcodeSN = new System.Windows.Forms.Label();
			this.btCancel = new System.Windows.Forms.Button();
			this.lbNumberItems = new System.Windows.Forms.Label();
			this.lbDetail = new System.Windows.Forms.Label();
			this.dtGProduct = new Janus.Windows.GridEX.GridEX();
			this.lbSelectMessage = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).BeginInit();
			this.SuspendLayout();
			// 
			// tbBarcodeSN
			// 
			this.tbBarcodeSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.tbBarcodeSN.ForeColor = System.Drawing.Color.Blue;
			this.tbBarcodeSN.Location = new System.Drawing.Point(131, 13);
			this.tbBarcodeSN.MaxLength = 29;
			this.tbBarcodeSN.Name = "tbBarcodeSN";
			this.tbBarcodeSN.Size = new System.Drawing.Size(353, 22);
			this.tbBarcodeSN.TabIndex = 6;
			this.tbBarcodeSN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBarcodeSN_KeyPress);
			this.tbBarcodeSN.Enter += new System.EventHandler(this.tbBarcodeSN_Enter);
			// 
			// lbBarcodeSN
			// 
			this.lbBarcodeSN.BackColor = System.Drawing.Color.Transparent;
			this.lbBarcodeSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbBarcodeSN.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbBarcodeSN.Location = new System.Drawing.Point(12, 9);
			this.lbBarcodeSN.Name = "lbBarcodeSN";
			this.lbBarcodeSN.Size = new System.Drawing.Size(113, 23);
			this.lbBarcodeSN.TabIndex = 5;
			this.lbBarcodeSN.Text = "&Serial Number";
			this.lbBarcodeSN.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btCancel.BackColor = System.Drawing.Color.Salmon;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
			this.btCancel.Location = new System.Drawing.Point(762, 227);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(110, 32);
			this.btCancel.TabIndex = 8;
			this.btCancel.Text = "&Cancel";
			this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btCancel.UseVisualStyleBackColor = false;
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// lbNumberItems
			// 
			this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
			this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbNumberItems.Location = new System.Drawing.Point(789, 60);
			this.lbNumberItems.Name = "lbNumberItems";
			this.lbNumberItems.Size = new System.Drawing.Size(83, 16);
			this.lbNumberItems.TabIndex = 10;
			this.lbNumberItems.Text = "0 รายการ";
			this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.lbNumberItems.Visible = false;
			// 
			// lbDetail
			// 
			this.lbDetail.BackColor = System.Drawing.Color.Transparent;
			this.lbDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbDetail.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbDetail.Location = new System.Drawing.Point(10, 60);
			this.lbDetail.Name = "lbDetail";
			this.lbDetail.Size = new System.Drawing.Size(181, 16);
			this.lbDetail.TabIndex = 11;
			this.lbDetail.Text = "Serial List (รายการ Serial)";
			this.lbDetail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lbDetail.Visible = false;
			// 
			// dtGProduct
			// 
			this.dtGProduct.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.dtGProduct.AlternatingColors = true;
			this.dtGProduct.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
			this.dtGProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dtGProduct.AutoEdit = true;
			this.dtGProduct.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGProduct.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWidth;
			this.dtGProduct.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dtGProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtGProduct.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
			this.dtGProduct.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
			this.dtGProduct.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGProduct.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.dtGProduct.GroupByBoxVisible = false;
			this.dtGProduct.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
			this.dtGProduct.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGProduct.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.dtGProduct.Location = new System.Drawing.Point(12, 79);
			this.dtGProduct.Name = "dtGProduct";
			this.dtGProduct.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
			this.dtGProduct.Size = new System.Drawing.Size(860, 136);
			this.dtGProduct.TabIndex = 12;
			this.dtGProduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.dtGProduct.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGProduct_FormattingRow);
			this.dtGProduct.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGProduct_RowDoubleClick);
			// 
			// lbSelectMessage
			// 
			this.lbSelectMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lbSelectMessage.BackColor = System.Drawing.Color.Transparent;
			this.lbSelectMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbSelectMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbSelectMessage.ForeColor = System.Drawing.Color.Black;
			this.lbSelectMessage.Location = new System.Drawing.Point(12, 230);
			this.lbSelectMessage.Name = "lbSelectMessage";
			this.lbSelectMessage.Size = new System.Drawing.Size(743, 24);
			this.lbSelectMessage.TabIndex = 13;
			this.lbSelectMessage.Text = "เลือกรายการสินค้าที่ต้องการรับซ่อม แล้วกดปุ่ม Enter หรือ Double Click ที่รายการที่" +
				"ต้องการ";
			this.lbSelectMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbSelectMessage.Visible = false;
			// 
			// fRepairAddBarcodeSN
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(884, 271);
			this.Controls.Add(this.lbSelectMessage);
			this.Controls.Add(this.dtGProduct);
			this.Controls.Add(this.lbDetail);
			this.Controls.Add(this.lbNumberItems);
			this.Controls.Add(this.tbBarcodeSN);
			this.Controls.Add(this.lbBarcodeSN);
			this.Controls.Add(this.btCancel);
			this.Name = "fRepairAddBarcodeSN";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Enter Barcode or Serial Number";
			this.Load += new System.EventHandler(this.RepairAddBarcodeSN_Load);
			((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}

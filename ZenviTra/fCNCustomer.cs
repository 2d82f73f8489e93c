/*
 * Builds a Windows Forms screen for entering or editing a customer credit note with its product,
 * serial-number and expiry-lot lines. On load it creates three in-memory DataTables and binds them
 * to Janus GridEX grids. In add mode it fills defaults from the database server clock; in edit
 * mode it locks the sale reference fields and loads the saved note. Keyboard handlers move focus
 * along a fixed chain of inputs. Money totals are computed in two steps that pass values through
 * label text: CalculateSumMoney sums the grid rows into labels, then CalculateTotalPrice parses
 * those labels back to work out VAT, the new sale price and whether the note fits the remaining
 * credit.
 */
using System;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using Excel = Microsoft.Office.Interop.Excel;

namespace ZenviTra
{
	public partial class fCNCustomer : System.Windows.Forms.Form
	{
		/// <summary>
		/// Gives the connection string, settings, access checks and number format strings; it must
		/// be assigned before the form loads, because the Load handler uses it at once.
		/// </summary>
		public MyClass myClass = null;
		/// <summary>
		/// Only 0 and 1 are acted on in the Load handler; any other value skips both the add
		/// defaults and the data load.
		/// </summary>
		public long m_iMode = 0; // 0 = Add, 1 = Edit
		public long lCNCustomerID = 0;
		public bool bIsSave = false;
		public int iCNPrintAsk = 0;
		public decimal dMaxSerial = 0;

		public long lEditCount = 0;
		public long m_lCreateONumber = 0;
		/// <summary>
		/// Set once, when the form object is constructed, from the local clock.
		/// </summary>
		public DateTime m_dtCreateTime = DateTime.Now;
		public long lOldCNCustomerID = 0;
		public int cSerial = 0;
		/// <summary>
		/// Filled from the customer picker by converting its returned customer number with
		/// Convert.ToInt32.
		/// </summary>
		public long lCustomerNumber = 0;
		public long lSellNumber = 0;
		/// <summary>
		/// VAT rate copied into tbPercentVat whenever cbHaveTax is on any entry other than the
		/// first.
		/// </summary>
		public decimal m_dPercentVat = 0;
		/// <summary>
		/// Passed on to the customer picker and the item-detail dialog.
		/// </summary>
		public long lLoginONumber = 0;
		/// <summary>
		/// Bound straight to dtGProduct, so rows added to its "Product" table appear in the grid.
		/// </summary>
		public DataSet ProductDataSet = new DataSet();
		public DataSet CNSNDataSet = new DataSet();
		/// <summary>
		/// Created in InitialDataSet as a schema-only clone of CNSNDataSet and bound to dtGSN; it
		/// starts with no rows.
		/// </summary>
		public DataSet SNShowDataSet = null;
		public DataSet ExpireDataSet = new DataSet();
		/// <summary>
		/// Created as a schema-only clone of ExpireDataSet and bound to dtGExpire.
		/// </summary>
		public DataSet ExpireShowDataSet = null;
		/// <summary>
		/// Read from the access level "SellWithoutOpenWorkingTime" during load.
		/// </summary>
		private bool m_bCanSellWithoutOpenWorkingTime = false;

		/// <summary>
		/// Loaded from the "SELL015" default property; it stays 0 if that lookup returns false.
		/// </summary>
		public int iSellWorkingTime = 0;

		private System.Windows.Forms.Label lbCustomerHead;
		public System.Windows.Forms.Label lbCustomerName;
		public System.Windows.Forms.DateTimePicker dpDate;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.ComboBox cbHaveTax;
		private System.Windows.Forms.Label label10;
		public System.Windows.Forms.ComboBox cbVatType;
		private System.Windows.Forms.Label label17;
		public System.Windows.Forms.ComboBox cbCNType;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox tbSellBillNumber;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox tbSellDocNo;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.DateTimePicker dpSellDate;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.Label lbDocNumber;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.Label lbID;
		public System.Windows.Forms.TextBox tbComment;
		private System.Windows.Forms.Label label8;
		public Janus.Windows.GridEX.GridEX dtGProduct;
		public System.Windows.Forms.Label lbNumberItems;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button btAddService;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btAdd;
		private System.Windows.Forms.Button btEdit;
		private System.Windows.Forms.Button btAddSerialSelect;
		public System.Windows.Forms.Label lbMaxSerial;
		private System.Windows.Forms.Label lbSerialNumber;
		private System.Windows.Forms.Button btDeleteSerial;
		private System.Windows.Forms.Button btAddSerial;
		public System.Windows.Forms.Label lbProductName;
		public System.Windows.Forms.Label lbNumberItems3;
		public System.Windows.Forms.TextBox tbPercentVat;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Label lbVat;
		private System.Windows.Forms.Label lbTotalPrice;
		private System.Windows.Forms.Label lbMoney;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label16;
		public System.Windows.Forms.Label lbHeadDetail;
		private System.Windows.Forms.Label lbNewPrice;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label18;
		public System.Windows.Forms.Button btCustomer;
		public System.Windows.Forms.Label lbOldPrice;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label23;
		public System.Windows.Forms.Label lbCNMoneyUsed;
		public System.Windows.Forms.Label lbCNMoneyCanUse;
		private System.Windows.Forms.Button btRefreshRow;
		public System.Windows.Forms.ComboBox cbReturnType;
		private System.Windows.Forms.Label label11;
		public Janus.Windows.GridEX.GridEX dtGExpire;
		private System.Windows.Forms.Label label19;
		public System.Windows.Forms.TextBox tbBillNumber;
		private System.Windows.Forms.Label label14;
		public Janus.Windows.GridEX.GridEX dtGSN;
		public System.Windows.Forms.Label lbPriceV;
		public System.Windows.Forms.Label lbPriceNV;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public fCNCustomer()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Prepares the form on first show: it turns on the serial or expiry widgets by feature
		/// flag, reads settings, builds and binds the grids, then branches on m_iMode to either
		/// seed add-mode defaults or load an existing note.
		/// </summary>
		private void CNCustomer_Load(object sender, System.EventArgs e)
		{
			// The connection is created for every mode but opened only in the add branch, to read
			// the server time.
			SqlConnection Cnn = new SqlConnection(myClass.ConnectionString);
			SqlCommand cmDatabase = Cnn.CreateCommand();

			if(myClass.bCanUseSerial == true)
			{
				lbMaxSerial.Visible = true; 
				lbNumberItems3.Visible = true; 
				lbSerialNumber.Visible = true; 
				lbProductName.Visible = true; 
				dtGSN.Visible = true; 
				btAddSerial.Enabled = true; 
				btAddSerial.Visible = true; 
				btDeleteSerial.Enabled = true; 
				btDeleteSerial.Visible = true; 
				btAddSerialSelect.Enabled = true; 
				btAddSerialSelect.Visible = true; 
			}

			// The expiry feature reuses the serial widgets and relabels them. If both feature
			// flags are on, this block runs second, so its captions win and both the serial and
			// expiry grids become visible.
			if(myClass.bCanUseProductExpire == true)
			{
				lbMaxSerial.Visible = true; 
				lbNumberItems3.Visible = true; 
				lbSerialNumber.Visible = true; 
				lbSerialNumber.Text = "Expi&re Date";
				lbProductName.Visible = true; 
				dtGExpire.Visible = true; 
				btAddSerial.Enabled = true; 
				btAddSerial.Visible = true; 
				btAddSerial.Text = "&6(เพิ่มExpire)";
				btDeleteSerial.Enabled = true; 
				btDeleteSerial.Visible = true; 
				btDeleteSerial.Text = "&7(ลบExpire)";
				lbMaxSerial.Text = "Max 0";
				lbNumberItems3.Text = "0";
			}

			decimal dTempMoney = 0;
			long lTempNumber = 0;
			decimal dTempDecimal = 0;
			string sTempString = "";

			if(myClass.GetDefaultProperty("SELL015",out lTempNumber,out dTempDecimal,out sTempString) == true)
			{
				iSellWorkingTime = (int)lTempNumber;
			}

			m_bCanSellWithoutOpenWorkingTime = myClass.GetAccessLevelAllow("SellWithoutOpenWorkingTime");

			// InitialDataSet must run before BindingToGrid only by convention here; both need
			// myClass for format strings, and both must finish before the add branch triggers
			// combo-box events that recalculate totals from the grid.
			InitialDataSet();
			BindingToGrid();

			if(m_iMode == 0)
			{
				// Setting SelectedIndex fires the SelectedIndexChanged handlers, which call
				// CalculateSumMoney; at this point the money labels may still hold designer text.
				cbHaveTax.SelectedIndex = 0;
				cbVatType.SelectedIndex = 0;
			
				// Every money label and the VAT percent box get a zero formatted with the
				// decimal-places format, so that the later CutComma and Convert.ToDecimal parsing
				// in CalculateTotalPrice works on them.
				dTempMoney = 0;
				lbMoney.Text = dTempMoney.ToString(myClass.GetDecimalPlacesFormatString());
				lbCNMoneyUsed.Text = lbMoney.Text;
				lbCNMoneyCanUse.Text = lbMoney.Text;
				lbOldPrice.Text = lbMoney.Text;
				lbNewPrice.Text = lbMoney.Text;
				tbPercentVat.Text = lbMoney.Text;
				lbVat.Text = lbMoney.Text;
				lbTotalPrice.Text = lbMoney.Text;
				cbReturnType.SelectedIndex = 1;
				this.Cursor = Cursors.WaitCursor;
				Cnn.Open();
				// Local time is set first as a fallback; it is replaced by the server's GetDate()
				// only if the query returns a non-null row.
				dpDate.Value = DateTime.Now;
				cmDatabase.CommandText = "SELECT GetDate()";
				SqlDataReader SQLReader = cmDatabase.ExecuteReader();
				if(SQLReader.Read() == true)
				{
					if(SQLReader.IsDBNull(0) == false)
					{
						dpDate.Value = SQLReader.GetDateTime(0);
					}
				}
				SQLReader.Close();
				// The sale date defaults to the same timestamp as the credit note date.
				dpSellDate.Value = dpDate.Value; 
				Cnn.Close();
				this.Cursor = Cursors.Default;
			}
			else if(m_iMode == 1)
			{
				this.Text = "แก้ไขรายการ ลดหนี้, รับคืน [ลูกค้า] (Edit Credit Note [Customer])";
				// In edit mode the original sale's document and bill numbers cannot be changed, so
				// the Enter chain in the other handlers skips these disabled fields.
				tbSellDocNo.Enabled = false;
				tbSellBillNumber.Enabled = false;
				LoadCNCustomerData();
				dtGProduct.AutoSizeColumns();
			}
			this.WindowState = FormWindowState.Maximized;
		}

        /// <summary>
        /// Intercepts keys before child controls see them by comparing the message's WParam with
        /// virtual key codes: Escape closes the form, F9 runs btOKClick, and Enter runs btEditClick
        /// only while the product grid has focus. Returning true stops further handling, and any
        /// other key goes to the base implementation.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if(msg.WParam.ToInt32() == (int)Keys.Escape) // ESC
            {
                this.Close();
                return true;

            }
            if(msg.WParam.ToInt32() == (int)Keys.F9) // ADD
            {
                btOKClick();
				return true;
            }
			if(msg.WParam.ToInt32() == (int)Keys.Enter) // RETURN
            {                    
				if(dtGProduct.Focused == true)
				{
					btEditClick();
					return true;
				}
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

		/// <summary>
		/// Creates the "CNSN", "Product" and "Expire" tables and their typed columns. The serial
		/// and expiry grids are bound to empty clones of their tables, while the product table is
		/// bound later by BindingToGrid. Column names set here are the keys that the format, hide
		/// and caption helpers look up on the grids.
		/// </summary>
		private void InitialDataSet()
		{
			DataColumn dcTemp;
			DataTable dtTempCNSN = new DataTable("CNSN");
			CNSNDataSet.Tables.Add(dtTempCNSN);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.Int32");
			dcTemp.ColumnName = "Item";
			dtTempCNSN.Columns.Add(dcTemp);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.Int32");
			dcTemp.ColumnName = "PN";
			dtTempCNSN.Columns.Add(dcTemp);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.String");
			dcTemp.ColumnName = "SN";
			dtTempCNSN.Columns.Add(dcTemp);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.Int32");
			dcTemp.ColumnName = "ProductColorID";
			dtTempCNSN.Columns.Add(dcTemp);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.String");
			dcTemp.ColumnName = "ProductColorName";
			dtTempCNSN.Columns.Add(dcTemp);

			// Clone copies only the table structure, so the grid shows its own empty table with
			// the same column names as CNSNDataSet.
			SNShowDataSet = CNSNDataSet.Clone();
			dtGSN.SetDataBinding(SNShowDataSet,"CNSN");
			// RetrieveStructure must follow SetDataBinding so that the grid's RootTable has a
			// column for each DataTable column before the helpers below index them by name.
			dtGSN.RetrieveStructure();
			ChangeGridFormatSN();
            SetColumnColorSN();
            HideGridColumnSN();
            ChangeColumnCaptionSN();
            dtGSN.AutoSizeColumns();

			// ---------------------------------------------------------

			DataTable dtTempProduct = new DataTable("Product");
			ProductDataSet.Tables.Add(dtTempProduct);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.Int32");
			dcTemp.ColumnName = "Type";
			dtTempProduct.Columns.Add(dcTemp);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.Int32");
			dcTemp.ColumnName = "Item";
			dtTempProduct.Columns.Add(dcTemp);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.Int32");
			dcTemp.ColumnName = "PN";
			dtTempProduct.Columns.Add(dcTemp);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.String");
			dcTemp.ColumnName = "ProductCode";
			dtTempProduct.Columns.Add(dcTemp);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.String");
			dcTemp.ColumnName = "Barcode";
			dtTempProduct.Columns.Add(dcTemp);			
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.String");
			dcTemp.ColumnName = "Name";
			dtTempProduct.Columns.Add(dcTemp);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.String");
			dcTemp.ColumnName = "ProductColorName";
			dtTempProduct.Columns.Add(dcTemp);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.String");
			dcTemp.ColumnName = "ProductSizeName";
			dtTempProduct.Columns.Add(dcTemp);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.Decimal");
			dcTemp.ColumnName = "NumSell";
			dtTempProduct.Columns.Add(dcTemp);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.Decimal");
			dcTemp.ColumnName = "NumUse";
			dtTempProduct.Columns.Add(dcTemp);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.Decimal");
			dcTemp.ColumnName = "NumAvailable";
			dtTempProduct.Columns.Add(dcTemp);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.String");
			dcTemp.ColumnName = "SUnit";
			dtTempProduct.Columns.Add(dcTemp);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.Decimal");
			dcTemp.ColumnName = "Number";
			dtTempProduct.Columns.Add(dcTemp);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.String");
			dcTemp.ColumnName = "LUnit";
			dtTempProduct.Columns.Add(dcTemp);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.Decimal");
			dcTemp.ColumnName = "NumSPerLUnit";
			dtTempProduct.Columns.Add(dcTemp);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.Decimal");
			dcTemp.ColumnName = "SellPrice";
			dtTempProduct.Columns.Add(dcTemp);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.Decimal");
			dcTemp.ColumnName = "Price";
			dtTempProduct.Columns.Add(dcTemp);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.Decimal");
			dcTemp.ColumnName = "SumPrice";
			dtTempProduct.Columns.Add(dcTemp);

			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.Boolean");
			dcTemp.ColumnName = "AllowDecimal";
			dtTempProduct.Columns.Add(dcTemp);
            
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.Boolean");
			dcTemp.ColumnName = "VatStatus";
			dtTempProduct.Columns.Add(dcTemp);
            
			// ---------------------------------------------------------

			DataTable dtTempExpire = new DataTable("Expire");
			ExpireDataSet.Tables.Add(dtTempExpire);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.Int32");
			dcTemp.ColumnName = "Item";
			dtTempExpire.Columns.Add(dcTemp);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.Int32");
			dcTemp.ColumnName = "PN";
			dtTempExpire.Columns.Add(dcTemp);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.Decimal");
			dcTemp.ColumnName = "Number";
			dtTempExpire.Columns.Add(dcTemp);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.DateTime");
			dcTemp.ColumnName = "Expire";
			dtTempExpire.Columns.Add(dcTemp);
			dcTemp = new DataColumn();
			dcTemp.DataType = System.Type.GetType("System.String");
			dcTemp.ColumnName = "LotNumber";
			dtTempExpire.Columns.Add(dcTemp);

			// As with the serial grid, the expiry grid shows an empty clone, and the format helper
			// reads its column list from ExpireDataSet, which works because both share the same
			// schema.
			ExpireShowDataSet = ExpireDataSet.Clone();
			dtGExpire.SetDataBinding(ExpireShowDataSet,"Expire");
			dtGExpire.RetrieveStructure();
			ChangeGridFormatExpire();
			SetColumnColorExpire();
			HideGridColumnExpire();
			ChangeColumnCaptionExpire();
			dtGExpire.AutoSizeColumns();

			if(myClass.bCanUseProductExpire == true)
			{
				// The table was created a few lines above and has no rows yet, so this always
				// shows "0".
				lbNumberItems3.Text = ExpireDataSet.Tables["Expire"].Rows.Count.ToString();
			}
		}

		/// <summary>
		/// Binds the product DataSet itself, not a clone, builds grid columns from it, applies
		/// format, visibility and captions, and shows the row count followed by a unit word.
		/// </summary>
		private void BindingToGrid() 
		{ 
			dtGProduct.SetDataBinding(ProductDataSet,"Product"); 
			dtGProduct.RetrieveStructure(); 
			ChangeGridFormatProduct(); 
			SetColumnColorProduct(); 
			HideGridColumnProduct(); 
			ChangeColumnCaptionProduct();
			dtGProduct.AutoSizeColumns();
			lbNumberItems.Text = ProductDataSet.Tables["Product"].Rows.Count.ToString() + " รายการ"; 
		}

		/// <summary>
		/// Sets display format and alignment for each grid column by its DataTable type: integers
		/// get "N0" and right alignment, decimals get the shared decimal-with-comma format, and
		/// DateTime gets a long date-time pattern. The product table has no DateTime columns, and
		/// string and Boolean columns are left unchanged.
		/// </summary>
		private void ChangeGridFormatProduct()
		{
			Type dtype = null;
			foreach (DataColumn myc in ProductDataSet.Tables["Product"].Columns)
			{
				dtype = myc.DataType;
				if((dtype == System.Type.GetType("System.Int16"))||
					(dtype == System.Type.GetType("System.Int32"))||
					(dtype == System.Type.GetType("System.Int64")))
				{
					dtGProduct.RootTable.Columns[myc.ColumnName].FormatString = "N0";
					dtGProduct.RootTable.Columns[myc.ColumnName].TextAlignment = TextAlignment.Far;
				}
				else if(dtype == System.Type.GetType("System.Decimal"))
				{
					dtGProduct.RootTable.Columns[myc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGProduct.RootTable.Columns[myc.ColumnName].TextAlignment = TextAlignment.Far;
				}
				else if(dtype == System.Type.GetType("System.DateTime"))
				{
					dtGProduct.RootTable.Columns[myc.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
					dtGProduct.RootTable.Columns[myc.ColumnName].TextAlignment = TextAlignment.Center;
				} 
			}
		}

		private void SetColumnColorProduct() 
		{ 

		}
		/// <summary>
		/// Hides bookkeeping columns that remain in the table; the color and size columns are
		/// hidden only when the color-and-size feature is off.
		/// </summary>
		private void HideGridColumnProduct() 
		{ 
			dtGProduct.RootTable.Columns["Type"].Visible = false; 
			dtGProduct.RootTable.Columns["NumSell"].Visible = false; 
			dtGProduct.RootTable.Columns["NumUse"].Visible = false; 
			dtGProduct.RootTable.Columns["NumSPerLUnit"].Visible = false; 
			dtGProduct.RootTable.Columns["SellPrice"].Visible = false;
			if(myClass.bCanUseProductColorAndSize == false)
			{
				dtGProduct.RootTable.Columns["ProductColorName"].Visible = false; 
				dtGProduct.RootTable.Columns["ProductSizeName"].Visible = false; 
			}
		}
		
		/// <summary>
		/// Each name indexed here must match a column created in InitialDataSet, or the grid lookup
		/// fails; Barcode and the hidden columns are not given captions.
		/// </summary>
		private void ChangeColumnCaptionProduct() 
		{ 
			dtGProduct.RootTable.Columns["Item"].Caption = "ลำดับ"; 
			dtGProduct.RootTable.Columns["PN"].Caption = "ID"; 
			dtGProduct.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า"; 			
			dtGProduct.RootTable.Columns["Name"].Caption = "ชื่อสินค้า"; 
			dtGProduct.RootTable.Columns["ProductColorName"].Caption = "สี"; 
			dtGProduct.RootTable.Columns["ProductSizeName"].Caption = "ขนาด"; 
			dtGProduct.RootTable.Columns["NumAvailable"].Caption = "จำนวนที่ใช้ได้"; 
			dtGProduct.RootTable.Columns["SUnit"].Caption = "หน่วย"; 
			dtGProduct.RootTable.Columns["Number"].Caption = "จำนวน"; 
			dtGProduct.RootTable.Columns["LUnit"].Caption = "หน่วย"; 
			dtGProduct.RootTable.Columns["Price"].Caption = "ราคา"; 
			dtGProduct.RootTable.Columns["SumPrice"].Caption = "จำนวนเงิน"; 
			dtGProduct.RootTable.Columns["AllowDecimal"].Caption = "จำนวนสินค้าเป็นทศนิยมได้"; 
			dtGProduct.RootTable.Columns["VatStatus"].Caption = "VAT"; 
		}
		

		/// <summary>
		/// Applies the same type-to-format rules to the serial grid; its table has only Int32 and
		/// String columns, so only the integer branch can take effect.
		/// </summary>
		private void ChangeGridFormatSN()
		{
			Type dtype = null;
			foreach (DataColumn myc in SNShowDataSet.Tables["CNSN"].Columns)
			{
				dtype = myc.DataType;
				if((dtype == System.Type.GetType("System.Int16"))||
					(dtype == System.Type.GetType("System.Int32"))||
					(dtype == System.Type.GetType("System.Int64")))
				{
					dtGSN.RootTable.Columns[myc.ColumnName].FormatString = "N0";
					dtGSN.RootTable.Columns[myc.ColumnName].TextAlignment = TextAlignment.Far;
				}
				else if(dtype == System.Type.GetType("System.Decimal"))
				{
					dtGSN.RootTable.Columns[myc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGSN.RootTable.Columns[myc.ColumnName].TextAlignment = TextAlignment.Far;
				}
				else if(dtype == System.Type.GetType("System.DateTime"))
				{
					dtGSN.RootTable.Columns[myc.ColumnName].FormatString = "dd / MM / yyyy";
					dtGSN.RootTable.Columns[myc.ColumnName].TextAlignment = TextAlignment.Center;
				} 
			}
		}

		private void SetColumnColorSN() 
		{ 

		}
		/// <summary>
		/// Item, PN and ProductColorID stay in the data but are hidden; only the serial number and
		/// color name are shown.
		/// </summary>
		private void HideGridColumnSN() 
		{ 
			dtGSN.RootTable.Columns["Item"].Visible = false; 
			dtGSN.RootTable.Columns["PN"].Visible = false;		
			dtGSN.RootTable.Columns["ProductColorID"].Visible = false;
		}

		private void ChangeColumnCaptionSN() 
		{ 
			dtGSN.RootTable.Columns["SN"].Caption = "Serial Number"; 
			dtGSN.RootTable.Columns["ProductColorName"].Caption = "Color"; 
		}

		/// <summary>
		/// Uses the short "dd / MM / yyyy" pattern for the Expire column and the decimal format for
		/// Number.
		/// </summary>
		private void ChangeGridFormatExpire()
		{
			Type dtype = null;
			foreach (DataColumn myc in ExpireDataSet.Tables["Expire"].Columns)
			{
				dtype = myc.DataType;
				if((dtype == System.Type.GetType("System.Int16"))||
					(dtype == System.Type.GetType("System.Int32"))||
					(dtype == System.Type.GetType("System.Int64")))
				{
					dtGExpire.RootTable.Columns[myc.ColumnName].FormatString = "N0";
					dtGExpire.RootTable.Columns[myc.ColumnName].TextAlignment = TextAlignment.Far;
				}
				else if(dtype == System.Type.GetType("System.Decimal"))
				{
					dtGExpire.RootTable.Columns[myc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGExpire.RootTable.Columns[myc.ColumnName].TextAlignment = TextAlignment.Far;
				}
				else if(dtype == System.Type.GetType("System.DateTime"))
				{
					dtGExpire.RootTable.Columns[myc.ColumnName].FormatString = "dd / MM / yyyy";
					dtGExpire.RootTable.Columns[myc.ColumnName].TextAlignment = TextAlignment.Center;
				} 
			}
		}

		private void SetColumnColorExpire() 
		{ 

		}
		private void HideGridColumnExpire() 
		{ 
			dtGExpire.RootTable.Columns["Item"].Visible = false; 
			dtGExpire.RootTable.Columns["PN"].Visible = false;		
		}

		private void ChangeColumnCaptionExpire() 
		{ 
			dtGExpire.RootTable.Columns["Expire"].Caption = "Expire"; 
			dtGExpire.RootTable.Columns["LotNumber"].Caption = "Lot Number"; 
			dtGExpire.RootTable.Columns["Number"].Caption = "จำนวน"; 
		}
		/// <summary>
		/// Opens the customer picker in mode 1 and, only if it returns OK, takes its customer
		/// number and name. Focus moves to the bill number box whether or not a customer was
		/// chosen.
		/// </summary>
		private void btCustomer_Click(object sender, System.EventArgs e)
		{
			fCustomer fPMCustomer = new fCustomer();
			fPMCustomer.iMode = 1; 
			fPMCustomer.WindowState = FormWindowState.Normal;
			fPMCustomer.lLoginONumber = lLoginONumber;
			fPMCustomer.myClass = myClass;
			if(fPMCustomer.ShowDialog() == DialogResult.OK)
			{
				lCustomerNumber = Convert.ToInt32(fPMCustomer.sCustomerNumber);
				lbCustomerName.Text = fPMCustomer.sName;
			}
			tbBillNumber.Focus();
		}

		/// <summary>
		/// Enter here continues the focus chain dpDate, cbCNType, tbComment, cbReturnType.
		/// </summary>
		private void cbCNType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Enter)
			{
				tbComment.Focus();
			}
		}

		private void tbComment_Enter(object sender, System.EventArgs e)
		{
			tbComment.SelectAll();
		}

		/// <summary>
		/// Characters rejected by CheckString are suppressed with Handled. The Enter test runs
		/// afterwards, so Enter still moves focus even if it was rejected.
		/// </summary>
		private void tbComment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(myClass.CheckString(e.KeyChar) == false)
			{
				e.Handled = true;
			}
			if(e.KeyChar == (char)Keys.Enter)
			{
				cbReturnType.Focus();
			}
		}

		private void dpDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Enter)
			{
				cbCNType.Focus();
			}
		}

		private void tbSellDocNo_Enter(object sender, System.EventArgs e)
		{
			tbSellDocNo.SelectAll();
		}

		/// <summary>
		/// Only characters accepted by CheckNumber are typed. On Enter, focus goes to the first
		/// enabled control in the order tbSellBillNumber, dpSellDate, cbHaveTax, cbVatType, falling
		/// back to cbCNType; in edit mode the bill number box is disabled, so focus goes to
		/// dpSellDate.
		/// </summary>
		private void tbSellDocNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(myClass.CheckNumber(e.KeyChar) == false)
			{
				e.Handled = true;
			}
			
			if(e.KeyChar == (char)Keys.Enter)
			{
				if(tbSellBillNumber.Enabled == true)
				{
					tbSellBillNumber.Focus();
				}
				else if(dpSellDate.Enabled == true)
				{
					dpSellDate.Focus();
				}
				else if(cbHaveTax.Enabled == true)
				{
					cbHaveTax.Focus();
				}
				else if(cbVatType.Enabled == true)
				{
					cbVatType.Focus();
				}
				else
				{
					cbCNType.Focus();
				}
			}
		}

		private void tbSellDocNo_Leave(object sender, System.EventArgs e)
		{
			tbSellDocNoLeave();
		}

		/// <summary>
		/// Normalizes the sale document number through an Int32 round trip, for example "007"
		/// becomes "7"; empty text, non-digits or a value outside the Int32 range end in the catch
		/// and become "0".
		/// </summary>
		private void tbSellDocNoLeave()
		{
			try
			{
				tbSellDocNo.Text = Convert.ToInt32(tbSellDocNo.Text).ToString();
			}
			catch
			{
				tbSellDocNo.Text = "0";
			}
		}

		private void tbSellBillNumber_Enter(object sender, System.EventArgs e)
		{
			tbSellBillNumber.SelectAll();
		}

		/// <summary>
		/// Same filtering and skip-disabled focus chain as the document number, starting one step
		/// later at dpSellDate.
		/// </summary>
		private void tbSellBillNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(myClass.CheckString(e.KeyChar) == false)
			{
				e.Handled = true;
			}
			if(e.KeyChar == (char)Keys.Enter)
			{
				if(dpSellDate.Enabled == true)
				{
					dpSellDate.Focus();
				}
				else if(cbHaveTax.Enabled == true)
				{
					cbHaveTax.Focus();
				}
				else if(cbVatType.Enabled == true)
				{
					cbVatType.Focus();
				}
				else
				{
					cbCNType.Focus();
				}
			}
		}

		private void dpSellDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Enter)
			{
				if(cbHaveTax.Enabled == true)
				{
					cbHaveTax.Focus();
				}
				else if(cbVatType.Enabled == true)
				{
					cbVatType.Focus();
				}
				else
				{
					cbCNType.Focus();
				}
			}
		}

		private void cbHaveTax_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Enter)
			{
				if(cbVatType.Enabled == true)
				{
					cbVatType.Focus();
				}
				else
				{
					cbCNType.Focus();
				}
			}
		}

		private void cbVatType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Enter)
			{
				cbCNType.Focus();
			}
		}

		/// <summary>
		/// When neither serial numbers nor expiry dates are in use, their grids stay hidden, so the
		/// product grid is widened to the hidden serial grid's right edge and the item-count label
		/// is moved to the right edge of lbNumberItems3.
		/// </summary>
		private void fCNCustomer_Shown(object sender, System.EventArgs e)
		{
            if(myClass.bCanUseSerial == false && myClass.bCanUseProductExpire == false)
            {
                dtGProduct.Width = dtGSN.Right - dtGProduct.Left;
                lbNumberItems.Left = lbNumberItems3.Right - lbNumberItems.Width;
            }
		}

		/// <summary>
		/// Trims the text boxes and normalizes the sale document number, so the values passed to
		/// the item dialog have no stray spaces.
		/// </summary>
		private void MakeTrueValue()
		{
			tbBillNumber.Text = tbBillNumber.Text.Trim();
			tbComment.Text = tbComment.Text.Trim();
			tbSellDocNoLeave();
			tbSellBillNumber.Text = tbSellBillNumber.Text.Trim();
		}

		/// <summary>
		/// Opens the item-detail dialog in mode 1 with a reference back to this form, prefilled
		/// with the customer name, the sale date as its end date, and the sale document and bill
		/// numbers when they are not empty. After the modal dialog closes, the product grid takes
		/// focus only if it has rows.
		/// </summary>
		private void btAdd_Click(object sender, System.EventArgs e)
		{
			fSellItemDetail fPMSellItemDetail = new fSellItemDetail();

			MakeTrueValue();

			fPMSellItemDetail.fPCNCustomer = this;
			fPMSellItemDetail.m_iMode = 1;
			fPMSellItemDetail.WindowState = FormWindowState.Normal;
			fPMSellItemDetail.myClass = myClass;
			fPMSellItemDetail.lLoginONumber = lLoginONumber;
			if(lbCustomerName.Text != "")
			{
				fPMSellItemDetail.tbCustomerName.Text = lbCustomerName.Text;
			}
			fPMSellItemDetail.dpEndDate.Value = dpSellDate.Value;
			if(tbSellDocNo.Text != "")
			{
				fPMSellItemDetail.tbDocNumber.Text = tbSellDocNo.Text;
			}
			if(tbSellBillNumber.Text != "")
			{
				fPMSellItemDetail.tbBillNumber.Text = tbSellBillNumber.Text;
			}
			fPMSellItemDetail.ShowDialog();

			if(dtGProduct.RowCount > 0)
			{
				dtGProduct.Focus();
			}
		}

		/// <summary>
		/// The first entry sets the VAT percent to zero; any other entry uses m_dPercentVat. The
		/// value is formatted without thousands separators because CalculateTotalPrice parses
		/// tbPercentVat directly with Convert.ToDecimal. Totals are then recomputed.
		/// </summary>
		private void cbHaveTax_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			decimal lSetVelue = 0;
			if(cbHaveTax.SelectedIndex == 0)
			{
				tbPercentVat.Text = lSetVelue.ToString(myClass.GetDecimalPlacesFormatString());
			}
			else
			{
				tbPercentVat.Text = m_dPercentVat.ToString(myClass.GetDecimalPlacesFormatString());
			}
			CalculateSumMoney();
		}

		private void cbVatType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			CalculateSumMoney();
		}

		/// <summary>
		/// Walks every grid row and splits SumPrice by VatStatus: rows marked true go to lbPriceV,
		/// rows marked false to lbPriceNV, and all rows to lbMoney. For example, a VAT row of 100
		/// and a non-VAT row of 50 give 100, 50 and 150. It then hands off to CalculateTotalPrice,
		/// which reads these labels back.
		/// </summary>
		public void CalculateSumMoney()
		{
			int i = 0;
			decimal dSumPrice = 0;
			decimal dMonney = 0;
			decimal dVatPrice = 0;
			decimal dTotalPrice = 0;
			bool bTempVatStatus = true;

			for(i = 0; i < dtGProduct.RowCount; i++)
			{
				bTempVatStatus = Convert.ToBoolean(dtGProduct.GetRow(i).Cells["VatStatus"].Value);
				dSumPrice = Convert.ToDecimal(dtGProduct.GetRow(i).Cells["SumPrice"].Value);
				if(bTempVatStatus == true)
				{
					dTotalPrice += dSumPrice;
				}
				else
				{
					dVatPrice += dSumPrice;
				}
				dMonney += dSumPrice;
			}

			lbPriceNV.Text = dVatPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			lbPriceV.Text = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			lbMoney.Text = dMonney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			CalculateTotalPrice();
		}

		/// <summary>
		/// Parses the money labels back to decimals after removing commas, applies VAT by type, and
		/// rewrites the labels. In the shown code CalculateSumMoney is the only caller, and it
		/// refills lbMoney and lbPriceV with gross sums before every run, since this method
		/// overwrites them with net values in the inclusive branch.
		/// </summary>
		private void CalculateTotalPrice()
		{
			decimal dOldPrice = 0;
			decimal dNewPrice = 0;
			decimal dMoney = 0;
			decimal dVat = 0;
			decimal dTotalPrice = 0;
			decimal dCNUsed = 0;
			decimal dCNCanUse = 0;

			decimal dVatPrice = 0;
			decimal dTotalPriceV = 0;

			dCNUsed = Convert.ToDecimal(myClass.CutComma(lbCNMoneyUsed.Text));
			dOldPrice = Convert.ToDecimal(myClass.CutComma(lbOldPrice.Text));
			// Remaining credit is the original sale price minus credit already used, for example
			// 1000 minus 900 leaves 100.
			dCNCanUse = dOldPrice - dCNUsed;
			dVatPrice = Convert.ToDecimal(myClass.CutComma(lbPriceNV.Text));
			dTotalPriceV = Convert.ToDecimal(myClass.CutComma(lbPriceV.Text));
			dMoney = Convert.ToDecimal(myClass.CutComma(lbMoney.Text));

			// An empty box or a lone decimal point is treated as a 0 percent rate.
			if(tbPercentVat.Text != "" && tbPercentVat.Text != ".")
			{
				dVat = Convert.ToDecimal(tbPercentVat.Text);
			}
			// Index 0 adds VAT on top: with 100 vatable, 50 non-vatable and 7 percent, VAT is 7,
			// rounded through the decimal-places format, and the total is 150 + 7 = 157.
			if(cbVatType.SelectedIndex == 0)
			{
                dVat = dTotalPriceV * dVat / 100;
				dVat = Convert.ToDecimal(dVat.ToString(myClass.GetDecimalPlacesFormatString()));
				dTotalPrice = dMoney + dVat;
			}
			else
			{
				dTotalPrice = dMoney;
				dTotalPriceV = (dTotalPriceV / ((dVat / 100) + 1));
				dTotalPriceV = Convert.ToDecimal(dTotalPriceV.ToString(myClass.GetDecimalPlacesFormatString()));
				dMoney = dVatPrice + dTotalPriceV;
				dVat = dTotalPrice - dMoney;
			}


			// The new sale price is reduced by the net amount of the note, excluding VAT.
			dNewPrice = dOldPrice - dMoney;

			lbCNMoneyCanUse.Text = dCNCanUse.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			lbNewPrice.Text = dNewPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			lbPriceV.Text = dTotalPriceV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			lbMoney.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			lbVat.Text = dVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			lbTotalPrice.Text = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

			// lbMoney turns black when the net amount is more than the remaining credit; for
			// example, 150 against 100 remaining is flagged, while an amount equal to the
			// remaining credit is not.
			if(dCNCanUse >= dMoney)
			{
				lbMoney.BackColor = Color.Transparent;
			}
			else
			{
				lbMoney.BackColor = Color.Black;
			}
		}
	}
}

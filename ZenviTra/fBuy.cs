/*
 * Declares the state of a Windows Forms window for entering or opening a buy bill. It holds the
 * designer controls, several Janus GridEX grids, DataSets for bill lines, serial numbers, expiry
 * data, currency and buy-price updates, SQL connection objects, and option flags. Most of these
 * fields are public, so code outside the form can read or set them. The constructor builds the
 * controls through InitializeComponent. Dispose releases the components container before handing
 * off to the base form.
 */
namespace ZenviTra
{
	using System;
	using Microsoft.Office.Interop.Excel;
	using System.ComponentModel;
	using System.Data;
	using System.Data.SqlClient;
	using System.Windows.Forms;
	
	public partial class fBuy : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btSupplier;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label lbMoney;
		private System.Windows.Forms.Label lbSumMoney;
		private System.Windows.Forms.Label lbTotalPrice;
		private System.Windows.Forms.Label lbVat;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btAdd;
		private System.Windows.Forms.Button btEdit;
		private System.Windows.Forms.Button btDeleteSet;
		private System.Windows.Forms.Button btAddSet;
		private System.Windows.Forms.Button btEditSet;
		private System.Windows.Forms.Button btDeleteSerial;
		private System.Windows.Forms.Button btAddSerial;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btAddProductSet;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label lbDCPercent;
		private System.Windows.Forms.Button btAddNewProductSet;
		private System.Windows.Forms.Button btAddSerialGroup;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label lbSerialNumber;
		private System.Windows.Forms.Label lbProductSet;
		private System.Windows.Forms.Button btViewLastBuyPrice;
		private System.Windows.Forms.Button btProductSizeDown;
		private System.Windows.Forms.Button btProductSizeUp;
		private System.Windows.Forms.Button btEditSellPrice;
		private System.Windows.Forms.Button btAddProductCode;
		private System.Windows.Forms.Button btAddSetProductCode;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lbAutoInput;
		private System.Windows.Forms.Button btNumber;
		private System.Windows.Forms.Label lbNumberSet;
		private System.Windows.Forms.Label lbAutoInputSet;
		private System.Windows.Forms.Button btAddService;
		private System.Windows.Forms.Label lbFrameSummary;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button btAddFromExcelFile;
		private System.Windows.Forms.ComboBox cbCurrency;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.TextBox tbCopy;
		private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem ctCopy;
		private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
		private System.Windows.Forms.ToolStripMenuItem ctSetProductColor;
		private System.Windows.Forms.DateTimePicker dpDateTimeTax;
		private System.Windows.Forms.Label lbDateTimeTax;
		private System.Windows.Forms.Button btAddFromMobile;
		private System.Windows.Forms.Label lbHiddenDiscount;
		/// <summary>
		/// Container for designer components such as the tool tip and context menu; Dispose
		/// releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		public MyClass myClass;
		/// <summary>
		/// Starts at zero for every new form instance.
		/// </summary>
		public int cSerial = 0;
		public decimal m_dMaxSerial = 0;
		
		/// <summary>
		/// If this form call from Create New Bill = 0
		/// While call from Open Exist Bill = 1
		/// </summary>
		public long lMode = 0;
		public long m_lOldBuyNumber = 0;
		/// <summary>
		/// This value is set when open the buy bill
		/// </summary>
		public long m_lOldSupplierNumber = 0;
		public decimal m_dOldAdvanceCNPayMoney = 0;
		public bool bIsSave = false;
		/// <summary>
		/// This value is set when open the buy bill
		/// </summary>
		public long lLoginONumber = 0;
		/// <summary>
		/// This value is set when open the buy bill
		/// </summary>
		public System.DateTime m_dtCreateTime = System.DateTime.Now;
		public long m_lCreateONumber = 0;
		public long lEditCount = 0;
		public long m_lBuyFromPOType = 0;
		/// <summary>
		/// Private and starting at zero, so only code inside this partial class can give it a
		/// value.
		/// </summary>
		private decimal m_dPercentVat = 0;
		/// <summary>
		/// These two private flags start true and false respectively.
		/// </summary>
		private bool m_bDodtGProductSetSelectionChanged = true;
		private bool m_bDocbCurrencySelectedIndexChanged = false;
		
		/// <summary>
		/// This value is set when open the buy bill
		/// </summary>
		public long lSupplierNumber = 0;
		/// <summary>
		/// Created empty at construction, so they are never null, even before any data is loaded.
		/// </summary>
		public DataSet ProductDataSet = new DataSet();
		public DataSet ProductSetDataSet = new DataSet();
		/// <summary>
		/// These grids are declared but not created here; each stays null until something assigns
		/// it.
		/// </summary>
		public Janus.Windows.GridEX.GridEX dtGProduct;
		public Janus.Windows.GridEX.GridEX dtGProductSet;
		public Janus.Windows.GridEX.GridEX dtGSN;
		public Janus.Windows.GridEX.GridEX dtGExpire;
		public bool m_bUseLastBuyPrice = false;
		/// <summary>
		/// The default size of 9.75 lies between the minimum of 7 and the maximum of 15 declared
		/// below.
		/// </summary>
		public float m_fBuyProductFontSize = 9.75f;
		public float m_fBuyProductFontSizeMax = 15f;
		public float m_fBuyProductFontSizeMin = 7f;
		/// <summary>
		/// Public text boxes and pickers, so callers can set bill values directly before the form
		/// is shown.
		/// </summary>
		public System.Windows.Forms.TextBox tbNumber;
		public System.Windows.Forms.TextBox tbAutoInput;
		public System.Windows.Forms.TextBox tbNumberSet;
		public System.Windows.Forms.TextBox tbAutoInputSet;
		public System.Windows.Forms.TextBox tbCredit;
		public System.Windows.Forms.TextBox tbBillNumber;
		public System.Windows.Forms.TextBox tbDCCash;
		public System.Windows.Forms.DateTimePicker dpDate;
		public System.Windows.Forms.ComboBox cbVatType;
		public System.Windows.Forms.TextBox tbDCPercent;
		public System.Windows.Forms.ComboBox cbHaveTax;
		public System.Windows.Forms.TextBox tbPercentVat;
		public System.Windows.Forms.ProgressBar pbPercent;
		public System.Windows.Forms.TextBox tbComment;
		
		public System.Windows.Forms.Label lbBuyNumber;
		public System.Windows.Forms.Label lbNumberItems;
		public System.Windows.Forms.Label lbNumberItems2;
		public System.Windows.Forms.Label lbNumberItems3;
		public System.Windows.Forms.Label lbProductName;
		public System.Windows.Forms.Label lbSetName;
		public System.Windows.Forms.Label lbSupplierName;
		public System.Windows.Forms.Label lbMaxSerial;
		public System.Windows.Forms.Label lbPOID;
		public System.Windows.Forms.Label lbHeadDetail;
		public System.Windows.Forms.Label lbDocNumber;
		public System.Windows.Forms.Label lbLastInputItem;
		public System.Windows.Forms.Label lbTotalUnit;
		
		/// <summary>
		/// Like the other DataSets built with new, these start empty rather than null.
		/// </summary>
		public System.Data.DataSet BuyDDataSet = new System.Data.DataSet();
		public System.Data.DataSet BuySNDataSet = new System.Data.DataSet();
		
		/// <summary>
		/// for show serial number by join with have column product
		/// </summary>
		public System.Data.DataSet SNShowDataSet = null;
		/// <summary>
		/// Created empty alongside BuyDDataSet and BuySNDataSet.
		/// </summary>
		public System.Data.DataSet BuyTempDataSet = new System.Data.DataSet();
		/// <summary>
		/// For record expire date information
		/// </summary>
		public System.Data.DataSet ExpireDataSet = new System.Data.DataSet();
		/// <summary>
		/// for show expire information by join with have column product
		/// </summary>
		public System.Data.DataSet ExpireShowDataSet = null;
		public System.Data.DataSet CurrencyDataSet = new System.Data.DataSet();
		/// <summary>
		/// These permission flags are private and default to false, so each stays off unless code
		/// in this class sets it.
		/// </summary>
		private bool m_bCanViewProductLastBuyPrice = false;
		private bool m_bCanEditProduct = false;
		private bool m_bCanChangeBuyDate = false;
		
		/// <summary>
		/// * 0=None 1=Ask 2=Auto
		/// </summary>
		private int iBuyPrintAsk = 2;
		/// <summary>
		/// These public options default to 0, and callers may set them before the form is used.
		/// </summary>
		public int iBuySumSameBarcode = 0;
		public int iBuyEnableDiscountCash = 0;
		public int iBuyHiddenCostType = 0;
		
		/// <summary>
		/// * if iCalculateAccurateSumPriceLine is 1 then prUpdateSumPriceLine function will be call when add, edit, and delete row from product set grid .
		/// so it will make the sum price line accurate.
		/// </summary>
		public int iCalculateAccurateSumPriceLine = 0;
		/// <summary>
		/// All three start null. In ADO.NET, a SqlCommand run while a SqlTransaction is open on its
		/// connection must have its Transaction property set to that transaction, or execution
		/// throws.
		/// </summary>
		public SqlConnection m_myConnection = null;
		public SqlCommand m_myCommand = null;
		public SqlTransaction m_myTransaction = null;
		
		/// <summary>
		/// Starts empty like the other DataSets built with new.
		/// </summary>
		public System.Data.DataSet UpdateBuyPriceDataSet = new System.Data.DataSet();
		public System.Windows.Forms.TextBox tbHiddenCost;
		public System.Windows.Forms.ComboBox cbHiddenCost;
		public System.Windows.Forms.TextBox tbExchangeRate;
		public System.Windows.Forms.TextBox tbHiddenDiscount;
		
		/// <summary>
		/// The form's controls exist only after this call, so no control field should be touched
		/// before the constructor finishes.
		/// </summary>
		public fBuy()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// disposing is true when called through Dispose() and false from the finalizer, and
		/// managed components should be released only in the first case.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// components can be null when no component was registered with the container,
				// hence the check.
				if (components != null)
				{
					components.Dispose();
				}
			}
			// Runs in both cases so the base form releases its own window handle and controls.
			base.Dispose(disposing);
		}
	}
}

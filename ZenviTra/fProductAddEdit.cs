/*
 * Declares the state and controls of a Windows Forms window. It holds public mode, ID and flag
 * fields, a parent reference and a set of DataSets that other code can read, set or replace
 * because they are public. It also holds private layout numbers and flags, and the control fields,
 * each of which is null until assigned. The constructor runs InitializeComponent first, so the
 * controls exist before any other code touches them. Dispose releases the designer's components
 * container only on an explicit dispose, and always passes the call on to the base Form.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Management;

namespace ZenviTra
{
	public partial class fProductAddEdit : System.Windows.Forms.Form
	{
		#region User Code

		/// <summary>
		/// iMode has no initializer, so it is 0 until some code assigns it.
		/// </summary>
		public int iMode;
		/// <summary>
		/// These long IDs all start at 0, which is their value until something sets them; being
		/// public fields, they can be assigned before or after the form is constructed.
		/// </summary>
		public long lLoginONumber = 0;
		public long lGroupID = 0;
		public long lBrandID = 0;
		public long lVolumeID = 0;
		public long lColorID = 0;
		public long lSizeID = 0;
		public long lPrinterID = 0;

		
		/// <summary>
		/// The form holds this reference but never creates one here, so it is null until another
		/// caller assigns it.
		/// </summary>
		public fProduct fParent;
		/// <summary>
		/// This is false unless set otherwise, so clone behaviour is off by default.
		/// </summary>
		public bool m_bCloneMode = false;
		/// <summary>
		/// This is null until assigned, so any use must come after the assignment.
		/// </summary>
		public MyClass myClass;

		/// <summary>
		/// Each DataSet is created empty by a field initializer, which runs before the constructor
		/// body. These references are therefore non-null from construction on, unless code replaces
		/// them through the public fields.
		/// </summary>
		public DataSet ProductGroupDataSet = new DataSet();
		public DataSet BrandDataSet = new DataSet();
		public DataSet JoinBarcodeDataSet = new DataSet();
		public DataSet ProductColorDataSet = new DataSet();
		public DataSet ProductSizeDataSet = new DataSet();
		public DataSet ProductVolumeDataSet = new DataSet();
		public DataSet HotProductExceptBranchDataSet = new DataSet();
		public DataSet ProductPicLargeDataSet = new DataSet();
		public DataSet FormLangDataSet = new DataSet();
		public DataSet FormLangDefaultDataSet = new DataSet();
		public DataSet FormLangExceptControlDataSet = new DataSet();
		/// <summary>
		/// This holds a fixed data file name as a public string, so other code can point the form
		/// at a different file.
		/// </summary>
		public string m_strFormLangFileName = "fProductAddEdit.dat";
		public string m_strFormLangObjectText = "";
		public string m_strFormLangObjectText2 = "";
		public string m_strFormLangObjectText3 = "";
		public string m_strFormLangObjectText4 = "";
		public string m_strFormLangObjectText5 = "";
		public string m_strFormLangObjectText6 = "";
		/// <summary>
		/// The font starts as null, so code reading it must handle the case where no font was ever
		/// set.
		/// </summary>
		public Font m_fFormLangFont = null;

		/// <summary>
		/// The width and height both start at 120, giving a square size. Being private, they can
		/// only change from inside this class.
		/// </summary>
		private int m_iPicLargeImageSizeWidth = 120;
		private int m_iPicLargeImageSizeHeight = 120;

		/// <summary>
		/// These public and private flags all start false, so each one is off until code explicitly
		/// turns it on.
		/// </summary>
		public bool m_bCanViewProductLastBuyPrice = false;		

		public bool m_bCanViewProfit = false;
		private bool m_bCanViewStandardCost = false;
		public int iProductCommentMultiLine = 0;
		/// <summary>
		/// iProductProfitPercentType starts at 3 rather than 0 and is private, so only this class
		/// can change it.
		/// </summary>
		private int iProductProfitPercentType = 3;
		public bool m_bCanCancelProduct = false;

		/// <summary>
		/// This starts as an empty string rather than null, so string operations on it do not throw
		/// before a value is stored.
		/// </summary>
		private string sOldBarcode = "";

		/// <summary>
		/// These three private flags start false and can only be changed from within the class.
		/// </summary>
		private bool m_bDoCalCulatePercentProfit = false;

		private bool m_bDoCheckNegativePrice = false;

		private bool m_bChangeHotProductExceptBranch = false;

		#endregion



		

		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tpInformation;
		private System.Windows.Forms.TabPage tpWebsite;
		public System.Windows.Forms.CheckBox cbAllowDecimal;
		private System.Windows.Forms.Label lbHelpProductPrice;
		private System.Windows.Forms.Label lbHelpStandardCost;
		public System.Windows.Forms.CheckBox cbVatStatus;
		public System.Windows.Forms.CheckBox cbHotProduct;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.CheckBox cbAutoGenCode;
		private System.Windows.Forms.Label lbMonth;
		private System.Windows.Forms.Label lbYear;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btPicName;
		public System.Windows.Forms.Label lbPicName;
		private System.Windows.Forms.Label lbWarrenty;
		private System.Windows.Forms.Label lbDay;
		public System.Windows.Forms.TextBox tbYear;
		public System.Windows.Forms.TextBox tbMonth;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.PictureBox pbPicture;
		private System.Windows.Forms.Label lbBarcode;
		public System.Windows.Forms.TextBox tbBarcode;
		public System.Windows.Forms.Label lbPN;
		public System.Windows.Forms.ComboBox cbSUnit;
		public System.Windows.Forms.TextBox tbComment;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.CheckBox cbStatus;
		private System.Windows.Forms.Label lbStatus;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.ComboBox cbProductGroup;
		public System.Windows.Forms.TextBox tbDay;
		private System.Windows.Forms.Label label8;
		public System.Windows.Forms.TextBox tbProductCode;
		private System.Windows.Forms.Label label12;
		public System.Windows.Forms.TextBox tbMDiscountP1;
		public System.Windows.Forms.TextBox tbMDiscountP2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label28;
		public System.Windows.Forms.TextBox tbMDiscountP3;
		private System.Windows.Forms.Label label29;
		public System.Windows.Forms.CheckBox cbCommentMultiLine;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label31;
		public System.Windows.Forms.ComboBox cbBrand;
		public System.Windows.Forms.TextBox tbPrice5;
		private System.Windows.Forms.Label label18;
		public System.Windows.Forms.TextBox tbPrice4;
		private System.Windows.Forms.Label lbPoint;
		private System.Windows.Forms.Label label27;
		public System.Windows.Forms.TextBox tbPoint;
		private System.Windows.Forms.Label label25;
		public System.Windows.Forms.TextBox tbNumPrice2;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label20;
		public System.Windows.Forms.TextBox tbNumPrice3;
		public System.Windows.Forms.TextBox tbLength;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.TextBox tbWidth;
		public System.Windows.Forms.TextBox tbNumPrice4;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.TextBox tbHeight;
		public System.Windows.Forms.TextBox tbPrice3;
		private System.Windows.Forms.Label label21;
		public System.Windows.Forms.TextBox tbNumPrice5;
		public System.Windows.Forms.TextBox tbPrice2;
		public System.Windows.Forms.TextBox tbPrice1;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.TextBox tbMainSupplier;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Button btMainSupplierChoose;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label24;
		public System.Windows.Forms.TextBox tbMinPrice;
		public System.Windows.Forms.TextBox tbGrossWeight;
		private System.Windows.Forms.Label lbBuyPriceBeforeVatPre;
		private System.Windows.Forms.Label lbBuyPriceBeforeVat;
		private System.Windows.Forms.PictureBox pbHelpHotProduct;
		private System.Windows.Forms.Label lbBuyPriceAfterVatPre;
		private System.Windows.Forms.Label lbHelpHotProduct;
		private System.Windows.Forms.Label label33;
		public System.Windows.Forms.TextBox tbLocation;
		private System.Windows.Forms.Label lbBuyPriceAfterVat;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label lbStandardCost;
		public System.Windows.Forms.TextBox tbStandardCost;
		private System.Windows.Forms.PictureBox pbHelpStandardCost;
		public System.Windows.Forms.TextBox tbWeight;
		private System.Windows.Forms.Label lbProfit4;
		private System.Windows.Forms.Label lbProfit3;
		private System.Windows.Forms.Label lbProfit5;
		private System.Windows.Forms.Label lbProfit2;
		private System.Windows.Forms.Label lbProfit1;
		private System.Windows.Forms.Label lbMinProfit;

		/// <summary>
		/// These fields have no initializers, so the int fields are 0 and the double fields 0.0
		/// until assigned. The ratio fields are double despite their i prefix, so they can hold
		/// fractional values.
		/// </summary>
		private int iFX;
		private int iFW;
		private int iFH;
		private double iFRatio;
		private int iPicSmallFX;
		private int iPicSmallFW;
		private int iPicSmallFH;
		private double iPicSmallFRatio;
		public CheckBox cbCanCollectPoint;
		private Label lbProductColor;
		public ComboBox cbProductColor;
		private Label lbProductSize;
		public ComboBox cbProductSize;
		private Label lbPrinterID;
		public ComboBox cbPrinterID;
		public CheckBox cbAlert;
		private Label lbNumAlertAfter;
		public TextBox tbNumAlert;
		private Label lbNumMustHaveAfter;
		public TextBox tbNumMustHave;
		private Label label37;
		private PictureBox pbHelpProductPrice;
		private Label label38;
		public ComboBox cbProductVolume;
		private Button btHotProductExceptBranch;
		public CheckBox cbShowOnWeb;
		private Button btPicSmall;
		public Label lbPicSmall;
		private PictureBox pbPicSmall;
		public TextBox tbWebDetail;
		private Label label39;
		private Label label40;
		private ListView lvPicLarge;
		private Button btAddPicLarge;
		private Button btDeletePicLarge;
		public Label lbNumberItems;
		private Button btEditPicLarge;
		private Label label41;
		private Label label42;
		private Label label43;
		/// <summary>
		/// This stays null unless a container is assigned, which is why Dispose checks it before
		/// use.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The constructor body contains only the InitializeComponent call, so everything else
		/// starts at its field initializer or default value.
		/// </summary>
		public fProductAddEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true on an explicit Dispose call. When it is false, as on a finalizer
			// path, managed objects must not be touched, so the container is skipped.
			if( disposing )
			{
				// Without this null check, disposing a form whose container was never created
				// would throw a NullReferenceException.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base call runs in both branches, so the Form still releases its own window
			// handle and child controls even when the container was null.
			base.Dispose( disposing );
		}
	}
}

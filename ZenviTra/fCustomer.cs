/*
 * Holds the state of a Windows Forms customer form. Public fields carry one customer's values and
 * trading settings for other code to read or set. Private flags hold permissions, and DataSets
 * hold customers, shipping addresses and contacts. Fields also hold form-language text and a font.
 * The constructor builds the controls through InitializeComponent, and Dispose releases the
 * designer's component container before passing control to the base Form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Microsoft.Win32;
using Excel = Microsoft.Office.Interop.Excel;

namespace ZenviTra
{
    public partial class fCustomer : System.Windows.Forms.Form
    {
        public int iMode;
        public MyClass myClass;
        /// <summary>
        /// Strings start empty and numbers start at zero, so a reader gets a value rather than null
        /// even when nothing has been assigned.
        /// </summary>
        public string sCustomerNumber = "";
        public string sName = "";
        public string sTel = "";
        public string sMobile = "";
        public string sCredit = "";
        public string sDiscountP = "";
        public int iPriceType = 0;
        public long m_lMemberLevel = 0;
        public long m_lDeliveryID = 0;
        public bool m_bLimitCreditMoney = false;
        public decimal m_dCreditMoney = 0;
        /// <summary>
        /// Takes the moment each form object is constructed, so two instances built at different
        /// times start with different values.
        /// </summary>
        public DateTime m_dtMemberExpire = DateTime.Now;
        public bool m_bCanUsePromotion = false;
        public bool m_bCanCollectPoint = false;
        public decimal m_dPoint = 0;
        public string m_strTermOfPayment = "";
        public string m_strIncoterms = "";
        public string m_strModeOfShipment = "";
        public string m_strPortOfLoading = "";
        public string m_strPortOfDischarge = "";
        public long lLoginONumber = 0;

        public string strStatus = "ไม่ใช้แล้ว";

        private int iFX, iFW, iFH;
        private double iFRatio;
        public fPrintShippingLabel fPPrintShippingLabel = null;
        /// <summary>
        /// Each flag starts false, so whatever these flags gate stays denied until some code sets
        /// the flag to true.
        /// </summary>
        private bool m_bOnSelectAllRows = false;
        private bool m_bCanAddCustomer = false;
        private bool m_bCanEditCustomer = false;
        private bool m_bCanCancelCustomer = false;
        private bool m_bCanCopyGridDataToClipboard = false;

        private string m_strGridLayoutCustomerFileName = "CustomerCustomer.gxl";

        /// <summary>
        /// A light grey made of equal red, green and blue parts of 230.
        /// </summary>
        public Color ColorZeroFore = Color.FromArgb(230, 230, 230);

        /// <summary>
        /// Each DataSet is created empty when the field is initialised, so it is non-null once the
        /// form is built, though public code can still replace it.
        /// </summary>
        public DataSet CustomerDataSet = new DataSet();
        public DataSet ShippingAddressDataSet = new DataSet();
        public DataSet CustomerContactDataSet = new DataSet();

        public DataSet FormLangDataSet = new DataSet();
        public DataSet FormLangDefaultDataSet = new DataSet();
        public DataSet FormLangExceptControlDataSet = new DataSet();

        public string m_strFormLangFileName = "fCustomer.dat";
        public string m_strFormLangObjectText = "";
        public string m_strFormLangObjectText2 = "";
        public string m_strFormLangObjectText3 = "";
        public string m_strFormLangObjectText4 = "";
        public string m_strFormLangObjectText5 = "";
        public string m_strFormLangObjectText6 = "";
        /// <summary>
        /// Stays null until a font is assigned, so any code that reads it must allow for null.
        /// </summary>
        public Font m_fFormLangFont = null;

        private Label label4;
        private Label label2;
        private Button btCancel;
        private Button btOK;
        private Button btDelete;
        private Button btAdd;
        private Button btPrint;
        public Label lbNumberItems;
        private Button btSearch;
        private TextBox tbName;
        private Button btEdit;
        private PictureBox pbPicture;
        private Label label5;
        private ComboBox cbStatus;
        public Janus.Windows.GridEX.GridEX dtGCustomer;
        private Label label7;
        private ComboBox cbLimitSearch;
        private TextBox tbCopy;
        private ContextMenuStrip ctMenuStrip;
        private ToolStripMenuItem ctCopy;
        private ToolStripMenuItem ctSelectAllRows;
        private Label label1;
        private TextBox tbTel;
        private Label label3;
        private TextBox tbMobile;
        private Label label6;
        private TextBox tbAddress;
        public Janus.Windows.GridEX.GridEX dtGShippingAddress;
        private Button btAddShippingAddress;
        private Button btDeleteShippingAddress;
        private Button btDefault;
        private Button btEditShippingAddress;
        public Label lbNumberItems2;
        private Label label8;
        private Label label9;
        private TextBox tbCustomerCode;
        private IContainer components;
        private ToolStripMenuItem cbResetLayoutToDefault;
        private Button btManagePoint;
        private Label label10;
        private TextBox tbContactName;
        private Label label11;
        private TextBox tbBarcode;
        private Button btManageAdvanceCN;
        private Button btAddFromExcelFile;
        private TabControl tabControl1;
        private TabPage tpShippingAddress;
        private TabPage tpContactName;
        private Label label12;
        private Button btEditContact;
        private Button btDeleteContact;
        public Label lbNumberItems3;
        private Button btAddContact;
        public Janus.Windows.GridEX.GridEX dtGCustomerContact;
        private ToolStripMenuItem ctCopyCell;

        public fCustomer()
        {
            // Creates and lays out the controls, which sets the control fields, including the
            // components container. Until this call runs those fields are null, so any code that
            // touches the grids or buttons must come after it.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from the finalizer, and managed objects must
            // not be touched then. The null check covers a form whose components container was
            // never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in both cases, so the base Form always releases its own handle and resources.
            base.Dispose(disposing);
        }
    }
}

/*
 * Runs a modal dialog that settles an outstanding balance owed to a supplier by combining cash,
 * cheque, bank transfer, credit note and advance amounts. The running balance lives as
 * comma-formatted text in lbRemainPay. Each payment handler parses that text with
 * myClass.CutComma, opens a child dialog seeded with the balance, and on OK writes back the
 * dialog's remaining balance and a per-method total. Cheque, transfer and credit-note entries sit
 * in three single-table DataSets that the constructor builds and Load binds to the GridEX grids,
 * and their totals are rebuilt by summing each grid's MoneyPay column. Callers must set myClass
 * and the id fields before showing the form, and OKClick decides whether it may close with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviTra
{
    public class fPayMoney : Form
    {
        public Label lbNumberItemsTransfer;
        /// <summary>
        /// Holds the cash amount as one value. Each cash dialog replaces it, and btCashClick adds
        /// it back to the balance before reopening the dialog.
        /// </summary>
        public Label lbCash;
        public Label lbNumberItemsCheque;
        public Label lbSupplierName;
        public Janus.Windows.GridEX.GridEX dtGCheque;
        public Label lbTransfer;
        public Label lbCheque;
        public Janus.Windows.GridEX.GridEX dtGTransfer;
        /// <summary>
        /// Holds the current outstanding balance as formatted text. It is the shared state that
        /// every payment handler reads through myClass.CutComma and overwrites with the child
        /// dialog's result. OKClick lets the form close only when this is zero, or when it is
        /// positive and the user confirms.
        /// </summary>
        public Label lbRemainPay;
        /// <summary>
        /// OKClick compares this label's text with lbRemainPay character for character, and equal
        /// strings are treated as no payment yet. Both labels therefore have to be produced with
        /// the same formatting.
        /// </summary>
        public Label lbTotalRemainPay;
        public Label lbPaidMoney;
        public Label lbTotalMoney;
        public Label lbNumberOfBill;
        public Label lbCreditNote;
        public Label lbNumberItemsCreditNote;
        public Label lbHeadDetail;
        /// <summary>
        /// Provides number parsing and formatting (CutComma and the decimal format strings), the
        /// bank account type names and the bCanUseOtherPay switch. Load and almost every handler
        /// dereference it, so it must be assigned before the form is shown.
        /// </summary>
        public MyClass myClass;
        public Janus.Windows.GridEX.GridEX dtGCreditNote;

        /// <summary>
        /// Passed unchanged to every child dialog opened from this form.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// When true, Load hides the total and paid rows and the cash dialog reuses dtCashPayDate
        /// instead of the current time. OKClick also skips its nothing-paid check and tests for a
        /// negative balance before testing for zero.
        /// </summary>
        public bool iFromBuy = false;
        /// <summary>
        /// Forwarded, together with iFromBuy, to the cheque and credit-note dialogs. The transfer,
        /// cash and advance dialogs opened here do not receive it.
        /// </summary>
        public long lBuyNumber = 0;
        /// <summary>
        /// Set to true immediately before DialogResult is set to OK in OKClick, so it is already
        /// true when ShowDialog returns to the caller. Escape and Cancel leave it false.
        /// </summary>
        public bool CanClose = false;
        public long lSupplierNumber = 0;
        public long lBranchNumber = 0;

        /// <summary>
        /// Handed to the advance dialog each time it opens. Nothing in this form changes it.
        /// </summary>
        public decimal m_dOldAdvanceCNPayMoney = 0;
        /// <summary>
        /// Shows the amount taken from the last advance dialog. btAdvanceCN_Click adds it back to
        /// the balance before reopening, so a new advance amount replaces the old one rather than
        /// adding to it.
        /// </summary>
        public Label lbAdvanceCN;

        /// <summary>
        /// Each of the three DataSets holds exactly one table, created by InitDataSet in the
        /// constructor. Load binds the grids to them by table name, and the delete handlers remove
        /// rows directly from these tables. They are public, and the child dialogs receive this
        /// form as fParent.
        /// </summary>
        public DataSet ChequeDataSet = new DataSet();
        public DataSet TransferDataSet = new DataSet();
        public DataSet CreditNoteDataSet = new DataSet();
        /// <summary>
        /// Starts at the form's creation time. In the iFromBuy case it seeds the cash dialog's date
        /// and is updated from that dialog after each OK, so the chosen date carries over to later
        /// reopenings.
        /// </summary>
        public DateTime dtCashPayDate = DateTime.Now;
        /// <summary>
        /// Light grey foreground that the row formatting handlers apply to zero BankCharge and
        /// ReturnMoney cells, so zero amounts fade into the background.
        /// </summary>
        public Color ColorZeroFore = Color.FromArgb(230, 230, 230);

        public fPayMoney()
        {
            InitializeComponent();
            // InitDataSet runs in the constructor, so the Cheque, Transfer and CreditNote tables
            // exist before a caller fills them and before Load binds the grids to them by name.
            InitDataSet();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private System.Windows.Forms.Label lbTransferDetail;
        private System.Windows.Forms.Label lbChequeDetail;
        private System.Windows.Forms.Button btCash;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbCashB;
        /// <summary>
        /// Starts disabled and hidden in the designer. Load enables and shows it only when
        /// myClass.bCanUseOtherPay is true.
        /// </summary>
        private System.Windows.Forms.Button btCheque;
        /// <summary>
        /// Follows the same rule as btCheque: it is shown and enabled only through bCanUseOtherPay
        /// in Load.
        /// </summary>
        private System.Windows.Forms.Button btTransfer;
        private System.Windows.Forms.Label lbChequeB;
        private System.Windows.Forms.Label lbTransferB;
        private System.Windows.Forms.Label lbCreditNoteB;
        /// <summary>
        /// The designer gives this button DialogResult.Cancel, so clicking it closes the dialog
        /// with Cancel without running OKClick and leaves CanClose false.
        /// </summary>
        private System.Windows.Forms.Button btCancel;
        /// <summary>
        /// Its click runs OKClick, which sets DialogResult only when the balance rules pass. Every
        /// payment handler also moves focus here after a successful dialog, so Enter then triggers
        /// it.
        /// </summary>
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lbTotalRemainPayT;
        private System.Windows.Forms.Label lbTotalRemainPayB;
        private System.Windows.Forms.Label lbPaidMoneyB;
        private System.Windows.Forms.Label lbPaidMoneyT;
        private System.Windows.Forms.Label lbTotalMoneyB;
        private System.Windows.Forms.Label lbTotalMoneyT;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btCreditNote;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpCheque;
        private System.Windows.Forms.TabPage tpTransfer;
        private System.Windows.Forms.TabPage tpCreditNote;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btDeleteTransfer;
        private System.Windows.Forms.Button btEditTransfer;
        private System.Windows.Forms.Button btDeleteCheque;
        private System.Windows.Forms.Button btEditCheque;
        private System.Windows.Forms.Button btDeleteCreditNote;
        private System.Windows.Forms.Button btEditCreditNote;
        private System.Windows.Forms.Button btAdvanceCN;
        private System.Windows.Forms.Label lbAdvanceCNB;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbTransferDetail = new System.Windows.Forms.Label();
            this.lbChequeDetail = new System.Windows.Forms.Label();
            this.lbNumberItemsTransfer = new System.Windows.Forms.Label();
            this.lbCash = new System.Windows.Forms.Label();
            this.btCash = new System.Windows.Forms.Button();
            this.lbNumberItemsCheque = new System.Windows.Forms.Label();
            this.lbSupplierName = new System.Windows.Forms.Label();
            this.dtGCheque = new Janus.Windows.GridEX.GridEX();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbCreditNote = new System.Windows.Forms.Label();
            this.btCreditNote = new System.Windows.Forms.Button();
            this.lbTransfer = new System.Windows.Forms.Label();
            this.lbCashB = new System.Windows.Forms.Label();
            this.btCheque = new System.Windows.Forms.Button();
            this.btTransfer = new System.Windows.Forms.Button();
            this.lbCheque = new System.Windows.Forms.Label();
            this.lbChequeB = new System.Windows.Forms.Label();
            this.lbTransferB = new System.Windows.Forms.Label();
            this.lbCreditNoteB = new System.Windows.Forms.Label();
            this.dtGTransfer = new Janus.Windows.GridEX.GridEX();
            this.lbRemainPay = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lbTotalRemainPay = new System.Windows.Forms.Label();
            this.lbTotalRemainPayT = new System.Windows.Forms.Label();
            this.lbTotalRemainPayB = new System.Windows.Forms.Label();
            this.lbPaidMoney = new System.Windows.Forms.Label();
            this.lbPaidMoneyB = new System.Windows.Forms.Label();
            this.lbPaidMoneyT = new System.Windows.Forms.Label();
            this.lbTotalMoney = new System.Windows.Forms.Label();
            this.lbTotalMoneyB = new System.Windows.Forms.Label();
            this.lbTotalMoneyT = new System.Windows.Forms.Label();
            this.lbNumberOfBill = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpCheque = new System.Windows.Forms.TabPage();
            this.tpTransfer = new System.Windows.Forms.TabPage();
            this.tpCreditNote = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.dtGCreditNote = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItemsCreditNote = new System.Windows.Forms.Label();
            this.btDeleteTransfer = new System.Windows.Forms.Button();
            this.btEditTransfer = new System.Windows.Forms.Button();
            this.btDeleteCheque = new System.Windows.Forms.Button();
            this.btEditCheque = new System.Windows.Forms.Button();
            this.btDeleteCreditNote = new System.Windows.Forms.Button();
            this.btEditCreditNote = new System.Windows.Forms.Button();
            this.lbHeadDetail = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.lbAdvanceCN = new System.Windows.Forms.Label();
            this.btAdvanceCN = new System.Windows.Forms.Button();
            this.lbAdvanceCNB = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCheque)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGTransfer)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tpCheque.SuspendLayout();
            this.tpTransfer.SuspendLayout();
            this.tpCreditNote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCreditNote)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTransferDetail
            // 
            this.lbTransferDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbTransferDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTransferDetail.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbTransferDetail.Location = new System.Drawing.Point(6, 9);
            this.lbTransferDetail.Name = "lbTransferDetail";
            this.lbTransferDetail.Size = new System.Drawing.Size(120, 23);
            this.lbTransferDetail.TabIndex = 1;
            this.lbTransferDetail.Text = "Transfer (เงินโอน)";
            this.lbTransferDetail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbChequeDetail
            // 
            this.lbChequeDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbChequeDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbChequeDetail.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbChequeDetail.Location = new System.Drawing.Point(6, 9);
            this.lbChequeDetail.Name = "lbChequeDetail";
            this.lbChequeDetail.Size = new System.Drawing.Size(120, 23);
            this.lbChequeDetail.TabIndex = 1;
            this.lbChequeDetail.Text = "Cheque (เช็ค)";
            this.lbChequeDetail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItemsTransfer
            // 
            this.lbNumberItemsTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItemsTransfer.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItemsTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItemsTransfer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItemsTransfer.Location = new System.Drawing.Point(482, 9);
            this.lbNumberItemsTransfer.Name = "lbNumberItemsTransfer";
            this.lbNumberItemsTransfer.Size = new System.Drawing.Size(88, 23);
            this.lbNumberItemsTransfer.TabIndex = 0;
            this.lbNumberItemsTransfer.Text = "0 รายการ";
            this.lbNumberItemsTransfer.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbCash
            // 
            this.lbCash.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCash.ForeColor = System.Drawing.Color.Red;
            this.lbCash.Location = new System.Drawing.Point(213, 18);
            this.lbCash.Name = "lbCash";
            this.lbCash.Size = new System.Drawing.Size(132, 32);
            this.lbCash.TabIndex = 1;
            this.lbCash.Text = "0";
            this.lbCash.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btCash
            // 
            this.btCash.BackColor = System.Drawing.Color.Lime;
            this.btCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCash.Location = new System.Drawing.Point(8, 18);
            this.btCash.Name = "btCash";
            this.btCash.Size = new System.Drawing.Size(197, 32);
            this.btCash.TabIndex = 0;
            this.btCash.Text = "Cas&h (เงินสด)";
            this.btCash.UseVisualStyleBackColor = false;
            this.btCash.Click += new System.EventHandler(this.btCash_Click);
            // 
            // lbNumberItemsCheque
            // 
            this.lbNumberItemsCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItemsCheque.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItemsCheque.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItemsCheque.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItemsCheque.Location = new System.Drawing.Point(482, 9);
            this.lbNumberItemsCheque.Name = "lbNumberItemsCheque";
            this.lbNumberItemsCheque.Size = new System.Drawing.Size(88, 23);
            this.lbNumberItemsCheque.TabIndex = 0;
            this.lbNumberItemsCheque.Text = "0 รายการ";
            this.lbNumberItemsCheque.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbSupplierName
            // 
            this.lbSupplierName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSupplierName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSupplierName.ForeColor = System.Drawing.Color.Green;
            this.lbSupplierName.Location = new System.Drawing.Point(225, 2);
            this.lbSupplierName.Name = "lbSupplierName";
            this.lbSupplierName.Size = new System.Drawing.Size(772, 25);
            this.lbSupplierName.TabIndex = 1;
            this.lbSupplierName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtGCheque
            // 
            this.dtGCheque.AccessibleDescription = "";
            this.dtGCheque.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGCheque.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGCheque.AutoEdit = true;
            this.dtGCheque.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGCheque.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGCheque.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGCheque.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGCheque.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGCheque.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGCheque.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGCheque.GroupByBoxVisible = false;
            this.dtGCheque.GroupMode = Janus.Windows.GridEX.GroupMode.Disabled;
            this.dtGCheque.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGCheque.HideSelection = Janus.Windows.GridEX.HideSelection.WithoutFocus;
            this.dtGCheque.Location = new System.Drawing.Point(6, 35);
            this.dtGCheque.Name = "dtGCheque";
            this.dtGCheque.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGCheque.Size = new System.Drawing.Size(564, 177);
            this.dtGCheque.TabIndex = 2;
            this.dtGCheque.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.dtGCheque.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGCheque_RowDoubleClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbAdvanceCN);
            this.groupBox1.Controls.Add(this.btAdvanceCN);
            this.groupBox1.Controls.Add(this.lbAdvanceCNB);
            this.groupBox1.Controls.Add(this.lbCreditNote);
            this.groupBox1.Controls.Add(this.btCreditNote);
            this.groupBox1.Controls.Add(this.lbCash);
            this.groupBox1.Controls.Add(this.btCash);
            this.groupBox1.Controls.Add(this.lbTransfer);
            this.groupBox1.Controls.Add(this.lbCashB);
            this.groupBox1.Controls.Add(this.btCheque);
            this.groupBox1.Controls.Add(this.btTransfer);
            this.groupBox1.Controls.Add(this.lbCheque);
            this.groupBox1.Controls.Add(this.lbChequeB);
            this.groupBox1.Controls.Add(this.lbTransferB);
            this.groupBox1.Controls.Add(this.lbCreditNoteB);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox1.Location = new System.Drawing.Point(12, 150);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(399, 209);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " จ่ายเงินเพิ่ม ";
            // 
            // lbCreditNote
            // 
            this.lbCreditNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCreditNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCreditNote.ForeColor = System.Drawing.Color.Red;
            this.lbCreditNote.Location = new System.Drawing.Point(212, 114);
            this.lbCreditNote.Name = "lbCreditNote";
            this.lbCreditNote.Size = new System.Drawing.Size(132, 32);
            this.lbCreditNote.TabIndex = 10;
            this.lbCreditNote.Text = "0";
            this.lbCreditNote.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btCreditNote
            // 
            this.btCreditNote.BackColor = System.Drawing.Color.Violet;
            this.btCreditNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCreditNote.Location = new System.Drawing.Point(7, 114);
            this.btCreditNote.Name = "btCreditNote";
            this.btCreditNote.Size = new System.Drawing.Size(199, 32);
            this.btCreditNote.TabIndex = 9;
            this.btCreditNote.Text = "Credit &Note (ลดหนี้)";
            this.btCreditNote.UseVisualStyleBackColor = false;
            this.btCreditNote.Click += new System.EventHandler(this.btCreditNote_Click);
            // 
            // lbTransfer
            // 
            this.lbTransfer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTransfer.ForeColor = System.Drawing.Color.Red;
            this.lbTransfer.Location = new System.Drawing.Point(212, 82);
            this.lbTransfer.Name = "lbTransfer";
            this.lbTransfer.Size = new System.Drawing.Size(132, 32);
            this.lbTransfer.TabIndex = 7;
            this.lbTransfer.Text = "0";
            this.lbTransfer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTransfer.Visible = false;
            // 
            // lbCashB
            // 
            this.lbCashB.BackColor = System.Drawing.Color.Transparent;
            this.lbCashB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCashB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCashB.Location = new System.Drawing.Point(350, 18);
            this.lbCashB.Name = "lbCashB";
            this.lbCashB.Size = new System.Drawing.Size(32, 32);
            this.lbCashB.TabIndex = 2;
            this.lbCashB.Text = "บาท";
            this.lbCashB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btCheque
            // 
            this.btCheque.BackColor = System.Drawing.Color.Pink;
            this.btCheque.Enabled = false;
            this.btCheque.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCheque.Location = new System.Drawing.Point(8, 50);
            this.btCheque.Name = "btCheque";
            this.btCheque.Size = new System.Drawing.Size(197, 32);
            this.btCheque.TabIndex = 3;
            this.btCheque.Text = "Che&que (เช็ค)";
            this.btCheque.UseVisualStyleBackColor = false;
            this.btCheque.Visible = false;
            this.btCheque.Click += new System.EventHandler(this.btCheque_Click);
            // 
            // btTransfer
            // 
            this.btTransfer.BackColor = System.Drawing.Color.Goldenrod;
            this.btTransfer.Enabled = false;
            this.btTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btTransfer.Location = new System.Drawing.Point(7, 82);
            this.btTransfer.Name = "btTransfer";
            this.btTransfer.Size = new System.Drawing.Size(199, 32);
            this.btTransfer.TabIndex = 6;
            this.btTransfer.Text = "Trans&fer (เงินโอน)";
            this.btTransfer.UseVisualStyleBackColor = false;
            this.btTransfer.Visible = false;
            this.btTransfer.Click += new System.EventHandler(this.btTransfer_Click);
            // 
            // lbCheque
            // 
            this.lbCheque.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCheque.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCheque.ForeColor = System.Drawing.Color.Red;
            this.lbCheque.Location = new System.Drawing.Point(213, 50);
            this.lbCheque.Name = "lbCheque";
            this.lbCheque.Size = new System.Drawing.Size(132, 32);
            this.lbCheque.TabIndex = 4;
            this.lbCheque.Text = "0";
            this.lbCheque.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbCheque.Visible = false;
            // 
            // lbChequeB
            // 
            this.lbChequeB.BackColor = System.Drawing.Color.Transparent;
            this.lbChequeB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbChequeB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbChequeB.Location = new System.Drawing.Point(350, 50);
            this.lbChequeB.Name = "lbChequeB";
            this.lbChequeB.Size = new System.Drawing.Size(32, 32);
            this.lbChequeB.TabIndex = 5;
            this.lbChequeB.Text = "บาท";
            this.lbChequeB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbChequeB.Visible = false;
            // 
            // lbTransferB
            // 
            this.lbTransferB.BackColor = System.Drawing.Color.Transparent;
            this.lbTransferB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTransferB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTransferB.Location = new System.Drawing.Point(350, 85);
            this.lbTransferB.Name = "lbTransferB";
            this.lbTransferB.Size = new System.Drawing.Size(32, 32);
            this.lbTransferB.TabIndex = 8;
            this.lbTransferB.Text = "บาท";
            this.lbTransferB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbTransferB.Visible = false;
            // 
            // lbCreditNoteB
            // 
            this.lbCreditNoteB.BackColor = System.Drawing.Color.Transparent;
            this.lbCreditNoteB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCreditNoteB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCreditNoteB.Location = new System.Drawing.Point(350, 117);
            this.lbCreditNoteB.Name = "lbCreditNoteB";
            this.lbCreditNoteB.Size = new System.Drawing.Size(32, 32);
            this.lbCreditNoteB.TabIndex = 11;
            this.lbCreditNoteB.Text = "บาท";
            this.lbCreditNoteB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtGTransfer
            // 
            this.dtGTransfer.AccessibleDescription = "";
            this.dtGTransfer.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGTransfer.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGTransfer.AutoEdit = true;
            this.dtGTransfer.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGTransfer.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGTransfer.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGTransfer.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGTransfer.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGTransfer.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGTransfer.GroupByBoxVisible = false;
            this.dtGTransfer.GroupMode = Janus.Windows.GridEX.GroupMode.Disabled;
            this.dtGTransfer.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGTransfer.HideSelection = Janus.Windows.GridEX.HideSelection.WithoutFocus;
            this.dtGTransfer.Location = new System.Drawing.Point(6, 35);
            this.dtGTransfer.Name = "dtGTransfer";
            this.dtGTransfer.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGTransfer.Size = new System.Drawing.Size(564, 177);
            this.dtGTransfer.TabIndex = 2;
            this.dtGTransfer.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.dtGTransfer.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGTransfer_RowDoubleClick);
            this.dtGTransfer.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGTransfer_FormattingRow);
            // 
            // lbRemainPay
            // 
            this.lbRemainPay.BackColor = System.Drawing.Color.Black;
            this.lbRemainPay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbRemainPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbRemainPay.ForeColor = System.Drawing.Color.LawnGreen;
            this.lbRemainPay.Location = new System.Drawing.Point(31, 382);
            this.lbRemainPay.Name = "lbRemainPay";
            this.lbRemainPay.Size = new System.Drawing.Size(325, 56);
            this.lbRemainPay.TabIndex = 16;
            this.lbRemainPay.Text = "0";
            this.lbRemainPay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label14.Location = new System.Drawing.Point(365, 399);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(38, 23);
            this.label14.TabIndex = 17;
            this.label14.Text = "บาท";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label17.Location = new System.Drawing.Point(31, 362);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(326, 20);
            this.label17.TabIndex = 15;
            this.label17.Text = "Remain Pay (ยอดค้างชำระคงเหลือ)";
            this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbTotalRemainPay
            // 
            this.lbTotalRemainPay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTotalRemainPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalRemainPay.ForeColor = System.Drawing.Color.Red;
            this.lbTotalRemainPay.Location = new System.Drawing.Point(225, 114);
            this.lbTotalRemainPay.Name = "lbTotalRemainPay";
            this.lbTotalRemainPay.Size = new System.Drawing.Size(132, 25);
            this.lbTotalRemainPay.TabIndex = 12;
            this.lbTotalRemainPay.Text = "0";
            this.lbTotalRemainPay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTotalRemainPayT
            // 
            this.lbTotalRemainPayT.BackColor = System.Drawing.Color.Transparent;
            this.lbTotalRemainPayT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalRemainPayT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTotalRemainPayT.Location = new System.Drawing.Point(9, 114);
            this.lbTotalRemainPayT.Name = "lbTotalRemainPayT";
            this.lbTotalRemainPayT.Size = new System.Drawing.Size(208, 25);
            this.lbTotalRemainPayT.TabIndex = 11;
            this.lbTotalRemainPayT.Text = "Total RemainPay (รวมยอดค้างชำระ)";
            this.lbTotalRemainPayT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTotalRemainPayB
            // 
            this.lbTotalRemainPayB.BackColor = System.Drawing.Color.Transparent;
            this.lbTotalRemainPayB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalRemainPayB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTotalRemainPayB.Location = new System.Drawing.Point(363, 114);
            this.lbTotalRemainPayB.Name = "lbTotalRemainPayB";
            this.lbTotalRemainPayB.Size = new System.Drawing.Size(48, 25);
            this.lbTotalRemainPayB.TabIndex = 13;
            this.lbTotalRemainPayB.Text = "บาท";
            this.lbTotalRemainPayB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPaidMoney
            // 
            this.lbPaidMoney.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbPaidMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPaidMoney.ForeColor = System.Drawing.Color.Red;
            this.lbPaidMoney.Location = new System.Drawing.Point(225, 86);
            this.lbPaidMoney.Name = "lbPaidMoney";
            this.lbPaidMoney.Size = new System.Drawing.Size(132, 25);
            this.lbPaidMoney.TabIndex = 9;
            this.lbPaidMoney.Text = "0";
            this.lbPaidMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPaidMoneyB
            // 
            this.lbPaidMoneyB.BackColor = System.Drawing.Color.Transparent;
            this.lbPaidMoneyB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPaidMoneyB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbPaidMoneyB.Location = new System.Drawing.Point(363, 86);
            this.lbPaidMoneyB.Name = "lbPaidMoneyB";
            this.lbPaidMoneyB.Size = new System.Drawing.Size(48, 25);
            this.lbPaidMoneyB.TabIndex = 10;
            this.lbPaidMoneyB.Text = "บาท";
            this.lbPaidMoneyB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPaidMoneyT
            // 
            this.lbPaidMoneyT.BackColor = System.Drawing.Color.Transparent;
            this.lbPaidMoneyT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPaidMoneyT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbPaidMoneyT.Location = new System.Drawing.Point(9, 86);
            this.lbPaidMoneyT.Name = "lbPaidMoneyT";
            this.lbPaidMoneyT.Size = new System.Drawing.Size(208, 25);
            this.lbPaidMoneyT.TabIndex = 8;
            this.lbPaidMoneyT.Text = "Paid Money (ยอดเงินที่ชำระแล้ว)";
            this.lbPaidMoneyT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTotalMoney
            // 
            this.lbTotalMoney.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTotalMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalMoney.ForeColor = System.Drawing.Color.Red;
            this.lbTotalMoney.Location = new System.Drawing.Point(225, 58);
            this.lbTotalMoney.Name = "lbTotalMoney";
            this.lbTotalMoney.Size = new System.Drawing.Size(132, 25);
            this.lbTotalMoney.TabIndex = 6;
            this.lbTotalMoney.Text = "0";
            this.lbTotalMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTotalMoneyB
            // 
            this.lbTotalMoneyB.BackColor = System.Drawing.Color.Transparent;
            this.lbTotalMoneyB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalMoneyB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTotalMoneyB.Location = new System.Drawing.Point(363, 58);
            this.lbTotalMoneyB.Name = "lbTotalMoneyB";
            this.lbTotalMoneyB.Size = new System.Drawing.Size(48, 25);
            this.lbTotalMoneyB.TabIndex = 7;
            this.lbTotalMoneyB.Text = "บาท";
            this.lbTotalMoneyB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTotalMoneyT
            // 
            this.lbTotalMoneyT.BackColor = System.Drawing.Color.Transparent;
            this.lbTotalMoneyT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalMoneyT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTotalMoneyT.Location = new System.Drawing.Point(9, 58);
            this.lbTotalMoneyT.Name = "lbTotalMoneyT";
            this.lbTotalMoneyT.Size = new System.Drawing.Size(208, 25);
            this.lbTotalMoneyT.TabIndex = 5;
            this.lbTotalMoneyT.Text = "Total Money (รวมเป็นเงิน)";
            this.lbTotalMoneyT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNumberOfBill
            // 
            this.lbNumberOfBill.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbNumberOfBill.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberOfBill.ForeColor = System.Drawing.Color.Green;
            this.lbNumberOfBill.Location = new System.Drawing.Point(225, 30);
            this.lbNumberOfBill.Name = "lbNumberOfBill";
            this.lbNumberOfBill.Size = new System.Drawing.Size(96, 25);
            this.lbNumberOfBill.TabIndex = 3;
            this.lbNumberOfBill.Text = "0";
            this.lbNumberOfBill.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(329, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 25);
            this.label3.TabIndex = 4;
            this.label3.Text = "บิล";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(9, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(208, 25);
            this.label2.TabIndex = 2;
            this.label2.Text = "Number of Bill (จำนวนบิล)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(9, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(208, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "Supplier Name (ชื่อผู้จำหน่าย)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpCheque);
            this.tabControl1.Controls.Add(this.tpTransfer);
            this.tabControl1.Controls.Add(this.tpCreditNote);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabControl1.Location = new System.Drawing.Point(417, 34);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(584, 285);
            this.tabControl1.TabIndex = 18;
            // 
            // tpCheque
            // 
            this.tpCheque.BackColor = System.Drawing.Color.PeachPuff;
            this.tpCheque.Controls.Add(this.btDeleteCheque);
            this.tpCheque.Controls.Add(this.btEditCheque);
            this.tpCheque.Controls.Add(this.lbChequeDetail);
            this.tpCheque.Controls.Add(this.dtGCheque);
            this.tpCheque.Controls.Add(this.lbNumberItemsCheque);
            this.tpCheque.Location = new System.Drawing.Point(4, 25);
            this.tpCheque.Name = "tpCheque";
            this.tpCheque.Padding = new System.Windows.Forms.Padding(3);
            this.tpCheque.Size = new System.Drawing.Size(576, 256);
            this.tpCheque.TabIndex = 0;
            this.tpCheque.Text = "Cheque (เช็ค)";
            // 
            // tpTransfer
            // 
            this.tpTransfer.BackColor = System.Drawing.Color.PeachPuff;
            this.tpTransfer.Controls.Add(this.btDeleteTransfer);
            this.tpTransfer.Controls.Add(this.btEditTransfer);
            this.tpTransfer.Controls.Add(this.lbTransferDetail);
            this.tpTransfer.Controls.Add(this.dtGTransfer);
            this.tpTransfer.Controls.Add(this.lbNumberItemsTransfer);
            this.tpTransfer.Location = new System.Drawing.Point(4, 25);
            this.tpTransfer.Name = "tpTransfer";
            this.tpTransfer.Padding = new System.Windows.Forms.Padding(3);
            this.tpTransfer.Size = new System.Drawing.Size(576, 256);
            this.tpTransfer.TabIndex = 1;
            this.tpTransfer.Text = "Transfer (เงินโอน)";
            // 
            // tpCreditNote
            // 
            this.tpCreditNote.BackColor = System.Drawing.Color.PeachPuff;
            this.tpCreditNote.Controls.Add(this.btDeleteCreditNote);
            this.tpCreditNote.Controls.Add(this.btEditCreditNote);
            this.tpCreditNote.Controls.Add(this.label5);
            this.tpCreditNote.Controls.Add(this.dtGCreditNote);
            this.tpCreditNote.Controls.Add(this.lbNumberItemsCreditNote);
            this.tpCreditNote.Location = new System.Drawing.Point(4, 25);
            this.tpCreditNote.Name = "tpCreditNote";
            this.tpCreditNote.Size = new System.Drawing.Size(576, 256);
            this.tpCreditNote.TabIndex = 2;
            this.tpCreditNote.Text = "Credit Note (ลดหนี้)";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(6, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(149, 23);
            this.label5.TabIndex = 1;
            this.label5.Text = "Credit Note (ลดหนี้)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtGCreditNote
            // 
            this.dtGCreditNote.AccessibleDescription = "";
            this.dtGCreditNote.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGCreditNote.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGCreditNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGCreditNote.AutoEdit = true;
            this.dtGCreditNote.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGCreditNote.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGCreditNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGCreditNote.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGCreditNote.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGCreditNote.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGCreditNote.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGCreditNote.GroupByBoxVisible = false;
            this.dtGCreditNote.GroupMode = Janus.Windows.GridEX.GroupMode.Disabled;
            this.dtGCreditNote.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGCreditNote.HideSelection = Janus.Windows.GridEX.HideSelection.WithoutFocus;
            this.dtGCreditNote.Location = new System.Drawing.Point(6, 35);
            this.dtGCreditNote.Name = "dtGCreditNote";
            this.dtGCreditNote.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGCreditNote.Size = new System.Drawing.Size(564, 177);
            this.dtGCreditNote.TabIndex = 2;
            this.dtGCreditNote.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.dtGCreditNote.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGCreditNote_RowDoubleClick);
            this.dtGCreditNote.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGCreditNote_FormattingRow);
            // 
            // lbNumberItemsCreditNote
            // 
            this.lbNumberItemsCreditNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItemsCreditNote.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItemsCreditNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItemsCreditNote.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItemsCreditNote.Location = new System.Drawing.Point(482, 9);
            this.lbNumberItemsCreditNote.Name = "lbNumberItemsCreditNote";
            this.lbNumberItemsCreditNote.Size = new System.Drawing.Size(88, 23);
            this.lbNumberItemsCreditNote.TabIndex = 0;
            this.lbNumberItemsCreditNote.Text = "0 รายการ";
            this.lbNumberItemsCreditNote.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // btDeleteTransfer
            // 
            this.btDeleteTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDeleteTransfer.BackColor = System.Drawing.Color.Lavender;
            this.btDeleteTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDeleteTransfer.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDeleteTransfer.Location = new System.Drawing.Point(124, 218);
            this.btDeleteTransfer.Name = "btDeleteTransfer";
            this.btDeleteTransfer.Size = new System.Drawing.Size(122, 32);
            this.btDeleteTransfer.TabIndex = 5;
            this.btDeleteTransfer.Text = "&Delete (ลบ)";
            this.btDeleteTransfer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDeleteTransfer.UseVisualStyleBackColor = false;
            this.btDeleteTransfer.Click += new System.EventHandler(this.btDeleteTransfer_Click);
            // 
            // btEditTransfer
            // 
            this.btEditTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEditTransfer.BackColor = System.Drawing.Color.Lavender;
            this.btEditTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditTransfer.Image = global::ZenviTra.Properties.Resources.Editsmall;
            this.btEditTransfer.Location = new System.Drawing.Point(6, 218);
            this.btEditTransfer.Name = "btEditTransfer";
            this.btEditTransfer.Size = new System.Drawing.Size(112, 32);
            this.btEditTransfer.TabIndex = 4;
            this.btEditTransfer.Text = "&Edit (แก้ไข)";
            this.btEditTransfer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEditTransfer.UseVisualStyleBackColor = false;
            this.btEditTransfer.Click += new System.EventHandler(this.btEditTransfer_Click);
            // 
            // btDeleteCheque
            // 
            this.btDeleteCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDeleteCheque.BackColor = System.Drawing.Color.Lavender;
            this.btDeleteCheque.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDeleteCheque.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDeleteCheque.Location = new System.Drawing.Point(124, 218);
            this.btDeleteCheque.Name = "btDeleteCheque";
            this.btDeleteCheque.Size = new System.Drawing.Size(122, 32);
            this.btDeleteCheque.TabIndex = 5;
            this.btDeleteCheque.Text = "&Delete (ลบ)";
            this.btDeleteCheque.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDeleteCheque.UseVisualStyleBackColor = false;
            this.btDeleteCheque.Click += new System.EventHandler(this.btDeleteCheque_Click);
            // 
            // btEditCheque
            // 
            this.btEditCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEditCheque.BackColor = System.Drawing.Color.Lavender;
            this.btEditCheque.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditCheque.Image = global::ZenviTra.Properties.Resources.Editsmall;
            this.btEditCheque.Location = new System.Drawing.Point(6, 218);
            this.btEditCheque.Name = "btEditCheque";
            this.btEditCheque.Size = new System.Drawing.Size(112, 32);
            this.btEditCheque.TabIndex = 4;
            this.btEditCheque.Text = "&Edit (แก้ไข)";
            this.btEditCheque.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEditCheque.UseVisualStyleBackColor = false;
            this.btEditCheque.Click += new System.EventHandler(this.btEditCheque_Click);
            // 
            // btDeleteCreditNote
            // 
            this.btDeleteCreditNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDeleteCreditNote.BackColor = System.Drawing.Color.Lavender;
            this.btDeleteCreditNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDeleteCreditNote.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDeleteCreditNote.Location = new System.Drawing.Point(124, 218);
            this.btDeleteCreditNote.Name = "btDeleteCreditNote";
            this.btDeleteCreditNote.Size = new System.Drawing.Size(122, 32);
            this.btDeleteCreditNote.TabIndex = 5;
            this.btDeleteCreditNote.Text = "&Delete (ลบ)";
            this.btDeleteCreditNote.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDeleteCreditNote.UseVisualStyleBackColor = false;
            this.btDeleteCreditNote.Click += new System.EventHandler(this.btDeleteCreditNote_Click);
            // 
            // btEditCreditNote
            // 
            this.btEditCreditNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEditCreditNote.BackColor = System.Drawing.Color.Lavender;
            this.btEditCreditNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditCreditNote.Image = global::ZenviTra.Properties.Resources.Editsmall;
            this.btEditCreditNote.Location = new System.Drawing.Point(6, 218);
            this.btEditCreditNote.Name = "btEditCreditNote";
            this.btEditCreditNote.Size = new System.Drawing.Size(112, 32);
            this.btEditCreditNote.TabIndex = 4;
            this.btEditCreditNote.Text = "&Edit (แก้ไข)";
            this.btEditCreditNote.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEditCreditNote.UseVisualStyleBackColor = false;
            this.btEditCreditNote.Click += new System.EventHandler(this.btEditCreditNote_Click);
            // 
            // lbHeadDetail
            // 
            this.lbHeadDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbHeadDetail.BackColor = System.Drawing.Color.Khaki;
            this.lbHeadDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbHeadDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHeadDetail.ForeColor = System.Drawing.Color.Black;
            this.lbHeadDetail.Location = new System.Drawing.Point(417, 383);
            this.lbHeadDetail.Name = "lbHeadDetail";
            this.lbHeadDetail.Size = new System.Drawing.Size(367, 56);
            this.lbHeadDetail.TabIndex = 19;
            this.lbHeadDetail.Text = "ชำระเงินให้ ผู้จำหน่าย";
            this.lbHeadDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.OrangeRed;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(901, 403);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 36);
            this.btCancel.TabIndex = 21;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(798, 403);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(97, 36);
            this.btOK.TabIndex = 20;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // lbAdvanceCN
            // 
            this.lbAdvanceCN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbAdvanceCN.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAdvanceCN.ForeColor = System.Drawing.Color.Red;
            this.lbAdvanceCN.Location = new System.Drawing.Point(212, 146);
            this.lbAdvanceCN.Name = "lbAdvanceCN";
            this.lbAdvanceCN.Size = new System.Drawing.Size(132, 32);
            this.lbAdvanceCN.TabIndex = 13;
            this.lbAdvanceCN.Text = "0";
            this.lbAdvanceCN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btAdvanceCN
            // 
            this.btAdvanceCN.BackColor = System.Drawing.Color.Khaki;
            this.btAdvanceCN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdvanceCN.Location = new System.Drawing.Point(7, 146);
            this.btAdvanceCN.Name = "btAdvanceCN";
            this.btAdvanceCN.Size = new System.Drawing.Size(199, 32);
            this.btAdvanceCN.TabIndex = 12;
            this.btAdvanceCN.Text = "Ad&vance CN (เงินที่ชำระล่วงหน้า)";
            this.btAdvanceCN.UseVisualStyleBackColor = false;
            this.btAdvanceCN.Click += new System.EventHandler(this.btAdvanceCN_Click);
            // 
            // lbAdvanceCNB
            // 
            this.lbAdvanceCNB.BackColor = System.Drawing.Color.Transparent;
            this.lbAdvanceCNB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAdvanceCNB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbAdvanceCNB.Location = new System.Drawing.Point(350, 149);
            this.lbAdvanceCNB.Name = "lbAdvanceCNB";
            this.lbAdvanceCNB.Size = new System.Drawing.Size(32, 32);
            this.lbAdvanceCNB.TabIndex = 14;
            this.lbAdvanceCNB.Text = "บาท";
            this.lbAdvanceCNB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fPayMoney
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.LightCyan;
            this.ClientSize = new System.Drawing.Size(1008, 453);
            this.Controls.Add(this.lbHeadDetail);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lbSupplierName);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lbRemainPay);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.lbTotalRemainPay);
            this.Controls.Add(this.lbTotalRemainPayT);
            this.Controls.Add(this.lbTotalRemainPayB);
            this.Controls.Add(this.lbPaidMoney);
            this.Controls.Add(this.lbPaidMoneyB);
            this.Controls.Add(this.lbPaidMoneyT);
            this.Controls.Add(this.lbTotalMoney);
            this.Controls.Add(this.lbTotalMoneyB);
            this.Controls.Add(this.lbTotalMoneyT);
            this.Controls.Add(this.lbNumberOfBill);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 491);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 491);
            this.Name = "fPayMoney";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pay Money (ชำระเงินค่าสินค้าและบริการ ให้กับผู้จำหน่าย)";
            this.Load += new System.EventHandler(this.fPayMoney_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGCheque)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGTransfer)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tpCheque.ResumeLayout(false);
            this.tpTransfer.ResumeLayout(false);
            this.tpCreditNote.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGCreditNote)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Binds each grid to its DataSet table and builds the grid columns from the table schema.
        /// It then applies formats, hidden columns and captions, all of which look up columns by
        /// name, which is why RetrieveStructure has to come first for each grid. AutoSizeColumns is
        /// called last for each grid, after its formats and captions are set.
        /// </summary>
        private void fPayMoney_Load(object sender, EventArgs e)
        {
            this.dtGCheque.SetDataBinding(ChequeDataSet, "Cheque");
            // RetrieveStructure creates one grid column per DataTable column. The three calls that
            // follow index those columns by name.
            this.dtGCheque.RetrieveStructure();
            ChangeGridFormatCheque();
            HideGridCheque();
            ChangeGridColumnNameCheque();
            this.dtGCheque.AutoSizeColumns();

            this.dtGTransfer.SetDataBinding(TransferDataSet, "Transfer");
            this.dtGTransfer.RetrieveStructure();
            ChangeGridFormatTransfer();
            HideGridTransfer();
            ChangeGridColumnNameTransfer();
            this.dtGTransfer.AutoSizeColumns();

            this.dtGCreditNote.SetDataBinding(CreditNoteDataSet, "CreditNote");
            this.dtGCreditNote.RetrieveStructure();
            ChangeGridFormatCreditNote();
            HideGridCreditNote();
            ChangeGridColumnNameCreditNote();
            this.dtGCreditNote.AutoSizeColumns();

            // Only with bCanUseOtherPay do the cheque and transfer buttons and their amount labels
            // become usable. Otherwise they stay hidden and disabled as set in the designer, which
            // leaves cash, credit note and advance as the ways to pay.
            if (myClass.bCanUseOtherPay)
            {
                btCheque.Enabled = true;
                btCheque.Visible = true;
                lbCheque.Visible = true;
                lbChequeB.Visible = true;
                btTransfer.Enabled = true;
                btTransfer.Visible = true;
                lbTransfer.Visible = true;
                lbTransferB.Visible = true;
            }
            else
            {
                // Removing both pages also makes the cheque grid unreachable, so ProcessCmdKey's
                // Enter and Delete handling for it cannot fire when other payment methods are
                // switched off.
                this.tabControl1.TabPages.Remove(this.tpCheque);
                this.tabControl1.TabPages.Remove(this.tpTransfer);
            }

            // In the iFromBuy case only the Total Money and Paid Money rows are hidden. Supplier
            // name, bill count, total remain pay and the running balance stay visible.
            if (iFromBuy == true)
            {
                lbTotalMoneyT.Visible = false;
                lbTotalMoney.Visible = false;
                lbTotalMoneyB.Visible = false;
                lbPaidMoneyT.Visible = false;
                lbPaidMoney.Visible = false;
                lbPaidMoneyB.Visible = false;
            }
        }

        /// <summary>
        /// Reads the key code from msg.WParam, where 27 is Escape, 13 is Enter and 46 is Delete.
        /// Escape closes the form from anywhere. Enter and Delete edit or delete the current cheque
        /// only while the cheque grid has focus. Returning true stops the key from going further,
        /// so every other key, and Enter or Delete elsewhere, falls through to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == 27)
            {
                // Closing a modal form this way makes ShowDialog return Cancel, and CanClose stays
                // false.
                this.Close();//Send Close Msg
                return true;
            }
            else if (msg.WParam.ToInt32() == 13)
            {
                if (dtGCheque.Focused == true)
                {
                    EditChequeClick();
                    return true;
                }
            }
            else if (msg.WParam.ToInt32() == 46)
            {
                if (dtGCheque.Focused == true)
                {
                    DeleteChequeClick();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Defines the three in-memory tables. The column names must match those used by the
        /// caption and hide routines, the MoneyPay sum loops and the edit handlers, because all of
        /// them index columns by string. The column types drive the ChangeGridFormat methods, so a
        /// decimal column gets the money format and a DateTime column the long date.
        /// </summary>
        private void InitDataSet()
        {
            //Cheque
            DataTable MyDataTable;
            DataColumn MyDataColumn;

            // The table names Cheque, Transfer and CreditNote are the keys used by SetDataBinding
            // in Load and by the delete handlers.
            MyDataTable = new DataTable("Cheque");
            ChequeDataSet.Tables.Add(MyDataTable);

            // MoneyPay is the column summed into lbCheque, lbTransfer and lbCreditNote, and in the
            // edit paths it is added back to the balance. Each table defines it first.
            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "MoneyPay";
            MyDataTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Int32");
            MyDataColumn.ColumnName = "ID";
            MyDataTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Int32");
            MyDataColumn.ColumnName = "BranchNumber";
            MyDataTable.Columns.Add(MyDataColumn);

            // BFINumber is hidden in the grid but still read from the current row by
            // EditChequeClick and passed to the dialog as lBFINumber.
            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Int32");
            MyDataColumn.ColumnName = "BFINumber";
            MyDataTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "BFIName";
            MyDataTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "ChequeNumber";
            MyDataTable.Columns.Add(MyDataColumn);

            // ChequeMoney is kept separate from MoneyPay, and only MoneyPay enters the totals in
            // this form. Both values are copied into the edit dialog.
            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "ChequeMoney";
            MyDataTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.DateTime");
            MyDataColumn.ColumnName = "ChequeDate";
            MyDataTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "BFIBranchName";
            MyDataTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "AccountNumber";
            MyDataTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "AccountName";
            MyDataTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "PayName";
            MyDataTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.DateTime");
            MyDataColumn.ColumnName = "PayDate";
            MyDataTable.Columns.Add(MyDataColumn);

            //Transfer
            DataTable MyDataTable2;
            DataColumn MyDataColumn2;

            MyDataTable2 = new DataTable("Transfer");
            TransferDataSet.Tables.Add(MyDataTable2);

            MyDataColumn2 = new DataColumn();
            MyDataColumn2.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn2.ColumnName = "MoneyPay";
            MyDataTable2.Columns.Add(MyDataColumn2);

            MyDataColumn2 = new DataColumn();
            MyDataColumn2.DataType = System.Type.GetType("System.Int32");
            MyDataColumn2.ColumnName = "AccountID";
            MyDataTable2.Columns.Add(MyDataColumn2);

            MyDataColumn2 = new DataColumn();
            MyDataColumn2.DataType = System.Type.GetType("System.String");
            MyDataColumn2.ColumnName = "FromBankName";
            MyDataTable2.Columns.Add(MyDataColumn2);

            MyDataColumn2 = new DataColumn();
            MyDataColumn2.DataType = System.Type.GetType("System.String");
            MyDataColumn2.ColumnName = "FromAccountNumber";
            MyDataTable2.Columns.Add(MyDataColumn2);

            MyDataColumn2 = new DataColumn();
            MyDataColumn2.DataType = System.Type.GetType("System.String");
            MyDataColumn2.ColumnName = "FromAccountName";
            MyDataTable2.Columns.Add(MyDataColumn2);

            MyDataColumn2 = new DataColumn();
            MyDataColumn2.DataType = System.Type.GetType("System.String");
            MyDataColumn2.ColumnName = "FromBFIBranchName";
            MyDataTable2.Columns.Add(MyDataColumn2);

            MyDataColumn2 = new DataColumn();
            MyDataColumn2.DataType = System.Type.GetType("System.String");
            // FromAccountType is stored as text and shown as is. ToAccountType below is an integer
            // that the formatting handler turns into display text.
            MyDataColumn2.ColumnName = "FromAccountType";
            MyDataTable2.Columns.Add(MyDataColumn2);

            MyDataColumn2 = new DataColumn();
            MyDataColumn2.DataType = System.Type.GetType("System.Int32");
            MyDataColumn2.ColumnName = "ToBFINumber";
            MyDataTable2.Columns.Add(MyDataColumn2);

            MyDataColumn2 = new DataColumn();
            MyDataColumn2.DataType = System.Type.GetType("System.String");
            MyDataColumn2.ColumnName = "ToBFIName";
            MyDataTable2.Columns.Add(MyDataColumn2);

            MyDataColumn2 = new DataColumn();
            MyDataColumn2.DataType = System.Type.GetType("System.String");
            MyDataColumn2.ColumnName = "ToAccountNumber";
            MyDataTable2.Columns.Add(MyDataColumn2);

            MyDataColumn2 = new DataColumn();
            MyDataColumn2.DataType = System.Type.GetType("System.String");
            MyDataColumn2.ColumnName = "ToAccountName";
            MyDataTable2.Columns.Add(MyDataColumn2);

            // Stored as an integer so it can index myClass.m_strBankAccountType in
            // dtGTransfer_FormattingRow. EditTransferClick passes the raw integer to the dialog as
            // m_iAccountType.
            MyDataColumn2 = new DataColumn();
            MyDataColumn2.DataType = System.Type.GetType("System.Int32");
            MyDataColumn2.ColumnName = "ToAccountType";
            MyDataTable2.Columns.Add(MyDataColumn2);

            MyDataColumn2 = new DataColumn();
            MyDataColumn2.DataType = System.Type.GetType("System.String");
            MyDataColumn2.ColumnName = "ToBFIBranchName";
            MyDataTable2.Columns.Add(MyDataColumn2);

            MyDataColumn2 = new DataColumn();
            MyDataColumn2.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn2.ColumnName = "TransferMoney";
            MyDataTable2.Columns.Add(MyDataColumn2);

            // BankCharge is shown greyed when zero and passed into the edit dialog, but no total
            // in this form includes it.
            MyDataColumn2 = new DataColumn();
            MyDataColumn2.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn2.ColumnName = "BankCharge";
            MyDataTable2.Columns.Add(MyDataColumn2);

            MyDataColumn2 = new DataColumn();
            MyDataColumn2.DataType = System.Type.GetType("System.DateTime");
            MyDataColumn2.ColumnName = "PayDate";
            MyDataTable2.Columns.Add(MyDataColumn2);

            //CreditNote
            DataTable MyDataTable3;
            DataColumn MyDataColumn3;

            MyDataTable3 = new DataTable("CreditNote");
            CreditNoteDataSet.Tables.Add(MyDataTable3);

            MyDataColumn3 = new DataColumn();
            MyDataColumn3.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn3.ColumnName = "MoneyPay";
            MyDataTable3.Columns.Add(MyDataColumn3);

            MyDataColumn3 = new DataColumn();
            MyDataColumn3.DataType = System.Type.GetType("System.Int32");
            MyDataColumn3.ColumnName = "ID";
            MyDataTable3.Columns.Add(MyDataColumn3);

            MyDataColumn3 = new DataColumn();
            MyDataColumn3.DataType = System.Type.GetType("System.String");
            MyDataColumn3.ColumnName = "BillNumber";
            MyDataTable3.Columns.Add(MyDataColumn3);

            // TotalPrice, ReturnMoney and RemainMoney describe the credit note itself and are
            // copied into the edit dialog. Only MoneyPay counts against the balance here.
            MyDataColumn3 = new DataColumn();
            MyDataColumn3.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn3.ColumnName = "TotalPrice";
            MyDataTable3.Columns.Add(MyDataColumn3);

            MyDataColumn3 = new DataColumn();
            MyDataColumn3.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn3.ColumnName = "ReturnMoney";
            MyDataTable3.Columns.Add(MyDataColumn3);

            MyDataColumn3 = new DataColumn();
            MyDataColumn3.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn3.ColumnName = "RemainMoney";
            MyDataTable3.Columns.Add(MyDataColumn3);

            MyDataColumn3 = new DataColumn();
            MyDataColumn3.DataType = System.Type.GetType("System.DateTime");
            MyDataColumn3.ColumnName = "DocDate";
            MyDataTable3.Columns.Add(MyDataColumn3);
        }

        /// <summary>
        /// Walks the DataTable columns rather than the grid columns and picks a format from each
        /// column's CLR type. Integers get N0 and right alignment, decimals get myClass's comma
        /// format and right alignment, and DateTime gets day, full month name and year with left
        /// alignment. String columns keep the grid defaults. A column added in InitDataSet is
        /// formatted automatically, but only after RetrieveStructure has created it in the grid.
        /// </summary>
        private void ChangeGridFormatCheque()
        {
            Type dt;

            foreach (DataColumn MyColumn in ChequeDataSet.Tables["Cheque"].Columns)
            {
                dt = MyColumn.DataType;
                if (dt == System.Type.GetType("System.Int16") || dt == System.Type.GetType("System.Int32") || dt == System.Type.GetType("System.Int64"))
                {
                    this.dtGCheque.RootTable.Columns[MyColumn.ColumnName].FormatString = "N0";
                    this.dtGCheque.RootTable.Columns[MyColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (dt == System.Type.GetType("System.Decimal"))
                {
                    this.dtGCheque.RootTable.Columns[MyColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    this.dtGCheque.RootTable.Columns[MyColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (dt == System.Type.GetType("System.DateTime"))
                {
                    this.dtGCheque.RootTable.Columns[MyColumn.ColumnName].FormatString = "dd MMMM yyyy";//General Date Long Date
                    this.dtGCheque.RootTable.Columns[MyColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
                }
            }
        }

        /// <summary>
        /// Hides internal keys from view only. The values stay in the rows and can still be read
        /// through Cells, as EditChequeClick does with BFINumber.
        /// </summary>
        private void HideGridCheque()
        {
            this.dtGCheque.RootTable.Columns["ID"].Visible = false;
            this.dtGCheque.RootTable.Columns["BranchNumber"].Visible = false;
            this.dtGCheque.RootTable.Columns["BFINumber"].Visible = false;
        }

        /// <summary>
        /// Sets the display captions by column name. These names must stay in step with the Cheque
        /// table columns defined in InitDataSet.
        /// </summary>
        private void ChangeGridColumnNameCheque()
        {
            this.dtGCheque.RootTable.Columns["BFIName"].Caption = "ชื่อ สถาบันการเงิน";
            this.dtGCheque.RootTable.Columns["MoneyPay"].Caption = "จน.เงินที่ใช้หักยอดซื้อ";
            this.dtGCheque.RootTable.Columns["ChequeNumber"].Caption = "เลขที่เช็ค";
            this.dtGCheque.RootTable.Columns["ChequeMoney"].Caption = "จน.เงินที่ระบุในเช็ค";
            this.dtGCheque.RootTable.Columns["ChequeDate"].Caption = "วันที่สั่งจ่าย";
            this.dtGCheque.RootTable.Columns["BFIBranchName"].Caption = "สาขา";
            this.dtGCheque.RootTable.Columns["PayName"].Caption = "ชื่อ ผู้รับเงิน";
            this.dtGCheque.RootTable.Columns["AccountNumber"].Caption = "เลขที่บัญชี";
            this.dtGCheque.RootTable.Columns["AccountName"].Caption = "ชื่อบัญชี";
            this.dtGCheque.RootTable.Columns["PayDate"].Caption = "วันที่ออกเช็ค";
        }

        /// <summary>
        /// Applies the same type-driven formatting as ChangeGridFormatCheque to the transfer grid.
        /// It must likewise run after RetrieveStructure.
        /// </summary>
        private void ChangeGridFormatTransfer()
        {
            Type dt;

            foreach (DataColumn MyColumn in TransferDataSet.Tables["Transfer"].Columns)
            {
                dt = MyColumn.DataType;
                if (dt == System.Type.GetType("System.Int16") || dt == System.Type.GetType("System.Int32") || dt == System.Type.GetType("System.Int64"))
                {
                    this.dtGTransfer.RootTable.Columns[MyColumn.ColumnName].FormatString = "N0";
                    this.dtGTransfer.RootTable.Columns[MyColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (dt == System.Type.GetType("System.Decimal"))
                {
                    this.dtGTransfer.RootTable.Columns[MyColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    this.dtGTransfer.RootTable.Columns[MyColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (dt == System.Type.GetType("System.DateTime"))
                {
                    this.dtGTransfer.RootTable.Columns[MyColumn.ColumnName].FormatString = "dd MMMM yyyy";//General Date Long Date
                    this.dtGTransfer.RootTable.Columns[MyColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
                }
            }
        }

        /// <summary>
        /// AccountID and ToBFINumber remain in each row after hiding, and EditTransferClick reads
        /// both to seed the dialog.
        /// </summary>
        private void HideGridTransfer()
        {
            this.dtGTransfer.RootTable.Columns["AccountID"].Visible = false;
            this.dtGTransfer.RootTable.Columns["ToBFINumber"].Visible = false;
        }

        /// <summary>
        /// Captions are keyed by the Transfer table's column names. ToAccountType gets a caption
        /// here, but its cell text is replaced per row by the formatting handler.
        /// </summary>
        private void ChangeGridColumnNameTransfer()
        {
            this.dtGTransfer.RootTable.Columns["MoneyPay"].Caption = "จน.เงินที่ใช้หักยอดซื้อ";
            this.dtGTransfer.RootTable.Columns["FromBankName"].Caption = "ธนาคาร ต้นทาง";
            this.dtGTransfer.RootTable.Columns["FromAccountNumber"].Caption = "เลขที่บัญชี ต้นทาง";
            this.dtGTransfer.RootTable.Columns["FromAccountName"].Caption = "ชื่อบัญชี ต้นทาง";
            this.dtGTransfer.RootTable.Columns["FromBFIBranchName"].Caption = "สาขาธนาคาร ต้นทาง";
            this.dtGTransfer.RootTable.Columns["FromAccountType"].Caption = "ประเภทบัญชี ต้นทาง";
            this.dtGTransfer.RootTable.Columns["ToBFIName"].Caption = "ธนาคาร ปลายทาง";
            this.dtGTransfer.RootTable.Columns["ToAccountNumber"].Caption = "เลขที่บัญชี ปลายทาง";
            this.dtGTransfer.RootTable.Columns["ToAccountName"].Caption = "ชื่อบัญชี ปลายทาง";
            this.dtGTransfer.RootTable.Columns["ToBFIBranchName"].Caption = "สาขาธนาคาร ปลายทาง";
            this.dtGTransfer.RootTable.Columns["ToAccountType"].Caption = "ประเภทบัญชี ปลายทาง";
            this.dtGTransfer.RootTable.Columns["TransferMoney"].Caption = "จน.เงินที่โอน";
            this.dtGTransfer.RootTable.Columns["BankCharge"].Caption = "ค่าธรรมเนียมการโอน";
            this.dtGTransfer.RootTable.Columns["PayDate"].Caption = "วันที่โอน";
        }

        /// <summary>
        /// Applies the same type-driven formatting to the credit-note grid. ID is Int32, so it gets
        /// N0 and right alignment like a number.
        /// </summary>
        private void ChangeGridFormatCreditNote()
        {
            Type dt;

            foreach (DataColumn MyColumn in CreditNoteDataSet.Tables["CreditNote"].Columns)
            {
                dt = MyColumn.DataType;
                if (dt == System.Type.GetType("System.Int16") || dt == System.Type.GetType("System.Int32") || dt == System.Type.GetType("System.Int64"))
                {
                    this.dtGCreditNote.RootTable.Columns[MyColumn.ColumnName].FormatString = "N0";
                    this.dtGCreditNote.RootTable.Columns[MyColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (dt == System.Type.GetType("System.Decimal"))
                {
                    this.dtGCreditNote.RootTable.Columns[MyColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    this.dtGCreditNote.RootTable.Columns[MyColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (dt == System.Type.GetType("System.DateTime"))
                {
                    this.dtGCreditNote.RootTable.Columns[MyColumn.ColumnName].FormatString = "dd MMMM yyyy";//General Date Long Date
                    this.dtGCreditNote.RootTable.Columns[MyColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
                }
            }
        }

        private void HideGridCreditNote()
        {
        }

        /// <summary>
        /// Captions are keyed by the CreditNote table's column names. ID stays visible here, unlike
        /// the cheque ID.
        /// </summary>
        private void ChangeGridColumnNameCreditNote()
        {
            this.dtGCreditNote.RootTable.Columns["MoneyPay"].Caption = "จน.เงินที่ใช้หักยอดซื้อ";
            this.dtGCreditNote.RootTable.Columns["ID"].Caption = "ID ใบลดหนี้";
            this.dtGCreditNote.RootTable.Columns["BillNumber"].Caption = "เลขที่ใบกำกับใบลดหนี้";
            this.dtGCreditNote.RootTable.Columns["TotalPrice"].Caption = "จำนวนเงินที่ระบุในใบลดหนี้";
            this.dtGCreditNote.RootTable.Columns["ReturnMoney"].Caption = "จำนวนเงินที่ใชัหักหนี้ไปแล้ว";
            this.dtGCreditNote.RootTable.Columns["RemainMoney"].Caption = "จำนวนเงินที่สามารถนำไปหักหนี้ได้";
            this.dtGCreditNote.RootTable.Columns["DocDate"].Caption = "วันที่เอกสาร";
        }

        private void btCash_Click(object sender, EventArgs e)
        {
            btCashClick();
        }

        /// <summary>
        /// Adds the cash amount already applied back to the balance, so the cash dialog starts from
        /// the balance as if no cash had been paid. For example, a balance of 200 with 800 cash
        /// applied opens the dialog at 1,000. On OK the cash label is replaced, the balance is
        /// taken from the dialog's lbRemainPay, and a zero balance runs OKClick immediately.
        /// </summary>
        private void btCashClick()
        {
            decimal dMoney;

            fPayCash FPayCash = new fPayCash();
            dMoney = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) + Convert.ToDecimal(myClass.CutComma(lbCash.Text));
            FPayCash.lbTotalRemainPay.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            FPayCash.myClass = myClass;
            FPayCash.lLoginONumber = lLoginONumber;
            // In the iFromBuy case the date chosen last time is offered again. Otherwise the
            // dialog starts at the current time on every opening.
            if (iFromBuy == true)
            {
                FPayCash.dpPayDate.Value = dtCashPayDate;
            }
            else
            {
                FPayCash.dpPayDate.Value = System.DateTime.Now;
            }
            if (FPayCash.ShowDialog() == DialogResult.OK)
            {
                lbCash.Text = Convert.ToDecimal(FPayCash.tbCash.Text).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                // This is stored even outside iFromBuy, but only the iFromBuy path reads it back.
                dtCashPayDate = FPayCash.dpPayDate.Value;
                lbRemainPay.Text = FPayCash.lbRemainPay.Text;
                btOK.Focus();
                // A balance of exactly zero runs OKClick right away, which closes with OK unless,
                // outside iFromBuy, the balance text still equals lbTotalRemainPay.
                if (Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) == 0)
                {
                    OKClick();
                }
            }
        }

        /// <summary>
        /// Opens the cheque dialog in add mode (iMode 0), with the current balance as both its
        /// total and its remaining amount, the supplier name as the default payee and this form as
        /// fParent. After OK the cheque tab is selected, lbCheque is rebuilt from the rows now in
        /// the grid, the balance is copied from the dialog, and a zero balance closes through
        /// OKClick.
        /// </summary>
        private void btCheque_Click(object sender, EventArgs e)
        {
            int i = 0;
            decimal dMoney = 0;

            fCPayAddEdit FCPayAddEdit = new fCPayAddEdit();
            FCPayAddEdit.fParent = this;
            FCPayAddEdit.iMode = 0;//Add
            FCPayAddEdit.lbTotalRemainPay.Text = lbRemainPay.Text;
            FCPayAddEdit.lbRemainPay.Text = lbRemainPay.Text;
            FCPayAddEdit.myClass = myClass;
            FCPayAddEdit.lLoginONumber = lLoginONumber;
            FCPayAddEdit.tbPayName.Text = lbSupplierName.Text;
            FCPayAddEdit.lSupplierNumber = lSupplierNumber;
            FCPayAddEdit.strSupplierName = lbSupplierName.Text;
            FCPayAddEdit.lBranchNumber = lBranchNumber;
            FCPayAddEdit.iFromBuy = iFromBuy;
            FCPayAddEdit.lBuyNumber = lBuyNumber;
            if (FCPayAddEdit.ShowDialog() == DialogResult.OK)
            {
                tabControl1.SelectedTab = tpCheque;

                dMoney = 0;
                // Summing the grid instead of adding only the new amount keeps lbCheque equal to
                // the table's contents, however many rows it now holds. For example, rows of 1,500
                // and 2,000 give 3,500.
                for (i = 0; i < dtGCheque.RowCount; i++)
                {
                    dMoney = dMoney + Convert.ToDecimal(dtGCheque.GetRow(i).Cells["MoneyPay"].Value);
                }
                lbCheque.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                lbRemainPay.Text = FCPayAddEdit.lbRemainPay.Text;
                btOK.Focus();
                if (Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) == 0)
                {
                    OKClick();
                }
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            OKClick();
        }

        /// <summary>
        /// Decides whether the form may close. With iFromBuy, a negative balance is refused, zero
        /// closes with OK, and a positive balance closes only if the user answers Yes. Without
        /// iFromBuy the same rules apply, but first a balance identical to lbTotalRemainPay is
        /// refused as nothing paid. For example, total 5,000 and balance 5,000 are refused, balance
        /// 0 closes, and balance 1,200 asks. Every refusal leaves the form open with its state
        /// untouched.
        /// </summary>
        private void OKClick()
        {
            if (iFromBuy == true)
            {
                if (Convert.ToDecimal(lbRemainPay.Text) < 0)
                {
                    MessageBox.Show("ยอดค้างชำระคงเหลือ ต้องไม่น้อยกว่า 0" + "\n" + @"กรุณา แก้จำนวนเงินที่จ่ายใหม่ด้วย !", "Comfirm message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) == 0)
                {
                    CanClose = true;
                    // Setting DialogResult on a modal form ends its modal loop, so ShowDialog
                    // returns OK to the caller. CanClose is set on the line before.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // Button1 makes Yes the default, so pressing Enter on this question accepts
                    // the partial payment and closes the form.
                    if (MessageBox.Show("ยังมียอดค้างชำระคงเหลือ คุณต้องทำรายการต่อหรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        CanClose = true;
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            else
            {
                // This is a plain string comparison: identical label texts mean no payment method
                // has changed the balance since the form was filled.
                if (lbTotalRemainPay.Text == lbRemainPay.Text)
                {
                    MessageBox.Show("ไม่สามารถทำรายการต่อได้เนื่องจาก ยังไม่ได้มีการจ่ายเงินให้กับ Supplier!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) == 0)
                {
                    CanClose = true;
                    DialogResult = DialogResult.OK;
                }
                else if (Convert.ToDecimal(lbRemainPay.Text) < 0)
                {
                    MessageBox.Show("ยอดค้างชำระคงเหลือ ต้องไม่น้อยกว่า 0" + "\n" + @"กรุณา แก้จำนวนเงินที่จ่ายใหม่ด้วย !", "Comfirm message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    if (MessageBox.Show("ยังมียอดค้างชำระคงเหลือ คุณต้องทำรายการต่อหรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        CanClose = true;
                        DialogResult = DialogResult.OK;
                    }
                }
            }
        }

        private void btEditCheque_Click(object sender, EventArgs e)
        {
            EditChequeClick();
        }

        /// <summary>
        /// Requires at least one row and edits the grid's current row (dtGCheque.Row). Every column
        /// of that row is copied into the dialog in edit mode (iMode 1), with amounts formatted
        /// without commas for the text boxes and strings trimmed at the end. On OK lbCheque is
        /// re-summed from the grid and the balance is copied back. Unlike the add path, a zero
        /// balance here does not run OKClick.
        /// </summary>
        private void EditChequeClick()
        {
            if (dtGCheque.RowCount > 0)
            {
                decimal dMoney = 0;

                fCPayAddEdit FCPayAddEdit = new fCPayAddEdit();
                FCPayAddEdit.fParent = this;
                FCPayAddEdit.iMode = 1;//Edit
                FCPayAddEdit.myClass = myClass;
                FCPayAddEdit.lLoginONumber = lLoginONumber;
                FCPayAddEdit.lSupplierNumber = lSupplierNumber;
                FCPayAddEdit.strSupplierName = lbSupplierName.Text;
                FCPayAddEdit.iFromBuy = iFromBuy;
                FCPayAddEdit.lBuyNumber = lBuyNumber;
                FCPayAddEdit.lBFINumber = Convert.ToInt32(dtGCheque.GetRow(dtGCheque.Row).Cells["BFINumber"].Value);
                FCPayAddEdit.tbChequeMoney.Text = Convert.ToDecimal(dtGCheque.GetRow(dtGCheque.Row).Cells["ChequeMoney"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                FCPayAddEdit.tbMoney.Text = Convert.ToDecimal(dtGCheque.GetRow(dtGCheque.Row).Cells["MoneyPay"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                FCPayAddEdit.tbBFIBranchName.Text = Convert.ToString(dtGCheque.GetRow(dtGCheque.Row).Cells["BFIBranchName"].Value).ToString().TrimEnd();
                FCPayAddEdit.tbChequeNumber.Text = Convert.ToString(dtGCheque.GetRow(dtGCheque.Row).Cells["ChequeNumber"].Value).ToString().TrimEnd();
                FCPayAddEdit.dpChequeDate.Value = Convert.ToDateTime(dtGCheque.GetRow(dtGCheque.Row).Cells["ChequeDate"].Value);
                FCPayAddEdit.tbPayName.Text = Convert.ToString(dtGCheque.GetRow(dtGCheque.Row).Cells["PayName"].Value).ToString().TrimEnd();
                FCPayAddEdit.tbAccountNumber.Text = Convert.ToString(dtGCheque.GetRow(dtGCheque.Row).Cells["AccountNumber"].Value).ToString().TrimEnd();
                FCPayAddEdit.tbAccountName.Text = Convert.ToString(dtGCheque.GetRow(dtGCheque.Row).Cells["AccountName"].Value).ToString().TrimEnd();
                FCPayAddEdit.dpPayDate.Value = Convert.ToDateTime(dtGCheque.GetRow(dtGCheque.Row).Cells["PayDate"].Value);
                // The dialog's total is the balance as if this cheque were not there. For example,
                // a balance of 1,000 and a cheque MoneyPay of 500 give 1,500, while lbRemainPay
                // still shows 1,000.
                dMoney = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) + Convert.ToDecimal(myClass.CutComma(FCPayAddEdit.tbMoney.Text));
                FCPayAddEdit.lbTotalRemainPay.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                FCPayAddEdit.lbRemainPay.Text = lbRemainPay.Text;
                if (FCPayAddEdit.ShowDialog() == DialogResult.OK)
                {
                    dMoney = 0;
                    for (int i = 0; i < dtGCheque.RowCount; i++)
                    {
                        dMoney = dMoney + Convert.ToDecimal(dtGCheque.GetRow(i).Cells["MoneyPay"].Value);
                    }
                    lbCheque.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    lbRemainPay.Text = FCPayAddEdit.lbRemainPay.Text;
                    btOK.Focus();
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ เช็ค ที่ต้องการจะแก้ไข เพียง 1 รายการ ก่อนกดปุ่ม Edit !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btDeleteCheque_Click(object sender, EventArgs e)
        {
            DeleteChequeClick();
        }

        /// <summary>
        /// Needs a current row, then asks for confirmation with No as the default (Button2). The
        /// balance is first reset to its value with no cheques (balance plus lbCheque). The row is
        /// then removed, the remaining MoneyPay values are summed, and that sum is subtracted
        /// again.
        /// </summary>
        private void DeleteChequeClick()
        {
            if (dtGCheque.Row >= 0)
            {
                if (MessageBox.Show("คุณต้องการลบรายการ เช็ค ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    int i = 0;
                    decimal dMoney;
                    decimal RemainPayDecimal = 0;

                    // For example, a balance of 1,000 with cheques of 2,000 and 1,000 (lbCheque
                    // 3,000) gives 4,000 here. Deleting the 1,000 cheque leaves a sum of 2,000, so
                    // the new balance is 2,000 and lbCheque becomes 2,000.
                    RemainPayDecimal = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) + Convert.ToDecimal(myClass.CutComma(lbCheque.Text));

                    // The grid row's RowIndex is used as the DataTable row index. AcceptChanges
                    // then turns the Delete mark into an actual removal, so the table holds only
                    // live rows when the grid is summed below.
                    ChequeDataSet.Tables["Cheque"].Rows[dtGCheque.GetRow(dtGCheque.Row).RowIndex].Delete();
                    ChequeDataSet.Tables["Cheque"].AcceptChanges();

                    dMoney = 0;
                    for (i = 0; i < dtGCheque.RowCount; i++)
                    {
                        dMoney = dMoney + Convert.ToDecimal(dtGCheque.GetRow(i).Cells["MoneyPay"].Value);
                    }
                    lbCheque.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                    RemainPayDecimal = RemainPayDecimal - dMoney;
                    lbRemainPay.Text = RemainPayDecimal.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    lbNumberItemsCheque.Text = dtGCheque.RowCount.ToString() + " รายการ";
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ เช็ค ที่ต้องการจะลบ ก่อนกดปุ่ม Delete!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Follows the cheque add path for transfers. The balance seeds the dialog's total and
        /// remaining amounts, and the supplier name becomes the default destination account name.
        /// Unlike the cheque dialog, this one receives no iFromBuy or lBuyNumber. On OK the
        /// transfer tab is selected, lbTransfer is rebuilt by summing MoneyPay over the grid, and a
        /// zero balance runs OKClick.
        /// </summary>
        private void btTransfer_Click(object sender, EventArgs e)
        {
            int i = 0;
            decimal dMoney = 0;

            fTransferPayAddEdit FTransferPayAddEdit = new fTransferPayAddEdit();
            FTransferPayAddEdit.fParent = this;
            FTransferPayAddEdit.iMode = 0;//Add
            FTransferPayAddEdit.lbTotalRemainPay.Text = lbRemainPay.Text;
            FTransferPayAddEdit.lbRemainPay.Text = lbRemainPay.Text;
            FTransferPayAddEdit.myClass = myClass;
            FTransferPayAddEdit.lLoginONumber = lLoginONumber;
            FTransferPayAddEdit.tbAccountName.Text = lbSupplierName.Text;
            FTransferPayAddEdit.strSupplierName = lbSupplierName.Text;
            FTransferPayAddEdit.lSupplierNumber = lSupplierNumber;
            FTransferPayAddEdit.lBranchNumber = lBranchNumber;
            if (FTransferPayAddEdit.ShowDialog() == DialogResult.OK)
            {
                tabControl1.SelectedTab = tpTransfer;

                dMoney = 0;
                for (i = 0; i < dtGTransfer.RowCount; i++)
                {
                    dMoney = dMoney + Convert.ToDecimal(dtGTransfer.GetRow(i).Cells["MoneyPay"].Value);
                }
                lbTransfer.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                lbRemainPay.Text = FTransferPayAddEdit.lbRemainPay.Text;
                btOK.Focus();
                if (Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) == 0)
                {
                    OKClick();
                }
            }
        }

        /// <summary>
        /// Double-clicking a row takes the same path as the Edit button and as Enter on the focused
        /// grid.
        /// </summary>
        private void dtGCheque_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            EditChequeClick();
        }

        private void btEditTransfer_Click(object sender, EventArgs e)
        {
            EditTransferClick();
        }

        /// <summary>
        /// Mirrors EditChequeClick for transfers. The From fields go into the dialog's labels, the
        /// To fields into its text boxes, and TransferMoney, BankCharge and MoneyPay go in as
        /// plain-format text. The dialog's total is the balance plus this row's MoneyPay; for
        /// example, a balance of 300 and MoneyPay of 700 give 1,000. On OK lbTransfer is re-summed
        /// and the balance is copied back, with no automatic OKClick.
        /// </summary>
        private void EditTransferClick()
        {
            if (dtGTransfer.RowCount > 0)
            {
                decimal dMoney = 0;

                fTransferPayAddEdit FTransferPayAddEdit = new fTransferPayAddEdit();
                FTransferPayAddEdit.fParent = this;
                FTransferPayAddEdit.iMode = 1;//Edit
                FTransferPayAddEdit.myClass = myClass;
                FTransferPayAddEdit.lLoginONumber = lLoginONumber;
                FTransferPayAddEdit.lBranchNumber = lBranchNumber;
                FTransferPayAddEdit.lSupplierNumber = lSupplierNumber;
                FTransferPayAddEdit.strSupplierName = lbSupplierName.Text;
                FTransferPayAddEdit.lbAccountID.Text = Convert.ToInt32(dtGTransfer.GetRow(dtGTransfer.Row).Cells["AccountID"].Value).ToString();
                FTransferPayAddEdit.lbBankName.Text = Convert.ToString(dtGTransfer.GetRow(dtGTransfer.Row).Cells["FromBankName"].Value).ToString().TrimEnd();
                FTransferPayAddEdit.lbAccountNumber.Text = Convert.ToString(dtGTransfer.GetRow(dtGTransfer.Row).Cells["FromAccountNumber"].Value).ToString().TrimEnd();
                FTransferPayAddEdit.lbAccountName.Text = Convert.ToString(dtGTransfer.GetRow(dtGTransfer.Row).Cells["FromAccountName"].Value).ToString().TrimEnd();
                FTransferPayAddEdit.lbBFIBranchName.Text = Convert.ToString(dtGTransfer.GetRow(dtGTransfer.Row).Cells["FromBFIBranchName"].Value).ToString().TrimEnd();
                FTransferPayAddEdit.lbAccountType.Text = Convert.ToString(dtGTransfer.GetRow(dtGTransfer.Row).Cells["FromAccountType"].Value).ToString().TrimEnd();
                FTransferPayAddEdit.lBFINumber = Convert.ToInt32(dtGTransfer.GetRow(dtGTransfer.Row).Cells["ToBFINumber"].Value);
                FTransferPayAddEdit.tbAccountNumber.Text = Convert.ToString(dtGTransfer.GetRow(dtGTransfer.Row).Cells["ToAccountNumber"].Value).ToString().TrimEnd();
                FTransferPayAddEdit.tbAccountName.Text = Convert.ToString(dtGTransfer.GetRow(dtGTransfer.Row).Cells["ToAccountName"].Value).ToString().TrimEnd();
                FTransferPayAddEdit.tbBFIBranchName.Text = Convert.ToString(dtGTransfer.GetRow(dtGTransfer.Row).Cells["ToBFIBranchName"].Value).ToString().TrimEnd();
                // This reads the cell's Value, which stays the stored integer. The formatting
                // handler replaces only the cell's display Text with the account type name.
                FTransferPayAddEdit.m_iAccountType = Convert.ToInt32(dtGTransfer.GetRow(dtGTransfer.Row).Cells["ToAccountType"].Value);
                FTransferPayAddEdit.tbTransferMoney.Text = Convert.ToDecimal(dtGTransfer.GetRow(dtGTransfer.Row).Cells["TransferMoney"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                FTransferPayAddEdit.tbBankCharge.Text = Convert.ToDecimal(dtGTransfer.GetRow(dtGTransfer.Row).Cells["BankCharge"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                FTransferPayAddEdit.tbMoney.Text = Convert.ToDecimal(dtGTransfer.GetRow(dtGTransfer.Row).Cells["MoneyPay"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                FTransferPayAddEdit.dpPayDate.Value = Convert.ToDateTime(dtGTransfer.GetRow(dtGTransfer.Row).Cells["PayDate"].Value);
                dMoney = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) + Convert.ToDecimal(myClass.CutComma(FTransferPayAddEdit.tbMoney.Text));
                FTransferPayAddEdit.lbTotalRemainPay.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                FTransferPayAddEdit.lbRemainPay.Text = lbRemainPay.Text;
                if (FTransferPayAddEdit.ShowDialog() == DialogResult.OK)
                {
                    dMoney = 0;
                    for (int i = 0; i < dtGTransfer.RowCount; i++)
                    {
                        dMoney = dMoney + Convert.ToDecimal(dtGTransfer.GetRow(i).Cells["MoneyPay"].Value);
                    }
                    lbTransfer.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    lbRemainPay.Text = FTransferPayAddEdit.lbRemainPay.Text;
                    btOK.Focus();
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ โอนเงิน ที่ต้องการจะแก้ไข เพียง 1 รายการ ก่อนกดปุ่ม Edit !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void dtGTransfer_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            EditTransferClick();
        }

        private void btDeleteTransfer_Click(object sender, EventArgs e)
        {
            DeleteTransferClick();
        }

        /// <summary>
        /// Uses the same arithmetic as DeleteChequeClick. For example, a balance of 0 with
        /// transfers of 1,000 and 1,500 (lbTransfer 2,500) resets to 2,500. Deleting the 1,500
        /// transfer leaves a sum of 1,000, so the balance becomes 1,500.
        /// </summary>
        private void DeleteTransferClick()
        {
            if (dtGTransfer.Row >= 0)
            {
                if (MessageBox.Show("คุณต้องการลบรายการ เงินโอน ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    int i = 0;
                    decimal dMoney;
                    decimal RemainPayDecimal = 0;

                    RemainPayDecimal = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) + Convert.ToDecimal(myClass.CutComma(lbTransfer.Text));

                    TransferDataSet.Tables["Transfer"].Rows[dtGTransfer.GetRow(dtGTransfer.Row).RowIndex].Delete();
                    TransferDataSet.Tables["Transfer"].AcceptChanges();

                    dMoney = 0;
                    for (i = 0; i < dtGTransfer.RowCount; i++)
                    {
                        dMoney = dMoney + Convert.ToDecimal(dtGTransfer.GetRow(i).Cells["MoneyPay"].Value);
                    }
                    lbTransfer.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                    RemainPayDecimal = RemainPayDecimal - dMoney;
                    lbRemainPay.Text = RemainPayDecimal.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    lbNumberItemsTransfer.Text = dtGTransfer.RowCount.ToString() + " รายการ";
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ เงินโอน ที่ต้องการจะลบ ก่อนกดปุ่ม Delete!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Styles each record row of the transfer grid as it is formatted; other row types are left
        /// alone. A zero BankCharge is drawn in ColorZeroFore and any other value in black. The
        /// integer in ToAccountType is then swapped for the matching display name, so that integer
        /// must be a valid index into myClass.m_strBankAccountType.
        /// </summary>
        private void dtGTransfer_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                decimal decMoney = 0;
                long lRealNumber = 0;

                decMoney = Convert.ToDecimal(e.Row.Cells["BankCharge"].Value);
                lRealNumber = Convert.ToInt32(e.Row.Cells["ToAccountType"].Value);

                // Both branches assign a style, so each formatting pass sets the colour from the
                // cell's current value.
                if (Convert.ToDecimal(e.Row.Cells["BankCharge"].Value) == 0)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle MyStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    MyStyle.ForeColor = ColorZeroFore;
                    e.Row.Cells["BankCharge"].FormatStyle = MyStyle;
                }
                else
                {
                    Janus.Windows.GridEX.GridEXFormatStyle MyStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    MyStyle.ForeColor = Color.Black;
                    e.Row.Cells["BankCharge"].FormatStyle = MyStyle;
                }

                e.Row.Cells["ToAccountType"].Text = myClass.m_strBankAccountType[lRealNumber];
            }
        }

        private void btCreditNote_Click(object sender, EventArgs e)
        {
            btCreditNoteClick();
        }

        /// <summary>
        /// Opens the credit-note dialog in add mode, with the balance as both its total and its
        /// remaining amount and with iFromBuy and lBuyNumber forwarded. On OK the credit-note tab
        /// is selected, lbCreditNote is rebuilt by summing MoneyPay over every grid row, the
        /// balance is copied from the dialog, and a zero balance runs OKClick.
        /// </summary>
        private void btCreditNoteClick()
        {
            int i = 0;
            decimal dMoney = 0;

            fCNSupplierPayAddEdit FCNSupplierPayAddEdit = new fCNSupplierPayAddEdit();
            FCNSupplierPayAddEdit.fParent = this;
            FCNSupplierPayAddEdit.iMode = 0;//Add
            FCNSupplierPayAddEdit.myClass = myClass;
            FCNSupplierPayAddEdit.lLoginONumber = lLoginONumber;
            FCNSupplierPayAddEdit.lSupplierNumber = lSupplierNumber;
            FCNSupplierPayAddEdit.strSupplierName = lbSupplierName.Text;
            FCNSupplierPayAddEdit.lbTotalRemainPay.Text = lbRemainPay.Text;
            FCNSupplierPayAddEdit.lbRemainPay.Text = lbRemainPay.Text;
            FCNSupplierPayAddEdit.lBranchNumber = lBranchNumber;
            FCNSupplierPayAddEdit.iFromBuy = iFromBuy;
            FCNSupplierPayAddEdit.lBuyNumber = lBuyNumber;
            if (FCNSupplierPayAddEdit.ShowDialog() == DialogResult.OK)
            {
                tabControl1.SelectedTab = tpCreditNote;

                dMoney = 0;
                for (i = 0; i < dtGCreditNote.RowCount; i++)
                {
                    dMoney = dMoney + Convert.ToDecimal(dtGCreditNote.GetRow(i).Cells["MoneyPay"].Value);
                }
                lbCreditNote.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                lbRemainPay.Text = FCNSupplierPayAddEdit.lbRemainPay.Text;
                btOK.Focus();
                if (Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) == 0)
                {
                    OKClick();
                }
            }
        }

        /// <summary>
        /// Fades zero ReturnMoney cells using the same grey and black rule as the transfer grid's
        /// BankCharge. Other columns keep the grid's default style.
        /// </summary>
        private void dtGCreditNote_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                decimal decMoney = 0;

                decMoney = Convert.ToDecimal(e.Row.Cells["ReturnMoney"].Value);

                if (Convert.ToDecimal(e.Row.Cells["ReturnMoney"].Value) == 0)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle MyStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    MyStyle.ForeColor = ColorZeroFore;
                    e.Row.Cells["ReturnMoney"].FormatStyle = MyStyle;
                }
                else
                {
                    Janus.Windows.GridEX.GridEXFormatStyle MyStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    MyStyle.ForeColor = Color.Black;
                    e.Row.Cells["ReturnMoney"].FormatStyle = MyStyle;
                }
            }
        }

        private void btEditCreditNote_Click(object sender, EventArgs e)
        {
            EditCreditNoteClick();
        }

        /// <summary>
        /// Loads the current row into both the dialog's m_ fields and its display labels: ID,
        /// BillNumber, TotalPrice, ReturnMoney (through ExcVatS), RemainMoney (through EditVatS,
        /// shown inside MAX (...)) and DocDate as a long date. MoneyPay goes into the text box
        /// without commas. On OK lbCreditNote is re-summed and the balance is copied back, with no
        /// automatic OKClick.
        /// </summary>
        private void EditCreditNoteClick()
        {
            if (dtGCreditNote.RowCount > 0)
            {
                long lID = 0;
                string strBillNumber = "";
                DateTime DocDate = System.DateTime.Now;
                decimal ExcVatS = 0;
                decimal EditVatS = 0;
                decimal CNPrice = 0;
                decimal dMoney = 0;

                fCNSupplierPayAddEdit FCNSupplierPayAddEdit = new fCNSupplierPayAddEdit();
                FCNSupplierPayAddEdit.fParent = this;
                FCNSupplierPayAddEdit.iMode = 1;//Edit
                FCNSupplierPayAddEdit.myClass = myClass;
                FCNSupplierPayAddEdit.lLoginONumber = lLoginONumber;
                FCNSupplierPayAddEdit.lSupplierNumber = lSupplierNumber;
                FCNSupplierPayAddEdit.strSupplierName = lbSupplierName.Text;
                FCNSupplierPayAddEdit.lBranchNumber = lBranchNumber;
                FCNSupplierPayAddEdit.iFromBuy = iFromBuy;
                FCNSupplierPayAddEdit.lBuyNumber = lBuyNumber;
                lID = Convert.ToInt32(dtGCreditNote.GetRow(dtGCreditNote.Row).Cells["ID"].Value);
                FCNSupplierPayAddEdit.m_lID = lID;
                FCNSupplierPayAddEdit.lbID.Text = lID.ToString();
                strBillNumber = Convert.ToString(dtGCreditNote.GetRow(dtGCreditNote.Row).Cells["BillNumber"].Value).ToString().TrimEnd();
                FCNSupplierPayAddEdit.m_strBillNumber = strBillNumber;
                FCNSupplierPayAddEdit.lbBillNumber.Text = strBillNumber;
                CNPrice = Convert.ToDecimal(dtGCreditNote.GetRow(dtGCreditNote.Row).Cells["TotalPrice"].Value);
                FCNSupplierPayAddEdit.m_dTotalPrice = CNPrice;
                FCNSupplierPayAddEdit.lbCNMoney.Text = CNPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                ExcVatS = Convert.ToDecimal(dtGCreditNote.GetRow(dtGCreditNote.Row).Cells["ReturnMoney"].Value);
                FCNSupplierPayAddEdit.m_dReturnMoney = ExcVatS;
                FCNSupplierPayAddEdit.lbMoneyUse.Text = "ใช้หักหนี้บิลซื้อไปแล้ว (" + ExcVatS.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                EditVatS = Convert.ToDecimal(dtGCreditNote.GetRow(dtGCreditNote.Row).Cells["RemainMoney"].Value);
                FCNSupplierPayAddEdit.m_dRemainMoney = EditVatS;
                FCNSupplierPayAddEdit.lbMoneyLeft.Text = "MAX (" + EditVatS.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                DocDate = Convert.ToDateTime(dtGCreditNote.GetRow(dtGCreditNote.Row).Cells["DocDate"].Value);
                FCNSupplierPayAddEdit.m_dtDocDate = DocDate;
                FCNSupplierPayAddEdit.lbDocDate.Text = DocDate.ToLongDateString();
                FCNSupplierPayAddEdit.tbMoney.Text = Convert.ToDecimal(dtGCreditNote.GetRow(dtGCreditNote.Row).Cells["MoneyPay"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                // The dialog's total is the balance plus this credit note's MoneyPay. For example,
                // a balance of 0 with MoneyPay 400 gives 400.
                dMoney = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) + Convert.ToDecimal(myClass.CutComma(FCNSupplierPayAddEdit.tbMoney.Text));
                FCNSupplierPayAddEdit.lbTotalRemainPay.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                FCNSupplierPayAddEdit.lbRemainPay.Text = lbRemainPay.Text;
                if (FCNSupplierPayAddEdit.ShowDialog() == DialogResult.OK)
                {
                    dMoney = 0;
                    for (int i = 0; i < dtGCreditNote.RowCount; i++)
                    {
                        dMoney = dMoney + Convert.ToDecimal(dtGCreditNote.GetRow(i).Cells["MoneyPay"].Value);
                    }
                    lbCreditNote.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    lbRemainPay.Text = FCNSupplierPayAddEdit.lbRemainPay.Text;
                    btOK.Focus();
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ ลดหนี้ ที่ต้องการจะแก้ไข เพียง 1 รายการ ก่อนกดปุ่ม Edit !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btDeleteCreditNote_Click(object sender, EventArgs e)
        {
            DeleteCreditNoteClick();
        }

        /// <summary>
        /// Uses the same arithmetic as DeleteChequeClick. For example, a balance of 200 with credit
        /// notes of 300 and 500 (lbCreditNote 800) resets to 1,000. Deleting the 300 note leaves a
        /// sum of 500, so the balance becomes 500.
        /// </summary>
        private void DeleteCreditNoteClick()
        {
            if (dtGCreditNote.Row >= 0)
            {
                if (MessageBox.Show("คุณต้องการลบรายการ ลดหนี้ ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    int i = 0;
                    decimal dMoney;
                    decimal RemainPayDecimal = 0;

                    RemainPayDecimal = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) + Convert.ToDecimal(myClass.CutComma(lbCreditNote.Text));

                    CreditNoteDataSet.Tables["CreditNote"].Rows[dtGCreditNote.GetRow(dtGCreditNote.Row).RowIndex].Delete();
                    CreditNoteDataSet.Tables["CreditNote"].AcceptChanges();

                    dMoney = 0;
                    for (i = 0; i < dtGCreditNote.RowCount; i++)
                    {
                        dMoney = dMoney + Convert.ToDecimal(dtGCreditNote.GetRow(i).Cells["MoneyPay"].Value);
                    }
                    lbCreditNote.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                    RemainPayDecimal = RemainPayDecimal - dMoney;
                    lbRemainPay.Text = RemainPayDecimal.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    lbNumberItemsCreditNote.Text = dtGCreditNote.RowCount.ToString() + " รายการ";
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ ลดหนี้ ที่ต้องการจะลบ ก่อนกดปุ่ม Delete!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void dtGCreditNote_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            EditCreditNoteClick();
        }

        /// <summary>
        /// Adds the advance amount already applied back, so the dialog sees the balance without it.
        /// For example, a balance of 500 with 300 already taken opens the dialog at 800. A negative
        /// result shows an error and opens nothing. On OK lbAdvanceCN is replaced by the dialog's
        /// m_dMoneyReceive rather than added to, the balance is copied from the dialog, and a zero
        /// balance runs OKClick.
        /// </summary>
        private void btAdvanceCN_Click(object sender, EventArgs e)
        {
            decimal dRemain = 0;

            dRemain = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) + Convert.ToDecimal(myClass.CutComma(lbAdvanceCN.Text));
            // Zero passes this test, so the advance dialog still opens when nothing is owed after
            // adding the old advance back.
            if (dRemain >= 0)
            {
                fACNSupplierPay FACNSupplierPay = new fACNSupplierPay();
                decimal dMoney = 0;
                FACNSupplierPay.fParent = this;
                FACNSupplierPay.myClass = myClass;
                FACNSupplierPay.lLoginONumber = lLoginONumber;
                FACNSupplierPay.lSupplierNumber = lSupplierNumber;
                FACNSupplierPay.strSupplierName = lbSupplierName.Text;
                FACNSupplierPay.lbTotalRemainPay.Text = dRemain.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                FACNSupplierPay.lbRemainPay.Text = dRemain.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                FACNSupplierPay.m_dOldAdvanceCNPayMoney = m_dOldAdvanceCNPayMoney;
                if (FACNSupplierPay.ShowDialog() == DialogResult.OK)
                {
                    dMoney = FACNSupplierPay.m_dMoneyReceive;
                    lbAdvanceCN.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    lbRemainPay.Text = FACNSupplierPay.lbRemainPay.Text;
                    btOK.Focus();
                    if (Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) == 0)
                    {
                        OKClick();
                    }
                }
            }
            else
            {
                MessageBox.Show("ไม่สามารถชำระโดยการหักจากเงินที่ชำระไว้ล่วงหน้าได้ เนื่องจากยอดค้างชำระคงเหลือติดลบ !", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}

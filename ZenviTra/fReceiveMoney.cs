/*
 * Collects payment against an outstanding balance using one cash entry, one advance-deposit entry,
 * and lists of credit card, loan, cheque, transfer, credit note and money card entries. The
 * running balance exists only as formatted text in lbRemainPay. Each method button opens a
 * sub-dialog seeded with that text, and on OK this form re-sums the method's MoneyReceive cells
 * into its total label and copies the sub-dialog's new balance back. InitDataSet builds the
 * per-method tables in the constructor, Load binds them to the grids, and the list sub-dialogs
 * receive this form as fParent. Deletes here restore the balance by adding back the old method
 * total and subtracting the recomputed one. When an add step leaves the balance at exactly zero,
 * OKClick applies the sale and credit rules and sets DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using ZenviTra.Properties;



namespace ZenviTra
{
    /// <summary>
    /// The form keeps its running balance as label text rather than in a decimal field. Each step
    /// therefore parses a label with myClass.CutComma and writes the result back with
    /// GetDecimalPlacesFormatStringWithComma. Several checks compare label texts directly, so a
    /// format change must be made for every balance label at once.
    /// </summary>
    public class fReceiveMoney : System.Windows.Forms.Form
    {
        /// <summary>
        /// Public. Its text becomes the default cheque owner and is passed as the customer name to
        /// the credit note and advance deposit dialogs.
        /// </summary>
        public System.Windows.Forms.Label lbCustomerName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Public and display-only. Nothing in this form reads or changes the bill count.
        /// </summary>
        public System.Windows.Forms.Label lbNumberOfBill;
        /// <summary>
        /// The total and paid figures are display-only here. Load hides both rows, with their
        /// captions and unit labels, when the dialog runs inside a sale.
        /// </summary>
        public System.Windows.Forms.Label lbTotalMoney;
        private System.Windows.Forms.Label lbTotalMoneyB;
        private System.Windows.Forms.Label lbTotalMoneyT;
        public System.Windows.Forms.Label lbPaidMoney;
        private System.Windows.Forms.Label lbPaidMoneyB;
        private System.Windows.Forms.Label lbPaidMoneyT;
        /// <summary>
        /// Starting balance. This form never writes it, so its text comes from outside or stays at
        /// the designer's 0. It is the fixed reference that lbRemainPay is compared with to tell
        /// whether anything has been collected.
        /// </summary>
        public System.Windows.Forms.Label lbTotalRemainPay;
        private System.Windows.Forms.Label lbTotalRemainPayB;
        private System.Windows.Forms.Label lbTotalRemainPayT;
        /// <summary>
        /// Running balance after everything entered so far, rewritten by every add, edit and
        /// delete. Add steps that leave it at exactly zero call OKClick. A negative value, meaning
        /// overpayment, blocks new credit card, loan, cheque, transfer, credit note and money card
        /// entries.
        /// </summary>
        public System.Windows.Forms.Label lbRemainPay;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btLoan;
        private System.Windows.Forms.Label lbChequeB;
        /// <summary>
        /// Sum of MoneyReceive over the loan rows. The loan delete adds this figure back to the
        /// balance before subtracting the recomputed sum, so it must stay in step with the grid.
        /// </summary>
        public System.Windows.Forms.Label lbLoan;
        private System.Windows.Forms.Label lbLoanB;
        /// <summary>
        /// Sum of MoneyReceive over the credit card rows. It is rebuilt from the grid after each
        /// add, edit and delete, and the delete path uses it to restore the balance.
        /// </summary>
        public System.Windows.Forms.Label lbCreditCard;
        private System.Windows.Forms.Label lbCreditCardB;
        /// <summary>
        /// Sum of MoneyReceive over the cheque rows. DeleteCheque adds it back to the balance and
        /// then subtracts the new sum taken from the table.
        /// </summary>
        public System.Windows.Forms.Label lbCheque;
        private System.Windows.Forms.Button btCreditCard;
        private System.Windows.Forms.Button btTransfer;
        private System.Windows.Forms.Button btCheque;
        private System.Windows.Forms.Label lbTransferB;
        private System.Windows.Forms.Label lbCashB;
        /// <summary>
        /// Sum of MoneyReceive over the transfer rows, kept and used the same way as the other list
        /// totals.
        /// </summary>
        public System.Windows.Forms.Label lbTransfer;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btCash;
        /// <summary>
        /// Shows dCashReceiveNet from the latest cash entry, not a running sum. btCashClick adds it
        /// back to the balance before offering the cash dialog, so a new cash entry replaces the
        /// old one.
        /// </summary>
        public System.Windows.Forms.Label lbCash;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpCheque;
        private System.Windows.Forms.Button btDeleteCheque;
        private System.Windows.Forms.Button btEditCheque;
        private System.Windows.Forms.Label lbChequeDetail;
        /// <summary>
        /// Public grid, bound in Load to the Cheque table. It is the only grid whose Enter and
        /// Delete keys are handled by ProcessCmdKey.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGCheque;
        /// <summary>
        /// Item-count labels are refreshed in this form only by the delete paths. Add and edit
        /// leave the label as it was.
        /// </summary>
        public System.Windows.Forms.Label lbNumberItemsCheque;
        private System.Windows.Forms.TabPage tpTransfer;
        private System.Windows.Forms.Button btDeleteTransfer;
        private System.Windows.Forms.Button btEditTransfer;
        private System.Windows.Forms.Label lbTransferDetail;
        public Janus.Windows.GridEX.GridEX dtGTransfer;
        public System.Windows.Forms.Label lbNumberItemsTransfer;
        private System.Windows.Forms.TabPage tpCreditNote;
        private System.Windows.Forms.Button btDeleteCreditNote;
        private System.Windows.Forms.Button btEditCreditNote;
        private System.Windows.Forms.Label label5;
        public Janus.Windows.GridEX.GridEX dtGCreditNote;
        public System.Windows.Forms.Label lbNumberItemsCreditNote;
        /// <summary>
        /// Sum of MoneyReceive over the credit note rows. DeleteCreditNoteClick adds it back to the
        /// balance before the new sum is subtracted.
        /// </summary>
        public System.Windows.Forms.Label lbCreditNote;
        private System.Windows.Forms.Button btCreditNote;
        private System.Windows.Forms.Label lbCreditNoteB;
        public System.Windows.Forms.Label lbHeadDetail;
        private System.Windows.Forms.TabPage tpCreditCard;
        private System.Windows.Forms.TabPage tpLoan;
        private System.Windows.Forms.Button btDeleteCreditCard;
        private System.Windows.Forms.Button btEditCreditCard;
        private System.Windows.Forms.Label label4;
        public Janus.Windows.GridEX.GridEX dtGCCard;
        public System.Windows.Forms.Label lbNumberItemsCreditCard;
        private System.Windows.Forms.Button btDeleteLoan;
        private System.Windows.Forms.Button btEditLoan;
        private System.Windows.Forms.Label label6;
        public Janus.Windows.GridEX.GridEX dtGLoan;
        public System.Windows.Forms.Label lbNumberItemsLoan;
        /// <summary>
        /// Sum of MoneyReceive over the money card rows. Load shows it only when
        /// myClass.bCanUseMCard is true.
        /// </summary>
        public System.Windows.Forms.Label lbMCard;
        private System.Windows.Forms.Button btMCard;
        private System.Windows.Forms.Label lbMCardB;
        private System.Windows.Forms.TabPage tpMCard;
        private System.Windows.Forms.Button btDeleteMCard;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Bound to the MCard table. The money card tab has a delete button but no edit button or
        /// double-click handler, so rows can only be added or removed.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGMCard;
        public System.Windows.Forms.Label lbNumberItemsMCard;
        /// <summary>
        /// Advance deposit figure. No grid or DataSet stands behind it, so in this form the amount
        /// exists only as this label's text.
        /// </summary>
        public System.Windows.Forms.Label lbAdvanceCN;
        private System.Windows.Forms.Button btAdvanceCN;
        private System.Windows.Forms.Label lbAdvanceCNB;

        /// <summary>
        /// Never assigned in this form, so it must be set before Load. Load reads the connection
        /// string, rights and feature flags through it, and every sub-dialog receives the same
        /// instance.
        /// </summary>
        public MyClass myClass;

        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and Dispose skips it.
        /// </summary>
        System.ComponentModel.Container components = null;

        /// <summary>
        /// This is true when the dialog is opened from the sale screen, where a credit sale and the
        /// credit limit apply.
        /// </summary>
        public bool iFromSell = false; // true = รับเงินจากลูกค้าตอนขาย
        /// <summary>
        /// This is set to true only by OKClick, and it tells the closing handler not to ask for
        /// confirmation.
        /// </summary>
        public bool CanClose = false; // กดปุ่ม OK หรือกด X ปิดหน้าจอฯ

        /// <summary>
        /// The four cash figures are written together, and only when the cash dialog returns OK
        /// without switching to money card. A later cash entry overwrites all four.
        /// </summary>
        public decimal dCashPrice = 0; // ยอดเงินสดที่รับ
        public decimal dCashChangeMoney = 0; // ยอดเงินทอน
        public decimal dCashReceiveMoney = 0; // ยอดเงินสุทธิสด (หักเงินทอน)
        public decimal dCashReceiveNet = 0; // ยอดเงินสุทธิสด (ลบเงินเกิน) ที่ใส่เข้าระบบ

        /// <summary>
        /// Set in Load from the active currency with the lowest ID, then handed to the cash dialog.
        /// </summary>
        public string m_strSystemCurrencyName = ""; // ชื่อสกุลเงินในระบบ
        /// <summary>
        /// Copied from the cash dialog on each cash OK. This form does not act on it itself.
        /// </summary>
        public bool m_bShowChangeMoney = false; // true แสดงยอดเงินทอน

        /// <summary>
        /// These are passed on to the sub-dialogs, which need them to record entries against the
        /// right login, customer and branch.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Besides being passed to sub-dialogs, the customer number selects the Sell rows summed by
        /// GetCustomerUnpaidMoney.
        /// </summary>
        public long lCustomerNumber = 0;
        /// <summary>
        /// Also used by btCheque_Click to look up the branch name that becomes the default payee.
        /// </summary>
        public long lBranchNumber = 0;
        /// <summary>
        /// Passed unchanged to the cash dialog. This form does not interpret it.
        /// </summary>
        public int iSellAutoReceiveCash = 1;
        /// <summary>
        /// 0 automatically opens cash, 2 automatically opens money card when it is permitted, and
        /// any other value opens nothing.
        /// </summary>
        public int iSellAutoPressCashButton = 1;

        /// <summary>
        /// The limit is checked only when m_bLimitCreditMoney is true, and it compares old unpaid
        /// debt plus this bill with m_dCreditMoney.
        /// </summary>
        public bool m_bLimitCreditMoney = false;
        /// <summary>
        /// Used only on the sale path of OKClick and only while online. A payment outside a sale is
        /// never checked against it.
        /// </summary>
        public decimal m_dCreditMoney = 0;

        /// <summary>
        /// Each method's rows are written by its sub-dialog and read back by the caller after OK.
        /// </summary>
        public DataSet CCardDataSet = new DataSet();
        public DataSet LoanDataSet = new DataSet();
        public DataSet ChequeDataSet = new DataSet();
        public DataSet TransferDataSet = new DataSet();
        public DataSet CreditNoteDataSet = new DataSet();
        public DataSet MCardDataSet = new DataSet();

        /// <summary>
        /// Filled from the database in Load. The cash dialog receives a Copy, so edits made there
        /// never change this set.
        /// </summary>
        public DataSet CurrencyDataSet = new DataSet();
        /// <summary>
        /// Holds the per-currency cash breakdown of the latest cash entry. btCashClick replaces the
        /// whole object on each cash OK.
        /// </summary>
        public DataSet DrawerCurrencyDataSet = new DataSet();

        /// <summary>
        /// Read in Load. Without this right, a sale cannot be left with a positive balance.
        /// </summary>
        bool m_bCanCreateCreditSell = false;
        /// <summary>
        /// These four rights are read in Load. They decide which add buttons and total labels stay
        /// visible and whether each edit button is enabled.
        /// </summary>
        bool m_bCanReceiveCCard = false;
        bool m_bCanReceiveLoan = false;
        bool m_bCanReceiveCheque = false;
        bool m_bCanReceiveTransfer = false;



        /// <summary>
        /// Builds the controls and then the empty payment tables. No database work happens until
        /// Load.
        /// </summary>
        public fReceiveMoney()
        {
            InitializeComponent();

            // InitDataSet must follow InitializeComponent and come before Load, because Load binds
            // each grid to its table by name and calls RetrieveStructure on it.
            InitDataSet();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on the disposing path. base.Dispose then handles the
            // form and its controls.
            if (disposing)
            {
                if (components != null)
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
            this.lbCustomerName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbNumberOfBill = new System.Windows.Forms.Label();
            this.lbTotalMoney = new System.Windows.Forms.Label();
            this.lbTotalMoneyB = new System.Windows.Forms.Label();
            this.lbTotalMoneyT = new System.Windows.Forms.Label();
            this.lbPaidMoney = new System.Windows.Forms.Label();
            this.lbPaidMoneyB = new System.Windows.Forms.Label();
            this.lbPaidMoneyT = new System.Windows.Forms.Label();
            this.lbTotalRemainPay = new System.Windows.Forms.Label();
            this.lbTotalRemainPayB = new System.Windows.Forms.Label();
            this.lbTotalRemainPayT = new System.Windows.Forms.Label();
            this.lbRemainPay = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.btLoan = new System.Windows.Forms.Button();
            this.lbChequeB = new System.Windows.Forms.Label();
            this.lbLoan = new System.Windows.Forms.Label();
            this.lbLoanB = new System.Windows.Forms.Label();
            this.lbCreditCard = new System.Windows.Forms.Label();
            this.lbCreditCardB = new System.Windows.Forms.Label();
            this.lbCheque = new System.Windows.Forms.Label();
            this.btCreditCard = new System.Windows.Forms.Button();
            this.btTransfer = new System.Windows.Forms.Button();
            this.btCheque = new System.Windows.Forms.Button();
            this.lbTransferB = new System.Windows.Forms.Label();
            this.lbCashB = new System.Windows.Forms.Label();
            this.lbTransfer = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbAdvanceCN = new System.Windows.Forms.Label();
            this.btAdvanceCN = new System.Windows.Forms.Button();
            this.lbAdvanceCNB = new System.Windows.Forms.Label();
            this.lbMCard = new System.Windows.Forms.Label();
            this.btMCard = new System.Windows.Forms.Button();
            this.lbMCardB = new System.Windows.Forms.Label();
            this.lbCreditNote = new System.Windows.Forms.Label();
            this.btCreditNote = new System.Windows.Forms.Button();
            this.lbCreditNoteB = new System.Windows.Forms.Label();
            this.lbCash = new System.Windows.Forms.Label();
            this.btCash = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpCreditCard = new System.Windows.Forms.TabPage();
            this.btDeleteCreditCard = new System.Windows.Forms.Button();
            this.btEditCreditCard = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.dtGCCard = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItemsCreditCard = new System.Windows.Forms.Label();
            this.tpLoan = new System.Windows.Forms.TabPage();
            this.btDeleteLoan = new System.Windows.Forms.Button();
            this.btEditLoan = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.dtGLoan = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItemsLoan = new System.Windows.Forms.Label();
            this.tpCheque = new System.Windows.Forms.TabPage();
            this.btDeleteCheque = new System.Windows.Forms.Button();
            this.btEditCheque = new System.Windows.Forms.Button();
            this.lbChequeDetail = new System.Windows.Forms.Label();
            this.dtGCheque = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItemsCheque = new System.Windows.Forms.Label();
            this.tpTransfer = new System.Windows.Forms.TabPage();
            this.btDeleteTransfer = new System.Windows.Forms.Button();
            this.btEditTransfer = new System.Windows.Forms.Button();
            this.lbTransferDetail = new System.Windows.Forms.Label();
            this.dtGTransfer = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItemsTransfer = new System.Windows.Forms.Label();
            this.tpCreditNote = new System.Windows.Forms.TabPage();
            this.btDeleteCreditNote = new System.Windows.Forms.Button();
            this.btEditCreditNote = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.dtGCreditNote = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItemsCreditNote = new System.Windows.Forms.Label();
            this.tpMCard = new System.Windows.Forms.TabPage();
            this.btDeleteMCard = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.dtGMCard = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItemsMCard = new System.Windows.Forms.Label();
            this.lbHeadDetail = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpCreditCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCCard)).BeginInit();
            this.tpLoan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGLoan)).BeginInit();
            this.tpCheque.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCheque)).BeginInit();
            this.tpTransfer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGTransfer)).BeginInit();
            this.tpCreditNote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCreditNote)).BeginInit();
            this.tpMCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGMCard)).BeginInit();
            this.SuspendLayout();
            // 
            // lbCustomerName
            // 
            this.lbCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerName.ForeColor = System.Drawing.Color.Green;
            this.lbCustomerName.Location = new System.Drawing.Point(242, 2);
            this.lbCustomerName.Name = "lbCustomerName";
            this.lbCustomerName.Size = new System.Drawing.Size(754, 25);
            this.lbCustomerName.TabIndex = 1;
            this.lbCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(9, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(227, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "Customer Name (ชื่อลูกค้า)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(9, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(227, 25);
            this.label2.TabIndex = 2;
            this.label2.Text = "Number of Bill (จำนวนบิล)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(343, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 25);
            this.label3.TabIndex = 4;
            this.label3.Text = "บิล";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumberOfBill
            // 
            this.lbNumberOfBill.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbNumberOfBill.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberOfBill.ForeColor = System.Drawing.Color.Green;
            this.lbNumberOfBill.Location = new System.Drawing.Point(242, 26);
            this.lbNumberOfBill.Name = "lbNumberOfBill";
            this.lbNumberOfBill.Size = new System.Drawing.Size(95, 25);
            this.lbNumberOfBill.TabIndex = 3;
            this.lbNumberOfBill.Text = "0";
            this.lbNumberOfBill.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTotalMoney
            // 
            this.lbTotalMoney.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTotalMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalMoney.ForeColor = System.Drawing.Color.Red;
            this.lbTotalMoney.Location = new System.Drawing.Point(242, 50);
            this.lbTotalMoney.Name = "lbTotalMoney";
            this.lbTotalMoney.Size = new System.Drawing.Size(135, 25);
            this.lbTotalMoney.TabIndex = 6;
            this.lbTotalMoney.Text = "0";
            this.lbTotalMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTotalMoneyB
            // 
            this.lbTotalMoneyB.BackColor = System.Drawing.Color.Transparent;
            this.lbTotalMoneyB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalMoneyB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTotalMoneyB.Location = new System.Drawing.Point(386, 50);
            this.lbTotalMoneyB.Name = "lbTotalMoneyB";
            this.lbTotalMoneyB.Size = new System.Drawing.Size(29, 25);
            this.lbTotalMoneyB.TabIndex = 7;
            this.lbTotalMoneyB.Text = "บาท";
            this.lbTotalMoneyB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTotalMoneyT
            // 
            this.lbTotalMoneyT.BackColor = System.Drawing.Color.Transparent;
            this.lbTotalMoneyT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalMoneyT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTotalMoneyT.Location = new System.Drawing.Point(9, 50);
            this.lbTotalMoneyT.Name = "lbTotalMoneyT";
            this.lbTotalMoneyT.Size = new System.Drawing.Size(227, 25);
            this.lbTotalMoneyT.TabIndex = 5;
            this.lbTotalMoneyT.Text = "Total Money (รวมเป็นเงิน)";
            this.lbTotalMoneyT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPaidMoney
            // 
            this.lbPaidMoney.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbPaidMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPaidMoney.ForeColor = System.Drawing.Color.Red;
            this.lbPaidMoney.Location = new System.Drawing.Point(242, 74);
            this.lbPaidMoney.Name = "lbPaidMoney";
            this.lbPaidMoney.Size = new System.Drawing.Size(135, 25);
            this.lbPaidMoney.TabIndex = 9;
            this.lbPaidMoney.Text = "0";
            this.lbPaidMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPaidMoneyB
            // 
            this.lbPaidMoneyB.BackColor = System.Drawing.Color.Transparent;
            this.lbPaidMoneyB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPaidMoneyB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbPaidMoneyB.Location = new System.Drawing.Point(386, 74);
            this.lbPaidMoneyB.Name = "lbPaidMoneyB";
            this.lbPaidMoneyB.Size = new System.Drawing.Size(29, 25);
            this.lbPaidMoneyB.TabIndex = 10;
            this.lbPaidMoneyB.Text = "บาท";
            this.lbPaidMoneyB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPaidMoneyT
            // 
            this.lbPaidMoneyT.BackColor = System.Drawing.Color.Transparent;
            this.lbPaidMoneyT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPaidMoneyT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbPaidMoneyT.Location = new System.Drawing.Point(9, 74);
            this.lbPaidMoneyT.Name = "lbPaidMoneyT";
            this.lbPaidMoneyT.Size = new System.Drawing.Size(227, 25);
            this.lbPaidMoneyT.TabIndex = 8;
            this.lbPaidMoneyT.Text = "Paid Money (ยอดเงินที่ชำระแล้ว)";
            this.lbPaidMoneyT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTotalRemainPay
            // 
            this.lbTotalRemainPay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTotalRemainPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalRemainPay.ForeColor = System.Drawing.Color.Red;
            this.lbTotalRemainPay.Location = new System.Drawing.Point(242, 98);
            this.lbTotalRemainPay.Name = "lbTotalRemainPay";
            this.lbTotalRemainPay.Size = new System.Drawing.Size(135, 25);
            this.lbTotalRemainPay.TabIndex = 12;
            this.lbTotalRemainPay.Text = "0";
            this.lbTotalRemainPay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTotalRemainPayB
            // 
            this.lbTotalRemainPayB.BackColor = System.Drawing.Color.Transparent;
            this.lbTotalRemainPayB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalRemainPayB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTotalRemainPayB.Location = new System.Drawing.Point(386, 98);
            this.lbTotalRemainPayB.Name = "lbTotalRemainPayB";
            this.lbTotalRemainPayB.Size = new System.Drawing.Size(29, 25);
            this.lbTotalRemainPayB.TabIndex = 13;
            this.lbTotalRemainPayB.Text = "บาท";
            this.lbTotalRemainPayB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTotalRemainPayT
            // 
            this.lbTotalRemainPayT.BackColor = System.Drawing.Color.Transparent;
            this.lbTotalRemainPayT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalRemainPayT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTotalRemainPayT.Location = new System.Drawing.Point(9, 98);
            this.lbTotalRemainPayT.Name = "lbTotalRemainPayT";
            this.lbTotalRemainPayT.Size = new System.Drawing.Size(227, 25);
            this.lbTotalRemainPayT.TabIndex = 11;
            this.lbTotalRemainPayT.Text = "Total RemainPay (รวมยอดค้างชำระ)";
            this.lbTotalRemainPayT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbRemainPay
            // 
            this.lbRemainPay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbRemainPay.BackColor = System.Drawing.Color.Black;
            this.lbRemainPay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbRemainPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbRemainPay.ForeColor = System.Drawing.Color.LawnGreen;
            this.lbRemainPay.Location = new System.Drawing.Point(18, 423);
            this.lbRemainPay.Name = "lbRemainPay";
            this.lbRemainPay.Size = new System.Drawing.Size(359, 56);
            this.lbRemainPay.TabIndex = 16;
            this.lbRemainPay.Text = "0";
            this.lbRemainPay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label14.Location = new System.Drawing.Point(383, 439);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 23);
            this.label14.TabIndex = 17;
            this.label14.Text = "บาท";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label17.Location = new System.Drawing.Point(18, 403);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(339, 20);
            this.label17.TabIndex = 15;
            this.label17.Text = "Remain Pay (ยอดค้างชำระคงเหลือ)";
            this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btLoan
            // 
            this.btLoan.BackColor = System.Drawing.Color.SkyBlue;
            this.btLoan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btLoan.Location = new System.Drawing.Point(6, 82);
            this.btLoan.Name = "btLoan";
            this.btLoan.Size = new System.Drawing.Size(218, 32);
            this.btLoan.TabIndex = 6;
            this.btLoan.Text = "&Loan (เงินผ่อน)";
            this.btLoan.UseVisualStyleBackColor = false;
            this.btLoan.Visible = false;
            this.btLoan.Click += new System.EventHandler(this.btLoan_Click);
            // 
            // lbChequeB
            // 
            this.lbChequeB.BackColor = System.Drawing.Color.Transparent;
            this.lbChequeB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbChequeB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbChequeB.Location = new System.Drawing.Point(371, 113);
            this.lbChequeB.Name = "lbChequeB";
            this.lbChequeB.Size = new System.Drawing.Size(32, 32);
            this.lbChequeB.TabIndex = 11;
            this.lbChequeB.Text = "บาท";
            this.lbChequeB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbChequeB.Visible = false;
            // 
            // lbLoan
            // 
            this.lbLoan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbLoan.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLoan.ForeColor = System.Drawing.Color.Red;
            this.lbLoan.Location = new System.Drawing.Point(230, 82);
            this.lbLoan.Name = "lbLoan";
            this.lbLoan.Size = new System.Drawing.Size(135, 32);
            this.lbLoan.TabIndex = 7;
            this.lbLoan.Text = "0";
            this.lbLoan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbLoan.Visible = false;
            // 
            // lbLoanB
            // 
            this.lbLoanB.BackColor = System.Drawing.Color.Transparent;
            this.lbLoanB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLoanB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLoanB.Location = new System.Drawing.Point(371, 82);
            this.lbLoanB.Name = "lbLoanB";
            this.lbLoanB.Size = new System.Drawing.Size(32, 32);
            this.lbLoanB.TabIndex = 8;
            this.lbLoanB.Text = "บาท";
            this.lbLoanB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbLoanB.Visible = false;
            // 
            // lbCreditCard
            // 
            this.lbCreditCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCreditCard.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCreditCard.ForeColor = System.Drawing.Color.Red;
            this.lbCreditCard.Location = new System.Drawing.Point(230, 51);
            this.lbCreditCard.Name = "lbCreditCard";
            this.lbCreditCard.Size = new System.Drawing.Size(135, 32);
            this.lbCreditCard.TabIndex = 4;
            this.lbCreditCard.Text = "0";
            this.lbCreditCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbCreditCard.Visible = false;
            // 
            // lbCreditCardB
            // 
            this.lbCreditCardB.BackColor = System.Drawing.Color.Transparent;
            this.lbCreditCardB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCreditCardB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCreditCardB.Location = new System.Drawing.Point(371, 51);
            this.lbCreditCardB.Name = "lbCreditCardB";
            this.lbCreditCardB.Size = new System.Drawing.Size(32, 32);
            this.lbCreditCardB.TabIndex = 5;
            this.lbCreditCardB.Text = "บาท";
            this.lbCreditCardB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCreditCardB.Visible = false;
            // 
            // lbCheque
            // 
            this.lbCheque.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCheque.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCheque.ForeColor = System.Drawing.Color.Red;
            this.lbCheque.Location = new System.Drawing.Point(230, 113);
            this.lbCheque.Name = "lbCheque";
            this.lbCheque.Size = new System.Drawing.Size(135, 32);
            this.lbCheque.TabIndex = 10;
            this.lbCheque.Text = "0";
            this.lbCheque.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbCheque.Visible = false;
            // 
            // btCreditCard
            // 
            this.btCreditCard.BackColor = System.Drawing.Color.Yellow;
            this.btCreditCard.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCreditCard.Location = new System.Drawing.Point(6, 51);
            this.btCreditCard.Name = "btCreditCard";
            this.btCreditCard.Size = new System.Drawing.Size(218, 32);
            this.btCreditCard.TabIndex = 3;
            this.btCreditCard.Text = "[F2] C&redit Card (บัตรเครดิต)";
            this.btCreditCard.UseVisualStyleBackColor = false;
            this.btCreditCard.Visible = false;
            this.btCreditCard.Click += new System.EventHandler(this.btCreditCard_Click);
            // 
            // btTransfer
            // 
            this.btTransfer.BackColor = System.Drawing.Color.Goldenrod;
            this.btTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btTransfer.Location = new System.Drawing.Point(6, 144);
            this.btTransfer.Name = "btTransfer";
            this.btTransfer.Size = new System.Drawing.Size(218, 32);
            this.btTransfer.TabIndex = 12;
            this.btTransfer.Text = "Trans&fer (เงินโอน)";
            this.btTransfer.UseVisualStyleBackColor = false;
            this.btTransfer.Visible = false;
            this.btTransfer.Click += new System.EventHandler(this.btTransfer_Click);
            // 
            // btCheque
            // 
            this.btCheque.BackColor = System.Drawing.Color.Pink;
            this.btCheque.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCheque.Location = new System.Drawing.Point(6, 113);
            this.btCheque.Name = "btCheque";
            this.btCheque.Size = new System.Drawing.Size(218, 32);
            this.btCheque.TabIndex = 9;
            this.btCheque.Text = "Che&que (เช็ค)";
            this.btCheque.UseVisualStyleBackColor = false;
            this.btCheque.Visible = false;
            this.btCheque.Click += new System.EventHandler(this.btCheque_Click);
            // 
            // lbTransferB
            // 
            this.lbTransferB.BackColor = System.Drawing.Color.Transparent;
            this.lbTransferB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTransferB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTransferB.Location = new System.Drawing.Point(371, 144);
            this.lbTransferB.Name = "lbTransferB";
            this.lbTransferB.Size = new System.Drawing.Size(32, 32);
            this.lbTransferB.TabIndex = 14;
            this.lbTransferB.Text = "บาท";
            this.lbTransferB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbTransferB.Visible = false;
            // 
            // lbCashB
            // 
            this.lbCashB.BackColor = System.Drawing.Color.Transparent;
            this.lbCashB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCashB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCashB.Location = new System.Drawing.Point(371, 20);
            this.lbCashB.Name = "lbCashB";
            this.lbCashB.Size = new System.Drawing.Size(32, 32);
            this.lbCashB.TabIndex = 2;
            this.lbCashB.Text = "บาท";
            this.lbCashB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTransfer
            // 
            this.lbTransfer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTransfer.ForeColor = System.Drawing.Color.Red;
            this.lbTransfer.Location = new System.Drawing.Point(230, 144);
            this.lbTransfer.Name = "lbTransfer";
            this.lbTransfer.Size = new System.Drawing.Size(135, 32);
            this.lbTransfer.TabIndex = 13;
            this.lbTransfer.Text = "0";
            this.lbTransfer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTransfer.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbAdvanceCN);
            this.groupBox1.Controls.Add(this.btAdvanceCN);
            this.groupBox1.Controls.Add(this.lbAdvanceCNB);
            this.groupBox1.Controls.Add(this.lbMCard);
            this.groupBox1.Controls.Add(this.btMCard);
            this.groupBox1.Controls.Add(this.lbMCardB);
            this.groupBox1.Controls.Add(this.lbCreditNote);
            this.groupBox1.Controls.Add(this.btCreditNote);
            this.groupBox1.Controls.Add(this.lbCreditNoteB);
            this.groupBox1.Controls.Add(this.lbCash);
            this.groupBox1.Controls.Add(this.btCash);
            this.groupBox1.Controls.Add(this.lbTransfer);
            this.groupBox1.Controls.Add(this.lbCashB);
            this.groupBox1.Controls.Add(this.lbTransferB);
            this.groupBox1.Controls.Add(this.btCheque);
            this.groupBox1.Controls.Add(this.btTransfer);
            this.groupBox1.Controls.Add(this.btCreditCard);
            this.groupBox1.Controls.Add(this.lbCheque);
            this.groupBox1.Controls.Add(this.lbCreditCardB);
            this.groupBox1.Controls.Add(this.lbCreditCard);
            this.groupBox1.Controls.Add(this.lbLoanB);
            this.groupBox1.Controls.Add(this.lbLoan);
            this.groupBox1.Controls.Add(this.lbChequeB);
            this.groupBox1.Controls.Add(this.btLoan);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox1.Location = new System.Drawing.Point(12, 126);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(409, 276);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " เก็บเงินเพิ่ม ";
            // 
            // lbAdvanceCN
            // 
            this.lbAdvanceCN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbAdvanceCN.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAdvanceCN.ForeColor = System.Drawing.Color.Red;
            this.lbAdvanceCN.Location = new System.Drawing.Point(230, 206);
            this.lbAdvanceCN.Name = "lbAdvanceCN";
            this.lbAdvanceCN.Size = new System.Drawing.Size(135, 32);
            this.lbAdvanceCN.TabIndex = 19;
            this.lbAdvanceCN.Text = "0";
            this.lbAdvanceCN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btAdvanceCN
            // 
            this.btAdvanceCN.BackColor = System.Drawing.Color.Khaki;
            this.btAdvanceCN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdvanceCN.Location = new System.Drawing.Point(6, 206);
            this.btAdvanceCN.Name = "btAdvanceCN";
            this.btAdvanceCN.Size = new System.Drawing.Size(218, 32);
            this.btAdvanceCN.TabIndex = 18;
            this.btAdvanceCN.Text = "[F7] Ad&vance CN (เงินชำระล่วงหน้า)";
            this.btAdvanceCN.UseVisualStyleBackColor = false;
            this.btAdvanceCN.Click += new System.EventHandler(this.btAdvanceCN_Click);
            // 
            // lbAdvanceCNB
            // 
            this.lbAdvanceCNB.BackColor = System.Drawing.Color.Transparent;
            this.lbAdvanceCNB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAdvanceCNB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbAdvanceCNB.Location = new System.Drawing.Point(371, 206);
            this.lbAdvanceCNB.Name = "lbAdvanceCNB";
            this.lbAdvanceCNB.Size = new System.Drawing.Size(32, 32);
            this.lbAdvanceCNB.TabIndex = 20;
            this.lbAdvanceCNB.Text = "บาท";
            this.lbAdvanceCNB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMCard
            // 
            this.lbMCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbMCard.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMCard.ForeColor = System.Drawing.Color.Red;
            this.lbMCard.Location = new System.Drawing.Point(230, 237);
            this.lbMCard.Name = "lbMCard";
            this.lbMCard.Size = new System.Drawing.Size(135, 32);
            this.lbMCard.TabIndex = 22;
            this.lbMCard.Text = "0";
            this.lbMCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbMCard.Visible = false;
            // 
            // btMCard
            // 
            this.btMCard.BackColor = System.Drawing.Color.Orange;
            this.btMCard.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btMCard.Location = new System.Drawing.Point(6, 237);
            this.btMCard.Name = "btMCard";
            this.btMCard.Size = new System.Drawing.Size(218, 32);
            this.btMCard.TabIndex = 21;
            this.btMCard.Text = "[F10] &Money Card (บัตรเงินสด)";
            this.btMCard.UseVisualStyleBackColor = false;
            this.btMCard.Visible = false;
            this.btMCard.Click += new System.EventHandler(this.btMCard_Click);
            // 
            // lbMCardB
            // 
            this.lbMCardB.BackColor = System.Drawing.Color.Transparent;
            this.lbMCardB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMCardB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbMCardB.Location = new System.Drawing.Point(371, 237);
            this.lbMCardB.Name = "lbMCardB";
            this.lbMCardB.Size = new System.Drawing.Size(32, 32);
            this.lbMCardB.TabIndex = 23;
            this.lbMCardB.Text = "บาท";
            this.lbMCardB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbMCardB.Visible = false;
            // 
            // lbCreditNote
            // 
            this.lbCreditNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCreditNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCreditNote.ForeColor = System.Drawing.Color.Red;
            this.lbCreditNote.Location = new System.Drawing.Point(230, 175);
            this.lbCreditNote.Name = "lbCreditNote";
            this.lbCreditNote.Size = new System.Drawing.Size(135, 32);
            this.lbCreditNote.TabIndex = 16;
            this.lbCreditNote.Text = "0";
            this.lbCreditNote.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btCreditNote
            // 
            this.btCreditNote.BackColor = System.Drawing.Color.Violet;
            this.btCreditNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCreditNote.Location = new System.Drawing.Point(6, 175);
            this.btCreditNote.Name = "btCreditNote";
            this.btCreditNote.Size = new System.Drawing.Size(218, 32);
            this.btCreditNote.TabIndex = 15;
            this.btCreditNote.Text = "Credit &Note (ลดหนี้)";
            this.btCreditNote.UseVisualStyleBackColor = false;
            this.btCreditNote.Click += new System.EventHandler(this.btCreditNote_Click);
            // 
            // lbCreditNoteB
            // 
            this.lbCreditNoteB.BackColor = System.Drawing.Color.Transparent;
            this.lbCreditNoteB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCreditNoteB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCreditNoteB.Location = new System.Drawing.Point(371, 175);
            this.lbCreditNoteB.Name = "lbCreditNoteB";
            this.lbCreditNoteB.Size = new System.Drawing.Size(32, 32);
            this.lbCreditNoteB.TabIndex = 17;
            this.lbCreditNoteB.Text = "บาท";
            this.lbCreditNoteB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCash
            // 
            this.lbCash.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCash.ForeColor = System.Drawing.Color.Red;
            this.lbCash.Location = new System.Drawing.Point(230, 20);
            this.lbCash.Name = "lbCash";
            this.lbCash.Size = new System.Drawing.Size(135, 32);
            this.lbCash.TabIndex = 1;
            this.lbCash.Text = "0";
            this.lbCash.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btCash
            // 
            this.btCash.BackColor = System.Drawing.Color.Lime;
            this.btCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCash.Location = new System.Drawing.Point(6, 20);
            this.btCash.Name = "btCash";
            this.btCash.Size = new System.Drawing.Size(218, 32);
            this.btCash.TabIndex = 0;
            this.btCash.Text = "Cas&h (เงินสด)";
            this.btCash.UseVisualStyleBackColor = false;
            this.btCash.Click += new System.EventHandler(this.btCash_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpCreditCard);
            this.tabControl1.Controls.Add(this.tpLoan);
            this.tabControl1.Controls.Add(this.tpCheque);
            this.tabControl1.Controls.Add(this.tpTransfer);
            this.tabControl1.Controls.Add(this.tpCreditNote);
            this.tabControl1.Controls.Add(this.tpMCard);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabControl1.Location = new System.Drawing.Point(427, 30);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(569, 372);
            this.tabControl1.TabIndex = 19;
            // 
            // tpCreditCard
            // 
            this.tpCreditCard.BackColor = System.Drawing.Color.PowderBlue;
            this.tpCreditCard.Controls.Add(this.btDeleteCreditCard);
            this.tpCreditCard.Controls.Add(this.btEditCreditCard);
            this.tpCreditCard.Controls.Add(this.label4);
            this.tpCreditCard.Controls.Add(this.dtGCCard);
            this.tpCreditCard.Controls.Add(this.lbNumberItemsCreditCard);
            this.tpCreditCard.Location = new System.Drawing.Point(4, 25);
            this.tpCreditCard.Name = "tpCreditCard";
            this.tpCreditCard.Size = new System.Drawing.Size(561, 343);
            this.tpCreditCard.TabIndex = 3;
            this.tpCreditCard.Text = "บัตรเครดิต";
            // 
            // btDeleteCreditCard
            // 
            this.btDeleteCreditCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDeleteCreditCard.BackColor = System.Drawing.Color.Lavender;
            this.btDeleteCreditCard.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDeleteCreditCard.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDeleteCreditCard.Location = new System.Drawing.Point(124, 305);
            this.btDeleteCreditCard.Name = "btDeleteCreditCard";
            this.btDeleteCreditCard.Size = new System.Drawing.Size(122, 32);
            this.btDeleteCreditCard.TabIndex = 4;
            this.btDeleteCreditCard.Text = "&Delete (ลบ)";
            this.btDeleteCreditCard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDeleteCreditCard.UseVisualStyleBackColor = false;
            this.btDeleteCreditCard.Click += new System.EventHandler(this.btDeleteCreditCard_Click);
            // 
            // btEditCreditCard
            // 
            this.btEditCreditCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEditCreditCard.BackColor = System.Drawing.Color.Lavender;
            this.btEditCreditCard.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditCreditCard.Image = global::ZenviTra.Properties.Resources.Editsmall;
            this.btEditCreditCard.Location = new System.Drawing.Point(6, 305);
            this.btEditCreditCard.Name = "btEditCreditCard";
            this.btEditCreditCard.Size = new System.Drawing.Size(112, 32);
            this.btEditCreditCard.TabIndex = 3;
            this.btEditCreditCard.Text = "&Edit (แก้ไข)";
            this.btEditCreditCard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEditCreditCard.UseVisualStyleBackColor = false;
            this.btEditCreditCard.Click += new System.EventHandler(this.btEditCreditCard_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(6, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(175, 23);
            this.label4.TabIndex = 1;
            this.label4.Text = "Credit Card (บัตรเครดิต)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtGCCard
            // 
            this.dtGCCard.AccessibleDescription = "";
            this.dtGCCard.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGCCard.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGCCard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGCCard.AutoEdit = true;
            this.dtGCCard.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGCCard.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGCCard.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGCCard.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGCCard.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGCCard.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGCCard.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGCCard.GroupByBoxVisible = false;
            this.dtGCCard.GroupMode = Janus.Windows.GridEX.GroupMode.Disabled;
            this.dtGCCard.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGCCard.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGCCard.Location = new System.Drawing.Point(6, 35);
            this.dtGCCard.Name = "dtGCCard";
            this.dtGCCard.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
            this.dtGCCard.Size = new System.Drawing.Size(549, 269);
            this.dtGCCard.TabIndex = 2;
            this.dtGCCard.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGCCard.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGCCard_RowDoubleClick);
            // 
            // lbNumberItemsCreditCard
            // 
            this.lbNumberItemsCreditCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItemsCreditCard.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItemsCreditCard.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItemsCreditCard.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItemsCreditCard.Location = new System.Drawing.Point(467, 9);
            this.lbNumberItemsCreditCard.Name = "lbNumberItemsCreditCard";
            this.lbNumberItemsCreditCard.Size = new System.Drawing.Size(88, 23);
            this.lbNumberItemsCreditCard.TabIndex = 0;
            this.lbNumberItemsCreditCard.Text = "0 รายการ";
            this.lbNumberItemsCreditCard.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // tpLoan
            // 
            this.tpLoan.BackColor = System.Drawing.Color.PowderBlue;
            this.tpLoan.Controls.Add(this.btDeleteLoan);
            this.tpLoan.Controls.Add(this.btEditLoan);
            this.tpLoan.Controls.Add(this.label6);
            this.tpLoan.Controls.Add(this.dtGLoan);
            this.tpLoan.Controls.Add(this.lbNumberItemsLoan);
            this.tpLoan.Location = new System.Drawing.Point(4, 25);
            this.tpLoan.Name = "tpLoan";
            this.tpLoan.Size = new System.Drawing.Size(581, 343);
            this.tpLoan.TabIndex = 4;
            this.tpLoan.Text = "เงินผ่อน";
            // 
            // btDeleteLoan
            // 
            this.btDeleteLoan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDeleteLoan.BackColor = System.Drawing.Color.Lavender;
            this.btDeleteLoan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDeleteLoan.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDeleteLoan.Location = new System.Drawing.Point(124, 305);
            this.btDeleteLoan.Name = "btDeleteLoan";
            this.btDeleteLoan.Size = new System.Drawing.Size(122, 32);
            this.btDeleteLoan.TabIndex = 4;
            this.btDeleteLoan.Text = "&Delete (ลบ)";
            this.btDeleteLoan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDeleteLoan.UseVisualStyleBackColor = false;
            this.btDeleteLoan.Click += new System.EventHandler(this.btDeleteLoan_Click);
            // 
            // btEditLoan
            // 
            this.btEditLoan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEditLoan.BackColor = System.Drawing.Color.Lavender;
            this.btEditLoan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditLoan.Image = global::ZenviTra.Properties.Resources.Editsmall;
            this.btEditLoan.Location = new System.Drawing.Point(6, 305);
            this.btEditLoan.Name = "btEditLoan";
            this.btEditLoan.Size = new System.Drawing.Size(112, 32);
            this.btEditLoan.TabIndex = 3;
            this.btEditLoan.Text = "&Edit (แก้ไข)";
            this.btEditLoan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEditLoan.UseVisualStyleBackColor = false;
            this.btEditLoan.Click += new System.EventHandler(this.btEditLoan_Click);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label6.Location = new System.Drawing.Point(6, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 23);
            this.label6.TabIndex = 1;
            this.label6.Text = "Loan (เงินผ่อน)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtGLoan
            // 
            this.dtGLoan.AccessibleDescription = "";
            this.dtGLoan.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGLoan.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGLoan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGLoan.AutoEdit = true;
            this.dtGLoan.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGLoan.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGLoan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGLoan.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGLoan.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGLoan.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGLoan.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGLoan.GroupByBoxVisible = false;
            this.dtGLoan.GroupMode = Janus.Windows.GridEX.GroupMode.Disabled;
            this.dtGLoan.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGLoan.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGLoan.Location = new System.Drawing.Point(6, 35);
            this.dtGLoan.Name = "dtGLoan";
            this.dtGLoan.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
            this.dtGLoan.Size = new System.Drawing.Size(569, 269);
            this.dtGLoan.TabIndex = 2;
            this.dtGLoan.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGLoan.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGLoan_RowDoubleClick);
            this.dtGLoan.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGLoan_FormattingRow);
            // 
            // lbNumberItemsLoan
            // 
            this.lbNumberItemsLoan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItemsLoan.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItemsLoan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItemsLoan.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItemsLoan.Location = new System.Drawing.Point(487, 9);
            this.lbNumberItemsLoan.Name = "lbNumberItemsLoan";
            this.lbNumberItemsLoan.Size = new System.Drawing.Size(88, 23);
            this.lbNumberItemsLoan.TabIndex = 0;
            this.lbNumberItemsLoan.Text = "0 รายการ";
            this.lbNumberItemsLoan.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // tpCheque
            // 
            this.tpCheque.BackColor = System.Drawing.Color.PowderBlue;
            this.tpCheque.Controls.Add(this.btDeleteCheque);
            this.tpCheque.Controls.Add(this.btEditCheque);
            this.tpCheque.Controls.Add(this.lbChequeDetail);
            this.tpCheque.Controls.Add(this.dtGCheque);
            this.tpCheque.Controls.Add(this.lbNumberItemsCheque);
            this.tpCheque.Location = new System.Drawing.Point(4, 25);
            this.tpCheque.Name = "tpCheque";
            this.tpCheque.Padding = new System.Windows.Forms.Padding(3);
            this.tpCheque.Size = new System.Drawing.Size(581, 343);
            this.tpCheque.TabIndex = 0;
            this.tpCheque.Text = "เช็ค";
            // 
            // btDeleteCheque
            // 
            this.btDeleteCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDeleteCheque.BackColor = System.Drawing.Color.Lavender;
            this.btDeleteCheque.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDeleteCheque.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDeleteCheque.Location = new System.Drawing.Point(124, 305);
            this.btDeleteCheque.Name = "btDeleteCheque";
            this.btDeleteCheque.Size = new System.Drawing.Size(122, 32);
            this.btDeleteCheque.TabIndex = 4;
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
            this.btEditCheque.Location = new System.Drawing.Point(6, 305);
            this.btEditCheque.Name = "btEditCheque";
            this.btEditCheque.Size = new System.Drawing.Size(112, 32);
            this.btEditCheque.TabIndex = 3;
            this.btEditCheque.Text = "&Edit (แก้ไข)";
            this.btEditCheque.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEditCheque.UseVisualStyleBackColor = false;
            this.btEditCheque.Click += new System.EventHandler(this.btEditCheque_Click);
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
            this.dtGCheque.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGCheque.Location = new System.Drawing.Point(6, 35);
            this.dtGCheque.Name = "dtGCheque";
            this.dtGCheque.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
            this.dtGCheque.Size = new System.Drawing.Size(569, 269);
            this.dtGCheque.TabIndex = 2;
            this.dtGCheque.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGCheque.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGCheque_RowDoubleClick_1);
            this.dtGCheque.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGCheque_FormattingRow);
            // 
            // lbNumberItemsCheque
            // 
            this.lbNumberItemsCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItemsCheque.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItemsCheque.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItemsCheque.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItemsCheque.Location = new System.Drawing.Point(487, 9);
            this.lbNumberItemsCheque.Name = "lbNumberItemsCheque";
            this.lbNumberItemsCheque.Size = new System.Drawing.Size(88, 23);
            this.lbNumberItemsCheque.TabIndex = 0;
            this.lbNumberItemsCheque.Text = "0 รายการ";
            this.lbNumberItemsCheque.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // tpTransfer
            // 
            this.tpTransfer.BackColor = System.Drawing.Color.PowderBlue;
            this.tpTransfer.Controls.Add(this.btDeleteTransfer);
            this.tpTransfer.Controls.Add(this.btEditTransfer);
            this.tpTransfer.Controls.Add(this.lbTransferDetail);
            this.tpTransfer.Controls.Add(this.dtGTransfer);
            this.tpTransfer.Controls.Add(this.lbNumberItemsTransfer);
            this.tpTransfer.Location = new System.Drawing.Point(4, 25);
            this.tpTransfer.Name = "tpTransfer";
            this.tpTransfer.Padding = new System.Windows.Forms.Padding(3);
            this.tpTransfer.Size = new System.Drawing.Size(581, 343);
            this.tpTransfer.TabIndex = 1;
            this.tpTransfer.Text = "เงินโอน";
            // 
            // btDeleteTransfer
            // 
            this.btDeleteTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDeleteTransfer.BackColor = System.Drawing.Color.Lavender;
            this.btDeleteTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDeleteTransfer.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDeleteTransfer.Location = new System.Drawing.Point(124, 305);
            this.btDeleteTransfer.Name = "btDeleteTransfer";
            this.btDeleteTransfer.Size = new System.Drawing.Size(122, 32);
            this.btDeleteTransfer.TabIndex = 4;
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
            this.btEditTransfer.Location = new System.Drawing.Point(6, 305);
            this.btEditTransfer.Name = "btEditTransfer";
            this.btEditTransfer.Size = new System.Drawing.Size(112, 32);
            this.btEditTransfer.TabIndex = 3;
            this.btEditTransfer.Text = "&Edit (แก้ไข)";
            this.btEditTransfer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEditTransfer.UseVisualStyleBackColor = false;
            this.btEditTransfer.Click += new System.EventHandler(this.btEditTransfer_Click);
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
            this.dtGTransfer.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGTransfer.Location = new System.Drawing.Point(6, 35);
            this.dtGTransfer.Name = "dtGTransfer";
            this.dtGTransfer.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
            this.dtGTransfer.Size = new System.Drawing.Size(569, 269);
            this.dtGTransfer.TabIndex = 2;
            this.dtGTransfer.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGTransfer.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGTransfer_RowDoubleClick);
            // 
            // lbNumberItemsTransfer
            // 
            this.lbNumberItemsTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItemsTransfer.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItemsTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItemsTransfer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItemsTransfer.Location = new System.Drawing.Point(487, 9);
            this.lbNumberItemsTransfer.Name = "lbNumberItemsTransfer";
            this.lbNumberItemsTransfer.Size = new System.Drawing.Size(88, 23);
            this.lbNumberItemsTransfer.TabIndex = 0;
            this.lbNumberItemsTransfer.Text = "0 รายการ";
            this.lbNumberItemsTransfer.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // tpCreditNote
            // 
            this.tpCreditNote.BackColor = System.Drawing.Color.PowderBlue;
            this.tpCreditNote.Controls.Add(this.btDeleteCreditNote);
            this.tpCreditNote.Controls.Add(this.btEditCreditNote);
            this.tpCreditNote.Controls.Add(this.label5);
            this.tpCreditNote.Controls.Add(this.dtGCreditNote);
            this.tpCreditNote.Controls.Add(this.lbNumberItemsCreditNote);
            this.tpCreditNote.Location = new System.Drawing.Point(4, 25);
            this.tpCreditNote.Name = "tpCreditNote";
            this.tpCreditNote.Size = new System.Drawing.Size(581, 343);
            this.tpCreditNote.TabIndex = 2;
            this.tpCreditNote.Text = "ลดหนี้";
            // 
            // btDeleteCreditNote
            // 
            this.btDeleteCreditNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDeleteCreditNote.BackColor = System.Drawing.Color.Lavender;
            this.btDeleteCreditNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDeleteCreditNote.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDeleteCreditNote.Location = new System.Drawing.Point(124, 305);
            this.btDeleteCreditNote.Name = "btDeleteCreditNote";
            this.btDeleteCreditNote.Size = new System.Drawing.Size(122, 32);
            this.btDeleteCreditNote.TabIndex = 4;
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
            this.btEditCreditNote.Location = new System.Drawing.Point(6, 305);
            this.btEditCreditNote.Name = "btEditCreditNote";
            this.btEditCreditNote.Size = new System.Drawing.Size(112, 32);
            this.btEditCreditNote.TabIndex = 3;
            this.btEditCreditNote.Text = "&Edit (แก้ไข)";
            this.btEditCreditNote.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEditCreditNote.UseVisualStyleBackColor = false;
            this.btEditCreditNote.Click += new System.EventHandler(this.btEditCreditNote_Click);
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
            this.dtGCreditNote.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGCreditNote.Location = new System.Drawing.Point(6, 35);
            this.dtGCreditNote.Name = "dtGCreditNote";
            this.dtGCreditNote.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
            this.dtGCreditNote.Size = new System.Drawing.Size(569, 269);
            this.dtGCreditNote.TabIndex = 2;
            this.dtGCreditNote.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGCreditNote.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGCreditNote_RowDoubleClick);
            // 
            // lbNumberItemsCreditNote
            // 
            this.lbNumberItemsCreditNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItemsCreditNote.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItemsCreditNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItemsCreditNote.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItemsCreditNote.Location = new System.Drawing.Point(487, 9);
            this.lbNumberItemsCreditNote.Name = "lbNumberItemsCreditNote";
            this.lbNumberItemsCreditNote.Size = new System.Drawing.Size(88, 23);
            this.lbNumberItemsCreditNote.TabIndex = 0;
            this.lbNumberItemsCreditNote.Text = "0 รายการ";
            this.lbNumberItemsCreditNote.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // tpMCard
            // 
            this.tpMCard.BackColor = System.Drawing.Color.PowderBlue;
            this.tpMCard.Controls.Add(this.btDeleteMCard);
            this.tpMCard.Controls.Add(this.label7);
            this.tpMCard.Controls.Add(this.dtGMCard);
            this.tpMCard.Controls.Add(this.lbNumberItemsMCard);
            this.tpMCard.Location = new System.Drawing.Point(4, 25);
            this.tpMCard.Name = "tpMCard";
            this.tpMCard.Size = new System.Drawing.Size(581, 343);
            this.tpMCard.TabIndex = 5;
            this.tpMCard.Text = "บัตรเงินสด";
            // 
            // btDeleteMCard
            // 
            this.btDeleteMCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDeleteMCard.BackColor = System.Drawing.Color.Lavender;
            this.btDeleteMCard.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDeleteMCard.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDeleteMCard.Location = new System.Drawing.Point(6, 305);
            this.btDeleteMCard.Name = "btDeleteMCard";
            this.btDeleteMCard.Size = new System.Drawing.Size(122, 32);
            this.btDeleteMCard.TabIndex = 4;
            this.btDeleteMCard.Text = "&Delete (ลบ)";
            this.btDeleteMCard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDeleteMCard.UseVisualStyleBackColor = false;
            this.btDeleteMCard.Click += new System.EventHandler(this.btDeleteMCard_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label7.Location = new System.Drawing.Point(6, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(177, 23);
            this.label7.TabIndex = 1;
            this.label7.Text = "Money Card (บัตรเงินสด)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtGMCard
            // 
            this.dtGMCard.AccessibleDescription = "";
            this.dtGMCard.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGMCard.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGMCard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGMCard.AutoEdit = true;
            this.dtGMCard.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGMCard.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGMCard.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGMCard.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGMCard.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGMCard.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGMCard.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGMCard.GroupByBoxVisible = false;
            this.dtGMCard.GroupMode = Janus.Windows.GridEX.GroupMode.Disabled;
            this.dtGMCard.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGMCard.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGMCard.Location = new System.Drawing.Point(6, 35);
            this.dtGMCard.Name = "dtGMCard";
            this.dtGMCard.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
            this.dtGMCard.Size = new System.Drawing.Size(569, 269);
            this.dtGMCard.TabIndex = 2;
            this.dtGMCard.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // lbNumberItemsMCard
            // 
            this.lbNumberItemsMCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItemsMCard.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItemsMCard.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItemsMCard.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItemsMCard.Location = new System.Drawing.Point(477, 9);
            this.lbNumberItemsMCard.Name = "lbNumberItemsMCard";
            this.lbNumberItemsMCard.Size = new System.Drawing.Size(98, 23);
            this.lbNumberItemsMCard.TabIndex = 0;
            this.lbNumberItemsMCard.Text = "0 รายการ";
            this.lbNumberItemsMCard.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbHeadDetail
            // 
            this.lbHeadDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbHeadDetail.BackColor = System.Drawing.Color.Lime;
            this.lbHeadDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbHeadDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHeadDetail.ForeColor = System.Drawing.Color.Black;
            this.lbHeadDetail.Location = new System.Drawing.Point(427, 423);
            this.lbHeadDetail.Name = "lbHeadDetail";
            this.lbHeadDetail.Size = new System.Drawing.Size(357, 56);
            this.lbHeadDetail.TabIndex = 18;
            this.lbHeadDetail.Text = "รับเงิน จากลูกค้า";
            this.lbHeadDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.OrangeRed;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(896, 443);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 36);
            this.btCancel.TabIndex = 21;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(793, 443);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(97, 36);
            this.btOK.TabIndex = 20;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // fReceiveMoney
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.LemonChiffon;
            this.ClientSize = new System.Drawing.Size(1008, 491);
            this.Controls.Add(this.lbHeadDetail);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lbRemainPay);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.lbTotalRemainPay);
            this.Controls.Add(this.lbTotalRemainPayB);
            this.Controls.Add(this.lbTotalRemainPayT);
            this.Controls.Add(this.lbPaidMoney);
            this.Controls.Add(this.lbPaidMoneyB);
            this.Controls.Add(this.lbPaidMoneyT);
            this.Controls.Add(this.lbTotalMoney);
            this.Controls.Add(this.lbTotalMoneyB);
            this.Controls.Add(this.lbTotalMoneyT);
            this.Controls.Add(this.lbNumberOfBill);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbCustomerName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 529);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 529);
            this.Name = "fReceiveMoney";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Receive Money ( รับเงินจากลูกค้า )";
            this.Load += new System.EventHandler(this.fReceiveMoney_Load);
            this.Shown += new System.EventHandler(this.fReceiveMoney_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fReceiveMoney_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fReceiveMoney_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tpCreditCard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGCCard)).EndInit();
            this.tpLoan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGLoan)).EndInit();
            this.tpCheque.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGCheque)).EndInit();
            this.tpTransfer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGTransfer)).EndInit();
            this.tpCreditNote.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGCreditNote)).EndInit();
            this.tpMCard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGMCard)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    /// <summary>
    /// Loads the active currencies, reads the staff rights, binds the six grids, and then sets
    /// which payment methods are visible. Each later block can hide what an earlier one showed, so
    /// the order of these blocks matters.
    /// </summary>
    private void fReceiveMoney_Load(object sender, System.EventArgs e)
    {
        // The connection string comes from myClass, which must already be set. The connection
        // serves only the currency query and is closed after the try block whether the query
        // succeeded or not.
        SqlConnection Sqlcon = new SqlConnection(myClass.ConnectionString);
        SqlCommand Sqlcom = Sqlcon.CreateCommand();

        // The wait cursor covers only the currency query and is restored after the catch.
        this.Cursor = Cursors.WaitCursor;
        try
        {
            // A failure to open the connection lands in the same catch as a query failure and is
            // only shown as a message.
            Sqlcon.Open();

            // Currencies whose Status is NULL are the active ones. Sorting by ID ascending is what
            // makes Rows[0] below the lowest ID. The sell rate is aliased to ExchangeRate, the
            // same name as the DrawerCurrency column.
            Sqlcom.CommandText = "SELECT Currency.ID,RTRIM(Currency.Name) AS 'Name',Currency.ExchangeRateSell AS 'ExchangeRate' " +
                                 "FROM Currency " +
                                 "WHERE Currency.Status IS NULL " +
                                 "ORDER BY Currency.ID ASC ";
            // The connection is already open, so the adapter uses it as it is and leaves it open
            // after Fill.
            SqlDataAdapter Sqlda = new SqlDataAdapter();

            Sqlda.SelectCommand = Sqlcom;
            // Clear empties the rows but keeps the table, so repeated loads do not add duplicate
            // currencies.
            CurrencyDataSet.Clear();
            // Fill names the table Currency, the key used just below, and takes its column names
            // from the SELECT aliases.
            Sqlda.Fill(CurrencyDataSet, "Currency");
            Sqlda.Dispose();
        }
        catch (Exception ex)
        {
            // A load error is only reported. Execution goes on to the next lines, which need the
            // Currency table.
            MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        // Reached after success or after a caught error, since the catch does not rethrow.
        Sqlcon.Close();
        this.Cursor = Cursors.Default;

        // The currency with the lowest active ID is taken as the system currency. At least one
        // active row is required, or Rows[0] throws.
        m_strSystemCurrencyName = Convert.ToString(CurrencyDataSet.Tables["Currency"].Rows[0]["Name"]).TrimEnd();

        // The rights are read once per opening. Later changes to a user's rights take effect only
        // the next time the dialog opens.
        m_bCanCreateCreditSell = myClass.GetAccessLevelAllow("CreateCreditSell");
        m_bCanReceiveCCard = myClass.GetAccessLevelAllow("ReceiveCCard");
        m_bCanReceiveLoan = myClass.GetAccessLevelAllow("ReceiveLoan");
        m_bCanReceiveCheque = myClass.GetAccessLevelAllow("ReceiveCheque");
        m_bCanReceiveTransfer = myClass.GetAccessLevelAllow("ReceiveTransfer");

        // RetrieveStructure creates the grid columns from the bound table, so it must come before
        // the formatting, hiding and caption calls, which look columns up by name.
        dtGCCard.SetDataBinding(CCardDataSet, "CCard");
        dtGCCard.RetrieveStructure();
        ChangeGridFormatCCard();
        HideGridCCard();
        ChangeGridColumnNameCCard();
        dtGCCard.AutoSizeColumns();

        // The loan grid follows the same order as every other grid: bind, build columns, format,
        // hide, caption, size.
        dtGLoan.SetDataBinding(LoanDataSet, "Loan");
        dtGLoan.RetrieveStructure();
        ChangeGridFormatLoan();
        HideGridLoan();
        ChangeGridColumnNameLoan();
        dtGLoan.AutoSizeColumns();

        dtGCheque.SetDataBinding(ChequeDataSet, "Cheque");
        dtGCheque.RetrieveStructure();
        ChangeGridFormatCheque();
        HideGridCheque();
        ChangeGridColumnNameCheque();
        dtGCheque.AutoSizeColumns();

        dtGTransfer.SetDataBinding(TransferDataSet, "Transfer");
        dtGTransfer.RetrieveStructure();
        ChangeGridFormatTransfer();
        HideGridTransfer();
        ChangeGridColumnNameTransfer();
        dtGTransfer.AutoSizeColumns();

        dtGCreditNote.SetDataBinding(CreditNoteDataSet, "CreditNote");
        dtGCreditNote.RetrieveStructure();
        ChangeGridFormatCreditNote();
        HideGridCreditNote();
        ChangeGridColumnNameCreditNote();
        dtGCreditNote.AutoSizeColumns();

        // The money card grid is built even when its tab is removed below, so its setup calls
        // always find their columns.
        dtGMCard.SetDataBinding(MCardDataSet, "MCard");
        dtGMCard.RetrieveStructure();
        ChangeGridFormatMCard();
        HideGridMCard();
        ChangeGridColumnNameMCard();
        dtGMCard.AutoSizeColumns();


        // The card, loan, cheque and transfer methods are hidden by design and shown only here.
        // Without the option their tabs are removed instead, so later code that selects those tabs
        // has no visible effect.
        if (myClass.bCanUseOtherReceive == true)
        {// ใช้วิธีรับเงินอื่นๆ
            btCreditCard.Visible = true;
            lbCreditCard.Visible = true;
            lbCreditCardB.Visible = true;
            btLoan.Visible = true;
            lbLoan.Visible = true;
            lbLoanB.Visible = true;
            btCheque.Visible = true;
            lbCheque.Visible = true;
            lbChequeB.Visible = true;
            btTransfer.Visible = true;
            lbTransfer.Visible = true;
            lbTransferB.Visible = true;
        }
        else
        {
            // Removing a page drops only the tab. The grid, its DataSet and the delete handlers
            // remain, and the add buttons keep the hidden state set by the designer.
            tabControl1.TabPages.Remove(tpCreditCard);
            tabControl1.TabPages.Remove(tpLoan);
            tabControl1.TabPages.Remove(tpCheque);
            tabControl1.TabPages.Remove(tpTransfer);
        }

        // The money card tab is removed when the feature is off, so a grid that cannot receive
        // rows is never shown.
        if (myClass.bCanUseMCard == true)
        {
            btMCard.Visible = true;
            lbMCard.Visible = true;
            lbMCardB.Visible = true;
        }
        else
        {
            // In this case the money card button and labels keep their designer-set hidden state.
            tabControl1.TabPages.Remove(tpMCard);
        }

        // In a sale, the total and paid rows are hidden and only the outstanding figures stay.
        if (iFromSell == true)
        {
            lbTotalMoneyT.Visible = false;
            lbTotalMoney.Visible = false;
            lbTotalMoneyB.Visible = false;
            lbPaidMoneyT.Visible = false;
            lbPaidMoney.Visible = false;
            lbPaidMoneyB.Visible = false;
        }


        // Check Offline Mode
        if (myClass.m_bOffLineMode == true)
        {
            // Offline mode hides the tab area and the loan, cheque, transfer, credit note, money
            // card and advance buttons. Cash and credit card remain, and this block leaves all
            // total labels as they are. No later step in Load shows these buttons again.
            tabControl1.Visible = false;
            btLoan.Visible = false;
            btCheque.Visible = false;
            btTransfer.Visible = false;
            btCreditNote.Visible = false;
            btMCard.Visible = false;
            btAdvanceCN.Visible = false;
        }


        // Check Access Level
        if (!m_bCanReceiveCCard)
        {
            // Without a right, the add button and its total label are hidden and the edit button
            // is disabled. The matching delete button and grid are left as they are.
            btCreditCard.Visible = false;
            lbCreditCard.Visible = false;
            lbCreditCardB.Visible = false;
            btEditCreditCard.Enabled = false;
        }
        if (!m_bCanReceiveLoan)
        {
            btLoan.Visible = false;
            lbLoan.Visible = false;
            lbLoanB.Visible = false;
            btEditLoan.Enabled = false;
        }
        if (!m_bCanReceiveCheque)
        {
            btCheque.Visible = false;
            lbCheque.Visible = false;
            lbChequeB.Visible = false;
            btEditCheque.Enabled = false;
        }
        if (!m_bCanReceiveTransfer)
        {
            btTransfer.Visible = false;
            lbTransfer.Visible = false;
            lbTransferB.Visible = false;
            btEditTransfer.Enabled = false;
        }


        // The customer display shows a second "Remain" line only once something has been paid,
        // which is when the two labels differ.
        if (lbTotalRemainPay.Text != lbRemainPay.Text)
        {
            // ShowCustomerDisplay receives the two label texts both as display strings and as
            // parsed decimals. The other numeric arguments are the same constants used in every
            // balance update in this form.
            myClass.ShowCustomerDisplay(0, "Total  = " + lbTotalRemainPay.Text, "Remain = " + lbRemainPay.Text, 0, 0,
                                        Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)), 
                                        Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)),
                                        2);
        }
        else
        {
            myClass.ShowCustomerDisplay(0, "Total  = " + lbTotalRemainPay.Text, "", 0, 0,
                                        Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)),
                                        Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)),
                                        2);
        }
    }

    /// <summary>
    /// Keys are matched on the message's WParam rather than keyData. Escape is tested first, so it
    /// always closes the form, whatever has focus.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        // Escape First
        if (msg.WParam.ToInt32() == (int)Keys.Escape)  // Esc
        {
            // Close goes through FormClosing, so outside a sale an Escape after a partial payment
            // still asks before leaving. Returning true keeps the key from the focused control.
            this.Close();
            return true;
        }

        // Enter and Delete act on the cheque grid only when that grid has focus. Otherwise they
        // fall through to the default handling, so buttons still receive Enter.
        if (msg.WParam.ToInt32() == (int)Keys.Enter) // Enter
        {
            if (dtGCheque.Focused == true)
            {
                // Enter on the cheque grid edits the current row instead of pressing a button.
                EditCheque();
                return true;
            }
        }
        else if (msg.WParam.ToInt32() == (int)Keys.Delete) // Delete
        {
            if (dtGCheque.Focused == true)
            {
                // Delete on the cheque grid asks for confirmation and removes the current row. No
                // other grid has a keyboard delete.
                DeleteCheque();
                return true;
            }
        }
        else if (msg.WParam.ToInt32() == (int)Keys.F2) // F2
        {
            // F2 follows the same credit card right that shows the button in Load, and is
            // consumed either way.
            if (m_bCanReceiveCCard)
            {
                // F2 takes the same path as the credit card button, including its negative-balance
                // check.
                btCreditCardClick();
            }
            return true;
        }
        else if (msg.WParam.ToInt32() == (int)Keys.F7) // F7
        {
            // F7 is consumed even when advance deposit is unavailable, so the key never reaches
            // other controls.
            if (myClass.m_bOffLineMode == false)
            {
                if (btAdvanceCN.Visible == true)
                {
                    btAdvanceCNClick();
                }
            }
            return true;
        }
        else if (msg.WParam.ToInt32() == (int)Keys.F10) // F10
        {
            // F10 follows the same money card and offline rules that hide the button in Load, and
            // is consumed either way.
            if (myClass.bCanUseMCard == true && myClass.m_bOffLineMode == false)
            {
                btMCardClick();
            }
            return true;
        }

        // The checks above read the key code from WParam, so a key pressed together with Shift or
        // Ctrl still matches them. Only keys that no branch above consumes reach the default
        // handling here.
        return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// Defines the in-memory payment tables. The column names must match the names used by the grid
    /// setup and by the sub-dialogs that add rows, and every method table has a MoneyReceive
    /// column, which is what the totals sum.
    /// </summary>
    private void InitDataSet()
    {
        // One variable is reused, but each column is a fresh DataColumn, because a column object
        // can belong to only one table.
        DataColumn dc;

        // DrawerCurrency DataSet
        DataTable dt = new DataTable("DrawerCurrency");
        // DrawerCurrency holds the cash taken per currency, with the foreign amount, the rate used
        // and the value in system currency.
        DrawerCurrencyDataSet.Tables.Add(dt);

        dc = new DataColumn();
        // Type.GetType with these core type names yields the same Type objects that the
        // ChangeGridFormat methods compare against. The type chosen here therefore decides how the
        // column is formatted in the grid.
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "CurrencyID";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Decimal");
        dc.ColumnName = "ForeignMoney";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CurrencyName";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Decimal");
        dc.ColumnName = "ExchangeRate";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Decimal");
        dc.ColumnName = "SystemMoney";
        dt.Columns.Add(dc);

        // CCard DataSet
        dt = new DataTable("CCard");
        // None of these tables has a primary key, so rows are found by position. This is why the
        // delete paths map the selected grid row to a table row through RowIndex.
        CCardDataSet.Tables.Add(dt);

        // MoneyReceive is the first column of every method table and the only one summed into the
        // totals. The other columns describe the payment itself.
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Decimal");
        dc.ColumnName = "MoneyReceive";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "BFINumber";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "BFIName";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CCardID";
        dt.Columns.Add(dc);

        // PullMoney, the amount charged to the card, is shown and edited but is not part of any
        // total in this form.
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Decimal");
        dc.ColumnName = "PullMoney";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Decimal");
        dc.ColumnName = "PCharge";
        dt.Columns.Add(dc);

        // VCharge is Int32 while PCharge is Decimal. The grid therefore shows VCharge with N0, and
        // EditCreditCard formats it as a decimal for its text box.
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "VCharge";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        // Expire is plain text, so no date format is applied to it in the grid.
        dc.ColumnName = "Expire";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.DateTime");
        dc.ColumnName = "ReceiveDate";
        dt.Columns.Add(dc);

        // Loan DataSet
        dt = new DataTable("Loan");
        LoanDataSet.Tables.Add(dt);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Decimal");
        dc.ColumnName = "MoneyReceive";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "BFINumber";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "BFIName";
        dt.Columns.Add(dc);

        // LoanMoney, Interest and NumMonth are carried for display and editing. Only MoneyReceive
        // affects the balance.
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Decimal");
        dc.ColumnName = "LoanMoney";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Decimal");
        dc.ColumnName = "Interest";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "NumMonth";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.DateTime");
        dc.ColumnName = "ReceiveDate";
        dt.Columns.Add(dc);

        // LoanStatus also serves as the status combo index in EditLoan, and dtGLoan_FormattingRow
        // turns it into text for 0 and 1.
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "LoanStatus";
        dt.Columns.Add(dc);

        // Cheque DataSet
        dt = new DataTable("Cheque");
        ChequeDataSet.Tables.Add(dt);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Decimal");
        dc.ColumnName = "MoneyReceive";
        dt.Columns.Add(dc);

        // ID, BranchNumber and BFINumber are kept in the rows but hidden in the grid. EditCheque
        // still reads BFINumber.
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "ID";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "BranchNumber";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "BFINumber";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "BFIName";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ChequeNumber";
        dt.Columns.Add(dc);

        // ChequeMoney, the face amount, is a separate column from MoneyReceive, the part counted
        // against this balance.
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Decimal");
        dc.ColumnName = "ChequeMoney";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.DateTime");
        dc.ColumnName = "PayDate";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "BFIBranchName";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "PayName";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "OwnerName";
        dt.Columns.Add(dc);

        // ChequeStatus is shown as text for 0, 1 and 2 and is used as the combo index in
        // EditCheque.
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "ChequeStatus";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Comment";
        dt.Columns.Add(dc);

        // Transfer DataSet
        dt = new DataTable("Transfer");
        TransferDataSet.Tables.Add(dt);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Decimal");
        dc.ColumnName = "MoneyReceive";
        dt.Columns.Add(dc);

        // AccountID is hidden in the grid and handed to the edit dialog as label text.
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "AccountID";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "BankName";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "AccountNumber";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "AccountName";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "BFIBranchName";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "AccountType";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Decimal");
        dc.ColumnName = "TransferMoney";
        dt.Columns.Add(dc);

        // Transfer ReceiveDate keeps its time part on screen, because ChangeGridFormatTransfer
        // uses a format that includes hours, minutes and seconds.
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.DateTime");
        dc.ColumnName = "ReceiveDate";
        dt.Columns.Add(dc);


        // Credit Note DataSet
        dt = new DataTable("CreditNote");
        CreditNoteDataSet.Tables.Add(dt);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Decimal");
        dc.ColumnName = "MoneyReceive";
        dt.Columns.Add(dc);

        // The credit note ID stays visible and gets a caption, since HideGridCreditNote hides
        // nothing.
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "ID";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "BillNumber";
        dt.Columns.Add(dc);

        // TotalPrice, ReturnMoney and RemainMoney describe the credit note itself.
        // EditCreditNoteClick passes all three to the dialog, which shows RemainMoney as the
        // maximum.
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Decimal");
        dc.ColumnName = "TotalPrice";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Decimal");
        dc.ColumnName = "ReturnMoney";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Decimal");
        dc.ColumnName = "RemainMoney";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.DateTime");
        dc.ColumnName = "DocDate";
        dt.Columns.Add(dc);

        // MCard DataSet
        dt = new DataTable("MCard");
        MCardDataSet.Tables.Add(dt);

        // Money card rows carry only the amount and the card ID.
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Decimal");
        dc.ColumnName = "MoneyReceive";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "MCardID";
        dt.Columns.Add(dc);
    }

    /// <summary>
    /// This sets the display formats by the column's .NET type: integers as N0, decimals in the
    /// system's decimal format, and dates in long form. Any column type not listed keeps the grid's
    /// default.
    /// </summary>
    private void ChangeGridFormatLoan()
    {
        // The loop walks the DataTable's columns, not the grid's, and looks each grid column up by
        // the same name. This works because RetrieveStructure built one grid column for each table
        // column.
        foreach (DataColumn dt in LoanDataSet.Tables["Loan"].Columns)
        {
            System.Type type = dt.DataType;
            // No table built in InitDataSet uses Int16 or Int64. Those tests only come into play
            // for a column of that type added later.
            if (type == System.Type.GetType("System.Int16") || type == System.Type.GetType("System.Int32")
                || type == System.Type.GetType("System.Int64"))
            {
                dtGLoan.RootTable.Columns[dt.ColumnName].FormatString = "N0";
                dtGLoan.RootTable.Columns[dt.ColumnName].TextAlignment = TextAlignment.Far;
            }
            else if (type == System.Type.GetType("System.Decimal"))
            {
                // The decimal format is fetched from myClass on each call, so the grid uses the
                // same pattern as the total labels.
                dtGLoan.RootTable.Columns[dt.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                dtGLoan.RootTable.Columns[dt.ColumnName].TextAlignment = TextAlignment.Far;
            }
            else if (type == System.Type.GetType("System.DateTime"))
            {
                // MMMM writes the full month name in the current culture.
                dtGLoan.RootTable.Columns[dt.ColumnName].FormatString = "dd MMMM yyyy";
                dtGLoan.RootTable.Columns[dt.ColumnName].TextAlignment = TextAlignment.Near;
            }
        }
    }

    /// <summary>
    /// BFINumber is the institution number that the edit dialog needs as lBFINumber. The grid shows
    /// BFIName instead.
    /// </summary>
    private void HideGridLoan()
    {
        dtGLoan.RootTable.Columns["BFINumber"].Visible = false;
    }

    /// <summary>
    /// Captions change only the header text. Code elsewhere still reads cells by ColumnName, so
    /// these strings can change without affecting it. BFINumber gets no caption because it is
    /// hidden.
    /// </summary>
    private void ChangeGridColumnNameLoan()
    {
        dtGLoan.RootTable.Columns["MoneyReceive"].Caption = "จน.เงินที่ใช้หักยอดขาย";
        dtGLoan.RootTable.Columns["BFIName"].Caption = "ชื่อ สถาบันการเงิน";
        dtGLoan.RootTable.Columns["LoanMoney"].Caption = "จำนวนเงินที่ผ่อน";
        dtGLoan.RootTable.Columns["Interest"].Caption = "ดอกเบี้ย";
        dtGLoan.RootTable.Columns["NumMonth"].Caption = "จำนวนเดือนที่ผ่อน";
        dtGLoan.RootTable.Columns["ReceiveDate"].Caption = "วันที่ทำสัญญาผ่อน";
        dtGLoan.RootTable.Columns["LoanStatus"].Caption = "สถานะเงินผ่อน";
    }

    /// <summary>
    /// Same type-based formatting as ChangeGridFormatLoan, applied to the credit card grid.
    /// VCharge, being Int32, is shown with N0.
    /// </summary>
    private void ChangeGridFormatCCard()
    {
        foreach (DataColumn dt in CCardDataSet.Tables["CCard"].Columns)
        {
            System.Type type = dt.DataType;
            if (type == System.Type.GetType("System.Int16") || type == System.Type.GetType("System.Int32")
                || type == System.Type.GetType("System.Int64"))
            {
                dtGCCard.RootTable.Columns[dt.ColumnName].FormatString = "N0";
                dtGCCard.RootTable.Columns[dt.ColumnName].TextAlignment = TextAlignment.Far;
            }
            else if (type == System.Type.GetType("System.Decimal"))
            {
                dtGCCard.RootTable.Columns[dt.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                dtGCCard.RootTable.Columns[dt.ColumnName].TextAlignment = TextAlignment.Far;
            }
            else if (type == System.Type.GetType("System.DateTime"))
            {
                dtGCCard.RootTable.Columns[dt.ColumnName].FormatString = "dd MMMM yyyy";
                dtGCCard.RootTable.Columns[dt.ColumnName].TextAlignment = TextAlignment.Near;
            }
        }
    }

    /// <summary>
    /// The credit card grid hides only the institution number.
    /// </summary>
    private void HideGridCCard()
    {
        dtGCCard.RootTable.Columns["BFINumber"].Visible = false;
    }

    /// <summary>
    /// Only the header text changes. The cell names that EditCreditCard reads stay as defined in
    /// InitDataSet.
    /// </summary>
    private void ChangeGridColumnNameCCard()
    {
        dtGCCard.RootTable.Columns["MoneyReceive"].Caption = "จน.เงินที่ใช้หักยอดขาย";
        dtGCCard.RootTable.Columns["BFIName"].Caption = "ชื่อ สถาบันการเงิน";
        dtGCCard.RootTable.Columns["CCardID"].Caption = "เลขที่บัตรเครดิต";
        dtGCCard.RootTable.Columns["PullMoney"].Caption = "จน.เงินที่รูดบัตร";
        dtGCCard.RootTable.Columns["PCharge"].Caption = "Percent Charge";
        dtGCCard.RootTable.Columns["VCharge"].Caption = "%VAT ของค่า Charge";
        dtGCCard.RootTable.Columns["Expire"].Caption = "วันหมดอายุบัตร";
        dtGCCard.RootTable.Columns["ReceiveDate"].Caption = "วันที่รูดบัตร";
    }

    /// <summary>
    /// Same type-based formatting for the cheque grid. ChequeStatus gets N0 here, and
    /// dtGCheque_FormattingRow then replaces the text for the known values.
    /// </summary>
    private void ChangeGridFormatCheque()
    {
        foreach (DataColumn dt in ChequeDataSet.Tables["Cheque"].Columns)
        {
            System.Type type = dt.DataType;
            if (type == System.Type.GetType("System.Int16") || type == System.Type.GetType("System.Int32")
                || type == System.Type.GetType("System.Int64"))
            {
                dtGCheque.RootTable.Columns[dt.ColumnName].FormatString = "N0";
                dtGCheque.RootTable.Columns[dt.ColumnName].TextAlignment = TextAlignment.Far;
            }
            else if (type == System.Type.GetType("System.Decimal"))
            {
                dtGCheque.RootTable.Columns[dt.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                dtGCheque.RootTable.Columns[dt.ColumnName].TextAlignment = TextAlignment.Far;
            }
            else if (type == System.Type.GetType("System.DateTime"))
            {
                dtGCheque.RootTable.Columns[dt.ColumnName].FormatString = "dd MMMM yyyy";
                dtGCheque.RootTable.Columns[dt.ColumnName].TextAlignment = TextAlignment.Near;
            }
        }
    }

    /// <summary>
    /// Hidden columns stay readable through Cells, which EditCheque relies on for BFINumber.
    /// </summary>
    private void HideGridCheque()
    {
        dtGCheque.RootTable.Columns["ID"].Visible = false;
        dtGCheque.RootTable.Columns["BranchNumber"].Visible = false;
        dtGCheque.RootTable.Columns["BFINumber"].Visible = false;
    }

    /// <summary>
    /// Header captions for the cheque grid. ID, BranchNumber and BFINumber get none because they
    /// are hidden.
    /// </summary>
    private void ChangeGridColumnNameCheque()
    {
        dtGCheque.RootTable.Columns["BFIName"].Caption = "ชื่อ สถาบันการเงิน";
        dtGCheque.RootTable.Columns["MoneyReceive"].Caption = "จน.เงินที่ใช้หักยอดขาย";
        dtGCheque.RootTable.Columns["ChequeNumber"].Caption = "เลขที่เช็ค";
        dtGCheque.RootTable.Columns["ChequeMoney"].Caption = "จน.เงินที่ระบุในเช็ค";
        dtGCheque.RootTable.Columns["PayDate"].Caption = "วันที่สั่งจ่าย";
        dtGCheque.RootTable.Columns["BFIBranchName"].Caption = "สาขา";
        dtGCheque.RootTable.Columns["PayName"].Caption = "ชื่อ ผู้รับเงิน";
        dtGCheque.RootTable.Columns["OwnerName"].Caption = "ชื่อ เจ้าของเช็ค";
        dtGCheque.RootTable.Columns["ChequeStatus"].Caption = "สถานะ";
        dtGCheque.RootTable.Columns["Comment"].Caption = "Comment (หมายเหตุ)";
    }

    /// <summary>
    /// Same type-based formatting for the transfer grid, except that dates include the time.
    /// </summary>
    private void ChangeGridFormatTransfer()
    {
        foreach (DataColumn dt in TransferDataSet.Tables["Transfer"].Columns)
        {
            System.Type type = dt.DataType;
            if (type == System.Type.GetType("System.Int16") || type == System.Type.GetType("System.Int32")
                || type == System.Type.GetType("System.Int64"))
            {
                dtGTransfer.RootTable.Columns[dt.ColumnName].FormatString = "N0";
                dtGTransfer.RootTable.Columns[dt.ColumnName].TextAlignment = TextAlignment.Far;
            }
            else if (type == System.Type.GetType("System.Decimal"))
            {
                dtGTransfer.RootTable.Columns[dt.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                dtGTransfer.RootTable.Columns[dt.ColumnName].TextAlignment = TextAlignment.Far;
            }
            else if (type == System.Type.GetType("System.DateTime"))
            {
                // Transfers also show the time of receipt, unlike the other grids, which show the
                // date only.
                dtGTransfer.RootTable.Columns[dt.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                dtGTransfer.RootTable.Columns[dt.ColumnName].TextAlignment = TextAlignment.Near;
            }
        }
    }

    /// <summary>
    /// AccountID is hidden but still read by EditTransferClick.
    /// </summary>
    private void HideGridTransfer()
    {
        dtGTransfer.RootTable.Columns["AccountID"].Visible = false;
    }

    /// <summary>
    /// Header captions for the transfer grid. AccountID gets none because it is hidden.
    /// </summary>
    private void ChangeGridColumnNameTransfer()
    {
        dtGTransfer.RootTable.Columns["MoneyReceive"].Caption = "จน.เงินที่ใช้หักยอดขาย";
        dtGTransfer.RootTable.Columns["BankName"].Caption = "ธนาคาร";
        dtGTransfer.RootTable.Columns["AccountNumber"].Caption = "เลขที่บัญชี";
        dtGTransfer.RootTable.Columns["AccountName"].Caption = "ชื่อบัญชี";
        dtGTransfer.RootTable.Columns["BFIBranchName"].Caption = "สาขาธนาคาร";
        dtGTransfer.RootTable.Columns["AccountType"].Caption = "ประเภทบัญชี";
        dtGTransfer.RootTable.Columns["TransferMoney"].Caption = "จน.เงินโอนเข้าบัญชี";
        dtGTransfer.RootTable.Columns["ReceiveDate"].Caption = "วันที่รับเงินโอน";
    }

    /// <summary>
    /// Same type-based formatting for the credit note grid, including the ID column, which is shown
    /// with N0.
    /// </summary>
    private void ChangeGridFormatCreditNote()
    {
        foreach (DataColumn dt in CreditNoteDataSet.Tables["CreditNote"].Columns)
        {
            System.Type type = dt.DataType;
            if (type == System.Type.GetType("System.Int16") || type == System.Type.GetType("System.Int32")
                || type == System.Type.GetType("System.Int64"))
            {
                dtGCreditNote.RootTable.Columns[dt.ColumnName].FormatString = "N0";
                dtGCreditNote.RootTable.Columns[dt.ColumnName].TextAlignment = TextAlignment.Far;
            }
            else if (type == System.Type.GetType("System.Decimal"))
            {
                dtGCreditNote.RootTable.Columns[dt.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                dtGCreditNote.RootTable.Columns[dt.ColumnName].TextAlignment = TextAlignment.Far;
            }
            else if (type == System.Type.GetType("System.DateTime"))
            {
                dtGCreditNote.RootTable.Columns[dt.ColumnName].FormatString = "dd MMMM yyyy";
                dtGCreditNote.RootTable.Columns[dt.ColumnName].TextAlignment = TextAlignment.Near;
            }
        }
    }

    /// <summary>
    /// Leaves every credit note column visible. Load still calls it, so each grid goes through the
    /// same sequence of steps.
    /// </summary>
    private void HideGridCreditNote()
    {

    }

    /// <summary>
    /// Header captions for the credit note grid, including the visible ID.
    /// </summary>
    private void ChangeGridColumnNameCreditNote()
    {
        dtGCreditNote.RootTable.Columns["MoneyReceive"].Caption = "จน.เงินที่ใช้หักยอดขาย";
        dtGCreditNote.RootTable.Columns["ID"].Caption = "ID ใบลดหนี้";
        dtGCreditNote.RootTable.Columns["BillNumber"].Caption = "เลขที่ใบกำกับใบลดหนี้";
        dtGCreditNote.RootTable.Columns["TotalPrice"].Caption = "จำนวนเงินที่ระบุในใบลดหนี้";
        dtGCreditNote.RootTable.Columns["ReturnMoney"].Caption = "จำนวนเงินที่ใชัหักหนี้ไปแล้ว";
        dtGCreditNote.RootTable.Columns["RemainMoney"].Caption = "จำนวนเงินที่สามารถนำไปหักหนี้ได้";
        dtGCreditNote.RootTable.Columns["DocDate"].Caption = "วันที่เอกสาร";
    }

    /// <summary>
    /// Same type-based formatting for the money card grid. MCardID is shown with N0.
    /// </summary>
    private void ChangeGridFormatMCard()
    {
        foreach (DataColumn dt in MCardDataSet.Tables["MCard"].Columns)
        {
            System.Type type = dt.DataType;
            if (type == System.Type.GetType("System.Int16") || type == System.Type.GetType("System.Int32")
                || type == System.Type.GetType("System.Int64"))
            {
                dtGMCard.RootTable.Columns[dt.ColumnName].FormatString = "N0";
                dtGMCard.RootTable.Columns[dt.ColumnName].TextAlignment = TextAlignment.Far;
            }
            else if (type == System.Type.GetType("System.Decimal"))
            {
                dtGMCard.RootTable.Columns[dt.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                dtGMCard.RootTable.Columns[dt.ColumnName].TextAlignment = TextAlignment.Far;
            }
            else if (type == System.Type.GetType("System.DateTime"))
            {
                dtGMCard.RootTable.Columns[dt.ColumnName].FormatString = "dd MMMM yyyy";
                dtGMCard.RootTable.Columns[dt.ColumnName].TextAlignment = TextAlignment.Near;
            }
        }
    }

    /// <summary>
    /// Leaves both money card columns visible. Load calls it to keep the same step order as the
    /// other grids.
    /// </summary>
    private void HideGridMCard()
    {

    }

    /// <summary>
    /// Header captions for the two money card columns.
    /// </summary>
    private void ChangeGridColumnNameMCard()
    {
        dtGMCard.RootTable.Columns["MoneyReceive"].Caption = "จน.เงินที่ใช้หักยอดขาย";
        dtGMCard.RootTable.Columns["MCardID"].Caption = "Card ID";
    }

    /// <summary>
    /// This runs after the form is visible, so an automatic cash or money card dialog opens on top
    /// of it. A value of 1 for iSellAutoPressCashButton does nothing here and just leaves focus on
    /// Cash.
    /// </summary>
    private void fReceiveMoney_Shown(object sender, System.EventArgs e)
    {
        // Set Focus
        btCash.Focus();
        // The automatic paths test lbTotalRemainPay, the starting balance, not lbRemainPay. A
        // positive start opens a payment dialog, and anything else goes straight to OKClick.
        if (iSellAutoPressCashButton == 0) // 0 = Auto Press Cah Button When Remain Pay > 0
        {
            // When nothing is owed, the payment dialog is skipped and OKClick runs at once. In a
            // sale with a zero balance, this closes the form straight away.
            if (Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)) > 0)
            {
                btCashClick();
            }
            else
            {
                // With nothing owed, OKClick runs at once. Outside a sale, an unchanged balance
                // text gets the nothing-collected warning instead of closing.
                OKClick();
            }
        }
        else if (iSellAutoPressCashButton == 2 && myClass.bCanUseMCard == true) // 2 = Auto Press MCard Button When Remain Pay > 0 and Access Mcard Permission
        {
            // With a setting of 2 and the money card feature off, nothing opens, the same as for
            // 1.
            if (Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)) > 0)
            {
                btMCardClick();
            }
            else
            {
                OKClick();
            }
        }
    }

    /// <summary>
    /// The cash button and the automatic path in Shown both go through btCashClick, so they behave
    /// the same.
    /// </summary>
    private void btCash_Click(object sender, System.EventArgs e)
    {
        btCashClick();
    }

    /// <summary>
    /// Opens the cash dialog. On OK it either hands off to money card or records the cash figures
    /// and replaces the cash label, balance and drawer breakdown. It then finishes at zero or
    /// refreshes the customer display.
    /// </summary>
    private void btCashClick()
    {
        decimal dTotalRemainPay = 0;
        // Cash replaces the earlier cash entry instead of adding to it, so the cash dialog is
        // offered the remaining balance plus the cash already taken. For example, a remaining 300
        // with 200 already in cash gives 500. If that sum is zero or less, there is nothing for
        // cash to cover.
        dTotalRemainPay = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) + Convert.ToDecimal(myClass.CutComma(lbCash.Text));
        if (dTotalRemainPay > 0)
        {
            // A new cash dialog is created on each press, so it starts from what is passed here
            // rather than from a previous entry.
            fReceiveCash f = new fReceiveCash();
            decimal RemainPay = 0;

            // The dialog's total is the figure computed above, not lbRemainPay, so it already
            // includes the cash being replaced.
            f.lbTotalRemainPay.Text = dTotalRemainPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            f.iSellAutoReceiveCash = iSellAutoReceiveCash;

            f.myClass = myClass;
            // The dialog also receives this form itself through fPReceiveMoney.
            f.fPReceiveMoney = this;
            f.lLoginONumber = lLoginONumber;
            // Copy gives the dialog its own currency rows, so nothing it changes there comes back
            // to this form.
            f.CurrencyDataSet = CurrencyDataSet.Copy();
            // Clone copies only the DrawerCurrency schema, so the cash dialog always starts with
            // an empty drawer breakdown. The filled copy comes back only on OK, which replaces
            // this form's set.
            f.DrawerCurrencyDataSet = DrawerCurrencyDataSet.Clone();
            f.m_strSystemCurrencyName = m_strSystemCurrencyName;
            // The sale flag goes with it, so the dialog knows whether it is running inside a sale.
            f.iFromSell = iFromSell;

            // On Cancel nothing here changes. The earlier cash entry, balance and drawer breakdown
            // stay as they were.
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The cash dialog can hand over to money card instead. In that case no cash
                // figures are taken from it, and the money card flow runs as if F10 were pressed.
                if (f.m_bUseMCard == true)
                {
                    btMCardClick();
                }
                else
                {
                    // Four cash figures are kept for the caller. They are the amount handed over,
                    // the change, the amount net of change, and the net amount after any excess,
                    // which is the one recorded and shown.
                    dCashPrice = f.dCashPrice;
                    dCashChangeMoney = f.dCashChangeMoney;
                    dCashReceiveMoney = f.dCashReceiveMoney;
                    dCashReceiveNet = f.dCashReceiveNet;

                    // The label shows the net cash recorded, which is the figure added back on the
                    // next cash press.
                    lbCash.Text = dCashReceiveNet.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    // The new balance is taken as computed by the cash dialog rather than
                    // recalculated here.
                    RemainPay = f.m_dRemainPay;
                    lbRemainPay.Text = RemainPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                    // The old drawer rows are dropped before the dialog's set is taken over. The
                    // drawer breakdown therefore always reflects the latest cash entry only, never
                    // a sum of entries.
                    DrawerCurrencyDataSet.Tables["DrawerCurrency"].Rows.Clear();
                    // A reference to the old set taken before this point now holds only an emptied
                    // table. The field itself points at a new copy of the dialog's set.
                    DrawerCurrencyDataSet = f.DrawerCurrencyDataSet.Copy();
                    m_bShowChangeMoney = f.m_bShowChangeMoney;

                    // Set Focus
                    btOK.Focus();
                    // A payment that brings the balance to exactly zero completes the checkout
                    // right away, without another OK press.
                    if (Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) == 0)
                    {
                        // In a sale this closes the dialog at once. Outside a sale it closes only
                        // if the balance text has changed from the starting total.
                        OKClick();
                    }
                    else
                    {
                        if (lbTotalRemainPay.Text != lbRemainPay.Text)
                        {
                            myClass.ShowCustomerDisplay(0, "Total  = " + lbTotalRemainPay.Text, "Remain = " + lbRemainPay.Text, 0, 0,
                                                        Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)),
                                                        Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)),
                                                        2);
                        }
                        else
                        {
                            myClass.ShowCustomerDisplay(0, "Total  = " + lbTotalRemainPay.Text, "", 0, 0,
                                                        Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)),
                                                        Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)),
                                                        2);
                        }
                    }
                }
            }
        }
        else
        {
            MessageBox.Show("ไม่สามารถรับเงินสดได้ เนื่องจากไม่มียอดค้างชำระคงเหลือ\nหรือยอดค้างชำระคงเหลือติดลบ !", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// The OK button and every automatic finish end in OKClick. The loan and cheque add paths reach
    /// it through this handler.
    /// </summary>
    private void btOK_Click(object sender, System.EventArgs e)
    {
        OKClick();
    }

    /// <summary>
    /// This is the single exit path for a successful payment. CanClose is set before DialogResult,
    /// so the closing handler does not ask again for confirmation.
    /// </summary>
    private void OKClick()
    {
        // A sale checkout closes at once when the balance is exactly zero. A positive balance
        // leaves the bill on credit, which needs the CreateCreditSell right and, if set, the
        // customer's credit limit.
        if (iFromSell == true)
        {
            // A negative balance leaves the dialog open with a warning, so an entry can be edited
            // or deleted first.
            if (Convert.ToDecimal(lbRemainPay.Text) < 0)
            {
                MessageBox.Show("ยอดค้างชำระคงเหลือ ต้องไม่น้อยกว่า 0\nกรุณา แก้จำนวนเงินที่รับใหม่ให้ยอดคงเหลือไม่น้อยกว่า 0 !", "Comfirm message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) == 0)
            {
                // A fully paid sale closes without any question.
                CanClose = true;
                DialogResult = DialogResult.OK;
            }
            else
            {// รับเงินยังไม่ครบ
                // Without the credit-sale right, the dialog stays open until the balance reaches
                // zero.
                if (m_bCanCreateCreditSell == false)
                {
                    MessageBox.Show("ขออภัย คุณไม่มีสิทธิ์ในการขายเครดิต\nกรุณาเก็บเงินให้ครบ ถึงจะสามารถทำรายการต่อได้!", "Access Level message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // The credit limit is checked only online, because it needs the database for
                    // the customer's older unpaid bills. Offline, a credit sale goes through with
                    // just the confirmation.
                    if (m_bLimitCreditMoney == true && myClass.m_bOffLineMode == false)
                    {
                        decimal NetPay = 0;
                        decimal UnPaidMoney = 0;
                        decimal TotalMoney = 0;

                        // The unpaid total is read from the database on each press. A database
                        // error is not caught in this method either.
                        UnPaidMoney = GetCustomerUnpaidMoney();
                        NetPay = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text));
                        // The old debt plus this bill's unpaid part must not exceed the limit, and
                        // equal is allowed. For example, a limit of 10,000 with 7,000 old debt
                        // allows up to 3,000 left unpaid here, and 3,500 is refused.
                        TotalMoney = UnPaidMoney + NetPay;

                        if (TotalMoney > m_dCreditMoney)
                        {
                            // Over the limit, a breakdown of the limit, old debt, this bill and
                            // their sum is shown, and the dialog stays open. There is no override
                            // here.
                            MessageBox.Show("วงเงินลูกค้า = " + m_dCreditMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + 
                                "\nยอดค้างชำระเก่า = " + UnPaidMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + 
                                "\nยอดค้างชำระในบิลนี้ = " + NetPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                "\nยอดค้างชำระเก่า + ยอดค้างชำระในบิลนี้ = " + TotalMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                "\n\nไม่สามารถทำรายการต่อได้เนื่องจากเกินวงเงินที่ถูกจำกัดไว้ !",
                                            "Limit Credit Money message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            // Yes is the default button. No keeps the dialog open with every entry
                            // intact.
                            if (MessageBox.Show("ลูกค้ายังมียอดค้างชำระคงเหลือ คุณต้องทำรายการต่อหรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                CanClose = true;
                                DialogResult = DialogResult.OK;
                            }
                        }
                    }
                    else
                    {
                        // Without a limit, or when offline, only the confirmation is needed.
                        if (MessageBox.Show("ลูกค้ายังมียอดค้างชำระคงเหลือ คุณต้องทำรายการต่อหรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            CanClose = true;
                            DialogResult = DialogResult.OK;
                        }
                    }

                }
            }
        }
        else
        {
            // Outside a sale, an unchanged balance means nothing was collected. The text of the
            // two labels is compared, not their numeric values, so both must use the same format.
            if (lbTotalRemainPay.Text == lbRemainPay.Text)
            {
                // Nothing is set here, so Cancel or Escape remain the way out. FormClosing will
                // not ask, because the balance text is unchanged.
                MessageBox.Show("ไม่สามารถทำรายการต่อได้เนื่องจาก ยังไม่ได้มีการเก็บเงินลูกค้า!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) == 0)
            {
                // A changed balance that reaches zero closes without a question.
                CanClose = true;
                DialogResult = DialogResult.OK;
            }
            else if (Convert.ToDecimal(lbRemainPay.Text) < 0)
            {
                // Overpayment outside a sale is refused in the same way as in a sale.
                MessageBox.Show("ยอดค้างชำระคงเหลือ ต้องไม่น้อยกว่า 0\nกรุณา แก้จำนวนเงินที่รับใหม่ด้วย !", "Comfirm message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // A partial payment outside a sale is allowed after a Yes. It is not subject to
                // the credit permission or the limit.
                if (MessageBox.Show("ลูกค้ายังมียอดค้างชำระคงเหลือ คุณต้องทำรายการต่อหรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    CanClose = true;
                    DialogResult = DialogResult.OK;
                }
            }
        }
    }

    /// <summary>
    /// Adds a loan entry through fLoanAddEdit, seeded with the current balance. After OK it re-sums
    /// the loan grid, takes the dialog's new balance, and then finishes at zero or refreshes the
    /// customer display.
    /// </summary>
    private void btLoan_Click(object sender, System.EventArgs e)
    {
        decimal dRemainPay = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text));
        // Loans can be added while the balance is zero or above. A negative balance, meaning
        // overpaid, blocks new entries of this kind.
        if (dRemainPay >= 0)
        {
            fLoanAddEdit f = new fLoanAddEdit();

            f.fParent = this;
            // Every add path in this form passes iMode 0, and every edit path passes 1.
            f.iMode = 0;
            // Both of the dialog's balance labels start at the current balance.
            f.lbTotalRemainPay.Text = lbRemainPay.Text;
            f.lbRemainPay.Text = lbRemainPay.Text;
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;

            if (f.ShowDialog() == DialogResult.OK)
            {
                // Switching to the loan tab brings the new row into view.
                tabControl1.SelectedTab = tpLoan;
                decimal iCash = 0;
                int i;
                // The label total is summed again from the grid, because the sub-dialog adds its
                // row straight into this form's dataset through fParent.
                for (i = 0; i < dtGLoan.RowCount; i++)
                {
                    iCash += Convert.ToDecimal(dtGLoan.GetRow(i).Cells["MoneyReceive"].Value);
                }
                lbLoan.Text = iCash.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                // The balance is taken from the sub-dialog's label rather than recalculated here.
                lbRemainPay.Text = f.lbRemainPay.Text;

                // Set Focus
                btOK.Focus();
                if (Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) == 0)
                {
                    // This goes through btOK_Click to OKClick, the same finish that the other add
                    // paths call directly.
                    btOK_Click(sender, e);
                }
                else
                {
                    if (lbTotalRemainPay.Text != lbRemainPay.Text)
                    {
                        myClass.ShowCustomerDisplay(0, "Total  = " + lbTotalRemainPay.Text, "Remain = " + lbRemainPay.Text, 0, 0,
                                                    Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)),
                                                    Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)),
                                                    2);
                    }
                    else
                    {
                        myClass.ShowCustomerDisplay(0, "Total  = " + lbTotalRemainPay.Text, "", 0, 0,
                                                    Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)),
                                                    Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)),
                                                    2);
                    }
                }
            }
        }
        else
        {
            MessageBox.Show("ไม่สามารถรับเงินผ่อนเพิ่มได้ เนื่องจากไม่มียอดค้างชำระคงเหลือ\nหรือยอดค้างชำระคงเหลือติดลบ !", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    private void btCreditCard_Click(object sender, System.EventArgs e)
    {
        btCreditCardClick();
    }

    /// <summary>
    /// Shared by the credit card button and F2. Like the loan path, it opens fCreditCardAddEdit
    /// with the current balance, then re-sums the credit card grid, takes the dialog's balance, and
    /// finishes at zero or refreshes the display.
    /// </summary>
    private void btCreditCardClick()
    {
        decimal dRemainPay = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text));
        // Credit card entries follow the same rule: allowed at zero or above, and blocked once the
        // balance is negative.
        if (dRemainPay >= 0)
        {
            fCreditCardAddEdit f = new fCreditCardAddEdit();

            f.fParent = this;
            f.iMode = 0;
            f.lbTotalRemainPay.Text = lbRemainPay.Text;
            f.lbRemainPay.Text = lbRemainPay.Text;
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;

            if (f.ShowDialog() == DialogResult.OK)
            {
                tabControl1.SelectedTab = tpCreditCard;
                decimal iCash = 0;
                int i;
                for (i = 0; i < dtGCCard.RowCount; i++)
                {
                    iCash += Convert.ToDecimal(dtGCCard.GetRow(i).Cells["MoneyReceive"].Value);
                }
                lbCreditCard.Text = iCash.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                // As with loans, the new balance comes from the dialog's label.
                lbRemainPay.Text = f.lbRemainPay.Text;

                // Set Focus
                btOK.Focus();
                if (Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) == 0)
                {
                    OKClick();
                }
                else
                {
                    if (lbTotalRemainPay.Text != lbRemainPay.Text)
                    {
                        myClass.ShowCustomerDisplay(0, "Total  = " + lbTotalRemainPay.Text, "Remain = " + lbRemainPay.Text, 0, 0,
                                                    Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)),
                                                    Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)),
                                                    2);
                    }
                    else
                    {
                        myClass.ShowCustomerDisplay(0, "Total  = " + lbTotalRemainPay.Text, "", 0, 0,
                                                    Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)),
                                                    Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)),
                                                    2);
                    }
                }
            }
        }
        else
        {
            MessageBox.Show("ไม่สามารถรับบัตรเครดิตเพิ่มได้ เนื่องจากไม่มียอดค้างชำระคงเหลือ\nหรือยอดค้างชำระคงเหลือติดลบ !", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// btCancel also carries DialogResult.Cancel from the designer. Close runs FormClosing, which
    /// outside a sale can still keep the form open.
    /// </summary>
    private void btCancel_Click(object sender, System.EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Only a non-sale dialog guards against closing. When some payment was entered and OK did not
    /// finish, the user is asked, with No as the default, and cancelling the close keeps the
    /// entries.
    /// </summary>
    private void fReceiveMoney_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        // In a sale the form closes without a question, whatever was entered.
        if (iFromSell == false)
        {
            if (CanClose == false)
            {
                // An unchanged balance text means nothing was entered here, so the form closes
                // quietly.
                if (lbTotalRemainPay.Text != lbRemainPay.Text)
                {
                    if (MessageBox.Show("หากออกจากหน้านี้ จะทำให้รายการเก็บเงินที่กำลังทำไว้ขณะนี้ ถูกยกเลิกไปด้วย\n(แต่รายการที่เคยเก็บเงินมาแล้วก่อนหน้านั้นก็ยังอยู่)\nคุณต้องการออกจากหน้า รับเงินจากลูกค้า ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        // Keeping the form open preserves every entry and the balance.
                        e.Cancel = true;
                    }
                    else
                    {
                        // Leaving after Yes marks the dialog as Cancel, so the caller discards the
                        // payments entered here.
                        DialogResult = DialogResult.Cancel;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Adds a cheque through fCReceiveAddEdit. Before the dialog opens, the branch name is read
    /// from the database as the default payee. After OK the cheque total and balance are refreshed,
    /// and a zero balance finishes the dialog.
    /// </summary>
    private void btCheque_Click(object sender, System.EventArgs e)
    {
        decimal dRemainPay = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text));
        if (dRemainPay >= 0)
        {
            int i = 0;
            decimal iCash = 0;
            string payname = "";
            fCReceiveAddEdit f = new fCReceiveAddEdit();

            // Load BranchName from BranchNumber
            SqlConnection Sqlcon = new SqlConnection(myClass.ConnectionString);
            SqlCommand Sqlcom = Sqlcon.CreateCommand();

            // The connection is opened outside any try, so a database error here leaves the click
            // handler before the dialog opens.
            Sqlcon.Open();
            Sqlcom.CommandText = "SELECT Name FROM Branch " +
                                 " WHERE BranchNumber = @BranchNumber";
            // The branch is selected through a parameter set from lBranchNumber.
            Sqlcom.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
            SqlDataReader Sqldr = Sqlcom.ExecuteReader();
            // If several rows match, the last name read wins. If none match, the payee stays
            // empty.
            while (Sqldr.Read())
            {
                payname = Sqldr.GetString(0).TrimEnd();
            }
            Sqldr.Close();
            Sqlcon.Close();

            f.fParent = this;
            f.iMode = 0;
            f.lbTotalRemainPay.Text = lbRemainPay.Text;
            f.lbRemainPay.Text = lbRemainPay.Text;
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.tbPayName.Text = payname;
            // The cheque owner defaults to the customer name shown on this form.
            f.tbOwnerName.Text = lbCustomerName.Text;
            f.lCustomerNumber = lCustomerNumber;
            f.lBranchNumber = lBranchNumber;

            if (f.ShowDialog() == DialogResult.OK)
            {
                // Switching to the cheque tab brings the new row into view.
                tabControl1.SelectedTab = tpCheque;
                iCash = 0;
                for (i = 0; i < dtGCheque.RowCount; i++)
                {
                    iCash += Convert.ToDecimal(dtGCheque.GetRow(i).Cells["MoneyReceive"].Value);
                }
                lbCheque.Text = iCash.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                lbRemainPay.Text = f.lbRemainPay.Text;

                // Set Focus
                btOK.Focus();
                if (Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) == 0)
                {
                    // As in the loan path, btOK_Click leads to OKClick.
                    btOK_Click(sender, e);
                }
                else
                {
                    if (lbTotalRemainPay.Text != lbRemainPay.Text)
                    {
                        myClass.ShowCustomerDisplay(0, "Total  = " + lbTotalRemainPay.Text, "Remain = " + lbRemainPay.Text, 0, 0,
                                                    Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)),
                                                    Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)),
                                                    2);
                    }
                    else
                    {
                        myClass.ShowCustomerDisplay(0, "Total  = " + lbTotalRemainPay.Text, "", 0, 0,
                                                    Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)),
                                                    Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)),
                                                    2);
                    }
                }
            }
        }
        else
        {
            MessageBox.Show("ไม่สามารถรับเช็คเพิ่มได้ เนื่องจากไม่มียอดค้างชำระคงเหลือ\nหรือยอดค้างชำระคงเหลือติดลบ !", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    private void dtGCheque_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
    {
        EditCheque();
    }

    /// <summary>
    /// Opens the cheque dialog in edit mode, filled from the current row, with the row's amount
    /// added back to the dialog's total. On OK it re-sums the cheque total and takes the new
    /// balance. Unlike the add paths, it does not finish the dialog at zero.
    /// </summary>
    private void EditCheque()
    {
        // Editing uses the grid's current row. RowCount only ensures that there is at least one
        // row to choose from.
        if (dtGCheque.RowCount > 0)
        {
            decimal iCash = 0;
            decimal RemainPay = 0;
            fCReceiveAddEdit f = new fCReceiveAddEdit();

            f.fParent = this;
            // iMode 1 marks an edit.
            f.iMode = 1;
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.lCustomerNumber = lCustomerNumber;

            // BFINumber is read from a hidden column.
            f.lBFINumber = Convert.ToInt32(dtGCheque.GetRow(dtGCheque.Row).Cells["BFINumber"].Value);
            // Amounts go into the text boxes through GetDecimalPlacesFormatString rather than the
            // comma variant used for labels.
            f.tbChequeMoney.Text = Convert.ToDecimal(dtGCheque.GetRow(dtGCheque.Row).Cells["ChequeMoney"].Value).ToString(myClass.GetDecimalPlacesFormatString());
            f.tbMoney.Text = Convert.ToDecimal(dtGCheque.GetRow(dtGCheque.Row).Cells["MoneyReceive"].Value).ToString(myClass.GetDecimalPlacesFormatString());
            f.tbBFIBranchName.Text = Convert.ToString(dtGCheque.GetRow(dtGCheque.Row).Cells["BFIBranchName"].Value).ToString().TrimEnd();
            f.tbChequeNumber.Text = Convert.ToString(dtGCheque.GetRow(dtGCheque.Row).Cells["ChequeNumber"].Value).ToString().TrimEnd();
            f.dpPayDate.Value = Convert.ToDateTime(dtGCheque.GetRow(dtGCheque.Row).Cells["PayDate"].Value);
            f.tbPayName.Text = Convert.ToString(dtGCheque.GetRow(dtGCheque.Row).Cells["PayName"].Value).ToString().TrimEnd();
            f.tbOwnerName.Text = Convert.ToString(dtGCheque.GetRow(dtGCheque.Row).Cells["OwnerName"].Value).ToString().TrimEnd();
            // The stored status number is used directly as the combo index, so status values must
            // stay aligned with the order of the combo items.
            f.cbChequeStatus.SelectedIndex = Convert.ToInt32(dtGCheque.GetRow(dtGCheque.Row).Cells["ChequeStatus"].Value);
            f.tbComment.Text = Convert.ToString(dtGCheque.GetRow(dtGCheque.Row).Cells["Comment"].Value).ToString().TrimEnd();

            // When editing, the dialog's total is the current balance plus this row's own amount,
            // so the row can be re-entered up to what it already covered. For example, a remaining
            // 50 and a row of 200 allow up to 250.
            RemainPay = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) + Convert.ToDecimal(myClass.CutComma(f.tbMoney.Text));
            f.lbTotalRemainPay.Text = RemainPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            // The dialog's running balance starts at the current balance, while its total includes
            // the row's own amount.
            f.lbRemainPay.Text = lbRemainPay.Text;

            // On Cancel the row and the balance stay as they were.
            if (f.ShowDialog() == DialogResult.OK)
            {
                iCash = 0;
                for (int i = 0; i < dtGCheque.RowCount; i++)
                {
                    iCash += Convert.ToDecimal(dtGCheque.GetRow(i).Cells["MoneyReceive"].Value);
                }
                lbCheque.Text = iCash.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                lbRemainPay.Text = f.lbRemainPay.Text;

                // Set Focus
                btOK.Focus();
            }
        }
        else
        {
            MessageBox.Show("กรุณาเลือกรายการ บัตรเครดิต ที่ต้องการจะแก้ไข เพียง 1 รายการ ก่อนกดปุ่ม Enter หรือ Double Click!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }


    /// <summary>
    /// Replaces the numeric status with text as each row is drawn. The stored value stays an
    /// integer.
    /// </summary>
    private void dtGCheque_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
    {
        // Conver CheckStatus Value to String
        long ChequeStatus = 0;
        ChequeStatus = Convert.ToInt32(e.Row.Cells["ChequeStatus"].Value);

        // Values other than 0, 1 and 2 keep the N0 number set by ChangeGridFormatCheque.
        if (ChequeStatus == 0)
        {
            e.Row.Cells["ChequeStatus"].Text = "ยังไม่ได้ขึ้นเงิน";
        }
        else if (ChequeStatus == 1)
        {
            e.Row.Cells["ChequeStatus"].Text = "ได้เงินเข้าบัญชีแล้ว";
        }
        else if (ChequeStatus == 2)
        {
            e.Row.Cells["ChequeStatus"].Text = "เช็คคืน";
        }
    }

    /// <summary>
    /// Adds a transfer entry through fTransferReceiveAddEdit, passing the customer and branch
    /// numbers. It then re-sums the transfer total, takes the new balance, and finishes at zero
    /// like the other add paths.
    /// </summary>
    private void btTransfer_Click(object sender, System.EventArgs e)
    {
        decimal dRemainPay = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text));
        if (dRemainPay >= 0)
        {
            int i = 0;
            decimal iCash = 0;
            fTransferReceiveAddEdit f = new fTransferReceiveAddEdit();

            f.fParent = this;
            f.iMode = 0;
            f.lbTotalRemainPay.Text = lbRemainPay.Text;
            f.lbRemainPay.Text = lbRemainPay.Text;
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.lCustomerNumber = lCustomerNumber;
            f.lBranchNumber = lBranchNumber;

            if (f.ShowDialog() == DialogResult.OK)
            {
                tabControl1.SelectedTab = tpTransfer;
                iCash = 0;
                for (i = 0; i < dtGTransfer.RowCount; i++)
                {
                    iCash += Convert.ToDecimal(dtGTransfer.GetRow(i).Cells["MoneyReceive"].Value);
                }
                lbTransfer.Text = iCash.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                lbRemainPay.Text = f.lbRemainPay.Text;

                // Set Focus
                btOK.Focus();
                if (Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) == 0)
                {
                    OKClick();
                }
                else
                {
                    if (lbTotalRemainPay.Text != lbRemainPay.Text)
                    {
                        myClass.ShowCustomerDisplay(0, "Total  = " + lbTotalRemainPay.Text, "Remain = " + lbRemainPay.Text, 0, 0,
                                                    Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)),
                                                    Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)),
                                                    2);
                    }
                    else
                    {
                        myClass.ShowCustomerDisplay(0, "Total  = " + lbTotalRemainPay.Text, "", 0, 0,
                                                    Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)),
                                                    Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)),
                                                    2);
                    }
                }
            }
        }
        else
        {
            MessageBox.Show("ไม่สามารถรับเงินโอนเพิ่มได้ เนื่องจากไม่มียอดค้างชำระคงเหลือ\nหรือยอดค้างชำระคงเหลือติดลบ !", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// Shared by the Delete key on the cheque grid and the cheque delete button.
    /// </summary>
    private void DeleteCheque()
    {
        // Row is negative when the grid has no current row.
        if (dtGCheque.Row >= 0)
        {
            // The confirmation defaults to No, so a stray Enter does not delete.
            if (MessageBox.Show("คุณต้องการลบรายการ Cheque ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                int i = 0;
                decimal Cheque = 0;
                // Deleting a row first adds the whole category total back to the balance, then
                // subtracts the new category total. For example, with a remaining 100 and cheques
                // of 250 and 150, deleting the 150 gives 100 + 400 - 250 = 250.
                decimal RemainPay = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) + Convert.ToDecimal(myClass.CutComma(lbCheque.Text));

                // The grid row is mapped back to its DataTable row through RowIndex. AcceptChanges
                // then removes the deleted row for good, so the sum below never reads a row in
                // Deleted state, which would throw.
                ChequeDataSet.Tables["Cheque"].Rows[dtGCheque.GetRow(dtGCheque.Row).RowIndex].Delete();
                ChequeDataSet.Tables["Cheque"].AcceptChanges();

                Cheque = 0;
                // The sum is taken over the table's rows, which after AcceptChanges hold only the
                // remaining cheques.
                for (i = 0; i < ChequeDataSet.Tables["Cheque"].Rows.Count; i++)
                {
                    Cheque += Convert.ToDecimal(ChequeDataSet.Tables["Cheque"].Rows[i]["MoneyReceive"]);
                }
                lbCheque.Text = Cheque.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                RemainPay -= Cheque;
                lbRemainPay.Text = RemainPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                // The item count is read from the grid after the deletion.
                lbNumberItemsCheque.Text = dtGCheque.RowCount.ToString() + " รายการ";
            }
        }
        else
        {
            MessageBox.Show("กรุณาเลือกรายการ Cheque ที่ต้องการจะลบ ก่อนกดปุ่ม Delete!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// This adds up TotalPrice minus PaidMoney over the customer's sales whose Status is NULL. SUM
    /// over no rows gives NULL, which is read as 0, so a customer without open bills has no old
    /// debt.
    /// </summary>
    private decimal GetCustomerUnpaidMoney()
    {
        SqlConnection Sqlcon = new SqlConnection(myClass.ConnectionString);
        SqlCommand Sqlcom = Sqlcon.CreateCommand();
        decimal UnpaidMoney = 0;

        // The wait cursor is reset only on the normal path. Any SQL error propagates to OKClick
        // without being caught here.
        this.Cursor = Cursors.WaitCursor;

        Sqlcon.Open();
        // Load Sell Total
        Sqlcom.CommandText = "SELECT SUM(Sell.TotalPrice - Sell.PaidMoney) AS 'UnpaidMoney' " +
                             "FROM Sell " +
                             " WHERE Sell.Status IS NULL " +
                             " AND Sell.CustomerNumber = @CustomerNumber";
        // The customer is selected through a parameter set from lCustomerNumber.
        Sqlcom.Parameters.AddWithValue("@CustomerNumber", lCustomerNumber);
        SqlDataReader Sqldr = Sqlcom.ExecuteReader();
        // An aggregate without GROUP BY returns a single row, so one Read is enough.
        if (Sqldr.Read())
        {
            if (!Sqldr.IsDBNull(0))
            {
                UnpaidMoney = Sqldr.GetDecimal(0);
            }
        }
        Sqldr.Close();

        Sqlcon.Close();

        this.Cursor = Cursors.Default;
        return UnpaidMoney;
    }

    private void btEditCreditCard_Click(object sender, System.EventArgs e)
    {
        EditCreditCard();
    }

    /// <summary>
    /// Opens the credit card dialog in edit mode, filled from the current row, with the row's
    /// amount added back to the dialog's total. On OK it re-sums the credit card total and takes
    /// the new balance without finishing the dialog.
    /// </summary>
    private void EditCreditCard()
    {
        if (dtGCCard.RowCount > 0)
        {
            int i;
            decimal iCash = 0;
            decimal RemainPay = 0;
            fCreditCardAddEdit f = new fCreditCardAddEdit();

            f.fParent = this;
            f.iMode = 1;
            f.myClass = myClass;

            f.lBFINumber = Convert.ToInt32(dtGCCard.GetRow(dtGCCard.Row).Cells["BFINumber"].Value);
            f.tbMoney.Text = Convert.ToDecimal(dtGCCard.GetRow(dtGCCard.Row).Cells["MoneyReceive"].Value).ToString(myClass.GetDecimalPlacesFormatString());
            f.tbCCardID.Text = Convert.ToString(dtGCCard.GetRow(dtGCCard.Row).Cells["CCardID"].Value).TrimEnd();
            f.tbPullMoney.Text = Convert.ToDecimal(dtGCCard.GetRow(dtGCCard.Row).Cells["PullMoney"].Value).ToString(myClass.GetDecimalPlacesFormatString());
            f.tbPCharge.Text = Convert.ToDecimal(dtGCCard.GetRow(dtGCCard.Row).Cells["PCharge"].Value).ToString(myClass.GetDecimalPlacesFormatString());
            // VCharge is stored as Int32 but is written to the text box in the decimal format.
            f.tbVCharge.Text = Convert.ToDecimal(dtGCCard.GetRow(dtGCCard.Row).Cells["VCharge"].Value).ToString(myClass.GetDecimalPlacesFormatString());
            // Expire is passed as the stored text.
            f.tbExpire.Text = Convert.ToString(dtGCCard.GetRow(dtGCCard.Row).Cells["Expire"].Value).TrimEnd();
            f.dpDate.Value = Convert.ToDateTime(dtGCCard.GetRow(dtGCCard.Row).Cells["ReceiveDate"].Value);

            // The edited credit card row's amount is added back, so the dialog can reassign it
            // against the balance.
            RemainPay = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) + Convert.ToDecimal(myClass.CutComma(f.tbMoney.Text));
            // For example, a balance of 0 and a card row of 1,200 give the dialog a total of
            // 1,200, while its remaining label still shows 0.
            f.lbTotalRemainPay.Text = RemainPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            f.lbRemainPay.Text = lbRemainPay.Text;

            if (f.ShowDialog() == DialogResult.OK)
            {
                iCash = 0;
                for (i = 0; i < dtGCCard.RowCount; i++)
                {
                    iCash += Convert.ToDecimal(dtGCCard.GetRow(i).Cells["MoneyReceive"].Value);
                }
                lbCreditCard.Text = iCash.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                lbRemainPay.Text = f.lbRemainPay.Text;

                // Set Focus
                btOK.Focus();
            }
        }
        else
        {
            MessageBox.Show("กรุณาเลือกรายการ บัตรเครดิต ที่ต้องการจะแก้ไข เพียง 1 รายการ ก่อนกดปุ่ม Edit!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// Deletes the current credit card row after a confirmation that defaults to No, then restores
    /// the balance from the old and new totals.
    /// </summary>
    private void btDeleteCreditCard_Click(object sender, System.EventArgs e)
    {
        // A negative Row means there is no current row.
        if (dtGCCard.Row >= 0)
        {
            if (MessageBox.Show("คุณต้องการลบรายการ บัตรเครดิต ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                int i;
                decimal CCard = 0;
                // The same add-back-then-subtract rule as for cheques applies here. The credit
                // card total is restored to the balance, the row is removed, and the new total is
                // subtracted.
                decimal RemainPay = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) + Convert.ToDecimal(myClass.CutComma(lbCreditCard.Text));

                CCardDataSet.Tables["CCard"].Rows[dtGCCard.GetRow(dtGCCard.Row).RowIndex].Delete();
                CCardDataSet.Tables["CCard"].AcceptChanges();
                CCard = 0;
                // Unlike DeleteCheque, the new total is summed over the grid's rows rather than
                // the table's.
                for (i = 0; i < dtGCCard.RowCount; i++)
                {
                    CCard += Convert.ToDecimal(dtGCCard.GetRow(i).Cells["MoneyReceive"].Value);
                }
                lbCreditCard.Text = CCard.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                RemainPay -= CCard;
                lbRemainPay.Text = RemainPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                lbNumberItemsCreditCard.Text = dtGCCard.RowCount.ToString() + " รายการ";
            }
        }
        else
        {
            MessageBox.Show("กรุณาเลือกรายการ บัตรเครดิต ที่ต้องการจะลบ ก่อนกดปุ่ม Delete!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    private void btEditLoan_Click(object sender, System.EventArgs e)
    {
        EditLoan();
    }

    /// <summary>
    /// Opens the loan dialog in edit mode, filled from the current row, with the row's amount added
    /// back to the dialog's total. On OK only the loan total and the balance are refreshed.
    /// </summary>
    private void EditLoan()
    {
        if (dtGLoan.RowCount > 0)
        {
            int i;
            decimal iCash = 0;
            decimal RemainPay = 0;
            fLoanAddEdit f = new fLoanAddEdit();

            f.fParent = this;
            f.iMode = 1;

            f.lBFINumber = Convert.ToInt32(dtGLoan.GetRow(dtGLoan.Row).Cells["BFINumber"].Value);
            f.tbMoney.Text = Convert.ToDecimal(dtGLoan.GetRow(dtGLoan.Row).Cells["MoneyReceive"].Value).ToString(myClass.GetDecimalPlacesFormatString());
            f.tbLoanMoney.Text = Convert.ToDecimal(dtGLoan.GetRow(dtGLoan.Row).Cells["LoanMoney"].Value).ToString(myClass.GetDecimalPlacesFormatString());
            f.tbInterest.Text = Convert.ToDecimal(dtGLoan.GetRow(dtGLoan.Row).Cells["Interest"].Value).ToString(myClass.GetDecimalPlacesFormatString());
            // The month count is shown as a whole number.
            f.tbMonth.Text = Convert.ToInt32(dtGLoan.GetRow(dtGLoan.Row).Cells["NumMonth"].Value).ToString();
            // The loan status is also used as a combo index, so 0 and 1 must stay in the same
            // order as the items.
            f.cbLoanStatus.SelectedIndex = Convert.ToInt32(dtGLoan.GetRow(dtGLoan.Row).Cells["LoanStatus"].Value);

            f.myClass = myClass;
            // ReceiveDate fills the contract date picker.
            f.dpDate.Value = Convert.ToDateTime(dtGLoan.GetRow(dtGLoan.Row).Cells["ReceiveDate"].Value);

            // The edited loan row's amount is added back in the same way as for the other edits.
            RemainPay = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) + Convert.ToDecimal(myClass.CutComma(f.tbMoney.Text));
            f.lbTotalRemainPay.Text = RemainPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            f.lbRemainPay.Text = lbRemainPay.Text;

            if (f.ShowDialog() == DialogResult.OK)
            {
                iCash = 0;
                for (i = 0; i < dtGLoan.RowCount; i++)
                {
                    iCash += Convert.ToDecimal(dtGLoan.GetRow(i).Cells["MoneyReceive"].Value);
                }
                lbLoan.Text = iCash.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                lbRemainPay.Text = f.lbRemainPay.Text;

                // Set Focus
                btOK.Focus();
            }
        }
        else
        {
            MessageBox.Show("กรุณาเลือกรายการ ผ่อน ที่ต้องการจะแก้ไข เพียง 1 รายการ ก่อนกดปุ่ม Enter หรือ Double Click!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// Deletes the current loan row after a confirmation that defaults to No. It then recomputes
    /// the loan total from the grid and derives the balance from the old and new totals.
    /// </summary>
    private void btDeleteLoan_Click(object sender, System.EventArgs e)
    {
        if (dtGLoan.Row >= 0)
        {
            if (MessageBox.Show("คุณต้องการลบรายการ ผ่อน ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                int i;
                decimal iCash = 0;
                // The same add-back-then-subtract rule applies to loans, so only the removed row's
                // share returns to the remaining balance.
                decimal RemainPay = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) + Convert.ToDecimal(myClass.CutComma(lbLoan.Text));

                // RowIndex maps the selected grid row back to its table row.
                LoanDataSet.Tables["Loan"].Rows[dtGLoan.GetRow(dtGLoan.Row).RowIndex].Delete();
                LoanDataSet.Tables["Loan"].AcceptChanges();

                iCash = 0;
                for (i = 0; i < dtGLoan.RowCount; i++)
                {
                    iCash += Convert.ToDecimal(dtGLoan.GetRow(i).Cells["MoneyReceive"].Value);
                }
                lbLoan.Text = iCash.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                // For example, with a balance of 0 and loans of 700 and 300, deleting the 300
                // gives 0 + 1,000 - 700 = 300.
                RemainPay -= iCash;
                lbRemainPay.Text = RemainPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                lbNumberItemsLoan.Text = dtGLoan.RowCount.ToString() + " รายการ";
            }
        }
        else
        {
            MessageBox.Show("กรุณาเลือกรายการเงินผ่อนที่ต้องการจะลบ ก่อนกดปุ่ม Delete!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// The edit button, Enter and double-click all lead to EditCheque.
    /// </summary>
    private void btEditCheque_Click(object sender, System.EventArgs e)
    {
        EditCheque();
    }

    /// <summary>
    /// Double-clicking a loan row edits it, as the loan edit button does.
    /// </summary>
    private void dtGLoan_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
    {
        EditLoan();
    }

    /// <summary>
    /// The cheque delete button and the Delete key share DeleteCheque.
    /// </summary>
    private void btDeleteCheque_Click(object sender, System.EventArgs e)
    {
        DeleteCheque();
    }

    /// <summary>
    /// The transfer edit button and double-click share EditTransferClick.
    /// </summary>
    private void btEditTransfer_Click(object sender, System.EventArgs e)
    {
        EditTransferClick();
    }

    /// <summary>
    /// Double-clicking a transfer row edits it.
    /// </summary>
    private void dtGTransfer_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
    {
        EditTransferClick();
    }

    /// <summary>
    /// Opens the transfer dialog in edit mode, with the account details as label text and the
    /// amounts in text boxes. The row's amount is added back to the dialog's total, and on OK the
    /// transfer total and balance are refreshed without finishing the dialog.
    /// </summary>
    private void EditTransferClick()
    {
        if (dtGTransfer.RowCount > 0)
        {
            decimal iCash = 0;
            decimal RemainPay = 0;
            fTransferReceiveAddEdit f = new fTransferReceiveAddEdit();

            f.fParent = this;
            f.iMode = 1;
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.lBranchNumber = lBranchNumber;
            f.lCustomerNumber = lCustomerNumber;

            // The hidden AccountID is passed as text.
            f.lbAccountID.Text = Convert.ToInt32(dtGTransfer.GetRow(dtGTransfer.Row).Cells["AccountID"].Value).ToString();
            f.lbBankName.Text = Convert.ToString(dtGTransfer.GetRow(dtGTransfer.Row).Cells["BankName"].Value).ToString().TrimEnd();
            f.lbAccountNumber.Text = Convert.ToString(dtGTransfer.GetRow(dtGTransfer.Row).Cells["AccountNumber"].Value).ToString().TrimEnd();
            f.lbAccountName.Text = Convert.ToString(dtGTransfer.GetRow(dtGTransfer.Row).Cells["AccountName"].Value).ToString().TrimEnd();
            f.lbBFIBranchName.Text = Convert.ToString(dtGTransfer.GetRow(dtGTransfer.Row).Cells["BFIBranchName"].Value).ToString().TrimEnd();
            f.lbAccountType.Text = Convert.ToString(dtGTransfer.GetRow(dtGTransfer.Row).Cells["AccountType"].Value).ToString().TrimEnd();
            f.tbTransferMoney.Text = Convert.ToDecimal(dtGTransfer.GetRow(dtGTransfer.Row).Cells["TransferMoney"].Value).ToString(myClass.GetDecimalPlacesFormatString());
            f.tbMoney.Text = Convert.ToDecimal(dtGTransfer.GetRow(dtGTransfer.Row).Cells["MoneyReceive"].Value).ToString(myClass.GetDecimalPlacesFormatString());
            f.dpReceiveDate.Value = Convert.ToDateTime(dtGTransfer.GetRow(dtGTransfer.Row).Cells["ReceiveDate"].Value);
            
            // The edited transfer row's amount is added back in the same way as for the other
            // edits.
            RemainPay = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) + Convert.ToDecimal(myClass.CutComma(f.tbMoney.Text));
            f.lbTotalRemainPay.Text = RemainPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            f.lbRemainPay.Text = lbRemainPay.Text;

            if (f.ShowDialog() == DialogResult.OK)
            {
                iCash = 0;
                for (int i = 0; i < dtGTransfer.RowCount; i++)
                {
                    iCash += Convert.ToDecimal(dtGTransfer.GetRow(i).Cells["MoneyReceive"].Value);
                }
                lbTransfer.Text = iCash.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                lbRemainPay.Text = f.lbRemainPay.Text;

                // Set Focus
                btOK.Focus();
            }
        }
        else
        {
            MessageBox.Show("กรุณาเลือกรายการ โอนเงิน ที่ต้องการจะแก้ไข เพียง 1 รายการ ก่อนกดปุ่ม Edit !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// Deletes the current transfer row after a confirmation that defaults to No. It then
    /// recomputes the transfer total from the grid and derives the balance from the old and new
    /// totals.
    /// </summary>
    private void btDeleteTransfer_Click(object sender, System.EventArgs e)
    {
        if (dtGTransfer.Row >= 0)
        {
            if (MessageBox.Show("คุณต้องการลบรายการ เงินโอน ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                int i;
                decimal iCash = 0;
                // The same add-back-then-subtract rule applies to transfers.
                decimal RemainPay = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) + Convert.ToDecimal(myClass.CutComma(lbTransfer.Text));

                TransferDataSet.Tables["Transfer"].Rows[dtGTransfer.GetRow(dtGTransfer.Row).RowIndex].Delete();
                TransferDataSet.Tables["Transfer"].AcceptChanges();
                iCash = 0;
                for (i = 0; i < dtGTransfer.RowCount; i++)
                {
                    iCash += Convert.ToDecimal(dtGTransfer.GetRow(i).Cells["MoneyReceive"].Value);
                }
                lbTransfer.Text = iCash.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                // For example, with a balance of 200 and transfers of 500 and 300, deleting the
                // 300 gives 200 + 800 - 500 = 500.
                RemainPay -= iCash;
                lbRemainPay.Text = RemainPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                lbNumberItemsTransfer.Text = dtGTransfer.RowCount.ToString() + " รายการ";
            }
        }
        else
        {
            MessageBox.Show("กรุณาเลือกรายการเงินโอนที่ต้องการจะลบ ก่อนกดปุ่ม Delete!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// Adds a credit note payment through fCNCustomerReceiveAddEdit, which receives the customer's
    /// number and name. It then refreshes the credit note total and the balance, and finishes at
    /// zero.
    /// </summary>
    private void btCreditNote_Click(object sender, System.EventArgs e)
    {
        decimal dRemainPay = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text));
        if (dRemainPay >= 0)
        {
            int i = 0;
            decimal iCash = 0;
            fCNCustomerReceiveAddEdit f = new fCNCustomerReceiveAddEdit();

            f.fParent = this;
            f.iMode = 0;
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.lCustomerNumber = lCustomerNumber;
            // The customer name is taken from this form's label text.
            f.strCustomerName = lbCustomerName.Text;
            f.lbTotalRemainPay.Text = lbRemainPay.Text;
            f.lbRemainPay.Text = lbRemainPay.Text;
            f.lBranchNumber = lBranchNumber;

            if (f.ShowDialog() == DialogResult.OK)
            {
                tabControl1.SelectedTab = tpCreditNote;
                iCash = 0;
                for (i = 0; i < dtGCreditNote.RowCount; i++)
                {
                    iCash += Convert.ToDecimal(dtGCreditNote.GetRow(i).Cells["MoneyReceive"].Value);
                }
                lbCreditNote.Text = iCash.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                lbRemainPay.Text = f.lbRemainPay.Text;

                // Set Focus
                btOK.Focus();
                if (Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) == 0)
                {
                    OKClick();
                }
                else
                {
                    if (lbTotalRemainPay.Text != lbRemainPay.Text)
                    {
                        myClass.ShowCustomerDisplay(0, "Total  = " + lbTotalRemainPay.Text, "Remain = " + lbRemainPay.Text, 0, 0,
                                                    Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)),
                                                    Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)),
                                                    2);
                    }
                    else
                    {
                        myClass.ShowCustomerDisplay(0, "Total  = " + lbTotalRemainPay.Text, "", 0, 0,
                                                    Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)),
                                                    Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)),
                                                    2);
                    }
                }
            }
        }
        else
        {
            MessageBox.Show("ไม่สามารถรับชำระจากใบลดหนี้เพิ่มได้ เนื่องจากไม่มียอดค้างชำระคงเหลือ\nหรือยอดค้างชำระคงเหลือติดลบ !", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    private void btEditCreditNote_Click(object sender, System.EventArgs e)
    {
        EditCreditNoteClick();
    }

    /// <summary>
    /// Opens the credit note dialog in edit mode, passing the note's stored figures both as fields
    /// and as display labels. The row's amount is added back to the dialog's total, and on OK the
    /// credit note total and balance are refreshed without finishing the dialog.
    /// </summary>
    private void EditCreditNoteClick()
    {
        if (dtGCreditNote.RowCount > 0)
        {
            long lID = 0;
            string strBillNumber = "";
            // This placeholder date is overwritten from the row below.
            DateTime dtDocDate = DateTime.Now;
            decimal iCash = 0;
            decimal TotalPrice = 0;
            decimal ReturnMoney = 0;
            decimal RemainMoney = 0;
            decimal RemainPay = 0;
            fCNCustomerReceiveAddEdit f = new fCNCustomerReceiveAddEdit();

            f.fParent = this;
            f.iMode = 1;
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.lCustomerNumber = lCustomerNumber;
            f.strCustomerName = lbCustomerName.Text;
            f.lBranchNumber = lBranchNumber;

            // The credit note's stored totals are passed on as well, so the dialog can limit the
            // new amount to what the note still has left.
            lID = Convert.ToInt32(dtGCreditNote.GetRow(dtGCreditNote.Row).Cells["ID"].Value);
            f.m_lID = lID;
            f.lbID.Text = lID.ToString();
            strBillNumber = Convert.ToString(dtGCreditNote.GetRow(dtGCreditNote.Row).Cells["BillNumber"].Value).ToString().TrimEnd();
            f.m_strBillNumber = strBillNumber;
            f.lbBillNumber.Text = strBillNumber;
            TotalPrice = Convert.ToDecimal(dtGCreditNote.GetRow(dtGCreditNote.Row).Cells["TotalPrice"].Value);
            f.m_dTotalPrice = TotalPrice;
            f.lbCNMoney.Text = TotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            ReturnMoney = Convert.ToDecimal(dtGCreditNote.GetRow(dtGCreditNote.Row).Cells["ReturnMoney"].Value);
            f.m_dReturnMoney = ReturnMoney;
            f.lbMoneyUse.Text = "ใช้หักหนี้บิลขายไปแล้ว (" + ReturnMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
            RemainMoney = Convert.ToDecimal(dtGCreditNote.GetRow(dtGCreditNote.Row).Cells["RemainMoney"].Value);
            f.m_dRemainMoney = RemainMoney;
            f.lbMoneyLeft.Text = "MAX (" + RemainMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
            dtDocDate = Convert.ToDateTime(dtGCreditNote.GetRow(dtGCreditNote.Row).Cells["DocDate"].Value);
            f.m_dtDocDate = dtDocDate;
            // The document date is shown in the current culture's long date form.
            f.lbDocDate.Text = dtDocDate.ToLongDateString();

            f.tbMoney.Text = Convert.ToDecimal(dtGCreditNote.GetRow(dtGCreditNote.Row).Cells["MoneyReceive"].Value).ToString(myClass.GetDecimalPlacesFormatString());

            // The edited credit note row's amount is added back in the same way as for the other
            // edits.
            RemainPay = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) + Convert.ToDecimal(myClass.CutComma(f.tbMoney.Text));
            
            f.lbTotalRemainPay.Text = RemainPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            f.lbRemainPay.Text = lbRemainPay.Text;

            if (f.ShowDialog() == DialogResult.OK)
            {
                iCash = 0;
                for (int i = 0; i < dtGCreditNote.RowCount; i++)
                {
                    iCash += Convert.ToDecimal(dtGCreditNote.GetRow(i).Cells["MoneyReceive"].Value);
                }
                lbCreditNote.Text = iCash.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                lbRemainPay.Text = f.lbRemainPay.Text;

                // Set Focus
                btOK.Focus();
            }
        }
        else
        {
            MessageBox.Show("กรุณาเลือกรายการ ลดหนี้ ที่ต้องการจะแก้ไข เพียง 1 รายการ ก่อนกดปุ่ม Edit !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    private void btDeleteCreditNote_Click(object sender, System.EventArgs e)
    {
        DeleteCreditNoteClick();
    }

    /// <summary>
    /// Deletes the current credit note row after a confirmation that defaults to No, then
    /// recomputes the credit note total and the balance.
    /// </summary>
    private void DeleteCreditNoteClick()
    {
        if (dtGCreditNote.Row >= 0)
        {
            if (MessageBox.Show("คุณต้องการลบรายการ ลดหนี้ ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                int i = 0;
                decimal CreditNote = 0;
                // The same add-back-then-subtract rule applies to credit notes.
                decimal RemainPay = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) + Convert.ToDecimal(myClass.CutComma(lbCreditNote.Text));

                CreditNoteDataSet.Tables["CreditNote"].Rows[dtGCreditNote.GetRow(dtGCreditNote.Row).RowIndex].Delete();
                CreditNoteDataSet.Tables["CreditNote"].AcceptChanges();

                CreditNote = 0;
                for (i = 0; i < dtGCreditNote.RowCount; i++)
                {
                    CreditNote += Convert.ToDecimal(dtGCreditNote.GetRow(i).Cells["MoneyReceive"].Value);
                }
                lbCreditNote.Text = CreditNote.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                RemainPay -= CreditNote;
                lbRemainPay.Text = RemainPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                lbNumberItemsCreditNote.Text = dtGCreditNote.RowCount.ToString() + " รายการ";
            }
        }
        else
        {
            MessageBox.Show("กรุณาเลือกรายการ ลดหนี้ ที่ต้องการจะลบ ก่อนกดปุ่ม Delete!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// Double-clicking a credit note row edits it.
    /// </summary>
    private void dtGCreditNote_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
    {
        EditCreditNoteClick();
    }

    /// <summary>
    /// This is the handler that the designer attaches to the cheque grid's double-click.
    /// </summary>
    private void dtGCheque_RowDoubleClick_1(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
    {
        EditCheque();
    }

    /// <summary>
    /// Double-clicking a credit card row edits it.
    /// </summary>
    private void dtGCCard_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
    {
        EditCreditCard();
    }

    /// <summary>
    /// The money card button shares btMCardClick with F10 and the automatic paths.
    /// </summary>
    private void btMCard_Click(object sender, System.EventArgs e)
    {
        btMCardClick();
    }

    /// <summary>
    /// Shared by the money card button, F10, the automatic path in Shown, and the cash dialog's
    /// hand-over. It opens fMCardReceive, re-sums the money card grid, and finishes at zero or
    /// refreshes the display.
    /// </summary>
    private void btMCardClick()
    {
        decimal dRemainPay = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text));
        // Money card entries are allowed at a zero or positive balance.
        if (dRemainPay >= 0)
        {
            int i = 0;
            fMCardReceive f = new fMCardReceive();
            decimal iCash = 0;
            decimal RemainPay = 0;

            f.fParent = this;
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            // Only the dialog's total label is seeded, and its result comes back in m_dRemainPay.
            f.lbTotalRemainPay.Text = lbRemainPay.Text;

            if (f.ShowDialog() == DialogResult.OK)
            {
                // Switching to the money card tab brings the new row into view.
                tabControl1.SelectedTab = tpMCard;
                iCash = 0;
                for (i = 0; i < dtGMCard.RowCount; i++)
                {
                    iCash += Convert.ToDecimal(dtGMCard.GetRow(i).Cells["MoneyReceive"].Value);
                }
                lbMCard.Text = iCash.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                // The balance is taken from the dialog's own field here, not from a label.
                RemainPay = f.m_dRemainPay;
                lbRemainPay.Text = RemainPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                // Set Focus
                btOK.Focus();
                if (Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) == 0)
                {
                    OKClick();
                }
                else
                {
                    if (lbTotalRemainPay.Text != lbRemainPay.Text)
                    {
                        myClass.ShowCustomerDisplay(0, "Total  = " + lbTotalRemainPay.Text, "Remain = " + lbRemainPay.Text, 0, 0,
                                                    Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)),
                                                    Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)),
                                                    2);
                    }
                    else
                    {
                        myClass.ShowCustomerDisplay(0, "Total  = " + lbTotalRemainPay.Text, "", 0, 0,
                                                    Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)),
                                                    Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)),
                                                    2);
                    }
                }
            }
        }
        else
        {
            MessageBox.Show("ไม่สามารถรับชำระบัตรเงินสดเพิ่มได้ เนื่องจากไม่มียอดค้างชำระคงเหลือ\nหรือยอดค้างชำระคงเหลือติดลบ !", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// Deletes the current money card row after a confirmation that defaults to No, then recomputes
    /// the money card total and the balance.
    /// </summary>
    private void btDeleteMCard_Click(object sender, System.EventArgs e)
    {
        if (dtGMCard.Row >= 0)
        {
            if (MessageBox.Show("คุณต้องการลบรายการ บัตรเงินสด ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                int i = 0;
                decimal MCard = 0;
                // The same add-back-then-subtract rule applies to money cards.
                decimal RemainPay = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) + Convert.ToDecimal(myClass.CutComma(lbMCard.Text));

                // RowIndex maps the selected grid row back to its table row before deletion.
                MCardDataSet.Tables["MCard"].Rows[dtGMCard.GetRow(dtGMCard.Row).RowIndex].Delete();
                MCardDataSet.Tables["MCard"].AcceptChanges();

                MCard = 0;
                for (i = 0; i < dtGMCard.RowCount; i++)
                {
                    MCard += Convert.ToDecimal(dtGMCard.GetRow(i).Cells["MoneyReceive"].Value);
                }
                lbMCard.Text = MCard.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                RemainPay -= MCard;
                lbRemainPay.Text = RemainPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                lbNumberItemsMCard.Text = dtGMCard.RowCount.ToString() + " รายการ";
            }
        }
        else
        {
            MessageBox.Show("กรุณาเลือกรายการบัตรเงินสดที่ต้องการจะลบ ก่อนกดปุ่ม Delete!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    private void btAdvanceCN_Click(object sender, System.EventArgs e)
    {
        btAdvanceCNClick();
    }

    /// <summary>
    /// Shared by the advance button and F7. It opens the advance deposit dialog with the balance
    /// plus the current advance, then replaces the advance figure and balance, and finishes at zero
    /// or refreshes the display.
    /// </summary>
    private void btAdvanceCNClick()
    {
        decimal dTotalRemainPay = 0;
        // The advance deposit amount is a single value that is replaced on each use, not
        // accumulated. The dialog therefore gets the balance plus the advance already applied, and
        // zero is accepted here, unlike cash.
        dTotalRemainPay = Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) + Convert.ToDecimal(myClass.CutComma(lbAdvanceCN.Text));
        // For example, a balance of 0 after an advance of 500 offers 500. A balance of -100 with
        // an advance of 50 gives -50 and is refused.
        if (dTotalRemainPay >= 0)
        {
            fACNCustomerReceive f = new fACNCustomerReceive();
            decimal MoneyReceive = 0;

            f.fParent = this;
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.lCustomerNumber = lCustomerNumber;
            f.strCustomerName = lbCustomerName.Text;

            f.lbTotalRemainPay.Text = dTotalRemainPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            // Both of the dialog's labels start at the combined figure, so the earlier advance is
            // fully available to be replaced.
            f.lbRemainPay.Text = dTotalRemainPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

            if (f.ShowDialog() == DialogResult.OK)
            {
                // The dialog reports the amount it applied in m_dMoneyReceive.
                MoneyReceive = f.m_dMoneyReceive;
                // This label holds the advance amount from the latest dialog only. It is not a sum
                // over several entries.
                lbAdvanceCN.Text = MoneyReceive.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                // The new balance comes from the dialog's label.
                lbRemainPay.Text = f.lbRemainPay.Text;

                // Set Focus
                btOK.Focus();
                if (Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)) == 0)
                {
                    OKClick();
                }
                else
                {
                    if (lbTotalRemainPay.Text != lbRemainPay.Text)
                    {
                        myClass.ShowCustomerDisplay(0, "Total  = " + lbTotalRemainPay.Text, "Remain = " + lbRemainPay.Text, 0, 0,
                                                    Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)),
                                                    Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)),
                                                    2);
                    }
                    else
                    {
                        myClass.ShowCustomerDisplay(0, "Total  = " + lbTotalRemainPay.Text, "", 0, 0,
                                                    Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)),
                                                    Convert.ToDecimal(myClass.CutComma(lbRemainPay.Text)),
                                                    2);
                    }
                }
            }
        }
        else
        {
            MessageBox.Show("ไม่สามารถรับชำระโดยการหักจากเงินที่ฝากไว้ได้ เนื่องจากไม่มียอดค้างชำระคงเหลือ\nหรือยอดค้างชำระคงเหลือติดลบ !", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// Status text is set only on data rows. Other row types have no LoanStatus cell value to read.
    /// </summary>
    private void dtGLoan_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
    {
        if (e.Row.RowType == RowType.Record)
        {
            long LoanStatus = 0;

            // Conver CheckStatus Value to String
            LoanStatus = Convert.ToInt32(e.Row.Cells["LoanStatus"].Value);

            // Status 0 and 1 get text, and any other value keeps its number.
            if (LoanStatus == 0)
            {
                e.Row.Cells["LoanStatus"].Text = "ยังไม่ได้เงิน";
            }
            else if (LoanStatus == 1)
            {
                e.Row.Cells["LoanStatus"].Text = "ได้รับเงินแล้ว";
            }
        }
    }

    /// <summary>
    /// Outside a sale, closing resets the customer display to the welcome text. In a sale, the
    /// calling screen handles the display.
    /// </summary>
    private void fReceiveMoney_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
    {
        if (iFromSell == false)
        {
            // The welcome text comes from myClass, and every numeric argument is zero.
            myClass.ShowCustomerDisplay(0, myClass.strCustomerDisplayWelcomeText, "", 0, 0, 0, 0, 0);
        }
    }
}
}

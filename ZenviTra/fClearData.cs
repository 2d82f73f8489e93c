/*
 * Lets a user pick categories of stored records with checkboxes, then deletes every row of the
 * matching database tables in one transaction, for all branches at once. Load builds a random
 * eight-character code that must be typed back before deletion runs. Each checkbox's
 * CheckedChanged handler spreads its state to dependent checkboxes through GroupCheck. The shared
 * m_bDoCheckChange flag stops that spreading from recursing. btOK_Click checks the selection, the
 * code and a Yes/No warning, appends one statement group per checked box into a single batch, and
 * commits or rolls back the whole batch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
	/// <summary>
	/// The form shows no minimize or maximize box and no taskbar entry. The caller must assign
	/// myClass before the user types in the confirm box or presses OK, because both paths
	/// dereference it.
	/// </summary>
	public class fClearData : System.Windows.Forms.Form
	{
		/// <summary>
		/// Supplies ConnectionString for the delete batch and CheckString for filtering
		/// confirm-code keystrokes. It is never assigned in this class, so the creator must set it
		/// after construction.
		/// </summary>
		public MyClass myClass;
		public long lLoginONumber = 0;

		/// <summary>
		/// Re-entrancy guard shared by every cascading CheckedChanged handler. A handler clears it
		/// before changing other checkboxes and restores it afterwards. The CheckedChanged events
		/// raised by those changes then return at once instead of cascading again. Every handler
		/// must set it back to true on exit, or all later cascades stop.
		/// </summary>
		private bool m_bDoCheckChange = true;
		private System.Windows.Forms.CheckBox cbProductGroup;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckBox cbBrand;
		private System.Windows.Forms.CheckBox cbProduct;
		private System.Windows.Forms.CheckBox cbService;
		private System.Windows.Forms.CheckBox cbSupplier;
		private System.Windows.Forms.CheckBox cbPromotion;
		private System.Windows.Forms.CheckBox cbBFI;
		private System.Windows.Forms.CheckBox cbDelivery;
		private System.Windows.Forms.CheckBox cbCustomer;
		private System.Windows.Forms.CheckBox cbCustomerPrice;
		private System.Windows.Forms.CheckBox cbLoan;
		private System.Windows.Forms.CheckBox cbDrawer;
		private System.Windows.Forms.CheckBox cbCNCustomer;
		private System.Windows.Forms.CheckBox cbSell;
		private System.Windows.Forms.CheckBox cbQuotation;
		private System.Windows.Forms.CheckBox cbStockInOut;
		private System.Windows.Forms.CheckBox cbStock;
		private System.Windows.Forms.CheckBox cbChequePay;
		private System.Windows.Forms.CheckBox cbCNSupplier;
		private System.Windows.Forms.CheckBox cbPO;
		private System.Windows.Forms.CheckBox cbRepairProduct;
		private System.Windows.Forms.CheckBox cbRepairJob;
		private System.Windows.Forms.CheckBox cbWorkingTime;
		private System.Windows.Forms.CheckBox cbChequeReceive;
		private System.Windows.Forms.CheckBox cbCreditCard;
		private System.Windows.Forms.Label label1;
		private Button btOK;
		private Button btCancel;
		private Label label11;
		private TextBox tbConfirmCode;
		/// <summary>
		/// Displays the generated confirm code. Its Text is the exact value btOK_Click compares
		/// with tbConfirmCode.Text.
		/// </summary>
		private Label lbConfirmCode;
		private CheckBox cbBuy;
		private Label label2;
		private CheckBox cbBankAccount;
		private CheckBox cbCashPay;
		private CheckBox cbTransferPay;
		private CheckBox cbTransferReceive;
		private CheckBox cbProductSet;
		private CheckBox cbExpensed;
		private CheckBox cbCustomerPoint;
		private ToolTip toolTip1;
		private CheckBox cbCompany;
		private CheckBox cbCPoint;
		private CheckBox cbStockAdjustment;
		private CheckBox cbMCardBalanceAndStatement;
		private CheckBox cbCustomerACN;
		private CheckBox cbSupplierACN;
		private CheckBox cbPMTMPackage;
		private CheckBox cbProduce;
		private CheckBox cbProductColorSize;
		private CheckBox cbTableFoodOrder;
		private Label label3;
		private CheckBox cbMCard;
		private CheckBox cbCoupon;
		private System.ComponentModel.IContainer components = null;

		public fClearData()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Disposes the designer container first. It owns toolTip1, which was created with it, and
		/// the base form then releases the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and positions the controls. Each checkbox's CheckedChanged is routed to the
		/// handler below that carries its name, and cbProductColorSize goes to
		/// cbColorSize_CheckedChanged. Those handlers hold the dependency rules. Load generates the
		/// confirm code, and Shown moves focus to its input box.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cbProductGroup = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cbBrand = new System.Windows.Forms.CheckBox();
			this.cbProduct = new System.Windows.Forms.CheckBox();
			this.cbService = new System.Windows.Forms.CheckBox();
			this.cbSupplier = new System.Windows.Forms.CheckBox();
			this.cbPromotion = new System.Windows.Forms.CheckBox();
			this.cbBFI = new System.Windows.Forms.CheckBox();
			this.cbDelivery = new System.Windows.Forms.CheckBox();
			this.cbCustomer = new System.Windows.Forms.CheckBox();
			this.cbCustomerPrice = new System.Windows.Forms.CheckBox();
			this.cbLoan = new System.Windows.Forms.CheckBox();
			this.cbDrawer = new System.Windows.Forms.CheckBox();
			this.cbCNCustomer = new System.Windows.Forms.CheckBox();
			this.cbSell = new System.Windows.Forms.CheckBox();
			this.cbQuotation = new System.Windows.Forms.CheckBox();
			this.cbStockInOut = new System.Windows.Forms.CheckBox();
			this.cbStock = new System.Windows.Forms.CheckBox();
			this.cbChequePay = new System.Windows.Forms.CheckBox();
			this.cbCNSupplier = new System.Windows.Forms.CheckBox();
			this.cbPO = new System.Windows.Forms.CheckBox();
			this.cbRepairProduct = new System.Windows.Forms.CheckBox();
			this.cbRepairJob = new System.Windows.Forms.CheckBox();
			this.cbWorkingTime = new System.Windows.Forms.CheckBox();
			this.cbChequeReceive = new System.Windows.Forms.CheckBox();
			this.cbCreditCard = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.label11 = new System.Windows.Forms.Label();
			this.tbConfirmCode = new System.Windows.Forms.TextBox();
			this.lbConfirmCode = new System.Windows.Forms.Label();
			this.cbBuy = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cbBankAccount = new System.Windows.Forms.CheckBox();
			this.cbCashPay = new System.Windows.Forms.CheckBox();
			this.cbTransferPay = new System.Windows.Forms.CheckBox();
			this.cbTransferReceive = new System.Windows.Forms.CheckBox();
			this.cbProductSet = new System.Windows.Forms.CheckBox();
			this.cbExpensed = new System.Windows.Forms.CheckBox();
			this.cbCustomerPoint = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cbCompany = new System.Windows.Forms.CheckBox();
			this.cbCPoint = new System.Windows.Forms.CheckBox();
			this.cbStockAdjustment = new System.Windows.Forms.CheckBox();
			this.cbMCardBalanceAndStatement = new System.Windows.Forms.CheckBox();
			this.cbCustomerACN = new System.Windows.Forms.CheckBox();
			this.cbSupplierACN = new System.Windows.Forms.CheckBox();
			this.cbPMTMPackage = new System.Windows.Forms.CheckBox();
			this.cbProduce = new System.Windows.Forms.CheckBox();
			this.cbProductColorSize = new System.Windows.Forms.CheckBox();
			this.cbTableFoodOrder = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cbMCard = new System.Windows.Forms.CheckBox();
			this.cbCoupon = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// cbProductGroup
			// 
			this.cbProductGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbProductGroup.Location = new System.Drawing.Point(35, 73);
			this.cbProductGroup.Name = "cbProductGroup";
			this.cbProductGroup.Size = new System.Drawing.Size(313, 24);
			this.cbProductGroup.TabIndex = 1;
			this.cbProductGroup.Text = "Category (ประเภท), Product Group (กลุ่มสินค้า)";
			this.cbProductGroup.CheckedChanged += new System.EventHandler(this.cbProductGroup_CheckedChanged);
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Cornsilk;
			this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label8.ForeColor = System.Drawing.Color.Blue;
			this.label8.Location = new System.Drawing.Point(12, 3);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(903, 32);
			this.label8.TabIndex = 0;
			this.label8.Text = "กรุณาเลือกข้อมูล ส่วนที่ต้องการล้าง แล้วกดปุ่ม OK";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cbBrand
			// 
			this.cbBrand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbBrand.Location = new System.Drawing.Point(35, 98);
			this.cbBrand.Name = "cbBrand";
			this.cbBrand.Size = new System.Drawing.Size(143, 24);
			this.cbBrand.TabIndex = 2;
			this.cbBrand.Text = "Brand (ยี่ห้อสินค้า)";
			this.cbBrand.CheckedChanged += new System.EventHandler(this.cbBrand_CheckedChanged);
			// 
			// cbProduct
			// 
			this.cbProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbProduct.Location = new System.Drawing.Point(35, 123);
			this.cbProduct.Name = "cbProduct";
			this.cbProduct.Size = new System.Drawing.Size(313, 24);
			this.cbProduct.TabIndex = 4;
			this.cbProduct.Text = "Product, Product Unit (สินค้า, หน่วยสินค้า, กลุ่มราคาขาย)";
			this.cbProduct.CheckedChanged += new System.EventHandler(this.cbProduct_CheckedChanged);
			// 
			// cbService
			// 
			this.cbService.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbService.Location = new System.Drawing.Point(35, 173);
			this.cbService.Name = "cbService";
			this.cbService.Size = new System.Drawing.Size(313, 24);
			this.cbService.TabIndex = 6;
			this.cbService.Text = "Service (บริการ)";
			this.cbService.CheckedChanged += new System.EventHandler(this.cbService_CheckedChanged);
			// 
			// cbSupplier
			// 
			this.cbSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbSupplier.Location = new System.Drawing.Point(35, 198);
			this.cbSupplier.Name = "cbSupplier";
			this.cbSupplier.Size = new System.Drawing.Size(313, 24);
			this.cbSupplier.TabIndex = 7;
			this.cbSupplier.Text = "Supplier (ผู้จำหน่าย)";
			this.cbSupplier.CheckedChanged += new System.EventHandler(this.cbSupplier_CheckedChanged);
			// 
			// cbPromotion
			// 
			this.cbPromotion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbPromotion.Location = new System.Drawing.Point(35, 322);
			this.cbPromotion.Name = "cbPromotion";
			this.cbPromotion.Size = new System.Drawing.Size(313, 24);
			this.cbPromotion.TabIndex = 12;
			this.cbPromotion.Text = "Promotion (โปรโมชั่น)";
			this.cbPromotion.CheckedChanged += new System.EventHandler(this.cbPromotion_CheckedChanged);
			// 
			// cbBFI
			// 
			this.cbBFI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbBFI.Location = new System.Drawing.Point(35, 273);
			this.cbBFI.Name = "cbBFI";
			this.cbBFI.Size = new System.Drawing.Size(313, 24);
			this.cbBFI.TabIndex = 10;
			this.cbBFI.Text = "BFI (สถาบันการเงิน)";
			this.cbBFI.CheckedChanged += new System.EventHandler(this.cbBFI_CheckedChanged);
			// 
			// cbDelivery
			// 
			this.cbDelivery.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbDelivery.Location = new System.Drawing.Point(35, 248);
			this.cbDelivery.Name = "cbDelivery";
			this.cbDelivery.Size = new System.Drawing.Size(313, 24);
			this.cbDelivery.TabIndex = 9;
			this.cbDelivery.Text = "Delivery (วิธีการจัดส่ง)";
			this.cbDelivery.CheckedChanged += new System.EventHandler(this.cbDelivery_CheckedChanged);
			// 
			// cbCustomer
			// 
			this.cbCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbCustomer.Location = new System.Drawing.Point(35, 223);
			this.cbCustomer.Name = "cbCustomer";
			this.cbCustomer.Size = new System.Drawing.Size(313, 24);
			this.cbCustomer.TabIndex = 8;
			this.cbCustomer.Text = "Customer, Shipping Address (ลูกค้า, ที่อยู่จัดส่ง)";
			this.cbCustomer.CheckedChanged += new System.EventHandler(this.cbCustomer_CheckedChanged);
			// 
			// cbCustomerPrice
			// 
			this.cbCustomerPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbCustomerPrice.Location = new System.Drawing.Point(35, 397);
			this.cbCustomerPrice.Name = "cbCustomerPrice";
			this.cbCustomerPrice.Size = new System.Drawing.Size(313, 24);
			this.cbCustomerPrice.TabIndex = 15;
			this.cbCustomerPrice.Text = "Customer Price (ราคาขายลูกค้าแต่ละราย)";
			this.cbCustomerPrice.CheckedChanged += new System.EventHandler(this.cbCustomerPrice_CheckedChanged);
			// 
			// cbLoan
			// 
			this.cbLoan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbLoan.Location = new System.Drawing.Point(354, 347);
			this.cbLoan.Name = "cbLoan";
			this.cbLoan.Size = new System.Drawing.Size(262, 24);
			this.cbLoan.TabIndex = 29;
			this.cbLoan.Text = "Loan (เงินผ่อน)";
			this.cbLoan.CheckedChanged += new System.EventHandler(this.cbLoan_CheckedChanged);
			// 
			// cbDrawer
			// 
			this.cbDrawer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbDrawer.Location = new System.Drawing.Point(354, 323);
			this.cbDrawer.Name = "cbDrawer";
			this.cbDrawer.Size = new System.Drawing.Size(262, 24);
			this.cbDrawer.TabIndex = 28;
			this.cbDrawer.Text = "Drawer (ลิ้นชักเก็บเงิน)";
			this.cbDrawer.CheckedChanged += new System.EventHandler(this.cbDrawer_CheckedChanged);
			// 
			// cbCNCustomer
			// 
			this.cbCNCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbCNCustomer.Location = new System.Drawing.Point(354, 298);
			this.cbCNCustomer.Name = "cbCNCustomer";
			this.cbCNCustomer.Size = new System.Drawing.Size(262, 24);
			this.cbCNCustomer.TabIndex = 27;
			this.cbCNCustomer.Text = "Credit Note Customer (ลดหนี้ลูกค้า)";
			this.cbCNCustomer.CheckedChanged += new System.EventHandler(this.cbCNCustomer_CheckedChanged);
			// 
			// cbSell
			// 
			this.cbSell.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbSell.Location = new System.Drawing.Point(354, 273);
			this.cbSell.Name = "cbSell";
			this.cbSell.Size = new System.Drawing.Size(262, 24);
			this.cbSell.TabIndex = 26;
			this.cbSell.Text = "Sell (ขาย)";
			this.cbSell.CheckedChanged += new System.EventHandler(this.cbSell_CheckedChanged);
			// 
			// cbQuotation
			// 
			this.cbQuotation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbQuotation.Location = new System.Drawing.Point(354, 248);
			this.cbQuotation.Name = "cbQuotation";
			this.cbQuotation.Size = new System.Drawing.Size(262, 24);
			this.cbQuotation.TabIndex = 25;
			this.cbQuotation.Text = "Quotation (เสนอราคา)";
			this.cbQuotation.CheckedChanged += new System.EventHandler(this.cbQuotation_CheckedChanged);
			// 
			// cbStockInOut
			// 
			this.cbStockInOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbStockInOut.Location = new System.Drawing.Point(354, 173);
			this.cbStockInOut.Name = "cbStockInOut";
			this.cbStockInOut.Size = new System.Drawing.Size(262, 24);
			this.cbStockInOut.TabIndex = 22;
			this.cbStockInOut.Text = "Stock In - Out (รายการโอนสินค้า)";
			this.cbStockInOut.CheckedChanged += new System.EventHandler(this.cbStockInOut_CheckedChanged);
			// 
			// cbStock
			// 
			this.cbStock.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbStock.Location = new System.Drawing.Point(354, 148);
			this.cbStock.Name = "cbStock";
			this.cbStock.Size = new System.Drawing.Size(262, 24);
			this.cbStock.TabIndex = 21;
			this.cbStock.Text = "Stock (คลังสินค้า)";
			this.cbStock.CheckedChanged += new System.EventHandler(this.cbStock_CheckedChanged);
			// 
			// cbChequePay
			// 
			this.cbChequePay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbChequePay.Location = new System.Drawing.Point(622, 73);
			this.cbChequePay.Name = "cbChequePay";
			this.cbChequePay.Size = new System.Drawing.Size(262, 24);
			this.cbChequePay.TabIndex = 34;
			this.cbChequePay.Text = "Cheque Pay (เช็คจ่าย)";
			this.cbChequePay.CheckedChanged += new System.EventHandler(this.cbChequePay_CheckedChanged);
			// 
			// cbCNSupplier
			// 
			this.cbCNSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbCNSupplier.Location = new System.Drawing.Point(354, 122);
			this.cbCNSupplier.Name = "cbCNSupplier";
			this.cbCNSupplier.Size = new System.Drawing.Size(262, 24);
			this.cbCNSupplier.TabIndex = 20;
			this.cbCNSupplier.Text = "Credit Note Supplier (ลดหนี้ผู้จำหน่าย)";
			this.cbCNSupplier.CheckedChanged += new System.EventHandler(this.cbCNSupplier_CheckedChanged);
			// 
			// cbPO
			// 
			this.cbPO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbPO.Location = new System.Drawing.Point(354, 73);
			this.cbPO.Name = "cbPO";
			this.cbPO.Size = new System.Drawing.Size(262, 24);
			this.cbPO.TabIndex = 18;
			this.cbPO.Text = "PO (สั่งซื้อ)";
			this.cbPO.CheckedChanged += new System.EventHandler(this.cbPO_CheckedChanged);
			// 
			// cbRepairProduct
			// 
			this.cbRepairProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbRepairProduct.Location = new System.Drawing.Point(622, 173);
			this.cbRepairProduct.Name = "cbRepairProduct";
			this.cbRepairProduct.Size = new System.Drawing.Size(293, 24);
			this.cbRepairProduct.TabIndex = 38;
			this.cbRepairProduct.Text = "Repair Product (รับซ่อมสินค้า)";
			this.cbRepairProduct.CheckedChanged += new System.EventHandler(this.cbRepairProduct_CheckedChanged);
			// 
			// cbRepairJob
			// 
			this.cbRepairJob.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbRepairJob.Location = new System.Drawing.Point(622, 148);
			this.cbRepairJob.Name = "cbRepairJob";
			this.cbRepairJob.Size = new System.Drawing.Size(293, 24);
			this.cbRepairJob.TabIndex = 37;
			this.cbRepairJob.Text = "Repair Job (งานรับซ่อม)";
			this.cbRepairJob.CheckedChanged += new System.EventHandler(this.cbRepairJob_CheckedChanged);
			// 
			// cbWorkingTime
			// 
			this.cbWorkingTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbWorkingTime.Location = new System.Drawing.Point(622, 123);
			this.cbWorkingTime.Name = "cbWorkingTime";
			this.cbWorkingTime.Size = new System.Drawing.Size(293, 24);
			this.cbWorkingTime.TabIndex = 36;
			this.cbWorkingTime.Text = "Working Time (กะพนักงาน)";
			this.cbWorkingTime.CheckedChanged += new System.EventHandler(this.cbWorkingTime_CheckedChanged);
			// 
			// cbChequeReceive
			// 
			this.cbChequeReceive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbChequeReceive.Location = new System.Drawing.Point(354, 397);
			this.cbChequeReceive.Name = "cbChequeReceive";
			this.cbChequeReceive.Size = new System.Drawing.Size(230, 24);
			this.cbChequeReceive.TabIndex = 31;
			this.cbChequeReceive.Text = "Cheque Receive (เช็ครับ)";
			this.cbChequeReceive.CheckedChanged += new System.EventHandler(this.cbChequeReceive_CheckedChanged);
			// 
			// cbCreditCard
			// 
			this.cbCreditCard.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbCreditCard.Location = new System.Drawing.Point(354, 372);
			this.cbCreditCard.Name = "cbCreditCard";
			this.cbCreditCard.Size = new System.Drawing.Size(230, 24);
			this.cbCreditCard.TabIndex = 30;
			this.cbCreditCard.Text = "Credit Card (เครดิตการ์ด)";
			this.cbCreditCard.CheckedChanged += new System.EventHandler(this.cbCreditCard_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.BackColor = System.Drawing.Color.Black;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label1.ForeColor = System.Drawing.Color.Yellow;
			this.label1.Location = new System.Drawing.Point(139, 507);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(682, 57);
			this.label1.TabIndex = 47;
			this.label1.Text = "การล้างข้อมูล จะล้างข้อมูลของทุกสาขา และข้อมูลบางประเภท จำเป็นจะต้องล้างข้อมูลประเภทอื่นที่สัมพันธ์กันด้วย ดังนั้นก่อนจะกดปุ่ม OK กรุณา Backup ฐานข้อมูลไว้ และตรวจสอบอีกครั้งว่า เพื่อความแน่ใจ";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btOK
			// 
			this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btOK.BackColor = System.Drawing.Color.Yellow;
			this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
			this.btOK.Location = new System.Drawing.Point(12, 507);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(121, 57);
			this.btOK.TabIndex = 48;
			this.btOK.Text = "&OK (ล้างข้อมูล)";
			this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btOK.UseVisualStyleBackColor = false;
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btCancel.BackColor = System.Drawing.Color.MediumOrchid;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
			this.btCancel.Location = new System.Drawing.Point(827, 507);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(111, 57);
			this.btCancel.TabIndex = 49;
			this.btCancel.Text = "&Close";
			this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btCancel.UseVisualStyleBackColor = false;
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label11.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label11.Location = new System.Drawing.Point(622, 369);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(293, 23);
			this.label11.TabIndex = 43;
			this.label11.Text = "รหัสยืนยันการลบ (Confirm Code)";
			this.label11.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// tbConfirmCode
			// 
			this.tbConfirmCode.BackColor = System.Drawing.Color.White;
			this.tbConfirmCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.tbConfirmCode.ForeColor = System.Drawing.Color.Blue;
			this.tbConfirmCode.Location = new System.Drawing.Point(622, 452);
			this.tbConfirmCode.MaxLength = 10;
			this.tbConfirmCode.Name = "tbConfirmCode";
			this.tbConfirmCode.Size = new System.Drawing.Size(316, 31);
			this.tbConfirmCode.TabIndex = 46;
			this.tbConfirmCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbConfirmCode_KeyPress);
			// 
			// lbConfirmCode
			// 
			this.lbConfirmCode.BackColor = System.Drawing.Color.Black;
			this.lbConfirmCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbConfirmCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbConfirmCode.ForeColor = System.Drawing.Color.Lime;
			this.lbConfirmCode.Location = new System.Drawing.Point(622, 392);
			this.lbConfirmCode.Name = "lbConfirmCode";
			this.lbConfirmCode.Size = new System.Drawing.Size(316, 35);
			this.lbConfirmCode.TabIndex = 44;
			this.lbConfirmCode.Tag = "";
			this.lbConfirmCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cbBuy
			// 
			this.cbBuy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbBuy.Location = new System.Drawing.Point(354, 98);
			this.cbBuy.Name = "cbBuy";
			this.cbBuy.Size = new System.Drawing.Size(262, 24);
			this.cbBuy.TabIndex = 19;
			this.cbBuy.Text = "Buy (ซื้อ)";
			this.cbBuy.CheckedChanged += new System.EventHandler(this.cbBuy_CheckedChanged);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label2.Location = new System.Drawing.Point(622, 429);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(293, 23);
			this.label2.TabIndex = 45;
			this.label2.Text = "ป้อนรหัสยืนยันการลบ (&Input Confirm Code)";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// cbBankAccount
			// 
			this.cbBankAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbBankAccount.Location = new System.Drawing.Point(35, 297);
			this.cbBankAccount.Name = "cbBankAccount";
			this.cbBankAccount.Size = new System.Drawing.Size(313, 24);
			this.cbBankAccount.TabIndex = 11;
			this.cbBankAccount.Text = "Bank Account (บัญชีธนาคาร)";
			this.cbBankAccount.CheckedChanged += new System.EventHandler(this.cbBankAccount_CheckedChanged);
			// 
			// cbCashPay
			// 
			this.cbCashPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbCashPay.Location = new System.Drawing.Point(354, 447);
			this.cbCashPay.Name = "cbCashPay";
			this.cbCashPay.Size = new System.Drawing.Size(250, 24);
			this.cbCashPay.TabIndex = 33;
			this.cbCashPay.Text = "Cash Pay (เงินสดจ่าย)";
			this.cbCashPay.CheckedChanged += new System.EventHandler(this.cbCashPay_CheckedChanged);
			// 
			// cbTransferPay
			// 
			this.cbTransferPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbTransferPay.Location = new System.Drawing.Point(622, 98);
			this.cbTransferPay.Name = "cbTransferPay";
			this.cbTransferPay.Size = new System.Drawing.Size(293, 24);
			this.cbTransferPay.TabIndex = 35;
			this.cbTransferPay.Text = "Transfer Pay (จ่ายโดยเงินโอน)";
			this.cbTransferPay.CheckedChanged += new System.EventHandler(this.cbTransferPay_CheckedChanged);
			// 
			// cbTransferReceive
			// 
			this.cbTransferReceive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbTransferReceive.Location = new System.Drawing.Point(354, 422);
			this.cbTransferReceive.Name = "cbTransferReceive";
			this.cbTransferReceive.Size = new System.Drawing.Size(230, 24);
			this.cbTransferReceive.TabIndex = 32;
			this.cbTransferReceive.Text = "Transfer Receive (รับเงินโอน)";
			this.cbTransferReceive.CheckedChanged += new System.EventHandler(this.cbTransferReceive_CheckedChanged);
			// 
			// cbProductSet
			// 
			this.cbProductSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbProductSet.Location = new System.Drawing.Point(35, 148);
			this.cbProductSet.Name = "cbProductSet";
			this.cbProductSet.Size = new System.Drawing.Size(313, 24);
			this.cbProductSet.TabIndex = 5;
			this.cbProductSet.Text = "Product Set (สินค้าชุด)";
			this.cbProductSet.CheckedChanged += new System.EventHandler(this.cbProductSet_CheckedChanged);
			// 
			// cbExpensed
			// 
			this.cbExpensed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbExpensed.Location = new System.Drawing.Point(35, 447);
			this.cbExpensed.Name = "cbExpensed";
			this.cbExpensed.Size = new System.Drawing.Size(313, 24);
			this.cbExpensed.TabIndex = 17;
			this.cbExpensed.Text = "Expensed (ค่าใช่จ่าย)";
			this.cbExpensed.CheckedChanged += new System.EventHandler(this.cbExpensed_CheckedChanged);
			// 
			// cbCustomerPoint
			// 
			this.cbCustomerPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbCustomerPoint.Location = new System.Drawing.Point(622, 198);
			this.cbCustomerPoint.Name = "cbCustomerPoint";
			this.cbCustomerPoint.Size = new System.Drawing.Size(293, 24);
			this.cbCustomerPoint.TabIndex = 39;
			this.cbCustomerPoint.Text = "Customer Point (แต้มของลูกค้า)";
			this.cbCustomerPoint.CheckedChanged += new System.EventHandler(this.cbCustomerPoint_CheckedChanged);
			// 
			// toolTip1
			// 
			this.toolTip1.AutoPopDelay = 5000;
			this.toolTip1.BackColor = System.Drawing.Color.Yellow;
			this.toolTip1.ForeColor = System.Drawing.Color.Black;
			this.toolTip1.InitialDelay = 500;
			this.toolTip1.IsBalloon = true;
			this.toolTip1.ReshowDelay = 100;
			this.toolTip1.Tag = "";
			this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTip1.ToolTipTitle = "Information";
			// 
			// cbCompany
			// 
			this.cbCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbCompany.Location = new System.Drawing.Point(35, 422);
			this.cbCompany.Name = "cbCompany";
			this.cbCompany.Size = new System.Drawing.Size(313, 24);
			this.cbCompany.TabIndex = 16;
			this.cbCompany.Text = "Company (บริษัท)";
			this.cbCompany.CheckedChanged += new System.EventHandler(this.cbCompany_CheckedChanged);
			// 
			// cbCPoint
			// 
			this.cbCPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbCPoint.Location = new System.Drawing.Point(35, 372);
			this.cbCPoint.Name = "cbCPoint";
			this.cbCPoint.Size = new System.Drawing.Size(313, 24);
			this.cbCPoint.TabIndex = 14;
			this.cbCPoint.Text = "Collection Point (วิธีการสะสมแต้ม)";
			this.cbCPoint.CheckedChanged += new System.EventHandler(this.cbCPoint_CheckedChanged);
			// 
			// cbStockAdjustment
			// 
			this.cbStockAdjustment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbStockAdjustment.Location = new System.Drawing.Point(354, 223);
			this.cbStockAdjustment.Name = "cbStockAdjustment";
			this.cbStockAdjustment.Size = new System.Drawing.Size(262, 24);
			this.cbStockAdjustment.TabIndex = 24;
			this.cbStockAdjustment.Text = "Stock Adjustment (รายการปรับ Stock)";
			this.cbStockAdjustment.CheckedChanged += new System.EventHandler(this.cbStockAdjustment_CheckedChanged);
			// 
			// cbMCardBalanceAndStatement
			// 
			this.cbMCardBalanceAndStatement.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbMCardBalanceAndStatement.Location = new System.Drawing.Point(622, 273);
			this.cbMCardBalanceAndStatement.Name = "cbMCardBalanceAndStatement";
			this.cbMCardBalanceAndStatement.Size = new System.Drawing.Size(316, 24);
			this.cbMCardBalanceAndStatement.TabIndex = 42;
			this.cbMCardBalanceAndStatement.Text = "Money Card Statement (บันทึกการใช้บัตรเงินสด)";
			this.cbMCardBalanceAndStatement.CheckedChanged += new System.EventHandler(this.cbMCardBalanceAndStatement_CheckedChanged);
			// 
			// cbCustomerACN
			// 
			this.cbCustomerACN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbCustomerACN.Location = new System.Drawing.Point(622, 223);
			this.cbCustomerACN.Name = "cbCustomerACN";
			this.cbCustomerACN.Size = new System.Drawing.Size(293, 24);
			this.cbCustomerACN.TabIndex = 40;
			this.cbCustomerACN.Text = "Customer Advance CN (เงินลูกค้าชำระล่วงหน้า)";
			this.cbCustomerACN.CheckedChanged += new System.EventHandler(this.cbCustomerACN_CheckedChanged);
			// 
			// cbSupplierACN
			// 
			this.cbSupplierACN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbSupplierACN.Location = new System.Drawing.Point(622, 248);
			this.cbSupplierACN.Name = "cbSupplierACN";
			this.cbSupplierACN.Size = new System.Drawing.Size(316, 24);
			this.cbSupplierACN.TabIndex = 41;
			this.cbSupplierACN.Text = "Supplier Advance CN (เงินที่ชำระผู้จำหน่ายล่วงหน้า)";
			this.cbSupplierACN.CheckedChanged += new System.EventHandler(this.cbSupplierACN_CheckedChanged);
			// 
			// cbPMTMPackage
			// 
			this.cbPMTMPackage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbPMTMPackage.Location = new System.Drawing.Point(35, 347);
			this.cbPMTMPackage.Name = "cbPMTMPackage";
			this.cbPMTMPackage.Size = new System.Drawing.Size(313, 24);
			this.cbPMTMPackage.TabIndex = 13;
			this.cbPMTMPackage.Text = "Mobile Package (โปรโมชั่นแพ็กเกจมือถือ)";
			this.cbPMTMPackage.CheckedChanged += new System.EventHandler(this.cbPMTMPackage_CheckedChanged);
			// 
			// cbProduce
			// 
			this.cbProduce.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbProduce.Location = new System.Drawing.Point(354, 198);
			this.cbProduce.Name = "cbProduce";
			this.cbProduce.Size = new System.Drawing.Size(262, 24);
			this.cbProduce.TabIndex = 23;
			this.cbProduce.Text = "Produce (ผลิตสินค้า)";
			this.cbProduce.CheckedChanged += new System.EventHandler(this.cbProduce_CheckedChanged);
			// 
			// cbProductColorSize
			// 
			this.cbProductColorSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbProductColorSize.Location = new System.Drawing.Point(184, 98);
			this.cbProductColorSize.Name = "cbProductColorSize";
			this.cbProductColorSize.Size = new System.Drawing.Size(164, 24);
			this.cbProductColorSize.TabIndex = 3;
			this.cbProductColorSize.Text = "Color, Size (สี, ขนาด)";
			this.cbProductColorSize.CheckedChanged += new System.EventHandler(this.cbColorSize_CheckedChanged);
			// 
			// cbTableFoodOrder
			// 
			this.cbTableFoodOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbTableFoodOrder.Location = new System.Drawing.Point(622, 298);
			this.cbTableFoodOrder.Name = "cbTableFoodOrder";
			this.cbTableFoodOrder.Size = new System.Drawing.Size(316, 24);
			this.cbTableFoodOrder.TabIndex = 50;
			this.cbTableFoodOrder.Text = "Food Order / Cancel (รายการ สั่ง / ยกเลิก อาหาร)";
			this.cbTableFoodOrder.CheckedChanged += new System.EventHandler(this.cbTableFoodOrder_CheckedChanged);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Red;
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label3.ForeColor = System.Drawing.Color.White;
			this.label3.Location = new System.Drawing.Point(12, 36);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(903, 32);
			this.label3.TabIndex = 51;
			this.label3.Text = "*** โปรดระวัง การล้างข้อมูลไม่ได้ล้างเฉพาะสาขาใดสาขาหนึ่ง แต่จะเป็นการล้างข้อมูลของทุกสาขา ***";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cbMCard
			// 
			this.cbMCard.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbMCard.Location = new System.Drawing.Point(35, 472);
			this.cbMCard.Name = "cbMCard";
			this.cbMCard.Size = new System.Drawing.Size(170, 24);
			this.cbMCard.TabIndex = 52;
			this.cbMCard.Text = "Money Card (บัตรเงินสด)";
			this.cbMCard.CheckedChanged += new System.EventHandler(this.cbMCard_CheckedChanged);
			// 
			// cbCoupon
			// 
			this.cbCoupon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbCoupon.Location = new System.Drawing.Point(211, 472);
			this.cbCoupon.Name = "cbCoupon";
			this.cbCoupon.Size = new System.Drawing.Size(137, 24);
			this.cbCoupon.TabIndex = 53;
			this.cbCoupon.Text = "Coupon (คูปอง)";
			this.cbCoupon.CheckedChanged += new System.EventHandler(this.cbCoupon_CheckedChanged);
			// 
			// fClearData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Wheat;
			this.ClientSize = new System.Drawing.Size(950, 576);
			this.Controls.Add(this.cbCoupon);
			this.Controls.Add(this.cbMCard);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cbTableFoodOrder);
			this.Controls.Add(this.cbProductColorSize);
			this.Controls.Add(this.cbProduce);
			this.Controls.Add(this.cbPMTMPackage);
			this.Controls.Add(this.cbSupplierACN);
			this.Controls.Add(this.cbCustomerACN);
			this.Controls.Add(this.cbMCardBalanceAndStatement);
			this.Controls.Add(this.cbStockAdjustment);
			this.Controls.Add(this.cbCPoint);
			this.Controls.Add(this.cbCustomerPoint);
			this.Controls.Add(this.cbExpensed);
			this.Controls.Add(this.cbProductSet);
			this.Controls.Add(this.cbTransferReceive);
			this.Controls.Add(this.cbTransferPay);
			this.Controls.Add(this.cbCashPay);
			this.Controls.Add(this.cbBankAccount);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cbBuy);
			this.Controls.Add(this.lbConfirmCode);
			this.Controls.Add(this.tbConfirmCode);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbRepairProduct);
			this.Controls.Add(this.cbRepairJob);
			this.Controls.Add(this.cbWorkingTime);
			this.Controls.Add(this.cbChequeReceive);
			this.Controls.Add(this.cbCreditCard);
			this.Controls.Add(this.cbLoan);
			this.Controls.Add(this.cbDrawer);
			this.Controls.Add(this.cbCNCustomer);
			this.Controls.Add(this.cbSell);
			this.Controls.Add(this.cbQuotation);
			this.Controls.Add(this.cbStockInOut);
			this.Controls.Add(this.cbStock);
			this.Controls.Add(this.cbChequePay);
			this.Controls.Add(this.cbCNSupplier);
			this.Controls.Add(this.cbPO);
			this.Controls.Add(this.cbCustomerPrice);
			this.Controls.Add(this.cbPromotion);
			this.Controls.Add(this.cbBFI);
			this.Controls.Add(this.cbDelivery);
			this.Controls.Add(this.cbCustomer);
			this.Controls.Add(this.cbSupplier);
			this.Controls.Add(this.cbService);
			this.Controls.Add(this.cbProduct);
			this.Controls.Add(this.cbBrand);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.cbProductGroup);
			this.Controls.Add(this.cbCompany);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fClearData";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Clear Data (ล้างข้อมูลบางส่วน หรือ ทั้งหมด)";
			this.Load += new System.EventHandler(this.fClearData_Load);
			this.Shown += new System.EventHandler(this.fClearData_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Attaches tooltips to the customer-point and money-card-statement boxes. It then builds
		/// the confirm code by drawing random values and keeping only those that map to ASCII
		/// digits or letters.
		/// </summary>
		private void fClearData_Load(object sender, System.EventArgs e)
		{
			Random rand = new Random();
			int iRandNumber = 0;
			int iCharValue = 0;

			toolTip1.SetToolTip(this.cbCustomerPoint, "ล้างแต้มที่มีอยู่ของลูกค้า และ\nล้างประวัติการได้รับแต้ม และการใช้แต้มของลูกค้า");
			toolTip1.SetToolTip(this.cbMCardBalanceAndStatement, "ล้างเงินคงเหลือในบัตรเงินสด และ\nล้างบันทึกความเคลื่อนไหวของบัตรเงินสด");
			//--------------------------------
			lbConfirmCode.Text = "";
			// Loops until eight characters have been accepted. Rejected draws add nothing, so the
			// number of iterations varies from run to run.
			while(lbConfirmCode.Text.Length < 8)
			{	
				// Next(0,74) returns 0 to 73, so candidates run from 48 to 121. For example, a
				// draw of 10 gives 58, a colon, which the test below discards before the loop
				// draws again. A draw of 17 gives 65, 'A', which is appended.
				iRandNumber = rand.Next(0,74);
				iCharValue = 48 + iRandNumber;
				if((iCharValue >= 48 && iCharValue <= 57) || (iCharValue >= 65 && iCharValue <= 90) || (iCharValue >= 97 && iCharValue <= 122))
				{
					lbConfirmCode.Text += ((char)iCharValue).ToString();
				}
			}
		}

		/// <summary>
		/// Handles Escape before any child control sees it, so the form closes even while focus is
		/// in the confirm box. For a key message, WParam carries the virtual-key code, which is
		/// compared with Keys.Escape. Every other key falls through to the base handling.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			switch(msg.WParam.ToInt32()) 
			{
				case (int)Keys.Escape:
					Close();
					return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Sets a fixed list of checkboxes to CheckValue. Group 0 covers the master-data boxes,
		/// group 1 every transaction and balance box, and group 2 the boxes that product lookups
		/// depend on. Any other GroupID does nothing. cbService and cbExpensed belong to no group,
		/// and cbCustomerPrice belongs only to group 2. Callers clear m_bDoCheckChange first, so
		/// the events raised here do not cascade. A box already at CheckValue raises no event.
		/// </summary>
		private void GroupCheck(int GroupID , bool CheckValue)
		{
			if(GroupID == 0)
			{
				cbProductGroup.Checked = CheckValue;
				cbBrand.Checked = CheckValue;
				cbProductColorSize.Checked = CheckValue;
				cbProduct.Checked = CheckValue;
				cbProductSet.Checked = CheckValue;
				cbSupplier.Checked = CheckValue;
				cbCustomer.Checked =CheckValue;
				cbDelivery.Checked = CheckValue;
				cbBFI.Checked = CheckValue;
				cbBankAccount.Checked = CheckValue;
				cbPromotion.Checked = CheckValue;
				cbPMTMPackage.Checked = CheckValue;
				cbCPoint.Checked = CheckValue;
				cbCompany.Checked = CheckValue;
                cbMCard.Checked = CheckValue;
                cbCoupon.Checked = CheckValue;
			}
			else if(GroupID == 1)
			{
				cbPO.Checked = CheckValue;
				cbBuy.Checked = CheckValue;
				cbCNSupplier.Checked = CheckValue;
				cbStock.Checked = CheckValue;
				cbStockInOut.Checked = CheckValue;
				cbProduce.Checked = CheckValue;
				cbStockAdjustment.Checked = CheckValue;
				cbQuotation.Checked = CheckValue;
				cbSell.Checked = CheckValue;
				cbCNCustomer.Checked =CheckValue;
				cbDrawer.Checked = CheckValue;
				cbLoan.Checked = CheckValue;
				cbCreditCard.Checked = CheckValue;
				cbChequeReceive.Checked = CheckValue;
				cbTransferReceive.Checked = CheckValue;
				cbCashPay.Checked = CheckValue;
				cbChequePay.Checked = CheckValue;
				cbTransferPay.Checked = CheckValue;
				cbWorkingTime.Checked = CheckValue;
				cbRepairJob.Checked = CheckValue;
				cbRepairProduct.Checked = CheckValue;
				cbCustomerPoint.Checked = CheckValue;
				cbCustomerACN.Checked = CheckValue;
				cbSupplierACN.Checked = CheckValue;
				cbMCardBalanceAndStatement.Checked = CheckValue;
				cbTableFoodOrder.Checked = CheckValue;
			}
			else if(GroupID == 2)
			{
				cbProduct.Checked = CheckValue;
				cbProductSet.Checked = CheckValue;
				cbPromotion.Checked = CheckValue;
				cbPMTMPackage.Checked = CheckValue;
				cbCPoint.Checked = CheckValue;
				cbCustomerPrice.Checked = CheckValue;

			}
		}
		/// <summary>
		/// Checking category and product-group data forces every transaction box and every group-2
		/// box on. Unchecking changes nothing here. Instead, clearing any group-1 or group-2 box
		/// clears this one, so it stays checked only while all of those are checked.
		/// </summary>
		private void cbProductGroup_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbProductGroup.Checked)
				{					
					GroupCheck(1 , true);
					GroupCheck(2 , true);
				}
				m_bDoCheckChange = true;
			}
		}

			
		

		/// <summary>
		/// Same rule as cbProductGroup_CheckedChanged: a checked brand box pulls in all transaction
		/// and product-dependent boxes. Only clearing one of those boxes can uncheck it.
		/// </summary>
		private void cbBrand_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbBrand.Checked)
				{
					GroupCheck(1 , true);
					GroupCheck(2 , true);
				}
				m_bDoCheckChange = true;
			}
		
		}

		/// <summary>
		/// Checking products pulls in all transactions plus the product-dependent boxes. This is
		/// group 2 applied by hand, without setting cbProduct again. Unchecking clears group, brand
		/// and color/size, because each of those forces cbProduct on when checked. This keeps the
		/// rule that they are never checked without it.
		/// </summary>
		private void cbProduct_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbProduct.Checked)
				{
					GroupCheck(1 , true);
					cbPromotion.Checked = true;
					cbPMTMPackage.Checked = true;
					cbCPoint.Checked = true;
					cbProductSet.Checked = true;
					cbCustomerPrice.Checked = true;
				}
				else
				{
					cbProductGroup.Checked = false;
					cbBrand.Checked = false;
					cbProductColorSize.Checked = false;
				}
				m_bDoCheckChange = true;
			}
		}

		/// <summary>
		/// No cascade. Service rows are in no GroupCheck group, so toggling this box affects only
		/// its own DELETE statement.
		/// </summary>
		private void cbService_CheckedChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Checking suppliers forces every transaction box on. Unchecking leaves the others alone.
		/// Clearing any transaction box later clears this one through GroupCheck(0, false).
		/// </summary>
		private void cbSupplier_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbSupplier.Checked)
				{
					GroupCheck(1 , true);
				}
				m_bDoCheckChange = true;
			}
		
		}

		/// <summary>
		/// Also forces cbCustomerPrice on. cbCustomerPrice_CheckedChanged clears this box again if
		/// customer prices are deselected, so the two stay consistent.
		/// </summary>
		private void cbCustomer_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbCustomer.Checked)
				{
					GroupCheck(1 , true);
					cbCustomerPrice.Checked = true;
				}
				m_bDoCheckChange = true;
			}
		
		}

		/// <summary>
		/// Delivery only pulls in the transaction boxes when checked. It has no unchecking rule of
		/// its own.
		/// </summary>
		private void cbDelivery_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbDelivery.Checked)
				{
					GroupCheck(1 , true);

				}
				m_bDoCheckChange = true;
			}
		
		}

		/// <summary>
		/// Bank accounts follow this box both ways: checking it checks them and all transactions,
		/// and unchecking it unchecks them. The reverse does not hold, because
		/// cbBankAccount_CheckedChanged never touches cbBFI.
		/// </summary>
		private void cbBFI_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbBFI.Checked)
				{
					GroupCheck(1 , true);
					cbBankAccount.Checked = true;
				}
				else
				{
					cbBankAccount.Checked = false;
				}
				m_bDoCheckChange = true;
			}
		
		}

		/// <summary>
		/// Checking bank accounts pulls in all transactions. Unchecking does not clear cbBFI, so
		/// BFI can stay selected on its own.
		/// </summary>
		private void cbBankAccount_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbBankAccount.Checked)
				{
					GroupCheck(1 , true);

				}
				m_bDoCheckChange = true;
			}
		
		}

		/// <summary>
		/// Promotion is a group-2 box. Unchecking it clears product, product group, brand and
		/// color/size, since each of those forces promotions on when checked.
		/// </summary>
		private void cbPromotion_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbPromotion.Checked)
				{
					GroupCheck(1 , true);

				}
				else
				{
					cbProduct.Checked = false;
					cbProductGroup.Checked = false;
					cbBrand.Checked = false;
					cbProductColorSize.Checked = false;
				}
				m_bDoCheckChange = true;
			}
		
		}

		/// <summary>
		/// Checking changes nothing. Unchecking clears every box that forces customer prices on:
		/// product group, brand, color/size, product and customer. None of them can then stay
		/// checked while their customer-price rows are kept.
		/// </summary>
		private void cbCustomerPrice_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbCustomerPrice.Checked)
				{
					
				}
				else
				{
					cbProductGroup.Checked = false;
					cbBrand.Checked = false;
					cbProduct.Checked = false;
					cbCustomer.Checked = false;
					cbProductColorSize.Checked = false;
				}
				m_bDoCheckChange = true;
			}
		
		}

		/// <summary>
		/// Transaction boxes are all-or-nothing. Checking any one checks all of group 1. Unchecking
		/// any one clears all of group 1 and every group-0 master box. For example, unchecking any
		/// transaction box after a full selection leaves only cbService, cbExpensed and
		/// cbCustomerPrice possibly checked.
		/// </summary>
		private void cbPO_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbPO.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}
		}

		/// <summary>
		/// Same all-or-nothing rule as cbPO_CheckedChanged, applied to purchases.
		/// </summary>
		private void cbBuy_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbBuy.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}
		}

		private void cbCNSupplier_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbCNSupplier.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}
		}

		private void cbStock_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbStock.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}
		}

		private void cbStockInOut_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbStockInOut.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}
		}

		private void cbQuotation_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbQuotation.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}
		}

		/// <summary>
		/// Same all-or-nothing rule as cbPO_CheckedChanged. Unchecking sales also clears every
		/// master box through group 0.
		/// </summary>
		private void cbSell_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbSell.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}
		}

		private void cbCNCustomer_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbCNCustomer.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}
		}

		private void cbDrawer_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbDrawer.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}
		}

		private void cbLoan_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbLoan.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}
		}

		private void cbCreditCard_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbCreditCard.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}
		}

		private void cbChequeReceive_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbChequeReceive.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}
		}
	
		private void cbCashPay_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbCashPay.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}
		}

		private void cbChequePay_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbChequePay.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}
		}

		private void cbTransferPay_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbTransferPay.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}
		}

		private void cbWorkingTime_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbWorkingTime.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}
		}

		private void cbRepairJob_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbRepairJob.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}
		}

		private void cbRepairProduct_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbRepairProduct.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}
		}

		/// <summary>
		/// Runs four gates in order, each only if the one before passed: at least one box checked,
		/// a matching confirm code, Yes on the warning dialog, and then the delete batch. bComplete
		/// records success and strMessage the error to show. An empty message means the user
		/// declined, and nothing is reported.
		/// </summary>
		private void btOK_Click(object sender, System.EventArgs e)
		{
			bool bComplete = true;
			bool bCheck = false;
			string strMessage = "";

			if(bComplete)
			{
				bCheck = false;
				// Scans only the form's top-level controls and matches the exact type name
				// CheckBox. Setting i to Count ends the loop at the first checked box found.
				for(int i=0;i<this.Controls.Count;i++)
				{
					if(this.Controls[i].GetType().Name == "CheckBox")
					{
						if(((CheckBox)this.Controls[i]).Checked == true)
						{
							bCheck = true;
							i = this.Controls.Count;
						}
					}
				}
				if(bCheck == false)
				{
					bComplete = false;
					strMessage = "กรุณาเลือกรายการที่ต้องการ ล้างข้อมูล อย่างน้อย 1 รายการ\nก่อนกดปุ่ม OK!";
				}
			}
			if(bComplete)
			{
				// Plain string inequality is ordinal and case-sensitive, so 'a' does not match
				// 'A'. Focus goes back to the input so the user can retype.
				if(tbConfirmCode.Text != lbConfirmCode.Text)
				{
					bComplete = false;
					strMessage = "กรุณาป้อน Confirm Code (รหัสยืนยันการลบ) ให้ตรงก่อนกดปุ่ม OK!";
					tbConfirmCode.Focus();
				}
			}

			if(bComplete)
			{
				fWarningMessage MyFormDialog = new fWarningMessage();
				MyFormDialog.lbHead.Text = "WARNING (คำเตือน)";
				MyFormDialog.lbMessage.Text = "การล้างข้อมูลจะทำให้ข้อมูลที่เลือกที่จะล้าง"
					+" หายไป และไม่สามารถเรียกกลับคืนมาได้อีก"
					+"\nเว้นแต่จะได้ทำการ สำรองฐานข้อมูล (Backup Database) ไว้ก่อน"
					+"\n\n( หากคุณมีหลายสาขา และมีบางสาขาขายสินค้าแบบ Off Line อยู่"
					+"\nก่อนทำการล้างข้อมูล กรุณาให้สาขาดังกล่าวเชื่อมต่อ Internet"
					+"\nเพื่อที่จะส่งข้อมูลที่อยู่ใน Off Line Mode มายัง Server"
					+"\nเพราะถ้าทำการล้างข้อมูลที่ Server แล้วยังมีข้อมูลที่ยังค้างอยู่ที่สาขา"
					+"\nและมีการส่งมาภายหลัง อาจทำให้การอ้างอิงข้อมูลผิดพลาดได้ )"
					+"\n\nคุณต้องการที่จะล้างข้อมูลที่ได้เลือกไว้ แน่ใจหรือไม่ ?";
				MyFormDialog.btOK.Text = "Yes";
				MyFormDialog.btCancel.Text = "No";
				MyFormDialog.m_bDefaultButton = 2;
				// Any result other than OK, including closing the dialog, cancels with an empty
				// message, so no error box appears.
				if(MyFormDialog.ShowDialog() != DialogResult.OK)
				{
					bComplete = false;
					strMessage = "";
				}
	
			}
			if(bComplete)
			{
				// One connection and one transaction carry the whole batch, so a failure leaves
				// every selected table as it was.
				SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
				SqlCommand Comm = Conn.CreateCommand();
				SqlTransaction Trans = null;

				this.Cursor=System.Windows.Forms.Cursors.WaitCursor;

				Comm.CommandTimeout=60*60; // wait 1 hour

				try
				{
					Conn.Open();
					Trans = Conn.BeginTransaction();
					Comm.Transaction = Trans;

					//--------------------------------
					Comm.CommandText = "";
					// Fragments are appended to one CommandText and sent in a single
					// ExecuteNonQuery. T-SQL accepts statements separated only by whitespace, so
					// each fragment must end with a space.
					if(cbProductGroup.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM Category "
							+ "DELETE FROM ProductGroup ";
					}
					if(cbBrand.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM Brand ";
					}
					if(cbProductColorSize.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM ProductColor "
							+ "DELETE FROM ProductSize ";
					}
					if(cbProduct.Checked)
					{
						Comm.CommandText = Comm.CommandText
                            + "DELETE FROM Product " 
							+ "DELETE FROM ProductUnit "
							+ "DELETE FROM JoinBarcode "
							+ "DELETE FROM ProductRawMaterial "
							+ "DELETE FROM ProductAlert "
							+ "DELETE FROM ProductPriceD "
							+ "DELETE FROM ProductVolume "
                            + "DELETE FROM KY9 "
                            + "DELETE FROM KY10 "
                            + "DELETE FROM KY11 "
                            + "DELETE FROM SellDeleteItem "
                            + "DELETE FROM HotProductExceptBranch "
                            + "DELETE FROM ProductLocation "
                            + "DELETE FROM ProductPicLarge ";
					}
					if(cbProductSet.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM ProductSet "
							+ "DELETE FROM ProductSetDetail ";
					}
					if(cbService.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM Service ";
					}
					if(cbSupplier.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM Supplier ";
					}
					if(cbCustomer.Checked)
					{
						// Keeps the customer whose CustomerNumber is 1. Every other customer and
						// every shipping address is removed.
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM Customer WHERE Customer.CustomerNumber != 1 "
							+ "DELETE FROM CustomerShippingAddress ";
					}
					if(cbDelivery.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM Delivery ";
					}
					if(cbBFI.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM BFI ";
					}
					if(cbBankAccount.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM BankAccount ";
					}
					if(cbPromotion.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM PMT "
							+ "DELETE FROM PMTBranch "
							+ "DELETE FROM PMTD ";
					}
					if(cbPMTMPackage.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM PMTMPackage "
							+ "DELETE FROM PMTMPackageBranch "
							+ "DELETE FROM PMTMPackageD ";
					}
					if(cbCPoint.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM CPoint "
							+ "DELETE FROM CPointBranch "
							+ "DELETE FROM CPointD ";
					}
					if(cbCustomerPrice.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM CustomerPrice ";
					}
					if(cbCompany.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM Company "
							+ "DELETE FROM BillNumberRunCompany ";
					}
					if(cbExpensed.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM Expensed ";
					}
					if(cbMCard.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM MCard "
                            + "DELETE FROM MCardStatement "
                            + "DELETE FROM MCardPMT ";
					}

                    if (cbCoupon.Checked)
                    {
                        Comm.CommandText = Comm.CommandText
                            + "DELETE FROM Coupon "
                            + "DELETE FROM CouponBranch ";
                    }
					//--------------------------------
					if(cbPO.Checked)
					{
						// From here on the blocks match the group-1 boxes. The cascade rules
						// guarantee that all of them are checked whenever any master box is.
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM PO "
							+ "DELETE FROM POD ";
					}
					if(cbBuy.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM Buy "
							+ "DELETE FROM BuyD "
							+ "DELETE FROM BuyExpire "
							+ "DELETE FROM BuySN "
							+ "DELETE FROM BuyStock "
							+ "DELETE FROM InventoryCountBuy "
							+ "DELETE FROM InventoryCountBuySN ";
					}
					if(cbCNSupplier.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM CNSupplier "
							+ "DELETE FROM CNSupplierD "
							+ "DELETE FROM CNSupplierExpire "
							+ "DELETE FROM CNSupplierSN "
							+ "DELETE FROM CNSupplierStock "
                            + "DELETE FROM CNSupplierPayD ";
					}
					if(cbStock.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM Stock "
							+ "DELETE FROM StockExpire "
							+ "DELETE FROM StockSerial "
							+ "DELETE FROM InventoryCount "
							+ "DELETE FROM InventoryCountSN ";
					}
					if(cbStockInOut.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM SOut "
							+ "DELETE FROM SOutD "
							+ "DELETE FROM SOutExpire "
							+ "DELETE FROM SOutSN "
							+ "DELETE FROM SOutStock ";
					}
					if(cbProduce.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM Produce "
							+ "DELETE FROM ProduceFinishProduct "
							+ "DELETE FROM ProduceFinishProductSN "
							+ "DELETE FROM ProduceFinishProductExpire "
							+ "DELETE FROM ProduceFinishProductStock "
							+ "DELETE FROM ProduceRawMaterial "
							+ "DELETE FROM ProduceRawMaterialSN "
							+ "DELETE FROM ProduceRawMaterialExpire "
							+ "DELETE FROM ProduceRawMaterialStock ";
					}
					if(cbStockAdjustment.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM StockAdjust "
							+ "DELETE FROM StockAdjustD "
							+ "DELETE FROM StockAdjustSN "
							+ "DELETE FROM StockAdjustStock "
							+ "DELETE FROM StockAdjustExpire ";
					}
					if(cbQuotation.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM Quotation "
							+ "DELETE FROM QuotationD ";
					}
					if(cbSell.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM Sell "
							+ "DELETE FROM SellD "
							+ "DELETE FROM SellAddText "
							+ "DELETE FROM SellExpire "
                            + "DELETE FROM SellPMT "
							+ "DELETE FROM SellPMTMPackage "
							+ "DELETE FROM SellCPoint "
							+ "DELETE FROM SellSN "
							+ "DELETE FROM SellStock "
							+ "DELETE FROM InventoryCountSell "
							+ "DELETE FROM InventoryCountSellSN "
							+ "DELETE FROM SellBillNote "
							+ "DELETE FROM SellBillNoteD "
							+ "DELETE FROM SellCoupon ";

					}
					if(cbCNCustomer.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM CNCustomer "
							+ "DELETE FROM CNCustomerD "
							+ "DELETE FROM CNCustomerExpire "
							+ "DELETE FROM CNCustomerSN "
							+ "DELETE FROM CNCustomerStock "
							+ "DELETE FROM CNCustomerReceiveD ";
					}
					if(cbDrawer.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM Drawer "
							+ "DELETE FROM DrawerDetail "
							+ "DELETE FROM DrawerCurrency ";
					}
					if(cbLoan.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM Loan "
							+ "DELETE FROM LoanDetail ";
					}
					if(cbCreditCard.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM CCard "
							+ "DELETE FROM CCardDetail ";
					}
					if(cbChequeReceive.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM CReceive "
							+ "DELETE FROM CReceiveD ";
					}
					if(cbTransferReceive.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM TransferReceive "
							+ "DELETE FROM TransferReceiveD ";
					}
					if(cbCashPay.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM CashPay "
							+ "DELETE FROM CashPayD ";
					}
					if(cbChequePay.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM CPay "
							+ "DELETE FROM CPayDetail "
							+ "DELETE FROM CPayT ";
					}
					if(cbTransferPay.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM TransferPay "
							+ "DELETE FROM TransferPayD ";
					}

					if(cbWorkingTime.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM WorkingTime "
							+ "DELETE FROM WorkingTimeD ";
					}
					if(cbRepairJob.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM RepairJob ";
					}
					if(cbRepairProduct.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM Repair "
							+ "DELETE FROM RepairStock ";
					}

					if(cbCustomerPoint.Checked)
					{
						// Zeroes the point total on every customer that remains, besides deleting
						// point history, so stored totals match the emptied history.
						Comm.CommandText = Comm.CommandText
                            + "DELETE FROM CustomerPoint "
                            + "UPDATE Customer SET Point = 0 ";
					}

					if(cbCustomerACN.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM CustomerACN ";
						// Clears the advance balance on every remaining customer, after removing
						// the advance records it was built from.
						Comm.CommandText = Comm.CommandText
							+ "UPDATE Customer SET AdvanceCN = 0 ";
					}
					if(cbSupplierACN.Checked)
					{
						Comm.CommandText = Comm.CommandText
							+ "DELETE FROM SupplierACN ";
						Comm.CommandText = Comm.CommandText
							+ "UPDATE Supplier SET AdvanceCN = 0 ";					
					}

                    if (cbMCardBalanceAndStatement.Checked)
                    {
                        // If cbMCard is also checked, the cards and statements were already
                        // deleted earlier in the same batch, so these statements affect no rows.
                        Comm.CommandText = Comm.CommandText
                            + "DELETE FROM MCardStatement ";
                        Comm.CommandText = Comm.CommandText
                            + "UPDATE MCard SET Balance = 0 ";
                    }

                    if (cbTableFoodOrder.Checked)
                    {
                        Comm.CommandText = Comm.CommandText
                            + "DELETE FROM TableFoodOrder ";
                        Comm.CommandText = Comm.CommandText
                            + "DELETE FROM TableFoodCancelOrder ";
                        Comm.CommandText = Comm.CommandText
                            + "DELETE FROM TableFoodCheck ";
                        Comm.CommandText = Comm.CommandText
                            + "DELETE FROM TableFoodCheckD ";
                    }

					// A failure in Open, BeginTransaction or this batch raises an exception, which
					// is caught below. Its message is kept for the error box.
					Comm.ExecuteNonQuery();
				}
                catch (Exception MyEx)
				{
					bComplete = false;
					strMessage = MyEx.Message;
				}

				if(bComplete)
				{
					// Commits only when nothing threw, which makes all the deletions permanent
					// together.
					Trans.Commit();
					Trans = null;
				}
				else
				{
					if(Trans != null)
					{
						// Disposing an uncommitted SqlTransaction rolls it back. Trans is still
						// null when Open or BeginTransaction failed, and then there is nothing to
						// undo.
						Trans.Dispose();
						Trans = null;
					}
				}
				// The connection is closed and the cursor restored on both the success and failure
				// paths.
				Conn.Close();
				this.Cursor=System.Windows.Forms.Cursors.Default;
			}

			if(bComplete)
			{
				MessageBox.Show("โปรแกรมได้ทำการล้างข้อมูล ตามที่ได้เลือกไว้\nเสร็จเรียบร้อยแล้ว."
					,"Done message"
					,MessageBoxButtons.OK
					,MessageBoxIcon.Information);
				// The form closes only after success. On failure it stays open with the selections
				// kept, so the user can retry.
				this.Close();
			}
			if(bComplete == false)
			{
				// A non-empty message comes from the selection check, the code check or the
				// exception. Declining the warning leaves the message empty and shows nothing.
				if(strMessage != "")
				{
					MessageBox.Show(strMessage
						,"Error message"
						,MessageBoxButtons.OK
						,MessageBoxIcon.Error);
				}
			}
		}

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Puts focus in the confirm box as soon as the form appears, so the code can be typed at
		/// once.
		/// </summary>
		private void fClearData_Shown(object sender, EventArgs e)
		{
			tbConfirmCode.Focus();
		}

		/// <summary>
		/// Product sets are a group-2 box. Checking pulls in transactions, and unchecking clears
		/// product, product group, brand and color/size.
		/// </summary>
		private void cbProductSet_CheckedChanged(object sender, EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbProductSet.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					cbProductGroup.Checked = false;
					cbBrand.Checked = false;
					cbProduct.Checked = false;
					cbProductColorSize.Checked = false;

				}
				m_bDoCheckChange = true;
			}

		}

		/// <summary>
		/// Same all-or-nothing rule as cbPO_CheckedChanged, applied to received transfers.
		/// </summary>
		private void cbTransferReceive_CheckedChanged(object sender, EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbTransferReceive.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}

		}

		/// <summary>
		/// No cascade. Expense rows are in no GroupCheck group, so this box only adds its own
		/// DELETE statement.
		/// </summary>
		private void cbExpensed_CheckedChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Same all-or-nothing rule as the other transaction boxes. btOK_Click also resets stored
		/// customer point totals for this box.
		/// </summary>
		private void cbCustomerPoint_CheckedChanged(object sender, EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbCustomerPoint.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}
		}

		/// <summary>
		/// Checking company data pulls in all transactions. Unchecking leaves the others as they
		/// are.
		/// </summary>
		private void cbCompany_CheckedChanged(object sender, EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbCompany.Checked)
				{					
					GroupCheck(1 , true);
				}
				m_bDoCheckChange = true;
			}
		}

		/// <summary>
		/// Collection-point rules are a group-2 box. Unchecking clears the four product lookups
		/// that force them on.
		/// </summary>
		private void cbCPoint_CheckedChanged(object sender, EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbCPoint.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					cbProduct.Checked = false;
					cbProductGroup.Checked = false;
					cbBrand.Checked = false;
					cbProductColorSize.Checked = false;
				}

				m_bDoCheckChange = true;
			}
		}

		private void cbStockAdjustment_CheckedChanged(object sender, EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbStockAdjustment.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}

		}

		/// <summary>
		/// Swallows any keystroke for which myClass.CheckString returns false, so it never reaches
		/// the box. btOK_Click still compares the full text exactly.
		/// </summary>
		private void tbConfirmCode_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(myClass.CheckString(e.KeyChar) == false)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Same all-or-nothing rule as the other transaction boxes, even though btOK_Click updates
		/// MCard balances rather than deleting the cards.
		/// </summary>
		private void cbMCardBalanceAndStatement_CheckedChanged(object sender, EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(this.cbMCardBalanceAndStatement.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}

		}

		/// <summary>
		/// Same all-or-nothing rule. The matching SQL both deletes advance records and zeroes the
		/// customer advance column.
		/// </summary>
		private void cbCustomerACN_CheckedChanged(object sender, EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(this.cbCustomerACN.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}
		}

		private void cbSupplierACN_CheckedChanged(object sender, EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(this.cbSupplierACN.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}
		}

		/// <summary>
		/// Mobile packages are a group-2 box. Unchecking clears product, product group, brand and
		/// color/size, which each force it on.
		/// </summary>
		private void cbPMTMPackage_CheckedChanged(object sender, EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbPMTMPackage.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					cbProduct.Checked = false;
					cbProductGroup.Checked = false;
					cbBrand.Checked = false;
					cbProductColorSize.Checked = false;
				}

				m_bDoCheckChange = true;
			}
		}

		private void cbProduce_CheckedChanged(object sender, EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbProduce.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}
		}

		/// <summary>
		/// Color and size follow the same rule as product group and brand: checking forces all of
		/// groups 1 and 2 on. Clearing any of those boxes clears this one.
		/// </summary>
		private void cbColorSize_CheckedChanged(object sender, EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbProductColorSize.Checked)
				{					
					GroupCheck(1 , true);
					GroupCheck(2 , true);
				}
				m_bDoCheckChange = true;
			}
		}

		/// <summary>
		/// Same all-or-nothing rule. The SQL covers food orders, cancellations and check tables.
		/// </summary>
		private void cbTableFoodOrder_CheckedChanged(object sender, EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbTableFoodOrder.Checked)
				{					
					GroupCheck(1 , true);
				}
				else
				{
					GroupCheck(0 , false);
					GroupCheck(1 , false);
				}
				m_bDoCheckChange = true;
			}
		}

		/// <summary>
		/// Money cards only pull in the transaction boxes. Nothing in group 2 is checked. Clearing
		/// any transaction box clears this one through group 0.
		/// </summary>
		private void cbMCard_CheckedChanged(object sender, EventArgs e)
		{
			if(m_bDoCheckChange)
			{
				m_bDoCheckChange = false;
				if(cbMCard.Checked)
				{					
					GroupCheck(1 , true);
				}
				m_bDoCheckChange = true;
			}
		}

        /// <summary>
        /// Coupons behave like money cards: checking pulls in all transactions, and unchecking
        /// changes nothing else.
        /// </summary>
        private void cbCoupon_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bDoCheckChange)
            {
                m_bDoCheckChange = false;
                if (cbCoupon.Checked)
                {
                    GroupCheck(1, true);
                }
                m_bDoCheckChange = true;
            }
        }
	}
}

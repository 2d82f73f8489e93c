namespace ZenviTra
{
    public partial class fMain : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FileTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.FileSmartMenuTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.FileTSS1 = new System.Windows.Forms.ToolStripSeparator();
            this.FileLogOffTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.FileTSS2 = new System.Windows.Forms.ToolStripSeparator();
            this.FileBackupDatabaseTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.FileRestoreDatabaseTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.FileClearDataTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.FileTSS3 = new System.Windows.Forms.ToolStripSeparator();
            this.FileImportExportDBF1TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.FileExportToWebsiteTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.FileTSS4 = new System.Windows.Forms.ToolStripSeparator();
            this.FileUpdateProgramTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.FileTSS5 = new System.Windows.Forms.ToolStripSeparator();
            this.FileProgramConfigTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.FileManageConnectionsTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.FileTSS6 = new System.Windows.Forms.ToolStripSeparator();
            this.FileDeactivateTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.FileTSS7 = new System.Windows.Forms.ToolStripSeparator();
            this.FileTimeStampTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.FileTSS8 = new System.Windows.Forms.ToolStripSeparator();
            this.FileExitTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataProductTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataProductExtendedTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataCategoryTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataProductGroupTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataBrandTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataProductColorTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataProductSizeTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataUnitTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataProductAlertTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataAutorunSerialNumberTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataProductSetTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataServiceTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataEmbeddedBarcodeTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataRestaurantExtendedTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataTableFoodZoneTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataTableFoodTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataFoodOrderCommentTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataGateExtendedTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataGateTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataGateCardCanUseTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataGateCardRecordTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataLabelPrintingTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataPrintBarcodeProductTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataPrintBarcodeSNTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataPrintShippingLabelTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataPrintCouponTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataTSS1 = new System.Windows.Forms.ToolStripSeparator();
            this.DataPMTTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataCollectPointTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataMCardTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataCouponTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataSetCustomerPriceTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataTSS2 = new System.Windows.Forms.ToolStripSeparator();
            this.DataSupplierTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataCustomerTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataMoneySystemTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataBFITSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataBankAccountTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataCurrencyTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataBanknoteTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataDeliveryTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataTSS3 = new System.Windows.Forms.ToolStripSeparator();
            this.DataOfficerTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataPayrollSystemTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataWorkCalendarTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataWorkSummaryTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataTSS4 = new System.Windows.Forms.ToolStripSeparator();
            this.DataBranchTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataCompanyTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataAutorunBillNumberTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataTSS5 = new System.Windows.Forms.ToolStripSeparator();
            this.DataChangePasswordTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.DataTSS6 = new System.Windows.Forms.ToolStripSeparator();
            this.DataPreferencesTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.BuyTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.BuyBuyTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.BuyBuyDetailTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.BuyBuyItemDetailTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.BuyTSS1 = new System.Windows.Forms.ToolStripSeparator();
            this.BuyPOTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.BuyPODetailTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.BuyTSS2 = new System.Windows.Forms.ToolStripSeparator();
            this.BuyPrintBuyBillNoteTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.BuyTSS3 = new System.Windows.Forms.ToolStripSeparator();
            this.BuyCNSupplierTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.BuyCNSupplierNoReferTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.BuyCNSupplierDetailTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.StockTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.StockStockTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.StockStockViewByDateTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.StockStockSerialViewTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.StockStockExpireViewTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.StockStockSizeViewTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.StockTSS1 = new System.Windows.Forms.ToolStripSeparator();
            this.StockStockOutTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.StockStockInTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.StockStockInOutDetailTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.StockStockInOutItemDetailTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.StockTSS2 = new System.Windows.Forms.ToolStripSeparator();
            this.StockProduceTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.StockProduceDetailTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.StockTSS3 = new System.Windows.Forms.ToolStripSeparator();
            this.StockInventoryCountTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.StockStockAdjustmentTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.StockStockAdjustmentDetailTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.SellTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.SellSellTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.SellSellByTableFoodTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.SellSellDetailTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.SellSellItemDetailTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.SellSellProductSetDetailTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.SellPMTUseTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.SellPMTMPackageUseTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.SellMonitorFoodOrderStatusTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.SellTSS1 = new System.Windows.Forms.ToolStripSeparator();
            this.SellQuotationTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.SellQuotationDetailTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.SellSalesOrderTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.SellSalesOrderDetailTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.SellTSS2 = new System.Windows.Forms.ToolStripSeparator();
            this.SellSellBillNoteTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.SellSellBillNoteDetailTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.SellTSS3 = new System.Windows.Forms.ToolStripSeparator();
            this.SellCNCustomerTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.SellCNCustomerDetailTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.SellTSS4 = new System.Windows.Forms.ToolStripSeparator();
            this.SellMCardTopUpCheckBalanceTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.SellTSS5 = new System.Windows.Forms.ToolStripSeparator();
            this.SellOpenWorkingTimeTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.SellCloseWorkingTimeTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.SellWorkingTimeDetailTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.MoneyTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.MoneyDrawerTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.MoneyCreditCardTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.MoneyLoanTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.MoneyChequeReceiveTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.MoneyTransferReceiveTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.MoneyCustomerACNUsageTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.MoneyTSS1 = new System.Windows.Forms.ToolStripSeparator();
            this.MoneyCashPayTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.MoneyChequePayTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.MoneyChequePayTransferTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.MoneyTransferPayTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.MoneyTSS2 = new System.Windows.Forms.ToolStripSeparator();
            this.MoneyExpensedTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.RepairTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.RepairRepairJobTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.RepairTSS1 = new System.Windows.Forms.ToolStripSeparator();
            this.RepairRepairTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.RepairTSS2 = new System.Windows.Forms.ToolStripSeparator();
            this.RepairCarCheckTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportBuyProductTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportBuyProductBySupplierTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportBuyProductBySingleSupplierTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportBuyProductByProductTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportBuyProductBySingleProductTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportSellTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportSellBySaleTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportSellBySingleSaleTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportSellByCustomerTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportSellBySingleCustomerTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportSellByProductTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportSellBySingleProductTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportSellServiceTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportSellServiceBySaleTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportSellServiceBySingleSaleTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportSellServiceByCustomerTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportSellServiceBySingleCustomerTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportSellServiceByServiceTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportSellServiceBySingleServiceTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportSellByCompareSaleTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportProfitTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportProfitDayMonthYearTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportVatBuyTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportVatSellTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportStockCardTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportStockLeftTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportStockMinNumberTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportProductLastBuyPriceTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportProductLastSellPriceTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportUnpaidSupplierTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportUnpaidCustomerTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportSellDeleteItemTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportTableFoodCanelOrderTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportSerialMovementTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportMedicineMovementTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportKY9TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportKY10TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportKY11TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportLogInLogOutTimeTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportSpecificTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportSellByDiscountPercentTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportSellForIcePlant1423TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportSellBillDiscountTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportReceiveIsNotSoldInSearchDateTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.WindowsTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.WindowsCascadeTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.WindowsTileHorizontalTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.WindowsTileVerticalTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.WindowsTSS1 = new System.Windows.Forms.ToolStripSeparator();
            this.HelpTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpOnlineHelpTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpOnlineVideoHelpTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpTSS1 = new System.Windows.Forms.ToolStripSeparator();
            this.HelpUpdateDetailTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpAboutZenviTraTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.tmWaitForShowSmartMenu = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.PapayaWhip;
            this.menuStrip1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileTSMI,
            this.DataTSMI,
            this.BuyTSMI,
            this.StockTSMI,
            this.SellTSMI,
            this.MoneyTSMI,
            this.RepairTSMI,
            this.ReportTSMI,
            this.WindowsTSMI,
            this.HelpTSMI});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1084, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // FileTSMI
            // 
            this.FileTSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileSmartMenuTSMI,
            this.FileTSS1,
            this.FileLogOffTSMI,
            this.FileTSS2,
            this.FileBackupDatabaseTSMI,
            this.FileRestoreDatabaseTSMI,
            this.FileClearDataTSMI,
            this.FileTSS3,
            this.FileImportExportDBF1TSMI,
            this.FileExportToWebsiteTSMI,
            this.FileTSS4,
            this.FileUpdateProgramTSMI,
            this.FileTSS5,
            this.FileProgramConfigTSMI,
            this.FileManageConnectionsTSMI,
            this.FileTSS6,
            this.FileDeactivateTSMI,
            this.FileTSS7,
            this.FileTimeStampTSMI,
            this.FileTSS8,
            this.FileExitTSMI});
            this.FileTSMI.Image = global::ZenviTra.Properties.Resources.File;
            this.FileTSMI.Name = "FileTSMI";
            this.FileTSMI.Size = new System.Drawing.Size(86, 20);
            this.FileTSMI.Text = "&File (ไฟล์)";
            // 
            // FileSmartMenuTSMI
            // 
            this.FileSmartMenuTSMI.Name = "FileSmartMenuTSMI";
            this.FileSmartMenuTSMI.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.FileSmartMenuTSMI.Size = new System.Drawing.Size(469, 22);
            this.FileSmartMenuTSMI.Text = "&Smart Menu (เมนูแบบใช้งานง่าย)";
            this.FileSmartMenuTSMI.Click += new System.EventHandler(this.FileSmartMenuTSMI_Click);
            // 
            // FileTSS1
            // 
            this.FileTSS1.Name = "FileTSS1";
            this.FileTSS1.Size = new System.Drawing.Size(466, 6);
            // 
            // FileLogOffTSMI
            // 
            this.FileLogOffTSMI.Image = global::ZenviTra.Properties.Resources.FileLogOff;
            this.FileLogOffTSMI.Name = "FileLogOffTSMI";
            this.FileLogOffTSMI.Size = new System.Drawing.Size(469, 22);
            this.FileLogOffTSMI.Text = "&LOG OFF";
            this.FileLogOffTSMI.Click += new System.EventHandler(this.FileLogOffTSMI_Click);
            // 
            // FileTSS2
            // 
            this.FileTSS2.Name = "FileTSS2";
            this.FileTSS2.Size = new System.Drawing.Size(466, 6);
            // 
            // FileBackupDatabaseTSMI
            // 
            this.FileBackupDatabaseTSMI.Image = global::ZenviTra.Properties.Resources.FileBackupDatabase;
            this.FileBackupDatabaseTSMI.Name = "FileBackupDatabaseTSMI";
            this.FileBackupDatabaseTSMI.Size = new System.Drawing.Size(469, 22);
            this.FileBackupDatabaseTSMI.Text = "&Backup Database (สำรอง ฐานข้อมูล)";
            this.FileBackupDatabaseTSMI.Click += new System.EventHandler(this.FileBackupDatabaseTSMI_Click);
            // 
            // FileRestoreDatabaseTSMI
            // 
            this.FileRestoreDatabaseTSMI.Enabled = false;
            this.FileRestoreDatabaseTSMI.Name = "FileRestoreDatabaseTSMI";
            this.FileRestoreDatabaseTSMI.Size = new System.Drawing.Size(469, 22);
            this.FileRestoreDatabaseTSMI.Text = "&Restore Database (เรียกคืน ฐานข้อมูล)";
            this.FileRestoreDatabaseTSMI.Visible = false;
            this.FileRestoreDatabaseTSMI.Click += new System.EventHandler(this.FileRestoreDatabaseTSMI_Click);
            // 
            // FileClearDataTSMI
            // 
            this.FileClearDataTSMI.Image = global::ZenviTra.Properties.Resources.FileClearData;
            this.FileClearDataTSMI.Name = "FileClearDataTSMI";
            this.FileClearDataTSMI.Size = new System.Drawing.Size(469, 22);
            this.FileClearDataTSMI.Text = "Clear Data (ล้างข้อมูลบางส่วน หรือ ทั้งหมด)";
            this.FileClearDataTSMI.Click += new System.EventHandler(this.FileClearDataTSMI_Click);
            // 
            // FileTSS3
            // 
            this.FileTSS3.Name = "FileTSS3";
            this.FileTSS3.Size = new System.Drawing.Size(466, 6);
            // 
            // FileImportExportDBF1TSMI
            // 
            this.FileImportExportDBF1TSMI.Enabled = false;
            this.FileImportExportDBF1TSMI.Name = "FileImportExportDBF1TSMI";
            this.FileImportExportDBF1TSMI.Size = new System.Drawing.Size(469, 22);
            this.FileImportExportDBF1TSMI.Text = "&Import - Export &DBF File (Type 1) (รับ-ส่ง ข้อมูล DBF ไฟล์ แบบที่ 1)";
            this.FileImportExportDBF1TSMI.Visible = false;
            this.FileImportExportDBF1TSMI.Click += new System.EventHandler(this.FileImportExportDBF1TSMI_Click);
            // 
            // FileExportToWebsiteTSMI
            // 
            this.FileExportToWebsiteTSMI.Image = global::ZenviTra.Properties.Resources.FileExportToWebsite;
            this.FileExportToWebsiteTSMI.Name = "FileExportToWebsiteTSMI";
            this.FileExportToWebsiteTSMI.Size = new System.Drawing.Size(469, 22);
            this.FileExportToWebsiteTSMI.Text = "&Export Data To Website (ส่งออกข้อมูลเพื่อนำไปเข้า เวปไซด์)";
            this.FileExportToWebsiteTSMI.Click += new System.EventHandler(this.FileExportToWebsiteTSMI_Click);
            // 
            // FileTSS4
            // 
            this.FileTSS4.Name = "FileTSS4";
            this.FileTSS4.Size = new System.Drawing.Size(466, 6);
            // 
            // FileUpdateProgramTSMI
            // 
            this.FileUpdateProgramTSMI.Image = global::ZenviTra.Properties.Resources.FileUpdateProgram;
            this.FileUpdateProgramTSMI.Name = "FileUpdateProgramTSMI";
            this.FileUpdateProgramTSMI.Size = new System.Drawing.Size(469, 22);
            this.FileUpdateProgramTSMI.Text = "&Update Program (Update Program ให้เป็น Version ใหม่ล่าสุด)";
            this.FileUpdateProgramTSMI.Click += new System.EventHandler(this.FileUpdateProgramTSMI_Click);
            // 
            // FileTSS5
            // 
            this.FileTSS5.Name = "FileTSS5";
            this.FileTSS5.Size = new System.Drawing.Size(466, 6);
            // 
            // FileProgramConfigTSMI
            // 
            this.FileProgramConfigTSMI.Image = global::ZenviTra.Properties.Resources.FileProgramConfig;
            this.FileProgramConfigTSMI.Name = "FileProgramConfigTSMI";
            this.FileProgramConfigTSMI.Size = new System.Drawing.Size(469, 22);
            this.FileProgramConfigTSMI.Text = "&Program Config (กำหนดค่าการใช้งานของโปรแกรม จะมีผลเฉพาะเครื่องนี้เท่านั้น)";
            this.FileProgramConfigTSMI.Click += new System.EventHandler(this.FileProgramConfigTSMI_Click);
            // 
            // FileManageConnectionsTSMI
            // 
            this.FileManageConnectionsTSMI.Image = global::ZenviTra.Properties.Resources.FileManageConnections;
            this.FileManageConnectionsTSMI.Name = "FileManageConnectionsTSMI";
            this.FileManageConnectionsTSMI.Size = new System.Drawing.Size(469, 22);
            this.FileManageConnectionsTSMI.Text = "&Manage Connections (จัดการการเชื่อมต่อ จะมีผลเฉพาะเครื่องนี้เท่านั้น)";
            this.FileManageConnectionsTSMI.Click += new System.EventHandler(this.FileManageConnectionsTSMI_Click);
            // 
            // FileTSS6
            // 
            this.FileTSS6.Name = "FileTSS6";
            this.FileTSS6.Size = new System.Drawing.Size(466, 6);
            // 
            // FileDeactivateTSMI
            // 
            this.FileDeactivateTSMI.Image = global::ZenviTra.Properties.Resources.FileDeactivate;
            this.FileDeactivateTSMI.Name = "FileDeactivateTSMI";
            this.FileDeactivateTSMI.Size = new System.Drawing.Size(469, 22);
            this.FileDeactivateTSMI.Text = "Deactivate Program (ถอดสิทธิ์การใช้งาน)";
            this.FileDeactivateTSMI.Click += new System.EventHandler(this.FileDeactivateTSMI_Click);
            // 
            // FileTSS7
            // 
            this.FileTSS7.Name = "FileTSS7";
            this.FileTSS7.Size = new System.Drawing.Size(466, 6);
            // 
            // FileTimeStampTSMI
            // 
            this.FileTimeStampTSMI.Image = global::ZenviTra.Properties.Resources.FileTimeStamp;
            this.FileTimeStampTSMI.Name = "FileTimeStampTSMI";
            this.FileTimeStampTSMI.Size = new System.Drawing.Size(469, 22);
            this.FileTimeStampTSMI.Text = "&Time Stamp (ลงเวลา เข้างาน / ออกงาน)";
            this.FileTimeStampTSMI.Click += new System.EventHandler(this.FileTimeStampTSMI_Click);
            // 
            // FileTSS8
            // 
            this.FileTSS8.Name = "FileTSS8";
            this.FileTSS8.Size = new System.Drawing.Size(466, 6);
            // 
            // FileExitTSMI
            // 
            this.FileExitTSMI.Image = global::ZenviTra.Properties.Resources.FileExit;
            this.FileExitTSMI.Name = "FileExitTSMI";
            this.FileExitTSMI.Size = new System.Drawing.Size(469, 22);
            this.FileExitTSMI.Text = "E&xit";
            this.FileExitTSMI.Click += new System.EventHandler(this.FileExitTSMI_Click);
            // 
            // DataTSMI
            // 
            this.DataTSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DataProductTSMI,
            this.DataProductExtendedTSMI,
            this.DataProductSetTSMI,
            this.DataServiceTSMI,
            this.DataEmbeddedBarcodeTSMI,
            this.DataRestaurantExtendedTSMI,
            this.DataGateExtendedTSMI,
            this.DataLabelPrintingTSMI,
            this.DataTSS1,
            this.DataPMTTSMI,
            this.DataCollectPointTSMI,
            this.DataMCardTSMI,
            this.DataCouponTSMI,
            this.DataSetCustomerPriceTSMI,
            this.DataTSS2,
            this.DataSupplierTSMI,
            this.DataCustomerTSMI,
            this.DataMoneySystemTSMI,
            this.DataDeliveryTSMI,
            this.DataTSS3,
            this.DataOfficerTSMI,
            this.DataPayrollSystemTSMI,
            this.DataTSS4,
            this.DataBranchTSMI,
            this.DataCompanyTSMI,
            this.DataAutorunBillNumberTSMI,
            this.DataTSS5,
            this.DataChangePasswordTSMI,
            this.DataTSS6,
            this.DataPreferencesTSMI});
            this.DataTSMI.Image = global::ZenviTra.Properties.Resources.Data;
            this.DataTSMI.Name = "DataTSMI";
            this.DataTSMI.Size = new System.Drawing.Size(102, 20);
            this.DataTSMI.Text = "&Data (ข้อมูล)";
            // 
            // DataProductTSMI
            // 
            this.DataProductTSMI.Image = global::ZenviTra.Properties.Resources.DataProduct;
            this.DataProductTSMI.Name = "DataProductTSMI";
            this.DataProductTSMI.Size = new System.Drawing.Size(457, 22);
            this.DataProductTSMI.Text = "&Product (สินค้า)";
            this.DataProductTSMI.Click += new System.EventHandler(this.DataProductTSMI_Click);
            // 
            // DataProductExtendedTSMI
            // 
            this.DataProductExtendedTSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DataCategoryTSMI,
            this.DataProductGroupTSMI,
            this.DataBrandTSMI,
            this.DataProductColorTSMI,
            this.DataProductSizeTSMI,
            this.DataUnitTSMI,
            this.DataProductAlertTSMI,
            this.DataAutorunSerialNumberTSMI});
            this.DataProductExtendedTSMI.Image = ((System.Drawing.Image)(resources.GetObject("DataProductExtendedTSMI.Image")));
            this.DataProductExtendedTSMI.Name = "DataProductExtendedTSMI";
            this.DataProductExtendedTSMI.Size = new System.Drawing.Size(457, 22);
            this.DataProductExtendedTSMI.Text = "Product Exte&nded (ส่วนเพิ่มเติมของสินค้า)";
            // 
            // DataCategoryTSMI
            // 
            this.DataCategoryTSMI.Image = global::ZenviTra.Properties.Resources.DataCategory;
            this.DataCategoryTSMI.Name = "DataCategoryTSMI";
            this.DataCategoryTSMI.Size = new System.Drawing.Size(436, 22);
            this.DataCategoryTSMI.Text = "Categor&y (ประเภทสินค้า)";
            this.DataCategoryTSMI.Click += new System.EventHandler(this.DataCategoryTSMI_Click);
            // 
            // DataProductGroupTSMI
            // 
            this.DataProductGroupTSMI.Image = global::ZenviTra.Properties.Resources.DataProductGroup;
            this.DataProductGroupTSMI.Name = "DataProductGroupTSMI";
            this.DataProductGroupTSMI.Size = new System.Drawing.Size(436, 22);
            this.DataProductGroupTSMI.Text = "Product &Group (กลุ่มสินค้า)";
            this.DataProductGroupTSMI.Click += new System.EventHandler(this.DataProductGroupTSMI_Click);
            // 
            // DataBrandTSMI
            // 
            this.DataBrandTSMI.Image = global::ZenviTra.Properties.Resources.DataBrand;
            this.DataBrandTSMI.Name = "DataBrandTSMI";
            this.DataBrandTSMI.Size = new System.Drawing.Size(436, 22);
            this.DataBrandTSMI.Text = "Bra&nd (ยี่ห้อสินค้า)";
            this.DataBrandTSMI.Click += new System.EventHandler(this.DataBrandTSMI_Click);
            // 
            // DataProductColorTSMI
            // 
            this.DataProductColorTSMI.Image = global::ZenviTra.Properties.Resources.DataProductColor;
            this.DataProductColorTSMI.Name = "DataProductColorTSMI";
            this.DataProductColorTSMI.Size = new System.Drawing.Size(436, 22);
            this.DataProductColorTSMI.Text = "Product Co&lor (สี ของสินค้า)";
            this.DataProductColorTSMI.Click += new System.EventHandler(this.DataProductColorTSMI_Click);
            // 
            // DataProductSizeTSMI
            // 
            this.DataProductSizeTSMI.Image = global::ZenviTra.Properties.Resources.DataProductSize;
            this.DataProductSizeTSMI.Name = "DataProductSizeTSMI";
            this.DataProductSizeTSMI.Size = new System.Drawing.Size(436, 22);
            this.DataProductSizeTSMI.Text = "Product Si&ze (ขนาด ของสินค้า)";
            this.DataProductSizeTSMI.Click += new System.EventHandler(this.DataProductSizeTSMI_Click);
            // 
            // DataUnitTSMI
            // 
            this.DataUnitTSMI.Image = global::ZenviTra.Properties.Resources.DataUnit;
            this.DataUnitTSMI.Name = "DataUnitTSMI";
            this.DataUnitTSMI.Size = new System.Drawing.Size(436, 22);
            this.DataUnitTSMI.Text = "&Unit (หน่วย)";
            this.DataUnitTSMI.Click += new System.EventHandler(this.DataUnitTSMI_Click);
            // 
            // DataProductAlertTSMI
            // 
            this.DataProductAlertTSMI.Image = global::ZenviTra.Properties.Resources.DataProductAlert;
            this.DataProductAlertTSMI.Name = "DataProductAlertTSMI";
            this.DataProductAlertTSMI.Size = new System.Drawing.Size(436, 22);
            this.DataProductAlertTSMI.Text = "Set &Reorder Point (กำหนดจุดสั่งซื้อ / ตั้งเตือนสินค้าใกล้หมด)";
            this.DataProductAlertTSMI.Click += new System.EventHandler(this.DataProductAlertTSMI_Click);
            // 
            // DataAutorunSerialNumberTSMI
            // 
            this.DataAutorunSerialNumberTSMI.Image = global::ZenviTra.Properties.Resources.DataAutorunSerialNumber;
            this.DataAutorunSerialNumberTSMI.Name = "DataAutorunSerialNumberTSMI";
            this.DataAutorunSerialNumberTSMI.Size = new System.Drawing.Size(436, 22);
            this.DataAutorunSerialNumberTSMI.Text = "&Autorum Serial Number (กำหนดวิธี สร้างหมายเลข Serial แบบอัตโนมัติ)";
            this.DataAutorunSerialNumberTSMI.Click += new System.EventHandler(this.DataAutorunSerialNumberTSMI_Click);
            // 
            // DataProductSetTSMI
            // 
            this.DataProductSetTSMI.Image = global::ZenviTra.Properties.Resources.DataProductSet;
            this.DataProductSetTSMI.Name = "DataProductSetTSMI";
            this.DataProductSetTSMI.Size = new System.Drawing.Size(457, 22);
            this.DataProductSetTSMI.Text = "P&roduct Set (สินค้าชุด)";
            this.DataProductSetTSMI.Click += new System.EventHandler(this.DataProductSetTSMI_Click);
            // 
            // DataServiceTSMI
            // 
            this.DataServiceTSMI.Image = global::ZenviTra.Properties.Resources.DataService;
            this.DataServiceTSMI.Name = "DataServiceTSMI";
            this.DataServiceTSMI.Size = new System.Drawing.Size(457, 22);
            this.DataServiceTSMI.Text = "Ser&vice (บริการ)";
            this.DataServiceTSMI.Click += new System.EventHandler(this.DataServiceTSMI_Click);
            // 
            // DataEmbeddedBarcodeTSMI
            // 
            this.DataEmbeddedBarcodeTSMI.Image = global::ZenviTra.Properties.Resources.DataEmbeddedBarcode;
            this.DataEmbeddedBarcodeTSMI.Name = "DataEmbeddedBarcodeTSMI";
            this.DataEmbeddedBarcodeTSMI.Size = new System.Drawing.Size(457, 22);
            this.DataEmbeddedBarcodeTSMI.Text = "Embedded Barcode (ตั้งค่าบาร์โค้ดสำหรับเครื่องชั่งน้ำหนัก)";
            this.DataEmbeddedBarcodeTSMI.Click += new System.EventHandler(this.DataEmbeddedBarcodeTSMI_Click);
            // 
            // DataRestaurantExtendedTSMI
            // 
            this.DataRestaurantExtendedTSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DataTableFoodZoneTSMI,
            this.DataTableFoodTSMI,
            this.DataFoodOrderCommentTSMI});
            this.DataRestaurantExtendedTSMI.Image = global::ZenviTra.Properties.Resources.DataRestaurantExtended;
            this.DataRestaurantExtendedTSMI.Name = "DataRestaurantExtendedTSMI";
            this.DataRestaurantExtendedTSMI.Size = new System.Drawing.Size(457, 22);
            this.DataRestaurantExtendedTSMI.Text = "Restaurant E&xtended (ส่วนเพิ่มเติมของร้านอาหาร)";
            // 
            // DataTableFoodZoneTSMI
            // 
            this.DataTableFoodZoneTSMI.Image = global::ZenviTra.Properties.Resources.DataTableFoodZone;
            this.DataTableFoodZoneTSMI.Name = "DataTableFoodZoneTSMI";
            this.DataTableFoodZoneTSMI.Size = new System.Drawing.Size(345, 22);
            this.DataTableFoodZoneTSMI.Text = "Table Food &Zone (โซนโต๊ะอาหาร)";
            this.DataTableFoodZoneTSMI.Click += new System.EventHandler(this.DataTableFoodZoneTSMI_Click);
            // 
            // DataTableFoodTSMI
            // 
            this.DataTableFoodTSMI.Image = global::ZenviTra.Properties.Resources.DataTableFood;
            this.DataTableFoodTSMI.Name = "DataTableFoodTSMI";
            this.DataTableFoodTSMI.Size = new System.Drawing.Size(345, 22);
            this.DataTableFoodTSMI.Text = "&Table Food (โต๊ะอาหาร)";
            this.DataTableFoodTSMI.Click += new System.EventHandler(this.DataTableFoodTSMI_Click);
            // 
            // DataFoodOrderCommentTSMI
            // 
            this.DataFoodOrderCommentTSMI.Image = global::ZenviTra.Properties.Resources.DataFoodOrderComment;
            this.DataFoodOrderCommentTSMI.Name = "DataFoodOrderCommentTSMI";
            this.DataFoodOrderCommentTSMI.Size = new System.Drawing.Size(345, 22);
            this.DataFoodOrderCommentTSMI.Text = "Food &Order Comment (หมายเหตุกำกับการสั่งอาหาร)";
            this.DataFoodOrderCommentTSMI.Click += new System.EventHandler(this.DataFoodOrderCommentTSMI_Click);
            // 
            // DataGateExtendedTSMI
            // 
            this.DataGateExtendedTSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DataGateTSMI,
            this.DataGateCardCanUseTSMI,
            this.DataGateCardRecordTSMI});
            this.DataGateExtendedTSMI.Image = global::ZenviTra.Properties.Resources.DataGateExtended;
            this.DataGateExtendedTSMI.Name = "DataGateExtendedTSMI";
            this.DataGateExtendedTSMI.Size = new System.Drawing.Size(457, 22);
            this.DataGateExtendedTSMI.Text = "Smart &Gate Extended (ส่วนเพิ่มเติมของ ระบบควบคุมการเปิดประตู)";
            // 
            // DataGateTSMI
            // 
            this.DataGateTSMI.Image = global::ZenviTra.Properties.Resources.DataGate;
            this.DataGateTSMI.Name = "DataGateTSMI";
            this.DataGateTSMI.Size = new System.Drawing.Size(353, 22);
            this.DataGateTSMI.Text = "&Gate (ประตู)";
            this.DataGateTSMI.Click += new System.EventHandler(this.DataGateTSMI_Click);
            // 
            // DataGateCardCanUseTSMI
            // 
            this.DataGateCardCanUseTSMI.Image = global::ZenviTra.Properties.Resources.DataGateCardCanUse;
            this.DataGateCardCanUseTSMI.Name = "DataGateCardCanUseTSMI";
            this.DataGateCardCanUseTSMI.Size = new System.Drawing.Size(353, 22);
            this.DataGateCardCanUseTSMI.Text = "Gate Card Can &Use (บัตรที่ยังสามารถใช้เปิดประตูได้)";
            this.DataGateCardCanUseTSMI.Click += new System.EventHandler(this.DataGateCardCanUseTSMI_Click);
            // 
            // DataGateCardRecordTSMI
            // 
            this.DataGateCardRecordTSMI.Image = global::ZenviTra.Properties.Resources.DataGateCardRecord;
            this.DataGateCardRecordTSMI.Name = "DataGateCardRecordTSMI";
            this.DataGateCardRecordTSMI.Size = new System.Drawing.Size(353, 22);
            this.DataGateCardRecordTSMI.Text = "Gate Card &Record (บันทึกข้อมูล ของบัตรที่ใช้เปิดประตู)";
            this.DataGateCardRecordTSMI.Click += new System.EventHandler(this.DataGateCardRecordTSMI_Click);
            // 
            // DataLabelPrintingTSMI
            // 
            this.DataLabelPrintingTSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DataPrintBarcodeProductTSMI,
            this.DataPrintBarcodeSNTSMI,
            this.DataPrintShippingLabelTSMI,
            this.DataPrintCouponTSMI});
            this.DataLabelPrintingTSMI.Image = ((System.Drawing.Image)(resources.GetObject("DataLabelPrintingTSMI.Image")));
            this.DataLabelPrintingTSMI.Name = "DataLabelPrintingTSMI";
            this.DataLabelPrintingTSMI.Size = new System.Drawing.Size(457, 22);
            this.DataLabelPrintingTSMI.Text = "Label Printing (พิมพ์ฉลาก)";
            // 
            // DataPrintBarcodeProductTSMI
            // 
            this.DataPrintBarcodeProductTSMI.Image = global::ZenviTra.Properties.Resources.DataPrintBarcodeProduct;
            this.DataPrintBarcodeProductTSMI.Name = "DataPrintBarcodeProductTSMI";
            this.DataPrintBarcodeProductTSMI.Size = new System.Drawing.Size(332, 22);
            this.DataPrintBarcodeProductTSMI.Text = "Print B&arcode Product (พิมพ์บาร์โค้ดสินค้า)";
            this.DataPrintBarcodeProductTSMI.Click += new System.EventHandler(this.DataPrintBarcodeProductTSMI_Click);
            // 
            // DataPrintBarcodeSNTSMI
            // 
            this.DataPrintBarcodeSNTSMI.Image = global::ZenviTra.Properties.Resources.DataPrintBarcodeSN;
            this.DataPrintBarcodeSNTSMI.Name = "DataPrintBarcodeSNTSMI";
            this.DataPrintBarcodeSNTSMI.Size = new System.Drawing.Size(332, 22);
            this.DataPrintBarcodeSNTSMI.Text = "Print Barcode Seria&l Number (พิมพ์บาร์โค้ด Serial)";
            this.DataPrintBarcodeSNTSMI.Click += new System.EventHandler(this.DataPrintBarcodeSNTSMI_Click);
            // 
            // DataPrintShippingLabelTSMI
            // 
            this.DataPrintShippingLabelTSMI.Image = global::ZenviTra.Properties.Resources.DataPrintShippingLabel;
            this.DataPrintShippingLabelTSMI.Name = "DataPrintShippingLabelTSMI";
            this.DataPrintShippingLabelTSMI.Size = new System.Drawing.Size(332, 22);
            this.DataPrintShippingLabelTSMI.Text = "Print S&hipping Label (พิมพ์ป้ายชื่อการจัดส่งสินค้า)";
            this.DataPrintShippingLabelTSMI.Click += new System.EventHandler(this.DataPrintShippingLabelTSMI_Click);
            // 
            // DataPrintCouponTSMI
            // 
            this.DataPrintCouponTSMI.Image = global::ZenviTra.Properties.Resources.DataPrintCoupon;
            this.DataPrintCouponTSMI.Name = "DataPrintCouponTSMI";
            this.DataPrintCouponTSMI.Size = new System.Drawing.Size(332, 22);
            this.DataPrintCouponTSMI.Text = "Print &Coupon (พิมพ์คูปอง)";
            this.DataPrintCouponTSMI.Click += new System.EventHandler(this.DataPrintCouponTSMI_Click);
            // 
            // DataTSS1
            // 
            this.DataTSS1.Name = "DataTSS1";
            this.DataTSS1.Size = new System.Drawing.Size(454, 6);
            // 
            // DataPMTTSMI
            // 
            this.DataPMTTSMI.Image = global::ZenviTra.Properties.Resources.DataPMT;
            this.DataPMTTSMI.Name = "DataPMTTSMI";
            this.DataPMTTSMI.Size = new System.Drawing.Size(457, 22);
            this.DataPMTTSMI.Text = "Promot&ion (กำหนดโปรโมชั่น)";
            this.DataPMTTSMI.Click += new System.EventHandler(this.DataPMTTSMI_Click);
            // 
            // DataCollectPointTSMI
            // 
            this.DataCollectPointTSMI.Image = global::ZenviTra.Properties.Resources.DataCollectPoint;
            this.DataCollectPointTSMI.Name = "DataCollectPointTSMI";
            this.DataCollectPointTSMI.Size = new System.Drawing.Size(457, 22);
            this.DataCollectPointTSMI.Text = "Collec&t Point (สะสมแต้ม)";
            this.DataCollectPointTSMI.Click += new System.EventHandler(this.DataCollectPointTSMI_Click);
            // 
            // DataMCardTSMI
            // 
            this.DataMCardTSMI.Image = global::ZenviTra.Properties.Resources.DataMCard;
            this.DataMCardTSMI.Name = "DataMCardTSMI";
            this.DataMCardTSMI.Size = new System.Drawing.Size(457, 22);
            this.DataMCardTSMI.Text = "Money Card (บัตรเงินสด)";
            this.DataMCardTSMI.Click += new System.EventHandler(this.DataMCardTSMI_Click);
            // 
            // DataCouponTSMI
            // 
            this.DataCouponTSMI.Image = ((System.Drawing.Image)(resources.GetObject("DataCouponTSMI.Image")));
            this.DataCouponTSMI.Name = "DataCouponTSMI";
            this.DataCouponTSMI.Size = new System.Drawing.Size(457, 22);
            this.DataCouponTSMI.Text = "Coupon (คูปอง)";
            this.DataCouponTSMI.Click += new System.EventHandler(this.DataCouponTSMI_Click);
            // 
            // DataSetCustomerPriceTSMI
            // 
            this.DataSetCustomerPriceTSMI.Image = global::ZenviTra.Properties.Resources.DataSetCustomerPrice;
            this.DataSetCustomerPriceTSMI.Name = "DataSetCustomerPriceTSMI";
            this.DataSetCustomerPriceTSMI.Size = new System.Drawing.Size(457, 22);
            this.DataSetCustomerPriceTSMI.Text = "Set C&ustomer Price (กำหนดราคา และ ส่วนลด ที่จะขายให้กับลูกค้าแต่ละราย)";
            this.DataSetCustomerPriceTSMI.Click += new System.EventHandler(this.DataSetCustomerPriceTSMI_Click);
            // 
            // DataTSS2
            // 
            this.DataTSS2.Name = "DataTSS2";
            this.DataTSS2.Size = new System.Drawing.Size(454, 6);
            // 
            // DataSupplierTSMI
            // 
            this.DataSupplierTSMI.Image = global::ZenviTra.Properties.Resources.DataSupplier;
            this.DataSupplierTSMI.Name = "DataSupplierTSMI";
            this.DataSupplierTSMI.Size = new System.Drawing.Size(457, 22);
            this.DataSupplierTSMI.Text = "&Supplier (เจ้าหนี้, ผู้จำหน่าย)";
            this.DataSupplierTSMI.Click += new System.EventHandler(this.DataSupplierTSMI_Click);
            // 
            // DataCustomerTSMI
            // 
            this.DataCustomerTSMI.Image = global::ZenviTra.Properties.Resources.DataCustomer;
            this.DataCustomerTSMI.Name = "DataCustomerTSMI";
            this.DataCustomerTSMI.Size = new System.Drawing.Size(457, 22);
            this.DataCustomerTSMI.Text = "&Customer (ลูกหนี้, ลูกค้า)";
            this.DataCustomerTSMI.Click += new System.EventHandler(this.DataCustomerTSMI_Click);
            // 
            // DataMoneySystemTSMI
            // 
            this.DataMoneySystemTSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DataBFITSMI,
            this.DataBankAccountTSMI,
            this.DataCurrencyTSMI,
            this.DataBanknoteTSMI});
            this.DataMoneySystemTSMI.Image = global::ZenviTra.Properties.Resources.DataMoneySystem;
            this.DataMoneySystemTSMI.Name = "DataMoneySystemTSMI";
            this.DataMoneySystemTSMI.Size = new System.Drawing.Size(457, 22);
            this.DataMoneySystemTSMI.Text = "Mon&ey System (ระบบเงิน)";
            // 
            // DataBFITSMI
            // 
            this.DataBFITSMI.Image = global::ZenviTra.Properties.Resources.DataBFI;
            this.DataBFITSMI.Name = "DataBFITSMI";
            this.DataBFITSMI.Size = new System.Drawing.Size(356, 22);
            this.DataBFITSMI.Text = "B&FI (Bank Finance Institue สถาบันการเงิน)";
            this.DataBFITSMI.Click += new System.EventHandler(this.DataBFITSMI_Click);
            // 
            // DataBankAccountTSMI
            // 
            this.DataBankAccountTSMI.Image = global::ZenviTra.Properties.Resources.DataBankAccount;
            this.DataBankAccountTSMI.Name = "DataBankAccountTSMI";
            this.DataBankAccountTSMI.Size = new System.Drawing.Size(356, 22);
            this.DataBankAccountTSMI.Text = "&Bank Account (บัญชีธนาคาร)";
            this.DataBankAccountTSMI.Click += new System.EventHandler(this.DataBankAccountTSMI_Click);
            // 
            // DataCurrencyTSMI
            // 
            this.DataCurrencyTSMI.Image = global::ZenviTra.Properties.Resources.DataCurrency;
            this.DataCurrencyTSMI.Name = "DataCurrencyTSMI";
            this.DataCurrencyTSMI.Size = new System.Drawing.Size(356, 22);
            this.DataCurrencyTSMI.Text = "Currency - E&xchange Rate (เงินตรา - อัตราแลกเปลี่ยน)";
            this.DataCurrencyTSMI.Click += new System.EventHandler(this.DataCurrencyTSMI_Click);
            // 
            // DataBanknoteTSMI
            // 
            this.DataBanknoteTSMI.Image = global::ZenviTra.Properties.Resources.DataBanknote;
            this.DataBanknoteTSMI.Name = "DataBanknoteTSMI";
            this.DataBanknoteTSMI.Size = new System.Drawing.Size(356, 22);
            this.DataBanknoteTSMI.Text = "Ban&knote (ธนบัตร)";
            this.DataBanknoteTSMI.Click += new System.EventHandler(this.DataBanknoteTSMI_Click);
            // 
            // DataDeliveryTSMI
            // 
            this.DataDeliveryTSMI.Image = global::ZenviTra.Properties.Resources.DataDelivery;
            this.DataDeliveryTSMI.Name = "DataDeliveryTSMI";
            this.DataDeliveryTSMI.Size = new System.Drawing.Size(457, 22);
            this.DataDeliveryTSMI.Text = "Domestic &Delivery (การขนส่งในประเทศ)";
            this.DataDeliveryTSMI.Click += new System.EventHandler(this.DataDeliveryTSMI_Click);
            // 
            // DataTSS3
            // 
            this.DataTSS3.Name = "DataTSS3";
            this.DataTSS3.Size = new System.Drawing.Size(454, 6);
            // 
            // DataOfficerTSMI
            // 
            this.DataOfficerTSMI.Image = global::ZenviTra.Properties.Resources.DataOfficer;
            this.DataOfficerTSMI.Name = "DataOfficerTSMI";
            this.DataOfficerTSMI.Size = new System.Drawing.Size(457, 22);
            this.DataOfficerTSMI.Text = "&Officer (พนักงาน)";
            this.DataOfficerTSMI.Click += new System.EventHandler(this.DataOfficerTSMI_Click);
            // 
            // DataPayrollSystemTSMI
            // 
            this.DataPayrollSystemTSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DataWorkCalendarTSMI,
            this.DataWorkSummaryTSMI});
            this.DataPayrollSystemTSMI.Image = global::ZenviTra.Properties.Resources.DataPayrollSystem;
            this.DataPayrollSystemTSMI.Name = "DataPayrollSystemTSMI";
            this.DataPayrollSystemTSMI.Size = new System.Drawing.Size(457, 22);
            this.DataPayrollSystemTSMI.Text = "Payroll Syste&m (ระบบเงินเดือน)";
            // 
            // DataWorkCalendarTSMI
            // 
            this.DataWorkCalendarTSMI.Image = global::ZenviTra.Properties.Resources.DataWorkCalendar;
            this.DataWorkCalendarTSMI.Name = "DataWorkCalendarTSMI";
            this.DataWorkCalendarTSMI.Size = new System.Drawing.Size(314, 22);
            this.DataWorkCalendarTSMI.Text = "&Work Calendar (ปฏิทินการทำงาน ของพนักงาน)";
            this.DataWorkCalendarTSMI.Click += new System.EventHandler(this.DataWorkCalendarTSMI_Click);
            // 
            // DataWorkSummaryTSMI
            // 
            this.DataWorkSummaryTSMI.Image = global::ZenviTra.Properties.Resources.DataWorkSummary;
            this.DataWorkSummaryTSMI.Name = "DataWorkSummaryTSMI";
            this.DataWorkSummaryTSMI.Size = new System.Drawing.Size(314, 22);
            this.DataWorkSummaryTSMI.Text = "Work &Summary (สรุปการทำงาน ของพนักงาน)";
            this.DataWorkSummaryTSMI.Click += new System.EventHandler(this.DataWorkSummaryTSMI_Click);
            // 
            // DataTSS4
            // 
            this.DataTSS4.Name = "DataTSS4";
            this.DataTSS4.Size = new System.Drawing.Size(454, 6);
            // 
            // DataBranchTSMI
            // 
            this.DataBranchTSMI.Image = global::ZenviTra.Properties.Resources.DataBranch;
            this.DataBranchTSMI.Name = "DataBranchTSMI";
            this.DataBranchTSMI.Size = new System.Drawing.Size(457, 22);
            this.DataBranchTSMI.Text = "&Branch (สาขา)";
            this.DataBranchTSMI.Click += new System.EventHandler(this.DataBranchTSMI_Click);
            // 
            // DataCompanyTSMI
            // 
            this.DataCompanyTSMI.Image = global::ZenviTra.Properties.Resources.DataCompany;
            this.DataCompanyTSMI.Name = "DataCompanyTSMI";
            this.DataCompanyTSMI.Size = new System.Drawing.Size(457, 22);
            this.DataCompanyTSMI.Text = "Compan&y (บริษัท)";
            this.DataCompanyTSMI.Click += new System.EventHandler(this.DataCompanyTSMI_Click);
            // 
            // DataAutorunBillNumberTSMI
            // 
            this.DataAutorunBillNumberTSMI.Image = global::ZenviTra.Properties.Resources.DataAutorunBillNumber;
            this.DataAutorunBillNumberTSMI.Name = "DataAutorunBillNumberTSMI";
            this.DataAutorunBillNumberTSMI.Size = new System.Drawing.Size(457, 22);
            this.DataAutorunBillNumberTSMI.Text = "&Autorun Bill Number (กำหนดวิธี สร้างเลขที่บิลแบบอัตโนมัติ)";
            this.DataAutorunBillNumberTSMI.Click += new System.EventHandler(this.DataAutorunBillNumberTSMI_Click);
            // 
            // DataTSS5
            // 
            this.DataTSS5.Name = "DataTSS5";
            this.DataTSS5.Size = new System.Drawing.Size(454, 6);
            // 
            // DataChangePasswordTSMI
            // 
            this.DataChangePasswordTSMI.Image = global::ZenviTra.Properties.Resources.DataChangePassword;
            this.DataChangePasswordTSMI.Name = "DataChangePasswordTSMI";
            this.DataChangePasswordTSMI.Size = new System.Drawing.Size(457, 22);
            this.DataChangePasswordTSMI.Text = "Change Pass&word (เปลี่ยนรหัสผ่าน)";
            this.DataChangePasswordTSMI.Click += new System.EventHandler(this.DataChangePasswordTSMI_Click);
            // 
            // DataTSS6
            // 
            this.DataTSS6.Name = "DataTSS6";
            this.DataTSS6.Size = new System.Drawing.Size(454, 6);
            // 
            // DataPreferencesTSMI
            // 
            this.DataPreferencesTSMI.Image = global::ZenviTra.Properties.Resources.DataPreferences;
            this.DataPreferencesTSMI.Name = "DataPreferencesTSMI";
            this.DataPreferencesTSMI.Size = new System.Drawing.Size(457, 22);
            this.DataPreferencesTSMI.Text = "Preferences (ตั้งค่าทั่วไป)";
            this.DataPreferencesTSMI.Click += new System.EventHandler(this.DataPreferencesTSMI_Click);
            // 
            // BuyTSMI
            // 
            this.BuyTSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BuyBuyTSMI,
            this.BuyBuyDetailTSMI,
            this.BuyBuyItemDetailTSMI,
            this.BuyTSS1,
            this.BuyPOTSMI,
            this.BuyPODetailTSMI,
            this.BuyTSS2,
            this.BuyPrintBuyBillNoteTSMI,
            this.BuyTSS3,
            this.BuyCNSupplierTSMI,
            this.BuyCNSupplierNoReferTSMI,
            this.BuyCNSupplierDetailTSMI});
            this.BuyTSMI.Image = global::ZenviTra.Properties.Resources.Buy;
            this.BuyTSMI.Name = "BuyTSMI";
            this.BuyTSMI.Size = new System.Drawing.Size(84, 20);
            this.BuyTSMI.Text = "&Buy (ซื้อ)";
            // 
            // BuyBuyTSMI
            // 
            this.BuyBuyTSMI.Image = global::ZenviTra.Properties.Resources.BuyBuy;
            this.BuyBuyTSMI.Name = "BuyBuyTSMI";
            this.BuyBuyTSMI.Size = new System.Drawing.Size(463, 22);
            this.BuyBuyTSMI.Text = "&Buy (ซื้อสินค้า)";
            this.BuyBuyTSMI.Click += new System.EventHandler(this.BuyBuyTSMI_Click);
            // 
            // BuyBuyDetailTSMI
            // 
            this.BuyBuyDetailTSMI.Image = global::ZenviTra.Properties.Resources.BuyBuyDetail;
            this.BuyBuyDetailTSMI.Name = "BuyBuyDetailTSMI";
            this.BuyBuyDetailTSMI.Size = new System.Drawing.Size(463, 22);
            this.BuyBuyDetailTSMI.Text = "Buy &View (รายการซื้อสินค้า)";
            this.BuyBuyDetailTSMI.Click += new System.EventHandler(this.BuyBuyDetailTSMI_Click);
            // 
            // BuyBuyItemDetailTSMI
            // 
            this.BuyBuyItemDetailTSMI.Image = global::ZenviTra.Properties.Resources.BuyBuyItemDetail;
            this.BuyBuyItemDetailTSMI.Name = "BuyBuyItemDetailTSMI";
            this.BuyBuyItemDetailTSMI.Size = new System.Drawing.Size(463, 22);
            this.BuyBuyItemDetailTSMI.Text = "Buy &Item View (รายการซื้อ แยกตามสินค้า)";
            this.BuyBuyItemDetailTSMI.Click += new System.EventHandler(this.BuyBuyItemDetailTSMI_Click);
            // 
            // BuyTSS1
            // 
            this.BuyTSS1.Name = "BuyTSS1";
            this.BuyTSS1.Size = new System.Drawing.Size(460, 6);
            // 
            // BuyPOTSMI
            // 
            this.BuyPOTSMI.Image = global::ZenviTra.Properties.Resources.BuyPO;
            this.BuyPOTSMI.Name = "BuyPOTSMI";
            this.BuyPOTSMI.Size = new System.Drawing.Size(463, 22);
            this.BuyPOTSMI.Text = "&Purchase Order (สั่งซื้อสินค้า)";
            this.BuyPOTSMI.Click += new System.EventHandler(this.BuyPOTSMI_Click);
            // 
            // BuyPODetailTSMI
            // 
            this.BuyPODetailTSMI.Image = global::ZenviTra.Properties.Resources.BuyPODetail;
            this.BuyPODetailTSMI.Name = "BuyPODetailTSMI";
            this.BuyPODetailTSMI.Size = new System.Drawing.Size(463, 22);
            this.BuyPODetailTSMI.Text = "Purchase &Order View (รายการสั่งซื้อสินค้า)";
            this.BuyPODetailTSMI.Click += new System.EventHandler(this.BuyPODetailTSMI_Click);
            // 
            // BuyTSS2
            // 
            this.BuyTSS2.Name = "BuyTSS2";
            this.BuyTSS2.Size = new System.Drawing.Size(460, 6);
            // 
            // BuyPrintBuyBillNoteTSMI
            // 
            this.BuyPrintBuyBillNoteTSMI.Image = global::ZenviTra.Properties.Resources.BuyPrintBuyBillNote;
            this.BuyPrintBuyBillNoteTSMI.Name = "BuyPrintBuyBillNoteTSMI";
            this.BuyPrintBuyBillNoteTSMI.Size = new System.Drawing.Size(463, 22);
            this.BuyPrintBuyBillNoteTSMI.Text = "Prin&t Buy Billing Note (พิมพ์ใบรับวางบิล)";
            this.BuyPrintBuyBillNoteTSMI.Click += new System.EventHandler(this.BuyPrintBuyBillNoteTSMI_Click);
            // 
            // BuyTSS3
            // 
            this.BuyTSS3.Name = "BuyTSS3";
            this.BuyTSS3.Size = new System.Drawing.Size(460, 6);
            // 
            // BuyCNSupplierTSMI
            // 
            this.BuyCNSupplierTSMI.Image = global::ZenviTra.Properties.Resources.BuyCNSupplier;
            this.BuyCNSupplierTSMI.Name = "BuyCNSupplierTSMI";
            this.BuyCNSupplierTSMI.Size = new System.Drawing.Size(463, 22);
            this.BuyCNSupplierTSMI.Text = "Credit &Note Supplier (ลดหนี้,คืนสินค้า [ผู้จำหน่าย])";
            this.BuyCNSupplierTSMI.Click += new System.EventHandler(this.BuyCNSupplierTSMI_Click);
            // 
            // BuyCNSupplierNoReferTSMI
            // 
            this.BuyCNSupplierNoReferTSMI.Image = global::ZenviTra.Properties.Resources.BuyCNSupplierNoRefer;
            this.BuyCNSupplierNoReferTSMI.Name = "BuyCNSupplierNoReferTSMI";
            this.BuyCNSupplierNoReferTSMI.Size = new System.Drawing.Size(463, 22);
            this.BuyCNSupplierNoReferTSMI.Text = "Credit Note &Supplier No Refer (ลดหนี้,คืนสินค้า [ผู้จำหน่าย] ไม่อ้างอิงใบซื้อ)";
            this.BuyCNSupplierNoReferTSMI.Click += new System.EventHandler(this.BuyCNSupplierNoReferTSMI_Click);
            // 
            // BuyCNSupplierDetailTSMI
            // 
            this.BuyCNSupplierDetailTSMI.Image = global::ZenviTra.Properties.Resources.BuyCNSupplierDetail;
            this.BuyCNSupplierDetailTSMI.Name = "BuyCNSupplierDetailTSMI";
            this.BuyCNSupplierDetailTSMI.Size = new System.Drawing.Size(463, 22);
            this.BuyCNSupplierDetailTSMI.Text = "Credit Note S&upplier View (รายการลดหนี้,คืนสินค้า [ผู้จำหน่าย])";
            this.BuyCNSupplierDetailTSMI.Click += new System.EventHandler(this.BuyCNSupplierDetailTSMI_Click);
            // 
            // StockTSMI
            // 
            this.StockTSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StockStockTSMI,
            this.StockStockViewByDateTSMI,
            this.StockStockSerialViewTSMI,
            this.StockStockExpireViewTSMI,
            this.StockStockSizeViewTSMI,
            this.StockTSS1,
            this.StockStockOutTSMI,
            this.StockStockInTSMI,
            this.StockStockInOutDetailTSMI,
            this.StockStockInOutItemDetailTSMI,
            this.StockTSS2,
            this.StockProduceTSMI,
            this.StockProduceDetailTSMI,
            this.StockTSS3,
            this.StockInventoryCountTSMI,
            this.StockStockAdjustmentTSMI,
            this.StockStockAdjustmentDetailTSMI});
            this.StockTSMI.Image = global::ZenviTra.Properties.Resources.Stock;
            this.StockTSMI.Name = "StockTSMI";
            this.StockTSMI.Size = new System.Drawing.Size(127, 20);
            this.StockTSMI.Text = "S&tock (คลังสินค้า)";
            // 
            // StockStockTSMI
            // 
            this.StockStockTSMI.Image = global::ZenviTra.Properties.Resources.StockStock;
            this.StockStockTSMI.Name = "StockStockTSMI";
            this.StockStockTSMI.Size = new System.Drawing.Size(441, 22);
            this.StockStockTSMI.Text = "&Stock View (คลังสินค้า)";
            this.StockStockTSMI.Click += new System.EventHandler(this.StockStockTSMI_Click);
            // 
            // StockStockViewByDateTSMI
            // 
            this.StockStockViewByDateTSMI.Image = global::ZenviTra.Properties.Resources.StockStockViewByDate;
            this.StockStockViewByDateTSMI.Name = "StockStockViewByDateTSMI";
            this.StockStockViewByDateTSMI.Size = new System.Drawing.Size(441, 22);
            this.StockStockViewByDateTSMI.Text = "Stock View By &Date (ดูคลังสินค้า โดยระบุวันที่)";
            this.StockStockViewByDateTSMI.Click += new System.EventHandler(this.StockStockViewByDateTSMI_Click);
            // 
            // StockStockSerialViewTSMI
            // 
            this.StockStockSerialViewTSMI.Image = global::ZenviTra.Properties.Resources.StockStockSerialView;
            this.StockStockSerialViewTSMI.Name = "StockStockSerialViewTSMI";
            this.StockStockSerialViewTSMI.Size = new System.Drawing.Size(441, 22);
            this.StockStockSerialViewTSMI.Text = "Stock S&erial View (Serial Number ในคลังสินค้า)";
            this.StockStockSerialViewTSMI.Click += new System.EventHandler(this.StockStockSerialViewTSMI_Click);
            // 
            // StockStockExpireViewTSMI
            // 
            this.StockStockExpireViewTSMI.Image = global::ZenviTra.Properties.Resources.StockStockExpireView;
            this.StockStockExpireViewTSMI.Name = "StockStockExpireViewTSMI";
            this.StockStockExpireViewTSMI.Size = new System.Drawing.Size(441, 22);
            this.StockStockExpireViewTSMI.Text = "Stock &Expire View (วันหมดอายุ ในคลังสินค้า)";
            this.StockStockExpireViewTSMI.Click += new System.EventHandler(this.StockStockExpireViewTSMI_Click);
            // 
            // StockStockSizeViewTSMI
            // 
            this.StockStockSizeViewTSMI.Image = global::ZenviTra.Properties.Resources.StockStockSizeView;
            this.StockStockSizeViewTSMI.Name = "StockStockSizeViewTSMI";
            this.StockStockSizeViewTSMI.Size = new System.Drawing.Size(441, 22);
            this.StockStockSizeViewTSMI.Text = "Stock Si&ze View (คลังสินค้า ดูตามขนาด)";
            this.StockStockSizeViewTSMI.Click += new System.EventHandler(this.StockStockSizeViewTSMI_Click);
            // 
            // StockTSS1
            // 
            this.StockTSS1.Name = "StockTSS1";
            this.StockTSS1.Size = new System.Drawing.Size(438, 6);
            this.StockTSS1.Visible = false;
            // 
            // StockStockOutTSMI
            // 
            this.StockStockOutTSMI.Image = global::ZenviTra.Properties.Resources.StockStockOut;
            this.StockStockOutTSMI.Name = "StockStockOutTSMI";
            this.StockStockOutTSMI.Size = new System.Drawing.Size(441, 22);
            this.StockStockOutTSMI.Text = "Stock &Out (นำสินค้าออก)";
            this.StockStockOutTSMI.Click += new System.EventHandler(this.StockStockOutTSMI_Click);
            // 
            // StockStockInTSMI
            // 
            this.StockStockInTSMI.Image = global::ZenviTra.Properties.Resources.StockStockIn;
            this.StockStockInTSMI.Name = "StockStockInTSMI";
            this.StockStockInTSMI.Size = new System.Drawing.Size(441, 22);
            this.StockStockInTSMI.Text = "Stock &In (รับสินค้าเข้า)";
            this.StockStockInTSMI.Click += new System.EventHandler(this.StockStockInTSMI_Click);
            // 
            // StockStockInOutDetailTSMI
            // 
            this.StockStockInOutDetailTSMI.Image = global::ZenviTra.Properties.Resources.StockStockInOutDetail;
            this.StockStockInOutDetailTSMI.Name = "StockStockInOutDetailTSMI";
            this.StockStockInOutDetailTSMI.Size = new System.Drawing.Size(441, 22);
            this.StockStockInOutDetailTSMI.Text = "Stock In - Out &View (รายการโอนสินค้า เข้า - ออก)";
            this.StockStockInOutDetailTSMI.Click += new System.EventHandler(this.StockStockInOutDetailTSMI_Click);
            // 
            // StockStockInOutItemDetailTSMI
            // 
            this.StockStockInOutItemDetailTSMI.Image = global::ZenviTra.Properties.Resources.StockStockInOutItemDetail;
            this.StockStockInOutItemDetailTSMI.Name = "StockStockInOutItemDetailTSMI";
            this.StockStockInOutItemDetailTSMI.Size = new System.Drawing.Size(441, 22);
            this.StockStockInOutItemDetailTSMI.Text = "Stock In - Out Ite&m View (รายการโอนสินค้า เข้า - ออก แยกตามสินค้า )";
            this.StockStockInOutItemDetailTSMI.Click += new System.EventHandler(this.StockStockInOutItemDetailTSMI_Click);
            // 
            // StockTSS2
            // 
            this.StockTSS2.Name = "StockTSS2";
            this.StockTSS2.Size = new System.Drawing.Size(438, 6);
            // 
            // StockProduceTSMI
            // 
            this.StockProduceTSMI.Image = global::ZenviTra.Properties.Resources.StockProduce;
            this.StockProduceTSMI.Name = "StockProduceTSMI";
            this.StockProduceTSMI.Size = new System.Drawing.Size(441, 22);
            this.StockProduceTSMI.Text = "&Produce (ผลิตสินค้า)";
            this.StockProduceTSMI.Click += new System.EventHandler(this.StockProduceTSMI_Click);
            // 
            // StockProduceDetailTSMI
            // 
            this.StockProduceDetailTSMI.Image = global::ZenviTra.Properties.Resources.StockProduceDetail;
            this.StockProduceDetailTSMI.Name = "StockProduceDetailTSMI";
            this.StockProduceDetailTSMI.Size = new System.Drawing.Size(441, 22);
            this.StockProduceDetailTSMI.Text = "P&roduce View (รายการผลิตสินค้า)";
            this.StockProduceDetailTSMI.Click += new System.EventHandler(this.StockProduceDetailTSMI_Click);
            // 
            // StockTSS3
            // 
            this.StockTSS3.Name = "StockTSS3";
            this.StockTSS3.Size = new System.Drawing.Size(438, 6);
            // 
            // StockInventoryCountTSMI
            // 
            this.StockInventoryCountTSMI.Image = global::ZenviTra.Properties.Resources.StockInventoryCount;
            this.StockInventoryCountTSMI.Name = "StockInventoryCountTSMI";
            this.StockInventoryCountTSMI.Size = new System.Drawing.Size(441, 22);
            this.StockInventoryCountTSMI.Text = "Inventory &Count (ตรวจนับสินค้า ในคลังสินค้า)";
            this.StockInventoryCountTSMI.Click += new System.EventHandler(this.StockInventoryCountTSMI_Click);
            // 
            // StockStockAdjustmentTSMI
            // 
            this.StockStockAdjustmentTSMI.Image = global::ZenviTra.Properties.Resources.StockStockAdjustment;
            this.StockStockAdjustmentTSMI.Name = "StockStockAdjustmentTSMI";
            this.StockStockAdjustmentTSMI.Size = new System.Drawing.Size(441, 22);
            this.StockStockAdjustmentTSMI.Text = "Stock &Adjustment (ปรับปรุงจำนวนสินค้าในคลังสินค้า)";
            this.StockStockAdjustmentTSMI.Click += new System.EventHandler(this.StockStockAdjustmentTSMI_Click);
            // 
            // StockStockAdjustmentDetailTSMI
            // 
            this.StockStockAdjustmentDetailTSMI.Image = global::ZenviTra.Properties.Resources.StockStockAdjustmentDetail;
            this.StockStockAdjustmentDetailTSMI.Name = "StockStockAdjustmentDetailTSMI";
            this.StockStockAdjustmentDetailTSMI.Size = new System.Drawing.Size(441, 22);
            this.StockStockAdjustmentDetailTSMI.Text = "Stock Adjustment Vie&w (ดูรายการปรับปรุงจำนวนสินค้าในคลังสินค้า)";
            this.StockStockAdjustmentDetailTSMI.Click += new System.EventHandler(this.StockStockAdjustmentDetailTSMI_Click);
            // 
            // SellTSMI
            // 
            this.SellTSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SellSellTSMI,
            this.SellSellByTableFoodTSMI,
            this.SellSellDetailTSMI,
            this.SellSellItemDetailTSMI,
            this.SellSellProductSetDetailTSMI,
            this.SellPMTUseTSMI,
            this.SellPMTMPackageUseTSMI,
            this.SellMonitorFoodOrderStatusTSMI,
            this.SellTSS1,
            this.SellQuotationTSMI,
            this.SellQuotationDetailTSMI,
            this.SellSalesOrderTSMI,
            this.SellSalesOrderDetailTSMI,
            this.SellTSS2,
            this.SellSellBillNoteTSMI,
            this.SellSellBillNoteDetailTSMI,
            this.SellTSS3,
            this.SellCNCustomerTSMI,
            this.SellCNCustomerDetailTSMI,
            this.SellTSS4,
            this.SellMCardTopUpCheckBalanceTSMI,
            this.SellTSS5,
            this.SellOpenWorkingTimeTSMI,
            this.SellCloseWorkingTimeTSMI,
            this.SellWorkingTimeDetailTSMI});
            this.SellTSMI.Image = global::ZenviTra.Properties.Resources.Sell;
            this.SellTSMI.Name = "SellTSMI";
            this.SellTSMI.Size = new System.Drawing.Size(87, 20);
            this.SellTSMI.Text = "&Sell (ขาย)";
            // 
            // SellSellTSMI
            // 
            this.SellSellTSMI.Image = global::ZenviTra.Properties.Resources.SellSell;
            this.SellSellTSMI.Name = "SellSellTSMI";
            this.SellSellTSMI.Size = new System.Drawing.Size(458, 22);
            this.SellSellTSMI.Text = "&Sell (ขาย)";
            this.SellSellTSMI.Click += new System.EventHandler(this.SellSellTSMI_Click);
            // 
            // SellSellByTableFoodTSMI
            // 
            this.SellSellByTableFoodTSMI.Image = global::ZenviTra.Properties.Resources.SellSellByTableFood;
            this.SellSellByTableFoodTSMI.Name = "SellSellByTableFoodTSMI";
            this.SellSellByTableFoodTSMI.Size = new System.Drawing.Size(458, 22);
            this.SellSellByTableFoodTSMI.Text = "Sell B&y Table Food (ขายโดยใช้โต๊ะอาหาร)";
            this.SellSellByTableFoodTSMI.Click += new System.EventHandler(this.SellSellByTableFoodTSMI_Click);
            // 
            // SellSellDetailTSMI
            // 
            this.SellSellDetailTSMI.Image = global::ZenviTra.Properties.Resources.SellSellDetail;
            this.SellSellDetailTSMI.Name = "SellSellDetailTSMI";
            this.SellSellDetailTSMI.Size = new System.Drawing.Size(458, 22);
            this.SellSellDetailTSMI.Text = "Sell &View (รายการขาย)";
            this.SellSellDetailTSMI.Click += new System.EventHandler(this.SellSellDetailTSMI_Click);
            // 
            // SellSellItemDetailTSMI
            // 
            this.SellSellItemDetailTSMI.Image = global::ZenviTra.Properties.Resources.SellSellItemDetail;
            this.SellSellItemDetailTSMI.Name = "SellSellItemDetailTSMI";
            this.SellSellItemDetailTSMI.Size = new System.Drawing.Size(458, 22);
            this.SellSellItemDetailTSMI.Text = "Sell &Item View (รายการขาย แยกตามสินค้า)";
            this.SellSellItemDetailTSMI.Click += new System.EventHandler(this.SellSellItemDetailTSMI_Click);
            // 
            // SellSellProductSetDetailTSMI
            // 
            this.SellSellProductSetDetailTSMI.Image = global::ZenviTra.Properties.Resources.SellSellProductSetDetail;
            this.SellSellProductSetDetailTSMI.Name = "SellSellProductSetDetailTSMI";
            this.SellSellProductSetDetailTSMI.Size = new System.Drawing.Size(458, 22);
            this.SellSellProductSetDetailTSMI.Text = "S&ell Product Set View (รายการขาย แยกตามสินค้าชุด)";
            this.SellSellProductSetDetailTSMI.Click += new System.EventHandler(this.SellSellProductSetDetailTSMI_Click);
            // 
            // SellPMTUseTSMI
            // 
            this.SellPMTUseTSMI.Image = global::ZenviTra.Properties.Resources.SellPMTUse;
            this.SellPMTUseTSMI.Name = "SellPMTUseTSMI";
            this.SellPMTUseTSMI.Size = new System.Drawing.Size(458, 22);
            this.SellPMTUseTSMI.Text = "Sell &Promotion Use (รายการโปรโมชั่นที่ขายไป)";
            this.SellPMTUseTSMI.Click += new System.EventHandler(this.SellPMTUseTSMI_Click);
            // 
            // SellPMTMPackageUseTSMI
            // 
            this.SellPMTMPackageUseTSMI.Image = global::ZenviTra.Properties.Resources.SellPMTMPackageUse;
            this.SellPMTMPackageUseTSMI.Name = "SellPMTMPackageUseTSMI";
            this.SellPMTMPackageUseTSMI.Size = new System.Drawing.Size(458, 22);
            this.SellPMTMPackageUseTSMI.Text = "Sell Mobile Pac&kage Use (รายการแพ็กเกจมือถือที่ขายไป)";
            this.SellPMTMPackageUseTSMI.Click += new System.EventHandler(this.SellPMTMPackageUseTSMI_Click);
            // 
            // SellMonitorFoodOrderStatusTSMI
            // 
            this.SellMonitorFoodOrderStatusTSMI.Image = global::ZenviTra.Properties.Resources.SellMonitorFoodOrderStatus;
            this.SellMonitorFoodOrderStatusTSMI.Name = "SellMonitorFoodOrderStatusTSMI";
            this.SellMonitorFoodOrderStatusTSMI.Size = new System.Drawing.Size(458, 22);
            this.SellMonitorFoodOrderStatusTSMI.Text = "Monitor Food Orde&r Status (ตรวจสอบสถานะการสั่งอาหาร)";
            this.SellMonitorFoodOrderStatusTSMI.Click += new System.EventHandler(this.SellMonitorFoodOrderStatusTSMI_Click);
            // 
            // SellTSS1
            // 
            this.SellTSS1.Name = "SellTSS1";
            this.SellTSS1.Size = new System.Drawing.Size(455, 6);
            // 
            // SellQuotationTSMI
            // 
            this.SellQuotationTSMI.Image = global::ZenviTra.Properties.Resources.SellQuotation;
            this.SellQuotationTSMI.Name = "SellQuotationTSMI";
            this.SellQuotationTSMI.Size = new System.Drawing.Size(458, 22);
            this.SellQuotationTSMI.Text = "&Quotation (เสนอราคา)";
            this.SellQuotationTSMI.Click += new System.EventHandler(this.SellQuotationTSMI_Click);
            // 
            // SellQuotationDetailTSMI
            // 
            this.SellQuotationDetailTSMI.Image = global::ZenviTra.Properties.Resources.SellQuotationDetail;
            this.SellQuotationDetailTSMI.Name = "SellQuotationDetailTSMI";
            this.SellQuotationDetailTSMI.Size = new System.Drawing.Size(458, 22);
            this.SellQuotationDetailTSMI.Text = "Quo&tation View (รายการใบเสนอราคา)";
            this.SellQuotationDetailTSMI.Click += new System.EventHandler(this.SellQuotationDetailTSMI_Click);
            // 
            // SellSalesOrderTSMI
            // 
            this.SellSalesOrderTSMI.Name = "SellSalesOrderTSMI";
            this.SellSalesOrderTSMI.Size = new System.Drawing.Size(458, 22);
            this.SellSalesOrderTSMI.Text = "Sa&les Order (สั่งขาย)";
            this.SellSalesOrderTSMI.Visible = false;
            this.SellSalesOrderTSMI.Click += new System.EventHandler(this.SellSalesOrderTSMI_Click);
            // 
            // SellSalesOrderDetailTSMI
            // 
            this.SellSalesOrderDetailTSMI.Name = "SellSalesOrderDetailTSMI";
            this.SellSalesOrderDetailTSMI.Size = new System.Drawing.Size(458, 22);
            this.SellSalesOrderDetailTSMI.Text = "S&ales Order View (รายการสั่งขาย)";
            this.SellSalesOrderDetailTSMI.Visible = false;
            // 
            // SellTSS2
            // 
            this.SellTSS2.Name = "SellTSS2";
            this.SellTSS2.Size = new System.Drawing.Size(455, 6);
            // 
            // SellSellBillNoteTSMI
            // 
            this.SellSellBillNoteTSMI.Image = global::ZenviTra.Properties.Resources.SellSellBillNote;
            this.SellSellBillNoteTSMI.Name = "SellSellBillNoteTSMI";
            this.SellSellBillNoteTSMI.Size = new System.Drawing.Size(458, 22);
            this.SellSellBillNoteTSMI.Text = "Sell &Billing Note (วางบิล)";
            this.SellSellBillNoteTSMI.Click += new System.EventHandler(this.SellSellBillNoteTSMI_Click);
            // 
            // SellSellBillNoteDetailTSMI
            // 
            this.SellSellBillNoteDetailTSMI.Image = global::ZenviTra.Properties.Resources.SellSellBillNoteDetail;
            this.SellSellBillNoteDetailTSMI.Name = "SellSellBillNoteDetailTSMI";
            this.SellSellBillNoteDetailTSMI.Size = new System.Drawing.Size(458, 22);
            this.SellSellBillNoteDetailTSMI.Text = "Sell Billin&g Note View (รายการวางบิล)";
            this.SellSellBillNoteDetailTSMI.Click += new System.EventHandler(this.SellSellBillNoteDetailTSMI_Click);
            // 
            // SellTSS3
            // 
            this.SellTSS3.Name = "SellTSS3";
            this.SellTSS3.Size = new System.Drawing.Size(455, 6);
            // 
            // SellCNCustomerTSMI
            // 
            this.SellCNCustomerTSMI.Image = global::ZenviTra.Properties.Resources.SellCNCustomer;
            this.SellCNCustomerTSMI.Name = "SellCNCustomerTSMI";
            this.SellCNCustomerTSMI.Size = new System.Drawing.Size(458, 22);
            this.SellCNCustomerTSMI.Text = "Credit &Note Customer (ลดหนี้,รับคืน [ลูกค้า])";
            this.SellCNCustomerTSMI.Click += new System.EventHandler(this.SellCNCustomerTSMI_Click);
            // 
            // SellCNCustomerDetailTSMI
            // 
            this.SellCNCustomerDetailTSMI.Image = global::ZenviTra.Properties.Resources.SellCNCustomerDetail;
            this.SellCNCustomerDetailTSMI.Name = "SellCNCustomerDetailTSMI";
            this.SellCNCustomerDetailTSMI.Size = new System.Drawing.Size(458, 22);
            this.SellCNCustomerDetailTSMI.Text = "Credit Note C&ustomer View (รายการลดหนี้,รับคืน [ลูกค้า])";
            this.SellCNCustomerDetailTSMI.Click += new System.EventHandler(this.SellCNCustomerDetailTSMI_Click);
            // 
            // SellTSS4
            // 
            this.SellTSS4.Name = "SellTSS4";
            this.SellTSS4.Size = new System.Drawing.Size(455, 6);
            // 
            // SellMCardTopUpCheckBalanceTSMI
            // 
            this.SellMCardTopUpCheckBalanceTSMI.Image = global::ZenviTra.Properties.Resources.SellMCardTopUpCheckBalance;
            this.SellMCardTopUpCheckBalanceTSMI.Name = "SellMCardTopUpCheckBalanceTSMI";
            this.SellMCardTopUpCheckBalanceTSMI.Size = new System.Drawing.Size(458, 22);
            this.SellMCardTopUpCheckBalanceTSMI.Text = "&Money Card Top Up/Refund/Balance (เติมเงิน/คืนเงิน/เช็คยอด บัตรเงินสด)";
            this.SellMCardTopUpCheckBalanceTSMI.Click += new System.EventHandler(this.SellMCardTopUpCheckBalanceTSMI_Click);
            // 
            // SellTSS5
            // 
            this.SellTSS5.Name = "SellTSS5";
            this.SellTSS5.Size = new System.Drawing.Size(455, 6);
            // 
            // SellOpenWorkingTimeTSMI
            // 
            this.SellOpenWorkingTimeTSMI.Image = global::ZenviTra.Properties.Resources.SellWorkingTimeOpen;
            this.SellOpenWorkingTimeTSMI.Name = "SellOpenWorkingTimeTSMI";
            this.SellOpenWorkingTimeTSMI.Size = new System.Drawing.Size(458, 22);
            this.SellOpenWorkingTimeTSMI.Text = "&Open Working Time (เปิดกะ)";
            this.SellOpenWorkingTimeTSMI.Click += new System.EventHandler(this.SellOpenWorkingTimeTSMI_Click);
            // 
            // SellCloseWorkingTimeTSMI
            // 
            this.SellCloseWorkingTimeTSMI.Image = global::ZenviTra.Properties.Resources.SellWorkingTimeClose;
            this.SellCloseWorkingTimeTSMI.Name = "SellCloseWorkingTimeTSMI";
            this.SellCloseWorkingTimeTSMI.Size = new System.Drawing.Size(458, 22);
            this.SellCloseWorkingTimeTSMI.Text = "&Close Working Time (ปิดกะ)";
            this.SellCloseWorkingTimeTSMI.Click += new System.EventHandler(this.SellCloseWorkingTimeTSMI_Click);
            // 
            // SellWorkingTimeDetailTSMI
            // 
            this.SellWorkingTimeDetailTSMI.Image = global::ZenviTra.Properties.Resources.SellWorkingTimeDetail;
            this.SellWorkingTimeDetailTSMI.Name = "SellWorkingTimeDetailTSMI";
            this.SellWorkingTimeDetailTSMI.Size = new System.Drawing.Size(458, 22);
            this.SellWorkingTimeDetailTSMI.Text = "&Working Time View (รายการ เปิด-ปิด กะ)";
            this.SellWorkingTimeDetailTSMI.Click += new System.EventHandler(this.SellWorkingTimeDetailTSMI_Click);
            // 
            // MoneyTSMI
            // 
            this.MoneyTSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MoneyDrawerTSMI,
            this.MoneyCreditCardTSMI,
            this.MoneyLoanTSMI,
            this.MoneyChequeReceiveTSMI,
            this.MoneyTransferReceiveTSMI,
            this.MoneyCustomerACNUsageTSMI,
            this.MoneyTSS1,
            this.MoneyCashPayTSMI,
            this.MoneyChequePayTSMI,
            this.MoneyChequePayTransferTSMI,
            this.MoneyTransferPayTSMI,
            this.MoneyTSS2,
            this.MoneyExpensedTSMI});
            this.MoneyTSMI.Image = global::ZenviTra.Properties.Resources.Money;
            this.MoneyTSMI.Name = "MoneyTSMI";
            this.MoneyTSMI.Size = new System.Drawing.Size(120, 20);
            this.MoneyTSMI.Text = "&Money (การเงิน)";
            // 
            // MoneyDrawerTSMI
            // 
            this.MoneyDrawerTSMI.Image = global::ZenviTra.Properties.Resources.MoneyDrawer;
            this.MoneyDrawerTSMI.Name = "MoneyDrawerTSMI";
            this.MoneyDrawerTSMI.Size = new System.Drawing.Size(425, 22);
            this.MoneyDrawerTSMI.Text = "&Drawer (ลิ้นชักเก็บเงิน)";
            this.MoneyDrawerTSMI.Click += new System.EventHandler(this.MoneyDrawerTSMI_Click);
            // 
            // MoneyCreditCardTSMI
            // 
            this.MoneyCreditCardTSMI.Image = global::ZenviTra.Properties.Resources.MoneyCreditCard;
            this.MoneyCreditCardTSMI.Name = "MoneyCreditCardTSMI";
            this.MoneyCreditCardTSMI.Size = new System.Drawing.Size(425, 22);
            this.MoneyCreditCardTSMI.Text = "C&redit Card Receive (รายการรับบัครเครดิต)";
            this.MoneyCreditCardTSMI.Click += new System.EventHandler(this.MoneyCreditCardTSMI_Click);
            // 
            // MoneyLoanTSMI
            // 
            this.MoneyLoanTSMI.Image = global::ZenviTra.Properties.Resources.MoneyLoan;
            this.MoneyLoanTSMI.Name = "MoneyLoanTSMI";
            this.MoneyLoanTSMI.Size = new System.Drawing.Size(425, 22);
            this.MoneyLoanTSMI.Text = "&Loan Receive (รายการรับเงินผ่อน)";
            this.MoneyLoanTSMI.Click += new System.EventHandler(this.MoneyLoanTSMI_Click);
            // 
            // MoneyChequeReceiveTSMI
            // 
            this.MoneyChequeReceiveTSMI.Image = global::ZenviTra.Properties.Resources.MoneyChequeReceive;
            this.MoneyChequeReceiveTSMI.Name = "MoneyChequeReceiveTSMI";
            this.MoneyChequeReceiveTSMI.Size = new System.Drawing.Size(425, 22);
            this.MoneyChequeReceiveTSMI.Text = "C&heque Receive (รายการรับเช็ค)";
            this.MoneyChequeReceiveTSMI.Click += new System.EventHandler(this.MoneyChequeReceiveTSMI_Click);
            // 
            // MoneyTransferReceiveTSMI
            // 
            this.MoneyTransferReceiveTSMI.Image = global::ZenviTra.Properties.Resources.MoneyTransferReceive;
            this.MoneyTransferReceiveTSMI.Name = "MoneyTransferReceiveTSMI";
            this.MoneyTransferReceiveTSMI.Size = new System.Drawing.Size(425, 22);
            this.MoneyTransferReceiveTSMI.Text = "&Transfer Receive (รายการรับเงินโอน)";
            this.MoneyTransferReceiveTSMI.Click += new System.EventHandler(this.MoneyTransferReceiveTSMI_Click);
            // 
            // MoneyCustomerACNUsageTSMI
            // 
            this.MoneyCustomerACNUsageTSMI.Image = global::ZenviTra.Properties.Resources.MoneyCustomerACNUsage;
            this.MoneyCustomerACNUsageTSMI.Name = "MoneyCustomerACNUsageTSMI";
            this.MoneyCustomerACNUsageTSMI.Size = new System.Drawing.Size(425, 22);
            this.MoneyCustomerACNUsageTSMI.Text = "C&ustomer Advance CN Usage (รายการลูกค้าใช้เงินที่ชำระไว้ล่างหน้า)";
            this.MoneyCustomerACNUsageTSMI.Click += new System.EventHandler(this.MoneyCustomerACNUsageTSMI_Click);
            // 
            // MoneyTSS1
            // 
            this.MoneyTSS1.Name = "MoneyTSS1";
            this.MoneyTSS1.Size = new System.Drawing.Size(422, 6);
            this.MoneyTSS1.Visible = false;
            // 
            // MoneyCashPayTSMI
            // 
            this.MoneyCashPayTSMI.Image = global::ZenviTra.Properties.Resources.MoneyCashPay;
            this.MoneyCashPayTSMI.Name = "MoneyCashPayTSMI";
            this.MoneyCashPayTSMI.Size = new System.Drawing.Size(425, 22);
            this.MoneyCashPayTSMI.Text = "&Cash Pay (รายการจ่ายเงินสดให้ผู้จำหน่าย)";
            this.MoneyCashPayTSMI.Click += new System.EventHandler(this.MoneyCashPayTSMI_Click);
            // 
            // MoneyChequePayTSMI
            // 
            this.MoneyChequePayTSMI.Image = global::ZenviTra.Properties.Resources.MoneyChequePay;
            this.MoneyChequePayTSMI.Name = "MoneyChequePayTSMI";
            this.MoneyChequePayTSMI.Size = new System.Drawing.Size(425, 22);
            this.MoneyChequePayTSMI.Text = "Ch&eque Pay (รายการจ่ายเช็คให้ผู้จำหน่าย)";
            this.MoneyChequePayTSMI.Click += new System.EventHandler(this.MoneyChequePayTSMI_Click);
            // 
            // MoneyChequePayTransferTSMI
            // 
            this.MoneyChequePayTransferTSMI.Image = global::ZenviTra.Properties.Resources.MoneyChequePayTransfer;
            this.MoneyChequePayTransferTSMI.Name = "MoneyChequePayTransferTSMI";
            this.MoneyChequePayTransferTSMI.Size = new System.Drawing.Size(425, 22);
            this.MoneyChequePayTransferTSMI.Text = "Che&que Pay Transfer (รายการนำเงินเข้าบัญชีเพื่อให้มีพอจ่ายเช็ค)";
            this.MoneyChequePayTransferTSMI.Click += new System.EventHandler(this.MoneyChequePayTransferTSMI_Click);
            // 
            // MoneyTransferPayTSMI
            // 
            this.MoneyTransferPayTSMI.Image = global::ZenviTra.Properties.Resources.MoneyTransferPay;
            this.MoneyTransferPayTSMI.Name = "MoneyTransferPayTSMI";
            this.MoneyTransferPayTSMI.Size = new System.Drawing.Size(425, 22);
            this.MoneyTransferPayTSMI.Text = "Tr&ansfer Pay (รายการโอนเงินให้ผู้จำหน่าย)";
            this.MoneyTransferPayTSMI.Click += new System.EventHandler(this.MoneyTransferPayTSMI_Click);
            // 
            // MoneyTSS2
            // 
            this.MoneyTSS2.Name = "MoneyTSS2";
            this.MoneyTSS2.Size = new System.Drawing.Size(422, 6);
            // 
            // MoneyExpensedTSMI
            // 
            this.MoneyExpensedTSMI.Image = global::ZenviTra.Properties.Resources.MoneyExpensed;
            this.MoneyExpensedTSMI.Name = "MoneyExpensedTSMI";
            this.MoneyExpensedTSMI.Size = new System.Drawing.Size(425, 22);
            this.MoneyExpensedTSMI.Text = "E&xpensed (ค่าใช้จ่าย)";
            this.MoneyExpensedTSMI.Click += new System.EventHandler(this.MoneyExpensedTSMI_Click);
            // 
            // RepairTSMI
            // 
            this.RepairTSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RepairRepairJobTSMI,
            this.RepairTSS1,
            this.RepairRepairTSMI,
            this.RepairTSS2,
            this.RepairCarCheckTSMI});
            this.RepairTSMI.Image = global::ZenviTra.Properties.Resources.Repair;
            this.RepairTSMI.Name = "RepairTSMI";
            this.RepairTSMI.Size = new System.Drawing.Size(124, 20);
            this.RepairTSMI.Text = "Re&pair (ของซ่อม)";
            // 
            // RepairRepairJobTSMI
            // 
            this.RepairRepairJobTSMI.Image = global::ZenviTra.Properties.Resources.RepairRepairJob;
            this.RepairRepairJobTSMI.Name = "RepairRepairJobTSMI";
            this.RepairRepairJobTSMI.Size = new System.Drawing.Size(276, 22);
            this.RepairRepairJobTSMI.Text = "Re&pair Job (งานรับซ่อม)";
            this.RepairRepairJobTSMI.Click += new System.EventHandler(this.RepairRepairJobTSMI_Click);
            // 
            // RepairTSS1
            // 
            this.RepairTSS1.Name = "RepairTSS1";
            this.RepairTSS1.Size = new System.Drawing.Size(273, 6);
            // 
            // RepairRepairTSMI
            // 
            this.RepairRepairTSMI.Image = global::ZenviTra.Properties.Resources.RepairRepair;
            this.RepairRepairTSMI.Name = "RepairRepairTSMI";
            this.RepairRepairTSMI.Size = new System.Drawing.Size(276, 22);
            this.RepairRepairTSMI.Text = "&Repair Product (รับซ่อม-รับเคลม สินค้า)";
            this.RepairRepairTSMI.Click += new System.EventHandler(this.RepairRepairTSMI_Click);
            // 
            // RepairTSS2
            // 
            this.RepairTSS2.Name = "RepairTSS2";
            this.RepairTSS2.Size = new System.Drawing.Size(273, 6);
            // 
            // RepairCarCheckTSMI
            // 
            this.RepairCarCheckTSMI.Image = global::ZenviTra.Properties.Resources.RepairCarCheck;
            this.RepairCarCheckTSMI.Name = "RepairCarCheckTSMI";
            this.RepairCarCheckTSMI.Size = new System.Drawing.Size(276, 22);
            this.RepairCarCheckTSMI.Text = "Car Chec&k (ตรวจสภาพรถ)";
            this.RepairCarCheckTSMI.Click += new System.EventHandler(this.RepairCarCheckTSMI_Click);
            // 
            // ReportTSMI
            // 
            this.ReportTSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReportBuyProductTSMI,
            this.ReportSellTSMI,
            this.ReportSellServiceTSMI,
            this.ReportSellByCompareSaleTSMI,
            this.ReportProfitTSMI,
            this.ReportProfitDayMonthYearTSMI,
            this.ReportVatBuyTSMI,
            this.ReportVatSellTSMI,
            this.ReportStockCardTSMI,
            this.ReportStockLeftTSMI,
            this.ReportStockMinNumberTSMI,
            this.ReportProductLastBuyPriceTSMI,
            this.ReportProductLastSellPriceTSMI,
            this.ReportUnpaidSupplierTSMI,
            this.ReportUnpaidCustomerTSMI,
            this.ReportSellDeleteItemTSMI,
            this.ReportTableFoodCanelOrderTSMI,
            this.ReportSerialMovementTSMI,
            this.ReportMedicineMovementTSMI,
            this.ReportLogInLogOutTimeTSMI,
            this.ReportSpecificTSMI});
            this.ReportTSMI.Image = global::ZenviTra.Properties.Resources.Report;
            this.ReportTSMI.Name = "ReportTSMI";
            this.ReportTSMI.Size = new System.Drawing.Size(123, 20);
            this.ReportTSMI.Text = "&Report (รายงาน)";
            // 
            // ReportBuyProductTSMI
            // 
            this.ReportBuyProductTSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReportBuyProductBySupplierTSMI,
            this.ReportBuyProductBySingleSupplierTSMI,
            this.ReportBuyProductByProductTSMI,
            this.ReportBuyProductBySingleProductTSMI});
            this.ReportBuyProductTSMI.Image = global::ZenviTra.Properties.Resources.ReportBuyProduct;
            this.ReportBuyProductTSMI.Name = "ReportBuyProductTSMI";
            this.ReportBuyProductTSMI.Size = new System.Drawing.Size(464, 22);
            this.ReportBuyProductTSMI.Text = "&Report Buy Product (รายงานเกี่ยวกับการซื้อสินค้า)";
            // 
            // ReportBuyProductBySupplierTSMI
            // 
            this.ReportBuyProductBySupplierTSMI.Image = global::ZenviTra.Properties.Resources.ReportBuyProductBySupplier;
            this.ReportBuyProductBySupplierTSMI.Name = "ReportBuyProductBySupplierTSMI";
            this.ReportBuyProductBySupplierTSMI.Size = new System.Drawing.Size(544, 22);
            this.ReportBuyProductBySupplierTSMI.Text = "&1. Report Buy Product By Supplier (รายงานการซื้อสินค้าจากผู้จำหน่าย)";
            this.ReportBuyProductBySupplierTSMI.Click += new System.EventHandler(this.ReportBuyProductBySupplierTSMI_Click);
            // 
            // ReportBuyProductBySingleSupplierTSMI
            // 
            this.ReportBuyProductBySingleSupplierTSMI.Image = global::ZenviTra.Properties.Resources.ReportBuyProductBySingleSupplier;
            this.ReportBuyProductBySingleSupplierTSMI.Name = "ReportBuyProductBySingleSupplierTSMI";
            this.ReportBuyProductBySingleSupplierTSMI.Size = new System.Drawing.Size(544, 22);
            this.ReportBuyProductBySingleSupplierTSMI.Text = "&2. Report Buy Product By Single Supplier (รายงานการซื้อสินค้าจากผู้จำหน่ายแต่ละรา" +
                "ย)";
            this.ReportBuyProductBySingleSupplierTSMI.Click += new System.EventHandler(this.ReportBuyProductBySingleSupplierTSMI_Click);
            // 
            // ReportBuyProductByProductTSMI
            // 
            this.ReportBuyProductByProductTSMI.Image = global::ZenviTra.Properties.Resources.ReportBuyProductByProduct;
            this.ReportBuyProductByProductTSMI.Name = "ReportBuyProductByProductTSMI";
            this.ReportBuyProductByProductTSMI.Size = new System.Drawing.Size(544, 22);
            this.ReportBuyProductByProductTSMI.Text = "&3. Report Buy Product By Product (รายงานการซื้อสินค้า แยกตามสินค้า)";
            this.ReportBuyProductByProductTSMI.Click += new System.EventHandler(this.ReportBuyProductByProductTSMI_Click);
            // 
            // ReportBuyProductBySingleProductTSMI
            // 
            this.ReportBuyProductBySingleProductTSMI.Image = global::ZenviTra.Properties.Resources.ReportBuyProductBySingleProduct;
            this.ReportBuyProductBySingleProductTSMI.Name = "ReportBuyProductBySingleProductTSMI";
            this.ReportBuyProductBySingleProductTSMI.Size = new System.Drawing.Size(544, 22);
            this.ReportBuyProductBySingleProductTSMI.Text = "4. Report Buy Product By Single Product (รายงานการซื้อสินค้า แยกตามสินค้าเป็นรายสิ" +
                "นค้า)";
            this.ReportBuyProductBySingleProductTSMI.Click += new System.EventHandler(this.ReportBuyProductBySingleProductTSMI_Click);
            // 
            // ReportSellTSMI
            // 
            this.ReportSellTSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReportSellBySaleTSMI,
            this.ReportSellBySingleSaleTSMI,
            this.ReportSellByCustomerTSMI,
            this.ReportSellBySingleCustomerTSMI,
            this.ReportSellByProductTSMI,
            this.ReportSellBySingleProductTSMI});
            this.ReportSellTSMI.Image = global::ZenviTra.Properties.Resources.ReportSell;
            this.ReportSellTSMI.Name = "ReportSellTSMI";
            this.ReportSellTSMI.Size = new System.Drawing.Size(464, 22);
            this.ReportSellTSMI.Text = "Report S&ell Product (รายงานเกี่ยวกับการขายสินค้า)";
            // 
            // ReportSellBySaleTSMI
            // 
            this.ReportSellBySaleTSMI.Image = global::ZenviTra.Properties.Resources.ReportSellBySale;
            this.ReportSellBySaleTSMI.Name = "ReportSellBySaleTSMI";
            this.ReportSellBySaleTSMI.Size = new System.Drawing.Size(547, 22);
            this.ReportSellBySaleTSMI.Text = "&1. Report Sell Product By Sale (รายงานการขายสินค้าของพนักงานขาย)";
            this.ReportSellBySaleTSMI.Click += new System.EventHandler(this.ReportSellBySaleTSMI_Click);
            // 
            // ReportSellBySingleSaleTSMI
            // 
            this.ReportSellBySingleSaleTSMI.Image = global::ZenviTra.Properties.Resources.ReportSellBySingleSale;
            this.ReportSellBySingleSaleTSMI.Name = "ReportSellBySingleSaleTSMI";
            this.ReportSellBySingleSaleTSMI.Size = new System.Drawing.Size(547, 22);
            this.ReportSellBySingleSaleTSMI.Text = "&2. Report Sell Product By Single Sale (รายงานการขายสินค้าของพนักงานขายเป็นรายบุ" +
                "คคล)";
            this.ReportSellBySingleSaleTSMI.Click += new System.EventHandler(this.ReportSellBySingleSaleTSMI_Click);
            // 
            // ReportSellByCustomerTSMI
            // 
            this.ReportSellByCustomerTSMI.Image = global::ZenviTra.Properties.Resources.ReportSellByCustomer;
            this.ReportSellByCustomerTSMI.Name = "ReportSellByCustomerTSMI";
            this.ReportSellByCustomerTSMI.Size = new System.Drawing.Size(547, 22);
            this.ReportSellByCustomerTSMI.Text = "&3. Report Sell Product By Customer (รายงานการขายสินค้าให้กับลูกค้า)";
            this.ReportSellByCustomerTSMI.Click += new System.EventHandler(this.ReportSellByCustomerTSMI_Click);
            // 
            // ReportSellBySingleCustomerTSMI
            // 
            this.ReportSellBySingleCustomerTSMI.Image = global::ZenviTra.Properties.Resources.ReportSellBySingleCustomer;
            this.ReportSellBySingleCustomerTSMI.Name = "ReportSellBySingleCustomerTSMI";
            this.ReportSellBySingleCustomerTSMI.Size = new System.Drawing.Size(547, 22);
            this.ReportSellBySingleCustomerTSMI.Text = "&4. Report Sell Product By Single Customer (รายงานการขายสินค้าให้กับลูกค้าเป็นราย" +
                "บุคคล)";
            this.ReportSellBySingleCustomerTSMI.Click += new System.EventHandler(this.ReportSellBySingleCustomerTSMI_Click);
            // 
            // ReportSellByProductTSMI
            // 
            this.ReportSellByProductTSMI.Image = global::ZenviTra.Properties.Resources.ReportSellByProduct;
            this.ReportSellByProductTSMI.Name = "ReportSellByProductTSMI";
            this.ReportSellByProductTSMI.Size = new System.Drawing.Size(547, 22);
            this.ReportSellByProductTSMI.Text = "&5. Report Sell Product By Product (รายงานการขายสินค้า แยกตามสินค้า)";
            this.ReportSellByProductTSMI.Click += new System.EventHandler(this.ReportSellByProductTSMI_Click);
            // 
            // ReportSellBySingleProductTSMI
            // 
            this.ReportSellBySingleProductTSMI.Image = global::ZenviTra.Properties.Resources.ReportSellBySingleProduct;
            this.ReportSellBySingleProductTSMI.Name = "ReportSellBySingleProductTSMI";
            this.ReportSellBySingleProductTSMI.Size = new System.Drawing.Size(547, 22);
            this.ReportSellBySingleProductTSMI.Text = "&6. Report Sell Product By Single Product (รายงานการขายสินค้า แยกตามสินค้าเป็นราย" +
                "สินค้า)";
            this.ReportSellBySingleProductTSMI.Click += new System.EventHandler(this.ReportSellBySingleProductTSMI_Click);
            // 
            // ReportSellServiceTSMI
            // 
            this.ReportSellServiceTSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReportSellServiceBySaleTSMI,
            this.ReportSellServiceBySingleSaleTSMI,
            this.ReportSellServiceByCustomerTSMI,
            this.ReportSellServiceBySingleCustomerTSMI,
            this.ReportSellServiceByServiceTSMI,
            this.ReportSellServiceBySingleServiceTSMI});
            this.ReportSellServiceTSMI.Image = global::ZenviTra.Properties.Resources.ReportSellService;
            this.ReportSellServiceTSMI.Name = "ReportSellServiceTSMI";
            this.ReportSellServiceTSMI.Size = new System.Drawing.Size(464, 22);
            this.ReportSellServiceTSMI.Text = "Report Sell Ser&vice (รายงานเกี่ยวกับการขายบริการ)";
            // 
            // ReportSellServiceBySaleTSMI
            // 
            this.ReportSellServiceBySaleTSMI.Image = global::ZenviTra.Properties.Resources.ReportSellServiceBySale;
            this.ReportSellServiceBySaleTSMI.Name = "ReportSellServiceBySaleTSMI";
            this.ReportSellServiceBySaleTSMI.Size = new System.Drawing.Size(514, 22);
            this.ReportSellServiceBySaleTSMI.Text = "&1. Report Sell Service By Sale (รายงานการขายบริการตามพนักงานขาย)";
            this.ReportSellServiceBySaleTSMI.Click += new System.EventHandler(this.ReportSellServiceBySaleTSMI_Click);
            // 
            // ReportSellServiceBySingleSaleTSMI
            // 
            this.ReportSellServiceBySingleSaleTSMI.Image = global::ZenviTra.Properties.Resources.ReportSellServiceBySingleSale;
            this.ReportSellServiceBySingleSaleTSMI.Name = "ReportSellServiceBySingleSaleTSMI";
            this.ReportSellServiceBySingleSaleTSMI.Size = new System.Drawing.Size(514, 22);
            this.ReportSellServiceBySingleSaleTSMI.Text = "&2. Report Sell Service By Single Sale (รายงานการขายบริการตามพนักงานขายแต่ละราย)";
            this.ReportSellServiceBySingleSaleTSMI.Click += new System.EventHandler(this.ReportSellServiceBySingleSaleTSMI_Click);
            // 
            // ReportSellServiceByCustomerTSMI
            // 
            this.ReportSellServiceByCustomerTSMI.Image = global::ZenviTra.Properties.Resources.ReportSellServiceByCustomer;
            this.ReportSellServiceByCustomerTSMI.Name = "ReportSellServiceByCustomerTSMI";
            this.ReportSellServiceByCustomerTSMI.Size = new System.Drawing.Size(514, 22);
            this.ReportSellServiceByCustomerTSMI.Text = "&3. Report Sell Service By Customer (รายงานการขายบริการตามลูกค้า)";
            this.ReportSellServiceByCustomerTSMI.Click += new System.EventHandler(this.ReportSellServiceByCustomerTSMI_Click);
            // 
            // ReportSellServiceBySingleCustomerTSMI
            // 
            this.ReportSellServiceBySingleCustomerTSMI.Image = global::ZenviTra.Properties.Resources.ReportSellServiceBySingleCustomer;
            this.ReportSellServiceBySingleCustomerTSMI.Name = "ReportSellServiceBySingleCustomerTSMI";
            this.ReportSellServiceBySingleCustomerTSMI.Size = new System.Drawing.Size(514, 22);
            this.ReportSellServiceBySingleCustomerTSMI.Text = "&4. Report Sell Service By Single Customer (รายงานการขายบริการตามลูกค้าแต่ละราย)" +
                "";
            this.ReportSellServiceBySingleCustomerTSMI.Click += new System.EventHandler(this.ReportSellServiceBySingleCustomerTSMI_Click);
            // 
            // ReportSellServiceByServiceTSMI
            // 
            this.ReportSellServiceByServiceTSMI.Image = global::ZenviTra.Properties.Resources.ReportSellServiceByService;
            this.ReportSellServiceByServiceTSMI.Name = "ReportSellServiceByServiceTSMI";
            this.ReportSellServiceByServiceTSMI.Size = new System.Drawing.Size(514, 22);
            this.ReportSellServiceByServiceTSMI.Text = "&5. Report Sell Service By Service (รายงานการขายบริการตามบริการ)";
            this.ReportSellServiceByServiceTSMI.Click += new System.EventHandler(this.ReportSellServiceByServiceTSMI_Click);
            // 
            // ReportSellServiceBySingleServiceTSMI
            // 
            this.ReportSellServiceBySingleServiceTSMI.Image = global::ZenviTra.Properties.Resources.ReportSellServiceBySingleService;
            this.ReportSellServiceBySingleServiceTSMI.Name = "ReportSellServiceBySingleServiceTSMI";
            this.ReportSellServiceBySingleServiceTSMI.Size = new System.Drawing.Size(514, 22);
            this.ReportSellServiceBySingleServiceTSMI.Text = "&6. Report Sell Service By Single Service (รายงานการขายบริการตามบริการแต่ละชนิด)" +
                "";
            this.ReportSellServiceBySingleServiceTSMI.Click += new System.EventHandler(this.ReportSellServiceBySingleServiceTSMI_Click);
            // 
            // ReportSellByCompareSaleTSMI
            // 
            this.ReportSellByCompareSaleTSMI.Image = global::ZenviTra.Properties.Resources.ReportSellByCompareSale;
            this.ReportSellByCompareSaleTSMI.Name = "ReportSellByCompareSaleTSMI";
            this.ReportSellByCompareSaleTSMI.Size = new System.Drawing.Size(464, 22);
            this.ReportSellByCompareSaleTSMI.Text = "Report Sell By C&ompare Sale (รายงานเปรียบเทียบยอดขาย ของพนักงานขาย)";
            this.ReportSellByCompareSaleTSMI.Click += new System.EventHandler(this.ReportSellByCompareSaleTSMI_Click);
            // 
            // ReportProfitTSMI
            // 
            this.ReportProfitTSMI.Image = global::ZenviTra.Properties.Resources.ReportProfit;
            this.ReportProfitTSMI.Name = "ReportProfitTSMI";
            this.ReportProfitTSMI.Size = new System.Drawing.Size(464, 22);
            this.ReportProfitTSMI.Text = "Report &Profit (รายงานกำไร เป็นช่วงเวลา)";
            this.ReportProfitTSMI.Click += new System.EventHandler(this.ReportProfitTSMI_Click);
            // 
            // ReportProfitDayMonthYearTSMI
            // 
            this.ReportProfitDayMonthYearTSMI.Image = global::ZenviTra.Properties.Resources.ReportProfitDayMonthYear;
            this.ReportProfitDayMonthYearTSMI.Name = "ReportProfitDayMonthYearTSMI";
            this.ReportProfitDayMonthYearTSMI.Size = new System.Drawing.Size(464, 22);
            this.ReportProfitDayMonthYearTSMI.Text = "Report Pro&fit Daily, Monthly, Yearly (รายงานกำไร รายวัน, รายเดือน, รายปี)";
            this.ReportProfitDayMonthYearTSMI.Click += new System.EventHandler(this.ReportProfitDayMonthYearTSMI_Click);
            // 
            // ReportVatBuyTSMI
            // 
            this.ReportVatBuyTSMI.Image = global::ZenviTra.Properties.Resources.ReportVatBuy;
            this.ReportVatBuyTSMI.Name = "ReportVatBuyTSMI";
            this.ReportVatBuyTSMI.Size = new System.Drawing.Size(464, 22);
            this.ReportVatBuyTSMI.Text = "Report Vat &Buy (รายงานภาษีซื้อ)";
            this.ReportVatBuyTSMI.Click += new System.EventHandler(this.ReportVatBuyTSMI_Click);
            // 
            // ReportVatSellTSMI
            // 
            this.ReportVatSellTSMI.Image = global::ZenviTra.Properties.Resources.ReportVatSell;
            this.ReportVatSellTSMI.Name = "ReportVatSellTSMI";
            this.ReportVatSellTSMI.Size = new System.Drawing.Size(464, 22);
            this.ReportVatSellTSMI.Text = "Report Vat &Sell (รายงานภาษีขาย)";
            this.ReportVatSellTSMI.Click += new System.EventHandler(this.ReportVatSellTSMI_Click);
            // 
            // ReportStockCardTSMI
            // 
            this.ReportStockCardTSMI.Image = global::ZenviTra.Properties.Resources.ReportStockCard;
            this.ReportStockCardTSMI.Name = "ReportStockCardTSMI";
            this.ReportStockCardTSMI.Size = new System.Drawing.Size(464, 22);
            this.ReportStockCardTSMI.Text = "Report S&tock Card (รายงานความเคลื่อนไหวของสินค้าและวัตถุดิบ)";
            this.ReportStockCardTSMI.Click += new System.EventHandler(this.ReportStockCardTSMI_Click);
            // 
            // ReportStockLeftTSMI
            // 
            this.ReportStockLeftTSMI.Image = global::ZenviTra.Properties.Resources.ReportStockLeft;
            this.ReportStockLeftTSMI.Name = "ReportStockLeftTSMI";
            this.ReportStockLeftTSMI.Size = new System.Drawing.Size(464, 22);
            this.ReportStockLeftTSMI.Text = "Report Stoc&k Left (รายงานสินค้าคงเหลือ และ สินค้าที่หมด)";
            this.ReportStockLeftTSMI.Click += new System.EventHandler(this.ReportStockLeftTSMI_Click);
            // 
            // ReportStockMinNumberTSMI
            // 
            this.ReportStockMinNumberTSMI.Image = global::ZenviTra.Properties.Resources.ReportStockMinNumber;
            this.ReportStockMinNumberTSMI.Name = "ReportStockMinNumberTSMI";
            this.ReportStockMinNumberTSMI.Size = new System.Drawing.Size(464, 22);
            this.ReportStockMinNumberTSMI.Text = "Report Reor&der Point (รายงานจุดสั่งซื้อ / เตือนสินค้าที่ใกล้หมด)";
            this.ReportStockMinNumberTSMI.Click += new System.EventHandler(this.ReportStockMinNumberTSMI_Click);
            // 
            // ReportProductLastBuyPriceTSMI
            // 
            this.ReportProductLastBuyPriceTSMI.Image = global::ZenviTra.Properties.Resources.ReportProductLastBuyPrice;
            this.ReportProductLastBuyPriceTSMI.Name = "ReportProductLastBuyPriceTSMI";
            this.ReportProductLastBuyPriceTSMI.Size = new System.Drawing.Size(464, 22);
            this.ReportProductLastBuyPriceTSMI.Text = "Report Product Last Bu&y Price (รายงานราคาซื้อสินค้าล่าสุด)";
            this.ReportProductLastBuyPriceTSMI.Click += new System.EventHandler(this.ReportProductLastBuyPriceTSMI_Click);
            // 
            // ReportProductLastSellPriceTSMI
            // 
            this.ReportProductLastSellPriceTSMI.Image = global::ZenviTra.Properties.Resources.ReportProductLastSellPrice;
            this.ReportProductLastSellPriceTSMI.Name = "ReportProductLastSellPriceTSMI";
            this.ReportProductLastSellPriceTSMI.Size = new System.Drawing.Size(464, 22);
            this.ReportProductLastSellPriceTSMI.Text = "Report Product Last Sel&l Price (รายงานราคาขายสินค้าล่าสุด)";
            this.ReportProductLastSellPriceTSMI.Click += new System.EventHandler(this.ReportProductLastSellPriceTSMI_Click);
            // 
            // ReportUnpaidSupplierTSMI
            // 
            this.ReportUnpaidSupplierTSMI.Image = global::ZenviTra.Properties.Resources.ReportUnpaidSupplier;
            this.ReportUnpaidSupplierTSMI.Name = "ReportUnpaidSupplierTSMI";
            this.ReportUnpaidSupplierTSMI.Size = new System.Drawing.Size(464, 22);
            this.ReportUnpaidSupplierTSMI.Text = "Report &Unpaid Supplier (รายงานเจ้าหนี้ค้างชำระ)";
            this.ReportUnpaidSupplierTSMI.Click += new System.EventHandler(this.ReportUnpaidSupplierTSMI_Click);
            // 
            // ReportUnpaidCustomerTSMI
            // 
            this.ReportUnpaidCustomerTSMI.Image = global::ZenviTra.Properties.Resources.ReportUnpaidCustomer;
            this.ReportUnpaidCustomerTSMI.Name = "ReportUnpaidCustomerTSMI";
            this.ReportUnpaidCustomerTSMI.Size = new System.Drawing.Size(464, 22);
            this.ReportUnpaidCustomerTSMI.Text = "Report U&npaid Customer (รายงานลูกหนี้ค้างชำระ)";
            this.ReportUnpaidCustomerTSMI.Click += new System.EventHandler(this.ReportUnpaidCustomerTSMI_Click);
            // 
            // ReportSellDeleteItemTSMI
            // 
            this.ReportSellDeleteItemTSMI.Image = global::ZenviTra.Properties.Resources.ReportSellDeletItem;
            this.ReportSellDeleteItemTSMI.Name = "ReportSellDeleteItemTSMI";
            this.ReportSellDeleteItemTSMI.Size = new System.Drawing.Size(464, 22);
            this.ReportSellDeleteItemTSMI.Text = "Report Delete Item in Sell Page (รายงานการลบรายการในหน้าขาย)";
            this.ReportSellDeleteItemTSMI.Click += new System.EventHandler(this.ReportSellDeleteItemTSMI_Click);
            // 
            // ReportTableFoodCanelOrderTSMI
            // 
            this.ReportTableFoodCanelOrderTSMI.Image = global::ZenviTra.Properties.Resources.ReportTableFoodCancelOrder;
            this.ReportTableFoodCanelOrderTSMI.Name = "ReportTableFoodCanelOrderTSMI";
            this.ReportTableFoodCanelOrderTSMI.Size = new System.Drawing.Size(464, 22);
            this.ReportTableFoodCanelOrderTSMI.Text = "Report C&ancel Order Food (รายงานการยกเลิกการสั่งอาหาร)";
            this.ReportTableFoodCanelOrderTSMI.Click += new System.EventHandler(this.ReportTableFoodCanelOrderTSMI_Click);
            // 
            // ReportSerialMovementTSMI
            // 
            this.ReportSerialMovementTSMI.Image = global::ZenviTra.Properties.Resources.ReportSerialMovement;
            this.ReportSerialMovementTSMI.Name = "ReportSerialMovementTSMI";
            this.ReportSerialMovementTSMI.Size = new System.Drawing.Size(464, 22);
            this.ReportSerialMovementTSMI.Text = "Report Serial &Movement (รายงานความเคลื่อนไหวของสินค้าตาม Serial)";
            this.ReportSerialMovementTSMI.Click += new System.EventHandler(this.ReportSerialMovementTSMI_Click);
            // 
            // ReportMedicineMovementTSMI
            // 
            this.ReportMedicineMovementTSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReportKY9TSMI,
            this.ReportKY10TSMI,
            this.ReportKY11TSMI});
            this.ReportMedicineMovementTSMI.Image = global::ZenviTra.Properties.Resources.ReportMedicineMovement;
            this.ReportMedicineMovementTSMI.Name = "ReportMedicineMovementTSMI";
            this.ReportMedicineMovementTSMI.Size = new System.Drawing.Size(464, 22);
            this.ReportMedicineMovementTSMI.Text = "Report Medicine &Movement (รายงานบัญชียา)";
            // 
            // ReportKY9TSMI
            // 
            this.ReportKY9TSMI.Image = global::ZenviTra.Properties.Resources.ReportKY9;
            this.ReportKY9TSMI.Name = "ReportKY9TSMI";
            this.ReportKY9TSMI.Size = new System.Drawing.Size(278, 22);
            this.ReportKY9TSMI.Text = "&1. บัญชีการซื้อยา (ข.ย.9)";
            this.ReportKY9TSMI.Click += new System.EventHandler(this.ReportKY9TSMI_Click);
            // 
            // ReportKY10TSMI
            // 
            this.ReportKY10TSMI.Image = global::ZenviTra.Properties.Resources.ReportKY10;
            this.ReportKY10TSMI.Name = "ReportKY10TSMI";
            this.ReportKY10TSMI.Size = new System.Drawing.Size(278, 22);
            this.ReportKY10TSMI.Text = "&2. บัญชีการขายยาควบคุมพิเศษ (ข.ย.10)";
            this.ReportKY10TSMI.Click += new System.EventHandler(this.ReportKY10TSMI_Click);
            // 
            // ReportKY11TSMI
            // 
            this.ReportKY11TSMI.Image = global::ZenviTra.Properties.Resources.ReportKY11;
            this.ReportKY11TSMI.Name = "ReportKY11TSMI";
            this.ReportKY11TSMI.Size = new System.Drawing.Size(278, 22);
            this.ReportKY11TSMI.Text = "&3. บัญชีการขายยาอันตราย (ข.ย. 11)";
            this.ReportKY11TSMI.Click += new System.EventHandler(this.ReportKY11TSMI_Click);
            // 
            // ReportLogInLogOutTimeTSMI
            // 
            this.ReportLogInLogOutTimeTSMI.Image = global::ZenviTra.Properties.Resources.ReportLogInLogOutTime;
            this.ReportLogInLogOutTimeTSMI.Name = "ReportLogInLogOutTimeTSMI";
            this.ReportLogInLogOutTimeTSMI.Size = new System.Drawing.Size(464, 22);
            this.ReportLogInLogOutTimeTSMI.Text = "Report Lo&gIn LogOut Time (รายงานเวลาเปิดปิดโปรแกรม)";
            this.ReportLogInLogOutTimeTSMI.Click += new System.EventHandler(this.ReportLogInLogOutTimeTSMI_Click);
            // 
            // ReportSpecificTSMI
            // 
            this.ReportSpecificTSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReportSellByDiscountPercentTSMI,
            this.ReportSellForIcePlant1423TSMI,
            this.ReportSellBillDiscountTSMI,
            this.ReportReceiveIsNotSoldInSearchDateTSMI});
            this.ReportSpecificTSMI.Image = global::ZenviTra.Properties.Resources.ReportSpecific;
            this.ReportSpecificTSMI.Name = "ReportSpecificTSMI";
            this.ReportSpecificTSMI.Size = new System.Drawing.Size(464, 22);
            this.ReportSpecificTSMI.Text = "Report Spec&ific (รายงานที่เฉพาะเจาะจง)";
            // 
            // ReportSellByDiscountPercentTSMI
            // 
            this.ReportSellByDiscountPercentTSMI.Image = ((System.Drawing.Image)(resources.GetObject("ReportSellByDiscountPercentTSMI.Image")));
            this.ReportSellByDiscountPercentTSMI.Name = "ReportSellByDiscountPercentTSMI";
            this.ReportSellByDiscountPercentTSMI.Size = new System.Drawing.Size(623, 22);
            this.ReportSellByDiscountPercentTSMI.Text = "&1. Report Sell Discount Percent by Discount Percent (รายงานส่วนลด% ในใบขาย แยกต" +
                "ามส่วนลด%)";
            this.ReportSellByDiscountPercentTSMI.Click += new System.EventHandler(this.ReportSellByDiscountPercentTSMI_Click);
            // 
            // ReportSellForIcePlant1423TSMI
            // 
            this.ReportSellForIcePlant1423TSMI.Image = global::ZenviTra.Properties.Resources.ReportSellForIcePlant1423;
            this.ReportSellForIcePlant1423TSMI.Name = "ReportSellForIcePlant1423TSMI";
            this.ReportSellForIcePlant1423TSMI.Size = new System.Drawing.Size(623, 22);
            this.ReportSellForIcePlant1423TSMI.Text = "&2. Extra Report Customer ID 1423 (รายงานขาย สำหรับโรงงานผลิตน้ำแข็ง)";
            this.ReportSellForIcePlant1423TSMI.Click += new System.EventHandler(this.ReportSellForIcePlant1423TSMI_Click);
            // 
            // ReportSellBillDiscountTSMI
            // 
            this.ReportSellBillDiscountTSMI.Image = global::ZenviTra.Properties.Resources.ReportSellBillDiscount;
            this.ReportSellBillDiscountTSMI.Name = "ReportSellBillDiscountTSMI";
            this.ReportSellBillDiscountTSMI.Size = new System.Drawing.Size(623, 22);
            this.ReportSellBillDiscountTSMI.Text = "&3. Report Sell Bill Discount (รายงานส่วนลดท้ายบิลขาย)";
            this.ReportSellBillDiscountTSMI.Click += new System.EventHandler(this.ReportSellBillDiscountTSMI_Click);
            // 
            // ReportReceiveIsNotSoldInSearchDateTSMI
            // 
            this.ReportReceiveIsNotSoldInSearchDateTSMI.Image = global::ZenviTra.Properties.Resources.ReportReceiveIsNotSoldInSearchDate;
            this.ReportReceiveIsNotSoldInSearchDateTSMI.Name = "ReportReceiveIsNotSoldInSearchDateTSMI";
            this.ReportReceiveIsNotSoldInSearchDateTSMI.Size = new System.Drawing.Size(623, 22);
            this.ReportReceiveIsNotSoldInSearchDateTSMI.Text = "&4. Report Receive Money is not sold in search date (รายงานการรับเงินจากบิลขายที" +
                "่ไม่ได้ขายในวันที่ค้นหา)";
            this.ReportReceiveIsNotSoldInSearchDateTSMI.Click += new System.EventHandler(this.ReportReceiveIsNotSoldInSearchDateTSMI_Click);
            // 
            // WindowsTSMI
            // 
            this.WindowsTSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.WindowsCascadeTSMI,
            this.WindowsTileHorizontalTSMI,
            this.WindowsTileVerticalTSMI,
            this.WindowsTSS1});
            this.WindowsTSMI.Image = global::ZenviTra.Properties.Resources.Windows;
            this.WindowsTSMI.Name = "WindowsTSMI";
            this.WindowsTSMI.Size = new System.Drawing.Size(85, 20);
            this.WindowsTSMI.Text = "&Windows";
            this.WindowsTSMI.DropDownOpening += new System.EventHandler(this.WindowsTSMI_DropDownOpening);
            // 
            // WindowsCascadeTSMI
            // 
            this.WindowsCascadeTSMI.Image = global::ZenviTra.Properties.Resources.WindowsCascade;
            this.WindowsCascadeTSMI.Name = "WindowsCascadeTSMI";
            this.WindowsCascadeTSMI.Size = new System.Drawing.Size(150, 22);
            this.WindowsCascadeTSMI.Text = "&Cascade";
            this.WindowsCascadeTSMI.Click += new System.EventHandler(this.WindowsCascadeTSMI_Click);
            // 
            // WindowsTileHorizontalTSMI
            // 
            this.WindowsTileHorizontalTSMI.Image = global::ZenviTra.Properties.Resources.WindowsTileHorizontal;
            this.WindowsTileHorizontalTSMI.Name = "WindowsTileHorizontalTSMI";
            this.WindowsTileHorizontalTSMI.Size = new System.Drawing.Size(150, 22);
            this.WindowsTileHorizontalTSMI.Text = "Tile &Horizontal";
            this.WindowsTileHorizontalTSMI.Click += new System.EventHandler(this.WindowsTileHorizontalTSMI_Click);
            // 
            // WindowsTileVerticalTSMI
            // 
            this.WindowsTileVerticalTSMI.Image = global::ZenviTra.Properties.Resources.WindowsTileVertical;
            this.WindowsTileVerticalTSMI.Name = "WindowsTileVerticalTSMI";
            this.WindowsTileVerticalTSMI.Size = new System.Drawing.Size(150, 22);
            this.WindowsTileVerticalTSMI.Text = "Tile &Vertical";
            this.WindowsTileVerticalTSMI.Click += new System.EventHandler(this.WindowsTileVerticalTSMI_Click);
            // 
            // WindowsTSS1
            // 
            this.WindowsTSS1.Name = "WindowsTSS1";
            this.WindowsTSS1.Size = new System.Drawing.Size(147, 6);
            // 
            // HelpTSMI
            // 
            this.HelpTSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpOnlineHelpTSMI,
            this.HelpOnlineVideoHelpTSMI,
            this.HelpTSS1,
            this.HelpUpdateDetailTSMI,
            this.HelpAboutZenviTraTSMI});
            this.HelpTSMI.Image = global::ZenviTra.Properties.Resources.Help;
            this.HelpTSMI.Name = "HelpTSMI";
            this.HelpTSMI.Size = new System.Drawing.Size(120, 20);
            this.HelpTSMI.Text = "&Help (ช่วยเหลือ)";
            // 
            // HelpOnlineHelpTSMI
            // 
            this.HelpOnlineHelpTSMI.Image = global::ZenviTra.Properties.Resources.HelpOnlineHelp;
            this.HelpOnlineHelpTSMI.Name = "HelpOnlineHelpTSMI";
            this.HelpOnlineHelpTSMI.Size = new System.Drawing.Size(334, 22);
            this.HelpOnlineHelpTSMI.Text = "Online &Help (คู่มือการใช้งานออนไลน์)";
            this.HelpOnlineHelpTSMI.Click += new System.EventHandler(this.HelpOnlineHelpTSMI_Click);
            // 
            // HelpOnlineVideoHelpTSMI
            // 
            this.HelpOnlineVideoHelpTSMI.Image = global::ZenviTra.Properties.Resources.HelpOnlineVideoHelp;
            this.HelpOnlineVideoHelpTSMI.Name = "HelpOnlineVideoHelpTSMI";
            this.HelpOnlineVideoHelpTSMI.Size = new System.Drawing.Size(334, 22);
            this.HelpOnlineVideoHelpTSMI.Text = "Online Video Help (วีดีโอแนะนำการใช้งานออนไลน์)";
            this.HelpOnlineVideoHelpTSMI.Click += new System.EventHandler(this.HelpOnlineVideoHelpTSMI_Click);
            // 
            // HelpTSS1
            // 
            this.HelpTSS1.Name = "HelpTSS1";
            this.HelpTSS1.Size = new System.Drawing.Size(331, 6);
            // 
            // HelpUpdateDetailTSMI
            // 
            this.HelpUpdateDetailTSMI.Image = global::ZenviTra.Properties.Resources.HelpUpdateDetail;
            this.HelpUpdateDetailTSMI.Name = "HelpUpdateDetailTSMI";
            this.HelpUpdateDetailTSMI.Size = new System.Drawing.Size(334, 22);
            this.HelpUpdateDetailTSMI.Text = "&Update Detail";
            this.HelpUpdateDetailTSMI.Click += new System.EventHandler(this.HelpUpdateDetailTSMI_Click);
            // 
            // HelpAboutZenviTraTSMI
            // 
            this.HelpAboutZenviTraTSMI.Image = global::ZenviTra.Properties.Resources.HelpAboutZenviTra;
            this.HelpAboutZenviTraTSMI.Name = "HelpAboutZenviTraTSMI";
            this.HelpAboutZenviTraTSMI.Size = new System.Drawing.Size(334, 22);
            this.HelpAboutZenviTraTSMI.Text = "About FenvoNix";
            this.HelpAboutZenviTraTSMI.Click += new System.EventHandler(this.HelpAboutZenviTraTSMI_Click);
            // 
            // tmWaitForShowSmartMenu
            // 
            this.tmWaitForShowSmartMenu.Interval = 50;
            this.tmWaitForShowSmartMenu.Tick += new System.EventHandler(this.tmWaitForShowSmartMenu_Tick);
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
            // fMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1084, 734);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "fMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FenvoNix";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fMain_FormClosed);
            this.Load += new System.EventHandler(this.fMain_Load);
            this.MdiChildActivate += new System.EventHandler(this.fMain_MdiChildActivate);
            this.Shown += new System.EventHandler(this.fMain_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

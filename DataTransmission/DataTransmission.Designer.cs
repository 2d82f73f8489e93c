// Designer part of the DataTransmission form, written from the fields that DataTransmission.cs
// declares and the handlers that the other parts hold (the first commit has no designer file).
namespace DataTransmission
{
    partial class DataTransmission
    {
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataTransmission));
            this.gbReceive = new System.Windows.Forms.GroupBox();
            this.lbOfficer = new System.Windows.Forms.Label();
            this.lbBranchProperty = new System.Windows.Forms.Label();
            this.lbAccessLevel = new System.Windows.Forms.Label();
            this.lbBranch = new System.Windows.Forms.Label();
            this.lbCustomerPrice = new System.Windows.Forms.Label();
            this.lbCustomer = new System.Windows.Forms.Label();
            this.lbService = new System.Windows.Forms.Label();
            this.lbProductUnit = new System.Windows.Forms.Label();
            this.lbProduct = new System.Windows.Forms.Label();
            this.lbMainData = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbNextDownload = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.lbLastDownloadTime = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.lbNextUpload = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.lbLastUploadTime = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.lbCreditCard = new System.Windows.Forms.Label();
            this.lbDrawer = new System.Windows.Forms.Label();
            this.lbSell = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.tbDatabaseNameClient = new System.Windows.Forms.TextBox();
            this.tbDataSourceClient = new System.Windows.Forms.TextBox();
            this.lbDatabaseNameClient = new System.Windows.Forms.Label();
            this.lbDataSourceClient = new System.Windows.Forms.Label();
            this.tbDatabaseNameServer = new System.Windows.Forms.TextBox();
            this.tbDataSourceServer = new System.Windows.Forms.TextBox();
            this.lbDatabaseNameServer = new System.Windows.Forms.Label();
            this.lbDataSourceServer = new System.Windows.Forms.Label();
            this.tbKeyword = new System.Windows.Forms.TextBox();
            this.tbDownloadTime = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.tbUploadTime = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.btSave = new System.Windows.Forms.Button();
            this.btUpload = new System.Windows.Forms.Button();
            this.btDownload = new System.Windows.Forms.Button();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.lbLogData = new System.Windows.Forms.Label();
            this.DataTransmissionTray = new System.Windows.Forms.NotifyIcon(this.components);
            this.myMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ShowDialogToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.tmDownload = new System.Windows.Forms.Timer(this.components);
            this.tmUpload = new System.Windows.Forms.Timer(this.components);
            this.lbDetail = new System.Windows.Forms.Label();
            this.lbBFI = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lbFrequencyDownload = new System.Windows.Forms.Label();
            this.lbFrequencyUpload = new System.Windows.Forms.Label();
            this.lbRepairJob = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lbDelivery = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lbCustomerShippingAddress = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lbProductGroup = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lbPMT = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lbBrand = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lbBankAccount = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lbProductSet = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lbPrintForm = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lbCPoint = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lbEmbeddedBarcode = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lbJoinBarcode = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.lbDataConfig = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.lbCurrency = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.cbUseEmergencyDDNS = new System.Windows.Forms.CheckBox();
            this.lbProductSize = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.lbProductColor = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.lbTableFood = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.lbTableFoodZone = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.lbFoodOrderComment = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.lbProductPrice = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.lbProductPriceD = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.lbTableFoodCancelOrder = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.lbProductVolume = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.lbSellDeleteItem = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.lbLogInOutRec = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.lbHotProductExceptBranch = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.lbLDA = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.lbProductLocation = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.lbCoupon = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.lbCategory = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.gbReceive.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.myMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbReceive
            // 
            this.gbReceive.Controls.Add(this.lbOfficer);
            this.gbReceive.Controls.Add(this.lbBranchProperty);
            this.gbReceive.Controls.Add(this.lbAccessLevel);
            this.gbReceive.Controls.Add(this.lbBranch);
            this.gbReceive.Controls.Add(this.lbCustomerPrice);
            this.gbReceive.Controls.Add(this.lbCustomer);
            this.gbReceive.Controls.Add(this.lbService);
            this.gbReceive.Controls.Add(this.lbProductUnit);
            this.gbReceive.Controls.Add(this.lbProduct);
            this.gbReceive.Controls.Add(this.lbMainData);
            this.gbReceive.Controls.Add(this.label10);
            this.gbReceive.Controls.Add(this.label7);
            this.gbReceive.Controls.Add(this.label8);
            this.gbReceive.Controls.Add(this.label9);
            this.gbReceive.Controls.Add(this.label3);
            this.gbReceive.Controls.Add(this.label4);
            this.gbReceive.Controls.Add(this.label5);
            this.gbReceive.Controls.Add(this.label2);
            this.gbReceive.Controls.Add(this.label1);
            this.gbReceive.Controls.Add(this.label6);
            this.gbReceive.Controls.Add(this.lbNextDownload);
            this.gbReceive.Controls.Add(this.label25);
            this.gbReceive.Controls.Add(this.lbLastDownloadTime);
            this.gbReceive.Controls.Add(this.label23);
            this.gbReceive.Controls.Add(this.label26);
            this.gbReceive.Controls.Add(this.btDownload);
            this.gbReceive.Controls.Add(this.lbBFI);
            this.gbReceive.Controls.Add(this.label12);
            this.gbReceive.Controls.Add(this.lbFrequencyDownload);
            this.gbReceive.Controls.Add(this.lbDelivery);
            this.gbReceive.Controls.Add(this.label14);
            this.gbReceive.Controls.Add(this.lbCustomerShippingAddress);
            this.gbReceive.Controls.Add(this.label15);
            this.gbReceive.Controls.Add(this.lbProductGroup);
            this.gbReceive.Controls.Add(this.label16);
            this.gbReceive.Controls.Add(this.lbPMT);
            this.gbReceive.Controls.Add(this.label17);
            this.gbReceive.Controls.Add(this.lbBrand);
            this.gbReceive.Controls.Add(this.label18);
            this.gbReceive.Controls.Add(this.lbBankAccount);
            this.gbReceive.Controls.Add(this.label19);
            this.gbReceive.Controls.Add(this.lbProductSet);
            this.gbReceive.Controls.Add(this.label20);
            this.gbReceive.Controls.Add(this.lbPrintForm);
            this.gbReceive.Controls.Add(this.label21);
            this.gbReceive.Controls.Add(this.lbCPoint);
            this.gbReceive.Controls.Add(this.label22);
            this.gbReceive.Controls.Add(this.lbEmbeddedBarcode);
            this.gbReceive.Controls.Add(this.label24);
            this.gbReceive.Controls.Add(this.lbJoinBarcode);
            this.gbReceive.Controls.Add(this.label28);
            this.gbReceive.Controls.Add(this.lbDataConfig);
            this.gbReceive.Controls.Add(this.label30);
            this.gbReceive.Controls.Add(this.lbCurrency);
            this.gbReceive.Controls.Add(this.label31);
            this.gbReceive.Controls.Add(this.lbProductSize);
            this.gbReceive.Controls.Add(this.label39);
            this.gbReceive.Controls.Add(this.lbProductColor);
            this.gbReceive.Controls.Add(this.label33);
            this.gbReceive.Controls.Add(this.lbTableFood);
            this.gbReceive.Controls.Add(this.label38);
            this.gbReceive.Controls.Add(this.lbTableFoodZone);
            this.gbReceive.Controls.Add(this.label40);
            this.gbReceive.Controls.Add(this.lbFoodOrderComment);
            this.gbReceive.Controls.Add(this.label41);
            this.gbReceive.Controls.Add(this.lbProductPrice);
            this.gbReceive.Controls.Add(this.label43);
            this.gbReceive.Controls.Add(this.lbProductPriceD);
            this.gbReceive.Controls.Add(this.label44);
            this.gbReceive.Controls.Add(this.lbProductVolume);
            this.gbReceive.Controls.Add(this.label46);
            this.gbReceive.Controls.Add(this.lbHotProductExceptBranch);
            this.gbReceive.Controls.Add(this.label49);
            this.gbReceive.Controls.Add(this.lbLDA);
            this.gbReceive.Controls.Add(this.label52);
            this.gbReceive.Controls.Add(this.lbProductLocation);
            this.gbReceive.Controls.Add(this.label53);
            this.gbReceive.Controls.Add(this.lbCoupon);
            this.gbReceive.Controls.Add(this.label54);
            this.gbReceive.Controls.Add(this.lbCategory);
            this.gbReceive.Controls.Add(this.label55);
            this.gbReceive.Location = new System.Drawing.Point(8, 8);
            this.gbReceive.Size = new System.Drawing.Size(630, 380);
            this.gbReceive.Text = "Receive (Download) Server -> Client";
            this.gbReceive.Name = "gbReceive";
            // 
            // lbOfficer
            // 
            this.lbOfficer.Location = new System.Drawing.Point(158, 220);
            this.lbOfficer.Size = new System.Drawing.Size(50, 18);
            this.lbOfficer.Text = "0%";
            this.lbOfficer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbOfficer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbOfficer.Name = "lbOfficer";
            // 
            // lbBranchProperty
            // 
            this.lbBranchProperty.Location = new System.Drawing.Point(158, 198);
            this.lbBranchProperty.Size = new System.Drawing.Size(50, 18);
            this.lbBranchProperty.Text = "0%";
            this.lbBranchProperty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBranchProperty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbBranchProperty.Name = "lbBranchProperty";
            // 
            // lbAccessLevel
            // 
            this.lbAccessLevel.Location = new System.Drawing.Point(158, 176);
            this.lbAccessLevel.Size = new System.Drawing.Size(50, 18);
            this.lbAccessLevel.Text = "0%";
            this.lbAccessLevel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbAccessLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbAccessLevel.Name = "lbAccessLevel";
            // 
            // lbBranch
            // 
            this.lbBranch.Location = new System.Drawing.Point(158, 154);
            this.lbBranch.Size = new System.Drawing.Size(50, 18);
            this.lbBranch.Text = "0%";
            this.lbBranch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBranch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbBranch.Name = "lbBranch";
            // 
            // lbCustomerPrice
            // 
            this.lbCustomerPrice.Location = new System.Drawing.Point(158, 132);
            this.lbCustomerPrice.Size = new System.Drawing.Size(50, 18);
            this.lbCustomerPrice.Text = "0%";
            this.lbCustomerPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCustomerPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbCustomerPrice.Name = "lbCustomerPrice";
            // 
            // lbCustomer
            // 
            this.lbCustomer.Location = new System.Drawing.Point(158, 110);
            this.lbCustomer.Size = new System.Drawing.Size(50, 18);
            this.lbCustomer.Text = "0%";
            this.lbCustomer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbCustomer.Name = "lbCustomer";
            // 
            // lbService
            // 
            this.lbService.Location = new System.Drawing.Point(158, 88);
            this.lbService.Size = new System.Drawing.Size(50, 18);
            this.lbService.Text = "0%";
            this.lbService.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbService.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbService.Name = "lbService";
            // 
            // lbProductUnit
            // 
            this.lbProductUnit.Location = new System.Drawing.Point(158, 66);
            this.lbProductUnit.Size = new System.Drawing.Size(50, 18);
            this.lbProductUnit.Text = "0%";
            this.lbProductUnit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbProductUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbProductUnit.Name = "lbProductUnit";
            // 
            // lbProduct
            // 
            this.lbProduct.Location = new System.Drawing.Point(158, 44);
            this.lbProduct.Size = new System.Drawing.Size(50, 18);
            this.lbProduct.Text = "0%";
            this.lbProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbProduct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbProduct.Name = "lbProduct";
            // 
            // lbMainData
            // 
            this.lbMainData.Location = new System.Drawing.Point(158, 22);
            this.lbMainData.Size = new System.Drawing.Size(50, 18);
            this.lbMainData.Text = "0%";
            this.lbMainData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbMainData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbMainData.Name = "lbMainData";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 220);
            this.label10.Size = new System.Drawing.Size(145, 18);
            this.label10.Text = "Officer";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label10.Name = "label10";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 154);
            this.label7.Size = new System.Drawing.Size(145, 18);
            this.label7.Text = "Branch";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.Name = "label7";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 176);
            this.label8.Size = new System.Drawing.Size(145, 18);
            this.label8.Text = "AccessLevel";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Name = "label8";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 198);
            this.label9.Size = new System.Drawing.Size(145, 18);
            this.label9.Text = "BranchProperty";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label9.Name = "label9";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 66);
            this.label3.Size = new System.Drawing.Size(145, 18);
            this.label3.Text = "ProductUnit";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 88);
            this.label4.Size = new System.Drawing.Size(145, 18);
            this.label4.Text = "Service";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 110);
            this.label5.Size = new System.Drawing.Size(145, 18);
            this.label5.Text = "Customer";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.Name = "label5";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 44);
            this.label2.Size = new System.Drawing.Size(145, 18);
            this.label2.Text = "Product";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Size = new System.Drawing.Size(145, 18);
            this.label1.Text = "MainData";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Name = "label1";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 132);
            this.label6.Size = new System.Drawing.Size(145, 18);
            this.label6.Text = "CustomerPrice";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label6.Name = "label6";
            // 
            // lbNextDownload
            // 
            this.lbNextDownload.Location = new System.Drawing.Point(112, 322);
            this.lbNextDownload.Size = new System.Drawing.Size(40, 18);
            this.lbNextDownload.Text = "60";
            this.lbNextDownload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbNextDownload.Name = "lbNextDownload";
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(10, 322);
            this.label25.Size = new System.Drawing.Size(100, 18);
            this.label25.Text = "Next Download";
            this.label25.Name = "label25";
            // 
            // lbLastDownloadTime
            // 
            this.lbLastDownloadTime.Location = new System.Drawing.Point(112, 346);
            this.lbLastDownloadTime.Size = new System.Drawing.Size(300, 18);
            this.lbLastDownloadTime.Text = "-";
            this.lbLastDownloadTime.Name = "lbLastDownloadTime";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(10, 346);
            this.label23.Size = new System.Drawing.Size(100, 18);
            this.label23.Text = "Last Download";
            this.label23.Name = "label23";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(156, 322);
            this.label26.Size = new System.Drawing.Size(30, 18);
            this.label26.Text = "Min";
            this.label26.Name = "label26";
            // 
            // btDownload
            // 
            this.btDownload.Location = new System.Drawing.Point(470, 330);
            this.btDownload.Size = new System.Drawing.Size(130, 36);
            this.btDownload.Text = "Download";
            this.btDownload.UseVisualStyleBackColor = true;
            this.btDownload.Name = "btDownload";
            this.btDownload.Click += new System.EventHandler(this.btDownload_Click);
            // 
            // lbBFI
            // 
            this.lbBFI.Location = new System.Drawing.Point(158, 242);
            this.lbBFI.Size = new System.Drawing.Size(50, 18);
            this.lbBFI.Text = "0%";
            this.lbBFI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBFI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbBFI.Name = "lbBFI";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 242);
            this.label12.Size = new System.Drawing.Size(145, 18);
            this.label12.Text = "BFI";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label12.Name = "label12";
            // 
            // lbFrequencyDownload
            // 
            this.lbFrequencyDownload.Location = new System.Drawing.Point(190, 322);
            this.lbFrequencyDownload.Size = new System.Drawing.Size(120, 18);
            this.lbFrequencyDownload.Text = "(Every 60 Min)";
            this.lbFrequencyDownload.Name = "lbFrequencyDownload";
            // 
            // lbDelivery
            // 
            this.lbDelivery.Location = new System.Drawing.Point(158, 264);
            this.lbDelivery.Size = new System.Drawing.Size(50, 18);
            this.lbDelivery.Text = "0%";
            this.lbDelivery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDelivery.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbDelivery.Name = "lbDelivery";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(10, 264);
            this.label14.Size = new System.Drawing.Size(145, 18);
            this.label14.Text = "Delivery";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label14.Name = "label14";
            // 
            // lbCustomerShippingAddress
            // 
            this.lbCustomerShippingAddress.Location = new System.Drawing.Point(158, 286);
            this.lbCustomerShippingAddress.Size = new System.Drawing.Size(50, 18);
            this.lbCustomerShippingAddress.Text = "0%";
            this.lbCustomerShippingAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCustomerShippingAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbCustomerShippingAddress.Name = "lbCustomerShippingAddress";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(10, 286);
            this.label15.Size = new System.Drawing.Size(145, 18);
            this.label15.Text = "CustomerShippingAddress";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label15.Name = "label15";
            // 
            // lbProductGroup
            // 
            this.lbProductGroup.Location = new System.Drawing.Point(363, 22);
            this.lbProductGroup.Size = new System.Drawing.Size(50, 18);
            this.lbProductGroup.Text = "0%";
            this.lbProductGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbProductGroup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbProductGroup.Name = "lbProductGroup";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(215, 22);
            this.label16.Size = new System.Drawing.Size(145, 18);
            this.label16.Text = "ProductGroup";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label16.Name = "label16";
            // 
            // lbPMT
            // 
            this.lbPMT.Location = new System.Drawing.Point(363, 44);
            this.lbPMT.Size = new System.Drawing.Size(50, 18);
            this.lbPMT.Text = "0%";
            this.lbPMT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbPMT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPMT.Name = "lbPMT";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(215, 44);
            this.label17.Size = new System.Drawing.Size(145, 18);
            this.label17.Text = "PMT";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label17.Name = "label17";
            // 
            // lbBrand
            // 
            this.lbBrand.Location = new System.Drawing.Point(363, 66);
            this.lbBrand.Size = new System.Drawing.Size(50, 18);
            this.lbBrand.Text = "0%";
            this.lbBrand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBrand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbBrand.Name = "lbBrand";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(215, 66);
            this.label18.Size = new System.Drawing.Size(145, 18);
            this.label18.Text = "Brand";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label18.Name = "label18";
            // 
            // lbBankAccount
            // 
            this.lbBankAccount.Location = new System.Drawing.Point(363, 88);
            this.lbBankAccount.Size = new System.Drawing.Size(50, 18);
            this.lbBankAccount.Text = "0%";
            this.lbBankAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBankAccount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbBankAccount.Name = "lbBankAccount";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(215, 88);
            this.label19.Size = new System.Drawing.Size(145, 18);
            this.label19.Text = "BankAccount";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label19.Name = "label19";
            // 
            // lbProductSet
            // 
            this.lbProductSet.Location = new System.Drawing.Point(363, 110);
            this.lbProductSet.Size = new System.Drawing.Size(50, 18);
            this.lbProductSet.Text = "0%";
            this.lbProductSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbProductSet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbProductSet.Name = "lbProductSet";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(215, 110);
            this.label20.Size = new System.Drawing.Size(145, 18);
            this.label20.Text = "ProductSet";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label20.Name = "label20";
            // 
            // lbPrintForm
            // 
            this.lbPrintForm.Location = new System.Drawing.Point(363, 132);
            this.lbPrintForm.Size = new System.Drawing.Size(50, 18);
            this.lbPrintForm.Text = "0%";
            this.lbPrintForm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbPrintForm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPrintForm.Name = "lbPrintForm";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(215, 132);
            this.label21.Size = new System.Drawing.Size(145, 18);
            this.label21.Text = "PrintForm";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label21.Name = "label21";
            // 
            // lbCPoint
            // 
            this.lbCPoint.Location = new System.Drawing.Point(363, 154);
            this.lbCPoint.Size = new System.Drawing.Size(50, 18);
            this.lbCPoint.Text = "0%";
            this.lbCPoint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbCPoint.Name = "lbCPoint";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(215, 154);
            this.label22.Size = new System.Drawing.Size(145, 18);
            this.label22.Text = "CPoint";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label22.Name = "label22";
            // 
            // lbEmbeddedBarcode
            // 
            this.lbEmbeddedBarcode.Location = new System.Drawing.Point(363, 176);
            this.lbEmbeddedBarcode.Size = new System.Drawing.Size(50, 18);
            this.lbEmbeddedBarcode.Text = "0%";
            this.lbEmbeddedBarcode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbEmbeddedBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbEmbeddedBarcode.Name = "lbEmbeddedBarcode";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(215, 176);
            this.label24.Size = new System.Drawing.Size(145, 18);
            this.label24.Text = "EmbeddedBarcode";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label24.Name = "label24";
            // 
            // lbJoinBarcode
            // 
            this.lbJoinBarcode.Location = new System.Drawing.Point(363, 198);
            this.lbJoinBarcode.Size = new System.Drawing.Size(50, 18);
            this.lbJoinBarcode.Text = "0%";
            this.lbJoinBarcode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbJoinBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbJoinBarcode.Name = "lbJoinBarcode";
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(215, 198);
            this.label28.Size = new System.Drawing.Size(145, 18);
            this.label28.Text = "JoinBarcode";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label28.Name = "label28";
            // 
            // lbDataConfig
            // 
            this.lbDataConfig.Location = new System.Drawing.Point(363, 220);
            this.lbDataConfig.Size = new System.Drawing.Size(50, 18);
            this.lbDataConfig.Text = "0%";
            this.lbDataConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDataConfig.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbDataConfig.Name = "lbDataConfig";
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(215, 220);
            this.label30.Size = new System.Drawing.Size(145, 18);
            this.label30.Text = "DataConfig";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label30.Name = "label30";
            // 
            // lbCurrency
            // 
            this.lbCurrency.Location = new System.Drawing.Point(363, 242);
            this.lbCurrency.Size = new System.Drawing.Size(50, 18);
            this.lbCurrency.Text = "0%";
            this.lbCurrency.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbCurrency.Name = "lbCurrency";
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(215, 242);
            this.label31.Size = new System.Drawing.Size(145, 18);
            this.label31.Text = "Currency";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label31.Name = "label31";
            // 
            // lbProductSize
            // 
            this.lbProductSize.Location = new System.Drawing.Point(363, 264);
            this.lbProductSize.Size = new System.Drawing.Size(50, 18);
            this.lbProductSize.Text = "0%";
            this.lbProductSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbProductSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbProductSize.Name = "lbProductSize";
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(215, 264);
            this.label39.Size = new System.Drawing.Size(145, 18);
            this.label39.Text = "ProductSize";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label39.Name = "label39";
            // 
            // lbProductColor
            // 
            this.lbProductColor.Location = new System.Drawing.Point(363, 286);
            this.lbProductColor.Size = new System.Drawing.Size(50, 18);
            this.lbProductColor.Text = "0%";
            this.lbProductColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbProductColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbProductColor.Name = "lbProductColor";
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(215, 286);
            this.label33.Size = new System.Drawing.Size(145, 18);
            this.label33.Text = "ProductColor";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label33.Name = "label33";
            // 
            // lbTableFood
            // 
            this.lbTableFood.Location = new System.Drawing.Point(568, 22);
            this.lbTableFood.Size = new System.Drawing.Size(50, 18);
            this.lbTableFood.Text = "0%";
            this.lbTableFood.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTableFood.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTableFood.Name = "lbTableFood";
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(420, 22);
            this.label38.Size = new System.Drawing.Size(145, 18);
            this.label38.Text = "TableFood";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label38.Name = "label38";
            // 
            // lbTableFoodZone
            // 
            this.lbTableFoodZone.Location = new System.Drawing.Point(568, 44);
            this.lbTableFoodZone.Size = new System.Drawing.Size(50, 18);
            this.lbTableFoodZone.Text = "0%";
            this.lbTableFoodZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTableFoodZone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTableFoodZone.Name = "lbTableFoodZone";
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(420, 44);
            this.label40.Size = new System.Drawing.Size(145, 18);
            this.label40.Text = "TableFoodZone";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label40.Name = "label40";
            // 
            // lbFoodOrderComment
            // 
            this.lbFoodOrderComment.Location = new System.Drawing.Point(568, 66);
            this.lbFoodOrderComment.Size = new System.Drawing.Size(50, 18);
            this.lbFoodOrderComment.Text = "0%";
            this.lbFoodOrderComment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbFoodOrderComment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbFoodOrderComment.Name = "lbFoodOrderComment";
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(420, 66);
            this.label41.Size = new System.Drawing.Size(145, 18);
            this.label41.Text = "FoodOrderComment";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label41.Name = "label41";
            // 
            // lbProductPrice
            // 
            this.lbProductPrice.Location = new System.Drawing.Point(568, 88);
            this.lbProductPrice.Size = new System.Drawing.Size(50, 18);
            this.lbProductPrice.Text = "0%";
            this.lbProductPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbProductPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbProductPrice.Name = "lbProductPrice";
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(420, 88);
            this.label43.Size = new System.Drawing.Size(145, 18);
            this.label43.Text = "ProductPrice";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label43.Name = "label43";
            // 
            // lbProductPriceD
            // 
            this.lbProductPriceD.Location = new System.Drawing.Point(568, 110);
            this.lbProductPriceD.Size = new System.Drawing.Size(50, 18);
            this.lbProductPriceD.Text = "0%";
            this.lbProductPriceD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbProductPriceD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbProductPriceD.Name = "lbProductPriceD";
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(420, 110);
            this.label44.Size = new System.Drawing.Size(145, 18);
            this.label44.Text = "ProductPriceD";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label44.Name = "label44";
            // 
            // lbProductVolume
            // 
            this.lbProductVolume.Location = new System.Drawing.Point(568, 132);
            this.lbProductVolume.Size = new System.Drawing.Size(50, 18);
            this.lbProductVolume.Text = "0%";
            this.lbProductVolume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbProductVolume.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbProductVolume.Name = "lbProductVolume";
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(420, 132);
            this.label46.Size = new System.Drawing.Size(145, 18);
            this.label46.Text = "ProductVolume";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label46.Name = "label46";
            // 
            // lbHotProductExceptBranch
            // 
            this.lbHotProductExceptBranch.Location = new System.Drawing.Point(568, 154);
            this.lbHotProductExceptBranch.Size = new System.Drawing.Size(50, 18);
            this.lbHotProductExceptBranch.Text = "0%";
            this.lbHotProductExceptBranch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbHotProductExceptBranch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbHotProductExceptBranch.Name = "lbHotProductExceptBranch";
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(420, 154);
            this.label49.Size = new System.Drawing.Size(145, 18);
            this.label49.Text = "HotProductExceptBranch";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label49.Name = "label49";
            // 
            // lbLDA
            // 
            this.lbLDA.Location = new System.Drawing.Point(568, 176);
            this.lbLDA.Size = new System.Drawing.Size(50, 18);
            this.lbLDA.Text = "0%";
            this.lbLDA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbLDA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbLDA.Name = "lbLDA";
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(420, 176);
            this.label52.Size = new System.Drawing.Size(145, 18);
            this.label52.Text = "LDA";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label52.Name = "label52";
            // 
            // lbProductLocation
            // 
            this.lbProductLocation.Location = new System.Drawing.Point(568, 198);
            this.lbProductLocation.Size = new System.Drawing.Size(50, 18);
            this.lbProductLocation.Text = "0%";
            this.lbProductLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbProductLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbProductLocation.Name = "lbProductLocation";
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(420, 198);
            this.label53.Size = new System.Drawing.Size(145, 18);
            this.label53.Text = "ProductLocation";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label53.Name = "label53";
            // 
            // lbCoupon
            // 
            this.lbCoupon.Location = new System.Drawing.Point(568, 220);
            this.lbCoupon.Size = new System.Drawing.Size(50, 18);
            this.lbCoupon.Text = "0%";
            this.lbCoupon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCoupon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbCoupon.Name = "lbCoupon";
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(420, 220);
            this.label54.Size = new System.Drawing.Size(145, 18);
            this.label54.Text = "Coupon";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label54.Name = "label54";
            // 
            // lbCategory
            // 
            this.lbCategory.Location = new System.Drawing.Point(568, 242);
            this.lbCategory.Size = new System.Drawing.Size(50, 18);
            this.lbCategory.Text = "0%";
            this.lbCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCategory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbCategory.Name = "lbCategory";
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(420, 242);
            this.label55.Size = new System.Drawing.Size(145, 18);
            this.label55.Text = "Category";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label55.Name = "label55";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.lbNextUpload);
            this.groupBox1.Controls.Add(this.label29);
            this.groupBox1.Controls.Add(this.lbLastUploadTime);
            this.groupBox1.Controls.Add(this.label32);
            this.groupBox1.Controls.Add(this.lbCreditCard);
            this.groupBox1.Controls.Add(this.lbDrawer);
            this.groupBox1.Controls.Add(this.lbSell);
            this.groupBox1.Controls.Add(this.label42);
            this.groupBox1.Controls.Add(this.label50);
            this.groupBox1.Controls.Add(this.label51);
            this.groupBox1.Controls.Add(this.btUpload);
            this.groupBox1.Controls.Add(this.lbFrequencyUpload);
            this.groupBox1.Controls.Add(this.lbRepairJob);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.lbTableFoodCancelOrder);
            this.groupBox1.Controls.Add(this.label45);
            this.groupBox1.Controls.Add(this.lbSellDeleteItem);
            this.groupBox1.Controls.Add(this.label47);
            this.groupBox1.Controls.Add(this.lbLogInOutRec);
            this.groupBox1.Controls.Add(this.label48);
            this.groupBox1.Location = new System.Drawing.Point(646, 8);
            this.groupBox1.Size = new System.Drawing.Size(306, 380);
            this.groupBox1.Text = "Send (Upload) Client -> Server";
            this.groupBox1.Name = "groupBox1";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(10, 200);
            this.label27.Size = new System.Drawing.Size(90, 18);
            this.label27.Text = "Next Upload";
            this.label27.Name = "label27";
            // 
            // lbNextUpload
            // 
            this.lbNextUpload.Location = new System.Drawing.Point(102, 200);
            this.lbNextUpload.Size = new System.Drawing.Size(40, 18);
            this.lbNextUpload.Text = "12";
            this.lbNextUpload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbNextUpload.Name = "lbNextUpload";
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(146, 200);
            this.label29.Size = new System.Drawing.Size(30, 18);
            this.label29.Text = "Min";
            this.label29.Name = "label29";
            // 
            // lbLastUploadTime
            // 
            this.lbLastUploadTime.Location = new System.Drawing.Point(102, 224);
            this.lbLastUploadTime.Size = new System.Drawing.Size(200, 36);
            this.lbLastUploadTime.Text = "-";
            this.lbLastUploadTime.Name = "lbLastUploadTime";
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(10, 224);
            this.label32.Size = new System.Drawing.Size(90, 18);
            this.label32.Text = "Last Upload";
            this.label32.Name = "label32";
            // 
            // lbCreditCard
            // 
            this.lbCreditCard.Location = new System.Drawing.Point(175, 66);
            this.lbCreditCard.Size = new System.Drawing.Size(50, 18);
            this.lbCreditCard.Text = "0%";
            this.lbCreditCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCreditCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbCreditCard.Name = "lbCreditCard";
            // 
            // lbDrawer
            // 
            this.lbDrawer.Location = new System.Drawing.Point(175, 44);
            this.lbDrawer.Size = new System.Drawing.Size(50, 18);
            this.lbDrawer.Text = "0%";
            this.lbDrawer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDrawer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbDrawer.Name = "lbDrawer";
            // 
            // lbSell
            // 
            this.lbSell.Location = new System.Drawing.Point(175, 22);
            this.lbSell.Size = new System.Drawing.Size(50, 18);
            this.lbSell.Text = "0%";
            this.lbSell.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSell.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSell.Name = "lbSell";
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(10, 66);
            this.label42.Size = new System.Drawing.Size(160, 18);
            this.label42.Text = "CreditCard";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label42.Name = "label42";
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(10, 44);
            this.label50.Size = new System.Drawing.Size(160, 18);
            this.label50.Text = "Drawer";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label50.Name = "label50";
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(10, 22);
            this.label51.Size = new System.Drawing.Size(160, 18);
            this.label51.Text = "Sell";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label51.Name = "label51";
            // 
            // btUpload
            // 
            this.btUpload.Location = new System.Drawing.Point(160, 330);
            this.btUpload.Size = new System.Drawing.Size(130, 36);
            this.btUpload.Text = "Upload";
            this.btUpload.UseVisualStyleBackColor = true;
            this.btUpload.Name = "btUpload";
            this.btUpload.Click += new System.EventHandler(this.btUpload_Click);
            // 
            // lbFrequencyUpload
            // 
            this.lbFrequencyUpload.Location = new System.Drawing.Point(180, 200);
            this.lbFrequencyUpload.Size = new System.Drawing.Size(110, 18);
            this.lbFrequencyUpload.Text = "(Every 10 Min)";
            this.lbFrequencyUpload.Name = "lbFrequencyUpload";
            // 
            // lbRepairJob
            // 
            this.lbRepairJob.Location = new System.Drawing.Point(175, 88);
            this.lbRepairJob.Size = new System.Drawing.Size(50, 18);
            this.lbRepairJob.Text = "0%";
            this.lbRepairJob.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbRepairJob.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbRepairJob.Name = "lbRepairJob";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(10, 88);
            this.label13.Size = new System.Drawing.Size(160, 18);
            this.label13.Text = "RepairJob";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label13.Name = "label13";
            // 
            // lbTableFoodCancelOrder
            // 
            this.lbTableFoodCancelOrder.Location = new System.Drawing.Point(175, 110);
            this.lbTableFoodCancelOrder.Size = new System.Drawing.Size(50, 18);
            this.lbTableFoodCancelOrder.Text = "0%";
            this.lbTableFoodCancelOrder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTableFoodCancelOrder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTableFoodCancelOrder.Name = "lbTableFoodCancelOrder";
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(10, 110);
            this.label45.Size = new System.Drawing.Size(160, 18);
            this.label45.Text = "TableFoodCancelOrder";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label45.Name = "label45";
            // 
            // lbSellDeleteItem
            // 
            this.lbSellDeleteItem.Location = new System.Drawing.Point(175, 132);
            this.lbSellDeleteItem.Size = new System.Drawing.Size(50, 18);
            this.lbSellDeleteItem.Text = "0%";
            this.lbSellDeleteItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSellDeleteItem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSellDeleteItem.Name = "lbSellDeleteItem";
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(10, 132);
            this.label47.Size = new System.Drawing.Size(160, 18);
            this.label47.Text = "SellDeleteItem";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label47.Name = "label47";
            // 
            // lbLogInOutRec
            // 
            this.lbLogInOutRec.Location = new System.Drawing.Point(175, 154);
            this.lbLogInOutRec.Size = new System.Drawing.Size(50, 18);
            this.lbLogInOutRec.Text = "0%";
            this.lbLogInOutRec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbLogInOutRec.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbLogInOutRec.Name = "lbLogInOutRec";
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(10, 154);
            this.label48.Size = new System.Drawing.Size(160, 18);
            this.label48.Text = "LogInOutRec";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label48.Name = "label48";
            // 
            // DataTransmission
            // 
            this.Controls.Add(this.gbReceive);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tbDatabaseNameClient);
            this.Controls.Add(this.tbDataSourceClient);
            this.Controls.Add(this.lbDatabaseNameClient);
            this.Controls.Add(this.lbDataSourceClient);
            this.Controls.Add(this.tbDatabaseNameServer);
            this.Controls.Add(this.tbDataSourceServer);
            this.Controls.Add(this.lbDatabaseNameServer);
            this.Controls.Add(this.lbDataSourceServer);
            this.Controls.Add(this.tbKeyword);
            this.Controls.Add(this.tbDownloadTime);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.tbUploadTime);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.dtG01);
            this.Controls.Add(this.lbLogData);
            this.Controls.Add(this.lbDetail);
            this.Controls.Add(this.cbUseEmergencyDDNS);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 720);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "DataTransmission";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FenvoNix Data Transmission";
            this.Load += new System.EventHandler(this.DataTransmission_Load);
            this.Shown += new System.EventHandler(this.DataTransmission_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataTransmission_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DataTransmission_FormClosed);
            // 
            // tbDatabaseNameClient
            // 
            this.tbDatabaseNameClient.Location = new System.Drawing.Point(460, 424);
            this.tbDatabaseNameClient.Size = new System.Drawing.Size(175, 20);
            this.tbDatabaseNameClient.Visible = false;
            this.tbDatabaseNameClient.Name = "tbDatabaseNameClient";
            this.tbDatabaseNameClient.Enter += new System.EventHandler(this.tbDatabaseNameClient_Enter);
            this.tbDatabaseNameClient.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDatabaseNameClient_KeyPress);
            // 
            // tbDataSourceClient
            // 
            this.tbDataSourceClient.Location = new System.Drawing.Point(140, 424);
            this.tbDataSourceClient.Size = new System.Drawing.Size(175, 20);
            this.tbDataSourceClient.Visible = false;
            this.tbDataSourceClient.Name = "tbDataSourceClient";
            this.tbDataSourceClient.Enter += new System.EventHandler(this.tbDataSourceClient_Enter);
            this.tbDataSourceClient.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDataSourceClient_KeyPress);
            // 
            // lbDatabaseNameClient
            // 
            this.lbDatabaseNameClient.Location = new System.Drawing.Point(328, 427);
            this.lbDatabaseNameClient.Size = new System.Drawing.Size(130, 18);
            this.lbDatabaseNameClient.Text = "Database Name Client";
            this.lbDatabaseNameClient.Visible = false;
            this.lbDatabaseNameClient.Name = "lbDatabaseNameClient";
            // 
            // lbDataSourceClient
            // 
            this.lbDataSourceClient.Location = new System.Drawing.Point(8, 427);
            this.lbDataSourceClient.Size = new System.Drawing.Size(130, 18);
            this.lbDataSourceClient.Text = "Data Source Client";
            this.lbDataSourceClient.Visible = false;
            this.lbDataSourceClient.Name = "lbDataSourceClient";
            // 
            // tbDatabaseNameServer
            // 
            this.tbDatabaseNameServer.Location = new System.Drawing.Point(460, 398);
            this.tbDatabaseNameServer.Size = new System.Drawing.Size(175, 20);
            this.tbDatabaseNameServer.Visible = false;
            this.tbDatabaseNameServer.Name = "tbDatabaseNameServer";
            this.tbDatabaseNameServer.Enter += new System.EventHandler(this.tbDatabaseNameServer_Enter);
            this.tbDatabaseNameServer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDatabaseNameServer_KeyPress);
            // 
            // tbDataSourceServer
            // 
            this.tbDataSourceServer.Location = new System.Drawing.Point(140, 398);
            this.tbDataSourceServer.Size = new System.Drawing.Size(175, 20);
            this.tbDataSourceServer.Visible = false;
            this.tbDataSourceServer.Name = "tbDataSourceServer";
            this.tbDataSourceServer.Enter += new System.EventHandler(this.tbDataSourceServer_Enter);
            this.tbDataSourceServer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDataSourceServer_KeyPress);
            // 
            // lbDatabaseNameServer
            // 
            this.lbDatabaseNameServer.Location = new System.Drawing.Point(328, 401);
            this.lbDatabaseNameServer.Size = new System.Drawing.Size(130, 18);
            this.lbDatabaseNameServer.Text = "Database Name Server";
            this.lbDatabaseNameServer.Visible = false;
            this.lbDatabaseNameServer.Name = "lbDatabaseNameServer";
            // 
            // lbDataSourceServer
            // 
            this.lbDataSourceServer.Location = new System.Drawing.Point(8, 401);
            this.lbDataSourceServer.Size = new System.Drawing.Size(130, 18);
            this.lbDataSourceServer.Text = "Data Source Server";
            this.lbDataSourceServer.Visible = false;
            this.lbDataSourceServer.Name = "lbDataSourceServer";
            // 
            // tbKeyword
            // 
            this.tbKeyword.Location = new System.Drawing.Point(8, 488);
            this.tbKeyword.Size = new System.Drawing.Size(460, 20);
            this.tbKeyword.Visible = false;
            this.tbKeyword.Name = "tbKeyword";
            this.tbKeyword.Enter += new System.EventHandler(this.tbKeyword_Enter);
            this.tbKeyword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbKeyword_KeyPress);
            // 
            // tbDownloadTime
            // 
            this.tbDownloadTime.Location = new System.Drawing.Point(170, 454);
            this.tbDownloadTime.Size = new System.Drawing.Size(50, 20);
            this.tbDownloadTime.Text = "60";
            this.tbDownloadTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDownloadTime.Name = "tbDownloadTime";
            this.tbDownloadTime.Enter += new System.EventHandler(this.tbDownloadTime_Enter);
            this.tbDownloadTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDownloadTime_KeyPress);
            this.tbDownloadTime.Leave += new System.EventHandler(this.tbDownloadTime_Leave);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(8, 457);
            this.label34.Size = new System.Drawing.Size(160, 18);
            this.label34.Text = "Receive (download) every";
            this.label34.Name = "label34";
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(224, 457);
            this.label35.Size = new System.Drawing.Size(40, 18);
            this.label35.Text = "Min";
            this.label35.Name = "label35";
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(280, 457);
            this.label36.Size = new System.Drawing.Size(140, 18);
            this.label36.Text = "Send (upload) every";
            this.label36.Name = "label36";
            // 
            // tbUploadTime
            // 
            this.tbUploadTime.Location = new System.Drawing.Point(422, 454);
            this.tbUploadTime.Size = new System.Drawing.Size(50, 20);
            this.tbUploadTime.Text = "10";
            this.tbUploadTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbUploadTime.Name = "tbUploadTime";
            this.tbUploadTime.Enter += new System.EventHandler(this.tbUploadTime_Enter);
            this.tbUploadTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbUploadTime_KeyPress);
            this.tbUploadTime.Leave += new System.EventHandler(this.tbUploadTime_Leave);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(476, 457);
            this.label37.Size = new System.Drawing.Size(40, 18);
            this.label37.Text = "Min";
            this.label37.Name = "label37";
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(530, 450);
            this.btSave.Size = new System.Drawing.Size(108, 28);
            this.btSave.Text = "Save";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Name = "btSave";
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // dtG01
            // 
            this.dtG01.Location = new System.Drawing.Point(476, 508);
            this.dtG01.Size = new System.Drawing.Size(476, 170);
            this.dtG01.Name = "dtG01";
            // 
            // lbLogData
            // 
            this.lbLogData.Location = new System.Drawing.Point(476, 488);
            this.lbLogData.Size = new System.Drawing.Size(200, 18);
            this.lbLogData.Text = "Log data 0 รายการ";
            this.lbLogData.Name = "lbLogData";
            // 
            // lbDetail
            // 
            this.lbDetail.BackColor = System.Drawing.Color.Black;
            this.lbDetail.ForeColor = System.Drawing.Color.White;
            this.lbDetail.Location = new System.Drawing.Point(8, 488);
            this.lbDetail.Size = new System.Drawing.Size(460, 190);
            this.lbDetail.Text = "";
            this.lbDetail.Name = "lbDetail";
            // 
            // cbUseEmergencyDDNS
            // 
            this.cbUseEmergencyDDNS.Location = new System.Drawing.Point(650, 398);
            this.cbUseEmergencyDDNS.Size = new System.Drawing.Size(300, 20);
            this.cbUseEmergencyDDNS.Text = "Use FenvoNix Emergency Dynamic DNS";
            this.cbUseEmergencyDDNS.UseVisualStyleBackColor = true;
            this.cbUseEmergencyDDNS.Name = "cbUseEmergencyDDNS";
            // 
            // DataTransmissionTray
            // 
            this.DataTransmissionTray.ContextMenuStrip = this.myMenuStrip;
            this.DataTransmissionTray.Icon = ((System.Drawing.Icon)(resources.GetObject("DataTransmissionTray.Icon")));
            this.DataTransmissionTray.Text = "FenvoNix Data Transmission";
            this.DataTransmissionTray.Visible = true;
            this.DataTransmissionTray.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DataTransmissionTray_MouseDoubleClick);
            // 
            // myMenuStrip
            // 
            this.myMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ShowDialogToolStrip,
            this.ExitToolStrip});
            this.myMenuStrip.Name = "myMenuStrip";
            this.myMenuStrip.Size = new System.Drawing.Size(140, 48);
            // 
            // ShowDialogToolStrip
            // 
            this.ShowDialogToolStrip.Name = "ShowDialogToolStrip";
            this.ShowDialogToolStrip.Size = new System.Drawing.Size(139, 22);
            this.ShowDialogToolStrip.Text = "Show Dialog";
            this.ShowDialogToolStrip.Click += new System.EventHandler(this.ShowDialogToolStrip_Click);
            // 
            // ExitToolStrip
            // 
            this.ExitToolStrip.Name = "ExitToolStrip";
            this.ExitToolStrip.Size = new System.Drawing.Size(139, 22);
            this.ExitToolStrip.Text = "Exit";
            this.ExitToolStrip.Click += new System.EventHandler(this.ExitToolStrip_Click);
            // 
            // tmDownload
            // 
            this.tmDownload.Interval = 60000;
            this.tmDownload.Tick += new System.EventHandler(this.tmDownload_Tick);
            // 
            // tmUpload
            // 
            this.tmUpload.Interval = 60000;
            this.tmUpload.Tick += new System.EventHandler(this.tmUpload_Tick);
            this.gbReceive.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.myMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

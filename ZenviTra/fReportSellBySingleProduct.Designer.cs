namespace ZenviTra
{
    partial class fReportSellBySingleProduct
    {
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Dundas.Charting.WinControl.ChartArea chartArea3 = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.Legend legend3 = new Dundas.Charting.WinControl.Legend();
            Dundas.Charting.WinControl.Series series3 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Title title2 = new Dundas.Charting.WinControl.Title();
            Dundas.Charting.WinControl.ChartArea chartArea4 = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.Legend legend4 = new Dundas.Charting.WinControl.Legend();
            Dundas.Charting.WinControl.Series series4 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Title title3 = new Dundas.Charting.WinControl.Title();
            Dundas.Charting.WinControl.ChartArea chartArea1 = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.Legend legend1 = new Dundas.Charting.WinControl.Legend();
            Dundas.Charting.WinControl.Series series1 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Title title1 = new Dundas.Charting.WinControl.Title();
            this.lbStartYear = new System.Windows.Forms.Label();
            this.cbMonth = new System.Windows.Forms.ComboBox();
            this.lbMonth = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbBranchName = new System.Windows.Forms.ComboBox();
            this.lbProductName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbPriceType = new System.Windows.Forms.ComboBox();
            this.ChartPrice = new Dundas.Charting.WinControl.Chart();
            this.GraphPricePage = new System.Windows.Forms.TabPage();
            this.cbEnableChartToolbarPrice = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.GridPageProduct = new System.Windows.Forms.TabPage();
            this.cbCustomerViewType = new System.Windows.Forms.ComboBox();
            this.lbGridDetailCustomer = new System.Windows.Forms.Label();
            this.lbNumberItemsCustomer = new System.Windows.Forms.Label();
            this.dtGCustomer = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.GridPageOfficer = new System.Windows.Forms.TabPage();
            this.cbOfficerViewType = new System.Windows.Forms.ComboBox();
            this.lbGridDetailOfficer = new System.Windows.Forms.Label();
            this.lbNumberItemsOfficer = new System.Windows.Forms.Label();
            this.dtGOfficer = new Janus.Windows.GridEX.GridEX();
            this.GraphUnitsPage = new System.Windows.Forms.TabPage();
            this.cbEnableChartToolbar = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ChartUnits = new Dundas.Charting.WinControl.Chart();
            this.label7 = new System.Windows.Forms.Label();
            this.btProduct = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.dpStartYear = new System.Windows.Forms.DateTimePicker();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.cbShowNumber = new System.Windows.Forms.CheckBox();
            this.dpEndYear = new System.Windows.Forms.DateTimePicker();
            this.lbEndYear = new System.Windows.Forms.Label();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btSearch = new System.Windows.Forms.Button();
            this.GraphProfitPage = new System.Windows.Forms.TabPage();
            this.cbEnableChartToolbarProfit = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ChartProfit = new Dundas.Charting.WinControl.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.ChartPrice)).BeginInit();
            this.GraphPricePage.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.GridPageProduct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCustomer)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.GridPageOfficer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGOfficer)).BeginInit();
            this.GraphUnitsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartUnits)).BeginInit();
            this.SuspendLayout();
            this.GraphProfitPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartProfit)).BeginInit();

            // 
            // lbStartYear
            // 
            this.lbStartYear.BackColor = System.Drawing.Color.Transparent;
            this.lbStartYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStartYear.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbStartYear.Location = new System.Drawing.Point(360, 48);
            this.lbStartYear.Name = "lbStartYear";
            this.lbStartYear.Size = new System.Drawing.Size(134, 20);
            this.lbStartYear.TabIndex = 11;
            this.lbStartYear.Text = "&Year (ปี)";
            this.lbStartYear.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbMonth
            // 
            this.cbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbMonth.ForeColor = System.Drawing.Color.Brown;
            this.cbMonth.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.cbMonth.Location = new System.Drawing.Point(253, 71);
            this.cbMonth.Name = "cbMonth";
            this.cbMonth.Size = new System.Drawing.Size(102, 24);
            this.cbMonth.TabIndex = 10;
            this.cbMonth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbMonth_KeyPress);
            // 
            // lbMonth
            // 
            this.lbMonth.BackColor = System.Drawing.Color.Transparent;
            this.lbMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMonth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbMonth.Location = new System.Drawing.Point(253, 48);
            this.lbMonth.Name = "lbMonth";
            this.lbMonth.Size = new System.Drawing.Size(101, 20);
            this.lbMonth.TabIndex = 9;
            this.lbMonth.Text = "&Month (เดือน)";
            this.lbMonth.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(360, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(173, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Report &Type (เลือกรายงาน)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbReportType
            // 
            this.cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbReportType.ForeColor = System.Drawing.Color.Brown;
            this.cbReportType.Items.AddRange(new object[] {
            "Daily (รายวัน)",
            "Monthly (รายเดือน)",
            "Yearly (รายปี)"});
            this.cbReportType.Location = new System.Drawing.Point(360, 21);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new System.Drawing.Size(179, 24);
            this.cbReportType.TabIndex = 4;
            this.cbReportType.SelectedIndexChanged += new System.EventHandler(this.cbReportType_SelectedIndexChanged);
            this.cbReportType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbReportType_KeyPress);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(545, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(191, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "&Branch Name (ชื่อสาขา)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbBranchName
            // 
            this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBranchName.ForeColor = System.Drawing.Color.Brown;
            this.cbBranchName.Location = new System.Drawing.Point(545, 21);
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.Size = new System.Drawing.Size(235, 24);
            this.cbBranchName.TabIndex = 6;
            this.cbBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBranchName_KeyPress);
            // 
            // lbProductName
            // 
            this.lbProductName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.ForeColor = System.Drawing.Color.Green;
            this.lbProductName.Location = new System.Drawing.Point(98, 21);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(256, 24);
            this.lbProductName.TabIndex = 2;
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(6, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(352, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "Graph Price Report (รายงานกราฟ ราคาขาย)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbPriceType
            // 
            this.cbPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPriceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPriceType.ForeColor = System.Drawing.Color.Brown;
            this.cbPriceType.Items.AddRange(new object[] {
            "Exclude VAT (ยอดขาย ก่อนคิดภาษี)",
            "Include VAT (ยอดขาย รวมภาษีแล้ว)"});
            this.cbPriceType.Location = new System.Drawing.Point(12, 70);
            this.cbPriceType.Name = "cbPriceType";
            this.cbPriceType.Size = new System.Drawing.Size(235, 24);
            this.cbPriceType.TabIndex = 8;
            this.cbPriceType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPriceType_KeyPress);
            // 
            // ChartPrice
            // 
            this.ChartPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ChartPrice.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ChartPrice.BackGradientEndColor = System.Drawing.Color.White;
            this.ChartPrice.BackGradientType = Dundas.Charting.WinControl.GradientType.DiagonalLeft;
            this.ChartPrice.BorderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            this.ChartPrice.BorderLineStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            this.ChartPrice.BorderSkin.FrameBackColor = System.Drawing.Color.CornflowerBlue;
            this.ChartPrice.BorderSkin.FrameBackGradientEndColor = System.Drawing.Color.CornflowerBlue;
            this.ChartPrice.BorderSkin.PageColor = System.Drawing.Color.AliceBlue;
            this.ChartPrice.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            chartArea3.Area3DStyle.Enable3D = true;
            chartArea3.Area3DStyle.Light = Dundas.Charting.WinControl.LightStyle.Realistic;
            chartArea3.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea3.AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea3.AxisX.Title = "วันที่ (Day)";
            chartArea3.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea3.AxisX2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea3.AxisX2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea3.AxisY.LabelStyle.Format = "N2";
            chartArea3.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea3.AxisY.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea3.AxisY.Title = "ยอดขาย (Sum Sale)";
            chartArea3.AxisY.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea3.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea3.AxisY2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea3.BackColor = System.Drawing.Color.White;
            chartArea3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            chartArea3.BorderStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            chartArea3.Name = "Default";
            chartArea3.ShadowOffset = 2;
            this.ChartPrice.ChartAreas.Add(chartArea3);
            legend3.Alignment = System.Drawing.StringAlignment.Far;
            legend3.BackColor = System.Drawing.Color.White;
            legend3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            legend3.Docking = Dundas.Charting.WinControl.LegendDocking.Top;
            legend3.Name = "Default";
            legend3.ShadowOffset = 2;
            this.ChartPrice.Legends.Add(legend3);
            this.ChartPrice.Location = new System.Drawing.Point(9, 26);
            this.ChartPrice.Name = "ChartPrice";
            this.ChartPrice.Palette = Dundas.Charting.WinControl.ChartColorPalette.Berries;
            series3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            series3.CustomAttributes = "LabelStyle=Top";
            series3.Name = "Default";
            series3.ShadowOffset = 1;
            series3.ShowLabelAsValue = true;
            series3.SmartLabels.Enabled = true;
            this.ChartPrice.Series.Add(series3);
            this.ChartPrice.Size = new System.Drawing.Size(745, 334);
            this.ChartPrice.TabIndex = 2;
            title2.Name = "Title1";
            title2.Text = "PRICE REPORT";
            this.ChartPrice.Titles.Add(title2);
            this.ChartPrice.UI.Toolbar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            this.ChartPrice.UI.Toolbar.BorderSkin.PageColor = System.Drawing.Color.Transparent;
            this.ChartPrice.UI.Toolbar.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            // 
            // GraphPricePage
            // 
            this.GraphPricePage.Controls.Add(this.cbEnableChartToolbarPrice);
            this.GraphPricePage.Controls.Add(this.label3);
            this.GraphPricePage.Controls.Add(this.ChartPrice);
            this.GraphPricePage.Location = new System.Drawing.Point(4, 25);
            this.GraphPricePage.Name = "GraphPricePage";
            this.GraphPricePage.Padding = new System.Windows.Forms.Padding(3);
            this.GraphPricePage.Size = new System.Drawing.Size(760, 366);
            this.GraphPricePage.TabIndex = 2;
            this.GraphPricePage.Text = "กราฟ Price";
            this.GraphPricePage.UseVisualStyleBackColor = true;
            // 
            // GraphProfitPage
            // 
            this.GraphProfitPage.Controls.Add(this.cbEnableChartToolbarProfit);
            this.GraphProfitPage.Controls.Add(this.label6);
            this.GraphProfitPage.Controls.Add(this.ChartProfit);
            this.GraphProfitPage.Location = new System.Drawing.Point(4, 25);
            this.GraphProfitPage.Name = "GraphProfitPage";
            this.GraphProfitPage.Padding = new System.Windows.Forms.Padding(3);
            this.GraphProfitPage.Size = new System.Drawing.Size(760, 366);
            this.GraphProfitPage.TabIndex = 3;
            this.GraphProfitPage.Text = "กราฟ Profit";
            this.GraphProfitPage.UseVisualStyleBackColor = true;
            // 
            // cbEnableChartToolbarProfit
            // 
            this.cbEnableChartToolbarProfit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbEnableChartToolbarProfit.Location = new System.Drawing.Point(496, 6);
            this.cbEnableChartToolbarProfit.Name = "cbEnableChartToolbarProfit";
            this.cbEnableChartToolbarProfit.Size = new System.Drawing.Size(258, 20);
            this.cbEnableChartToolbarProfit.TabIndex = 1;
            this.cbEnableChartToolbarProfit.Text = "&Enable Chart Toolbar (แสดงเมนูช่วยเหลือ)";
            this.cbEnableChartToolbarProfit.UseVisualStyleBackColor = true;
            this.cbEnableChartToolbarProfit.CheckedChanged += new System.EventHandler(this.cbEnableChartToolbarProfit_CheckedChanged);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label6.Location = new System.Drawing.Point(6, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(352, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "Graph Profit Report (รายงานกราฟ กำไร)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ChartProfit
            // 
            this.ChartProfit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ChartProfit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ChartProfit.BackGradientEndColor = System.Drawing.Color.White;
            this.ChartProfit.BackGradientType = Dundas.Charting.WinControl.GradientType.DiagonalLeft;
            this.ChartProfit.BorderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            this.ChartProfit.BorderLineStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            this.ChartProfit.BorderSkin.FrameBackColor = System.Drawing.Color.CornflowerBlue;
            this.ChartProfit.BorderSkin.FrameBackGradientEndColor = System.Drawing.Color.CornflowerBlue;
            this.ChartProfit.BorderSkin.PageColor = System.Drawing.Color.AliceBlue;
            this.ChartProfit.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            chartArea1.Area3DStyle.Enable3D = true;
            chartArea1.Area3DStyle.Light = Dundas.Charting.WinControl.LightStyle.Realistic;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX.Title = "วันที่ (Day)";
            chartArea1.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea1.AxisX2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY.LabelStyle.Format = "N2";
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY.Title = "ยอดขาย (Sum Sale)";
            chartArea1.AxisY.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.BackColor = System.Drawing.Color.White;
            chartArea1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            chartArea1.BorderStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            chartArea1.Name = "Default";
            chartArea1.ShadowOffset = 2;
            this.ChartProfit.ChartAreas.Add(chartArea1);
            legend1.Alignment = System.Drawing.StringAlignment.Far;
            legend1.BackColor = System.Drawing.Color.White;
            legend1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            legend1.Docking = Dundas.Charting.WinControl.LegendDocking.Top;
            legend1.Name = "Default";
            legend1.ShadowOffset = 2;
            this.ChartProfit.Legends.Add(legend1);
            this.ChartProfit.Location = new System.Drawing.Point(9, 26);
            this.ChartProfit.Name = "ChartProfit";
            this.ChartProfit.Palette = Dundas.Charting.WinControl.ChartColorPalette.Berries;
            series1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            series1.CustomAttributes = "LabelStyle=Top";
            series1.Name = "Default";
            series1.ShadowOffset = 1;
            series1.ShowLabelAsValue = true;
            series1.SmartLabels.Enabled = true;
            this.ChartProfit.Series.Add(series1);
            this.ChartProfit.Size = new System.Drawing.Size(745, 334);
            this.ChartProfit.TabIndex = 2;
            title1.Name = "Title1";
            title1.Text = "PROFIT REPORT";
            this.ChartProfit.Titles.Add(title1);
            this.ChartProfit.UI.Toolbar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            this.ChartProfit.UI.Toolbar.BorderSkin.PageColor = System.Drawing.Color.Transparent;
            this.ChartProfit.UI.Toolbar.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            // 
            // cbEnableChartToolbarPrice
            // 
            this.cbEnableChartToolbarPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbEnableChartToolbarPrice.Location = new System.Drawing.Point(496, 6);
            this.cbEnableChartToolbarPrice.Name = "cbEnableChartToolbarPrice";
            this.cbEnableChartToolbarPrice.Size = new System.Drawing.Size(258, 20);
            this.cbEnableChartToolbarPrice.TabIndex = 1;
            this.cbEnableChartToolbarPrice.Text = "&Enable Chart Toolbar (แสดงเมนูช่วยเหลือ)";
            this.cbEnableChartToolbarPrice.UseVisualStyleBackColor = true;
            this.cbEnableChartToolbarPrice.CheckedChanged += new System.EventHandler(this.cbEnableChartToolbarPrice_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.GridPageProduct);
            this.tabControl1.Controls.Add(this.GridPageOfficer);
            this.tabControl1.Controls.Add(this.GraphUnitsPage);
            this.tabControl1.Controls.Add(this.GraphPricePage);
            this.tabControl1.Controls.Add(this.GraphProfitPage);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabControl1.Location = new System.Drawing.Point(12, 130);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(768, 395);
            this.tabControl1.TabIndex = 18;
            // 
            // GridPageProduct
            // 
            this.GridPageProduct.Controls.Add(this.cbCustomerViewType);
            this.GridPageProduct.Controls.Add(this.lbGridDetailCustomer);
            this.GridPageProduct.Controls.Add(this.lbNumberItemsCustomer);
            this.GridPageProduct.Controls.Add(this.dtGCustomer);
            this.GridPageProduct.Location = new System.Drawing.Point(4, 25);
            this.GridPageProduct.Name = "GridPageProduct";
            this.GridPageProduct.Padding = new System.Windows.Forms.Padding(3);
            this.GridPageProduct.Size = new System.Drawing.Size(760, 366);
            this.GridPageProduct.TabIndex = 1;
            this.GridPageProduct.Text = "รายงานแยกตาม ลูกค้า";
            this.GridPageProduct.UseVisualStyleBackColor = true;
            // 
            // cbCustomerViewType
            // 
            this.cbCustomerViewType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCustomerViewType.ForeColor = System.Drawing.Color.Brown;
            this.cbCustomerViewType.Items.AddRange(new object[] {
            "Units (จำนวนขาย)",
            "Price (ราคาขาย)",
            "Profit (กำไร)"});
            this.cbCustomerViewType.Location = new System.Drawing.Point(6, 7);
            this.cbCustomerViewType.Name = "cbCustomerViewType";
            this.cbCustomerViewType.Size = new System.Drawing.Size(170, 24);
            this.cbCustomerViewType.TabIndex = 0;
            this.cbCustomerViewType.SelectedIndexChanged += new System.EventHandler(this.cbCustomerViewType_SelectedIndexChanged);
            // 
            // lbGridDetailCustomer
            // 
            this.lbGridDetailCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbGridDetailCustomer.BackColor = System.Drawing.Color.Transparent;
            this.lbGridDetailCustomer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbGridDetailCustomer.Location = new System.Drawing.Point(182, 3);
            this.lbGridDetailCustomer.Name = "lbGridDetailCustomer";
            this.lbGridDetailCustomer.Size = new System.Drawing.Size(472, 23);
            this.lbGridDetailCustomer.TabIndex = 2;
            this.lbGridDetailCustomer.Text = "Report Customer Sell by Product";
            this.lbGridDetailCustomer.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItemsCustomer
            // 
            this.lbNumberItemsCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItemsCustomer.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItemsCustomer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItemsCustomer.Location = new System.Drawing.Point(666, 3);
            this.lbNumberItemsCustomer.Name = "lbNumberItemsCustomer";
            this.lbNumberItemsCustomer.Size = new System.Drawing.Size(94, 23);
            this.lbNumberItemsCustomer.TabIndex = 1;
            this.lbNumberItemsCustomer.Text = "0 รายการ";
            this.lbNumberItemsCustomer.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGCustomer
            // 
            this.dtGCustomer.AccessibleDescription = "";
            this.dtGCustomer.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dtGCustomer.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGCustomer.AutoEdit = true;
            this.dtGCustomer.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGCustomer.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.CurrentCellOnly;
            this.dtGCustomer.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtGCustomer.ContextMenuStrip = this.ctMenuStrip;
            this.dtGCustomer.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGCustomer.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGCustomer.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGCustomer.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGCustomer.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGCustomer.GroupByBoxVisible = false;
            this.dtGCustomer.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGCustomer.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGCustomer.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGCustomer.Location = new System.Drawing.Point(6, 33);
            this.dtGCustomer.Name = "dtGCustomer";
            this.dtGCustomer.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGCustomer.Size = new System.Drawing.Size(748, 327);
            this.dtGCustomer.TabIndex = 3;
            this.dtGCustomer.VisualStyle = Janus.Windows.GridEX.VisualStyle.OfficeXP;
            this.dtGCustomer.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGCustomer_FormattingRow);
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctSelectAllRows});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(172, 48);
            // 
            // ctCopy
            // 
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new System.Drawing.Size(171, 22);
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(171, 22);
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            // 
            // GridPageOfficer
            // 
            this.GridPageOfficer.Controls.Add(this.cbOfficerViewType);
            this.GridPageOfficer.Controls.Add(this.lbGridDetailOfficer);
            this.GridPageOfficer.Controls.Add(this.lbNumberItemsOfficer);
            this.GridPageOfficer.Controls.Add(this.dtGOfficer);
            this.GridPageOfficer.Location = new System.Drawing.Point(4, 25);
            this.GridPageOfficer.Name = "GridPageOfficer";
            this.GridPageOfficer.Padding = new System.Windows.Forms.Padding(3);
            this.GridPageOfficer.Size = new System.Drawing.Size(760, 366);
            this.GridPageOfficer.TabIndex = 4;
            this.GridPageOfficer.Text = "รายงานแยกตาม พนักงานขาย";
            this.GridPageOfficer.UseVisualStyleBackColor = true;
            // 
            // cbOfficerViewType
            // 
            this.cbOfficerViewType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOfficerViewType.ForeColor = System.Drawing.Color.Brown;
            this.cbOfficerViewType.Items.AddRange(new object[] {
            "Units (จำนวนขาย)",
            "Price (ราคาขาย)",
            "Profit (กำไร)"});
            this.cbOfficerViewType.Location = new System.Drawing.Point(6, 7);
            this.cbOfficerViewType.Name = "cbOfficerViewType";
            this.cbOfficerViewType.Size = new System.Drawing.Size(170, 24);
            this.cbOfficerViewType.TabIndex = 0;
            this.cbOfficerViewType.SelectedIndexChanged += new System.EventHandler(this.cbOfficerViewType_SelectedIndexChanged);
            // 
            // lbGridDetailOfficer
            // 
            this.lbGridDetailOfficer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbGridDetailOfficer.BackColor = System.Drawing.Color.Transparent;
            this.lbGridDetailOfficer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbGridDetailOfficer.Location = new System.Drawing.Point(182, 3);
            this.lbGridDetailOfficer.Name = "lbGridDetailOfficer";
            this.lbGridDetailOfficer.Size = new System.Drawing.Size(472, 23);
            this.lbGridDetailOfficer.TabIndex = 1;
            this.lbGridDetailOfficer.Text = "Report Officer Sell by Product";
            this.lbGridDetailOfficer.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItemsOfficer
            // 
            this.lbNumberItemsOfficer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItemsOfficer.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItemsOfficer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItemsOfficer.Location = new System.Drawing.Point(666, 3);
            this.lbNumberItemsOfficer.Name = "lbNumberItemsOfficer";
            this.lbNumberItemsOfficer.Size = new System.Drawing.Size(94, 23);
            this.lbNumberItemsOfficer.TabIndex = 2;
            this.lbNumberItemsOfficer.Text = "0 รายการ";
            this.lbNumberItemsOfficer.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGOfficer
            // 
            this.dtGOfficer.AccessibleDescription = "";
            this.dtGOfficer.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dtGOfficer.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGOfficer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGOfficer.AutoEdit = true;
            this.dtGOfficer.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGOfficer.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.CurrentCellOnly;
            this.dtGOfficer.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtGOfficer.ContextMenuStrip = this.ctMenuStrip;
            this.dtGOfficer.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGOfficer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGOfficer.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGOfficer.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGOfficer.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGOfficer.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGOfficer.GroupByBoxVisible = false;
            this.dtGOfficer.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGOfficer.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGOfficer.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGOfficer.Location = new System.Drawing.Point(6, 33);
            this.dtGOfficer.Name = "dtGOfficer";
            this.dtGOfficer.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGOfficer.Size = new System.Drawing.Size(748, 327);
            this.dtGOfficer.TabIndex = 3;
            this.dtGOfficer.VisualStyle = Janus.Windows.GridEX.VisualStyle.OfficeXP;
            this.dtGOfficer.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGOfficer_FormattingRow);
            // 
            // GraphUnitsPage
            // 
            this.GraphUnitsPage.Controls.Add(this.cbEnableChartToolbar);
            this.GraphUnitsPage.Controls.Add(this.label4);
            this.GraphUnitsPage.Controls.Add(this.ChartUnits);
            this.GraphUnitsPage.Location = new System.Drawing.Point(4, 25);
            this.GraphUnitsPage.Name = "GraphUnitsPage";
            this.GraphUnitsPage.Padding = new System.Windows.Forms.Padding(3);
            this.GraphUnitsPage.Size = new System.Drawing.Size(760, 366);
            this.GraphUnitsPage.TabIndex = 0;
            this.GraphUnitsPage.Text = "กราฟ Units";
            this.GraphUnitsPage.UseVisualStyleBackColor = true;
            // 
            // cbEnableChartToolbar
            // 
            this.cbEnableChartToolbar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbEnableChartToolbar.Location = new System.Drawing.Point(496, 6);
            this.cbEnableChartToolbar.Name = "cbEnableChartToolbar";
            this.cbEnableChartToolbar.Size = new System.Drawing.Size(258, 20);
            this.cbEnableChartToolbar.TabIndex = 0;
            this.cbEnableChartToolbar.Text = "&Enable Chart Toolbar (แสดงเมนูช่วยเหลือ)";
            this.cbEnableChartToolbar.UseVisualStyleBackColor = true;
            this.cbEnableChartToolbar.CheckedChanged += new System.EventHandler(this.cbEnableChartToolbar_CheckedChanged);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(6, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(314, 20);
            this.label4.TabIndex = 1;
            this.label4.Text = "Graph Units Report (รายงานกราฟ จำนวนขาย)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ChartUnits
            // 
            this.ChartUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ChartUnits.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ChartUnits.BackGradientEndColor = System.Drawing.Color.White;
            this.ChartUnits.BackGradientType = Dundas.Charting.WinControl.GradientType.DiagonalLeft;
            this.ChartUnits.BorderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            this.ChartUnits.BorderLineStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            this.ChartUnits.BorderSkin.FrameBackColor = System.Drawing.Color.CornflowerBlue;
            this.ChartUnits.BorderSkin.FrameBackGradientEndColor = System.Drawing.Color.CornflowerBlue;
            this.ChartUnits.BorderSkin.PageColor = System.Drawing.Color.AliceBlue;
            this.ChartUnits.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            chartArea4.Area3DStyle.Enable3D = true;
            chartArea4.Area3DStyle.Light = Dundas.Charting.WinControl.LightStyle.Realistic;
            chartArea4.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea4.AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea4.AxisX.Title = "วันที่ (Day)";
            chartArea4.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea4.AxisX2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea4.AxisX2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea4.AxisY.LabelStyle.Format = "N2";
            chartArea4.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea4.AxisY.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea4.AxisY.Title = "ยอดขาย (Sum Sale)";
            chartArea4.AxisY.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea4.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea4.AxisY2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea4.BackColor = System.Drawing.Color.White;
            chartArea4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            chartArea4.BorderStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            chartArea4.Name = "Default";
            chartArea4.ShadowOffset = 2;
            this.ChartUnits.ChartAreas.Add(chartArea4);
            legend4.Alignment = System.Drawing.StringAlignment.Far;
            legend4.BackColor = System.Drawing.Color.White;
            legend4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            legend4.Docking = Dundas.Charting.WinControl.LegendDocking.Top;
            legend4.Name = "Default";
            legend4.ShadowOffset = 2;
            this.ChartUnits.Legends.Add(legend4);
            this.ChartUnits.Location = new System.Drawing.Point(9, 26);
            this.ChartUnits.Name = "ChartUnits";
            this.ChartUnits.Palette = Dundas.Charting.WinControl.ChartColorPalette.Berries;
            series4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            series4.CustomAttributes = "LabelStyle=Top";
            series4.Name = "Default";
            series4.ShadowOffset = 1;
            series4.ShowLabelAsValue = true;
            series4.SmartLabels.Enabled = true;
            this.ChartUnits.Series.Add(series4);
            this.ChartUnits.Size = new System.Drawing.Size(745, 334);
            this.ChartUnits.TabIndex = 2;
            this.ChartUnits.Text = "Profit Report";
            title3.Name = "Title1";
            title3.Text = "UNITS REPORT";
            this.ChartUnits.Titles.Add(title3);
            this.ChartUnits.UI.Toolbar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            this.ChartUnits.UI.Toolbar.BorderSkin.PageColor = System.Drawing.Color.Transparent;
            this.ChartUnits.UI.Toolbar.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label7.Location = new System.Drawing.Point(98, 2);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(256, 19);
            this.label7.TabIndex = 0;
            this.label7.Text = "สินค้า";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btProduct
            // 
            this.btProduct.BackColor = System.Drawing.Color.Lavender;
            this.btProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btProduct.Location = new System.Drawing.Point(12, 21);
            this.btProduct.Name = "btProduct";
            this.btProduct.Size = new System.Drawing.Size(84, 24);
            this.btProduct.TabIndex = 1;
            this.btProduct.Text = "P&roduct";
            this.btProduct.UseVisualStyleBackColor = false;
            this.btProduct.Click += new System.EventHandler(this.btProduct_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(12, 54);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(229, 16);
            this.label5.TabIndex = 7;
            this.label5.Text = "&Price Type (เลือกแบบยอดขาย)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dpStartYear
            // 
            this.dpStartYear.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpStartYear.CustomFormat = "yyyy";
            this.dpStartYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpStartYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpStartYear.Location = new System.Drawing.Point(360, 71);
            this.dpStartYear.Name = "dpStartYear";
            this.dpStartYear.Size = new System.Drawing.Size(134, 22);
            this.dpStartYear.TabIndex = 12;
            this.dpStartYear.Value = new System.DateTime(2008, 12, 26, 0, 0, 0, 0);
            this.dpStartYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpStartYear_KeyPress);
            // 
            // pbPercent
            // 
            this.pbPercent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPercent.Location = new System.Drawing.Point(122, 531);
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.Size = new System.Drawing.Size(506, 23);
            this.pbPercent.TabIndex = 19;
            this.pbPercent.Visible = false;
            // 
            // cbShowNumber
            // 
            this.cbShowNumber.Checked = true;
            this.cbShowNumber.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbShowNumber.Location = new System.Drawing.Point(12, 104);
            this.cbShowNumber.Name = "cbShowNumber";
            this.cbShowNumber.Size = new System.Drawing.Size(275, 20);
            this.cbShowNumber.TabIndex = 17;
            this.cbShowNumber.Text = "Sho&w Number (แสดงยอดขายในกราฟ)";
            this.cbShowNumber.UseVisualStyleBackColor = true;
            this.cbShowNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbShowNumber_KeyPress);
            // 
            // dpEndYear
            // 
            this.dpEndYear.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpEndYear.CustomFormat = "yyyy";
            this.dpEndYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpEndYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpEndYear.Location = new System.Drawing.Point(500, 71);
            this.dpEndYear.Name = "dpEndYear";
            this.dpEndYear.Size = new System.Drawing.Size(115, 22);
            this.dpEndYear.TabIndex = 14;
            this.dpEndYear.Value = new System.DateTime(2008, 12, 26, 0, 0, 0, 0);
            this.dpEndYear.Visible = false;
            this.dpEndYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpEndYear_KeyPress);
            // 
            // lbEndYear
            // 
            this.lbEndYear.BackColor = System.Drawing.Color.Transparent;
            this.lbEndYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbEndYear.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbEndYear.Location = new System.Drawing.Point(500, 48);
            this.lbEndYear.Name = "lbEndYear";
            this.lbEndYear.Size = new System.Drawing.Size(115, 20);
            this.lbEndYear.TabIndex = 13;
            this.lbEndYear.Text = "&End Year (ถึงปี)";
            this.lbEndYear.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbEndYear.Visible = false;
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(742, 5);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 22;
            this.tbCopy.Visible = false;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCancel.BackColor = System.Drawing.Color.Moccasin;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(12, 527);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(104, 32);
            this.btCancel.TabIndex = 21;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btSearch
            // 
            this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSearch.BackColor = System.Drawing.Color.Ivory;
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Location = new System.Drawing.Point(634, 527);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(146, 32);
            this.btSearch.TabIndex = 20;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // fReportSellBySingleProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.lbStartYear);
            this.Controls.Add(this.cbMonth);
            this.Controls.Add(this.lbMonth);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbReportType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbBranchName);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.cbPriceType);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btProduct);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dpStartYear);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.cbShowNumber);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.dpEndYear);
            this.Controls.Add(this.lbEndYear);
            this.Controls.Add(this.tbCopy);
            this.Name = "fReportSellBySingleProduct";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report Sell Product By Single Product (รายงานการขายสินค้า แยกตามสินค้าเป็นรายสินค้า)";
            this.Load += new System.EventHandler(this.fReportSellBySingleProduct_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ChartPrice)).EndInit();
            this.GraphPricePage.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.GridPageProduct.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGCustomer)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.GridPageOfficer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGOfficer)).EndInit();
            this.GraphUnitsPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartUnits)).EndInit();
            this.GraphProfitPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartProfit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

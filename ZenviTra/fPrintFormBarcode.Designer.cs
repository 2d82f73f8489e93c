namespace ZenviTra
{
    partial class fPrintFormBarcode
    {

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lbLabelType = new System.Windows.Forms.Label();
            this.lbLabel = new System.Windows.Forms.Label();
            this.btImportFromFile = new System.Windows.Forms.Button();
            this.btExportToFile = new System.Windows.Forms.Button();
            this.btEditLangPageNormal = new System.Windows.Forms.Button();
            this.lbPagePosition = new System.Windows.Forms.Label();
            this.dtGPage = new Janus.Windows.GridEX.GridEX();
            this.lbPositionInLabel = new System.Windows.Forms.Label();
            this.dtGLabel = new Janus.Windows.GridEX.GridEX();
            this.btUp = new System.Windows.Forms.Button();
            this.btUp5 = new System.Windows.Forms.Button();
            this.btDown = new System.Windows.Forms.Button();
            this.btDown5 = new System.Windows.Forms.Button();
            this.btLeft = new System.Windows.Forms.Button();
            this.btLeft5 = new System.Windows.Forms.Button();
            this.btRight = new System.Windows.Forms.Button();
            this.btRight5 = new System.Windows.Forms.Button();
            this.btWidthD1 = new System.Windows.Forms.Button();
            this.btWidthD5 = new System.Windows.Forms.Button();
            this.btWidthI1 = new System.Windows.Forms.Button();
            this.btWidthI5 = new System.Windows.Forms.Button();
            this.btHeightD1 = new System.Windows.Forms.Button();
            this.btHeightD5 = new System.Windows.Forms.Button();
            this.btHeightI1 = new System.Windows.Forms.Button();
            this.btHeightI5 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tbCompanyName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbPricePrefix = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbPriceSuffix = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbPrice1 = new System.Windows.Forms.CheckBox();
            this.cbPrice2 = new System.Windows.Forms.CheckBox();
            this.cbPrice3 = new System.Windows.Forms.CheckBox();
            this.cbMakeSpaceBetweenProduct = new System.Windows.Forms.CheckBox();
            this.btDefault = new System.Windows.Forms.Button();
            this.bSave = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // lbLabelType
            // 
            this.lbLabelType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLabelType.Location = new System.Drawing.Point(410, 8);
            this.lbLabelType.Name = "lbLabelType";
            this.lbLabelType.Size = new System.Drawing.Size(460, 24);
            this.lbLabelType.TabIndex = 0;
            this.lbLabelType.Text = "Barcode Product (บาร์โค้ดสินค้า)";
            // 
            // lbLabel
            // 
            this.lbLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLabel.Location = new System.Drawing.Point(410, 34);
            this.lbLabel.Name = "lbLabel";
            this.lbLabel.Size = new System.Drawing.Size(460, 22);
            this.lbLabel.TabIndex = 1;
            this.lbLabel.Text = "Label (ฉลาก)";
            // 
            // btImportFromFile
            // 
            this.btImportFromFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btImportFromFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btImportFromFile.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btImportFromFile.Location = new System.Drawing.Point(880, 60);
            this.btImportFromFile.Name = "btImportFromFile";
            this.btImportFromFile.Size = new System.Drawing.Size(110, 30);
            this.btImportFromFile.TabIndex = 2;
            this.btImportFromFile.Text = "Import (นำเข้า)";
            this.btImportFromFile.UseVisualStyleBackColor = false;
            this.btImportFromFile.Click += new System.EventHandler(this.btImportFromFile_Click);
            // 
            // btExportToFile
            // 
            this.btExportToFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btExportToFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btExportToFile.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btExportToFile.Location = new System.Drawing.Point(880, 96);
            this.btExportToFile.Name = "btExportToFile";
            this.btExportToFile.Size = new System.Drawing.Size(110, 30);
            this.btExportToFile.TabIndex = 3;
            this.btExportToFile.Text = "Export (ส่งออก)";
            this.btExportToFile.UseVisualStyleBackColor = false;
            this.btExportToFile.Click += new System.EventHandler(this.btExportToFile_Click);
            // 
            // btEditLangPageNormal
            // 
            this.btEditLangPageNormal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btEditLangPageNormal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditLangPageNormal.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btEditLangPageNormal.Location = new System.Drawing.Point(880, 132);
            this.btEditLangPageNormal.Name = "btEditLangPageNormal";
            this.btEditLangPageNormal.Size = new System.Drawing.Size(110, 30);
            this.btEditLangPageNormal.TabIndex = 4;
            this.btEditLangPageNormal.Text = "Font (แบบอักษร)";
            this.btEditLangPageNormal.UseVisualStyleBackColor = false;
            this.btEditLangPageNormal.Visible = false;
            this.btEditLangPageNormal.Click += new System.EventHandler(this.btEditLangPageNormal_Click);
            // 
            // lbPagePosition
            // 
            this.lbPagePosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPagePosition.Location = new System.Drawing.Point(8, 336);
            this.lbPagePosition.Name = "lbPagePosition";
            this.lbPagePosition.Size = new System.Drawing.Size(392, 22);
            this.lbPagePosition.TabIndex = 5;
            this.lbPagePosition.Text = "Page (หน้ากระดาษ)";
            // 
            // dtGPage
            // 
            this.dtGPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtGPage.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGPage.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtGPage.GroupByBoxVisible = false;
            this.dtGPage.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGPage.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGPage.Location = new System.Drawing.Point(8, 360);
            this.dtGPage.Name = "dtGPage";
            this.dtGPage.Size = new System.Drawing.Size(392, 240);
            this.dtGPage.TabIndex = 6;
            this.dtGPage.CellUpdated += new Janus.Windows.GridEX.ColumnActionEventHandler(this.dtGPage_CellUpdated);
            this.dtGPage.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGPage_FormattingRow);
            this.dtGPage.SelectionChanged += new System.EventHandler(this.dtGPage_SelectionChanged);
            // 
            // lbPositionInLabel
            // 
            this.lbPositionInLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPositionInLabel.Location = new System.Drawing.Point(410, 336);
            this.lbPositionInLabel.Name = "lbPositionInLabel";
            this.lbPositionInLabel.Size = new System.Drawing.Size(460, 22);
            this.lbPositionInLabel.TabIndex = 7;
            this.lbPositionInLabel.Text = "Position In Label (ตำแหน่งในฉลาก)";
            // 
            // dtGLabel
            // 
            this.dtGLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGLabel.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGLabel.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtGLabel.GroupByBoxVisible = false;
            this.dtGLabel.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGLabel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGLabel.Location = new System.Drawing.Point(410, 360);
            this.dtGLabel.Name = "dtGLabel";
            this.dtGLabel.Size = new System.Drawing.Size(580, 200);
            this.dtGLabel.TabIndex = 8;
            this.dtGLabel.CellUpdated += new Janus.Windows.GridEX.ColumnActionEventHandler(this.dtGLabel_CellUpdated);
            this.dtGLabel.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGLabel_FormattingRow);
            this.dtGLabel.SelectionChanged += new System.EventHandler(this.dtGLabel_SelectionChanged);
            // 
            // btUp
            // 
            this.btUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btUp.Location = new System.Drawing.Point(410, 566);
            this.btUp.Name = "btUp";
            this.btUp.Size = new System.Drawing.Size(56, 28);
            this.btUp.TabIndex = 9;
            this.btUp.Text = "↑";
            this.btUp.Click += new System.EventHandler(this.btUp_Click);
            // 
            // btUp5
            // 
            this.btUp5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btUp5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btUp5.Location = new System.Drawing.Point(470, 566);
            this.btUp5.Name = "btUp5";
            this.btUp5.Size = new System.Drawing.Size(56, 28);
            this.btUp5.TabIndex = 10;
            this.btUp5.Text = "↑5";
            this.btUp5.Click += new System.EventHandler(this.btUp5_Click);
            // 
            // btDown
            // 
            this.btDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDown.Location = new System.Drawing.Point(530, 566);
            this.btDown.Name = "btDown";
            this.btDown.Size = new System.Drawing.Size(56, 28);
            this.btDown.TabIndex = 11;
            this.btDown.Text = "↓";
            this.btDown.Click += new System.EventHandler(this.btDown_Click);
            // 
            // btDown5
            // 
            this.btDown5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDown5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDown5.Location = new System.Drawing.Point(590, 566);
            this.btDown5.Name = "btDown5";
            this.btDown5.Size = new System.Drawing.Size(56, 28);
            this.btDown5.TabIndex = 12;
            this.btDown5.Text = "↓5";
            this.btDown5.Click += new System.EventHandler(this.btDown5_Click);
            // 
            // btLeft
            // 
            this.btLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btLeft.Location = new System.Drawing.Point(650, 566);
            this.btLeft.Name = "btLeft";
            this.btLeft.Size = new System.Drawing.Size(56, 28);
            this.btLeft.TabIndex = 13;
            this.btLeft.Text = "←";
            this.btLeft.Click += new System.EventHandler(this.btLeft_Click);
            // 
            // btLeft5
            // 
            this.btLeft5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btLeft5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btLeft5.Location = new System.Drawing.Point(710, 566);
            this.btLeft5.Name = "btLeft5";
            this.btLeft5.Size = new System.Drawing.Size(56, 28);
            this.btLeft5.TabIndex = 14;
            this.btLeft5.Text = "←5";
            this.btLeft5.Click += new System.EventHandler(this.btLeft5_Click);
            // 
            // btRight
            // 
            this.btRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btRight.Location = new System.Drawing.Point(770, 566);
            this.btRight.Name = "btRight";
            this.btRight.Size = new System.Drawing.Size(56, 28);
            this.btRight.TabIndex = 15;
            this.btRight.Text = "→";
            this.btRight.Click += new System.EventHandler(this.btRight_Click);
            // 
            // btRight5
            // 
            this.btRight5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btRight5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btRight5.Location = new System.Drawing.Point(830, 566);
            this.btRight5.Name = "btRight5";
            this.btRight5.Size = new System.Drawing.Size(56, 28);
            this.btRight5.TabIndex = 16;
            this.btRight5.Text = "→5";
            this.btRight5.Click += new System.EventHandler(this.btRight5_Click);
            // 
            // btWidthD1
            // 
            this.btWidthD1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btWidthD1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btWidthD1.Location = new System.Drawing.Point(410, 596);
            this.btWidthD1.Name = "btWidthD1";
            this.btWidthD1.Size = new System.Drawing.Size(56, 28);
            this.btWidthD1.TabIndex = 17;
            this.btWidthD1.Text = "W-1";
            this.btWidthD1.Click += new System.EventHandler(this.btWidthD1_Click);
            // 
            // btWidthD5
            // 
            this.btWidthD5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btWidthD5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btWidthD5.Location = new System.Drawing.Point(470, 596);
            this.btWidthD5.Name = "btWidthD5";
            this.btWidthD5.Size = new System.Drawing.Size(56, 28);
            this.btWidthD5.TabIndex = 18;
            this.btWidthD5.Text = "W-5";
            this.btWidthD5.Click += new System.EventHandler(this.btWidthD5_Click);
            // 
            // btWidthI1
            // 
            this.btWidthI1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btWidthI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btWidthI1.Location = new System.Drawing.Point(530, 596);
            this.btWidthI1.Name = "btWidthI1";
            this.btWidthI1.Size = new System.Drawing.Size(56, 28);
            this.btWidthI1.TabIndex = 19;
            this.btWidthI1.Text = "W+1";
            this.btWidthI1.Click += new System.EventHandler(this.btWidthI1_Click);
            // 
            // btWidthI5
            // 
            this.btWidthI5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btWidthI5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btWidthI5.Location = new System.Drawing.Point(590, 596);
            this.btWidthI5.Name = "btWidthI5";
            this.btWidthI5.Size = new System.Drawing.Size(56, 28);
            this.btWidthI5.TabIndex = 20;
            this.btWidthI5.Text = "W+5";
            this.btWidthI5.Click += new System.EventHandler(this.btWidthI5_Click);
            // 
            // btHeightD1
            // 
            this.btHeightD1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btHeightD1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btHeightD1.Location = new System.Drawing.Point(650, 596);
            this.btHeightD1.Name = "btHeightD1";
            this.btHeightD1.Size = new System.Drawing.Size(56, 28);
            this.btHeightD1.TabIndex = 21;
            this.btHeightD1.Text = "H-1";
            this.btHeightD1.Click += new System.EventHandler(this.btHeightD1_Click);
            // 
            // btHeightD5
            // 
            this.btHeightD5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btHeightD5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btHeightD5.Location = new System.Drawing.Point(710, 596);
            this.btHeightD5.Name = "btHeightD5";
            this.btHeightD5.Size = new System.Drawing.Size(56, 28);
            this.btHeightD5.TabIndex = 22;
            this.btHeightD5.Text = "H-5";
            this.btHeightD5.Click += new System.EventHandler(this.btHeightD5_Click);
            // 
            // btHeightI1
            // 
            this.btHeightI1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btHeightI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btHeightI1.Location = new System.Drawing.Point(770, 596);
            this.btHeightI1.Name = "btHeightI1";
            this.btHeightI1.Size = new System.Drawing.Size(56, 28);
            this.btHeightI1.TabIndex = 23;
            this.btHeightI1.Text = "H+1";
            this.btHeightI1.Click += new System.EventHandler(this.btHeightI1_Click);
            // 
            // btHeightI5
            // 
            this.btHeightI5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btHeightI5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btHeightI5.Location = new System.Drawing.Point(830, 596);
            this.btHeightI5.Name = "btHeightI5";
            this.btHeightI5.Size = new System.Drawing.Size(56, 28);
            this.btHeightI5.TabIndex = 24;
            this.btHeightI5.Text = "H+5";
            this.btHeightI5.Click += new System.EventHandler(this.btHeightI5_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(8, 608);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 22);
            this.label1.TabIndex = 25;
            this.label1.Text = "ชื่อร้าน";
            // 
            // tbCompanyName
            // 
            this.tbCompanyName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCompanyName.Location = new System.Drawing.Point(110, 606);
            this.tbCompanyName.Name = "tbCompanyName";
            this.tbCompanyName.Size = new System.Drawing.Size(290, 22);
            this.tbCompanyName.TabIndex = 26;
            this.tbCompanyName.Text = "";
            this.tbCompanyName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCompanyName_KeyPress);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new System.Drawing.Point(8, 634);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 22);
            this.label3.TabIndex = 27;
            this.label3.Text = "คำนำหน้าราคา";
            // 
            // tbPricePrefix
            // 
            this.tbPricePrefix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbPricePrefix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPricePrefix.Location = new System.Drawing.Point(110, 632);
            this.tbPricePrefix.Name = "tbPricePrefix";
            this.tbPricePrefix.Size = new System.Drawing.Size(100, 22);
            this.tbPricePrefix.TabIndex = 28;
            this.tbPricePrefix.Text = "";
            this.tbPricePrefix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPricePrefix_KeyPress);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(216, 634);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 22);
            this.label4.TabIndex = 29;
            this.label4.Text = "คำต่อท้ายราคา";
            // 
            // tbPriceSuffix
            // 
            this.tbPriceSuffix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbPriceSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPriceSuffix.Location = new System.Drawing.Point(300, 632);
            this.tbPriceSuffix.Name = "tbPriceSuffix";
            this.tbPriceSuffix.Size = new System.Drawing.Size(100, 22);
            this.tbPriceSuffix.TabIndex = 30;
            this.tbPriceSuffix.Text = "";
            this.tbPriceSuffix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPriceSuffix_KeyPress);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(8, 660);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 22);
            this.label2.TabIndex = 31;
            this.label2.Text = "ราคาที่พิมพ์";
            // 
            // cbPrice1
            // 
            this.cbPrice1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbPrice1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrice1.Location = new System.Drawing.Point(110, 658);
            this.cbPrice1.Name = "cbPrice1";
            this.cbPrice1.Size = new System.Drawing.Size(80, 24);
            this.cbPrice1.TabIndex = 32;
            this.cbPrice1.Text = "ราคา 1";
            this.cbPrice1.CheckedChanged += new System.EventHandler(this.cbPrice1_CheckedChanged);
            // 
            // cbPrice2
            // 
            this.cbPrice2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbPrice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrice2.Location = new System.Drawing.Point(192, 658);
            this.cbPrice2.Name = "cbPrice2";
            this.cbPrice2.Size = new System.Drawing.Size(80, 24);
            this.cbPrice2.TabIndex = 33;
            this.cbPrice2.Text = "ราคา 2";
            this.cbPrice2.CheckedChanged += new System.EventHandler(this.cbPrice2_CheckedChanged);
            // 
            // cbPrice3
            // 
            this.cbPrice3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbPrice3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrice3.Location = new System.Drawing.Point(274, 658);
            this.cbPrice3.Name = "cbPrice3";
            this.cbPrice3.Size = new System.Drawing.Size(80, 24);
            this.cbPrice3.TabIndex = 34;
            this.cbPrice3.Text = "ราคา 3";
            this.cbPrice3.CheckedChanged += new System.EventHandler(this.cbPrice3_CheckedChanged);
            // 
            // cbMakeSpaceBetweenProduct
            // 
            this.cbMakeSpaceBetweenProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbMakeSpaceBetweenProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbMakeSpaceBetweenProduct.Location = new System.Drawing.Point(410, 630);
            this.cbMakeSpaceBetweenProduct.Name = "cbMakeSpaceBetweenProduct";
            this.cbMakeSpaceBetweenProduct.Size = new System.Drawing.Size(300, 24);
            this.cbMakeSpaceBetweenProduct.TabIndex = 35;
            this.cbMakeSpaceBetweenProduct.Text = "เว้น 1 แถว เวลาเปลี่ยนสินค้า";
            this.cbMakeSpaceBetweenProduct.CheckedChanged += new System.EventHandler(this.cbMakeSpaceBetweenProduct_CheckedChanged);
            // 
            // btDefault
            // 
            this.btDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDefault.BackColor = System.Drawing.Color.Yellow;
            this.btDefault.Location = new System.Drawing.Point(410, 658);
            this.btDefault.Name = "btDefault";
            this.btDefault.Size = new System.Drawing.Size(118, 32);
            this.btDefault.TabIndex = 36;
            this.btDefault.Text = "Default (ค่าเริ่มต้น)";
            this.btDefault.UseVisualStyleBackColor = false;
            this.btDefault.Click += new System.EventHandler(this.btDefault_Click);
            // 
            // bSave
            // 
            this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bSave.BackColor = System.Drawing.Color.LightGreen;
            this.bSave.Location = new System.Drawing.Point(762, 658);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(110, 32);
            this.bSave.TabIndex = 37;
            this.bSave.Text = "&Save (บันทึก)";
            this.bSave.UseVisualStyleBackColor = false;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btClose.BackColor = System.Drawing.Color.Salmon;
            this.btClose.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.Location = new System.Drawing.Point(888, 658);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(102, 32);
            this.btClose.TabIndex = 38;
            this.btClose.Text = "&Close";
            this.btClose.UseVisualStyleBackColor = false;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // fPrintFormBarcode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.lbLabelType);
            this.Controls.Add(this.lbLabel);
            this.Controls.Add(this.btImportFromFile);
            this.Controls.Add(this.btExportToFile);
            this.Controls.Add(this.btEditLangPageNormal);
            this.Controls.Add(this.lbPagePosition);
            this.Controls.Add(this.dtGPage);
            this.Controls.Add(this.lbPositionInLabel);
            this.Controls.Add(this.dtGLabel);
            this.Controls.Add(this.btUp);
            this.Controls.Add(this.btUp5);
            this.Controls.Add(this.btDown);
            this.Controls.Add(this.btDown5);
            this.Controls.Add(this.btLeft);
            this.Controls.Add(this.btLeft5);
            this.Controls.Add(this.btRight);
            this.Controls.Add(this.btRight5);
            this.Controls.Add(this.btWidthD1);
            this.Controls.Add(this.btWidthD5);
            this.Controls.Add(this.btWidthI1);
            this.Controls.Add(this.btWidthI5);
            this.Controls.Add(this.btHeightD1);
            this.Controls.Add(this.btHeightD5);
            this.Controls.Add(this.btHeightI1);
            this.Controls.Add(this.btHeightI5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbCompanyName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbPricePrefix);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbPriceSuffix);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbPrice1);
            this.Controls.Add(this.cbPrice2);
            this.Controls.Add(this.cbPrice3);
            this.Controls.Add(this.cbMakeSpaceBetweenProduct);
            this.Controls.Add(this.btDefault);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.btClose);
            this.Name = "fPrintFormBarcode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Print Form Barcode (ตั้งค่าการพิมพ์บาร์โค้ด)";
            this.Load += new System.EventHandler(this.fPrintFormBarcode_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.fPrintFormBarcode_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.fPrintFormBarcode_MouseClick);
            ((System.ComponentModel.ISupportInitialize)(this.dtGPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGLabel)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

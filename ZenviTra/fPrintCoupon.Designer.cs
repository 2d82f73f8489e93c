namespace ZenviTra
{
	partial class fPrintCoupon
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public System.Windows.Forms.Label lbTotalNumLabel;
        public System.Windows.Forms.TextBox tbStartAt;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label20;
        public System.Windows.Forms.Label label21;
        public System.Windows.Forms.Label label22;
        public System.Windows.Forms.Label label18;
        public System.Windows.Forms.Label label19;
        public System.Windows.Forms.Label label17;
        public System.Windows.Forms.Label label16;
        public System.Windows.Forms.Label lbNumLabelPerPage;
        public System.Windows.Forms.Label lbGapLabelHeight;
        public System.Windows.Forms.Label lbGapLabelWidth;
        public System.Windows.Forms.Label lbLabelHeight;
        public System.Windows.Forms.Label lbLabelWidth;
        public System.Windows.Forms.Label lbPageHeight;
        public System.Windows.Forms.Label lbPageWidth;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label lbGapLabelHeightPre;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btPaperSetting;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btAdd;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btPrint;
        private System.Windows.Forms.Label lbLabelList;
        public Janus.Windows.GridEX.GridEX dtG01;
        public System.Windows.Forms.Label lbNumberItems;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
            this.lbTotalNumLabel = new System.Windows.Forms.Label();
            this.tbStartAt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lbNumLabelPerPage = new System.Windows.Forms.Label();
            this.lbGapLabelHeight = new System.Windows.Forms.Label();
            this.lbGapLabelWidth = new System.Windows.Forms.Label();
            this.lbLabelHeight = new System.Windows.Forms.Label();
            this.lbLabelWidth = new System.Windows.Forms.Label();
            this.lbPageHeight = new System.Windows.Forms.Label();
            this.lbPageWidth = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbGapLabelHeightPre = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btPaperSetting = new System.Windows.Forms.Button();
            this.lbLabelList = new System.Windows.Forms.Label();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.btDelete = new System.Windows.Forms.Button();
            this.btAdd = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btPrint = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTotalNumLabel
            // 
            this.lbTotalNumLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTotalNumLabel.BackColor = System.Drawing.Color.Transparent;
            this.lbTotalNumLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalNumLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbTotalNumLabel.Location = new System.Drawing.Point(389, 9);
            this.lbTotalNumLabel.Name = "lbTotalNumLabel";
            this.lbTotalNumLabel.Size = new System.Drawing.Size(114, 24);
            this.lbTotalNumLabel.TabIndex = 0;
            this.lbTotalNumLabel.Text = "0 ดวง";
            this.lbTotalNumLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // tbStartAt
            // 
            this.tbStartAt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbStartAt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbStartAt.ForeColor = System.Drawing.Color.Green;
            this.tbStartAt.Location = new System.Drawing.Point(761, 204);
            this.tbStartAt.MaxLength = 12;
            this.tbStartAt.Name = "tbStartAt";
            this.tbStartAt.Size = new System.Drawing.Size(63, 26);
            this.tbStartAt.TabIndex = 26;
            this.tbStartAt.Text = "1";
            this.tbStartAt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbStartAt.Enter += new System.EventHandler(this.tbStartAt_Enter);
            this.tbStartAt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbStartAt_KeyPress);
            this.tbStartAt.Leave += new System.EventHandler(this.tbStartAt_Leave);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(617, 206);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(138, 24);
            this.label5.TabIndex = 25;
            this.label5.Text = "(&S). เริ่มพิมพ์จากดวงที่";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label20.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label20.Location = new System.Drawing.Point(830, 179);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(42, 24);
            this.label20.TabIndex = 24;
            this.label20.Text = "ดวง";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label21.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label21.Location = new System.Drawing.Point(830, 155);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(42, 24);
            this.label21.TabIndex = 21;
            this.label21.Text = "cm";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label22
            // 
            this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label22.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label22.Location = new System.Drawing.Point(830, 131);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(42, 24);
            this.label22.TabIndex = 18;
            this.label22.Text = "cm";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label18.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label18.Location = new System.Drawing.Point(830, 107);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(42, 24);
            this.label18.TabIndex = 15;
            this.label18.Text = "cm";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label19.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label19.Location = new System.Drawing.Point(830, 83);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(42, 24);
            this.label19.TabIndex = 12;
            this.label19.Text = "cm";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label17.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label17.Location = new System.Drawing.Point(830, 59);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(42, 24);
            this.label17.TabIndex = 9;
            this.label17.Text = "cm";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label16.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label16.Location = new System.Drawing.Point(830, 35);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(42, 24);
            this.label16.TabIndex = 6;
            this.label16.Text = "cm";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumLabelPerPage
            // 
            this.lbNumLabelPerPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumLabelPerPage.BackColor = System.Drawing.Color.Transparent;
            this.lbNumLabelPerPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbNumLabelPerPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumLabelPerPage.ForeColor = System.Drawing.Color.Red;
            this.lbNumLabelPerPage.Location = new System.Drawing.Point(761, 179);
            this.lbNumLabelPerPage.Name = "lbNumLabelPerPage";
            this.lbNumLabelPerPage.Size = new System.Drawing.Size(63, 24);
            this.lbNumLabelPerPage.TabIndex = 23;
            this.lbNumLabelPerPage.Text = "0";
            this.lbNumLabelPerPage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbGapLabelHeight
            // 
            this.lbGapLabelHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbGapLabelHeight.BackColor = System.Drawing.Color.Transparent;
            this.lbGapLabelHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbGapLabelHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbGapLabelHeight.ForeColor = System.Drawing.Color.Blue;
            this.lbGapLabelHeight.Location = new System.Drawing.Point(761, 155);
            this.lbGapLabelHeight.Name = "lbGapLabelHeight";
            this.lbGapLabelHeight.Size = new System.Drawing.Size(63, 24);
            this.lbGapLabelHeight.TabIndex = 20;
            this.lbGapLabelHeight.Text = "0";
            this.lbGapLabelHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbGapLabelWidth
            // 
            this.lbGapLabelWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbGapLabelWidth.BackColor = System.Drawing.Color.Transparent;
            this.lbGapLabelWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbGapLabelWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbGapLabelWidth.ForeColor = System.Drawing.Color.Blue;
            this.lbGapLabelWidth.Location = new System.Drawing.Point(761, 131);
            this.lbGapLabelWidth.Name = "lbGapLabelWidth";
            this.lbGapLabelWidth.Size = new System.Drawing.Size(63, 24);
            this.lbGapLabelWidth.TabIndex = 17;
            this.lbGapLabelWidth.Text = "0";
            this.lbGapLabelWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbLabelHeight
            // 
            this.lbLabelHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLabelHeight.BackColor = System.Drawing.Color.Transparent;
            this.lbLabelHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbLabelHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLabelHeight.ForeColor = System.Drawing.Color.Blue;
            this.lbLabelHeight.Location = new System.Drawing.Point(761, 107);
            this.lbLabelHeight.Name = "lbLabelHeight";
            this.lbLabelHeight.Size = new System.Drawing.Size(63, 24);
            this.lbLabelHeight.TabIndex = 14;
            this.lbLabelHeight.Text = "0";
            this.lbLabelHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbLabelWidth
            // 
            this.lbLabelWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLabelWidth.BackColor = System.Drawing.Color.Transparent;
            this.lbLabelWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbLabelWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLabelWidth.ForeColor = System.Drawing.Color.Blue;
            this.lbLabelWidth.Location = new System.Drawing.Point(761, 83);
            this.lbLabelWidth.Name = "lbLabelWidth";
            this.lbLabelWidth.Size = new System.Drawing.Size(63, 24);
            this.lbLabelWidth.TabIndex = 11;
            this.lbLabelWidth.Text = "0";
            this.lbLabelWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPageHeight
            // 
            this.lbPageHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPageHeight.BackColor = System.Drawing.Color.Transparent;
            this.lbPageHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbPageHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPageHeight.ForeColor = System.Drawing.Color.Blue;
            this.lbPageHeight.Location = new System.Drawing.Point(761, 59);
            this.lbPageHeight.Name = "lbPageHeight";
            this.lbPageHeight.Size = new System.Drawing.Size(63, 24);
            this.lbPageHeight.TabIndex = 8;
            this.lbPageHeight.Text = "0";
            this.lbPageHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPageWidth
            // 
            this.lbPageWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPageWidth.BackColor = System.Drawing.Color.Transparent;
            this.lbPageWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbPageWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPageWidth.ForeColor = System.Drawing.Color.Blue;
            this.lbPageWidth.Location = new System.Drawing.Point(761, 35);
            this.lbPageWidth.Name = "lbPageWidth";
            this.lbPageWidth.Size = new System.Drawing.Size(63, 24);
            this.lbPageWidth.TabIndex = 5;
            this.lbPageWidth.Text = "0";
            this.lbPageWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label7.Location = new System.Drawing.Point(617, 179);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(138, 24);
            this.label7.TabIndex = 22;
            this.label7.Text = "จำนวน Label ต่อหน้า";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbGapLabelHeightPre
            // 
            this.lbGapLabelHeightPre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbGapLabelHeightPre.BackColor = System.Drawing.Color.Transparent;
            this.lbGapLabelHeightPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbGapLabelHeightPre.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbGapLabelHeightPre.Location = new System.Drawing.Point(617, 155);
            this.lbGapLabelHeightPre.Name = "lbGapLabelHeightPre";
            this.lbGapLabelHeightPre.Size = new System.Drawing.Size(138, 24);
            this.lbGapLabelHeightPre.TabIndex = 19;
            this.lbGapLabelHeightPre.Text = "Gap Label ด้านสูง";
            this.lbGapLabelHeightPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label6.Location = new System.Drawing.Point(617, 131);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(138, 24);
            this.label6.TabIndex = 16;
            this.label6.Text = "Gap Label ด้านกว้าง";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(617, 107);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(138, 24);
            this.label3.TabIndex = 13;
            this.label3.Text = "ความสูง Label";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(617, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(138, 24);
            this.label4.TabIndex = 10;
            this.label4.Text = "ความกว้าง Label";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(617, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(138, 24);
            this.label2.TabIndex = 7;
            this.label2.Text = "ความสูง กระดาษ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(617, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(138, 24);
            this.label1.TabIndex = 4;
            this.label1.Text = "ความกว้าง กระดาษ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btPaperSetting
            // 
            this.btPaperSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btPaperSetting.BackColor = System.Drawing.Color.MistyRose;
            this.btPaperSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPaperSetting.Location = new System.Drawing.Point(12, 472);
            this.btPaperSetting.Name = "btPaperSetting";
            this.btPaperSetting.Size = new System.Drawing.Size(335, 32);
            this.btPaperSetting.TabIndex = 30;
            this.btPaperSetting.Text = "Pape&r Setting (ตั้งค่ากระดาษที่ใช้พิมพ์ Label)";
            this.btPaperSetting.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPaperSetting.UseVisualStyleBackColor = false;
            this.btPaperSetting.Click += new System.EventHandler(this.btPaperSetting_Click);
            // 
            // lbLabelList
            // 
            this.lbLabelList.BackColor = System.Drawing.Color.Transparent;
            this.lbLabelList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLabelList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbLabelList.Location = new System.Drawing.Point(12, 10);
            this.lbLabelList.Name = "lbLabelList";
            this.lbLabelList.Size = new System.Drawing.Size(332, 23);
            this.lbLabelList.TabIndex = 2;
            this.lbLabelList.Text = "Coupon Lis&t (รายการ คูปอง)";
            this.lbLabelList.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtG01
            // 
            this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtG01.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtG01.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.SingleCell;
            this.dtG01.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtG01.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtG01.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Dotted;
            this.dtG01.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtG01.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxVisible = false;
            this.dtG01.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtG01.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtG01.Location = new System.Drawing.Point(12, 35);
            this.dtG01.Name = "dtG01";
            this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtG01.Size = new System.Drawing.Size(599, 388);
            this.dtG01.TabIndex = 3;
            this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtG01.CellEdited += new Janus.Windows.GridEX.ColumnActionEventHandler(this.dtG01_CellEdited);
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(509, 9);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(102, 24);
            this.lbNumberItems.TabIndex = 1;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDelete.BackColor = System.Drawing.Color.Lavender;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new System.Drawing.Point(151, 425);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(153, 32);
            this.btDelete.TabIndex = 28;
            this.btDelete.Text = "&Delete (ลบรายการ)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btAdd
            // 
            this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAdd.BackColor = System.Drawing.Color.Lavender;
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAdd.Location = new System.Drawing.Point(12, 425);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(136, 32);
            this.btAdd.TabIndex = 27;
            this.btAdd.Text = "&Add (เพิ่มคูปอง)";
            this.btAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(763, 472);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(109, 32);
            this.btCancel.TabIndex = 31;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btPrint
            // 
            this.btPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btPrint.BackColor = System.Drawing.Color.Aquamarine;
            this.btPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrint.Image = global::ZenviTra.Properties.Resources.Printsmall;
            this.btPrint.Location = new System.Drawing.Point(307, 425);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(196, 32);
            this.btPrint.TabIndex = 29;
            this.btPrint.Text = "&Print Coupon (พิมพ์คูปอง)";
            this.btPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPrint.UseVisualStyleBackColor = false;
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // fPrintCoupon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.ClientSize = new System.Drawing.Size(884, 516);
            this.Controls.Add(this.lbTotalNumLabel);
            this.Controls.Add(this.tbStartAt);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.lbNumLabelPerPage);
            this.Controls.Add(this.lbGapLabelHeight);
            this.Controls.Add(this.lbGapLabelWidth);
            this.Controls.Add(this.lbLabelHeight);
            this.Controls.Add(this.lbLabelWidth);
            this.Controls.Add(this.lbPageHeight);
            this.Controls.Add(this.lbPageWidth);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbGapLabelHeightPre);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btPaperSetting);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.lbLabelList);
            this.Controls.Add(this.dtG01);
            this.Controls.Add(this.lbNumberItems);
            this.Name = "fPrintCoupon";
            this.ShowInTaskbar = false;
            this.Text = "Print Coupon (พิมพ์คูปอง)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fPrintCoupon_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion
	}
}

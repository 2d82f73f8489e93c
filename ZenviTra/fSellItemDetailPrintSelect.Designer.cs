namespace ZenviTra
{
    partial class fSellItemDetailPrintSelect
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cbPrinter;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbPaper3;
        public System.Windows.Forms.CheckBox cbPrintBuyPriceAndProfit;
        public System.Windows.Forms.CheckBox cbPrintPreview;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btSetColumn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.cbPrinter = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbPaper3 = new System.Windows.Forms.RadioButton();
            this.cbPrintBuyPriceAndProfit = new System.Windows.Forms.CheckBox();
            this.cbPrintPreview = new System.Windows.Forms.CheckBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btSetColumn = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(221, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "เลือกเครื่องพิมพ์ (Se&lect Printer)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPrinter
            // 
            this.cbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrinter.Location = new System.Drawing.Point(239, 9);
            this.cbPrinter.Name = "cbPrinter";
            this.cbPrinter.Size = new System.Drawing.Size(330, 24);
            this.cbPrinter.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbPaper3);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox2.Location = new System.Drawing.Point(12, 45);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(557, 56);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " เลือกขนาดกระดาษ ";
            // 
            // rbPaper3
            // 
            this.rbPaper3.Location = new System.Drawing.Point(27, 22);
            this.rbPaper3.Name = "rbPaper3";
            this.rbPaper3.Size = new System.Drawing.Size(300, 24);
            this.rbPaper3.TabIndex = 0;
            this.rbPaper3.Text = "&Z ) ขนาด (9 x 11 นิ้ว)";
            this.rbPaper3.CheckedChanged += new System.EventHandler(this.rbPaper3_CheckedChanged);
            // 
            // cbPrintBuyPriceAndProfit
            // 
            this.cbPrintBuyPriceAndProfit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintBuyPriceAndProfit.Location = new System.Drawing.Point(15, 110);
            this.cbPrintBuyPriceAndProfit.Name = "cbPrintBuyPriceAndProfit";
            this.cbPrintBuyPriceAndProfit.Size = new System.Drawing.Size(554, 24);
            this.cbPrintBuyPriceAndProfit.TabIndex = 3;
            this.cbPrintBuyPriceAndProfit.Text = "&Print Cost and Profit (พิมพ์ ต้นทุนและกำไรในรายงาน)";
            // 
            // cbPrintPreview
            // 
            this.cbPrintPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintPreview.Location = new System.Drawing.Point(15, 146);
            this.cbPrintPreview.Name = "cbPrintPreview";
            this.cbPrintPreview.Size = new System.Drawing.Size(300, 27);
            this.cbPrintPreview.TabIndex = 4;
            this.cbPrintPreview.Text = "Print Previe&w (แสดงตัวอย่างก่อนพิมพ์)";
            // 
            // btOK
            // 
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(373, 143);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(95, 32);
            this.btOK.TabIndex = 5;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(474, 143);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(95, 32);
            this.btCancel.TabIndex = 6;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btSetColumn
            // 
            this.btSetColumn.BackColor = System.Drawing.Color.Aquamarine;
            this.btSetColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSetColumn.Location = new System.Drawing.Point(15, 181);
            this.btSetColumn.Name = "btSetColumn";
            this.btSetColumn.Size = new System.Drawing.Size(554, 32);
            this.btSetColumn.TabIndex = 7;
            this.btSetColumn.Text = "&0. กำหนดหัวข้อที่ต้องการพิมพ์ [มีผลเฉพาะเครื่องนี้เท่านั้น]";
            this.btSetColumn.UseVisualStyleBackColor = false;
            this.btSetColumn.Click += new System.EventHandler(this.btSetColumn_Click);
            // 
            // fSellItemDetailPrintSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(581, 225);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbPrinter);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cbPrintBuyPriceAndProfit);
            this.Controls.Add(this.cbPrintPreview);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSetColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fSellItemDetailPrintSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sell Item Print Select (พิมพ์รายงานการขายสินค้า)";
            this.Load += new System.EventHandler(this.fSellItemDetailPrintSelect_Load);
            this.Shown += new System.EventHandler(this.fSellItemDetailPrintSelect_Shown);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

namespace ZenviTra
{
    partial class fCNCustomerAddNumExpire
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lbProductName;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lbExpireDate;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lbLotNumber;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox tbNumber;
        public System.Windows.Forms.Label lbNumExpireAvailable;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;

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
            this.label1 = new System.Windows.Forms.Label();
            this.lbProductName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbExpireDate = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbLotNumber = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.lbNumExpireAvailable = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Text = "ชื่อสินค้า";
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Size = new System.Drawing.Size(180, 24);
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Name = "label1";
            // 
            // lbProductName
            // 
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.Location = new System.Drawing.Point(198, 12);
            this.lbProductName.Size = new System.Drawing.Size(220, 24);
            this.lbProductName.Text = "";
            this.lbProductName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbProductName.Name = "lbProductName";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Text = "Expire Date (วันที่หมดอายุ)";
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Size = new System.Drawing.Size(180, 24);
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Name = "label2";
            // 
            // lbExpireDate
            // 
            this.lbExpireDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbExpireDate.Location = new System.Drawing.Point(198, 42);
            this.lbExpireDate.Size = new System.Drawing.Size(220, 24);
            this.lbExpireDate.Text = "Expire Date";
            this.lbExpireDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbExpireDate.Name = "lbExpireDate";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Text = "Lot Number";
            this.label3.Location = new System.Drawing.Point(12, 72);
            this.label3.Size = new System.Drawing.Size(180, 24);
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Name = "label3";
            // 
            // lbLotNumber
            // 
            this.lbLotNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLotNumber.Location = new System.Drawing.Point(198, 72);
            this.lbLotNumber.Size = new System.Drawing.Size(220, 24);
            this.lbLotNumber.Text = "";
            this.lbLotNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbLotNumber.Name = "lbLotNumber";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Text = "&Number (จำนวน)";
            this.label4.Location = new System.Drawing.Point(12, 102);
            this.label4.Size = new System.Drawing.Size(180, 24);
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Name = "label4";
            // 
            // tbNumber
            // 
            this.tbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumber.Location = new System.Drawing.Point(198, 102);
            this.tbNumber.Size = new System.Drawing.Size(220, 24);
            this.tbNumber.Text = "0";
            this.tbNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNumber.MaxLength = 12;
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.TabIndex = 0;
            this.tbNumber.Enter += new System.EventHandler(this.tbNumber_Enter);
            this.tbNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumber_KeyPress);
            this.tbNumber.Leave += new System.EventHandler(this.tbNumber_Leave);
            // 
            // lbNumExpireAvailable
            // 
            this.lbNumExpireAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumExpireAvailable.Location = new System.Drawing.Point(198, 132);
            this.lbNumExpireAvailable.Size = new System.Drawing.Size(220, 24);
            this.lbNumExpireAvailable.Text = "MAX ( 0 )";
            this.lbNumExpireAvailable.Name = "lbNumExpireAvailable";
            // 
            // btOK
            // 
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Text = "&OK";
            this.btOK.Location = new System.Drawing.Point(198, 170);
            this.btOK.Size = new System.Drawing.Size(118, 36);
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.Name = "btOK";
            this.btOK.TabIndex = 1;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Text = "&Close";
            this.btCancel.Location = new System.Drawing.Point(322, 170);
            this.btCancel.Size = new System.Drawing.Size(118, 36);
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 2;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fCNCustomerAddNumExpire
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 218);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbExpireDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbLotNumber);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.lbNumExpireAvailable);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "fCNCustomerAddNumExpire";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Credit Note Customer Add Num Expire";
            this.Load += new System.EventHandler(this.fCNCustomerAddNumExpire_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

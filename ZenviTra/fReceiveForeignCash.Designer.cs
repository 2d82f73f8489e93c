namespace ZenviTra
{
    partial class fReceiveForeignCash
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lbCurrencyName;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lbExchangeRate;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox tbCash;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label lbSystemCash;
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
            this.lbCurrencyName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbExchangeRate = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbCash = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lbSystemCash = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Text = "ชื่อเงินตรา";
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Size = new System.Drawing.Size(300, 24);
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Name = "label1";
            // 
            // lbCurrencyName
            // 
            this.lbCurrencyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCurrencyName.Location = new System.Drawing.Point(318, 12);
            this.lbCurrencyName.Size = new System.Drawing.Size(240, 24);
            this.lbCurrencyName.Text = "";
            this.lbCurrencyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCurrencyName.Name = "lbCurrencyName";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Text = "Buying Rates (ใช้ตอนรับเงินจากการขายสินค้า)";
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Size = new System.Drawing.Size(300, 24);
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Name = "label2";
            // 
            // lbExchangeRate
            // 
            this.lbExchangeRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbExchangeRate.Location = new System.Drawing.Point(318, 42);
            this.lbExchangeRate.Size = new System.Drawing.Size(240, 24);
            this.lbExchangeRate.Text = "0";
            this.lbExchangeRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbExchangeRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbExchangeRate.Name = "lbExchangeRate";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Text = "Cas&h (เงินสด)";
            this.label3.Location = new System.Drawing.Point(12, 72);
            this.label3.Size = new System.Drawing.Size(300, 24);
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Name = "label3";
            // 
            // tbCash
            // 
            this.tbCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCash.Location = new System.Drawing.Point(318, 72);
            this.tbCash.Size = new System.Drawing.Size(240, 24);
            this.tbCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCash.Text = "0";
            this.tbCash.MaxLength = 12;
            this.tbCash.Name = "tbCash";
            this.tbCash.TabIndex = 0;
            this.tbCash.Enter += new System.EventHandler(this.tbCash_Enter);
            this.tbCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCash_KeyPress);
            this.tbCash.TextChanged += new System.EventHandler(this.tbCash_TextChanged);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Text = "= ";
            this.label4.Location = new System.Drawing.Point(12, 102);
            this.label4.Size = new System.Drawing.Size(300, 24);
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Name = "label4";
            // 
            // lbSystemCash
            // 
            this.lbSystemCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSystemCash.Location = new System.Drawing.Point(318, 102);
            this.lbSystemCash.Size = new System.Drawing.Size(240, 24);
            this.lbSystemCash.Text = "0";
            this.lbSystemCash.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSystemCash.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSystemCash.ForeColor = System.Drawing.Color.Red;
            this.lbSystemCash.Name = "lbSystemCash";
            // 
            // btOK
            // 
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Text = "&OK";
            this.btOK.Location = new System.Drawing.Point(318, 140);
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
            this.btCancel.Text = "&Cancel";
            this.btCancel.Location = new System.Drawing.Point(442, 140);
            this.btCancel.Size = new System.Drawing.Size(118, 36);
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 2;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fReceiveForeignCash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 188);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbCurrencyName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbExchangeRate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbCash);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbSystemCash);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "fReceiveForeignCash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cash (เงินสด)";
            this.Load += new System.EventHandler(this.fReceiveForeignCash_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

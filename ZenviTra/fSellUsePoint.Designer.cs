namespace ZenviTra
{
    partial class fSellUsePoint
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lbPointBeforeUse;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lbMoneyPerPoint;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox tbPointUse;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label lbDiscountMoney;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label lbPointAfterUse;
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
            this.lbPointBeforeUse = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbMoneyPerPoint = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbPointUse = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lbDiscountMoney = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbPointAfterUse = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 28);
            this.label1.TabIndex = 0;
            this.label1.Text = "Point ที่ลูกค้ามีอยู่";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPointBeforeUse
            // 
            this.lbPointBeforeUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPointBeforeUse.Location = new System.Drawing.Point(218, 12);
            this.lbPointBeforeUse.Name = "lbPointBeforeUse";
            this.lbPointBeforeUse.Size = new System.Drawing.Size(180, 28);
            this.lbPointBeforeUse.TabIndex = 1;
            this.lbPointBeforeUse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbPointBeforeUse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(12, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(200, 28);
            this.label2.TabIndex = 2;
            this.label2.Text = "มูลค่าต่อ 1 Point (บาท)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMoneyPerPoint
            // 
            this.lbMoneyPerPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMoneyPerPoint.Location = new System.Drawing.Point(218, 46);
            this.lbMoneyPerPoint.Name = "lbMoneyPerPoint";
            this.lbMoneyPerPoint.Size = new System.Drawing.Size(180, 28);
            this.lbMoneyPerPoint.TabIndex = 3;
            this.lbMoneyPerPoint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbMoneyPerPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new System.Drawing.Point(12, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(200, 28);
            this.label3.TabIndex = 4;
            this.label3.Text = "จำนวน Point ที่ใช้";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbPointUse
            // 
            this.tbPointUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPointUse.Location = new System.Drawing.Point(218, 80);
            this.tbPointUse.Name = "tbPointUse";
            this.tbPointUse.Size = new System.Drawing.Size(180, 28);
            this.tbPointUse.TabIndex = 5;
            this.tbPointUse.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPointUse.TextChanged += new System.EventHandler(this.tbPointUse_TextChanged);
            this.tbPointUse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPointUse_KeyPress);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(12, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(200, 28);
            this.label4.TabIndex = 6;
            this.label4.Text = "ส่วนลดที่ได้ (บาท)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDiscountMoney
            // 
            this.lbDiscountMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDiscountMoney.Location = new System.Drawing.Point(218, 114);
            this.lbDiscountMoney.Name = "lbDiscountMoney";
            this.lbDiscountMoney.Size = new System.Drawing.Size(180, 28);
            this.lbDiscountMoney.TabIndex = 7;
            this.lbDiscountMoney.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDiscountMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Location = new System.Drawing.Point(12, 148);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(200, 28);
            this.label5.TabIndex = 8;
            this.label5.Text = "Point คงเหลือ";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPointAfterUse
            // 
            this.lbPointAfterUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPointAfterUse.Location = new System.Drawing.Point(218, 148);
            this.lbPointAfterUse.Name = "lbPointAfterUse";
            this.lbPointAfterUse.Size = new System.Drawing.Size(180, 28);
            this.lbPointAfterUse.TabIndex = 9;
            this.lbPointAfterUse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbPointAfterUse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btOK
            // 
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(202, 190);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(95, 32);
            this.btOK.TabIndex = 10;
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
            this.btCancel.Location = new System.Drawing.Point(303, 190);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(95, 32);
            this.btCancel.TabIndex = 11;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fSellUsePoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Moccasin;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(410, 234);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbPointBeforeUse);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbMoneyPerPoint);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbPointUse);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbDiscountMoney);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbPointAfterUse);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fSellUsePoint";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Use Point ( ใช้ Point เป็นส่วนลด )";
            this.Load += new System.EventHandler(this.fSellUsePoint_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

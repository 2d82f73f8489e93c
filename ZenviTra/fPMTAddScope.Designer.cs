namespace ZenviTra
{
    partial class fPMTAddScope
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbProductGroup;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbBrand;
        private System.Windows.Forms.Label lbNumber;
        public System.Windows.Forms.TextBox tbNumber;
        private System.Windows.Forms.Label lbPrice;
        public System.Windows.Forms.TextBox tbPrice;
        private System.Windows.Forms.Label lbDiscountP;
        public System.Windows.Forms.TextBox tbDiscountP;
        private System.Windows.Forms.Label lbDiscountM;
        public System.Windows.Forms.TextBox tbDiscountM;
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
            this.cbProductGroup = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbBrand = new System.Windows.Forms.ComboBox();
            this.lbNumber = new System.Windows.Forms.Label();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.lbPrice = new System.Windows.Forms.Label();
            this.tbPrice = new System.Windows.Forms.TextBox();
            this.lbDiscountP = new System.Windows.Forms.Label();
            this.tbDiscountP = new System.Windows.Forms.TextBox();
            this.lbDiscountM = new System.Windows.Forms.Label();
            this.tbDiscountM = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "กลุ่มสินค้า";
            // 
            // cbProductGroup
            // 
            this.cbProductGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductGroup.Location = new System.Drawing.Point(136, 12);
            this.cbProductGroup.Name = "cbProductGroup";
            this.cbProductGroup.Size = new System.Drawing.Size(272, 24);
            this.cbProductGroup.TabIndex = 1;
            this.cbProductGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 22);
            this.label2.TabIndex = 2;
            this.label2.Text = "ยี่ห้อสินค้า";
            // 
            // cbBrand
            // 
            this.cbBrand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBrand.Location = new System.Drawing.Point(136, 42);
            this.cbBrand.Name = "cbBrand";
            this.cbBrand.Size = new System.Drawing.Size(272, 24);
            this.cbBrand.TabIndex = 3;
            this.cbBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbNumber
            // 
            this.lbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumber.Location = new System.Drawing.Point(12, 76);
            this.lbNumber.Name = "lbNumber";
            this.lbNumber.Size = new System.Drawing.Size(120, 22);
            this.lbNumber.TabIndex = 4;
            this.lbNumber.Text = "N&umber (จำนวน)";
            // 
            // tbNumber
            // 
            this.tbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumber.Location = new System.Drawing.Point(136, 74);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(120, 22);
            this.tbNumber.TabIndex = 5;
            this.tbNumber.Text = "1";
            this.tbNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            // 
            // lbPrice
            // 
            this.lbPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPrice.Location = new System.Drawing.Point(12, 106);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new System.Drawing.Size(120, 22);
            this.lbPrice.TabIndex = 6;
            this.lbPrice.Text = "ราคาพิเศษ";
            // 
            // tbPrice
            // 
            this.tbPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPrice.Location = new System.Drawing.Point(136, 104);
            this.tbPrice.Name = "tbPrice";
            this.tbPrice.Size = new System.Drawing.Size(120, 22);
            this.tbPrice.TabIndex = 7;
            this.tbPrice.Text = "0";
            this.tbPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            // 
            // lbDiscountP
            // 
            this.lbDiscountP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDiscountP.Location = new System.Drawing.Point(12, 136);
            this.lbDiscountP.Name = "lbDiscountP";
            this.lbDiscountP.Size = new System.Drawing.Size(120, 22);
            this.lbDiscountP.TabIndex = 8;
            this.lbDiscountP.Text = "ส่วนลด %";
            // 
            // tbDiscountP
            // 
            this.tbDiscountP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbDiscountP.Location = new System.Drawing.Point(136, 134);
            this.tbDiscountP.Name = "tbDiscountP";
            this.tbDiscountP.Size = new System.Drawing.Size(120, 22);
            this.tbDiscountP.TabIndex = 9;
            this.tbDiscountP.Text = "0";
            this.tbDiscountP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            // 
            // lbDiscountM
            // 
            this.lbDiscountM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDiscountM.Location = new System.Drawing.Point(12, 166);
            this.lbDiscountM.Name = "lbDiscountM";
            this.lbDiscountM.Size = new System.Drawing.Size(120, 22);
            this.lbDiscountM.TabIndex = 10;
            this.lbDiscountM.Text = "ส่วนลด บาท";
            // 
            // tbDiscountM
            // 
            this.tbDiscountM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbDiscountM.Location = new System.Drawing.Point(136, 164);
            this.tbDiscountM.Name = "tbDiscountM";
            this.tbDiscountM.Size = new System.Drawing.Size(120, 22);
            this.tbDiscountM.TabIndex = 11;
            this.tbDiscountM.Text = "0";
            this.tbDiscountM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            // 
            // btOK
            // 
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.BackColor = System.Drawing.Color.LightGreen;
            this.btOK.Location = new System.Drawing.Point(180, 206);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(110, 32);
            this.btOK.TabIndex = 12;
            this.btOK.Text = "&OK";
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Location = new System.Drawing.Point(298, 206);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(110, 32);
            this.btCancel.TabIndex = 13;
            this.btCancel.Text = "&Cancel";
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fPMTAddScope
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 250);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbProductGroup);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbBrand);
            this.Controls.Add(this.lbNumber);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.lbPrice);
            this.Controls.Add(this.tbPrice);
            this.Controls.Add(this.lbDiscountP);
            this.Controls.Add(this.tbDiscountP);
            this.Controls.Add(this.lbDiscountM);
            this.Controls.Add(this.tbDiscountM);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Name = "fPMTAddScope";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Scope (เพิ่มกลุ่มสินค้า / ยี่ห้อ)";
            this.Load += new System.EventHandler(this.fPMTAddScope_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

namespace ZenviTra
{
    partial class fProductUnitAddEdit
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label lbProductName;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbLUnit;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbBarcode;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox tbNumMPerLUnit;
        public System.Windows.Forms.ComboBox cbMUnit;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label lbNumSPerLUnit;
        public System.Windows.Forms.Label lbSUnit;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox tbPrice1;
        public System.Windows.Forms.TextBox tbPrice2;
        public System.Windows.Forms.TextBox tbPrice3;
        public System.Windows.Forms.TextBox tbPrice4;
        public System.Windows.Forms.TextBox tbPrice5;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox tbMinPrice;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox tbNumPrice2;
        public System.Windows.Forms.TextBox tbNumPrice3;
        public System.Windows.Forms.TextBox tbNumPrice4;
        public System.Windows.Forms.TextBox tbNumPrice5;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.ComboBox cbProductVolume;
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
            this.lbProductName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbLUnit = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbBarcode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbNumMPerLUnit = new System.Windows.Forms.TextBox();
            this.cbMUnit = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lbNumSPerLUnit = new System.Windows.Forms.Label();
            this.lbSUnit = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbPrice1 = new System.Windows.Forms.TextBox();
            this.tbPrice2 = new System.Windows.Forms.TextBox();
            this.tbPrice3 = new System.Windows.Forms.TextBox();
            this.tbPrice4 = new System.Windows.Forms.TextBox();
            this.tbPrice5 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbMinPrice = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbNumPrice2 = new System.Windows.Forms.TextBox();
            this.tbNumPrice3 = new System.Windows.Forms.TextBox();
            this.tbNumPrice4 = new System.Windows.Forms.TextBox();
            this.tbNumPrice5 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbProductVolume = new System.Windows.Forms.ComboBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbProductName
            // 
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.Location = new System.Drawing.Point(12, 10);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(496, 24);
            this.lbProductName.TabIndex = 0;
            this.lbProductName.Text = "";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(12, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 22);
            this.label1.TabIndex = 1;
            this.label1.Text = "หน่วย";
            // 
            // cbLUnit
            // 
            this.cbLUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbLUnit.Location = new System.Drawing.Point(126, 38);
            this.cbLUnit.Name = "cbLUnit";
            this.cbLUnit.Size = new System.Drawing.Size(140, 24);
            this.cbLUnit.TabIndex = 2;
            this.cbLUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(274, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 22);
            this.label2.TabIndex = 3;
            this.label2.Text = "Barcode";
            // 
            // tbBarcode
            // 
            this.tbBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBarcode.Location = new System.Drawing.Point(338, 38);
            this.tbBarcode.Name = "tbBarcode";
            this.tbBarcode.Size = new System.Drawing.Size(170, 22);
            this.tbBarcode.TabIndex = 4;
            this.tbBarcode.Text = "";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new System.Drawing.Point(12, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 22);
            this.label3.TabIndex = 5;
            this.label3.Text = "บรรจุ";
            // 
            // tbNumMPerLUnit
            // 
            this.tbNumMPerLUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumMPerLUnit.Location = new System.Drawing.Point(126, 66);
            this.tbNumMPerLUnit.Name = "tbNumMPerLUnit";
            this.tbNumMPerLUnit.Size = new System.Drawing.Size(80, 22);
            this.tbNumMPerLUnit.TabIndex = 6;
            this.tbNumMPerLUnit.Text = "0";
            this.tbNumMPerLUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            this.tbNumMPerLUnit.TextChanged += new System.EventHandler(this.Number_Changed);
            // 
            // cbMUnit
            // 
            this.cbMUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbMUnit.Location = new System.Drawing.Point(212, 66);
            this.cbMUnit.Name = "cbMUnit";
            this.cbMUnit.Size = new System.Drawing.Size(120, 24);
            this.cbMUnit.TabIndex = 7;
            this.cbMUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMUnit.SelectedIndexChanged += new System.EventHandler(this.Number_Changed);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(338, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 22);
            this.label4.TabIndex = 8;
            this.label4.Text = "=";
            // 
            // lbNumSPerLUnit
            // 
            this.lbNumSPerLUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumSPerLUnit.Location = new System.Drawing.Point(368, 68);
            this.lbNumSPerLUnit.Name = "lbNumSPerLUnit";
            this.lbNumSPerLUnit.Size = new System.Drawing.Size(80, 22);
            this.lbNumSPerLUnit.TabIndex = 9;
            this.lbNumSPerLUnit.Text = "0";
            // 
            // lbSUnit
            // 
            this.lbSUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSUnit.Location = new System.Drawing.Point(450, 68);
            this.lbSUnit.Name = "lbSUnit";
            this.lbSUnit.Size = new System.Drawing.Size(60, 22);
            this.lbSUnit.TabIndex = 10;
            this.lbSUnit.Text = "";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Location = new System.Drawing.Point(12, 100);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 22);
            this.label5.TabIndex = 11;
            this.label5.Text = "ราคาขาย 1-5";
            // 
            // tbPrice1
            // 
            this.tbPrice1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPrice1.Location = new System.Drawing.Point(126, 98);
            this.tbPrice1.Name = "tbPrice1";
            this.tbPrice1.Size = new System.Drawing.Size(110, 22);
            this.tbPrice1.TabIndex = 12;
            this.tbPrice1.Text = "0";
            this.tbPrice1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            // 
            // tbPrice2
            // 
            this.tbPrice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPrice2.Location = new System.Drawing.Point(240, 98);
            this.tbPrice2.Name = "tbPrice2";
            this.tbPrice2.Size = new System.Drawing.Size(110, 22);
            this.tbPrice2.TabIndex = 13;
            this.tbPrice2.Text = "0";
            this.tbPrice2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            // 
            // tbPrice3
            // 
            this.tbPrice3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPrice3.Location = new System.Drawing.Point(354, 98);
            this.tbPrice3.Name = "tbPrice3";
            this.tbPrice3.Size = new System.Drawing.Size(110, 22);
            this.tbPrice3.TabIndex = 14;
            this.tbPrice3.Text = "0";
            this.tbPrice3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            // 
            // tbPrice4
            // 
            this.tbPrice4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPrice4.Location = new System.Drawing.Point(126, 126);
            this.tbPrice4.Name = "tbPrice4";
            this.tbPrice4.Size = new System.Drawing.Size(110, 22);
            this.tbPrice4.TabIndex = 15;
            this.tbPrice4.Text = "0";
            this.tbPrice4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            // 
            // tbPrice5
            // 
            this.tbPrice5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPrice5.Location = new System.Drawing.Point(240, 126);
            this.tbPrice5.Name = "tbPrice5";
            this.tbPrice5.Size = new System.Drawing.Size(110, 22);
            this.tbPrice5.TabIndex = 16;
            this.tbPrice5.Text = "0";
            this.tbPrice5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Location = new System.Drawing.Point(12, 156);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 22);
            this.label6.TabIndex = 17;
            this.label6.Text = "ราคาต่ำสุด";
            // 
            // tbMinPrice
            // 
            this.tbMinPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMinPrice.Location = new System.Drawing.Point(126, 154);
            this.tbMinPrice.Name = "tbMinPrice";
            this.tbMinPrice.Size = new System.Drawing.Size(110, 22);
            this.tbMinPrice.TabIndex = 18;
            this.tbMinPrice.Text = "0";
            this.tbMinPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Location = new System.Drawing.Point(12, 186);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 22);
            this.label7.TabIndex = 19;
            this.label7.Text = "จำนวนที่ได้ราคา 2-5";
            // 
            // tbNumPrice2
            // 
            this.tbNumPrice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumPrice2.Location = new System.Drawing.Point(126, 184);
            this.tbNumPrice2.Name = "tbNumPrice2";
            this.tbNumPrice2.Size = new System.Drawing.Size(110, 22);
            this.tbNumPrice2.TabIndex = 20;
            this.tbNumPrice2.Text = "0";
            this.tbNumPrice2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            // 
            // tbNumPrice3
            // 
            this.tbNumPrice3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumPrice3.Location = new System.Drawing.Point(240, 184);
            this.tbNumPrice3.Name = "tbNumPrice3";
            this.tbNumPrice3.Size = new System.Drawing.Size(110, 22);
            this.tbNumPrice3.TabIndex = 21;
            this.tbNumPrice3.Text = "0";
            this.tbNumPrice3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            // 
            // tbNumPrice4
            // 
            this.tbNumPrice4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumPrice4.Location = new System.Drawing.Point(354, 184);
            this.tbNumPrice4.Name = "tbNumPrice4";
            this.tbNumPrice4.Size = new System.Drawing.Size(110, 22);
            this.tbNumPrice4.TabIndex = 22;
            this.tbNumPrice4.Text = "0";
            this.tbNumPrice4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            // 
            // tbNumPrice5
            // 
            this.tbNumPrice5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumPrice5.Location = new System.Drawing.Point(126, 212);
            this.tbNumPrice5.Name = "tbNumPrice5";
            this.tbNumPrice5.Size = new System.Drawing.Size(110, 22);
            this.tbNumPrice5.TabIndex = 23;
            this.tbNumPrice5.Text = "0";
            this.tbNumPrice5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Location = new System.Drawing.Point(12, 244);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 22);
            this.label8.TabIndex = 24;
            this.label8.Text = "Volume";
            // 
            // cbProductVolume
            // 
            this.cbProductVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductVolume.Location = new System.Drawing.Point(126, 242);
            this.cbProductVolume.Name = "cbProductVolume";
            this.cbProductVolume.Size = new System.Drawing.Size(200, 24);
            this.cbProductVolume.TabIndex = 25;
            this.cbProductVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btOK
            // 
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.BackColor = System.Drawing.Color.LightGreen;
            this.btOK.Location = new System.Drawing.Point(280, 286);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(110, 32);
            this.btOK.TabIndex = 26;
            this.btOK.Text = "&OK";
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Location = new System.Drawing.Point(398, 286);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(110, 32);
            this.btCancel.TabIndex = 27;
            this.btCancel.Text = "&Cancel";
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fProductUnitAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 330);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbLUnit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbBarcode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbNumMPerLUnit);
            this.Controls.Add(this.cbMUnit);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbNumSPerLUnit);
            this.Controls.Add(this.lbSUnit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbPrice1);
            this.Controls.Add(this.tbPrice2);
            this.Controls.Add(this.tbPrice3);
            this.Controls.Add(this.tbPrice4);
            this.Controls.Add(this.tbPrice5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbMinPrice);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbNumPrice2);
            this.Controls.Add(this.tbNumPrice3);
            this.Controls.Add(this.tbNumPrice4);
            this.Controls.Add(this.tbNumPrice5);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cbProductVolume);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Name = "fProductUnitAddEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Unit (หน่วยสินค้า)";
            this.Load += new System.EventHandler(this.fProductUnitAddEdit_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

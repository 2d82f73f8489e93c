namespace ZenviTra
{
    partial class fTouchScreenNumberInput
    {
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.Label lbSourceName;
        public System.Windows.Forms.Label lbNumber;
        private System.Windows.Forms.Button bt7;
        private System.Windows.Forms.Button bt8;
        private System.Windows.Forms.Button bt9;
        private System.Windows.Forms.Button bt4;
        private System.Windows.Forms.Button bt5;
        private System.Windows.Forms.Button bt6;
        private System.Windows.Forms.Button bt1;
        private System.Windows.Forms.Button bt2;
        private System.Windows.Forms.Button bt3;
        private System.Windows.Forms.Button bt0;
        private System.Windows.Forms.Button btDot;
        private System.Windows.Forms.Button btBack;
        private System.Windows.Forms.Button btClear;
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
            this.lbSourceName = new System.Windows.Forms.Label();
            this.lbNumber = new System.Windows.Forms.Label();
            this.bt7 = new System.Windows.Forms.Button();
            this.bt8 = new System.Windows.Forms.Button();
            this.bt9 = new System.Windows.Forms.Button();
            this.bt4 = new System.Windows.Forms.Button();
            this.bt5 = new System.Windows.Forms.Button();
            this.bt6 = new System.Windows.Forms.Button();
            this.bt1 = new System.Windows.Forms.Button();
            this.bt2 = new System.Windows.Forms.Button();
            this.bt3 = new System.Windows.Forms.Button();
            this.bt0 = new System.Windows.Forms.Button();
            this.btDot = new System.Windows.Forms.Button();
            this.btBack = new System.Windows.Forms.Button();
            this.btClear = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbSourceName
            // 
            this.lbSourceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSourceName.ForeColor = System.Drawing.Color.Blue;
            this.lbSourceName.Location = new System.Drawing.Point(12, 9);
            this.lbSourceName.Name = "lbSourceName";
            this.lbSourceName.Size = new System.Drawing.Size(354, 30);
            this.lbSourceName.TabIndex = 0;
            this.lbSourceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumber
            // 
            this.lbNumber.BackColor = System.Drawing.Color.White;
            this.lbNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumber.Location = new System.Drawing.Point(12, 45);
            this.lbNumber.Name = "lbNumber";
            this.lbNumber.Size = new System.Drawing.Size(354, 55);
            this.lbNumber.TabIndex = 1;
            this.lbNumber.Text = "0";
            this.lbNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bt7
            // 
            this.bt7.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt7.Location = new System.Drawing.Point(12, 110);
            this.bt7.Name = "bt7";
            this.bt7.Size = new System.Drawing.Size(84, 64);
            this.bt7.TabIndex = 2;
            this.bt7.Text = "7";
            this.bt7.UseVisualStyleBackColor = true;
            this.bt7.Click += new System.EventHandler(this.btNumber_Click);
            // 
            // bt8
            // 
            this.bt8.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt8.Location = new System.Drawing.Point(102, 110);
            this.bt8.Name = "bt8";
            this.bt8.Size = new System.Drawing.Size(84, 64);
            this.bt8.TabIndex = 3;
            this.bt8.Text = "8";
            this.bt8.UseVisualStyleBackColor = true;
            this.bt8.Click += new System.EventHandler(this.btNumber_Click);
            // 
            // bt9
            // 
            this.bt9.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt9.Location = new System.Drawing.Point(192, 110);
            this.bt9.Name = "bt9";
            this.bt9.Size = new System.Drawing.Size(84, 64);
            this.bt9.TabIndex = 4;
            this.bt9.Text = "9";
            this.bt9.UseVisualStyleBackColor = true;
            this.bt9.Click += new System.EventHandler(this.btNumber_Click);
            // 
            // bt4
            // 
            this.bt4.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt4.Location = new System.Drawing.Point(12, 180);
            this.bt4.Name = "bt4";
            this.bt4.Size = new System.Drawing.Size(84, 64);
            this.bt4.TabIndex = 5;
            this.bt4.Text = "4";
            this.bt4.UseVisualStyleBackColor = true;
            this.bt4.Click += new System.EventHandler(this.btNumber_Click);
            // 
            // bt5
            // 
            this.bt5.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt5.Location = new System.Drawing.Point(102, 180);
            this.bt5.Name = "bt5";
            this.bt5.Size = new System.Drawing.Size(84, 64);
            this.bt5.TabIndex = 6;
            this.bt5.Text = "5";
            this.bt5.UseVisualStyleBackColor = true;
            this.bt5.Click += new System.EventHandler(this.btNumber_Click);
            // 
            // bt6
            // 
            this.bt6.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt6.Location = new System.Drawing.Point(192, 180);
            this.bt6.Name = "bt6";
            this.bt6.Size = new System.Drawing.Size(84, 64);
            this.bt6.TabIndex = 7;
            this.bt6.Text = "6";
            this.bt6.UseVisualStyleBackColor = true;
            this.bt6.Click += new System.EventHandler(this.btNumber_Click);
            // 
            // bt1
            // 
            this.bt1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt1.Location = new System.Drawing.Point(12, 250);
            this.bt1.Name = "bt1";
            this.bt1.Size = new System.Drawing.Size(84, 64);
            this.bt1.TabIndex = 8;
            this.bt1.Text = "1";
            this.bt1.UseVisualStyleBackColor = true;
            this.bt1.Click += new System.EventHandler(this.btNumber_Click);
            // 
            // bt2
            // 
            this.bt2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt2.Location = new System.Drawing.Point(102, 250);
            this.bt2.Name = "bt2";
            this.bt2.Size = new System.Drawing.Size(84, 64);
            this.bt2.TabIndex = 9;
            this.bt2.Text = "2";
            this.bt2.UseVisualStyleBackColor = true;
            this.bt2.Click += new System.EventHandler(this.btNumber_Click);
            // 
            // bt3
            // 
            this.bt3.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt3.Location = new System.Drawing.Point(192, 250);
            this.bt3.Name = "bt3";
            this.bt3.Size = new System.Drawing.Size(84, 64);
            this.bt3.TabIndex = 10;
            this.bt3.Text = "3";
            this.bt3.UseVisualStyleBackColor = true;
            this.bt3.Click += new System.EventHandler(this.btNumber_Click);
            // 
            // bt0
            // 
            this.bt0.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt0.Location = new System.Drawing.Point(12, 320);
            this.bt0.Name = "bt0";
            this.bt0.Size = new System.Drawing.Size(84, 64);
            this.bt0.TabIndex = 11;
            this.bt0.Text = "0";
            this.bt0.UseVisualStyleBackColor = true;
            this.bt0.Click += new System.EventHandler(this.btNumber_Click);
            // 
            // btDot
            // 
            this.btDot.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDot.Location = new System.Drawing.Point(102, 320);
            this.btDot.Name = "btDot";
            this.btDot.Size = new System.Drawing.Size(84, 64);
            this.btDot.TabIndex = 12;
            this.btDot.Text = ".";
            this.btDot.UseVisualStyleBackColor = true;
            this.btDot.Click += new System.EventHandler(this.btDot_Click);
            // 
            // btBack
            // 
            this.btBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btBack.Location = new System.Drawing.Point(192, 320);
            this.btBack.Name = "btBack";
            this.btBack.Size = new System.Drawing.Size(84, 64);
            this.btBack.TabIndex = 13;
            this.btBack.Text = "<-";
            this.btBack.UseVisualStyleBackColor = true;
            this.btBack.Click += new System.EventHandler(this.btBack_Click);
            // 
            // btClear
            // 
            this.btClear.BackColor = System.Drawing.Color.Orange;
            this.btClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btClear.Location = new System.Drawing.Point(282, 110);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(84, 134);
            this.btClear.TabIndex = 14;
            this.btClear.Text = "C";
            this.btClear.UseVisualStyleBackColor = false;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // btOK
            // 
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Location = new System.Drawing.Point(282, 250);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(84, 134);
            this.btOK.TabIndex = 15;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Location = new System.Drawing.Point(12, 390);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(354, 50);
            this.btCancel.TabIndex = 16;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fTouchScreenNumberInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Moccasin;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(378, 452);
            this.Controls.Add(this.lbSourceName);
            this.Controls.Add(this.lbNumber);
            this.Controls.Add(this.bt7);
            this.Controls.Add(this.bt8);
            this.Controls.Add(this.bt9);
            this.Controls.Add(this.bt4);
            this.Controls.Add(this.bt5);
            this.Controls.Add(this.bt6);
            this.Controls.Add(this.bt1);
            this.Controls.Add(this.bt2);
            this.Controls.Add(this.bt3);
            this.Controls.Add(this.bt0);
            this.Controls.Add(this.btDot);
            this.Controls.Add(this.btBack);
            this.Controls.Add(this.btClear);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fTouchScreenNumberInput";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Touch Screen Number Input ( ป้อนตัวเลข )";
            this.Load += new System.EventHandler(this.fTouchScreenNumberInput_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

namespace ZenviTra
{
    partial class fAutorunSerialNumber
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbResetMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbPrefix;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbIncludeYear;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbIncludeMonth;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbNumDigit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbNextNumber;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbExample;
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
            this.cbResetMode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbPrefix = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbIncludeYear = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbIncludeMonth = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbNumDigit = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbNextNumber = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lbExample = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "การ Reset";
            // 
            // cbResetMode
            // 
            this.cbResetMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbResetMode.Location = new System.Drawing.Point(170, 12);
            this.cbResetMode.Name = "cbResetMode";
            this.cbResetMode.Size = new System.Drawing.Size(270, 24);
            this.cbResetMode.TabIndex = 1;
            this.cbResetMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResetMode.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 22);
            this.label2.TabIndex = 2;
            this.label2.Text = "Prefix (คำนำหน้า)";
            // 
            // tbPrefix
            // 
            this.tbPrefix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPrefix.Location = new System.Drawing.Point(170, 42);
            this.tbPrefix.Name = "tbPrefix";
            this.tbPrefix.Size = new System.Drawing.Size(270, 22);
            this.tbPrefix.TabIndex = 3;
            this.tbPrefix.Text = "";
            this.tbPrefix.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new System.Drawing.Point(12, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 22);
            this.label3.TabIndex = 4;
            this.label3.Text = "แทรกปี (2 หลัก)";
            // 
            // cbIncludeYear
            // 
            this.cbIncludeYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbIncludeYear.Location = new System.Drawing.Point(170, 72);
            this.cbIncludeYear.Name = "cbIncludeYear";
            this.cbIncludeYear.Size = new System.Drawing.Size(270, 24);
            this.cbIncludeYear.TabIndex = 5;
            this.cbIncludeYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIncludeYear.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(12, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 22);
            this.label4.TabIndex = 6;
            this.label4.Text = "แทรกเดือน (2 หลัก)";
            // 
            // cbIncludeMonth
            // 
            this.cbIncludeMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbIncludeMonth.Location = new System.Drawing.Point(170, 102);
            this.cbIncludeMonth.Name = "cbIncludeMonth";
            this.cbIncludeMonth.Size = new System.Drawing.Size(270, 24);
            this.cbIncludeMonth.TabIndex = 7;
            this.cbIncludeMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIncludeMonth.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Location = new System.Drawing.Point(12, 134);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 22);
            this.label5.TabIndex = 8;
            this.label5.Text = "จำนวนหลัก";
            // 
            // tbNumDigit
            // 
            this.tbNumDigit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumDigit.Location = new System.Drawing.Point(170, 132);
            this.tbNumDigit.Name = "tbNumDigit";
            this.tbNumDigit.Size = new System.Drawing.Size(80, 22);
            this.tbNumDigit.TabIndex = 9;
            this.tbNumDigit.Text = "7";
            this.tbNumDigit.TextChanged += new System.EventHandler(this.Value_Changed);
            this.tbNumDigit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumber_KeyPress);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Location = new System.Drawing.Point(12, 164);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 22);
            this.label6.TabIndex = 10;
            this.label6.Text = "เลขที่ถัดไป";
            // 
            // tbNextNumber
            // 
            this.tbNextNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNextNumber.Location = new System.Drawing.Point(170, 162);
            this.tbNextNumber.Name = "tbNextNumber";
            this.tbNextNumber.Size = new System.Drawing.Size(120, 22);
            this.tbNextNumber.TabIndex = 11;
            this.tbNextNumber.Text = "1";
            this.tbNextNumber.TextChanged += new System.EventHandler(this.Value_Changed);
            this.tbNextNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumber_KeyPress);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Location = new System.Drawing.Point(12, 196);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 22);
            this.label7.TabIndex = 12;
            this.label7.Text = "ตัวอย่าง";
            // 
            // lbExample
            // 
            this.lbExample.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbExample.Location = new System.Drawing.Point(170, 196);
            this.lbExample.Name = "lbExample";
            this.lbExample.Size = new System.Drawing.Size(270, 22);
            this.lbExample.TabIndex = 13;
            this.lbExample.Text = "";
            // 
            // btOK
            // 
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.BackColor = System.Drawing.Color.LightGreen;
            this.btOK.Location = new System.Drawing.Point(212, 256);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(110, 32);
            this.btOK.TabIndex = 14;
            this.btOK.Text = "&OK";
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Location = new System.Drawing.Point(330, 256);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(110, 32);
            this.btCancel.TabIndex = 15;
            this.btCancel.Text = "&Cancel";
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fAutorunSerialNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 300);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbResetMode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbPrefix);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbIncludeYear);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbIncludeMonth);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbNumDigit);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbNextNumber);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbExample);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Name = "fAutorunSerialNumber";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Autorun Serial Number (กำหนดวิธีสร้างหมายเลข Serial แบบอัตโนมัติ)";
            this.Load += new System.EventHandler(this.fAutorunSerialNumber_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

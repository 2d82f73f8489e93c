namespace ZenviTra
{
    partial class fOfficerSetLimitSearch
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lbOfficerNumber = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbOfficerName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbNumDaysSell = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbNoLimitSell = new System.Windows.Forms.CheckBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(240, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Officer ID (รหัส)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbOfficerNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbOfficerNumber.Location = new System.Drawing.Point(258, 12);
            this.lbOfficerNumber.Name = "lbOfficerNumber";
            this.lbOfficerNumber.Size = new System.Drawing.Size(290, 23);
            this.lbOfficerNumber.TabIndex = 1;
            this.lbOfficerNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(240, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "Officer Name (ชื่อพนักงาน)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbOfficerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbOfficerName.Location = new System.Drawing.Point(258, 41);
            this.lbOfficerName.Name = "lbOfficerName";
            this.lbOfficerName.Size = new System.Drawing.Size(290, 23);
            this.lbOfficerName.TabIndex = 3;
            this.lbOfficerName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new System.Drawing.Point(12, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(240, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "Sell: days back (ค้นหาเอกสารขายย้อนหลังได้ วัน)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tbNumDaysSell.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumDaysSell.Location = new System.Drawing.Point(258, 70);
            this.tbNumDaysSell.Name = "tbNumDaysSell";
            this.tbNumDaysSell.Size = new System.Drawing.Size(290, 23);
            this.tbNumDaysSell.TabIndex = 5;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(12, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(240, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "Unlimited (ไม่จำกัด)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbNoLimitSell.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbNoLimitSell.Location = new System.Drawing.Point(258, 99);
            this.cbNoLimitSell.Name = "cbNoLimitSell";
            this.cbNoLimitSell.Size = new System.Drawing.Size(290, 23);
            this.cbNoLimitSell.TabIndex = 7;
            this.cbNoLimitSell.CheckedChanged += new System.EventHandler(this.cbNoLimitSell_CheckedChanged);
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Location = new System.Drawing.Point(434, 134);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(108, 32);
            this.btCancel.TabIndex = 8;
            this.btCancel.Text = "&Cancel";
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Location = new System.Drawing.Point(320, 134);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(108, 32);
            this.btOK.TabIndex = 9;
            this.btOK.Text = "&OK";
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 178);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbOfficerNumber);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbOfficerName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbNumDaysSell);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbNoLimitSell);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fOfficerSetLimitSearch";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Limit Search (ตั้งค่าการจำกัดการค้นหาเอกสาร)";
            this.Load += new System.EventHandler(this.fOfficerSetLimitSearch_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lbOfficerNumber;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lbOfficerName;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox tbNumDaysSell;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.CheckBox cbNoLimitSell;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
    }
}

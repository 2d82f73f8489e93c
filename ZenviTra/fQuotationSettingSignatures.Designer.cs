namespace ZenviTra
{
    partial class fQuotationSettingSignatures
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btOfficer;
        private System.Windows.Forms.PictureBox pbOfficer;
        public System.Windows.Forms.CheckBox cbUseOfficer;
        private System.Windows.Forms.Button btManager;
        private System.Windows.Forms.PictureBox pbManager;
        public System.Windows.Forms.CheckBox cbUseManager;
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
            this.btOfficer = new System.Windows.Forms.Button();
            this.pbOfficer = new System.Windows.Forms.PictureBox();
            this.cbUseOfficer = new System.Windows.Forms.CheckBox();
            this.btManager = new System.Windows.Forms.Button();
            this.pbManager = new System.Windows.Forms.PictureBox();
            this.cbUseManager = new System.Windows.Forms.CheckBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btOfficer
            // 
            this.btOfficer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOfficer.Location = new System.Drawing.Point(12, 12);
            this.btOfficer.Name = "btOfficer";
            this.btOfficer.Size = new System.Drawing.Size(220, 60);
            this.btOfficer.TabIndex = 0;
            this.btOfficer.Text = "ลายเซ็น ผู้ทำใบเสนอราคา (Officer)";
            this.btOfficer.UseVisualStyleBackColor = true;
            this.btOfficer.Click += new System.EventHandler(this.btOfficer_Click);
            // 
            // pbOfficer
            // 
            this.pbOfficer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbOfficer.Location = new System.Drawing.Point(238, 12);
            this.pbOfficer.Name = "pbOfficer";
            this.pbOfficer.Size = new System.Drawing.Size(220, 60);
            this.pbOfficer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbOfficer.TabStop = false;
            // 
            // cbUseOfficer
            // 
            this.cbUseOfficer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbUseOfficer.Location = new System.Drawing.Point(466, 30);
            this.cbUseOfficer.Name = "cbUseOfficer";
            this.cbUseOfficer.Size = new System.Drawing.Size(120, 24);
            this.cbUseOfficer.TabIndex = 1;
            this.cbUseOfficer.Text = "ใช้ (&Use)";
            // 
            // btManager
            // 
            this.btManager.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btManager.Location = new System.Drawing.Point(12, 82);
            this.btManager.Name = "btManager";
            this.btManager.Size = new System.Drawing.Size(220, 60);
            this.btManager.TabIndex = 2;
            this.btManager.Text = "ลายเซ็น ผู้จัดการ (Manager)";
            this.btManager.UseVisualStyleBackColor = true;
            this.btManager.Click += new System.EventHandler(this.btManager_Click);
            // 
            // pbManager
            // 
            this.pbManager.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbManager.Location = new System.Drawing.Point(238, 82);
            this.pbManager.Name = "pbManager";
            this.pbManager.Size = new System.Drawing.Size(220, 60);
            this.pbManager.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbManager.TabStop = false;
            // 
            // cbUseManager
            // 
            this.cbUseManager.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbUseManager.Location = new System.Drawing.Point(466, 100);
            this.cbUseManager.Name = "cbUseManager";
            this.cbUseManager.Size = new System.Drawing.Size(120, 24);
            this.cbUseManager.TabIndex = 3;
            this.cbUseManager.Text = "ใช้ (&Use)";
            // 
            // btOK
            // 
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(390, 160);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(95, 32);
            this.btOK.TabIndex = 4;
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
            this.btCancel.Location = new System.Drawing.Point(491, 160);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(95, 32);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fQuotationSettingSignatures
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 204);
            this.Controls.Add(this.btOfficer);
            this.Controls.Add(this.pbOfficer);
            this.Controls.Add(this.cbUseOfficer);
            this.Controls.Add(this.btManager);
            this.Controls.Add(this.pbManager);
            this.Controls.Add(this.cbUseManager);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fQuotationSettingSignatures";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Quotation Signatures ( ลายเซ็นในใบเสนอราคา )";
            this.Load += new System.EventHandler(this.fQuotationSettingSignatures_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

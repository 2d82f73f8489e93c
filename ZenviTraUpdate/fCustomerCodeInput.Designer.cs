namespace ZenviTraUpdate
{
    partial class fCustomerCodeInput
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbCustomerCode;
        public System.Windows.Forms.TextBox tbCustomerCode;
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

        private void InitializeComponent()
        {
            this.lbCustomerCode = new System.Windows.Forms.Label();
            this.tbCustomerCode = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbCustomerCode
            // 
            this.lbCustomerCode.BackColor = System.Drawing.Color.Transparent;
            this.lbCustomerCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerCode.Location = new System.Drawing.Point(12, 14);
            this.lbCustomerCode.Name = "lbCustomerCode";
            this.lbCustomerCode.Size = new System.Drawing.Size(194, 23);
            this.lbCustomerCode.TabIndex = 0;
            this.lbCustomerCode.Text = "Customer Code (รหัสลูกค้า)";
            this.lbCustomerCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCustomerCode
            // 
            this.tbCustomerCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCustomerCode.Location = new System.Drawing.Point(212, 12);
            this.tbCustomerCode.MaxLength = 50;
            this.tbCustomerCode.Name = "tbCustomerCode";
            this.tbCustomerCode.Size = new System.Drawing.Size(246, 26);
            this.tbCustomerCode.TabIndex = 1;
            // 
            // btOK
            // 
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Location = new System.Drawing.Point(258, 52);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(97, 32);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "&OK";
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTraUpdate.Properties.Resources.Cancel_small;
            this.btCancel.Location = new System.Drawing.Point(361, 52);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(97, 32);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fCustomerCodeInput
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Khaki;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(470, 96);
            this.Controls.Add(this.lbCustomerCode);
            this.Controls.Add(this.tbCustomerCode);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fCustomerCodeInput";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Customer Code";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace ZenviTra
{
    partial class fActivateProgram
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.tbCustomerCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btCheckCustomerAndActivate = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.lbCustomerDetail = new System.Windows.Forms.Label();
            this.btReactivate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(12, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(394, 23);
            this.label3.TabIndex = 1;
            this.label3.Text = "&Enter Customer Code (กรุณาใส่รหัสลูกค้า)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbCustomerCode
            // 
            this.tbCustomerCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCustomerCode.ForeColor = System.Drawing.Color.Blue;
            this.tbCustomerCode.Location = new System.Drawing.Point(75, 79);
            this.tbCustomerCode.MaxLength = 49;
            this.tbCustomerCode.Name = "tbCustomerCode";
            this.tbCustomerCode.Size = new System.Drawing.Size(265, 22);
            this.tbCustomerCode.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(394, 42);
            this.label1.TabIndex = 0;
            this.label1.Text = "Internet Require (การ Activate จำเป็นต้องเชื่อมต่อระบบ Internet)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btCheckCustomerAndActivate
            // 
            this.btCheckCustomerAndActivate.BackColor = System.Drawing.Color.Yellow;
            this.btCheckCustomerAndActivate.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCheckCustomerAndActivate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btCheckCustomerAndActivate.Location = new System.Drawing.Point(75, 107);
            this.btCheckCustomerAndActivate.Name = "btCheckCustomerAndActivate";
            this.btCheckCustomerAndActivate.Size = new System.Drawing.Size(265, 50);
            this.btCheckCustomerAndActivate.TabIndex = 3;
            this.btCheckCustomerAndActivate.Text = "Chec&k Customer";
            this.btCheckCustomerAndActivate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCheckCustomerAndActivate.UseVisualStyleBackColor = false;
            this.btCheckCustomerAndActivate.Click += new System.EventHandler(this.btCheckCustomerAndActivate_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Moccasin;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(305, 273);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(101, 32);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // lbCustomerDetail
            // 
            this.lbCustomerDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbCustomerDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbCustomerDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCustomerDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerDetail.ForeColor = System.Drawing.Color.Blue;
            this.lbCustomerDetail.Location = new System.Drawing.Point(12, 203);
            this.lbCustomerDetail.Name = "lbCustomerDetail";
            this.lbCustomerDetail.Size = new System.Drawing.Size(394, 67);
            this.lbCustomerDetail.TabIndex = 4;
            this.lbCustomerDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btReactivate
            // 
            this.btReactivate.BackColor = System.Drawing.Color.Aquamarine;
            this.btReactivate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btReactivate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btReactivate.Location = new System.Drawing.Point(42, 157);
            this.btReactivate.Name = "btReactivate";
            this.btReactivate.Size = new System.Drawing.Size(333, 45);
            this.btReactivate.TabIndex = 6;
            this.btReactivate.Text = "&Reactivate (เรียกคืนสิทธิ์ที่ถอดไว้)";
            this.btReactivate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btReactivate.UseVisualStyleBackColor = false;
            this.btReactivate.Visible = false;
            this.btReactivate.Click += new System.EventHandler(this.btReactivate_Click);
            // 
            // fActivateProgram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 314);
            this.Controls.Add(this.btReactivate);
            this.Controls.Add(this.lbCustomerDetail);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btCheckCustomerAndActivate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbCustomerCode);
            this.Controls.Add(this.label3);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(434, 352);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(434, 352);
            this.Name = "fActivateProgram";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Activate Program";
            this.Load += new System.EventHandler(this.ActivateProgram_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbCustomerCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btCheckCustomerAndActivate;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label lbCustomerDetail;
        private System.Windows.Forms.Button btReactivate;
    }
}

namespace ZenviTra
{
    partial class fMonitorFoodOrderStatusSetting
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbSeconds;
        public System.Windows.Forms.TextBox tbSeconds;
        private System.Windows.Forms.Label lbAlertLevel1;
        public System.Windows.Forms.TextBox tbAlertLevel1;
        private System.Windows.Forms.Label lbAlertLevel2;
        public System.Windows.Forms.TextBox tbAlertLevel2;
        private System.Windows.Forms.Label lbBrand;
        public System.Windows.Forms.ComboBox cbBrand;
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
            this.lbSeconds = new System.Windows.Forms.Label();
            this.tbSeconds = new System.Windows.Forms.TextBox();
            this.lbAlertLevel1 = new System.Windows.Forms.Label();
            this.tbAlertLevel1 = new System.Windows.Forms.TextBox();
            this.lbAlertLevel2 = new System.Windows.Forms.Label();
            this.tbAlertLevel2 = new System.Windows.Forms.TextBox();
            this.lbBrand = new System.Windows.Forms.Label();
            this.cbBrand = new System.Windows.Forms.ComboBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbSeconds
            // 
            this.lbSeconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSeconds.Location = new System.Drawing.Point(12, 12);
            this.lbSeconds.Name = "lbSeconds";
            this.lbSeconds.Size = new System.Drawing.Size(170, 24);
            this.lbSeconds.TabIndex = 0;
            this.lbSeconds.Text = "Refresh ทุก (วินาที)";
            this.lbSeconds.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbSeconds
            // 
            this.tbSeconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSeconds.ForeColor = System.Drawing.Color.Blue;
            this.tbSeconds.Location = new System.Drawing.Point(188, 12);
            this.tbSeconds.Name = "tbSeconds";
            this.tbSeconds.Size = new System.Drawing.Size(80, 24);
            this.tbSeconds.TabIndex = 1;
            this.tbSeconds.MaxLength = 5;
            this.tbSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSeconds.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumber_KeyPress);
            // 
            // lbAlertLevel1
            // 
            this.lbAlertLevel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAlertLevel1.Location = new System.Drawing.Point(12, 44);
            this.lbAlertLevel1.Name = "lbAlertLevel1";
            this.lbAlertLevel1.Size = new System.Drawing.Size(170, 24);
            this.lbAlertLevel1.TabIndex = 2;
            this.lbAlertLevel1.Text = "Alert Level 1 (นาที)";
            this.lbAlertLevel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAlertLevel1
            // 
            this.tbAlertLevel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbAlertLevel1.ForeColor = System.Drawing.Color.Blue;
            this.tbAlertLevel1.Location = new System.Drawing.Point(188, 44);
            this.tbAlertLevel1.Name = "tbAlertLevel1";
            this.tbAlertLevel1.Size = new System.Drawing.Size(80, 24);
            this.tbAlertLevel1.TabIndex = 3;
            this.tbAlertLevel1.MaxLength = 5;
            this.tbAlertLevel1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbAlertLevel1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumber_KeyPress);
            // 
            // lbAlertLevel2
            // 
            this.lbAlertLevel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAlertLevel2.Location = new System.Drawing.Point(12, 76);
            this.lbAlertLevel2.Name = "lbAlertLevel2";
            this.lbAlertLevel2.Size = new System.Drawing.Size(170, 24);
            this.lbAlertLevel2.TabIndex = 4;
            this.lbAlertLevel2.Text = "Alert Level 2 (นาที)";
            this.lbAlertLevel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAlertLevel2
            // 
            this.tbAlertLevel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbAlertLevel2.ForeColor = System.Drawing.Color.Blue;
            this.tbAlertLevel2.Location = new System.Drawing.Point(188, 76);
            this.tbAlertLevel2.Name = "tbAlertLevel2";
            this.tbAlertLevel2.Size = new System.Drawing.Size(80, 24);
            this.tbAlertLevel2.TabIndex = 5;
            this.tbAlertLevel2.MaxLength = 5;
            this.tbAlertLevel2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbAlertLevel2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumber_KeyPress);
            // 
            // lbBrand
            // 
            this.lbBrand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBrand.Location = new System.Drawing.Point(12, 108);
            this.lbBrand.Name = "lbBrand";
            this.lbBrand.Size = new System.Drawing.Size(170, 24);
            this.lbBrand.TabIndex = 6;
            this.lbBrand.Text = "ยี่ห้อ (Brand)";
            this.lbBrand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbBrand
            // 
            this.cbBrand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBrand.ForeColor = System.Drawing.Color.Blue;
            this.cbBrand.Location = new System.Drawing.Point(188, 108);
            this.cbBrand.Name = "cbBrand";
            this.cbBrand.Size = new System.Drawing.Size(250, 24);
            this.cbBrand.TabIndex = 7;
            this.cbBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btOK
            // 
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(242, 148);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(95, 32);
            this.btOK.TabIndex = 8;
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
            this.btCancel.Location = new System.Drawing.Point(343, 148);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(95, 32);
            this.btCancel.TabIndex = 9;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fMonitorFoodOrderStatusSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Moccasin;
            this.ClientSize = new System.Drawing.Size(450, 192);
            this.Controls.Add(this.lbSeconds);
            this.Controls.Add(this.tbSeconds);
            this.Controls.Add(this.lbAlertLevel1);
            this.Controls.Add(this.tbAlertLevel1);
            this.Controls.Add(this.lbAlertLevel2);
            this.Controls.Add(this.tbAlertLevel2);
            this.Controls.Add(this.lbBrand);
            this.Controls.Add(this.cbBrand);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fMonitorFoodOrderStatusSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Monitor Food Order Setting ( ตั้งค่าจอแสดงรายการอาหาร )";
            this.Load += new System.EventHandler(this.fMonitorFoodOrderStatusSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

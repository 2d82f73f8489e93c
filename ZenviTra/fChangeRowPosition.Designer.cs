namespace ZenviTra
{
    partial class fChangeRowPosition
    {
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.Label lbPreTargetItemPosition;
        private System.Windows.Forms.TextBox tbTargetItemPosition;
        private System.Windows.Forms.Label lbMaxItemPosition;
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
            this.lbPreTargetItemPosition = new System.Windows.Forms.Label();
            this.tbTargetItemPosition = new System.Windows.Forms.TextBox();
            this.lbMaxItemPosition = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbPreTargetItemPosition
            // 
            this.lbPreTargetItemPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPreTargetItemPosition.Location = new System.Drawing.Point(12, 15);
            this.lbPreTargetItemPosition.Name = "lbPreTargetItemPosition";
            this.lbPreTargetItemPosition.Size = new System.Drawing.Size(250, 24);
            this.lbPreTargetItemPosition.TabIndex = 0;
            this.lbPreTargetItemPosition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbTargetItemPosition
            // 
            this.tbTargetItemPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbTargetItemPosition.ForeColor = System.Drawing.Color.Blue;
            this.tbTargetItemPosition.Location = new System.Drawing.Point(268, 15);
            this.tbTargetItemPosition.MaxLength = 9;
            this.tbTargetItemPosition.Name = "tbTargetItemPosition";
            this.tbTargetItemPosition.Size = new System.Drawing.Size(70, 22);
            this.tbTargetItemPosition.TabIndex = 1;
            this.tbTargetItemPosition.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTargetItemPosition.Enter += new System.EventHandler(this.tbTargetItemPosition_Enter);
            this.tbTargetItemPosition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTargetItemPosition_KeyPress);
            // 
            // lbMaxItemPosition
            // 
            this.lbMaxItemPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMaxItemPosition.Location = new System.Drawing.Point(344, 15);
            this.lbMaxItemPosition.Name = "lbMaxItemPosition";
            this.lbMaxItemPosition.Size = new System.Drawing.Size(90, 24);
            this.lbMaxItemPosition.TabIndex = 2;
            this.lbMaxItemPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btOK
            // 
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(238, 56);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(95, 32);
            this.btOK.TabIndex = 3;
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
            this.btCancel.Location = new System.Drawing.Point(339, 56);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(95, 32);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fChangeRowPosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Moccasin;
            this.ClientSize = new System.Drawing.Size(446, 100);
            this.Controls.Add(this.lbPreTargetItemPosition);
            this.Controls.Add(this.tbTargetItemPosition);
            this.Controls.Add(this.lbMaxItemPosition);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fChangeRowPosition";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Row Position ( ย้ายตำแหน่งรายการ )";
            this.Load += new System.EventHandler(this.fChangeRowPosition_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

namespace ZenviTra
{
    partial class fProductVolumeAddEdit
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbIDPre;
        public System.Windows.Forms.Label lbID;
        private System.Windows.Forms.Label lbName;
        public System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lbNumPrice2;
        public System.Windows.Forms.TextBox tbNumPrice2;
        private System.Windows.Forms.Label lbNumPrice3;
        public System.Windows.Forms.TextBox tbNumPrice3;
        private System.Windows.Forms.Label lbNumPrice4;
        public System.Windows.Forms.TextBox tbNumPrice4;
        private System.Windows.Forms.Label lbNumPrice5;
        public System.Windows.Forms.TextBox tbNumPrice5;
        private System.Windows.Forms.Label lbStatus;
        public System.Windows.Forms.CheckBox cbStatus;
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
            this.lbIDPre = new System.Windows.Forms.Label();
            this.lbID = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lbNumPrice2 = new System.Windows.Forms.Label();
            this.tbNumPrice2 = new System.Windows.Forms.TextBox();
            this.lbNumPrice3 = new System.Windows.Forms.Label();
            this.tbNumPrice3 = new System.Windows.Forms.TextBox();
            this.lbNumPrice4 = new System.Windows.Forms.Label();
            this.tbNumPrice4 = new System.Windows.Forms.TextBox();
            this.lbNumPrice5 = new System.Windows.Forms.Label();
            this.tbNumPrice5 = new System.Windows.Forms.TextBox();
            this.lbStatus = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.CheckBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbIDPre
            // 
            this.lbIDPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbIDPre.Location = new System.Drawing.Point(13, 10);
            this.lbIDPre.Name = "lbIDPre";
            this.lbIDPre.Size = new System.Drawing.Size(210, 23);
            this.lbIDPre.TabIndex = 0;
            this.lbIDPre.Text = "Product Volume &ID (รหัสราคาตามจำนวน)";
            // 
            // lbID
            // 
            this.lbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbID.Location = new System.Drawing.Point(229, 9);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(104, 23);
            this.lbID.TabIndex = 1;
            this.lbID.Text = "1";
            // 
            // lbName
            // 
            this.lbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbName.Location = new System.Drawing.Point(13, 44);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(210, 23);
            this.lbName.TabIndex = 2;
            this.lbName.Text = "* &Name (ชื่อราคาตามจำนวน)";
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbName.ForeColor = System.Drawing.Color.Blue;
            this.tbName.Location = new System.Drawing.Point(229, 41);
            this.tbName.MaxLength = 50;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(519, 26);
            this.tbName.TabIndex = 3;
            this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            // 
            // lbNumPrice2
            // 
            this.lbNumPrice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumPrice2.Location = new System.Drawing.Point(13, 77);
            this.lbNumPrice2.Name = "lbNumPrice2";
            this.lbNumPrice2.Size = new System.Drawing.Size(210, 23);
            this.lbNumPrice2.TabIndex = 20;
            this.lbNumPrice2.Text = "จำนวนขั้นต่ำ ราคา 2";
            // 
            // tbNumPrice2
            // 
            this.tbNumPrice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumPrice2.ForeColor = System.Drawing.Color.Blue;
            this.tbNumPrice2.Location = new System.Drawing.Point(229, 74);
            this.tbNumPrice2.Name = "tbNumPrice2";
            this.tbNumPrice2.Size = new System.Drawing.Size(140, 26);
            this.tbNumPrice2.TabIndex = 21;
            this.tbNumPrice2.Text = "0";
            this.tbNumPrice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNumPrice2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            // 
            // lbNumPrice3
            // 
            this.lbNumPrice3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumPrice3.Location = new System.Drawing.Point(13, 109);
            this.lbNumPrice3.Name = "lbNumPrice3";
            this.lbNumPrice3.Size = new System.Drawing.Size(210, 23);
            this.lbNumPrice3.TabIndex = 22;
            this.lbNumPrice3.Text = "จำนวนขั้นต่ำ ราคา 3";
            // 
            // tbNumPrice3
            // 
            this.tbNumPrice3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumPrice3.ForeColor = System.Drawing.Color.Blue;
            this.tbNumPrice3.Location = new System.Drawing.Point(229, 106);
            this.tbNumPrice3.Name = "tbNumPrice3";
            this.tbNumPrice3.Size = new System.Drawing.Size(140, 26);
            this.tbNumPrice3.TabIndex = 23;
            this.tbNumPrice3.Text = "0";
            this.tbNumPrice3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNumPrice3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            // 
            // lbNumPrice4
            // 
            this.lbNumPrice4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumPrice4.Location = new System.Drawing.Point(13, 141);
            this.lbNumPrice4.Name = "lbNumPrice4";
            this.lbNumPrice4.Size = new System.Drawing.Size(210, 23);
            this.lbNumPrice4.TabIndex = 24;
            this.lbNumPrice4.Text = "จำนวนขั้นต่ำ ราคา 4";
            // 
            // tbNumPrice4
            // 
            this.tbNumPrice4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumPrice4.ForeColor = System.Drawing.Color.Blue;
            this.tbNumPrice4.Location = new System.Drawing.Point(229, 138);
            this.tbNumPrice4.Name = "tbNumPrice4";
            this.tbNumPrice4.Size = new System.Drawing.Size(140, 26);
            this.tbNumPrice4.TabIndex = 25;
            this.tbNumPrice4.Text = "0";
            this.tbNumPrice4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNumPrice4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            // 
            // lbNumPrice5
            // 
            this.lbNumPrice5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumPrice5.Location = new System.Drawing.Point(13, 173);
            this.lbNumPrice5.Name = "lbNumPrice5";
            this.lbNumPrice5.Size = new System.Drawing.Size(210, 23);
            this.lbNumPrice5.TabIndex = 26;
            this.lbNumPrice5.Text = "จำนวนขั้นต่ำ ราคา 5";
            // 
            // tbNumPrice5
            // 
            this.tbNumPrice5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumPrice5.ForeColor = System.Drawing.Color.Blue;
            this.tbNumPrice5.Location = new System.Drawing.Point(229, 170);
            this.tbNumPrice5.Name = "tbNumPrice5";
            this.tbNumPrice5.Size = new System.Drawing.Size(140, 26);
            this.tbNumPrice5.TabIndex = 27;
            this.tbNumPrice5.Text = "0";
            this.tbNumPrice5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNumPrice5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            // 
            // lbStatus
            // 
            this.lbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStatus.Location = new System.Drawing.Point(13, 202);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(210, 23);
            this.lbStatus.TabIndex = 4;
            this.lbStatus.Text = "Status (สถานะ)";
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.Location = new System.Drawing.Point(229, 198);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(184, 32);
            this.cbStatus.TabIndex = 5;
            this.cbStatus.Text = "Not &use (ไม่ใช้แล้ว)";
            // 
            // btOK
            // 
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(530, 241);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(109, 32);
            this.btOK.TabIndex = 6;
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
            this.btCancel.Location = new System.Drawing.Point(645, 241);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(103, 32);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fProductVolumeAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 284);
            this.Controls.Add(this.lbIDPre);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lbNumPrice2);
            this.Controls.Add(this.tbNumPrice2);
            this.Controls.Add(this.lbNumPrice3);
            this.Controls.Add(this.tbNumPrice3);
            this.Controls.Add(this.lbNumPrice4);
            this.Controls.Add(this.tbNumPrice4);
            this.Controls.Add(this.lbNumPrice5);
            this.Controls.Add(this.tbNumPrice5);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fProductVolumeAddEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ProductVolumeAddEdit";
            this.Load += new System.EventHandler(this.fProductVolumeAddEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

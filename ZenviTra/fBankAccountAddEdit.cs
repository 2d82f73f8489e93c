/*
 * Designer half of the dialog: InitializeComponent creates the labels, text boxes, combo boxes,
 * checkbox and buttons. It sets their layout, tab order and text limits of 19, 149 and 99
 * characters for account number, account name and branch. It also wires the KeyPress, Enter, Click
 * and Load handlers that the other half implements. Equal minimum and maximum sizes fix the window
 * size, and btCancel closes a modal dialog through its DialogResult without a handler.
 */
#pragma warning disable 1591

namespace ZenviTra
{
    partial class fBankAccountAddEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbStatus = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.CheckBox();
            this.lbID = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbAccountNumber = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cbBFI = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbAccountName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbBFIBranchName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbAccountType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lbStatus
            // 
            this.lbStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbStatus.Location = new System.Drawing.Point(32, 166);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(229, 23);
            this.lbStatus.TabIndex = 12;
            this.lbStatus.Text = "Status (สถานะ)";
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.Location = new System.Drawing.Point(267, 165);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(203, 27);
            this.cbStatus.TabIndex = 13;
            this.cbStatus.Text = "Not &use (ไม่ใช้แล้ว)";
            this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
            // 
            // lbID
            // 
            this.lbID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbID.ForeColor = System.Drawing.Color.Green;
            this.lbID.Location = new System.Drawing.Point(267, 9);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(84, 23);
            this.lbID.TabIndex = 1;
            this.lbID.Text = "1";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(15, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(245, 23);
            this.label2.TabIndex = 4;
            this.label2.Text = "* &Account Number (เลขบัญชี)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAccountNumber
            // 
            this.tbAccountNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbAccountNumber.ForeColor = System.Drawing.Color.Blue;
            this.tbAccountNumber.Location = new System.Drawing.Point(267, 62);
            this.tbAccountNumber.MaxLength = 19;
            this.tbAccountNumber.Name = "tbAccountNumber";
            this.tbAccountNumber.Size = new System.Drawing.Size(246, 22);
            this.tbAccountNumber.TabIndex = 5;
            this.tbAccountNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAccountNumber_KeyPress);
            this.tbAccountNumber.Enter += new System.EventHandler(this.tbAccountNumber_Enter);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(15, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(245, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Bank Account ID (รหัสบัญชี)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Moccasin;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(595, 198);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(112, 32);
            this.btCancel.TabIndex = 15;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(475, 198);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(114, 32);
            this.btOK.TabIndex = 14;
            this.btOK.Text = "&OK (แก้ไข)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(18, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(242, 23);
            this.label3.TabIndex = 2;
            this.label3.Text = "* &BFI (สถาบันการเงิน)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbBFI
            // 
            this.cbBFI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBFI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBFI.ForeColor = System.Drawing.Color.Brown;
            this.cbBFI.FormattingEnabled = true;
            this.cbBFI.Location = new System.Drawing.Point(267, 35);
            this.cbBFI.Name = "cbBFI";
            this.cbBFI.Size = new System.Drawing.Size(322, 24);
            this.cbBFI.TabIndex = 3;
            this.cbBFI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBFI_KeyPress);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(16, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(245, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "* Account &Name (ชื่อบัญชี)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAccountName
            // 
            this.tbAccountName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbAccountName.ForeColor = System.Drawing.Color.Blue;
            this.tbAccountName.Location = new System.Drawing.Point(267, 87);
            this.tbAccountName.MaxLength = 149;
            this.tbAccountName.Name = "tbAccountName";
            this.tbAccountName.Size = new System.Drawing.Size(441, 22);
            this.tbAccountName.TabIndex = 7;
            this.tbAccountName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAccountName_KeyPress);
            this.tbAccountName.Enter += new System.EventHandler(this.tbAccountName_Enter);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(15, 112);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(245, 23);
            this.label5.TabIndex = 8;
            this.label5.Text = "B&FI Branch Name (ชื่อสาขาสถาบันการเงิน)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbBFIBranchName
            // 
            this.tbBFIBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBFIBranchName.ForeColor = System.Drawing.Color.Blue;
            this.tbBFIBranchName.Location = new System.Drawing.Point(267, 112);
            this.tbBFIBranchName.MaxLength = 99;
            this.tbBFIBranchName.Name = "tbBFIBranchName";
            this.tbBFIBranchName.Size = new System.Drawing.Size(440, 22);
            this.tbBFIBranchName.TabIndex = 9;
            this.tbBFIBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBFIBranchName_KeyPress);
            this.tbBFIBranchName.Enter += new System.EventHandler(this.tbBFIBranchName_Enter);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label6.Location = new System.Drawing.Point(18, 138);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(242, 23);
            this.label6.TabIndex = 10;
            this.label6.Text = "Account &Type (ประเภทบัญชี)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAccountType
            // 
            this.cbAccountType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccountType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbAccountType.ForeColor = System.Drawing.Color.Brown;
            this.cbAccountType.FormattingEnabled = true;
            this.cbAccountType.Location = new System.Drawing.Point(267, 137);
            this.cbAccountType.Name = "cbAccountType";
            this.cbAccountType.Size = new System.Drawing.Size(162, 24);
            this.cbAccountType.TabIndex = 11;
            this.cbAccountType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbAccountType_KeyPress);
            // 
            // fBankAccountAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 242);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cbAccountType);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbBFIBranchName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbAccountName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbBFI);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbAccountNumber);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(736, 280);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(736, 280);
            this.Name = "fBankAccountAddEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bank Account Edit (แก้ไขบัญชี)";
            this.Load += new System.EventHandler(this.fBankAccountAddEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbStatus;
        /// <summary>
        /// Controls declared public can be read or set by the calling form, for example lbID and
        /// cbStatus before an edit.
        /// </summary>
        public System.Windows.Forms.CheckBox cbStatus;
        public System.Windows.Forms.Label lbID;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbAccountNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbBFI;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox tbAccountName;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox tbBFIBranchName;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox cbAccountType;
    }
}

#pragma warning restore 1591

namespace ZenviTra
{
    partial class fPatchProgram
    {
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
            this.lbProgramDatabaseVersion = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbSQLServerDatabaseVersion = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbMessage = new System.Windows.Forms.Label();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(250, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "Version Database ของโปรแกรม";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbProgramDatabaseVersion
            // 
            this.lbProgramDatabaseVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbProgramDatabaseVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProgramDatabaseVersion.ForeColor = System.Drawing.Color.Blue;
            this.lbProgramDatabaseVersion.Location = new System.Drawing.Point(268, 12);
            this.lbProgramDatabaseVersion.Name = "lbProgramDatabaseVersion";
            this.lbProgramDatabaseVersion.Size = new System.Drawing.Size(100, 24);
            this.lbProgramDatabaseVersion.TabIndex = 1;
            this.lbProgramDatabaseVersion.Text = "0.000";
            this.lbProgramDatabaseVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(250, 24);
            this.label2.TabIndex = 2;
            this.label2.Text = "Version Database ของ SQL Server";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSQLServerDatabaseVersion
            // 
            this.lbSQLServerDatabaseVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSQLServerDatabaseVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSQLServerDatabaseVersion.ForeColor = System.Drawing.Color.Red;
            this.lbSQLServerDatabaseVersion.Location = new System.Drawing.Point(268, 42);
            this.lbSQLServerDatabaseVersion.Name = "lbSQLServerDatabaseVersion";
            this.lbSQLServerDatabaseVersion.Size = new System.Drawing.Size(100, 24);
            this.lbSQLServerDatabaseVersion.TabIndex = 3;
            this.lbSQLServerDatabaseVersion.Text = "0.000";
            this.lbSQLServerDatabaseVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new System.Drawing.Point(12, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(356, 24);
            this.label3.TabIndex = 4;
            this.label3.Text = "Patch Database";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbMessage
            // 
            this.lbMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMessage.Location = new System.Drawing.Point(12, 104);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(356, 44);
            this.lbMessage.TabIndex = 5;
            this.lbMessage.Text = "";
            this.lbMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbPercent
            // 
            this.pbPercent.Location = new System.Drawing.Point(12, 156);
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.Size = new System.Drawing.Size(356, 20);
            this.pbPercent.TabIndex = 6;
            this.pbPercent.Visible = false;
            // 
            // btOK
            // 
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Location = new System.Drawing.Point(134, 186);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(114, 36);
            this.btOK.TabIndex = 7;
            this.btOK.Text = "&OK (Patch)";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Location = new System.Drawing.Point(254, 186);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(114, 36);
            this.btCancel.TabIndex = 8;
            this.btCancel.Text = "&Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // fPatchProgram
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(380, 234);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbProgramDatabaseVersion);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbSQLServerDatabaseVersion);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fPatchProgram";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Patch Program";
            this.Load += new System.EventHandler(this.fPatchProgram_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

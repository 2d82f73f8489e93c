namespace ZenviTra
{
    partial class fBuyAddSNGroup
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbProductName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbSN = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbProductName
            // 
            this.lbProductName.Location = new System.Drawing.Point(8, 8);
            this.lbProductName.Size = new System.Drawing.Size(210, 23);
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.TabIndex = 0;
            this.lbProductName.Text = "";
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(224, 8);
            this.label1.Size = new System.Drawing.Size(210, 23);
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "Serial Number (1 บรรทัด ต่อ 1 Serial)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSN
            // 
            this.tbSN.Location = new System.Drawing.Point(8, 37);
            this.tbSN.Size = new System.Drawing.Size(230, 23);
            this.tbSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSN.Name = "tbSN";
            this.tbSN.TabIndex = 2;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(8, 66);
            this.btOK.Size = new System.Drawing.Size(110, 23);
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Name = "btOK";
            this.btOK.TabIndex = 3;
            this.btOK.Text = "&OK";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(124, 66);
            this.btCancel.Size = new System.Drawing.Size(110, 23);
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "&Cancel";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fBuyAddSNGroup
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(480, 450);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbSN);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.KeyPreview = true;
            this.Name = "fBuyAddSNGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Serial Number Group (เพิ่ม Serial Number เป็นกลุ่ม)";
            this.ResumeLayout(false);
        }

        #endregion
    }
}

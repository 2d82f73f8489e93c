namespace ZenviTra
{
    partial class fInventoryCountBuy
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.btRefresh = new System.Windows.Forms.Button();
            this.btClearCountingData = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.dtGSN = new Janus.Windows.GridEX.GridEX();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).BeginInit();
            this.SuspendLayout();
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Location = new System.Drawing.Point(8, 8);
            this.lbNumberItems.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.TabIndex = 0;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Location = new System.Drawing.Point(164, 8);
            this.lbNumberItems2.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.TabIndex = 1;
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btRefresh
            // 
            this.btRefresh.Location = new System.Drawing.Point(8, 37);
            this.btRefresh.Size = new System.Drawing.Size(110, 23);
            this.btRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.TabIndex = 2;
            this.btRefresh.Text = "&Refresh";
            this.btRefresh.Click += new System.EventHandler(this.btRefresh_Click);
            // 
            // btClearCountingData
            // 
            this.btClearCountingData.Location = new System.Drawing.Point(124, 37);
            this.btClearCountingData.Size = new System.Drawing.Size(110, 23);
            this.btClearCountingData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btClearCountingData.Name = "btClearCountingData";
            this.btClearCountingData.TabIndex = 3;
            this.btClearCountingData.Text = "Clear Counting Data (ล้างข้อมูลการนับ)";
            this.btClearCountingData.Click += new System.EventHandler(this.btClearCountingData_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(240, 37);
            this.btOK.Size = new System.Drawing.Size(110, 23);
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Name = "btOK";
            this.btOK.TabIndex = 4;
            this.btOK.Text = "&OK (เพิ่มลงในรายการซื้อ)";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(356, 37);
            this.btCancel.Size = new System.Drawing.Size(110, 23);
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "&Cancel";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // dtG01
            // 
            this.dtG01.Location = new System.Drawing.Point(8, 66);
            this.dtG01.Size = new System.Drawing.Size(960, 200);
            this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtG01.Name = "dtG01";
            this.dtG01.TabIndex = 6;
            // 
            // dtGSN
            // 
            this.dtGSN.Location = new System.Drawing.Point(8, 272);
            this.dtGSN.Size = new System.Drawing.Size(960, 200);
            this.dtGSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGSN.Name = "dtGSN";
            this.dtGSN.TabIndex = 7;
            // 
            // fInventoryCountBuy
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1000, 522);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.lbNumberItems2);
            this.Controls.Add(this.btRefresh);
            this.Controls.Add(this.btClearCountingData);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.dtG01);
            this.Controls.Add(this.dtGSN);
            this.KeyPreview = true;
            this.Name = "fInventoryCountBuy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Inventory Count Buy (นำข้อมูลการนับสินค้ามาซื้อเข้า)";
            this.Load += new System.EventHandler(this.fInventoryCountBuy_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

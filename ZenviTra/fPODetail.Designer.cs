namespace ZenviTra
{
    partial class fPODetail
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbStartDate = new System.Windows.Forms.Label();
            this.dpStartDate = new System.Windows.Forms.DateTimePicker();
            this.lbEndDate = new System.Windows.Forms.Label();
            this.dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.tbSupplierName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbDocNumber = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.btSearch = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btReceive = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.dtGPO = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.dtGPOD = new Janus.Windows.GridEX.GridEX();
            ((System.ComponentModel.ISupportInitialize)(this.dtGPO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGPOD)).BeginInit();
            this.SuspendLayout();
            // 
            // lbStartDate
            // 
            this.lbStartDate.Location = new System.Drawing.Point(8, 8);
            this.lbStartDate.Size = new System.Drawing.Size(150, 23);
            this.lbStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStartDate.Name = "lbStartDate";
            this.lbStartDate.TabIndex = 0;
            this.lbStartDate.Text = "Sta&rt Date (จากวันที่)";
            this.lbStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpStartDate
            // 
            this.dpStartDate.Location = new System.Drawing.Point(164, 8);
            this.dpStartDate.Size = new System.Drawing.Size(130, 23);
            this.dpStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.TabIndex = 1;
            // 
            // lbEndDate
            // 
            this.lbEndDate.Location = new System.Drawing.Point(300, 8);
            this.lbEndDate.Size = new System.Drawing.Size(150, 23);
            this.lbEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbEndDate.Name = "lbEndDate";
            this.lbEndDate.TabIndex = 2;
            this.lbEndDate.Text = "E&nd Date (ถึงวันที่)";
            this.lbEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpEndDate
            // 
            this.dpEndDate.Location = new System.Drawing.Point(456, 8);
            this.dpEndDate.Size = new System.Drawing.Size(130, 23);
            this.dpEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(592, 8);
            this.label1.Size = new System.Drawing.Size(150, 23);
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Name = "label1";
            this.label1.TabIndex = 4;
            this.label1.Text = "S&upplier (ผู้จำหน่าย)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSupplierName
            // 
            this.tbSupplierName.Location = new System.Drawing.Point(748, 8);
            this.tbSupplierName.Size = new System.Drawing.Size(130, 23);
            this.tbSupplierName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSupplierName.Name = "tbSupplierName";
            this.tbSupplierName.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 37);
            this.label2.Size = new System.Drawing.Size(150, 23);
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Name = "label2";
            this.label2.TabIndex = 6;
            this.label2.Text = "&Doc Number";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDocNumber
            // 
            this.tbDocNumber.Location = new System.Drawing.Point(164, 37);
            this.tbDocNumber.Size = new System.Drawing.Size(130, 23);
            this.tbDocNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbDocNumber.Name = "tbDocNumber";
            this.tbDocNumber.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(300, 37);
            this.label3.Size = new System.Drawing.Size(150, 23);
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Name = "label3";
            this.label3.TabIndex = 8;
            this.label3.Text = "S&tatus (สถานะ)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbStatus
            // 
            this.cbStatus.Location = new System.Drawing.Point(456, 37);
            this.cbStatus.Size = new System.Drawing.Size(130, 23);
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.TabIndex = 9;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Location = new System.Drawing.Point(592, 37);
            this.lbNumberItems.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.TabIndex = 10;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Location = new System.Drawing.Point(748, 37);
            this.lbNumberItems2.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.TabIndex = 11;
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btSearch
            // 
            this.btSearch.Location = new System.Drawing.Point(8, 66);
            this.btSearch.Size = new System.Drawing.Size(110, 23);
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Name = "btSearch";
            this.btSearch.TabIndex = 12;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // btEdit
            // 
            this.btEdit.Location = new System.Drawing.Point(124, 66);
            this.btEdit.Size = new System.Drawing.Size(110, 23);
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.Name = "btEdit";
            this.btEdit.TabIndex = 13;
            this.btEdit.Text = "&Edit (แก้ไข)";
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btDelete
            // 
            this.btDelete.Location = new System.Drawing.Point(240, 66);
            this.btDelete.Size = new System.Drawing.Size(110, 23);
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Name = "btDelete";
            this.btDelete.TabIndex = 14;
            this.btDelete.Text = "Cancel PO (ยกเลิก)";
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btReceive
            // 
            this.btReceive.Location = new System.Drawing.Point(356, 66);
            this.btReceive.Size = new System.Drawing.Size(110, 23);
            this.btReceive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btReceive.Name = "btReceive";
            this.btReceive.TabIndex = 15;
            this.btReceive.Text = "&Receive (รับสินค้า)";
            this.btReceive.Click += new System.EventHandler(this.btReceive_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(472, 66);
            this.btCancel.Size = new System.Drawing.Size(110, 23);
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 16;
            this.btCancel.Text = "&Close";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // dtGPO
            // 
            this.dtGPO.Location = new System.Drawing.Point(8, 95);
            this.dtGPO.Size = new System.Drawing.Size(960, 200);
            this.dtGPO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGPO.Name = "dtGPO";
            this.dtGPO.TabIndex = 17;
            this.dtGPO.SelectionChanged += new System.EventHandler(this.dtGPO_SelectionChanged);
            // 
            // dtGPOD
            // 
            this.dtGPOD.Location = new System.Drawing.Point(8, 301);
            this.dtGPOD.Size = new System.Drawing.Size(960, 200);
            this.dtGPOD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGPOD.Name = "dtGPOD";
            this.dtGPOD.TabIndex = 18;
            // 
            // fPODetail
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1000, 551);
            this.Controls.Add(this.lbStartDate);
            this.Controls.Add(this.dpStartDate);
            this.Controls.Add(this.lbEndDate);
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbSupplierName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbDocNumber);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btReceive);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.dtGPO);
            this.Controls.Add(this.lbNumberItems2);
            this.Controls.Add(this.dtGPOD);
            this.KeyPreview = true;
            this.Name = "fPODetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Purchase Order View (รายการสั่งซื้อสินค้า)";
            this.Load += new System.EventHandler(this.fPODetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGPO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGPOD)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

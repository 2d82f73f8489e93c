using System;

namespace ZenviTra
{
    public partial class fSupplier
    {
        private System.Windows.Forms.Label lbSupplierCode;
        private System.Windows.Forms.TextBox tbSupplierCode;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lbContactName;
        private System.Windows.Forms.TextBox tbContactName;
        private System.Windows.Forms.Label lbTel;
        private System.Windows.Forms.TextBox tbTel;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.Label lbSupplierDetail;
        public System.Windows.Forms.Label lbNumberItems;
        public Janus.Windows.GridEX.GridEX dtGSupplier;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Button btEdit;
        private System.Windows.Forms.Button btAddFromExcelFile;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.ComponentModel.IContainer components = null;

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
            this.lbSupplierCode = new System.Windows.Forms.Label();
            this.tbSupplierCode = new System.Windows.Forms.TextBox();
            this.lbName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lbContactName = new System.Windows.Forms.Label();
            this.tbContactName = new System.Windows.Forms.TextBox();
            this.lbTel = new System.Windows.Forms.Label();
            this.tbTel = new System.Windows.Forms.TextBox();
            this.lbStatus = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.lbSupplierDetail = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.dtGSupplier = new Janus.Windows.GridEX.GridEX();
            this.btAdd = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btAddFromExcelFile = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btSearch = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSupplier)).BeginInit();
            this.SuspendLayout();
            // 
            // lbSupplierCode
            // 
            this.lbSupplierCode.BackColor = System.Drawing.Color.Transparent;
            this.lbSupplierCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSupplierCode.Location = new System.Drawing.Point(8, 8);
            this.lbSupplierCode.Name = "lbSupplierCode";
            this.lbSupplierCode.Size = new System.Drawing.Size(110, 23);
            this.lbSupplierCode.TabIndex = 0;
            this.lbSupplierCode.Text = "Co&de (รหัส)";
            this.lbSupplierCode.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbSupplierCode
            // 
            this.tbSupplierCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSupplierCode.ForeColor = System.Drawing.Color.Blue;
            this.tbSupplierCode.Location = new System.Drawing.Point(8, 32);
            this.tbSupplierCode.MaxLength = 50;
            this.tbSupplierCode.Name = "tbSupplierCode";
            this.tbSupplierCode.Size = new System.Drawing.Size(110, 22);
            this.tbSupplierCode.TabIndex = 1;
            this.tbSupplierCode.Enter += new System.EventHandler(this.tbSearch_Enter);
            this.tbSupplierCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSearch_KeyPress);
            // 
            // lbName
            // 
            this.lbName.BackColor = System.Drawing.Color.Transparent;
            this.lbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbName.Location = new System.Drawing.Point(124, 8);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(190, 23);
            this.lbName.TabIndex = 2;
            this.lbName.Text = "&Name (ชื่อผู้จำหน่าย)";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbName.ForeColor = System.Drawing.Color.Blue;
            this.tbName.Location = new System.Drawing.Point(124, 32);
            this.tbName.MaxLength = 150;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(190, 22);
            this.tbName.TabIndex = 3;
            this.tbName.Enter += new System.EventHandler(this.tbSearch_Enter);
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSearch_KeyPress);
            // 
            // lbContactName
            // 
            this.lbContactName.BackColor = System.Drawing.Color.Transparent;
            this.lbContactName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbContactName.Location = new System.Drawing.Point(320, 8);
            this.lbContactName.Name = "lbContactName";
            this.lbContactName.Size = new System.Drawing.Size(150, 23);
            this.lbContactName.TabIndex = 4;
            this.lbContactName.Text = "Contact Na&me (ผู้ติดต่อ)";
            this.lbContactName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbContactName
            // 
            this.tbContactName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbContactName.ForeColor = System.Drawing.Color.Blue;
            this.tbContactName.Location = new System.Drawing.Point(320, 32);
            this.tbContactName.MaxLength = 100;
            this.tbContactName.Name = "tbContactName";
            this.tbContactName.Size = new System.Drawing.Size(150, 22);
            this.tbContactName.TabIndex = 5;
            this.tbContactName.Enter += new System.EventHandler(this.tbSearch_Enter);
            this.tbContactName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSearch_KeyPress);
            // 
            // lbTel
            // 
            this.lbTel.BackColor = System.Drawing.Color.Transparent;
            this.lbTel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTel.Location = new System.Drawing.Point(476, 8);
            this.lbTel.Name = "lbTel";
            this.lbTel.Size = new System.Drawing.Size(120, 23);
            this.lbTel.TabIndex = 6;
            this.lbTel.Text = "&Tel (โทรศัพท์)";
            this.lbTel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbTel
            // 
            this.tbTel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbTel.ForeColor = System.Drawing.Color.Blue;
            this.tbTel.Location = new System.Drawing.Point(476, 32);
            this.tbTel.MaxLength = 50;
            this.tbTel.Name = "tbTel";
            this.tbTel.Size = new System.Drawing.Size(120, 22);
            this.tbTel.TabIndex = 7;
            this.tbTel.Enter += new System.EventHandler(this.tbSearch_Enter);
            this.tbTel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSearch_KeyPress);
            // 
            // lbStatus
            // 
            this.lbStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStatus.Location = new System.Drawing.Point(602, 8);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(150, 23);
            this.lbStatus.TabIndex = 8;
            this.lbStatus.Text = "Status (สถานะ)";
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbStatus
            // 
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.ForeColor = System.Drawing.Color.Brown;
            this.cbStatus.Location = new System.Drawing.Point(602, 32);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(150, 24);
            this.cbStatus.TabIndex = 9;
            // 
            // lbSupplierDetail
            // 
            this.lbSupplierDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbSupplierDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSupplierDetail.Location = new System.Drawing.Point(8, 64);
            this.lbSupplierDetail.Name = "lbSupplierDetail";
            this.lbSupplierDetail.Size = new System.Drawing.Size(300, 23);
            this.lbSupplierDetail.TabIndex = 10;
            this.lbSupplierDetail.Text = "Supplier De&tail (รายการผู้จำหน่าย)";
            this.lbSupplierDetail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Location = new System.Drawing.Point(1082, 64);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(100, 23);
            this.lbNumberItems.TabIndex = 11;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGSupplier
            // 
            this.dtGSupplier.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGSupplier.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGSupplier.GroupByBoxVisible = false;
            this.dtGSupplier.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGSupplier.Location = new System.Drawing.Point(8, 90);
            this.dtGSupplier.Name = "dtGSupplier";
            this.dtGSupplier.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGSupplier.Size = new System.Drawing.Size(1174, 380);
            this.dtGSupplier.TabIndex = 12;
            this.dtGSupplier.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.dtGSupplier.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGSupplier_RowDoubleClick);
            this.dtGSupplier.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGSupplier_FormattingRow);
            // 
            // btAdd
            // 
            this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAdd.BackColor = System.Drawing.Color.LightGreen;
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAdd.Location = new System.Drawing.Point(8, 476);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(110, 32);
            this.btAdd.TabIndex = 18;
            this.btAdd.Text = "Add (เพิ่ม)";
            this.btAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Visible = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btEdit
            // 
            this.btEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEdit.BackColor = System.Drawing.Color.Khaki;
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.Image = global::ZenviTra.Properties.Resources.Editsmall;
            this.btEdit.Location = new System.Drawing.Point(124, 476);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(110, 32);
            this.btEdit.TabIndex = 19;
            this.btEdit.Text = "&Edit (แก้ไข)";
            this.btEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Visible = false;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btAddFromExcelFile
            // 
            this.btAddFromExcelFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAddFromExcelFile.BackColor = System.Drawing.Color.SkyBlue;
            this.btAddFromExcelFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddFromExcelFile.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAddFromExcelFile.Location = new System.Drawing.Point(240, 476);
            this.btAddFromExcelFile.Name = "btAddFromExcelFile";
            this.btAddFromExcelFile.Size = new System.Drawing.Size(330, 32);
            this.btAddFromExcelFile.TabIndex = 13;
            this.btAddFromExcelFile.Text = "&Add From Excel File (เพิ่มผู้จำหน่ายจากไฟล์ Excel)";
            this.btAddFromExcelFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAddFromExcelFile.UseVisualStyleBackColor = false;
            this.btAddFromExcelFile.Visible = false;
            this.btAddFromExcelFile.Click += new System.EventHandler(this.btAddFromExcelFile_Click);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDelete.BackColor = System.Drawing.Color.Pink;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new System.Drawing.Point(576, 476);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(200, 32);
            this.btDelete.TabIndex = 14;
            this.btDelete.Text = "Cance&l (ยกเลิกผู้จำหน่าย)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Visible = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btSearch
            // 
            this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSearch.BackColor = System.Drawing.Color.Ivory;
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Location = new System.Drawing.Point(803, 476);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(143, 32);
            this.btSearch.TabIndex = 15;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(952, 476);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(112, 32);
            this.btOK.TabIndex = 16;
            this.btOK.Text = "&OK (เลือก)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Visible = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(1070, 476);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(112, 32);
            this.btCancel.TabIndex = 17;
            this.btCancel.Text = "&Close (ปิด)";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fSupplier
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(1190, 516);
            this.Controls.Add(this.lbSupplierCode);
            this.Controls.Add(this.tbSupplierCode);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lbContactName);
            this.Controls.Add(this.tbContactName);
            this.Controls.Add(this.lbTel);
            this.Controls.Add(this.tbTel);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.lbSupplierDetail);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.dtGSupplier);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btAddFromExcelFile);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Name = "fSupplier";
            this.ShowInTaskbar = false;
            this.Text = "Supplier (เจ้าหนี้, ผู้จำหน่าย)";
            this.Load += new System.EventHandler(this.fSupplier_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGSupplier)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

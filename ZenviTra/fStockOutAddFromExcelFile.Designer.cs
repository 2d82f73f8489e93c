using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Office.Interop.Excel;
using Janus.Windows.GridEX;

namespace ZenviTra {
    partial class fStockOutAddFromExcelFile {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fStockOutAddFromExcelFile));
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.label5 = new System.Windows.Forms.Label();
            this.lbSerialNumberHint = new System.Windows.Forms.Label();
            this.btFileName = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbSerialNumber = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbSerialNumber = new System.Windows.Forms.ComboBox();
            this.cbSheets = new System.Windows.Forms.ComboBox();
            this.btSaveToDefaultAssignColumn = new System.Windows.Forms.Button();
            this.lbImportDetail = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.lbNumber = new System.Windows.Forms.Label();
            this.btDelete = new System.Windows.Forms.Button();
            this.lbFileName = new System.Windows.Forms.Label();
            this.cbNumber = new System.Windows.Forms.ComboBox();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.lbProductCode = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.lbBarcode = new System.Windows.Forms.Label();
            this.cbProductCode = new System.Windows.Forms.ComboBox();
            this.dtGSheet = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.cbBarcode = new System.Windows.Forms.ComboBox();
            this.gbColumn = new System.Windows.Forms.GroupBox();
            this.lbProductName = new System.Windows.Forms.Label();
            this.cbProductName = new System.Windows.Forms.ComboBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.lbProductIDCondition = new System.Windows.Forms.Label();
            this.cbProductIDCondition = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSheet)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.gbColumn.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctCopy
            // 
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new System.Drawing.Size(171, 22);
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(15, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(285, 23);
            this.label5.TabIndex = 0;
            this.label5.Text = "Condition (เงื่อนไขในการค้นหาสินค้า)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSerialNumberHint
            // 
            this.lbSerialNumberHint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSerialNumberHint.BackColor = System.Drawing.Color.Khaki;
            this.lbSerialNumberHint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSerialNumberHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSerialNumberHint.ForeColor = System.Drawing.Color.Black;
            this.lbSerialNumberHint.Location = new System.Drawing.Point(15, 428);
            this.lbSerialNumberHint.Name = "lbSerialNumberHint";
            this.lbSerialNumberHint.Size = new System.Drawing.Size(285, 87);
            this.lbSerialNumberHint.TabIndex = 14;
            this.lbSerialNumberHint.Text = "บรรทัดไหนที่ระบุ Serial Number จำนวนในบรรทัดนั้นจะถูกปรับเป็น 1 โดยอัตโนมัติ กรณี" +
                " Serial Number เดียวแต่มีหลาย Product โปรแกรมจะเลือกเอา Product ที่มี ID น้อย" +
                "ที่สุดมาใช้";
            this.lbSerialNumberHint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btFileName
            // 
            this.btFileName.BackColor = System.Drawing.Color.PaleGreen;
            this.btFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btFileName.Location = new System.Drawing.Point(12, 12);
            this.btFileName.Name = "btFileName";
            this.btFileName.Size = new System.Drawing.Size(229, 25);
            this.btFileName.TabIndex = 0;
            this.btFileName.Text = "&Load Excel File (โหลดไฟล์ Excel)";
            this.btFileName.UseVisualStyleBackColor = false;
            this.btFileName.Click += new System.EventHandler(this.btFileName_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.Khaki;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(12, 468);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(670, 53);
            this.label2.TabIndex = 10;
            this.label2.Text = resources.GetString("label2.Text");
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbPercent
            // 
            this.pbPercent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPercent.Location = new System.Drawing.Point(226, 66);
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.Size = new System.Drawing.Size(346, 24);
            this.pbPercent.TabIndex = 4;
            this.pbPercent.Visible = false;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(15, 189);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(285, 23);
            this.label3.TabIndex = 11;
            this.label3.Text = "Value";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(12, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(229, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "&Sheets Name";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSerialNumber
            // 
            this.lbSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSerialNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSerialNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbSerialNumber.Location = new System.Drawing.Point(12, 151);
            this.lbSerialNumber.Name = "lbSerialNumber";
            this.lbSerialNumber.Size = new System.Drawing.Size(159, 23);
            this.lbSerialNumber.TabIndex = 9;
            this.lbSerialNumber.Text = "Serial Number";
            this.lbSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(12, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(208, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "Excel Da&ta (ข้อมูลในไฟล์ Excel)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbSerialNumber
            // 
            this.cbSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSerialNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSerialNumber.DropDownWidth = 104;
            this.cbSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbSerialNumber.ForeColor = System.Drawing.Color.Brown;
            this.cbSerialNumber.Location = new System.Drawing.Point(177, 151);
            this.cbSerialNumber.MaxDropDownItems = 10;
            this.cbSerialNumber.MaxLength = 9;
            this.cbSerialNumber.Name = "cbSerialNumber";
            this.cbSerialNumber.Size = new System.Drawing.Size(123, 24);
            this.cbSerialNumber.TabIndex = 10;
            this.cbSerialNumber.SelectedIndexChanged += new System.EventHandler(this.cbSerialNumber_SelectedIndexChanged);
            this.cbSerialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbSerialNumber_KeyPress);
            // 
            // cbSheets
            // 
            this.cbSheets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSheets.DropDownWidth = 104;
            this.cbSheets.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbSheets.ForeColor = System.Drawing.Color.Brown;
            this.cbSheets.Location = new System.Drawing.Point(247, 40);
            this.cbSheets.MaxDropDownItems = 10;
            this.cbSheets.MaxLength = 9;
            this.cbSheets.Name = "cbSheets";
            this.cbSheets.Size = new System.Drawing.Size(247, 24);
            this.cbSheets.TabIndex = 3;
            this.cbSheets.SelectedIndexChanged += new System.EventHandler(this.cbSheets_SelectedIndexChanged);
            // 
            // btSaveToDefaultAssignColumn
            // 
            this.btSaveToDefaultAssignColumn.BackColor = System.Drawing.Color.Violet;
            this.btSaveToDefaultAssignColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSaveToDefaultAssignColumn.Location = new System.Drawing.Point(15, 323);
            this.btSaveToDefaultAssignColumn.Name = "btSaveToDefaultAssignColumn";
            this.btSaveToDefaultAssignColumn.Size = new System.Drawing.Size(285, 57);
            this.btSaveToDefaultAssignColumn.TabIndex = 14;
            this.btSaveToDefaultAssignColumn.Text = "Sa&ve to Default Assign Column (บันทึกการกำหนดค่า Column ให้เป็นค่าเริ่มต้น)";
            this.btSaveToDefaultAssignColumn.UseVisualStyleBackColor = false;
            this.btSaveToDefaultAssignColumn.Click += new System.EventHandler(this.btSaveToDefaultAssignColumn_Click);
            // 
            // lbImportDetail
            // 
            this.lbImportDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbImportDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbImportDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbImportDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbImportDetail.ForeColor = System.Drawing.Color.Blue;
            this.lbImportDetail.Location = new System.Drawing.Point(12, 434);
            this.lbImportDetail.Name = "lbImportDetail";
            this.lbImportDetail.Size = new System.Drawing.Size(670, 30);
            this.lbImportDetail.TabIndex = 8;
            this.lbImportDetail.Text = "รายการทั้งหมด X รายการ, เพิ่มข้อมูลสำเร็จ A รายการ, เพิ่มข้อมูลไม่สำเร็จ B รายก" +
                "าร";
            this.lbImportDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbImportDetail.Visible = false;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(374, 521);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(200, 32);
            this.btOK.TabIndex = 12;
            this.btOK.Text = "&OK (เพิ่มข้อมูลลงใบโอนสินค้า)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Visible = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // lbNumber
            // 
            this.lbNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbNumber.Location = new System.Drawing.Point(12, 215);
            this.lbNumber.Name = "lbNumber";
            this.lbNumber.Size = new System.Drawing.Size(159, 23);
            this.lbNumber.TabIndex = 12;
            this.lbNumber.Text = "Nu&mber (จำนวน)";
            this.lbNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btDelete.BackColor = System.Drawing.Color.Orange;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new System.Drawing.Point(499, 433);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(183, 32);
            this.btDelete.TabIndex = 9;
            this.btDelete.Text = "&Delete Row (ลบรายการ)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // lbFileName
            // 
            this.lbFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFileName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbFileName.ForeColor = System.Drawing.Color.Blue;
            this.lbFileName.Location = new System.Drawing.Point(247, 14);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new System.Drawing.Size(435, 23);
            this.lbFileName.TabIndex = 1;
            this.lbFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbNumber
            // 
            this.cbNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNumber.DropDownWidth = 104;
            this.cbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbNumber.ForeColor = System.Drawing.Color.Brown;
            this.cbNumber.Location = new System.Drawing.Point(177, 215);
            this.cbNumber.MaxDropDownItems = 10;
            this.cbNumber.MaxLength = 9;
            this.cbNumber.Name = "cbNumber";
            this.cbNumber.Size = new System.Drawing.Size(123, 24);
            this.cbNumber.TabIndex = 13;
            this.cbNumber.SelectedIndexChanged += new System.EventHandler(this.cbNumber_SelectedIndexChanged);
            this.cbNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbNumber_KeyPress);
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(272, -5);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 22);
            this.tbCopy.TabIndex = 0;
            this.tbCopy.Visible = false;
            // 
            // lbProductCode
            // 
            this.lbProductCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductCode.BackColor = System.Drawing.Color.Transparent;
            this.lbProductCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbProductCode.Location = new System.Drawing.Point(12, 73);
            this.lbProductCode.Name = "lbProductCode";
            this.lbProductCode.Size = new System.Drawing.Size(159, 23);
            this.lbProductCode.TabIndex = 3;
            this.lbProductCode.Text = "&Product Code (รหัสสินค้า)";
            this.lbProductCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(578, 67);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(104, 23);
            this.lbNumberItems.TabIndex = 5;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbBarcode
            // 
            this.lbBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbBarcode.BackColor = System.Drawing.Color.Transparent;
            this.lbBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBarcode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbBarcode.Location = new System.Drawing.Point(15, 99);
            this.lbBarcode.Name = "lbBarcode";
            this.lbBarcode.Size = new System.Drawing.Size(156, 23);
            this.lbBarcode.TabIndex = 5;
            this.lbBarcode.Text = "B&arcode";
            this.lbBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbProductCode
            // 
            this.cbProductCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbProductCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductCode.DropDownWidth = 104;
            this.cbProductCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductCode.ForeColor = System.Drawing.Color.Brown;
            this.cbProductCode.Location = new System.Drawing.Point(177, 73);
            this.cbProductCode.MaxDropDownItems = 10;
            this.cbProductCode.MaxLength = 9;
            this.cbProductCode.Name = "cbProductCode";
            this.cbProductCode.Size = new System.Drawing.Size(123, 24);
            this.cbProductCode.TabIndex = 4;
            this.cbProductCode.SelectedIndexChanged += new System.EventHandler(this.cbProductCode_SelectedIndexChanged);
            this.cbProductCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductCode_KeyPress);
            // 
            // dtGSheet
            // 
            this.dtGSheet.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGSheet.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGSheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGSheet.AutoEdit = true;
            this.dtGSheet.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSheet.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWidth;
            this.dtGSheet.ContextMenuStrip = this.ctMenuStrip;
            this.dtGSheet.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGSheet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGSheet.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGSheet.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGSheet.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSheet.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGSheet.GroupByBoxVisible = false;
            this.dtGSheet.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGSheet.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSheet.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGSheet.Location = new System.Drawing.Point(12, 92);
            this.dtGSheet.Name = "dtGSheet";
            this.dtGSheet.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGSheet.Size = new System.Drawing.Size(670, 341);
            this.dtGSheet.TabIndex = 7;
            this.dtGSheet.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.dtGSheet.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGSheet_FormattingRow);
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctSelectAllRows});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(172, 48);
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(171, 22);
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            // 
            // cbBarcode
            // 
            this.cbBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbBarcode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBarcode.DropDownWidth = 104;
            this.cbBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBarcode.ForeColor = System.Drawing.Color.Brown;
            this.cbBarcode.Location = new System.Drawing.Point(177, 99);
            this.cbBarcode.MaxDropDownItems = 10;
            this.cbBarcode.MaxLength = 9;
            this.cbBarcode.Name = "cbBarcode";
            this.cbBarcode.Size = new System.Drawing.Size(123, 24);
            this.cbBarcode.TabIndex = 6;
            this.cbBarcode.SelectedIndexChanged += new System.EventHandler(this.cbBarcode_SelectedIndexChanged);
            this.cbBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBarcode_KeyPress);
            // 
            // gbColumn
            // 
            this.gbColumn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbColumn.Controls.Add(this.lbProductIDCondition);
            this.gbColumn.Controls.Add(this.cbProductIDCondition);
            this.gbColumn.Controls.Add(this.label5);
            this.gbColumn.Controls.Add(this.label3);
            this.gbColumn.Controls.Add(this.lbSerialNumberHint);
            this.gbColumn.Controls.Add(this.lbSerialNumber);
            this.gbColumn.Controls.Add(this.cbSerialNumber);
            this.gbColumn.Controls.Add(this.btSaveToDefaultAssignColumn);
            this.gbColumn.Controls.Add(this.lbNumber);
            this.gbColumn.Controls.Add(this.cbNumber);
            this.gbColumn.Controls.Add(this.tbCopy);
            this.gbColumn.Controls.Add(this.lbProductCode);
            this.gbColumn.Controls.Add(this.lbBarcode);
            this.gbColumn.Controls.Add(this.cbProductCode);
            this.gbColumn.Controls.Add(this.cbBarcode);
            this.gbColumn.Controls.Add(this.lbProductName);
            this.gbColumn.Controls.Add(this.cbProductName);
            this.gbColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbColumn.Location = new System.Drawing.Point(688, 6);
            this.gbColumn.Name = "gbColumn";
            this.gbColumn.Size = new System.Drawing.Size(310, 547);
            this.gbColumn.TabIndex = 11;
            this.gbColumn.TabStop = false;
            this.gbColumn.Text = "Assign Column (กำหนดค่า Column)";
            // 
            // lbProductName
            // 
            this.lbProductName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbProductName.Location = new System.Drawing.Point(12, 125);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(159, 23);
            this.lbProductName.TabIndex = 7;
            this.lbProductName.Text = "Product &Name (ชื่อสินค้า)";
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbProductName
            // 
            this.cbProductName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbProductName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductName.DropDownWidth = 104;
            this.cbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductName.ForeColor = System.Drawing.Color.Brown;
            this.cbProductName.Location = new System.Drawing.Point(177, 125);
            this.cbProductName.MaxDropDownItems = 10;
            this.cbProductName.MaxLength = 9;
            this.cbProductName.Name = "cbProductName";
            this.cbProductName.Size = new System.Drawing.Size(123, 24);
            this.cbProductName.TabIndex = 8;
            this.cbProductName.SelectedIndexChanged += new System.EventHandler(this.cbProductName_SelectedIndexChanged);
            this.cbProductName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductName_KeyPress);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(580, 521);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(102, 32);
            this.btCancel.TabIndex = 13;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // lbProductIDCondition
            // 
            this.lbProductIDCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductIDCondition.BackColor = System.Drawing.Color.Transparent;
            this.lbProductIDCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductIDCondition.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbProductIDCondition.Location = new System.Drawing.Point(12, 47);
            this.lbProductIDCondition.Name = "lbProductIDCondition";
            this.lbProductIDCondition.Size = new System.Drawing.Size(159, 23);
            this.lbProductIDCondition.TabIndex = 1;
            this.lbProductIDCondition.Text = "&Product ID (ID สินค้า)";
            this.lbProductIDCondition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbProductIDCondition
            // 
            this.cbProductIDCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbProductIDCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductIDCondition.DropDownWidth = 104;
            this.cbProductIDCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductIDCondition.ForeColor = System.Drawing.Color.Brown;
            this.cbProductIDCondition.Location = new System.Drawing.Point(177, 47);
            this.cbProductIDCondition.MaxDropDownItems = 10;
            this.cbProductIDCondition.MaxLength = 9;
            this.cbProductIDCondition.Name = "cbProductIDCondition";
            this.cbProductIDCondition.Size = new System.Drawing.Size(123, 24);
            this.cbProductIDCondition.TabIndex = 2;
            this.cbProductIDCondition.SelectedIndexChanged += new System.EventHandler(this.cbProductIDCondition_SelectedIndexChanged);
            // 
            // fStockOutAddFromExcelFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Cornsilk;
            this.ClientSize = new System.Drawing.Size(1008, 562);
            this.Controls.Add(this.btFileName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbSheets);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.lbFileName);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.dtGSheet);
            this.Controls.Add(this.gbColumn);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.lbImportDetail);
            this.Name = "fStockOutAddFromExcelFile";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Stock Out From Excel File (เพิ่มข้อมูลสินค้าที่ต้องการโอนออกจากไฟล์ Excel)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fStockOutAddFromExcelFile_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGSheet)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.gbColumn.ResumeLayout(false);
            this.gbColumn.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem ctCopy;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbSerialNumberHint;
        private System.Windows.Forms.Button btFileName;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ProgressBar pbPercent;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbSerialNumber;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox cbSerialNumber;
        public System.Windows.Forms.ComboBox cbSheets;
        private System.Windows.Forms.Button btSaveToDefaultAssignColumn;
        private System.Windows.Forms.Label lbImportDetail;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Label lbNumber;
        private System.Windows.Forms.Button btDelete;
        public System.Windows.Forms.Label lbFileName;
        public System.Windows.Forms.ComboBox cbNumber;
        private System.Windows.Forms.TextBox tbCopy;
        private System.Windows.Forms.Label lbProductCode;
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.Label lbBarcode;
        public System.Windows.Forms.ComboBox cbProductCode;
        public Janus.Windows.GridEX.GridEX dtGSheet;
        private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
        public System.Windows.Forms.ComboBox cbBarcode;
        private System.Windows.Forms.GroupBox gbColumn;
        private System.Windows.Forms.Label lbProductName;
        public System.Windows.Forms.ComboBox cbProductName;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label lbProductIDCondition;
        public System.Windows.Forms.ComboBox cbProductIDCondition;
    }
}

using System.Windows.Forms;

namespace ZenviTra
{
    partial class fProductAlert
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
            this.components = new System.ComponentModel.Container();
            this.cbBranch = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbCustomDecimal = new System.Windows.Forms.TextBox();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.btAdd = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.btSave = new System.Windows.Forms.Button();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.tbMainSupplier = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbProductCode = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbBarcode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.cbBrand = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbProductGroup = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btSearch = new System.Windows.Forms.Button();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.lbFocusBranch = new System.Windows.Forms.Label();
            this.btAddEditFromExcelFile = new System.Windows.Forms.Button();
            this.btMarkCancel = new System.Windows.Forms.Button();
            this.btUnMarkCancel = new System.Windows.Forms.Button();
            this.ctMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.SuspendLayout();
            // 
            // cbBranch
            // 
            this.cbBranch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBranch.DropDownWidth = 104;
            this.cbBranch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBranch.ForeColor = System.Drawing.Color.Brown;
            this.cbBranch.Location = new System.Drawing.Point(467, 77);
            this.cbBranch.MaxDropDownItems = 10;
            this.cbBranch.MaxLength = 9;
            this.cbBranch.Name = "cbBranch";
            this.cbBranch.Size = new System.Drawing.Size(341, 24);
            this.cbBranch.TabIndex = 15;
            this.cbBranch.SelectedIndexChanged += new System.EventHandler(this.cbBranch_SelectedIndexChanged);
            this.cbBranch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBranch_KeyPress);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.Location = new System.Drawing.Point(467, 56);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(111, 18);
            this.label10.TabIndex = 14;
            this.label10.Text = "Branc&h (สาขา)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbCustomDecimal
            // 
            this.tbCustomDecimal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCustomDecimal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCustomDecimal.ForeColor = System.Drawing.Color.Red;
            this.tbCustomDecimal.Location = new System.Drawing.Point(864, 7);
            this.tbCustomDecimal.MaxLength = 12;
            this.tbCustomDecimal.Name = "tbCustomDecimal";
            this.tbCustomDecimal.Size = new System.Drawing.Size(42, 22);
            this.tbCustomDecimal.TabIndex = 28;
            this.tbCustomDecimal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCustomDecimal.Visible = false;
            this.tbCustomDecimal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCustomDecimal_KeyDown);
            this.tbCustomDecimal.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbCustomDecimal_KeyUp);
            this.tbCustomDecimal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCustomDecimal_KeyPress);
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(912, 7);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 29;
            this.tbCopy.Visible = false;
            // 
            // btAdd
            // 
            this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAdd.BackColor = System.Drawing.Color.SkyBlue;
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAdd.Location = new System.Drawing.Point(12, 434);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(153, 32);
            this.btAdd.TabIndex = 20;
            this.btAdd.Text = "&Add (เพิ่มรายการ)";
            this.btAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(841, 477);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(109, 32);
            this.btCancel.TabIndex = 27;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label8.Location = new System.Drawing.Point(12, 112);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(500, 23);
            this.label8.TabIndex = 18;
            this.label8.Text = "Product Reorder Point De&tail (รายการสินค้าที่มีกำหนดจุดสั่งซื้อ / ตั้งเตือนเมื่อใ" +
    "กล้หมด)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctSelectAllRows});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(172, 48);
            // 
            // ctCopy
            // 
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new System.Drawing.Size(171, 22);
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(171, 22);
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            // 
            // dtG01
            // 
            this.dtG01.AllowColumnDrag = false;
            this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtG01.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtG01.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.SingleCell;
            this.dtG01.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DiplayedCellsAndHeader;
            this.dtG01.ContextMenuStrip = this.ctMenuStrip;
            this.dtG01.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtG01.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
            this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtG01.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Dotted;
            this.dtG01.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtG01.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxVisible = false;
            this.dtG01.GroupMode = Janus.Windows.GridEX.GroupMode.AlwaysExpanded;
            this.dtG01.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtG01.Location = new System.Drawing.Point(12, 137);
            this.dtG01.Name = "dtG01";
            this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtG01.Size = new System.Drawing.Size(938, 296);
            this.dtG01.TabIndex = 19;
            this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtG01.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dtG01_KeyUp);
            this.dtG01.EndCustomEdit += new Janus.Windows.GridEX.EndCustomEditEventHandler(this.dtG01_EndCustomEdit);
            this.dtG01.InitCustomEdit += new Janus.Windows.GridEX.InitCustomEditEventHandler(this.dtG01_InitCustomEdit);
            this.dtG01.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtG01_KeyDown);
            this.dtG01.Enter += new System.EventHandler(this.dtG01_Enter);
            this.dtG01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtG01_KeyPress);
            this.dtG01.CellValueChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this.dtG01_CellValueChanged);
            this.dtG01.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtG01_FormattingRow);
            this.dtG01.CurrentCellChanged += new System.EventHandler(this.dtG01_CurrentCellChanged);
            // 
            // btSave
            // 
            this.btSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btSave.BackColor = System.Drawing.Color.Yellow;
            this.btSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSave.Image = global::ZenviTra.Properties.Resources.Savesmall;
            this.btSave.Location = new System.Drawing.Point(12, 477);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(153, 32);
            this.btSave.TabIndex = 25;
            this.btSave.Text = "Sa&ve (บันทึก)";
            this.btSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSave.UseVisualStyleBackColor = false;
            this.btSave.Visible = false;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(848, 111);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(102, 24);
            this.lbNumberItems.TabIndex = 17;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // tbMainSupplier
            // 
            this.tbMainSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMainSupplier.ForeColor = System.Drawing.Color.Blue;
            this.tbMainSupplier.Location = new System.Drawing.Point(425, 28);
            this.tbMainSupplier.MaxLength = 99;
            this.tbMainSupplier.Name = "tbMainSupplier";
            this.tbMainSupplier.Size = new System.Drawing.Size(127, 22);
            this.tbMainSupplier.TabIndex = 7;
            this.tbMainSupplier.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMainSupplier_KeyPress);
            this.tbMainSupplier.Enter += new System.EventHandler(this.tbMainSupplier_Enter);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label11.Location = new System.Drawing.Point(425, 4);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(127, 23);
            this.label11.TabIndex = 6;
            this.label11.Text = "Suppl&ier หลัก";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbProductCode
            // 
            this.tbProductCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbProductCode.ForeColor = System.Drawing.Color.Blue;
            this.tbProductCode.Location = new System.Drawing.Point(197, 28);
            this.tbProductCode.MaxLength = 49;
            this.tbProductCode.Name = "tbProductCode";
            this.tbProductCode.Size = new System.Drawing.Size(110, 22);
            this.tbProductCode.TabIndex = 3;
            this.tbProductCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbProductCode_KeyPress);
            this.tbProductCode.Enter += new System.EventHandler(this.tbProductCode_Enter);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label9.Location = new System.Drawing.Point(197, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 23);
            this.label9.TabIndex = 2;
            this.label9.Text = "Pro&duct Code";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbBarcode
            // 
            this.tbBarcode.BackColor = System.Drawing.SystemColors.Window;
            this.tbBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBarcode.ForeColor = System.Drawing.Color.Blue;
            this.tbBarcode.Location = new System.Drawing.Point(310, 28);
            this.tbBarcode.MaxLength = 49;
            this.tbBarcode.Name = "tbBarcode";
            this.tbBarcode.Size = new System.Drawing.Size(112, 22);
            this.tbBarcode.TabIndex = 5;
            this.tbBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBarcode_KeyPress);
            this.tbBarcode.Enter += new System.EventHandler(this.tbBarcode_Enter);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(310, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "&Barcode หลัก";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbName.ForeColor = System.Drawing.Color.Blue;
            this.tbName.Location = new System.Drawing.Point(12, 28);
            this.tbName.MaxLength = 99;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(182, 22);
            this.tbName.TabIndex = 1;
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(12, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(182, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "Product &Name (ชื่อสินค้า)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(555, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(136, 23);
            this.label5.TabIndex = 8;
            this.label5.Text = "Status";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbStatus
            // 
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.ForeColor = System.Drawing.Color.Brown;
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Location = new System.Drawing.Point(555, 28);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(136, 24);
            this.cbStatus.TabIndex = 9;
            this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
            // 
            // cbBrand
            // 
            this.cbBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBrand.DropDownWidth = 104;
            this.cbBrand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBrand.ForeColor = System.Drawing.Color.Brown;
            this.cbBrand.Location = new System.Drawing.Point(247, 77);
            this.cbBrand.MaxDropDownItems = 10;
            this.cbBrand.MaxLength = 9;
            this.cbBrand.Name = "cbBrand";
            this.cbBrand.Size = new System.Drawing.Size(217, 24);
            this.cbBrand.TabIndex = 13;
            this.cbBrand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBrand_KeyPress);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(247, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(217, 18);
            this.label1.TabIndex = 12;
            this.label1.Text = "B&rand (ยี่ห้อสินค้า)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbProductGroup
            // 
            this.cbProductGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductGroup.DropDownWidth = 104;
            this.cbProductGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductGroup.ForeColor = System.Drawing.Color.Brown;
            this.cbProductGroup.Location = new System.Drawing.Point(12, 77);
            this.cbProductGroup.MaxDropDownItems = 10;
            this.cbProductGroup.MaxLength = 9;
            this.cbProductGroup.Name = "cbProductGroup";
            this.cbProductGroup.Size = new System.Drawing.Size(232, 24);
            this.cbProductGroup.TabIndex = 11;
            this.cbProductGroup.SelectedIndexChanged += new System.EventHandler(this.cbProductGroup_SelectedIndexChanged);
            this.cbProductGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductGroup_KeyPress);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Location = new System.Drawing.Point(12, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(232, 21);
            this.label6.TabIndex = 10;
            this.label6.Text = "Product &Group (กลุ่มสินค้า)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btSearch
            // 
            this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSearch.BackColor = System.Drawing.Color.Ivory;
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Location = new System.Drawing.Point(811, 434);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(139, 32);
            this.btSearch.TabIndex = 24;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // pbPercent
            // 
            this.pbPercent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPercent.Location = new System.Drawing.Point(168, 478);
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.Size = new System.Drawing.Size(667, 31);
            this.pbPercent.TabIndex = 26;
            this.pbPercent.Visible = false;
            // 
            // lbFocusBranch
            // 
            this.lbFocusBranch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFocusBranch.BackColor = System.Drawing.Color.Transparent;
            this.lbFocusBranch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbFocusBranch.ForeColor = System.Drawing.Color.Blue;
            this.lbFocusBranch.Location = new System.Drawing.Point(509, 111);
            this.lbFocusBranch.Name = "lbFocusBranch";
            this.lbFocusBranch.Size = new System.Drawing.Size(333, 24);
            this.lbFocusBranch.TabIndex = 16;
            this.lbFocusBranch.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btAddEditFromExcelFile
            // 
            this.btAddEditFromExcelFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAddEditFromExcelFile.BackColor = System.Drawing.Color.SkyBlue;
            this.btAddEditFromExcelFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddEditFromExcelFile.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAddEditFromExcelFile.Location = new System.Drawing.Point(168, 434);
            this.btAddEditFromExcelFile.Name = "btAddEditFromExcelFile";
            this.btAddEditFromExcelFile.Size = new System.Drawing.Size(167, 32);
            this.btAddEditFromExcelFile.TabIndex = 21;
            this.btAddEditFromExcelFile.Text = "เพิ่ม / แก้ไข จาก E&xcel";
            this.btAddEditFromExcelFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAddEditFromExcelFile.UseVisualStyleBackColor = false;
            this.btAddEditFromExcelFile.Click += new System.EventHandler(this.btAddEditFromExcelFile_Click);
            // 
            // btMarkCancel
            // 
            this.btMarkCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btMarkCancel.BackColor = System.Drawing.Color.Khaki;
            this.btMarkCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btMarkCancel.Location = new System.Drawing.Point(338, 434);
            this.btMarkCancel.Name = "btMarkCancel";
            this.btMarkCancel.Size = new System.Drawing.Size(230, 32);
            this.btMarkCancel.TabIndex = 22;
            this.btMarkCancel.Text = "Mark Cance&l (ทำเครื่องหมายว่ายกเลิก)";
            this.btMarkCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btMarkCancel.UseVisualStyleBackColor = false;
            this.btMarkCancel.Click += new System.EventHandler(this.btMarkCancel_Click);
            // 
            // btUnMarkCancel
            // 
            this.btUnMarkCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btUnMarkCancel.BackColor = System.Drawing.Color.Khaki;
            this.btUnMarkCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btUnMarkCancel.Location = new System.Drawing.Point(571, 434);
            this.btUnMarkCancel.Name = "btUnMarkCancel";
            this.btUnMarkCancel.Size = new System.Drawing.Size(230, 32);
            this.btUnMarkCancel.TabIndex = 23;
            this.btUnMarkCancel.Text = "&UnMark Cancel (ไม่ทำเครื่องหมายยกเลิก)";
            this.btUnMarkCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btUnMarkCancel.UseVisualStyleBackColor = false;
            this.btUnMarkCancel.Click += new System.EventHandler(this.btUnMarkCancel_Click);
            // 
            // fProductAlert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleGreen;
            this.ClientSize = new System.Drawing.Size(962, 516);
            this.Controls.Add(this.btUnMarkCancel);
            this.Controls.Add(this.btMarkCancel);
            this.Controls.Add(this.btAddEditFromExcelFile);
            this.Controls.Add(this.lbFocusBranch);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.cbBrand);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbProductGroup);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.tbMainSupplier);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbProductCode);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbBarcode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbCustomDecimal);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.dtG01);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.cbBranch);
            this.Controls.Add(this.label10);
            this.Name = "fProductAlert";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Reorder Point (กำหนดจุดสั่งซื้อ / ตั้งเตือนสินค้าใกล้หมด)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fProductAlert_Load);
            this.Shown += new System.EventHandler(this.fProductAlert_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fProductAlert_FormClosing);
            this.ctMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public ComboBox cbBranch;
        private Label label10;
        private TextBox tbCustomDecimal;
        private TextBox tbCopy;
        private Button btAdd;
        private Button btCancel;
        private Label label8;
        private ContextMenuStrip ctMenuStrip;
        private ToolStripMenuItem ctCopy;
        private ToolStripMenuItem ctSelectAllRows;
        public Janus.Windows.GridEX.GridEX dtG01;
        public Label lbNumberItems;
        private TextBox tbMainSupplier;
        private Label label11;
        private TextBox tbProductCode;
        private Label label9;
        private TextBox tbBarcode;
        private Label label3;
        public TextBox tbName;
        private Label label2;
        private Label label5;
        private ComboBox cbStatus;
        public ComboBox cbBrand;
        private Label label1;
        public ComboBox cbProductGroup;
        private Label label6;
        private Button btSearch;
        public ProgressBar pbPercent;
        private Label lbFocusBranch;
        public Button btSave;
        private Button btAddEditFromExcelFile;
        private Button btMarkCancel;
        private Button btUnMarkCancel;
    }
}

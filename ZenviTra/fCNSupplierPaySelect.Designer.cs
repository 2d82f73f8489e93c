namespace ZenviTra{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

public partial class fCNSupplierPaySelect : System.Windows.Forms.Form
{
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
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
			this.lbSupplierName = new System.Windows.Forms.Label();
			this.lbCNSupplierDetail = new System.Windows.Forms.Label();
			this.dtG01 = new Janus.Windows.GridEX.GridEX();
			this.lbNumberItems = new System.Windows.Forms.Label();
			this.btCancel = new System.Windows.Forms.Button();
			this.btOK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
			this.SuspendLayout();
			// 
			// lbSupplierName
			// 
			this.lbSupplierName.BackColor = System.Drawing.Color.Transparent;
			this.lbSupplierName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbSupplierName.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbSupplierName.Location = new System.Drawing.Point(12, 9);
			this.lbSupplierName.Name = "lbSupplierName";
			this.lbSupplierName.Size = new System.Drawing.Size(760, 23);
			this.lbSupplierName.TabIndex = 0;
			this.lbSupplierName.Text = "Supplier Name (ชื่อผู้จำหน่าย)";
			this.lbSupplierName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbCNSupplierDetail
			// 
			this.lbCNSupplierDetail.BackColor = System.Drawing.Color.Transparent;
			this.lbCNSupplierDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbCNSupplierDetail.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbCNSupplierDetail.Location = new System.Drawing.Point(12, 32);
			this.lbCNSupplierDetail.Name = "lbCNSupplierDetail";
			this.lbCNSupplierDetail.Size = new System.Drawing.Size(455, 23);
			this.lbCNSupplierDetail.TabIndex = 2;
			this.lbCNSupplierDetail.Text = "Credit Note Supplier De&tail (รายการใบลดหนี้ที่สามารถหักหนี้ใบซื้อได้)";
			this.lbCNSupplierDetail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dtG01
			// 
			this.dtG01.AccessibleDescription = "";
			this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
			this.dtG01.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
			this.dtG01.AutoEdit = true;
			this.dtG01.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtG01.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataCellsWithHeaders;
			this.dtG01.GroupByBoxVisible = false;
			this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.dtG01.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtG01.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.dtG01.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtG01.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.dtG01.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
			this.dtG01.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
			this.dtG01.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
			this.dtG01.Location = new System.Drawing.Point(12, 58);
			this.dtG01.Name = "dtG01";
			this.dtG01.Size = new System.Drawing.Size(760, 233);
			this.dtG01.TabIndex = 3;
			this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.dtG01.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtG01_RowDoubleClick);
			// 
			// lbNumberItems
			// 
            this.lbNumberItems.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
			this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbNumberItems.Location = new System.Drawing.Point(684, 32);
			this.lbNumberItems.Name = "lbNumberItems";
			this.lbNumberItems.Size = new System.Drawing.Size(88, 23);
			this.lbNumberItems.TabIndex = 1;
			this.lbNumberItems.Text = "0 รายการ";
			this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// btCancel
			// 
            this.btCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btCancel.BackColor = System.Drawing.Color.OrangeRed;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
			this.btCancel.Location = new System.Drawing.Point(672, 301);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(100, 36);
			this.btCancel.TabIndex = 5;
			this.btCancel.Text = "&Cancel";
			this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btCancel.UseVisualStyleBackColor = false;
			// 
			// btOK
			// 
            this.btOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btOK.BackColor = System.Drawing.Color.Yellow;
			this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
			this.btOK.Location = new System.Drawing.Point(569, 301);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(97, 36);
			this.btOK.TabIndex = 4;
			this.btOK.Text = "&OK";
			this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btOK.UseVisualStyleBackColor = false;
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// fCNSupplierPaySelect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 345);
			this.Controls.Add(this.lbSupplierName);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.lbCNSupplierDetail);
			this.Controls.Add(this.dtG01);
			this.Controls.Add(this.lbNumberItems);
			this.Name = "fCNSupplierPaySelect";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Credit Note Supplier Select (เลือกใบลดหนี้ที่ต้องการใช้หักหนี้กับใบซื้อ)";
			this.Load += new System.EventHandler(this.fCNSupplierPaySelect_Load);
			((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
			this.ResumeLayout(false);

	}
	#endregion
}
}

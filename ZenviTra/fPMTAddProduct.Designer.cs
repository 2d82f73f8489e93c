namespace ZenviTra
{
   partial class fPMTAddProduct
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
         this.lbProductName = new System.Windows.Forms.Label();
         this.btProduct = new System.Windows.Forms.Button();
         this.tbPrice = new System.Windows.Forms.TextBox();
         this.lbConditionAfter = new System.Windows.Forms.Label();
         this.tbDiscountP = new System.Windows.Forms.TextBox();
         this.lbCondition = new System.Windows.Forms.Label();
         this.tbDiscountM = new System.Windows.Forms.TextBox();
         this.btCancel = new System.Windows.Forms.Button();
         this.btOK = new System.Windows.Forms.Button();
         this.lbNumberAfter = new System.Windows.Forms.Label();
         this.tbNumber = new System.Windows.Forms.TextBox();
         this.lbNumber = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // lbProductName
         // 
         this.lbProductName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.lbProductName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
         this.lbProductName.ForeColor = System.Drawing.Color.Green;
         this.lbProductName.Location = new System.Drawing.Point(192, 16);
         this.lbProductName.Name = "lbProductName";
         this.lbProductName.Size = new System.Drawing.Size(438, 23);
         this.lbProductName.TabIndex = 1;
         this.lbProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // btProduct
         // 
         this.btProduct.BackColor = System.Drawing.Color.SkyBlue;
         this.btProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
         this.btProduct.Location = new System.Drawing.Point(12, 12);
         this.btProduct.Name = "btProduct";
         this.btProduct.Size = new System.Drawing.Size(174, 32);
         this.btProduct.TabIndex = 0;
         this.btProduct.Text = "&Product (เลือกสินค้า)";
         this.btProduct.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
         this.btProduct.UseVisualStyleBackColor = false;
         this.btProduct.Click += new System.EventHandler(this.btProduct_Click);
         // 
         // tbPrice
         // 
         this.tbPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
         this.tbPrice.ForeColor = System.Drawing.Color.Red;
         this.tbPrice.Location = new System.Drawing.Point(192, 77);
         this.tbPrice.MaxLength = 12;
         this.tbPrice.Name = "tbPrice";
         this.tbPrice.Size = new System.Drawing.Size(98, 22);
         this.tbPrice.TabIndex = 8;
         this.tbPrice.Text = "0";
         this.tbPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.tbPrice.Leave += new System.EventHandler(this.tbPrice_Leave);
         this.tbPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPrice_KeyPress);
         this.tbPrice.Enter += new System.EventHandler(this.tbPrice_Enter);
         // 
         // lbConditionAfter
         // 
         this.lbConditionAfter.BackColor = System.Drawing.Color.Transparent;
         this.lbConditionAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
         this.lbConditionAfter.ForeColor = System.Drawing.SystemColors.ControlText;
         this.lbConditionAfter.Location = new System.Drawing.Point(296, 77);
         this.lbConditionAfter.Name = "lbConditionAfter";
         this.lbConditionAfter.Size = new System.Drawing.Size(83, 23);
         this.lbConditionAfter.TabIndex = 9;
         this.lbConditionAfter.Text = "%";
         this.lbConditionAfter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // tbDiscountP
         // 
         this.tbDiscountP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
         this.tbDiscountP.ForeColor = System.Drawing.Color.Red;
         this.tbDiscountP.Location = new System.Drawing.Point(192, 77);
         this.tbDiscountP.MaxLength = 5;
         this.tbDiscountP.Name = "tbDiscountP";
         this.tbDiscountP.Size = new System.Drawing.Size(98, 22);
         this.tbDiscountP.TabIndex = 7;
         this.tbDiscountP.Text = "0";
         this.tbDiscountP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.tbDiscountP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDiscountP_KeyDown);
         this.tbDiscountP.Leave += new System.EventHandler(this.tbDiscountP_Leave);
         this.tbDiscountP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDiscountP_KeyPress);
         this.tbDiscountP.Enter += new System.EventHandler(this.tbDiscountP_Enter);
         // 
         // lbCondition
         // 
         this.lbCondition.BackColor = System.Drawing.Color.Transparent;
         this.lbCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
         this.lbCondition.ForeColor = System.Drawing.SystemColors.ControlText;
         this.lbCondition.Location = new System.Drawing.Point(12, 77);
         this.lbCondition.Name = "lbCondition";
         this.lbCondition.Size = new System.Drawing.Size(174, 23);
         this.lbCondition.TabIndex = 5;
         this.lbCondition.Text = "&Discount (ส่วนลด)";
         this.lbCondition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // tbDiscountM
         // 
         this.tbDiscountM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
         this.tbDiscountM.ForeColor = System.Drawing.Color.Red;
         this.tbDiscountM.Location = new System.Drawing.Point(192, 77);
         this.tbDiscountM.MaxLength = 12;
         this.tbDiscountM.Name = "tbDiscountM";
         this.tbDiscountM.Size = new System.Drawing.Size(98, 22);
         this.tbDiscountM.TabIndex = 6;
         this.tbDiscountM.Text = "0";
         this.tbDiscountM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.tbDiscountM.Leave += new System.EventHandler(this.tbDiscountM_Leave);
         this.tbDiscountM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDiscountM_KeyPress);
         this.tbDiscountM.Enter += new System.EventHandler(this.tbDiscountM_Enter);
         // 
         // btCancel
         // 
         this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btCancel.BackColor = System.Drawing.Color.Moccasin;
         this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
         this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
         this.btCancel.Location = new System.Drawing.Point(521, 109);
         this.btCancel.Name = "btCancel";
         this.btCancel.Size = new System.Drawing.Size(109, 32);
         this.btCancel.TabIndex = 11;
         this.btCancel.Text = "&Close";
         this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
         this.btCancel.UseVisualStyleBackColor = false;
         this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
         // 
         // btOK
         // 
         this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btOK.BackColor = System.Drawing.Color.LightGoldenrodYellow;
         this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
         this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
         this.btOK.Location = new System.Drawing.Point(397, 109);
         this.btOK.Name = "btOK";
         this.btOK.Size = new System.Drawing.Size(118, 32);
         this.btOK.TabIndex = 10;
         this.btOK.Text = "&OK (แก้ไข)";
         this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
         this.btOK.UseVisualStyleBackColor = false;
         this.btOK.Click += new System.EventHandler(this.btOK_Click);
         // 
         // lbNumberAfter
         // 
         this.lbNumberAfter.BackColor = System.Drawing.Color.Transparent;
         this.lbNumberAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
         this.lbNumberAfter.ForeColor = System.Drawing.SystemColors.ControlText;
         this.lbNumberAfter.Location = new System.Drawing.Point(296, 49);
         this.lbNumberAfter.Name = "lbNumberAfter";
         this.lbNumberAfter.Size = new System.Drawing.Size(149, 23);
         this.lbNumberAfter.TabIndex = 4;
         this.lbNumberAfter.Text = "ชิ้น (หน่วยเล็กที่สุด)";
         this.lbNumberAfter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // tbNumber
         // 
         this.tbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
         this.tbNumber.ForeColor = System.Drawing.Color.Green;
         this.tbNumber.Location = new System.Drawing.Point(192, 49);
         this.tbNumber.MaxLength = 9;
         this.tbNumber.Name = "tbNumber";
         this.tbNumber.Size = new System.Drawing.Size(98, 22);
         this.tbNumber.TabIndex = 3;
         this.tbNumber.Text = "1";
         this.tbNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.tbNumber.Leave += new System.EventHandler(this.tbNumber_Leave);
         this.tbNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumber_KeyPress);
         this.tbNumber.Enter += new System.EventHandler(this.tbNumber_Enter);
         // 
         // lbNumber
         // 
         this.lbNumber.BackColor = System.Drawing.Color.Transparent;
         this.lbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
         this.lbNumber.ForeColor = System.Drawing.SystemColors.ControlText;
         this.lbNumber.Location = new System.Drawing.Point(9, 49);
         this.lbNumber.Name = "lbNumber";
         this.lbNumber.Size = new System.Drawing.Size(177, 23);
         this.lbNumber.TabIndex = 2;
         this.lbNumber.Text = "&Number (จำนวน)";
         this.lbNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // fPMTAddProduct
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(642, 153);
         this.Controls.Add(this.lbNumberAfter);
         this.Controls.Add(this.tbNumber);
         this.Controls.Add(this.lbNumber);
         this.Controls.Add(this.btCancel);
         this.Controls.Add(this.btOK);
         this.Controls.Add(this.tbPrice);
         this.Controls.Add(this.lbConditionAfter);
         this.Controls.Add(this.tbDiscountP);
         this.Controls.Add(this.lbCondition);
         this.Controls.Add(this.tbDiscountM);
         this.Controls.Add(this.lbProductName);
         this.Controls.Add(this.btProduct);
         this.MaximizeBox = false;
         this.MaximumSize = new System.Drawing.Size(658, 191);
         this.MinimizeBox = false;
         this.MinimumSize = new System.Drawing.Size(658, 191);
         this.Name = "fPMTAddProduct";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "Promotion Add Product (เลือกสินค้าที่จะจัดรายการโปรโมชั่น)";
         this.Load += new System.EventHandler(this.fPMTAddProduct_Load);
         this.Shown += new System.EventHandler(this.fPMTAddProduct_Shown);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion

      public System.Windows.Forms.Label lbProductName;
      private System.Windows.Forms.Button btProduct;
      public System.Windows.Forms.TextBox tbPrice;
      private System.Windows.Forms.Label lbConditionAfter;
      public System.Windows.Forms.TextBox tbDiscountP;
      private System.Windows.Forms.Label lbCondition;
      public System.Windows.Forms.TextBox tbDiscountM;
      private System.Windows.Forms.Button btCancel;
      private System.Windows.Forms.Button btOK;
      private System.Windows.Forms.Label lbNumberAfter;
      public System.Windows.Forms.TextBox tbNumber;
      private System.Windows.Forms.Label lbNumber;
   }
}

namespace ZenviTra
{
    partial class fProductSetDetailEdit
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label lbItem1;
        public System.Windows.Forms.Label lbPN1;
        public System.Windows.Forms.Label lbProductName1;
        public System.Windows.Forms.Label lbProductColorName1;
        public System.Windows.Forms.Label lbProductSizeName1;
        public System.Windows.Forms.Label lbNumber1;
        public System.Windows.Forms.Label lbLUnit1;
        public System.Windows.Forms.Label lbItem2;
        public System.Windows.Forms.Label lbPN2;
        public System.Windows.Forms.Label lbProductName2;
        public System.Windows.Forms.Label lbProductColorName2;
        public System.Windows.Forms.Label lbProductSizeName2;
        public System.Windows.Forms.TextBox tbNumber2;
        public System.Windows.Forms.Label lbLUnit2;
        public System.Windows.Forms.Label lbItem3;
        public System.Windows.Forms.Label lbPN3;
        public System.Windows.Forms.Label lbProductName3;
        public System.Windows.Forms.Label lbProductColorName3;
        public System.Windows.Forms.Label lbProductSizeName3;
        public System.Windows.Forms.Label lbNumber3;
        public System.Windows.Forms.Label lbLUnit3;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;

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
            this.lbItem1 = new System.Windows.Forms.Label();
            this.lbPN1 = new System.Windows.Forms.Label();
            this.lbProductName1 = new System.Windows.Forms.Label();
            this.lbProductColorName1 = new System.Windows.Forms.Label();
            this.lbProductSizeName1 = new System.Windows.Forms.Label();
            this.lbNumber1 = new System.Windows.Forms.Label();
            this.lbLUnit1 = new System.Windows.Forms.Label();
            this.lbItem2 = new System.Windows.Forms.Label();
            this.lbPN2 = new System.Windows.Forms.Label();
            this.lbProductName2 = new System.Windows.Forms.Label();
            this.lbProductColorName2 = new System.Windows.Forms.Label();
            this.lbProductSizeName2 = new System.Windows.Forms.Label();
            this.tbNumber2 = new System.Windows.Forms.TextBox();
            this.lbLUnit2 = new System.Windows.Forms.Label();
            this.lbItem3 = new System.Windows.Forms.Label();
            this.lbPN3 = new System.Windows.Forms.Label();
            this.lbProductName3 = new System.Windows.Forms.Label();
            this.lbProductColorName3 = new System.Windows.Forms.Label();
            this.lbProductSizeName3 = new System.Windows.Forms.Label();
            this.lbNumber3 = new System.Windows.Forms.Label();
            this.lbLUnit3 = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbItem1
            // 
            this.lbItem1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbItem1.Location = new System.Drawing.Point(12, 10);
            this.lbItem1.Name = "lbItem1";
            this.lbItem1.Size = new System.Drawing.Size(40, 22);
            this.lbItem1.TabIndex = 0;
            this.lbItem1.Text = "";
            // 
            // lbPN1
            // 
            this.lbPN1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPN1.Location = new System.Drawing.Point(56, 10);
            this.lbPN1.Name = "lbPN1";
            this.lbPN1.Size = new System.Drawing.Size(60, 22);
            this.lbPN1.TabIndex = 1;
            this.lbPN1.Text = "";
            // 
            // lbProductName1
            // 
            this.lbProductName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName1.Location = new System.Drawing.Point(120, 10);
            this.lbProductName1.Name = "lbProductName1";
            this.lbProductName1.Size = new System.Drawing.Size(260, 22);
            this.lbProductName1.TabIndex = 2;
            this.lbProductName1.Text = "";
            // 
            // lbProductColorName1
            // 
            this.lbProductColorName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorName1.Location = new System.Drawing.Point(384, 10);
            this.lbProductColorName1.Name = "lbProductColorName1";
            this.lbProductColorName1.Size = new System.Drawing.Size(80, 22);
            this.lbProductColorName1.TabIndex = 3;
            this.lbProductColorName1.Text = "";
            // 
            // lbProductSizeName1
            // 
            this.lbProductSizeName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeName1.Location = new System.Drawing.Point(468, 10);
            this.lbProductSizeName1.Name = "lbProductSizeName1";
            this.lbProductSizeName1.Size = new System.Drawing.Size(80, 22);
            this.lbProductSizeName1.TabIndex = 4;
            this.lbProductSizeName1.Text = "";
            // 
            // lbNumber1
            // 
            this.lbNumber1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumber1.Location = new System.Drawing.Point(552, 10);
            this.lbNumber1.Name = "lbNumber1";
            this.lbNumber1.Size = new System.Drawing.Size(90, 22);
            this.lbNumber1.TabIndex = 5;
            this.lbNumber1.Text = "";
            // 
            // lbLUnit1
            // 
            this.lbLUnit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnit1.Location = new System.Drawing.Point(646, 10);
            this.lbLUnit1.Name = "lbLUnit1";
            this.lbLUnit1.Size = new System.Drawing.Size(70, 22);
            this.lbLUnit1.TabIndex = 6;
            this.lbLUnit1.Text = "";
            // 
            // lbItem2
            // 
            this.lbItem2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbItem2.Location = new System.Drawing.Point(12, 40);
            this.lbItem2.Name = "lbItem2";
            this.lbItem2.Size = new System.Drawing.Size(40, 22);
            this.lbItem2.TabIndex = 7;
            this.lbItem2.Text = "";
            // 
            // lbPN2
            // 
            this.lbPN2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPN2.Location = new System.Drawing.Point(56, 40);
            this.lbPN2.Name = "lbPN2";
            this.lbPN2.Size = new System.Drawing.Size(60, 22);
            this.lbPN2.TabIndex = 8;
            this.lbPN2.Text = "";
            // 
            // lbProductName2
            // 
            this.lbProductName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName2.Location = new System.Drawing.Point(120, 40);
            this.lbProductName2.Name = "lbProductName2";
            this.lbProductName2.Size = new System.Drawing.Size(260, 22);
            this.lbProductName2.TabIndex = 9;
            this.lbProductName2.Text = "";
            // 
            // lbProductColorName2
            // 
            this.lbProductColorName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorName2.Location = new System.Drawing.Point(384, 40);
            this.lbProductColorName2.Name = "lbProductColorName2";
            this.lbProductColorName2.Size = new System.Drawing.Size(80, 22);
            this.lbProductColorName2.TabIndex = 10;
            this.lbProductColorName2.Text = "";
            // 
            // lbProductSizeName2
            // 
            this.lbProductSizeName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeName2.Location = new System.Drawing.Point(468, 40);
            this.lbProductSizeName2.Name = "lbProductSizeName2";
            this.lbProductSizeName2.Size = new System.Drawing.Size(80, 22);
            this.lbProductSizeName2.TabIndex = 11;
            this.lbProductSizeName2.Text = "";
            // 
            // tbNumber2
            // 
            this.tbNumber2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumber2.Location = new System.Drawing.Point(552, 38);
            this.tbNumber2.Name = "tbNumber2";
            this.tbNumber2.Size = new System.Drawing.Size(90, 22);
            this.tbNumber2.TabIndex = 12;
            this.tbNumber2.Text = "";
            this.tbNumber2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumber2_KeyPress);
            // 
            // lbLUnit2
            // 
            this.lbLUnit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnit2.Location = new System.Drawing.Point(646, 40);
            this.lbLUnit2.Name = "lbLUnit2";
            this.lbLUnit2.Size = new System.Drawing.Size(70, 22);
            this.lbLUnit2.TabIndex = 13;
            this.lbLUnit2.Text = "";
            // 
            // lbItem3
            // 
            this.lbItem3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbItem3.Location = new System.Drawing.Point(12, 70);
            this.lbItem3.Name = "lbItem3";
            this.lbItem3.Size = new System.Drawing.Size(40, 22);
            this.lbItem3.TabIndex = 14;
            this.lbItem3.Text = "";
            // 
            // lbPN3
            // 
            this.lbPN3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPN3.Location = new System.Drawing.Point(56, 70);
            this.lbPN3.Name = "lbPN3";
            this.lbPN3.Size = new System.Drawing.Size(60, 22);
            this.lbPN3.TabIndex = 15;
            this.lbPN3.Text = "";
            // 
            // lbProductName3
            // 
            this.lbProductName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName3.Location = new System.Drawing.Point(120, 70);
            this.lbProductName3.Name = "lbProductName3";
            this.lbProductName3.Size = new System.Drawing.Size(260, 22);
            this.lbProductName3.TabIndex = 16;
            this.lbProductName3.Text = "";
            // 
            // lbProductColorName3
            // 
            this.lbProductColorName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorName3.Location = new System.Drawing.Point(384, 70);
            this.lbProductColorName3.Name = "lbProductColorName3";
            this.lbProductColorName3.Size = new System.Drawing.Size(80, 22);
            this.lbProductColorName3.TabIndex = 17;
            this.lbProductColorName3.Text = "";
            // 
            // lbProductSizeName3
            // 
            this.lbProductSizeName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeName3.Location = new System.Drawing.Point(468, 70);
            this.lbProductSizeName3.Name = "lbProductSizeName3";
            this.lbProductSizeName3.Size = new System.Drawing.Size(80, 22);
            this.lbProductSizeName3.TabIndex = 18;
            this.lbProductSizeName3.Text = "";
            // 
            // lbNumber3
            // 
            this.lbNumber3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumber3.Location = new System.Drawing.Point(552, 70);
            this.lbNumber3.Name = "lbNumber3";
            this.lbNumber3.Size = new System.Drawing.Size(90, 22);
            this.lbNumber3.TabIndex = 19;
            this.lbNumber3.Text = "";
            // 
            // lbLUnit3
            // 
            this.lbLUnit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnit3.Location = new System.Drawing.Point(646, 70);
            this.lbLUnit3.Name = "lbLUnit3";
            this.lbLUnit3.Size = new System.Drawing.Size(70, 22);
            this.lbLUnit3.TabIndex = 20;
            this.lbLUnit3.Text = "";
            // 
            // btOK
            // 
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.BackColor = System.Drawing.Color.LightGreen;
            this.btOK.Location = new System.Drawing.Point(488, 110);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(110, 32);
            this.btOK.TabIndex = 21;
            this.btOK.Text = "&OK";
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Location = new System.Drawing.Point(606, 110);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(110, 32);
            this.btCancel.TabIndex = 22;
            this.btCancel.Text = "&Cancel";
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fProductSetDetailEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(728, 154);
            this.Controls.Add(this.lbItem1);
            this.Controls.Add(this.lbPN1);
            this.Controls.Add(this.lbProductName1);
            this.Controls.Add(this.lbProductColorName1);
            this.Controls.Add(this.lbProductSizeName1);
            this.Controls.Add(this.lbNumber1);
            this.Controls.Add(this.lbLUnit1);
            this.Controls.Add(this.lbItem2);
            this.Controls.Add(this.lbPN2);
            this.Controls.Add(this.lbProductName2);
            this.Controls.Add(this.lbProductColorName2);
            this.Controls.Add(this.lbProductSizeName2);
            this.Controls.Add(this.tbNumber2);
            this.Controls.Add(this.lbLUnit2);
            this.Controls.Add(this.lbItem3);
            this.Controls.Add(this.lbPN3);
            this.Controls.Add(this.lbProductName3);
            this.Controls.Add(this.lbProductColorName3);
            this.Controls.Add(this.lbProductSizeName3);
            this.Controls.Add(this.lbNumber3);
            this.Controls.Add(this.lbLUnit3);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Name = "fProductSetDetailEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Product In Set (แก้ไขจำนวนในชุด)";
            this.Load += new System.EventHandler(this.fProductSetDetailEdit_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

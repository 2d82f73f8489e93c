namespace ZenviTra
{
    partial class fBuyProductSetEdit
    {
        private System.Windows.Forms.Label lbHead1;
        private System.Windows.Forms.Label lbHead2;
        private System.Windows.Forms.Label lbHead3;
        private System.Windows.Forms.Label lbHead4;
        private System.Windows.Forms.Label lbHead5;
        private System.Windows.Forms.Label lbHead6;
        private System.Windows.Forms.Label lbHead7;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbHead1 = new System.Windows.Forms.Label();
            this.lbItem1 = new System.Windows.Forms.Label();
            this.lbItem2 = new System.Windows.Forms.Label();
            this.lbItem3 = new System.Windows.Forms.Label();
            this.lbHead2 = new System.Windows.Forms.Label();
            this.lbPN1 = new System.Windows.Forms.Label();
            this.lbPN2 = new System.Windows.Forms.Label();
            this.lbPN3 = new System.Windows.Forms.Label();
            this.lbHead3 = new System.Windows.Forms.Label();
            this.lbProductName1 = new System.Windows.Forms.Label();
            this.lbProductName2 = new System.Windows.Forms.Label();
            this.lbProductName3 = new System.Windows.Forms.Label();
            this.lbHead4 = new System.Windows.Forms.Label();
            this.lbProductColorName1 = new System.Windows.Forms.Label();
            this.lbProductColorName2 = new System.Windows.Forms.Label();
            this.lbProductColorName3 = new System.Windows.Forms.Label();
            this.lbHead5 = new System.Windows.Forms.Label();
            this.lbProductSizeName1 = new System.Windows.Forms.Label();
            this.lbProductSizeName2 = new System.Windows.Forms.Label();
            this.lbProductSizeName3 = new System.Windows.Forms.Label();
            this.lbHead6 = new System.Windows.Forms.Label();
            this.lbNumber1 = new System.Windows.Forms.Label();
            this.tbNumber2 = new System.Windows.Forms.TextBox();
            this.lbNumber3 = new System.Windows.Forms.Label();
            this.lbHead7 = new System.Windows.Forms.Label();
            this.lbLUnit1 = new System.Windows.Forms.Label();
            this.lbLUnit2 = new System.Windows.Forms.Label();
            this.lbLUnit3 = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbHead1
            // 
            this.lbHead1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHead1.Location = new System.Drawing.Point(8, 8);
            this.lbHead1.Name = "lbHead1";
            this.lbHead1.Size = new System.Drawing.Size(50, 24);
            this.lbHead1.TabIndex = 0;
            this.lbHead1.Text = "ลำดับ";
            this.lbHead1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbItem1
            // 
            this.lbItem1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbItem1.Location = new System.Drawing.Point(8, 36);
            this.lbItem1.Name = "lbItem1";
            this.lbItem1.Size = new System.Drawing.Size(50, 24);
            this.lbItem1.TabIndex = 1;
            this.lbItem1.Text = "";
            this.lbItem1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbItem2
            // 
            this.lbItem2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbItem2.Location = new System.Drawing.Point(8, 66);
            this.lbItem2.Name = "lbItem2";
            this.lbItem2.Size = new System.Drawing.Size(50, 24);
            this.lbItem2.TabIndex = 2;
            this.lbItem2.Text = "";
            this.lbItem2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbItem2.ForeColor = System.Drawing.Color.Blue;
            // 
            // lbItem3
            // 
            this.lbItem3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbItem3.Location = new System.Drawing.Point(8, 96);
            this.lbItem3.Name = "lbItem3";
            this.lbItem3.Size = new System.Drawing.Size(50, 24);
            this.lbItem3.TabIndex = 3;
            this.lbItem3.Text = "";
            this.lbItem3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbHead2
            // 
            this.lbHead2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHead2.Location = new System.Drawing.Point(62, 8);
            this.lbHead2.Name = "lbHead2";
            this.lbHead2.Size = new System.Drawing.Size(80, 24);
            this.lbHead2.TabIndex = 4;
            this.lbHead2.Text = "ID";
            this.lbHead2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbPN1
            // 
            this.lbPN1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPN1.Location = new System.Drawing.Point(62, 36);
            this.lbPN1.Name = "lbPN1";
            this.lbPN1.Size = new System.Drawing.Size(80, 24);
            this.lbPN1.TabIndex = 5;
            this.lbPN1.Text = "";
            this.lbPN1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbPN2
            // 
            this.lbPN2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPN2.Location = new System.Drawing.Point(62, 66);
            this.lbPN2.Name = "lbPN2";
            this.lbPN2.Size = new System.Drawing.Size(80, 24);
            this.lbPN2.TabIndex = 6;
            this.lbPN2.Text = "";
            this.lbPN2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbPN2.ForeColor = System.Drawing.Color.Blue;
            // 
            // lbPN3
            // 
            this.lbPN3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPN3.Location = new System.Drawing.Point(62, 96);
            this.lbPN3.Name = "lbPN3";
            this.lbPN3.Size = new System.Drawing.Size(80, 24);
            this.lbPN3.TabIndex = 7;
            this.lbPN3.Text = "";
            this.lbPN3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbHead3
            // 
            this.lbHead3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHead3.Location = new System.Drawing.Point(146, 8);
            this.lbHead3.Name = "lbHead3";
            this.lbHead3.Size = new System.Drawing.Size(260, 24);
            this.lbHead3.TabIndex = 8;
            this.lbHead3.Text = "ชื่อสินค้า";
            this.lbHead3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbProductName1
            // 
            this.lbProductName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName1.Location = new System.Drawing.Point(146, 36);
            this.lbProductName1.Name = "lbProductName1";
            this.lbProductName1.Size = new System.Drawing.Size(260, 24);
            this.lbProductName1.TabIndex = 9;
            this.lbProductName1.Text = "";
            this.lbProductName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbProductName2
            // 
            this.lbProductName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName2.Location = new System.Drawing.Point(146, 66);
            this.lbProductName2.Name = "lbProductName2";
            this.lbProductName2.Size = new System.Drawing.Size(260, 24);
            this.lbProductName2.TabIndex = 10;
            this.lbProductName2.Text = "";
            this.lbProductName2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbProductName2.ForeColor = System.Drawing.Color.Blue;
            // 
            // lbProductName3
            // 
            this.lbProductName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName3.Location = new System.Drawing.Point(146, 96);
            this.lbProductName3.Name = "lbProductName3";
            this.lbProductName3.Size = new System.Drawing.Size(260, 24);
            this.lbProductName3.TabIndex = 11;
            this.lbProductName3.Text = "";
            this.lbProductName3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbHead4
            // 
            this.lbHead4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHead4.Location = new System.Drawing.Point(410, 8);
            this.lbHead4.Name = "lbHead4";
            this.lbHead4.Size = new System.Drawing.Size(80, 24);
            this.lbHead4.TabIndex = 12;
            this.lbHead4.Text = "สี";
            this.lbHead4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbProductColorName1
            // 
            this.lbProductColorName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorName1.Location = new System.Drawing.Point(410, 36);
            this.lbProductColorName1.Name = "lbProductColorName1";
            this.lbProductColorName1.Size = new System.Drawing.Size(80, 24);
            this.lbProductColorName1.TabIndex = 13;
            this.lbProductColorName1.Text = "";
            this.lbProductColorName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbProductColorName2
            // 
            this.lbProductColorName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorName2.Location = new System.Drawing.Point(410, 66);
            this.lbProductColorName2.Name = "lbProductColorName2";
            this.lbProductColorName2.Size = new System.Drawing.Size(80, 24);
            this.lbProductColorName2.TabIndex = 14;
            this.lbProductColorName2.Text = "";
            this.lbProductColorName2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbProductColorName2.ForeColor = System.Drawing.Color.Blue;
            // 
            // lbProductColorName3
            // 
            this.lbProductColorName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorName3.Location = new System.Drawing.Point(410, 96);
            this.lbProductColorName3.Name = "lbProductColorName3";
            this.lbProductColorName3.Size = new System.Drawing.Size(80, 24);
            this.lbProductColorName3.TabIndex = 15;
            this.lbProductColorName3.Text = "";
            this.lbProductColorName3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbHead5
            // 
            this.lbHead5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHead5.Location = new System.Drawing.Point(494, 8);
            this.lbHead5.Name = "lbHead5";
            this.lbHead5.Size = new System.Drawing.Size(80, 24);
            this.lbHead5.TabIndex = 16;
            this.lbHead5.Text = "ขนาด";
            this.lbHead5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbProductSizeName1
            // 
            this.lbProductSizeName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeName1.Location = new System.Drawing.Point(494, 36);
            this.lbProductSizeName1.Name = "lbProductSizeName1";
            this.lbProductSizeName1.Size = new System.Drawing.Size(80, 24);
            this.lbProductSizeName1.TabIndex = 17;
            this.lbProductSizeName1.Text = "";
            this.lbProductSizeName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbProductSizeName2
            // 
            this.lbProductSizeName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeName2.Location = new System.Drawing.Point(494, 66);
            this.lbProductSizeName2.Name = "lbProductSizeName2";
            this.lbProductSizeName2.Size = new System.Drawing.Size(80, 24);
            this.lbProductSizeName2.TabIndex = 18;
            this.lbProductSizeName2.Text = "";
            this.lbProductSizeName2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbProductSizeName2.ForeColor = System.Drawing.Color.Blue;
            // 
            // lbProductSizeName3
            // 
            this.lbProductSizeName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeName3.Location = new System.Drawing.Point(494, 96);
            this.lbProductSizeName3.Name = "lbProductSizeName3";
            this.lbProductSizeName3.Size = new System.Drawing.Size(80, 24);
            this.lbProductSizeName3.TabIndex = 19;
            this.lbProductSizeName3.Text = "";
            this.lbProductSizeName3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbHead6
            // 
            this.lbHead6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHead6.Location = new System.Drawing.Point(578, 8);
            this.lbHead6.Name = "lbHead6";
            this.lbHead6.Size = new System.Drawing.Size(90, 24);
            this.lbHead6.TabIndex = 20;
            this.lbHead6.Text = "จำนวน";
            this.lbHead6.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbNumber1
            // 
            this.lbNumber1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumber1.Location = new System.Drawing.Point(578, 36);
            this.lbNumber1.Name = "lbNumber1";
            this.lbNumber1.Size = new System.Drawing.Size(90, 24);
            this.lbNumber1.TabIndex = 21;
            this.lbNumber1.Text = "";
            this.lbNumber1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // tbNumber2
            // 
            this.tbNumber2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumber2.Location = new System.Drawing.Point(578, 66);
            this.tbNumber2.Name = "tbNumber2";
            this.tbNumber2.Size = new System.Drawing.Size(90, 24);
            this.tbNumber2.TabIndex = 22;
            this.tbNumber2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumber2_KeyPress);
            this.tbNumber2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbNumber3
            // 
            this.lbNumber3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumber3.Location = new System.Drawing.Point(578, 96);
            this.lbNumber3.Name = "lbNumber3";
            this.lbNumber3.Size = new System.Drawing.Size(90, 24);
            this.lbNumber3.TabIndex = 23;
            this.lbNumber3.Text = "";
            this.lbNumber3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbHead7
            // 
            this.lbHead7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHead7.Location = new System.Drawing.Point(672, 8);
            this.lbHead7.Name = "lbHead7";
            this.lbHead7.Size = new System.Drawing.Size(80, 24);
            this.lbHead7.TabIndex = 24;
            this.lbHead7.Text = "หน่วย";
            this.lbHead7.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbLUnit1
            // 
            this.lbLUnit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnit1.Location = new System.Drawing.Point(672, 36);
            this.lbLUnit1.Name = "lbLUnit1";
            this.lbLUnit1.Size = new System.Drawing.Size(80, 24);
            this.lbLUnit1.TabIndex = 25;
            this.lbLUnit1.Text = "";
            this.lbLUnit1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbLUnit2
            // 
            this.lbLUnit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnit2.Location = new System.Drawing.Point(672, 66);
            this.lbLUnit2.Name = "lbLUnit2";
            this.lbLUnit2.Size = new System.Drawing.Size(80, 24);
            this.lbLUnit2.TabIndex = 26;
            this.lbLUnit2.Text = "";
            this.lbLUnit2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbLUnit2.ForeColor = System.Drawing.Color.Blue;
            // 
            // lbLUnit3
            // 
            this.lbLUnit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnit3.Location = new System.Drawing.Point(672, 96);
            this.lbLUnit3.Name = "lbLUnit3";
            this.lbLUnit3.Size = new System.Drawing.Size(80, 24);
            this.lbLUnit3.TabIndex = 27;
            this.lbLUnit3.Text = "";
            this.lbLUnit3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // btOK
            // 
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Location = new System.Drawing.Point(524, 132);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(110, 32);
            this.btOK.TabIndex = 28;
            this.btOK.Text = "&OK (แก้ไข)";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Location = new System.Drawing.Point(644, 132);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(110, 32);
            this.btCancel.TabIndex = 29;
            this.btCancel.Text = "&Cancel";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fBuyProductSetEdit
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(764, 174);
            this.Controls.Add(this.lbHead1);
            this.Controls.Add(this.lbItem1);
            this.Controls.Add(this.lbItem2);
            this.Controls.Add(this.lbItem3);
            this.Controls.Add(this.lbHead2);
            this.Controls.Add(this.lbPN1);
            this.Controls.Add(this.lbPN2);
            this.Controls.Add(this.lbPN3);
            this.Controls.Add(this.lbHead3);
            this.Controls.Add(this.lbProductName1);
            this.Controls.Add(this.lbProductName2);
            this.Controls.Add(this.lbProductName3);
            this.Controls.Add(this.lbHead4);
            this.Controls.Add(this.lbProductColorName1);
            this.Controls.Add(this.lbProductColorName2);
            this.Controls.Add(this.lbProductColorName3);
            this.Controls.Add(this.lbHead5);
            this.Controls.Add(this.lbProductSizeName1);
            this.Controls.Add(this.lbProductSizeName2);
            this.Controls.Add(this.lbProductSizeName3);
            this.Controls.Add(this.lbHead6);
            this.Controls.Add(this.lbNumber1);
            this.Controls.Add(this.tbNumber2);
            this.Controls.Add(this.lbNumber3);
            this.Controls.Add(this.lbHead7);
            this.Controls.Add(this.lbLUnit1);
            this.Controls.Add(this.lbLUnit2);
            this.Controls.Add(this.lbLUnit3);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fBuyProductSetEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Buy Product Set Edit (แก้ไขสินค้าในสินค้าชุด)";
            this.Shown += new System.EventHandler(this.fBuyProductSetEdit_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

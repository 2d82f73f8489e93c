namespace ZenviTra
{
    partial class fBuyProductEdit
    {
        private System.Windows.Forms.Label lbHead1;
        private System.Windows.Forms.Label lbHead2;
        private System.Windows.Forms.Label lbHead3;
        private System.Windows.Forms.Label lbHead4;
        private System.Windows.Forms.Label lbHead5;
        private System.Windows.Forms.Label lbHead6;
        private System.Windows.Forms.Label lbHead7;
        private System.Windows.Forms.Label lbHead8;
        private System.Windows.Forms.Label lbHead9;
        private System.Windows.Forms.Label lbHead10;
        private System.Windows.Forms.Label lbHead11;
        private System.Windows.Forms.Label lbHead12;
        private System.Windows.Forms.Label lbHead13;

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
            this.tbProductName2 = new System.Windows.Forms.TextBox();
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
            this.lbHead8 = new System.Windows.Forms.Label();
            this.lbPriceBD1 = new System.Windows.Forms.Label();
            this.tbPriceBD2 = new System.Windows.Forms.TextBox();
            this.lbPriceBD3 = new System.Windows.Forms.Label();
            this.lbHead9 = new System.Windows.Forms.Label();
            this.lbDiscountP1 = new System.Windows.Forms.Label();
            this.tbDiscountP2 = new System.Windows.Forms.TextBox();
            this.lbDiscountP3 = new System.Windows.Forms.Label();
            this.lbHead10 = new System.Windows.Forms.Label();
            this.lbRealDiscountP1 = new System.Windows.Forms.Label();
            this.lbRealDiscountP2 = new System.Windows.Forms.Label();
            this.lbRealDiscountP3 = new System.Windows.Forms.Label();
            this.lbHead11 = new System.Windows.Forms.Label();
            this.lbDiscountCash1 = new System.Windows.Forms.Label();
            this.tbDiscountCash2 = new System.Windows.Forms.TextBox();
            this.lbDiscountCash3 = new System.Windows.Forms.Label();
            this.lbHead12 = new System.Windows.Forms.Label();
            this.lbPrice1 = new System.Windows.Forms.Label();
            this.lbPrice2 = new System.Windows.Forms.Label();
            this.lbPrice3 = new System.Windows.Forms.Label();
            this.lbHead13 = new System.Windows.Forms.Label();
            this.lbMoney1 = new System.Windows.Forms.Label();
            this.lbMoney2 = new System.Windows.Forms.Label();
            this.lbMoney3 = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbHead1
            // 
            this.lbHead1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHead1.Location = new System.Drawing.Point(8, 8);
            this.lbHead1.Name = "lbHead1";
            this.lbHead1.Size = new System.Drawing.Size(40, 36);
            this.lbHead1.TabIndex = 0;
            this.lbHead1.Text = "ลำดับ";
            this.lbHead1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbItem1
            // 
            this.lbItem1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbItem1.Location = new System.Drawing.Point(8, 48);
            this.lbItem1.Name = "lbItem1";
            this.lbItem1.Size = new System.Drawing.Size(40, 24);
            this.lbItem1.TabIndex = 1;
            this.lbItem1.Text = "";
            this.lbItem1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbItem2
            // 
            this.lbItem2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbItem2.Location = new System.Drawing.Point(8, 78);
            this.lbItem2.Name = "lbItem2";
            this.lbItem2.Size = new System.Drawing.Size(40, 24);
            this.lbItem2.TabIndex = 2;
            this.lbItem2.Text = "";
            this.lbItem2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbItem2.ForeColor = System.Drawing.Color.Blue;
            // 
            // lbItem3
            // 
            this.lbItem3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbItem3.Location = new System.Drawing.Point(8, 108);
            this.lbItem3.Name = "lbItem3";
            this.lbItem3.Size = new System.Drawing.Size(40, 24);
            this.lbItem3.TabIndex = 3;
            this.lbItem3.Text = "";
            this.lbItem3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbHead2
            // 
            this.lbHead2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHead2.Location = new System.Drawing.Point(52, 8);
            this.lbHead2.Name = "lbHead2";
            this.lbHead2.Size = new System.Drawing.Size(70, 36);
            this.lbHead2.TabIndex = 4;
            this.lbHead2.Text = "ID";
            this.lbHead2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbPN1
            // 
            this.lbPN1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPN1.Location = new System.Drawing.Point(52, 48);
            this.lbPN1.Name = "lbPN1";
            this.lbPN1.Size = new System.Drawing.Size(70, 24);
            this.lbPN1.TabIndex = 5;
            this.lbPN1.Text = "";
            this.lbPN1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbPN2
            // 
            this.lbPN2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPN2.Location = new System.Drawing.Point(52, 78);
            this.lbPN2.Name = "lbPN2";
            this.lbPN2.Size = new System.Drawing.Size(70, 24);
            this.lbPN2.TabIndex = 6;
            this.lbPN2.Text = "";
            this.lbPN2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbPN2.ForeColor = System.Drawing.Color.Blue;
            // 
            // lbPN3
            // 
            this.lbPN3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPN3.Location = new System.Drawing.Point(52, 108);
            this.lbPN3.Name = "lbPN3";
            this.lbPN3.Size = new System.Drawing.Size(70, 24);
            this.lbPN3.TabIndex = 7;
            this.lbPN3.Text = "";
            this.lbPN3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbHead3
            // 
            this.lbHead3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHead3.Location = new System.Drawing.Point(126, 8);
            this.lbHead3.Name = "lbHead3";
            this.lbHead3.Size = new System.Drawing.Size(200, 36);
            this.lbHead3.TabIndex = 8;
            this.lbHead3.Text = "ชื่อสินค้า";
            this.lbHead3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbProductName1
            // 
            this.lbProductName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName1.Location = new System.Drawing.Point(126, 48);
            this.lbProductName1.Name = "lbProductName1";
            this.lbProductName1.Size = new System.Drawing.Size(200, 24);
            this.lbProductName1.TabIndex = 9;
            this.lbProductName1.Text = "";
            this.lbProductName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // tbProductName2
            // 
            this.tbProductName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbProductName2.Location = new System.Drawing.Point(126, 78);
            this.tbProductName2.Name = "tbProductName2";
            this.tbProductName2.Size = new System.Drawing.Size(200, 24);
            this.tbProductName2.TabIndex = 10;
            // 
            // lbProductName3
            // 
            this.lbProductName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName3.Location = new System.Drawing.Point(126, 108);
            this.lbProductName3.Name = "lbProductName3";
            this.lbProductName3.Size = new System.Drawing.Size(200, 24);
            this.lbProductName3.TabIndex = 11;
            this.lbProductName3.Text = "";
            this.lbProductName3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbHead4
            // 
            this.lbHead4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHead4.Location = new System.Drawing.Point(330, 8);
            this.lbHead4.Name = "lbHead4";
            this.lbHead4.Size = new System.Drawing.Size(60, 36);
            this.lbHead4.TabIndex = 12;
            this.lbHead4.Text = "สี";
            this.lbHead4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbProductColorName1
            // 
            this.lbProductColorName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorName1.Location = new System.Drawing.Point(330, 48);
            this.lbProductColorName1.Name = "lbProductColorName1";
            this.lbProductColorName1.Size = new System.Drawing.Size(60, 24);
            this.lbProductColorName1.TabIndex = 13;
            this.lbProductColorName1.Text = "";
            this.lbProductColorName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbProductColorName2
            // 
            this.lbProductColorName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorName2.Location = new System.Drawing.Point(330, 78);
            this.lbProductColorName2.Name = "lbProductColorName2";
            this.lbProductColorName2.Size = new System.Drawing.Size(60, 24);
            this.lbProductColorName2.TabIndex = 14;
            this.lbProductColorName2.Text = "";
            this.lbProductColorName2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbProductColorName2.ForeColor = System.Drawing.Color.Blue;
            // 
            // lbProductColorName3
            // 
            this.lbProductColorName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorName3.Location = new System.Drawing.Point(330, 108);
            this.lbProductColorName3.Name = "lbProductColorName3";
            this.lbProductColorName3.Size = new System.Drawing.Size(60, 24);
            this.lbProductColorName3.TabIndex = 15;
            this.lbProductColorName3.Text = "";
            this.lbProductColorName3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbHead5
            // 
            this.lbHead5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHead5.Location = new System.Drawing.Point(394, 8);
            this.lbHead5.Name = "lbHead5";
            this.lbHead5.Size = new System.Drawing.Size(60, 36);
            this.lbHead5.TabIndex = 16;
            this.lbHead5.Text = "ขนาด";
            this.lbHead5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbProductSizeName1
            // 
            this.lbProductSizeName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeName1.Location = new System.Drawing.Point(394, 48);
            this.lbProductSizeName1.Name = "lbProductSizeName1";
            this.lbProductSizeName1.Size = new System.Drawing.Size(60, 24);
            this.lbProductSizeName1.TabIndex = 17;
            this.lbProductSizeName1.Text = "";
            this.lbProductSizeName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbProductSizeName2
            // 
            this.lbProductSizeName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeName2.Location = new System.Drawing.Point(394, 78);
            this.lbProductSizeName2.Name = "lbProductSizeName2";
            this.lbProductSizeName2.Size = new System.Drawing.Size(60, 24);
            this.lbProductSizeName2.TabIndex = 18;
            this.lbProductSizeName2.Text = "";
            this.lbProductSizeName2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbProductSizeName2.ForeColor = System.Drawing.Color.Blue;
            // 
            // lbProductSizeName3
            // 
            this.lbProductSizeName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeName3.Location = new System.Drawing.Point(394, 108);
            this.lbProductSizeName3.Name = "lbProductSizeName3";
            this.lbProductSizeName3.Size = new System.Drawing.Size(60, 24);
            this.lbProductSizeName3.TabIndex = 19;
            this.lbProductSizeName3.Text = "";
            this.lbProductSizeName3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbHead6
            // 
            this.lbHead6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHead6.Location = new System.Drawing.Point(458, 8);
            this.lbHead6.Name = "lbHead6";
            this.lbHead6.Size = new System.Drawing.Size(70, 36);
            this.lbHead6.TabIndex = 20;
            this.lbHead6.Text = "จำนวน";
            this.lbHead6.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbNumber1
            // 
            this.lbNumber1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumber1.Location = new System.Drawing.Point(458, 48);
            this.lbNumber1.Name = "lbNumber1";
            this.lbNumber1.Size = new System.Drawing.Size(70, 24);
            this.lbNumber1.TabIndex = 21;
            this.lbNumber1.Text = "";
            this.lbNumber1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // tbNumber2
            // 
            this.tbNumber2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumber2.Location = new System.Drawing.Point(458, 78);
            this.tbNumber2.Name = "tbNumber2";
            this.tbNumber2.Size = new System.Drawing.Size(70, 24);
            this.tbNumber2.TabIndex = 22;
            this.tbNumber2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumber2_KeyPress);
            this.tbNumber2.TextChanged += new System.EventHandler(this.tbNumber2_TextChanged);
            this.tbNumber2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbNumber3
            // 
            this.lbNumber3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumber3.Location = new System.Drawing.Point(458, 108);
            this.lbNumber3.Name = "lbNumber3";
            this.lbNumber3.Size = new System.Drawing.Size(70, 24);
            this.lbNumber3.TabIndex = 23;
            this.lbNumber3.Text = "";
            this.lbNumber3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbHead7
            // 
            this.lbHead7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHead7.Location = new System.Drawing.Point(532, 8);
            this.lbHead7.Name = "lbHead7";
            this.lbHead7.Size = new System.Drawing.Size(60, 36);
            this.lbHead7.TabIndex = 24;
            this.lbHead7.Text = "หน่วย";
            this.lbHead7.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbLUnit1
            // 
            this.lbLUnit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnit1.Location = new System.Drawing.Point(532, 48);
            this.lbLUnit1.Name = "lbLUnit1";
            this.lbLUnit1.Size = new System.Drawing.Size(60, 24);
            this.lbLUnit1.TabIndex = 25;
            this.lbLUnit1.Text = "";
            this.lbLUnit1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbLUnit2
            // 
            this.lbLUnit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnit2.Location = new System.Drawing.Point(532, 78);
            this.lbLUnit2.Name = "lbLUnit2";
            this.lbLUnit2.Size = new System.Drawing.Size(60, 24);
            this.lbLUnit2.TabIndex = 26;
            this.lbLUnit2.Text = "";
            this.lbLUnit2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbLUnit2.ForeColor = System.Drawing.Color.Blue;
            // 
            // lbLUnit3
            // 
            this.lbLUnit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnit3.Location = new System.Drawing.Point(532, 108);
            this.lbLUnit3.Name = "lbLUnit3";
            this.lbLUnit3.Size = new System.Drawing.Size(60, 24);
            this.lbLUnit3.TabIndex = 27;
            this.lbLUnit3.Text = "";
            this.lbLUnit3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbHead8
            // 
            this.lbHead8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHead8.Location = new System.Drawing.Point(596, 8);
            this.lbHead8.Name = "lbHead8";
            this.lbHead8.Size = new System.Drawing.Size(80, 36);
            this.lbHead8.TabIndex = 28;
            this.lbHead8.Text = "ราคาก่อนลด";
            this.lbHead8.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbPriceBD1
            // 
            this.lbPriceBD1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPriceBD1.Location = new System.Drawing.Point(596, 48);
            this.lbPriceBD1.Name = "lbPriceBD1";
            this.lbPriceBD1.Size = new System.Drawing.Size(80, 24);
            this.lbPriceBD1.TabIndex = 29;
            this.lbPriceBD1.Text = "";
            this.lbPriceBD1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // tbPriceBD2
            // 
            this.tbPriceBD2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPriceBD2.Location = new System.Drawing.Point(596, 78);
            this.tbPriceBD2.Name = "tbPriceBD2";
            this.tbPriceBD2.Size = new System.Drawing.Size(80, 24);
            this.tbPriceBD2.TabIndex = 30;
            this.tbPriceBD2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPriceBD2_KeyPress);
            this.tbPriceBD2.TextChanged += new System.EventHandler(this.tbPriceBD2_TextChanged);
            this.tbPriceBD2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbPriceBD3
            // 
            this.lbPriceBD3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPriceBD3.Location = new System.Drawing.Point(596, 108);
            this.lbPriceBD3.Name = "lbPriceBD3";
            this.lbPriceBD3.Size = new System.Drawing.Size(80, 24);
            this.lbPriceBD3.TabIndex = 31;
            this.lbPriceBD3.Text = "";
            this.lbPriceBD3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbHead9
            // 
            this.lbHead9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHead9.Location = new System.Drawing.Point(680, 8);
            this.lbHead9.Name = "lbHead9";
            this.lbHead9.Size = new System.Drawing.Size(70, 36);
            this.lbHead9.TabIndex = 32;
            this.lbHead9.Text = "ส่วนลด %";
            this.lbHead9.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbDiscountP1
            // 
            this.lbDiscountP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDiscountP1.Location = new System.Drawing.Point(680, 48);
            this.lbDiscountP1.Name = "lbDiscountP1";
            this.lbDiscountP1.Size = new System.Drawing.Size(70, 24);
            this.lbDiscountP1.TabIndex = 33;
            this.lbDiscountP1.Text = "";
            this.lbDiscountP1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // tbDiscountP2
            // 
            this.tbDiscountP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbDiscountP2.Location = new System.Drawing.Point(680, 78);
            this.tbDiscountP2.Name = "tbDiscountP2";
            this.tbDiscountP2.Size = new System.Drawing.Size(70, 24);
            this.tbDiscountP2.TabIndex = 34;
            this.tbDiscountP2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDiscountP2_KeyPress);
            this.tbDiscountP2.TextChanged += new System.EventHandler(this.tbDiscountP2_TextChanged);
            this.tbDiscountP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbDiscountP3
            // 
            this.lbDiscountP3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDiscountP3.Location = new System.Drawing.Point(680, 108);
            this.lbDiscountP3.Name = "lbDiscountP3";
            this.lbDiscountP3.Size = new System.Drawing.Size(70, 24);
            this.lbDiscountP3.TabIndex = 35;
            this.lbDiscountP3.Text = "";
            this.lbDiscountP3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbHead10
            // 
            this.lbHead10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHead10.Location = new System.Drawing.Point(754, 8);
            this.lbHead10.Name = "lbHead10";
            this.lbHead10.Size = new System.Drawing.Size(60, 36);
            this.lbHead10.TabIndex = 36;
            this.lbHead10.Text = "% จริง";
            this.lbHead10.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbRealDiscountP1
            // 
            this.lbRealDiscountP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbRealDiscountP1.Location = new System.Drawing.Point(754, 48);
            this.lbRealDiscountP1.Name = "lbRealDiscountP1";
            this.lbRealDiscountP1.Size = new System.Drawing.Size(60, 24);
            this.lbRealDiscountP1.TabIndex = 37;
            this.lbRealDiscountP1.Text = "";
            this.lbRealDiscountP1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbRealDiscountP2
            // 
            this.lbRealDiscountP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbRealDiscountP2.Location = new System.Drawing.Point(754, 78);
            this.lbRealDiscountP2.Name = "lbRealDiscountP2";
            this.lbRealDiscountP2.Size = new System.Drawing.Size(60, 24);
            this.lbRealDiscountP2.TabIndex = 38;
            this.lbRealDiscountP2.Text = "";
            this.lbRealDiscountP2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbRealDiscountP2.ForeColor = System.Drawing.Color.Blue;
            // 
            // lbRealDiscountP3
            // 
            this.lbRealDiscountP3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbRealDiscountP3.Location = new System.Drawing.Point(754, 108);
            this.lbRealDiscountP3.Name = "lbRealDiscountP3";
            this.lbRealDiscountP3.Size = new System.Drawing.Size(60, 24);
            this.lbRealDiscountP3.TabIndex = 39;
            this.lbRealDiscountP3.Text = "";
            this.lbRealDiscountP3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbHead11
            // 
            this.lbHead11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHead11.Location = new System.Drawing.Point(818, 8);
            this.lbHead11.Name = "lbHead11";
            this.lbHead11.Size = new System.Drawing.Size(80, 36);
            this.lbHead11.TabIndex = 40;
            this.lbHead11.Text = "ส่วนลดเงินสด";
            this.lbHead11.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbDiscountCash1
            // 
            this.lbDiscountCash1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDiscountCash1.Location = new System.Drawing.Point(818, 48);
            this.lbDiscountCash1.Name = "lbDiscountCash1";
            this.lbDiscountCash1.Size = new System.Drawing.Size(80, 24);
            this.lbDiscountCash1.TabIndex = 41;
            this.lbDiscountCash1.Text = "";
            this.lbDiscountCash1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // tbDiscountCash2
            // 
            this.tbDiscountCash2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbDiscountCash2.Location = new System.Drawing.Point(818, 78);
            this.tbDiscountCash2.Name = "tbDiscountCash2";
            this.tbDiscountCash2.Size = new System.Drawing.Size(80, 24);
            this.tbDiscountCash2.TabIndex = 42;
            this.tbDiscountCash2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDiscountCash2_KeyPress);
            this.tbDiscountCash2.TextChanged += new System.EventHandler(this.tbDiscountCash2_TextChanged);
            this.tbDiscountCash2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbDiscountCash3
            // 
            this.lbDiscountCash3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDiscountCash3.Location = new System.Drawing.Point(818, 108);
            this.lbDiscountCash3.Name = "lbDiscountCash3";
            this.lbDiscountCash3.Size = new System.Drawing.Size(80, 24);
            this.lbDiscountCash3.TabIndex = 43;
            this.lbDiscountCash3.Text = "";
            this.lbDiscountCash3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbHead12
            // 
            this.lbHead12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHead12.Location = new System.Drawing.Point(902, 8);
            this.lbHead12.Name = "lbHead12";
            this.lbHead12.Size = new System.Drawing.Size(80, 36);
            this.lbHead12.TabIndex = 44;
            this.lbHead12.Text = "ราคาทุนหลังลด";
            this.lbHead12.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbPrice1
            // 
            this.lbPrice1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPrice1.Location = new System.Drawing.Point(902, 48);
            this.lbPrice1.Name = "lbPrice1";
            this.lbPrice1.Size = new System.Drawing.Size(80, 24);
            this.lbPrice1.TabIndex = 45;
            this.lbPrice1.Text = "";
            this.lbPrice1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbPrice2
            // 
            this.lbPrice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPrice2.Location = new System.Drawing.Point(902, 78);
            this.lbPrice2.Name = "lbPrice2";
            this.lbPrice2.Size = new System.Drawing.Size(80, 24);
            this.lbPrice2.TabIndex = 46;
            this.lbPrice2.Text = "";
            this.lbPrice2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbPrice2.ForeColor = System.Drawing.Color.Blue;
            // 
            // lbPrice3
            // 
            this.lbPrice3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPrice3.Location = new System.Drawing.Point(902, 108);
            this.lbPrice3.Name = "lbPrice3";
            this.lbPrice3.Size = new System.Drawing.Size(80, 24);
            this.lbPrice3.TabIndex = 47;
            this.lbPrice3.Text = "";
            this.lbPrice3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbHead13
            // 
            this.lbHead13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHead13.Location = new System.Drawing.Point(986, 8);
            this.lbHead13.Name = "lbHead13";
            this.lbHead13.Size = new System.Drawing.Size(90, 36);
            this.lbHead13.TabIndex = 48;
            this.lbHead13.Text = "จำนวนเงิน";
            this.lbHead13.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbMoney1
            // 
            this.lbMoney1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMoney1.Location = new System.Drawing.Point(986, 48);
            this.lbMoney1.Name = "lbMoney1";
            this.lbMoney1.Size = new System.Drawing.Size(90, 24);
            this.lbMoney1.TabIndex = 49;
            this.lbMoney1.Text = "";
            this.lbMoney1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbMoney2
            // 
            this.lbMoney2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMoney2.Location = new System.Drawing.Point(986, 78);
            this.lbMoney2.Name = "lbMoney2";
            this.lbMoney2.Size = new System.Drawing.Size(90, 24);
            this.lbMoney2.TabIndex = 50;
            this.lbMoney2.Text = "";
            this.lbMoney2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbMoney2.ForeColor = System.Drawing.Color.Blue;
            // 
            // lbMoney3
            // 
            this.lbMoney3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMoney3.Location = new System.Drawing.Point(986, 108);
            this.lbMoney3.Name = "lbMoney3";
            this.lbMoney3.Size = new System.Drawing.Size(90, 24);
            this.lbMoney3.TabIndex = 51;
            this.lbMoney3.Text = "";
            this.lbMoney3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // btOK
            // 
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Location = new System.Drawing.Point(848, 146);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(110, 32);
            this.btOK.TabIndex = 52;
            this.btOK.Text = "&OK (แก้ไข)";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Location = new System.Drawing.Point(968, 146);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(110, 32);
            this.btCancel.TabIndex = 53;
            this.btCancel.Text = "&Cancel";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fBuyProductEdit
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1088, 188);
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
            this.Controls.Add(this.tbProductName2);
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
            this.Controls.Add(this.lbHead8);
            this.Controls.Add(this.lbPriceBD1);
            this.Controls.Add(this.tbPriceBD2);
            this.Controls.Add(this.lbPriceBD3);
            this.Controls.Add(this.lbHead9);
            this.Controls.Add(this.lbDiscountP1);
            this.Controls.Add(this.tbDiscountP2);
            this.Controls.Add(this.lbDiscountP3);
            this.Controls.Add(this.lbHead10);
            this.Controls.Add(this.lbRealDiscountP1);
            this.Controls.Add(this.lbRealDiscountP2);
            this.Controls.Add(this.lbRealDiscountP3);
            this.Controls.Add(this.lbHead11);
            this.Controls.Add(this.lbDiscountCash1);
            this.Controls.Add(this.tbDiscountCash2);
            this.Controls.Add(this.lbDiscountCash3);
            this.Controls.Add(this.lbHead12);
            this.Controls.Add(this.lbPrice1);
            this.Controls.Add(this.lbPrice2);
            this.Controls.Add(this.lbPrice3);
            this.Controls.Add(this.lbHead13);
            this.Controls.Add(this.lbMoney1);
            this.Controls.Add(this.lbMoney2);
            this.Controls.Add(this.lbMoney3);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fBuyProductEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Buy Product Edit (แก้ไขรายการซื้อสินค้า)";
            this.Load += new System.EventHandler(this.fBuyProductEdit_Load);
            this.Shown += new System.EventHandler(this.fBuyProductEdit_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

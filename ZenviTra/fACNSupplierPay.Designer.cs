namespace ZenviTra
{
    partial class fACNSupplierPay
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.lbSupplierName = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lbTotalRemainPay = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbAdvanceCN = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbMoney = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbRemainPay = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Size = new System.Drawing.Size(210, 23);
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Supplier (ผู้จำหน่าย)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSupplierName
            // 
            this.lbSupplierName.Location = new System.Drawing.Point(224, 8);
            this.lbSupplierName.Size = new System.Drawing.Size(210, 23);
            this.lbSupplierName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSupplierName.Name = "lbSupplierName";
            this.lbSupplierName.TabIndex = 1;
            this.lbSupplierName.Text = "Supplier Name (ชื่อผู้จำหน่าย)";
            this.lbSupplierName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 37);
            this.label12.Size = new System.Drawing.Size(210, 23);
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.Name = "label12";
            this.label12.TabIndex = 2;
            this.label12.Text = "รวมยอดค้างชำระ";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTotalRemainPay
            // 
            this.lbTotalRemainPay.Location = new System.Drawing.Point(224, 37);
            this.lbTotalRemainPay.Size = new System.Drawing.Size(210, 23);
            this.lbTotalRemainPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalRemainPay.Name = "lbTotalRemainPay";
            this.lbTotalRemainPay.TabIndex = 3;
            this.lbTotalRemainPay.Text = "0";
            this.lbTotalRemainPay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 66);
            this.label2.Size = new System.Drawing.Size(210, 23);
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Name = "label2";
            this.label2.TabIndex = 4;
            this.label2.Text = "เงินที่ชำระให้ผู้จำหน่ายล่วงหน้า";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbAdvanceCN
            // 
            this.lbAdvanceCN.Location = new System.Drawing.Point(224, 66);
            this.lbAdvanceCN.Size = new System.Drawing.Size(210, 23);
            this.lbAdvanceCN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAdvanceCN.Name = "lbAdvanceCN";
            this.lbAdvanceCN.TabIndex = 5;
            this.lbAdvanceCN.Text = "0";
            this.lbAdvanceCN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 95);
            this.label7.Size = new System.Drawing.Size(210, 23);
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Name = "label7";
            this.label7.TabIndex = 6;
            this.label7.Text = "&Money (จำนวนเงินที่หัก)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbMoney
            // 
            this.tbMoney.Location = new System.Drawing.Point(8, 124);
            this.tbMoney.Size = new System.Drawing.Size(230, 23);
            this.tbMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMoney.Name = "tbMoney";
            this.tbMoney.TabIndex = 7;
            this.tbMoney.Enter += new System.EventHandler(this.tbMoney_Enter);
            this.tbMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            this.tbMoney.TextChanged += new System.EventHandler(this.tbMoney_TextChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 153);
            this.label3.Size = new System.Drawing.Size(210, 23);
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Name = "label3";
            this.label3.TabIndex = 8;
            this.label3.Text = "ยอดค้างชำระคงเหลือ";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbRemainPay
            // 
            this.lbRemainPay.Location = new System.Drawing.Point(224, 153);
            this.lbRemainPay.Size = new System.Drawing.Size(210, 23);
            this.lbRemainPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbRemainPay.Name = "lbRemainPay";
            this.lbRemainPay.TabIndex = 9;
            this.lbRemainPay.Text = "0";
            this.lbRemainPay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(8, 182);
            this.btOK.Size = new System.Drawing.Size(110, 23);
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Name = "btOK";
            this.btOK.TabIndex = 10;
            this.btOK.Text = "&OK";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(124, 182);
            this.btCancel.Size = new System.Drawing.Size(110, 23);
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 11;
            this.btCancel.Text = "&Cancel";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fACNSupplierPay
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(480, 450);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbSupplierName);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lbTotalRemainPay);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbAdvanceCN);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbMoney);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbRemainPay);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.KeyPreview = true;
            this.Name = "fACNSupplierPay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Advance Money (หักจากเงินที่ชำระไว้ล่วงหน้า)";
            this.Load += new System.EventHandler(this.fACNSupplierPay_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

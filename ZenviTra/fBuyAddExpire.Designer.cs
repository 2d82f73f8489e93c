namespace ZenviTra
{
    partial class fBuyAddExpire
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbProductName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dpExpire = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.tbLotNumber = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbProductName
            // 
            this.lbProductName.Location = new System.Drawing.Point(8, 8);
            this.lbProductName.Size = new System.Drawing.Size(210, 23);
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.TabIndex = 0;
            this.lbProductName.Text = "";
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(224, 8);
            this.label1.Size = new System.Drawing.Size(210, 23);
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "&Expire (วันหมดอายุ)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpExpire
            // 
            this.dpExpire.Location = new System.Drawing.Point(8, 37);
            this.dpExpire.Size = new System.Drawing.Size(230, 23);
            this.dpExpire.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpExpire.Name = "dpExpire";
            this.dpExpire.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 66);
            this.label2.Size = new System.Drawing.Size(210, 23);
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Text = "&Lot Number";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbLotNumber
            // 
            this.tbLotNumber.Location = new System.Drawing.Point(8, 95);
            this.tbLotNumber.Size = new System.Drawing.Size(230, 23);
            this.tbLotNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbLotNumber.Name = "tbLotNumber";
            this.tbLotNumber.TabIndex = 4;
            this.tbLotNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLotNumber_KeyPress);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 124);
            this.label3.Size = new System.Drawing.Size(210, 23);
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Name = "label3";
            this.label3.TabIndex = 5;
            this.label3.Text = "&Number (จำนวน)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbNumber
            // 
            this.tbNumber.Location = new System.Drawing.Point(8, 153);
            this.tbNumber.Size = new System.Drawing.Size(230, 23);
            this.tbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.TabIndex = 6;
            this.tbNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumber_KeyPress);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(8, 182);
            this.btOK.Size = new System.Drawing.Size(110, 23);
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Name = "btOK";
            this.btOK.TabIndex = 7;
            this.btOK.Text = "&OK";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(124, 182);
            this.btCancel.Size = new System.Drawing.Size(110, 23);
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 8;
            this.btCancel.Text = "&Cancel";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fBuyAddExpire
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(480, 450);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dpExpire);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbLotNumber);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.KeyPreview = true;
            this.Name = "fBuyAddExpire";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Expire (เพิ่มวันหมดอายุ)";
            this.Load += new System.EventHandler(this.fBuyAddExpire_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

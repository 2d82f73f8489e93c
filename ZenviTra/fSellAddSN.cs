/*
 * Dialog that adds one serial number to the product row currently selected on the parent sale
 * form. OK or Enter looks the serial up in StockSerial for this branch, the selected PN and the
 * parent's sale date. If the serial is found and is not already listed for that PN, a row goes
 * into both SellSNDataSet and the parent's SNShowDataSet. The caller must set fPSell, myClass and
 * SellSNDataSet before showing the form. When the parent's set-name label is non-empty, PN and
 * SItem come from the set grid instead of the product grid.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

using System.Web;


using System.Xml;	// Parser
using System.Text;	// for StringBuilder
using System.Globalization;	// for Double.Parse with NumberStyles


namespace ZenviTra
{
	/// <summary>
	/// Summary description for fSellAddSN.
	/// </summary>
	public class fSellAddSN : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Button btOK;
        public System.Windows.Forms.Label lbProductName;
        private System.Windows.Forms.TextBox tbSN;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btCancel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Parent sale form: this dialog reads its grids, date picker, serial limit and set-name
		/// label, and writes to its SNShowDataSet and count label.
		/// </summary>
		public fSell fPSell;
		/// <summary>
		/// Supplies the connection string, branch number and the keystroke filter used by this
		/// dialog.
		/// </summary>
		public MyClass myClass;
		public Int64 lLoginONumber = 0;

		/// <summary>
		/// Must contain a "SellSN" table with Item, SItem, PN, SN, ProductColorID and
		/// ProductColorName columns, because AddSN both searches and fills it.
		/// </summary>
		public DataSet SellSNDataSet;



		public fSellAddSN()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
                    components.Dispose();
				}
			}
			base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lbProductName = new System.Windows.Forms.Label();
            this.tbSN = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbProductName
            // 
            this.lbProductName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.ForeColor = System.Drawing.Color.Black;
            this.lbProductName.Location = new System.Drawing.Point(12, 7);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(272, 40);
            this.lbProductName.TabIndex = 0;
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbSN
            // 
            this.tbSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSN.ForeColor = System.Drawing.Color.Blue;
            this.tbSN.Location = new System.Drawing.Point(12, 71);
            this.tbSN.MaxLength = 29;
            this.tbSN.Name = "tbSN";
            this.tbSN.Size = new System.Drawing.Size(272, 22);
            this.tbSN.TabIndex = 2;
            this.tbSN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSN_KeyPress);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(12, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(272, 23);
            this.label3.TabIndex = 1;
            this.label3.Text = "&Serial Number";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(188, 101);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(96, 32);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(95, 101);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(87, 32);
            this.btOK.TabIndex = 3;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // fSellAddSN
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.Thistle;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(296, 138);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.tbSN);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btCancel);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(312, 176);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(312, 176);
            this.Name = "fSellAddSN";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "เพิ่ม Serial Number";
            this.Load += new System.EventHandler(this.fSellAddSN_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void fSellAddSN_Load(object sender, System.EventArgs e) {

        }

        private void tbSN_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            // Setting Handled drops any character that CheckString rejects.
            if (!myClass.CheckString(e.KeyChar)) {
                e.Handled = true;
            }
            // Enter (13) acts like clicking OK, so serials can be typed or scanned and confirmed
            // without the mouse; it reaches here only after passing CheckString.
            if (e.KeyChar == 13) {
                btOK_Click(sender, e);
            }
        }

        private void btOK_Click(object sender, System.EventArgs e) {
            if (tbSN.Text != "") {
                // Compares the parent serial grid's row count with its limit, truncated to int.
                // For example, a limit of 3 with 3 rows already shown refuses any further serial.
                if (fPSell.dtGSN.RowCount < (int)fPSell.dMaxSerial) {
                    AddSN();
                } else {
                    MessageBox.Show("ไม่สามารถเพิ่ม Serial Number เพราะมีครบจำนวนที่จะขายแล้ว", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            } else {
                MessageBox.Show("กรุณาใส่ Serial Number ก่อนกดปุ่ม OK", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
           
        }

        private void AddSN() {
            SqlConnection n1Connection;
            SqlCommand n1Command;
            SqlDataReader n1DataReader;

            DateTime n1Now = DateTime.Now;
            bool beDuplicate = false;
            bool beFound = false;
            DataRow drDataRow = null;
            DataRow[] drFoundRows = null;
            int iOrdinal = 0;
            long lProductColorID = 0;
            String sProductColorName = "";
            // Connection
            n1Connection = new SqlConnection(myClass.ConnectionString);
            // Command
            n1Command = n1Connection.CreateCommand();
            // Open Connection
            n1Connection.Open();
            // An empty set name means a single product, so PN comes from the product grid;
            // otherwise it comes from the current row of the set grid. The date is written
            // month-day-year with a time at the end of the day, so stock that becomes usable at
            // any time on the sale date qualifies.
            if (fPSell.lbSetName.Text == "") {
                n1Command.CommandText = "SELECT StockSerial.ProductColorID,RTRIM(ProductColor.Name) AS 'ProductColorName' FROM StockSerial LEFT OUTER JOIN ProductColor ON StockSerial.ProductColorID = ProductColor.ID  WHERE StockSerial.BranchNumber=" + myClass.BranchNumber.ToString() + " AND StockSerial.PN=" + Convert.ToInt32(fPSell.dtGProduct.GetRow(fPSell.dtGProduct.Row).Cells["PN"].Value).ToString() + " AND StockSerial.SN=@SN AND StockSerial.CanUseTime<='" + fPSell.dpDate.Value.Month.ToString() + "-" + fPSell.dpDate.Value.Day.ToString() + "-" + fPSell.dpDate.Value.Year.ToString() + " 23:59:59.99'";
            } else {
                n1Command.CommandText = "SELECT StockSerial.ProductColorID,RTRIM(ProductColor.Name) AS 'ProductColorName' FROM StockSerial LEFT OUTER JOIN ProductColor ON StockSerial.ProductColorID = ProductColor.ID  WHERE StockSerial.BranchNumber=" + myClass.BranchNumber.ToString() + " AND StockSerial.PN=" + Convert.ToInt32(fPSell.dtGProductSet.GetRow(fPSell.dtGProductSet.Row).Cells["PN"].Value).ToString() + " AND StockSerial.SN=@SN AND StockSerial.CanUseTime<='" + fPSell.dpDate.Value.Month.ToString() + "-" + fPSell.dpDate.Value.Day.ToString() + "-" + fPSell.dpDate.Value.Year.ToString() + " 23:59:59.99'";
            }
            // The serial text is bound as a parameter, while branch, PN and date are built into
            // the SQL text.
            n1Command.Parameters.Add("@SN", SqlDbType.NVarChar).Value = tbSN.Text;
            // Execute
            n1DataReader = n1Command.ExecuteReader();
            // Only the first matching stock row is read; no row means the serial is reported as
            // not in stock.
            if (n1DataReader.Read()) {
                beFound = true;

                iOrdinal = n1DataReader.GetOrdinal("ProductColorID");
                // A NULL color (for example, from the outer join when no color matches) becomes ID
                // 0 and an empty name.
                if (!n1DataReader.IsDBNull(iOrdinal))
                    lProductColorID = n1DataReader.GetInt32(iOrdinal);
                else
                    lProductColorID = 0;

                iOrdinal = n1DataReader.GetOrdinal("ProductColorName");
                if (!n1DataReader.IsDBNull(iOrdinal))
                    sProductColorName = n1DataReader.GetString(iOrdinal).TrimEnd();
                else
                    sProductColorName = "";
            }
            n1DataReader.Close();
            
            
            if (beFound) {
                // Check Duplicate
                if (fPSell.lbSetName.Text == "") {
                    // The duplicate check is limited to the same PN; quotes are doubled for the
                    // filter syntax, so a serial like A'1 is matched as 'A''1'.
                    drFoundRows = SellSNDataSet.Tables["SellSN"].Select("PN=" + Convert.ToInt32(fPSell.dtGProduct.GetRow(fPSell.dtGProduct.Row).Cells["PN"].Value).ToString() + " AND SN='" + tbSN.Text.Replace("'", "''") + "'");
                } else {
                    drFoundRows = SellSNDataSet.Tables["SellSN"].Select("PN=" + Convert.ToInt32(fPSell.dtGProductSet.GetRow(fPSell.dtGProductSet.Row).Cells["PN"].Value).ToString() + " AND SN='" + tbSN.Text.Replace("'", "''") + "'");
                }
                if (drFoundRows.Length != 0) {
                    beDuplicate = true;
                }

                // Not Duplicate
                if (!beDuplicate) {
                    drDataRow = null;
                    drDataRow = SellSNDataSet.Tables["SellSN"].NewRow();
                    // Item always comes from the product grid, even for set items; SItem 0 marks a
                    // row that is not part of a set.
                    drDataRow["Item"] = Convert.ToInt32(fPSell.dtGProduct.GetRow(fPSell.dtGProduct.Row).Cells["Item"].Value);
                    if (fPSell.lbSetName.Text == "") {
                        drDataRow["SItem"] = 0;
                        drDataRow["PN"] = Convert.ToInt32(fPSell.dtGProduct.GetRow(fPSell.dtGProduct.Row).Cells["PN"].Value);
                    } else {
                        drDataRow["SItem"] = Convert.ToInt32(fPSell.dtGProductSet.GetRow(fPSell.dtGProductSet.Row).Cells["SItem"].Value);
                        drDataRow["PN"] = Convert.ToInt32(fPSell.dtGProductSet.GetRow(fPSell.dtGProductSet.Row).Cells["PN"].Value);
                    }
                    drDataRow["SN"] = tbSN.Text;
                    // When the ID is 0, both color columns stay at the table's defaults.
                    if (lProductColorID != 0) {
                        drDataRow["ProductColorID"] = lProductColorID;
                        drDataRow["ProductColorName"] = sProductColorName;
                    }
                    SellSNDataSet.Tables["SellSN"].Rows.Add(drDataRow);

                    drDataRow = null;
                    // The same row is also added to the parent's display dataset, so the parent's
                    // serial grid shows it.
                    drDataRow = fPSell.SNShowDataSet.Tables["SellSN"].NewRow();
                    drDataRow["Item"] = Convert.ToInt32(fPSell.dtGProduct.GetRow(fPSell.dtGProduct.Row).Cells["Item"].Value);
                    if (fPSell.lbSetName.Text == "") {
                        drDataRow["SItem"] = 0;
                        drDataRow["PN"] = Convert.ToInt32(fPSell.dtGProduct.GetRow(fPSell.dtGProduct.Row).Cells["PN"].Value);
                    } else {
                        drDataRow["SItem"] = Convert.ToInt32(fPSell.dtGProductSet.GetRow(fPSell.dtGProductSet.Row).Cells["SItem"].Value);
                        drDataRow["PN"] = Convert.ToInt32(fPSell.dtGProductSet.GetRow(fPSell.dtGProductSet.Row).Cells["PN"].Value);
                    }
                    drDataRow["SN"] = tbSN.Text;
                    if (lProductColorID != 0) {
                        drDataRow["ProductColorID"] = lProductColorID;
                        drDataRow["ProductColorName"] = sProductColorName;
                    }
                    fPSell.SNShowDataSet.Tables["SellSN"].Rows.Add(drDataRow);


                    fPSell.dtGSN.AutoSizeColumns();
                    // Refreshes the parent's item count from the grid after the add, then clears
                    // the box for the next serial.
                    fPSell.lbNumberItems3.Text = fPSell.dtGSN.RowCount.ToString() + " รายการ";
                    tbSN.Text = "";
                } else {
                    MessageBox.Show("ไม่สามารถเพิ่ม Serial Number ได้ เพราะ Serial ที่ป้อนซ้ำกับที่เคยมีอยู่ในบิลนี้อยู่แล้ว", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Focus and select-all let the user overwrite the rejected serial directly.
                    tbSN.Focus();
                    tbSN.SelectAll();
                }

            } else {
                MessageBox.Show("ไม่มี สินค้า = '" + lbProductName.Text + "' ที่มี Serial Number = '" + tbSN.Text + "' ใน Stock", "Not found message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbSN.Focus();
                tbSN.SelectAll();
            }
            // Closed here after every branch; the reader was already closed before the in-memory
            // checks.
            n1Connection.Close();

        }



    
    }
}

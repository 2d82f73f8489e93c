/*
 * Shows the expiry dates and lots from the original sale that have not yet been credited, for the
 * product on the parent credit-note form's current row, and lets the user pick one to pass to a
 * quantity-entry dialog. On load, it sums the SellExpire quantities by expiry and lot for that
 * sale and product. It then subtracts the sums already recorded on credit notes for the same sale
 * whose Status is null, and binds what remains to the grid. When a row is chosen by OK, Enter or
 * double-click, it rejects a pair already in the shared display dataset, caps the quantity at what
 * the product line still needs, and opens fCNCustomerAddNumExpire with the shared datasets.
 * myClass and fPCNCustomer must be set before the form loads, and ExpireShowDataSet must be set
 * before a row is chosen.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Janus.Windows.GridEX;
using System.Data.SqlClient;

namespace ZenviTra
{
	public class fCNCustomerAddExpire : System.Windows.Forms.Form
	{
		/// <summary>
		/// Supplies the connection string, the branch number and the decimal format string used by
		/// the queries and the grid.
		/// </summary>
		public MyClass myClass;
        /// <summary>
        /// The parent credit-note form: its lSellNumber, the PN and Item cells of its dtGProduct
        /// current row, and its expiry-count methods drive every query and check in this form.
        /// </summary>
        public fCNCustomer fPCNCustomer = null;

        /// <summary>
        /// Not read here; it is passed unchanged to the quantity dialog.
        /// </summary>
        public long lLoginONumber = 0;

		/// <summary>
		/// Passed unchanged to the quantity dialog, as is ExpireDataSet below.
		/// </summary>
		public System.Data.DataSet ProductDataSet;				//  ข้อมูลการขาย (SellProduct + Product)
        public System.Data.DataSet ExpireDataSet;				//  ข้อมูลวันหมดอายุของสินค้า

        /// <summary>
        /// Its "Expire" table holds the expiry/lot pairs already chosen for the credit note;
        /// btOKClick refuses a pair found there.
        /// </summary>
        public System.Data.DataSet ExpireShowDataSet = null;		//  ข้อมูลวันหมดอายุของสินค้าสำหรับแสดง

        /// <summary>
        /// Target expiry quantity for the product line; after the dialog returns OK, this form
        /// closes once the parent's assigned count equals it.
        /// </summary>
        public decimal m_dMaxExpire = 0;
        /// <summary>
        /// Grid data source, kept for the form's lifetime and cleared before each fill so rows do
        /// not pile up.
        /// </summary>
        public System.Data.DataSet SellExpireDataSet = new DataSet();

        private System.Windows.Forms.Label lbExpireDate;
        public System.Windows.Forms.Label lbNumberItems;

        public Janus.Windows.GridEX.GridEX dtGExpire;

        private System.Windows.Forms.Button btOK;
        public System.Windows.Forms.Label lbProductName;
        private System.Windows.Forms.Button btCancel;
        private System.ComponentModel.IContainer components = null;

        public fCNCustomerAddExpire()
		{
			InitializeComponent();
        }

        /// <summary>
        /// The query runs first so the row count can be checked; when nothing is left to credit,
        /// the user is told and the form closes.
        /// </summary>
        private void fCNCustomerAddExpire_Load(object sender, System.EventArgs e)
        {
            LoadSellExpire();
            if (dtGExpire.RowCount <= 0)
            {
                MessageBox.Show("สินค้า " + lbProductName.Text + "\nไม่มีข้อมูลวันหมดอายุ ในใบขายที่ต้องการลดหนี้ !", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.Close();
            }
        }

        // กำหนดปุ่ม Enter และ Esc
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Reads the virtual key code from the message's WParam rather than from keyData; 13 is
            // the Enter key. Escape closes the form whichever control has focus.
            if (msg.WParam.ToInt32() == (int)System.Windows.Forms.Keys.Escape) // Escape
            {
                this.Close();
                return true;        // indicate that you handled this keystroke
            }
            else if (msg.WParam.ToInt32() == 13) // Enter key
            {
                // Enter counts as OK only while the grid has focus; otherwise it falls through to
                // normal handling, such as pressing the focused button.
                if (dtGExpire.Focused)
                {
                    btOKClick();
                    return true;     // indicate that you handled this keystroke
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Builds the list of quantities still open for credit: the sale's quantities per expiry
        /// and lot, minus what non-null-status-free credit notes (Status IS NULL) for the same sale
        /// and product already hold, with fully credited lines removed.
        /// </summary>
        private void LoadSellExpire()
        {
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();

            long lSellNumber = 0;
            long lPN = 0;
            int iOrdinal = 0;
            DateTime dtExpire = DateTime.Now;
            decimal dNumber = 0;
            decimal dNumberLoop = 0;
            string sLotNumber = "";

            lSellNumber = fPCNCustomer.lSellNumber;
            // PN comes from the parent grid's current row, so the list follows whichever product
            // row is selected there.
            lPN = Convert.ToInt32(fPCNCustomer.dtGProduct.GetRow(fPCNCustomer.dtGProduct.Row).Cells["PN"].Value);


            this.Cursor = Cursors.WaitCursor;

            MyConnection.Open();

            MyCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
            MyCommand.Parameters.AddWithValue("@SellNumber", lSellNumber);
            MyCommand.Parameters.AddWithValue("@PN", lPN);

            // Groups by expiry and lot so that several sale rows of one lot add up to a single
            // line, listed earliest expiry first.
            MyCommand.CommandText = 
            " SELECT SellExpire.Expire,RTRIM(SellExpire.LotNumber) AS 'LotNumber',SUM(SellExpire.Number) AS 'Number' " +
            " FROM SellExpire " +
            " WHERE SellExpire.BranchNumber = @BranchNumber AND SellExpire.SellNumber = @SellNumber" + 
            " AND SellExpire.PN = @PN GROUP BY SellExpire.Expire, SellExpire.LotNumber " +
            " ORDER BY SellExpire.Expire ASC, LotNumber ASC"; 

            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = MyCommand;

            SellExpireDataSet.Clear();
            adapter.Fill(SellExpireDataSet, "SellExpire");
            adapter.Dispose();
            
            // The credit-note query is skipped when the sale has no expiry rows, leaving the grid
            // empty.
            if (SellExpireDataSet.Tables["SellExpire"].Rows.Count > 0)
            {
                // Because the WHERE clause filters on CNCustomer columns, only expiry rows with a
                // matching credit-note header whose Status is null are summed.
                MyCommand.CommandText =
                " SELECT CNCustomerExpire.Expire,RTRIM(CNCustomerExpire.LotNumber) AS 'LotNumber',SUM(CNCustomerExpire.Number) AS 'Number' " +
                " FROM CNCustomerExpire " +
                " LEFT OUTER JOIN CNCustomer ON CNCustomerExpire.BranchNumber = CNCustomer.BranchNumber " + 
                " AND CNCustomerExpire.ID = CNCustomer.ID " +
                " WHERE CNCustomer.BranchNumber = @BranchNumber AND CNCustomer.SellNumber = @SellNumber" +
                " AND CNCustomerExpire.PN = @PN AND CNCustomer.Status IS NULL " +
                " GROUP BY CNCustomerExpire.Expire, CNCustomerExpire.LotNumber " +
                " ORDER BY CNCustomerExpire.Expire ASC, LotNumber ASC";

                SqlDataReader MyDataReader = MyCommand.ExecuteReader();
                while (MyDataReader.Read())
                {
                    iOrdinal = MyDataReader.GetOrdinal("Expire");
                    dtExpire = MyDataReader.GetDateTime(iOrdinal);

                    iOrdinal = MyDataReader.GetOrdinal("LotNumber");
                    sLotNumber = MyDataReader.GetString(iOrdinal).TrimEnd();

                    iOrdinal = MyDataReader.GetOrdinal("Number");
                    dNumber = MyDataReader.GetDecimal(iOrdinal);

                    // Looks for the sale line with the same expiry and lot; a credited pair that
                    // has no sale line changes nothing.
                    for (int iCount = 0; iCount < SellExpireDataSet.Tables["SellExpire"].Rows.Count; iCount++)
                    {
                        if (dtExpire == Convert.ToDateTime(SellExpireDataSet.Tables["SellExpire"].Rows[iCount]["Expire"]))
                        {
                            if (sLotNumber == Convert.ToString(SellExpireDataSet.Tables["SellExpire"].Rows[iCount]["LotNumber"]).TrimEnd())
                            {
                                dNumberLoop = Convert.ToDecimal(SellExpireDataSet.Tables["SellExpire"].Rows[iCount]["Number"]);

                                // Example: 10 sold of a lot and 4 credited leaves the line showing
                                // 6; 10 credited removes the line.
                                if (dNumber == dNumberLoop)
                                {
                                    SellExpireDataSet.Tables["SellExpire"].Rows[iCount].Delete();
                                    // AcceptChanges drops the deleted row from Rows at once, so
                                    // the count shrinks and later indexing never reads a row in
                                    // Deleted state, which would throw.
                                    SellExpireDataSet.Tables["SellExpire"].AcceptChanges();
                                }
                                else
                                {
                                    SellExpireDataSet.Tables["SellExpire"].Rows[iCount]["Number"] = (dNumberLoop - dNumber);
                                }
                                // Ends the search after the first match; the grouped sale result
                                // has one line per expiry/lot pair.
                                iCount = SellExpireDataSet.Tables["SellExpire"].Rows.Count;
                            }
                        }
                    }
                }
                MyDataReader.Close();
            }
            
            MyConnection.Close();
            this.Cursor = Cursors.Default;

            // RetrieveStructure builds the grid columns from the table, so the formatting and
            // caption helpers below can find them by name.
            dtGExpire.SetDataBinding(SellExpireDataSet, "SellExpire");
            dtGExpire.RetrieveStructure();

            ChangeGridFormatExpire();
            SetColumnColorExpire();
            HideGridColumnExpire();
            ChangeColumnCaptionExpire();
            dtGExpire.AutoSizeColumns();

            // Counts only rows still open for credit, since fully credited rows were already
            // removed.
            lbNumberItems.Text = SellExpireDataSet.Tables["SellExpire"].Rows.Count + " รายการ";
        }

        private void ChangeGridFormatExpire()
        {
            Type ColumnDataType;

            // Chooses the number or date format and the alignment of each grid column from the
            // data type of its table column.
            foreach (DataColumn MyDataColumn in SellExpireDataSet.Tables["SellExpire"].Columns)
            {
                // Integer without Decimal Places
                ColumnDataType = MyDataColumn.DataType;
                if (ColumnDataType == System.Type.GetType("System.Int16")
                    || ColumnDataType == System.Type.GetType("System.Int32")
                    || ColumnDataType == System.Type.GetType("System.Int64"))
                {
                    dtGExpire.RootTable.Columns[MyDataColumn.ColumnName].FormatString = "N0";
                    dtGExpire.RootTable.Columns[MyDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }

                // Decimal with Decimal Places
                if (ColumnDataType == System.Type.GetType("System.Decimal"))
                {
                    // Decimal columns use the application-wide decimal-places format from myClass
                    // and are right aligned.
                    dtGExpire.RootTable.Columns[MyDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGExpire.RootTable.Columns[MyDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }

                // DateTime
                if (ColumnDataType == System.Type.GetType("System.DateTime"))
                {
                    // Dates are shown as day/month/year and centered.
                    dtGExpire.RootTable.Columns[MyDataColumn.ColumnName].FormatString = "dd / MM / yyyy";
                    dtGExpire.RootTable.Columns[MyDataColumn.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        private void SetColumnColorExpire()
        {
        }

        private void HideGridColumnExpire()
        {
        }

        private void ChangeColumnCaptionExpire()
        {
            dtGExpire.RootTable.Columns["Expire"].Caption = "Expire Date";
            dtGExpire.RootTable.Columns["LotNumber"].Caption = "Lot Number";
            dtGExpire.RootTable.Columns["Number"].Caption = "จำนวน";
        }

        private void btOK_Click(object sender, System.EventArgs e)
        {
            btOKClick();
        }

        /// <summary>
        /// Validates the chosen expiry/lot, works out how much of it may still be assigned, and
        /// hands it to the quantity dialog; duplicates and a bad selection end with a message
        /// instead.
        /// </summary>
        private void btOKClick()
        {
            // The grid allows multiple selection, so exactly one selected row is required; the
            // values below are still read from the grid's current row.
            if (dtGExpire.SelectedItems.Count == 1)
            {
                SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
                SqlCommand MyCommand = MyConnection.CreateCommand();

                bool blnCheck = true;
                string sMessage = "";

                DateTime dtExpire = DateTime.Now;
                DateTime dtExpireLoop = DateTime.Now;
                fCNCustomerAddNumExpire ProductAddNumExpiration = new fCNCustomerAddNumExpire();
                decimal dNumber = 0;

                long lSellNumber = 0;
                long lPN = 0;
                long lItem = 0;
                decimal dNumberMax = 0;
                decimal dNumExpire = 0;

                string sLotNumber = "";
                string sLotNumberLoop = "";
                
                lSellNumber = fPCNCustomer.lSellNumber;
                dtExpire = Convert.ToDateTime(dtGExpire.GetRow(dtGExpire.Row).Cells["Expire"].Value);
                sLotNumber = Convert.ToString(dtGExpire.GetRow(dtGExpire.Row).Cells["LotNumber"].Value).TrimEnd();
                lPN = Convert.ToInt32(fPCNCustomer.dtGProduct.GetRow(fPCNCustomer.dtGProduct.Row).Cells["PN"].Value);

                if (blnCheck == true)
                {
                    // blnCheck in the loop condition stops the scan at the first duplicate.
                    for (int iCount = 0; iCount < ExpireShowDataSet.Tables["Expire"].Rows.Count && blnCheck == true; iCount++)
                    {
                        dtExpireLoop = Convert.ToDateTime(ExpireShowDataSet.Tables["Expire"].Rows[iCount]["Expire"]);
                        sLotNumberLoop = Convert.ToString(ExpireShowDataSet.Tables["Expire"].Rows[iCount]["LotNumber"]).TrimEnd();

                        if (dtExpire == dtExpireLoop)
                        {
                            if (sLotNumber == sLotNumberLoop)
                            {
                                blnCheck = false;
                                sMessage = "ไม่สามารถเพิ่ม" + 
                                    "\nExpire = " + dtExpire.ToLongDateString() + 
                                    "\nLot Number = " + sLotNumber + 
                                    "\nเนื่องจากมีอยู่ในรายการที่จะลดหนี้อยู่แล้ว !";
                            }
                        }
                    }
                }

                if (blnCheck == true)
                {
                    lItem = Convert.ToInt32(fPCNCustomer.dtGProduct.GetRow(fPCNCustomer.dtGProduct.Row).Cells["Item"].Value);
                    dNumber = Convert.ToDecimal(dtGExpire.GetRow(dtGExpire.Row).Cells["Number"].Value);

                    dNumberMax = fPCNCustomer.GetMaxExpireInRowFromProductDataSet(lItem);
                    dNumExpire = fPCNCustomer.GetNumExpireInRowFromProductDataSet(lItem);

                    // Example: the line shows 6, the item's maximum is 10 and 7 are already
                    // assigned, so dNumber is capped at 3.
                    if (dNumber > (dNumberMax - dNumExpire))
                    {
                        dNumber = (dNumberMax - dNumExpire);
                    }
                }

                if (blnCheck == true)
                {
                    ProductAddNumExpiration.fPCNCustomer = fPCNCustomer;
                    ProductAddNumExpiration.lbProductName.Text = lbProductName.Text;

                    ProductAddNumExpiration.myClass = myClass;
                    ProductAddNumExpiration.lLoginONumber = lLoginONumber;
                    ProductAddNumExpiration.ProductDataSet = ProductDataSet;
                    ProductAddNumExpiration.ExpireDataSet = ExpireDataSet;
                    ProductAddNumExpiration.ExpireShowDataSet = ExpireShowDataSet;

                    // The chosen expiry, the lot and the capped quantity tell the dialog what may
                    // be entered; the shared datasets let it record the result where the parent
                    // form reads it.
                    ProductAddNumExpiration.m_dtExpire = dtExpire;
                    ProductAddNumExpiration.lbLotNumber.Text = sLotNumber;
                    ProductAddNumExpiration.m_dNumExpireAvailable = dNumber;
                    ProductAddNumExpiration.m_dMaxExpire = m_dMaxExpire;

                    // Item is read again after the dialog closes; this form stays open for further
                    // lots until the parent's assigned count reaches m_dMaxExpire.
                    if (ProductAddNumExpiration.ShowDialog() == DialogResult.OK)
                    {
                        lItem = 0;
                        lItem = Convert.ToInt32(fPCNCustomer.dtGProduct.GetRow(fPCNCustomer.dtGProduct.Row).Cells["Item"].Value);
                        if (m_dMaxExpire == fPCNCustomer.GetNumExpireInRowFromProductDataSet(lItem))
                        {
                            this.Close();
                        }
                    }
                }

                // Shown only for a duplicate pair; the message carries the rejected expiry and
                // lot.
                if (blnCheck == false)
                {
                    MessageBox.Show(sMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการวันหมดอายุ เพียง 1 รายการก่อนกดปุ่ม OK !", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                dtGExpire.Focus();
            }
        }

        private void dtGExpire_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            btOKClick();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the designer's component container before the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        

        /// <summary>
        /// The grid is read-only with multiple selection and the Close button returns Cancel. Equal
        /// minimum and maximum sizes keep the form from resizing, and the Load, OK and double-click
        /// handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbExpireDate = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.dtGExpire = new Janus.Windows.GridEX.GridEX();
            this.btOK = new System.Windows.Forms.Button();
            this.lbProductName = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).BeginInit();
            this.SuspendLayout();
            // 
            // lbExpireDate
            // 
            this.lbExpireDate.BackColor = System.Drawing.Color.Transparent;
            this.lbExpireDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbExpireDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbExpireDate.Location = new System.Drawing.Point(12, 62);
            this.lbExpireDate.Name = "lbExpireDate";
            this.lbExpireDate.Size = new System.Drawing.Size(181, 16);
            this.lbExpireDate.TabIndex = 2;
            this.lbExpireDate.Text = "E&xpire Date (วันหมดอายุ)";
            this.lbExpireDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(268, 62);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(96, 16);
            this.lbNumberItems.TabIndex = 1;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGExpire
            // 
            this.dtGExpire.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGExpire.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGExpire.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGExpire.AutoEdit = true;
            this.dtGExpire.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGExpire.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtGExpire.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGExpire.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGExpire.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGExpire.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGExpire.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGExpire.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGExpire.GroupByBoxVisible = false;
            this.dtGExpire.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGExpire.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGExpire.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGExpire.Location = new System.Drawing.Point(12, 80);
            this.dtGExpire.Name = "dtGExpire";
            this.dtGExpire.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGExpire.Size = new System.Drawing.Size(352, 196);
            this.dtGExpire.TabIndex = 3;
            this.dtGExpire.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGExpire.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGExpire_RowDoubleClick);
            
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(171, 292);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(90, 32);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // lbProductName
            // 
            this.lbProductName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.ForeColor = System.Drawing.Color.Blue;
            this.lbProductName.Location = new System.Drawing.Point(12, 9);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(352, 40);
            this.lbProductName.TabIndex = 0;
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Moccasin;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(267, 292);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(97, 32);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // fCNCustomerAddExpire
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 336);
            this.Controls.Add(this.lbExpireDate);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.dtGExpire);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.btCancel);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(392, 374);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(392, 374);
            this.Name = "fCNCustomerAddExpire";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Credit Note Customer Add Expire (เพิ่มวันหมดอายุ)";
            this.Load += new System.EventHandler(this.fCNCustomerAddExpire_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}

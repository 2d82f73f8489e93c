/*
 * Shows a dialog listing each distinct non-null main supplier from the Product table and hands the
 * chosen one back to the caller. On load it opens a connection from myClass.ConnectionString,
 * fills the "Report" table of ReportDataSet, binds it to the grid, formats and captions the
 * columns, and shows the row count. The OK button, Enter while the grid has focus, and a row
 * double-click all go through OKClick. OKClick stores the current row's value in
 * m_strMainSupplierChoose and sets DialogResult to OK. Escape or Close shut the dialog without
 * setting that value.
 */
namespace ZenviTra {

    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public class fMainSupplierChoose : Form {
        /// <summary>
        /// Must be assigned before the form loads, since Load reads its ConnectionString and
        /// ChangeGridFormat reads its decimal format string.
        /// </summary>
        public MyClass myClass;
        public System.Windows.Forms.Label lbNumberItemsAfter;
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.Label lbMainSupplier;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        public Janus.Windows.GridEX.GridEX dtG01;
        public long lLoginONumber = (long)0;

        /// <summary>
        /// Load clears this before filling, so reopening the query replaces rows instead of
        /// appending them.
        /// </summary>
        public DataSet ReportDataSet = new DataSet();
        
        /// <summary>
        /// Only OKClick writes this; the caller should read it only when ShowDialog returns OK.
        /// </summary>
        public string m_strMainSupplierChoose = "";

        // Language
        private DataSet LangDataSet = new DataSet();

        private System.ComponentModel.IContainer components = null;

        public fMainSupplierChoose() {

            this.InitializeComponent();

        }
        // Function

        private void MainSupplierChoose_Load(Object sender, System.EventArgs e) {

            SqlConnection sqlConnection1 = new SqlConnection(myClass.ConnectionString);
            SqlCommand SqlCmd1 = sqlConnection1.CreateCommand();
            SqlDataAdapter SqlAdap1;

            // A failed open skips the query, and any failure ends in a single error box followed
            // by closing the form.
            bool bDataComplete = true;
            string strMessage = "";

            DateTime DateToday = DateTime.Now;

            Cursor = Cursors.WaitCursor;
            try {
                sqlConnection1.Open();
            }
            catch (System.Exception err1) {
                bDataComplete = false;
                strMessage = err1.Message.ToString();
            }

            if (bDataComplete == true) {
                // SELECT Report
                try {
                    // RTRIM runs before DISTINCT, so values differing only in trailing spaces
                    // collapse into one row; empty strings are still listed.
                    SqlCmd1.CommandText = "SELECT DISTINCT RTRIM(Product.MainSupplier) AS 'MainSupplier' " +
                                      "FROM Product " +
                                      "WHERE Product.MainSupplier IS NOT NULL " +
                                      "ORDER BY MainSupplier ASC";

                    SqlAdap1 = new SqlDataAdapter();
                    SqlAdap1.SelectCommand = SqlCmd1;
                    ReportDataSet.Clear();
                    SqlAdap1.Fill(ReportDataSet, "Report");
                    SqlAdap1.Dispose();
                    // RetrieveStructure builds the grid columns from the bound table, so the
                    // formatting and caption steps must come after it because they look columns up
                    // by name.
                    dtG01.SetDataBinding(ReportDataSet, "Report");
                    dtG01.RetrieveStructure();
                    ChangeGridFormat();
                    ChangeColumnCaption();
                    dtG01.AutoSizeColumns();

                    // Shows the number of distinct suppliers, e.g. 3 rows gives "3".
                    lbNumberItems.Text = ReportDataSet.Tables["Report"].Rows.Count.ToString();
                }
                catch (System.Exception err1) {
                    bDataComplete = false;
                    strMessage = err1.Message.ToString();
                }

            }

            // Command
            sqlConnection1.Close();

            Cursor = Cursors.Default;

            // Closing here, inside the Load handler, means the dialog returns without a choice.
            if (bDataComplete == false) {
                System.Windows.Forms.MessageBox.Show(strMessage, "Error!", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                this.Close();
            }


        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // WParam holds the bare virtual key code, so the match ignores any modifier keys that
            // are held.
            if (msg.WParam.ToInt32() == (int)Keys.Escape) {
                this.Close();
                return true;
            }
            else if (msg.WParam.ToInt32() == (int)Keys.Enter) {
                // Enter selects only when the grid has focus; otherwise it falls through to base
                // handling so focused buttons still respond.
                if (dtG01.Focused == true) {
                    OKClick();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ChangeGridFormat() {
            Type MyType;

            // Only integer, decimal and DateTime columns are formatted; the current query returns
            // a single string column, which these branches leave as it is.
            foreach (DataColumn tmpDataColumn in ReportDataSet.Tables["Report"].Columns) {
                MyType = tmpDataColumn.DataType;
                if (MyType == System.Type.GetType("System.Int16") || MyType == System.Type.GetType("System.Int32") ||
                    MyType == System.Type.GetType("System.Int64")) {
                    // "N0" adds group separators and drops decimals, e.g. 12345 shows as 12,345
                    // under an English culture.
                    dtG01.RootTable.Columns[tmpDataColumn.ColumnName].FormatString = "N0";
                    dtG01.RootTable.Columns[tmpDataColumn.ColumnName].TextAlignment =
                        Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (MyType == System.Type.GetType("System.Decimal")) {
                    dtG01.RootTable.Columns[tmpDataColumn.ColumnName].FormatString =
                        myClass.GetDecimalPlacesFormatStringWithComma();
                    dtG01.RootTable.Columns[tmpDataColumn.ColumnName].TextAlignment =
                        Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (MyType == System.Type.GetType("System.DateTime")) {
                    dtG01.RootTable.Columns[tmpDataColumn.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtG01.RootTable.Columns[tmpDataColumn.ColumnName].TextAlignment =
                        Janus.Windows.GridEX.TextAlignment.Center;
                }
            }

        }

        private void HideGridColumn() {

        }

        /// <summary>
        /// The key must match the alias set in the Load query.
        /// </summary>
        private void ChangeColumnCaption() {
            dtG01.RootTable.Columns["MainSupplier"].Caption = "Main Supplier (ผู้จำหน่ายหลัก)";
        }

        // Control

        private void btCancel_Click(Object sender, System.EventArgs e) {
            this.Close();
        }

        private void btOK_Click(Object sender, System.EventArgs e) {
            OKClick();
        }

        private void OKClick() {
            // RowCount is zero when no product has a main supplier, so OK shows a message and
            // keeps the dialog open.
            if (dtG01.RowCount > 0) {
                // Reads the current row rather than the selection, even though the grid allows
                // multiple selection.
                m_strMainSupplierChoose = Convert.ToString(dtG01.GetRow(dtG01.Row).Cells["MainSupplier"].Value).TrimEnd();

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else {
                System.Windows.Forms.MessageBox.Show("กรุณาเลือกรายการ ก่อนกดปุ่ม OK !", "Error!",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void dtG01_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e) {
            OKClick();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            this.lbNumberItemsAfter = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.lbMainSupplier = new System.Windows.Forms.Label();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.SuspendLayout();
            // 
            // lbNumberItemsAfter
            // 
            this.lbNumberItemsAfter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItemsAfter.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItemsAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItemsAfter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItemsAfter.Location = new System.Drawing.Point(616, 8);
            this.lbNumberItemsAfter.Name = "lbNumberItemsAfter";
            this.lbNumberItemsAfter.Size = new System.Drawing.Size(56, 26);
            this.lbNumberItemsAfter.TabIndex = 1;
            this.lbNumberItemsAfter.Text = "รายการ";
            this.lbNumberItemsAfter.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(516, 10);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(94, 24);
            this.lbNumberItems.TabIndex = 0;
            this.lbNumberItems.Text = "0";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbMainSupplier
            // 
            this.lbMainSupplier.BackColor = System.Drawing.Color.Transparent;
            this.lbMainSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMainSupplier.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbMainSupplier.Location = new System.Drawing.Point(12, 11);
            this.lbMainSupplier.Name = "lbMainSupplier";
            this.lbMainSupplier.Size = new System.Drawing.Size(313, 23);
            this.lbMainSupplier.TabIndex = 2;
            this.lbMainSupplier.Text = "Main &Supplier (ผู้จำหน่ายหลักจากที่เคยป้อนไปแล้ว)";
            this.lbMainSupplier.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtG01
            // 
            this.dtG01.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtG01.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Top)));
            this.dtG01.AutoEdit = true;
            this.dtG01.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtG01.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dtG01.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtG01.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxVisible = false;
            this.dtG01.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtG01.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtG01.Location = new System.Drawing.Point(12, 36);
            this.dtG01.Name = "dtG01";
            this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtG01.Size = new System.Drawing.Size(660, 361);
            this.dtG01.TabIndex = 3;
            this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtG01.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtG01_RowDoubleClick);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = ((System.Drawing.Image)(Properties.Resources.OKsmall));
            this.btOK.Location = new System.Drawing.Point(12, 412);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(118, 32);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "&OK (เลือก)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = ((System.Drawing.Image)(Properties.Resources.Closesmall));
            this.btCancel.Location = new System.Drawing.Point(570, 412);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(102, 32);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fMainSupplierChoose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 456);
            this.Controls.Add(this.lbNumberItemsAfter);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.lbMainSupplier);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.dtG01);
            this.Name = "fMainSupplierChoose";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Main Supplier Choose (เลือกผู้จำหน่ายหลักจากที่เคยป้อนไปแล้ว)";
            this.Load += new System.EventHandler(this.MainSupplierChoose_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

/*
 * Adds a new supplier or edits an existing one. On load, the form lists the currencies still in
 * use and sets its title and defaults according to iMode. On OK, it checks the boxes and then,
 * inside one transaction, confirms the supplier code is unique, picks the next SupplierNumber when
 * adding, and writes the row. After a commit, ShowInParent reads the saved row back with
 * fSupplier's own column list and adds or refreshes it in fParent's grid. The caller must set
 * myClass before the form loads, and set the boxes, lbSupplierNumber and m_lCurrencyID before
 * editing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
    /// <summary>
    /// Add (iMode 0) or edit (iMode 1) one supplier, written here for fSupplier's Add and Edit in the
    /// style of fCustomerAddEdit: the Supplier columns that fSupplierAddFromExcelFile writes. fSupplier
    /// fills the boxes and m_lCurrencyID before showing it in edit mode; after a save the supplier's
    /// row in fParent's grid is added or refreshed from the database.
    /// </summary>
    public class fSupplierAddEdit : System.Windows.Forms.Form
    {
        /// <summary>
        /// 0 inserts a new supplier; any other value runs the UPDATE on the number shown in
        /// lbSupplierNumber.
        /// </summary>
        public int iMode = 0;
        public fSupplier fParent;
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// The currency preselected on load, and the one saved when the combo has no selection.
        /// </summary>
        public long m_lCurrencyID = 1;
        /// <summary>
        /// Decides whether the status checkbox can be changed in edit mode; in add mode the
        /// checkbox stays hidden.
        /// </summary>
        public bool m_bCanCancelSupplier = false;
        /// <summary>
        /// Holds the combo's Currency table; it is cleared before each fill so a reload does not
        /// duplicate rows.
        /// </summary>
        public DataSet CurrencyDataSet = new DataSet();
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lbSupplierNumber;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbSupplierCode;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox tbContactName;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox tbTaxCode;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox tbTel;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox tbMobile;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox tbFax;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox tbCredit;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox tbPOCreditMoney;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox tbDiscountP;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.ComboBox cbCurrency;
        public System.Windows.Forms.CheckBox cbStatus;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;

        public fSupplierAddEdit()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A failed currency load is shown but does not stop the form from opening, and conn.Close
        /// runs on both paths. The mode-dependent title and defaults are set afterwards either way.
        /// </summary>
        private void fSupplierAddEdit_Load(object sender, System.EventArgs e)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                // Only currencies whose Status is NULL are listed, in ID order.
                cmd.CommandText = "SELECT Currency.ID,RTRIM(Currency.Name) AS 'Name' FROM Currency WHERE Currency.Status IS NULL ORDER BY Currency.ID ASC";
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                CurrencyDataSet.Clear();
                da.Fill(CurrencyDataSet, "Currency");
                da.Dispose();
                cbCurrency.ValueMember = "ID";
                cbCurrency.DisplayMember = "Name";
                cbCurrency.DataSource = CurrencyDataSet.Tables["Currency"];
                // Selected by its int ID (Mono's ComboBox matches no long value).
                cbCurrency.SelectedValue = (int)m_lCurrencyID;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();

            if (iMode == 0)
            {
                this.Text = "Supplier Add (เพิ่มผู้จำหน่าย)";
                decimal dZero = 0;
                tbCredit.Text = "0";
                // Zero is formatted with myClass's decimal-places format string, so the amount
                // boxes start in the same format the program uses elsewhere.
                tbPOCreditMoney.Text = dZero.ToString(myClass.GetDecimalPlacesFormatString());
                tbDiscountP.Text = dZero.ToString(myClass.GetDecimalPlacesFormatString());
            }
            else
            {
                this.Text = "Supplier Edit (แก้ไขผู้จำหน่าย)";
                // Un-cancelling (or cancelling) a supplier here needs the cancel right.
                cbStatus.Visible = true;
                cbStatus.Enabled = m_bCanCancelSupplier;
            }
        }

        /// <summary>
        /// Escape closes the form from whichever control has focus; returning true keeps the key
        /// from reaching that control.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each check stops at the first bad box and focuses it. For example, Credit "30" passes
        /// but "-1" or "3.5" fails, and a discount of "100" passes but "100.5" fails. Only after
        /// every box passes is the database touched.
        /// </summary>
        private void btOK_Click(object sender, System.EventArgs e)
        {
            int iCredit;
            decimal dPOCreditMoney, dDiscountP;
            string strError = "";
            bool bOK = true;
            // The designer default "0" is still in place in add mode, so the duplicate-code query
            // compares against every supplier whose number is not 0.
            long lSupplierNumber = Convert.ToInt64(lbSupplierNumber.Text);

            // The trimmed text is written back to the boxes, so a name of only spaces counts as
            // empty and the user sees exactly what is saved.
            tbName.Text = tbName.Text.Trim();
            tbSupplierCode.Text = tbSupplierCode.Text.Trim();
            if (tbName.Text == "")
            {
                MessageBox.Show("กรุณาป้อนชื่อผู้จำหน่ายก่อนกดปุ่ม OK!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbName.Focus();
                return;
            }
            if (!int.TryParse(tbCredit.Text, out iCredit) || iCredit < 0)
            {
                MessageBox.Show("Credit (วัน) ไม่ถูกต้อง !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbCredit.Focus();
                return;
            }
            if (!decimal.TryParse(tbPOCreditMoney.Text, out dPOCreditMoney) || dPOCreditMoney < 0)
            {
                MessageBox.Show("วงเงินสั่งซื้อ ไม่ถูกต้อง !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbPOCreditMoney.Focus();
                return;
            }
            if (!decimal.TryParse(tbDiscountP.Text, out dDiscountP) || dDiscountP < 0 || dDiscountP > 100)
            {
                MessageBox.Show("ส่วนลด (%) ไม่ถูกต้อง !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbDiscountP.Focus();
                return;
            }
            // A currency no longer in use is not listed; the supplier keeps the one it has.
            long lCurrencyID = cbCurrency.SelectedValue != null ? Convert.ToInt64(cbCurrency.SelectedValue) : m_lCurrencyID;

            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            SqlTransaction tr = null;
            SqlDataReader reader;
            // The wait cursor stays until the connection is closed below.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                // The code check, the number pick and the write all share this transaction, and it
                // is committed only if bOK is still true.
                tr = conn.BeginTransaction();
                cmd.Transaction = tr;
                // The code stays unique among suppliers, as the Excel import keeps it.
                if (tbSupplierCode.Text != "")
                {
                    cmd.CommandText = "SELECT Supplier.Name FROM Supplier WHERE Supplier.SupplierCode = @SupplierCode AND Supplier.SupplierNumber <> @SupplierNumber";
                    cmd.Parameters.AddWithValue("@SupplierCode", tbSupplierCode.Text);
                    cmd.Parameters.AddWithValue("@SupplierNumber", lSupplierNumber);
                    reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        bOK = false;
                        // Reports the name of the first supplier found with this code; TrimEnd
                        // drops trailing spaces from the stored name.
                        strError = "รหัสผู้จำหน่ายซ้ำกับผู้จำหน่ายชื่อ : " + reader.GetString(0).TrimEnd();
                    }
                    reader.Close();
                }
                if (bOK)
                {
                    // The same command is reused, so the code-check parameters are removed here
                    // before @SupplierNumber is added again below.
                    cmd.Parameters.Clear();
                    if (iMode == 0)
                    {
                        // The next SupplierNumber, as the Excel import takes it.
                        cmd.CommandText = "SELECT TOP 1 Supplier.SupplierNumber FROM Supplier ORDER BY Supplier.SupplierNumber DESC";
                        reader = cmd.ExecuteReader();
                        // An empty table leaves 0, so the first supplier gets number 1; if the
                        // highest number is 41, the new one gets 42.
                        lSupplierNumber = 0;
                        if (reader.Read())
                        {
                            lSupplierNumber = reader.GetInt32(0);
                        }
                        reader.Close();
                        lSupplierNumber++;
                        // A new row starts with AdvanceCN 0, the login number as both creator and
                        // updater, and the server time as both timestamps.
                        cmd.CommandText = "INSERT INTO Supplier(SupplierNumber,SupplierCode,Name,ContactName,Address,Tel,Mobile,Fax,TaxCode,Credit,POCreditMoney,DiscountP,CurrencyID,AdvanceCN,CONumber,UONumber,CTime,UTime) "
                            + "VALUES(@SupplierNumber,@SupplierCode,@Name,@ContactName,@Address,@Tel,@Mobile,@Fax,@TaxCode,@Credit,@POCreditMoney,@DiscountP,@CurrencyID,0,@ONumber,@ONumber,GetDate(),GetDate())";
                    }
                    else
                    {
                        // Status is written as literal SQL: checked saves 1 and unchecked saves
                        // NULL. An edit leaves CONumber and CTime untouched.
                        cmd.CommandText = "UPDATE Supplier SET SupplierCode=@SupplierCode,Name=@Name,ContactName=@ContactName,Address=@Address,Tel=@Tel,Mobile=@Mobile,Fax=@Fax,TaxCode=@TaxCode,Credit=@Credit,POCreditMoney=@POCreditMoney,DiscountP=@DiscountP,CurrencyID=@CurrencyID,"
                            + (cbStatus.Checked ? "Status=1," : "Status=NULL,") + "UONumber=@ONumber,UTime=GetDate() WHERE SupplierNumber=@SupplierNumber";
                    }
                    // One parameter set serves both statements: the new number when adding, the
                    // label's number when editing.
                    cmd.Parameters.AddWithValue("@SupplierNumber", lSupplierNumber);
                    // Name goes through AddWithValue because it is already trimmed and non-empty;
                    // the optional boxes go through AddText so blanks become NULL.
                    AddText(cmd, "@SupplierCode", tbSupplierCode.Text);
                    cmd.Parameters.AddWithValue("@Name", tbName.Text);
                    AddText(cmd, "@ContactName", tbContactName.Text);
                    AddText(cmd, "@Address", tbAddress.Text);
                    AddText(cmd, "@Tel", tbTel.Text);
                    AddText(cmd, "@Mobile", tbMobile.Text);
                    AddText(cmd, "@Fax", tbFax.Text);
                    AddText(cmd, "@TaxCode", tbTaxCode.Text);
                    cmd.Parameters.AddWithValue("@Credit", iCredit);
                    cmd.Parameters.AddWithValue("@POCreditMoney", dPOCreditMoney);
                    cmd.Parameters.AddWithValue("@DiscountP", dDiscountP);
                    cmd.Parameters.AddWithValue("@CurrencyID", lCurrencyID);
                    cmd.Parameters.AddWithValue("@ONumber", lLoginONumber);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // Any exception lands here, including one from Open or BeginTransaction, in which
                // case tr is still null.
                bOK = false;
                strError = ex.Message;
            }
            if (bOK)
            {
                // The label takes the new number so an added supplier shows its ID. After the
                // commit, ShowInParent's command runs on the same connection with no transaction
                // attached.
                tr.Commit();
                tr = null;
                lbSupplierNumber.Text = lSupplierNumber.ToString();
                ShowInParent(conn, lSupplierNumber);
            }
            else if (tr != null)
            {
                // Disposing without committing leaves the Supplier table as it was before OK was
                // pressed.
                tr.Dispose();
                tr = null;
            }
            conn.Close();
            this.Cursor = Cursors.Default;
            if (bOK)
            {
                if (iMode == 0)
                {
                    MessageBox.Show("เพิ่มรายการเสร็จเรียบร้อยแล้ว", "Done", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("แก้ไขรายการเสร็จเรียบร้อยแล้ว", "Done", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // DialogResult OK lets a caller of ShowDialog tell a save apart from a plain
                // close.
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // On failure the form stays open with the entered values, so the user can correct
                // them and press OK again.
                MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>An empty box is saved as NULL.</summary>
        private void AddText(SqlCommand cmd, string strName, string strValue)
        {
            // For example, "   " is saved as NULL and " 02-123 " is saved as "02-123".
            cmd.Parameters.Add(strName, SqlDbType.NVarChar).Value = strValue.Trim() == "" ? (object)DBNull.Value : strValue.Trim();
        }

        /// <summary>
        /// Reads the saved supplier with fSupplier's own column list and puts it into the parent
        /// grid: a new row after an add, the same row refreshed after an edit.
        /// </summary>
        private void ShowInParent(SqlConnection conn, long lSupplierNumber)
        {
            // Nothing happens when the form has no parent or the parent's Supplier table is not
            // loaded.
            if (fParent == null) return;
            DataTable dt = fParent.SupplierDataSet.Tables["Supplier"];
            if (dt == null) return;
            SqlCommand cmd = conn.CreateCommand();
            // Using fSupplier's own select list gives the fetched row the same column names as the
            // grid's table.
            cmd.CommandText = "SELECT " + fSupplier.m_strSelectSupplier + " WHERE Supplier.SupplierNumber = @SupplierNumber";
            cmd.Parameters.AddWithValue("@SupplierNumber", lSupplierNumber);
            DataTable dtNew = new DataTable();
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = cmd;
            da.Fill(dtNew);
            da.Dispose();
            // If the saved row cannot be read back, the grid is left as it is.
            if (dtNew.Rows.Count == 0) return;
            // An edit finds the supplier's existing row by number; an add finds none, and a fresh
            // row is built instead.
            DataRow[] rows = dt.Select("SupplierNumber = " + lSupplierNumber.ToString());
            DataRow r = rows.Length > 0 ? rows[0] : dt.NewRow();
            foreach (DataColumn dc in dt.Columns)
            {
                // Only columns found in both tables are copied; any others keep their defaults in
                // a new row, or their old values in an existing row.
                if (dtNew.Columns.Contains(dc.ColumnName)) r[dc.ColumnName] = dtNew.Rows[0][dc.ColumnName];
            }
            if (rows.Length == 0)
            {
                dt.Rows.Add(r);
                // The grid's current row moves to the appended supplier.
                fParent.dtGSupplier.Row = fParent.dtGSupplier.RowCount - 1;
            }
            // AcceptChanges marks the rows unchanged, so the table keeps no pending edits from
            // this refresh.
            dt.AcceptChanges();
            fParent.dtGSupplier.AutoSizeColumns();
            fParent.lbNumberItems.Text = dt.Rows.Count.ToString() + " รายการ";
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// cbStatus starts hidden and is shown only by the Load handler in edit mode. cbCurrency is
        /// a drop-down list, so only listed currencies can be picked.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lbSupplierNumber = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbSupplierCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbContactName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbTaxCode = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbTel = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbMobile = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbFax = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbCredit = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbPOCreditMoney = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbDiscountP = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbCurrency = new System.Windows.Forms.ComboBox();
            this.cbStatus = new System.Windows.Forms.CheckBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "ID (รหัสระบบ)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbSupplierNumber
            // 
            this.lbSupplierNumber.ForeColor = System.Drawing.Color.Blue;
            this.lbSupplierNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSupplierNumber.Location = new System.Drawing.Point(8, 30);
            this.lbSupplierNumber.Name = "lbSupplierNumber";
            this.lbSupplierNumber.Size = new System.Drawing.Size(110, 23);
            this.lbSupplierNumber.TabIndex = 1;
            this.lbSupplierNumber.Text = "0";
            this.lbSupplierNumber.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(124, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "Co&de (รหัสผู้จำหน่าย)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbSupplierCode
            // 
            this.tbSupplierCode.ForeColor = System.Drawing.Color.Blue;
            this.tbSupplierCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSupplierCode.Location = new System.Drawing.Point(124, 30);
            this.tbSupplierCode.MaxLength = 50;
            this.tbSupplierCode.Name = "tbSupplierCode";
            this.tbSupplierCode.Size = new System.Drawing.Size(150, 22);
            this.tbSupplierCode.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new System.Drawing.Point(280, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(350, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "&Name (ชื่อผู้จำหน่าย)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbName
            // 
            this.tbName.ForeColor = System.Drawing.Color.Blue;
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbName.Location = new System.Drawing.Point(280, 30);
            this.tbName.MaxLength = 150;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(350, 22);
            this.tbName.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(8, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(266, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "Contact Name (ชื่อผู้ติดต่อ)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbContactName
            // 
            this.tbContactName.ForeColor = System.Drawing.Color.Blue;
            this.tbContactName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbContactName.Location = new System.Drawing.Point(8, 82);
            this.tbContactName.MaxLength = 100;
            this.tbContactName.Name = "tbContactName";
            this.tbContactName.Size = new System.Drawing.Size(266, 22);
            this.tbContactName.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Location = new System.Drawing.Point(280, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(350, 23);
            this.label5.TabIndex = 8;
            this.label5.Text = "Tax Code (เลขประจำตัวผู้เสียภาษี)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbTaxCode
            // 
            this.tbTaxCode.ForeColor = System.Drawing.Color.Blue;
            this.tbTaxCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbTaxCode.Location = new System.Drawing.Point(280, 82);
            this.tbTaxCode.MaxLength = 20;
            this.tbTaxCode.Name = "tbTaxCode";
            this.tbTaxCode.Size = new System.Drawing.Size(200, 22);
            this.tbTaxCode.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Location = new System.Drawing.Point(8, 112);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 23);
            this.label6.TabIndex = 10;
            this.label6.Text = "Tel (โทรศัพท์)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbTel
            // 
            this.tbTel.ForeColor = System.Drawing.Color.Blue;
            this.tbTel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbTel.Location = new System.Drawing.Point(8, 134);
            this.tbTel.MaxLength = 50;
            this.tbTel.Name = "tbTel";
            this.tbTel.Size = new System.Drawing.Size(150, 22);
            this.tbTel.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Location = new System.Drawing.Point(164, 112);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 23);
            this.label7.TabIndex = 12;
            this.label7.Text = "Mobile (มือถือ)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbMobile
            // 
            this.tbMobile.ForeColor = System.Drawing.Color.Blue;
            this.tbMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMobile.Location = new System.Drawing.Point(164, 134);
            this.tbMobile.MaxLength = 50;
            this.tbMobile.Name = "tbMobile";
            this.tbMobile.Size = new System.Drawing.Size(150, 22);
            this.tbMobile.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Location = new System.Drawing.Point(320, 112);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 23);
            this.label8.TabIndex = 14;
            this.label8.Text = "Fax (แฟกซ์)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbFax
            // 
            this.tbFax.ForeColor = System.Drawing.Color.Blue;
            this.tbFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbFax.Location = new System.Drawing.Point(320, 134);
            this.tbFax.MaxLength = 50;
            this.tbFax.Name = "tbFax";
            this.tbFax.Size = new System.Drawing.Size(150, 22);
            this.tbFax.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.Location = new System.Drawing.Point(8, 164);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(300, 23);
            this.label9.TabIndex = 16;
            this.label9.Text = "Address (ที่อยู่)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbAddress
            // 
            this.tbAddress.ForeColor = System.Drawing.Color.Blue;
            this.tbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbAddress.Location = new System.Drawing.Point(8, 186);
            this.tbAddress.MaxLength = 300;
            this.tbAddress.Multiline = true;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(622, 60);
            this.tbAddress.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.Location = new System.Drawing.Point(8, 254);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(110, 23);
            this.label10.TabIndex = 18;
            this.label10.Text = "Credit (วัน)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbCredit
            // 
            this.tbCredit.ForeColor = System.Drawing.Color.Blue;
            this.tbCredit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCredit.Location = new System.Drawing.Point(8, 276);
            this.tbCredit.Name = "tbCredit";
            this.tbCredit.Size = new System.Drawing.Size(110, 22);
            this.tbCredit.TabIndex = 19;
            this.tbCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.Location = new System.Drawing.Point(124, 254);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(150, 23);
            this.label11.TabIndex = 20;
            this.label11.Text = "วงเงินสั่งซื้อ";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbPOCreditMoney
            // 
            this.tbPOCreditMoney.ForeColor = System.Drawing.Color.Blue;
            this.tbPOCreditMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPOCreditMoney.Location = new System.Drawing.Point(124, 276);
            this.tbPOCreditMoney.Name = "tbPOCreditMoney";
            this.tbPOCreditMoney.Size = new System.Drawing.Size(150, 22);
            this.tbPOCreditMoney.TabIndex = 21;
            this.tbPOCreditMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.Location = new System.Drawing.Point(280, 254);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(110, 23);
            this.label12.TabIndex = 22;
            this.label12.Text = "ส่วนลด (%)";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbDiscountP
            // 
            this.tbDiscountP.ForeColor = System.Drawing.Color.Blue;
            this.tbDiscountP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbDiscountP.Location = new System.Drawing.Point(280, 276);
            this.tbDiscountP.Name = "tbDiscountP";
            this.tbDiscountP.Size = new System.Drawing.Size(110, 22);
            this.tbDiscountP.TabIndex = 23;
            this.tbDiscountP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label13.Location = new System.Drawing.Point(396, 254);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(150, 23);
            this.label13.TabIndex = 24;
            this.label13.Text = "สกุลเงิน";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbCurrency
            // 
            this.cbCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurrency.ForeColor = System.Drawing.Color.Blue;
            this.cbCurrency.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbCurrency.Location = new System.Drawing.Point(396, 276);
            this.cbCurrency.Name = "cbCurrency";
            this.cbCurrency.Size = new System.Drawing.Size(150, 24);
            this.cbCurrency.TabIndex = 25;
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.Location = new System.Drawing.Point(8, 316);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(300, 24);
            this.cbStatus.TabIndex = 26;
            this.cbStatus.Text = "ไม่ใช้แล้ว (ยกเลิกผู้จำหน่าย)";
            this.cbStatus.Visible = false;
            // 
            // btOK
            // 
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Location = new System.Drawing.Point(400, 316);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(112, 32);
            this.btOK.TabIndex = 27;
            this.btOK.Text = "&OK (ตกลง)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Location = new System.Drawing.Point(518, 316);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(112, 32);
            this.btCancel.TabIndex = 28;
            this.btCancel.Text = "&Close (ปิด)";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fSupplierAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(640, 356);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbSupplierNumber);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbSupplierCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbContactName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbTaxCode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbTel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbMobile);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbFax);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbCredit);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbPOCreditMoney);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tbDiscountP);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cbCurrency);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "fSupplierAddEdit";
            this.ShowInTaskbar = false;
            this.Text = "Supplier Add (เพิ่มผู้จำหน่าย)";
            this.Load += new System.EventHandler(this.fSupplierAddEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

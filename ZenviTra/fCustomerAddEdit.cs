/*
 * Adds or edits one row of the Customer table from a fixed dialog and then mirrors the saved row
 * into the parent customer grid. Load fills the carrier combo from the Delivery table and presets
 * defaults by mode. btOK_Click validates the boxes and, in one transaction, checks that code and
 * barcode are unique, then inserts a new row numbered one past the highest or updates the current
 * one. After the commit, ShowInParent re-reads that row through the same open connection.
 * DeliveryDataSet and lbCustomerNumber are state shared across these steps, and myClass must be
 * set before the form loads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
    /// <summary>
    /// Add (iMode 0) or edit (iMode 1) one customer. fCustomer fills the boxes before showing it in
    /// edit mode; after a save the customer's row in fParent's grid is added or refreshed from the
    /// database.
    /// </summary>
    public class fCustomerAddEdit : System.Windows.Forms.Form
    {
        /// <summary>
        /// Zero shows the form in add mode; any other value is treated as edit, both in Load and in
        /// btOK_Click.
        /// </summary>
        public int iMode = 0;
        /// <summary>
        /// Grid owner refreshed by ShowInParent after a save; when null, the save still happens but
        /// no grid is touched.
        /// </summary>
        public fCustomer fParent;
        /// <summary>
        /// Supplies the connection string, the decimal format string and access checks; Load
        /// dereferences it, so it must be set first.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Written as both CONumber and UONumber on insert, and as UONumber on update.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Carrier ID to preselect in Load; zero, or an ID no longer listed, leaves the placeholder
        /// row selected.
        /// </summary>
        public long m_lDeliveryID = 0;
        /// <summary>
        /// Only enables cbStatus in edit mode; in add mode the box stays hidden.
        /// </summary>
        public bool m_bCanCancelCustomer = false;
        /// <summary>
        /// Holds the Delivery table whose row order matches cbDelivery's item order, so btOK_Click
        /// can map SelectedIndex back to an ID.
        /// </summary>
        public DataSet DeliveryDataSet = new DataSet();
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Holds the customer number: the designer default "0" in add mode, the edited customer's
        /// number in edit mode, and the new number after an insert. btOK_Click parses it with
        /// Convert.ToInt64, so it must always hold an integer.
        /// </summary>
        public System.Windows.Forms.Label lbCustomerNumber;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbCustomerCode;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox tbBarcode;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox tbRDBranchName;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox tbContactName;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox tbTel;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox tbMobile;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox tbFax;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox tbTaxCode;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox tbStreetAddress;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.TextBox tbSubDistrict;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.TextBox tbDistrict;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.TextBox tbProvince;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.TextBox tbCountry;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.TextBox tbZipCode;
        private System.Windows.Forms.Label label18;
        public System.Windows.Forms.TextBox tbEMail;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.TextBox tbWebEMail;
        public System.Windows.Forms.CheckBox cbBirthday;
        public System.Windows.Forms.DateTimePicker dpBirthday;
        public System.Windows.Forms.CheckBox cbEmployee;
        private System.Windows.Forms.Label label20;
        public System.Windows.Forms.TextBox tbCredit;
        private System.Windows.Forms.Label label21;
        public System.Windows.Forms.TextBox tbDiscountP;
        public System.Windows.Forms.CheckBox cbLimitCreditMoney;
        public System.Windows.Forms.TextBox tbCreditMoney;
        private System.Windows.Forms.Label label22;
        /// <summary>
        /// Item order matters: index 0 to 4 is saved as PriceType 1 to 5.
        /// </summary>
        public System.Windows.Forms.ComboBox cbPriceType;
        private System.Windows.Forms.Label label23;
        /// <summary>
        /// The selected index 0 to 3 is saved unchanged as MemberLevel, so index 0, the first item,
        /// is stored as 0.
        /// </summary>
        public System.Windows.Forms.ComboBox cbMemberLevel;
        private System.Windows.Forms.Label label24;
        public System.Windows.Forms.DateTimePicker dpMemberExpire;
        public System.Windows.Forms.CheckBox cbCanUsePromotion;
        public System.Windows.Forms.CheckBox cbCanCollectPoint;
        private System.Windows.Forms.Label label25;
        /// <summary>
        /// Bound to DeliveryDataSet in Load rather than filled with items, so its index lines up
        /// with the table rows.
        /// </summary>
        private System.Windows.Forms.ComboBox cbDelivery;
        private System.Windows.Forms.Label label26;
        public System.Windows.Forms.TextBox tbTermOfPayment;
        private System.Windows.Forms.Label label27;
        public System.Windows.Forms.TextBox tbIncoterms;
        private System.Windows.Forms.Label label28;
        public System.Windows.Forms.TextBox tbModeOfShipment;
        private System.Windows.Forms.Label label29;
        public System.Windows.Forms.TextBox tbPortOfLoading;
        private System.Windows.Forms.Label label30;
        public System.Windows.Forms.TextBox tbPortOfDischarge;
        private System.Windows.Forms.Label label31;
        public System.Windows.Forms.TextBox tbComment;
        private System.Windows.Forms.Label label32;
        /// <summary>
        /// Not editable here; whatever text the caller puts in it is saved as PicName, and an empty
        /// label becomes NULL.
        /// </summary>
        public System.Windows.Forms.Label lbPicName;
        /// <summary>
        /// Hidden by the designer and shown only in edit mode; checked writes Status=1 and
        /// unchecked writes Status=NULL.
        /// </summary>
        public System.Windows.Forms.CheckBox cbStatus;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;

        /// <summary>
        /// Builds the controls only; nothing is read from the database until the Load event.
        /// </summary>
        public fCustomerAddEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases designer components, then lets the base Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void fCustomerAddEdit_Load(object sender, System.EventArgs e)
        {
            // A fresh connection is opened only for this read and closed right after, even when
            // the query fails.
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = "SELECT Delivery.ID,RTRIM(Delivery.Name) AS 'Name' FROM Delivery WHERE Delivery.Status IS NULL ORDER BY Delivery.Name ASC";
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                // Clearing first means a second Load does not append a duplicate set of carriers.
                DeliveryDataSet.Clear();
                da.Fill(DeliveryDataSet, "Delivery");
                da.Dispose();
            }
            catch (Exception ex)
            {
                // A failed read is reported but does not stop the form; the code below still
                // builds a usable table.
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            // Row 0 (ID 0) stands for "no carrier" and is saved as NULL.
            if (!DeliveryDataSet.Tables.Contains("Delivery"))
            {
                // When the fill failed there is no Delivery table, so one is built with the same
                // two columns, letting the placeholder row and the binding below work either way.
                DeliveryDataSet.Tables.Add("Delivery");
                DeliveryDataSet.Tables["Delivery"].Columns.Add("ID", typeof(int));
                DeliveryDataSet.Tables["Delivery"].Columns.Add("Name", typeof(string));
            }
            DataRow r = DeliveryDataSet.Tables["Delivery"].NewRow();
            r["ID"] = 0;
            r["Name"] = "ไม่ระบุ";
            // Inserting at position 0 keeps the placeholder first, ahead of the name-sorted
            // carriers.
            DeliveryDataSet.Tables["Delivery"].Rows.InsertAt(r, 0);
            cbDelivery.ValueMember = "ID";
            cbDelivery.DisplayMember = "Name";
            cbDelivery.DataSource = DeliveryDataSet.Tables["Delivery"];
            cbDelivery.SelectedIndex = 0;
            // Scans every row and keeps the last match; with m_lDeliveryID 7 and rows ID 0, 3, 7
            // the selection ends at index 2.
            for (int i = 0; i < DeliveryDataSet.Tables["Delivery"].Rows.Count; i++)
            {
                // Convert.ToInt64 copes with whatever integer type the ID column came back as from
                // the database.
                if (Convert.ToInt64(DeliveryDataSet.Tables["Delivery"].Rows[i]["ID"]) == m_lDeliveryID)
                {
                    cbDelivery.SelectedIndex = i;
                }
            }

            // The expiry date is editable only for logins that have the SetMemberExpire right; in
            // edit mode the caller's value is kept either way.
            dpMemberExpire.Enabled = myClass.GetAccessLevelAllow("SetMemberExpire");
            if (iMode == 0)
            {
                this.Text = "Customer Add (เพิ่มลูกค้า)";
                // Add-mode defaults: zero credit days, zero discount and credit limit in the
                // configured decimal format, first price and member level, today's dates, and both
                // promotion and points allowed.
                decimal dZero = 0;
                tbCredit.Text = "0";
                tbDiscountP.Text = dZero.ToString(myClass.GetDecimalPlacesFormatString());
                tbCreditMoney.Text = dZero.ToString(myClass.GetDecimalPlacesFormatString());
                cbPriceType.SelectedIndex = 0;
                cbMemberLevel.SelectedIndex = 0;
                dpMemberExpire.Value = DateTime.Now;
                dpBirthday.Value = DateTime.Now;
                cbCanUsePromotion.Checked = true;
                cbCanCollectPoint.Checked = true;
            }
            else
            {
                this.Text = "Customer Edit (แก้ไขลูกค้า)";
                // Un-cancelling (or cancelling) a customer here needs the cancel right.
                cbStatus.Visible = true;
                cbStatus.Enabled = m_bCanCancelCustomer;
            }
            // Syncs the two dependent inputs with whatever the caller or the defaults put in their
            // check boxes, since the CheckedChanged handlers only fire on later changes.
            dpBirthday.Enabled = cbBirthday.Checked;
            tbCreditMoney.Enabled = cbLimitCreditMoney.Checked;
        }

        /// <summary>
        /// Escape closes the form without saving; returning true stops the key from reaching any
        /// other handler.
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

        /// <summary>
        /// The picker is only meaningful while the box is checked; an unchecked box saves Birthday
        /// as NULL.
        /// </summary>
        private void cbBirthday_CheckedChanged(object sender, System.EventArgs e)
        {
            dpBirthday.Enabled = cbBirthday.Checked;
        }

        /// <summary>
        /// A disabled credit limit box still holds a value, and btOK_Click validates and saves it
        /// whatever the check box state.
        /// </summary>
        private void cbLimitCreditMoney_CheckedChanged(object sender, System.EventArgs e)
        {
            tbCreditMoney.Enabled = cbLimitCreditMoney.Checked;
        }

        /// <summary>
        /// Closes without writing anything; DialogResult stays at its default, so the caller does
        /// not see OK.
        /// </summary>
        private void btCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Validates, saves inside one transaction, refreshes the parent grid and closes with
        /// DialogResult.OK; on any failure the form stays open with the message so the user can
        /// correct it.
        /// </summary>
        private void btOK_Click(object sender, System.EventArgs e)
        {
            int iCredit;
            decimal dDiscountP, dCreditMoney;
            string strError = "";
            bool bOK = true;
            // Read before saving so the duplicate checks can exclude the customer being edited; in
            // add mode this is 0.
            long lCustomerNumber = Convert.ToInt64(lbCustomerNumber.Text);

            // Trimmed text is written back to the boxes so the duplicate checks and the saved
            // values use the same trimmed strings.
            tbName.Text = tbName.Text.Trim();
            tbCustomerCode.Text = tbCustomerCode.Text.Trim();
            tbBarcode.Text = tbBarcode.Text.Trim();
            if (tbName.Text == "")
            {
                MessageBox.Show("กรุณาป้อนชื่อลูกค้าก่อนกดปุ่ม OK!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbName.Focus();
                return;
            }
            // Rejects non-integers and negatives: "30" passes, "-1" and "3.5" fail.
            if (!int.TryParse(tbCredit.Text, out iCredit) || iCredit < 0)
            {
                MessageBox.Show("Credit (วัน) ไม่ถูกต้อง !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbCredit.Focus();
                return;
            }
            // Accepts 0 to 100 inclusive: "100" passes, "100.5" fails.
            if (!decimal.TryParse(tbDiscountP.Text, out dDiscountP) || dDiscountP < 0 || dDiscountP > 100)
            {
                MessageBox.Show("ส่วนลด (%) ไม่ถูกต้อง !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbDiscountP.Focus();
                return;
            }
            // Negative limits are rejected even when the limit check box is off, because the value
            // is saved anyway.
            if (!decimal.TryParse(tbCreditMoney.Text, out dCreditMoney) || dCreditMoney < 0)
            {
                MessageBox.Show("วงเงิน เครดิต ไม่ถูกต้อง !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbCreditMoney.Focus();
                return;
            }

            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            SqlTransaction tr = null;
            SqlDataReader reader;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                // Every command below shares this transaction, so the checks and the write either
                // all commit or are all discarded.
                tr = conn.BeginTransaction();
                cmd.Transaction = tr;
                // Code and barcode stay unique among customers, as the Excel import keeps them.
                if (tbCustomerCode.Text != "")
                {
                    // The one command object is reused, so its parameters are cleared before each
                    // new statement.
                    cmd.Parameters.Clear();
                    // The <> test skips the row being edited; a match on another customer stops
                    // the save and names that customer in the message.
                    cmd.CommandText = "SELECT Customer.Name FROM Customer WHERE Customer.CustomerCode = @CustomerCode AND Customer.CustomerNumber <> @CustomerNumber";
                    cmd.Parameters.AddWithValue("@CustomerCode", tbCustomerCode.Text);
                    cmd.Parameters.AddWithValue("@CustomerNumber", lCustomerNumber);
                    reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        bOK = false;
                        strError = "รหัสลูกค้าซ้ำกับลูกค้าชื่อ : " + reader.GetString(0).TrimEnd();
                    }
                    // Each reader is closed before the next statement, as SqlClient allows only
                    // one open reader on a connection here.
                    reader.Close();
                }
                // Skipped once the code check has already failed, so only the first conflict is
                // reported.
                if (bOK && tbBarcode.Text != "")
                {
                    cmd.Parameters.Clear();
                    cmd.CommandText = "SELECT Customer.Name FROM Customer WHERE Customer.Barcode = @Barcode AND Customer.CustomerNumber <> @CustomerNumber";
                    cmd.Parameters.AddWithValue("@Barcode", tbBarcode.Text);
                    cmd.Parameters.AddWithValue("@CustomerNumber", lCustomerNumber);
                    reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        bOK = false;
                        strError = "Barcode ซ้ำกับลูกค้าชื่อ : " + reader.GetString(0).TrimEnd();
                    }
                    reader.Close();
                }
                if (bOK)
                {
                    cmd.Parameters.Clear();
                    if (iMode == 0)
                    {
                        // The new number is one past the highest existing number: with 41 at the
                        // top the customer gets 42, and an empty table gives 1.
                        cmd.CommandText = "SELECT TOP 1 Customer.CustomerNumber FROM Customer ORDER BY Customer.CustomerNumber DESC";
                        reader = cmd.ExecuteReader();
                        lCustomerNumber = 0;
                        if (reader.Read())
                        {
                            lCustomerNumber = reader.GetInt32(0);
                        }
                        reader.Close();
                        lCustomerNumber++;
                        // Point and AdvanceCN start at 0, Status is not set, and both creator and
                        // updater are the current login with the server time.
                        cmd.CommandText = "INSERT INTO Customer(CustomerNumber,CustomerCode,Barcode,Name,RDBranchName,ContactName,EMail,Address,StreetAddress,SubDistrict,District,Province,Country,ZipCode,TermOfPayment,Incoterms,ModeOfShipment,PortOfLoading,PortOfDischarge,Tel,Mobile,Fax,TaxCode,Birthday,PicName,Credit,LimitCreditMoney,CreditMoney,DiscountP,PriceType,MemberLevel,MemberExpire,CanUsePromotion,CanCollectPoint,Point,AdvanceCN,DeliveryID,Employee,WebEMail,Comment,CONumber,UONumber,CTime,UTime) "
                            + "VALUES(@CustomerNumber,@CustomerCode,@Barcode,@Name,@RDBranchName,@ContactName,@EMail,@Address,@StreetAddress,@SubDistrict,@District,@Province,@Country,@ZipCode,@TermOfPayment,@Incoterms,@ModeOfShipment,@PortOfLoading,@PortOfDischarge,@Tel,@Mobile,@Fax,@TaxCode,@Birthday,@PicName,@Credit,@LimitCreditMoney,@CreditMoney,@DiscountP,@PriceType,@MemberLevel,@MemberExpire,@CanUsePromotion,@CanCollectPoint,0,0,@DeliveryID,@Employee,@WebEMail,@Comment,@ONumber,@ONumber,GetDate(),GetDate())";
                    }
                    else
                    {
                        // Status is written into the SQL text as a literal rather than as a
                        // parameter; the other columns mirror the insert list.
                        cmd.CommandText = "UPDATE Customer SET CustomerCode=@CustomerCode,Barcode=@Barcode,Name=@Name,RDBranchName=@RDBranchName,ContactName=@ContactName,EMail=@EMail,Address=@Address,StreetAddress=@StreetAddress,SubDistrict=@SubDistrict,District=@District,Province=@Province,Country=@Country,ZipCode=@ZipCode,"
                            + "TermOfPayment=@TermOfPayment,Incoterms=@Incoterms,ModeOfShipment=@ModeOfShipment,PortOfLoading=@PortOfLoading,PortOfDischarge=@PortOfDischarge,Tel=@Tel,Mobile=@Mobile,Fax=@Fax,TaxCode=@TaxCode,Birthday=@Birthday,PicName=@PicName,Credit=@Credit,LimitCreditMoney=@LimitCreditMoney,CreditMoney=@CreditMoney,DiscountP=@DiscountP,"
                            + "PriceType=@PriceType,MemberLevel=@MemberLevel,MemberExpire=@MemberExpire,CanUsePromotion=@CanUsePromotion,CanCollectPoint=@CanCollectPoint,DeliveryID=@DeliveryID,Employee=@Employee,WebEMail=@WebEMail,Comment=@Comment,"
                            + (cbStatus.Checked ? "Status=1," : "Status=NULL,") + "UONumber=@ONumber,UTime=GetDate() WHERE CustomerNumber=@CustomerNumber";
                    }
                    // In add mode this is the freshly computed number; in edit mode it is the
                    // WHERE key.
                    cmd.Parameters.AddWithValue("@CustomerNumber", lCustomerNumber);
                    AddText(cmd, "@CustomerCode", tbCustomerCode.Text);
                    AddText(cmd, "@Barcode", tbBarcode.Text);
                    cmd.Parameters.AddWithValue("@Name", tbName.Text);
                    AddText(cmd, "@RDBranchName", tbRDBranchName.Text);
                    AddText(cmd, "@ContactName", tbContactName.Text);
                    AddText(cmd, "@EMail", tbEMail.Text);
                    AddText(cmd, "@Address", tbAddress.Text);
                    AddText(cmd, "@StreetAddress", tbStreetAddress.Text);
                    AddText(cmd, "@SubDistrict", tbSubDistrict.Text);
                    AddText(cmd, "@District", tbDistrict.Text);
                    AddText(cmd, "@Province", tbProvince.Text);
                    AddText(cmd, "@Country", tbCountry.Text);
                    AddText(cmd, "@ZipCode", tbZipCode.Text);
                    AddText(cmd, "@TermOfPayment", tbTermOfPayment.Text);
                    AddText(cmd, "@Incoterms", tbIncoterms.Text);
                    AddText(cmd, "@ModeOfShipment", tbModeOfShipment.Text);
                    AddText(cmd, "@PortOfLoading", tbPortOfLoading.Text);
                    AddText(cmd, "@PortOfDischarge", tbPortOfDischarge.Text);
                    AddText(cmd, "@Tel", tbTel.Text);
                    AddText(cmd, "@Mobile", tbMobile.Text);
                    AddText(cmd, "@Fax", tbFax.Text);
                    AddText(cmd, "@TaxCode", tbTaxCode.Text);
                    // Typed as DateTime so DBNull is accepted; only the date part is stored.
                    cmd.Parameters.Add("@Birthday", SqlDbType.DateTime).Value = cbBirthday.Checked ? (object)dpBirthday.Value.Date : DBNull.Value;
                    AddText(cmd, "@PicName", lbPicName.Text);
                    cmd.Parameters.AddWithValue("@Credit", iCredit);
                    cmd.Parameters.AddWithValue("@LimitCreditMoney", cbLimitCreditMoney.Checked ? 1 : 0);
                    cmd.Parameters.AddWithValue("@CreditMoney", dCreditMoney);
                    cmd.Parameters.AddWithValue("@DiscountP", dDiscountP);
                    // The combo is 0-based and PriceType is stored 1-based (fCustomer.EditCustomer).
                    cmd.Parameters.AddWithValue("@PriceType", cbPriceType.SelectedIndex + 1);
                    cmd.Parameters.AddWithValue("@MemberLevel", cbMemberLevel.SelectedIndex);
                    cmd.Parameters.AddWithValue("@MemberExpire", dpMemberExpire.Value);
                    cmd.Parameters.AddWithValue("@CanUsePromotion", cbCanUsePromotion.Checked ? 1 : 0);
                    cmd.Parameters.AddWithValue("@CanCollectPoint", cbCanCollectPoint.Checked ? 1 : 0);
                    // Maps the combo position back to a table row: index 1 with rows ID 0 and 7
                    // gives 7, and no selection gives 0.
                    long lDeliveryID = cbDelivery.SelectedIndex < 0 ? 0 : Convert.ToInt64(DeliveryDataSet.Tables["Delivery"].Rows[cbDelivery.SelectedIndex]["ID"]);
                    // Zero, the placeholder, is stored as NULL so the customer has no carrier.
                    cmd.Parameters.Add("@DeliveryID", SqlDbType.Int).Value = lDeliveryID > 0 ? (object)lDeliveryID : DBNull.Value;
                    cmd.Parameters.AddWithValue("@Employee", cbEmployee.Checked ? 1 : 0);
                    AddText(cmd, "@WebEMail", tbWebEMail.Text);
                    AddText(cmd, "@Comment", tbComment.Text);
                    cmd.Parameters.AddWithValue("@ONumber", lLoginONumber);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // Any database error aborts the save and becomes the message shown below.
                bOK = false;
                strError = ex.Message;
            }
            if (bOK)
            {
                // Commit comes before ShowInParent, so the grid refresh reads the committed row
                // through the still-open connection.
                tr.Commit();
                tr = null;
                lbCustomerNumber.Text = lCustomerNumber.ToString();
                ShowInParent(conn, lCustomerNumber);
            }
            else if (tr != null)
            {
                // Disposing a transaction that was never committed rolls it back, undoing any
                // partial write.
                tr.Dispose();
                tr = null;
            }
            // Closed on both paths, after the grid refresh has used it.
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
                // Setting DialogResult tells a caller using ShowDialog that a save happened.
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>An empty box is saved as NULL.</summary>
        private void AddText(SqlCommand cmd, string strName, string strValue)
        {
            // Whitespace-only text becomes NULL, otherwise the trimmed text is saved; "  AB " is
            // stored as "AB".
            cmd.Parameters.Add(strName, SqlDbType.NVarChar).Value = strValue.Trim() == "" ? (object)DBNull.Value : strValue.Trim();
        }

        /// <summary>
        /// Reads the saved customer with fCustomer's own column list and puts it into the parent
        /// grid: a new row after an add, the same row refreshed after an edit.
        /// </summary>
        private void ShowInParent(SqlConnection conn, long lCustomerNumber)
        {
            // Without a parent or its Customer table there is no grid to update, so nothing is
            // read.
            if (fParent == null) return;
            DataTable dt = fParent.CustomerDataSet.Tables["Customer"];
            if (dt == null) return;
            SqlCommand cmd = conn.CreateCommand();
            // Text columns are right-trimmed and flag columns cast to bit so the row matches the
            // parent's table, and RemainPay is always 0 in the refreshed row.
            cmd.CommandText = "SELECT Customer.CustomerNumber,RTRIM(Customer.CustomerCode) AS 'CustomerCode',RTRIM(Customer.Barcode) AS 'Barcode',RTRIM(Customer.Name) AS 'Name',RTRIM(Customer.RDBranchName) AS 'RDBranchName',RTRIM(Customer.ContactName) AS 'ContactName',RTRIM(Customer.EMail) AS 'EMail',Customer.Credit,Customer.DiscountP,CAST (Customer.LimitCreditMoney AS bit) AS 'LimitCreditMoney',Customer.CreditMoney,CAST (0 AS money) AS 'RemainPay',Customer.PriceType,Customer.MemberLevel,Customer.MemberExpire,CAST (Customer.CanUsePromotion AS bit) AS 'CanUsePromotion',CAST (Customer.CanCollectPoint AS bit) AS 'CanCollectPoint',Customer.Point,Customer.AdvanceCN,RTRIM(Customer.Tel) AS 'Tel',RTRIM(Customer.Mobile) AS 'Mobile',RTRIM(Customer.Fax) AS 'Fax',RTRIM(Customer.TaxCode) AS 'TaxCode',Customer.Birthday,RTRIM(Customer.Address) AS 'Address',RTRIM(Customer.StreetAddress) AS 'StreetAddress',RTRIM(Customer.SubDistrict) AS 'SubDistrict',RTRIM(Customer.District) AS 'District',RTRIM(Customer.Province) AS 'Province',RTRIM(Customer.Country) AS 'Country',RTRIM(Customer.ZipCode) AS 'ZipCode',RTRIM(Customer.TermOfPayment) AS 'TermOfPayment',RTRIM(Customer.Incoterms) AS 'Incoterms',RTRIM(Customer.ModeOfShipment) AS 'ModeOfShipment',RTRIM(Customer.PortOfLoading) AS 'PortOfLoading',RTRIM(Customer.PortOfDischarge) AS 'PortOfDischarge',Customer.DeliveryID,RTRIM(Delivery.Name) AS 'DeliveryName',CAST (Customer.Employee AS bit) AS 'Employee',RTRIM(Customer.WebEMail) AS 'WebEMail',RTRIM(Customer.Comment) AS 'Comment',RTRIM(Customer.PicName) AS 'PicName',Customer.Status,RTRIM(COff.Name) AS 'COName',Customer.CTime,RTRIM(UOff.Name) AS 'UOName',Customer.UTime FROM Customer LEFT OUTER JOIN Delivery ON Customer.DeliveryID = Delivery.ID LEFT OUTER JOIN Officer COff ON Customer.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON Customer.UONumber = UOff.OfficerNumber  WHERE Customer.CustomerNumber = @CustomerNumber";
            cmd.Parameters.AddWithValue("@CustomerNumber", lCustomerNumber);
            DataTable dtNew = new DataTable();
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = cmd;
            da.Fill(dtNew);
            da.Dispose();
            // If the row cannot be read back, the grid is left as it was even though the save
            // succeeded.
            if (dtNew.Rows.Count == 0) return;
            // Finds an existing grid row by customer number; a match means an edit, none means a
            // new customer.
            DataRow[] rows = dt.Select("CustomerNumber = " + lCustomerNumber.ToString());
            if (rows.Length > 0)
            {
                foreach (DataColumn dc in dt.Columns)
                {
                    // Copies by column name and only for columns both tables share, so extra
                    // columns on either side are ignored.
                    if (dtNew.Columns.Contains(dc.ColumnName)) rows[0][dc.ColumnName] = dtNew.Rows[0][dc.ColumnName];
                }
            }
            else
            {
                DataRow r = dt.NewRow();
                foreach (DataColumn dc in dt.Columns)
                {
                    if (dtNew.Columns.Contains(dc.ColumnName)) r[dc.ColumnName] = dtNew.Rows[0][dc.ColumnName];
                }
                dt.Rows.Add(r);
                // Moves the grid cursor to its last row, where the added row is expected to
                // appear.
                fParent.dtGCustomer.Row = fParent.dtGCustomer.RowCount - 1;
            }
            // Marks the grid table unchanged so the copied values are not seen as pending edits.
            dt.AcceptChanges();
            fParent.dtGCustomer.AutoSizeColumns();
            // The count shown is the grid table's total rows, followed by a Thai suffix.
            fParent.lbNumberItems.Text = dt.Rows.Count.ToString() + " รายการ";
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer-built layout on a fixed 950 by 470 dialog; it also wires Load, the OK and Close
        /// buttons and the two check box handlers, and sets the add-mode title that Load overwrites
        /// in edit mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lbCustomerNumber = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbCustomerCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbBarcode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbRDBranchName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbContactName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbTel = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbMobile = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbFax = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbTaxCode = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbStreetAddress = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbSubDistrict = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbDistrict = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbProvince = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbCountry = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tbZipCode = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbEMail = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tbWebEMail = new System.Windows.Forms.TextBox();
            this.cbBirthday = new System.Windows.Forms.CheckBox();
            this.dpBirthday = new System.Windows.Forms.DateTimePicker();
            this.cbEmployee = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tbCredit = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tbDiscountP = new System.Windows.Forms.TextBox();
            this.cbLimitCreditMoney = new System.Windows.Forms.CheckBox();
            this.tbCreditMoney = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cbPriceType = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cbMemberLevel = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.dpMemberExpire = new System.Windows.Forms.DateTimePicker();
            this.cbCanUsePromotion = new System.Windows.Forms.CheckBox();
            this.cbCanCollectPoint = new System.Windows.Forms.CheckBox();
            this.label25 = new System.Windows.Forms.Label();
            this.cbDelivery = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tbTermOfPayment = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tbIncoterms = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tbModeOfShipment = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tbPortOfLoading = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.tbPortOfDischarge = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.lbPicName = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.CheckBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "ID (รหัสระบบ)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbCustomerNumber
            // 
            this.lbCustomerNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbCustomerNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerNumber.ForeColor = System.Drawing.Color.Blue;
            this.lbCustomerNumber.Location = new System.Drawing.Point(8, 30);
            this.lbCustomerNumber.Name = "lbCustomerNumber";
            this.lbCustomerNumber.Size = new System.Drawing.Size(110, 23);
            this.lbCustomerNumber.TabIndex = 1;
            this.lbCustomerNumber.Text = "0";
            this.lbCustomerNumber.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(124, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "Co&de (รหัสลูกค้า)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbCustomerCode
            // 
            this.tbCustomerCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCustomerCode.ForeColor = System.Drawing.Color.Blue;
            this.tbCustomerCode.Location = new System.Drawing.Point(124, 30);
            this.tbCustomerCode.MaxLength = 50;
            this.tbCustomerCode.Name = "tbCustomerCode";
            this.tbCustomerCode.Size = new System.Drawing.Size(150, 22);
            this.tbCustomerCode.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new System.Drawing.Point(280, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "Barcode (บาร์โค้ด)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbBarcode
            // 
            this.tbBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBarcode.ForeColor = System.Drawing.Color.Blue;
            this.tbBarcode.Location = new System.Drawing.Point(280, 30);
            this.tbBarcode.MaxLength = 50;
            this.tbBarcode.Name = "tbBarcode";
            this.tbBarcode.Size = new System.Drawing.Size(150, 22);
            this.tbBarcode.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(436, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(300, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "&Name (ชื่อลูกค้า)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbName.ForeColor = System.Drawing.Color.Blue;
            this.tbName.Location = new System.Drawing.Point(436, 30);
            this.tbName.MaxLength = 150;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(300, 22);
            this.tbName.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Location = new System.Drawing.Point(742, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(200, 23);
            this.label5.TabIndex = 8;
            this.label5.Text = "ชื่อสาขาตามกรมสรรพากร";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbRDBranchName
            // 
            this.tbRDBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbRDBranchName.ForeColor = System.Drawing.Color.Blue;
            this.tbRDBranchName.Location = new System.Drawing.Point(742, 30);
            this.tbRDBranchName.MaxLength = 50;
            this.tbRDBranchName.Name = "tbRDBranchName";
            this.tbRDBranchName.Size = new System.Drawing.Size(200, 22);
            this.tbRDBranchName.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Location = new System.Drawing.Point(8, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(266, 23);
            this.label6.TabIndex = 10;
            this.label6.Text = "Contact Name (ชื่อผู้ติดต่อ)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbContactName
            // 
            this.tbContactName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbContactName.ForeColor = System.Drawing.Color.Blue;
            this.tbContactName.Location = new System.Drawing.Point(8, 78);
            this.tbContactName.MaxLength = 100;
            this.tbContactName.Name = "tbContactName";
            this.tbContactName.Size = new System.Drawing.Size(266, 22);
            this.tbContactName.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Location = new System.Drawing.Point(280, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 23);
            this.label7.TabIndex = 12;
            this.label7.Text = "Tel (เบอร์โทรศัพท์)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbTel
            // 
            this.tbTel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbTel.ForeColor = System.Drawing.Color.Blue;
            this.tbTel.Location = new System.Drawing.Point(280, 78);
            this.tbTel.MaxLength = 50;
            this.tbTel.Name = "tbTel";
            this.tbTel.Size = new System.Drawing.Size(150, 22);
            this.tbTel.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Location = new System.Drawing.Point(436, 56);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 23);
            this.label8.TabIndex = 14;
            this.label8.Text = "Mobile (เบอร์มือถือ)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbMobile
            // 
            this.tbMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMobile.ForeColor = System.Drawing.Color.Blue;
            this.tbMobile.Location = new System.Drawing.Point(436, 78);
            this.tbMobile.MaxLength = 50;
            this.tbMobile.Name = "tbMobile";
            this.tbMobile.Size = new System.Drawing.Size(150, 22);
            this.tbMobile.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.Location = new System.Drawing.Point(592, 56);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(144, 23);
            this.label9.TabIndex = 16;
            this.label9.Text = "FAX";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbFax
            // 
            this.tbFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbFax.ForeColor = System.Drawing.Color.Blue;
            this.tbFax.Location = new System.Drawing.Point(592, 78);
            this.tbFax.MaxLength = 50;
            this.tbFax.Name = "tbFax";
            this.tbFax.Size = new System.Drawing.Size(144, 22);
            this.tbFax.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.Location = new System.Drawing.Point(742, 56);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(200, 23);
            this.label10.TabIndex = 18;
            this.label10.Text = "Tax Code (เลขผู้เสียภาษี)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbTaxCode
            // 
            this.tbTaxCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbTaxCode.ForeColor = System.Drawing.Color.Blue;
            this.tbTaxCode.Location = new System.Drawing.Point(742, 78);
            this.tbTaxCode.MaxLength = 20;
            this.tbTaxCode.Name = "tbTaxCode";
            this.tbTaxCode.Size = new System.Drawing.Size(200, 22);
            this.tbTaxCode.TabIndex = 19;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.Location = new System.Drawing.Point(8, 104);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(934, 23);
            this.label11.TabIndex = 20;
            this.label11.Text = "Full Address (ที่อยู่แบบเต็ม)";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbAddress
            // 
            this.tbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbAddress.ForeColor = System.Drawing.Color.Blue;
            this.tbAddress.Location = new System.Drawing.Point(8, 126);
            this.tbAddress.MaxLength = 300;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(934, 22);
            this.tbAddress.TabIndex = 21;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.Location = new System.Drawing.Point(8, 152);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(266, 23);
            this.label12.TabIndex = 22;
            this.label12.Text = "Street Address (เลขที่ ถนน)";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbStreetAddress
            // 
            this.tbStreetAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbStreetAddress.ForeColor = System.Drawing.Color.Blue;
            this.tbStreetAddress.Location = new System.Drawing.Point(8, 174);
            this.tbStreetAddress.MaxLength = 100;
            this.tbStreetAddress.Name = "tbStreetAddress";
            this.tbStreetAddress.Size = new System.Drawing.Size(266, 22);
            this.tbStreetAddress.TabIndex = 23;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label13.Location = new System.Drawing.Point(280, 152);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(150, 23);
            this.label13.TabIndex = 24;
            this.label13.Text = "District (ตำบล)";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbSubDistrict
            // 
            this.tbSubDistrict.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSubDistrict.ForeColor = System.Drawing.Color.Blue;
            this.tbSubDistrict.Location = new System.Drawing.Point(280, 174);
            this.tbSubDistrict.MaxLength = 50;
            this.tbSubDistrict.Name = "tbSubDistrict";
            this.tbSubDistrict.Size = new System.Drawing.Size(150, 22);
            this.tbSubDistrict.TabIndex = 25;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label14.Location = new System.Drawing.Point(436, 152);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(150, 23);
            this.label14.TabIndex = 26;
            this.label14.Text = "District (อำเภอ)";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbDistrict
            // 
            this.tbDistrict.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbDistrict.ForeColor = System.Drawing.Color.Blue;
            this.tbDistrict.Location = new System.Drawing.Point(436, 174);
            this.tbDistrict.MaxLength = 50;
            this.tbDistrict.Name = "tbDistrict";
            this.tbDistrict.Size = new System.Drawing.Size(150, 22);
            this.tbDistrict.TabIndex = 27;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label15.Location = new System.Drawing.Point(592, 152);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(144, 23);
            this.label15.TabIndex = 28;
            this.label15.Text = "Provice (จังหวัด)";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbProvince
            // 
            this.tbProvince.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbProvince.ForeColor = System.Drawing.Color.Blue;
            this.tbProvince.Location = new System.Drawing.Point(592, 174);
            this.tbProvince.MaxLength = 50;
            this.tbProvince.Name = "tbProvince";
            this.tbProvince.Size = new System.Drawing.Size(144, 22);
            this.tbProvince.TabIndex = 29;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label16.Location = new System.Drawing.Point(742, 152);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(100, 23);
            this.label16.TabIndex = 30;
            this.label16.Text = "Country (ประเทศ)";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbCountry
            // 
            this.tbCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCountry.ForeColor = System.Drawing.Color.Blue;
            this.tbCountry.Location = new System.Drawing.Point(742, 174);
            this.tbCountry.MaxLength = 50;
            this.tbCountry.Name = "tbCountry";
            this.tbCountry.Size = new System.Drawing.Size(100, 22);
            this.tbCountry.TabIndex = 31;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label17.Location = new System.Drawing.Point(848, 152);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(94, 23);
            this.label17.TabIndex = 32;
            this.label17.Text = "Zip Code";
            this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbZipCode
            // 
            this.tbZipCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbZipCode.ForeColor = System.Drawing.Color.Blue;
            this.tbZipCode.Location = new System.Drawing.Point(848, 174);
            this.tbZipCode.MaxLength = 20;
            this.tbZipCode.Name = "tbZipCode";
            this.tbZipCode.Size = new System.Drawing.Size(94, 22);
            this.tbZipCode.TabIndex = 33;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label18.Location = new System.Drawing.Point(8, 200);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(266, 23);
            this.label18.TabIndex = 34;
            this.label18.Text = "E-Mail";
            this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbEMail
            // 
            this.tbEMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbEMail.ForeColor = System.Drawing.Color.Blue;
            this.tbEMail.Location = new System.Drawing.Point(8, 222);
            this.tbEMail.MaxLength = 100;
            this.tbEMail.Name = "tbEMail";
            this.tbEMail.Size = new System.Drawing.Size(266, 22);
            this.tbEMail.TabIndex = 35;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label19.Location = new System.Drawing.Point(280, 200);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(306, 23);
            this.label19.TabIndex = 36;
            this.label19.Text = "Web E-Mail";
            this.label19.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbWebEMail
            // 
            this.tbWebEMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbWebEMail.ForeColor = System.Drawing.Color.Blue;
            this.tbWebEMail.Location = new System.Drawing.Point(280, 222);
            this.tbWebEMail.MaxLength = 50;
            this.tbWebEMail.Name = "tbWebEMail";
            this.tbWebEMail.Size = new System.Drawing.Size(306, 22);
            this.tbWebEMail.TabIndex = 37;
            // 
            // cbBirthday
            // 
            this.cbBirthday.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBirthday.Location = new System.Drawing.Point(592, 200);
            this.cbBirthday.Name = "cbBirthday";
            this.cbBirthday.Size = new System.Drawing.Size(200, 24);
            this.cbBirthday.TabIndex = 38;
            this.cbBirthday.Text = "Birthday (วันเกิด)";
            this.cbBirthday.CheckedChanged += new System.EventHandler(this.cbBirthday_CheckedChanged);
            // 
            // dpBirthday
            // 
            this.dpBirthday.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpBirthday.CustomFormat = "dd MMMM yyyy";
            this.dpBirthday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpBirthday.Location = new System.Drawing.Point(592, 222);
            this.dpBirthday.Name = "dpBirthday";
            this.dpBirthday.Size = new System.Drawing.Size(200, 22);
            this.dpBirthday.TabIndex = 39;
            // 
            // cbEmployee
            // 
            this.cbEmployee.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbEmployee.Location = new System.Drawing.Point(798, 222);
            this.cbEmployee.Name = "cbEmployee";
            this.cbEmployee.Size = new System.Drawing.Size(144, 24);
            this.cbEmployee.TabIndex = 40;
            this.cbEmployee.Text = "เป็นลูกจ้างของบริษัท";
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label20.Location = new System.Drawing.Point(8, 248);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(110, 23);
            this.label20.TabIndex = 41;
            this.label20.Text = "Credit (วัน)";
            this.label20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbCredit
            // 
            this.tbCredit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCredit.ForeColor = System.Drawing.Color.Blue;
            this.tbCredit.Location = new System.Drawing.Point(8, 270);
            this.tbCredit.MaxLength = 5;
            this.tbCredit.Name = "tbCredit";
            this.tbCredit.Size = new System.Drawing.Size(110, 22);
            this.tbCredit.TabIndex = 42;
            this.tbCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label21.Location = new System.Drawing.Point(124, 248);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(110, 23);
            this.label21.TabIndex = 43;
            this.label21.Text = "ส่วนลด (%)";
            this.label21.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbDiscountP
            // 
            this.tbDiscountP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbDiscountP.ForeColor = System.Drawing.Color.Blue;
            this.tbDiscountP.Location = new System.Drawing.Point(124, 270);
            this.tbDiscountP.MaxLength = 10;
            this.tbDiscountP.Name = "tbDiscountP";
            this.tbDiscountP.Size = new System.Drawing.Size(110, 22);
            this.tbDiscountP.TabIndex = 44;
            this.tbDiscountP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cbLimitCreditMoney
            // 
            this.cbLimitCreditMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbLimitCreditMoney.Location = new System.Drawing.Point(240, 248);
            this.cbLimitCreditMoney.Name = "cbLimitCreditMoney";
            this.cbLimitCreditMoney.Size = new System.Drawing.Size(150, 24);
            this.cbLimitCreditMoney.TabIndex = 45;
            this.cbLimitCreditMoney.Text = "จำกัดวงเงิน";
            this.cbLimitCreditMoney.CheckedChanged += new System.EventHandler(this.cbLimitCreditMoney_CheckedChanged);
            // 
            // tbCreditMoney
            // 
            this.tbCreditMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCreditMoney.ForeColor = System.Drawing.Color.Blue;
            this.tbCreditMoney.Location = new System.Drawing.Point(240, 270);
            this.tbCreditMoney.MaxLength = 15;
            this.tbCreditMoney.Name = "tbCreditMoney";
            this.tbCreditMoney.Size = new System.Drawing.Size(150, 22);
            this.tbCreditMoney.TabIndex = 46;
            this.tbCreditMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label22.Location = new System.Drawing.Point(396, 248);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(150, 23);
            this.label22.TabIndex = 47;
            this.label22.Text = "ช่องราคาขาย";
            this.label22.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbPriceType
            // 
            this.cbPriceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPriceType.ForeColor = System.Drawing.Color.Brown;
            this.cbPriceType.Items.AddRange(new object[] {"ราคาขาย 1", "ราคาขาย 2", "ราคาขาย 3", "ราคาขาย 4", "ราคาขาย 5"});
            this.cbPriceType.Location = new System.Drawing.Point(396, 270);
            this.cbPriceType.Name = "cbPriceType";
            this.cbPriceType.Size = new System.Drawing.Size(150, 24);
            this.cbPriceType.TabIndex = 48;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label23.Location = new System.Drawing.Point(552, 248);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(184, 23);
            this.label23.TabIndex = 49;
            this.label23.Text = "ระดับสมาชิก";
            this.label23.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbMemberLevel
            // 
            this.cbMemberLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbMemberLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMemberLevel.ForeColor = System.Drawing.Color.Brown;
            this.cbMemberLevel.Items.AddRange(new object[] {"ไม่ได้เป็นสมาชิก", "Level 1", "Level 2", "Level 3"});
            this.cbMemberLevel.Location = new System.Drawing.Point(552, 270);
            this.cbMemberLevel.Name = "cbMemberLevel";
            this.cbMemberLevel.Size = new System.Drawing.Size(184, 24);
            this.cbMemberLevel.TabIndex = 50;
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label24.Location = new System.Drawing.Point(742, 248);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(200, 23);
            this.label24.TabIndex = 51;
            this.label24.Text = "วันหมดอายุสมาชิก";
            this.label24.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dpMemberExpire
            // 
            this.dpMemberExpire.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpMemberExpire.CustomFormat = "dd MMMM yyyy";
            this.dpMemberExpire.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpMemberExpire.Location = new System.Drawing.Point(742, 270);
            this.dpMemberExpire.Name = "dpMemberExpire";
            this.dpMemberExpire.Size = new System.Drawing.Size(200, 22);
            this.dpMemberExpire.TabIndex = 52;
            // 
            // cbCanUsePromotion
            // 
            this.cbCanUsePromotion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbCanUsePromotion.Location = new System.Drawing.Point(8, 298);
            this.cbCanUsePromotion.Name = "cbCanUsePromotion";
            this.cbCanUsePromotion.Size = new System.Drawing.Size(226, 24);
            this.cbCanUsePromotion.TabIndex = 53;
            this.cbCanUsePromotion.Text = "สามารถใช้โปรโมชั่นได้";
            // 
            // cbCanCollectPoint
            // 
            this.cbCanCollectPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbCanCollectPoint.Location = new System.Drawing.Point(240, 298);
            this.cbCanCollectPoint.Name = "cbCanCollectPoint";
            this.cbCanCollectPoint.Size = new System.Drawing.Size(200, 24);
            this.cbCanCollectPoint.TabIndex = 54;
            this.cbCanCollectPoint.Text = "สามารถสะสมแต้มได้";
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label25.Location = new System.Drawing.Point(446, 298);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(100, 23);
            this.label25.TabIndex = 55;
            this.label25.Text = "การขนส่ง-ในประเทศ";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbDelivery
            // 
            this.cbDelivery.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbDelivery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDelivery.ForeColor = System.Drawing.Color.Brown;
            this.cbDelivery.Location = new System.Drawing.Point(552, 298);
            this.cbDelivery.Name = "cbDelivery";
            this.cbDelivery.Size = new System.Drawing.Size(390, 24);
            this.cbDelivery.TabIndex = 56;
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label26.Location = new System.Drawing.Point(8, 326);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(226, 23);
            this.label26.TabIndex = 57;
            this.label26.Text = "Term Of Payment (เงื่อนไขการชำระเงิน)";
            this.label26.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbTermOfPayment
            // 
            this.tbTermOfPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbTermOfPayment.ForeColor = System.Drawing.Color.Blue;
            this.tbTermOfPayment.Location = new System.Drawing.Point(8, 348);
            this.tbTermOfPayment.MaxLength = 50;
            this.tbTermOfPayment.Name = "tbTermOfPayment";
            this.tbTermOfPayment.Size = new System.Drawing.Size(226, 22);
            this.tbTermOfPayment.TabIndex = 58;
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label27.Location = new System.Drawing.Point(240, 326);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(170, 23);
            this.label27.TabIndex = 59;
            this.label27.Text = "Incotrems (เงื่อนไขการขนส่ง)";
            this.label27.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbIncoterms
            // 
            this.tbIncoterms.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbIncoterms.ForeColor = System.Drawing.Color.Blue;
            this.tbIncoterms.Location = new System.Drawing.Point(240, 348);
            this.tbIncoterms.MaxLength = 50;
            this.tbIncoterms.Name = "tbIncoterms";
            this.tbIncoterms.Size = new System.Drawing.Size(170, 22);
            this.tbIncoterms.TabIndex = 60;
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label28.Location = new System.Drawing.Point(416, 326);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(170, 23);
            this.label28.TabIndex = 61;
            this.label28.Text = "Mode of Shipment";
            this.label28.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbModeOfShipment
            // 
            this.tbModeOfShipment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbModeOfShipment.ForeColor = System.Drawing.Color.Blue;
            this.tbModeOfShipment.Location = new System.Drawing.Point(416, 348);
            this.tbModeOfShipment.MaxLength = 50;
            this.tbModeOfShipment.Name = "tbModeOfShipment";
            this.tbModeOfShipment.Size = new System.Drawing.Size(170, 22);
            this.tbModeOfShipment.TabIndex = 62;
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label29.Location = new System.Drawing.Point(592, 326);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(170, 23);
            this.label29.TabIndex = 63;
            this.label29.Text = "Port of Loading (เมืองท่าต้นทาง)";
            this.label29.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbPortOfLoading
            // 
            this.tbPortOfLoading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPortOfLoading.ForeColor = System.Drawing.Color.Blue;
            this.tbPortOfLoading.Location = new System.Drawing.Point(592, 348);
            this.tbPortOfLoading.MaxLength = 50;
            this.tbPortOfLoading.Name = "tbPortOfLoading";
            this.tbPortOfLoading.Size = new System.Drawing.Size(170, 22);
            this.tbPortOfLoading.TabIndex = 64;
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label30.Location = new System.Drawing.Point(768, 326);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(174, 23);
            this.label30.TabIndex = 65;
            this.label30.Text = "Port of Discharge";
            this.label30.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbPortOfDischarge
            // 
            this.tbPortOfDischarge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPortOfDischarge.ForeColor = System.Drawing.Color.Blue;
            this.tbPortOfDischarge.Location = new System.Drawing.Point(768, 348);
            this.tbPortOfDischarge.MaxLength = 50;
            this.tbPortOfDischarge.Name = "tbPortOfDischarge";
            this.tbPortOfDischarge.Size = new System.Drawing.Size(174, 22);
            this.tbPortOfDischarge.TabIndex = 66;
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label31.Location = new System.Drawing.Point(8, 374);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(728, 23);
            this.label31.TabIndex = 67;
            this.label31.Text = "Comment (หมายเหตุ)";
            this.label31.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbComment
            // 
            this.tbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbComment.ForeColor = System.Drawing.Color.Blue;
            this.tbComment.Location = new System.Drawing.Point(8, 396);
            this.tbComment.MaxLength = 2000;
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(728, 22);
            this.tbComment.TabIndex = 68;
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label32.Location = new System.Drawing.Point(742, 374);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(200, 23);
            this.label32.TabIndex = 69;
            this.label32.Text = "ชื่อรูป";
            this.label32.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbPicName
            // 
            this.lbPicName.BackColor = System.Drawing.Color.Transparent;
            this.lbPicName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPicName.ForeColor = System.Drawing.Color.Blue;
            this.lbPicName.Location = new System.Drawing.Point(742, 396);
            this.lbPicName.Name = "lbPicName";
            this.lbPicName.Size = new System.Drawing.Size(200, 23);
            this.lbPicName.TabIndex = 70;
            this.lbPicName.Text = "";
            this.lbPicName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.Location = new System.Drawing.Point(8, 430);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(300, 24);
            this.cbStatus.TabIndex = 71;
            this.cbStatus.Text = "ไม่ใช้แล้ว (ยกเลิกลูกค้า)";
            this.cbStatus.Visible = false;
            // 
            // btOK
            // 
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(712, 430);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(112, 32);
            this.btOK.TabIndex = 72;
            this.btOK.Text = "&OK (ตกลง)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(830, 430);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(112, 32);
            this.btCancel.TabIndex = 73;
            this.btCancel.Text = "&Close (ปิด)";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fCustomerAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(950, 470);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbCustomerNumber);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbCustomerCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbBarcode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbRDBranchName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbContactName);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbTel);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbMobile);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbFax);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbTaxCode);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tbStreetAddress);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tbSubDistrict);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tbDistrict);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.tbProvince);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.tbCountry);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.tbZipCode);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.tbEMail);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.tbWebEMail);
            this.Controls.Add(this.cbBirthday);
            this.Controls.Add(this.dpBirthday);
            this.Controls.Add(this.cbEmployee);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.tbCredit);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.tbDiscountP);
            this.Controls.Add(this.cbLimitCreditMoney);
            this.Controls.Add(this.tbCreditMoney);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.cbPriceType);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.cbMemberLevel);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.dpMemberExpire);
            this.Controls.Add(this.cbCanUsePromotion);
            this.Controls.Add(this.cbCanCollectPoint);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.cbDelivery);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.tbTermOfPayment);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.tbIncoterms);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.tbModeOfShipment);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.tbPortOfLoading);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.tbPortOfDischarge);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.lbPicName);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "fCustomerAddEdit";
            this.ShowInTaskbar = false;
            this.Text = "Customer Add (เพิ่มลูกค้า)";
            this.Load += new System.EventHandler(this.fCustomerAddEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}


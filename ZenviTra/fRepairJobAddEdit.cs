/*
 * A modal dialog that creates a repair job or moves an existing one through its stages, chosen by
 * iMode, then saves it and mirrors the result into the caller's list. The caller sets the public
 * fields before showing it: myClass, lLoginONumber, fParent, iMode and, for edits,
 * m_lRepairJobOfficer, lbID and the field values. On load, the form fills the officer list and
 * enables only the fields the mode allows. OK validates the input and writes one INSERT or UPDATE
 * inside a SQL transaction; a new job may also advance the branch's bill-number counter. After
 * commit, UpdateParentRow copies the saved values into fParent's RepairJob table and closes the
 * form with DialogResult.OK.
 */
namespace ZenviTra
{
    using ZenviTra.Properties;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Adds (iMode 0) or edits a repair job of fRepairJob: 1 = edit the job, 2 = fix finished
    /// (job status 1, fix detail, cost, finish date), 3 = return to the customer (job status 2,
    /// return date), 4 = a closed job, only its comment can change.
    /// </summary>
    public class fRepairJobAddEdit : Form
    {
        /// <summary>
        /// Shared helper that supplies the connection string, branch data, default properties, bill
        /// numbers and the key filters; it must be set before the form loads.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// The list form that opened this dialog. For modes other than 0, its grid's current row
        /// supplies the branch number, so it must point at the job being edited.
        /// </summary>
        public fRepairJob fParent;
        public int iMode = 0;
        public long lCustomerNumber = 0;
        /// <summary>
        /// The officer in charge of the job. It preselects cbOfficer on load, and btOK_Click
        /// overwrites it with the combo's choice. In mode 0 it is replaced by the login officer.
        /// </summary>
        public long m_lRepairJobOfficer = 0;
        public int iSellWorkingTime = 0;
        public bool m_bCanEditSell = false;
        public bool m_bCanCancelSell = false;
        public bool m_bCanSell = false;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the "Officer" table bound to cbOfficer; cbOfficer.Text later gives the officer
        /// name shown in the parent row.
        /// </summary>
        private DataSet OfficerDataSet = new DataSet();
        private Label lbIDTitle;
        public Label lbID;
        private Label lbBillNumberTitle;
        public TextBox tbBillNumber;
        private Label lbJobStatusTitle;
        public ComboBox cbJobStatus;
        private Label lbDateStartTitle;
        public DateTimePicker dpDateStart;
        private Label lbCustomerNameTitle;
        public TextBox tbCustomerName;
        private Label lbCustomerTelTitle;
        public TextBox tbCustomerTel;
        private Label lbCustomerMobileTitle;
        public TextBox tbCustomerMobile;
        private Label lbProductDetailTitle;
        public TextBox tbProductDetail;
        private Label lbGroupNameTitle;
        public TextBox tbGroupName;
        private Label lbBrandNameTitle;
        public TextBox tbBrandName;
        private Label lbModelTitle;
        public TextBox tbModel;
        private Label lbSNTitle;
        public TextBox tbSN;
        private Label lbAccessoryTitle;
        public TextBox tbAccessory;
        private Label lbSymptomTitle;
        public TextBox tbSymptom;
        private Label lbDateFinishEstimateTitle;
        public DateTimePicker dpDateFinishEstimate;
        private Label lbOfficerTitle;
        private ComboBox cbOfficer;
        private Label lbFixDetailTitle;
        public TextBox tbFixDetail;
        private Label lbCostRepairTitle;
        public TextBox tbCostRepair;
        private Label lbDateFinishTitle;
        public DateTimePicker dpDateFinish;
        private Label lbCommentTitle;
        public TextBox tbComment;
        private Button btProductDetail;
        private Button btSymptom;
        private Button btOK;
        private Button btCancel;

        /// <summary>
        /// Defaults every date to now and the status to index 0, which is "in repair". The caller's
        /// field settings come after this, and Load then adjusts them per mode.
        /// </summary>
        public fRepairJobAddEdit()
        {
            this.InitializeComponent();
            this.dpDateStart.Value = DateTime.Now;
            this.dpDateFinishEstimate.Value = DateTime.Now;
            this.dpDateFinish.Value = DateTime.Now;
            this.cbJobStatus.SelectedIndex = 0;
        }

        /// <summary>
        /// Binds the officer combo and sets which fields are editable and the title for the mode.
        /// It runs after the caller has set iMode and m_lRepairJobOfficer.
        /// </summary>
        private void fRepairJobAddEdit_Load(object sender, EventArgs e)
        {
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            // The query returns officers whose Status is NULL plus the job's own officer even if
            // his Status is set. An edited job therefore still shows its current officer in the
            // combo.
            SqlDataAdapter adapter = new SqlDataAdapter("SELECT OfficerNumber,RTRIM(Name) AS 'Name' FROM Officer WHERE Status IS NULL OR OfficerNumber = @OfficerNumber ORDER BY Name ASC", connection);
            if (this.iMode == 0)
            {
                this.m_lRepairJobOfficer = this.lLoginONumber;
            }
            adapter.SelectCommand.Parameters.AddWithValue("@OfficerNumber", this.m_lRepairJobOfficer);
            adapter.Fill(this.OfficerDataSet, "Officer");
            this.cbOfficer.DisplayMember = "Name";
            this.cbOfficer.ValueMember = "OfficerNumber";
            // DisplayMember and ValueMember are set before DataSource, so the binding uses them
            // from the start.
            this.cbOfficer.DataSource = this.OfficerDataSet.Tables["Officer"];
            // If the officer number is not in the table, no officer is selected and btOK_Click
            // keeps m_lRepairJobOfficer unchanged.
            this.cbOfficer.SelectedValue = (int)this.m_lRepairJobOfficer;

            // The job status follows the mode, it is not chosen by hand.
            this.cbJobStatus.Enabled = false;
            // Modes 0 and 1 edit all job details. Mode 2 edits only fix detail, cost and finish
            // date, and any other mode leaves only the comment editable.
            bool bDetail = (this.iMode == 0) || (this.iMode == 1);
            foreach (Control ctl in new Control[] { this.tbBillNumber, this.dpDateStart, this.tbCustomerName, this.tbCustomerTel, this.tbCustomerMobile, this.tbProductDetail, this.btProductDetail,
                this.tbGroupName, this.tbBrandName, this.tbModel, this.tbSN, this.tbAccessory, this.tbSymptom, this.btSymptom, this.dpDateFinishEstimate, this.cbOfficer })
            {
                ctl.Enabled = bDetail;
            }
            this.tbFixDetail.Enabled = bDetail || (this.iMode == 2);
            this.tbCostRepair.Enabled = bDetail || (this.iMode == 2);
            this.dpDateFinish.Enabled = (this.iMode == 2);
            if (this.iMode == 0)
            {
                this.Text = "Add Repair Job (เพิ่มงานรับซ่อม)";
                this.lbID.Text = "0";
            }
            else if (this.iMode == 2)
            {
                this.Text = "Fix Finish (ซ่อมเสร็จแล้ว)";
                // cbJobStatus index 0, 1 or 2 matches the JobStatus value 0, 1 or 2 written to the
                // database. UpdateParentRow reads the index back for modes other than 2 and 3.
                this.cbJobStatus.SelectedIndex = 1;
                this.dpDateFinish.Value = DateTime.Now;
            }
            else if (this.iMode == 3)
            {
                this.Text = "Return to Customer (ส่งคืนให้ลูกค้า)";
                this.cbJobStatus.SelectedIndex = 2;
            }
            else
            {
                this.Text = "Edit Repair Job (แก้ไขงานรับซ่อม)";
            }
        }

        /// <summary>
        /// Selecting all text on entry lets a typed value replace the old one.
        /// </summary>
        private void TextBox_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        /// <summary>
        /// Enter moves to the next enabled field of the tab order.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This handler is also attached to the combo boxes. The TextBox test keeps them out of
            // the CheckString filter, but Enter still moves focus for them.
            if ((sender is TextBox) && !this.myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                // Arguments are forward, tab stops only, not nested, and wrap around. From the
                // last field, Enter therefore returns to the first.
                base.SelectNextControl((Control)sender, true, true, false, true);
            }
        }

        private void tbCostRepair_KeyPress(object sender, KeyPressEventArgs e)
        {
            // CheckMoney gets the current text and selection so it can judge the character in
            // place. A false result drops the keystroke.
            if (!this.myClass.CheckMoney(e.KeyChar, this.tbCostRepair.Text, this.tbCostRepair.SelectionStart, this.tbCostRepair.SelectionLength))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                base.SelectNextControl((Control)sender, true, true, false, true);
            }
        }

        /// <summary>
        /// Opens a picker for the current customer. On OK, it copies product detail, group, brand,
        /// model and serial number into their boxes. On cancel, the boxes stay unchanged.
        /// </summary>
        private void btProductDetail_Click(object sender, EventArgs e)
        {
            fRepairJobProductDetailChoose f = new fRepairJobProductDetailChoose();
            f.myClass = this.myClass;
            f.lLoginONumber = this.lLoginONumber;
            f.m_lCustomerNumber = this.lCustomerNumber;
            if (f.ShowDialog() == DialogResult.OK)
            {
                this.tbProductDetail.Text = f.m_strProductDetail;
                this.tbGroupName.Text = f.m_strGroupName;
                this.tbBrandName.Text = f.m_strBrandName;
                this.tbModel.Text = f.m_strModel;
                this.tbSN.Text = f.m_strSN;
            }
        }

        /// <summary>
        /// Only the symptom text is taken from the picker, and only when it returns OK.
        /// </summary>
        private void btSymptom_Click(object sender, EventArgs e)
        {
            fRepairJobSymptomChoose f = new fRepairJobSymptomChoose();
            f.myClass = this.myClass;
            f.lLoginONumber = this.lLoginONumber;
            if (f.ShowDialog() == DialogResult.OK)
            {
                this.tbSymptom.Text = f.m_strSymptomChoose;
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Validates, saves in one transaction, refreshes the parent list and closes. Any failure
        /// shows the error and leaves the dialog open.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            string message = "";
            decimal dCost = 0;
            // The checks run in every mode and stop at the first failing field, which gets the
            // focus. message stays "" only when all checks pass.
            if (this.tbCustomerName.Text.Trim() == "")
            {
                message = "กรุณาป้อนชื่อลูกค้า ก่อนกดปุ่ม OK!";
                this.tbCustomerName.Focus();
            }
            else if (this.tbProductDetail.Text.Trim() == "")
            {
                message = "กรุณาป้อนข้อมูลสินค้าที่รับซ่อม ก่อนกดปุ่ม OK!";
                this.tbProductDetail.Focus();
            }
            else if (this.tbSymptom.Text.Trim() == "")
            {
                message = "กรุณาป้อนอาการที่แจ้งซ่อม ก่อนกดปุ่ม OK!";
                this.tbSymptom.Focus();
            }
            else if (!decimal.TryParse(this.tbCostRepair.Text == "" ? "0" : this.tbCostRepair.Text, out dCost))
            {
                message = "กรุณาป้อนค่าซ่อมให้ถูกต้อง ก่อนกดปุ่ม OK!";
                this.tbCostRepair.Focus();
            }
            if (message != "")
            {
                MessageBox.Show(message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (this.cbOfficer.SelectedValue != null)
            {
                this.m_lRepairJobOfficer = Convert.ToInt32(this.cbOfficer.SelectedValue);
            }

            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            SqlTransaction transaction = null;
            // A new job belongs to the login branch. An existing job takes the BranchNumber cell
            // of the parent grid's current row.
            long lBranchNumber = (this.iMode == 0) ? this.myClass.BranchNumber : Convert.ToInt32(this.fParent.dtG01.GetRow(this.fParent.dtG01.Row).Cells["BranchNumber"].Value);
            // For edits, lbID holds the job's ID as set by the caller. In mode 0, it is "0" until
            // the next ID is computed below.
            long lID = Convert.ToInt32(this.lbID.Text);
            string strBillNumber = this.tbBillNumber.Text.Trim();
            bool bSuccess = true;
            base.Cursor = Cursors.WaitCursor;
            connection.Open();
            transaction = connection.BeginTransaction();
            command.Transaction = transaction;
            // Every statement below shares this one command. Each parameter name is added only
            // once per click, because a repeated name would make the SQL fail.
            try
            {
                command.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                command.Parameters.AddWithValue("@UONumber", this.lLoginONumber);
                command.Parameters.AddWithValue("@Comment", this.tbComment.Text.TrimEnd());
                if (this.iMode == 0)
                {
                    command.CommandText = "SELECT MAX(ID) FROM RepairJob WHERE BranchNumber = @BranchNumber";
                    object oMax = command.ExecuteScalar();
                    // IDs run per branch. If a branch's highest ID is 57, the new job gets 58; a
                    // branch with no jobs returns NULL, so its first ID is 1.
                    lID = ((oMax == null) || (oMax == DBNull.Value)) ? 1 : Convert.ToInt32(oMax) + 1;
                    // Without a typed bill number the job gets its ID as bill number, or with REPAIR009 on the next number of the
                    // branch's Repair Job rule (Autorun Bill Number, bill type 4), which moves on in this transaction.
                    if (strBillNumber == "")
                    {
                        // Using the example above, the bill number becomes "58" unless the rule
                        // below replaces it.
                        strBillNumber = lID.ToString();
                        long lAutoBillNumber, lBillNumberNextNumber;
                        decimal dValue;
                        string sValue;
                        if (this.myClass.GetDefaultProperty("REPAIR009", out lAutoBillNumber, out dValue, out sValue) && (lAutoBillNumber == 1))
                        {
                            if (!this.myClass.GetNextBillNumberRun(command, 4, lBranchNumber, this.dpDateStart.Value, out strBillNumber, out lBillNumberNextNumber, out message))
                            {
                                // The message from GetNextBillNumberRun becomes the exception
                                // text. The catch then shows it, and nothing is committed.
                                throw new Exception(message);
                            }
                            command.CommandText = "UPDATE BillNumberRun SET BillYear = GetDate(),BillMonth = MONTH(GetDate()),BillDay = DAY(GetDate()),NextNumber = @NextNumber WHERE BillNumberRun.BillType = 4 AND BillNumberRun.BranchNumber = @BranchNumber";
                            // The counter is stored one past the number just used. If the rule
                            // returned next number 12, NextNumber becomes 13.
                            command.Parameters.AddWithValue("@NextNumber", lBillNumberNextNumber + 1);
                            command.ExecuteNonQuery();
                        }
                    }
                }
                // @ID is the row key for every UPDATE below and the new key for the INSERT.
                command.Parameters.AddWithValue("@ID", lID);
                if ((this.iMode == 0) || (this.iMode == 1))
                {
                    command.Parameters.AddWithValue("@BillNumber", strBillNumber);
                    command.Parameters.AddWithValue("@CustomerNumber", this.lCustomerNumber);
                    command.Parameters.AddWithValue("@CustomerName", this.tbCustomerName.Text.Trim());
                    command.Parameters.AddWithValue("@CustomerTel", this.tbCustomerTel.Text.Trim());
                    command.Parameters.AddWithValue("@CustomerMobile", this.tbCustomerMobile.Text.Trim());
                    command.Parameters.AddWithValue("@ProductDetail", this.tbProductDetail.Text.Trim());
                    command.Parameters.AddWithValue("@GroupName", this.tbGroupName.Text.Trim());
                    command.Parameters.AddWithValue("@BrandName", this.tbBrandName.Text.Trim());
                    command.Parameters.AddWithValue("@Model", this.tbModel.Text.Trim());
                    command.Parameters.AddWithValue("@SN", this.tbSN.Text.Trim());
                    command.Parameters.AddWithValue("@Accessory", this.tbAccessory.Text.Trim());
                    command.Parameters.AddWithValue("@Symptom", this.tbSymptom.Text.Trim());
                    command.Parameters.AddWithValue("@FixDetail", this.tbFixDetail.Text.Trim());
                    command.Parameters.AddWithValue("@OfficerNumber", this.m_lRepairJobOfficer);
                    command.Parameters.AddWithValue("@DateStart", this.dpDateStart.Value);
                    command.Parameters.AddWithValue("@DateFinishEstimate", this.dpDateFinishEstimate.Value);
                    command.Parameters.AddWithValue("@CostRepair", dCost);
                    if (this.iMode == 0)
                    {
                        // A new job always starts with JobStatus 0. CONumber and UONumber both
                        // take the login officer, and both time stamps take the server time.
                        command.CommandText = "INSERT INTO RepairJob (ID,BranchNumber,JobStatus,BillNumber,CustomerNumber,CustomerName,CustomerTel,CustomerMobile,ProductDetail,GroupName,BrandName,Model,SN,Accessory,Symptom,FixDetail,OfficerNumber,DateStart,DateFinishEstimate,CostRepair,Comment,CONumber,UONumber,CTime,UTime) VALUES (@ID,@BranchNumber,0,@BillNumber,@CustomerNumber,@CustomerName,@CustomerTel,@CustomerMobile,@ProductDetail,@GroupName,@BrandName,@Model,@SN,@Accessory,@Symptom,@FixDetail,@OfficerNumber,@DateStart,@DateFinishEstimate,@CostRepair,@Comment,@UONumber,@UONumber,GetDate(),GetDate())";
                    }
                    else
                    {
                        // Mode 1 rewrites every detail column but leaves JobStatus, DateFinish and
                        // DateReturn as they are.
                        command.CommandText = "UPDATE RepairJob SET BillNumber=@BillNumber,CustomerNumber=@CustomerNumber,CustomerName=@CustomerName,CustomerTel=@CustomerTel,CustomerMobile=@CustomerMobile,ProductDetail=@ProductDetail,GroupName=@GroupName,BrandName=@BrandName,Model=@Model,SN=@SN,Accessory=@Accessory,Symptom=@Symptom,FixDetail=@FixDetail,OfficerNumber=@OfficerNumber,DateStart=@DateStart,DateFinishEstimate=@DateFinishEstimate,CostRepair=@CostRepair,Comment=@Comment,UONumber=@UONumber,UTime=GetDate() WHERE BranchNumber=@BranchNumber AND ID=@ID";
                    }
                }
                else if (this.iMode == 2)
                {
                    command.Parameters.AddWithValue("@FixDetail", this.tbFixDetail.Text.Trim());
                    command.Parameters.AddWithValue("@CostRepair", dCost);
                    command.Parameters.AddWithValue("@DateFinish", this.dpDateFinish.Value);
                    // Mode 2 sets the job to finished (1) and records its fix detail, cost and
                    // finish date.
                    command.CommandText = "UPDATE RepairJob SET JobStatus=1,FixDetail=@FixDetail,CostRepair=@CostRepair,DateFinish=@DateFinish,Comment=@Comment,UONumber=@UONumber,UTime=GetDate() WHERE BranchNumber=@BranchNumber AND ID=@ID";
                }
                else if (this.iMode == 3)
                {
                    // The return date comes from the server clock, not from a picker on the form.
                    command.CommandText = "UPDATE RepairJob SET JobStatus=2,DateReturn=GetDate(),Comment=@Comment,UONumber=@UONumber,UTime=GetDate() WHERE BranchNumber=@BranchNumber AND ID=@ID";
                }
                else
                {
                    // Any mode above 3 updates only the comment and the update stamps.
                    command.CommandText = "UPDATE RepairJob SET Comment=@Comment,UONumber=@UONumber,UTime=GetDate() WHERE BranchNumber=@BranchNumber AND ID=@ID";
                }
                command.ExecuteNonQuery();
                // transaction is cleared after commit, so the catch never disposes a committed
                // transaction.
                transaction.Commit();
                transaction = null;
                // The generated bill number is written back to the box so that UpdateParentRow
                // shows it in the list.
                this.tbBillNumber.Text = strBillNumber;
            }
            catch (Exception exception)
            {
                bSuccess = false;
                message = exception.Message;
                if (transaction != null)
                {
                    // Disposing the uncommitted transaction rolls back the statements already run
                    // in this click, including the bill-counter update.
                    transaction.Dispose();
                }
            }
            // The connection is closed on both paths, before any message box appears.
            connection.Close();
            base.Cursor = Cursors.Default;
            if (!bSuccess)
            {
                MessageBox.Show(message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The saved ID is shown on the form, and the parent row is updated only after a
            // successful commit.
            this.lbID.Text = lID.ToString();
            this.UpdateParentRow(lBranchNumber, lID, dCost);
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// Shows the saved values in fRepairJob's list: a new job becomes a new row.
        /// </summary>
        private void UpdateParentRow(long lBranchNumber, long lID, decimal dCost)
        {
            if (this.fParent == null)
            {
                return;
            }
            DataTable table = this.fParent.RepairJobDataSet.Tables["RepairJob"];
            // Both numbers are integers, so the filter reads like "BranchNumber = 3 AND ID = 58".
            DataRow[] rows = table.Select("BranchNumber = " + lBranchNumber.ToString() + " AND ID = " + lID.ToString());
            DataRow row = (rows.Length > 0) ? rows[0] : null;
            if (row == null)
            {
                // An edited job that is not in the loaded table is skipped. A new row is added
                // only for a new job.
                if (this.iMode != 0)
                {
                    return;
                }
                row = table.NewRow();
                row["BranchNumber"] = lBranchNumber;
                row["BranchName"] = this.myClass.GetThisBranchName();
                row["ID"] = lID;
                row["CustomerNumber"] = this.lCustomerNumber;
                // A new job starts with no linked sale, so every sale column gets zero or an empty
                // string.
                row["SellPaid"] = 0;
                row["SellTotalPrice"] = 0;
                row["SellID"] = 0;
                row["SellBillNumber"] = "";
                row["CTime"] = DateTime.Now;
                table.Rows.Add(row);
            }
            row["BillNumber"] = this.tbBillNumber.Text.Trim();
            // Modes 2 and 3 force status 1 and 2. Other modes use the combo index, which is 0 for
            // a new job because the constructor set it.
            row["JobStatus"] = (this.iMode == 2) ? 1 : (this.iMode == 3) ? 2 : this.cbJobStatus.SelectedIndex;
            row["DateStart"] = this.dpDateStart.Value;
            row["CustomerName"] = this.tbCustomerName.Text.Trim();
            row["CustomerTel"] = this.tbCustomerTel.Text.Trim();
            row["CustomerMobile"] = this.tbCustomerMobile.Text.Trim();
            row["ProductDetail"] = this.tbProductDetail.Text.Trim();
            row["GroupName"] = this.tbGroupName.Text.Trim();
            row["BrandName"] = this.tbBrandName.Text.Trim();
            row["Model"] = this.tbModel.Text.Trim();
            row["SN"] = this.tbSN.Text.Trim();
            row["Accessory"] = this.tbAccessory.Text.Trim();
            row["Symptom"] = this.tbSymptom.Text.Trim();
            row["DateFinishEstimate"] = this.dpDateFinishEstimate.Value;
            row["FixDetail"] = this.tbFixDetail.Text.Trim();
            row["CostRepair"] = dCost;
            if (this.iMode == 2)
            {
                row["DateFinish"] = this.dpDateFinish.Value;
            }
            if (this.iMode == 3)
            {
                // The list shows the local time, while the database row holds the server's GetDate
                // value.
                row["DateReturn"] = DateTime.Now;
            }
            row["Comment"] = this.tbComment.Text.Trim();
            row["OfficerNumber"] = this.m_lRepairJobOfficer;
            // The officer name comes from the combo's displayed text, which is the RTRIM'd Name
            // column.
            row["OfficerName"] = this.cbOfficer.Text;
            row["UTime"] = DateTime.Now;
            this.fParent.dtG01.AutoSizeColumns();
            // The item count is the table's row count, so it grows by one after a new job is
            // added.
            this.fParent.lbNumberItems.Text = table.Rows.Count.ToString();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the dialog without setting OK, so the caller treats it as a cancel.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                base.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab indexes follow the top-to-bottom layout, which gives the Enter-key navigation its
        /// field order. Every text box except the cost box shares the TextBox_Enter and
        /// TextBox_KeyPress handlers, and the cost box has its own numeric filter. The order of the
        /// cbJobStatus items sets the status code that each index stands for.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbIDTitle = new Label();
            this.lbID = new Label();
            this.lbBillNumberTitle = new Label();
            this.tbBillNumber = new TextBox();
            this.lbJobStatusTitle = new Label();
            this.cbJobStatus = new ComboBox();
            this.lbDateStartTitle = new Label();
            this.dpDateStart = new DateTimePicker();
            this.lbCustomerNameTitle = new Label();
            this.tbCustomerName = new TextBox();
            this.lbCustomerTelTitle = new Label();
            this.tbCustomerTel = new TextBox();
            this.lbCustomerMobileTitle = new Label();
            this.tbCustomerMobile = new TextBox();
            this.lbProductDetailTitle = new Label();
            this.tbProductDetail = new TextBox();
            this.lbGroupNameTitle = new Label();
            this.tbGroupName = new TextBox();
            this.lbBrandNameTitle = new Label();
            this.tbBrandName = new TextBox();
            this.lbModelTitle = new Label();
            this.tbModel = new TextBox();
            this.lbSNTitle = new Label();
            this.tbSN = new TextBox();
            this.lbAccessoryTitle = new Label();
            this.tbAccessory = new TextBox();
            this.lbSymptomTitle = new Label();
            this.tbSymptom = new TextBox();
            this.lbDateFinishEstimateTitle = new Label();
            this.dpDateFinishEstimate = new DateTimePicker();
            this.lbOfficerTitle = new Label();
            this.cbOfficer = new ComboBox();
            this.lbFixDetailTitle = new Label();
            this.tbFixDetail = new TextBox();
            this.lbCostRepairTitle = new Label();
            this.tbCostRepair = new TextBox();
            this.lbDateFinishTitle = new Label();
            this.dpDateFinish = new DateTimePicker();
            this.lbCommentTitle = new Label();
            this.tbComment = new TextBox();
            this.btProductDetail = new Button();
            this.btSymptom = new Button();
            this.btOK = new Button();
            this.btCancel = new Button();
            base.SuspendLayout();
            this.lbIDTitle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbIDTitle.Location = new Point(10, 10);
            this.lbIDTitle.Name = "lbIDTitle";
            this.lbIDTitle.Size = new Size(300, 22);
            this.lbIDTitle.TabIndex = 0;
            this.lbIDTitle.Text = "ID";
            this.lbIDTitle.TextAlign = ContentAlignment.MiddleRight;
            this.lbID.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbID.Location = new Point(320, 10);
            this.lbID.Name = "lbID";
            this.lbID.Size = new Size(100, 22);
            this.lbID.TabIndex = 1;
            this.lbID.Text = "0";
            this.lbID.BorderStyle = BorderStyle.Fixed3D;
            this.lbID.ForeColor = Color.Green;
            this.lbID.TextAlign = ContentAlignment.MiddleRight;
            this.lbBillNumberTitle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbBillNumberTitle.Location = new Point(10, 38);
            this.lbBillNumberTitle.Name = "lbBillNumberTitle";
            this.lbBillNumberTitle.Size = new Size(300, 22);
            this.lbBillNumberTitle.TabIndex = 2;
            this.lbBillNumberTitle.Text = "Bill Number (เลขที่ใบรับซ่อม)";
            this.lbBillNumberTitle.TextAlign = ContentAlignment.MiddleRight;
            this.tbBillNumber.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.tbBillNumber.Location = new Point(320, 38);
            this.tbBillNumber.Name = "tbBillNumber";
            this.tbBillNumber.Size = new Size(400, 22);
            this.tbBillNumber.TabIndex = 3;
            this.tbBillNumber.MaxLength = 20;
            this.tbBillNumber.Enter += new EventHandler(this.TextBox_Enter);
            this.tbBillNumber.KeyPress += new KeyPressEventHandler(this.TextBox_KeyPress);
            this.lbJobStatusTitle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbJobStatusTitle.Location = new Point(10, 66);
            this.lbJobStatusTitle.Name = "lbJobStatusTitle";
            this.lbJobStatusTitle.Size = new Size(300, 22);
            this.lbJobStatusTitle.TabIndex = 4;
            this.lbJobStatusTitle.Text = "Job Status (สถานะงานรับซ่อม)";
            this.lbJobStatusTitle.TextAlign = ContentAlignment.MiddleRight;
            this.cbJobStatus.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbJobStatus.Location = new Point(320, 66);
            this.cbJobStatus.Name = "cbJobStatus";
            this.cbJobStatus.Size = new Size(400, 24);
            this.cbJobStatus.TabIndex = 5;
            this.cbJobStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbJobStatus.Items.AddRange(new object[] { "รับซ่อมจากลูกค้าแต่ยังซ่อมไม่เสร็จ (During the repair)", "ซ่อมเสร็จแล้วแต่ยังไม่ได้คืนลูกค้า (Repair Finish - Wait for Return)", "ส่งคืนให้ลูกค้าแล้ว (Return to Customer - Job Close)" });
            this.cbJobStatus.KeyPress += new KeyPressEventHandler(this.TextBox_KeyPress);
            this.lbDateStartTitle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbDateStartTitle.Location = new Point(10, 94);
            this.lbDateStartTitle.Name = "lbDateStartTitle";
            this.lbDateStartTitle.Size = new Size(300, 22);
            this.lbDateStartTitle.TabIndex = 6;
            this.lbDateStartTitle.Text = "Date Start (วันที่รับซ่อม)";
            this.lbDateStartTitle.TextAlign = ContentAlignment.MiddleRight;
            this.dpDateStart.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.dpDateStart.Location = new Point(320, 94);
            this.dpDateStart.Name = "dpDateStart";
            this.dpDateStart.Size = new Size(250, 22);
            this.dpDateStart.TabIndex = 7;
            this.dpDateStart.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dpDateStart.Format = DateTimePickerFormat.Custom;
            this.lbCustomerNameTitle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbCustomerNameTitle.Location = new Point(10, 122);
            this.lbCustomerNameTitle.Name = "lbCustomerNameTitle";
            this.lbCustomerNameTitle.Size = new Size(300, 22);
            this.lbCustomerNameTitle.TabIndex = 8;
            this.lbCustomerNameTitle.Text = "Customer Name (ชื่อ ลูกค้า)";
            this.lbCustomerNameTitle.TextAlign = ContentAlignment.MiddleRight;
            this.tbCustomerName.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.tbCustomerName.Location = new Point(320, 122);
            this.tbCustomerName.Name = "tbCustomerName";
            this.tbCustomerName.Size = new Size(400, 22);
            this.tbCustomerName.TabIndex = 9;
            this.tbCustomerName.MaxLength = 150;
            this.tbCustomerName.Enter += new EventHandler(this.TextBox_Enter);
            this.tbCustomerName.KeyPress += new KeyPressEventHandler(this.TextBox_KeyPress);
            this.lbCustomerTelTitle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbCustomerTelTitle.Location = new Point(10, 150);
            this.lbCustomerTelTitle.Name = "lbCustomerTelTitle";
            this.lbCustomerTelTitle.Size = new Size(300, 22);
            this.lbCustomerTelTitle.TabIndex = 10;
            this.lbCustomerTelTitle.Text = "Customer Tel";
            this.lbCustomerTelTitle.TextAlign = ContentAlignment.MiddleRight;
            this.tbCustomerTel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.tbCustomerTel.Location = new Point(320, 150);
            this.tbCustomerTel.Name = "tbCustomerTel";
            this.tbCustomerTel.Size = new Size(400, 22);
            this.tbCustomerTel.TabIndex = 11;
            this.tbCustomerTel.MaxLength = 50;
            this.tbCustomerTel.Enter += new EventHandler(this.TextBox_Enter);
            this.tbCustomerTel.KeyPress += new KeyPressEventHandler(this.TextBox_KeyPress);
            this.lbCustomerMobileTitle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbCustomerMobileTitle.Location = new Point(10, 178);
            this.lbCustomerMobileTitle.Name = "lbCustomerMobileTitle";
            this.lbCustomerMobileTitle.Size = new Size(300, 22);
            this.lbCustomerMobileTitle.TabIndex = 12;
            this.lbCustomerMobileTitle.Text = "Customer Mobile";
            this.lbCustomerMobileTitle.TextAlign = ContentAlignment.MiddleRight;
            this.tbCustomerMobile.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.tbCustomerMobile.Location = new Point(320, 178);
            this.tbCustomerMobile.Name = "tbCustomerMobile";
            this.tbCustomerMobile.Size = new Size(400, 22);
            this.tbCustomerMobile.TabIndex = 13;
            this.tbCustomerMobile.MaxLength = 50;
            this.tbCustomerMobile.Enter += new EventHandler(this.TextBox_Enter);
            this.tbCustomerMobile.KeyPress += new KeyPressEventHandler(this.TextBox_KeyPress);
            this.lbProductDetailTitle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbProductDetailTitle.Location = new Point(10, 206);
            this.lbProductDetailTitle.Name = "lbProductDetailTitle";
            this.lbProductDetailTitle.Size = new Size(300, 22);
            this.lbProductDetailTitle.TabIndex = 14;
            this.lbProductDetailTitle.Text = "Product Detail (ข้อมูลสินค้าที่รับซ่อม)";
            this.lbProductDetailTitle.TextAlign = ContentAlignment.MiddleRight;
            this.tbProductDetail.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.tbProductDetail.Location = new Point(320, 206);
            this.tbProductDetail.Name = "tbProductDetail";
            this.tbProductDetail.Size = new Size(400, 22);
            this.tbProductDetail.TabIndex = 15;
            this.tbProductDetail.MaxLength = 200;
            this.tbProductDetail.Enter += new EventHandler(this.TextBox_Enter);
            this.tbProductDetail.KeyPress += new KeyPressEventHandler(this.TextBox_KeyPress);
            this.lbGroupNameTitle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbGroupNameTitle.Location = new Point(10, 234);
            this.lbGroupNameTitle.Name = "lbGroupNameTitle";
            this.lbGroupNameTitle.Size = new Size(300, 22);
            this.lbGroupNameTitle.TabIndex = 16;
            this.lbGroupNameTitle.Text = "Group (กลุ่ม/ประเภท)";
            this.lbGroupNameTitle.TextAlign = ContentAlignment.MiddleRight;
            this.tbGroupName.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.tbGroupName.Location = new Point(320, 234);
            this.tbGroupName.Name = "tbGroupName";
            this.tbGroupName.Size = new Size(400, 22);
            this.tbGroupName.TabIndex = 17;
            this.tbGroupName.MaxLength = 50;
            this.tbGroupName.Enter += new EventHandler(this.TextBox_Enter);
            this.tbGroupName.KeyPress += new KeyPressEventHandler(this.TextBox_KeyPress);
            this.lbBrandNameTitle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbBrandNameTitle.Location = new Point(10, 262);
            this.lbBrandNameTitle.Name = "lbBrandNameTitle";
            this.lbBrandNameTitle.Size = new Size(300, 22);
            this.lbBrandNameTitle.TabIndex = 18;
            this.lbBrandNameTitle.Text = "Brand (ยี่ห้อ)";
            this.lbBrandNameTitle.TextAlign = ContentAlignment.MiddleRight;
            this.tbBrandName.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.tbBrandName.Location = new Point(320, 262);
            this.tbBrandName.Name = "tbBrandName";
            this.tbBrandName.Size = new Size(400, 22);
            this.tbBrandName.TabIndex = 19;
            this.tbBrandName.MaxLength = 50;
            this.tbBrandName.Enter += new EventHandler(this.TextBox_Enter);
            this.tbBrandName.KeyPress += new KeyPressEventHandler(this.TextBox_KeyPress);
            this.lbModelTitle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbModelTitle.Location = new Point(10, 290);
            this.lbModelTitle.Name = "lbModelTitle";
            this.lbModelTitle.Size = new Size(300, 22);
            this.lbModelTitle.TabIndex = 20;
            this.lbModelTitle.Text = "Model (รุ่น)";
            this.lbModelTitle.TextAlign = ContentAlignment.MiddleRight;
            this.tbModel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.tbModel.Location = new Point(320, 290);
            this.tbModel.Name = "tbModel";
            this.tbModel.Size = new Size(400, 22);
            this.tbModel.TabIndex = 21;
            this.tbModel.MaxLength = 50;
            this.tbModel.Enter += new EventHandler(this.TextBox_Enter);
            this.tbModel.KeyPress += new KeyPressEventHandler(this.TextBox_KeyPress);
            this.lbSNTitle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbSNTitle.Location = new Point(10, 318);
            this.lbSNTitle.Name = "lbSNTitle";
            this.lbSNTitle.Size = new Size(300, 22);
            this.lbSNTitle.TabIndex = 22;
            this.lbSNTitle.Text = "Serial Number";
            this.lbSNTitle.TextAlign = ContentAlignment.MiddleRight;
            this.tbSN.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.tbSN.Location = new Point(320, 318);
            this.tbSN.Name = "tbSN";
            this.tbSN.Size = new Size(400, 22);
            this.tbSN.TabIndex = 23;
            this.tbSN.MaxLength = 30;
            this.tbSN.Enter += new EventHandler(this.TextBox_Enter);
            this.tbSN.KeyPress += new KeyPressEventHandler(this.TextBox_KeyPress);
            this.lbAccessoryTitle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbAccessoryTitle.Location = new Point(10, 346);
            this.lbAccessoryTitle.Name = "lbAccessoryTitle";
            this.lbAccessoryTitle.Size = new Size(300, 22);
            this.lbAccessoryTitle.TabIndex = 24;
            this.lbAccessoryTitle.Text = "Accessory (อุปกรณ์ที่นำมา)";
            this.lbAccessoryTitle.TextAlign = ContentAlignment.MiddleRight;
            this.tbAccessory.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.tbAccessory.Location = new Point(320, 346);
            this.tbAccessory.Name = "tbAccessory";
            this.tbAccessory.Size = new Size(400, 22);
            this.tbAccessory.TabIndex = 25;
            this.tbAccessory.MaxLength = 100;
            this.tbAccessory.Enter += new EventHandler(this.TextBox_Enter);
            this.tbAccessory.KeyPress += new KeyPressEventHandler(this.TextBox_KeyPress);
            this.lbSymptomTitle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbSymptomTitle.Location = new Point(10, 374);
            this.lbSymptomTitle.Name = "lbSymptomTitle";
            this.lbSymptomTitle.Size = new Size(300, 22);
            this.lbSymptomTitle.TabIndex = 26;
            this.lbSymptomTitle.Text = "Symptom (อาการที่แจ้งซ่อม)";
            this.lbSymptomTitle.TextAlign = ContentAlignment.MiddleRight;
            this.tbSymptom.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.tbSymptom.Location = new Point(320, 374);
            this.tbSymptom.Name = "tbSymptom";
            this.tbSymptom.Size = new Size(400, 22);
            this.tbSymptom.TabIndex = 27;
            this.tbSymptom.MaxLength = 200;
            this.tbSymptom.Enter += new EventHandler(this.TextBox_Enter);
            this.tbSymptom.KeyPress += new KeyPressEventHandler(this.TextBox_KeyPress);
            this.lbDateFinishEstimateTitle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbDateFinishEstimateTitle.Location = new Point(10, 402);
            this.lbDateFinishEstimateTitle.Name = "lbDateFinishEstimateTitle";
            this.lbDateFinishEstimateTitle.Size = new Size(300, 22);
            this.lbDateFinishEstimateTitle.TabIndex = 28;
            this.lbDateFinishEstimateTitle.Text = "Date Finish Estimate (วันที่ซ่อมเสร็จโดยประมาณ)";
            this.lbDateFinishEstimateTitle.TextAlign = ContentAlignment.MiddleRight;
            this.dpDateFinishEstimate.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.dpDateFinishEstimate.Location = new Point(320, 402);
            this.dpDateFinishEstimate.Name = "dpDateFinishEstimate";
            this.dpDateFinishEstimate.Size = new Size(250, 22);
            this.dpDateFinishEstimate.TabIndex = 29;
            this.dpDateFinishEstimate.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dpDateFinishEstimate.Format = DateTimePickerFormat.Custom;
            this.lbOfficerTitle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbOfficerTitle.Location = new Point(10, 430);
            this.lbOfficerTitle.Name = "lbOfficerTitle";
            this.lbOfficerTitle.Size = new Size(300, 22);
            this.lbOfficerTitle.TabIndex = 30;
            this.lbOfficerTitle.Text = "Officer Name (พนักงานที่รับผิดชอบการซ่อม)";
            this.lbOfficerTitle.TextAlign = ContentAlignment.MiddleRight;
            this.cbOfficer.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbOfficer.Location = new Point(320, 430);
            this.cbOfficer.Name = "cbOfficer";
            this.cbOfficer.Size = new Size(400, 24);
            this.cbOfficer.TabIndex = 31;
            this.cbOfficer.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbOfficer.KeyPress += new KeyPressEventHandler(this.TextBox_KeyPress);
            this.lbFixDetailTitle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbFixDetailTitle.Location = new Point(10, 458);
            this.lbFixDetailTitle.Name = "lbFixDetailTitle";
            this.lbFixDetailTitle.Size = new Size(300, 22);
            this.lbFixDetailTitle.TabIndex = 32;
            this.lbFixDetailTitle.Text = "Fix Detail (ข้อมูลการซ่อม)";
            this.lbFixDetailTitle.TextAlign = ContentAlignment.MiddleRight;
            this.tbFixDetail.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.tbFixDetail.Location = new Point(320, 458);
            this.tbFixDetail.Name = "tbFixDetail";
            this.tbFixDetail.Size = new Size(400, 22);
            this.tbFixDetail.TabIndex = 33;
            this.tbFixDetail.MaxLength = 200;
            this.tbFixDetail.Enter += new EventHandler(this.TextBox_Enter);
            this.tbFixDetail.KeyPress += new KeyPressEventHandler(this.TextBox_KeyPress);
            this.lbCostRepairTitle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbCostRepairTitle.Location = new Point(10, 486);
            this.lbCostRepairTitle.Name = "lbCostRepairTitle";
            this.lbCostRepairTitle.Size = new Size(300, 22);
            this.lbCostRepairTitle.TabIndex = 34;
            this.lbCostRepairTitle.Text = "Estimate Cost (ค่าซ่อมโดยประมาณ)";
            this.lbCostRepairTitle.TextAlign = ContentAlignment.MiddleRight;
            this.tbCostRepair.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.tbCostRepair.Location = new Point(320, 486);
            this.tbCostRepair.Name = "tbCostRepair";
            this.tbCostRepair.Size = new Size(150, 22);
            this.tbCostRepair.TabIndex = 35;
            this.tbCostRepair.TextAlign = HorizontalAlignment.Right;
            this.tbCostRepair.Text = "0";
            this.tbCostRepair.Enter += new EventHandler(this.TextBox_Enter);
            this.tbCostRepair.KeyPress += new KeyPressEventHandler(this.tbCostRepair_KeyPress);
            this.lbDateFinishTitle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbDateFinishTitle.Location = new Point(10, 514);
            this.lbDateFinishTitle.Name = "lbDateFinishTitle";
            this.lbDateFinishTitle.Size = new Size(300, 22);
            this.lbDateFinishTitle.TabIndex = 36;
            this.lbDateFinishTitle.Text = "Date Finish (วันที่ซ่อมเสร็จ)";
            this.lbDateFinishTitle.TextAlign = ContentAlignment.MiddleRight;
            this.dpDateFinish.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.dpDateFinish.Location = new Point(320, 514);
            this.dpDateFinish.Name = "dpDateFinish";
            this.dpDateFinish.Size = new Size(250, 22);
            this.dpDateFinish.TabIndex = 37;
            this.dpDateFinish.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dpDateFinish.Format = DateTimePickerFormat.Custom;
            this.lbCommentTitle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbCommentTitle.Location = new Point(10, 542);
            this.lbCommentTitle.Name = "lbCommentTitle";
            this.lbCommentTitle.Size = new Size(300, 22);
            this.lbCommentTitle.TabIndex = 38;
            this.lbCommentTitle.Text = "Comment (หมายเหตุ)";
            this.lbCommentTitle.TextAlign = ContentAlignment.MiddleRight;
            this.tbComment.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.tbComment.Location = new Point(320, 542);
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new Size(400, 22);
            this.tbComment.TabIndex = 39;
            this.tbComment.MaxLength = 200;
            this.tbComment.Enter += new EventHandler(this.TextBox_Enter);
            this.tbComment.KeyPress += new KeyPressEventHandler(this.TextBox_KeyPress);
            this.btProductDetail.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btProductDetail.Location = new Point(725, 204);
            this.btProductDetail.Name = "btProductDetail";
            this.btProductDetail.Size = new Size(40, 26);
            this.btProductDetail.TabIndex = 40;
            this.btProductDetail.Text = "...";
            this.btProductDetail.Click += new EventHandler(this.btProductDetail_Click);
            this.btSymptom.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btSymptom.Location = new Point(725, 372);
            this.btSymptom.Name = "btSymptom";
            this.btSymptom.Size = new Size(40, 26);
            this.btSymptom.TabIndex = 41;
            this.btSymptom.Text = "...";
            this.btSymptom.Click += new EventHandler(this.btSymptom_Click);
            this.btOK.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btOK.Location = new Point(540, 580);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(110, 32);
            this.btOK.TabIndex = 42;
            this.btOK.Text = "&OK";
            this.btOK.BackColor = Color.Yellow;
            this.btOK.Image = Resources.OKsmall;
            this.btOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.btCancel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btCancel.Location = new Point(655, 580);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(110, 32);
            this.btCancel.TabIndex = 43;
            this.btCancel.Text = "&Cancel";
            this.btCancel.BackColor = Color.Salmon;
            this.btCancel.Image = Resources.Cancelsmall;
            this.btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new EventHandler(this.btCancel_Click);
            base.AutoScaleBaseSize = new Size(5, 13);
            base.ClientSize = new Size(780, 625);
            base.Controls.Add(this.btCancel);
            base.Controls.Add(this.btOK);
            base.Controls.Add(this.btSymptom);
            base.Controls.Add(this.btProductDetail);
            base.Controls.Add(this.tbComment);
            base.Controls.Add(this.lbCommentTitle);
            base.Controls.Add(this.dpDateFinish);
            base.Controls.Add(this.lbDateFinishTitle);
            base.Controls.Add(this.tbCostRepair);
            base.Controls.Add(this.lbCostRepairTitle);
            base.Controls.Add(this.tbFixDetail);
            base.Controls.Add(this.lbFixDetailTitle);
            base.Controls.Add(this.cbOfficer);
            base.Controls.Add(this.lbOfficerTitle);
            base.Controls.Add(this.dpDateFinishEstimate);
            base.Controls.Add(this.lbDateFinishEstimateTitle);
            base.Controls.Add(this.tbSymptom);
            base.Controls.Add(this.lbSymptomTitle);
            base.Controls.Add(this.tbAccessory);
            base.Controls.Add(this.lbAccessoryTitle);
            base.Controls.Add(this.tbSN);
            base.Controls.Add(this.lbSNTitle);
            base.Controls.Add(this.tbModel);
            base.Controls.Add(this.lbModelTitle);
            base.Controls.Add(this.tbBrandName);
            base.Controls.Add(this.lbBrandNameTitle);
            base.Controls.Add(this.tbGroupName);
            base.Controls.Add(this.lbGroupNameTitle);
            base.Controls.Add(this.tbProductDetail);
            base.Controls.Add(this.lbProductDetailTitle);
            base.Controls.Add(this.tbCustomerMobile);
            base.Controls.Add(this.lbCustomerMobileTitle);
            base.Controls.Add(this.tbCustomerTel);
            base.Controls.Add(this.lbCustomerTelTitle);
            base.Controls.Add(this.tbCustomerName);
            base.Controls.Add(this.lbCustomerNameTitle);
            base.Controls.Add(this.dpDateStart);
            base.Controls.Add(this.lbDateStartTitle);
            base.Controls.Add(this.cbJobStatus);
            base.Controls.Add(this.lbJobStatusTitle);
            base.Controls.Add(this.tbBillNumber);
            base.Controls.Add(this.lbBillNumberTitle);
            base.Controls.Add(this.lbID);
            base.Controls.Add(this.lbIDTitle);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "fRepairJobAddEdit";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Repair Job (งานรับซ่อม)";
            base.Load += new EventHandler(this.fRepairJobAddEdit_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

/*
 * Validates the edited fields of one bill-number row, writes them with a single UPDATE keyed by
 * bill type and the number in lBranchNumber, and on success copies the same values into the
 * parent's DataTable row under the grid's current row. The caller must set myClass, fParent,
 * lLoginONumber, lBillType, lBranchNumber and m_iMode before showing the form, because the Load
 * handler and btOK_Click both branch on m_iMode. Validation stops at the first failing field. A
 * database error leaves the parent row unchanged and the dialog open.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Edits one bill-number scheme of fAutorunBillNumber: m_iMode 0 a branch's (BillNumberRun,
    /// key BillType + BranchNumber, fParent.dtG01), m_iMode 1 a company's (BillNumberRunCompany,
    /// key BillType + CompanyID in lBranchNumber, fParent.dtGCompany; cbIncludeBranch is then
    /// "include the company"). The caller fills every box from the grid row before ShowDialog;
    /// OK saves the row and puts the values into the parent's grid row.
    /// </summary>
    public partial class fAutorunBillNumberEdit : Form
    {
        public MyClass myClass;
        public fAutorunBillNumber fParent;
        public long lLoginONumber = 0;
        public long lBillType = 0;
        public long lBranchNumber = 0;
        public int m_iMode = 0;

        public fAutorunBillNumberEdit()
        {
            InitializeComponent();
            // Month items run 1–12, day items 1–31 for every month, and digit items 1–10;
            // btOK_Click checks only these numeric ranges and requires at least 1 digit.
            for (int i = 1; i <= 12; i++)
            {
                cbBillMonth.Items.Add(i.ToString());
            }
            for (int i = 1; i <= 31; i++)
            {
                cbBillDay.Items.Add(i.ToString());
            }
            for (int i = 1; i <= 10; i++)
            {
                cbNumDigit.Items.Add(i.ToString());
            }
        }

        private void fAutorunBillNumberEdit_Load(object sender, EventArgs e)
        {
            // In company mode the include-branch box is relabelled and the client-ID pair is
            // hidden, though its SelectedIndex is still sent as @IncludeClientID, which only the
            // branch UPDATE uses.
            if (m_iMode == 1)
            {
                lbIncludeBranch.Text = "แทรกเลขบริษัท";
                lbIncludeClientID.Visible = false;
                cbIncludeClientID.Visible = false;
            }
        }

        /// <summary>
        /// WParam is compared instead of keyData, so Escape with any modifier also closes; nothing
        /// is saved.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Keys that myClass.CheckNumber rejects are marked handled and never reach the box.
        /// </summary>
        private void tbNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckNumber(e.KeyChar) == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Any text Convert.ToInt32 cannot parse, such as "" or "abc" or a value beyond int range,
        /// becomes 0, which then fails the matching range check in btOK_Click.
        /// </summary>
        private static int ReadInt(string strIn)
        {
            int iValue = 0;
            try
            {
                iValue = Convert.ToInt32(strIn);
            }
            catch
            {
                iValue = 0;
            }
            return iValue;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            int iBillMonth = ReadInt(cbBillMonth.Text);
            int iBillDay = ReadInt(cbBillDay.Text);
            int iNumDigit = ReadInt(cbNumDigit.Text);
            int iNextNumber = ReadInt(tbNextNumber.Text);
            string strMessage = "";
            bool bComplete = true;
            // strTable is used only to pick the DataTable in the parent's data set; the UPDATE
            // statements name their tables directly.
            string strTable = (m_iMode == 0) ? "BillNumberRun" : "BillNumberRunCompany";

            // The trimmed prefix is written back so the database and the grid row get the same
            // text; an empty prefix is stored as NULL in both.
            tbPrefix.Text = tbPrefix.Text.Trim();
            // Only the first failing field is reported; for example, month 13 with next number 0
            // shows just the month message.
            if (iBillMonth < 1 || iBillMonth > 12)
            {
                strMessage = "กรุณาเลือกเดือนของเลขที่บิล (1 - 12) !";
            }
            else if (iBillDay < 1 || iBillDay > 31)
            {
                strMessage = "กรุณาเลือกวันของเลขที่บิล (1 - 31) !";
            }
            else if (iNumDigit < 1)
            {
                strMessage = "กรุณาเลือกจำนวนหลักของตัวเลขที่นับ !";
            }
            else if (iNextNumber < 1)
            {
                strMessage = "เลขที่บิล หมายเลขถัดไป ต้องมากกว่า 0 !";
            }
            if (strMessage != "")
            {
                MessageBox.Show(strMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            cmd.Parameters.AddWithValue("@BillType", lBillType);
            // @Number holds a branch number in mode 0 and a company ID in mode 1, matching the
            // WHERE of the chosen statement.
            cmd.Parameters.AddWithValue("@Number", lBranchNumber);
            // The reset mode is stored as the raw list index, so -1 is sent if nothing is
            // selected.
            cmd.Parameters.AddWithValue("@ResetMode", cbResetMode.SelectedIndex);
            cmd.Parameters.AddWithValue("@BillYear", dpBillYear.Value.Date);
            cmd.Parameters.AddWithValue("@BillMonth", iBillMonth);
            cmd.Parameters.AddWithValue("@BillDay", iBillDay);
            cmd.Parameters.AddWithValue("@Prefix", tbPrefix.Text == "" ? (object)DBNull.Value : tbPrefix.Text);
            // Each include flag becomes 1 only for index 1; index 0 or no selection (-1) becomes
            // 0.
            cmd.Parameters.AddWithValue("@IncludeBranch", cbIncludeBranch.SelectedIndex == 1 ? 1 : 0);
            cmd.Parameters.AddWithValue("@IncludeClientID", cbIncludeClientID.SelectedIndex == 1 ? 1 : 0);
            cmd.Parameters.AddWithValue("@IncludeYear", cbIncludeYear.SelectedIndex == 1 ? 1 : 0);
            cmd.Parameters.AddWithValue("@IncludeMonth", cbIncludeMonth.SelectedIndex == 1 ? 1 : 0);
            cmd.Parameters.AddWithValue("@IncludeDay", cbIncludeDay.SelectedIndex == 1 ? 1 : 0);
            cmd.Parameters.AddWithValue("@NumDigit", iNumDigit);
            cmd.Parameters.AddWithValue("@NextNumber", iNextNumber);
            cmd.Parameters.AddWithValue("@LoginONumber", lLoginONumber);
            if (m_iMode == 0)
            {
                cmd.CommandText = "UPDATE BillNumberRun SET ResetMode=@ResetMode,BillYear=@BillYear,BillMonth=@BillMonth,BillDay=@BillDay,Prefix=@Prefix,IncludeBranch=@IncludeBranch,IncludeClientID=@IncludeClientID,IncludeYear=@IncludeYear,IncludeMonth=@IncludeMonth,IncludeDay=@IncludeDay,NumDigit=@NumDigit,NextNumber=@NextNumber,UONumber=@LoginONumber,UTime=GetDate() "
                    + "WHERE BillType=@BillType AND BranchNumber=@Number";
            }
            else
            {
                cmd.CommandText = "UPDATE BillNumberRunCompany SET ResetMode=@ResetMode,BillYear=@BillYear,BillMonth=@BillMonth,BillDay=@BillDay,Prefix=@Prefix,IncludeCompany=@IncludeBranch,IncludeYear=@IncludeYear,IncludeMonth=@IncludeMonth,IncludeDay=@IncludeDay,NumDigit=@NumDigit,NextNumber=@NextNumber,UONumber=@LoginONumber,UTime=GetDate() "
                    + "WHERE BillType=@BillType AND CompanyID=@Number";
            }

            // The connection is closed after the try whether or not the open or update succeeded.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                bComplete = false;
                strMessage = ex.Message;
            }
            conn.Close();
            this.Cursor = Cursors.Default;

            if (bComplete == false)
            {
                MessageBox.Show(strMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            Janus.Windows.GridEX.GridEX dtG = (m_iMode == 0) ? fParent.dtG01 : fParent.dtGCompany;
            DataTable dtRun = (m_iMode == 0) ? fParent.BillNumberRunDataSet.Tables[strTable] : fParent.BillNumberRunCompanyDataSet.Tables[strTable];
            // The grid's current row index is used as the position in dtRun, so the grid rows must
            // stay in the same order as the DataTable rows.
            DataRow row = dtRun.Rows[dtG.GetRow(dtG.Row).RowIndex];
            row["ResetMode"] = cbResetMode.SelectedIndex;
            row["BillYear"] = dpBillYear.Value.Date;
            row["BillMonth"] = iBillMonth;
            row["BillDay"] = iBillDay;
            row["Prefix"] = tbPrefix.Text == "" ? (object)DBNull.Value : tbPrefix.Text;
            // The DataTable gets booleans where the database got 1/0, and mode 1 writes the
            // company column name.
            row[(m_iMode == 0) ? "IncludeBranch" : "IncludeCompany"] = cbIncludeBranch.SelectedIndex == 1;
            if (m_iMode == 0)
            {
                row["IncludeClientID"] = cbIncludeClientID.SelectedIndex == 1;
            }
            row["IncludeYear"] = cbIncludeYear.SelectedIndex == 1;
            row["IncludeMonth"] = cbIncludeMonth.SelectedIndex == 1;
            row["IncludeDay"] = cbIncludeDay.SelectedIndex == 1;
            row["NumDigit"] = iNumDigit;
            row["NextNumber"] = iNextNumber;
            // The officer name and the client-side DateTime.Now stand in for the database's
            // UONumber and server GetDate(), so the shown time can differ slightly from the stored
            // one.
            row["UOName"] = myClass.GetOfficerName(lLoginONumber);
            row["UTime"] = DateTime.Now;
            dtG.AutoSizeColumns();

            MessageBox.Show("แก้ไขรายการเสร็จเรียบร้อยแล้ว", "Done", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // DialogResult OK tells the caller that the row was saved and the grid updated.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}

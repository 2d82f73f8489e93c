/*
 * Lists one branch's car checks for a date range in a Janus grid and opens the dialogs that act on
 * the current row. Load sets the range from the first of the server's current month to the
 * server's today and enables Add and Edit from one access right. It then calls SearchCarCheck,
 * which refills the shared CarCheckDataSet and rebinds the grid. Edit and Sell map the current
 * grid row back to a DataSet row through its RowIndex, and Print reads the ID cell of that row, so
 * all three need a filled "CarCheck" table. Among the dialogs, only the sale dialog is followed by
 * a fresh search.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Repair > Car Check (add-on): this branch's car checks of a period (table CarCheck with its car, owner and
    /// the sale that billed it). Add and edit go through fCarCheckAddEdit, which writes each change back into
    /// CarCheckDataSet; Car opens the car list; Print prints the current check's certificate (CarCheckPrint).
    /// </summary>
    public partial class fCarCheck : Form
    {
        /// <summary>
        /// Must be set by the caller before the form loads, because Load, the search query and
        /// every child dialog take the connection string, branch number and access checks from it.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Logged-in officer number; this form only passes it on to the dialogs it opens.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Holds the single table "CarCheck". Each search clears and refills this table rather than
        /// creating a new DataSet.
        /// </summary>
        public DataSet CarCheckDataSet = new DataSet();

        public fCarCheck()
        {
            InitializeComponent();
        }

        private void fCarCheck_Load(object sender, EventArgs e)
        {
            // Takes today from the database server's clock, not the workstation's. For example,
            // server day 15 of a month at 10:20 gives a start of day 1 of that month at 00:00 and
            // an end of day 15 with the time dropped.
            DateTime dt = myClass.GetServerDateTime();
            dpStartDate.Value = new DateTime(dt.Year, dt.Month, 1);
            dpEndDate.Value = dt.Date;
            // One right controls both Add and Edit. The double-click handler checks
            // btEdit.Enabled, so row editing follows the same right.
            bool bCanEdit = myClass.GetAccessLevelAllow("AddEditCancelCarCheck");
            btAdd.Enabled = bCanEdit;
            btEdit.Enabled = bCanEdit;
            SearchCarCheck();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ProcessCmdKey sees keys before the focused control, so Escape closes the form from
            // any control. Returning true marks the key as handled.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            SearchCarCheck();
        }

        /// <summary>This branch's checks made from the start date to the end of the end date, newest first.</summary>
        private void SearchCarCheck()
        {
            // The connection is closed after the try/catch, so it is closed both on success and
            // after an error that the catch reports.
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                // The LEFT OUTER JOINs keep a check in the list even when its car, owner, type,
                // district, province, sale or officers are missing, and those columns then come
                // back as DBNull. The sale is matched on branch and SellID together, so a check
                // without a sale shows empty SellPaid and SellStatus.
                cmd.CommandText = "SELECT CarCheck.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',CarCheck.ID,RTRIM(CarCheck.DocNumber) AS 'DocNumber',CarCheck.CheckDate,CarCheck.ExpireDate," +
                    "Sell.Paid AS 'SellPaid',Sell.Status AS 'SellStatus',CarCheck.CarID,RTRIM(Car.LicensePlate) AS 'LicensePlate',RTRIM(Car.MachineNo) AS 'MachineNo',RTRIM(Car.ChassisNo) AS 'ChassisNo'," +
                    "Car.CarTypeID,RTRIM(CarType.Name) AS 'CarTypeName',Car.CustomerID,RTRIM(Customer.Name) AS 'CustomerName',RTRIM(Car.Address) AS 'Address',Car.DistrictID,RTRIM(District.Name) AS 'DistrictName'," +
                    "Car.ProvinceID,RTRIM(Province.Name) AS 'ProvinceName',CarCheck.SellID,CarCheck.Status,RTRIM(COff.Name) AS 'COName',CarCheck.CTime,RTRIM(UOff.Name) AS 'UOName',CarCheck.UTime " +
                    "FROM CarCheck LEFT OUTER JOIN Branch ON CarCheck.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN Car ON CarCheck.CarID = Car.ID LEFT OUTER JOIN CarType ON Car.CarTypeID = CarType.ID " +
                    "LEFT OUTER JOIN Customer ON Car.CustomerID = Customer.CustomerNumber LEFT OUTER JOIN District ON Car.DistrictID = District.ID LEFT OUTER JOIN Province ON Car.ProvinceID = Province.ID " +
                    "LEFT OUTER JOIN Sell ON CarCheck.BranchNumber = Sell.BranchNumber AND CarCheck.SellID = Sell.SellNumber " +
                    "LEFT OUTER JOIN Officer COff ON CarCheck.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON CarCheck.UONumber = UOff.OfficerNumber " +
                    "WHERE CarCheck.BranchNumber = @BranchNumber AND CarCheck.CheckDate >= @StartDate AND CarCheck.CheckDate < @EndDate ORDER BY CarCheck.CheckDate DESC";
                cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                cmd.Parameters.AddWithValue("@StartDate", dpStartDate.Value.Date);
                // The end bound is the day after the end date, compared with an exclusive <, so
                // checks at any time on the end date are included. For example, an end date of day
                // 15 becomes day 16 00:00, and a check at day 15 23:59 still matches.
                cmd.Parameters.AddWithValue("@EndDate", dpEndDate.Value.Date.AddDays(1));
                // Clear removes the rows but keeps the table and its columns, and Fill then adds
                // the new result to that same "CarCheck" table.
                CarCheckDataSet.Clear();
                new SqlDataAdapter(cmd).Fill(CarCheckDataSet, "CarCheck");
                // RetrieveStructure rebuilds the grid columns from the bound table, so the hiding
                // and caption steps below must come after it on every search.
                dtG01.SetDataBinding(CarCheckDataSet, "CarCheck");
                dtG01.RetrieveStructure();
                // These ID and state columns stay in the table for EditRow and btSell_Click but
                // are hidden from the user. A name that the query does not return makes the
                // indexer fail, and the catch reports it.
                foreach (string strColumn in new[] { "BranchNumber", "CarID", "CarTypeID", "CustomerID", "DistrictID", "ProvinceID", "SellID", "SellPaid", "SellStatus", "Status" })
                {
                    dtG01.RootTable.Columns[strColumn].Visible = false;
                }
                dtG01.RootTable.Columns["BranchName"].Caption = "สาขา";
                dtG01.RootTable.Columns["DocNumber"].Caption = "เลขที่เอกสาร";
                dtG01.RootTable.Columns["CheckDate"].Caption = "วันที่ตรวจ";
                dtG01.RootTable.Columns["ExpireDate"].Caption = "วันหมดอายุ";
                dtG01.RootTable.Columns["LicensePlate"].Caption = "ทะเบียนรถ";
                dtG01.RootTable.Columns["MachineNo"].Caption = "เลขเครื่อง";
                dtG01.RootTable.Columns["ChassisNo"].Caption = "เลขตัวถัง";
                dtG01.RootTable.Columns["CarTypeName"].Caption = "ประเภทรถ";
                dtG01.RootTable.Columns["CustomerName"].Caption = "ลูกค้า";
                dtG01.RootTable.Columns["Address"].Caption = "ที่อยู่";
                dtG01.RootTable.Columns["DistrictName"].Caption = "อำเภอ";
                dtG01.RootTable.Columns["ProvinceName"].Caption = "จังหวัด";
                dtG01.RootTable.Columns["COName"].Caption = "Create Officer";
                dtG01.RootTable.Columns["CTime"].Caption = "Create Time";
                dtG01.RootTable.Columns["UOName"].Caption = "Update Officer";
                dtG01.RootTable.Columns["UTime"].Caption = "Update Time";
                dtG01.AutoSizeColumns();
                // Counts the rows the grid shows after binding.
                lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Mode 0 opens the dialog empty for a new check. This handler does not run a search after
        /// the dialog closes.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            fCarCheckAddEdit fAdd = new fCarCheckAddEdit();
            fAdd.fParent = this;
            fAdd.iMode = 0;
            fAdd.lLoginONumber = lLoginONumber;
            fAdd.myClass = myClass;
            fAdd.ShowDialog();
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            EditRow();
        }

        /// <summary>
        /// Double-click follows the same right as the Edit button, because Load set btEdit.Enabled
        /// from that right.
        /// </summary>
        private void dtG01_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            if (btEdit.Enabled)
            {
                EditRow();
            }
        }

        /// <summary>Opens the current check in fCarCheckAddEdit (mode 1) with its car, as that dialog's edit mode reads them.</summary>
        private void EditRow()
        {
            // With no rows there is no current row, so the RowIndex lookup below cannot be made.
            if (dtG01.RowCount == 0)
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The current grid row's RowIndex is used as the position in the table's Rows, so both
            // must list the checks in the same order.
            DataRow dr = CarCheckDataSet.Tables["CarCheck"].Rows[dtG01.GetRow(dtG01.Row).RowIndex];
            fCarCheckAddEdit fEdit = new fCarCheckAddEdit();
            fEdit.fParent = this;
            fEdit.iMode = 1;
            fEdit.lLoginONumber = lLoginONumber;
            fEdit.myClass = myClass;
            fEdit.lbID.Text = dr["ID"].ToString();
            fEdit.tbDocNumber.Text = dr["DocNumber"].ToString();
            // CheckDate, ExpireDate and CarID are converted without a null check, so they are
            // expected to hold values; Convert throws on DBNull.
            fEdit.dpCheckDate.Value = Convert.ToDateTime(dr["CheckDate"]);
            fEdit.dpExpireDate.Value = Convert.ToDateTime(dr["ExpireDate"]);
            fEdit.m_lCarID = Convert.ToInt64(dr["CarID"]);
            fEdit.lbCarID.Text = dr["CarID"].ToString();
            fEdit.lbLicensePlate.Text = dr["LicensePlate"].ToString();
            fEdit.lbMachineNo.Text = dr["MachineNo"].ToString();
            fEdit.lbChassisNo.Text = dr["ChassisNo"].ToString();
            // The IDs that come from outer joins become 0 when they are DBNull, so a car without a
            // type, owner, district or province still opens.
            fEdit.m_lCarTypeID = dr.IsNull("CarTypeID") ? 0 : Convert.ToInt64(dr["CarTypeID"]);
            fEdit.lbCarType.Text = dr["CarTypeName"].ToString();
            fEdit.m_lCustomerNumber = dr.IsNull("CustomerID") ? 0 : Convert.ToInt64(dr["CustomerID"]);
            fEdit.lbCustomerName.Text = dr["CustomerName"].ToString();
            fEdit.lbAddress.Text = dr["Address"].ToString();
            fEdit.m_lDistrictID = dr.IsNull("DistrictID") ? 0 : Convert.ToInt64(dr["DistrictID"]);
            fEdit.lbDistrict.Text = dr["DistrictName"].ToString();
            fEdit.m_lProvinceID = dr.IsNull("ProvinceID") ? 0 : Convert.ToInt64(dr["ProvinceID"]);
            fEdit.lbProvince.Text = dr["ProvinceName"].ToString();
            // The box is ticked when Status holds any value and cleared when it is DBNull; the
            // stored value itself is not read.
            fEdit.cbStatus.Checked = !dr.IsNull("Status");
            fEdit.ShowDialog();
        }

        private void btCarList_Click(object sender, EventArgs e)
        {
            // Opens the car list as a modal dialog; the check list is not searched again
            // afterwards.
            fCar f = new fCar();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.ShowDialog();
        }

        /// <summary>Opens the sale of the current check (fSell mode 6) for its car's owner; the sale's save writes its SellID into the check.</summary>
        private void btSell_Click(object sender, EventArgs e)
        {
            if (dtG01.RowCount == 0)
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการเปิดบิลขาย ก่อนกดปุ่ม Sell", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            DataRow dr = CarCheckDataSet.Tables["CarCheck"].Rows[dtG01.GetRow(dtG01.Row).RowIndex];
            fSell fSell1 = new fSell();
            fSell1.iMode = 6;
            fSell1.lLoginONumber = lLoginONumber;
            fSell1.myClass = myClass;
            fSell1.GetAccessLevel();
            fSell1.lCustomerNumber = Convert.ToInt64(dr["CustomerID"]);
            fSell1.lbCustomerName.Text = dr["CustomerName"].ToString();
            fSell1.m_lCarCheckID = Convert.ToInt64(dr["ID"]);
            fSell1.ShowDialog();
            // Runs the search again after the sale dialog closes, so SellPaid and SellStatus show
            // the state of the linked sale.
            SearchCarCheck();
        }

        private void btPrint_Click(object sender, EventArgs e)
        {
            if (dtG01.RowCount == 0)
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการพิมพ์ ก่อนกดปุ่ม Print", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            fPrinterSelect fPSct = new fPrinterSelect();
            fPSct.myClass = myClass;
            fPSct.lLoginONumber = lLoginONumber;
            // Only an OK result goes on to printing; closing the printer dialog in any other way
            // prints nothing.
            fPSct.m_lFormType = 7;
            fPSct.btSetupPaper.Visible = true;
            if (fPSct.ShowDialog() == DialogResult.OK)
            {
                CarCheckPrint ccp = new CarCheckPrint();
                ccp.myClass = myClass;
                ccp.iPaperSize = 4;     // the certificate is printed on the block form (PrintForm FormType 7)
                // Reads the ID from the grid cell directly, not through RowIndex as EditRow does.
                ccp.lID = Convert.ToInt64(dtG01.GetRow(dtG01.Row).Cells["ID"].Value);
                ccp.lBranchNumber = myClass.BranchNumber;
                // The printer name and the preview choice are read from the selection dialog after
                // it has returned OK.
                ccp.m_strPrinterName = fPSct.cbPrinter.Text;
                ccp.m_bPrintPreview = fPSct.cbPrintPreview.Checked;
                ccp.Print();
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

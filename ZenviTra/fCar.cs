/*
 * Lists, searches, adds and edits cars in a Janus grid bound to the Car table of CarDataSet. Its
 * car type, province and district combo boxes are fed from ListDataSet. On load it fills those
 * lookup lists, binds the grid to an empty query so its columns exist, then runs SearchCar, which
 * refills the same Car table and calls ShowCurrentCar to copy the selected row into the edit
 * boxes. Add and Save both go through SaveCar, which validates the boxes through SetCarParameters,
 * checks the licence plate against other cars in use, runs the SQL and searches for the saved
 * plate. In picker mode OKClick copies the current row into the public m_* fields and sets
 * DialogResult.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// The cars (table Car) that car checks are made for: each with its licence plate, machine and chassis numbers,
    /// car type, owner (a customer) and the owner's address. Cars are added and edited in the boxes under the list.
    /// In iMode 1 it is the car picker of fCarCheckAddEdit: OK returns the current car in the m_* fields.
    /// </summary>
    public partial class fCar : Form
    {
        /// <summary>
        /// Supplies the connection string, so the caller must set it before the form loads; the
        /// load, SearchCar, SaveCar and the list refresh all read it.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Officer number written as CONumber and UONumber when a car is saved, and handed on to
        /// the forms opened from here.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// 1 makes the form a picker: OK is shown, the title changes and a double-click on a row
        /// selects. Any other value means plain editing.
        /// </summary>
        public int iMode = 0;
        /// <summary>
        /// Holds the single table Car, created by the empty query in fCar_Load and refilled in
        /// place by SearchCar, so the grid's binding never has to change.
        /// </summary>
        public DataSet CarDataSet = new DataSet();
        /// <summary>
        /// Tables CarType, Province and District from FillLists. They are cleared and refilled
        /// rather than replaced, so the combo boxes bound to them follow the new rows.
        /// </summary>
        public DataSet ListDataSet = new DataSet();
        /// <summary>
        /// Read by the caller after DialogResult.OK. m_lCustomerID also holds the owner chosen in
        /// the edit boxes, set by ShowCurrentCar or btSelectCustomer_Click, where 0 means no owner
        /// chosen.
        /// </summary>
        public long m_lCarID = 0;
        public string m_strLicensePlate = "";
        public string m_strMachineNo = "";
        public string m_strChassisNo = "";
        public long m_lCarTypeID = 0;
        public string m_strCarTypeName = "";
        public long m_lCustomerID = 0;
        public string m_strCustomerName = "";
        public string m_strAddress = "";
        public long m_lDistrictID = 0;
        public string m_strDistrictName = "";
        public long m_lProvinceID = 0;
        public string m_strProvinceName = "";

        /// <summary>
        /// Shared head of every grid query; callers append a WHERE clause, hence the trailing
        /// space. LEFT joins keep a car whose type, customer, district, province or officer row is
        /// missing, with nulls in those name columns. Customer is joined on CustomerNumber, not on
        /// an ID.
        /// </summary>
        const string strSelect = "SELECT Car.ID,RTRIM(Car.LicensePlate) AS 'LicensePlate',RTRIM(Car.MachineNo) AS 'MachineNo',RTRIM(Car.ChassisNo) AS 'ChassisNo',Car.CarTypeID,RTRIM(CarType.Name) AS 'CarTypeName',Car.CustomerID,RTRIM(Customer.Name) AS 'CustomerName',RTRIM(Car.Address) AS 'Address',Car.DistrictID,RTRIM(District.Name) AS 'DistrictName',Car.ProvinceID,RTRIM(Province.Name) AS 'ProvinceName',Car.Status,RTRIM(COff.Name) AS 'COName',Car.CTime,RTRIM(UOff.Name) AS 'UOName',Car.UTime FROM Car LEFT OUTER JOIN CarType ON Car.CarTypeID = CarType.ID LEFT OUTER JOIN Customer ON Car.CustomerID = Customer.CustomerNumber LEFT OUTER JOIN District ON Car.DistrictID = District.ID LEFT OUTER JOIN Province ON Car.ProvinceID = Province.ID LEFT OUTER JOIN Officer COff ON Car.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON Car.UONumber = UOff.OfficerNumber ";

        public fCar()
        {
            InitializeComponent();
        }

        private void fCar_Load(object sender, EventArgs e)
        {
            // The adapter wraps cmd itself, so changing cmd's CommandText, here or through
            // da.SelectCommand in FillLists, changes what da fills.
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                FillLists(da);
                cbCarType.DisplayMember = "Name";
                cbCarType.ValueMember = "ID";
                cbCarType.DataSource = ListDataSet.Tables["CarType"];
                // Binding cbProvince can raise its SelectedIndexChanged, which filters the
                // District table, so FillLists must already have run.
                cbProvince.DisplayMember = "Name";
                cbProvince.ValueMember = "ID";
                cbProvince.DataSource = ListDataSet.Tables["Province"];
                // the grid's columns before the first search
                cmd.CommandText = strSelect + "WHERE Car.ID = 0";
                // Creates the Car table, with every column of strSelect but no rows; SearchCar
                // clears Tables["Car"] and expects it to exist.
                da.Fill(CarDataSet, "Car");
                dtG01.SetDataBinding(CarDataSet, "Car");
                // RetrieveStructure builds the grid columns from the bound table, so the Columns
                // lookups by name below can find them.
                dtG01.RetrieveStructure();
                // These IDs and Status stay in each row for ShowCurrentCar, OKClick and the save,
                // but the user doesn't see them.
                foreach (string strColumn in new[] { "CarTypeID", "CustomerID", "DistrictID", "ProvinceID", "Status" })
                {
                    dtG01.RootTable.Columns[strColumn].Visible = false;
                }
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
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached after the catch too, so the picker setup and the first search still run when
            // the load fails.
            conn.Close();
            this.Cursor = Cursors.Default;
            btOK.Visible = (iMode == 1);
            if (iMode == 1)
            {
                this.Text = "Select Car (เลือกรถ)";
            }
            // With an empty search box the pattern becomes '%%', which lists every car in use.
            SearchCar();
        }

        /// <summary>The car types, provinces and districts in use, into the combo boxes' lists.</summary>
        private void FillLists(SqlDataAdapter da)
        {
            // Clear empties the rows of every table but keeps the tables, so each Fill below
            // appends into the same table objects the combo boxes are bound to.
            ListDataSet.Clear();
            // Status IS NULL marks a row in use, as it does for Car, so only types, provinces and
            // districts in use are offered.
            da.SelectCommand.CommandText = "SELECT CarType.ID,RTRIM(CarType.Name) AS 'Name' FROM CarType WHERE CarType.Status IS NULL ORDER BY CarType.Name ASC";
            da.Fill(ListDataSet, "CarType");
            da.SelectCommand.CommandText = "SELECT Province.ID,RTRIM(Province.Name) AS 'Name' FROM Province WHERE Province.Status IS NULL ORDER BY Province.Name ASC";
            da.Fill(ListDataSet, "Province");
            // ProvinceID is kept so cbProvince_SelectedIndexChanged can narrow the districts to
            // one province.
            da.SelectCommand.CommandText = "SELECT District.ID,District.ProvinceID,RTRIM(District.Name) AS 'Name' FROM District WHERE District.Status IS NULL ORDER BY District.Name ASC";
            da.Fill(ListDataSet, "District");
        }

        /// <summary>Car types, or districts and (through fDistrictAddEdit) provinces, may be added, renamed or taken out of use in the list form, so the lists are read again whatever the result.</summary>
        private void ShowListAndFillLists(Form f)
        {
            f.ShowDialog();
            try
            {
                // A new adapter built from a command text and the connection string; FillLists
                // sets each command text itself, and Fill opens and closes the connection on its
                // own.
                FillLists(new SqlDataAdapter("", myClass.ConnectionString));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the car type list with this form's login and connection, then reloads the combo
        /// box lists.
        /// </summary>
        private void btAddEditCarType_Click(object sender, EventArgs e)
        {
            fCarType f = new fCarType();
            f.lLoginONumber = lLoginONumber;
            f.myClass = myClass;
            ShowListAndFillLists(f);
        }

        private void btAddEditDistrict_Click(object sender, EventArgs e)
        {
            fDistrict f = new fDistrict();
            f.lLoginONumber = lLoginONumber;
            f.myClass = myClass;
            ShowListAndFillLists(f);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // WParam carries the plain key code while keyData includes modifiers, so Escape closes
            // the form even with Shift or Ctrl held; returning true keeps the key from the focused
            // control.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Rebinds cbDistrict to a new view of District for the chosen province: province 12 gives
        /// the filter "ProvinceID = 12". A null SelectedValue becomes 0, matching districts whose
        /// ProvinceID is 0.
        /// </summary>
        private void cbProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataView dv = new DataView(ListDataSet.Tables["District"]);
            dv.RowFilter = "ProvinceID = " + Convert.ToInt32(cbProvince.SelectedValue ?? 0).ToString();
            cbDistrict.DisplayMember = "Name";
            cbDistrict.ValueMember = "ID";
            cbDistrict.DataSource = dv;
        }

        private void tbSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Char 13 is Enter, so pressing Enter in the search box searches like the button.
            if (e.KeyChar == (char)13)
            {
                SearchCar();
            }
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            SearchCar();
        }

        /// <summary>The cars in use whose licence plate, machine or chassis number or owner holds the search text.</summary>
        private void SearchCar()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                // One @Search pattern is tested against four columns. Customer.Name comes through
                // the LEFT join, so for a car without a customer row the name is NULL and only the
                // car's own columns can match.
                cmd.CommandText = strSelect + "WHERE Car.Status IS NULL AND (Car.LicensePlate LIKE @Search OR Car.MachineNo LIKE @Search OR Car.ChassisNo LIKE @Search OR Customer.Name LIKE @Search) ORDER BY Car.LicensePlate ASC";
                // Trimmed text wrapped in %: "AB 12" becomes "%AB 12%", a substring match; a % or
                // _ typed by the user keeps its LIKE meaning.
                cmd.Parameters.AddWithValue("@Search", "%" + tbSearch.Text.Trim() + "%");
                // Clearing keeps the table and the grid binding, and the Fill below appends the
                // new result.
                CarDataSet.Tables["Car"].Clear();
                new SqlDataAdapter(cmd).Fill(CarDataSet, "Car");
                dtG01.AutoSizeColumns();
                // The count is taken from the grid after the fill.
                lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            this.Cursor = Cursors.Default;
            // Runs even after an error. With no rows, ShowCurrentCar returns early and the boxes
            // keep their old values.
            ShowCurrentCar();
        }

        /// <summary>
        /// Looks up the grid's current row in Tables["Car"] by its RowIndex. Returns null when the
        /// grid has no rows or no current row (Row below 0); ShowCurrentCar, btSave_Click and
        /// OKClick all check for that.
        /// </summary>
        private DataRow CurrentRow()
        {
            if (dtG01.RowCount == 0 || dtG01.Row < 0)
            {
                return null;
            }
            return CarDataSet.Tables["Car"].Rows[dtG01.GetRow(dtG01.Row).RowIndex];
        }

        private void dtG01_SelectionChanged(object sender, EventArgs e)
        {
            ShowCurrentCar();
        }

        /// <summary>The current car into the boxes for editing.</summary>
        private void ShowCurrentCar()
        {
            DataRow dr = CurrentRow();
            if (dr == null)
            {
                return;
            }
            tbLicensePlate.Text = dr["LicensePlate"].ToString();
            tbMachineNo.Text = dr["MachineNo"].ToString();
            tbChassisNo.Text = dr["ChassisNo"].ToString();
            cbCarType.SelectedValue = dr["CarTypeID"];
            // Keeps the row's owner, so a Save without picking a customer writes the same owner
            // back.
            m_lCustomerID = Convert.ToInt64(dr["CustomerID"]);
            lbCustomerName.Text = dr["CustomerName"].ToString();
            tbAddress.Text = dr["Address"].ToString();
            // Province is set before district because the province change rebinds cbDistrict to
            // that province's districts; only then can DistrictID be selected.
            cbProvince.SelectedValue = dr["ProvinceID"];
            cbDistrict.SelectedValue = dr["DistrictID"];
            // Checked means the car is out of use (Status not null); btSave_Click writes it back
            // as 1 or NULL.
            cbStatus.Checked = !dr.IsNull("Status");
        }

        private void btSelectCustomer_Click(object sender, EventArgs e)
        {
            // fCustomer in iMode 1 acts as a picker. On OK its customer number becomes the owner
            // for the next Add or Save, and the label shows the name.
            fCustomer newForm = new fCustomer();
            newForm.iMode = 1;
            newForm.WindowState = FormWindowState.Normal;
            newForm.lLoginONumber = lLoginONumber;
            newForm.myClass = myClass;
            if (newForm.ShowDialog() == DialogResult.OK)
            {
                m_lCustomerID = Convert.ToInt32(newForm.sCustomerNumber);
                lbCustomerName.Text = newForm.sName;
            }
        }

        /// <summary>The boxes' values as the Car row's parameters; false (with its message) when a box the car needs is empty.</summary>
        private bool SetCarParameters(SqlCommand cmd)
        {
            // Checks run in screen order and stop at the first empty one, so the message names a
            // single field. Address is the one value allowed to be empty.
            string strMissing = "";
            if (tbLicensePlate.Text.Trim() == "") strMissing = "ทะเบียนรถ";
            else if (tbMachineNo.Text.Trim() == "") strMissing = "เลขเครื่อง";
            else if (tbChassisNo.Text.Trim() == "") strMissing = "เลขตัวถัง";
            else if (cbCarType.SelectedValue == null) strMissing = "ประเภทรถ";
            else if (m_lCustomerID == 0) strMissing = "ลูกค้า";
            else if (cbProvince.SelectedValue == null) strMissing = "จังหวัด";
            else if (cbDistrict.SelectedValue == null) strMissing = "อำเภอ";
            if (strMissing != "")
            {
                MessageBox.Show("กรุณาป้อน " + strMissing + " ก่อนกดปุ่ม !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Parameters are added only after every check passes, and on a false return SaveCar
            // stops without running cmd.
            cmd.Parameters.AddWithValue("@LicensePlate", tbLicensePlate.Text.Trim());
            cmd.Parameters.AddWithValue("@MachineNo", tbMachineNo.Text.Trim());
            cmd.Parameters.AddWithValue("@ChassisNo", tbChassisNo.Text.Trim());
            cmd.Parameters.AddWithValue("@CarTypeID", Convert.ToInt32(cbCarType.SelectedValue));
            cmd.Parameters.AddWithValue("@CustomerID", m_lCustomerID);
            cmd.Parameters.AddWithValue("@Address", tbAddress.Text.Trim());
            cmd.Parameters.AddWithValue("@DistrictID", Convert.ToInt32(cbDistrict.SelectedValue));
            cmd.Parameters.AddWithValue("@ProvinceID", Convert.ToInt32(cbProvince.SelectedValue));
            // On insert this fills both the creating and the updating officer; on update only the
            // updating one.
            cmd.Parameters.AddWithValue("@LoginONumber", lLoginONumber);
            return true;
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            // The new ID is one more than the highest ID in Car, worked out inside the same INSERT
            // … SELECT: an empty table gives 0 + 1 = 1, and a highest ID of 41 gives 42. Passing 0
            // as the ID makes the plate check compare against every car.
            SaveCar("INSERT INTO Car(ID,LicensePlate,MachineNo,ChassisNo,CarTypeID,CustomerID,Address,DistrictID,ProvinceID,CONumber,UONumber,CTime,UTime) " +
                "SELECT COALESCE(MAX(ID),0) + 1,@LicensePlate,@MachineNo,@ChassisNo,@CarTypeID,@CustomerID,@Address,@DistrictID,@ProvinceID,@LoginONumber,@LoginONumber,GetDate(),GetDate() FROM Car", 0);
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // Updates the car selected in the grid with the values in the boxes, not the values in
            // the grid row.
            DataRow dr = CurrentRow();
            if (dr == null)
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // cbStatus goes into the SQL text as 1 or NULL, where NULL puts the car back in use. A
            // car saved as out of use then drops out of the refreshed list, since SearchCar shows
            // only cars in use.
            SaveCar("UPDATE Car SET LicensePlate = @LicensePlate,MachineNo = @MachineNo,ChassisNo = @ChassisNo,CarTypeID = @CarTypeID,CustomerID = @CustomerID,Address = @Address,DistrictID = @DistrictID,ProvinceID = @ProvinceID,Status = " + (cbStatus.Checked ? "1" : "NULL") + ",UONumber = @LoginONumber,UTime = GetDate() WHERE ID = @ID", Convert.ToInt32(dr["ID"]));
        }

        /// <summary>Adds (lID 0) or updates the car, refusing a licence plate that another car in use has; then lists it.</summary>
        private void SaveCar(string strSql, int lID)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            // An empty required box ends here with its message, before any connection is opened.
            if (!SetCarParameters(cmd))
            {
                return;
            }
            // Added for inserts too, with 0, because the plate check below uses @ID to leave out
            // the car being edited.
            cmd.Parameters.AddWithValue("@ID", lID);
            string strError = "";
            try
            {
                conn.Open();
                // Counts other cars in use with the same plate. Cars out of use don't block it,
                // and leaving out @ID lets an edit keep its own plate.
                cmd.CommandText = "SELECT COUNT(*) FROM Car WHERE Car.LicensePlate = @LicensePlate AND Car.Status IS NULL AND Car.ID <> @ID";
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    strError = "ทะเบียนรถ " + tbLicensePlate.Text.Trim() + " มีอยู่ในฐานข้อมูลแล้ว ไม่สามารถเพิ่มซ้ำได้!";
                }
                else
                {
                    // The same command and parameters serve both the check and the write.
                    cmd.CommandText = strSql;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // Database errors and the duplicate-plate message share strError, so both end in
                // one message box and skip the refresh.
                strError = ex.Message;
            }
            conn.Close();
            if (strError != "")
            {
                MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The saved plate becomes the search text, so the list shows that car along with any
            // others whose columns contain it.
            tbSearch.Text = tbLicensePlate.Text.Trim();
            SearchCar();
        }

        private void dtG01_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            // Outside picker mode a double-click does nothing.
            if (iMode == 1)
            {
                OKClick();
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            OKClick();
        }

        /// <summary>
        /// Copies the current row into the m_* fields. Setting DialogResult to OK closes a form
        /// shown with ShowDialog and returns OK to its caller.
        /// </summary>
        private void OKClick()
        {
            DataRow dr = CurrentRow();
            if (dr == null)
            {
                MessageBox.Show("กรุณาเลือกรถ ก่อนกดปุ่ม OK", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            m_lCarID = Convert.ToInt64(dr["ID"]);
            m_strLicensePlate = dr["LicensePlate"].ToString();
            m_strMachineNo = dr["MachineNo"].ToString();
            m_strChassisNo = dr["ChassisNo"].ToString();
            m_lCarTypeID = Convert.ToInt64(dr["CarTypeID"]);
            m_strCarTypeName = dr["CarTypeName"].ToString();
            m_lCustomerID = Convert.ToInt64(dr["CustomerID"]);
            m_strCustomerName = dr["CustomerName"].ToString();
            m_strAddress = dr["Address"].ToString();
            m_lDistrictID = Convert.ToInt64(dr["DistrictID"]);
            m_strDistrictName = dr["DistrictName"].ToString();
            m_lProvinceID = Convert.ToInt64(dr["ProvinceID"]);
            m_strProvinceName = dr["ProvinceName"].ToString();
            this.DialogResult = DialogResult.OK;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

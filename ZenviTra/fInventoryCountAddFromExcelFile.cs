/*
 * Imports an inventory count from one worksheet of an Excel file. The user picks a file and a
 * sheet, then maps sheet columns to lookup keys (product ID, code, barcode, name, serial) and to a
 * quantity. OK adds each row's quantity to the branch's InventoryCount table. The sheet is loaded
 * through myClass into SheetDataSet's "Sheet" table, which feeds the grid and the column combo
 * boxes. After an import, each row's Success and Reason cells show its outcome, and failed rows
 * are painted yellow. Column choices can be saved to a small text file in the current directory
 * and read back from it. myClass and fParent must be assigned before the form loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Janus.Windows.GridEX;

namespace ZenviTra {
    public partial class fInventoryCountAddFromExcelFile : Form {
        #region Define

        /// <summary>
        /// Its btRefreshClick is called after an import that added at least one row, so the count
        /// screen shows the new quantities.
        /// </summary>
        public fInventoryCount fParent;
        /// <summary>
        /// Supplies the connection string, branch number, permission checks, Excel loaders and
        /// decimal formatting used throughout this form. The Load handler dereferences it, so it
        /// must be assigned before the form is shown.
        /// </summary>
        public MyClass myClass;

        public long lLoginONumber = 0;

        /// <summary>
        /// Guard for LoadExcelSheetToDataSet, which does nothing while this is false. It starts
        /// false, so no sheet can load before a file has been chosen.
        /// </summary>
        private bool m_bDocbSheets_SelectedIndexChanged = false;
        /// <summary>
        /// Label colour for a mapping combo whose choice is a real column (index above 0); the
        /// other colour goes with the placeholder entry.
        /// </summary>
        private Color m_ColorSelect = Color.Blue;
        private Color m_ColorNotSelect = SystemColors.ControlText;


        /// <summary>
        /// Holds the current worksheet in a table named "Sheet". The loader fills it, the grid
        /// binds to it, deletions edit it, and OKClick reads the mapped cells and writes Success
        /// and Reason back into it.
        /// </summary>
        public DataSet SheetDataSet = new DataSet();

        /// <summary>
        /// Default combo indexes read from the column file: 0 is the placeholder and n selects
        /// "Column n". They are applied only after a file is opened, and only when they still fit
        /// the refreshed combo lists.
        /// </summary>
        int m_iColumnProductCode = 0;
        int m_iColumnBarcode = 0;
        int m_iColumnProductName = 0;
        int m_iColumnSerialNumber = 0;
        int m_iColumnNumber = 0;
        /// <summary>
        /// Set only when the column file was read to its end without an exception; while it is
        /// false the saved defaults are never applied.
        /// </summary>
        bool m_bHaveDefaultAssignColumn = false;
        bool m_bCanCopyGridDataToClipboard = false;

        #endregion

        #region Constructor

        public fInventoryCountAddFromExcelFile() {
            InitializeComponent();
        }

        #endregion

        #region FormMain_Event

        /// <summary>
        /// Shows the serial mapping controls only when myClass allows serials and fills every
        /// mapping combo with just the placeholder, because no sheet is loaded yet. OK and Delete
        /// stay hidden until a sheet loads.
        /// </summary>
        private void fInventoryCountAddFromExcelFile_Load(object sender, System.EventArgs e) {
            if (myClass.bCanUseSerial) {
                lbSerialNumber.Visible = true;
                cbSerialNumber.Visible = true;
                lbSerialNumberHint.Visible = true;
            } else {
                lbSerialNumber.Visible = false;
                cbSerialNumber.Visible = false;
                lbSerialNumberHint.Visible = false;
            }

            // Without the CopyGridDataToClipboard permission, the copy menu item stays disabled
            // for the life of the form.
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            if (m_bCanCopyGridDataToClipboard == false) {
                ctCopy.Enabled = false;
            }


            ReCalculateComboBoxValue();
            ShowOrHideButton(false);
            lbImportDetail.Visible = false;

            // Read Default Assign Column From File
            ReadDefaultAssignColumnFromFile();
        }

        /// <summary>
        /// Handles Escape before any child control sees it, so the form closes even while a combo
        /// box or the grid has focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // Check for ESC    
            if (msg.WParam.ToInt32() == 27) {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Function

        /// <summary>
        /// Rebuilds all six mapping combos from the current sheet; each keeps its previous choice
        /// when that index still exists.
        /// </summary>
        private void ReCalculateComboBoxValue() {
            InitDataInComboBox(cbProductIDCondition);
            InitDataInComboBox(cbProductCode);
            InitDataInComboBox(cbBarcode);
            InitDataInComboBox(cbProductName);
            InitDataInComboBox(cbSerialNumber);
            InitDataInComboBox(cbNumber);
        }

        /// <summary>
        /// Entry 0 is the placeholder meaning no column; entries 1..n read "Column 1".."Column n",
        /// where n is the table's column count minus two, so the last two columns are never
        /// offered. OKClick uses the text after "Column " as the DataTable column name, so the
        /// loaded columns must be named by these numbers. Example: a 6-column table gives the
        /// placeholder plus Column 1 to Column 4; a previous choice of 5 no longer fits and falls
        /// back to 0, while a choice of 3 is kept.
        /// </summary>
        private void InitDataInComboBox(ComboBox ComboBoxIn) {
            int SelectedIndex = 0;

            // SelectedIndex is -1 on a combo that has never been filled; the range check below
            // turns that into 0.
            SelectedIndex = ComboBoxIn.SelectedIndex;

            ComboBoxIn.Items.Clear();
            ComboBoxIn.Items.Add("- ไม่ระบุ -");

            // With no sheet loaded, only the placeholder is added.
            if (SheetDataSet.Tables["Sheet"] != null) {
                for (int i = 0; i < (SheetDataSet.Tables["Sheet"].Columns.Count - 2); i++) {
                    ComboBoxIn.Items.Add("Column " + (i + 1).ToString());
                }
            }

            if (SelectedIndex >= 0 && SelectedIndex < ComboBoxIn.Items.Count) {
                ComboBoxIn.SelectedIndex = SelectedIndex;
            } else {
                ComboBoxIn.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Delete and OK appear together once a sheet has loaded and are hidden again after an
        /// import.
        /// </summary>
        private void ShowOrHideButton(bool ShowOrHide) {
            btDelete.Visible = ShowOrHide;
            btOK.Enabled = ShowOrHide;
            btOK.Visible = ShowOrHide;
        }

        /// <summary>
        /// Parses lines of the form "Key = n", as btSaveToDefaultAssignColumn_Click writes them.
        /// Each line is split on single spaces, so token 0 is the key and token 2 the index. A line
        /// with fewer than three tokens, or a non-numeric index, sets that field to 0. Unknown keys
        /// are ignored, and a repeated key keeps its last value. The serial index is read only when
        /// serials are enabled; otherwise it stays 0.
        /// </summary>
        void ReadDefaultAssignColumnFromFile() {
            System.IO.StreamReader MyFileToRead = null;
            String TextLine = "";
            String[] SplitText = new String[50];
            bool bDbRead = false;

            try {
                // The file is opened relative to the current directory, which btFileName_Click
                // restores after its dialog. The StreamReader(Stream, Encoding) constructor
                // detects a byte-order mark, so the UTF-16 file written by the save button is read
                // as UTF-16 despite the Default encoding passed here.
                MyFileToRead = new System.IO.StreamReader(System.IO.File.OpenRead("inventorycountexcelcolumn.dat"), System.Text.Encoding.Default);
                MyFileToRead.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);

                while (MyFileToRead.EndOfStream != true) {
                    SplitText[0] = "";
                    SplitText[1] = "";
                    SplitText[2] = "";

                    TextLine = MyFileToRead.ReadLine();
                    SplitText = TextLine.Split(' ');
                    if (SplitText[0] == "ProductCode") {
                        try {
                            m_iColumnProductCode = Convert.ToInt32(SplitText[2]);
                        } catch {
                            m_iColumnProductCode = 0;
                        }
                    }
                    if (SplitText[0] == "Barcode") {
                        try {
                            m_iColumnBarcode = Convert.ToInt32(SplitText[2]);
                        } catch {
                            m_iColumnBarcode = 0;
                        }
                    }
                    if (SplitText[0] == "ProductName") {
                        try {
                            m_iColumnProductName = Convert.ToInt32(SplitText[2]);
                        } catch {
                            m_iColumnProductName = 0;
                        }
                    }
                    if (myClass.bCanUseSerial) {
                        if (SplitText[0] == "SerialNumber") {
                            try {
                                m_iColumnSerialNumber = Convert.ToInt32(SplitText[2]);
                            } catch {
                                m_iColumnSerialNumber = 0;
                            }
                        }
                    }
                    if (SplitText[0] == "Number") {
                        try {
                            m_iColumnNumber = Convert.ToInt32(SplitText[2]);
                        } catch {
                            m_iColumnNumber = 0;
                        }
                    }
                }
                bDbRead = true;
            } catch { }
            if (bDbRead) {
                MyFileToRead.Close();
                m_bHaveDefaultAssignColumn = true;
            }
        }

        #endregion

        #region btFileName_Click

        /// <summary>
        /// Lets the user pick a workbook, lists its sheet names in cbSheets, loads the first sheet
        /// once and then applies any saved column defaults.
        /// </summary>
        private void btFileName_Click(object sender, System.EventArgs e) {
            String MyCurrentDir;
            String[] SheetsName = null;

            OpenFileDialog MyDialogBoxOpenFileDialog = new OpenFileDialog();
            MyDialogBoxOpenFileDialog.Filter = "Excel Files (*.xls;*.xlsx)|*.xls;*.xlsx;|All files (*.*)|*.*";
            // The file dialog can change the process's current directory. It is saved here and
            // restored at the end, so the column file is still found relative to the original
            // directory.
            MyCurrentDir = System.IO.Directory.GetCurrentDirectory();
            MyDialogBoxOpenFileDialog.InitialDirectory = MyCurrentDir;
            if (MyDialogBoxOpenFileDialog.ShowDialog() == DialogResult.OK) {
                lbFileName.Text = MyDialogBoxOpenFileDialog.FileName;

                if (lbFileName.Text != "") {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    // If the sheet names cannot be read, cbSheets and the grid keep their previous
                    // contents.
                    if (myClass.LoadWorksheetsNameFromExcelFileToArray(lbFileName.Text, out SheetsName)) {
                        // Setting cbSheets.SelectedIndex below would trigger a load through the
                        // change handler. Clearing the guard first means the sheet is loaded only
                        // once, by the explicit call further down.
                        m_bDocbSheets_SelectedIndexChanged = false;

                        cbSheets.Items.Clear();
                        for (int i = 0; i < SheetsName.Length; i++) {
                            cbSheets.Items.Add(SheetsName[i]);
                        }
                        if (cbSheets.Items.Count > 0) {
                            cbSheets.SelectedIndex = 0;
                        }

                        m_bDocbSheets_SelectedIndexChanged = true;

                        if (cbSheets.Items.Count > 0) {
                            LoadExcelSheetToDataSet();
                        }
                    }
                    this.Cursor = System.Windows.Forms.Cursors.Default;

                    // Applied after the sheet load because LoadExcelSheetToDataSet rebuilds the
                    // combos. A saved index is used only when it is below the combo's item count:
                    // a saved 7 is ignored when the combo holds 6 items (placeholder plus Column 1
                    // to 5). With serials disabled, the serial index stays 0, which selects the
                    // placeholder of the hidden combo.
                    if (m_bHaveDefaultAssignColumn) {
                        if (m_iColumnProductCode < cbProductCode.Items.Count) {
                            cbProductCode.SelectedIndex = m_iColumnProductCode;
                        }
                        if (m_iColumnBarcode < cbBarcode.Items.Count) {
                            cbBarcode.SelectedIndex = m_iColumnBarcode;
                        }
                        if (m_iColumnProductName < cbProductName.Items.Count) {
                            cbProductName.SelectedIndex = m_iColumnProductName;
                        }
                        if (m_iColumnSerialNumber < cbSerialNumber.Items.Count) {
                            cbSerialNumber.SelectedIndex = m_iColumnSerialNumber;
                        }
                        if (m_iColumnNumber < cbNumber.Items.Count) {
                            cbNumber.SelectedIndex = m_iColumnNumber;
                        }
                    }
                }
            }
            System.IO.Directory.SetCurrentDirectory(MyCurrentDir);
        }

        #endregion

        #region cbSheets_SelectedIndexChanged

        /// <summary>
        /// Loads the newly chosen sheet; the call is ignored while btFileName_Click is refilling
        /// the sheet list.
        /// </summary>
        private void cbSheets_SelectedIndexChanged(object sender, System.EventArgs e) {
            LoadExcelSheetToDataSet();
        }

        #endregion

        #region LoadExcelSheetToDataSet

        /// <summary>
        /// Reads sheet number SelectedIndex + 1 into SheetDataSet, because the loader takes a
        /// 1-based sheet number. It then rebinds the grid to the "Sheet" table. Success and Reason
        /// stay hidden until an import fills them. The combos are rebuilt because the column count
        /// can differ between sheets, and OK and Delete become available.
        /// </summary>
        private void LoadExcelSheetToDataSet() {
            if (m_bDocbSheets_SelectedIndexChanged) {
                if (lbFileName.Text != "") {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    this.Text = "Add Buy From Excel File (เพิ่มข้อมูลสินค้าที่ต้องการซื้อจากไฟล์ Excel)";

                    if (myClass.LoadWorksheetFromExcelFileToDataSet(lbFileName.Text, (cbSheets.SelectedIndex + 1), SheetDataSet, true)) {
                        // Clearing the structure and the root table's columns before rebinding
                        // drops the previous sheet's layout, so RetrieveStructure builds columns
                        // from the new table only.
                        dtGSheet.ClearStructure();
                        if (dtGSheet.RootTable != null) {
                            dtGSheet.RootTable.Columns.Clear();
                        }
                        dtGSheet.SetDataBinding(SheetDataSet, "Sheet");
                        dtGSheet.RetrieveStructure();

                        SetColumnColor();
                        ChangeColumnCaption();
                        ShowOrHideColumn(false);
                        dtGSheet.AutoSizeColumns();
                        lbNumberItems.Text = dtGSheet.RowCount.ToString() + " รายการ";

                        ReCalculateComboBoxValue();
                        ShowOrHideButton(true);
                        lbImportDetail.Visible = false;
                    }

                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
        }

        private void SetColumnColor() {
        }
        /// <summary>
        /// Gives the Reason column its caption; the column holds the text OKClick writes for each
        /// row that could not be added.
        /// </summary>
        private void ChangeColumnCaption() {
            dtGSheet.RootTable.Columns["Reason"].Caption = "สาเหตุที่เพิ่มรายการไม่ได้";
        }

        /// <summary>
        /// Called with false while columns are being mapped and with true after an import, when the
        /// cells hold results.
        /// </summary>
        private void ShowOrHideColumn(bool ShowOrHide) {
            dtGSheet.RootTable.Columns["Success"].Visible = ShowOrHide;
            dtGSheet.RootTable.Columns["Reason"].Visible = ShowOrHide;
        }

        #endregion

        #region btDelete_Click

        /// <summary>
        /// Deletes the grid's selected rows from the table. The code takes
        /// GetRow(position).RowIndex as the row's index in the Sheet table. All matching DataRows
        /// are collected first and deleted afterwards, so no deletion can shift the positions that
        /// later selected items refer to.
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e) {
            if (dtGSheet.RowCount > 0) {
                DataRow[] SelectedDataset = new DataRow[dtGSheet.SelectedItems.Count];
                for (int i = 0; i < dtGSheet.SelectedItems.Count; i++) {
                    SelectedDataset[i] = SheetDataSet.Tables["Sheet"].Rows[dtGSheet.GetRow(dtGSheet.SelectedItems[i].Position).RowIndex];
                }

                // Delete only marks each row. The AcceptChanges call that follows removes the
                // marked rows from Rows, so OKClick's index loop never reaches a deleted row,
                // whose fields would throw when read.
                for (int i = 0; i < SelectedDataset.Length; i++) {
                    SelectedDataset[i].Delete();
                }

                //Commit Delete
                SheetDataSet.Tables["Sheet"].AcceptChanges();

                lbNumberItems.Text = dtGSheet.RowCount.ToString() + " รายการ";
            }
        }

        #endregion

        #region dtGSheet_FormattingRow

        /// <summary>
        /// Paints a record row yellow when its Success cell is false; after an import this marks
        /// the rows that were not added.
        /// </summary>
        private void dtGSheet_FormattingRow(object sender, RowLoadEventArgs e) {
            if (e.Row.RowType == RowType.Record) {
                bool Success = false;

                Success = Convert.ToBoolean(e.Row.Cells["Success"].Value);
                if (Success == false) {
                    Janus.Windows.GridEX.GridEXFormatStyle MyStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    MyStyle.BackColor = Color.Yellow;
                    e.Row.RowStyle = MyStyle;
                }
            }
        }

        #endregion

        #region ctMenuStrip_Click

        /// <summary>
        /// Copies the grid's clip text to the clipboard through the text box: its text is set,
        /// selected and then copied.
        /// </summary>
        private void ctCopy_Click(object sender, EventArgs e) {
            tbCopy.Text = dtGSheet.GetClipString();
            tbCopy.SelectAll();
            tbCopy.Copy();
        }

        /// <summary>
        /// Selects every row by position, which lets the delete button act on the whole sheet.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, EventArgs e) {
            dtGSheet.SelectedItems.Clear();
            for (int i = 0; i < dtGSheet.RowCount; i++) {
                dtGSheet.SelectedItems.Add(i);
            }
        }

        #endregion

        #region cbcbProductCode, cbBarcode, cbProductName, cbSerialNumber or cbNumber_KeyPress

        /// <summary>
        /// Enter moves focus through the mapping combos in a loop: code, barcode, name, serial when
        /// visible, number, then back to code. The product ID combo is not part of this loop.
        /// </summary>
        private void cbProductCode_KeyPress(object sender, KeyPressEventArgs e) {
            //Enter
            if (e.KeyChar == Convert.ToChar(Keys.Return)) {
                cbBarcode.Focus();
            }
        }

        private void cbBarcode_KeyPress(object sender, KeyPressEventArgs e) {
            //Enter
            if (e.KeyChar == Convert.ToChar(Keys.Return)) {
                cbProductName.Focus();
            }
        }

        private void cbProductName_KeyPress(object sender, KeyPressEventArgs e) {
            //Enter
            if (e.KeyChar == Convert.ToChar(Keys.Return)) {
                // The serial combo is skipped when serials are disabled and the combo is hidden.
                if (cbSerialNumber.Visible) {
                    cbSerialNumber.Focus();
                } else {
                    cbNumber.Focus();
                }
            }
        }

        private void cbSerialNumber_KeyPress(object sender, KeyPressEventArgs e) {
            //Enter
            if (e.KeyChar == Convert.ToChar(Keys.Return)) {
                cbNumber.Focus();
            }
        }

        private void cbNumber_KeyPress(object sender, KeyPressEventArgs e) {
            //Enter
            if (e.KeyChar == Convert.ToChar(Keys.Return)) {
                cbProductCode.Focus();
            }
        }

        #endregion

        #region cbSerialNumber_SelectedIndexChanged

        /// <summary>
        /// Turns the label blue when a column is chosen and restores the default text colour for
        /// the placeholder, so mapped fields stand out. The handlers that follow apply the same
        /// rule to their own combos.
        /// </summary>
        private void cbProductCode_SelectedIndexChanged(object sender, EventArgs e) {
            if (cbProductCode.SelectedIndex > 0) {
                lbProductCode.ForeColor = m_ColorSelect;
            } else {
                lbProductCode.ForeColor = m_ColorNotSelect;
            }
        }

        private void cbBarcode_SelectedIndexChanged(object sender, EventArgs e) {
            if (cbBarcode.SelectedIndex > 0) {
                lbBarcode.ForeColor = m_ColorSelect;
            } else {
                lbBarcode.ForeColor = m_ColorNotSelect;
            }
        }

        private void cbProductName_SelectedIndexChanged(object sender, EventArgs e) {
            if (cbProductName.SelectedIndex > 0) {
                lbProductName.ForeColor = m_ColorSelect;
            } else {
                lbProductName.ForeColor = m_ColorNotSelect;
            }
        }

        private void cbSerialNumber_SelectedIndexChanged(object sender, EventArgs e) {
            if (cbSerialNumber.SelectedIndex > 0) {
                lbSerialNumber.ForeColor = m_ColorSelect;
            } else {
                lbSerialNumber.ForeColor = m_ColorNotSelect;
            }
        }

        private void cbNumber_SelectedIndexChanged(object sender, EventArgs e) {
            if (cbNumber.SelectedIndex > 0) {
                lbNumber.ForeColor = m_ColorSelect;
            } else {
                lbNumber.ForeColor = m_ColorNotSelect;
            }
        }

        #endregion

        #region btSaveToDefaultAssignColumn_Click

        /// <summary>
        /// Saves the current combo indexes as one "Key = n" line each, which
        /// ReadDefaultAssignColumnFromFile parses back; index 0 means no column. The product ID
        /// combo is not saved. The serial index is written even when serials are disabled.
        /// </summary>
        private void btSaveToDefaultAssignColumn_Click(object sender, System.EventArgs e) {
            System.IO.StreamWriter MyFile = null;
            bool bDbWrite = false;
            string ErrorMessage = "";
            string MyString = "";

            try {
                // The false argument overwrites the file, so earlier settings are replaced, not
                // appended. The file is written as UTF-16.
                MyFile = new System.IO.StreamWriter("inventorycountexcelcolumn.dat", false, System.Text.Encoding.Unicode);

                MyString = "ProductCode" + " = " + cbProductCode.SelectedIndex;
                MyFile.WriteLine(MyString);

                MyString = "Barcode" + " = " + cbBarcode.SelectedIndex;
                MyFile.WriteLine(MyString);

                MyString = "ProductName" + " = " + cbProductName.SelectedIndex;
                MyFile.WriteLine(MyString);

                MyString = "SerialNumber" + " = " + cbSerialNumber.SelectedIndex;
                MyFile.WriteLine(MyString);

                MyString = "Number" + " = " + cbNumber.SelectedIndex;
                MyFile.WriteLine(MyString);

                bDbWrite = true;
            } catch (Exception Err) {
                // On a write failure, the exception message is shown in place of the saved
                // confirmation.
                ErrorMessage = Err.Message;
            }

            if (bDbWrite) {
                MyFile.Close();
                MessageBox.Show("บันทึก เป็นค่าเริ่มต้น เรียบร้อยแล้ว.", "Save message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } else {
                MessageBox.Show(ErrorMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region btCancel_Click

        private void btCancel_Click(object sender, System.EventArgs e) {
            Close();
        }

        #endregion

        #region btOK_Click

        private void btOK_Click(object sender, System.EventArgs e) {
            OKClick();
        }

        /// <summary>
        /// Imports every row of the Sheet table. After the checks and a confirmation, it opens one
        /// connection and processes each row in turn. For a row, it reads the mapped cells, finds
        /// the product's PN through a chain of lookups, validates quantity and serial, then adds
        /// the quantity to InventoryCount. Success and Reason are recorded in the row. A failed
        /// check stores a message that is shown at the end.
        /// </summary>
        private void OKClick() {
            SqlConnection MyConnectionSql = new SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnectionSql.CreateCommand();
            SqlDataReader MyReader;
            bool bTestOK = true;
            String ErrorMessage = "";
            String ProductIDCondition = "";
            String ProductCodeColumn = "";
            String BarcodeColumn = "";
            String ProductNameColumn = "";
            String SerialNumberColumn = "";
            String NumberColumn = "";
            int iColumn = 0;
            string sProductCode = "";
            string sBarcode = "";
            string sProductName = "";
            string sSerialNumber = "";
            string sUnit = "";
            decimal dNumber = 0;
            // Stock units per counted unit. It stays 1 except when the barcode matches a
            // ProductUnit row, where that unit's pack size multiplies the quantity.
            decimal dNumSPerLUnit = 1;
            long glPN = 0;
            long iTotalStockRecord = 0;
            long iTotalStockRecordOK = 0;
            DataRow dr = null;
            long lItem = 0;
            bool bAllowDecimal = false;
            int iRow = 0;
            bool bCanInsertNewRow = true;
            DataRow[] dr2;

            string ColorName = "";
            string SizeName = "";
            long lProductColorID = 0;
            string sProductColorName = "";

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // Test Condition
            if (bTestOK) {
                // At least one lookup column must be mapped: product ID, code, barcode, name or
                // serial.
                if (cbProductIDCondition.SelectedIndex == 0 && cbProductCode.SelectedIndex == 0 && cbBarcode.SelectedIndex == 0 && cbProductName.SelectedIndex == 0 && cbSerialNumber.SelectedIndex == 0) {
                    bTestOK = false;
                    ErrorMessage = "กรุณาเลือก Condition (เงื่อนไขในการค้นหาสินค้า)\nก่อนกดปุ่ม OK !";
                    cbBarcode.Focus();
                }
            }

            // Test Number
            if (bTestOK) {
                // A quantity column is always required, so each row's quantity comes from its cell
                // rather than from the default of 1 set in the loop.
                if (cbNumber.SelectedIndex == 0) {
                    bTestOK = false;
                    ErrorMessage = "กรุณาระบุ Number (จำนวน)\nก่อนกดปุ่ม OK !";
                    cbNumber.Focus();
                }
            }

            //  Confirm for Add From Excel File to Stock Out
            if (bTestOK) {
                if (MessageBox.Show("คุณต้องการ Import ข้อมูลลงรายการตรวจนับสินค้า ใช่หรือไม่?", "Question Message",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
                } else {
                    // Answering No stores an empty message, so no error box appears at the end.
                    bTestOK = false;
                    ErrorMessage = "";
                }
            }

            // The connection stays open for the whole loop and is closed after it, whatever the
            // outcome.
            if (bTestOK) {
                try {
                    MyConnectionSql.Open();
                } catch (Exception Err) {
                    bTestOK = false;
                    ErrorMessage = Err.Message;
                }
            }
            if (bTestOK) {
                // Each chosen entry's text after "Column " becomes the DataTable column name used
                // to read cells, so "Column 12" gives "12". An unmapped field keeps an empty name
                // and is skipped for every row.
                ProductIDCondition = "";
                if (cbProductIDCondition.SelectedIndex > 0) {
                    ProductIDCondition = cbProductIDCondition.Text.Substring(7); //Remove 7 Begin of Word is "Column "
                }
                ProductCodeColumn = "";
                if (cbProductCode.SelectedIndex > 0) {
                    ProductCodeColumn = cbProductCode.Text.Substring(7); //Remove 7 Begin of Word is "Column "
                }
                BarcodeColumn = "";
                if (cbBarcode.SelectedIndex > 0) {
                    BarcodeColumn = cbBarcode.Text.Substring(7); //Remove 7 Begin of Word is "Column "
                }
                ProductNameColumn = "";
                if (cbProductName.SelectedIndex > 0) {
                    ProductNameColumn = cbProductName.Text.Substring(7); //Remove 7 Begin of Word is "Column "
                }
                SerialNumberColumn = "";
                if (cbSerialNumber.SelectedIndex > 0) {
                    SerialNumberColumn = cbSerialNumber.Text.Substring(7); //Remove 7 Begin of Word is "Column "
                }
                NumberColumn = "";
                if (cbNumber.SelectedIndex > 0) {
                    NumberColumn = cbNumber.Text.Substring(7); //Remove 7 Begin of Word is "Column "
                }

                try {
                    // The bar's maximum is the row count and its value the current zero-based
                    // index. DoEvents lets the bar repaint and keeps the window responsive during
                    // the database calls.
                    pbPercent.Visible = true;
                    pbPercent.Maximum = SheetDataSet.Tables["Sheet"].Rows.Count;
                    pbPercent.Minimum = 0;
                    pbPercent.Value = 0;

                    for (int iIndex = 0; iIndex < SheetDataSet.Tables["Sheet"].Rows.Count; iIndex++) {
                        pbPercent.Value = iIndex;
                        Application.DoEvents();
                        // Product ID
                        iTotalStockRecord = 0;
                        // Here iTotalStockRecord holds the PN read from the ID column. A cell that
                        // does not convert to an integer gives 0, which skips the ID lookup.
                        if (ProductIDCondition != "") {
                            try {
                                iTotalStockRecord = Convert.ToInt32(SheetDataSet.Tables["Sheet"].Rows[iIndex][ProductIDCondition]);
                            } catch {
                                iTotalStockRecord = 0;
                            }
                        }
                        // Product Code
                        sProductCode = "";
                        // Text fields are trimmed at the end and cut to 50, 50, 100 and 30
                        // characters for code, barcode, name and serial.
                        if (ProductCodeColumn != "") {
                            sProductCode = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[iIndex][ProductCodeColumn]).TrimEnd();
                        }
                        if (sProductCode.Length > 50) {
                            sProductCode = sProductCode.Substring(0, 50); //Limit 50 Character
                        }

                        // Barcode
                        sBarcode = "";
                        if (BarcodeColumn != "") {
                            sBarcode = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[iIndex][BarcodeColumn]).TrimEnd();
                        }
                        if (sBarcode.Length > 50) {
                            sBarcode = sBarcode.Substring(0, 50); //Limit 50 Character
                        }

                        // Product Name
                        sProductName = "";
                        if (ProductNameColumn != "") {
                            sProductName = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[iIndex][ProductNameColumn]).TrimEnd();
                        }
                        if (sProductName.Length > 100) {
                            sProductName = sProductName.Substring(0, 100); //Limit 100 Character
                        }

                        // Number
                        dNumber = 1;
                        // The cell is converted to decimal and re-parsed through myClass's
                        // decimal-places format string. A cell that fails either step gives 0,
                        // which the pre-test later rejects as not above zero.
                        if (NumberColumn != "") {
                            try {
                                dNumber = Convert.ToDecimal(SheetDataSet.Tables["Sheet"].Rows[iIndex][NumberColumn]);
                                dNumber = Convert.ToDecimal(dNumber.ToString(myClass.GetDecimalPlacesFormatString()));
                            } catch {
                                dNumber = 0;
                            }
                        }

                        // Serial Number
                        sSerialNumber = "";
                        if (SerialNumberColumn != "") {
                            // Serials are upper-cased before lookup and insertion, so "ab12" and
                            // "AB12" count as the same serial.
                            sSerialNumber = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[iIndex][SerialNumberColumn]).TrimEnd().ToUpper();
                        }
                        if (sSerialNumber.Length > 30) {
                            sSerialNumber = sSerialNumber.Substring(0, 30); //Limit 30 Character
                        }
                        // A serial identifies one piece, so any quantity the sheet gives for that
                        // row is replaced by 1.
                        if (sSerialNumber != "") {
                            dNumber = 1;
                        }

                        //--------------------------
                        // Search Product
                        //--------------------------
                        this.Text = "กำลังเพิ่มรายการที่ " + iIndex.ToString() + " / " + SheetDataSet.Tables["Sheet"].Rows.Count.ToString();
                        // Lookups run in a fixed order, each only while no PN has been found. The
                        // order is: serial in StockSerial for this branch, product ID,
                        // Product.Barcode, JoinBarcode, ProductUnit barcode, product code, product
                        // name. Every step except ProductUnit is skipped for rows with a serial.
                        // So a serial row that StockSerial does not match can still be found
                        // through a pack barcode.
                        glPN = 0;
                        dNumSPerLUnit = 1; //Defaut is 1
                        bAllowDecimal = false;
                        if (sSerialNumber != "") {
                            // TOP 1 with ORDER BY PN picks the lowest PN when the same serial
                            // exists under several products in this branch.
                            MyCommand.CommandText = "SELECT TOP 1 StockSerial.PN,RTRIM(Product.SUnit) AS 'SUnit',StockSerial.ProductColorID,RTRIM(ProductColor.Name) AS 'ProductColorName' FROM StockSerial LEFT OUTER JOIN Product ON StockSerial.PN = Product.PN LEFT OUTER JOIN ProductColor ON StockSerial.ProductColorID = ProductColor.ID WHERE StockSerial.SN = @SN AND BranchNumber = " + myClass.BranchNumber.ToString() + " ORDER BY StockSerial.PN ASC";
                            MyCommand.Parameters.Clear();
                            MyCommand.Parameters.AddWithValue("@SN", sSerialNumber);
                            MyReader = MyCommand.ExecuteReader();
                            if (MyReader.Read()) {
                                iColumn = MyReader.GetOrdinal("PN");
                                glPN = MyReader.GetInt32(iColumn);
                                iColumn = MyReader.GetOrdinal("SUnit");
                                sUnit = MyReader.GetString(iColumn).TrimEnd();
                                dNumSPerLUnit = 1;
                                iColumn = MyReader.GetOrdinal("ProductColorID");
                                if (!MyReader.IsDBNull(iColumn)) {
                                    lProductColorID = MyReader.GetInt32(iColumn);
                                } else {
                                    lProductColorID = 0;
                                }
                                iColumn = MyReader.GetOrdinal("ProductColorName");
                                if (!MyReader.IsDBNull(iColumn)) {
                                    sProductColorName = MyReader.GetString(iColumn).TrimEnd();
                                } else {
                                    sProductColorName = "";
                                }
                            }
                            MyReader.Close();
                        }
                        if (glPN == 0 && sSerialNumber == "") {
                            if (iTotalStockRecord != 0) {
                                // Reached only when the ID cell gave a non-zero PN; the row is
                                // found only if that PN exists in Product.
                                MyCommand.CommandText = "SELECT Product.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM Product WHERE Product.PN = " + iTotalStockRecord.ToString();
                                MyReader = MyCommand.ExecuteReader();
                                if (MyReader.Read()) {
                                    glPN = MyReader.GetInt32(0);
                                    sUnit = MyReader.GetString(1).TrimEnd();
                                    dNumSPerLUnit = 1;
                                }
                                MyReader.Close();
                            }
                        }
                        if (glPN == 0 && sSerialNumber == "") {
                            if (sBarcode != "") {
                                MyCommand.CommandText = "SELECT Product.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM Product WHERE Product.Barcode = @Barcode";
                                MyCommand.Parameters.Clear();
                                MyCommand.Parameters.AddWithValue("@Barcode", sBarcode);
                                MyReader = MyCommand.ExecuteReader();
                                if (MyReader.Read()) {
                                    glPN = MyReader.GetInt32(0);
                                    sUnit = MyReader.GetString(1).TrimEnd();
                                    dNumSPerLUnit = 1;
                                }
                                MyReader.Close();
                            }
                        }
                        if (glPN == 0 && sSerialNumber == "") {
                            if (sBarcode != "") {
                                MyCommand.CommandText = "SELECT JoinBarcode.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM JoinBarcode LEFT OUTER JOIN Product ON JoinBarcode.PN = Product.PN WHERE JoinBarcode.Barcode = @Barcode";
                                MyCommand.Parameters.Clear();
                                MyCommand.Parameters.AddWithValue("@Barcode", sBarcode);
                                MyReader = MyCommand.ExecuteReader();
                                if (MyReader.Read()) {
                                    glPN = MyReader.GetInt32(0);
                                    sUnit = MyReader.GetString(1).TrimEnd();
                                    dNumSPerLUnit = 1;
                                }
                                MyReader.Close();
                            }
                        }
                        if (glPN == 0) {
                            if (sBarcode != "") {
                                // A barcode on a ProductUnit row belongs to a larger unit, and its
                                // NumSPerLUnit becomes the multiplier. Example: a pack barcode
                                // with NumSPerLUnit 12 and a sheet quantity of 3 adds 36 to the
                                // count.
                                MyCommand.CommandText = "SELECT ProductUnit.PN,RTRIM(ProductUnit.LUnit) AS 'LUnit',ProductUnit.NumSPerLUnit FROM ProductUnit WHERE ProductUnit.Barcode = @Barcode";
                                MyCommand.Parameters.Clear();
                                MyCommand.Parameters.AddWithValue("@Barcode", sBarcode);
                                MyReader = MyCommand.ExecuteReader();
                                if (MyReader.Read()) {
                                    glPN = MyReader.GetInt32(0);
                                    sUnit = MyReader.GetString(1).TrimEnd();
                                    dNumSPerLUnit = MyReader.GetDecimal(2);
                                }
                                MyReader.Close();
                            }
                        }
                        if (glPN == 0 && sSerialNumber == "") {
                            if (sProductCode != "") {
                                MyCommand.CommandText = "SELECT Product.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM Product WHERE Product.ProductCode = @ProductCode";
                                MyCommand.Parameters.Clear();
                                MyCommand.Parameters.AddWithValue("@ProductCode", sProductCode);
                                MyReader = MyCommand.ExecuteReader();
                                if (MyReader.Read()) {
                                    glPN = MyReader.GetInt32(0);
                                    sUnit = MyReader.GetString(1).TrimEnd();
                                    dNumSPerLUnit = 1;
                                }
                                MyReader.Close();
                            }
                        }
                        if (glPN == 0 && sSerialNumber == "") {
                            if (sProductName != "") {
                                // Names need not be unique, so TOP 1 with ORDER BY PN takes the
                                // lowest matching PN.
                                MyCommand.CommandText = "SELECT TOP 1 Product.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM Product WHERE Product.Name = @ProductName ORDER BY Product.PN ASC";
                                MyCommand.Parameters.Clear();
                                MyCommand.Parameters.AddWithValue("@ProductName", sProductName);
                                MyReader = MyCommand.ExecuteReader();
                                if (MyReader.Read()) {
                                    glPN = MyReader.GetInt32(0);
                                    sUnit = MyReader.GetString(1).TrimEnd();
                                    dNumSPerLUnit = 1;
                                }
                                MyReader.Close();
                            }
                        }

                        // With a PN found, the row is validated and written. Otherwise the else
                        // branch marks it failed, with a reason text that differs between rows
                        // with and without a serial.
                        if (glPN != 0) {
                            // Code, barcode and name are reloaded from Product, so the count
                            // line shows database values rather than the sheet text.
                            MyCommand.CommandText = "SELECT RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',Product.AllowDecimal FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE Product.PN = " + glPN.ToString();
                            MyReader = MyCommand.ExecuteReader();
                            if (MyReader.Read()) {
                                iColumn = MyReader.GetOrdinal("ProductCode");
                                if (!MyReader.IsDBNull(iColumn)) {
                                    sProductCode = MyReader.GetString(iColumn).TrimEnd();
                                } else {
                                    sProductCode = "";
                                }
                                iColumn = MyReader.GetOrdinal("Barcode");
                                if (!MyReader.IsDBNull(iColumn)) {
                                    sBarcode = MyReader.GetString(iColumn).TrimEnd();
                                } else {
                                    sBarcode = "";
                                }
                                iColumn = MyReader.GetOrdinal("Name");
                                if (!MyReader.IsDBNull(iColumn)) {
                                    sProductName = MyReader.GetString(iColumn).TrimEnd();
                                } else {
                                    sProductName = "";
                                }
                                iColumn = MyReader.GetOrdinal("ProductColorName");
                                if (!MyReader.IsDBNull(iColumn)) {
                                    ColorName = MyReader.GetString(iColumn).TrimEnd();
                                } else {
                                    ColorName = "";
                                }
                                iColumn = MyReader.GetOrdinal("ProductSizeName");
                                if (!MyReader.IsDBNull(iColumn)) {
                                    SizeName = MyReader.GetString(iColumn).TrimEnd();
                                } else {
                                    SizeName = "";
                                }
                                iColumn = MyReader.GetOrdinal("AllowDecimal");
                                // AllowDecimal is read as an integer; 0 forbids fractional
                                // quantities for this product.
                                if (MyReader.GetInt32(iColumn) == 0) {
                                    bAllowDecimal = false;
                                } else {
                                    bAllowDecimal = true;
                                }
                            }
                            MyReader.Close();

                            // Pre-Test
                            if (dNumber <= 0) {
                                SheetDataSet.Tables["Sheet"].Rows[iIndex]["Success"] = false;
                                SheetDataSet.Tables["Sheet"].Rows[iIndex]["Reason"] = "จำนวนต้องมากกว่า 0";
                            } else if (myClass.IsInteger(dNumber) == false && bAllowDecimal == false) {
                                SheetDataSet.Tables["Sheet"].Rows[iIndex]["Success"] = false;
                                SheetDataSet.Tables["Sheet"].Rows[iIndex]["Reason"] = "สินค้ารายการนี้ไม่อนุญาติให้ใช้จำนวนทศนิยม";
                            }

                            // Check for Serial Number Duplicate: a serial is counted once.
                            if (Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[iIndex]["Success"]) == true) {
                                // A serial already counted for this branch and PN fails as a
                                // duplicate. Within one sheet, two rows with the same serial and
                                // product behave differently: the first inserts into
                                // InventoryCountSN, so the second finds a count of 1 and fails.
                                if (sSerialNumber != "") {
                                    MyCommand.CommandText = "SELECT COUNT(*) FROM InventoryCountSN WHERE BranchNumber = @BranchNumber AND PN = @PN AND SN = @SN";
                                    MyCommand.Parameters.Clear();
                                    MyCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                                    MyCommand.Parameters.AddWithValue("@PN", glPN);
                                    MyCommand.Parameters.AddWithValue("@SN", sSerialNumber);
                                    if (Convert.ToInt32(MyCommand.ExecuteScalar()) != 0) {
                                        SheetDataSet.Tables["Sheet"].Rows[iIndex]["Success"] = false;
                                        SheetDataSet.Tables["Sheet"].Rows[iIndex]["Reason"] = "Serial Number ซ้ำ";
                                    }
                                }
                            }

                            // This read sees false if any check above failed. Otherwise it sees
                            // the value the row held before the import, so a row reaches the
                            // writes only if the loaded table holds true in its Success cell.
                            if (Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[iIndex]["Success"]) == true) {
                                //--------------------------
                                // Add the counted quantity (in stock units) to InventoryCount, the serial to InventoryCountSN
                                //--------------------------
                                MyCommand.Parameters.Clear();
                                // The same four parameters serve all three statements below.
                                // @Number is the sheet quantity times the unit multiplier,
                                // reformatted to the configured decimal places; for example, 2
                                // packs of 6 give 12.
                                MyCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                                MyCommand.Parameters.AddWithValue("@PN", glPN);
                                MyCommand.Parameters.AddWithValue("@Number", Convert.ToDecimal((dNumber * dNumSPerLUnit).ToString(myClass.GetDecimalPlacesFormatString())));
                                MyCommand.Parameters.AddWithValue("@SN", sSerialNumber);
                                if (sSerialNumber != "") {
                                    // The serial is recorded before the quantity is added, which
                                    // is what makes a later row with the same serial fail the
                                    // duplicate check.
                                    MyCommand.CommandText = "INSERT INTO InventoryCountSN(BranchNumber,PN,SN) VALUES(@BranchNumber,@PN,@SN)";
                                    MyCommand.ExecuteNonQuery();
                                }
                                // Adds to an existing count line for this branch and PN. When no
                                // line exists, the UPDATE affects 0 rows and the INSERT creates
                                // one. Example: a stored 5 plus 3 gives 8; with no stored line, 3
                                // is inserted. The statements run without a transaction, so an
                                // exception after this point leaves earlier rows already written.
                                MyCommand.CommandText = "UPDATE InventoryCount SET Number = Number + @Number WHERE BranchNumber = @BranchNumber AND PN = @PN";
                                if (MyCommand.ExecuteNonQuery() == 0) {
                                    MyCommand.CommandText = "INSERT INTO InventoryCount(BranchNumber,PN,Number) VALUES(@BranchNumber,@PN,@Number)";
                                    MyCommand.ExecuteNonQuery();
                                }

                                //--------------------------
                                // Success
                                //--------------------------
                                iTotalStockRecordOK++;
                                // Written explicitly so the row reads as added once the import
                                // finishes.
                                SheetDataSet.Tables["Sheet"].Rows[iIndex]["Success"] = true;
                            }
                        } else { //glPN = 0
                            SheetDataSet.Tables["Sheet"].Rows[iIndex]["Success"] = false;
                            if (sSerialNumber == "") {
                                SheetDataSet.Tables["Sheet"].Rows[iIndex]["Reason"] = "ไม่พบข้อมูลสินค้า";
                            } else {
                                SheetDataSet.Tables["Sheet"].Rows[iIndex]["Reason"] = "ไม่พบ Serial Number ในคลังสินค้า";
                            }
                        }
                    }

                    pbPercent.Value = 0;
                    pbPercent.Visible = false;

                } catch (Exception Err) {
                    bTestOK = false;
                    ErrorMessage = Err.Message;
                }
            }
            // Close runs on every path, including when Open failed or the user declined the
            // confirmation.
            MyConnectionSql.Close();
            this.Cursor = System.Windows.Forms.Cursors.Default;
            if (bTestOK) {
                // The parent refresh runs only when at least one row was added.
                if (iTotalStockRecordOK > 0) {
                    // The count screen reads the counted quantities again.
                    fParent.btRefreshClick();
                }
                ShowOrHideColumn(true);
                // OK is hidden after an import so the same rows cannot be added to the count
                // twice. Loading a sheet shows it again.
                ShowOrHideButton(false);
                // The failed count is the grid row count minus the rows added; for example, 10
                // rows with 7 added reports 3 failed.
                lbImportDetail.Text = "รายการทั้งหมด = " + dtGSheet.RowCount.ToString() + " รายการ, Import ข้อมูลสำเร็จ = " + iTotalStockRecordOK.ToString() + " รายการ, Import ข้อมูลไม่สำเร็จ = " + (dtGSheet.RowCount - iTotalStockRecordOK).ToString() + " รายการ";
                lbImportDetail.Visible = true;
                dtGSheet.AutoSizeColumns();

                MessageBox.Show("Import ข้อมูลเข้ารายการตรวจนับสินค้า เสร็จเรียบร้อยแล้ว.", "Program message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // DialogResult is set to OK only when every row was added, which closes a form
                // shown with ShowDialog. With any failure, the form stays open so the yellow rows
                // and their reasons can be read.
                if (iTotalStockRecordOK == dtGSheet.RowCount) {
                    this.DialogResult = DialogResult.OK;
                }
            } else {
                // An empty message means the user declined the confirmation, so no error box is
                // shown.
                if (ErrorMessage != "") {
                    MessageBox.Show(ErrorMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        #endregion

        #region cbProductIDCondition_SelectedIndexChanged

        /// <summary>
        /// Applies the same colouring rule as the other mapping combos to the product ID column.
        /// </summary>
        private void cbProductIDCondition_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (cbProductIDCondition.SelectedIndex > 0) {
                lbProductIDCondition.ForeColor = m_ColorSelect;
            } else {
                lbProductIDCondition.ForeColor = m_ColorNotSelect;
            }
        }

        #endregion
    }
}

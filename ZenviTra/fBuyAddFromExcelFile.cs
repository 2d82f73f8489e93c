/*
 * Loads one Excel worksheet into a grid, lets the user map its numbered columns to lookup keys and
 * values, and appends each sheet row to the parent purchase. The sheet table is shared by the
 * grid, by the mapping combos, which are rebuilt from its column count after each load, and by the
 * import, which writes Success and Reason back into it. On OK a SQL connection serves a chain of
 * product lookups per row, and each row is checked, then added as a new line, merged into the last
 * line, or marked failed. Column choices persist in a file in the current directory.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using Janus.Windows.GridEX;
using System.Data;

namespace ZenviTra
{
    /// <summary>
    /// Dialog that loads one worksheet from an Excel file into SheetDataSet. It maps sheet columns
    /// to lookup keys and values, and adds or merges each row into the parent purchase's BuyD,
    /// Product and BuySN tables, marking every sheet row with Success and Reason.
    /// </summary>
    public class fBuyAddFromExcelFile : System.Windows.Forms.Form
    {
        /// <summary>
        /// The import writes straight into this form's BuyDDataSet, ProductDataSet and BuySNDataSet
        /// tables and refreshes its dtGProduct grid, lbNumberItems label and totals, so it must be
        /// assigned before OK is pressed. Nothing here copies the parent's tables; every row added
        /// is added to the parent's own DataTables.
        /// </summary>
        public fBuy fParent;//Handle ของจอใบสั่งซื้อสินค้า
        /// <summary>
        /// Supplies the connection string, the access check, the Excel loading calls, the decimal
        /// format string and the integer test used throughout. Load reads bCanUseSerial from it
        /// first, so it must be assigned before the form is shown or Load throws.
        /// </summary>
        public MyClass myClass;

        public long lLoginONumber = 0;//หมายเลข ONumber ของผู้ใช้งานที่กำลัง Login เข้าใช้งานอยู่

        /// <summary>
        /// OKClick reads this for both new and merged lines. Only the value 0 takes the round-first
        /// path; any other value behaves like 1.
        /// </summary>
        public int iCalculateAccurateSumPriceLine = 0;//0=ไม่คำนวน sum ของราคาแบบถูกต้อง, 1=คำนวน sum ของราคาแบบถูกต้อง

        /// <summary>
        /// False while the sheet list is being refilled, so the selection change it causes does not
        /// reload the sheet.
        /// </summary>
        private bool m_bDocbSheets_SelectedIndexChanged = false;
        /// <summary>
        /// The mapping combos' SelectedIndexChanged handlers paint their labels with m_ColorSelect
        /// when a column is chosen and with m_ColorNotSelect when index 0 is selected.
        /// </summary>
        private System.Drawing.Color m_ColorSelect = System.Drawing.Color.Blue;
        private System.Drawing.Color m_ColorNotSelect = System.Drawing.SystemColors.ControlText;
        /// <summary>
        /// Combo indexes read from the defaults file; 0 means "not set" and also stands for a
        /// missing or unreadable entry.
        /// </summary>
        private int m_iColumnProductCode = 0;
        private int m_iColumnBarcode = 0;
        private int m_iColumnProductName = 0;
        private int m_iColumnNumber = 0;
        private int m_iColumnPriceBD = 0;
        private int m_iColumnDiscountCash = 0;
        private int m_iColumnDiscountP = 0;
        private int m_iColumnSerialNumber = 0;

        /// <summary>
        /// Set only after the whole defaults file was read without an exception escaping.
        /// btFileName_Click checks it before copying the saved indexes into the combos.
        /// </summary>
        private bool m_bHaveDefaultAssignColumn = false;//ถ้า = true จะแสดงว่า มีการบันทึกกำหนดค่า Column ให้เป็นค่าเริ่มต้นแล้ว

        /// <summary>
        /// Owns components created with it, such as the grid's context menu strip, so that Dispose
        /// can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Starts hidden in the designer. ShowOrHideButton shows and enables it after a sheet loads
        /// and hides and disables it again after an import.
        /// </summary>
        private Button btOK;
        /// <summary>
        /// The Sheet table must carry the "Success" and "Reason" columns that the grid and the
        /// import read and write.
        /// </summary>
        public DataSet SheetDataSet = new DataSet();//ใช้ Dataset นี้สำหรับแสดงข้อมูล ใน Sheet นั้นๆ บน Grid ก่อน
        private ToolStripMenuItem ctCopy;
        private ContextMenuStrip ctMenuStrip;
        private ToolStripMenuItem ctSelectAllRows;
        private Button btSaveToDefaultAssignColumn;
        private Button btDelete;
        private GroupBox gbColumn;
        private Label lbNumber;
        public ComboBox cbNumber;
        /// <summary>
        /// Kept hidden and disabled; it only carries the grid text on its way to the clipboard in
        /// ctCopy_Click.
        /// </summary>
        private TextBox tbCopy;
        private Label lbProductCode;
        private Label lbBarcode;
        public ComboBox cbProductCode;
        public ComboBox cbBarcode;
        private Label lbProductName;
        public ComboBox cbProductName;
        private Label lbPriceBD;
        private Label lbDiscountP;
        public ComboBox cbPriceBD;
        public ComboBox cbDiscountP;
        /// <summary>
        /// Bound to the Sheet table of SheetDataSet. Editing is turned off and multiple selection
        /// is on, so rows can be removed with Delete but their cells cannot be changed in the grid.
        /// </summary>
        public GridEX dtGSheet;
        public Label lbNumberItems;
        private Label label4;
        /// <summary>
        /// Its SelectedIndexChanged handler reloads the sheet, which is why btFileName_Click lowers
        /// m_bDocbSheets_SelectedIndexChanged while it refills the list.
        /// </summary>
        public ComboBox cbSheets;
        private Label label1;
        private Button btFileName;
        private Label label2;
        /// <summary>
        /// Hidden in the designer; OKClick shows it for the length of the row loop and steps it
        /// once per sheet row.
        /// </summary>
        public ProgressBar pbPercent;
        private Button btCancel;
        private Label lbImportDetail;
        /// <summary>
        /// Holds the full path of the chosen workbook. LoadExcelSheetToDataSet loads nothing while
        /// this text is empty.
        /// </summary>
        public Label lbFileName;
        /// <summary>
        /// Taken from the access check at load. Only the Copy menu item depends on it; Select All
        /// Rows stays enabled for every user.
        /// </summary>
        private bool m_bCanCopyGridDataToClipboard = false;
        private Label lbDiscountCash;
        public ComboBox cbDiscountCash;
        private Label lbSerialNumber;
        public ComboBox cbSerialNumber;
        private Label lbSerialNumberHint;
        private Label label3;
        private Label label5;

        /// <summary>
        /// Only builds the controls. fParent, myClass and the other public fields are assigned by
        /// the caller afterwards, and Load and OKClick read them.
        /// </summary>
        public fBuyAddFromExcelFile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form is first shown. The combos are filled before the defaults file
        /// is read, so at this point they hold only the "not set" entry; the saved indexes are
        /// copied into them later, after a file and sheet have been loaded.
        /// </summary>
        private void fBuyAddFromExcelFile_Load(System.Object sender, System.EventArgs e)
        {
            // Hiding the serial combo does not clear it. The defaults file can still select a
            // column in it, and the import reads any selection it holds.
            if (myClass.bCanUseSerial == true)
            {
                this.lbSerialNumber.Visible = true;
                this.cbSerialNumber.Visible = true;
                this.lbSerialNumberHint.Visible = true;
            }
            else
            {
                this.lbSerialNumber.Visible = false;
                this.cbSerialNumber.Visible = false;
                this.lbSerialNumberHint.Visible = false;
            }

            // The copy right is checked once here and not again when the menu opens.
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            if (m_bCanCopyGridDataToClipboard == false)
            {
                ctCopy.Enabled = false;
            }

            // No sheet is loaded yet, so each of the eight combos ends up with just the "not set"
            // item selected.
            ReCalculateComboBoxValue();
            // OK and Delete stay hidden until a sheet has loaded, so an import cannot start on an
            // empty table.
            ShowOrHideButton(false);
            lbImportDetail.Visible = false;
            // Reads the saved mapping into the m_iColumn fields only; nothing is applied to the
            // combos until btFileName_Click runs.
            ReadDefaultAssignColumnFromFile();
        }

        /// <summary>
        /// Escape closes the dialog from whichever control has focus; returning true stops the key
        /// going any further.
        /// </summary>
        protected override System.Boolean ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only the key code in WParam is compared, so Escape closes the form even when Shift
            // or Ctrl is held, which a comparison with keyData would not allow.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Rebuilds all eight mapping combos after a sheet loads and at startup. Each combo keeps
        /// its previous index when that index still exists in the new list.
        /// </summary>
        private void ReCalculateComboBoxValue()
        {
            InitDataInComboBox(cbProductCode);
            InitDataInComboBox(cbBarcode);
            InitDataInComboBox(cbProductName);
            InitDataInComboBox(cbNumber);
            InitDataInComboBox(cbPriceBD);
            InitDataInComboBox(cbDiscountCash);
            InitDataInComboBox(cbDiscountP);
            InitDataInComboBox(cbSerialNumber);
        }

        /// <summary>
        /// Rebuilds one mapping combo from the current Sheet table.
        /// </summary>
        private void InitDataInComboBox(ComboBox ComboBoxIn)
        {
            int iSelectedIndex = 0;

            // The index is saved before Clear, because clearing the items resets the selection to
            // -1.
            iSelectedIndex = ComboBoxIn.SelectedIndex;
            ComboBoxIn.Items.Clear();

            // Item 0 is always the "not set" entry. Every SelectedIndex > 0 test in this form, the
            // Substring(7) cut in OKClick and the saved file values all rely on that position.
            ComboBoxIn.Items.Add("- ไม่ระบุ -");

            if (SheetDataSet.Tables["Sheet"] != null)
            {
                // The list offers Count - 2 columns, so item index i + 1 holds "Column i+1". A
                // table with 7 columns gives "Column 1" to "Column 5" after the "not set" entry.
                // Because of this, a combo's SelectedIndex is the column number, which is what the
                // defaults file stores.
                for (int i = 0; i < (SheetDataSet.Tables["Sheet"].Columns.Count - 2); i++)
                {
                    ComboBoxIn.Items.Add("Column " + (i + 1).ToString());
                }
            }

            // The previous choice is kept if it still fits the new column list; otherwise the
            // combo falls back to "not set". Before any sheet is loaded, the list holds only "not
            // set".
            if ((iSelectedIndex >= 0) && (iSelectedIndex < ComboBoxIn.Items.Count))
            {
                // Clear left the index at -1, so this assignment always changes it and raises
                // SelectedIndexChanged. That refreshes the matching label colour as well.
                ComboBoxIn.SelectedIndex = iSelectedIndex;
            }
            else
            {
                ComboBoxIn.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Toggles Delete and OK together. The Close button, the file button and the sheet list are
        /// never changed here.
        /// </summary>
        private void ShowOrHideButton(bool ShowOrHide)
        {
            btDelete.Visible = ShowOrHide;

            btOK.Enabled = ShowOrHide;
            btOK.Visible = ShowOrHide;
        }

        /// <summary>
        /// Restores the column mapping last saved with the save-defaults button.
        /// </summary>
        private void ReadDefaultAssignColumnFromFile()
        {
            // aLineRead is replaced by the array that Split returns for each line. The reader is
            // opened inside the try so that a missing file lands in the empty catch.
            System.IO.StreamReader mysr = default(System.IO.StreamReader);
            String LineIn = "";
            String[] aLineRead = new String[50];
            bool bSuccess = false;

            try
            {
                // The file is opened by a relative name, so it resolves against the current
                // directory; btFileName_Click restores that directory after the file dialog. It is
                // written as UTF-16 with a byte-order mark, and this reader picks up the mark
                // rather than using the Default encoding given. If the file is missing, the
                // exception leaves every column at 0 and no defaults are applied.
                mysr = new System.IO.StreamReader(System.IO.File.OpenRead("buyexcelcolumn.dat"), System.Text.Encoding.Default);
                mysr.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);

                // Every line is read, so when a name appears more than once, the last line with
                // that name wins. For example, "Number = 2" followed by "Number = 5" leaves
                // m_iColumnNumber at 5.
                while (!(mysr.EndOfStream))
                {
                    aLineRead[0] = "";
                    aLineRead[1] = "";
                    aLineRead[2] = "";

                    LineIn = mysr.ReadLine();

                    // Lines are written as "Name = N", so splitting on single spaces puts the
                    // number at index 2, e.g. "Number = 4" -> ["Number", "=", "4"]. A line with
                    // fewer parts throws on index 2 and the field falls back to 0 ("not set").
                    // Unknown names are ignored.
                    aLineRead = LineIn.Split(new Char[] { ' ' });

                    // Names are matched exactly and case-sensitively. A line that starts with a
                    // space splits into an empty first part and is ignored.
                    if (aLineRead[0] == "ProductCode")
                    {
                        try
                        {
                            m_iColumnProductCode = Convert.ToInt32(aLineRead[2]);
                        }
                        catch
                        {
                            m_iColumnProductCode = 0;
                        }
                    }
                    if (aLineRead[0] == "Barcode")
                    {
                        try
                        {
                            m_iColumnBarcode = Convert.ToInt32(aLineRead[2]);
                        }
                        catch
                        {
                            m_iColumnBarcode = 0;
                        }
                    }
                    if (aLineRead[0] == "ProductName")
                    {
                        try
                        {
                            m_iColumnProductName = Convert.ToInt32(aLineRead[2]);
                        }
                        catch
                        {
                            m_iColumnProductName = 0;
                        }
                    }
                    if (aLineRead[0] == "Number")
                    {
                        try
                        {
                            m_iColumnNumber = Convert.ToInt32(aLineRead[2]);
                        }
                        catch
                        {
                            m_iColumnNumber = 0;
                        }
                    }
                    if (aLineRead[0] == "PriceBD")
                    {
                        try
                        {
                            m_iColumnPriceBD = Convert.ToInt32(aLineRead[2]);
                        }
                        catch
                        {
                            m_iColumnPriceBD = 0;
                        }
                    }
                    if (aLineRead[0] == "DiscountCash")
                    {
                        try
                        {
                            m_iColumnDiscountCash = Convert.ToInt32(aLineRead[2]);
                        }
                        catch
                        {
                            m_iColumnDiscountCash = 0;
                        }
                    }
                    if (aLineRead[0] == "DiscountP")
                    {
                        try
                        {
                            m_iColumnDiscountP = Convert.ToInt32(aLineRead[2]);
                        }
                        catch
                        {
                            m_iColumnDiscountP = 0;
                        }
                    }
                    if (aLineRead[0] == "SerialNumber")
                    {
                        try
                        {
                            m_iColumnSerialNumber = Convert.ToInt32(aLineRead[2]);
                        }
                        catch
                        {
                            m_iColumnSerialNumber = 0;
                        }
                    }
                }

                // Reached only if the file opened and every line was processed. An exception from
                // opening or reading skips this, so the flag below stays false and the combos keep
                // their own choices.
                bSuccess = true;
            }
            catch
            {

            }

            if (bSuccess == true)
            {
                mysr.Close();
                m_bHaveDefaultAssignColumn = true;
            }
        }

        /// <summary>
        /// Picks a file, lists its sheets, loads the first one and applies any saved column
        /// mapping.
        /// </summary>
        private void btFileName_Click(System.Object sender, System.EventArgs e)
        {
            // Path records the current directory before the dialog can move it. The last line of
            // this method puts it back whether or not a file was chosen.
            string Path;
            OpenFileDialog NewOpenFileDialog = new OpenFileDialog();

            // The first filter entry lists .xls and .xlsx files together; the second lists every
            // file.
            NewOpenFileDialog.Filter = "Excel Files (*.xls;*.xlsx)|*.xls;*.xlsx;|All files (*.*)|*.*";

            Path = Directory.GetCurrentDirectory();
            NewOpenFileDialog.InitialDirectory = Path;

            if (NewOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                lbFileName.Text = NewOpenFileDialog.FileName;
                // An empty name skips both the sheet listing and the defaults step. lbFileName
                // still shows the empty text, which then also stops LoadExcelSheetToDataSet.
                if (lbFileName.Text != "")
                {
                    String[] WorksheetsName;

                    // The wait cursor covers both listing the sheets and loading the first one,
                    // and is reset before the defaults are applied.
                    Cursor = Cursors.WaitCursor;

                    // If listing the sheets fails, cbSheets, the grid and the combos keep their
                    // previous contents. The saved defaults below are still applied to those
                    // existing combos, because that step sits outside this check.
                    if (myClass.LoadWorksheetsNameFromExcelFileToArray(lbFileName.Text, out WorksheetsName) == true)
                    {
                        // While the flag is false, cbSheets_SelectedIndexChanged loads nothing, so
                        // clearing and refilling the list and setting index 0 trigger no load. The
                        // sheet is then loaded once, explicitly, after the flag is set again.
                        m_bDocbSheets_SelectedIndexChanged = false;

                        cbSheets.Items.Clear();
                        for (int i = 0; i < WorksheetsName.Length; i++)
                        {
                            cbSheets.Items.Add(WorksheetsName[i]);
                        }

                        // A workbook with no sheets leaves cbSheets empty, and the explicit load
                        // below is skipped as well.
                        if (cbSheets.Items.Count > 0)
                        {
                            cbSheets.SelectedIndex = 0;
                        }

                        m_bDocbSheets_SelectedIndexChanged = true;

                        if (cbSheets.Items.Count > 0)
                        {
                            LoadExcelSheetToDataSet();
                        }
                    }

                    Cursor = Cursors.Default;

                    // Saved defaults are applied after the sheet load has refilled the combos. A
                    // saved index beyond the current item count is skipped, and that combo keeps
                    // what InitDataInComboBox chose.
                    if (m_bHaveDefaultAssignColumn == true)
                    {
                        // SelectedIndex must be below Items.Count. For example, with "not set"
                        // plus Column 1 to Column 5 there are six items, so saved values 0 to 5
                        // are applied and a saved 6 is skipped, leaving the combo as
                        // InitDataInComboBox set it.
                        if (m_iColumnProductCode < cbProductCode.Items.Count)
                        {
                            cbProductCode.SelectedIndex = m_iColumnProductCode;
                        }
                        if (m_iColumnBarcode < cbBarcode.Items.Count)
                        {
                            cbBarcode.SelectedIndex = m_iColumnBarcode;
                        }
                        if (m_iColumnProductName < cbProductName.Items.Count)
                        {
                            cbProductName.SelectedIndex = m_iColumnProductName;
                        }
                        if (m_iColumnNumber < cbNumber.Items.Count)
                        {
                            cbNumber.SelectedIndex = m_iColumnNumber;
                        }
                        if (m_iColumnPriceBD < cbPriceBD.Items.Count)
                        {
                            cbPriceBD.SelectedIndex = m_iColumnPriceBD;
                        }
                        if (m_iColumnDiscountCash < cbDiscountCash.Items.Count)
                        {
                            cbDiscountCash.SelectedIndex = m_iColumnDiscountCash;
                        }
                        if (m_iColumnDiscountP < cbDiscountP.Items.Count)
                        {
                            cbDiscountP.SelectedIndex = m_iColumnDiscountP;
                        }
                        if (m_iColumnSerialNumber < cbSerialNumber.Items.Count)
                        {
                            cbSerialNumber.SelectedIndex = m_iColumnSerialNumber;
                        }
                    }
                }
            }

            // The open-file dialog can move the process's current directory. Putting it back keeps
            // the relative defaults file name pointing at the same folder for both reading and
            // saving.
            System.IO.Directory.SetCurrentDirectory(Path);
        }

        /// <summary>
        /// Fires both on a user choice and on programmatic changes to the list. The flag checked
        /// inside LoadExcelSheetToDataSet decides whether a load happens.
        /// </summary>
        private void cbSheets_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            LoadExcelSheetToDataSet();
        }

        /// <summary>
        /// Loads the sheet chosen in cbSheets into SheetDataSet, rebinds the grid to it, hides
        /// Success and Reason and rebuilds the mapping combos. It does nothing while the refill
        /// flag is false or no file name is set.
        /// </summary>
        private void LoadExcelSheetToDataSet()
        {
            if (m_bDocbSheets_SelectedIndexChanged == true)
            {
                if (lbFileName.Text != "")
                {
                    Cursor = Cursors.WaitCursor;
                    // Restores the form title, which the import loop overwrites with the name of
                    // the product being added.
                    Text = "Add Buy From Excel File (เพิ่มข้อมูลสินค้าที่ต้องการซื้อจากไฟล์ Excel)";
                    // Sheets are numbered from 1 in this call, so the combo index is shifted by
                    // one.
                    if (myClass.LoadWorksheetFromExcelFileToDataSet(lbFileName.Text, (cbSheets.SelectedIndex + 1), SheetDataSet, true) == true)
                    {
                        // The old grid structure is cleared before binding, so columns from a
                        // previously loaded sheet do not remain.
                        dtGSheet.ClearStructure();
                        if (dtGSheet.RootTable != null)
                        {
                            dtGSheet.RootTable.Columns.Clear();
                        }

                        // Binding by table name means the grid shows whatever table the Excel
                        // loader left under "Sheet" in SheetDataSet.
                        dtGSheet.SetDataBinding(SheetDataSet, "Sheet");
                        // RetrieveStructure builds the grid columns from the bound table.
                        // ChangeColumnCaption and ShowOrHideColumn then reach Success and Reason
                        // by name, so the loaded table must contain both or these calls throw.
                        dtGSheet.RetrieveStructure();

                        SetColumnColor();
                        ChangeColumnCaption();
                        // Success and Reason stay hidden until an import has filled them.
                        ShowOrHideColumn(false);

                        dtGSheet.AutoSizeColumns();
                        // The count comes from the grid's row count, and btDelete_Click updates it
                        // the same way.
                        lbNumberItems.Text = dtGSheet.RowCount + " รายการ";

                        // The combos are rebuilt after binding, so their lists match the column
                        // count of the sheet just loaded.
                        ReCalculateComboBoxValue();
                        // OK and Delete become available only once a sheet is loaded. After an
                        // import they are hidden again until a sheet is reloaded.
                        ShowOrHideButton(true);
                        lbImportDetail.Visible = false;
                    }
                    // The cursor is reset whether or not the sheet loaded. A failed load leaves
                    // the grid, combos and buttons as they were.
                    Cursor = Cursors.Default;
                }
            }
        }

        private void SetColumnColor()
        {
        }

        private void ChangeColumnCaption()
        {
            // Only the header caption changes; the column's name stays "Reason", which the import
            // and ShowOrHideColumn use.
            dtGSheet.RootTable.Columns["Reason"].Caption = "สาเหตุที่เพิ่มรายการไม่ได้";
        }

        /// <summary>
        /// Only Success and Reason change visibility; every other sheet column keeps the state
        /// RetrieveStructure gave it.
        /// </summary>
        private void ShowOrHideColumn(bool ShowOrHide)
        {
            dtGSheet.RootTable.Columns["Success"].Visible = ShowOrHide;
            dtGSheet.RootTable.Columns["Reason"].Visible = ShowOrHide;
        }

        /// <summary>
        /// Removes the selected sheet rows from the Sheet table, so the import never sees them.
        /// </summary>
        private void btDelete_Click(System.Object sender, System.EventArgs e)
        {
            DataRow[] DataRowSelectedArr;

            // An empty grid skips the delete entirely.
            if (dtGSheet.RowCount > 0)
            {
                // The DataRows are collected first and deleted afterwards, because deleting while
                // still reading SelectedItems by position would shift the positions still to be
                // read.
                DataRowSelectedArr = new DataRow[dtGSheet.SelectedItems.Count];

                for (int i = 0; i < dtGSheet.SelectedItems.Count; i++)
                {
                    // Each selected grid position is turned into a row of the Sheet table through
                    // GetRow(...).RowIndex.
                    DataRowSelectedArr[i] = SheetDataSet.Tables["Sheet"].Rows[dtGSheet.GetRow(dtGSheet.SelectedItems[i].Position).RowIndex];
                }

                for (int i = 0; i < DataRowSelectedArr.Length; i++)
                {
                    DataRowSelectedArr[i].Delete();
                }
                // Rows marked Deleted stay in Rows until AcceptChanges removes them. The import
                // loop reads Rows by index, and reading a deleted row would throw there.
                SheetDataSet.Tables["Sheet"].AcceptChanges();
                // The count label is refreshed from the grid after the rows have gone.
                lbNumberItems.Text = dtGSheet.RowCount + " รายการ";
            }
        }

        /// <summary>
        /// Rows whose Success is false are painted yellow, so failed rows stand out after an
        /// import.
        /// </summary>
        private void dtGSheet_FormattingRow(System.Object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            Janus.Windows.GridEX.GridEXFormatStyle FormatStyle;
            bool bSuccess = false;

            // Only record rows are checked, so group or header rows are never given a style from a
            // Success cell.
            if (e.Row.RowType == RowType.Record)
            {
                bSuccess = Convert.ToBoolean(e.Row.Cells["Success"].Value);
                if (bSuccess == false)
                {
                    // A new style object is made for each failed row and applied to that row only.
                    // Rows whose Success is true keep the grid's normal and alternating colours.
                    FormatStyle = new GridEXFormatStyle();
                    FormatStyle.BackColor = System.Drawing.Color.Yellow;
                    e.Row.RowStyle = FormatStyle;
                }
            }
        }

        /// <summary>
        /// The grid text goes through the hidden text box to reach the clipboard. The menu item is
        /// disabled at load for users without the copy right.
        /// </summary>
        private void ctCopy_Click(System.Object sender, System.EventArgs e)
        {
            tbCopy.Text = dtGSheet.GetClipString();
            // TextBox.Copy copies only the selected text, so the whole text is selected first.
            tbCopy.SelectAll();
            tbCopy.Copy();
        }

        /// <summary>
        /// Selects every grid row so Delete or Copy can act on all of them.
        /// </summary>
        private void ctSelectAllRows_Click(System.Object sender, System.EventArgs e)
        {
            // Clearing first prevents positions that are already selected from being added a
            // second time.
            dtGSheet.SelectedItems.Clear();
            for (int i = 0; i < dtGSheet.RowCount; i++)
            {
                // Positions 0 to RowCount - 1 are added, one for each grid row. For example, with
                // 4 rows, positions 0, 1, 2 and 3 are selected.
                dtGSheet.SelectedItems.Add(i);
            }
        }

        /// <summary>
        /// Enter (character 13) moves focus through the mapping combos in a fixed order: code,
        /// barcode, name, quantity, price, cash discount, percent discount, then serial if it is
        /// shown, and back to code.
        /// </summary>
        private void cbProductCode_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cbBarcode.Focus();
            }
        }

        private void cbBarcode_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cbProductName.Focus();
            }
        }

        private void cbProductName_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cbNumber.Focus();
            }
        }

        private void cbNumber_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cbPriceBD.Focus();
            }
        }

        private void cbPriceBD_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cbDiscountCash.Focus();
            }
        }

        private void cbDiscountCash_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cbDiscountP.Focus();
            }
        }

        /// <summary>
        /// Enter moves on to the serial combo only when it is shown; otherwise it wraps back to the
        /// first combo.
        /// </summary>
        private void cbDiscountP_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (cbSerialNumber.Visible == true)
                {
                    cbSerialNumber.Focus();
                }
                else
                {
                    cbProductCode.Focus();
                }
            }
        }

        #region "Column Condition Changed"
        /// <summary>
        /// A label turns blue while its combo has a column assigned, and goes back to the normal
        /// colour on "not set".
        /// </summary>
        private void cbProductCode_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (cbProductCode.SelectedIndex > 0)
            {
                lbProductCode.ForeColor = m_ColorSelect;
            }
            else
            {
                lbProductCode.ForeColor = m_ColorNotSelect;
            }
        }

        private void cbBarcode_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (cbBarcode.SelectedIndex > 0)
            {
                lbBarcode.ForeColor = m_ColorSelect;
            }
            else
            {
                lbBarcode.ForeColor = m_ColorNotSelect;
            }
        }

        private void cbProductName_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (cbProductName.SelectedIndex > 0)
            {
                lbProductName.ForeColor = m_ColorSelect;
            }
            else
            {
                lbProductName.ForeColor = m_ColorNotSelect;
            }
        }

        private void cbNumber_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (cbNumber.SelectedIndex > 0)
            {
                lbNumber.ForeColor = m_ColorSelect;
            }
            else
            {
                lbNumber.ForeColor = m_ColorNotSelect;
            }
        }

        private void cbPriceBD_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (cbPriceBD.SelectedIndex > 0)
            {
                lbPriceBD.ForeColor = m_ColorSelect;
            }
            else
            {
                lbPriceBD.ForeColor = m_ColorNotSelect;
            }
        }

        private void cbDiscountCash_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (cbDiscountCash.SelectedIndex > 0)
            {
                lbDiscountCash.ForeColor = m_ColorSelect;
            }
            else
            {
                lbDiscountCash.ForeColor = m_ColorNotSelect;
            }
        }

        private void cbDiscountP_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (cbDiscountP.SelectedIndex > 0)
            {
                lbDiscountP.ForeColor = m_ColorSelect;
            }
            else
            {
                lbDiscountP.ForeColor = m_ColorNotSelect;
            }
        }
        #endregion

        /// <summary>
        /// Closes the form from code. The button's own DialogResult is Cancel in the designer, so a
        /// dialog caller sees Cancel.
        /// </summary>
        private void btCancel_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The whole import runs in OKClick.
        /// </summary>
        private void btOK_Click(System.Object sender, System.EventArgs e)
        {
            OKClick();
        }

        /// <summary>
        /// Imports every remaining sheet row into the parent purchase. It checks the mapping, asks
        /// for confirmation and opens one connection. Then for each row it reads and rounds the
        /// mapped cells, finds the product, checks the values, and adds a line, merges into the
        /// last line, or marks the row failed. An error from opening the connection or from inside
        /// the loop stops the import and is shown in a message box.
        /// </summary>
        private void OKClick()
        {
            // One connection and one command serve every lookup. Each reader is closed before the
            // next ExecuteReader, because a SqlConnection allows only one open reader unless
            // multiple active result sets are enabled.
            SqlConnection cn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cm = cn.CreateCommand();
            SqlDataReader dr;

            // bSuccess gates each stage. Once it is false, later stages are skipped, and
            // ErrString, if it is not empty, is shown at the end.
            bool bSuccess = true;
            String ErrString = "";

            // These hold the Sheet column names chosen in the combos; an empty string means the
            // field is not mapped and its cell is never read.
            string sPNProductCode = "";
            string sPNBarcode = "";
            string sPNProductName = "";
            string sNumber = "";
            string sPriceBD = "";
            string sDiscountCash = "";
            string sDiscountP = "";
            string sPNSerialNumber = "";

            // Per-row values, set again at the start of each row before the sheet cells are read.
            String sProductCode = "";
            String sBarcode = "";
            String sProductName = "";
            decimal decNumber = 0;
            decimal decPriceBD = 0;
            decimal decDiscountCash = 0;
            decimal decDiscountBP = 0;
            String sSerialNumber = "";

            // Unit name and small-per-large count for the line, set by whichever lookup matched
            // first.
            string sLUnit = "";
            decimal decNumSPerLUnit = 0;

            int iFieldIndex = 0;
            long PN = 0;
            // Counts the rows that were added or merged. It decides whether the parent is
            // refreshed, feeds the summary and is compared with the grid's row count for
            // DialogResult.
            long iSuccessRows = 0;

            System.Data.DataRow NewDataRow = null;
            // Item number of the purchase line the current row went into, whether that line is new
            // or merged.
            long lnItemNumber = 0;

            // lnPrice is the unit price after discounts and lnSumPrice is quantity times that
            // price; both are rounded with the decimal format string before they are stored.
            decimal lnPrice = 0;
            decimal lnSumPrice = 0;
            bool bProductAllowDecimal = false;
            // Holds the product's Price1, which is stored as SellPrice on the new lines.
            decimal decPrice = 0;

            int iLastRow = 0;
            // Turns false only when a serial row merges into the last line; otherwise every
            // accepted row adds a new line.
            bool bNewItem = true;

            DataRow[] DataRowArr = null;

            // Gross weight and the colour and size names come from the product record, and are
            // written into the new line with the other product fields.
            decimal decProductGrossWeight = 0;
            string sProductColorName = "";
            string sProductSizeName = "";

            // The wait cursor is set before validation and reset after the connection is closed,
            // whatever the outcome.
            this.Cursor = Cursors.WaitCursor;

            if (bSuccess == true)
            {
                // At least one lookup column (code, barcode or name) must be chosen, or no row
                // could ever match a product.
                if (cbProductCode.SelectedIndex == 0 && cbBarcode.SelectedIndex == 0 && cbProductName.SelectedIndex == 0)
                {
                    bSuccess = false;
                    ErrString = "กรุณาเลือก Condition (เงื่อนไขในการค้นหาสินค้า)\nก่อนกดปุ่ม OK !";
                    // Focus goes to the barcode combo, the first key the lookup chain tries.
                    cbBarcode.Focus();
                }
            }

            if (bSuccess == true)
            {
                // A quantity column is required.
                if (cbNumber.SelectedIndex == 0)
                {
                    bSuccess = false;
                    ErrString = "กรุณาระบุ Number (จำนวน)\nก่อนกดปุ่ม OK !";
                    cbNumber.Focus();
                }
            }

            if (bSuccess == true)
            {
                // Answering No clears ErrString, so no error box follows.
                if (MessageBox.Show("คุณต้องการ Import ข้อมูลลงรายการซื้อสินค้า ใช่หรือไม่?", "Question Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
                    bSuccess = false;
                    ErrString = "";
                }
            }
            //////////////////////////////////////////////////

            if (bSuccess == true)
            {
                try
                {
                    // The connection opens only after the user has confirmed. If it fails, its
                    // message is shown and no row is touched.
                    cn.Open();
                }
                catch (System.Exception excep)
                {
                    bSuccess = false;
                    ErrString = excep.Message;
                }
            }

            if (bSuccess == true)
            {
                #region "Find Condition Field Name"

                ///////////////////////////////////////////////////
                sPNProductCode = "";
                if (cbProductCode.SelectedIndex > 0)
                {
                    // Each item reads "Column " followed by a number, and "Column " is 7
                    // characters, so this leaves just the number, e.g. "Column 3" -> "3". That
                    // text is then used as the column name in the Sheet table. Index 0 is the "not
                    // set" entry and is never cut.
                    sPNProductCode = cbProductCode.Text.Substring(7);
                }
                ///////////////////////////////////////////////////
                sPNBarcode = "";
                if (cbBarcode.SelectedIndex > 0)
                {
                    sPNBarcode = cbBarcode.Text.Substring(7);
                }
                ///////////////////////////////////////////////////
                sPNProductName = "";
                if (cbProductName.SelectedIndex > 0)
                {
                    sPNProductName = cbProductName.Text.Substring(7);
                }
                ///////////////////////////////////////////////////
                sNumber = "";
                if (cbNumber.SelectedIndex > 0)
                {
                    sNumber = cbNumber.Text.Substring(7);
                }
                ///////////////////////////////////////////////////
                sPriceBD = "";
                if (cbPriceBD.SelectedIndex > 0)
                {
                    sPriceBD = cbPriceBD.Text.Substring(7);
                }
                ///////////////////////////////////////////////////
                sDiscountCash = "";
                if (cbDiscountCash.SelectedIndex > 0)
                {
                    sDiscountCash = cbDiscountCash.Text.Substring(7);
                }
                ///////////////////////////////////////////////////
                sDiscountP = "";
                if (cbDiscountP.SelectedIndex > 0)
                {
                    sDiscountP = cbDiscountP.Text.Substring(7);
                }
                ///////////////////////////////////////////////////
                sPNSerialNumber = "";
                if (cbSerialNumber.SelectedIndex > 0)
                {
                    sPNSerialNumber = cbSerialNumber.Text.Substring(7);
                }
                #endregion

                try
                {
                    // Maximum is the row count while Value only reaches count - 1 inside the loop;
                    // after a full pass the bar is reset and hidden.
                    pbPercent.Visible = true;
                    pbPercent.Maximum = SheetDataSet.Tables["Sheet"].Rows.Count;
                    pbPercent.Minimum = 0;
                    pbPercent.Value = 0;
                    // Rows are read by index, and Success and Reason are written back into the
                    // same row, which the grid then shows.
                    for (int iRow = 0; iRow < SheetDataSet.Tables["Sheet"].Rows.Count; iRow++)
                    {
                        pbPercent.Value = iRow;
                        // DoEvents lets the progress bar and the title repaint during a long
                        // import.
                        Application.DoEvents();

                        #region "Get Data From Excel"
                        sProductCode = "";
                        if (sPNProductCode != "")
                        {
                            // Convert.ToString turns a DBNull cell into an empty string. Only
                            // trailing spaces are trimmed, so leading spaces stay in the value
                            // that is looked up.
                            sProductCode = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[iRow][sPNProductCode]).TrimEnd();
                        }
                        // Code and barcode are cut to 50 characters and the name to 100 before any
                        // lookup. For example, a 60-character code is looked up by its first 50
                        // characters.
                        if (sProductCode.Length > 50)
                        {
                            sProductCode = sProductCode.Substring(0, 50);
                        }

                        sBarcode = "";
                        if (sPNBarcode != "")
                        {
                            sBarcode = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[iRow][sPNBarcode]).TrimEnd();
                        }
                        if (sBarcode.Length > 50)
                        {
                            sBarcode = sBarcode.Substring(0, 50);
                        }

                        sProductName = "";
                        if (sPNProductName != "")
                        {
                            sProductName = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[iRow][sPNProductName]).TrimEnd();
                        }
                        if (sProductName.Length > 100)
                        {
                            sProductName = sProductName.Substring(0, 100);
                        }

                        // 1 is only the starting value; a quantity column is required, so the
                        // cell's rounded value, or 0 when it cannot be read, always replaces it.
                        decNumber = 1;
                        if (sNumber != "")
                        {
                            try
                            {
                                decNumber = Convert.ToDecimal(SheetDataSet.Tables["Sheet"].Rows[iRow][sNumber]);
                                // Round trip through the format string: this rounds to the places
                                // that string sets. With two places, 3.456 becomes 3.46.
                                decNumber = Convert.ToDecimal(decNumber.ToString(myClass.GetDecimalPlacesFormatString()));
                            }
                            catch
                            {
                                // An empty or unreadable quantity becomes 0, and the quantity
                                // check then rejects the row.
                                decNumber = 0;
                            }
                        }

                        // An unmapped price or discount column leaves the value at 0, and the
                        // pricing below then works with a zero price or no discount.
                        decPriceBD = 0;
                        if (sPriceBD != "")
                        {
                            try
                            {
                                // An empty or unreadable price or discount becomes 0, and unlike
                                // quantity, 0 passes the checks below.
                                decPriceBD = Convert.ToDecimal(SheetDataSet.Tables["Sheet"].Rows[iRow][sPriceBD]);
                                decPriceBD = Convert.ToDecimal(decPriceBD.ToString(myClass.GetDecimalPlacesFormatString()));
                            }
                            catch
                            {
                                decPriceBD = 0;
                            }
                        }

                        decDiscountCash = 0;
                        if (sDiscountCash != "")
                        {
                            try
                            {
                                decDiscountCash = Convert.ToDecimal(SheetDataSet.Tables["Sheet"].Rows[iRow][sDiscountCash]);
                                decDiscountCash = Convert.ToDecimal(decDiscountCash.ToString(myClass.GetDecimalPlacesFormatString()));
                            }
                            catch
                            {
                                decDiscountCash = 0;
                            }
                        }

                        decDiscountBP = 0;
                        if (sDiscountP != "")
                        {
                            try
                            {
                                decDiscountBP = Convert.ToDecimal(SheetDataSet.Tables["Sheet"].Rows[iRow][sDiscountP]);
                                decDiscountBP = Convert.ToDecimal(decDiscountBP.ToString(myClass.GetDecimalPlacesFormatString()));
                            }
                            catch
                            {
                                decDiscountBP = 0;
                            }
                        }

                        sSerialNumber = "";
                        if (sPNSerialNumber != "")
                        {
                            // Serials are upper-cased before both the duplicate check and storage,
                            // so "ab1" and "AB1" count as the same serial among rows added here.
                            sSerialNumber = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[iRow][sPNSerialNumber]).TrimEnd().ToUpper();
                        }
                        if (sSerialNumber.Length > 100)
                        {
                            sSerialNumber = sSerialNumber.Substring(0, 30);
                        }

                        // Any row with a serial number counts as exactly one unit, whatever its
                        // quantity cell holds; the hint label on the form says the same.
                        if (sSerialNumber != "")
                        {
                            decNumber = 1;
                        }
                        #endregion

                        // The title shows the name read from the sheet for this row, before any
                        // product lookup has replaced it.
                        this.Text = "กำลังเพิ่ม Product Name = " + sProductName;

                        // These are reset for every row, so a row whose lookups all miss cannot
                        // reuse the previous row's product or unit count.
                        PN = 0;
                        decNumSPerLUnit = 1;//จำนวนย่อยต่อจำนวนใหญ่ของสินค้า
                        bProductAllowDecimal = false;

                        #region "Find Buy Product Information -- Barcode"
                        // The lookup tries the Product barcode, then JoinBarcode, then
                        // ProductUnit's barcode, then product code, then name, and stops at the
                        // first hit. A barcode match wins even when the code or name columns point
                        // at another product. Only the first returned row is read.
                        if (sBarcode != "")
                        {
                            // Each lookup is parameterised and reads PN and the trimmed unit name.
                            // A NULL unit makes GetString throw, and the outer catch then stops
                            // the import with that error message.
                            cm.CommandText = ("SELECT Product.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM Product WHERE Product.Barcode = @Barcode");
                            // The same command carries its parameters from the previous query, so
                            // they are cleared before each new one.
                            cm.Parameters.Clear();
                            cm.Parameters.AddWithValue("@Barcode", sBarcode);
                            dr = cm.ExecuteReader();
                            if (dr.Read() == true)
                            {
                                PN = dr.GetInt32(0);
                                sLUnit = dr.GetString(1).TrimEnd();
                                decNumSPerLUnit = 1;//จำนวนย่อยต่อจำนวนใหญ่ของสินค้า
                            }
                            dr.Close();
                        }
                        #endregion

                        // PN stays 0 until some lookup matches; 0 means "not found" at the end of
                        // this block.
                        if (PN == 0)
                        {
                            #region "Find Buy Product Information -- JoinBarcode"
                            if (sBarcode != "")
                            {
                                // The left join takes the unit from Product for a barcode that is
                                // registered in JoinBarcode.
                                cm.CommandText = ("SELECT JoinBarcode.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM JoinBarcode LEFT OUTER JOIN Product ON JoinBarcode.PN = Product.PN WHERE JoinBarcode.Barcode = @Barcode");
                                cm.Parameters.Clear();
                                cm.Parameters.AddWithValue("@Barcode", sBarcode);
                                dr = cm.ExecuteReader();
                                if (dr.Read() == true)
                                {
                                    PN = dr.GetInt32(0);
                                    sLUnit = dr.GetString(1).TrimEnd();
                                    decNumSPerLUnit = 1;//จำนวนย่อยต่อจำนวนใหญ่ของสินค้า
                                }
                                dr.Close();
                            }
                            #endregion
                        }

                        if (PN == 0)
                        {
                            #region "Find Buy Product Information -- ProductUnit"
                            if (sBarcode != "")
                            {
                                // Only a ProductUnit barcode yields a pack unit with its own
                                // small-per-large count; every other match uses the small unit
                                // with a count of 1.
                                cm.CommandText = ("SELECT ProductUnit.PN,RTRIM(ProductUnit.LUnit) AS 'LUnit',ProductUnit.NumSPerLUnit FROM ProductUnit WHERE ProductUnit.Barcode = @Barcode");
                                cm.Parameters.Clear();
                                cm.Parameters.AddWithValue("@Barcode", sBarcode);
                                dr = cm.ExecuteReader();
                                if (dr.Read() == true)
                                {
                                    PN = dr.GetInt32(0);
                                    sLUnit = dr.GetString(1).TrimEnd();
                                    decNumSPerLUnit = dr.GetDecimal(2);//จำนวนย่อยต่อจำนวนใหญ่ของสินค้า
                                }
                                dr.Close();
                            }
                            #endregion
                        }

                        if (PN == 0)
                        {
                            #region "Find Buy Product Information -- ProductCode"
                            if (sProductCode != "")
                            {
                                cm.CommandText = ("SELECT Product.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM Product WHERE Product.ProductCode = @ProductCode");
                                cm.Parameters.Clear();
                                cm.Parameters.AddWithValue("@ProductCode", sProductCode);
                                dr = cm.ExecuteReader();
                                if (dr.Read() == true)
                                {
                                    PN = dr.GetInt32(0);
                                    sLUnit = dr.GetString(1).TrimEnd();
                                    decNumSPerLUnit = 1;//จำนวนย่อยต่อจำนวนใหญ่ของสินค้า
                                }
                                dr.Close();
                            }
                            #endregion
                        }

                        if (PN == 0)
                        {
                            #region "Find Buy Product Information -- ProductName"
                            if (sProductName != "")
                            {
                                // Names need not be unique, so the lowest PN with that exact name
                                // is taken.
                                cm.CommandText = ("SELECT TOP 1 Product.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM Product WHERE Product.Name = @ProductName ORDER BY Product.PN ASC");
                                cm.Parameters.Clear();
                                cm.Parameters.AddWithValue("@ProductName", sProductName);
                                dr = cm.ExecuteReader();
                                if (dr.Read() == true)
                                {
                                    PN = dr.GetInt32(0);
                                    sLUnit = dr.GetString(1).TrimEnd();
                                    decNumSPerLUnit = 1;//จำนวนย่อยต่อจำนวนใหญ่ของสินค้า
                                }
                                dr.Close();
                            }
                            #endregion
                        }

                        ////////////////////////////////////////////////////////////////////////////////////////////////
                        if (PN != 0)
                        {
                            // Colour and size are outer-joined, so a product without them still
                            // returns a row, with nulls turned into empty names.
                            cm.CommandText = ("SELECT RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',Product.Price1,Product.AllowDecimal,Product.GrossWeight FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE Product.PN = " + PN);
                            // Removes the parameter left by the last lookup; this query puts PN
                            // into its text and needs no parameters.
                            cm.Parameters.Clear();

                            dr = cm.ExecuteReader();
                            if (dr.Read() == true)
                            {
                                #region "Get Product Information"
                                // From here on the code, barcode and name come from the product
                                // record, not from the sheet. The purchase line shows the stored
                                // values even when the match was made by another key.
                                iFieldIndex = dr.GetOrdinal("ProductCode");
                                if (dr.IsDBNull(iFieldIndex) == false)
                                {
                                    sProductCode = dr.GetString(iFieldIndex).TrimEnd();
                                }
                                else
                                {
                                    sProductCode = "";
                                }

                                iFieldIndex = dr.GetOrdinal("Barcode");
                                if (dr.IsDBNull(iFieldIndex) == false)
                                {
                                    sBarcode = dr.GetString(iFieldIndex).TrimEnd();
                                }
                                else
                                {
                                    sBarcode = "";
                                }

                                iFieldIndex = dr.GetOrdinal("Name");
                                if (dr.IsDBNull(iFieldIndex) == false)
                                {
                                    sProductName = dr.GetString(iFieldIndex).TrimEnd();
                                }
                                else
                                {
                                    sProductName = "";
                                }

                                iFieldIndex = dr.GetOrdinal("ProductColorName");
                                if (dr.IsDBNull(iFieldIndex) == false)
                                {
                                    sProductColorName = dr.GetString(iFieldIndex).TrimEnd();
                                }
                                else
                                {
                                    sProductColorName = "";
                                }

                                iFieldIndex = dr.GetOrdinal("ProductSizeName");
                                if (dr.IsDBNull(iFieldIndex) == false)
                                {
                                    sProductSizeName = dr.GetString(iFieldIndex).TrimEnd();
                                }
                                else
                                {
                                    sProductSizeName = "";
                                }

                                // Price1 becomes SellPrice on the new line; either branch leaves
                                // decPrice equal to Price1.
                                iFieldIndex = dr.GetOrdinal("Price1");
                                if (dr.GetDecimal(iFieldIndex) != 0)
                                {
                                    decPrice = dr.GetDecimal(iFieldIndex);
                                }
                                else
                                {
                                    decPrice = 0;
                                }

                                iFieldIndex = dr.GetOrdinal("AllowDecimal");
                                // AllowDecimal is read as an int. Any non-zero value allows
                                // fractional quantities, which the whole-number check in the
                                // verify step uses.
                                if (dr.GetInt32(iFieldIndex) == 0)
                                {
                                    bProductAllowDecimal = false;
                                }
                                else
                                {
                                    bProductAllowDecimal = true;
                                }

                                iFieldIndex = dr.GetOrdinal("GrossWeight");
                                if (dr.GetDecimal(iFieldIndex) == (decimal)0.0)
                                {
                                    decProductGrossWeight = (decimal)0.0;
                                }
                                else
                                {
                                    decProductGrossWeight = dr.GetDecimal(iFieldIndex);
                                }
                                #endregion
                            }
                            dr.Close();

                            #region "Verify"
                            // Only the first rule a row breaks is recorded as its Reason. Rows
                            // with a serial number were forced to quantity 1 above, so they pass
                            // the quantity and whole-number checks.
                            if (decNumber <= 0)
                            {
                                SheetDataSet.Tables["Sheet"].Rows[iRow]["Success"] = false;
                                SheetDataSet.Tables["Sheet"].Rows[iRow]["Reason"] = "จำนวนต้องมากกว่า 0";
                            }
                            else if (decPriceBD < 0)
                            {
                                SheetDataSet.Tables["Sheet"].Rows[iRow]["Success"] = false;
                                SheetDataSet.Tables["Sheet"].Rows[iRow]["Reason"] = "ราคาทุนก่อนลด ต้องมากกว่าหรือเท่ากับ 0";
                            }
                            else if (decDiscountCash < 0)
                            {
                                SheetDataSet.Tables["Sheet"].Rows[iRow]["Success"] = false;
                                SheetDataSet.Tables["Sheet"].Rows[iRow]["Reason"] = "ส่วนลดเงินสด ต้องมากกว่าหรือเท่ากับ 0";
                            }
                            else if (decDiscountBP < 0)
                            {
                                SheetDataSet.Tables["Sheet"].Rows[iRow]["Success"] = false;
                                SheetDataSet.Tables["Sheet"].Rows[iRow]["Reason"] = "ส่วนลด % ต้องมากกว่าหรือเท่ากับ 0";
                            }
                            else if (decDiscountBP >= 100)
                            {
                                SheetDataSet.Tables["Sheet"].Rows[iRow]["Success"] = false;
                                SheetDataSet.Tables["Sheet"].Rows[iRow]["Reason"] = "ส่วนลด % ต้องน้อยกว่า 100";
                            }
                            else if ((myClass.IsInteger(decNumber) == false) && (bProductAllowDecimal == false))
                            {
                                SheetDataSet.Tables["Sheet"].Rows[iRow]["Success"] = false;
                                SheetDataSet.Tables["Sheet"].Rows[iRow]["Reason"] = "สินค้ารายการนี้ไม่อนุญาติให้ใช้จำนวนทศนิยม";
                            }

                            // The checks above only ever set Success to false, and this line reads
                            // it back. A row is imported only if its Success cell already holds
                            // true when the import starts. A DBNull there makes Convert.ToBoolean
                            // throw, which ends the whole import in the catch below.
                            if (Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[iRow]["Success"]) == true)
                            {
                                if (sSerialNumber != "")
                                {
                                    // Quotes in the serial are doubled so the DataTable filter
                                    // still parses. BuySN rows are added as the loop runs, so a
                                    // serial repeated further down the same sheet is caught here
                                    // too.
                                    DataRowArr = fParent.BuySNDataSet.Tables["BuySN"].Select("PN = " + PN + " AND SN = '" + sSerialNumber.Replace("'", "''") + "'");
                                    // Only serials already stored in the parent's BuySN for the
                                    // same PN count as duplicates; the same serial under another
                                    // product is accepted.
                                    if (DataRowArr.Length > 0)
                                    {
                                        SheetDataSet.Tables["Sheet"].Rows[iRow]["Success"] = false;
                                        SheetDataSet.Tables["Sheet"].Rows[iRow]["Reason"] = "Serial Number ซ้ำ";
                                    }
                                }
                            }

                            if (Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[iRow]["Success"]) == true)
                            {
                                // Percent discount comes first, then the cash discount. For
                                // example, 200 at 10% less 5 cash gives 200 x 90 / 100 - 5 = 175.
                                // At 10 with 50% and 6 cash the result is -1, and the row is
                                // rejected.
                                lnPrice = decPriceBD * (100 - decDiscountBP) / 100 - decDiscountCash;
                                if (lnPrice < 0)
                                {
                                    SheetDataSet.Tables["Sheet"].Rows[iRow]["Success"] = false;
                                    SheetDataSet.Tables["Sheet"].Rows[iRow]["Reason"] = "ราคาหลังหักส่วนลดต้องมากกว่าหรือเท่ากับ 0";
                                }
                            }
                            #endregion

                            #region "Check Condition"
                            if (Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[iRow]["Success"]) == true)
                            {
                                // With the flag at 0, the unit price is rounded before it is
                                // multiplied; with 1, the unrounded price is multiplied and only
                                // the sum is rounded. For example, at two places, 3 units at 3.333
                                // give 3.33 x 3 = 9.99 in mode 0 and 9.999 -> 10.00 in mode 1. In
                                // both modes the stored unit price is the rounded one.
                                if (iCalculateAccurateSumPriceLine == 0)
                                {
                                    lnPrice = Convert.ToDecimal(lnPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                }
                                // With two places, 3 units at 1.50 give a sum of 4.50.
                                lnSumPrice = decNumber * lnPrice;
                                lnSumPrice = Convert.ToDecimal(lnSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                lnPrice = Convert.ToDecimal(lnPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                                bNewItem = true;

                                #region "Merge With Last Item"
                                // Only rows that carry a serial number can merge, and only into
                                // the very last line of the purchase. That line must have the same
                                // PN, PriceBD, DiscountCash and DiscountP. Consecutive serial rows
                                // of one product at one price therefore collapse into one line
                                // with one BuySN row per serial. A different product in between
                                // starts a new line.
                                if (sSerialNumber != "")
                                {
                                    // iLastRow is -1 when the parent has no lines yet, and then a
                                    // new line is always added.
                                    iLastRow = fParent.ProductDataSet.Tables["Product"].Rows.Count - 1;
                                    if (iLastRow >= 0)
                                    {
                                        if (Convert.ToInt32(fParent.ProductDataSet.Tables["Product"].Rows[iLastRow]["PN"]) == PN
                                            && Convert.ToDecimal(fParent.ProductDataSet.Tables["Product"].Rows[iLastRow]["PriceBD"]) == decPriceBD
                                            && Convert.ToDecimal(fParent.ProductDataSet.Tables["Product"].Rows[iLastRow]["DiscountCash"]) == decDiscountCash
                                            && Convert.ToDecimal(fParent.ProductDataSet.Tables["Product"].Rows[iLastRow]["DiscountP"]) == decDiscountBP)
                                        {
                                            // The existing item number is kept, so the updated
                                            // BuyD row and the new BuySN row stay linked to this
                                            // line.
                                            lnItemNumber = Convert.ToInt32(fParent.ProductDataSet.Tables["Product"].Rows[iLastRow]["Item"]);
                                            // decNumber was forced to 1 for a serial row, so a
                                            // merged line grows by one unit per serial. For
                                            // example, a line holding 3 units becomes 4.
                                            decNumber += Convert.ToDecimal(fParent.ProductDataSet.Tables["Product"].Rows[iLastRow]["Number"]);
                                            decPriceBD = Convert.ToDecimal(fParent.ProductDataSet.Tables["Product"].Rows[iLastRow]["PriceBD"]);
                                            decDiscountBP = Convert.ToDecimal(fParent.ProductDataSet.Tables["Product"].Rows[iLastRow]["DiscountP"]);
                                            decDiscountCash = Convert.ToDecimal(fParent.ProductDataSet.Tables["Product"].Rows[iLastRow]["DiscountCash"]);

                                            // The price is worked out again from the stored values
                                            // with the same rounding rule as a new line, and the
                                            // sum covers the whole merged quantity. For example, 4
                                            // units at 25.00 give a SumPrice of 100.00.
                                            lnPrice = decPriceBD * (100 - decDiscountBP) / 100 - decDiscountCash;
                                            if (iCalculateAccurateSumPriceLine == 0)
                                            {
                                                lnPrice = Convert.ToDecimal(lnPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                            }
                                            lnSumPrice = decNumber * lnPrice;
                                            lnSumPrice = Convert.ToDecimal(lnSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                            lnPrice = Convert.ToDecimal(lnPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                                            fParent.ProductDataSet.Tables["Product"].Rows[iLastRow]["Number"] = decNumber;
                                            fParent.ProductDataSet.Tables["Product"].Rows[iLastRow]["SumPrice"] = lnSumPrice;

                                            // The merged quantity and sum must be written to the
                                            // matching BuyD row as well as the Product row, or the
                                            // two tables would disagree for this item.
                                            DataRowArr = fParent.BuyDDataSet.Tables["BuyD"].Select("Item = " + lnItemNumber + " AND SItem = 0");
                                            // If BuyD holds no row with this item number and SItem
                                            // 0, only the Product row has been updated.
                                            if (DataRowArr.Length > 0)
                                            {
                                                DataRowArr[0]["Number"] = decNumber;
                                                DataRowArr[0]["SumPrice"] = lnSumPrice;
                                            }

                                            bNewItem = false;
                                        }
                                    }
                                }
                                #endregion

                                #region "If Not Exist Item"
                                if (bNewItem == true)
                                {
                                    // The new item number is BuyD's row count plus one; with 4
                                    // rows in BuyD the new line becomes item 5. The same number
                                    // goes into the BuyD row, the Product row and any BuySN row,
                                    // and it is what ties them together.
                                    lnItemNumber = fParent.BuyDDataSet.Tables["BuyD"].Rows.Count + 1;

                                    NewDataRow = fParent.BuyDDataSet.Tables["BuyD"].NewRow();
                                    // Every column named here must exist in the BuyD table; an
                                    // unknown name throws and the outer catch ends the import.
                                    NewDataRow["Type"] = 0;
                                    NewDataRow["Item"] = lnItemNumber;
                                    NewDataRow["SItem"] = 0;
                                    NewDataRow["LineText"] = "";
                                    NewDataRow["PN"] = PN;
                                    NewDataRow["ProductCode"] = sProductCode;
                                    NewDataRow["Barcode"] = sBarcode;
                                    NewDataRow["Name"] = sProductName;
                                    NewDataRow["ProductColorName"] = sProductColorName;
                                    NewDataRow["ProductSizeName"] = sProductSizeName;
                                    NewDataRow["Number"] = decNumber;
                                    NewDataRow["LUnit"] = sLUnit;
                                    NewDataRow["NumSPerLUnit"] = decNumSPerLUnit;
                                    NewDataRow["PriceBD"] = decPriceBD;
                                    NewDataRow["DiscountCash"] = decDiscountCash;
                                    // The percent is also kept as text in the decimal format. For
                                    // example, a 10 percent discount becomes "10.00" when the
                                    // format has two places.
                                    NewDataRow["DiscountPString"] = decDiscountBP.ToString(myClass.GetDecimalPlacesFormatString());
                                    NewDataRow["DiscountP"] = decDiscountBP;
                                    NewDataRow["Price"] = lnPrice;
                                    NewDataRow["SumPrice"] = lnSumPrice;
                                    NewDataRow["SellPrice"] = decPrice;
                                    // The product's flag is stored here as a bool, although it was
                                    // read from the database as an int.
                                    NewDataRow["AllowDecimal"] = bProductAllowDecimal;
                                    NewDataRow["GrossWeight"] = decProductGrossWeight;
                                    fParent.BuyDDataSet.Tables["BuyD"].Rows.Add(NewDataRow);

                                    // A second row with the same item number goes into
                                    // ProductDataSet, which the parent's product grid shows. It
                                    // carries no SItem, LineText or GrossWeight.
                                    NewDataRow = fParent.ProductDataSet.Tables["Product"].NewRow();
                                    NewDataRow["Type"] = 0;
                                    NewDataRow["Item"] = lnItemNumber;
                                    NewDataRow["PN"] = PN;
                                    NewDataRow["ProductCode"] = sProductCode;
                                    NewDataRow["Barcode"] = sBarcode;
                                    NewDataRow["Name"] = sProductName;
                                    NewDataRow["ProductColorName"] = sProductColorName;
                                    NewDataRow["ProductSizeName"] = sProductSizeName;
                                    NewDataRow["Number"] = decNumber;
                                    NewDataRow["LUnit"] = sLUnit;
                                    NewDataRow["NumSPerLUnit"] = decNumSPerLUnit;
                                    NewDataRow["PriceBD"] = decPriceBD;
                                    NewDataRow["DiscountCash"] = decDiscountCash;
                                    NewDataRow["DiscountPString"] = decDiscountBP.ToString(myClass.GetDecimalPlacesFormatString());
                                    NewDataRow["DiscountP"] = decDiscountBP;
                                    NewDataRow["Price"] = lnPrice;
                                    NewDataRow["SumPrice"] = lnSumPrice;
                                    NewDataRow["SellPrice"] = decPrice;
                                    NewDataRow["AllowDecimal"] = bProductAllowDecimal;
                                    fParent.ProductDataSet.Tables["Product"].Rows.Add(NewDataRow);

                                    // Resizing and moving to the last row happen after each new
                                    // line, and once more after the loop when any row succeeded.
                                    fParent.dtGProduct.AutoSizeColumns();
                                    // Makes the newest line the current row of the parent grid.
                                    fParent.dtGProduct.Row = fParent.dtGProduct.RowCount - 1;
                                }
                                #endregion

                                if (sSerialNumber != "")
                                {
                                    NewDataRow = fParent.BuySNDataSet.Tables["BuySN"].NewRow();
                                    // SItem 0 plus the item number links this serial to the line
                                    // just added or merged into.
                                    NewDataRow["Item"] = lnItemNumber;
                                    NewDataRow["SItem"] = 0;
                                    NewDataRow["PN"] = PN;
                                    NewDataRow["SN"] = sSerialNumber;
                                    fParent.BuySNDataSet.Tables["BuySN"].Rows.Add(NewDataRow);
                                }

                                iSuccessRows++;
                                // Marks the row as imported, for the yellow-row formatting and for
                                // the success count compared later.
                                SheetDataSet.Tables["Sheet"].Rows[iRow]["Success"] = true;
                            }
                            #endregion
                        }
                        else
                        {
                            // Rows that no lookup matched are failed with this reason and add
                            // nothing to the purchase.
                            SheetDataSet.Tables["Sheet"].Rows[iRow]["Success"] = false;
                            SheetDataSet.Tables["Sheet"].Rows[iRow]["Reason"] = "ไม่พบข้อมูลสินค้า";
                        }
                    }

                    // After a full pass the bar is reset and hidden.
                    pbPercent.Value = 0;
                    pbPercent.Visible = false;
                }
                catch (System.Exception excep)
                {
                    // Errors from any row, such as a missing column or a NULL value read from a
                    // cell or the database, end the loop here. Lines already added before the
                    // error stay in the parent's tables.
                    bSuccess = false;
                    ErrString = excep.Message;
                }
            }

            // Close runs in every case, including when the connection never opened.
            cn.Close();

            this.Cursor = Cursors.Default;

            if (bSuccess == true)
            {
                // The parent's totals and row count are refreshed only when at least one line was
                // added.
                if (iSuccessRows > 0)
                {
                    fParent.dtGProduct.AutoSizeColumns();
                    fParent.dtGProduct.Row = fParent.dtGProduct.RowCount - 1;

                    // The parent's totals are recalculated once after the whole loop, not once per
                    // row.
                    fParent.CalculateSumMoney();
                    fParent.lbNumberItems.Text = Convert.ToString(fParent.dtGProduct.RowCount) + " รายการ";
                }

                // Success and Reason are now shown, so the reason for each yellow row can be read.
                ShowOrHideColumn(true);
                ShowOrHideButton(false);
                // Failed count = grid rows minus successes; rows that matched no product are
                // included.
                lbImportDetail.Text = "รายการทั้งหมด = " + dtGSheet.RowCount + " รายการ, Import ข้อมูลสำเร็จ = " + iSuccessRows + " รายการ, Import ข้อมูลไม่สำเร็จ = " + (dtGSheet.RowCount - iSuccessRows) + " รายการ";
                lbImportDetail.Visible = true;
                dtGSheet.AutoSizeColumns();
                // The completion message appears whatever the success count, including when every
                // row failed.
                MessageBox.Show("Import ข้อมูลเข้ารายการซื้อสินค้าเสร็จเรียบร้อยแล้ว.", "Program message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // DialogResult is set only when every row succeeded, which closes the form when it
                // was opened with ShowDialog. Otherwise the form stays open with the failed rows
                // in yellow and their reasons shown.
                if (iSuccessRows == dtGSheet.RowCount)
                {
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            else
            {
                if (ErrString != "")
                {
                    // The error is shown with the error icon, and the form stays open with its
                    // current grid and buttons.
                    MessageBox.Show(ErrString, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Writes the eight combo indexes, one line each, to the defaults file that
        /// ReadDefaultAssignColumnFromFile reads. The relative name resolves against the current
        /// directory, which btFileName_Click restores after each file dialog.
        /// </summary>
        private void btSaveToDefaultAssignColumn_Click(System.Object sender, System.EventArgs e)
        {
            System.IO.StreamWriter mysw = null;
            bool bSuccess = false;
            String ErrString = "";
            String LineOut = "";

            try
            {
                // The file is overwritten. Each line must stay in the "Name = N" form with single
                // spaces, because the reader takes the number from the third space-separated part.
                mysw = new System.IO.StreamWriter("buyexcelcolumn.dat", false, System.Text.Encoding.Unicode);

                LineOut = "ProductCode = " + cbProductCode.SelectedIndex;
                mysw.WriteLine(LineOut);

                LineOut = "Barcode = " + cbBarcode.SelectedIndex;
                mysw.WriteLine(LineOut);

                LineOut = "ProductName = " + cbProductName.SelectedIndex;
                mysw.WriteLine(LineOut);

                LineOut = "Number = " + cbNumber.SelectedIndex;
                mysw.WriteLine(LineOut);

                LineOut = "PriceBD = " + cbPriceBD.SelectedIndex;
                mysw.WriteLine(LineOut);

                LineOut = "DiscountCash = " + cbDiscountCash.SelectedIndex;
                mysw.WriteLine(LineOut);

                LineOut = "DiscountP = " + cbDiscountP.SelectedIndex;
                mysw.WriteLine(LineOut);

                // The serial mapping is saved even when its combo is hidden because serials are
                // turned off.
                LineOut = "SerialNumber = " + cbSerialNumber.SelectedIndex;
                mysw.WriteLine(LineOut);

                bSuccess = true;
            }
            catch (System.Exception excep)
            {
                ErrString = excep.Message;
            }

            // On failure the exception message is shown as a warning and the combos are left as
            // they are.
            if (bSuccess == true)
            {
                // Close flushes the buffered lines to the file; until it runs, the lines written
                // above may not have reached the disk.
                mysw.Close();
                MessageBox.Show("บันทึก เป็นค่าเริ่มต้น เรียบร้อยแล้ว.", "Save message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(ErrString, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Enter on the serial combo, the last in the chain, sends focus back to the product code
        /// combo.
        /// </summary>
        private void cbSerialNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cbProductCode.Focus();
            }
        }

        /// <summary>
        /// Colours the serial label the same way as the other mapping labels: blue for a chosen
        /// column, normal for "not set".
        /// </summary>
        private void cbSerialNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSerialNumber.SelectedIndex > 0)
            {
                lbSerialNumber.ForeColor = m_ColorSelect;
            }
            else
            {
                lbSerialNumber.ForeColor = m_ColorNotSelect;
            }
        }
        
        #region "Designer"
        /// <summary>
        /// When called with disposing true, releases the designer container's components, then lets
        /// the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the handlers used above. All mapping combos
        /// and the sheet list are drop-down lists, so only listed entries can be chosen. The grid's
        /// editing is off and its context menu offers Copy and Select All. OK starts hidden, Close
        /// carries DialogResult Cancel, and the form opens maximized and centred. Layout is
        /// suspended while the controls are set up and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fBuyAddFromExcelFile));
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.btSaveToDefaultAssignColumn = new System.Windows.Forms.Button();
            this.gbColumn = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbSerialNumberHint = new System.Windows.Forms.Label();
            this.lbSerialNumber = new System.Windows.Forms.Label();
            this.cbSerialNumber = new System.Windows.Forms.ComboBox();
            this.lbDiscountCash = new System.Windows.Forms.Label();
            this.cbDiscountCash = new System.Windows.Forms.ComboBox();
            this.lbNumber = new System.Windows.Forms.Label();
            this.cbNumber = new System.Windows.Forms.ComboBox();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.lbProductCode = new System.Windows.Forms.Label();
            this.lbBarcode = new System.Windows.Forms.Label();
            this.cbProductCode = new System.Windows.Forms.ComboBox();
            this.cbBarcode = new System.Windows.Forms.ComboBox();
            this.lbProductName = new System.Windows.Forms.Label();
            this.cbProductName = new System.Windows.Forms.ComboBox();
            this.lbPriceBD = new System.Windows.Forms.Label();
            this.lbDiscountP = new System.Windows.Forms.Label();
            this.cbPriceBD = new System.Windows.Forms.ComboBox();
            this.cbDiscountP = new System.Windows.Forms.ComboBox();
            this.dtGSheet = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbSheets = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btFileName = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.lbImportDetail = new System.Windows.Forms.Label();
            this.lbFileName = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.ctMenuStrip.SuspendLayout();
            this.gbColumn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSheet)).BeginInit();
            this.SuspendLayout();
            // 
            // ctCopy
            // 
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new System.Drawing.Size(171, 22);
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctSelectAllRows});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(172, 48);
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(171, 22);
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            // 
            // btSaveToDefaultAssignColumn
            // 
            this.btSaveToDefaultAssignColumn.BackColor = System.Drawing.Color.Violet;
            this.btSaveToDefaultAssignColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSaveToDefaultAssignColumn.Location = new System.Drawing.Point(15, 323);
            this.btSaveToDefaultAssignColumn.Name = "btSaveToDefaultAssignColumn";
            this.btSaveToDefaultAssignColumn.Size = new System.Drawing.Size(285, 57);
            this.btSaveToDefaultAssignColumn.TabIndex = 16;
            this.btSaveToDefaultAssignColumn.Text = "Sa&ve to Default Assign Column (บันทึกการกำหนดค่า Column ให้เป็นค่าเริ่มต้น)";
            this.btSaveToDefaultAssignColumn.UseVisualStyleBackColor = false;
            this.btSaveToDefaultAssignColumn.Click += new System.EventHandler(this.btSaveToDefaultAssignColumn_Click);
            // 
            // gbColumn
            // 
            this.gbColumn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbColumn.Controls.Add(this.label5);
            this.gbColumn.Controls.Add(this.label3);
            this.gbColumn.Controls.Add(this.lbSerialNumberHint);
            this.gbColumn.Controls.Add(this.lbSerialNumber);
            this.gbColumn.Controls.Add(this.cbSerialNumber);
            this.gbColumn.Controls.Add(this.lbDiscountCash);
            this.gbColumn.Controls.Add(this.cbDiscountCash);
            this.gbColumn.Controls.Add(this.btSaveToDefaultAssignColumn);
            this.gbColumn.Controls.Add(this.lbNumber);
            this.gbColumn.Controls.Add(this.cbNumber);
            this.gbColumn.Controls.Add(this.tbCopy);
            this.gbColumn.Controls.Add(this.lbProductCode);
            this.gbColumn.Controls.Add(this.lbBarcode);
            this.gbColumn.Controls.Add(this.cbProductCode);
            this.gbColumn.Controls.Add(this.cbBarcode);
            this.gbColumn.Controls.Add(this.lbProductName);
            this.gbColumn.Controls.Add(this.cbProductName);
            this.gbColumn.Controls.Add(this.lbPriceBD);
            this.gbColumn.Controls.Add(this.lbDiscountP);
            this.gbColumn.Controls.Add(this.cbPriceBD);
            this.gbColumn.Controls.Add(this.cbDiscountP);
            this.gbColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbColumn.Location = new System.Drawing.Point(688, 6);
            this.gbColumn.Name = "gbColumn";
            this.gbColumn.Size = new System.Drawing.Size(310, 547);
            this.gbColumn.TabIndex = 0;
            this.gbColumn.TabStop = false;
            this.gbColumn.Text = "Assign Column (กำหนดค่า Column)";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(15, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(285, 23);
            this.label5.TabIndex = 19;
            this.label5.Text = "Condition (เงื่อนไขในการค้นหาสินค้า)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(15, 140);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(285, 23);
            this.label3.TabIndex = 18;
            this.label3.Text = "Value";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSerialNumberHint
            // 
            this.lbSerialNumberHint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSerialNumberHint.BackColor = System.Drawing.Color.Khaki;
            this.lbSerialNumberHint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSerialNumberHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSerialNumberHint.ForeColor = System.Drawing.Color.Black;
            this.lbSerialNumberHint.Location = new System.Drawing.Point(15, 477);
            this.lbSerialNumberHint.Name = "lbSerialNumberHint";
            this.lbSerialNumberHint.Size = new System.Drawing.Size(285, 38);
            this.lbSerialNumberHint.TabIndex = 17;
            this.lbSerialNumberHint.Text = "บรรทัดไหนที่ระบุ Serial Number จำนวนในบรรทัดนั้นจะถูกปรับเป็น 1 โดยอัตโนมัติ";
            this.lbSerialNumberHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSerialNumber
            // 
            this.lbSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSerialNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSerialNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbSerialNumber.Location = new System.Drawing.Point(12, 270);
            this.lbSerialNumber.Name = "lbSerialNumber";
            this.lbSerialNumber.Size = new System.Drawing.Size(159, 23);
            this.lbSerialNumber.TabIndex = 14;
            this.lbSerialNumber.Text = "Serial Number";
            this.lbSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbSerialNumber
            // 
            this.cbSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSerialNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSerialNumber.DropDownWidth = 104;
            this.cbSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbSerialNumber.ForeColor = System.Drawing.Color.Brown;
            this.cbSerialNumber.Location = new System.Drawing.Point(177, 270);
            this.cbSerialNumber.MaxDropDownItems = 10;
            this.cbSerialNumber.MaxLength = 9;
            this.cbSerialNumber.Name = "cbSerialNumber";
            this.cbSerialNumber.Size = new System.Drawing.Size(123, 24);
            this.cbSerialNumber.TabIndex = 15;
            this.cbSerialNumber.SelectedIndexChanged += new System.EventHandler(this.cbSerialNumber_SelectedIndexChanged);
            this.cbSerialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbSerialNumber_KeyPress);
            // 
            // lbDiscountCash
            // 
            this.lbDiscountCash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDiscountCash.BackColor = System.Drawing.Color.Transparent;
            this.lbDiscountCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDiscountCash.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbDiscountCash.Location = new System.Drawing.Point(12, 218);
            this.lbDiscountCash.Name = "lbDiscountCash";
            this.lbDiscountCash.Size = new System.Drawing.Size(159, 23);
            this.lbDiscountCash.TabIndex = 10;
            this.lbDiscountCash.Text = "ส่วนลดเงินสด";
            this.lbDiscountCash.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbDiscountCash
            // 
            this.cbDiscountCash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDiscountCash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDiscountCash.DropDownWidth = 104;
            this.cbDiscountCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbDiscountCash.ForeColor = System.Drawing.Color.Brown;
            this.cbDiscountCash.Location = new System.Drawing.Point(177, 218);
            this.cbDiscountCash.MaxDropDownItems = 10;
            this.cbDiscountCash.MaxLength = 9;
            this.cbDiscountCash.Name = "cbDiscountCash";
            this.cbDiscountCash.Size = new System.Drawing.Size(123, 24);
            this.cbDiscountCash.TabIndex = 11;
            this.cbDiscountCash.SelectedIndexChanged += new System.EventHandler(this.cbDiscountCash_SelectedIndexChanged);
            this.cbDiscountCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbDiscountCash_KeyPress);
            // 
            // lbNumber
            // 
            this.lbNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbNumber.Location = new System.Drawing.Point(12, 166);
            this.lbNumber.Name = "lbNumber";
            this.lbNumber.Size = new System.Drawing.Size(159, 23);
            this.lbNumber.TabIndex = 6;
            this.lbNumber.Text = "Nu&mber (จำนวน)";
            this.lbNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbNumber
            // 
            this.cbNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNumber.DropDownWidth = 104;
            this.cbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbNumber.ForeColor = System.Drawing.Color.Brown;
            this.cbNumber.Location = new System.Drawing.Point(177, 166);
            this.cbNumber.MaxDropDownItems = 10;
            this.cbNumber.MaxLength = 9;
            this.cbNumber.Name = "cbNumber";
            this.cbNumber.Size = new System.Drawing.Size(123, 24);
            this.cbNumber.TabIndex = 7;
            this.cbNumber.SelectedIndexChanged += new System.EventHandler(this.cbNumber_SelectedIndexChanged);
            this.cbNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbNumber_KeyPress);
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(272, -5);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 22);
            this.tbCopy.TabIndex = 15;
            this.tbCopy.Visible = false;
            // 
            // lbProductCode
            // 
            this.lbProductCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductCode.BackColor = System.Drawing.Color.Transparent;
            this.lbProductCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbProductCode.Location = new System.Drawing.Point(12, 46);
            this.lbProductCode.Name = "lbProductCode";
            this.lbProductCode.Size = new System.Drawing.Size(159, 23);
            this.lbProductCode.TabIndex = 0;
            this.lbProductCode.Text = "&Product Code (รหัสสินค้า)";
            this.lbProductCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbBarcode
            // 
            this.lbBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbBarcode.BackColor = System.Drawing.Color.Transparent;
            this.lbBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBarcode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbBarcode.Location = new System.Drawing.Point(15, 72);
            this.lbBarcode.Name = "lbBarcode";
            this.lbBarcode.Size = new System.Drawing.Size(156, 23);
            this.lbBarcode.TabIndex = 2;
            this.lbBarcode.Text = "B&arcode";
            this.lbBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbProductCode
            // 
            this.cbProductCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbProductCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductCode.DropDownWidth = 104;
            this.cbProductCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductCode.ForeColor = System.Drawing.Color.Brown;
            this.cbProductCode.Location = new System.Drawing.Point(177, 46);
            this.cbProductCode.MaxDropDownItems = 10;
            this.cbProductCode.MaxLength = 9;
            this.cbProductCode.Name = "cbProductCode";
            this.cbProductCode.Size = new System.Drawing.Size(123, 24);
            this.cbProductCode.TabIndex = 1;
            this.cbProductCode.SelectedIndexChanged += new System.EventHandler(this.cbProductCode_SelectedIndexChanged);
            this.cbProductCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductCode_KeyPress);
            // 
            // cbBarcode
            // 
            this.cbBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbBarcode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBarcode.DropDownWidth = 104;
            this.cbBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBarcode.ForeColor = System.Drawing.Color.Brown;
            this.cbBarcode.Location = new System.Drawing.Point(177, 72);
            this.cbBarcode.MaxDropDownItems = 10;
            this.cbBarcode.MaxLength = 9;
            this.cbBarcode.Name = "cbBarcode";
            this.cbBarcode.Size = new System.Drawing.Size(123, 24);
            this.cbBarcode.TabIndex = 3;
            this.cbBarcode.SelectedIndexChanged += new System.EventHandler(this.cbBarcode_SelectedIndexChanged);
            this.cbBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBarcode_KeyPress);
            // 
            // lbProductName
            // 
            this.lbProductName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbProductName.Location = new System.Drawing.Point(12, 98);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(159, 23);
            this.lbProductName.TabIndex = 4;
            this.lbProductName.Text = "Product &Name (ชื่อสินค้า)";
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbProductName
            // 
            this.cbProductName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbProductName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductName.DropDownWidth = 104;
            this.cbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductName.ForeColor = System.Drawing.Color.Brown;
            this.cbProductName.Location = new System.Drawing.Point(177, 98);
            this.cbProductName.MaxDropDownItems = 10;
            this.cbProductName.MaxLength = 9;
            this.cbProductName.Name = "cbProductName";
            this.cbProductName.Size = new System.Drawing.Size(123, 24);
            this.cbProductName.TabIndex = 5;
            this.cbProductName.SelectedIndexChanged += new System.EventHandler(this.cbProductName_SelectedIndexChanged);
            this.cbProductName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductName_KeyPress);
            // 
            // lbPriceBD
            // 
            this.lbPriceBD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPriceBD.BackColor = System.Drawing.Color.Transparent;
            this.lbPriceBD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPriceBD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbPriceBD.Location = new System.Drawing.Point(12, 192);
            this.lbPriceBD.Name = "lbPriceBD";
            this.lbPriceBD.Size = new System.Drawing.Size(159, 23);
            this.lbPriceBD.TabIndex = 8;
            this.lbPriceBD.Text = "ราคาทุนก่อนลด";
            this.lbPriceBD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDiscountP
            // 
            this.lbDiscountP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDiscountP.BackColor = System.Drawing.Color.Transparent;
            this.lbDiscountP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDiscountP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbDiscountP.Location = new System.Drawing.Point(12, 244);
            this.lbDiscountP.Name = "lbDiscountP";
            this.lbDiscountP.Size = new System.Drawing.Size(159, 23);
            this.lbDiscountP.TabIndex = 12;
            this.lbDiscountP.Text = "ส่วนลด %";
            this.lbDiscountP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPriceBD
            // 
            this.cbPriceBD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPriceBD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPriceBD.DropDownWidth = 104;
            this.cbPriceBD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPriceBD.ForeColor = System.Drawing.Color.Brown;
            this.cbPriceBD.Location = new System.Drawing.Point(177, 192);
            this.cbPriceBD.MaxDropDownItems = 10;
            this.cbPriceBD.MaxLength = 9;
            this.cbPriceBD.Name = "cbPriceBD";
            this.cbPriceBD.Size = new System.Drawing.Size(123, 24);
            this.cbPriceBD.TabIndex = 9;
            this.cbPriceBD.SelectedIndexChanged += new System.EventHandler(this.cbPriceBD_SelectedIndexChanged);
            this.cbPriceBD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPriceBD_KeyPress);
            // 
            // cbDiscountP
            // 
            this.cbDiscountP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDiscountP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDiscountP.DropDownWidth = 104;
            this.cbDiscountP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbDiscountP.ForeColor = System.Drawing.Color.Brown;
            this.cbDiscountP.Location = new System.Drawing.Point(177, 244);
            this.cbDiscountP.MaxDropDownItems = 10;
            this.cbDiscountP.MaxLength = 9;
            this.cbDiscountP.Name = "cbDiscountP";
            this.cbDiscountP.Size = new System.Drawing.Size(123, 24);
            this.cbDiscountP.TabIndex = 13;
            this.cbDiscountP.SelectedIndexChanged += new System.EventHandler(this.cbDiscountP_SelectedIndexChanged);
            this.cbDiscountP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbDiscountP_KeyPress);
            // 
            // dtGSheet
            // 
            this.dtGSheet.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGSheet.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGSheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGSheet.AutoEdit = true;
            this.dtGSheet.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSheet.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtGSheet.ContextMenuStrip = this.ctMenuStrip;
            this.dtGSheet.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGSheet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGSheet.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGSheet.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGSheet.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSheet.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGSheet.GroupByBoxVisible = false;
            this.dtGSheet.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGSheet.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSheet.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGSheet.Location = new System.Drawing.Point(12, 92);
            this.dtGSheet.Name = "dtGSheet";
            this.dtGSheet.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGSheet.Size = new System.Drawing.Size(670, 357);
            this.dtGSheet.TabIndex = 7;
            this.dtGSheet.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGSheet.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGSheet_FormattingRow);
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(578, 67);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(104, 23);
            this.lbNumberItems.TabIndex = 5;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(12, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(208, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "Excel Da&ta (ข้อมูลในไฟล์ Excel)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbSheets
            // 
            this.cbSheets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSheets.DropDownWidth = 104;
            this.cbSheets.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbSheets.ForeColor = System.Drawing.Color.Brown;
            this.cbSheets.Location = new System.Drawing.Point(247, 40);
            this.cbSheets.MaxDropDownItems = 10;
            this.cbSheets.MaxLength = 9;
            this.cbSheets.Name = "cbSheets";
            this.cbSheets.Size = new System.Drawing.Size(247, 24);
            this.cbSheets.TabIndex = 3;
            this.cbSheets.SelectedIndexChanged += new System.EventHandler(this.cbSheets_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(12, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(229, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "&Sheets Name";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btFileName
            // 
            this.btFileName.BackColor = System.Drawing.Color.PaleGreen;
            this.btFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btFileName.Location = new System.Drawing.Point(12, 12);
            this.btFileName.Name = "btFileName";
            this.btFileName.Size = new System.Drawing.Size(229, 25);
            this.btFileName.TabIndex = 0;
            this.btFileName.Text = "&Load Excel File (โหลดไฟล์ Excel)";
            this.btFileName.UseVisualStyleBackColor = false;
            this.btFileName.Click += new System.EventHandler(this.btFileName_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.Khaki;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(12, 483);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(670, 38);
            this.label2.TabIndex = 11;
            this.label2.Text = resources.GetString("label2.Text");
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbPercent
            // 
            this.pbPercent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPercent.Location = new System.Drawing.Point(226, 66);
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.Size = new System.Drawing.Size(346, 24);
            this.pbPercent.TabIndex = 4;
            this.pbPercent.Visible = false;
            // 
            // lbImportDetail
            // 
            this.lbImportDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbImportDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbImportDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbImportDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbImportDetail.ForeColor = System.Drawing.Color.Blue;
            this.lbImportDetail.Location = new System.Drawing.Point(12, 451);
            this.lbImportDetail.Name = "lbImportDetail";
            this.lbImportDetail.Size = new System.Drawing.Size(670, 30);
            this.lbImportDetail.TabIndex = 9;
            this.lbImportDetail.Text = "รายการทั้งหมด X รายการ, เพิ่มข้อมูลสำเร็จ A รายการ, เพิ่มข้อมูลไม่สำเร็จ B รายการ";
            this.lbImportDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbImportDetail.Visible = false;
            // 
            // lbFileName
            // 
            this.lbFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFileName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbFileName.ForeColor = System.Drawing.Color.Blue;
            this.lbFileName.Location = new System.Drawing.Point(247, 14);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new System.Drawing.Size(435, 23);
            this.lbFileName.TabIndex = 1;
            this.lbFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(397, 521);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(177, 32);
            this.btOK.TabIndex = 12;
            this.btOK.Text = "&OK (เพิ่มข้อมูลลงใบซื้อ)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Visible = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btDelete.BackColor = System.Drawing.Color.Orange;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new System.Drawing.Point(499, 449);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(183, 32);
            this.btDelete.TabIndex = 10;
            this.btDelete.Text = "&Delete Row (ลบรายการ)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(580, 521);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(102, 32);
            this.btCancel.TabIndex = 13;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fBuyAddFromExcelFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightCyan;
            this.ClientSize = new System.Drawing.Size(1008, 562);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.gbColumn);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.dtGSheet);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbSheets);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btFileName);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.lbImportDetail);
            this.Controls.Add(this.lbFileName);
            this.Name = "fBuyAddFromExcelFile";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Buy From Excel File (เพิ่มข้อมูลสินค้าที่ต้องการซื้อจากไฟล์ Excel)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fBuyAddFromExcelFile_Load);
            this.ctMenuStrip.ResumeLayout(false);
            this.gbColumn.ResumeLayout(false);
            this.gbColumn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSheet)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

/*
 * Lets the user import a counted stock list from an Excel worksheet into the stock adjustment list
 * of the parent form. Opening a file asks myClass for the sheet names, and choosing a sheet loads
 * it into SheetDataSet, binds it to the grid and rebuilds the four column combos. OKClick then
 * reads the chosen columns row by row and finds each product through a chain of database lookups.
 * It checks the row, reads current branch stock and appends a row with the adjustment to fParent's
 * StockAdjustD table. Rows that fail are marked in the same bound Sheet table, so the grid colours
 * them. myClass and fParent must be assigned before the form is shown, and OK stays hidden until a
 * sheet has loaded.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data.SqlClient;
using Janus.Windows.GridEX;


namespace ZenviTra
{
	/// <summary>
	/// Dialog that loads one worksheet into the "Sheet" table of SheetDataSet and lets the user map
	/// its columns. It then appends matching products to the StockAdjustD table of fParent, and
	/// rows that fail are flagged in the sheet with a reason.
	/// </summary>
	public class fStockAdjustmentAddFromExcelFile : System.Windows.Forms.Form
	{
		/// <summary>
		/// OKClick reads and appends to this form's StockAdjustDDataSet and refreshes its grid,
		/// item label and summary, so it must be assigned before OK is pressed.
		/// </summary>
		public fStockAdjustment fParent;
        /// <summary>
        /// Not set by the constructor, yet the Load handler already calls it for the access check.
        /// Every Excel read, the connection string, the decimal format, the integer test and the
        /// last buy price come through it, so it must be assigned before the form is shown.
        /// </summary>
        public MyClass myClass;
		public long lLoginONumber = 0;

        /// <summary>
        /// Guards LoadExcelSheetToDataSet while the sheet list is being refilled.
        /// </summary>
        private bool m_bDocbSheets_SelectedIndexChanged = false;
        /// <summary>
        /// These two colours are used by the four combo SelectedIndexChanged handlers to mark each
        /// label as assigned or not assigned.
        /// </summary>
        private Color m_ColorSelect = Color.Blue;
        private Color m_ColorNotSelect = SystemColors.ControlText;
        /// <summary>
        /// Default column choices are held as combo indexes, where 0 means no column. They are
        /// applied only when m_bHaveDefaultAssignColumn is true.
        /// </summary>
        private int m_iColumnProductCode = 0;
        private int m_iColumnBarcode = 0;
        private int m_iColumnProductName = 0;
        private int m_iColumnNumber = 0;
        /// <summary>
        /// Only ReadDefaultAssignColumnFromFile sets this, after reading the file to its end.
        /// Otherwise it stays false for the life of the form and the saved indexes are never
        /// applied.
        /// </summary>
        private bool m_bHaveDefaultAssignColumn = false;
        private bool m_bCanCopyGridDataToClipboard = false;

        /// <summary>
        /// The grid binds to the Sheet table of this set. Rows deleted here and the Success and
        /// Reason values written by OKClick therefore show in the grid without a separate refresh.
        /// </summary>
        public DataSet SheetDataSet = new DataSet();
        private Button btDelete;
        public GridEX dtGSheet;
        private ContextMenuStrip ctMenuStrip;
        private ToolStripMenuItem ctCopy;
        private ToolStripMenuItem ctSelectAllRows;
        private Button btSaveToDefaultAssignColumn;
        public Label lbFileName;
        private Label lbNumber;
        private Label label4;
        public Label lbNumberItems;
        public ComboBox cbNumber;
        private GroupBox gbColumn;
        /// <summary>
        /// This text box is set hidden and disabled in InitializeComponent. ctCopy_Click uses it
        /// only to pass text to the clipboard.
        /// </summary>
        private TextBox tbCopy;
        private Label lbProductCode;
        private Label lbBarcode;
        public ComboBox cbProductCode;
        public ComboBox cbBarcode;
        private Label lbProductName;
        public ComboBox cbProductName;
        public ProgressBar pbPercent;
        private Button btOK;
        private Label label2;
        private Button btFileName;
        private Label lbImportDetail;
        private Label label1;
        public ComboBox cbSheets;
        private Button btCancel;
        /// <summary>
        /// The context menu is created with this container, so Dispose releases it through
        /// components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// fParent and myClass are not set here. The caller has to assign them before the form is
		/// shown, because the Load handler uses myClass at once.
		/// </summary>
		public fStockAdjustmentAddFromExcelFile()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


        /// <summary>
        /// Runs once when the form is first shown. The combos are built while SheetDataSet has no
        /// Sheet table yet, and the saved column choices are only read here, not applied.
        /// </summary>
        private void fStockAdjustmentAddFromExcelFile_Load(object sender, System.EventArgs e)
        {
            // The copy menu is disabled for users without this access right.
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            if (m_bCanCopyGridDataToClipboard == false)
            {
                ctCopy.Enabled = false;
            }

            // Before a sheet is loaded the combos hold only the "no column" entry, and OK and
            // Delete stay hidden until a sheet loads.
            ReCalculateComboBoxValue();
            ShowOrHideButton(false);
            lbImportDetail.Visible = false;

            // Only the four index fields and the flag are filled here. btFileName_Click applies
            // them after a sheet loads, because at this point each combo holds just the
            // placeholder.
            ReadDefaultAssignColumnFromFile();
        }


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the window from any control, and returning true stops the key from
            // reaching that control.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                // When the form is shown modally, Close makes ShowDialog return Cancel unless
                // DialogResult was already set.
                this.Close();
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }


        /// <summary>
        /// Called at load with no sheet and again after every successful sheet load. Setting
        /// SelectedIndex inside InitDataInComboBox raises each combo's SelectedIndexChanged, so the
        /// four label colours follow the new selections.
        /// </summary>
        private void ReCalculateComboBoxValue()
        {
            InitDataInComboBox(cbProductCode);
            InitDataInComboBox(cbBarcode);
            InitDataInComboBox(cbProductName);
            InitDataInComboBox(cbNumber);
        }


        /// <summary>
        /// Entries read "Column N" with N counted from 1. OKClick cuts the first seven characters
        /// off the chosen text to get the Sheet column name, so this text and that Substring(7)
        /// must change together.
        /// </summary>
        private void InitDataInComboBox(ComboBox ComboBoxIn)
        {
            int CurrentSelectIndex = 0;

            // The index is read before Clear, because clearing the items drops the selection.
            CurrentSelectIndex = ComboBoxIn.SelectedIndex;
            ComboBoxIn.Items.Clear();
            // Index 0 is always this placeholder, and every caller treats SelectedIndex 0 as no
            // column assigned.
            ComboBoxIn.Items.Add("- ไม่ระบุ -");
            // With no sheet loaded the combo holds only the placeholder, so any saved index above
            // 0 is out of range at this point.
            if (SheetDataSet.Tables["Sheet"] != null)
            {
                // Two fewer entries are listed than the table has columns. Example: a table with 5
                // columns gives the placeholder plus Column 1 to Column 3.
                for (int i = 0; i < (SheetDataSet.Tables["Sheet"].Columns.Count - 2); i++)
                {
                    ComboBoxIn.Items.Add("Column " + (i + 1).ToString());
                }
            }
            // The user's choice is kept across a reload when it still fits the new list. Otherwise
            // it falls back to index 0, the "no column" entry. An empty combo reports -1 and also
            // lands on 0.
            if (CurrentSelectIndex >= 0 && CurrentSelectIndex < ComboBoxIn.Items.Count)
            {
                ComboBoxIn.SelectedIndex = CurrentSelectIndex;
            }
            else
            {
                ComboBoxIn.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// OK and Delete always change together. They are shown after a sheet loads and hidden at
        /// startup and after an import, while Cancel stays available throughout.
        /// </summary>
        private void ShowOrHideButton(bool ShowOrHide)
        {
            btDelete.Visible = ShowOrHide;
            btOK.Enabled = ShowOrHide;
            btOK.Visible = ShowOrHide;
        }


        /// <summary>
        /// Reads the file written by btSaveToDefaultAssignColumn_Click into the four m_iColumn
        /// fields. The file name is relative, so it resolves against the current directory, which
        /// btFileName_Click restores after its dialog.
        /// </summary>
        private void ReadDefaultAssignColumnFromFile()
        {
            StreamReader FileIn = null;
            string TextLineIn = "";
            string[] TextWordIn = new string[50];
            bool bReadSuccess = false;

            try
            {
                // A missing or unreadable file is caught below. m_bHaveDefaultAssignColumn then
                // stays false and no saved columns are applied. This reader detects the byte-order
                // mark of the Unicode file written by the save, so the encoding passed here does
                // not decide how that file is read.
                FileIn = new StreamReader(File.OpenRead("stockadjustmentexcelcolumn.dat"), System.Text.Encoding.Default);
                FileIn.BaseStream.Seek(0, SeekOrigin.Begin);
                // Every line is read. If a name appears on more than one line, the later value
                // wins.
                while (FileIn.EndOfStream == false)
                {
                    TextWordIn[0] = "";
                    TextWordIn[1] = "";
                    TextWordIn[2] = "";
                    TextLineIn = FileIn.ReadLine();
                    // Lines have the form "Name = value", as written by the save button, so the
                    // value is the third word. A line with fewer than three words throws inside
                    // the inner try and sets that column to 0. Unknown names are ignored.
                    TextWordIn = TextLineIn.Split(' ');
                    // Names are compared case-sensitively as the first word. A line that starts
                    // with a space splits into an empty first word and is ignored.
                    if (TextWordIn[0] == "ProductCode")
                    {
                        try
                        {
                            // Convert.ToInt32 throws on text that is not a whole number, such as
                            // "1.5" or "x", and the column then falls back to 0 through the catch.
                            m_iColumnProductCode = System.Convert.ToInt32(TextWordIn[2]);
                        }
                        catch
                        {
                            m_iColumnProductCode = 0;
                        }
                    }
                    if (TextWordIn[0] == "Barcode")
                    {
                        try
                        {
                            m_iColumnBarcode = System.Convert.ToInt32(TextWordIn[2]);
                        }
                        catch
                        {
                            m_iColumnBarcode = 0;
                        }
                    }
                    if (TextWordIn[0] == "ProductName")
                    {
                        try
                        {
                            m_iColumnProductName = System.Convert.ToInt32(TextWordIn[2]);
                        }
                        catch
                        {
                            m_iColumnProductName = 0;
                        }
                    }
                    if (TextWordIn[0] == "Number")
                    {
                        try
                        {
                            m_iColumnNumber = System.Convert.ToInt32(TextWordIn[2]);
                        }
                        catch
                        {
                            m_iColumnNumber = 0;
                        }
                    }
                }
                // This is reached only when the whole file was read without an exception outside
                // the per-value try blocks.
                bReadSuccess = true;
            }
            catch
            {
            }
            // When the read fails, fields set from earlier lines keep their values. With the flag
            // still false, btFileName_Click ignores them.
            if (bReadSuccess == true)
            {
                FileIn.Close();
                m_bHaveDefaultAssignColumn = true;
            }
        }


        /// <summary>
        /// Asks for a workbook, lists its sheets, loads the first one and then applies any saved
        /// column defaults. The directory is restored on every path, including when the dialog is
        /// cancelled.
        /// </summary>
        private void btFileName_Click(object sender, System.EventArgs e)
        {
            string CurrentDirectory;
            OpenFileDialog OpenFileDialogDlg = new OpenFileDialog();

            // Besides the .xls and .xlsx choice, the filter offers all files. If
            // LoadWorksheetsNameFromExcelFileToArray reports false for such a file, the sheet list
            // and grid stay as they were.
            OpenFileDialogDlg.Filter = "Excel Files (*.xls;*.xlsx)|*.xls;*.xlsx;|All files (*.*)|*.*";
            // The directory is captured before the dialog opens so that the last line of this
            // method can put it back, whether the user picks a file or cancels.
            CurrentDirectory = Directory.GetCurrentDirectory();
            OpenFileDialogDlg.InitialDirectory = CurrentDirectory;
            if (OpenFileDialogDlg.ShowDialog() == DialogResult.OK)
            {
                // This label also stores the path: LoadExcelSheetToDataSet reads the file name
                // back from its Text.
                lbFileName.Text = OpenFileDialogDlg.FileName;
                if (lbFileName.Text != "")
                {
                    string[] arrStrUsedWorksheetsName;

                    this.Cursor = Cursors.WaitCursor;
                    // The loader returns the sheet names through the out array. The list is
                    // refilled only when the loader returns true.
                    if (myClass.LoadWorksheetsNameFromExcelFileToArray(lbFileName.Text, out arrStrUsedWorksheetsName) == true)
                    {
                        // The flag is cleared while the sheet list is refilled, so selecting the
                        // first sheet does not trigger a load. The sheet is loaded once below,
                        // after the flag is set again.
                        m_bDocbSheets_SelectedIndexChanged = false;
                        cbSheets.Items.Clear();
                        // Names are added in the order the array holds them.
                        // LoadExcelSheetToDataSet passes the combo index plus one to the loader,
                        // so this order must line up with the loader's sheet numbering.
                        for (int i = 0; i < arrStrUsedWorksheetsName.Length; i++)
                        {
                            cbSheets.Items.Add(arrStrUsedWorksheetsName[i]);
                        }
                        if (cbSheets.Items.Count > 0)
                        {
                            cbSheets.SelectedIndex = 0;
                        }
                        m_bDocbSheets_SelectedIndexChanged = true;
                        // A workbook that yields no sheet names leaves the list empty. In that
                        // case no load runs and the grid keeps whatever was bound before.
                        if (cbSheets.Items.Count > 0)
                        {
                            LoadExcelSheetToDataSet();
                        }
                    }
                    this.Cursor = Cursors.Default;
                    // Saved defaults are applied after loading, once the combos hold the new
                    // sheet's columns. An index beyond the list is skipped, and that combo keeps
                    // its current choice.
                    if (m_bHaveDefaultAssignColumn == true)
                    {
                        // Each saved index is used only when it fits the new list. Example: a
                        // saved ProductCode index of 4 with a sheet whose combo holds the
                        // placeholder and Column 1 to 3 has Count 4, so 4 is skipped.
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
                    }
                }
            }
            // The file dialog can change the process's current directory. Restoring it keeps the
            // relative path of the default-column file pointing at the same folder.
            Directory.SetCurrentDirectory(CurrentDirectory);
        }


        /// <summary>
        /// This event is raised on every change of selection, including the one made in code by
        /// btFileName_Click, which the flag checked in LoadExcelSheetToDataSet suppresses.
        /// </summary>
        private void cbSheets_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            LoadExcelSheetToDataSet();
        }


        /// <summary>
        /// Loads the chosen sheet into SheetDataSet and rebuilds the grid, combos and buttons.
        /// Nothing changes when the flag is false, no file is named, or the loader returns false.
        /// </summary>
        private void LoadExcelSheetToDataSet()
        {
            if (m_bDocbSheets_SelectedIndexChanged == true)
            {
                if (lbFileName.Text != "")
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The combo index is zero-based; the loader receives it plus one.
                    if (myClass.LoadWorksheetFromExcelFileToDataSet(lbFileName.Text, cbSheets.SelectedIndex + 1, SheetDataSet, false) == true)
                    {
                        // The old layout is cleared before binding so columns from a previously
                        // loaded sheet do not remain. RetrieveStructure then builds columns from
                        // the new table, and the caption and visibility steps below rely on those
                        // columns existing.
                        dtGSheet.ClearStructure();
                        if (dtGSheet.RootTable != null)
                        {
                            dtGSheet.RootTable.Columns.Clear();
                        }
                        dtGSheet.SetDataBinding(SheetDataSet, "Sheet");

                        dtGSheet.RetrieveStructure();
                        SetColumnColor();
                        ChangeColumnCaption();
                        // Success and Reason stay hidden until an import has filled them.
                        ShowOrHideColumn(false);
                        dtGSheet.AutoSizeColumns();
                        // The item count comes from the grid after binding, so it reflects what
                        // the grid shows.
                        lbNumberItems.Text = dtGSheet.RowCount.ToString() + " รายการ";

                        // The column combos are refilled after the load so they match the new
                        // sheet's width.
                        ReCalculateComboBoxValue();
                        // After a successful load, OK and Delete are available again, even when an
                        // earlier import hid them.
                        ShowOrHideButton(true);
                        lbImportDetail.Visible = false;
                    }
                    this.Cursor = Cursors.Default;
                }
            }
        }


        private void SetColumnColor()
        {
        }


        /// <summary>
        /// Only Reason gets a caption of its own. The data columns keep the headers that
        /// RetrieveStructure took from the table.
        /// </summary>
        private void ChangeColumnCaption()
        {
            // The bound Sheet table must have a Reason column, and a Success column for
            // ShowOrHideColumn, because both are looked up by name in the grid.
            dtGSheet.RootTable.Columns["Reason"].Caption = "สาเหตุที่เพิ่มรายการไม่ได้";
        }


        /// <summary>
        /// The two status columns are hidden after each sheet load and shown after an import, when
        /// OKClick has written reasons into them.
        /// </summary>
        private void ShowOrHideColumn(bool ShowOrHide)
        {
            dtGSheet.RootTable.Columns["Success"].Visible = ShowOrHide;
            dtGSheet.RootTable.Columns["Reason"].Visible = ShowOrHide;
        }


        /// <summary>
        /// Removes the rows selected in the grid from the Sheet table. With no rows loaded it does
        /// nothing, and the import later covers only the rows that are left.
        /// </summary>
        private void btDelete_Click(object sender, System.EventArgs e)
        {
            if (dtGSheet.RowCount > 0)
            {
                // The DataRows are collected first and deleted afterwards. Deleting inside the
                // first loop could shift the positions of the remaining selected items.
                DataRow[] arrDR = new DataRow[dtGSheet.SelectedItems.Count];

                for (int i = 0; i < dtGSheet.SelectedItems.Count; i++)
                {
                    // SelectedItems gives a position in the grid. GetRow turns it into a grid row,
                    // and RowIndex is what the code uses as the index into the table's Rows.
                    arrDR[i] = SheetDataSet.Tables["Sheet"].Rows[dtGSheet.GetRow(dtGSheet.SelectedItems[i].Position).RowIndex];
                }
                for (int i = 0; i < arrDR.Length; i++)
                {
                    arrDR[i].Delete();
                }
                // AcceptChanges removes the deleted rows from the table, so Rows.Count and
                // Rows[iRow] in the import loop see only the remaining rows.
                SheetDataSet.Tables["Sheet"].AcceptChanges();
                lbNumberItems.Text = dtGSheet.RowCount.ToString() + " รายการ";
            }
        }


        /// <summary>
        /// Raised as the grid formats each row. Group and header rows are skipped, so only data
        /// records can be coloured.
        /// </summary>
        private void dtGSheet_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
                bool bResult = false;

                bResult = Convert.ToBoolean(e.Row.Cells["Success"].Value);
                // The import marks failed rows with Success false, and those rows are shown in
                // yellow.
                if (bResult == false)
                {
                    // Each failed row gets its own new style. Rows whose Success is true keep the
                    // grid's normal and alternating colours.
                    GridEXFormatStyle ErrorStyle = new GridEXFormatStyle();

                    ErrorStyle.BackColor = Color.Yellow;
                    e.Row.RowStyle = ErrorStyle;
                }
            }
        }


        /// <summary>
        /// This item can only be clicked when the access check in the Load handler left it enabled.
        /// </summary>
        private void ctCopy_Click(object sender, System.EventArgs e)
        {
            // The hidden text box carries the grid's clip string onto the clipboard.
            tbCopy.Text = dtGSheet.GetClipString();
            tbCopy.SelectAll();
            tbCopy.Copy();
        }


        private void ctSelectAllRows_Click(object sender, System.EventArgs e)
        {
            // The selection is cleared first, so the result is every row once, whatever was
            // selected before.
            dtGSheet.SelectedItems.Clear();
            for (int i = 0; i < dtGSheet.RowCount; i++)
            {
                // Rows are added by position, 0 to RowCount - 1.
                dtGSheet.SelectedItems.Add(i);
            }
        }


        private void cbProductCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter moves through the four column combos in turn and wraps from the quantity back
            // to product code.
            if (e.KeyChar == '\r')
            {
                cbBarcode.Focus();
            }
        }


        private void cbBarcode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbProductName.Focus();
            }
        }


        private void cbProductName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbNumber.Focus();
            }
        }


        private void cbNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbProductCode.Focus();
            }
        }


        private void cbProductCode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The label turns blue while its combo has a column assigned, meaning an index above
            // 0.
            if (cbProductCode.SelectedIndex > 0)
            {
                lbProductCode.ForeColor = m_ColorSelect;
            }
            else
            {
                lbProductCode.ForeColor = m_ColorNotSelect;
            }
        }


        private void cbBarcode_SelectedIndexChanged(object sender, System.EventArgs e)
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


        private void cbProductName_SelectedIndexChanged(object sender, System.EventArgs e)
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


        private void cbNumber_SelectedIndexChanged(object sender, System.EventArgs e)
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


        /// <summary>
        /// btCancel also carries DialogResult.Cancel in its InitializeComponent settings, so a
        /// modal caller gets Cancel either way.
        /// </summary>
        private void btCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// The OK button only forwards to OKClick, which does all the checking, the import and the
        /// closing decision.
        /// </summary>
        private void btOK_Click(object sender, System.EventArgs e)
        {
            OKClick();
        }


        /// <summary>
        /// Imports every remaining Sheet row into fParent's StockAdjustD table. bResult gates the
        /// stages: column check, confirmation, then opening the connection. Inside the loop each
        /// row passes through checks chained on ReasonOfCondition1, and only rows with an empty
        /// reason are appended. An exception from a query inside the loop is not caught here, and
        /// rows already appended stay in the parent table.
        /// </summary>
        private void OKClick()
        {
            SqlConnection sqlConn = new SqlConnection(myClass.ConnectionString);
            // One connection and one command serve every query. Each reader is closed before the
            // next ExecuteReader, because by default a SqlConnection allows only one open reader
            // at a time.
            SqlCommand sqlComm = sqlConn.CreateCommand();
            SqlDataReader sqlDR;
            bool bResult = true;
            string sMessageError = "";
            string ProductCodeColumnName = "";
            string BarcodeColumnName = "";
            string ProductNameColumnName = "";
            string NumberColumnName = "";
            string ProductCode = "";
            string Barcode = "";
            string ProductName = "";
            decimal Number = 0;
            int intFieldIndex = 0;
            // This is the product number matched for the current row, where 0 means not yet found.
            long enPN = 0;
            long PN = 0;
            bool bSellCondition1 = false;
            // This stays empty while the current row is still acceptable. The first check that
            // fails sets the message and the later checks are skipped, so a row shows only its
            // first reason.
            string ReasonOfCondition1 = "";
            DataRow[] arrDR = null;
            DataRow drNew = null;
            decimal MoneyEdit = 0;
            string sSUnit = "";
            string sLUnit = "";
            string sProductColorName = "";
            string sProductSizeName = "";
            decimal StandardCost = 0;
            decimal BuyPriceExcludeVAT = 0;
            decimal BuyPriceIncludeVAT = 0;
            // The Item number for the next appended row is recomputed for each row from the parent
            // table.
            long lItem = 1;
            decimal NumSPerLUnit = 0;
            decimal NumStock = 0;
            decimal NumberS = 0;
            decimal NumberNS = 0;


            this.Cursor = Cursors.WaitCursor;

            if (bResult == true)
            {
                // At least one of code, barcode or name must be assigned. The quantity column is
                // optional and counts as 0 when unassigned.
                if (cbProductCode.SelectedIndex == 0 && cbBarcode.SelectedIndex == 0 && cbProductName.SelectedIndex == 0)
                {
                    bResult = false;
                    sMessageError = "กรุณาเลือก Column ที่เป็น Barcode หรือ Product Code หรือ ชื่อสินค้า ก่อนกดปุ่ม OK !";
                    // Focus goes to the barcode combo, so the user can assign a column right after
                    // closing the error box.
                    cbBarcode.Focus();
                }
            }

            // Answering No clears bResult with an empty message, so nothing more happens and no
            // error box is shown.
            if (bResult == true)
            {
                // Yes is the default button, so pressing Enter in the confirmation starts the
                // import.
                if (MessageBox.Show("คุณต้องการ เพิ่มข้อมูลลงในการปรับจำนวนสินค้า ใช่หรือไม่?", "Question Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    bResult = true;
                    sMessageError = "";
                }
                else
                {
                    bResult = false;
                    sMessageError = "";
                }
            }

            if (bResult == true)
            {
                try
                {
                    // Opening the connection is the only database step wrapped in a try. A failure
                    // here skips the whole import and shows the exception's message.
                    sqlConn.Open();
                }
                catch (Exception ex1)
                {
                    bResult = false;
                    sMessageError = ex1.Message;
                }
            }

            if (bResult == true)
            {
                ProductCodeColumnName = "";
                if (cbProductCode.SelectedIndex > 0)
                {
                    // Items read "Column N". Removing the first 7 characters leaves "N", which is
                    // used as the column name in the Sheet table. Example: "Column 3" gives "3".
                    ProductCodeColumnName = cbProductCode.Text.Substring(7);
                }
                BarcodeColumnName = "";
                if (cbBarcode.SelectedIndex > 0)
                {
                    BarcodeColumnName = cbBarcode.Text.Substring(7);
                }
                ProductNameColumnName = "";
                if (cbProductName.SelectedIndex > 0)
                {
                    ProductNameColumnName = cbProductName.Text.Substring(7);
                }
                NumberColumnName = "";
                if (cbNumber.SelectedIndex > 0)
                {
                    NumberColumnName = cbNumber.Text.Substring(7);
                }

                // The bar is shown only while the loop runs and is hidden again after the last
                // row.
                pbPercent.Visible = true;
                // Value is set to iRow before each row, so the bar reaches at most Maximum - 1 and
                // is reset afterwards.
                pbPercent.Maximum = SheetDataSet.Tables["Sheet"].Rows.Count;
                pbPercent.Minimum = 0;
                pbPercent.Value = 0;
                // The condition also tests bResult, but nothing inside the loop changes it. Once
                // the connection is open, every row is visited.
                for (int iRow = 0; iRow < SheetDataSet.Tables["Sheet"].Rows.Count && bResult == true; iRow++)
                {
                    pbPercent.Value = iRow;

                    ProductCode = "";
                    if (ProductCodeColumnName != "")
                    {
                        // Convert.ToString turns DBNull into an empty string, so a blank cell
                        // leaves the value empty and its lookups are skipped.
                        ProductCode = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[iRow][ProductCodeColumnName]).TrimEnd();
                    }
                    // Longer values are cut to 50 characters, or 100 for the name, before they are
                    // used as query parameters. TrimEnd removes only trailing spaces, so leading
                    // spaces remain and take part in the match.
                    if (ProductCode.Length > 50)
                    {
                        ProductCode = ProductCode.Substring(0, 50);
                    }

                    Barcode = "";
                    if (BarcodeColumnName != "")
                    {
                        Barcode = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[iRow][BarcodeColumnName]).TrimEnd();
                    }
                    if (Barcode.Length > 50)
                    {
                        Barcode = Barcode.Substring(0, 50);
                    }

                    ProductName = "";
                    if (ProductNameColumnName != "")
                    {
                        ProductName = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[iRow][ProductNameColumnName]).TrimEnd();
                    }
                    if (ProductName.Length > 100)
                    {
                        ProductName = ProductName.Substring(0, 100);
                    }

                    Number = 0;
                    if (NumberColumnName != "")
                    {
                        try
                        {
                            Number = Convert.ToDecimal(SheetDataSet.Tables["Sheet"].Rows[iRow][NumberColumnName]);
                            // The value is rounded to the configured decimal places by formatting
                            // it and parsing it back. Example: with a format of "0.00", 3.456
                            // becomes "3.46" and then 3.46. A blank or non-numeric cell throws and
                            // falls back to 0, so a row with no count is taken as a count of 0.
                            Number = Convert.ToDecimal(Number.ToString(myClass.GetDecimalPlacesFormatString()));
                        }
                        catch
                        {
                            Number = 0;
                        }
                    }

                    // The window title shows the spreadsheet name of the row being processed. It
                    // is not reset after the loop, so it keeps the name from the last row.
                    this.Text = "กำลังเพิ่มรายการ Product Name = " + ProductName;

                    // Per-row values are reset so nothing from the previous row carries over.
                    enPN = 0;
                    NumSPerLUnit = 1;
                    bSellCondition1 = false;
                    ReasonOfCondition1 = "";
                    if (ReasonOfCondition1 == "")
                    {
                        // A negative count is rejected; zero is allowed.
                        if (Number < 0)
                        {
                            ReasonOfCondition1 = "จำนวนที่นับได้ต้องไม่น้อยกว่า 0 !";
                        }
                    }

                    // Lookup order is product barcode, joined barcode, unit barcode, product code,
                    // then name. Each step runs only while enPN is still 0, so the first match
                    // wins and a later column is used only when the earlier ones find nothing.
                    // Because 0 means "not found", these lookups take real PNs to be non-zero.
                    if (ReasonOfCondition1 == "")
                    {
                        if (enPN == 0)
                        {
                            if (Barcode != "")
                            {
                                // The barcode must equal Product.Barcode exactly, after the
                                // spreadsheet value lost its trailing spaces. sLUnit, the unit
                                // shown for the count, takes the product's single unit here.
                                sqlComm.CommandText = "SELECT Product.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM Product WHERE Product.Barcode = @Barcode";
                                sqlComm.Parameters.Clear();
                                sqlComm.Parameters.AddWithValue("@Barcode", Barcode);
                                sqlDR = sqlComm.ExecuteReader();
                                if (sqlDR.Read() == true)
                                {
                                    enPN = sqlDR.GetInt32(0);
                                    sLUnit = sqlDR.GetString(1).TrimEnd();
                                    NumSPerLUnit = 1;
                                }
                                sqlDR.Close();
                            }
                        }

                        if (enPN == 0)
                        {
                            if (Barcode != "")
                            {
                                sqlComm.CommandText = "SELECT Product.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM Product WHERE Product.Barcode = @Barcode";
                                sqlComm.Parameters.Clear();
                                sqlComm.Parameters.AddWithValue("@Barcode", Barcode);
                                sqlDR = sqlComm.ExecuteReader();
                                if (sqlDR.Read() == true)
                                {
                                    enPN = sqlDR.GetInt32(0);
                                    sLUnit = sqlDR.GetString(1).TrimEnd();
                                    NumSPerLUnit = 1;
                                }
                                sqlDR.Close();
                            }
                        }

                        if (enPN == 0)
                        {
                            if (Barcode != "")
                            {
                                // This step finds extra barcodes linked to a product through
                                // JoinBarcode. The product number comes from JoinBarcode and the
                                // unit from the joined Product row.
                                sqlComm.CommandText = "SELECT JoinBarcode.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM JoinBarcode LEFT OUTER JOIN Product ON JoinBarcode.PN = Product.PN WHERE JoinBarcode.Barcode = @Barcode";
                                sqlComm.Parameters.Clear();
                                sqlComm.Parameters.AddWithValue("@Barcode", Barcode);
                                sqlDR = sqlComm.ExecuteReader();
                                if (sqlDR.Read() == true)
                                {
                                    enPN = sqlDR.GetInt32(0);
                                    sLUnit = sqlDR.GetString(1).TrimEnd();
                                    NumSPerLUnit = 1;
                                }
                                sqlDR.Close();
                            }
                        }

                        if (enPN == 0)
                        {
                            if (Barcode != "")
                            {
                                // Only this step takes a pack size from the database. Every other
                                // match leaves NumSPerLUnit at 1 and uses the single unit as the
                                // count unit.
                                sqlComm.CommandText = "SELECT ProductUnit.PN,RTRIM(ProductUnit.LUnit) AS 'LUnit',ProductUnit.NumSPerLUnit FROM ProductUnit WHERE ProductUnit.Barcode = @Barcode";
                                sqlComm.Parameters.Clear();
                                sqlComm.Parameters.AddWithValue("@Barcode", Barcode);
                                sqlDR = sqlComm.ExecuteReader();
                                if (sqlDR.Read() == true)
                                {
                                    enPN = sqlDR.GetInt32(0);
                                    sLUnit = sqlDR.GetString(1).TrimEnd();
                                    // Example: a carton barcode with a NumSPerLUnit of 24 and a
                                    // counted 2 means 48 single units when NumAdjust is worked out
                                    // below.
                                    NumSPerLUnit = sqlDR.GetDecimal(2);
                                }
                                sqlDR.Close();
                            }
                        }

                        if (enPN == 0)
                        {
                            if (ProductCode != "")
                            {
                                // The product code must match exactly. It is tried only when no
                                // barcode step found the product.
                                sqlComm.CommandText = "SELECT Product.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM Product WHERE Product.ProductCode = @ProductCode";
                                sqlComm.Parameters.Clear();
                                sqlComm.Parameters.AddWithValue("@ProductCode", ProductCode);
                                sqlDR = sqlComm.ExecuteReader();
                                if (sqlDR.Read() == true)
                                {
                                    enPN = sqlDR.GetInt32(0);
                                    sLUnit = sqlDR.GetString(1).TrimEnd();
                                    NumSPerLUnit = 1;
                                }
                                sqlDR.Close();
                            }
                        }

                        if (enPN == 0)
                        {
                            if (ProductName != "")
                            {
                                // Names need not be unique. When several products share the name,
                                // TOP 1 with ORDER BY takes the lowest PN.
                                sqlComm.CommandText = "SELECT TOP 1 Product.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM Product WHERE Product.Name = @ProductName ORDER BY Product.PN ASC";
                                sqlComm.Parameters.Clear();
                                sqlComm.Parameters.AddWithValue("@ProductName", ProductName);
                                sqlDR = sqlComm.ExecuteReader();
                                if (sqlDR.Read() == true)
                                {
                                    enPN = sqlDR.GetInt32(0);
                                    sLUnit = sqlDR.GetString(1).TrimEnd();
                                    NumSPerLUnit = 1;
                                }
                                sqlDR.Close();
                            }
                        }

                        // This is reached when no column produced a match, including when code,
                        // barcode and name were all blank.
                        if (enPN == 0)
                        {
                            if (ReasonOfCondition1 == "")
                            {
                                ReasonOfCondition1 = "ไม่พบข้อมูลสินค้า";
                            }
                        }
                    }

                    if (ReasonOfCondition1 == "")
                    {
                        // The product is reloaded by PN so the list carries the database's code,
                        // barcode and name rather than the spreadsheet's text, whichever column
                        // produced the match.
                        sqlComm.CommandText = "SELECT RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName',CAST(Product.AllowDecimal AS bit) AS 'AllowDecimal',Product.StandardCost,RTRIM(Product.SUnit) AS 'SUnit',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName' FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE Product.PN = " + enPN.ToString();
                        sqlComm.Parameters.Clear();
                        sqlDR = sqlComm.ExecuteReader();
                        bSellCondition1 = false;
                        if (sqlDR.Read() == true)
                        {
                            intFieldIndex = sqlDR.GetOrdinal("ProductCode");
                            // Code, barcode, unit, colour and size may be NULL and become empty
                            // strings. The name is read directly.
                            if (sqlDR.IsDBNull(intFieldIndex) != true)
                            {
                                ProductCode = sqlDR.GetString(intFieldIndex).TrimEnd();
                            }
                            else
                            {
                                ProductCode = "";
                            }
                            intFieldIndex = sqlDR.GetOrdinal("Barcode");
                            if (sqlDR.IsDBNull(intFieldIndex) != true)
                            {
                                Barcode = sqlDR.GetString(intFieldIndex).TrimEnd();
                            }
                            else
                            {
                                Barcode = "";
                            }
                            intFieldIndex = sqlDR.GetOrdinal("ProductName");
                            ProductName = sqlDR.GetString(intFieldIndex).TrimEnd();
                            intFieldIndex = sqlDR.GetOrdinal("AllowDecimal");
                            bSellCondition1 = sqlDR.GetBoolean(intFieldIndex);
                            intFieldIndex = sqlDR.GetOrdinal("StandardCost");
                            // StandardCost is kept for the buy price fallback further down, which
                            // applies when there is no last buy price.
                            StandardCost = sqlDR.GetDecimal(intFieldIndex);
                            intFieldIndex = sqlDR.GetOrdinal("SUnit");

                            if (sqlDR.IsDBNull(intFieldIndex) != true)
                            {
                                sSUnit = sqlDR.GetString(intFieldIndex).TrimEnd();
                            }
                            else
                            {
                                sSUnit = "";
                            }
                            intFieldIndex = sqlDR.GetOrdinal("ProductColorName");
                            if (sqlDR.IsDBNull(intFieldIndex) != true)
                            {
                                sProductColorName = sqlDR.GetString(intFieldIndex).TrimEnd();
                            }
                            else
                            {
                                sProductColorName = "";
                            }
                            intFieldIndex = sqlDR.GetOrdinal("ProductSizeName");
                            if (sqlDR.IsDBNull(intFieldIndex) != true)
                            {
                                sProductSizeName = sqlDR.GetString(intFieldIndex).TrimEnd();
                            }
                            else
                            {
                                sProductSizeName = "";
                            }
                        }
                        sqlDR.Close();

                        // bSellCondition1 holds AllowDecimal. A product that disallows decimals
                        // rejects a fractional count such as 2.5.
                        if (bSellCondition1 == false)
                        {
                            if (myClass.IsInteger(Number) == false)
                            {
                                ReasonOfCondition1 = "สินค้า ไม่อนุญาติให้ใช้จำนวนทศนิยม";
                            }
                        }
                    }

                    if (ReasonOfCondition1 == "")
                    {
                        // For products that disallow decimals the pack size must also be whole, or
                        // the single-unit quantity could come out fractional.
                        if (bSellCondition1 == false)
                        {
                            if (myClass.IsInteger(NumSPerLUnit) == false)
                            {
                                ReasonOfCondition1 = "หน่วยของสินค้าเป็นทศนิยม แต่สินค้าไม่อนุญาติให้ใช้จำนวนทศนิยม";
                            }
                        }
                    }

                    if (ReasonOfCondition1 == "")
                    {
                        // Rows added earlier in this same loop are already in StockAdjustD. A
                        // product that appears twice in the sheet is therefore added once, and the
                        // later row fails with this reason.
                        arrDR = fParent.StockAdjustDDataSet.Tables["StockAdjustD"].Select("PN = " + enPN.ToString());
                        if (arrDR.Length != 0)
                        {
                            ReasonOfCondition1 = "มีอยู่ในรายการที่กำลังจะปรับ Stock แล้ว";
                        }
                    }

                    if (ReasonOfCondition1 == "")
                    {
                        // The next item number is the highest existing Item plus one, not the row
                        // count. Example: items 1, 2 and 5 give 6, and an empty list gives 1.
                        arrDR = fParent.StockAdjustDDataSet.Tables["StockAdjustD"].Select("", "Item DESC");
                        lItem = 1;
                        if (arrDR.Length != 0)
                        {
                            lItem = 1 + System.Convert.ToInt32(arrDR[0]["Item"]);
                        }

                        // When the last buy price is 0, StandardCost is used for both prices if it
                        // is positive. Otherwise both stay as returned.
                        myClass.GetLastBuyPrice(enPN, out BuyPriceExcludeVAT, out BuyPriceIncludeVAT);
                        if (BuyPriceExcludeVAT == 0)
                        {
                            // Example: a last buy price of 0 with a StandardCost of 12.50 stores
                            // 12.50 as BuyPrice. With a StandardCost of 0, both prices stay as
                            // GetLastBuyPrice returned them.
                            if (StandardCost > 0)
                            {
                                BuyPriceExcludeVAT = StandardCost;
                                BuyPriceIncludeVAT = StandardCost;
                            }
                        }

                        // These are reset for each appended row, so a product with no Stock rows
                        // shows 0 instead of the previous product's stock.
                        NumStock = 0;
                        NumberNS = 0;
                        NumberS = 0;
                        // Stock is summed across all Stock rows for this branch and product. With
                        // no rows the sums are NULL and the values stay 0.
                        sqlComm.CommandText = "SELECT SUM(Stock.Number) AS 'NumStock',SUM(Stock.NumberNS) AS 'NumStockNS',SUM(Stock.NumberS) AS 'NumStockS' FROM Stock WHERE Stock.BranchNumber = " + myClass.BranchNumber.ToString() + " AND Stock.PN = " + enPN.ToString();
                        sqlComm.Parameters.Clear();
                        sqlDR = sqlComm.ExecuteReader();
                        if (sqlDR.Read() == true)
                        {
                            intFieldIndex = sqlDR.GetOrdinal("NumStock");
                            if (sqlDR.IsDBNull(intFieldIndex) != true)
                            {
                                NumStock = sqlDR.GetDecimal(intFieldIndex);
                            }
                            intFieldIndex = sqlDR.GetOrdinal("NumStockNS");
                            if (sqlDR.IsDBNull(intFieldIndex) != true)
                            {
                                NumberNS = sqlDR.GetDecimal(intFieldIndex);
                            }
                            intFieldIndex = sqlDR.GetOrdinal("NumStockS");
                            if (sqlDR.IsDBNull(intFieldIndex) != true)
                            {
                                NumberS = sqlDR.GetDecimal(intFieldIndex);
                            }
                        }
                        sqlDR.Close();

                        // NewRow takes the schema of StockAdjustD. Every column name assigned
                        // below must exist in that table, or the assignment throws.
                        drNew = fParent.StockAdjustDDataSet.Tables["StockAdjustD"].NewRow();
                        drNew["Item"] = lItem;
                        drNew["PN"] = enPN;
                        drNew["ProductCode"] = ProductCode;
                        drNew["Barcode"] = Barcode;
                        drNew["Name"] = ProductName;
                        drNew["ProductColorName"] = sProductColorName;
                        drNew["ProductSizeName"] = sProductSizeName;
                        drNew["NumStock"] = NumStock;
                        drNew["SUnitStock"] = sSUnit;
                        drNew["NumCount"] = Number;
                        drNew["LUnitCount"] = sLUnit;
                        drNew["NumSPerLUnit"] = NumSPerLUnit;
                        // NumCount is in the counted unit, while stock and NumAdjust are in the
                        // single unit, so the count is converted first. Example: 3 packs of 12
                        // counted against 30 in stock gives 3 * 12 - 30 = 6, and against 40 in
                        // stock gives -4. The result is then rounded to the configured decimal
                        // places.
                        MoneyEdit = Number * NumSPerLUnit - NumStock;
                        MoneyEdit = Convert.ToDecimal(MoneyEdit.ToString(myClass.GetDecimalPlacesFormatString()));
                        drNew["NumAdjust"] = MoneyEdit;
                        drNew["SUnitAdjust"] = sSUnit;
                        // The stored buy price is the VAT-inclusive one.
                        drNew["BuyPrice"] = BuyPriceIncludeVAT;
                        drNew["NumStockNS"] = NumberNS;
                        drNew["NumStockS"] = NumberS;
                        drNew["AllowDecimal"] = bSellCondition1;
                        drNew["Comment"] = "";
                        // Once added, the row also counts for the next row's Item number, which is
                        // worked out from the highest Item in this table.
                        fParent.StockAdjustDDataSet.Tables["StockAdjustD"].Rows.Add(drNew);
                        // PN counts the rows added to the list. It drives the parent refresh, the
                        // summary and the closing check below.
                        PN++;
                    }

                    // Only failed rows are written. Rows that succeed keep their existing Success
                    // and Reason values.
                    if (ReasonOfCondition1 != "")
                    {
                        // Writing into the bound table sets Success to false, which makes
                        // dtGSheet_FormattingRow colour this row yellow.
                        SheetDataSet.Tables["Sheet"].Rows[iRow]["Success"] = false;
                        SheetDataSet.Tables["Sheet"].Rows[iRow]["Reason"] = ReasonOfCondition1;
                    }
                }

                pbPercent.Value = 0;
                pbPercent.Visible = false;
            }

            // Close runs on every path, including when the connection never opened.
            sqlConn.Close();

            this.Cursor = Cursors.Default;

            if (bResult == true)
            {
                // The parent grid and summary are refreshed only when something was added.
                if (PN > 0)
                {
                    fParent.dtGProduct.Row = fParent.dtGProduct.RowCount - 1;
                    fParent.dtGProduct.AutoSizeColumns();
                    fParent.lbNumberItems.Text = fParent.dtGProduct.RowCount.ToString() + " รายการ";
                    // The summary is recalculated only after all rows are appended, so it runs
                    // once per import rather than once per row.
                    fParent.CalculateSummary();
                }
                // The status columns are shown and OK and Delete are hidden, so the same rows
                // cannot be imported a second time from this view.
                ShowOrHideColumn(true);
                ShowOrHideButton(false);
                // The failure count is derived, not counted: grid rows minus PN. Example: 10 rows
                // with 7 added gives 7 succeeded and 3 failed.
                lbImportDetail.Text = "รายการทั้งหมด = " + dtGSheet.RowCount.ToString() + " รายการ, Import ข้อมูลสำเร็จ = " + PN.ToString() + " รายการ, Import ข้อมูลไม่สำเร็จ = " + (dtGSheet.RowCount - PN).ToString() + " รายการ";
                lbImportDetail.Visible = true;
                dtGSheet.AutoSizeColumns();
                MessageBox.Show("Import ข้อมูลเข้ารายการตรวจนับสินสินค้าเสร็จเรียบร้อยแล้ว.", "Program message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The form returns OK only when every row was added; setting DialogResult closes a
                // form shown modally. With any failed row the form stays open, so the yellow rows
                // and their reasons can be read.
                if (PN == dtGSheet.RowCount)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                if (sMessageError != "")
                {
                    MessageBox.Show(sMessageError, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Saves the combo indexes, not column names. On a sheet with another layout, the same
        /// indexes pick whatever columns sit at those positions.
        /// </summary>
        private void btSaveToDefaultAssignColumn_Click(object sender, System.EventArgs e)
        {
            StreamWriter FileOut = null;
            bool bResult = false;
            string ErrorMessage = "";
            string TextLineOut = "";


            try
            {
                // This overwrites the whole file. The "Name = index" lines, with single spaces
                // around "=", must keep this shape for the reader, which splits on spaces and
                // takes the third word. Values are combo indexes, so 0 means no column.
                FileOut = new StreamWriter("stockadjustmentexcelcolumn.dat", false, System.Text.Encoding.Unicode);
                TextLineOut = "ProductCode = " + cbProductCode.SelectedIndex;
                FileOut.WriteLine(TextLineOut);
                TextLineOut = "Barcode = " + cbBarcode.SelectedIndex;
                FileOut.WriteLine(TextLineOut);
                TextLineOut = "ProductName = " + cbProductName.SelectedIndex;
                FileOut.WriteLine(TextLineOut);
                TextLineOut = "Number = " + cbNumber.SelectedIndex;
                FileOut.WriteLine(TextLineOut);
                bResult = true;
            }
            catch (Exception ex1)
            {
                ErrorMessage = ex1.Message;
            }
            // When the file could not be created or written, the exception's message is shown as a
            // warning and no defaults change.
            if (bResult == true)
            {
                // Close flushes the four lines to the file. Until then they may still sit in the
                // writer's buffer.
                FileOut.Close();
                MessageBox.Show("บันทึก เป็นค่าเริ่มต้น เรียบร้อยแล้ว.", "Save message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(ErrorMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true when the call comes from Dispose rather than from the finalizer,
			// and only then are managed components released.
			if( disposing )
			{
				if(components != null)
				{
					// This also releases the context menu, which was created with the components
					// container.
					components.Dispose();
				}
			}
			// The base Form releases its own window and child controls after the components.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fStockAdjustmentAddFromExcelFile));
            this.dtGSheet = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.btSaveToDefaultAssignColumn = new System.Windows.Forms.Button();
            this.lbFileName = new System.Windows.Forms.Label();
            this.lbNumber = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.cbNumber = new System.Windows.Forms.ComboBox();
            this.gbColumn = new System.Windows.Forms.GroupBox();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.lbProductCode = new System.Windows.Forms.Label();
            this.lbBarcode = new System.Windows.Forms.Label();
            this.cbProductCode = new System.Windows.Forms.ComboBox();
            this.cbBarcode = new System.Windows.Forms.ComboBox();
            this.lbProductName = new System.Windows.Forms.Label();
            this.cbProductName = new System.Windows.Forms.ComboBox();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.btFileName = new System.Windows.Forms.Button();
            this.lbImportDetail = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbSheets = new System.Windows.Forms.ComboBox();
            this.btDelete = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSheet)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.gbColumn.SuspendLayout();
            this.SuspendLayout();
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
            this.dtGSheet.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Standard;
            this.dtGSheet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGSheet.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGSheet.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGSheet.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSheet.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGSheet.GroupByBoxVisible = false;
            this.dtGSheet.GroupMode = Janus.Windows.GridEX.GroupMode.Disabled;
            this.dtGSheet.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSheet.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGSheet.Location = new System.Drawing.Point(12, 92);
            this.dtGSheet.Name = "dtGSheet";
            this.dtGSheet.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGSheet.Size = new System.Drawing.Size(670, 343);
            this.dtGSheet.TabIndex = 32;
            this.dtGSheet.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGSheet.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGSheet_FormattingRow);
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctSelectAllRows});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(172, 48);
            // 
            // ctCopy
            // 
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new System.Drawing.Size(171, 22);
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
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
            this.btSaveToDefaultAssignColumn.Location = new System.Drawing.Point(15, 167);
            this.btSaveToDefaultAssignColumn.Name = "btSaveToDefaultAssignColumn";
            this.btSaveToDefaultAssignColumn.Size = new System.Drawing.Size(285, 57);
            this.btSaveToDefaultAssignColumn.TabIndex = 10;
            this.btSaveToDefaultAssignColumn.Text = "Sa&ve to Default Assign Column (บันทึกการกำหนดค่า Column ให้เป็นค่าเริ่มต้น)";
            this.btSaveToDefaultAssignColumn.UseVisualStyleBackColor = false;
            this.btSaveToDefaultAssignColumn.Click += new System.EventHandler(this.btSaveToDefaultAssignColumn_Click);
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
            this.lbFileName.TabIndex = 26;
            this.lbFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumber
            // 
            this.lbNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbNumber.Location = new System.Drawing.Point(12, 99);
            this.lbNumber.Name = "lbNumber";
            this.lbNumber.Size = new System.Drawing.Size(159, 23);
            this.lbNumber.TabIndex = 6;
            this.lbNumber.Text = "Nu&mber (จำนวนที่นับได้)";
            this.lbNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(12, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(208, 23);
            this.label4.TabIndex = 31;
            this.label4.Text = "Excel Da&ta (ข้อมูลในไฟล์ Excel)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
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
            this.lbNumberItems.TabIndex = 30;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // cbNumber
            // 
            this.cbNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNumber.DropDownWidth = 104;
            this.cbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbNumber.ForeColor = System.Drawing.Color.Brown;
            this.cbNumber.Location = new System.Drawing.Point(177, 99);
            this.cbNumber.MaxDropDownItems = 10;
            this.cbNumber.MaxLength = 9;
            this.cbNumber.Name = "cbNumber";
            this.cbNumber.Size = new System.Drawing.Size(123, 24);
            this.cbNumber.TabIndex = 7;
            this.cbNumber.SelectedIndexChanged += new System.EventHandler(this.cbNumber_SelectedIndexChanged);
            this.cbNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbNumber_KeyPress);
            // 
            // gbColumn
            // 
            this.gbColumn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbColumn.BackColor = System.Drawing.Color.PeachPuff;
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
            this.gbColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbColumn.Location = new System.Drawing.Point(688, 6);
            this.gbColumn.Name = "gbColumn";
            this.gbColumn.Size = new System.Drawing.Size(310, 547);
            this.gbColumn.TabIndex = 33;
            this.gbColumn.TabStop = false;
            this.gbColumn.Text = "Assign Column (กำหนดค่า Column)";
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(272, -5);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 22);
            this.tbCopy.TabIndex = 12;
            this.tbCopy.Visible = false;
            // 
            // lbProductCode
            // 
            this.lbProductCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductCode.BackColor = System.Drawing.Color.Transparent;
            this.lbProductCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbProductCode.Location = new System.Drawing.Point(12, 21);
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
            this.lbBarcode.Location = new System.Drawing.Point(15, 47);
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
            this.cbProductCode.Location = new System.Drawing.Point(177, 21);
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
            this.cbBarcode.Location = new System.Drawing.Point(177, 47);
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
            this.lbProductName.ForeColor = System.Drawing.Color.Blue;
            this.lbProductName.Location = new System.Drawing.Point(12, 73);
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
            this.cbProductName.Location = new System.Drawing.Point(177, 73);
            this.cbProductName.MaxDropDownItems = 10;
            this.cbProductName.MaxLength = 9;
            this.cbProductName.Name = "cbProductName";
            this.cbProductName.Size = new System.Drawing.Size(123, 24);
            this.cbProductName.TabIndex = 5;
            this.cbProductName.SelectedIndexChanged += new System.EventHandler(this.cbProductName_SelectedIndexChanged);
            this.cbProductName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductName_KeyPress);
            // 
            // pbPercent
            // 
            this.pbPercent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPercent.Location = new System.Drawing.Point(226, 66);
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.Size = new System.Drawing.Size(346, 24);
            this.pbPercent.TabIndex = 29;
            this.pbPercent.Visible = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.Khaki;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(12, 467);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(670, 48);
            this.label2.TabIndex = 35;
            this.label2.Text = resources.GetString("label2.Text");
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btFileName
            // 
            this.btFileName.BackColor = System.Drawing.Color.PaleGreen;
            this.btFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btFileName.Location = new System.Drawing.Point(12, 12);
            this.btFileName.Name = "btFileName";
            this.btFileName.Size = new System.Drawing.Size(229, 25);
            this.btFileName.TabIndex = 25;
            this.btFileName.Text = "&Load Excel File (โหลดไฟล์ Excel)";
            this.btFileName.UseVisualStyleBackColor = false;
            this.btFileName.Click += new System.EventHandler(this.btFileName_Click);
            // 
            // lbImportDetail
            // 
            this.lbImportDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbImportDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbImportDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbImportDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbImportDetail.ForeColor = System.Drawing.Color.Blue;
            this.lbImportDetail.Location = new System.Drawing.Point(12, 436);
            this.lbImportDetail.Name = "lbImportDetail";
            this.lbImportDetail.Size = new System.Drawing.Size(670, 30);
            this.lbImportDetail.TabIndex = 34;
            this.lbImportDetail.Text = "รายการทั้งหมด X รายการ, เพิ่มข้อมูลสำเร็จ A รายการ, เพิ่มข้อมูลไม่สำเร็จ B รายการ";
            this.lbImportDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbImportDetail.Visible = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(12, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(229, 23);
            this.label1.TabIndex = 27;
            this.label1.Text = "&Sheets Name";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.cbSheets.TabIndex = 28;
            this.cbSheets.SelectedIndexChanged += new System.EventHandler(this.cbSheets_SelectedIndexChanged);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDelete.BackColor = System.Drawing.Color.Orange;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new System.Drawing.Point(12, 435);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(183, 32);
            this.btDelete.TabIndex = 38;
            this.btDelete.Text = "&Delete Row (ลบรายการ)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(370, 518);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(204, 32);
            this.btOK.TabIndex = 36;
            this.btOK.Text = "&OK (เพิ่มข้อมูลลงการตรวจนับ)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Visible = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(580, 518);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(102, 32);
            this.btCancel.TabIndex = 37;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fStockAdjustmentAddFromExcelFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleTurquoise;
            this.ClientSize = new System.Drawing.Size(1008, 562);
            this.Controls.Add(this.dtGSheet);
            this.Controls.Add(this.lbFileName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.gbColumn);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btFileName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbSheets);
            this.Controls.Add(this.lbImportDetail);
            this.Controls.Add(this.btCancel);
            this.Name = "fStockAdjustmentAddFromExcelFile";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Stock Adjustment Add From Excel File (เพิ่มข้อมูลการปรับ Stock จากไฟล์ Excel)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fStockAdjustmentAddFromExcelFile_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGSheet)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.gbColumn.ResumeLayout(false);
            this.gbColumn.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}

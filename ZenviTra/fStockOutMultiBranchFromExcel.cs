/*
 * Imports stock transfers out of this branch from an Excel worksheet. It turns each run of
 * consecutive rows that share a destination branch name into one transfer bill, and it deducts the
 * transferred quantities from this branch's stock lots. The user loads a file, picks a sheet, and
 * maps sheet columns to fields through combo boxes whose choices can be saved to a small text file
 * and read back. btOK_Click walks the sheet rows, resolves product and branch through SQL lookups,
 * records each row's Success and Reason, and buffers accepted rows in SOutDDataSet until the
 * branch name changes. SaveStockOut then writes the buffered bill and its stock deductions in one
 * transaction and clears the buffer. If that fails, it marks the bill's rows as failed.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.GridEX;


namespace ZenviTra
{
    //======================================================
    public class fStockOutMultiBranchFromExcel : System.Windows.Forms.Form
    {
        /// <summary>
        /// Helper supplied by the caller. The Load handler already calls it, so it must be assigned
        /// before the form is shown, and every SQL step and Excel load goes through it.
        /// </summary>
        public MyClass myClass;
        //==========================================================
        public fMain fPMain = null;//ตัวแปร โปรแกรมหลักที่เรียกใช้
        /// <summary>
        /// Written as OfficerNumber, CONumber and UONumber on each bill header that SaveStockOut
        /// inserts.
        /// </summary>
        public long lLoginONumber = 0;//พนักงานที่ LogIn เข้าโปรแกรม
          /// <summary>
          /// SaveStockOut orders candidate stock lots by CanUseTime ascending when this is 0, and
          /// descending for any other value.
          /// </summary>
          private int iSOutType = 0;//ประเภทรายการโอนสินค้าออก (0=FIFO, 1=LIFO)
          //---------------------------------------------------------
        private bool m_bDocbSheets_SelectedIndexChanged = false;
        /// <summary>
        /// Label colours used by the mapping combo handlers. Blue marks a field with a sheet column
        /// assigned (index above 0); the normal text colour marks the unassigned first entry.
        /// </summary>
        private Color m_ColorSelect = Color.Blue;
        private Color m_ColorNotSelect = SystemColors.ControlText;
        /// <summary>
        /// Saved combo indexes read by ReadDefaultAssignColumnFromFile, one per mapped field. 0
        /// selects the unassigned entry and n selects "Column n". btFileName_Click applies each one
        /// after a sheet loads, and only if it fits the rebuilt list.
        /// </summary>
        private int m_iColumnID = 0;
        private int m_iColumnProductCode = 0;
        private int m_iColumnBarcode = 0;
        private int m_iColumnBranchToName = 0;
        private int m_iColumnNumber = 0;
        private int m_iColumnBillComment = 0;
        /// <summary>
        /// Set only when the defaults file was read to its end without an exception;
        /// btFileName_Click applies the saved indexes only when this is true.
        /// </summary>
        private bool m_bHaveDefaultAssignColumn = false;
        /// <summary>
        /// Computed after an import as grid rows minus item rows saved into bills; a value above 0
        /// makes closing the form ask for confirmation.
        /// </summary>
        private long m_lAddNotSuccessCount = 0;
        /// <summary>
        /// Read once in Load and used only to disable the plain copy menu item.
        /// </summary>
        private bool m_bCanCopyGridDataToClipboard = false;//กำหนดว่า สามารถ copy ข้อมูล grid ไป clipboard ได้หรือไม่
        //DataSet หาข้อมูลใน Excel มาเก็บ
        public DataSet SheetDataSet = new DataSet();
        //DataSet ข้อมูลหลัก ของใบโอนสินค้าออก
        public DataSet SOutDDataSet = new DataSet();
        //DataSet ข้อมูลรายการสินค้า เฉพาะที่โอนออก เอาไว้เช็คข้อมูล
        public DataSet SOutTempDataSet = new DataSet();
        //==========================================================
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label lbID;
        public System.Windows.Forms.ComboBox cbID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox gbColumn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btSaveToDefaultAssignColumn;
        private System.Windows.Forms.Label lbNumber;
        public System.Windows.Forms.ComboBox cbNumber;
        /// <summary>
        /// Hidden, disabled text box used only as a carrier: grid clip text is placed in it and
        /// copied to the clipboard from there.
        /// </summary>
        private System.Windows.Forms.TextBox tbCopy;
        private System.Windows.Forms.Label lbProductCode;
        private System.Windows.Forms.Label lbBarcode;
        public System.Windows.Forms.ComboBox cbProductCode;
        public System.Windows.Forms.ComboBox cbBarcode;
        private System.Windows.Forms.Label lbBranchToName;
        public System.Windows.Forms.ComboBox cbBranchToName;
        private System.Windows.Forms.Label lbBillComment;
        public System.Windows.Forms.ComboBox cbBillComment;
        private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
        private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ctCopy;
        /// <summary>
        /// Bound to the Sheet table of SheetDataSet each time a worksheet loads; its Success and
        /// Reason columns carry the per-row import result.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGSheet;
        public System.Windows.Forms.Label lbNumberItems;
        public System.Windows.Forms.Label lbFileName;
        private System.Windows.Forms.Button btFileName;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ProgressBar pbPercent;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox cbSheets;
        private System.Windows.Forms.Label lbImportDetail;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btOK;
        /// <summary>
        /// Both select-and-copy items start disabled in the designer; btOK_Click enables each one
        /// only when its group of rows is non-empty.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ctSelectAndCopySuccessRow;
        private System.Windows.Forms.ToolStripMenuItem ctSelectAndCopyNotSuccessRow;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; myClass and lLoginONumber are public fields that the caller
        /// sets afterwards and that Load and the import read.
        /// </summary>
        public fStockOutMultiBranchFromExcel()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. The combos are filled first, holding only the unassigned entry since
        /// no sheet exists yet. Delete and OK stay hidden until a sheet loads. Then the saved
        /// column defaults are read and the two working tables are created, which btOK_Click and
        /// SaveStockOut clear and fill later.
        /// </summary>
        private void fStockOutMultiBranchFromExcel_Load(System.Object sender, System.EventArgs e)
        {
            //กำหนดว่า สามารถ copy ข้อมูล grid ไป clipboard ได้หรือไม่
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            if (m_bCanCopyGridDataToClipboard == false) {
                ctCopy.Enabled = false;
            }

            ReCalculateComboBoxValue();
            ShowOrHideButton(false);

            // The import summary belongs to a finished run, so it is hidden until one completes.
            lbImportDetail.Visible = false;

            //อ่านค่า default assign column
            ReadDefaultAssignColumnFromFile();

            //--------------------------------------------
            //initial dataset
            InitialDataSet();
        }

        /// <summary>
        /// Escape closes the form from any focused control by comparing the message's WParam with
        /// the Escape key code. Returning true marks the key as handled; every other key goes to
        /// the base handler, so mnemonics and other shortcuts keep working.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //when press Escape key
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                // Close still raises FormClosing, so the prompt about failed rows can cancel it.
                this.Close();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        //==========================================================
        private void InitialDataSet()
        {
            // Builds the two in-memory tables SaveStockOut works from. SOutD holds the accepted
            // rows of the bill being assembled: SheetRow is the Sheet row index used to write
            // failures back, Item is the line number, Number is in the row's own unit and
            // NumSPerLUnit converts it to base units. SOutTemp holds one base-unit total per PN.
            // Adding a second table with the same name would throw, so this runs once, from Load.
            DataTable tb;
            DataColumn myDataColumn;

            //------------------------------------------------------
            //SOutD--------------------
            tb = new DataTable("SOutD");
            SOutDDataSet.Tables.Add(tb);

            //แถวบน grid ของใบโอนสินค้า
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "SheetRow";
            tb.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "Item";
            tb.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "PN";
            tb.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Decimal");
            myDataColumn.ColumnName = "Number";
            tb.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "LUnit";
            tb.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Decimal");
            myDataColumn.ColumnName = "NumSPerLUnit";
            tb.Columns.Add(myDataColumn);

            //------------------------------------------------------
            //SOutTemp--------------------
            tb = new DataTable("SOutTemp");
            SOutTempDataSet.Tables.Add(tb);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "PN";
            tb.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Decimal");
            myDataColumn.ColumnName = "Number";
            tb.Columns.Add(myDataColumn);
        }

        //==========================================================
        private void ReCalculateComboBoxValue()
        {
            // All six mapping combos get the same entry list, rebuilt whenever a sheet loads so
            // that their ranges match the sheet's columns.
            InitDataInComboBox(cbID);
            InitDataInComboBox(cbProductCode);
            InitDataInComboBox(cbBarcode);
            InitDataInComboBox(cbBranchToName);
            InitDataInComboBox(cbNumber);
            InitDataInComboBox(cbBillComment);
        }

        //==========================================================
        private void InitDataInComboBox(System.Windows.Forms.ComboBox ComboBoxIn)
        {
            // Rebuilds one mapping combo while keeping its choice where possible. Entry 0 is the
            // unassigned marker and entry i+1 reads "Column i+1"; btOK_Click later strips the
            // "Column " prefix to get the Sheet column name. For example, a table with 7 columns
            // yields entries 0 to 5, so a previous index of 6 falls back to 0.
            int iPos = 0;

            //เก็บค่าปัจจุบัน ลงตัวแปร
            iPos = ComboBoxIn.SelectedIndex;

            //เคลียค่าใน combobox ออกก่อน
            ComboBoxIn.Items.Clear();
            //ใส่ค่าใน combobox
            ComboBoxIn.Items.Add("- ไม่ระบุ -");

            //ดูว่ามี column กี่ column
            if (SheetDataSet.Tables["Sheet"] != null)
            {
                // Offers two fewer entries than the table has columns; the same table also carries
                // the Success and Reason columns that the import reads and writes.
                for (int i = 0; i < SheetDataSet.Tables["Sheet"].Columns.Count - 2; i++)
                {
                    ComboBoxIn.Items.Add("Column " + (i + 1).ToString());
                }
            }

            //เอาค่าเดิมที่เลือกไว้ กลับคืนมา
            if (iPos >= 0 & iPos < ComboBoxIn.Items.Count)
            {
                // Restoring the index raises SelectedIndexChanged, which recolours the matching
                // label.
                ComboBoxIn.SelectedIndex = iPos;
            }
            else {
                // Reached on the first fill, when the index is -1, and when a smaller sheet leaves
                // the old index past the end of the list.
                ComboBoxIn.SelectedIndex = 0;
            }
        }

        //==========================================================
        //ตั้งค่า แสดง หรือ ซ่อน button
        private void ShowOrHideButton(bool ShowOrHide)
        {
            // Delete and OK are shown only while a loaded sheet has not yet been imported. Load
            // hides them, a successful sheet load shows them and a finished import hides them
            // again, so one loaded sheet is imported at most once.
            btDelete.Visible = ShowOrHide;
            btOK.Enabled = ShowOrHide;
            btOK.Visible = ShowOrHide;
        }

        //==========================================================
        //อ่านค่า default assign column จากไฟล์
        private void ReadDefaultAssignColumnFromFile()
        {
            // Reads lines of the form "Name = n", as written by btSaveToDefaultAssignColumn_Click,
            // from the working directory. The StreamReader(Stream, Encoding) constructor also
            // detects a byte-order mark, so the Unicode file written there reads correctly. A
            // missing or unreadable file is swallowed, leaving every index at 0 and
            // m_bHaveDefaultAssignColumn false.
            StreamReader srFile = null;
            string strText = "";
            string[] strTemp = new string[50];
            bool bReadSuccess = false;

            //----------------------------------------------
            try
            {
                //ใช้ File.OpenRead()แทน new FileStream() เพราะ ใช้งานง่ายกว่า???
                srFile = new System.IO.StreamReader(File.OpenRead(@"stockoutmultibranchexcelcolumn.dat"), System.Text.Encoding.Default);
                srFile.BaseStream.Seek(0, SeekOrigin.Begin);//ให้เริ่มอ่านที่แรกของไฟล์

                //--------------------
                while (!(srFile.EndOfStream)) {
                    //รีเซ็ทค่าใน array ทุกครั้ง
                    strTemp[0] = "";
                    strTemp[1] = "";
                    strTemp[2] = "";
                    //--------------------
                    strText = srFile.ReadLine();
                    //แยก string ที่คั่นด้วย space bar ออกเป็น array
                    strTemp = strText.Split(new Char[]{' '});
                    //--------------------
                    if (strTemp[0] == "ID") {
                        try {
                            // Splitting "ID = 3" on single spaces gives ID, = and 3, so the number
                            // is token 2. A line with fewer tokens or a non-numeric value throws
                            // here, and the field falls back to 0; lines with an unknown first
                            // token are ignored.
                            m_iColumnID = System.Convert.ToInt32(strTemp[2]);
                        } catch {
                            m_iColumnID = 0;
                        }
                    }
                    //--------------------
                    if (strTemp[0] == "ProductCode") {
                        try {
                            m_iColumnProductCode = System.Convert.ToInt32(strTemp[2]);
                        } catch {
                            m_iColumnProductCode = 0;
                        }
                    }
                    //--------------------
                    if (strTemp[0] == "Barcode") {
                        try {
                            m_iColumnBarcode = System.Convert.ToInt32(strTemp[2]);
                        } catch {
                            m_iColumnBarcode = 0;
                        }
                    }
                    //--------------------
                    if (strTemp[0] == "BranchToName") {
                        try {
                            m_iColumnBranchToName = System.Convert.ToInt32(strTemp[2]);
                        } catch {
                            m_iColumnBranchToName = 0;
                        }
                    }
                    //--------------------
                    if (strTemp[0] == "Number") {
                        try {
                            m_iColumnNumber = System.Convert.ToInt32(strTemp[2]);
                        } catch {
                            m_iColumnNumber = 0;
                        }
                    }
                    //--------------------
                    if (strTemp[0] == "BillComment") {
                        try {
                            m_iColumnBillComment = System.Convert.ToInt32(strTemp[2]);
                        } catch {
                            m_iColumnBillComment = 0;
                        }
                    }
                }

                //--------------------
                bReadSuccess = true;
            } catch {
            }

            // Closing and flagging happen only after a complete read; a failed read leaves the
            // defaults unset, so the combos keep what InitDataInComboBox chose.
            if (bReadSuccess) {
                //ปิดไฟล์
                srFile.Close();

                m_bHaveDefaultAssignColumn = true;
            }
        }

        /// <summary>
        /// Lets the user pick a workbook, lists its worksheets in cbSheets, loads the first one,
        /// then applies the saved column defaults. The working directory is captured before the
        /// dialog and restored at the end, because the open dialog may change it and the defaults
        /// file is opened and saved by a relative path.
        /// </summary>
        private void btFileName_Click(System.Object sender, System.EventArgs e)
        {
            string dirName;
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Excel Files (*.xls;*.xlsx)|*.xls;*.xlsx;|All files (*.*)|*.*";
            dirName = System.IO.Directory.GetCurrentDirectory();
            openFileDialog1.InitialDirectory = dirName;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                lbFileName.Text = openFileDialog1.FileName;
                if (lbFileName.Text != "")
                {
                    string[] sSheetNames = null;
                    //------------------------------------------------
                    this.Cursor = Cursors.WaitCursor;
                    //สร้างข้อมูล SheetNames ของ Excel File
                    if (myClass.LoadWorksheetsNameFromExcelFileToArray(lbFileName.Text, out sSheetNames))
                    {
                        // Holding the gate false stops the refill and the SelectedIndex assignment
                        // below from each triggering a load; one explicit load follows once the
                        // list is complete.
                        m_bDocbSheets_SelectedIndexChanged = false;
                        cbSheets.Items.Clear();
                        //เอาข้อมูลที่เป็น worksheet ของ Excel แต่ละหน้า แสดงใน combobox
                        for (int i = 0; i < sSheetNames.Length; i++)
                        {
                            cbSheets.Items.Add(sSheetNames[i]);
                        }
                        //เมื่อพบว่า combobox มีค่า ให้เลือกค่าแรกสุดไว้ก่อน
                        if (cbSheets.Items.Count > 0)
                        {
                            cbSheets.SelectedIndex = 0;
                        }
                        m_bDocbSheets_SelectedIndexChanged = true;

                        //เมื่อพบว่า combobox มีค่า ให้โหลดข้อมูลมาแสดง
                        if (cbSheets.Items.Count > 0)
                        {
                            LoadExcelSheetToDataSet();
                        }
                    }
                    this.Cursor = Cursors.Default;

                    //ถ้ามีการ default ค่าไว้ให้
                    if (m_bHaveDefaultAssignColumn) {
                        //assign column
                        if (m_iColumnID < cbID.Items.Count) {
                            // Saved indexes are applied after the load has rebuilt the combos, and
                            // only when they fit. For example, a saved Number index of 8 is
                            // skipped on a sheet offering entries 0 to 5, and that combo keeps its
                            // current choice.
                            cbID.SelectedIndex = m_iColumnID;
                        }
                        //assign column
                        if (m_iColumnProductCode < cbProductCode.Items.Count) {
                            cbProductCode.SelectedIndex = m_iColumnProductCode;
                        }
                        //assign column
                        if (m_iColumnBarcode < cbBarcode.Items.Count) {
                            cbBarcode.SelectedIndex = m_iColumnBarcode;
                        }
                        //assign column
                        if (m_iColumnBranchToName < cbBranchToName.Items.Count) {
                            cbBranchToName.SelectedIndex = m_iColumnBranchToName;
                        }
                        //assign column
                        if (m_iColumnNumber < cbNumber.Items.Count) {
                            cbNumber.SelectedIndex = m_iColumnNumber;
                        }
                        //assign column
                        if (m_iColumnBillComment < cbBillComment.Items.Count) {
                            cbBillComment.SelectedIndex = m_iColumnBillComment;
                        }
                    }
                }
            }
            // Runs even when the dialog is cancelled, restoring the directory against which the
            // defaults file is resolved.
            System.IO.Directory.SetCurrentDirectory(dirName);
        }

        /// <summary>
        /// Every sheet change goes through the gated loader, so changes raised while cbSheets is
        /// being refilled are ignored.
        /// </summary>
        private void cbSheets_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            LoadExcelSheetToDataSet();
        }

        //==========================================================
        private void LoadExcelSheetToDataSet()
        {
            // Loads the chosen worksheet into the Sheet table of SheetDataSet and rebinds the grid
            // to it. When the loader reports failure, the previous grid, combos and buttons stay
            // as they were.
            if (m_bDocbSheets_SelectedIndexChanged)
            {
                if (lbFileName.Text != "")
                {
                    //------------------------------------------------
                    this.Cursor = Cursors.WaitCursor;
                    // The sheet number passed is the zero-based combo index plus one, so the first
                    // listed sheet is sheet 1.
                    if (myClass.LoadWorksheetFromExcelFileToDataSet(lbFileName.Text, cbSheets.SelectedIndex + 1, SheetDataSet, true))
                    {
                        // The grid layout is dropped and rebuilt from the new table, so columns of
                        // a previously shown sheet do not linger.
                        dtGSheet.ClearStructure();
                        //เพิ่มบรรทัดนี้ clear RootTable ด้วย หลังจาก update (ไม่ทราบทำไม ต้อง clear ด้วย)
                        if (dtGSheet.RootTable != null) {
                            dtGSheet.RootTable.Columns.Clear();
                        }
                        dtGSheet.SetDataBinding(SheetDataSet, "Sheet");
                        // RetrieveStructure creates grid columns from the bound table; the caption
                        // and visibility calls below index the Reason and Success columns by name
                        // and need them to exist.
                        dtGSheet.RetrieveStructure();
                        SetColumnColor();
                        ChangeColumnCaption();
                        // Success and Reason stay hidden until an import has filled them.
                        ShowOrHideColumn(false);
                        dtGSheet.AutoSizeColumns();
                        lbNumberItems.Text = dtGSheet.RowCount + " รายการ";

                        // Rebuilds the mapping combos for the new column count, shows Delete and
                        // OK, and hides any earlier import summary.
                        ReCalculateComboBoxValue();
                        ShowOrHideButton(true);
                        lbImportDetail.Visible = false;
                    }
                    this.Cursor = Cursors.Default;
                }
            }
        }

        //==========================================================
        private void SetColumnColor()
        {
        }

        //==========================================================
        private void ChangeColumnCaption()
        {
            // Indexing by name throws if the loaded table has no Reason column.
            dtGSheet.RootTable.Columns["Reason"].Caption = "สาเหตุที่เพิ่มรายการไม่ได้";
        }

        //==========================================================
        private void ShowOrHideColumn(bool ShowOrHide)
        {
            // Both columns are toggled together: hidden after a sheet load and shown after an
            // import. The select-and-copy handlers test whether Success is visible to know that an
            // import has run.
            dtGSheet.RootTable.Columns["Success"].Visible = ShowOrHide;
            dtGSheet.RootTable.Columns["Reason"].Visible = ShowOrHide;
        }

        /// <summary>
        /// Removes the selected grid rows from the Sheet table. Data rows are collected first,
        /// because deleting while walking SelectedItems would shift later positions; each grid
        /// position is mapped to its table row through RowIndex. AcceptChanges then drops the rows
        /// left in the Deleted state, whose fields btOK_Click could not read when it walks the
        /// table by index.
        /// </summary>
        private void btDelete_Click(System.Object sender, System.EventArgs e)
        {
            if (dtGSheet.RowCount > 0)
            {
                // The array is sized by the selection, so with nothing selected no row is removed.
                DataRow[] deleteRow = new DataRow[dtGSheet.SelectedItems.Count];
                //---------------------------------------------------------

                //เอาข้อมูลใน grid ไป save ที่ deleteRow
                for (int i = 0; i < dtGSheet.SelectedItems.Count; i++)
                {
                    deleteRow[i] = SheetDataSet.Tables["Sheet"].Rows[dtGSheet.GetRow(dtGSheet.SelectedItems[i].Position).RowIndex];
                }
                //ลบแถวใน dataset (ไม่มีผลกับ grid)
                for (int i = 0; i < deleteRow.Length; i++)
                {
                    deleteRow[i].Delete();
                }
                SheetDataSet.Tables["Sheet"].AcceptChanges();
                lbNumberItems.Text = dtGSheet.RowCount + " รายการ";
            }
        }

        /// <summary>
        /// Paints record rows whose Success value is false yellow; group and other row types are
        /// left alone. Before an import, the colour follows whatever Success value the loaded rows
        /// carry.
        /// </summary>
        private void dtGSheet_FormattingRow(object sender, RowLoadEventArgs e)
        {
            //select only detail row
            if (e.Row.RowType == RowType.Record)
            {
                bool bSuccess = false;
                bSuccess = System.Convert.ToBoolean(e.Row.Cells["Success"].Value);
                if (!(bSuccess))
                {
                    GridEXFormatStyle fs = new GridEXFormatStyle();
                    fs.BackColor = Color.Yellow;
                    e.Row.RowStyle = fs;
                }
            }
        }

        /// <summary>
        /// GetClipString builds text from the grid's selected rows; it is routed through the hidden
        /// tbCopy so that TextBox.Copy places it on the clipboard.
        /// </summary>
        private void ctCopy_Click(System.Object sender, System.EventArgs e)
        {
            //------------------------------------------------
            tbCopy.Text = dtGSheet.GetClipString();
            tbCopy.SelectAll();
            tbCopy.Copy();//Copy inTextbox To Clipboard
        }

        /// <summary>
        /// Clears the selection, then selects every grid row by position from 0 to RowCount-1.
        /// </summary>
        private void ctSelectAllRows_Click(System.Object sender, System.EventArgs e)
        {
            dtGSheet.SelectedItems.Clear();
            for (int i = 0; i < dtGSheet.RowCount; i++)
            {
                dtGSheet.SelectedItems.Add(i);
            }
        }

        private void cbBranchToName_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Same rule in each mapping combo handler: an index above 0 means a sheet column is
            // assigned and colours the label blue, while index 0 or -1 restores the normal colour.
            if (cbBranchToName.SelectedIndex > 0)
            {
                lbBranchToName.ForeColor = m_ColorSelect;
            }
            else {
                lbBranchToName.ForeColor = m_ColorNotSelect;
            }
        }

        private void cbID_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (cbID.SelectedIndex > 0)
            {
                lbID.ForeColor = m_ColorSelect;
            }
            else {
                lbID.ForeColor = m_ColorNotSelect;
            }
        }

        private void cbProductCode_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (cbProductCode.SelectedIndex > 0)
            {
                lbProductCode.ForeColor = m_ColorSelect;
            }
            else {
                lbProductCode.ForeColor = m_ColorNotSelect;
            }
        }

        private void cbBarcode_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (cbBarcode.SelectedIndex > 0)
            {
                lbBarcode.ForeColor = m_ColorSelect;
            }
            else {
                lbBarcode.ForeColor = m_ColorNotSelect;
            }
        }

        private void cbNumber_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (cbNumber.SelectedIndex > 0)
            {
                lbNumber.ForeColor = m_ColorSelect;
            }
            else {
                lbNumber.ForeColor = m_ColorNotSelect;
            }
        }

        private void cbBillComment_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (cbBillComment.SelectedIndex > 0)
            {
                lbBillComment.ForeColor = m_ColorSelect;
            }
            else {
                lbBillComment.ForeColor = m_ColorNotSelect;
            }
        }

        //==========================================================
        private void btSaveToDefaultAssignColumn_Click(System.Object sender, System.EventArgs e)
        {
            // Writes the six combo indexes as "Name = index" lines, in the format
            // ReadDefaultAssignColumnFromFile parses: key, equals sign and number separated by
            // single spaces. The file is Unicode and lives in the working directory. On any
            // exception its message is shown and nothing is reported as saved.
            StreamWriter srMyFile = null;
            bool bSaveSuccess = false;
            string strErrorMessage = "";
            string strWriteText = "";

            //----------------------------------------------
            try {
                // Passing false for append replaces any earlier defaults instead of adding to
                // them.
                srMyFile = new StreamWriter("stockoutmultibranchexcelcolumn.dat", false, System.Text.Encoding.Unicode);

                strWriteText = "ID = " + cbID.SelectedIndex;
                srMyFile.WriteLine(strWriteText);

                strWriteText = "ProductCode = " + cbProductCode.SelectedIndex;
                srMyFile.WriteLine(strWriteText);

                strWriteText = "Barcode = " + cbBarcode.SelectedIndex;
                srMyFile.WriteLine(strWriteText);

                strWriteText = "BranchToName = " + cbBranchToName.SelectedIndex;
                srMyFile.WriteLine(strWriteText);

                strWriteText = "Number = " + cbNumber.SelectedIndex;
                srMyFile.WriteLine(strWriteText);

                strWriteText = "BillComment = " + cbBillComment.SelectedIndex;
                srMyFile.WriteLine(strWriteText);

                bSaveSuccess = true;
            } catch (Exception errorMessage) {
                strErrorMessage = errorMessage.Message;
            }
            //--
            if (bSaveSuccess) {
                //close & save file
                srMyFile.Close();

                MessageBox.Show("บันทึก เป็นค่าเริ่มต้น เรียบร้อยแล้ว.", "Save message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } else {
                MessageBox.Show(strErrorMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btCancel_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        //==========================================================
        //เริ่มการโอนสินค้า
        private void btOK_Click(System.Object sender, System.EventArgs e)
        {
            // Runs the import in one pass over the Sheet table. bStop stays true while the import
            // may go on; each guard sets it false with a message, and an empty message ends the
            // run without an error box. The connection is opened once and shared, together with
            // the same command object, with every SaveStockOut call.
            System.Data.SqlClient.SqlConnection SQLConnection1 = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
            System.Data.SqlClient.SqlCommand SQLCommand1 = SQLConnection1.CreateCommand();
            System.Data.SqlClient.SqlDataReader SQLReader1;
            //-------------
            DataRow rowData = null;
            //-------------
            bool bStop = true;
            string strErrorMessage = "";
            //-------------
            string strBranchNumberLabel = "";
            string strIDLabel = "";
            string strProductCodeLabel = "";
            string strBarcodeLabel = "";
            string strNumberLabel = "";
            string strBillCommentLabel = "";

            string strProductCode = "";
            string strBarcode = "";
            string strBillCommentOld = "";
            //-------------
            long lBranchTo = 0;
            decimal NumberInEXCELFile = 0;
            //-------------
            string strLUnit = "";
            // A factor of 1 means the quantity is already in base units; only a pack barcode found
            // in ProductUnit sets another value.
            decimal dNumSPerLUnit = 1;
            //-------------
            string strBillCommentOld2 = "";
            string strBillComment = "";
            string strBranchName = "";
            //-------------
            long lProductPN = 0; bool bAllowDecimal = false;
            //-------------
            long lSOutCountSuccess = 0, lSOutCount = 0;
            this.Cursor = Cursors.WaitCursor;

            if (bStop) {
                // The destination branch and quantity columns are required, and at least one of
                // product ID, product code or barcode must be mapped. The checks run in this order
                // and only the first failure is reported.
                if (cbBranchToName.SelectedIndex == 0) {
                    bStop = false;
                    strErrorMessage = "กรุณาระบุ To Branch Name (ชื่อสาขาปลายทาง)" + "\n" + "ก่อนกดปุ่ม OK !";
                    cbBarcode.Focus();
                }
            }

            if (bStop) {
                if (cbID.SelectedIndex == 0 & cbProductCode.SelectedIndex == 0 & cbBarcode.SelectedIndex == 0) {
                    bStop = false;
                    strErrorMessage = "กรุณาระบุ ProductID หรือ ProductCode หรือ Barcode " + "\n" + "ก่อนกดปุ่ม OK !";
                    cbBarcode.Focus();
                }
            }

            if (bStop) {
                if (cbNumber.SelectedIndex == 0) {
                    bStop = false;
                    strErrorMessage = "กรุณาระบุ Number (จำนวน)" + "\n" + "ก่อนกดปุ่ม OK !";
                    cbNumber.Focus();
                }
            }

            //--
            if (bStop) {
                if (MessageBox.Show("คุณต้องการเริ่มทำการโอนสินค้าทีละหลายสาขา จากไฟล์ Excel ใช่หรือไม่?", "Question Message", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes) {
                } else {
                    // Answering No ends quietly: the cleared message suppresses the error box at
                    // the end.
                    bStop = false;
                    strErrorMessage = "";
                }
            }

            //Open Connection
            if (bStop) {
                try {
                    SQLConnection1.Open();
                } catch (Exception errorMessage) {
                    bStop = false;
                    strErrorMessage = errorMessage.Message;
                }
            }

            if (bStop) {
                strIDLabel = "";
                if (cbID.SelectedIndex > 0) {
                    // Each combo text is "Column n"; dropping the first seven characters leaves n,
                    // which is then used as the Sheet column name when cells are read. For
                    // example, "Column 12" gives "12".
                    strIDLabel = cbID.Text.Substring(7);
                }

                strProductCodeLabel = "";
                if (cbProductCode.SelectedIndex > 0) {
                    strProductCodeLabel = cbProductCode.Text.Substring(7);
                }

                strBarcodeLabel = "";
                if (cbBarcode.SelectedIndex > 0) {
                    strBarcodeLabel = cbBarcode.Text.Substring(7);
                }

                strBranchNumberLabel = "";
                if (cbBranchToName.SelectedIndex > 0) {
                    strBranchNumberLabel = cbBranchToName.Text.Substring(7);
                }

                strNumberLabel = "";
                if (cbNumber.SelectedIndex > 0) {
                    strNumberLabel = cbNumber.Text.Substring(7);
                }

                strBillCommentLabel = "";
                if (cbBillComment.SelectedIndex > 0) {
                    strBillCommentLabel = cbBillComment.Text.Substring(7);
                }

                //progress bar--------
                pbPercent.Visible = true;
                // The maximum equals the row count while Value runs from 0 to count-1, so the bar
                // stops one step short and is reset after the loop.
                pbPercent.Maximum = SheetDataSet.Tables["Sheet"].Rows.Count;
                pbPercent.Minimum = 0;
                pbPercent.Value = 0;

                // strBillCommentOld holds the branch name of the bill being assembled and
                // lBranchTo its resolved number. Starting empty and 0 makes the first row that
                // passes validation open a new bill.
                strBillCommentOld = "";
                lBranchTo = 0;

                //reset DataSet
                SOutDDataSet.Tables["SOutD"].Rows.Clear();

                //--
                for (int ba = 0; ba < SheetDataSet.Tables["Sheet"].Rows.Count; ba++) {
                    pbPercent.Value = ba;
                    //======================================================
                    //BranchToName
                    strBranchName = System.Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[ba][strBranchNumberLabel]).TrimEnd();
                    //เช็ค ความยาว ไม่ให้เกิน ขนาดฟิลล์ใน database
                    if (strBranchName.Length > 150) {
                        strBranchName = strBranchName.Substring(0, 150);
                    }

                    //======================================================
                    //ให้ค่าตัวแปร เป็นค่าเริ่มต้น
                    //ID----------
                    lProductPN = 0;
                    if (strIDLabel != "") {
                        try {
                            // A non-numeric or empty ID cell gives 0, which sends the row on to
                            // the barcode and product code lookups.
                            lProductPN = System.Convert.ToInt32(SheetDataSet.Tables["Sheet"].Rows[ba][strIDLabel]);
                        } catch {
                            lProductPN = 0;
                        }
                    }

                    //ProductCode----------
                    strProductCode = "";
                    if (strProductCodeLabel != "") {
                        strProductCode = System.Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[ba][strProductCodeLabel]).TrimEnd();
                    }
                    if (strProductCode.Length > 50) {
                        strProductCode = strProductCode.Substring(0, 50);
                    }

                    //Barcode----------
                    strBarcode = "";
                    if (strBarcodeLabel != "") {
                        strBarcode = System.Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[ba][strBarcodeLabel]).TrimEnd();
                    }
                    if (strBarcode.Length > 50) {
                        strBarcode = strBarcode.Substring(0, 50);
                    }

                    //NumberInEXCELFile----------

                    NumberInEXCELFile = 0;
                    if (strNumberLabel != "") {
                        try {
                            NumberInEXCELFile = System.Convert.ToDecimal(SheetDataSet.Tables["Sheet"].Rows[ba][strNumberLabel]);
                            // The second conversion rounds the quantity to the configured decimal
                            // places by formatting it and parsing it back, so later checks and
                            // totals use the rounded figure. An unreadable cell becomes 0 and then
                            // fails the greater-than-zero check.
                            NumberInEXCELFile = System.Convert.ToDecimal(NumberInEXCELFile.ToString(myClass.GetDecimalPlacesFormatString()));
                        } catch {
                            NumberInEXCELFile = 0;
                        }
                    }

                    //strBillComment----------
                    strBillComment = "";
                    if (strBillCommentLabel != "") {
                        strBillComment = System.Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[ba][strBillCommentLabel]).TrimEnd();
                    }
                    if (strBillComment.Length > 200) {
                        strBillComment = strBillComment.Substring(0, 200);
                    }

                    //======================================================
                    //หาข้อมูลสินค้า ว่ามีอยู่ใน database หรือเปล่า จาก Barcode หรือ ProductCode
                    if (lProductPN > 0) {
                        // The product is resolved in a fixed order, each step tried only while
                        // lProductPN is still 0: explicit ID, Product.Barcode, a linked
                        // JoinBarcode, a pack barcode in ProductUnit, then ProductCode. An ID that
                        // matches no product is reset to 0 so the later lookups get a chance. Each
                        // match also sets the unit name and the factor that converts the row's
                        // quantity to base units.
                        SQLCommand1.CommandText = "SELECT RTRIM(Product.SUnit) AS 'SUnit' FROM Product WHERE Product.PN = " + lProductPN;
                        SQLReader1 = SQLCommand1.ExecuteReader();
                        if(SQLReader1.Read()) {
                            strLUnit = SQLReader1.GetString(0).TrimEnd();
                            // An ID match uses the product's base unit, so one entered unit is one
                            // base unit.
                            dNumSPerLUnit = 1;
                        } else {
                            lProductPN = 0;//ไม่พบข้อมูลสินค้า
                        }
                        SQLReader1.Close();
                    }

                    //----------
                    //หาข้อมูลสินค้า  จาก Barcode
                    if (lProductPN == 0) {
                        // Every barcode step needs a mapped, non-empty barcode; an empty cell goes
                        // straight to the product code step.
                        if (strBarcode != "") {
                            SQLCommand1.CommandText = "SELECT Product.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM Product WHERE Product.Barcode = @Barcode";
                            SQLCommand1.Parameters.Clear();
                            SQLCommand1.Parameters.AddWithValue("@Barcode", strBarcode);
                            SQLReader1 = SQLCommand1.ExecuteReader();
                            if (SQLReader1.Read()) {
                                lProductPN = SQLReader1.GetInt32(0);
                                strLUnit = SQLReader1.GetString(1).TrimEnd();
                                dNumSPerLUnit = 1;
                            }
                            SQLReader1.Close();
                        }
                    }

                    //----------
                    //หาข้อมูลสินค้า จาก joinbarcode ที่เป็น barcode พ่วง
                    if (lProductPN == 0) {
                        if (strBarcode != "") {
                            // A linked barcode resolves to its product's PN and base unit through
                            // the join on PN.
                            SQLCommand1.CommandText = "SELECT JoinBarcode.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM JoinBarcode LEFT OUTER JOIN Product ON JoinBarcode.PN = Product.PN WHERE JoinBarcode.Barcode = @Barcode";
                            SQLCommand1.Parameters.Clear();
                            SQLCommand1.Parameters.AddWithValue("@Barcode", strBarcode);
                            SQLReader1 = SQLCommand1.ExecuteReader();
                            if (SQLReader1.Read()) {
                                lProductPN = SQLReader1.GetInt32(0);
                                strLUnit = SQLReader1.GetString(1).TrimEnd();
                                dNumSPerLUnit = 1;
                            }
                            SQLReader1.Close();
                        }
                    }

                    //----------
                    //หาข้อมูลสินค้า  จาก barcode ใน ProductUnit ที่เป็นหน่วยแพ็ค
                    if (lProductPN == 0) {
                        if (strBarcode != "") {
                            SQLCommand1.CommandText = "SELECT ProductUnit.PN,RTRIM(ProductUnit.LUnit) AS 'LUnit',ProductUnit.NumSPerLUnit FROM ProductUnit WHERE ProductUnit.Barcode = @Barcode";
                            SQLCommand1.Parameters.Clear();
                            SQLCommand1.Parameters.AddWithValue("@Barcode", strBarcode);
                            SQLReader1 = SQLCommand1.ExecuteReader();
                            if (SQLReader1.Read()) {
                                lProductPN = SQLReader1.GetInt32(0);
                                strLUnit = SQLReader1.GetString(1).TrimEnd();
                                // A pack barcode keeps the pack unit name and its base-unit count.
                                // For example, a carton of 12 gives a factor of 12, so a sheet
                                // quantity of 3 later deducts 36 base units.
                                dNumSPerLUnit = SQLReader1.GetDecimal(2);
                            }
                            SQLReader1.Close();
                        }
                    }

                    //----------
                    //หาข้อมูลสินค้า  จาก ProductCode
                    if (lProductPN == 0) {
                        if (strProductCode != "") {
                            // Product code is the last lookup; if it also misses, the row fails as
                            // product not found.
                            SQLCommand1.CommandText = "SELECT Product.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM Product WHERE Product.ProductCode = @ProductCode";
                            SQLCommand1.Parameters.Clear();
                            SQLCommand1.Parameters.AddWithValue("@ProductCode", strProductCode);
                            SQLReader1 = SQLCommand1.ExecuteReader();
                            if (SQLReader1.Read()) {
                                lProductPN = SQLReader1.GetInt32(0);
                                strLUnit = SQLReader1.GetString(1).TrimEnd();
                                dNumSPerLUnit = 1;
                            }
                            SQLReader1.Close();
                        }
                    }

                    //--
                    if (System.Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[ba]["Success"])) {
                        // The checks below run only while the row's Success is still true, so the
                        // first reason found is the one kept. A row already marked false on entry
                        // skips every check and reaches no bill.
                        if (lProductPN == 0) {
                            SheetDataSet.Tables["Sheet"].Rows[ba]["Success"] = false;
                            SheetDataSet.Tables["Sheet"].Rows[ba]["Reason"] = "ไม่พบข้อมูลสินค้า";
                        }
                    }

                    //====================================================
                    //เช็ค NumberInEXCELFile ต้องมากกว่า 0----------
                    if (System.Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[ba]["Success"])) {
                        // Zero covers an empty or unreadable cell as well as an explicit 0 or a
                        // negative value.
                        if (NumberInEXCELFile <= 0) {
                            SheetDataSet.Tables["Sheet"].Rows[ba]["Success"] = false;
                            SheetDataSet.Tables["Sheet"].Rows[ba]["Reason"] = "จำนวนต้องมากกว่า 0";
                        }
                    }

                    //----------
                    //เช็ค ว่าระบุชื่อสาขาปลายทางหรือเปล่า----------
                    if (System.Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[ba]["Success"])) {
                        if (strBranchName == "") {
                            SheetDataSet.Tables["Sheet"].Rows[ba]["Success"] = false;
                            SheetDataSet.Tables["Sheet"].Rows[ba]["Reason"] = "ไม่ได้ระบุชื่อสาขาปลายทาง";
                        }
                    }

                    //----------
                    //เช็ค ว่าเป็นสินค้าที่อนุญาติให้โอน แบบทศนิยมได้หรือเปล่า----------
                    if (System.Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[ba]["Success"])) {
                        // Products without the AllowDecimal flag reject fractional quantities: 2.5
                        // fails through IsInteger, while 2.0 passes. When no product row is
                        // returned, the flag counts as not allowed.
                        SQLCommand1.CommandText = "SELECT CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal' FROM Product WHERE Product.PN = " + lProductPN;
                        SQLReader1 = SQLCommand1.ExecuteReader();
                        bAllowDecimal = false;
                        if (SQLReader1.Read()) {
                            bAllowDecimal = SQLReader1.GetBoolean(0);
                        }
                        SQLReader1.Close();
                        if (!(bAllowDecimal)) {
                            if (!(myClass.IsInteger(NumberInEXCELFile)))
                            {
                                SheetDataSet.Tables["Sheet"].Rows[ba]["Success"] = false;
                                SheetDataSet.Tables["Sheet"].Rows[ba]["Reason"] = "สินค้านี้ไม่อนุญาติให้ใช้จำนวนทศนิยม";
                            }
                        }
                    }

                    //======================================================
                    //ตรวจเช็ค Branch
                    if (System.Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[ba]["Success"])) {
                        // Rows are grouped into runs of the same branch name in sheet order. When
                        // the name differs from the current bill's, the pending bill is saved
                        // before the new branch is looked up, so two separated runs for one branch
                        // become two bills. Only rows still valid reach this comparison, so
                        // rejected rows lying between two runs of one branch do not split them.
                        if (strBillCommentOld != strBranchName) {
                            //บันทึกข้อมูล SOut รายการแรก 
                            //----------
                            //บันทึกข้อมูล รายรับออกให้สมบูรณ์ ไม่ใช่ค้างไว้ 
                            if (SOutDDataSet.Tables["SOutD"].Rows.Count > 0) {
                                // Pumps pending window messages so the progress bar and window
                                // repaint between bills.
                                Application.DoEvents();
                                // Adds the number of item rows saved, which is 0 when the bill
                                // failed; lSOutCount grows by one per save attempt, whatever the
                                // result.
                                lSOutCountSuccess = lSOutCountSuccess + SaveStockOut(SQLConnection1, SQLCommand1, lBranchTo, strBillCommentOld2);
                                lSOutCount = lSOutCount + 1;
                            }
                            // Becomes the current branch even if the lookup below fails, so
                            // following rows with the same name take the else path and fail for
                            // the same reason without repeating the query.
                            strBillCommentOld = strBranchName;
                            //--
                            SQLCommand1.CommandText = "SELECT Branch.BranchNumber AS 'BranchTo' FROM Branch WHERE Branch.BranchName = @BranchName";
                            SQLCommand1.Parameters.Clear();
                            SQLCommand1.Parameters.AddWithValue("@BranchName", strBillCommentOld);
                            SQLReader1 = SQLCommand1.ExecuteReader();
                            lBranchTo = 0;
                            if (SQLReader1.Read()) {
                                lBranchTo = SQLReader1.GetInt32(0);
                            }
                            SQLReader1.Close();
                            //--
                            if (lBranchTo == 0) {
                                SheetDataSet.Tables["Sheet"].Rows[ba]["Success"] = false;
                                SheetDataSet.Tables["Sheet"].Rows[ba]["Reason"] = "ไม่พบสาขาชื่อ : " + strBillCommentOld + " ในระบบ";
                            }
                            //เช็คว่าไม่ใช่สาขาที่ Log in
                            else if (lBranchTo == myClass.BranchNumber) {
                                // A transfer to the branch the program is logged into is refused.
                                SheetDataSet.Tables["Sheet"].Rows[ba]["Success"] = false;
                                SheetDataSet.Tables["Sheet"].Rows[ba]["Reason"] = "ไม่สามารถโอนสินค้าไปยังสาขาที่ Log in ได้ !";
                            }

                            //รายการแรก
                            if (System.Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[ba]["Success"])) {
                                // Only a row that passes the branch checks opens the bill, as item
                                // 1, and its Bill Comment becomes the comment for the whole bill;
                                // comments on later rows of the run are not used.
                                rowData = SOutDDataSet.Tables["SOutD"].NewRow();
                                //--
                                rowData["SheetRow"] = ba;
                                rowData["Item"] = 1;
                                rowData["PN"] = lProductPN;
                                rowData["Number"] = NumberInEXCELFile;
                                rowData["LUnit"] = strLUnit;
                                rowData["NumSPerLUnit"] = dNumSPerLUnit;
                                //--
                                SOutDDataSet.Tables["SOutD"].Rows.Add(rowData);

                                strBillCommentOld2 = strBillComment;//เอาไว้บันทึกข้อมูล SOut ใน if ด้านบน
                            }
                        } else {
                            //บันทึกข้อมูล SOut รายการที่สอง ต่อๆไป
                            //--
                            if (lBranchTo == 0) {
                                // Later rows of the run reuse the lookup made for the run's first
                                // row, so a run whose branch is unknown or is the login branch
                                // fails row by row.
                                SheetDataSet.Tables["Sheet"].Rows[ba]["Success"] = false;
                                SheetDataSet.Tables["Sheet"].Rows[ba]["Reason"] = "ไม่พบสาขาชื่อ : " + strBillCommentOld + " ในระบบ";
                            }
                            //เช็คว่าไม่ใช่สาขาที่ Log in
                            else if (lBranchTo == myClass.BranchNumber) {
                                SheetDataSet.Tables["Sheet"].Rows[ba]["Success"] = false;
                                SheetDataSet.Tables["Sheet"].Rows[ba]["Reason"] = "ไม่สามารถโอนสินค้าไปยังสาขาที่ Log in ได้ !";
                            }

                            if (System.Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[ba]["Success"])) {
                                rowData = SOutDDataSet.Tables["SOutD"].NewRow();

                                rowData["SheetRow"] = ba;
                                // Item numbers run 1, 2, 3 within the bill; a row rejected earlier
                                // takes no number.
                                rowData["Item"] = SOutDDataSet.Tables["SOutD"].Rows.Count + 1;
                                rowData["PN"] = lProductPN;
                                rowData["Number"] = NumberInEXCELFile;
                                rowData["LUnit"] = strLUnit;
                                rowData["NumSPerLUnit"] = dNumSPerLUnit;

                                SOutDDataSet.Tables["SOutD"].Rows.Add(rowData);
                            }
                        }
                    }
                    //======================================================
                }

                //########################################################################
                //บันทึกข้อมูล รายรับออกให้สมบูรณ์ ไม่ใช่ค้างไว้ for ใบ SOut สุดท้าย
                if (SOutDDataSet.Tables["SOutD"].Rows.Count > 0) {
                    // The last run has no following branch change to flush it, so it is saved
                    // here.
                    Application.DoEvents();
                    lSOutCountSuccess = lSOutCountSuccess + SaveStockOut(SQLConnection1, SQLCommand1, lBranchTo, strBillCommentOld2);
                    lSOutCount = lSOutCount + 1;
                }

                //progressbar-------------
                pbPercent.Value = 0;
                pbPercent.Visible = false;
            }
            // Reached on every path, including early exits where the connection was never opened;
            // closing an unopened SqlConnection does nothing.
            SQLConnection1.Close();
            //
            this.Cursor = Cursors.Default;

            //-------------
            if (bStop) {
                //จำนวน not succeed
                m_lAddNotSuccessCount = dtGSheet.RowCount - lSOutCountSuccess;
                // The failed count is grid rows minus saved item rows: 50 rows with 42 saved gives
                // 8, which also triggers the prompt on closing. Showing Success and Reason and
                // hiding OK leaves the result on screen and stops a second import of the same
                // data.
                ShowOrHideColumn(true);
                ShowOrHideButton(false);

                //--
                lbImportDetail.Text = "รายการทั้งหมด = " + dtGSheet.RowCount + " รายการ, Import ข้อมูลสำเร็จ = " + lSOutCountSuccess + " รายการ, Import ข้อมูลไม่สำเร็จ = " + m_lAddNotSuccessCount + " รายการ, ใบโอนสินค้าที่สร้างสำเร็จ = " + lSOutCount + " ใบ";
                lbImportDetail.Visible = true;

                dtGSheet.AutoSizeColumns();
                // Each select-and-copy item is enabled only when its group is non-empty.
                if (lSOutCountSuccess > 0) {
                    ctSelectAndCopySuccessRow.Enabled = true;
                }

                if (m_lAddNotSuccessCount > 0) {
                    ctSelectAndCopyNotSuccessRow.Enabled = true;
                }
                MessageBox.Show("Import ข้อมูลการโอนสินค้าแบบ ทีละหลายสาขา เสร็จเรียบร้อยแล้ว.", "Program message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } else {
                if (strErrorMessage != "") {
                    MessageBox.Show(strErrorMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        //==========================================================
        //1.บันทึกข้อมูลใบโอนสินค้าไปสาขา
        //2.ตัดสต๊อกสินค้าที่โอน
        //return : จำนวนรายการสินค้าในใบ sout ที่บันทึกได้
        private long SaveStockOut(System.Data.SqlClient.SqlConnection myConnection, System.Data.SqlClient.SqlCommand myCommand, long BranchTo, string BillComment)
        {
            // Writes the buffered SOutD rows as one transfer bill to BranchTo and deducts the
            // quantities from this branch's stock. It returns the number of item rows saved, or 0
            // on failure. The steps run in order, each only while bStop is true: total per
            // product, read MAX(ID) and the server time, begin a transaction, insert the header,
            // consume stock lots, insert the lines, commit. SOutD is cleared before returning
            // either way, so the caller can start the next bill.
            System.Data.SqlClient.SqlTransaction MySQLTransaction = null;
            System.Data.SqlClient.SqlDataReader SQLReader;
            //------------
            DataRow[] findRows = null;
            DataRow rowNew = null;

            int iPos = 0;
            //------------
            bool bStop = true;
            string strErrorMessage = "";
            long lItem = 0;
            long lPN = 0, lPN2 = 0;
            decimal dNumber = 0;
            string strLUnit = "";
            decimal dNumSPerLUnit = 0;
            decimal dTempNumber = 0;
            decimal dTempNumber2 = 0;
            //--
            //หา เลขที่ใบโอน ตัวใหม่-------------
            long lMaxSOutID = 0;
            System.DateTime dtpCurDateTime = System.DateTime.Now;
            //-------------
            int iSheetRowIndex = 0;//ค่า index row บน Grid ของ excel
            //########################################################
            //-------------
            long lStockBillType = 0, lStockBillNumber = 0;
            decimal dStockNumber = 0;
            decimal dStockBuyPrice = 0;
            decimal dStockBuyPercentVat = 0;
            System.DateTime dtStockCanUseTime = System.DateTime.Now;
            string strProductName = "";
            //---
            long lResult = 0;

            //=================================================
            //1.รวมจำนวนสินค้าเอาไว้ก่อน เพราะ บาง invoice อาจสั่งซื้อ product เกิน 1 item

            SOutTempDataSet.Tables["SOutTemp"].Rows.Clear();
            // Totals are kept per PN in base units, because a product can appear on several rows
            // of one bill. For example, a row of 2 packs of 12 and a row of 5 single units for the
            // same PN give 24 + 5 = 29 in SOutTemp. Each row's amount is rounded to the configured
            // decimal places before it is added.
            for (int i = 0; i < SOutDDataSet.Tables["SOutD"].Rows.Count; i++) {
                //------------------------------
                lPN = System.Convert.ToInt32(SOutDDataSet.Tables["SOutD"].Rows[i]["PN"]);
                dNumber = System.Convert.ToDecimal(SOutDDataSet.Tables["SOutD"].Rows[i]["Number"]);
                dNumSPerLUnit = System.Convert.ToDecimal(SOutDDataSet.Tables["SOutD"].Rows[i]["NumSPerLUnit"]);

                //------------------------------
                findRows = SOutTempDataSet.Tables["SOutTemp"].Select("PN = " + lPN);

                if (findRows.Length == 0) {
                    //เพิ่มรายการ
                    rowNew = SOutTempDataSet.Tables["SOutTemp"].NewRow();

                    rowNew["PN"] = lPN;
                    dTempNumber = dNumber * dNumSPerLUnit;
                    dTempNumber = System.Convert.ToDecimal(dTempNumber.ToString(myClass.GetDecimalPlacesFormatString()));
                    rowNew["Number"] = dTempNumber;

                    SOutTempDataSet.Tables["SOutTemp"].Rows.Add(rowNew);
                } else {
                    //อัพเดทรายการ
                    dTempNumber2 = System.Convert.ToDecimal(findRows[0]["Number"]);
                    //--
                    dTempNumber = dNumber * dNumSPerLUnit;
                    dTempNumber = System.Convert.ToDecimal(dTempNumber.ToString(myClass.GetDecimalPlacesFormatString()));
                    //--
                    findRows[0]["Number"] = dTempNumber2 + dTempNumber;
                }
            }

            //หา เลขที่ใบโอนตัวใหม่ -------------
            if (bStop) {
                try {
                    // The new bill number is MAX(ID)+1, which is 1 on an empty table, read before
                    // the transaction starts. The server time read here sets the cut-off date for
                    // usable stock.
                    myCommand.CommandText = "SELECT MAX(ID) AS 'MaxID',GETDATE() AS 'ServerDateTime' FROM SOut";
                    SQLReader = myCommand.ExecuteReader();
                    if (SQLReader.Read()) {
                        //หมายเลข
                        if (!(SQLReader.IsDBNull(0))) {
                            lMaxSOutID = SQLReader.GetInt32(0);
                        }

                        //วันที่
                        dtpCurDateTime = SQLReader.GetDateTime(1);
                    }
                    SQLReader.Close();
                } catch(Exception errorMessage) {
                    // A failure here is reported on every row of this bill; no transaction has
                    // started yet.
                    bStop = false;
                    strErrorMessage = errorMessage.Message;
                }

                //เพิ่ม id ขึ้นอีก 1 ค่า
                lMaxSOutID = lMaxSOutID + 1;
            }

            //-------------
            if (bStop) {
                //เริ่ม sqlTransaction และกำหนดค่าให้ sqlCommand ใช้ sqlTransaction
                try {
                    // From here on the shared command carries the transaction, so the inserts,
                    // updates and deletes below all belong to it.
                    MySQLTransaction = myConnection.BeginTransaction();
                    myCommand.Transaction = MySQLTransaction;
                } catch (Exception errorMessage) {
                    bStop = false;
                    strErrorMessage = errorMessage.Message;
                }
            }
            //---------------
            //Save ข้อมูลใบโอนสินค้าไปสาขา
            if (bStop) {
                try {
                    // The header uses the bill number as both ID and DocNumber, this branch as the
                    // source and BranchTo as the destination, and stamps the logged-in officer and
                    // the server time. The comment goes in as a parameter, or as NULL when it is
                    // empty.
                    myCommand.CommandText = "INSERT INTO SOut(ID" + ",BranchNumber,DocNumber,EditCount,BillNumber,BranchTo,OfficerNumber,Receive,ReceiveOfficer,DateTime,Comment,CONumber,UONumber,CTime,UTime)";
                    myCommand.CommandText = myCommand.CommandText + " VALUES(" + lMaxSOutID + "," + myClass.BranchNumber + "," + lMaxSOutID + ",0,NULL," + BranchTo + "," + lLoginONumber + "" + ",0,0," + "GetDate()";

                    // Clearing first drops any parameter left on the shared command by
                    // btOK_Click's lookups.
                    myCommand.Parameters.Clear();
                    if (BillComment != "") {
                        myCommand.CommandText = myCommand.CommandText + ",@Comment";
                        myCommand.Parameters.AddWithValue("@Comment", BillComment);
                    } else {
                        myCommand.CommandText = myCommand.CommandText + ",NULL";
                    }

                    // The officer number fills both the creator and the updater columns.
                    myCommand.CommandText = myCommand.CommandText + "," + lLoginONumber + "" + "," + lLoginONumber + "" + ",GETDATE(),GETDATE())";
                    myCommand.ExecuteNonQuery();
                } catch (Exception errorMessage) {
                    bStop = false;
                    strErrorMessage = errorMessage.Message;
                }
            }

            //=================================================
            //ตัดสต๊อกสินค้าที่โอน
            if (bStop) {
                try {
                    //วนลูศตามจำนวนรายการสินค้าทั้งหมด
                    for (int x = 0; x < SOutTempDataSet.Tables["SOutTemp"].Rows.Count & bStop; x++) {
                        //------
                        lPN = System.Convert.ToInt32(SOutTempDataSet.Tables["SOutTemp"].Rows[x]["PN"]);
                        dNumber = System.Convert.ToDecimal(SOutTempDataSet.Tables["SOutTemp"].Rows[x]["Number"]);
                        strProductName = "";

                        lStockBillType = 0;
                        lStockBillNumber = 0;
                        dStockNumber = 0;
                        dStockBuyPrice = 0;
                        dStockBuyPercentVat = 0;
                        dtStockCanUseTime = System.DateTime.Now;
                        //วนลูปตัดของที่สินค้าเฉพาะอย่าง
                        //เช็คว่าหา stock เจอหรือเปล่า
                        //ถ้าไม่เจอ ให้ออกจาก กรวนโลป
                        //ถ้าเจอ ให้ สั่ง insert Stock ไว้ก่อนเลย เพราะ ด้านล่างอาจจะมีการ แก้ไขค่าตัวแปร Number ซึ่งค่าจะ ไม่ตรงกันกับที่ควรจะเป็น
                        while (dNumber > 0 & bStop) {
                            //------------------
                            //หา สต๊อกลำดับถัดไป
                            myCommand.CommandText = "SELECT TOP 1 Stock.BillType,Stock.BillNumber,Stock.Number,Stock.BuyPrice,Stock.PercentVat,Stock.CanUseTime FROM Stock " + " WHERE Stock.BranchNumber = " + myClass.BranchNumber + " AND Stock.PN = " + lPN + " AND Stock.NumberS = 0 AND Stock.Number > 0 " + " AND Stock.CanUseTime <= '" + dtpCurDateTime.Month + "-" + dtpCurDateTime.Day + "-" + dtpCurDateTime.Year + " 23:59:59.99'";

                            // Candidate lots belong to this branch and product, still hold
                            // quantity, have NumberS equal to 0, and became usable by the end of
                            // the server's current day. iSOutType 0 takes the earliest CanUseTime
                            // first; any other value takes the latest.
                            if (this.iSOutType == 0) {
                                myCommand.CommandText = myCommand.CommandText + " ORDER BY CanUseTime ASC";
                            } else {
                                myCommand.CommandText = myCommand.CommandText + " ORDER BY CanUseTime DESC";
                            }
                            SQLReader = myCommand.ExecuteReader();
                            if (SQLReader.Read() && bStop) {
                                //---------
                                if (bStop) {
                                    iPos = SQLReader.GetOrdinal("BillType");
                                    lStockBillType = SQLReader.GetInt32(iPos);
                                    //---
                                    iPos = SQLReader.GetOrdinal("BillNumber");
                                    lStockBillNumber = SQLReader.GetInt32(iPos);
                                    //---
                                    iPos = SQLReader.GetOrdinal("Number");
                                    // The lot quantity is rounded to the configured decimal places
                                    // before it is compared with the amount still needed.
                                    dStockNumber = System.Convert.ToDecimal(SQLReader.GetDecimal(iPos).ToString(myClass.GetDecimalPlacesFormatString()));
                                    //---
                                    iPos = SQLReader.GetOrdinal("BuyPrice");
                                    dStockBuyPrice = SQLReader.GetDecimal(iPos);
                                    //---
                                    iPos = SQLReader.GetOrdinal("PercentVat");
                                    dStockBuyPercentVat = SQLReader.GetDecimal(iPos);
                                    //---
                                    iPos = SQLReader.GetOrdinal("CanUseTime");
                                    dtStockCanUseTime = SQLReader.GetDateTime(iPos);
                                }
                            } else {
                                // No remaining lot leaves dStockNumber at 0, which the next step
                                // treats as a shortage.
                                lStockBillType = 0;
                                lStockBillNumber = 0;
                                dStockNumber = 0;
                                dStockBuyPrice = 0;
                                dStockBuyPercentVat = 0;
                                dtStockCanUseTime = System.DateTime.Now;
                            }
                            SQLReader.Close();

                            //---------
                            if (dStockNumber == 0) {
                                // On a shortage, the product name is fetched only for the message;
                                // the whole bill then fails and nothing is committed.
                                myCommand.CommandText = "SELECT RTRIM(Product.Name) AS 'ProductName' FROM Product WHERE Product.PN = " + lPN;
                                SQLReader = myCommand.ExecuteReader();
                                if (SQLReader.Read()) {
                                    iPos = SQLReader.GetOrdinal("ProductName");
                                    strProductName = SQLReader.GetString(iPos).TrimEnd();
                                }
                                SQLReader.Close();
                                //--
                                bStop = false;
                                strErrorMessage = "สินค้า ID = " + lPN + " (Name = " + strProductName + ") มีไม่พอที่จะโอนออก !";
                            }

                            //---------
                            //เมื่อ Stock เหลือ มากกว่า ของที่จะโอย ออก
                            if (bStop) {
                                // Each pass either uses up the lot or covers the rest of the need.
                                // Example: needing 29 with lots of 20 and 15, the first pass
                                // records 20 and deletes that lot, leaving 9; the second records 9
                                // and sets the second lot's Number and NumberNS to 6, ending the
                                // loop. Each pass writes an SOutStock row carrying the lot's buy
                                // price, VAT and usable date.
                                if (dNumber >= dStockNumber) {
                                    //--
                                    myCommand.CommandText = "INSERT INTO SOutStock(ID,BranchNumber,BillType,BillNumber,PN,Number,BuyPrice,BuyPercentVat,CanUseTime)" + " VALUES(" + lMaxSOutID + "," + myClass.BranchNumber + "," + lStockBillType + "," + lStockBillNumber + "," + lPN + "," + dStockNumber.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dStockBuyPrice.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dStockBuyPercentVat.ToString(myClass.GetDecimalPlacesFormatString()) + ",'" + dtStockCanUseTime.Month + "-" + dtStockCanUseTime.Day + "-" + dtStockCanUseTime.Year + "')";
                                    myCommand.ExecuteNonQuery();
                                    //delete------------------
                                    myCommand.CommandText = "DELETE FROM Stock " + " WHERE BranchNumber=" + myClass.BranchNumber + " AND BillType=" + lStockBillType + " AND BillNumber=" + lStockBillNumber + " AND PN=" + lPN;
                                    myCommand.ExecuteNonQuery();
                                    //------------------
                                    dNumber = dNumber - dStockNumber;
                                } else {
                                    //--
                                    myCommand.CommandText = "INSERT INTO SOutStock(ID,BranchNumber,BillType,BillNumber,PN,Number,BuyPrice,BuyPercentVat,CanUseTime)" + " VALUES(" + lMaxSOutID + "," + myClass.BranchNumber + "," + lStockBillType + "," + lStockBillNumber + "," + lPN + "," + dNumber.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dStockBuyPrice.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dStockBuyPercentVat.ToString(myClass.GetDecimalPlacesFormatString()) + ",'" + dtStockCanUseTime.Month + "-" + dtStockCanUseTime.Day + "-" + dtStockCanUseTime.Year + "')";
                                    myCommand.ExecuteNonQuery();
                                    //--
                                    dStockNumber = dStockNumber - dNumber;

                                    //Update------------------
                                    myCommand.CommandText = "UPDATE Stock SET Number=" + dStockNumber.ToString(myClass.GetDecimalPlacesFormatString()) + ",NumberNS=" + dStockNumber.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE BranchNumber=" + myClass.BranchNumber + " AND BillType=" + lStockBillType + " AND BillNumber=" + lStockBillNumber + " AND PN=" + lPN;
                                    myCommand.ExecuteNonQuery();
                                    //------------------
                                    dNumber = 0;
                                }
                            }
                        }
                    }
                } catch (Exception errorMessage) {
                    // Any SQL error here fails the whole bill, the same way as a shortage.
                    bStop = false;
                    strErrorMessage = errorMessage.Message;
                }
            }

            //บันทึกข้อมูลใบโอนสินค้าไปสาขา
            if (bStop) {
                try {
                    // Lines are written with their own unit and factor rather than the base-unit
                    // totals used for stock, keeping the Item numbers set by btOK_Click.
                    for (int i = 0; i < SOutDDataSet.Tables["SOutD"].Rows.Count; i++) {
                        //------------------
                        lItem = System.Convert.ToInt32(SOutDDataSet.Tables["SOutD"].Rows[i]["Item"]);
                        lPN2 = System.Convert.ToInt32(SOutDDataSet.Tables["SOutD"].Rows[i]["PN"]);
                        dNumber = System.Convert.ToDecimal(SOutDDataSet.Tables["SOutD"].Rows[i]["Number"]);
                        strLUnit = System.Convert.ToString(SOutDDataSet.Tables["SOutD"].Rows[i]["LUnit"]);
                        dNumSPerLUnit = System.Convert.ToDecimal(SOutDDataSet.Tables["SOutD"].Rows[i]["NumSPerLUnit"]);

                        //-------------
                        myCommand.CommandText = "INSERT INTO SOutD(ID,BranchNumber,Item,PN,Number,LUnit,NumSPerLUnit)" + " VALUES(" + lMaxSOutID + "," + myClass.BranchNumber + "," + lItem + "," + lPN2 + "," + dNumber.ToString(myClass.GetDecimalPlacesFormatString()) + ",@LUnit" + "," + dNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@LUnit", strLUnit);
                        myCommand.ExecuteNonQuery();
                    }
                } catch (Exception errorMessage) {
                    bStop = false;
                    strErrorMessage = errorMessage.Message;
                }
            }

            //============================
            if (bStop) {
                // Commit makes the header, the stock moves and the lines permanent together; the
                // returned count is the number of SOutD rows.
                MySQLTransaction.Commit();
                MySQLTransaction = null;
                lResult = SOutDDataSet.Tables["SOutD"].Rows.Count;
            } else {
                // Disposing an uncommitted SqlTransaction rolls it back, so no part of the bill
                // remains.
                if (MySQLTransaction != null) {
                    MySQLTransaction.Dispose();
                    MySQLTransaction = null;
                }

                //ให้เป็น not succeed ทั้งใบ อีกครั้ง
                for (int i = 0; i < SOutDDataSet.Tables["SOutD"].Rows.Count; i++) {
                    //แยก row บน grid ของ product ที่ไป export
                    iSheetRowIndex = System.Convert.ToInt32(SOutDDataSet.Tables["SOutD"].Rows[i]["SheetRow"]);

                    // SheetRow maps each line back to its Sheet row, so rows that passed every
                    // check still show as failed, with the bill's error text as the reason.
                    SheetDataSet.Tables["Sheet"].Rows[iSheetRowIndex]["Success"] = false;
                    SheetDataSet.Tables["Sheet"].Rows[iSheetRowIndex]["Reason"] = strErrorMessage;
                }
            }

            //--
            SOutDDataSet.Tables["SOutD"].Rows.Clear();
            return lResult;
        }

        //===========================================================
        private void ctSelectAndCopySuccessRow_Click(System.Object sender, System.EventArgs e)
        {
            // Acts only after an import, when the Success column has been made visible; it selects
            // rows whose Success is true by grid position and copies them the same way as
            // ctCopy_Click.
            if (dtGSheet.RootTable.Columns["Success"].Visible)
            {
                dtGSheet.SelectedItems.Clear();
                //---------------------------------------------------------
                for (int i = 0; i < dtGSheet.RowCount; i++)
                {
                    if (System.Convert.ToBoolean(dtGSheet.GetRow(i).Cells["Success"].Value))
                    {
                        dtGSheet.SelectedItems.Add(i);
                    }
                }

                //------------------------------------------------
                tbCopy.Text = dtGSheet.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();//Copy inTextbox To Clipboard
            }
        }

        //===========================================================
        private void ctSelectAndCopyNotSuccessRow_Click(System.Object sender, System.EventArgs e)
        {
            // Mirror of the success handler, selecting the rows whose Success is false.
            if (dtGSheet.RootTable.Columns["Success"].Visible) {
                dtGSheet.SelectedItems.Clear();
                //---------------------------------------------------------
                for (int i = 0; i < dtGSheet.RowCount; i++) {
                    if (!System.Convert.ToBoolean(dtGSheet.GetRow(i).Cells["Success"].Value)) {
                        dtGSheet.SelectedItems.Add(i);
                    }
                }

                //------------------------------------------------
                tbCopy.Text = dtGSheet.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();//Copy inTextbox To Clipboard
            }
        }

        //===========================================================
        private void fStockOutMultiBranchFromExcel_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Skipped entirely when the program is being forced to exit, so the close proceeds.
            // Otherwise, if the last import left failed rows, the user must confirm; the default
            // button is No, and declining cancels the close and sets myClass.m_bCancelExitProgram.
            if (!(myClass.m_bForceExitProgram))
            {
                string strText = "";

                if (m_lAddNotSuccessCount > 0)
                {
                    strText = "มีบางรายการที่เพิ่มข้อมูลไม่สำเร็จ" + "\n" + "คุณสามารถ copy รายการนั้นเก็บไว้ใน Clipboard ได้" + "\n" + "โดยการคลิกขวาที่ ตารางแล้วเลือก " + ctSelectAndCopyNotSuccessRow.Text + "\n" + "คุณต้องการออกจากหน้านี้ ใช่หรือไม่ ?";
                    if (MessageBox.Show(strText, "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        e.Cancel = true;
                        myClass.m_bCancelExitProgram = true;
                    }
                }
                else
                {
                    e.Cancel = false;
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region " Windows Form Designer generated code "
        /// <summary>
        /// Designer layout: creates the controls, places the mapping combos in gbColumn, attaches
        /// the context menu to the grid and wires every event handler used above. btOK starts
        /// hidden and the two select-and-copy items start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(fStockOutMultiBranchFromExcel));
            this.btCancel = new System.Windows.Forms.Button();
            this.lbID = new System.Windows.Forms.Label();
            this.cbID = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.gbColumn = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btSaveToDefaultAssignColumn = new System.Windows.Forms.Button();
            this.lbNumber = new System.Windows.Forms.Label();
            this.cbNumber = new System.Windows.Forms.ComboBox();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.lbProductCode = new System.Windows.Forms.Label();
            this.lbBarcode = new System.Windows.Forms.Label();
            this.cbProductCode = new System.Windows.Forms.ComboBox();
            this.cbBarcode = new System.Windows.Forms.ComboBox();
            this.lbBranchToName = new System.Windows.Forms.Label();
            this.cbBranchToName = new System.Windows.Forms.ComboBox();
            this.lbBillComment = new System.Windows.Forms.Label();
            this.cbBillComment = new System.Windows.Forms.ComboBox();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.dtGSheet = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.lbFileName = new System.Windows.Forms.Label();
            this.btFileName = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.btDelete = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cbSheets = new System.Windows.Forms.ComboBox();
            this.lbImportDetail = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.ctSelectAndCopySuccessRow = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAndCopyNotSuccessRow = new System.Windows.Forms.ToolStripMenuItem();
            this.gbColumn.SuspendLayout();
            this.ctMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSheet)).BeginInit();
            this.SuspendLayout();
            //
            //btCancel
            //
            this.btCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(580, 521);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(102, 32);
            this.btCancel.TabIndex = 27;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            //
            //lbID
            //
            this.lbID.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.lbID.BackColor = System.Drawing.Color.Transparent;
            this.lbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.lbID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbID.Location = new System.Drawing.Point(12, 72);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(159, 23);
            this.lbID.TabIndex = 1;
            this.lbID.Text = "Product ID";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //cbID
            //
            this.cbID.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.cbID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbID.DropDownWidth = 104;
            this.cbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.cbID.ForeColor = System.Drawing.Color.Brown;
            this.cbID.Location = new System.Drawing.Point(177, 72);
            this.cbID.MaxDropDownItems = 10;
            this.cbID.MaxLength = 9;
            this.cbID.Name = "cbID";
            this.cbID.Size = new System.Drawing.Size(123, 24);
            this.cbID.TabIndex = 2;
            this.cbID.SelectedIndexChanged += new System.EventHandler(this.cbID_SelectedIndexChanged);
            //
            //label5
            //
            this.label5.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label5.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(15, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(285, 23);
            this.label5.TabIndex = 0;
            this.label5.Text = "Condition (เงื่อนไขในการค้นหา)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //gbColumn
            //
            this.gbColumn.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.gbColumn.BackColor = System.Drawing.Color.LightGreen;
            this.gbColumn.Controls.Add(this.lbID);
            this.gbColumn.Controls.Add(this.cbID);
            this.gbColumn.Controls.Add(this.label5);
            this.gbColumn.Controls.Add(this.label3);
            this.gbColumn.Controls.Add(this.btSaveToDefaultAssignColumn);
            this.gbColumn.Controls.Add(this.lbNumber);
            this.gbColumn.Controls.Add(this.cbNumber);
            this.gbColumn.Controls.Add(this.tbCopy);
            this.gbColumn.Controls.Add(this.lbProductCode);
            this.gbColumn.Controls.Add(this.lbBarcode);
            this.gbColumn.Controls.Add(this.cbProductCode);
            this.gbColumn.Controls.Add(this.cbBarcode);
            this.gbColumn.Controls.Add(this.lbBranchToName);
            this.gbColumn.Controls.Add(this.cbBranchToName);
            this.gbColumn.Controls.Add(this.lbBillComment);
            this.gbColumn.Controls.Add(this.cbBillComment);
            this.gbColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.gbColumn.Location = new System.Drawing.Point(688, 6);
            this.gbColumn.Name = "gbColumn";
            this.gbColumn.Size = new System.Drawing.Size(310, 547);
            this.gbColumn.TabIndex = 25;
            this.gbColumn.TabStop = false;
            this.gbColumn.Text = "Assign Column (กำหนดค่า Column)";
            //
            //label3
            //
            this.label3.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label3.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(15, 171);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(285, 23);
            this.label3.TabIndex = 9;
            this.label3.Text = "Value";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //btSaveToDefaultAssignColumn
            //
            this.btSaveToDefaultAssignColumn.BackColor = System.Drawing.Color.Violet;
            this.btSaveToDefaultAssignColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.btSaveToDefaultAssignColumn.Location = new System.Drawing.Point(15, 291);
            this.btSaveToDefaultAssignColumn.Name = "btSaveToDefaultAssignColumn";
            this.btSaveToDefaultAssignColumn.Size = new System.Drawing.Size(285, 57);
            this.btSaveToDefaultAssignColumn.TabIndex = 18;
            this.btSaveToDefaultAssignColumn.Text = "Sa&ve to Default Assign Column (บันทึกการกำหนดค่า Column ให้เป็นค่าเริ่มต้น)";
            this.btSaveToDefaultAssignColumn.UseVisualStyleBackColor = false;
            this.btSaveToDefaultAssignColumn.Click += new System.EventHandler(this.btSaveToDefaultAssignColumn_Click);
            //
            //lbNumber
            //
            this.lbNumber.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.lbNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.lbNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbNumber.Location = new System.Drawing.Point(12, 197);
            this.lbNumber.Name = "lbNumber";
            this.lbNumber.Size = new System.Drawing.Size(159, 23);
            this.lbNumber.TabIndex = 10;
            this.lbNumber.Text = "Nu&mber (จำนวน)";
            this.lbNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //cbNumber
            //
            this.cbNumber.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.cbNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNumber.DropDownWidth = 104;
            this.cbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.cbNumber.ForeColor = System.Drawing.Color.Brown;
            this.cbNumber.Location = new System.Drawing.Point(177, 197);
            this.cbNumber.MaxDropDownItems = 10;
            this.cbNumber.MaxLength = 9;
            this.cbNumber.Name = "cbNumber";
            this.cbNumber.Size = new System.Drawing.Size(123, 24);
            this.cbNumber.TabIndex = 11;
            this.cbNumber.SelectedIndexChanged += new System.EventHandler(this.cbNumber_SelectedIndexChanged);
            //
            //tbCopy
            //
            this.tbCopy.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(272, -5);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 22);
            this.tbCopy.TabIndex = 19;
            this.tbCopy.Visible = false;
            //
            //lbProductCode
            //
            this.lbProductCode.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.lbProductCode.BackColor = System.Drawing.Color.Transparent;
            this.lbProductCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.lbProductCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbProductCode.Location = new System.Drawing.Point(12, 124);
            this.lbProductCode.Name = "lbProductCode";
            this.lbProductCode.Size = new System.Drawing.Size(159, 23);
            this.lbProductCode.TabIndex = 3;
            this.lbProductCode.Text = "&Product Code (รหัสสินค้า)";
            this.lbProductCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //lbBarcode
            //
            this.lbBarcode.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.lbBarcode.BackColor = System.Drawing.Color.Transparent;
            this.lbBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.lbBarcode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbBarcode.Location = new System.Drawing.Point(15, 98);
            this.lbBarcode.Name = "lbBarcode";
            this.lbBarcode.Size = new System.Drawing.Size(156, 23);
            this.lbBarcode.TabIndex = 5;
            this.lbBarcode.Text = "B&arcode";
            this.lbBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //cbProductCode
            //
            this.cbProductCode.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.cbProductCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductCode.DropDownWidth = 104;
            this.cbProductCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.cbProductCode.ForeColor = System.Drawing.Color.Brown;
            this.cbProductCode.Location = new System.Drawing.Point(177, 124);
            this.cbProductCode.MaxDropDownItems = 10;
            this.cbProductCode.MaxLength = 9;
            this.cbProductCode.Name = "cbProductCode";
            this.cbProductCode.Size = new System.Drawing.Size(123, 24);
            this.cbProductCode.TabIndex = 4;
            this.cbProductCode.SelectedIndexChanged += new System.EventHandler(this.cbProductCode_SelectedIndexChanged);
            //
            //cbBarcode
            //
            this.cbBarcode.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.cbBarcode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBarcode.DropDownWidth = 104;
            this.cbBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.cbBarcode.ForeColor = System.Drawing.Color.Brown;
            this.cbBarcode.Location = new System.Drawing.Point(177, 98);
            this.cbBarcode.MaxDropDownItems = 10;
            this.cbBarcode.MaxLength = 9;
            this.cbBarcode.Name = "cbBarcode";
            this.cbBarcode.Size = new System.Drawing.Size(123, 24);
            this.cbBarcode.TabIndex = 6;
            this.cbBarcode.SelectedIndexChanged += new System.EventHandler(this.cbBarcode_SelectedIndexChanged);
            //
            //lbBranchToName
            //
            this.lbBranchToName.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.lbBranchToName.BackColor = System.Drawing.Color.Transparent;
            this.lbBranchToName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.lbBranchToName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbBranchToName.Location = new System.Drawing.Point(12, 46);
            this.lbBranchToName.Name = "lbBranchToName";
            this.lbBranchToName.Size = new System.Drawing.Size(159, 23);
            this.lbBranchToName.TabIndex = 7;
            this.lbBranchToName.Text = "To Branch &Name (ชื่อสาขา)";
            this.lbBranchToName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //cbBranchToName
            //
            this.cbBranchToName.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.cbBranchToName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBranchToName.DropDownWidth = 104;
            this.cbBranchToName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.cbBranchToName.ForeColor = System.Drawing.Color.Brown;
            this.cbBranchToName.Location = new System.Drawing.Point(177, 46);
            this.cbBranchToName.MaxDropDownItems = 10;
            this.cbBranchToName.MaxLength = 9;
            this.cbBranchToName.Name = "cbBranchToName";
            this.cbBranchToName.Size = new System.Drawing.Size(123, 24);
            this.cbBranchToName.TabIndex = 8;
            this.cbBranchToName.SelectedIndexChanged += new System.EventHandler(this.cbBranchToName_SelectedIndexChanged);
            //
            //lbBillComment
            //
            this.lbBillComment.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.lbBillComment.BackColor = System.Drawing.Color.Transparent;
            this.lbBillComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.lbBillComment.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbBillComment.Location = new System.Drawing.Point(12, 223);
            this.lbBillComment.Name = "lbBillComment";
            this.lbBillComment.Size = new System.Drawing.Size(159, 23);
            this.lbBillComment.TabIndex = 12;
            this.lbBillComment.Text = "Bill Comment (หมายเหตุ)";
            this.lbBillComment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //cbBillComment
            //
            this.cbBillComment.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.cbBillComment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBillComment.DropDownWidth = 104;
            this.cbBillComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.cbBillComment.ForeColor = System.Drawing.Color.Brown;
            this.cbBillComment.Location = new System.Drawing.Point(177, 223);
            this.cbBillComment.MaxDropDownItems = 10;
            this.cbBillComment.MaxLength = 9;
            this.cbBillComment.Name = "cbBillComment";
            this.cbBillComment.Size = new System.Drawing.Size(123, 24);
            this.cbBillComment.TabIndex = 13;
            this.cbBillComment.SelectedIndexChanged += new System.EventHandler(this.cbBillComment_SelectedIndexChanged);
            //
            //ctSelectAllRows
            //
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(499, 22);
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            //
            //ctMenuStrip
            //
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ctCopy, this.ctSelectAllRows, this.ctSelectAndCopySuccessRow, this.ctSelectAndCopyNotSuccessRow});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(500, 92);
            //
            //ctCopy
            //
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new System.Drawing.Size(499, 22);
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            //
            //dtGSheet
            //
            this.dtGSheet.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGSheet.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGSheet.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.dtGSheet.AutoEdit = true;
            this.dtGSheet.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSheet.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedDataAndHeader;
            this.dtGSheet.ContextMenuStrip = this.ctMenuStrip;
            this.dtGSheet.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGSheet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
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
            this.dtGSheet.Size = new System.Drawing.Size(670, 291);
            this.dtGSheet.TabIndex = 21;
            this.dtGSheet.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGSheet.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGSheet_FormattingRow);
            //
            //lbNumberItems
            //
            this.lbNumberItems.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(578, 67);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(104, 23);
            this.lbNumberItems.TabIndex = 19;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            //
            //lbFileName
            //
            this.lbFileName.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lbFileName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.lbFileName.ForeColor = System.Drawing.Color.Blue;
            this.lbFileName.Location = new System.Drawing.Point(247, 14);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new System.Drawing.Size(435, 23);
            this.lbFileName.TabIndex = 15;
            this.lbFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //btFileName
            //
            this.btFileName.BackColor = System.Drawing.Color.PaleGreen;
            this.btFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.btFileName.Location = new System.Drawing.Point(12, 12);
            this.btFileName.Name = "btFileName";
            this.btFileName.Size = new System.Drawing.Size(229, 25);
            this.btFileName.TabIndex = 14;
            this.btFileName.Text = "&Load Excel File (โหลดไฟล์ Excel)";
            this.btFileName.UseVisualStyleBackColor = false;
            this.btFileName.Click += new System.EventHandler(this.btFileName_Click);
            //
            //label2
            //
            this.label2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.label2.BackColor = System.Drawing.Color.Khaki;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(12, 419);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(670, 102);
            this.label2.TabIndex = 24;
            this.label2.Text = resources.GetString("label2.Text");
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //pbPercent
            //
            this.pbPercent.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.pbPercent.Location = new System.Drawing.Point(226, 66);
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.Size = new System.Drawing.Size(346, 24);
            this.pbPercent.TabIndex = 18;
            this.pbPercent.Visible = false;
            //
            //btDelete
            //
            this.btDelete.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btDelete.BackColor = System.Drawing.Color.Orange;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.btDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new System.Drawing.Point(499, 383);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(183, 32);
            this.btDelete.TabIndex = 23;
            this.btDelete.Text = "&Delete Row (ลบรายการ)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            //
            //label4
            //
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(12, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(208, 23);
            this.label4.TabIndex = 20;
            this.label4.Text = "Excel Da&ta (ข้อมูลในไฟล์ Excel)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            //cbSheets
            //
            this.cbSheets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSheets.DropDownWidth = 104;
            this.cbSheets.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.cbSheets.ForeColor = System.Drawing.Color.Brown;
            this.cbSheets.Location = new System.Drawing.Point(247, 40);
            this.cbSheets.MaxDropDownItems = 10;
            this.cbSheets.MaxLength = 9;
            this.cbSheets.Name = "cbSheets";
            this.cbSheets.Size = new System.Drawing.Size(247, 24);
            this.cbSheets.TabIndex = 17;
            this.cbSheets.SelectedIndexChanged += new System.EventHandler(this.cbSheets_SelectedIndexChanged);
            //
            //lbImportDetail
            //
            this.lbImportDetail.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lbImportDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbImportDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbImportDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.lbImportDetail.ForeColor = System.Drawing.Color.Blue;
            this.lbImportDetail.Location = new System.Drawing.Point(12, 385);
            this.lbImportDetail.Name = "lbImportDetail";
            this.lbImportDetail.Size = new System.Drawing.Size(670, 30);
            this.lbImportDetail.TabIndex = 22;
            this.lbImportDetail.Text = "รายการทั้งหมด X รายการ, เพิ่มข้อมูลสำเร็จ A รายการ, เพิ่มข้อมูลไม่สำเร็จ B รายการ";
            this.lbImportDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbImportDetail.Visible = false;
            //
            //label1
            //
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(12, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(229, 23);
            this.label1.TabIndex = 16;
            this.label1.Text = "&Sheets Name";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //btOK
            //
            this.btOK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(222));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(397, 521);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(177, 32);
            this.btOK.TabIndex = 26;
            this.btOK.Text = "&OK (เริ่มการโอนสินค้า)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Visible = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            //
            //ctSelectAndCopySuccessRow
            //
            this.ctSelectAndCopySuccessRow.Enabled = false;
            this.ctSelectAndCopySuccessRow.Name = "ctSelectAndCopySuccessRow";
            this.ctSelectAndCopySuccessRow.Size = new System.Drawing.Size(499, 22);
            this.ctSelectAndCopySuccessRow.Text = "Select And Copy Success Row (เลือกเฉพาะรายการที่สำเร็จ และคัดลอกลงคลิปบอร์ด)";
            this.ctSelectAndCopySuccessRow.Click += new System.EventHandler(this.ctSelectAndCopySuccessRow_Click);
            //
            //ctSelectAndCopyNotSuccessRow
            //
            this.ctSelectAndCopyNotSuccessRow.Enabled = false;
            this.ctSelectAndCopyNotSuccessRow.Name = "ctSelectAndCopyNotSuccessRow";
            this.ctSelectAndCopyNotSuccessRow.Size = new System.Drawing.Size(499, 22);
            this.ctSelectAndCopyNotSuccessRow.Text = "Select And Copy Not Success Row (เลือกเฉพาะรายการที่ไม่สำเร็จ และคัดลอกลงคลิปบอร" +
                "์ด)";
            this.ctSelectAndCopyNotSuccessRow.Click += new System.EventHandler(this.ctSelectAndCopyNotSuccessRow_Click);
            //
            //fStockOutMultiBranchFromExcel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Pink;
            this.ClientSize = new System.Drawing.Size(1008, 562);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.gbColumn);
            this.Controls.Add(this.dtGSheet);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.lbFileName);
            this.Controls.Add(this.btFileName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbSheets);
            this.Controls.Add(this.lbImportDetail);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btOK);
            this.Name = "fStockOutMultiBranchFromExcel";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "โอนสินค้าออก ไปทีละหลายสาขาจากไฟล์ Excel";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fStockOutMultiBranchFromExcel_FormClosing);
            this.Load += new System.EventHandler(this.fStockOutMultiBranchFromExcel_Load);
            this.gbColumn.ResumeLayout(false);
            this.gbColumn.PerformLayout();
            this.ctMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGSheet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
    //==========================================================
}

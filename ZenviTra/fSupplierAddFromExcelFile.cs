/*
 * Imports suppliers from a chosen Excel worksheet into the Supplier table. Choosing a file fills
 * cbSheets with its worksheet names through myClass. Each sheet choice loads that worksheet into
 * SheetDataSet, binds it to dtGSheet and rebuilds the nine mapping combo boxes to match the
 * sheet's data columns. Before importing, the user can delete rows and insert, replace, remove or
 * move text within a column, and every edit is written straight into the shared "Sheet" table.
 * OKClick then reads the mapped cells row by row, checks each row for a missing name and for
 * duplicates, inserts accepted rows inside one transaction, and writes Success and Reason back
 * into the table for the grid to show. myClass must be set before the form loads, and the editing
 * buttons and OK appear only once a sheet has loaded.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

using Janus.Windows.GridEX;


namespace ZenviTra
{
    /// <summary>
    /// Lets the user map sheet columns to supplier fields, tidy cell text and drop rows, then saves
    /// every row as a supplier in one transaction and marks each row with its result.
    /// </summary>
    public class fSupplierAddFromExcelFile : System.Windows.Forms.Form
    {
        /// <summary>
        /// Starts the import through OKClick. ShowOrHideButton keeps it hidden and disabled except
        /// while a loaded sheet is waiting to be imported.
        /// </summary>
        private System.Windows.Forms.Button btOK;
        /// <summary>
        /// Shows the grid's row count. It is refreshed after each sheet load and after each row
        /// deletion.
        /// </summary>
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Lists worksheet names in the order the loader returns them. Its SelectedIndex plus one
        /// is the worksheet number passed to the sheet loader.
        /// </summary>
        public System.Windows.Forms.ComboBox cbSheets;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btFileName;
        /// <summary>
        /// Context-menu command that selects every grid row, so the selected-rows options of the
        /// text edits and Delete Row can cover the whole sheet.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
        private System.Windows.Forms.Button btMoveColumnDataToOtherColumn;
        /// <summary>
        /// Bound to the "Sheet" table of SheetDataSet. Selected grid items are mapped back to table
        /// rows through GetRow(...).RowIndex wherever the code edits or deletes them.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGSheet;
        /// <summary>
        /// Context menu of dtGSheet. It holds the Copy to Clipboard and Select All Rows commands.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ctCopy;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Label lbTaxCode;
        public System.Windows.Forms.ComboBox cbTaxCode;
        private System.Windows.Forms.Label lbFax;
        public System.Windows.Forms.ComboBox cbFax;
        private System.Windows.Forms.Label lbMobile;
        public System.Windows.Forms.ComboBox cbMobile;
        private System.Windows.Forms.Label lbTel;
        public System.Windows.Forms.ComboBox cbTel;
        public System.Windows.Forms.ComboBox cbAddress;
        /// <summary>
        /// Shown only while a column edit or an import loops over rows. It is then reset to 0 and
        /// hidden again.
        /// </summary>
        public System.Windows.Forms.ProgressBar pbPercent;
        /// <summary>
        /// Holds the chosen file path. An empty text means no workbook has been picked, and
        /// LoadExcelSheetToDataSet checks this before loading.
        /// </summary>
        public System.Windows.Forms.Label lbFileName;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label lbAddress;
        public System.Windows.Forms.ComboBox cbContactName;
        private System.Windows.Forms.GroupBox gbColumn;
        private System.Windows.Forms.Label lbContactName;
        /// <summary>
        /// When checked, OKClick skips the duplicate-name query. Supplier codes are still checked
        /// whenever a row has one.
        /// </summary>
        private System.Windows.Forms.CheckBox cbAllowDuplicateName;
        /// <summary>
        /// Hidden, disabled text box that ctCopy_Click uses to carry the grid text to the
        /// clipboard.
        /// </summary>
        private System.Windows.Forms.TextBox tbCopy;
        private System.Windows.Forms.Label lbSupplierCode;
        /// <summary>
        /// One of the nine mapping combos. OKClick reads its Text, not its index, to find the sheet
        /// column name.
        /// </summary>
        public System.Windows.Forms.ComboBox cbSupplierCode;
        private System.Windows.Forms.Label lbSupplierName;
        public System.Windows.Forms.ComboBox cbSupplierName;
        /// <summary>
        /// Maps the credit column. During import its cells are converted to whole numbers, and any
        /// that cannot be converted become 0.
        /// </summary>
        public System.Windows.Forms.ComboBox cbCredit;
        private System.Windows.Forms.Label lbCredit;
        private System.Windows.Forms.Button btChangeTextInColumn;
        private System.Windows.Forms.Button btInsertTextInColumn;
        private System.Windows.Forms.Button btDeleteTextFromColumn;
        /// <summary>
        /// Summary of the last committed import. It is hidden when the form loads and again
        /// whenever a sheet is loaded.
        /// </summary>
        private System.Windows.Forms.Label lbImportDetail;

        //--------------------------------------------------------------

        public fSupplier fParent;
        /// <summary>
        /// Supplies the connection string for OKClick, the access-level check and both Excel
        /// loaders. It is also passed on to the column dialogs.
        /// </summary>
        public MyClass myClass;

        /// <summary>
        /// Stored as both creator and updater, CONumber and UONumber, of every imported supplier.
        /// </summary>
        public long lLoginONumber = 0;

        //----------------------------
        private bool m_bDocbSheets_SelectedIndexChanged = false;  //ใช้ควบคุมไม่ให้ combobox ทำงาน เมือ กำลังโหลด
        //----------------------------

        private System.Drawing.Color m_ColorSelect = System.Drawing.Color.Blue;
        /// <summary>
        /// Label colour for an unmapped optional field. The supplier name label uses red instead
        /// when it is unmapped.
        /// </summary>
        private System.Drawing.Color m_ColorNotSelect = System.Drawing.SystemColors.ControlText;

        /// <summary>
        /// Holds the table "Sheet": data columns named "1" to "n", followed by Success and Reason.
        /// </summary>
        public DataSet SheetDataSet = new DataSet();

        /// <summary>
        /// Result of the access check made in Load. False leaves the Copy menu item disabled for
        /// the life of the form.
        /// </summary>
        private bool m_bCanCopyGridDataToClipboard = false;

        /// <summary>
        /// Designer container for components such as the context menu. Dispose releases it together
        /// with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        //---------------------------------------------------------------------------------------

        //Constructor
        public fSupplierAddFromExcelFile()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// myClass must be assigned before the form is shown, since Load already calls it.
        /// </summary>
        private void fSupplierAddFromExcelFile_Load(object sender, System.EventArgs e)
        {
            //----------------
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            // The access check runs once, when the form loads, so the Copy item keeps the state it
            // gets here while the form stays open.
            if (m_bCanCopyGridDataToClipboard == false)
            {
                ctCopy.Enabled = false;
            }


            //---------------

            ReCalculateComboBoxValue();

            // Nothing can be edited or imported until a sheet is loaded.
            ShowOrHideButton(false);

            // The import summary stays out of sight until an import commits.
            lbImportDetail.Visible = false;
        }

        /// <summary>
        /// Runs for command keys before the focused control handles them, so Escape closes the form
        /// whether the grid or a combo box has focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 27 is the Escape key. The form closes and reports the key as handled.
            if (msg.WParam.ToInt32() == 27)
            {
                Close();
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The editing buttons and OK appear only while a sheet is loaded and not yet imported.
        /// </summary>
        private void ShowOrHideButton(bool ShowOrHide)
        {
            // These five buttons change the sheet table in place, so they only make sense while a
            // sheet is loaded.
            btInsertTextInColumn.Visible = ShowOrHide;
            btDeleteTextFromColumn.Visible = ShowOrHide;
            btChangeTextInColumn.Visible = ShowOrHide;
            btMoveColumnDataToOtherColumn.Visible = ShowOrHide;
            btDelete.Visible = ShowOrHide;

            // OK is both disabled and hidden, so neither a click nor its &O access key can start
            // an import.
            btOK.Enabled = ShowOrHide;
            btOK.Visible = ShowOrHide;
        }

        /// <summary>
        /// Lets the user pick a workbook, lists its worksheets in cbSheets and loads the first one
        /// into the grid.
        /// </summary>
        private void btFileName_Click(object sender, System.EventArgs e)
        {
            string sCurrentDirectory;

            OpenFileDialog dlg = new OpenFileDialog();
            // The second filter allows any file. Whether that file opens is decided by the loader
            // call below.
            dlg.Filter = "Excel Files (*.xls;*.xlsx)|*.xls;*.xlsx;|All files (*.*)|*.*";

            // OpenFileDialog can change the process working directory while the user browses. The
            // directory is restored below, even after Cancel.
            sCurrentDirectory = System.IO.Directory.GetCurrentDirectory();  //กำหนดตำแหน่งของ directory ปัจจุบัน

            // The dialog opens at the process's current directory, which was read just above.
            dlg.InitialDirectory = sCurrentDirectory;


            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The path is stored before the worksheet names are read. It is therefore shown
                // even if that read fails, and later sheet loads use this text.
                lbFileName.Text = dlg.FileName;
                if (lbFileName.Text != "")
                {
                    string[] sTemp = null;

                    // The wait cursor covers both the worksheet-name read and the first sheet
                    // load.
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    // The sheet list and grid change only when the worksheet names load.
                    if (myClass.LoadWorksheetsNameFromExcelFileToArray(lbFileName.Text, out sTemp) == true)
                    {
                        //-------------
                        m_bDocbSheets_SelectedIndexChanged = false;

                        // Old sheet names are removed so the list holds only the new workbook's
                        // worksheets.
                        cbSheets.Items.Clear();
                        for (int i = 0; i < sTemp.Length; i++)
                        {
                            cbSheets.Items.Add(sTemp[i]);
                        }
                        // Selecting index 0 raises cbSheets_SelectedIndexChanged.
                        // LoadExcelSheetToDataSet returns at once there because the flag is still
                        // false.
                        if (cbSheets.Items.Count > 0) cbSheets.SelectedIndex = 0;

                        // From here on, a user's choice in cbSheets loads that sheet.
                        m_bDocbSheets_SelectedIndexChanged = true;
                        //-------------
                        if (cbSheets.Items.Count > 0)
                        {
                            // The first worksheet is loaded here because the event above was
                            // suppressed. A workbook with no sheets leaves the previous grid and
                            // table in place.
                            LoadExcelSheetToDataSet();
                        }
                    }
                    // The cursor is reset whether or not the worksheet names loaded.
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            System.IO.Directory.SetCurrentDirectory(sCurrentDirectory); //กลับไปยัง directory ปัจจุบัน
        }

        /// <summary>
        /// Runs both for user choices and for the programmatic selection in btFileName_Click. The
        /// flag inside LoadExcelSheetToDataSet tells the two apart.
        /// </summary>
        private void cbSheets_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            LoadExcelSheetToDataSet();
        }

        /// <summary>
        /// Reads the chosen worksheet into SheetDataSet, rebinds dtGSheet, then resets the
        /// captions, hidden columns, mapping combos and buttons for the new column set.
        /// </summary>
        private void LoadExcelSheetToDataSet()
        {
            // The flag is false while cbSheets is refilled, so setting SelectedIndex there does
            // not trigger a load. It is also false until a file has been chosen.
            if (m_bDocbSheets_SelectedIndexChanged == true)
            {
                // With no path there is no workbook to read, so nothing is loaded.
                if (lbFileName.Text != "")
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    // The title is reset here, and OKClick later changes it to the supplier name
                    // being added.
                    this.Text = "Add Product From Excel File (เพิ่มข้อมูลสินค้าจากไฟล์ Excel)";
                    // The worksheet number is 1-based, so the first name in cbSheets is sheet 1.
                    if (myClass.LoadWorksheetFromExcelFileToDataSet(lbFileName.Text, cbSheets.SelectedIndex + 1, SheetDataSet, true) == true)
                    {
                        // The previous sheet's columns are removed before rebinding because sheets
                        // can have different column counts.
                        dtGSheet.ClearStructure();
                        // RootTable can be null, for example before anything has been bound, so it
                        // is checked before its columns are cleared.
                        if (dtGSheet.RootTable != null)
                        {
                            dtGSheet.RootTable.Columns.Clear();
                        }
                        // The grid binds to the table by name, so the loader must have produced a
                        // table called "Sheet".
                        dtGSheet.SetDataBinding(SheetDataSet, "Sheet");
                        // RetrieveStructure builds the columns from the new table. It must run
                        // before the caption and visibility calls, which look up "Reason" and
                        // "Success" by name.
                        dtGSheet.RetrieveStructure();
                        SetColumnColor();
                        ChangeColumnCaption();
                        // Success and Reason stay hidden until an import has filled them.
                        ShowOrHideColumn(false);
                        // Widths are fitted after the two result columns are hidden, so only the
                        // data columns are measured.
                        dtGSheet.AutoSizeColumns();

                        // The label shows the grid's row count for the new sheet.
                        lbNumberItems.Text = dtGSheet.RowCount.ToString() + " รายการ";

                        // Mappings are rebuilt for the new column count.
                        ReCalculateComboBoxValue();

                        // Editing and OK become available only after a successful load. A failed
                        // load leaves them as they were.
                        ShowOrHideButton(true);

                        // A summary from an earlier import is hidden because it describes a
                        // previous sheet.
                        lbImportDetail.Visible = false;
                    }

                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }

        }

        private void SetColumnColor()
        {
        }

        /// <summary>
        /// Only the Reason caption is replaced. Every other column keeps the caption
        /// RetrieveStructure gave it.
        /// </summary>
        private void ChangeColumnCaption()
        {
            dtGSheet.RootTable.Columns["Reason"].Caption = "สาเหตุที่เพิ่มรายการไม่ได้";
        }

        /// <summary>
        /// Hides or shows the two result columns. Both must exist in the root table, so this runs
        /// only after RetrieveStructure.
        /// </summary>
        private void ShowOrHideColumn(bool ShowOrHide)
        {
            dtGSheet.RootTable.Columns["Success"].Visible = ShowOrHide;
            dtGSheet.RootTable.Columns["Reason"].Visible = ShowOrHide;
        }

        /// <summary>
        /// Removes the grid's selected rows from the sheet table. An empty grid skips everything,
        /// and with no selection only the count label is rewritten.
        /// </summary>
        private void btDelete_Click(object sender, System.EventArgs e)
        {
            if (dtGSheet.RowCount > 0)
            {
                //---------------
                //เก็บ Row ที่จะลบ ไว้ก่อน
                //

                DataRow[] ExecuteRow = new DataRow[dtGSheet.SelectedItems.Count];

                // All target rows are gathered before any is deleted, so every lookup uses the
                // grid positions as they were at the click.
                for (int i = 0; i < dtGSheet.SelectedItems.Count; i++)
                {
                    // Position is the item's place in the grid, and GetRow(...).RowIndex turns it
                    // into the index used to find the DataRow in the table.
                    ExecuteRow[i] = SheetDataSet.Tables["Sheet"].Rows[dtGSheet.GetRow(dtGSheet.SelectedItems[i].Position).RowIndex];
                }

                for (int i = 0; i < ExecuteRow.Length; i++)
                {
                    // Delete only marks each row until AcceptChanges runs below.
                    ExecuteRow[i].Delete();
                }

                // AcceptChanges removes the deleted rows from Rows. Otherwise they would stay as
                // Deleted rows, reading their fields in later loops throws, and table indexes
                // would no longer match grid rows.
                SheetDataSet.Tables["Sheet"].AcceptChanges();
                //---------------


                lbNumberItems.Text = dtGSheet.RowCount.ToString() + " รายการ";
            }
        }

        /// <summary>
        /// Enter (13) moves focus to the next mapping combo in field order. The last one, cbCredit,
        /// wraps back to cbSupplierCode.
        /// </summary>
        private void cbSupplierCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // 13 is Enter. Other keys are left to the combo's normal handling.
            if (e.KeyChar == 13)
            {
                cbSupplierName.Focus();
            }
        }

        private void cbSupplierName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cbContactName.Focus();
            }
        }

        private void cbContactName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cbAddress.Focus();
            }
        }

        private void cbAddress_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cbTel.Focus();
            }
        }

        private void cbTel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cbMobile.Focus();
            }
        }

        private void cbMobile_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cbFax.Focus();
            }
        }

        private void cbFax_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cbTaxCode.Focus();
            }
        }

        private void cbTaxCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cbCredit.Focus();
            }
        }

        private void cbCredit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // The wrap back to cbSupplierCode keeps Enter cycling through the mapping combos.
                cbSupplierCode.Focus();
            }
        }

        /// <summary>
        /// Refills all nine mapping combos from the current sheet table. When Load calls it no
        /// table exists yet, so each combo gets only the unmapped item.
        /// </summary>
        private void ReCalculateComboBoxValue()
        {
            InitDataInComboBox(cbSupplierCode);
            InitDataInComboBox(cbContactName);
            InitDataInComboBox(cbSupplierName);
            InitDataInComboBox(cbAddress);
            InitDataInComboBox(cbTel);
            InitDataInComboBox(cbMobile);
            InitDataInComboBox(cbFax);
            InitDataInComboBox(cbTaxCode);
            InitDataInComboBox(cbCredit);
        }

        /// <summary>
        /// Item 0 is always the unmapped entry, and item N is "Column N". The code in OKClick
        /// relies on both.
        /// </summary>
        private void InitDataInComboBox(System.Windows.Forms.ComboBox ComboBoxIn)
        {
            // -1 means nothing was selected before, as on the first call from Load.
            int iOldSelectedIndex = 0;

            // Read before Clear, because clearing the items drops the selection.
            iOldSelectedIndex = ComboBoxIn.SelectedIndex;
            ComboBoxIn.Items.Clear();
            ComboBoxIn.Items.Add("- ไม่ระบุ -");

            if ((ComboBoxIn.Name == "cbGroupName") || (ComboBoxIn.Name == "cbBrandName"))
            {
                ComboBoxIn.Items.Add("Sheet Name");
            }

            // Before the first sheet load there is no "Sheet" table, so only the unmapped item is
            // added.
            if (SheetDataSet.Tables["Sheet"] != null)
            {
                // The last two table columns are Success and Reason, so they are left out. Data
                // columns are named "1" to "n", matching the "Column N" items. Example: a table of
                // 7 columns offers Column 1 to Column 5.
                for (int i = 0; i < SheetDataSet.Tables["Sheet"].Columns.Count - 2; i++)
                {
                    ComboBoxIn.Items.Add("Column " + (i + 1).ToString());
                }
            }

            // The previous mapping is kept by index while it still exists. Example: a combo set to
            // Column 5 keeps it on a sheet with 6 data columns, but falls back to "- ไม่ระบุ -" on
            // a sheet with 3.
            if ((iOldSelectedIndex >= 0) && (iOldSelectedIndex < ComboBoxIn.Items.Count))
            {
                // After Clear the index is -1, so setting it here raises SelectedIndexChanged, and
                // the matching handler recolours this combo's label.
                ComboBoxIn.SelectedIndex = iOldSelectedIndex;
            }
            else
            {
                // Example: on the first call iOldSelectedIndex is -1, which fails the test above,
                // so the combo lands on the unmapped item.
                ComboBoxIn.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// A mapped field shows its label in blue and an unmapped one in the normal text colour.
        /// </summary>
        private void cbSupplierCode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0 is the unmapped item, so any positive index counts as mapped.
            if (cbSupplierCode.SelectedIndex > 0)
            {
                lbSupplierCode.ForeColor = m_ColorSelect;
            }
            else
            {
                lbSupplierCode.ForeColor = m_ColorNotSelect;
            }
        }

        private void cbSupplierName_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cbSupplierName.SelectedIndex > 0)
            {
                lbSupplierName.ForeColor = m_ColorSelect;
            }
            else
            {
                // The name label turns red when unmapped because the name column is required.
                lbSupplierName.ForeColor = System.Drawing.Color.Red;
            }
        }

        private void cbContactName_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cbContactName.SelectedIndex > 0)
            {
                lbContactName.ForeColor = m_ColorSelect;
            }
            else
            {
                lbContactName.ForeColor = m_ColorNotSelect;
            }
        }

        private void cbAddress_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cbAddress.SelectedIndex > 0)
            {
                lbAddress.ForeColor = m_ColorSelect;
            }
            else
            {
                lbAddress.ForeColor = m_ColorNotSelect;
            }

        }

        private void cbTel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cbTel.SelectedIndex > 0)
            {
                lbTel.ForeColor = m_ColorSelect;
            }
            else
            {
                lbTel.ForeColor = m_ColorNotSelect;
            }

        }

        private void cbMobile_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cbMobile.SelectedIndex > 0)
            {
                lbMobile.ForeColor = m_ColorSelect;
            }
            else
            {
                lbMobile.ForeColor = m_ColorNotSelect;
            }
        }

        private void cbFax_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cbFax.SelectedIndex > 0)
            {
                lbFax.ForeColor = m_ColorSelect;
            }
            else
            {
                lbFax.ForeColor = m_ColorNotSelect;
            }
        }

        private void cbTaxCode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cbTaxCode.SelectedIndex > 0)
            {
                lbTaxCode.ForeColor = m_ColorSelect;
            }
            else
            {
                lbTaxCode.ForeColor = m_ColorNotSelect;
            }
        }

        private void cbCredit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cbCredit.SelectedIndex > 0)
            {
                lbCredit.ForeColor = m_ColorSelect;
            }
            else
            {
                lbCredit.ForeColor = m_ColorNotSelect;
            }
        }

        /// <summary>
        /// Appends one column's text to another on every table row, not just the selected ones, and
        /// leaves the source column empty.
        /// </summary>
        private void btMoveColumnDataToOtherColumn_Click(object sender, System.EventArgs e)
        {
            if (dtGSheet.RowCount > 0)
            {
                // The dialog returns the two chosen column numbers in m_iColumnSource and
                // m_iColumnDestination.
                fProductAddFromExcelFileMoveColumnData dlg = new fProductAddFromExcelFileMoveColumnData();

                dlg.myClass = myClass;

                // Count - 2 keeps Success and Reason out of the column choices.
                dlg.m_iMaxColumn = SheetDataSet.Tables["Sheet"].Columns.Count - 2;

                // Cancelling the dialog leaves the sheet unchanged.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    int iColumnSource = 0;
                    int iColumnDestination = 0;

                    string sSource = "";
                    string sDestination = "";


                    // These numbers are used as DataTable column names, so they must lie between 1
                    // and the data column count passed as m_iMaxColumn.
                    iColumnSource = dlg.m_iColumnSource;
                    iColumnDestination = dlg.m_iColumnDestination;

                    pbPercent.Visible = true;
                    // The bar takes one step per table row.
                    pbPercent.Maximum = SheetDataSet.Tables["Sheet"].Rows.Count;
                    pbPercent.Minimum = 0;
                    pbPercent.Value = 0;


                    for (int i = 0; i < SheetDataSet.Tables["Sheet"].Rows.Count; i++)
                    {
                        // Value runs from 0 to Count - 1 and is set back to 0 after the loop.
                        pbPercent.Value = i;

                        //-----------------
                        sSource = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[i][iColumnSource.ToString()]);
                        // The source cell is emptied and its text is appended to the destination
                        // after one space. Example: a destination of "Bangkok" and a source of
                        // "10200" give "Bangkok 10200".
                        SheetDataSet.Tables["Sheet"].Rows[i][iColumnSource.ToString()] = "";

                        // The destination cell is read only after the source cell has been
                        // emptied.
                        sDestination = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[i][iColumnDestination.ToString()]);

                        //-----------------
                        sDestination = sDestination + " " + sSource;
                        // Repeats until no double space remains, since one Replace pass only
                        // halves a run. Example: "a    b" becomes "a  b", then "a b".
                        for (; (sDestination.Contains("  ") == true); sDestination = sDestination.Replace("  ", " ")) ;
                        SheetDataSet.Tables["Sheet"].Rows[i][iColumnDestination.ToString()] = sDestination;
                        //-----------------
                    }

                    pbPercent.Value = 0;
                    // The bar is hidden again once every row has been handled.
                    pbPercent.Visible = false;

                    // Columns are refitted because appended text can make cells wider.
                    dtGSheet.AutoSizeColumns();

                }
            }
        }

        /// <summary>
        /// Adds text before or after the existing text of one column, for the selected rows or for
        /// all rows.
        /// </summary>
        private void btInsertTextInColumn_Click(object sender, System.EventArgs e)
        {
            if (dtGSheet.RowCount > 0)
            {
                // The same column dialog serves insert, delete and change. The m_iMode value is
                // the only setting that differs among the three callers.
                fProductAddFromExcelFileColumnSelect dlg = new fProductAddFromExcelFileColumnSelect();

                dlg.myClass = myClass;
                // Mode 0 is used here, 1 by delete text and 2 by change text.
                dlg.m_iMode = 0;
                // Success and Reason are left out of the column choices here as well.
                dlg.m_iMaxColumn = SheetDataSet.Tables["Sheet"].Columns.Count - 2;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    int iColumn = 0;
                    string sText1 = "";
                    int iEffectRow = 0;
                    int iInsertType = 0;

                    string sTemp = "";

                    DataRow theDataRow = null;

                    // Dialog index 0 means sheet column "1".
                    iColumn = dlg.cbColumn.SelectedIndex + 1;

                    iEffectRow = dlg.cbEffectRow.SelectedIndex;
                    sText1 = dlg.tbText1.Text;
                    iInsertType = dlg.cbInsertType.SelectedIndex;
                    // iEffectRow 0 works on the selected rows and 1 on all rows. Any other value
                    // changes nothing.
                    if (iEffectRow == 0)
                    {
                        pbPercent.Visible = true;
                        // In selected-rows mode the bar counts selected items, not table rows.
                        pbPercent.Maximum = dtGSheet.SelectedItems.Count;
                        pbPercent.Minimum = 0;
                        pbPercent.Value = 0;
                        for (int i = 0; i < dtGSheet.SelectedItems.Count; i++)
                        {
                            pbPercent.Value = i;
                            // Each selected grid item is mapped to its table row the same way
                            // btDelete_Click does it.
                            theDataRow = SheetDataSet.Tables["Sheet"].Rows[dtGSheet.GetRow(dtGSheet.SelectedItems[i].Position).RowIndex];
                            // The cell is trimmed at both ends first, so spaces at either end of
                            // the sheet text do not end up around the joining space.
                            sTemp = Convert.ToString(theDataRow[iColumn.ToString()]).Trim();
                            // Empty cells stay empty, and only cells with text get the added text.
                            // iInsertType 0 puts it before the cell text, any other value after.
                            // Example: adding "Ltd." after "ABC" gives "ABC Ltd.".
                            if (sTemp != "")
                            {
                                if (iInsertType == 0)
                                {
                                    // Example: adding "Shop" before "ABC" gives "Shop ABC".
                                    sTemp = sText1 + " " + sTemp;
                                }
                                else
                                {
                                    sTemp = sTemp + " " + sText1;
                                }

                                // Collapses every double space in the result, including any inside
                                // sText1 or inside the original cell.
                                for (; (sTemp.Contains("  ") == true); sTemp = sTemp.Replace("  ", " ")) ;

                                // Cells that trim to empty are not written back, so a cell holding
                                // only spaces keeps them.
                                theDataRow[iColumn.ToString()] = sTemp;
                            }
                        }
                    }
                    else if (iEffectRow == 1)
                    {
                        pbPercent.Visible = true;
                        // In all-rows mode the bar counts table rows.
                        pbPercent.Maximum = SheetDataSet.Tables["Sheet"].Rows.Count;
                        pbPercent.Minimum = 0;
                        pbPercent.Value = 0;
                        // Unlike the selected-rows branch, this loop indexes table rows directly,
                        // so it covers every row in table order.
                        for (int i = 0; i < SheetDataSet.Tables["Sheet"].Rows.Count; i++)
                        {
                            pbPercent.Value = i;
                            sTemp = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[i][iColumn.ToString()]).Trim();
                            if (sTemp != "")
                            {
                                if (iInsertType == 0)
                                {
                                    sTemp = sText1 + " " + sTemp;
                                }
                                else
                                {
                                    sTemp = sTemp + " " + sText1;
                                }
                                for (; (sTemp.Contains("  ") == true); sTemp = sTemp.Replace("  ", " ")) ;
                                SheetDataSet.Tables["Sheet"].Rows[i][iColumn.ToString()] = sTemp;
                            }
                        }
                    }
                    // The reset also runs when iEffectRow matched neither branch and the bar was
                    // never shown.
                    pbPercent.Value = 0;
                    pbPercent.Visible = false;
                    // Columns are refitted because inserted text can make cells wider.
                    dtGSheet.AutoSizeColumns();

                }
            }
        }

        /// <summary>
        /// Replaces every occurrence of the first text with the second in one column, for the
        /// selected rows or for all rows.
        /// </summary>
        private void btChangeTextInColumn_Click(object sender, System.EventArgs e)
        {
            if (dtGSheet.RowCount > 0)
            {
                fProductAddFromExcelFileColumnSelect dlg = new fProductAddFromExcelFileColumnSelect();

                dlg.m_iMode = 2;
                dlg.myClass = myClass;
                dlg.m_iMaxColumn = SheetDataSet.Tables["Sheet"].Columns.Count - 2;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    int iColumn = 0;
                    string sText1 = "";
                    string sText2 = "";
                    int iEffectRow = 0;

                    string sTemp = "";

                    DataRow theDataRow = null;

                    iColumn = dlg.cbColumn.SelectedIndex + 1;

                    iEffectRow = dlg.cbEffectRow.SelectedIndex;
                    sText1 = dlg.tbText1.Text;
                    // sText2 may be empty, which turns the change into a removal of sText1.
                    sText2 = dlg.tbText2.Text;
                    if (iEffectRow == 0)
                    {
                        pbPercent.Visible = true;
                        pbPercent.Maximum = dtGSheet.SelectedItems.Count;
                        pbPercent.Minimum = 0;
                        pbPercent.Value = 0;
                        for (int i = 0; i < dtGSheet.SelectedItems.Count; i++)
                        {
                            pbPercent.Value = i;
                            theDataRow = SheetDataSet.Tables["Sheet"].Rows[dtGSheet.GetRow(dtGSheet.SelectedItems[i].Position).RowIndex];
                            sTemp = Convert.ToString(theDataRow[iColumn.ToString()]).Trim();
                            // Every cell in scope is trimmed and written back, even when sText1
                            // does not occur in it.
                            sTemp = sTemp.Replace(sText1, sText2);
                            // Collapsing runs after the replace, so a replacement that leaves two
                            // spaces side by side is tidied as well.
                            for (; (sTemp.Contains("  ") == true); sTemp = sTemp.Replace("  ", " ")) ;
                            theDataRow[iColumn.ToString()] = sTemp;
                        }
                    }
                    else if (iEffectRow == 1)
                    {
                        pbPercent.Visible = true;
                        pbPercent.Maximum = SheetDataSet.Tables["Sheet"].Rows.Count;
                        pbPercent.Minimum = 0;
                        pbPercent.Value = 0;
                        for (int i = 0; i < SheetDataSet.Tables["Sheet"].Rows.Count; i++)
                        {
                            pbPercent.Value = i;
                            sTemp = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[i][iColumn.ToString()]).Trim();
                            // String.Replace compares case-sensitively and throws
                            // ArgumentException when sText1 is empty, and nothing in this method
                            // catches that.
                            sTemp = sTemp.Replace(sText1, sText2);
                            for (; (sTemp.Contains("  ") == true); sTemp = sTemp.Replace("  ", " ")) ;
                            SheetDataSet.Tables["Sheet"].Rows[i][iColumn.ToString()] = sTemp;
                        }
                    }
                    pbPercent.Value = 0;
                    pbPercent.Visible = false;
                    // Columns are refitted because replacements can change cell widths.
                    dtGSheet.AutoSizeColumns();

                }
            }
        }

        /// <summary>
        /// Removes every occurrence of the given text from one column, for the selected rows or for
        /// all rows.
        /// </summary>
        private void btDeleteTextFromColumn_Click(object sender, System.EventArgs e)
        {
            if (dtGSheet.RowCount > 0)
            {
                fProductAddFromExcelFileColumnSelect dlg = new fProductAddFromExcelFileColumnSelect();

                dlg.m_iMode = 1;
                dlg.myClass = myClass;
                dlg.m_iMaxColumn = SheetDataSet.Tables["Sheet"].Columns.Count - 2;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    int iColumn = 0;
                    string sText1 = "";
                    int iEffectRow = 0;

                    string sTemp = "";

                    DataRow theDataRow = null;

                    iColumn = dlg.cbColumn.SelectedIndex + 1;

                    iEffectRow = dlg.cbEffectRow.SelectedIndex;
                    // An empty sText1 makes the Replace calls below throw ArgumentException.
                    sText1 = dlg.tbText1.Text;
                    if (iEffectRow == 0)
                    {
                        pbPercent.Visible = true;
                        pbPercent.Maximum = dtGSheet.SelectedItems.Count;
                        pbPercent.Minimum = 0;
                        pbPercent.Value = 0;
                        for (int i = 0; i < dtGSheet.SelectedItems.Count; i++)
                        {
                            pbPercent.Value = i;
                            theDataRow = SheetDataSet.Tables["Sheet"].Rows[dtGSheet.GetRow(dtGSheet.SelectedItems[i].Position).RowIndex];
                            sTemp = Convert.ToString(theDataRow[iColumn.ToString()]).Trim();
                            // Removing text can leave double spaces, which the next loop
                            // collapses. Example: removing "Ltd" from "ABC Ltd Co" gives "ABC
                            // Co", then "ABC Co".
                            sTemp = sTemp.Replace(sText1, "");
                            for (; (sTemp.Contains("  ") == true); sTemp = sTemp.Replace("  ", " ")) ;
                            theDataRow[iColumn.ToString()] = sTemp;
                        }
                    }
                    else if (iEffectRow == 1)
                    {
                        pbPercent.Visible = true;
                        pbPercent.Maximum = SheetDataSet.Tables["Sheet"].Rows.Count;
                        pbPercent.Minimum = 0;
                        pbPercent.Value = 0;
                        for (int i = 0; i < SheetDataSet.Tables["Sheet"].Rows.Count; i++)
                        {
                            pbPercent.Value = i;
                            sTemp = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[i][iColumn.ToString()]).Trim();
                            sTemp = sTemp.Replace(sText1, "");
                            for (; (sTemp.Contains("  ") == true); sTemp = sTemp.Replace("  ", " ")) ;
                            SheetDataSet.Tables["Sheet"].Rows[i][iColumn.ToString()] = sTemp;
                        }
                    }
                    pbPercent.Value = 0;
                    pbPercent.Visible = false;
                    // Columns are refitted because removed text can make cells narrower.
                    dtGSheet.AutoSizeColumns();

                }
            }
        }

        private void ctCopy_Click(object sender, System.EventArgs e)
        {
            // Text reaches the clipboard through the hidden tbCopy box. Load disables this menu
            // item when the access level does not allow copying.
            tbCopy.Text = dtGSheet.GetClipString();
            // Copy acts on the selected text, so the whole box is selected first.
            tbCopy.SelectAll();
            tbCopy.Copy();
        }

        /// <summary>
        /// Selects every grid row. The selected-rows options of the text edits and Delete Row then
        /// act on all of them.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, System.EventArgs e)
        {
            // The selection is rebuilt by index for every row currently in the grid.
            dtGSheet.SelectedItems.Clear();
            // Indexes run from 0 to RowCount - 1 in grid order.
            for (int i = 0; i < dtGSheet.RowCount; i++)
            {
                dtGSheet.SelectedItems.Add(i);
            }
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            // Close ends the form whether it was shown modally or not.
            this.Close();
        }

        private void btOK_Click(object sender, System.EventArgs e)
        {
            // All import work is done in OKClick.
            OKClick();
        }

        /// <summary>
        /// Imports every sheet row as a supplier. Each stage runs only while bInsert is still true.
        /// One transaction covers the whole import. Rows rejected by a check are marked and
        /// skipped. An exception ends the import and leaves nothing saved.
        /// </summary>
        private void OKClick()
        {
            // The connection is created here but opened only after the mapping check and the
            // user's confirmation.
            SqlConnection theConnection = new SqlConnection(myClass.ConnectionString);
            // The command is created before Open. The transaction is attached to it once
            // BeginTransaction succeeds.
            SqlCommand theCommand = theConnection.CreateCommand();


            // Stays null unless BeginTransaction succeeds. The rollback branch near the end
            // depends on that.
            SqlTransaction theSQLTransaction = null;

            SqlDataReader theDataReader;

            // Once this is false, every later stage is skipped, and the final block decides
            // whether to show sErrMsg.
            bool bInsert = true;
            // An empty message means no error box is shown at the end.
            string sErrMsg = "";

            //-------------
            string sSupplierCode = "";
            // These hold sheet column names such as "3", or "" when a field is unmapped.
            string sName = "";
            string sContactName = "";
            string sAddress = "";
            string sTel = "";
            string sMobile = "";
            string sFax = "";
            string sTaxCode = "";
            string sCredit = "";

            // Per-row cell text for the mapped fields. Each one is rebuilt for every row before
            // the checks.
            string sSupplierCodeValue = "";
            string sNameValue = "";
            string sContactNameValue = "";
            string sAddressValue = "";
            string sTelValue = "";
            string sMobileValue = "";
            string sFaxValue = "";
            string sTaxCodeValue = "";

            long lCredit = 0;
            //-------------

            //-------------
            bool bSuccess = false;
            // Failure text for the current row. It is written into that row's Reason cell.
            string sReason = "";

            // Assigned inside the loop for each row that passes the checks.
            long lSupplierNumber = 0;

            // Counts inserted rows for the summary. The failures shown there are the grid row
            // count minus this.
            long lInsertCount = 0;
            //-------------

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            //------------------------------------
            //Checking if each required column are assigned.
            //------------------------------------
            if (bInsert == true)
            {
                // Supplier name is the only required mapping. Index 0 is the "- ไม่ระบุ -" item,
                // meaning no column.
                if (cbSupplierName.SelectedIndex == 0)
                {
                    bInsert = false;
                    sErrMsg = "กรุณาเลือก Column ที่เป็นชื่อผู้จำหน่ายก่อนกดปุ่ม OK (เพิ่มข้อมูลผู้จำหน่าย)";
                    // Focus moves to the combo that needs a choice. The error box itself appears
                    // at the end of the method.
                    cbSupplierName.Focus();
                }
            }

            //-----------------------------
            // User though they use excel, but it is mistake to asume that user are using excel correctly.
            // So, it better that warn user instead.
            //----------------------------
            if (bInsert == true)
            {
                // The confirmation appears only once the name mapping exists.
                fWarningMessage dlg = new fWarningMessage();
                dlg.lbHead.Text = "WARNING (คำเตือน)";
                dlg.lbMessage.Text = "ตรวจสอบให้แน่ใจว่าคุณได้เลือก Column ถูกต้องแล้ว\n" +
                                    "เพราะถ้าหากทำการ Import แล้วจะไม่สามารถลบข้อมูลผู้จำหน่ายที่ Import เข้าไปได้\n" +
                                    "จะสามารถทำได้แค่เพียงซ่อนรายการผู้จำหน่ายที่ไม่ต้องการใช้เท่านั้น\n\n" +
                                    "คุณต้องการที่จะ Import ข้อมูลผู้จำหน่าย แน่ใจหรือไม่ ?";
                // The buttons are relabelled Yes and No, and any result other than DialogResult.OK
                // counts as No.
                dlg.btOK.Text = "Yes";
                dlg.btCancel.Text = "No";
                dlg.m_bDefaultButton = 2;
                // Declining clears sErrMsg, so no error box appears at the end. Only a non-empty
                // message is shown.
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    bInsert = false;
                    sErrMsg = "";
                }
            }



            //------------------------------------
            // Open Connection and begin transaction
            //------------------------------------
            if (bInsert == true)
            {
                // Open and BeginTransaction share one try, so a failure in either stops the import
                // before any row is read.
                try
                {
                    theConnection.Open();
                    // Every row shares this transaction, and nothing becomes permanent until
                    // Commit.
                    theSQLTransaction = theConnection.BeginTransaction();
                    // SqlClient rejects commands on a connection with a pending local transaction
                    // unless the command's Transaction is set.
                    theCommand.Transaction = theSQLTransaction;


                }
                catch (Exception ex)
                {
                    // The message is shown after the connection is closed, and no rows are
                    // processed.
                    bInsert = false;
                    sErrMsg = ex.Message;
                }
            }

            if (bInsert == true)
            {
                //--------------------
                //Get the value from column cbSupplierCode
                //เก็บเลข ของ สดมภ์
                //--------------------
                sSupplierCode = "";
                if (cbSupplierCode.SelectedIndex > 0)
                {
                    // Items read "Column N", so dropping the first seven characters ("Column ")
                    // leaves N, which is also the DataTable column name. Example: "Column 12"
                    // gives "12". Index 0 is the unmapped item, so an unmapped field keeps an
                    // empty string, which the loop treats as "not mapped".
                    sSupplierCode = cbSupplierCode.Text.Substring(7);
                }

                //--------------------
                //Get the value from column cbSupplierName
                //เก็บเลข ของ สดมภ์
                //--------------------
                sName = "";
                // The earlier check guarantees this branch runs for the name field.
                if (cbSupplierName.SelectedIndex > 0)
                {
                    sName = cbSupplierName.Text.Substring(7);
                }

                //--------------------
                //Get the value from column cbContactName
                //เก็บเลข ของ สดมภ์
                //--------------------
                sContactName = "";
                if (cbContactName.SelectedIndex > 0)
                {
                    sContactName = cbContactName.Text.Substring(7);
                }

                //--------------------
                //Get the value from column cbAddress
                //เก็บเลข ของ สดมภ์
                //--------------------
                sAddress = "";
                if (cbAddress.SelectedIndex > 0)
                {
                    sAddress = cbAddress.Text.Substring(7);
                }

                //--------------------
                //Get the value from column cbTel
                //เก็บเลข ของ สดมภ์
                //--------------------
                sTel = "";
                if (cbTel.SelectedIndex > 0)
                {
                    sTel = cbTel.Text.Substring(7);
                }
                //--------------------
                //Get the value from column cbMobile
                //เก็บเลข ของ สดมภ์
                //--------------------
                sMobile = "";
                if (cbMobile.SelectedIndex > 0)
                {
                    sMobile = cbMobile.Text.Substring(7);
                }
                //--------------------
                //Get the value from column cbFax
                //เก็บเลข ของ สดมภ์
                //--------------------
                sFax = "";
                if (cbFax.SelectedIndex > 0)
                {
                    sFax = cbFax.Text.Substring(7);
                }
                //--------------------
                //Get the value from column cbTaxCode
                //เก็บเลข ของ สดมภ์
                //--------------------
                sTaxCode = "";
                if (cbTaxCode.SelectedIndex > 0)
                {
                    sTaxCode = cbTaxCode.Text.Substring(7);
                }
                //--------------------
                //Get the value from column cbCredit
                //เก็บเลข ของ สดมภ์
                //--------------------
                sCredit = "";
                if (cbCredit.SelectedIndex > 0)
                {
                    // Credit uses the same "Column N" parsing as the text fields. Its cells are
                    // converted to numbers later, inside the loop.
                    sCredit = cbCredit.Text.Substring(7);
                }

                //-----------------------------
                //Get, adjust, different check, confirm and save to database
                //-----------------------------

                try
                {
                    // Progress runs over every table row, including rows that end up rejected.
                    pbPercent.Visible = true;
                    pbPercent.Maximum = SheetDataSet.Tables["Sheet"].Rows.Count;
                    pbPercent.Minimum = 0;
                    pbPercent.Value = 0;

                    // Rows are handled in table order. A failed check only marks that row, and the
                    // loop moves on.
                    for (int i = 0; i < SheetDataSet.Tables["Sheet"].Rows.Count; i++)
                    {
                        // The bar shows the index of the row being handled.
                        pbPercent.Value = i;
                        // DoEvents lets the progress bar and the title repaint during a long
                        // import on the UI thread.
                        System.Windows.Forms.Application.DoEvents();

                        //--------------
                        sSupplierCodeValue = "";
                        // An unmapped code leaves the value empty. The row then skips the code
                        // check and is inserted with a NULL code.
                        if (sSupplierCode != "")
                        {
                            sSupplierCodeValue = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[i][sSupplierCode]).TrimEnd();
                        }
                        // Values are trimmed at the end only and cut to fixed maximum lengths
                        // before the checks and the insert. The limits are code 50, name 150,
                        // contact 100, address 300, tel, mobile and fax 50, and tax code 20.
                        // Example: a 160-character name keeps its first 150 characters, and the
                        // duplicate check compares that cut value.
                        if (sSupplierCodeValue.Length > 50)
                        {
                            sSupplierCodeValue = sSupplierCodeValue.Substring(0, 50);
                        }

                        sNameValue = "";
                        if (sName != "")
                        {
                            sNameValue = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[i][sName]).TrimEnd();
                        }
                        if (sNameValue.Length > 150)
                        {
                            sNameValue = sNameValue.Substring(0, 150);
                        }

                        sContactNameValue = "";
                        if (sContactName != "")
                        {
                            sContactNameValue = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[i][sContactName]).TrimEnd();
                        }
                        if (sContactNameValue.Length > 100)
                        {
                            sContactNameValue = sContactNameValue.Substring(0, 100);
                        }

                        sAddressValue = "";
                        if (sAddress != "")
                        {
                            sAddressValue = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[i][sAddress]).TrimEnd();
                        }
                        if (sAddressValue.Length > 300)
                        {
                            sAddressValue = sAddressValue.Substring(0, 300);
                        }

                        sTelValue = "";
                        if (sTel != "")
                        {
                            sTelValue = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[i][sTel]).TrimEnd();
                        }
                        if (sTelValue.Length > 50)
                        {
                            sTelValue = sTelValue.Substring(0, 50);
                        }

                        sMobileValue = "";
                        if (sMobile != "")
                        {
                            sMobileValue = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[i][sMobile]).TrimEnd();
                        }
                        if (sMobileValue.Length > 50)
                        {
                            sMobileValue = sMobileValue.Substring(0, 50);
                        }

                        sFaxValue = "";
                        if (sFax != "")
                        {
                            sFaxValue = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[i][sFax]).TrimEnd();
                        }
                        if (sFaxValue.Length > 50)
                        {
                            sFaxValue = sFaxValue.Substring(0, 50);
                        }

                        sTaxCodeValue = "";
                        if (sTaxCode != "")
                        {
                            sTaxCodeValue = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[i][sTaxCode]).TrimEnd();
                        }
                        if (sTaxCodeValue.Length > 20)
                        {
                            sTaxCodeValue = sTaxCodeValue.Substring(0, 20);
                        }

                        // Reset for every row so an unmapped credit column always gives 0.
                        lCredit = 0;
                        if (sCredit != "")
                        {
                            try
                            {
                                // A cell that does not convert, an empty one or text such as "30
                                // days", gives credit 0 instead of failing the row. Example: "30"
                                // gives 30.
                                lCredit = Convert.ToInt32(SheetDataSet.Tables["Sheet"].Rows[i][sCredit]);
                            }
                            catch
                            {
                                // This is also reached when the cell holds a number too large for
                                // Int32.
                                lCredit = 0;
                            }
                        }

                        //-----------------------
                        //
                        //set title
                        this.Text = "กำลังเพิ่ม Supplier Name = " + sNameValue;

                        // Reset for every row. sReason is read only when bSuccess is false, and
                        // each failing branch sets it first.
                        bSuccess = true;


                        //------------------
                        //Check Duplicate data
                        //------------------
                        if (bSuccess == true)
                        {
                            // A row with an empty name fails even when the name column is mapped.
                            if (sNameValue == "")
                            {
                                // The row is rejected, and no duplicate query or insert runs for
                                // it.
                                bSuccess = false;
                                sReason = "ไม่มีชื่อผู้จำหน่าย";
                            }
                        }
                        if (bSuccess == true)
                        {
                            // Names are checked for duplicates only while cbAllowDuplicateName is
                            // unchecked. The supplier code check below always runs when the row
                            // has a code.
                            if (cbAllowDuplicateName.Checked == false)
                            {
                                // One command and one transaction serve every query, so parameters
                                // are cleared before each use. The lookup runs inside the open
                                // transaction and also sees suppliers inserted by earlier rows of
                                // this import. Two sheet rows with the same name therefore reject
                                // the second.
                                theCommand.Parameters.Clear();
                                // AddWithValue sends the name as a typed parameter, so quotes in
                                // the sheet text need no escaping.
                                theCommand.Parameters.AddWithValue("@Name", sNameValue);
                                theCommand.CommandText = "SELECT Supplier.Name FROM Supplier WHERE Supplier.Name = @Name";
                                theDataReader = theCommand.ExecuteReader();
                                // Any matching row rejects this one. The comparison follows the
                                // database column's collation.
                                if (theDataReader.HasRows == true)
                                {
                                    bSuccess = false;
                                    sReason = "ชื่อผู้จำหน่ายซ้ำกับที่เคยมีอยู่แล้ว";
                                }
                                // A SqlConnection allows only one open reader unless multiple
                                // active result sets are enabled, so each reader is closed before
                                // the command runs again.
                                theDataReader.Close();
                            }
                        }
                        if (bSuccess == true)
                        {
                            // Rows without a code skip this query, so any number of them can be
                            // inserted.
                            if (sSupplierCodeValue != "")
                            {
                                theCommand.Parameters.Clear();
                                theCommand.Parameters.AddWithValue("@SupplierCode", sSupplierCodeValue);
                                theCommand.CommandText = "SELECT Supplier.Name FROM Supplier WHERE Supplier.SupplierCode = @SupplierCode";
                                theDataReader = theCommand.ExecuteReader();
                                if (theDataReader.HasRows == true)
                                {
                                    bSuccess = false;
                                    sReason = "รหัสผู้จำหน่ายซ้ำกับที่เคยมีอยู่แล้ว";
                                    // The reason names the supplier that already holds this code.
                                    // The generic text stays when no row can be read.
                                    if (theDataReader.Read() == true)
                                    {
                                        // GetString throws if that supplier's Name is NULL, and
                                        // the outer catch then ends the whole import.
                                        sReason = "รหัสผู้จำหน่ายซ้ำกับผู้จำหน่ายชื่อ : " + theDataReader.GetString(0).TrimEnd();
                                    }
                                }
                                // Closed before the next command runs on the same connection.
                                theDataReader.Close();
                            }
                        }



                        //---------------
                        //Get SupplierNumber
                        //---------------
                        if (bSuccess == true)
                        {
                            // Removes the code parameter left from the lookup above, because this
                            // query takes none.
                            theCommand.Parameters.Clear();
                            // The next SupplierNumber is the current highest plus one. It is read
                            // inside the transaction for each row, so rows of one import get
                            // consecutive numbers. Example: a highest number of 57 gives 58, and
                            // an empty table gives 0 + 1 = 1.
                            theCommand.CommandText = "SELECT TOP 1 Supplier.SupplierNumber FROM Supplier ORDER BY Supplier.SupplierNumber DESC";
                            theDataReader = theCommand.ExecuteReader();
                            lSupplierNumber = 0;
                            if (theDataReader.Read() == true)
                            {
                                // GetInt32 needs the column to hold an int, and the value widens
                                // into the long.
                                lSupplierNumber = theDataReader.GetInt32(0);
                            }
                            // The reader must be closed before the INSERT runs on the same
                            // connection.
                            theDataReader.Close();

                            lSupplierNumber = lSupplierNumber + 1;
                        }

                        //--------------
                        //Insert data to database
                        //--------------
                        if (bSuccess == true)
                        {
                            theCommand.Parameters.Clear();
                            // The value list built below must follow this column order exactly.
                            // Each optional field appends one value with a trailing comma, either
                            // its parameter or the literal NULL, so an empty value is stored as
                            // NULL rather than an empty string. Name is always a parameter.
                            theCommand.CommandText = "INSERT INTO Supplier(" +
                                "SupplierNumber," +
                                "SupplierCode," +
                                "Name," +
                                "ContactName," +
                                "Address," +
                                "Tel," +
                                "Mobile," +
                                "Fax," +
                                "TaxCode," +
                                "PicName," +
                                "Credit," +
                                "POCreditMoney," +
                                "DiscountP," +
                                "CurrencyID," +
                                "AdvanceCN," +
                                "CONumber," +
                                "UONumber," +
                                "CTime," +
                                "UTime) Values(" +
                                lSupplierNumber.ToString() + "," +
                                "";  //lSupplierNumber
                            // Example: an empty code appends "NULL," and adds no @SupplierCode
                            // parameter, so the parameter list holds only the fields that have
                            // text.
                            if (sSupplierCodeValue != "")
                            {
                                theCommand.CommandText = theCommand.CommandText + "@SupplierCode,";
                                theCommand.Parameters.AddWithValue("@SupplierCode", sSupplierCodeValue);
                            }
                            else
                            {
                                theCommand.CommandText = theCommand.CommandText + "NULL,";
                            }
                            // An empty name never reaches this point, because such rows fail the
                            // earlier check.
                            theCommand.CommandText = theCommand.CommandText + "@Name,";
                            theCommand.Parameters.AddWithValue("@Name", sNameValue);

                            if (sContactNameValue != "")
                            {
                                theCommand.CommandText = theCommand.CommandText + "@ContactName,";
                                theCommand.Parameters.AddWithValue("@ContactName", sContactNameValue);
                            }
                            else
                            {
                                theCommand.CommandText = theCommand.CommandText + "NULL,";
                            }

                            if (sAddressValue != "")
                            {
                                theCommand.CommandText = theCommand.CommandText + "@Address,";
                                theCommand.Parameters.AddWithValue("@Address", sAddressValue);
                            }
                            else
                            {
                                theCommand.CommandText = theCommand.CommandText + "NULL,";
                            }

                            if (sTelValue != "")
                            {
                                theCommand.CommandText = theCommand.CommandText + "@Tel,";
                                theCommand.Parameters.AddWithValue("@Tel", sTelValue);
                            }
                            else
                            {
                                theCommand.CommandText = theCommand.CommandText + "NULL,";
                            }

                            if (sMobileValue != "")
                            {
                                theCommand.CommandText = theCommand.CommandText + "@Mobile,";
                                theCommand.Parameters.AddWithValue("@Mobile", sMobileValue);
                            }
                            else
                            {
                                theCommand.CommandText = theCommand.CommandText + "NULL,";
                            }

                            if (sFaxValue != "")
                            {
                                theCommand.CommandText = theCommand.CommandText + "@Fax,";
                                theCommand.Parameters.AddWithValue("@Fax", sFaxValue);
                            }
                            else
                            {
                                theCommand.CommandText = theCommand.CommandText + "NULL,";
                            }

                            if (sTaxCodeValue != "")
                            {
                                theCommand.CommandText = theCommand.CommandText + "@TaxCode,";
                                theCommand.Parameters.AddWithValue("@TaxCode", sTaxCodeValue);
                            }
                            else
                            {
                                theCommand.CommandText = theCommand.CommandText + "NULL,";
                            }

                            // PicName and the money, discount, currency and advance columns get
                            // fixed values. Credit and the login number are longs embedded as
                            // plain digits. Both timestamps come from the server clock.
                            theCommand.CommandText = theCommand.CommandText + "NULL," + //PicName
                                lCredit.ToString() + "," +  //Credit
                                "0," +  //POCreditMoney
                                "0," +  //DiscountP
                                "1," +  //CurrencyID
                                "0," + //AdvanceCN
                                lLoginONumber.ToString() + "," +  //CONumber
                                lLoginONumber.ToString() + "," +  //UONumber
                                "GetDate()," +  //CTime
                                "GetDate())";  //UTime
                                               //--------------


                            theCommand.ExecuteNonQuery();
                        }


                        //--------------
                        //Display result to data grid view
                        //--------------
                        if (bSuccess == true)
                        {
                            // Success and Reason are written back to the sheet row so the grid
                            // shows per-row results. dtGSheet_FormattingRow colours the failures.
                            lInsertCount = lInsertCount + 1;
                            // Only Success is set for an inserted row. Its Reason cell is left as
                            // it is.
                            SheetDataSet.Tables["Sheet"].Rows[i]["Success"] = true;
                        }
                        else //Warning
                        {
                            SheetDataSet.Tables["Sheet"].Rows[i]["Success"] = false;
                            SheetDataSet.Tables["Sheet"].Rows[i]["Reason"] = sReason;
                        }
                    }

                    // This is reached only when every row ran without an exception.
                    pbPercent.Value = 0;
                    pbPercent.Visible = false;
                }
                catch (Exception ex)
                {
                    // Any exception leaves bInsert false, so the commit below is skipped and the
                    // transaction is disposed. That undoes every row inserted so far in this
                    // import.
                    bInsert = false;
                    // The message is shown after the transaction is disposed and the connection is
                    // closed.
                    sErrMsg = ex.Message;
                }
            }
            //-----------------------------

            if (bInsert == true)
            {
                //------------------------------------
                // commit transaction
                //------------------------------------
                theSQLTransaction.Commit();
                // The reference is dropped once the commit has succeeded.
                theSQLTransaction = null;

                //-----------------
                ShowOrHideColumn(true);
                // After a commit the editing buttons and OK stay hidden. Only loading a sheet
                // shows them again.
                ShowOrHideButton(false);

                //---------------
                lbImportDetail.Text =
                    "รายการทั้งหมด = " + dtGSheet.RowCount.ToString() + " รายการ, " +
                    "เพิ่มข้อมูลสำเร็จ = " + lInsertCount.ToString() + " รายการ, " +
                    "เพิ่มข้อมูลไม่สำเร็จ = " + (dtGSheet.RowCount - lInsertCount).ToString() + " รายการ";
                // Example: 10 grid rows with 7 inserts report 7 succeeded and 3 failed.
                lbImportDetail.Visible = true;
                //---------------

                MessageBox.Show("Import ข้อมูลผู้จำหน่ายเสร็จเรียบร้อยแล้ว.", "Program message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Still null when the user declined, no name column was mapped or the connection
                // did not open, because then no transaction was started.
                if (theSQLTransaction != null)
                {
                    // Disposing a SqlTransaction that was never committed rolls it back.
                    theSQLTransaction.Dispose();
                    theSQLTransaction = null;
                }
            }

            //------------------------------------
            // Close Connection
            //------------------------------------
            theConnection.Close();

            // The cursor is restored on every path, whether the import committed, was refused or
            // failed.
            this.Cursor = System.Windows.Forms.Cursors.Default;

            // Columns are refitted so the now visible Success and Reason columns fit their text.
            dtGSheet.AutoSizeColumns();

            if (bInsert == false)
            {
                if (sErrMsg != "")
                {
                    MessageBox.Show(sErrMsg, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Record rows whose Success value is false are painted yellow.
        /// </summary>
        private void dtGSheet_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // Only data rows are styled. Other row types keep their normal look.
            if (e.Row.RowType == RowType.Record)
            {
                bool bSuccess = false;

                // The value comes from the Success column, which stays in the table even while the
                // grid hides it.
                bSuccess = Convert.ToBoolean(e.Row.Cells["Success"].Value);
                if (bSuccess == false)
                {
                    // A new style object is made for each failing row. Rows that convert to true
                    // keep the grid's normal and alternating colours.
                    GridEXFormatStyle style = new GridEXFormatStyle();

                    style.BackColor = System.Drawing.Color.Yellow;

                    e.Row.RowStyle = style;
                }
            }
        }

        /// <summary>
        /// Releases the designer components, then the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // Disposing the container also disposes the components registered with it,
                    // such as the context menu.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btOK = new System.Windows.Forms.Button();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbSheets = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btFileName = new System.Windows.Forms.Button();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.btMoveColumnDataToOtherColumn = new System.Windows.Forms.Button();
            this.dtGSheet = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.btDelete = new System.Windows.Forms.Button();
            this.lbTaxCode = new System.Windows.Forms.Label();
            this.cbTaxCode = new System.Windows.Forms.ComboBox();
            this.lbFax = new System.Windows.Forms.Label();
            this.cbFax = new System.Windows.Forms.ComboBox();
            this.lbMobile = new System.Windows.Forms.Label();
            this.cbMobile = new System.Windows.Forms.ComboBox();
            this.lbTel = new System.Windows.Forms.Label();
            this.cbTel = new System.Windows.Forms.ComboBox();
            this.cbAddress = new System.Windows.Forms.ComboBox();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.lbFileName = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.lbAddress = new System.Windows.Forms.Label();
            this.cbContactName = new System.Windows.Forms.ComboBox();
            this.gbColumn = new System.Windows.Forms.GroupBox();
            this.lbContactName = new System.Windows.Forms.Label();
            this.cbAllowDuplicateName = new System.Windows.Forms.CheckBox();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.lbSupplierCode = new System.Windows.Forms.Label();
            this.cbSupplierCode = new System.Windows.Forms.ComboBox();
            this.lbSupplierName = new System.Windows.Forms.Label();
            this.cbSupplierName = new System.Windows.Forms.ComboBox();
            this.cbCredit = new System.Windows.Forms.ComboBox();
            this.lbCredit = new System.Windows.Forms.Label();
            this.btChangeTextInColumn = new System.Windows.Forms.Button();
            this.btInsertTextInColumn = new System.Windows.Forms.Button();
            this.btDeleteTextFromColumn = new System.Windows.Forms.Button();
            this.lbImportDetail = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSheet)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.gbColumn.SuspendLayout();
            this.SuspendLayout();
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
            this.btOK.TabIndex = 14;
            this.btOK.Text = "&OK (เพิ่มข้อมูลสินค้า)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Visible = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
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
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(171, 22);
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            // 
            // btMoveColumnDataToOtherColumn
            // 
            this.btMoveColumnDataToOtherColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btMoveColumnDataToOtherColumn.BackColor = System.Drawing.Color.SkyBlue;
            this.btMoveColumnDataToOtherColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btMoveColumnDataToOtherColumn.Location = new System.Drawing.Point(12, 482);
            this.btMoveColumnDataToOtherColumn.Name = "btMoveColumnDataToOtherColumn";
            this.btMoveColumnDataToOtherColumn.Size = new System.Drawing.Size(337, 32);
            this.btMoveColumnDataToOtherColumn.TabIndex = 13;
            this.btMoveColumnDataToOtherColumn.Text = "ย้ายข้อความจาก Column หนึ่งมาต่อท้ายข้อความอีก Column หนึ่ง";
            this.btMoveColumnDataToOtherColumn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btMoveColumnDataToOtherColumn.UseVisualStyleBackColor = false;
            this.btMoveColumnDataToOtherColumn.Click += new System.EventHandler(this.btMoveColumnDataToOtherColumn_Click);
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
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btDelete.BackColor = System.Drawing.Color.Orange;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new System.Drawing.Point(499, 450);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(183, 32);
            this.btDelete.TabIndex = 12;
            this.btDelete.Text = "&Delete Row (ลบรายการ)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // lbTaxCode
            // 
            this.lbTaxCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTaxCode.BackColor = System.Drawing.Color.Transparent;
            this.lbTaxCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTaxCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTaxCode.Location = new System.Drawing.Point(12, 206);
            this.lbTaxCode.Name = "lbTaxCode";
            this.lbTaxCode.Size = new System.Drawing.Size(159, 23);
            this.lbTaxCode.TabIndex = 15;
            this.lbTaxCode.Text = "Ta&x Code (เลขผู้เสียภาษี)";
            this.lbTaxCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbTaxCode
            // 
            this.cbTaxCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTaxCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTaxCode.DropDownWidth = 104;
            this.cbTaxCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbTaxCode.ForeColor = System.Drawing.Color.Brown;
            this.cbTaxCode.Location = new System.Drawing.Point(177, 205);
            this.cbTaxCode.MaxDropDownItems = 10;
            this.cbTaxCode.MaxLength = 9;
            this.cbTaxCode.Name = "cbTaxCode";
            this.cbTaxCode.Size = new System.Drawing.Size(123, 24);
            this.cbTaxCode.TabIndex = 16;
            this.cbTaxCode.SelectedIndexChanged += new System.EventHandler(this.cbTaxCode_SelectedIndexChanged);
            this.cbTaxCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbTaxCode_KeyPress);
            // 
            // lbFax
            // 
            this.lbFax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFax.BackColor = System.Drawing.Color.Transparent;
            this.lbFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbFax.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbFax.Location = new System.Drawing.Point(12, 180);
            this.lbFax.Name = "lbFax";
            this.lbFax.Size = new System.Drawing.Size(159, 23);
            this.lbFax.TabIndex = 13;
            this.lbFax.Text = "Fa&x (แฟกซ์)";
            this.lbFax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbFax
            // 
            this.cbFax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbFax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFax.DropDownWidth = 104;
            this.cbFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbFax.ForeColor = System.Drawing.Color.Brown;
            this.cbFax.Location = new System.Drawing.Point(177, 179);
            this.cbFax.MaxDropDownItems = 10;
            this.cbFax.MaxLength = 9;
            this.cbFax.Name = "cbFax";
            this.cbFax.Size = new System.Drawing.Size(123, 24);
            this.cbFax.TabIndex = 14;
            this.cbFax.SelectedIndexChanged += new System.EventHandler(this.cbFax_SelectedIndexChanged);
            this.cbFax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbFax_KeyPress);
            // 
            // lbMobile
            // 
            this.lbMobile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMobile.BackColor = System.Drawing.Color.Transparent;
            this.lbMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMobile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbMobile.Location = new System.Drawing.Point(12, 154);
            this.lbMobile.Name = "lbMobile";
            this.lbMobile.Size = new System.Drawing.Size(159, 23);
            this.lbMobile.TabIndex = 11;
            this.lbMobile.Text = "Mo&bile (มือถือ)";
            this.lbMobile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbMobile
            // 
            this.cbMobile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMobile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMobile.DropDownWidth = 104;
            this.cbMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbMobile.ForeColor = System.Drawing.Color.Brown;
            this.cbMobile.Location = new System.Drawing.Point(177, 153);
            this.cbMobile.MaxDropDownItems = 10;
            this.cbMobile.MaxLength = 9;
            this.cbMobile.Name = "cbMobile";
            this.cbMobile.Size = new System.Drawing.Size(123, 24);
            this.cbMobile.TabIndex = 12;
            this.cbMobile.SelectedIndexChanged += new System.EventHandler(this.cbMobile_SelectedIndexChanged);
            this.cbMobile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbMobile_KeyPress);
            // 
            // lbTel
            // 
            this.lbTel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTel.BackColor = System.Drawing.Color.Transparent;
            this.lbTel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTel.Location = new System.Drawing.Point(12, 128);
            this.lbTel.Name = "lbTel";
            this.lbTel.Size = new System.Drawing.Size(159, 23);
            this.lbTel.TabIndex = 9;
            this.lbTel.Text = "Te&l (โทรศัพท์)";
            this.lbTel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbTel
            // 
            this.cbTel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTel.DropDownWidth = 104;
            this.cbTel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbTel.ForeColor = System.Drawing.Color.Brown;
            this.cbTel.Location = new System.Drawing.Point(177, 127);
            this.cbTel.MaxDropDownItems = 10;
            this.cbTel.MaxLength = 9;
            this.cbTel.Name = "cbTel";
            this.cbTel.Size = new System.Drawing.Size(123, 24);
            this.cbTel.TabIndex = 10;
            this.cbTel.SelectedIndexChanged += new System.EventHandler(this.cbTel_SelectedIndexChanged);
            this.cbTel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbTel_KeyPress);
            // 
            // cbAddress
            // 
            this.cbAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAddress.DropDownWidth = 104;
            this.cbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbAddress.ForeColor = System.Drawing.Color.Brown;
            this.cbAddress.Location = new System.Drawing.Point(177, 101);
            this.cbAddress.MaxDropDownItems = 10;
            this.cbAddress.MaxLength = 9;
            this.cbAddress.Name = "cbAddress";
            this.cbAddress.Size = new System.Drawing.Size(123, 24);
            this.cbAddress.TabIndex = 8;
            this.cbAddress.SelectedIndexChanged += new System.EventHandler(this.cbAddress_SelectedIndexChanged);
            this.cbAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbAddress_KeyPress);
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
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Moccasin;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(580, 521);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(102, 32);
            this.btCancel.TabIndex = 15;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // lbAddress
            // 
            this.lbAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAddress.BackColor = System.Drawing.Color.Transparent;
            this.lbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbAddress.Location = new System.Drawing.Point(12, 102);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(159, 23);
            this.lbAddress.TabIndex = 7;
            this.lbAddress.Text = "&Address (ที่อยู่)";
            this.lbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbContactName
            // 
            this.cbContactName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbContactName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbContactName.DropDownWidth = 104;
            this.cbContactName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbContactName.ForeColor = System.Drawing.Color.Brown;
            this.cbContactName.Location = new System.Drawing.Point(177, 75);
            this.cbContactName.MaxDropDownItems = 10;
            this.cbContactName.MaxLength = 9;
            this.cbContactName.Name = "cbContactName";
            this.cbContactName.Size = new System.Drawing.Size(123, 24);
            this.cbContactName.TabIndex = 6;
            this.cbContactName.SelectedIndexChanged += new System.EventHandler(this.cbContactName_SelectedIndexChanged);
            this.cbContactName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbContactName_KeyPress);
            // 
            // gbColumn
            // 
            this.gbColumn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbColumn.Controls.Add(this.lbTaxCode);
            this.gbColumn.Controls.Add(this.cbTaxCode);
            this.gbColumn.Controls.Add(this.lbFax);
            this.gbColumn.Controls.Add(this.cbFax);
            this.gbColumn.Controls.Add(this.lbMobile);
            this.gbColumn.Controls.Add(this.cbMobile);
            this.gbColumn.Controls.Add(this.lbTel);
            this.gbColumn.Controls.Add(this.cbTel);
            this.gbColumn.Controls.Add(this.lbAddress);
            this.gbColumn.Controls.Add(this.cbAddress);
            this.gbColumn.Controls.Add(this.lbContactName);
            this.gbColumn.Controls.Add(this.cbContactName);
            this.gbColumn.Controls.Add(this.cbAllowDuplicateName);
            this.gbColumn.Controls.Add(this.tbCopy);
            this.gbColumn.Controls.Add(this.lbSupplierCode);
            this.gbColumn.Controls.Add(this.cbSupplierCode);
            this.gbColumn.Controls.Add(this.lbSupplierName);
            this.gbColumn.Controls.Add(this.cbSupplierName);
            this.gbColumn.Controls.Add(this.cbCredit);
            this.gbColumn.Controls.Add(this.lbCredit);
            this.gbColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbColumn.Location = new System.Drawing.Point(688, 6);
            this.gbColumn.Name = "gbColumn";
            this.gbColumn.Size = new System.Drawing.Size(310, 547);
            this.gbColumn.TabIndex = 16;
            this.gbColumn.TabStop = false;
            this.gbColumn.Text = "Assign Column (กำหนดค่า Column)";
            // 
            // lbContactName
            // 
            this.lbContactName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbContactName.BackColor = System.Drawing.Color.Transparent;
            this.lbContactName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbContactName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbContactName.Location = new System.Drawing.Point(12, 76);
            this.lbContactName.Name = "lbContactName";
            this.lbContactName.Size = new System.Drawing.Size(159, 23);
            this.lbContactName.TabIndex = 5;
            this.lbContactName.Text = "Contact Na&me (ชื่อผู้ติดต่อ)";
            this.lbContactName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAllowDuplicateName
            // 
            this.cbAllowDuplicateName.AutoSize = true;
            this.cbAllowDuplicateName.Location = new System.Drawing.Point(5, 51);
            this.cbAllowDuplicateName.Name = "cbAllowDuplicateName";
            this.cbAllowDuplicateName.Size = new System.Drawing.Size(51, 20);
            this.cbAllowDuplicateName.TabIndex = 2;
            this.cbAllowDuplicateName.Text = "ซ้ำได้";
            this.cbAllowDuplicateName.UseVisualStyleBackColor = true;
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(272, -5);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 22);
            this.tbCopy.TabIndex = 19;
            this.tbCopy.Visible = false;
            // 
            // lbSupplierCode
            // 
            this.lbSupplierCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSupplierCode.BackColor = System.Drawing.Color.Transparent;
            this.lbSupplierCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSupplierCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbSupplierCode.Location = new System.Drawing.Point(6, 23);
            this.lbSupplierCode.Name = "lbSupplierCode";
            this.lbSupplierCode.Size = new System.Drawing.Size(165, 23);
            this.lbSupplierCode.TabIndex = 0;
            this.lbSupplierCode.Text = "S&upplier Code (รหัสเจ้าหนี้)";
            this.lbSupplierCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbSupplierCode
            // 
            this.cbSupplierCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSupplierCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSupplierCode.DropDownWidth = 104;
            this.cbSupplierCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbSupplierCode.ForeColor = System.Drawing.Color.Brown;
            this.cbSupplierCode.Location = new System.Drawing.Point(177, 23);
            this.cbSupplierCode.MaxDropDownItems = 10;
            this.cbSupplierCode.MaxLength = 9;
            this.cbSupplierCode.Name = "cbSupplierCode";
            this.cbSupplierCode.Size = new System.Drawing.Size(123, 24);
            this.cbSupplierCode.TabIndex = 1;
            this.cbSupplierCode.SelectedIndexChanged += new System.EventHandler(this.cbSupplierCode_SelectedIndexChanged);
            this.cbSupplierCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbSupplierCode_KeyPress);
            // 
            // lbSupplierName
            // 
            this.lbSupplierName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSupplierName.BackColor = System.Drawing.Color.Transparent;
            this.lbSupplierName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSupplierName.ForeColor = System.Drawing.Color.Blue;
            this.lbSupplierName.Location = new System.Drawing.Point(53, 49);
            this.lbSupplierName.Name = "lbSupplierName";
            this.lbSupplierName.Size = new System.Drawing.Size(118, 23);
            this.lbSupplierName.TabIndex = 3;
            this.lbSupplierName.Text = "&Name (ชื่อผู้จำหน่าย)";
            this.lbSupplierName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbSupplierName
            // 
            this.cbSupplierName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSupplierName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSupplierName.DropDownWidth = 104;
            this.cbSupplierName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbSupplierName.ForeColor = System.Drawing.Color.Brown;
            this.cbSupplierName.Location = new System.Drawing.Point(177, 49);
            this.cbSupplierName.MaxDropDownItems = 10;
            this.cbSupplierName.MaxLength = 9;
            this.cbSupplierName.Name = "cbSupplierName";
            this.cbSupplierName.Size = new System.Drawing.Size(123, 24);
            this.cbSupplierName.TabIndex = 4;
            this.cbSupplierName.SelectedIndexChanged += new System.EventHandler(this.cbSupplierName_SelectedIndexChanged);
            this.cbSupplierName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbSupplierName_KeyPress);
            // 
            // cbCredit
            // 
            this.cbCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCredit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCredit.DropDownWidth = 104;
            this.cbCredit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbCredit.ForeColor = System.Drawing.Color.Brown;
            this.cbCredit.Location = new System.Drawing.Point(177, 231);
            this.cbCredit.MaxDropDownItems = 10;
            this.cbCredit.MaxLength = 9;
            this.cbCredit.Name = "cbCredit";
            this.cbCredit.Size = new System.Drawing.Size(123, 24);
            this.cbCredit.TabIndex = 18;
            this.cbCredit.SelectedIndexChanged += new System.EventHandler(this.cbCredit_SelectedIndexChanged);
            this.cbCredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCredit_KeyPress);
            // 
            // lbCredit
            // 
            this.lbCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbCredit.BackColor = System.Drawing.Color.Transparent;
            this.lbCredit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCredit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCredit.Location = new System.Drawing.Point(12, 231);
            this.lbCredit.Name = "lbCredit";
            this.lbCredit.Size = new System.Drawing.Size(159, 23);
            this.lbCredit.TabIndex = 17;
            this.lbCredit.Text = "Credit (วัน)";
            this.lbCredit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btChangeTextInColumn
            // 
            this.btChangeTextInColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btChangeTextInColumn.BackColor = System.Drawing.Color.SkyBlue;
            this.btChangeTextInColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btChangeTextInColumn.Location = new System.Drawing.Point(184, 450);
            this.btChangeTextInColumn.Name = "btChangeTextInColumn";
            this.btChangeTextInColumn.Size = new System.Drawing.Size(165, 32);
            this.btChangeTextInColumn.TabIndex = 10;
            this.btChangeTextInColumn.Text = "เปลี่ยนข้อความใน Column";
            this.btChangeTextInColumn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btChangeTextInColumn.UseVisualStyleBackColor = false;
            this.btChangeTextInColumn.Click += new System.EventHandler(this.btChangeTextInColumn_Click);
            // 
            // btInsertTextInColumn
            // 
            this.btInsertTextInColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btInsertTextInColumn.BackColor = System.Drawing.Color.SkyBlue;
            this.btInsertTextInColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btInsertTextInColumn.Location = new System.Drawing.Point(12, 450);
            this.btInsertTextInColumn.Name = "btInsertTextInColumn";
            this.btInsertTextInColumn.Size = new System.Drawing.Size(166, 32);
            this.btInsertTextInColumn.TabIndex = 9;
            this.btInsertTextInColumn.Text = "แทรกข้อความใน Column";
            this.btInsertTextInColumn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btInsertTextInColumn.UseVisualStyleBackColor = false;
            this.btInsertTextInColumn.Click += new System.EventHandler(this.btInsertTextInColumn_Click);
            // 
            // btDeleteTextFromColumn
            // 
            this.btDeleteTextFromColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDeleteTextFromColumn.BackColor = System.Drawing.Color.SkyBlue;
            this.btDeleteTextFromColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDeleteTextFromColumn.Location = new System.Drawing.Point(355, 450);
            this.btDeleteTextFromColumn.Name = "btDeleteTextFromColumn";
            this.btDeleteTextFromColumn.Size = new System.Drawing.Size(139, 32);
            this.btDeleteTextFromColumn.TabIndex = 11;
            this.btDeleteTextFromColumn.Text = "ลบข้อความใน Column";
            this.btDeleteTextFromColumn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDeleteTextFromColumn.UseVisualStyleBackColor = false;
            this.btDeleteTextFromColumn.Click += new System.EventHandler(this.btDeleteTextFromColumn_Click);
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
            this.lbImportDetail.TabIndex = 8;
            this.lbImportDetail.Text = "รายการทั้งหมด X รายการ, เพิ่มข้อมูลสำเร็จ A รายการ, เพิ่มข้อมูลไม่สำเร็จ B รายการ";
            this.lbImportDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbImportDetail.Visible = false;
            // 
            // fSupplierAddFromExcelFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 562);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbSheets);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btFileName);
            this.Controls.Add(this.btMoveColumnDataToOtherColumn);
            this.Controls.Add(this.dtGSheet);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.lbFileName);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.gbColumn);
            this.Controls.Add(this.btChangeTextInColumn);
            this.Controls.Add(this.btInsertTextInColumn);
            this.Controls.Add(this.btDeleteTextFromColumn);
            this.Controls.Add(this.lbImportDetail);
            this.Name = "fSupplierAddFromExcelFile";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Supplier From Excel File (เพิ่มข้อมูลผู้จำหน่ายจากไฟล์ Excel)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fSupplierAddFromExcelFile_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGSheet)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.gbColumn.ResumeLayout(false);
            this.gbColumn.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}

/*
 * Lets a user edit each object's text and font settings in one form-language table shown in a
 * grid, then write the result to an XML file. On Load, the defaults set is copied, the copy is
 * passed with the file name to myClass.LoadFormLangDataSetFromFile, and the copy is bound to the
 * grid. A fixed sequence of setup methods then configures the grid columns, and the Default Value
 * button repeats that sequence after rebinding. Edits, font changes for selected rows, default
 * reloads, searching and multiline editing all write into the FormLang DataTable by mapping a
 * sorted grid position to a DataTable row index. Save writes the whole set to a path built from
 * myClass and returns OK only when the write succeeds.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    /// <summary>
    /// This form edits the "FormLang" table of FormLangDataSet. Before it is shown, the caller must
    /// set myClass, m_strFormLangFileName and a FormLangDefaultDataSet that contains a "FormLang"
    /// table.
    /// </summary>
    public class fFormLanguageEditor : Form
    {
        /// <summary>
        /// The last search text is kept between Ctrl+F dialogs so that F3 can repeat it.
        /// </summary>
        string m_strFindText = "";        

        /// <summary>
        /// This is the working set bound to the grid. Load and the Default Value button replace the
        /// instance rather than edit it, so a reference taken by a caller before Load points at a
        /// set the form no longer uses.
        /// </summary>
        public DataSet FormLangDataSet = new DataSet();
        /// <summary>
        /// This form only reads this set: it copies it on Load and on Default Value, and it queries
        /// it when reloading defaults for selected rows.
        /// </summary>
        public DataSet FormLangDefaultDataSet = new DataSet();
        /// <summary>
        /// InitCategoryDataSet fills this with three lookup tables, FontName, FontStyleValue and
        /// FontEffectValue, each with ID and Name columns. The combo columns read these tables.
        /// </summary>
        public DataSet CategoryDataSet = new DataSet();

        /// <summary>
        /// This holds the file name only. The folder is built from myClass at save time.
        /// </summary>
        public string m_strFormLangFileName = "";

        /// <summary>
        /// Must be set before Load. The form uses it to load the file, to get the decimal format
        /// and to build the save folder and language, and it passes it on to the find and edit
        /// dialogs.
        /// </summary>
        public MyClass myClass;
        public Label lbDetail;
        private Button bSave;
        private Button btDefault;
        private Button btCancel;
        public Label lbNumberItems;
        private TextBox tbCopy;
        private Label label4;
        /// <summary>
        /// The grid is sorted by SetSortKey, so a row's display position is generally not its index
        /// in the FormLang DataTable.
        /// </summary>
        public GridEX dtG01;
        private ContextMenuStrip ctMenuStrip;
        private ToolStripMenuItem ctCopy;
        private ToolStripMenuItem ctSelectAllRows;
        private ToolStripMenuItem ctLoadDefaultValueInSelectRows;
        private ToolStripMenuItem cbSetFontInSelectRows;
        private Button btTestText;
        private ToolStripMenuItem ctFindObjectText;
        private Button btEditObjectText;
        private System.ComponentModel.IContainer components = null;

        public fFormLanguageEditor()
        {
            // This only builds the controls and wires their events; no data is bound until Load.
            InitializeComponent();
        }

        private void fFormLanguageEditor_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // Runs first because the three Fill*ValueList calls below read the tables it creates.
            InitCategoryDataSet();

            // The file is loaded into a copy, so FormLangDefaultDataSet stays unchanged as the
            // source for the Default Value button and for resetting selected rows.
            FormLangDataSet = FormLangDefaultDataSet.Copy();
            // Only the file name is passed; resolving the folder is left to myClass.
            myClass.LoadFormLangDataSetFromFile(FormLangDataSet, m_strFormLangFileName);

            // Binding to the "FormLang" member makes that DataTable the grid's root table.
            // RetrieveStructure then creates one grid column per data column, and every setup
            // method after it finds those columns by name.
            dtG01.SetDataBinding(FormLangDataSet, "FormLang");
            dtG01.RetrieveStructure();
            ChangeGridFormat();
            SetColumnColor();
            HideGridColumn();
            ChangeColumnCaption();
            SetNoEditColumn();
            FillFontNameValueList();
            FillFontStyleValueValueList();
            FillFontEffectValueValueList();
            // Sort keys are added last, after every column has been configured.
            SetSortKey();

            // This makes the first row current so that F2 and the selection handler have a row to
            // read.
            dtG01.MoveTo(0);
            // Columns are sized only after formats, captions and value lists are in place, since
            // each of these changes what the cells display.
            dtG01.AutoSizeColumns();
            // For example, a table with 120 rows shows "120 Items"; an empty table shows "0
            // Items".
            lbNumberItems.Text = dtG01.RowCount.ToString() + " Items";

            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Escape is tested on the raw key code in WParam rather than on keyData, so it closes the
        /// form whatever modifier keys are held. It closes without saving or asking.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //ESC KEY
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                // Returning true consumes the key, so Escape never reaches the grid, including
                // while a cell is being edited.
                this.Close();
                return true;
            }
            //TEST TEXT SHOW
            if (keyData == (Keys.T | Keys.Control | Keys.Alt))
            {
                
                // Ctrl+Alt+T is the only way to show the test button.
                this.btTestText.Visible = true;
                // The key is consumed so it does nothing else.
                return true;
            }
            //FIND TEXT
            if (keyData == (Keys.F | Keys.Control))
            {                
                // Ctrl+F always opens the search dialog, whichever control has focus.
                FindObjectText();                
                return true;
            }
            //Edit Multi line text [F2]
            if (keyData == (Keys.F2))
            {
                // Consuming F2 here means it opens the multiline editor instead of reaching the
                // grid.
                EditObjectText();
                return true;
            }
            //Find Again
            if (keyData == (Keys.F3))
            {
                // F3 repeats the stored search without opening the dialog.
                FindTextFromGrid();
                return true;
            }
            // All other keys get normal handling, so grid navigation and editing keys still work.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// This builds the lookup tables for the three combo columns, so it must run before the
        /// Fill*ValueList methods. It is called only once, because adding a table with an existing
        /// name to the same DataSet throws.
        /// </summary>
        private void InitCategoryDataSet()
        {
            // The font name list uses a string ID, because the stored FontName is text.
            DataTable dtFontName = new DataTable("FontName");
            CategoryDataSet.Tables.Add(dtFontName);
            DataColumn dtCol;
            dtCol = new DataColumn();
            dtCol.DataType = System.Type.GetType("System.String");
            dtCol.ColumnName = "ID";
            dtFontName.Columns.Add(dtCol);
            dtCol = new DataColumn();
            dtCol.DataType = System.Type.GetType("System.String");
            dtCol.ColumnName = "Name";
            dtFontName.Columns.Add(dtCol);
            // FontFamily.Families lists the fonts installed on the machine running the form, so
            // the choices differ between machines. A stored font that is not installed has no
            // matching list entry.
            foreach (FontFamily oneFont in FontFamily.Families)
            {
                // The family name serves as both ID and display text, so the stored FontName is
                // the plain family name.
                dtFontName.Rows.Add(new object[] { oneFont.Name, oneFont.Name });
            }

            // Style and effect IDs are Int32, so they match integer FontStyleValue and
            // FontEffectValue columns.
            DataTable dtFontStyleValue = new DataTable("FontStyleValue");
            CategoryDataSet.Tables.Add(dtFontStyleValue);
            dtCol = new DataColumn();
            dtCol.DataType = System.Type.GetType("System.Int32");
            dtCol.ColumnName = "ID";
            dtFontStyleValue.Columns.Add(dtCol);
            dtCol = new DataColumn();
            dtCol.DataType = System.Type.GetType("System.String");
            dtCol.ColumnName = "Name";
            dtFontStyleValue.Columns.Add(dtCol);
            // Style IDs run from 1 to 4, while effect IDs below start at 0.
            dtFontStyleValue.Rows.Add(new object[] { 1, "Regular" });
            dtFontStyleValue.Rows.Add(new object[] { 2, "Italic" });
            dtFontStyleValue.Rows.Add(new object[] { 3, "Bold" });
            dtFontStyleValue.Rows.Add(new object[] { 4, "Bold Italic" });

            // Effect 3 names both effects together.
            DataTable dtFontEffectValue = new DataTable("FontEffectValue");
            CategoryDataSet.Tables.Add(dtFontEffectValue);
            dtCol = new DataColumn();
            dtCol.DataType = System.Type.GetType("System.Int32");
            dtCol.ColumnName = "ID";
            dtFontEffectValue.Columns.Add(dtCol);
            dtCol = new DataColumn();
            dtCol.DataType = System.Type.GetType("System.String");
            dtCol.ColumnName = "Name";
            dtFontEffectValue.Columns.Add(dtCol);
            dtFontEffectValue.Rows.Add(new object[] { 0, "NoEffect" });
            dtFontEffectValue.Rows.Add(new object[] { 1, "Strikeout" });
            dtFontEffectValue.Rows.Add(new object[] { 2, "Underline" });
            dtFontEffectValue.Rows.Add(new object[] { 3, "Strikeout and Underline" });
        }
        /// <summary>
        /// Sets format and alignment from each DataTable column's type. Columns of any type other
        /// than Int16, Int32, Int64, Decimal or DateTime keep the grid defaults.
        /// </summary>
        private void ChangeGridFormat()
        {
            Type dataType;
            foreach (DataColumn dtC in FormLangDataSet.Tables["FormLang"].Columns)
            {
                dataType = dtC.DataType;
                // Type.GetType with these names returns the same Type objects as typeof, so a
                // plain equality test works.
                if (dataType == System.Type.GetType("System.Int16") || dataType == System.Type.GetType("System.Int32") || dataType == System.Type.GetType("System.Int64"))
                {
                    // "N0" shows a whole number with group separators and no decimals, for example
                    // 12345 as 12,345 where the culture uses commas.
                    dtG01.RootTable.Columns[dtC.ColumnName].FormatString = "N0";
                    // These integer columns show names from their value lists, so they align like
                    // text instead of like numbers.
                    if (dtC.ColumnName == "FontStyleValue" || dtC.ColumnName == "FontEffectValue")
                    {
                        dtG01.RootTable.Columns[dtC.ColumnName].TextAlignment = TextAlignment.Near;
                    }
                    else
                    {
                        dtG01.RootTable.Columns[dtC.ColumnName].TextAlignment = TextAlignment.Far;
                    }
                }
                else if (dataType == System.Type.GetType("System.Decimal"))
                {
                    // The decimal pattern comes from myClass, so FontSize and any other Decimal
                    // column show the program's configured decimal places.
                    dtG01.RootTable.Columns[dtC.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtG01.RootTable.Columns[dtC.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dataType == System.Type.GetType("System.DateTime"))
                {
                    // Shows day first, then month, then a four-digit year, with spaces around the
                    // slashes.
                    dtG01.RootTable.Columns[dtC.ColumnName].FormatString = "dd / MM / yyyy";
                    dtG01.RootTable.Columns[dtC.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }
        private void SetColumnColor()
        {
        }
        private void HideGridColumn()
        {
        }
        /// <summary>
        /// These names must match column names in the FormLang table, because the grid columns were
        /// created from it by RetrieveStructure.
        /// </summary>
        private void ChangeColumnCaption()
        {
            dtG01.RootTable.Columns["ObjectType"].Caption = "Object Type";
            dtG01.RootTable.Columns["ObjectName"].Caption = "Object Name";
            dtG01.RootTable.Columns["ObjectText"].Caption = "Object Text";
            dtG01.RootTable.Columns["FontName"].Caption = "Font Name";
            dtG01.RootTable.Columns["FontSize"].Caption = "Font Size";
            dtG01.RootTable.Columns["FontStyleValue"].Caption = "Font Style";
            dtG01.RootTable.Columns["FontEffectValue"].Caption = "Font Effect";
        }
        /// <summary>
        /// Matches on DataMember, which is the bound DataTable column name, so the test follows the
        /// data and not the grid column's key or caption.
        /// </summary>
        private void SetNoEditColumn()
        {
            string strColumnName = "";
            for (int I = 0; I < dtG01.RootTable.Columns.Count; I++)
            {
                strColumnName = dtG01.RootTable.Columns[I].DataMember;
                // ObjectType and ObjectName identify a row and are used to match it against the
                // defaults, so they are read-only.
                if (strColumnName == "ObjectType" || strColumnName == "ObjectName" || strColumnName == "Comment")
                {
                    dtG01.RootTable.Columns[I].EditType = EditType.NoEdit;
                    // Each read-only column gets its own new style object. The lavender background
                    // marks cells that cannot be edited.
                    GridEXFormatStyle gridStyle = new GridEXFormatStyle();
                    gridStyle.BackColor = Color.Lavender;
                    dtG01.RootTable.Columns[I].CellStyle = gridStyle;
                }                
            }
        }
        /// <summary>
        /// Turns FontName into a combo whose list holds the installed font families.
        /// </summary>
        private void FillFontNameValueList()
        {
            // An exception here is shown in a message box and Load carries on. The style and
            // effect lists have no such handler, so their exceptions leave Load.
            try
            {
                GridEXColumn gridColumn = dtG01.RootTable.Columns["FontName"];
                gridColumn.HasValueList = true;
                GridEXValueListItemCollection valueListCollection = gridColumn.ValueList;

                // PopulateValueList stores the ID column and displays the Name column; for fonts
                // these are the same family name.
                valueListCollection.PopulateValueList(CategoryDataSet.Tables["FontName"].DefaultView, "ID", "Name");

                gridColumn.EditType = EditType.Combo;
                // Sorting and grouping use the displayed names rather than the stored IDs.
                gridColumn.CompareTarget = ColumnCompareTarget.Text;
                gridColumn.DefaultGroupInterval = GroupInterval.Text;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }
        /// <summary>
        /// Turns FontStyleValue into a combo. For example, a stored 3 is shown and chosen as
        /// "Bold".
        /// </summary>
        private void FillFontStyleValueValueList()
        {
            GridEXColumn gridColumn = dtG01.RootTable.Columns["FontStyleValue"];
            gridColumn.HasValueList = true;
            GridEXValueListItemCollection valueListCollection = gridColumn.ValueList;

            valueListCollection.PopulateValueList(CategoryDataSet.Tables["FontStyleValue"].DefaultView, "ID", "Name");

            gridColumn.EditType = EditType.Combo;
            gridColumn.CompareTarget = ColumnCompareTarget.Text;
            gridColumn.DefaultGroupInterval = GroupInterval.Text;           
        }
        /// <summary>
        /// Turns FontEffectValue into a combo. For example, a stored 2 is shown as "Underline" and
        /// 0 as "NoEffect".
        /// </summary>
        private void FillFontEffectValueValueList()
        {
            GridEXColumn gridColumn = dtG01.RootTable.Columns["FontEffectValue"];
            gridColumn.HasValueList = true;
            GridEXValueListItemCollection valueListCollection = gridColumn.ValueList;

            valueListCollection.PopulateValueList(CategoryDataSet.Tables["FontEffectValue"].DefaultView, "ID", "Name");

            gridColumn.EditType = EditType.Combo;
            gridColumn.CompareTarget = ColumnCompareTarget.Text;
            gridColumn.DefaultGroupInterval = GroupInterval.Text;            
        }
        private void SetSortKey()
        {
            // Both keys take their columns from the grid's FormLang table, which is the root table
            // the keys are added to.
            GridEXSortKey objTypeSortKey = new GridEXSortKey(dtG01.Tables["FormLang"].Columns["ObjectType"], Janus.Windows.GridEX.SortOrder.Ascending);
            GridEXSortKey objNameSortKey = new GridEXSortKey(dtG01.Tables["FormLang"].Columns["ObjectName"], Janus.Windows.GridEX.SortOrder.Ascending);

            // ObjectType is the primary sort and ObjectName the secondary.
            dtG01.RootTable.SortKeys.Add(objTypeSortKey);
            dtG01.RootTable.SortKeys.Add(objNameSortKey);
        }

        /// <summary>
        /// Any committed cell edit can change a column's widest value, so columns are resized after
        /// each one.
        /// </summary>
        private void dtG01_CellUpdated(object sender, ColumnActionEventArgs e)
        {
            dtG01.AutoSizeColumns();
        }
        /// <summary>
        /// The designer also sets this button's DialogResult to Cancel, so a caller using
        /// ShowDialog gets Cancel and nothing is written.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Replaces every row with the defaults after confirmation; the prompt's default button is
        /// No.
        /// </summary>
        private void btDefault_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want to load default value?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.Cursor = Cursors.WaitCursor;

                // This empties the table the grid is still bound to, so the old rows are gone from
                // the old set before the grid is rebound.
                FormLangDataSet.Tables["FormLang"].Rows.Clear();

                // FormLangDataSet is replaced with a fresh copy of the defaults, so any unsaved
                // edits are lost. That is why the prompt defaults to No.
                FormLangDataSet = FormLangDefaultDataSet.Copy();

                // The grid must be rebound because FormLangDataSet now refers to a new set that
                // the grid does not know about.
                dtG01.SetDataBinding(FormLangDataSet, "FormLang");
                // RetrieveStructure rebuilds the grid columns from the new binding. Every column
                // setup step below looks columns up by name, so it must run after this call and
                // repeat the whole sequence from Load.
                dtG01.RetrieveStructure();
                ChangeGridFormat();
                SetColumnColor();
                HideGridColumn();
                ChangeColumnCaption();
                SetNoEditColumn();
                FillFontNameValueList();
                FillFontStyleValueValueList();
                FillFontEffectValueValueList();
                SetSortKey();

                // As in Load, the first row becomes current and the count label is updated for the
                // new rows.
                dtG01.MoveTo(0);
                dtG01.AutoSizeColumns();
                lbNumberItems.Text = dtG01.RowCount.ToString() + " Items";

                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Closing happens inside the save method, and only after a successful write.
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            SaveLangDataSetToFile();
        }
        private void SaveLangDataSetToFile()
        {
            // The prompt defaults to No, and answering No keeps the form open with nothing
            // written.
            if (MessageBox.Show("Do you want to save value?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                StreamWriter strwTemp = null;
                // Success and the error text are recorded here and reported only after the cursor
                // is restored.
                bool boolIsSuccess = true;
                string strErrorMessage = "";
                // Unlike Load, this sets the application-wide Cursor.Current rather than the
                // form's own Cursor.
                Cursor.Current = Cursors.WaitCursor;
                try
                {                                        
                    // The file goes to ZenviTraPath\Lang\<strLanguage>\<m_strFormLangFileName> and
                    // replaces any existing file. It is written as UTF-16 with a byte order mark,
                    // and WriteXml writes every table in the set.
                    strwTemp = new StreamWriter(myClass.ZenviTraPath + @"\Lang\" + myClass.strLanguage + @"\" + m_strFormLangFileName, false, System.Text.Encoding.Unicode);
                    // WriteXml on a TextWriter writes the data without an inline schema, so column
                    // types are not stored in the file.
                    FormLangDataSet.WriteXml(strwTemp);
                    strwTemp.Close();
                }
                catch (Exception exc)
                {
                    boolIsSuccess = false;
                    strErrorMessage = exc.Message;
                }

                // The cursor is reset before any message box appears.
                Cursor.Current = Cursors.Default;

                // On failure the form stays open with the edits intact. Only a successful save
                // sets DialogResult to OK.
                if (boolIsSuccess == false)
                {
                    MessageBox.Show(strErrorMessage, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {                    
                    MessageBox.Show("Save Success.", "Save Done.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // A caller using ShowDialog receives OK, which tells it the file was written.
                    DialogResult = DialogResult.OK;
                    Close();
                }            
            }
        }
        /// <summary>
        /// Selects every grid row for the context-menu commands that act on the selection.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            // Rows are selected by display position from 0 to RowCount - 1, and only while the
            // grid has focus.
            if (dtG01.Focused == true)
            {
                // The old selection is cleared first so that no position is added twice.
                dtG01.SelectedItems.Clear();
                for (int I = 0; I < dtG01.RowCount; I++)
                {
                    dtG01.SelectedItems.Add(I);
                }
            }
        }        
        /// <summary>
        /// Sets FontName in every selected row to the font chosen in fFontSelect. Cancelling the
        /// dialog changes nothing.
        /// </summary>
        private void cbSetFontInSelectRows_Click(object sender, EventArgs e)
        {
            fFontSelect frmTemp = new fFontSelect();
            if (frmTemp.ShowDialog() == DialogResult.OK)
            {
                // The combo's Text is taken as it stands and written unchanged to each selected
                // row.
                string strFont = frmTemp.cbFonts.Text;
                for (int I = 0; I < dtG01.SelectedItems.Count; I++)
                {
                    // The grid is sorted by ObjectType and ObjectName, so a selected row's
                    // position is not its index in the DataTable. GetRow(...).RowIndex is what the
                    // code relies on to reach the matching DataRow, and every selected-row and
                    // current-row write in this form uses the same mapping.
                    FormLangDataSet.Tables["FormLang"].Rows[dtG01.GetRow(dtG01.SelectedItems[I].Position).RowIndex]["FontName"] = strFont;
                }
                // The FontName column is resized because the new name may be wider or narrower
                // than before.
                dtG01.AutoSizeColumns();
            }
        }
        /// <summary>
        /// Copies text and font settings from the defaults into each selected row that has a
        /// matching default row.
        /// </summary>
        private void ctLoadDefaultValueInSelectRows_Click(object sender, EventArgs e)
        {
            string strObjType = "";
            string strObjName = "";
            DataRow[] dtRowsTemp = null;
            for (int I = 0; I < dtG01.SelectedItems.Count; I++)
            {
                // TrimEnd removes trailing padding before matching, for example "Button1   "
                // becomes "Button1".
                strObjType = Convert.ToString(FormLangDataSet.Tables["FormLang"].Rows[dtG01.GetRow(dtG01.SelectedItems[I].Position).RowIndex]["ObjectType"]).TrimEnd();
                strObjName = Convert.ToString(FormLangDataSet.Tables["FormLang"].Rows[dtG01.GetRow(dtG01.SelectedItems[I].Position).RowIndex]["ObjectName"]).TrimEnd();

                // Default rows are matched on ObjectType and ObjectName with trailing spaces
                // removed. Single quotes are doubled so names containing them still form a valid
                // Select filter. Only the first match is used, and a row with no match is left as
                // it is.
                dtRowsTemp = FormLangDefaultDataSet.Tables["FormLang"].Select("ObjectType = '" + strObjType.Replace("'", "''") + "' AND ObjectName = '" + strObjName.Replace("'", "''") + "'");

                if (dtRowsTemp.Length != 0)
                {
                    // Text and font name are copied with trailing spaces removed; the numeric
                    // values are converted before they are stored.
                    FormLangDataSet.Tables["FormLang"].Rows[dtG01.GetRow(dtG01.SelectedItems[I].Position).RowIndex]["ObjectText"] =
                        Convert.ToString(dtRowsTemp[0]["ObjectText"]).TrimEnd();
                    FormLangDataSet.Tables["FormLang"].Rows[dtG01.GetRow(dtG01.SelectedItems[I].Position).RowIndex]["FontName"] =
                        Convert.ToString(dtRowsTemp[0]["FontName"]).TrimEnd();
                    // Convert.ToDecimal and Convert.ToInt32 throw on DBNull, so a default row with
                    // an empty size, style or effect stops the loop partway through.
                    FormLangDataSet.Tables["FormLang"].Rows[dtG01.GetRow(dtG01.SelectedItems[I].Position).RowIndex]["FontSize"] =
                        Convert.ToDecimal(dtRowsTemp[0]["FontSize"]);
                    FormLangDataSet.Tables["FormLang"].Rows[dtG01.GetRow(dtG01.SelectedItems[I].Position).RowIndex]["FontStyleValue"] =
                        Convert.ToInt32(dtRowsTemp[0]["FontStyleValue"]);
                    FormLangDataSet.Tables["FormLang"].Rows[dtG01.GetRow(dtG01.SelectedItems[I].Position).RowIndex]["FontEffectValue"] =
                        Convert.ToInt32(dtRowsTemp[0]["FontEffectValue"]);

                }
            }
            // Resized once after the loop, since many cells may have changed.
            dtG01.AutoSizeColumns();
        }

        /// <summary>
        /// Shown only after Ctrl+Alt+T, it fills every row with a marker text so the effect of the
        /// language file can be seen.
        /// </summary>
        private void btTestText_Click(object sender, EventArgs e)
        {
            // This overwrites ObjectText in every row with "Test" in memory only. Nothing reaches
            // the file unless Save is used afterwards.
            for (int I = 0; I < FormLangDataSet.Tables["FormLang"].Rows.Count; I++)
            {
                // The loop runs over DataTable indices, so it covers every row whatever the grid's
                // sort.
                FormLangDataSet.Tables["FormLang"].Rows[I]["ObjectText"] = "Test";
            }            
        }

        /// <summary>
        /// The context-menu item and Ctrl+F both open the same search dialog.
        /// </summary>
        private void ctFindObjectText_Click(object sender, EventArgs e)
        {
            FindObjectText();
        }
        /// <summary>
        /// The dialog starts with the previous search text. Cancel keeps the stored text and runs
        /// no search.
        /// </summary>
        private void FindObjectText()
        {
            fFindTextInput frmTemp = new fFindTextInput();
            frmTemp.myClass = myClass;
            frmTemp.tbFindText.Text = m_strFindText;
            if (frmTemp.ShowDialog() == DialogResult.OK)
            {
                // The new text is stored before searching, so a later F3 repeats it.
                m_strFindText = frmTemp.tbFindText.Text;
                FindTextFromGrid();
            }
        }
        /// <summary>
        /// Moves the current row to the next row, in display order, whose ObjectText contains
        /// m_strFindText.
        /// </summary>
        private void FindTextFromGrid()
        {
            // An empty search text makes F3 do nothing, with no message.
            if (m_strFindText != "")
            {
                // A grid with no rows does nothing and shows no message.
                if (dtG01.RowCount > 0)
                {
                    bool boolNotFinished = true;
                    bool boolFound = false;

                    //FindFromNext
                    boolNotFinished = true;
                    // The search is case-insensitive and runs in grid display order. It goes first
                    // from the row after the current one to the end, then wraps from the top. The
                    // current row is checked last, so a match found only there reselects it.
                    for (int I = dtG01.Row + 1; (I < dtG01.RowCount) && (boolNotFinished == true); I++)
                    {
                        // Convert.ToString turns a null or DBNull cell into an empty string, which
                        // never contains a non-empty search text. For example, "ok" matches "OK
                        // Button".
                        if (Convert.ToString(dtG01.GetRow(I).Cells["ObjectText"].Value).ToLower().Contains(m_strFindText.ToLower()) == true)
                        {
                            // The first match becomes the current row, and boolNotFinished stops
                            // the loop there.
                            dtG01.Row = I;
                            dtG01.AutoSizeColumns();
                            boolFound = true;
                            boolNotFinished = false;
                        }
                    }

                    //Find From First
                    if (boolFound == false)
                    {
                        // For example, with five rows, row 2 current and a match only in row 1,
                        // the first pass checks rows 3 and 4 and this pass finds row 1.
                        boolNotFinished = true;
                        // The bound is inclusive so the wrap pass also covers the current row.
                        // When no row is current, the first pass has already covered every row.
                        for (int I = 0; (I <= dtG01.Row) && (boolNotFinished == true); I++)
                        {
                            if (Convert.ToString(dtG01.GetRow(I).Cells["ObjectText"].Value).ToLower().Contains(m_strFindText.ToLower()) == true)
                            {
                                dtG01.Row = I;
                                dtG01.AutoSizeColumns();
                                boolFound = true;
                                boolNotFinished = false;
                            }
                        }
                    }

                    if (boolFound == false)
                    {
                        // Shown only when neither pass finds a match.
                        MessageBox.Show("Not Found : " + m_strFindText, "Find Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// The button and F2 share one editor path.
        /// </summary>
        private void btEditObjectText_Click(object sender, EventArgs e)
        {
            EditObjectText();
        }
        /// <summary>
        /// Opens the current row's ObjectText in a multiline dialog and stores the result when the
        /// dialog returns OK.
        /// </summary>
        private void EditObjectText()
        {
            // With no rows there is no current row to read, so nothing opens.
            if (dtG01.RowCount > 0)
            {
                fFormLanguageEditObjectText frmTemp = new fFormLanguageEditObjectText();
                string strObjectText = "";
                string strNewObjectText = "";

                frmTemp.myClass = myClass;
                // The current grid position is mapped to its DataTable row in the same way as in
                // the selected-row commands.
                strObjectText = Convert.ToString(FormLangDataSet.Tables["FormLang"].Rows[dtG01.GetRow(dtG01.Row).RowIndex]["ObjectText"]);
                // A multiline TextBox shows line breaks only as CRLF. Bare LF becomes CRLF here,
                // and the next Replace collapses the CR doubled from text that already had CRLF.
                // For example, "a\nb" becomes "a\r\nb", and "a\r\nb" becomes "a\r\r\nb" and then
                // "a\r\nb" again. The edited text is stored back with CRLF breaks.
                strObjectText = strObjectText.Replace("\n", "\r\n");
                strObjectText = strObjectText.Replace("\r\r", "\r");
                frmTemp.tbObjectText.Text = strObjectText;

                // Any result other than OK discards the edit.
                if (frmTemp.ShowDialog() == DialogResult.OK)
                {
                    strNewObjectText = frmTemp.tbObjectText.Text;
                    FormLangDataSet.Tables["FormLang"].Rows[dtG01.GetRow(dtG01.Row).RowIndex]["ObjectText"] = strNewObjectText;
                    // AcceptChanges commits pending changes in every FormLang row, not only this
                    // one; WriteXml still writes the current values.
                    FormLangDataSet.Tables["FormLang"].AcceptChanges();
                }                
            }
        }

        /// <summary>
        /// Sets the edit button's colours to match the current row's text on every selection
        /// change.
        /// </summary>
        private void dtG01_SelectionChanged(object sender, EventArgs e)
        {
            if (dtG01.RowCount > 0)
            {
                string strObjectText = "";
                // Reads the current row through the same position-to-index mapping used elsewhere.
                strObjectText = Convert.ToString(FormLangDataSet.Tables["FormLang"].Rows[dtG01.GetRow(dtG01.Row).RowIndex]["ObjectText"]);
                // The edit button is highlighted when the current text contains a line break,
                // because such text needs the multiline editor.
                if (strObjectText.Contains("\n") == true)
                {
                    btEditObjectText.BackColor = Color.PaleTurquoise;
                    btEditObjectText.ForeColor = Color.Black;
                }
                else
                {
                    btEditObjectText.BackColor = Color.Khaki;
                    btEditObjectText.ForeColor = Color.DarkKhaki;
                }
            }
            else
            {
                // With no rows, the button gets the same colours the designer gives it.
                btEditObjectText.BackColor = Color.Khaki;
                btEditObjectText.ForeColor = Color.DarkKhaki;

            }
        }             
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the context menu, so disposing it also releases the menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates and lays out the controls and wires every event handler. The grid allows
        /// multiple selection and uses ctMenuStrip as its context menu; btTestText starts hidden,
        /// and tbCopy and ctCopy start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbDetail = new System.Windows.Forms.Label();
            this.btDefault = new System.Windows.Forms.Button();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.cbSetFontInSelectRows = new System.Windows.Forms.ToolStripMenuItem();
            this.ctLoadDefaultValueInSelectRows = new System.Windows.Forms.ToolStripMenuItem();
            this.ctFindObjectText = new System.Windows.Forms.ToolStripMenuItem();
            this.btTestText = new System.Windows.Forms.Button();
            this.bSave = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btEditObjectText = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbDetail
            // 
            this.lbDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDetail.ForeColor = System.Drawing.Color.Blue;
            this.lbDetail.Location = new System.Drawing.Point(207, 9);
            this.lbDetail.Name = "lbDetail";
            this.lbDetail.Size = new System.Drawing.Size(529, 23);
            this.lbDetail.TabIndex = 0;
            this.lbDetail.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // btDefault
            // 
            this.btDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDefault.BackColor = System.Drawing.Color.Lime;
            this.btDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDefault.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btDefault.Location = new System.Drawing.Point(12, 518);
            this.btDefault.Name = "btDefault";
            this.btDefault.Size = new System.Drawing.Size(128, 32);
            this.btDefault.TabIndex = 4;
            this.btDefault.Text = "&Default Value";
            this.btDefault.UseVisualStyleBackColor = false;
            this.btDefault.Click += new System.EventHandler(this.btDefault_Click);
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(742, 9);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItems.TabIndex = 1;
            this.lbNumberItems.Text = "0 Item";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(840, 5);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 9;
            this.tbCopy.Visible = false;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(12, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(262, 23);
            this.label4.TabIndex = 2;
            this.label4.Text = "Form Language Field List";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtG01
            // 
            this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtG01.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtG01.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtG01.ContextMenuStrip = this.ctMenuStrip;
            this.dtG01.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Borderless;
            this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtG01.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtG01.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxVisible = false;
            this.dtG01.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtG01.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtG01.Location = new System.Drawing.Point(12, 35);
            this.dtG01.Name = "dtG01";
            this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtG01.Size = new System.Drawing.Size(860, 477);
            this.dtG01.TabIndex = 3;
            this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtG01.CellUpdated += new Janus.Windows.GridEX.ColumnActionEventHandler(this.dtG01_CellUpdated);
            this.dtG01.SelectionChanged += new System.EventHandler(this.dtG01_SelectionChanged);
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctSelectAllRows,
            this.cbSetFontInSelectRows,
            this.ctLoadDefaultValueInSelectRows,
            this.ctFindObjectText});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(304, 114);
            // 
            // ctCopy
            // 
            this.ctCopy.Enabled = false;
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new System.Drawing.Size(303, 22);
            this.ctCopy.Text = "Copy to Clipboard";
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(303, 22);
            this.ctSelectAllRows.Text = "Select &All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            // 
            // cbSetFontInSelectRows
            // 
            this.cbSetFontInSelectRows.Name = "cbSetFontInSelectRows";
            this.cbSetFontInSelectRows.Size = new System.Drawing.Size(303, 22);
            this.cbSetFontInSelectRows.Text = "Set Font &In Select Rows";
            this.cbSetFontInSelectRows.Click += new System.EventHandler(this.cbSetFontInSelectRows_Click);
            // 
            // ctLoadDefaultValueInSelectRows
            // 
            this.ctLoadDefaultValueInSelectRows.Name = "ctLoadDefaultValueInSelectRows";
            this.ctLoadDefaultValueInSelectRows.Size = new System.Drawing.Size(303, 22);
            this.ctLoadDefaultValueInSelectRows.Text = "&Load Default Value In Select Rows";
            this.ctLoadDefaultValueInSelectRows.Click += new System.EventHandler(this.ctLoadDefaultValueInSelectRows_Click);
            // 
            // ctFindObjectText
            // 
            this.ctFindObjectText.Name = "ctFindObjectText";
            this.ctFindObjectText.Size = new System.Drawing.Size(303, 22);
            this.ctFindObjectText.Text = "&Find Object Text [Ctrl + F] (F3 To Find Next)";
            this.ctFindObjectText.Click += new System.EventHandler(this.ctFindObjectText_Click);
            // 
            // btTestText
            // 
            this.btTestText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btTestText.BackColor = System.Drawing.Color.Pink;
            this.btTestText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btTestText.Location = new System.Drawing.Point(414, 518);
            this.btTestText.Name = "btTestText";
            this.btTestText.Size = new System.Drawing.Size(131, 32);
            this.btTestText.TabIndex = 6;
            this.btTestText.Text = "&Test Text Only";
            this.btTestText.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btTestText.UseVisualStyleBackColor = false;
            this.btTestText.Visible = false;
            this.btTestText.Click += new System.EventHandler(this.btTestText_Click);
            // 
            // bSave
            // 
            this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bSave.BackColor = System.Drawing.Color.Yellow;
            this.bSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bSave.Image = global::ZenviTra.Properties.Resources.Savesmall;
            this.bSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bSave.Location = new System.Drawing.Point(556, 518);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(154, 32);
            this.bSave.TabIndex = 7;
            this.bSave.Text = "&Save and Close";
            this.bSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bSave.UseVisualStyleBackColor = false;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(716, 518);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(156, 32);
            this.btCancel.TabIndex = 8;
            this.btCancel.Text = "&Close (Not Save)";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btEditObjectText
            // 
            this.btEditObjectText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEditObjectText.BackColor = System.Drawing.Color.Khaki;
            this.btEditObjectText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditObjectText.ForeColor = System.Drawing.Color.DarkKhaki;
            this.btEditObjectText.Location = new System.Drawing.Point(146, 518);
            this.btEditObjectText.Name = "btEditObjectText";
            this.btEditObjectText.Size = new System.Drawing.Size(262, 32);
            this.btEditObjectText.TabIndex = 5;
            this.btEditObjectText.Text = "[F2] &Edit Object Text (Multi Line Mode)";
            this.btEditObjectText.UseVisualStyleBackColor = false;
            this.btEditObjectText.Click += new System.EventHandler(this.btEditObjectText_Click);
            // 
            // fFormLanguageEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Khaki;
            this.ClientSize = new System.Drawing.Size(884, 562);
            this.Controls.Add(this.btEditObjectText);
            this.Controls.Add(this.lbDetail);
            this.Controls.Add(this.btTestText);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.btDefault);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dtG01);
            this.Name = "fFormLanguageEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form Language Editor";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fFormLanguageEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

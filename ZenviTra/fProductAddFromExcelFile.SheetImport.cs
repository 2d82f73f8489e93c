/*
 * Lets the user open an Excel workbook, pick a sheet, show it in dtGSheet through SheetDataSet's
 * "Sheet" table, tidy its text with column tools, map sheet columns to product fields with combo
 * boxes, and then write every row to Product, ProductLocation and ProductUnit. btFileName_Click
 * fills cbSheets and loads the first sheet. LoadExcelSheetToDataSet rebinds the grid, rebuilds the
 * combos and shows the buttons. OKClick opens one transaction and calls WriteRow for each row,
 * which shares one SqlCommand with CellText, CellMoney, IDFromName, DuplicateBarcodeReason,
 * AddValue and WriteTable. A combo's SelectedIndex is a column number, and that number as text is
 * the table column's name; iMode chooses adding or editing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    public partial class fProductAddFromExcelFile : Form
    {
        /// <summary>The combo boxes that assign a sheet column to each product field.</summary>
        private ComboBox[] AssignComboBoxes()
        {
            // Each combo's name is "cb" plus the field name that productexcelcolumn.dat stores.
            // This array's order is the order btSaveToDefaultAssignColumn_Click writes the lines
            // in. The reader matches lines by name, so the order does not matter when reading.
            return new ComboBox[] { cbProductCode, cbBarcode, cbProductName, cbPrice1, cbPrice2, cbPrice3, cbPrice4, cbPrice5, cbMinPrice,
                cbNumPrice2, cbNumPrice3, cbNumPrice4, cbNumPrice5, cbSUnit, cbStandardCost, cbMDiscountP1, cbMDiscountP2, cbMDiscountP3,
                cbGroupName, cbBrandName, cbComment, cbWarranty, cbLocation, cbMainSupplier, cbProductColor, cbProductSize, cbVatStatus,
                cbLUnit, cbNumSPerLUnit, cbBarcodeLUnit, cbLUnitPrice1, cbLUnitPrice2, cbLUnitPrice3, cbLUnitPrice4, cbLUnitPrice5,
                cbLUnitMinPrice, cbLUnitNumPrice2, cbLUnitNumPrice3, cbLUnitNumPrice4, cbLUnitNumPrice5 };
        }

        /// <summary>
        /// Rebuilds every assignment combo from the sheet read (as fBuyAddFromExcelFile does):
        /// "- ไม่ระบุ -" then "Column 1".."Column n", so SelectedIndex is the column number; a choice
        /// that still fits is kept.
        /// </summary>
        private void ReCalculateComboBoxValue()
        {
            // The "none" text is looked up once and reused for every combo, because the lookup
            // writes it into the shared m_strFormLangObjectText.
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tNotSpecify", out m_strFormLangObjectText, out m_fFormLangFont);
            foreach (ComboBox cb in AssignComboBoxes())
            {
                // The selection is kept before Clear, because Clear drops it to -1.
                int iSelectedIndex = cb.SelectedIndex;
                cb.Items.Clear();
                cb.Items.Add(m_strFormLangObjectText);
                if (SheetDataSet.Tables["Sheet"] != null)
                {
                    // The last two table columns are Success and Reason, so they get no entry. For
                    // example, a sheet with 5 data columns has 7 table columns, and each combo
                    // gets entries 0 to 5.
                    for (int i = 0; i < SheetDataSet.Tables["Sheet"].Columns.Count - 2; i++)
                    {
                        cb.Items.Add("Column " + (i + 1).ToString());
                    }
                }
                // A choice beyond the new sheet's columns falls back to 0. For example, an old
                // index of 8 against 6 items becomes the "none" entry.
                cb.SelectedIndex = (iSelectedIndex >= 0 && iSelectedIndex < cb.Items.Count) ? iSelectedIndex : 0;
            }
        }

        /// <summary>The buttons that work on a sheet read show only once one is.</summary>
        private void ShowOrHideButton(bool ShowOrHide)
        {
            // OKClick calls this with false after an import, so the same rows can't be written or
            // edited again until a sheet is loaded anew.
            btOK.Enabled = ShowOrHide;
            btOK.Visible = ShowOrHide;
            btDelete.Visible = ShowOrHide;
            btMoveColumnDataToOtherColumn.Visible = ShowOrHide;
            btInsertTextInColumn.Visible = ShowOrHide;
            btDeleteTextFromColumn.Visible = ShowOrHide;
            btChangeTextInColumn.Visible = ShowOrHide;
        }

        /// <summary>
        /// Restores the column assignment saved as the default ("productexcelcolumn.dat", lines
        /// "ProductCode = 2": the field name and the column number); a missing file or line keeps
        /// the combo as it is. Load finds the file (m_bHaveDefaultAssignColumn); btFileName_Click
        /// reads it again once the combos hold the sheet's columns.
        /// </summary>
        private void ReadDefaultAssignColumnFromFile()
        {
            string[] aLine;
            int iColumn;
            try
            {
                // The file name is relative, so it is looked up in the current directory, which
                // btFileName_Click restores after its dialog. ReadAllLines detects a byte order
                // mark, so the Unicode file that the save button writes reads correctly despite
                // Encoding.Default.
                foreach (string strLine in System.IO.File.ReadAllLines("productexcelcolumn.dat", System.Text.Encoding.Default))
                {
                    // "Price1 = 3" splits into "Price1", "=" and "3". A line with fewer than three
                    // parts, or with no number as its third part, is skipped.
                    aLine = strLine.Split(new char[] { ' ' });
                    if (aLine.Length < 3 || !int.TryParse(aLine[2], out iColumn)) { continue; }
                    foreach (ComboBox cb in AssignComboBoxes())
                    {
                        // The index must lie within the combo's current items. "Price1 = 9"
                        // against a sheet whose combos hold 7 items is ignored, and so is the -1
                        // written when a combo had no items.
                        if (cb.Name == "cb" + aLine[0] && iColumn >= 0 && iColumn < cb.Items.Count)
                        {
                            cb.SelectedIndex = iColumn;
                        }
                    }
                }
                // The flag is set only when the read ends without an IOException. A missing file
                // or folder throws one of IOException's subclasses, so the flag stays as it was.
                m_bHaveDefaultAssignColumn = true;
            }
            catch (System.IO.IOException)
            {
            }
        }

        /// <summary>
        /// 0 adds the sheet's rows as new products (fProduct's Add From Excel); 1 edits the existing
        /// products that the rows' code, or else barcode, finds (fProduct's Edit From Excel).
        /// </summary>
        public int iMode = 0;

        /// <summary>
        /// Gives the message-type text for strKey. The shared m_strFormLangObjectText field changes
        /// with the next lookup, so callers use the returned string.
        /// </summary>
        private string MessageText(string strKey)
        {
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, strKey, out m_strFormLangObjectText, out m_fFormLangFont);
            return m_strFormLangObjectText;
        }

        /// <summary>
        /// Runs after each load and delete, so the label follows the grid's row count, for example
        /// "25 " plus the localized item word.
        /// </summary>
        private void ShowNumberItems()
        {
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tItem", out m_strFormLangObjectText, out m_fFormLangFont);
            lbNumberItems.Text = dtGSheet.RowCount.ToString() + " " + m_strFormLangObjectText;
        }

        /// <summary>
        /// Lets the user choose a workbook, lists its sheets in cbSheets, loads the first sheet,
        /// and then reapplies the saved column assignment.
        /// </summary>
        private void btFileName_Click(object sender, EventArgs e)
        {
            string sCurrentDirectory = System.IO.Directory.GetCurrentDirectory();
            string[] sTemp = null;
            bool bOK;
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel Files (*.xls;*.xlsx)|*.xls;*.xlsx;|All files (*.*)|*.*";
            dlg.InitialDirectory = sCurrentDirectory;
            // The result is taken before the directory is restored, so restoring can't change it.
            bOK = dlg.ShowDialog() == DialogResult.OK && dlg.FileName != "";
            // The dialog can move the current directory, where productexcelcolumn.dat lies.
            System.IO.Directory.SetCurrentDirectory(sCurrentDirectory);
            if (bOK)
            {
                lbFileName.Text = dlg.FileName;
                this.Cursor = Cursors.WaitCursor;
                if (myClass.LoadWorksheetsNameFromExcelFileToArray(lbFileName.Text, out sTemp) == true)
                {
                    // The sheet list is refilled without loading; the first sheet loads once below.
                    m_bDocbSheets_SelectedIndexChanged = false;
                    cbSheets.Items.Clear();
                    cbSheets.Items.AddRange(sTemp);
                    // Setting SelectedIndex raises cbSheets_SelectedIndexChanged. The flag,
                    // cleared just above, makes that call return without loading.
                    if (cbSheets.Items.Count > 0) cbSheets.SelectedIndex = 0;
                    m_bDocbSheets_SelectedIndexChanged = true;
                    // This is the single load of the first sheet. It runs only when the workbook
                    // listed at least one sheet.
                    if (cbSheets.Items.Count > 0) LoadExcelSheetToDataSet();
                }
                this.Cursor = Cursors.Default;
                // The defaults are read after the load, because ReadDefaultAssignColumnFromFile
                // accepts only indexes below each combo's item count, and ReCalculateComboBoxValue
                // sets that count during the load.
                if (m_bHaveDefaultAssignColumn == true)
                {
                    ReadDefaultAssignColumnFromFile();
                }
            }
        }

        /// <summary>
        /// This also fires when code sets SelectedIndex. LoadExcelSheetToDataSet's flag check
        /// decides whether that leads to a load.
        /// </summary>
        private void cbSheets_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadExcelSheetToDataSet();
        }

        /// <summary>
        /// Reads the chosen sheet into SheetDataSet's "Sheet" (columns "1".."n", Success, Reason)
        /// and shows it, Success and Reason hidden until an import fills them.
        /// </summary>
        private void LoadExcelSheetToDataSet()
        {
            // Nothing loads while the sheet list is being refilled or before any file is chosen.
            if (m_bDocbSheets_SelectedIndexChanged == true && lbFileName.Text != "")
            {
                this.Cursor = Cursors.WaitCursor;
                // cbSheets is counted from 0, while the sheet number passed here is counted from
                // 1.
                if (myClass.LoadWorksheetFromExcelFileToDataSet(lbFileName.Text, cbSheets.SelectedIndex + 1, SheetDataSet, true) == true)
                {
                    // The old structure and columns are cleared before rebinding, so a previous
                    // sheet's columns don't stay when the column count differs.
                    dtGSheet.ClearStructure();
                    if (dtGSheet.RootTable != null)
                    {
                        dtGSheet.RootTable.Columns.Clear();
                    }
                    dtGSheet.SetDataBinding(SheetDataSet, "Sheet");
                    dtGSheet.RetrieveStructure();
                    // The Reason caption is localized under the object type "dtGSheet.Columns".
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, "dtGSheet.Columns", "Reason", out m_strFormLangObjectText, out m_fFormLangFont);
                    dtGSheet.RootTable.Columns["Reason"].Caption = m_strFormLangObjectText;
                    // Success and Reason stay empty until OKClick fills them, so they are hidden
                    // here.
                    ShowOrHideColumn(false);
                    dtGSheet.AutoSizeColumns();
                    ShowNumberItems();
                    // The combos are rebuilt for the new column count. Choices that still fit are
                    // kept.
                    ReCalculateComboBoxValue();
                    ShowOrHideButton(true);
                    // Any summary from an earlier import is hidden.
                    lbImportDetail.Visible = false;
                }
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Called with false on every load and with true after a successful import. Both columns
        /// must exist in RootTable, which the load guarantees.
        /// </summary>
        private void ShowOrHideColumn(bool ShowOrHide)
        {
            dtGSheet.RootTable.Columns["Success"].Visible = ShowOrHide;
            dtGSheet.RootTable.Columns["Reason"].Visible = ShowOrHide;
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            // All rows are collected before any is deleted. Deleting inside the first loop could
            // change the table's indexes that later grid positions map to.
            DataRow[] ExecuteRow = new DataRow[dtGSheet.SelectedItems.Count];
            for (int i = 0; i < ExecuteRow.Length; i++)
            {
                // The grid row's RowIndex is used as the index into the table's Rows.
                ExecuteRow[i] = SheetDataSet.Tables["Sheet"].Rows[dtGSheet.GetRow(dtGSheet.SelectedItems[i].Position).RowIndex];
            }
            for (int i = 0; i < ExecuteRow.Length; i++)
            {
                ExecuteRow[i].Delete();
            }
            // Deleted rows leave Rows, so the table's indexes match the grid's rows again.
            SheetDataSet.Tables["Sheet"].AcceptChanges();
            ShowNumberItems();
        }

        private static string CutDoubleSpace(string sText)
        {
            // Replaces repeatedly until no double space is left. "a    b" with four spaces becomes
            // "a  b" and then "a b". A single leading or trailing space stays, because nothing is
            // trimmed.
            for (; sText.Contains("  ") == true; sText = sText.Replace("  ", " ")) ;
            return sText;
        }

        /// <summary>Appends one column's text to another's after a space and empties the first, in every row.</summary>
        private void btMoveColumnDataToOtherColumn_Click(object sender, EventArgs e)
        {
            if (dtGSheet.RowCount > 0)
            {
                fProductAddFromExcelFileMoveColumnData dlg = new fProductAddFromExcelFileMoveColumnData();
                dlg.myClass = myClass;
                // The dialog is offered only the data columns, not Success and Reason.
                dlg.m_iMaxColumn = SheetDataSet.Tables["Sheet"].Columns.Count - 2;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The table's columns are named "1" to "n", so the dialog's column numbers
                    // become column names.
                    string sSource = dlg.m_iColumnSource.ToString(), sDestination = dlg.m_iColumnDestination.ToString(), sText;
                    foreach (DataRow theDataRow in SheetDataSet.Tables["Sheet"].Rows)
                    {
                        sText = Convert.ToString(theDataRow[sSource]);
                        theDataRow[sSource] = "";
                        // Given source 3 holding "Red" and destination 1 holding "Shirt", column 1
                        // becomes "Shirt Red" and column 3 becomes "". An empty destination gives
                        // " Red" with a leading space, which CutDoubleSpace leaves in place.
                        theDataRow[sDestination] = CutDoubleSpace(Convert.ToString(theDataRow[sDestination]) + " " + sText);
                    }
                    dtGSheet.AutoSizeColumns();
                }
            }
        }

        private void btInsertTextInColumn_Click(object sender, EventArgs e)
        {
            // The three tool buttons differ only in the mode they pass: 0 inserts, 1 deletes and 2
            // changes text.
            ChangeTextInColumn(0);
        }

        private void btDeleteTextFromColumn_Click(object sender, EventArgs e)
        {
            ChangeTextInColumn(1);
        }

        private void btChangeTextInColumn_Click(object sender, EventArgs e)
        {
            ChangeTextInColumn(2);
        }

        /// <summary>
        /// The column text tools through fProductAddFromExcelFileColumnSelect (its m_iMode): 0 puts
        /// the text before or after a cell that has text, 1 deletes the text, 2 changes it to the
        /// second text; on the selected rows (cbEffectRow 0) or on all rows (1).
        /// </summary>
        private void ChangeTextInColumn(int iToolMode)
        {
            if (dtGSheet.RowCount > 0)
            {
                fProductAddFromExcelFileColumnSelect dlg = new fProductAddFromExcelFileColumnSelect();
                dlg.myClass = myClass;
                dlg.m_iMode = iToolMode;
                dlg.m_iMaxColumn = SheetDataSet.Tables["Sheet"].Columns.Count - 2;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // cbColumn's first entry is column "1", hence the + 1.
                    string sColumn = (dlg.cbColumn.SelectedIndex + 1).ToString(), sTemp;
                    List<DataRow> aRow = new List<DataRow>();
                    // Any other cbEffectRow index leaves aRow empty, so no cell changes.
                    if (dlg.cbEffectRow.SelectedIndex == 0)
                    {
                        for (int i = 0; i < dtGSheet.SelectedItems.Count; i++)
                        {
                            aRow.Add(SheetDataSet.Tables["Sheet"].Rows[dtGSheet.GetRow(dtGSheet.SelectedItems[i].Position).RowIndex]);
                        }
                    }
                    else if (dlg.cbEffectRow.SelectedIndex == 1)
                    {
                        foreach (DataRow theDataRow in SheetDataSet.Tables["Sheet"].Rows) aRow.Add(theDataRow);
                    }
                    foreach (DataRow theDataRow in aRow)
                    {
                        // Each affected cell is trimmed first. Even an empty cell that mode 0
                        // skips is written back trimmed.
                        sTemp = Convert.ToString(theDataRow[sColumn]).Trim();
                        // In mode 0 an empty cell stays empty rather than receiving only the text.
                        // With "Shirt" and the text "Blue", insert type 0 gives "Blue Shirt" and
                        // any other type gives "Shirt Blue".
                        if (iToolMode == 0 && sTemp != "")
                        {
                            sTemp = dlg.cbInsertType.SelectedIndex == 0 ? dlg.tbText1.Text + " " + sTemp : sTemp + " " + dlg.tbText1.Text;
                        }
                        else if (iToolMode == 1)
                        {
                            // Deleting "Shirt" from "Blue Shirt XL" leaves "Blue  XL", which
                            // CutDoubleSpace below turns into "Blue XL".
                            sTemp = sTemp.Replace(dlg.tbText1.Text, "");
                        }
                        else if (iToolMode == 2)
                        {
                            sTemp = sTemp.Replace(dlg.tbText1.Text, dlg.tbText2.Text);
                        }
                        theDataRow[sColumn] = CutDoubleSpace(sTemp);
                    }
                    dtGSheet.AutoSizeColumns();
                }
            }
        }

        private void ctCopy_Click(object sender, EventArgs e)
        {
            // The grid's clip text goes through tbCopy, so the text box's Copy can put it on the
            // clipboard.
            tbCopy.Text = dtGSheet.GetClipString();
            tbCopy.SelectAll();
            tbCopy.Copy();
        }

        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            // The selection is rebuilt by position, from 0 to RowCount - 1, so every row in the
            // grid ends up selected.
            dtGSheet.SelectedItems.Clear();
            for (int i = 0; i < dtGSheet.RowCount; i++)
            {
                dtGSheet.SelectedItems.Add(i);
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>Writes the assignment as ReadDefaultAssignColumnFromFile reads it: "ProductCode = 2", one line a combo.</summary>
        private void btSaveToDefaultAssignColumn_Click(object sender, EventArgs e)
        {
            // The writer is declared outside the try, so the catch can close it when a write
            // fails.
            System.IO.StreamWriter FileOut = null;
            try
            {
                // The file is overwritten, not appended to. It is written as Unicode to the
                // current directory, which is where the reader looks for it.
                FileOut = new System.IO.StreamWriter("productexcelcolumn.dat", false, System.Text.Encoding.Unicode);
                foreach (ComboBox cb in AssignComboBoxes())
                {
                    // Substring(2) drops the "cb" prefix, so cbPrice1 at index 3 writes "Price1 =
                    // 3". Index 0 stands for no column, and -1 is written when a combo has no
                    // items.
                    FileOut.WriteLine(cb.Name.Substring(2) + " = " + cb.SelectedIndex.ToString());
                }
                FileOut.Close();
                // The flag makes btFileName_Click apply the file after the next sheet loads.
                m_bHaveDefaultAssignColumn = true;
                MessageBox.Show(MessageText("btSaveToDefaultAssignColumn_Click1"), "Save message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                if (FileOut != null) FileOut.Close();
                MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>Rows not written are painted yellow.</summary>
        private void dtGSheet_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // Success is DBNull until an import sets it, and the bool test fails on DBNull, so
            // rows are painted only after OKClick. Only record rows are painted.
            if (e.Row.RowType == RowType.Record && e.Row.Cells["Success"].Value is bool && (bool)e.Row.Cells["Success"].Value == false)
            {
                GridEXFormatStyle style = new GridEXFormatStyle();
                style.BackColor = System.Drawing.Color.Yellow;
                e.Row.RowStyle = style;
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            OKClick();
        }

        /// <summary>
        /// Writes the sheet row by row in one transaction, with the progress bar, and marks each
        /// row's Success and Reason. A row that fails a check is left out; an error ends the import
        /// and writes nothing. Adding asks the OKClickWarning first (fProduct asked its own
        /// question before an edit).
        /// </summary>
        private void OKClick()
        {
            // One connection and one command serve the whole import. WriteRow and its helpers
            // reuse the command, clearing its parameters before each query.
            SqlConnection theConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand theCommand = theConnection.CreateCommand();
            SqlTransaction theSQLTransaction = null;
            DataTable theTable = SheetDataSet.Tables["Sheet"];
            bool bInsert = true;
            string sErrMsg = "", sReason;
            long lInsertCount = 0;

            // Adding needs a column for the product name. Editing needs a column for the code or
            // the barcode to find each product.
            if (iMode == 0 && cbProductName.SelectedIndex == 0)
            {
                bInsert = false;
                sErrMsg = MessageText("OKClickError1");
                cbProductName.Focus();
            }
            else if (iMode == 1 && cbProductCode.SelectedIndex == 0 && cbBarcode.SelectedIndex == 0)
            {
                bInsert = false;
                sErrMsg = MessageText("OKClickError22");
                cbProductCode.Focus();
            }
            else if (iMode == 0)
            {
                // Only adding asks. The dialog shows Yes and No captions, and the import runs only
                // when the dialog returns OK.
                fWarningMessage dlg = new fWarningMessage();
                dlg.lbHead.Text = "WARNING (คำเตือน)";
                dlg.lbMessage.Text = MessageText("OKClickWarning");
                dlg.btOK.Text = "Yes";
                dlg.btCancel.Text = "No";
                dlg.m_bDefaultButton = 2;
                bInsert = dlg.ShowDialog() == DialogResult.OK;
            }

            // bInsert is false with an empty sErrMsg when the user answers No, so nothing is
            // written and nothing is shown.
            if (bInsert == true)
            {
                this.Cursor = Cursors.WaitCursor;
                pbPercent.Visible = true;
                pbPercent.Minimum = 0;
                // Value runs from 0 to Count - 1 in the loop, so the bar stops one step short of
                // Maximum before it is reset.
                pbPercent.Maximum = theTable.Rows.Count;
                pbPercent.Value = 0;
                try
                {
                    theConnection.Open();
                    theSQLTransaction = theConnection.BeginTransaction();
                    theCommand.Transaction = theSQLTransaction;
                    for (int i = 0; i < theTable.Rows.Count; i++)
                    {
                        pbPercent.Value = i;
                        // DoEvents lets the progress bar repaint during a long loop.
                        System.Windows.Forms.Application.DoEvents();
                        // A failed check returns a reason and the loop goes on. A database
                        // exception jumps to the catch. The Success and Reason marks already set
                        // stay in the table, but the columns stay hidden, because
                        // ShowOrHideColumn(true) runs only after a commit.
                        sReason = WriteRow(theCommand, theTable.Rows[i]);
                        theTable.Rows[i]["Success"] = sReason == "";
                        theTable.Rows[i]["Reason"] = sReason;
                        // Only written rows are counted. The summary derives the rest: 10 rows
                        // with 7 written shows 10, 7 and 3.
                        if (sReason == "") lInsertCount = lInsertCount + 1;
                    }
                    theSQLTransaction.Commit();
                    // Cleared after Commit, so the dispose below runs only for a transaction that
                    // was never committed.
                    theSQLTransaction = null;
                }
                catch (Exception ex)
                {
                    bInsert = false;
                    sErrMsg = ex.Message;
                }
                if (theSQLTransaction != null)
                {
                    // Disposing a transaction never committed rolls it back.
                    theSQLTransaction.Dispose();
                }
                // Reached whether or not Open or the loop threw, since the catch swallows the
                // exception.
                theConnection.Close();
                pbPercent.Value = 0;
                pbPercent.Visible = false;
                this.Cursor = Cursors.Default;
            }

            if (bInsert == true)
            {
                // The result columns are shown and the action buttons hidden, so the written rows
                // can't be submitted again.
                ShowOrHideColumn(true);
                ShowOrHideButton(false);
                dtGSheet.AutoSizeColumns();
                // The counts' wording changes with iMode, for example added versus edited.
                lbImportDetail.Text = MessageText("OKClickMessage1") + " = " + dtGSheet.RowCount.ToString() + " " +
                    MessageText(iMode == 0 ? "OKClickMessage2" : "OKClickMessage5") + " = " + lInsertCount.ToString() + " " +
                    MessageText(iMode == 0 ? "OKClickMessage3" : "OKClickMessage6") + " = " + (dtGSheet.RowCount - lInsertCount).ToString() + " " +
                    MessageText("OKClickMessage4");
                lbImportDetail.Visible = true;
                MessageBox.Show(MessageText(iMode == 0 ? "OKClickImportSuccess" : "OKClickEditSuccess"), "Program message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (sErrMsg != "")
            {
                MessageBox.Show(sErrMsg, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>The trimmed text of the row's cell in the column cb assigns, cut to iMaxLength; "" when none is assigned.</summary>
        private string CellText(DataRow theDataRow, ComboBox cb, int iMaxLength)
        {
            // The table column name is the SelectedIndex as text, so cbPrice1 at index 3 reads
            // row["3"]. A DBNull cell converts to "". A name over 100 characters keeps its first
            // 100.
            string sText = cb.SelectedIndex > 0 ? Convert.ToString(theDataRow[cb.SelectedIndex.ToString()]).Trim() : "";
            return sText.Length > iMaxLength ? sText.Substring(0, iMaxLength) : sText;
        }

        /// <summary>The cell as a number; 0 when empty or not a number.</summary>
        private decimal CellMoney(DataRow theDataRow, ComboBox cb)
        {
            decimal d = 0;
            // Any text that Convert.ToDecimal rejects gives 0, including "" and "abc".
            try { d = Convert.ToDecimal(CellText(theDataRow, cb, 50)); }
            catch { d = 0; }
            return d;
        }

        /// <summary>Adds a column and its value: for a new row every field (an unassigned combo gives the default); else only from an assigned cell that has text.</summary>
        private void AddValue(List<object> aValue, bool bNewRow, DataRow theDataRow, ComboBox cb, string sColumn, object oValue)
        {
            // The length 1000 here matters only for the emptiness test. aValue is a flat list of
            // column name then value. While editing, an unassigned or empty cell leaves that
            // column as it is in the database.
            if (bNewRow == true || CellText(theDataRow, cb, 1000) != "")
            {
                aValue.Add(sColumn);
                aValue.Add(oValue);
            }
        }

        /// <summary>The ID of the ProductGroup, Brand, ProductColor or ProductSize in use with this name; oDefault when none.</summary>
        private object IDFromName(SqlCommand theCommand, string sTable, string sName, object oDefault)
        {
            object o = null;
            // An empty name runs no query and gives oDefault.
            if (sName != "")
            {
                theCommand.Parameters.Clear();
                theCommand.Parameters.AddWithValue("@Name", sName);
                // The table name is joined into the text, while the name goes as a parameter.
                // WriteRow passes only the four table names listed above. TOP 1 picks one row when
                // a name repeats.
                theCommand.CommandText = "SELECT TOP 1 " + sTable + ".ID FROM " + sTable + " WHERE " + sTable + ".Name = @Name AND " + sTable + ".Status IS NULL";
                o = theCommand.ExecuteScalar();
            }
            // ExecuteScalar gives null when no row matches, and DBNull when the matched ID is
            // NULL. Both give oDefault.
            return (o == null || o == DBNull.Value) ? oDefault : o;
        }

        /// <summary>
        /// Why product lPN can't take the barcode: another product's barcode, join barcode or unit
        /// barcode holds it ("" when none does). The texts are OKClickError7, 9 and 11 + 12 for the
        /// small unit's barcode, OKClickError14, 16 and 18 + 19 for the large unit's (iFirstError 7 or 14).
        /// </summary>
        private string DuplicateBarcodeReason(SqlCommand theCommand, string sBarcode, long lPN, int iFirstError)
        {
            string[] aQuery = new string[] {
                "SELECT RTRIM(Product.Name) FROM Product WHERE Product.Barcode = @Barcode AND Product.PN <> @PN",
                "SELECT RTRIM(Product.Name) FROM JoinBarcode LEFT OUTER JOIN Product ON JoinBarcode.PN = Product.PN WHERE JoinBarcode.Barcode = @Barcode AND JoinBarcode.PN <> @PN",
                "SELECT RTRIM(Product.Name),RTRIM(ProductUnit.LUnit) FROM ProductUnit LEFT OUTER JOIN Product ON ProductUnit.PN = Product.PN WHERE ProductUnit.Barcode = @Barcode AND ProductUnit.PN <> @PN" };
            string sReason = "";
            SqlDataReader theDataReader;
            theCommand.Parameters.Clear();
            theCommand.Parameters.AddWithValue("@Barcode", sBarcode);
            // While adding, lPN is 0, so any product with a PN other than 0 that holds the barcode
            // is found.
            theCommand.Parameters.AddWithValue("@PN", lPN);
            // Stops at the first query that finds a row, so only one reason is given.
            for (int i = 0; i < aQuery.Length && sReason == ""; i++)
            {
                theCommand.CommandText = aQuery[i];
                theDataReader = theCommand.ExecuteReader();
                if (theDataReader.Read() == true)
                {
                    // The third query also reads the large unit's name, which goes between its two
                    // texts. Every reason ends with " : " and the other product's name.
                    sReason = (i < 2 ? MessageText("OKClickError" + (iFirstError + 2 * i).ToString())
                        : MessageText("OKClickError" + (iFirstError + 4).ToString()) + " " + theDataReader.GetString(1) + " " + MessageText("OKClickError" + (iFirstError + 5).ToString()))
                        + " : " + Convert.ToString(theDataReader[0]);
                }
                // Each reader is closed before the next query, since the same connection runs the
                // next command.
                theDataReader.Close();
            }
            return sReason;
        }

        /// <summary>Inserts (bInsert) or updates (sWhere, on parameters set before) a row of sTable from column/value pairs; gives the rows written.</summary>
        private int WriteTable(SqlCommand theCommand, string sTable, List<object> aValue, bool bInsert, string sWhere)
        {
            string sNames = "", sValues = "", sSets = "";
            int iRows;
            // The loop steps in pairs. With {"Name","Tea","Price1",10m}, an insert gives "INSERT
            // INTO Product(Name,Price1,CTime,UTime) VALUES(@Name,@Price1,GetDate(),GetDate())". An
            // update gives "UPDATE Product SET Name=@Name,Price1=@Price1,UTime=GetDate() WHERE PN
            // = @WherePN". The trailing commas are closed by CTime and UTime.
            for (int i = 0; i < aValue.Count; i += 2)
            {
                sNames += aValue[i] + ",";
                sValues += "@" + aValue[i] + ",";
                sSets += aValue[i] + "=@" + aValue[i] + ",";
                // These parameters are added after any that the caller set for sWhere, so the
                // where parameters must be set before the call and not cleared.
                theCommand.Parameters.AddWithValue("@" + aValue[i], aValue[i + 1]);
            }
            theCommand.CommandText = bInsert ? "INSERT INTO " + sTable + "(" + sNames + "CTime,UTime) VALUES(" + sValues + "GetDate(),GetDate())"
                : "UPDATE " + sTable + " SET " + sSets + "UTime=GetDate() WHERE " + sWhere;
            // Gives the affected row count. The location code treats 0 as meaning that no row
            // exists to update.
            iRows = theCommand.ExecuteNonQuery();
            // Every parameter is cleared, including the caller's where parameters, so the next
            // WriteTable must add its own.
            theCommand.Parameters.Clear();
            return iRows;
        }

        /// <summary>
        /// Checks and writes one sheet row; gives why it was not written, "" when it was. Adding
        /// writes a new Product (PN: MAX + 1) with the fields fProductAddEdit's InsertData writes
        /// (an unassigned field at that form's default, the small unit "ชิ้น"), its location in this
        /// branch and its large unit (ProductUnit, the small unit as its middle unit). Editing writes
        /// the assigned fields that have text to the product its code, or else barcode, finds (the
        /// code and barcode stay), and to that product's large unit, which is added when it has none.
        /// Group, brand, colour and size are looked up by name.
        /// </summary>
        private string WriteRow(SqlCommand theCommand, DataRow theDataRow)
        {
            // Each text is cut to the length given here, for example 50 for the code and the
            // barcode.
            string sCode = CellText(theDataRow, cbProductCode, 50), sBarcode = CellText(theDataRow, cbBarcode, 50);
            string sName = CellText(theDataRow, cbProductName, 100), sSUnit = CellText(theDataRow, cbSUnit, 10);
            string sLUnit = CellText(theDataRow, cbLUnit, 10), sBarcodeLUnit = CellText(theDataRow, cbBarcodeLUnit, 50);
            string sLocation = CellText(theDataRow, cbLocation, 100);
            string[] sMDiscountP = new string[] { CellText(theDataRow, cbMDiscountP1, 20), CellText(theDataRow, cbMDiscountP2, 20), CellText(theDataRow, cbMDiscountP3, 20) };
            decimal dNumSPerLUnit = CellMoney(theDataRow, cbNumSPerLUnit);
            string sReason = "";
            long lPN = 0;
            bool bHaveLUnit = false;
            object o;
            SqlDataReader theDataReader;
            List<object> aValue = new List<object>();

            // Clears parameters left by the previous row or query.
            theCommand.Parameters.Clear();
            if (iMode == 0)
            {
                // Adding with no small-unit cell uses the localized "SUnitDefault" text.
                if (sSUnit == "")
                {
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "SUnitDefault", out sSUnit, out m_fFormLangFont);
                }
                // Each later check runs only while sReason is still "", so only the first failure
                // is reported.
                if (sName == "")
                {
                    sReason = MessageText("OKClickError2");
                }
                // The name check is skipped when cbAllowDuplicateProductName is checked.
                if (sReason == "" && cbAllowDuplicateProductName.Checked == false)
                {
                    theCommand.Parameters.AddWithValue("@Name", sName);
                    theCommand.CommandText = "SELECT COUNT(*) FROM Product WHERE Product.Name = @Name";
                    if (Convert.ToInt32(theCommand.ExecuteScalar()) > 0) sReason = MessageText("OKClickError3");
                }
                if (sReason == "" && sCode != "")
                {
                    theCommand.Parameters.Clear();
                    theCommand.Parameters.AddWithValue("@ProductCode", sCode);
                    theCommand.CommandText = "SELECT RTRIM(Product.Name) FROM Product WHERE Product.ProductCode = @ProductCode";
                    o = theCommand.ExecuteScalar();
                    // ExecuteScalar gives null when no product has the code.
                    if (o != null) sReason = MessageText("OKClickError5") + " : " + Convert.ToString(o);
                }
                if (sReason == "" && sBarcode != "")
                {
                    sReason = DuplicateBarcodeReason(theCommand, sBarcode, 0, 7);
                }
            }
            else
            {
                // The product is found by its code, or by its barcode when the row has no code.
                theCommand.Parameters.AddWithValue("@Key", sCode != "" ? sCode : sBarcode);
                // The column is chosen in the text, while the key goes as a parameter.
                theCommand.CommandText = "SELECT Product.PN,RTRIM(Product.SUnit) FROM Product WHERE Product." + (sCode != "" ? "ProductCode" : "Barcode") + " = @Key";
                theDataReader = theCommand.ExecuteReader();
                // When the code and barcode are both empty, the query still runs but its row is
                // not read, and the row fails with OKClickError23.
                if (sCode + sBarcode != "" && theDataReader.Read() == true)
                {
                    lPN = theDataReader.GetInt32(0);
                    // An edit without a small-unit cell takes the product's stored small unit.
                    // That unit is needed below to compare with the large unit and to fill MUnit.
                    if (sSUnit == "") sSUnit = theDataReader.GetString(1);
                }
                else
                {
                    sReason = MessageText("OKClickError23");
                }
                theDataReader.Close();
            }
            // Empty discounts become "0" for every row. The format check runs only while no reason
            // is set yet.
            for (int i = 0; i < 3; i++)
            {
                if (sMDiscountP[i] == "") sMDiscountP[i] = "0";
                if (sReason == "" && myClass.CheckDiscountPercentString(sMDiscountP[i]) == false) sReason = "ส่วนลด % สมาชิก ป้อนไม่ถูกรูปแบบ";
            }
            // The large-unit checks run only when the row has a large-unit cell with text.
            if (sReason == "" && sLUnit != "")
            {
                if (iMode == 1)
                {
                    theCommand.Parameters.Clear();
                    theCommand.Parameters.AddWithValue("@PN", lPN);
                    theCommand.Parameters.AddWithValue("@LUnit", sLUnit);
                    theCommand.CommandText = "SELECT COUNT(*) FROM ProductUnit WHERE ProductUnit.PN = @PN AND ProductUnit.LUnit = @LUnit";
                    // True when the product already has this large unit. In adding, the flag stays
                    // false.
                    bHaveLUnit = Convert.ToInt32(theCommand.ExecuteScalar()) > 0;
                }
                // A large unit equal to the small unit is refused, for example "box" for both.
                if (sLUnit == sSUnit)
                {
                    sReason = MessageText("OKClickError20");
                }
                else if (bHaveLUnit == false && dNumSPerLUnit <= 0)
                {
                    sReason = MessageText("OKClickError24");
                }
                else if (sBarcodeLUnit != "" && sBarcodeLUnit == sBarcode)
                {
                    sReason = MessageText("OKClickError21");
                }
                else if (sBarcodeLUnit != "")
                {
                    sReason = DuplicateBarcodeReason(theCommand, sBarcodeLUnit, lPN, 14);
                }
            }
            // The row returns before any write, so a failed row changes nothing.
            if (sReason != "")
            {
                return sReason;
            }

            //---------- Product ----------
            AddValue(aValue, iMode == 0, theDataRow, cbProductName, "Name", sName);
            AddValue(aValue, iMode == 0, theDataRow, cbSUnit, "SUnit", sSUnit);
            // aPrice and aPriceColumn are parallel: the same index pairs a combo with its column.
            ComboBox[] aPrice = new ComboBox[] { cbPrice1, cbPrice2, cbPrice3, cbPrice4, cbPrice5, cbMinPrice, cbStandardCost, cbNumPrice2, cbNumPrice3, cbNumPrice4, cbNumPrice5 };
            string[] aPriceColumn = new string[] { "Price1", "Price2", "Price3", "Price4", "Price5", "MinPrice", "StandardCost", "NumPrice2", "NumPrice3", "NumPrice4", "NumPrice5" };
            for (int i = 0; i < aPrice.Length; i++)
            {
                // In editing, a cell with text that is not a number still passes AddValue's test
                // and writes 0.
                AddValue(aValue, iMode == 0, theDataRow, aPrice[i], aPriceColumn[i], CellMoney(theDataRow, aPrice[i]));
            }
            ComboBox[] aMDiscountP = new ComboBox[] { cbMDiscountP1, cbMDiscountP2, cbMDiscountP3 };
            for (int i = 0; i < 3; i++)
            {
                // Each discount writes two columns: the text as entered and the value that
                // GetRealDiscountPercentFromString gives for it.
                AddValue(aValue, iMode == 0, theDataRow, aMDiscountP[i], "MDiscountP" + (i + 1).ToString() + "String", sMDiscountP[i]);
                AddValue(aValue, iMode == 0, theDataRow, aMDiscountP[i], "MDiscountP" + (i + 1).ToString(), myClass.GetRealDiscountPercentFromString(sMDiscountP[i]));
            }
            // IDFromName runs even when AddValue then skips the field. A group or brand not found
            // gives 0, while a colour or size not found gives NULL.
            AddValue(aValue, iMode == 0, theDataRow, cbGroupName, "GroupID", IDFromName(theCommand, "ProductGroup", CellText(theDataRow, cbGroupName, 100), 0));
            AddValue(aValue, iMode == 0, theDataRow, cbBrandName, "BrandID", IDFromName(theCommand, "Brand", CellText(theDataRow, cbBrandName, 100), 0));
            AddValue(aValue, iMode == 0, theDataRow, cbProductColor, "ColorID", IDFromName(theCommand, "ProductColor", CellText(theDataRow, cbProductColor, 100), DBNull.Value));
            AddValue(aValue, iMode == 0, theDataRow, cbProductSize, "SizeID", IDFromName(theCommand, "ProductSize", CellText(theDataRow, cbProductSize, 100), DBNull.Value));
            // An empty comment would be stored as NULL, which only adding can reach.
            AddValue(aValue, iMode == 0, theDataRow, cbComment, "Comment", CellText(theDataRow, cbComment, 300) == "" ? (object)DBNull.Value : CellText(theDataRow, cbComment, 300));
            AddValue(aValue, iMode == 0, theDataRow, cbMainSupplier, "MainSupplier", CellText(theDataRow, cbMainSupplier, 150) == "" ? (object)DBNull.Value : CellText(theDataRow, cbMainSupplier, 150));
            // The warranty is cut toward zero, so "12.7" gives 12.
            AddValue(aValue, iMode == 0, theDataRow, cbWarranty, "Warranty", (int)CellMoney(theDataRow, cbWarranty));
            // A VAT status cell of 0 is a product without VAT; any other text, or none, one with VAT.
            AddValue(aValue, iMode == 0, theDataRow, cbVatStatus, "VatStatus", CellText(theDataRow, cbVatStatus, 10) == "0" ? 0 : 1);
            // Clears the @Name parameter that IDFromName left, before @WherePN is set.
            theCommand.Parameters.Clear();
            if (iMode == 0)
            {
                // MAX(PN) + 1 is read inside the transaction. An empty table gives NULL, and so PN
                // 1.
                theCommand.CommandText = "SELECT MAX(PN) FROM Product";
                o = theCommand.ExecuteScalar();
                lPN = (o == null || o == DBNull.Value) ? 1 : Convert.ToInt32(o) + 1;
                // Only an insert writes PN, ProductCode, Barcode, these fixed defaults and
                // CONumber. An edit never changes the code or the barcode.
                aValue.AddRange(new object[] { "PN", lPN, "ProductCode", sCode == "" ? (object)DBNull.Value : sCode, "Barcode", sBarcode == "" ? (object)DBNull.Value : sBarcode,
                    "Width", 0m, "Length", 0m, "Height", 0m, "Weight", 0m, "GrossWeight", 0m, "AllowDecimal", 0, "CanCollectPoint", 1, "Point", 0m, "HotProduct", 0, "ShowOnWeb", 0,
                    "CONumber", lLoginONumber });
            }
            aValue.AddRange(new object[] { "UONumber", lLoginONumber });
            // Set for both modes. The INSERT text does not refer to it.
            theCommand.Parameters.AddWithValue("@WherePN", lPN);
            WriteTable(theCommand, "Product", aValue, iMode == 0, "PN = @WherePN");
            myClass.AddUnitName(sSUnit);

            //---------- ProductLocation of this branch ----------
            if (sLocation != "")
            {
                // Tries an update of this branch's row first.
                aValue = new List<object>(new object[] { "Location", sLocation, "UONumber", lLoginONumber });
                theCommand.Parameters.AddWithValue("@WherePN", lPN);
                theCommand.Parameters.AddWithValue("@WhereBranchNumber", myClass.BranchNumber);
                // An update of 0 rows means this branch has no location row, so the same pairs,
                // plus BranchNumber, PN and CONumber, are inserted. WriteTable cleared the
                // parameters, so the insert adds fresh ones.
                if (WriteTable(theCommand, "ProductLocation", aValue, false, "PN = @WherePN AND BranchNumber = @WhereBranchNumber") == 0)
                {
                    aValue.AddRange(new object[] { "BranchNumber", myClass.BranchNumber, "PN", lPN, "CONumber", lLoginONumber });
                    WriteTable(theCommand, "ProductLocation", aValue, true, "");
                }
            }

            //---------- ProductUnit: the large unit ----------
            if (sLUnit != "")
            {
                aValue = new List<object>();
                // NumSPerLUnit and NumMPerLUnit both take the same count, since the small unit is
                // also stored as the middle unit.
                AddValue(aValue, bHaveLUnit == false, theDataRow, cbNumSPerLUnit, "NumSPerLUnit", dNumSPerLUnit);
                AddValue(aValue, bHaveLUnit == false, theDataRow, cbNumSPerLUnit, "NumMPerLUnit", dNumSPerLUnit);
                AddValue(aValue, bHaveLUnit == false, theDataRow, cbBarcodeLUnit, "Barcode", sBarcodeLUnit == "" ? (object)DBNull.Value : sBarcodeLUnit);
                aPrice = new ComboBox[] { cbLUnitPrice1, cbLUnitPrice2, cbLUnitPrice3, cbLUnitPrice4, cbLUnitPrice5, cbLUnitMinPrice, cbLUnitNumPrice2, cbLUnitNumPrice3, cbLUnitNumPrice4, cbLUnitNumPrice5 };
                aPriceColumn = new string[] { "Price1", "Price2", "Price3", "Price4", "Price5", "MinPrice", "NumPrice2", "NumPrice3", "NumPrice4", "NumPrice5" };
                for (int i = 0; i < aPrice.Length; i++)
                {
                    AddValue(aValue, bHaveLUnit == false, theDataRow, aPrice[i], aPriceColumn[i], CellMoney(theDataRow, aPrice[i]));
                }
                aValue.AddRange(new object[] { "UONumber", lLoginONumber });
                // Only a new unit row gets its key columns, MUnit and UseDefault 0.
                if (bHaveLUnit == false)
                {
                    aValue.AddRange(new object[] { "PN", lPN, "LUnit", sLUnit, "MUnit", sSUnit, "UseDefault", 0, "CONumber", lLoginONumber });
                }
                theCommand.Parameters.AddWithValue("@WherePN", lPN);
                theCommand.Parameters.AddWithValue("@WhereLUnit", sLUnit);
                // A new unit row is inserted. An existing one is updated where PN and LUnit match.
                WriteTable(theCommand, "ProductUnit", aValue, bHaveLUnit == false, "PN = @WherePN AND LUnit = @WhereLUnit");
                myClass.AddUnitName(sLUnit);
            }
            // "" tells OKClick that the row was written.
            return "";
        }
    }
}

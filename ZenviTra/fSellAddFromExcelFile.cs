/*
 * Imports rows of an Excel worksheet as lines of a sale. The user picks a file and a sheet, which
 * is loaded into SheetDataSet and shown in the grid. The eight combo boxes on the right map sheet
 * columns to product ID, code, barcode, name, quantity, price and discounts, and that mapping can
 * be saved to a file in the current directory and read back. On OK each sheet row is matched to a
 * product in the database, priced and checked, then appended both to SellDDataSet and to the
 * parent form's product table, while the row's Success and Reason cells record the outcome shown
 * in the grid. The caller sets fParent, myClass, SellDDataSet and the option fields before the
 * form loads, since Load and OK read them.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    public partial class fSellAddFromExcelFile : Form
    {
        /// <summary>
        /// Parent sale form. OK reads its date picker, price-type combo, product table and grid and
        /// calls its CalculateVolumePrice, so it must be set before OK is pressed.
        /// </summary>
        public fSell fParent;
        public long lLoginONumber = 0;
        /// <summary>
        /// When 0, OK rounds the discounted unit price with the decimal-places format before
        /// multiplying it by the quantity. Any other value multiplies the unrounded unit price and
        /// rounds only the line total.
        /// </summary>
        public int iCalculateAccurateSumPriceLine = 0;
        /// <summary>
        /// When 1, with a customer number above 1 and no price column mapped, OK starts each line
        /// from the price and discounts that GetLastSellDPrice returns for that product, unit and
        /// customer.
        /// </summary>
        public int iSellUseLastSellPrice = 0;
        /// <summary>
        /// When 1, OK reads the stock sums even when negative stock is allowed, and asks
        /// GetNumAlert for a minimum quantity to store on each line.
        /// </summary>
        public int iSellShowNumStock = 0;
        public MyClass myClass;
        /// <summary>
        /// Customer for the line lookups: values above 1 allow the last-sell-price lookup and
        /// values above 0 allow the CustomerPrice lookup, so 0 skips both.
        /// </summary>
        public long lCustomerNumber = 0;
        /// <summary>
        /// Level 1, 2 or 3 picks which of the product's MDiscountP1String to MDiscountP3String
        /// columns gives the default discount percent. Any other value reads none of them.
        /// </summary>
        public long m_lMemberLevel = 0;
        /// <summary>
        /// Gate for LoadExcelSheetToDataSet. While it is false, the sheet combo's
        /// SelectedIndexChanged does nothing, which lets btFileName_Click fill the combo without
        /// loading a sheet for each item it adds. It starts false, so nothing loads before a file
        /// is chosen.
        /// </summary>
        private Boolean m_bDocbSheets_SelectedIndexChanged = false;
        /// <summary>
        /// Label colour for a mapping combo that has a column chosen. m_ColorNotSelect is used
        /// while the combo sits on index 0, the unassigned entry.
        /// </summary>
        private System.Drawing.Color m_ColorSelect = System.Drawing.Color.Blue;
        private System.Drawing.Color m_ColorNotSelect = System.Drawing.SystemColors.ControlText;
        /// <summary>
        /// Sale detail lines. Its "SellD" table must exist and have the columns OK writes,
        /// including Item, PN and AllowDecimal, which OK also queries with Select before adding
        /// each line.
        /// </summary>
        public DataSet SellDDataSet = new DataSet();

        /// <summary>
        /// Column choices read from the saved defaults file, stored as combo indexes where 0 means
        /// unassigned and k means "Column k". They are applied only in btFileName_Click after a
        /// sheet has loaded, and only when the index is below that combo's item count.
        /// </summary>
        private int m_iColumnID = 0;
        private int m_iColumnProductCode = 0;
        private int m_iColumnBarcode = 0;
        private int m_iColumnProductName = 0;
        private int m_iColumnNumber = 0;
        private int m_iColumnPriceBD = 0;
        private int m_iColumnDiscountCash = 0;
        private int m_iColumnDiscountP = 0;

        /// <summary>
        /// Set to true only when the defaults file was read to its end without an exception.
        /// btFileName_Click applies the saved columns only when it is true.
        /// </summary>
        private Boolean m_bHaveDefaultAssignColumn = false;
        /// <summary>
        /// Result of the CopyGridDataToClipboard access check in Load. When it is false, the Copy
        /// menu item is disabled.
        /// </summary>
        private Boolean m_bCanCopyGridDataToClipboard = false;

        /// <summary>
        /// Holds the loaded worksheet as table "Sheet". Besides the sheet's data columns it carries
        /// "Success" and "Reason" columns, which the grid hides until an import and which OK fills
        /// for each row.
        /// </summary>
        public DataSet SheetDataSet = new DataSet();
        /// <summary>
        /// Price list ID taken from default property SELL064 in Load. OK joins ProductPriceD on it
        /// to find group prices for the product and unit. It stays 0 when the property is not
        /// found.
        /// </summary>
        public int iProductPriceID = 0;

        public fSellAddFromExcelFile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Picks up the price-list setting and the clipboard permission first. It then fills every
        /// mapping combo with only the unassigned entry, because no sheet is loaded yet, hides the
        /// delete and OK buttons and the import summary, and finally reads the saved column
        /// defaults so they are ready when a file is opened.
        /// </summary>
        private void fSellAddFromExcelFile_Load(object sender, EventArgs e)
        {
            Int64 lTemp_N = 0;
            decimal dTemp_M = 0;
            string sTemp_S = "";

            // GetDefaultProperty returns the setting as a number, a decimal and a text. Only the
            // number is used, cast to int.
            if (myClass.GetDefaultProperty("SELL064", out lTemp_N, out dTemp_M, out sTemp_S))
            {
                iProductPriceID = (int)lTemp_N;
            }

            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            if (m_bCanCopyGridDataToClipboard == false)
            {
                ctCopy.Enabled = false;
            }

            ReCalculateComboBoxValue();
            ShowOrHideButton(false);
            lbImportDetail.Visible = false;

            ReadDefaultAssignColumnFromFile();
        }

        /// <summary>
        /// Escape closes the form from anywhere on it, before the focused control sees the key.
        /// Returning true marks the key as handled, and every other key goes on to the base
        /// handling.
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
        /// Rebuilds all eight mapping combos from the current sheet's column count, keeping each
        /// one's selection where it is still in range. It is called at load and after each sheet
        /// load.
        /// </summary>
        private void ReCalculateComboBoxValue()
        {
            //- ไม่ระบุ -
            //Column 1
            //Column 2
            //Column 3
            //.
            //.
            //Column 30

            InitDataInComboBox(cbID);
            InitDataInComboBox(cbProductCode);
            InitDataInComboBox(cbBarcode);
            InitDataInComboBox(cbProductName);
            InitDataInComboBox(cbNumber);
            InitDataInComboBox(cbPriceBD);
            InitDataInComboBox(cbDiscountCash);
            InitDataInComboBox(cbDiscountP);
        }

        /// <summary>
        /// Fills one combo with the unassigned entry at index 0 and then "Column 1" to "Column n",
        /// where n is the Sheet table's column count minus 2, leaving out the count of the Success
        /// and Reason columns the table also holds. Because item k reads "Column k", SelectedIndex
        /// equals the column number, which is what the defaults file stores and what OK reads back
        /// from the item text. Example: a table with 7 columns gives the unassigned entry plus
        /// Column 1 to Column 5, indexes 0 to 5.
        /// </summary>
        private void InitDataInComboBox(ComboBox ComboBoxIn)
        {
            Int32 iTemp = 0;
            int i = 0;

            // The old index is saved before Clear because clearing resets it. It is restored if it
            // is still below the new item count, otherwise the combo falls back to 0. Example:
            // with Column 6 chosen (index 6), a sheet with 4 data columns gives 5 items, so the
            // combo resets to the unassigned entry.
            iTemp = ComboBoxIn.SelectedIndex;
            ComboBoxIn.Items.Clear();

            ComboBoxIn.Items.Add("- ไม่ระบุ -");
            // With no sheet loaded yet the table is missing, and the combo holds only the
            // unassigned entry.
            if (SheetDataSet.Tables["Sheet"] != null)
            {
                for (i = 0; i < (SheetDataSet.Tables["Sheet"].Columns.Count - 2); i++)
                {
                    ComboBoxIn.Items.Add("Column " + (i + 1).ToString());
                }
            }

            if ((iTemp >= 0) && (iTemp < ComboBoxIn.Items.Count))
            {
                ComboBoxIn.SelectedIndex = iTemp;
            }
            else
            {
                ComboBoxIn.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The delete and OK buttons appear when a sheet loads and are hidden again after an
        /// import, so OK only runs on a freshly loaded sheet.
        /// </summary>
        private void ShowOrHideButton(Boolean ShowOrHide)
        {
            btDelete.Visible = ShowOrHide;
            btOK.Enabled = ShowOrHide;
            btOK.Visible = ShowOrHide;
        }

        /// <summary>
        /// Reads sellexcelcolumn.dat from the current directory, the file
        /// btSaveToDefaultAssignColumn_Click writes as lines like "Number = 4". Each line is split
        /// on spaces, giving the key at index 0, "=" at 1 and the number at 2, so "Number = 4" sets
        /// m_iColumnNumber to 4. A line whose number is missing or does not parse sets that field
        /// to 0, and unknown keys are ignored. A missing file is caught silently, leaving every
        /// field at 0 and the defaults flag false.
        /// </summary>
        private void ReadDefaultAssignColumnFromFile()
        {
            StreamReader odsr = null;
            String ds = "";
            string[] sNewArray = new string[50];
            bool bComplete = false;

            try
            {
                odsr = new StreamReader(File.OpenRead("sellexcelcolumn.dat"), System.Text.Encoding.Default);

                odsr.BaseStream.Seek(0, SeekOrigin.Begin);
                // Every line is read. When a key appears twice, the later line wins.
                while (!odsr.EndOfStream)
                {
                    //Init Variable
                    sNewArray[0] = "";
                    sNewArray[1] = "";
                    sNewArray[2] = "";

                    ds = odsr.ReadLine();
                    sNewArray = ds.Split(' ');

                    if (sNewArray[0] == "ID")
                    {
                        try
                        {
                            m_iColumnID = Convert.ToInt32(sNewArray[2]);
                        }
                        catch
                        {
                            m_iColumnID = 0;
                        }
                    }

                    if (sNewArray[0] == "ProductCode")
                    {
                        try
                        {
                            m_iColumnProductCode = Convert.ToInt32(sNewArray[2]);
                        }
                        catch
                        {
                            m_iColumnProductCode = 0;
                        }
                    }

                    if (sNewArray[0] == "Barcode")
                    {
                        try
                        {
                            m_iColumnBarcode = Convert.ToInt32(sNewArray[2]);
                        }
                        catch
                        {
                            m_iColumnBarcode = 0;
                        }
                    }

                    if (sNewArray[0] == "ProductName")
                    {
                        try
                        {
                            m_iColumnProductName = Convert.ToInt32(sNewArray[2]);
                        }
                        catch
                        {
                            m_iColumnProductName = 0;
                        }
                    }

                    if (sNewArray[0] == "Number")
                    {
                        try
                        {
                            m_iColumnNumber = Convert.ToInt32(sNewArray[2]);
                        }
                        catch
                        {
                            m_iColumnNumber = 0;
                        }
                    }

                    if (sNewArray[0] == "PriceBD")
                    {
                        try
                        {
                            m_iColumnPriceBD = Convert.ToInt32(sNewArray[2]);
                        }
                        catch
                        {
                            m_iColumnPriceBD = 0;
                        }
                    }

                    if (sNewArray[0] == "DiscountCash")
                    {
                        try
                        {
                            m_iColumnDiscountCash = Convert.ToInt32(sNewArray[2]);
                        }
                        catch
                        {
                            m_iColumnDiscountCash = 0;
                        }
                    }

                    if (sNewArray[0] == "DiscountP")
                    {
                        try
                        {
                            m_iColumnDiscountP = Convert.ToInt32(sNewArray[2]);
                        }
                        catch
                        {
                            m_iColumnDiscountP = 0;
                        }
                    }
                }

                bComplete = true;
            }
            catch
            {
            }

            if (bComplete == true)
            {
                odsr.Close();
                m_bHaveDefaultAssignColumn = true;
            }
        }

        /// <summary>
        /// Lets the user pick an Excel file, lists its worksheets in cbSheets, loads the first
        /// sheet, then applies the saved column mapping if one was read. The current directory is
        /// captured before the dialog and restored at the end, because the dialog can change it and
        /// the defaults file is opened and saved by a relative name.
        /// </summary>
        private void btFileName_Click(object sender, EventArgs e)
        {
            string sCurrentDir;
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Filter = "Excel Files (*.xls;*.xlsx)|*.xls;*.xlsx;|All files (*.*)|*.*";


            sCurrentDir = Directory.GetCurrentDirectory();
            openFileDialog.InitialDirectory = sCurrentDir;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                lbFileName.Text = openFileDialog.FileName;
                if (lbFileName.Text != "")
                {
                    string[] sSheets = null;

                    this.Cursor = Cursors.WaitCursor;
                    // When LoadWorksheetsNameFromExcelFileToArray returns false, no sheet is
                    // loaded here and the grid keeps what it showed before.
                    if (myClass.LoadWorksheetsNameFromExcelFileToArray(lbFileName.Text, out sSheets) == true)
                    {
                        // The gate is closed while the combo is cleared and refilled, so setting
                        // SelectedIndex to 0 does not load anything. It is then reopened, and the
                        // first sheet is loaded once, explicitly.
                        m_bDocbSheets_SelectedIndexChanged = false;
                        cbSheets.Items.Clear();
                        for (int i = 0; i < sSheets.Length; i++)
                        {
                            cbSheets.Items.Add(sSheets[i]);
                        }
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
                    this.Cursor = Cursors.Default;

                    // A saved index is applied only if it fits the new combo. An index at or above
                    // the item count leaves that combo as ReCalculateComboBoxValue set it.
                    // Example: a saved Barcode of 7 on a sheet with 5 data columns (6 items) is
                    // skipped. Setting SelectedIndex fires each combo's handler, which recolours
                    // its label.
                    if (m_bHaveDefaultAssignColumn == true)
                    {
                        if (m_iColumnID < cbID.Items.Count)
                        {
                            cbID.SelectedIndex = m_iColumnID;
                        }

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
                    }
                }
            }
            // Runs on every path, including a cancelled dialog, so later relative file access uses
            // the same directory as before.
            Directory.SetCurrentDirectory(sCurrentDir);
        }

        /// <summary>
        /// Loads the newly chosen sheet. LoadExcelSheetToDataSet ignores the call while the gate is
        /// closed.
        /// </summary>
        private void cbSheets_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadExcelSheetToDataSet();
        }

        /// <summary>
        /// Reloads SheetDataSet from the sheet selected in cbSheets, passing its 1-based position,
        /// so index 0 becomes sheet 1. On success the grid is rebuilt from the new table, the
        /// Success and Reason columns are captioned and hidden, the combos are rebuilt for the new
        /// column count, and the delete and OK buttons come back with the import summary hidden.
        /// When the load returns false, the grid keeps its previous contents.
        /// </summary>
        private void LoadExcelSheetToDataSet()
        {
            if (m_bDocbSheets_SelectedIndexChanged == true)
            {
                if (lbFileName.Text != "")
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Resets the title, which OK overwrites row by row with the product being
                    // added.
                    this.Text = "Import Sell From Excel File (เพิ่มข้อมูลสินค้าที่ต้องการขายจากไฟล์ Excel)";
                    if (myClass.LoadWorksheetFromExcelFileToDataSet(lbFileName.Text, (cbSheets.SelectedIndex + 1), SheetDataSet, true) == true)
                    {
                        // The grid's structure and root columns are cleared first, so
                        // RetrieveStructure builds the grid columns only from the newly bound
                        // table.
                        dtGSheet.ClearStructure();
                        if (dtGSheet.RootTable != null)
                        {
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
                    this.Cursor = Cursors.Default;
                }
            }
        }

        private void SetColumnColor()
        {
        }

        /// <summary>
        /// Gives the Reason column a caption for the failure text that OK writes into it.
        /// </summary>
        private void ChangeColumnCaption()
        {
            dtGSheet.RootTable.Columns["Reason"].Caption = "สาเหตุที่เพิ่มรายการไม่ได้";
        }

        /// <summary>
        /// Called with false after a sheet load, so the outcome columns stay hidden until OK fills
        /// them, and with true after an import.
        /// </summary>
        private void ShowOrHideColumn(Boolean ShowOrHide)
        {
            dtGSheet.RootTable.Columns["Success"].Visible = ShowOrHide;
            dtGSheet.RootTable.Columns["Reason"].Visible = ShowOrHide;

        }

        /// <summary>
        /// Removes the selected grid rows from the Sheet table so they are not imported. The
        /// DataRows are collected first and deleted afterwards, because each delete can shift the
        /// grid positions that later SelectedItems entries refer to. AcceptChanges then drops the
        /// deleted rows from the table, so the count label and the Rows[i] loop in OK see only the
        /// remaining rows.
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            if (dtGSheet.RowCount > 0)
            {
                DataRow[] drDelete = new DataRow[dtGSheet.SelectedItems.Count];
                for (int i = 0; i < dtGSheet.SelectedItems.Count; i++)
                {
                    // GetRow(position).RowIndex maps a grid position to the row's index in the
                    // bound table, and that index picks the DataRow to delete.
                    drDelete[i] = SheetDataSet.Tables["Sheet"].Rows[dtGSheet.GetRow(dtGSheet.SelectedItems[i].Position).RowIndex];
                }
                for (int i = 0; i < drDelete.Length; i++)
                {
                    drDelete[i].Delete();
                }
                SheetDataSet.Tables["Sheet"].AcceptChanges();
                lbNumberItems.Text = dtGSheet.RowCount.ToString() + " รายการ";
            }

        }

        /// <summary>
        /// Paints each record row whose Success cell converts to false in yellow. Before an import
        /// this reflects the Success values the loaded table holds, and after it the rows OK could
        /// not add. Other row types are left unformatted.
        /// </summary>
        private void dtGSheet_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
                Boolean bSuccess = false;

                bSuccess = Convert.ToBoolean(e.Row.Cells["Success"].Value);
                if (bSuccess == false)
                {
                    GridEXFormatStyle fs = new GridEXFormatStyle();

                    fs.BackColor = System.Drawing.Color.Yellow;
                    e.Row.RowStyle = fs;
                }

            }
        }

        /// <summary>
        /// Copies the grid through the hidden tbCopy box: its text is set to the grid's clipboard
        /// string, selected and copied. Load disables this menu item when the access check fails.
        /// </summary>
        private void ctCopy_Click(object sender, EventArgs e)
        {
            tbCopy.Text = dtGSheet.GetClipString();
            tbCopy.SelectAll();
            tbCopy.Copy();

        }

        /// <summary>
        /// Selects every grid row by position, 0 to RowCount - 1, so Delete or Copy then acts on
        /// all of them.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            dtGSheet.SelectedItems.Clear();
            for (int i = 0; i < dtGSheet.RowCount; i++)
            {
                dtGSheet.SelectedItems.Add(i);
            }
        }

        /// <summary>
        /// Each mapping combo's handler colours its label: m_ColorSelect once a column is chosen
        /// (index above 0), m_ColorNotSelect for the unassigned entry. This shows which fields will
        /// be read from the sheet. The same pattern repeats for the other seven combos.
        /// </summary>
        private void cbProductCode_SelectedIndexChanged(object sender, EventArgs e)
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

        private void cbBarcode_SelectedIndexChanged(object sender, EventArgs e)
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

        private void cbProductName_SelectedIndexChanged(object sender, EventArgs e)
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

        private void cbNumber_SelectedIndexChanged(object sender, EventArgs e)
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

        private void cbPriceBD_SelectedIndexChanged(object sender, EventArgs e)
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

        private void cbDiscountCash_SelectedIndexChanged(object sender, EventArgs e)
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

        private void cbDiscountP_SelectedIndexChanged(object sender, EventArgs e)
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

        /// <summary>
        /// Saves each combo's SelectedIndex as a "Key = index" line to sellexcelcolumn.dat in the
        /// current directory, overwriting the file, in the format ReadDefaultAssignColumnFromFile
        /// splits. Example: Number mapped to Column 4 writes "Number = 4". The file is written as
        /// UTF-16. Any exception shows its message instead of the confirmation. The m_iColumn
        /// fields are not updated here, so the saved mapping takes effect when the form next loads.
        /// </summary>
        private void btSaveToDefaultAssignColumn_Click(object sender, EventArgs e)
        {
            StreamWriter odsw = null;
            Boolean bComplete = false;
            string sErrorMessage = "";
            string sValue = "";

            //ID
            //ProductCode
            //Barcode
            //ProductName
            //Number
            //PriceBD
            //DiscountCash
            //DiscountP

            try
            {
                odsw = new StreamWriter("sellexcelcolumn.dat", false, System.Text.Encoding.Unicode);

                sValue = "ID = " + cbID.SelectedIndex; odsw.WriteLine(sValue);
                sValue = "ProductCode = " + cbProductCode.SelectedIndex; odsw.WriteLine(sValue);
                sValue = "Barcode = " + cbBarcode.SelectedIndex; odsw.WriteLine(sValue);
                sValue = "ProductName = " + cbProductName.SelectedIndex; odsw.WriteLine(sValue);
                sValue = "Number = " + cbNumber.SelectedIndex; odsw.WriteLine(sValue);
                sValue = "PriceBD = " + cbPriceBD.SelectedIndex; odsw.WriteLine(sValue);
                sValue = "DiscountCash = " + cbDiscountCash.SelectedIndex; odsw.WriteLine(sValue);
                sValue = "DiscountP = " + cbDiscountP.SelectedIndex; odsw.WriteLine(sValue);
                bComplete = true;
            }
            catch (Exception ex)
            {
                sErrorMessage = ex.Message;
            }

            if (bComplete == true)
            {
                odsw.Close();
                MessageBox.Show("บันทึก เป็นค่าเริ่มต้น เรียบร้อยแล้ว.", "Save message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(sErrorMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// btCancel also carries DialogResult.Cancel from the designer.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Same colouring rule for the product ID mapping, which OK counts as one of the four
        /// search conditions.
        /// </summary>
        private void cbID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbID.SelectedIndex > 0)
            {
                lbID.ForeColor = m_ColorSelect;
            }
            else
            {
                lbID.ForeColor = m_ColorNotSelect;
            }
        }

        /// <summary>
        /// Imports every row of the Sheet table into the sale. It first checks that a search column
        /// and a quantity column are mapped and that the user confirms. It then opens one SQL
        /// connection and, for each row, finds the product, reads its prices and flags for the
        /// found unit, applies the validation rules in order, fills in price and discount defaults,
        /// computes the line price and appends the line to SellDDataSet and to the parent's product
        /// table. Each row's Success and Reason cells record the outcome.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConnectionPos = new SqlConnection(myClass.ConnectionString);
            SqlCommand sqlCommandPos = sqlConnectionPos.CreateCommand();
            SqlDataReader sqlReaderPos;
            Boolean bComplete = true;
            string sErrorMessage = "";
            string sFindColumnID = "";
            string sFindColumnProductCode = "";
            string sFindColumnBarcode = "";
            string sFindColumnProductName = "";
            string sFindColumnNumber = "";
            string sFindColumnPriceBD = "";
            string sFindColumnDiscountCash = "";
            string sFindColumnDiscountP = "";
            Int64 lFindColumnID = 0;
            string sFindColumnProductCodeValue = "";
            string sFindColumnBarcodeValue = "";
            string sFindColumnProductNameValue = "";
            decimal dFindNumberValue = 0;
            decimal dFindPriceBDValue = 0;
            decimal dFindDiscountCashValue = 0;
            decimal dFindDiscountPValue = 0;
            string sFindDiscountPValue = "";
            Int64 lFoundPNInDatabase = 0;
            Int32 ordPOS = 0;
            DataRow drTemp = null;
            decimal dDefaultPrice = 0;
            decimal dTotalDiscountAmount = 0;
            DataRow[] drAlreadyTemp;
            string sDbUnit = "";
            Int32 iItem = 1;
            Int64 lAddCompleteLine = 0;
            string sUnitName = "";
            string sProductNameCaptionInFindForm = "";
            decimal dUnitRelationToSUnit = 0;
            string sProductColorName = "";
            string sProductSizeName = "";
            decimal dDiscountP = 0;
            decimal dSumPriceLine = 0;
            string sDiscountPString = "0.00";
            decimal dNumStock = 0;
            decimal dNumStockNS = 0;
            decimal dNumStockS = 0;
            decimal dTemp = 0;
            bool bAllowDecimal = false;
            Int64 lGroupID = 0;
            Int64 lBrandID = 0;
            bool bVatStatus = true;
            string sPriceDefaultWhenFoundEmpty = "0.00";
            decimal dCustomerPrice = 0;
            decimal dVolumePrice = 0;
            bool bCanCollectPoint = false;
            decimal dPoint = 0;
            // Local copy of the customer number field. The lookups below read the field itself
            // through this.lCustomerNumber.
            Int64 lCustomerNumber = 0;
            string sPicName = "";
            decimal dProductPrice1 = 0;
            decimal dProductPrice2 = 0;
            decimal dProductPrice3 = 0;
            decimal dProductPrice4 = 0;
            decimal dProductPrice5 = 0;
            decimal dProductMinPrice = 0;
            decimal dProductNumPrice2 = 0;
            decimal dProductNumPrice3 = 0;
            decimal dProductNumPrice4 = 0;
            decimal dProductNumPrice5 = 0;
            decimal dLastBuyPriceBV = 0;
            decimal dLastBuyPriceAV = 0;
            Int64 lProductVolumeID = 0;
            bool bActiveMin = false;
            decimal dMinNumber = 0;

            this.Cursor = Cursors.WaitCursor;

            lCustomerNumber = this.lCustomerNumber;

            // The checks run as a chain on bComplete. Each step runs only if all earlier ones
            // passed, and the message of the first failure is shown at the end. A declined
            // confirmation clears the message, so nothing is shown.
            if (bComplete == true)
            {
                // At least one of ID, product code, barcode or name must be mapped, since only
                // those columns are used to find a product.
                if ((cbID.SelectedIndex == 0) && (cbProductCode.SelectedIndex == 0) && (cbBarcode.SelectedIndex == 0) && (cbProductName.SelectedIndex == 0))
                {
                    bComplete = false;
                    sErrorMessage = "กรุณาเลือก Condition (เงื่อนไขในการค้นหาสินค้า)\nก่อนกดปุ่ม OK !";
                    cbBarcode.Focus();
                }
            }

            if (bComplete == true)
            {
                // A quantity column is required, and without it OK stops here.
                if (cbNumber.SelectedIndex == 0)
                {
                    bComplete = false;
                    sErrorMessage = "กรุณาระบุ Number (จำนวน)\nก่อนกดปุ่ม OK !";
                    cbNumber.Focus();
                }
            }

            if (bComplete == true)
            {
                if (MessageBox.Show("คุณต้องการ Import ข้อมูลลงรายการขายสินค้า ใช่หรือไม่?", "Question Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
                    bComplete = false;
                    sErrorMessage = "";
                }
            }

            if (bComplete == true)
            {
                try
                {
                    // A failed Open stops the import before any row is touched, and its message is
                    // shown.
                    sqlConnectionPos.Open();
                }
                catch (Exception ex)
                {
                    bComplete = false;
                    sErrorMessage = ex.Message;
                }
            }

            if (bComplete == true)
            {
                // Turns each chosen combo item into a Sheet column name by dropping the
                // 7-character "Column " prefix, so "Column 12" gives "12". The rows are then
                // indexed with that text as the column name. An unassigned mapping leaves an empty
                // string, which later steps treat as not mapped, filling the value from the
                // database or a default instead.
                sFindColumnID = "";
                if (cbID.SelectedIndex > 0)
                {
                    sFindColumnID = cbID.Text.Substring(7);
                }

                sFindColumnProductCode = "";
                if (cbProductCode.SelectedIndex > 0)
                {
                    sFindColumnProductCode = cbProductCode.Text.Substring(7);
                }

                sFindColumnBarcode = "";
                if (cbBarcode.SelectedIndex > 0)
                {
                    sFindColumnBarcode = cbBarcode.Text.Substring(7);
                }

                sFindColumnProductName = "";
                if (cbProductName.SelectedIndex > 0)
                {
                    sFindColumnProductName = cbProductName.Text.Substring(7);
                }

                sFindColumnNumber = "";
                if (cbNumber.SelectedIndex > 0)
                {
                    sFindColumnNumber = cbNumber.Text.Substring(7);
                }

                sFindColumnPriceBD = "";
                if (cbPriceBD.SelectedIndex > 0)
                {
                    sFindColumnPriceBD = cbPriceBD.Text.Substring(7);
                }

                sFindColumnDiscountCash = "";
                if (cbDiscountCash.SelectedIndex > 0)
                {
                    sFindColumnDiscountCash = cbDiscountCash.Text.Substring(7);
                }

                sFindColumnDiscountP = "";
                if (cbDiscountP.SelectedIndex > 0)
                {
                    sFindColumnDiscountP = cbDiscountP.Text.Substring(7);
                }

                try
                {
                    pbPercent.Visible = true;
                    // The bar runs from 0 to the row count. Value is set to the current row index,
                    // so it shows rows started rather than rows finished.
                    pbPercent.Maximum = SheetDataSet.Tables["Sheet"].Rows.Count;
                    pbPercent.Minimum = 0;
                    pbPercent.Value = 0;

                    for (int i = 0; i < SheetDataSet.Tables["Sheet"].Rows.Count; i++)
                    {
                        pbPercent.Value = i;
                        // DoEvents lets the window repaint the bar and title between rows. It also
                        // processes other pending input while the loop runs.
                        Application.DoEvents();

                        Boolean bFoundCustomerPrice = false;

                        //Init Variable
                        bFoundCustomerPrice = false;

                        //Find ID
                        lFindColumnID = 0;
                        // An ID cell that is empty, not a number, or too large for Int32 gives 0,
                        // which skips the ID lookup.
                        if (sFindColumnID != "")
                        {
                            try
                            {
                                lFindColumnID = Convert.ToInt32(SheetDataSet.Tables["Sheet"].Rows[i][sFindColumnID]);
                            }
                            catch
                            {
                                lFindColumnID = 0;
                            }
                        }

                        //Find Product Code
                        sFindColumnProductCodeValue = "";
                        // Text keys are right-trimmed and cut to 50 characters, or 100 for the
                        // name, before they are used as query parameters. Example: a 60-character
                        // barcode is searched by its first 50 characters.
                        if (sFindColumnProductCode != "")
                        {
                            sFindColumnProductCodeValue = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[i][sFindColumnProductCode]).TrimEnd();
                        }
                        if (sFindColumnProductCodeValue.Length > 50)
                        {
                            sFindColumnProductCodeValue = sFindColumnProductCodeValue.Substring(0, 50);
                        }

                        //Find Barcode
                        sFindColumnBarcodeValue = "";
                        if (sFindColumnBarcode != "")
                        {
                            sFindColumnBarcodeValue = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[i][sFindColumnBarcode]).TrimEnd();
                        }
                        if (sFindColumnBarcodeValue.Length > 50)
                        {
                            sFindColumnBarcodeValue = sFindColumnBarcodeValue.Substring(0, 50);
                        }

                        //Find Product Name
                        sFindColumnProductNameValue = "";
                        if (sFindColumnProductName != "")
                        {
                            sFindColumnProductNameValue = Convert.ToString(SheetDataSet.Tables["Sheet"].Rows[i][sFindColumnProductName]).TrimEnd();
                        }
                        if (sFindColumnProductNameValue.Length > 100)
                        {
                            sFindColumnProductNameValue = sFindColumnProductNameValue.Substring(0, 100);
                        }

                        //Find Number
                        dFindNumberValue = 1;
                        // The quantity defaults to 1 when it is unmapped. A mapped cell that does
                        // not convert gives 0, which the quantity rule below rejects. Passing it
                        // through the decimal-places format rounds it to that many places, for
                        // example 2.346 becomes 2.35 if the format keeps two places.
                        if (sFindColumnNumber != "")
                        {
                            try
                            {
                                dFindNumberValue = Convert.ToDecimal(SheetDataSet.Tables["Sheet"].Rows[i][sFindColumnNumber]);
                                dFindNumberValue = Convert.ToDecimal(dFindNumberValue.ToString(myClass.GetDecimalPlacesFormatString()));
                            }
                            catch
                            {
                                dFindNumberValue = 0;
                            }
                        }

                        //Find Price BD
                        dFindPriceBDValue = 0;
                        // Price and discount cells follow the same rule but fall back to 0 when
                        // unmapped or unreadable. A missing price is filled in later from the
                        // database.
                        if (sFindColumnPriceBD != "")
                        {
                            try
                            {
                                dFindPriceBDValue = Convert.ToDecimal(SheetDataSet.Tables["Sheet"].Rows[i][sFindColumnPriceBD]);
                                dFindPriceBDValue = Convert.ToDecimal(dFindPriceBDValue.ToString(myClass.GetDecimalPlacesFormatString()));
                            }
                            catch
                            {
                                dFindPriceBDValue = 0;
                            }
                        }

                        //Find Discount Cash
                        dFindDiscountCashValue = 0;
                        if (sFindColumnDiscountCash != "")
                        {
                            try
                            {
                                dFindDiscountCashValue = Convert.ToDecimal(SheetDataSet.Tables["Sheet"].Rows[i][sFindColumnDiscountCash]);
                                dFindDiscountCashValue = Convert.ToDecimal(dFindDiscountCashValue.ToString(myClass.GetDecimalPlacesFormatString()));
                            }
                            catch
                            {
                                dFindDiscountCashValue = 0;
                            }
                        }

                        //Find Discount P
                        dFindDiscountPValue = 0;
                        if (sFindColumnDiscountP != "")
                        {
                            try
                            {
                                dFindDiscountPValue = Convert.ToDecimal(SheetDataSet.Tables["Sheet"].Rows[i][sFindColumnDiscountP]);
                                dFindDiscountPValue = Convert.ToDecimal(dFindDiscountPValue.ToString(myClass.GetDecimalPlacesFormatString()));
                            }
                            catch
                            {
                                dFindDiscountPValue = 0;
                            }
                        }
                        // Keeps a two-decimal text form of the discount percent for the
                        // DiscountPString column. Later steps replace the number and the text
                        // together.
                        sFindDiscountPValue = dFindDiscountPValue.ToString("#0.00");

                        // Builds the title text from the first non-empty key, in the order name,
                        // barcode, code, ID. The text only shows progress.
                        if (sFindColumnProductNameValue != "")
                        {
                            sProductNameCaptionInFindForm = "Product Name = " + sFindColumnProductNameValue;
                        }
                        else if (sFindColumnBarcodeValue != "")
                        {
                            sProductNameCaptionInFindForm = "Barcode = " + sFindColumnBarcodeValue;
                        }
                        else if (sFindColumnProductCodeValue != "")
                        {
                            sProductNameCaptionInFindForm = "Product Code = " + sFindColumnProductCodeValue;
                        }
                        else if (lFindColumnID > 0)
                        {
                            sProductNameCaptionInFindForm = "Product ID = " + lFindColumnID;
                        }

                        this.Text = "กำลังเพิ่ม Product Name = " + sProductNameCaptionInFindForm;

                        // Per-row reset: no product found yet, a unit factor of 1, whole
                        // quantities only, and -1 as the customer price, meaning no CustomerPrice
                        // row has been read for this line.
                        lFoundPNInDatabase = 0;
                        dUnitRelationToSUnit = 1;
                        bAllowDecimal = false;
                        dCustomerPrice = -1;

                        // Product lookup, tried in order until one step finds a PN: Product by PN
                        // from the ID column, Product by barcode, JoinBarcode by barcode,
                        // ProductUnit by pack barcode, Product by product code, then the Product
                        // with that exact name and the lowest PN. Every step except the
                        // pack-barcode one sets the unit to the product's SUnit with a factor of
                        // 1. The pack step takes the ProductUnit's LUnit and its NumSPerLUnit as
                        // the factor.
                        if (lFoundPNInDatabase == 0)
                        {
                            if (lFindColumnID > 0)
                            {
                                sqlCommandPos.CommandText = "SELECT Product.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM Product WHERE Product.PN = " + lFindColumnID.ToString();
                                sqlReaderPos = sqlCommandPos.ExecuteReader();
                                if (sqlReaderPos.Read())
                                {
                                    // Only the first returned row is read, so if several products
                                    // share a key, the first row the server returns is used.
                                    lFoundPNInDatabase = sqlReaderPos.GetInt32(0);
                                    sDbUnit = sqlReaderPos.GetString(1).TrimEnd();
                                    dUnitRelationToSUnit = 1;
                                }
                                sqlReaderPos.Close();
                            }
                        }

                        if (lFoundPNInDatabase == 0)
                        {
                            if (sFindColumnBarcodeValue != "")
                            {
                                sqlCommandPos.CommandText = "SELECT Product.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM Product WHERE Product.Barcode = @Barcode";
                                sqlCommandPos.Parameters.Clear();
                                sqlCommandPos.Parameters.AddWithValue("@Barcode", sFindColumnBarcodeValue);
                                sqlReaderPos = sqlCommandPos.ExecuteReader();
                                if (sqlReaderPos.Read())
                                {
                                    lFoundPNInDatabase = sqlReaderPos.GetInt32(0);
                                    sDbUnit = sqlReaderPos.GetString(1).TrimEnd();
                                    dUnitRelationToSUnit = 1;
                                }
                                sqlReaderPos.Close();
                            }
                        }

                        if (lFoundPNInDatabase == 0)
                        {
                            if (sFindColumnBarcodeValue != "")
                            {
                                //Main Pack Barcode
                                sqlCommandPos.CommandText = "SELECT JoinBarcode.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM JoinBarcode LEFT OUTER JOIN Product ON JoinBarcode.PN = Product.PN WHERE JoinBarcode.Barcode = @Barcode";
                                sqlCommandPos.Parameters.Clear();
                                sqlCommandPos.Parameters.AddWithValue("@Barcode", sFindColumnBarcodeValue);
                                sqlReaderPos = sqlCommandPos.ExecuteReader();
                                if (sqlReaderPos.Read())
                                {
                                    lFoundPNInDatabase = sqlReaderPos.GetInt32(0);
                                    sDbUnit = sqlReaderPos.GetString(1).TrimEnd();
                                    dUnitRelationToSUnit = 1;
                                }
                                sqlReaderPos.Close();
                            }
                        }

                        if (lFoundPNInDatabase == 0)
                        {
                            if (sFindColumnBarcodeValue != "")
                            {
                                //Other Pack Barcode
                                sqlCommandPos.CommandText = "SELECT ProductUnit.PN,RTRIM(ProductUnit.LUnit) AS 'LUnit',ProductUnit.NumSPerLUnit FROM ProductUnit WHERE ProductUnit.Barcode = @Barcode";
                                sqlCommandPos.Parameters.Clear();
                                sqlCommandPos.Parameters.AddWithValue("@Barcode", sFindColumnBarcodeValue);
                                sqlReaderPos = sqlCommandPos.ExecuteReader();
                                if (sqlReaderPos.Read())
                                {
                                    lFoundPNInDatabase = sqlReaderPos.GetInt32(0);
                                    sDbUnit = sqlReaderPos.GetString(1).TrimEnd();
                                    // Pack example: a barcode stored in ProductUnit with
                                    // NumSPerLUnit 12 makes the line sell in that LUnit, with 12
                                    // as its factor.
                                    dUnitRelationToSUnit = sqlReaderPos.GetDecimal(2);
                                }
                                sqlReaderPos.Close();
                            }
                        }

                        if (lFoundPNInDatabase == 0)
                        {
                            if (sFindColumnProductCodeValue != "")
                            {
                                //Main Code
                                sqlCommandPos.CommandText = "SELECT Product.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM Product WHERE Product.ProductCode = @ProductCode";
                                sqlCommandPos.Parameters.Clear();
                                sqlCommandPos.Parameters.AddWithValue("@ProductCode", sFindColumnProductCodeValue);
                                sqlReaderPos = sqlCommandPos.ExecuteReader();
                                if (sqlReaderPos.Read())
                                {
                                    lFoundPNInDatabase = sqlReaderPos.GetInt32(0);
                                    sDbUnit = sqlReaderPos.GetString(1).TrimEnd();
                                    dUnitRelationToSUnit = 1;
                                }
                                sqlReaderPos.Close();
                            }
                        }

                        if (lFoundPNInDatabase == 0)
                        {
                            if (sFindColumnProductNameValue != "")
                            {
                                sqlCommandPos.CommandText = "SELECT TOP 1 Product.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM Product WHERE Product.Name = @Name ORDER BY Product.PN ASC";
                                sqlCommandPos.Parameters.Clear();
                                sqlCommandPos.Parameters.AddWithValue("@Name", sFindColumnProductNameValue);
                                sqlReaderPos = sqlCommandPos.ExecuteReader();
                                if (sqlReaderPos.Read())
                                {
                                    lFoundPNInDatabase = sqlReaderPos.GetInt32(0);
                                    sDbUnit = sqlReaderPos.GetString(1).TrimEnd();
                                    dUnitRelationToSUnit = 1;
                                }
                                sqlReaderPos.Close();
                            }
                        }

                        if (lFoundPNInDatabase != 0)
                        {
                            // Only rows whose Success cell is already true are priced and checked.
                            // A row that is false here skips all the steps below and is not added,
                            // and its Reason is not changed in this branch.
                            if (Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[i]["Success"]) == true)
                            {
                                // The next item number is the highest existing Item in SellD plus
                                // 1, or 1 when the table is empty. Example: lines numbered 1, 2
                                // and 5 give 6. Each added line is in SellD before the next row,
                                // so numbers keep rising through the import.
                                drAlreadyTemp = SellDDataSet.Tables["SellD"].Select("", "Item DESC");
                                iItem = 1;
                                if (drAlreadyTemp.Length > 0)
                                {
                                    iItem = 1 + Convert.ToInt32(drAlreadyTemp[0]["Item"]);
                                }

                                // The first pricing query matches Product on PN with SUnit equal
                                // to the found unit, and left-joins the ProductPriceD row for
                                // price list iProductPriceID with the same PN and unit and a null
                                // Status. It returns a row only when the found unit is the
                                // product's SUnit, so a pack unit from the ProductUnit barcode
                                // lookup falls through to the second query.
                                sqlCommandPos.CommandText = "SELECT Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',Product.Price1,Product.Price2,Product.Price3,Product.Price4,Product.Price5,Product.MinPrice,Product.NumPrice2,Product.NumPrice3,Product.NumPrice4,"
                                        + "Product.NumPrice5,ProductPriceD.Price1 AS 'GroupPrice1',ProductPriceD.Price2 AS 'GroupPrice2',ProductPriceD.Price3 AS 'GroupPrice3',ProductPriceD.Price4 AS 'GroupPrice4',ProductPriceD.Price5 AS 'GroupPrice5',ProductPriceD.MinPrice AS 'GroupMinPrice',ProductPriceD.NumPrice2 AS 'GroupNumPrice2',ProductPriceD.NumPrice3 AS 'GroupNumPrice3',ProductPriceD.NumPrice4 AS 'GroupNumPrice4',ProductPriceD.NumPrice5 AS 'GroupNumPrice5'"
                                        + ",Product.VolumeID,ProductPriceD.VolumeID AS 'ProductPriceVolumeID',RTRIM(Product.MDiscountP1String) AS 'MDiscountP1String',RTRIM(Product.MDiscountP2String) AS 'MDiscountP2String',RTRIM(Product.MDiscountP3String) AS 'MDiscountP3String',Product.GroupID,Product.BrandID,CAST (Product.VatStatus AS BIT) AS 'VatStatus',CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint',Product.Point,CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',RTRIM(Product.PicName) AS 'PicName' FROM Product "
                                        + "LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN  ProductPriceD ON Product.PN = ProductPriceD.PN  AND Product.SUnit = ProductPriceD.Unit AND ProductPriceD.ID = " + iProductPriceID.ToString() + " AND ProductPriceD.Status is null WHERE Product.PN = " + lFoundPNInDatabase.ToString() + " AND Product.SUnit = @Unit";
                                sqlCommandPos.Parameters.Clear();
                                sqlCommandPos.Parameters.AddWithValue("@Unit", sDbUnit);
                                sqlReaderPos = sqlCommandPos.ExecuteReader();
                                if (sqlReaderPos.Read())
                                {
                                    // The row's code, barcode and name are overwritten with the
                                    // database values, so the added line carries the product's own
                                    // data rather than the sheet text. A null code or barcode
                                    // becomes an empty string.
                                    ordPOS = sqlReaderPos.GetOrdinal("PN"); lFoundPNInDatabase = sqlReaderPos.GetInt32(ordPOS);
                                    ordPOS = sqlReaderPos.GetOrdinal("ProductCode"); 
                                    sFindColumnProductCodeValue = ""; 
                                    if (!sqlReaderPos.IsDBNull(ordPOS))
                                    {
                                        sFindColumnProductCodeValue = sqlReaderPos.GetString(ordPOS).TrimEnd();
                                    }
                                    ordPOS = sqlReaderPos.GetOrdinal("Barcode"); 
                                    sFindColumnBarcodeValue = ""; 
                                    if (!sqlReaderPos.IsDBNull(ordPOS))
                                    {
                                        sFindColumnBarcodeValue = sqlReaderPos.GetString(ordPOS).TrimEnd();
                                    }
                                    ordPOS = sqlReaderPos.GetOrdinal("Name"); sFindColumnProductNameValue = sqlReaderPos.GetString(ordPOS).TrimEnd();
                                    ordPOS = sqlReaderPos.GetOrdinal("ProductColorName");
                                    if (!sqlReaderPos.IsDBNull(ordPOS))
                                    {
                                        sProductColorName = sqlReaderPos.GetString(ordPOS).TrimEnd();
                                    }
                                    else
                                    {
                                        sProductColorName = "";
                                    }
                                    ordPOS = sqlReaderPos.GetOrdinal("ProductSizeName");
                                    if (!sqlReaderPos.IsDBNull(ordPOS))
                                    {
                                        sProductSizeName = sqlReaderPos.GetString(ordPOS).TrimEnd();
                                    }
                                    else
                                    {
                                        sProductSizeName = "";
                                    }

                                    ordPOS = sqlReaderPos.GetOrdinal("SUnit"); sUnitName = sqlReaderPos.GetString(ordPOS).TrimEnd();
                                    sDbUnit = sUnitName;
                                    ordPOS = sqlReaderPos.GetOrdinal("GroupPrice1");
                                    // A null GroupPrice1 means no matching price-list row, so all
                                    // prices, the NumPrice values and the volume ID come from the
                                    // product itself. Otherwise every one of them comes from the
                                    // price-list row, so the two sources are never mixed within a
                                    // line.
                                    if (sqlReaderPos.IsDBNull(ordPOS) == true)
                                    {
                                        ordPOS = sqlReaderPos.GetOrdinal("Price1"); dProductPrice1 = sqlReaderPos.GetDecimal(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("Price2"); dProductPrice2 = sqlReaderPos.GetDecimal(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("Price3"); dProductPrice3 = sqlReaderPos.GetDecimal(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("Price4"); dProductPrice4 = sqlReaderPos.GetDecimal(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("Price5"); dProductPrice5 = sqlReaderPos.GetDecimal(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("MinPrice"); dProductMinPrice = sqlReaderPos.GetDecimal(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("NumPrice2"); dProductNumPrice2 = sqlReaderPos.GetDecimal(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("NumPrice3"); dProductNumPrice3 = sqlReaderPos.GetDecimal(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("NumPrice4"); dProductNumPrice4 = sqlReaderPos.GetDecimal(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("NumPrice5"); dProductNumPrice5 = sqlReaderPos.GetDecimal(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("VolumeID");
                                        if (!sqlReaderPos.IsDBNull(ordPOS))
                                        {
                                            lProductVolumeID = sqlReaderPos.GetInt32(ordPOS);
                                        }
                                        else
                                        {
                                            lProductVolumeID = 0;
                                        }
                                    }
                                    else
                                    {
                                        ordPOS = sqlReaderPos.GetOrdinal("GroupPrice1"); dProductPrice1 = sqlReaderPos.GetDecimal(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("GroupPrice2"); dProductPrice2 = sqlReaderPos.GetDecimal(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("GroupPrice3"); dProductPrice3 = sqlReaderPos.GetDecimal(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("GroupPrice4"); dProductPrice4 = sqlReaderPos.GetDecimal(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("GroupPrice5"); dProductPrice5 = sqlReaderPos.GetDecimal(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("GroupMinPrice"); dProductMinPrice = sqlReaderPos.GetDecimal(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("GroupNumPrice2"); dProductNumPrice2 = sqlReaderPos.GetDecimal(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("GroupNumPrice3"); dProductNumPrice3 = sqlReaderPos.GetDecimal(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("GroupNumPrice4"); dProductNumPrice4 = sqlReaderPos.GetDecimal(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("GroupNumPrice5"); dProductNumPrice5 = sqlReaderPos.GetDecimal(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("ProductPriceVolumeID");
                                        if (!sqlReaderPos.IsDBNull(ordPOS))
                                        {
                                            lProductVolumeID = sqlReaderPos.GetInt32(ordPOS);
                                        }
                                        else
                                        {
                                            lProductVolumeID = 0;
                                        }
                                    }

                                    // The member level chooses one of three discount strings. For
                                    // other levels sDiscountPString keeps its current value,
                                    // "0.00" on the first row. GetRealDiscountPercentFromString
                                    // turns it into the number used as the default discount.
                                    if (m_lMemberLevel == 1)
                                    {
                                        ordPOS = sqlReaderPos.GetOrdinal("MDiscountP1String"); sDiscountPString = sqlReaderPos.GetString(ordPOS).TrimEnd();
                                    }
                                    else if (m_lMemberLevel == 2)
                                    {
                                        ordPOS = sqlReaderPos.GetOrdinal("MDiscountP2String"); sDiscountPString = sqlReaderPos.GetString(ordPOS).TrimEnd();
                                    }
                                    else if (m_lMemberLevel == 3)
                                    {
                                        ordPOS = sqlReaderPos.GetOrdinal("MDiscountP3String"); sDiscountPString = sqlReaderPos.GetString(ordPOS).TrimEnd();
                                    }
                                    dDiscountP = myClass.GetRealDiscountPercentFromString(sDiscountPString);
                                    ordPOS = sqlReaderPos.GetOrdinal("GroupID"); lGroupID = sqlReaderPos.GetInt32(ordPOS);
                                    ordPOS = sqlReaderPos.GetOrdinal("BrandID"); lBrandID = sqlReaderPos.GetInt32(ordPOS);
                                    ordPOS = sqlReaderPos.GetOrdinal("VatStatus"); bVatStatus = sqlReaderPos.GetBoolean(ordPOS);
                                    ordPOS = sqlReaderPos.GetOrdinal("CanCollectPoint"); bCanCollectPoint = sqlReaderPos.GetBoolean(ordPOS);
                                    ordPOS = sqlReaderPos.GetOrdinal("Point"); dPoint = sqlReaderPos.GetDecimal(ordPOS);
                                    ordPOS = sqlReaderPos.GetOrdinal("AllowDecimal"); bAllowDecimal = sqlReaderPos.GetBoolean(ordPOS);
                                    ordPOS = sqlReaderPos.GetOrdinal("PicName");
                                    if (!sqlReaderPos.IsDBNull(ordPOS))
                                    {
                                        sPicName = sqlReaderPos.GetString(ordPOS).TrimEnd();
                                    }
                                    else
                                    {
                                        sPicName = "";
                                    }
                                    // Marks that the first query returned a row, which skips the
                                    // second query. The flag is reset at the start of each row.
                                    bFoundCustomerPrice = true;
                                }
                                sqlReaderPos.Close();

                                // The second pricing query takes the same columns from ProductUnit
                                // for the PN, with LUnit equal to the found unit and the
                                // price-list join on that unit. It also reloads NumSPerLUnit as
                                // the factor, and reads Product.SUnit into sUnitName for the
                                // fractional-unit message.
                                if (bFoundCustomerPrice == false)
                                {
                                    sqlCommandPos.CommandText = "SELECT ProductUnit.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(ProductUnit.LUnit) AS 'LUnit',ProductUnit.NumSPerLUnit,ProductUnit.Price1,ProductUnit.Price2,ProductUnit.Price3,ProductUnit.Price4,ProductUnit.Price5,ProductUnit.MinPrice,ProductUnit.NumPrice2,ProductUnit.NumPrice3,ProductUnit.NumPrice4,"
                                        + "ProductUnit.NumPrice5,ProductPriceD.Price1 AS 'GroupPrice1',ProductPriceD.Price2 AS 'GroupPrice2',ProductPriceD.Price3 AS 'GroupPrice3',ProductPriceD.Price4 AS 'GroupPrice4',ProductPriceD.Price5 AS 'GroupPrice5',ProductPriceD.MinPrice AS 'GroupMinPrice',ProductPriceD.NumPrice2 AS 'GroupNumPrice2',ProductPriceD.NumPrice3 AS 'GroupNumPrice3',ProductPriceD.NumPrice4 AS 'GroupNumPrice4',ProductPriceD.NumPrice5 AS 'GroupNumPrice5'"
                                        + ",ProductUnit.VolumeID,ProductPriceD.VolumeID AS 'ProductPriceVolumeID',RTRIM(Product.MDiscountP1String) AS 'MDiscountP1String',RTRIM(Product.MDiscountP2String) AS 'MDiscountP2String',RTRIM(Product.MDiscountP3String) AS 'MDiscountP3String',Product.GroupID,Product.BrandID,CAST (Product.VatStatus AS BIT) AS 'VatStatus',CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint',Product.Point,CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',Product.SUnit,RTRIM(Product.PicName) AS 'PicName' FROM ProductUnit "
                                        + "LEFT OUTER JOIN Product ON Product.PN = ProductUnit.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID "
                                           + "LEFT OUTER JOIN  ProductPriceD ON ProductUnit.PN = ProductPriceD.PN  AND ProductUnit.LUnit = ProductPriceD.Unit  AND ProductPriceD.ID = " + iProductPriceID.ToString() + "  AND ProductPriceD.Status is null WHERE  ProductUnit.PN = " + lFoundPNInDatabase.ToString() + " AND ProductUnit.LUnit = @Unit";
                                    sqlCommandPos.Parameters.Clear();
                                    sqlCommandPos.Parameters.AddWithValue("@Unit", sDbUnit);
                                    sqlReaderPos = sqlCommandPos.ExecuteReader();
                                    if (sqlReaderPos.Read())
                                    {
                                        ordPOS = sqlReaderPos.GetOrdinal("PN"); lFoundPNInDatabase = sqlReaderPos.GetInt32(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("ProductCode");
                                        sFindColumnProductCodeValue = "";
                                        if (!sqlReaderPos.IsDBNull(ordPOS))
                                        {
                                            sFindColumnProductCodeValue = sqlReaderPos.GetString(ordPOS).TrimEnd();
                                        }
                                        ordPOS = sqlReaderPos.GetOrdinal("Barcode");
                                        sFindColumnBarcodeValue = "";
                                        if (!sqlReaderPos.IsDBNull(ordPOS))
                                        {
                                            sFindColumnBarcodeValue = sqlReaderPos.GetString(ordPOS).TrimEnd();
                                        }
                                        ordPOS = sqlReaderPos.GetOrdinal("Name"); sFindColumnProductNameValue = sqlReaderPos.GetString(ordPOS).TrimEnd();
                                        ordPOS = sqlReaderPos.GetOrdinal("ProductColorName");
                                        if (!sqlReaderPos.IsDBNull(ordPOS))
                                        {
                                            sProductColorName = sqlReaderPos.GetString(ordPOS).TrimEnd();
                                        }
                                        else
                                        {
                                            sProductColorName = "";
                                        }
                                        ordPOS = sqlReaderPos.GetOrdinal("ProductSizeName");
                                        if (!sqlReaderPos.IsDBNull(ordPOS))
                                        {
                                            sProductSizeName = sqlReaderPos.GetString(ordPOS).TrimEnd();
                                        }
                                        else
                                        {
                                            sProductSizeName = "";
                                        }
                                        ordPOS = sqlReaderPos.GetOrdinal("LUnit"); sDbUnit = sqlReaderPos.GetString(ordPOS).TrimEnd();
                                        ordPOS = sqlReaderPos.GetOrdinal("NumSPerLUnit"); dUnitRelationToSUnit = sqlReaderPos.GetDecimal(ordPOS);

                                        ordPOS = sqlReaderPos.GetOrdinal("GroupPrice1");
                                        if (sqlReaderPos.IsDBNull(ordPOS) == true)
                                        {
                                            ordPOS = sqlReaderPos.GetOrdinal("Price1"); dProductPrice1 = sqlReaderPos.GetDecimal(ordPOS);
                                            ordPOS = sqlReaderPos.GetOrdinal("Price2"); dProductPrice2 = sqlReaderPos.GetDecimal(ordPOS);
                                            ordPOS = sqlReaderPos.GetOrdinal("Price3"); dProductPrice3 = sqlReaderPos.GetDecimal(ordPOS);
                                            ordPOS = sqlReaderPos.GetOrdinal("Price4"); dProductPrice4 = sqlReaderPos.GetDecimal(ordPOS);
                                            ordPOS = sqlReaderPos.GetOrdinal("Price5"); dProductPrice5 = sqlReaderPos.GetDecimal(ordPOS);
                                            ordPOS = sqlReaderPos.GetOrdinal("MinPrice"); dProductMinPrice = sqlReaderPos.GetDecimal(ordPOS);
                                            ordPOS = sqlReaderPos.GetOrdinal("NumPrice2"); dProductNumPrice2 = sqlReaderPos.GetDecimal(ordPOS);
                                            ordPOS = sqlReaderPos.GetOrdinal("NumPrice3"); dProductNumPrice3 = sqlReaderPos.GetDecimal(ordPOS);
                                            ordPOS = sqlReaderPos.GetOrdinal("NumPrice4"); dProductNumPrice4 = sqlReaderPos.GetDecimal(ordPOS);
                                            ordPOS = sqlReaderPos.GetOrdinal("NumPrice5"); dProductNumPrice5 = sqlReaderPos.GetDecimal(ordPOS);
                                            ordPOS = sqlReaderPos.GetOrdinal("VolumeID");
                                            if (!sqlReaderPos.IsDBNull(ordPOS))
                                            {
                                                lProductVolumeID = sqlReaderPos.GetInt32(ordPOS);
                                            }
                                            else
                                            {
                                                lProductVolumeID = 0;
                                            }
                                        }
                                        else
                                        {
                                            ordPOS = sqlReaderPos.GetOrdinal("GroupPrice1"); dProductPrice1 = sqlReaderPos.GetDecimal(ordPOS);
                                            ordPOS = sqlReaderPos.GetOrdinal("GroupPrice2"); dProductPrice2 = sqlReaderPos.GetDecimal(ordPOS);
                                            ordPOS = sqlReaderPos.GetOrdinal("GroupPrice3"); dProductPrice3 = sqlReaderPos.GetDecimal(ordPOS);
                                            ordPOS = sqlReaderPos.GetOrdinal("GroupPrice4"); dProductPrice4 = sqlReaderPos.GetDecimal(ordPOS);
                                            ordPOS = sqlReaderPos.GetOrdinal("GroupPrice5"); dProductPrice5 = sqlReaderPos.GetDecimal(ordPOS);
                                            ordPOS = sqlReaderPos.GetOrdinal("GroupMinPrice"); dProductMinPrice = sqlReaderPos.GetDecimal(ordPOS);
                                            ordPOS = sqlReaderPos.GetOrdinal("GroupNumPrice2"); dProductNumPrice2 = sqlReaderPos.GetDecimal(ordPOS);
                                            ordPOS = sqlReaderPos.GetOrdinal("GroupNumPrice3"); dProductNumPrice3 = sqlReaderPos.GetDecimal(ordPOS);
                                            ordPOS = sqlReaderPos.GetOrdinal("GroupNumPrice4"); dProductNumPrice4 = sqlReaderPos.GetDecimal(ordPOS);
                                            ordPOS = sqlReaderPos.GetOrdinal("GroupNumPrice5"); dProductNumPrice5 = sqlReaderPos.GetDecimal(ordPOS);
                                            ordPOS = sqlReaderPos.GetOrdinal("ProductPriceVolumeID");
                                            if (!sqlReaderPos.IsDBNull(ordPOS))
                                            {
                                                lProductVolumeID = sqlReaderPos.GetInt32(ordPOS);
                                            }
                                            else
                                            {
                                                lProductVolumeID = 0;
                                            }
                                        }
                                        if (m_lMemberLevel == 1)
                                        {
                                            ordPOS = sqlReaderPos.GetOrdinal("MDiscountP1String"); sDiscountPString = sqlReaderPos.GetString(ordPOS).TrimEnd();
                                        }
                                        else if (m_lMemberLevel == 2)
                                        {
                                            ordPOS = sqlReaderPos.GetOrdinal("MDiscountP2String"); sDiscountPString = sqlReaderPos.GetString(ordPOS).TrimEnd();
                                        }
                                        else if (m_lMemberLevel == 3)
                                        {
                                            ordPOS = sqlReaderPos.GetOrdinal("MDiscountP3String"); sDiscountPString = sqlReaderPos.GetString(ordPOS).TrimEnd();
                                        }
                                        dDiscountP = myClass.GetRealDiscountPercentFromString(sDiscountPString);
                                        ordPOS = sqlReaderPos.GetOrdinal("GroupID"); lGroupID = sqlReaderPos.GetInt32(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("BrandID"); lBrandID = sqlReaderPos.GetInt32(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("VatStatus"); bVatStatus = sqlReaderPos.GetBoolean(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("CanCollectPoint"); bCanCollectPoint = sqlReaderPos.GetBoolean(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("Point"); dPoint = sqlReaderPos.GetDecimal(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("AllowDecimal"); bAllowDecimal = sqlReaderPos.GetBoolean(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("SUnit"); sUnitName = sqlReaderPos.GetString(ordPOS).TrimEnd();
                                        ordPOS = sqlReaderPos.GetOrdinal("PicName");
                                        if (!sqlReaderPos.IsDBNull(ordPOS))
                                        {
                                            sPicName = sqlReaderPos.GetString(ordPOS).TrimEnd();
                                        }
                                        else
                                        {
                                            sPicName = "";
                                        }
                                        bFoundCustomerPrice = true;
                                    }
                                    else
                                    {
                                        // Neither query found the unit for this product, so the
                                        // row fails with the unit name in its reason, and every
                                        // later step skips it.
                                        SheetDataSet.Tables["Sheet"].Rows[i]["Success"] = false;
                                        SheetDataSet.Tables["Sheet"].Rows[i]["Reason"] = "ไม่พบหน่วย [" + sDbUnit + "] ในระบบ";
                                    }
                                    sqlReaderPos.Close();
                                }
                            }

                            //Check
                            if (Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[i]["Success"]) == true)
                            {
                                // Validation rules follow, each run only while Success is still
                                // true, so the first failing rule sets the Reason. In order:
                                // quantity above 0, price not negative, cash discount not
                                // negative, discount percent from 0 up to but not including 100, a
                                // whole quantity for products without decimals, the same decimals
                                // flag as this product's existing lines, and a whole unit factor
                                // for such products. Example: quantity 1.5 for a product with
                                // AllowDecimal false fails on the whole-quantity rule.
                                if (dFindNumberValue <= 0)
                                {
                                    SheetDataSet.Tables["Sheet"].Rows[i]["Success"] = false;
                                    SheetDataSet.Tables["Sheet"].Rows[i]["Reason"] = "จำนวนต้องมากกว่า 0";
                                }
                            }

                            if (Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[i]["Success"]) == true)
                            {
                                if (dFindPriceBDValue < 0)
                                {
                                    SheetDataSet.Tables["Sheet"].Rows[i]["Success"] = false;
                                    SheetDataSet.Tables["Sheet"].Rows[i]["Reason"] = "ราคาขายก่อนลด ต้องมากกว่าหรือเท่ากับ 0";
                                }
                            }
                            
                            if (Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[i]["Success"]) == true)
                            {
                                if (dFindDiscountCashValue < 0)
                                {
                                    SheetDataSet.Tables["Sheet"].Rows[i]["Success"] = false;
                                    SheetDataSet.Tables["Sheet"].Rows[i]["Reason"] = "ส่วนลดเงินสด ต้องมากกว่าหรือเท่ากับ 0";
                                }
                            }
                            if (Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[i]["Success"]) == true)
                            {
                                if (dFindDiscountPValue < 0)
                                {
                                    SheetDataSet.Tables["Sheet"].Rows[i]["Success"] = false;
                                    SheetDataSet.Tables["Sheet"].Rows[i]["Reason"] = "ส่วนลด % ต้องมากกว่าหรือเท่ากับ 0";
                                }
                            }
                            if (Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[i]["Success"]) == true)
                            {
                                if (dFindDiscountPValue >= 100)
                                {
                                    SheetDataSet.Tables["Sheet"].Rows[i]["Success"] = false;
                                    SheetDataSet.Tables["Sheet"].Rows[i]["Reason"] = "ส่วนลด % ต้องน้อยกว่า 100";
                                }
                            }

                            if (Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[i]["Success"]) == true)
                            {
                                if (bAllowDecimal == false)
                                {
                                    if (myClass.IsInteger(dFindNumberValue) == false)
                                    {
                                        SheetDataSet.Tables["Sheet"].Rows[i]["Success"] = false;
                                        SheetDataSet.Tables["Sheet"].Rows[i]["Reason"] = "สินค้ามีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม แต่จำนวนที่ป้อนมา = " + dFindNumberValue.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " เป็นเลขทศนิยม";
                                    }
                                }
                            }

                            if (Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[i]["Success"]) == true)
                            {
                                if (bAllowDecimal == true)
                                {
                                    // Looks for existing sale lines of the same PN whose
                                    // AllowDecimal differs from this product's flag. Any match
                                    // fails the row, so lines of one product never mix both flags.
                                    drAlreadyTemp = SellDDataSet.Tables["SellD"].Select("PN = " + lFoundPNInDatabase.ToString() + " AND AllowDecimal = false");
                                }
                                else
                                {
                                    drAlreadyTemp = SellDDataSet.Tables["SellD"].Select("PN = " + lFoundPNInDatabase.ToString() + " AND AllowDecimal = true");
                                }
                                if (drAlreadyTemp.Length > 0)
                                {
                                    SheetDataSet.Tables["Sheet"].Rows[i]["Success"] = false;
                                    SheetDataSet.Tables["Sheet"].Rows[i]["Reason"] = "สินค้า มีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม";
                                }
                            }

                            if (Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[i]["Success"]) == true)
                            {
                                // A whole-quantity product sold in a pack with a fractional
                                // factor, such as NumSPerLUnit 2.5, fails, because the quantity in
                                // base units would not be whole.
                                if ((bAllowDecimal == false) && (myClass.IsInteger(dUnitRelationToSUnit) == false))
                                {
                                    SheetDataSet.Tables["Sheet"].Rows[i]["Success"] = false;
                                    SheetDataSet.Tables["Sheet"].Rows[i]["Reason"] = "สินค้า มีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม แต่หน่วย ที่ป้อนคือ " + sDbUnit + " = " + dUnitRelationToSUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sUnitName + " ซึ่งเป็นทศนิยม!";
                                }
                            }

                            if (Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[i]["Success"]) == true)
                            {
                                //Find Default Discount P
                                if (sFindColumnDiscountP == "")
                                {
                                    // When no discount-percent column is mapped, a positive member
                                    // discount becomes the line's discount, number and text
                                    // together. A zero member discount leaves the 0.00 default.
                                    if (dDiscountP > 0)
                                    {
                                        dFindDiscountPValue = dDiscountP;
                                        sFindDiscountPValue = sDiscountPString;
                                    }
                                }
                            }

                            if (Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[i]["Success"]) == true)
                            {
                                // Stock is read only when negative stock is not allowed or stock
                                // is shown on the sale lines. The SUMs return a single row. When
                                // no stock rows match, the sums are NULL and the three stock
                                // values stay 0.
                                if ((myClass.bCanUseStockNegative == false) || (iSellShowNumStock == 1))
                                {
                                    // The date is written as month-day-year with 23:59:59.99 from
                                    // the parent's date picker, so only stock entries usable by
                                    // the end of that day are counted.
                                    sqlCommandPos.CommandText = "SELECT SUM(Number),SUM(NumberNS),SUM(NumberS) FROM Stock WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND PN=" + lFoundPNInDatabase.ToString() + " AND CanUseTime<='" + fParent.dpDate.Value.Month.ToString() + "-" + fParent.dpDate.Value.Day.ToString() + "-" + fParent.dpDate.Value.Year.ToString() + " 23:59:59.99'";
                                    dNumStock = 0;
                                    dNumStockNS = 0;
                                    dNumStockS = 0;
                                    sqlReaderPos = sqlCommandPos.ExecuteReader();
                                    while (sqlReaderPos.Read())
                                    {
                                        if (!sqlReaderPos.IsDBNull(0))
                                        {
                                            dTemp = sqlReaderPos.GetDecimal(0);
                                            dNumStock = Convert.ToDecimal(dTemp.ToString(myClass.GetDecimalPlacesFormatString()));

                                            dTemp = sqlReaderPos.GetDecimal(1);
                                            dNumStockNS = Convert.ToDecimal(dTemp.ToString(myClass.GetDecimalPlacesFormatString()));

                                            dTemp = sqlReaderPos.GetDecimal(2);
                                            dNumStockS = Convert.ToDecimal(dTemp.ToString(myClass.GetDecimalPlacesFormatString()));
                                        }
                                    }
                                    sqlReaderPos.Close();
                                }
                            }

                            if (Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[i]["Success"]) == true)
                            {
                                // A positive volume ID replaces the four NumPrice values with
                                // those of the ProductVolume row before volume pricing below. If
                                // no such row exists, the product or price-list values stay.
                                if (lProductVolumeID > 0)
                                {
                                    sqlCommandPos.CommandText = "SELECT ProductVolume.NumPrice2,ProductVolume.NumPrice3,ProductVolume.NumPrice4,ProductVolume.NumPrice5 FROM ProductVolume  WHERE ProductVolume.ID = " + lProductVolumeID.ToString();
                                    sqlReaderPos = sqlCommandPos.ExecuteReader();
                                    if (sqlReaderPos.Read())
                                    {
                                        ordPOS = sqlReaderPos.GetOrdinal("NumPrice2"); 
                                        dProductNumPrice2 = sqlReaderPos.GetDecimal(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("NumPrice3"); 
                                        dProductNumPrice3 = sqlReaderPos.GetDecimal(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("NumPrice4"); 
                                        dProductNumPrice4 = sqlReaderPos.GetDecimal(ordPOS);
                                        ordPOS = sqlReaderPos.GetOrdinal("NumPrice5"); 
                                        dProductNumPrice5 = sqlReaderPos.GetDecimal(ordPOS);
                                    }
                                    sqlReaderPos.Close();
                                }
                            }

                            if (Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[i]["Success"]) == true)
                            {
                                //Find PriceBD
                                if (sFindColumnPriceBD == "")
                                {
                                    // Only when no price column is mapped. The parent's price type
                                    // 0 to 4 picks Price1 to Price5, then GetVolumePrice is asked
                                    // for a quantity-based price, which is used only when lower.
                                    // Example: Price2 chosen at 100 and a volume price of 90 for
                                    // this quantity gives 90, while a volume price of 110 is
                                    // ignored. A price-type index outside 0 to 4 leaves
                                    // dDefaultPrice as it was.
                                    if (fParent.cbPriceType.SelectedIndex == 0)
                                    {
                                        dDefaultPrice = dProductPrice1;
                                    }
                                    else if (fParent.cbPriceType.SelectedIndex == 1)
                                    {
                                        dDefaultPrice = dProductPrice2;
                                    }
                                    else if (fParent.cbPriceType.SelectedIndex == 2)
                                    {
                                        dDefaultPrice = dProductPrice3;
                                    }
                                    else if (fParent.cbPriceType.SelectedIndex == 3)
                                    {
                                        dDefaultPrice = dProductPrice4;
                                    }
                                    else if (fParent.cbPriceType.SelectedIndex == 4)
                                    {
                                        dDefaultPrice = dProductPrice5;
                                    }

                                    if (myClass.GetVolumePrice(dFindNumberValue, dProductPrice1, dProductPrice2, dProductPrice3, dProductPrice4, dProductPrice5, dProductNumPrice2, dProductNumPrice3, dProductNumPrice4, dProductNumPrice5, out dVolumePrice) == true)
                                    {
                                        if (dVolumePrice < dDefaultPrice)
                                        {
                                            dDefaultPrice = dVolumePrice;
                                        }
                                    }

                                    dFindPriceBDValue = dDefaultPrice;

                                    // With the last-sell-price option on and a customer above 1, a
                                    // previous sale of this product and unit to the same customer
                                    // replaces the price, cash discount and discount percent,
                                    // overriding the member discount set earlier.
                                    if (iSellUseLastSellPrice == 1)
                                    {
                                        if (this.lCustomerNumber > 1)
                                        {
                                            decimal dSellPriceTemp = 0;
                                            decimal dDiscountCashTemp = 0;
                                            decimal dDiscountPTemp = 0;
                                            string sDiscountPStringTemp = dFindDiscountPValue.ToString(myClass.GetDecimalPlacesFormatString());
                                            decimal dSumPriceLineTemp = 0;
                                            decimal dPriceTemp = 0;

                                            //Find from sell
                                            if (myClass.GetLastSellDPrice(lFoundPNInDatabase, sDbUnit, this.lCustomerNumber, out dSellPriceTemp, out dDiscountCashTemp, out sDiscountPStringTemp, out dDiscountPTemp, out dSumPriceLineTemp, out dPriceTemp) == true)
                                            {
                                                dFindPriceBDValue = Convert.ToDecimal(dSellPriceTemp.ToString(myClass.GetDecimalPlacesFormatString()));
                                                dFindDiscountCashValue = Convert.ToDecimal(dDiscountCashTemp.ToString(myClass.GetDecimalPlacesFormatString()));
                                                dFindDiscountPValue = dDiscountPTemp;
                                                sFindDiscountPValue = sDiscountPStringTemp;
                                            }
                                        }
                                    }
                                }
                            }

                            if (Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[i]["Success"]) == true)
                            {
                                //Find Discount P
                                if (sFindColumnDiscountP == "" || (sFindColumnPriceBD == ""))
                                {
                                    // Runs when either the price or the discount percent is
                                    // unmapped and a customer is set. From the first CustomerPrice
                                    // row with a null Status for this product, customer and unit,
                                    // it fills only the unmapped fields: the price, or the
                                    // discount number and text. It runs after the last-sell-price
                                    // step, so a customer price wins over both the last sale and
                                    // the member discount. dCustomerPrice keeps the found price
                                    // for the parent's CustomerPrice column and stays -1 when no
                                    // row exists.
                                    if (this.lCustomerNumber > 0)
                                    {
                                        //Find From Customer
                                        sqlCommandPos.CommandText = "SELECT CustomerPrice.Price,CustomerPrice.DiscountPString,CustomerPrice.DiscountP FROM CustomerPrice WHERE CustomerPrice.PN = " + lFoundPNInDatabase.ToString() + " AND CustomerPrice.CustomerNumber = " + this.lCustomerNumber.ToString() + " AND CustomerPrice.LUnit = @Unit AND CustomerPrice.Status IS NULL ";
                                        sqlCommandPos.Parameters.Clear();
                                        sqlCommandPos.Parameters.AddWithValue("@Unit", sDbUnit);
                                        sqlReaderPos = sqlCommandPos.ExecuteReader();
                                        if (sqlReaderPos.HasRows == true)
                                        {
                                            if (sqlReaderPos.Read())
                                            {
                                                dCustomerPrice = sqlReaderPos.GetDecimal(0);
                                                sPriceDefaultWhenFoundEmpty = sqlReaderPos.GetString(1).TrimEnd();
                                                dTemp = sqlReaderPos.GetDecimal(2);

                                                if (sFindColumnPriceBD == "")
                                                {
                                                    dFindPriceBDValue = dCustomerPrice;
                                                }
                                                if (sFindColumnDiscountP == "")
                                                {
                                                    dFindDiscountPValue = dTemp;
                                                    sFindDiscountPValue = sPriceDefaultWhenFoundEmpty;
                                                }
                                            }
                                        }
                                        sqlReaderPos.Close();
                                    }
                                }
                            }
                            //End Find

                            if (Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[i]["Success"]) == true)
                            {
                                //Calculate price
                                dTotalDiscountAmount = dFindPriceBDValue * (100 - dFindDiscountPValue) / 100;
                                // Net unit price = price × (100 − percent) / 100 − cash discount.
                                // Example: price 200 with 10 % and cash 5 gives 200 × 90 / 100 =
                                // 180, then 175. A negative result, such as price 10 with cash 15,
                                // fails the row.
                                dTotalDiscountAmount = dTotalDiscountAmount - dFindDiscountCashValue;
                                if (dTotalDiscountAmount < 0)
                                {
                                    SheetDataSet.Tables["Sheet"].Rows[i]["Success"] = false;
                                    SheetDataSet.Tables["Sheet"].Rows[i]["Reason"] = "ราคาหลังหักส่วนลดต้องมากกว่าหรือเท่ากับ 0";
                                }
                            }

                            if (Convert.ToBoolean(SheetDataSet.Tables["Sheet"].Rows[i]["Success"]) == true)
                            {
                                //Calculate price
                                if (iCalculateAccurateSumPriceLine == 0)
                                {
                                    // In the default mode the unit price is rounded before
                                    // multiplying. With two places, 33.333 becomes 33.33 and three
                                    // units give 99.99, while the accurate mode gives 33.333 × 3 =
                                    // 99.999, rounded to 100.00. The unit price stored on the line
                                    // is rounded in both modes.
                                    dTotalDiscountAmount = Convert.ToDecimal(dTotalDiscountAmount.ToString(myClass.GetDecimalPlacesFormatString()));
                                }
                                dSumPriceLine = dTotalDiscountAmount * dFindNumberValue;
                                dSumPriceLine = Convert.ToDecimal(dSumPriceLine.ToString(myClass.GetDecimalPlacesFormatString()));
                                dTotalDiscountAmount = Convert.ToDecimal(dTotalDiscountAmount.ToString(myClass.GetDecimalPlacesFormatString()));

                                // The last buy prices go only to the parent's Product row, and
                                // SellD does not receive them.
                                myClass.GetLastBuyPrice(lFoundPNInDatabase, out dLastBuyPriceBV, out dLastBuyPriceAV);

                                // With stock shown, GetNumAlert gives the branch's minimum
                                // quantity for the product. A result of -1 means none is set and
                                // is stored as inactive with 0.
                                if (iSellShowNumStock == 1)
                                {
                                    dMinNumber = myClass.GetNumAlert(lFoundPNInDatabase, myClass.BranchNumber);
                                    if (dMinNumber == -1)
                                    {
                                        bActiveMin = false;
                                        dMinNumber = 0;
                                    }
                                    else
                                    {
                                        bActiveMin = true;
                                    }
                                }

                                // The same line is added twice with the same Item number. One copy
                                // goes to SellD. The other goes to the parent's Product table,
                                // which also receives the price tiers, volume ID, customer price,
                                // last buy prices and picture name.
                                drTemp = SellDDataSet.Tables["SellD"].NewRow();
                                drTemp["Type"] = 0;
                                drTemp["Item"] = iItem;
                                drTemp["SItem"] = 0;
                                drTemp["LineText"] = null;
                                drTemp["PN"] = lFoundPNInDatabase;
                                drTemp["ProductCode"] = sFindColumnProductCodeValue;
                                drTemp["Barcode"] = sFindColumnBarcodeValue;
                                drTemp["Name"] = sFindColumnProductNameValue;
                                drTemp["ProductColorName"] = sProductColorName;
                                drTemp["ProductSizeName"] = sProductSizeName;
                                drTemp["Number"] = dFindNumberValue;
                                drTemp["LUnit"] = sDbUnit;
                                drTemp["NumSPerLUnit"] = dUnitRelationToSUnit;
                                drTemp["PriceBD"] = dFindPriceBDValue;
                                drTemp["DiscountCash"] = dFindDiscountCashValue;
                                drTemp["DiscountPString"] = sFindDiscountPValue;
                                drTemp["DiscountP"] = dFindDiscountPValue;
                                drTemp["Price"] = dTotalDiscountAmount;
                                drTemp["SumPrice"] = dSumPriceLine;
                                drTemp["SellPrice"] = dFindPriceBDValue;
                                drTemp["NumStock"] = dNumStock;
                                drTemp["NumStockNS"] = dNumStockNS;
                                drTemp["NumStockS"] = dNumStockS;
                                drTemp["AllowDecimal"] = bAllowDecimal;
                                drTemp["ProductGroupID"] = lGroupID;
                                drTemp["BrandID"] = lBrandID;
                                drTemp["ActiveMin"] = bActiveMin;
                                drTemp["MinNumber"] = dMinNumber;
                                drTemp["CanCollectPoint"] = bCanCollectPoint;
                                drTemp["PointPerSUnit"] = dPoint;
                                drTemp["VatStatus"] = bVatStatus;
                                SellDDataSet.Tables["SellD"].Rows.Add(drTemp);

                                drTemp = fParent.ProductDataSet.Tables["Product"].NewRow();
                                drTemp["Type"] = 0;
                                drTemp["Item"] = iItem;
                                drTemp["PN"] = lFoundPNInDatabase;
                                drTemp["ProductCode"] = sFindColumnProductCodeValue;
                                drTemp["Barcode"] = sFindColumnBarcodeValue;
                                drTemp["Name"] = sFindColumnProductNameValue;
                                drTemp["ProductColorName"] = sProductColorName;
                                drTemp["ProductSizeName"] = sProductSizeName;
                                drTemp["Number"] = dFindNumberValue;
                                drTemp["LUnit"] = sDbUnit;
                                drTemp["NumSPerLUnit"] = dUnitRelationToSUnit;
                                drTemp["PriceBD"] = dFindPriceBDValue;
                                drTemp["DiscountCash"] = dFindDiscountCashValue;
                                drTemp["DiscountPString"] = sFindDiscountPValue;
                                drTemp["DiscountP"] = dFindDiscountPValue;
                                drTemp["Price"] = dTotalDiscountAmount;
                                drTemp["SumPrice"] = dSumPriceLine;
                                drTemp["SellPrice"] = dFindPriceBDValue;
                                drTemp["NumStock"] = dNumStock;
                                drTemp["NumStockNS"] = dNumStockNS;
                                drTemp["NumStockS"] = dNumStockS;
                                drTemp["AllowDecimal"] = bAllowDecimal;
                                drTemp["LastBuyPriceBV"] = dLastBuyPriceBV;
                                drTemp["LastBuyPriceAV"] = dLastBuyPriceAV;
                                drTemp["ActiveMin"] = bActiveMin;
                                drTemp["MinNumber"] = dMinNumber;
                                drTemp["CanCollectPoint"] = bCanCollectPoint;
                                drTemp["PointPerSUnit"] = dPoint;

                                drTemp["Price1"] = dProductPrice1;
                                drTemp["Price2"] = dProductPrice2;
                                drTemp["Price3"] = dProductPrice3;
                                drTemp["Price4"] = dProductPrice4;
                                drTemp["Price5"] = dProductPrice5;
                                drTemp["MinPrice"] = dProductMinPrice;
                                drTemp["NumPrice2"] = dProductNumPrice2;
                                drTemp["NumPrice3"] = dProductNumPrice3;
                                drTemp["NumPrice4"] = dProductNumPrice4;
                                drTemp["NumPrice5"] = dProductNumPrice5;
                                drTemp["VolumeID"] = lProductVolumeID;
                                drTemp["CustomerPrice"] = dCustomerPrice;
                                drTemp["VatStatus"] = bVatStatus;
                                drTemp["PicName"] = sPicName;
                                fParent.ProductDataSet.Tables["Product"].Rows.Add(drTemp);

                                // The parent grid moves to the newly added last row after each
                                // add. The label set here is this form's lbNumberItems, which now
                                // shows the parent's line count.
                                fParent.dtGProduct.AutoSizeColumns();
                                fParent.dtGProduct.Row = fParent.dtGProduct.RowCount - 1;
                                lbNumberItems.Text = fParent.dtGProduct.RowCount.ToString() + " รายการ";
                                fParent.dtGProduct.AutoSizeColumns();

                                lAddCompleteLine++;
                                // Success is written back as true, and lAddCompleteLine counts
                                // added rows for the summary.
                                SheetDataSet.Tables["Sheet"].Rows[i]["Success"] = true;

                                //Calculate Volume Price
                                if (sFindColumnPriceBD == "")
                                {
                                    // Runs only when the price came from the database. The
                                    // parent's CalculateVolumePrice is called for this product and
                                    // unit, and a price taken from the sheet is left as given.
                                    fParent.CalculateVolumePrice(lFoundPNInDatabase, sDbUnit, 0);
                                }

                                //End Add Line
                            }
                        }
                        else
                        {
                            // No lookup found a product, so the row fails with a not-found reason.
                            SheetDataSet.Tables["Sheet"].Rows[i]["Success"] = false;
                            SheetDataSet.Tables["Sheet"].Rows[i]["Reason"] = "ไม่พบข้อมูลสินค้า";
                        }
                    }
                    // The bar is reset and hidden once the loop finishes.
                    pbPercent.Value = 0;
                    pbPercent.Visible = false;
                }
                catch (Exception ex)
                {
                    // An exception from any query or row stops the loop. Lines already added stay
                    // in SellD and in the parent, and the message is shown instead of the summary.
                    bComplete = false;
                    sErrorMessage = ex.Message;
                }
            }

            // Runs on every path. Closing a SqlConnection that was never opened is allowed.
            sqlConnectionPos.Close();
            this.Cursor = Cursors.Default;

            // Summary: the failed count is the grid's row count minus the added lines, so 10 rows
            // with 7 added shows 3 failed. The outcome columns are shown and the buttons hidden,
            // so the same sheet is not imported twice without being reloaded.
            if (bComplete == true)
            {
                if (lAddCompleteLine > 0)
                {
                    fParent.dtGProduct.AutoSizeColumns();
                    fParent.dtGProduct.Row = fParent.dtGProduct.RowCount - 1;
                    fParent.lbNumberItems.Text = fParent.dtGProduct.RowCount.ToString() + " รายการ";
                }
                ShowOrHideColumn(true);
                ShowOrHideButton(false);
                lbImportDetail.Text = "รายการทั้งหมด = " + dtGSheet.RowCount.ToString() + " รายการ, Import ข้อมูลสำเร็จ = " + lAddCompleteLine.ToString() + " รายการ, Import ข้อมูลไม่สำเร็จ = " + (dtGSheet.RowCount - lAddCompleteLine).ToString() + " รายการ";
                lbImportDetail.Visible = true;
                dtGSheet.AutoSizeColumns();
                MessageBox.Show("Import ข้อมูลเข้ารายการขายสินค้าเสร็จเรียบร้อยแล้ว.", "Program message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // DialogResult becomes OK only when every row was added. On a form shown with
                // ShowDialog this closes the form, so a fully successful import returns to the
                // caller, while a partial one stays open with the failure reasons visible.
                if (lAddCompleteLine == dtGSheet.RowCount)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                if (sErrorMessage != "")
                {
                    MessageBox.Show(sErrorMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}

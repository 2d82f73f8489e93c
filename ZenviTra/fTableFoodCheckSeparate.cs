/*
 * Lets the cashier pick which ordered dishes of one table go on a separate bill, then hands that
 * selection to the sales form. Load reads the table's unbilled order lines from SQL Server, sums
 * them per item, and copies them into an in-memory Product table bound to the grid. The plus and
 * minus buttons only move each row's NumSell between 0 and its ordered Number. OK requires at
 * least one positive NumSell and passes the Product DataSet to fSell in mode 7. The form-language
 * methods load default captions, overlay any saved captions from a file, and let them be edited at
 * runtime.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    public partial class fTableFoodCheckSeparate : Form
    {
        /// <summary>
        /// The caller must set fPMain and myClass before showing the form; Load reads myClass
        /// immediately for the connection string, branch number and language helpers.
        /// </summary>
        public fMain fPMain = null;
        public MyClass myClass = null;

        /// <summary>
        /// Not used here except to pass on to fSell when OK is pressed.
        /// </summary>
        public long lLoginONumber = 0;

        /// <summary>
        /// Identifies whose order lines are loaded; the name and zone are used only for the title
        /// text.
        /// </summary>
        public long m_lTableFoodID = 0;
        public string m_strTableFoodName = "";
        public string m_strTableFoodZoneName = "";

        /// <summary>
        /// Raw query result; ProductDataSet is the table the grid edits and the one handed to
        /// fSell.
        /// </summary>
        public DataSet TableFoodOrderDataSet = new DataSet();
        public DataSet ProductDataSet = new DataSet();

        /// <summary>
        /// FormLangDataSet holds current captions, FormLangDefaultDataSet keeps the built-in
        /// defaults for the editor, and FormLangExceptControlDataSet lists controls whose text the
        /// language helpers must not overwrite.
        /// </summary>
        public DataSet FormLangDataSet = new DataSet();
        public DataSet FormLangDefaultDataSet = new DataSet();
        public DataSet FormLangExceptControlDataSet = new DataSet();
        public string m_strFormLangFileName = "fTableFoodCheckSeparate.dat";
        /// <summary>
        /// Receives the text of each language lookup; only this field and m_fFormLangFont are used
        /// as out targets in this form.
        /// </summary>
        public string m_strFormLangObjectText = "";
        public string m_strFormLangObjectText2 = "";
        public string m_strFormLangObjectText3 = "";
        public string m_strFormLangObjectText4 = "";
        public string m_strFormLangObjectText5 = "";
        public string m_strFormLangObjectText6 = "";
        public System.Drawing.Font m_fFormLangFont = null;

        public fTableFoodCheckSeparate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: InitFormLanguage fills FormLangDataSet first because InitialDataSet reads
        /// the list label text from it, and the saved language file is applied only after the data
        /// is loaded so that its title and count text replace the hard-coded ones.
        /// </summary>
        private void fTableFoodCheckSeparate_Load(object sender, EventArgs e)
        {
            SqlConnection cnsNorlaTec = new SqlConnection(myClass.ConnectionString);
            SqlCommand cm = cnsNorlaTec.CreateCommand();
            SqlDataAdapter da = null;
            DataRow dr = null;
            bool bNoError = true;
            string strError = "";
            decimal decNumber = 0;
            string strProductText = "";
            long lPN = 0;
            long lPSN = 0;

            InitFormLanguage();
            InitialDataSet();

            this.Cursor = Cursors.WaitCursor;

            // Built-in Thai title plus table name and optional zone; RefreshFormLanguage rebuilds
            // the same text from the language data if a language file loads.
            lbTitleDetail.Text = "เลือกรายการอาหารที่จะคิดเงิน ของโต๊ะ ";
            lbTitleDetail.Text += m_strTableFoodName;
            if(m_strTableFoodZoneName != "")
            {
                lbTitleDetail.Text += " (Zone " + m_strTableFoodZoneName + ")";
            }

            // Loads this table's order lines for the branch where SItem is 0, summing Number over
            // lines that share product, line text, unit and units-per-base, so two rows of the
            // same dish ordered 2 and 1 become one row with Number 3, sorted by name.
            try
            {
                // Open Connection
                cnsNorlaTec.Open();

                // Table : TableFoodOrder
                cm.CommandText = "" +
                    "SELECT " +
                        "TableFoodOrder.PN," +
                        "TableFoodOrder.PSN," +
                        "RTRIM(TableFoodOrder.LineText) AS 'LineText'," +
                        "RTRIM(Product.Name) AS 'Name'," +
                        "RTRIM(ProductColor.Name) AS 'ProductColorName'," +
                        "RTRIM(ProductSize.Name) AS 'ProductSizeName'," +
                        "SUM(TableFoodOrder.Number) AS 'Number'," +
                        "RTRIM(TableFoodOrder.LUnit) AS 'LUnit'," +
                        "TableFoodOrder.NumSPerLUnit " +
                    "FROM TableFoodOrder " +
                    "LEFT OUTER JOIN Product " +
                        "ON Product.PN = TableFoodOrder.PN " +
                    "LEFT OUTER JOIN ProductColor " +
                        "ON Product.ColorID = ProductColor.ID " +
                    "LEFT OUTER JOIN ProductSize " +
                        "ON Product.SizeID = ProductSize.ID " +
                    "WHERE TableFoodOrder.BranchNumber = @BranchNumber " +
                        "AND TableFoodOrder.ID = @TableFoodID " +
                        "AND TableFoodOrder.SItem = 0 " +
                    "GROUP BY " +
                        " TableFoodOrder.PN, TableFoodOrder.PSN, TableFoodOrder.LineText," +
                        " Product.Name, ProductColor.Name, ProductSize.Name, " +
                        " TableFoodOrder.LUnit, TableFoodOrder.NumSPerLUnit " +
                    "ORDER BY Name ASC";
                // Values go in as parameters rather than being joined into the SQL text.
                cm.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                cm.Parameters.AddWithValue("@TableFoodID", m_lTableFoodID);

                da = new SqlDataAdapter();
                da.SelectCommand = cm;
                // Clearing first means a repeated Load does not append the same lines twice to the
                // raw table.
                TableFoodOrderDataSet.Clear();
                da.Fill(TableFoodOrderDataSet, "TableFoodOrder");
                da.Dispose();

                // Each raw row becomes one Product row; PN and PSN are copied as integers and
                // decide where the display name comes from.
                for (int i = 0; i < TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows.Count; i++)
                {
                    lPN = Convert.ToInt32(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["PN"]);
                    lPSN = Convert.ToInt32(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["PSN"]);

                    dr = ProductDataSet.Tables["Product"].NewRow();
                    dr["PN"] = Convert.ToInt32(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["PN"]);
                    dr["PSN"] = Convert.ToInt32(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["PSN"]);

                    // A positive PN means a catalog product, so name, color and size come from the
                    // joined Product tables, with NULLs from the outer joins turned into empty
                    // strings.
                    if (lPN > 0)
                    {
                        if (!TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i].IsNull("Name"))
                        {
                            dr["Name"] = Convert.ToString(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["Name"]).TrimEnd();
                        }
                        else
                        {
                            dr["Name"] = "";
                        }

                        if (!TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i].IsNull("ProductColorName"))
                        {
                            dr["ProductColorName"] = Convert.ToString(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["ProductColorName"]).TrimEnd();
                        }
                        else
                        {
                            dr["ProductColorName"] = "";
                        }

                        if (!TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i].IsNull("ProductSizeName"))
                        {
                            dr["ProductSizeName"] = Convert.ToString(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["ProductSizeName"]).TrimEnd();
                        }
                        else
                        {
                            dr["ProductSizeName"] = "";
                        }
                    }
                    else if (lPSN > 0)
                    {
                        strProductText = Convert.ToString(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["LineText"]).TrimEnd();

                        dr["Name"] = strProductText;
                        dr["ProductColorName"] = "";
                        dr["ProductSizeName"] = "";

                        TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["Name"] = strProductText;
                    }

                    // Every row starts with nothing chosen: NumSell 0 and NumRemain equal to the
                    // ordered quantity.
                    decNumber = Convert.ToDecimal(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["Number"]);
                    dr["Number"] = decNumber;
                    dr["NumSell"] = 0;
                    dr["NumRemain"] = decNumber;


                    dr["LUnit"] = Convert.ToString(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["LUnit"]).TrimEnd();
                    dr["NumSPerLUnit"] = Convert.ToDecimal(TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows[i]["NumSPerLUnit"]);

                    ProductDataSet.Tables["Product"].Rows.Add(dr);

                    // The count label is refreshed after each added row, so it ends showing the
                    // grid's final row count followed by the list word.
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
                    lbNumberItems.Text = dtGProduct.RowCount.ToString() + " " + m_strFormLangObjectText;
                }

                dtGProduct.AutoSizeColumns();
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                bNoError = false;
            }

            cnsNorlaTec.Close();
            this.Cursor = Cursors.Default;

            LoadFormLangFromFile();

            if (!bNoError)
            {
                MessageBox.Show(strError, "Error (ผิดพลาด)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        /// <summary>
        /// Escape is recognised from the raw message's WParam and closes the form; Ctrl+Shift+Alt+L
        /// opens the caption editor. Both return true so the key goes no further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)//escape
            {
                this.Close();
                return true;
            }
            else if (keyData == (Keys.L | Keys.Shift | Keys.Control | Keys.Alt))
            {
                this.EditFormLanguage();
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Prepares empty language tables and fills them with defaults; it must run before anything
        /// reads FormLangDataSet.
        /// </summary>
        public void InitFormLanguage()
        {
            myClass.InitFormLangDataSet(FormLangDataSet, FormLangExceptControlDataSet);
            LoadDefaultFormLang();
        }

        /// <summary>
        /// Only a successful file load triggers RefreshFormLanguage, so without a saved file the
        /// defaults already on the controls stay in place.
        /// </summary>
        public void LoadFormLangFromFile()
        {
            if (myClass.LoadFormLangDataSetFromFile(FormLangDataSet, m_strFormLangFileName) == true)
            {
                RefreshFormLanguage();
            }
        }

        /// <summary>
        /// The title and count labels are excluded from automatic text loading because their text
        /// is built at runtime with the table name and row count. Grid column captions are stored
        /// under dtGProduct.Columns keyed by column DataMember, and the copy taken at the end keeps
        /// these defaults apart from later file or editor changes.
        /// </summary>
        public void LoadDefaultFormLang()
        {
            myClass.InsertFormLangExceptControlToDataSet("lbTitleDetail", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbNumberItems", FormLangExceptControlDataSet);

            myClass.LoadLangFromControlsToDataSet(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormText", "Check Separate (เก็บเงินแบบจ่ายแยกกัน)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "PN", "ID", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Name", "รายการอาหาร", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "ProductColorName", "สี", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "ProductSizeName", "ขนาด", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Number", "จำนวน", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "NumSell", "จำนวนที่นำไปคิดเงิน", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "LUnit", "หน่วย", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", "รายการ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tTableFoodCheckSeparate", "เลือกรายการอาหารที่จะคิดเงิน ของโต๊ะ ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            FormLangDefaultDataSet = FormLangDataSet.Copy();
        }

        /// <summary>
        /// Applies FormLangDataSet to controls, form title and grid captions, then rebuilds the
        /// title and count labels from the language text, since those two labels are excluded from
        /// automatic loading.
        /// </summary>
        public void RefreshFormLanguage()
        {
            myClass.LoadLangFromDataSetToControls(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormText", out m_strFormLangObjectText, out m_fFormLangFont);
            this.Text = m_strFormLangObjectText;

            ChangeColumnCaptionProduct();
            dtGProduct.AutoSizeColumns();

            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tTableFoodCheckSeparate", out m_strFormLangObjectText, out m_fFormLangFont);
            lbTitleDetail.Text = m_strFormLangObjectText + " ";
            lbTitleDetail.Text += m_strTableFoodName;
            if (m_strTableFoodZoneName != "")
            {
                lbTitleDetail.Text += " (Zone " + m_strTableFoodZoneName + ")";
            }

            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
            lbNumberItems.Text = dtGProduct.RowCount.ToString() + " " + m_strFormLangObjectText;
        }

        /// <summary>
        /// The editor gets the default set and file name; only on OK is the form's language data
        /// replaced by a copy of the editor's result and reapplied.
        /// </summary>
        private void EditFormLanguage()
        {
            fFormLanguageEditor fEditor = new fFormLanguageEditor();
            fEditor.myClass = myClass;
            fEditor.FormLangDefaultDataSet = FormLangDefaultDataSet;
            fEditor.m_strFormLangFileName = m_strFormLangFileName;
            fEditor.lbDetail.Text = this.Name;
            if(fEditor.ShowDialog() == DialogResult.OK)
            {
                FormLangDataSet.Clear();
                FormLangDataSet = fEditor.FormLangDataSet.Copy();
                RefreshFormLanguage();
            }
        }

        /// <summary>
        /// Builds the Product table schema, binds it to the grid and lets RetrieveStructure create
        /// one grid column per DataColumn. The format, color, hide and caption steps index grid
        /// columns by name, so they must run after RetrieveStructure.
        /// </summary>
        private void InitialDataSet()
        {
            DataColumn dc;
            DataTable dt = new DataTable("Product");
            ProductDataSet.Tables.Add(dt);

            // PN and PSN are Int32 although the form reads them into long variables during Load.
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "PN";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "PSN";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Name";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "ProductColorName";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "ProductSizeName";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.ColumnName = "Number";
            dt.Columns.Add(dc);

            // NumSell is the quantity chosen for this bill; NumRemain starts equal to Number and
            // is hidden in the grid.
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.ColumnName = "NumSell";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.ColumnName = "NumRemain";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "LUnit";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.ColumnName = "NumSPerLUnit";
            dt.Columns.Add(dc);

            dtGProduct.SetDataBinding(ProductDataSet, "Product");
            dtGProduct.RetrieveStructure();

            ChangeGridFormatProduct();
            SetColumnColorProduct();
            HideGridColumnProduct();
            ChangeColumnCaptionProduct();
            dtGProduct.AutoSizeColumns();

            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
            lbNumberItems.Text = ProductDataSet.Tables["Product"].Rows.Count.ToString() + " " + m_strFormLangObjectText;
        }

        /// <summary>
        /// Integer columns show as whole numbers with thousands separators; Number also shows with
        /// no decimals, while the other decimal columns use the shared decimal-places format from
        /// myClass. All numbers align right.
        /// </summary>
        private void ChangeGridFormatProduct()
        {
            Type tDataType;

            foreach (DataColumn dc in ProductDataSet.Tables["Product"].Columns)
            {
                tDataType = dc.DataType;
                //----------------------------
                if (tDataType == System.Type.GetType("System.Int16")
                    || tDataType == System.Type.GetType("System.Int32")
                    || tDataType == System.Type.GetType("System.Int64"))
                {
                    dtGProduct.RootTable.Columns[dc.ColumnName].FormatString = "N0";
                    dtGProduct.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
                }
                //----------------------------
                else if (tDataType == System.Type.GetType("System.Decimal"))
                {
                    if (dc.ColumnName == "Number" || dc.ColumnName == "NumServe")
                    {
                        dtGProduct.RootTable.Columns[dc.ColumnName].FormatString = "N0";
                    }
                    else
                    {
                        dtGProduct.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    }

                    dtGProduct.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
                }
                //----------------------------
                else if (tDataType == System.Type.GetType("System.DateTime"))
                {
                    dtGProduct.RootTable.Columns[dc.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGProduct.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Yellow background marks NumSell as the one column the user changes.
        /// </summary>
        private void SetColumnColorProduct()
        {
            // cfRed
            GridEXFormatStyle cfRed = new GridEXFormatStyle();
            cfRed.BackColor = Color.Yellow;
            dtGProduct.RootTable.Columns["NumSell"].CellStyle = cfRed;
        }

        /// <summary>
        /// Keys, the per-unit factor and NumRemain stay hidden; color and size are shown only when
        /// the shared setting allows product colors and sizes.
        /// </summary>
        private void HideGridColumnProduct()
        {
            dtGProduct.RootTable.Columns["PN"].Visible = false;
            dtGProduct.RootTable.Columns["PSN"].Visible = false;
            dtGProduct.RootTable.Columns["NumSPerLUnit"].Visible = false;

            dtGProduct.RootTable.Columns["NumRemain"].Visible = false;

            if (!myClass.bCanUseProductColorAndSize)
            {
                dtGProduct.RootTable.Columns["ProductColorName"].Visible = false;
                dtGProduct.RootTable.Columns["ProductSizeName"].Visible = false;
            }
        }

        /// <summary>
        /// Columns with no caption entry in the language data keep their current caption.
        /// </summary>
        private void ChangeColumnCaptionProduct()
        {
            for (int i = 0; i < dtGProduct.RootTable.Columns.Count; i++)
            {
                if (myClass.GetObjectFromFormLangDataSet(FormLangDataSet,  "dtGProduct.Columns", dtGProduct.RootTable.Columns[i].DataMember, out m_strFormLangObjectText, out m_fFormLangFont))
                {
                    dtGProduct.RootTable.Columns[i].Caption = m_strFormLangObjectText;
                }
            }
        }

        /// <summary>
        /// Moves the current row up one, doing nothing on the first row or when no row is current.
        /// </summary>
        private void btUp_Click(object sender, EventArgs e)
        {
            if (dtGProduct.Row > 0)
            {
                dtGProduct.Row = dtGProduct.Row - 1;
            }
        }

        /// <summary>
        /// Moves down one only when a row is current and it is not the last; for 5 rows, index 4
        /// stays put.
        /// </summary>
        private void btDown_Click(object sender, EventArgs e)
        {
            if (dtGProduct.Row >= 0)
            {
                if (dtGProduct.Row < (dtGProduct.RowCount - 1))
                {
                    dtGProduct.Row = dtGProduct.Row + 1;
                }
            }
        }

        /// <summary>
        /// The grid gets focus first so the simulated PgUp key is handled by the grid and not by
        /// the button.
        /// </summary>
        private void btPageUp_Click(object sender, EventArgs e)
        {
            dtGProduct.Focus();
            SendKeys.SendWait("{PgUp}");
        }

        private void btPageDown_Click(object sender, EventArgs e)
        {
            dtGProduct.Focus();
            SendKeys.SendWait("{PgDn}");
        }

        /// <summary>
        /// Zero NumSell values are drawn in the shared zero color and any other value in black, so
        /// chosen lines stand out.
        /// </summary>
        private void dtGProduct_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
                if (Convert.ToDecimal(e.Row.Cells["NumSell"].Value) == (decimal)0)
                {
                    GridEXFormatStyle gs = new GridEXFormatStyle();
                    gs.ForeColor = myClass.ColorZeroFore;
                    e.Row.Cells["NumSell"].FormatStyle = gs;
                }
                else
                {
                    GridEXFormatStyle gs = new GridEXFormatStyle();
                    gs.ForeColor = Color.Black;
                    e.Row.Cells["NumSell"].FormatStyle = gs;
                }
            }
        }

        /// <summary>
        /// Adds one unit to the current row's NumSell, capped at its Number. With Number 2.5 and
        /// NumSell 2, the step gives 3, which is clamped to 2.5; when NumSell already equals Number
        /// nothing changes. The write goes to the Product row at the grid row's RowIndex.
        /// </summary>
        private void btAdd1_Click(object sender, EventArgs e)
        {
            if (dtGProduct.RowCount > 0)
            {
                decimal decNumber = 0;
                decimal decNumSell = 0;

                decNumber = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["Number"].Value);
                decNumSell = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumSell"].Value);

                if (decNumSell < decNumber)
                {
                    decNumSell++;
                    if (decNumSell > decNumber)
                    {
                        decNumSell = decNumber;
                    }
                    ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.Row).RowIndex]["NumSell"] = decNumSell;
                }
            }
        }

        /// <summary>
        /// Chooses the whole ordered quantity of the current row in one step.
        /// </summary>
        private void btAddLine_Click(object sender, EventArgs e)
        {
            if (dtGProduct.RowCount > 0)
            {
                decimal decNumber = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["Number"].Value);
                ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.Row).RowIndex]["NumSell"] = decNumber;
            }
        }

        /// <summary>
        /// Sets NumSell equal to Number on every Product row, so the bill takes everything ordered.
        /// </summary>
        private void btAddAll_Click(object sender, EventArgs e)
        {
            if (dtGProduct.RowCount > 0)
            {
                decimal decNumber = 0;

                for (int i = 0; i < ProductDataSet.Tables["Product"].Rows.Count; i++)
                {
                    decNumber = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["Number"]);
                    ProductDataSet.Tables["Product"].Rows[i]["NumSell"] = decNumber;
                }
            }
        }

        /// <summary>
        /// Removes one unit from NumSell but never goes below 0; NumSell 0.5 becomes -0.5 and is
        /// clamped to 0, and a row already at 0 is left alone.
        /// </summary>
        private void btCancel1_Click(object sender, EventArgs e)
        {
            if (dtGProduct.RowCount > 0)
            {
                decimal decNumSell = 0;

                decNumSell = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumSell"].Value);

                if (decNumSell > 0)
                {
                    decNumSell--;
                    if (decNumSell < 0)
                    {
                        decNumSell = 0;
                    }

                    ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.Row).RowIndex]["NumSell"] = decNumSell;
                }
            }
        }

        /// <summary>
        /// Clears only the current row's selection.
        /// </summary>
        private void btCancelLine_Click(object sender, EventArgs e)
        {
            if (dtGProduct.RowCount > 0)
            {
                ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.Row).RowIndex]["NumSell"] = 0;
            }
        }

        /// <summary>
        /// Resets NumSell to 0 on every row.
        /// </summary>
        private void btCancelAll_Click(object sender, EventArgs e)
        {
            if (dtGProduct.RowCount > 0)
            {
                for (int i = 0; i < ProductDataSet.Tables["Product"].Rows.Count; i++)
                {
                    ProductDataSet.Tables["Product"].Rows[i]["NumSell"] = 0;
                }
            }
        }


        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Scans rows until one with a positive NumSell is found, then sets i to the row count to
        /// stop the loop. decNumSell therefore ends positive if any row was chosen and 0 otherwise;
        /// with NumSell values 0, 2, 0 the scan stops at the second row holding 2.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            bool bNoError = true;
            string strError = "";
            decimal decNumSell = 0;

            if (bNoError)
            {
                decNumSell = 0;
                for (int i = 0; i < ProductDataSet.Tables["Product"].Rows.Count; i++)
                {
                    decNumSell = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["NumSell"]);
                    if (decNumSell > 0)
                    {
                        i = ProductDataSet.Tables["Product"].Rows.Count;
                    }
                }

                if (decNumSell == 0)
                {
                    // With nothing chosen the form stays open and shows the Thai prompt to choose
                    // at least one item.
                    bNoError = false;
                    strError = "กรุณาระบุรายการที่ต้องการคิดเงิน อย่างน้อย 1 ชิ้น ก่อนกดปุ่ม OK !";
                }
            }

            if (bNoError)
            {
                // Opens the sales form in mode 7 with an empty bill number and the current time,
                // giving it this form's ProductDataSet object itself, so fSell sees the NumSell
                // values chosen here.
                fSell f = new fSell();
                f.iMode = 7;
                f.lLoginONumber = lLoginONumber;
                f.myClass = myClass;
                f.tbBillNumber.Text = "";
                f.dpDate.Value = DateTime.Now;
                f.m_lTableFoodID = this.m_lTableFoodID;
                f.m_strTableFoodName = this.m_strTableFoodName;
                f.fPMain = this.fPMain;
                f.TableFoodProductDataSet = this.ProductDataSet;

                f.ShowDialog();

                // This form closes after fSell returns, whatever fSell's dialog result was.
                Close();
            }
            else
            {
                MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

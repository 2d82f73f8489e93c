/*
 * Loads the raw-material rows of one finished product into a DataSet, shows them in a Janus grid,
 * and lets the user add, delete or change quantities before saving the whole list in one
 * transaction. Loading runs on the form's Load event: a join query fills the "ProductRawMaterial"
 * table, the grid is bound to it, and its columns are then formatted, hidden and captioned by
 * their SELECT aliases. The add picker and the quantity editor are given this form's own DataSet
 * object. Delete changes only that DataSet. OK replaces the stored rows, sets the product's
 * FinishProduct flag and copies the flag into the calling product form's grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    /// <summary>
    /// Dialog for editing the raw-material list of one finished product. myClass, m_lPN, fPProduct
    /// and lLoginONumber must be set before it is shown.
    /// </summary>
    public class fProductRawMaterial : Form
    {
        /// <summary>
        /// Supplies the connection string, the decimal format strings and the colour/size switch.
        /// Load uses it at once, so it must be set before the form is shown.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Read only after a successful save, to write the FinishProduct flag into that form's
        /// current grid row.
        /// </summary>
        public fProduct fPProduct = null;
        /// <summary>
        /// Written as both CONumber and UONumber on every inserted row, and passed on to the picker
        /// and the editor.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Key of the finished product. It filters the load query, scopes the DELETE, becomes
        /// PNFinish of each insert and picks the Product row whose flag is updated.
        /// </summary>
        public long m_lPN = 0;
        /// <summary>
        /// Holds one table, "ProductRawMaterial", whose column names are the SELECT aliases. It is
        /// the working copy that OK writes back in full.
        /// </summary>
        public DataSet ProductRawMaterialDataSet = new DataSet();
        private Button btAdd;
        private Button btDelete;
        private Button btEdit;
        /// <summary>
        /// Set to multiple selection with editing turned off in InitializeComponent, so quantities
        /// change only through the editor dialog.
        /// </summary>
        public GridEX dtG01;
        public Label lbNumberItems;
        private Label label5;
        private Button btCancel;
        private Button btOK;
        public Label lbPN;
        private Label label1;
        public Label lbProductName;
        private Label label3;
        private System.ComponentModel.IContainer components = null;

        public fProductRawMaterial()
        {
            this.InitializeComponent();
        }

        private void fProductRawMaterial_Load(object sender, EventArgs e)
        {
            // The connection is opened inside the try, and Close after the catch runs whether the
            // query succeeded or failed.
            SqlConnection oConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand oCommand = oConnection.CreateCommand();
            this.lbPN.Text = m_lPN.ToString();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                oConnection.Open();
                // The left joins keep a material row even when its Product row is missing, in
                // which case the code, barcode, name, colour and size come back null. Sorting by
                // Item makes the grid order match the numbering that delete and the editor's
                // neighbour rows depend on.
                oCommand.CommandText ="SELECT ProductRawMaterial.Item,ProductRawMaterial.PNRaw,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',ProductRawMaterial.Number,ProductRawMaterial.LUnit,ProductRawMaterial.NumSPerLUnit FROM ProductRawMaterial LEFT OUTER JOIN Product ON ProductRawMaterial.PNRaw = Product.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE ProductRawMaterial.PNFinish = " + this.m_lPN.ToString() + " ORDER BY ProductRawMaterial.Item ASC";
                SqlDataAdapter dataAdapter = new SqlDataAdapter();
                dataAdapter.SelectCommand = oCommand;
                // Cleared first so that loading again does not append rows to the earlier ones.
                this.ProductRawMaterialDataSet.Clear();
                dataAdapter.Fill(this.ProductRawMaterialDataSet,"ProductRawMaterial");
                dataAdapter.Dispose();
                this.dtG01.SetDataBinding(this.ProductRawMaterialDataSet,"ProductRawMaterial");
                // The grid columns exist only after RetrieveStructure. Formatting, hiding and
                // captions below look them up by the SELECT aliases, so renaming an alias breaks
                // those lookups.
                this.dtG01.RetrieveStructure();
                this.ChangeGridFormat();
                this.SetColumnColor();
                this.HideGridColumn();
                this.ChangeColumnCaption();
                this.dtG01.AutoSizeColumns();
                this.lbNumberItems.Text = this.ProductRawMaterialDataSet.Tables["ProductRawMaterial"].Rows.Count.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                // Any failure in the query or in the grid setup ends up here. The form stays open
                // with whatever had been loaded before the failure.
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            oConnection.Close();
            this.Cursor = Cursors.Default;
            // Moves the form to the left edge after loading, overriding the horizontal part of the
            // CenterScreen start position.
            this.Left = 1;
        }

        /// <summary>
        /// 27 and 13 are the Escape and Enter key codes. Escape closes the dialog from any control.
        /// Enter opens the quantity editor only while the grid has focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == 27)
            {
                this.Close();
                return true;
            }
            if ((msg.WParam.ToInt32() == 13) && this.dtG01.Focused)
            {
                this.btEditClick();
                return true;
            }
            // All other keys take normal processing, so mnemonics and grid navigation keep
            // working.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Walks the DataTable's columns rather than the grid's and looks each grid column up by
        /// the same name. This works because RetrieveStructure built the grid columns from this
        /// table. Item and PNRaw, for example, get "N0" when they come back as whole numbers,
        /// Number gets the configured decimal format, and string columns keep the default format.
        /// </summary>
        private void ChangeGridFormat()
        {
            foreach (DataColumn column in this.ProductRawMaterialDataSet.Tables["ProductRawMaterial"].Columns)
            {
                Type dataType = column.DataType;
                // Whole numbers get thousands separators with no decimals. Decimals use the
                // configured number of places.
                if ((dataType == System.Type.GetType("System.Int16")) || (dataType == System.Type.GetType("System.Int32")) || (dataType == System.Type.GetType("System.Int64")))
                {
                    this.dtG01.RootTable.Columns[column.ColumnName].FormatString = "N0";
                    this.dtG01.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dataType == System.Type.GetType("System.Decimal"))
                {
                    this.dtG01.RootTable.Columns[column.ColumnName].FormatString = this.myClass.GetDecimalPlacesFormatStringWithComma();
                    this.dtG01.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dataType == System.Type.GetType("System.DateTime"))
                {
                    this.dtG01.RootTable.Columns[column.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    this.dtG01.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        private void SetColumnColor()
        {
        }

        /// <summary>
        /// Only sets Visible. The columns still exist, so ChangeColumnCaption can still look them
        /// up by name afterwards.
        /// </summary>
        private void HideGridColumn()
        {
            // Colour and size columns are shown only when that feature is enabled.
            if (!this.myClass.bCanUseProductColorAndSize)
            {
                this.dtG01.RootTable.Columns["ProductColorName"].Visible = false;
                this.dtG01.RootTable.Columns["ProductSizeName"].Visible = false;
            }
        }

        /// <summary>
        /// Each key must match one of the SELECT aliases or raw column names in the load query.
        /// </summary>
        private void ChangeColumnCaption()
        {
            this.dtG01.RootTable.Columns["Item"].Caption = "ลำดับ";
            this.dtG01.RootTable.Columns["PNRaw"].Caption = "ID";
            this.dtG01.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
            this.dtG01.RootTable.Columns["Barcode"].Caption = "Barcode หลัก";
            this.dtG01.RootTable.Columns["Name"].Caption = "ชื่อสินค้า";
            this.dtG01.RootTable.Columns["ProductColorName"].Caption = "สี";
            this.dtG01.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
            this.dtG01.RootTable.Columns["Number"].Caption = "จำนวน";
            this.dtG01.RootTable.Columns["NumSPerLUnit"].Caption = "จน.หน่วยเล็ก/หน่วยใหญ่";
            this.dtG01.RootTable.Columns["LUnit"].Caption = "หน่วย";
        }

        /// <summary>
        /// Opens the product picker with a back-reference to this form, the login number and the
        /// shared DataSet. The iMode value is passed exactly as it stands.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            // The picker gets this form's DataSet by reference, not a copy.
            fProduct product = new fProduct {
                fPProductRawMaterial = this,
                iMode = 20,
                WindowState = FormWindowState.Normal,
                myClass = this.myClass,
                lLoginONumber = this.lLoginONumber,
                ProductRawMaterialDataSet = this.ProductRawMaterialDataSet
            };
            // Blocks until the picker closes, so the focus step below sees the grid as the picker
            // left it.
            product.ShowDialog();
            // Focus returns to the grid only when it has rows.
            if (this.dtG01.RowCount > 0)
            {
                this.dtG01.Focus();
            }
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            this.btDeleteClick();
        }

        private void btDeleteClick()
        {
            if (this.dtG01.SelectedItems.Count > 0)
            {
                if (MessageBox.Show("คุณต้องการ ลบรายการวัตถุดิบ ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Rows are collected before any is deleted, because deleting changes the
                    // positions the selection refers to.
                    DataRow[] rowArray = new DataRow[this.dtG01.SelectedItems.Count];
                    for (int i = 0; i < this.dtG01.SelectedItems.Count; i++)
                    {
                        // SelectedItems[i].Position is a position in the grid.
                        // GetRow(...).RowIndex turns it into the index of the matching DataTable
                        // row, so the row deleted is the one the user picked.
                        rowArray[i] = this.ProductRawMaterialDataSet.Tables["ProductRawMaterial"].Rows[this.dtG01.GetRow(this.dtG01.SelectedItems[i].Position).RowIndex];
                    }
                    for (int j = 0; j < rowArray.Length; j++)
                    {
                        rowArray[j].Delete();
                    }
                    // AcceptChanges drops the deleted rows, so the loop below walks only the rows
                    // left, in grid order.
                    this.ProductRawMaterialDataSet.Tables["ProductRawMaterial"].AcceptChanges();
                    // Item is renumbered 1..n with no gaps. For example, deleting item 2 of
                    // 1,2,3,4 leaves 1,2,3.
                    for (int k = 0; k < this.dtG01.RowCount; k++)
                    {
                        // Numbers are assigned by walking the grid positions, so the new Item
                        // values follow the order the user sees.
                        this.ProductRawMaterialDataSet.Tables["ProductRawMaterial"].Rows[this.dtG01.GetRow(k).RowIndex]["Item"] = k + 1;
                    }
                    // Nothing reaches the database here. The change only takes effect when OK
                    // saves the list.
                    this.ProductRawMaterialDataSet.Tables["ProductRawMaterial"].AcceptChanges();
                    // Column widths are recalculated because the renumbered values can change the
                    // text widths.
                    this.dtG01.AutoSizeColumns();
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ วิตถุดิบ ที่ต้องการลบ ก่อนกดปุ่ม Delete", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            this.btEditClick();
        }

        private void btEditClick()
        {
            // Exactly one row must be selected. With none or several, a guide message is shown
            // instead.
            if (this.dtG01.SelectedItems.Count == 1)
            {
                // The editor receives the grid position, this form and the shared DataSet. Suffix
                // 2 labels describe the current row, suffix 1 the previous row and suffix 3 the
                // next one. All of them are filled before ShowDialog.
                fProductRawMaterialEdit edit = new fProductRawMaterialEdit();
                // Uses the grid's current row, not the selected item. The rows before and after it
                // are passed along for context.
                int row = this.dtG01.Row;
                // For example, with three rows and row 2 current, row 1 fills the suffix 1 labels
                // and the suffix 3 labels keep their defaults, because no row follows.
                edit.iPosition = row;
                edit.fParent = this;
                edit.myClass = this.myClass;
                edit.lLoginONumber = this.lLoginONumber;
                edit.ProductRawMaterialDataSet = this.ProductRawMaterialDataSet;
                edit.lbItem2.Text = Convert.ToInt32(this.dtG01.GetRow(this.dtG01.Row).Cells["Item"].Value).ToString();
                edit.lbPN2.Text = Convert.ToInt32(this.dtG01.GetRow(this.dtG01.Row).Cells["PNRaw"].Value).ToString();
                edit.lbProductName2.Text = Convert.ToString(this.dtG01.GetRow(this.dtG01.Row).Cells["Name"].Value).TrimEnd();
                edit.lbProductColorName2.Text = Convert.ToString(this.dtG01.GetRow(this.dtG01.Row).Cells["ProductColorName"].Value).TrimEnd();
                edit.lbProductSizeName2.Text = Convert.ToString(this.dtG01.GetRow(this.dtG01.Row).Cells["ProductSizeName"].Value).TrimEnd();
                // Number goes into a text box, not a label, formatted with the same decimal format
                // that OK later uses to write it.
                edit.tbNumber2.Text = Convert.ToDecimal(this.dtG01.GetRow(this.dtG01.Row).Cells["Number"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                edit.lbLUnit2.Text = Convert.ToString(this.dtG01.GetRow(this.dtG01.Row).Cells["LUnit"].Value).TrimEnd();
                // The first row has no previous row, so those labels keep their defaults.
                if (row > 0)
                {
                    edit.lbItem1.Text = Convert.ToInt32(this.dtG01.GetRow(row - 1).Cells["Item"].Value).ToString();
                    edit.lbPN1.Text = Convert.ToInt32(this.dtG01.GetRow(row - 1).Cells["PNRaw"].Value).ToString();
                    edit.lbProductName1.Text = Convert.ToString(this.dtG01.GetRow(row - 1).Cells["Name"].Value).TrimEnd();
                    edit.lbProductColorName1.Text = Convert.ToString(this.dtG01.GetRow(row - 1).Cells["ProductColorName"].Value).TrimEnd();
                    edit.lbProductSizeName1.Text = Convert.ToString(this.dtG01.GetRow(row - 1).Cells["ProductSizeName"].Value).TrimEnd();
                    edit.lbNumber1.Text = Convert.ToDecimal(this.dtG01.GetRow(row - 1).Cells["Number"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    edit.lbLUnit1.Text = Convert.ToString(this.dtG01.GetRow(row - 1).Cells["LUnit"].Value).TrimEnd();
                }
                // The last row has no next row.
                if (row < (this.dtG01.RowCount - 1))
                {
                    edit.lbItem3.Text = Convert.ToInt32(this.dtG01.GetRow(row + 1).Cells["Item"].Value).ToString();
                    edit.lbPN3.Text = Convert.ToInt32(this.dtG01.GetRow(row + 1).Cells["PNRaw"].Value).ToString();
                    edit.lbProductName3.Text = Convert.ToString(this.dtG01.GetRow(row + 1).Cells["Name"].Value).TrimEnd();
                    edit.lbProductColorName3.Text = Convert.ToString(this.dtG01.GetRow(row + 1).Cells["ProductColorName"].Value).TrimEnd();
                    edit.lbProductSizeName3.Text = Convert.ToString(this.dtG01.GetRow(row + 1).Cells["ProductSizeName"].Value).TrimEnd();
                    edit.lbNumber3.Text = Convert.ToDecimal(this.dtG01.GetRow(row + 1).Cells["Number"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    edit.lbLUnit3.Text = Convert.ToString(this.dtG01.GetRow(row + 1).Cells["LUnit"].Value).TrimEnd();
                }
                edit.ShowDialog();
            }
            else
            {
                // After the message, focus goes back to the grid when it has rows, so the user can
                // select again right away.
                MessageBox.Show("กรุณาเลือกรายการ สินค้าที่อยู่ในสินค้าชุด ที่ต้องการแก้ไขจำนวนสินค้า\nเพียง 1 รายการ ก่อนกดปุ่ม แก้ไขจำนวนในชุด", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                if (this.dtG01.RowCount > 0)
                {
                    this.dtG01.Focus();
                }
            }
        }


        private void btOK_Click(object sender, EventArgs e)
        {
            this.btOKClick();
        }

        /// <summary>
        /// bOK chains the stages (open, then the transaction work, then commit), and each stage
        /// runs only if every earlier one succeeded. The first error message is kept in sSqlError
        /// and shown once.
        /// </summary>
        private void btOKClick()
        {
            SqlConnection oConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand oCommand = oConnection.CreateCommand();
            SqlTransaction sqlTran = null;
            DateTime dtCurrent = System.DateTime.Now;
            string sSqlError = "";
            bool bOK = true;
            long intItem = 0;
            long intPNRaw = 0;
            decimal decNumber = 0;
            string sLUnit = "";
            decimal decNumSPerLUnit = 0;
            bool bFinish = false;
            this.Cursor = Cursors.WaitCursor;
            if (bOK)
            {
                try
                {
                    // If Open fails, sqlTran stays null, so the failure path skips Dispose and
                    // only shows the message.
                    oConnection.Open();
                }
                catch (Exception ex)
                {
                    bOK = false;
                    sSqlError = ex.Message;
                }
            }
            if (bOK)
            {
                try
                {
                    // The DELETE, every INSERT and the UPDATE run on this transaction through the
                    // same command object.
                    sqlTran = oConnection.BeginTransaction();
                    oCommand.Transaction = sqlTran;
                    // The save rewrites the whole list: every row for this finished product is
                    // deleted, then the DataSet rows are inserted again inside the same
                    // transaction. The DataSet is therefore the full truth, and any row removed
                    // from it is gone after commit.
                    oCommand.CommandText = "DELETE FROM ProductRawMaterial " + " WHERE PNFinish = " + this.m_lPN.ToString();
                    oCommand.ExecuteNonQuery();
                    // Insert order follows the DataSet row order, and each row keeps its Item
                    // value, so numbering done by delete carries into the table.
                    for (int i = 0; i < this.ProductRawMaterialDataSet.Tables["ProductRawMaterial"].Rows.Count; i++)
                    {
                        // Set only when at least one row exists. An empty list leaves it false, so
                        // the product is written with FinishProduct = NULL.
                        bFinish = true;
                        // Item and PNRaw go through Convert.ToInt32 before being widened into the
                        // long locals.
                        intItem = Convert.ToInt32(this.ProductRawMaterialDataSet.Tables["ProductRawMaterial"].Rows[i]["Item"]);
                        intPNRaw = Convert.ToInt32(this.ProductRawMaterialDataSet.Tables["ProductRawMaterial"].Rows[i]["PNRaw"]);
                        decNumber = Convert.ToDecimal(this.ProductRawMaterialDataSet.Tables["ProductRawMaterial"].Rows[i]["Number"]);
                        sLUnit = Convert.ToString(this.ProductRawMaterialDataSet.Tables["ProductRawMaterial"].Rows[i]["LUnit"]).TrimEnd();
                        decNumSPerLUnit = Convert.ToDecimal(this.ProductRawMaterialDataSet.Tables["ProductRawMaterial"].Rows[i]["NumSPerLUnit"]);
                        // Item, PNRaw and the login number are written as plain integer text.
                        // Number and NumSPerLUnit are written as text made with myClass's decimal
                        // format, and only LUnit is sent as a parameter. GetDate() stamps both
                        // CTime and UTime with the server's time.
                        oCommand.CommandText = "INSERT INTO ProductRawMaterial(PNFinish,Item,PNRaw," + "Number,LUnit,NumSPerLUnit," + "CONumber,UONumber,CTime,UTime) Values(" + this.m_lPN.ToString() + "," + intItem.ToString() + "," + intPNRaw.ToString() + "," + decNumber.ToString(myClass.GetDecimalPlacesFormatString()) + ",@LUnit," + decNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatString()) + "," + this.lLoginONumber.ToString() + "," + this.lLoginONumber.ToString() + ",GetDate(),GetDate())";
                        // The same command object is reused for every row, so the parameter list
                        // is cleared each time and each INSERT carries exactly one @LUnit.
                        oCommand.Parameters.Clear();
                        oCommand.Parameters.AddWithValue("@LUnit", sLUnit);
                        oCommand.ExecuteNonQuery();
                    }
                    // Clears the last row's @LUnit before the UPDATE.
                    oCommand.Parameters.Clear();
                    // The UPDATE text is built in three steps: the SET prefix, then either
                    // FinishProduct = 1 or FinishProduct = NULL, then the WHERE on PN.
                    oCommand.CommandText = "UPDATE Product SET ";
                    if (bFinish)
                    {
                        oCommand.CommandText = oCommand.CommandText + "FinishProduct = 1";
                    }
                    else
                    {
                        oCommand.CommandText = oCommand.CommandText + "FinishProduct = NULL";
                    }
                    oCommand.CommandText = oCommand.CommandText + " WHERE  PN = " + this.m_lPN.ToString();
                    // Only the Product row whose PN equals m_lPN is changed. The flag stays in
                    // step with whether any material rows were inserted.
                    oCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    bOK = false;
                    sSqlError = ex.Message;
                }
            }
            if (bOK)
            {
                // Commit happens only after the delete, every insert and the flag update have all
                // succeeded.
                sqlTran.Commit();
                sqlTran = null;
                if (bFinish)
                {
                    // Mirrors the saved flag into the calling form's current grid row. fPProduct
                    // must be set, and its current row must be the product m_lPN, or another row
                    // gets the flag.
                    this.fPProduct.ProductDataSet.Tables["Product"].Rows[this.fPProduct.dtGProduct.GetRow(this.fPProduct.dtGProduct.Row).RowIndex]["FinishProduct"] = true;
                }
                else
                {
                    // False is written into the calling form's row when the list was saved empty,
                    // matching the NULL stored in the table.
                    this.fPProduct.ProductDataSet.Tables["Product"].Rows[this.fPProduct.dtGProduct.GetRow(this.fPProduct.dtGProduct.Row).RowIndex]["FinishProduct"] = false;
                }
            }
            else
            {
                // Disposing an uncommitted SqlTransaction rolls it back, so a failed save leaves
                // the table as it was before OK.
                if (sqlTran != null)
                {
                    sqlTran.Dispose();
                    sqlTran = null;
                }
                MessageBox.Show(sSqlError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Runs on both paths. After a failure it runs once the transaction has been disposed
            // and the message has been dismissed.
            oConnection.Close();
            this.Cursor = Cursors.Default;
            if (bOK)
            {
                MessageBox.Show("บันทึกรายการเสร็จเรียบร้อยแล้ว", "Done", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Setting DialogResult closes the modal dialog only on success. After an error the
                // dialog stays open with the edited list, so the user can try again.
                base.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Releases the designer components container, if one was created, before the base Form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires the Click and Load handlers. btCancel has
        /// DialogResult.Cancel, so clicking it closes the modal dialog without saving. btOK has no
        /// DialogResult of its own, so it closes the dialog only when btOKClick sets one after a
        /// successful save. Load is attached last, so the grid and labels exist before
        /// fProductRawMaterial_Load fills them.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtG01 = new GridEX();
            this.lbNumberItems = new Label();
            this.label5 = new Label();
            this.lbPN = new Label();
            this.label1 = new Label();
            this.lbProductName = new Label();
            this.label3 = new Label();
            this.btCancel = new Button();
            this.btOK = new Button();
            this.btAdd = new Button();
            this.btDelete = new Button();
            this.btEdit = new Button();
            this.dtG01.BeginInit();
            base.SuspendLayout();
            this.dtG01.AllowEdit = InheritableBoolean.False;
            this.dtG01.AlternatingRowFormatStyle.BackColor = Color.AliceBlue;
            this.dtG01.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.dtG01.AutoEdit = true;
            this.dtG01.CardColumnHeaderFormatStyle.BackColor = Color.White;
            this.dtG01.ColumnAutoSizeMode = ColumnAutoSizeMode.AllCellsAndHeader;
            this.dtG01.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtG01.Font = new Font("Microsoft Sans Serif", 9.75f);
            this.dtG01.GroupByBoxFormatStyle.BackColor = Color.Silver;
            this.dtG01.GroupByBoxFormatStyle.BackColorGradient = SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxInfoFormatStyle.BackColor = Color.White;
            this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxVisible = false;
            this.dtG01.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtG01.GroupRowFormatStyle.BackColor = Color.White;
            this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtG01.Location = new Point(12, 0x66);
            this.dtG01.Name = "dtG01";
            this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtG01.Size = new Size(0x34e, 0x101);
            this.dtG01.TabIndex = 6;
            this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.lbNumberItems.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbNumberItems.BackColor = Color.Transparent;
            this.lbNumberItems.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbNumberItems.ForeColor = SystemColors.WindowText;
            this.lbNumberItems.Location = new Point(0x2eb, 0x4c);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new Size(0x6f, 0x17);
            this.lbNumberItems.TabIndex = 4;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = ContentAlignment.BottomRight;
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label5.ForeColor = SystemColors.WindowText;
            this.label5.Location = new Point(12, 0x4c);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0xf1, 0x17);
            this.label5.TabIndex = 5;
            this.label5.Text = "Raw Ma&terial (วัตถุดิบ)";
            this.label5.TextAlign = ContentAlignment.BottomLeft;
            this.lbPN.BorderStyle = BorderStyle.FixedSingle;
            this.lbPN.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbPN.ForeColor = Color.Green;
            this.lbPN.Location = new Point(0x10f, 7);
            this.lbPN.Name = "lbPN";
            this.lbPN.Size = new Size(0x68, 0x17);
            this.lbPN.TabIndex = 1;
            this.lbPN.Text = "0";
            this.lbPN.TextAlign = ContentAlignment.MiddleRight;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label1.ForeColor = SystemColors.ControlText;
            this.label1.Location = new Point(15, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(250, 0x17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Finish Product ID";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            this.lbProductName.BorderStyle = BorderStyle.FixedSingle;
            this.lbProductName.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbProductName.ForeColor = Color.Blue;
            this.lbProductName.Location = new Point(0x10f, 0x1f);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new Size(0x24b, 40);
            this.lbProductName.TabIndex = 3;
            this.lbProductName.TextAlign = ContentAlignment.MiddleLeft;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label3.ForeColor = SystemColors.ControlText;
            this.label3.Location = new Point(12, 0x1f);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0xfd, 40);
            this.label3.TabIndex = 2;
            this.label3.Text = "Finish Product Name (ชื่อสินค้าสำเร็จรูป)";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            this.btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btCancel.BackColor = Color.Salmon;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btCancel.Image = Properties.Resources.Cancelsmall;
            this.btCancel.Location = new Point(750, 0x195);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(0x6c, 0x20);
            this.btCancel.TabIndex = 11;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btOK.BackColor = Color.Yellow;
            this.btOK.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btOK.Image = Properties.Resources.OKsmall;
            this.btOK.Location = new Point(0x277, 0x195);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(0x71, 0x20);
            this.btOK.TabIndex = 10;
            this.btOK.Text = "&OK (บันทึก)";
            this.btOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.btAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btAdd.BackColor = Color.SkyBlue;
            this.btAdd.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btAdd.Image = Properties.Resources.addsmall;
            this.btAdd.Location = new Point(12, 360);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new Size(0x88, 0x20);
            this.btAdd.TabIndex = 7;
            this.btAdd.Text = "&Add (เพิ่มวัตถุดิบ)";
            this.btAdd.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new EventHandler(this.btAdd_Click);
            this.btDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btDelete.BackColor = Color.Khaki;
            this.btDelete.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btDelete.Image = Properties.Resources.Deletesmall;
            this.btDelete.Location = new Point(0x134, 360);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new Size(0xa7, 0x20);
            this.btDelete.TabIndex = 9;
            this.btDelete.Text = "&Delete (ลบวัตถุดิบ)";
            this.btDelete.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new EventHandler(this.btDelete_Click);
            this.btEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btEdit.BackColor = Color.Pink;
            this.btEdit.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btEdit.Image = Properties.Resources.Editsmall;
            this.btEdit.Location = new Point(0x9a, 360);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new Size(0x94, 0x20);
            this.btEdit.TabIndex = 8;
            this.btEdit.Text = "&Edit (แก้ไขจำนวน)";
            this.btEdit.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Click += new EventHandler(this.btEdit_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.PaleGreen;
            base.ClientSize = new Size(870, 0x1c1);
            base.Controls.Add(this.lbProductName);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.lbPN);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.btCancel);
            base.Controls.Add(this.btOK);
            base.Controls.Add(this.btAdd);
            base.Controls.Add(this.btDelete);
            base.Controls.Add(this.btEdit);
            base.Controls.Add(this.dtG01);
            base.Controls.Add(this.lbNumberItems);
            base.Controls.Add(this.label5);
            this.MaximizeBox = false;
            base.MaximumSize = new Size(0x376, 0x1e7);
            this.MinimizeBox = false;
            base.MinimumSize = new Size(0x376, 0x1e7);
            base.Name = "fProductRawMaterial";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Product Raw Material (กำหนดวัตถุดิบ ที่ใช้ในการผลิต)";
            base.Load += new EventHandler(this.fProductRawMaterial_Load);
            this.dtG01.EndInit();
            base.ResumeLayout(false);
        }
    }
}

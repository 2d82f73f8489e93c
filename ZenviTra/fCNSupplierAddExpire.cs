/*
 * Shows the expiry and lot rows of one product, either from a purchase invoice or from stock, so
 * the user can pick one to credit to the supplier. The caller sets the public fields before
 * showing the form, because the Load handler queries the database at once with them. The rows go
 * into SelectExpireDataSet, which is bound to the grid. From there, OK, Enter or a double-click
 * runs btOKClick. That method checks the pick against the rows already listed and caps the
 * quantity. It then opens fCNSupplierAddNumExpire with the shared data sets and closes this form
 * once the product row's quantity is fully assigned.
 */
namespace ZenviTra;

using Janus.Windows.GridEX;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Lists the expiry date and lot number rows of the product selected in the parent credit note
/// form, from either the purchase invoice or stock, and passes the picked row to
/// fCNSupplierAddNumExpire for the quantity.
/// </summary>
public class fCNSupplierAddExpire : Form
{
    /// <summary>
    /// Supplies the connection string, the branch number and the decimal format string, so it must
    /// be set before the form loads.
    /// </summary>
    public MyClass myClass;
    /// <summary>
    /// ProductDataSet and ExpireDataSet are only handed on to the quantity dialog, as references to
    /// the same objects.
    /// </summary>
    public DataSet ProductDataSet;
    public DataSet ExpireDataSet;
    /// <summary>
    /// Must hold a table named "Expire" with Expire and LotNumber columns, because btOKClick checks
    /// each pick against those rows.
    /// </summary>
    public DataSet ExpireShowDataSet;
    private Label lbExpireDate;
    public Label lbNumberItems;
    public GridEX dtGExpire;
    private Button btOK;
    public Label lbProductName;
    private Button btCancel;

    /// <summary>
    /// The parent form. Its lBuyNumber, and the PN and Item cells of the current row in its
    /// dtGProduct, choose what is loaded and where quantities are counted, so it must not be null
    /// when the form loads.
    /// </summary>
    public fCNSupplier fPCNSupplier = null;

    public long lLoginONumber = 0L;
    /// <summary>
    /// The quantity the current product row must be split into. It is passed to the dialog and
    /// compared after the dialog closes to decide whether this form closes.
    /// </summary>
    public decimal m_dMaxExpire = 0M;

    public long m_lReferType = 0L;
    private IContainer components = null;
    /// <summary>
    /// Both load paths fill the single table "SelectExpire" here, which the grid binds to and
    /// btOKClick reads through the grid.
    /// </summary>
    public DataSet SelectExpireDataSet = new DataSet();

    public fCNSupplierAddExpire()
    {
        this.InitializeComponent();
    }

    private void CNSupplierAddExpire_Load(object sender, EventArgs e)
    {
        var strMessage = "";
        // m_lReferType 0 reads from the purchase invoice, and any other value reads from stock.
        if (this.m_lReferType == 0L)
            this.LoadBuyExpire();
        else
            this.LoadStockExpire();
        // The form stays open only when there is at least one row to pick. Otherwise it explains
        // why and closes itself.
        if (this.dtGExpire.RowCount > 0)
            return;
        if (this.m_lReferType == 0L)
            strMessage = "สินค้า " + this.lbProductName.Text +
                  "\nไม่มีข้อมูลวันหมดอายุ ในใบซื้อที่ต้องการลดหนี้ !";
        else
            strMessage = "สินค้า " + this.lbProductName.Text + "\nไม่มีข้อมูลวันหมดอายุ ในคลังสินค้า !";
        MessageBox.Show(strMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        this.Close();
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        // 27 and 13 are the Escape and Enter key codes. Escape always closes the form. Enter
        // confirms only while the grid has focus and is handled normally anywhere else.
        if (msg.WParam.ToInt32() == 27)
        {
            this.Close();
            return true;
        }

        if (msg.WParam.ToInt32() == 13)
            if (dtGExpire.Focused)
            {
                this.btOKClick();
                return true;
            }

        return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// Builds the net quantity for each expiry and lot on the purchase invoice. It sums the invoice
    /// rows, then subtracts what existing credit notes already took.
    /// </summary>
    private void LoadBuyExpire()
    {
        var sqlConnection = new SqlConnection(this.myClass.ConnectionString);
        var sqlCommand = sqlConnection.CreateCommand();
        var lBuyNumber = 0L;
        var lPN = 0L;
        var iOrdinal = 0;
        var dtExpire = DateTime.Now;
        var dCreditedNumber = 0M;
        var dBoughtNumber = 0M;
        var strLotNumber = "";
        lBuyNumber = this.fPCNSupplier.lBuyNumber;
        // The PN cell is converted with Convert.ToInt32 and then widened to long, so a PN outside
        // the Int32 range throws here.
        lPN = Convert.ToInt32(this.fPCNSupplier.dtGProduct.GetRow(this.fPCNSupplier.dtGProduct.Row).Cells["PN"]
            .Value);
        // The wait cursor is reset only after the connection closes, below the credit subtraction.
        this.Cursor = Cursors.WaitCursor;
        sqlConnection.Open();
        sqlCommand.CommandText =
            "SELECT BuyExpire.Expire,RTRIM(BuyExpire.LotNumber) AS 'LotNumber',SUM(BuyExpire.Number) AS 'Number' FROM BuyExpire  WHERE BuyExpire.BranchNumber = @BranchNumber" +
            " AND BuyExpire.BuyNumber = @BuyNumber" +
            " AND BuyExpire.PN = @PN" +
            " GROUP BY BuyExpire.Expire, BuyExpire.LotNumber  ORDER BY BuyExpire.Expire ASC, LotNumber ASC";
        sqlCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
        sqlCommand.Parameters.AddWithValue("@BuyNumber", lBuyNumber);
        sqlCommand.Parameters.AddWithValue("@PN", lPN);
        var dataAdapter = new SqlDataAdapter();
        dataAdapter.SelectCommand = sqlCommand;
        // Clears earlier results so a second load does not append to the rows already bound.
        SelectExpireDataSet.Clear();
        // The table's column names and types come from the SQL aliases, so Number is the decimal
        // type of the SUM.
        dataAdapter.Fill(SelectExpireDataSet, "SelectExpire");
        dataAdapter.Dispose();
        // With no invoice rows there is nothing to subtract from, so the credit query is skipped.
        if (SelectExpireDataSet.Tables["SelectExpire"].Rows.Count > 0)
        {
            // Takes the quantities already credited against this purchase invoice, counting only
            // credit notes whose Status is NULL, and subtracts them from the invoice rows with the
            // same expiry and lot. For example, 10 bought and 4 credited shows 6, and 10 bought
            // and 10 credited drops the row. The command keeps the three parameters added above.
            sqlCommand.CommandText =
                "SELECT CNSupplierExpire.Expire,RTRIM(CNSupplierExpire.LotNumber) AS 'LotNumber',SUM(CNSupplierExpire.Number) AS 'Number' FROM CNSupplierExpire LEFT OUTER JOIN CNSupplier ON CNSupplierExpire.BranchNumber = CNSupplier.BranchNumber  AND CNSupplierExpire.ID = CNSupplier.ID  WHERE CNSupplier.BranchNumber = @BranchNumber" +
                " AND CNSupplier.BuyNumber = @BuyNumber" +
                " AND CNSupplierExpire.PN = @PN" +
                " AND CNSupplier.Status IS NULL  GROUP BY CNSupplierExpire.Expire, CNSupplierExpire.LotNumber  ORDER BY CNSupplierExpire.Expire ASC, LotNumber ASC";
            var sqlDataReader = sqlCommand.ExecuteReader();
            while (sqlDataReader.Read())
            {
                iOrdinal = sqlDataReader.GetOrdinal("Expire");
                dtExpire = sqlDataReader.GetDateTime(iOrdinal);
                iOrdinal = sqlDataReader.GetOrdinal("LotNumber");
                // The lot is trimmed on both sides of the comparison, so trailing spaces in either
                // table do not stop a match.
                strLotNumber = sqlDataReader.GetString(iOrdinal).TrimEnd();
                iOrdinal = sqlDataReader.GetOrdinal("Number");
                dCreditedNumber = sqlDataReader.GetDecimal(iOrdinal);
                for (var rowIndex = 0;
                     rowIndex < SelectExpireDataSet.Tables["SelectExpire"].Rows.Count;
                     ++rowIndex)
                    if (dtExpire == Convert.ToDateTime(SelectExpireDataSet.Tables["SelectExpire"].Rows[rowIndex]["Expire"]))
                        if (strLotNumber == Convert.ToString(
                                SelectExpireDataSet.Tables["SelectExpire"].Rows[rowIndex]["LotNumber"]).TrimEnd())
                        {
                            dBoughtNumber = Convert.ToDecimal(SelectExpireDataSet.Tables["SelectExpire"].Rows[rowIndex]["Number"]);
                            if (dCreditedNumber == dBoughtNumber)
                            {
                                SelectExpireDataSet.Tables["SelectExpire"].Rows[rowIndex].Delete();
                                // AcceptChanges removes the deleted row from Rows at once, so
                                // Rows.Count and the item count label stop including it and later
                                // loop passes never read a deleted row.
                                SelectExpireDataSet.Tables["SelectExpire"].AcceptChanges();
                            }
                            else
                            {
                                // A partial credit updates the row in place. For example, 10
                                // bought and 4 credited stores 6.
                                SelectExpireDataSet.Tables["SelectExpire"].Rows[rowIndex]["Number"] = dBoughtNumber - dCreditedNumber;
                            }

                            // Ends the inner loop after the first match. GROUP BY makes each
                            // expiry and lot pair occur once in the invoice rows.
                            rowIndex = SelectExpireDataSet.Tables["SelectExpire"].Rows.Count;
                        }
            }

            // The reader must be closed before the connection is closed below.
            sqlDataReader.Close();
        }

        sqlConnection.Close();
        this.Cursor = Cursors.Default;
        // The grid is bound only after the subtraction, so it shows the net quantities.
        // RetrieveStructure rebuilds the grid columns from the table, and the format and caption
        // steps after it need those columns to exist.
        dtGExpire.SetDataBinding(SelectExpireDataSet, "SelectExpire");
        dtGExpire.RetrieveStructure();
        this.ChangeGridFormatExpire();
        this.SetColumnColorExpire();
        this.HideGridColumnExpire();
        this.ChangeColumnCaptionExpire();
        dtGExpire.AutoSizeColumns();
        // The count is taken after any fully credited rows were removed.
        this.lbNumberItems.Text = SelectExpireDataSet.Tables["SelectExpire"].Rows.Count.ToString() + " รายการ";
    }

    /// <summary>
    /// Loads every stock row for this branch and PN. Unlike the invoice path, the purchase invoice
    /// number plays no part here.
    /// </summary>
    private void LoadStockExpire()
    {
        var sqlConnection = new SqlConnection(this.myClass.ConnectionString);
        var sqlCommand = sqlConnection.CreateCommand();
        var lPN = 0L;
        lPN = Convert.ToInt32(this.fPCNSupplier.dtGProduct.GetRow(this.fPCNSupplier.dtGProduct.Row)
            .Cells["PN"].Value);
        sqlConnection.Open();
        // Stock rows are shown as stored, with no credited quantity subtracted.
        sqlCommand.CommandText =
            "SELECT StockExpire.Expire,RTRIM(StockExpire.LotNumber) AS 'LotNumber',StockExpire.Number FROM StockExpire  WHERE StockExpire.BranchNumber = @BranchNumber" +
            " AND StockExpire.PN = @PN" +
            " ORDER BY Expire ASC, LotNumber ASC";
        sqlCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
        sqlCommand.Parameters.AddWithValue("@PN", lPN);
        var dataAdapter = new SqlDataAdapter();
        dataAdapter.SelectCommand = sqlCommand;
        // Clearing first keeps a reload from appending to the rows already bound.
        SelectExpireDataSet.Clear();
        dataAdapter.Fill(SelectExpireDataSet, "SelectExpire");
        dataAdapter.Dispose();
        // The same binding and formatting sequence as in LoadBuyExpire, so both sources look alike
        // in the grid.
        dtGExpire.SetDataBinding(SelectExpireDataSet, "SelectExpire");
        dtGExpire.RetrieveStructure();
        this.ChangeGridFormatExpire();
        this.SetColumnColorExpire();
        this.HideGridColumnExpire();
        this.ChangeColumnCaptionExpire();
        dtGExpire.AutoSizeColumns();
        this.lbNumberItems.Text = SelectExpireDataSet.Tables["SelectExpire"].Rows.Count.ToString() + " รายการ";
        sqlConnection.Close();
    }

    /// <summary>
    /// Matches each data column to the grid column of the same name, so it must run after
    /// RetrieveStructure. Columns of any other type keep the grid defaults.
    /// </summary>
    private void ChangeGridFormatExpire()
    {
        foreach (DataColumn column in SelectExpireDataSet.Tables["SelectExpire"].Columns)
        {
            var type = column.DataType;
            // Integers get thousands separators, decimals use the application's decimal places
            // format, and dates are shown day first.
            if (type == Type.GetType("System.Int16") || type == Type.GetType("System.Int32") ||
                type == Type.GetType("System.Int64"))
            {
                dtGExpire.RootTable.Columns[column.ColumnName].FormatString = "N0";
                dtGExpire.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Far;
            }
            else if (type == Type.GetType("System.Decimal"))
            {
                dtGExpire.RootTable.Columns[column.ColumnName].FormatString =
                    this.myClass.GetDecimalPlacesFormatStringWithComma();
                dtGExpire.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Far;
            }
            else if (type == Type.GetType("System.DateTime"))
            {
                dtGExpire.RootTable.Columns[column.ColumnName].FormatString = "dd / MM / yyyy";
                dtGExpire.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Center;
            }
        }
    }

    private void SetColumnColorExpire()
    {
    }

    private void HideGridColumnExpire()
    {
    }

    private void ChangeColumnCaptionExpire()
    {
        // These column names come from the SQL aliases Expire, LotNumber and Number, so renaming
        // an alias breaks these lookups and those in btOKClick.
        dtGExpire.RootTable.Columns["Expire"].Caption = "Expire Date";
        dtGExpire.RootTable.Columns["LotNumber"].Caption = "Lot Number";
        dtGExpire.RootTable.Columns["Number"].Caption = "จำนวน";
    }

    /// <summary>
    /// The OK button, the Enter key on the grid and a double-click all run the same btOKClick.
    /// </summary>
    private void btOK_Click(object sender, EventArgs e)
    {
        this.btOKClick();
    }

    /// <summary>
    /// Runs the checks in order: exactly one row selected, no duplicate expiry and lot, then a
    /// capped quantity. It opens the quantity dialog only when every check passes, and shows a
    /// message otherwise.
    /// </summary>
    private void btOKClick()
    {
        // Exactly one selected row is required before anything is read from the grid.
        if (dtGExpire.SelectedItems.Count == 1)
        {
            var sqlConnection = new SqlConnection(this.myClass.ConnectionString);
            var sqlCommand = sqlConnection.CreateCommand();
            var bStatus = true;
            var strMessage = "";
            var dtExpire = DateTime.Now;
            var dtShowExpire = DateTime.Now;
            var fCNSupplierAddNumExpireDialog = new fCNSupplierAddNumExpire();
            var dNumAvailable = 0M;
            var lPN = 0L;
            var lBuyNumber = 0L;
            var lItem = 0L;
            var dMaxExpire = 0M;
            var dNumExpire = 0M;
            var strLotNumber = "";
            var strShowLotNumber = "";
            lBuyNumber = this.fPCNSupplier.lBuyNumber;
            // Both values come from the grid's current row, which is the selected one because the
            // grid allows only single selection.
            dtExpire = Convert.ToDateTime(dtGExpire.GetRow(dtGExpire.Row).Cells["Expire"].Value);
            strLotNumber = Convert.ToString(dtGExpire.GetRow(dtGExpire.Row).Cells["LotNumber"].Value).TrimEnd();
            lPN = Convert.ToInt32(
                this.fPCNSupplier.dtGProduct.GetRow(this.fPCNSupplier.dtGProduct.Row).Cells["PN"].Value);
            // Rejects an expiry and lot pair that is already in the list to be credited, and stops
            // at the first duplicate found.
            if (bStatus)
                for (var index = 0;
                     index < ExpireShowDataSet.Tables["Expire"].Rows.Count & bStatus;
                     ++index)
                {
                    dtShowExpire = Convert.ToDateTime(ExpireShowDataSet.Tables["Expire"].Rows[index]["Expire"]);
                    strShowLotNumber = Convert.ToString(ExpireShowDataSet.Tables["Expire"].Rows[index]["LotNumber"]).TrimEnd();
                    if (dtExpire == dtShowExpire && strLotNumber == strShowLotNumber)
                    {
                        bStatus = false;
                        strMessage = "ไม่สามารถเพิ่ม\nExpire = " + dtExpire.ToLongDateString() + "\nLot Number = " + strLotNumber +
                               "\nเนื่องจากมีอยู่ในรายการที่จะลดหนี้อยู่แล้ว !";
                    }
                }

            if (bStatus)
            {
                // The product row is found by its Item value here, while the queries use PN.
                lItem = Convert.ToInt32(
                    this.fPCNSupplier.dtGProduct.GetRow(this.fPCNSupplier.dtGProduct.Row).Cells["Item"].Value);
                // For the invoice path this is the net quantity left after earlier credits, and
                // for the stock path it is the stock quantity as stored.
                dNumAvailable = Convert.ToDecimal(dtGExpire.GetRow(dtGExpire.Row).Cells["Number"].Value);
                // Both totals come from the parent form for the product row found by Item.
                dMaxExpire = this.fPCNSupplier.GetMaxExpireInRowFromProductDataSet(lItem);
                dNumExpire = this.fPCNSupplier.GetNumExpireInRowFromProductDataSet(lItem);
                // Caps the offered quantity at what is still unassigned for this product row. For
                // example, 6 shown, a maximum of 5 and 3 already assigned gives 2.
                if (dNumAvailable > dMaxExpire - dNumExpire)
                    dNumAvailable = dMaxExpire - dNumExpire;
            }

            if (bStatus)
            {
                // The dialog gets this form's data set references, not copies, so any change it
                // makes to them is visible to the duplicate check on the next pick.
                fCNSupplierAddNumExpireDialog.fPCNSupplier = this.fPCNSupplier;
                fCNSupplierAddNumExpireDialog.lbProductName.Text = this.lbProductName.Text;
                fCNSupplierAddNumExpireDialog.myClass = this.myClass;
                fCNSupplierAddNumExpireDialog.lLoginONumber = this.lLoginONumber;
                fCNSupplierAddNumExpireDialog.ProductDataSet = ProductDataSet;
                fCNSupplierAddNumExpireDialog.ExpireDataSet = ExpireDataSet;
                fCNSupplierAddNumExpireDialog.ExpireShowDataSet = ExpireShowDataSet;
                fCNSupplierAddNumExpireDialog.m_dtExpire = dtExpire;
                fCNSupplierAddNumExpireDialog.m_dNumExpireAvailable = dNumAvailable;
                // The dialog gets this form's m_dMaxExpire, not the per-row maximum read from the
                // parent a few lines above.
                fCNSupplierAddNumExpireDialog.m_dMaxExpire = this.m_dMaxExpire;
                fCNSupplierAddNumExpireDialog.lbLotNumber.Text = strLotNumber;
                fCNSupplierAddNumExpireDialog.m_lReferType = this.m_lReferType;
                // Receives the uncapped grid quantity, while m_dNumExpireAvailable gets the capped
                // value.
                fCNSupplierAddNumExpireDialog.m_dNumStockExpire = Convert.ToDecimal(dtGExpire.GetRow(dtGExpire.Row).Cells["Number"].Value);
                // Runs as a modal dialog. Only an OK result leads to the check that may close this
                // form.
                if (fCNSupplierAddNumExpireDialog.ShowDialog() == DialogResult.OK)
                {
                    // Item is read again after the dialog, because the assigned total is compared
                    // against the parent's current product row.
                    lItem = 0L;
                    lItem = Convert.ToInt32(
                        this.fPCNSupplier.dtGProduct.GetRow(this.fPCNSupplier.dtGProduct.Row).Cells["Item"].Value);
                    // Closes once the assigned total equals m_dMaxExpire. Otherwise the form stays
                    // open so another lot can be added.
                    if (this.m_dMaxExpire == this.fPCNSupplier.GetNumExpireInRowFromProductDataSet(lItem))
                        this.Close();
                }
            }

            // Reaching the message means the duplicate check set bStatus to false, so strMessage
            // holds the duplicate text.
            if (bStatus)
                return;
            MessageBox.Show(strMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        else
        {
            // Reached when no row is selected, or when the selection count is not exactly one.
            // Focus goes back to the grid so the user can pick a row.
            MessageBox.Show("กรุณาเลือกรายการวันหมดอายุ เพียง 1 รายการก่อนกดปุ่ม OK !", "Error message",
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            dtGExpire.Focus();
        }
    }

    /// <summary>
    /// Double-clicking a row is the same as selecting it and pressing OK.
    /// </summary>
    private void dtGExpire_RowDoubleClick(object sender, RowActionEventArgs e)
    {
        this.btOKClick();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the fixed-size form: a read-only, single-selection grid, the product and count
    /// labels, and the two buttons. It also wires Load, the OK click and the grid's double-click.
    /// btCancel has no Click handler and only sets DialogResult.Cancel.
    /// </summary>
    private void InitializeComponent()
    {
        lbExpireDate = new Label();
        lbNumberItems = new Label();
        dtGExpire = new GridEX();
        lbProductName = new Label();
        btOK = new Button();
        btCancel = new Button();
        ((System.ComponentModel.ISupportInitialize)dtGExpire).BeginInit();
        SuspendLayout();
        lbExpireDate.BackColor = Color.Transparent;
        lbExpireDate.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
        lbExpireDate.ForeColor = SystemColors.WindowText;
        lbExpireDate.Location = new Point(12, 62);
        lbExpireDate.Name = "lbExpireDate";
        lbExpireDate.Size = new Size(181, 16);
        lbExpireDate.TabIndex = 2;
        lbExpireDate.Text = "E&xpire Date (วันหมดอายุ)";
        lbExpireDate.TextAlign = ContentAlignment.BottomLeft;
        lbNumberItems.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        lbNumberItems.BackColor = Color.Transparent;
        lbNumberItems.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
        lbNumberItems.ForeColor = SystemColors.WindowText;
        lbNumberItems.Location = new Point(268, 62);
        lbNumberItems.Name = "lbNumberItems";
        lbNumberItems.Size = new Size(96, 16);
        lbNumberItems.TabIndex = 1;
        lbNumberItems.Text = "0 รายการ";
        lbNumberItems.TextAlign = ContentAlignment.BottomRight;
        dtGExpire.AllowEdit = InheritableBoolean.False;
        dtGExpire.AlternatingRowFormatStyle.BackColor = Color.AliceBlue;
        dtGExpire.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        dtGExpire.AutoEdit = true;
        dtGExpire.CardColumnHeaderFormatStyle.BackColor = Color.White;
        dtGExpire.ColumnAutoSizeMode = ColumnAutoSizeMode.DataWidth;
        dtGExpire.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
        dtGExpire.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        dtGExpire.GroupByBoxFormatStyle.BackColor = Color.Silver;
        dtGExpire.GroupByBoxFormatStyle.BackColorGradient = SystemColors.ControlDarkDark;
        dtGExpire.GroupByBoxInfoFormatStyle.BackColor = Color.White;
        dtGExpire.GroupByBoxInfoFormatStyle.ForeColor = SystemColors.ControlDarkDark;
        dtGExpire.GroupByBoxVisible = false;
        dtGExpire.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
        dtGExpire.GroupRowFormatStyle.BackColor = Color.White;
        dtGExpire.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
        dtGExpire.Location = new Point(12, 80);
        dtGExpire.Name = "dtGExpire";
        dtGExpire.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
        dtGExpire.Size = new Size(352, 196);
        dtGExpire.TabIndex = 3;
        dtGExpire.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
        dtGExpire.RowDoubleClick += dtGExpire_RowDoubleClick;
        lbProductName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        lbProductName.BackColor = Color.Transparent;
        lbProductName.BorderStyle = BorderStyle.Fixed3D;
        lbProductName.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
        lbProductName.ForeColor = Color.Blue;
        lbProductName.Location = new Point(12, 9);
        lbProductName.Name = "lbProductName";
        lbProductName.Size = new Size(352, 40);
        lbProductName.TabIndex = 0;
        lbProductName.TextAlign = ContentAlignment.TopCenter;
        btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btOK.BackColor = Color.Yellow;
        btOK.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
        btOK.Image = Properties.Resources.OKsmall;
        btOK.Location = new Point(171, 292);
        btOK.Name = "btOK";
        btOK.Size = new Size(90, 32);
        btOK.TabIndex = 4;
        btOK.Text = "&OK";
        btOK.TextImageRelation = TextImageRelation.ImageBeforeText;
        btOK.UseVisualStyleBackColor = false;
        btOK.Click += btOK_Click;
        btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btCancel.BackColor = Color.Salmon;
        btCancel.DialogResult = DialogResult.Cancel;
        btCancel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
        btCancel.Image = Properties.Resources.Closesmall;
        btCancel.Location = new Point(267, 292);
        btCancel.Name = "btCancel";
        btCancel.Size = new Size(97, 32);
        btCancel.TabIndex = 5;
        btCancel.Text = "&Close";
        btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
        btCancel.UseVisualStyleBackColor = false;
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.LavenderBlush;
        ClientSize = new Size(376, 336);
        Controls.Add(lbExpireDate);
        Controls.Add(lbNumberItems);
        Controls.Add(dtGExpire);
        Controls.Add(btOK);
        Controls.Add(lbProductName);
        Controls.Add(btCancel);
        MaximizeBox = false;
        MaximumSize = new Size(392, 374);
        MinimizeBox = false;
        MinimumSize = new Size(392, 374);
        Name = "fCNSupplierAddExpire";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Credit Note Customer Add Expire (เพิ่มวันหมดอายุ)";
        Load += CNSupplierAddExpire_Load;
        ((System.ComponentModel.ISupportInitialize)dtGExpire).EndInit();
        ResumeLayout(false);
    }
}

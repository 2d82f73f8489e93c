/*
 * Turns the branch's mobile count data into lines on an open sale. btRefreshClick runs first from
 * Shown, and again after Refresh or a successful Clear. It fills CountDataSet and SNDataSet and
 * binds dtG01 to the count rows, while ShowSerialNumber copies the selected product's serials into
 * SNForShowDataSet for the side grid. btOKClick walks the count rows once over one connection: it
 * resolves each product and counted unit, prices the line, appends it to SellDDataSet and to the
 * parent's ProductDataSet and SellSNDataSet, and writes Success and Reason back into each Count
 * row. myClass must be set before the form loads, and fParent and SellDDataSet before OK is
 * pressed; the customer, member and setting fields steer the pricing and keep their defaults if
 * left unset.
 */
namespace ZenviTra
{
    using Janus.Windows.GridEX;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Loads the current branch's mobile count rows and serials and adds them as lines to the
    /// parent sale. Each row records whether it was imported and, if not, why.
    /// </summary>
    public class fInventoryCountSell : Form
    {
        /// <summary>
        /// Created by InitializeComponent for the context menu and tooltip, and released in Dispose
        /// when the form is disposed.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Holds the single table "Count", filled by btRefreshClick and bound to dtG01. Because
        /// btOKClick writes Success and Reason into these same rows, the grid shows each row's
        /// import result without rebinding.
        /// </summary>
        public DataSet CountDataSet = new DataSet();
        /// <summary>
        /// Read from the access level "CopyGridDataToClipboard" in Load; when false, the Copy menu
        /// item is disabled, while Select All Rows stays usable.
        /// </summary>
        private bool m_bCanCopyGridDataToClipboard = false;
        /// <summary>
        /// True only while ctSelectAllRows_Click is adding rows to the selection, so
        /// dtG01_SelectionChanged can tell those selections from the user's own.
        /// </summary>
        private bool m_bOnSelectAllRows = false;
        public decimal m_dTotalNumCount = 0M;
        /// <summary>
        /// Set by the caller; the values 1, 2 and 3 choose the product's MDiscountP1String,
        /// MDiscountP2String or MDiscountP3String as the member discount in btOKClick.
        /// </summary>
        public long m_lMemberLevel = 0L;
        private Button btCancel;
        private Button btClearCountingData;
        private Button btOK;
        private Button btPrint;
        private Button btRefresh;
        /// <summary>
        /// Fore colour of a NumCount cell whose value is zero, applied in dtG01_FormattingRow. It
        /// is public, so the caller can change it before the grid formats its rows.
        /// </summary>
        public Color ColorZeroFore = Color.FromArgb(230, 230, 230);
        /// <summary>
        /// Filled by GetAllBranch. Its Text is used only in the messages of the Clear handler, so
        /// changing the selection would not change which branch any query reads or deletes.
        /// </summary>
        private ComboBox cbBranchName;
        /// <summary>
        /// 0 means the unit price is rounded before it is multiplied by the quantity; any other
        /// value multiplies the unrounded price.
        /// </summary>
        public int iCalculateAccurateSumPriceLine = 0;
        /// <summary>
        /// Put straight into the SQL text of both product lookups in btOKClick as the
        /// ProductPriceD.ID to join. With the default 0, a group price is found only if
        /// ProductPriceD has rows with that ID.
        /// </summary>
        public int iProductPriceID = 0;
        /// <summary>
        /// When 1, stock is read even if negative stock is allowed, and the product's alert level
        /// from GetNumAlert is stored on each new line. Any other value skips the alert lookup.
        /// </summary>
        public int iSellShowNumStock = 0;
        /// <summary>
        /// When 1, and the customer number is above 1, btOKClick replaces the worked-out price with
        /// the customer's previous sale price if GetLastSellDPrice finds one.
        /// </summary>
        public int iSellUseLastSellPrice = 0;
        /// <summary>
        /// Supplies the connection string, branch number, feature flags and the number-format
        /// helpers that every method here uses. Load reads it at once, so it must be set before the
        /// form is shown.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Copied into customerNumber when OK runs. Above 0 it enables the CustomerPrice lookup,
        /// and above 1 it also allows the last-sale price.
        /// </summary>
        public long lCustomerNumber = 0L;
        public long lLoginONumber = 0L;
        private Label label1;
        private Label label13;
        private Label label2;
        private Label label4;
        /// <summary>
        /// Hidden by the designer and shown only after btOKClick finishes, with the total, imported
        /// and failed row counts.
        /// </summary>
        private Label lbImportDetail;
        /// <summary>
        /// Shows the number of count rows after a refresh. During an import btOKClick reuses it to
        /// show the parent product grid's row count after each added line.
        /// </summary>
        public Label lbNumberItems;
        /// <summary>
        /// Shows how many serials the selected count row has; ShowSerialNumber updates it only when
        /// dtG01 has a current row.
        /// </summary>
        public Label lbNumberItems2;
        private Label lbSerialNumber;
        /// <summary>
        /// Shows the sum of NumCount over all count rows, worked out in btRefreshClick and
        /// formatted with the configured decimal places.
        /// </summary>
        private Label lbTotalNumCount;
        /// <summary>
        /// The count grid. It is bound to CountDataSet's "Count" table and has its columns rebuilt
        /// on every refresh.
        /// </summary>
        public GridEX dtG01;
        /// <summary>
        /// The serial grid. It is bound once, in InitDataSet, to SNForShowDataSet and is visible
        /// only when myClass.bCanUseSerial is true.
        /// </summary>
        public GridEX dtGSN;
        private ContextMenuStrip ctMenuStrip;
        private ToolStripMenuItem ctCopy;
        private ToolStripMenuItem ctSelectAllRows;
        /// <summary>
        /// Hidden, disabled text box that ctCopy_Click fills with the grid's clip string and copies
        /// from.
        /// </summary>
        private TextBox tbCopy;
        private ToolTip toolTip1;
        /// <summary>
        /// The sale form: its SellSNDataSet, ProductDataSet, bill date and price-type combo are
        /// read, and new lines are added to its tables.
        /// </summary>
        public fSell fParent;
        /// <summary>
        /// Public progress bar. btOKClick shows it while it walks the count rows and hides it again
        /// when the loop ends normally.
        /// </summary>
        public ProgressBar pbPercent;
        /// <summary>
        /// Starts null and is read without a check when OK runs, so the caller must set it before
        /// the form is shown.
        /// </summary>
        public DataSet SellDDataSet = null;
        /// <summary>
        /// Holds the table "SN" (PN Int32, SN string) built by InitDataSet and refilled by
        /// btRefreshClick with every serial of the branch. btOKClick reads it for both the
        /// duplicate check and the serial copy.
        /// </summary>
        public DataSet SNDataSet = new DataSet();
        /// <summary>
        /// Replaced in InitDataSet by a schema copy of SNDataSet; ShowSerialNumber refills it with
        /// one product's serials each time the selection changes.
        /// </summary>
        public DataSet SNForShowDataSet = new DataSet();

        /// <summary>
        /// Only builds the controls. Branches and the serial table are set up in Load, and count
        /// data is first read in Shown.
        /// </summary>
        public fInventoryCountSell()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Designer sets this button's DialogResult to Cancel, so a caller that shows the form
        /// modally gets Cancel back; Close also ends a modeless showing.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Deletes the current branch's count rows and serials after two confirmations, both
        /// defaulting to No.
        /// </summary>
        private void btClearCountingData_Click(object sender, EventArgs e)
        {
            // One dialog instance serves both confirmations. m_bDefaultButton = 2 is set on it
            // each time before it is shown.
            fWarningMessage message = new fWarningMessage {
                lbHead = { Text = "WARNING (คำเตือน)" },
                lbMessage = { 
                    Text = "คุณต้องการล้างข้อมูลการนับสินค้า ที่จะทำการขายออก\nของสาขา : " + this.cbBranchName.Text + "\nใช่หรือไม่ ?"
                },
                btOK = { Text = "Yes" },
                btCancel = { Text = "No" },
                m_bDefaultButton = 2
            };
            // Only a DialogResult.OK from the first showing leads to the second confirmation; any
            // other result leaves the handler without touching the database.
            if (message.ShowDialog() == DialogResult.OK)
            {
                // The texts and the default button are set again on the same instance, so the
                // second showing asks the user to confirm once more before anything is deleted.
                message.lbHead.Text = "Last Comfirm";
                message.lbMessage.Text = "คุณต้องการล้างข้อมูลการนับสินค้า ที่จะทำการขายออก\nของสาขา : " + this.cbBranchName.Text + "\nแน่ใจหรือไม่ ?";
                message.btOK.Text = "Yes";
                message.btCancel.Text = "No";
                message.m_bDefaultButton = 2;
                if (message.ShowDialog() == DialogResult.OK)
                {
                    // A new connection is opened for this handler alone and closed at the end
                    // whether the open, the deletes or the commit succeeded.
                    SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
                    SqlCommand command = connection.CreateCommand();
                    SqlTransaction transaction = null;
                    bool success = true;
                    string errorText = "";
                    // The wait cursor stays until the connection is closed, covering the deletes
                    // and, on success, the reload.
                    base.Cursor = Cursors.WaitCursor;
                    if (success)
                    {
                        try
                        {
                            connection.Open();
                        }
                        catch (Exception exception)
                        {
                            success = false;
                            errorText = exception.Message;
                        }
                    }
                    if (success)
                    {
                        // Both deletes share one transaction, so counts and serials are cleared
                        // together or not at all. Without Commit, the work is discarded when the
                        // connection closes.
                        transaction = connection.BeginTransaction();
                        command.Transaction = transaction;
                        try
                        {
                            // The branch comes from myClass.BranchNumber, not from the combo,
                            // which is disabled and only shows the current branch.
                            command.CommandText = "DELETE FROM InventoryCountSell WHERE BranchNumber = " + this.myClass.BranchNumber.ToString();
                            // Count rows go first, then serial rows, both inside the one
                            // transaction, so a failure in the second delete leaves the first one
                            // uncommitted.
                            command.ExecuteNonQuery();
                            command.CommandText = "DELETE FROM InventoryCountSellSN WHERE BranchNumber = " + this.myClass.BranchNumber.ToString();
                            command.ExecuteNonQuery();
                        }
                        catch (Exception exception)
                        {
                            success = false;
                            errorText = exception.Message;
                        }
                        if (success)
                        {
                            transaction.Commit();
                            transaction = null;
                            // The list is reloaded only after a successful commit, so the grid
                            // shows the now empty data.
                            this.btRefreshClick();
                        }
                    }
                    // Reached on every path; when the open failed there is no transaction, and
                    // when a delete failed the uncommitted transaction is dropped with the
                    // connection.
                    connection.Close();
                    base.Cursor = Cursors.Default;
                    // The result box is shown only after the cursor is reset, so the user is not
                    // left with a wait cursor while reading it.
                    if (success)
                    {
                        MessageBox.Show("ล้างข้อมูลการนับสินค้า ที่จะทำการขายออก\nของสาขา " + this.cbBranchName.Text + "\nเรียบร้อยแล้ว", "Clear Counting Sell Data Success.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // On failure the grid still shows the data loaded before, since the reload
                        // runs only after a commit.
                        MessageBox.Show(errorText, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// The click handler only delegates, so the import logic lives in btOKClick.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            this.btOKClick();
        }

        /// <summary>
        /// Adds every counted row as a bill line and records Success/Reason on each Count row.
        /// Sales lines go into SellDDataSet and the parent's ProductDataSet and SellSNDataSet. One
        /// connection serves all lookups and is closed at the end.
        /// </summary>
        private void btOKClick()
        {
            // The connection is created at once but opened only after both the empty-list check
            // and the user's confirmation pass.
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            SqlDataReader reader;
            // All working values are declared once for the whole import, so a value that a row
            // does not reassign keeps what the previous row left; only the ones reset at the top
            // of the loop start fresh.
            long productNumber = 0L;
            // 1 means the counted unit is the product's base unit; the ProductUnit fallback
            // replaces it with the number of base units in one counted unit.
            decimal numSPerLUnit = 1M;
            int item = 1;
            decimal numStock = 0M;
            decimal numStockNS = 0M;
            decimal numStockS = 0M;
            string productName = "";
            string unit = "";
            string sUnit = "";
            decimal price1 = 0M;
            decimal price2 = 0M;
            decimal price3 = 0M;
            decimal price4 = 0M;
            decimal price5 = 0M;
            decimal minPrice = 0M;
            decimal numPrice2 = 0M;
            decimal numPrice3 = 0M;
            decimal numPrice4 = 0M;
            decimal numPrice5 = 0M;
            decimal sellPrice = 0M;
            decimal sumPrice = 0M;
            DataRow[] rowArray = null;
            DataRow[] snRowArray = null;
            long customerNumber = 0L;
            decimal discountP = 0M;
            decimal price = 0M;
            bool allowDecimal = false;
            bool success = true;
            decimal numCount = 0M;
            int ordinal = 0;
            string productCode = "";
            string barcode = "";
            decimal memberDiscountP = 0M;
            decimal lastBuyPriceBV = 0M;
            decimal lastBuyPriceAV = 0M;
            long productGroupID = 0L;
            long brandID = 0L;
            bool activeMin = false;
            decimal minNumber = 0M;
            decimal pointPerSUnit = 0M;
            decimal customerPrice = -1M;
            decimal volumePrice = 0M;
            decimal priceBD = 0M;
            decimal discountCash = 0M;
            // Starts as zero formatted with the configured decimal places; it is reset to "0.00"
            // for each row before any discount is chosen.
            string discountPString = discountCash.ToString(this.myClass.GetDecimalPlacesFormatString());
            bool canCollectPoint = false;
            string productColorName = "";
            string productSizeName = "";
            bool vatStatus = true;
            string errorText = "";
            long importedCount = 0L;
            string serialNumber = "";
            DataRow row = null;
            string countUnit = "";
            bool found = false;
            string memberDiscountPString = "0.00";
            long volumeID = 0L;
            string picName = "";
            base.Cursor = Cursors.WaitCursor;
            // The caller's customer number is taken once for the whole import, so all rows are
            // priced for the same customer.
            customerNumber = this.lCustomerNumber;
            // Nothing is attempted on an empty count list; the user is told to send the data and
            // refresh first.
            if (success && (this.CountDataSet.Tables["Count"].Rows.Count == 0))
            {
                success = false;
                errorText = "ไม่สามารถทำรายการได้ เนื่องจากไม่มีข้อมูลการนับสินค้า จากเครื่อง Mobile\nกรุณาส่งข้อมูลการตรวจนับสินค้าจากเครื่อง Mobile\nแล้วกดปุ่ม Refresh Counting Data อีกครั้ง ก่อนกดปุ่ม OK !";
            }
            // Declining clears errorText, so the method ends without an error box.
            if (success && (MessageBox.Show("คุณต้องการเพิ่มข้อมูลการตรวจนับสินค้าจากเครื่อง Mobile ลงรายการขายสินค้า ใช่หรือไม่?", "Question Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes))
            {
                success = false;
                errorText = "";
            }
            if (success)
            {
                try
                {
                    // An open failure skips the whole loop, and the error box shows the exception
                    // message.
                    connection.Open();
                }
                catch (Exception exception)
                {
                    success = false;
                    errorText = exception.Message;
                }
            }
            if (success)
            {
                // One try covers the whole loop. An exception in any row stops the import there,
                // and lines already added for earlier rows stay in the bill tables.
                try
                {
                    this.pbPercent.Visible = true;
                    // Maximum is the row count while Value is set to the index, so the bar stops
                    // one step short until it is reset and hidden after the loop.
                    this.pbPercent.Maximum = this.CountDataSet.Tables["Count"].Rows.Count;
                    this.pbPercent.Minimum = 0;
                    this.pbPercent.Value = 0;
                    // The loop walks rows by index in the grid's load order, which is by product
                    // name, because the refresh query sorts that way.
                    for (int index = 0; index < this.CountDataSet.Tables["Count"].Rows.Count; index++)
                    {
                        this.pbPercent.Value = index;
                        // Lets the progress bar and the title text repaint during the loop.
                        Application.DoEvents();
                        // These must start fresh for each row. customerPrice -1 means "no customer
                        // price", and found = false drives the ProductUnit fallback.
                        customerPrice = -1M;
                        discountP = 0M;
                        discountPString = "0.00";
                        memberDiscountPString = "0.00";
                        found = false;
                        // PN is read as Int32 and widened into the long productNumber.
                        productNumber = Convert.ToInt32(this.CountDataSet.Tables["Count"].Rows[index]["PN"]);
                        // ProductName can be null here, because the refresh query gets it from a
                        // LEFT OUTER JOIN.
                        if (!this.CountDataSet.Tables["Count"].Rows[index].IsNull("ProductName"))
                        {
                            productName = Convert.ToString(this.CountDataSet.Tables["Count"].Rows[index]["ProductName"]).TrimEnd();
                        }
                        else
                        {
                            productName = "";
                        }
                        // The unit as counted on the mobile device, trimmed; it is matched first
                        // against Product.SUnit and then against ProductUnit.LUnit.
                        countUnit = Convert.ToString(this.CountDataSet.Tables["Count"].Rows[index]["Unit"]).TrimEnd();
                        // The index shown is zero-based, so the first row reads as 0 out of the
                        // total.
                        this.Text = "กำลังเพิ่มสินค้า [" + index.ToString() + "/" + this.CountDataSet.Tables["Count"].Rows.Count.ToString() + "] ID = " + productNumber.ToString() + " Product Name = " + productName + " [" + countUnit + "]";
                        // ProductName comes from a LEFT OUTER JOIN in the refresh query. An empty
                        // name means the PN has no Product row.
                        if (productName == "")
                        {
                            this.CountDataSet.Tables["Count"].Rows[index]["Success"] = false;
                            this.CountDataSet.Tables["Count"].Rows[index]["Reason"] = "ไม่มีสินค้า ID = " + productNumber.ToString() + " นี้ในระบบ";
                        }
                        // The row's Success flag is both its result and the gate for every later
                        // step. It starts true from the refresh query, and once a step sets it
                        // false, all later steps skip the row. The Reason written by that step is
                        // what the user sees.
                        if (Convert.ToBoolean(this.CountDataSet.Tables["Count"].Rows[index]["Success"]))
                        {
                            // The counted quantity is in the counted unit, not in base units; it
                            // is stored as Number on the new line unchanged.
                            numCount = Convert.ToDecimal(this.CountDataSet.Tables["Count"].Rows[index]["NumCount"]);
                            this.Text = "กำลังเพิ่ม Product Name = " + productName;
                            numSPerLUnit = 1M;
                        }
                        if (Convert.ToBoolean(this.CountDataSet.Tables["Count"].Rows[index]["Success"]))
                        {
                            // Any of the counted serials that already appears on the bill for the
                            // same PN fails the whole row. With several duplicates, the Reason
                            // names the last one.
                            snRowArray = this.SNDataSet.Tables["SN"].Select("PN = " + productNumber.ToString(), "SN ASC");
                            if (snRowArray.Length != 0)
                            {
                                for (int snIndex = 0; snIndex < snRowArray.Length; snIndex++)
                                {
                                    serialNumber = Convert.ToString(snRowArray[snIndex]["SN"]).TrimEnd();
                                    // Single quotes are doubled because the serial is embedded in
                                    // a DataTable.Select filter literal.
                                    rowArray = this.fParent.SellSNDataSet.Tables["SellSN"].Select("PN = " + productNumber.ToString() + " AND SN = '" + serialNumber.Replace("'", "''") + "'");
                                    if (rowArray.Length != 0)
                                    {
                                        this.CountDataSet.Tables["Count"].Rows[index]["Success"] = false;
                                        this.CountDataSet.Tables["Count"].Rows[index]["Reason"] = "SN = " + serialNumber + " ซ้ำกับที่มีอยู่ในรายการขาย";
                                    }
                                }
                            }
                        }
                        if (Convert.ToBoolean(this.CountDataSet.Tables["Count"].Rows[index]["Success"]))
                        {
                            // Item is the highest Item already in SellD plus one, and 1 on an
                            // empty bill. It is recomputed per row because each imported row adds
                            // a SellD line. Example: existing Items 1, 2, 5 give 6.
                            rowArray = this.SellDDataSet.Tables["SellD"].Select("", "Item DESC");
                            item = 1;
                            if (rowArray.Length != 0)
                            {
                                item = 1 + Convert.ToInt32(rowArray[0]["Item"]);
                            }
                            // The same command object runs every lookup in the loop, so its
                            // parameters are cleared before each query that sets its own.
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@Unit", countUnit);
                            // First try the counted unit as the product's base unit (SUnit);
                            // numSPerLUnit stays 1 from above. ProductPriceD is joined only for
                            // the price ID loaded from SELL064 and only where Status IS NULL.
                            command.CommandText = "SELECT Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',Product.Price1,Product.Price2,Product.Price3,Product.Price4,Product.Price5,Product.MinPrice,Product.NumPrice2,Product.NumPrice3,Product.NumPrice4,Product.NumPrice5,Product.VolumeID,ProductPriceD.Price1 AS 'GroupPrice1',ProductPriceD.Price2 AS 'GroupPrice2',ProductPriceD.Price3 AS 'GroupPrice3',ProductPriceD.Price4 AS 'GroupPrice4',ProductPriceD.Price5 AS 'GroupPrice5',ProductPriceD.MinPrice AS 'GroupMinPrice',ProductPriceD.NumPrice2 AS 'GroupNumPrice2',ProductPriceD.NumPrice3 AS 'GroupNumPrice3',ProductPriceD.NumPrice4 AS 'GroupNumPrice4',ProductPriceD.NumPrice5 AS 'GroupNumPrice5',ProductPriceD.VolumeID AS 'ProductPriceVolumeID',RTRIM(Product.MDiscountP1String) AS 'MDiscountP1String',RTRIM(Product.MDiscountP2String) AS 'MDiscountP2String',RTRIM(Product.MDiscountP3String) AS 'MDiscountP3String',Product.GroupID,Product.BrandID,CAST (Product.VatStatus AS BIT) AS 'VatStatus',CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint',Product.Point,CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',RTRIM(Product.PicName) AS 'PicName' FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN ProductPriceD ON Product.PN = ProductPriceD.PN  AND Product.SUnit = ProductPriceD.Unit  AND ProductPriceD.ID = " + this.iProductPriceID.ToString() + "  AND ProductPriceD.Status IS NULL WHERE Product.PN = " + productNumber.ToString() + " AND Product.SUnit = @Unit";
                            // Only the first row returned is read; PN and SUnit normally match at
                            // most one product.
                            reader = command.ExecuteReader();
                            if (reader.Read())
                            {
                                ordinal = reader.GetOrdinal("PN");
                                // productNumber is taken again from the reader, so later queries
                                // and the new line use the value the database returned.
                                productNumber = reader.GetInt32(ordinal);
                                ordinal = reader.GetOrdinal("ProductCode");
                                // Reset before the null check so a null code is stored as an empty
                                // string, not the previous row's code.
                                productCode = "";
                                if (!reader.IsDBNull(ordinal))
                                {
                                    productCode = reader.GetString(ordinal).TrimEnd();
                                }
                                ordinal = reader.GetOrdinal("Barcode");
                                barcode = "";
                                if (!reader.IsDBNull(ordinal))
                                {
                                    barcode = reader.GetString(ordinal).TrimEnd();
                                }
                                ordinal = reader.GetOrdinal("Name");
                                // Name is read without a null check, because this query starts
                                // from Product.
                                productName = reader.GetString(ordinal).TrimEnd();
                                ordinal = reader.GetOrdinal("ProductColorName");
                                if (!reader.IsDBNull(ordinal))
                                {
                                    productColorName = reader.GetString(ordinal).TrimEnd();
                                }
                                else
                                {
                                    productColorName = "";
                                }
                                ordinal = reader.GetOrdinal("ProductSizeName");
                                if (!reader.IsDBNull(ordinal))
                                {
                                    productSizeName = reader.GetString(ordinal).TrimEnd();
                                }
                                else
                                {
                                    productSizeName = "";
                                }
                                ordinal = reader.GetOrdinal("SUnit");
                                sUnit = reader.GetString(ordinal).TrimEnd();
                                // In the base unit the line's unit and the base unit are the same,
                                // and numSPerLUnit stays 1.
                                unit = sUnit;
                                // A null GroupPrice1 is taken to mean there is no group price row.
                                // In that case all prices, quantity breaks and VolumeID come from
                                // the product. Otherwise every one of them comes from the group
                                // row; the two sources are never mixed.
                                ordinal = reader.GetOrdinal("GroupPrice1");
                                if (reader.IsDBNull(ordinal))
                                {
                                    ordinal = reader.GetOrdinal("Price1");
                                    price1 = reader.GetDecimal(ordinal);
                                    ordinal = reader.GetOrdinal("Price2");
                                    price2 = reader.GetDecimal(ordinal);
                                    ordinal = reader.GetOrdinal("Price3");
                                    price3 = reader.GetDecimal(ordinal);
                                    ordinal = reader.GetOrdinal("Price4");
                                    price4 = reader.GetDecimal(ordinal);
                                    ordinal = reader.GetOrdinal("Price5");
                                    price5 = reader.GetDecimal(ordinal);
                                    ordinal = reader.GetOrdinal("MinPrice");
                                    minPrice = reader.GetDecimal(ordinal);
                                    ordinal = reader.GetOrdinal("NumPrice2");
                                    numPrice2 = reader.GetDecimal(ordinal);
                                    ordinal = reader.GetOrdinal("NumPrice3");
                                    numPrice3 = reader.GetDecimal(ordinal);
                                    ordinal = reader.GetOrdinal("NumPrice4");
                                    numPrice4 = reader.GetDecimal(ordinal);
                                    ordinal = reader.GetOrdinal("NumPrice5");
                                    numPrice5 = reader.GetDecimal(ordinal);
                                    ordinal = reader.GetOrdinal("VolumeID");
                                    // A null VolumeID becomes 0, which later skips the
                                    // ProductVolume lookup.
                                    if (!reader.IsDBNull(ordinal))
                                    {
                                        volumeID = reader.GetInt32(ordinal);
                                    }
                                    else
                                    {
                                        volumeID = 0L;
                                    }
                                }
                                else
                                {
                                    ordinal = reader.GetOrdinal("GroupPrice1");
                                    price1 = reader.GetDecimal(ordinal);
                                    ordinal = reader.GetOrdinal("GroupPrice2");
                                    price2 = reader.GetDecimal(ordinal);
                                    ordinal = reader.GetOrdinal("GroupPrice3");
                                    price3 = reader.GetDecimal(ordinal);
                                    ordinal = reader.GetOrdinal("GroupPrice4");
                                    price4 = reader.GetDecimal(ordinal);
                                    ordinal = reader.GetOrdinal("GroupPrice5");
                                    price5 = reader.GetDecimal(ordinal);
                                    ordinal = reader.GetOrdinal("GroupMinPrice");
                                    minPrice = reader.GetDecimal(ordinal);
                                    ordinal = reader.GetOrdinal("GroupNumPrice2");
                                    numPrice2 = reader.GetDecimal(ordinal);
                                    ordinal = reader.GetOrdinal("GroupNumPrice3");
                                    numPrice3 = reader.GetDecimal(ordinal);
                                    ordinal = reader.GetOrdinal("GroupNumPrice4");
                                    numPrice4 = reader.GetDecimal(ordinal);
                                    ordinal = reader.GetOrdinal("GroupNumPrice5");
                                    numPrice5 = reader.GetDecimal(ordinal);
                                    ordinal = reader.GetOrdinal("ProductPriceVolumeID");
                                    if (!reader.IsDBNull(ordinal))
                                    {
                                        volumeID = reader.GetInt32(ordinal);
                                    }
                                    else
                                    {
                                        volumeID = 0L;
                                    }
                                }
                                // Only member levels 1–3 read a member discount string. Any other
                                // level keeps the "0.00" set at the start of the row.
                                if (this.m_lMemberLevel == 1L)
                                {
                                    ordinal = reader.GetOrdinal("MDiscountP1String");
                                    memberDiscountPString = reader.GetString(ordinal).TrimEnd();
                                }
                                else if (this.m_lMemberLevel == 2L)
                                {
                                    ordinal = reader.GetOrdinal("MDiscountP2String");
                                    memberDiscountPString = reader.GetString(ordinal).TrimEnd();
                                }
                                else if (this.m_lMemberLevel == 3L)
                                {
                                    ordinal = reader.GetOrdinal("MDiscountP3String");
                                    memberDiscountPString = reader.GetString(ordinal).TrimEnd();
                                }
                                // memberDiscountP is the value compared with discountP later. The
                                // string is kept so it can be stored on the line if the member
                                // discount is taken.
                                memberDiscountP = this.myClass.GetRealDiscountPercentFromString(memberDiscountPString);
                                ordinal = reader.GetOrdinal("GroupID");
                                productGroupID = reader.GetInt32(ordinal);
                                ordinal = reader.GetOrdinal("BrandID");
                                brandID = reader.GetInt32(ordinal);
                                ordinal = reader.GetOrdinal("VatStatus");
                                vatStatus = reader.GetBoolean(ordinal);
                                ordinal = reader.GetOrdinal("CanCollectPoint");
                                canCollectPoint = reader.GetBoolean(ordinal);
                                ordinal = reader.GetOrdinal("Point");
                                pointPerSUnit = reader.GetDecimal(ordinal);
                                ordinal = reader.GetOrdinal("AllowDecimal");
                                allowDecimal = reader.GetBoolean(ordinal);
                                ordinal = reader.GetOrdinal("PicName");
                                if (!reader.IsDBNull(ordinal))
                                {
                                    picName = reader.GetString(ordinal).TrimEnd();
                                }
                                else
                                {
                                    picName = "";
                                }
                                // found = true skips the ProductUnit query for this row.
                                found = true;
                            }
                            // Each reader is closed before the same command runs another query.
                            reader.Close();
                            // Fallback: the counted unit may be a larger unit in ProductUnit. That
                            // row supplies numSPerLUnit and the prices, while SUnit still comes
                            // from Product. If neither query matches, the row fails with "unit not
                            // found".
                            if (!found)
                            {
                                command.Parameters.Clear();
                                command.Parameters.AddWithValue("@Unit", countUnit);
                                // Starts from ProductUnit and joins Product. The group price is
                                // joined on LUnit, so a larger unit has its own ProductPriceD row.
                                command.CommandText = "SELECT ProductUnit.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(ProductUnit.LUnit) AS 'LUnit',ProductUnit.NumSPerLUnit,ProductUnit.Price1,ProductUnit.Price2,ProductUnit.Price3,ProductUnit.Price4,ProductUnit.Price5,ProductUnit.MinPrice,ProductUnit.NumPrice2,ProductUnit.NumPrice3,ProductUnit.NumPrice4,ProductUnit.NumPrice5,ProductUnit.VolumeID,ProductPriceD.Price1 AS 'GroupPrice1',ProductPriceD.Price2 AS 'GroupPrice2',ProductPriceD.Price3 AS 'GroupPrice3',ProductPriceD.Price4 AS 'GroupPrice4',ProductPriceD.Price5 AS 'GroupPrice5',ProductPriceD.MinPrice AS 'GroupMinPrice',ProductPriceD.NumPrice2 AS 'GroupNumPrice2',ProductPriceD.NumPrice3 AS 'GroupNumPrice3',ProductPriceD.NumPrice4 AS 'GroupNumPrice4',ProductPriceD.NumPrice5 AS 'GroupNumPrice5',ProductPriceD.VolumeID AS 'ProductPriceVolumeID',RTRIM(Product.MDiscountP1String) AS 'MDiscountP1String',RTRIM(Product.MDiscountP2String) AS 'MDiscountP2String',RTRIM(Product.MDiscountP3String) AS 'MDiscountP3String',Product.GroupID,Product.BrandID,CAST (Product.VatStatus AS BIT) AS 'VatStatus',CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint',Product.Point,CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',Product.SUnit,RTRIM(Product.PicName) AS 'PicName' FROM ProductUnit LEFT OUTER JOIN Product ON Product.PN = ProductUnit.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN ProductPriceD ON ProductUnit.PN = ProductPriceD.PN  AND ProductUnit.LUnit = ProductPriceD.Unit  AND ProductPriceD.ID = " + this.iProductPriceID.ToString() + "  AND ProductPriceD.Status IS NULL WHERE  ProductUnit.PN = " + productNumber.ToString() + " AND ProductUnit.LUnit = @Unit";
                                reader = command.ExecuteReader();
                                if (reader.Read())
                                {
                                    ordinal = reader.GetOrdinal("PN");
                                    // Taken from ProductUnit.PN, which equals the counted PN by
                                    // the WHERE clause.
                                    productNumber = reader.GetInt32(ordinal);
                                    ordinal = reader.GetOrdinal("ProductCode");
                                    productCode = "";
                                    if (!reader.IsDBNull(ordinal))
                                    {
                                        productCode = reader.GetString(ordinal).TrimEnd();
                                    }
                                    ordinal = reader.GetOrdinal("Barcode");
                                    barcode = "";
                                    if (!reader.IsDBNull(ordinal))
                                    {
                                        barcode = reader.GetString(ordinal).TrimEnd();
                                    }
                                    ordinal = reader.GetOrdinal("Name");
                                    productName = reader.GetString(ordinal).TrimEnd();
                                    ordinal = reader.GetOrdinal("ProductColorName");
                                    if (!reader.IsDBNull(ordinal))
                                    {
                                        productColorName = reader.GetString(ordinal).TrimEnd();
                                    }
                                    else
                                    {
                                        productColorName = "";
                                    }
                                    ordinal = reader.GetOrdinal("ProductSizeName");
                                    if (!reader.IsDBNull(ordinal))
                                    {
                                        productSizeName = reader.GetString(ordinal).TrimEnd();
                                    }
                                    else
                                    {
                                        productSizeName = "";
                                    }
                                    ordinal = reader.GetOrdinal("LUnit");
                                    // The line's unit becomes the larger unit; the base unit is
                                    // read later from Product.SUnit.
                                    unit = reader.GetString(ordinal).TrimEnd();
                                    ordinal = reader.GetOrdinal("NumSPerLUnit");
                                    // Base units in one counted unit. Example: a box of 12 pieces
                                    // gives 12, so a count of 3 boxes is stored as Number 3 with
                                    // NumSPerLUnit 12.
                                    numSPerLUnit = reader.GetDecimal(ordinal);
                                    ordinal = reader.GetOrdinal("GroupPrice1");
                                    if (reader.IsDBNull(ordinal))
                                    {
                                        ordinal = reader.GetOrdinal("Price1");
                                        price1 = reader.GetDecimal(ordinal);
                                        ordinal = reader.GetOrdinal("Price2");
                                        price2 = reader.GetDecimal(ordinal);
                                        ordinal = reader.GetOrdinal("Price3");
                                        price3 = reader.GetDecimal(ordinal);
                                        ordinal = reader.GetOrdinal("Price4");
                                        price4 = reader.GetDecimal(ordinal);
                                        ordinal = reader.GetOrdinal("Price5");
                                        price5 = reader.GetDecimal(ordinal);
                                        ordinal = reader.GetOrdinal("MinPrice");
                                        minPrice = reader.GetDecimal(ordinal);
                                        ordinal = reader.GetOrdinal("NumPrice2");
                                        numPrice2 = reader.GetDecimal(ordinal);
                                        ordinal = reader.GetOrdinal("NumPrice3");
                                        numPrice3 = reader.GetDecimal(ordinal);
                                        ordinal = reader.GetOrdinal("NumPrice4");
                                        numPrice4 = reader.GetDecimal(ordinal);
                                        ordinal = reader.GetOrdinal("NumPrice5");
                                        numPrice5 = reader.GetDecimal(ordinal);
                                        ordinal = reader.GetOrdinal("VolumeID");
                                        if (!reader.IsDBNull(ordinal))
                                        {
                                            volumeID = reader.GetInt32(ordinal);
                                        }
                                        else
                                        {
                                            volumeID = 0L;
                                        }
                                    }
                                    else
                                    {
                                        ordinal = reader.GetOrdinal("GroupPrice1");
                                        price1 = reader.GetDecimal(ordinal);
                                        ordinal = reader.GetOrdinal("GroupPrice2");
                                        price2 = reader.GetDecimal(ordinal);
                                        ordinal = reader.GetOrdinal("GroupPrice3");
                                        price3 = reader.GetDecimal(ordinal);
                                        ordinal = reader.GetOrdinal("GroupPrice4");
                                        price4 = reader.GetDecimal(ordinal);
                                        ordinal = reader.GetOrdinal("GroupPrice5");
                                        price5 = reader.GetDecimal(ordinal);
                                        ordinal = reader.GetOrdinal("GroupMinPrice");
                                        minPrice = reader.GetDecimal(ordinal);
                                        ordinal = reader.GetOrdinal("GroupNumPrice2");
                                        numPrice2 = reader.GetDecimal(ordinal);
                                        ordinal = reader.GetOrdinal("GroupNumPrice3");
                                        numPrice3 = reader.GetDecimal(ordinal);
                                        ordinal = reader.GetOrdinal("GroupNumPrice4");
                                        numPrice4 = reader.GetDecimal(ordinal);
                                        ordinal = reader.GetOrdinal("GroupNumPrice5");
                                        numPrice5 = reader.GetDecimal(ordinal);
                                        ordinal = reader.GetOrdinal("ProductPriceVolumeID");
                                        if (!reader.IsDBNull(ordinal))
                                        {
                                            volumeID = reader.GetInt32(ordinal);
                                        }
                                        else
                                        {
                                            volumeID = 0L;
                                        }
                                    }
                                    // Same member-level choice as in the base-unit query, here
                                    // with the product's discount strings joined in.
                                    if (this.m_lMemberLevel == 1L)
                                    {
                                        ordinal = reader.GetOrdinal("MDiscountP1String");
                                        memberDiscountPString = reader.GetString(ordinal).TrimEnd();
                                    }
                                    else if (this.m_lMemberLevel == 2L)
                                    {
                                        ordinal = reader.GetOrdinal("MDiscountP2String");
                                        memberDiscountPString = reader.GetString(ordinal).TrimEnd();
                                    }
                                    else if (this.m_lMemberLevel == 3L)
                                    {
                                        ordinal = reader.GetOrdinal("MDiscountP3String");
                                        memberDiscountPString = reader.GetString(ordinal).TrimEnd();
                                    }
                                    memberDiscountP = this.myClass.GetRealDiscountPercentFromString(memberDiscountPString);
                                    ordinal = reader.GetOrdinal("GroupID");
                                    productGroupID = reader.GetInt32(ordinal);
                                    ordinal = reader.GetOrdinal("BrandID");
                                    brandID = reader.GetInt32(ordinal);
                                    ordinal = reader.GetOrdinal("VatStatus");
                                    vatStatus = reader.GetBoolean(ordinal);
                                    ordinal = reader.GetOrdinal("CanCollectPoint");
                                    canCollectPoint = reader.GetBoolean(ordinal);
                                    ordinal = reader.GetOrdinal("Point");
                                    pointPerSUnit = reader.GetDecimal(ordinal);
                                    ordinal = reader.GetOrdinal("AllowDecimal");
                                    allowDecimal = reader.GetBoolean(ordinal);
                                    ordinal = reader.GetOrdinal("SUnit");
                                    // SUnit comes from Product, so the decimal-ratio message can
                                    // name both the larger unit and the base unit.
                                    sUnit = reader.GetString(ordinal).TrimEnd();
                                    ordinal = reader.GetOrdinal("PicName");
                                    if (!reader.IsDBNull(ordinal))
                                    {
                                        picName = reader.GetString(ordinal).TrimEnd();
                                    }
                                    else
                                    {
                                        picName = "";
                                    }
                                    // Marks a match in the fallback as well; found is reset to
                                    // false at the top of the next row.
                                    found = true;
                                }
                                else
                                {
                                    // Reached only when neither the base-unit query nor the
                                    // ProductUnit query matched the counted unit for this PN.
                                    this.CountDataSet.Tables["Count"].Rows[index]["Success"] = false;
                                    this.CountDataSet.Tables["Count"].Rows[index]["Reason"] = "ไม่พบหน่วย [" + countUnit + "] ในระบบ";
                                }
                                // Closed on both the found and the not-found branch before any
                                // later query.
                                reader.Close();
                            }
                        }
                        // A fractional count is rejected for products that do not allow decimals.
                        if (Convert.ToBoolean(this.CountDataSet.Tables["Count"].Rows[index]["Success"]) && !allowDecimal)
                        {
                            // numCount was read when Success was last true, so this tests the
                            // quantity from the mobile device, not one converted to base units.
                            if (!this.myClass.IsInteger(numCount))
                            {
                                this.CountDataSet.Tables["Count"].Rows[index]["Success"] = false;
                                this.CountDataSet.Tables["Count"].Rows[index]["Reason"] = "สินค้ามีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม แต่จำนวนที่ป้อนมา = " + numCount.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + " เป็นเลขทศนิยม";
                            }
                        }
                        // One bill must not hold the same PN with different AllowDecimal flags. If
                        // an existing SellD line for this PN has the opposite flag, the row fails.
                        // Example: an earlier line saved with AllowDecimal = true blocks a now
                        // integer-only product.
                        if (Convert.ToBoolean(this.CountDataSet.Tables["Count"].Rows[index]["Success"]))
                        {
                            if (allowDecimal)
                            {
                                // AllowDecimal in SellD is a boolean column, so the filter
                                // compares with true or false directly.
                                rowArray = this.SellDDataSet.Tables["SellD"].Select("PN = " + productNumber.ToString() + " AND AllowDecimal = false");
                            }
                            else
                            {
                                rowArray = this.SellDDataSet.Tables["SellD"].Select("PN = " + productNumber.ToString() + " AND AllowDecimal = true");
                            }
                            if (rowArray.Length != 0)
                            {
                                this.CountDataSet.Tables["Count"].Rows[index]["Success"] = false;
                                this.CountDataSet.Tables["Count"].Rows[index]["Reason"] = "สินค้า มีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม";
                            }
                        }
                        // An integer-only product also rejects a larger unit with a fractional
                        // ratio. Example: 1 box = 2.5 pieces fails even when the counted number of
                        // boxes is whole.
                        if ((Convert.ToBoolean(this.CountDataSet.Tables["Count"].Rows[index]["Success"]) && !allowDecimal) && !this.myClass.IsInteger(numSPerLUnit))
                        {
                            this.CountDataSet.Tables["Count"].Rows[index]["Success"] = false;
                            this.CountDataSet.Tables["Count"].Rows[index]["Reason"] = "สินค้า มีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม แต่หน่วย ที่ป้อนคือ " + unit + " = " + numSPerLUnit.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sUnit + " ซึ่งเป็นทศนิยม!";
                        }
                        // A VolumeID above 0 replaces the four quantity breaks with the
                        // ProductVolume ones. The prices themselves stay as read.
                        if (Convert.ToBoolean(this.CountDataSet.Tables["Count"].Rows[index]["Success"]) && (volumeID > 0L))
                        {
                            command.Parameters.Clear();
                            // volumeID is an integer from the database, so it is put into the SQL
                            // text as a number. If no ProductVolume row matches, the breaks read
                            // earlier stay.
                            command.CommandText = "SELECT ProductVolume.NumPrice2,ProductVolume.NumPrice3,ProductVolume.NumPrice4,ProductVolume.NumPrice5 FROM ProductVolume  WHERE ProductVolume.ID = " + volumeID.ToString();
                            reader = command.ExecuteReader();
                            if (reader.Read())
                            {
                                ordinal = reader.GetOrdinal("NumPrice2");
                                numPrice2 = reader.GetDecimal(ordinal);
                                ordinal = reader.GetOrdinal("NumPrice3");
                                numPrice3 = reader.GetDecimal(ordinal);
                                ordinal = reader.GetOrdinal("NumPrice4");
                                numPrice4 = reader.GetDecimal(ordinal);
                                ordinal = reader.GetOrdinal("NumPrice5");
                                numPrice5 = reader.GetDecimal(ordinal);
                            }
                            reader.Close();
                        }
                        if (Convert.ToBoolean(this.CountDataSet.Tables["Count"].Rows[index]["Success"]))
                        {
                            // discountP was reset to 0 for this row, so any positive member
                            // discount is taken here. A customer price row read just below
                            // replaces it.
                            if (memberDiscountP > discountP)
                            {
                                discountP = memberDiscountP;
                                discountPString = memberDiscountPString;
                            }
                            // Customer-specific prices are looked up only when a customer number
                            // above 0 was passed in.
                            if (customerNumber > 0L)
                            {
                                command.Parameters.Clear();
                                command.Parameters.AddWithValue("@LUnit", unit);
                                // The lookup is keyed by the resolved unit, so a box and a piece
                                // of the same product can have different customer prices.
                                command.CommandText = "SELECT CustomerPrice.Price,CustomerPrice.DiscountPString,CustomerPrice.DiscountP FROM CustomerPrice WHERE CustomerPrice.PN = " + productNumber.ToString() + " AND CustomerPrice.CustomerNumber = " + customerNumber.ToString() + " AND CustomerPrice.LUnit = @LUnit AND CustomerPrice.Status IS NULL ";
                                reader = command.ExecuteReader();
                                // Only the first matching CustomerPrice row is used. With none,
                                // customerPrice stays -1 and the member discount stands.
                                if (reader.HasRows)
                                {
                                    if (reader.Read())
                                    {
                                        // Columns are read by position in SELECT order: Price,
                                        // DiscountPString, DiscountP. The DiscountPString replaces
                                        // any member discount string taken above.
                                        customerPrice = reader.GetDecimal(0);
                                        discountPString = reader.GetString(1).TrimEnd();
                                        discountP = reader.GetDecimal(2);
                                    }
                                }
                                reader.Close();
                            }
                        }
                        if (Convert.ToBoolean(this.CountDataSet.Tables["Count"].Rows[index]["Success"]))
                        {
                            // Stock is read only when negative stock is not allowed or stock is
                            // shown on the bill. It counts only stock usable by the end of the
                            // parent's bill date, written as a month-day-year literal.
                            if (!this.myClass.bCanUseStockNegative || (this.iSellShowNumStock == 1))
                            {
                                command.Parameters.Clear();
                                // Day and month are written without zero padding, so the literal
                                // depends on the server reading month-day-year dates.
                                command.CommandText = "SELECT SUM(Number),SUM(NumberNS),SUM(NumberS) FROM Stock WHERE BranchNumber=" + this.myClass.BranchNumber.ToString() + " AND PN=" + productNumber.ToString() + " AND CanUseTime<='" + this.fParent.dpDate.Value.Month.ToString() + "-" + this.fParent.dpDate.Value.Day.ToString() + "-" + this.fParent.dpDate.Value.Year.ToString() + " 23:59:59.99'";
                                reader = command.ExecuteReader();
                                // A SUM with no GROUP BY returns exactly one row, so this loop
                                // runs once; SUM gives null only when no Stock row matches.
                                while (reader.Read())
                                {
                                    if (!reader.IsDBNull(0))
                                    {
                                        // Each sum is rounded to the configured decimal places by
                                        // a format-and-parse round trip. When no Stock rows exist,
                                        // SUM gives null and the three values are set to 0.
                                        numStock = Convert.ToDecimal(reader.GetDecimal(0).ToString(this.myClass.GetDecimalPlacesFormatString()));
                                        numStockNS = Convert.ToDecimal(reader.GetDecimal(1).ToString(this.myClass.GetDecimalPlacesFormatString()));
                                        numStockS = Convert.ToDecimal(reader.GetDecimal(2).ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    }
                                    else
                                    {
                                        numStock = 0M;
                                        numStockNS = 0M;
                                        numStockS = 0M;
                                    }
                                }
                                reader.Close();
                            }
                        }
                        if (Convert.ToBoolean(this.CountDataSet.Tables["Count"].Rows[index]["Success"]))
                        {
                            // Only stock above zero is required. A count larger than the stock on
                            // hand still passes.
                            if (!this.myClass.bCanUseStockNegative && (numStock <= 0M))
                            {
                                this.CountDataSet.Tables["Count"].Rows[index]["Success"] = false;
                                this.CountDataSet.Tables["Count"].Rows[index]["Reason"] = "สินค้า ไม่มีเหลือใน Stock !";
                            }
                        }
                        if (Convert.ToBoolean(this.CountDataSet.Tables["Count"].Rows[index]["Success"]))
                        {
                            // The price level follows the parent's price-type combo: index 0–4 map
                            // to Price1–Price5.
                            if (this.fParent.cbPriceType.SelectedIndex == 0)
                            {
                                sellPrice = price1;
                            }
                            else if (this.fParent.cbPriceType.SelectedIndex == 1)
                            {
                                sellPrice = price2;
                            }
                            else if (this.fParent.cbPriceType.SelectedIndex == 2)
                            {
                                sellPrice = price3;
                            }
                            else if (this.fParent.cbPriceType.SelectedIndex == 3)
                            {
                                sellPrice = price4;
                            }
                            else if (this.fParent.cbPriceType.SelectedIndex == 4)
                            {
                                sellPrice = price5;
                            }
                            // A volume price only ever lowers the price. If it is higher than the
                            // selected price level, it is ignored.
                            if (this.myClass.GetVolumePrice(numCount, price1, price2, price3, price4, price5, numPrice2, numPrice3, numPrice4, numPrice5, out volumePrice))
                            {
                                // GetVolumePrice is given numCount in the counted unit, not
                                // converted to base units.
                                if (volumePrice < sellPrice)
                                {
                                    sellPrice = volumePrice;
                                }
                            }
                            // -1 is the "no customer price" marker set at the top of each row. A
                            // customer price overrides the price level and any lower volume price.
                            if (customerPrice != -1M)
                            {
                                sellPrice = customerPrice;
                            }
                            // The discount percent is re-derived from the string here, so the
                            // string wins over the numeric DiscountP read from CustomerPrice or
                            // the member level. Whatever was last assigned to discountPString
                            // decides the discount.
                            discountP = this.myClass.GetRealDiscountPercentFromString(discountPString);
                            // Example, assuming two decimal places: sellPrice 33.33 with 10% gives
                            // 29.997. With the flag at 0 the price is first rounded to 30.00, so 3
                            // units sum to 90.00. Otherwise 29.997 × 3 = 89.991 gives 89.99, while
                            // the stored Price is still rounded to 30.00.
                            price = sellPrice * ((100M - discountP) / 100M);
                            if (this.iCalculateAccurateSumPriceLine == 0)
                            {
                                price = Convert.ToDecimal(price.ToString(this.myClass.GetDecimalPlacesFormatString()));
                            }
                            sumPrice = price * numCount;
                            sumPrice = Convert.ToDecimal(sumPrice.ToString(this.myClass.GetDecimalPlacesFormatString()));
                            price = Convert.ToDecimal(price.ToString(this.myClass.GetDecimalPlacesFormatString()));
                            // PriceBD keeps the undiscounted unit price, so the bill can show what
                            // the discount was taken from. sellPrice itself is never discounted.
                            priceBD = sellPrice;
                            // A cash discount only comes from a previous sale; otherwise the line
                            // carries 0.
                            discountCash = 0M;
                            // Only runs when the setting is 1 and the customer number is above 1.
                            // When GetLastSellDPrice returns false, the price worked out above
                            // stays.
                            if ((this.iSellUseLastSellPrice == 1) && (customerNumber > 1L))
                            {
                                decimal lastPriceBD = 0M;
                                decimal lastDiscountCash = 0M;
                                decimal lastDiscountP = 0M;
                                // The out parameter overwrites this starting value whenever
                                // GetLastSellDPrice is called.
                                string lastDiscountPString = discountP.ToString(this.myClass.GetDecimalPlacesFormatString());
                                decimal lastSellExtra1 = 0M;
                                decimal lastSellExtra2 = 0M;
                                // Keyed on PN, the resolved unit and the customer, so a previous
                                // sale in another unit is not used for this line.
                                if (this.myClass.GetLastSellDPrice(productNumber, unit, customerNumber, out lastPriceBD, out lastDiscountCash, out lastDiscountPString, out lastDiscountP, out lastSellExtra1, out lastSellExtra2))
                                {
                                    priceBD = Convert.ToDecimal(lastPriceBD.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    discountCash = Convert.ToDecimal(lastDiscountCash.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    // On this path the numeric discount from the previous sale is
                                    // used as it is; it is not re-derived from its string as on
                                    // the first path.
                                    discountP = lastDiscountP;
                                    discountPString = lastDiscountPString;
                                    // With a previous sale the cash discount comes off after the
                                    // percent. Example: PriceBD 200, 10%, cash 5 gives 200 × 0.90
                                    // − 5 = 175.
                                    price = (priceBD * ((100M - discountP) / 100M)) - discountCash;
                                    if (this.iCalculateAccurateSumPriceLine == 0)
                                    {
                                        price = Convert.ToDecimal(price.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    }
                                    sumPrice = price * numCount;
                                    sumPrice = Convert.ToDecimal(sumPrice.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    price = Convert.ToDecimal(price.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                }
                            }
                            // The last buy prices are stored only on the parent's ProductDataSet
                            // row, not on the SellD line.
                            this.myClass.GetLastBuyPrice(productNumber, out lastBuyPriceBV, out lastBuyPriceAV);
                            // activeMin and minNumber are refreshed only under this setting;
                            // otherwise the line gets whatever values they already hold.
                            if (this.iSellShowNumStock == 1)
                            {
                                minNumber = this.myClass.GetNumAlert(productNumber, this.myClass.BranchNumber);
                                // -1 from GetNumAlert is treated as "no alert level", stored as
                                // inactive with a minimum of 0.
                                if (minNumber == -1M)
                                {
                                    activeMin = false;
                                    minNumber = 0M;
                                }
                                else
                                {
                                    activeMin = true;
                                }
                            }
                            // Serials are copied to the bill only when the line is in the base
                            // unit (ratio 1). Each is tied to the new line by Item with SItem 0.
                            if (numSPerLUnit == 1M)
                            {
                                // Same selection as in the duplicate check, so every serial copied
                                // here was already checked against the bill.
                                snRowArray = this.SNDataSet.Tables["SN"].Select("PN = " + productNumber.ToString(), "SN ASC");
                                if (snRowArray.Length != 0)
                                {
                                    for (int snIndex = 0; snIndex < snRowArray.Length; snIndex++)
                                    {
                                        serialNumber = Convert.ToString(snRowArray[snIndex]["SN"]).TrimEnd();
                                        row = this.fParent.SellSNDataSet.Tables["SellSN"].NewRow();
                                        // Item links each serial row to the SellD line added just
                                        // below, which uses the same Item value.
                                        row["Item"] = item;
                                        row["SItem"] = 0;
                                        row["PN"] = productNumber;
                                        row["SN"] = serialNumber;
                                        this.fParent.SellSNDataSet.Tables["SellSN"].Rows.Add(row);
                                    }
                                }
                            }
                            // The bill line goes into SellDDataSet and a matching row into the
                            // parent's ProductDataSet under the same Item. The two tables must
                            // stay in step.
                            row = this.SellDDataSet.Tables["SellD"].NewRow();
                            // Type 0 and SItem 0 mark a plain product line; LineText is left empty
                            // for it.
                            row["Type"] = 0;
                            row["Item"] = item;
                            row["SItem"] = 0;
                            row["LineText"] = null;
                            row["PN"] = productNumber;
                            row["ProductCode"] = productCode;
                            row["Barcode"] = barcode;
                            row["Name"] = productName;
                            row["ProductColorName"] = productColorName;
                            row["ProductSizeName"] = productSizeName;
                            // Number is in the counted unit; NumSPerLUnit travels with it, so the
                            // base quantity is Number × NumSPerLUnit, for example 3 × 12 = 36.
                            row["Number"] = numCount;
                            row["LUnit"] = unit;
                            row["NumSPerLUnit"] = numSPerLUnit;
                            row["PriceBD"] = priceBD;
                            row["DiscountCash"] = discountCash;
                            row["DiscountPString"] = discountPString;
                            row["DiscountP"] = discountP;
                            row["Price"] = price;
                            row["SumPrice"] = sumPrice;
                            // SellPrice is the chosen price before any percent discount; Price is
                            // the discounted unit price and SumPrice is Price × Number.
                            row["SellPrice"] = sellPrice;
                            row["NumStock"] = numStock;
                            row["NumStockNS"] = numStockNS;
                            row["NumStockS"] = numStockS;
                            row["AllowDecimal"] = allowDecimal;
                            row["ProductGroupID"] = productGroupID;
                            row["BrandID"] = brandID;
                            row["ActiveMin"] = activeMin;
                            row["MinNumber"] = minNumber;
                            row["CanCollectPoint"] = canCollectPoint;
                            row["PointPerSUnit"] = pointPerSUnit;
                            row["VatStatus"] = vatStatus;
                            // The SellD line is added first; the matching ProductDataSet row below
                            // uses the same Item and values.
                            this.SellDDataSet.Tables["SellD"].Rows.Add(row);
                            // This row carries more than SellD: the price tiers, quantity breaks,
                            // last buy prices and customer price. The parent can reprice the line
                            // from these later.
                            row = this.fParent.ProductDataSet.Tables["Product"].NewRow();
                            row["Type"] = 0;
                            row["Item"] = item;
                            row["PN"] = productNumber;
                            row["ProductCode"] = productCode;
                            row["Barcode"] = barcode;
                            row["Name"] = productName;
                            row["ProductColorName"] = productColorName;
                            row["ProductSizeName"] = productSizeName;
                            row["Number"] = numCount;
                            row["LUnit"] = unit;
                            row["NumSPerLUnit"] = numSPerLUnit;
                            row["PriceBD"] = priceBD;
                            row["DiscountCash"] = discountCash;
                            row["DiscountPString"] = discountPString;
                            row["DiscountP"] = discountP;
                            row["Price"] = price;
                            row["SumPrice"] = sumPrice;
                            row["SellPrice"] = sellPrice;
                            row["NumStock"] = numStock;
                            row["NumStockNS"] = numStockNS;
                            row["NumStockS"] = numStockS;
                            row["AllowDecimal"] = allowDecimal;
                            row["LastBuyPriceBV"] = lastBuyPriceBV;
                            row["LastBuyPriceAV"] = lastBuyPriceAV;
                            row["ActiveMin"] = activeMin;
                            row["MinNumber"] = minNumber;
                            row["CanCollectPoint"] = canCollectPoint;
                            row["PointPerSUnit"] = pointPerSUnit;
                            row["Price1"] = price1;
                            row["Price2"] = price2;
                            row["Price3"] = price3;
                            row["Price4"] = price4;
                            row["Price5"] = price5;
                            row["MinPrice"] = minPrice;
                            row["NumPrice2"] = numPrice2;
                            row["NumPrice3"] = numPrice3;
                            row["NumPrice4"] = numPrice4;
                            row["NumPrice5"] = numPrice5;
                            row["VolumeID"] = volumeID;
                            // Stores -1 when no customer price was found, so the marker reaches
                            // the parent as well.
                            row["CustomerPrice"] = customerPrice;
                            row["VatStatus"] = vatStatus;
                            row["PicName"] = picName;
                            this.fParent.ProductDataSet.Tables["Product"].Rows.Add(row);
                            this.fParent.dtGProduct.AutoSizeColumns();
                            // Moves the parent grid's current row to the last line, the one just
                            // added.
                            this.fParent.dtGProduct.Row = this.fParent.dtGProduct.RowCount - 1;
                            // For the rest of the import, this form's item label shows the parent
                            // bill's row count rather than the count rows.
                            this.lbNumberItems.Text = this.fParent.dtGProduct.RowCount.ToString() + " รายการ";
                            this.fParent.dtGProduct.AutoSizeColumns();
                            // Counts only rows that reached this point; it is compared with the
                            // grid's row count after the loop.
                            importedCount += 1L;
                            this.CountDataSet.Tables["Count"].Rows[index]["Success"] = true;
                            // Runs after the line exists, so the parent's volume pricing for this
                            // PN and unit takes the new quantity into account.
                            this.fParent.CalculateVolumePrice(productNumber, unit, 0L);
                        }
                    }
                    // Reset and hidden only when the loop ends without an exception.
                    this.pbPercent.Value = 0;
                    this.pbPercent.Visible = false;
                }
                catch (Exception exception)
                {
                    success = false;
                    errorText = exception.Message;
                }
            }
            // Closed on every path, including when the user declined or the open failed.
            connection.Close();
            base.Cursor = Cursors.Default;
            if (success)
            {
                // Parent totals and labels are updated once after the loop, and only when at least
                // one line was added.
                if (importedCount > 0L)
                {
                    this.fParent.lbLastInputItem.Text = "เพิ่มข้อมูลจากการตรวจนับสินค้า ";
                    this.fParent.dtGProduct.AutoSizeColumns();
                    this.fParent.dtGProduct.Row = this.fParent.dtGProduct.RowCount - 1;
                    // The parent's money totals are recalculated after all lines are in, not once
                    // for each line.
                    this.fParent.CalculateSumMoney();
                    this.fParent.lbNumberItems.Text = this.fParent.dtGProduct.RowCount.ToString() + " รายการ";
                }
                // Success and Reason become visible so the yellow rows can be read with their
                // reasons.
                this.ShowOrHideColumn(true);
                // The failed count is the grid row count minus the imported count.
                this.lbImportDetail.Text = "รายการทั้งหมด = " + this.dtG01.RowCount.ToString() + " รายการ, Import ข้อมูลสำเร็จ = " + importedCount.ToString() + " รายการ, Import ข้อมูลไม่สำเร็จ = " + (this.dtG01.RowCount - importedCount).ToString() + " รายการ";
                this.lbImportDetail.Visible = true;
                this.dtG01.AutoSizeColumns();
                // Shown whenever the loop finished without an exception, even when some rows
                // failed; the detail label gives the counts.
                MessageBox.Show("Import ข้อมูลเข้ารายการขายสินค้าเสร็จเรียบร้อยแล้ว.", "Program message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The form closes with OK only if every row imported. Otherwise OK is hidden so
                // the failed rows and their reasons stay on screen. It also stops a second run,
                // which would add the already imported rows again.
                if (importedCount == this.dtG01.RowCount)
                {
                    this.DialogResult = DialogResult.OK;
                    base.Close();
                }
                else
                {
                    this.btOK.Enabled = false;
                    this.btOK.Visible = false;
                }
            }
            else if (errorText != "")
            {
                MessageBox.Show(errorText, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Reloads the branch's count rows and serials into CountDataSet and SNDataSet, replacing
        /// earlier results.
        /// </summary>
        public void btRefreshClick()
        {
            // Opens its own connection; btClearCountingData_Click calls this only after its own
            // connection has committed.
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            bool success = true;
            string errorText = "";
            decimal totalNumCount = 0M;
            base.Cursor = Cursors.WaitCursor;
            // The count rows and the serials are loaded in separate try blocks, so an error in one
            // does not skip the other.
            try
            {
                connection.Open();
                // Success (true) and Reason (empty) are created by the query so OK can record a
                // result per row. Every reload resets them.
                command.CommandText = "SELECT CAST(1 AS BIT) AS 'Success',CAST('' AS nvarchar(1)) AS 'Reason',InventoryCountSell.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',InventoryCountSell.Number AS 'NumCount',RTRIM(InventoryCountSell.Unit) AS 'Unit',RTRIM(Product.SUnit) AS 'SUnit',Product.Price1,CAST(Product.AllowDecimal AS BIT) AS 'AllowDecimal',Product.GrossWeight,RTRIM(Product.Comment) AS 'Comment' FROM InventoryCountSell LEFT OUTER JOIN Product ON Product.PN = InventoryCountSell.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE InventoryCountSell.BranchNumber = " + this.myClass.BranchNumber.ToString() + " ORDER BY Product.Name ASC";
                SqlDataAdapter adapter = new SqlDataAdapter {
                    SelectCommand = command
                };
                // Clear keeps the table's columns; Fill then adds the new rows, and on the first
                // run it creates the "Count" table.
                this.CountDataSet.Clear();
                adapter.Fill(this.CountDataSet, "Count");
                adapter.Dispose();
            }
            catch (Exception exception)
            {
                success = false;
                errorText = exception.Message;
            }
            // A failure loading serials is shown on its own and does not stop the count rows from
            // being shown.
            try
            {
                // Uses the same command and connection as the count query and loads every serial
                // of the branch, ordered by PN and then SN.
                command.CommandText = "SELECT InventoryCountSellSN.PN,RTRIM(InventoryCountSellSN.SN) AS 'SN'  FROM InventoryCountSellSN  WHERE InventoryCountSellSN.BranchNumber = " + this.myClass.BranchNumber.ToString() + " ORDER BY InventoryCountSellSN.PN ASC, InventoryCountSellSN.SN ASC";
                SqlDataAdapter snAdapter = new SqlDataAdapter {
                    SelectCommand = command
                };
                // The "SN" table already has the PN and SN columns from InitDataSet, so Fill adds
                // rows into that schema.
                this.SNDataSet.Clear();
                snAdapter.Fill(this.SNDataSet, "SN");
                snAdapter.Dispose();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Totals and grid rebinding happen only if the count rows loaded; otherwise the grid
            // keeps its previous binding.
            if (success)
            {
                totalNumCount = 0M;
                for (int i = 0; i < this.CountDataSet.Tables["Count"].Rows.Count; i++)
                {
                    // Sums the counted quantities as they are, in whatever unit each row was
                    // counted.
                    totalNumCount += Convert.ToDecimal(this.CountDataSet.Tables["Count"].Rows[i]["NumCount"]);
                }
                // Rebinding with RetrieveStructure rebuilds the grid columns. Format, hide and
                // caption settings must be reapplied after it, in this order.
                this.dtG01.SetDataBinding(this.CountDataSet, "Count");
                this.dtG01.RetrieveStructure();
                this.ChangeGridFormat();
                this.HideGridColumn();
                this.ChangeColumnCaption();
                this.dtG01.AutoSizeColumns();
                // Resets the item label, which btOKClick may have set to the parent's row count.
                this.lbNumberItems.Text = this.CountDataSet.Tables["Count"].Rows.Count.ToString() + " รายการ";
                this.lbTotalNumCount.Text = totalNumCount.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
            }
            connection.Close();
            base.Cursor = Cursors.Default;
            // Only the count-query error is shown here; a serial error has already been shown in
            // its own box.
            if (!success)
            {
                MessageBox.Show(errorText, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The button only reloads; Success and Reason are reset by the reload query.
        /// </summary>
        private void btRefresh_Click(object sender, EventArgs e)
        {
            this.btRefreshClick();
        }

        /// <summary>
        /// Sets Thai or English captions by column name from the refresh query; Success, Reason and
        /// the hidden columns keep their column names.
        /// </summary>
        private void ChangeColumnCaption()
        {
            this.dtG01.RootTable.Columns["PN"].Caption = "ID";
            this.dtG01.RootTable.Columns["NumCount"].Caption = "จน.ที่นับได้";
            this.dtG01.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
            this.dtG01.RootTable.Columns["Barcode"].Caption = "Barcode หลัก";
            this.dtG01.RootTable.Columns["ProductName"].Caption = "Product Name (ชื่อสินค้า)";
            this.dtG01.RootTable.Columns["ProductColorName"].Caption = "สี";
            this.dtG01.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
            this.dtG01.RootTable.Columns["Unit"].Caption = "หน่วย";
            this.dtG01.RootTable.Columns["AllowDecimal"].Caption = "จำนวนสินค้าเป็นทศนิยมได้";
            this.dtG01.RootTable.Columns["Comment"].Caption = "หมายเหตุ (Comment)";
        }

        /// <summary>
        /// Integers get N0 and decimals the configured places with separators, both right aligned;
        /// dates get a long day-month-year format, left aligned. Other types keep the grid
        /// defaults.
        /// </summary>
        private void ChangeGridFormat()
        {
            // Formats follow each column's data type, so the grid needs no per-column list.
            foreach (DataColumn column in this.CountDataSet.Tables["Count"].Columns)
            {
                Type dataType = column.DataType;
                // Each type is compared with Type.GetType by name, so Int16, Int32 and Int64 share
                // one format.
                if ((dataType == Type.GetType("System.Int16")) || ((dataType == Type.GetType("System.Int32")) || (dataType == Type.GetType("System.Int64"))))
                {
                    this.dtG01.RootTable.Columns[column.ColumnName].FormatString = "N0";
                    this.dtG01.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dataType == Type.GetType("System.Decimal"))
                {
                    this.dtG01.RootTable.Columns[column.ColumnName].FormatString = this.myClass.GetDecimalPlacesFormatStringWithComma();
                    this.dtG01.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dataType == Type.GetType("System.DateTime"))
                {
                    this.dtG01.RootTable.Columns[column.ColumnName].FormatString = "dd MMMM yyyy";
                    this.dtG01.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Near;
                }
            }
        }

        /// <summary>
        /// Same rules as ChangeGridFormat for the serial grid. It runs once in InitDataSet, since
        /// that grid's structure is never rebuilt.
        /// </summary>
        private void ChangeGridFormatSN()
        {
            foreach (DataColumn column in this.SNDataSet.Tables["SN"].Columns)
            {
                Type dataType = column.DataType;
                if ((dataType == Type.GetType("System.Int16")) || ((dataType == Type.GetType("System.Int32")) || (dataType == Type.GetType("System.Int64"))))
                {
                    this.dtGSN.RootTable.Columns[column.ColumnName].FormatString = "N0";
                    this.dtGSN.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dataType == Type.GetType("System.Decimal"))
                {
                    this.dtGSN.RootTable.Columns[column.ColumnName].FormatString = this.myClass.GetDecimalPlacesFormatStringWithComma();
                    this.dtGSN.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dataType == Type.GetType("System.DateTime"))
                {
                    this.dtGSN.RootTable.Columns[column.ColumnName].FormatString = "dd MMMM yyyy";
                    this.dtGSN.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Near;
                }
            }
        }

        /// <summary>
        /// PN stays hidden in the serial grid, so only this column needs a caption.
        /// </summary>
        private void ChangeColumnCaptionSN()
        {
            this.dtGSN.RootTable.Columns["SN"].Caption = "Serial Number";
        }

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base form release the
        /// rest.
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
        /// Runs for each row the grid formats; group and header rows are skipped by the RowType
        /// check.
        /// </summary>
        private void dtG01_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
                bool success = false;
                decimal numCount = 0M;
                // NumCount and Success are read from the row's cells, so the colours follow the
                // values btOKClick wrote.
                numCount = Convert.ToDecimal(e.Row.Cells["NumCount"].Value);
                success = Convert.ToBoolean(e.Row.Cells["Success"].Value);
                // Rows that failed to import are shown with a yellow background.
                if (!success)
                {
                    // A new style object is made for each failed row and given to that row only.
                    GridEXFormatStyle rowStyle = new GridEXFormatStyle {
                        BackColor = Color.Yellow
                    };
                    e.Row.RowStyle = rowStyle;
                }
                // A zero count is drawn in the faint ColorZeroFore; any other count is black.
                if (numCount == 0M)
                {
                    GridEXFormatStyle zeroStyle = new GridEXFormatStyle {
                        ForeColor = this.ColorZeroFore
                    };
                    e.Row.Cells["NumCount"].FormatStyle = zeroStyle;
                }
                else
                {
                    GridEXFormatStyle normalStyle = new GridEXFormatStyle {
                        ForeColor = Color.Black
                    };
                    e.Row.Cells["NumCount"].FormatStyle = normalStyle;
                }
            }
        }

        /// <summary>
        /// Any change of selection in the count grid rebuilds the serial list for the current row.
        /// </summary>
        private void dtG01_SelectionChanged(object sender, EventArgs e)
        {
            // Skipped during Select All Rows so the serial list is not rebuilt once for each added
            // row.
            if (!this.m_bOnSelectAllRows)
            {
                this.ShowSerialNumber();
            }
        }

        /// <summary>
        /// Runs only when the menu item is enabled, which depends on the access check in Load.
        /// </summary>
        private void ctCopy_Click(object sender, EventArgs e)
        {
            // Copying goes through the hidden text box, using its Copy command.
            this.tbCopy.Text = this.dtG01.GetClipString();
            this.tbCopy.SelectAll();
            this.tbCopy.Copy();
        }

        /// <summary>
        /// While the flag is set, ShowSerialNumber is not run, so afterwards the serial grid still
        /// shows what it showed before.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            // The flag is set around the loop so SelectionChanged ignores these selections.
            this.m_bOnSelectAllRows = true;
            this.dtG01.SelectedItems.Clear();
            for (int i = 0; i < this.dtG01.RowCount; i++)
            {
                this.dtG01.SelectedItems.Add(i);
            }
            this.m_bOnSelectAllRows = false;
        }

        /// <summary>
        /// Order matters: branches and the serial table are set up here, and the first data load
        /// follows in Shown.
        /// </summary>
        private void fInventoryCountSell_Load(object sender, EventArgs e)
        {
            long propertyValue = 0L;
            decimal propertyDecimal = 0M;
            string sErrorText = "";
            // SELL064 supplies the ProductPriceD ID used for group prices. If it cannot be read,
            // the ID stays 0.
            if (this.myClass.GetDefaultProperty("SELL064", out propertyValue, out propertyDecimal, out sErrorText))
            {
                this.iProductPriceID = (int) propertyValue;
            }
            // Any access level that does not allow copying disables only the Copy item.
            this.m_bCanCopyGridDataToClipboard = this.myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            if (!this.m_bCanCopyGridDataToClipboard)
            {
                this.ctCopy.Enabled = false;
            }
            // The branch combo is filled before the data sets, and the serial grid is shown only
            // when serials are in use.
            this.GetAllBranch();
            this.InitDataSet();
            this.toolTip1.SetToolTip(this.btRefresh, "แสดงข้อมูลการตรวจนับล่าสุด");
            if (this.myClass.bCanUseSerial)
            {
                this.lbSerialNumber.Visible = true;
                this.lbNumberItems2.Visible = true;
                this.dtGSN.Visible = true;
            }
            // Maximising here means the resize in Shown uses the final control sizes.
            base.WindowState = FormWindowState.Maximized;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The key is taken from WParam, and 0x1b is the Escape key, so Escape closes the form
            // from anywhere on it.
            if (msg.WParam.ToInt32() == 0x1b)
            {
                base.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Runs once, when the form is first shown.
        /// </summary>
        private void fInventoryCountSell_Shown(object sender, EventArgs e)
        {
            // Without serials, the main grid widens over the serial grid's area. This runs in
            // Shown, after Load maximised the form, so the final sizes are used.
            if (!this.myClass.bCanUseSerial)
            {
                // The count grid is stretched to the serial grid's right edge, and the item label
                // is aligned with the serial count label's right edge.
                this.dtG01.Width = this.dtGSN.Right - this.dtG01.Left;
                this.lbNumberItems.Left = this.lbNumberItems2.Right - this.lbNumberItems.Width;
            }
            // The first load runs here, once the form is visible.
            this.btRefreshClick();
        }

        /// <summary>
        /// Fills the branch combo for display; the combo is disabled, so the selection made here
        /// cannot be changed by the user.
        /// </summary>
        private void GetAllBranch()
        {
            int index = 0;
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            // The connection is opened without a try, unlike the other database methods here.
            connection.Open();
            command.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
            SqlDataReader reader = command.ExecuteReader();
            // Index 0 is the "all branches" entry. Each branch follows as "number - name", and the
            // current branch is selected if it is listed.
            this.cbBranchName.Items.Insert(index, "ทุกสาขา");
            index++;
            while (reader.Read())
            {
                this.cbBranchName.Items.Insert(index, (reader.GetInt32(0).ToString() + " - " + reader.GetString(1).TrimEnd()));
                // If the current branch number is not among the rows, no branch is selected and
                // the combo shows nothing.
                if (reader.GetInt32(0) == this.myClass.BranchNumber)
                {
                    this.cbBranchName.SelectedIndex = index;
                }
                index++;
            }
            reader.Close();
            connection.Close();
        }

        /// <summary>
        /// Success and Reason stay hidden until an import has filled them in.
        /// </summary>
        private void HideGridColumn()
        {
            // Colour and size columns are hidden when the product colour and size feature is off.
            if (!this.myClass.bCanUseProductColorAndSize)
            {
                this.dtG01.RootTable.Columns["ProductColorName"].Visible = false;
                this.dtG01.RootTable.Columns["ProductSizeName"].Visible = false;
            }
            this.dtG01.RootTable.Columns["Success"].Visible = false;
            this.dtG01.RootTable.Columns["Reason"].Visible = false;
            // Price1, GrossWeight and SUnit are loaded by the refresh query but never shown.
            this.dtG01.RootTable.Columns["Price1"].Visible = false;
            this.dtG01.RootTable.Columns["GrossWeight"].Visible = false;
            this.dtG01.RootTable.Columns["SUnit"].Visible = false;
        }

        /// <summary>
        /// PN is only the link to the count row, so it is hidden in the serial grid.
        /// </summary>
        private void HideGridColumnSN()
        {
            this.dtGSN.RootTable.Columns["PN"].Visible = false;
        }

        /// <summary>
        /// Must run before the first refresh, because the serial Fill and ShowSerialNumber both
        /// expect the "SN" table built here.
        /// </summary>
        private void InitDataSet()
        {
            DataTable table = new DataTable("SN");
            this.SNDataSet.Tables.Add(table);

            // PN is Int32 to match the PN values read elsewhere with Convert.ToInt32 and GetInt32.
            DataColumn column = new DataColumn {
                DataType = System.Type.GetType("System.Int32"),
                ColumnName = "PN"
            };
            table.Columns.Add(column);
            column = new DataColumn {
                DataType = System.Type.GetType("System.String"),
                ColumnName = "SN"
            };
            table.Columns.Add(column);
            // The display set is a schema-only clone, so the serial grid shows just the serials of
            // the selected product.
            this.SNForShowDataSet = this.SNDataSet.Clone();
            this.dtGSN.SetDataBinding(this.SNForShowDataSet, "SN");
            this.dtGSN.RetrieveStructure();
            this.ChangeGridFormatSN();
            this.HideGridColumnSN();
            this.ChangeColumnCaptionSN();
            this.dtGSN.AutoSizeColumns();
        }

        /// <summary>
        /// Builds and places the controls and wires the grid, menu, button, Load and Shown
        /// handlers. The serial grid, its labels, the progress bar, the import detail label and the
        /// Print button start hidden, and the branch combo starts disabled. Both grids share one
        /// context menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbImportDetail = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.btClearCountingData = new System.Windows.Forms.Button();
            this.lbTotalNumCount = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.btRefresh = new System.Windows.Forms.Button();
            this.cbBranchName = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btPrint = new System.Windows.Forms.Button();
            this.dtGSN = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.lbSerialNumber = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).BeginInit();
            base.SuspendLayout();
            this.lbImportDetail.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lbImportDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbImportDetail.BorderStyle = ((System.Windows.Forms.BorderStyle)(System.Windows.Forms.BorderStyle.FixedSingle));
            this.lbImportDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((byte)(222)));
            this.lbImportDetail.ForeColor = System.Drawing.Color.Black;
            this.lbImportDetail.Location = new System.Drawing.Point(11, 0x1b4);
            this.lbImportDetail.Name = "lbImportDetail";
            this.lbImportDetail.Size = new System.Drawing.Size(0x23e, 30);
            this.lbImportDetail.TabIndex = 12;
            this.lbImportDetail.Text = "รายการทั้งหมด X รายการ, เพิ่มข้อมูลสำเร็จ A รายการ, เพิ่มข้อมูลไม่สำเร็จ B รายการ";
            this.lbImportDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbImportDetail.Visible = false;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(11, 0x3b);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0x1d4, 20);
            this.label4.TabIndex = 3;
            this.label4.Text = "&Inventory Count List (รายการสินค้าที่ตรวจนับจากเครื่อง Mobile)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.dtG01.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtG01.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            this.dtG01.AutoEdit = true;
            this.dtG01.AutomaticSort = false;
            this.dtG01.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtG01.ContextMenuStrip = this.ctMenuStrip;
            this.dtG01.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((byte)(0)));
            this.dtG01.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtG01.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxVisible = false;
            this.dtG01.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtG01.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtG01.Location = new System.Drawing.Point(11, 0x51);
            this.dtG01.Name = "dtG01";
            this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtG01.Size = new System.Drawing.Size(0x2f0, 0x13f);
            this.dtG01.TabIndex = 4;
            this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtG01.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtG01_FormattingRow);
            this.dtG01.SelectionChanged += new System.EventHandler(this.dtG01_SelectionChanged);
            this.ctMenuStrip.Items.AddRange(new ToolStripItem[] { this.ctCopy, this.ctSelectAllRows });
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(0xac, 0x30);
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new System.Drawing.Size(0xab, 0x16);
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(0xab, 0x16);
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            this.tbCopy.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(960, 8);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(0x26, 20);
            this.tbCopy.TabIndex = 0x12;
            this.tbCopy.Visible = false;
            this.label2.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.BorderStyle = ((System.Windows.Forms.BorderStyle)(System.Windows.Forms.BorderStyle.FixedSingle));
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(11, 478);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x23e, 0x20);
            this.label2.TabIndex = 13;
            this.label2.Text = "ข้อมูลในตาราง จะได้มาจากการ รับข้อมูลที่ส่งมาจากเครื่องตรวจนับสินค้าที่เป็น Mobile (มือถือ) เท่านั้น";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.AutoPopDelay = 0x1388;
            this.toolTip1.BackColor = System.Drawing.Color.Yellow;
            this.toolTip1.ForeColor = System.Drawing.Color.Black;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.Tag = "";
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Information";
            this.lbNumberItems.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(0x28d, 60);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(110, 20);
            this.lbNumberItems.TabIndex = 2;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.pbPercent.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pbPercent.Location = new System.Drawing.Point(0x2cc, 0x191);
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.Size = new System.Drawing.Size(0x11a, 0x1f);
            this.pbPercent.TabIndex = 11;
            this.pbPercent.Visible = false;
            this.btClearCountingData.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.btClearCountingData.BackColor = System.Drawing.Color.Orange;
            this.btClearCountingData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((byte)(222)));
            this.btClearCountingData.Location = new System.Drawing.Point(0xb7, 0x191);
            this.btClearCountingData.Name = "btClearCountingData";
            this.btClearCountingData.Size = new System.Drawing.Size(0x192, 0x20);
            this.btClearCountingData.TabIndex = 9;
            this.btClearCountingData.Text = "Clear Counting Sell Data (ล้างข้อมูลการนับสินค้าที่จะขายของสาขานี้)";
            this.btClearCountingData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClearCountingData.UseVisualStyleBackColor = false;
            this.btClearCountingData.Click += new System.EventHandler(this.btClearCountingData_Click);
            this.lbTotalNumCount.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.lbTotalNumCount.BackColor = System.Drawing.Color.Transparent;
            this.lbTotalNumCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbTotalNumCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((byte)(222)));
            this.lbTotalNumCount.ForeColor = System.Drawing.Color.Red;
            this.lbTotalNumCount.Location = new System.Drawing.Point(0x378, 0x1b6);
            this.lbTotalNumCount.Name = "lbTotalNumCount";
            this.lbTotalNumCount.Size = new System.Drawing.Size(110, 0x1c);
            this.lbTotalNumCount.TabIndex = 15;
            this.lbTotalNumCount.Text = "0";
            this.lbTotalNumCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label13.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((byte)(222)));
            this.label13.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label13.Location = new System.Drawing.Point(0x2db, 0x1b6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(0x97, 0x1c);
            this.label13.TabIndex = 14;
            this.label13.Text = "จำนวนสินค้า ที่นับได้ทั้งหมด";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btRefresh.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.btRefresh.BackColor = System.Drawing.Color.PaleGreen;
            this.btRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((byte)(222)));
            this.btRefresh.Location = new System.Drawing.Point(11, 0x191);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new System.Drawing.Size(0xab, 0x20);
            this.btRefresh.TabIndex = 8;
            this.btRefresh.Text = "Re&fresh Counting Data";
            this.btRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btRefresh.UseVisualStyleBackColor = false;
            this.btRefresh.Click += new System.EventHandler(this.btRefresh_Click);
            this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBranchName.Enabled = false;
            this.cbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((byte)(222)));
            this.cbBranchName.ForeColor = System.Drawing.Color.Brown;
            this.cbBranchName.Location = new System.Drawing.Point(11, 0x1d);
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.Size = new System.Drawing.Size(0x175, 0x18);
            this.cbBranchName.TabIndex = 1;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(11, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x175, 0x15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Branc&h Name (ชื่อสาขา)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btOK.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((byte)(222)));
            this.btOK.Image = ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(0x2cc, 0x1de);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(0xa6, 0x20);
            this.btOK.TabIndex = 0x10;
            this.btOK.Text = "&OK (เพิ่มข้อมูลลงใบขาย)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            this.btCancel.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((byte)(222)));
            this.btCancel.Image = ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(0x378, 0x1dd);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(110, 0x20);
            this.btCancel.TabIndex = 0x11;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            this.btPrint.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.btPrint.BackColor = System.Drawing.Color.Ivory;
            this.btPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((byte)(222)));
            this.btPrint.Image = ZenviTra.Properties.Resources.Printsmall;
            this.btPrint.Location = new System.Drawing.Point(0x24a, 0x191);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(0x7c, 0x20);
            this.btPrint.TabIndex = 10;
            this.btPrint.Text = "&Print (พิมพ์)";
            this.btPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPrint.UseVisualStyleBackColor = false;
            this.btPrint.Visible = false;
            this.dtGSN.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGSN.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGSN.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.dtGSN.AutoEdit = true;
            this.dtGSN.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSN.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtGSN.ContextMenuStrip = this.ctMenuStrip;
            this.dtGSN.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGSN.FocusCellDisplayMode = Janus.Windows.GridEX.FocusCellDisplayMode.UseSelectedFormatStyle;
            this.dtGSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((byte)(0)));
            this.dtGSN.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
            this.dtGSN.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGSN.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGSN.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSN.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGSN.GroupByBoxVisible = false;
            this.dtGSN.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGSN.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSN.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGSN.Location = new System.Drawing.Point(0x2fe, 0x52);
            this.dtGSN.Name = "dtGSN";
            this.dtGSN.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGSN.Size = new System.Drawing.Size(0xe8, 0x13e);
            this.dtGSN.TabIndex = 7;
            this.dtGSN.Visible = false;
            this.dtGSN.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.lbNumberItems2.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.lbNumberItems2.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((byte)(222)));
            this.lbNumberItems2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems2.Location = new System.Drawing.Point(902, 0x40);
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.Size = new System.Drawing.Size(0x60, 0x10);
            this.lbNumberItems2.TabIndex = 5;
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.lbNumberItems2.Visible = false;
            this.lbSerialNumber.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.lbSerialNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((byte)(222)));
            this.lbSerialNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbSerialNumber.Location = new System.Drawing.Point(0x2fe, 0x40);
            this.lbSerialNumber.Name = "lbSerialNumber";
            this.lbSerialNumber.Size = new System.Drawing.Size(130, 0x10);
            this.lbSerialNumber.TabIndex = 6;
            this.lbSerialNumber.Text = "Ser&ial Number";
            this.lbSerialNumber.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbSerialNumber.Visible = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PowderBlue;
            base.ClientSize = new System.Drawing.Size(0x3f0, 0x204);
            base.Controls.Add(this.dtGSN);
            base.Controls.Add(this.lbNumberItems2);
            base.Controls.Add(this.lbSerialNumber);
            base.Controls.Add(this.lbImportDetail);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.dtG01);
            base.Controls.Add(this.tbCopy);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.btOK);
            base.Controls.Add(this.btCancel);
            base.Controls.Add(this.pbPercent);
            base.Controls.Add(this.lbNumberItems);
            base.Controls.Add(this.btClearCountingData);
            base.Controls.Add(this.lbTotalNumCount);
            base.Controls.Add(this.label13);
            base.Controls.Add(this.btPrint);
            base.Controls.Add(this.btRefresh);
            base.Controls.Add(this.cbBranchName);
            base.Controls.Add(this.label1);
            base.Name = "fInventoryCountSell";
            base.ShowInTaskbar = false;
            this.Text = "Inventory Count Sell (ตรวจนับสินค้าจากเครื่อง Mobile เพื่อทำการขายสินค้า)";
            base.Load += new System.EventHandler(this.fInventoryCountSell_Load);
            base.Shown += new System.EventHandler(this.fInventoryCountSell_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Shows Success and Reason after an import so the user can see why a row failed.
        /// </summary>
        private void ShowOrHideColumn(bool ShowOrHide)
        {
            // Called only with true, after an import; HideGridColumn hides the two columns again
            // on every refresh.
            this.dtG01.RootTable.Columns["Success"].Visible = ShowOrHide;
            this.dtG01.RootTable.Columns["Reason"].Visible = ShowOrHide;
        }

        /// <summary>
        /// Rebuilds the serial side grid from SNDataSet for the product in dtG01's current row.
        /// </summary>
        private void ShowSerialNumber()
        {
            // Cleared first so that with no current row the serial list is empty. The serial count
            // label is then left as it was.
            this.SNForShowDataSet.Tables["SN"].Rows.Clear();
            // dtG01.Row is negative when the grid has no current row, for example after an empty
            // refresh.
            if (this.dtG01.Row >= 0)
            {
                DataRow[] rowArray = null;
                DataRow row = null;
                long productNumber = 0L;
                // The PN is read from the current grid row's cell, which comes from
                // InventoryCountSell.PN.
                productNumber = Convert.ToInt32(this.dtG01.GetRow(this.dtG01.Row).Cells["PN"].Value);
                // Selects the product's serials in SN order from the full branch list loaded at
                // refresh.
                rowArray = this.SNDataSet.Tables["SN"].Select("PN = " + productNumber.ToString(), "SN ASC");
                for (int i = 0; i < rowArray.Length; i++)
                {
                    row = this.SNForShowDataSet.Tables["SN"].NewRow();
                    row["PN"] = Convert.ToInt32(rowArray[i]["PN"]);
                    // Each serial is copied trimmed into the display table, which has the same two
                    // columns.
                    row["SN"] = Convert.ToString(rowArray[i]["SN"]).TrimEnd();
                    this.SNForShowDataSet.Tables["SN"].Rows.Add(row);
                }
                this.dtGSN.AutoSizeColumns();
                // The label counts the serial grid's rows, which are just the current product's
                // serials.
                this.lbNumberItems2.Text = this.dtGSN.RowCount.ToString() + " รายการ";
            }
        }
    }
}

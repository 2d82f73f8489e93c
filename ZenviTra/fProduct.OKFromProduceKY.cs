/*
 * Passes the products picked in dtGProduct on to other forms' data, depending on which method the
 * OK handler calls. One path builds a finish product in fPProduce: it copies the product's
 * raw-material list from the database, adds per-branch stock totals, and appends rows to the
 * RawMaterial and FinishProduct tables. Three near-identical paths insert each picked PN into the
 * KY9, KY10 or KY11 table inside one SQL transaction and mirror the new rows into the matching
 * assign form's DataTable. Other paths add a customer-price row for the current unit, or hand the
 * picked row back through fields and DialogResult.OK. Every selection is read from the grid row at
 * the selected item's Position.
 */
namespace ZenviTra
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using Janus.Windows.GridEX;

    public partial class fProduct : Form
    {
        /// <summary>
        /// Runs once over all selected products, and each product goes through three checks. First,
        /// the product must not already be in FinishProduct. Second, it must have raw-material rows
        /// in the database. Third, each of its raw materials that already sits in fPProduce's
        /// RawMaterial table must have the same AllowDecimal flag. A product that fails shows its
        /// own warning, and the loop moves on to the next selection. Only in-memory DataTables are
        /// written here, so nothing needs to be undone.
        /// </summary>
        private void OKFromProduceFinishProduct()
        {
            int selectedIndex;
            // One connection is opened before the loop and shared by the adapter fill and by every
            // stock reader. Each reader is closed before the next command runs on it.
            SqlConnection selectConnection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = selectConnection.CreateCommand();
            // Item number for the new FinishProduct row. It is worked out again from the table for
            // every product that passes the checks.
            long nextItem = 1L;
            DataRow[] rowArray = null;
            DataRow row = null;
            bool isValid = true;
            string errorMessage = "";
            int ordinal = 0;
            long finishPN = 0L;
            string productCode = "";
            string barcode = "";
            string productName = "";
            string sUnit = "";
            // A finish product is always entered with 1 small unit per large unit. It gets a
            // quantity of 1 later, when its row is written.
            decimal finishNumSPerLUnit = new decimal();
            bool allowDecimal = false;
            // Reused for every selection. It holds a single "RawMaterialTemp" table that is
            // cleared before each fill.
            DataSet dataSet = new DataSet();
            long rawItem = 0L;
            long rawPN = 0L;
            string rawProductCode = "";
            string rawBarcode = "";
            string rawName = "";
            string rawColorName = "";
            decimal number = new decimal();
            string strLUnit = "";
            decimal numSPerLUnit = new decimal();
            bool rawAllowDecimal = false;
            decimal numStockNS = new decimal();
            decimal numStockS = new decimal();
            decimal numStock = new decimal();
            string productColorName = "";
            string productSizeName = "";
            string rawSizeName = "";
            selectConnection.Open();
            for (selectedIndex = 0; selectedIndex < this.dtGProduct.SelectedItems.Count; selectedIndex++)
            {
                // Reset for every selection, so one failed product does not block the products
                // after it.
                isValid = true;
                // PN, code, barcode, name, colour, size, unit and AllowDecimal are all read from
                // the grid row at this selected item's Position.
                finishPN = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[selectedIndex].Position).Cells["PN"].Value);
                productCode = "";
                // The null test looks at the bound Product table row at the grid row's RowIndex,
                // while the value itself comes from the grid cell. Code and barcode stay "" when
                // the column is null.
                if (!this.ProductDataSet.Tables["Product"].Rows[this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[selectedIndex].Position).RowIndex].IsNull("ProductCode"))
                {
                    productCode = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[selectedIndex].Position).Cells["ProductCode"].Value).TrimEnd();
                }
                barcode = "";
                if (!this.ProductDataSet.Tables["Product"].Rows[this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[selectedIndex].Position).RowIndex].IsNull("Barcode"))
                {
                    barcode = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[selectedIndex].Position).Cells["Barcode"].Value).TrimEnd();
                }
                productName = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[selectedIndex].Position).Cells["Name"].Value).TrimEnd();
                // Colour and size are set to "" in the else branch as well. Without that, a null
                // value would keep the previous selection's text, because these variables live
                // outside the loop.
                if (!this.ProductDataSet.Tables["Product"].Rows[this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[selectedIndex].Position).RowIndex].IsNull("ProductColorName"))
                {
                    productColorName = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[selectedIndex].Position).Cells["ProductColorName"].Value).TrimEnd();
                }
                else
                {
                    productColorName = "";
                }
                if (!this.ProductDataSet.Tables["Product"].Rows[this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[selectedIndex].Position).RowIndex].IsNull("ProductSizeName"))
                {
                    productSizeName = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[selectedIndex].Position).Cells["ProductSizeName"].Value).TrimEnd();
                }
                else
                {
                    productSizeName = "";
                }
                sUnit = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[selectedIndex].Position).Cells["SUnit"].Value).TrimEnd();
                finishNumSPerLUnit = 1M;
                allowDecimal = Convert.ToBoolean(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[selectedIndex].Position).Cells["AllowDecimal"].Value);
                // isValid is still true here. Each later check runs only while every earlier check
                // has passed.
                if (isValid)
                {
                    // Check 1: the product must not already be among the finish products. The
                    // filter is built from the numeric PN, e.g. "PN = 1042".
                    rowArray = this.FinishProductDataSet.Tables["FinishProduct"].Select("PN = " + finishPN.ToString());
                    if (rowArray.Length != 0)
                    {
                        isValid = false;
                        // Three message texts are looked up by key in FormLangDataSet.
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKErrorProductID", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKErrorProductName", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKFromProduceFinishProductError1", out this.m_strFormLangObjectText3, out this.m_fFormLangFont);
                        // The message reads: ID label and PN, a line break, name label and name, a
                        // blank line, then the reason text. The same layout is used for all three
                        // checks.
                        errorMessage = this.m_strFormLangObjectText + finishPN.ToString() + "\n" + this.m_strFormLangObjectText2 + productName + "\n\n" + this.m_strFormLangObjectText3;
                    }
                }
                if (isValid)
                {
                    // Loads the raw-material list of this finish PN, ordered by Item. The LEFT
                    // OUTER JOINs keep a list row even when its product, colour or size row is
                    // missing. Those columns then come back as DBNull, which the IsNull tests
                    // further down turn into "".
                    command.CommandText = "SELECT ProductRawMaterial.Item,ProductRawMaterial.PNRaw,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',ProductRawMaterial.Number,RTRIM(ProductRawMaterial.LUnit) AS 'LUnit',ProductRawMaterial.NumSPerLUnit,CAST(Product.AllowDecimal AS bit) AS 'AllowDecimal' FROM ProductRawMaterial LEFT OUTER JOIN Product ON ProductRawMaterial.PNRaw = Product.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE ProductRawMaterial.PNFinish = " + finishPN.ToString() + " ORDER BY ProductRawMaterial.Item ASC ";
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = command;
                    // Without Clear, Fill would add this product's rows to those left from the
                    // previous selection in the same table.
                    dataSet.Clear();
                    adapter.Fill(dataSet, "RawMaterialTemp");
                    adapter.Dispose();
                    // Check 2: a finish product with no raw-material rows is refused.
                    if (dataSet.Tables["RawMaterialTemp"].Rows.Count == 0)
                    {
                        isValid = false;
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKErrorProductID", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKErrorProductName", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKFromProduceFinishProductError2", out this.m_strFormLangObjectText3, out this.m_fFormLangFont);
                        errorMessage = this.m_strFormLangObjectText + finishPN.ToString() + "\n" + this.m_strFormLangObjectText2 + productName + "\n\n" + this.m_strFormLangObjectText3;
                    }
                }
                if (isValid)
                {
                    // Check 3: for each raw material, only the first RawMaterial row with the same
                    // PN is compared. That row may come from an earlier finish product. The loop
                    // keeps going after a mismatch, and it sets the same message each time.
                    for (int i = 0; i < dataSet.Tables["RawMaterialTemp"].Rows.Count; i++)
                    {
                        rawPN = Convert.ToInt32(dataSet.Tables["RawMaterialTemp"].Rows[i]["PNRaw"]);
                        rawAllowDecimal = Convert.ToBoolean(dataSet.Tables["RawMaterialTemp"].Rows[i]["AllowDecimal"]);
                        rowArray = this.fPProduce.RawMaterialDataSet.Tables["RawMaterial"].Select("PN = " + rawPN.ToString());
                        if ((rowArray.Length != 0) && (rawAllowDecimal != Convert.ToBoolean(rowArray[0]["AllowDecimal"])))
                        {
                            isValid = false;
                            rawName = Convert.ToString(dataSet.Tables["RawMaterialTemp"].Rows[i]["Name"]).TrimEnd();
                            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKErrorProductID", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKErrorProductName", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKErrorDecimalMismatch", out this.m_strFormLangObjectText3, out this.m_fFormLangFont);
                            errorMessage = this.m_strFormLangObjectText + finishPN.ToString() + "\n" + this.m_strFormLangObjectText2 + productName + "\n\n" + this.m_strFormLangObjectText3;
                        }
                    }
                }
                if (isValid)
                {
                    // Adds one RawMaterial row per list row. Each row is tagged with PNFinish, so
                    // one raw PN can appear once for each finish product that uses it.
                    for (int i = 0; i < dataSet.Tables["RawMaterialTemp"].Rows.Count; i++)
                    {
                        rawItem = Convert.ToInt32(dataSet.Tables["RawMaterialTemp"].Rows[i]["Item"]);
                        rawPN = Convert.ToInt32(dataSet.Tables["RawMaterialTemp"].Rows[i]["PNRaw"]);
                        if (!dataSet.Tables["RawMaterialTemp"].Rows[i].IsNull("ProductCode"))
                        {
                            rawProductCode = Convert.ToString(dataSet.Tables["RawMaterialTemp"].Rows[i]["ProductCode"]).TrimEnd();
                        }
                        else
                        {
                            rawProductCode = "";
                        }
                        if (!dataSet.Tables["RawMaterialTemp"].Rows[i].IsNull("Barcode"))
                        {
                            rawBarcode = Convert.ToString(dataSet.Tables["RawMaterialTemp"].Rows[i]["Barcode"]).TrimEnd();
                        }
                        else
                        {
                            rawBarcode = "";
                        }
                        rawName = Convert.ToString(dataSet.Tables["RawMaterialTemp"].Rows[i]["Name"]).TrimEnd();
                        if (!dataSet.Tables["RawMaterialTemp"].Rows[i].IsNull("ProductColorName"))
                        {
                            rawColorName = Convert.ToString(dataSet.Tables["RawMaterialTemp"].Rows[i]["ProductColorName"]).TrimEnd();
                        }
                        else
                        {
                            rawColorName = "";
                        }
                        if (!dataSet.Tables["RawMaterialTemp"].Rows[i].IsNull("ProductSizeName"))
                        {
                            rawSizeName = Convert.ToString(dataSet.Tables["RawMaterialTemp"].Rows[i]["ProductSizeName"]).TrimEnd();
                        }
                        else
                        {
                            rawSizeName = "";
                        }
                        // Quantity, large unit and small-per-large factor are copied as stored on
                        // the list row. They are not recalculated.
                        number = Convert.ToDecimal(dataSet.Tables["RawMaterialTemp"].Rows[i]["Number"]);
                        strLUnit = Convert.ToString(dataSet.Tables["RawMaterialTemp"].Rows[i]["LUnit"]).TrimEnd();
                        numSPerLUnit = Convert.ToDecimal(dataSet.Tables["RawMaterialTemp"].Rows[i]["NumSPerLUnit"]);
                        rawAllowDecimal = Convert.ToBoolean(dataSet.Tables["RawMaterialTemp"].Rows[i]["AllowDecimal"]);
                        // Sums the stock rows of this raw PN in the current branch. An aggregate
                        // with no matching rows still returns one row with NULLs, so Read succeeds
                        // and the IsDBNull checks leave the totals at 0.
                        command.CommandText = "SELECT SUM(Stock.Number) AS 'Number',SUM(Stock.NumberS) AS 'NumberS' FROM Stock WHERE Stock.PN = " + rawPN.ToString() + " AND Stock.BranchNumber = " + this.myClass.BranchNumber.ToString();
                        SqlDataReader reader = command.ExecuteReader();
                        numStockNS = 0M;
                        numStockS = 0M;
                        numStock = 0M;
                        if (reader.Read())
                        {
                            ordinal = reader.GetOrdinal("Number");
                            if (!reader.IsDBNull(ordinal))
                            {
                                numStock = reader.GetDecimal(ordinal);
                            }
                            ordinal = reader.GetOrdinal("NumberS");
                            if (!reader.IsDBNull(ordinal))
                            {
                                numStockS = reader.GetDecimal(ordinal);
                            }
                        }
                        // Closed before the next iteration puts a new CommandText on the same
                        // connection.
                        reader.Close();
                        // Stock not counted in NumberS, e.g. Number 120 and NumberS 45 give 75.
                        // With no stock rows all three stay 0.
                        numStockNS = numStock - numStockS;
                        row = this.fPProduce.RawMaterialDataSet.Tables["RawMaterial"].NewRow();
                        row["PNFinish"] = finishPN;
                        row["Item"] = rawItem;
                        row["PN"] = rawPN;
                        row["ProductCode"] = rawProductCode;
                        row["Barcode"] = rawBarcode;
                        row["Name"] = rawName;
                        row["ProductColorName"] = rawColorName;
                        row["ProductSizeName"] = rawSizeName;
                        row["Number"] = number;
                        row["LUnit"] = strLUnit;
                        row["NumSPerLUnit"] = numSPerLUnit;
                        row["AllowDecimal"] = rawAllowDecimal;
                        row["NumStockNS"] = numStockNS;
                        row["NumStockS"] = numStockS;
                        row["NumStock"] = numStock;
                        this.fPProduce.RawMaterialDataSet.Tables["RawMaterial"].Rows.Add(row);
                    }
                    // Sorting by Item DESC puts the highest Item first, and the new Item is that
                    // value + 1. E.g. Items 1, 2 and 5 give 6; an empty table gives 1.
                    rowArray = this.FinishProductDataSet.Tables["FinishProduct"].Select("", "Item DESC");
                    nextItem = 1L;
                    if (rowArray.Length != 0)
                    {
                        nextItem = 1 + Convert.ToInt32(rowArray[0]["Item"]);
                    }
                    row = this.FinishProductDataSet.Tables["FinishProduct"].NewRow();
                    row["Item"] = nextItem;
                    row["PN"] = finishPN;
                    row["ProductCode"] = productCode;
                    row["Barcode"] = barcode;
                    row["Name"] = productName;
                    row["ProductColorName"] = productColorName;
                    row["ProductSizeName"] = productSizeName;
                    // The finish product is added with quantity 1 in its SUnit as the large unit.
                    // NumSPerLUnit is 1, set earlier.
                    row["Number"] = 1;
                    row["LUnit"] = sUnit;
                    row["NumSPerLUnit"] = finishNumSPerLUnit;
                    row["AllowDecimal"] = allowDecimal;
                    this.FinishProductDataSet.Tables["FinishProduct"].Rows.Add(row);
                    // Makes the new last row current in fPProduce's grid. Then the columns are
                    // resized and the count label is rebuilt from the grid's RowCount plus the
                    // localized "tList" text.
                    this.fPProduce.dtGFinishProduct.Row = this.fPProduce.dtGFinishProduct.RowCount - 1;
                    this.fPProduce.dtGFinishProduct.AutoSizeColumns();
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tList", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    this.fPProduce.lbNumItemsFinishProduct.Text = this.fPProduce.dtGFinishProduct.RowCount.ToString() + " " + this.m_strFormLangObjectText;
                }
                else
                {
                    // Shown once for each failing product, inside the loop, so several warnings
                    // can appear one after another.
                    MessageBox.Show(errorMessage, "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            selectConnection.Close();
        }

        /// <summary>
        /// For each selected product, inserts the PN into KY10 unless a row with that PN already
        /// exists. A newly inserted PN also gets a row with code, barcode and name in
        /// fPAssignProductKY10's KY10 DataTable. All database work shares one transaction, which is
        /// committed only if every step succeeds. The first exception stops the loop and the error
        /// text is shown at the end.
        /// </summary>
        private void OKFromSalesKY10()
        {
            int index;
            SqlConnection selectConnection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = selectConnection.CreateCommand();
            SqlTransaction transaction = null;
            SqlDataReader reader;
            long pn = 0L;
            string productName = "";
            string productCode = "";
            string barcode = "";
            bool exists = false;
            bool isOK = true;
            string errorMessage = "";
            // The wait cursor stays on until every path reaches the reset after the connection is
            // closed.
            this.Cursor = Cursors.WaitCursor;
            if (isOK)
            {
                try
                {
                    selectConnection.Open();
                    // While a local transaction is open on the connection, each command must carry
                    // it. So it is set on the one command object that every query below reuses.
                    transaction = selectConnection.BeginTransaction();
                    command.Transaction = transaction;
                }
                catch (Exception exception)
                {
                    isOK = false;
                    errorMessage = exception.Message;
                }
            }
            if (isOK)
            {
                // The non-short-circuit & still evaluates isOK on every pass, so the loop ends
                // right after the first selection whose query failed.
                for (index = 0; index < this.dtGProduct.SelectedItems.Count & isOK; index++)
                {
                    pn = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[index].Position).Cells["PN"].Value);
                    productCode = "";
                    // Code and barcode default to "". The null test uses the Product table row at
                    // the grid row's RowIndex.
                    if (!this.ProductDataSet.Tables["Product"].Rows[this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[index].Position).RowIndex].IsNull("ProductCode"))
                    {
                        productCode = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[index].Position).Cells["ProductCode"].Value).TrimEnd();
                    }
                    barcode = "";
                    if (!this.ProductDataSet.Tables["Product"].Rows[this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[index].Position).RowIndex].IsNull("Barcode"))
                    {
                        barcode = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[index].Position).Cells["Barcode"].Value).TrimEnd();
                    }
                    productName = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[index].Position).Cells["Name"].Value).TrimEnd();
                    if (isOK)
                    {
                        try
                        {
                            // Existence check. A PN already in KY10, or picked twice in the same
                            // selection, skips both the INSERT and the DataTable row.
                            command.CommandText = "SELECT " +
                                       "KY10.PN " +
                                       "FROM " +
                                       "KY10 " +
                                       "WHERE " +
                                       "PN = " + pn.ToString();
                            reader = command.ExecuteReader();
                            exists = false;
                            if (reader.Read())
                            {
                                exists = true;
                            }
                            // The reader must be closed before the INSERT can run on the same
                            // connection.
                            reader.Close();
                            if (!exists)
                            {
                                command.CommandText = "INSERT INTO KY10(" +
                                           "PN" +
                                           ") VALUES(" +
                                           pn.ToString() + ")";
                                // Runs inside the transaction, so the row is only kept in the
                                // database when the commit below is reached.
                                command.ExecuteNonQuery();
                                DataRow row = null;
                                row = this.fPAssignProductKY10.KY10DataSet.Tables["KY10"].NewRow();
                                row["PN"] = pn;
                                row["ProductCode"] = productCode;
                                row["Barcode"] = barcode;
                                row["ProductName"] = productName;
                                this.fPAssignProductKY10.KY10DataSet.Tables["KY10"].Rows.Add(row);
                                // The label shows the assign grid's row count plus a fixed text
                                // suffix. Unlike the other methods here, this suffix does not come
                                // from FormLangDataSet.
                                this.fPAssignProductKY10.lbNumberItems.Text = this.fPAssignProductKY10.dtG01.RowCount.ToString() + " รายการ";
                            }
                        }
                        catch (Exception exception)
                        {
                            isOK = false;
                            errorMessage = exception.Message;
                        }
                    }
                }
            }
            // Commit happens only when opening, every existence check and every insert succeeded.
            if (isOK)
            {
                transaction.Commit();
                transaction = null;
            }
            else if (transaction != null)
            {
                // Disposing an uncommitted SqlTransaction rolls it back, so no KY10 insert from
                // this call remains in the database.
                transaction.Dispose();
                transaction = null;
            }
            selectConnection.Close();
            this.Cursor = Cursors.Default;
            if (!isOK)
            {
                MessageBox.Show(errorMessage, "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Same flow as the KY10 method, but it targets the KY11 table and fPAssignProductKY11's
        /// KY11 DataTable. PNs that already exist are skipped, and everything runs in one
        /// transaction committed only on full success.
        /// </summary>
        private void OKFromSalesKY11()
        {
            int index;
            SqlConnection selectConnection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = selectConnection.CreateCommand();
            SqlTransaction transaction = null;
            SqlDataReader reader;
            long pn = 0L;
            string productName = "";
            string productCode = "";
            string barcode = "";
            bool exists = false;
            bool isOK = true;
            string errorMessage = "";
            this.Cursor = Cursors.WaitCursor;
            if (isOK)
            {
                try
                {
                    selectConnection.Open();
                    transaction = selectConnection.BeginTransaction();
                    command.Transaction = transaction;
                }
                catch (Exception exception)
                {
                    isOK = false;
                    errorMessage = exception.Message;
                }
            }
            if (isOK)
            {
                // Stops after the first failed selection. Inserts made earlier in this call are
                // then rolled back by disposing the transaction.
                for (index = 0; index < this.dtGProduct.SelectedItems.Count & isOK; index++)
                {
                    pn = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[index].Position).Cells["PN"].Value);
                    productCode = "";
                    if (!this.ProductDataSet.Tables["Product"].Rows[this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[index].Position).RowIndex].IsNull("ProductCode"))
                    {
                        productCode = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[index].Position).Cells["ProductCode"].Value).TrimEnd();
                    }
                    barcode = "";
                    if (!this.ProductDataSet.Tables["Product"].Rows[this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[index].Position).RowIndex].IsNull("Barcode"))
                    {
                        barcode = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[index].Position).Cells["Barcode"].Value).TrimEnd();
                    }
                    productName = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[index].Position).Cells["Name"].Value).TrimEnd();
                    if (isOK)
                    {
                        try
                        {
                            // A PN already in KY11 leads to neither an insert nor a DataTable row.
                            command.CommandText = "SELECT " +
                                       "KY11.PN " +
                                       "FROM " +
                                       "KY11 " +
                                       "WHERE " +
                                       "PN = " + pn.ToString();
                            reader = command.ExecuteReader();
                            exists = false;
                            if (reader.Read())
                            {
                                exists = true;
                            }
                            // Closed before the INSERT on the same connection and transaction.
                            reader.Close();
                            if (!exists)
                            {
                                command.CommandText = "INSERT INTO KY11(" +
                                           "PN" +
                                           ") VALUES(" +
                                           pn.ToString() + ")";
                                command.ExecuteNonQuery();
                                DataRow row = null;
                                row = this.fPAssignProductKY11.KY11DataSet.Tables["KY11"].NewRow();
                                row["PN"] = pn;
                                row["ProductCode"] = productCode;
                                row["Barcode"] = barcode;
                                row["ProductName"] = productName;
                                this.fPAssignProductKY11.KY11DataSet.Tables["KY11"].Rows.Add(row);
                                this.fPAssignProductKY11.lbNumberItems.Text = this.fPAssignProductKY11.dtG01.RowCount.ToString() + " รายการ";
                            }
                        }
                        catch (Exception exception)
                        {
                            isOK = false;
                            errorMessage = exception.Message;
                        }
                    }
                }
            }
            // Commit only on full success. Otherwise the uncommitted transaction is disposed,
            // which rolls it back.
            if (isOK)
            {
                transaction.Commit();
                transaction = null;
            }
            else if (transaction != null)
            {
                transaction.Dispose();
                transaction = null;
            }
            selectConnection.Close();
            this.Cursor = Cursors.Default;
            if (!isOK)
            {
                MessageBox.Show(errorMessage, "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Same flow as the KY10 and KY11 methods, but it targets the KY9 table and
        /// fPAssignProductKY9's KY9 DataTable. PNs that already exist are skipped, and everything
        /// runs in one transaction committed only on full success.
        /// </summary>
        private void OKFromSalesKY9()
        {
            int index;
            SqlConnection selectConnection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = selectConnection.CreateCommand();
            SqlTransaction transaction = null;
            SqlDataReader reader;
            long pn = 0L;
            string productName = "";
            string productCode = "";
            string barcode = "";
            bool exists = false;
            bool isOK = true;
            string errorMessage = "";
            this.Cursor = Cursors.WaitCursor;
            if (isOK)
            {
                try
                {
                    selectConnection.Open();
                    transaction = selectConnection.BeginTransaction();
                    command.Transaction = transaction;
                }
                catch (Exception exception)
                {
                    isOK = false;
                    errorMessage = exception.Message;
                }
            }
            if (isOK)
            {
                // The loop ends after the first selection whose query throws, because isOK is part
                // of the condition.
                for (index = 0; index < this.dtGProduct.SelectedItems.Count & isOK; index++)
                {
                    pn = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[index].Position).Cells["PN"].Value);
                    productCode = "";
                    if (!this.ProductDataSet.Tables["Product"].Rows[this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[index].Position).RowIndex].IsNull("ProductCode"))
                    {
                        productCode = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[index].Position).Cells["ProductCode"].Value).TrimEnd();
                    }
                    barcode = "";
                    if (!this.ProductDataSet.Tables["Product"].Rows[this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[index].Position).RowIndex].IsNull("Barcode"))
                    {
                        barcode = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[index].Position).Cells["Barcode"].Value).TrimEnd();
                    }
                    productName = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[index].Position).Cells["Name"].Value).TrimEnd();
                    if (isOK)
                    {
                        try
                        {
                            // A PN already in KY9, or picked twice, skips the insert and the
                            // DataTable row.
                            command.CommandText = "SELECT " +
                                       "KY9.PN " +
                                       "FROM " +
                                       "KY9 " +
                                       "WHERE " +
                                       "PN = " + pn.ToString();
                            reader = command.ExecuteReader();
                            exists = false;
                            if (reader.Read())
                            {
                                exists = true;
                            }
                            // Closed before the INSERT on the same connection and transaction.
                            reader.Close();
                            if (!exists)
                            {
                                command.CommandText = "INSERT INTO KY9(" +
                                           "PN" +
                                           ") VALUES(" +
                                           pn.ToString() + ")";
                                command.ExecuteNonQuery();
                                DataRow row = null;
                                row = this.fPAssignProductKY9.KY9DataSet.Tables["KY9"].NewRow();
                                row["PN"] = pn;
                                row["ProductCode"] = productCode;
                                row["Barcode"] = barcode;
                                row["ProductName"] = productName;
                                this.fPAssignProductKY9.KY9DataSet.Tables["KY9"].Rows.Add(row);
                                this.fPAssignProductKY9.lbNumberItems.Text = this.fPAssignProductKY9.dtG01.RowCount.ToString() + " รายการ";
                            }
                        }
                        catch (Exception exception)
                        {
                            isOK = false;
                            errorMessage = exception.Message;
                        }
                    }
                }
            }
            // Commit only on full success. Otherwise the uncommitted transaction is disposed,
            // which rolls it back.
            if (isOK)
            {
                transaction.Commit();
                transaction = null;
            }
            else if (transaction != null)
            {
                transaction.Dispose();
                transaction = null;
            }
            selectConnection.Close();
            this.Cursor = Cursors.Default;
            if (!isOK)
            {
                MessageBox.Show(errorMessage, "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Adds a CustomerPrice row for the current product row and the current row of dtGUnit,
        /// unless that PN/LUnit pair is already present. The price is GroupPrice1 when that cell is
        /// not DBNull, otherwise Price1. With a zero discount, the price after discount equals the
        /// price. The row marks fPCustomerPrice as unsaved.
        /// </summary>
        private void AddLUnitToCustomerPrice()
        {
            long pN = 0L;
            // With an empty product grid nothing is added, but the count label below is still
            // refreshed.
            if (this.dtGProduct.RowCount > 0)
            {
                DataRow[] rowArray = null;
                string productName = "";
                string strLUnit = "";
                decimal price = new decimal();
                pN = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["PN"].Value);
                productName = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Name"].Value).TrimEnd();
                strLUnit = Convert.ToString(this.dtGUnit.GetRow(this.dtGUnit.Row).Cells["LUnit"].Value).TrimEnd();
                // Doubling single quotes keeps the filter literal valid, e.g. unit ab'c becomes
                // 'ab''c'. One row per PN and LUnit pair is kept.
                rowArray = this.CustomerPriceDataSet.Tables["CustomerPrice"].Select("PN = " + pN.ToString() + " AND LUnit = '" + strLUnit.Replace("'", "''") + "'");
                if (rowArray.Length == 0)
                {
                    // GroupPrice1 takes priority. Price1 is used only when GroupPrice1 is DBNull.
                    if (this.dtGUnit.GetRow(this.dtGUnit.Row).Cells["GroupPrice1"].Value == DBNull.Value)
                    {
                        price = Convert.ToDecimal(this.dtGUnit.GetRow(this.dtGUnit.Row).Cells["Price1"].Value);
                    }
                    else
                    {
                        price = Convert.ToDecimal(this.dtGUnit.GetRow(this.dtGUnit.Row).Cells["GroupPrice1"].Value);
                    }
                    DataRow row = null;
                    row = this.CustomerPriceDataSet.Tables["CustomerPrice"].NewRow();
                    row["PN"] = pN;
                    row["ProductName"] = productName;
                    row["LUnit"] = strLUnit;
                    row["Price"] = price;
                    row["DiscountPString"] = "0.00";
                    row["DiscountP"] = 0;
                    row["PriceAD"] = price;
                    // Creator and updater are both set to the login number as text. Creation and
                    // update times are both set to the current time.
                    row["COName"] = this.lLoginONumber.ToString();
                    row["CTime"] = DateTime.Now;
                    row["UOName"] = this.lLoginONumber.ToString();
                    row["UTime"] = DateTime.Now;
                    this.CustomerPriceDataSet.Tables["CustomerPrice"].Rows.Add(row);
                    // Marks the customer-price form as having unsaved changes.
                    this.fPCustomerPrice.bIsSave = false;
                    this.fPCustomerPrice.dtG01.AutoSizeColumns();
                }
            }
            // Runs whether or not a row was added, so the label always matches the grid's
            // RowCount.
            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tList", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
            this.fPCustomerPrice.lbNumberItems.Text = this.fPCustomerPrice.dtG01.RowCount.ToString() + " " + this.m_strFormLangObjectText;
        }

        /// <summary>
        /// Hands the current product row back through lPN, strProductName, strProductColorName and
        /// strProductSizeName, then closes the form with DialogResult.OK. Colour and size become ""
        /// when their cells are DBNull.
        /// </summary>
        private void OKRequireOnlyPNAndProductName()
        {
            // A Row below 0 means there is no current row. The form then stays open and shows a
            // localized guide message.
            if (this.dtGProduct.Row >= 0)
            {
                this.lPN = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["PN"].Value);
                this.strProductName = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Name"].Value).TrimEnd();
                if (!(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["ProductColorName"].Value == DBNull.Value))
                {
                    this.strProductColorName = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["ProductColorName"].Value).TrimEnd();
                }
                else
                {
                    this.strProductColorName = "";
                }
                if (!(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["ProductSizeName"].Value == DBNull.Value))
                {
                    this.strProductSizeName = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["ProductSizeName"].Value).TrimEnd();
                }
                else
                {
                    this.strProductSizeName = "";
                }
                // DialogResult is set before Close, so the caller of ShowDialog sees OK and can
                // read the fields.
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
            else
            {
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKRequireOnlyPNAndProductNameError1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                MessageBox.Show(this.m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Uses only the first selected item and stores its PN, name, group and brand in the
        /// lSelect and strSelect fields. It then closes with OK. Any further selected items are
        /// ignored.
        /// </summary>
        private void GetPNNameGroupBrand()
        {
            this.lSelectPN = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[0].Position).Cells["PN"].Value);
            this.strSelectProductName = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[0].Position).Cells["Name"].Value).TrimEnd();
            this.lSelectGroupID = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[0].Position).Cells["GroupID"].Value);
            this.strSelectGroupName = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[0].Position).Cells["GroupName"].Value).TrimEnd();
            this.lSelectBrandID = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[0].Position).Cells["BrandID"].Value);
            this.strSelectBrandName = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[0].Position).Cells["BrandName"].Value).TrimEnd();
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// In mode 0 a double-click opens the edit path, but only when m_bCanEditProduct allows it.
        /// In every other mode it runs the OK handler.
        /// </summary>
        private void dtGProduct_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            if (this.iMode == 0)
            {
                if (this.m_bCanEditProduct)
                {
                    this.btEdit_Click(sender, e);
                }
            }
            else
            {
                this.btOK_Click(sender, e);
                // Except in mode 0x12 (18), focus returns to tbName with all its text selected
                // after the OK handler has run.
                if (this.iMode != 0x12)
                {
                    this.tbName.Focus();
                    this.tbName.SelectAll();
                }
            }
        }
    }
}

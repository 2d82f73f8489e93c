/*
 * Runs the stock search behind the stock form, then shows the result in the dtGStock grid. Filter
 * controls are turned into two parallel WHERE clauses, one for the Stock queries and one for a
 * barcode lookup on ProductUnit. Up to three queries then run in order over one connection and one
 * shared SqlCommand. The main query fills StockDataSet with one aggregated row per product per
 * branch, and the second fills StockProductUnitDataSet with each product's larger units. A
 * client-side pass works out line costs, values and a mixed-unit quantity text, then binds and
 * formats the grid, using ChangeGridFormatStock for per-type formatting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using Microsoft.Win32;

using System.Management;

namespace ZenviTra {
    public partial class fStock : System.Windows.Forms.Form {        
        /// <summary>
        /// Each stage after the filter building sits in its own try block, so the connection close,
        /// the cursor reset and the error box at the end are reached even when a query fails. It
        /// resets m_dSumNumber, m_dSumBuyPriceExVat and m_dSumBuyPriceInVat, refills both datasets
        /// and rebinds dtGStock on every call.
        /// </summary>
        private void btSearchClick() {
            // All queries reuse this one command. Parameters added while the filters are built
            // stay on it, so @Name, @Barcode and the others resolve in every CommandText assigned
            // later.
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand comm = conn.CreateCommand();
            SqlDataAdapter sda;
            SqlDataReader objReader;

            // strSQLString becomes the WHERE clause of the two Stock-based queries, and strBranch
            // becomes the clause of the barcode lookup. They receive the same conditions except
            // for the barcode test.
            string strSQLString = "";
            string strBranch = "";
            string strBranchNumber = "";
            int iBranch, i;
            long lPN;
            decimal dNumber = 0;
            decimal dSUnitPriceExVat = 0;
            decimal dSUnitPriceInVat = 0;
            decimal dLineBuyPriceExVat = 0;
            decimal dLineBuyPriceInVat = 0;

            // State for the unit-grouping loop. lTempPN is the PN of the group being collected,
            // with 0 meaning no group yet. strLUnit and strNumSPerLUnit collect that group's unit
            // names and sizes joined with '^'.
            long lTempPN = 0;
            string strLUnit = "";
            string strNumSPerLUnit = "";
            string[] strUnit = null;
            string[] strNumSPerLUnit1 = null;
            string strSearchLUnit;
            decimal dNumSPerLUnit;
            System.Data.DataRow[] dr = null;
            decimal dCanUseNumber;
            string strTempLUnit;
            decimal dCanUseNumber2;
            decimal dLUnitNumber;
            string strSUnit = "";
            decimal dRealSumNumber = 0;

            MakeTrueValue();

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            lbSumDetail.Text = "";

            m_strSearchBranch = cbBranchName.Text;

            #region
            // The totals start from zero on every search, so they cover only this result. They are
            // filled in the line-value loop further down.
            m_dSumNumber = 0;
            m_dSumBuyPriceExVat = 0;
            m_dSumBuyPriceInVat = 0;
            #endregion

            #region Search StockDataSet
            strSQLString = "";
            strBranch = "";

            // The cut-off date is applied only when iMode is positive and is neither 6 nor 7. The
            // literal is written as month-day-year with 23:59:59.99, so stock dated at any time on
            // the chosen day is still included.
            if (iMode > 0) {
                if (iMode != 6 && iMode != 7) {
                    // Every filter uses this pattern: " AND " is put in front only when the string
                    // already holds a clause, so the clauses chain in order without a leading AND.
                    if (strSQLString != "") {
                        strSQLString = strSQLString + " AND ";
                    }
                    strSQLString = strSQLString + " (Stock.CanUseTime<='" +
                        dtSearchDate.Month.ToString() + "-" + dtSearchDate.Day.ToString() + "-" + dtSearchDate.Year.ToString() +
                        " 23:59:59.99')";

                    if (strBranch != "") {
                        strBranch = strBranch + " AND ";
                    }
                    strBranch = strBranch +
                        " (Stock.CanUseTime<='" + dtSearchDate.Month.ToString() + "-" + dtSearchDate.Day.ToString() + "-" + dtSearchDate.Year.ToString() +
                        " 23:59:59.99')";
                }
            }
            // Text filters are sent as parameters wrapped in % on both sides, so they match the
            // typed text anywhere in the column.
            if (tbName.Text != "") {
                comm.Parameters.AddWithValue("@Name", "%" + tbName.Text + "%");
                if (strSQLString != "") {
                    strSQLString = strSQLString + " AND ";
                }
                strSQLString = strSQLString + "Product.Name LIKE @Name";

                if (strBranch != "") {
                    strBranch = strBranch + " AND ";
                }
                strBranch = strBranch + "Product.Name LIKE @Name";
            }
            if (tbProductCode.Text != "") {
                comm.Parameters.AddWithValue("@ProductCode", "%" + tbProductCode.Text + "%");
                if (strSQLString != "") {
                    strSQLString = strSQLString + " AND ";
                }
                strSQLString = strSQLString + "Product.ProductCode LIKE @ProductCode";

                if (strBranch != "") {
                    strBranch = strBranch + " AND ";
                }
                strBranch = strBranch + "Product.ProductCode LIKE @ProductCode";
            }
            // Barcode is the one filter whose two clauses differ. The Stock queries match
            // Product.Barcode by substring, while strBranch needs an exact ProductUnit.Barcode, so
            // the lookup below can find a product through one of its unit barcodes. Both
            // parameters are added even though each clause uses only one.
            if (tbBarcode.Text != "") {
                comm.Parameters.AddWithValue("@Barcode", "%" + tbBarcode.Text + "%");
                comm.Parameters.AddWithValue("@BarcodeExact", tbBarcode.Text);
                if (strSQLString != "") {
                    strSQLString = strSQLString + " AND ";
                }
                strSQLString = strSQLString + "Product.Barcode LIKE @Barcode";

                if (strBranch != "") {
                    strBranch = strBranch + " AND ";
                }
                strBranch = strBranch + "ProductUnit.Barcode = @BarcodeExact";
            }
            if (tbComment.Text != "") {
                comm.Parameters.AddWithValue("@Comment", "%" + tbComment.Text + "%");
                if (strSQLString != "") {
                    strSQLString = strSQLString + " AND ";
                }
                strSQLString = strSQLString + "Product.Comment LIKE @Comment";

                if (strBranch != "") {
                    strBranch = strBranch + " AND ";
                }
                strBranch = strBranch + "Product.Comment LIKE @Comment";
            }
            if (tbMainSupplier.Text != "") {
                comm.Parameters.AddWithValue("@MainSupplier", "%" + tbMainSupplier.Text + "%");
                if (strSQLString != "") {
                    strSQLString = strSQLString + " AND ";
                }
                strSQLString = strSQLString + "Product.MainSupplier LIKE @MainSupplier";

                if (strBranch != "") {
                    strBranch = strBranch + " AND ";
                }
                strBranch = strBranch + "Product.MainSupplier LIKE @MainSupplier";
            }
            if (tbLocation.Text != "") {
                comm.Parameters.AddWithValue("@Location", "%" + tbLocation.Text + "%");
                if (strSQLString != "") {
                    strSQLString = strSQLString + " AND ";
                }
                strSQLString = strSQLString + "ProductLocation.Location LIKE @Location";

                if (strBranch != "") {
                    strBranch = strBranch + " AND ";
                }
                strBranch = strBranch + "ProductLocation.Location LIKE @Location";
            }
            // For the combo filters, index 0 means no filter. Otherwise the selected value is
            // written into the SQL as text.
            if (cbCategory.SelectedIndex > 0) {
                if (strSQLString != "") {
                    strSQLString = strSQLString + " AND ";
                }
                strSQLString = strSQLString + "ProductGroup.CategoryID = " + cbCategory.SelectedValue.ToString();

                if (strBranch != "") {
                    strBranch = strBranch + " AND ";
                }
                strBranch = strBranch + "ProductGroup.CategoryID = " + cbCategory.SelectedValue.ToString();
            }
            if (cbProductGroup.SelectedIndex > 0) {
                if (strSQLString != "") {
                    strSQLString = strSQLString + " AND ";
                }
                strSQLString = strSQLString + "Product.GroupID = " + cbProductGroup.SelectedValue.ToString();

                if (strBranch != "") {
                    strBranch = strBranch + " AND ";
                }
                strBranch = strBranch + "Product.GroupID = " + cbProductGroup.SelectedValue.ToString();
            }
            if (cbBrand.SelectedIndex > 0) {
                if (strSQLString != "") {
                    strSQLString = strSQLString + " AND ";
                }
                strSQLString = strSQLString + "Product.BrandID = " + cbBrand.SelectedValue.ToString();

                if (strBranch != "") {
                    strBranch = strBranch + " AND ";
                }
                strBranch = strBranch + "Product.BrandID = " + cbBrand.SelectedValue.ToString();
            }
            if (cbProductColor.SelectedIndex > 0) {
                if (strSQLString != "") {
                    strSQLString = strSQLString + " AND ";
                }
                strSQLString = strSQLString + "Product.ColorID = " + cbProductColor.SelectedValue.ToString();

                if (strBranch != "") {
                    strBranch = strBranch + " AND ";
                }
                strBranch = strBranch + "Product.ColorID = " + cbProductColor.SelectedValue.ToString();
            }
            if (cbProductSize.SelectedIndex > 0) {
                if (strSQLString != "") {
                    strSQLString = strSQLString + " AND ";
                }
                strSQLString = strSQLString + "Product.SizeID = " + cbProductSize.SelectedValue.ToString();
            
                if (strBranch != "") {
                    strBranch = strBranch + " AND ";
                }
                strBranch = strBranch + "Product.SizeID = " + cbProductSize.SelectedValue.ToString();
            }
            // VatStatus index 1 filters on VatStatus = 0 and index 2 on VatStatus = 1. Any other
            // index adds no VAT condition.
            if (cbVatStatus.SelectedIndex == 1) {
                if (strSQLString != "") {
                    strSQLString = strSQLString + " AND ";
                }
                strSQLString = strSQLString + "Product.VatStatus = 0";

                if (strBranch != "") {
                    strBranch = strBranch + " AND ";
                }
                strBranch = strBranch + "Product.VatStatus = 0";
            }
            if (cbVatStatus.SelectedIndex == 2) {
                if (strSQLString != "") {
                    strSQLString = strSQLString + " AND ";
                }
                strSQLString = strSQLString + "Product.VatStatus = 1";

                if (strBranch != "") {
                    strBranch = strBranch + " AND ";
                }
                strBranch = strBranch + "Product.VatStatus = 1";
            }

            // Branch entries are expected to start with the branch number followed by a space, for
            // example "3 Main". Only the text before the first space is converted. If the entry
            // has no space (empty when the login branch is not in the list), strBranchNumber stays
            // empty and the login branch is used.
            if (cbBranchName.SelectedIndex != 0) {
                i = 0;
                strBranchNumber = "";
                for (; i < cbBranchName.Text.Length; i++) {
                    if (cbBranchName.Text[i] == ' ') {
                        strBranchNumber = cbBranchName.Text.Remove(i, cbBranchName.Text.Length - i);
                        i = cbBranchName.Text.Length;
                    }
                }
                iBranch = (strBranchNumber != "") ? System.Convert.ToInt32(strBranchNumber) : (int)myClass.BranchNumber;

                if (strSQLString != "") {
                    strSQLString = strSQLString + " AND ";
                }
                strSQLString = strSQLString + "Stock.BranchNumber = " + iBranch.ToString();

                if (strBranch != "") {
                    strBranch = strBranch + " AND ";
                }
                strBranch = strBranch + "Stock.BranchNumber = " + iBranch.ToString();
            }
            #endregion

            // bTryCatch gates the stages. Once one fails, every later stage is skipped, so
            // strErrorMessage keeps the message of the first failure, which is shown after the
            // connection is closed.
            bool bTryCatch = true;
            string strErrorMessage = "";

            if (bTryCatch) {
                try {
                    // CommandTimeout is in seconds, so 36000 is ten hours. Because the command is
                    // shared, it applies to every query below.
                    comm.CommandTimeout = 36000;
                    conn.Open();
                } catch (Exception ex) {
                    bTryCatch = false;

                    strErrorMessage = ex.Message;
                }
            }
            if (bTryCatch) {
                try {
                    // This runs only when a barcode was typed, so strBranch always holds at least
                    // the exact-barcode clause here. Only the first matching PN is read. It is
                    // appended to strSQLString with " OR Stock.PN = n", so both later queries use
                    // the extended clause. The reader is closed before the next command runs on
                    // the same connection.
                    if (tbBarcode.Text != "") {
                        comm.CommandText = "SELECT DISTINCT ProductUnit.PN " +
                            "FROM ProductUnit " +
                            "LEFT OUTER JOIN Product ON ProductUnit.PN = Product.PN " +
                            "LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID " +
                            "LEFT OUTER JOIN Category ON ProductGroup.CategoryID = Category.ID " +
                            "LEFT OUTER JOIN Stock ON ProductUnit.PN = Stock.PN " +
                            "WHERE " + strBranch;

                        objReader = comm.ExecuteReader();
                        if (objReader.Read()) {
                            if (strSQLString != "") {
                                strSQLString = strSQLString + " OR ";
                            }
                            strSQLString = strSQLString + "Stock.PN = " + objReader.GetInt32(0).ToString();
                        }
                        objReader.Close();
                    }
                } catch (Exception ex) {
                    bTryCatch = false;

                    strErrorMessage = ex.Message;
                }
            }
            if (bTryCatch) {
                try {
                    // Index 0 of cbLimitSearch means no row limit. Any other index puts TOP
                    // m_lLimitSearch[index] before the column list, and since TOP works after
                    // ORDER BY, the first rows by name and branch are kept.
                    comm.CommandText = "SELECT ";
                    if (cbLimitSearch.SelectedIndex > 0) {
                        comm.CommandText = comm.CommandText + "TOP " + myClass.m_lLimitSearch[cbLimitSearch.SelectedIndex] + " ";
                    }
                    // Stock rows are summed per product and branch. BuyPriceExVat, PercentVat and
                    // BuyPriceInVat are averages weighted by ABS(Number). For example, rows of 10
                    // at 5.00 and -4 at 6.00 give (50 + 24) / 14 = 5.2857. The CAST NULL and CAST
                    // 0 columns only create NumberAllUnit and the Line* columns in the DataTable,
                    // so the client-side loops have somewhere to write. Money columns arrive as
                    // decimal.
                    comm.CommandText = comm.CommandText +
                        "RTRIM(Branch.BranchName) AS 'BranchName'"+
                        ",Stock.PN"+
                        ",RTRIM(Product.ProductCode) AS 'ProductCode'" +
                        ",RTRIM(Product.Barcode) AS 'Barcode'" +
                        ",RTRIM(Product.Name) AS 'Name'" +
                        ",RTRIM(ProductColor.Name) AS 'ProductColorName'" +
                        ",RTRIM(ProductSize.Name) AS 'ProductSizeName'" +
                        ",SUM(Stock.Number) AS 'Number'" +
                        ",RTRIM(Product.SUnit) AS 'SUnit'" +
                        ",CAST (NULL AS [char](1)) AS 'NumberAllUnit'" +
                        ",Product.Price1" +
                        ",Product.Price2" +
                        ",Product.Price3" +
                        ",Product.Price4" +
                        ",Product.Price5" +
                        ",Product.MinPrice" +
                        ",Product.NumPrice2" +
                        ",Product.NumPrice3" +
                        ",Product.NumPrice4" +
                        ",Product.NumPrice5" +
                        ",Product.VolumeID" +
                        ",RTRIM(ProductVolume.Name) AS 'ProductVolumeName'" +                        
                        ",ProductPriceD.Price1 AS 'GroupPrice1'" +
                        ",ProductPriceD.Price2 AS 'GroupPrice2'" +
                        ",ProductPriceD.Price3 AS 'GroupPrice3'" +
                        ",ProductPriceD.Price4 AS 'GroupPrice4'" +
                        ",ProductPriceD.Price5 AS 'GroupPrice5'" +
                        ",ProductPriceD.MinPrice AS 'GroupMinPrice'" +
                        ",ProductPriceD.NumPrice2 AS 'GroupNumPrice2'" +
                        ",ProductPriceD.NumPrice3 AS 'GroupNumPrice3'" +
                        ",ProductPriceD.NumPrice4 AS 'GroupNumPrice4'" +
                        ",ProductPriceD.NumPrice5 AS 'GroupNumPrice5'" +
                        ",ProductPriceD.VolumeID AS 'ProductPriceVolumeID'" +
                        ",RTRIM(ProductPriceVolume.Name) AS 'ProductPriceVolumeName'" +
                        ",SUM(Stock.NumberS) AS 'NumberS'"+
                        ",SUM(Stock.BuyPrice*ABS(Stock.Number))/SUM(ABS(Stock.Number)) AS 'BuyPriceExVat'"+
                        ",CAST (0 AS money) AS 'LineBuyPriceExVat'"+
                        ",SUM(Stock.PercentVat*ABS(Stock.Number))/SUM(ABS(Stock.Number)) AS 'PercentVat'" +
                        ",SUM(Stock.BuyPrice*(1+(Stock.PercentVat/100))*ABS(Stock.Number))/SUM(ABS(Stock.Number)) AS 'BuyPriceInVat'" +
                        ",CAST (0 AS money) AS 'LineBuyPriceInVat'" +
                        ",CAST (0 AS money) AS 'LineValue'" +
                        ",CAST (0 AS money) AS 'LineProfitEstimate'" +
                        ",";

                    // When iStockNumAlertWarning is 0, a constant 0 column still carries the
                    // NumAlert name, so the result has that column either way. When it is 1, the
                    // value comes from the ProductAlert join added below and is listed in the
                    // GROUP BY.
                    if (iStockNumAlertWarning == 0) {
                        comm.CommandText = comm.CommandText + "CAST (0 AS money) AS 'NumAlert',";
                    } else {
                        comm.CommandText = comm.CommandText + "ProductAlert.NumAlert,";
                    }

                    // The ProductPriceD join picks the price set given by iProductPriceID, only
                    // for the product's SUnit and only rows with a NULL Status. With no such row,
                    // every Group* column is NULL, and the value loop then falls back to
                    // Product.Price1. ProductVolume is joined a second time under the alias
                    // ProductPriceVolume to name the price set's volume.
                    comm.CommandText = comm.CommandText +
                        "ProductGroup.CategoryID" +
                        ",RTRIM(Category.Name) AS 'CategoryName'" +
                        ",Product.GroupID" +
                        ",RTRIM(ProductGroup.Name) AS 'GroupName'" +
                        ",Product.BrandID" +
                        ",RTRIM(Brand.Name) AS 'BrandName'" +
                        ",RTRIM(Product.MainSupplier) AS 'MainSupplier'" +
                        ",CAST (Product.VatStatus AS BIT) AS 'VatStatus'" +
                        ",CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal'" +
                        ",RTRIM(ProductLocation.Location) AS 'Location'" +
                        ",RTRIM(Product.Comment) AS 'Comment'" +
                        ",Product.Warranty" +
                        ",CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint'" +
                        ",Product.Point" +
                        ",Stock.BranchNumber" +
                        ",RTRIM(Product.PicName) AS 'PicName' " +
                        " FROM Stock " +
                        " LEFT OUTER JOIN Product ON Product.PN = Stock.PN "+
                        " LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID " +
                        " LEFT OUTER JOIN Category ON ProductGroup.CategoryID = Category.ID " +
                        " LEFT OUTER JOIN Brand ON Product.BrandID = Brand.ID " +
                        " LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID " +
                        " LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID " +
                        " LEFT OUTER JOIN Branch ON Branch.BranchNumber = Stock.BranchNumber " +
                        " LEFT OUTER JOIN ProductVolume ON Product.VolumeID = ProductVolume.ID " +
                        " LEFT OUTER JOIN ProductLocation ON ProductLocation.PN = Stock.PN AND " +
                        " ProductLocation.BranchNumber = Stock.BranchNumber " +
                        " LEFT OUTER JOIN ProductPriceD ON Product.PN = ProductPriceD.PN " 
                        + " AND Product.SUnit = ProductPriceD.Unit "
                        + " AND ProductPriceD.ID = " + iProductPriceID.ToString() + " " 
                        + " AND ProductPriceD.Status IS NULL "
                        + " LEFT OUTER JOIN ProductVolume ProductPriceVolume ON ProductPriceD.VolumeID = ProductPriceVolume.ID ".ToString();
                    
                    if (iStockNumAlertWarning == 1) {
                        comm.CommandText = comm.CommandText + "LEFT OUTER JOIN ProductAlert ON Stock.PN = ProductAlert.PN " +
                                                                            " AND ProductAlert.BranchNumber = Stock.BranchNumber " +
                                                                            " AND ProductAlert.Status IS NULL ";
                    }


                    // With no filter at all, no WHERE is added and every stock row is returned.
                    if (strSQLString != "") {
                        comm.CommandText = comm.CommandText + " WHERE " + strSQLString;
                    }

                    // Every non-aggregated selected column must appear in this GROUP BY. A column
                    // added to the SELECT above has to be added here too, and the NumAlert entry
                    // follows the same iStockNumAlertWarning test as the join.
                    comm.CommandText = comm.CommandText + " " +
                        " GROUP BY Stock.PN,Product.Name,ProductColor.Name,ProductSize.Name,Product.SUnit" +
                        ",Product.Price1,Product.Price2,Product.Price3,Product.Price4,Product.Price5,Product.MinPrice" +
                        ",Product.NumPrice2,Product.NumPrice3,Product.NumPrice4,Product.NumPrice5" +
                        ",Product.VolumeID" +
                        ",ProductVolume.Name,ProductPriceD.Price1,ProductPriceD.Price2,ProductPriceD.Price3,ProductPriceD.Price4,ProductPriceD.Price5,ProductPriceD.MinPrice" +
                        ",ProductPriceD.NumPrice2,ProductPriceD.NumPrice3,ProductPriceD.NumPrice4,ProductPriceD.NumPrice5" +
                        ",ProductPriceD.VolumeID" +
                        ",ProductPriceVolume.Name,";
                    if (iStockNumAlertWarning == 1) {
                        comm.CommandText = comm.CommandText + "ProductAlert.NumAlert,";
                    }

                    comm.CommandText = comm.CommandText +                        
                        "ProductGroup.CategoryID,Category.Name" +
                        ",Product.GroupID,ProductGroup.Name" +
                        ",Product.BrandID,Brand.Name" +
                        ",Product.MainSupplier" +
                        ",Product.VatStatus" +
                        ",Product.AllowDecimal" +
                        ",ProductLocation.Location" +
                        ",Product.Comment" +
                        ",Product.ProductCode" +
                        ",Product.Barcode" +
                        ",Product.Warranty" +
                        ",Product.CancollectPoint" +
                        ",Product.Point" +
                        ",Stock.BranchNumber" +
                        ",Branch.BranchName" +
                        ",Product.PicName " + 
                        " ORDER BY Product.Name ASC, Stock.BranchNumber ASC";

                    ClearPicture();

                    sda = new System.Data.SqlClient.SqlDataAdapter();
                    sda.SelectCommand = comm;
                    // The table is cleared before Fill so rows from the previous search do not
                    // remain. Later code looks the table up by the name "Stock".
                    StockDataSet.Clear();
                    sda.Fill(StockDataSet, "Stock");
                    sda.Dispose();
                } catch (Exception ex) {
                    bTryCatch = false;

                    strErrorMessage = ex.Message;
                }
            }

            #region Seach StockProductUnitDataSet
            if (bTryCatch) {
                try {
                    // Lists each distinct unit definition (PN, NumSPerLUnit, LUnit) for products
                    // matching the same WHERE clause. The joins repeat those of the main query so
                    // every column the clause names can be resolved.
                    comm.CommandText = "SELECT DISTINCT ProductUnit.PN,ProductUnit.NumSPerLUnit,RTRIM(ProductUnit.LUnit) AS 'LUnit' " +
                         "FROM ProductUnit " +
                         "LEFT OUTER JOIN Stock ON Stock.PN = ProductUnit.PN " +
                         "LEFT OUTER JOIN Product ON Product.PN = Stock.PN " +
                         "LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID " +
                         "LEFT OUTER JOIN Category ON ProductGroup.CategoryID = Category.ID " +
                         "LEFT OUTER JOIN Brand ON Product.BrandID = Brand.ID " +
                         "LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID " +
                         "LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID " +
                         "LEFT OUTER JOIN ProductLocation ON ProductLocation.PN = Stock.PN AND " +
                         " ProductLocation.BranchNumber = Stock.BranchNumber " +
                         "LEFT OUTER JOIN Branch ON Branch.BranchNumber = Stock.BranchNumber ";
                    if (strSQLString != "") {
                        comm.CommandText = comm.CommandText + " WHERE " + strSQLString;                    
                    }
                    // The order is required by the grouping loop below. Rows of one PN must be
                    // consecutive, and the largest unit must come first so the breakdown fills
                    // large units before small ones.
                    comm.CommandText = comm.CommandText + " ORDER BY ProductUnit.PN ASC " +
                          ", ProductUnit.NumSPerLUnit DESC ";

                    sda = new System.Data.SqlClient.SqlDataAdapter();
                    sda.SelectCommand = comm;
                    StockProductUnitDataSet.Clear();
                    sda.Fill(StockProductUnitDataSet, "StockProductUnit");
                    sda.Dispose();
                    #region #region StockDataSet LineESTValue --------
                    // Works out per-row money columns. For example, Number 10, BuyPriceInVat 12.50
                    // and a sale price of 20 give LineBuyPriceInVat 125, LineValue 200 and
                    // LineProfitEstimate 75.
                    for (i = 0; i < StockDataSet.Tables["Stock"].Rows.Count; i++) {
                        dNumber = System.Convert.ToDecimal(StockDataSet.Tables["Stock"].Rows[i]["Number"]);

                        strSUnit = System.Convert.ToString(StockDataSet.Tables["Stock"].Rows[i]["SUnit"]).TrimEnd();
                        dSUnitPriceExVat = System.Convert.ToDecimal(StockDataSet.Tables["Stock"].Rows[i]["BuyPriceExVat"]);
                        dSUnitPriceInVat = System.Convert.ToDecimal(StockDataSet.Tables["Stock"].Rows[i]["BuyPriceInVat"]);

                        // Despite its name, dLUnitNumber holds the sale price here. It is the
                        // group price when the ProductPriceD join found a row, and otherwise
                        // Product.Price1.
                        if (StockDataSet.Tables["Stock"].Rows[i]["GroupPrice1"] == System.DBNull.Value)
                        {
                            dLUnitNumber = System.Convert.ToDecimal(StockDataSet.Tables["Stock"].Rows[i]["Price1"]);
                        }
                        else {
                            dLUnitNumber = System.Convert.ToDecimal(StockDataSet.Tables["Stock"].Rows[i]["GroupPrice1"]);
                        }

                        // Formatting with the application's decimal-places string and parsing back
                        // rounds the unit cost first. Line totals are then built from the rounded
                        // price; with two places, 5.2857 becomes 5.29, and 14 units cost 74.06.
                        dSUnitPriceExVat = System.Convert.ToDecimal(dSUnitPriceExVat.ToString(myClass.GetDecimalPlacesFormatString()));
                        dSUnitPriceInVat = System.Convert.ToDecimal(dSUnitPriceInVat.ToString(myClass.GetDecimalPlacesFormatString()));

                        dLineBuyPriceExVat = dNumber * dSUnitPriceExVat;
                        dLineBuyPriceInVat = dNumber * dSUnitPriceInVat;

                        decimal dValue = dNumber * dLUnitNumber;
                        decimal dLinePrefitEstimate = dValue - dLineBuyPriceInVat;

                        StockDataSet.Tables["Stock"].Rows[i]["LineBuyPriceExVat"] = dLineBuyPriceExVat;
                        StockDataSet.Tables["Stock"].Rows[i]["LineBuyPriceInVat"] = dLineBuyPriceInVat;

                        StockDataSet.Tables["Stock"].Rows[i]["LineValue"] = dValue;
                        StockDataSet.Tables["Stock"].Rows[i]["LineProfitEstimate"] = dLinePrefitEstimate;

                        dRealSumNumber += dNumber;

                        m_dSumBuyPriceExVat += dLineBuyPriceExVat;
                        m_dSumBuyPriceInVat += dLineBuyPriceInVat;

                        // This is the default quantity text, such as the number plus SUnit.
                        // Products with rows in StockProductUnit get it replaced by the mixed-unit
                        // text below, and products without unit rows keep it.
                        StockDataSet.Tables["Stock"].Rows[i]["NumberAllUnit"] = dNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + strSUnit;
                    }

                    // m_dSumNumber is set once after the loop from the running local total.
                    m_dSumNumber = dRealSumNumber;

                    // The cost totals go into the label only for users with m_bCanViewCost.
                    // Otherwise the label stays empty, as it was cleared at the start.
                    if (m_bCanViewCost) {
                        lbSumDetail.Text = "ต้นทุนรวมทั้งสิ้น ก่อน VAT = " + m_dSumBuyPriceExVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma())
                            + " , VAT แล้ว= " + m_dSumBuyPriceInVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    }
                    #endregion
                    // The progress bar counts unit-definition rows, not stock rows. Value runs
                    // from 0 to one below Maximum.
                    pbPercent.Visible = true;
                    pbPercent.Maximum = StockProductUnitDataSet.Tables["StockProductUnit"].Rows.Count;
                    pbPercent.Minimum = 0;
                    pbPercent.Value = 0;
                    // Groups consecutive unit rows by PN. Rows with the same PN are appended to
                    // the '^' lists. When the PN changes, the collected group is applied to that
                    // product's stock rows and a new group starts. The final group has no
                    // following PN, so it is applied after the loop.
                    for (i = 0; i < StockProductUnitDataSet.Tables["StockProductUnit"].Rows.Count; i++)
                    {
                        pbPercent.Value = i;
                        lPN = System.Convert.ToInt32(StockProductUnitDataSet.Tables["StockProductUnit"].Rows[i]["PN"]);
                        if (lTempPN != lPN)
                        {
                            if (lTempPN != 0)
                            {
                                // Splitting gives two parallel arrays in which index j pairs a
                                // unit name with its size in small units, largest size first.
                                strUnit = strLUnit.Split('^');
                                strNumSPerLUnit1 = strNumSPerLUnit.Split('^');
                                // Select returns every Stock row of the product, one per branch,
                                // and each row gets its own breakdown.
                                dr = StockDataSet.Tables["Stock"].Select("PN = " + lTempPN.ToString());
                                for (int rowi = 0; rowi < dr.Length; rowi++)
                                {
                                    dCanUseNumber = System.Convert.ToDecimal(dr[rowi]["Number"]);
                                    strSUnit = System.Convert.ToString(dr[rowi]["SUnit"]).TrimEnd();
                                    dCanUseNumber2 = dCanUseNumber;

                                    strSearchLUnit = "";

                                    // Breaks the quantity down greedily, from the largest unit to
                                    // the smallest. Each unit count comes from
                                    // MakeDecimalPlaceToZero of the remaining quantity divided by
                                    // the unit size, and that many units are taken off the
                                    // remainder. If that call keeps the whole part, 27 with units
                                    // of 12 and 6 gives 2 of the 12-unit, 0 of the 6-unit and 3 in
                                    // SUnit.
                                    for (int j = 0; j < strNumSPerLUnit1.Length; j++)
                                    {
                                        strTempLUnit = strUnit[j];
                                        dNumSPerLUnit = System.Convert.ToDecimal(strNumSPerLUnit1[j]);
                                        // A unit size of 0 would divide by zero, so that unit gets
                                        // a count of 0 and the remainder is unchanged.
                                        if (dNumSPerLUnit != 0)
                                        {
                                            dLUnitNumber = dCanUseNumber2 / dNumSPerLUnit;
                                        }
                                        else {
                                            dLUnitNumber = 0;
                                        }
                                        dLUnitNumber = myClass.MakeDecimalPlaceToZero(dLUnitNumber);
                                        dCanUseNumber2 = dCanUseNumber2 - (dLUnitNumber * dNumSPerLUnit);
                                        // Units with a count of zero are left out of the text, so
                                        // only the units actually used appear.
                                        if (dLUnitNumber != 0)
                                        {
                                            if (strSearchLUnit != "")
                                            {
                                                strSearchLUnit = strSearchLUnit + " ";
                                            }
                                            strSearchLUnit = strSearchLUnit + dLUnitNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + strUnit[j];
                                        }
                                    }

                                    // Whatever cannot fill a larger unit is shown in the base
                                    // unit, SUnit. A quantity that divides exactly ends the text
                                    // at the last larger unit.
                                    if (dCanUseNumber2 != 0)
                                    {
                                        if (strSearchLUnit != "")
                                        {
                                            strSearchLUnit = strSearchLUnit + " ";
                                        }
                                        strSearchLUnit = strSearchLUnit + dCanUseNumber2.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + strSUnit;
                                    }

                                    dr[rowi]["NumberAllUnit"] = strSearchLUnit.TrimEnd();
                                }
                            }
                            // Starts a new group with this row's unit. Its size is formatted with
                            // the decimal-places string so the later Convert.ToDecimal reads back
                            // the same value.
                            lTempPN = lPN;
                            strLUnit = System.Convert.ToString(StockProductUnitDataSet.Tables["StockProductUnit"].Rows[i]["LUnit"]);
                            strNumSPerLUnit = System.Convert.ToDecimal(StockProductUnitDataSet.Tables["StockProductUnit"].Rows[i]["NumSPerLUnit"]).ToString(myClass.GetDecimalPlacesFormatString());
                        }
                        else {
                            // Same PN as the row before, so its unit is added to the current
                            // group's lists.
                            strLUnit = strLUnit + "^" + System.Convert.ToString(StockProductUnitDataSet.Tables["StockProductUnit"].Rows[i]["LUnit"]);
                            strNumSPerLUnit = strNumSPerLUnit + "^" + System.Convert.ToDecimal(StockProductUnitDataSet.Tables["StockProductUnit"].Rows[i]["NumSPerLUnit"]).ToString(myClass.GetDecimalPlacesFormatString());
                        }
                    }

                    // Applies the last collected group, which the loop never applies because no
                    // later PN follows it. The body repeats the in-loop breakdown, so a change to
                    // one needs the same change in the other.
                    if (lTempPN != 0) {
                        strUnit = strLUnit.Split('^');
                        strNumSPerLUnit1 = strNumSPerLUnit.Split('^');
                        dr = StockDataSet.Tables["Stock"].Select("PN = " + lTempPN.ToString());
                        for (int rowi = 0; rowi < dr.Length; rowi++) {
                            dCanUseNumber = System.Convert.ToDecimal(dr[rowi]["Number"]);
                            strSUnit = System.Convert.ToString(dr[rowi]["SUnit"]).TrimEnd();
                            dCanUseNumber2 = dCanUseNumber;

                            strSearchLUnit = "";

                            for (int j = 0; j < strNumSPerLUnit1.Length; j++) {
                                strTempLUnit = strUnit[j];
                                dNumSPerLUnit = System.Convert.ToDecimal(strNumSPerLUnit1[j]);
                                if (dNumSPerLUnit != 0) {
                                    dLUnitNumber = dCanUseNumber2 / dNumSPerLUnit;
                                }
                                else {
                                    dLUnitNumber = 0;
                                }
                                dLUnitNumber = myClass.MakeDecimalPlaceToZero(dLUnitNumber);
                                dCanUseNumber2 = dCanUseNumber2 - (dLUnitNumber * dNumSPerLUnit);
                                if (dLUnitNumber != 0) {
                                    if (strSearchLUnit != "") {
                                        strSearchLUnit = strSearchLUnit + " ";
                                    }
                                    strSearchLUnit = strSearchLUnit + dLUnitNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + strUnit[j];
                                }
                            }

                            if (dCanUseNumber2 != 0) {
                                if (strSearchLUnit != "") {
                                    strSearchLUnit = strSearchLUnit + " ";
                                }
                                strSearchLUnit = strSearchLUnit + dCanUseNumber2.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + strSUnit;
                            }

                            dr[rowi]["NumberAllUnit"] = strSearchLUnit.TrimEnd();
                        }
                    }

                    pbPercent.Value = 0;
                    pbPercent.Visible = false;

                    // The layout, format, colour, visibility and caption calls run after the
                    // binding and RetrieveStructure, so they work on the columns built from the
                    // freshly filled table.
                    dtGStock.SetDataBinding(StockDataSet, "Stock");

                    dtGStock.RetrieveStructure();
                    LoadGridLayoutStockFromFile();
                    ChangeGridFormatStock();
                    SetColumnColorStock();
                    HideGridColumnStock();
                    ChangeColumnCaptionStock();

                    dtGStock.MoveTo(0);
                    dtGStock.AutoSizeColumns();

                    // Totals are set up only in mode 0. GroupHeaderTotals is cleared first because
                    // each search adds its group totals again.
                    if (iMode == 0)
                    {
                        dtGStock.RootTable.GroupHeaderTotals.Clear(); 

                        dtGStock.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
                        dtGStock.RootTable.Columns["Number"].AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                        dtGStock.RootTable.Columns["Number"].TotalFormatString = myClass.GetDecimalPlacesFormatStringWithComma();

                        dtGStock.RootTable.Columns["LineBuyPriceExVat"].AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                        dtGStock.RootTable.Columns["LineBuyPriceExVat"].TotalFormatString = myClass.GetDecimalPlacesFormatStringWithComma();

                        dtGStock.RootTable.Columns["LineBuyPriceInVat"].AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                        dtGStock.RootTable.Columns["LineBuyPriceInVat"].TotalFormatString = myClass.GetDecimalPlacesFormatStringWithComma();

                        dtGStock.RootTable.Columns["LineValue"].AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                        dtGStock.RootTable.Columns["LineValue"].TotalFormatString = myClass.GetDecimalPlacesFormatStringWithComma();

                        dtGStock.RootTable.Columns["LineProfitEstimate"].AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                        dtGStock.RootTable.Columns["LineProfitEstimate"].TotalFormatString = myClass.GetDecimalPlacesFormatStringWithComma();

                        // Group header totals show the row count and the summed Number for each
                        // group. When the user may see costs, the summed LineBuyPriceInVat is
                        // added as well.
                        Janus.Windows.GridEX.GridEXGroupHeaderTotal dtGSubTotal;

                        dtGSubTotal = new Janus.Windows.GridEX.GridEXGroupHeaderTotal();
                        dtGSubTotal.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
                        dtGSubTotal.TotalFormatMode = Janus.Windows.GridEX.FormatMode.UseStringFormat;
                        dtGSubTotal.TotalFormatString = "{0} รายการ";
                        
                        dtGStock.RootTable.GroupHeaderTotals.Add(dtGSubTotal);


                        dtGSubTotal = new Janus.Windows.GridEX.GridEXGroupHeaderTotal();
                        dtGSubTotal.Column = dtGStock.RootTable.Columns["Number"];
                        dtGSubTotal.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                        dtGSubTotal.TotalFormatMode = Janus.Windows.GridEX.FormatMode.UseStringFormat;
                        dtGSubTotal.TotalFormatString = "{0:" + myClass.GetDecimalPlacesFormatStringWithComma() + "} ชิ้น";

                        dtGStock.RootTable.GroupHeaderTotals.Add(dtGSubTotal);

                        if (m_bCanViewCost) {
                            dtGSubTotal = new Janus.Windows.GridEX.GridEXGroupHeaderTotal();
                            dtGSubTotal.Column = dtGStock.RootTable.Columns["LineBuyPriceInVat"];
                            dtGSubTotal.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                            dtGSubTotal.TotalFormatMode = Janus.Windows.GridEX.FormatMode.UseStringFormat;
                            dtGSubTotal.TotalFormatString = "รวมทุนหลัง VAT = {0:" + myClass.GetDecimalPlacesFormatStringWithComma() + "}";

                            dtGStock.RootTable.GroupHeaderTotals.Add(dtGSubTotal);
                        }

                    } else {
                        // Modes other than 0 show no total row.
                        dtGStock.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
                    }

                    // Shows how many rows the Stock table holds, which the TOP limit can cap.
                    lbNumberItems.Text = StockDataSet.Tables["Stock"].Rows.Count.ToString() + " รายการ";
                } catch (Exception ex) {
                    bTryCatch = false;

                    strErrorMessage = ex.Message;
                }
            }
            #endregion
            // This is reached whether or not a stage failed, because every stage catches its own
            // exception.
            conn.Close();

            this.Cursor = System.Windows.Forms.Cursors.Default;

            if (!bTryCatch) {
                System.Windows.Forms.MessageBox.Show(strErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region ChangeGridFormatStock
        /// <summary>
        /// Sets the display format and alignment of each grid column from the CLR type of the
        /// matching DataTable column. It needs grid columns with the same names, so it runs after
        /// the grid is bound. Types not tested here, such as string and Boolean, keep their
        /// existing format.
        /// </summary>
        private void ChangeGridFormatStock() {
            System.Type colType;
            foreach (System.Data.DataColumn dc in StockDataSet.Tables["Stock"].Columns) {
                colType = dc.DataType;
                // Integer columns use N0, whole numbers with group separators (12345 shows as
                // 12,345 in a culture that uses commas), aligned right.
                if (colType == System.Type.GetType("System.Int16") || colType == System.Type.GetType("System.Int32") || colType == System.Type.GetType("System.Int64")) {
                    dtGStock.RootTable.Columns[dc.ColumnName].FormatString = "N0";
                    dtGStock.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                } else if (colType == System.Type.GetType("System.Decimal")) {
                    dtGStock.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGStock.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                } else if (colType == System.Type.GetType("System.DateTime")) {
                    dtGStock.RootTable.Columns[dc.ColumnName].FormatString = "dd MMMM yyyy";
                    dtGStock.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }

        }
        #endregion

    }
}

/*
 * Copies the products selected in the product grid into the price-detail list held by the
 * fPProductPriceD form, once for each product's base selling unit and once for each larger unit
 * listed for it in ProductUnit. All database writes for the batch share one connection and one
 * transaction. The in-memory ProductPriceD table on fPProductPriceD is updated alongside them, so
 * its grid matches the database. A price row already stored for the same m_lID, product and unit
 * keeps its stored prices and only has its Status cleared and its factor set; a missing one is
 * inserted with the grid or ProductUnit prices. An exception inside the processing loop abandons
 * the whole batch: nothing is committed and rows appended to the in-memory table are removed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Data.SqlClient;
using System.Management;

namespace ZenviTra
{
    public partial class fProduct : Form
    {
        /// <summary>
        /// Runs synchronously on the UI thread, reporting progress through the cursor, the window
        /// title and pbPercent. The original title is restored at the end whether or not the batch
        /// succeeded.
        /// </summary>
        private void OKFromProductPriceD()
        {
            int i;
            SqlConnection sqlConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand sqlCommand = sqlConnection.CreateCommand();
            SqlTransaction myTran = null;
            SqlDataReader myReader = null;
            SqlDataAdapter myAdapter;
            // Cleared only in the catch block; it chooses between commit with grid refresh and
            // rollback with local cleanup.
            bool bOK = true;
            string strError = "";
            bool bFound = true;
            int iOrd = 0;
            string strUnitName = "";
            DataRow[] drTemp = null;
            long lPN = 0;
            string strProductName = "";
            DataRow drEach = null;
            string strProductCode = "";
            string strBarcode = "";
            long lColorID = 0;
            string strProductColorName = "";
            long lSizeID = 0;
            string strProductSizeName = "";
            long lGroupID = 0;
            string strGroupName = "";
            long lBrandID = 0;
            string strBrandName = "";
            string strMainSupplier = "";

            decimal decPrice1 = 0;
            decimal decPrice2 = 0;
            decimal decPrice3 = 0;
            decimal decPrice4 = 0;
            decimal decPrice5 = 0;
            decimal decMinPrice = 0;
            decimal decNumPrice2 = 0;
            decimal decNumPrice3 = 0;
            decimal decNumPrice4 = 0;
            decimal decNumPrice5 = 0;
            // Row count of the in-memory ProductPriceD table before this run. Every row at or
            // above this index was appended here, which the failure path relies on to remove them.
            int iOldRowCount = 0;
            // Factor written to NumSPerLUnit. The base unit always uses 1, and each ProductUnit
            // row supplies its own value.
            decimal decLuom = 1;

            // Saved because the title is overwritten with progress text inside the loop.
            string strMyText = this.Text;

            // Reused for every product's ProductUnit query rather than created again each time.
            DataSet dsTemp = new DataSet();
            string strLuom = "";
            this.Cursor = Cursors.WaitCursor;
            // Opening the connection and starting the transaction happen before the try, so an
            // exception here is not caught by this method.
            sqlConnection.Open();
            // Every command below is bound to this transaction; nothing becomes permanent until
            // Commit in the success branch.
            myTran = sqlConnection.BeginTransaction();
            sqlCommand.Transaction = myTran;
            iOldRowCount = fPProductPriceD.ProductPriceDDataSet.Tables["ProductPriceD"].Rows.Count;
            try
            {
                pbPercent.Visible = true;
                // Maximum equals the selection count while Value reaches at most count minus one.
                // For example, 4 selected rows show values 0 to 3, and the title reads "Progress 0
                // / 4" through "Progress 3 / 4".
                pbPercent.Maximum = dtGProduct.SelectedItems.Count;
                pbPercent.Minimum = 0;
                pbPercent.Value = 0;
                for (i = 0; i < dtGProduct.SelectedItems.Count; i++)
                {
                    pbPercent.Value = i;
                    this.Text = "Progress " + i.ToString() + " / " + dtGProduct.SelectedItems.Count.ToString();
                    // Each field is read by fetching the selected item's grid row by its Position.
                    // PN identifies the product in every query and in the local table filter.
                    lPN = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["PN"].Value);
                    strProductCode = "";
                    // The null test is made on the Product DataTable row at the grid row's
                    // RowIndex, while the value itself is read from the grid cell. A null column
                    // leaves the empty string or zero set just above.
                    if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductCode"))
                    {
                        strProductCode = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductCode"].Value).TrimEnd();
                    }
                    strBarcode = "";
                    if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("Barcode"))
                    {
                        strBarcode = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Barcode"].Value).TrimEnd();
                    }
                    // Name and SUnit have no null test; Convert.ToString turns DBNull into an
                    // empty string.
                    strProductName = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();
                    lColorID = 0;
                    if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ColorID"))
                    {
                        lColorID = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ColorID"].Value);
                    }
                    strProductColorName = "";
                    if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductColorName"))
                    {
                        strProductColorName = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductColorName"].Value).TrimEnd();
                    }
                    lSizeID = 0;
                    if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("SizeID"))
                    {
                        lSizeID = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["SizeID"].Value);
                    }
                    strProductSizeName = "";
                    if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductSizeName"))
                    {
                        strProductSizeName = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductSizeName"].Value).TrimEnd();
                    }
                    // The product's base selling unit, which becomes the Unit key for the first
                    // price row written for this product.
                    strUnitName = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["SUnit"].Value).TrimEnd();
                    // Reset for every product because the previous product's ProductUnit loop
                    // leaves decLuom at that product's largest factor.
                    decLuom = 1;
                    // Prices and the group and brand IDs are converted without a null test.
                    // Convert.ToDecimal and Convert.ToInt32 throw on DBNull, which ends the batch
                    // through the catch block.
                    decPrice1 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Price1"].Value);
                    decPrice2 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Price2"].Value);
                    decPrice3 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Price3"].Value);
                    decPrice4 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Price4"].Value);
                    decPrice5 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Price5"].Value);
                    decMinPrice = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["MinPrice"].Value);
                    decNumPrice2 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["NumPrice2"].Value);
                    decNumPrice3 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["NumPrice3"].Value);
                    decNumPrice4 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["NumPrice4"].Value);
                    decNumPrice5 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["NumPrice5"].Value);
                    lGroupID = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["GroupID"].Value);
                    strGroupName = "";
                    if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("GroupName"))
                    {
                        strGroupName = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["GroupName"].Value).TrimEnd();
                    }
                    lBrandID = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["BrandID"].Value);
                    strBrandName = "";
                    if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("BrandName"))
                    {
                        strBrandName = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["BrandName"].Value).TrimEnd();
                    }
                    strMainSupplier = "";
                    if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("MainSupplier"))
                    {
                        strMainSupplier = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["MainSupplier"].Value).TrimEnd();
                    }

                    // Clearing first drops the @Unit left by the previous product's last
                    // ProductUnit lookup, so the parameter is added exactly once.
                    sqlCommand.Parameters.Clear();
                    sqlCommand.Parameters.AddWithValue("@Unit", strUnitName);
                    // Looks up a price row for this product and base unit within the current
                    // m_lID; only the first returned row is read.
                    sqlCommand.CommandText = "SELECT ProductPriceD.Price1,ProductPriceD.Price2,ProductPriceD.Price3,ProductPriceD.Price4,ProductPriceD.Price5" +
                    ",ProductPriceD.MinPrice,ProductPriceD.NumPrice2,ProductPriceD.NumPrice3,ProductPriceD.NumPrice4,ProductPriceD.NumPrice5 " +
                    " FROM ProductPriceD WHERE ProductPriceD.PN = " + lPN.ToString() + " AND ProductPriceD.Unit = @Unit AND ProductPriceD.ID = " + m_lID.ToString();
                    myReader = sqlCommand.ExecuteReader();
                    // Reset for every lookup because it still holds the result for the previous
                    // unit.
                    bFound = false;
                    // When a row is found, its stored prices replace the grid prices just read, so
                    // they are what any new local row below shows. GetDecimal throws if any of
                    // these columns is NULL.
                    if (myReader.Read())
                    {
                        iOrd = myReader.GetOrdinal("Price1");
                        decPrice1 = myReader.GetDecimal(iOrd);
                        iOrd = myReader.GetOrdinal("Price2");
                        decPrice2 = myReader.GetDecimal(iOrd);
                        iOrd = myReader.GetOrdinal("Price3");
                        decPrice3 = myReader.GetDecimal(iOrd);
                        iOrd = myReader.GetOrdinal("Price4");
                        decPrice4 = myReader.GetDecimal(iOrd);
                        iOrd = myReader.GetOrdinal("Price5");
                        decPrice5 = myReader.GetDecimal(iOrd);
                        iOrd = myReader.GetOrdinal("MinPrice");
                        decMinPrice = myReader.GetDecimal(iOrd);
                        iOrd = myReader.GetOrdinal("NumPrice2");
                        decNumPrice2 = myReader.GetDecimal(iOrd);
                        iOrd = myReader.GetOrdinal("NumPrice3");
                        decNumPrice3 = myReader.GetDecimal(iOrd);
                        iOrd = myReader.GetOrdinal("NumPrice4");
                        decNumPrice4 = myReader.GetDecimal(iOrd);
                        iOrd = myReader.GetOrdinal("NumPrice5");
                        decNumPrice5 = myReader.GetDecimal(iOrd);
                        bFound = true;

                    }
                    // The reader must be closed before ExecuteNonQuery can run on the same
                    // connection.
                    myReader.Close();

                    // Missing row: it is inserted with the grid prices, a factor of 1, the login
                    // number as creator and updater, and timestamps from the server's GetDate().
                    if (!bFound)
                    {
                        sqlCommand.CommandText = "INSERT INTO ProductPriceD(ID,PN,Unit,NumSPerLUnit,Price1,Price2,Price3,Price4,Price5,MinPrice" +
                            ",NumPrice2,NumPrice3,NumPrice4,NumPrice5,CONumber,UONumber,CTime,UTime) Values(" + m_lID.ToString() + "," + lPN.ToString() +
                            ",@Unit," + decLuom.ToString() + "," + decPrice1.ToString() + "," + decPrice2.ToString() + "," + decPrice3.ToString() +
                            "," + decPrice4.ToString() + "," + decPrice5.ToString() + "," + decMinPrice.ToString() + "," + decNumPrice2.ToString() + "," +
                            decNumPrice3.ToString() + "," + decNumPrice4.ToString() + "," + decNumPrice5.ToString() + "," + lLoginONumber.ToString() +
                            "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                        sqlCommand.ExecuteNonQuery();
                    }
                    else
                    {
                        // Existing row: Status is cleared for this m_lID, product and unit, and
                        // its stored prices are left untouched.
                        sqlCommand.CommandText = "UPDATE ProductPriceD SET Status = NULL  WHERE ID = " + m_lID.ToString() + " AND PN = " + lPN.ToString() + " AND Unit = @Unit";
                        sqlCommand.ExecuteNonQuery();
                        // This statement filters only on PN and Unit, so it sets NumSPerLUnit on
                        // matching rows for every ID, not just m_lID.
                        sqlCommand.CommandText = "UPDATE ProductPriceD SET NumSPerLUnit = " + decLuom.ToString() + " WHERE PN = " + lPN.ToString() + " AND Unit = @Unit";
                        sqlCommand.ExecuteNonQuery();
                    }
                    // The local table is matched on PN and Unit only. Single quotes are doubled so
                    // the unit text fits inside the filter's string literal; for example, ab'c
                    // becomes 'ab''c'.
                    drTemp = fPProductPriceD.ProductPriceDDataSet.Tables["ProductPriceD"].Select("PN = " + lPN.ToString() + " AND Unit = '" + strUnitName.Replace("'", "''") + "'");
                    // No local row yet: a new one is appended carrying the product's descriptive
                    // fields, so the price grid can show them without another query.
                    if (drTemp.Length == 0)
                    {
                        drEach = fPProductPriceD.ProductPriceDDataSet.Tables["ProductPriceD"].NewRow();
                        drEach["PN"] = lPN;
                        drEach["ProductCode"] = strProductCode;
                        drEach["Barcode"] = strBarcode;
                        drEach["Name"] = strProductName;
                        drEach["ColorID"] = lColorID;
                        drEach["ProductColorName"] = strProductColorName;
                        drEach["SizeID"] = lSizeID;
                        drEach["ProductSizeName"] = strProductSizeName;
                        drEach["Unit"] = strUnitName;
                        drEach["NumSPerLUnit"] = decLuom;
                        drEach["Price1"] = decPrice1;
                        drEach["Price2"] = decPrice2;
                        drEach["Price3"] = decPrice3;
                        drEach["Price4"] = decPrice4;
                        drEach["Price5"] = decPrice5;
                        drEach["MinPrice"] = decMinPrice;
                        drEach["NumPrice2"] = decNumPrice2;
                        drEach["NumPrice3"] = decNumPrice3;
                        drEach["NumPrice4"] = decNumPrice4;
                        drEach["NumPrice5"] = decNumPrice5;
                        drEach["GroupID"] = lGroupID;
                        drEach["GroupName"] = strGroupName;
                        drEach["BrandID"] = lBrandID;
                        drEach["BrandName"] = strBrandName;
                        drEach["MainSupplier"] = strMainSupplier;
                        // Creator and updater columns in the local row receive the login number,
                        // and the times come from the client clock rather than the server.
                        drEach["COName"] = lLoginONumber;
                        drEach["CTime"] = DateTime.Now;
                        drEach["UOName"] = lLoginONumber;
                        drEach["UTime"] = DateTime.Now;
                        fPProductPriceD.ProductPriceDDataSet.Tables["ProductPriceD"].Rows.Add(drEach);
                    }
                    else
                    {
                        // Row already listed: only the factor and Status are refreshed, mirroring
                        // the database update above, and its displayed prices stay as they were.
                        drTemp[0]["NumSPerLUnit"] = decLuom;
                        drTemp[0]["Status"] = DBNull.Value;
                    }

                    // The ProductUnit query uses no parameters, so the @Unit from the base-unit
                    // lookup is dropped.
                    sqlCommand.Parameters.Clear();
                    // Fetches this product's larger units, smallest factor first, each with its
                    // own price set. LUnit is trimmed in SQL and again in C#.
                    sqlCommand.CommandText = "SELECT RTRIM(ProductUnit.LUnit) AS 'LUnit',ProductUnit.NumSPerLUnit,ProductUnit.Price1,ProductUnit.Price2,ProductUnit.Price3,ProductUnit.Price4,ProductUnit.Price5" +
                        ",ProductUnit.MinPrice,ProductUnit.NumPrice2,ProductUnit.NumPrice3,ProductUnit.NumPrice4,ProductUnit.NumPrice5 FROM ProductUnit WHERE ProductUnit.PN = " + lPN.ToString() + " ORDER BY ProductUnit.NumSPerLUnit ASC";
                    myAdapter = new SqlDataAdapter();
                    myAdapter.SelectCommand = sqlCommand;
                    // Fill appends to an existing table, so clearing keeps only this product's
                    // units. A product with no ProductUnit rows skips the inner loop.
                    dsTemp.Clear();
                    myAdapter.Fill(dsTemp, "ProductUnit");
                    myAdapter.Dispose();
                    // Each larger unit goes through the same find-or-insert in the database and
                    // find-or-add locally as the base unit, using the ProductUnit factor and
                    // prices in place of 1 and the grid prices.
                    for (int j = 0; j < dsTemp.Tables["ProductUnit"].Rows.Count; j++)
                    {
                        strLuom = Convert.ToString(dsTemp.Tables["ProductUnit"].Rows[j]["LUnit"]).TrimEnd();
                        // For example, a unit row with NumSPerLUnit 12 writes 12 into both the
                        // database row and the local row for that unit.
                        decLuom = Convert.ToDecimal(dsTemp.Tables["ProductUnit"].Rows[j]["NumSPerLUnit"]);
                        decPrice1 = Convert.ToDecimal(dsTemp.Tables["ProductUnit"].Rows[j]["Price1"]);
                        decPrice2 = Convert.ToDecimal(dsTemp.Tables["ProductUnit"].Rows[j]["Price2"]);
                        decPrice3 = Convert.ToDecimal(dsTemp.Tables["ProductUnit"].Rows[j]["Price3"]);
                        decPrice4 = Convert.ToDecimal(dsTemp.Tables["ProductUnit"].Rows[j]["Price4"]);
                        decPrice5 = Convert.ToDecimal(dsTemp.Tables["ProductUnit"].Rows[j]["Price5"]);
                        decMinPrice = Convert.ToDecimal(dsTemp.Tables["ProductUnit"].Rows[j]["MinPrice"]);
                        decNumPrice2 = Convert.ToDecimal(dsTemp.Tables["ProductUnit"].Rows[j]["NumPrice2"]);
                        decNumPrice3 = Convert.ToDecimal(dsTemp.Tables["ProductUnit"].Rows[j]["NumPrice3"]);
                        decNumPrice4 = Convert.ToDecimal(dsTemp.Tables["ProductUnit"].Rows[j]["NumPrice4"]);
                        decNumPrice5 = Convert.ToDecimal(dsTemp.Tables["ProductUnit"].Rows[j]["NumPrice5"]);

                        // Leaves exactly one @Unit, holding this larger unit's name.
                        sqlCommand.Parameters.Clear();
                        sqlCommand.Parameters.AddWithValue("@Unit", strLuom);
                        // Same lookup as for the base unit, keyed on this larger unit's name; a
                        // stored row again overrides the ProductUnit prices.
                        sqlCommand.CommandText = "SELECT ProductPriceD.Price1,ProductPriceD.Price2,ProductPriceD.Price3,ProductPriceD.Price4,ProductPriceD.Price5" +
                        ",ProductPriceD.MinPrice,ProductPriceD.NumPrice2,ProductPriceD.NumPrice3,ProductPriceD.NumPrice4,ProductPriceD.NumPrice5 " +
                        " FROM ProductPriceD WHERE ProductPriceD.PN = " + lPN.ToString() + " AND ProductPriceD.Unit = @Unit AND ProductPriceD.ID = " + m_lID.ToString();
                        myReader = sqlCommand.ExecuteReader();
                        // Reset so a hit for an earlier unit does not carry over.
                        bFound = false;
                        if (myReader.Read())
                        {
                            iOrd = myReader.GetOrdinal("Price1");
                            decPrice1 = myReader.GetDecimal(iOrd);
                            iOrd = myReader.GetOrdinal("Price2");
                            decPrice2 = myReader.GetDecimal(iOrd);
                            iOrd = myReader.GetOrdinal("Price3");
                            decPrice3 = myReader.GetDecimal(iOrd);
                            iOrd = myReader.GetOrdinal("Price4");
                            decPrice4 = myReader.GetDecimal(iOrd);
                            iOrd = myReader.GetOrdinal("Price5");
                            decPrice5 = myReader.GetDecimal(iOrd);
                            iOrd = myReader.GetOrdinal("MinPrice");
                            decMinPrice = myReader.GetDecimal(iOrd);
                            iOrd = myReader.GetOrdinal("NumPrice2");
                            decNumPrice2 = myReader.GetDecimal(iOrd);
                            iOrd = myReader.GetOrdinal("NumPrice3");
                            decNumPrice3 = myReader.GetDecimal(iOrd);
                            iOrd = myReader.GetOrdinal("NumPrice4");
                            decNumPrice4 = myReader.GetDecimal(iOrd);
                            iOrd = myReader.GetOrdinal("NumPrice5");
                            decNumPrice5 = myReader.GetDecimal(iOrd);
                            bFound = true;

                        }
                        myReader.Close();

                        // A missing price row for this unit is inserted with the ProductUnit
                        // factor and prices.
                        if (!bFound)
                        {
                            sqlCommand.CommandText = "INSERT INTO ProductPriceD(ID,PN,Unit,NumSPerLUnit,Price1,Price2,Price3,Price4,Price5,MinPrice" +
                                ",NumPrice2,NumPrice3,NumPrice4,NumPrice5,CONumber,UONumber,CTime,UTime) Values(" + m_lID.ToString() + "," + lPN.ToString() +
                                ",@Unit," + decLuom.ToString() + "," + decPrice1.ToString() + "," + decPrice2.ToString() + "," + decPrice3.ToString() +
                                "," + decPrice4.ToString() + "," + decPrice5.ToString() + "," + decMinPrice.ToString() + "," + decNumPrice2.ToString() + "," +
                                decNumPrice3.ToString() + "," + decNumPrice4.ToString() + "," + decNumPrice5.ToString() + "," + lLoginONumber.ToString() +
                                "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                            sqlCommand.ExecuteNonQuery();
                        }
                        else
                        {
                            // As with the base unit, Status is cleared for this m_lID, and the
                            // factor is then set on rows with this product and unit under any ID.
                            sqlCommand.CommandText = "UPDATE ProductPriceD SET Status = NULL  WHERE ID = " + m_lID.ToString() + " AND PN = " + lPN.ToString() + " AND Unit = @Unit";
                            sqlCommand.ExecuteNonQuery();
                            sqlCommand.CommandText = "UPDATE ProductPriceD SET NumSPerLUnit = " + decLuom.ToString() + " WHERE PN = " + lPN.ToString() + " AND Unit = @Unit";
                            sqlCommand.ExecuteNonQuery();
                        }
                        // Matches the local table on PN and this unit name, with quotes doubled as
                        // before.
                        drTemp = fPProductPriceD.ProductPriceDDataSet.Tables["ProductPriceD"].Select("PN = " + lPN.ToString() + " AND Unit = '" + strLuom.Replace("'", "''") + "'");
                        if (drTemp.Length == 0)
                        {
                            drEach = fPProductPriceD.ProductPriceDDataSet.Tables["ProductPriceD"].NewRow();
                            drEach["PN"] = lPN;
                            drEach["ProductCode"] = strProductCode;
                            drEach["Barcode"] = strBarcode;
                            drEach["Name"] = strProductName;
                            drEach["ColorID"] = lColorID;
                            drEach["ProductColorName"] = strProductColorName;
                            drEach["SizeID"] = lSizeID;
                            drEach["ProductSizeName"] = strProductSizeName;
                            drEach["Unit"] = strLuom;
                            drEach["NumSPerLUnit"] = decLuom;
                            drEach["Price1"] = decPrice1;
                            drEach["Price2"] = decPrice2;
                            drEach["Price3"] = decPrice3;
                            drEach["Price4"] = decPrice4;
                            drEach["Price5"] = decPrice5;
                            drEach["MinPrice"] = decMinPrice;
                            drEach["NumPrice2"] = decNumPrice2;
                            drEach["NumPrice3"] = decNumPrice3;
                            drEach["NumPrice4"] = decNumPrice4;
                            drEach["NumPrice5"] = decNumPrice5;
                            drEach["GroupID"] = lGroupID;
                            drEach["GroupName"] = strGroupName;
                            drEach["BrandID"] = lBrandID;
                            drEach["BrandName"] = strBrandName;
                            drEach["MainSupplier"] = strMainSupplier;
                            drEach["COName"] = lLoginONumber;
                            drEach["CTime"] = DateTime.Now;
                            drEach["UOName"] = lLoginONumber;
                            drEach["UTime"] = DateTime.Now;
                            fPProductPriceD.ProductPriceDDataSet.Tables["ProductPriceD"].Rows.Add(drEach);
                        }
                        else
                        {
                            // Only the factor and Status change on a local row that is already
                            // listed.
                            drTemp[0]["NumSPerLUnit"] = decLuom;
                            drTemp[0]["Status"] = DBNull.Value;
                        }
                    }

                }
            }
            catch (Exception er)
            {
                // Only the message is kept; it is shown after the cursor and title are restored.
                bOK = false;
                strError = er.Message;
            }
            // The progress bar is reset and hidden on both paths.
            pbPercent.Value = 0;
            pbPercent.Visible = false;
            if (bOK)
            {
                // Commit makes every insert and update of the batch permanent together.
                myTran.Commit();
                myTran = null;
                // The local table already holds the new rows, so the grid only needs resizing, a
                // new count label and repositioning.
                fPProductPriceD.dtGProductPriceD.AutoSizeColumns();
                // The label shows the grid's row count followed by a fixed suffix.
                fPProductPriceD.lbNumberItems.Text = fPProductPriceD.dtGProductPriceD.RowCount.ToString() + " รายการ";
                // Moves the current row to the last one, where rows appended in this run end up.
                fPProductPriceD.dtGProductPriceD.Row = fPProductPriceD.dtGProductPriceD.RowCount - 1;
            }
            else
            {
                if (myTran != null)
                {
                    // Disposing the uncommitted transaction rolls back every insert and update
                    // made in this run.
                    myTran.Dispose();
                    myTran = null;
                }
                // Walks from the last row down to iOldRowCount, so removing a row never shifts an
                // index still to be visited. For example, with 10 rows before and 14 after,
                // indexes 13 down to 10 are deleted.
                for (int j = fPProductPriceD.ProductPriceDDataSet.Tables["ProductPriceD"].Rows.Count - 1; j >= iOldRowCount; j--)
                {
                    pbPercent.Value = 0;
                    fPProductPriceD.ProductPriceDDataSet.Tables["ProductPriceD"].Rows[j].Delete();
                }
                // AcceptChanges finalises the removals and also accepts the Status and factor
                // edits made to rows that were already listed.
                fPProductPriceD.ProductPriceDDataSet.Tables["ProductPriceD"].AcceptChanges();
            }
            // Closed on both paths, after the commit or the rollback.
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
            // The title saved at the start is put back whether or not the batch succeeded.
            this.Text = strMyText;
            if (!bOK)
            {
                // The error is shown last, once the cursor and title are back to normal.
                MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

/*
 * Fills the raw-material, serial-number and expiry grids of the production form from in-memory
 * master tables. It also handles the form's copy, select-all, barcode printing, document printing
 * and cancellation commands. ShowRawMaterial rebuilds raw materials for the current finished
 * product, and a selection change in the raw-material grid refreshes its serial and expiry grids,
 * each filtered by both the finished product's PN and the raw material's PN. The barcode handlers
 * read the chosen production document from SQL Server into rows of an fPrintBarcode dialog, either
 * merging product lines by PN and unit or emitting one row per serial. Printing passes the
 * selected documents' keys to ProducePrint, and cancellation checks, deletes and marks each
 * selected document inside its own transaction.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using System.Text;
using System.Data.OleDb;
using System.Management;

namespace ZenviTra
{
    public partial class fProduceDetail : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds the visible raw-material table from the full RawMaterialDataSet, keeping only
        /// rows whose PNFinish equals the PN of the current finished-product row, ordered by Item.
        /// </summary>
        void ShowRawMaterial()
        {
            // Clearing before the row-count check matters: without it, rows from a previously
            // shown finished product would remain when the finished-product grid is empty.
            RawMaterialShowDataSet.Tables["RawMaterial"].Rows.Clear();

            if (dtGFinishProduct.RowCount > 0)
            {
                DataRow[] RawMaterialArray = null;
                DataRow RawMaterialRow = null;

                // The filter expression is built from the current row's PN; for example, PN 1052
                // gives "PNFinish = 1052". Convert.ToInt32 throws if that cell is empty, so the
                // current row must hold a numeric PN.
                RawMaterialArray = RawMaterialDataSet.Tables["RawMaterial"].Select
                    ("PNFinish = " + Convert.ToInt32(dtGFinishProduct.GetRow(dtGFinishProduct.Row).Cells["PN"].Value).ToString(), "Item ASC");

                for (int i = 0; i < RawMaterialArray.Length; i++)
                {
                    RawMaterialRow = RawMaterialShowDataSet.Tables["RawMaterial"].NewRow();

                    RawMaterialRow["PNFinish"] = Convert.ToInt32(RawMaterialArray[i]["PNFinish"]);
                    RawMaterialRow["Item"] = Convert.ToInt32(RawMaterialArray[i]["Item"]);
                    RawMaterialRow["PN"] = Convert.ToInt32(RawMaterialArray[i]["PN"]);
                    // ProductCode, Barcode, color and size may be DBNull and are only copied when
                    // present, leaving the new column null. Name and LUnit go through
                    // Convert.ToString, which turns DBNull into an empty string.
                    if (!RawMaterialArray[i].IsNull("ProductCode"))
                    {
                        RawMaterialRow["ProductCode"] = Convert.ToString(RawMaterialArray[i]["ProductCode"]).TrimEnd();
                    }
                    if (!RawMaterialArray[i].IsNull("Barcode"))
                    {
                        RawMaterialRow["Barcode"] = Convert.ToString(RawMaterialArray[i]["Barcode"]).TrimEnd();
                    }
                    RawMaterialRow["Name"] = Convert.ToString(RawMaterialArray[i]["Name"]).TrimEnd();
                    if (!RawMaterialArray[i].IsNull("ProductColorName"))
                    {
                        RawMaterialRow["ProductColorName"] = Convert.ToString(RawMaterialArray[i]["ProductColorName"]).TrimEnd();
                    }
                    if (!RawMaterialArray[i].IsNull("ProductSizeName"))
                    {
                        RawMaterialRow["ProductSizeName"] = Convert.ToString(RawMaterialArray[i]["ProductSizeName"]).TrimEnd();
                    }
                    // Number keeps its decimal value here (2.5 stays 2.5), unlike the product
                    // barcode path, which drops fractions.
                    RawMaterialRow["Number"] = Convert.ToDecimal(RawMaterialArray[i]["Number"]);
                    RawMaterialRow["LUnit"] = Convert.ToString(RawMaterialArray[i]["LUnit"]).TrimEnd();
                    RawMaterialShowDataSet.Tables["RawMaterial"].Rows.Add(RawMaterialRow);
                }
                // The count shown comes from the grid's RowCount after the rows are added, not
                // from the length of the filtered array.
                dtGRawMaterial.AutoSizeColumns();
                lbNumberItemsRawMaterial.Text = dtGRawMaterial.RowCount.ToString() + " รายการ";
            }
            else
            {
                // With no finished-product rows there is no PN to filter on; the table was already
                // emptied above, so only the label needs setting.
                lbNumberItemsRawMaterial.Text = "0 รายการ";
            }
        }

        /// <summary>
        /// Any selection change in the raw-material grid refreshes both detail grids. Each one does
        /// nothing when its feature flag on myClass is off.
        /// </summary>
        private void dtGRawMaterial_SelectionChanged(object sender, System.EventArgs e)
        {
            ShowRawMaterialSN();
            ShowRawMaterialExpire();
        }

        /// <summary>
        /// Rebuilds the serial-number table for the pair of current rows, putting both the finished
        /// product's PN and the raw material's PN into the filter and sorting by SN. When
        /// bCanUseSerial is false, the table and label are left as they were, not cleared.
        /// </summary>
        void ShowRawMaterialSN()
        {
            if (myClass.bCanUseSerial)
            {
                RawMaterialSNShowDataSet.Tables["RawMaterialSN"].Rows.Clear();

                if (dtGRawMaterial.RowCount > 0)
                {
                    DataRow[] RawMaterialSNArray = null;
                    DataRow RawMaterialSNRow = null;

                    // Two current rows are read here, so both grids must have a current row
                    // holding a numeric PN. For example, finished PN 1052 and raw PN 77 give
                    // "PNFinish = 1052 AND PN = 77".
                    RawMaterialSNArray = RawMaterialSNDataSet.Tables["RawMaterialSN"].Select
                        ("PNFinish = " + Convert.ToInt32(dtGFinishProduct.GetRow(dtGFinishProduct.Row).Cells["PN"].Value).ToString() +
                        " AND " +
                        "PN = " + Convert.ToInt32(dtGRawMaterial.GetRow(dtGRawMaterial.Row).Cells["PN"].Value).ToString(), "SN ASC");

                    for (int i = 0; i < RawMaterialSNArray.Length; i++)
                    {
                        RawMaterialSNRow = RawMaterialSNShowDataSet.Tables["RawMaterialSN"].NewRow();

                        RawMaterialSNRow["PNFinish"] = Convert.ToInt32(RawMaterialSNArray[i]["PNFinish"]);
                        RawMaterialSNRow["PN"] = Convert.ToInt32(RawMaterialSNArray[i]["PN"]);
                        RawMaterialSNRow["SN"] = Convert.ToString(RawMaterialSNArray[i]["SN"]).TrimEnd();
                        // ProductColorID and ProductColorName are optional and copied only when
                        // not DBNull. SN is required and trimmed of trailing blanks.
                        if (!RawMaterialSNArray[i].IsNull("ProductColorID"))
                        {
                            RawMaterialSNRow["ProductColorID"] = Convert.ToInt32(RawMaterialSNArray[i]["ProductColorID"]);
                        }
                        if (!RawMaterialSNArray[i].IsNull("ProductColorName"))
                        {
                            RawMaterialSNRow["ProductColorName"] = Convert.ToString(RawMaterialSNArray[i]["ProductColorName"]).TrimEnd();
                        }
                        RawMaterialSNShowDataSet.Tables["RawMaterialSN"].Rows.Add(RawMaterialSNRow);
                    }
                    dtGRawMaterialSN.AutoSizeColumns();
                    lbNumberItemsRawMaterialSN.Text = dtGRawMaterialSN.RowCount.ToString() + " รายการ";
                }
                else
                {
                    lbNumberItemsRawMaterialSN.Text = "0 รายการ";
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as ShowRawMaterialSN, gated by bCanUseProductExpire. It filters
        /// RawMaterialExpire by finished and raw PN and orders by Expire, so the earliest date
        /// comes first.
        /// </summary>
        void ShowRawMaterialExpire()
        {
            if (myClass.bCanUseProductExpire)
            {
                RawMaterialExpireShowDataSet.Tables["RawMaterialExpire"].Rows.Clear();

                if (dtGRawMaterial.RowCount > 0)
                {
                    DataRow[] RawMaterialExpireArray = null;
                    DataRow RawMaterialExpireRow = null;

                    RawMaterialExpireArray = RawMaterialExpireDataSet.Tables["RawMaterialExpire"].Select
                        ("PNFinish = " + Convert.ToInt32(dtGFinishProduct.GetRow(dtGFinishProduct.Row).Cells["PN"].Value).ToString() +
                        " AND " +
                        "PN = " + Convert.ToInt32(dtGRawMaterial.GetRow(dtGRawMaterial.Row).Cells["PN"].Value).ToString(), "Expire ASC");

                    for (int i = 0; i < RawMaterialExpireArray.Length; i++)
                    {
                        RawMaterialExpireRow = RawMaterialExpireShowDataSet.Tables["RawMaterialExpire"].NewRow();

                        RawMaterialExpireRow["PNFinish"] = Convert.ToInt32(RawMaterialExpireArray[i]["PNFinish"]);
                        RawMaterialExpireRow["PN"] = Convert.ToInt32(RawMaterialExpireArray[i]["PN"]);
                        // Expire and Number are converted without null checks, so each source row
                        // must carry both.
                        RawMaterialExpireRow["Expire"] = Convert.ToDateTime(RawMaterialExpireArray[i]["Expire"]);
                        RawMaterialExpireRow["LotNumber"] = Convert.ToString(RawMaterialExpireArray[i]["LotNumber"]).TrimEnd();
                        RawMaterialExpireRow["Number"] = Convert.ToDecimal(RawMaterialExpireArray[i]["Number"]);
                        RawMaterialExpireShowDataSet.Tables["RawMaterialExpire"].Rows.Add(RawMaterialExpireRow);
                    }
                    dtGRawMaterialExpire.AutoSizeColumns();
                    lbNumberItemsRawMaterialSN.Text = dtGRawMaterialExpire.RowCount.ToString() + " รายการ";
                }
                else
                {
                    lbNumberItemsRawMaterialSN.Text = "0 รายการ";
                }
            }
        }

        /// <summary>
        /// Copies the contents of whichever grid has focus to the clipboard. It puts the grid's
        /// clip string in tbCopy, selects all of it and calls the text box's Copy. Grids are tested
        /// in a fixed order and only the first focused one is copied; if none has focus, nothing
        /// happens.
        /// </summary>
        private void ctCopy_Click(object sender, System.EventArgs e)
        {
            if (dtGProduce.Focused)
            {
                tbCopy.Text = dtGProduce.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
            else if (dtGFinishProduct.Focused)
            {
                tbCopy.Text = dtGFinishProduct.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
            else if (dtGFinishProductSN.Focused)
            {
                tbCopy.Text = dtGFinishProductSN.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
            else if (dtGFinishProductExpire.Focused)
            {
                tbCopy.Text = dtGFinishProductExpire.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
            else if (dtGRawMaterial.Focused)
            {
                tbCopy.Text = dtGRawMaterial.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
            else if (dtGRawMaterialSN.Focused)
            {
                tbCopy.Text = dtGRawMaterialSN.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
            else if (dtGRawMaterialExpire.Focused)
            {
                tbCopy.Text = dtGRawMaterialExpire.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
        }

        /// <summary>
        /// Selects every row of the focused grid by adding each index from 0 to RowCount-1.
        /// m_bOnSelectAllRows is true only while this runs and is reset at the end, even when no
        /// grid had focus.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, System.EventArgs e)
        {
            m_bOnSelectAllRows = true;

            if (dtGProduce.Focused)
            {
                // Clearing first makes the result exactly all rows, rather than adding indexes on
                // top of an existing selection.
                dtGProduce.SelectedItems.Clear();

                for (int i = 0; i < dtGProduce.RowCount; i++)
                {
                    dtGProduce.SelectedItems.Add(i);
                }
            }
            else if (dtGFinishProduct.Focused)
            {
                dtGFinishProduct.SelectedItems.Clear();

                for (int i = 0; i < dtGFinishProduct.RowCount; i++)
                {
                    dtGFinishProduct.SelectedItems.Add(i);
                }
            }
            else if (dtGFinishProductSN.Focused)
            {
                dtGFinishProductSN.SelectedItems.Clear();

                for (int i = 0; i < dtGFinishProductSN.RowCount; i++)
                {
                    dtGFinishProductSN.SelectedItems.Add(i);
                }
            }
            else if (dtGFinishProductExpire.Focused)
            {
                dtGFinishProductExpire.SelectedItems.Clear();

                for (int i = 0; i < dtGFinishProductExpire.RowCount; i++)
                {
                    dtGFinishProductExpire.SelectedItems.Add(i);
                }
            }
            else if (dtGRawMaterial.Focused)
            {
                dtGRawMaterial.SelectedItems.Clear();

                for (int i = 0; i < dtGRawMaterial.RowCount; i++)
                {
                    dtGRawMaterial.SelectedItems.Add(i);
                }
            }
            else if (dtGRawMaterialSN.Focused)
            {
                dtGRawMaterialSN.SelectedItems.Clear();

                for (int i = 0; i < dtGRawMaterialSN.RowCount; i++)
                {
                    dtGRawMaterialSN.SelectedItems.Add(i);
                }
            }
            else if (dtGRawMaterialExpire.Focused)
            {
                dtGRawMaterialExpire.SelectedItems.Clear();

                for (int i = 0; i < dtGRawMaterialExpire.RowCount; i++)
                {
                    dtGRawMaterialExpire.SelectedItems.Add(i);
                }
            }

            m_bOnSelectAllRows = false;
        }

        /// <summary>
        /// Builds barcode rows for the finished products of the single selected production document
        /// and opens fPrintBarcode in mode 1. Lines come from ProduceFinishProduct joined to
        /// Product by PN, in Item order. When a line's unit differs from the product's small unit,
        /// ProductUnit supplies that unit's barcode, pack size and prices.
        /// </summary>
        private void btPrintBarcodeProduct_Click(object sender, System.EventArgs e)
        {
            // Requires exactly one selected document; with none or several, only the guide message
            // is shown.
            if (dtGProduce.SelectedItems.Count == 1)
            {
                if (MessageBox.Show("คุณต้องพิมพ์ Barcode Product จากใบผลิตสินค้าที่เลือกไว้ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
                    SqlCommand Comm = Conn.CreateCommand();
                    SqlDataReader Reader;
                    SqlDataAdapter SqlDa;

                    fPrintBarcode f = new fPrintBarcode();

                    long iBranchNumber = 0;
                    long iID = 0;

                    // bResult and strMessage carry a query failure out of the try, so it can be
                    // reported after the cursor is restored and the dialog is then skipped.
                    bool bResult = true;
                    string strMessage = "";

                    DataSet FinishProductSet = new DataSet();

                    DataRow FinishProductRow = null;

                    long lPN = 0;
                    string strProductCode = "";
                    string strBarCode = "";
                    string strName = "";
                    decimal dNumber = 0;
                    string strSUnit = "";
                    string strLUnit = "";
                    decimal dNumSPerLUnit = 1;
                    decimal dPrice1 = 0;
                    decimal dPrice2 = 0;
                    decimal dPrice3 = 0;
                    long lProductDay = 0;
                    string strComment = "";
                    DataRow[] BarcodeArray = null;

                    int iItem = 0;
                    decimal dPackAmount = 0;

                    // The document key is the BranchNumber and ID of the grid's current row, not a
                    // value read from SelectedItems.
                    iBranchNumber = Convert.ToInt32(dtGProduce.GetRow(dtGProduce.Row).Cells["BranchNumber"].Value);
                    iID = Convert.ToInt32(dtGProduce.GetRow(dtGProduce.Row).Cells["ID"].Value);

                    f.myClass = myClass;
                    f.lLoginONumber = this.lLoginONumber;

                    this.Cursor = Cursors.WaitCursor;
                    try
                    {
                        Conn.Open();

                        // The LEFT OUTER JOIN keeps finished-product lines whose PN has no Product
                        // row; for those lines the Product columns come back as DBNull.
                        Comm.CommandText = "SELECT ProduceFinishProduct.PN,RTRIM(Product.ProductCode) AS 'ProductCode'," +
                        "RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',ProduceFinishProduct.Number,RTRIM(Product.SUnit) AS 'SUnit'," +
                        "RTRIM(ProduceFinishProduct.LUnit) AS 'LUnit',Product.Price1,Product.Price2," +
                        "Product.Price3,Product.Warranty,RTRIM(Product.Comment) AS 'Comment' " +
                        "FROM ProduceFinishProduct LEFT OUTER JOIN Product ON ProduceFinishProduct.PN = Product.PN " +
                        "WHERE ProduceFinishProduct.BranchNumber = " + iBranchNumber.ToString() + " AND ProduceFinishProduct.ID = " + iID.ToString() + " " +
                        "ORDER BY ProduceFinishProduct.Item ASC";
                        SqlDa = new SqlDataAdapter();
                        SqlDa.SelectCommand = Comm;
                        FinishProductSet.Clear();
                        SqlDa.Fill(FinishProductSet, "FinishProduct");
                        SqlDa.Dispose();
                    }
                    catch (Exception err)
                    {
                        bResult = false;
                        strMessage = err.Message;
                    }
                    if (bResult)
                    {
                        for (int i = 0; i < FinishProductSet.Tables["FinishProduct"].Rows.Count; i++)
                        {
                            // A new row is taken from the dialog's Barcode table for every line.
                            // It is only added when no row for the same PN and unit exists yet;
                            // otherwise it is left detached.
                            FinishProductRow = f.BarcodeDataSet.Tables["Barcode"].NewRow();

                            lPN = Convert.ToInt32(FinishProductSet.Tables["FinishProduct"].Rows[i]["PN"]);
                            strProductCode = Convert.ToString(FinishProductSet.Tables["FinishProduct"].Rows[i]["ProductCode"]).TrimEnd();
                            strBarCode = Convert.ToString(FinishProductSet.Tables["FinishProduct"].Rows[i]["Barcode"]).TrimEnd();
                            strName = Convert.ToString(FinishProductSet.Tables["FinishProduct"].Rows[i]["Name"]).TrimEnd();
                            // The quantity is cast through long, which drops any fraction: 12.75
                            // becomes 12 before it is merged or stored.
                            dNumber = (decimal)(long)Convert.ToDecimal(FinishProductSet.Tables["FinishProduct"].Rows[i]["Number"]);
                            strSUnit = Convert.ToString(FinishProductSet.Tables["FinishProduct"].Rows[i]["SUnit"]).TrimEnd();
                            strLUnit = Convert.ToString(FinishProductSet.Tables["FinishProduct"].Rows[i]["LUnit"]).TrimEnd();
                            // Reset for each line so a pack size from an earlier line does not
                            // carry over; 1 stands for the small unit itself.
                            dNumSPerLUnit = 1;
                            dPrice1 = Convert.ToDecimal(FinishProductSet.Tables["FinishProduct"].Rows[i]["Price1"]);
                            dPrice2 = Convert.ToDecimal(FinishProductSet.Tables["FinishProduct"].Rows[i]["Price2"]);
                            dPrice3 = Convert.ToDecimal(FinishProductSet.Tables["FinishProduct"].Rows[i]["Price3"]);
                            lProductDay = Convert.ToInt32(FinishProductSet.Tables["FinishProduct"].Rows[i]["Warranty"]);
                            strComment = Convert.ToString(FinishProductSet.Tables["FinishProduct"].Rows[i]["Comment"]).TrimEnd();

                            // ProductUnit is queried only when the line's LUnit differs from the
                            // product's SUnit; matching units keep the Product barcode and prices.
                            // The unit name is passed as a parameter, and the same command object
                            // is reused after the adapter fill.
                            if (strSUnit != strLUnit)
                            {
                                Comm.CommandText = "SELECT RTRIM(ProductUnit.Barcode) AS 'Barcode',ProductUnit.NumSPerLUnit," +
                                "ProductUnit.Price1,ProductUnit.Price2,ProductUnit.Price3 " +
                                "FROM ProductUnit WHERE ProductUnit.PN = " + lPN.ToString() + " AND ProductUnit.LUnit = @LUnit";
                                Comm.Parameters.Clear();
                                Comm.Parameters.AddWithValue("@LUnit", strLUnit);
                                Reader = Comm.ExecuteReader();
                                // If no ProductUnit row matches, the Product values stay and
                                // NumSPerLUnit stays 1. A DBNull barcode also keeps the Product
                                // barcode, while NumSPerLUnit and the three prices are read as
                                // decimals without null checks.
                                if (Reader.Read())
                                {
                                    iItem = Reader.GetOrdinal("Barcode");
                                    if (!Reader.IsDBNull(iItem)) { strBarCode = Reader.GetString(iItem).TrimEnd(); }
                                    iItem = Reader.GetOrdinal("NumSPerLUnit");
                                    dNumSPerLUnit = Reader.GetDecimal(iItem);
                                    iItem = Reader.GetOrdinal("Price1");
                                    dPrice1 = Reader.GetDecimal(iItem);
                                    iItem = Reader.GetOrdinal("Price2");
                                    dPrice2 = Reader.GetDecimal(iItem);
                                    iItem = Reader.GetOrdinal("Price3");
                                    dPrice3 = Reader.GetDecimal(iItem);
                                }
                                Reader.Close();
                            }

                            // Lines with the same PN and unit are merged into one row: for
                            // example, two lines of PN 77 in "BOX" with 5 and 3 give one row with
                            // Number 8.
                            BarcodeArray = f.BarcodeDataSet.Tables["Barcode"].Select("PN = " + lPN.ToString() + " AND LUnit = '" + strLUnit + "'");
                            if (BarcodeArray.Length != 0)
                            {
                                dPackAmount = Convert.ToDecimal(BarcodeArray[0]["Number"]);
                                dNumber += dPackAmount;
                                // The merged total is written back into the existing row, so later
                                // matching lines keep adding to it.
                                BarcodeArray[0]["Number"] = dNumber;
                            }
                            else
                            {
                                FinishProductRow["PN"] = lPN;
                                FinishProductRow["ProductCode"] = strProductCode;
                                FinishProductRow["Barcode"] = strBarCode;
                                FinishProductRow["Name"] = strName;
                                FinishProductRow["SN"] = "";
                                FinishProductRow["Number"] = (long)dNumber;
                                FinishProductRow["LUnit"] = strLUnit;
                                FinishProductRow["NumSPerLUnit"] = dNumSPerLUnit;
                                FinishProductRow["Price1"] = dPrice1;
                                FinishProductRow["Price2"] = dPrice2;
                                FinishProductRow["Price3"] = dPrice3;
                                FinishProductRow["Warranty"] = lProductDay;
                                FinishProductRow["Comment"] = strComment;
                                f.BarcodeDataSet.Tables["Barcode"].Rows.Add(FinishProductRow);
                            }
                        }
                    }
                    // Close runs whether or not the query succeeded; closing a connection that
                    // never opened is allowed.
                    Conn.Close();
                    this.Cursor = Cursors.Default;

                    if (bResult)
                    {
                        // The dialog is switched to mode 1, and its grid is sized, counted and
                        // passed through CalTotalNumLabel before ShowDialog, so it opens with
                        // these values already in place.
                        f.m_iMode = 1;

                        f.dtG01.AutoSizeColumns();
                        f.lbNumberItems.Text = f.dtG01.RowCount.ToString() + " รายการ";
                        f.CalTotalNumLabel();
                        f.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show(strMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกใบผลิตสินค้าที่ต้องการ พิมพ์ Barcode Product\nเพียง 1 รายการ ก่อนกดปุ่ม Print Barcode !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Builds one barcode row per serial number of the single selected production document and
        /// opens fPrintBarcode in mode 2. Rows come from ProduceFinishProductSN joined to Product,
        /// ordered by product name and then serial, so the serials of one product sit together.
        /// </summary>
        private void btPrintBarcodeSN_Click(object sender, System.EventArgs e)
        {
            if (dtGProduce.SelectedItems.Count == 1)
            {
                if (MessageBox.Show("คุณต้องพิมพ์ Barcode Serial Number จากใบผลิตสินค้าที่เลือกไว้ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
                    SqlCommand Comm = Conn.CreateCommand();
                    SqlDataAdapter SqlDa;

                    fPrintBarcode f = new fPrintBarcode();

                    long iBranchNumber = 0;
                    long iID = 0;

                    bool bResult = true;
                    string strMessage = "";

                    DataSet FinishProductSNSet = new DataSet();

                    DataRow FinishProductSNRow = null;

                    iBranchNumber = Convert.ToInt32(dtGProduce.GetRow(dtGProduce.Row).Cells["BranchNumber"].Value);
                    iID = Convert.ToInt32(dtGProduce.GetRow(dtGProduce.Row).Cells["ID"].Value);

                    this.Cursor = Cursors.WaitCursor;
                    try
                    {
                        Conn.Open();

                        // Product.ProductCode is not trimmed in SQL; it is trimmed when it is
                        // copied below.
                        Comm.CommandText = "SELECT ProduceFinishProductSN.PN,RTRIM(ProduceFinishProductSN.SN) AS 'SN'," +
                        "Product.ProductCode,RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name'," +
                        "RTRIM(Product.SUnit) AS 'SUnit',Product.Price1,Product.Price2," +
                        "Product.Price3,Product.Warranty,RTRIM(Product.Comment) AS 'Comment' " +
                        "FROM ProduceFinishProductSN LEFT OUTER JOIN Product ON ProduceFinishProductSN.PN = Product.PN " +
                        "WHERE ProduceFinishProductSN.BranchNumber = " + iBranchNumber.ToString() + " AND ProduceFinishProductSN.ID = " + iID.ToString() + " " +
                        "ORDER BY Product.Name ASC, ProduceFinishProductSN.SN ASC";
                        SqlDa = new SqlDataAdapter();
                        SqlDa.SelectCommand = Comm;
                        FinishProductSNSet.Clear();
                        SqlDa.Fill(FinishProductSNSet, "FinishProductSN");
                        SqlDa.Dispose();
                    }
                    catch (Exception err)
                    {
                        bResult = false;
                        strMessage = err.Message;
                    }
                    // Unlike the product path, the connection is closed before the rows are built,
                    // since no further queries follow. myClass and the login number are handed to
                    // the dialog only on success.
                    Conn.Close();
                    this.Cursor = Cursors.Default;

                    if (bResult)
                    {
                        f.myClass = myClass;
                        f.lLoginONumber = this.lLoginONumber;

                        for (int i = 0; i < FinishProductSNSet.Tables["FinishProductSN"].Rows.Count; i++)
                        {
                            FinishProductSNRow = f.BarcodeDataSet.Tables["Barcode"].NewRow();

                            FinishProductSNRow["PN"] = Convert.ToInt32(FinishProductSNSet.Tables["FinishProductSN"].Rows[i]["PN"]);
                            FinishProductSNRow["ProductCode"] = Convert.ToString(FinishProductSNSet.Tables["FinishProductSN"].Rows[i]["ProductCode"]).TrimEnd();
                            FinishProductSNRow["Barcode"] = Convert.ToString(FinishProductSNSet.Tables["FinishProductSN"].Rows[i]["Barcode"]).TrimEnd();
                            FinishProductSNRow["Name"] = Convert.ToString(FinishProductSNSet.Tables["FinishProductSN"].Rows[i]["Name"]).TrimEnd();
                            FinishProductSNRow["SN"] = Convert.ToString(FinishProductSNSet.Tables["FinishProductSN"].Rows[i]["SN"]).TrimEnd();
                            // Each serial stands for a single small unit: Number and NumSPerLUnit
                            // are both 1 and the unit column takes the product's SUnit, so these
                            // rows are never merged.
                            FinishProductSNRow["Number"] = 1;
                            FinishProductSNRow["LUnit"] = Convert.ToString(FinishProductSNSet.Tables["FinishProductSN"].Rows[i]["SUnit"]).TrimEnd();
                            FinishProductSNRow["NumSPerLUnit"] = 1;
                            FinishProductSNRow["Price1"] = Convert.ToDecimal(FinishProductSNSet.Tables["FinishProductSN"].Rows[i]["Price1"]);
                            FinishProductSNRow["Price2"] = Convert.ToDecimal(FinishProductSNSet.Tables["FinishProductSN"].Rows[i]["Price2"]);
                            FinishProductSNRow["Price3"] = Convert.ToDecimal(FinishProductSNSet.Tables["FinishProductSN"].Rows[i]["Price3"]);
                            FinishProductSNRow["Warranty"] = Convert.ToInt32(FinishProductSNSet.Tables["FinishProductSN"].Rows[i]["Warranty"]);
                            FinishProductSNRow["Comment"] = Convert.ToString(FinishProductSNSet.Tables["FinishProductSN"].Rows[i]["Comment"]).TrimEnd();
                            f.BarcodeDataSet.Tables["Barcode"].Rows.Add(FinishProductSNRow);
                        }

                        f.m_iMode = 2;

                        f.dtG01.AutoSizeColumns();
                        f.lbNumberItems.Text = f.dtG01.RowCount.ToString() + " รายการ";
                        f.CalTotalNumLabel();
                        f.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show(strMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกใบผลิตสินค้าที่ต้องการ พิมพ์ Barcode Serial Number\nเพียง 1 รายการ ก่อนกดปุ่ม Print Serial !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Prints every selected production document, not just one. fProducePrintSelect supplies
        /// the paper size, printer, preview and which sections to include, and nothing prints
        /// unless it returns OK.
        /// </summary>
        private void btPrint_Click(object sender, System.EventArgs e)
        {
            if (dtGProduce.SelectedItems.Count > 0)
            {
                fProducePrintSelect f = new fProducePrintSelect();

                f.myClass = this.myClass;
                f.lLoginONumber = this.lLoginONumber;

                if (f.ShowDialog() == DialogResult.OK)
                {
                    ProducePrint Print = new ProducePrint();
                    Print.myClass = this.myClass;

                    Print.iPaperSize = f.iPaperSize;
                    Print.bPrintFinishProductCost = f.cbPrintProductFinishCost.Checked;
                    Print.bPrintRawMaterial = f.cbPrintRawMaterial.Checked;
                    Print.bPrintSerialNumber = f.cbPrintSerialNumber.Checked;

                    // The ProducePrint counters and running total are zeroed before Print is
                    // called.
                    Print.iCountProduce = 0;
                    Print.iCountLine = 0;
                    Print.iCountPage = 0;
                    Print.iCountItem = 0;
                    Print.dTotalUnit = 0;

                    // Both arrays are sized to the selection and filled in selection order, so
                    // index i of each describes the same document. Each value goes through
                    // Convert.ToInt32 before being stored as long.
                    Print.lBranchNumberArray = new long[dtGProduce.SelectedItems.Count];
                    Print.lIDArray = new long[dtGProduce.SelectedItems.Count];
                    for (int i = 0; i < dtGProduce.SelectedItems.Count; i++)
                    {
                        Print.lBranchNumberArray[i] = Convert.ToInt32(dtGProduce.GetRow(dtGProduce.SelectedItems[i].Position).Cells["BranchNumber"].Value);
                        Print.lIDArray[i] = Convert.ToInt32(dtGProduce.GetRow(dtGProduce.SelectedItems[i].Position).Cells["ID"].Value);
                    }

                    // The printer name is whatever text the dialog's printer combo box shows.
                    Print.m_strPrinterName = f.cbPrinter.Text;
                    Print.m_bPrintPreview = f.cbPrintPreview.Checked;
                    Print.Print();
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการ พิมพ์ ก่อนกดปุ่ม Print(พิมพ์)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Cancels the selected production documents one by one after confirmation. For each
        /// document it rejects other branches, asks CheckCanDelete for a reason to refuse, then
        /// runs DeleteProduce inside its own transaction and marks the in-memory row's Status as 1.
        /// Failures are reported per document and do not stop the rest.
        /// </summary>
        private void btDelete_Click(object sender, System.EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand Comm = Conn.CreateCommand();
            SqlTransaction Trans = null;

            bool bDeleteResult = false;

            int i = 0;

            long iBranchNumber = 0;
            long iID = 0;
            long iDocNumber = 0;
            string strText = "";
            DateTime DocDate = DateTime.Now;

            if (dtGProduce.SelectedItems.Count > 0)
            {
                if (MessageBox.Show("คุณต้องการยกเลิกรายการ ผลิต ที่ได้เลือกไว้ ใช่หรือไม่?\n",
                    "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    bool bCheck = true;
                    string strMessg = "";
                    // The selection is walked from last to first. Each document is handled on its
                    // own, so earlier successes stay committed when a later one fails.
                    for (i = dtGProduce.SelectedItems.Count - 1; i >= 0; i--)
                    {
                        bCheck = true;
                        strMessg = "";

                        iBranchNumber = Convert.ToInt32(dtGProduce.GetRow(dtGProduce.SelectedItems[i].Position).Cells["BranchNumber"].Value);
                        iID = Convert.ToInt32(dtGProduce.GetRow(dtGProduce.SelectedItems[i].Position).Cells["ID"].Value);
                        iDocNumber = Convert.ToInt32(dtGProduce.GetRow(dtGProduce.SelectedItems[i].Position).Cells["DocNumber"].Value);
                        DocDate = Convert.ToDateTime(dtGProduce.GetRow(dtGProduce.SelectedItems[i].Position).Cells["DocDate"].Value);

                        if (bCheck)
                        {
                            // Only documents whose BranchNumber equals myClass.BranchNumber can be
                            // cancelled; any other produces a message naming its ID and Doc
                            // Number.
                            if (iBranchNumber != myClass.BranchNumber)
                            {
                                bCheck = false;
                                strMessg = "ไม่สามารถลบรายการ\nID = " + iID.ToString() +
                                    "\nDoc Number  = " + iDocNumber.ToString() + "\nเพราะว่าเป็นรายการผลิตของสาขาอื่น !";
                            }
                        }

                        if (bCheck)
                        {
                            // When CheckCanDelete returns false, it puts its reason in strText,
                            // which is appended to the error message.
                            if (!CheckCanDelete(iBranchNumber, iID, out strText))
                            {
                                bCheck = false;
                                strMessg = "ไม่สามารถลบรายการ\nID = " + iID.ToString() +
                                    "\nDoc Number  = " + iDocNumber.ToString() + "\nเนื่องจาก\n" + strText;
                            }
                        }

                        if (bCheck)
                        {
                            this.Cursor = Cursors.WaitCursor;
                            // The connection and transaction are opened for each document and
                            // closed after it, so each cancellation commits or is discarded alone.
                            // DeleteProduce receives the command already bound to the transaction.
                            Conn.Open();
                            Trans = Conn.BeginTransaction();
                            Comm.Transaction = Trans;
                            // On failure, DeleteProduce supplies the text in strMessg, which is
                            // shown once the connection is closed.
                            if (DeleteProduce(Comm, iBranchNumber, iID, iDocNumber, out strMessg))
                            {
                                // The grid position is mapped back to the DataTable row through
                                // RowIndex. The row stays in the table with its Status changed
                                // rather than being removed.
                                ProduceDataSet.Tables["Produce"].Rows[dtGProduce.GetRow(dtGProduce.SelectedItems[i].Position).RowIndex]["Status"] = 1;// เป็นยกเลิก Status = 1
                                bDeleteResult = true;
                            }
                            else
                            {
                                bCheck = false;
                            }
                            if (bCheck)
                            {
                                Trans.Commit();
                                Trans = null;
                            }
                            else
                            {
                                // On failure the uncommitted transaction is disposed, which rolls
                                // back the work DeleteProduce did through it. Setting Trans to
                                // null keeps the next document from reusing it.
                                if (Trans != null)
                                {
                                    Trans.Dispose();
                                    Trans = null;
                                }
                            }
                            Conn.Close();
                            this.Cursor = Cursors.Default;
                        }

                        if (!bCheck)
                        {
                            MessageBox.Show(strMessg, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    // The success message appears if at least one document was cancelled, even
                    // when others failed and already showed their own errors.
                    if (bDeleteResult)
                    {
                        MessageBox.Show("โปรแกรมได้ทำการยกเลิกรายการ เสร็จเรียบร้อยแล้ว", "Program message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการ ยกเลิก ก่อนกดปุ่ม Delete (ยกเลิก)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}

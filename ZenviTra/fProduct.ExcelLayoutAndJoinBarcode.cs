/*
 * Lets the product form import or edit products from an Excel file, keep the product grid's layout
 * in a file, and hand the selected product to the form that opened it. In select mode, '+' or '-'
 * passes the product on to a sale, sales-order or inventory-count routine, and helper methods add
 * it with the unit chosen in dtGUnit to the buy form fPBuy. It also lists, adds and deletes extra
 * barcodes tied to a product in the JoinBarcode table. The shared field m_dNumInput carries the
 * quantity typed by the user into those routines and is set back to 1 after each use. Moving a
 * column, changing the sort or resetting the grid writes the layout file again at once, so the
 * next load restores it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;

namespace ZenviTra
{
    public partial class fProduct : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens the import form as a modal dialog with this form as parent, plus the login
        /// operator number and myClass; iMode is not set here, so the import form keeps its own
        /// default, unlike the edit button, which sets 1.
        /// </summary>
        private void btAddFromExcelFile_Click(object sender, EventArgs e)
        {
            fProductAddFromExcelFile fNewProductAddFromExcelFile;
            fNewProductAddFromExcelFile = new fProductAddFromExcelFile();
            fNewProductAddFromExcelFile.fParent = this;
            fNewProductAddFromExcelFile.lLoginONumber = this.lLoginONumber;
            fNewProductAddFromExcelFile.myClass = myClass;
            fNewProductAddFromExcelFile.ShowDialog();
        }

        /// <summary>
        /// Edit From Excel: after EditFromExcelFileQuestion1, the same import form in its edit mode
        /// (iMode 1) on the products that the file's codes or barcodes find.
        /// </summary>
        private void btEditFromExcelFile_Click(object sender, EventArgs e)
        {
            // The localized question text lands in the shared field m_strFormLangObjectText, which
            // later lookups in this form overwrite, so it is used right away.
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditFromExcelFileQuestion1", out m_strFormLangObjectText, out m_fFormLangFont);
            if (MessageBox.Show(m_strFormLangObjectText, "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                fProductAddFromExcelFile fEditProductFromExcelFile = new fProductAddFromExcelFile();
                fEditProductFromExcelFile.fParent = this;
                fEditProductFromExcelFile.lLoginONumber = this.lLoginONumber;
                fEditProductFromExcelFile.myClass = myClass;
                fEditProductFromExcelFile.iMode = 1;
                fEditProductFromExcelFile.ShowDialog();
            }
        }

        /// <summary>
        /// Writes the layout file on every column move, so the new column order survives closing
        /// the form.
        /// </summary>
        private void dtGProduct_ColumnMoved(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            myClass.SaveJanusGridLayoutToFile(m_strGridLayoutProductFileName, dtGProduct);
        }

        /// <summary>
        /// Restores the saved grid layout; if its column count no longer matches the Product table,
        /// the file is deleted and a default layout is built and saved in its place.
        /// </summary>
        private void LoadGridLayoutProductFromFile()
        {
            // The grid font is kept before loading and put back afterwards, so the loaded layout
            // cannot change it.
            Font fDummyFont = null;
            fDummyFont = dtGProduct.Font;
            myClass.LoadJanusGridLayoutFromFile(m_strGridLayoutProductFileName, dtGProduct);

            // Example: a layout saved with 20 columns and a Product table that now has 21 gives a
            // mismatch, so the stale file is discarded rather than applied to the wrong columns.
            if (dtGProduct.RootTable.Columns.Count != ProductDataSet.Tables["Product"].Columns.Count)
            {
                // The path is ZenviTraPath, the grid layout directory, a backslash and the layout
                // file name; the file is deleted only when it exists.
                if (File.Exists(myClass.ZenviTraPath + myClass.m_strDirectoryGridLayout + "\\" + m_strGridLayoutProductFileName))
                {
                    File.Delete(myClass.ZenviTraPath + myClass.m_strDirectoryGridLayout + "\\" + m_strGridLayoutProductFileName);
                }

                // ResetLayoutProduct writes a new file that matches the current columns, so the
                // next load passes this check.
                ResetLayoutProduct();
            }
            dtGProduct.Font = fDummyFont;
        }

        private void cbResetLayoutToDefault_Click(object sender, EventArgs e)
        {
            ResetLayoutProduct();
        }

        /// <summary>
        /// RetrieveStructure rebuilds the columns from the data source and drops earlier
        /// formatting. Formats, colors, hidden columns and captions must therefore be applied after
        /// it. Auto-sizing comes after the captions so widths fit the final texts, and the result
        /// is saved last.
        /// </summary>
        private void ResetLayoutProduct()
        {
            dtGProduct.RetrieveStructure();
            ChangeGridFormatProduct();
            SetColumnColorProduct();
            HideGridColumnProduct();
            ChangeColumnCaptionProduct();

            dtGProduct.AutoSizeColumns();

            myClass.SaveJanusGridLayoutToFile(m_strGridLayoutProductFileName, dtGProduct);
        }


        /// <summary>
        /// A sort change is saved at once, like a column move.
        /// </summary>
        private void dtGProduct_SortKeysChanged(object sender, EventArgs e)
        {
            myClass.SaveJanusGridLayoutToFile(m_strGridLayoutProductFileName, dtGProduct);
        }

        /// <summary>
        /// Runs only in select modes: 9 sale invoice, 10 sale invoice set, 24 sales order, 25 sales
        /// order set, 18 inventory count. The mode tests form three separate chains (9 or 10, then
        /// 24, then 25 or 18). Because iMode holds one value, at most one branch acts on a key
        /// press.
        /// </summary>
        private void dtGProduct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '+')
            {
                if (iMode == 9)//sale invoice
                {
                    // The quantity dialog shows the trimmed name of the current product row so the
                    // user can see what is being added.
                    fStockInputNumberInSelectMode InputNumberInSelectMode;
                    InputNumberInSelectMode = new fStockInputNumberInSelectMode();
                    InputNumberInSelectMode.myClass = myClass;
                    InputNumberInSelectMode.lbProductName.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
                    if (InputNumberInSelectMode.ShowDialog() == DialogResult.OK)
                    {
                        // The typed quantity goes into the shared m_dNumInput, which the called
                        // routine reads instead of taking a parameter.
                        m_dNumInput = Convert.ToDecimal(InputNumberInSelectMode.tbNumber.Text);
                        OKFromSellProduct();
                        // Setting the quantity back to 1 keeps a later add that skips this dialog
                        // from reusing the typed amount.
                        m_dNumInput = 1;
                    }
                }
                else if (iMode == 10)//sale invoice that set product structure
                {
                    fStockInputNumberInSelectMode InputNumberInSelectMode;
                    InputNumberInSelectMode = new fStockInputNumberInSelectMode();
                    InputNumberInSelectMode.myClass = myClass;
                    InputNumberInSelectMode.lbProductName.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
                    if (InputNumberInSelectMode.ShowDialog() == DialogResult.OK)
                    {
                        m_dNumInput = Convert.ToDecimal(InputNumberInSelectMode.tbNumber.Text);
                        OKFromSellProductSet();
                        m_dNumInput = 1;
                    }
                }
                if (iMode == 24)//sales order
                {
                    fStockInputNumberInSelectMode InputNumberInSelectMode;
                    InputNumberInSelectMode = new fStockInputNumberInSelectMode();
                    InputNumberInSelectMode.myClass = myClass;
                    InputNumberInSelectMode.lbProductName.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
                    if (InputNumberInSelectMode.ShowDialog() == DialogResult.OK)
                    {
                        m_dNumInput = Convert.ToDecimal(InputNumberInSelectMode.tbNumber.Text);
                        OKFromSalesOrderProduct();
                        m_dNumInput = 1;
                    }
                }
                if (iMode == 25)//sales order that set product structure
                {
                    fStockInputNumberInSelectMode InputNumberInSelectMode;
                    InputNumberInSelectMode = new fStockInputNumberInSelectMode();
                    InputNumberInSelectMode.myClass = myClass;
                    InputNumberInSelectMode.lbProductName.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
                    if (InputNumberInSelectMode.ShowDialog() == DialogResult.OK)
                    {
                        m_dNumInput = Convert.ToDecimal(InputNumberInSelectMode.tbNumber.Text);
                        OKFromSalesOrderProductSet();
                        m_dNumInput = 1;
                    }
                }
                else if (iMode == 18)//inventory count
                {
                    // In inventory count, '+' and '-' both go to PreOKFromInventoryCount, which
                    // gets the sign as a string.
                    PreOKFromInventoryCount("+");
                }
            }
            // '-' is handled only in inventory count mode; other modes ignore it.
            if (e.KeyChar == '-')
            {

                if (iMode == 18)//inventory count
                {
                    PreOKFromInventoryCount("-");
                }
            }
        }
        private void cbShowLastBuyPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) on the checkbox moves focus to the name box and selects its
            // text, so the next search can be typed straight over it.
            if (e.KeyChar == (char)13)
            {
                tbName.Focus();
                tbName.SelectAll();
            }
        }



        /// <summary>
        /// Shows or hides both LastBuyPrice columns together to follow the checkbox.
        /// </summary>
        private void cbShowLastBuyPrice_CheckedChanged(object sender, EventArgs e)
        {
            if (cbShowLastBuyPrice.Checked == false)
            {
                dtGProduct.RootTable.Columns["LastBuyPriceBV"].Visible = false;
                dtGProduct.RootTable.Columns["LastBuyPriceAV"].Visible = false;
            }
            else
            {
                dtGProduct.RootTable.Columns["LastBuyPriceBV"].Visible = true;
                dtGProduct.RootTable.Columns["LastBuyPriceAV"].Visible = true;
            }
        }

        /// <summary>
        /// Adds the current product as a main line (Type 0) to the buy document, using the unit,
        /// conversion factor and Price1 selected in dtGUnit and the quantity in m_dNumInput. The
        /// line is written both to BuyDDataSet and to fPBuy's product grid, sharing one Item
        /// number. When fPBuy uses last buy prices, the price and discounts come from the newest
        /// matching purchase line in the database; otherwise they stay zero. A product whose
        /// AllowDecimal flag differs from a line already holding the same PN is refused with a
        /// warning.
        /// </summary>
        private void AddLUnitToBuyProduct()
        {
            SqlConnection DBConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand DynamicSql = DBConnection.CreateCommand();
            SqlDataReader Reader;

            decimal dNumSPerLUnit;

            long lItem = 1;
            string strLUnit = "";
            DataRow[] rowFounds = null;
            decimal dPriceBD = 0;
            long lPN = 0;
            string strName = "";
            DataRow Row;


            bool bAllowDecimal = false;
            bool bCheckAllowDecimal = true;
            string strCheckAllowDeciamlErrorMsg = "";
            string strProductCode;
            string strBarcode;

            // The default discount string is zero formatted with the configured decimal places; it
            // is kept when no earlier purchase is found.
            string strDiscountPString = 0.ToString(myClass.GetDecimalPlacesFormatString());
            decimal dDiscountP = 0;
            decimal dDiscountCash = 0;
            decimal dPrice = 0;
            decimal dSumPrice = 0;
            int iOrdinal = 0;
            decimal dSellPrice;
            decimal dNumber;
            decimal dGrossWeight;
            string strProductColorName;
            string strProductSizeName;

            dNumber = m_dNumInput;

            this.Cursor = Cursors.WaitCursor;
            // The connection is opened before any check and closed after the whole method, but
            // only the last buy price query uses it.
            DBConnection.Open();

            // PN comes from the current grid row and is converted with ToInt32 before it is stored
            // in a long.
            lPN = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value);

            strProductCode = "";
            // The null test reads the Product table row at the grid row's RowIndex, while the
            // value is read from the grid cell, so this relies on both indexes pointing at the
            // same product.
            if (ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.Row).RowIndex].IsNull("ProductCode") == false)
            {
                strProductCode = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["ProductCode"].Value).TrimEnd();
            }
            strBarcode = "";
            if (ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.Row).RowIndex].IsNull("Barcode") == false)
            {
                strBarcode = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Barcode"].Value).TrimEnd();
            }

            strName = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();

            if (dtGProduct.GetRow(dtGProduct.Row).Cells["ProductColorName"].Value != System.DBNull.Value)
            {
                strProductColorName = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["ProductColorName"].Value).TrimEnd();
            }
            else
            {
                strProductColorName = "";
            }
            if (dtGProduct.GetRow(dtGProduct.Row).Cells["ProductSizeName"].Value != System.DBNull.Value)
            {
                strProductSizeName = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["ProductSizeName"].Value).TrimEnd();
            }
            else
            {
                strProductSizeName = "";
            }

            // Unit name, small units per large unit and Price1 are read from the row selected in
            // dtGUnit; Price1 is stored as the line's SellPrice.
            strLUnit = Convert.ToString(dtGUnit.GetRow(dtGUnit.Row).Cells["LUnit"].Value).TrimEnd();

            dNumSPerLUnit = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["NumSPerLUnit"].Value);
            dSellPrice = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["Price1"].Value);

            bAllowDecimal = Convert.ToBoolean(dtGProduct.GetRow(dtGProduct.Row).Cells["AllowDecimal"].Value);

            dGrossWeight = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["GrossWeight"].Value);

            // Example: the product now has AllowDecimal true, and BuyDDataSet already has a line
            // for PN 1005 with AllowDecimal false. The Select returns one row, so
            // bCheckAllowDecimal becomes false and nothing is added.
            bCheckAllowDecimal = true;
            if (bAllowDecimal == true)
            {
                rowFounds = BuyDDataSet.Tables["BuyD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = false");
            }
            else
            {
                rowFounds = BuyDDataSet.Tables["BuyD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = true");
            }

            if (rowFounds.Length > 0)
            {
                bCheckAllowDecimal = false;

                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                    "OKErrorProductID",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                    "OKErrorProductName",
                    out m_strFormLangObjectText2, out m_fFormLangFont);
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                    "OKErrorDecimalMismatch",
                    out m_strFormLangObjectText3, out m_fFormLangFont);

                // The warning is built from three localized texts: the ID label with the PN, the
                // name label with the name, a blank line, then the mismatch text.
                strCheckAllowDeciamlErrorMsg = m_strFormLangObjectText + lPN.ToString() + "\n"
                    + m_strFormLangObjectText2 + strName + "\n\n"
                    + m_strFormLangObjectText3;
            }

            if (bCheckAllowDecimal == true)
            {
                // Picks the newest BuyD line (by Buy.CTime) in this branch with the same PN and
                // unit and Type 0, whose Buy header has a null Status. A non-zero supplier number
                // on fPBuy limits the search to that supplier.
                if (fPBuy.m_bUseLastBuyPrice == true)
                {
                    long lSupplierNumber = 0;
                    lSupplierNumber = fPBuy.lSupplierNumber;
                    DynamicSql.CommandText = "SELECT TOP 1 BuyD.PriceBD,BuyD.DiscountCash,RTRIM(BuyD.DiscountPString) AS 'DiscountPString' ";
                    DynamicSql.CommandText = DynamicSql.CommandText + "FROM BuyD LEFT OUTER JOIN Buy ON BuyD.BuyNumber = Buy.BuyNumber AND BuyD.BranchNumber = Buy.BranchNumber ";
                    DynamicSql.CommandText = DynamicSql.CommandText + "WHERE "
                        + "Buy.Status IS NULL "
                        + " AND BuyD.BranchNumber = " + myClass.BranchNumber.ToString()
                        + " AND BuyD.PN = " + lPN.ToString()
                        + " AND BuyD.LUnit = @LUnit"
                        + " AND BuyD.Type = 0";
                    // The unit name is passed as the @LUnit parameter; the numbers are written
                    // into the SQL text.
                    DynamicSql.Parameters.AddWithValue("@LUnit", strLUnit);
                    if (fPBuy.lSupplierNumber != 0)
                    {
                        DynamicSql.CommandText = DynamicSql.CommandText + " AND Buy.SupplierNumber = " + lSupplierNumber.ToString();
                    }
                    DynamicSql.CommandText = DynamicSql.CommandText + " ORDER BY Buy.CTime DESC ";

                    Reader = DynamicSql.ExecuteReader();
                    // With no matching row, PriceBD, both discounts and so Price and SumPrice all
                    // stay zero.
                    if (Reader.Read())
                    {
                        iOrdinal = Reader.GetOrdinal("PriceBD");
                        dPriceBD = Reader.GetDecimal(iOrdinal);

                        iOrdinal = Reader.GetOrdinal("DiscountCash");
                        dDiscountCash = Reader.GetDecimal(iOrdinal);

                        iOrdinal = Reader.GetOrdinal("DiscountPString");
                        strDiscountPString = Reader.GetString(iOrdinal).TrimEnd();

                        // GetRealDiscountPercentFromString turns the stored discount text into the
                        // percent used below.
                        dDiscountP = myClass.GetRealDiscountPercentFromString(strDiscountPString);
                    }
                    Reader.Close();

                    // Net price is the gross price less the percent, less the cash discount.
                    // Example: PriceBD 200, DiscountP 10, DiscountCash 5 gives 200 × 0.9 − 5 =
                    // 175; with quantity 3, SumPrice is 525.
                    dPrice = dPriceBD * ((100 - dDiscountP) / 100) - dDiscountCash;

                    // When iCalculateAccurateSumPriceLine is 0, the unit price is rounded before
                    // the multiply; otherwise the unrounded price is multiplied and only the sum
                    // is rounded. Example with two decimal places: price 10.004 × 10 gives 100.00
                    // in mode 0 and 100.04 otherwise.
                    if (iCalculateAccurateSumPriceLine == 0)
                    {
                        dPrice = Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                    }
                    dSumPrice = dPrice * dNumber;
                    dSumPrice = Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                    // The stored unit price is rounded in both modes; only SumPrice depends on the
                    // setting.
                    dPrice = Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                }

                // Item is one more than the largest Item in BuyD, or 1 when the table is empty.
                // Example: existing Items 1, 2 and 5 give 6.
                rowFounds = BuyDDataSet.Tables["BuyD"].Select("", "Item DESC");
                lItem = 1;
                if (rowFounds.Length > 0)
                {
                    lItem = 1 + Convert.ToInt32(rowFounds[0]["Item"]);
                }
                Row = BuyDDataSet.Tables["BuyD"].NewRow();

                // Type 0 with SItem 0 marks a main line; child lines added by
                // AddLUnitToBuyProductSet share its Item and number their SItem from 1.
                Row["Type"] = 0;
                Row["Item"] = lItem;
                Row["SItem"] = 0;
                Row["LineText"] = null;
                Row["PN"] = lPN;
                Row["ProductCode"] = strProductCode;
                Row["Barcode"] = strBarcode;
                Row["Name"] = strName;
                Row["ProductColorName"] = strProductColorName;
                Row["ProductSizeName"] = strProductSizeName;
                Row["Number"] = dNumber;
                Row["LUnit"] = strLUnit;
                Row["NumSPerLUnit"] = dNumSPerLUnit;
                Row["PriceBD"] = dPriceBD;
                Row["DiscountCash"] = dDiscountCash;
                Row["DiscountPString"] = strDiscountPString;
                Row["DiscountP"] = dDiscountP;
                Row["Price"] = dPrice;
                Row["SumPrice"] = dSumPrice;
                Row["SellPrice"] = dSellPrice;
                Row["AllowDecimal"] = bAllowDecimal;
                Row["GrossWeight"] = dGrossWeight;
                BuyDDataSet.Tables["BuyD"].Rows.Add(Row);
                // The same line is mirrored into fPBuy's Product table with the same Item, which
                // links the two tables; this copy has no SItem, LineText or GrossWeight.
                Row = fPBuy.ProductDataSet.Tables["Product"].NewRow();
                Row["Type"] = 0;
                Row["Item"] = lItem;
                Row["PN"] = lPN;
                Row["ProductCode"] = strProductCode;
                Row["Barcode"] = strBarcode;
                Row["Name"] = strName;
                Row["ProductColorName"] = strProductColorName;
                Row["ProductSizeName"] = strProductSizeName;
                Row["Number"] = dNumber;
                Row["LUnit"] = strLUnit;
                Row["NumSPerLUnit"] = dNumSPerLUnit;
                Row["PriceBD"] = dPriceBD;
                Row["DiscountCash"] = dDiscountCash;
                Row["DiscountPString"] = strDiscountPString;
                Row["DiscountP"] = dDiscountP;
                Row["Price"] = dPrice;
                Row["SumPrice"] = dSumPrice;
                Row["SellPrice"] = dSellPrice;
                Row["AllowDecimal"] = bAllowDecimal;
                fPBuy.ProductDataSet.Tables["Product"].Rows.Add(Row);
                fPBuy.dtGProduct.AutoSizeColumns();
                // Moves fPBuy's selection to the new last row so the just-added line is current.
                fPBuy.dtGProduct.Row = fPBuy.dtGProduct.RowCount - 1;

                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
                    "tList",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                // The item count label shows the row count followed by the localized "tList" word.
                fPBuy.lbNumberItems.Text = fPBuy.dtGProduct.RowCount.ToString() + " " + m_strFormLangObjectText;
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                    "OKFromBuyProduct1",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                // The last input label reads: the localized prefix, then the name, "x", the
                // quantity in comma format and the unit.
                fPBuy.lbLastInputItem.Text = m_strFormLangObjectText + strName + " x " + dNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + strLUnit;
            }
            DBConnection.Close();

            this.Cursor = Cursors.Default;
            // The warning is shown only after the connection is closed and the cursor restored; in
            // this case no row was added.
            if (bCheckAllowDecimal == false)
            {
                MessageBox.Show(strCheckAllowDeciamlErrorMsg, "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Adds the current product as a child component (Type 1) under the main line selected in
        /// fPBuy's product grid, without using the database. The row goes to BuyDDataSet and to
        /// fPBuy's ProductSet table. Two checks must pass first: the same AllowDecimal mismatch
        /// test as AddLUnitToBuyProduct, then a check of the parent line's quantity. Children carry
        /// zero prices; only SellPrice from dtGUnit is kept.
        /// </summary>
        private void AddLUnitToBuyProductSet()
        {
            decimal dNumSPerLUnit;

            long lBuyItem = 0;
            long lBuySItem = 1;
            string strLUnit;
            decimal dSellPrice = 0;
            DataRow[] rowFounds = null;
            long lPN = 0;
            string strName = "";
            DataRow Row;

            bool bAllowDecimal = false;
            bool bCheckAllowDecimal = true;
            string strCheckAllowDeciamlErrorMsg = "";
            string strProductCode;
            string strBarcode;
            decimal dGrossWeight;
            string strProductColorName;
            string strProductSizeName;
            decimal dChildQty;
            decimal dNumber;


            // The child quantity comes from the shared m_dNumInput, set by the caller.
            dNumber = m_dNumInput;

            lPN = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value);

            strProductCode = "";
            if (ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.Row).RowIndex].IsNull("ProductCode") == false)
            {
                strProductCode = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["ProductCode"].Value).TrimEnd();
            }
            strBarcode = "";
            if (ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.Row).RowIndex].IsNull("Barcode") == false)
            {
                strBarcode = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Barcode"].Value).TrimEnd();
            }

            strName = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();

            if (dtGProduct.GetRow(dtGProduct.Row).Cells["ProductColorName"].Value != System.DBNull.Value)
            {
                strProductColorName = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["ProductColorName"].Value).TrimEnd();
            }
            else
            {
                strProductColorName = "";
            }
            if (dtGProduct.GetRow(dtGProduct.Row).Cells["ProductSizeName"].Value != System.DBNull.Value)
            {
                strProductSizeName = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["ProductSizeName"].Value).TrimEnd();
            }
            else
            {
                strProductSizeName = "";
            }

            strLUnit = Convert.ToString(dtGUnit.GetRow(dtGUnit.Row).Cells["LUnit"].Value).TrimEnd();

            dNumSPerLUnit = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["NumSPerLUnit"].Value);
            dSellPrice = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["Price1"].Value);

            bAllowDecimal = Convert.ToBoolean(dtGProduct.GetRow(dtGProduct.Row).Cells["AllowDecimal"].Value);

            dGrossWeight = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["GrossWeight"].Value);

            bCheckAllowDecimal = true;
            if (bAllowDecimal == true)
            {
                rowFounds = BuyDDataSet.Tables["BuyD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = false");
            }
            else
            {
                rowFounds = BuyDDataSet.Tables["BuyD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = true");
            }

            if (rowFounds.Length > 0)
            {
                bCheckAllowDecimal = false;

                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                    "OKErrorProductID",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                    "OKErrorProductName",
                    out m_strFormLangObjectText2, out m_fFormLangFont);
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                    "OKErrorDecimalMismatch",
                    out m_strFormLangObjectText3, out m_fFormLangFont);

                strCheckAllowDeciamlErrorMsg = m_strFormLangObjectText + lPN.ToString() + "\n"
                    + m_strFormLangObjectText2 + strName + "\n\n"
                    + m_strFormLangObjectText3;

            }

            if (bCheckAllowDecimal == true)
            {
                // The quantity read here is the Number of the selected parent line in fPBuy.
                // Example: a parent quantity of 2.5 with a product that does not allow decimals is
                // refused with OKErrorDecimalMismatchSet; a parent quantity of 2 passes.
                dChildQty = Convert.ToDecimal(fPBuy.dtGProduct.GetRow(fPBuy.dtGProduct.Row).Cells["Number"].Value);
                if (myClass.IsInteger(dChildQty) == false)
                {
                    if (bAllowDecimal == false)
                    {
                        bCheckAllowDecimal = false;

                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                            "OKErrorProductID",
                            out m_strFormLangObjectText, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                            "OKErrorProductName",
                            out m_strFormLangObjectText2, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                            "OKErrorDecimalMismatchSet",
                            out m_strFormLangObjectText3, out m_fFormLangFont);

                        strCheckAllowDeciamlErrorMsg = m_strFormLangObjectText + lPN.ToString() + "\n"
                            + m_strFormLangObjectText2 + strName + "\n\n"
                            + m_strFormLangObjectText3;
                    }
                }
            }

            if (bCheckAllowDecimal == true)
            {
                // Item is taken from the current row of fPBuy's product grid, so a main line must
                // be selected there before this runs.
                lBuyItem = Convert.ToInt32(fPBuy.dtGProduct.GetRow(fPBuy.dtGProduct.Row).Cells["Item"].Value);

                // SItem is one more than the largest SItem already under that Item. Example: Item
                // 3 holds its main line (SItem 0) and children 1 and 2, so the new child gets 3;
                // with only the main line, it gets 1.
                rowFounds = BuyDDataSet.Tables["BuyD"].Select("Item=" + lBuyItem.ToString(), "SItem DESC");
                lBuySItem = 1;
                if (rowFounds.Length > 0)
                {
                    lBuySItem = 1 + Convert.ToInt32(rowFounds[0]["SItem"]);
                }

                Row = BuyDDataSet.Tables["BuyD"].NewRow();
                // Type 1 marks a set child; PriceBD, discounts and Price are zero and SumPrice is
                // left unset, so the child adds no cost of its own.
                Row["Type"] = 1;
                Row["Item"] = lBuyItem;
                Row["SItem"] = lBuySItem;
                Row["LineText"] = null;
                Row["PN"] = lPN;
                Row["ProductCode"] = strProductCode;
                Row["Barcode"] = strBarcode;
                Row["Name"] = strName;
                Row["ProductColorName"] = strProductColorName;
                Row["ProductSizeName"] = strProductSizeName;
                Row["Number"] = dNumber;
                Row["LUnit"] = strLUnit;
                Row["NumSPerLUnit"] = dNumSPerLUnit;
                Row["PriceBD"] = 0;
                Row["DiscountCash"] = 0;
                Row["DiscountPString"] = Convert.ToDecimal(0).ToString(myClass.GetDecimalPlacesFormatString());
                Row["DiscountP"] = 0;
                Row["Price"] = 0;
                Row["SellPrice"] = dSellPrice;
                Row["AllowDecimal"] = bAllowDecimal;
                Row["GrossWeight"] = dGrossWeight;
                BuyDDataSet.Tables["BuyD"].Rows.Add(Row);

                // The ProductSet copy holds SItem but not Item, so it relies on fPBuy's set grid
                // being the one for the current main line.
                Row = fPBuy.ProductSetDataSet.Tables["ProductSet"].NewRow();
                Row["SItem"] = lBuySItem;
                Row["PN"] = lPN;
                Row["ProductCode"] = strProductCode;
                Row["Barcode"] = strBarcode;
                Row["Name"] = strName;
                Row["ProductColorName"] = strProductColorName;
                Row["ProductSizeName"] = strProductSizeName;
                Row["Number"] = dNumber;
                Row["LUnit"] = strLUnit;
                Row["NumSPerLUnit"] = dNumSPerLUnit;
                Row["SellPrice"] = dSellPrice;
                Row["AllowDecimal"] = bAllowDecimal;
                fPBuy.ProductSetDataSet.Tables["ProductSet"].Rows.Add(Row);
                fPBuy.dtGProductSet.AutoSizeColumns();
                // Selects the new last child row in fPBuy's set grid and updates its own count
                // label, lbNumberItems2.
                fPBuy.dtGProductSet.Row = fPBuy.dtGProductSet.RowCount - 1;

                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
                    "tList",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                fPBuy.lbNumberItems2.Text = fPBuy.dtGProductSet.RowCount.ToString() + " " + m_strFormLangObjectText;
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                        "OKFromBuyProductSet1",
                        out m_strFormLangObjectText, out m_fFormLangFont);
                fPBuy.lbLastInputItem.Text = m_strFormLangObjectText
                    + strName + " x " + dNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + strLUnit;
            }
            else
            {
                // Here the message is shown with an "Error message" title, unlike the "Warning
                // message" in AddLUnitToBuyProduct; nothing is added.
                MessageBox.Show(strCheckAllowDeciamlErrorMsg, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btAddJoinBarcode_Click(object sender, EventArgs e)
        {
            AddJoinBarcodeClick();
        }

        /// <summary>
        /// Needs exactly one selected product. The dialog collects a barcode, which is inserted
        /// into JoinBarcode for that PN inside a transaction, with the login operator as creator
        /// and updater and GetDate() for both times. Only after the commit is the barcode appended
        /// to the local list.
        /// </summary>
        private void AddJoinBarcodeClick()
        {
            if (dtGProduct.SelectedItems.Count == 1)
            {
                fProductAddJoinBarcode fNewProductAddJoinBarcode;
                fNewProductAddJoinBarcode = new fProductAddJoinBarcode();
                fNewProductAddJoinBarcode.myClass = myClass;
                fNewProductAddJoinBarcode.lLoginONumber = lLoginONumber;
                if (fNewProductAddJoinBarcode.ShowDialog() == DialogResult.OK)
                {
                    SqlConnection DBConnection = new SqlConnection(myClass.ConnectionString);
                    SqlCommand DynamicSql = DBConnection.CreateCommand();
                    SqlTransaction DBTransaction = null;

                    DataRow Row;
                    bool bSaveSuccess = true;
                    string strErrorMessage = "";
                    string strBarcode;

                    this.Cursor = Cursors.WaitCursor;

                    strBarcode = fNewProductAddJoinBarcode.tbBarcode.Text;

                    // bSaveSuccess starts true, so this test always passes; the later steps check
                    // the flag so a failed open skips the insert.
                    if (bSaveSuccess == true)
                    {
                        try
                        {
                            DBConnection.Open();
                            DBTransaction = DBConnection.BeginTransaction();
                            DynamicSql.Transaction = DBTransaction;
                        }
                        catch (Exception Ex)
                        {
                            bSaveSuccess = false;
                            strErrorMessage = Ex.Message;
                        }
                    }

                    if (bSaveSuccess == true)
                    {
                        try
                        {
                            // The barcode is passed as the @Barcode parameter; PN and operator
                            // numbers are written into the SQL text.
                            DynamicSql.CommandText = "INSERT INTO JoinBarcode(PN,Barcode,CONumber,UONumber,CTime,UTime)"
                                + " Values(" + Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value).ToString()
                                + ",@Barcode"
                                + "," + lLoginONumber.ToString()
                                + "," + lLoginONumber.ToString()
                                + ",GetDate()"
                                + ",GetDate())";
                            DynamicSql.Parameters.AddWithValue("@Barcode", strBarcode);
                            DynamicSql.ExecuteNonQuery();
                        }
                        catch (Exception Ex)
                        {
                            bSaveSuccess = false;
                            strErrorMessage = Ex.Message;
                        }
                    }

                    if (bSaveSuccess == true)
                    {
                        // The commit comes before the local row is added, so the list only shows
                        // barcodes that were stored.
                        DBTransaction.Commit();
                        DBTransaction = null;

                        Row = JoinBarcodeDataSet.Tables["JoinBarcode"].NewRow();
                        Row["Barcode"] = strBarcode;
                        JoinBarcodeDataSet.Tables["JoinBarcode"].Rows.Add(Row);
                        dtGJoinBarcode.AutoSizeColumns();
                        lbNumberItems3.Text = dtGJoinBarcode.RowCount.ToString();

                        dtGJoinBarcode.AutoSizeColumns();
                        dtGJoinBarcode.Row = dtGJoinBarcode.RowCount - 1;
                    }
                    else
                    {
                        // On failure the uncommitted transaction is disposed, and disposing an
                        // open SqlTransaction rolls it back.
                        if (DBTransaction != null)
                        {
                            DBTransaction.Dispose();
                            DBTransaction = null;
                        }
                    }
                    DBConnection.Close();

                    this.Cursor = Cursors.Default;

                    if (bSaveSuccess == false)
                    {
                        // An error message is shown only when a caught exception supplied text.
                        if (strErrorMessage != "")
                        {
                            MessageBox.Show(strErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            else
            {
                // With zero or several products selected, the guide message names the button, with
                // its '&' mnemonic marker removed.
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                    "AddJoinBarcodeClickError1",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                MessageBox.Show(m_strFormLangObjectText + btAddJoinBarcode.Text.Replace("&", ""),
                    "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Clears the join barcode list and count first, so with no products the grid stays empty
        /// and shows "0". Otherwise it loads the trimmed barcodes of the current product's PN in
        /// ascending order and rebinds the grid. The grid structure and formatting are rebuilt on
        /// each call. A load error is reported in a message box, and the connection is closed
        /// either way.
        /// </summary>
        private void ShowJoinBarcode()
        {
            JoinBarcodeDataSet.Clear();
            lbNumberItems3.Text = "0";
            if (dtGProduct.RowCount > 0)
            {
                SqlConnection DBConnection = new SqlConnection(myClass.ConnectionString);
                SqlCommand DynamicSql = DBConnection.CreateCommand();

                DynamicSql.CommandText = "SELECT RTRIM(JoinBarcode.Barcode) AS 'Barcode' "
                    + "FROM JoinBarcode "
                    + "WHERE PN=" + Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value).ToString();
                DynamicSql.CommandText = DynamicSql.CommandText + " ORDER BY JoinBarcode.Barcode ASC";

                this.Cursor = Cursors.WaitCursor;
                try
                {
                    DBConnection.Open();
                    SqlDataAdapter MyDataAdapter;
                    MyDataAdapter = new SqlDataAdapter();
                    MyDataAdapter.SelectCommand = DynamicSql;
                    JoinBarcodeDataSet.Clear();
                    MyDataAdapter.Fill(JoinBarcodeDataSet, "JoinBarcode");
                    MyDataAdapter.Dispose();

                    // Binding, RetrieveStructure and then the format, color, hide and caption
                    // steps follow the same order as ResetLayoutProduct, for the same reason.
                    dtGJoinBarcode.SetDataBinding(JoinBarcodeDataSet, "JoinBarcode");
                    dtGJoinBarcode.RetrieveStructure();
                    ChangeGridFormatJoinBarcode();
                    SetColumnColorJoinBarcode();
                    HideGridColumnJoinBarcode();
                    ChangeColumnCaptionJoinBarcode();
                    dtGJoinBarcode.AutoSizeColumns();

                    lbNumberItems3.Text = JoinBarcodeDataSet.Tables["JoinBarcode"].Rows.Count.ToString();

                }
                catch (Exception Ex)
                {
                    MessageBox.Show(Ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                DBConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Needs exactly one selected join barcode; the confirm box defaults to No (Button2). The
        /// row is deleted in the database by PN and barcode, then removed from the local table.
        /// </summary>
        private void btDeleteJoinBarcode_Click(object sender, EventArgs e)
        {
            if (dtGJoinBarcode.SelectedItems.Count == 1)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                    "DeleteJoinBarcodeConfirm",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                if (MessageBox.Show(m_strFormLangObjectText,
                        "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    SqlConnection DBConnection = new SqlConnection(myClass.ConnectionString);
                    SqlCommand DynamicSql = DBConnection.CreateCommand();

                    long lNPN = 0;
                    string strBarcode = "";
                    DataRow[] rowNewFounds = null;


                    DBConnection.Open();

                    // PN comes from the current product row and the barcode from the current join
                    // barcode row, trimmed as ShowJoinBarcode stored it.
                    lNPN = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value);
                    strBarcode = Convert.ToString(dtGJoinBarcode.GetRow(dtGJoinBarcode.Row).Cells["Barcode"].Value).TrimEnd();
                    DynamicSql.CommandText = "DELETE FROM JoinBarcode WHERE PN=" + lNPN.ToString() + " AND Barcode = @Barcode";
                    DynamicSql.Parameters.AddWithValue("@Barcode", strBarcode);
                    DynamicSql.ExecuteNonQuery();


                    DBConnection.Close();

                    // Single quotes are doubled for the DataTable filter expression. Example:
                    // barcode AB'12 becomes the filter Barcode = 'AB''12'.
                    rowNewFounds = JoinBarcodeDataSet.Tables["JoinBarcode"].Select("Barcode = '" + strBarcode.Replace("'", "''") + "'");
                    // Rows are deleted from the last to the first match.
                    for (int i = rowNewFounds.Length - 1; i >= 0; i--)
                    {
                        rowNewFounds[i].Delete();
                    }
                    // AcceptChanges removes the rows marked Deleted from Rows, so the count below
                    // does not include them.
                    JoinBarcodeDataSet.Tables["JoinBarcode"].AcceptChanges();
                    lbNumberItems3.Text = JoinBarcodeDataSet.Tables["JoinBarcode"].Rows.Count.ToString();

                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                        "DeleteJoinBarcodeSuccess",
                        out m_strFormLangObjectText, out m_fFormLangFont);
                    MessageBox.Show(m_strFormLangObjectText, "Delete message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                    "DeleteJoinBarcodeError1",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                MessageBox.Show(m_strFormLangObjectText + btDeleteJoinBarcode.Text.Replace("&", ""),
                    "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}

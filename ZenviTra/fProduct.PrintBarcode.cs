/*
 * Handlers and helpers for the product form that copy and select rows, dispatch double-clicks on a
 * unit row by the form's iMode, fill the barcode-printing form's Barcode table, and color the unit
 * grid's price cells. Both barcode paths read product data from dtGProduct (and unit data from
 * dtGUnit), skip any PN and LUnit pair already in fPPrintBarcode.BarcodeDataSet, append one row
 * per new pair, and then refresh the item count label on that form. The other handlers move focus
 * on Enter, select text on entry, and open the multi-edit dialog only after the checks pass.
 */
namespace ZenviTra
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using System.Management;
    using System.Deployment.Application;

    using Janus.Windows.GridEX;
    using Microsoft.Office.Interop.Excel;
    using Microsoft.DirectX.AudioVideoPlayback;


    public partial class fProduct : Form
    {
        /// <summary>
        /// Copies the grid's clipboard text through the tbCopy text box: the text is loaded,
        /// selected, then copied, so the clipboard ends up with whatever GetClipString returns.
        /// Nothing happens unless the product grid has focus.
        /// </summary>
        private void ctCopy_Click(object sender, EventArgs e)
        {
            if (dtGProduct.Focused)
            {
                tbCopy.Text = dtGProduct.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
        }

        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            // The flag is raised before the selection loop and lowered after it, whether or not
            // the grid has focus, so it is true only while this handler runs.
            m_bOnSelectAllRows = true;
            if (dtGProduct.Focused)
            {
                // Clearing first means the loop leaves exactly RowCount positions selected, 0
                // through RowCount - 1, with no leftovers from an earlier selection.
                this.dtGProduct.SelectedItems.Clear();
                for (int i = 0; i < dtGProduct.RowCount; i++)
                {
                    this.dtGProduct.SelectedItems.Add(i);
                }
            }
            m_bOnSelectAllRows = false;
        }

        private void cbProductGroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter ('\r') moves focus on to the brand combo box, so the user can step through the
            // filter fields from the keyboard.
            if (e.KeyChar == '\r')
                cbBrand.Focus();
        }

        private void dtGUnit_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            dtGUnitRowDoubleClick();
        }

        /// <summary>
        /// Routes a unit-row double-click to the action for the current iMode; paired modes such as
        /// 2 and 14 share an action, and any mode not listed does nothing.
        /// </summary>
        private void dtGUnitRowDoubleClick()
        {
            // Exactly one selected unit row is required; zero or several rows fall through to the
            // localized warning below.
            if (dtGUnit.SelectedItems.Count == 1)
            {
                if (iMode == 0)
                {
                   // In mode 0 the unit is edited only when m_bCanEditProduct is set; otherwise
                   // the double-click is ignored without a message.
                   if (m_bCanEditProduct) this.EditUnit();
                }
                else if (iMode == 2 || iMode == 14)
                {
                    this.AddLUnitToBuyProduct();
                }
                else if (iMode == 3 || iMode == 15)
                {
                    this.AddLUnitToBuyProductSet();
                }
                else if (iMode == 9 || iMode == 12)
                {
                    this.AddLUnitToSellProduct();
                }
                else if (iMode == 10 || iMode == 13)
                {
                    this.AddLUnitToSellProductSet();
                }
                else if (iMode == 7)
                {
                    this.AddLUnitToCustomerPrice();
                }
                else if (iMode == 8)
                {
                    this.AddLUnitToPOProduct();
                }
                else if (iMode == 11)
                {
                    this.AddLUnitToPrintBarcodeProduct();
                }
            }
            else
            {
                // The warning text is looked up by the key "EditUnitError1" in FormLangDataSet and
                // comes back through the m_strFormLangObjectText field, which the MessageBox then
                // shows.
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                    "EditUnitError1", out m_strFormLangObjectText, out m_fFormLangFont);

                MessageBox.Show(m_strFormLangObjectText,
                    "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        private void cbLimitSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the last-buy-price check box.
            if (e.KeyChar == '\r') cbShowLastBuyPrice.Focus();
        }

        private void cbStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the category combo box.
            if (e.KeyChar == '\r') cbCategory.Focus();
        }

        /// <summary>
        /// Adds every selected product row to the barcode-print table, using each product's SUnit
        /// as the unit, with a count of 1 and 1 small unit per large unit. A product is skipped
        /// when the table already holds a row with the same PN and LUnit.
        /// </summary>
        private void OKFromPrintBarcodeProduct()
        {
            int i;

            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCmd = myConnection.CreateCommand();
            string strUnit = "";
            DataRow[] drows = null;
            
            decimal dPrice1 = 0M, dPrice2 = 0M, dPrice3 = 0M;

            long lPN = 0;
            string sName = "", sProductCode = "", sBarcode = "";
            string sProductColorName = "", sProductSizeName = "";
            long lWarranty = 0;
            string sComment = "";
            string sLocation = "";

            myConnection.Open();
            // Each selected row is read through its Position in the grid; the same GetRow call is
            // repeated for every cell rather than cached.
            for (i = 0; i < dtGProduct.SelectedItems.Count; i++)
            {
                lPN = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["PN"].Value);
                sName = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();
                strUnit = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["SUnit"].Value).TrimEnd();

                // Single quotes in the unit are doubled so that the DataTable filter stays a valid
                // string literal; for example, a unit written as O'Neil becomes 'O''Neil'.
                drows = fPPrintBarcode.BarcodeDataSet.Tables["Barcode"].Select("PN = " + lPN.ToString() + " AND LUnit = '" + strUnit.Replace("'", "''") + "'");

                // Because new rows are added inside this loop, a second selected row with the same
                // PN and unit finds the first one here and is skipped, so the table never gets
                // duplicate PN and LUnit pairs from this method.
                if (drows.Length == 0)
                {
                    sProductCode = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductCode"].Value).TrimEnd();
                    sBarcode = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Barcode"].Value).TrimEnd();
                    // The null test is made against ProductDataSet's Product table at the grid
                    // row's RowIndex, while the value itself is read from the grid cell; the two
                    // must refer to the same record.
                    if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductColorName"))
                    {
                        sProductColorName = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductColorName"].Value).TrimEnd();
                    }
                    else
                    {
                        sProductColorName = "";
                    }

                    if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductSizeName"))
                    {
                        sProductSizeName = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductSizeName"].Value).TrimEnd();
                    }
                    else
                    {
                        sProductSizeName = "";
                    }

                    

                    // GroupPrice1 alone decides the source for all three prices: when it is DBNull
                    // the base Price1 to Price3 are used; otherwise GroupPrice1 to GroupPrice3 are
                    // used, and those must then be non-null, since Convert.ToDecimal throws on
                    // DBNull.
                    if (dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["GroupPrice1"].Value == DBNull.Value)
                    {
                        dPrice1 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Price1"].Value);
                        dPrice2 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Price2"].Value);
                        dPrice3 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Price3"].Value);
                    }
                    else
                    {
                        dPrice1 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["GroupPrice1"].Value);
                        dPrice2 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["GroupPrice2"].Value);
                        dPrice3 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["GroupPrice3"].Value);
                    }

                    


                    // Warranty has no DBNull check, unlike Comment and Location below, so the
                    // column must hold a value.
                    lWarranty = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Warranty"].Value);
                    // Null Comment and Location become empty strings, so the barcode row never
                    // stores DBNull in these columns.
                    if (dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Comment"].Value != DBNull.Value)
                    {
                        sComment = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Comment"].Value).TrimEnd();
                    }
                    else
                    {
                        sComment = "";
                    }

                    if (dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Location"].Value != DBNull.Value)
                    {
                        sLocation = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Location"].Value).TrimEnd();
                    }
                    else
                    {
                        sLocation = "";
                    }

                   

                    DataRow newRow;
                    newRow = fPPrintBarcode.BarcodeDataSet.Tables["Barcode"].NewRow();
                    newRow["PN"] = lPN;
                    newRow["ProductCode"] = sProductCode;
                    newRow["Barcode"] = sBarcode;
                    newRow["Name"] = sName;
                    newRow["ProductColorName"] = sProductColorName;
                    newRow["ProductSizeName"] = sProductSizeName;
                    // A new row starts with no serial number, a count of 1 label, and a ratio of 1
                    // because the product's own SUnit is used rather than a larger unit.
                    newRow["SN"] = "";
                    newRow["Number"] = 1;
                    newRow["LUnit"] = strUnit;
                    newRow["NumSPerLUnit"] = 1;

                    newRow["Price1"] = dPrice1;
                    newRow["Price2"] = dPrice2;
                    newRow["Price3"] = dPrice3;

                    newRow["Warranty"] = lWarranty;
                    newRow["Comment"] = sComment;

                    newRow["Location"] = sLocation;

                    fPPrintBarcode.BarcodeDataSet.Tables["Barcode"].Rows.Add(newRow);

                    // After each insert the print grid is resized to its contents and its current
                    // row is moved to the last row, the one just added.
                    fPPrintBarcode.dtG01.AutoSizeColumns();
                    fPPrintBarcode.dtG01.Row = fPPrintBarcode.dtG01.RowCount - 1;
                }

            } //End For
            myConnection.Close();
            // The label shows the print grid's row count followed by the localized "tList" word;
            // for example, 3 rows give "3 " plus that word.
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
                    "tList", out m_strFormLangObjectText, out m_fFormLangFont);
            fPPrintBarcode.lbNumberItems.Text = fPPrintBarcode.dtG01.RowCount.ToString() + " " + m_strFormLangObjectText;
        }

        /// <summary>
        /// Adds the product's current row together with the current unit row from dtGUnit to the
        /// barcode-print table. Here the barcode, the NumSPerLUnit ratio and the prices come from
        /// the unit row, not from the product row.
        /// </summary>
        private void AddLUnitToPrintBarcodeProduct()
        {
            // With no product rows nothing is read and the count label is left unchanged.
            if (dtGProduct.RowCount > 0)
            {
                SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
                SqlCommand myCmd = myConnection.CreateCommand();
                string strUnit = "";
                DataRow[] drows = null;
                decimal dPrice1 = 0M, dPrice2 = 0M, dPrice3 = 0M;
                long lPN = 0;
                string sName = "", sProductCode = "", sBarcode = "";
                string sComment = "";
                decimal dNumSPerLUnit;

                myConnection.Open();
                lPN = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value);
                sName = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
                strUnit = Convert.ToString(dtGUnit.GetRow(dtGUnit.Row).Cells["LUnit"].Value).TrimEnd();
                // The same duplicate test as in OKFromPrintBarcodeProduct, but keyed on the unit
                // grid's LUnit, so the same product can appear once for each distinct unit.
                drows = fPPrintBarcode.BarcodeDataSet.Tables["Barcode"].Select("PN = " + lPN.ToString() + " AND LUnit = '" + strUnit.Replace("'", "''") + "'");

                if (drows.Length == 0)
                {
                    sProductCode = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["ProductCode"].Value).TrimEnd();
                    sBarcode = Convert.ToString(dtGUnit.GetRow(dtGUnit.Row).Cells["Barcode"].Value).TrimEnd();
                    // The ratio is taken from the unit row, so a large unit of, say, 12 pieces
                    // stores 12 here instead of the fixed 1 used for the base unit.
                    dNumSPerLUnit = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["NumSPerLUnit"].Value);
                    // As with products, a DBNull GroupPrice1 selects the unit's base prices, and
                    // any other value selects the three group prices.
                    if (dtGUnit.GetRow(dtGUnit.Row).Cells["GroupPrice1"].Value == DBNull.Value)
                    {
                        dPrice1 = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["Price1"].Value);
                        dPrice2 = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["Price2"].Value);
                        dPrice3 = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["Price3"].Value);
                    }
                    else
                    {
                        dPrice1 = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["GroupPrice1"].Value);
                        dPrice2 = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["GroupPrice2"].Value);
                        dPrice3 = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["GroupPrice3"].Value);
                    }
                    // Comment is read without a DBNull test; Convert.ToString turns DBNull into an
                    // empty string, so a missing comment is stored as "".
                    sComment = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Comment"].Value).TrimEnd();

                    // Color, size, warranty and location are not set on this row, so those columns
                    // keep whatever defaults the Barcode table gives them.
                    DataRow newRow;
                    newRow = fPPrintBarcode.BarcodeDataSet.Tables["Barcode"].NewRow();
                    newRow["PN"] = lPN;
                    newRow["ProductCode"] = sProductCode;
                    newRow["Barcode"] = sBarcode;
                    newRow["Name"] = sName;
                    newRow["SN"] = "";
                    newRow["Number"] = 1;
                    newRow["LUnit"] = strUnit;
                    newRow["NumSPerLUnit"] = dNumSPerLUnit;
                    newRow["Price1"] = dPrice1;
                    newRow["Price2"] = dPrice2;
                    newRow["Price3"] = dPrice3;
                    newRow["Comment"] = sComment;
                    fPPrintBarcode.BarcodeDataSet.Tables["Barcode"].Rows.Add(newRow);

                    // Unlike the multi-row path, the print grid's current row is not moved to the
                    // new entry.
                    fPPrintBarcode.dtG01.AutoSizeColumns();
                }

                myConnection.Close();
                // The count label is refreshed even when the pair was a duplicate and nothing was
                // added.
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
                    "tList", out m_strFormLangObjectText, out m_fFormLangFont);
                fPPrintBarcode.lbNumberItems.Text = fPPrintBarcode.dtG01.RowCount.ToString() + " " + m_strFormLangObjectText;
            }
        }

        private void tbName_Enter(object sender, EventArgs e)
        {
            // Selecting all text on entry lets new typing replace the old name.
            tbName.SelectAll();
        }

        private void tbBarcode_Enter(object sender, EventArgs e)
        {
            tbBarcode.SelectAll();
        }

        private void tbComment_Enter(object sender, EventArgs e)
        {
            tbComment.SelectAll();
        }

        private void tbComment_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters rejected by myClass.CheckString are swallowed by setting Handled; Enter
            // then moves focus to the main-supplier box.
            if (!myClass.CheckString(e.KeyChar)) { e.Handled = true; }
            if (e.KeyChar == '\r') { tbMainSupplier.Focus(); }
        }

        /// <summary>
        /// Styles each unit-grid row as it loads. A non-null GroupPrice1 marks the row as having
        /// group prices: their text is shown in the base price cells, and those cells get colored
        /// backgrounds. In every case a zero value is drawn in ColorZeroFore and a non-zero value
        /// in black.
        /// </summary>
        private void dtGUnit_FormattingRow(object sender, RowLoadEventArgs e)
        { 
            bool bfoung = false;
            
            if (e.Row.Cells["GroupPrice1"].Value != DBNull.Value)
            {
                bfoung = true;
            }

            // In the base-price branch only the fore color is set, and all nine price columns must
            // be non-null, because Convert.ToDecimal throws on DBNull.
            if(!bfoung)
            {
                // A new style object is built for each cell, so each cell's FormatStyle is
                // replaced outright on every formatting pass.
                if (Convert.ToDecimal(e.Row.Cells["Price1"].Value) == 0M)
                {
                    GridEXFormatStyle style01 = new GridEXFormatStyle();
                    style01.ForeColor = this.ColorZeroFore;
                    e.Row.Cells["Price1"].FormatStyle = style01;
                }
                else
                {
                    GridEXFormatStyle style01 = new GridEXFormatStyle();
                    style01.ForeColor = Color.Black;
                    e.Row.Cells["Price1"].FormatStyle = style01;
                }

                if (Convert.ToDecimal(e.Row.Cells["Price2"].Value) == 0M)
                {
                    GridEXFormatStyle style02 = new GridEXFormatStyle();
                    style02.ForeColor = this.ColorZeroFore;
                    e.Row.Cells["Price2"].FormatStyle = style02;
                }
                else
                {
                    GridEXFormatStyle style02 = new GridEXFormatStyle();
                    style02.ForeColor = Color.Black;
                    e.Row.Cells["Price2"].FormatStyle = style02;
                }

                

                if (Convert.ToDecimal(e.Row.Cells["Price3"].Value) == 0M)
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = this.ColorZeroFore;
                    e.Row.Cells["Price3"].FormatStyle = style11;
                }
                else
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = Color.Black;
                    e.Row.Cells["Price3"].FormatStyle = style11;
                }

                if (Convert.ToDecimal(e.Row.Cells["Price4"].Value) == 0M)
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = this.ColorZeroFore;
                    e.Row.Cells["Price4"].FormatStyle = style11;
                }
                else
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = Color.Black;
                    e.Row.Cells["Price4"].FormatStyle = style11;
                }

                if (Convert.ToDecimal(e.Row.Cells["Price5"].Value) == 0M)
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = this.ColorZeroFore;
                    e.Row.Cells["Price5"].FormatStyle = style11;
                }
                else
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = Color.Black;
                    e.Row.Cells["Price5"].FormatStyle = style11;
                }

                if (Convert.ToDecimal(e.Row.Cells["MinPrice"].Value) == 0M)
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = this.ColorZeroFore;
                    e.Row.Cells["MinPrice"].FormatStyle = style11;
                }
                else
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = Color.Black;
                    e.Row.Cells["MinPrice"].FormatStyle = style11;
                }

                if (Convert.ToDecimal(e.Row.Cells["NumPrice2"].Value) == 0M)
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = this.ColorZeroFore;
                    e.Row.Cells["NumPrice2"].FormatStyle = style11;
                }
                else
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = Color.Black;
                    e.Row.Cells["NumPrice2"].FormatStyle = style11;
                }

                if (Convert.ToDecimal(e.Row.Cells["NumPrice3"].Value) == 0M)
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = this.ColorZeroFore;
                    e.Row.Cells["NumPrice3"].FormatStyle = style11;
                }
                else
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = Color.Black;
                    e.Row.Cells["NumPrice3"].FormatStyle = style11;
                }

                if (Convert.ToDecimal(e.Row.Cells["NumPrice4"].Value) == 0M)
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = this.ColorZeroFore;
                    e.Row.Cells["NumPrice4"].FormatStyle = style11;
                }
                else
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = Color.Black;
                    e.Row.Cells["NumPrice4"].FormatStyle = style11;
                }

                if (Convert.ToDecimal(e.Row.Cells["NumPrice5"].Value) == 0M)
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = this.ColorZeroFore;
                    e.Row.Cells["NumPrice5"].FormatStyle = style11;
                }
                else
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = Color.Black;
                    e.Row.Cells["NumPrice5"].FormatStyle = style11;
                }
            }

            // The group branch overwrites each price cell's displayed Text with the matching group
            // column's text; the cell Value is not assigned here.
            if (bfoung)
            {
                e.Row.Cells["Price1"].Text = e.Row.Cells["GroupPrice1"].Text;
                e.Row.Cells["Price2"].Text = e.Row.Cells["GroupPrice2"].Text;
                e.Row.Cells["Price3"].Text = e.Row.Cells["GroupPrice3"].Text;
                e.Row.Cells["Price4"].Text = e.Row.Cells["GroupPrice4"].Text;
                e.Row.Cells["Price5"].Text = e.Row.Cells["GroupPrice5"].Text;
                e.Row.Cells["MinPrice"].Text = e.Row.Cells["GroupMinPrice"].Text;

                e.Row.Cells["NumPrice2"].Text = e.Row.Cells["GroupNumPrice2"].Text;
                e.Row.Cells["NumPrice3"].Text = e.Row.Cells["GroupNumPrice3"].Text;
                e.Row.Cells["NumPrice4"].Text = e.Row.Cells["GroupNumPrice4"].Text;
                e.Row.Cells["NumPrice5"].Text = e.Row.Cells["GroupNumPrice5"].Text;

                // The volume name shown is the one that goes with the price group, in the same way
                // as the prices above.
                e.Row.Cells["ProductVolumeName"].Text = e.Row.Cells["ProductPriceVolumeName"].Text;


                // The zero test uses the group value, not the base value; for example, GroupPrice1
                // = 0 with Price1 = 50 shows the group text in ColorZeroFore on violet.
                if (Convert.ToDecimal(e.Row.Cells["GroupPrice1"].Value) == 0M)
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = this.ColorZeroFore;
                    style11.BackColor = Color.Violet;
                    e.Row.Cells["Price1"].FormatStyle = style11;
                }
                else
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = Color.Black;
                    style11.BackColor = Color.Violet;
                    e.Row.Cells["Price1"].FormatStyle = style11;
                }
                if (Convert.ToDecimal(e.Row.Cells["GroupPrice2"].Value) == 0M)
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = this.ColorZeroFore;
                    style11.BackColor = Color.Violet;
                    e.Row.Cells["Price2"].FormatStyle = style11;
                }
                else
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = Color.Black;
                    style11.BackColor = Color.Violet;
                    e.Row.Cells["Price2"].FormatStyle = style11;
                }

                if (Convert.ToDecimal(e.Row.Cells["GroupPrice3"].Value) == 0M)
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = this.ColorZeroFore;
                    style11.BackColor = Color.Violet;
                    e.Row.Cells["Price3"].FormatStyle = style11;
                }
                else
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = Color.Black;
                    style11.BackColor = Color.Violet;
                    e.Row.Cells["Price3"].FormatStyle = style11;
                }

                if (Convert.ToDecimal(e.Row.Cells["GroupPrice4"].Value) == 0M)
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = this.ColorZeroFore;
                    style11.BackColor = Color.Violet;
                    e.Row.Cells["Price4"].FormatStyle = style11;
                }
                else
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = Color.Black;
                    style11.BackColor = Color.Violet;
                    e.Row.Cells["Price4"].FormatStyle = style11;
                }

                if (Convert.ToDecimal(e.Row.Cells["GroupPrice5"].Value) == 0M)
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = this.ColorZeroFore;
                    style11.BackColor = Color.Violet;
                    e.Row.Cells["Price5"].FormatStyle = style11;
                }
                else
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = Color.Black;
                    style11.BackColor = Color.Violet;
                    e.Row.Cells["Price5"].FormatStyle = style11;
                }

                if (Convert.ToDecimal(e.Row.Cells["GroupMinPrice"].Value) == 0M)
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = this.ColorZeroFore;
                    style11.BackColor = Color.Violet;
                    e.Row.Cells["MinPrice"].FormatStyle = style11;
                }
                else
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = Color.Black;
                    style11.BackColor = Color.Violet;
                    e.Row.Cells["MinPrice"].FormatStyle = style11;
                }

                // The quantity break prices NumPrice2 to NumPrice5 get a khaki background, which
                // sets them apart from the violet price cells.
                if (Convert.ToDecimal(e.Row.Cells["GroupNumPrice2"].Value) == 0M)
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = this.ColorZeroFore;
                    style11.BackColor = Color.Khaki;
                    e.Row.Cells["NumPrice2"].FormatStyle = style11;
                }
                else
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = Color.Black;
                    style11.BackColor = Color.Khaki;
                    e.Row.Cells["NumPrice2"].FormatStyle = style11;
                }

                if (Convert.ToDecimal(e.Row.Cells["GroupNumPrice3"].Value) == 0M)
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = this.ColorZeroFore;
                    style11.BackColor = Color.Khaki;
                    e.Row.Cells["NumPrice3"].FormatStyle = style11;
                }
                else
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = Color.Black;
                    style11.BackColor = Color.Khaki;
                    e.Row.Cells["NumPrice3"].FormatStyle = style11;
                }

                if (Convert.ToDecimal(e.Row.Cells["GroupNumPrice4"].Value) == 0M)
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = this.ColorZeroFore;
                    style11.BackColor = Color.Khaki;
                    e.Row.Cells["NumPrice4"].FormatStyle = style11;
                }
                else
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = Color.Black;
                    style11.BackColor = Color.Khaki;
                    e.Row.Cells["NumPrice4"].FormatStyle = style11;
                }

                if (Convert.ToDecimal(e.Row.Cells["GroupNumPrice5"].Value) == 0M)
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = this.ColorZeroFore;
                    style11.BackColor = Color.Khaki;
                    e.Row.Cells["NumPrice5"].FormatStyle = style11;
                }
                else
                {
                    GridEXFormatStyle style11 = new GridEXFormatStyle();
                    style11.ForeColor = Color.Black;
                    style11.BackColor = Color.Khaki;
                    e.Row.Cells["NumPrice5"].FormatStyle = style11;
                }

                
                
                // The volume name cell is tinted light cyan so that it is marked as group-sourced
                // like the prices.
                GridEXFormatStyle styleBackColorLightCyan = new GridEXFormatStyle();
                styleBackColorLightCyan.BackColor = Color.LightCyan;
                e.Row.Cells["ProductVolumeName"].FormatStyle = styleBackColorLightCyan;
            }
        }

        private void fProduct_Shown(object sender, EventArgs e)
        {
            // In modes 12, 13, 14, 15 and 17 the product grid gets focus as soon as the form is
            // shown, so keyboard picking can start at once.
            if (iMode == 12 || iMode == 13 || iMode == 14 || iMode == 15 || iMode == 17) dtGProduct.Focus();
        }

        private void tbProductCode_Enter(object sender, EventArgs e)
        {
            tbProductCode.SelectAll();
        }

        private void tbProductCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rejected characters are swallowed, and Enter moves on to the barcode box.
            if (!myClass.CheckString(e.KeyChar)) { e.Handled = true; }

            if (e.KeyChar == '\r') tbBarcode.Focus();
        }

        private void cbBrand_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter goes to the color combo when it is visible; otherwise it skips ahead to the
            // search-limit field.
            if (e.KeyChar == '\r')
            {
                if (cbProductColor.Visible)
                {
                    cbProductColor.Focus();
                }
                else
                {
                    cbLimitSearch.Focus();
                }
            }
        }

        private void btEditPrice_Click(object sender, EventArgs e)
        {
            EditPriceClick();
        }

        /// <summary>
        /// Runs checks in sequence on the shared bCheckOK flag, and each one runs only if every
        /// earlier one passed. An empty product grid stops with a localized error; a positive
        /// iProductPriceID asks for confirmation first. Only when both pass does the modal
        /// multi-edit dialog open.
        /// </summary>
        private void EditPriceClick()
        {
            bool bCheckOK = true;
            string strMessage = "";

            //CheckValid
            if (bCheckOK)
            {
                if (dtGProduct.RowCount == 0)
                {
                    bCheckOK = false;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                        "EditPriceClickError1", out m_strFormLangObjectText, out m_fFormLangFont);
                    strMessage = m_strFormLangObjectText;
                }
            }

            if (bCheckOK)
            {
                if (this.iProductPriceID > 0)
                {
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                        "MultiEditProductQuestion1", out m_strFormLangObjectText, out m_fFormLangFont);
                    if (MessageBox.Show(m_strFormLangObjectText,
                        "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                    {
                        // Answering No clears strMessage, so the final block shows no error and
                        // the action ends silently.
                        bCheckOK = false;
                        strMessage = "";
                    }
                }
            }

            if (bCheckOK)
            {
                // The dialog receives this form as parent, the shared myClass and the login
                // number, and ShowDialog blocks until it closes.
                fProductMultiEdit f = new fProductMultiEdit();
                f.fParent = this;
                f.myClass = myClass;
                f.lLoginONumber = lLoginONumber;
                f.ShowDialog();
            }


            if (!bCheckOK)
            {
                if (strMessage != "")
                {
                    // The text shown is m_strFormLangObjectText, which still holds the message
                    // loaded by the empty-grid check, the only path that leaves strMessage
                    // non-empty.
                    MessageBox.Show(m_strFormLangObjectText, "Error message",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
    }
}

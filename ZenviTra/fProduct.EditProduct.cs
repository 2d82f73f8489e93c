/*
 * Runs the product grid of the product form and the actions started from it. One group of methods
 * colours, hides and re-captions the grid columns, using feature flags in myClass, the form's
 * rights fields and the FormLangDataSet texts. Cancelling sets Status to 1 in the Product table
 * for each selected row, then writes the same change into ProductDataSet so the grid shows it
 * without a reload. Edit and Clone fill a fProductAddEdit dialog from the grid's current row.
 * After the dialog closes, ShowUnitDetail and ShowPicture refresh the side panel, where pbPicture
 * is scaled into a frame set by iFX, iFW, iFH and iFRatio. Message lookups share
 * m_strFormLangObjectText and m_fFormLangFont as scratch out fields, so each text must be used
 * before the next lookup.
 */
namespace ZenviTra
{
    using Janus.Windows.GridEX;
    using System;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class fProduct : Form
    {
        /// <summary>
        /// Gives price, stock, last-buy-price and NumPrice columns their own background colours. It
        /// needs every column named here to exist in dtGProduct.RootTable.
        /// </summary>
        private void SetColumnColorProduct()
        {
            // Each column gets a separate GridEXFormatStyle instance, so one column's style can be
            // changed later without touching the others.
            GridEXFormatStyle stylePrice1 = new GridEXFormatStyle();
            GridEXFormatStyle stylePrice2 = new GridEXFormatStyle();
            GridEXFormatStyle stylePrice3 = new GridEXFormatStyle();
            GridEXFormatStyle stylePrice4 = new GridEXFormatStyle();
            GridEXFormatStyle stylePrice5 = new GridEXFormatStyle();
            GridEXFormatStyle styleMinPrice = new GridEXFormatStyle();
            GridEXFormatStyle styleNumStock = new GridEXFormatStyle();
            GridEXFormatStyle styleLastBuyPriceBV = new GridEXFormatStyle();
            GridEXFormatStyle styleLastBuyPriceAV = new GridEXFormatStyle();
            GridEXFormatStyle styleNumPrice2 = new GridEXFormatStyle();
            GridEXFormatStyle styleNumPrice3 = new GridEXFormatStyle();
            GridEXFormatStyle styleNumPrice4 = new GridEXFormatStyle();
            GridEXFormatStyle styleNumPrice5 = new GridEXFormatStyle();
            // Pink marks Price1 to Price5 and MinPrice, light green marks NumStock, pale turquoise
            // marks the two last-buy-price columns, and lemon chiffon marks NumPrice2 to
            // NumPrice5.
            stylePrice1.BackColor = Color.Pink;
            stylePrice2.BackColor = Color.Pink;
            stylePrice3.BackColor = Color.Pink;
            stylePrice4.BackColor = Color.Pink;
            stylePrice5.BackColor = Color.Pink;
            styleMinPrice.BackColor = Color.Pink;
            styleNumStock.BackColor = Color.LightGreen;
            styleLastBuyPriceBV.BackColor = Color.PaleTurquoise;
            styleLastBuyPriceAV.BackColor = Color.PaleTurquoise;
            styleNumPrice2.BackColor = Color.LemonChiffon;
            styleNumPrice3.BackColor = Color.LemonChiffon;
            styleNumPrice4.BackColor = Color.LemonChiffon;
            styleNumPrice5.BackColor = Color.LemonChiffon;
            // Assigning CellStyle only changes how the cells look. The bound values and visibility
            // are left alone, and HideGridColumnProduct handles visibility.
            this.dtGProduct.RootTable.Columns["Price1"].CellStyle = stylePrice1;
            this.dtGProduct.RootTable.Columns["Price2"].CellStyle = stylePrice2;
            this.dtGProduct.RootTable.Columns["Price3"].CellStyle = stylePrice3;
            this.dtGProduct.RootTable.Columns["Price4"].CellStyle = stylePrice4;
            this.dtGProduct.RootTable.Columns["Price5"].CellStyle = stylePrice5;
            this.dtGProduct.RootTable.Columns["MinPrice"].CellStyle = styleMinPrice;
            this.dtGProduct.RootTable.Columns["NumStock"].CellStyle = styleNumStock;
            this.dtGProduct.RootTable.Columns["LastBuyPriceBV"].CellStyle = styleLastBuyPriceBV;
            this.dtGProduct.RootTable.Columns["LastBuyPriceAV"].CellStyle = styleLastBuyPriceAV;
            this.dtGProduct.RootTable.Columns["NumPrice2"].CellStyle = styleNumPrice2;
            this.dtGProduct.RootTable.Columns["NumPrice3"].CellStyle = styleNumPrice3;
            this.dtGProduct.RootTable.Columns["NumPrice4"].CellStyle = styleNumPrice4;
            this.dtGProduct.RootTable.Columns["NumPrice5"].CellStyle = styleNumPrice5;
        }

        /// <summary>
        /// Sets which grid columns are visible from feature flags on myClass, the form's rights
        /// fields and the cbShowLastBuyPrice check box. Most conditional blocks set Visible in both
        /// branches, so calling the method again after a flag or the check box changes shows
        /// columns as well as hiding them.
        /// </summary>
        private void HideGridColumnProduct()
        {
            // These ID, picture, raw discount, group-price and price-volume columns are hidden on
            // every call. EditProduct still reads several of them, such as GroupID and PicName,
            // from the row cells, so they must stay in the grid even though they are not shown.
            this.dtGProduct.RootTable.Columns["CategoryID"].Visible = false;
            this.dtGProduct.RootTable.Columns["GroupID"].Visible = false;
            this.dtGProduct.RootTable.Columns["BrandID"].Visible = false;
            this.dtGProduct.RootTable.Columns["VolumeID"].Visible = false;
            this.dtGProduct.RootTable.Columns["ColorID"].Visible = false;
            this.dtGProduct.RootTable.Columns["SizeID"].Visible = false;
            this.dtGProduct.RootTable.Columns["PicName"].Visible = false;
            this.dtGProduct.RootTable.Columns["MDiscountP1"].Visible = false;
            this.dtGProduct.RootTable.Columns["MDiscountP2"].Visible = false;
            this.dtGProduct.RootTable.Columns["MDiscountP3"].Visible = false;
            this.dtGProduct.RootTable.Columns["GroupPrice1"].Visible = false;
            this.dtGProduct.RootTable.Columns["GroupPrice2"].Visible = false;
            this.dtGProduct.RootTable.Columns["GroupPrice3"].Visible = false;
            this.dtGProduct.RootTable.Columns["GroupPrice4"].Visible = false;
            this.dtGProduct.RootTable.Columns["GroupPrice5"].Visible = false;
            this.dtGProduct.RootTable.Columns["GroupMinPrice"].Visible = false;
            this.dtGProduct.RootTable.Columns["GroupNumPrice2"].Visible = false;
            this.dtGProduct.RootTable.Columns["GroupNumPrice3"].Visible = false;
            this.dtGProduct.RootTable.Columns["GroupNumPrice4"].Visible = false;
            this.dtGProduct.RootTable.Columns["GroupNumPrice5"].Visible = false;
            this.dtGProduct.RootTable.Columns["ProductPriceVolumeID"].Visible = false;
            this.dtGProduct.RootTable.Columns["ProductPriceVolumeName"].Visible = false;
            this.dtGProduct.RootTable.Columns["PicSmall"].Visible = false;
            // This block has no else branch, so ProductColorName and ProductSizeName are only
            // hidden here and are never made visible again by this method.
            if (!this.myClass.bCanUseProductColorAndSize)
            {
                this.dtGProduct.RootTable.Columns["ProductColorName"].Visible = false;
                this.dtGProduct.RootTable.Columns["ProductSizeName"].Visible = false;
            }
            // Warranty is shown only when myClass.bCanUseWarranty is set. EditProduct reads the
            // Warranty cell either way.
            if (!this.myClass.bCanUseWarranty)
            {
                this.dtGProduct.RootTable.Columns["Warranty"].Visible = false;
            }
            else
            {
                this.dtGProduct.RootTable.Columns["Warranty"].Visible = true;
            }
            if (!this.myClass.bCanUseCollectPoint)
            {
                this.dtGProduct.RootTable.Columns["CanCollectPoint"].Visible = false;
                this.dtGProduct.RootTable.Columns["Point"].Visible = false;
            }
            else
            {
                this.dtGProduct.RootTable.Columns["CanCollectPoint"].Visible = true;
                this.dtGProduct.RootTable.Columns["Point"].Visible = true;
            }
            // Price2 to Price5 are each paired with the matching NumPrice column, and the pair is
            // shown or hidden together by the form's m_bCanUseProductPriceN field.
            if (!this.m_bCanUseProductPrice2)
            {
                this.dtGProduct.RootTable.Columns["Price2"].Visible = false;
                this.dtGProduct.RootTable.Columns["NumPrice2"].Visible = false;
            }
            else
            {
                this.dtGProduct.RootTable.Columns["Price2"].Visible = true;
                this.dtGProduct.RootTable.Columns["NumPrice2"].Visible = true;
            }
            if (!this.m_bCanUseProductPrice3)
            {
                this.dtGProduct.RootTable.Columns["Price3"].Visible = false;
                this.dtGProduct.RootTable.Columns["NumPrice3"].Visible = false;
            }
            else
            {
                this.dtGProduct.RootTable.Columns["Price3"].Visible = true;
                this.dtGProduct.RootTable.Columns["NumPrice3"].Visible = true;
            }
            if (!this.m_bCanUseProductPrice4)
            {
                this.dtGProduct.RootTable.Columns["Price4"].Visible = false;
                this.dtGProduct.RootTable.Columns["NumPrice4"].Visible = false;
            }
            else
            {
                this.dtGProduct.RootTable.Columns["Price4"].Visible = true;
                this.dtGProduct.RootTable.Columns["NumPrice4"].Visible = true;
            }
            if (!this.m_bCanUseProductPrice5)
            {
                this.dtGProduct.RootTable.Columns["Price5"].Visible = false;
                this.dtGProduct.RootTable.Columns["NumPrice5"].Visible = false;
            }
            else
            {
                this.dtGProduct.RootTable.Columns["Price5"].Visible = true;
                this.dtGProduct.RootTable.Columns["NumPrice5"].Visible = true;
            }
            // MinPrice depends only on the view right m_bCanViewMinPrice.
            if (!this.m_bCanViewMinPrice)
            {
                this.dtGProduct.RootTable.Columns["MinPrice"].Visible = false;
            }
            else
            {
                this.dtGProduct.RootTable.Columns["MinPrice"].Visible = true;
            }
            // StandardCost needs two things at once: the myClass.bCanUseStockNegative feature and
            // the m_bCanViewStandardCost right. If either is false, the column is hidden.
            if (this.myClass.bCanUseStockNegative && this.m_bCanViewStandardCost)
            {
                this.dtGProduct.RootTable.Columns["StandardCost"].Visible = true;
            }
            else
            {
                this.dtGProduct.RootTable.Columns["StandardCost"].Visible = false;
            }
            // The last-buy-price pair follows the cbShowLastBuyPrice check box, so this method has
            // to run again whenever that box is toggled for the grid to update.
            if (!this.cbShowLastBuyPrice.Checked)
            {
                this.dtGProduct.RootTable.Columns["LastBuyPriceBV"].Visible = false;
                this.dtGProduct.RootTable.Columns["LastBuyPriceAV"].Visible = false;
            }
            else
            {
                this.dtGProduct.RootTable.Columns["LastBuyPriceBV"].Visible = true;
                this.dtGProduct.RootTable.Columns["LastBuyPriceAV"].Visible = true;
            }
            // NumStock is shown only when iProductShowNumStock is exactly 1 and the user has
            // m_bCanViewNumStock. For example, a value of 0 or 2 hides it even when the right is
            // granted.
            if ((this.iProductShowNumStock == 1) && this.m_bCanViewNumStock)
            {
                this.dtGProduct.RootTable.Columns["NumStock"].Visible = true;
            }
            else
            {
                this.dtGProduct.RootTable.Columns["NumStock"].Visible = false;
            }
            // FinishProduct follows bCanUseProduce, and PrinterID below follows bCanUseRestaurant.
            if (!this.myClass.bCanUseProduce)
            {
                this.dtGProduct.RootTable.Columns["FinishProduct"].Visible = false;
            }
            else
            {
                this.dtGProduct.RootTable.Columns["FinishProduct"].Visible = true;
            }
            if (!this.myClass.bCanUseRestaurant)
            {
                this.dtGProduct.RootTable.Columns["PrinterID"].Visible = false;
            }
            else
            {
                this.dtGProduct.RootTable.Columns["PrinterID"].Visible = true;
            }
        }

        /// <summary>
        /// Replaces each column caption with the language text whose key is the column's
        /// DataMember, looked up in the "dtGProduct.Columns" group of FormLangDataSet.
        /// </summary>
        private void ChangeColumnCaptionProduct()
        {
            // The loop covers every column, hidden ones too, so a column made visible later
            // already has its translated caption.
            for (int i = 0; i < this.dtGProduct.RootTable.Columns.Count; i++)
            {
                // The caption changes only when the lookup returns true. Columns with no language
                // entry keep their existing caption. The font that comes back in m_fFormLangFont
                // is not applied here.
                if (this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, "dtGProduct.Columns", this.dtGProduct.RootTable.Columns[i].DataMember, out this.m_strFormLangObjectText, out this.m_fFormLangFont))
                {
                    this.dtGProduct.RootTable.Columns[i].Caption = this.m_strFormLangObjectText;
                }
            }
        }

        /// <summary>
        /// Cancels the selected products after the user confirms. For each one, the Product row's
        /// Status is set to 1 and its update operator and time are stamped, and then the local data
        /// set is updated to match.
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            bool bCancelled = false;
            // With nothing selected, no query runs and the CancelProductError1 guide text is shown
            // instead.
            if (this.dtGProduct.SelectedItems.Count > 0)
            {
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "CancelProductConfirm", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                // Button2, No, is the default button, so pressing Enter dismisses the prompt
                // without cancelling anything.
                if (MessageBox.Show(this.m_strFormLangObjectText, "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // One connection and one command serve the whole batch. The command's text is
                    // replaced on each pass through the loop.
                    SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
                    SqlCommand command = connection.CreateCommand();
                    long lPN = 0L;
                    string strName = "";
                    // The wait cursor is set before Open and restored only after Close, so it
                    // stays up for the whole batch.
                    this.Cursor = Cursors.WaitCursor;
                    connection.Open();
                    // Each selected row is handled on its own. If one update fails, its error is
                    // shown and the loop goes on to the next row.
                    for (int i = 0; i < this.dtGProduct.SelectedItems.Count; i++)
                    {
                        // PN and Name are read from the selected item's grid position. Name is
                        // used only in the error text if this row's update fails.
                        lPN = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[i].Position).Cells["PN"].Value);
                        strName = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();
                        // The update stamps UONumber with lLoginONumber and UTime with the
                        // server's GetDate(). The row is chosen by PN alone.
                        command.CommandText = "UPDATE Product SET Status = 1,UONumber = " + this.lLoginONumber.ToString() + ",UTime = GetDate() WHERE PN = " + lPN.ToString();
                        bool bOK = true;
                        // Any exception from ExecuteNonQuery is caught here, bOK is cleared, and
                        // the local row is left untouched, so the grid still shows that product as
                        // it was.
                        try
                        {
                            command.ExecuteNonQuery();
                        }
                        catch (Exception exception)
                        {
                            bOK = false;
                            MessageBox.Show("Cannot Cancel " + strName + " !\n" + exception.Message, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        if (bOK)
                        {
                            // GetRow(...).RowIndex is used as the index into ProductDataSet's
                            // Product table. This relies on grid rows and table rows lining up by
                            // that index. Status 1 mirrors the database update.
                            this.ProductDataSet.Tables["Product"].Rows[this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[i].Position).RowIndex]["Status"] = 1;
                            // The local UOName and UTime are filled from the login number and the
                            // client clock. The database used the server clock, so the two times
                            // can differ until the data is reloaded.
                            this.ProductDataSet.Tables["Product"].Rows[this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[i].Position).RowIndex]["UOName"] = this.lLoginONumber.ToString();
                            this.ProductDataSet.Tables["Product"].Rows[this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[i].Position).RowIndex]["UTime"] = DateTime.Now;
                            bCancelled = true;
                        }
                    }
                    // The connection is closed only after all selected rows have been processed.
                    connection.Close();
                    this.Cursor = Cursors.Default;
                    // bCancelled is true if at least one product was cancelled. The success message is
                    // then shown once for the whole batch, even if some rows failed.
                    if (bCancelled)
                    {
                        // On success the columns are resized to fit the changed values, and the
                        // unit panel is refreshed for the current selection.
                        this.dtGProduct.AutoSizeColumns();
                        this.ShowUnitDetail();
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "CancelProductSuccess", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                        MessageBox.Show(this.m_strFormLangObjectText, "Cancel message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else
            {
                // This message is reached only when no row is selected.
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "CancelProductError1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                MessageBox.Show(this.m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Opens the edit dialog for the single selected product. Rights and selection are checked
        /// inside EditProduct.
        /// </summary>
        private void btEdit_Click(object sender, EventArgs e)
        {
            this.EditProduct();
        }

        /// <summary>
        /// Same as Edit, but the dialog opens in add mode as a copy, and the add right is required
        /// instead of the edit right.
        /// </summary>
        private void btClone_Click(object sender, EventArgs e)
        {
            this.EditProduct(true);
        }

        /// <summary>
        /// Fills the edit dialog (iMode 1) from the grid's current row and shows it modally.
        /// Nothing happens without the edit right. Any failed check sets bOK false and skips the
        /// dialog. bClone (Clone, with the add right) opens it in add mode with m_bCloneMode
        /// instead, filled the same but without the code and barcode, which a new product can't
        /// share.
        /// </summary>
        private void EditProduct(bool bClone = false)
        {
            // Clone checks m_bCanAddProduct and edit checks m_bCanEditProduct. Without the right
            // that applies, the method returns silently with no message.
            if (bClone ? this.m_bCanAddProduct : this.m_bCanEditProduct)
            {
                bool bOK = true;
                string strMessage = "";
                // Exactly one product must be selected. For zero or several, strMessage holds the error
                // text that is shown at the end.
                if (bOK && (this.dtGProduct.SelectedItems.Count != 1))
                {
                    bOK = false;
                    // The error text key depends on the mode. For example, clicking Clone with two
                    // rows selected shows the CloneProductError1 text.
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, bClone ? "CloneProductError1" : "EditProductError1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText;
                }
                // A non-null GroupPrice1 means the product has group prices. The user must confirm
                // before editing, and Yes is the default button. Saying No clears strMessage, so the edit
                // is dropped without an error message.
                if (bOK && !bClone && (this.dtGProduct.GetRow(this.dtGProduct.SelectedItems[0].Position).Cells["GroupPrice1"].Value != DBNull.Value))
                {
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "EditProductQuestion1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    // This prompt is skipped when cloning, so a copy is made from a product with
                    // group prices without asking.
                    if (MessageBox.Show(this.m_strFormLangObjectText, "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                    {
                        bOK = false;
                        strMessage = "";
                    }
                }
                if (bOK)
                {
                    // The dialog's identity, name, code, barcode, picture name and unit come from
                    // dtGProduct.Row, the grid's current row, while the earlier check counted
                    // SelectedItems. lbPN keeps the source PN even when cloning.
                    fProductAddEdit edit = new fProductAddEdit {
                        lLoginONumber = this.lLoginONumber,
                        myClass = this.myClass,
                        fParent = this,
                        iProductCommentMultiLine = this.iProductCommentMultiLine,
                        iMode = bClone ? 0 : 1,
                        m_bCloneMode = bClone,
                        m_bCanCancelProduct = this.m_bCanCancelProduct,
                        lbPN = { Text = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["PN"].Value).ToString() },
                        tbName = { Text = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Name"].Value).TrimEnd() },
                        tbProductCode = { Text = bClone ? "" : Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["ProductCode"].Value).TrimEnd() },
                        tbBarcode = { Text = bClone ? "" : Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Barcode"].Value).TrimEnd() },
                        lbPicName = { Text = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["PicName"].Value).TrimEnd() },
                        cbSUnit = { Text = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["SUnit"].Value).TrimEnd() }
                    };
                    // The boolean cells are copied into the dialog check boxes through explicit
                    // if/else blocks, so each box ends up set one way or the other whatever state
                    // the dialog starts in.
                    bool bAllowDecimal = Convert.ToBoolean(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["AllowDecimal"].Value);
                    if (bAllowDecimal)
                    {
                        edit.cbAllowDecimal.Checked = true;
                    }
                    else
                    {
                        edit.cbAllowDecimal.Checked = false;
                    }
                    // GroupID and BrandID are converted without a null check. VolumeID, ColorID
                    // and SizeID below are copied only when the cell is not DBNull, and otherwise
                    // keep whatever value the dialog starts with.
                    edit.lGroupID = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["GroupID"].Value);
                    edit.lBrandID = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["BrandID"].Value);
                    if (this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["VolumeID"].Value != DBNull.Value)
                    {
                        edit.lVolumeID = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["VolumeID"].Value);
                    }
                    if (this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["ColorID"].Value != DBNull.Value)
                    {
                        edit.lColorID = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["ColorID"].Value);
                    }
                    if (this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["SizeID"].Value != DBNull.Value)
                    {
                        edit.lSizeID = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["SizeID"].Value);
                    }
                    edit.tbMainSupplier.Text = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["MainSupplier"].Value).TrimEnd();
                    // Each price and quantity is shown using the decimal-place format string from
                    // myClass.GetDecimalPlacesFormatString, so the dialog shows the same precision
                    // as the rest of the program.
                    edit.tbPrice1.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Price1"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    edit.tbPrice2.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Price2"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    edit.tbPrice3.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Price3"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    edit.tbPrice4.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Price4"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    edit.tbPrice5.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Price5"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    edit.tbMinPrice.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["MinPrice"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    edit.tbStandardCost.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["StandardCost"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    edit.tbNumPrice2.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["NumPrice2"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    edit.tbNumPrice3.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["NumPrice3"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    edit.tbNumPrice4.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["NumPrice4"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    edit.tbNumPrice5.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["NumPrice5"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    // The discount boxes are filled from the MDiscountPnString text columns, not
                    // from the hidden MDiscountPn columns.
                    edit.tbMDiscountP1.Text = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["MDiscountP1String"].Value).TrimEnd();
                    edit.tbMDiscountP2.Text = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["MDiscountP2String"].Value).TrimEnd();
                    edit.tbMDiscountP3.Text = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["MDiscountP3String"].Value).TrimEnd();
                    edit.tbLength.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Length"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    edit.tbWidth.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Width"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    edit.tbHeight.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Height"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    edit.tbWeight.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Weight"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    edit.tbGrossWeight.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["GrossWeight"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    edit.tbPoint.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Point"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    edit.tbLocation.Text = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Location"].Value).TrimEnd();
                    edit.tbComment.Text = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Comment"].Value).TrimEnd();
                    // Status is read from ProductDataSet rather than from the grid cell. The box
                    // is checked whenever Status has any non-null value. Otherwise it keeps the
                    // dialog's starting state.
                    if (!this.ProductDataSet.Tables["Product"].Rows[this.dtGProduct.GetRow(this.dtGProduct.Row).RowIndex].IsNull("Status"))
                    {
                        edit.cbStatus.Checked = true;
                    }
                    // Warranty is stored as a number of days and split into years, months and days
                    // for the three boxes. The out parameters come back in day, month, year order,
                    // which is why lYear (the third) goes to tbYear.
                    long lWarranty = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Warranty"].Value);
                    long lDay;
                    long lMonth;
                    long lYear;
                    this.myClass.ConvertNumDaysToYearMonthDay(lWarranty, out lDay, out lMonth, out lYear);
                    edit.tbYear.Text = lYear.ToString();
                    edit.tbMonth.Text = lMonth.ToString();
                    edit.tbDay.Text = lDay.ToString();
                    // HotProduct, VatStatus and CanCollectPoint are copied one by one into their
                    // check boxes.
                    bool bHotProduct = Convert.ToBoolean(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["HotProduct"].Value);
                    if (bHotProduct)
                    {
                        edit.cbHotProduct.Checked = true;
                    }
                    else
                    {
                        edit.cbHotProduct.Checked = false;
                    }
                    bool bVatStatus = Convert.ToBoolean(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["VatStatus"].Value);
                    if (bVatStatus)
                    {
                        edit.cbVatStatus.Checked = true;
                    }
                    else
                    {
                        edit.cbVatStatus.Checked = false;
                    }
                    bool bCanCollectPoint = Convert.ToBoolean(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["CanCollectPoint"].Value);
                    if (bCanCollectPoint)
                    {
                        edit.cbCanCollectPoint.Checked = true;
                    }
                    else
                    {
                        edit.cbCanCollectPoint.Checked = false;
                    }
                    // PrinterID is copied only when the cell is not DBNull. With no printer,
                    // lPrinterID keeps the dialog's starting value.
                    if (this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["PrinterID"].Value != DBNull.Value)
                    {
                        edit.lPrinterID = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["PrinterID"].Value);
                    }
                    // A non-null NumAlert turns the stock alert on and fills both NumAlert and
                    // NumMustHave. NumMustHave is converted without its own null check. If
                    // NumAlert is null, the alert box and both fields keep the dialog's starting
                    // state.
                    if (this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["NumAlert"].Value != DBNull.Value)
                    {
                        edit.cbAlert.Checked = true;
                        edit.tbNumAlert.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["NumAlert"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                        edit.tbNumMustHave.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["NumMustHave"].Value).ToString(this.myClass.GetDecimalPlacesFormatString());
                    }
                    // ShowOnWeb is only ever set to checked here, never cleared, so a false value
                    // leaves the box as the dialog built it.
                    if (Convert.ToBoolean(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["ShowOnWeb"].Value))
                    {
                        edit.cbShowOnWeb.Checked = true;
                    }
                    // The small picture name and web detail text are the last values copied before
                    // the dialog opens.
                    edit.lbPicSmall.Text = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["PicSmall"].Value).TrimEnd();
                    edit.tbWebDetail.Text = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["WebDetail"].Value).TrimEnd();
                    // ShowUnitDetail runs only when the dialog returns OK. ShowPicture runs either
                    // way, so the picture box matches the current row after any close.
                    if (edit.ShowDialog() == DialogResult.OK)
                    {
                        this.ShowUnitDetail();
                    }
                    this.ShowPicture();
                }
                // This block runs only on a failed check. The message box appears only if
                // strMessage holds text, so a declined group-price prompt just returns focus to
                // the grid.
                if (!bOK)
                {
                    if (strMessage != "")
                    {
                        MessageBox.Show(strMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    // Focus goes back to the grid only when it has rows.
                    if (this.dtGProduct.RowCount > 0)
                    {
                        this.dtGProduct.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Loads the current row's picture into pbPicture and scales the box to keep the image's
        /// aspect ratio inside the frame set by iFX, iFW and iFH.
        /// </summary>
        private void ShowPicture()
        {
            // When zero or several rows are selected, the method does nothing and whatever picture
            // is already shown stays.
            if (this.dtGProduct.SelectedItems.Count == 1)
            {
                // An empty PicName after trimming clears the box instead of trying to load a file.
                string strPicName = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["PicName"].Value).TrimEnd();
                if (strPicName != "")
                {
                    Image image = null;
                    // bLoaded stays true unless Image.FromFile throws one of the two exceptions
                    // caught below. Either one leads to ClearPicture.
                    bool bLoaded = true;
                    // A name that starts with a backslash is taken as relative to ZenviTraPath.
                    // The backslash is removed before the two parts are joined. Any other name is
                    // used as a full path.
                    if (strPicName[0] == @"\"[0])
                    {
                        try
                        {
                            // ZenviTraPath is joined directly to the name with its leading
                            // backslash removed. For example, "\pics\a.jpg" becomes ZenviTraPath +
                            // "pics\a.jpg".
                            image = Image.FromFile(this.myClass.ZenviTraPath + strPicName.Substring(1));
                        }
                        catch (FileNotFoundException)
                        {
                            bLoaded = false;
                        }
                        catch (OutOfMemoryException)
                        {
                            bLoaded = false;
                        }
                    }
                    else
                    {
                        try
                        {
                            // Any name that does not start with a backslash is passed to
                            // Image.FromFile unchanged and resolved as given.
                            image = Image.FromFile(strPicName);
                        }
                        catch (FileNotFoundException)
                        {
                            bLoaded = false;
                        }
                        catch (OutOfMemoryException)
                        {
                            bLoaded = false;
                        }
                    }
                    if (!bLoaded)
                    {
                        this.ClearPicture();
                    }
                    else
                    {
                        // Width and height are read before the image is placed in the box. Both
                        // are needed for the ratio and for scaling.
                        int width = image.Width;
                        int height = image.Height;
                        // The image's width-to-height ratio is compared with iFRatio to choose
                        // which side of the frame the image fills.
                        double dRatio = ((double) width) / ((double) height);
                        // When the image ratio is at least iFRatio, the box fills width iFW and
                        // the height is scaled. For example, with iFW 200, an 800×400 image gives
                        // a height of 400×200/800 = 100. The box is placed at iFX without
                        // centring.
                        if (this.iFRatio <= dRatio)
                        {
                            this.pbPicture.Width = this.iFW;
                            this.pbPicture.Height = (int) ((((double) height) * this.iFW) / ((double) width));
                            this.pbPicture.Location = new Point(this.iFX, this.pbPicture.Location.Y);
                        }
                        else
                        {
                            // Otherwise the box fills height iFH, the width is scaled, and the box
                            // is centred across iFW. For example, with iFH 150 and iFW 200, a
                            // 300×600 image gives a width of 75 and an x of iFX + (int)62.5 = iFX
                            // + 62.
                            this.pbPicture.Width = (int) ((((double) width) * this.iFH) / ((double) height));
                            this.pbPicture.Height = this.iFH;
                            // Only X changes here. The box keeps its current Y in both branches.
                            this.pbPicture.Location = new Point(this.iFX + ((int) ((this.iFW - this.pbPicture.Width) / 2.0)), this.pbPicture.Location.Y);
                        }
                        // The old image is detached first and disposed afterwards, so the box
                        // never holds a disposed image. Disposing it also releases the file that
                        // Image.FromFile keeps open.
                        Image oldImg = this.pbPicture.Image;
                        this.pbPicture.Image = image;
                        if (oldImg != null) { oldImg.Dispose(); }
                    }
                }
                else
                {
                    this.ClearPicture();
                }
            }
        }

        /// <summary>
        /// Empties pbPicture and puts it back at the full frame: position iFX, width iFW, height
        /// iFH. ShowPicture calls it for an empty name or a failed load.
        /// </summary>
        private void ClearPicture()
        {
            // As in ShowPicture, the image is removed from the box before it is disposed.
            Image oldImg = this.pbPicture.Image;
            this.pbPicture.Image = null;
            if (oldImg != null) { oldImg.Dispose(); }
            // The Y position is kept, and only X and the size go back to the frame values.
            this.pbPicture.Location = new Point(this.iFX, this.pbPicture.Location.Y);
            this.pbPicture.Width = this.iFW;
            this.pbPicture.Height = this.iFH;
        }

        /// <summary>
        /// Updates the product name label from the current row when exactly one row is selected,
        /// and clears it otherwise, then refreshes the unit list through ShowProductUnit.
        /// </summary>
        private void ShowUnitDetail()
        {
            // The name is taken from dtGProduct.Row, the current row, only after the selection
            // count is exactly 1.
            if (this.dtGProduct.SelectedItems.Count == 1)
            {
                this.lbProductName.Text = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Name"].Value).TrimEnd();
            }
            else
            {
                this.lbProductName.Text = "";
            }
            // ShowProductUnit is called in both cases, so the unit list is refreshed even when the
            // selection is empty or holds several rows.
            this.ShowProductUnit();
        }

        /// <summary>
        /// Opens the add-unit dialog for the single selected product, and shows a guide message
        /// otherwise.
        /// </summary>
        private void btAddUnit_Click(object sender, EventArgs e)
        {
            if (this.dtGProduct.SelectedItems.Count == 1)
            {
                // iMode 0 opens the unit dialog for adding. The product is passed only as the
                // label text and a fParent reference back to this form.
                fProductUnitAddEdit edit = new fProductUnitAddEdit {
                    lbProductName = { Text = this.lbProductName.Text },
                    fParent = this,
                    iMode = 0,
                    lLoginONumber = this.lLoginONumber,
                    myClass = this.myClass
                };
                // The dialog result is not checked here, so nothing on this form is refreshed
                // after the dialog closes.
                edit.ShowDialog();
            }
            else
            {
                // The AddUnitError1 text is shown when the selection holds zero rows or more than
                // one.
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "AddUnitError1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                MessageBox.Show(this.m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}

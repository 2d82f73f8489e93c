/*
 * Applies one set of field edits to every product selected in the parent form's product grid, then
 * refreshes those grid rows to match. btOK_Click runs a chain of stages, each guarded by bError,
 * which stays true while everything succeeds and is set to false by the first failing stage, with
 * strError carrying that stage's message. The checks cover the edit checkboxes, the quantity-price
 * table, the Price table's Edit flags and the three member-discount strings, and a yes/no
 * confirmation follows them. All database writes for all selected products run in one transaction
 * on one connection and command. Only after commit are the grid's DataRows updated, partly from
 * control values and partly by re-reading the stored prices and discounts.
 */
namespace ZenviTra
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class fProductMultiEdit : Form
    {
        /// <summary>
        /// Stages run strictly in order: checks, confirmation, connection open, transactional
        /// writes, then commit and grid refresh or transaction disposal, cleanup, and the result
        /// message. Every stage after the first is skipped once bError is false, so a later stage
        /// can rely on every earlier one having passed. The form closes with DialogResult.OK only
        /// when all stages succeed.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            // ************************* //
            // SAVE TO DATABASE
            // ************************* //
            // SQL Connection objects
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            // The connection above is opened only after the checks and the confirmation, so an
            // invalid or declined edit never reaches the server. This single command runs every
            // SELECT, UPDATE and INSERT below; its CommandText and Parameters are replaced for
            // each statement, and it is tied to the transaction once that begins.
            SqlCommand comm = conn.CreateCommand();
            // Stays null until BeginTransaction succeeds, and is set back to null after commit.
            // The cleanup branch at the end tests it for null to know whether an uncommitted
            // transaction exists to dispose.
            SqlTransaction sqlTrans = null;
            // Shared reader for the lookups. Each use is closed before the command runs another
            // statement, because the connection cannot run a second command while a reader is
            // still open on it unless multiple active result sets are enabled.
            SqlDataReader dtReader;
            // Error catching.
            Boolean bError = true;
            // Despite its name, bError above means "no error so far": true lets the next stage
            // run, false stops them all. strError holds the text for the final error box. It is
            // deliberately left empty when the user declines the confirmation, so no error box
            // appears in that case.
            string strError = "";
            // Prepare values.
            decimal PriceLevel1;
            // The six price values are working slots reused for each selected product. They are
            // reloaded from the current row before each calculation, and after commit they hold
            // the values re-read from the database for the grid.
            PriceLevel1 = 0;

            decimal PriceLevel2;
            PriceLevel2 = 0;

            decimal PriceLevel3;
            PriceLevel3 = 0;

            decimal PriceLevel4;
            PriceLevel4 = 0;

            decimal PriceLevel5;
            PriceLevel5 = 0;

            decimal MinPrice;
            MinPrice = 0;

            // The five level change values and ChangeValueMP hold the user's entries from rows 0
            // to 5 of the Price table. cbEditPriceType decides whether they are absolute prices
            // (mode 0) or percentages (modes 1 to 4).
            decimal ChangeValue1;
            ChangeValue1 = 0;

            decimal ChangeValue2;
            ChangeValue2 = 0;

            decimal ChangeValue3;
            ChangeValue3 = 0;

            decimal ChangeValue4;
            ChangeValue4 = 0;

            decimal ChangeValue5;
            ChangeValue5 = 0;

            decimal ChangeValueMP;
            ChangeValueMP = 0;

            // VAT rate of the last purchase, read only in mode 4 and used to make the purchase
            // price VAT-inclusive before the markup.
            decimal percentVat;
            percentVat = 0;

            // PN of the product being processed. It is concatenated into the WHERE clause of every
            // statement, so each statement touches exactly that product.
            long productCode;
            productCode = 0;

            // Base price for modes 3 and 4: the last purchase price, VAT-inclusive in mode 4. It
            // is reset to 0 before each lookup.
            decimal buyPriceAll;
            buyPriceAll = 0;

            // In the write loop, the cost either entered or taken from the row. After commit it is
            // reused for the value shown in the grid.
            decimal standardCost;
            standardCost = 0;

            // The DataRow in the parent's Product table that backs the grid item currently being
            // processed. Writes read it, and the refresh loop overwrites it.
            DataRow drEdit;
            drEdit = null;

            DateTime dtNow;
            // Captured once, so every refreshed grid row gets the same UTime. The database rows
            // get the server's GetDate() instead, so the two can differ slightly.
            dtNow = System.DateTime.Now;

            // Loop index over the grid's selected items. It is a long and is cast to int when
            // indexing SelectedItems.
            long count;
            count = 0;

            // Serves two purposes: it is the row index in the Edit-flag scan below, and later the
            // column ordinal during the refresh reads.
            int columnIndex;
            columnIndex = 0;
            // Num Price
            decimal NumPriceLevel2 = 0;
            // Together with NumPriceLevel2, these hold the four quantity-price values from rows 0
            // to 3 of the NumPrice table. They are saved as NumPrice2 to NumPrice5.
            decimal NumPriceLevel3 = 0;
            decimal NumPriceLevel4 = 0;
            decimal NumPriceLevel5 = 0;
            // Member Discount
            decimal discountP1 = 0;
            // Each member discount has two forms, the string as entered and the numeric percent
            // derived from it. Both are validated, both go to the Product table, and both are
            // shown in the grid.
            string discountP1String = "";
            decimal discountP2 = 0;
            string discountP2String = "";
            decimal discountP3 = 0;
            string discountP3String = "";
            // Avoid edit may throw Exceptions
            MakeTrueValue();
            // ************************* //
            // Check something is selected for edit.
            // ************************* //
            if (bError)
            {
                // True only when every edit checkbox in this expression is unchecked. A Save with
                // nothing chosen is then stopped before any other check runs.
                if ((((((!this.cbEditPrice.Checked && !this.cbEditNumPrice.Checked) && !this.cbEditMemberDiscount.Checked) && !this.cbEditProductGroup.Checked) && (!this.cbEditBrand.Checked && !this.cbEditPoint.Checked)) && ((((!this.cbEditMainSupplier.Checked && !this.cbEditStandardCost.Checked) && !this.cbEditGrossWeight.Checked) && (!this.cbEditLocation.Checked && !this.cbEditComment.Checked)) && (!this.cbEditProductColor.Checked && !this.cbEditProductSize.Checked))) && (((!this.cbEditPrinterID.Checked && !this.cbEditVatStatus.Checked) && (!this.cbEditProductVolume.Checked && !this.cbEditHotProduct.Checked)) && (!this.cbEditPicName.Checked && !this.cbEditShowOnWeb.Checked)))
                {
                    bError = false;
                    // Messages come from FormLangDataSet by key through the form fields
                    // m_strFormLangObjectText and m_fFormLangFont. strError copies the text
                    // straight away because the next lookup overwrites those fields.
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickError1", out m_strFormLangObjectText, out m_fFormLangFont);
                    strError = m_strFormLangObjectText;
                }
            }
            // ************************* //
            // Check Num Price
            // ************************* //
            if (bError)
            {
                // The && short-circuits, so CheckNumPriceIsOK runs only when quantity prices are
                // being edited. That method supplies its own message through strError.
                if (this.cbEditNumPrice.Checked && !CheckNumPriceIsOK(out strError))
                {
                    bError = false;
                }
            }
            // ************************* //
            // Check Edit Price
            // ************************* //
            if (bError)
            {
                if (this.cbEditPrice.Checked)
                {
                    bool someThingForEdit;
                    someThingForEdit = false;
                    // Scans every Price-table row without breaking early. A single row with Edit
                    // true is enough to pass. If no flag is set, the price edit would change
                    // nothing, so it is rejected.
                    for (columnIndex = 0; columnIndex < this.PriceDataSet.Tables["Price"].Rows.Count; columnIndex++)
                    {
                        if (Convert.ToBoolean(this.PriceDataSet.Tables["Price"].Rows[columnIndex]["Edit"]))
                        {
                            someThingForEdit = true;
                        }
                    }
                    // ถ้าไม่มีอะไรให้แก้ไขเลยให้ออก
                    if (!someThingForEdit)
                    {
                        // Reached when the price edit is ticked but no price row is flagged. The
                        // save stops here with the error text for that case.
                        bError = false;
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickError2", out m_strFormLangObjectText, out m_fFormLangFont);
                        strError = m_strFormLangObjectText;
                    }
                }
            }
            // ************************* //
            // Check Edit Member Discount
            // ************************* //
            if (bError)
            {
                if (this.cbEditMemberDiscount.Checked)
                {
                    // Reads rows 0, 1 and 2 of the MemberDiscount table, so that table must hold
                    // at least three rows. Trailing spaces are trimmed before validation so they
                    // do not affect the check or the saved string.
                    discountP1String = Convert.ToString(this.MemberDiscountDataSet.Tables["MemberDiscount"].Rows[0]["DiscountPString"]).TrimEnd();
                    discountP2String = Convert.ToString(this.MemberDiscountDataSet.Tables["MemberDiscount"].Rows[1]["DiscountPString"]).TrimEnd();
                    discountP3String = Convert.ToString(this.MemberDiscountDataSet.Tables["MemberDiscount"].Rows[2]["DiscountPString"]).TrimEnd();
                    // ปรับเป็น String ให้มีรูปแบบที่สามารถเอาไปคำนวณได้ทันที
                    if (bError)
                    {
                        // The three discounts are checked one after another, each guarded by
                        // bError. Only the first invalid one is reported, and later ones keep a
                        // numeric value of 0 because they are never parsed.
                        if (!myClass.CheckDiscountPercentString(discountP1String))
                        {
                            bError = false;
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickError3", out m_strFormLangObjectText, out m_fFormLangFont);
                            strError = m_strFormLangObjectText;
                        }
                        else
                        {
                            // Turns the accepted string into a numeric percent. Any result of 100
                            // or more is rejected, so a stored discount is always below 100.
                            discountP1 = myClass.GetRealDiscountPercentFromString(discountP1String);
                            if (discountP1 >= (decimal)100)
                            {
                                bError = false;
                                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickError4_1", out m_strFormLangObjectText, out m_fFormLangFont);
                                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickError4_2", out m_strFormLangObjectText2, out m_fFormLangFont);
                                // The message is built as two language fragments with the rejected
                                // value between them. For example, a discount of 1250 puts
                                // "1,250.00" in the middle.
                                strError = m_strFormLangObjectText + discountP1.ToString("#,##0.00") + m_strFormLangObjectText2;
                            }
                            else if (discountP1 == 0)
                            {
                                // A zero discount has its string normalized to "0.00". The table,
                                // the database and the grid then all show that form, whatever the
                                // zero was typed as.
                                discountP1String = "0.00";
                            }
                        }
                    }
                    if (bError)
                    {
                        // The same validation as for the first discount, on row 1 with its own
                        // message keys. It runs only if the first discount passed.
                        if (!myClass.CheckDiscountPercentString(discountP2String))
                        {
                            bError = false;
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickError5", out m_strFormLangObjectText, out m_fFormLangFont);
                            strError = m_strFormLangObjectText;
                        }
                        else
                        {
                            discountP2 = myClass.GetRealDiscountPercentFromString(discountP2String);
                            if (discountP2 >= (decimal)100)
                            {
                                bError = false;
                                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickError6_1", out m_strFormLangObjectText, out m_fFormLangFont);
                                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickError6_2", out m_strFormLangObjectText2, out m_fFormLangFont);
                                strError = m_strFormLangObjectText + discountP2.ToString("#,##0.00") + m_strFormLangObjectText2;
                            }
                            else if (discountP2 == 0)
                            {
                                discountP2String = "0.00";
                            }
                        }
                    }
                    if (bError)
                    {
                        // The same validation again, on row 2. It runs only if both earlier
                        // discounts passed.
                        if (!myClass.CheckDiscountPercentString(discountP3String))
                        {
                            bError = false;
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickError7", out m_strFormLangObjectText, out m_fFormLangFont);
                            strError = m_strFormLangObjectText;
                        }
                        else
                        {
                            discountP3 = myClass.GetRealDiscountPercentFromString(discountP3String);
                            if (discountP3 >= (decimal)100)
                            {
                                bError = false;
                                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickError8_1", out m_strFormLangObjectText, out m_fFormLangFont);
                                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickError8_2", out m_strFormLangObjectText2, out m_fFormLangFont);
                                strError = m_strFormLangObjectText + discountP3.ToString("#,##0.00") + m_strFormLangObjectText2;
                            }
                            else if (discountP3 == 0)
                            {
                                discountP3String = "0.00";
                            }
                        }
                    }

                    if (bError)
                    {
                        // Runs only when all three discounts passed. It writes the trimmed or
                        // normalized strings back to the table, and the same strings become the
                        // UPDATE parameters later.
                        this.MemberDiscountDataSet.Tables["MemberDiscount"].Rows[0]["DiscountPString"] = discountP1String;
                        this.MemberDiscountDataSet.Tables["MemberDiscount"].Rows[1]["DiscountPString"] = discountP2String;
                        this.MemberDiscountDataSet.Tables["MemberDiscount"].Rows[2]["DiscountPString"] = discountP3String;
                    }
                }
            }
            // ************************* //
            // Ask Confirm
            // ************************* //
            if (bError)
            {
                // The confirmation dialog uses language texts for its heading and message and
                // relabels its buttons Yes and No. Only DialogResult.OK lets the save continue.
                fWarningMessage fwmConfirm;
                fwmConfirm = new fWarningMessage();
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickConfirm1", out m_strFormLangObjectText, out m_fFormLangFont);
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickConfirm2", out m_strFormLangObjectText2, out m_fFormLangFont);
                fwmConfirm.lbHead.Text = m_strFormLangObjectText;
                fwmConfirm.lbMessage.Text = m_strFormLangObjectText2;
                fwmConfirm.lbMessage.TextAlign = ContentAlignment.MiddleLeft;
                fwmConfirm.btOK.Text = "&Yes";
                fwmConfirm.btCancel.Text = "&No";
                fwmConfirm.m_bDefaultButton = 2;
                // แสดงให้ยืนยัน
                if (fwmConfirm.ShowDialog() != DialogResult.OK)
                {
                    // เลือกไม่ตกลง
                    bError = false;
                    // Declining counts as a stop but not as an error. Clearing strError means no
                    // message box is shown, and the form stays open for further changes.
                    strError = "";
                }
            }
            if (bError)
            {
                try
                {
                    // The wait cursor is set before opening the connection. It is reset to Default
                    // near the end on every path, including when the open fails.
                    Cursor = Cursors.WaitCursor;
                    // Open Connection
                    conn.Open();
                }
                catch (Exception ecp)
                {
                    // If the connection cannot be opened, the server's exception message becomes
                    // the error text and nothing is written.
                    bError = false;
                    strError = ecp.Message;
                }
            }
            // Save ข้อมูล
            if (bError)
            {
                try
                {
                    // Begin sqlTrans.
                    sqlTrans = conn.BeginTransaction();
                    // The transaction begun above must be attached to the reused command.
                    // SqlClient refuses to run a command on a connection with a pending local
                    // transaction unless the command's Transaction is set.
                    comm.Transaction = sqlTrans;
                    // For ที่ 1: อัฟเดตข้อมูลบางอย่าง
                    for (count = 0; count <= (fParent.dtGProduct.SelectedItems.Count - 1); count++)
                    {
                        // The loop above walks the selected items from 0 to SelectedItems.Count -
                        // 1. Parameters are cleared first because AddWithValue below adds fixed
                        // names such as @Point for each product, and keeping the previous
                        // product's parameters would send the same name twice.
                        comm.Parameters.Clear();
                        // เอาข้อมูลสินค้า
                        drEdit = fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(fParent.dtGProduct.SelectedItems[(int)count].Position).RowIndex];
                        // drEdit is found by taking the selected item's Position, getting that
                        // grid row, and using its RowIndex to index the parent's Product table. PN
                        // is converted to Int32 and stored in the long. An empty selection runs no
                        // iterations, so the commit changes nothing.
                        productCode = Convert.ToInt32(drEdit["PN"]);
                        // Get Standard Cost.
                        if (this.cbEditStandardCost.Checked)
                        {
                            // When cost is being edited, the text box value is parsed for each
                            // product. It is both the cost saved below and the fallback base for
                            // modes 3 and 4. Otherwise the row's current cost is that fallback.
                            standardCost = Convert.ToDecimal(tbStandardCost.Text);
                        }
                        else
                        {
                            // Without a cost edit, the fallback base for price modes 3 and 4 is
                            // the product's own cost as held in the grid row.
                            standardCost = Convert.ToDecimal(drEdit["StandardCost"]);
                        }
                        // Recalculates all six prices for this product, clamps and rounds them,
                        // then writes only the ones flagged Edit. The change values are reread for
                        // every product even though they are the same for all.
                        if (this.cbEditPrice.Checked)
                        {
                            // Get Old Price
                            PriceLevel1 = Convert.ToDecimal(drEdit["Price1"]);
                            // The old prices come from the grid row, not from the database. They
                            // are the base for modes 1 and 2, and they stay unchanged whenever the
                            // chosen mode does not replace them.
                            PriceLevel2 = Convert.ToDecimal(drEdit["Price2"]);
                            PriceLevel3 = Convert.ToDecimal(drEdit["Price3"]);
                            PriceLevel4 = Convert.ToDecimal(drEdit["Price4"]);
                            PriceLevel5 = Convert.ToDecimal(drEdit["Price5"]);
                            MinPrice = Convert.ToDecimal(drEdit["MinPrice"]);
                            // Get Change Value Items.
                            ChangeValue1 = Convert.ToDecimal(this.PriceDataSet.Tables["Price"].Rows[0]["ChangeValue"]);
                            // Rows 0 to 5 of the Price table supply the change values for Price1
                            // to Price5 and MinPrice, in that order. The Edit flags below use the
                            // same order, so the table must have six rows.
                            ChangeValue2 = Convert.ToDecimal(this.PriceDataSet.Tables["Price"].Rows[1]["ChangeValue"]);
                            ChangeValue3 = Convert.ToDecimal(this.PriceDataSet.Tables["Price"].Rows[2]["ChangeValue"]);
                            ChangeValue4 = Convert.ToDecimal(this.PriceDataSet.Tables["Price"].Rows[3]["ChangeValue"]);
                            ChangeValue5 = Convert.ToDecimal(this.PriceDataSet.Tables["Price"].Rows[4]["ChangeValue"]);
                            ChangeValueMP = Convert.ToDecimal(this.PriceDataSet.Tables["Price"].Rows[5]["ChangeValue"]);
                            // Calculated New Price.
                            if (cbEditPriceType.SelectedIndex == 0)
                            {
                                // Mode 0 ignores the old prices and uses the entered values
                                // directly. For example, ChangeValue1 = 99.50 gives Price1 = 99.50
                                // before clamping and rounding.
                                PriceLevel1 = ChangeValue1;
                                PriceLevel2 = ChangeValue2;
                                PriceLevel3 = ChangeValue3;
                                PriceLevel4 = ChangeValue4;
                                PriceLevel5 = ChangeValue5;
                                MinPrice = ChangeValueMP;
                            }
                            else if (cbEditPriceType.SelectedIndex == 1)
                            {
                                // Mode 1 raises each price by its percentage. For example, 250
                                // with a change value of 8 becomes 250 × 108/100 = 270.
                                PriceLevel1 = PriceLevel1 * ((100 + ChangeValue1) / 100);
                                PriceLevel2 = PriceLevel2 * ((100 + ChangeValue2) / 100);
                                PriceLevel3 = PriceLevel3 * ((100 + ChangeValue3) / 100);
                                PriceLevel4 = PriceLevel4 * ((100 + ChangeValue4) / 100);
                                PriceLevel5 = PriceLevel5 * ((100 + ChangeValue5) / 100);
                                MinPrice = MinPrice * ((100 + ChangeValueMP) / 100);
                            }
                            else if (cbEditPriceType.SelectedIndex == 2)
                            {
                                // Mode 2 lowers each price by its percentage. For example, 200
                                // with 15 becomes 170, while 200 with 120 gives -40, which the
                                // check below clamps to 0.
                                PriceLevel1 = PriceLevel1 * ((100 - ChangeValue1) / 100);
                                PriceLevel2 = PriceLevel2 * ((100 - ChangeValue2) / 100);
                                PriceLevel3 = PriceLevel3 * ((100 - ChangeValue3) / 100);
                                PriceLevel4 = PriceLevel4 * ((100 - ChangeValue4) / 100);
                                PriceLevel5 = PriceLevel5 * ((100 - ChangeValue5) / 100);
                                MinPrice = MinPrice * ((100 - ChangeValueMP) / 100);
                            }
                            // Get Price from Last Buy.
                            else if (cbEditPriceType.SelectedIndex == 3)
                            {
                                // Picks one BuyStock.BuyPrice for this product, newest
                                // Buy.DateTime first, with the higher BuyNumber breaking ties. The
                                // join matches on both BuyNumber and BranchNumber. Only rows whose
                                // joined Buy.Status is NULL pass, and this includes BuyStock rows
                                // with no matching Buy, since the outer join yields NULL there.
                                comm.CommandText = ("SELECT TOP 1 BuyStock.BuyPrice FROM BuyStock LEFT OUTER JOIN Buy ON BuyStock.BuyNumber = Buy.BuyNumber AND BuyStock.BranchNumber = Buy.BranchNumber WHERE BuyStock.PN = " + productCode.ToString() + " AND Buy.Status IS NULL  ORDER BY Buy.DateTime DESC, Buy.BuyNumber DESC ");
                                dtReader = comm.ExecuteReader();
                                // Reset for each product so a previous product's purchase price
                                // can never be used. findLastBuyPrice records whether any row came
                                // back.
                                buyPriceAll = 0;
                                bool findLastBuyPrice;
                                findLastBuyPrice = false;
                                if (dtReader.Read())
                                {
                                    buyPriceAll = dtReader.GetDecimal(0);
                                    findLastBuyPrice = true;
                                }
                                // Closed before any further statement on this command, as the
                                // connection allows only one open reader at a time.
                                dtReader.Close();
                                // Calculate Formula
                                if (findLastBuyPrice)
                                {
                                    // Calculated formula
                                    PriceLevel1 = buyPriceAll * ((100 + ChangeValue1) / 100);
                                    // The markup is applied to the last purchase price using the
                                    // same percentage arithmetic as mode 1. For example, a
                                    // purchase at 80 with a change value of 25 gives 100, and with
                                    // -10 gives 72.
                                    PriceLevel2 = buyPriceAll * ((100 + ChangeValue2) / 100);
                                    PriceLevel3 = buyPriceAll * ((100 + ChangeValue3) / 100);
                                    PriceLevel4 = buyPriceAll * ((100 + ChangeValue4) / 100);
                                    PriceLevel5 = buyPriceAll * ((100 + ChangeValue5) / 100);
                                    MinPrice = buyPriceAll * ((100 + ChangeValueMP) / 100);
                                }
                                else
                                {
                                    // กรณีนี้ให้ใช้ Cost
                                    if (myClass.bCanUseStockNegative)
                                    {
                                        // Calculated formula
                                        PriceLevel1 = standardCost * ((100 + ChangeValue1) / 100);
                                        // There is no qualifying purchase. If bCanUseStockNegative
                                        // is set, the standard cost becomes the base. Otherwise
                                        // the prices keep the old row values read above, so the
                                        // flagged prices are simply rewritten after clamping and
                                        // rounding.
                                        PriceLevel2 = standardCost * ((100 + ChangeValue2) / 100);
                                        PriceLevel3 = standardCost * ((100 + ChangeValue3) / 100);
                                        PriceLevel4 = standardCost * ((100 + ChangeValue4) / 100);
                                        PriceLevel5 = standardCost * ((100 + ChangeValue5) / 100);
                                        MinPrice = standardCost * ((100 + ChangeValueMP) / 100);
                                    }
                                }
                            }
                            // Get Price from Last Buy and Inc Vat.
                            else if (cbEditPriceType.SelectedIndex == 4)
                            {
                                // Same lookup as mode 3, but it also reads BuyPercentVat so the
                                // VAT can be added before the markup.
                                comm.CommandText = "SELECT TOP 1 BuyStock.BuyPrice,BuyStock.BuyPercentVat FROM BuyStock LEFT OUTER JOIN Buy ON BuyStock.BuyNumber = Buy.BuyNumber AND BuyStock.BranchNumber = Buy.BranchNumber WHERE BuyStock.PN = " + productCode.ToString() + " AND Buy.Status IS NULL  ORDER BY Buy.DateTime DESC, Buy.BuyNumber DESC ";
                                dtReader = comm.ExecuteReader();
                                buyPriceAll = 0;
                                bool findLastBuyPrice;
                                findLastBuyPrice = false;
                                if (dtReader.Read())
                                {
                                    buyPriceAll = dtReader.GetDecimal(0);
                                    percentVat = dtReader.GetDecimal(1);
                                    // Adds the purchase's VAT rate to the price. For example, a
                                    // buy price of 100 at 7 percent becomes 100 × 107/100 = 107.
                                    buyPriceAll = buyPriceAll * ((100 + percentVat) / 100);
                                    // Formatting with the configured decimal-places string and
                                    // parsing back rounds the VAT-inclusive price to that many
                                    // places before the markup is applied.
                                    buyPriceAll = Convert.ToDecimal(buyPriceAll.ToString(myClass.GetDecimalPlacesFormatString()));
                                    findLastBuyPrice = true;
                                }
                                dtReader.Close();
                                if (findLastBuyPrice)
                                {
                                    // Calculated formula
                                    PriceLevel1 = buyPriceAll * ((100 + ChangeValue1) / 100);
                                    // The markup is applied to the VAT-inclusive price. For
                                    // example, 107 with a change value of 10 gives 117.70.
                                    PriceLevel2 = buyPriceAll * ((100 + ChangeValue2) / 100);
                                    PriceLevel3 = buyPriceAll * ((100 + ChangeValue3) / 100);
                                    PriceLevel4 = buyPriceAll * ((100 + ChangeValue4) / 100);
                                    PriceLevel5 = buyPriceAll * ((100 + ChangeValue5) / 100);
                                    MinPrice = buyPriceAll * ((100 + ChangeValueMP) / 100);
                                }
                                else
                                {
                                    // กรณีนี้ให้ใช้ Cost
                                    if (myClass.bCanUseStockNegative)
                                    {
                                        // Calculated formula
                                        PriceLevel1 = standardCost * ((100 + ChangeValue1) / 100);
                                        // The fallback base is the standard cost with no VAT
                                        // added, exactly as in mode 3.
                                        PriceLevel2 = standardCost * ((100 + ChangeValue2) / 100);
                                        PriceLevel3 = standardCost * ((100 + ChangeValue3) / 100);
                                        PriceLevel4 = standardCost * ((100 + ChangeValue4) / 100);
                                        PriceLevel5 = standardCost * ((100 + ChangeValue5) / 100);
                                        MinPrice = standardCost * ((100 + ChangeValueMP) / 100);
                                    }
                                }
                            }
                            // //////////// //
                            // Check Price  //
                            // //////////// //
                            if (PriceLevel1 < 0)
                            {
                                PriceLevel1 = 0;
                            }
                            if (PriceLevel2 < 0)
                            {
                                PriceLevel2 = 0;
                            }
                            if (PriceLevel3 < 0)
                            {
                                PriceLevel3 = 0;
                            }
                            if (PriceLevel4 < 0)
                            {
                                PriceLevel4 = 0;
                            }
                            if (PriceLevel5 < 0)
                            {
                                PriceLevel5 = 0;
                            }
                            if (MinPrice < 0)
                            {
                                MinPrice = 0;
                            }
                            // All six values were clamped to zero above, so rounding never
                            // receives a negative. The rounding combo's index selects the rule
                            // inside RoundingDecimal, and it is applied even to prices that will
                            // not be written.
                            PriceLevel1 = RoundingDecimal(cbRoundingType.SelectedIndex, PriceLevel1);
                            PriceLevel2 = RoundingDecimal(cbRoundingType.SelectedIndex, PriceLevel2);
                            PriceLevel3 = RoundingDecimal(cbRoundingType.SelectedIndex, PriceLevel3);
                            PriceLevel4 = RoundingDecimal(cbRoundingType.SelectedIndex, PriceLevel4);
                            PriceLevel5 = RoundingDecimal(cbRoundingType.SelectedIndex, PriceLevel5);
                            MinPrice = RoundingDecimal(this.cbRoundingType.SelectedIndex, MinPrice);
                            // ////////////////// //
                            // Save Product Price //
                            // ////////////////// //
                            comm.CommandText = "UPDATE Product SET ";
                            // Only prices whose Price-table row has Edit true appear in the SET
                            // list. Unflagged prices keep their database values even though they
                            // were recalculated. Values are embedded as literals formatted by
                            // GetDecimalPlacesFormatString.
                            if (Convert.ToBoolean(this.PriceDataSet.Tables["Price"].Rows[0]["Edit"]))
                            {
                                // Price 1
                                comm.CommandText += "Price1 = " + PriceLevel1.ToString(myClass.GetDecimalPlacesFormatString()) + ",";
                            }
                            if (Convert.ToBoolean(this.PriceDataSet.Tables["Price"].Rows[1]["Edit"]))
                            {
                                // Price 2
                                comm.CommandText += "Price2 = " + PriceLevel2.ToString(myClass.GetDecimalPlacesFormatString()) + ",";
                            }
                            if (Convert.ToBoolean(this.PriceDataSet.Tables["Price"].Rows[2]["Edit"]))
                            {
                                // Price 3
                                comm.CommandText += "Price3 = " + PriceLevel3.ToString(myClass.GetDecimalPlacesFormatString()) + ",";
                            }
                            if (Convert.ToBoolean(this.PriceDataSet.Tables["Price"].Rows[3]["Edit"]))
                            {
                                // Price 4
                                comm.CommandText += "Price4 = " + PriceLevel4.ToString(myClass.GetDecimalPlacesFormatString()) + ",";
                            }
                            if (Convert.ToBoolean(this.PriceDataSet.Tables["Price"].Rows[4]["Edit"]))
                            {
                                // Price 5
                                comm.CommandText += "Price5 = " + PriceLevel5.ToString(myClass.GetDecimalPlacesFormatString()) + ",";
                            }
                            if (Convert.ToBoolean(this.PriceDataSet.Tables["Price"].Rows[5]["Edit"]))
                            {
                                // Min Price
                                comm.CommandText += "MinPrice = " + MinPrice.ToString(myClass.GetDecimalPlacesFormatString()) + ",";
                            }
                            // Every optional SET fragment ends in a comma, and this audit
                            // assignment always follows. The statement is therefore well formed
                            // whichever flags are set. UONumber gets the login number and UTime
                            // the server time.
                            comm.CommandText = comm.CommandText + "UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE PN = " + productCode.ToString();
                            comm.ExecuteNonQuery();
                        }
                        // ////////////////////// //
                        // Save Product NumPrice  //
                        // ////////////////////// //
                        if (this.cbEditNumPrice.Checked)
                        {
                            // Get NumPrice
                            NumPriceLevel2 = Convert.ToDecimal(this.NumPriceDataSet.Tables["NumPrice"].Rows[0]["Number"]);
                            // Rows 0 to 3 of the NumPrice table map to NumPrice2 to NumPrice5. The
                            // same four values go to every selected product.
                            NumPriceLevel3 = Convert.ToDecimal(this.NumPriceDataSet.Tables["NumPrice"].Rows[1]["Number"]);
                            NumPriceLevel4 = Convert.ToDecimal(this.NumPriceDataSet.Tables["NumPrice"].Rows[2]["Number"]);
                            NumPriceLevel5 = Convert.ToDecimal(this.NumPriceDataSet.Tables["NumPrice"].Rows[3]["Number"]);
                            // Save NumPrice
                            comm.CommandText = "UPDATE Product SET NumPrice2 = " + NumPriceLevel2.ToString(myClass.GetDecimalPlacesFormatString()) + ",NumPrice3 = " + NumPriceLevel3.ToString(myClass.GetDecimalPlacesFormatString()) + ",NumPrice4 = " + NumPriceLevel4.ToString(myClass.GetDecimalPlacesFormatString()) + ",NumPrice5 = " + NumPriceLevel5.ToString(myClass.GetDecimalPlacesFormatString()) + ",UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE PN = " + productCode.ToString();
                            // This update runs before the volume update below. If a volume is also
                            // chosen, that later statement overwrites these four columns with
                            // zeros for the same product.
                            comm.ExecuteNonQuery();
                        }
                        // ////////////////////// //
                        // Save Product DiscountP //
                        // ////////////////////// //
                        if (this.cbEditMemberDiscount.Checked)
                        {
                            // The three discount strings go in as parameters, while the numeric
                            // percents computed during validation are embedded as formatted
                            // literals. All six columns are written together, so the string and
                            // numeric forms stay paired.
                            comm.Parameters.AddWithValue("@MDiscountP1String", discountP1String);
                            comm.Parameters.AddWithValue("@MDiscountP2String", discountP2String);
                            comm.Parameters.AddWithValue("@MDiscountP3String", discountP3String);
                            comm.CommandText = "UPDATE Product SET MDiscountP1String = @MDiscountP1String,MDiscountP1 = " + discountP1.ToString(myClass.GetDecimalPlacesFormatString()) + ",MDiscountP2String = @MDiscountP2String,MDiscountP2 = " + discountP2.ToString(myClass.GetDecimalPlacesFormatString()) + ",MDiscountP3String = @MDiscountP3String,MDiscountP3 = " + discountP3.ToString(myClass.GetDecimalPlacesFormatString()) + ",UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE PN = " + productCode.ToString();
                            comm.ExecuteNonQuery();
                        }
                        // ///////////// //
                        // Save Points   //
                        // ///////////// //
                        if (this.cbEditPoint.Checked)
                        {
                            // The point text is parsed for each product. If it cannot be
                            // converted, the exception reaches the catch below and the whole
                            // transaction is abandoned.
                            comm.Parameters.AddWithValue("@Point", Convert.ToDecimal(this.tbPoint.Text));
                            comm.CommandText = "UPDATE Product SET Point = @Point,UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE PN = " + productCode.ToString();
                            comm.ExecuteNonQuery();
                        }
                        // ///////////// //
                        // Save GroupID  //
                        // ///////////// //
                        if (this.cbEditProductGroup.Checked)
                        {
                            // The group is written from SelectedValue with no NULL case, unlike
                            // color and size below.
                            comm.CommandText = "UPDATE Product SET GroupID = " + this.cbProductGroup.SelectedValue.ToString() + ",UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE PN = " + productCode.ToString();
                            comm.ExecuteNonQuery();
                        }
                        // ////////////////////// //
                        // Save Main Supplier ID  //
                        // ////////////////////// //
                        if (this.cbEditMainSupplier.Checked)
                        {
                            comm.CommandText = "UPDATE Product SET ";
                            // Empty supplier text stores NULL rather than an empty string.
                            // Otherwise the text goes in as a parameter. Comment and PicName below
                            // follow the same rule.
                            if (this.tbMainSupplier.Text == "")
                            {
                                comm.CommandText += "MainSupplier = NULL,";
                            }
                            else
                            {
                                comm.Parameters.AddWithValue("@MainSupplier", this.tbMainSupplier.Text);
                                comm.CommandText = comm.CommandText + "MainSupplier = @MainSupplier,";
                            }
                            comm.CommandText = comm.CommandText + "UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE PN = " + productCode.ToString();
                            comm.ExecuteNonQuery();
                        }
                        // ///////////// //
                        // Save BrandID  //
                        // ///////////// //
                        if (this.cbEditBrand.Checked)
                        {
                            // Brand, like group, is written from SelectedValue with no NULL case.
                            comm.CommandText = "UPDATE Product SET BrandID = " + this.cbBrand.SelectedValue.ToString() + ",UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE PN = " + productCode.ToString();
                            comm.ExecuteNonQuery();
                        }
                        // //////////////////// //
                        // Save Standard Cost  //
                        // //////////////////// //
                        if (this.cbEditStandardCost.Checked)
                        {
                            // Uses the cost already parsed for this product above, so the saved
                            // cost matches the fallback base used in the price modes.
                            comm.Parameters.AddWithValue("@StandardCost", standardCost);
                            comm.CommandText = "UPDATE Product SET StandardCost = @StandardCost,UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE PN = " + productCode.ToString();
                            comm.ExecuteNonQuery();
                        }
                        // //////////////////// //
                        // Save Gross Weight   //
                        // //////////////////// //
                        if (this.cbEditGrossWeight.Checked)
                        {
                            // The weight text is parsed for each product. A conversion failure
                            // aborts the whole transaction through the catch below.
                            comm.Parameters.AddWithValue("@GrossWeight", Convert.ToDecimal(this.tbGrossWeight.Text));
                            comm.CommandText = "UPDATE Product SET GrossWeight = @GrossWeight,UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE PN = " + productCode.ToString();
                            comm.ExecuteNonQuery();
                        }
                        // //////////////////// //
                        // Save Location       //
                        // //////////////////// //
                        if (this.cbEditLocation.Checked)
                        {
                            bool bHaveLocationOld;
                            bHaveLocationOld = false;
                            // Locations are kept per branch in ProductLocation, keyed by
                            // BranchNumber and PN. This lookup only tests whether the current
                            // branch already has a row for the product.
                            comm.CommandText = "SELECT CONumber FROM ProductLocation WHERE BranchNumber = " + myClass.BranchNumber.ToString() + " AND PN = " + productCode.ToString();
                            dtReader = comm.ExecuteReader();
                            // Only the presence of a row matters, so the reader is never advanced.
                            if (dtReader.HasRows)
                            {
                                bHaveLocationOld = true;
                            }
                            // Closed before the UPDATE or INSERT that follows runs on the same
                            // command.
                            dtReader.Close();
                            // Update Location
                            if (bHaveLocationOld)
                            {
                                comm.CommandText = "UPDATE ProductLocation SET ";
                                // When a row exists, it is updated to the new text, or to NULL
                                // when the text box is empty. The row itself is kept either way.
                                if (this.tbLocation.Text != "")
                                {
                                    comm.Parameters.AddWithValue("@Location", this.tbLocation.Text);
                                    comm.CommandText = comm.CommandText + "Location = @Location,";
                                }
                                else
                                {
                                    comm.CommandText += "Location = NULL,";
                                }
                                comm.CommandText = comm.CommandText + "UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE BranchNumber = " + myClass.BranchNumber.ToString() + " AND PN = " + productCode.ToString();
                                comm.ExecuteNonQuery();
                            }
                            else
                            {
                                // Without an existing row, a new one is inserted only when there
                                // is text. Clearing a location that was never set creates nothing.
                                // CONumber and UONumber both receive the login number.
                                if (this.tbLocation.Text != "")
                                {
                                    comm.Parameters.AddWithValue("@Location", this.tbLocation.Text);
                                    comm.CommandText = "INSERT INTO ProductLocation(BranchNumber,PN,Location,CONumber,UONumber,CTime,UTime) Values(" + myClass.BranchNumber.ToString() + "," + productCode.ToString() + ",@Location," + lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                    comm.ExecuteNonQuery();
                                }
                            }
                        }
                        // //////////////////// //
                        // Savel Comment       //
                        // //////////////////// //
                        if (this.cbEditComment.Checked)
                        {
                            comm.CommandText = "UPDATE Product SET ";
                            // Empty comment text stores NULL. Non-empty text is passed as a
                            // parameter.
                            if (this.tbComment.Text == "")
                            {
                                comm.CommandText += "Comment = NULL,";
                            }
                            else
                            {
                                comm.Parameters.AddWithValue("@Comment", this.tbComment.Text);
                                comm.CommandText = comm.CommandText + "Comment = @Comment,";
                            }
                            comm.CommandText = comm.CommandText + "UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE PN = " + productCode.ToString();
                            comm.ExecuteNonQuery();
                        }
                        // //////////////////// //
                        // Product Color     //
                        // //////////////////// //
                        if (this.cbEditProductColor.Checked)
                        {
                            comm.CommandText = "UPDATE Product SET ";
                            // Index 0 (the first list entry) stores NULL, and any other entry
                            // stores its SelectedValue. Size and volume below follow the same
                            // rule.
                            if (this.cbProductColor.SelectedIndex > 0)
                            {
                                comm.CommandText = comm.CommandText + "ColorID = " + this.cbProductColor.SelectedValue.ToString() + ",";
                            }
                            else
                            {
                                comm.CommandText += "ColorID = NULL,";
                            }
                            comm.CommandText = comm.CommandText + "UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE PN = " + productCode.ToString();
                            comm.ExecuteNonQuery();
                        }
                        // //////////////////// //
                        // ProductSize     //
                        // //////////////////// //
                        if (this.cbEditProductSize.Checked)
                        {
                            comm.CommandText = "UPDATE Product SET ";
                            if (this.cbProductSize.SelectedIndex > 0)
                            {
                                comm.CommandText = comm.CommandText + "SizeID = " + this.cbProductSize.SelectedValue.ToString() + ",";
                            }
                            else
                            {
                                comm.CommandText += "SizeID = NULL,";
                            }
                            comm.CommandText = comm.CommandText + "UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE PN = " + productCode.ToString();
                            comm.ExecuteNonQuery();
                        }
                        // //////////////////// //
                        // PrinterID     //
                        // //////////////////// //
                        if (this.cbEditPrinterID.Checked)
                        {
                            comm.CommandText = "UPDATE Product SET ";
                            if (this.cbPrinterID.SelectedIndex > 0)
                            {
                                // PrinterID stores the list position itself, not a SelectedValue,
                                // with index 0 meaning NULL. The grid refresh below uses the same
                                // index.
                                comm.CommandText = comm.CommandText + "PrinterID = " + this.cbPrinterID.SelectedIndex.ToString() + ",";
                            }
                            else
                            {
                                comm.CommandText += "PrinterID = NULL,";
                            }
                            comm.CommandText = comm.CommandText + "UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE PN = " + productCode.ToString();
                            comm.ExecuteNonQuery();
                        }
                        // //////////////////// //
                        // Vat Status     //
                        // //////////////////// //
                        if (this.cbEditVatStatus.Checked)
                        {
                            // VatStatus stores the combo's SelectedIndex directly. The refresh
                            // treats index 0 as false and any other index as true.
                            comm.CommandText = "UPDATE Product SET VatStatus = " + this.cbVatStatus.SelectedIndex.ToString() + ",UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE PN = " + productCode.ToString();
                            comm.ExecuteNonQuery();
                        }
                        // //////////////////// //
                        // ProductVolume     //
                        // //////////////////// //
                        if (this.cbEditProductVolume.Checked)
                        {
                            comm.CommandText = "UPDATE Product SET ";
                            if (this.cbProductVolume.SelectedIndex > 0)
                            {
                                // Choosing a volume also resets NumPrice2 to NumPrice5 to 0, while
                                // clearing the volume leaves them as they are. The refresh reads
                                // them back, so the grid shows those zeros.
                                comm.CommandText = comm.CommandText + "VolumeID = " + this.cbProductVolume.SelectedValue.ToString() + ",NumPrice2 = 0,NumPrice3 = 0,NumPrice4 = 0,NumPrice5 = 0,";
                            }
                            else
                            {
                                comm.CommandText += "VolumeID = NULL,";
                            }
                            comm.CommandText = comm.CommandText + "UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE PN = " + productCode.ToString();
                            comm.ExecuteNonQuery();
                        }
                        // //////////////////// //
                        // HotProduct     //
                        // //////////////////// //
                        if (this.cbEditHotProduct.Checked)
                        {
                            comm.CommandText = "UPDATE Product SET ";
                            // The checkbox state is stored as 1 or 0.
                            if (this.cbHotProduct.Checked)
                            {
                                comm.CommandText += "HotProduct = 1,";
                            }
                            else
                            {
                                comm.CommandText += "HotProduct = 0,";
                            }
                            comm.CommandText = comm.CommandText + "UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE PN = " + productCode.ToString();
                            comm.ExecuteNonQuery();
                        }
                        // //////////////////// //
                        // PicName     //
                        // //////////////////// //
                        if (this.cbEditPicName.Checked)
                        {
                            comm.CommandText = "UPDATE Product SET ";
                            // The picture name comes from a label's text. An empty label stores
                            // NULL.
                            if (this.lbPicName.Text == "")
                            {
                                comm.CommandText += "PicName = NULL,";
                            }
                            else
                            {
                                comm.Parameters.AddWithValue("@PicName", this.lbPicName.Text);
                                comm.CommandText = comm.CommandText + "PicName = @PicName,";
                            }
                            comm.CommandText = comm.CommandText + "UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE PN = " + productCode.ToString();
                            comm.ExecuteNonQuery();
                        }
                        // //////////////////// //
                        // ShowOnWeb     //
                        // //////////////////// //
                        if (this.cbEditShowOnWeb.Checked)
                        {
                            // Like VatStatus, ShowOnWeb stores the combo's SelectedIndex.
                            comm.CommandText = "UPDATE Product SET ShowOnWeb = " + this.cbShowOnWeb.SelectedIndex.ToString() + ",UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE PN = " + productCode.ToString();
                            comm.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception ep)
                {
                    // Any exception from a statement or a conversion ends the loop at that
                    // product. Commit below runs only while bError is true, so none of the
                    // products' changes are committed, and the transaction is disposed in the
                    // cleanup branch.
                    bError = false;
                    strError = ep.Message;
                }
            }
            if (bError)
            {
                // Makes every selected product's changes permanent together. sqlTrans is then set
                // to null so the cleanup branch never touches a committed transaction.
                sqlTrans.Commit();
                sqlTrans = null;
                // ************************* //
                // Refresh Product Grid
                // ************************* //
                decimal point = 0;
                // The refresh values are gathered once from the controls because they are
                // identical for every selected product.
                long groupID = 0;
                string groupName = "";
                long brandID = 0;
                string brandName = "";
                string mainSupplier = "";
                decimal grossWeight = 0;
                string location = "";
                string comment = "";
                long colorID = 0;
                string colorName = "";
                long sizeID = 0;
                string sizeName = "";
                long printerID = 0;
                long volumeID = 0;
                string volumeName = "";
                // Get values from controls
                point = Convert.ToDecimal(this.tbPoint.Text);
                // Every control is read here, whether or not its edit box is checked. These
                // conversions therefore need convertible contents even for fields that are not
                // being edited. The loop below decides per field whether to apply the value.
                groupID = Convert.ToInt32(this.cbProductGroup.SelectedValue);
                // Index 0 is treated as "no selection", so the name shown is blank while the ID is
                // still taken from SelectedValue. Brand, color, size and volume follow the same
                // rule.
                if (this.cbProductGroup.SelectedIndex != 0)
                {
                    groupName = this.cbProductGroup.Text;
                }
                else
                {
                    groupName = "";
                }
                brandID = Convert.ToInt32(this.cbBrand.SelectedValue);
                if (this.cbBrand.SelectedIndex != 0)
                {
                    brandName = this.cbBrand.Text;
                }
                else
                {
                    brandName = "";
                }
                mainSupplier = this.tbMainSupplier.Text;
                // Overwrites the per-product cost with the text box value. It reaches the grid
                // only when the cost edit is checked, which is the case where that value was
                // saved.
                standardCost = Convert.ToDecimal(this.tbStandardCost.Text);
                grossWeight = Convert.ToDecimal(this.tbGrossWeight.Text);
                location = this.tbLocation.Text;
                comment = this.tbComment.Text;
                colorID = Convert.ToInt32(this.cbProductColor.SelectedValue);
                if (this.cbProductColor.SelectedIndex != 0)
                {
                    colorName = this.cbProductColor.Text;
                }
                else
                {
                    colorName = "";
                }
                sizeID = Convert.ToInt32(this.cbProductSize.SelectedValue);
                if (this.cbProductSize.SelectedIndex != 0)
                {
                    sizeName = this.cbProductSize.Text;
                }
                else
                {
                    sizeName = "";
                }
                // Mirrors the write: the printer ID is the list index, not a bound value.
                printerID = this.cbPrinterID.SelectedIndex;
                volumeID = Convert.ToInt32(this.cbProductVolume.SelectedValue);
                if (this.cbProductVolume.SelectedIndex != 0)
                {
                    volumeName = this.cbProductVolume.Text;
                }
                else
                {
                    volumeName = "";
                }
                // Update rows of the product grid
                for (count = 0; count <= (fParent.dtGProduct.SelectedItems.Count - 1); count++)
                {
                    // Walks the same selection with the same row mapping as the write loop, so
                    // each grid row is refreshed for the PN that was saved.
                    drEdit = fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(fParent.dtGProduct.SelectedItems[(int)count].Position).RowIndex];
                    productCode = Convert.ToInt32(drEdit["PN"]);
                    // Read saved prices and discounts
                    comm.CommandText = "SELECT Product.Price1,Product.Price2,Product.Price3,Product.Price4,Product.Price5,Product.MinPrice,Product.NumPrice2,Product.NumPrice3,Product.NumPrice4,Product.NumPrice5,RTRIM(Product.MDiscountP1String) AS 'MDiscountP1String',Product.MDiscountP1,RTRIM(Product.MDiscountP2String) AS 'MDiscountP2String',Product.MDiscountP2,RTRIM(Product.MDiscountP3String) AS 'MDiscountP3String',Product.MDiscountP3 FROM Product WHERE Product.PN = " + productCode.ToString();
                    // Prices, quantity prices and discounts are re-read from the database for
                    // every selected product, whichever fields were edited. The grid therefore
                    // shows the stored rounded prices and any NumPrice zeros from a volume edit.
                    // The string columns are trimmed by RTRIM in SQL and again by TrimEnd here.
                    dtReader = comm.ExecuteReader();
                    if (dtReader.Read())
                    {
                        // Ordinals are looked up by column alias, so the order of columns in the
                        // SELECT can change without breaking these reads.
                        columnIndex = dtReader.GetOrdinal("Price1");
                        PriceLevel1 = dtReader.GetDecimal(columnIndex);
                        columnIndex = dtReader.GetOrdinal("Price2");
                        PriceLevel2 = dtReader.GetDecimal(columnIndex);
                        columnIndex = dtReader.GetOrdinal("Price3");
                        PriceLevel3 = dtReader.GetDecimal(columnIndex);
                        columnIndex = dtReader.GetOrdinal("Price4");
                        PriceLevel4 = dtReader.GetDecimal(columnIndex);
                        columnIndex = dtReader.GetOrdinal("Price5");
                        PriceLevel5 = dtReader.GetDecimal(columnIndex);
                        columnIndex = dtReader.GetOrdinal("MinPrice");
                        MinPrice = dtReader.GetDecimal(columnIndex);
                        columnIndex = dtReader.GetOrdinal("NumPrice2");
                        NumPriceLevel2 = dtReader.GetDecimal(columnIndex);
                        columnIndex = dtReader.GetOrdinal("NumPrice3");
                        NumPriceLevel3 = dtReader.GetDecimal(columnIndex);
                        columnIndex = dtReader.GetOrdinal("NumPrice4");
                        NumPriceLevel4 = dtReader.GetDecimal(columnIndex);
                        columnIndex = dtReader.GetOrdinal("NumPrice5");
                        NumPriceLevel5 = dtReader.GetDecimal(columnIndex);
                        columnIndex = dtReader.GetOrdinal("MDiscountP1String");
                        // A discount string read with GetString must not be NULL in the database,
                        // because GetString throws on a NULL column value.
                        discountP1String = dtReader.GetString(columnIndex).TrimEnd();
                        columnIndex = dtReader.GetOrdinal("MDiscountP1");
                        discountP1 = dtReader.GetDecimal(columnIndex);
                        columnIndex = dtReader.GetOrdinal("MDiscountP2String");
                        discountP2String = dtReader.GetString(columnIndex).TrimEnd();
                        columnIndex = dtReader.GetOrdinal("MDiscountP2");
                        discountP2 = dtReader.GetDecimal(columnIndex);
                        columnIndex = dtReader.GetOrdinal("MDiscountP3String");
                        discountP3String = dtReader.GetString(columnIndex).TrimEnd();
                        columnIndex = dtReader.GetOrdinal("MDiscountP3");
                        discountP3 = dtReader.GetDecimal(columnIndex);
                    }
                    dtReader.Close();
                    // These sixteen columns are always overwritten with the values just read, so
                    // the grid matches the database even for fields that were not edited.
                    drEdit["Price1"] = PriceLevel1;
                    drEdit["Price2"] = PriceLevel2;
                    drEdit["Price3"] = PriceLevel3;
                    drEdit["Price4"] = PriceLevel4;
                    drEdit["Price5"] = PriceLevel5;
                    drEdit["MinPrice"] = MinPrice;
                    drEdit["NumPrice2"] = NumPriceLevel2;
                    drEdit["NumPrice3"] = NumPriceLevel3;
                    drEdit["NumPrice4"] = NumPriceLevel4;
                    drEdit["NumPrice5"] = NumPriceLevel5;
                    drEdit["MDiscountP1String"] = discountP1String;
                    drEdit["MDiscountP1"] = discountP1;
                    drEdit["MDiscountP2String"] = discountP2String;
                    drEdit["MDiscountP2"] = discountP2;
                    drEdit["MDiscountP3String"] = discountP3String;
                    drEdit["MDiscountP3"] = discountP3;
                    // The remaining columns change only when their edit box is checked. Names go
                    // to the display columns (GroupName, BrandName, ProductColorName and so on)
                    // alongside the IDs.
                    if (this.cbEditProductGroup.Checked)
                    {
                        drEdit["GroupID"] = groupID;
                        drEdit["GroupName"] = groupName;
                    }
                    if (this.cbEditBrand.Checked)
                    {
                        drEdit["BrandID"] = brandID;
                        drEdit["BrandName"] = brandName;
                    }
                    if (this.cbEditPoint.Checked)
                    {
                        drEdit["Point"] = point;
                    }
                    if (this.cbEditMainSupplier.Checked)
                    {
                        drEdit["MainSupplier"] = mainSupplier;
                    }
                    if (this.cbEditStandardCost.Checked)
                    {
                        drEdit["StandardCost"] = standardCost;
                    }
                    if (this.cbEditGrossWeight.Checked)
                    {
                        drEdit["GrossWeight"] = grossWeight;
                    }
                    if (this.cbEditLocation.Checked)
                    {
                        drEdit["Location"] = location;
                    }
                    if (this.cbEditComment.Checked)
                    {
                        drEdit["Comment"] = comment;
                    }
                    if (this.cbEditProductColor.Checked)
                    {
                        drEdit["ColorID"] = colorID;
                        drEdit["ProductColorName"] = colorName;
                    }
                    if (this.cbEditProductSize.Checked)
                    {
                        drEdit["SizeID"] = sizeID;
                        drEdit["ProductSizeName"] = sizeName;
                    }
                    if (this.cbEditPrinterID.Checked)
                    {
                        // A printer index of 0 is shown as DBNull, matching the NULL stored in the
                        // database.
                        if (printerID > 0)
                        {
                            drEdit["PrinterID"] = printerID;
                        }
                        else
                        {
                            drEdit["PrinterID"] = DBNull.Value;
                        }
                    }
                    if (this.cbEditVatStatus.Checked)
                    {
                        // Index 0 maps to false and any other index to true. ShowOnWeb below
                        // follows the same mapping.
                        if (this.cbVatStatus.SelectedIndex == 0)
                        {
                            drEdit["VatStatus"] = false;
                        }
                        else
                        {
                            drEdit["VatStatus"] = true;
                        }
                    }
                    if (this.cbEditProductVolume.Checked)
                    {
                        // The check uses the bound volume ID rather than the index. A zero ID
                        // clears both the ID and its name to DBNull.
                        if (volumeID != 0)
                        {
                            drEdit["VolumeID"] = volumeID;
                            drEdit["ProductVolumeName"] = volumeName;
                        }
                        else
                        {
                            drEdit["VolumeID"] = DBNull.Value;
                            drEdit["ProductVolumeName"] = DBNull.Value;
                        }
                    }
                    if (this.cbEditHotProduct.Checked)
                    {
                        if (this.cbHotProduct.Checked)
                        {
                            drEdit["HotProduct"] = 1;
                        }
                        else
                        {
                            drEdit["HotProduct"] = 0;
                        }
                    }
                    // The grid's UOName receives the login number as text, and UTime receives the
                    // client time captured at the start, while the database holds the server's
                    // time.
                    drEdit["UOName"] = lLoginONumber.ToString();
                    drEdit["UTime"] = dtNow;
                    if (this.cbEditPicName.Checked)
                    {
                        drEdit["PicName"] = this.lbPicName.Text;
                    }
                    if (this.cbEditShowOnWeb.Checked)
                    {
                        if (this.cbShowOnWeb.SelectedIndex == 0)
                        {
                            drEdit["ShowOnWeb"] = false;
                        }
                        else
                        {
                            drEdit["ShowOnWeb"] = true;
                        }
                    }
                }
                // Runs after all rows have been updated, so column widths fit the new contents.
                fParent.dtGProduct.AutoSizeColumns();
            }
            else
            {
                // Reached on a failed check, a declined confirmation, a failed open or an
                // exception in the write loop. Only the last case leaves a transaction, and
                // disposing an uncommitted SqlTransaction rolls it back, so no product keeps
                // partial changes.
                if (sqlTrans != null)
                {
                    sqlTrans.Dispose();
                    sqlTrans = null;
                }
            }
            // Close Connection
            conn.Close();
            // Cursor Default
            Cursor = Cursors.Default;
            // Save Edit Price
            SaveProductEditPriceToFile();
            // ShowMessage
            if (bError)
            {
                // By this point the connection is closed, the cursor reset and
                // SaveProductEditPriceToFile called. All three happen on every path, including a
                // declined confirmation or an error.
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickEditSuccess", out m_strFormLangObjectText, out m_fFormLangFont);
                MessageBox.Show(m_strFormLangObjectText, "Done", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Setting DialogResult to OK before Close tells the caller the edit was applied
                // and committed.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // An empty message means the user declined the confirmation. Nothing is shown, and
                // the form stays open with its entries intact.
                if (strError != "")
                {
                    MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
    }

}

/*
 * Handles keyed-in product entries on the purchase form in two paths. AddProductCodeToPreBuyD
 * looks up a product by exact code and checks its decimal-quantity rule. It then either merges the
 * quantity into an existing line or appends a new line, keeping the BuyD and Product tables in
 * step by Item number. AutoInputSet reads the set-entry box and handles "+n" quantity commands.
 * Otherwise it tries barcode lookup, then product-code lookup, then a name search that opens a
 * picker dialog, stopping at the first that takes the input. The text-box handlers style the boxes
 * on focus, filter keystrokes and keep the quantity box at a valid non-zero number.
 */
#region Using Derectives
using System;
using System.IO.Ports;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Microsoft.Win32;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
#endregion

namespace ZenviTra
{
    public partial class fBuy : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true, with an empty message, when no product has the code in tbAutoInput, so a
        /// caller can try another lookup. Returns false when the input was consumed: with an empty
        /// message after a line was added or merged, or with a message when it was rejected. The
        /// connection is opened here and closed before returning.
        /// </summary>
        private bool AddProductCodeToPreBuyD(out string ErrorMessage)
        {
            SqlConnection Connection1 = new SqlConnection(myClass.ConnectionString);
            SqlCommand Command1 = Connection1.CreateCommand();
            SqlDataReader DataReader1;

            DateTime dCTime = System.DateTime.Now;
            long PN = 0;
            decimal Number = 1;
            int iItem = 1;
            string ProductCode = "";
            string Barcode = "";
            string Name = "";
            string LUnit = "";
            string SUnit = "";
            decimal SellPrice = 0, PriceBD = 0;
            decimal DiscountCash = 0;
            bool IsFound = false;
            DataRow[] rows = null;

            long lSupplierNumberTemp = 0;
            decimal PriceLine = 0;
            decimal DiscountP = 0;
            decimal SumPrice = 0;
            bool bAllowDecimal = false;
            decimal InputNumber = 0;
            int iFField = 0;
            string ProductColorName = "";
            string ProductSizeName = "";
            long lsaItem = 0;
            // Starts as zero printed in the app's decimal format; a new line keeps this text
            // unless a last buy price or an existing line supplies another.
            string DiscountPString = DiscountCash.ToString(myClass.GetDecimalPlacesFormatString());
            decimal decNumberIsInteger;
            decNumberIsInteger = 1;

            // The supplier is copied once, so the last-price query below filters on the supplier
            // selected when this call began.
            lSupplierNumberTemp = lSupplierNumber;
            // The quantity comes from tbNumber and must already hold parseable decimal text, which
            // Convert.ToDecimal requires.
            InputNumber = System.Convert.ToDecimal(tbNumber.Text);

            ErrorMessage = "";

            Connection1.Open();

            // Sorting by Item descending puts the highest line number first, so the next new line
            // is one past it. For example, existing items 1, 2 and 5 give iItem 6, and an empty
            // table gives 1.
            rows = BuyDDataSet.Tables["BuyD"].Select("", "Item DESC");

            iItem = 1;
            if (rows.Length != 0)
            {
                iItem = 1 + System.Convert.ToInt32(rows[0]["Item"]);
            }

            // Color and size are left-joined, so a product without them still matches and those
            // columns read as NULL.
            Command1.CommandText = "SELECT Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',"
            + "RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',"
            + "RTRIM(Product.SUnit) AS 'SUnit',Product.Price1,CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal' "
            + "FROM Product "
            + "LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID "
            + "LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID "
            + @"WHERE ProductCode = @ProductCode";
            // The typed code is passed as a parameter rather than pasted into the SQL text.
            Command1.Parameters.AddWithValue("@ProductCode", tbAutoInput.Text);
            DataReader1 = Command1.ExecuteReader();
            // If several products share the code, each row overwrites the variables, so the last
            // row read supplies the values.
            while (DataReader1.Read())
            {
                iFField = DataReader1.GetOrdinal("PN");
                PN = DataReader1.GetInt32(iFField);
                iFField = DataReader1.GetOrdinal("ProductCode");
                ProductCode = "";
                if (!DataReader1.IsDBNull(iFField))
                {
                    ProductCode = DataReader1.GetString(iFField).TrimEnd();
                }
                iFField = DataReader1.GetOrdinal("Barcode");
                Barcode = "";
                if (!DataReader1.IsDBNull(iFField))
                {
                    Barcode = DataReader1.GetString(iFField).TrimEnd();
                }
                iFField = DataReader1.GetOrdinal("Name");
                Name = DataReader1.GetString(iFField).TrimEnd();
                iFField = DataReader1.GetOrdinal("ProductColorName");
                if (!DataReader1.IsDBNull(iFField))
                {
                    ProductColorName = DataReader1.GetString(iFField).TrimEnd();
                }
                else
                {
                    ProductColorName = "";
                }
                iFField = DataReader1.GetOrdinal("ProductSizeName");
                if (!DataReader1.IsDBNull(iFField))
                {
                    ProductSizeName = DataReader1.GetString(iFField).TrimEnd();
                }
                else
                {
                    ProductSizeName = "";
                }
                iFField = DataReader1.GetOrdinal("SUnit");
                SUnit = DataReader1.GetString(iFField).TrimEnd();

                // The large unit is taken to be the same as the stock unit, which is why
                // NumSPerLUnit is written as 1 on new lines.
                LUnit = SUnit;

                iFField = DataReader1.GetOrdinal("Price1");
                SellPrice = DataReader1.GetDecimal(iFField);
                iFField = DataReader1.GetOrdinal("AllowDecimal");
                bAllowDecimal = DataReader1.GetBoolean(iFField);
                IsFound = true;
            }
            DataReader1.Close();

            // No product matched: IsFound is flipped to true so the caller sees "not handled"
            // rather than an error.
            if (!IsFound)
            {
                IsFound = true;
                ErrorMessage = "";
            }
            else
            {
                if (IsFound)
                {
                    // A product that disallows decimals rejects a fractional quantity; for
                    // example, 2.5 is refused while 2 passes.
                    if (!bAllowDecimal)
                    {
                        if (!myClass.IsInteger(InputNumber))
                        {
                            IsFound = false;
                            ErrorMessage = "สินค้า PN = " + PN.ToString() + "\nชื่อ = " + Name
                            + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนที่ป้อนมา = "
                            + InputNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " เป็นเลขทศนิยม\nไม่สามารถเพิ่มรายการได้!";

                        }
                    }
                }

                // Every line for one PN must share one AllowDecimal flag. Any existing BuyD line
                // for this PN whose flag differs from the product's current flag blocks the add.
                if (IsFound)
                {
                    if (bAllowDecimal)
                    {
                        rows = BuyDDataSet.Tables["BuyD"].Select("PN = " + PN.ToString() + " AND AllowDecimal = false");
                    }
                    else
                    {
                        rows = BuyDDataSet.Tables["BuyD"].Select("PN = " + PN.ToString() + " AND AllowDecimal = true");
                    }
                    if (rows.Length != 0)
                    {
                        IsFound = false;
                        ErrorMessage = "สินค้า PN = " + PN.ToString() + "\nชื่อ = " + Name
                        + "\nมีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\nไม่สามารถเพิ่มรายการได้!";
                    }
                }

                if (IsFound)
                {
                    if ((!bAllowDecimal) && (!myClass.IsInteger(Number)))
                    {
                        IsFound = false;
                        ErrorMessage = "สินค้า PN = " + PN.ToString() + "\nชื่อ = " + Name
                        + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่หน่วยของ barcode ที่ป้อนคือ " + LUnit
                        + " = " + Number.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + SUnit
                        + "\nซึ่งเป็นทศนิยม จึงไม่สามารถเพิ่มรายการได้!";
                    }
                }

                if (IsFound)
                {
                    // lsaItem stays 0 unless a line to merge into is found; 0 means append a new
                    // line.
                    lsaItem = 0; 

                    // Mode 0 merges only into the line added last, when it has the same PN and
                    // unit. Mode 2 merges into any top-level line (SItem 0) with the same PN and
                    // unit. Any other value always appends a new line.
                    if (iBuySumSameBarcode == 0)
                    {
                        if (iItem > 1)
                        {
                            // iItem - 1 is the highest line number in use, so that line is the
                            // last one added, whatever gaps exist in the numbering.
                            rows = ProductDataSet.Tables["Product"].Select("Item=" + (iItem - 1).ToString());
                            if ((rows.Length != 0)
                            && (System.Convert.ToInt32(rows[0]["PN"]) == PN)
                            && (System.Convert.ToString(rows[0]["LUnit"]).TrimEnd() == LUnit))
                            {
                                lsaItem = iItem - 1;
                            }
                        }
                    }
                    else if (iBuySumSameBarcode == 2)
                    {
                        // SItem = 0 limits the match to main lines, so sub-lines are never merged
                        // into.
                        rows = BuyDDataSet.Tables["BuyD"].Select("PN = " + PN.ToString()
                            + " AND LUnit = '" + LUnit + "'"
                            + " AND SItem = 0");
                        if (rows.Length != 0)
                        {
                            lsaItem = System.Convert.ToInt32(rows[0]["Item"]);
                        }
                    }

                    // Merging keeps the stored price and discounts of the existing line, raises
                    // its quantity and recomputes the totals in both tables.
                    if (lsaItem > 0)
                    {
                        rows = BuyDDataSet.Tables["BuyD"].Select("Item=" + lsaItem.ToString());
                        if (rows.Length != 0)
                        {
                            // The new quantity is the existing line's quantity plus the typed one;
                            // for example, 3 already on the line plus 2 typed gives 5.
                            Number = System.Convert.ToDecimal(rows[0]["Number"]);
                            Number = Number + InputNumber;
                            PriceBD = System.Convert.ToDecimal(rows[0]["PriceBD"]);
                            DiscountPString = System.Convert.ToString(rows[0]["DiscountPString"]).TrimEnd();
                            DiscountP = myClass.GetRealDiscountPercentFromString(DiscountPString);
                            DiscountCash = System.Convert.ToDecimal(rows[0]["DiscountCash"]);
                            // The net unit price applies the percent discount first, then
                            // subtracts the cash discount. For example, PriceBD 200, 10% and 5
                            // cash give 200 × 0.9 − 5 = 175, and 5 units give SumPrice 875.
                            PriceLine = PriceBD * ((100 - DiscountP) / 100) - DiscountCash;
                            // When iCalculateAccurateSumPriceLine is 0 the unit price is rounded
                            // before multiplying, otherwise only the total is rounded. With two
                            // decimal places, 8.74125 × 10 gives 87.40 when rounded first and
                            // 87.41 otherwise.
                            if (iCalculateAccurateSumPriceLine == 0)
                            {
                                PriceLine = System.Convert.ToDecimal(PriceLine.ToString(myClass.GetDecimalPlacesFormatString()));
                            }
                            SumPrice = PriceLine * Number;
                            SumPrice = System.Convert.ToDecimal(SumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                            // PriceLine is rounded only after SumPrice is taken, so the stored
                            // total follows the rule above while the shown unit price is always
                            // rounded.
                            PriceLine = System.Convert.ToDecimal(PriceLine.ToString(myClass.GetDecimalPlacesFormatString()));
                            rows[0]["Number"] = Number;
                            rows[0]["SumPrice"] = SumPrice;
                            // The grid's Product table mirrors BuyD by Item number, so the same
                            // Item must exist there for the merged values to show.
                            rows = ProductDataSet.Tables["Product"].Select("Item=" + lsaItem.ToString());
                            if (rows.Length != 0)
                            {
                                rows[0]["Number"] = Number;
                                rows[0]["Price"] = PriceLine;
                                rows[0]["SumPrice"] = SumPrice;
                            }
                            else
                            {
                                // Reaching here means the two tables disagree on Item numbers; the
                                // BuyD row has already been updated when this is reported.
                                IsFound = false;
                                ErrorMessage
                                = "Error Missing Item = " + lsaItem.ToString() + " In ProductDataSet";
                            }
                        }
                        else
                        {
                            IsFound = false;
                            ErrorMessage
                            = "Error Missing Item = " + lsaItem.ToString() + " In BuyDDataSet";
                        }
                    }
                    else
                    {
                        // Without the last-buy-price option the new line starts at price 0, so its
                        // line and sum price are 0.
                        PriceBD = 0;
                        PriceLine = 0;
                        DiscountP = 0;

                        if (m_bUseLastBuyPrice)
                        {
                            // Looks up this branch's newest buy (by Buy.CTime) for the same PN and
                            // unit, among buys whose Status is NULL, to reuse its price and
                            // discounts.
                            Command1.CommandText = "SELECT TOP 1 BuyD.PriceBD,BuyD.DiscountCash,RTRIM(BuyD.DiscountPString) AS 'DiscountPString' "
                            + "FROM BuyD LEFT OUTER JOIN Buy ON BuyD.BuyNumber = Buy.BuyNumber AND BuyD.BranchNumber = Buy.BranchNumber "
                            + "WHERE Buy.Status IS NULL "
                            + " AND BuyD.BranchNumber = " + myClass.BranchNumber.ToString()
                            + " AND BuyD.PN = " + PN.ToString() + " AND BuyD.LUnit = @LUnit";
                            // A supplier number of 0 means no supplier filter, so prices from any
                            // supplier qualify.
                            if (lSupplierNumberTemp != 0)
                            {
                                Command1.CommandText = Command1.CommandText
                                + " AND Buy.SupplierNumber = " + lSupplierNumberTemp.ToString();
                            }
                            Command1.CommandText = Command1.CommandText + " ORDER BY Buy.CTime DESC ";
                            Command1.Parameters.AddWithValue("@LUnit", LUnit);
                            DataReader1 = Command1.ExecuteReader();
                            // With no earlier buy the price stays 0 and the discounts keep their
                            // starting values.
                            if (DataReader1.Read())
                            {
                                iFField = DataReader1.GetOrdinal("PriceBD");
                                PriceBD = DataReader1.GetDecimal(iFField);
                                iFField = DataReader1.GetOrdinal("DiscountCash");
                                DiscountCash = DataReader1.GetDecimal(iFField);
                                iFField = DataReader1.GetOrdinal("DiscountPString");
                                DiscountPString = DataReader1.GetString(iFField).TrimEnd();
                                DiscountP = myClass.GetRealDiscountPercentFromString(DiscountPString);
                            }
                            DataReader1.Close();

                            // Same net-price formula and rounding rule as the merge branch above.
                            PriceLine = PriceBD * ((100 - DiscountP) / 100) - DiscountCash;
                            if (iCalculateAccurateSumPriceLine == 0)
                            {
                                PriceLine = System.Convert.ToDecimal(PriceLine.ToString(myClass.GetDecimalPlacesFormatString()));
                            }
                        }

                        // A new line's total uses only the typed quantity, since nothing is
                        // merged.
                        SumPrice = PriceLine * InputNumber;
                        SumPrice = System.Convert.ToDecimal(SumPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                        PriceLine = System.Convert.ToDecimal(PriceLine.ToString(myClass.GetDecimalPlacesFormatString()));

                        DataRow tempDataRow = null;

                        // The new line gets the next Item number and SItem 0, so mode 2 can later
                        // merge further entries of the same PN and unit into it.
                        tempDataRow = BuyDDataSet.Tables["BuyD"].NewRow();
                        tempDataRow["Type"] = 0;
                        tempDataRow["Item"] = iItem;
                        tempDataRow["SItem"] = 0;
                        tempDataRow["LineText"] = null;
                        tempDataRow["PN"] = PN;
                        tempDataRow["ProductCode"] = ProductCode;
                        tempDataRow["Barcode"] = Barcode;
                        tempDataRow["Name"] = Name;
                        tempDataRow["ProductColorName"] = ProductColorName;
                        tempDataRow["ProductSizeName"] = ProductSizeName;
                        tempDataRow["Number"] = InputNumber;
                        tempDataRow["LUnit"] = LUnit;
                        // Set to 1 because LUnit was taken from SUnit, so one large unit is one
                        // stock unit.
                        tempDataRow["NumSPerLUnit"] = decNumberIsInteger;
                        tempDataRow["PriceBD"] = PriceBD;
                        tempDataRow["DiscountCash"] = DiscountCash;
                        tempDataRow["DiscountPString"] = DiscountPString;
                        tempDataRow["DiscountP"] = DiscountP;
                        tempDataRow["Price"] = PriceLine;
                        tempDataRow["SumPrice"] = SumPrice;
                        tempDataRow["SellPrice"] = SellPrice;
                        tempDataRow["AllowDecimal"] = bAllowDecimal;
                        BuyDDataSet.Tables["BuyD"].Rows.Add(tempDataRow);

                        // The same values go into the grid's Product table under the same Item,
                        // keeping both tables aligned for later merges.
                        tempDataRow = ProductDataSet.Tables["Product"].NewRow();
                        tempDataRow["Type"] = 0;
                        tempDataRow["Item"] = iItem;
                        tempDataRow["PN"] = PN;
                        tempDataRow["ProductCode"] = ProductCode;
                        tempDataRow["Barcode"] = Barcode;
                        tempDataRow["Name"] = Name;
                        tempDataRow["ProductColorName"] = ProductColorName;
                        tempDataRow["ProductSizeName"] = ProductSizeName;
                        tempDataRow["Number"] = InputNumber;
                        tempDataRow["LUnit"] = LUnit;
                        tempDataRow["NumSPerLUnit"] = decNumberIsInteger;
                        tempDataRow["PriceBD"] = PriceBD;
                        tempDataRow["DiscountCash"] = DiscountCash;
                        tempDataRow["DiscountPString"] = DiscountPString;
                        tempDataRow["DiscountP"] = DiscountP;
                        tempDataRow["Price"] = PriceLine;
                        tempDataRow["SumPrice"] = SumPrice;
                        tempDataRow["SellPrice"] = SellPrice;
                        tempDataRow["AllowDecimal"] = bAllowDecimal;
                        ProductDataSet.Tables["Product"].Rows.Add(tempDataRow);

                        dtGProduct.AutoSizeColumns();
                        // Moves the grid cursor to the new last row so the added line is selected.
                        dtGProduct.Row = dtGProduct.RowCount - 1;
                        lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";

                    }
                    dtGProduct.AutoSizeColumns();
                    // Both the merge and the append path arrive here with IsFound true unless a
                    // table lookup failed.
                    if (IsFound)
                    {
                        lbLastInputItem.Text = "เพิ่มโดยใช้ รหัสสินค้า : " + tbAutoInput.Text + " -> " + Name 
                            + " x " + InputNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + LUnit;
                        CalculateSumMoney();
                        ShowSerialNumber(1);
                        ShowExpire(1);

                        // After a successful entry the quantity box is reset to 1 and the code box
                        // cleared for the next scan. Returning false with an empty message marks
                        // the input as consumed.
                        Number = decimal.One;
                        tbNumber.Text = Number.ToString(myClass.GetDecimalPlacesFormatString());
                        Number = 0;
                        tbAutoInput.Text = "";
                        IsFound = false;
                        ErrorMessage = "";
                    }
                }
            }

            // Every path that gets past the product query ends here, so the connection opened
            // above is closed before the result is returned.
            Connection1.Close();
            return IsFound;
        }

        /// <summary>
        /// Disabling the box also clears any half-typed entry.
        /// </summary>
        private void tbAutoInputSet_EnabledChanged(object sender, System.EventArgs e)
        {
            if (!tbAutoInputSet.Enabled)
            {
                tbAutoInputSet.Text = "";
            }
        }

        /// <summary>
        /// Bolds the label and highlights the box while it has focus; Leave undoes both.
        /// </summary>
        private void tbAutoInputSet_Enter(object sender, System.EventArgs e)
        {
            lbAutoInputSet.Font = new Font(lbAutoInputSet.Font.Name,lbAutoInputSet.Font.Size,FontStyle.Bold);
            tbAutoInputSet.BackColor = Color.Yellow;
            tbAutoInputSet.SelectAll();
        }

        /// <summary>
        /// Keys failing myClass.CheckString are swallowed. Enter still starts the lookup even when
        /// the check marks it handled.
        /// </summary>
        private void tbAutoInputSet_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                AutoInputSet();
            }
        }

        /// <summary>
        /// Leaving the box drops any unsubmitted text, so an entry only counts if Enter was
        /// pressed.
        /// </summary>
        private void tbAutoInputSet_Leave(object sender, System.EventArgs e)
        {
            lbAutoInputSet.Font = new Font(lbAutoInputSet.Font.Name,lbAutoInputSet.Font.Size,FontStyle.Regular);
            tbAutoInputSet.BackColor = SystemColors.Window;
            tbAutoInputSet.Text = "";
        }

        /// <summary>
        /// bUseOtherMethod stays true while the input is still unhandled, and each stage runs only
        /// if the ones before left it true. Once a stage sets it false, TempMessage either holds an
        /// error to show or is empty for a handled entry.
        /// </summary>
        private void AutoInputSet()
        {
            SqlConnection Connection1 = new SqlConnection(myClass.ConnectionString);
            SqlCommand Command1 = Connection1.CreateCommand();
            SqlDataReader DataReader1;
            bool bUseOtherMethod = true;
            string TempMessage = "";
            decimal decInputNumber;
            decInputNumber = 0;
            decimal temp;
            temp = 0;

            this.Cursor = Cursors.WaitCursor;

            // Only trailing spaces are removed; leading spaces stay part of the search text.
            tbAutoInputSet.Text = tbAutoInputSet.Text.TrimEnd();
            // Normalizing first guarantees tbNumberSet holds a non-zero number, so the parse below
            // succeeds.
            tbNumberSetLeave();
            decInputNumber = System.Convert.ToDecimal(tbNumberSet.Text);

            //รหัสสินค้า หรือ ชื่อสินค้า หรือ Serial Number หรือ Barcode สินค้า

            if (bUseOtherMethod)
            {
                // Empty input builds a prompt that lists only the lookup kinds enabled by the
                // serial and barcode flags, joined in order, with code and name always last.
                if (tbAutoInputSet.Text == "")
                {
                    bUseOtherMethod = false;
                    TempMessage = "";
                    if (myClass.bCanUseSerial)
                    {
                        if (TempMessage != "")
                        {
                            TempMessage = TempMessage + " หรือ ";
                        }
                        TempMessage = TempMessage + "SerialNumber";
                    }
                    if (myClass.bCanUseBarcodeProduct)
                    {
                        if (TempMessage != "")
                        {
                            TempMessage = TempMessage + " หรือ ";
                        }
                        TempMessage = TempMessage + "Barcode สินค้า";
                    }
                    if (TempMessage != "")
                    {
                        TempMessage = TempMessage + " หรือ ";
                    }
                    TempMessage = TempMessage + "รหัสสินค้า หรือ ชื่อสินค้า" + "\nก่อนกดปุ่ม Enter!";
                    TempMessage = "กรุณาป้อน\n" + TempMessage;
                }
            }

            if (bUseOtherMethod)
            {
                // Safe to index because the empty case was already handled. A leading '+' sets the
                // quantity instead of adding an item; for example, "+12" puts 12 in tbNumberSet
                // and clears the entry box.
                if (tbAutoInputSet.Text[0] == '+')
                {
                    decimal decInputNumber2;
                    decInputNumber2 = 0;
                    string tbNumberSetTemp = "";
                    // A bare "+" or text after it that Convert.ToDecimal cannot read is refused
                    // with a message.
                    if (tbAutoInputSet.Text.Length > 1)
                    {
                        tbNumberSetTemp = tbAutoInputSet.Text.Substring(1);
                        try
                        {
                            decInputNumber2 = System.Convert.ToDecimal(tbNumberSetTemp);
                        }
                        catch
                        {
                            bUseOtherMethod = false;
                            TempMessage = "กรุณาป้อนตัวเลขหลังเครื่องหมาย + เท่านั้น";
                        }
                    }
                    else
                    {
                        bUseOtherMethod = false;
                        TempMessage = "กรุณาป้อนตัวเลขหลังเครื่องหมาย + เพื่อระบุจำนวนขาย";
                    }

                    if (bUseOtherMethod)
                    {
                        // Quantities above 1,000,000 are refused; exactly 1,000,000 is allowed.
                        if (decInputNumber2 > 1000000)
                        {
                            bUseOtherMethod = false;
                            TempMessage = "สามารถระบุจำนวนขายได้ไม่เกิน 1,000,000 เท่านั้น!";
                        }
                    }

                    // The new quantity applies to the next entry; decInputNumber already holds the
                    // previous value for this call.
                    if (bUseOtherMethod)
                    {
                        tbNumberSet.Text = decInputNumber2.ToString(myClass.GetDecimalPlacesFormatString());
                        tbAutoInputSet.Text = "";
                        bUseOtherMethod = false;
                        TempMessage = "";
                    }
                }
            }

            // If the connection cannot open, its error text is shown and no lookup runs.
            if (bUseOtherMethod)
            {
                //Open Connection
                try
                {
                    Connection1.Open();
                }
                catch (Exception exc)
                {
                    bUseOtherMethod = false;
                    TempMessage = exc.Message;
                }
            }

            // Barcode lookup is tried only when the barcode feature is enabled, and before code
            // lookup, so a value matching both is treated as a barcode.
            if (myClass.bCanUseBarcodeProduct)
            {
                if (bUseOtherMethod)
                {
                    bUseOtherMethod = AddBarcodeToPreBuySet(out TempMessage);
                }
            }

            if (bUseOtherMethod)
            {
                bUseOtherMethod = AddProductCodeToPreBuySet(out TempMessage);
            }

            // Last resort: a substring name search among products whose Status is NULL; the query
            // only checks whether any match exists.
            if (bUseOtherMethod)
            {
                try
                {
                    Command1.CommandText = "SELECT Top 1Product.PN "
                    + "FROM Product "
                    + @"WHERE Product.Name LIKE @Name"
                    + @" AND Status IS NULL";
                    // The wildcards are added to the parameter value, so the typed text is matched
                    // anywhere in the name.
                    Command1.Parameters.AddWithValue("@Name", "%" + tbAutoInputSet.Text + "%");

                    DataReader1 = Command1.ExecuteReader();
                    // On any match the fProduct picker opens in mode 15. It receives this form,
                    // the shared BuyDDataSet, the typed name and the current quantity, so the
                    // actual line is added from that dialog.
                    if (DataReader1.HasRows)
                    {
                        fProduct fTemp;
                        fTemp = new fProduct();
                        fTemp.fPBuy = this;
                        fTemp.iMode = 15;
                        fTemp.WindowState = FormWindowState.Normal;
                        fTemp.myClass = myClass;
                        fTemp.lLoginONumber = lLoginONumber;
                        fTemp.BuyDDataSet = BuyDDataSet;
                        fTemp.tbName.Text = tbAutoInputSet.Text;
                        fTemp.m_dNumInput = decInputNumber;

                        fTemp.ShowDialog();

                        // After the dialog closes, whatever was chosen, the quantity resets to 1
                        // and the entry clears, and the input counts as handled.
                        temp = decimal.One;
                        tbNumberSet.Text = temp.ToString(myClass.GetDecimalPlacesFormatString());
                        temp = 0;
                        tbAutoInputSet.Text = "";
                        bUseOtherMethod = false;
                        TempMessage = "";
                    }
                    DataReader1.Close();
                }
                catch (Exception exc)
                {
                    bUseOtherMethod = false;
                    TempMessage = exc.Message;
                }
            }

            // Still unhandled after every stage means nothing matched, which is reported as not
            // found.
            if (bUseOtherMethod)
            {
                bUseOtherMethod = false;
                TempMessage = "ไม่พบข้อมูลที่ป้อน !";
            }

            // Close is called on every path, including when Open failed above.
            Connection1.Close();
            this.Cursor = Cursors.Default;
            // A handled entry leaves TempMessage empty, so no box appears; otherwise the error is
            // shown and the text reselected for retyping.
            if (!bUseOtherMethod)
            {
                if (TempMessage != "")
                {
                    MessageBox.Show(TempMessage, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    if (tbAutoInputSet.Focused)
                    {
                        tbAutoInputSet.SelectAll();
                    }
                }

            }
        }

        /// <summary>
        /// Disabling the quantity box shows zero, which tbNumberSetLeave turns back into 1 before
        /// the next use.
        /// </summary>
        private void tbNumberSet_EnabledChanged(object sender, System.EventArgs e)
        {
            if (!tbNumberSet.Enabled)
            {
                decimal decTemp = 0;
                tbNumberSet.Text = decTemp.ToString(myClass.GetDecimalPlacesFormatString());
            }
        }

        private void tbNumberSet_Enter(object sender, System.EventArgs e)
        {
            lbNumberSet.Font = new Font(lbNumberSet.Font.Name,lbNumberSet.Font.Size,FontStyle.Bold);
            tbNumberSet.BackColor = Color.Yellow;
            tbNumberSet.SelectAll();
        }

        /// <summary>
        /// myClass.CheckMoney decides from the key, current text and selection whether the
        /// keystroke keeps the text a valid amount; rejected keys are dropped.
        /// </summary>
        private void tbNumberSet_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.CheckMoney(e.KeyChar, tbNumberSet.Text,
                tbNumberSet.SelectionStart, tbNumberSet.SelectionLength))
            {
                e.Handled = true;
            }
            // Enter moves focus to the entry box, which fires Leave and so normalizes the
            // quantity.
            if (e.KeyChar == '\r')
            {
                tbAutoInputSet.Focus();
            }
        }

        /// <summary>
        /// Restores the normal label and background, then normalizes the typed quantity.
        /// </summary>
        private void tbNumberSet_Leave(object sender, System.EventArgs e)
        {
            lbNumberSet.Font = new Font(lbNumberSet.Font.Name,lbNumberSet.Font.Size,FontStyle.Regular);
            tbNumberSet.BackColor = SystemColors.Window;
            tbNumberSetLeave();
        }

        /// <summary>
        /// Text that does not parse, and zero, both become 1. Any other value is reprinted in the
        /// app's decimal format; for example, "abc" or "0" become 1, while "2.5" is kept as 2.5 in
        /// that format.
        /// </summary>
        private void tbNumberSetLeave()
        {
            decimal temp;
            temp = 0;
            try
            {
                temp = System.Convert.ToDecimal(tbNumberSet.Text);
            }
            catch
            {
                temp = 0;
            }
            if (temp == 0)
            {
                temp = decimal.One;
            }
            tbNumberSet.Text = temp.ToString(myClass.GetDecimalPlacesFormatString());
        }
    }
}

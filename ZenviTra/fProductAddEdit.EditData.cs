/*
 * Saves edits to an existing product from this form and keeps the parent grid in step. Leave
 * handlers and MakeTrueValue normalize the text boxes first. EditData then runs a chain of checks:
 * the first check that fails records a message and moves focus, and every later step is skipped.
 * When all checks pass, EditData updates the Product row and its per-branch ProductLocation,
 * ProductAlert and HotProductExceptBranch rows in one transaction, commits, and copies the same
 * values into the parent form's selected grid row. ShowPicture loads the image named in lbPicName
 * and fits the picture box inside the frame held in the iFX, iFW, iFH and iFRatio fields.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

namespace ZenviTra
{
    public partial class fProductAddEdit : Form
    {
        /// <summary>
        /// Leaving the day box runs the same normalizer that MakeTrueValue calls before saving, so
        /// the box holds a clean integer whether or not focus ever left it.
        /// </summary>
        private void tbDay_Leave(object sender, EventArgs e)
        {
            tbDayLeave();
        }
        /// <summary>
        /// An empty box becomes "0". Any other text is parsed and written back as an integer, so
        /// "007" becomes "7". Text that is not a whole number, or is out of Int32 range, makes
        /// Convert.ToInt32 throw, and this method does not catch it.
        /// </summary>
        private void tbDayLeave()
        {
            if (tbDay.Text == "")
                tbDay.Text = "0";
            else
                tbDay.Text = Convert.ToInt32(tbDay.Text).ToString();
        }
        private void cbSUnit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys that myClass.CheckString rejects are suppressed by setting Handled, so they
            // never reach the unit combo box.
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            // This test runs apart from the CheckString test, so Enter moves focus to the
            // allow-decimal check box whether or not that key was suppressed.
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbAllowDecimal.Focus();
            }
        }
        /// <summary>
        /// Normalizes every input before EditData validates and saves it, so the checks, the SQL
        /// parameters and the grid row all see the same text. Codes, barcode, supplier and location
        /// are trimmed on both sides. Name, comment and web detail lose only trailing spaces, so
        /// their leading spaces are kept.
        /// </summary>
        private void MakeTrueValue()
        {
            tbName.Text = tbName.Text.TrimEnd();
            tbProductCode.Text = tbProductCode.Text.Trim();
            tbBarcode.Text = tbBarcode.Text.Trim();
            tbMainSupplier.Text = tbMainSupplier.Text.Trim();
            tbLocation.Text = tbLocation.Text.Trim();
            tbComment.Text = tbComment.Text.TrimEnd();
            tbWebDetail.Text = tbWebDetail.Text.TrimEnd();
            // The per-field helpers, such as tbDayLeave, rewrite their boxes into parseable text.
            // The Convert.ToInt32 and Convert.ToDecimal calls later in EditData depend on them
            // having run.
            tbYearLeave();
            tbMonthLeave();
            tbDayLeave();
            tbPrice1Leave();
            tbPrice2Leave();
            tbPrice3Leave();
            tbPrice4Leave();
            tbPrice5Leave();
            tbMinPriceLeave();
            tbStandardCostLeave();
            tbNumPrice2Leave();
            tbNumPrice3Leave();
            tbNumPrice4Leave();
            tbNumPrice5Leave();
            tbLengthLeave();
            tbWidthLeave();
            tbHeightLeave();
            tbWeightLeave();
            tbGrossWeightLeave();
            tbPointLeave();
            tbNumAlertLeave();
            tbNumMustHaveLeave();
            tbMDiscountP1Leave();
            tbMDiscountP2Leave();
            tbMDiscountP3Leave();
        }

        /// <summary>
        /// Validates the form, writes the product in one transaction, and mirrors the result into
        /// fParent's grid. The OK flag gates every step: once it is false, no later step runs, and
        /// ErrorMessage holds the text shown at the end. Each failing check also moves focus to the
        /// control at fault, so the user lands on the first problem found. Database exceptions
        /// inside the try blocks are turned into OK = false plus the exception message, rather than
        /// being left to propagate.
        /// </summary>
        private void EditData()
        {
            // Warranty length in days. It is filled from the year, month and day boxes just before
            // the Product update and is reused for the grid row.
            int Days = 0;
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlTransaction myTrans = null;
            SqlDataReader myReader = null;
            DateTime ChgDate = DateTime.Now;
            DataRow RowParent;
            DataRow[] DataRows;
            string ErrorMessage = "";
            bool OK = true;
            string ProductName = "";

            decimal m_MDiscountP1, m_MDiscountP2, m_MDiscountP3;
            m_MDiscountP1 = 0;m_MDiscountP2 = 0;m_MDiscountP3 = 0;
            decimal m_NumPrice2;

            long m_ProductGroupID, m_CategoryID;

            // Reset on each pass through the HotProductExceptBranch loop. It records whether that
            // branch already has a row.
            bool bRecordExistsInHotProductExceptBranch = false;
            long m_BranchNumber = 0;

            // The wait cursor is put back to Default near the end, after the connection is closed
            // and before the result message box.
            this.Cursor = Cursors.WaitCursor;
            // Normalizing runs before any check, so a name of only spaces becomes "" and fails the
            // empty-name test below.
            MakeTrueValue();
            if (OK)
            {
                if (tbName.Text == "")
                {
                    OK = false;
                    ErrorMessage = "กรุณาป้อนชื่อสินค้าก่อนกดปุ่ม OK!";
                    tbName.Focus();
                    tbName.SelectAll();
                }
            }
            if (OK)
            {
                // A barcode may not start with '*' or '+'. An empty barcode skips this test and is
                // saved as NULL.
                if (tbBarcode.Text.Length > 0)
                {
                    if (tbBarcode.Text[0] == '*')
                    {
                        OK = false;
                        ErrorMessage = "ขออภัย Barcode ไม่สามารถใช้เครื่องหมาย '*' นำหน้าได้ !";
                        tbBarcode.Focus();
                        tbBarcode.SelectAll();
                    }
                    else if (tbBarcode.Text[0] == '+')
                    {
                        OK = false;
                        ErrorMessage = "ขออภัย Barcode ไม่สามารถใช้เครื่องหมาย '+' นำหน้าได้ !";
                        tbBarcode.Focus();
                        tbBarcode.SelectAll();
                    }
                }
            }
            if (OK)
            {
                // The product code gets the same leading-character rule as the barcode. An empty
                // code is allowed and is stored as NULL.
                if (tbProductCode.Text.Length > 0)
                {
                    if (tbProductCode.Text[0] == '*')
                    {
                        OK = false;
                        ErrorMessage = "ขออภัย ProductCode ไม่สามารถใช้เครื่องหมาย '*' นำหน้าได้ !";
                        tbProductCode.Focus();
                        tbProductCode.SelectAll();
                    }
                    else if (tbProductCode.Text[0] == '+')
                    {
                        OK = false;
                        ErrorMessage = "ขออภัย ProductCode ไม่สามารถใช้เครื่องหมาย '+' นำหน้าได้ !";
                        tbProductCode.Focus();
                        tbProductCode.SelectAll();
                    }
                }
            }
            if (OK)
            {
                // The smallest unit name is required. Its text is also stored in SUnit and passed
                // to myClass.AddUnitName after a successful save.
                if (cbSUnit.Text == "")
                {
                    OK = false;
                    ErrorMessage = "กรุณาป้อนชื่อหน่วยที่เล็กที่สุดของสินค้าก่อนกดปุ่ม OK!";
                    cbSUnit.Focus();
                    cbSUnit.SelectAll();
                }
            }
            if (OK)
            {
                // A product group must be selected. Index 0 is accepted here, and later code
                // treats a group ID of 0 as having no category.
                if (cbProductGroup.SelectedIndex < 0)
                {
                    OK = false;
                    ErrorMessage = "กรุณาเลือกกลุ่มสินค้าก่อนกดปุ่ม OK!";
                    cbProductGroup.Focus();
                    cbProductGroup.SelectAll();
                }
            }
            if (OK)
            {
                if (tbBarcode.Text.Length > 0)
                {
                    if (tbBarcode.Text[0] == '*')
                    {
                        OK = false;
                        ErrorMessage = "ขออภัย Barcode ไม่สามารถใช้เครื่องหมาย * นำหน้าได้ !";
                        tbBarcode.Focus();
                        tbBarcode.SelectAll();
                    }
                }
            }
            if (OK)
            {
                // Each member discount box is first checked as a discount string, then turned into
                // one percentage by myClass.GetRealDiscountPercentFromString. The text is stored
                // as typed in the ...String column, and the number is stored in the matching
                // numeric column.
                if (!myClass.CheckDiscountPercentString(tbMDiscountP1.Text))
                {
                    OK = false;
                    ErrorMessage = "ส่วนลด % สมาชิกระดับ 1 ป้อนไม่ถูกรูปแบบ\nกรุณาป้อนส่วนลด % ให้ถูกรูปแบบ !" +
                        "\n\nวิธีการป้อนส่วนลด %\n   1.สามารถป้อนส่วนลดได้ตามปกติ" +
                        "\n   2.ในกรณีที่มีส่วนลดซ้อนสามารถป้อนโดยใช้เครื่องหมาย '+' คั่นระหว่างส่วนลด เช่น" +
                        "\n     30+25+10 หมายถึง ลด 30% ตามด้วย 25% แล้วตามด้วย 10% เป็นต้น";
                    tbMDiscountP1.Focus();
                    tbMDiscountP1.SelectAll();
                }
                else
                {
                    m_MDiscountP1 = myClass.GetRealDiscountPercentFromString(tbMDiscountP1.Text);
                    // The combined percentage must stay below 100. A result of exactly 0 rewrites
                    // the box to "0.00", so an empty or zero entry is stored in a single form.
                    if (m_MDiscountP1 >= 100)
                    {
                        OK = false;
                        ErrorMessage = "ส่วนลด % สมาชิกระดับ 1 (รวมส่วนลดซ้อนแล้ว) ต้องมีค่าน้อยกว่า 100\nในที่นี้ส่วนลด % ที่ป้อนไป = " +
                            m_MDiscountP1 + "\nกรุณาป้อนส่วนลด % ให้ถูกต้อง !";
                        tbMDiscountP1.Focus();
                        tbMDiscountP1.SelectAll();
                    }
                    else if (m_MDiscountP1 == 0)
                        tbMDiscountP1.Text = "0.00";
                }
            }
            if (OK)
            {
                // Level 2 uses the same two-stage check as level 1. It runs only if level 1
                // passed.
                if (!myClass.CheckDiscountPercentString(tbMDiscountP2.Text))
                {
                    OK = false;
                    ErrorMessage = "ส่วนลด % สมาชิกระดับ 2 ป้อนไม่ถูกรูปแบบ\nกรุณาป้อนส่วนลด % ให้ถูกรูปแบบ !" +
                        "\n\nวิธีการป้อนส่วนลด %\n   1.สามารถป้อนส่วนลดได้ตามปกติ" +
                        "\n   2.ในกรณีที่มีส่วนลดซ้อนสามารถป้อนโดยใช้เครื่องหมาย '+' คั่นระหว่างส่วนลด เช่น" +
                        "\n     30+25+10 หมายถึง ลด 30% ตามด้วย 25% แล้วตามด้วย 10% เป็นต้น";
                    tbMDiscountP2.Focus();
                    tbMDiscountP2.SelectAll();
                }
                else
                {
                    m_MDiscountP2 = myClass.GetRealDiscountPercentFromString(tbMDiscountP2.Text);
                    if (m_MDiscountP2 >= 100)
                    {
                        OK = false;
                        ErrorMessage = "ส่วนลด % สมาชิกระดับ 2 (รวมส่วนลดซ้อนแล้ว) ต้องมีค่าน้อยกว่า 100\nในที่นี้ส่วนลด % ที่ป้อนไป = " +
                            m_MDiscountP2 + "\nกรุณาป้อนส่วนลด % ให้ถูกต้อง !";
                        tbMDiscountP2.Focus();
                        tbMDiscountP2.SelectAll();
                    }
                    else if (m_MDiscountP2 == 0)
                        tbMDiscountP2.Text = "0.00";
                }
            }
            if (OK)
            {
                // Level 3 uses the same two-stage check as the other levels.
                if (!myClass.CheckDiscountPercentString(tbMDiscountP3.Text))
                {
                    OK = false;
                    ErrorMessage = "ส่วนลด % สมาชิกระดับ 3 ป้อนไม่ถูกรูปแบบ\nกรุณาป้อนส่วนลด % ให้ถูกรูปแบบ !" +
                        "\n\nวิธีการป้อนส่วนลด %\n   1.สามารถป้อนส่วนลดได้ตามปกติ" +
                        "\n   2.ในกรณีที่มีส่วนลดซ้อนสามารถป้อนโดยใช้เครื่องหมาย '+' คั่นระหว่างส่วนลด เช่น" +
                        "\n     30+25+10 หมายถึง ลด 30% ตามด้วย 25% แล้วตามด้วย 10% เป็นต้น";
                    tbMDiscountP3.Focus();
                    tbMDiscountP3.SelectAll();
                }
                else
                {
                    m_MDiscountP3 = myClass.GetRealDiscountPercentFromString(tbMDiscountP3.Text);
                    if (m_MDiscountP3 >= 100)
                    {
                        OK = false;
                        ErrorMessage = "ส่วนลด % สมาชิกระดับ 3 (รวมส่วนลดซ้อนแล้ว) ต้องมีค่าน้อยกว่า 100\nในที่นี้ส่วนลด % ที่ป้อนไป = " +
                            m_MDiscountP3 + "\nกรุณาป้อนส่วนลด % ให้ถูกต้อง !";
                        tbMDiscountP3.Focus();
                        tbMDiscountP3.SelectAll();
                    }
                    else if (m_MDiscountP3 == 0)
                        tbMDiscountP3.Text = "0.00";
                }
            }
            if (OK)
            {
                // CheckNumPriceIsOK writes its own message into ErrorMessage through the out
                // parameter. This block only clears OK.
                if (!CheckNumPriceIsOK(out ErrorMessage))
                {
                    OK = false;
                }
            }
            if (OK)
            {
                // The duplicate lookup runs only when the barcode differs from sOldBarcode,
                // ignoring case. Changing "ab12" to "AB12" skips the lookup.
                // myClass.IsDuplicateBarcode supplies the base message, and a retry hint is
                // appended to it.
                if (tbBarcode.Text != "")
                {
                    if (sOldBarcode.ToUpper() != tbBarcode.Text.ToUpper())
                    {
                        if (myClass.IsDuplicateBarcode(tbBarcode.Text, out ErrorMessage))
                        {
                            OK = false;
                            ErrorMessage = ErrorMessage + "\n\nกรุณาป้อนใหม่อีกครั้ง !";
                            tbBarcode.Focus();
                        }
                    }
                }
            }
            if (OK)
            {
                // The connection is opened only after every check that needs no database has
                // passed. A failed open ends the save with the exception message.
                try
                {
                    myConnection.Open();
                }
                catch (Exception e)
                {
                    OK = false;
                    ErrorMessage = e.Message;
                }
            }
            if (OK)
            {
                try
                {
                // The product code must not belong to another product. The PN filter excludes this
                // product's own row, so saving an unchanged code passes. This lookup runs before
                // the transaction starts.
                if (tbProductCode.Text != "")
                {
                    myCommand.CommandText = "SELECT Name FROM Product WHERE ProductCode = @ProductCode AND PN != " + lbPN.Text;
                    myCommand.Parameters.AddWithValue("@ProductCode", tbProductCode.Text);
                    myReader = myCommand.ExecuteReader();
                    if (myReader.HasRows)
                    {
                        // If the reader reports rows but Read returns false, the message is still
                        // built, with an empty product name.
                        ProductName = "";
                        if (myReader.Read())
                        {
                            ProductName = myReader.GetString(0).TrimEnd();
                        }
                        OK = false;
                        ErrorMessage = "Product Code (รหัสสินค้า) ซ้ำกับสินค้า \"" + ProductName + "\"\nกรุณาป้อนใหม่อีกครั้ง!";
                        tbProductCode.Focus();
                        tbProductCode.SelectAll();
                    }
                    // The reader must be closed before the command runs again on the same
                    // connection. Clearing the parameters lets @ProductCode be added again in the
                    // update.
                    myReader.Close();
                    myCommand.Parameters.Clear();
                }
                }
                catch (Exception e)
                {
                    OK = false;
                    ErrorMessage = e.Message;
                }
            }
            if (OK)
            {
                // Everything from here until Commit runs in this transaction. Setting the
                // command's Transaction once covers every later use of myCommand, including the
                // call to InsertProductPicLarge.
                myTrans = myConnection.BeginTransaction();
                myCommand.Transaction = myTrans;
                // Years count as 365 days and months as 30 days. For example, 1 year, 2 months and
                // 3 days gives 365 + 60 + 3 = 428.
                Days = (Convert.ToInt32(tbYear.Text) * 365) + (Convert.ToInt32(tbMonth.Text) * 30) + Convert.ToInt32(tbDay.Text);
                // When a volume is chosen, quantity prices 2 to 5 are forced to zero, using
                // myClass's decimal-places format. The boxes change on screen before the update
                // runs, so they stay zeroed even if a later step fails.
                if (cbProductVolume.SelectedIndex > 0)
                {
                    m_NumPrice2 = 0;
                    tbNumPrice2.Text = m_NumPrice2.ToString(myClass.GetDecimalPlacesFormatString());
                    tbNumPrice3.Text = tbNumPrice2.Text;
                    tbNumPrice4.Text = tbNumPrice2.Text;
                    tbNumPrice5.Text = tbNumPrice2.Text;
                }
                try
                {
                    myCommand.Parameters.Clear();
                    // The UPDATE is built one clause at a time, and each clause ends in a comma.
                    // Optional text fields write the literal NULL when empty. Otherwise they add a
                    // named parameter, so each parameter appears only when its clause does.
                    myCommand.CommandText = "UPDATE Product SET ";        // Main
                    myCommand.CommandText += "ProductCode = ";
                    if (tbProductCode.Text == "")
                        myCommand.CommandText += "NULL,";
                    else
                    {
                        myCommand.CommandText += "@ProductCode,";
                        myCommand.Parameters.AddWithValue("@ProductCode", tbProductCode.Text);
                    }
                    myCommand.CommandText += "Name = @Name,";
                    myCommand.Parameters.AddWithValue("@Name", tbName.Text);
                    myCommand.CommandText += "Barcode = ";
                    if (tbBarcode.Text == "")
                        myCommand.CommandText += "NULL,";
                    else
                    {
                        myCommand.CommandText += "@Barcode,";
                        myCommand.Parameters.AddWithValue("@Barcode", tbBarcode.Text);
                    }
                    // Prices, costs, quantity steps and dimensions are parsed with
                    // Convert.ToDecimal from the boxes MakeTrueValue has already normalized.
                    myCommand.CommandText += "Price1 = @Price1,Price2 = @Price2,Price3 = @Price3,Price4 = @Price4,Price5 = @Price5,MinPrice = @MinPrice,StandardCost = @StandardCost,SUnit = @SUnit,NumPrice2 = @NumPrice2,NumPrice3 = @NumPrice3,NumPrice4 = @NumPrice4,NumPrice5 = @NumPrice5,Length = @Length,Width = @Width,Height = @Height,Weight = @Weight,GrossWeight = @GrossWeight,";        // Detail
                    myCommand.Parameters.AddWithValue("@Price1", Convert.ToDecimal(tbPrice1.Text));
                    myCommand.Parameters.AddWithValue("@Price2", Convert.ToDecimal(tbPrice2.Text));
                    myCommand.Parameters.AddWithValue("@Price3", Convert.ToDecimal(tbPrice3.Text));
                    myCommand.Parameters.AddWithValue("@Price4", Convert.ToDecimal(tbPrice4.Text));
                    myCommand.Parameters.AddWithValue("@Price5", Convert.ToDecimal(tbPrice5.Text));
                    myCommand.Parameters.AddWithValue("@MinPrice", Convert.ToDecimal(tbMinPrice.Text));
                    myCommand.Parameters.AddWithValue("@StandardCost", Convert.ToDecimal(tbStandardCost.Text));
                    myCommand.Parameters.AddWithValue("@SUnit", cbSUnit.Text);
                    myCommand.Parameters.AddWithValue("@NumPrice2", Convert.ToDecimal(tbNumPrice2.Text));
                    myCommand.Parameters.AddWithValue("@NumPrice3", Convert.ToDecimal(tbNumPrice3.Text));
                    myCommand.Parameters.AddWithValue("@NumPrice4", Convert.ToDecimal(tbNumPrice4.Text));
                    myCommand.Parameters.AddWithValue("@NumPrice5", Convert.ToDecimal(tbNumPrice5.Text));
                    myCommand.Parameters.AddWithValue("@Length", Convert.ToDecimal(tbLength.Text));
                    myCommand.Parameters.AddWithValue("@Width", Convert.ToDecimal(tbWidth.Text));
                    myCommand.Parameters.AddWithValue("@Height", Convert.ToDecimal(tbHeight.Text));
                    myCommand.Parameters.AddWithValue("@Weight", Convert.ToDecimal(tbWeight.Text));
                    myCommand.Parameters.AddWithValue("@GrossWeight", Convert.ToDecimal(tbGrossWeight.Text));
                    // Check boxes become bit literals 1 or 0 written into the SQL text.
                    if (cbAllowDecimal.Checked)
                        myCommand.CommandText += "AllowDecimal = 1,";
                    else
                        myCommand.CommandText += "AllowDecimal = 0,";
                    // The three combined discount percentages are written into the SQL text with
                    // two decimals, so 12.5 becomes "12.50". Only their source strings go in as
                    // parameters.
                    myCommand.CommandText += "MDiscountP1String = @MDiscountP1String,MDiscountP1 = " + m_MDiscountP1.ToString("#0.00") + ",MDiscountP2String = @MDiscountP2String,MDiscountP2 = " + m_MDiscountP2.ToString("#0.00") + ",MDiscountP3String = @MDiscountP3String,MDiscountP3 = " + m_MDiscountP3.ToString("#0.00") + ",";    // MDisCount
                    myCommand.Parameters.AddWithValue("@MDiscountP1String", tbMDiscountP1.Text);
                    myCommand.Parameters.AddWithValue("@MDiscountP2String", tbMDiscountP2.Text);
                    myCommand.Parameters.AddWithValue("@MDiscountP3String", tbMDiscountP3.Text);
                    // Group and brand always take the SelectedValue. For volume, color and size,
                    // index 0 or below means no choice and writes NULL.
                    myCommand.CommandText += "GroupID=" + cbProductGroup.SelectedValue.ToString() + ",BrandID=" + cbBrand.SelectedValue.ToString() + ",";
                    if (cbProductVolume.SelectedIndex > 0)
                        myCommand.CommandText += "VolumeID = " + cbProductVolume.SelectedValue.ToString() + ",";
                    else
                        myCommand.CommandText += "VolumeID = NULL,";
                    if (cbProductColor.SelectedIndex > 0)
                        myCommand.CommandText += "ColorID = " + cbProductColor.SelectedValue.ToString() + ",";
                    else
                        myCommand.CommandText += "ColorID = NULL,";
                    if (cbProductSize.SelectedIndex > 0)
                        myCommand.CommandText += "SizeID = " + cbProductSize.SelectedValue.ToString() + ",";
                    else
                        myCommand.CommandText += "SizeID = NULL,";

                    myCommand.CommandText += "MainSupplier=";
                    if (tbMainSupplier.Text == "")
                        myCommand.CommandText += "NULL,";
                    else
                    {
                        myCommand.CommandText += "@MainSupplier,";
                        myCommand.Parameters.AddWithValue("@MainSupplier", tbMainSupplier.Text);
                    }
                    if (cbVatStatus.Checked)
                        myCommand.CommandText += "VatStatus = 1,";
                    else
                        myCommand.CommandText += "VatStatus = 0,";
                    if (cbCanCollectPoint.Checked)
                        myCommand.CommandText += "CanCollectPoint = 1,";
                    else
                        myCommand.CommandText += "CanCollectPoint = 0,";
                    // Warranty stores the day total computed above, for example 428.
                    myCommand.CommandText += "Point=@Point,Warranty=" + Days.ToString() + ",";
                    myCommand.Parameters.AddWithValue("@Point", Convert.ToDecimal(tbPoint.Text));
                    if (cbHotProduct.Checked)
                        myCommand.CommandText += "HotProduct = 1,";
                    else
                        myCommand.CommandText += "HotProduct = 0,";
                    myCommand.CommandText += "PicName = ";
                    if (lbPicName.Text == "")
                        myCommand.CommandText += "NULL,";
                    else
                    {
                        myCommand.CommandText += "@PicName,";
                        myCommand.Parameters.AddWithValue("@PicName", lbPicName.Text);
                    }
                    // PrinterID is the combo box's index position, not its SelectedValue, so the
                    // order of that list decides the stored ID.
                    if (cbPrinterID.SelectedIndex > 0)
                        myCommand.CommandText += "PrinterID = " + cbPrinterID.SelectedIndex.ToString() + ",";
                    else
                        myCommand.CommandText += "PrinterID = NULL,";
                    myCommand.CommandText += "Comment=";
                    if (tbComment.Text == "")
                        myCommand.CommandText += "NULL,";
                    else
                    {
                        myCommand.CommandText += "@Comment,";
                        myCommand.Parameters.AddWithValue("@Comment", tbComment.Text);
                    }
                    if (cbShowOnWeb.Checked)
                        myCommand.CommandText += "ShowOnWeb = 1,";
                    else
                        myCommand.CommandText += "ShowOnWeb = 0,";
                    myCommand.CommandText += "PicSmall = ";
                    if (lbPicSmall.Text == "")
                        myCommand.CommandText += "NULL,";
                    else
                    {
                        myCommand.CommandText += "@PicSmall,";
                        myCommand.Parameters.AddWithValue("@PicSmall", lbPicSmall.Text);
                    }
                    myCommand.CommandText += "WebDetail = ";
                    if (tbWebDetail.Text == "")
                        myCommand.CommandText += "NULL,";
                    else
                    {
                        myCommand.CommandText += "@WebDetail,";
                        myCommand.Parameters.AddWithValue("@WebDetail", tbWebDetail.Text);
                    }

                    // Status is stored as 1 or NULL, never 0, and the grid row below keeps the
                    // same convention.
                    if (cbStatus.Checked)
                        myCommand.CommandText += "Status=1,";
                    else
                        myCommand.CommandText += "Status=NULL,";
                    // UTime uses the server clock through GetDate(), while the grid row later gets
                    // the client's DateTime.Now.
                    myCommand.CommandText += "UONumber=" + lLoginONumber.ToString() + ",";
                    myCommand.CommandText += "UTime=GetDate() ";
                    myCommand.CommandText += " WHERE PN=" + lbPN.Text;
                    myCommand.ExecuteNonQuery();
                    // The parameters are cleared so that InsertProductPicLarge receives the
                    // transaction-bound command with an empty parameter list.
                    myCommand.Parameters.Clear();
                    InsertProductPicLarge(myCommand);
                }
                catch (Exception e)
                {
                    OK = false;
                    ErrorMessage = e.Message;
                }
            }
            if (OK)
            {
                try
                {
                bool bRecordExist = false;
                myCommand.Parameters.Clear();
                // The location row is per branch: the key is myClass.BranchNumber plus the
                // product's PN.
                myCommand.CommandText = "SELECT CONumber FROM ProductLocation WHERE BranchNumber = " + myClass.BranchNumber.ToString() + " AND PN = " + lbPN.Text;
                myReader = myCommand.ExecuteReader();
                if (myReader.HasRows) { bRecordExist = true; }
                myReader.Close();
                // An existing row is updated, and an empty location sets it to NULL. With no row,
                // one is inserted only when a location was typed, so an empty location creates
                // nothing.
                if (bRecordExist)
                {
                    myCommand.CommandText = "UPDATE ProductLocation SET ";
                    if (tbLocation.Text != "")
                    {
                        myCommand.CommandText += "Location = @Location,";
                        myCommand.Parameters.AddWithValue("@Location", tbLocation.Text);
                    }
                    else
                        myCommand.CommandText += "Location = NULL,";
                    myCommand.CommandText += "UONumber = " + lLoginONumber.ToString() +
                        ",UTime = GetDate() WHERE BranchNumber = " + myClass.BranchNumber.ToString() + " AND PN = " + lbPN.Text;
                    myCommand.ExecuteNonQuery();
                }
                else
                {
                    if (tbLocation.Text != "")
                    {
                        myCommand.CommandText = "INSERT INTO ProductLocation(BranchNumber,PN,Location,CONumber,UONumber,CTime,UTime) Values(" +
                                myClass.BranchNumber.ToString() + "," + lbPN.Text + ",@Location," + lLoginONumber.ToString() + "," +
                                lLoginONumber.ToString() + ",GetDate(),GetDate())";
                        myCommand.Parameters.AddWithValue("@Location", tbLocation.Text);
                        myCommand.ExecuteNonQuery();
                    }
                }
                myCommand.Parameters.Clear();
                }
                catch (Exception e)
                {
                    OK = false;
                    ErrorMessage = e.Message;
                }
            }
            if (OK)
            {
                try
                {
                bool bRecordExist = false;
                // ProductAlert uses the same branch-and-PN key. The row's Status marks whether the
                // alert is active: NULL means active, and 1 means turned off.
                myCommand.CommandText = "SELECT Status FROM ProductAlert WHERE BranchNumber = " + myClass.BranchNumber.ToString() + " AND PN = " + lbPN.Text;
                myReader = myCommand.ExecuteReader();
                if (myReader.HasRows) { bRecordExist = true; }
                myReader.Close();
                if (cbAlert.Checked)
                {
                    // With the alert box checked, an existing row is reactivated with the new
                    // thresholds, or a new row is inserted with them.
                    if (bRecordExist)
                    {
                        myCommand.CommandText = "UPDATE ProductAlert SET NumAlert = @NumAlert,NumMustHave = @NumMustHave" +
                            ",Status = NULL,UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE BranchNumber = " + myClass.BranchNumber.ToString() + " AND PN = " + lbPN.Text;
                        myCommand.Parameters.AddWithValue("@NumAlert", Convert.ToDecimal(tbNumAlert.Text));
                        myCommand.Parameters.AddWithValue("@NumMustHave", Convert.ToDecimal(tbNumMustHave.Text));
                        myCommand.ExecuteNonQuery();
                        myCommand.Parameters.Clear();
                    }
                    else
                    {
                        myCommand.CommandText = "INSERT INTO ProductAlert(BranchNumber,PN,NumAlert,NumMustHave,CONumber,UONumber,CTime,UTime) Values(" +
                                myClass.BranchNumber.ToString() + "," + lbPN.Text + ",@NumAlert,@NumMustHave," + lLoginONumber.ToString() + "," +
                                lLoginONumber.ToString() + ",GetDate(),GetDate())";
                        myCommand.Parameters.AddWithValue("@NumAlert", Convert.ToDecimal(tbNumAlert.Text));
                        myCommand.Parameters.AddWithValue("@NumMustHave", Convert.ToDecimal(tbNumMustHave.Text));
                        myCommand.ExecuteNonQuery();
                        myCommand.Parameters.Clear();
                    }
                }
                else
                {
                    // With the alert box unchecked, an existing row is zeroed and marked Status 1
                    // rather than deleted. If there is no row, nothing is written.
                    if (bRecordExist)
                    {
                        myCommand.CommandText = "UPDATE ProductAlert SET NumAlert = 0,NumMustHave = 0,Status = 1,UONumber = " + lLoginONumber.ToString() +
                            ",UTime = GetDate() WHERE BranchNumber = " + myClass.BranchNumber.ToString() + " AND PN = " + lbPN.Text;
                        myCommand.ExecuteNonQuery();
                    }
                }
                }
                catch (Exception e)
                {
                    OK = false;
                    ErrorMessage = e.Message;
                }
            }
            if (OK)
            {
                // This runs only when m_bChangeHotProductExceptBranch is set, so an untouched
                // branch list is not rewritten.
                if (m_bChangeHotProductExceptBranch)
                {
                    try
                    {
                        // Every branch row for this PN is first marked Status 1. The loop then
                        // sets Status to NULL on each branch listed in
                        // HotProductExceptBranchDataSet, or inserts a row for it. The net effect
                        // is that listed branches end up with NULL and branches no longer listed
                        // keep 1.
                        myCommand.CommandText = "UPDATE HotProductExceptBranch SET Status = 1,UONumber = " + lLoginONumber.ToString() + ",UTime = GETDATE() WHERE PN = " + lbPN.Text;
                        myCommand.ExecuteNonQuery();
                        for (int i = 0; i < HotProductExceptBranchDataSet.Tables["HotProductExceptBranch"].Rows.Count; i++)
                        {
                            m_BranchNumber = Convert.ToInt32(HotProductExceptBranchDataSet.Tables["HotProductExceptBranch"].Rows[i]["BranchNumber"]);
                            myCommand.CommandText = "SELECT PN FROM HotProductExceptBranch WHERE PN = " + lbPN.Text +
                                            " AND BranchNumber = " + m_BranchNumber.ToString();
                            myReader = myCommand.ExecuteReader();
                            bRecordExistsInHotProductExceptBranch = false;
                            if (myReader.HasRows) { bRecordExistsInHotProductExceptBranch = true; }
                            myReader.Close();
                            if (bRecordExistsInHotProductExceptBranch)
                            {
                                myCommand.CommandText = "UPDATE HotProductExceptBranch SET Status = NULL,UONumber = " + lLoginONumber.ToString() +
                                    ",UTime = GETDATE() WHERE PN = " + lbPN.Text + " AND BranchNumber = " + m_BranchNumber.ToString();
                                myCommand.ExecuteNonQuery();
                            }
                            else
                            {
                                myCommand.CommandText = "INSERT INTO HotProductExceptBranch(PN,BranchNumber,CONumber,UONumber,CTime,UTime) Values(" +
                                    lbPN.Text + "," + m_BranchNumber.ToString() + "," + lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                myCommand.ExecuteNonQuery();
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        OK = false;
                        ErrorMessage = e.Message;
                    }
                }
            }
            if (OK)
            {
                // All writes are committed together. Setting myTrans to null stops the failure
                // branch below from touching a committed transaction.
                myTrans.Commit();
                myTrans = null;

                // The parent grid's current row is found through its RowIndex in
                // fParent.ProductDataSet. That row is edited in memory, so the grid shows the
                // change without reloading.
                RowParent = fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(fParent.dtGProduct.Row).RowIndex];
                RowParent["ProductCode"] = tbProductCode.Text;
                RowParent["Name"] = tbName.Text;
                RowParent["Barcode"] = tbBarcode.Text;
                RowParent["Price1"] = Convert.ToDecimal(tbPrice1.Text);
                RowParent["Price2"] = Convert.ToDecimal(tbPrice2.Text);
                RowParent["Price3"] = Convert.ToDecimal(tbPrice3.Text);
                RowParent["Price4"] = Convert.ToDecimal(tbPrice4.Text);
                RowParent["Price5"] = Convert.ToDecimal(tbPrice5.Text);
                RowParent["MinPrice"] = Convert.ToDecimal(tbMinPrice.Text);
                RowParent["StandardCost"] = Convert.ToDecimal(tbStandardCost.Text);
                RowParent["SUnit"] = cbSUnit.Text;
                RowParent["NumPrice2"] = Convert.ToDecimal(tbNumPrice2.Text);
                RowParent["NumPrice3"] = Convert.ToDecimal(tbNumPrice3.Text);
                RowParent["NumPrice4"] = Convert.ToDecimal(tbNumPrice4.Text);
                RowParent["NumPrice5"] = Convert.ToDecimal(tbNumPrice5.Text);
                if (cbAllowDecimal.Checked)
                    RowParent["AllowDecimal"] = true;
                else
                    RowParent["AllowDecimal"] = false;

                RowParent["MDiscountP1String"] = tbMDiscountP1.Text;
                RowParent["MDiscountP1"] = m_MDiscountP1;
                RowParent["MDiscountP2String"] = tbMDiscountP2.Text;
                RowParent["MDiscountP2"] = m_MDiscountP2;
                RowParent["MDiscountP3String"] = tbMDiscountP3.Text;
                RowParent["MDiscountP3"] = m_MDiscountP3;

                RowParent["Length"] = Convert.ToDecimal(tbLength.Text);
                RowParent["Width"] = Convert.ToDecimal(tbWidth.Text);
                RowParent["Height"] = Convert.ToDecimal(tbHeight.Text);
                RowParent["Weight"] = Convert.ToDecimal(tbWeight.Text);
                RowParent["GrossWeight"] = Convert.ToDecimal(tbGrossWeight.Text);

                // The category is taken from the cached ProductGroupDataSet. A group ID of 0, a
                // group with no matching row, or a group whose CategoryID is 0 each leave both
                // category columns DBNull.
                m_ProductGroupID = Convert.ToInt32(cbProductGroup.SelectedValue);
                if (m_ProductGroupID == 0)
                {
                    RowParent["CategoryID"] = DBNull.Value;
                    RowParent["CategoryName"] = DBNull.Value;
                }
                else
                {
                    DataRows = ProductGroupDataSet.Tables["ProductGroup"].Select("ID = " + m_ProductGroupID.ToString());
                    if (DataRows.Length != 0)
                    {
                        m_CategoryID = Convert.ToInt32(DataRows[0]["CategoryID"]);
                        if (m_CategoryID == 0)
                        {
                            RowParent["CategoryID"] = DBNull.Value;
                            RowParent["CategoryName"] = DBNull.Value;
                        }
                        else
                        {
                            RowParent["CategoryID"] = m_CategoryID;
                            RowParent["CategoryName"] = Convert.ToString(DataRows[0]["CategoryName"]).TrimEnd();
                        }
                    }
                    else
                    {
                        RowParent["CategoryID"] = DBNull.Value;
                        RowParent["CategoryName"] = DBNull.Value;
                    }
                }

                RowParent["GroupID"] = m_ProductGroupID;
                // Index 0 of the group and brand lists is shown with an empty name, while its
                // SelectedValue is still stored as the ID.
                if (cbProductGroup.SelectedIndex > 0)
                {
                    RowParent["GroupName"] = cbProductGroup.Text;
                }
                else
                {
                    RowParent["GroupName"] = "";
                }

                RowParent["BrandID"] = cbBrand.SelectedValue;
                if (cbBrand.SelectedIndex > 0)
                {
                    RowParent["BrandName"] = cbBrand.Text;
                }
                else
                {
                    RowParent["BrandName"] = "";
                }

                // An index of 0 maps to DBNull and an empty name, matching the NULL written to the
                // database.
                if (cbProductVolume.SelectedIndex == 0)
                {
                    RowParent["VolumeID"] = DBNull.Value;
                    RowParent["ProductVolumeName"] = "";
                }
                else
                {
                    RowParent["VolumeID"] = cbProductVolume.SelectedValue;
                    RowParent["ProductVolumeName"] = cbProductVolume.Text;
                }
                if (cbProductColor.SelectedIndex == 0)
                {
                    RowParent["ColorID"] = DBNull.Value;
                    RowParent["ProductColorName"] = "";
                }
                else
                {
                    RowParent["ColorID"] = cbProductColor.SelectedValue;
                    RowParent["ProductColorName"] = cbProductColor.Text;
                }
                if (cbProductSize.SelectedIndex == 0)
                {
                    RowParent["SizeID"] = DBNull.Value;
                    RowParent["ProductSizeName"] = "";
                }
                else
                {
                    RowParent["SizeID"] = cbProductSize.SelectedValue;
                    RowParent["ProductSizeName"] = cbProductSize.Text;
                }
                if (tbMainSupplier.Text != "")
                {
                    RowParent["MainSupplier"] = tbMainSupplier.Text;
                }
                else
                {
                    RowParent["MainSupplier"] = null;
                }

                if (cbVatStatus.Checked)
                    RowParent["VatStatus"] = true;
                else
                    RowParent["VatStatus"] = false;
                if (cbCanCollectPoint.Checked)
                    RowParent["CanCollectPoint"] = true;
                else
                    RowParent["CanCollectPoint"] = false;
                RowParent["Point"] = Convert.ToDecimal(tbPoint.Text);
                // The grid gets the same day total that was written to Warranty.
                RowParent["Warranty"] = Days;
                if (cbHotProduct.Checked)
                    RowParent["HotProduct"] = true;
                else
                    RowParent["HotProduct"] = false;
                if (lbPicName.Text != "")
                {
                    RowParent["PicName"] = lbPicName.Text;
                }
                else
                {
                    RowParent["PicName"] = null;
                }
                if (tbLocation.Text != "")
                {
                    RowParent["Location"] = tbLocation.Text;
                }
                else
                {
                    RowParent["Location"] = null;
                }
                // The grid gets the same index-based PrinterID that was written to the database.
                if (cbPrinterID.SelectedIndex > 0)
                {
                    RowParent["PrinterID"] = cbPrinterID.SelectedIndex;
                }
                else
                {
                    RowParent["PrinterID"] = DBNull.Value;
                }
                if (tbComment.Text != "")
                {
                    RowParent["Comment"] = tbComment.Text;
                }
                else
                {
                    RowParent["Comment"] = null;
                }

                // The alert thresholds show in the grid only while the alert is checked. Otherwise
                // they are DBNull, even though the database row keeps zeros.
                if (cbAlert.Checked)
                {
                    RowParent["NumAlert"] = Convert.ToDecimal(tbNumAlert.Text);
                    RowParent["NumMustHave"] = Convert.ToDecimal(tbNumMustHave.Text);
                }
                else
                {
                    RowParent["NumAlert"] = DBNull.Value;
                    RowParent["NumMustHave"] = DBNull.Value;
                }

                if (cbShowOnWeb.Checked)
                    RowParent["ShowOnWeb"] = 1;
                else
                    RowParent["ShowOnWeb"] = 0;
                if (lbPicSmall.Text != "")
                {
                    RowParent["PicSmall"] = lbPicSmall.Text;
                }
                else
                {
                    RowParent["PicSmall"] =null;
                }
                if (tbWebDetail.Text != "")
                    RowParent["WebDetail"] = tbWebDetail.Text;
                else
                    RowParent["WebDetail"] = null;

                if (cbStatus.Checked)
                    RowParent["Status"] = 1;
                else
                    RowParent["Status"] = DBNull.Value;

                // UOName receives the login number as text, not a name.
                RowParent["UOName"] = lLoginONumber.ToString();
                RowParent["UTime"] = DateTime.Now;

                // The columns are resized to fit the edited values. myClass.AddUnitName then
                // receives the unit text, and it runs only after a successful save.
                fParent.dtGProduct.AutoSizeColumns();
                myClass.AddUnitName(cbSUnit.Text);
            }
            else
            {
                // On failure the uncommitted transaction is disposed. Disposing a SqlTransaction
                // that was never committed rolls back every write made in it.
                if (myTrans != null)
                {
                    myTrans.Dispose();
                    myTrans = null;
                }
            }
            // The connection is closed on every path that reaches this point, whether or not it
            // was ever opened.
            myConnection.Close();
            this.Cursor = Cursors.Default;
            // On success, setting DialogResult closes the form when it is shown modally. On
            // failure the form stays open, with focus on the field at fault.
            if (OK)
            {
                MessageBox.Show("แก้ไขรายการเสร็จเรียบร้อยแล้ว", "Done", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(ErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Shows the picture named in lbPicName inside the frame given by iFX, iFW and iFH, keeping
        /// the image's aspect ratio. An empty name clears the picture box and restores the full
        /// frame size.
        /// </summary>
        private void ShowPicture()
        {
            if (lbPicName.Text != "")
            {
                int imageWidth, imageHeight;
                Image image = null;
                bool bButNoError = true;
                // A leading backslash marks a path relative to myClass.ZenviTraPath. The backslash
                // is dropped before joining.
                if (lbPicName.Text[0] == '\\')
                {
                    try
                    {
                        image = Image.FromFile(myClass.ZenviTraPath + lbPicName.Text.Substring(1));
                    }
                    catch (System.IO.FileNotFoundException)
                    {
                        // A missing or unreadable file is caught. The picture box then keeps its
                        // previous image and size. Other load errors propagate.
                        bButNoError = false;
                    }
                    catch (OutOfMemoryException)
                    {
                        bButNoError = false;
                    }
                }
                else
                {
                    try
                    {
                        image = Image.FromFile(lbPicName.Text);
                    }
                    catch (System.IO.FileNotFoundException)
                    {
                        bButNoError = false;
                    }
                    catch (OutOfMemoryException)
                    {
                        bButNoError = false;
                    }
                }
                if (bButNoError)
                {
                    imageWidth = image.Width;
                    imageHeight = image.Height;

                    double imageRatio;
                    imageRatio = (double)imageWidth / (double)imageHeight;
                    // When the image is at least as wide, relative to its height, as iFRatio, it
                    // fills the width. For example, with iFW = 200, a 400×100 image gets height
                    // 100 × 200 / 400 = 50.
                    if (iFRatio <= imageRatio)
                    {
                        pbPicture.Width = iFW;
                        pbPicture.Height = (int)((double)imageHeight * iFW / imageWidth);

                        pbPicture.Location = new Point(iFX, pbPicture.Location.Y);
                    }
                    else
                    {
                        // Taller images fill the height and are centered across the width. For
                        // example, with iFW = 200 and iFH = 150, a 100×400 image gets width 37,
                        // and X becomes iFX + (200 − 37) / 2 = iFX + 81.
                        pbPicture.Width = (int)((double)imageWidth * iFH / imageHeight);
                        pbPicture.Height = iFH;
                        pbPicture.Location = new Point(iFX + (int)((iFW - pbPicture.Width) / 2), pbPicture.Location.Y);
                    }
                    // The new image is assigned before the old one is disposed, so the picture box
                    // never holds a disposed image.
                    Image oldImg = pbPicture.Image;
                    pbPicture.Image = image;
                    if (oldImg != null) { oldImg.Dispose(); }
                }
            }
            else
            {
                // With no picture name, the current image is released and the box goes back to the
                // full frame at iFX.
                Image oldBlankImg = pbPicture.Image;
                pbPicture.Image = null;
                if (oldBlankImg != null) { oldBlankImg.Dispose(); }
                pbPicture.Location = new Point(iFX, pbPicture.Location.Y);
                pbPicture.Width = iFW;
                pbPicture.Height = iFH;
            }
        }
    }
}

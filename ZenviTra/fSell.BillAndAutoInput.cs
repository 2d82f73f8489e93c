/*
 * Loads the header of a saved sale into the form, and runs the quick-entry box where the user
 * types a serial number, barcode, product code or product name and presses Enter. LoadSellBillData
 * reads one Sell row for the current branch and lSellNumber into locals. It closes the reader and
 * connection, and only then writes the values to the controls and fields. AutoInput first
 * normalises the quantity and line-discount boxes, then tries a fixed chain of lookups, each run
 * only while bOK is still true. A stage that returns false stops the chain; any non-empty sMessage
 * is shown once at the end, and input nothing matched raises a not-found warning.
 */
namespace ZenviTra
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class fSell : Form
    {
        /// <summary>
        /// Returns false when the query finds no row, and then no control is touched. The locals
        /// keep their defaults until a row overwrites them.
        /// </summary>
        private bool LoadSellBillData()
        {
            // The connection is created here but opened only just before the query. It is closed
            // again before any control is written.
            SqlConnection cnDB = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand cmdDB = cnDB.CreateCommand();
            SqlDataReader drDB;
            int iCredit = 0;
            int iVatType = 0;
            long lCustomerNumber = 0L;
            string sCustomerName = "";
            long lOfficerNumber = 0L;
            string sBillNumber = "";
            DateTime dDate = DateTime.Now;
            long lCONumber = 0L;
            DateTime dExpireDate = DateTime.Now;
            int iIndex = 0;
            string sComment = "";
            string sPONumber = "";
            string sRepairJobBillNumber = "";
            long lQuotationID = 0L;
            decimal dPercentVat = 0M;
            decimal dDCPercent = 0M;
            decimal dDCCash = 0M;
            decimal dDCCoupon = 0M;
            // Starts true and is cleared only when the reader reports no rows, so the method's
            // result depends on that single check.
            bool bFoundData = true;
            long lDeliveryID = 0L;
            long lShippingAddressID = 0L;
            string sTermOfPayment = "";
            string sIncoterms = "";
            string sModeOfShipment = "";
            string sPortOfLoading = "";
            string sPortOfDischarge = "";
            string sCountryOfOrigin = "";
            decimal dDiscountMoney = 0M;
            decimal dChargePercent = 0M;
            decimal dChargeMoney = 0M;
            decimal dAdjustMoney = 0M;
            cnDB.Open();
            // Customer is LEFT JOINed, so CustomerName can come back null. The read of
            // CustomerName below treats null as an empty name.
            cmdDB.CommandText = "SELECT Sell.CustomerNumber,RTRIM(Customer.Name) AS 'CustomerName',Sell.OfficerNumber,RTRIM(Sell.BillNumber) AS 'BillNumber',Sell.DateTime,Sell.PercentVat,Sell.Credit,Sell.VatType,Sell.QuotationID,RTRIM(Sell.PONumber) AS 'PONumber',RTRIM(Sell.RepairJobBillNumber) AS 'RepairJobBillNumber',Sell.DCCoupon,Sell.DCPercent,Sell.DCCash,Sell.DiscountMoney,Sell.ChargePercent,Sell.ChargeMoney,Sell.AdjustMoney,Sell.CONumber,Sell.DeliveryID,Sell.ShippingAddressID,RTRIM(Sell.TermOfPayment) AS 'TermOfPayment',RTRIM(Sell.Incoterms) AS 'Incoterms',RTRIM(Sell.ModeOfShipment) AS 'ModeOfShipment',RTRIM(Sell.PortOfLoading) AS 'PortOfLoading',RTRIM(Sell.PortOfDischarge) AS 'PortOfDischarge',RTRIM(Sell.CountryOfOrigin) AS 'CountryOfOrigin',RTRIM(Sell.Comment) AS 'Comment',RTRIM(Sell.HDDSN) AS 'HDDSN' FROM Sell LEFT OUTER JOIN Customer ON Sell.CustomerNumber = Customer.CustomerNumber WHERE Sell.BranchNumber=" + this.myClass.BranchNumber.ToString() + " AND Sell.SellNumber=" + this.lSellNumber.ToString();
            drDB = cmdDB.ExecuteReader();
            if (drDB.HasRows)
            {
                // The WHERE clause names one branch and one sale number. If more than one row came
                // back, each pass overwrites the locals and the last row's values are the ones
                // shown.
                while (drDB.Read())
                {
                    iIndex = drDB.GetOrdinal("CustomerNumber");
                    lCustomerNumber = drDB.GetInt32(iIndex);
                    iIndex = drDB.GetOrdinal("CustomerName");
                    sCustomerName = drDB.IsDBNull(iIndex) ? "" : drDB.GetString(iIndex).TrimEnd();
                    iIndex = drDB.GetOrdinal("OfficerNumber");
                    lOfficerNumber = drDB.GetInt32(iIndex);
                    iIndex = drDB.GetOrdinal("BillNumber");
                    if (!drDB.IsDBNull(iIndex))
                    {
                        sBillNumber = drDB.GetString(iIndex).TrimEnd();
                    }
                    else
                    {
                        sBillNumber = "";
                    }
                    iIndex = drDB.GetOrdinal("PONumber");
                    if (!drDB.IsDBNull(iIndex))
                    {
                        sPONumber = drDB.GetString(iIndex).TrimEnd();
                    }
                    else
                    {
                        sPONumber = "";
                    }
                    iIndex = drDB.GetOrdinal("RepairJobBillNumber");
                    if (!drDB.IsDBNull(iIndex))
                    {
                        sRepairJobBillNumber = drDB.GetString(iIndex).TrimEnd();
                    }
                    else
                    {
                        sRepairJobBillNumber = "";
                    }
                    iIndex = drDB.GetOrdinal("DateTime");
                    dDate = drDB.GetDateTime(iIndex);
                    iIndex = drDB.GetOrdinal("PercentVat");
                    dPercentVat = drDB.GetDecimal(iIndex);
                    iIndex = drDB.GetOrdinal("Credit");
                    iCredit = drDB.GetInt32(iIndex);
                    iIndex = drDB.GetOrdinal("VatType");
                    iVatType = drDB.GetInt32(iIndex);
                    iIndex = drDB.GetOrdinal("QuotationID");
                    if (!drDB.IsDBNull(iIndex))
                    {
                        lQuotationID = drDB.GetInt32(iIndex);
                    }
                    iIndex = drDB.GetOrdinal("DCCoupon");
                    // A null coupon discount becomes 0. The coupon label later shows it formatted,
                    // and AutoInput refuses new lines whenever that label is above 0.
                    if (!drDB.IsDBNull(iIndex))
                    {
                        dDCCoupon = drDB.GetDecimal(iIndex);
                    }
                    else
                    {
                        dDCCoupon = 0M;
                    }
                    iIndex = drDB.GetOrdinal("DCPercent");
                    dDCPercent = drDB.GetDecimal(iIndex);
                    iIndex = drDB.GetOrdinal("DCCash");
                    dDCCash = drDB.GetDecimal(iIndex);
                    iIndex = drDB.GetOrdinal("DiscountMoney");
                    dDiscountMoney = drDB.GetDecimal(iIndex);
                    iIndex = drDB.GetOrdinal("ChargePercent");
                    dChargePercent = drDB.GetDecimal(iIndex);
                    iIndex = drDB.GetOrdinal("ChargeMoney");
                    dChargeMoney = drDB.GetDecimal(iIndex);
                    iIndex = drDB.GetOrdinal("AdjustMoney");
                    dAdjustMoney = drDB.GetDecimal(iIndex);
                    iIndex = drDB.GetOrdinal("CONumber");
                    lCONumber = drDB.GetInt32(iIndex);
                    iIndex = drDB.GetOrdinal("DeliveryID");
                    if (!drDB.IsDBNull(iIndex))
                    {
                        lDeliveryID = drDB.GetInt32(iIndex);
                    }
                    else
                    {
                        lDeliveryID = 0L;
                    }
                    iIndex = drDB.GetOrdinal("ShippingAddressID");
                    if (!drDB.IsDBNull(iIndex))
                    {
                        lShippingAddressID = drDB.GetInt32(iIndex);
                    }
                    else
                    {
                        lShippingAddressID = 0L;
                    }
                    iIndex = drDB.GetOrdinal("TermOfPayment");
                    if (!drDB.IsDBNull(iIndex))
                    {
                        sTermOfPayment = drDB.GetString(iIndex).TrimEnd();
                    }
                    else
                    {
                        sTermOfPayment = "";
                    }
                    iIndex = drDB.GetOrdinal("Incoterms");
                    if (!drDB.IsDBNull(iIndex))
                    {
                        sIncoterms = drDB.GetString(iIndex).TrimEnd();
                    }
                    else
                    {
                        sIncoterms = "";
                    }
                    iIndex = drDB.GetOrdinal("ModeOfShipment");
                    if (!drDB.IsDBNull(iIndex))
                    {
                        sModeOfShipment = drDB.GetString(iIndex).TrimEnd();
                    }
                    else
                    {
                        sModeOfShipment = "";
                    }
                    iIndex = drDB.GetOrdinal("PortOfLoading");
                    if (!drDB.IsDBNull(iIndex))
                    {
                        sPortOfLoading = drDB.GetString(iIndex).TrimEnd();
                    }
                    else
                    {
                        sPortOfLoading = "";
                    }
                    iIndex = drDB.GetOrdinal("PortOfDischarge");
                    if (!drDB.IsDBNull(iIndex))
                    {
                        sPortOfDischarge = drDB.GetString(iIndex).TrimEnd();
                    }
                    else
                    {
                        sPortOfDischarge = "";
                    }
                    iIndex = drDB.GetOrdinal("CountryOfOrigin");
                    if (!drDB.IsDBNull(iIndex))
                    {
                        sCountryOfOrigin = drDB.GetString(iIndex).TrimEnd();
                    }
                    else
                    {
                        sCountryOfOrigin = "";
                    }
                    iIndex = drDB.GetOrdinal("Comment");
                    if (!drDB.IsDBNull(iIndex))
                    {
                        sComment = drDB.GetString(iIndex).TrimEnd();
                    }
                    else
                    {
                        sComment = "";
                    }
                    // Unlike the other columns, HDDSN goes straight into the form field during the
                    // loop, not into a local.
                    iIndex = drDB.GetOrdinal("HDDSN");
                    if (!drDB.IsDBNull(iIndex))
                    {
                        this.m_strHDDSN = drDB.GetString(iIndex).TrimEnd();
                    }
                    else
                    {
                        this.m_strHDDSN = "";
                    }
                }
            }
            else
            {
                bFoundData = false;
            }
            // The reader must be closed before its connection, and both are closed before the UI
            // is filled, so nothing below holds the database open.
            drDB.Close();
            cnDB.Close();
            if (bFoundData)
            {
                this.tbBillNumber.Text = sBillNumber;
                this.lCustomerNumber = lCustomerNumber;
                this.lbCustomerName.Text = sCustomerName;
                this.dpDate.Value = dDate;
                // Money amounts use the decimal format from myClass, while the charge percent
                // below uses a fixed "#0.00"; for example 7.5 shows as "7.50" whatever the money
                // format is.
                this.lbDCCoupon.Text = dDCCoupon.ToString(this.myClass.GetDecimalPlacesFormatString());
                this.tbDCPercent.Text = dDCPercent.ToString(this.myClass.GetDecimalPlacesFormatString());
                this.tbCredit.Text = iCredit.ToString();
                // The stored VatType integer is used directly as the combo index, so it must lie
                // within the combo's item range or the assignment throws.
                this.cbVatType.SelectedIndex = iVatType;
                this.dPercentVat = dPercentVat;
                // A positive VAT rate selects index 1 of the have-tax combo, and zero or a
                // negative rate selects index 0. The rate text is filled in either case, so a zero
                // rate still shows a formatted zero.
                if (dPercentVat > 0M)
                {
                    this.cbHaveTax.SelectedIndex = 1;
                    this.tbPercentVat.Text = dPercentVat.ToString(this.myClass.GetDecimalPlacesFormatString());
                }
                else
                {
                    this.cbHaveTax.SelectedIndex = 0;
                    this.tbPercentVat.Text = dPercentVat.ToString(this.myClass.GetDecimalPlacesFormatString());
                }
                this.tbDCCash.Text = dDCCash.ToString(this.myClass.GetDecimalPlacesFormatString());
                this.m_dDiscountMoney = dDiscountMoney;
                this.tbChargePercent.Text = dChargePercent.ToString("#0.00");
                this.lbChargePercent.Text = dChargeMoney.ToString(this.myClass.GetDecimalPlacesFormatString());
                this.m_dAdjustMoney = dAdjustMoney;
                this.tbPONumber.Text = sPONumber;
                this.tbComment.Text = sComment;
                this.m_lDeliveryID = lDeliveryID;
                // The delivery list holds int IDs, so the value is given as int. A DeliveryID of
                // 0 comes from a null column.
                this.cbDelivery.SelectedValue = (int)this.m_lDeliveryID;
                this.m_lShippingAddressID = lShippingAddressID;
                this.LoadCustomerShippingAddress(this.lCustomerNumber);
                this.cbShippingAddress.SelectedValue = (int)this.m_lShippingAddressID;
                this.tbTermOfPayment.Text = sTermOfPayment;
                this.tbIncoterms.Text = sIncoterms;
                this.tbModeOfShipment.Text = sModeOfShipment;
                this.tbPortOfLoading.Text = sPortOfLoading;
                this.tbPortOfDischarge.Text = sPortOfDischarge;
                this.tbCountryOfOrigin.Text = sCountryOfOrigin;
                // dPercentVat is set a second time here. With tax on, it is parsed back from the
                // formatted text, so it carries the display rounding (a stored 7 becomes "7.00"
                // and then 7.00). With tax off, it becomes the default rate from myClass,
                // replacing the 0 stored above.
                if (this.cbHaveTax.SelectedIndex == 1)
                {
                    this.dPercentVat = Convert.ToDecimal(this.tbPercentVat.Text);
                }
                else
                {
                    this.dPercentVat = this.myClass.m_dPercentVat;
                }
            }
            return bFoundData;
        }

        /// <summary>
        /// Marks the quick-entry box as active and selects its text, so the next scan or keystroke
        /// replaces the old entry instead of appending to it.
        /// </summary>
        private void tbAutoInput_Enter(object sender, EventArgs e)
        {
            this.lbAutoInput.Font = new Font(this.lbAutoInput.Font.Name, this.lbAutoInput.Font.Size, FontStyle.Bold);
            this.tbAutoInput.BackColor = Color.Yellow;
            this.tbAutoInput.SelectAll();
        }

        /// <summary>
        /// CheckString decides which characters reach the box. The Enter test runs whether or not
        /// the key was rejected, so '\r' always starts AutoInput.
        /// </summary>
        private void tbAutoInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!this.myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                this.AutoInput();
            }
        }

        /// <summary>
        /// Leaving the box clears it, so a half-typed entry is dropped when focus moves elsewhere.
        /// </summary>
        private void tbAutoInput_Leave(object sender, EventArgs e)
        {
            this.lbAutoInput.Font = new Font(this.lbAutoInput.Font.Name, this.lbAutoInput.Font.Size, FontStyle.Regular);
            this.tbAutoInput.BackColor = SystemColors.Window;
            this.tbAutoInput.Text = "";
        }

        /// <summary>
        /// Same highlight-and-select behaviour as the quick-entry box, applied to the quantity box.
        /// </summary>
        private void tbNumber_Enter(object sender, EventArgs e)
        {
            this.btNumber.Font = new Font(this.btNumber.Font.Name, this.btNumber.Font.Size, FontStyle.Bold);
            this.tbNumber.BackColor = Color.Yellow;
            this.tbNumber.SelectAll();
        }

        /// <summary>
        /// CheckMoney gets the current text and the selection start and length, so it can judge the
        /// text that would result from the keystroke. Enter moves focus to the quick-entry box, and
        /// that move fires tbNumber_Leave and normalises the quantity.
        /// </summary>
        private void tbNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!this.myClass.CheckMoney(e.KeyChar, this.tbNumber.Text, this.tbNumber.SelectionStart, this.tbNumber.SelectionLength))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                this.tbAutoInput.Focus();
            }
        }

        private void tbNumber_Leave(object sender, EventArgs e)
        {
            this.btNumber.Font = new Font(this.btNumber.Font.Name, this.btNumber.Font.Size, FontStyle.Regular);
            this.tbNumber.BackColor = SystemColors.Window;
            this.tbNumberLeave();
        }

        /// <summary>
        /// Normalises the quantity text. Unparsable text counts as 0, and 0 is replaced by 1. Text
        /// such as "abc" or an empty box therefore becomes 1 in the shop's decimal format, while
        /// "2.5" stays 2.5 and is only reformatted.
        /// </summary>
        private void tbNumberLeave()
        {
            decimal dNumber = 0M;
            try
            {
                dNumber = Convert.ToDecimal(this.tbNumber.Text);
            }
            catch (Exception)
            {
                dNumber = 0M;
            }
            if (dNumber == 0M)
            {
                dNumber = 1M;
            }
            this.tbNumber.Text = dNumber.ToString(this.myClass.GetDecimalPlacesFormatString());
        }

        /// <summary>
        /// Handles one Enter press in the quick-entry box. Each stage below runs only while bOK is
        /// true, and a stage that takes the input sets bOK false. An empty sMessage ends the chain
        /// silently; a non-empty one becomes the error shown at the end. Input that passes every
        /// stage with bOK still true was not recognised and gets the not-found dialog.
        /// </summary>
        private void AutoInput()
        {
            SqlConnection cnDB = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand cmdDB = cnDB.CreateCommand();
            SqlDataReader drDB;
            bool bOK = true;
            string sMessage = "";
            int iIndex = 0;
            long lPN = 0L;
            string sProductCode = "";
            string sBarcode = "";
            string sProductName = "";
            DataRow drRow = null;
            int iSelectRowIndex = 0;
            decimal dNumber = 0M;
            decimal dValue = 0M;
            long lProductColorID = 0L;
            string sProductColorName = "";
            // The wait cursor stays on for the whole lookup and is set back to the default after
            // the connection is closed at the end.
            this.Cursor = Cursors.WaitCursor;
            // Only trailing spaces are removed. Leading characters such as '+' or '*' must
            // survive, because later stages branch on the first character.
            this.tbAutoInput.Text = this.tbAutoInput.Text.TrimEnd();
            // Both boxes are normalised first, so the quantity conversion below always reads a
            // formatted non-zero number.
            this.tbNumberLeave();
            this.tbDCPercentLineLeave();
            dNumber = Convert.ToDecimal(this.tbNumber.Text);
            if (bOK)
            {
                // An empty entry is rejected here. This check also keeps the later Text[0] tests
                // from reading an empty string. The message lists the input kinds allowed by the
                // current settings, joined by the Thai word for "or", so with serial and barcode
                // both enabled it names four kinds.
                if (this.tbAutoInput.Text == "")
                {
                    bOK = false;
                    sMessage = "";
                    if (this.myClass.bCanUseSerial)
                    {
                        if (sMessage != "")
                        {
                            sMessage += " หรือ ";
                        }
                        sMessage += "SerialNumber";
                    }
                    if (this.myClass.bCanUseBarcodeProduct)
                    {
                        if (sMessage != "")
                        {
                            sMessage += " หรือ ";
                        }
                        sMessage += "Barcode สินค้า";
                    }
                    if (sMessage != "")
                    {
                        sMessage += " หรือ ";
                    }
                    sMessage += "รหัสสินค้า หรือ ชื่อสินค้า\nก่อนกดปุ่ม Enter!";
                    sMessage = "กรุณาป้อน\n" + sMessage;
                }
            }
            if (bOK)
            {
                // The coupon label is parsed after CutComma, so a grouped figure such as
                // "1,200.00" reads as 1200. Any coupon above 0 blocks new sale lines.
                if (Convert.ToDecimal(this.myClass.CutComma(this.lbDCCoupon.Text)) > 0M)
                {
                    bOK = false;
                    sMessage = "ไม่สามารถเพิ่มรายการขายได้ เนื่องจากมีการใช้คูปองไปแล้ว !";
                }
            }
            if (bOK)
            {
                // A leading '+' sets the quantity instead of adding a product. "+5" puts 5 in the
                // quantity box and clears the entry. A bare "+", non-numeric text after the '+',
                // or a value over 1,000,000 each give a message instead.
                if (this.tbAutoInput.Text[0] == '+')
                {
                    decimal dInputNumber = 0M;
                    string sInputNumber = "";
                    if (this.tbAutoInput.Text.Length > 1)
                    {
                        sInputNumber = this.tbAutoInput.Text.Substring(1);
                        try
                        {
                            dInputNumber = Convert.ToDecimal(sInputNumber);
                        }
                        catch (Exception)
                        {
                            bOK = false;
                            sMessage = "กรุณาป้อนตัวเลขหลังเครื่องหมาย + เท่านั้น";
                        }
                    }
                    else
                    {
                        bOK = false;
                        sMessage = "กรุณาป้อนตัวเลขหลังเครื่องหมาย + เพื่อระบุจำนวนขาย";
                    }
                    if (bOK)
                    {
                        if (dInputNumber > 1000000M)
                        {
                            bOK = false;
                            sMessage = "สามารถระบุจำนวนขายได้ไม่เกิน 1,000,000 เท่านั้น!";
                        }
                    }
                    if (bOK)
                    {
                        this.tbNumber.Text = dInputNumber.ToString(this.myClass.GetDecimalPlacesFormatString());
                        this.tbAutoInput.Text = "";
                        // The quantity change is complete, so the chain ends here with no message
                        // and no not-found warning.
                        bOK = false;
                        sMessage = "";
                    }
                }
            }
            if (bOK)
            {
                try
                {
                    // A failure to open is reported through ex.Message. Every later database stage
                    // is then skipped because bOK is false.
                    cnDB.Open();
                }
                catch (Exception ex)
                {
                    bOK = false;
                    sMessage = ex.Message;
                }
            }
            // The serial stage runs only when serial numbers are enabled. It looks for an exact
            // serial match in this branch that is usable on or before the sale date.
            if (this.myClass.bCanUseSerial)
            {
                if (bOK)
                {
                    lPN = 0L;
                    sProductCode = "";
                    sBarcode = "";
                    sProductName = "";
                    try
                    {
                        // Clearing the table first means it holds only rows from this search,
                        // which the selection dialog and the row count below depend on.
                        this.MultiProductSerialDataSet.Tables["MultiProductSerial"].Clear();
                        // The date limit is the sale date written as month-day-year with
                        // 23:59:59.99 appended, so stock that becomes usable at any time on that
                        // day still matches.
                        cmdDB.CommandText = "SELECT StockSerial.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName',RTRIM(StockSerial.SN) AS 'SN',StockSerial.ProductColorID,RTRIM(ProductColor.Name) AS 'ProductColorName' FROM StockSerial LEFT OUTER JOIN Product ON StockSerial.PN = Product.PN LEFT OUTER JOIN ProductColor ON StockSerial.ProductColorID = ProductColor.ID WHERE StockSerial.BranchNumber=" + this.myClass.BranchNumber.ToString() + " AND StockSerial.SN=@SN AND StockSerial.CanUseTime<='" + this.dpDate.Value.Month.ToString() + "-" + this.dpDate.Value.Day.ToString() + "-" + this.dpDate.Value.Year.ToString() + " 23:59:59.99'";
                        cmdDB.Parameters.Clear();
                        cmdDB.Parameters.AddWithValue("@SN", this.tbAutoInput.Text);
                        drDB = cmdDB.ExecuteReader();
                        // Every matching row is copied into the table. The locals keep the last
                        // row's values, and the entry text is replaced by the serial number as
                        // stored. The color columns stay null in a row whose color ID is 0.
                        while (drDB.Read())
                        {
                            iIndex = drDB.GetOrdinal("PN");
                            lPN = drDB.GetInt32(iIndex);
                            iIndex = drDB.GetOrdinal("ProductCode");
                            if (!drDB.IsDBNull(iIndex))
                            {
                                sProductCode = drDB.GetString(iIndex).TrimEnd();
                            }
                            else
                            {
                                sProductCode = "";
                            }
                            iIndex = drDB.GetOrdinal("Barcode");
                            if (!drDB.IsDBNull(iIndex))
                            {
                                sBarcode = drDB.GetString(iIndex).TrimEnd();
                            }
                            else
                            {
                                sBarcode = "";
                            }
                            iIndex = drDB.GetOrdinal("ProductName");
                            sProductName = drDB.GetString(iIndex).TrimEnd();
                            iIndex = drDB.GetOrdinal("SN");
                            this.tbAutoInput.Text = drDB.GetString(iIndex).TrimEnd();
                            iIndex = drDB.GetOrdinal("ProductColorID");
                            if (!drDB.IsDBNull(iIndex))
                            {
                                lProductColorID = drDB.GetInt32(iIndex);
                            }
                            else
                            {
                                lProductColorID = 0L;
                            }
                            iIndex = drDB.GetOrdinal("ProductColorName");
                            if (!drDB.IsDBNull(iIndex))
                            {
                                sProductColorName = drDB.GetString(iIndex).TrimEnd();
                            }
                            else
                            {
                                sProductColorName = "";
                            }
                            drRow = this.MultiProductSerialDataSet.Tables["MultiProductSerial"].NewRow();
                            drRow["PN"] = lPN;
                            drRow["ProductCode"] = sProductCode;
                            drRow["Barcode"] = sBarcode;
                            drRow["ProductName"] = sProductName;
                            if (lProductColorID != 0L)
                            {
                                drRow["ProductColorID"] = lProductColorID;
                                drRow["ProductColorName"] = sProductColorName;
                            }
                            this.MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows.Add(drRow);
                        }
                        drDB.Close();
                    }
                    catch (Exception ex)
                    {
                        bOK = false;
                        sMessage = ex.Message;
                    }
                }
                if (bOK)
                {
                    // With several products sharing the serial, the user picks one, and cancelling
                    // ends the chain silently. With exactly one row, the values from the read loop
                    // are used. With none, lPN stays 0.
                    if (this.MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows.Count > 1)
                    {
                        fSellSelectProductFromSerial frmSelect = new fSellSelectProductFromSerial();
                        frmSelect.myClass = this.myClass;
                        frmSelect.MultiProductSerialDataSet = this.MultiProductSerialDataSet;
                        frmSelect.m_strSN = this.tbAutoInput.Text;
                        if (frmSelect.ShowDialog() == DialogResult.OK)
                        {
                            DataTable dtSerial = this.MultiProductSerialDataSet.Tables["MultiProductSerial"];
                            iSelectRowIndex = frmSelect.m_iSelectRowIndex;
                            lPN = Convert.ToInt32(dtSerial.Rows[iSelectRowIndex]["PN"]);
                            sProductCode = Convert.ToString(dtSerial.Rows[iSelectRowIndex]["ProductCode"]).TrimEnd();
                            sBarcode = Convert.ToString(dtSerial.Rows[iSelectRowIndex]["Barcode"]).TrimEnd();
                            sProductName = Convert.ToString(dtSerial.Rows[iSelectRowIndex]["ProductName"]).TrimEnd();
                            if (!dtSerial.Rows[iSelectRowIndex].IsNull("ProductColorID"))
                            {
                                lProductColorID = Convert.ToInt32(dtSerial.Rows[iSelectRowIndex]["ProductColorID"]);
                            }
                            else
                            {
                                lProductColorID = 0L;
                            }
                            if (!dtSerial.Rows[iSelectRowIndex].IsNull("ProductColorName"))
                            {
                                sProductColorName = Convert.ToString(dtSerial.Rows[iSelectRowIndex]["ProductColorName"]).TrimEnd();
                            }
                            else
                            {
                                sProductColorName = "";
                            }
                        }
                        else
                        {
                            bOK = false;
                            sMessage = "";
                        }
                    }
                }
                if (bOK)
                {
                    // lPN 0 means no serial matched, so bOK stays true and the entry falls through
                    // to the next stages.
                    if (lPN != 0L)
                    {
                        bOK = this.AddSNToPreSellD(lPN, lProductColorID, sProductColorName, out sMessage);
                    }
                }
            }
            if (bOK)
            {
                // A leading '*' means a service entry. It is refused with a message when
                // bCanNotUseService is set. Any other first character leaves bOK unchanged.
                if (this.tbAutoInput.Text[0] == '*')
                {
                    if (!this.myClass.bCanNotUseService)
                    {
                        bOK = this.AddServiceToPreSellD(out sMessage);
                    }
                    else
                    {
                        bOK = false;
                        sMessage = "Function Service ไม่อนุญาติให้ใช้งาน!";
                    }
                }
            }
            if (this.myClass.bCanUseBarcodeProduct)
            {
                if (bOK)
                {
                    bOK = this.AddBarcodeToPreSellD(out sMessage);
                }
            }
            if (this.myClass.bCanUseBarcodeProduct)
            {
                if (bOK)
                {
                    // Looks for any EmbeddedBarcode row with UseEmbeddedBarcode equal to 1.
                    // Setting iRow to the row count ends the loop, so the 1 is kept; otherwise the
                    // value left is the last row's. An empty table leaves 0 and skips this stage.
                    long lUseEmbeddedBarcode = 0L;
                    DataTable dtEmbeddedBarcode = this.myClass.EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"];
                    for (int iRow = 0; iRow < dtEmbeddedBarcode.Rows.Count; iRow++)
                    {
                        lUseEmbeddedBarcode = Convert.ToInt32(dtEmbeddedBarcode.Rows[iRow]["UseEmbeddedBarcode"]);
                        if (lUseEmbeddedBarcode == 1L)
                        {
                            iRow = dtEmbeddedBarcode.Rows.Count;
                        }
                    }
                    if (lUseEmbeddedBarcode == 1L)
                    {
                        bOK = this.AddEmbeddedBarcodeToPreSellD(out sMessage);
                    }
                }
            }
            if (this.myClass.bCanUseBarcodeProduct)
            {
                if (bOK)
                {
                    bOK = this.AddBarcodeProductSetToPreSellD(out sMessage);
                }
            }
            // The product-code stage runs whatever the serial and barcode settings are.
            if (bOK)
            {
                bOK = this.AddProductCodeToPreSellD(out sMessage);
            }
            if (bOK)
            {
                try
                {
                    // Last stage, a product-name substring search. If negative stock is allowed,
                    // any product with a null Status can match. Otherwise the product must have
                    // stock in this branch that is usable by the end of the sale date.
                    if (this.myClass.bCanUseStockNegative)
                    {
                        cmdDB.CommandText = "SELECT Top 1Product.PN FROM Product WHERE Product.Name LIKE N'%' + @Name + N'%' AND Status IS NULL";
                        cmdDB.Parameters.Clear();
                        cmdDB.Parameters.AddWithValue("@Name", this.tbAutoInput.Text);
                        drDB = cmdDB.ExecuteReader();
                        if (drDB.HasRows)
                        {
                            // A match opens the product picker in mode 12, passing it the quantity
                            // and line discount. After the picker closes, whatever the dialog
                            // result, totals are recalculated, quantity returns to 1, line
                            // discount to 0, the entry is cleared and the chain stops silently.
                            fProduct frmProduct = new fProduct();
                            frmProduct.fPSell = this;
                            frmProduct.iMode = 12;
                            frmProduct.WindowState = FormWindowState.Normal;
                            frmProduct.myClass = this.myClass;
                            frmProduct.lLoginONumber = this.lLoginONumber;
                            frmProduct.SellDDataSet = this.SellDDataSet;
                            frmProduct.tbName.Text = this.tbAutoInput.Text;
                            frmProduct.m_dNumInput = dNumber;
                            frmProduct.m_dDCPercentLineInput = Convert.ToDecimal(this.tbDCPercentLine.Text);
                            frmProduct.iSellUseLastSellPrice = this.iSellUseLastSellPrice;
                            frmProduct.ShowDialog();
                            this.CalculateSumMoney();
                            dValue = 1M;
                            this.tbNumber.Text = dValue.ToString(this.myClass.GetDecimalPlacesFormatString());
                            dValue = 0M;
                            this.tbDCPercentLine.Text = dValue.ToString(this.myClass.GetDecimalPlacesFormatString());
                            this.tbAutoInput.Text = "";
                            bOK = false;
                            sMessage = "";
                        }
                        // The reader is closed whether or not rows were found, so the command's
                        // connection stays usable.
                        drDB.Close();
                    }
                    else
                    {
                        cmdDB.CommandText = "SELECT Top 1Product.PN FROM Stock LEFT OUTER JOIN Product ON Stock.PN = Product.PN WHERE Product.Name LIKE N'%' + @Name + N'%' AND Stock.BranchNumber = " + this.myClass.BranchNumber.ToString() + " AND (Stock.CanUseTime<='" + this.dpDate.Value.Month.ToString() + "-" + this.dpDate.Value.Day.ToString() + "-" + this.dpDate.Value.Year.ToString() + " 23:59:59.99')";
                        cmdDB.Parameters.Clear();
                        cmdDB.Parameters.AddWithValue("@Name", this.tbAutoInput.Text);
                        drDB = cmdDB.ExecuteReader();
                        if (drDB.HasRows)
                        {
                            // Same flow as the product picker, using the stock picker in mode 4
                            // with the sale date and the serial-number data set. Afterwards the
                            // serial-number and expiry displays are also refreshed.
                            fStock frmStock = new fStock();
                            frmStock.fPSell = this;
                            frmStock.iMode = 4;
                            frmStock.dtSearchDate = this.dpDate.Value;
                            frmStock.WindowState = FormWindowState.Normal;
                            frmStock.myClass = this.myClass;
                            frmStock.lLoginONumber = this.lLoginONumber;
                            frmStock.SellDDataSet = this.SellDDataSet;
                            frmStock.SellSNDataSet = this.SellSNDataSet;
                            frmStock.tbName.Text = this.tbAutoInput.Text;
                            frmStock.m_dNumInput = dNumber;
                            frmStock.m_dDCPercentLineInput = Convert.ToDecimal(this.tbDCPercentLine.Text);
                            frmStock.iSellUseLastSellPrice = this.iSellUseLastSellPrice;
                            frmStock.ShowDialog();
                            this.CalculateSumMoney();
                            this.ShowSerialNumber((int)Def.ShowSerialNumberType.Show);
                            this.ShowExpire((int)Def.ShowSerialNumberType.Show);
                            dValue = 1M;
                            this.tbNumber.Text = dValue.ToString(this.myClass.GetDecimalPlacesFormatString());
                            dValue = 0M;
                            this.tbDCPercentLine.Text = dValue.ToString(this.myClass.GetDecimalPlacesFormatString());
                            this.tbAutoInput.Text = "";
                            bOK = false;
                            sMessage = "";
                        }
                        drDB.Close();
                    }
                }
                catch (Exception ex)
                {
                    bOK = false;
                    sMessage = ex.Message;
                }
            }
            // Reaching this point with bOK true means no stage took the input. bOK is cleared
            // before the warning opens. Only the Close button is visible, and its default-button
            // code is 3 when iSellMessageInputNotFoundType is 0 and 2 otherwise.
            if (bOK)
            {
                bOK = false;
                fWarningMessage frmWarning = new fWarningMessage();
                frmWarning.lbHead.Text = "WARNING (คำเตือน)";
                frmWarning.lbMessage.Text = this.tbAutoInput.Text + "\n\nไม่พบข้อมูลที่ป้อน !";
                frmWarning.btOK.Text = "Yes";
                frmWarning.btOK.Visible = false;
                frmWarning.btCancel.Text = "&Close";
                if (this.iSellMessageInputNotFoundType == 0)
                {
                    frmWarning.m_bDefaultButton = 3;
                }
                else
                {
                    frmWarning.m_bDefaultButton = 2;
                }
                frmWarning.ShowDialog();
            }
            // The connection may never have been opened, for example after an early validation
            // failure, and Close on an unopened SqlConnection does nothing.
            cnDB.Close();
            this.Cursor = Cursors.Default;
            if (!bOK)
            {
                // Only non-empty messages are shown; stages that finished their work leave
                // sMessage empty. If the quick-entry box still has focus, its text is selected so
                // the next entry replaces it.
                if (sMessage != "")
                {
                    MessageBox.Show(sMessage, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    if (this.tbAutoInput.Focused)
                    {
                        this.tbAutoInput.SelectAll();
                    }
                }
            }
        }
    }
}

/*
 * Handles data entry and loading for the supplier credit-note form. It wires keyboard focus
 * between header fields, colours and labels product grid rows, and asks before closing with
 * unsaved lines. LoadCNSupplierData fills the product, serial and expiry datasets for
 * lCNSupplierID and then fills the purchase figures on each product row. AutoInput turns one
 * scanned or typed entry into a line by trying, in order, a "+n" quantity, a serial number, a
 * barcode, a product code and finally a name search. Each step runs only while the shared
 * bContinue flag is still true, and a single message box reports the first failure at the end.
 */
namespace ZenviTra
{
    using Janus.Windows.GridEX;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 
    /// 
    /// 
    /// fPCNSupplier คือ ฟอร์ม ลดหนี้ ผู้จำหน่าย
    /// 
    /// 
    /// 
    /// 			m_iMode มีค่าเท่ากับ  0(กำลังป้อนรายการ)	
    /// 								  1(กำลังแก้ไข)				
    /// 								  2(ดูอย่างเดียว)			
    /// 								  3(ByP(ลดหนี้))		
    /// 			m_lReferType			0(No Refer)
    /// 									1(Stock)	
    /// 									2(Buy)		
    /// </summary>
    public partial class fCNSupplier : System.Windows.Forms.Form
    {
        /// <summary>
        /// When Enter is pressed and m_lReferType is 0, focus moves to the first enabled field in
        /// the chain tbBuyDocNo, tbBuyBillNumber, dpBuyDate, cbHaveTax, cbVatType, and falls back
        /// to tbBillNumber when all of them are disabled; for any other refer type it goes straight
        /// to cbHaveTax.
        /// </summary>
        private void cbReturnType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (this.m_lReferType == 0L)
                {
                    if (this.tbBuyDocNo.Enabled)
                    {
                        tbBuyDocNo.Focus();
                    }
                    else
                    {
                        if (this.tbBuyBillNumber.Enabled)
                        {
                            tbBuyBillNumber.Focus();
                        }
                        else
                        {
                            if (this.dpBuyDate.Enabled)
                            {
                                dpBuyDate.Focus();
                            }
                            else
                            {
                                if (this.cbHaveTax.Enabled)
                                {
                                    cbHaveTax.Focus();
                                }
                                else
                                {
                                    if (this.cbVatType.Enabled)
                                    {
                                        cbVatType.Focus();
                                    }
                                    else
                                    {
                                        tbBillNumber.Focus();
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    cbHaveTax.Focus();
                }
            }
        }

        /// <summary>
        /// Runs for each grid row as it is drawn, so the red or black marking is worked out again
        /// every time a row is formatted rather than stored in the data.
        /// </summary>
        private void dtGProduct_FormattingRow(object sender, RowLoadEventArgs e)
        {
            long lPN;

            if (e.Row.RowType == RowType.Record)
            {
                lPN = 0;
                // A PN of -1 marks a service line, and its PN cell text is replaced with the Thai
                // word for service instead of a number.
                lPN = System.Convert.ToInt32(e.Row.Cells["PN"].Value);
                if (lPN == -1)
                {
                    e.Row.Cells["PN"].Text = "บริการ";
                }

                //Check Price BV
                if (this.m_lReferType == 0)
                {
                    decimal dNumSPerLUnit = 0;
                    decimal dBuyPrice = 0;
                    decimal dPrice = 0;
                    decimal dDisc = 0;

                    dNumSPerLUnit = System.Convert.ToDecimal(e.Row.Cells["NumSPerLUnit"].Value);
                    dPrice = System.Convert.ToDecimal(e.Row.Cells["Price"].Value);
                    dBuyPrice = System.Convert.ToDecimal(e.Row.Cells["BuyPrice"].Value);

                    // Price is per large unit, so dividing by NumSPerLUnit gives the price per
                    // small unit, rounded to the configured decimal places before comparing; for
                    // example Price 120 with 12 per unit gives 10, which is above a BuyPrice of
                    // 9.5 and turns the cell red.
                    if (dNumSPerLUnit != 0)
                    {
                        dDisc = dPrice / dNumSPerLUnit;
                        dDisc = System.Convert.ToDecimal(dDisc.ToString(myClass.GetDecimalPlacesFormatString()));
                    }
                    else
                    {
                        // A zero NumSPerLUnit avoids a divide-by-zero, and the resulting 0 can
                        // never exceed a non-negative BuyPrice, so the cell stays black.
                        dDisc = 0;
                    }

                    // A new style is assigned in both branches, so a row that was red can turn
                    // black again after its values change.
                    if (dDisc > dBuyPrice)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle MarkRedColor = new Janus.Windows.GridEX.GridEXFormatStyle();
                        MarkRedColor.ForeColor = Color.Red;
                        e.Row.Cells["Price"].FormatStyle = MarkRedColor;
                    }
                    else
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle MarkBlackColor = new Janus.Windows.GridEX.GridEXFormatStyle();
                        MarkBlackColor.ForeColor = Color.Black;
                        e.Row.Cells["Price"].FormatStyle = MarkBlackColor;
                    }
                }
            }
        }
        /// <summary>
        /// When myClass.m_bForceExitProgram is set, e.Cancel is left as it is, so a forced exit
        /// never asks for confirmation.
        /// </summary>
        private void fCNSupplier_FormClosing(object sender, FormClosingEventArgs e)
        {
            string strMessage = "";

            if (!myClass.m_bForceExitProgram)
            {
                if (!bIsSave)
                {
                    // Only modes 0 (new entry) and 1 (editing) get a confirmation text.
                    if (this.m_iMode == 0)
                    {
                        strMessage = "คุณต้องการออกจากรายการลดหนี้ผู้จำหน่าย โดยที่ยังไม่ได้บันทึกข้อมูล ใช่หรือไม่ ?";
                    }
                    else if (this.m_iMode == 1)
                    {
                        strMessage = "คุณต้องการยกเลิก การแก้ไขใบลดหนี้ ใช่หรือไม่ ?";
                    }

                    // An empty grid closes without asking, even if nothing was saved.
                    if (this.dtGProduct.RowCount > 0)
                    {
                        if (DialogResult.Yes == MessageBox.Show(strMessage, "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                        {
                            e.Cancel = false;
                        }
                        else
                        {
                            e.Cancel = true;
                            // Setting m_bCancelExitProgram tells the shared object that the user
                            // refused to close, so an exit that began outside this form can stop
                            // as well.
                            myClass.m_bCancelExitProgram = true;
                        }
                    }
                    else
                    {
                        e.Cancel = false;
                    }
                }
                else
                {
                    e.Cancel = false;
                }
            }
        }
        private void tbBillNumber_Enter(object sender, EventArgs e)
        {
            this.tbBillNumber.SelectAll();
        }
        private void tbBillNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters rejected by myClass.CheckString are dropped, and Enter still moves focus
            // on to the document date.
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                this.dpDate.Focus();
            }
        }
        /// <summary>
        /// Loads one saved credit note: the detail lines, serials and expiries are read into their
        /// datasets, then NumBuy, BuyPrice and SumPrice are computed for each product row, and the
        /// grid helpers run only after the connection is closed.
        /// </summary>
        private void LoadCNSupplierData()
        {
            SqlConnection cn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cm = cn.CreateCommand();
            SqlDataReader dr;
            SqlDataAdapter da;
            decimal dMoney = 0;
            long lPN = 0;
            decimal dCost = 0;
            decimal dNumBuy = 0;
            decimal dNumber = 0;
            decimal dPrice = 0;
            decimal dCNMoneyUsed = 0;
            string strTemp = "";

            this.Cursor = Cursors.WaitCursor;

            cn.Open();

            // The CAST(0 AS money) columns are placeholders that give the table the NumBuy,
            // NumUse, NumAvailable, BuyPrice and SumPrice columns, which are filled later in this
            // method or by the refresh helpers.
            cm.CommandText = "SELECT " +
                                "CNSupplierD.Type," +
                                "CNSupplierD.Item," +
                                "CNSupplierD.PN," +
                                "RTRIM(Product.ProductCode) AS 'ProductCode'," +
                                "RTRIM(Product.Barcode) AS 'Barcode'," +
                                "RTRIM(Product.Name) AS 'Name'," +
                                "RTRIM(ProductColor.Name) AS 'ProductColorName'," +
                                "RTRIM(ProductSize.Name) AS 'ProductSizeName'," +
                                "RTRIM(CNSupplierD.LineText) AS 'LineText'," +
                                "CAST (0 AS money) AS 'NumBuy'," +
                                "CAST (0 AS money) AS 'NumUse'," +
                                "CAST (0 AS money) AS 'NumAvailable'," +
                                "RTRIM(Product.SUnit) AS 'SUnit'," +
                                "CNSupplierD.Number," +
                                "RTRIM(CNSupplierD.LUnit) AS 'LUnit'," +
                                "CNSupplierD.NumSPerLUnit," +
                                "CAST (0 AS money) AS 'BuyPrice'," +
                                "CNSupplierD.Price," +
                                "CAST (0 AS money) AS 'SumPrice'," +
                                "RTRIM(CNSupplierD.Comment) AS 'Comment'," +
                                "CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal'" +
                            " FROM CNSupplierD" +
                            " LEFT OUTER JOIN Product ON Product.PN = CNSupplierD.PN" +
                            " LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID" +
                            " LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID" +
                            " WHERE" +
                                " CNSupplierD.BranchNumber = " + myClass.BranchNumber.ToString() +
                                " AND" +
                                " CNSupplierD.ID = " + this.lCNSupplierID;
            da = new SqlDataAdapter();
            da.SelectCommand = cm;
            // Each dataset is cleared before filling, so loading again replaces the rows instead
            // of adding to them.
            ProductDataSet.Clear();
            da.Fill(ProductDataSet, "Product");
            da.Dispose();

            // The same command object is reused for every query, and only its text changes between
            // them.
            cm.CommandText = "SELECT " +
                               "CNSupplierSN.Item," +
                               "CNSupplierSN.PN," +
                               "RTRIM(CNSupplierSN.SN) AS 'SN'," +
                               "CNSupplierSN.ProductColorID," +
                               "RTRIM(ProductColor.Name) AS 'ProductColorName'" +
                           " FROM CNSupplierSN" +
                           " LEFT OUTER JOIN ProductColor ON CNSupplierSN.ProductColorID = ProductColor.ID" +
                           " WHERE CNSupplierSN.BranchNumber = " + myClass.BranchNumber.ToString() +
                               " AND" +
                               " CNSupplierSN.ID = " + lCNSupplierID;
            da = new SqlDataAdapter();
            da.SelectCommand = cm;
            CNSNDataSet.Clear();
            da.Fill(CNSNDataSet, "CNSN");
            da.Dispose();


            cm.CommandText = "SELECT " +
                                  "CNSupplierExpire.Item," +
                                  "CNSupplierExpire.PN," +
                                  "CNSupplierExpire.Expire," +
                                  "RTRIM(CNSupplierExpire.LotNumber) AS 'LotNumber'," +
                                  "CNSupplierExpire.Number" +
                              " FROM CNSupplierExpire" +
                              " WHERE CNSupplierExpire.BranchNumber = " + myClass.BranchNumber.ToString() +
                                  " AND" +
                                 " CNSupplierExpire.ID = " + lCNSupplierID;
            da = new SqlDataAdapter();
            da.SelectCommand = cm;
            ExpireDataSet.Clear();
            da.Fill(ExpireDataSet, "Expire");
            da.Dispose();

            //Show Row number
            this.lbNumberItems.Text = dtGProduct.RowCount + " รายการ";

            //Show CN MoneyUsed
            if (this.m_lReferType == 0)
            {
                // Adds up PriceBV over all credit notes for the same lBuyNumber whose Status is
                // NULL, giving the amount already credited against that purchase; a SUM with no
                // matching rows returns NULL and stays 0.
                cm.CommandText = "SELECT SUM(CNSupplier.PriceBV) AS 'PriceBV' FROM CNSupplier WHERE CNSupplier.Status IS NULL" + " AND CNSupplier.BranchNumber = " + myClass.BranchNumber.ToString() + " AND CNSupplier.BuyNumber = " + lBuyNumber;
                dr = cm.ExecuteReader();
                dCNMoneyUsed = 0;
                if (dr.Read())
                {
                    if (!dr.IsDBNull(0))
                    {
                        dCNMoneyUsed = dr.GetDecimal(0);
                    }
                }
                dr.Close();
            }
            // For refer types other than 0 the label shows 0.
            lbCNMoneyUsed.Text = dCNMoneyUsed.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

            //Update NumBuy,BuyPrice,SumPrice
            for (int i = 0; i <= ProductDataSet.Tables["Product"].Rows.Count - 1; i++)
            {
                // PN is read as a 32-bit value even though it is stored in a long.
                lPN = System.Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[i]["PN"]);
                if (!ProductDataSet.Tables["Product"].Rows[i].IsNull("LineText"))
                {
                    // A non-empty LineText later replaces the product Name shown for this row.
                    strTemp = System.Convert.ToString(ProductDataSet.Tables["Product"].Rows[i]["LineText"]).TrimEnd();
                }
                else
                {
                    strTemp = "";
                }
                dNumber = System.Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["Number"]);
                dPrice = System.Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["Price"]);
                // The line total is Price × Number rounded through the decimal format, for example
                // 3 × 12.345 shown as 37.04 with two places.
                dMoney = dPrice * dNumber;
                dMoney = System.Convert.ToDecimal(dMoney.ToString(myClass.GetDecimalPlacesFormatString()));

                if (this.m_lReferType == 0)
                {
                    // The weighted average buy price is SUM(BuyPrice*Number)/SUM(Number); for
                    // example 10 units at 5 and 30 at 7 give 260/40 = 6.5. NULLIF makes the
                    // average NULL instead of raising a divide-by-zero when the total quantity is
                    // 0.
                    cm.CommandText = "SELECT SUM(BuyStock.Number) AS 'NumBuy',SUM(BuyStock.BuyPrice*BuyStock.Number)/NULLIF(SUM(BuyStock.Number),0) AS 'BuyPrice' FROM BuyStock WHERE BuyStock.BranchNumber = " + myClass.BranchNumber.ToString() + " AND BuyStock.BuyNumber = " + this.lBuyNumber + " AND BuyStock.PN = " + lPN;
                    dr = cm.ExecuteReader();
                    if (dr.Read())
                    {
                        // NULL sums, meaning no matching BuyStock rows, become 0 for both the
                        // quantity and the cost.
                        dNumBuy = dr.IsDBNull(0) ? 0 : dr.GetDecimal(0);
                        dCost = dr.IsDBNull(1) ? 0 : dr.GetDecimal(1);
                        dCost = System.Convert.ToDecimal(dCost.ToString(myClass.GetDecimalPlacesFormatString()));
                    }
                    dr.Close();
                }
                else
                {
                    // Outside refer type 0 there is no purchase to compare with, so BuyPrice is 0
                    // and dNumBuy keeps its starting value of 0 because it is never assigned on
                    // this path.
                    dCost = 0;
                }

                // Writing to the DataRow fills the placeholder columns that were created by the
                // CASTs in the first query.
                ProductDataSet.Tables["Product"].Rows[i]["NumBuy"] = dNumBuy;
                ProductDataSet.Tables["Product"].Rows[i]["BuyPrice"] = dCost;
                ProductDataSet.Tables["Product"].Rows[i]["SumPrice"] = dMoney;

                if (strTemp != "")
                {
                    ProductDataSet.Tables["Product"].Rows[i]["Name"] = strTemp;
                }
            }

            // The connection is closed before the refresh helpers run, so they cannot use this
            // connection.
            cn.Close();

            this.Cursor = Cursors.Default;

            // Refer type 0 uses RefreshRow and every other refer type uses RefreshStock.
            if (this.m_lReferType == 0)
            {
                RefreshRow();
            }
            else
            {
                RefreshStock();
            }

            ShowSerialNumber();
            ShowExpire();

            // Totals and grid focus are updated only when at least one line was loaded.
            if (dtGProduct.RowCount > 0)
            {
                CalculateSumMoney();
                dtGProduct.Focus();
            }
        }

        /// <summary>
        /// Shows the print-options dialog and, on OK, prints just this credit note with the chosen
        /// paper size, printer, preview flag and serial-number option.
        /// </summary>
        private void PrintCNBill()
        {
            fCNSupplierPrintSelect f = new fCNSupplierPrintSelect();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            if (f.ShowDialog() == DialogResult.OK)
            {
                CNSupplierPrint form = new CNSupplierPrint();
                form.myClass = myClass;
                // Only paper sizes 1, 2 and 3 are copied over; any other value leaves the print
                // form's own default.
                if (f.iPaperSize == 1)
                {
                    form.iPaperSize = 1;
                }
                else if (f.iPaperSize == 2)
                {
                    form.iPaperSize = 2;
                }
                else if (f.iPaperSize == 3)
                {
                    form.iPaperSize = 3;
                }
                // The page, line and item counters start from zero before printing.
                form.iCountCNSupplier = 0;
                form.iCountLine = 0;
                form.iCountPage = 0;
                form.iCountItem = 0;
                form.dTotalUnit = 0;
                // The print form takes arrays of branch and document pairs, and here each array
                // has one element for this single document.
                form.lBranchNumberArray = new long[1];
                form.lCNSupplierIDArray = new long[1];
                form.lBranchNumberArray[0] = myClass.BranchNumber;
                // lbID holds the ID as formatted text, so myClass.CutComma removes the thousands
                // separators before it is converted.
                form.lCNSupplierIDArray[0] = System.Convert.ToInt32(myClass.CutComma(lbID.Text));
                form.m_strPrinterName = f.cbPrinter.Text;
                form.m_bPrintPreview = f.cbPrintPreview.Checked;
                form.bPrintSerialNumber = f.bPrintSerialNumber;
                form.Print();
            }
        }
        private void btAddService_Click(object sender, EventArgs e)
        {
            AddServiceClick();
        }
        /// <summary>
        /// Opens the add-service dialog modally with a reference to this form, then recomputes the
        /// totals and focuses the grid once it closes if the grid has rows.
        /// </summary>
        private void AddServiceClick()
        {
            fCNSupplierAddService f = new fCNSupplierAddService();
            f.fPCNSupplier = this;
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.ShowDialog();

            if (dtGProduct.RowCount > 0)
            {
                CalculateSumMoney();
                dtGProduct.Focus();
            }
        }
        private void tbAutoInput_Enter(object sender, EventArgs e)
        {
            // Bolding the label and turning the box yellow show which input box is active;
            // tbAutoInput_Leave undoes both.
            this.lbAutoInput.Font = new System.Drawing.Font(this.lbAutoInput.Font.Name, this.lbAutoInput.Font.Size, FontStyle.Bold);
            this.tbAutoInput.BackColor = Color.Yellow;
            this.tbAutoInput.SelectAll();
        }
        private void tbAutoInput_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 40 is the Down arrow, which moves focus from the entry box into the
            // product grid.
            if (e.KeyValue == 40)
            {
                this.dtGProduct.Focus();
            }
        }
        private void tbAutoInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filtered characters are dropped, and Enter starts the lookup chain in AutoInput.
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                AutoInput();
            }
        }
        private void tbAutoInput_Leave(object sender, EventArgs e)
        {
            this.lbAutoInput.Font = new System.Drawing.Font(this.lbAutoInput.Font.Name, this.lbAutoInput.Font.Size, FontStyle.Regular);
            this.tbAutoInput.BackColor = SystemColors.Window;
            // Leaving the box also clears any text that was typed but not yet submitted.
            this.tbAutoInput.Text = "";
        }
        private void tbNumber_Enter(object sender, EventArgs e)
        {
            this.btNumber.Font = new System.Drawing.Font(this.btNumber.Font.Name, this.btNumber.Font.Size, FontStyle.Bold);
            this.tbNumber.BackColor = Color.Yellow;
            this.tbNumber.SelectAll();
        }
        private void tbNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // myClass.CheckMoney receives the current text and selection, so it can judge the key
            // against the text as it would look after the key is applied.
            if (!myClass.CheckMoney(e.KeyChar, tbNumber.Text, tbNumber.SelectionStart, tbNumber.SelectionLength))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                tbAutoInput.Focus();
            }
        }
        private void tbNumber_Leave(object sender, EventArgs e)
        {
            this.btNumber.Font = new System.Drawing.Font(this.btNumber.Font.Name, this.btNumber.Font.Size, FontStyle.Regular);
            this.tbNumber.BackColor = SystemColors.Window;
            // Normalising on leave means tbNumber always holds a formatted value that is not zero.
            tbNumberLeave();
        }
        /// <summary>
        /// Parses tbNumber and rewrites it in the configured decimal format, using 1 when the text
        /// is empty, cannot be parsed or is zero; for example "abc" becomes 0, then 1, then "1.00"
        /// with two decimal places.
        /// </summary>
        private void tbNumberLeave()
        {
            decimal Number = 0;

            try
            {
                Number = System.Convert.ToDecimal(tbNumber.Text);
            }
            catch
            {
                Number = 0;
            }
            if (Number == 0)
            {
                Number = 1;
            }
            tbNumber.Text = Number.ToString(myClass.GetDecimalPlacesFormatString());
        }

        /// <summary>
        /// Each stage sets bContinue to false either to report an error in strMessage or to end
        /// quietly with an empty message after it has handled the entry, so later stages are
        /// skipped once any stage claims the input.
        /// </summary>
        private void AutoInput()
        {
            SqlConnection cn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cm = cn.CreateCommand();
            SqlDataReader dr;
            // bContinue carries success from stage to stage, and strMessage holds the text shown
            // at the end; an empty message means the method stops silently.
            bool bContinue = true;
            string strMessage = "";
            int iColumnNo;

            //PreSell
            long lPN = 0;
            string strProductCode = "";
            string strBarcode = "";
            string strProductName = "";
            DataRow dtRow = null;

            //MultiProductSerial
            int iSelectRowIndex = 0;

            //Expire
            decimal dNumInput = 0;
            long lProductColorID = 0;
            string strColorName = "";

            this.Cursor = Cursors.WaitCursor;

            //Remove suffix space of SN
            tbAutoInput.Text = tbAutoInput.Text.TrimEnd();
            //Check decimalplaces
            tbNumberLeave();

            // The quantity is read before the "+n" handling below, so a "+n" entry only changes
            // the quantity used by the next entry.
            dNumInput = System.Convert.ToDecimal(tbNumber.Text);

            //Check not has blank -------------------------------------------
            if (bContinue)
            {
                // An empty entry builds a prompt that lists only the input kinds enabled by
                // myClass.bCanUseSerial and myClass.bCanUseBarcodeProduct, joined by the Thai word
                // for "or".
                if (tbAutoInput.Text == "")
                {
                    bContinue = false;
                    strMessage = "";
                    if (myClass.bCanUseSerial)
                    {
                        if (strMessage != "")
                        {
                            strMessage += " หรือ ";
                        }
                        strMessage += "SerialNumber";
                    }
                    if (myClass.bCanUseBarcodeProduct)
                    {
                        if (strMessage != "")
                        {
                            strMessage += " หรือ ";
                        }
                        strMessage += "Barcode สินค้า";
                    }
                    if (strMessage != "")
                    {
                        strMessage += " หรือ ";
                    }
                    strMessage += "รหัสสินค้า หรือ ชื่อสินค้า\nก่อนกดปุ่ม Enter!";
                    strMessage = "กรุณาป้อน\n" + strMessage;
                }
            }
            //Check Number Input when input is "+n"
            if (bContinue)
            {
                // Text[0] is read only after the empty check has passed, so the string has at
                // least one character here.
                if (tbAutoInput.Text[0] == '+')
                {
                    decimal dNumber = 0;
                    string strNumber = "";

                    //Get only number
                    if (tbAutoInput.Text.Length > 1)
                    {
                        // An entry of "+5" gives the text "5", which becomes the quantity 5.
                        strNumber = tbAutoInput.Text.Substring(1);
                        try
                        {
                            dNumber = System.Convert.ToDecimal(strNumber);
                        }
                        catch
                        {
                            bContinue = false;
                            strMessage = "กรุณาป้อนตัวเลขหลังเครื่องหมาย + เท่านั้น";
                        }
                    }
                    else
                    {
                        bContinue = false;
                        strMessage = "กรุณาป้อนตัวเลขหลังเครื่องหมาย + เพื่อระบุจำนวนขาย";
                    }
                    //Check Overflow
                    if (bContinue)
                    {
                        // Quantities above 1,000,000 are rejected; zero and negative values are
                        // not checked here.
                        if (dNumber > 1000000)
                        {
                            bContinue = false;
                            strMessage = "สามารถระบุจำนวนขายได้ไม่เกิน 1,000,000 เท่านั้น!";
                        }
                    }

                    // A valid "+n" only sets the quantity, clears the entry and stops quietly
                    // without adding a line.
                    if (bContinue)
                    {
                        tbNumber.Text = dNumber.ToString(myClass.GetDecimalPlacesFormatString());
                        tbAutoInput.Text = "";
                        bContinue = false;
                        strMessage = "";
                    }
                }
            }

            if (bContinue)
            {
                try
                {
                    // A failure to open the connection becomes the message shown, and every later
                    // stage is skipped.
                    cn.Open();
                }
                catch (Exception ex)
                {
                    bContinue = false;
                    strMessage = ex.Message;
                }
            }

            //Check SerialNumber-------------------------------------------
            if (myClass.bCanUseSerial)
            {
                if (bContinue)
                {
                    // lPN is reset so that it stays 0 when no serial matches, which lets the
                    // barcode and product code stages handle the input.
                    lPN = 0;
                    strProductCode = "";
                    strBarcode = "";
                    strProductName = "";
                    try
                    {
                        // The table is cleared so the list only holds matches for this serial.
                        MultiProductSerialDataSet.Tables["MultiProductSerial"].Clear();

                        // CanUseTime is compared against the very end of the selected document
                        // date, given as month-day-year, so serials that become usable at any time
                        // on that day are included.
                        cm.CommandText = "SELECT StockSerial.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName',RTRIM(StockSerial.SN) AS 'SN',StockSerial.ProductColorID,RTRIM(ProductColor.Name) AS 'ProductColorName' FROM StockSerial LEFT OUTER JOIN Product ON StockSerial.PN = Product.PN LEFT OUTER JOIN ProductColor ON StockSerial.ProductColorID = ProductColor.ID " +
                            "WHERE StockSerial.BranchNumber=" + myClass.BranchNumber.ToString() +
                            " AND StockSerial.SN=@SN" +
                            " AND StockSerial.CanUseTime<='" + dpDate.Value.Month + "-" + dpDate.Value.Day + "-" + dpDate.Value.Year + " 23:59:59.99'";
                        cm.Parameters.Clear();
                        // The serial is passed as a parameter and is not joined into the SQL text.
                        cm.Parameters.AddWithValue("@SN", tbAutoInput.Text);
                        dr = cm.ExecuteReader();
                        // Every matching row is added to MultiProductSerial; when exactly one row
                        // matches, the variables already hold its values when the loop ends.
                        while (dr.Read())
                        {
                            iColumnNo = dr.GetOrdinal("PN");
                            lPN = dr.GetInt32(iColumnNo);
                            iColumnNo = dr.GetOrdinal("ProductCode");
                            if (!dr.IsDBNull(iColumnNo))
                            {
                                strProductCode = dr.GetString(iColumnNo).TrimEnd();
                            }
                            else
                            {
                                strProductCode = "";
                            }
                            iColumnNo = dr.GetOrdinal("Barcode");
                            if (!dr.IsDBNull(iColumnNo))
                            {
                                strBarcode = dr.GetString(iColumnNo).TrimEnd();
                            }
                            else
                            {
                                strBarcode = "";
                            }
                            iColumnNo = dr.GetOrdinal("ProductName");
                            strProductName = dr.GetString(iColumnNo).TrimEnd();
                            iColumnNo = dr.GetOrdinal("SN");
                            // The entry text is replaced by the serial as it is stored, with
                            // trailing spaces removed.
                            tbAutoInput.Text = dr.GetString(iColumnNo).TrimEnd();
                            iColumnNo = dr.GetOrdinal("ProductColorID");
                            if (!dr.IsDBNull(iColumnNo))
                            {
                                lProductColorID = dr.GetInt32(iColumnNo);
                            }
                            else
                            {
                                lProductColorID = 0;
                            }
                            iColumnNo = dr.GetOrdinal("ProductColorName");
                            if (!dr.IsDBNull(iColumnNo))
                            {
                                strColorName = dr.GetString(iColumnNo).TrimEnd();
                            }
                            else
                            {
                                strColorName = "";
                            }

                            dtRow = MultiProductSerialDataSet.Tables["MultiProductSerial"].NewRow();
                            dtRow["PN"] = lPN;
                            dtRow["ProductCode"] = strProductCode;
                            dtRow["Barcode"] = strBarcode;
                            dtRow["ProductName"] = strProductName;
                            // A ProductColorID of 0 stands for no colour, and its columns are left
                            // as DBNull.
                            if (lProductColorID != 0)
                            {
                                dtRow["ProductColorID"] = lProductColorID;
                                dtRow["ProductColorName"] = strColorName;
                            }
                            MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows.Add(dtRow);
                        }
                        dr.Close();
                    }
                    catch (Exception ex)
                    {
                        bContinue = false;
                        strMessage = ex.Message;
                    }
                }
                if (bContinue)
                {
                    // When the same serial exists for more than one product, the user picks a row
                    // and the values of that row replace those left by the reader loop.
                    if (MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows.Count > 1)
                    {
                        fSellSelectProductFromSerial f = new fSellSelectProductFromSerial();
                        f.myClass = myClass;
                        f.MultiProductSerialDataSet = MultiProductSerialDataSet;
                        f.m_strSN = tbAutoInput.Text;
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            iSelectRowIndex = f.m_iSelectRowIndex;
                            lPN = System.Convert.ToInt32(MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows[iSelectRowIndex]["PN"]);
                            strProductCode = System.Convert.ToString(MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows[iSelectRowIndex]["ProductCode"]).TrimEnd();
                            strBarcode = System.Convert.ToString(MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows[iSelectRowIndex]["Barcode"]).TrimEnd();
                            strProductName = System.Convert.ToString(MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows[iSelectRowIndex]["ProductName"]).TrimEnd();
                            if (!MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows[iSelectRowIndex].IsNull("ProductColorID"))
                            {
                                lProductColorID = System.Convert.ToInt32(MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows[iSelectRowIndex]["ProductColorID"]);
                            }
                            else
                            {
                                lProductColorID = 0;
                            }
                            if (!MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows[iSelectRowIndex].IsNull("ProductColorName"))
                            {
                                strColorName = System.Convert.ToString(MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows[iSelectRowIndex]["ProductColorName"]).TrimEnd();
                            }
                            else
                            {
                                strColorName = "";
                            }
                        }
                        else //Cancel
                        {
                            // Cancelling the choice stops the chain without a message.
                            bContinue = false;
                            strMessage = "";
                        }
                    }
                }

                if (bContinue)
                {
                    // A matched serial is added through AddSNToProductDataSet, and its result
                    // decides whether the barcode and product code stages still run.
                    if (lPN != 0)
                    {
                        bContinue = AddSNToProductDataSet(lPN, lProductColorID, strColorName, out strMessage);
                    }
                }
            }

            //Check BarcodeProduct-------------------------------------------
            if (myClass.bCanUseBarcodeProduct)
            {
                if (bContinue)
                {
                    // The barcode stage runs only when barcodes are enabled and the earlier stages
                    // have not claimed the entry.
                    bContinue = AddBarcodeToProductDataSet(out strMessage);
                }
            }

            // The product code stage is always tried while bContinue is still true.
            if (bContinue)
            {
                //Search And Add ProductCode
                bContinue = AddProductCodeToProductDataSet(out strMessage);
            }

            if (bContinue)
            {
                //Show Product List
                try
                {
                    // Checks only whether any stocked product, usable by the end of the document
                    // date, has a name containing the entered text; the actual choice is made in
                    // the fStock form.
                    cm.CommandText = "SELECT Top 1" +
                        "Product.PN " +
                        "FROM Stock" +
                        " LEFT OUTER JOIN Product ON Stock.PN = Product.PN" +
                        " WHERE Product.Name LIKE N'%' + @Name + N'%'" +
                        " AND Stock.BranchNumber = " + myClass.BranchNumber.ToString() +
                        " AND (Stock.CanUseTime<='" + dpDate.Value.Month + "-" + dpDate.Value.Day + "-" + dpDate.Value.Year + " 23:59:59.99')";
                    cm.Parameters.Clear();
                    cm.Parameters.AddWithValue("@Name", tbAutoInput.Text);
                    dr = cm.ExecuteReader();
                    // When a name matches, fStock opens in mode 9 with this form, the search text
                    // and the quantity; afterwards totals are recomputed, the entry is cleared,
                    // the quantity is reset to 1 and the chain stops quietly.
                    if (dr.HasRows)
                    {
                        fStock f = new fStock();
                        f.fPCNSupplier = this;
                        f.iMode = 9;
                        f.dtSearchDate = dpDate.Value;
                        f.WindowState = FormWindowState.Normal;
                        f.myClass = myClass;
                        f.lLoginONumber = lLoginONumber;
                        f.tbName.Text = tbAutoInput.Text;
                        f.m_dNumInput = dNumInput;
                        f.ShowDialog();
                        CalculateSumMoney();
                        tbAutoInput.Text = "";
                        dNumInput = 1;
                        tbNumber.Text = dNumInput.ToString(myClass.GetDecimalPlacesFormatString());
                        bContinue = false;
                        strMessage = "";
                    }
                    dr.Close();

                }
                catch (Exception ex)
                {
                    bContinue = false;
                    strMessage = ex.Message;
                }
            }

            // Reaching this point with bContinue still true means no stage matched the entry, so a
            // not-found message is set.
            if (bContinue)
            {
                bContinue = false;
                strMessage = "ไม่พบข้อมูลที่ป้อน !";
            }

            // The connection is closed on every path, including when opening it failed earlier.
            cn.Close();

            this.Cursor = Cursors.Default;

            //Print error Message
            if (!bContinue)
            {
                // Silent stops such as "+n", a cancelled selection or a name search that opened
                // fStock leave strMessage empty, so no box is shown.
                if (strMessage != "")
                {
                    MessageBox.Show(strMessage, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // After an error the text is selected only if the entry box still has focus,
                    // so the next scan overwrites it.
                    if (tbAutoInput.Focused)
                    {
                        tbAutoInput.SelectAll();
                    }
                }
            }
        }
    }
}

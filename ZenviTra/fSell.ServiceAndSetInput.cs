/*
 * Turns what the cashier types in the sale form's entry boxes into sale lines.
 * AddServiceToPreSellD reads a "*price" entry and writes one service line with the same Item
 * number into both the SellD table and the Product table. AutoInputSet reads the set-entry box. It
 * tries each lookup in turn: a "+quantity" prefix, then a serial number, a barcode, a product code
 * and a product name search that opens a picker form. A shared bOK flag carries control down this
 * chain; it stays true only while nothing has handled the input, and an empty alert string after
 * it turns false means the entry was handled. The tbNumberSet handlers keep the quantity box
 * holding a formatted non-zero number that AutoInputSet reads before each lookup.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviTra
{
    public partial class fSell : Form
    {
        /// <summary>
        /// Adds a service line priced by the cashier to the SellD and Product tables. Returns false
        /// on success as well as on error; the caller tells them apart by ErrorMessage, which is
        /// empty on success and holds the reason on failure.
        /// </summary>
        private bool AddServiceToPreSellD(out string ErrorMessage)
        {
            DateTime datetimeNow = System.DateTime.Now;

            // Item number for the new line; it becomes one more than the highest Item already in
            // SellD.
            int iItem = 1;

            string strLUnit;

            decimal dSellPrice;
            // Stays zero unless the per-line discount box holds a positive percentage.
            decimal dDiscountP = 0;
            decimal dPrice;
            decimal dSumPrice;
            decimal dNumberSet;

            DataRow[] dataRowFind = null;

            decimal dNumberResult;
            Boolean bOK = true;
            decimal dTempSellPrice = 0;
            string strTempSellPrice;

            // Service lines are always written as VAT-bearing here.
            bool bVatStatus=true;

            MakeTrueValue();

            // Quantity for the line, taken from tbNumber; it is also reset to 1 once the line is
            // added.
            dNumberSet = Convert.ToDecimal(this.tbNumber.Text);

            ErrorMessage = "";

            // Needs at least one character after the leading one. Substring(1) drops the first
            // character without checking it, so "*250" yields "250"; a lone "*" falls to the else
            // branch.
            if (this.tbAutoInput.Text.Length > 1)
            {
                //* ตรวจสอบว่าเลขถูกต้อง? *

                strTempSellPrice = this.tbAutoInput.Text.Substring(1);

                try
                {
                    dTempSellPrice = Convert.ToDecimal(strTempSellPrice);
                }
                catch
                {
                    // Any text after the prefix that Convert.ToDecimal cannot parse, such as
                    // "*12a", ends the method with this message.
                    bOK = false;
                    ErrorMessage = "กรุณาตัวเลขหลังเครื่องหมาย * เท่านั้น";
                }
            }
            else
            {
                bOK = false;
                ErrorMessage = "กรุณาป้อนราคาหลังเครื่องหมาย *";
            }

            // Exactly 1,000,000 is accepted; only larger prices are rejected.
            if (bOK)
            {
                //* ตรวจสอบราคาขายจะต้องไม่เกินค่าที่กำหนด *

                if (dTempSellPrice > 1000000)
                {
                    bOK = false;

                    ErrorMessage = "การป้อนแบบใส่ราคาขาย ต้องไม่เกิน 1,000,000 !";

                }
            }

            if (bOK)
            {
               
                //* PreSellD *

                dataRowFind = this.SellDDataSet.Tables["SellD"].Select("", "Item DESC");

                // Select with "Item DESC" puts the highest Item first, so highest 5 gives 6; an
                // empty SellD gives 1.
                iItem = 1;
                if (dataRowFind.Length != 0)
                {
                    iItem = 1 + Convert.ToInt32(dataRowFind[0]["Item"]);
                }

                // strTempSellPrice is reused from here on to hold the configured quick-service
                // name, which becomes the line text and product name.
                strTempSellPrice = myClass.m_strSellQuickServiceName;

                strLUnit = "";

                
                dSellPrice = dTempSellPrice;

                //* ตรวจสอบส่วนลด *
                if (System.Convert.ToDecimal(this.tbDCPercentLine.Text) > 0)
                {
                    // A zero or negative value in the discount box leaves dDiscountP at 0.
                    dDiscountP = System.Convert.ToDecimal(this.tbDCPercentLine.Text);
                }

                
                // Net unit price after the percentage discount; for example a price of 250 with a
                // 10 discount gives 250 × 0.90 = 225.
                dPrice = dSellPrice * ((100 - dDiscountP) / 100);
                // With the setting at 0, the unit price is rounded to the configured decimals
                // before it is multiplied. With two decimals, 33.333 × 3 gives 33.33 × 3 = 99.99.
                // With any other setting the full 33.333 is multiplied and the sum rounds to
                // 100.00.
                if (iCalculateAccurateSumPriceLine == 0)//คำนวณ
                {
                    dPrice = Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                }

                dSumPrice = dPrice * dNumberSet;
                // The line total is always rounded to the configured decimal places, whichever
                // branch ran above.
                dSumPrice = Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                // The stored unit price is rounded after the total, so in the accurate mode the
                // total is not always Price × Number.
                dPrice = Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                DataRow dataRow = null;

                //************************
                //** ADD To this.SellD **

                dataRow = this.SellDDataSet.Tables["SellD"].NewRow();

                // Type 2 with PN -1 and empty code and barcode marks the line as a service not
                // tied to any product or stock record; all stock fields are set to 0.
                dataRow["Type"] = 2;
                dataRow["Item"] = iItem;
                dataRow["SItem"] = 0;
                dataRow["LineText"] = strTempSellPrice;
                dataRow["PN"] = -1;
                dataRow["ProductCode"] = "";
                dataRow["Barcode"] = "";
                dataRow["Number"] = dNumberSet;
                dataRow["LUnit"] = strLUnit;
                dataRow["NumSPerLUnit"] = 1;
                dataRow["PriceBD"] = dSellPrice;
                dataRow["DiscountCash"] = 0;
                dataRow["DiscountPString"] = dDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
                dataRow["DiscountP"] = dDiscountP;
                dataRow["Price"] = dPrice;
                dataRow["SumPrice"] = dSumPrice;
                dataRow["SellPrice"] = dSellPrice;
                dataRow["NumStock"] = 0;
                dataRow["NumStockNS"] = 0;
                dataRow["NumStockS"] = 0;
                dataRow["AllowDecimal"] = false;
                dataRow["ProductGroupID"] = 0;
                dataRow["BrandID"] = 0;
                
                dataRow["ActiveMin"] = false;
                dataRow["MinNumber"] = 0;
                dataRow["CanCollectPoint"] = false;
                dataRow["PointPerSUnit"] = 0;

                dataRow["VatStatus"] = bVatStatus;

                // The SellD row is added first; the matching Product row below shares the same
                // Item so the two tables can be paired by Item.
                this.SellDDataSet.Tables["SellD"].Rows.Add(dataRow);

                //* **

                dataRow = ProductDataSet.Tables["Product"].NewRow();
                // Mirror row for the Product table, with the same Item, quantity, prices and
                // discount as the SellD row.
                dataRow["Type"] = 2;
                dataRow["Item"] = iItem;
                dataRow["PN"] = -1;
                dataRow["ProductCode"] = "";
                dataRow["Barcode"] = "";
                dataRow["Name"] = strTempSellPrice;
                dataRow["ProductColorName"] = "";
                dataRow["ProductSizeName"] = "";
                dataRow["Number"] = dNumberSet;
                dataRow["LUnit"] = strLUnit;
                dataRow["NumSPerLUnit"] = 1;
                dataRow["PriceBD"] = dSellPrice;
                dataRow["DiscountCash"] = 0;
                dataRow["DiscountPString"] = dDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
                dataRow["DiscountP"] = dDiscountP;
                dataRow["Price"] = dPrice;
                dataRow["SumPrice"] = dSumPrice;
                dataRow["SellPrice"] = dSellPrice;
                dataRow["NumStock"] = 0;
                dataRow["NumStockNS"] = 0;
                dataRow["NumStockS"] = 0;
                dataRow["AllowDecimal"] = false;

                dataRow["ActiveMin"] = false;
                dataRow["MinNumber"] = 0;
                dataRow["CanCollectPoint"] = false;
                dataRow["PointPerSUnit"] = 0;

                // Service lines carry no price tiers or quantity breaks, so all tier prices and
                // thresholds are zeroed.
                dataRow["Price1"] = 0;
                dataRow["Price2"] = 0;
                dataRow["Price3"] = 0;
                dataRow["Price4"] = 0;
                dataRow["Price5"] = 0;
                dataRow["MinPrice"] = 0;

                dataRow["NumPrice2"] = 0;
                dataRow["NumPrice3"] = 0;
                dataRow["NumPrice4"] = 0;
                dataRow["NumPrice5"] = 0;

                // CustomerPrice is set to -1 on the service row.
                dataRow["CustomerPrice"] = -1;

                dataRow["VatStatus"] = bVatStatus;

                this.ProductDataSet.Tables["Product"].Rows.Add(dataRow);

                //**

                dtGProduct.AutoSizeColumns();

                // Moves the grid selection to its last row.
                dtGProduct.Row = dtGProduct.RowCount - 1;

                
                lbNumberItems.Text = ((dtGProduct.RowCount).ToString() + " รายการ");

                dtGProduct.AutoSizeColumns();

                this.lbProductName.Text = strTempSellPrice + " (" + dNumberSet.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + " " + strLUnit + ")";

                this.lbLastInputItem.Text = ("เพิ่ม บริการ : " + tbAutoInput.Text + " -> " + strTempSellPrice + " " + dPrice.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + " x 1 " + strLUnit);

                // Totals are recalculated after both rows exist and before lbTotalPrice is read
                // for the customer display below.
                CalculateSumMoney();

                dNumberResult = 1;
                this.tbNumber.Text = dNumberResult.ToString(this.myClass.GetDecimalPlacesFormatString());
                this.tbAutoInput.Text = "";

                // Success also sets bOK false; the empty ErrorMessage is what tells the caller the
                // line was added.
                bOK = false;
                ErrorMessage = "";

                // Sends the service line to the customer display: quantity, unit price, the
                // comma-stripped total from lbTotalPrice, and the line total.
                myClass.ShowCustomerDisplay(1, "Service", ("" ), (dNumberSet), dPrice, Convert.ToDecimal(myClass.CutComma(this.lbTotalPrice.Text)), dSumPrice, 1);
            }


            //******************
            //** ERROR Return **

            return bOK;
        }

        /// <summary>
        /// Disabling the set-entry box discards whatever was typed in it.
        /// </summary>
        private void tbAutoInputSet_EnabledChanged(object sender, EventArgs e)
        {
            if (this.tbAutoInputSet.Enabled == false)
            {
                this.tbAutoInputSet.Text = "";
            }
        }

        private void tbAutoInputSet_Enter(object sender, EventArgs e)
        {
            // While the box has focus, its label turns bold and the box turns yellow. SelectAll
            // lets the next keystroke replace the old text.
            this.lbAutoInputSet.Font = new System.Drawing.Font(this.lbAutoInputSet.Font.Name, this.lbAutoInputSet.Font.Size, System.Drawing.FontStyle.Bold);

            this.tbAutoInputSet.BackColor = System.Drawing.Color.Yellow;
            this.tbAutoInputSet.SelectAll();
        }

        /// <summary>
        /// Keys rejected by CheckString are swallowed. The Enter test below still runs on every
        /// key, so Enter triggers the lookup even if CheckString rejects it.
        /// </summary>
        private void tbAutoInputSet_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            // Enter (char 13) runs the whole lookup chain in AutoInputSet.
            if (e.KeyChar == 13)//Enter
            {
                this.AutoInputSet();
            }
        }

        /// <summary>
        /// Leaving the box undoes the focus styling and clears the typed text.
        /// </summary>
        private void tbAutoInputSet_Leave(object sender, EventArgs e)
        {
            this.lbAutoInputSet.Font = new System.Drawing.Font(this.lbAutoInputSet.Font.Name, this.lbAutoInputSet.Font.Size, System.Drawing.FontStyle.Regular);

            this.tbAutoInputSet.BackColor = System.Drawing.SystemColors.Window;
            this.tbAutoInputSet.Text = "";
        }

        private void tbNumberSet_EnabledChanged(object sender, EventArgs e)
        {
            if (this.tbNumberSet.Enabled == false)
            {
                decimal dN=0;
                // A disabled quantity box shows zero, formatted with the configured decimal
                // places.
                this.tbNumberSet.Text = dN.ToString(this.myClass.GetDecimalPlacesFormatString());
            }
        }

        private void tbNumberSet_Enter(object sender, EventArgs e)
        {
            this.lbNumberSet.Font = new System.Drawing.Font(this.lbNumberSet.Font.Name, this.lbNumberSet.Font.Size, System.Drawing.FontStyle.Bold);

            this.tbNumberSet.BackColor = Color.Yellow;
            this.tbNumberSet.SelectAll();
        }

        private void tbNumberSet_KeyPress(object sender, KeyPressEventArgs e)
        {
            // CheckMoney receives the current text and the selection, so it can judge a key
            // against the text as it would look after the keystroke.
            if (myClass.CheckMoney(e.KeyChar, this.tbNumberSet.Text, this.tbNumberSet.SelectionStart, this.tbNumberSet.SelectionLength) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == 13)//Enter
            {
                // Enter in the quantity box only moves focus to the set-entry box; it does not
                // start a lookup.
                this.tbAutoInputSet.Focus();
            }
        }

        private void tbNumberSet_Leave(object sender, EventArgs e)
        {
            this.lbNumberSet.Font = new System.Drawing.Font(this.lbNumberSet.Font.Name, this.lbNumberSet.Font.Size, System.Drawing.FontStyle.Regular);

            this.tbNumberSet.BackColor = System.Drawing.SystemColors.Window;
            // Normalises the quantity text each time focus leaves the box.
            this.tbNumberSetLeave();
        }

        /// <summary>
        /// Rewrites tbNumberSet as a formatted non-zero number. Text that cannot be parsed and a
        /// value of 0 both become 1, so "abc" and "0" turn into 1. With two decimal places, "2.5"
        /// becomes "2.50". Negative values are kept.
        /// </summary>
        private void tbNumberSetLeave()
        {
            decimal dNumber=0;
            try
            {
                dNumber = System.Convert.ToDecimal(this.tbNumberSet.Text);
            }
            catch
            {
                dNumber = 0;
            }

            if (dNumber == 0)
            {
                dNumber = 1;
            }

            this.tbNumberSet.Text = dNumber.ToString(this.myClass.GetDecimalPlacesFormatString());
        
        }

        private void AutoInputSet()
        {

            // The command is created now but the connection is opened only after the quantity
            // checks. sqlConnection.Close at the end runs on every path.
            SqlConnection sqlConnection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand sqlCommand = sqlConnection.CreateCommand();

            SqlDataReader sqlDataReader;

            // bOK true means the input is still unhandled and the next lookup may try it. Each
            // lookup that handles the input sets it false; an empty strAlertString marks success
            // or a silent cancel.
            Boolean bOK = true;
            string strAlertString = "";

            int iFieldIndex = 0;
            //* ProductDataSet *
            long lPN=0;
            string strProductCode = "";
            string strBarcode="";
            string strName = "";            

            DataRow dataRow = null;
            int iSelectRowIndex = 0;
            decimal dNumberSet;
            decimal dNumberResult;

            long lProductColorID = 0;
            string strProductColorName = "";
            this.Cursor = Cursors.WaitCursor;

            // Only trailing spaces are removed; leading spaces stay part of the search text.
            tbAutoInputSet.Text=tbAutoInputSet.Text.TrimEnd();
            // Normalises the quantity box first so the Convert.ToDecimal below always sees a
            // parsable, non-zero value.
            tbNumberSetLeave();

            dNumberSet = Convert.ToDecimal(this.tbNumberSet.Text);

            if (bOK)
            {
                // Empty input builds a prompt listing only the enabled input kinds. With serial
                // and barcode both on, it names serial number, barcode, product code and product
                // name in that order, joined by the separator.
                if (tbAutoInputSet.Text == "")
                {
                    bOK = false;
                    strAlertString = "";
                    if (myClass.bCanUseSerial == true)
                    {
                        if (strAlertString != "")
                        {
                            strAlertString = strAlertString + " หรือ ";
                        }

                        strAlertString = strAlertString + "SerialNumber";
                    }

                    if (myClass.bCanUseBarcodeProduct)
                    {
                        if (strAlertString != "")
                        {
                            strAlertString = strAlertString + " หรือ ";
                        }

                        strAlertString = strAlertString + "Barcode สินค้า";
                    }

                    if (strAlertString != "")
                    {
                        strAlertString = strAlertString + " หรือ ";
                    }

                    strAlertString = strAlertString + "รหัสสินค้า หรือ ชื่อสินค้า" + "\n" + "ก่อนกดปุ่ม Enter!";

                    strAlertString = ("กรุณาป้อน" + "\n" + strAlertString);
                }
            }

            if (bOK)
            {
                //* จำนวน *

                if (tbAutoInputSet.Text[0] == '+')
                {
                    decimal dTempNumberSet = 0M;
                    string strTempNumberSet = "";

                    if (tbAutoInputSet.Text.Length > 1)
                    {
                        //* ตรวจสอบว่าจำนวนคูณถูกต้อง? *

                        strTempNumberSet = tbAutoInputSet.Text.Substring(1);

                        try
                        {
                            dTempNumberSet = Convert.ToDecimal(strTempNumberSet);
                        }
                        catch
                        {
                            bOK = false;
                            strAlertString = "กรุณาป้อนตัวเลขหลังเครื่องหมาย + เท่านั้น";
                        }
                    }
                    else
                    {
                        bOK = false;
                        strAlertString = "กรุณาป้อนตัวเลขหลังเครื่องหมาย + เพื่อระบุจำนวนขาย";
                    }

                    if (bOK)
                    {
                        //* ตรวจสอบจำนวนคูณจะต้องไม่เกินค่าที่กำหนด *

                        if (dTempNumberSet > 1000000)
                        {
                            bOK = false;

                            strAlertString = "สามารถระบุจำนวนขายได้ไม่เกิน 1,000,000 เท่านั้น!";
                        }
                    }

                    if (bOK)
                    {
                        // For example "+3" puts 3 in the quantity box with the configured
                        // decimals, clears the input and stops the chain with no message; the next
                        // entry uses that quantity.
                        this.tbNumberSet.Text = dTempNumberSet.ToString(this.myClass.GetDecimalPlacesFormatString());
                        this.tbAutoInputSet.Text = "";
                        bOK = false;
                        strAlertString = "";
                    }
                }
            }


            //***************
            //** Serial **

            if (bOK)
            {
                try
                {
                    // If the connection cannot open, the server's message is shown and every later
                    // lookup is skipped.
                    sqlConnection.Open();
                }
                catch (Exception Ex)
                {
                    bOK = false;
                    strAlertString = Ex.Message;
                }
            }

            // The serial lookup runs only when serial numbers are enabled; otherwise control goes
            // straight to the barcode step.
            if (myClass.bCanUseSerial)
            {
                if (bOK)
                {
                    lPN = 0;
                    strProductCode = "";
                    strBarcode = "";
                    strName = "";

                    try
                    {
                        // The table is cleared so it holds only the matches for this serial
                        // number, both for the count check and for the picker dialog.
                        this.MultiProductSerialDataSet.Tables["MultiProductSerial"].Clear();

                        // Looks up stock serials in this branch that match the typed serial and
                        // whose CanUseTime falls on or before the end of the day chosen in dpDate.
                        // The joins add product code, barcode, name and colour.
                        sqlCommand.CommandText = ("SELECT StockSerial.PN," +
                            "RTRIM(Product.ProductCode) AS 'ProductCode'," +
                            "RTRIM(Product.Barcode) AS 'Barcode'," +
                            "RTRIM(Product.Name) AS 'ProductName'," +
                            "RTRIM(StockSerial.SN) AS 'SN',StockSerial.ProductColorID,RTRIM(ProductColor.Name) AS 'ProductColorName'" +

                            " " +
                            " FROM StockSerial" +
                            " LEFT OUTER JOIN Product ON StockSerial.PN = Product.PN" +
                            " LEFT OUTER JOIN ProductColor ON StockSerial.ProductColorID = ProductColor.ID" +

                            " " +
                            " WHERE StockSerial.BranchNumber=" + myClass.BranchNumber +
                            " AND StockSerial.SN=@SN" +
                             //* CanUseTime *
                            " AND StockSerial.CanUseTime<='" + dpDate.Value.Month + "-" + dpDate.Value.Day + "-" + dpDate.Value.Year + " 23:59:59.99'"
                            );
                        sqlCommand.Parameters.Clear();
                        // The typed text is passed as the @SN parameter, not spliced into the SQL.
                        sqlCommand.Parameters.AddWithValue("@SN", tbAutoInputSet.Text);

                        sqlDataReader = sqlCommand.ExecuteReader();

                        // Every match is copied into MultiProductSerial. The local variables end
                        // up holding the last row read, and those values are used when there is
                        // exactly one match.
                        while (sqlDataReader.Read())
                        {
                            //PN
                            iFieldIndex = sqlDataReader.GetOrdinal("PN");
                            lPN = sqlDataReader.GetInt32(iFieldIndex);

                            //ProductCode
                            iFieldIndex = sqlDataReader.GetOrdinal("ProductCode");
                            if (!sqlDataReader.IsDBNull(iFieldIndex))
                            {
                                strProductCode = sqlDataReader.GetString(iFieldIndex).TrimEnd();
                            }
                            else
                            {
                                strProductCode = "";
                            }

                            //Barcode
                            iFieldIndex = sqlDataReader.GetOrdinal("Barcode");
                            if (!sqlDataReader.IsDBNull(iFieldIndex))
                            {
                                strBarcode = sqlDataReader.GetString(iFieldIndex).TrimEnd();
                            }
                            else
                            {
                                strBarcode = "";
                            }

                            //Name
                            iFieldIndex = sqlDataReader.GetOrdinal("ProductName");
                            strName = sqlDataReader.GetString(iFieldIndex).TrimEnd();

                            //SN
                            iFieldIndex = sqlDataReader.GetOrdinal("SN");
                            // The input box is overwritten with the serial number as stored,
                            // trimmed of trailing spaces.
                            this.tbAutoInputSet.Text = sqlDataReader.GetString(iFieldIndex).TrimEnd();

                            //ProductColorID
                            iFieldIndex = sqlDataReader.GetOrdinal("ProductColorID");
                            if (!sqlDataReader.IsDBNull(iFieldIndex))
                            {
                                lProductColorID = sqlDataReader.GetInt32(iFieldIndex);
                            }
                            else
                            {
                                lProductColorID = 0;
                            }

                            //ProductColorName
                            iFieldIndex = sqlDataReader.GetOrdinal("ProductColorName");
                            if (!sqlDataReader.IsDBNull(iFieldIndex))
                            {
                                strProductColorName = sqlDataReader.GetString(iFieldIndex).TrimEnd();
                            }
                            else
                            {
                                strProductColorName = "";
                            }

                            //ใส่ Dataset
                            dataRow = this.MultiProductSerialDataSet.Tables["MultiProductSerial"].NewRow();
                            dataRow["PN"] = lPN;
                            dataRow["ProductCode"] = strProductCode;
                            dataRow["Barcode"] = strBarcode;
                            dataRow["ProductName"] = strName;

                            // Colour columns are filled only when the serial has a non-zero colour
                            // id; otherwise they stay null, which the picker branch below turns
                            // back into 0 and "".
                            if (lProductColorID != 0)
                            {
                                dataRow["ProductColorID"] = lProductColorID;
                                dataRow["ProductColorName"] = strProductColorName;
                            }

                            this.MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows.Add(dataRow);


                        }//End Loop While


                        sqlDataReader.Close();

                    }
                    catch (Exception Ex)
                    {
                        bOK = false;
                        strAlertString = Ex.Message;
                    }
                }

                if (bOK)
                {
                    //* มี Product มากกว่า 1 ให้เลือก *

                    if (this.MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows.Count > 1)
                    {

                        fSellSelectProductFromSerial fSellSelectProductFromSerialSet = new fSellSelectProductFromSerial();

                        fSellSelectProductFromSerialSet.myClass = this.myClass;
                        fSellSelectProductFromSerialSet.MultiProductSerialDataSet = this.MultiProductSerialDataSet;

                        if (fSellSelectProductFromSerialSet.ShowDialog() == DialogResult.OK)
                        {
                            iSelectRowIndex = fSellSelectProductFromSerialSet.m_iSelectRowIndex;

                            // The dialog returns only a row index, so the chosen product's fields
                            // are read back from MultiProductSerial.
                            lPN = System.Convert.ToInt32(this.MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows[iSelectRowIndex]["PN"]);
                            strProductCode = System.Convert.ToString(this.MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows[iSelectRowIndex]["ProductCode"]).TrimEnd();
                            strBarcode = System.Convert.ToString(this.MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows[iSelectRowIndex]["Barcode"]).TrimEnd();
                            strName = System.Convert.ToString(this.MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows[iSelectRowIndex]["ProductName"]).TrimEnd();

                            if (!this.MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows[iSelectRowIndex].IsNull("ProductColorID"))
                            {
                                lProductColorID = System.Convert.ToInt32(this.MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows[iSelectRowIndex]["ProductColorID"]);
                            }
                            else
                            {
                                lProductColorID = 0;
                            }

                            if (!this.MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows[iSelectRowIndex].IsNull("ProductColorName"))
                            {
                                strProductColorName = System.Convert.ToString(this.MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows[iSelectRowIndex]["ProductColorName"]).TrimEnd();
                            }
                            else
                            {
                                strProductColorName = "";
                            }

                        }
                        else
                        {
                            // Cancelling the picker stops the chain with an empty message, so
                            // nothing is shown.
                            bOK = false;
                            strAlertString = "";
                        }
                    }
                }

                if (bOK)
                {
                    // lPN stays 0 when no serial matched, so bOK stays true and the input goes on
                    // to the barcode and product-code lookups.
                    if (lPN != 0)
                    {
                        // AddSNToPreSellSet's result replaces bOK. A true result lets the barcode,
                        // code and name lookups still run on the same input.
                        bOK = AddSNToPreSellSet(lPN, lProductColorID, strProductColorName, out strAlertString);
                    }

                }//End if (bOK == true)

            }

            if (myClass.bCanUseBarcodeProduct)
            {
                //* ค้นหา Barcode *

                if (bOK)
                {
                    // The barcode lookup runs only when product barcodes are enabled; it takes
                    // over bOK and the message the same way.
                    bOK = AddBarcodeToPreSellSet(out strAlertString);
                }
            }

            //******************
            //** ProductCode **

            if (bOK)
            {
                // Product-code lookup runs whenever no earlier step has handled the input.
                bOK = AddProductCodeToPreSellSet(out strAlertString);
            }

           
            //** ชื่อสินค้า **
            //*************

            if (bOK)
            {
                try
                {
                    // When negative stock is allowed, names are searched in Product without regard
                    // to stock, skipping rows that have a Status. Otherwise only products with
                    // Stock rows in this branch, usable by the end of the dpDate day, qualify.
                    if (myClass.bCanUseStockNegative)
                    {
                        //* ค้นหาแบบไม่ต้องใช้ Stock *

                        sqlCommand.CommandText = "SELECT Top 1Product.PN FROM Product WHERE Product.Name LIKE N'%' + @Name + N'%' AND Status IS NULL";
                        sqlCommand.Parameters.Clear();
                        sqlCommand.Parameters.AddWithValue("@Name", tbAutoInputSet.Text);


                        sqlDataReader = sqlCommand.ExecuteReader();

                        // The query only checks that some name contains the text; choosing the
                        // product and quantity happens inside fProduct, opened in mode 13 with
                        // this form and SellDDataSet.
                        if (sqlDataReader.HasRows)
                        {

                            fProduct fProductSet = new fProduct();

                            fProductSet.fPSell = this;
                            fProductSet.iMode = 13;//ค้นหา Product : AutoInput จาก fSell
                            fProductSet.WindowState = FormWindowState.Normal;
                            fProductSet.myClass = this.myClass;
                            fProductSet.lLoginONumber = this.lLoginONumber;
                            fProductSet.SellDDataSet = this.SellDDataSet;

                            fProductSet.tbName.Text = tbAutoInputSet.Text;

                            fProductSet.m_dNumInput = dNumberSet;

                            // After the dialog closes, the quantity resets to 1 and the input
                            // clears whatever the dialog's result was, so the name match counts as
                            // handled.
                            fProductSet.ShowDialog();

                            dNumberResult = 1;
                            this.tbNumberSet.Text = dNumberResult.ToString(this.myClass.GetDecimalPlacesFormatString());
                            this.tbAutoInputSet.Text = "";
                            bOK = false;
                            strAlertString = "";

                        }

                        // The reader must be closed before the connection is used again or closed.
                        sqlDataReader.Close();

                    }
                    else
                    {
                        //* ค้นหาแบบต้องใช้ Stock *

                        sqlCommand.CommandText = "SELECT Top 1Product.PN FROM Stock LEFT OUTER JOIN Product ON Stock.PN = Product.PN WHERE Product.Name LIKE N'%' + @Name + N'%' AND Stock.BranchNumber = " + myClass.BranchNumber + " AND (Stock.CanUseTime<='" + dpDate.Value.Month + "-" + dpDate.Value.Day + "-" + dpDate.Value.Year + " 23:59:59.99')";
                        sqlCommand.Parameters.Clear();
                        sqlCommand.Parameters.AddWithValue("@Name", tbAutoInputSet.Text);

                        sqlDataReader = sqlCommand.ExecuteReader();

                        // fStock is opened in mode 5 with this form, the search date and both
                        // SellD and SellSN datasets, plus the typed name and quantity.
                        if (sqlDataReader.HasRows)
                        {

                            fStock fStockSet = new fStock();

                            fStockSet.fPSell = this;
                            fStockSet.iMode = 5;//ค้นหา Product : AutoInput จาก fSell
                            // The search date is the dpDate value.
                            fStockSet.dtSearchDate = dpDate.Value;//ค้นจากวันที่ ตั้งแต่ 00:00:00
                            fStockSet.WindowState = FormWindowState.Normal;
                            fStockSet.myClass = this.myClass;
                            fStockSet.lLoginONumber = this.lLoginONumber;
                            fStockSet.SellDDataSet = this.SellDDataSet;
                            fStockSet.SellSNDataSet = this.SellSNDataSet;

                            fStockSet.tbName.Text = tbAutoInputSet.Text;
                            fStockSet.m_dNumInput = dNumberSet;

                            fStockSet.ShowDialog();

                            // Refreshes the serial-number and expiry panels with argument 2 after
                            // fStock returns.
                            ShowSerialNumber(2);
                            ShowExpire(2);

                            dNumberResult = 1;
                            this.tbNumberSet.Text = dNumberResult.ToString(this.myClass.GetDecimalPlacesFormatString());
                            this.tbAutoInputSet.Text = "";
                            bOK = false;
                            strAlertString = "";

                        }

                        sqlDataReader.Close();
                    }
                }
                catch (Exception Ex)
                {
                    // Any database or dialog error ends the chain and its message is shown to the
                    // cashier.
                    bOK = false;
                    strAlertString = Ex.Message;
                }

            }

            //** ไม่พบค่า **
            //***************

            if (bOK)
            {
                // bOK still true here means no step recognised the input, so the not-found message
                // is shown.
                bOK = false;
                strAlertString = "ไม่พบข้อมูลที่ป้อน !";
            }

            //******************
            //** Close & End ***

            sqlConnection.Close();

            // The wait cursor set at the start is restored on every path, before any message box
            // appears.
            this.Cursor = Cursors.Default;

            if (bOK == false)
            {
                // An empty message means the input was handled or cancelled, so no message box is
                // shown.
                if (strAlertString.Length != 0)
                {
                    MessageBox.Show(strAlertString, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // After the warning, the text is selected again if the box still has focus, so
                    // the cashier can type over it.
                    if (tbAutoInputSet.Focused == true)
                    {
                        this.tbAutoInputSet.SelectAll();
                    }
                }

                
            }

        }

    }
}

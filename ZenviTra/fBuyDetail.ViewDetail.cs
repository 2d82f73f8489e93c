/*
 * Shows the details of the purchase bill selected in dtGBuy. ViewBuyDetail reads the bill's paid
 * flag and payment-type bit mask, then runs one query per set bit. The resulting rows go into the
 * shared PayDetail table, and a running summary is built in lbPayDetail. It then loads the bill's
 * line items, serial numbers and, when enabled, expiry rows into their DataSets over the same open
 * connection. After the connection closes, it copies the top-level line items into the Product
 * grid table. The copy, select-all and product-selection handlers act on whichever grid has focus,
 * or refresh the dependent views.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Data;

using System.Text;

namespace ZenviTra
{
	public partial class fBuyDetail : System.Windows.Forms.Form
	{
        /// <summary>
        /// Rebuilds every detail view for the current dtGBuy row. It uses one connection and one
        /// command for all queries, and each reader is closed before the next command runs, because
        /// only one open reader per connection is allowed. Payment rows and product rows are built
        /// by hand from reader or DataTable values, while the line, serial and expiry tables are
        /// filled by SqlDataAdapter.
        /// </summary>
        void ViewBuyDetail()
        {
            // A negative Row means no bill is selected. The views are cleared and nothing is
            // queried.
            if (dtGBuy.Row < 0) { ClearViewData(); return; }

            SqlConnection mConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand SQLCommand = mConnection.CreateCommand();
            SqlDataReader myReader;
            SqlDataAdapter myadapter;
            DataRow[] cDataRow;
            int inx;
            
            // iPaid and iPayType keep their defaults of 0 if the bill query returns no row. The
            // bill then shows as not fully paid, with no payment sections and an unpaid amount of
            // 0.
            Int64 iPaid = 0;
            Int64 iPayType = 0;
            decimal cUnpaid = 0;
            // Loop index for the product-line copy further down. It is cast to int wherever it
            // indexes the row array.
            Int64 iLenx = 0;

            Int64 TNumber,BNumber;
            decimal cNumber;
            decimal cTotalItem = 0;
            DataRow cDetailRow = null;

            // เปิดข้อมูล
            this.Cursor = Cursors.WaitCursor;
            mConnection.Open();

            // BuyNumber and BranchNumber together identify the bill. Every query below filters on
            // this pair, concatenated into the SQL text as numbers.
            TNumber = Convert.ToInt32(dtGBuy.GetRow(dtGBuy.Row).Cells["BuyNumber"].Value);
            BNumber = Convert.ToInt32(dtGBuy.GetRow(dtGBuy.Row).Cells["BranchNumber"].Value);

            // Unpaid is computed in SQL as TotalPrice minus PaidMoney. For example, 1,500 total
            // with 1,000 paid gives 500.
            SQLCommand.CommandText = "SELECT Buy.Paid,Buy.PayType,(Buy.TotalPrice-Buy.PaidMoney) AS 'Unpaid' FROM Buy WHERE Buy.BuyNumber = " + 
                TNumber.ToString() + " AND Buy.BranchNumber = " + BNumber.ToString();
            myReader = SQLCommand.ExecuteReader();
            // If several rows matched, the values from the last row read would be kept.
            while (myReader.Read())
            {
                inx = myReader.GetOrdinal("Paid");
                iPaid = myReader.GetInt32(inx);
                inx = myReader.GetOrdinal("PayType");
                iPayType = myReader.GetInt32(inx);
                inx = myReader.GetOrdinal("Unpaid");
                cUnpaid = myReader.GetDecimal(inx);
            }
            myReader.Close();

            // A zero Paid flag selects the red "not fully paid" text. Any other value selects the
            // blue "paid" text. The outstanding amount is appended near the end only in the zero
            // case.
            if (iPaid == 0)
            {
                lbPayDetail.Text = "ยังชำระไม่ครบ ";
                lbPayDetail.ForeColor = Color.Red;
            }
            else
            {
                lbPayDetail.Text = "ชำระแล้ว ";
                lbPayDetail.ForeColor = Color.Blue;
            }

            // The parenthesis opened here is closed by the matching iPayType > 0 check after all
            // payment sections, so the per-type amounts sit inside it.
            if (iPayType > 0)
            {
                lbPayDetail.Text += "( ชำระโดย ";
            }

            // These tables are cleared before the payment sections run because every section
            // appends to PayDetail. Without the clear, rows from the previously viewed bill would
            // remain.
            ProductDataSet.Tables["Product"].Rows.Clear();
            ProductSetDataSet.Tables["ProductSet"].Rows.Clear();
            PayDetailDataSet.Tables["PayDetail"].Rows.Clear();

            // Both helpers are called with 1 at this point, before the serial and expiry DataSets
            // are reloaded further down.
            ShowSerialNumber(1);
            ShowExpire(1);

            // เงินสด
            if ((iPayType & 1) == 1)
            {
                // iPayType is a bit mask, and each set bit runs its own section in a fixed order:
                // 1, 2, 4, 8, 16, then 32. For example, a value of 5 runs the cash (CashPayD) and
                // transfer (TransferPayD) sections, so the label reads the paid text, an opening
                // parenthesis, then the cash and transfer totals, and finally the closing
                // parenthesis.
                Int64 iID = 0;
                decimal cCash = 0;
                decimal cReceiveMoney = 0;
                DateTime PayDate = DateTime.Now;
                DateTime CTime = DateTime.Now;
                decimal cSumCash = 0;

                lbPayDetail.Text += "เงินสด=";

                // Only CashPayD rows with a NULL Status are listed, oldest PayDate first. The join
                // to CashPay supplies the payment header's own amount and dates.
                SQLCommand.CommandText = "SELECT CashPayD.PayMoney,CashPayD.ID,CashPay.PayMoney AS 'CashMoney',CashPay.PayDate,CashPay.CTime " +
                    "FROM CashPayD LEFT OUTER JOIN CashPay ON CashPay.BranchNumber = CashPayD.BranchNumber " + 
                    " AND CashPay.ID = CashPayD.ID WHERE CashPayD.BuyNumber = " + TNumber.ToString() +
                    " AND CashPayD.BranchNumber = " + BNumber.ToString() + " AND CashPayD.Status IS NULL " +
                    " ORDER BY CashPay.PayDate ASC ";
                myReader = SQLCommand.ExecuteReader();
                while (myReader.Read())
                {
                    inx = myReader.GetOrdinal("PayMoney");
                    cCash = myReader.GetDecimal(inx);
                    inx = myReader.GetOrdinal("ID");
                    iID = myReader.GetInt32(inx);
                    inx = myReader.GetOrdinal("CashMoney");
                    cReceiveMoney = myReader.GetDecimal(inx);
                    inx = myReader.GetOrdinal("PayDate");
                    PayDate = myReader.GetDateTime(inx);
                    inx = myReader.GetOrdinal("CTime");
                    CTime = myReader.GetDateTime(inx);

                    // The sum uses CashPayD.PayMoney, the part applied to this bill. The Detail
                    // text instead shows the header's CashMoney. For example, if a 1,000 payment
                    // put 600 toward this bill, the row and the sum show 600 and the detail shows
                    // 1,000.
                    cSumCash += cCash;

                    cDetailRow = PayDetailDataSet.Tables["PayDetail"].NewRow();
                    cDetailRow["PayType"] = "เงินสด";
                    cDetailRow["PayDate"] = PayDate;
                    cDetailRow["CTime"] = CTime;
                    cDetailRow["PayMoney"] = cCash;
                    cDetailRow["Detail"] = "ID=" + iID.ToString() + " จำนวนเงินที่จ่ายไป=" + cReceiveMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                    PayDetailDataSet.Tables["PayDetail"].Rows.Add(cDetailRow);
                }
                myReader.Close();

                // The count label and column sizing are repeated at the end of each payment
                // section. Since PayDetail accumulates across sections, the last section that runs
                // leaves the label with the count as of that point.
                lbNumberItemsPayDetail.Text = dtGPayDetail.RowCount.ToString() + " รายการ";
                dtGPayDetail.AutoSizeColumns();

                // Adds this section's total after its label, followed by a space that separates it
                // from the next section's label.
                lbPayDetail.Text += cSumCash.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " ";
            }

            // เช็ค
            if ((iPayType & 2) == 2)
            {
                // Cheque payments come from CPayDetail rows with a NULL Status, joined to the CPay
                // header for cheque number, amount and dates, and ordered by PayDate.
                decimal iPayMoney = 0;
                Int64 iID = 0;
                String cBankName = "";
                String cChequeNumber = "";
                decimal cChequeMoney = 0;
                DateTime ChequeDate = DateTime.Now;
                DateTime PayDate = DateTime.Now;
                DateTime CTime = DateTime.Now;
                decimal cSumPay = 0;

                lbPayDetail.Text += "เช็ค=";

                // BFI supplies the bank name. Because it is an outer join, a cheque with no
                // matching bank returns NULL here, which is shown as an empty bank name.
                SQLCommand.CommandText = "SELECT CPayDetail.Money AS 'PayMoney',CPayDetail.CPayNumber AS 'ID',RTRIM(BFI.Name) AS 'BankName'," +
                    "RTRIM(CPay.ChequeNumber) AS 'ChequeNumber',CPay.ChequeMoney,CPay.ChequeDate," +
                    "CPay.PayDate,CPay.CTime " +
                    "FROM CPayDetail LEFT OUTER JOIN CPay ON CPay.BranchNumber = CPayDetail.BranchNumber " +
                    " AND CPay.CPayNumber = CPayDetail.CPayNumber LEFT OUTER JOIN BFI ON CPay.BFINumber = BFI.BFINumber " +
                    " WHERE CPayDetail.BuyNumber = " + TNumber.ToString() +
                    " AND CPayDetail.BranchNumber = " + BNumber.ToString() + " AND CPayDetail.Status IS NULL " +
                    " ORDER BY CPay.PayDate ASC ";
                myReader = SQLCommand.ExecuteReader();
                while (myReader.Read())
                {
                    inx = myReader.GetOrdinal("PayMoney");
                    iPayMoney = myReader.GetDecimal(inx);
                    inx = myReader.GetOrdinal("ID");
                    iID = myReader.GetInt32(inx);
                    inx = myReader.GetOrdinal("BankName");
                    if (!myReader.IsDBNull(inx)) cBankName = myReader.GetString(inx).TrimEnd();
                    else cBankName = "";
                    inx = myReader.GetOrdinal("ChequeNumber");
                    cChequeNumber = myReader.GetString(inx).TrimEnd();
                    inx = myReader.GetOrdinal("ChequeMoney");
                    cChequeMoney = myReader.GetDecimal(inx);
                    inx = myReader.GetOrdinal("ChequeDate");
                    ChequeDate = myReader.GetDateTime(inx);
                    inx = myReader.GetOrdinal("PayDate");
                    PayDate = myReader.GetDateTime(inx);
                    inx = myReader.GetOrdinal("CTime");
                    CTime = myReader.GetDateTime(inx);

                    // As with cash, the sum and the PayMoney column use the amount applied to this
                    // bill. The cheque's face amount appears only in the Detail text, together
                    // with the bank name, the cheque number and the cheque date as a long date
                    // string.
                    cSumPay += iPayMoney;

                    cDetailRow = PayDetailDataSet.Tables["PayDetail"].NewRow();
                    cDetailRow["PayType"] = "เช็ค";
                    cDetailRow["PayDate"] = PayDate;
                    cDetailRow["CTime"] = CTime;
                    cDetailRow["PayMoney"] = iPayMoney;
                    cDetailRow["Detail"] = "ID=" + iID.ToString() + " เช็คธนาคาร " + cBankName + " เช็คเลขที่ " + 
                        cChequeNumber + " จำนวนเงินที่ระบุในเช็ค=" + cChequeMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + 
                        " เช็คลงวันที่ " + ChequeDate.ToLongDateString();

                    PayDetailDataSet.Tables["PayDetail"].Rows.Add(cDetailRow);
                }
                myReader.Close();

                lbNumberItemsPayDetail.Text = dtGPayDetail.RowCount.ToString() + " รายการ";
                dtGPayDetail.AutoSizeColumns();

                lbPayDetail.Text += cSumPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " ";
            }

            // โอน
            if ((iPayType & 4) == 4)
            {
                // Transfer payments use BFI twice under two aliases. FromBFI is reached through
                // the paying BankAccount, and ToBFI through the receiving bank number stored on
                // TransferPay.
                decimal iPayMoney = 0;
                Int64 iID = 0;
                String cFromBankName = "";
                String cFromAccountNumber = "";
                String cFromAccountName = "";
                String cToBankName = "";
                String cToAccountNumber = "";
                String cToAccountName = "";
                decimal cTransferMoney = 0;
                decimal cBankCharge = 0;
                DateTime PayDate = DateTime.Now;
                DateTime CTime = DateTime.Now;
                decimal cSumPay = 0;
                String cDetail = "";

                lbPayDetail.Text += "เงินโอน=";

                SQLCommand.CommandText = "SELECT TransferPayD.PayMoney,TransferPayD.ID,RTRIM(FromBFI.Name) AS 'FromBankName'," +
                    "RTRIM(BankAccount.AccountNumber) AS 'FromAccountNumber',RTRIM(BankAccount.AccountName) AS 'FromAccountName'," +
                    "RTRIM(ToBFI.Name) AS 'ToBankName',RTRIM(TransferPay.ToAccountNumber) AS 'ToAccountNumber',RTRIM(TransferPay.ToAccountName) AS 'ToAccountName'," +
                    "TransferPay.TransferMoney,TransferPay.BankCharge,TransferPay.PayDate," +
                    "TransferPay.CTime " +
                    "FROM TransferPayD LEFT OUTER JOIN TransferPay ON TransferPay.BranchNumber = TransferPayD.BranchNumber " +
                    " AND TransferPay.ID = TransferPayD.ID LEFT OUTER JOIN BankAccount ON BankAccount.ID = TransferPay.BankAccountID " +
                    " LEFT OUTER JOIN BFI FromBFI ON FromBFI.BFINumber = BankAccount.BFINumber " +
                    " LEFT OUTER JOIN BFI ToBFI ON ToBFI.BFINumber = TransferPay.ToBFINumber " +
                    " WHERE TransferPayD.BuyNumber = " + TNumber.ToString() +
                    " AND TransferPayD.BranchNumber = " + BNumber.ToString() + " AND TransferPayD.Status IS NULL " +
                    " ORDER BY TransferPay.PayDate ASC ";
                myReader = SQLCommand.ExecuteReader();
                while (myReader.Read())
                {
                    inx = myReader.GetOrdinal("PayMoney");
                    iPayMoney = myReader.GetDecimal(inx);
                    inx = myReader.GetOrdinal("ID");
                    iID = myReader.GetInt32(inx);
                    inx = myReader.GetOrdinal("FromBankName");
                    cFromBankName = myReader.GetString(inx).TrimEnd();
                    inx = myReader.GetOrdinal("FromAccountNumber");
                    cFromAccountNumber = myReader.GetString(inx).TrimEnd();
                    inx = myReader.GetOrdinal("FromAccountName");
                    // Only the two account names and the receiving bank name are checked for NULL;
                    // the other text columns are read directly and throw if NULL.
                    if (!myReader.IsDBNull(inx)) cFromAccountName = myReader.GetString(inx).TrimEnd();
                    else cFromAccountName = "";
                    inx = myReader.GetOrdinal("ToBankName");
                    if (!myReader.IsDBNull(inx)) cToBankName = myReader.GetString(inx).TrimEnd();
                    else cToBankName = "";
                    inx = myReader.GetOrdinal("ToAccountNumber");
                    cToAccountNumber = myReader.GetString(inx).TrimEnd();
                    inx = myReader.GetOrdinal("ToAccountName");
                    if (!myReader.IsDBNull(inx)) cToAccountName = myReader.GetString(inx).TrimEnd();
                    else cToAccountName = "";
                    inx = myReader.GetOrdinal("TransferMoney");
                    cTransferMoney = myReader.GetDecimal(inx);
                    inx = myReader.GetOrdinal("BankCharge");
                    cBankCharge = myReader.GetDecimal(inx);
                    inx = myReader.GetOrdinal("PayDate");
                    PayDate = myReader.GetDateTime(inx);
                    inx = myReader.GetOrdinal("CTime");
                    CTime = myReader.GetDateTime(inx);

                    // The sum again uses the amount applied to this bill. TransferMoney is the
                    // whole transfer and appears only in the Detail text.
                    cSumPay += iPayMoney;

                    cDetailRow = PayDetailDataSet.Tables["PayDetail"].NewRow();
                    cDetailRow["PayType"] = "เงินโอน";
                    cDetailRow["PayDate"] = PayDate;
                    cDetailRow["CTime"] = CTime;
                    cDetailRow["PayMoney"] = iPayMoney;
                    cDetail = "ID=" + iID.ToString() + " จำนวนเงินที่โอน=" + cTransferMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    // The bank charge is mentioned only when it is greater than zero. A zero
                    // charge adds nothing to the text.
                    if (cBankCharge > 0) cDetail += " ค่าธรรมเนียม=" + cBankCharge.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    cDetail += " โอนจากธนาคาร " + cFromBankName + " เลขที่บัญชี " + cFromAccountNumber;
                    // The account-name parts are added only when the name is not empty. A NULL
                    // name has already been turned into an empty string above, so it is skipped
                    // here as well.
                    if (cFromAccountName != "") cDetail += " ชื่อบัญชี " + cFromAccountName;
                    cDetail += " ไปยังธนาคาร " + cToBankName + " เลขที่บัญชี " + cToAccountNumber;
                    if (cToAccountName != "") cDetail += " ชื่อบัญชี " + cToAccountName;
                    cDetailRow["Detail"] = cDetail;

                    PayDetailDataSet.Tables["PayDetail"].Rows.Add(cDetailRow);
                }
                myReader.Close();

                lbNumberItemsPayDetail.Text = dtGPayDetail.RowCount.ToString() + " รายการ";
                dtGPayDetail.AutoSizeColumns();

                lbPayDetail.Text += cSumPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " ";
            }

            // ลดหนี้
            if ((iPayType & 8) == 8)
            {
                // Credit-note deductions come from CNSupplierPayD rows with a NULL Status, joined
                // to the CNSupplier document and ordered by the document's CTime.
                decimal iPayMoney = 0;
                Int64 iID = 0;
                String cBillNumber = "";
                DateTime DocDate = DateTime.Now;
                decimal cTotalPrice = 0;
                DateTime CTime = DateTime.Now;
                decimal cSumPay = 0;
                String cDetail = "";

                lbPayDetail.Text += "ลดหนี้=";

                SQLCommand.CommandText = "SELECT CNSupplierPayD.PayMoney,CNSupplierPayD.ID,RTRIM(CNSupplier.BillNumber) AS 'BillNumber'," +
                    "CNSupplier.DateTime AS 'DocDate',CNSupplier.TotalPrice,CNSupplier.CTime " +
                    "FROM CNSupplierPayD LEFT OUTER JOIN CNSupplier ON CNSupplier.BranchNumber = CNSupplierPayD.BranchNumber " +
                    " AND CNSupplier.ID = CNSupplierPayD.ID WHERE CNSupplierPayD.BuyNumber = " + TNumber.ToString() +
                    " AND CNSupplierPayD.BranchNumber = " + BNumber.ToString() + " AND CNSupplierPayD.Status IS NULL " +
                    " ORDER BY CNSupplier.CTime ASC ";
                myReader = SQLCommand.ExecuteReader();
                while (myReader.Read())
                {
                    inx = myReader.GetOrdinal("PayMoney");
                    iPayMoney = myReader.GetDecimal(inx);
                    inx = myReader.GetOrdinal("ID");
                    iID = myReader.GetInt32(inx);
                    inx = myReader.GetOrdinal("BillNumber");
                    if(!myReader.IsDBNull(inx)) cBillNumber = myReader.GetString(inx).TrimEnd();
                    else cBillNumber = "";
                    inx = myReader.GetOrdinal("DocDate");
                    DocDate = myReader.GetDateTime(inx);
                    inx = myReader.GetOrdinal("TotalPrice");
                    cTotalPrice = myReader.GetDecimal(inx);
                    inx = myReader.GetOrdinal("CTime");
                    CTime = myReader.GetDateTime(inx);

                    cSumPay += iPayMoney;

                    cDetailRow = PayDetailDataSet.Tables["PayDetail"].NewRow();
                    cDetailRow["PayType"] = "ลดหนี้";
                    // The credit note has no separate payment date in this query, so its CTime
                    // fills both date columns. The document date appears only in the Detail text.
                    cDetailRow["PayDate"] = CTime;
                    cDetailRow["CTime"] = CTime;
                    cDetailRow["PayMoney"] = iPayMoney;
                    cDetail = "ID=" + iID.ToString() + " วันที่เอกสาร=" + DocDate.ToLongDateString() ;
                    // The bill-number part is added only when it is not empty. A NULL value has
                    // already been turned into an empty string above.
                    if(cBillNumber != "") cDetail+=" เลขที่ใบกำกับใบลดหนี้=" + cBillNumber;
                    cDetail += " จำนวนเงินรวมทั้งสิ้นของใบลดหนี้ใบนี้=" + cTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    cDetailRow["Detail"] = cDetail;

                    PayDetailDataSet.Tables["PayDetail"].Rows.Add(cDetailRow);
                }
                myReader.Close();

                lbNumberItemsPayDetail.Text = dtGPayDetail.RowCount.ToString() + " รายการ";
                dtGPayDetail.AutoSizeColumns();

                lbPayDetail.Text += cSumPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " ";

            }

            // หัก ณ ที่จ่าย
            if ((iPayType & 16) == 16)
            {
                // This bit adds only its label. No query runs, no amount follows the label, and no
                // PayDetail rows are added for it.
                lbPayDetail.Text += "หัก ณ ที่จ่าย=";
            }

            // หักจากเงินที่ชำระล่วงหน้า
            if ((iPayType & 32) == 32)
            {
                // Deductions from advance payments are read from SupplierACN in two steps. The
                // first query finds a starting ID, and the second lists the entries after it.
                decimal iPayMoney = 0;
                Int64 iID = 0;
                DateTime CTime = DateTime.Now;
                decimal cSumPay = 0;
                Int64 iFirstID = 0;

                lbPayDetail.Text += "หักจากเงินที่ชำระล่วงหน้า=";

                // Rows are sorted by ID descending and only the first is read, so iFirstID becomes
                // the highest ID among this bill's Type 4 or 5 entries. For example, entries 12
                // and 20 give 20. If there are none, iFirstID stays 0.
                SQLCommand.CommandText = "SELECT SupplierACN.ID FROM SupplierACN WHERE SupplierACN.BuyNumber = " + TNumber.ToString() +
                   " AND SupplierACN.BuyBranchNumber = " + BNumber.ToString() + " AND (SupplierACN.Type = 4 OR SupplierACN.Type = 5) " +
                   " ORDER BY SupplierACN.ID DESC ";
                myReader = SQLCommand.ExecuteReader();
                if (myReader.Read())
                {
                    inx = myReader.GetOrdinal("ID");
                    iFirstID = myReader.GetInt32(inx);
                }
                myReader.Close();

                // Lists this bill's SupplierACN entries with an ID above that starting ID, oldest
                // CTime first. Continuing the example, entries 21 and 25 would be listed and 20
                // would not. With a start of 0, every entry with a positive ID qualifies.
                SQLCommand.CommandText = "SELECT SupplierACN.MoneyOut,SupplierACN.ID,SupplierACN.CTime " +
                    "FROM SupplierACN WHERE SupplierACN.BuyNumber = " + TNumber.ToString() +
                    " AND SupplierACN.BuyBranchNumber = " + BNumber.ToString() + " AND SupplierACN.ID > " + iFirstID.ToString() +
                    " ORDER BY SupplierACN.CTime ASC ";
                myReader = SQLCommand.ExecuteReader();
                while (myReader.Read())
                {
                    inx = myReader.GetOrdinal("MoneyOut");
                    iPayMoney = myReader.GetDecimal(inx);
                    inx = myReader.GetOrdinal("ID");
                    iID = myReader.GetInt32(inx);
                    inx = myReader.GetOrdinal("CTime");
                    CTime = myReader.GetDateTime(inx);

                    // MoneyOut is both the row amount and the amount summed for the label. The
                    // entry's CTime fills both date columns.
                    cSumPay += iPayMoney;

                    cDetailRow = PayDetailDataSet.Tables["PayDetail"].NewRow();
                    cDetailRow["PayType"] = "หักจากเงินที่ชำระล่วงหน้า";
                    cDetailRow["PayDate"] = CTime;
                    cDetailRow["CTime"] = CTime;
                    cDetailRow["PayMoney"] = iPayMoney;
                    cDetailRow["Detail"] = "จำนวนเงิน " + iPayMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                    PayDetailDataSet.Tables["PayDetail"].Rows.Add(cDetailRow);
                }
                myReader.Close();

                lbNumberItemsPayDetail.Text = dtGPayDetail.RowCount.ToString() + " รายการ";
                dtGPayDetail.AutoSizeColumns();

                lbPayDetail.Text += cSumPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " ";
            }

            if (iPayType > 0)
            {
                lbPayDetail.Text += ")";
            }

            // Outstanding amount, taken from the Unpaid value computed at the start. It is
            // appended only when the bill is not marked as paid.
            if (iPaid == 0) lbPayDetail.Text += " ( ค้างชำระ=" + cUnpaid.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " )";

            // รายการสินค้า
            SQLCommand.CommandText = "SELECT BuyD.Type,BuyD.Item,BuyD.SItem,RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name'," +
                "RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(BuyD.LineText) AS 'LineText',BuyD.PN,RTRIM(Product.ProductCode) AS 'ProductCode'," +
                "BuyD.Number,RTRIM(BuyD.LUnit) AS 'LUnit',BuyD.PriceBD,BuyD.DiscountCash,RTRIM(BuyD.DiscountPString) AS 'DiscountPString',BuyD.DiscountP,BuyD.Price,BuyD.SumPrice," +
                "Product.Price1 AS 'SellPrice1',Product.Price2 AS 'SellPrice2',Product.Price3 AS 'SellPrice3' FROM BuyD " +
                "LEFT OUTER JOIN Product ON Product.PN = BuyD.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID " +
                "LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE BuyD.BuyNumber = " + TNumber.ToString() +
                " AND BuyD.BranchNumber = " + BNumber.ToString();
            // Lines are ordered by Item. The Product, Color and Size joins are outer joins, so a
            // line without a matching product still loads, with NULL names and sell prices.
            SQLCommand.CommandText += " ORDER BY BuyD.Item ASC";
            myadapter = new SqlDataAdapter();
            myadapter.SelectCommand = SQLCommand;
            // Each DataSet is cleared before Fill so that rows from the previously viewed bill do
            // not remain. The adapters reuse the already open connection, so Fill leaves it open
            // for the next query.
            BuyDDataSet.Clear();
            myadapter.Fill(BuyDDataSet, "BuyD");
            myadapter.Dispose();

            // SN
            SQLCommand.CommandText = "SELECT BuySN.Item,BuySN.SItem,BuySN.PN,RTRIM(BuySN.SN) AS 'SN',BuySN.ProductColorID," +
                "RTRIM(ProductColor.Name) AS 'ProductColorName'" +
                " FROM BuySN LEFT OUTER JOIN ProductColor ON BuySN.ProductColorID = ProductColor.ID " +
                " WHERE BuySN.BuyNumber = " + TNumber.ToString() + " AND BuySN.BranchNumber = " + BNumber.ToString() +
                " ORDER BY BuySN.Item ASC, BuySN.SItem ASC, BuySN.SN ASC";
            // Serial numbers are ordered by Item, SItem and SN. They are only loaded into
            // BuySNDataSet here and are not read again in this method.
            myadapter = new SqlDataAdapter();
            myadapter.SelectCommand = SQLCommand;
            BuySNDataSet.Clear();
            myadapter.Fill(BuySNDataSet, "BuySN");
            myadapter.Dispose();

            // Expire
            if (myClass.bCanUseProductExpire == true)
            {
                // Expiry rows are loaded only when bCanUseProductExpire is true. When it is false,
                // ExpireDataSet is left as it is.
                SQLCommand.CommandText = "SELECT BuyExpire.Item,BuyExpire.SItem,BuyExpire.PN,BuyExpire.Expire,RTRIM(BuyExpire.LotNumber) AS 'LotNumber',BuyExpire.Number" +
                    " FROM BuyExpire WHERE BuyExpire.BuyNumber = " + TNumber.ToString() + " AND BuyExpire.BranchNumber =" + BNumber.ToString();
                SQLCommand.CommandText += " ORDER BY Item";
                myadapter = new SqlDataAdapter();
                myadapter.SelectCommand = SQLCommand;
                ExpireDataSet.Clear();
                myadapter.Fill(ExpireDataSet, "Expire");
                myadapter.Dispose();
            }
            
            // ปิดข้อมูล
            mConnection.Close();

            // Show รายการสินค้า
            cNumber = 0;
            // Only rows with SItem = 0 are copied to the Product grid table. Rows with other SItem
            // values stay in BuyDDataSet but get no row of their own here.
            cDataRow = BuyDDataSet.Tables["BuyD"].Select("SItem = 0", "Item ASC");
            for (iLenx = 0; iLenx < cDataRow.Length; ++iLenx)
            {
                cDetailRow = ProductDataSet.Tables["Product"].NewRow();

                // iPayType is reused here to hold the line's Type. Type 0 takes its name, color
                // and size from the joined product tables, with NULL becoming an empty string.
                // Types 1 and 2 use the line's own LineText as the name, with empty color and
                // size. Any other type leaves those three columns unset.
                iPayType = Convert.ToInt32(cDataRow[(int)iLenx]["Type"]);
                cDetailRow["Type"] = iPayType;

                cDetailRow["Item"] = Convert.ToInt32(cDataRow[(int)iLenx]["Item"]);
                cDetailRow["PN"] = Convert.ToInt32(cDataRow[(int)iLenx]["PN"]);
                if (!cDataRow[(int)iLenx].IsNull("ProductCode"))
                {
                    cDetailRow["ProductCode"] = Convert.ToString(cDataRow[(int)iLenx]["ProductCode"]).TrimEnd();
                }
                if (!cDataRow[(int)iLenx].IsNull("Barcode"))
                {
                    cDetailRow["Barcode"] = Convert.ToString(cDataRow[(int)iLenx]["Barcode"]).TrimEnd();
                }
                if (iPayType == 0)
                {
                    if (!cDataRow[(int)iLenx].IsNull("Name"))
                    {
                        cDetailRow["Name"] = Convert.ToString(cDataRow[(int)iLenx]["Name"]).TrimEnd();
                    }
                    else
                    {
                        cDetailRow["Name"] = "";
                    }
                    if (!cDataRow[(int)iLenx].IsNull("ProductColorName"))
                    {
                        cDetailRow["ProductColorName"] = Convert.ToString(cDataRow[(int)iLenx]["ProductColorName"]).TrimEnd();
                    }
                    else
                    {
                        cDetailRow["ProductColorName"] = "";
                    }
                    if (!cDataRow[(int)iLenx].IsNull("ProductSizeName"))
                    {
                        cDetailRow["ProductSizeName"] = Convert.ToString(cDataRow[(int)iLenx]["ProductSizeName"]).TrimEnd();
                    }
                    else
                    {
                        cDetailRow["ProductSizeName"] = "";
                    }
                }
                else
                    if (iPayType == 1)
                    {
                        cDetailRow["Name"] = Convert.ToString(cDataRow[(int)iLenx]["LineText"]).TrimEnd();
                        cDetailRow["ProductColorName"] = "";
                        cDetailRow["ProductSizeName"] = "";
                    }
                    else
                        if (iPayType == 2)
                        {
                            cDetailRow["Name"] = Convert.ToString(cDataRow[(int)iLenx]["LineText"]).TrimEnd();
                            cDetailRow["ProductColorName"] = "";
                            cDetailRow["ProductSizeName"] = "";
                        }

                cTotalItem = Convert.ToDecimal(cDataRow[(int)iLenx]["Number"]);
                // Only Type 0 and Type 1 quantities count toward the unit total. For example,
                // lines of Type 0 with 3, Type 1 with 2 and Type 2 with 5 give a total of 5.
                if(iPayType == 0 || iPayType == 1) cNumber += cTotalItem;

                cDetailRow["Number"] = cTotalItem;
                cDetailRow["LUnit"] = Convert.ToString(cDataRow[(int)iLenx]["LUnit"]).ToString();
                cDetailRow["PriceBD"] = Convert.ToDecimal(cDataRow[(int)iLenx]["PriceBD"]);
                cDetailRow["DiscountCash"] = Convert.ToDecimal(cDataRow[(int)iLenx]["DiscountCash"]);
                cDetailRow["DiscountPString"] = Convert.ToString(cDataRow[(int)iLenx]["DiscountPString"]).TrimEnd();
                cDetailRow["DiscountP"] = Convert.ToDecimal(cDataRow[(int)iLenx]["DiscountP"]);
                cDetailRow["Price"] = Convert.ToDecimal(cDataRow[(int)iLenx]["Price"]);
                cDetailRow["SumPrice"] = Convert.ToDecimal(cDataRow[(int)iLenx]["SumPrice"]);
                // Sell prices are copied only when the product join found a row. Otherwise those
                // columns keep the new row's defaults.
                if (!cDataRow[(int)iLenx].IsNull("SellPrice1")) cDetailRow["SellPrice1"] = Convert.ToDecimal(cDataRow[(int)iLenx]["SellPrice1"]); 
                if (!cDataRow[(int)iLenx].IsNull("SellPrice2")) cDetailRow["SellPrice2"] = Convert.ToDecimal(cDataRow[(int)iLenx]["SellPrice2"]); 
                if (!cDataRow[(int)iLenx].IsNull("SellPrice3")) cDetailRow["SellPrice3"] = Convert.ToDecimal(cDataRow[(int)iLenx]["SellPrice3"]); 

                ProductDataSet.Tables["Product"].Rows.Add(cDetailRow);

                // Column sizing and the count label are refreshed once for every line added.
                dtGProduct.AutoSizeColumns();
                lbNumberItems2.Text = dtGProduct.RowCount.ToString() + " รายการ";
            }
            lbBillDetail.Text = "Total " + cNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " Unit";
            // The count is set again after the loop so that the label is also updated when the
            // bill has no top-level lines and the loop never runs.
            lbNumberItems2.Text = dtGProduct.RowCount.ToString() + " รายการ";


            this.Cursor = Cursors.Default;

        }
        /// <summary>
        /// Copies the focused grid's clip string to the clipboard through the tbCopy text box: it
        /// sets the text, selects all of it, then copies. The grids are checked in a fixed order
        /// and only the first focused one is used. If none of these four grids has focus, nothing
        /// is copied.
        /// </summary>
        private void ctCopy_Click(object sender, System.EventArgs e)
        {
            if (dtGBuy.Focused)
            {
                tbCopy.Text = dtGBuy.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
            else
                if (dtGProduct.Focused)
                {
                    tbCopy.Text = dtGProduct.GetClipString();
                    tbCopy.SelectAll();
                    tbCopy.Copy();
                }
                else
                    if (dtGProductSet.Focused)
                    {
                        tbCopy.Text = dtGProductSet.GetClipString();
                        tbCopy.SelectAll();
                        tbCopy.Copy();
                    }
                    else
                        if (dtGSN.Focused)
                        {
                            tbCopy.Text = dtGSN.GetClipString();
                            tbCopy.SelectAll();
                            tbCopy.Copy();
                        }
        }
        /// <summary>
        /// Selects every row of the focused grid by clearing its selection and adding each row
        /// index from 0 to RowCount minus 1. m_bOnSelectAllRows is true only while this runs and is
        /// set back to false at the end.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, System.EventArgs e)
        {
            m_bOnSelectAllRows = true;
            if (dtGBuy.Focused)
            {
                dtGBuy.SelectedItems.Clear();
                for (int iy = 0; iy < dtGBuy.RowCount; iy++)
                {
                    dtGBuy.SelectedItems.Add(iy);
                }
            }
            else
                if (dtGProduct.Focused)
                {
                    dtGProduct.SelectedItems.Clear();
                    for (int iy = 0; iy < dtGProduct.RowCount; iy++)
                    {
                        dtGProduct.SelectedItems.Add(iy);
                    }
                }
                else
                    if (dtGProductSet.Focused)
                    {
                        dtGProductSet.SelectedItems.Clear();
                        for (int iy = 0; iy < dtGProductSet.RowCount; iy++)
                        {
                            dtGProductSet.SelectedItems.Add(iy);
                        }
                    }
                    else
                        if (dtGSN.Focused)
                        {
                            dtGSN.SelectedItems.Clear();
                            for (int iy = 0; iy < dtGSN.RowCount; iy++)
                            {
                                dtGSN.SelectedItems.Add(iy);
                            }
                        }
            m_bOnSelectAllRows = false;
        }

        /// <summary>
        /// When the product selection changes, the serial-number, expiry and product-set views are
        /// refreshed for the new selection.
        /// </summary>
        private void dtGProduct_SelectionChanged(object sender, System.EventArgs e)
        {
            ShowSerialNumber(1);
            ShowExpire(1);
            ShowProductSet();
        }

    }
}

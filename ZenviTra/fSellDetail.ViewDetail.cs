/*
 * Fills the sale-detail view for the row selected in the dtGSell grid. ViewSellDetail reads that
 * sale's number, branch and collected points from the grid, then queries the Sell header. For each
 * payment bit set in PayType, one block turns that type's payment records into rows of the
 * ReceiveDetail table and adds a segment to the lbPayDetail summary. It then loads the sale lines,
 * added text, promotions, point campaigns, coupons and serial numbers into their data sets, plus
 * package, expiry and gate data when the matching myClass switches are on. Finally it copies the
 * top-level sale lines into the Product table with a total quantity; when no row is selected,
 * ClearViewData runs instead.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Net.Mail;
using System.Resources;
using Janus.Windows.EditControls;

namespace ZenviTra
{
    public partial class fSellDetail : Form
    {
        /// <summary>
        /// Everything in this method hangs off the grid's current row. One SqlConnection is opened
        /// once and shared by every reader and adapter until the expiry query is done. Each
        /// SqlDataReader must therefore be closed before the next command runs on that same
        /// connection.
        /// </summary>
        private void ViewSellDetail()
        {
            // Row is negative when the grid has no current row; that case skips every query and
            // goes to ClearViewData in the else branch.
            if (dtGSell.Row >= 0)
            {
                // This single command object is reused for every query below; only its CommandText
                // changes, so each query string must be assigned in full before it runs.
                SqlConnection conn = new SqlConnection(myClass.ConnectionString);
                // Creating the command from the connection ties it to that connection, which is
                // also why the adapters below can simply take it as their SelectCommand.
                SqlCommand cmd = conn.CreateCommand();
                SqlDataReader dr;
                SqlDataAdapter da;
                DataRow[] SellDRows;
                int iIndex;
                // These start at zero so that a sale with no Sell row leaves the view looking
                // unpaid, with nothing owed and no payment sections.
                Int64 iPaid = 0;
                Int64 iPayType = 0;
                Int64 iProductType = 0;
                decimal Cash = 0;
                decimal Unpaid = 0;
                DataRow drNewRow = null;
                decimal PointReceive;
                decimal ProductPoint;
                decimal CPoint;

                // The wait cursor stays until the connection is closed further down; the
                // product-table loop and the gate query that follow run with the default cursor
                // again.
                this.Cursor = Cursors.WaitCursor;
                // The connection is opened once here and closed only after the expiry query; every
                // reader and adapter in between relies on it staying open.
                conn.Open();

                // Sale number and branch number together key every query in this method, and both
                // are taken from the grid's current row rather than looked up again.
                Int64 iSaleNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.Row).Cells["SellNumber"].Value);
                Int64 iBranchNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.Row).Cells["BranchNumber"].Value);
                // A DBNull PointReceive cell counts as zero points. That makes the point tab read
                // as having no collected points and makes ProductPoint equal minus the campaign
                // points.
                if (dtGSell.GetRow(dtGSell.Row).Cells["PointReceive"].Value != DBNull.Value) PointReceive = Convert.ToDecimal(dtGSell.GetRow(dtGSell.Row).Cells["PointReceive"].Value);
                else PointReceive = 0;

                iPaid = 0;
                iPayType = 0;
                Cash = 0;
                Unpaid = 0;
                // SQL Server computes Unpaid as TotalPrice minus PaidMoney, e.g. 1000 and 600 give
                // 400; the value is only shown when Paid is 0.
                cmd.CommandText = "SELECT Sell.Paid,Sell.PayType,Sell.Cash,(Sell.TotalPrice-Sell.PaidMoney) AS 'Unpaid' FROM Sell";
                cmd.CommandText += " WHERE Sell.SellNumber = " + iSaleNumber.ToString() + " AND Sell.BranchNumber = " + iBranchNumber.ToString();
                // If the query returns several rows, the loop keeps the last one; if it returns
                // none, the zeros set above stay in place.
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    iIndex = dr.GetOrdinal("Paid");
                    // Paid is read as a flag: 0 selects the outstanding wording in red below, and
                    // any other value selects the paid wording in blue.
                    iPaid = dr.GetInt32(iIndex);
                    iIndex = dr.GetOrdinal("PayType");
                    // PayType is a bit mask, and each bit tested below adds one section. For
                    // example, 9 (1 + 8) runs the cash block and then the card block.
                    iPayType = dr.GetInt32(iIndex);
                    iIndex = dr.GetOrdinal("Cash");
                    // Cash is kept for the cash section, which appends this header value to the
                    // summary.
                    Cash = dr.GetDecimal(iIndex);
                    iIndex = dr.GetOrdinal("Unpaid");
                    Unpaid = dr.GetDecimal(iIndex);
                }
                // The reader has to be closed here because the same connection runs the payment
                // queries next.
                dr.Close();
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
                // The opening parenthesis is added whenever any PayType bit is set and closed
                // again after the payment sections, so the label reads status ( section=amount
                // section=amount ).
                if (iPayType > 0) lbPayDetail.Text += "( ชำระโดย ";
                // Clearing these tables first keeps rows from a previously shown sale from mixing
                // with this one, since every section below only adds rows.
                ProductDataSet.Tables["Product"].Rows.Clear();
                ProductSetDataSet.Tables["ProductSet"].Rows.Clear();
                ReceiveDetailDataSet.Tables["ReceiveDetail"].Rows.Clear();

                ShowSerialNumber(1);
                // Blanked so that no caption from the previously shown sale remains.
                lbProductSetName.Text = "";

                //1. Cash
                if ((iPayType & 1) == 1)
                {
                    // Bit 1 is cash. The locals are scoped to this block, so each section keeps
                    // its own copies of names like ReceiveMoney and CTime.
                    decimal ReceiveMoney = 0;
                    Int64 DrawerNumber = 0;
                    Int64 ClientNumber = 0;
                    decimal CashReceive = 0;
                    decimal MoneyIn = 0;
                    decimal CashReturn = 0;
                    DateTime ReceiveDate = DateTime.Now;
                    DateTime CTime = DateTime.Now;
                    lbPayDetail.Text += "เงินสด=";
                    // Only DrawerDetail rows whose Status is NULL are listed. Because the OpenType
                    // test sits in WHERE, DrawerDetail rows without a matching Drawer row drop out
                    // despite the left join.
                    cmd.CommandText = "SELECT DrawerDetail.Money AS 'ReceiveMoney',Drawer.DrawerNumber AS 'ID',Drawer.ClientNumber" +
                                        ",Drawer.CashReceive,Drawer.MoneyIn,Drawer.CashReturn" +
                                        ",Drawer.DateTime AS 'ReceiveDate',Drawer.CTime FROM DrawerDetail" +
                                        " LEFT OUTER JOIN Drawer ON Drawer.BranchNumber = DrawerDetail.BranchNumber " +
                                        " AND Drawer.ClientNumber = DrawerDetail.ClientNumber " +
                                        " AND Drawer.DrawerNumber = DrawerDetail.DrawerNumber" +
                                        " WHERE DrawerDetail.SellNumber = " + iSaleNumber.ToString() +
                                        " AND DrawerDetail.BranchNumber = " + iBranchNumber.ToString() +
                                        " AND DrawerDetail.Status IS NULL " +
                                        " AND Drawer.OpenType = 1" +
                                        " ORDER BY Drawer.CTime ASC ";

                    // Rows come back in ascending drawer CTime, so the receive grid lists cash
                    // receipts oldest first.
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        iIndex = dr.GetOrdinal("ReceiveMoney");
                        ReceiveMoney = dr.GetDecimal(iIndex);
                        iIndex = dr.GetOrdinal("ID");
                        DrawerNumber = dr.GetInt32(iIndex);
                        iIndex = dr.GetOrdinal("ClientNumber");
                        ClientNumber = dr.GetInt32(iIndex);
                        iIndex = dr.GetOrdinal("CashReceive");
                        CashReceive = dr.GetDecimal(iIndex);
                        iIndex = dr.GetOrdinal("MoneyIn");
                        MoneyIn = dr.GetDecimal(iIndex);
                        iIndex = dr.GetOrdinal("CashReturn");
                        CashReturn = dr.GetDecimal(iIndex);
                        iIndex = dr.GetOrdinal("ReceiveDate");
                        ReceiveDate = dr.GetDateTime(iIndex);
                        iIndex = dr.GetOrdinal("CTime");
                        CTime = dr.GetDateTime(iIndex);

                        // Each drawer row becomes one ReceiveDetail row. Detail packs the client
                        // number, drawer ID and the received, returned and drawer-in amounts, each
                        // formatted with the same myClass format string as the other money values.
                        drNewRow = ReceiveDetailDataSet.Tables["ReceiveDetail"].NewRow();
                        drNewRow["ReceiveType"] = "เงินสด";
                        drNewRow["ReceiveDate"] = ReceiveDate;
                        drNewRow["CTime"] = CTime;
                        drNewRow["ReceiveMoney"] = ReceiveMoney;
                        drNewRow["Detail"] = "เครื่องที่รับเงิน=" + ClientNumber.ToString() + " ID=" + DrawerNumber.ToString() +
                                        " รับเงินจากลูกค้ามา=" + CashReceive.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                        " ทอนเงินให้ลูกค้าไป=" + CashReturn.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                        " เงินเข้าลิ้นชัก=" + MoneyIn.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        ReceiveDetailDataSet.Tables["ReceiveDetail"].Rows.Add(drNewRow);
                    }
                    dr.Close();
                    // This reads the grid's row count at this moment and is rewritten after every
                    // active section, so the last active section leaves the final figure.
                    lbNumberItemsReceiveDetail.Text = dtGReceiveDetail.RowCount.ToString() + " รายการ";
                    dtGReceiveDetail.AutoSizeColumns();
                    // Unlike the other sections, the cash amount appended to the summary is the
                    // Sell header's Cash value, not a sum of the drawer rows listed above.
                    lbPayDetail.Text += Cash.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " ";
                }

                //3. Card
                if ((iPayType & 8) == 8)
                {
                    // Bit 8 is card payment. TotalMoney sums each CCardDetail.Money so the summary
                    // shows the card total, e.g. two swipes of 300 and 200 give 500.
                    decimal ReceiveMoney = 0;
                    Int64 CCardNumber = 0;
                    DateTime ReceiveDate = DateTime.Now;
                    DateTime CTime = DateTime.Now;
                    decimal TotalMoney = 0;
                    string strDetail = "";
                    string BFIName = "";
                    string CCardID = "";
                    string strExpire = "";
                    decimal PullMoney;
                    lbPayDetail.Text += "บัตรเครดิต=";
                    // CCardDetail is joined to CCard by branch and card number, and CCard to BFI
                    // for the institution name. RTRIM in SQL and TrimEnd in code both strip
                    // trailing spaces from the text columns.
                    cmd.CommandText = "SELECT CCardDetail.Money AS 'ReceiveMoney',CCardDetail.CCardNumber AS 'ID'" +
                                        ",RTRIM(BFI.Name) AS 'BFIName',RTRIM(CCard.CCardID) AS 'CCardID'" +
                                        ",RTRIM(CCard.Expire) AS 'Expire',CCard.PullMoney" +
                                        ",CCard.DateTime AS 'ReceiveDate',CCardDetail.CTime FROM CCardDetail" +
                                        " LEFT OUTER JOIN CCard ON CCard.BranchNumber = CCardDetail.BranchNumber " +
                                        " AND CCard.CCardNumber = CCardDetail.CCardNumber" +
                                        " LEFT OUTER JOIN BFI ON BFI.BFINumber = CCard.BFINumber" +
                                        " WHERE CCardDetail.SellNumber = " + iSaleNumber.ToString() +
                                        " AND CCardDetail.BranchNumber = " + iBranchNumber.ToString() +
                                        " ORDER BY CCard.DateTime ASC ";
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        iIndex = dr.GetOrdinal("ReceiveMoney");
                        ReceiveMoney = dr.GetDecimal(iIndex);
                        iIndex = dr.GetOrdinal("ID");
                        CCardNumber = dr.GetInt32(iIndex);
                        iIndex = dr.GetOrdinal("BFIName");
                        BFIName = dr.GetString(iIndex).TrimEnd();
                        iIndex = dr.GetOrdinal("CCardID");
                        CCardID = dr.GetString(iIndex).TrimEnd();
                        iIndex = dr.GetOrdinal("Expire");
                        strExpire = dr.GetString(iIndex).TrimEnd();
                        iIndex = dr.GetOrdinal("PullMoney");
                        // PullMoney comes from the CCard record and only goes into the Detail
                        // text; the summary and the ReceiveMoney column use CCardDetail.Money
                        // instead.
                        PullMoney = dr.GetDecimal(iIndex);
                        iIndex = dr.GetOrdinal("ReceiveDate");
                        ReceiveDate = dr.GetDateTime(iIndex);
                        iIndex = dr.GetOrdinal("CTime");
                        CTime = dr.GetDateTime(iIndex);

                        // TotalMoney is declared inside this block, so the card total never
                        // includes amounts from other payment types.
                        TotalMoney += ReceiveMoney;

                        drNewRow = ReceiveDetailDataSet.Tables["ReceiveDetail"].NewRow();
                        drNewRow["ReceiveType"] = "บัตรเครดิต";
                        drNewRow["ReceiveDate"] = ReceiveDate;
                        drNewRow["CTime"] = CTime;
                        drNewRow["ReceiveMoney"] = ReceiveMoney;
                        strDetail = "ID=" + CCardNumber.ToString() +
                                    " สถาบันการเงิน " + BFIName +
                                    " เลขที่บัตร " + CCardID +
                                    " วันหมดอายุบัตร " + strExpire +
                                    " จำนวนเงินที่รูด=" + PullMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        drNewRow["Detail"] = strDetail;
                        ReceiveDetailDataSet.Tables["ReceiveDetail"].Rows.Add(drNewRow);
                    }
                    dr.Close();
                    lbNumberItemsReceiveDetail.Text = dtGReceiveDetail.RowCount.ToString() + " รายการ";
                    dtGReceiveDetail.AutoSizeColumns();
                    lbPayDetail.Text += TotalMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " ";
                }

                //4. Installment
                if ((iPayType & 16) == 16)
                {
                    // Bit 16 is installment payment. It follows the card pattern: LoanDetail is
                    // linked to Loan, Loan to BFI, and LoanDetail.Money is summed into the summary
                    // total.
                    decimal ReceiveMoney = 0;
                    Int64 LoanNumber = 0;
                    DateTime ReceiveDate = DateTime.Now;
                    DateTime CTime = DateTime.Now;
                    decimal TotalMoney = 0;
                    string strDetail = "";
                    string BFIName = "";
                    decimal PullMoneyWOD;
                    decimal InterestPercent;
                    Int64 NumMonth = 0;
                    lbPayDetail.Text += "ผ่อน=";
                    cmd.CommandText = "SELECT LoanDetail.Money AS 'ReceiveMoney',LoanDetail.LoanNumber AS 'ID'" +
                                        ",RTRIM(BFI.Name) AS 'BFIName',Loan.LoanMoney,Loan.Interest,Loan.NumMonth" +
                                        ",Loan.DateTime AS 'ReceiveDate',LoanDetail.CTime FROM LoanDetail" +
                                        " LEFT OUTER JOIN Loan ON Loan.BranchNumber = LoanDetail.BranchNumber " +
                                        " AND Loan.LoanNumber = LoanDetail.LoanNumber" +
                                        " LEFT OUTER JOIN BFI ON BFI.BFINumber = Loan.BFINumber" +
                                        " WHERE LoanDetail.SellNumber = " + iSaleNumber.ToString() +
                                        " AND LoanDetail.BranchNumber = " + iBranchNumber.ToString() +
                                        " ORDER BY Loan.DateTime ASC ";
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        iIndex = dr.GetOrdinal("ReceiveMoney");
                        ReceiveMoney = dr.GetDecimal(iIndex);
                        iIndex = dr.GetOrdinal("ID");
                        LoanNumber = dr.GetInt32(iIndex);
                        iIndex = dr.GetOrdinal("BFIName");
                        BFIName = dr.GetString(iIndex).TrimEnd();
                        iIndex = dr.GetOrdinal("LoanMoney");
                        // LoanMoney, Interest and NumMonth describe the loan record and appear
                        // only in the Detail text. The interest is printed with the money format
                        // string followed by a percent sign, and the month count as a plain
                        // integer.
                        PullMoneyWOD = dr.GetDecimal(iIndex);
                        iIndex = dr.GetOrdinal("Interest");
                        InterestPercent = dr.GetDecimal(iIndex);
                        iIndex = dr.GetOrdinal("NumMonth");
                        NumMonth = dr.GetInt32(iIndex);
                        iIndex = dr.GetOrdinal("ReceiveDate");
                        ReceiveDate = dr.GetDateTime(iIndex);
                        iIndex = dr.GetOrdinal("CTime");
                        CTime = dr.GetDateTime(iIndex);

                        // As with cards, only this section's LoanDetail amounts make up the
                        // installment figure in the summary.
                        TotalMoney += ReceiveMoney;

                        drNewRow = ReceiveDetailDataSet.Tables["ReceiveDetail"].NewRow();
                        drNewRow["ReceiveType"] = "ผ่อน";
                        drNewRow["ReceiveDate"] = ReceiveDate;
                        drNewRow["CTime"] = CTime;
                        drNewRow["ReceiveMoney"] = ReceiveMoney;
                        strDetail = "ID=" + LoanNumber.ToString() +
                                    " ผ่อนกับสถาบันการเงิน " + BFIName +
                                    " จำนวนเงินที่ผ่อน(หลังหักเงินดาวน์)=" + PullMoneyWOD.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                    " ดอกเบี้ย=" + InterestPercent.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "%" +
                                    " จำนวนงวด=" + NumMonth.ToString() + " เดือน";
                        drNewRow["Detail"] = strDetail;
                        ReceiveDetailDataSet.Tables["ReceiveDetail"].Rows.Add(drNewRow);
                    }
                    dr.Close();
                    lbNumberItemsReceiveDetail.Text = dtGReceiveDetail.RowCount.ToString() + " รายการ";
                    dtGReceiveDetail.AutoSizeColumns();
                    lbPayDetail.Text += TotalMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " ";
                }

                //5. Cheque
                if ((iPayType & 2) == 2)
                {
                    // Bit 2 is cheque payment. ReceiveMoney comes from CReceiveD, the row tied to
                    // this sale, while ChequeMoney and the pay date come from the CReceive cheque
                    // record it joins to.
                    decimal ReceiveMoney = 0;
                    Int64 CReceiveNumber = 0;
                    string BFIName = "";
                    string ChequeNumber = "";
                    decimal ChequeMoney = 0;
                    DateTime ChequeDate = DateTime.Now;
                    DateTime CTime = DateTime.Now;
                    DateTime ReceiveDate = DateTime.Now;
                    decimal TotalMoney = 0;
                    string strDetail = "";
                    lbPayDetail.Text += "เช็ค=";
                    cmd.CommandText = "SELECT CReceiveD.MoneyReceive AS 'ReceiveMoney',CReceiveD.ID" +
                                        ",RTRIM(BFI.Name) AS 'BankName',RTRIM(CReceive.ChequeNumber) AS 'ChequeNumber'" +
                                        ",CReceive.MoneyReceive AS 'ChequeMoney',CReceive.PayDate AS 'ChequeDate',CReceiveD.CTime" +
                                        " FROM CReceiveD" +
                                        " LEFT OUTER JOIN CReceive ON CReceive.BranchNumber = CReceiveD.BranchNumber " +
                                        " AND CReceive.ID = CReceiveD.ID" +
                                        " LEFT OUTER JOIN BFI ON CReceive.BFINumber = BFI.BFINumber " +
                                        " WHERE CReceiveD.SellNumber = " + iSaleNumber.ToString() +
                                        " AND CReceiveD.BranchNumber = " + iBranchNumber.ToString() +
                                        " ORDER BY CReceive.CTime ASC ";
                    // Rows are ordered by CReceive.CTime, the cheque record's time, while the
                    // CTime put into the grid row comes from CReceiveD.
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        iIndex = dr.GetOrdinal("ReceiveMoney");
                        ReceiveMoney = dr.GetDecimal(iIndex);
                        iIndex = dr.GetOrdinal("ID");
                        CReceiveNumber = dr.GetInt32(iIndex);
                        iIndex = dr.GetOrdinal("BankName");
                        BFIName = dr.GetString(iIndex).TrimEnd();
                        iIndex = dr.GetOrdinal("ChequeNumber");
                        ChequeNumber = dr.GetString(iIndex).TrimEnd();
                        iIndex = dr.GetOrdinal("ChequeMoney");
                        ChequeMoney = dr.GetDecimal(iIndex);
                        iIndex = dr.GetOrdinal("ChequeDate");
                        ChequeDate = dr.GetDateTime(iIndex);
                        iIndex = dr.GetOrdinal("CTime");
                        CTime = dr.GetDateTime(iIndex);
                        // Cheque rows have no separate receive date here, so ReceiveDate repeats
                        // CTime. The cheque's own PayDate goes into Detail as a long date string
                        // in the current culture.
                        ReceiveDate = CTime;

                        TotalMoney += ReceiveMoney;

                        drNewRow = ReceiveDetailDataSet.Tables["ReceiveDetail"].NewRow();
                        drNewRow["ReceiveType"] = "เช็ค";
                        drNewRow["ReceiveDate"] = ReceiveDate;
                        drNewRow["CTime"] = CTime;
                        drNewRow["ReceiveMoney"] = ReceiveMoney;
                        strDetail = "ID=" + CReceiveNumber.ToString() + " เช็คธนาคาร " + BFIName +
                                    " เช็คเลขที่ " + ChequeNumber + " จำนวนเงินที่ระบุในเช็ค=" + ChequeMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                    " เช็คลงวันที่ " + ChequeDate.ToLongDateString();
                        drNewRow["Detail"] = strDetail;
                        ReceiveDetailDataSet.Tables["ReceiveDetail"].Rows.Add(drNewRow);
                    }
                    dr.Close();
                    lbNumberItemsReceiveDetail.Text = dtGReceiveDetail.RowCount.ToString() + " รายการ";
                    dtGReceiveDetail.AutoSizeColumns();
                    lbPayDetail.Text += TotalMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " ";
                }

                //2. Transfer
                if ((iPayType & 4) == 4)
                {
                    // Bit 4 is bank transfer. TransferReceiveD is joined through TransferReceive
                    // to BankAccount, and then to BFI for the bank name, so the Detail text can
                    // describe the receiving account.
                    decimal ReceiveMoney = 0;
                    Int64 TransferReceiveNumber = 0;
                    string BankName = "";
                    string BankAccountNumber = "";
                    string BankAccountName = "";
                    decimal TransferMoney = 0;
                    DateTime ReceiveDate = DateTime.Now;
                    DateTime CTime = DateTime.Now;
                    decimal TotalMoney = 0;
                    string strDetail = "";
                    Int64 iBAType = 0;
                    string BFIBranchName = "";
                    lbPayDetail.Text += "เงินโอน=";
                    cmd.CommandText = "SELECT TransferReceiveD.ReceiveMoney,TransferReceiveD.ID" +
                                        ",RTRIM(BFI.Name) AS 'BankName',RTRIM(BankAccount.AccountNumber) AS 'AccountNumber'" +
                                        ",RTRIM(BankAccount.AccountName) AS 'AccountName',RTRIM(BankAccount.BFIBranchName) AS 'BFIBranchName',BankAccount.AccountType" +
                                        ",TransferReceive.TransferMoney,TransferReceive.ReceiveDate,TransferReceiveD.CTime FROM TransferReceiveD" +
                                        " LEFT OUTER JOIN TransferReceive ON TransferReceive.BranchNumber = TransferReceiveD.BranchNumber " +
                                        " AND TransferReceive.ID = TransferReceiveD.ID" +
                                        " LEFT OUTER JOIN BankAccount ON BankAccount.ID = TransferReceive.BankAccountID" +
                                        " LEFT OUTER JOIN BFI ON BFI.BFINumber = BankAccount.BFINumber" +
                                        " WHERE TransferReceiveD.SellNumber = " + iSaleNumber.ToString() +
                                        " AND TransferReceiveD.BranchNumber = " + iBranchNumber.ToString() +
                                        " ORDER BY TransferReceive.ReceiveDate ASC ";
                    // Rows are ordered by TransferReceive.ReceiveDate, which is also the value
                    // placed in the ReceiveDate column.
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        iIndex = dr.GetOrdinal("ReceiveMoney");
                        ReceiveMoney = dr.GetDecimal(iIndex);
                        iIndex = dr.GetOrdinal("ID");
                        TransferReceiveNumber = dr.GetInt32(iIndex);
                        iIndex = dr.GetOrdinal("BankName");
                        BankName = dr.GetString(iIndex).TrimEnd();
                        iIndex = dr.GetOrdinal("AccountNumber");
                        BankAccountNumber = dr.GetString(iIndex).TrimEnd();
                        iIndex = dr.GetOrdinal("AccountName");
                        // Account name and branch name may be NULL, so they fall back to empty
                        // strings instead of calling GetString on a NULL value.
                        if (!dr.IsDBNull(iIndex)) BankAccountName = dr.GetString(iIndex).TrimEnd(); else BankAccountName = "";
                        iIndex = dr.GetOrdinal("BFIBranchName");
                        if (!dr.IsDBNull(iIndex)) BFIBranchName = dr.GetString(iIndex).TrimEnd(); else BFIBranchName = "";
                        iIndex = dr.GetOrdinal("AccountType");
                        // AccountType is used as an index into myClass.m_strBankAccountType, so it
                        // must fall inside that array's bounds.
                        iBAType = dr.GetInt32(iIndex);
                        iIndex = dr.GetOrdinal("TransferMoney");
                        TransferMoney = dr.GetDecimal(iIndex);
                        iIndex = dr.GetOrdinal("ReceiveDate");
                        ReceiveDate = dr.GetDateTime(iIndex);
                        iIndex = dr.GetOrdinal("CTime");
                        CTime = dr.GetDateTime(iIndex);

                        TotalMoney += ReceiveMoney;

                        drNewRow = ReceiveDetailDataSet.Tables["ReceiveDetail"].NewRow();
                        drNewRow["ReceiveType"] = "เงินโอน";
                        drNewRow["ReceiveDate"] = ReceiveDate;
                        drNewRow["CTime"] = CTime;
                        drNewRow["ReceiveMoney"] = ReceiveMoney;
                        strDetail = "ID=" + TransferReceiveNumber.ToString() +
                                    " โอนเข้าธนาคาร " + BankName;
                        // An empty branch name leaves the branch segment out of Detail entirely
                        // rather than printing an empty label.
                        if (BFIBranchName != "") strDetail += " สาขา " + BFIBranchName;
                        strDetail += " ประเภทบัญชี " + myClass.m_strBankAccountType[iBAType] +
                                    " เลขที่บัญชี " + BankAccountNumber +
                                    " ชื่อบัญชี " + BankAccountName +
                                    " จำนวนเงินที่โอนเข้าบัญชี=" + TransferMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        drNewRow["Detail"] = strDetail;
                        ReceiveDetailDataSet.Tables["ReceiveDetail"].Rows.Add(drNewRow);
                    }
                    dr.Close();
                    lbNumberItemsReceiveDetail.Text = dtGReceiveDetail.RowCount.ToString() + " รายการ";
                    dtGReceiveDetail.AutoSizeColumns();
                    lbPayDetail.Text += TotalMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " ";
                }

                //6. CreditNote
                if ((iPayType & 32) == 32)
                {
                    // Bit 32 is credit note. Each CNCustomerReceiveD row points to the credit note
                    // it was taken from, and that note's date, bill number and grand total go into
                    // Detail.
                    decimal ReceiveMoney = 0;
                    Int64 ID = 0;
                    string BillNumber = "";
                    DateTime ReceiveDate = DateTime.Now;
                    DateTime CTime = DateTime.Now;
                    decimal TotalMoney = 0;
                    DateTime DocDate = DateTime.Now;
                    decimal TotalPrice;
                    string strDetail = "";
                    lbPayDetail.Text += "ลดหนี้=";
                    cmd.CommandText = "SELECT CNCustomerReceiveD.ReceiveMoney,CNCustomerReceiveD.ID" +
                                        ",RTRIM(CNCustomer.BillNumber) AS 'BillNumber',CNCustomer.DateTime AS 'DocDate'" +
                                        ",CNCustomer.TotalPrice,CNCustomer.CTime FROM CNCustomerReceiveD" +
                                        " LEFT OUTER JOIN CNCustomer ON CNCustomer.BranchNumber = CNCustomerReceiveD.BranchNumber " +
                                        " AND CNCustomer.ID = CNCustomerReceiveD.ID" +
                                        " WHERE CNCustomerReceiveD.SellNumber = " + iSaleNumber.ToString() +
                                        " AND CNCustomerReceiveD.BranchNumber = " + iBranchNumber.ToString() +
                                        " ORDER BY CNCustomer.CTime ASC ";
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        iIndex = dr.GetOrdinal("ReceiveMoney");
                        ReceiveMoney = dr.GetDecimal(iIndex);
                        iIndex = dr.GetOrdinal("ID");
                        ID = dr.GetInt32(iIndex);
                        iIndex = dr.GetOrdinal("BillNumber");
                        if (!dr.IsDBNull(iIndex)) BillNumber = dr.GetString(iIndex).TrimEnd(); else BillNumber = "";
                        iIndex = dr.GetOrdinal("DocDate");
                        DocDate = dr.GetDateTime(iIndex);
                        iIndex = dr.GetOrdinal("TotalPrice");
                        TotalPrice = dr.GetDecimal(iIndex);
                        iIndex = dr.GetOrdinal("CTime");
                        CTime = dr.GetDateTime(iIndex);
                        // ReceiveDate takes the credit note's CTime, so both date columns of the
                        // grid row hold the same value.
                        ReceiveDate = CTime;

                        TotalMoney += ReceiveMoney;

                        drNewRow = ReceiveDetailDataSet.Tables["ReceiveDetail"].NewRow();
                        drNewRow["ReceiveType"] = "ลดหนี้";
                        drNewRow["ReceiveDate"] = ReceiveDate;
                        drNewRow["CTime"] = CTime;
                        drNewRow["ReceiveMoney"] = ReceiveMoney;
                        strDetail = "ID=" + ID.ToString() +
                                    " วันที่เอกสาร=" + DocDate.ToLongDateString();
                        // A NULL bill number was turned into an empty string above, which here
                        // drops the bill-number segment.
                        if (BillNumber != "") strDetail += " เลขที่ใบกำกับใบลดหนี้=" + BillNumber;
                        strDetail += " จำนวนเงินรวมทั้งสิ้นของใบลดหนี้ใบนี้=" + TotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        drNewRow["Detail"] = strDetail;
                        ReceiveDetailDataSet.Tables["ReceiveDetail"].Rows.Add(drNewRow);
                    }
                    dr.Close();
                    lbNumberItemsReceiveDetail.Text = dtGReceiveDetail.RowCount.ToString() + " รายการ";
                    dtGReceiveDetail.AutoSizeColumns();
                    lbPayDetail.Text += TotalMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " ";
                }
               

                //8. MCard
                if ((iPayType & 128) == 128)
                {
                    // Bit 128 is the MCard section. Its rows come straight from MCardStatement
                    // with no join, and MoneyOut serves both as the ReceiveMoney value and as the
                    // figure summed into MoneyCard for the summary.
                    decimal MoneyOut = 0;
                    Int64 MCardID = 0;
                    Int64 ID = 0;
                    DateTime ReceiveDate = DateTime.Now;
                    DateTime CTime = DateTime.Now;
                    decimal MoneyCard = 0;
                    lbPayDetail.Text += "บัตรเงินสด=";
                    cmd.CommandText = "SELECT MCardStatement.MoneyOut,MCardStatement.MCardID,MCardStatement.ID" +
                                        ",MCardStatement.CTime FROM MCardStatement" +
                                        " WHERE MCardStatement.SellNumber = " + iSaleNumber.ToString() +
                                        " AND MCardStatement.SellBranchNumber = " + iBranchNumber.ToString() +
                                        " ORDER BY MCardStatement.CTime ASC ";
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        iIndex = dr.GetOrdinal("MoneyOut");
                        MoneyOut = dr.GetDecimal(iIndex);
                        iIndex = dr.GetOrdinal("MCardID");
                        MCardID = dr.GetInt32(iIndex);
                        iIndex = dr.GetOrdinal("ID");
                        ID = dr.GetInt32(iIndex);
                        iIndex = dr.GetOrdinal("CTime");
                        CTime = dr.GetDateTime(iIndex);
                        ReceiveDate = CTime;

                        MoneyCard += MoneyOut;

                        drNewRow = ReceiveDetailDataSet.Tables["ReceiveDetail"].NewRow();
                        drNewRow["ReceiveType"] = "บัตรเงินสด";
                        drNewRow["ReceiveDate"] = ReceiveDate;
                        drNewRow["CTime"] = CTime;
                        drNewRow["ReceiveMoney"] = MoneyOut;
                        drNewRow["Detail"] = "บัตรเงินสดเลขที่ " + MCardID.ToString() +
                                        " ID=" + ID.ToString() +
                                        " จำนวนเงิน " + MoneyOut.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        ReceiveDetailDataSet.Tables["ReceiveDetail"].Rows.Add(drNewRow);
                    }
                    dr.Close();
                    lbNumberItemsReceiveDetail.Text = dtGReceiveDetail.RowCount.ToString() + " รายการ";
                    dtGReceiveDetail.AutoSizeColumns();
                    lbPayDetail.Text += MoneyCard.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " ";
                }

                //CustomerACN
                if ((iPayType & 256) == 256)
                {
                    // Bit 256 deducts from money the customer paid in advance. CustomerACN rows
                    // are matched by SellNumber and SellBranchNumber and their MoneyOut values are
                    // summed, e.g. 150 and 50 give 200.
                    decimal MoneyOut = 0;
                    Int64 ID = 0;
                    DateTime ReceiveDate = DateTime.Now;
                    DateTime CTime = DateTime.Now;
                    decimal TotalMoney = 0;
                    lbPayDetail.Text += "หักจากเงินที่ชำระล่วงหน้า=";
                    cmd.CommandText = "SELECT CustomerACN.MoneyOut,CustomerACN.ID,CustomerACN.CTime FROM CustomerACN" +
                                        " WHERE CustomerACN.SellNumber = " + iSaleNumber.ToString() +
                                        " AND CustomerACN.SellBranchNumber = " + iBranchNumber.ToString() +
                                        " ORDER BY CustomerACN.CTime ASC ";
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        iIndex = dr.GetOrdinal("MoneyOut");
                        MoneyOut = dr.GetDecimal(iIndex);
                        iIndex = dr.GetOrdinal("ID");
                        ID = dr.GetInt32(iIndex);
                        iIndex = dr.GetOrdinal("CTime");
                        CTime = dr.GetDateTime(iIndex);
                        ReceiveDate = CTime;

                        TotalMoney += MoneyOut;

                        drNewRow = ReceiveDetailDataSet.Tables["ReceiveDetail"].NewRow();
                        drNewRow["ReceiveType"] = "หักจากเงินที่ชำระล่วงหน้า";
                        drNewRow["ReceiveDate"] = ReceiveDate;
                        drNewRow["CTime"] = CTime;
                        drNewRow["ReceiveMoney"] = MoneyOut;
                        drNewRow["Detail"] = "จำนวนเงิน " + MoneyOut.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        ReceiveDetailDataSet.Tables["ReceiveDetail"].Rows.Add(drNewRow);
                    }
                    dr.Close();
                    lbNumberItemsReceiveDetail.Text = dtGReceiveDetail.RowCount.ToString() + " รายการ";
                    dtGReceiveDetail.AutoSizeColumns();
                    lbPayDetail.Text += TotalMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " ";
                }

                // Closes the parenthesis opened before the payment sections; a PayType of 0 gets
                // neither parenthesis.
                if (iPayType > 0) lbPayDetail.Text += ")";
                // The outstanding amount from the header query is appended only for unpaid sales,
                // giving 400 in the 1000 and 600 example.
                if (iPaid == 0) lbPayDetail.Text += " ( ค้างชำระ=" + Unpaid.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " )";
                
                // SellD is loaded with every line, sub-items included. The joins supply product,
                // color and size names only where PN matches a product, and VatStatus is cast to
                // BIT so it reads as a Boolean later.
                cmd.CommandText = "SELECT SellD.Type,SellD.Item,SellD.SItem,RTRIM(Product.ProductCode) AS 'ProductCode'" +
                                    ",RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName'" +
                                    ",RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(SellD.LineText) AS 'LineText',SellD.PN" +
                                    ",SellD.Number,RTRIM(SellD.LUnit) AS 'LUnit',SellD.PriceBD" +
                                    ",SellD.DiscountCash,RTRIM(SellD.DiscountPString) AS 'DiscountPString',SellD.DiscountP" +
                                    ",SellD.Price,SellD.SumPrice,SellD.FixValue,RTRIM(SellD.Comment) AS 'Comment'" +
                                    ",CAST (SellD.VatStatus AS BIT) AS 'VatStatus' FROM SellD" +
                                    " LEFT OUTER JOIN Product ON Product.PN = SellD.PN" +
                                    " LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID" +
                                    " LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID" +
                                    " WHERE SellD.SellNumber=" + iSaleNumber.ToString() +
                                    " AND SellD.BranchNumber=" + iBranchNumber.ToString();
                cmd.CommandText += " ORDER BY SellD.Item ASC";
                da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                // Each data set is cleared before Fill, so Fill does not merge the new sale's rows
                // into those of the previously shown sale.
                SellDDataSet.Clear();
                // Fill runs on the already open connection and leaves it open, so the queries
                // after it can reuse it.
                da.Fill(SellDDataSet, "SellD");
                da.Dispose();

                // Added text rows are loaded by sale and branch with no ORDER BY, so their order
                // is whatever the server returns.
                cmd.CommandText = "SELECT SellAddText.Item,RTRIM(SellAddText.AddText) AS 'AddText'" +
                                    " FROM SellAddText" +
                                    " WHERE SellAddText.SellNumber=" + iSaleNumber.ToString() +
                                    " AND SellAddText.BranchNumber=" + iBranchNumber.ToString();
                da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                SellAddTextDataSet.Clear();
                da.Fill(SellAddTextDataSet, "SellAddText");
                da.Dispose();

                cmd.CommandText = "SELECT SellPMT.PMTID,RTRIM(PMT.Name) AS 'PMTName',SellPMT.PMTCount" +
                                    ",SellPMT.InputPrice,SellPMT.Discount,SellPMT.PMTPrice FROM SellPMT" +
                                    " LEFT OUTER JOIN PMT ON PMT.ID = SellPMT.PMTID" +
                                    " WHERE SellPMT.SellNumber = " + iSaleNumber.ToString() +
                                    " AND SellPMT.BranchNumber = " + iBranchNumber.ToString();
                // Promotions are listed highest Priority first.
                cmd.CommandText += " ORDER BY SellPMT.Priority DESC";
                da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                SellPMTDataSet.Clear();
                da.Fill(SellPMTDataSet, "SellPMT");
                da.Dispose();
                // The promotion grid is sized and its count label refreshed right after its data
                // set is filled.
                dtGSellPMT.AutoSizeColumns();
                lbNumberItemsSellPMT.Text = dtGSellPMT.RowCount.ToString() + " รายการ";

                // Package rows are loaded only when this switch is on. When it is off,
                // SellPMTMPackageDataSet is not cleared here and keeps whatever it held before.
                if (myClass.bCanUsePMTMPackage)
                {
                    cmd.CommandText = "SELECT SellPMTMPackage.PMTMPackageID,RTRIM(PMTMPackage.Name) AS 'PMTMPackageName'" +
                                        ",RTRIM(PMTMPackage.MSPName) AS 'PMTMPackageMSPName',SellPMTMPackage.PN,RTRIM(Product.Name) AS 'ProductName'" +
                                        ",RTRIM(SellPMTMPackage.SN) AS 'SN',SellPMTMPackage.Discount FROM SellPMTMPackage" +
                                        " LEFT OUTER JOIN PMTMPackage ON PMTMPackage.ID = SellPMTMPackage.PMTMPackageID" +
                                        " LEFT OUTER JOIN Product ON Product.PN = SellPMTMPackage.PN" +
                                        " WHERE SellPMTMPackage.SellNumber = " + iSaleNumber.ToString() +
                                        " AND SellPMTMPackage.BranchNumber = " + iBranchNumber.ToString();
                    // Rows are grouped by package ID, then by product name and serial number.
                    cmd.CommandText += " ORDER BY SellPMTMPackage.PMTMPackageID ASC,Product.Name ASC, SellPMTMPackage.SN ASC";
                    da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    SellPMTMPackageDataSet.Clear();
                    da.Fill(SellPMTMPackageDataSet, "SellPMTMPackage");
                    da.Dispose();
                    dtGSellPMTMPackage.AutoSizeColumns();
                    lbNumberItemsSellPMTMPackage.Text = dtGSellPMTMPackage.RowCount.ToString() + " รายการ";
                }

                // Point campaign rows carry the points each campaign gave; they are summed below
                // to split the sale's total points.
                cmd.CommandText = "SELECT SellCPoint.CPointID,RTRIM(CPoint.Name) AS 'CPointName',SellCPoint.CPointCount" +
                                    ",SellCPoint.InputPrice,SellCPoint.PointReceive FROM SellCPoint" +
                                    " LEFT OUTER JOIN CPoint ON CPoint.ID = SellCPoint.CPointID" +
                                    " WHERE SellCPoint.SellNumber = " + iSaleNumber.ToString() +
                                    " AND SellCPoint.BranchNumber = " + iBranchNumber.ToString();
                cmd.CommandText += " ORDER BY SellCPoint.Priority DESC";
                da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                SellCPointDataSet.Clear();
                da.Fill(SellCPointDataSet, "SellCPoint");
                da.Dispose();
                dtGSellCPoint.AutoSizeColumns();
                lbNumberItemsSellCPoint.Text = dtGSellCPoint.RowCount.ToString() + " รายการ";
                // The tab caption depends on the sale's PointReceive from the selected grid row,
                // not on how many campaign rows were found.
                if (PointReceive > 0) tabPageCPoint.Text = "Have Collect Point";
                else tabPageCPoint.Text = "No Collect Point";

                //Point
                CPoint = 0;
                // CPoint is the sum of the campaign PointReceive values, and ProductPoint is what
                // remains of the sale's total. For example, a total of 50 with campaign rows of 10
                // and 15 gives CPoint 25 and ProductPoint 25.
                for (iIndex = 0; iIndex < SellCPointDataSet.Tables["SellCPoint"].Rows.Count; iIndex++)
                {
                    CPoint += Convert.ToDecimal(SellCPointDataSet.Tables["SellCPoint"].Rows[iIndex]["PointReceive"]);
                }
                ProductPoint = PointReceive - CPoint;
                // All three point figures use the same myClass format string as the money amounts.
                lbProductPoint.Text = ProductPoint.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                lbCPoint.Text = CPoint.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                lbTotalPoint.Text = PointReceive.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                // SQL computes SumDiscountM as NumUse times the coupon's DiscountM, e.g. 3 uses of
                // a 20 discount give 60.
                cmd.CommandText = "SELECT SellCoupon.CouponID,RTRIM(Coupon.Name) AS 'CouponName',Coupon.Price" +
                                    ",SellCoupon.NumUse,Coupon.DiscountM,(SellCoupon.NumUse * Coupon.DiscountM) AS 'SumDiscountM'" +
                                    " FROM SellCoupon" +
                                    " LEFT OUTER JOIN Coupon ON Coupon.ID = SellCoupon.CouponID" +
                                    " WHERE SellCoupon.SellNumber = " + iSaleNumber.ToString() +
                                    " AND SellCoupon.BranchNumber = " + iBranchNumber.ToString();
                cmd.CommandText += " ORDER BY SellCoupon.CouponID ASC";
                da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                SellCouponDataSet.Clear();
                da.Fill(SellCouponDataSet, "SellCoupon");
                da.Dispose();
                dtGSellCoupon.AutoSizeColumns();
                lbNumberItemsSellCoupon.Text = dtGSellCoupon.RowCount.ToString() + " รายการ";

                // Serial numbers are sorted by Item, SItem and SN, so the serials of each sale
                // line and sub-item appear together.
                cmd.CommandText = "SELECT SellSN.Item,SellSN.SItem,SellSN.PN,RTRIM(SellSN.SN) AS 'SN'" +
                                    ",SellSN.ProductColorID,RTRIM(ProductColor.Name) AS 'ProductColorName'" +
                                    " FROM SellSN" +
                                    " LEFT OUTER JOIN ProductColor ON SellSN.ProductColorID = ProductColor.ID" +
                                    " WHERE SellSN.SellNumber = " + iSaleNumber.ToString() +
                                    " AND SellSN.BranchNumber = " + iBranchNumber.ToString() +
                                    " ORDER BY SellSN.Item ASC, SellSN.SItem ASC, SellSN.SN ASC";
                da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                SellSNDataSet.Clear();
                da.Fill(SellSNDataSet, "SellSN");
                da.Dispose();

                // Expiry and lot data are loaded only when this switch is on; the data set uses
                // the table name Expire.
                if (myClass.bCanUseProductExpire)
                {
                    cmd.CommandText = "SELECT SellExpire.Item,SellExpire.SItem,SellExpire.PN,SellExpire.Expire" +
                                        ",RTRIM(SellExpire.LotNumber) AS 'LotNumber',SellExpire.Number" +
                                        " FROM SellExpire" +
                                        " WHERE SellExpire.SellNumber = " + iSaleNumber.ToString() +
                                        " AND SellExpire.BranchNumber =" + iBranchNumber.ToString();
                    cmd.CommandText += " ORDER BY Item ASC";
                    da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    ExpireDataSet.Clear();
                    da.Fill(ExpireDataSet, "Expire");
                    da.Dispose();
                }

                // The gate query further down runs after this Close; SqlDataAdapter.Fill opens a
                // closed connection itself and closes it again when done.
                conn.Close();
                this.Cursor = Cursors.Default;

                decimal TotalQuantity = 0;
                // Only top-level lines (SItem 0) are copied into the Product table, in Item order;
                // sub-item lines stay only in SellDDataSet.
                SellDRows = SellDDataSet.Tables["SellD"].Select("SItem = 0", "Item ASC");
                for (iIndex = 0; iIndex < SellDRows.Length; iIndex++)
                {
                    drNewRow = ProductDataSet.Tables["Product"].NewRow();
                    // Type decides where the name comes from. Type 0 uses the joined product,
                    // color and size names, with empty strings for NULLs; types 1 and 2 use the
                    // line's own LineText with blank color and size.
                    iProductType = Convert.ToInt32(SellDRows[iIndex]["Type"]);
                    drNewRow["Type"] = iProductType;

                    drNewRow["Item"] = Convert.ToInt32(SellDRows[iIndex]["Item"]);
                    drNewRow["PN"] = Convert.ToInt32(SellDRows[iIndex]["PN"]);
                    if (!SellDRows[iIndex].IsNull("ProductCode")) drNewRow["ProductCode"] = Convert.ToString(SellDRows[iIndex]["ProductCode"]).TrimEnd();
                    if (!SellDRows[iIndex].IsNull("Barcode")) drNewRow["Barcode"] = Convert.ToString(SellDRows[iIndex]["Barcode"]).TrimEnd();

                    if (iProductType == 0)
                    {
                        if (!SellDRows[iIndex].IsNull("Name")) drNewRow["Name"] = Convert.ToString(SellDRows[iIndex]["Name"]).TrimEnd(); else drNewRow["Name"] = "";
                        if (!SellDRows[iIndex].IsNull("ProductColorName")) drNewRow["ProductColorName"] = Convert.ToString(SellDRows[iIndex]["ProductColorName"]).TrimEnd(); else drNewRow["ProductColorName"] = "";
                        if (!SellDRows[iIndex].IsNull("ProductSizeName")) drNewRow["ProductSizeName"] = Convert.ToString(SellDRows[iIndex]["ProductSizeName"]).TrimEnd(); else drNewRow["ProductSizeName"] = "";
                    }
                    else if (iProductType == 1)
                    {
                        drNewRow["Name"] = Convert.ToString(SellDRows[iIndex]["LineText"]).TrimEnd();
                        drNewRow["ProductColorName"] = "";
                        drNewRow["ProductSizeName"] = "";
                    }
                    else if (iProductType == 2)
                    {
                        drNewRow["Name"] = Convert.ToString(SellDRows[iIndex]["LineText"]).TrimEnd();
                        drNewRow["ProductColorName"] = "";
                        drNewRow["ProductSizeName"] = "";
                    }
                    // LineText is also copied into its own column for every type, as an empty
                    // string when NULL.
                    if (!SellDRows[iIndex].IsNull("LineText")) drNewRow["LineText"] = Convert.ToString(SellDRows[iIndex]["LineText"]).TrimEnd(); else drNewRow["LineText"] = "";
                    decimal Quantity = Convert.ToDecimal(SellDRows[iIndex]["Number"]);
                    // Only types 0 and 1 count toward TotalQuantity. For example, lines of type 0
                    // with 2, type 1 with 1 and type 2 with 5 give a total of 3.
                    if (iProductType == 0 || iProductType == 1) TotalQuantity += Quantity;
                    drNewRow["Number"] = Quantity;
                    drNewRow["LUnit"] = Convert.ToString(SellDRows[iIndex]["LUnit"]).TrimEnd();
                    drNewRow["PriceBD"] = Convert.ToDecimal(SellDRows[iIndex]["PriceBD"]);
                    drNewRow["DiscountCash"] = Convert.ToDecimal(SellDRows[iIndex]["DiscountCash"]);
                    drNewRow["DiscountPString"] = Convert.ToString(SellDRows[iIndex]["DiscountPString"]).TrimEnd();
                    drNewRow["DiscountP"] = Convert.ToDecimal(SellDRows[iIndex]["DiscountP"]);
                    drNewRow["Price"] = Convert.ToDecimal(SellDRows[iIndex]["Price"]);
                    drNewRow["SumPrice"] = Convert.ToDecimal(SellDRows[iIndex]["SumPrice"]);
                    if (!SellDRows[iIndex].IsNull("Comment")) drNewRow["Comment"] = Convert.ToString(SellDRows[iIndex]["Comment"]).TrimEnd(); else drNewRow["Comment"] = "";
                    // VatStatus arrives as a BIT from the cast in the SellD query, so
                    // Convert.ToBoolean receives a Boolean rather than a number.
                    drNewRow["VatStatus"] = Convert.ToBoolean(SellDRows[iIndex]["VatStatus"]);
                    ProductDataSet.Tables["Product"].Rows.Add(drNewRow);
                    // Column sizing and the item count are refreshed as each row is added.
                    dtGProduct.AutoSizeColumns();
                    lbNumberItems2.Text = dtGProduct.RowCount.ToString() + " รายการ";
                }
                // The total counts units across type 0 and type 1 lines and uses the same format
                // string as the money values.
                lbBillDetail.Text = "Total " + TotalQuantity.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " Unit";
                // Setting the count again after the loop covers a sale with no top-level lines,
                // where the loop body never runs.
                lbNumberItems2.Text = dtGProduct.RowCount.ToString() + " รายการ";

                // Gate card codes are loaded only when the gate switch is on. They are matched by
                // GateCardRecord.SellID against the sale number and by SellBranchNumber against
                // the branch.
                if (myClass.bCanUseGateSystem)
                {
                    cmd.CommandText = "SELECT GateCardRecord.CardCode,GateCardRecord.GateID,RTRIM(Gate.Name) AS 'GateName'" +
                                        " FROM GateCardRecord" +
                                        " LEFT OUTER JOIN Gate ON GateCardRecord.GateID = Gate.ID" +
                                        " WHERE GateCardRecord.SellID = " + iSaleNumber.ToString() +
                                        " AND GateCardRecord.SellBranchNumber = " + iBranchNumber.ToString();
                    // Ordering by the GateName alias works because ORDER BY may refer to
                    // select-list aliases.
                    cmd.CommandText += " ORDER BY GateName ASC, GateCardRecord.CardCode ASC";
                    da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    GateCardCodeDataSet.Clear();
                    da.Fill(GateCardCodeDataSet, "GateCardCode");
                    da.Dispose();
                    dtGGateCardCode.AutoSizeColumns();
                    lbNumberItemsGateCardCode.Text = dtGGateCardCode.RowCount.ToString() + " รายการ";
                    // Unlike the point tab, this caption follows the number of gate rows actually
                    // loaded.
                    if (dtGGateCardCode.RowCount > 0) tabPageGateCardCode.Text = "Have Gate Code";
                    else tabPageGateCardCode.Text = "No Gate Code";
                }
            }
            else
            {
                // With no selected sale row, the view is reset rather than left showing the
                // previously shown sale.
                ClearViewData();
            }
        }

    }
}

/*
 * Loads everything needed to print one sale, the one named by lBranchNumber and lSellNumber, into
 * the form's fields and datasets. It reads the branch header strings, the sale header row, the
 * linked company, payment details chosen by PayType bits, and the detail lines with their
 * add-texts, serial numbers, expiry lots and promotions. Header and payment data come over a local
 * connection that is closed before the detail queries run on the scMyConnectionP connection. Each
 * dataset is cleared and then filled, so one call replaces what an earlier sale left, except in
 * datasets whose query is skipped. It then flags fractional quantities, optionally merges matching
 * lines and renumbers their child rows, and finally selects the main lines into drSellDRow.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Data.SqlClient;
using System.Runtime.InteropServices.ComTypes;
using Janus.Windows.GridEX;
using Microsoft.Office.Interop;
using Excel = Microsoft.Office.Interop.Excel;


namespace ZenviTra
{
    public partial class SellPrint
    {
        /// <summary>
        /// Takes no parameters and returns nothing. Its only inputs are lBranchNumber, lSellNumber
        /// and the print flags, and every result is written to fields and datasets. No try/catch
        /// surrounds the queries, so any database or conversion error goes straight to the caller.
        /// </summary>
        private void GetSellData()
        {
            SqlConnection myConnection;
            SqlCommand myCommand;
            SqlDataReader myReader;
            SqlDataAdapter myDataAdapter;

            // iOrdinal is reused for every column lookup. lT holds the CompanyID first and later
            // each card ID, and nT holds each card balance.
            int iOrdinal;
            long lT;
            decimal nT;

            // This local connection serves the branch, sale header, company and payment queries. A
            // second connection kept in fields serves the detail queries.
            myConnection = new SqlConnection(myClass.ConnectionString);
            myCommand = myConnection.CreateCommand();
            lT = 0;

            myConnection.Open();

            // RTRIM in SQL and TrimEnd in code both strip the trailing spaces that fixed-width
            // char columns carry.
            myCommand.CommandText = "SELECT RTRIM(Branch.Name) AS 'Name',"
                                  + "RTRIM(Branch.BranchName) AS 'BranchName',"
                                  + "RTRIM(Branch.RDBranchName) AS 'RDBranchName',"
                                  + "RTRIM(Branch.Address) AS 'Address',"
                                  + "RTRIM(Branch.Tel) AS 'Tel',"
                                  + "RTRIM(Branch.TaxCode) AS 'TaxCode',"
                                  + "RTRIM(Branch.Fax) AS 'Fax' "
                                  + "FROM Branch "
                                  + "WHERE BranchNumber = " + lBranchNumber.ToString();

            myReader = myCommand.ExecuteReader();
            // If no branch row matches, Read returns false and every shop field keeps the value it
            // had before this call.
            if (myReader.Read())
            {
                // Only RDBranchName is checked for NULL. A NULL in Name, BranchName, Address, Tel,
                // TaxCode or Fax makes GetString throw.
                iOrdinal = myReader.GetOrdinal("Name");
                sShopName = myReader.GetString(iOrdinal).TrimEnd();
                iOrdinal = myReader.GetOrdinal("BranchName");
                sBranchName = myReader.GetString(iOrdinal).TrimEnd();
                iOrdinal = myReader.GetOrdinal("RDBranchName");
                if (!myReader.IsDBNull(iOrdinal))
                {
                    sRDBranchName = myReader.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    sRDBranchName = "";
                }
                iOrdinal = myReader.GetOrdinal("Address");
                sShopAddress = myReader.GetString(iOrdinal).TrimEnd();
                iOrdinal = myReader.GetOrdinal("Tel");
                sShopTel = myReader.GetString(iOrdinal).TrimEnd();
                iOrdinal = myReader.GetOrdinal("TaxCode");
                sShopTaxCode = myReader.GetString(iOrdinal).TrimEnd();
                iOrdinal = myReader.GetOrdinal("Fax");
                sShopFax = myReader.GetString(iOrdinal).TrimEnd();
            }
            // The reader must be closed before the same command runs its next query, because a
            // connection allows one open reader at a time unless multiple active result sets are
            // enabled.
            myReader.Close();

            // Every join is LEFT OUTER, so the sale row comes back even when its table, customer,
            // officer, delivery or shipping address row is missing; the joined name columns are
            // NULL then. DueDate adds Credit days to DateTime, so a Credit of 30 gives a date 30
            // days later. Unpaid is TotalPrice minus PaidMoney, so 1000 minus 400 gives 600.
            // Officer is joined three times under separate aliases to name OfficerNumber, CONumber
            // and UONumber.
            myCommand.CommandText = "SELECT Sell.BranchNumber,"
                                  + "Sell.CompanyID,"
                                  + "Sell.TableFoodID,"
                                  + "RTRIM(TableFood.Name) AS 'TableFoodName',"
                                  + "Sell.SellNumber,"
                                  + "Sell.DocNumber,"
                                  + "Sell.EditCount,"
                                  + "Sell.CustomerNumber,"
                                  + "RTRIM(Customer.Name) AS 'CustomerName',"
                                  + "RTRIM(Sell.BillNumber) AS 'BillNumber',"
                                  + "RTRIM(Sell.PONumber) AS 'PONumber',"
                                  + "Sell.PriceNV,"
                                  + "Sell.PriceV,"
                                  + "Sell.PriceBV,"
                                  + "Sell.TotalPrice,"
                                  + "Sell.DateTime,"
                                  + "Sell.Credit,"
                                  + "DATEADD(day,Sell.Credit,Sell.DateTime) AS 'DueDate',"
                                  + "Sell.Paid,"
                                  + "Sell.PaidMoney,"
                                  + "(Sell.TotalPrice-Sell.PaidMoney) AS 'Unpaid',"
                                  + "Sell.PayType,"
                                  + "Sell.Cash,"
                                  + "Sell.VatType,"
                                  + "Sell.Money,"
                                  + "Sell.DCPercent,"
                                  + "Sell.DCCash,"
                                  + "Sell.DiscountMoney,"
                                  + "Sell.ChargePercent,"
                                  + "Sell.ChargeMoney,"
                                  + "Sell.AdjustMoney,"
                                  + "Sell.PercentVat,"
                                  + "Sell.Profit,"
                                  + "Sell.ProfitVat,"
                                  + "Sell.PointReceive,"
                                  + "Sell.PointUse,"
                                  + "Sell.DCPoint,"
                                  + "Sell.QuotationID,"
                                  + "Sell.OfficerNumber,"
                                  + "RTRIM(Officer.Name) AS 'OfficerName',"
                                  + "RTRIM(Branch.BranchName) AS 'BranchName',"
                                  + "RTRIM(Delivery.Name) AS 'DeliveryName',"
                                  + "RTRIM(CustomerShippingAddress.ShippingAddress) AS 'ShippingAddress',"
                                  + "RTRIM(Sell.RepairJobBillNumber) AS 'RepairJobBillNumber',"
                                  + "RTRIM(Sell.TermOfPayment) AS 'TermOfPayment',"
                                  + "RTRIM(Sell.Incoterms) AS 'Incoterms',"
                                  + "RTRIM(Sell.ModeOfShipment) AS 'ModeOfShipment',"
                                  + "RTRIM(Sell.PortOfLoading) AS 'PortOfLoading',"
                                  + "RTRIM(Sell.PortOfDischarge) AS 'PortOfDischarge',"
                                  + "RTRIM(Sell.CountryOfOrigin) AS 'CountryOfOrigin',"
                                  + "RTRIM(Sell.Comment) AS 'Comment',"
                                  + "RTRIM(Sell.HDDSN) AS 'HDDSN',"
                                  + "Sell.Status,"
                                  + "RTRIM(COff.Name) AS 'COName',"
                                  + "Sell.CTime,"
                                  + "RTRIM(UOff.Name) AS 'UOName',"
                                  + "Sell.UTime "
                                  + "FROM Sell "
                                  + "LEFT OUTER JOIN "
                                  + "TableFood "
                                  + "ON Sell.TableFoodID = TableFood.ID "
                                  + "AND Sell.BranchNumber = TableFood.BranchNumber "
                                  + "LEFT OUTER JOIN Customer "
                                  + "ON Sell.CustomerNumber = Customer.CustomerNumber "
                                  + "LEFT OUTER JOIN Officer "
                                  + "ON Sell.OfficerNumber = Officer.OfficerNumber "
                                  + "LEFT OUTER JOIN Branch "
                                  + "ON Sell.BranchNumber = Branch.BranchNumber "
                                  + "LEFT OUTER JOIN Delivery "
                                  + "ON Sell.DeliveryID = Delivery.ID "
                                  + "LEFT OUTER JOIN CustomerShippingAddress "
                                  + "ON Sell.ShippingAddressID = CustomerShippingAddress.ID "
                                  + "AND Sell.CustomerNumber = CustomerShippingAddress.CustomerNumber "
                                  + "LEFT OUTER JOIN Officer COff "
                                  + "ON Sell.CONumber = COff.OfficerNumber "
                                  + "LEFT OUTER JOIN Officer UOff "
                                  + "ON Sell.UONumber = UOff.OfficerNumber "
                                  + "WHERE Sell.BranchNumber = " + lBranchNumber.ToString()
                                  + " AND Sell.SellNumber = " + lSellNumber.ToString();

            // Fill uses the already open connection and leaves it open, so the same command can be
            // reused afterwards.
            myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = myCommand;
            // Clear empties every table in SellPrintDataSet first, so Fill does not add this sale
            // after the previous one. The Rows[0] reads below rely on this sale being the only
            // row.
            SellPrintDataSet.Clear();
            myDataAdapter.Fill(SellPrintDataSet, "Sell");
            myDataAdapter.Dispose();


            // Rows[0] assumes the sale exists; if the query found no row, this indexing throws and
            // nothing further is loaded. The company query runs only when CompanyID is non-null
            // and positive. Otherwise lT stays 0 and CompanyDataSet keeps whatever it held before.
            if (!SellPrintDataSet.Tables["Sell"].Rows[0].IsNull("CompanyID"))
            {
                lT = Convert.ToInt32(SellPrintDataSet.Tables["Sell"].Rows[0]["CompanyID"]);
            }
            if (lT > 0)
            {
                myCommand.CommandText = "SELECT Company.ID,"
                                      + "RTRIM(Company.Name) AS 'Name',"
                                      + "RTRIM(Company.RDBranchName) AS 'RDBranchName',"
                                      + "RTRIM(Company.Address) AS 'Address',"
                                      + "RTRIM(Company.Tel) AS 'Tel',"
                                      + "RTRIM(Company.Fax) AS 'Fax',"
                                      + "RTRIM(Company.TaxCode) AS 'TaxCode' "
                                      + "FROM Company "
                                      + "WHERE Company.ID = " + lT.ToString() + " "
                                      + "ORDER BY Company.ID ASC";
                myDataAdapter = new SqlDataAdapter();
                myDataAdapter.SelectCommand = myCommand;
                CompanyDataSet.Clear();
                myDataAdapter.Fill(CompanyDataSet, "Company");
                myDataAdapter.Dispose();
            }

            // MCard
            if ((Convert.ToInt32(SellPrintDataSet.Tables["Sell"].Rows[0]["PayType"]) & 128) == 128)
            {
                // PayType is read as a bit mask, and each block below tests one bit. For example,
                // a PayType of 132 has both bits 128 and 4 set, so this card block and the
                // transfer block both run.
                lT = 0;
                nT = 0;
                // Lists each distinct card ID that has a statement row of Type 1 for this sale.
                // MCardBalance starts as a zero money column so that the loop below has a decimal
                // column to write into.
                myCommand.CommandText = "SELECT DISTINCT MCardStatement.MCardID,"
                                      + "CAST(0 AS money) AS 'MCardBalance' "
                                      + "FROM MCardStatement "
                                      + "WHERE MCardStatement.Type = 1 "
                                      + "AND MCardStatement.SellNumber = " + lSellNumber.ToString() + " "
                                      + "AND MCardStatement.SellBranchNumber = " + lBranchNumber.ToString() + " "
                                      + "ORDER BY MCardStatement.MCardID DESC";
                myDataAdapter = new SqlDataAdapter();
                myDataAdapter.SelectCommand = myCommand;
                MCardDataSet.Clear();
                myDataAdapter.Fill(MCardDataSet, "MCard");
                myDataAdapter.Dispose();

                if (MCardDataSet.Tables["MCard"] != null)
                {
                    // For each card, the statement row with the highest ID supplies the balance.
                    // That is the latest balance on record, not necessarily the one at the time of
                    // the sale. A card with no statement rows gets 0.
                    for (int i = 0; i < MCardDataSet.Tables["MCard"].Rows.Count; i++)
                    {
                        lT = Convert.ToInt32(MCardDataSet.Tables["MCard"].Rows[i]["MCardID"]);
                        myCommand.CommandText = "SELECT TOP 1 MCardStatement.Balance "
                                              + "FROM MCardStatement "
                                              + "WHERE MCardStatement.MCardID = " + lT.ToString() + " "
                                              + "ORDER BY MCardStatement.ID DESC";
                        myReader = myCommand.ExecuteReader();
                        nT = 0;
                        if (myReader.Read())
                        {
                            nT = myReader.GetDecimal(0);
                        }
                        myReader.Close();

                        // The balance is written only into the in-memory DataSet row; nothing is
                        // sent back to the database.
                        MCardDataSet.Tables["MCard"].Rows[i]["MCardBalance"] = nT;
                    }
                }
            }

            // TransferReceive
            if ((Convert.ToInt32(SellPrintDataSet.Tables["Sell"].Rows[0]["PayType"]) & 4) == 4)
            {
                // DISTINCT collapses several transfer detail rows on the same bank account into
                // one line. The result is sorted by institution name and then by account number.
                myCommand.CommandText = "SELECT DISTINCT RTRIM(BFI.Name) AS 'BFIName',"
                                      + "RTRIM(BankAccount.AccountNumber) AS 'AccountNumber',"
                                      + "RTRIM(BankAccount.AccountName) AS 'AccountName',"
                                      + "BankAccount.AccountType "
                                      + "FROM TransferReceiveD "
                                      + "LEFT OUTER JOIN TransferReceive "
                                      + "ON TransferReceiveD.BranchNumber = TransferReceive.BranchNumber "
                                      + "AND TransferReceiveD.ID = TransferReceive.ID "
                                      + "LEFT OUTER JOIN BankAccount "
                                      + "ON TransferReceive.BankAccountID = BankAccount.ID "
                                      + "LEFT OUTER JOIN BFI "
                                      + "ON BankAccount.BFINumber = BFI.BFINumber "
                                      + "WHERE TransferReceiveD.SellNumber = " + lSellNumber.ToString() + " "
                                      + "AND TransferReceiveD.BranchNumber = " + lBranchNumber.ToString() + " "
                                      + "ORDER BY BFIName ASC, AccountNumber ASC";
                myDataAdapter = new SqlDataAdapter();
                myDataAdapter.SelectCommand = myCommand;
                TransferReceiveDataSet.Clear();
                myDataAdapter.Fill(TransferReceiveDataSet, "TransferReceive");
                myDataAdapter.Dispose();
            }

            // Loan
            if ((Convert.ToInt32(SellPrintDataSet.Tables["Sell"].Rows[0]["PayType"]) & 16) == 16)
            {
                // Lists each lending institution once for the loan details tied to this sale,
                // sorted by name.
                myCommand.CommandText = "SELECT DISTINCT RTRIM(BFI.Name) AS 'BFIName' "
                                      + "FROM LoanDetail "
                                      + "LEFT OUTER JOIN Loan "
                                      + "ON LoanDetail.BranchNumber = Loan.BranchNumber "
                                      + "AND LoanDetail.LoanNumber = Loan.LoanNumber "
                                      + "LEFT OUTER JOIN BFI "
                                      + "ON Loan.BFINumber = BFI.BFINumber "
                                      + "WHERE LoanDetail.SellNumber = " + lSellNumber.ToString() + " "
                                      + "AND LoanDetail.BranchNumber = " + lBranchNumber.ToString() + " "
                                      + "ORDER BY BFIName ASC";
                myDataAdapter = new SqlDataAdapter();
                myDataAdapter.SelectCommand = myCommand;
                LoanDataSet.Clear();
                myDataAdapter.Fill(LoanDataSet, "Loan");
                myDataAdapter.Dispose();
            }

            // The header connection closes here, once the last payment query is done. The detail
            // queries that follow open their own connection.
            myConnection.Close();

            scMyConnectionP = new SqlConnection(myClass.ConnectionString);
            scmyCommandP = scMyConnectionP.CreateCommand();

            scMyConnectionP.Open();

            // The detail query is built in three pieces because the ProductComment column depends
            // on bPrintProductComment.
            scmyCommandP.CommandText = "SELECT SellD.Type,"
                                     + "SellD.Item,"
                                     + "SellD.SItem,"
                                     + "RTRIM(SellD.LineText) AS 'LineText',"
                                     + "SellD.PN,"
                                     + "RTRIM(Product.ProductCode) AS 'ProductCode',"
                                     + "RTRIM(Product.Name) AS 'Name',"
                                     + "RTRIM(ProductColor.Name) AS 'ProductColorName',"
                                     + "RTRIM(ProductSize.Name) AS 'ProductSizeName',"
                                     + "RTRIM(ProductLocation.Location) AS 'Location',";

            if (bPrintProductComment)
            {
                scmyCommandP.CommandText += "RTRIM(Product.Comment) AS 'ProductComment',";
            }
            else
            {
                // With the setting off, an empty one-character literal still produces a
                // ProductComment column, so the SellD table has the same columns either way.
                scmyCommandP.CommandText += "CAST('' AS CHAR(1)) AS 'ProductComment',";
            }

            // Product, color, size and location are LEFT OUTER joins, so a line whose PN has no
            // match still appears, with NULL product columns. If a PN has more than one
            // ProductLocation row for the branch, the line appears once per location. VatStatus is
            // cast to BIT so it loads as a Boolean column. Ordering by Item keeps the lines in
            // entry order for the grouping pass.
            scmyCommandP.CommandText += "SellD.Number,"
                                      + "RTRIM(SellD.LUnit) AS 'LUnit',"
                                      + "SellD.NumSPerLUnit,"
                                      + "SellD.PriceBD,"
                                      + "SellD.DiscountCash,"
                                      + "RTRIM(SellD.DiscountPString) AS 'DiscountPString',"
                                      + "SellD.DiscountP,"
                                      + "SellD.Price,"
                                      + "SellD.SumPrice,"
                                      + "SellD.FixValue,"
                                      + "RTRIM(SellD.Comment) AS 'Comment',"
                                      + "RTRIM(Product.BarCode) AS 'BarCode',"
                                      + "Product.Length,"
                                      + "Product.Width,"
                                      + "Product.Height,"
                                      + "Product.Weight,"
                                      + "Product.GrossWeight,"
                                      + "Product.Price1 AS 'SellPrice1',"
                                      + "CAST (SellD.VatStatus AS BIT) AS 'VatStatus' "
                                      + "FROM SellD "
                                      + "LEFT OUTER JOIN Product "
                                      + "ON Product.PN = SellD.PN "
                                      + "LEFT OUTER JOIN ProductColor "
                                      + "ON Product.ColorID = ProductColor.ID "
                                      + "LEFT OUTER JOIN ProductSize "
                                      + "ON Product.SizeID = ProductSize.ID "
                                      + "LEFT OUTER JOIN ProductLocation "
                                      + "ON SellD.PN = ProductLocation.PN "
                                      + "AND SellD.BranchNumber = ProductLocation.BranchNumber "
                                      + "WHERE "
                                      + "SellD.BranchNumber = " + lBranchNumber.ToString() + " "
                                      + "AND SellD.SellNumber = " + lSellNumber.ToString() + " "
                                      + "ORDER BY SellD.Item ASC";

            myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = scmyCommandP;
            // Each detail dataset is cleared before Fill, as with the header, so one sale's rows
            // never mix with the last one's.
            SellDPrintDataSet.Clear();
            myDataAdapter.Fill(SellDPrintDataSet, "SellD");
            myDataAdapter.Dispose();


            scmyCommandP.CommandText = "SELECT SellAddText.Item,"
                                     + "RTRIM(SellAddText.AddText) AS 'AddText' "
                                     + "FROM SellAddText "
                                     + "WHERE SellAddText.BranchNumber = " + lBranchNumber.ToString() + " "
                                     + "AND SellAddText.SellNumber = " + lSellNumber.ToString();
            myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = scmyCommandP;
            SellAddTextPrintDataSet.Clear();
            myDataAdapter.Fill(SellAddTextPrintDataSet, "SellAddText");
            myDataAdapter.Dispose();

            // Serial rows carry Item and SItem, and these tie them to detail lines. The grouping
            // pass rewrites Item to the new line numbers.
            scmyCommandP.CommandText = "SELECT SellSN.Item,"
                                     + "SellSN.SItem,"
                                     + "SellSN.PN,"
                                     + "RTRIM(SellSN.SN) AS 'SN' "
                                     + "FROM SellSN "
                                     + "WHERE SellSN.BranchNumber = " + lBranchNumber.ToString() + " "
                                     + "AND SellSN.SellNumber = " + lSellNumber.ToString() + " "
                                     + "ORDER BY SellSN.PN ASC";
            myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = scmyCommandP;
            SellSNPrintDataSet.Clear();
            myDataAdapter.Fill(SellSNPrintDataSet, "SellSN");
            myDataAdapter.Dispose();

            // Expiry rows are keyed by Item like serial rows, so the grouping pass moves them
            // together with their lines.
            scmyCommandP.CommandText = "SELECT SellExpire.Item,"
                                     + "SellExpire.SItem,"
                                     + "SellExpire.PN,"
                                     + "SellExpire.Expire,"
                                     + "RTRIM(SellExpire.LotNumber) AS 'LotNumber',"
                                     + "SellExpire.Number "
                                     + "FROM SellExpire "
                                     + "WHERE SellExpire.BranchNumber = " + lBranchNumber.ToString() + " "
                                     + "AND SellExpire.SellNumber = " + lSellNumber.ToString() + " "
                                     + "ORDER BY SellExpire.PN ASC";
            myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = scmyCommandP;
            SellExpirePrintDataSet.Clear();
            myDataAdapter.Fill(SellExpirePrintDataSet, "SellExpire");
            myDataAdapter.Dispose();

            scmyCommandP.CommandText = "SELECT RTRIM(PMT.Name) AS 'PMTName',"
                                     + "SellPMT.PMTCount,"
                                     + "SellPMT.Discount "
                                     + "FROM SellPMT "
                                     + "LEFT OUTER JOIN PMT "
                                     + "ON PMT.ID = SellPMT.PMTID "
                                     + "WHERE SellPMT.BranchNumber = " + lBranchNumber.ToString() + " "
                                     + "AND SellPMT.SellNumber = " + lSellNumber.ToString() + " "
                                     + "ORDER BY SellPMT.Priority DESC";
            myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = scmyCommandP;
            SellPMTPrintDataSet.Clear();
            myDataAdapter.Fill(SellPMTPrintDataSet, "SellPMT");
            myDataAdapter.Dispose();

            // Dividing PMTMPackageID by itself gives 1 per row, so the SUM counts how often each
            // package was applied; three rows of one package give a count of 3. Grouping is by
            // package name, so two packages with the same name are shown as one line.
            scmyCommandP.CommandText = "SELECT RTRIM(PMTMPackage.Name) AS 'PMTMPackageName',"
                                     + "SUM(PMTMPackageID/PMTMPackageID) AS 'PMTMPackageCount',"
                                     + "SUM(SellPMTMPackage.Discount) AS 'Discount' "
                                     + "FROM SellPMTMPackage "
                                     + "LEFT OUTER JOIN PMTMPackage "
                                     + "ON PMTMPackage.ID = SellPMTMPackage.PMTMPackageID "
                                     + "WHERE SellPMTMPackage.BranchNumber = " + lBranchNumber.ToString() + " "
                                     + "AND SellPMTMPackage.SellNumber = " + lSellNumber.ToString() + " "
                                     + "GROUP BY PMTMPackage.Name "
                                     + " ORDER BY PMTMPackageName ASC";
            myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = scmyCommandP;
            SellPMTMPackagePrintDataSet.Clear();
            myDataAdapter.Fill(SellPMTMPackagePrintDataSet, "SellPMTMPackage");
            myDataAdapter.Dispose();

            // The detail connection is closed once all detail datasets are filled; the steps below
            // work only on the in-memory data.
            scMyConnectionP.Close();

            // The flag is reset on every call and set when myClass.IsInteger rejects any line's
            // Number. The check runs on the lines as loaded, before any grouping.
            bPrintNumberAsDecimal = false;

            for (int i = 0; i < SellDPrintDataSet.Tables["SellD"].Rows.Count; i++)
            {
                if (!myClass.IsInteger(Convert.ToDecimal(SellDPrintDataSet.Tables["SellD"].Rows[i]["Number"])))
                {
                    bPrintNumberAsDecimal = true;
                }
            }

            //// group by ProductName, LUnit, and UnitPrice
            if (bPrintGroupByProductUnitPrice)
            {
                // Merges Type 0 lines that share Name, LUnit and Price into one line, summing
                // their quantity and total. All kept lines are renumbered with consecutive Item
                // values, and each add-text, serial and expiry row moves to the Item of the line
                // that now carries it.
                DataSet SellDTempDataSet = new DataSet();
                DataRow[] drT = null;
                DataRow[] drTT = null;
                DataRow[] drTTT = null;
                DataRow drTR = null;
                string sName = "";
                string sLUnit = "";
                decimal UnitPrice = 0;

                int iType = 0;
                int iSItem = 0;
                bool bFound = false;

                int iMaxItem = 0;
                int iItemI = 0;
                int iItemII = 0;
                decimal dNumber;
                decimal sumprice;

                string sT;
                

                // Copy duplicates both schema and rows, so the SellD table can be emptied and
                // refilled in merged order while the original lines stay readable. The add-text,
                // serial and expiry tables are edited in place.
                SellDTempDataSet = SellDPrintDataSet.Copy();
                SellDPrintDataSet.Tables["SellD"].Clear();


                // The highest Item sets the loop bound. With no lines, iMaxItem stays 0, the loop
                // does not run and SellD stays empty.
                drTTT = SellDTempDataSet.Tables["SellD"].Select("", "Item DESC");
                if (drTTT.Length > 0)
                {
                    iMaxItem = Convert.ToInt32(drTTT[0]["Item"]);
                }

                // Walks the original item numbers 1 to the maximum in order, and numbers with no
                // rows are skipped. iItemI is the new item number: it rises for each Type 0 row
                // that finds no match and for each non-Type-0 row with SItem 0, and any other row
                // keeps the current number. Example, all Type 0: item 1 Pen box at 10 qty 2, item
                // 2 Cup at 5 qty 1, item 3 Pen box at 10 qty 3 become item 1 Pen qty 5 and item 2
                // Cup.
                for (int i = 1; i <= iMaxItem; i++)
                {
                    drT = SellDTempDataSet.Tables["SellD"].Select("Item = " + i.ToString(), "SItem ASC");
                    for (int j = 0; j < drT.Length; j++)
                    {
                        bFound = false;
                        iType = Convert.ToInt32(drT[j]["Type"]);
                        iSItem = Convert.ToInt32(drT[j]["SItem"]);

                        if (iType == 0)
                        {
                            sName = Convert.ToString(drT[j]["Name"]).TrimEnd();
                            sLUnit = Convert.ToString(drT[j]["LUnit"]).TrimEnd();
                            UnitPrice = Convert.ToDecimal(drT[j]["Price"]);

                            // The match is searched only among lines already copied into SellD,
                            // that is, lines from earlier items. Single quotes are doubled so that
                            // a name or unit containing an apostrophe does not break the filter
                            // expression.
                            drTT = SellDPrintDataSet.Tables["SellD"].Select("Name = '" + sName.Replace("'", "''") + "' AND LUnit = '" + sLUnit.Replace("'", "''") + "' AND Price = " + UnitPrice.ToString());
                            if (drTT.Length > 0)
                            {
                                bFound = true;
                                dNumber = Convert.ToDecimal(drT[j]["Number"]);
                                sumprice = Convert.ToDecimal(drT[j]["SumPrice"]);

                                // iItemII is the new Item number of the line that absorbs this
                                // one, and the moved child rows below take that number.
                                iItemII = Convert.ToInt32(drTT[0]["Item"]);

                                // Number and SumPrice are added into the first match, and Price
                                // stays as it is because both lines share it. Color and size are
                                // cleared since the merged line may mix them. ProductCode and
                                // Barcode are kept only when both lines agree, so codes A1 and A2
                                // leave the code empty.
                                drTT[0]["Number"] = dNumber + Convert.ToDecimal(drTT[0]["Number"]);
                                drTT[0]["SumPrice"] = sumprice + Convert.ToDecimal(drTT[0]["SumPrice"]);

                                drTT[0]["ProductColorName"] = "";
                                drTT[0]["ProductSizeName"] = "";

                                if (Convert.ToString(drTT[0]["ProductCode"]).TrimEnd() != Convert.ToString(drT[j]["ProductCode"]).TrimEnd())
                                {
                                    drTT[0]["ProductCode"] = "";
                                }

                                if (Convert.ToString(drTT[0]["Barcode"]).TrimEnd() != Convert.ToString(drT[j]["Barcode"]).TrimEnd())
                                {
                                    drTT[0]["Barcode"] = "";
                                }


                                // Sell Add Text
                                drTTT = SellAddTextPrintDataSet.Tables["SellAddText"].Select("Item = " + i.ToString());
                                // Only the first add-text row of the old item is moved. Its text
                                // goes on a new line after the absorbing item's text, or becomes
                                // that item's only add-text if it had none.
                                if (drTTT.Length > 0)
                                {
                                    sT = Convert.ToString(drTTT[0]["AddText"]).TrimEnd();
                                    // Delete marks the row as deleted, and the default Select
                                    // skips deleted rows, so later lookups no longer find it.
                                    drTTT[0].Delete();

                                    drTTT = SellAddTextPrintDataSet.Tables["SellAddText"].Select("Item = " + iItemII.ToString());
                                    if (drTTT.Length > 0)
                                    {
                                        drTTT[0]["AddText"] = (Convert.ToString(drTTT[0]["AddText"]).TrimEnd() + "\n" + sT);
                                    }
                                    else
                                    {
                                        drTR = SellAddTextPrintDataSet.Tables["SellAddText"].NewRow();
                                        drTR["Item"] = iItemII;
                                        drTR["AddText"] = sT;
                                        SellAddTextPrintDataSet.Tables["SellAddText"].Rows.Add(drTR);
                                    }
                                }
                                

                                // Sell Serial number
                                drTTT = SellSNPrintDataSet.Tables["SellSN"].Select("Item = " + i.ToString());
                                // Serial rows of the merged item are pointed at the absorbing line
                                // so that they print under it.
                                for (int k = 0; k < drTTT.Length; k++)
                                {
                                    drTTT[k]["Item"] = iItemII;
                                }

                                // Sell Expire
                                drTTT = SellExpirePrintDataSet.Tables["SellExpire"].Select("Item = " + i.ToString());
                                for (int k = 0; k < drTTT.Length; k++)
                                {
                                    drTTT[k]["Item"] = iItemII;
                                }
                            }
                            else
                            {
                                // An unmatched Type 0 row starts a new group, so it takes the next
                                // item number before being copied below.
                                iItemI++;
                            }
                        }
                        else if (iSItem == 0)
                        {
                            // A non-Type-0 main row (SItem 0) also takes a new number; non-Type-0
                            // rows with other SItem values keep the current number and stay under
                            // the preceding line.
                            iItemI++;
                        }

                        // A row is copied when it was not merged: a non-Type-0 row, or a Type 0
                        // row with no match. ImportRow appends a copy at the end of the table, so
                        // Rows.Count - 1 addresses that copy when its Item is changed.
                        if (!bFound)
                        {
                            SellDPrintDataSet.Tables["SellD"].ImportRow(drT[j]);
                            SellDPrintDataSet.Tables["SellD"].Rows[SellDPrintDataSet.Tables["SellD"].Rows.Count - 1]["Item"] = iItemI;

                            // Sell Add Text
                            drTTT = SellAddTextPrintDataSet.Tables["SellAddtext"].Select("Item = " + i.ToString());
                            // Children of the original item are renumbered to the new item number,
                            // keeping them attached to the copied line.
                            for (int k = 0; k < drTTT.Length; k++)
                            {
                                drTTT[k]["Item"] = iItemI;
                            }

                            // Sell Serial number
                            drTTT = SellSNPrintDataSet.Tables["SellSN"].Select("Item = " + i.ToString());
                            for (int k = 0; k < drTTT.Length; k++)
                            {
                                drTTT[k]["Item"] = iItemI;
                            }

                            // Sell Expire
                            drTTT = SellExpirePrintDataSet.Tables["SellExpire"].Select("Item = " + i.ToString());
                            for (int k = 0; k < drTTT.Length; k++)
                            {
                                drTTT[k]["Item"] = iItemI;
                            }
                        }
                    }
                }
            }

            // drSellDRow holds only the main lines (SItem 0) sorted by Item, taken after grouping
            // when that option is on.
            drSellDRow = SellDPrintDataSet.Tables["SellD"].Select("SItem = 0", "Item ASC");
        }
    }
}

/*
 * Builds the full table set of a new database in one all-or-nothing pass. CreateTable connects to
 * the named database using the server and login held in the class fields m_strDataSource,
 * m_strUserName and m_strPassword, and opens one SqlTransaction. It then runs a fixed sequence of
 * CREATE TABLE statements, plus two CREATE NONCLUSTERED INDEX statements, through a single
 * SqlCommand bound to that transaction. Every step is guarded by the shared IsCommit flag, so the
 * first failing statement stores its message in RunError and no later step runs. At the end the
 * transaction is committed only when every step succeeded; otherwise it is disposed uncommitted,
 * the connection is closed and the recorded error is shown in a MessageBox.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    public partial class MyClass
    {
        #region Create and Upgrade Database
        /// <summary>
        /// Creates every table of the schema inside DatabaseName and returns true when the whole
        /// set was committed. The database must already exist and must not contain any of these
        /// tables: one existing name makes its CREATE TABLE throw, which ends the sequence. SQL
        /// Server runs CREATE TABLE inside the open transaction, so on failure the rollback removes
        /// the tables this call had already created and leaves the database as it was. Calling the
        /// method twice on the same database therefore fails on the first table and changes
        /// nothing.
        /// </summary>
        public bool CreateTable(string DatabaseName)
        {
            // Result starts true and is lowered in only two places: the catch for a failed
            // connection open, and the final check after a statement has recorded an error.
            bool Result = true;
            // IsCommit is the single gate shared by every step below. Once any step sets it false,
            // each later if (IsCommit) block is skipped, and the final branch disposes the
            // transaction instead of committing it.
            bool IsCommit = true;
            // RunError keeps the message of the statement that failed. A failed connection open
            // does not set it, because that failure is reported at once in its own catch; the
            // final check relies on this so that it shows no second dialog.
            String RunError = "";
            // The connection string is built by concatenating the class fields with the database
            // name and uses uid/pwd login values rather than integrated security. For example, a
            // data source SRV and a database Shop give Data
            // Source=SRV;database=Shop;uid=...;pwd=... with the stored user name and password.
            String ConnectString = "Data Source=" + m_strDataSource + ";database=" + DatabaseName + ";uid=" + m_strUserName + ";pwd=" + m_strPassword;
            // The constructor only parses the connection string; the server is first contacted by
            // Open in the try block below, so an unreachable server surfaces there.
            SqlConnection conn = new SqlConnection(ConnectString);
            // One command object serves every statement in the method. Each step only replaces
            // CommandText, so the Transaction assigned right after BeginTransaction applies to all
            // of them.
            SqlCommand comm = conn.CreateCommand();
            // tran stays null if Open or BeginTransaction throws, and the cleanup at the end
            // checks for null before disposing it.
            SqlTransaction tran = null;

            #region Public Database
            // Opening the connection and starting the transaction share one try block. If either
            // throws, IsCommit is cleared, no CREATE statement runs and the user sees the message
            // immediately.
            try
            {
                conn.Open();
                // A single transaction spans every CREATE statement below, so the schema is
                // created completely or not at all.
                tran = conn.BeginTransaction();
                // SqlClient requires a command on a connection with a pending local transaction to
                // carry that transaction. Without this assignment the first ExecuteNonQuery would
                // throw an InvalidOperationException rather than create anything.
                comm.Transaction = tran;
            }
            catch (Exception e1)
            {
                Result = false;
                IsCommit = false;
                // The open failure is shown here and RunError stays untouched, so at the end the
                // connection is closed without a second message. If Open succeeded but
                // BeginTransaction threw, the connection stays open until conn.Close at the end of
                // the method.
                MessageBox.Show(e1.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            #region AccessLevel
            // Every table block below repeats this shape: it runs only while IsCommit holds, sets
            // CommandText, executes, and on any exception clears IsCommit and keeps the message.
            // Because the blocks run in file order, the first failing table decides which error is
            // reported, and the tables after it are never attempted.
            if (IsCommit)
            {
                try
                {
                    // AccessLevel holds one row per (OfficerNumber, AccessKey) pair; a second row
                    // with the same pair fails with a key violation. AccessValue is money, which
                    // SQL Server stores as a fixed-point number with four decimal places, so 1.5
                    // is kept as 1.5000 with no float rounding. This PRIMARY KEY names no index
                    // type, and because the table has no other clustered index SQL Server makes it
                    // clustered, like the explicit CLUSTERED keys below. An AccessKey longer than
                    // 100 characters fails on insert.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[AccessLevel](" +
                            "[OfficerNumber] [int] NOT NULL," +
                            "[AccessKey] [nvarchar](100) NOT NULL," +
                            "[AccessValue] [money] NOT NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_AccessLevel] PRIMARY KEY" +
                            "(" +
                                "[OfficerNumber] ,[AccessKey] " +
                            ")" +
                       ")";
                    // ExecuteNonQuery sends the DDL inside the transaction. A CREATE TABLE for a
                    // name that already exists, or a statement the server cannot parse, throws a
                    // SqlException that lands in the catch below.
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    // Clearing IsCommit here stops the rest of the sequence and selects the
                    // dispose path at the end of the method.
                    IsCommit = false;
                    // Only the message text is kept. No later statement runs after this, so
                    // nothing can overwrite the message before it is shown.
                    RunError = e1.Message;
                }
            }
            #endregion

            #region ALPA
            if (IsCommit)
            {
                try
                {
                    // ALPA has a single int key ID and three money columns ALP1 to ALP3, all NOT
                    // NULL, so every insert must give all four values. Unlike most tables below it
                    // has no Status column and no CONumber, UONumber, CTime or UTime columns, so
                    // rows carry no creation or update data.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[ALPA](" +
                            "[ID] [int] NOT NULL," +
                            "[ALP1] [money] NOT NULL," +
                            "[ALP2] [money] NOT NULL," +
                            "[ALP3] [money] NOT NULL," +
                            "CONSTRAINT [PK_ALPA] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region LDA
            if (IsCommit)
            {
                try
                {
                    // LDA consists of one varchar(200) column that is also its clustered key.
                    // varchar stores single-byte code-page characters, not Unicode like the
                    // nvarchar columns elsewhere in this method. A duplicate LDACC value is
                    // rejected, and because SQL Server ignores trailing spaces when it compares,
                    // 'ab' and 'ab ' count as the same key.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[LDA](" +
                            "[LDACC] [varchar](200) NOT NULL," +
                            "CONSTRAINT [PK_LDA] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[LDACC] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region BFI
            if (IsCommit)
            {
                try
                {
                    // BFI is keyed by BFINumber alone. The same int column name appears in CCard,
                    // CPay, CPayT, CReceive, Loan and BankAccount, but no statement in this method
                    // declares a foreign key, so those links are kept only by the code that writes
                    // the rows. Comment may be NULL; Name holds up to 100 Unicode characters and
                    // is required.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[BFI](" +
                            "[BFINumber] [int] NOT NULL," +
                            "[Name] [nvarchar](100) NOT NULL," +
                            "[Comment] [nvarchar](150) NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_BFI] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BFINumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region Branch
            if (IsCommit)
            {
                try
                {
                    // Branch rows are keyed by BranchNumber. BranchCode, Tel, Fax and TaxCode are
                    // nchar, a fixed-width type: a stored value is padded with spaces to the full
                    // width, so a ten-character Tel is read back as fifty characters unless the
                    // reader trims it. DiscountP and ChargePercent are money NOT NULL, so a branch
                    // with no value stores 0 rather than NULL; NumClient is a required int.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[Branch](" +
                            "[BranchNumber] [int] NOT NULL," +

                            "[BranchCode] [nchar](50) NULL," +
                            "[Name] [nvarchar](150) NOT NULL," +
                            "[BranchName] [nvarchar](100) NOT NULL," +
                            "[RDBranchName] [nvarchar](50) NULL," +
                            "[Address] [nvarchar](300) NOT NULL," +
                            "[Tel] [nchar](50) NOT NULL," +
                            "[Fax] [nchar](50) NOT NULL," +
                            "[TaxCode] [nchar](20) NOT NULL," +
                            "[CountryOfOrigin] [nvarchar](50) NULL," +
                            "[DiscountP] [money] NOT NULL," +
                            "[ChargePercent] [money] NOT NULL," +
                            "[NumClient] [int] NOT NULL," +
                            "[Website] [nvarchar](100) NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT[PK_Branch] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region BranchClient
            if (IsCommit)
            {
                try
                {
                    // BranchClient pairs a branch with a client number. Its composite key
                    // (BranchNumber, ClientNumber) lets the same ClientNumber exist under
                    // different branches: client 1 of branch 1 and client 1 of branch 2 are two
                    // separate rows. POSID is NOT NULL, so every pair needs a value of up to 50
                    // characters.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[BranchClient](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ClientNumber] [int] NOT NULL," +
                            "[POSID] [nvarchar](50) NOT NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_BranchClient] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ClientNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region Buy
            if (IsCommit)
            {
                try
                {
                    // Buy rows are keyed by (BranchNumber, BuyNumber), so BuyNumber only has to be
                    // unique within one branch. ExchangeRate is decimal(18,7): seven digits after
                    // the point and at most eleven before it, so 35.1234567 fits while
                    // 123456789012.5 overflows. BuyOrderNumber, PayBranchNumber, PayNumber,
                    // Approve, SyncBranchNumber and SyncBuyNumber are nullable and may be left out
                    // of an insert; every money and int NOT NULL column must be supplied.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[Buy](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[BuyNumber] [int] NOT NULL," +

                            "[DocNumber] [int] NOT NULL," +
                            "[EditCount] [int] NOT NULL," +

                            "[SupplierNumber] [int] NOT NULL," +
                            "[BillNumber] [nchar](20) NULL," +

                            "[Credit] [int] NOT NULL," +
                            "[VatType] [int] NOT NULL," +
                            "[BuyOrderNumber] [int] NULL," +
                            "[PayType] [int] NOT NULL," +
                            "[PayBranchNumber] [int] NULL," +
                            "[PayNumber] [int] NULL," +
                            "[Money] [money] NOT NULL," +
                            "[DCPercent] [money] NOT NULL," +
                            "[DCCash] [money] NOT NULL," +
                            "[PercentVat] [money] NOT NULL," +
                            "[DateTime] [datetime] NOT NULL," +
                            "[Paid] [int] NOT NULL," +
                            "[PaidMoney] [money] NOT NULL," +
                            "[PriceBV] [money] NOT NULL," +
                            "[TotalPrice] [money] NOT NULL," +
                            "[HiddenCostType] [int] NOT NULL," +
                            "[HiddenCost] [money] NOT NULL," +
                            "[HiddenDiscount] [money] NOT NULL," +
                            "[CurrencyID] [int] NOT NULL," +
                            "[ExchangeRate] decimal(18,7) NOT NULL," +
                            "[DateTimeTax] [datetime] NOT NULL," +
                            "[Comment] [nvarchar](200) NULL," +
                            "[Approve] [int] NULL," +
                            "[SyncBranchNumber] [int] NULL," +
                            "[SyncBuyNumber] [int] NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_Buy] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[BuyNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region BuyD
            if (IsCommit)
            {
                try
                {
                    // BuyD extends the Buy key with Type, Item and SItem. Because the clustered
                    // key starts with (BranchNumber, BuyNumber), all lines of one Buy are stored
                    // together and a lookup by those two columns is an index seek, while a search
                    // by Item or PN alone is not served by this key. Two lines may share an Item
                    // value when they differ in Type or SItem. LUnit is nchar(10), the same width
                    // as Unit.UnitName.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[BuyD](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[BuyNumber] [int] NOT NULL," +
                            "[Type] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +
                            "[SItem] [int] NOT NULL," +
                            "[LineText] [nvarchar](100) NULL," +
                            "[PN] [int] NOT NULL," +
                            "[Number] [money] NOT NULL," +
                            "[LUnit] [nchar](10) NOT NULL," +
                            "[NumSPerLUnit] [money] NOT NULL," +
                            "[PriceBD] [money] NOT NULL," +
                            "[DiscountCash] [money] NOT NULL," +
                            "[DiscountPString] [nchar](20) NOT NULL," +
                            "[DiscountP] [money] NOT NULL," +
                            "[Price] [money] NOT NULL," +
                            "[SumPrice] [money] NOT NULL," +
                            "CONSTRAINT [PK_BuyD] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[BuyNumber] ASC," +
                                "[Type] ASC," +
                                "[Item] ASC," +
                                "[SItem] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region BuySN
            if (IsCommit)
            {
                try
                {
                    // BuySN keys on (BranchNumber, BuyNumber, PN, SN) and leaves Item and SItem
                    // out of the key, so one SN of a given PN can be recorded only once per Buy,
                    // even if two different lines would carry it. SN is nchar(30), padded with
                    // spaces to 30 characters; ProductColorID is optional.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[BuySN](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[BuyNumber] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +
                            "[SItem] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[SN] [nchar](30) NOT NULL," +
                            "[ProductColorID] [int] NULL," +
                            "CONSTRAINT [PK_BuySN] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[BuyNumber] ASC," +
                                "[PN] ASC," +
                                "[SN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region BuyStock
            if (IsCommit)
            {
                try
                {
                    // BuyStock holds one row per PN per Buy: the key (BranchNumber, BuyNumber, PN)
                    // means that several lines with the same PN in one Buy must be merged into a
                    // single row before insert, or the second insert fails. Number, BuyPrice and
                    // BuyPercentVat are money, so a quantity of 2.5 is stored as 2.5000.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[BuyStock](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[BuyNumber] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[Number] [money] NOT NULL," +
                            "[BuyPrice] [money] NOT NULL," +
                            "[BuyPercentVat] [money] NOT NULL," +
                            "CONSTRAINT [PK_BuyStock] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[BuyNumber] ASC," +
                                "[PN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region BuyExpire
            if (IsCommit)
            {
                try
                {
                    // BuyExpire keys on (BranchNumber, BuyNumber, Item, SItem, Expire, LotNumber),
                    // so one line may be split across several lots or dates, but each lot and date
                    // pair can appear only once per line. Expire is part of the key and NOT NULL,
                    // and datetime cannot hold the .NET DateTime.MinValue, so every row needs a
                    // date inside the SQL Server datetime range.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[BuyExpire](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[BuyNumber] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +
                            "[SItem] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[Expire] [datetime] NOT NULL," +
                            "[LotNumber] [nchar](30) NOT NULL," +
                            "[Number] [money] NOT NULL," +
                            "CONSTRAINT [PK_BuyExpire] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[BuyNumber] ASC," +
                                "[Item] ASC," +
                                "[SItem] ASC," +
                                "[Expire] ASC," +
                                "[LotNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CCard
            if (IsCommit)
            {
                try
                {
                    // CCard rows are keyed by (BranchNumber, CCardNumber). CCardID is nchar(25)
                    // and Expire is nchar(10), both fixed-width text padded with spaces. Because
                    // Expire is text rather than datetime, the database applies no date check to
                    // it. Money, PullMoney, PCharge and VCharge are money NOT NULL, and DateTime
                    // is required.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CCard](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[CCardNumber] [int] NOT NULL," +
                            "[BFINumber] [int] NOT NULL," +
                            "[CustomerNumber] [int] NOT NULL," +

                            "[Money] [money] NOT NULL," +
                            "[CCardID] [nchar](25) NOT NULL," +
                            "[PullMoney] [money] NOT NULL," +
                            "[PCharge] [money] NOT NULL," +
                            "[VCharge] [money] NOT NULL," +
                            "[Expire] [nchar](10) NOT NULL," +
                            "[DateTime] [datetime] NOT NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_CCard] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[CCardNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CCardDetail
            if (IsCommit)
            {
                try
                {
                    // CCardDetail links a CCard to SellNumber values with the key (BranchNumber,
                    // CCardNumber, SellNumber), so one CCard number can cover many SellNumber
                    // values, each with its own Money amount, and a SellNumber can appear only
                    // once under it. A single BranchNumber column qualifies both numbers on the
                    // row.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CCardDetail](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[CCardNumber] [int] NOT NULL," +
                            "[SellNumber] [int] NOT NULL," +
                            "[Money] [money] NOT NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_CCardDetail] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[CCardNumber] ASC," +
                                "[SellNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CPay
            if (IsCommit)
            {
                try
                {
                    // CPay is keyed by (BranchNumber, CPayNumber). ChequeStatus, CPayTNumber,
                    // TDate, AccountNumber and AccountName are nullable, so a row can be inserted
                    // without them and filled in by a later update. ChequeNumber is nchar(25) NOT
                    // NULL, and ChequeDate and PayDate are required datetimes.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CPay](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[CPayNumber] [int] NOT NULL," +

                            "[BFINumber] [int] NOT NULL," +
                            "[BFIBranchName] [nvarchar](100) NULL," +
                            "[SupplierNumber] [int] NOT NULL," +
                            "[ChequeNumber] [nchar](25) NOT NULL," +
                            "[ChequeMoney] [money] NOT NULL," +
                            "[PayName] [nvarchar](150) NOT NULL," +
                            "[ChequeDate] [datetime] NOT NULL," +

                            "[AccountNumber] [nchar](20) NULL," +
                            "[AccountName] [nvarchar](150) NULL," +

                            "[ChequeStatus] [int] NULL," +

                            "[CPayTNumber] [int] NULL," +
                            "[TDate] [datetime] NULL," +

                            "[PayDate] [datetime] NOT NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_CPay] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[CPayNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CPayDetail
            if (IsCommit)
            {
                try
                {
                    // CPayDetail spreads one CPay amount over BuyNumber values with the key
                    // (BranchNumber, CPayNumber, BuyNumber). Unlike most detail tables it carries
                    // Status but no CONumber, UONumber, CTime or UTime columns, so an insert needs
                    // only the three key values and Money, with Status optional.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CPayDetail](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[CPayNumber] [int] NOT NULL," +
                            "[BuyNumber] [int] NOT NULL," +
                            "[Money] [money] NOT NULL," +

                            "[Status] [int] NULL," +
                            "CONSTRAINT [PK_CPayDetail] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[CPayNumber] ASC," +
                                "[BuyNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CPayT
            if (IsCommit)
            {
                try
                {
                    // CPayT is keyed by (BranchNumber, CPayTNumber), with BFINumber, Money and
                    // DateTime required. CPay has a nullable int column with the same name,
                    // CPayTNumber, and no declared foreign key joins the two tables.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CPayT](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[CPayTNumber] [int] NOT NULL," +
                            "[BFINumber] [int] NOT NULL," +
                            "[Money] [money] NOT NULL," +
                            "[DateTime] [datetime] NOT NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_CPayT] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[CPayTNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region Customer
            if (IsCommit)
            {
                try
                {
                    // Customer is keyed by CustomerNumber alone, and most contact fields are
                    // nullable. A minimal row therefore needs only Name and the NOT NULL columns
                    // Credit, LimitCreditMoney, CreditMoney, DiscountP, PriceType, MemberLevel,
                    // MemberExpire, CanUsePromotion, CanCollectPoint, Point, AdvanceCN and
                    // Employee, plus CONumber, UONumber, CTime and UTime. LimitCreditMoney is int
                    // while CreditMoney is money, so the limit holds whole numbers only. Comment
                    // allows 2000 Unicode characters and WebPW at most 20.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[Customer](" +
                            "[CustomerNumber] [int] NOT NULL," +

                            "[CustomerCode] [nchar](50) NULL," +
                            "[Barcode] [nchar](50) NULL," +
                            "[Name] [nvarchar](150) NOT NULL," +
                            "[RDBranchName] [nvarchar](50) NULL," +
                            "[ContactName] [nvarchar](100) NULL," +
                            "[EMail] [nvarchar](100) NULL," +
                            "[Address] [nvarchar](300) NULL," +
                            "[StreetAddress] [nvarchar](100) NULL," +
                            "[SubDistrict] [nvarchar](50) NULL," +
                            "[District] [nvarchar](50) NULL," +
                            "[Province] [nvarchar](50) NULL," +
                            "[Country] [nvarchar](50) NULL," +
                            "[ZipCode] [nvarchar](20) NULL," +
                            "[TermOfPayment] [nvarchar](50) NULL," +
                            "[Incoterms] [nvarchar](50) NULL," +
                            "[ModeOfShipment] [nvarchar](50) NULL," +
                            "[PortOfLoading] [nvarchar](50) NULL," +
                            "[PortOfDischarge] [nvarchar](50) NULL," +
                            "[Tel] [nchar](50) NULL," +
                            "[Mobile] [nchar](50) NULL," +
                            "[Fax] [nchar](50) NULL," +
                            "[TaxCode] [nchar](20) NULL," +
                            "[Birthday] [datetime] NULL," +
                            "[PicName] [nvarchar](100) NULL," +

                            "[Credit] [int] NOT NULL," +
                            "[LimitCreditMoney] [int] NOT NULL," +
                            "[CreditMoney] [money] NOT NULL," +

                            "[DiscountP] [money] NOT NULL," +
                            "[PriceType] [int] NOT NULL," +
                            "[MemberLevel] [int] NOT NULL," +
                            "[MemberExpire] [datetime] NOT NULL," +
                            "[CanUsePromotion] [int] NOT NULL," +
                            "[CanCollectPoint] [int] NOT NULL," +
                            "[Point] [money] NOT NULL," +

                            "[AdvanceCN] [money] NOT NULL," +

                            "[DeliveryID] [int] NULL," +
                            "[Employee] [int] NOT NULL," +

                            "[WebEMail] [nvarchar](50) NULL," +
                            "[WebPW] [nvarchar](20) NULL," +

                            "[Comment] [nvarchar](2000) NULL," +

                            "[SyncCustomerNumber] [int] NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_Customer] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[CustomerNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CustomerShippingAddress
            if (IsCommit)
            {
                try
                {
                    // Shipping addresses are keyed by (CustomerNumber, ID), so ID only has to be
                    // unique within one customer: customers 5 and 6 can each have an address with
                    // ID 1. Name is nchar(150), fixed width, so every value is padded to 150
                    // characters and takes 300 bytes in each row. UseDefault is a NOT NULL int,
                    // and nothing here limits how many rows of one customer carry the same
                    // UseDefault value.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CustomerShippingAddress](" +
                            "[CustomerNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[Name] [nchar](150) NULL," +
                            "[ShippingAddress] [nvarchar](300) NULL," +
                            "[Mobile] [nchar](50) NULL," +
                            "[UseDefault] [int] NOT NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_CustomerShippingAddress] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[CustomerNumber] ASC," +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CustomerPrice
            if (IsCommit)
            {
                try
                {
                    // CustomerPrice keys on (CustomerNumber, PN, LUnit), so one customer can have
                    // a separate Price for each unit of the same PN, but only one per unit. LUnit
                    // is nchar(10) and part of the key; because SQL Server ignores trailing spaces
                    // when it compares, a unit written with or without padding matches the same
                    // key. DiscountPString is an nchar(20) column kept beside the money DiscountP,
                    // and both are required.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CustomerPrice](" +
                            "[CustomerNumber] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[LUnit] [nchar](10) NOT NULL," +

                            "[Price] [money] NOT NULL," +
                            "[DiscountPString] [nchar](20) NOT NULL," +
                            "[DiscountP] [money] NOT NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_CustomerPrice] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[CustomerNumber] ASC," +
                                "[PN] ASC," +
                                "[LUnit] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region Drawer
            if (IsCommit)
            {
                try
                {
                    // Drawer is keyed by (BranchNumber, ClientNumber, DrawerNumber), so
                    // DrawerNumber counts within one client of one branch. Apart from Status,
                    // CustomerNumber is the only nullable int. CashReceive, Price, CashReturn,
                    // MoneyIn, MoneyOut and Balance are money NOT NULL, so every row must supply
                    // all six, even if the value is 0.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[Drawer](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ClientNumber] [int] NOT NULL," +
                            "[DrawerNumber] [int] NOT NULL," +

                            "[OpenType] [int] NOT NULL," +
                            "[CustomerNumber] [int] NULL," +
                            "[CashReceive] [money] NOT NULL," +
                            "[Price] [money] NOT NULL," +
                            "[CashReturn] [money] NOT NULL," +
                            "[MoneyIn] [money] NOT NULL," +
                            "[MoneyOut] [money] NOT NULL," +
                            "[Balance] [money] NOT NULL," +
                            "[DateTime] [datetime] NOT NULL," +
                            "[Comment] [nvarchar](150) NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_Drawer] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ClientNumber] ASC," +
                                "[DrawerNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region DrawerDetail
            if (IsCommit)
            {
                try
                {
                    // DrawerDetail extends the Drawer key with SellNumber, which gives one Money
                    // row per SellNumber for each drawer entry; the same SellNumber cannot appear
                    // twice under one (BranchNumber, ClientNumber, DrawerNumber).
                    comm.CommandText =
                        "CREATE TABLE [dbo].[DrawerDetail](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ClientNumber] [int] NOT NULL," +
                            "[DrawerNumber] [int] NOT NULL," +
                            "[SellNumber] [int] NOT NULL," +
                            "[Money] [money] NOT NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_DrawerDetail] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ClientNumber] ASC," +
                                "[DrawerNumber] ASC," +
                                "[SellNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region DrawerCurrency
            if (IsCommit)
            {
                try
                {
                    // DrawerCurrency holds one row per CurrencyID under each Drawer key.
                    // ExchangeRate is decimal(18,7) as in Buy and Currency, while ForeignMoney and
                    // SystemMoney are money with four decimals. A product such as 100 × 35.1234567
                    // = 3512.34567 is therefore rounded to 3512.3457 when it is stored in
                    // SystemMoney.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[DrawerCurrency](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ClientNumber] [int] NOT NULL," +
                            "[DrawerNumber] [int] NOT NULL," +
                            "[CurrencyID] [int] NOT NULL," +
                            "[ExchangeRate] decimal(18,7) NOT NULL," +
                            "[ForeignMoney] [money] NOT NULL," +
                            "[SystemMoney] [money] NOT NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_DrawerCurrency] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ClientNumber] ASC," +
                                "[DrawerNumber] ASC," +
                                "[CurrencyID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region Loan
            if (IsCommit)
            {
                try
                {
                    // Loan is keyed by (BranchNumber, LoanNumber). Every insert must give
                    // BFINumber, CustomerNumber, Money, LoanMoney, Interest, NumMonth, DateTime
                    // and LoanStatus. NumMonth is an int, so a fractional month count cannot be
                    // stored.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[Loan](" +
                           "[BranchNumber] [int] NOT NULL," +
                           "[LoanNumber] [int] NOT NULL," +
                           "[BFINumber] [int] NOT NULL," +
                           "[CustomerNumber] [int] NOT NULL," +

                           "[Money] [money] NOT NULL," +
                           "[LoanMoney] [money] NOT NULL," +
                           "[Interest] [money] NOT NULL," +
                           "[NumMonth] [int] NOT NULL," +
                           "[DateTime] [datetime] NOT NULL," +
                           "[LoanStatus] [int] NOT NULL," +

                           "[Status] [int] NULL," +
                           "[CONumber] [int] NOT NULL," +
                           "[UONumber] [int] NOT NULL," +
                           "[CTime] [datetime] NOT NULL," +
                           "[UTime] [datetime] NOT NULL," +
                           "CONSTRAINT [PK_Loan] PRIMARY KEY CLUSTERED" +
                           "(" +
                                "[BranchNumber] ASC," +
                                "[LoanNumber] ASC" +
                            ")" +
                       ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region LoanDetail
            if (IsCommit)
            {
                try
                {
                    // LoanDetail ties a Loan to SellNumber values with the key (BranchNumber,
                    // LoanNumber, SellNumber). It has the same shape as CCardDetail and
                    // DrawerDetail, with one Money amount per pair.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[LoanDetail](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[LoanNumber] [int] NOT NULL," +
                            "[SellNumber] [int] NOT NULL," +
                            "[Money] [money] NOT NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_LoanDetail] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[LoanNumber] ASC," +
                                "[SellNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region LogInOutRec
            if (IsCommit)
            {
                try
                {
                    // LogInOutRec puts ID before BranchNumber in its key, so rows are clustered by
                    // ID first and a query on BranchNumber alone cannot seek on the key.
                    // LogOutTime is its only nullable datetime, so a row can be written with
                    // LogInTime alone and completed later by an update.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[LogInOutRec](" +
                            "[ID] [int] NOT NULL," +
                            "[BranchNumber] [int] NOT NULL," +
                            "[OfficerNumber] [int] NOT NULL," +
                            "[LogInTime] [datetime] NOT NULL," +
                            "[LogOutTime] [datetime] NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_LogInOutRec] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC," +
                                "[BranchNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region MainStatus
            if (IsCommit)
            {
                try
                {
                    // MainStatus declares no primary key, so the table is a heap and nothing stops
                    // it from holding several rows; code that reads it has to decide which row
                    // applies. Version is money, so a value like 2.15 is stored exactly to four
                    // decimals, unlike a float. ExpD is nullable nchar(50), and PercentVat and
                    // MoneyPerPoint are required money values.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[MainStatus](" +
                            "[PercentVat] [money] NOT NULL," +
                            "[Version] [money] NOT NULL," +
                            "[ExpD] [nchar] (50) NULL," +
                            "[MoneyPerPoint] [money] NOT NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region Officer
            if (IsCommit)
            {
                try
                {
                    // Officer is keyed by OfficerNumber. UN is nchar(20) NOT NULL with no unique
                    // constraint, so two officers can hold the same UN value unless the writing
                    // code checks for it. Sex, Class and Salary are NOT NULL, and WebAppBrandID is
                    // optional.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[Officer](" +
                            "[OfficerNumber] [int] NOT NULL," +

                            "[OfficerCode] [nchar](50) NULL," +
                            "[Barcode] [nchar](50) NULL," +
                            "[Sex] [int] NOT NULL," +
                            "[Name] [nvarchar](100) NOT NULL," +
                            "[Address] [nvarchar](200) NULL," +
                            "[Tel] [nchar](50) NULL," +
                            "[Mobile] [nchar](50) NULL," +
                            "[PeopleID] [nchar](20) NULL," +
                            "[PicName] [nvarchar](100) NULL," +
                            "[Pos] [nchar](50) NULL," +

                            "[Salary] [money] NOT NULL," +
                            "[UN] [nchar](20) NOT NULL," +
                            "[PW] [money] NOT NULL," +
                            "[Class] [int] NOT NULL," +
                            "[WebAppBrandID] [int] NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_Officer] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[OfficerNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region OfficerBranch
            if (IsCommit)
            {
                try
                {
                    // OfficerBranch is a pure link table: its two columns form the whole key, so
                    // an officer and branch pair exists once or not at all, and adding a pair that
                    // is already present fails. It has no Status, CONumber, UONumber, CTime or
                    // UTime columns.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[OfficerBranch](" +
                            "[OfficerNumber] [int] NOT NULL," +
                            "[BranchNumber] [int] NOT NULL," +
                            "CONSTRAINT [PK_OfficerBranch] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[OfficerNumber] ASC," +
                                "[BranchNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region WorkCalendar
            if (IsCommit)
            {
                try
                {
                    // WorkCalendar holds one row per officer per WorkDate. Because WorkDate is a
                    // datetime in the key, two values on the same day with different times are
                    // different keys, so the writing code must store one consistent time of day to
                    // keep one row per day. ClockIn and ClockOut are nullable, while the int
                    // counters such as ClockInLate, ClockOutEarly and OverTime are NOT NULL. The
                    // IP columns are char(50), not Unicode, and there is no Status column.
                    comm.CommandText =
                   "CREATE TABLE [dbo].[WorkCalendar]("+
                        "[OfficerNumber] [int] NOT NULL,"+
                        "[WorkDate] [datetime] NOT NULL,"+
                        "[WeeklyHoliday] [int] NOT NULL,"+
                        "[WorkStatus] [int] NOT NULL,"+
                        "[LeaveStatus] [int] NOT NULL,"+
                        "[WorkBegin] [datetime] NOT NULL,"+
                        "[ClockInMaxBT] [int] NOT NULL,"+
                        "[ClockIn] [datetime] NULL,"+
                        "[ClockInIP] [char](50) NULL,"+
                        "[ClockInRealLate] [int] NOT NULL,"+
                        "[ClockInCanLate] [int] NOT NULL,"+
                        "[ClockInLate] [int] NOT NULL,"+
                        "[WorkEnd] [datetime] NOT NULL,"+
                        "[ClockOutMaxOT] [int] NOT NULL,"+
                        "[ClockOut] [datetime] NULL,"+
                        "[ClockOutIP] [char](50) NULL,"+
                        "[ClockOutRealEarly] [int] NOT NULL,"+
                        "[ClockOutCanEarly] [int] NOT NULL,"+
                        "[ClockOutEarly] [int] NOT NULL,"+
                        "[OverTime] [int] NOT NULL,"+
                        "[ApproveHourOT] [int] NOT NULL,"+
                        "[Comment] [nchar](150) NULL,"+
                        "[CONumber] [int] NOT NULL,"+
                        "[UONumber] [int] NOT NULL,"+
                        "[CTime] [datetime] NOT NULL,"+
                        "[UTime] [datetime] NOT NULL,"+
                        "CONSTRAINT [PK_WorkCalendar] PRIMARY KEY CLUSTERED"+
                        "("+
                            "[OfficerNumber] ASC,"+
                            "[WorkDate] ASC"+
                        ")"+
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region Product
            if (IsCommit)
            {
                try
                {
                    // Product is keyed by PN and is the widest master table here: five price
                    // levels Price1 to Price5 with MinPrice, NumPrice2 to NumPrice5, three
                    // MDiscountP values each with an nchar(20) String column beside it,
                    // dimensions, points and web fields. Every price, quantity and dimension
                    // column is money NOT NULL, so a new product must give 0 rather than NULL for
                    // each value it does not use. SUnit is nchar(10), the width of Unit.UnitName.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[Product](" +
                            "[PN] [int] NOT NULL," +

                            "[ProductCode] [nchar](50) NULL," +
                            "[Barcode] [nchar](50) NULL," +
                            "[Name] [nvarchar](100) NOT NULL," +

                            "[Price1] [money] NOT NULL," +
                            "[Price2] [money] NOT NULL," +
                            "[Price3] [money] NOT NULL," +
                            "[Price4] [money] NOT NULL," +
                            "[Price5] [money] NOT NULL," +
                            "[MinPrice] [money] NOT NULL," +

                            "[StandardCost] [money] NOT NULL," +

                            "[SUnit] [nchar](10) NOT NULL," +

                            "[NumPrice2] [money] NOT NULL," +
                            "[NumPrice3] [money] NOT NULL," +
                            "[NumPrice4] [money] NOT NULL," +
                            "[NumPrice5] [money] NOT NULL," +

                            "[VolumeID] [int] NULL," +
                            "[ColorID] [int] NULL," +
                            "[SizeID] [int] NULL," +

                            "[Width] [money] NOT NULL," +
                            "[Length] [money] NOT NULL," +
                            "[Height] [money] NOT NULL," +
                            "[Weight] [money] NOT NULL," +
                            "[GrossWeight] [money] NOT NULL," +

                            "[AllowDecimal] [int] NOT NULL," +

                            "[MDiscountP1String] [nchar](20) NOT NULL," +
                            "[MDiscountP1] [money] NOT NULL," +
                            "[MDiscountP2String] [nchar](20) NOT NULL," +
                            "[MDiscountP2] [money] NOT NULL," +
                            "[MDiscountP3String] [nchar](20) NOT NULL," +
                            "[MDiscountP3] [money] NOT NULL," +

                            "[GroupID] [int] NOT NULL," +
                            "[BrandID] [int] NOT NULL," +
                            "[MainSupplier] [nvarchar](150) NULL," +

                            "[VatStatus] [int] NOT NULL," +
                            "[CanCollectPoint] [int] NOT NULL," +
                            "[Point] [money] NOT NULL," +

                            "[Warranty] [int] NOT NULL," +
                            "[HotProduct] [int] NOT NULL," +
                            "[FinishProduct] [int] NULL," +

                            "[PicName] [nvarchar](100) NULL," +
                            "[PrinterID] [int] NULL," +

                            "[Comment] [nvarchar](300) NULL," +

                            "[ShowOnWeb] [int] NOT NULL," +
                            "[PicSmall] [nvarchar](150) NULL," +
                            "[WebDetail] [nvarchar](1000) NULL," +

                            "[SyncPN] [int] NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_Product] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[PN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region ProductPrice
            if (IsCommit)
            {
                try
                {
                    // ProductPrice is a simple ID and Name table keyed by ID. Its ID is also the
                    // first key column of ProductPriceD, but no reference between them is
                    // declared.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[ProductPrice](" +
                            "[ID] [int] NOT NULL," +
                            "[Name] [nvarchar](100) NOT NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_ProductPrice] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region ProductPriceD
            if (IsCommit)
            {
                try
                {
                    // ProductPriceD keys on (ID, PN, Unit): one row per ProductPrice ID, PN and
                    // Unit, each with its own five price levels, MinPrice and NumPrice2 to
                    // NumPrice5, all money NOT NULL. VolumeID is optional. The unit column here is
                    // named Unit, while most line tables use an nchar(10) column named LUnit.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[ProductPriceD](" +
                            "[ID] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[Unit] [nchar](10) NOT NULL," +
                            "[NumSPerLUnit] [money] NOT NULL," +

                            "[Price1] [money] NOT NULL," +
                            "[Price2] [money] NOT NULL," +
                            "[Price3] [money] NOT NULL," +
                            "[Price4] [money] NOT NULL," +
                            "[Price5] [money] NOT NULL," +
                            "[MinPrice] [money] NOT NULL," +

                            "[NumPrice2] [money] NOT NULL," +
                            "[NumPrice3] [money] NOT NULL," +
                            "[NumPrice4] [money] NOT NULL," +
                            "[NumPrice5] [money] NOT NULL," +
                            "[VolumeID] [int] NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_ProductPriceD] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC," +
                                "[PN] ASC," +
                                "[Unit] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region ProductAlert
            if (IsCommit)
            {
                try
                {
                    // ProductAlert keys on (BranchNumber, PN), so each PN has at most one row per
                    // branch. NumAlert and NumMustHave are money, so fractional quantities such as
                    // 0.5 are allowed.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[ProductAlert](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +

                            "[NumAlert] [money] NOT NULL," +
                            "[NumMustHave] [money] NOT NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_ProductAlert] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[PN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region ProductLocation
            if (IsCommit)
            {
                try
                {
                    // ProductLocation uses the same (BranchNumber, PN) key as ProductAlert, so
                    // each PN has at most one Location text per branch. The text holds up to 100
                    // characters and may itself be NULL.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[ProductLocation](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[Location] [nvarchar](100) NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_ProductLocation] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[PN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region ProductPicLarge
            if (IsCommit)
            {
                try
                {
                    // ProductPicLarge keys on (PN, Priority), so two pictures of the same PN
                    // cannot share a Priority value, and rows of one PN are stored in Priority
                    // order. PicLocation is required text of up to 150 characters.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[ProductPicLarge](" +
                            "[PN] [int] NOT NULL," +
                            "[Priority] [int] NOT NULL," +
                            "[PicLocation] [nvarchar](150) NOT NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_ProductPicLarge] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[PN] ASC," +
                                "[Priority] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region ProductSet
            if (IsCommit)
            {
                try
                {
                    // ProductSet is keyed by PSN and is a slimmer form of a Product row: five
                    // prices, one Unit, three MDiscountP values without String columns, GroupID
                    // and HotProduct. PSN is also the first key column of ProductSetDetail and a
                    // plain int column in TableFoodOrder, TableFoodCancelOrder and
                    // TableFoodCheckD.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[ProductSet](" +
                            "[PSN] [int] NOT NULL," +

                            "[Barcode] [nchar](50) NULL," +
                            "[Name] [nvarchar](100) NOT NULL," +

                            "[Price1] [money] NOT NULL," +
                            "[Price2] [money] NOT NULL," +
                            "[Price3] [money] NOT NULL," +
                            "[Price4] [money] NOT NULL," +
                            "[Price5] [money] NOT NULL," +

                            "[Unit] [nchar](10) NOT NULL," +

                            "[MDiscountP1] [money] NOT NULL," +
                            "[MDiscountP2] [money] NOT NULL," +
                            "[MDiscountP3] [money] NOT NULL," +

                            "[GroupID] [int] NOT NULL," +

                            "[HotProduct] [int] NOT NULL," +

                            "[PicName] [nvarchar](100) NULL," +
                            "[PrinterID] [int] NULL," +

                            "[Comment] [nvarchar](300) NULL," +

                            "[Status] [int] NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_ProductSet] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[PSN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region ProductSetDetail
            if (IsCommit)
            {
                try
                {
                    // ProductSetDetail keys on (PSN, Item), so PN is not part of the key and the
                    // same PN can appear on two Items of one set. Number, LUnit and NumSPerLUnit
                    // are stored side by side and all NOT NULL.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[ProductSetDetail](" +
                            "[PSN] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +

                            "[Number] [money] NOT NULL," +
                            "[LUnit] [nchar](10) NOT NULL," +
                            "[NumSPerLUnit] [money] NOT NULL," +

                            "[Status] [int] NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_ProductSetDetail] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[PSN] ASC," +
                                "[Item] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region ProductUnit
            if (IsCommit)
            {
                try
                {
                    // ProductUnit keys on (PN, LUnit): a PN may list several units, each once, and
                    // every unit has its own Barcode, price levels and NumMPerLUnit and
                    // NumSPerLUnit values. Barcode is nullable and not unique, so the database
                    // does not stop two units or products from sharing one. UseDefault is a NOT
                    // NULL int, and no rule limits it to a single row per PN.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[ProductUnit](" +
                            "[PN] [int] NOT NULL," +
                            "[LUnit] [nchar](10) NOT NULL," +

                            "[MUnit] [nchar](10) NOT NULL," +
                            "[NumMPerLUnit] [money] NOT NULL," +
                            "[NumSPerLUnit] [money] NOT NULL," +

                            "[Barcode] [nchar](50) NULL," +

                            "[Price1] [money] NOT NULL," +
                            "[Price2] [money] NOT NULL," +
                            "[Price3] [money] NOT NULL," +
                            "[Price4] [money] NOT NULL," +
                            "[Price5] [money] NOT NULL," +
                            "[MinPrice] [money] NOT NULL," +

                            "[NumPrice2] [money] NOT NULL," +
                            "[NumPrice3] [money] NOT NULL," +
                            "[NumPrice4] [money] NOT NULL," +
                            "[NumPrice5] [money] NOT NULL," +
                            "[VolumeID] [int] NULL," +

                            "[UseDefault] [int] NOT NULL," +
                            "[Status] [int] NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT[PK_ProductUnit] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[PN] ASC," +
                                "[LUnit] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region ProductRawMaterial
            if (IsCommit)
            {
                try
                {
                    // ProductRawMaterial keys on (PNFinish, PNRaw) and leaves Item out of the key,
                    // so each raw PN can appear only once per finished PN even though Item numbers
                    // the lines. Its key constraint is named PK_ProductionFormula, and since
                    // constraint names must be unique within the database, no other table can use
                    // that name.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[ProductRawMaterial](" +
                            "[PNFinish] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +
                            "[PNRaw] [int] NOT NULL," +

                            "[Number] [money] NOT NULL," +
                            "[LUnit] [nchar](10) NOT NULL," +
                            "[NumSPerLUnit] [money] NOT NULL," +

                            "[Status] [int] NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_ProductionFormula] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[PNFinish] ASC," +
                                "[PNRaw] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region HotProductExceptBranch
            if (IsCommit)
            {
                try
                {
                    // HotProductExceptBranch lists (PN, BranchNumber) pairs keyed on both columns,
                    // with PN first, so all rows of one PN are stored together and a pair can be
                    // inserted only once.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[HotProductExceptBranch](" +
                            "[PN] [int] NOT NULL," +
                            "[BranchNumber] [int] NOT NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_HotProductExceptBranch] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[PN] ASC," +
                                "[BranchNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region Quotation
            if (IsCommit)
            {
                try
                {
                    // Quotation has the same (BranchNumber, number) key shape as Buy and Sell,
                    // with QuotationID as the per-branch number. Sell carries a nullable
                    // QuotationID column but no declared reference, so the database lets a
                    // quotation row be deleted while a Sell row still names it. The column
                    // Validety keeps that exact spelling, and any SQL that reads it must use it.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[Quotation](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[QuotationID] [int] NOT NULL," +

                            "[DocNumber] [int] NOT NULL," +
                            "[EditCount] [int] NOT NULL," +
                            "[BillNumber] [nchar](20) NULL," +

                            "[CustomerNumber] [int] NOT NULL," +
                            "[ContactID] [int] NULL," +
                            "[OfficerNumber] [int] NOT NULL," +
                            "[Credit] [int] NOT NULL," +
                            "[Validety] [int] NOT NULL," +
                            "[VatType] [int] NOT NULL," +
                            "[Money] [money] NOT NULL," +
                            "[DCPercent] [money] NOT NULL," +
                            "[DCCash] [money] NOT NULL," +
                            "[PercentVat] [money] NOT NULL," +
                            "[DateTime] [datetime] NOT NULL," +
                            "[PriceBV] [money] NOT NULL," +
                            "[TotalPrice] [money] NOT NULL," +

                            "[Comment] [nvarchar](200) NULL," + 
                            "[Note] [nvarchar](200) NULL," +

                            "[Approve] [int] NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_Quotation] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[QuotationID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region QuotationD
            if (IsCommit)
            {
                try
                {
                    // QuotationD copies the line layout of BuyD: the key (BranchNumber,
                    // QuotationID, Type, Item, SItem) and the same price columns PriceBD,
                    // DiscountCash, DiscountPString, DiscountP, Price and SumPrice, with identical
                    // names and types.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[QuotationD](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[QuotationID] [int] NOT NULL," +
                            "[Type] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +
                            "[SItem] [int] NOT NULL," +
                            "[LineText] [nvarchar](100) NULL," +
                            "[PN] [int] NOT NULL," +
                            "[Number] [money] NOT NULL," +
                            "[LUnit] [nchar](10) NOT NULL," +
                            "[NumSPerLUnit] [money] NOT NULL," +
                            "[PriceBD] [money] NOT NULL," +
                            "[DiscountCash] [money] NOT NULL," +
                            "[DiscountPString] [nchar](20) NOT NULL," +
                            "[DiscountP] [money] NOT NULL," +
                            "[Price] [money] NOT NULL," +
                            "[SumPrice] [money] NOT NULL," +
                            "CONSTRAINT [PK_QuotationD] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[QuotationID] ASC," +
                                "[Type] ASC," +
                                "[Item] ASC," +
                                "[SItem] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region Repair
            if (IsCommit)
            {
                try
                {
                    // Repair keys on (ID, Branch); its branch column is named Branch, not
                    // BranchNumber as in most tables. Every column in the Send, Receive, Swap and
                    // Return groups, including the dates, PNs, SNs, Cost and Money values, is NOT
                    // NULL, so a row inserted at DateStart must already hold values for all of
                    // them. Only the ColorID columns, Model, Accessory and Comment are optional.
                    // The symptom column is spelled Symtom.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[Repair](" +
                            "[ID] [int] NOT NULL," +
                            "[Branch] [int] NOT NULL," +

                            "[BillNumber] [nchar](20) NULL," +
                            "[GroupBillNumber] [nchar](20) NULL," +
                            "[Type] [int] NOT NULL," +

                            "[CustomerNumber] [int] NOT NULL," +
                            "[SupplierNumber] [int] NOT NULL," +

                            "[PN] [int] NOT NULL," +
                            "[Model] [nvarchar](50) NULL," +
                            "[Accessory] [nvarchar](100) NULL," +
                            "[SN] [nchar](30) NOT NULL," +
                            "[SNColorID] [int] NULL," +
                            "[Symtom] [nvarchar](150) NOT NULL," +

                            "[VoidSupplier] [nchar](30) NOT NULL," +
                            "[VoidShop] [nchar](30) NOT NULL," +
                            
                            "[DateStart] [datetime] NOT NULL," +
                            "[DateSend] [datetime] NOT NULL," +
                            "[DateReceive] [datetime] NOT NULL," +
                            "[PNReceive] [int] NOT NULL," +
                            "[SNReceive] [nchar](30) NOT NULL," +
                            "[SNReceiveColorID] [int] NULL," +
                            "[CostReceive] [money] NOT NULL," +
                            "[MoneyReceive] [money] NOT NULL," +
                            "[DateSwap] [datetime] NOT NULL," +
                            "[PNSwap] [int] NOT NULL," +
                            "[SNSwap] [nchar](30) NOT NULL," +
                            "[SNSwapColorID] [int] NULL," +
                            "[CostSwap] [money] NOT NULL," +
                            "[MoneySwap] [money] NOT NULL," +
                            "[DateReturn] [datetime] NOT NULL," +
                            "[PNReturn] [int] NOT NULL," +
                            "[SNReturn] [nchar](30) NOT NULL," +
                            "[SNReturnColorID] [int] NULL," +
                            "[CostReturn] [money] NOT NULL," +
                            "[MoneyReturn] [money] NOT NULL," +

                            "[RepairStatus] [int] NOT NULL," +
                            "[Comment] [nvarchar](150) NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_Repair] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC," +
                                "[Branch] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region RepairStock
            if (IsCommit)
            {
                try
                {
                    // RepairStock is keyed by (ID, Branch), with ID as nchar(10) text rather than
                    // the int IDs used elsewhere. A numeric ID such as 42 is stored as '42' padded
                    // to ten characters, and text ordering puts '10' before '9', so rows are not
                    // in numeric order.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[RepairStock](" +
                            "[ID] [nchar](10) NOT NULL," +
                            "[Branch] [int] NOT NULL," +

                            "[BillType] [int] NOT NULL," +
                            "[BillNumber] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[SN] [nchar](30) NOT NULL," +
                            "[ProductColorID] [int] NULL," +
                            "[BuyPrice] [money] NOT NULL," +
                            "[BuyPercentVat] [money] NOT NULL," +
                            "[CanUseTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_RepairStock] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC," +
                                "[Branch] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region Sell
            if (IsCommit)
            {
                try
                {
                    // Sell is keyed by (BranchNumber, SellNumber), so SellNumber only has to be
                    // unique within a branch. Its nullable columns include CompanyID, TableFoodID,
                    // QuotationID, BillNumber, PONumber, the point and coupon amounts, the
                    // delivery and shipping fields, HDDSN and the Sync pair. Every other money
                    // column, including Profit, ProfitVat, PriceNV, PriceV, PriceBV, PriceVat and
                    // TotalPrice, is NOT NULL and must be computed before insert.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[Sell](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[CompanyID] [int] NULL," +
                            "[ClientNumber] [int] NOT NULL," +
                            "[TableFoodID] [int] NULL," +
                            "[SellNumber] [int] NOT NULL," +

                            "[DocNumber] [int] NOT NULL," +
                            "[EditCount] [int] NOT NULL," +

                            "[CustomerNumber] [int] NOT NULL," +
                            "[OfficerNumber] [int] NOT NULL," +
                            "[BillNumber] [nchar](20) NULL," +
                            "[PONumber] [nchar](20) NULL," +

                            "[Credit] [int] NOT NULL," +
                            "[VatType] [int] NOT NULL," +
                            "[QuotationID] [int] NULL," +

                            "[PayType] [int] NOT NULL," +
                            "[Cash] [money] NOT NULL," +
                            "[DCPMT] [money] NOT NULL," +

                            "[Money] [money] NOT NULL," +
                            "[DCPercent] [money] NOT NULL," +
                            "[DCCash] [money] NOT NULL," +
                            "[DiscountMoney] [money] NOT NULL," +
                            "[ChargePercent] [money] NOT NULL," +
                            "[ChargeMoney] [money] NOT NULL," +
                            "[AdjustMoney] [money] NOT NULL," +
                            "[PercentVat] [money] NOT NULL," +
                            "[DateTime] [datetime] NOT NULL," +

                            "[Paid] [int] NOT NULL," +
                            "[PaidMoney] [money] NOT NULL," +

                            "[Profit] [money] NOT NULL," +
                            "[ProfitVat] [money] NOT NULL," +
                            "[PriceNV] [money] NOT NULL," +
                            "[PriceV] [money] NOT NULL," +
                            "[PriceBV] [money] NOT NULL," +
                            "[PriceVat] [money] NOT NULL," +
                            "[TotalPrice] [money] NOT NULL," +
                            "[PointReceive] [money] NULL," +
                            "[PointUse] [money] NULL," +
                            "[DCPoint] [money] NULL," +
                            "[DCCoupon] [money] NULL," +

                            "[RepairJobBillNumber] [nchar](20) NULL," +

                            "[DeliveryID] [int] NULL," +
                            "[ShippingAddressID] [int] NULL," +
                            "[TermOfPayment] [nvarchar](50) NULL," +
                            "[Incoterms] [nvarchar](50) NULL," +
                            "[ModeOfShipment] [nvarchar](50) NULL," +
                            "[PortOfLoading] [nvarchar](50) NULL," +
                            "[PortOfDischarge] [nvarchar](50) NULL," +
                            "[CountryOfOrigin] [nvarchar](50) NULL," +

                            "[Comment] [nvarchar](200) NULL," +
                            "[Approve] [int] NULL," +

                            "[HDDSN] [nvarchar](50) NULL," +

                            "[SyncBranchNumber] [int] NULL," +
                            "[SyncSellNumber] [int] NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_Sell] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[SellNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region SellD
            if (IsCommit)
            {
                try
                {
                    // SellD lines use the key (BranchNumber, SellNumber, Type, Item, SItem) like
                    // BuyD and QuotationD, and add a required VatStatus plus optional FixValue,
                    // Comment and GateID. GateID has the same type as the key of Gate, but with no
                    // declared reference the database accepts any number.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[SellD](" +
                       "[BranchNumber] [int] NOT NULL," +
                        "[SellNumber] [int] NOT NULL," +
                        "[Type] [int] NOT NULL," +
                        "[Item] [int] NOT NULL," +
                        "[SItem] [int] NOT NULL," +
                        "[LineText] [nvarchar](100) NULL," +
                        "[PN] [int] NOT NULL," +
                        "[Number] [money] NOT NULL," +
                        "[LUnit] [nchar](10) NOT NULL," +
                        "[NumSPerLUnit] [money] NOT NULL," +
                        "[PriceBD] [money] NOT NULL," +
                        "[DiscountCash] [money] NOT NULL," +
                        "[DiscountPString] [nchar](20) NOT NULL," +
                        "[DiscountP] [money] NOT NULL," +
                        "[Price] [money] NOT NULL," +
                        "[SumPrice] [money] NOT NULL," +

                        "[VatStatus] [int] NOT NULL," +

                        "[FixValue] [int] NULL," +
                        "[Comment] [nvarchar](100) NULL," +

                        "[GateID] [int] NULL," +

                        "CONSTRAINT [PK_SellD] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[BranchNumber] ASC," +
                            "[SellNumber] ASC," +
                            "[Type] ASC," +
                            "[Item] ASC," +
                            "[SItem] ASC" +
                        ")" +
                       ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region SellSN
            if (IsCommit)
            {
                try
                {
                    // SellSN keys on (BranchNumber, SellNumber, PN, SN). BillType and BillNumber
                    // are NOT NULL non-key columns, the same pair StockSerial stores, so a SellSN
                    // row can be matched to a StockSerial row through BranchNumber, PN and SN and
                    // compared on those two columns. ExpireDate and CanUseTime are required
                    // datetimes.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[SellSN](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[SellNumber] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +
                            "[SItem] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[SN] [nchar](30) NOT NULL," +
                            "[ProductColorID] [int] NULL," +

                            "[BillType] [int] NOT NULL," +
                            "[BillNumber] [int] NOT NULL," +

                            "[ExpireDate] [datetime] NOT NULL," +
                            "[CanUseTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_SellSN] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[SellNumber] ASC," +
                                "[PN] ASC," +
                                "[SN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region SellStock
            if (IsCommit)
            {
                try
                {
                    // SellStock has five key columns (BranchNumber, SellNumber, BillType,
                    // BillNumber, PN), so one Sell can take the same PN from several BillType and
                    // BillNumber sources, one row per source. For example, selling 10 of PN 7 with
                    // 6 from bill 1 and 4 from bill 2 of the same BillType gives two rows with
                    // Number 6 and 4. Buy and sell prices and VAT percents are kept side by side
                    // as money.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[SellStock](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[SellNumber] [int] NOT NULL," +
                            "[BillType] [int] NOT NULL," +
                            "[BillNumber] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[Number] [money] NOT NULL," +
                            "[BuyPrice] [money] NOT NULL," +
                            "[BuyPercentVat] [money] NOT NULL," +
                            "[SellPrice] [money] NOT NULL," +
                            "[SellPercentVat] [money] NOT NULL," +
                            "[CanUseTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_SellStock] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[SellNumber] ASC," +
                                "[BillType] ASC," +
                                "[BillNumber] ASC," +
                                "[PN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region SellExpire
            if (IsCommit)
            {
                try
                {
                    // SellExpire mirrors BuyExpire with SellNumber in place of BuyNumber: one row
                    // per line, Expire date and LotNumber, each holding a money Number.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[SellExpire](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[SellNumber] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +
                            "[SItem] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[Expire] [datetime] NOT NULL," +
                            "[LotNumber] [nchar](30) NOT NULL," +
                            "[Number] [money] NOT NULL," +
                            "CONSTRAINT [PK_SellExpire] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[SellNumber] ASC," +
                                "[Item] ASC," +
                                "[SItem] ASC," +
                                "[Expire] ASC," +
                                "[LotNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region SellAddText
            if (IsCommit)
            {
                try
                {
                    // SellAddText keys on (BranchNumber, SellNumber, Item), so each Item can carry
                    // only one text. AddText is nchar(2000), a fixed width that always takes 4000
                    // bytes and returns a short text padded with spaces to 2000 characters, so
                    // readers need to trim it.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[SellAddText](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[SellNumber] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +
                            "[AddText] [nchar](2000) NOT NULL," +
                            "CONSTRAINT [PK_SellAddText] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[SellNumber] ASC," +
                                "[Item] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region SellPMT
            if (IsCommit)
            {
                try
                {
                    // SellPMT keeps one row per PMTID on a Sell, keyed (BranchNumber, SellNumber,
                    // PMTID), so the same PMTID cannot be recorded twice for one Sell. Priority,
                    // PMTCount, InputPrice, Discount and PMTPrice are all NOT NULL.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[SellPMT](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[SellNumber] [int] NOT NULL," +
                            "[PMTID] [int] NOT NULL," +
                            "[Priority] [int] NOT NULL," +
                            "[PMTCount] [int] NOT NULL," +
                            "[InputPrice] [money] NOT NULL," +
                            "[Discount] [money] NOT NULL," +
                            "[PMTPrice] [money] NOT NULL," +
                            "CONSTRAINT [PK_SellPMT] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[SellNumber] ASC," +
                                "[PMTID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region SellPMTMPackage
            if (IsCommit)
            {
                try
                {
                    // SellPMTMPackage keys on (BranchNumber, SellNumber, PN, SN), so each SN of a
                    // PN carries at most one PMTMPackageID per Sell. It has CONumber, UONumber,
                    // CTime and UTime but no Status column; PaidStatus is a separate required int.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[SellPMTMPackage](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[SellNumber] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[SN] [nchar](30) NOT NULL," +
                            "[PMTMPackageID] [int] NOT NULL," +
                            "[Discount] [money] NOT NULL," +
                            "[PaidStatus] [int] NOT NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_SellPMTMPackage] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[SellNumber] ASC," +
                                "[PN] ASC," +
                                "[SN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region SellCPoint
            if (IsCommit)
            {
                try
                {
                    // SellCPoint has the same shape as SellPMT, with CPointID in the key
                    // (BranchNumber, SellNumber, CPointID) and a PointReceive amount. PointReceive
                    // is money, so fractional points such as 12.5 can be stored.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[SellCPoint](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[SellNumber] [int] NOT NULL," +
                            "[CPointID] [int] NOT NULL," +
                            "[Priority] [int] NOT NULL," +
                            "[CPointCount] [int] NOT NULL," +
                            "[InputPrice] [money] NOT NULL," +
                            "[PointReceive] [money] NOT NULL," +
                            "CONSTRAINT [PK_SellCPoint] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[SellNumber] ASC," +
                                "[CPointID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region SellCoupon
            if (IsCommit)
            {
                try
                {
                    // SellCoupon records a NumUse count per CouponID per Sell with the key
                    // (BranchNumber, SellNumber, CouponID). Using one coupon twice on a Sell must
                    // therefore be stored as a single row with NumUse 2; a second row with the
                    // same key is rejected.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[SellCoupon](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[SellNumber] [int] NOT NULL," +
                            "[CouponID] [int] NOT NULL," +
                            "[NumUse] [int] NOT NULL," +
                            "CONSTRAINT [PK_SellCoupon] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[SellNumber] ASC," +
                                "[CouponID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region SellDeleteItem
            if (IsCommit)
            {
                try
                {
                    // SellDeleteItem keys on (BranchNumber, ID) and stores a full line image, with
                    // prices, the OfficerNumber and CTime. It has no SellNumber column; rows carry
                    // a ClientNumber and SellStartTime instead.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[SellDeleteItem](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[ClientNumber] [int] NOT NULL," +
                            "[SellStartTime] [datetime] NOT NULL," +
                            "[Type] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +
                            "[LineText] [nvarchar](100) NULL," +
                            "[PN] [int] NOT NULL," +
                            "[Number] [money] NOT NULL," +
                            "[LUnit] [nchar](10) NOT NULL," +
                            "[NumSPerLUnit] [money] NOT NULL," +
                            "[PriceBD] [money] NOT NULL," +
                            "[DiscountCash] [money] NOT NULL," +
                            "[DiscountPString] [nchar](20) NOT NULL," +
                            "[DiscountP] [money] NOT NULL," +
                            "[Price] [money] NOT NULL," +
                            "[SumPrice] [money] NOT NULL," +
                            "[OfficerNumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_SellDeleteItem] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    // The table and its index share one try block, so if the table is created but
                    // the index fails, IsCommit still drops and the table is rolled back with
                    // everything else.
                    comm.ExecuteNonQuery();

                    // The nonclustered index on (SellStartTime, CTime) lets range queries on
                    // SellStartTime seek instead of scanning the clustered (BranchNumber, ID) key.
                    // It is not unique. The table name carries no schema, and SQL Server resolves
                    // it through the caller's default schema and then dbo.
                    comm.CommandText =
                        "CREATE NONCLUSTERED INDEX [ID_SellDeleteItem_1] ON [SellDeleteItem]" +
	                    "(" +
		                    "[SellStartTime] ASC," +
		                    "[CTime] ASC" +
	                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region Service
            if (IsCommit)
            {
                try
                {
                    // Service is keyed by SVN and holds five price levels, GroupID, HotProduct and
                    // an optional GateID, but none of the unit, cost or stock columns of Product.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[Service](" +
                            "[SVN] [int] NOT NULL," +
                            "[Name] [nvarchar](100) NOT NULL," +
                            "[Price1] [money] NOT NULL," +
                            "[Price2] [money] NOT NULL," +
                            "[Price3] [money] NOT NULL," +
                            "[Price4] [money] NOT NULL," +
                            "[Price5] [money] NOT NULL," +
                            "[GroupID] [int] NOT NULL," +
                            "[HotProduct] [int] NOT NULL," +
                            "[GateID] [int] NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_Service] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[SVN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region SOut
            if (IsCommit)
            {
                try
                {
                    // SOut keys on (ID, BranchNumber) with ID first, like LogInOutRec and Repair,
                    // and stores BranchTo, Receive, ReceiveOfficer and a nullable ReceiveTime.
                    // Receive and ReceiveOfficer are NOT NULL, so a row inserted before
                    // ReceiveTime is known still needs values, such as 0, for both.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[SOut](" +
                            "[ID] [int] NOT NULL," +
                            "[BranchNumber] [int] NOT NULL," +
                            "[DocNumber] [int] NOT NULL," +
                            "[EditCount] [int] NOT NULL," +
                            "[BillNumber] [nchar](20) NULL," +
                            "[BranchTo] [int] NOT NULL," +
                            "[OfficerNumber] [int] NOT NULL," +
                            "[Receive] [int] NOT NULL ," +
                            "[ReceiveTime] [datetime] NULL," +
                            "[ReceiveOfficer] [int] NOT NULL," +
                            "[DateTime] [datetime] NOT NULL," +
                            "[Comment] [nvarchar](200) NULL," +
                            "[Status] [int] NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_SOut] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC," +
                                "[BranchNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region SOutD
            if (IsCommit)
            {
                try
                {
                    // SOutD extends the SOut key with Item, giving (ID, BranchNumber, Item), and
                    // stores Number with LUnit and NumSPerLUnit. Unlike BuyD and SellD it has no
                    // price columns.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[SOutD](" +
                            "[ID] [int] NOT NULL," +
                            "[BranchNumber] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[Number] [money] NOT NULL," +
                            "[LUnit] [nchar](10) NOT NULL," +
                            "[NumSPerLUnit] [money] NOT NULL," +
                            "CONSTRAINT [PK_SOutD] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC," +
                                "[BranchNumber] ASC," +
                                "[Item] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region SOutSN
            if (IsCommit)
            {
                try
                {
                    // SOutSN keys on (ID, BranchNumber, PN, SN), the SOut counterpart of SellSN,
                    // with BillType, BillNumber and CanUseTime as required non-key columns.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[SOutSN](" +
                            "[ID] [int] NOT NULL," +
                            "[BranchNumber] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[SN] [nchar](30) NOT NULL," +
                            "[ProductColorID] [int] NULL," +

                            "[BillType] [int] NOT NULL," +
                            "[BillNumber] [int] NOT NULL," +

                            "[CanUseTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_SOutSN] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC," +
                                "[BranchNumber] ASC," +
                                "[PN] ASC," +
                                "[SN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region SOutStock
            if (IsCommit)
            {
                try
                {
                    // SOutStock has the five-column key (ID, BranchNumber, BillType, BillNumber,
                    // PN), so one SOut may take the same PN from several BillType and BillNumber
                    // sources, one row each. It stores BuyPrice and BuyPercentVat but no sell
                    // price.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[SOutStock](" +
                            "[ID] [int] NOT NULL," +
                            "[BranchNumber] [int] NOT NULL," +
                            "[BillType] [int] NOT NULL," +
                            "[BillNumber] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[Number] [money] NOT NULL," +
                            "[BuyPrice] [money] NOT NULL," +
                            "[BuyPercentVat] [money] NOT NULL," +
                            "[CanUseTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_SOutStock] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC," +
                                "[BranchNumber] ASC," +
                                "[BillType] ASC," +
                                "[BillNumber] ASC," +
                                "[PN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region SOutExpire
            if (IsCommit)
            {
                try
                {
                    // SOutExpire puts BranchNumber before ID in its key (BranchNumber, ID, Item,
                    // Expire, LotNumber), the reverse of the SOut key order, so its rows are
                    // clustered in a different order from SOut. There is no SItem column.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[SOutExpire](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[Expire] [datetime] NOT NULL," +
                            "[LotNumber] [nchar](30) NOT NULL," +
                            "[Number] [money] NOT NULL," +
                            "CONSTRAINT [PK_SOutExpire] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC," +
                                "[Item] ASC," +
                                "[Expire] ASC," +
                                "[LotNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region Stock
            if (IsCommit)
            {
                try
                {
                    // Stock keys on (BranchNumber, BillType, BillNumber, PN): one row per PN for
                    // each BillType and BillNumber pair in a branch. The same key columns recur in
                    // SellStock, SOutStock, CNSupplierStock, StockAdjustStock and
                    // ProduceRawMaterialStock, and none of them is declared as a foreign key.
                    // NumberNS, NumberS, Number, BuyPrice and PercentVat are required money
                    // values, and CanUseTime is required.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[Stock](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[BillType] [int] NOT NULL," +
                            "[BillNumber] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[NumberNS] [money] NOT NULL," +
                            "[NumberS] [money] NOT NULL," +
                            "[Number] [money] NOT NULL," +
                            "[BuyPrice] [money] NOT NULL," +
                            "[PercentVat] [money] NOT NULL," +
                            "[CanUseTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_Stock] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[BillType] ASC," +
                                "[BillNumber] ASC," +
                                "[PN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region StockSerial
            if (IsCommit)
            {
                try
                {
                    // StockSerial keys on (BranchNumber, PN, SN) only, so BillType and BillNumber
                    // are data, not key. One SN of a PN can exist once per branch, and inserting
                    // it again from a different bill fails with a key violation; the same SN can
                    // still be present in two branches.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[StockSerial](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[BillType] [int] NOT NULL," +
                            "[BillNumber] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[SN] [nchar](30) NOT NULL," +
                            "[ProductColorID] [int] NULL," +
                            "[CanUseTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_StockSerial] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[PN] ASC," +
                                "[SN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region StockExpire
            if (IsCommit)
            {
                try
                {
                    // StockExpire keys on (BranchNumber, PN, Expire, LotNumber) with no bill
                    // columns. Quantities of the same PN, date and lot from different bills
                    // therefore share one row and must be added together by the writing code.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[StockExpire](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[Expire] [datetime] NOT NULL," +
                            "[LotNumber] [nchar](30) NOT NULL," +
                            "[Number] [money] NOT NULL," +
                            "CONSTRAINT [PK_StockExpire] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[PN] ASC," +
                                "[Expire] ASC," +
                                "[LotNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region Supplier
            if (IsCommit)
            {
                try
                {
                    // Supplier is keyed by SupplierNumber. An insert needs Name, Credit,
                    // POCreditMoney, DiscountP, CurrencyID and AdvanceCN plus CONumber, UONumber,
                    // CTime and UTime. CurrencyID has the same type as the key of Currency, with
                    // no declared reference.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[Supplier](" +
                            "[SupplierNumber] [int] NOT NULL," +

                            "[SupplierCode] [nchar](50) NULL," +
                            "[Name] [nvarchar](150) NOT NULL," +
                            "[RDBranchName] [nvarchar](50) NULL," +
                            "[ContactName] [nvarchar](100) NULL," +
                            "[Address] [nvarchar](300) NULL," +
                            "[Tel] [nchar](50) NULL," +
                            "[Mobile] [nchar](50) NULL," +
                            "[Fax] [nchar](50) NULL," +
                            "[TaxCode] [nchar](20) NULL," +
                            "[PicName] [nvarchar](100) NULL," +

                            "[Credit] [int] NOT NULL," +
                            "[POCreditMoney] [money] NOT NULL," +
                            "[DiscountP] [money] NOT NULL," +

                            "[CurrencyID] [int] NOT NULL," +

                            "[AdvanceCN] [money] NOT NULL," +

                            "[SyncSupplierNumber] [int] NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_Supplier] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[SupplierNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region Unit
            if (IsCommit)
            {
                try
                {
                    // Unit holds only UnitName nchar(10) as its clustered key, so every unit name
                    // is unique and at most ten characters; a name such as 'package box', which
                    // has 11 characters, fails on insert. The LUnit, SUnit and Unit columns of the
                    // other tables use the same nchar(10) width.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[Unit](" +
                            "[UnitName] [nchar](10) NOT NULL," +
                            "CONSTRAINT [PK_Unit] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[UnitName] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region Category
            if (IsCommit)
            {
                try
                {
                    // Category is a plain ID and Name list keyed by ID. ProductGroup stores the
                    // same value as CategoryID, with no declared reference.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[Category](" +
                        "[ID] [int] NOT NULL," +
                        "[Name] [nvarchar](100) NOT NULL," +
                        "[Status] [int] NULL," +
                        "[CTime] [datetime] NOT NULL," +
                        "[CONumber] [int] NOT NULL," +
                        "[UONumber] [int] NOT NULL," +
                        "[UTime] [datetime] NOT NULL," +
                        "CONSTRAINT [PK_Category] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[ID] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region ProductGroup
            if (IsCommit)
            {
                try
                {
                    // ProductGroup adds a required CategoryID to the ID and Name pattern.
                    // Product.GroupID, ProductSet.GroupID and Service.GroupID are int columns of
                    // the same type, and PMTD and CPointD carry ProductGroupID.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[ProductGroup](" +
                        "[ID] [int] NOT NULL," +
                        "[Name] [nvarchar](100) NOT NULL," +
                        "[CategoryID] [int] NOT NULL," +
                        "[Status] [int] NULL," +
                        "[CTime] [datetime] NOT NULL," +
                        "[CONumber] [int] NOT NULL," +
                        "[UONumber] [int] NOT NULL," +
                        "[UTime] [datetime] NOT NULL," +
                        "CONSTRAINT [PK_ProductGroup] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[ID] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CReceive
            if (IsCommit)
            {
                try
                {
                    // CReceive keys on (BranchNumber, ID). Unlike CPay it makes BFIBranchName,
                    // OwnerName and ChequeStatus NOT NULL, so every insert must supply them; only
                    // Comment and Status are optional.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CReceive](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +

                            "[BFINumber] [int] NOT NULL," +
                            "[BFIBranchName] [nvarchar](100) NOT NULL," +
                            "[CustomerNumber] [int] NOT NULL," +
                            "[ChequeNumber] [nchar](25) NOT NULL," +
                            "[MoneyReceive] [money] NOT NULL," +
                            "[PayDate] [datetime] NOT NULL," +
                            "[PayName] [nvarchar](150) NOT NULL," +
                            "[OwnerName] [nvarchar](150) NOT NULL," +

                            "[ChequeStatus] [int] NOT NULL," +
                            "[Comment] [nvarchar](200) NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_CReceive] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CReceiveD
            if (IsCommit)
            {
                try
                {
                    // CReceiveD spreads one CReceive amount over SellNumber values with the key
                    // (BranchNumber, ID, SellNumber), holding one MoneyReceive per pair.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CReceiveD](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[SellNumber] [int] NOT NULL," +
                            "[MoneyReceive] [money] NOT NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_CReceiveD] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC," +
                                "[SellNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region PrintForm
            if (IsCommit)
            {
                try
                {
                    // PrintForm keys on (FormType, ID), so ID counts within one FormType.
                    // PageWidth and PageHeight are ints, so page sizes are stored in whole units
                    // only.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[PrintForm](" +
                            "[FormType] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +

                            "[FormName] [nvarchar](100) NOT NULL," +
                            "[PageWidth] [int] NOT NULL," +
                            "[PageHeight] [int] NOT NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_PrintForm] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[FormType] ASC," +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region PrintFormD
            if (IsCommit)
            {
                try
                {
                    // PrintFormD holds one layout row per PosName of a form, keyed (FormType, ID,
                    // PosName). PosName is nchar(30) and FontName nchar(100), both padded with
                    // spaces, so a five-character font name is read back followed by 95 spaces and
                    // needs trimming before use. The position, size, font and ShowOrHide values
                    // are all required ints.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[PrintFormD](" +
                            "[FormType] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[PosName] [nchar](30) NOT NULL," +

                            "[PosX] [int] NOT NULL," +
                            "[PosY] [int] NOT NULL," +
                            "[PosWidth] [int] NOT NULL," +
                            "[PosHeight] [int] NOT NULL," +

                            "[GapHeight] [int] NOT NULL," +
                            "[MaxLine] [int] NOT NULL," +

                            "[FontName] [nchar](100) NOT NULL," +
                            "[FontSize] [int] NOT NULL," +
                            "[FontStyleValue] [int] NOT NULL," +
                            "[FontEffectValue] [int] NOT NULL," +

                            "[ShowOrHide] [int] NOT NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_PrintFormD] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[FormType] ASC," +
                                "[ID] ASC," +
                                "[PosName] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region DefaultProperty
            if (IsCommit)
            {
                try
                {
                    // DefaultProperty keys on (ID, BranchNumber) with ID as nchar(30) text.
                    // IntValue, MoneyValue and StringValue are all NOT NULL, so every row must
                    // fill all three, whereas DataConfig further below keeps the same three values
                    // nullable.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[DefaultProperty](" +
                            "[ID] [nchar](30) NOT NULL," +
                            "[BranchNumber] [int] NOT NULL," +

                            "[IntValue] [int] NOT NULL," +
                            "[MoneyValue] [money] NOT NULL," +
                            "[StringValue] [nvarchar](100) NOT NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_DefaultProperty] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC," +
                                "[BranchNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region PO
            if (IsCommit)
            {
                try
                {
                    // PO follows the Buy and Quotation header pattern with the key (BranchNumber,
                    // POID) and adds a required ReceiveStatus. CurrencyID is required, but unlike
                    // Buy this table stores no exchange rate.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[PO](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[POID] [int] NOT NULL," +

                            "[DocNumber] [int] NOT NULL," +
                            "[EditCount] [int] NOT NULL," +
                            "[BillNumber] [nchar](20) NULL," +
                            
                            "[SupplierNumber] [int] NOT NULL," +
                            "[ContactID] [int] NULL," +
                            "[Credit] [int] NOT NULL," +
                            "[VatType] [int] NOT NULL," +
                            "[Money] [money] NOT NULL," +
                            "[DCPercent] [money] NOT NULL," +
                            "[DCCash] [money] NOT NULL," +
                            "[PercentVat] [money] NOT NULL," +
                            "[DateTime] [datetime] NOT NULL," +
                            "[PriceBV] [money] NOT NULL," +
                            "[TotalPrice] [money] NOT NULL," +
                            "[CurrencyID] [int] NOT NULL," +

                            "[Comment] [nvarchar](200) NULL," +
                            "[Approve] [int] NULL," +
                            "[ReceiveStatus] [int] NOT NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_PO] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[POID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region POD
            if (IsCommit)
            {
                try
                {
                    // POD keys on (BranchNumber, POID, Item) without Type or SItem. NumReceive
                    // sits beside Number, and both are money NOT NULL, so a new line must give
                    // NumReceive a value such as 0.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[POD](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[POID] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[Number] [money] NOT NULL," +
                            "[LUnit] [nchar](10) NOT NULL," +
                            "[NumSPerLUnit] [money] NOT NULL," +
                            "[PriceBD] [money] NOT NULL," +
                            "[DiscountCash] [money] NOT NULL," +
                            "[DiscountPString] [nchar](20) NOT NULL," +
                            "[DiscountP] [money] NOT NULL," +
                            "[Price] [money] NOT NULL," +
                            "[SumPrice] [money] NOT NULL," +

                            "[NumReceive] [money] NOT NULL," +

                            "CONSTRAINT [PK_POD] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[POID] ASC," +
                                "[Item] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region WorkingTime
            if (IsCommit)
            {
                try
                {
                    // WorkingTime keys on (BranchNumber, ClientNumber, ID), so ID counts within
                    // one client of one branch. EndTime is its only nullable datetime, and every
                    // cash and total column is money NOT NULL, so a row inserted at StartTime must
                    // already hold values, such as 0, for the end figures. Finish is a required
                    // int.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[WorkingTime](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ClientNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +

                            "[StartTime] [datetime] NOT NULL," +
                            "[EndTime] [datetime] NULL," +
                            "[StartCashShouldHave] [money] NOT NULL," +
                            "[StartDifference] [money] NOT NULL," +
                            "[StartCash] [money] NOT NULL," +
                            "[SumCashIn] [money] NOT NULL," +
                            "[SumCashOut] [money] NOT NULL," +
                            "[SendCash] [money] NOT NULL," +
                            "[EndCashShouldHave] [money] NOT NULL," +
                            "[EndDifference] [money] NOT NULL," +
                            "[EndCash] [money] NOT NULL," +
                            "[SumSell] [money] NOT NULL," +
                            "[SellCash] [money] NOT NULL," +
                            "[CreditCard] [money] NOT NULL," +
                            "[Loan] [money] NOT NULL," +
                            "[Cheque] [money] NOT NULL," +
                            "[Transfer] [money] NOT NULL," +

                            "[Finish] [int] NOT NULL," +
                            "[Comment] [nvarchar](200) NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_WorkingTime] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ClientNumber] ASC," +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region WorkingTimeD
            if (IsCommit)
            {
                try
                {
                    // WorkingTimeD orders its key as (BranchNumber, ID, ClientNumber), so its rows
                    // are clustered by ID before ClientNumber, while WorkingTime clusters by
                    // ClientNumber before ID. A join between the two must match all three columns
                    // by name, not by position.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[WorkingTimeD](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[ClientNumber] [int] NOT NULL," +

                            "[StartCashShouldHave] [money] NOT NULL," +
                            "[StartDifference] [money] NOT NULL," +
                            "[StartCash] [money] NOT NULL," +
                            "[SumCashIn] [money] NOT NULL," +
                            "[SumCashOut] [money] NOT NULL," +
                            "[SendCash] [money] NOT NULL," +
                            "[EndCashShouldHave] [money] NOT NULL," +
                            "[EndDifference] [money] NOT NULL," +
                            "[EndCash] [money] NOT NULL," +
                            "[SellCash] [money] NOT NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_WorkingTimeD] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC," +
                                "[ClientNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region RepairJob
            if (IsCommit)
            {
                try
                {
                    // RepairJob keys on (ID, BranchNumber) and stores customer and product text
                    // directly in CustomerName, CustomerTel, GroupName, BrandName and similar
                    // columns, so these values do not follow later changes to other tables.
                    // DateFinish and DateReturn are nullable; DateFinishEstimate and CostRepair
                    // are required.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[RepairJob](" +
                            "[ID] [int] NOT NULL," +
                            "[BranchNumber] [int] NOT NULL," +

                            "[JobStatus] [int] NOT NULL," +

                            "[BillNumber] [nchar](20) NOT NULL," +
                            "[CustomerNumber] [int] NOT NULL," +
                            "[CustomerName] [nvarchar](150) NOT NULL," +
                            "[CustomerTel] [nchar](50) NULL," +
                            "[CustomerMobile] [nchar](50) NULL," +

                            "[ProductDetail] [nvarchar](200) NOT NULL," +
                            "[GroupName] [nvarchar](50) NULL," +
                            "[BrandName] [nvarchar](50) NULL," +
                            "[Model] [nvarchar](50) NULL," +
                            "[SN] [nvarchar](30) NULL," +
                            "[Accessory] [nvarchar](100) NULL," +
                            "[Symptom] [nvarchar](200) NOT NULL," +
                            "[FixDetail] [nvarchar](200) NULL," +

                            "[OfficerNumber] [int] NOT NULL," +
                            "[DateStart] [datetime] NOT NULL," +
                            "[DateFinishEstimate] [datetime] NOT NULL," +
                            "[DateFinish] [datetime] NULL," +
                            "[DateReturn] [datetime] NULL," +

                            "[CostRepair] [money] NOT NULL," +

                            "[Comment] [nvarchar](200) NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_RepairJob] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC," +
                                "[BranchNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CNCustomer
            if (IsCommit)
            {
                try
                {
                    // CNCustomer keys on (BranchNumber, ID). SellNumber is nullable, so a row does
                    // not have to name a Sell; CNType, ReturnType, ReturnMoney, ReturnFinish,
                    // OldPrice, NewPrice and the Price columns are NOT NULL. Comment is
                    // nvarchar(100) NOT NULL here, unlike most Comment columns, so an insert
                    // without a comment fails.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CNCustomer](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +

                            "[DocNumber] [int] NOT NULL," +
                            "[EditCount] [int] NOT NULL," +

                            "[CustomerNumber] [int] NOT NULL," +
                            "[BillNumber] [nchar](20) NULL," +

                            "[VatType] [int] NOT NULL," +
                            "[SellNumber] [int] NULL," +

                            "[CNType] [int] NOT NULL," +
                            "[Money] [money] NOT NULL," +
                            "[PercentVat] [money] NOT NULL," +
                            "[DateTime] [datetime] NOT NULL," +

                            "[ReturnType] [int] NOT NULL," +
                            "[ReturnMoney] [money] NOT NULL," +
                            "[ReturnFinish] [int] NOT NULL," +

                            "[OldPrice] [money] NOT NULL," +
                            "[NewPrice] [money] NOT NULL," +

                            "[PriceNV] [money] NOT NULL," +
                            "[PriceV] [money] NOT NULL," +
                            "[PriceBV] [money] NOT NULL," +
                            "[TotalPrice] [money] NOT NULL," +

                            "[Comment] [nvarchar](100) NOT NULL," +
                            "[Approve] [int] NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_CNCustomer] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CNCustomerD
            if (IsCommit)
            {
                try
                {
                    // CNCustomerD keys on (BranchNumber, ID, Item) and leaves Type out of the key,
                    // so two lines with different Type cannot share an Item number, unlike SellD
                    // where Type is part of the key. It has a single Price column and a required
                    // VatStatus.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CNCustomerD](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[Type] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +
                            "[LineText] [nvarchar](100) NULL," +
                            "[PN] [int] NOT NULL," +
                            "[Number] [money] NOT NULL," +
                            "[LUnit] [nchar](10) NOT NULL," +
                            "[NumSPerLUnit] [money] NOT NULL," +
                            "[Price] [money] NOT NULL," +

                            "[VatStatus] [int] NOT NULL," +
                            "CONSTRAINT [PK_CNCustomerD] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC," +
                                "[Item] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CNCustomerSN
            if (IsCommit)
            {
                try
                {
                    // CNCustomerSN keys on (BranchNumber, ID, PN, SN), so Item is data only and
                    // each SN of a PN appears once per CNCustomer row.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CNCustomerSN](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +

                            "[SN] [nchar](30) NOT NULL," +
                            "[ProductColorID] [int] NULL," +
                            "CONSTRAINT [PK_CNCustomerSN] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC," +
                                "[PN] ASC," +
                                "[SN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CNCustomerStock
            if (IsCommit)
            {
                try
                {
                    // CNCustomerStock holds one row per PN per CNCustomer with the key
                    // (BranchNumber, ID, PN) and no BillType or BillNumber. Several lines of one
                    // PN must therefore be merged into a single row holding Number, CNPrice and
                    // CNPercentVat.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CNCustomerStock](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                           "[PN] [int] NOT NULL," +

                           "[Number] [money] NOT NULL," +
                           "[CNPrice] [money] NOT NULL," +
                           "[CNPercentVat] [money] NOT NULL," +
                           "CONSTRAINT [PK_CNCustomerStock] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC," +
                                "[PN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CNCustomerExpire
            if (IsCommit)
            {
                try
                {
                    // CNCustomerExpire keys on (BranchNumber, ID, Item, Expire, LotNumber), the
                    // CNCustomer counterpart of SOutExpire, and has no SItem column.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CNCustomerExpire](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[Expire] [datetime] NOT NULL," +
                            "[LotNumber] [nchar](30) NOT NULL," +
                            "[Number] [money] NOT NULL," +
                            "CONSTRAINT [PK_CNCustomerExpire] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC," +
                                "[Item] ASC," +
                                "[Expire] ASC," +
                                "[LotNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CNCustomerReceiveD
            if (IsCommit)
            {
                try
                {
                    // CNCustomerReceiveD spreads a CNCustomer amount over SellNumber values with
                    // the key (BranchNumber, ID, SellNumber), the same shape as CReceiveD, with
                    // its money column named ReceiveMoney.
                    comm.CommandText =
                   "CREATE TABLE [dbo].[CNCustomerReceiveD]("+
                        "[BranchNumber] [int] NOT NULL,"+
                        "[ID] [int] NOT NULL,"+
                        "[SellNumber] [int] NOT NULL,"+
                        "[ReceiveMoney] [money] NOT NULL,"+

                        "[Status] [int] NULL,"+
                        "[CONumber] [int] NOT NULL,"+
                        "[UONumber] [int] NOT NULL,"+
                        "[CTime] [datetime] NOT NULL,"+
                        "[UTime] [datetime] NOT NULL,"+
                        "CONSTRAINT [PK_CNCustomerReceiveD] PRIMARY KEY CLUSTERED"+
                        "("+
                            "[BranchNumber] ASC,"+
                            "[ID] ASC,"+
                            "[SellNumber] ASC"+
                        ")"+
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region Delivery
            if (IsCommit)
            {
                try
                {
                    // Delivery is a plain ID, Name and optional Comment list. Customer.DeliveryID
                    // and Sell.DeliveryID are nullable int columns of the same type.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[Delivery](" +
                            "[ID] [int] NOT NULL," +
                            "[Name] [nvarchar](100) NOT NULL," +

                            "[Comment] [nvarchar](150) NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_Delivery] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CNSupplier
            if (IsCommit)
            {
                try
                {
                    // CNSupplier mirrors CNCustomer for suppliers, with SupplierNumber and a
                    // nullable BuyNumber, and adds a required ReferType. It has PriceBV and
                    // TotalPrice but no PriceNV or PriceV columns, and its Comment is also NOT
                    // NULL.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CNSupplier](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +

                            "[ReferType] [int] NOT NULL," +

                            "[DocNumber] [int] NOT NULL," +
                            "[EditCount] [int] NOT NULL," +

                            "[SupplierNumber] [int] NOT NULL," +
                            "[BillNumber] [nchar](20) NULL," +

                            "[VatType] [int] NOT NULL," +
                            "[BuyNumber] [int] NULL," +

                            "[CNType] [int] NOT NULL," +
                            "[Money] [money] NOT NULL," +
                            "[PercentVat] [money] NOT NULL," +
                            "[DateTime] [datetime] NOT NULL," +

                            "[ReturnType] [int] NOT NULL," +
                            "[ReturnMoney] [money] NOT NULL," +
                            "[ReturnFinish] [int] NOT NULL," +

                            "[OldPrice] [money] NOT NULL," +
                            "[NewPrice] [money] NOT NULL," +

                            "[PriceBV] [money] NOT NULL," +
                            "[TotalPrice] [money] NOT NULL," +

                            "[Comment] [nvarchar](100) NOT NULL," +
                            "[Approve] [int] NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_CNSupplier] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CNSupplierD
            if (IsCommit)
            {
                try
                {
                    // CNSupplierD keys on (BranchNumber, ID, Item) like CNCustomerD, and has an
                    // optional line Comment where CNCustomerD has VatStatus.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CNSupplierD](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[Type] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +
                            "[LineText] [nvarchar](100) NULL," +

                            "[PN] [int] NOT NULL," +
                            "[Number] [money] NOT NULL," +
                            "[LUnit] [nchar](10) NOT NULL," +
                            "[NumSPerLUnit] [money] NOT NULL," +
                            "[Price] [money] NOT NULL," +

                            "[Comment] [nvarchar](100) NULL," +
                            "CONSTRAINT [PK_CNSupplierD] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC," +
                                "[Item] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CNSupplierSN
            if (IsCommit)
            {
                try
                {
                    // CNSupplierSN keys on (BranchNumber, ID, PN, SN). Unlike CNCustomerSN it also
                    // stores BillType, BillNumber and CanUseTime as required data, the same three
                    // columns that StockSerial carries.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CNSupplierSN](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +

                            "[SN] [nchar](30) NOT NULL," +
                            "[ProductColorID] [int] NULL," +
                            
                            "[BillType] [int] NOT NULL," +
                            "[BillNumber] [int] NOT NULL," +
                            
                            "[CanUseTime] [datetime] NOT NULL," +
                            
                            "CONSTRAINT [PK_CNSupplierSN] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC," +
                                "[PN] ASC," +
                                "[SN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CNSupplierStock
            if (IsCommit)
            {
                try
                {
                    // CNSupplierStock uses the five-column key (BranchNumber, ID, BillType,
                    // BillNumber, PN) and stores both the BuyPrice and BuyPercentVat pair and the
                    // CNPrice and CNPercentVat pair, so each row holds both sets of values for its
                    // source.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CNSupplierStock](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[BillType] [int] NOT NULL," +
                            "[BillNumber] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[Number] [money] NOT NULL," +
                            "[BuyPrice] [money] NOT NULL," +
                            "[BuyPercentVat] [money] NOT NULL," +
                            "[CNPrice] [money] NOT NULL," +
                            "[CNPercentVat] [money] NOT NULL," +
                            "[CanUseTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_CNSupplierStock] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC," +
                                "[BillType] ASC," +
                                "[BillNumber] ASC," +
                                "[PN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CNSupplierExpire
            if (IsCommit)
            {
                try
                {
                    // CNSupplierExpire has the same key shape as CNCustomerExpire: (BranchNumber,
                    // ID, Item, Expire, LotNumber).
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CNSupplierExpire](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[Expire] [datetime] NOT NULL," +
                            "[LotNumber] [nchar](30) NOT NULL," +
                            "[Number] [money] NOT NULL," +
                            "CONSTRAINT [PK_CNSupplierExpire] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC," +
                                "[Item] ASC," +
                                "[Expire] ASC," +
                                "[LotNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CNSupplierPayD
            if (IsCommit)
            {
                try
                {
                    // CNSupplierPayD spreads a CNSupplier amount over BuyNumber values with the
                    // key (BranchNumber, ID, BuyNumber). It is the supplier-side counterpart of
                    // CNCustomerReceiveD, with PayMoney in place of ReceiveMoney.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CNSupplierPayD](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[BuyNumber] [int] NOT NULL," +
                            "[PayMoney] [money] NOT NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_CNSupplierPayD] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC," +
                                "[BuyNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CNSupplierComment
            if (IsCommit)
            {
                try
                {
                    // CNSupplierComment stores each Comment text once, with the nchar(100) text
                    // itself as the clustered key, so a duplicate text is rejected. Trailing
                    // spaces do not make two texts different, because SQL Server ignores them when
                    // it compares.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CNSupplierComment](" +
                            "[Comment] [nchar](100) NOT NULL," +
                            "CONSTRAINT [PK_CNSupplierComment] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[Comment] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region PMT
            if (IsCommit)
            {
                try
                {
                    // PMT is keyed by ID, with Type, Name, Price, DiscountP, DiscountM, Priority,
                    // SDate and EDate all NOT NULL. SDate and EDate are datetime, so any range
                    // test against them also compares the time of day: an EDate stored at midnight
                    // excludes the rest of that day.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[PMT](" +
                            "[ID] [int] NOT NULL," +
                            "[Type] [int] NOT NULL," +

                            "[Name] [nvarchar](300) NOT NULL," +

                            "[Price] [money] NOT NULL," +
                            "[DiscountP] [money] NOT NULL," +
                            "[DiscountM] [money] NOT NULL," +

                            "[Priority] [int] NOT NULL," +

                            "[SDate] [datetime] NOT NULL," +
                            "[EDate] [datetime] NOT NULL," +

                            "[Comment] [nvarchar](300) NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_PMT] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region PMTD
            if (IsCommit)
            {
                try
                {
                    // PMTD keys on (ID, Part, Item) and carries PN, ProductGroupID and BrandID,
                    // all NOT NULL, so every line must hold a value in each of the three. Number,
                    // Price, DiscountP and DiscountM are required money values.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[PMTD](" +
                            "[ID] [int] NOT NULL," +
                            "[Part] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +

                            "[PN] [int] NOT NULL," +
                            "[ProductGroupID] [int] NOT NULL," +
                            "[BrandID] [int] NOT NULL," +

                            "[Number] [money] NOT NULL," +
                            "[Price] [money] NOT NULL," +
                            "[DiscountP] [money] NOT NULL," +
                            "[DiscountM] [money] NOT NULL," +
                            "CONSTRAINT [PK_PMTD] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC," +
                                "[Part] ASC," +
                                "[Item] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region PMTBranch
            if (IsCommit)
            {
                try
                {
                    // PMTBranch is a link table of (ID, BranchNumber) pairs with no other columns;
                    // each pair can exist only once.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[PMTBranch](" +
                            "[ID] [int] NOT NULL," +
                            "[BranchNumber] [int] NOT NULL," +
                            "CONSTRAINT [PK_PMTBranch] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC," +
                                "[BranchNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region Brand
            if (IsCommit)
            {
                try
                {
                    // Brand follows the plain ID and Name pattern. Product.BrandID is a required
                    // int of the same type, and PMTD and CPointD also carry BrandID.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[Brand](" +
                        "[ID] [int] NOT NULL," +
                        "[Name] [nvarchar](100) NOT NULL," +
                        "[Status] [int] NULL," +
                        "[CTime] [datetime] NOT NULL," +
                        "[CONumber] [int] NOT NULL," +
                        "[UONumber] [int] NOT NULL," +
                        "[UTime] [datetime] NOT NULL," +
                        "CONSTRAINT [PK_Brand] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[ID] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CashPay
            if (IsCommit)
            {
                try
                {
                    // CashPay keys on (BranchNumber, ID) and requires SupplierNumber, PayMoney and
                    // PayDate.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CashPay](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +

                            "[SupplierNumber] [int] NOT NULL," +
                            "[PayMoney] [money] NOT NULL," +
                            "[PayDate] [datetime] NOT NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_CashPay] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CashPayD
            if (IsCommit)
            {
                try
                {
                    // CashPayD spreads one CashPay amount over BuyNumber values with the key
                    // (BranchNumber, ID, BuyNumber), the same layout as TransferPayD.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CashPayD](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[BuyNumber] [int] NOT NULL," +
                            "[PayMoney] [money] NOT NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_CashPayD] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC," +
                                "[BuyNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region BankAccount
            if (IsCommit)
            {
                try
                {
                    // BankAccount is keyed by ID alone, not by branch. AccountNumber is nchar(20)
                    // with no unique constraint, so the same account number can be entered twice
                    // under different IDs.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[BankAccount](" +
                            "[ID] [int] NOT NULL," +

                            "[BFINumber] [int] NOT NULL," +
                            "[BFIBranchName] [nvarchar](100) NULL," +
                            "[AccountNumber] [nchar](20) NOT NULL," +
                            "[AccountName] [nvarchar](150) NOT NULL," +
                            "[AccountType] [int] NOT NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_BankAccount] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region TransferPay
            if (IsCommit)
            {
                try
                {
                    // TransferPay keys on (BranchNumber, ID). BankAccountID has the type of the
                    // BankAccount key, while the To columns hold a second account's details as
                    // plain values rather than as a BankAccount ID. BankCharge is money NOT NULL.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[TransferPay](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +

                            "[BankAccountID] [int] NOT NULL," +
                            "[SupplierNumber] [int] NOT NULL," +

                            "[ToBFINumber] [int] NOT NULL," +
                            "[ToBFIBranchName] [nvarchar](100) NULL," +
                            "[ToAccountNumber] [nchar](20) NOT NULL," +
                            "[ToAccountName] [nvarchar](150) NULL," +
                            "[ToAccountType] [int] NOT NULL," +

                            "[TransferMoney] [money] NOT NULL," +
                            "[BankCharge] [money] NOT NULL," +

                            "[PayDate] [datetime] NOT NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_TransferPay] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region TransferPayD
            if (IsCommit)
            {
                try
                {
                    // TransferPayD spreads one TransferPay amount over BuyNumber values, keyed
                    // (BranchNumber, ID, BuyNumber).
                    comm.CommandText =
                        "CREATE TABLE [dbo].[TransferPayD](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[BuyNumber] [int] NOT NULL," +
                            "[PayMoney] [money] NOT NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_TransferPayD] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC," +
                                "[BuyNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region TransferReceive
            if (IsCommit)
            {
                try
                {
                    // TransferReceive keys on (BranchNumber, ID), with BankAccountID,
                    // CustomerNumber, TransferMoney and ReceiveDate required.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[TransferReceive](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +

                            "[BankAccountID] [int] NOT NULL," +
                            "[CustomerNumber] [int] NOT NULL," +

                            "[TransferMoney] [money] NOT NULL," +
                            "[ReceiveDate] [datetime] NOT NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_TransferReceive] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region TransferReceiveD
            if (IsCommit)
            {
                try
                {
                    // TransferReceiveD spreads one TransferReceive amount over SellNumber values,
                    // keyed (BranchNumber, ID, SellNumber).
                    comm.CommandText =
                        "CREATE TABLE [dbo].[TransferReceiveD](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[SellNumber] [int] NOT NULL," +
                            "[ReceiveMoney] [money] NOT NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_TransferReceiveD] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC," +
                                "[SellNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region BillNumberRun
            if (IsCommit)
            {
                try
                {
                    // BillNumberRun keeps one row per (BillType, BranchNumber) with ResetMode,
                    // Prefix, the Include flags, NumDigit and NextNumber. BillYear is a datetime,
                    // while BillMonth and BillDay are ints. NextNumber is an int, so it cannot go
                    // beyond 2,147,483,647.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[BillNumberRun](" +
                            "[BillType] [int] NOT NULL," +
                            "[BranchNumber] [int] NOT NULL," +

                            "[ResetMode] [int] NOT NULL," +
                            "[BillYear] [datetime] NOT NULL," +
                            "[BillMonth] [int] NOT NULL," +
                            "[BillDay] [int] NOT NULL," +

                            "[Prefix] [nchar](20) NULL," +

                            "[IncludeBranch] [int] NOT NULL," +
                            "[IncludeClientID] [int] NOT NULL," +
                            "[IncludeYear] [int] NOT NULL," +
                            "[IncludeMonth] [int] NOT NULL," +
                            "[IncludeDay] [int] NOT NULL," +

                            "[NumDigit] [int] NOT NULL," +
                            "[NextNumber] [int] NOT NULL," +

                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_BillNumberRun] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BillType] ASC," +
                                "[BranchNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region BillNumberRunCompany
            if (IsCommit)
            {
                try
                {
                    // BillNumberRunCompany uses the BillNumberRun layout keyed by (BillType,
                    // CompanyID) instead of branch. It has IncludeCompany in place of
                    // IncludeBranch and no IncludeClientID.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[BillNumberRunCompany](" +
                            "[BillType] [int] NOT NULL," +
                            "[CompanyID] [int] NOT NULL," +

                            "[ResetMode] [int] NOT NULL," +
                            "[BillYear] [datetime] NOT NULL," +
                            "[BillMonth] [int] NOT NULL," +
                            "[BillDay] [int] NOT NULL," +

                            "[Prefix] [nchar](20) NULL," +

                            "[IncludeCompany] [int] NOT NULL," +
                            "[IncludeYear] [int] NOT NULL," +
                            "[IncludeMonth] [int] NOT NULL," +
                            "[IncludeDay] [int] NOT NULL," +

                            "[NumDigit] [int] NOT NULL," +
                            "[NextNumber] [int] NOT NULL," +

                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_BillNumberRunCompany] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BillType] ASC," +
                                "[CompanyID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region Expensed
            if (IsCommit)
            {
                try
                {
                    // Expensed keys on (BranchNumber, ID), with PayDate and Amount required and an
                    // optional Detail of up to 200 characters.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[Expensed](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +

                            "[PayDate] [datetime] NOT NULL," +
                            "[Amount] [money] NOT NULL," +
                            "[Detail] [nvarchar](200) NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_Expensed] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region Company
            if (IsCommit)
            {
                try
                {
                    // Company is keyed by ID; Sell.CompanyID, SellBillNote.CompanyID and
                    // BillNumberRunCompany.CompanyID use the same int type. Address, Tel, Fax and
                    // TaxCode are NOT NULL here, and the four flags SellHaveTax, SellVatType,
                    // SellAutoRunBillNumber and SellBillNoteAutoRunBillNumber must be set on
                    // insert.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[Company](" +
                            "[ID] [int] NOT NULL," +
                            "[Name] [nvarchar](150) NOT NULL," +
                            "[Address] [nvarchar](300) NOT NULL," +

                            "[RDBranchName] [nvarchar](50) NULL," +
                            "[CountryOfOrigin] [nvarchar](50) NULL," +

                            "[Tel] [nchar](50) NOT NULL," +
                            "[Fax] [nchar](50) NOT NULL," +
                            "[TaxCode] [nchar](20) NOT NULL," +

                            "[SellHaveTax] [int] NOT NULL," +
                            "[SellVatType] [int] NOT NULL," +

                            "[SellAutoRunBillNumber] [int] NOT NULL," +
                            "[SellBillNoteAutoRunBillNumber] [int] NOT NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_Company] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CustomerPoint
            if (IsCommit)
            {
                try
                {
                    // CustomerPoint keys on (CustomerNumber, ID), so ID counts within one
                    // customer. Each row has PointIn, PointOut and Balance as money, and nothing
                    // in the table ties Balance to the previous row, so the writing code must
                    // compute it: a previous Balance of 100 with PointIn 20 and PointOut 5 gives
                    // 115.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[CustomerPoint]("+
                        "[CustomerNumber] [int] NOT NULL,"+
                        "[ID] [int] NOT NULL,"+

                        "[Type] [int] NOT NULL,"+

                        "[SellNumber] [int] NULL,"+
                        "[SellBranchNumber] [int] NOT NULL,"+

                        "[PointIn] [money] NOT NULL,"+
                        "[PointOut] [money] NOT NULL,"+
                        "[Balance] [money] NOT NULL,"+

                        "[Comment] [nvarchar](150) NULL,"+

                        "[Status] [int] NULL,"+
                        "[CONumber] [int] NOT NULL,"+
                        "[UONumber] [int] NOT NULL,"+
                        "[CTime] [datetime] NOT NULL,"+
                        "[UTime] [datetime] NOT NULL,"+
                        "CONSTRAINT [PK_CustomerPoint] PRIMARY KEY CLUSTERED"+
                        "("+
                            "[CustomerNumber] ASC,"+
                            "[ID] ASC"+
                        ")"+
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CPoint
            if (IsCommit)
            {
                try
                {
                    // CPoint has the fixed-width text columns TimeOfDay nchar(24), DayOfWeek
                    // nchar(8) and DayOfMonth nchar(32), all NOT NULL, beside SDate and EDate. A
                    // value shorter than its width is padded with spaces up to that width. Price,
                    // Point and Priority are required.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CPoint](" +
                            "[ID] [int] NOT NULL," +
                            "[Type] [int] NOT NULL," +

                            "[Name] [nvarchar](300) NOT NULL," +

                            "[Price] [money] NOT NULL," +
                            "[Point] [money] NOT NULL," +

                            "[Priority] [int] NOT NULL," +

                            "[TimeOfDay] [nchar](24) NOT NULL," +
                            "[DayOfWeek] [nchar](8) NOT NULL," +
                            "[DayOfMonth] [nchar](32) NOT NULL," +

                            "[SDate] [datetime] NOT NULL," +
                            "[EDate] [datetime] NOT NULL," +

                            "[Comment] [nvarchar](300) NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_CPoint] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CPointD
            if (IsCommit)
            {
                try
                {
                    // CPointD keys on (ID, Part, Item) like PMTD and holds PN, ProductGroupID,
                    // BrandID and Number, but no price or discount columns.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CPointD](" +
                            "[ID] [int] NOT NULL," +
                            "[Part] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +

                            "[PN] [int] NOT NULL," +
                            "[ProductGroupID] [int] NOT NULL," +
                            "[BrandID] [int] NOT NULL," +

                            "[Number] [money] NOT NULL," +

                            "CONSTRAINT [PK_CPointD] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC," +
                                "[Part] ASC," +
                                "[Item] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CPointBranch
            if (IsCommit)
            {
                try
                {
                    // CPointBranch lists (ID, BranchNumber) pairs, each at most once, with the
                    // same layout as PMTBranch and CouponBranch.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CPointBranch](" +
                            "[ID] [int] NOT NULL," +
                            "[BranchNumber] [int] NOT NULL," +
                            "CONSTRAINT [PK_CPointBranch] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC," +
                                "[BranchNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region Coupon
            if (IsCommit)
            {
                try
                {
                    // Coupon is keyed by ID. Barcode is nvarchar(50) NOT NULL with no unique
                    // constraint, so two coupons may share a Barcode unless the writing code
                    // checks. Price and DiscountM are money, and SDate and EDate are required
                    // datetimes.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[Coupon](" +
                            "[ID] [int] NOT NULL," +
                            "[Barcode] [nvarchar](50) NOT NULL," +

                            "[Name] [nvarchar](300) NOT NULL," +

                            "[Price] [money] NOT NULL," +
                            "[DiscountM] [money] NOT NULL," +

                            "[SDate] [datetime] NOT NULL," +
                            "[EDate] [datetime] NOT NULL," +

                            "[Detail1] [nvarchar](300) NULL," +
                            "[Detail2] [nvarchar](300) NULL," +

                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_Coupon] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CouponBranch
            if (IsCommit)
            {
                try
                {
                    // CouponBranch has the (ID, BranchNumber) link layout, so each coupon and
                    // branch pair can be inserted only once.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CouponBranch](" +
                            "[ID] [int] NOT NULL," +
                            "[BranchNumber] [int] NOT NULL," +
                            "CONSTRAINT [PK_CouponBranch] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC," +
                                "[BranchNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region StockAdjust
            if (IsCommit)
            {
                try
                {
                    // StockAdjust keys on (BranchNumber, ID), with DocNumber, EditCount, DateTime
                    // and four money totals, TotalNumAdd, TotalNumRemove, TotalValueAdd and
                    // TotalValueRemove, all NOT NULL.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[StockAdjust](" +
                           "[BranchNumber] [int] NOT NULL," +
                           "[ID] [int] NOT NULL," +

                           "[DocNumber] [int] NOT NULL," +
                           "[EditCount] [int] NOT NULL," +

                           "[DateTime] [datetime] NOT NULL," +

                           "[TotalNumAdd] [money] NOT NULL," +
                           "[TotalNumRemove] [money] NOT NULL," +
                           "[TotalValueAdd] [money] NOT NULL," +
                           "[TotalValueRemove] [money] NOT NULL," +

                           "[Comment] [nvarchar](200) NULL," +

                           "[Status] [int] NULL," +
                           "[CONumber] [int] NOT NULL," +
                           "[UONumber] [int] NOT NULL," +
                           "[CTime] [datetime] NOT NULL," +
                           "[UTime] [datetime] NOT NULL," +
                           "CONSTRAINT [PK_StockAdjust] PRIMARY KEY CLUSTERED" +
                           "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region StockAdjustD
            if (IsCommit)
            {
                try
                {
                    // StockAdjustD keys on (BranchNumber, ID, Item) and stores three quantities,
                    // NumStock, NumCount and NumAdjust, each with its own nchar(10) unit column,
                    // plus NumSPerLUnit and BuyPrice.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[StockAdjustD](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[NumStock] [money] NOT NULL," +
                            "[SUnitStock] [nchar](10) NOT NULL," +
                            "[NumCount] [money] NOT NULL," +
                            "[LUnitCount] [nchar](10) NOT NULL," +
                            "[NumSPerLUnit] [money] NOT NULL," +
                            "[NumAdjust] [money] NOT NULL," +
                            "[SUnitAdjust] [nchar](10) NOT NULL," +
                            "[BuyPrice] [money] NOT NULL," +
                            "[Comment] [nvarchar](100) NULL," +
                            "CONSTRAINT [PK_StockAdjustD] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC," +
                                "[Item] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region StockAdjustSN
            if (IsCommit)
            {
                try
                {
                    // StockAdjustSN keys on (BranchNumber, ID, PN, SN) and leaves Type out of the
                    // key, so one SN of a PN can appear only once per adjustment whatever its
                    // Type.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[StockAdjustSN](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[Type] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[SN] [nchar](30) NOT NULL," +
                            "[ProductColorID] [int] NULL," +

                            "[BillType] [int] NOT NULL," +
                            "[BillNumber] [int] NOT NULL," +

                            "[CanUseTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_StockAdjustSN] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC," +
                                "[PN] ASC," +
                                "[SN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region StockAdjustStock
            if (IsCommit)
            {
                try
                {
                    // StockAdjustStock has the five-column key (BranchNumber, ID, BillType,
                    // BillNumber, PN), the same shape as SellStock and SOutStock.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[StockAdjustStock](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[BillType] [int] NOT NULL," +
                            "[BillNumber] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[Number] [money] NOT NULL," +
                            "[BuyPrice] [money] NOT NULL," +
                            "[BuyPercentVat] [money] NOT NULL," +
                            "[CanUseTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_StockAdjustStock] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC," +
                                "[BillType] ASC," +
                                "[BillNumber] ASC," +
                                "[PN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region StockAdjustExpire
            if (IsCommit)
            {
                try
                {
                    // StockAdjustExpire keys on (BranchNumber, ID, Item, Expire, LotNumber) and
                    // carries Type as data, not key, so the same lot and date under one Item
                    // cannot be stored twice with different Type values.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[StockAdjustExpire](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[Type] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[Expire] [datetime] NOT NULL," +
                            "[LotNumber] [nchar](30) NOT NULL," +
                            "[Number] [money] NOT NULL," +
                            "CONSTRAINT [PK_StockAdjustExpire] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC," +
                                "[Item] ASC," +
                                "[Expire] ASC," +
                                "[LotNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region EmbeddedBarcode
            if (IsCommit)
            {
                try
                {
                    // EmbeddedBarcode is keyed by ID and stores its layout as required ints: for
                    // the flag, barcode, number, unit price and sum price parts a start digit and
                    // a digit count, with decimal places for the numeric parts and a
                    // SumPriceMultiply value. FlagCode is nchar(20). The table has only UONumber
                    // and UTime, with no CONumber, CTime or Status.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[EmbeddedBarcode](" +
                            "[ID] [int] NOT NULL," +

                            "[UseEmbeddedBarcode] [int] NOT NULL," +

                            "[NumAllDigit] [int] NOT NULL," +

                            "[FlagStartDigit] [int] NOT NULL," +
                            "[FlagNumDigit] [int] NOT NULL," +
                            "[FlagCode] [nchar](20) NOT NULL," +

                            "[BarcodeStartDigit] [int] NOT NULL," +
                            "[BarcodeNumDigit] [int] NOT NULL," +

                            "[NumberStartDigit] [int] NOT NULL," +
                            "[NumberNumDigit] [int] NOT NULL," +
                            "[NumberDecimalPlace] [int] NOT NULL," +

                            "[UnitPriceStartDigit] [int] NOT NULL," +
                            "[UnitPriceNumDigit] [int] NOT NULL," +
                            "[UnitPriceDecimalPlace] [int] NOT NULL," +

                            "[SumPriceStartDigit] [int] NOT NULL," +
                            "[SumPriceNumDigit] [int] NOT NULL," +
                            "[SumPriceDecimalPlace] [int] NOT NULL," +
                            "[SumPriceMultiply] [int] NOT NULL," +

                            "[UONumber] [int] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_EmbeddedBarcode] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region JoinBarcode
            if (IsCommit)
            {
                try
                {
                    // JoinBarcode keys on Barcode nchar(50) and maps each to one PN, so a Barcode
                    // can name only one PN while a PN can have many rows. Nothing here checks the
                    // text against Product.Barcode or ProductUnit.Barcode.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[JoinBarcode](" +
                            "[Barcode] [nchar](50) NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_JoinBarcode] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[Barcode] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CustomerACN
            if (IsCommit)
            {
                try
                {
                    // CustomerACN keys on (CustomerNumber, ID) with MoneyIn, MoneyOut and Balance,
                    // the same three-amount layout as CustomerPoint and SupplierACN. SellNumber is
                    // nullable but SellBranchNumber is not, so a row without a Sell still needs a
                    // branch number.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[CustomerACN](" +
                        "[CustomerNumber] [int] NOT NULL," +
                        "[ID] [int] NOT NULL," +
                        "[Type] [int] NOT NULL," +
                        "[SellNumber] [int] NULL," +
                        "[SellBranchNumber] [int] NOT NULL," +

                        "[MoneyIn] [money] NOT NULL," +
                        "[MoneyOut] [money] NOT NULL," +
                        "[Balance] [money] NOT NULL," +

                        "[Comment] [nvarchar](150) NULL," +

                        "[Status] [int] NULL," +
                        "[CONumber] [int] NOT NULL," +
                        "[UONumber] [int] NOT NULL," +
                        "[CTime] [datetime] NOT NULL," +
                        "[UTime] [datetime] NOT NULL," +
                        "CONSTRAINT [PK_CustomerACN] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[CustomerNumber] ASC," +
                            "[ID] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region InventoryCount
            if (IsCommit)
            {
                try
                {
                    // InventoryCount holds a single Number per (BranchNumber, PN) with no document
                    // or time columns, so a new count for the same PN must update the existing row
                    // rather than insert another.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[InventoryCount](" +
                        "[BranchNumber] [int] NOT NULL," +
                        "[PN] [int] NOT NULL," +
                        "[Number] [money] NOT NULL," +
                        "CONSTRAINT [PK_InventoryCount] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[BranchNumber] ASC," +
                            "[PN] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region InventoryCountSN
            if (IsCommit)
            {
                try
                {
                    // InventoryCountSN keys on (BranchNumber, PN, SN), one row per SN, with an
                    // optional ProductColorID.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[InventoryCountSN](" +
                        "[BranchNumber] [int] NOT NULL," +
                        "[PN] [int] NOT NULL," +
                        "[SN] [nchar](30) NOT NULL," +
                        "[ProductColorID] [int] NULL," +
                        "CONSTRAINT [PK_InventoryCountSN] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[BranchNumber] ASC," +
                            "[PN] ASC," +
                            "[SN] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region InventoryCountBuy
            if (IsCommit)
            {
                try
                {
                    // InventoryCountBuy has the same two-column key and money Number as
                    // InventoryCount.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[InventoryCountBuy](" +
                        "[BranchNumber] [int] NOT NULL," +
                        "[PN] [int] NOT NULL," +
                        "[Number] [money] NOT NULL," +
                        "CONSTRAINT [PK_InventoryCountBuy] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[BranchNumber] ASC," +
                            "[PN] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region InventoryCountBuySN
            if (IsCommit)
            {
                try
                {
                    // InventoryCountBuySN has the SN key (BranchNumber, PN, SN) but, unlike
                    // InventoryCountSN and InventoryCountSellSN, no ProductColorID column.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[InventoryCountBuySN](" +
                        "[BranchNumber] [int] NOT NULL," +
                        "[PN] [int] NOT NULL," +
                        "[SN] [nchar](30) NOT NULL," +
                        "CONSTRAINT [PK_InventoryCountBuySN] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[BranchNumber] ASC," +
                            "[PN] ASC," +
                            "[SN] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region InventoryCountSell
            if (IsCommit)
            {
                try
                {
                    // InventoryCountSell adds Unit to its key, (BranchNumber, PN, Unit), so one PN
                    // may have a separate Number per unit, unlike InventoryCount and
                    // InventoryCountBuy.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[InventoryCountSell](" +
                        "[BranchNumber] [int] NOT NULL," +
                        "[PN] [int] NOT NULL," +
                        "[Number] [money] NOT NULL," +
                        "[Unit] [nchar](10) NOT NULL," +
                        "CONSTRAINT [PK_InventoryCountSell] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[BranchNumber] ASC," +
                            "[PN] ASC," +
                            "[Unit] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region InventoryCountSellSN
            if (IsCommit)
            {
                try
                {
                    // InventoryCountSellSN has the same layout as InventoryCountSN: the
                    // (BranchNumber, PN, SN) key and an optional ProductColorID.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[InventoryCountSellSN](" +
                        "[BranchNumber] [int] NOT NULL," +
                        "[PN] [int] NOT NULL," +
                        "[SN] [nchar](30) NOT NULL," +
                        "[ProductColorID] [int] NULL," +
                        "CONSTRAINT [PK_InventoryCountSellSN] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[BranchNumber] ASC," +
                            "[PN] ASC," +
                            "[SN] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }

            #endregion

            #region Currency
            if (IsCommit)
            {
                try
                {
                    // Currency keys on ID, with ExchangeRate and ExchangeRateSell as
                    // decimal(18,7), the type used in Buy and DrawerCurrency, so a rate copied
                    // between them keeps all seven decimals. Name is nchar(30), padded with
                    // spaces.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[Currency](" +
                        "[ID] [int] NOT NULL," +
                        "[Name] [nchar](30) NOT NULL," +
                        "[ExchangeRate] decimal(18,7) NOT NULL," +
                        "[ExchangeRateSell] decimal(18,7) NOT NULL," +
                        "[Status] [int] NULL," +
                        "[CONumber] [int] NOT NULL," +
                        "[UONumber] [int] NOT NULL," +
                        "[CTime] [datetime] NOT NULL," +
                        "[UTime] [datetime] NOT NULL," +
                        "CONSTRAINT [PK_Currenty] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[ID] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region DataConfig
            if (IsCommit)
            {
                try
                {
                    // DataConfig keys on an int ID and makes IntValue, MoneyValue and StringValue
                    // nullable, so a row can carry just the one value it needs. Apart from ID,
                    // only UONumber and UTime are required.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[DataConfig](" +
                            "[ID] [int] NOT NULL," +
                            "[IntValue] [int] NULL," +
                            "[MoneyValue] [money] NULL," +
                            "[StringValue] [nvarchar](100) NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_DataConfig] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region MCard
            if (IsCommit)
            {
                try
                {
                    // MCard is keyed by MCardID. CardCode is nchar(50) NOT NULL with no unique
                    // constraint, and Balance is money NOT NULL. GateCardCanUse and GateCardRecord
                    // use a column with the same name and type, CardCode nchar(50).
                    comm.CommandText =
                    "CREATE TABLE [dbo].[MCard](" +
                        "[MCardID] [int] NOT NULL," +

                        "[CardCode] [nchar](50) NOT NULL," +
                        "[Balance] [money] NOT NULL," +

                        "[HolderName] [nvarchar](150) NULL," +
                        "[HolderTel] [nvarchar](50) NULL," +

                        "[Status] [int] NULL," +
                        "[CONumber] [int] NOT NULL," +
                        "[UONumber] [int] NOT NULL," +
                        "[CTime] [datetime] NOT NULL," +
                        "[UTime] [datetime] NOT NULL," +
                        "CONSTRAINT [PK_MCard] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[MCardID] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region MCardStatement
            if (IsCommit)
            {
                try
                {
                    // MCardStatement keys on (MCardID, ID) with MoneyIn, MoneyOut and Balance, the
                    // same layout as CustomerACN. SellBranchNumber is NOT NULL even when
                    // SellNumber is NULL.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[MCardStatement](" +
                        "[MCardID] [int] NOT NULL," +
                        "[ID] [int] NOT NULL," +

                        "[Type] [int] NOT NULL," +

                        "[SellNumber] [int] NULL," +
                        "[SellBranchNumber] [int] NOT NULL," +

                        "[MoneyIn] [money] NOT NULL," +
                        "[MoneyOut] [money] NOT NULL," +
                        "[Balance] [money] NOT NULL," +

                        "[Comment] [nvarchar](100) NULL," +

                        "[Status] [int] NULL," +
                        "[CONumber] [int] NOT NULL," +
                        "[UONumber] [int] NOT NULL," +
                        "[CTime] [datetime] NOT NULL," +
                        "[UTime] [datetime] NOT NULL," +
                        "CONSTRAINT [PK_MCardStatement] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[MCardID] ASC," +
                            "[ID] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region MCardPMT
            if (IsCommit)
            {
                try
                {
                    // MCardPMT is keyed by ID and holds TopUpMoney and AddMoney, both money NOT
                    // NULL.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[MCardPMT](" +
                        "[ID] [int] NOT NULL," +

                        "[TopUpMoney] [money] NOT NULL," +
                        "[AddMoney] [money] NOT NULL," +

                        "[Status] [int] NULL," +
                        "[CONumber] [int] NOT NULL," +
                        "[UONumber] [int] NOT NULL," +
                        "[CTime] [datetime] NOT NULL," +
                        "[UTime] [datetime] NOT NULL," +
                        "CONSTRAINT [PK_MCardPMT] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[ID] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region ProductVolume
            if (IsCommit)
            {
                try
                {
                    // ProductVolume keys on ID and holds NumPrice2 to NumPrice5 as money. Product,
                    // ProductPriceD and ProductUnit each carry a nullable VolumeID int along with
                    // their own NumPrice columns.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[ProductVolume](" +
                            "[ID] [int] NOT NULL," +
                            "[Name] [nvarchar](50) NOT NULL," +
                            "[NumPrice2] [money] NOT NULL," +
                            "[NumPrice3] [money] NOT NULL," +
                            "[NumPrice4] [money] NOT NULL," +
                            "[NumPrice5] [money] NOT NULL," +
                            "[Status] [int] NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_ProductVolume] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region ProductColor
            if (IsCommit)
            {
                try
                {
                    // ProductColor is a plain ID and Name list, with Name at most 30 characters.
                    // The ProductColorID columns of the SN tables and Product.ColorID are nullable
                    // ints of the same type.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[ProductColor](" +
                            "[ID] [int] NOT NULL," +
                            "[Name] [nvarchar](30) NOT NULL," +
                            "[Status] [int] NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_ProductColor] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region ProductSize
            if (IsCommit)
            {
                try
                {
                    // ProductSize has the ProductColor layout; Product.SizeID is a nullable int of
                    // the same type.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[ProductSize](" +
                            "[ID] [int] NOT NULL," +
                            "[Name] [nvarchar](30) NOT NULL," +
                            "[Status] [int] NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_ProductSize] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region SupplierACN
            if (IsCommit)
            {
                try
                {
                    // SupplierACN mirrors CustomerACN for suppliers: keyed (SupplierNumber, ID),
                    // with a nullable BuyNumber and a required BuyBranchNumber.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[SupplierACN](" +
                        "[SupplierNumber] [int] NOT NULL," +
                        "[ID] [int] NOT NULL," +
                        "[Type] [int] NOT NULL," +
                        "[BuyNumber] [int] NULL," +
                        "[BuyBranchNumber] [int] NOT NULL," +

                        "[MoneyIn] [money] NOT NULL," +
                        "[MoneyOut] [money] NOT NULL," +
                        "[Balance] [money] NOT NULL," +

                        "[Comment] [nvarchar](150) NULL," +

                        "[Status] [int] NULL," +
                        "[CONumber] [int] NOT NULL," +
                        "[UONumber] [int] NOT NULL," +
                        "[CTime] [datetime] NOT NULL," +
                        "[UTime] [datetime] NOT NULL," +
                        "CONSTRAINT [PK_SupplierACN] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[SupplierNumber] ASC," +
                            "[ID] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region PMTMPackage
            if (IsCommit)
            {
                try
                {
                    // PMTMPackage is keyed by ID, with Name, Discount, SDate and EDate required
                    // and MSPName and Comment optional.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[PMTMPackage](" +
                        "[ID] [int] NOT NULL," +

                        "[Name] [nvarchar](300) NOT NULL," +
                        "[MSPName] [nvarchar](150) NULL," +
                        "[Discount] [money] NOT NULL," +

                        "[SDate] [datetime] NOT NULL," +
                        "[EDate] [datetime] NOT NULL," +

                        "[Comment] [nvarchar](300) NULL," +

                        "[Status] [int] NULL," +
                        "[CONumber] [int] NOT NULL," +
                        "[UONumber] [int] NOT NULL," +
                        "[CTime] [datetime] NOT NULL," +
                        "[UTime] [datetime] NOT NULL," +
                        "CONSTRAINT [PK_PMTMPackage] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[ID] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region PMTMPackageD
            if (IsCommit)
            {
                try
                {
                    // PMTMPackageD lists the PN values of a package as (ID, PN) pairs, and the
                    // pair is the whole key.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[PMTMPackageD](" +
                        "[ID] [int] NOT NULL," +
                        "[PN] [int] NOT NULL," +

                        "CONSTRAINT [PK_PMTMPackageD] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[ID] ASC," +
                            "[PN] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region PMTMPackageBranch
            if (IsCommit)
            {
                try
                {
                    // PMTMPackageBranch has the (ID, BranchNumber) link layout of PMTBranch.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[PMTMPackageBranch](" +
                        "[ID] [int] NOT NULL," +
                        "[BranchNumber] [int] NOT NULL," +
                        "CONSTRAINT [PK_PMTMPackageBranch] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[ID] ASC," +
                            "[BranchNumber] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region Produce
            if (IsCommit)
            {
                try
                {
                    // Produce keys on (BranchNumber, ID), with DocNumber, EditCount, DocDate and
                    // the two money totals CostBV and CostAV required.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[Produce](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +

                            "[DocNumber] [int] NOT NULL," +
                            "[EditCount] [int] NOT NULL," +
                            "[DocDate] [datetime] NOT NULL," +

                            "[CostBV] [money] NOT NULL," +
                            "[CostAV] [money] NOT NULL," +

                            "[Comment] [nvarchar](200) NULL," +
                            "[Status] [int] NULL," +

                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_Produce] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion
            
            #region ProduceFinishProduct
            if (IsCommit)
            {
                try
                {
                    // ProduceFinishProduct keys on (BranchNumber, ID, PN) and leaves Item out of
                    // the key, so each PN can be listed only once per Produce row even though Item
                    // numbers the lines.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[ProduceFinishProduct](" +
                        "[BranchNumber] [int] NOT NULL," +
                        "[ID] [int] NOT NULL," +
                        "[PN] [int] NOT NULL," +
                        "[Item] [int] NOT NULL," +


                        "[Number] [money] NOT NULL," +
                        "[LUnit] [nchar](10) NOT NULL," +
                        "[NumSPerLUnit] [money] NOT NULL," +

                        "[CostBV] [money] NOT NULL," +
                        "[CostPercentVat] [money] NOT NULL," +

                        "CONSTRAINT [PK_ProduceFinishProduct] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[BranchNumber] ASC," +
                            "[ID] ASC," +
                            "[PN] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region ProduceFinishProductSN
            if (IsCommit)
            {
                try
                {
                    // ProduceFinishProductSN keys on (BranchNumber, ID, PN, SN), one row per SN of
                    // each finished PN.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[ProduceFinishProductSN](" +
                        "[BranchNumber] [int] NOT NULL," +
                        "[ID] [int] NOT NULL," +
                        "[PN] [int] NOT NULL," +

                        "[SN] [nchar](30) NOT NULL," +
                        "[ProductColorID] [int] NULL," +

                        "CONSTRAINT [PK_ProduceFinishProductSN] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[BranchNumber] ASC," +
                            "[ID] ASC," +
                            "[PN] ASC," +
                            "[SN] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region ProduceFinishProductExpire
            if (IsCommit)
            {
                try
                {
                    // ProduceFinishProductExpire keys on (BranchNumber, ID, PN, Expire,
                    // LotNumber), by PN rather than Item, matching the PN-based key of
                    // ProduceFinishProduct.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[ProduceFinishProductExpire](" +
                        "[BranchNumber] [int] NOT NULL," +
                        "[ID] [int] NOT NULL," +
                        "[PN] [int] NOT NULL," +
                        "[Expire] [datetime] NOT NULL," +
                        "[LotNumber] [nchar](30) NOT NULL," +
                        "[Number] [money] NOT NULL," +
                        "CONSTRAINT [PK_ProduceFinishProductExpire] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[BranchNumber] ASC," +
                            "[ID] ASC," +
                            "[PN] ASC," +
                            "[Expire] ASC," +
                            "[LotNumber] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region ProduceFinishProductStock
            if (IsCommit)
            {
                try
                {
                    // ProduceFinishProductStock keys on (BranchNumber, ID, PN) with Number, CostBV
                    // and CostPercentVat. Unlike ProduceRawMaterialStock it has no BillType or
                    // BillNumber.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[ProduceFinishProductStock](" +
                        "[BranchNumber] [int] NOT NULL," +
                        "[ID] [int] NOT NULL," +
                        "[PN] [int] NOT NULL," +
                        "[Number] [money] NOT NULL," +
                        "[CostBV] [money] NOT NULL," +
                        "[CostPercentVat] [money] NOT NULL," +
                        "CONSTRAINT [PK_ProduceFinishProductStock] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[BranchNumber] ASC," +
                            "[ID] ASC," +
                            "[PN] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion
            
            #region ProduceRawMaterial
            if (IsCommit)
            {
                try
                {
                    // ProduceRawMaterial keys on (BranchNumber, ID, PNFinish, PN), so each raw PN
                    // appears once under each finished PN of a Produce row; Item is data only, as
                    // in ProductRawMaterial.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[ProduceRawMaterial](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[PNFinish] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[Number] [money] NOT NULL," +
                            "[LUnit] [nchar](10) NOT NULL," +
                            "[NumSPerLUnit] [money] NOT NULL," +
                            "CONSTRAINT [PK_ProduceRawMaterial] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC," +
                                "[PNFinish] ASC," +
                                "[PN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region ProduceRawMaterialSN
            if (IsCommit)
            {
                try
                {
                    // ProduceRawMaterialSN keys on (BranchNumber, ID, PN, SN) without PNFinish, so
                    // one SN of a raw PN can be used only once per Produce row, even across
                    // different finished PNs.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[ProduceRawMaterialSN](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[PNFinish] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[SN] [nchar](30) NOT NULL," +
                            "[ProductColorID] [int] NULL," +

                            "[BillType] [int] NOT NULL," +
                            "[BillNumber] [int] NOT NULL," +

                            "[CanUseTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_ProduceRawMaterialSN] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC," +
                                "[PN] ASC," +
                                "[SN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region ProduceRawMaterialExpire
            if (IsCommit)
            {
                try
                {
                    // ProduceRawMaterialExpire includes PNFinish in its key (BranchNumber, ID,
                    // PNFinish, PN, Expire, LotNumber), so, unlike the SN table above, the same
                    // lot may be split across two finished PNs.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[ProduceRawMaterialExpire](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[PNFinish] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[Expire] [datetime] NOT NULL," +
                            "[LotNumber] [nchar](30) NOT NULL," +
                            "[Number] [money] NOT NULL," +
                            "CONSTRAINT [PK_ProduceRawMaterialExpire] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC," +
                                "[PNFinish] ASC," +
                                "[PN] ASC," +
                                "[Expire] ASC," +
                                "[LotNumber] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region ProduceRawMaterialStock
            if (IsCommit)
            {
                try
                {
                    // ProduceRawMaterialStock keys on (BranchNumber, ID, BillType, BillNumber, PN)
                    // with no PNFinish, so quantities of a raw PN from one source are combined
                    // into one row per Produce row.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[ProduceRawMaterialStock](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[BillType] [int] NOT NULL," +
                            "[BillNumber] [int] NOT NULL," +
                            "[PN] [int] NOT NULL," +
                            "[Number] [money] NOT NULL," +
                            "[BuyPrice] [money] NOT NULL," +
                            "[BuyPercentVat] [money] NOT NULL," +
                            "[CanUseTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_ProduceRawMaterialStock] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC," +
                                "[BillType] ASC," +
                                "[BillNumber] ASC," +
                                "[PN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region SupplierContact
            if (IsCommit)
            {
                try
                {
                    // SupplierContact keys on (SupplierNumber, ID), so ID counts within one
                    // supplier. PO.ContactID is a nullable int of the same type.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[SupplierContact](" +
                            "[SupplierNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[Name] [nvarchar](100) NOT NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_SupplierContact] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[SupplierNumber] ASC," +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CustomerContact
            if (IsCommit)
            {
                try
                {
                    // CustomerContact uses the SupplierContact layout keyed by (CustomerNumber,
                    // ID). Quotation.ContactID is a nullable int of the same type.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CustomerContact](" +
                            "[CustomerNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[Name] [nvarchar](100) NOT NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_CustomerContact] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[CustomerNumber] ASC," +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region SellBillNote
            if (IsCommit)
            {
                try
                {
                    // SellBillNote keys on (BranchNumber, ID) with a nullable CompanyID,
                    // DocNumber, EditCount, DocDate and a money TotalUnpaid total.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[SellBillNote](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[CompanyID] [int] NULL," +
                            "[ID] [int] NOT NULL," +
                            "[DocNumber] [int] NOT NULL," +
                            "[EditCount] [int] NOT NULL," +
                            "[CustomerNumber] [int] NOT NULL," +
                            "[BillNumber] [nchar](20) NULL," +
                            "[DocDate] [datetime] NOT NULL," +
                            "[TotalUnpaid] [money] NOT NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_SellBillNote] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }

            if (IsCommit)
            {
                try
                {
                    // SellBillNoteD has no region of its own but runs under the same IsCommit
                    // gate. It keys on (BranchNumber, ID, Item) and holds, for each Item, BillID,
                    // BillDocNumber, BillNumber, PONumber, BillDocDate, Credit, DueDate,
                    // TotalPrice and PaidMoney as plain values.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[SellBillNoteD](" +
                        "[BranchNumber] [int] NOT NULL," +
                        "[ID] [int] NOT NULL," +
                        "[Item] [int] NOT NULL," +
                        "[Type] [int] NOT NULL," +
                        "[BillID] [int] NOT NULL," +
                        "[BillDocNumber] [int] NOT NULL," +
                        "[BillNumber] [nchar](20) NULL," +
                        "[PONumber] [nchar](20) NULL," +
                        "[BillDocDate] [datetime] NOT NULL," +
                        "[Credit] [int] NOT NULL," +
                        "[DueDate] [datetime] NOT NULL," +
                        "[TotalPrice] [money] NOT NULL," +
                        "[PaidMoney] [money] NOT NULL," +

                        "CONSTRAINT [PK_SellBillNoteD] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[BranchNumber] ASC," +
                            "[ID] ASC," +
                            "[Item] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region TableFoodZone
            if (IsCommit)
            {
                try
                {
                    // TableFoodZone is a plain ID and Name list with Name at most 30 characters.
                    // TableFood.ZoneID is a required int of the same type.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[TableFoodZone](" +
                            "[ID] [int] NOT NULL," +
                            "[Name] [nvarchar](30) NOT NULL," +
                            "[Status] [int] NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_TableFoodZone] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region FoodOrderComment
            if (IsCommit)
            {
                try
                {
                    // FoodOrderComment follows the ID and Name pattern with Name up to 100
                    // characters, the same width as the Comment column of TableFoodOrder.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[FoodOrderComment](" +
                        "[ID] [int] NOT NULL," +
                        "[Name] [nvarchar](100) NOT NULL," +
                        "[Status] [int] NULL," +
                        "[CTime] [datetime] NOT NULL," +
                        "[CONumber] [int] NOT NULL," +
                        "[UONumber] [int] NOT NULL," +
                        "[UTime] [datetime] NOT NULL," +
                        "CONSTRAINT [PK_FoodOrderComment] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[ID] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion
            
            #region TableFood
            if (IsCommit)
            {
                try
                {
                    // TableFood keys on (BranchNumber, ID), with ZoneID and MainTable required and
                    // StartTime and ExpireTime nullable, so a row can exist with neither time set.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[TableFood](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[Name] [nvarchar](30) NOT NULL," +
                            "[ZoneID] [int] NOT NULL," +
                            "[MainTable] [int] NOT NULL," +
                            "[StartTime] [datetime] NULL," +
                            "[ExpireTime] [datetime] NULL," +
                            "[Status] [int] NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_TableFood] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region TableFoodOrder
            if (IsCommit)
            {
                try
                {
                    // TableFoodOrder uses the five-part line key (BranchNumber, ID, Type, Item,
                    // SItem) of SellD and carries both PN and PSN as NOT NULL, so each line must
                    // fill both. NumServe, TakeHome, OfficerNumber, Printed and CTime are also
                    // required.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[TableFoodOrder](" +
                        "[BranchNumber] [int] NOT NULL," +
                        "[ID] [int] NOT NULL," +
                        "[Type] [int] NOT NULL," +
                        "[Item] [int] NOT NULL," +
                        "[SItem] [int] NOT NULL," +
                        "[LineText] [nvarchar](100) NULL," +
                        "[PN] [int] NOT NULL," +
                        "[PSN] [int] NOT NULL," +
                        "[Number] [money] NOT NULL," +
                        "[LUnit] [nchar](10) NOT NULL," +
                        "[NumSPerLUnit] [money] NOT NULL," +
                        "[Comment] [nvarchar](100) NULL," +

                        "[NumServe] [money] NOT NULL," +

                        "[TakeHome] [int] NOT NULL," +

                        "[OfficerNumber] [int] NOT NULL," +
                        "[Printed] [int] NOT NULL," +
                        "[CTime] [datetime] NOT NULL," +

                        "CONSTRAINT [PK_TableFoodOrder] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[BranchNumber] ASC," +
                            "[ID] ASC," +
                            "[Type] ASC," +
                            "[Item] ASC," +
                            "[SItem] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region TableFoodCancelOrder
            if (IsCommit)
            {
                try
                {
                    // TableFoodCancelOrder keys on (BranchNumber, ID) only and stores TableFoodID
                    // as data, so ID counts per branch across all tables, not per table. NumCancel
                    // and NumServeCancel are required money values.
                    comm.CommandText =
                    "CREATE TABLE [dbo].[TableFoodCancelOrder](" +
                        "[BranchNumber] [int] NOT NULL," +
                        "[ID] [int] NOT NULL," +
                        "[TableFoodID] [int] NOT NULL," +

                        "[Type] [int] NOT NULL," +
                        "[LineText] [nvarchar](100) NULL," +
                        "[PN] [int] NOT NULL," +
                        "[PSN] [int] NOT NULL," +
                        "[NumCancel] [money] NOT NULL," +
                        "[LUnit] [nchar](10) NOT NULL," +
                        "[NumSPerLUnit] [money] NOT NULL," +
                        "[Comment] [nvarchar](100) NULL," +
                        "[NumServeCancel] [money] NOT NULL," +

                        "[TakeHome] [int] NOT NULL," +

                        "[OrderOfficerNumber] [int] NOT NULL," +
                        "[OrderTime] [datetime] NOT NULL," +

                        "[CancelOfficerNumber] [int] NOT NULL," +
                        "[CancelTime] [datetime] NOT NULL," +

                        "CONSTRAINT [PK_TableFoodCancelOrder] PRIMARY KEY CLUSTERED" +
                        "(" +
                            "[BranchNumber] ASC," +
                            "[ID] ASC" +
                        ")" +
                    ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region TableFoodCheck
            if (IsCommit)
            {
                try
                {
                    // TableFoodCheck keys on (BranchNumber, ID), with CustomerNumber, Credit,
                    // HaveTax, VatType, DCPercent, DCCash and ChargePercent required.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[TableFoodCheck](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[CustomerNumber] [int] NOT NULL," +
                            "[BillNumber] [nchar](20) NULL," +
                            "[Credit] [int] NOT NULL," +
                            "[HaveTax] [int] NOT NULL," +
                            "[VatType] [int] NOT NULL," +
                            "[DCPercent] [money] NOT NULL," +
                            "[DCCash] [money] NOT NULL," +
                            "[ChargePercent] [money] NOT NULL," +
                            "[Comment] [nvarchar](200) NULL," +
                            "CONSTRAINT [PK_TableFoodCheck] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region TableFoodCheckD
            if (IsCommit)
            {
                try
                {
                    // TableFoodCheckD keys on (BranchNumber, ID, Type, Item) without SItem, one
                    // key level fewer than TableFoodOrder and SellD.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[TableFoodCheckD](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[Type] [int] NOT NULL," +
                            "[Item] [int] NOT NULL," +
                            "[LineText] [nvarchar](100) NULL," +
                            "[PN] [int] NOT NULL," +
                            "[PSN] [int] NOT NULL," +
                            "[Number] [money] NOT NULL," +
                            "[LUnit] [nchar](10) NOT NULL," +
                            "[NumSPerLUnit] [money] NOT NULL," +
                            "[PriceBD] [money] NOT NULL," +
                            "[DiscountCash] [money] NOT NULL," +
                            "[DiscountPString] [nchar](20) NOT NULL," +
                            "[DiscountP] [money] NOT NULL," +
                            "[Price] [money] NOT NULL," +
                            "[SumPrice] [money] NOT NULL," +
                            "CONSTRAINT [PK_TableFoodCheckD] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[BranchNumber] ASC," +
                                "[ID] ASC," +
                                "[Type] ASC," +
                                "[Item] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region OfficerLimitSearch
            if (IsCommit)
            {
                try
                {
                    // OfficerLimitSearch keys on (OfficerNumber, DocType) and holds a nullable
                    // NumDays int.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[OfficerLimitSearch](" +
                            "[OfficerNumber] [int] NOT NULL," +
                            "[DocType] [int] NOT NULL," +
                            "[NumDays] [int] NULL," +
                            "CONSTRAINT [PK_OfficerLimitSearch] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[OfficerNumber] ASC," +
                                "[DocType] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region SerialNumberRun
            if (IsCommit)
            {
                try
                {
                    // SerialNumberRun declares no primary key, so nothing stops it from holding
                    // several rows. It has the ResetMode, Prefix, Include, NumDigit and NextNumber
                    // columns of BillNumberRun but no BillType or BranchNumber, with SNYear as a
                    // datetime and SNMonth as an int.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[SerialNumberRun](" +
                            "[ResetMode] [int] NOT NULL," +
                            "[SNYear] [datetime] NOT NULL," +
                            "[SNMonth] [int] NOT NULL," +
                            "[Prefix] [nchar](20) NULL," +
                            "[IncludeYear] [int] NOT NULL," +
                            "[IncludeMonth] [int] NOT NULL," +
                            "[NumDigit] [int] NOT NULL," +
                            "[NextNumber] [int] NOT NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region Banknote
            if (IsCommit)
            {
                try
                {
                    // Banknote and the tables after it up to CarCheck declare PRIMARY KEY on ID
                    // without CLUSTERED; since the table has no other clustered index, SQL Server
                    // makes the key clustered anyway. Value is money NOT NULL.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[Banknote](" +
                            "[ID] [int] NOT NULL," +
                            "[Name] [nvarchar](100) NOT NULL," +
                            "[Value] [money] NOT NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_Banknote] PRIMARY KEY(" +
                            "[ID] ASC))" +
                        "";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region Province
            if (IsCommit)
            {
                try
                {
                    // Province is a plain ID and Name list. District.ProvinceID and Car.ProvinceID
                    // are required ints of the same type.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[Province](" +
                            "[ID] [int] NOT NULL," +
                            "[Name] [nvarchar](100) NOT NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_Province] PRIMARY KEY(" +
                            "[ID] ASC))" +
                        "";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region District
            if (IsCommit)
            {
                try
                {
                    // District adds a required ProvinceID to the ID and Name pattern.
                    // Car.DistrictID is an int of the same type, and nothing in the database
                    // checks that a Car's DistrictID belongs to its ProvinceID.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[District](" +
                            "[ID] [int] NOT NULL," +
                            "[Name] [nvarchar](100) NOT NULL," +
                            "[ProvinceID] [int] NOT NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_District] PRIMARY KEY(" +
                            "[ID] ASC))" +
                        "";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CarType
            if (IsCommit)
            {
                try
                {
                    // CarType is a plain ID and Name list; Car.CarTypeID is a required int of the
                    // same type.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CarType](" +
                            "[ID] [int] NOT NULL," +
                            "[Name] [nvarchar](100) NOT NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_CarType] PRIMARY KEY(" +
                            "[ID] ASC))" +
                        "";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region Car
            if (IsCommit)
            {
                try
                {
                    // Car is keyed by ID. LicensePlate, MachineNo and ChassisNo are NOT NULL with
                    // no unique constraint, so the same plate text can be entered for two Car
                    // rows. Its customer column is named CustomerID, not CustomerNumber as
                    // elsewhere, and Address holds only 50 characters.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[Car](" +
                            "[ID] [int] NOT NULL," +
                            "[LicensePlate] [nvarchar](50) NOT NULL," +
                            "[MachineNo] [nvarchar](50) NOT NULL," +
                            "[ChassisNo] [nvarchar](50) NOT NULL," +
                            "[CarTypeID] [int] NOT NULL," +
                            "[CustomerID] [int] NOT NULL," +
                            "[Address] [nvarchar](50) NOT NULL," +
                            "[DistrictID] [int] NOT NULL," +
                            "[ProvinceID] [int] NOT NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_Car] PRIMARY KEY(" +
                            "[ID] ASC))" +
                        "";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region CarCheck
            if (IsCommit)
            {
                try
                {
                    // CarCheck carries BranchNumber but keys on ID alone, so ID must be unique
                    // across all branches, unlike the (BranchNumber, ID) keys elsewhere. DocNumber
                    // is nvarchar(50) text here, while the other tables use an int DocNumber.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[CarCheck](" +
                            "[BranchNumber] [int] NOT NULL," +
                            "[ID] [int] NOT NULL," +
                            "[DocNumber] [nvarchar](50) NULL," +
                            "[CarID] [int] NOT NULL," +
                            "[CheckDate] [datetime] NOT NULL," +
                            "[ExpireDate] [datetime] NOT NULL," +
                            "[SellID] [int] NOT NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_CarCheck] PRIMARY KEY(" +
                            "[ID] ASC))" +
                        "";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region Gate
            if (IsCommit)
            {
                try{
                    // Gate follows the ID and Name pattern with a nullable Name. SellD.GateID,
                    // Service.GateID, GateCardCanUse.GateID and GateCardRecord.GateID are ints of
                    // the same type.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[Gate](" +
                            "[ID] [int] NOT NULL," +
                            "[Name] [nvarchar](100) NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[UONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL," +
                            "[UTime] [datetime] NOT NULL," +
                            "CONSTRAINT [PK_Gate] PRIMARY KEY CLUSTERED " +
                            "(" +
                                "[ID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch(Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region GateCard
            if (IsCommit)
            {
                try{

                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region GateCardCanUse
            if (IsCommit)
            {
                try{
                    // GateCardCanUse keys on (CardCode, GateID), so a card has one NumRemain per
                    // gate; NumRemain is an int and holds whole counts only.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[GateCardCanUse](" +
                            "[CardCode] [nchar](50) NOT NULL," +
                            "[GateID] [int] NOT NULL," +
                            "[NumRemain] [int] NOT NULL," +
                            "CONSTRAINT [PK_GateCardCanUse] PRIMARY KEY CLUSTERED " +
                            "(" +
                                "[CardCode] ASC," +
                                "[GateID] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch(Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region GateCardRecord
            if (IsCommit)
            {
                try{
                    // GateCardRecord has no primary key, so it is a heap that accepts identical
                    // rows. NumIn, NumOut and Balance are ints, and any link between Balance and
                    // earlier rows is kept by the writing code. It has CONumber and CTime but no
                    // UONumber or UTime.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[GateCardRecord](" +
                            "[CardCode] [nchar](50) NOT NULL," +
                            "[GateID] [int] NOT NULL," +
                            "[RecordType] [int] NOT NULL," +
                            "[NumIn] [int] NOT NULL," +
                            "[NumOut] [int] NOT NULL," +
                            "[Balance] [int] NOT NULL," +
                            "[SellID] [int] NOT NULL," +
                            "[SellBranchNumber] [int] NOT NULL," +
                            "[Status] [int] NULL," +
                            "[CONumber] [int] NOT NULL," +
                            "[CTime] [datetime] NOT NULL" +
                        ")";
                    comm.ExecuteNonQuery();

                    // The nonclustered index on (CardCode, GateID, CTime) is the only index on
                    // this heap table, so a lookup by card and gate can seek and read matching
                    // rows in CTime order. It is not unique and does not reject duplicates.
                    comm.CommandText =
                        "CREATE NONCLUSTERED INDEX [ID_GateCardRecord] ON [GateCardRecord]" +
                        "(" +
                            "[CardCode] ASC," +
                            "[GateID] ASC," +
                            "[CTime] ASC" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch(Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region KY9
            if (IsCommit)
            {
                try
                {
                    // KY9 holds a single int column PN, declared in column-constraint form as its
                    // own clustered primary key, so each PN value can appear only once.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[KY9](" +
                            "[PN] [int] NOT NULL CONSTRAINT [PK_KY9] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[PN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region KY10
            if (IsCommit)
            {
                try
                {
                    // KY10 has exactly the KY9 layout under its own constraint name PK_KY10, as
                    // constraint names must be unique in the database.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[KY10](" +
                            "[PN] [int] NOT NULL CONSTRAINT [PK_KY10] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[PN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            #region KY11
            if (IsCommit)
            {
                try
                {
                    // KY11 repeats the one-column layout of KY9 and KY10 under the constraint name
                    // PK_KY11.
                    comm.CommandText =
                        "CREATE TABLE [dbo].[KY11](" +
                            "[PN] [int] NOT NULL CONSTRAINT [PK_KY11] PRIMARY KEY CLUSTERED" +
                            "(" +
                                "[PN] ASC" +
                            ")" +
                        ")";
                    comm.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    IsCommit = false;
                    RunError = e1.Message;
                }
            }
            #endregion

            // Arriving here with IsCommit true means Open, BeginTransaction and every statement
            // above succeeded, so Commit makes all the tables permanent together.
            if (IsCommit)
            {
                tran.Commit();
                tran = null;
            }
            else
            {
                // tran is null when Open or BeginTransaction failed, so there is nothing to undo;
                // otherwise the tables created before the failure are still pending in the
                // transaction.
                if (tran != null)
                {
                    // Disposing a SqlTransaction that was neither committed nor rolled back rolls
                    // it back, so every CREATE statement run before the failure is undone and the
                    // database returns to its earlier state.
                    tran.Dispose();
                    tran = null;
                }
            }
            // Close runs on both paths, including when Open failed; closing a connection that
            // never opened does nothing.
            conn.Close();

            // The error dialog is shown only after the rollback and Close, so the transaction and
            // connection are released before the modal MessageBox blocks the caller.
            if (IsCommit == false)
            {
                // Only a failing statement sets RunError. A failed Open left it untouched and
                // already showed its message, so this check prevents a second dialog while Result
                // stays false from that earlier catch.
                if (RunError != "")
                {
                    Result = false;
                    MessageBox.Show(RunError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            #endregion
            // The caller gets true after a commit, and false after a failed Open or a recorded
            // statement error.
            return Result;
        }
        #endregion
    }
}

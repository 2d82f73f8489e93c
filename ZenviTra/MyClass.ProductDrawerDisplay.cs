/*
 * Provides product and sale lookups against the SQL Server database named by ConnectionString,
 * cash-drawer opening with a permission check and a Drawer log row, and output to a customer
 * display on a serial port or a secondary-screen form. Most lookups open their own connection, use
 * a default when no row is found, and return one value or fill out parameters. IsDuplicateBarcode,
 * IsDuplicateProductCode and GetSellProfit run on the caller's SqlCommand, so its connection must
 * already be open. Access rights are granted when an AccessLevel row's AccessValue equals the
 * number CalAccessValue derives from the officer number and access key. The display methods read
 * shared fields such as m_iCustomerDisplayMode, strCustomerDisplayPort and m_fCustomerDisplayForm.
 */
namespace ZenviTra
{
    using System;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.IO.Ports;
    using System.Windows.Forms;

    public partial class MyClass
    {
        /// <summary>
        /// Returns true when the barcode is already used, and ErrorMessage says where. It checks
        /// Product, then JoinBarcode, then ProductUnit, then ProductSet, and stops at the first
        /// match. Each later query runs only while isUnique is still true, so ErrorMessage always
        /// describes the first table that matched. Runs on the caller's command and its connection,
        /// and any transaction set on it.
        /// </summary>
        public bool IsDuplicateBarcode(string BarcodeIn, out string ErrorMessage, SqlCommand myCommand)
        {
            SqlDataReader reader;
            bool isUnique = true;
            int ordinal = 0;
            long productNumber = 0L;
            string productName = "";
            string largeUnit = "";
            long productSetNumber = 0L;
            string productSetName = "";
            bool isDuplicate = false;
            ErrorMessage = "";
            // A null barcode is searched as an empty string. The parameter is added once and
            // reused by every query below.
            SqlParameter barcodeParameter = myCommand.Parameters.AddWithValue("@DuplicateBarcode", BarcodeIn ?? "");
            if (isUnique)
            {
                myCommand.CommandText = "SELECT Product.PN,RTRIM(Product.Name) AS 'Name' FROM Product WHERE Product.Barcode = @DuplicateBarcode";
                reader = myCommand.ExecuteReader();
                if (reader.Read())
                {
                    ordinal = reader.GetOrdinal("PN");
                    productNumber = reader.GetInt32(ordinal);
                    ordinal = reader.GetOrdinal("Name");
                    productName = reader.GetString(ordinal).TrimEnd();
                    isUnique = false;
                    ErrorMessage = "Barcode = " + BarcodeIn + "\nDuplicate with Product ID = " + productNumber.ToString() + "\nProduct Name = " + productName;
                }
                reader.Close();
            }
            // Second check covers extra barcodes linked to a product through JoinBarcode. The join
            // brings in the owning product's number and name.
            if (isUnique)
            {
                myCommand.CommandText = "SELECT Product.PN,RTRIM(Product.Name) AS 'Name' FROM JoinBarcode LEFT OUTER JOIN Product ON JoinBarcode.PN = Product.PN WHERE JoinBarcode.Barcode = @DuplicateBarcode";
                reader = myCommand.ExecuteReader();
                if (reader.Read())
                {
                    ordinal = reader.GetOrdinal("PN");
                    productNumber = reader.GetInt32(ordinal);
                    ordinal = reader.GetOrdinal("Name");
                    productName = reader.GetString(ordinal).TrimEnd();
                    isUnique = false;
                    ErrorMessage = "Barcode = " + BarcodeIn + "\nDuplicate with Join Barcode of Product ID = " + productNumber.ToString() + "\nProduct Name = " + productName;
                }
                reader.Close();
            }
            // Third check covers unit barcodes in ProductUnit. LUnit goes into the message so the
            // user can see which unit of the product holds the barcode.
            if (isUnique)
            {
                myCommand.CommandText = "SELECT Product.PN,RTRIM(Product.Name) AS 'Name',RTRIM(ProductUnit.LUnit) AS 'LUnit' FROM ProductUnit LEFT OUTER JOIN Product ON ProductUnit.PN = Product.PN WHERE ProductUnit.Barcode = @DuplicateBarcode";
                reader = myCommand.ExecuteReader();
                if (reader.Read())
                {
                    ordinal = reader.GetOrdinal("PN");
                    productNumber = reader.GetInt32(ordinal);
                    ordinal = reader.GetOrdinal("Name");
                    productName = reader.GetString(ordinal).TrimEnd();
                    ordinal = reader.GetOrdinal("LUnit");
                    largeUnit = reader.GetString(ordinal).TrimEnd();
                    isUnique = false;
                    ErrorMessage = "Barcode = " + BarcodeIn + "\nDuplicate with Large Unit = " + largeUnit + "\nOf Product ID = " + productNumber.ToString() + "\nProduct Name = " + productName;
                }
                reader.Close();
            }
            // Last check covers product sets. These have their own PSN and name columns instead of
            // Product's.
            if (isUnique)
            {
                myCommand.CommandText = "SELECT ProductSet.PSN,RTRIM(ProductSet.Name) AS 'ProductSetName' FROM ProductSet WHERE ProductSet.Barcode = @DuplicateBarcode";
                reader = myCommand.ExecuteReader();
                if (reader.Read())
                {
                    ordinal = reader.GetOrdinal("PSN");
                    productSetNumber = reader.GetInt32(ordinal);
                    ordinal = reader.GetOrdinal("ProductSetName");
                    productSetName = reader.GetString(ordinal).TrimEnd();
                    isUnique = false;
                    ErrorMessage = "Barcode = " + BarcodeIn + "\nDuplicate with Product Set ID = " + productSetNumber.ToString() + "\nProduct Set Name = " + productSetName;
                }
                reader.Close();
            }
            // Removes the parameter so the caller can reuse the same command with another
            // @DuplicateBarcode or other parameters.
            myCommand.Parameters.Remove(barcodeParameter);
            if (!isUnique)
            {
                isDuplicate = true;
            }
            return isDuplicate;
        }

        /// <summary>
        /// Same pattern as IsDuplicateBarcode, but only Product.ProductCode is checked. Returns
        /// true and fills ErrorMessage with the matching product's ID and name.
        /// </summary>
        public bool IsDuplicateProductCode(string ProductCodeIn, out string ErrorMessage, SqlCommand myCommand)
        {
            bool isUnique = true;
            int ordinal = 0;
            long productNumber = 0L;
            string productName = "";
            bool isDuplicate = false;
            ErrorMessage = "";
            if (isUnique)
            {
                // The parameter lives only inside this block and is removed after the reader
                // closes, leaving the caller's command as it was.
                SqlParameter productCodeParameter = myCommand.Parameters.AddWithValue("@DuplicateProductCode", ProductCodeIn ?? "");
                myCommand.CommandText = "SELECT Product.PN,RTRIM(Product.Name) AS 'Name' FROM Product WHERE Product.ProductCode = @DuplicateProductCode";
                SqlDataReader reader = myCommand.ExecuteReader();
                if (reader.Read())
                {
                    ordinal = reader.GetOrdinal("PN");
                    productNumber = reader.GetInt32(ordinal);
                    ordinal = reader.GetOrdinal("Name");
                    productName = reader.GetString(ordinal).TrimEnd();
                    isUnique = false;
                    ErrorMessage = "ProductCode = " + ProductCodeIn + "\nDuplicate with Product ID = " + productNumber.ToString() + "\nProduct Name = " + productName;
                }
                reader.Close();
                myCommand.Parameters.Remove(productCodeParameter);
            }
            if (!isUnique)
            {
                isDuplicate = true;
            }
            return isDuplicate;
        }

        /// <summary>
        /// Returns how many small units make up the named large unit of product PNIn, read from
        /// ProductUnit. The unit name is passed as a parameter, and a null name is treated as
        /// empty.
        /// </summary>
        public decimal GetNumSPerLUnit(long PNIn, string LUnitIn)
        {
            decimal numSPerLUnit = 0M;
            using (SqlConnection connection = new SqlConnection(this.ConnectionString))
            {
                SqlCommand command = connection.CreateCommand();
                connection.Open();
                command.CommandText = "SELECT NumSPerLUnit FROM ProductUnit WHERE PN=" + PNIn.ToString() + " AND LUnit=@LUnit";
                command.Parameters.AddWithValue("@LUnit", LUnitIn ?? "");
                SqlDataReader reader = command.ExecuteReader();
                // When several rows match, the last one read wins.
                while (reader.Read())
                {
                    numSPerLUnit = reader.GetDecimal(0);
                }
                reader.Close();
                // No row, or a stored zero, gives 1. A quantity converted with this factor then
                // stays unchanged instead of becoming zero. For example, an unknown unit turns 5
                // large units into 5 small units.
                if (numSPerLUnit == 0M)
                {
                    numSPerLUnit = 1M;
                }
                connection.Close();
            }
            return numSPerLUnit;
        }

        /// <summary>
        /// Returns the trimmed small-unit name of the product, or an empty string when PN has no
        /// row. With duplicate rows, the last one read wins.
        /// </summary>
        public string GetProductSUnitName(long PNIn)
        {
            string unitName;
            using (SqlConnection connection = new SqlConnection(this.ConnectionString))
            {
                SqlCommand command = connection.CreateCommand();
                SqlDataReader reader;
                unitName = "";
                connection.Open();
                command.CommandText = "SELECT SUnit FROM Product WHERE PN=" + PNIn.ToString();
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    unitName = reader.GetString(0).TrimEnd();
                }
                reader.Close();
                connection.Close();
            }
            return unitName;
        }

        /// <summary>
        /// Returns the trimmed product name for PN, or an empty string when no row matches.
        /// </summary>
        public string GetProductName(int PNIn)
        {
            string productName;
            using (SqlConnection connection = new SqlConnection(this.ConnectionString))
            {
                SqlCommand command = connection.CreateCommand();
                SqlDataReader reader;
                productName = "";
                connection.Open();
                command.CommandText = "SELECT Name FROM Product WHERE PN=" + PNIn.ToString();
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    productName = reader.GetString(0).TrimEnd();
                }
                reader.Close();
                connection.Close();
            }
            return productName;
        }

        /// <summary>
        /// Returns whether the product allows decimal quantities. It is false when the product does
        /// not exist.
        /// </summary>
        public bool GetProductAllowDecimal(long PNIn)
        {
            bool allowDecimal;
            using (SqlConnection connection = new SqlConnection(this.ConnectionString))
            {
                SqlCommand command = connection.CreateCommand();
                SqlDataReader reader;
                allowDecimal = false;
                connection.Open();
                // The cast to BIT makes the column readable with GetBoolean whatever its stored
                // numeric type is.
                command.CommandText = "SELECT CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal' FROM Product WHERE PN = " + PNIn.ToString();
                reader = command.ExecuteReader();
                if (reader.Read())
                {
                    allowDecimal = reader.GetBoolean(0);
                }
                reader.Close();
                connection.Close();
            }
            return allowDecimal;
        }

        /// <summary>
        /// Returns the DateTime of the sale with the highest SellNumber in this branch.
        /// </summary>
        public DateTime GetMaxDateTimeFromSell()
        {
            DateTime lastDateTime;
            using (SqlConnection connection = new SqlConnection(this.ConnectionString))
            {
                SqlCommand command = connection.CreateCommand();
                SqlDataReader reader;
                // The current time is the fallback when the branch has no sales or the newest one
                // has a NULL DateTime.
                lastDateTime = DateTime.Now;
                connection.Open();
                command.CommandText = "SELECT TOP 1 Sell.DateTime FROM Sell WHERE Sell.BranchNumber = " + this.BranchNumber.ToString() + "ORDER BY Sell.SellNumber DESC";
                reader = command.ExecuteReader();
                // Reads at most one row. The time is taken only if a row exists and its value is
                // not NULL.
                if (reader.HasRows && (reader.Read() && !reader.IsDBNull(0)))
                {
                    lastDateTime = reader.GetDateTime(0);
                }
                reader.Close();
                connection.Close();
            }
            return lastDateTime;
        }

        /// <summary>
        /// Fills the price and VAT rate of the product's most recent purchase line, both before and
        /// after VAT. Both outputs stay 0 when no purchase is found.
        /// </summary>
        public void GetLastBuyPrice(long PNIn, out decimal LastBuyPriceBV, out decimal LastBuyPriceAV)
        {
            using (SqlConnection connection = new SqlConnection(this.ConnectionString))
            {
                SqlCommand command = connection.CreateCommand();
                SqlDataReader reader;
                decimal percentVat;
                percentVat = 0M;
                LastBuyPriceBV = 0M;
                LastBuyPriceAV = 0M;
                try
                {
                    connection.Open();
                    // Skips purchases whose Buy.Status is set. Orders by purchase time, then by
                    // purchase number, so the newest purchase comes first.
                    command.CommandText = "SELECT TOP 1 BuyStock.BuyPrice,BuyStock.BuyPercentVat FROM BuyStock LEFT OUTER JOIN Buy ON BuyStock.BuyNumber = Buy.BuyNumber AND BuyStock.BranchNumber = Buy.BranchNumber WHERE BuyStock.PN = " + PNIn.ToString() + " AND Buy.Status IS NULL  ORDER BY Buy.DateTime DESC, Buy.BuyNumber DESC ";
                    reader = command.ExecuteReader();
                    if (reader.Read())
                    {
                        LastBuyPriceBV = reader.GetDecimal(0);
                        percentVat = reader.GetDecimal(1);
                        // Adds VAT to the before-VAT price. Example: a price of 100 at 7 percent
                        // gives 100 × 107 / 100 = 107.
                        LastBuyPriceAV = LastBuyPriceBV * ((100M + percentVat) / 100M);
                    }
                    reader.Close();
                }
                catch (Exception exception)
                {
                    // Any database error is shown to the user here and not rethrown. The outputs
                    // keep whatever values they had reached by then.
                    MessageBox.Show(exception.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                connection.Close();
            }
        }

        /// <summary>
        /// Looks up the most recent sale line for this product and large unit to this customer. It
        /// copies that line's price, discounts and totals into the out parameters and returns true.
        /// It returns false with zero defaults when there is no such line or the query fails.
        /// </summary>
        public bool GetLastSellDPrice(long PNIn, string LUnitIn, long CustomerNumberIn, out decimal PriceBD, out decimal DiscountCash, out string DiscountPString, out decimal DiscountP, out decimal Price, out decimal SumPrice)
        {
            bool found;
            using (SqlConnection connection = new SqlConnection(this.ConnectionString))
            {
                SqlCommand command = connection.CreateCommand();
                SqlDataReader reader;
                int ordinal = 0;
                found = false;
                PriceBD = 0M;
                DiscountCash = 0M;
                DiscountP = 0M;
                // The default percent text uses the shop's decimal-places format, so an unfound
                // discount still displays like a stored one.
                DiscountPString = DiscountP.ToString(this.GetDecimalPlacesFormatString());
                Price = 0M;
                SumPrice = 0M;
                try
                {
                    connection.Open();
                    // Ignores sales with a status set. The newest sale comes first, and ties
                    // within a sale go to the highest pre-discount price.
                    command.CommandText = "SELECT TOP 1 SellD.PriceBD,SellD.DiscountCash,SellD.DiscountPString,SellD.DiscountP,SellD.Price,SellD.SumPrice FROM SellD LEFT OUTER JOIN Sell ON SellD.SellNumber = Sell.SellNumber  AND SellD.BranchNumber = Sell.BranchNumber WHERE SellD.PN = " + PNIn.ToString() + " AND SellD.LUnit = @LUnit AND Sell.CustomerNumber = " + CustomerNumberIn.ToString() + " AND Sell.Status IS NULL  ORDER BY Sell.DateTime DESC, SellD.PriceBD DESC";
                    command.Parameters.AddWithValue("@LUnit", LUnitIn ?? "");
                    reader = command.ExecuteReader();
                    if (reader.Read())
                    {
                        ordinal = reader.GetOrdinal("PriceBD");
                        PriceBD = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("DiscountCash");
                        DiscountCash = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("DiscountPString");
                        DiscountPString = reader.GetString(ordinal).TrimEnd();
                        ordinal = reader.GetOrdinal("DiscountP");
                        DiscountP = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("Price");
                        Price = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("SumPrice");
                        SumPrice = reader.GetDecimal(ordinal);
                        found = true;
                    }
                    reader.Close();
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                connection.Close();
            }
            return found;
        }

        public decimal GetStandardCost(long PNIn)
        {
            decimal standardCost;
            using (SqlConnection connection = new SqlConnection(this.ConnectionString))
            {
                SqlCommand command = connection.CreateCommand();
                SqlDataReader reader;
                standardCost = 0M;
                try
                {
                    connection.Open();
                    command.CommandText = "SELECT Product.StandardCost FROM Product WHERE Product.PN = " + PNIn.ToString();
                    reader = command.ExecuteReader();
                    if (reader.Read())
                    {
                        standardCost = reader.GetDecimal(0);
                    }
                    reader.Close();
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                connection.Close();
            }
            return standardCost;
        }

        /// <summary>
        /// Computes two totals for one sale, one without VAT and one with VAT. First it adds profit
        /// on stock lines from SellStock. Then it adds the discounted price of the sale's SellD
        /// lines of Type 2. Runs on the caller's command, which must have an open connection, and
        /// overwrites its CommandText.
        /// </summary>
        public void GetSellProfit(SqlCommand myCommandIn, long BranchNumberIn, long SellNumberIn, out decimal SumProfit, out decimal SumProfitVat)
        {
            SqlDataReader reader;
            int ordinal = 0;
            decimal number = 0M;
            decimal sellPriceVat = 0M;
            decimal profit = 0M;
            decimal profitVat = 0M;
            decimal sellPrice = 0M;
            decimal buyPrice = 0M;
            decimal buyPriceVat = 0M;
            decimal percentVat = 0M;
            decimal money = 0M;
            decimal priceBV = 0M;
            decimal totalPrice = 0M;
            long vatType = 0L;
            decimal discount = 0M;
            decimal discountPercent = 0M;
            SumProfit = 0M;
            SumProfitVat = 0M;
            // The VAT-inclusive buy and sell prices are computed in SQL as price × (percent / 100
            // + 1).
            myCommandIn.CommandText = "SELECT Number,SellPrice,SellPrice*((SellPercentVat/100)+1) AS 'SellPriceVat',BuyPrice,BuyPrice*((BuyPercentVat/100)+1) AS 'BuyPriceVat' FROM SellStock WHERE BranchNumber = " + BranchNumberIn.ToString() + " AND SellNumber = " + SellNumberIn.ToString();
            reader = myCommandIn.ExecuteReader();
            while (reader.Read())
            {
                ordinal = reader.GetOrdinal("Number");
                // Rounds the quantity to the shop's decimal places by formatting and then parsing
                // it back. For example, 1.2345 with two places becomes 1.23.
                number = Convert.ToDecimal(reader.GetDecimal(ordinal).ToString(this.GetDecimalPlacesFormatString()));
                ordinal = reader.GetOrdinal("SellPrice");
                sellPrice = reader.GetDecimal(ordinal);
                ordinal = reader.GetOrdinal("SellPriceVat");
                sellPriceVat = reader.GetDecimal(ordinal);
                ordinal = reader.GetOrdinal("BuyPrice");
                buyPrice = reader.GetDecimal(ordinal);
                ordinal = reader.GetOrdinal("BuyPriceVat");
                buyPriceVat = reader.GetDecimal(ordinal);
                // Profit per line is quantity times the price margin. Example: 2 × (15 − 10) = 10
                // without VAT.
                profit = number * (sellPrice - buyPrice);
                profitVat = number * (sellPriceVat - buyPriceVat);
                SumProfit += profit;
                SumProfitVat += profitVat;
            }
            reader.Close();
            // Joins the sale header to its Type 2 detail lines. Each row therefore carries the
            // header's Money, PriceBV, TotalPrice, VatType and VAT rate.
            myCommandIn.CommandText = "SELECT SellD.Number,SellD.Price AS 'Price',Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType FROM Sell  LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber  AND Sell.SellNumber = SellD.SellNumber WHERE  Sell.BranchNumber = " + BranchNumberIn.ToString() + " AND Sell.SellNumber = " + SellNumberIn.ToString() + " AND SellD.Type = 2";
            reader = myCommandIn.ExecuteReader();
            while (reader.Read())
            {
                ordinal = reader.GetOrdinal("Number");
                number = reader.GetDecimal(ordinal);
                ordinal = reader.GetOrdinal("Price");
                sellPrice = reader.GetDecimal(ordinal);
                ordinal = reader.GetOrdinal("PercentVat");
                percentVat = reader.GetDecimal(ordinal);
                ordinal = reader.GetOrdinal("Money");
                money = reader.GetDecimal(ordinal);
                ordinal = reader.GetOrdinal("PriceBV");
                priceBV = reader.GetDecimal(ordinal);
                ordinal = reader.GetOrdinal("TotalPrice");
                totalPrice = reader.GetDecimal(ordinal);
                ordinal = reader.GetOrdinal("VatType");
                vatType = reader.GetInt32(ordinal);
                // The bill-level discount is Money minus the before-VAT total when VatType is 0,
                // and Money minus TotalPrice otherwise.
                if (vatType == 0L)
                {
                    discount = money - priceBV;
                }
                else
                {
                    discount = money - totalPrice;
                }
                // Turns the discount into a percent of Money. When Money is 0, the percent is set
                // to 100, which reduces the line price to zero.
                if (money != 0M)
                {
                    discountPercent = 100M * discount / money;
                }
                else
                {
                    discountPercent = 100M;
                }
                // Here the line price is treated as before VAT. The discount is applied first and
                // then VAT is added. Example: Money 100 and PriceBV 90 give a 10 percent discount,
                // so price 50 becomes 45, and 45 at 7 percent VAT is 48.15.
                if (vatType == 0L)
                {
                    sellPrice *= (100M - discountPercent) / 100M;
                    sellPriceVat = sellPrice * ((100M + percentVat) / 100M);
                }
                else
                {
                    // Here the line price already includes VAT. Example: Money 200 and TotalPrice
                    // 180 give a 10 percent discount. Price 107 gives 96.3 with VAT. Without VAT
                    // it is 107 / 1.07 = 100, then 90 after the discount.
                    sellPriceVat = sellPrice * ((100M - discountPercent) / 100M);
                    sellPrice /= (100M + percentVat) / 100M;
                    sellPrice *= (100M - discountPercent) / 100M;
                }
                // Adds quantity times the discounted price to both sums.
                SumProfit += number * sellPrice;
                SumProfitVat += number * sellPriceVat;
            }
            reader.Close();
        }

        /// <summary>
        /// Sends the open command to the drawer type set in m_strDrawerDevice. Names com1 to com15
        /// go to the serial-port handler with the port name. A name that matches no case does
        /// nothing.
        /// </summary>
        public void OpenDrawer()
        {
            // Values are compared exactly, so the case must match. For example, "COM1" matches
            // nothing.
            switch (m_strDrawerDevice)
            {
                case "typecom1":
                    this.OpenDrawerCom1SendDosCommand();
                    break;
                case "com1":
                case "com2":
                case "com3":
                case "com4":
                case "com5":
                case "com6":
                case "com7":
                case "com8":
                case "com9":
                case "com10":
                case "com11":
                case "com12":
                case "com13":
                case "com14":
                case "com15":
                    this.OpenDrawerComPort(m_strDrawerDevice);
                    break;
                case "posiflex4105":
                    this.OpenDrawerPosiflex4105();
                    break;
                case "epsontmt81":
                    this.OpenDrawerFromEpsonTMT81();
                    break;
            }
        }

        /// <summary>
        /// Opens the cash drawer for making change, once the permission check passes. It logs a
        /// Drawer row inside a transaction and opens the drawer only after that row is committed.
        /// </summary>
        public void OpenDrawerAndRecordToDatabase(long LogInOfficerNumber)
        {
            decimal accessValue;
            using (SqlConnection connection = new SqlConnection(this.ConnectionString))
            {
                SqlCommand command = connection.CreateCommand();
                SqlTransaction transaction = null;
                SqlDataReader reader;
                string errorMessage = "";
                bool isOk = true;
                bool accessAllowFromUser = false;
                bool canOpen = false;
                connection.Open();
                // When the current user already holds the OpenDrawerForExchangeMoney right, no
                // prompt is shown.
                accessAllowFromUser = this.GetAccessLevelAllow("OpenDrawerForExchangeMoney");
                if (accessAllowFromUser)
                {
                    canOpen = true;
                }
                else
                {
                    // Otherwise another user must log in through the confirmation form.
                    fConfirmUserNamePassword confirmForm = new fConfirmUserNamePassword {
                        myClass = this,
                        Text = "Enter Log in for Open Drawer"
                    };
                    accessValue = 0M;
                    if (confirmForm.ShowDialog() == DialogResult.OK)
                    {
                        // The officer who logs in here replaces the passed-in number. That officer
                        // is recorded as creator and updater in the Drawer row.
                        LogInOfficerNumber = confirmForm.m_lLoginONumberReturn;
                        // Officer number 1 is accepted without reading AccessLevel.
                        if (LogInOfficerNumber != 1L)
                        {
                            command.CommandText = "SELECT AccessLevel.AccessValue FROM AccessLevel WHERE AccessLevel.AccessKey = 'OpenDrawerForExchangeMoney' AND AccessLevel.OfficerNumber = " + LogInOfficerNumber.ToString();
                            reader = command.ExecuteReader();
                            if (reader.Read())
                            {
                                accessValue = reader.GetDecimal(0);
                            }
                            reader.Close();
                            // The right is granted only if the stored value equals the one
                            // CalAccessValue computes. A missing row leaves the stored value at 0,
                            // which passes only if the computed value is also 0.
                            if (this.CalAccessValue(LogInOfficerNumber, "OpenDrawerForExchangeMoney") == accessValue)
                            {
                                canOpen = true;
                            }
                            else
                            {
                                isOk = false;
                                errorMessage = "ขออภัย User นี้ไม่มีสิทธิ์เปิดลิ้นชักเก็บเงินเพื่อแลกเงิน !";
                            }
                        }
                        else
                        {
                            canOpen = true;
                        }
                    }
                    else
                    {
                        // Cancelling the login form ends the method quietly, with no row written
                        // and no message.
                        canOpen = false;
                    }
                }
                if (canOpen)
                {
                    long drawerNumber = 0L;
                    decimal balance;
                    balance = 0M;
                    try
                    {
                        // The read of the last drawer row and the insert share one transaction.
                        // The new row's number and balance are therefore based on the row just
                        // read.
                        transaction = connection.BeginTransaction();
                        command.Transaction = transaction;
                        command.CommandText = "SELECT TOP 1 Drawer.DrawerNumber,Drawer.Balance FROM Drawer WHERE Drawer.BranchNumber=" + this.BranchNumber.ToString() + " AND Drawer.ClientNumber=" + this.m_lClientNumber.ToString() + " ORDER BY DrawerNumber DESC";
                        reader = command.ExecuteReader();
                        drawerNumber = 0L;
                        balance = 0M;
                        // With no earlier drawer row for this branch and client, the number starts
                        // from 0 and the balance is 0.
                        if (reader.Read())
                        {
                            drawerNumber = reader.GetInt32(0);
                            balance = reader.GetDecimal(1);
                        }
                        reader.Close();
                        // The next drawer number is the latest one plus 1. For example, a latest
                        // number of 41 gives 42.
                        drawerNumber += 1L;
                        // Records an OpenType 6 entry with every money column at zero. The
                        // previous balance is carried forward unchanged, formatted to the shop's
                        // decimal places.
                        command.CommandText = "INSERT INTO Drawer(BranchNumber,ClientNumber,DrawerNumber,OpenType,Price,CashReceive,CashReturn,MoneyIn,MoneyOut,Balance,DateTime,CONumber,UONumber,CTime,UTime)  VALUES(" + this.BranchNumber.ToString() + "," + this.m_lClientNumber.ToString() + "," + drawerNumber.ToString() + ",6,0,0,0,0,0," + balance.ToString(this.GetDecimalPlacesFormatString()) + ",GetDate()," + LogInOfficerNumber.ToString() + "," + LogInOfficerNumber.ToString() + ",GetDate(),GetDate())";
                        command.ExecuteNonQuery();
                    }
                    catch (Exception exception)
                    {
                        isOk = false;
                        errorMessage = exception.Message;
                    }
                    // The drawer is opened only after the commit succeeds, so a failed log write
                    // never opens it.
                    if (isOk)
                    {
                        transaction.Commit();
                        transaction = null;
                        this.OpenDrawer();
                    }
                    else if (transaction != null)
                    {
                        // Disposing the uncommitted transaction discards the insert.
                        transaction.Dispose();
                        transaction = null;
                    }
                }
                connection.Close();
                // Errors are shown only after the connection is closed. This covers both a failed
                // permission check and a database error.
                if (!isOk && (errorMessage != ""))
                {
                    MessageBox.Show(errorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Sends text to the customer display chosen by m_iCustomerDisplayMode. Mode 1 writes two
        /// text lines to a serial display. Mode 2 writes a number and a mode byte to an LED display
        /// at 2400 baud. Mode 3 fills the labels of the secondary-screen form. Any other mode does
        /// nothing. Serial failures are absorbed: each step runs only while isOk is still true.
        /// </summary>
        public void ShowCustomerDisplay(int ShowType, string Line1, string Line2, decimal Number, decimal PricePerUnit, decimal TotalPrice, decimal LED8NNumber, decimal LED8NMode)
        {
            bool isOk;
            SerialPort port;
            byte[] buffer;
            string displayText;
            // Mode 2 is handled inside this branch and mode 1 in the else. Mode 3 passes through
            // this branch with nothing done and is handled by the form block after both.
            if (this.m_iCustomerDisplayMode != 1)
            {
                if (this.m_iCustomerDisplayMode == 2)
                {
                    isOk = true;
                    buffer = new byte[20];
                    port = null;
                    displayText = "";
                    if (isOk)
                    {
                        try
                        {
                            // The LED display is opened at 2400 baud. The mode 1 display below
                            // uses the SerialPort default settings.
                            port = new SerialPort(this.strCustomerDisplayPort, 2400);
                        }
                        catch
                        {
                            isOk = false;
                        }
                    }
                    if (isOk)
                    {
                        try
                        {
                            port.Open();
                        }
                        catch
                        {
                            isOk = false;
                        }
                    }
                    if (isOk)
                    {
                        // Three fixed header bytes come first, then the number with two decimals
                        // as one byte per character. For example, 12.5 is sent as the five
                        // characters of "12.50".
                        buffer[0] = 27;
                        buffer[1] = 81;
                        buffer[2] = 65;
                        displayText = LED8NNumber.ToString("#0.00");
                        for (int i = 0; i < displayText.Length; i++)
                        {
                            buffer[3 + i] = Convert.ToByte(displayText[i]);
                        }
                        // A byte value of 13 ends the number, so the write length is 3 + text
                        // length + 1.
                        buffer[3 + displayText.Length] = 13;
                        try
                        {
                            port.Write(buffer, 0, 3 + displayText.Length + 1);
                        }
                        catch
                        {
                            isOk = false;
                        }
                    }
                    if (isOk)
                    {
                        buffer[0] = 27;
                        buffer[1] = 115;
                        // The mode is sent as 48 plus LED8NMode. For example, mode 2 sends byte
                        // 50.
                        buffer[2] = (byte) (48M + LED8NMode);
                        try
                        {
                            port.Write(buffer, 0, 3);
                        }
                        catch
                        {
                            isOk = false;
                        }
                    }
                    // Closing is tried even after an earlier failure, and any error it raises is
                    // ignored.
                    try
                    {
                        port.Close();
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                // Serial text display (mode 1). The screen is cleared first, then the output
                // depends on ShowType: 0 writes Line1 and Line2, while 1 and 2 write Line1 and a
                // quantity × price line with the total.
                isOk = true;
                port = null;
                buffer = new byte[5];
                displayText = "";
                string priceText = "";
                if (isOk)
                {
                    try
                    {
                        port = new SerialPort(this.strCustomerDisplayPort);
                    }
                    catch
                    {
                        isOk = false;
                    }
                }
                if (isOk)
                {
                    try
                    {
                        port.Open();
                    }
                    catch
                    {
                        isOk = false;
                    }
                }
                if (isOk)
                {
                    try
                    {
                        // A byte of value 12 is written before any text.
                        buffer[0] = 12;
                        port.Write(buffer, 0, 1);
                        if (ShowType == 0)
                        {
                            // Lines of max − 1 characters or more are cut to max − 1 characters.
                            // With a width of 20, a 25-character name shows its first 19
                            // characters.
                            if (Line1.Length >= (this.iCustomerDisplayMaxCharPerLine - 1))
                            {
                                Line1 = Line1.Substring(0, this.iCustomerDisplayMaxCharPerLine - 1);
                            }
                            port.Write(Line1);
                            buffer[0] = 10;
                            port.Write(buffer, 0, 1);
                            buffer[0] = 8;
                            for (int i = 0; i < Line1.Length; i++)
                            {
                                port.Write(buffer, 0, 1);
                            }
                            if (Line2.Length >= (this.iCustomerDisplayMaxCharPerLine - 1))
                            {
                                Line2 = Line2.Substring(0, this.iCustomerDisplayMaxCharPerLine - 1);
                            }
                            port.Write(Line2);
                        }
                        else if (ShowType == 1)
                        {
                            // ShowType 1 truncates Line1 into displayText, so the original Line1
                            // is left unchanged for the mode 3 block that follows.
                            if (Line1.Length >= (this.iCustomerDisplayMaxCharPerLine - 1))
                            {
                                displayText = Line1.Substring(0, this.iCustomerDisplayMaxCharPerLine - 1);
                            }
                            else
                            {
                                displayText = Line1;
                            }
                            port.Write(displayText);
                            buffer[0] = 10;
                            port.Write(buffer, 0, 1);
                            buffer[0] = 8;
                            for (int i = 0; i < displayText.Length; i++)
                            {
                                port.Write(buffer, 0, 1);
                            }
                            // Builds the second line as quantity × unit price, pads it to the
                            // display width, and right-aligns the bracketed total over it. Example
                            // with width 20: Number 2, price 15.5 and total 31 give "2x15.50"
                            // padded to 20, then its first 13 characters plus "[31.00]".
                            displayText = Number.ToString("#0") + "x" + PricePerUnit.ToString("#0.00");
                            while (displayText.Length < this.iCustomerDisplayMaxCharPerLine)
                            {
                                displayText = displayText + " ";
                            }
                            priceText = "[" + TotalPrice.ToString("#,##0.00") + "]";
                            displayText = displayText.Substring(0, this.iCustomerDisplayMaxCharPerLine - priceText.Length) + priceText;
                            port.Write(displayText);
                        }
                        else if (ShowType == 2)
                        {
                            // ShowType 2 performs exactly the same steps as ShowType 1.
                            if (Line1.Length >= (this.iCustomerDisplayMaxCharPerLine - 1))
                            {
                                displayText = Line1.Substring(0, this.iCustomerDisplayMaxCharPerLine - 1);
                            }
                            else
                            {
                                displayText = Line1;
                            }
                            port.Write(displayText);
                            buffer[0] = 10;
                            port.Write(buffer, 0, 1);
                            buffer[0] = 8;
                            for (int i = 0; i < displayText.Length; i++)
                            {
                                port.Write(buffer, 0, 1);
                            }
                            displayText = Number.ToString("#0") + "x" + PricePerUnit.ToString("#0.00");
                            while (displayText.Length < this.iCustomerDisplayMaxCharPerLine)
                            {
                                displayText = displayText + " ";
                            }
                            priceText = "[" + TotalPrice.ToString("#,##0.00") + "]";
                            displayText = displayText.Substring(0, this.iCustomerDisplayMaxCharPerLine - priceText.Length) + priceText;
                            port.Write(displayText);
                        }
                    }
                    catch
                    {
                        isOk = false;
                    }
                }
                // The empty catch also covers the case where the port was never created and is
                // still null.
                try
                {
                    port.Close();
                }
                catch
                {
                }
            }
            // Mode 3 fills the secondary-screen form, but only once it has been created by
            // StartSecondaryScreenCustomerDisplay. Any error while drawing is ignored.
            if ((this.m_iCustomerDisplayMode == 3) && (this.m_fCustomerDisplayForm != null))
            {
                Graphics graphics = null;
                Font font = null;
                string line2Text = "";
                decimal lineTotal = 0M;
                try
                {
                    graphics = this.m_fCustomerDisplayForm.lbLine1.CreateGraphics();
                    // Each label's font is sized by GetFitFontSize so the text fits 90 percent of
                    // the label's width. The size is capped by the form's maximum font size for
                    // that line.
                    font = this.GetFitFontSize(graphics, this.m_fCustomerDisplayForm.lbLine1.Width * 0.9f, this.m_fCustomerDisplayForm.lbLine1.Height, Line1, this.m_fCustomerDisplayForm.lbLine1.Font, this.m_fCustomerDisplayForm.m_fMaxFontSizeLine);
                    this.m_fCustomerDisplayForm.lbLine1.Font = font;
                    this.m_fCustomerDisplayForm.lbLine1.Text = Line1;
                    if (Line2 != "")
                    {
                        line2Text = Line2;
                    }
                    else if (Number > 0M)
                    {
                        if (this.IsInteger(Number))
                        {
                            line2Text = Number.ToString("#0");
                        }
                        else
                        {
                            line2Text = Number.ToString(this.GetDecimalPlacesFormatStringWithComma());
                        }
                        line2Text = line2Text + " x " + PricePerUnit.ToString("#,##0.00");
                        // The line total is computed here and not taken from TotalPrice. Example:
                        // 1.5 × 12.5 gives "1.50 x 12.50 = 18.75", with the quantity formatted by
                        // the shop's decimal-places format.
                        lineTotal = Number * PricePerUnit;
                        line2Text = line2Text + " = " + lineTotal.ToString("#,##0.00");
                    }
                    font = this.GetFitFontSize(graphics, this.m_fCustomerDisplayForm.lbLine2.Width * 0.9f, this.m_fCustomerDisplayForm.lbLine2.Height, line2Text, this.m_fCustomerDisplayForm.lbLine2.Font, this.m_fCustomerDisplayForm.m_fMaxFontSizeLine);
                    this.m_fCustomerDisplayForm.lbLine2.Font = font;
                    this.m_fCustomerDisplayForm.lbLine2.Text = line2Text;
                    font = this.GetFitFontSize(graphics, this.m_fCustomerDisplayForm.lbTotalPrice.Width * 0.9f, this.m_fCustomerDisplayForm.lbTotalPrice.Height, TotalPrice.ToString("#,##0.00"), this.m_fCustomerDisplayForm.lbTotalPrice.Font, this.m_fCustomerDisplayForm.m_fMaxFontSizeTotalPrice);
                    this.m_fCustomerDisplayForm.lbTotalPrice.Font = font;
                    this.m_fCustomerDisplayForm.lbTotalPrice.Text = TotalPrice.ToString("#,##0.00");
                    // With secondary screen option 2, the form's product grid columns are also
                    // resized to fit.
                    if (this.m_iSecondaryScreenOption == 2)
                    {
                        this.m_fCustomerDisplayForm.dtGProduct.AutoSizeColumns();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Shows the customer-display form on a second monitor when more than one screen is
        /// attached. With a single screen, it closes any existing form.
        /// </summary>
        public void StartSecondaryScreenCustomerDisplay()
        {
            if (Screen.AllScreens.Length > 1)
            {
                if (this.m_fCustomerDisplayForm == null)
                {
                    this.m_fCustomerDisplayForm = new fCustomerDisplay();
                    this.m_fCustomerDisplayForm.myClass = this;
                    this.m_fCustomerDisplayForm.Show();
                    // A new form starts with the welcome text (ShowType 0) and all amounts zero.
                    // This call also drives the serial display if a serial mode is set.
                    this.ShowCustomerDisplay(0, this.strCustomerDisplayWelcomeText, "", 0M, 0M, 0M, 0M, 0M);
                }
                else
                {
                    // If the form already exists, it only reapplies the secondary screen option.
                    this.m_fCustomerDisplayForm.SetSecondaryScreenOption();
                }
            }
            else
            {
                // Closing when only one screen remains also clears the field, so a later call can
                // create a new form.
                this.CloseSecondaryScreenCustomerDisplay();
            }
        }

        /// <summary>
        /// Closes and disposes the form, and does nothing when no form exists.
        /// </summary>
        public void CloseSecondaryScreenCustomerDisplay()
        {
            if (this.m_fCustomerDisplayForm != null)
            {
                this.m_fCustomerDisplayForm.Close();
                this.m_fCustomerDisplayForm.Dispose();
                // Setting the field to null stops ShowCustomerDisplay from drawing on the disposed
                // form and lets Start create a new one.
                this.m_fCustomerDisplayForm = null;
            }
        }

        /// <summary>
        /// Derives the access value that a valid AccessLevel row must hold for this officer and
        /// key. It steps through the key characters with a rotating add, subtract, multiply and
        /// divide, and the officer number rises by one at each step. Example: officer 1 with key
        /// "AB" gives 1 + 65 = 66, then 66 − (2 + 66) = −2, so the result is −2.00.
        /// </summary>
        public decimal CalAccessValue(long OfficerID, string KeyIn)
        {
            string key = "";
            decimal accessValue = 0M;
            long code = 0L;
            key = KeyIn;
            for (int i = 0; i < key.Length; i++)
            {
                // Each character is used by its numeric code, added to the current officer number.
                code = OfficerID + key[i];
                if (i % 4 == 0)
                {
                    accessValue += code;
                }
                else if (i % 4 == 1)
                {
                    accessValue -= code;
                }
                else if (i % 4 == 2)
                {
                    accessValue *= code;
                }
                else if (i % 4 == 3)
                {
                    // A zero divisor is replaced with 1, so the division step cannot fail.
                    if (code == 0L)
                    {
                        code = 1L;
                    }
                    accessValue /= code;
                }
                OfficerID += 1L;
            }
            // Rounds to two decimals by formatting and parsing again. The stored AccessValue is
            // compared to this rounded value.
            accessValue = Convert.ToDecimal(accessValue.ToString("#0.00"));
            return accessValue;
        }

        /// <summary>
        /// Returns true only when the officer has an AccessLevel row for the key and its value
        /// equals CalAccessValue. A missing row or any connection or query error gives false.
        /// </summary>
        public bool CheckOfficerAccessLevel(long OfficerIDIn, string KeyIn)
        {
            bool allowed;
            using (SqlConnection connection = new SqlConnection(this.ConnectionString))
            {
                SqlCommand command = connection.CreateCommand();
                SqlDataReader reader = null;
                bool isOk = true;
                string errorMessage = "";
                decimal accessValue = 0M;
                bool isAllowed = false;
                if (isOk)
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception exception)
                    {
                        isOk = false;
                        errorMessage = exception.Message;
                    }
                }
                if (isOk)
                {
                    try
                    {
                        command.CommandText = "SELECT AccessLevel.AccessValue FROM AccessLevel WHERE  AccessLevel.OfficerNumber = " + OfficerIDIn.ToString() + " AND AccessLevel.AccessKey = @AccessKey";
                        // The key is passed as a parameter, and a null key is searched as empty.
                        // CalAccessValue still receives the original KeyIn.
                        command.Parameters.AddWithValue("@AccessKey", KeyIn ?? "");
                        reader = command.ExecuteReader();
                        if (reader.Read())
                        {
                            accessValue = reader.GetDecimal(0);
                            // Only the first matching row is checked.
                            if (this.CalAccessValue(OfficerIDIn, KeyIn) == accessValue)
                            {
                                isAllowed = true;
                            }
                        }
                        reader.Close();
                    }
                    catch (Exception exception)
                    {
                        isOk = false;
                        errorMessage = exception.Message;
                    }
                }
                // The connection is closed before returning, including when opening it failed.
                connection.Close();
                allowed = isAllowed;
            }
            return allowed;
        }
    }
}

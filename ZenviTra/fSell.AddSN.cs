/*
 * Adds one serial-numbered unit, scanned into tbAutoInput, to the bill kept in the form's SellD,
 * Product and SellSN tables. The method builds the product's price set from SQL Server, where an
 * active price-list row replaces the base prices and a volume row replaces the quantity
 * thresholds. It then runs a chain of checks, each guarded by bProcessOK so that the first failure
 * sets ErrorMessage and skips the rest: whole units only, no duplicate serial, enough branch
 * stock. Next it settles the discount: member level first, then customer price, then the
 * line-discount box. After that it either merges the unit into an existing bill line or appends
 * matching rows to SellD and Product under a new Item number. Last, it records the serial against
 * that Item, refreshes totals and the customer display, and resets the input boxes for the next
 * scan.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using System.Data.SqlTypes;
using Dundas.Charting.WinControl;
using Microsoft.DirectX.AudioVideoPlayback;
using Microsoft.DirectX;
using Microsoft.Office.Interop.Excel;
using Microsoft.Win32;

namespace ZenviTra
{
    public partial class fSell : System.Windows.Forms.Form
    {

        /// <summary>
        /// Adds one scanned serial-numbered unit to the current bill. It returns false with
        /// ErrorMessage set when the product allows decimal quantities, the serial is already on
        /// the bill, stock is short, or a merge target is missing. On every path it reads the
        /// serial from tbAutoInput.Text and the connection string from myClass. The connection is
        /// opened here and closed at the end of the method, also when an exception leaves it.
        /// </summary>
        private bool AddSNToPreSellD(Int64 PNIn, Int64 ProductColorIDIn, String ProductColorNameIn, out String ErrorMessage)
        {
            // One connection and one command serve every query in the method; the single reader
            // variable is reused so the finally block can close whichever reader was opened last.
            String m_ConnectionString = myClass.ConnectionString;
            System.Data.SqlClient.SqlConnection myConnection = new System.Data.SqlClient.SqlConnection(m_ConnectionString);
            System.Data.SqlClient.SqlCommand mySqlCommand = myConnection.CreateCommand();
            System.Data.SqlClient.SqlDataReader myDataReader = null;

            DateTime DateTimeNowLocal = DateTime.Now;

            long PN = 0;
            // Serial-numbered units are always one small unit per sale unit here; this value is
            // written unchanged into both new rows.
            decimal NumSPerLUnit = 1;
            int Item = 1;
            decimal NumStock = 0;
            decimal NumStockNS = 0;
            decimal NumStockS = 0;
            decimal NumberLUnit = 0;
            decimal Number = 0;
            String ProductCode = "";
            String Barcode = "";
            String Name = "";
            String ProductColorName = "";
            String ProductSizeName = "";
            String LUnit = "";
            decimal Price1 = 0;
            decimal Price2 = 0;
            decimal Price3 = 0;
            decimal Price4 = 0;
            decimal Price5 = 0;
            decimal MinPrice = 0;
            decimal NumPrice2 = 0;
            decimal NumPrice3 = 0;
            decimal NumPrice4 = 0;
            decimal NumPrice5 = 0;
            long GroupID = 0;
            long BrandID = 0;
            long CustomerNumberForQuery = 0;
            decimal Price = 0;
            decimal SellPrice = 0;
            decimal SumPrice = 0;
            decimal PriceItem = 0;
            decimal DiscountCash = 0;
            bool AllowDecimal = false;
            String PicName = "";
            decimal MDiscountP = 0;
            string MDiscountString = "0.00";

            DataRow[] DataRowFindTemp = null;
            DataRow DataRowNew2 = null;

            bool bProcessOK = true;

            int iRowNumberPreSellD = 0;

            // Starts at zero, so a member discount is adopted only when it is greater than zero;
            // later steps overwrite it from the customer price, the line box or the stored
            // discount string.
            decimal MinMDiscountP = 0;

            decimal LastBuyPriceBefDisCountVat = 0;
            decimal LastBuyPriceAftDisCountVat = 0;

            long VolumeID = 0;

            int SumIsSame = 0;
            bool ActiveMin = false;
            decimal MinNumber = 0;

            bool VatStatus = true;
            bool CanCollectPoint = false;
            decimal PointPerSUnit = 0;
            // -1 is the marker for "no customer-specific price"; it is tested before pricing a new
            // line and before using last-sell-price history, and it is stored as is in the Product
            // row.
            decimal CustomerPrice = -1;

            // The default discount string is zero written in the configured decimal format,
            // because DiscountCash is still 0 at this point.
            string DiscountPString = DiscountCash.ToString(myClass.GetDecimalPlacesFormatString());

            // A customer number of zero or less skips the customer price lookup; last-sell-price
            // history further requires a number above 1.
            CustomerNumberForQuery = lCustomerNumber;

            myConnection.Open();
            try
            {

            PN = (Int64)PNIn;
            ErrorMessage = "";

            // The next Item number is the highest Item already in SellD plus one; for example,
            // items 1, 2 and 5 give 6, and an empty bill gives 1. It is replaced by the target
            // line's Item when the unit is merged.
            DataRowFindTemp = SellDDataSet.Tables["SellD"].Select("", "Item DESC");
            Item = 1;
            if (DataRowFindTemp.Length > 0)
            {
                Item = 1 + (System.Convert.ToInt32(DataRowFindTemp[0]["Item"]));
            }

            // The LEFT joins keep the product row when color, size or price-list data is missing,
            // and return NULLs in their columns instead. A ProductPriceD row joins only when it
            // belongs to the active price list iProductPriceID, has the product's SUnit as its
            // unit, and has a NULL Status.
            mySqlCommand.CommandText =
            "SELECT " +
            "RTRIM(Product.ProductCode) AS 'ProductCode'," +
            "RTRIM(Product.Barcode) AS 'Barcode'," +
            "RTRIM(Product.Name) AS 'ProductName'," +
            "RTRIM(ProductColor.Name) AS 'ProductColorName'," +
            "RTRIM(ProductSize.Name) AS 'ProductSizeName'," +
            "RTRIM(Product.SUnit) AS 'SUnit'," +
            "Product.Price1," +
            "Product.Price2," +
            "Product.Price3," +
            "Product.Price4," +
            "Product.Price5," +
            "Product.MinPrice," +
            "Product.NumPrice2," +
            "Product.NumPrice3," +
            "Product.NumPrice4," +
            "Product.NumPrice5," +
            "Product.VolumeID," +

            "ProductPriceD.Price1 AS 'GroupPrice1'," +
            "ProductPriceD.Price2 AS 'GroupPrice2'," +
            "ProductPriceD.Price3 AS 'GroupPrice3'," +
            "ProductPriceD.Price4 AS 'GroupPrice4'," +
            "ProductPriceD.Price5 AS 'GroupPrice5'," +
            "ProductPriceD.MinPrice AS 'GroupMinPrice'," +
            "ProductPriceD.NumPrice2 AS 'GroupNumPrice2'," +
            "ProductPriceD.NumPrice3 AS 'GroupNumPrice3'," +
            "ProductPriceD.NumPrice4 AS 'GroupNumPrice4'," +
            "ProductPriceD.NumPrice5 AS 'GroupNumPrice5'," +
            "ProductPriceD.VolumeID AS 'ProductPriceVolumeID'," +

            "RTRIM(Product.MDiscountP1String) AS 'MDiscountP1String'," +
            "RTRIM(Product.MDiscountP2String) AS 'MDiscountP2String'," +
            "RTRIM(Product.MDiscountP3String) AS 'MDiscountP3String'," +

            "Product.GroupID," +
            "Product.BrandID," +
            "CAST (Product.VatStatus AS BIT) AS 'VatStatus'," +
            "CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint'," +
            "Product.Point," +
            "CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal'," +
            "RTRIM(Product.PicName) AS 'PicName' " +

            "FROM Product " +
            "LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID " +
            "LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID " +
            "LEFT OUTER JOIN ProductPriceD ON Product.PN = ProductPriceD.PN  " +
            "AND Product.SUnit = ProductPriceD.Unit  AND ProductPriceD.ID = " + iProductPriceID.ToString() + "  AND ProductPriceD.Status IS NULL " +

            "WHERE Product.PN=" + PN.ToString();


            // If no product row comes back, every local keeps its initial value: empty name, zero
            // prices and AllowDecimal false. If several rows come back, the values of the last row
            // read are the ones kept.
            myDataReader = mySqlCommand.ExecuteReader();
            while (myDataReader.Read())
            {
                // iRowNumberPreSellD is only a scratch variable that holds each column's ordinal
                // before that column is read.
                iRowNumberPreSellD = myDataReader.GetOrdinal("ProductCode");
                ProductCode = "";
                if (!myDataReader.IsDBNull(iRowNumberPreSellD))
                {
                    ProductCode = myDataReader.GetString(iRowNumberPreSellD).TrimEnd();
                }

                iRowNumberPreSellD = myDataReader.GetOrdinal("Barcode");
                Barcode = "";
                if (!myDataReader.IsDBNull(iRowNumberPreSellD))
                {
                    Barcode = myDataReader.GetString(iRowNumberPreSellD).TrimEnd();
                }

                iRowNumberPreSellD = myDataReader.GetOrdinal("ProductName");
                // Product name and SUnit are read without a DBNull test, so both columns must be
                // non-null for this read to succeed.
                Name = myDataReader.GetString(iRowNumberPreSellD).TrimEnd();

                iRowNumberPreSellD = myDataReader.GetOrdinal("ProductColorName");
                if (!myDataReader.IsDBNull(iRowNumberPreSellD))
                {
                    ProductColorName = myDataReader.GetString(iRowNumberPreSellD).TrimEnd();
                }
                else
                {
                    ProductColorName = "";
                }

                iRowNumberPreSellD = myDataReader.GetOrdinal("ProductSizeName");
                if (!myDataReader.IsDBNull(iRowNumberPreSellD))
                {
                    ProductSizeName = myDataReader.GetString(iRowNumberPreSellD).TrimEnd();
                }
                else
                {
                    ProductSizeName = "";
                }

                iRowNumberPreSellD = myDataReader.GetOrdinal("SUnit");
                LUnit = myDataReader.GetString(iRowNumberPreSellD).TrimEnd();

                // A NULL GroupPrice1 means no price-list row joined, so all five prices, the
                // minimum price and the thresholds come from Product; otherwise the whole set
                // comes from ProductPriceD. For example, a base Price1 of 100 and a list Price1 of
                // 90 gives 90.
                iRowNumberPreSellD = myDataReader.GetOrdinal("GroupPrice1");
                if (myDataReader.IsDBNull(iRowNumberPreSellD))
                {
                    iRowNumberPreSellD = myDataReader.GetOrdinal("Price1");
                    Price1 = myDataReader.GetDecimal(iRowNumberPreSellD);
                    iRowNumberPreSellD = myDataReader.GetOrdinal("Price2");
                    Price2 = myDataReader.GetDecimal(iRowNumberPreSellD);
                    iRowNumberPreSellD = myDataReader.GetOrdinal("Price3");
                    Price3 = myDataReader.GetDecimal(iRowNumberPreSellD);
                    iRowNumberPreSellD = myDataReader.GetOrdinal("Price4");
                    Price4 = myDataReader.GetDecimal(iRowNumberPreSellD);
                    iRowNumberPreSellD = myDataReader.GetOrdinal("Price5");
                    Price5 = myDataReader.GetDecimal(iRowNumberPreSellD);
                    iRowNumberPreSellD = myDataReader.GetOrdinal("MinPrice");
                    MinPrice = myDataReader.GetDecimal(iRowNumberPreSellD);
                    iRowNumberPreSellD = myDataReader.GetOrdinal("NumPrice2");
                    NumPrice2 = myDataReader.GetDecimal(iRowNumberPreSellD);
                    iRowNumberPreSellD = myDataReader.GetOrdinal("NumPrice3");
                    NumPrice3 = myDataReader.GetDecimal(iRowNumberPreSellD);
                    iRowNumberPreSellD = myDataReader.GetOrdinal("NumPrice4");
                    NumPrice4 = myDataReader.GetDecimal(iRowNumberPreSellD);
                    iRowNumberPreSellD = myDataReader.GetOrdinal("NumPrice5");
                    NumPrice5 = myDataReader.GetDecimal(iRowNumberPreSellD);
                    // VolumeID is read as a 32-bit value into a long; zero means the product has
                    // no volume-price row to look up.
                    iRowNumberPreSellD = myDataReader.GetOrdinal("VolumeID");
                    if (!myDataReader.IsDBNull(iRowNumberPreSellD))
                    {
                        VolumeID = myDataReader.GetInt32(iRowNumberPreSellD);
                    }
                    else
                    {
                        VolumeID = 0;
                    }
                }
                else
                {
                    iRowNumberPreSellD = myDataReader.GetOrdinal("GroupPrice1");
                    Price1 = myDataReader.GetDecimal(iRowNumberPreSellD);
                    iRowNumberPreSellD = myDataReader.GetOrdinal("GroupPrice2");
                    Price2 = myDataReader.GetDecimal(iRowNumberPreSellD);
                    iRowNumberPreSellD = myDataReader.GetOrdinal("GroupPrice3");
                    Price3 = myDataReader.GetDecimal(iRowNumberPreSellD);
                    iRowNumberPreSellD = myDataReader.GetOrdinal("GroupPrice4");
                    Price4 = myDataReader.GetDecimal(iRowNumberPreSellD);
                    iRowNumberPreSellD = myDataReader.GetOrdinal("GroupPrice5");
                    Price5 = myDataReader.GetDecimal(iRowNumberPreSellD);
                    iRowNumberPreSellD = myDataReader.GetOrdinal("GroupMinPrice");
                    MinPrice = myDataReader.GetDecimal(iRowNumberPreSellD);
                    iRowNumberPreSellD = myDataReader.GetOrdinal("GroupNumPrice2");
                    NumPrice2 = myDataReader.GetDecimal(iRowNumberPreSellD);
                    iRowNumberPreSellD = myDataReader.GetOrdinal("GroupNumPrice3");
                    NumPrice3 = myDataReader.GetDecimal(iRowNumberPreSellD);
                    iRowNumberPreSellD = myDataReader.GetOrdinal("GroupNumPrice4");
                    NumPrice4 = myDataReader.GetDecimal(iRowNumberPreSellD);
                    iRowNumberPreSellD = myDataReader.GetOrdinal("GroupNumPrice5");
                    NumPrice5 = myDataReader.GetDecimal(iRowNumberPreSellD);
                    iRowNumberPreSellD = myDataReader.GetOrdinal("ProductPriceVolumeID");
                    if (!myDataReader.IsDBNull(iRowNumberPreSellD))
                    {
                        VolumeID = myDataReader.GetInt32(iRowNumberPreSellD);
                    }
                    else
                    {
                        VolumeID = 0;
                    }
                }

                // Levels 1 to 3 choose the matching per-product discount string; any other level
                // keeps the default "0.00".
                if (m_lMemberLevel == 1)
                {
                    iRowNumberPreSellD = myDataReader.GetOrdinal("MDiscountP1String");
                    MDiscountString = myDataReader.GetString(iRowNumberPreSellD).TrimEnd();
                }
                else if (m_lMemberLevel == 2)
                {
                    iRowNumberPreSellD = myDataReader.GetOrdinal("MDiscountP2String");
                    MDiscountString = myDataReader.GetString(iRowNumberPreSellD).TrimEnd();
                }
                else if (m_lMemberLevel == 3)
                {
                    iRowNumberPreSellD = myDataReader.GetOrdinal("MDiscountP3String");
                    MDiscountString = myDataReader.GetString(iRowNumberPreSellD).TrimEnd();
                }

                MDiscountP = myClass.GetRealDiscountPercentFromString(MDiscountString);

                iRowNumberPreSellD = myDataReader.GetOrdinal("GroupID");
                GroupID = myDataReader.GetInt32(iRowNumberPreSellD);

                iRowNumberPreSellD = myDataReader.GetOrdinal("BrandID");
                BrandID = myDataReader.GetInt32(iRowNumberPreSellD);

                // The SQL casts these flags to BIT so that GetBoolean can read them directly.
                iRowNumberPreSellD = myDataReader.GetOrdinal("VatStatus");
                VatStatus = myDataReader.GetBoolean(iRowNumberPreSellD);

                iRowNumberPreSellD = myDataReader.GetOrdinal("CanCollectPoint");
                CanCollectPoint = myDataReader.GetBoolean(iRowNumberPreSellD);

                iRowNumberPreSellD = myDataReader.GetOrdinal("Point");
                PointPerSUnit = myDataReader.GetDecimal(iRowNumberPreSellD);

                iRowNumberPreSellD = myDataReader.GetOrdinal("AllowDecimal");
                AllowDecimal = myDataReader.GetBoolean(iRowNumberPreSellD);

                iRowNumberPreSellD = myDataReader.GetOrdinal("PicName");
                if (!myDataReader.IsDBNull(iRowNumberPreSellD))
                {
                    PicName = myDataReader.GetString(iRowNumberPreSellD).TrimEnd();
                }
                else
                {
                    PicName = "";
                }
            }
            // The reader must be closed before mySqlCommand runs its next query on the same
            // connection.
            myDataReader.Close();

            // bProcessOK is still true here; the guard keeps the block in line with the chain of
            // checks that follows.
            if (bProcessOK)
            {
                // The volume row replaces only the four quantity thresholds, and the prices are
                // kept; if no ProductVolume row matches, the product or price-list thresholds stay
                // in place.
                if (VolumeID > 0)
                {
                    mySqlCommand.CommandText =
                    "SELECT " +
                    "ProductVolume.NumPrice2," +
                    "ProductVolume.NumPrice3," +
                    "ProductVolume.NumPrice4," +
                    "ProductVolume.NumPrice5 " +
                    "FROM ProductVolume " +
                    " WHERE ProductVolume.ID = " + VolumeID.ToString();
                    myDataReader = mySqlCommand.ExecuteReader();

                    if (myDataReader.Read())
                    {
                        iRowNumberPreSellD = myDataReader.GetOrdinal("NumPrice2");
                        NumPrice2 = myDataReader.GetDecimal(iRowNumberPreSellD);
                        iRowNumberPreSellD = myDataReader.GetOrdinal("NumPrice3");
                        NumPrice3 = myDataReader.GetDecimal(iRowNumberPreSellD);
                        iRowNumberPreSellD = myDataReader.GetOrdinal("NumPrice4");
                        NumPrice4 = myDataReader.GetDecimal(iRowNumberPreSellD);
                        iRowNumberPreSellD = myDataReader.GetOrdinal("NumPrice5");
                        NumPrice5 = myDataReader.GetDecimal(iRowNumberPreSellD);
                    }
                    myDataReader.Close();
                }
            }

             if (bProcessOK)
             {
                 // A serial identifies exactly one unit and each scan adds a quantity of 1, so a
                 // product that allows fractional quantities is refused here, with a message that
                 // names its PN and product name.
                 if (AllowDecimal == true)
                 {
                     bProcessOK = false;
                     ErrorMessage = "ไม่สามารถเพิ่มรายการได้ เนื่องจากสินค้าที่มี Serial Number" + "\n" +
                         "ต้องเป็นสินค้าที่ ไม่อนุญาติให้ขายเป็นจำนวนทศนิยม เท่านั้น" + "\n" +
                         "แต่ สินค้า PN = " + PN.ToString() + "\n" +
                         "ชื่อ = " + Name + "\n" +
                         "มีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ได้" + "\n" +
                         "ดังนั้นจึงไม่สามารถเพิ่มรายการได้!";
                 }
             }

             if (bProcessOK)
             {
                 // Quotes in the scanned text are doubled so they cannot end the DataTable filter
                 // literal. The match is limited to the same PN, so the same serial under another
                 // product passes this check.
                 DataRowFindTemp = SellSNDataSet.Tables["SellSN"].Select("PN=" + PN.ToString() + " AND SN='" + tbAutoInput.Text.Replace("'", "''") + "'");
                 if (DataRowFindTemp.Length > 0)
                 {
                     bProcessOK = false;
                     ErrorMessage = "ไม่สามารถเพิ่ม Serial Number ได้ เนื่องจาก" + "\n" +
                         "Serial Number='" + tbAutoInput.Text + "'" + "\n" +
                         "ของสินค้า = '" + Name + "'"+ "\n" +
                         "มีอยู่ในรายการที่จะขายอยู่แล้ว !";
                 }
             }

            if (bProcessOK)
            {
                // The member-level discount becomes the line discount only when it is positive;
                // both the numeric percent and its original string are carried forward.
                if (MDiscountP > MinMDiscountP)
                {
                    MinMDiscountP = MDiscountP;
                    DiscountPString = MDiscountString;
                }

                // A customer-price row overrides the member discount: it replaces the price, the
                // discount string and the percent. The unit is passed as a parameter, and the
                // parameter list is cleared before and after so that later queries on the shared
                // command carry no stale @LUnit.
                if (CustomerNumberForQuery > 0)
                {
                    mySqlCommand.CommandText =
                    "SELECT " +
                    "CustomerPrice.Price," +
                    "CustomerPrice.DiscountPString," +
                    "CustomerPrice.DiscountP " +
                    "FROM CustomerPrice " +
                    "WHERE CustomerPrice.PN = " + PN.ToString() +
                    " AND CustomerPrice.CustomerNumber = " + CustomerNumberForQuery.ToString() +
                    " AND CustomerPrice.LUnit = @LUnit" +
                    " AND CustomerPrice.Status IS NULL ";
                    mySqlCommand.Parameters.Clear();
                    mySqlCommand.Parameters.AddWithValue("@LUnit", LUnit);
                    myDataReader = mySqlCommand.ExecuteReader();

                    if (myDataReader.HasRows)
                    {
                        if (myDataReader.Read())
                        {
                            // Columns are read by position in SELECT order (price, discount
                            // string, percent); a NULL discount string would make GetString fail.
                            CustomerPrice = myDataReader.GetDecimal(0);
                            DiscountPString = myDataReader.GetString(1).TrimEnd();
                            MinMDiscountP = myDataReader.GetDecimal(2);
                        }
                    }
                    myDataReader.Close();
                    mySqlCommand.Parameters.Clear();
                }

                // A positive value in the line-discount box overrides both the member and customer
                // discounts. For example, "5" gives a percent of 5 and a string such as "5.00".
                // Text that is not a number makes Convert.ToDecimal throw.
                if (Convert.ToDecimal(tbDCPercentLine.Text) > 0)
                {
                    MinMDiscountP = Convert.ToDecimal(tbDCPercentLine.Text);
                    DiscountPString = MinMDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
                }

                // Stock is summed for this branch and PN over rows usable up to the end of the day
                // chosen in dpDate; the date goes into the SQL as month-day-year text, for example
                // 3-7-2024 23:59:59.99.
                mySqlCommand.CommandText =
                "SELECT " +
                "SUM(Number)," +
                "SUM(NumberNS)," +
                "SUM(NumberS) " +
                "FROM Stock " +
                "WHERE BranchNumber=" + (myClass.BranchNumber).ToString() + " " +
                "AND PN=N'" + PN.ToString() + "' AND " +
                "CanUseTime<='" + dpDate.Value.Month.ToString() +
                "-" + dpDate.Value.Day.ToString() +
                "-" + dpDate.Value.Year.ToString() + " 23:59:59.99'";
                myDataReader = mySqlCommand.ExecuteReader();
                while (myDataReader.Read())
                {
                    // SUM over no matching rows still returns one row of NULLs; this test then
                    // leaves all three stock figures at zero, so the stock check below fails.
                    if (!myDataReader.IsDBNull(0))
                    {
                        NumStock = myDataReader.GetDecimal(0);
                        // Each stock figure is rounded to the configured decimal places by
                        // formatting it with the app's format string and parsing the result back.
                        NumStock = Convert.ToDecimal((NumStock).ToString(myClass.GetDecimalPlacesFormatString()));
                        NumStockNS = myDataReader.GetDecimal(1);
                        NumStockNS = Convert.ToDecimal((NumStockNS).ToString(myClass.GetDecimalPlacesFormatString()));
                        NumStockS = myDataReader.GetDecimal(2);
                        NumStockS = Convert.ToDecimal((NumStockS).ToString(myClass.GetDecimalPlacesFormatString()));
                    }
                }
                myDataReader.Close();

                // The helper's figure for this PN, plus the one unit being added, must fit within
                // NumStock; for example, 4 plus 1 against a stock of 5 passes (5 ≤ 5), and against
                // a stock of 4 it fails. The same figure is shown in the shortage message as the
                // quantity already on the bill.
                NumberLUnit = GetNumSell(PN);

                if (NumberLUnit + 1 <= NumStock)
                {
                    // SumIsSame holds the Item of the bill line that should absorb this unit; 0
                    // means a new line is appended.
                    SumIsSame = 0;

                    // In mode 0, only the last grid row can absorb the unit. Grid index Item-2 is
                    // the row of Item-1, so with Item 4 the code checks index 2, which is Item 3.
                    // This relies on grid order matching Item numbers. Any mode other than 0 or 2
                    // never merges.
                    if (iSellSumSameBarcode == 0)
                    {

                       if (Item > 1)
                       {
                           // Without last-sell-price mode, the previous line must match on PN,
                           // unit and discount string and have no cash discount. In every case it
                           // must have no FixValue, so a fixed line is never changed.
                           if (iSellUseLastSellPrice == 0)
                           {
                               if (Convert.ToInt32(dtGProduct.GetRow(Item - 2).Cells["PN"].Value) == PN &&
                                 Convert.ToString(dtGProduct.GetRow(Item - 2).Cells["LUnit"].Value).TrimEnd() == LUnit &&
                                 Convert.ToString(dtGProduct.GetRow(Item - 2).Cells["DiscountPString"].Value).TrimEnd() == DiscountPString &&
                                 Convert.ToDecimal(dtGProduct.GetRow(Item - 2).Cells["DiscountCash"].Value) == 0 &&
                                 dtGProduct.GetRow(Item - 2).Cells["FixValue"].Value == System.DBNull.Value
                               )
                               {
                                   SumIsSame = Item - 1;
                               }
                           }
                           else
                           {
                               // With last-sell-price mode, only PN, unit and an empty FixValue
                               // are compared, because the merged line keeps its own stored
                               // discounts anyway.
                               if (Convert.ToInt32(dtGProduct.GetRow(Item - 2).Cells["PN"].Value) == PN &&
                                 Convert.ToString(dtGProduct.GetRow(Item - 2).Cells["LUnit"].Value).TrimEnd() == LUnit &&
                                 dtGProduct.GetRow(Item - 2).Cells["FixValue"].Value == System.DBNull.Value
                               )
                               {
                                   SumIsSame = Item - 1;
                               }
                           }
                       }
                    }
                    else if (iSellSumSameBarcode == 2)
                    {
                        // Mode 2 searches the whole bill for a main line (SItem 0) that matches.
                        // The first row returned by Select wins, and the discount is compared as a
                        // number against the percent settled above.
                        if (iSellUseLastSellPrice == 0)
                        {
                            DataRowFindTemp = SellDDataSet.Tables["SellD"].Select("PN = " + PN.ToString() +
                                        " AND LUnit = '" + LUnit + "'" +
                                        " AND DiscountP = " + MinMDiscountP.ToString() +
                                        " AND DiscountCash = 0 AND SItem = 0 AND FixValue IS NULL"
                                    );

                            if (DataRowFindTemp.Length > 0)
                            {
                                SumIsSame = Convert.ToInt32(DataRowFindTemp[0]["Item"]);
                            }
                        }
                        else
                        {
                            DataRowFindTemp = SellDDataSet.Tables["SellD"].Select("PN = " + PN.ToString() +
                                        " AND LUnit = '" + LUnit + "'" +
                                        " AND SItem = 0 AND FixValue IS NULL"
                                    );

                            if (DataRowFindTemp.Length > 0)
                            {
                                SumIsSame = Convert.ToInt32(DataRowFindTemp[0]["Item"]);
                            }
                        }
                    }

                    // The merge reprices the line from its stored pre-discount price, discount
                    // string and cash discount, so the new unit takes the line's terms rather than
                    // the current ones. For example, PriceBD 100, 10% off and 5 cash gives Price
                    // 85; the quantity goes from 2 to 3, so SumPrice is 255.
                    if (SumIsSame > 0)
                    {
                            DataRowFindTemp = SellDDataSet.Tables["SellD"].Select("Item=" + SumIsSame.ToString());
                            if (DataRowFindTemp.Length > 0)
                            {
                                Number = Convert.ToDecimal(DataRowFindTemp[0]["Number"]);
                                Number = Number + 1;

                                PriceItem = Convert.ToDecimal(DataRowFindTemp[0]["PriceBD"]);
                                DiscountPString = Convert.ToString(DataRowFindTemp[0]["DiscountPString"]).TrimEnd();
                                MinMDiscountP = myClass.GetRealDiscountPercentFromString(DiscountPString);
                                DiscountCash = Convert.ToDecimal(DataRowFindTemp[0]["DiscountCash"]);
                                Price = (PriceItem * ((100 - MinMDiscountP) / 100)) - DiscountCash;
                                // With accurate mode off, the unit price is rounded before
                                // multiplying: 33.333 × 3 gives 33.33 × 3 = 99.99. With it on,
                                // SumPrice comes from the unrounded 99.999 and becomes 100.00, and
                                // only the shown Price is rounded afterwards.
                                if (iCalculateAccurateSumPriceLine == 0)
                                {
                                    Price = Convert.ToDecimal((Price).ToString(myClass.GetDecimalPlacesFormatString()));
                                }
                                SumPrice = Price * Number;
                                SumPrice = Convert.ToDecimal((SumPrice).ToString(myClass.GetDecimalPlacesFormatString()));

                                Price = Convert.ToDecimal((Price).ToString(myClass.GetDecimalPlacesFormatString()));

                                DataRowFindTemp[0]["Number"] = Number;
                                DataRowFindTemp[0]["SumPrice"] = SumPrice;

                                    // The Product table mirrors SellD row for row by Item, so the
                                    // quantity and totals must be updated in both. Item is then
                                    // set to the merged line so the serial row links to it.
                                    DataRowFindTemp = ProductDataSet.Tables["Product"].Select("Item=" + SumIsSame.ToString());
                                    if (DataRowFindTemp.Length > 0)
                                    {
                                        DataRowFindTemp[0]["Number"] = Number;
                                        DataRowFindTemp[0]["Price"] = Price;
                                        DataRowFindTemp[0]["SumPrice"] = SumPrice;
                                         
                                        Item = SumIsSame;
                                    }
                                    else
                                    {
                                        // A SellD line with no Product partner stops the method
                                        // before any serial row is written.
                                        bProcessOK = false;
                                        ErrorMessage = "Error Missing Item = " + SumIsSame.ToString() + " In ProductDataSet";
                                    }
                            }
                            else
                            {
                                bProcessOK = false;
                                ErrorMessage = "Error Missing Item = " + SumIsSame.ToString() + " In SellDDataSet";
                            }
                    }
                    else
                    {
                        // The price tier follows the price-type combo by index 0 to 4; any other
                        // index leaves SellPrice at 0.
                        if (cbPriceType.SelectedIndex == 0)
                        {
                            SellPrice = Price1;
                        }
                        else if (cbPriceType.SelectedIndex == 1)
                        {
                            SellPrice = Price2;
                        }
                        else if (cbPriceType.SelectedIndex == 2)
                        {
                            SellPrice = Price3;
                        }
                        else if (cbPriceType.SelectedIndex == 3)
                        {
                            SellPrice = Price4;
                        }
                        else if (cbPriceType.SelectedIndex == 4)
                        {
                            SellPrice = Price5;
                        }

                        // The volume price for a quantity of 1 is taken only when the helper
                        // reports one and it is lower than the tier price, so this step can lower
                        // the price but never raise it.
                        if (myClass.GetVolumePrice(1,
                                                   Price1,
                                                   Price2,
                                                   Price3,
                                                   Price4,
                                                   Price5,
                                                   NumPrice2,
                                                   NumPrice3,
                                                   NumPrice4,
                                                   NumPrice5,
                                                   out PriceItem) == true)
                        {
                            if (PriceItem < SellPrice)
                            {
                                SellPrice = PriceItem;
                            }
                        }

                        // A customer-specific price replaces the tier or volume price even when it
                        // is higher.
                        if (CustomerPrice != -1)
                        {
                            SellPrice = CustomerPrice;
                        }

                        // The percent is parsed again from DiscountPString, so the string is what
                        // sets the discount on a new line; the numeric percent read from
                        // CustomerPrice is replaced here.
                        MinMDiscountP = myClass.GetRealDiscountPercentFromString(DiscountPString);

                        // A new line starts with no cash discount; for example, SellPrice 250 at
                        // 10% gives Price 225.
                        Price = (SellPrice * ((100 - MinMDiscountP) / 100));
                        if (iCalculateAccurateSumPriceLine == 0)
                        {
                            Price = Convert.ToDecimal((Price).ToString(myClass.GetDecimalPlacesFormatString()));
                        }
                        // The quantity of a new serial line is always 1, so SumPrice equals the
                        // rounded Price.
                        SumPrice = Price * 1;
                        SumPrice = Convert.ToDecimal((SumPrice).ToString(myClass.GetDecimalPlacesFormatString()));

                        Price = Convert.ToDecimal((Price).ToString(myClass.GetDecimalPlacesFormatString()));

                        // PriceBD keeps the price before discount; a later merge reprices from
                        // this value.
                        PriceItem = SellPrice;

                        DiscountCash = 0;

                        // With last-sell-price mode on, a customer above 1 and no customer price,
                        // the customer's previous sale price and discounts replace every pricing
                        // value computed above. SumPrice equals Price because the quantity is 1.
                        if (iSellUseLastSellPrice == 1 && CustomerNumberForQuery > 1 && CustomerPrice == -1)
                        {
                            decimal LastSellDPrice = 0;
                            decimal LastSellDDPC = 0;
                            decimal LastSellDDPP;
                            // The initial value of this string does not matter, because as an out
                            // argument it is overwritten by the call.
                            string LastSellDDPS = MinMDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
                            decimal LastSellDPrice2 = 0;
                            decimal LastSellDSumPrice = 0;

                            if (myClass.GetLastSellDPrice(PN,
                                                         LUnit,
                                                         CustomerNumberForQuery,
                                                         out LastSellDPrice,
                                                         out LastSellDDPC,
                                                         out LastSellDDPS,
                                                         out LastSellDDPP,
                                                         out LastSellDPrice2,
                                                         out LastSellDSumPrice) == true)
                            {
                                PriceItem = Convert.ToDecimal((LastSellDPrice).ToString(myClass.GetDecimalPlacesFormatString()));
                                DiscountCash = Convert.ToDecimal((LastSellDDPC).ToString(myClass.GetDecimalPlacesFormatString()));
                                MinMDiscountP = LastSellDDPP;
                                DiscountPString = LastSellDDPS;
                                Price = Convert.ToDecimal((LastSellDPrice2).ToString(myClass.GetDecimalPlacesFormatString()));
                                SumPrice = Price;
                            }
                        }

                        // The last purchase prices are stored only in the Product table row; SellD
                        // does not receive them.
                        myClass.GetLastBuyPrice(PN,
                                                out LastBuyPriceBefDisCountVat,
                                                out LastBuyPriceAftDisCountVat);

                        // The stock alert is looked up only when the stock display setting is on;
                        // a result of -1 means no alert is set, and is stored as inactive with a
                        // minimum of 0.
                        if (iSellShowNumStock == (int)Def.SellShowNumStock.Show)
                        {
                            MinNumber = (myClass.GetNumAlert(PN, myClass.BranchNumber));
                            if (MinNumber == -1)
                            {
                                ActiveMin = false;
                                MinNumber = 0;
                            }
                            else
                            {
                                ActiveMin = true;
                            }
                        }

                        DataRowNew2 = null;
                        // Type 0 and SItem 0 mark a main product line; the merge filters above
                        // look only for SItem 0, so later scans can add to this line.
                        DataRowNew2 = SellDDataSet.Tables["SellD"].NewRow();
                        DataRowNew2["Type"] = 0;
                        DataRowNew2["Item"] = Item;
                        DataRowNew2["SItem"] = 0;
                        DataRowNew2["LineText"] = null;
                        DataRowNew2["PN"] = PN;
                        DataRowNew2["ProductCode"] = ProductCode;
                        DataRowNew2["Barcode"] = Barcode;
                        DataRowNew2["Name"] = Name;
                        DataRowNew2["ProductColorName"] = ProductColorName;
                        DataRowNew2["ProductSizeName"] = ProductSizeName;
                        DataRowNew2["Number"] = 1;
                        DataRowNew2["LUnit"] = LUnit;
                        DataRowNew2["NumSPerLUnit"] = NumSPerLUnit;
                        DataRowNew2["PriceBD"] = PriceItem;
                        DataRowNew2["DiscountCash"] = DiscountCash;
                        DataRowNew2["DiscountPString"] = DiscountPString;
                        DataRowNew2["DiscountP"] = MinMDiscountP;
                        DataRowNew2["Price"] = Price;
                        DataRowNew2["SumPrice"] = SumPrice;
                        DataRowNew2["SellPrice"] = SellPrice;
                        DataRowNew2["NumStock"] = NumStock;
                        DataRowNew2["NumStockNS"] = NumStockNS;
                        DataRowNew2["NumStockS"] = NumStockS;
                        DataRowNew2["AllowDecimal"] = AllowDecimal;
                        DataRowNew2["ProductGroupID"] = GroupID;
                        DataRowNew2["BrandID"] = BrandID;
                        DataRowNew2["ActiveMin"] = ActiveMin;
                        DataRowNew2["MinNumber"] = MinNumber;
                        DataRowNew2["CanCollectPoint"] = CanCollectPoint;
                        DataRowNew2["PointPerSUnit"] = PointPerSUnit;
                        DataRowNew2["VatStatus"] = VatStatus;

                              SellDDataSet.Tables["SellD"].Rows.Add(DataRowNew2);

                              // The Product row repeats the SellD values under the same Item. It
                              // also carries the full price set, volume data, customer price, last
                              // purchase prices and picture name, which SellD does not hold.
                              DataRowNew2 = ProductDataSet.Tables["Product"].NewRow();
                              DataRowNew2["Type"] = 0;
                              DataRowNew2["Item"] = Item;
                              DataRowNew2["PN"] = PN;
                              DataRowNew2["ProductCode"] = ProductCode;
                              DataRowNew2["Barcode"] = Barcode;
                              DataRowNew2["Name"] = Name;
                              DataRowNew2["ProductColorName"] = ProductColorName;
                              DataRowNew2["ProductSizeName"] = ProductSizeName;
                              DataRowNew2["Number"] = 1;
                              DataRowNew2["LUnit"] = LUnit;
                              DataRowNew2["NumSPerLUnit"] = NumSPerLUnit;
                              DataRowNew2["PriceBD"] = PriceItem;
                              DataRowNew2["DiscountCash"] = DiscountCash;
                              DataRowNew2["DiscountPString"] = DiscountPString;
                              DataRowNew2["DiscountP"] = MinMDiscountP;
                              DataRowNew2["Price"] = Price;
                              DataRowNew2["SumPrice"] = SumPrice;
                              DataRowNew2["SellPrice"] = SellPrice;
                              DataRowNew2["NumStock"] = NumStock;
                              DataRowNew2["NumStockNS"] = NumStockNS;
                              DataRowNew2["NumStockS"] = NumStockS;
                              DataRowNew2["AllowDecimal"] = AllowDecimal;
                              DataRowNew2["LastBuyPriceBV"] = LastBuyPriceBefDisCountVat;
                              DataRowNew2["LastBuyPriceAV"] = LastBuyPriceAftDisCountVat;
                              DataRowNew2["ActiveMin"] = ActiveMin;
                              DataRowNew2["MinNumber"] = MinNumber;
                              DataRowNew2["CanCollectPoint"] = CanCollectPoint;
                              DataRowNew2["PointPerSUnit"] = PointPerSUnit;
                              DataRowNew2["Price1"] = Price1;
                              DataRowNew2["Price2"] = Price2;
                              DataRowNew2["Price3"] = Price3;
                              DataRowNew2["Price4"] = Price4;
                              DataRowNew2["Price5"] = Price5;
                              DataRowNew2["MinPrice"] = MinPrice;
                              DataRowNew2["NumPrice2"] = NumPrice2;
                              DataRowNew2["NumPrice3"] = NumPrice3;
                              DataRowNew2["NumPrice4"] = NumPrice4;
                              DataRowNew2["NumPrice5"] = NumPrice5;
                              DataRowNew2["VolumeID"] = VolumeID;
                              DataRowNew2["CustomerPrice"] = CustomerPrice;
                              DataRowNew2["VatStatus"] = VatStatus;
                              DataRowNew2["PicName"] = PicName;

                              ProductDataSet.Tables["Product"].Rows.Add(DataRowNew2);

                            // The newly added last row is selected, and its row count is shown as
                            // the number of items.
                            dtGProduct.AutoSizeColumns();
                            dtGProduct.Row = dtGProduct.RowCount - 1;
                            lbNumberItems.Text = (dtGProduct.RowCount).ToString() + " รายการ";
                    }

                    // Columns are resized again so a merged line's changed figures fit as well.
                    dtGProduct.AutoSizeColumns();

                    // This is false only when a merge found its target missing in one of the
                    // tables; then no serial row is recorded.
                    if (bProcessOK)
                    {
                       DataRowNew2 = null;
                        // The serial row links the scanned serial to the line's Item, whether the
                        // line is new or merged. Color ID and name are written only when the
                        // caller passed a non-zero color ID.
                        DataRowNew2 = SellSNDataSet.Tables["SellSN"].NewRow();
                        DataRowNew2["Item"] = Item;
                        DataRowNew2["SItem"] = 0;
                        DataRowNew2["PN"] = PN;
                        DataRowNew2["SN"] = tbAutoInput.Text;
                        if (ProductColorIDIn != 0)
                        {
                            DataRowNew2["ProductColorID"] = ProductColorIDIn;
                            DataRowNew2["ProductColorName"] = ProductColorNameIn;
                        }

                              SellSNDataSet.Tables["SellSN"].Rows.Add(DataRowNew2);

                              // Volume pricing for this PN and unit is recalculated only after the
                              // new or merged rows exist. The serial and expiry views and the
                              // totals are then refreshed, and the customer display below reads
                              // lbTotalPrice after these calls.
                              CalculateVolumePrice(PN, LUnit, 0);
                              
                              lbLastInputItem.Text =
                                    "เพิ่มโดยใช้ Serial Number : " + tbAutoInput.Text + " -> " + Name + " x 1 " + LUnit;
                              
                              ShowSerialNumber((int)Def.ShowSerialNumberType.Show);
                              ShowExpire((int)Def.ShowSerialNumberType.Show);
                              CalculateSumMoney();
                            
                              // NumberLUnit is reused as scratch to reset the quantity box to 1
                              // and the line-discount box to 0 in the configured format, ready for
                              // the next scan.
                              NumberLUnit = 1;
                              tbNumber.Text = NumberLUnit.ToString(myClass.GetDecimalPlacesFormatString());
                              NumberLUnit = 0;
                              tbDCPercentLine.Text = NumberLUnit.ToString(myClass.GetDecimalPlacesFormatString());

                              // The input box is cleared for the next serial. bProcessOK is set
                              // false and ErrorMessage emptied here as well, so every path that
                              // reaches the end returns false, and an empty ErrorMessage is what
                              // marks success.
                              tbAutoInput.Text = "";
                              bProcessOK = false;
                              ErrorMessage = "";

                              // Display mode 1 with display type 1 shows the barcode, and any
                              // other setting shows the product name. Both show a quantity of 1,
                              // the unit price as both item and line amount, and the bill total
                              // taken from lbTotalPrice with its commas removed.
                              if (myClass.m_iCustomerDisplayMode == 1 &&
                                                myClass.m_iPD2800DisplayType == 1)
                              {
                                  myClass.ShowCustomerDisplay(1,
                                                          Barcode,
                                                          "",
                                                          1,
                                                          Price,
                                                          Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text)),
                                                          Price,
                                                          1);
                              }
                              else
                              {
                                  myClass.ShowCustomerDisplay(1,
                                                          Name,
                                                          "",
                                                          1,
                                                          Price,
                                                          Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text)),
                                                          Price,
                                                          1);
                              }
                      
                    }
                }
                else
                {
                    // The shortage message reports the remaining stock and the quantity already
                    // counted, both with thousands separators, together with the unit of the one
                    // unit that could not be added.
                    bProcessOK = false;
                    ErrorMessage = "สินค้า " + Name + "\n" +
                        "ใน Stock มีเหลือ = " + NumStock.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n" +
                        "และมีจำนวนที่ต้องการขายอยู่แล้วในบิล = " + NumberLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n" +
                        "ไม่สามารถเพิ่มรายการได้ !\n" +
                        "เพราะถ้าหากเพิ่มจำนวนขายอีก 1 " + LUnit + "\n" +
                        "จะทำให้สินค้ามีไม่พอขาย !";
                }
            }

            }
            finally
            {
                // Closes the last reader if one was opened, so an exception part-way through
                // leaves no reader open on the connection before it is closed.
                if (myDataReader != null)
                {
                    myDataReader.Close();
                }
                myConnection.Close();
            }

            // At this point the value is false on every path, so callers tell success from failure
            // by whether ErrorMessage is empty.
            return bProcessOK;
        }
    }
}

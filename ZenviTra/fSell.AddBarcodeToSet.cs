/*
 * Adds one product, found by the barcode typed into tbAutoInputSet, as a sub-item of the product
 * set selected in dtGProduct, keeping the bill's SellD rows and the ProductSet rows shown in
 * dtGProductSet in step. AddBarcodeToPreSellSet resolves the barcode against the Product,
 * JoinBarcode and ProductUnit tables in turn, then runs a chain of checks, each guarded by
 * bProcess, so the first failing check skips every later step. When all checks pass, the quantity
 * is either merged into an existing sub-item or written as a new row to both data sets, and the
 * input boxes are reset for the next scan. The return value is true only when no table matched the
 * barcode; it is false both when a check rejects the barcode and when the add goes ahead.
 */
namespace ZenviTra {
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.Drawing.Printing;
    using System.Drawing.Imaging;
    using Janus.Windows.GridEX;

    using Janus.Windows.GridEX.EditControls;
    using Excel= Microsoft.Office.Interop.Excel; 
    using System.Runtime.InteropServices;
    
    using System.Security.Cryptography;
    using System.Text;
    using System.Management;

    public partial class fSell : System.Windows.Forms.Form {

		private bool AddBarcodeToPreSellSet(out string ErrorMessage) {

            SqlConnection sqlConnection1 = new SqlConnection(myClass.ConnectionString);        
            SqlCommand mySqlCommand;
            SqlDataReader mySQlReader;

            DateTime StockDate = DateTime.Now;

            // NumSPerLUnit stays 1 unless the barcode is found in ProductUnit, so a Product or
            // JoinBarcode match counts one base unit for each unit scanned.
            Int64 PN = 0;
            Decimal NumSPerLUnit = 1;

            Decimal Price1 = 0;
            Decimal Price2 = 0;
            Decimal Price3 = 0;
            Decimal Price4 = 0;
            Decimal Price5 = 0;
            Decimal NumberP = 0;
            Decimal SellPrice;

            string ProductName = "";
            string LUnit = "";

            Decimal Point = 0;
                                                    
            Decimal NumStock = 0;
            Decimal NumStockNS = 0;
            Decimal NumStockS = 0;

            Decimal OldSNumber = 0;

            // Found is set by whichever lookup matches first and stops the later lookups from
            // running.
            bool Found = false;

            bool AllowDecimal = false;

            DataRow[] SelectedLine = null;

            int ProductSetItem = 0;
            int iSItem = 1;

            // bProcess starts true and becomes the return value. A barcode that matches nothing
            // passes through every step untouched, so the method returns true for it.
            bool bProcess = true;

            string temString = "";
            Decimal NumberToAdd = 0;

            Decimal NumberInt = 0;
            // NumberB holds the number of sets on the selected dtGProduct line. It multiplies the
            // per-set quantity in the stock check.
            Decimal NumberB = 0;
            Decimal NumberInDataSet = 0;
            Decimal NumberBranch;

            decimal NumberForSellD = 0;

            string strProductCode = "";
            string strBarcode = "";
            string strProductColorName = "";
            string strProductSizeName = "";

            int i = 0;

            Int64 Item_SItem = 0;

            // ActiveMin and MinNumber keep false and 0 unless iSellShowNumStock is Show, and those
            // values are what new rows receive.
            bool ActiveMin = false;
            Decimal MinNumber = 0;

            // Only the Product lookup reads CanCollectPoint, so a JoinBarcode or ProductUnit match
            // leaves this false.
            bool bCanCollectPoint = false;

            // bVatStatus is never changed, so every new SellD row gets VatStatus true.
            bool bVatStatus = true;

            // The quantity is parsed before the connection opens, so non-numeric text throws
            // before any database work starts.
            NumberToAdd = Convert.ToDecimal(tbNumberSet.Text);

            ErrorMessage = "";

            sqlConnection1.Open();

            // ProductSetItem is the Item of the set line; every SellD row of this set's sub-items
            // carries it, and all SellD filters below match on it.
            ProductSetItem = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);

            // Convert.ToInt32 rounds to the nearest whole number, with ties going to even, so a
            // set count of 2.5 gives NumberB = 2. The same cell is read again, unrounded, into
            // NumberForSellD below.
            NumberB = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Number"].Value);

            // Sorting by SItem descending puts the highest existing sub-item first. For example,
            // rows with SItem 1, 2 and 5 give iSItem = 6. An empty set leaves iSItem at 1.
            SelectedLine = SellDDataSet.Tables["SellD"].Select("Item=" + ProductSetItem.ToString(), "SItem DESC");

            iSItem = 1;

            if (SelectedLine.Length > 0)
            {
                iSItem = 1 + Convert.ToInt32(SelectedLine[0]["SItem"]);
            }

            mySqlCommand = sqlConnection1.CreateCommand();
            // The parameter stays on mySqlCommand and is reused by the JoinBarcode and ProductUnit
            // lookups, which only change CommandText.
            mySqlCommand.Parameters.AddWithValue("@Barcode", tbAutoInputSet.Text);
            // The first lookup matches the product's own barcode. Colour and size use outer joins,
            // so missing ones come back as DBNull and are turned into empty strings below.
            mySqlCommand.CommandText = "SELECT Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',Product.Price1,Product.Price2,Product.Price3,Product.Price4,Product.Price5,CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint',Product.Point,CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal' FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE Barcode=@Barcode";
            mySQlReader = mySqlCommand.ExecuteReader();
            Found = false;
            // This loop reads every matching row, so if several products share the barcode, the
            // values of the last row read are the ones kept.
            while (mySQlReader.Read())
            {
                i = mySQlReader.GetOrdinal("PN");
                PN = mySQlReader.GetInt32(i);

                i = mySQlReader.GetOrdinal("ProductCode");
                strProductCode = "";
                if (!mySQlReader.IsDBNull(i))
                {
                    strProductCode = mySQlReader.GetString(i).TrimEnd();
                }

                i = mySQlReader.GetOrdinal("Barcode");
                strBarcode = "";
                if (!mySQlReader.IsDBNull(i))
                {
                    strBarcode = mySQlReader.GetString(i).TrimEnd();
                }

                i = mySQlReader.GetOrdinal("Name");
                ProductName = mySQlReader.GetString(i).TrimEnd();

                i = mySQlReader.GetOrdinal("ProductColorName");
                if (!mySQlReader.IsDBNull(i))
                {
                    strProductColorName = mySQlReader.GetString(i).TrimEnd();
                }
                else
                {
                    strProductColorName = "";
                }

                i = mySQlReader.GetOrdinal("ProductSizeName");
                if (!mySQlReader.IsDBNull(i))
                {
                    strProductSizeName = mySQlReader.GetString(i).TrimEnd();
                }
                else
                {
                    strProductSizeName = "";
                }

                i = mySQlReader.GetOrdinal("SUnit");
                // For a product-level barcode, the unit sold is the product's base unit SUnit, and
                // NumSPerLUnit stays 1.
                temString = mySQlReader.GetString(i).TrimEnd();
                LUnit = temString;

                i = mySQlReader.GetOrdinal("Price1");
                Price1 = mySQlReader.GetDecimal(i);

                i = mySQlReader.GetOrdinal("Price2");
                Price2 = mySQlReader.GetDecimal(i);

                i = mySQlReader.GetOrdinal("Price3");
                Price3 = mySQlReader.GetDecimal(i);

                i = mySQlReader.GetOrdinal("Price4");
                Price4 = mySQlReader.GetDecimal(i);

                i = mySQlReader.GetOrdinal("Price5");
                Price5 = mySQlReader.GetDecimal(i);

                i = mySQlReader.GetOrdinal("CanCollectPoint");
                // CanCollectPoint and AllowDecimal are cast to BIT in the SQL so that GetBoolean
                // can read them.
                bCanCollectPoint = mySQlReader.GetBoolean(i);

                i = mySQlReader.GetOrdinal("Point");
                Point = mySQlReader.GetDecimal(i);

                i = mySQlReader.GetOrdinal("AllowDecimal");
                AllowDecimal = mySQlReader.GetBoolean(i);

                Found = true;
            }
            mySQlReader.Close();

            if (!Found)
            {
                // The second lookup tries JoinBarcode, which maps an extra barcode to a PN. The
                // product data still comes from Product through that PN. CanCollectPoint is not
                // selected here.
                mySqlCommand.CommandText = "SELECT JoinBarcode.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',Product.Price1,Product.Price2,Product.Price3,Product.Price4,Product.Price5,Product.Point,CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal' FROM JoinBarcode LEFT OUTER JOIN Product ON Product.PN = JoinBarcode.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE JoinBarcode.Barcode=@Barcode";

                mySQlReader = mySqlCommand.ExecuteReader();
                // Unlike the other two lookups, this one reads only the first matching row.
                if (mySQlReader.Read())
                {
                    i = mySQlReader.GetOrdinal("PN");
                    PN = mySQlReader.GetInt32(i);

                    i = mySQlReader.GetOrdinal("ProductCode");
                    strProductCode = "";
                    if (!mySQlReader.IsDBNull(i))
                    {
                        strProductCode = mySQlReader.GetString(i).TrimEnd();
                    }

                    i = mySQlReader.GetOrdinal("Barcode");
                    strBarcode = "";
                    if (!mySQlReader.IsDBNull(i))
                    {
                        strBarcode = mySQlReader.GetString(i).TrimEnd();
                    }

                    i = mySQlReader.GetOrdinal("Name");
                    ProductName = mySQlReader.GetString(i).TrimEnd();

                    i = mySQlReader.GetOrdinal("ProductColorName");
                    if (!mySQlReader.IsDBNull(i))
                    {
                        strProductColorName = mySQlReader.GetString(i).TrimEnd();
                    }
                    else
                    {
                        strProductColorName = "";
                    }

                    i = mySQlReader.GetOrdinal("ProductSizeName");
                    if (!mySQlReader.IsDBNull(i))
                    {
                        strProductSizeName = mySQlReader.GetString(i).TrimEnd();
                    }
                    else
                    {
                        strProductSizeName = "";
                    }

                    i = mySQlReader.GetOrdinal("SUnit");
                    temString = mySQlReader.GetString(i).TrimEnd();
                    LUnit = temString;

                    i = mySQlReader.GetOrdinal("Price1");
                    Price1 = mySQlReader.GetDecimal(i);

                    i = mySQlReader.GetOrdinal("Price2");
                    Price2 = mySQlReader.GetDecimal(i);

                    i = mySQlReader.GetOrdinal("Price3");
                    Price3 = mySQlReader.GetDecimal(i);

                    i = mySQlReader.GetOrdinal("Price4");
                    Price4 = mySQlReader.GetDecimal(i);

                    i = mySQlReader.GetOrdinal("Price5");
                    Price5 = mySQlReader.GetDecimal(i);


                    i = mySQlReader.GetOrdinal("Point");
                    Point = mySQlReader.GetDecimal(i);

                    i = mySQlReader.GetOrdinal("AllowDecimal");
                    AllowDecimal = mySQlReader.GetBoolean(i);

                    Found = true;
                }
                mySQlReader.Close();
            }

            if (!Found)
            {
                // The third lookup tries ProductUnit, a barcode for another unit of a product.
                // Here LUnit, NumSPerLUnit and all five prices come from the ProductUnit row
                // instead of Product. Product.SUnit is selected only to name the base unit in an
                // error message.
                mySqlCommand.CommandText = "SELECT ProductUnit.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(ProductUnit.LUnit) AS 'LUnit',ProductUnit.NumSPerLUnit,ProductUnit.Price1,ProductUnit.Price2,ProductUnit.Price3,ProductUnit.Price4,ProductUnit.Price5,Product.Point,CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',Product.SUnit FROM ProductUnit LEFT OUTER JOIN Product ON Product.PN = ProductUnit.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE ProductUnit.Barcode=@Barcode";

                mySQlReader = mySqlCommand.ExecuteReader();

                while (mySQlReader.Read())
                {
                    i = mySQlReader.GetOrdinal("PN");
                    PN = mySQlReader.GetInt32(i);

                    i = mySQlReader.GetOrdinal("ProductCode");
                    strProductCode = "";
                    if (!mySQlReader.IsDBNull(i))
                    {
                        strProductCode = mySQlReader.GetString(i).TrimEnd();
                    }

                    i = mySQlReader.GetOrdinal("Barcode");
                    strBarcode = "";
                    if (!mySQlReader.IsDBNull(i))
                    {
                        strBarcode = mySQlReader.GetString(i).TrimEnd();
                    }

                    i = mySQlReader.GetOrdinal("Name");
                    ProductName = mySQlReader.GetString(i).TrimEnd();

                    i = mySQlReader.GetOrdinal("ProductColorName");
                    if (!mySQlReader.IsDBNull(i))
                    {
                        strProductColorName = mySQlReader.GetString(i).TrimEnd();
                    }
                    else
                    {
                        strProductColorName = "";
                    }

                    i = mySQlReader.GetOrdinal("ProductSizeName");
                    if (!mySQlReader.IsDBNull(i))
                    {
                        strProductSizeName = mySQlReader.GetString(i).TrimEnd();
                    }
                    else
                    {
                        strProductSizeName = "";
                    }

                    i = mySQlReader.GetOrdinal("LUnit");
                    LUnit = mySQlReader.GetString(i).TrimEnd();

                    i = mySQlReader.GetOrdinal("NumSPerLUnit");
                    // NumSPerLUnit is the number of base units in one LUnit. It scales the scanned
                    // quantity in the stock check and is stored on the new rows.
                    NumSPerLUnit = mySQlReader.GetDecimal(i);


                    i = mySQlReader.GetOrdinal("Price1");
                    Price1 = mySQlReader.GetDecimal(i);

                    i = mySQlReader.GetOrdinal("Price2");
                    Price2 = mySQlReader.GetDecimal(i);

                    i = mySQlReader.GetOrdinal("Price3");
                    Price3 = mySQlReader.GetDecimal(i);

                    i = mySQlReader.GetOrdinal("Price4");
                    Price4 = mySQlReader.GetDecimal(i);

                    i = mySQlReader.GetOrdinal("Price5");
                    Price5 = mySQlReader.GetDecimal(i);

                    i = mySQlReader.GetOrdinal("Point");
                    Point = mySQlReader.GetDecimal(i);

                    i = mySQlReader.GetOrdinal("AllowDecimal");
                    AllowDecimal = mySQlReader.GetBoolean(i);

                    i = mySQlReader.GetOrdinal("SUnit");
                    // temString now holds the base unit name. It is shown next to NumSPerLUnit
                    // when the unit conversion is rejected below.
                    temString = mySQlReader.GetString(i).TrimEnd();

                    Found = true;
                }
                mySQlReader.Close();

            }

            // No table matched. ErrorMessage stays empty, nothing is changed, and true is
            // returned.
            if (!Found)
            {
                bProcess = true;
                ErrorMessage = "";
            }
            else
            {
                if (bProcess)
                {

                    // Check 1: a product that does not allow decimals rejects a fractional
                    // quantity, for example 1.5, in tbNumberSet.
                    if (!AllowDecimal)
                    {
                        if (!myClass.IsInteger(NumberToAdd))
                        {
                            bProcess = false;
                            ErrorMessage = "สินค้า PN = " + PN.ToString() + "\nชื่อ = " + ProductName + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนที่ป้อนมา = " + NumberToAdd.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " เป็นเลขทศนิยม\nไม่สามารถเพิ่มรายการได้!";
                        }
                    }
                }

                if (bProcess)
                {
                    // Check 2: the filter looks for any SellD row with this PN whose AllowDecimal
                    // setting is the opposite of the product's current one. It searches the whole
                    // SellD table, not just this set's Item, so a mismatched line anywhere on the
                    // bill blocks the add.
                    if (AllowDecimal)
                    {
                        SelectedLine = SellDDataSet.Tables["SellD"].Select("PN = " + PN.ToString() + " AND AllowDecimal = false");
                    }
                    else
                    {
                        SelectedLine = SellDDataSet.Tables["SellD"].Select("PN = " + PN.ToString() + " AND AllowDecimal = true");
                    }

                    if (SelectedLine.Length > 0)
                    {
                        bProcess = false;
                        ErrorMessage = "สินค้า PN = " + PN.ToString() + "\nชื่อ = " + ProductName + "\nมีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\nไม่สามารถเพิ่มรายการได้!";
                    }
                }

                if (bProcess)
                {
                    // Check 3: for a product without decimals, a unit whose NumSPerLUnit is
                    // fractional, for example 2.5, is rejected even when the scanned quantity is
                    // 1, because the base-unit total would not be whole.
                    if (!AllowDecimal)
                    {
                        if (!myClass.IsInteger(NumSPerLUnit))
                        {
                            bProcess = false;
                            ErrorMessage = "สินค้า PN = " + PN.ToString() + "\nชื่อ = " + ProductName + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่หน่วยของ barcord ที่ป้อนคือ " + LUnit + " = " + NumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + temString + "\nซึ่งเป็นทศนิยม จึงไม่สามารถเพิ่มรายการได้!";
                        }
                    }
                }

                if (bProcess)
                {

                    // Check 4: NumberForSellD is the unrounded set count. A fractional count, for
                    // example 1.5 sets, is rejected when the product does not allow decimals.
                    NumberForSellD = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["Number"].Value);

                    if (!myClass.IsInteger(NumberForSellD))
                    {
                        if (!AllowDecimal)
                        {
                            bProcess = false;
                            ErrorMessage = "สินค้า PN = " + PN.ToString() + "\nชื่อ = " + ProductName + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนชุดที่ต้องการขาย = " + NumberForSellD.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nซึ่งเป็นจำนวนทศนิยม\nจึงไม่สามารถเพิ่มสินค้านี้ลงไปในชุดได้ !";
                        }
                    }
                }

                if (bProcess)
                {

                    // Stock is read only when negative stock is not allowed, because the checks
                    // below need it, or when the show-stock mode needs it for the new rows.
                    // Otherwise NumStock, NumStockNS and NumStockS stay 0 on the rows added below.
                    if ((!myClass.bCanUseStockNegative) || (iSellShowNumStock == (int)Def.SellShowNumStock.Show))
                    {
                        // The query sums the stock of the current branch for this PN, counting
                        // only stock usable by the end of the day picked in dpDate. The date is
                        // built as month-day-year followed by 23:59:59.99.
                        mySqlCommand.CommandText = "SELECT SUM(Number),SUM(NumberNS),SUM(NumberS) FROM Stock WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND PN=" + PN.ToString() + " AND CanUseTime<='" + dpDate.Value.Month.ToString() + "-" + dpDate.Value.Day.ToString() + "-" + dpDate.Value.Year.ToString() + " 23:59:59.99'";
                        mySQlReader = mySqlCommand.ExecuteReader();
                        while (mySQlReader.Read())
                        {
                            // SUM over no rows returns one row of NULLs. All three totals then
                            // stay 0, which the next check rejects when negative stock is not
                            // allowed.
                            if (!mySQlReader.IsDBNull(0))
                            {
                                // Each sum is rounded by formatting it with the configured decimal
                                // places and parsing it back, so the comparisons below use the
                                // same precision as the displayed values.
                                NumStock = Convert.ToDecimal(mySQlReader.GetDecimal(0).ToString(myClass.GetDecimalPlacesFormatString()));
                                NumStockNS = Convert.ToDecimal(mySQlReader.GetDecimal(1).ToString(myClass.GetDecimalPlacesFormatString()));
                                NumStockS = Convert.ToDecimal(mySQlReader.GetDecimal(2).ToString(myClass.GetDecimalPlacesFormatString()));
                            }

                        }
                        mySQlReader.Close();
                    }

                }


                if (bProcess)
                {
                    if (!myClass.bCanUseStockNegative)
                    {
                        // Check 5: zero or negative total stock rejects the product, whatever
                        // quantity was requested.
                        if (NumStock <= 0)
                        {
                            bProcess = false;
                            ErrorMessage = "สินค้า = '" + ProductName + "' ไม่มีเหลือใน Stock !";
                        }
                    }
                }

                if (bProcess)
                {
                    if (!myClass.bCanUseStockNegative)
                    {
                        // OldSNumber is the quantity GetNumSell reports for this PN. It is added
                        // to the new demand before comparing with stock.
                        OldSNumber = GetNumSell(PN);

                        // The demand is the quantity in base units multiplied by the number of
                        // sets, rounded after each step. For example, 2 units × 12 per unit = 24,
                        // and × 3 sets = 72.
                        NumberInDataSet = NumberToAdd * NumSPerLUnit;
                        NumberInDataSet = Convert.ToDecimal(NumberInDataSet.ToString(myClass.GetDecimalPlacesFormatString()));

                        NumberInDataSet *= NumberB;
                        NumberInDataSet = Convert.ToDecimal(NumberInDataSet.ToString(myClass.GetDecimalPlacesFormatString()));

                        // Check 6: the add fails only when the total goes strictly above stock.
                        // With NumStock 80 and OldSNumber 10, a demand of 72 gives 82 and is
                        // rejected, while a demand of 70 gives exactly 80 and passes.
                        if (OldSNumber + NumberInDataSet > NumStock)
                        {
                            bProcess = false;

                            NumberInt = OldSNumber + NumberInDataSet;
                            ErrorMessage = "สินค้า " + ProductName + "\nใน Stock มีเหลือ = " + NumStock.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nและมีจำนวนที่ต้องการขายอยู่แล้วในบิล = " + OldSNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nไม่สามารถเพิ่มรายการได้ !\nเพราะถ้าหากเพิ่มจำนวนขายอีก " + NumberInDataSet.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + LUnit + "\nจะทำให้สินค้ามีไม่พอขาย !";
                        }
                    }
                }

                if (bProcess)
                {
                    // Item_SItem is the sub-item to merge into. It stays 0 when a new sub-item row
                    // should be created.
                    Item_SItem = 0;

                    // Mode 0 merges only with the latest sub-item: grid row iSItem - 2 is the row
                    // for SItem iSItem - 1 when the grid lists sub-items in SItem order. It merges
                    // when that row has the same PN and LUnit, so repeated scans of one barcode
                    // build up one line.
                    if (iSellSumSameBarcode == 0)
                    {

                        if (iSItem > 1)
                        {
                            if (Convert.ToInt32(dtGProductSet.GetRow(iSItem - 2).Cells["PN"].Value) == PN && Convert.ToString(dtGProductSet.GetRow(iSItem - 2).Cells["LUnit"].Value).TrimEnd() == LUnit)
                            {
                                Item_SItem = iSItem - 1;
                            }
                        }

                    }
                    else if (iSellSumSameBarcode == 2)
                    {

                        // Mode 2 merges with any sub-item of this set that has the same PN and
                        // LUnit. Because LUnit is part of the match, the same product scanned
                        // through different unit barcodes stays on separate lines. Any other mode
                        // value always creates a new row.
                        SelectedLine = SellDDataSet.Tables["SellD"].Select("PN = " + PN.ToString() + " AND LUnit = '" + LUnit + "'" + " AND Item = " + ProductSetItem.ToString());
                        if (SelectedLine.Length > 0)
                        {
                            Item_SItem = Convert.ToInt32(SelectedLine[0]["SItem"]);
                        }

                    }

                    // Merging adds NumberToAdd, counted in LUnit, to the existing Number. For
                    // example, 3 plus a scan of 2 gives 5. The ProductSet row with the same SItem
                    // is then set to the same total so both data sets agree.
                    if (Item_SItem > 0)
                    {
                        SelectedLine = SellDDataSet.Tables["SellD"].Select("Item = " + ProductSetItem.ToString() + " AND SItem = " + Item_SItem.ToString());
                        if (SelectedLine.Length > 0)
                        {
                            NumberBranch = Convert.ToDecimal(SelectedLine[0]["Number"]);
                            NumberBranch = NumberBranch + NumberToAdd;
                            SelectedLine[0]["Number"] = NumberBranch;

                            // The ProductSet row is found by SItem alone; only the SellD lookup
                            // also needs the set's Item.
                            SelectedLine = ProductSetDataSet.Tables["ProductSet"].Select("SItem = " + Item_SItem.ToString());
                            if (SelectedLine.Length > 0)
                            {
                                SelectedLine[0]["Number"] = NumberBranch;
                            }
                            else
                            {
                                bProcess = false;
                                ErrorMessage = "Error Missing Item = " + ProductSetItem.ToString() + " SItem = " + Item_SItem.ToString() + " In ProductSetDataSet";
                            }
                        }
                        else
                        {
                            bProcess = false;
                            ErrorMessage = "Error Missing Item = " + ProductSetItem.ToString() + " SItem = " + Item_SItem.ToString() + " In SellDDataSet";
                        }
                    }
                    else
                    {
                        // GetNumAlert returns -1 when no alert level applies. That case is stored
                        // as ActiveMin false with MinNumber 0.
                        if (iSellShowNumStock == (int)Def.SellShowNumStock.Show)
                        {
                            MinNumber = myClass.GetNumAlert(PN, myClass.BranchNumber);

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

                        // SelectedIndex 0 to 4 picks Price1 to Price5 from whichever table
                        // matched, so a ProductUnit barcode gets its unit price. Any other index
                        // leaves NumberP, and so SellPrice, at 0.
                        if (cbPriceType.SelectedIndex == 0)
                        {
                            NumberP = Price1;
                        }
                        else if (cbPriceType.SelectedIndex == 1)
                        {
                            NumberP = Price2;
                        }
                        else if (cbPriceType.SelectedIndex == 2)
                        {
                            NumberP = Price3;
                        }
                        else if (cbPriceType.SelectedIndex == 3)
                        {
                            NumberP = Price4;
                        }
                        else if (cbPriceType.SelectedIndex == 4)
                        {
                            NumberP = Price5;
                        }
                        SellPrice = NumberP;

                        DataRow myRow1 = null;

                        myRow1 = SellDDataSet.Tables["SellD"].NewRow();

                        // The new SellD line is Type 1 under the set's Item, with the next free
                        // SItem. Its price and discount fields start at 0, and only SellPrice
                        // carries the looked-up price.
                        myRow1["Type"] = 1;

                        myRow1["Item"] = ProductSetItem;
                        myRow1["SItem"] = iSItem;

                        myRow1["LineText"] = null;

                        myRow1["PN"] = PN;

                        myRow1["ProductCode"] = strProductCode;
                        myRow1["Barcode"] = strBarcode;
                        myRow1["Name"] = ProductName;

                        myRow1["ProductColorName"] = strProductColorName;
                        myRow1["ProductSizeName"] = strProductSizeName;

                        // Number is stored in scanned units of LUnit. It is not multiplied by
                        // NumSPerLUnit or by the set count; only the stock check above did that
                        // conversion.
                        myRow1["Number"] = NumberToAdd;
                        myRow1["LUnit"] = LUnit;
                        myRow1["NumSPerLUnit"] = NumSPerLUnit;
                        myRow1["PriceBD"] = 0;
                        myRow1["DiscountCash"] = 0;
                        myRow1["DiscountPString"] = 0;
                        myRow1["DiscountP"] = 0;
                        myRow1["Price"] = 0;
                        myRow1["SellPrice"] = SellPrice;

                        myRow1["NumStock"] = NumStock;
                        myRow1["NumStockNS"] = NumStockNS;
                        myRow1["NumStockS"] = NumStockS;

                        myRow1["AllowDecimal"] = AllowDecimal;

                        myRow1["ActiveMin"] = ActiveMin;
                        myRow1["MinNumber"] = MinNumber;

                        myRow1["CanCollectPoint"] = bCanCollectPoint;
                        myRow1["PointPerSUnit"] = Point;

                        myRow1["VatStatus"] = bVatStatus;

                        SellDDataSet.Tables["SellD"].Rows.Add(myRow1);

                        DataRow myRow2 = null;

                        // The ProductSet row mirrors the SellD row under the same SItem, which is
                        // the key later merges use to find both rows.
                        myRow2 = ProductSetDataSet.Tables["ProductSet"].NewRow();

                        myRow2["SItem"] = iSItem;

                        myRow2["PN"] = PN;

                        myRow2["ProductCode"] = strProductCode;
                        myRow2["Barcode"] = strBarcode;
                        myRow2["Name"] = ProductName;

                        myRow2["ProductColorName"] = strProductColorName;
                        myRow2["ProductSizeName"] = strProductSizeName;

                        myRow2["Number"] = NumberToAdd;
                        myRow2["LUnit"] = LUnit;
                        myRow2["NumSPerLUnit"] = NumSPerLUnit;
                        myRow2["SellPrice"] = SellPrice;

                        myRow2["NumStock"] = NumStock;
                        myRow2["NumStockNS"] = NumStockNS;
                        myRow2["NumStockS"] = NumStockS;

                        myRow2["AllowDecimal"] = AllowDecimal;

                        myRow2["ActiveMin"] = ActiveMin;
                        myRow2["MinNumber"] = MinNumber;

                        myRow2["CanCollectPoint"] = bCanCollectPoint;
                        myRow2["PointPerSUnit"] = Point;

                        ProductSetDataSet.Tables["ProductSet"].Rows.Add(myRow2);

                        dtGProductSet.AutoSizeColumns();

                        // Moving the cursor to the last grid row shows the newly added sub-item.
                        dtGProductSet.Row = dtGProductSet.RowCount - 1;

                        lbNumberItems2.Text = dtGProductSet.RowCount.ToString() + " รายการ";
                    }

                    // This line runs on both the merge path and the new-row path.
                    dtGProductSet.AutoSizeColumns();

                    lbLastInputItem.Text = "เพิ่มลงในสินค้าชุดโดยใช้ Barcode : " + tbAutoInputSet.Text + " -> " + ProductName + " x " + NumberToAdd.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + LUnit;

                    // The quantity box is reset to 1, formatted with the configured decimal
                    // places, and the barcode box is cleared so the next scan starts fresh.
                    NumberInt = 1;
                    tbNumberSet.Text = NumberInt.ToString(myClass.GetDecimalPlacesFormatString());
                    tbAutoInputSet.Text = "";

                    // Setting bProcess to false makes the method return false once the add has
                    // been handled, which sets this case apart from the unmatched barcode that
                    // returns true.
                    bProcess = false;

                    ErrorMessage = "";
                }
            }

            // The connection is closed whatever the outcome, because every check only sets flags
            // and the method returns only after this line.
            sqlConnection1.Close();

            return bProcess;                                            
    }
}
}

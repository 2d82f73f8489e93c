/*
 * Adds a product set, found by the barcode typed into tbAutoInput, to the purchase lines held in
 * BuyDDataSet and ProductDataSet. The same partial form also handles the small input events around
 * it: money and exchange-rate boxes, currency choice, serial-number grid commands, date sync and
 * the dialogs that add services or import lines. The set method first reads the set header and its
 * detail rows from SQL Server and checks every component for decimal-quantity rules. It then
 * either adds the typed quantity to a matching existing set line or appends new rows. Finally it
 * recalculates totals and resets the input boxes for the next scan.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Data.SqlClient;


namespace ZenviTra
{
    public partial class fBuy : System.Windows.Forms.Form
    {
     /// <summary>
     /// Returns true with an empty ErrorMessage when the barcode matches no ProductSet, so the
     /// caller can try other lookups. Returns false with a message when validation or a table
     /// lookup fails. Also returns false, but with an empty ErrorMessage, once the set has been
     /// added. A set is stored in BuyD as one header row (SItem 0, PN 0, set name in LineText) plus
     /// one row per component, all sharing the same Item. ProductDataSet gets only one row per
     /// Item.
     /// </summary>
     private bool AddBarcodeProductSetToPreBuyD(out string ErrorMessage)
     {
        SqlConnection sqlConnection;
        SqlCommand SQLCmd;
        SqlDataAdapter sqlDataAdapter;
        SqlDataReader sqlDataReader;
        DataSet BarcodeProductSetDataSet = new DataSet();
        System.DateTime DocDateTime = System.DateTime.Now;
        long lPN = 0;
        decimal decimalONumberLUnitToSUnitTemp = 1;
        Int32 iItemNew;
        decimal cDNumberLine, cDSumPriceTemp;
        cDNumberLine = 0;
        string strSPName = "";
        string strSUnit = "";
        decimal cDSumPrice;
        cDSumPrice = 0;
        bool blnPFound = false;
        DataRow[] findPRows = null;
        DataRow[] findRows = null;
        decimal cDPrice;
        cDPrice = 0;
        bool bAllowDecimalTemp = false; //false=ไม่อนุญาต true=อนุญาต
        decimal cDDCash;
        cDDCash = 0;
        bool blnReturn = true;
        decimal cDDONumber;
        cDDONumber = 0;
        int iOrdinalTemp;
        string strProductCodeSubRecordTemp = "";
        string strBarcodeSubRecordTemp = "";
        long lItemTemp = 0;
        decimal cDNumberTemp;
        cDNumberTemp = 0;
        string strDCPercent = cDNumberTemp.ToString(myClass.GetDecimalPlacesFormatString());
        long lPSNTemp = 0;
        string strPSNCodeTemp = "";
        string strPSNBarcodeTemp = "";
        long lSItemTemp = 0;
        long lPNTemp = 0;
        long lDItemTemp = 0;
        decimal cDNumberMainProduct;
        cDNumberMainProduct = 0;
        bool bFoundPSubLine = false;
        DataRow nRow = null;
        string strLUnitTemp = "";
        decimal cDPriceTemp;
        cDPriceTemp = 0;
        decimal cDTempDPercent;
        cDTempDPercent = 0;
        string strColorName = "";
        string strSizeName = "";
        
        // The quantity is read before the connection opens, so text that Convert.ToDecimal cannot
        // parse throws here with nothing opened.
        cDNumberMainProduct = System.Convert.ToDecimal(tbNumber.Text);
        ErrorMessage = "";

        sqlConnection = new SqlConnection(myClass.ConnectionString);
        SqlCommand clsSqlCmd = sqlConnection.CreateCommand();

        sqlConnection.Open();

        // Sorting by Item descending puts the highest Item first, so the new Item is one above it.
        // For example, items 1 to 4 give iItemNew 5, and an empty table gives 1.
        findRows = BuyDDataSet.Tables["BuyD"].Select("", "Item DESC");
        iItemNew = 1;
        if (findRows.Length != 0)
        {
         iItemNew = 1 + System.Convert.ToInt32(findRows[0]["Item"]);
        }

        // The barcode goes in as a parameter. If several sets share the barcode, the loop below
        // keeps the values of the last row read.
        clsSqlCmd.CommandText = "SELECT ProductSet.PSN,RTRIM(ProductSet.Barcode) AS 'Barcode',RTRIM(ProductSet.Name) AS 'Name',RTRIM(ProductSet.Unit) AS 'Unit' FROM ProductSet WHERE ProductSet.Barcode = @Barcode";
        clsSqlCmd.Parameters.AddWithValue("@Barcode", tbAutoInput.Text);
        sqlDataReader = clsSqlCmd.ExecuteReader();
        while (sqlDataReader.Read())
        {
         iOrdinalTemp = sqlDataReader.GetOrdinal("PSN");
         lPSNTemp = sqlDataReader.GetInt32(iOrdinalTemp);
         iOrdinalTemp = sqlDataReader.GetOrdinal("Barcode");
         strPSNBarcodeTemp = "";
         if (!sqlDataReader.IsDBNull(iOrdinalTemp))
         {
          strPSNBarcodeTemp = sqlDataReader.GetString(iOrdinalTemp).TrimEnd();
         }

         iOrdinalTemp = sqlDataReader.GetOrdinal("Name");
         strPSNCodeTemp = sqlDataReader.GetString(iOrdinalTemp).TrimEnd();

         iOrdinalTemp = sqlDataReader.GetOrdinal("Unit");
         strLUnitTemp = sqlDataReader.GetString(iOrdinalTemp).TrimEnd();

         blnPFound = true;
        }
        sqlDataReader.Close();
        // A missing set is not an error. The method returns true with an empty message so the
        // caller can treat the barcode some other way.
        if (blnPFound == false)
        {
         blnReturn = true;
         ErrorMessage = "";
        }
        else
        {
         if (blnReturn == true)
         {
          // Sets are counted in whole units. A fractional quantity in tbNumber stops the add
          // before any detail rows are read.
          if (myClass.IsInteger(cDNumberMainProduct) == false)
          {
           blnReturn = false;
           ErrorMessage = "ไม่สามารถเพิ่มสินค้าชุด ID = " + lPSNTemp.ToString() + "\n" + "ชื่อสินค้าชุด = " + strPSNCodeTemp + "\n" + "เนื่องจากจำนวนป้อนจะต้องเป็นนวนเต็มเท่านั้น\nแต่จำนวนที่ป้อนมา = " + cDNumberMainProduct.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " เป็นเลขทศนิยม\nไม่สามารถเพิ่มรายการได้!";
          }
         }

         if (blnReturn == true)
         {
          clsSqlCmd.CommandText = "";

          // PSN comes from the database as an integer, so it is concatenated directly. The LEFT
          // joins keep detail rows even when the product, color or size row is missing, which is
          // why color and size are null-checked below.
          clsSqlCmd.CommandText += "SELECT ProductSetDetail.Item AS 'SItem',ProductSetDetail.PN,RTRIM(Product.Productcode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',ProductSetDetail.Number,RTRIM(ProductSetDetail.LUnit) AS 'LUnit',ProductSetDetail.NumSPerLUnit,Product.Price1 AS 'SellPrice',Product.AllowDecimal FROM ProductSetDetail LEFT OUTER JOIN Product ON ProductSetDetail.PN = Product.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE ProductSetDetail.PSN = " + lPSNTemp.ToString();

          // Ordering by the detail Item is what lets the later matching compare existing sub-lines
          // position by position against these rows.
          clsSqlCmd.CommandText += " ORDER BY ProductSetDetail.ITEM ASC";

          sqlDataAdapter = new SqlDataAdapter();
          sqlDataAdapter.SelectCommand = clsSqlCmd;
          // The DataSet is cleared before filling so the "Temp" table holds only this set's
          // components.
          BarcodeProductSetDataSet.Clear();
          sqlDataAdapter.Fill(BarcodeProductSetDataSet, "Temp");
          sqlDataAdapter.Dispose();

          // The loop stops at the first component that fails a check, leaving that component's
          // message in ErrorMessage.
          for (int iP = 0; ((iP < BarcodeProductSetDataSet.Tables["Temp"].Rows.Count) & (blnReturn == true)); iP++)
          {
           lSItemTemp = System.Convert.ToInt32(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["SItem"]);
           lPNTemp = System.Convert.ToInt32(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["PN"]);
           strProductCodeSubRecordTemp = System.Convert.ToString(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["ProductCode"]).TrimEnd();
           strBarcodeSubRecordTemp = System.Convert.ToString(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["Barcode"]).TrimEnd();
           strSPName = System.Convert.ToString(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["Name"]).TrimEnd();

           if (BarcodeProductSetDataSet.Tables["Temp"].Rows[iP].IsNull("ProductColorName") == false)
           {
            strColorName = System.Convert.ToString(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["ProductColorName"]).TrimEnd();
           }
           else
           {
            strColorName = "";
           }

           if (BarcodeProductSetDataSet.Tables["Temp"].Rows[iP].IsNull("ProductSizeName") == false)
           {
            strSizeName = System.Convert.ToString(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["ProductSizeName"]).TrimEnd();
           }
           else
           {
            strSizeName = "";
           }

           cDNumberLine = System.Convert.ToDecimal(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["Number"]);
           strSUnit = System.Convert.ToString(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["LUnit"]).TrimEnd();
           decimalONumberLUnitToSUnitTemp = System.Convert.ToDecimal(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["NumSPerLUnit"]);
           cDPriceTemp = System.Convert.ToDecimal(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["SellPrice"]);

           // AllowDecimal is read as an integer, so any nonzero value counts as permitting
           // fractional quantities.
           if (System.Convert.ToInt32(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["AllowDecimal"]) == 0)
           {
            bAllowDecimalTemp = false;
           }
           else
           {
            bAllowDecimalTemp = true;
           }

           // For a product that must be whole, both its quantity per set and its
           // units-per-large-unit factor have to be integers. Otherwise a whole-number set could
           // still produce a fractional count of that product.
           if (bAllowDecimalTemp == false)
           {
            if (myClass.IsInteger(cDNumberLine) == false)
            {
             blnReturn = false;
             ErrorMessage = "สินค้าชุด ID = " + lPSNTemp.ToString() + "\n" + "ชื่อสินค้าชุด = " + strPSNCodeTemp + "\n" + "\n" + "ในชุดนี้มีสินค้า ID = " + lPNTemp.ToString() + "\n" + "ชื่อสินค้า = " + strSPName + "\n" + "มีสถานะไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนที่อยู่ในชุดสินค้า = " + cDNumberLine.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n" + "ซึ่งเป็นจำนวนมีทศนิยม\nดังนั้น จึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!";
            }

            if (blnReturn == true)
            {
             if (myClass.IsInteger(decimalONumberLUnitToSUnitTemp) == false)
             {
              blnReturn = false;
              ErrorMessage = "สินค้าชุด ID = " + lPSNTemp.ToString() + "\n" + "ชื่อสินค้าชุด = " + strPSNCodeTemp + "\n" + "\n" + "ในชุดนี้มีสินค้า ID = " + lPNTemp.ToString() + "\n" + "ชื่อสินค้า = " + strSPName + "\n" + "มีสถานะไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่หน่วยของสินค้า = " + strSUnit + " (จำนวนต่อหน่วยเล็ก = " + decimalONumberLUnitToSUnitTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")\n" + "ซึ่งเป็นจำนวนมีทศนิยม\nดังนั้น จึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!";
             }
            }
           }

           if (blnReturn == true)
           {
            // A product may appear on the purchase only with one AllowDecimal setting. The filter
            // looks for an existing BuyD row with the same PN but the opposite flag, and any hit
            // rejects the whole set.
            if (bAllowDecimalTemp == true)
            {
             findRows = BuyDDataSet.Tables["BuyD"].Select("PN = " + lPNTemp.ToString() + " AND AllowDecimal = false");
            }
            else
            {
             findRows = BuyDDataSet.Tables["BuyD"].Select("PN = " + lPNTemp.ToString() + " AND AllowDecimal = true");
            }
            if (findRows.Length != 0)
            {
             blnReturn = false;
             ErrorMessage = "สินค้าชุด ID = " + lPSNTemp.ToString() + "\n" + "ชื่อสินค้าชุด = " + strPSNCodeTemp + "\n" + "\n" + "ในชุดนี้มีสินค้า ID = " + lPNTemp.ToString() + "\n" + "ชื่อสินค้า = " + strSPName + "\n" + "มีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\nจึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!";
            }
           }
          }
         }

         if (blnReturn == true)
         {
          lItemTemp = 0;
          // iBuySumSameBarcode chooses how repeats are merged. With 0, only the most recently
          // added line is a candidate. With 2, any line with the same barcode is. With any other
          // value, lItemTemp stays 0 and a new line is always added.
          if (iBuySumSameBarcode == 0)
          {
           if (iItemNew > 1)
           {
            // The last line is the one with Item iItemNew - 1, since iItemNew is one more than
            // the highest existing Item, whatever the grid's order.
            findRows = ProductDataSet.Tables["Product"].Select("Item=" + (iItemNew - 1).ToString());
            // The barcode comparison ignores case, and the grid line must exist before its barcode
            // is read.
            if (findRows.Length != 0 && System.Convert.ToString(findRows[0]["Barcode"]).TrimEnd().ToUpper() == tbAutoInput.Text.ToUpper())
            {
             lDItemTemp = iItemNew - 1;
             // Only sub-lines (SItem not 0) are compared, sorted by SItem so they line up with the
             // detail rows read in ITEM order.
             findRows = BuyDDataSet.Tables["BuyD"].Select("Item = " + lDItemTemp.ToString() + " AND SItem <> 0", "SItem ASC");
             bFoundPSubLine = true;
             // A different number of components rules out a match. This also keeps the loop below
             // from indexing past findRows, because its guard checks bFoundPSubLine.
             if (findRows.Length != BarcodeProductSetDataSet.Tables["Temp"].Rows.Count)
             {
              bFoundPSubLine = false;
             }

             // An existing line counts as the same set only if each component matches on SItem,
             // PN, quantity, unit and units-per-large-unit. A set whose definition changed since
             // it was added therefore starts a new line.
             for (int iP = 0; ((iP < BarcodeProductSetDataSet.Tables["Temp"].Rows.Count) & (bFoundPSubLine == true)); iP++)
             {
              if (bFoundPSubLine == true)
              {
               if (System.Convert.ToInt32(findRows[iP]["SItem"]) != System.Convert.ToInt32(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["SItem"]))
               {
                bFoundPSubLine = false;
               }
              }
              if (bFoundPSubLine == true)
              {
               if (System.Convert.ToInt32(findRows[iP]["PN"]) != System.Convert.ToInt32(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["PN"]))
               {
                bFoundPSubLine = false;
               }
              }
              if (bFoundPSubLine == true)
              {
               if (System.Convert.ToDecimal(findRows[iP]["Number"]) != System.Convert.ToDecimal(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["Number"]))
               {
                bFoundPSubLine = false;
               }
              }
              if (bFoundPSubLine == true)
              {
               if (System.Convert.ToString(findRows[iP]["LUnit"]).TrimEnd() != System.Convert.ToString(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["LUnit"]).TrimEnd())
               {
                bFoundPSubLine = false;
               }
              }
              if (bFoundPSubLine == true)
              {
               if (System.Convert.ToDecimal(findRows[iP]["NumSPerLUnit"]) != System.Convert.ToDecimal(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["NumSPerLUnit"]))
               {
                bFoundPSubLine = false;
               }
              }
             }
             if (bFoundPSubLine == true)
             {
              lItemTemp = lDItemTemp;
             }
            }
           }
          }
          else if (iBuySumSameBarcode == 2)
          {
           // Single quotes are doubled because the barcode is placed inside a DataTable filter
           // string literal.
           findRows = BuyDDataSet.Tables["BuyD"].Select("Barcode = '" + tbAutoInput.Text.Replace("'", "''") + "'");
           bFoundPSubLine = false;
           // Each BuyD row with this barcode is tried in turn. The loop stops at the first Item
           // whose sub-lines match the set exactly.
           for (int iPrePBuy = 0; iPrePBuy < findRows.Length && bFoundPSubLine == false; iPrePBuy++)
           {
            bFoundPSubLine = true;
            lDItemTemp = System.Convert.ToInt32(findRows[iPrePBuy]["Item"]);
            // The Item taken from the barcode hit is used to fetch all of that Item's sub-lines,
            // however the barcode row itself relates to them.
            findPRows = BuyDDataSet.Tables["BuyD"].Select("Item = " + lDItemTemp.ToString() + " AND SItem <> 0", "SItem ASC");
            if (findPRows.Length != BarcodeProductSetDataSet.Tables["Temp"].Rows.Count)
            {
             bFoundPSubLine = false;
            }

            for (int iP = 0; ((iP < BarcodeProductSetDataSet.Tables["Temp"].Rows.Count) & (bFoundPSubLine == true)); iP++)
            {
             if (bFoundPSubLine == true)
             {
              if (System.Convert.ToInt32(findPRows[iP]["SItem"]) != System.Convert.ToInt32(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["SItem"]))
              {
               bFoundPSubLine = false;
              }
             }
             if (bFoundPSubLine == true)
             {
              if (System.Convert.ToInt32(findPRows[iP]["PN"]) != System.Convert.ToInt32(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["PN"]))
              {
               bFoundPSubLine = false;
              }
             }
             if (bFoundPSubLine == true)
             {
              if (System.Convert.ToDecimal(findPRows[iP]["Number"]) != System.Convert.ToDecimal(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["Number"]))
              {
               bFoundPSubLine = false;
              }
             }
             if (bFoundPSubLine == true)
             {
              if (System.Convert.ToString(findPRows[iP]["LUnit"]).TrimEnd() != System.Convert.ToString(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["LUnit"]).TrimEnd())
              {
               bFoundPSubLine = false;
              }
             }
             if (bFoundPSubLine == true)
             {
              if (System.Convert.ToDecimal(findPRows[iP]["NumSPerLUnit"]) != System.Convert.ToDecimal(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["NumSPerLUnit"]))
              {
               bFoundPSubLine = false;
              }
             }
            }
            if (bFoundPSubLine == true)
            {
             lItemTemp = lDItemTemp;
            }
           }
          }
          // A positive lItemTemp means an identical set line was found. In that case only its
          // header row's quantity and totals change, and the component rows keep their per-set
          // amounts.
          if (lItemTemp > 0)
          {
           // The header row is the one with SItem 0. If it is missing, the method reports the Item
           // as missing from BuyDDataSet.
           findRows = BuyDDataSet.Tables["BuyD"].Select("Item = " + lItemTemp.ToString() + " AND SItem = 0");
           if (findRows.Length != 0)
           {
            cDNumberTemp = System.Convert.ToDecimal(findRows[0]["Number"]);
            cDNumberTemp = cDNumberTemp + cDNumberMainProduct;
            cDDONumber = System.Convert.ToDecimal(findRows[0]["PriceBD"]);
            strDCPercent = System.Convert.ToString(findRows[0]["DiscountPString"]).TrimEnd();
            cDTempDPercent = myClass.GetRealDiscountPercentFromString(strDCPercent);
            cDDCash = System.Convert.ToDecimal(findRows[0]["DiscountCash"]);
            // Net unit price is the before-discount price less the percent discount, then less the
            // cash discount. For example, PriceBD 100, 10% and cash 5 give 100*90/100-5 = 85. With
            // an existing quantity 2 plus 3 typed, the line total is 85*5 = 425.
            cDSumPriceTemp = (((cDDONumber * (100 - cDTempDPercent)) / 100) - cDDCash);
            // When iCalculateAccurateSumPriceLine is 0, the unit price is rounded to the
            // configured decimal places before it is multiplied. Otherwise the unrounded value is
            // used and only the total is rounded.
            if (iCalculateAccurateSumPriceLine == 0)
            {
             cDSumPriceTemp = System.Convert.ToDecimal(cDSumPriceTemp.ToString(myClass.GetDecimalPlacesFormatString()));
            }
            cDSumPrice = (cDSumPriceTemp * cDNumberTemp);
            cDSumPrice = System.Convert.ToDecimal(cDSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
            // The unit price is rounded here in both modes because this rounded value is what goes
            // into the Price column below.
            cDSumPriceTemp = System.Convert.ToDecimal(cDSumPriceTemp.ToString(myClass.GetDecimalPlacesFormatString()));
            findRows[0]["Number"] = cDNumberTemp;
            findRows[0]["SumPrice"] = cDSumPrice;
            // The matching ProductDataSet row gets the same quantity and totals as the BuyD
            // header. If it is missing, the method fails even though BuyD was already updated.
            findRows = ProductDataSet.Tables["Product"].Select("Item=" + lItemTemp.ToString());
            if (findRows.Length != 0)
            {
             findRows[0]["Number"] = cDNumberTemp;
             findRows[0]["Price"] = cDSumPriceTemp;
             findRows[0]["SumPrice"] = cDSumPrice;
            }
            else
            {
             blnReturn = false;
             ErrorMessage = "Error Missing Item = " + lItemTemp.ToString() + " In ProductDataSet";
            }
           }
           else
           {
            blnReturn = false;
            ErrorMessage = "Error Missing Item = " + lItemTemp.ToString() + " In BuyDDataSet";
           }
          }
          else
          {

           // No matching line was found, so every component becomes its own BuyD row under the new
           // Item. Each row carries its per-set quantity, zero prices and the product's sell
           // price.
           for (int iP = 0; iP < BarcodeProductSetDataSet.Tables["Temp"].Rows.Count; iP++)
           {
            lSItemTemp = System.Convert.ToInt32(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["SItem"]);
            lPNTemp = System.Convert.ToInt32(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["PN"]);
            strProductCodeSubRecordTemp = System.Convert.ToString(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["ProductCode"]).TrimEnd();
            strBarcodeSubRecordTemp = System.Convert.ToString(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["Barcode"]).TrimEnd();
            strSPName = System.Convert.ToString(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["Name"]).TrimEnd();

            if (BarcodeProductSetDataSet.Tables["Temp"].Rows[iP].IsNull("ProductColorName") == false)
            {
             strColorName = System.Convert.ToString(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["ProductColorName"]).TrimEnd();
            }
            else
            {
             strColorName = "";
            }

            if (BarcodeProductSetDataSet.Tables["Temp"].Rows[iP].IsNull("ProductSizeName") == false)
            {
             strSizeName = System.Convert.ToString(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["ProductSizeName"]).TrimEnd();
            }
            else
            {
             strSizeName = "";
            }

            cDNumberLine = System.Convert.ToDecimal(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["Number"]);
            strSUnit = System.Convert.ToString(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["LUnit"]).TrimEnd();
            decimalONumberLUnitToSUnitTemp = System.Convert.ToDecimal(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["NumSPerLUnit"]);
            cDPriceTemp = System.Convert.ToDecimal(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["SellPrice"]);

            if (System.Convert.ToInt32(BarcodeProductSetDataSet.Tables["Temp"].Rows[iP]["AllowDecimal"]) == 0)
            {
             bAllowDecimalTemp = false;
            }
            else
            {
             bAllowDecimalTemp = true;
            }

            nRow = BuyDDataSet.Tables["BuyD"].NewRow();
            nRow["Type"] = 1;
            nRow["Item"] = iItemNew;
            nRow["SItem"] = lSItemTemp;
            nRow["LineText"] = System.DBNull.Value;
            nRow["PN"] = lPNTemp;
            nRow["ProductCode"] = strProductCodeSubRecordTemp;
            nRow["Barcode"] = strBarcodeSubRecordTemp;
            nRow["Name"] = strSPName;
            nRow["ProductColorName"] = strColorName;
            nRow["ProductSizeName"] = strSizeName;
            nRow["Number"] = cDNumberLine;
            nRow["LUnit"] = strSUnit;
            nRow["NumSPerLUnit"] = decimalONumberLUnitToSUnitTemp;
            nRow["PriceBD"] = 0;
            nRow["DiscountCash"] = 0;
            nRow["DiscountPString"] = System.Convert.ToDecimal("0").ToString(myClass.GetDecimalPlacesFormatString());
            nRow["DiscountP"] = 0;
            nRow["Price"] = 0;
            nRow["SellPrice"] = cDPriceTemp;
            nRow["AllowDecimal"] = bAllowDecimalTemp;
            BuyDDataSet.Tables["BuyD"].Rows.Add(nRow);
           }

           // The header row is added after its components. It holds the set name in LineText, PN
           // 0, the typed quantity and the set's unit, with all prices starting at 0.
           nRow = BuyDDataSet.Tables["BuyD"].NewRow();
           nRow["Type"] = 1;
           nRow["Item"] = iItemNew;
           nRow["SItem"] = 0;
           nRow["LineText"] = strPSNCodeTemp;
           nRow["PN"] = 0;
           nRow["ProductCode"] = "";
           nRow["Barcode"] = strPSNBarcodeTemp;
           nRow["Number"] = cDNumberMainProduct;
           nRow["LUnit"] = strLUnitTemp;
           nRow["NumSPerLUnit"] = 1;
           nRow["PriceBD"] = 0;
           nRow["DiscountCash"] = 0;
           nRow["DiscountPString"] = strDCPercent;
           nRow["DiscountP"] = 0;
           nRow["Price"] = 0;
           nRow["SumPrice"] = 0;
           nRow["SellPrice"] = 0;
           nRow["AllowDecimal"] = false;
           BuyDDataSet.Tables["BuyD"].Rows.Add(nRow);

           // ProductDataSet gets a single row for the whole set with the same Item. The components
           // exist only in BuyD.
           nRow = ProductDataSet.Tables["Product"].NewRow();
           nRow["Type"] = 1;
           nRow["Item"] = iItemNew;
           nRow["PN"] = 0;
           nRow["ProductCode"] = "";
           nRow["Barcode"] = strPSNBarcodeTemp;
           nRow["Name"] = strPSNCodeTemp;
           nRow["ProductColorName"] = "";
           nRow["ProductSizeName"] = "";
           nRow["Number"] = cDNumberMainProduct;
           nRow["LUnit"] = strLUnitTemp;
           nRow["NumSPerLUnit"] = 1;
           nRow["PriceBD"] = 0;
           nRow["DiscountCash"] = 0;
           nRow["DiscountPString"] = strDCPercent;
           nRow["DiscountP"] = 0;
           nRow["Price"] = 0;
           nRow["SumPrice"] = 0;
           nRow["SellPrice"] = 0;
           nRow["AllowDecimal"] = false;
           ProductDataSet.Tables["Product"].Rows.Add(nRow);

           dtGProduct.AutoSizeColumns();
           // After the new row is added, the grid's last row is selected and the item count label
           // is refreshed.
           dtGProduct.Row = dtGProduct.RowCount - 1;

           lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";
          }
          dtGProduct.AutoSizeColumns();

          // On success, totals and the serial and expiry views are refreshed. The quantity box is
          // reset to 1 and the barcode box is cleared, ready for the next scan.
          if (blnReturn == true)
          {
           lbLastInputItem.Text = "เพิ่มโดยใช้ Barcode : " + tbAutoInput.Text + " -> สินค้าชุด -> " + strPSNCodeTemp + " x " + cDNumberMainProduct.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " ชุด";
           CalculateSumMoney();
           ShowSerialNumber(1);
           ShowExpire(1);
           cDNumberTemp = 1;
           tbNumber.Text = cDNumberTemp.ToString(myClass.GetDecimalPlacesFormatString());
           cDNumberTemp = 0;
           tbAutoInput.Text = "";
           // blnReturn is set to false after a successful add, so success is signalled to the
           // caller by false together with an empty ErrorMessage.
           blnReturn = false;
           ErrorMessage = "";
          }
         }
        }
        // Reached on every path that does not throw. The connection stays open for the whole
        // method, across the reader and the adapter.
        sqlConnection.Close();

        return blnReturn;
     }
        private void btAddService_Click(object sender, System.EventArgs e)
        {
            AddServiceClick();
        }
        /// <summary>
        /// Opens the service dialog in mode 1, sharing this form's BuyDDataSet so it can add lines
        /// to it directly. The dialog is modal, so the steps below run only after it closes.
        /// </summary>
        private void AddServiceClick()
        {
            fService fSVObj = new fService();
            fSVObj.fPBuy = this;
            fSVObj.iMode = 1;
            fSVObj.WindowState = FormWindowState.Normal;
            fSVObj.myClass = myClass;
            fSVObj.lLoginONumber = lLoginONumber;
            fSVObj.BuyDDataSet = BuyDDataSet;

            fSVObj.ShowDialog();

            // update Sum
            if (this.dtGProduct.RowCount > 0)
            {
                // Totals are recalculated only when the grid has rows, so closing the dialog
                // without adding anything to an empty purchase leaves the totals untouched.
                this.CalculateSumMoney();
                this.dtGProduct.Focus();
            }
        }
        private void tbHiddenCost_Enter(object sender, System.EventArgs e){ tbHiddenCost.SelectAll(); }
        private void tbHiddenCost_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // myClass.CheckMoney judges the key against the current text and selection. A false
            // result cancels the keystroke, and Enter (code 13) moves focus to the hidden discount
            // box.
            if (myClass.CheckMoney(e.KeyChar, tbHiddenCost.Text, tbHiddenCost.SelectionStart, tbHiddenCost.SelectionLength) == false) { e.Handled = true; }
            if (e.KeyChar == 13) { this.tbHiddenDiscount.Focus(); }
        }
        private void tbHiddenCost_Leave(object sender, System.EventArgs e)
        {
            this.tbHiddenCostLeave();
        }
        /// <summary>
        /// Normalises the box to the money format on leave. Any text that does not parse as a
        /// decimal becomes 0, so the box never keeps invalid input.
        /// </summary>
        private void tbHiddenCostLeave()
        {
            decimal cDTemp;
            cDTemp = 0;
            try
            {
                cDTemp = System.Convert.ToDecimal(tbHiddenCost.Text);
            }
            catch
            {
                cDTemp = 0;
            }
            tbHiddenCost.Text = cDTemp.ToString(myClass.GetDecimalPlacesFormatString());
        }
        /// <summary>
        /// The import dialog gets this form as parent plus the login and rounding mode, so lines it
        /// imports follow the same price rounding. Serial numbers are refreshed after it closes.
        /// </summary>
        private void btAddFromExcelFile_Click(object sender, System.EventArgs e)
        {
            fBuyAddFromExcelFile fPBAFEFObj = new fBuyAddFromExcelFile();
            fPBAFEFObj.fParent = this;
            fPBAFEFObj.lLoginONumber = lLoginONumber;
            fPBAFEFObj.myClass = myClass;
            fPBAFEFObj.iCalculateAccurateSumPriceLine = iCalculateAccurateSumPriceLine;

            fPBAFEFObj.ShowDialog();
            this.ShowSerialNumber(1);
        }
        private void cbCurrency_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter moves focus to the exchange rate only when that box is enabled, that is, when
            // a currency other than ID 1 is selected. Otherwise focus skips to the comment.
            if (e.KeyChar == 13)
            {
             if (tbExchangeRate.Enabled == true)
             {
              tbExchangeRate.Focus();
             }
             else
             {
              tbComment.Focus();
             }
            }
        }
        private void tbExchangeRate_Enter(object sender, System.EventArgs e) { tbExchangeRate.SelectAll(); }
        private void tbExchangeRate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Exchange rates use their own key check and format string, kept separate from the
            // money boxes.
            if (myClass.CheckExchangeRateMoney(e.KeyChar, tbExchangeRate.Text, tbExchangeRate.SelectionStart, tbExchangeRate.SelectionLength) == false) { e.Handled = true; }
            if (e.KeyChar == 13) { tbComment.Focus(); }
        }
        private void tbExchangeRate_Leave(object sender, System.EventArgs e)
        {
            this.tbExchangeRateLeave();
        }
        /// <summary>
        /// An unparsable rate becomes 0 and is then shown in the exchange-rate format.
        /// </summary>
        private void tbExchangeRateLeave()
        {
            decimal cDTemp;
            cDTemp = 0;
            try
            {
                cDTemp = System.Convert.ToDecimal(tbExchangeRate.Text);
            }
            catch
            {
                cDTemp = 0;
            }
            tbExchangeRate.Text = cDTemp.ToString(myClass.m_strExchangeRateFormatString);
        }
        private void cbCurrency_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            cbCurrencySelectedIndexChanged();
        }
        private void cbCurrencySelectedIndexChanged()
        {
            DataRow[] drTemp = null;
            long lTempID = 0;
            decimal cDExchangeRate;
            cDExchangeRate = 0;
            // The flag lets the form turn this handler off, for example while it fills the combo
            // box itself. When the flag is false, a selection change touches neither the rate nor
            // its enabled state.
            if (m_bDocbCurrencySelectedIndexChanged == true)
            {
                lTempID = System.Convert.ToInt32(cbCurrency.SelectedValue);

                drTemp = this.CurrencyDataSet.Tables["Currency"].Select("ID = " + lTempID.ToString());

                if (drTemp.Length != 0)
                {
                    // A currency ID that is not in CurrencyDataSet leaves the rate at 0.
                    cDExchangeRate = System.Convert.ToDecimal(drTemp[0]["ExchangeRate"]);
                }

                tbExchangeRate.Text = cDExchangeRate.ToString(myClass.m_strExchangeRateFormatString);

                // Currency ID 1 locks the rate box, and every other currency lets the user edit
                // the loaded rate.
                if (System.Convert.ToInt32(cbCurrency.SelectedValue) == 1)
                {
                    tbExchangeRate.Enabled = false;
                }
                else
                {
                    tbExchangeRate.Enabled = true;
                }
            }
        }
        private void ctCopy_Click(object sender, System.EventArgs e)
        {
            if (this.dtGSN.Focused == true)
             {
              // The grid's clip string goes through the hidden tbCopy text box to reach the
              // clipboard. Nothing is copied unless the serial-number grid has focus.
              tbCopy.Text = dtGSN.GetClipString();
              tbCopy.SelectAll();
              tbCopy.Copy();
             }
        }
        private void ctSelectAllRows_Click(object sender, System.EventArgs e)
        {
            if (this.dtGSN.Focused == true)
             {
                // The selection is cleared first so each row index is added exactly once.
                dtGSN.SelectedItems.Clear();
                for (int iP=0;iP< dtGSN.RowCount;iP++)
                {
                   dtGSN.SelectedItems.Add(iP);
                }
             }
        }
        private void ctSetProductColor_Click(object sender, System.EventArgs e)
        {
            fProductColorSelect fobj2 = new fProductColorSelect();
            DataRow[] drTemp = null;
            long lPNTemp = 0;
            string strSNTemp = "";
            long lProductColorIDTemp = 0;
            string strProductColorNameTemp = "";
            DataRow drNewTemp = null;
            
            // Colors apply only when the serial-number grid has rows. Otherwise a warning tells
            // the user to choose serial-number rows before setting a color.
            if (this.dtGSN.RowCount > 0)
            {
                fobj2.myClass = this.myClass;
                if (fobj2.ShowDialog() == DialogResult.OK)
                {
                    lProductColorIDTemp = fobj2.m_lProductColorID;
                    strProductColorNameTemp = fobj2.m_strProductColorName;

                    for (int iP = 0; iP < dtGSN.SelectedItems.Count; iP++)
                    {
                     // Each selected grid position is mapped back to its row in the SNShowDataSet
                     // "BuySN" table through the grid row's RowIndex.
                     drNewTemp = this.SNShowDataSet.Tables["BuySN"].Rows[dtGSN.GetRow(dtGSN.SelectedItems[iP].Position).RowIndex];
                
                      lPNTemp = System.Convert.ToInt32(drNewTemp["PN"]);
                      strSNTemp = System.Convert.ToString(drNewTemp["SN"]).TrimEnd();

                      // A color ID of 0 or less from the dialog clears the color, writing DBNull
                      // to both ID and name.
                      if (lProductColorIDTemp > 0)
                      {
                       drNewTemp["ProductColorID"] = lProductColorIDTemp;
                       drNewTemp["ProductColorName"] = strProductColorNameTemp;
                      }
                      else
                      {
                       drNewTemp["ProductColorID"] = System.DBNull.Value;
                       drNewTemp["ProductColorName"] = System.DBNull.Value;
                      }

                      // The same color change is copied to every BuySNDataSet row with the same PN
                      // and serial number. The SN is quote-escaped for the filter string.
                      drTemp = BuySNDataSet.Tables["BuySN"].Select("PN = " + lPNTemp.ToString() + " AND SN = '" + strSNTemp.Replace("'", "''") + "'");

                      if (lProductColorIDTemp > 0)
                      {
                       for (int jP = 0; jP < drTemp.Length; jP++)
                       {
                         drTemp[jP]["ProductColorID"] = lProductColorIDTemp;
                         drTemp[jP]["ProductColorName"] = strProductColorNameTemp;
                       }
                      }
                      else
                      {
                       for (int jP = 0; jP < drTemp.Length; jP++)
                       {
                        drTemp[jP]["ProductColorID"] = System.DBNull.Value;
                        drTemp[jP]["ProductColorName"] = System.DBNull.Value;
                       }
                      }
                    }
                    // AcceptChanges marks the edited BuySN rows as unchanged, so these color edits
                    // no longer show as pending row changes.
                    this.BuySNDataSet.Tables["BuySN"].AcceptChanges();
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ Serial Number ที่ต้องการแก้ไขสี\n" + "ก่อนเลือก Set Color !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void tbAutoInput_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key code 40 is the Down arrow, which moves focus from the barcode box into the
            // product grid.
            if (e.KeyValue == 40)
            {
                dtGProduct.Focus();
            }
        }
        private void tbAutoInputSet_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Same Down-arrow shortcut for the product-set barcode box and its grid.
            if (e.KeyValue == 40)
            {
                dtGProductSet.Focus();
            }
        }
        private void dpDateTimeTax_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cbHaveTax.Focus();
            }
        }
        private void dpDateTimeTax_ValueChanged(object sender, System.EventArgs e)
        {
            CheckDocDateAndTaxDateIsEqual();
        }
        private void CheckDocDateAndTaxDateIsEqual()
        {
            // The tax date label turns red when the tax date falls in a different month or year
            // from the document date. Only the month and year are compared, so a different day in
            // the same month stays normal.
            if (dpDate.Value.Month != dpDateTimeTax.Value.Month | dpDate.Value.Year != dpDateTimeTax.Value.Year)
            {
                this.lbDateTimeTax.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                this.lbDateTimeTax.ForeColor = System.Drawing.SystemColors.WindowText;
            }
        }
        private void dpDate_ValueChanged(object sender, System.EventArgs e)
        {
            // Changing the document date moves the tax date to the first of that month, for
            // example 17 March becomes 1 March. The label is then rechecked.
            dpDateTimeTax.Value = new DateTime(dpDate.Value.Year, dpDate.Value.Month, 1);
            CheckDocDateAndTaxDateIsEqual();
        }
        private void btAddFromMobile_Click(object sender, System.EventArgs e)
        {
            // The mobile count dialog also gets the supplier and the last-buy-price setting, so
            // imported lines can be priced from this supplier's history. Serial numbers are
            // refreshed afterwards.
            fInventoryCountBuy fPBAFEFObj = new fInventoryCountBuy();
            fPBAFEFObj.fParent = this;
            fPBAFEFObj.lLoginONumber = lLoginONumber;
            fPBAFEFObj.myClass = myClass;
            fPBAFEFObj.m_bUseLastBuyPrice = m_bUseLastBuyPrice;
            fPBAFEFObj.lSupplierNumber = lSupplierNumber;
            fPBAFEFObj.iCalculateAccurateSumPriceLine = iCalculateAccurateSumPriceLine;

            fPBAFEFObj.ShowDialog();
            this.ShowSerialNumber(1);
        }
        private void tbHiddenDiscount_Enter(object sender, System.EventArgs e){ tbHiddenDiscount.SelectAll(); }
        private void tbHiddenDiscount_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Same key filtering as the hidden cost box. Enter moves on to the percent discount
            // box.
            if (myClass.CheckMoney(e.KeyChar, tbHiddenDiscount.Text, tbHiddenDiscount.SelectionStart, tbHiddenDiscount.SelectionLength) == false) { e.Handled = true; }
            if (e.KeyChar == 13) { tbDCPercent.Focus(); }
        }
        private void tbHiddenDiscount_Leave(object sender, System.EventArgs e)
        {
            this.tbHiddenDiscountLeave();
        }
        /// <summary>
        /// An unparsable hidden discount becomes 0 and is then shown in the money format.
        /// </summary>
        private void tbHiddenDiscountLeave()
        {
            decimal cDTemp;
            cDTemp = 0;
            try
            {
                cDTemp = Convert.ToDecimal(tbHiddenDiscount.Text);
            }
            catch
            {
                cDTemp = 0;
            }
            tbHiddenDiscount.Text = cDTemp.ToString(myClass.GetDecimalPlacesFormatString());
        }
    }
}

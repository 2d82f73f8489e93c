/*
 * Adds one product set, identified by PSN, to the current sale. It reads the set header and
 * component list from the database and writes rows into the in-memory SellD table and into the
 * Product table behind the dtGProduct grid. It first checks the requested quantity and each
 * component's decimal rules. Then, depending on iSellSumSameBarcode, it either adds the quantity
 * to an existing identical set line or appends one SellD row per component plus a master row with
 * SItem 0 and PN 0. All of these rows share one Item number, which is how later merges find the
 * group. After a successful add it recalculates totals, resets the input boxes and updates the
 * customer display.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
    public partial class fSell : System.Windows.Forms.Form
    {
        /// <summary>
        /// Adds NumInput sets of PSNIn to the sale. Each stage runs only while ItemCanAdd is still
        /// true, so the first refusal sets ErrorMessage and every later check, merge and insert is
        /// skipped. One connection is opened below and serves the header read, the detail fill and
        /// the per-component stock queries.
        /// </summary>
        private bool AddPSNToPreSellD(long PSNIn,decimal NumInput,out string ErrorMessage)
        {
            // Each reader made from MyCommand2 is closed right after use, because the same command
            // and connection run the next query.
            SqlConnection MyConnection2 = new SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand2 = MyConnection2.CreateCommand();
            SqlDataAdapter MyDA;
            SqlDataReader dr;
            // MyDataSet holds the set's component rows in the table named Temp. Both the
            // validation loop and the row-building loop read it by row position.
            DataSet MyDataSet = new DataSet();
            DateTime dt = DateTime.Now;

            //กำหนดตัวแปรเริ่มต้น
            Int64 l64PNAutoComplete = 0;
            decimal decPack = 1;
            Int32 iNewItem = 1;
            decimal decProductNumber = 0;
            string strProductName = "";
            string strProductUnit = "";
            bool bProductAllowDecimal = false;
            decimal decPrice = 0;
            decimal decSumPrice = 0;
            DataRow[] dr1;
            DataRow[] dr2;
            DataRow drNew;
            decimal decDiscountP = 0;
            decimal decDCPercentLine = 0;

            // ItemCanAdd is the single gate for the whole method. Once any check clears it,
            // nothing more is added or changed.
            bool ItemCanAdd = false;

            ItemCanAdd = true;
            Int32 iOrdinal = 0;

            string strProductColorName = "";
            string strProductSizeName = "";

            Int64 l64PSN;
            Int32 iSItem;
            Int64 l64PN;

            string strProductCode = "";
            string strBarcode = "";
            string strProductBarcode = "";

            string strLUnit = "";
            string strPB = "";
            Int64 lPB = 0;

            decimal decNumberStockM2 = 0;

            decimal decNumStock = 0;
            decimal decNumStockNS = 0;
            decimal decNumStockS = 0;
            decimal decSellPriceInPSN = 0;
            decimal decPricePSNBeforeDiscount;
            decimal decPPDiscount1 = 0;
            decimal decPPDiscount2 = 0;
            decimal decPPDiscount3 = 0;
            decimal decPricePSNBeforeDiscountSelect = 0;
            decimal decPricePSNLevel1 = 0;
            decimal decPricePSNLevel2 = 0;
            decimal decPricePSNLevel3 = 0;
            decimal decPricePSNLevel4 = 0;
            decimal decPricePSNLevel5 = 0;
            string strSett = "";
            string strItemName = "";
            double dTempNum = 0;

            Int64 l64Item2 = 0;
            decimal decExceptSumPrice = 0;

            Int64 l64Item = 0;
            bool bMatchColumns;

            // decSettPoint takes the component's Point value, which is later stored as
            // PointPerSUnit on that component's row.
            decimal decSettPoint = 0;
            // bVat is not changed anywhere in this method, so every row written here gets
            // VatStatus true.
            bool bVat = true;

            l64PSN = PSNIn;

            //กำหนดตัวแปรเริ่มต้น

            ErrorMessage = "";
            MyConnection2.Open();

            //หา Item ใหม่
            dr1 = SellDDataSet.Tables["SellD"].Select("", "Item DESC");

            //กำหนด i เป็นค่า 1 (Item นี้เป็น Master จะไม่มี SItem)
            iNewItem = 1;
            // Rows are sorted by Item descending, so the first row holds the highest Item. For
            // Items 1, 2 and 3 the new set becomes Item 4, and an empty sale starts at 1.
            // Component rows reuse their set's Item, so the maximum counts sale lines, not rows.
            if (dr1.Length != 0)
            {
                iNewItem = 1 + System.Convert.ToInt32(dr1[0]["Item"]);
            }
            //หา Item ใหม่

            //เลือกข้อมูลสินค้าชุด
            MyCommand2.CommandText = "SELECT "
                + "RTRIM(ProductSet.Barcode) AS 'Barcode'"
                + ",RTRIM(ProductSet.Name) AS 'Name'"
                + ",ProductSet.Price1"
                + ",ProductSet.Price2"
                + ",ProductSet.Price3"
                + ",ProductSet.Price4"
                + ",ProductSet.Price5"
                + ",RTRIM(ProductSet.Unit) AS 'Unit'"
                + ",ProductSet.MDiscountP1"
                + ",ProductSet.MDiscountP2"
                + ",ProductSet.MDiscountP3"
                + ",RTRIM(ProductSet.PicName) AS 'PicName'"
                + " FROM ProductSet"
                + " WHERE ProductSet.PSN = N'" + l64PSN.ToString() + "'";

            // At most one header row is read. If no set has this PSN, the name, unit, prices and
            // discounts keep their empty or zero defaults and the method carries on.
            dr = MyCommand2.ExecuteReader();
            if (dr.Read())
            {
                // Barcode may be null in the table, and in that case it stays empty.
                iOrdinal = dr.GetOrdinal("Barcode");
                strBarcode = "";
                if (!dr.IsDBNull(iOrdinal))
                {
                    strBarcode = dr.GetString(iOrdinal).TrimEnd();
                }

                iOrdinal = dr.GetOrdinal("Name");
                strItemName = dr.GetString(iOrdinal).TrimEnd();

                iOrdinal = dr.GetOrdinal("Price1");
                decPricePSNLevel1 = dr.GetDecimal(iOrdinal);

                iOrdinal = dr.GetOrdinal("Price2");
                decPricePSNLevel2 = dr.GetDecimal(iOrdinal);

                iOrdinal = dr.GetOrdinal("Price3");
                decPricePSNLevel3 = dr.GetDecimal(iOrdinal);

                iOrdinal = dr.GetOrdinal("Price4");
                decPricePSNLevel4 = dr.GetDecimal(iOrdinal);

                iOrdinal = dr.GetOrdinal("Price5");
                decPricePSNLevel5 = dr.GetDecimal(iOrdinal);

                iOrdinal = dr.GetOrdinal("Unit");
                strLUnit = dr.GetString(iOrdinal).TrimEnd();

                // The price level follows the cbPriceType selection: index 0 to 4 picks Price1 to
                // Price5. Any other index, such as -1 when nothing is selected, leaves the set's
                // sell price at 0.
                if (cbPriceType.SelectedIndex == 0)
                {
                    decSellPriceInPSN = decPricePSNLevel1;
                }
                else if (cbPriceType.SelectedIndex == 1)
                {
                    decSellPriceInPSN = decPricePSNLevel2;
                }
                else if (cbPriceType.SelectedIndex == 2)
                {
                    decSellPriceInPSN = decPricePSNLevel3;
                }
                else if (cbPriceType.SelectedIndex == 3)
                {
                    decSellPriceInPSN = decPricePSNLevel4;
                }
                else if (cbPriceType.SelectedIndex == 4)
                {
                    decSellPriceInPSN = decPricePSNLevel5;
                }

                // All three member discounts are kept for now. Only the one matching
                // m_lMemberLevel is used further down.
                iOrdinal = dr.GetOrdinal("MDiscountP1");
                decPPDiscount1 = dr.GetDecimal(iOrdinal);

                iOrdinal = dr.GetOrdinal("MDiscountP2");
                decPPDiscount2 = dr.GetDecimal(iOrdinal);

                iOrdinal = dr.GetOrdinal("MDiscountP3");
                decPPDiscount3 = dr.GetDecimal(iOrdinal);

                // PicName is carried over to the grid's Product row; a null value becomes empty.
                iOrdinal = dr.GetOrdinal("PicName");
                if (!dr.IsDBNull(iOrdinal))
                {
                    strPB = dr.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    strPB = "";
                }

            }
            // The reader must be closed here before MyCommand2 is reused for the component query.
            dr.Close();
            //เลือกข้อมูลสินค้าชุด

            if (ItemCanAdd == true)
            {
                // The number of sets must be whole. If myClass.IsInteger returns false for
                // NumInput, for example 1.5, the add is refused with a message giving the set ID,
                // its name and the entered amount.
                if (myClass.IsInteger(NumInput) == false)
                {
                    ItemCanAdd = false;
                    ErrorMessage = "ไม่สามารถเพิ่มสินค้าชุด ID = " + l64PSN.ToString() + "\n"
                        + "ชื่อสินค้าชุด = " + strItemName + "\n"
                        + "เนื่องจากจำนวนป้อนจะต้องเป็นนวนเต็มเท่านั้น\n"
                        + "แต่จำนวนที่ป้อนมา = " + NumInput.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " เป็นเลขทศนิยม\n"
                        + "ไม่สามารถเพิ่มรายการได้!";
                }
            }
            
            if (ItemCanAdd == true)
            {
                // The LEFT OUTER JOINs keep components whose color or size has no matching row;
                // those names come back null. Ordering by the detail Item is what lets the merge
                // checks compare these rows position by position with existing component rows
                // sorted by SItem.
                MyCommand2.CommandText = "SELECT "
                                       + "ProductSetDetail.Item AS 'SItem'"
                                       + ",ProductSetDetail.PN"
                                       + ",RTRIM(Product.Productcode) AS 'ProductCode'"
                                       + ",RTRIM(Product.Barcode) AS 'Barcode'"
                                       + ",RTRIM(Product.Name) AS 'Name'"
                                       + ",RTRIM(ProductColor.Name) AS 'ProductColorName'"
                                       + ",RTRIM(ProductSize.Name) AS 'ProductSizeName'"
                                       + ",ProductSetDetail.Number"
                                       + ",RTRIM(ProductSetDetail.LUnit) AS 'LUnit'"
                                       + ",ProductSetDetail.NumSPerLUnit"
                                       + ",Product.Price1 AS 'SellPrice'"
                                       + ",Product.AllowDecimal"
                                       + ",Product.GroupID"
                                       + ",Product.BrandID"
                                       + ",Product.Point"
                                       + " FROM ProductSetDetail"
                                       + " LEFT OUTER JOIN Product ON ProductSetDetail.PN = Product.PN"
                                       + " LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID"
                                       + " LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID"
                                       + " WHERE ProductSetDetail.PSN = " + l64PSN.ToString()
                                       + " ORDER BY ProductSetDetail.ITEM ASC";

                // Clear removes anything already in MyDataSet before Fill writes the components
                // into Temp.
                MyDA = new SqlDataAdapter();
                MyDA.SelectCommand = MyCommand2;
                MyDataSet.Clear();
                MyDA.Fill(MyDataSet, "Temp");
                MyDA.Dispose();

                Int32 Row = 0;

                // The loop stops at the first component that fails, so ErrorMessage describes only
                // that component. If the set has no components, the loop does nothing and the set
                // is still accepted.
                while (Row < MyDataSet.Tables["Temp"].Rows.Count && ItemCanAdd == true)
                {
                    // During validation only PN, name, quantity, pack factor, AllowDecimal and
                    // Point are used. The other values read here are read again when the rows are
                    // built.
                    iSItem = System.Convert.ToInt32(MyDataSet.Tables["Temp"].Rows[Row]["SItem"]);
                    l64PN = System.Convert.ToInt32(MyDataSet.Tables["Temp"].Rows[Row]["PN"]);
                    strProductCode = System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[Row]["ProductCode"]).TrimEnd();
                    strProductBarcode = System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[Row]["Barcode"]).TrimEnd();
                    strProductName = System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[Row]["Name"]).TrimEnd();

                    if (!MyDataSet.Tables["Temp"].Rows[Row].IsNull("ProductColorName"))
                    {
                        strProductColorName = System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[Row]["ProductColorName"]).TrimEnd();
                    }
                    else
                    {
                        strProductColorName = "";
                    }

                    if (!MyDataSet.Tables["Temp"].Rows[Row].IsNull("ProductSizeName"))
                    {
                        strProductSizeName = System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[Row]["ProductSizeName"]).TrimEnd();
                    }
                    else
                    {
                        strProductSizeName = "";
                    }

                    // Number and NumSPerLUnit come straight from the set definition, and they are
                    // the two values the whole-unit checks below test.
                    decProductNumber = System.Convert.ToDecimal(MyDataSet.Tables["Temp"].Rows[Row]["Number"]);
                    strProductUnit = System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[Row]["LUnit"]).TrimEnd();
                    decPack = System.Convert.ToDecimal(MyDataSet.Tables["Temp"].Rows[Row]["NumSPerLUnit"]);
                    decPricePSNBeforeDiscountSelect = System.Convert.ToDecimal(MyDataSet.Tables["Temp"].Rows[Row]["SellPrice"]);

                    // AllowDecimal is stored as a number: 0 means the component must be sold in
                    // whole amounts, and any other value allows fractions.
                    if (System.Convert.ToInt32(MyDataSet.Tables["Temp"].Rows[Row]["AllowDecimal"]) == 0)
                    {
                        bProductAllowDecimal = false;
                    }
                    else
                    {
                        bProductAllowDecimal = true;
                    }

                    decSettPoint = System.Convert.ToDecimal(MyDataSet.Tables["Temp"].Rows[Row]["Point"]);

                    //เช็คว่าจำนวนที่ป้อน มีทศนิยมไหม ป้อนไม่ได้ไหม
                    if (bProductAllowDecimal == false)
                    {
                        //เช็คว่าจำนวนที่ป้อน มีทศนิยมไหม ป้อนไม่ได้ไหม
                        if (myClass.IsInteger(decProductNumber) == false)
                        {
                            // For a whole-amount component, the quantity defined in the set must
                            // be whole. For example, a set containing 0.5 of such a product is
                            // refused as a whole.
                            ItemCanAdd = false;
                            ErrorMessage = "สินค้าชุด ID = " + l64PSN.ToString() + "\n"
                                + "ชื่อสินค้าชุด = " + strItemName + "\n\n"
                                + "ในชุดนี้มีสินค้า ID = " + l64PN.ToString() + "\n"
                                + "ชื่อสินค้า = " + strProductName + "\n"
                                + "มีสถานะไม่อนุญาติให้ใช้จำนวนทศนิยม\n"
                                + "แต่จำนวนที่อยู่ในชุดสินค้า = " + decProductNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n"
                                + "ซึ่งเป็นจำนวนมีทศนิยม\n"
                                + "ดังนั้น จึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!";
                        }
                        //เช็คว่าจำนวนที่ป้อน มีทศนิยมไหม ป้อนไม่ได้ไหม

                        //เช็คว่าหน่วยสินค้าหน่วยเล็ก มีทศนิยมไหม ป้อนไม่ได้ไหม
                        if (ItemCanAdd == true)
                        {
                            // The NumSPerLUnit factor must also be whole for such a component.
                            // This check runs only if the quantity check passed, so the message
                            // reports one problem at a time.
                            if (myClass.IsInteger(decPack) == false)
                            {
                                ItemCanAdd = false;
                                ErrorMessage = "สินค้าชุด ID = " + l64PSN.ToString() + "\n"
                                    + "ชื่อสินค้าชุด = " + strItemName + "\n\n"
                                    + "ในชุดนี้มีสินค้า ID = " + l64PN.ToString() + "\n"
                                    + "ชื่อสินค้า = " + strProductName + "\n"
                                    + "มีสถานะไม่อนุญาติให้ใช้จำนวนทศนิยม\n"
                                    + "แต่หน่วยของสินค้า = " + strProductUnit + " (จำนวนต่อหน่วยเล็ก = " + decPack.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")\n"
                                    + "ซึ่งเป็นจำนวนมีทศนิยม\n"
                                    + "ดังนั้น จึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!";
                            }
                        }
                        //เช็คว่าหน่วยสินค้าหน่วยเล็ก มีทศนิยมไหม ป้อนไม่ได้ไหม
                    }


                    //เช็คว่าเคยป้อน สินค้าตัวนี้ ในสถานะตรงกันข้าม กับสถานะที่ป้อนขณะนี้หรือไม่
                    //เช่น เคยป้อน AllowDecimal = 1 แล้ว ขณะนี้ AllowDecimal = 0
                    if (ItemCanAdd == true)
                    {
                        // If the sale already holds the same PN with the opposite AllowDecimal
                        // flag, the set is refused. A component that allows decimals clashes with
                        // existing rows whose flag is false, and the reverse. Rows with the same
                        // flag are accepted.
                        if (bProductAllowDecimal == true)
                        {
                            dr2 = SellDDataSet.Tables["SellD"].Select("PN = " + l64PN.ToString() + " AND AllowDecimal = false");
                        }
                        else
                        {
                            dr2 = SellDDataSet.Tables["SellD"].Select("PN = " + l64PN.ToString() + " AND AllowDecimal = true");
                        }

                        if (dr2.Length != 0)
                        {
                            ItemCanAdd = false;
                            ErrorMessage = "สินค้าชุด ID = " + l64PSN.ToString() + "\n"
                                + "ชื่อสินค้าชุด = " + strItemName + "\n\n"
                                + "ในชุดนี้มีสินค้า ID = " + l64PN.ToString() + "\n"
                                + "ชื่อสินค้า = " + strProductName + "\n"
                                + "มีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\n"
                                + "จึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!";
                        }
                    }
                    //เช็คว่าเคยป้อน สินค้าตัวนี้ ในสถานะตรงกันข้าม กับสถานะที่ป้อนขณะนี้หรือไม่
                    //เช่น เคยป้อน AllowDecimal = 1 แล้ว ขณะนี้ AllowDecimal = 0

                    Row++;
                }
                //วน for เพื่อจะเช็คสินค้าทุกตัว
            }

            //เช็คว่า สามารถ เพิ่มรายการสินค้าชุดนี้ ได้หรือไม่
            if (ItemCanAdd == true)
            {
                // Member levels 1, 2 and 3 pick the set's MDiscountP1 to MDiscountP3. Any other
                // level leaves the discount at 0.
                if (m_lMemberLevel == 1)
                {
                    decDiscountP = decPPDiscount1;
                }
                else if (m_lMemberLevel == 2)
                {
                    decDiscountP = decPPDiscount2;
                }
                else if (m_lMemberLevel == 3)
                {
                    decDiscountP = decPPDiscount3;
                }

                //ถ้าส่วนลดสูงกว่าส่วนลดที่เลือกไว้ในตอนแรก จะให้ใส่ค่า ตามที่เปลี่ยนในสมาชิก
                if (decDiscountP > decDCPercentLine)
                {
                    // decDCPercentLine starts at 0 in this method. The line discount therefore
                    // becomes the member discount when that is positive, and 0 otherwise.
                    decDCPercentLine = decDiscountP;
                }

                // l64Item2 holds the Item of an existing set line to merge into. A value of 0
                // means no match was found, and new rows are added instead.
                l64Item2 = 0;

                // With iSellSumSameBarcode 0, only the last line of the sale can be merged into.
                // With 2, any earlier matching set line can be. With any other value, a new line
                // is always added.
                if (iSellSumSameBarcode == 0)
                {
                    if (iNewItem > 1)
                    {
                        // Grid row iNewItem - 2 is read as the line for Item iNewItem - 1; with
                        // iNewItem 4 it reads grid row 2 for Item 3. That line qualifies only if
                        // it has the same percent discount, no cash discount, PN 0 (a set master
                        // line) and the same trimmed name.
                        if (System.Convert.ToDecimal(dtGProduct.GetRow(iNewItem - 2).Cells["DiscountP"].Value) == decDCPercentLine
                        && System.Convert.ToDecimal(dtGProduct.GetRow(iNewItem - 2).Cells["DiscountCash"].Value) == 0
                        && System.Convert.ToDecimal(dtGProduct.GetRow(iNewItem - 2).Cells["PN"].Value) == 0)
                        {
                            if (System.Convert.ToString(dtGProduct.GetRow(iNewItem - 2).Cells["Name"].Value).TrimEnd() == strItemName)
                            {
                                //เช็คว่า รายการสินค้าชุดที่เคยใส่ไปแล้ว มีความเหมือนกันทุก Record หรือไม่
                                //กำหนด l64Item
                                l64Item = iNewItem - 1;

                                // The candidate's component rows are fetched by Item, leaving out
                                // the master row (SItem 0). They are sorted by SItem so they line
                                // up with the Temp rows.
                                dr1 = SellDDataSet.Tables["SellD"].Select("Item = " + l64Item.ToString() + " AND SItem <> 0", "SItem ASC");

                                bMatchColumns = true;

                                //เช็คว่าจำนวน บิลเก็บเป็น รายการใน PSD อันเดิม มีเท่ากับ PSD ที่ป้อน เพิ่มอันใหม่หรือไม่
                                //เอาจำนวนที่มีอยู่ใน PSD อันเก่า มาเปรียบเทียบกัน
                                if (dr1.Length != MyDataSet.Tables["Temp"].Rows.Count)
                                {
                                    // The count check comes before the loop. When the counts
                                    // differ, the loop below never runs, which also keeps it from
                                    // reading past the end of dr1.
                                    bMatchColumns = false;
                                }

                                //เปรียบเทียบว่า เหมือนกันทุก Record ไหม
                                for (Int32 Row2 = 0; Row2 < MyDataSet.Tables["Temp"].Rows.Count && bMatchColumns == true; Row2++)
                                {
                                    if (bMatchColumns == true)
                                    {
                                        // Every component must match on SItem, PN, Number, LUnit
                                        // and NumSPerLUnit, and the first difference ends the
                                        // comparison. Prices are not compared, so only the set's
                                        // structure decides whether lines merge.
                                        if (System.Convert.ToInt32(dr1[Row2]["SItem"]) != System.Convert.ToInt32(MyDataSet.Tables["Temp"].Rows[Row2]["SItem"]))
                                        {
                                            bMatchColumns = false;
                                        }
                                    }
                                    if (bMatchColumns == true)
                                    {
                                        if (System.Convert.ToInt32(dr1[Row2]["PN"]) != System.Convert.ToInt32(MyDataSet.Tables["Temp"].Rows[Row2]["PN"]))
                                        {
                                            bMatchColumns = false;
                                        }
                                    }
                                    if (bMatchColumns == true)
                                    {
                                        if (System.Convert.ToDecimal(dr1[Row2]["Number"]) != System.Convert.ToDecimal(MyDataSet.Tables["Temp"].Rows[Row2]["Number"]))
                                        {
                                            bMatchColumns = false;
                                        }
                                    }
                                    if (bMatchColumns == true)
                                    {
                                        if (System.Convert.ToString(dr1[Row2]["LUnit"]).TrimEnd() != System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[Row2]["LUnit"]).TrimEnd())
                                        {
                                            bMatchColumns = false;
                                        }
                                    }
                                    if (bMatchColumns == true)
                                    {
                                        if (System.Convert.ToDecimal(dr1[Row2]["NumSPerLUnit"]) != System.Convert.ToDecimal(MyDataSet.Tables["Temp"].Rows[Row2]["NumSPerLUnit"]))
                                        {
                                            bMatchColumns = false;
                                        }
                                    }
                                }

                                //ถ้าพบว่า เป็น Record เดียวกันทุก Record แล้ว
                                if (bMatchColumns == true)
                                {
                                    //กำหนด l64Item2 ให้เป็น l64Item
                                    l64Item2 = l64Item;
                                }
                                //เช็คว่า รายการสินค้าชุดที่เคยใส่ไปแล้ว มีความเหมือนกันทุก Record หรือไม่
                            }
                        }
                    } 
                }
                else  if (iSellSumSameBarcode == 2)
                {
                    //2 = ถ้าเป็นสินค้าบริการที่ บาร์โค้ดเหมือน ราคาขาย เหมือนกัน รวมบรรทัดได้เลย
                    dr1 = SellDDataSet.Tables["SellD"].Select("PN = 0 AND LineText = '" + strItemName.Replace("'", "''") + "' AND DiscountP = " + decDCPercentLine.ToString(myClass.GetDecimalPlacesFormatString()) + " AND DiscountCash = 0");

                    // The candidates found above are master rows with PN 0, LineText equal to the
                    // set name, the same formatted percent discount and no cash discount. Single
                    // quotes in the name are doubled to fit the filter syntax. bMatchColumns
                    // starts false so the loop below stops at the first candidate whose components
                    // all match.
                    bMatchColumns = false;

                    for (Int32 Row1 = 0; Row1 < dr1.Length && bMatchColumns == false; Row1++)
                    {
                        // Each candidate is assumed to match until one comparison fails. If it
                        // survives every check, its Item becomes l64Item2.
                        bMatchColumns = true;

                        l64Item = System.Convert.ToInt32(dr1[Row1]["Item"]);

                        // This applies the same component comparison as mode 0, using this
                        // candidate's rows.
                        dr2 = SellDDataSet.Tables["SellD"].Select("Item = " + l64Item.ToString() + " AND SItem <> 0", "SItem ASC");

                        //เช็คว่าจำนวน บิลเก็บเป็น รายการใน PSD อันเดิม มีเท่ากับ PSD ที่ป้อน เพิ่มอันใหม่หรือไม่
                        //เอาจำนวนที่มีอยู่ใน PSD อันเก่า มาเปรียบเทียบกัน
                        if (dr2.Length != MyDataSet.Tables["Temp"].Rows.Count)
                        {
                            bMatchColumns = false;
                        }

                        //เปรียบเทียบว่า เหมือนกันทุก Record ไหม
                        for (Int32 Row2 = 0; Row2 < MyDataSet.Tables["Temp"].Rows.Count && bMatchColumns == true; Row2++)
                        {
                            if (bMatchColumns == true)
                            {
                                if (System.Convert.ToInt32(dr2[Row2]["SItem"]) != System.Convert.ToInt32(MyDataSet.Tables["Temp"].Rows[Row2]["SItem"]))
                                {
                                    bMatchColumns = false;
                                }
                            }
                            if (bMatchColumns == true)
                            {
                                if (System.Convert.ToInt32(dr2[Row2]["PN"]) != System.Convert.ToInt32(MyDataSet.Tables["Temp"].Rows[Row2]["PN"]))
                                {
                                    bMatchColumns = false;
                                }
                            }
                            if (bMatchColumns == true)
                            {
                                if (System.Convert.ToDecimal(dr2[Row2]["Number"]) != System.Convert.ToDecimal(MyDataSet.Tables["Temp"].Rows[Row2]["Number"]))
                                {
                                    bMatchColumns = false;
                                }
                            }
                            if (bMatchColumns == true)
                            {
                                if (System.Convert.ToString(dr2[Row2]["LUnit"]).TrimEnd() != System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[Row2]["LUnit"]).TrimEnd())
                                {
                                    bMatchColumns = false;
                                }
                            }
                            if (bMatchColumns == true)
                            {
                                if (System.Convert.ToDecimal(dr2[Row2]["NumSPerLUnit"]) != System.Convert.ToDecimal(MyDataSet.Tables["Temp"].Rows[Row2]["NumSPerLUnit"]))
                                {
                                    bMatchColumns = false;
                                }
                            }
                        }
                        
                        //ถ้าพบว่า เป็น Record เดียวกันทุก Record แล้ว
                        if (bMatchColumns == true)
                        {
                            //กำหนด l64Item2 ให้เป็น l64Item
                            l64Item2 = l64Item;
                        }

                    }
                }

                // Merging changes only the quantity and totals of the existing master line and its
                // grid row. The component rows keep their per-set quantities.
                if (l64Item2 > 0)
                {
                    //ถ้าพบว่าบรรทัด สินค้า ตัวนี้อยู่แล้ว
                    //แก้ไขจำนวนสินค้าให้เป็น

                    dr1 = SellDDataSet.Tables["SellD"].Select("Item = " + l64Item2.ToString() + " AND SItem = 0");
                    if (dr1.Length != 0)
                    {
                        // The new quantity is the master line's old quantity plus NumInput, for
                        // example 2 + 1 = 3.
                        decProductNumber = System.Convert.ToDecimal(dr1[0]["Number"]);
                        decProductNumber += NumInput;
                        decPricePSNBeforeDiscount = System.Convert.ToDecimal(dr1[0]["PriceBD"]);

                        strSett = System.Convert.ToString(dr1[0]["DiscountPString"]).TrimEnd();
                        decDiscountP = myClass.GetRealDiscountPercentFromString(strSett);
                        decExceptSumPrice = System.Convert.ToDecimal(dr1[0]["DiscountCash"]);
                        // The unit price is rebuilt from the stored PriceBD, less the percent that
                        // myClass.GetRealDiscountPercentFromString reads from DiscountPString,
                        // less DiscountCash. Example: PriceBD 200, 10 percent and cash 0 give 200
                        // × 0.90 − 0 = 180, and 3 sets give a SumPrice of 540.
                        decPrice = decPricePSNBeforeDiscount * ((100 - decDiscountP) / 100) - decExceptSumPrice;

                        // When iCalculateAccurateSumPriceLine is 0, the unit price is rounded to
                        // the display format before multiplying; otherwise the exact value is
                        // used. With a two-place format, 10.004 × 3 gives 30.00 when rounded first
                        // and 30.01 when not.
                        if (iCalculateAccurateSumPriceLine == 0)
                        {
                            decPrice = System.Convert.ToDecimal(decPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                        }

                        decSumPrice = decPrice * decProductNumber;
                        // The line total is always rounded to the display format. The unit price
                        // is then rounded in both modes, and that rounded value is what the grid
                        // row and customer display receive.
                        decSumPrice = System.Convert.ToDecimal(decSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                        decPrice = System.Convert.ToDecimal(decPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                        // On the master SellD row only Number and SumPrice change; its Price
                        // column is left as it was.
                        dr1[0]["Number"] = decProductNumber;
                        dr1[0]["SumPrice"] = decSumPrice;

                        // The grid's Product row with the same Item gets the same quantity, price
                        // and total. If that row is missing, the add is reported as failed,
                        // although the SellD row has already been updated by this point.
                        dr2 = ProductDataSet.Tables["Product"].Select("Item=" + l64Item2.ToString());
                        if (dr2.Length != 0)
                        {
                            dr2[0]["Number"] = decProductNumber;
                            dr2[0]["Price"] = decPrice;
                            dr2[0]["SumPrice"] = decSumPrice;
                        }
                        else
                        {
                            ItemCanAdd = false;
                            ErrorMessage = "Error Missing Item = " + l64Item2.ToString() + " In ProductDataSet";
                        }
                    }
                    else
                    {
                        ItemCanAdd = false;
                        // This branch is reached when a matching Item was found but SellD has no
                        // master row (SItem 0) for it.
                        ErrorMessage = "Error Missing Item = " + l64Item2.ToString() + " In SellDDataSet";
                    }
                }
                else
                {
                    //ถ้าไม่พบบรรทัดสินค้า ตัวนี้อยู่แล้ว
                    //เพิ่มรายการสินค้าใหม่
                    for (Int32 Row = 0; Row < MyDataSet.Tables["Temp"].Rows.Count; Row++)
                    {
                        // Each component becomes a SellD row that shares the set's new Item and
                        // keeps its own SItem. Together with the master row added after this loop,
                        // these rows form one group.
                        iSItem = System.Convert.ToInt32(MyDataSet.Tables["Temp"].Rows[Row]["SItem"]);

                        l64PN = System.Convert.ToInt32(MyDataSet.Tables["Temp"].Rows[Row]["PN"]);
                        strProductCode = System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[Row]["ProductCode"]).TrimEnd();
                        strProductBarcode = System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[Row]["Barcode"]).TrimEnd();
                        strProductName = System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[Row]["Name"]).TrimEnd();

                        if (!MyDataSet.Tables["Temp"].Rows[Row].IsNull("ProductColorName"))
                        {
                            strProductColorName = System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[Row]["ProductColorName"]).TrimEnd();
                        }
                        else
                        {
                            strProductColorName = "";
                        }

                        if (!MyDataSet.Tables["Temp"].Rows[Row].IsNull("ProductSizeName"))
                        {
                            strProductSizeName = System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[Row]["ProductSizeName"]).TrimEnd();
                        }
                        else
                        {
                            strProductSizeName = "";
                        }

                        decProductNumber = System.Convert.ToDecimal(MyDataSet.Tables["Temp"].Rows[Row]["Number"]);
                        strProductUnit = System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[Row]["LUnit"]).TrimEnd();
                        decPack = System.Convert.ToDecimal(MyDataSet.Tables["Temp"].Rows[Row]["NumSPerLUnit"]);
                        decPricePSNBeforeDiscountSelect = System.Convert.ToDecimal(MyDataSet.Tables["Temp"].Rows[Row]["SellPrice"]);
                        // GroupID and BrandID are stored as ProductGroupID and BrandID on the
                        // component row.
                        l64PNAutoComplete = System.Convert.ToInt32(MyDataSet.Tables["Temp"].Rows[Row]["GroupID"]);
                        lPB = System.Convert.ToInt32(MyDataSet.Tables["Temp"].Rows[Row]["BrandID"]);

                        if (System.Convert.ToInt32(MyDataSet.Tables["Temp"].Rows[Row]["AllowDecimal"]) == 0)
                        {
                            bProductAllowDecimal = false;
                        }
                        else
                        {
                            bProductAllowDecimal = true;
                        }

                        decSettPoint = System.Convert.ToDecimal(MyDataSet.Tables["Temp"].Rows[Row]["Point"]);

                        //ดูจำนวนของในสต็อก
                        decNumberStockM2 = 0;
                        dTempNum = 0;
                        decNumStock = 0;
                        decNumStockNS = 0;
                        decNumStockS = 0;

                        // Stock is read only when negative stock is not allowed or stock is shown
                        // while selling. Otherwise the three stock fields stay 0.
                        if (myClass.bCanUseStockNegative == false || iSellShowNumStock == (int)Def.SellShowNumStock.Show)
                        {
                            //เลือกสต็อก
                            MyCommand2.CommandText = "SELECT "
                                                   + "SUM(Number)"
                                                   + ",SUM(NumberNS)"
                                                   + ",SUM(NumberS)"
                                                   + " FROM Stock"
                                                   + " WHERE BranchNumber=" + myClass.BranchNumber.ToString()
                                                   + " AND PN=" + l64PN.ToString()
                                                   + " AND CanUseTime<='" + dpDate.Value.Month + "-" + dpDate.Value.Day + "-" + dpDate.Value.Year + " 23:59:59.99'";
                            // The query sums Number, NumberNS and NumberS for this branch and
                            // product, over stock usable by the end of the dpDate day, written as
                            // month-day-year 23:59:59.99. SUM gives null when no rows match, and
                            // then all three values stay 0.
                            dr = MyCommand2.ExecuteReader();
                            if (dr.Read())
                            {
                                if (!dr.IsDBNull(0))
                                {
                                    // Each sum goes through a string round trip in the display
                                    // format, so it is stored already rounded.
                                    decNumStock = System.Convert.ToDecimal(dr.GetDecimal(0).ToString(myClass.GetDecimalPlacesFormatString()));
                                    decNumStockNS = System.Convert.ToDecimal(dr.GetDecimal(1).ToString(myClass.GetDecimalPlacesFormatString()));
                                    decNumStockS = System.Convert.ToDecimal(dr.GetDecimal(2).ToString(myClass.GetDecimalPlacesFormatString()));
                                }
                            }
                            dr.Close();
                        }

                        if (iSellShowNumStock == (int)Def.SellShowNumStock.Show)
                        {
                            //เลือกจำนวนขายขั้นต่ำ
                            decNumberStockM2 = myClass.GetNumAlert(l64PN,myClass.BranchNumber);
                            // A result of -1 from GetNumAlert means no minimum: ActiveMin becomes
                            // false and MinNumber 0. Any other value is stored as MinNumber with
                            // ActiveMin true.
                            if (decNumberStockM2 == -1)
                            {
                                dTempNum = 0;
                                decNumberStockM2 = 0;
                            }
                            else
                            {
                                dTempNum = 1;
                            }
                        }

                        // Component rows carry zero in PriceBD, DiscountCash, DiscountP and Price,
                        // so the set's price lives only on the master row. SellPrice holds the
                        // product's own Price1.
                        drNew = SellDDataSet.Tables["SellD"].NewRow();
                        drNew["Type"] = 1;
                        drNew["Item"] = iNewItem;
                        drNew["SItem"] = iSItem;
                        // LineText stays null on component rows. Only the master row carries the
                        // set name there, which is what the mode-2 merge search matches on.
                        drNew["LineText"] = null;
                        drNew["PN"] = l64PN;
                        drNew["ProductCode"] =strProductCode;
                        drNew["Barcode"] = strProductBarcode;

                        drNew["Name"] = strProductName;
                        drNew["ProductColorName"] = strProductColorName;
                        drNew["ProductSizeName"] = strProductSizeName;
                        drNew["Number"] = decProductNumber;

                        drNew["LUnit"] = strProductUnit;
                        drNew["NumSPerLUnit"] = decPack;

                        drNew["PriceBD"] = 0;
                        drNew["DiscountCash"] = 0;
                        drNew["DiscountPString"] = System.Convert.ToDecimal("0").ToString(myClass.GetDecimalPlacesFormatString());
                        drNew["DiscountP"] = 0;
                        drNew["Price"] = 0;

                        drNew["SellPrice"] = decPricePSNBeforeDiscountSelect;
                        drNew["NumStock"] = decNumStock;
                        drNew["NumStockNS"] = decNumStockNS;
                        drNew["NumStockS"] = decNumStockS;

                        drNew["AllowDecimal"] = bProductAllowDecimal;
                        drNew["ProductGroupID"] = l64PNAutoComplete;
                        drNew["BrandID"] = lPB;

                        drNew["ActiveMin"] = System.Convert.ToBoolean(dTempNum);
                        drNew["MinNumber"] = decNumberStockM2;

                        // Component rows are marked not to collect points, although their Point
                        // value is kept in PointPerSUnit. The master row below is the one marked
                        // to collect points.
                        drNew["CanCollectPoint"] = false;
                        drNew["PointPerSUnit"] = decSettPoint;
                        drNew["VatStatus"] = bVat;

                        SellDDataSet.Tables["SellD"].Rows.Add(drNew);
                    }

                    decimal decPricePSNBeforeDiscount2 = 0;

                    
                    // The master unit price is the chosen level price less the line discount. For
                    // example, a level price of 500 with 5 percent gives 475, and NumInput 2 gives
                    // a SumPrice of 950. The same rounding rules as in the merge path apply.
                    decPrice = decSellPriceInPSN * ((100 - decDCPercentLine) / 100);
                    // PriceBD keeps the undiscounted level price, which the merge path later reads
                    // back to rebuild the price.
                    decPricePSNBeforeDiscount2 = decSellPriceInPSN;

                    if (iCalculateAccurateSumPriceLine == 0)
                    {
                        decPrice = System.Convert.ToDecimal(decPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                    }

                    decSumPrice = decPrice * NumInput;




                    //บรรทัดพิเศษ
                    decSumPrice = System.Convert.ToDecimal(decSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                    decPrice = System.Convert.ToDecimal(decPrice.ToString(myClass.GetDecimalPlacesFormatString()));


                    drNew = SellDDataSet.Tables["SellD"].NewRow();
                    drNew["Type"] = 1;


                    drNew["Item"] = iNewItem;
                    // SItem 0 and PN 0 mark this row as the set's master row, and these are the
                    // values both merge checks look for.
                    drNew["SItem"] = 0;
                    drNew["LineText"] = strItemName;
                    drNew["PN"] = 0;
                    drNew["ProductCode"] = "";
                    drNew["Barcode"] = strBarcode;
                    // The master row's quantity is the number of sets. The component rows keep the
                    // per-set quantities from the definition.
                    drNew["Number"] = NumInput;

                    drNew["LUnit"] = strLUnit;
                    drNew["NumSPerLUnit"] = 1;

                    drNew["PriceBD"] = decPricePSNBeforeDiscount2;
                    drNew["DiscountCash"] = 0;
                    // The percent is also stored as formatted text in DiscountPString, which is
                    // the value read back when the line is merged later.
                    drNew["DiscountPString"] = decDCPercentLine.ToString(myClass.GetDecimalPlacesFormatString());
                    drNew["DiscountP"] = decDCPercentLine;

                    drNew["Price"] = decPrice;
                    drNew["SumPrice"] = decSumPrice;

                    drNew["SellPrice"] = 0;
                    drNew["NumStock"] = 0;
                    drNew["NumStockNS"] = 0;
                    drNew["NumStockS"] = 0;

                    drNew["AllowDecimal"] = false;
                    drNew["ProductGroupID"] = 0;
                    drNew["BrandID"] = 0;

                    drNew["ActiveMin"] = false;
                    drNew["MinNumber"] = 0;
                    drNew["CanCollectPoint"] = true;
                    drNew["PointPerSUnit"] = 0;

                    // Only the master row records the set's PSN.
                    drNew["PSN"] = l64PSN;
                    drNew["VatStatus"] = bVat;

                    SellDDataSet.Tables["SellD"].Rows.Add(drNew);





                    // Only the master row is added to the Product table behind dtGProduct, so the
                    // grid shows one line per set. Its Item equals the SellD Item, which is the
                    // key the merge path uses to find it.
                    drNew = ProductDataSet.Tables["Product"].NewRow();

                    drNew["Type"] = 1;
                    drNew["Item"] = iNewItem;
                    drNew["PN"] = 0;

                    drNew["ProductCode"] = "";
                    drNew["Barcode"] = strBarcode;

                    drNew["Name"] = strItemName;
                    drNew["ProductColorName"] = "";
                    drNew["ProductSizeName"] = "";
                    drNew["Number"] = NumInput;

                    drNew["LUnit"] = strLUnit;
                    drNew["NumSPerLUnit"] = 1;

                    drNew["PriceBD"] = decPricePSNBeforeDiscount2;
                    drNew["DiscountCash"] = 0;
                    drNew["DiscountPString"] = decDCPercentLine.ToString(myClass.GetDecimalPlacesFormatString());
                    drNew["DiscountP"] = decDCPercentLine;

                    drNew["Price"] = decPrice;
                    drNew["SumPrice"] = decSumPrice;

                    drNew["SellPrice"] = 0;
                    drNew["NumStock"] = 0;
                    drNew["NumStockNS"] = 0;
                    drNew["NumStockS"] = 0;

                    drNew["AllowDecimal"] = false;

                    drNew["LastBuyPriceBV"] = 0;
                    drNew["LastBuyPriceAV"] = 0;

                    drNew["ActiveMin"] = false;
                    drNew["MinNumber"] = 0;
                    drNew["CanCollectPoint"] = true;
                    drNew["PointPerSUnit"] = 0;

                    // All five level prices of the set are kept on the grid row, next to the price
                    // actually chosen.
                    drNew["Price1"] = decPricePSNLevel1;
                    drNew["Price2"] = decPricePSNLevel2;
                    drNew["Price3"] = decPricePSNLevel3;
                    drNew["Price4"] = decPricePSNLevel4;
                    drNew["Price5"] = decPricePSNLevel5;

                    drNew["MinPrice"] = 0;

                    drNew["NumPrice2"] = 0;
                    drNew["NumPrice3"] = 0;
                    drNew["NumPrice4"] = 0;
                    drNew["NumPrice5"] = 0;
                    drNew["CustomerPrice"] = -1;
                    drNew["VatStatus"] = bVat;
                    drNew["PicName"] = strPB;

                    ProductDataSet.Tables["Product"].Rows.Add(drNew);
                    dtGProduct.AutoSizeColumns();
                    // The new grid row is selected, and the item-count label is refreshed from the
                    // grid's row count.
                    dtGProduct.Row = dtGProduct.RowCount - 1;
                    lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";
                }
                // Column sizes are refreshed on both the merge and the new-line paths.
                this.dtGProduct.AutoSizeColumns();

                if (ItemCanAdd == true)
                {
                    // The label quotes tbAutoInput.Text, so it has to be built before that box is
                    // cleared below.
                    lbLastInputItem.Text="เพิ่มโดยใช้ Barcode : " + tbAutoInput.Text + " -> สินค้าชุด -> " + strItemName + " x " + NumInput.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " ชุด";

                    // CalculateSumMoney runs before the customer display call, which reads the
                    // total from lbTotalPrice.Text.
                    CalculateSumMoney();

                    ShowSerialNumber((int)Def.ShowSerialNumberType.Show);
                    ShowExpire((int)Def.ShowSerialNumberType.Show);

                    string strNumber;

                    // The quantity box is reset to 1 and the line-discount box to 0, both in the
                    // display format, ready for the next entry.
                    dTempNum = 1;
                    strNumber = System.Convert.ToDecimal(dTempNum).ToString(myClass.GetDecimalPlacesFormatString());
                    tbNumber.Text = strNumber;

                    dTempNum = 0;
                    strNumber = System.Convert.ToDecimal(dTempNum).ToString(myClass.GetDecimalPlacesFormatString());
                    tbDCPercentLine.Text = strNumber;

                    tbAutoInput.Text = "";

                    //เช็คสถานะความปกติ
                    ItemCanAdd = false;
                    // On success both the flag and ErrorMessage are cleared. The method therefore
                    // returns false here as well as on every refusal, and an empty ErrorMessage is
                    // what marks an add that went through.
                    ErrorMessage = "";
                    //เช็คสถานะความปกติ

                    //แสดงผล Customer Display
                    if (myClass.m_iCustomerDisplayMode == 1 && myClass.m_iPD2800DisplayType == 1)
                    {
                        // In customer display mode 1 with display type 1, the set's barcode is
                        // sent; otherwise its name is sent. The unit price and line total are the
                        // rounded values computed above, and the sale total is lbTotalPrice.Text
                        // passed through myClass.CutComma before conversion.
                        myClass.ShowCustomerDisplay(1, strBarcode, "", NumInput, decPrice, System.Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text)), decSumPrice, 1);
                    }
                    else
                    {
                        myClass.ShowCustomerDisplay(1, strItemName, "", NumInput, decPrice, System.Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text)), decSumPrice, 1);
                    }
                    //แสดงผล Customer Display
                }
            }
            //เช็คว่า สามารถ เพิ่มรายการสินค้าชุดนี้ ได้หรือไม่

            MyConnection2.Close();
            return ItemCanAdd;
        }
    }
}

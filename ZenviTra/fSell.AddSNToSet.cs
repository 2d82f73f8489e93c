/*
 * Adds one serial-numbered unit of product PN to the set selected in grid dtGProduct on the sell
 * form, taking the serial from tbAutoInputSet. It reads product details from the database, then
 * rejects the add if the product allows decimal quantities, if the set count is not whole, or if
 * the same PN and serial are already in SellSN. Stock for the branch, usable up to the end of the
 * dpDate day, is checked against the quantity already in the bill from GetNumSell. The unit is
 * then either merged into an existing SellD/ProductSet line, as chosen by iSellSumSameBarcode, or
 * written as a new line in both tables, and the serial goes into SellSN linked by Item and SItem.
 */
using System;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Management;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.CalendarCombo;
using Excel = Microsoft.Office.Interop.Excel;

namespace ZenviTra
{
    public partial class fSell : Form
    {
        /// <summary>
        /// Returns false and sets ErrorMessage when the add is refused. After a successful add,
        /// OKAdd is also set to false and ErrorMessage is cleared, so an empty ErrorMessage is what
        /// marks success. ProductColorIDIn and ProductColorNameIn are stored on the serial row only
        /// when the ID is not zero.
        /// </summary>
        private bool AddSNToPreSellSet(long PNIn, long ProductColorIDIn, string ProductColorNameIn, out string ErrorMessage)
        {
            SqlConnection Con = new SqlConnection(myClass.ConnectionString);
            SqlCommand Cmd = Con.CreateCommand();
            SqlDataReader Dr;
            DateTime dtNow = DateTime.Now;
            long PN = 0;
            // iAdd is the number of sets on the selected product row. It multiplies every per-set
            // quantity below, because each set carries its own copy of each line.
            decimal iAdd = 1, Num = 0, Num2 = 0, NumS = 0, NumSPerLUnit = 0, SellPrice = 0, NumStock = 0, NumStockNS = 0, NumStockS = 0, NumLUnit = 0, Price1 = 0, Price2 = 0, Price3 = 0, Price4 = 0, Price5 = 0, NumS2 = 0, MainDP = 0, NumSN = 0, NumAlert = 0, Point = 0;
            string ProductCode = "", Barcode = "", ProductColorName = "", ProductSizeName = "", ProductName = "", SUnit = "";
            DataRow[] FindRows, FindRows2;
            // iCanClearSell is only reused as a column ordinal holder while reading the product
            // row.
            int iCanClearSell = 0, Item = 0, iAddLine = 1, LNumText = 0;
            bool OKAdd = true, AllowDecimal = false;
            DataRow drNew = null;
            bool ActiveMin = false, CanCollectPoint = false;

            ErrorMessage = "";

            Con.Open();

            PN = PNIn;

            ErrorMessage = "";
            
            // Item identifies the selected set in SellD, and every SellD, ProductSet and SellSN
            // filter below is scoped by it.
            Item = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
            iAdd = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Number"].Value);

            
            // The next sub-line number is the highest existing SItem in this set plus one. For
            // example, SItems 1, 2 and 3 give 4, and an empty set gives 1.
            FindRows = SellDDataSet.Tables["SellD"].Select("Item=" + Item.ToString(), "SItem DESC");
            iAddLine = 1;
            if (FindRows.Length != 0)
            {
                iAddLine = 1 + Convert.ToInt32(FindRows[0]["SItem"]);
            }

            // The left outer joins let products without a color or size still return a row, with
            // null names. If no product matches PN, the loop never runs and every field keeps its
            // default: empty names and AllowDecimal false.
            Cmd.CommandText = "SELECT RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',Product.Price1,Product.Price2,Product.Price3,Product.Price4,Product.Price5,CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint',Product.Point,CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal' FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE PN=" + PN.ToString();
            Dr = Cmd.ExecuteReader();
            while (Dr.Read())
            {
                iCanClearSell = Dr.GetOrdinal("ProductCode");
                ProductCode = "";
                if (Dr.IsDBNull(iCanClearSell) == false)
                {
                    ProductCode = Dr.GetString(iCanClearSell).TrimEnd();
                }

                iCanClearSell = Dr.GetOrdinal("Barcode");
                Barcode = "";
                if (Dr.IsDBNull(iCanClearSell) == false)
                {
                    Barcode = Dr.GetString(iCanClearSell).TrimEnd();
                }

                iCanClearSell = Dr.GetOrdinal("ProductName");
                // ProductName and SUnit are read without a null check, so a null in either column
                // throws here.
                ProductName = Dr.GetString(iCanClearSell).TrimEnd();

                iCanClearSell = Dr.GetOrdinal("ProductColorName");
                if (Dr.IsDBNull(iCanClearSell) == false)
                {
                    ProductColorName = Dr.GetString(iCanClearSell).TrimEnd();
                }
                else
                {
                    ProductColorName = "";
                }

                iCanClearSell = Dr.GetOrdinal("ProductSizeName");
                if (Dr.IsDBNull(iCanClearSell) == false)
                {
                    ProductSizeName = Dr.GetString(iCanClearSell).TrimEnd();
                }
                else
                {
                    ProductSizeName = "";
                }

                iCanClearSell = Dr.GetOrdinal("SUnit");
                SUnit = Dr.GetString(iCanClearSell).TrimEnd();

                iCanClearSell = Dr.GetOrdinal("Price1");
                Price1 = Dr.GetDecimal(iCanClearSell);

                iCanClearSell = Dr.GetOrdinal("Price2");
                Price2 = Dr.GetDecimal(iCanClearSell);

                iCanClearSell = Dr.GetOrdinal("Price3");
                Price3 = Dr.GetDecimal(iCanClearSell);

                iCanClearSell = Dr.GetOrdinal("Price4");
                Price4 = Dr.GetDecimal(iCanClearSell);

                iCanClearSell = Dr.GetOrdinal("Price5");
                Price5 = Dr.GetDecimal(iCanClearSell);

                iCanClearSell = Dr.GetOrdinal("CanCollectPoint");
                CanCollectPoint = Dr.GetBoolean(iCanClearSell);

                iCanClearSell = Dr.GetOrdinal("Point");
                Point = Dr.GetDecimal(iCanClearSell);

                iCanClearSell = Dr.GetOrdinal("AllowDecimal");
                AllowDecimal = Dr.GetBoolean(iCanClearSell);
            }
            Dr.Close();

            if (OKAdd)
            {
                // Serial-numbered products must be sold in whole units, so a product flagged
                // AllowDecimal is refused outright.
                if (AllowDecimal == true)
                {
                    OKAdd = false;
                    ErrorMessage = "ไม่สามารถเพิ่มรายการได้ เนื่องจากสินค้าที่มี Serial Number\nต้องเป็นสินค้าที่ ไม่อนุญาติให้ขายเป็นจำนวนทศนิยม เท่านั้น\nแต่ สินค้า PN = " + PN.ToString() + "\nชื่อ = " + ProductName + "\nมีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ได้\nดังนั้นจึงไม่สามารถเพิ่มรายการได้!";
                }
            }

            if (OKAdd)
            {
                // Num2 briefly holds the set count for this whole-number check, and it is reused
                // later for the quantity already billed.
                Num2 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["Number"].Value);
                if (myClass.IsInteger(Num2) == false)
                {
                    OKAdd = false;
                    ErrorMessage = "สินค้า PN = " + PN.ToString() + "\nชื่อ = " + ProductName + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนชุดที่ต้องการขาย = " + Num2.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nซึ่งเป็นจำนวนทศนิยม\nจึงไม่สามารถเพิ่มสินค้านี้ลงไปในชุดได้ !";
                }
            }

            if (OKAdd)
            {
                // Single quotes are doubled so the serial text stays a valid DataTable.Select
                // literal. The duplicate check covers every SellSN row for this PN, across all
                // sets, not just the current one.
                FindRows = SellSNDataSet.Tables["SellSN"].Select("PN=" + PN.ToString() + " AND SN='" + tbAutoInputSet.Text.Replace("'", "''") + "'");
                if (FindRows.Length != 0)
                {
                    OKAdd = false;
                    ErrorMessage = "ไม่สามารถเพิ่ม Serial Number ได้ เนื่องจาก\nSerial Number='" + tbAutoInputSet.Text + "'\nของสินค้า = '" + ProductName + "'\nมีอยู่ในรายการที่จะขายอยู่แล้ว !";
                }
            }

            if (OKAdd)
            {
                // The date is written as month-day-year with 23:59:59.99, so stock that becomes
                // usable at any time on the selected day is counted. When no stock rows match, SUM
                // returns null, all stock stays 0, and the check below refuses the add.
                Cmd.CommandText = "SELECT SUM(Number),SUM(NumberNS),SUM(NumberS) FROM Stock WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND PN=" + PN.ToString() + " AND CanUseTime<='" + dpDate.Value.Month + "-" + dpDate.Value.Day + "-" + dpDate.Value.Year + " 23:59:59.99'";
                Dr = Cmd.ExecuteReader();
                while (Dr.Read())
                {
                    if (Dr.IsDBNull(0) == false)
                    {
                        // Each sum is rounded to the configured decimal places by formatting and
                        // parsing back.
                        NumStock = Convert.ToDecimal(Dr.GetDecimal(0).ToString(myClass.GetDecimalPlacesFormatString()));
                        NumStockNS = Convert.ToDecimal(Dr.GetDecimal(1).ToString(myClass.GetDecimalPlacesFormatString()));
                        NumStockS = Convert.ToDecimal(Dr.GetDecimal(2).ToString(myClass.GetDecimalPlacesFormatString()));
                    }
                }
                Dr.Close();

                // Num2 now holds the quantity of this PN already in the bill.
                Num2 = GetNumSell(PN);

                // There must be room for at least one more unit. For example, stock 5 with 4
                // billed passes (5 <= 5), while 5 billed is refused.
                if ((Num2 + (decimal)(1)) <= NumStock)
                {
                    
                    LNumText = 0;
                    // Mode 0 merges only into the line just before the new position, and only when
                    // it has the same PN and unit. The grid row at index iAddLine-2 is taken as
                    // the line with SItem iAddLine-1.
                    if (iSellSumSameBarcode == 0)
                    {
                        if (iAddLine > 1)
                        {
                            if ((Convert.ToInt32(dtGProductSet.GetRow(iAddLine - 2).Cells["PN"].Value)) == PN && Convert.ToString(dtGProductSet.GetRow(iAddLine - 2).Cells["LUnit"].Value).TrimEnd() == SUnit)
                            {
                                LNumText = iAddLine - 1;
                            }
                        }
                    }
                    else if (iSellSumSameBarcode == 2)
                    {
                        // Mode 2 merges into any line of this set with the same PN and unit. Any
                        // other mode value leaves LNumText at 0, so a new line is always added.
                        FindRows = SellDDataSet.Tables["SellD"].Select("PN = " + PN.ToString() + " AND LUnit = '" + SUnit + "' AND Item = " + Item.ToString());
                        if (FindRows.Length != 0)
                        {
                            LNumText = Convert.ToInt32(FindRows[0]["SItem"]);
                        }
                    }

                    if (LNumText > 0)
                    {
                        FindRows = SellDDataSet.Tables["SellD"].Select("Item = " + Item.ToString() + " AND SItem = " + LNumText.ToString());
                        if (FindRows.Length != 0)
                        {
                            // Num is the per-set quantity on the line being merged into. NumS2
                            // ends as that line's current bill total, Num * iAdd.
                            Num = Convert.ToDecimal(FindRows[0]["Number"]);
                            NumSPerLUnit = Convert.ToDecimal(FindRows[0]["NumSPerLUnit"]);
                            NumS2 = Num * NumSPerLUnit;
                            NumS2 = Convert.ToDecimal(NumS2.ToString(myClass.GetDecimalPlacesFormatString()));
                            NumS2 = Num * iAdd;
                            NumS2 = Convert.ToDecimal(NumS2.ToString(myClass.GetDecimalPlacesFormatString()));

                            // MainDP is the number of serial slots the line already has: Num *
                            // NumSPerLUnit * iAdd, rounded at each step.
                            MainDP = Num * NumSPerLUnit;
                            MainDP = Convert.ToDecimal(MainDP.ToString(myClass.GetDecimalPlacesFormatString()));
                            MainDP = MainDP * iAdd;
                            MainDP = Convert.ToDecimal(MainDP.ToString(myClass.GetDecimalPlacesFormatString()));

                            // NumSN counts the serials already attached to this line, plus the one
                            // being added.
                            FindRows2 = SellSNDataSet.Tables["SellSN"].Select("Item = " + Item.ToString() + " AND SItem = " + LNumText.ToString());
                            NumSN = 0;
                            if (FindRows2.Length != 0)
                            {
                                NumSN = FindRows2.Length;
                            }
                            NumSN = NumSN + 1;

                            // Num grows by one only when the new serial does not fit the existing
                            // slots. For example, with Num 1, NumSPerLUnit 1 and iAdd 2, MainDP is
                            // 2. With one serial already present, NumSN is 2 and Num stays 1. With
                            // two serials present, NumSN is 3 and Num becomes 2.
                            if (NumSN > MainDP)
                            {
                                Num++;
                            }

                            NumS = Num * NumSPerLUnit;
                            NumS = Convert.ToDecimal(NumS.ToString(myClass.GetDecimalPlacesFormatString()));
                            // NumS is the line's new bill total after any increment.
                            NumS = Num * iAdd;
                            NumS = Convert.ToDecimal(NumS.ToString(myClass.GetDecimalPlacesFormatString()));

                            // The stock check swaps the line's old total for its new one. For
                            // example, with Num2 4, NumS2 2, NumS 4 and stock 5, the result is 6 >
                            // 5, so the add is refused.
                            if ((Num2 - NumS2 + NumS) <= NumStock)
                            {
                                FindRows = SellDDataSet.Tables["SellD"].Select("Item = " + Item.ToString() + " AND SItem = " + LNumText.ToString());
                                // The quantity is updated in both SellD and ProductSet so the two
                                // stay in step. iAddLine takes the merged SItem so the serial row
                                // links to that line.
                                FindRows[0]["Number"] = Num;
                                // ProductSet is filtered by SItem alone, since it holds only the
                                // lines of the set being edited.
                                FindRows = ProductSetDataSet.Tables["ProductSet"].Select("SItem = " + LNumText.ToString());
                                if (FindRows.Length != 0)
                                {
                                    FindRows[0]["Number"] = Num;
                                    iAddLine = LNumText;
                                }
                                else
                                {
                                    OKAdd = false;
                                    ErrorMessage = "Error Missing Item = " + Item.ToString() + ", SItem = " + LNumText.ToString() + " In ProductSetDataSet";
                                }
                            }
                            else
                            {
                                OKAdd = false;
                                NumLUnit = Num2 - NumS2 + NumS;
                                ErrorMessage = "สินค้า " + ProductName + "\nใน Stock มีเหลือ = " + NumStock.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nและมีจำนวนที่ต้องการขายอยู่แล้วในบิล = " + Num2.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nไม่สามารถเพิ่มรายการได้ !\nเพราะถ้าหากเพิ่มจำนวน Serial Number อีก 1 จะส่งผลให้ต้องมีจำนวนขายทั้งหมด = " + NumLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + SUnit + "\nสินค้ามีไม่พอขาย !";
                            }
                        }
                        else
                        {
                            OKAdd = false;
                            ErrorMessage = "Error Missing Item = " + Item.ToString() + ", SItem = " + LNumText.ToString() + " In SellDDataSet";
                        }
                    }
                    else
                    {
                        // A new line starts at one unit per set, so its bill total equals the set
                        // count.
                        NumS = 1 * iAdd;
                        NumS = Convert.ToDecimal(NumS.ToString(myClass.GetDecimalPlacesFormatString()));

                        if ((Num2 + NumS) <= NumStock)
                        {
                            ActiveMin = false;
                            NumAlert = 0;
                            // A minimum-stock alert is looked up only when the form shows stock. A
                            // result of -1 is treated as no alert, with ActiveMin false and
                            // MinNumber 0.
                            if (iSellShowNumStock == (int)Def.SellShowNumStock.Show)
                            {
                                NumAlert = myClass.GetNumAlert(PN, myClass.BranchNumber);

                                if (NumAlert == -1)
                                {
                                    ActiveMin = false;
                                    NumAlert = 0;
                                }
                                else
                                {
                                    ActiveMin = true;
                                }
                            }

                            // The price tier follows the cbPriceType index 0 to 4. Any other index
                            // leaves SellPrice at 0.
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


                            drNew = null;
                            drNew = SellDDataSet.Tables["SellD"].NewRow();
                            // The SellD row is type 1, with Number 1 per set and NumSPerLUnit 1,
                            // since each serial is one base unit. Discounts and Price start at 0.
                            drNew["Type"] = 1;
                            drNew["Item"] = Item;
                            drNew["SItem"] = iAddLine;
                            drNew["LineText"] = null;
                            drNew["PN"] = PN;
                            drNew["ProductCode"] = ProductCode;
                            drNew["Barcode"] = Barcode;
                            drNew["Name"] = ProductName;
                            drNew["ProductColorName"] = ProductColorName;
                            drNew["ProductSizeName"] = ProductSizeName;
                            drNew["Number"] = 1;
                            drNew["LUnit"] = SUnit;
                            drNew["NumSPerLUnit"] = 1;
                            drNew["PriceBD"] = 0;
                            drNew["DiscountCash"] = 0;
                            drNew["DiscountPString"] = 0;
                            drNew["DiscountP"] = 0;
                            drNew["Price"] = 0;
                            drNew["SellPrice"] = SellPrice;
                            drNew["NumStock"] = NumStock;
                            drNew["NumStockNS"] = NumStockNS;
                            drNew["NumStockS"] = NumStockS;
                            drNew["AllowDecimal"] = AllowDecimal;
                            drNew["ActiveMin"] = ActiveMin;
                            drNew["MinNumber"] = NumAlert;
                            drNew["CanCollectPoint"] = CanCollectPoint;
                            drNew["PointPerSUnit"] = Point;
                            drNew["VatStatus"] = true;

                            SellDDataSet.Tables["SellD"].Rows.Add(drNew);

                            // ProductSet gets a matching row under the same SItem, so later merges
                            // can find and update both.
                            drNew = ProductSetDataSet.Tables["ProductSet"].NewRow();
                            drNew["SItem"] = iAddLine;
                            drNew["PN"] = PN;
                            drNew["ProductCode"] = ProductCode;
                            drNew["Barcode"] = Barcode;
                            drNew["Name"] = ProductName;
                            drNew["ProductColorName"] = ProductColorName;
                            drNew["ProductSizeName"] = ProductSizeName;
                            drNew["Number"] = 1;
                            drNew["LUnit"] = SUnit;
                            drNew["NumSPerLUnit"] = 1;
                            drNew["SellPrice"] = SellPrice;
                            drNew["NumStock"] = NumStock;
                            drNew["NumStockNS"] = NumStockNS;
                            drNew["NumStockS"] = NumStockS;
                            drNew["AllowDecimal"] = AllowDecimal;
                            drNew["ActiveMin"] = ActiveMin;
                            drNew["MinNumber"] = NumAlert;
                            drNew["CanCollectPoint"] = CanCollectPoint;
                            drNew["PointPerSUnit"] = Point;

                            ProductSetDataSet.Tables["ProductSet"].Rows.Add(drNew);

                            dtGProductSet.AutoSizeColumns();
                            // The newest row is selected, and the item count label is refreshed
                            // from the grid row count.
                            dtGProductSet.Row = dtGProductSet.RowCount - 1;
                            lbNumberItems2.Text = dtGProductSet.RowCount.ToString() + " รายการ";
                        }
                        else
                        {
                            OKAdd = false;
                            NumLUnit = Num2 + NumS;
                            ErrorMessage = "สินค้า " + ProductName + "\nใน Stock มีเหลือ = " + NumStock.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nและมีจำนวนที่ต้องการขายอยู่แล้วในบิล = " + Num2.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nไม่สามารถเพิ่มรายการได้ !\nเพราะถ้าหากเพิ่มจำนวนขายอีก " + NumS.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + SUnit + "\nจะทำให้สินค้ามีไม่พอขาย !";
                        }
                    }

                    if (OKAdd)
                    {
                        dtGProductSet.AutoSizeColumns();

                        drNew = null;
                        // The serial row is linked by Item and SItem, either to the new line or to
                        // the merged one. This is what the NumSN count above relies on.
                        drNew = SellSNDataSet.Tables["SellSN"].NewRow();
                        drNew["Item"] = Item;
                        drNew["SItem"] = iAddLine;
                        drNew["PN"] = PN;
                        drNew["SN"] = tbAutoInputSet.Text;
                        // Color fields are filled only for a non-zero color ID and are otherwise
                        // left unset.
                        if (ProductColorIDIn != 0)
                        {
                            drNew["ProductColorID"] = ProductColorIDIn;
                            drNew["ProductColorName"] = ProductColorNameIn;
                        }

                        SellSNDataSet.Tables["SellSN"].Rows.Add(drNew);

                        lbLastInputItem.Text = "เพิ่มลงในสินค้าชุดโดยใช้ Serial Number : " + tbAutoInputSet.Text + " -> " + ProductName + " x 1 " + SUnit;
                        // The serial and expiry displays are refreshed after the new SellSN row
                        // exists.
                        ShowSerialNumber(2);
                        ShowExpire(2);

                        // The set quantity box is reset to 1 and the serial input is cleared,
                        // ready for the next scan.
                        NumS = (decimal)(1);
                        tbNumberSet.Text = NumS.ToString(myClass.GetDecimalPlacesFormatString());
                        tbAutoInputSet.Text = "";

                        // Success also returns false, with an empty ErrorMessage.
                        OKAdd = false;
                        ErrorMessage = "";
                    }
                }
                else
                {
                    OKAdd = false;
                    ErrorMessage = "สินค้า " + ProductName + "\nใน Stock มีเหลือ = " + NumStock.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nและมีจำนวนที่ต้องการขายอยู่แล้วในบิล = " + Num2.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nไม่สามารถเพิ่มรายการได้ !\nเพราะถ้าหากเพิ่มจำนวนขายอีก 1 " + SUnit + "\nจะทำให้สินค้ามีไม่พอขาย !";
                }
            }

            // The connection opened at the start is closed here, after both readers have been
            // closed.
            Con.Close();

            return OKAdd;
        }
    }
}

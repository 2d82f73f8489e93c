/*
 * Handles one scanned or typed entry in the supplier credit-note form and turns it into a line in
 * ProductDataSet's "Product" table, the grid's working data, before the bill is saved.
 * AddBarcodeToProductDataSet resolves the text in tbAutoInput as a barcode against three sources
 * in turn. AddSNToProductDataSet takes an already known PN and records the text as a serial number
 * in two "CNSN" tables. Both methods open one connection and read stock from the Stock table for
 * the current branch up to the end of the dpDate day. Both refuse any quantity that would exceed
 * that stock, and report the refusal through ErrorMessage, then reset tbAutoInput and tbNumber on
 * success.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
    public partial class fCNSupplier : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns false on every path, because the success branch also sets IsCanWork to false.
        /// The caller must test ErrorMessage: it is empty on success and holds the reason
        /// otherwise. Each call adds exactly one unit, taken from tbAutoInput as the serial number,
        /// either by raising Number on an existing line for PN or by creating a new line with
        /// Number 1. Serial products must not allow decimal quantities, and the same PN and serial
        /// pair must not already be listed.
        /// </summary>
        private bool AddSNToProductDataSet(long PNIn, long SNColorIDIn, string SNColorNameIn, out string ErrorMessage)
        {
            //  ฟังก์ชั่น AddSNToProductDataSet() ทำการเพิ่ม  barcode  ที่เป็น IMEI  หรือ  Serial Number  ของสินค้า ลงไปในรายการบาร์โค๊ดในใบลดหนี้ผู้ขาย  ต้องส่ง  PNIn = PN  ของสินค้าที่ต้องการเข้าไป  SNColorIDin = รหัสสีของสินค้า  SNColorNamein = ชื่อสีของสินค้า  และส่ง ErrorMessage  ที่เอาไปใช้แสดงข้อความแจ้งเตือนผู้ใช้งาน  ถ้าเป็นค่าว่าง แสดงว่าเพิ่ม IMEI  หรือ  Serial Number เสร็จแล้ว

            SqlConnection c1 = new SqlConnection(myClass.ConnectionString);
            // Every reader below runs on this single connection and is closed before the next
            // ExecuteReader, since a connection serves one open reader at a time.
            SqlCommand Comm1 = c1.CreateCommand();
            SqlDataReader Reader1;

            System.DateTime CanUseTime = System.DateTime.Now;

            long PN = 0;
            // The ratio stays 1 unless an existing line for this PN supplies its own NumSPerLUnit,
            // so a brand new serial line always counts one base unit per unit.
            decimal SOfLUnit_Ratio = 1;
            int NewItem1 = 1;
            decimal NumStock;  NumStock = 0;
            decimal NumStockNS;  NumStockNS = 0;
            decimal NumStockS;  NumStockS = 0;
            string ProductName = "";
            string sUnit = "";
            //  ในฟังก์ชั่นนี้ หน่วยหลัก (sUnit) กับหน่วยย่อย (lUnit) จะเป็นค่าเดียวกัน เพราะที่ต้องสนใจคือ IMEI หรือ Serial Number จะเอาค่าหน่วยหลัก และหน่วยย่อย ไปเก็บใว้ใน ProductDataSet ด้วย เพราะตารางใน database ต้องการค่าการอ้างอิงหน่วยนี้ จะได้ไม่ bug เมื่อบันทึกบิลขาย
            string lUnit_Show = "";  //  เอาไว้บันทึก lUnit ลงตาราง ProductDataSet เพื่อใช้งานระหว่างที่รอบันทึกบิลลดหนี้ผู้ขายเท่านั้น
            bool AllowDecimal = false;
            DataRow[] SelectRow1 = null;
            DataRow NewRow1 = null;

            bool IsCanWork = true;

            int Ordinal = 0;
            string ProductCode = "";
            string Barcode = "";
            string ProductColorName = "";
            string ProductSizeName = "";
            long Item = 0;
            bool AlreadyExist = false;
            decimal SumPrice;
            SumPrice = 0;
            decimal Number;
            Number = 0;

            // ErrorMessage is an out parameter and is cleared here before any check, so every
            // return path leaves it assigned.
            PN = PNIn;
            ErrorMessage = "";
            c1.Open();

            // The next line number is one past the highest Item already present, not the row
            // count. With Items 1, 2 and 5 it becomes 6; with an empty table it stays 1.
            SelectRow1 = ProductDataSet.Tables["Product"].Select("", "Item DESC");
            NewItem1 = 1;
            if (SelectRow1.Length > 0)
            {
                NewItem1 = 1 + Convert.ToInt32(SelectRow1[0]["Item"]);
            }

            // PN is a long formatted into the SQL text. If no product has this PN, the loop reads
            // nothing and the name, unit and AllowDecimal keep their empty or false defaults.
            Comm1.CommandText = "SELECT RTRIM(Product.ProductCode) AS 'ProductCode'" +
                 ",RTRIM(Product.Barcode) AS 'Barcode'" +
                ",RTRIM(Product.Name) AS 'ProductName'" +
                ",RTRIM(ProductColor.Name) AS 'ProductColorName'" +
                ",RTRIM(ProductSize.Name) AS 'ProductSizeName'" +
                ",RTRIM(Product.SUnit) AS 'SUnit'" +
                ",CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal'" +
                 " FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID" +
                 " LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID" +
                " WHERE Product.PN=" + PN.ToString();
            Reader1 = Comm1.ExecuteReader();
            // If several rows came back, each pass overwrites the fields, so the last row read is
            // the one used.
            while (Reader1.Read())
            {
                Ordinal = Reader1.GetOrdinal("ProductCode");
                ProductCode = "";
                if (Reader1.IsDBNull(Ordinal) == false)
                {
                    ProductCode = Reader1.GetString(Ordinal).TrimEnd(null);
                }
                Ordinal = Reader1.GetOrdinal("Barcode");
                Barcode = "";
                if (Reader1.IsDBNull(Ordinal) == false)
                {
                    Barcode = Reader1.GetString(Ordinal).TrimEnd(null);
                }
                Ordinal = Reader1.GetOrdinal("ProductName");
                ProductName = Reader1.GetString(Ordinal).TrimEnd(null);
                Ordinal = Reader1.GetOrdinal("ProductColorName");
                if (Reader1.IsDBNull(Ordinal) == false)
                {
                    ProductColorName = Reader1.GetString(Ordinal).TrimEnd(null);
                }
                else
                {
                    ProductColorName = "";
                }
                Ordinal = Reader1.GetOrdinal("ProductSizeName");
                if (Reader1.IsDBNull(Ordinal) == false)
                {
                    ProductSizeName = Reader1.GetString(Ordinal).TrimEnd(null);
                }
                else
                {
                    ProductSizeName = "";
                }

                Ordinal = Reader1.GetOrdinal("SUnit");
                sUnit = Reader1.GetString(Ordinal).TrimEnd(null);
                // For a serial line the display unit starts out as the product's base unit. It
                // changes only if an existing line already carries its own LUnit.
                lUnit_Show = sUnit;
                Ordinal = Reader1.GetOrdinal("AllowDecimal");
                AllowDecimal = Reader1.GetBoolean(Ordinal);
            }
            // Closing the reader frees the connection for the stock query further down.
            Reader1.Close();

            if (IsCanWork == true)
            {
                // A product that allows fractional quantities is rejected, since each serial
                // number counts as exactly one whole unit.
                if (AllowDecimal == true)
                {
                    IsCanWork = false;
                    ErrorMessage = "ไม่สามารถเพิ่มรายการได้ เนื่องจากสินค้าที่มี Serial Number" +
                        "\nต้องเป็นสินค้าที่ ไม่อนุญาติให้ขายเป็นจำนวนทศนิยม เท่านั้น" +
                        "\nแต่ สินค้า PN = " + PN.ToString() +
                    "\nชื่อ = " + ProductName +
                    "\nมีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ได้" +
                        "\nดังนั้นจึงไม่สามารถเพิ่มรายการได้!";
                }
            }

            if (IsCanWork == true)
            {
                AlreadyExist = false;
                // The filter is a DataTable expression, not SQL, so single quotes in the serial
                // are doubled to keep the literal intact. The match is on PN and serial together,
                // so the same serial under another PN is not counted as a duplicate.
                SelectRow1 = CNSNDataSet.Tables["CNSN"].Select("PN=" + PN.ToString() + " AND SN='" + tbAutoInput.Text.Replace("'", "''") + "'");
                if (SelectRow1.Length > 0)
                {
                    AlreadyExist = true;
                }
                if (AlreadyExist == true)
                {
                    IsCanWork = false;
                    ErrorMessage = "ไม่สามารถเพิ่ม Serial Number = '" + tbAutoInput.Text + "' ได้" +
                        "\nเนื่องจากซ้ำกับที่มีอยู่ในรายการที่ลดหนี้แล้ว !";
                }
            }

            if (IsCanWork == true)
            {
                // Sums every stock movement for this branch and PN whose CanUseTime is no later
                // than 23:59:59.99 on the dpDate day. The date is written month-day-year, so a
                // credit note dated on a given day counts all stock usable by the end of that day.
                Comm1.CommandText = "SELECT SUM(Number),SUM(NumberNS),SUM(NumberS) FROM Stock" +
                    " WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
                    " AND PN=N'" + PN.ToString() + "'" +
                    " AND CanUseTime<='" +
                    dpDate.Value.Month.ToString() + "-" +
                    dpDate.Value.Day.ToString() + "-" +
                    dpDate.Value.Year.ToString() +
                 " 23:59:59.99'";
                Reader1 = Comm1.ExecuteReader();
                while (Reader1.Read())
                {
                    // SUM returns NULL when no stock row matches. In that case all three totals
                    // stay 0, so any addition fails the stock check below.
                    if (Reader1.IsDBNull(0) == false)
                    {
                        // Formatting with the configured decimal-places pattern and parsing back
                        // rounds the sum. For example, a two-place pattern turns 12.3456 into
                        // 12.35.
                        NumStock = Convert.ToDecimal(Reader1.GetDecimal(0).ToString(myClass.GetDecimalPlacesFormatString()));
                        NumStockNS = Convert.ToDecimal(Reader1.GetDecimal(1).ToString(myClass.GetDecimalPlacesFormatString()));
                        NumStockS = Convert.ToDecimal(Reader1.GetDecimal(2).ToString(myClass.GetDecimalPlacesFormatString()));
                    }
                }
                Reader1.Close();

                // Looks for an existing line for this PN. Only the first match is used, which
                // relies on each PN having at most one line.
                SelectRow1 = ProductDataSet.Tables["Product"].Select("PN = " + PN.ToString());
                if (SelectRow1.Length > 0)
                {
                    // The fresh stock figures are written onto the existing line even when the
                    // addition below is then refused.
                    SelectRow1[0]["NumStock"] = NumStock;
                    SelectRow1[0]["NumStockNS"] = NumStockNS;
                    SelectRow1[0]["NumStockS"] = NumStockS;
                    Number = Convert.ToDecimal(SelectRow1[0]["Number"]);
                    // The existing line's unit and ratio override the base-unit defaults, so the
                    // stock check converts the line quantity into base units.
                    lUnit_Show = Convert.ToString(SelectRow1[0]["LUnit"]).TrimEnd(null);
                    SOfLUnit_Ratio = Convert.ToDecimal(SelectRow1[0]["NumSPerLUnit"]);
                    // The check converts the line quantity plus one into base units. For example,
                    // with Number 3, ratio 1 and NumStock 3, the result 4 exceeds 3 and the serial
                    // is refused. With ratio 12 and NumStock 30, Number 1 would need 24 and
                    // passes, while Number 2 would need 36 and fails.
                    if (((Number + 1) * SOfLUnit_Ratio) > NumStock)
                    {
                        IsCanWork = false;
                        ErrorMessage = "สินค้า " + ProductName +
                        "\nใน Stock มีเหลือ = " + NumStock.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                        "\nและมีจำนวนที่ต้องการลดหนี้อยู่แล้วในบิล = " + Number.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + lUnit_Show +
                        "\nไม่สามารถเพิ่มรายการได้ !" +
                        "\nเพราะถ้าหากเพิ่มจำนวนอีก 1 " + lUnit_Show +
                        "\nจะทำให้สินค้ามีไม่พอที่จะคืนผู้จำหน่าย !";
                    }
                    else
                    {
                        Number = Number + 1;
                        SelectRow1[0]["Number"] = Number;
                        Item = Convert.ToInt32(SelectRow1[0]["Item"]);
                        decimal tmpPrice;
                        tmpPrice = Convert.ToDecimal(SelectRow1[0]["Price"]);
                        // Price is whatever the line already holds. The product is rounded the
                        // same way as the stock totals before it is stored.
                        SumPrice = Number * tmpPrice;
                        SumPrice = Convert.ToDecimal(SumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                        SelectRow1[0]["SumPrice"] = SumPrice;
                        // Moves the grid's current row to this line, treating Item as its
                        // one-based position.
                        dtGProduct.Row = Convert.ToInt32(Item) - 1;
                    }
                }
                else if (SOfLUnit_Ratio > NumStock)
                {
                    // With no existing line, the ratio is still 1, so this refuses the serial when
                    // less than one base unit is in stock.
                    IsCanWork = false;
                    ErrorMessage = "สินค้า " + ProductName +
                    "\nใน Stock มีเหลือ = " + NumStock.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                    "\nไม่สามารถเพิ่มรายการได้ !" +
                    "\nเพราะถ้าหากเพิ่มจำนวนอีก 1 " + lUnit_Show +
                    "\nจะทำให้สินค้ามีไม่พอที่จะคืนผู้จำหน่าย !";
                }
                else
                {
                    // A new line starts at one unit. Prices, BuyPrice and the NumBuy, NumUse and
                    // NumAvailable counters start at 0.
                    Number = 1;
                    Item = NewItem1;
                    NewRow1 = ProductDataSet.Tables["Product"].NewRow();
                    NewRow1["Type"] = 0;
                    NewRow1["Item"] = Item;
                    NewRow1["PN"] = PN;
                    NewRow1["ProductCode"] = ProductCode;
                    NewRow1["Barcode"] = Barcode;
                    NewRow1["Name"] = ProductName;
                    NewRow1["ProductColorName"] = ProductColorName;
                    NewRow1["ProductSizeName"] = ProductSizeName;
                    NewRow1["NumBuy"] = 0;
                    NewRow1["NumUse"] = 0;
                    NewRow1["NumAvailable"] = 0;
                    NewRow1["SUnit"] = sUnit;
                    NewRow1["Number"] = Number;
                    // LUnit equals sUnit here, because this branch never read a different unit.
                    NewRow1["LUnit"] = lUnit_Show;
                    NewRow1["NumSPerLUnit"] = SOfLUnit_Ratio;
                    NewRow1["BuyPrice"] = 0;
                    NewRow1["Price"] = 0;
                    NewRow1["SumPrice"] = 0;
                    NewRow1["AllowDecimal"] = AllowDecimal;
                    NewRow1["NumStock"] = NumStock;
                    NewRow1["NumStockNS"] = NumStockNS;
                    NewRow1["NumStockS"] = NumStockS;
                    ProductDataSet.Tables["Product"].Rows.Add(NewRow1);
                    dtGProduct.AutoSizeColumns();
                    // Selects the last grid row, which is the one just added, and refreshes the
                    // line count label.
                    dtGProduct.Row = dtGProduct.RowCount - 1;
                    lbNumberItems.Text = (dtGProduct.RowCount).ToString() + " รายการ";
                }
            }

            if (IsCanWork == true)
            {
                // The serial row carries the same Item as the product line, whether that line is
                // new or existing, so the two tables can be matched by Item and PN.
                NewRow1 = CNSNDataSet.Tables["CNSN"].NewRow();
                NewRow1["Item"] = Item;
                NewRow1["PN"] = PN;
                NewRow1["SN"] = tbAutoInput.Text;
                // A colour ID of 0 means no colour was given, so the colour columns are left unset
                // on the new serial row.
                if (SNColorIDIn != 0)
                {
                    NewRow1["ProductColorID"] = SNColorIDIn;
                    NewRow1["ProductColorName"] = SNColorNameIn;
                }
                CNSNDataSet.Tables["CNSN"].Rows.Add(NewRow1);
                NewRow1 = null;

                // The same serial row is added to a second "CNSN" table in SNShowDataSet. Both
                // tables must stay in step, since the duplicate check reads only CNSNDataSet.
                NewRow1 = SNShowDataSet.Tables["CNSN"].NewRow();
                NewRow1["Item"] = Item;
                NewRow1["PN"] = PN;
                NewRow1["SN"] = tbAutoInput.Text;
                if (SNColorIDIn != 0)
                {
                    NewRow1["ProductColorID"] = SNColorIDIn;
                    NewRow1["ProductColorName"] = SNColorNameIn;
                }
                SNShowDataSet.Tables["CNSN"].Rows.Add(NewRow1);

                dtGSN.AutoSizeColumns();
                lbNumberItems3.Text = (dtGSN.RowCount).ToString() + " รายการ";
                // CalculateSumMoney runs only after both the product line and the serial rows have
                // been updated.
                CalculateSumMoney();
                // Clearing the input and setting the quantity box back to 1 prepares the form for
                // the next scan.
                tbAutoInput.Text = "";

                decimal Temp = 1;
                tbNumber.Text = Temp.ToString(myClass.GetDecimalPlacesFormatString());

                // The success path also ends with false and an empty message, which is how callers
                // recognise success.
                IsCanWork = false;
                ErrorMessage = "";
            }

            // The connection opened at the start is closed here on every path. Every reader was
            // closed earlier.
            c1.Close();

            return IsCanWork;
        }

        /// <summary>
        /// Tries to match tbAutoInput as a barcode, first in Product.Barcode, then in JoinBarcode,
        /// then in ProductUnit. It adds the quantity typed in tbNumber, counted in the matched
        /// unit, to the bill. It returns true with an empty ErrorMessage only when none of the
        /// three lookups matched. Otherwise it returns false, with ErrorMessage empty when the item
        /// was added and filled when it was refused.
        /// </summary>
        private bool AddBarcodeToProductDataSet(out string ErrorMessage)
        {
            SqlConnection c1 = new SqlConnection(myClass.ConnectionString);
            SqlCommand Comm1 = c1.CreateCommand();
            SqlDataReader Reader1;

            System.DateTime CanUseTime = System.DateTime.Now;

            long PN = 0;
            decimal SOfLUnit_Ratio = 1;
            int NewItem1 = 1;
            decimal NumStock; NumStock = 0;
            decimal NumStockNS; NumStockNS = 0;
            decimal NumStockS; NumStockS = 0;
            string ProductName = "";
            string sUnit = "";
            //  ในฟังก์ชั่นนี้ หน่วยหลัก (sUnit) กับหน่วยย่อย (lUnit) อาจจะไม่ใช่ค่าเดียวกัน เพราะขายได้เป็นหน่วยไหนก็ได้ที่ barcode กำหนดมา
            string lUnit_Show = "";  //  เอาไว้เป็นหน่วยย่อย ที่จะบันทึกลงตาราง ProductDataSet (ฐานข้อมูลชั่วคราวในหน้าจอ ไม่ใช่ database หลักนะครับ) เพื่อใช้ข้อมูลระหว่างที่ยังไม่กดบันทึกบิล
            bool AllowDecimal = false;
            DataRow[] SelectRow1 = null;
            DataRow NewRow1 = null;

            bool IsCanWork = true;

            int Ordinal = 0;
            string ProductCode = "";
            string Barcode = "";
            string ProductColorName = "";
            string ProductSizeName = "";
            long Item = 0;
            decimal SumPrice;
            SumPrice = 0;
            decimal Number;
            Number = 0;

            // This flag is set by whichever lookup matches first. It keeps the later lookups from
            // running and decides the final return value.
            bool BarcodeAlreadyFound = false;

            //  เอา 'Number' ที่ user ป้อนมา ไปเก็บใว้ที่ tmpNumber2
            decimal tmpNumber2;
            // The quantity is parsed before the connection opens. Text that is not a number makes
            // Convert.ToDecimal throw at this point.
            tmpNumber2 = Convert.ToDecimal(tbNumber.Text);
            ErrorMessage = "";
            c1.Open();

            //  หา Line Number ของสินค้าใหม่ ที่จะถูกเพิ่มเข้าไปในหน้าที่พิมพ์บิล
            SelectRow1 = ProductDataSet.Tables["Product"].Select("", "Item DESC");
            // The next line number is computed as in the serial method: highest existing Item plus
            // one, or 1 for an empty table.
            NewItem1 = 1;
            if (SelectRow1.Length > 0)
            {
                NewItem1 = 1 + Convert.ToInt32(SelectRow1[0]["Item"]);
            }

            // The barcode is bound once as a parameter. The same @Barcode value serves all three
            // lookup queries, since only CommandText changes between them.
            Comm1.Parameters.Add("@Barcode", SqlDbType.NVarChar).Value = tbAutoInput.Text;

            // The first lookup matches the product's own barcode. The unit is the base unit, and
            // the ratio stays 1.
            Comm1.CommandText = "SELECT Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode'" +
                 ",RTRIM(Product.Barcode) AS 'Barcode'" +
                ",RTRIM(Product.Name) AS 'ProductName'" +
                ",RTRIM(ProductColor.Name) AS 'ProductColorName'" +
                ",RTRIM(ProductSize.Name) AS 'ProductSizeName'" +
                ",RTRIM(Product.SUnit) AS 'SUnit'" +
                ",CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal'" +
                 " FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID" +
                 " LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID" +
                 " WHERE Product.Barcode=@Barcode";
            Reader1 = Comm1.ExecuteReader();
            while (Reader1.Read())
            {
                Ordinal = Reader1.GetOrdinal("PN");
                // PN is read with GetInt32 and widened to long.
                PN = Reader1.GetInt32(Ordinal);
                Ordinal = Reader1.GetOrdinal("ProductCode");
                ProductCode = "";
                if (Reader1.IsDBNull(Ordinal) == false)
                {
                    ProductCode = Reader1.GetString(Ordinal).TrimEnd(null);
                }
                Ordinal = Reader1.GetOrdinal("Barcode");
                Barcode = "";
                if (Reader1.IsDBNull(Ordinal) == false)
                {
                    Barcode = Reader1.GetString(Ordinal).TrimEnd(null);
                }
                Ordinal = Reader1.GetOrdinal("ProductName");
                ProductName = Reader1.GetString(Ordinal).TrimEnd(null);
                Ordinal = Reader1.GetOrdinal("ProductColorName");
                if (Reader1.IsDBNull(Ordinal) == false)
                {
                    ProductColorName = Reader1.GetString(Ordinal).TrimEnd(null);
                }
                else
                {
                    ProductColorName = "";
                }
                Ordinal = Reader1.GetOrdinal("ProductSizeName");
                if (Reader1.IsDBNull(Ordinal) == false)
                {
                    ProductSizeName = Reader1.GetString(Ordinal).TrimEnd(null);
                }
                else
                {
                    ProductSizeName = "";
                }

                Ordinal = Reader1.GetOrdinal("SUnit");
                sUnit = Reader1.GetString(Ordinal).TrimEnd(null);
                lUnit_Show = sUnit;
                Ordinal = Reader1.GetOrdinal("AllowDecimal");
                AllowDecimal = Reader1.GetBoolean(Ordinal);

                BarcodeAlreadyFound = true;
            }
            Reader1.Close();
            // The second lookup runs only if the main barcode did not match. It finds PN through
            // JoinBarcode, and the unit stays the base unit with ratio 1.
            if (BarcodeAlreadyFound == false)
            {
                Comm1.CommandText = "SELECT JoinBarcode.PN,RTRIM(Product.ProductCode) AS 'ProductCode'" +
                    ",RTRIM(Product.Barcode) AS 'Barcode'" +
                    ",RTRIM(Product.Name) AS 'ProductName'" +
                    ",RTRIM(ProductColor.Name) AS 'ProductColorName'" +
                    ",RTRIM(ProductSize.Name) AS 'ProductSizeName'" +
                    ",RTRIM(Product.SUnit) AS 'SUnit'" +
                    ",CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal'" +
                     " FROM JoinBarcode LEFT OUTER JOIN Product ON Product.PN = JoinBarcode.PN" +
                     " LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID" +
                     " LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID" +
                     " WHERE JoinBarcode.Barcode=@Barcode";
                Reader1 = Comm1.ExecuteReader();
                while (Reader1.Read())
                {
                    Ordinal = Reader1.GetOrdinal("PN");
                    PN = Reader1.GetInt32(Ordinal);
                    Ordinal = Reader1.GetOrdinal("ProductCode");
                    ProductCode = "";
                    if (Reader1.IsDBNull(Ordinal) == false)
                    {
                        ProductCode = Reader1.GetString(Ordinal).TrimEnd(null);
                    }
                    Ordinal = Reader1.GetOrdinal("Barcode");
                    Barcode = "";
                    if (Reader1.IsDBNull(Ordinal) == false)
                    {
                        Barcode = Reader1.GetString(Ordinal).TrimEnd(null);
                    }
                    Ordinal = Reader1.GetOrdinal("ProductName");
                    ProductName = Reader1.GetString(Ordinal).TrimEnd(null);
                    Ordinal = Reader1.GetOrdinal("ProductColorName");
                    if (Reader1.IsDBNull(Ordinal) == false)
                    {
                        ProductColorName = Reader1.GetString(Ordinal).TrimEnd(null);
                    }
                    else
                    {
                        ProductColorName = "";
                    }
                    Ordinal = Reader1.GetOrdinal("ProductSizeName");
                    if (Reader1.IsDBNull(Ordinal) == false)
                    {
                        ProductSizeName = Reader1.GetString(Ordinal).TrimEnd(null);
                    }
                    else
                    {
                        ProductSizeName = "";
                    }

                    Ordinal = Reader1.GetOrdinal("SUnit");
                    sUnit = Reader1.GetString(Ordinal).TrimEnd(null);
                    lUnit_Show = sUnit;
                    Ordinal = Reader1.GetOrdinal("AllowDecimal");
                    AllowDecimal = Reader1.GetBoolean(Ordinal);

                    BarcodeAlreadyFound = true;
                }
                Reader1.Close();
            }
            // The third lookup runs only if both earlier lookups failed. A ProductUnit barcode
            // stands for a larger unit, so it also supplies LUnit and NumSPerLUnit.
            if (BarcodeAlreadyFound == false)
            {
                Comm1.CommandText = "SELECT ProductUnit.PN,RTRIM(Product.ProductCode) AS 'ProductCode'" +
                    ",RTRIM(Product.Barcode) AS 'Barcode'" +
                    ",RTRIM(Product.Name) AS 'ProductName'" +
                    ",RTRIM(ProductColor.Name) AS 'ProductColorName'" +
                    ",RTRIM(ProductSize.Name) AS 'ProductSizeName'" +
                    ",RTRIM(Product.SUnit) AS 'SUnit'" +
                    ",RTRIM(ProductUnit.LUnit) AS 'LUnit'" +
                    ",ProductUnit.NumSPerLUnit" +
                    ",CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal'" +
                     " FROM ProductUnit LEFT OUTER JOIN Product ON Product.PN = ProductUnit.PN" +
                     " LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID" +
                     " LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID" +
                     " WHERE ProductUnit.Barcode=@Barcode";
                Reader1 = Comm1.ExecuteReader();
                while (Reader1.Read())
                {
                    Ordinal = Reader1.GetOrdinal("PN");
                    PN = Reader1.GetInt32(Ordinal);
                    Ordinal = Reader1.GetOrdinal("ProductCode");
                    ProductCode = "";
                    if (Reader1.IsDBNull(Ordinal) == false)
                    {
                        ProductCode = Reader1.GetString(Ordinal).TrimEnd(null);
                    }
                    Ordinal = Reader1.GetOrdinal("Barcode");
                    Barcode = "";
                    if (Reader1.IsDBNull(Ordinal) == false)
                    {
                        Barcode = Reader1.GetString(Ordinal).TrimEnd(null);
                    }
                    Ordinal = Reader1.GetOrdinal("ProductName");
                    ProductName = Reader1.GetString(Ordinal).TrimEnd(null);
                    Ordinal = Reader1.GetOrdinal("ProductColorName");
                    if (Reader1.IsDBNull(Ordinal) == false)
                    {
                        ProductColorName = Reader1.GetString(Ordinal).TrimEnd(null);
                    }
                    else
                    {
                        ProductColorName = "";
                    }
                    Ordinal = Reader1.GetOrdinal("ProductSizeName");
                    if (Reader1.IsDBNull(Ordinal) == false)
                    {
                        ProductSizeName = Reader1.GetString(Ordinal).TrimEnd(null);
                    }
                    else
                    {
                        ProductSizeName = "";
                    }

                    Ordinal = Reader1.GetOrdinal("SUnit");
                    sUnit = Reader1.GetString(Ordinal).TrimEnd(null);
                    Ordinal = Reader1.GetOrdinal("LUnit");
                    // This is the only lookup that sets the display unit to something other than
                    // the base unit.
                    lUnit_Show = Reader1.GetString(Ordinal).TrimEnd(null);
                    Ordinal = Reader1.GetOrdinal("NumSPerLUnit");
                    // NumSPerLUnit gives how many base units one scanned unit contains. For
                    // example, a box of 12 gives 12, so entering 2 boxes needs 24 base units in
                    // stock.
                    SOfLUnit_Ratio = Reader1.GetDecimal(Ordinal);
                    Ordinal = Reader1.GetOrdinal("AllowDecimal");
                    AllowDecimal = Reader1.GetBoolean(Ordinal);

                    BarcodeAlreadyFound = true;
                }
                Reader1.Close();
            }

            // An unmatched barcode is not reported as an error. True with an empty message tells
            // the caller the text was not a known barcode.
            if (BarcodeAlreadyFound == false)
            {
                IsCanWork = true;
                ErrorMessage = "";
            }
            else
            {
                if (IsCanWork == true)
                {
                    // A product without decimal quantities rejects a typed quantity with a
                    // fractional part, such as 1.5.
                    if (AllowDecimal == false)
                    {
                        if (myClass.IsInteger(tmpNumber2) == false)
                        {
                            IsCanWork = false;
                            ErrorMessage = "สินค้า PN = " + PN.ToString() +
                        "\nชื่อ = " + ProductName +
                        "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม" +
                        "\nแต่จำนวนที่ป้อนมา = " + tmpNumber2.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " เป็นเลขทศนิยม" +
                        "\nไม่สามารถเพิ่มรายการได้!";
                        }
                    }
                }

                if (IsCanWork == true)
                {
                    if (AllowDecimal == true)
                    {
                        // The filter selects lines for the same PN whose AllowDecimal differs from
                        // the product's current setting. Any such line means the product changed
                        // since the line was added, and the entry is refused.
                        SelectRow1 = ProductDataSet.Tables["Product"].Select("PN = " + PN.ToString() + " AND AllowDecimal = false");
                    }
                    else
                    {
                        SelectRow1 = ProductDataSet.Tables["Product"].Select("PN = " + PN.ToString() + " AND AllowDecimal = true");
                    }
                    if (SelectRow1.Length > 0)
                    {
                        IsCanWork = false;
                        ErrorMessage = "สินค้า PN = " + PN.ToString() +
                    "\nชื่อ = " + ProductName +
                    "\nมีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม" +
                    "\nไม่สามารถเพิ่มรายการได้!";
                    }
                }

                if (IsCanWork == true)
                {
                    if (AllowDecimal == false)
                    {
                        // For whole-unit products the unit ratio must also be whole. A ratio of
                        // 2.5 would make a whole number of scanned units come out fractional in
                        // base units.
                        if (myClass.IsInteger(SOfLUnit_Ratio) == false)
                        {
                            IsCanWork = false;
                            ErrorMessage = "สินค้า PN = " + PN.ToString() +
                        "\nชื่อ = " + ProductName +
                        "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม" +
                        "\nแต่หน่วยของ barcode ที่ป้อนคือ " + lUnit_Show + " = " + SOfLUnit_Ratio.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sUnit +
                        "\nซึ่งเป็นทศนิยม จึงไม่สามารถเพิ่มรายการได้!";
                        }
                    }
                }

                if (IsCanWork == true)
                {
                    // The stock totals come from the same branch and date cutoff as in the serial
                    // method. NULL sums again leave all three totals at 0.
                    Comm1.CommandText = "SELECT SUM(Number),SUM(NumberNS),SUM(NumberS) FROM Stock" +
                        " WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
                        " AND PN=N'" + PN.ToString() + "'" +
                        " AND CanUseTime<='" +
                        dpDate.Value.Month.ToString() + "-" +
                        dpDate.Value.Day.ToString() + "-" +
                        dpDate.Value.Year.ToString() +
                     " 23:59:59.99'";
                    Reader1 = Comm1.ExecuteReader();
                    while (Reader1.Read())
                    {
                        if (Reader1.IsDBNull(0) == false)
                        {
                            NumStock = Convert.ToDecimal(Reader1.GetDecimal(0).ToString(myClass.GetDecimalPlacesFormatString()));
                            NumStockNS = Convert.ToDecimal(Reader1.GetDecimal(1).ToString(myClass.GetDecimalPlacesFormatString()));
                            NumStockS = Convert.ToDecimal(Reader1.GetDecimal(2).ToString(myClass.GetDecimalPlacesFormatString()));
                        }
                    }
                    Reader1.Close();

                    // The first line for this PN, if any, is used. As in the serial method, the
                    // fresh stock figures are written onto it before any check.
                    SelectRow1 = ProductDataSet.Tables["Product"].Select("PN = " + PN.ToString());
                    if (SelectRow1.Length > 0)
                    {
                        SelectRow1[0]["NumStock"] = NumStock;
                        SelectRow1[0]["NumStockNS"] = NumStockNS;
                        SelectRow1[0]["NumStockS"] = NumStockS;
                        Number = Convert.ToDecimal(SelectRow1[0]["Number"]);
                        string tmpUnit_Exist = Convert.ToString(SelectRow1[0]["LUnit"]).TrimEnd(null);
                        // An existing line keeps one unit. Scanning a different unit's barcode for
                        // the same PN is refused instead of mixing units on one line.
                        if (lUnit_Show != tmpUnit_Exist)
                        {
                            IsCanWork = false;
                            //  ถ้าหน่วยไม่เหมือนกัน ให้แจ้ง
                            ErrorMessage = "สินค้า " + ProductName +
                        "\nมีอยู่ในรายการที่ต้องการลดหนี้อยู่แล้ว แต่เป็นหน่วย [" + tmpUnit_Exist + "]" +
                        "\nไม่สามารถเพิ่มหน่วย [" + lUnit_Show + "] เข้าไปได้อีก" +
                        "\nเนื่องจากเป็นคนละหน่วยกัน" +
                        "\nกรุณาเพิ่มรายการที่เป็นหน่วนเดียวกัน ในการลดหนี้ผู้จำหน่าย !";
                        }
                        else
                        {
                            // The check compares base units. For example, with an existing 2
                            // boxes, 1 more typed, ratio 12 and NumStock 30, the result is
                            // (2+1)×12 = 36, which exceeds 30 and is refused.
                            if (((Number + tmpNumber2) * SOfLUnit_Ratio) > NumStock)
                            {
                                IsCanWork = false;
                                ErrorMessage = "สินค้า " + ProductName +
                            "\nใน Stock มีเหลือ = " + NumStock.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sUnit +
                            "\nและมีจำนวนที่ต้องการลดหนี้อยู่แล้ว = " + Number.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + lUnit_Show +
                            "\nไม่สามารถเพิ่มรายการได้ !" +
                            "\nเพราะถ้าหากเพิ่มจำนวนอีก " + tmpNumber2.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + lUnit_Show +
                            "\nจะทำให้สินค้ามีไม่พอที่จะคืนผู้จำหน่าย !";
                            }
                            else
                            {
                                // The line's quantity grows by the typed amount in its own unit.
                                // The stored price is then multiplied and rounded to the
                                // configured decimal places.
                                SelectRow1[0]["Number"] = Number + tmpNumber2;
                                Item = Convert.ToInt32(SelectRow1[0]["Item"]);
                                decimal tmpPrice;
                                tmpPrice = Convert.ToDecimal(SelectRow1[0]["Price"]);
                                SumPrice = (Number + tmpNumber2) * tmpPrice;
                                SumPrice = Convert.ToDecimal(SumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                SelectRow1[0]["SumPrice"] = SumPrice;
                                // Moves the grid to the updated line, using Item as its one-based
                                // row position.
                                dtGProduct.Row = Convert.ToInt32(Item) - 1;
                            }
                        }
                    }
                    else if ((tmpNumber2 * SOfLUnit_Ratio) > NumStock)
                    {
                        // With no existing line, only the new quantity is checked. For example, 3
                        // units at ratio 12 need 36 base units.
                        IsCanWork = false;
                        ErrorMessage = "สินค้า " + ProductName +
                    "\nใน Stock มีเหลือ = " + NumStock.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sUnit +
                    "\nไม่สามารถเพิ่มรายการได้ !" +
                    "\nเพราะถ้าหากเพิ่มจำนวนอีก " + tmpNumber2.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + lUnit_Show +
                    "\nจะทำให้สินค้ามีไม่พอที่จะคืนผู้จำหน่าย !";
                    }
                    else
                    {
                        Number = 1;
                        Item = NewItem1;
                        NewRow1 = ProductDataSet.Tables["Product"].NewRow();
                        NewRow1["Type"] = 0;
                        NewRow1["Item"] = Item;
                        NewRow1["PN"] = PN;
                        NewRow1["ProductCode"] = ProductCode;
                        NewRow1["Barcode"] = Barcode;
                        NewRow1["Name"] = ProductName;
                        NewRow1["ProductColorName"] = ProductColorName;
                        NewRow1["ProductSizeName"] = ProductSizeName;
                        NewRow1["NumBuy"] = 0;
                        NewRow1["NumUse"] = 0;
                        NewRow1["NumAvailable"] = 0;
                        NewRow1["SUnit"] = sUnit;
                        // The new line's Number is the typed quantity. The local Number set just
                        // above is not written to the row.
                        NewRow1["Number"] = tmpNumber2;
                        NewRow1["LUnit"] = lUnit_Show;
                        // The new line stores the unit and ratio from whichever lookup matched, so
                        // later scans of the same PN are checked against this unit.
                        NewRow1["NumSPerLUnit"] = SOfLUnit_Ratio;
                        NewRow1["BuyPrice"] = 0;
                        NewRow1["Price"] = 0;
                        NewRow1["SumPrice"] = 0;
                        NewRow1["AllowDecimal"] = AllowDecimal;
                        NewRow1["NumStock"] = NumStock;
                        NewRow1["NumStockNS"] = NumStockNS;
                        NewRow1["NumStockS"] = NumStockS;
                        ProductDataSet.Tables["Product"].Rows.Add(NewRow1);
                        dtGProduct.AutoSizeColumns();
                        dtGProduct.Row = dtGProduct.RowCount - 1;
                        lbNumberItems.Text = (dtGProduct.RowCount).ToString() + " รายการ";
                    }
                }

                // The form is reset only after an item was actually added: totals recalculated,
                // input cleared and the quantity box set back to 1.
                if (IsCanWork == true)
                {
                    CalculateSumMoney();
                    tbAutoInput.Text = "";

                    decimal Temp = 1;
                    tbNumber.Text = Temp.ToString(myClass.GetDecimalPlacesFormatString());

                    // As in the serial method, success ends with false and an empty message. This
                    // keeps it apart from the true returned for an unknown barcode.
                    IsCanWork = false;
                    ErrorMessage = "";
                }
            }

            // The single connection is closed on every path. Each reader was closed before the
            // next query ran.
            c1.Close();

            return IsCanWork;
        }
    }
}

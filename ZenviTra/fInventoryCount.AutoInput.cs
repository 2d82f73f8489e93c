/*
 * Records one entry from the auto-input box into the branch's inventory count, or treats it as a
 * quantity preset. The entry is tried in order as a "+n" preset, then a serial number, then a
 * barcode (product, join and unit tables), then a product code. AutoInput shares one connection
 * and one command whose @AutoInput parameter is reused by every query. A local Complete flag lets
 * each stage run only while no earlier stage has handled the entry or failed. The remaining
 * handlers close the form, and select rows in the stock or serial grid and copy them to the
 * clipboard through the tbCopy text box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Management;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.Data.OleDb;

using Janus.Windows.GridEX;
using Microsoft.Office.Interop.Excel;

using System.Management.Instrumentation;

namespace ZenviTra
{
    public partial class fInventoryCount : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the stages in a fixed order: validate the box, handle a "+n" preset, then the
        /// serial, barcode and product-code lookups, then the not-found fallback, and last the
        /// message and UI reset. Each stage is wrapped in if (Complete), so the first stage that
        /// handles the entry or fails stops all later ones. Counts are keyed by
        /// myClass.BranchNumber and product PN. Every write is a single INSERT, UPDATE or DELETE
        /// pair or single statement run under its own transaction.
        /// </summary>
        private void AutoInput()
        {
            // Created here but opened only after the preset and empty-input checks pass, so those
            // paths touch no database; it is closed once near the end on every path.
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            // One command serves every query below: only CommandText changes between calls, so the
            // @AutoInput parameter added once stays bound for all of them.
            SqlCommand MyCommand = MyConnection.CreateCommand();
            // Non-null only between BeginTransaction and a successful Commit; it is reset to null
            // after each commit.
            SqlTransaction MyTransaction = null;
            SqlDataReader MyDataReader;

            // True means later stages may still run. False with a non-empty Str means an error to
            // show. False with an empty Str means the entry was fully handled or silently
            // cancelled, and no message box appears.
            bool Complete = true;
            // Error text collected by whichever stage fails; shown in a single warning box at the
            // end only when non-empty.
            string Str = "";

            // Serial Input
            int Index = 0;
            // Zero means no product has been identified yet; each lookup stage tests this to
            // decide whether to try the next table.
            long m_iInputPN = 0;
            string m_sInputProductCode = "";
            string m_sInputProductBarCode = "";
            string m_sInputProductName = "";

            DataRow NewRow = null;
            int Loop = 0;

            // Signed quantity applied to the count, held in the product's small unit once a unit
            // barcode has converted it.
            decimal Input = 0;
            decimal Number = 0;
            string sInputUnitBarCodeSUnit = "";
            bool m_bAllowDecismal = false;
            // Holds the product's counted total while a barcode or product code is processed; the
            // serial path uses it only to reset tbNumber to 1.
            decimal Count = 0;
            string m_sInputLUnit = "";
            // Starts at 1, so product and join barcodes and product codes need no unit conversion
            // and always pass the integer check on the unit factor.
            decimal m_dInputNumSPerLUnit = 1;
            decimal TotalQuantity = 0;
            // Records whether an InventoryCount row already exists for the PN, which picks INSERT
            // or UPDATE when the new total is written.
            bool Have = false;
            // Keeps the signed quantity as entered, before any unit conversion, for the success
            // label. Rejection messages overwrite it with the magnitude of the converted quantity.
            decimal Remove = 0;

            // Number of serials already counted for the PN; it is a decimal so it can be compared
            // directly with Count + Input.
            decimal m_dNumCountSN = 0;

            // Shown for the whole lookup; set back to Default near the end, before any message
            // box.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            
            // Trailing whitespace is removed before the empty check and before the text becomes
            // the @AutoInput value, so an entry of only spaces counts as empty and a trailing
            // space cannot spoil the match.
            tbAutoInput.Text = tbAutoInput.Text.TrimEnd();
            // tbNumberLeave runs before tbNumber is parsed, so the conversion below sees the text
            // as that handler leaves it.
            tbNumberLeave();

            // The sign comes from btSymbol, not from the number itself: tbNumber "3" with btSymbol
            // "-" gives Input = -3.
            Input = Convert.ToDecimal(tbNumber.Text);
            if (btSymbol.Text == "-")
                Input = -1 * Input;

            // Captured before the serial clamp and the unit conversion change Input, so the label
            // can echo what the user entered.
            Remove = Input;

            // Test Input
            if (Complete)
            {
                // Rejects an empty box with a message and no database access.
                if (tbAutoInput.Text == "")
                {
                    Complete = false;
                    Str = "กรุณาป้อน Input ก่อนกดปุ่ม Enter !";
                }
            }
            
            if (Complete)
            {
                // A leading '+' makes the entry a quantity preset rather than something to count.
                if (tbAutoInput.Text[0] == '+')
                {
                    decimal dPlusNumPlus = 0;
                    string m_sPlusBarCode = "";
                    
                    // A lone "+" is rejected because it carries no number.
                    if (tbAutoInput.Text.Length > 1)
                    {
                        // Everything after the '+' must parse as a decimal; "+12" gives 12, while
                        // "+12a" throws and is reported.
                        m_sPlusBarCode = tbAutoInput.Text.Substring(1);
                        try
                        {
                            dPlusNumPlus = Convert.ToDecimal(m_sPlusBarCode);
                        }
                        catch
                        {
                            Complete = false;
                            Str = "กรุณาป้อนตัวเลขหลังเครื่องหมาย + เท่านั้น";
                        }
                    }
                    else
                    {
                        Complete = false;
                        Str = "กรุณาป้อนตัวเลขหลังเครื่องหมาย + เพื่อระบุจำนวน";
                    }

                    if (Complete)
                    {
                        // Caps the preset at one million; for example, "+2000000" is refused with
                        // a message.
                        if (dPlusNumPlus > 1000000)
                        {
                            Complete = false;
                            Str = "สามารถระบุจำนวนได้ไม่เกิน 1,000,000 เท่านั้น!";
                        }
                    }

                    if (Complete)
                    {
                        // Stores the preset in tbNumber, formatted with myClass's decimal-places
                        // format, so the next scan uses it as its quantity.
                        tbNumber.Text = dPlusNumPlus.ToString(myClass.GetDecimalPlacesFormatString());
                        tbAutoInput.Text = "";
                        // Ends processing with an empty Str, so the preset is applied without a
                        // message and without opening the connection.
                        Complete = false;
                        Str = "";
                    }
                }
            }

            // Complete serial
            #region Complete serial
            if (Complete)
            {
                try
                {
                    // If opening fails, Complete turns false here and the serial, barcode and
                    // product-code stages are all skipped.
                    MyConnection.Open();
                    // Added exactly once; every later query and write refers to @AutoInput, so the
                    // raw entry never enters the SQL text.
                    MyCommand.Parameters.AddWithValue("@AutoInput", tbAutoInput.Text);
                }
                catch (Exception ex)
                {
                    Complete = false;
                    Str = ex.Message;
                }
            }

            // Serial lookup runs only when myClass allows serials; if it finds no PN, Complete
            // stays true and the barcode stage gets the same entry.
            if (myClass.bCanUseSerial)
            {
                if (Complete)
                {
                    m_iInputPN = 0;
                    m_sInputProductCode = "";
                    m_sInputProductBarCode = "";
                    m_sInputProductName = "";

                    try
                    {
                        // Emptied first so rows from a previous scan are never offered in the
                        // chooser.
                        MultiProductSerialDataSet.Tables["MultiProductSerial"].Clear();

                        // One serial can map to several products in the branch, so every match is
                        // collected. The LEFT JOIN can leave the product columns null.
                        MyCommand.CommandText = "SELECT StockSerial.PN,RTRIM(Product.ProductCode) AS 'ProductCode',"
                            + "RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName' "
                            + "FROM StockSerial "
                            + "LEFT OUTER JOIN Product ON StockSerial.PN = Product.PN "
                            + "WHERE StockSerial.BranchNumber=" + myClass.BranchNumber.ToString()
                            + " AND StockSerial.SN=@AutoInput";
                        
                        // Every row is appended to MultiProductSerial. The locals end up holding
                        // the last row, which is what is used when exactly one row matched.
                        MyDataReader = MyCommand.ExecuteReader();
                        while (MyDataReader.Read())
                        {
                            Index = MyDataReader.GetOrdinal("PN");
                            m_iInputPN = MyDataReader.GetInt32(Index);

                            Index = MyDataReader.GetOrdinal("ProductCode");
                            // ProductCode and Barcode come from the outer-joined Product table, so
                            // a null becomes an empty string.
                            if (!MyDataReader.IsDBNull(Index))
                                m_sInputProductCode = MyDataReader.GetString(Index).TrimEnd();
                            else
                                m_sInputProductCode = "";

                            Index = MyDataReader.GetOrdinal("Barcode");
                            if (!MyDataReader.IsDBNull(Index))
                                m_sInputProductBarCode = MyDataReader.GetString(Index).TrimEnd();
                            else
                                m_sInputProductBarCode = "";

                            Index = MyDataReader.GetOrdinal("ProductName");
                            m_sInputProductName = MyDataReader.GetString(Index).TrimEnd();

                            NewRow = MultiProductSerialDataSet.Tables["MultiProductSerial"].NewRow();
                            NewRow["PN"] = m_iInputPN;
                            NewRow["ProductCode"] = m_sInputProductCode;
                            NewRow["Barcode"] = m_sInputProductBarCode;
                            NewRow["ProductName"] = m_sInputProductName;
                            MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows.Add(NewRow);
                        }
                        MyDataReader.Close();                        
                    }
                    catch (Exception ex)
                    {
                        Complete = false;
                        Str = ex.Message;
                    }
                }

                if (Complete)
                {
                    // With more than one product sharing the serial, the user picks one in
                    // fSellSelectProductFromSerial, which receives the same DataSet to list.
                    if (MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows.Count > 1)
                    {
                        fSellSelectProductFromSerial fSellDlg = new fSellSelectProductFromSerial();
                        fSellDlg.myClass = myClass;
                        fSellDlg.MultiProductSerialDataSet = MultiProductSerialDataSet;
                        if(fSellDlg.ShowDialog() == DialogResult.OK)
                        {
                            // The dialog's chosen index addresses a row of MultiProductSerial, and
                            // that row's values replace the ones left by the reader loop.
                            Loop = fSellDlg.m_iSelectRowIndex;
                            
                            m_iInputPN = Convert.ToInt32(MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows[Loop]["PN"]);
                            m_sInputProductCode = Convert.ToString(MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows[Loop]["ProductCode"]).TrimEnd();
                            m_sInputProductBarCode = Convert.ToString(MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows[Loop]["Barcode"]).TrimEnd();
                            m_sInputProductName = Convert.ToString(MultiProductSerialDataSet.Tables["MultiProductSerial"].Rows[Loop]["ProductName"]).TrimEnd();
                        }
                        else
                        {
                            // Cancelling the chooser stops everything with an empty Str, so
                            // nothing is counted and no message appears.
                            Complete = false;
                            Str = "";
                        }
                    }                    
                }

                if (Complete)               
                {
                    // No serial match leaves PN at zero, and control moves on to the barcode
                    // lookups.
                    if (m_iInputPN != 0)
                    {
                        // A serial always counts as exactly one unit, whatever tbNumber holds: a
                        // quantity of 5 with "-" becomes -1, and 5 with "+" becomes +1.
                        if (Input > 0)
                            Input = 1;
                        else if (Input < 0)
                            Input = -1;

                        // เคลียร์ค่าให้เป็น 1
                        Count = 1;
                        // The quantity box is set back to 1 so the entered quantity is not reused
                        // for the next scan.
                        tbNumber.Text = Count.ToString(myClass.GetDecimalPlacesFormatString());                           

                        // Only +1 takes the add path; any other Input takes the removal path,
                        // which for a negative entry is -1.
                        if (Input == 1)
                        {
                            // Check if this SN already counted
                            MyCommand.CommandText = "SELECT InventoryCountSN.PN FROM InventoryCountSN "
                                + "WHERE InventoryCountSN.BranchNumber = " + myClass.BranchNumber.ToString()
                                + " AND InventoryCountSN.PN = " + m_iInputPN.ToString() + " AND InventoryCountSN.SN = @AutoInput";
                            // A serial may be counted once per branch and PN; an existing
                            // InventoryCountSN row makes the entry a duplicate and it is refused.
                            MyDataReader = MyCommand.ExecuteReader();
                            if (MyDataReader.HasRows)
                            {
                                Complete = false;
                                Str = "สินค้า Product ID = " + m_iInputPN.ToString() + "\n"
                                    + "ชื่อสินค้า = " + m_sInputProductName + "\n"
                                    + "Serial Number = " + tbAutoInput.Text + "\n"
                                    + "ได้ถูกนับไปแล้ว ไม่สามารถนับซ้ำได้อีก !";
                            }
                            MyDataReader.Close();

                            if (Complete)
                            {
                                // Get Number from Stock
                                MyCommand.CommandText = "SELECT SUM(Stock.Number) FROM Stock "
                                    + "WHERE Stock.BranchNumber = " + myClass.BranchNumber.ToString()
                                    + " AND Stock.PN = " + m_iInputPN.ToString();
                                // SUM returns NULL when the PN has no Stock rows; the IsDBNull
                                // check then leaves Number at 0.
                                MyDataReader = MyCommand.ExecuteReader();
                                Number = 0;
                                if (MyDataReader.Read())
                                {
                                    if (!MyDataReader.IsDBNull(0))
                                        Number = MyDataReader.GetDecimal(0);
                                }
                                MyDataReader.Close();

                                // Get Number from InventoryCount
                                MyCommand.CommandText = "SELECT InventoryCount.Number FROM InventoryCount "
                                    + "WHERE InventoryCount.BranchNumber = " + myClass.BranchNumber.ToString()
                                    + " AND InventoryCount.PN = " + m_iInputPN.ToString();
                                // At most one InventoryCount row is expected per branch and PN;
                                // the first row read gives the running total, and Have records
                                // that it exists.
                                MyDataReader = MyCommand.ExecuteReader();
                                TotalQuantity = 0;
                                Have = false;
                                if (MyDataReader.Read())
                                {
                                    TotalQuantity = MyDataReader.GetDecimal(0);
                                    Have = true;
                                }
                                MyDataReader.Close();

                                // The new total is the old one plus one; for example, 7 counted
                                // becomes 8, and a first scan becomes 1.
                                TotalQuantity = TotalQuantity + Input;

                                // The command must be tied to the open transaction, or SqlClient
                                // refuses to run it while the transaction is pending.
                                MyTransaction = MyConnection.BeginTransaction();
                                MyCommand.Transaction = MyTransaction;

                                try
                                {
                                    // เพิ่ม InventoryCounSN 
                                    MyCommand.CommandText = "INSERT INTO InventoryCountSN(BranchNumber,PN,SN) "
                                        + "VALUES(" + myClass.BranchNumber.ToString()
                                        + "," + m_iInputPN.ToString()
                                        + ",@AutoInput)";
                                    // The serial is recorded first and the total second; Commit is
                                    // reached only if both statements succeed.
                                    MyCommand.ExecuteNonQuery();

                                    // Insert or Update Number to InventoryCount
                                    if (!Have)
                                    {
                                        // With no existing row, a row is inserted holding the new
                                        // total, formatted with myClass's decimal-places format.
                                        MyCommand.CommandText = "INSERT INTO InventoryCount(BranchNumber,PN,Number) "
                                            + "VALUES(" + myClass.BranchNumber.ToString()
                                            + "," + m_iInputPN.ToString()
                                            + "," + TotalQuantity.ToString(myClass.GetDecimalPlacesFormatString())+ ")";
                                        MyCommand.ExecuteNonQuery();
                                    }
                                    else
                                    {
                                        MyCommand.CommandText = "UPDATE InventoryCount "
                                            + "SET Number = " + TotalQuantity.ToString(myClass.GetDecimalPlacesFormatString())
                                            + " WHERE InventoryCount.BranchNumber = " + myClass.BranchNumber.ToString()
                                            + " AND InventoryCount.PN = " + m_iInputPN.ToString();
                                        MyCommand.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Complete = false;
                                    Str = ex.Message;
                                }

                                // After the commit the label shows what was counted. Complete is
                                // then set false with an empty Str, so later stages stop and no
                                // error box appears.
                                if (Complete)
                                {
                                    MyTransaction.Commit();
                                    MyTransaction = null;

                                    lbLastInput.Visible = true;
                                    lbLastInput.Text = "Input Serial Number : " + tbAutoInput.Text + "\n\n"
                                        + "Product ID : " + m_iInputPN.ToString() + "\n"
                                        + "รหัสสินค้า : " + m_sInputProductCode + "\n"
                                        + "ชื่อสินค้า : " + m_sInputProductName + "\n"
                                        + "Num Input : " + Input.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n\n"
                                        + "Total Counting : " + TotalQuantity.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                                    Complete = false;
                                }
                            }
                        }
                        else
                        {                           

                            // Check if this SN not counted yet
                            MyCommand.CommandText = "SELECT InventoryCountSN.PN FROM InventoryCountSN "
                                + "WHERE InventoryCountSN.BranchNumber = " + myClass.BranchNumber.ToString()
                                + " AND InventoryCountSN.PN = " + m_iInputPN.ToString() + " AND InventoryCountSN.SN = @AutoInput";
                            MyDataReader = MyCommand.ExecuteReader();
                            // Removal needs the serial to have been counted before; without its
                            // InventoryCountSN row the request is refused.
                            if (!MyDataReader.HasRows)
                            {
                                Complete = false;
                                Str = "สินค้า Product ID = " + m_iInputPN.ToString() + "\n"
                                    + "ชื่อสินค้า = " + m_sInputProductName + "\n"
                                    + "Serial Number = " + tbAutoInput.Text + "\n"
                                    + "ไม่สามารถยกเลิกการนับได้ เนื่องจากยังไม่เคยถูกนับ  !";
                            }
                            MyDataReader.Close();

                            if (Complete)
                            {
                                // Get Number from Stock
                                MyCommand.CommandText = "SELECT SUM(Stock.Number) FROM Stock "
                                    + "WHERE Stock.BranchNumber = " + myClass.BranchNumber.ToString()
                                    + " AND Stock.PN = " + m_iInputPN.ToString();
                                MyDataReader = MyCommand.ExecuteReader();
                                Number = 0;
                                if (MyDataReader.Read())
                                {
                                    if (!MyDataReader.IsDBNull(0))
                                        Number = MyDataReader.GetDecimal(0);
                                }
                                MyDataReader.Close();

                                // Get Number from InventoryCount
                                MyCommand.CommandText = "SELECT InventoryCount.Number FROM InventoryCount "
                                    + "WHERE InventoryCount.BranchNumber = " + myClass.BranchNumber.ToString()
                                    + " AND InventoryCount.PN = " + m_iInputPN.ToString();
                                // Same total lookup as the add path. Here Input is negative, so
                                // the total drops, for example from 3 to 2.
                                MyDataReader = MyCommand.ExecuteReader();
                                TotalQuantity = 0;
                                Have = false;
                                if (MyDataReader.Read())
                                {
                                    TotalQuantity = MyDataReader.GetDecimal(0);
                                    Have = true;
                                }
                                MyDataReader.Close();

                                TotalQuantity = TotalQuantity + Input;

                                MyTransaction = MyConnection.BeginTransaction();
                                MyCommand.Transaction = MyTransaction;

                                try
                                {
                                    MyCommand.CommandText = "DELETE FROM InventoryCountSN "
                                        + "WHERE BranchNumber = " + myClass.BranchNumber.ToString()
                                        + " AND PN = " + m_iInputPN.ToString()
                                        + " AND SN = @AutoInput";
                                    // The serial row is deleted first, then the total is adjusted,
                                    // within the same transaction.
                                    MyCommand.ExecuteNonQuery();

                                    // Update or Delete Number to InventoryCount
                                    if (TotalQuantity > 0)
                                    {
                                        // A positive remaining total is written back. Zero or less
                                        // deletes the InventoryCount row, so removing the only
                                        // counted serial (1 − 1 = 0) leaves no row for the PN.
                                        MyCommand.CommandText = "UPDATE InventoryCount "
                                            + " SET  Number = " + TotalQuantity.ToString(myClass.GetDecimalPlacesFormatString())   
                                            + " WHERE BranchNumber = " + myClass.BranchNumber.ToString()
                                            + " AND PN = " + m_iInputPN.ToString();
                                        MyCommand.ExecuteNonQuery();
                                    }
                                    else
                                    {
                                        MyCommand.CommandText = "DELETE FROM InventoryCount "
                                            + "WHERE BranchNumber = " + myClass.BranchNumber.ToString()
                                            + " AND PN = " + m_iInputPN.ToString();
                                        MyCommand.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Complete = false;
                                    Str = ex.Message;
                                }

                                if (Complete)
                                {
                                    MyTransaction.Commit();
                                    MyTransaction = null;

                                    lbLastInput.Visible = true;
                                    lbLastInput.Text = "Input Serial Number : " + tbAutoInput.Text + "\n\n"
                                        + "Product ID : " + m_iInputPN.ToString() + "\n"
                                        + "รหัสสินค้า : " + m_sInputProductCode + "\n"
                                        + "ชื่อสินค้า : " + m_sInputProductName + "\n"
                                        + "Num Input : " + Input.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n\n"
                                        + "Total Counting : " + TotalQuantity.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                                    // After a successful removal the sign button returns to "+",
                                    // so the next scan adds again.
                                    btSymbol.Text = "+";

                                    Complete = false;
                                }
                            }                    
                        }
                    }
                }
            }
            #endregion

            // Complete barcode
            #region Complete barcode
            if (myClass.bCanUseBarcodeProduct)
            {
                // หารหัสสินค้า
                if (Complete)
                {
                    // Product fields are cleared so nothing from the serial stage leaks into the
                    // barcode result.
                    m_iInputPN = 0;
                    m_sInputProductCode = "";
                    m_sInputProductBarCode = "";
                    m_sInputProductName = "";
                    sInputUnitBarCodeSUnit = "";
                    m_bAllowDecismal = false;

                    try
                    {
                        // First tries the product's own barcode; AllowDecimal is cast to bit so it
                        // can be read with GetBoolean.
                        MyCommand.CommandText = "SELECT Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',"
                            + "RTRIM(Product.Name) AS 'ProductName',RTRIM(Product.SUnit) AS 'SUnit',"
                            + "CAST(Product.AllowDecimal AS bit) AS 'AllowDecimal' "
                            + "FROM Product WHERE Product.Barcode = @AutoInput";
                        
                        MyDataReader = MyCommand.ExecuteReader();
                        // Only the first matching product row is used.
                        if (MyDataReader.Read())
                        {
                            Index = MyDataReader.GetOrdinal("PN");
                            m_iInputPN = MyDataReader.GetInt32(Index);

                            Index = MyDataReader.GetOrdinal("ProductCode");
                            if (!MyDataReader.IsDBNull(Index))
                                m_sInputProductCode = MyDataReader.GetString(Index).TrimEnd();
                            else
                                m_sInputProductCode = "";

                            Index = MyDataReader.GetOrdinal("ProductName");
                            m_sInputProductName = MyDataReader.GetString(Index);

                            Index = MyDataReader.GetOrdinal("SUnit");
                            sInputUnitBarCodeSUnit = MyDataReader.GetString(Index);
                            // For a base barcode, the unit shown in the label is the product's
                            // small unit.
                            m_sInputLUnit = sInputUnitBarCodeSUnit;

                            Index = MyDataReader.GetOrdinal("AllowDecimal");
                            m_bAllowDecismal = MyDataReader.GetBoolean(Index);
                        }
                        
                        MyDataReader.Close();
                    }
                    catch (Exception ex)
                    {
                        Complete = false;
                        Str = ex.Message;
                    }
                }

                // ถ้าไม่พบ ให้หาในหน่วยย่อย
                if (Complete)
                {
                    // Only when no product barcode matched is the join-barcode table tried; every
                    // row is read, and the last row read wins.
                    if (m_iInputPN == 0)
                    {
                        try
                        {
                        MyCommand.CommandText = "SELECT JoinBarcode.PN,RTRIM(Product.ProductCode) AS 'ProductCode',"
                            + "RTRIM(Product.Name) AS 'ProductName',"
                            + "RTRIM(Product.SUnit) AS 'SUnit',CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal' "
                            + "FROM JoinBarcode LEFT OUTER JOIN Product ON Product.PN = JoinBarcode.PN "
                            + "WHERE JoinBarcode.Barcode=@AutoInput";                        
                        
                        MyDataReader = MyCommand.ExecuteReader();                        
                        while (MyDataReader.Read())
                        {
                            Index = MyDataReader.GetOrdinal("PN");
                            m_iInputPN = MyDataReader.GetInt32(Index);

                            Index = MyDataReader.GetOrdinal("ProductCode");
                            if (!MyDataReader.IsDBNull(Index))
                                m_sInputProductCode = MyDataReader.GetString(Index).TrimEnd();
                            else
                                m_sInputProductCode = "";

                            Index = MyDataReader.GetOrdinal("ProductName");
                            m_sInputProductName = MyDataReader.GetString(Index);

                            Index = MyDataReader.GetOrdinal("SUnit");
                            sInputUnitBarCodeSUnit = MyDataReader.GetString(Index);
                            m_sInputLUnit = sInputUnitBarCodeSUnit;

                            Index = MyDataReader.GetOrdinal("AllowDecimal");
                            m_bAllowDecismal = MyDataReader.GetBoolean(Index);
                        }                        
                        
                        MyDataReader.Close();
                        }
                        catch (Exception ex)
                        {
                            Complete = false;
                            Str = ex.Message;
                        }
                    }
                }

                if (Complete)
                {
                    // Only when both earlier tables failed is the unit-barcode table tried. Such a
                    // barcode stands for a larger unit containing NumSPerLUnit small units.
                    if (m_iInputPN == 0)
                    {
                        try
                        {
                        MyCommand.CommandText = "SELECT ProductUnit.PN,RTRIM(Product.ProductCode) AS 'ProductCode',"
                            + "RTRIM(Product.Name) AS 'ProductName',"
                            + "RTRIM(ProductUnit.LUnit) AS 'LUnit',ProductUnit.NumSPerLUnit,"
                            + "RTRIM(Product.SUnit) AS 'SUnit',CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal' "
                            + "FROM ProductUnit LEFT OUTER JOIN Product ON Product.PN = ProductUnit.PN "
                            + "WHERE ProductUnit.Barcode=@AutoInput";                        
                        
                        MyDataReader = MyCommand.ExecuteReader();                        
                        while (MyDataReader.Read())
                        {
                            Index = MyDataReader.GetOrdinal("PN");
                            m_iInputPN = MyDataReader.GetInt32(Index);

                            Index = MyDataReader.GetOrdinal("ProductCode");
                            if (!MyDataReader.IsDBNull(Index))
                                m_sInputProductCode = MyDataReader.GetString(Index).TrimEnd();
                            else
                                m_sInputProductCode = "";

                            Index = MyDataReader.GetOrdinal("ProductName");
                            m_sInputProductName = MyDataReader.GetString(Index);

                            Index = MyDataReader.GetOrdinal("LUnit");
                            m_sInputLUnit = MyDataReader.GetString(Index).TrimEnd();

                            Index = MyDataReader.GetOrdinal("NumSPerLUnit");
                            // Replaces the default factor of 1, so the integer check below can
                            // reject a fractional factor on a product that forbids decimals.
                            m_dInputNumSPerLUnit = MyDataReader.GetDecimal(Index);

                            Index = MyDataReader.GetOrdinal("SUnit");
                            sInputUnitBarCodeSUnit = MyDataReader.GetString(Index).TrimEnd();

                            Index = MyDataReader.GetOrdinal("AllowDecimal");
                            m_bAllowDecismal = MyDataReader.GetBoolean(Index);

                            // The unit name is appended to the product name so labels and messages
                            // show which packaging was scanned.
                            m_sInputProductName = m_sInputProductName + " [" + m_sInputLUnit + "]";

                            // Converts the quantity to small units: 2 boxes of 12 give Input = 24,
                            // while Remove still holds the 2 as entered.
                            Input = Input * m_dInputNumSPerLUnit;
                            // Round-trips through myClass's format string to round the product to
                            // that many decimal places; with a two-place format, 1 × 0.3333
                            // becomes 0.33.
                            Input = Convert.ToDecimal(Input.ToString(myClass.GetDecimalPlacesFormatString()));
                        }

                        MyDataReader.Close();
                        }
                        catch (Exception ex)
                        {
                            Complete = false;
                            Str = ex.Message;
                        }
                    }
                }

                if (Complete)
                {
                    // From here on the steps are the same whichever barcode table matched, because
                    // Input is already in small units.
                    if (m_iInputPN != 0) // แปลว่าเจอรหัสสินค้าแล้ว
                    {
                        // A product that forbids decimals rejects any fractional quantity, for
                        // example 1.5 entered directly or produced by unit conversion.
                        if (!m_bAllowDecismal)
                        {
                            if (!myClass.IsInteger(Input))
                            {
                                Complete = false;
                                Str = "สินค้า = " + m_sInputProductName + " ไม่อนุญาติให้ใช้จำนวนทศนิยม !";
                            }
                        }

                        if (Complete)
                        {
                            if (!m_bAllowDecismal)
                            {
                                // Even a whole entered quantity is refused when the unit factor
                                // itself is fractional and the product forbids decimals.
                                if (!myClass.IsInteger(m_dInputNumSPerLUnit))
                                {
                                    Complete = false;
                                    Str = "สินค้า = " + m_sInputProductName + "\nหน่วยของสินค้าเป็นทศนิยม แต่มีสถานะไม่อนุญาติให้ใช้จำนวนทศนิยม\nจึงไม่สามารถเพิ่มรายการลงไปได้ !";
                                }
                            }
                        }

                        // Number
                        // ยอดทั้งหมด
                        if (Complete)
                        {
                            // SUM gives NULL when the PN has no Stock rows in the branch; Number
                            // then stays 0.
                            MyCommand.CommandText = "SELECT SUM(Stock.Number) FROM Stock "
                                + "WHERE Stock.BranchNumber = " + myClass.BranchNumber.ToString()
                                + " AND Stock.PN = " + m_iInputPN.ToString();
                            MyDataReader = MyCommand.ExecuteReader();
                            Number = 0;
                            if (MyDataReader.Read())
                            {
                                if (!MyDataReader.IsDBNull(0))
                                    Number = Convert.ToDecimal(MyDataReader.GetDecimal(0));
                            }
                            MyDataReader.Close();
                        }

                       

                        // เอาจำนวนที่นับแล้ว
                        if (Complete)
                        {
                            // Reads the running counted total for the PN; Have decides between
                            // INSERT and UPDATE later.
                            MyCommand.CommandText = "SELECT InventoryCount.Number FROM InventoryCount "
                                + "WHERE InventoryCount.BranchNumber = " + myClass.BranchNumber.ToString()
                                + " AND InventoryCount.PN = " + m_iInputPN.ToString();
                            MyDataReader = MyCommand.ExecuteReader();
                            Count = 0;
                            Have = false;
                            if (MyDataReader.Read())
                            {
                                Count = Convert.ToDecimal(MyDataReader.GetDecimal(0));
                                Have = true;
                            }
                            MyDataReader.Close();
                        }

                        if (Complete)
                        {
                            // A removal may not take the total below zero: 5 counted with Input -8
                            // gives -3 and is refused, and the message shows 8 as the amount to
                            // cancel.
                            if ((Count + Input) < 0)
                            {
                                Complete = false;
                                Remove = System.Math.Abs(Input);
                                Str = "สินค้า = " + m_sInputProductName + "\n"
                                    + "จำนวนได้เคยนับไปแล้ว = " + Count.ToString(myClass.GetDecimalPlacesFormatStringWithComma())
                                    + "\nจำนวนจะยกเลิกการนับในครั้งนี้ = " + Remove.ToString(myClass.GetDecimalPlacesFormatStringWithComma())
                                    + "\nไม่สามารถทำรายการนี้ได้ เนื่องจากจำนวนที่เคยนับไปแล้วต้องมากกว่าจำนวนที่จะยกเลิกการนับในครั้งนี้ !";
                            }
                        }


                        if (Complete)
                        {
                            // COUNT(*) always returns one row, so the read gives the number of
                            // serials counted for this PN, possibly 0.
                            MyCommand.CommandText = "SELECT COUNT(*) AS 'NumCountSN' FROM InventoryCountSN "
                                + "WHERE InventoryCountSN.BranchNumber = " + myClass.BranchNumber.ToString()
                                + " AND InventoryCountSN.PN = " + m_iInputPN.ToString();
                            MyDataReader = MyCommand.ExecuteReader();
                            m_dNumCountSN = 0;
                            if (MyDataReader.Read())
                            {
                                if (!MyDataReader.IsDBNull(0))
                                    m_dNumCountSN = (decimal)MyDataReader.GetInt32(0);
                            }
                            MyDataReader.Close();

                            if (m_dNumCountSN > 0)
                            {
                                // When serials have been counted, the total may not fall below
                                // their number: 10 counted, 4 serials, Input -7 gives 3 < 4 and is
                                // refused, while -6 gives 4 and is allowed.
                                if ((Count + Input) < m_dNumCountSN)
                                {
                                    Complete = false;
                                    Remove = System.Math.Abs(Input);
                                    Str = "สินค้า = " + m_sInputProductName + "\n"
                                        + "จำนวนได้เคยนับไปแล้ว = " + Count.ToString(myClass.GetDecimalPlacesFormatStringWithComma())
                                        + "\nจำนวน Serial ที่เคยนับไปแล้ว = " + m_dNumCountSN.ToString(myClass.GetDecimalPlacesFormatStringWithComma())
                                        + "\nจำนวนจะยกเลิกการนับในครั้งนี้ = " + Remove.ToString(myClass.GetDecimalPlacesFormatStringWithComma())
                                        + "\nไม่สามารถทำรายการนี้ได้ เนื่องจาก\nจำนวนที่เคยนับไปแล้ว หักจำนวนที่จะยกเลิก ต้องไม่น้อยกว่าจำนวน Serial ที่เคยนับไปแล้ว !";
                                }
                            }
                        }

                        if (Complete)
                        {
                            // หาจำนวนรวมตาม PN นี้
                            Count = Count + Input;

                            // The new total Count + Input is computed just above; the command is
                            // bound to the transaction before the write so SqlClient accepts it.
                            MyTransaction = MyConnection.BeginTransaction();
                            MyCommand.Transaction = MyTransaction;

                            try
                            {
                                // With no existing row a new one is inserted. Unlike the serial
                                // removal path, a total of zero stays as a row holding 0 rather
                                // than being deleted.
                                if (!Have)
                                {
                                    MyCommand.CommandText = "INSERT INTO InventoryCount(BranchNumber,PN,Number) "
                                        + "VALUES(" + myClass.BranchNumber.ToString()
                                        + "," + m_iInputPN.ToString()
                                        + "," + Count.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
                                    MyCommand.ExecuteNonQuery();
                                }
                                else
                                {
                                    MyCommand.CommandText = "UPDATE InventoryCount "
                                        + "SET Number = " + Count.ToString(myClass.GetDecimalPlacesFormatString())
                                        + " WHERE InventoryCount.BranchNumber = " + myClass.BranchNumber.ToString()
                                        + " AND InventoryCount.PN = " + m_iInputPN.ToString();
                                    MyCommand.ExecuteNonQuery();
                                }
                            }
                            catch (Exception ex)
                            {
                                Complete = false;
                                Str = ex.Message;
                            }

                            if (Complete)
                            {
                                // The commit happens only when the write succeeded; the label then
                                // shows the entered amount with its unit and the new total.
                                MyTransaction.Commit();
                                MyTransaction = null;

                                lbLastInput.Visible = true;
                                lbLastInput.Text = "Input Barcode : " + tbAutoInput.Text + "\n\n"
                                    + "Product ID : " + m_iInputPN.ToString() + "\n"
                                    + "รหัสสินค้า : " + m_sInputProductCode + "\n"
                                    + "ชื่อสินค้า : " + m_sInputProductName + "\n"
                                    + "Num Input : " + Remove.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + m_sInputLUnit + "\n\n"
                                    + "Total Counting : " + Count.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                
                                // The quantity box and sign are reset to 1 and "+" for the next
                                // scan; Complete false with an empty Str keeps the product-code
                                // stage and the not-found message from running.
                                Count = 1;
                                tbNumber.Text = Count.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                btSymbol.Text = "+";

                                Complete = false;
                            }
                            else
                            {
                                // On a failed write the uncommitted transaction is disposed and
                                // cleared, and the error in Str is shown at the end.
                                if (MyTransaction != null)
                                {
                                    MyTransaction.Dispose();
                                    MyTransaction = null;
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            // Complete product code
            #region Complete product code
            if (myClass.bCanUseBarcodeProduct)
            {
                // หารหัสสินค้า
                if (Complete)
                {
                    // Reached only when no barcode table produced a PN, so the entry is now tried
                    // as a product code, under the same setting as barcodes.
                    m_iInputPN = 0;
                    m_sInputProductCode = "";
                    m_sInputProductBarCode = "";
                    m_sInputProductName = "";
                    sInputUnitBarCodeSUnit = "";
                    m_bAllowDecismal = false;

                    try
                    {
                        // Same query as the product-barcode lookup but matched on ProductCode;
                        // only the first row is used.
                        MyCommand.CommandText = "SELECT Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',"
                            + "RTRIM(Product.Name) AS 'ProductName',RTRIM(Product.SUnit) AS 'SUnit',"
                            + "CAST(Product.AllowDecimal AS bit) AS 'AllowDecimal' "
                            + "FROM Product WHERE Product.ProductCode = @AutoInput";
                        
                        MyDataReader = MyCommand.ExecuteReader();
                        if (MyDataReader.Read())
                        {
                            Index = MyDataReader.GetOrdinal("PN");
                            m_iInputPN = MyDataReader.GetInt32(Index);

                            Index = MyDataReader.GetOrdinal("ProductCode");
                            m_sInputProductCode = MyDataReader.GetString(Index);

                            Index = MyDataReader.GetOrdinal("ProductName");
                            m_sInputProductName = MyDataReader.GetString(Index);

                            Index = MyDataReader.GetOrdinal("SUnit");
                            sInputUnitBarCodeSUnit = MyDataReader.GetString(Index);
                            m_sInputLUnit = sInputUnitBarCodeSUnit;

                            Index = MyDataReader.GetOrdinal("AllowDecimal");
                            m_bAllowDecismal = MyDataReader.GetBoolean(Index);
                        }

                        MyDataReader.Close();
                    }
                    catch (Exception ex)
                    {
                        Complete = false;
                        Str = ex.Message;
                    }
                }

                if (Complete)
                {
                    // The checks and write mirror the barcode stage. Input is never unit-converted
                    // here, because this stage runs only when the unit lookup found no row.
                    if (m_iInputPN != 0) // แปลว่าเจอรหัสสินค้าแล้ว
                    {
                        if (!m_bAllowDecismal)
                        {
                            if (!myClass.IsInteger(Input))
                            {
                                Complete = false;
                                Str = "สินค้า = " + m_sInputProductName + " ไม่อนุญาติให้ใช้จำนวนทศนิยม !";
                            }
                        }

                        if (Complete)
                        {
                            if (!m_bAllowDecismal)
                            {
                                // m_dInputNumSPerLUnit still holds its initial 1 on every path
                                // that reaches this stage, so this check passes.
                                if (!myClass.IsInteger(m_dInputNumSPerLUnit))
                                {
                                    Complete = false;
                                    Str = "สินค้า = " + m_sInputProductName + "\nหน่วยของสินค้าเป็นทศนิยม แต่มีสถานะไม่อนุญาติให้ใช้จำนวนทศนิยม\nจึงไม่สามารถเพิ่มรายการลงไปได้ !";
                                }
                            }
                        }

                        // Number
                        // ยอดทั้งหมด
                        if (Complete)
                        {
                            MyCommand.CommandText = "SELECT SUM(Stock.Number) FROM Stock "
                                + "WHERE Stock.BranchNumber = " + myClass.BranchNumber.ToString()
                                + " AND Stock.PN = " + m_iInputPN.ToString();
                            MyDataReader = MyCommand.ExecuteReader();
                            Number = 0;
                            if (MyDataReader.Read())
                            {
                                if (!MyDataReader.IsDBNull(0))
                                    Number = Convert.ToDecimal(MyDataReader.GetDecimal(0));
                            }
                            MyDataReader.Close();
                        }


              

                        // เอาจำนวนที่นับแล้ว
                        if (Complete)
                        {
                            MyCommand.CommandText = "SELECT InventoryCount.Number FROM InventoryCount "
                                + "WHERE InventoryCount.BranchNumber = " + myClass.BranchNumber.ToString()
                                + " AND InventoryCount.PN = " + m_iInputPN.ToString();
                            MyDataReader = MyCommand.ExecuteReader();
                            Count = 0;
                            Have = false;
                            if (MyDataReader.Read())
                            {
                                Count = Convert.ToDecimal(MyDataReader.GetDecimal(0));
                                Have = true;
                            }
                            MyDataReader.Close();
                        }

                        if (Complete)
                        {
                            // Same floor as the barcode stage: the counted total may not go below
                            // zero.
                            if ((Count + Input) < 0)
                            {
                                Complete = false;
                                Remove = System.Math.Abs(Input);
                                Str = "สินค้า = " + m_sInputProductName + "\n"
                                    + "จำนวนได้เคยนับไปแล้ว = " + Count.ToString(myClass.GetDecimalPlacesFormatStringWithComma())
                                    + "\nจำนวนจะยกเลิกการนับในครั้งนี้ = " + Remove.ToString(myClass.GetDecimalPlacesFormatStringWithComma())
                                    + "\nไม่สามารถทำรายการนี้ได้ เนื่องจากจำนวนที่เคยนับไปแล้วต้องมากกว่าจำนวนที่จะยกเลิกการนับในครั้งนี้ !";
                            }
                        }


                        if (Complete)
                        {
                            // Same serial floor as the barcode stage: the total may not drop below
                            // the number of serials already counted for the PN.
                            MyCommand.CommandText = "SELECT COUNT(*) AS 'NumCountSN' FROM InventoryCountSN "
                                + "WHERE InventoryCountSN.BranchNumber = " + myClass.BranchNumber.ToString()
                                + " AND InventoryCountSN.PN = " + m_iInputPN.ToString();
                            MyDataReader = MyCommand.ExecuteReader();
                            m_dNumCountSN = 0;
                            if (MyDataReader.Read())
                            {
                                if (!MyDataReader.IsDBNull(0))
                                    m_dNumCountSN = (decimal)MyDataReader.GetInt32(0);
                            }
                            MyDataReader.Close();

                            if (m_dNumCountSN > 0)
                            {
                                if ((Count + Input) < m_dNumCountSN)
                                {
                                    Complete = false;
                                    Remove = System.Math.Abs(Input);
                                    Str = "สินค้า = " + m_sInputProductName + "\n"
                                        + "จำนวนได้เคยนับไปแล้ว = " + Count.ToString(myClass.GetDecimalPlacesFormatStringWithComma())
                                        + "\nจำนวน Serial ที่เคยนับไปแล้ว = " + m_dNumCountSN.ToString(myClass.GetDecimalPlacesFormatStringWithComma())
                                        + "\nจำนวนจะยกเลิกการนับในครั้งนี้ = " + Remove.ToString(myClass.GetDecimalPlacesFormatStringWithComma())
                                        + "\nไม่สามารถทำรายการนี้ได้ เนื่องจาก\nจำนวนที่เคยนับไปแล้ว หักจำนวนที่จะยกเลิก ต้องไม่น้อยกว่าจำนวน Serial ที่เคยนับไปแล้ว !";
                                }
                            }
                        }

                        if (Complete)
                        {
                            // หาจำนวนรวมตาม PN นี้
                            Count = Count + Input;

                            // The new total has just been computed; the command is bound to the
                            // transaction so SqlClient runs the write inside it.
                            MyTransaction = MyConnection.BeginTransaction();
                            MyCommand.Transaction = MyTransaction;

                            try
                            {
                                // A zero total is written as a row holding 0, as in the barcode
                                // stage.
                                if (!Have)
                                {
                                    MyCommand.CommandText = "INSERT INTO InventoryCount(BranchNumber,PN,Number) "
                                        + "VALUES(" + myClass.BranchNumber.ToString()
                                        + "," + m_iInputPN.ToString()
                                        + "," + Count.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
                                    MyCommand.ExecuteNonQuery();
                                }
                                else
                                {
                                    MyCommand.CommandText = "UPDATE InventoryCount "
                                        + "SET Number = " + Count.ToString(myClass.GetDecimalPlacesFormatString())
                                        + " WHERE InventoryCount.BranchNumber = " + myClass.BranchNumber.ToString()
                                        + " AND InventoryCount.PN = " + m_iInputPN.ToString();
                                    MyCommand.ExecuteNonQuery();
                                }
                            }
                            catch (Exception ex)
                            {
                                Complete = false;
                                Str = ex.Message;
                            }

                            if (Complete)
                            {
                                MyTransaction.Commit();
                                MyTransaction = null;

                                lbLastInput.Visible = true;
                                // The label echoes the product code entered, with Remove and the
                                // small unit as the amount.
                                lbLastInput.Text = "Input Product Code : " + tbAutoInput.Text + "\n\n"
                                    + "Product ID : " + m_iInputPN.ToString() + "\n"
                                    + "รหัสสินค้า : " + m_sInputProductCode + "\n"
                                    + "ชื่อสินค้า : " + m_sInputProductName + "\n"
                                    + "Num Input : " + Remove.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + m_sInputLUnit + "\n\n"
                                    + "Total Counting : " + Count.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                                // Resets quantity and sign for the next entry and marks it
                                // handled.
                                Count = 1;
                                tbNumber.Text = Count.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                btSymbol.Text = "+";

                                Complete = false;
                            }
                        }
                    }
                }
            }
            #endregion           

            // Complete still true means every enabled stage ran without error and none recognised
            // the entry, so it is reported as not found.
            if (Complete)
            {
                // ไม่พบข้อมูล

                Complete = false;
                Str = "ไม่พบข้อมูลที่ป้อน !";
            }

            // Runs on every path, including those where Open was never reached or had failed.
            MyConnection.Close();

            this.Cursor = System.Windows.Forms.Cursors.Default;

            if (!Complete)
            {
                // An empty Str marks a handled entry, a preset or a cancelled chooser, so no box
                // appears for them.
                if (Str != "")
                    MessageBox.Show(Str, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Whenever lbLastInput is visible, which every successful count ensures, it is brought
            // to the front and printing is hidden.
            if (lbLastInput.Visible)
            {
                lbLastInput.BringToFront();
                btPrint.Visible = false;
                // The summary totals are replaced with "???" because the recorded counts have
                // changed since they were last computed.
                lbTotalNumStock.Text = "???";
                lbTotalNumCount.Text = "???";
                lbTotalNumLost.Text = "???";
                lbTotalNumOver.Text = "???";
            }

            // Columns are resized to fit the grid's current contents.
            dtGStock.AutoSizeColumns();

            // The box is emptied on every path, ready for the next scan.
            tbAutoInput.Text = "";
        }

        /// <summary>
        /// Closes the form without any further action.
        /// </summary>
        private void btCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Copies the focused grid's clip text to the clipboard through the hidden tbCopy box;
        /// nothing happens when neither grid has focus.
        /// </summary>
        private void ctCopy_Click(object sender, System.EventArgs e)
        {
            if (dtGStock.Focused)
            {
                // Selecting all of tbCopy's text and calling Copy places it on the clipboard,
                // replacing what was there.
                tbCopy.Text = dtGStock.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
            else if (dtGSN.Focused)
            {
                tbCopy.Text = dtGSN.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
        }

        /// <summary>
        /// Selects every row of whichever grid has focus, clearing the old selection first.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, System.EventArgs e)
        {
                        // m_bOnSelectAllRows stays true for the whole bulk selection and is reset
                        // at the end.
                        m_bOnSelectAllRows = true;
            if (dtGStock.Focused)
            {
                dtGStock.SelectedItems.Clear();
                // Rows are added by position from 0 to RowCount − 1, so all rows the grid
                // currently shows get selected.
                for (int i = 0 ; i < dtGStock.RowCount ; i++)
                {
                    dtGStock.SelectedItems.Add(i);
                }
            }else if (dtGSN.Focused)
            {
                dtGSN.SelectedItems.Clear();                
                for (int i = 0 ; i < dtGSN.RowCount ; i++)
                {
                    dtGSN.SelectedItems.Add(i);
                }
            }
            m_bOnSelectAllRows = false;		
        }

        /// <summary>
        /// Selects the rows that represent a loss and copies them: stock rows with NumLost above
        /// zero, or serial rows not marked Found.
        /// </summary>
        private void ctSelectAllLostAndCopyToCB_Click(object sender, System.EventArgs e)
        {
            m_bOnSelectAllRows = true;

            if (dtGStock.Focused)
            {
                // Holds the NumLost value of the row being tested.
                decimal m_dNum = 0;

                dtGStock.SelectedItems.Clear();

                for (int i = 0; i < dtGStock.RowCount; i++)
                {
                    // The row index the grid reports for position i picks the StockDataSet row
                    // whose NumLost is tested.
                    m_dNum = Convert.ToDecimal(StockDataSet.Tables["Stock"].Rows[dtGStock.GetRow(i).RowIndex]["NumLost"]);
                    // Only a positive NumLost selects a row; zero is skipped.
                    if (m_dNum > 0)
                    {
                        dtGStock.SelectedItems.Add(i);
                    }
                }

                // The clipboard is written only when at least one row qualified, so it keeps its
                // old content otherwise.
                if (dtGStock.SelectedItems.Count > 0)
                {
                    tbCopy.Text = dtGStock.GetClipString();
                    tbCopy.SelectAll();
                    tbCopy.Copy();
                }

            }
            else if (dtGSN.Focused)
            {
                // Holds the Found flag of the serial row being tested.
                bool m_bFound = false;

                dtGSN.SelectedItems.Clear();

                for (int i = 0; i < dtGSN.RowCount; i++)
                {
                    // Looks up the SNForShowDataSet row through the grid row's index and reads its
                    // Found flag.
                    m_bFound = Convert.ToBoolean(SNForShowDataSet.Tables["SN"].Rows[dtGSN.GetRow(i).RowIndex]["Found"]);
                    if (!m_bFound)
                    {
                        dtGSN.SelectedItems.Add(i);
                    }
                }

                // As with stock rows, the copy happens only when at least one serial was selected.
                if (dtGSN.SelectedItems.Count > 0)
                {
                    tbCopy.Text = dtGSN.GetClipString();
                    tbCopy.SelectAll();
                    tbCopy.Copy();
                }
            }

            m_bOnSelectAllRows = false;
        }

    } // End Class
} // End NameSpace

/*
 * Rebuilds the inventory-count screen for the current branch by comparing what was counted against
 * what the stock tables hold. btRefreshClick reads four result sets through one reused command:
 * serials in stock, stock quantities summed per product, counted quantities, and counted serials,
 * all narrowed by the optional group and brand filter. It then matches each counted serial against
 * the stock serials, moves the unmatched ones into the over tables, and works out lost and over
 * figures and totals before binding the stock grid. The other methods colour grid cells, list the
 * serials of the selected product from SNDataSet (which btRefreshClick fills), and handle focus
 * and keys for the two input boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace ZenviTra {
public partial class fInventoryCount : System.Windows.Forms.Form
{
    /// <summary>
    /// Runs the whole refresh in a fixed order: load all sets, match serials, compute differences,
    /// then bind and label. The over tables and SNDataSet are cleared and refilled each time, so
    /// repeated calls do not pile up rows.
    /// </summary>
    public void btRefreshClick()
    {
    SqlConnection sqlConnection1 = new SqlConnection(myClass.ConnectionString);
    SqlCommand myCommand = sqlConnection1.CreateCommand();
    SqlDataAdapter myCommand2;
    SqlDataReader myReader;
    int intTemp;
    decimal decNumStock;
    decNumStock = 0;
    decimal decNumCount;
    decNumCount = 0;
    decimal decNumLost;
    decNumLost = 0;
    decimal decNumOver;
    decNumOver = 0;
    decimal decNumStockSN;
    decNumStockSN = 0;
    decimal decNumCountSN;
    decNumCountSN = 0;
    decimal decNumLostSN;
    decNumLostSN = 0;
    bool blnContinue;
    blnContinue = true;
    string strMessage;
    strMessage = "";
    DataSet InventoryCountDataSet = new DataSet();
    DataSet InventoryCountSNDataSet = new DataSet();
    DataRow myDataRow;
    long lngPN;
    lngPN = 0;
    decimal decNumber;
    decNumber = 0;
    decimal decSNCount;
    decSNCount = 0;
    DataRow[] drFindSN = null;
    DataRow[] drFindSerial = null;
    DataRow[] drFindStock = null;
    DataRow[] drFindStockOver = null;
    decimal decNumberFound;
    decNumberFound = 0;
    decimal decNumberStock;
    decNumberStock = 0;
    decimal decNumberLost;
    decNumberLost = 0;
    decimal decNumberOver;
    decNumberOver = 0;
    decimal decNumberFoundSN;
    decNumberFoundSN = 0;
    string strSN;
    strSN = "";
    string strProductCode;
    strProductCode = "";
    string strBarcode;
    strBarcode = "";
    string strProductName;
    strProductName = "";
    string strSUnit;
    strSUnit = "";
    long lngGroupID;
    lngGroupID = 0;
    string strGroupName;
    strGroupName = "";
    long lngBrandID;
    lngBrandID = 0;
    string strBrandName;
    strBrandName = "";
    bool blnAllowDecimal;
    blnAllowDecimal = false;
    string strComment;
    strComment = "";
    decimal decTemp;
    decTemp = 0;
    string strTemp;
    strTemp = "";
    this.Cursor = Cursors.WaitCursor;
    // The connection stays open for the whole method because the per-product lookups further down
    // call ExecuteReader on the same command.
    sqlConnection1.Open();
    // The over tables are rebuilt only from this refresh's matching pass, so earlier rows are
    // removed first, and the serial tab caption is reset to its base text without a count.
    StockOverDataSet.Tables["StockOver"].Rows.Clear();
    SNOverDataSet.Tables["SNOver"].Rows.Clear();
    lbNumberItemsSNOver.Text="0 รายการ";
    tpSNOver.Text = "Serial Number " + "ที่นับแล้ว แต่ตอนนี้ไม่มีอยู่ในคลังสินค้า";
    // Parameters are added once to the single command object and stay attached to it. Every later
    // query text can therefore refer to @BranchNumber and to the filter parameters without adding
    // them again.
    myCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
    strTemp = "";
    // Builds a shared WHERE fragment from the two combo boxes, where index 0 adds no condition.
    // With both selected the fragment becomes "Product.GroupID = @GroupID AND Product.BrandID =
    // @BrandID"; with neither it stays empty and no extra AND is appended to the queries.
    if(cbProductGroup.SelectedIndex>0 || cbBrand.SelectedIndex>0) {
        if(cbProductGroup.SelectedIndex>0) {
            if(strTemp!="") {
                strTemp = strTemp + " AND ";
            }
            strTemp = strTemp + "Product.GroupID = @GroupID";
            myCommand.Parameters.AddWithValue("@GroupID", cbProductGroup.SelectedValue.ToString());
        }
        if(cbBrand.SelectedIndex>0) {
            if(strTemp!="") {
                strTemp = strTemp + " AND ";
            }
            strTemp = strTemp + "Product.BrandID = @BrandID";
            myCommand.Parameters.AddWithValue("@BrandID", cbBrand.SelectedValue.ToString());
        }
    }
    // Each stock serial starts with Found set to 0, and the matching loop below sets it to true.
    // Product is joined so the group and brand fragment can refer to Product columns.
    myCommand.CommandText = "SELECT CAST(0 AS bit) AS 'Found',StockSerial.PN,RTRIM(StockSerial.SN) AS 'SN'  FROM StockSerial  LEFT OUTER JOIN Product ON Product.PN = StockSerial.PN  LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID  LEFT OUTER JOIN Brand ON Product.BrandID = Brand.ID  WHERE  StockSerial.BranchNumber = @BranchNumber"; if(strTemp!="") { myCommand.CommandText = myCommand.CommandText + " AND " + strTemp; }   
      myCommand.CommandText +=" ORDER BY Product.Name ASC, StockSerial.SN ASC";
    // A failure loading the stock serials only shows a message at once; blnContinue stays true, so
    // the other queries and the processing still run.
    try
    {
        myCommand2 = new SqlDataAdapter();
        myCommand2.SelectCommand = myCommand;
        SNDataSet.Clear();
        myCommand2.Fill(SNDataSet,"SN");
        myCommand2.Dispose();
    }
    catch(Exception errExpection)
    {
        MessageBox.Show(errExpection.Message,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Stop);
    }
    // A failure in any of these three queries sets blnContinue to false, so all matching and
    // binding is skipped, and the message is shown only after the cursor and inputs have been
    // reset.
    try
    {
    // Sums Number and NumberS per product from Stock. The count and loss columns are returned as
    // zero placeholders so the loops below can write into them.
    myCommand.CommandText = "SELECT SUM(Stock.Number) AS 'NumStock',CAST(0 AS money) AS 'NumCount',CAST(0 AS money) AS 'NumLost',CAST(0 AS money) AS 'NumOver',SUM(Stock.NumberS) AS 'NumSN',CAST(0 AS money) AS 'NumCountSN',CAST(0 AS money) AS 'NumLostSN',Stock.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',Product.GroupID,RTRIM(ProductGroup.Name) AS 'GroupName',Product.BrandID,RTRIM(Brand.Name) AS 'BrandName',CAST(Product.AllowDecimal AS BIT) AS 'AllowDecimal',RTRIM(Product.Comment) AS 'Comment'  FROM Stock  LEFT OUTER JOIN Product ON Product.PN = Stock.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID LEFT OUTER JOIN Brand ON Product.BrandID = Brand.ID  WHERE  Stock.BranchNumber = @BranchNumber"; if(strTemp!="") { myCommand.CommandText = myCommand.CommandText + " AND " + strTemp; }  
    myCommand.CommandText += " GROUP BY Stock.PN,Product.Name,ProductColor.Name,ProductSize.Name,Product.SUnit,Product.ProductCode,Product.Barcode,Product.GroupID,ProductGroup.Name,Product.BrandID,Brand.Name,Product.AllowDecimal,Product.Comment ORDER BY Product.Name ASC";
    myCommand2 = new SqlDataAdapter();
    myCommand2.SelectCommand = myCommand;
    StockDataSet.Clear();
    myCommand2.Fill(StockDataSet,"Stock");
    myCommand2.Dispose();
    // Counted quantities per product, joined to Product only so the same filter fragment applies.
    myCommand.CommandText = "SELECT InventoryCount.PN,InventoryCount.Number FROM InventoryCount LEFT OUTER JOIN Product ON Product.PN = InventoryCount.PN WHERE InventoryCount.BranchNumber = @BranchNumber"; if(strTemp!="") { myCommand.CommandText = myCommand.CommandText + " AND " + strTemp; }  myCommand.CommandText += " ORDER BY InventoryCount.PN ASC";
    myCommand2 = new SqlDataAdapter();
    myCommand2.SelectCommand = myCommand;
    InventoryCountDataSet.Clear();
    myCommand2.Fill(InventoryCountDataSet,"InventoryCount");
    myCommand2.Dispose();
    // Counted serials per product, read with the same filter so they line up with the counted
    // quantities above.
    myCommand.CommandText = "SELECT InventoryCountSN.PN,RTRIM(InventoryCountSN.SN) AS 'SN' FROM InventoryCountSN LEFT OUTER JOIN Product ON Product.PN = InventoryCountSN.PN WHERE InventoryCountSN.BranchNumber = @BranchNumber"; if(strTemp!="") { myCommand.CommandText = myCommand.CommandText + " AND " + strTemp; }  myCommand.CommandText += " ORDER BY InventoryCountSN.PN ASC,InventoryCountSN.SN ASC";
    myCommand2 = new SqlDataAdapter();
    myCommand2.SelectCommand = myCommand;
    InventoryCountSNDataSet.Clear();
    myCommand2.Fill(InventoryCountSNDataSet,"InventoryCountSN");
    myCommand2.Dispose();
    }
    catch(Exception errExpection2)
    {
        blnContinue=false;
        strMessage=errExpection2.Message;
    }
    if(blnContinue)
    {
    // The progress bar tracks the loop over counted rows, one step per InventoryCount row.
    pbPercent.Visible = true;
    pbPercent.Maximum = InventoryCountDataSet.Tables["InventoryCount"].Rows.Count;
    pbPercent.Minimum = 0;
    pbPercent.Value = 0;
    for(int intRow=0;intRow<InventoryCountDataSet.Tables["InventoryCount"].Rows.Count;intRow++)
    {
        pbPercent.Value = intRow;
        lngPN = System.Convert.ToInt32(InventoryCountDataSet.Tables["InventoryCount"].Rows[intRow]["PN"]);
        decNumber = System.Convert.ToDecimal(InventoryCountDataSet.Tables["InventoryCount"].Rows[intRow]["Number"]);
        // Selects the serials counted for this product; decSNCount starts at their number and is
        // reduced for each one that is not in stock.
        drFindSN = InventoryCountSNDataSet.Tables["InventoryCountSN"].Select("PN = " + lngPN.ToString());
        decSNCount = drFindSN.Length;
        for(int intTemp2=0;intTemp2<drFindSN.Length;intTemp2++)
        {
            strSN = System.Convert.ToString(drFindSN[intTemp2]["SN"]).TrimEnd();
            // The serial is placed inside single quotes in a DataTable filter expression, so any
            // quote character inside a serial is doubled before it is inserted.
            drFindSerial = SNDataSet.Tables["SN"].Select("PN = " + lngPN.ToString() + " AND SN = '" + strSN.Replace("'", "''") + "'");
            // A counted serial that exists in stock marks the first matching stock serial as
            // found, which the serial grid later uses for highlighting.
            if(drFindSerial.Length>0)
            {
                drFindSerial[0]["Found"] = true;
            }
            else
            {
                // A counted serial not in stock is taken out of both the serial count and the
                // counted quantity. Example: 5 counted with 3 serials, one of them missing from
                // stock, gives decNumber 4 and decSNCount 2, and the product's StockOver Number
                // goes up by 1.
                decSNCount--;
                decNumber--;
                // The StockOver table keeps one row per product, so an existing row is incremented
                // and a new row starts at 1.
                drFindStockOver = StockOverDataSet.Tables["StockOver"].Select("PN = " + lngPN.ToString());
                if(drFindStockOver.Length>0)
                {
                    decNumberFoundSN = System.Convert.ToDecimal(drFindStockOver[0]["Number"]);
                    decNumberFoundSN = decNumberFoundSN + 1;
                    drFindStockOver[0]["Number"] = decNumberFoundSN;
                }
                else
                {
                    // Product details are only looked up the first time a product gets an over
                    // row. The string variables are reset first, so a null ProductCode or Barcode
                    // stays empty rather than keeping the previous product's value.
                    myCommand.CommandText = "SELECT RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName' FROM Product WHERE Product.PN = " + lngPN.ToString();
                    myReader = myCommand.ExecuteReader();
                    strProductCode = ""; strBarcode = ""; strProductName = "";
                    if(myReader.Read())
                    {
                        intTemp = myReader.GetOrdinal("ProductCode");
                        if(!myReader.IsDBNull(intTemp))
                        {
                            strProductCode = myReader.GetString(intTemp).TrimEnd();
                        }
                        intTemp = myReader.GetOrdinal("Barcode");
                        if(!myReader.IsDBNull(intTemp))
                        {
                            strBarcode = myReader.GetString(intTemp).TrimEnd();
                        }
                        intTemp = myReader.GetOrdinal("ProductName");
                        strProductName = myReader.GetString(intTemp).TrimEnd();
                    }
                    myReader.Close();
                    myDataRow = StockOverDataSet.Tables["StockOver"].NewRow();
                    myDataRow["PN"] = lngPN;
                    myDataRow["ProductCode"] = strProductCode;
                    myDataRow["Barcode"] = strBarcode;
                    myDataRow["ProductName"] = strProductName;
                    myDataRow["Number"] = 1;
                    StockOverDataSet.Tables["StockOver"].Rows.Add(myDataRow);
                }
                // Every unmatched serial also gets its own SNOver row, so the number of SNOver
                // rows equals the number of unmatched serials.
                myDataRow = SNOverDataSet.Tables["SNOver"].NewRow();
                myDataRow["PN"] = lngPN;
                myDataRow["SN"] = strSN;
                SNOverDataSet.Tables["SNOver"].Rows.Add(myDataRow);
            }
        }
        // Only a positive remaining count is written to the stock table. When every counted unit
        // was an unmatched serial, decNumber reaches 0 and the product's row keeps the zero
        // placeholders from the query.
        if(decNumber>0)
        {
            // A product with stock gets its counted numbers written into its existing row; lost
            // and over are filled in by the next loop.
            drFindStock = StockDataSet.Tables["Stock"].Select("PN = " + lngPN.ToString());
            if(drFindStock.Length>0)
            {
                drFindStock[0]["NumCount"] = decNumber;
                drFindStock[0]["NumCountSN"] = decSNCount;
            }
            else
            {
                // The same as above: strings and IDs are reset before reading, so fields that come
                // back NULL stay empty for the new row.
                myCommand.CommandText = "SELECT RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName',RTRIM(Product.SUnit) AS 'SUnit',Product.GroupID,RTRIM(ProductGroup.Name) AS 'GroupName',Product.BrandID,RTRIM(Brand.Name) AS 'BrandName',CAST(Product.AllowDecimal AS BIT) AS 'AllowDecimal',RTRIM(Product.Comment) AS 'Comment' FROM Product LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID LEFT OUTER JOIN Brand ON Product.BrandID = Brand.ID WHERE Product.PN = " + lngPN.ToString();
                myReader = myCommand.ExecuteReader();
                strProductCode = ""; strBarcode = ""; strProductName = ""; strSUnit = ""; lngGroupID = 0; strGroupName = ""; lngBrandID = 0; strBrandName = ""; blnAllowDecimal = false; strComment = "";
                if(myReader.Read())
                {
                    intTemp = myReader.GetOrdinal("ProductCode");
                    if(!myReader.IsDBNull(intTemp))
                    {
                        strProductCode = myReader.GetString(intTemp).TrimEnd();
                    }
                    intTemp = myReader.GetOrdinal("Barcode");
                    if(!myReader.IsDBNull(intTemp))
                    {
                        strBarcode = myReader.GetString(intTemp).TrimEnd();
                    }
                    intTemp = myReader.GetOrdinal("ProductName");
                    strProductName = myReader.GetString(intTemp).TrimEnd();
                    intTemp = myReader.GetOrdinal("SUnit");
                    strSUnit = myReader.GetString(intTemp).TrimEnd();
                    intTemp = myReader.GetOrdinal("GroupID");
                    lngGroupID = myReader.GetInt32(intTemp);
                    intTemp = myReader.GetOrdinal("GroupName");
                    if(!myReader.IsDBNull(intTemp))
                    {
                        strGroupName = myReader.GetString(intTemp).TrimEnd();
                    }
                    intTemp = myReader.GetOrdinal("BrandID");
                    lngBrandID = myReader.GetInt32(intTemp);
                    intTemp = myReader.GetOrdinal("BrandName");
                    if(!myReader.IsDBNull(intTemp))
                    {
                        strBrandName = myReader.GetString(intTemp).TrimEnd();
                    }
                    intTemp = myReader.GetOrdinal("AllowDecimal");
                    blnAllowDecimal = myReader.GetBoolean(intTemp);
                    intTemp = myReader.GetOrdinal("Comment");
                    if(!myReader.IsDBNull(intTemp))
                    {
                        strComment = myReader.GetString(intTemp).TrimEnd();
                    }
                }
                myReader.Close();
                // A product that was counted but has no Stock row is added with NumStock and NumSN
                // at 0. The next loop then computes its NumOver again as the whole count.
                myDataRow = StockDataSet.Tables["Stock"].NewRow();
                myDataRow["NumStock"] = 0;
                myDataRow["NumCount"] = decNumber;
                myDataRow["NumLost"] = 0;
                myDataRow["NumOver"] = decNumber;
                myDataRow["NumSN"] = 0;
                myDataRow["NumCountSN"] = decSNCount;
                myDataRow["NumLostSN"] = 0;
                myDataRow["PN"] = lngPN;
                myDataRow["ProductCode"] = strProductCode;
                myDataRow["Barcode"] = strBarcode;
                myDataRow["ProductName"] = strProductName;
                myDataRow["SUnit"] = strSUnit;
                myDataRow["GroupID"] = lngGroupID;
                myDataRow["GroupName"] = strGroupName;
                myDataRow["BrandID"] = lngBrandID;
                myDataRow["BrandName"] = strBrandName;
                myDataRow["AllowDecimal"] = blnAllowDecimal;
                myDataRow["Comment"] = strComment;
                StockDataSet.Tables["Stock"].Rows.Add(myDataRow);
            }
        }
    }
    pbPercent.Value = 0;
    pbPercent.Visible = false;
    pbPercent.Visible = true;
    pbPercent.Maximum = StockDataSet.Tables["Stock"].Rows.Count;
    pbPercent.Minimum = 0;
    pbPercent.Value = 0;
    // Second pass over every stock row, including the rows just added, to derive the differences
    // and add up the totals.
    for(intTemp=0;intTemp<StockDataSet.Tables["Stock"].Rows.Count;intTemp++)
    {
        decNumStock = System.Convert.ToDecimal(StockDataSet.Tables["Stock"].Rows[intTemp]["NumStock"]);
        decNumCount = System.Convert.ToDecimal(StockDataSet.Tables["Stock"].Rows[intTemp]["NumCount"]);
        decNumStockSN = System.Convert.ToDecimal(StockDataSet.Tables["Stock"].Rows[intTemp]["NumSN"]);
        decNumCountSN = System.Convert.ToDecimal(StockDataSet.Tables["Stock"].Rows[intTemp]["NumCountSN"]);
        // Only one of lost and over is non-zero for a row. Example: stock 10 and count 7 give lost
        // 3 and over 0, and stock 4 and count 6 give lost 0 and over 2.
        if(decNumStock>decNumCount)
        {
            decNumLost = decNumStock - decNumCount;
            decNumOver = 0;
        }
        else if(decNumStock<decNumCount)
        {
            decNumOver = decNumCount - decNumStock;
            decNumLost = 0;
        }
        else
        {
            decNumLost = 0;
            decNumOver = 0;
        }
        // Serial loss counts only the shortfall. Stock serials 5 and counted 3 give 2, and more
        // counted serials than stock serials gives 0, because serial overage is tracked in SNOver
        // instead.
        if(decNumStockSN>decNumCountSN)
        {
            decNumLostSN = decNumStockSN - decNumCountSN;
        }
        else
        {
            decNumLostSN = 0;
        }
        StockDataSet.Tables["Stock"].Rows[intTemp]["NumLost"] = decNumLost;
        StockDataSet.Tables["Stock"].Rows[intTemp]["NumOver"] = decNumOver;
        StockDataSet.Tables["Stock"].Rows[intTemp]["NumLostSN"] = decNumLostSN;
        // Totals add up every row's counted, stock, lost and over values for the summary labels
        // below.
        decNumberFound = decNumberFound + decNumCount;
        decNumberStock = decNumberStock + decNumStock;
        decNumberLost = decNumberLost + decNumLost;
        decNumberOver = decNumberOver + decNumOver;
    }
    pbPercent.Value = 0;
    pbPercent.Visible = false;
    // The grid is bound first so its structure exists before the format, hide, caption and sort
    // helpers are applied, and only then are the columns autosized.
    dtGStock.SetDataBinding(StockDataSet,"Stock");
    dtGStock.RetrieveStructure();
    ChangeGridFormatStock();
    HideGridColumnStock();
    ChangeColumnCaptionStock();
    ChangeSortKeyStock();
    dtGStock.AutoSizeColumns();
    // The summary labels use the shared decimal format string with thousands separators.
    lbNumberItems.Text = StockDataSet.Tables["Stock"].Rows.Count.ToString() + " รายการ";
    lbTotalNumStock.Text = decNumberStock.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
    lbTotalNumCount.Text = decNumberFound.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
    lbTotalNumLost.Text = decNumberLost.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
    lbTotalNumOver.Text = decNumberOver.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
    dtGStockOver.AutoSizeColumns();
    ShowSNOver();
    lbNumberItemsOver.Text = StockOverDataSet.Tables["StockOver"].Rows.Count.ToString() + " รายการ";
    // The serial-over tab caption shows the unit count only when there is at least one unmatched
    // serial; otherwise it keeps the base text set at the start.
    if(SNOverDataSet.Tables["SNOver"].Rows.Count>0)
    {
        tpSNOver.Text = "Serial Number " + "ที่นับแล้ว แต่ตอนนี้ไม่มีอยู่ในคลังสินค้า" + " [ " + SNOverDataSet.Tables["SNOver"].Rows.Count + " Unit ]";
    }
    }
    // Cleanup and input reset run whether or not the queries failed, so the form is always left
    // ready for the next scan.
    sqlConnection1.Close();
    this.Cursor = Cursors.Default;
    // Resets the entry controls: the symbol button shows "+" and the quantity box shows 1 in the
    // configured decimal format.
    btSymbol.Text = "+";
    decTemp = 1;
    tbNumber.Text = decTemp.ToString(myClass.GetDecimalPlacesFormatString());
    lbLastInput.Visible = false;
    btPrint.Visible=true;
    // The query error is shown only after the cursor and controls are back to normal.
    if(!blnContinue)
    {
        MessageBox.Show(strMessage,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Stop);
    }
    tbAutoInput.Focus();
    }
    /// <summary>
    /// Colours each record row of the stock grid from its stored values. Zero values in the shown
    /// columns use ColorZeroFore; otherwise most cells are black, lost cells are white on red and
    /// over cells are black on light green. Each cell gets a new style object.
    /// </summary>
    private void dtGStock_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
    {
        if(e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
        {
            decimal decNumStock;
            decNumStock = 0;
            decimal decNumCount;
            decNumCount = 0;
            decimal decNumLost;
            decNumLost = 0;
            decimal decNumOver;
            decNumOver = 0;
            decimal decNumStockSN;
            decNumStockSN = 0;
            decimal decNumCountSN;
            decNumCountSN = 0;
            decimal decNumLostSN;
            decNumLostSN = 0;
            decNumStock = System.Convert.ToDecimal(e.Row.Cells["NumStock"].Value);
            decNumCount = System.Convert.ToDecimal(e.Row.Cells["NumCount"].Value);
            decNumLost = System.Convert.ToDecimal(e.Row.Cells["NumLost"].Value);
            decNumOver = System.Convert.ToDecimal(e.Row.Cells["NumOver"].Value);
            decNumStockSN = System.Convert.ToDecimal(e.Row.Cells["NumSN"].Value);
            decNumCountSN = System.Convert.ToDecimal(e.Row.Cells["NumCountSN"].Value);
            decNumLostSN = System.Convert.ToDecimal(e.Row.Cells["NumLostSN"].Value);
            // NumStock, NumCount, NumSN and NumCountSN only switch between the zero colour and
            // black.
            if(decNumStock==0)
            {
                Janus.Windows.GridEX.GridEXFormatStyle myGridEXFormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                myGridEXFormatStyle.ForeColor = ColorZeroFore;
                e.Row.Cells["NumStock"].FormatStyle = myGridEXFormatStyle;
            }
            else
            {
                Janus.Windows.GridEX.GridEXFormatStyle myGridEXFormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                myGridEXFormatStyle.ForeColor = Color.Black;
                e.Row.Cells["NumStock"].FormatStyle = myGridEXFormatStyle;
            }
            if(decNumCount==0)
            {
                Janus.Windows.GridEX.GridEXFormatStyle myGridEXFormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                myGridEXFormatStyle.ForeColor = ColorZeroFore;
                e.Row.Cells["NumCount"].FormatStyle = myGridEXFormatStyle;
            }
            else
            {
                Janus.Windows.GridEX.GridEXFormatStyle myGridEXFormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                myGridEXFormatStyle.ForeColor = Color.Black;
                e.Row.Cells["NumCount"].FormatStyle = myGridEXFormatStyle;
            }
            // A non-zero NumLost is shown white on red.
            if(decNumLost==0)
            {
                Janus.Windows.GridEX.GridEXFormatStyle myGridEXFormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                myGridEXFormatStyle.ForeColor = ColorZeroFore;
                e.Row.Cells["NumLost"].FormatStyle = myGridEXFormatStyle;
            }
            else
            {
                Janus.Windows.GridEX.GridEXFormatStyle myGridEXFormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                myGridEXFormatStyle.ForeColor = Color.White;
                myGridEXFormatStyle.BackColor = Color.Red;
                e.Row.Cells["NumLost"].FormatStyle = myGridEXFormatStyle;
            }
            // A non-zero NumOver is shown on light green.
            if(decNumOver==0)
            {
                Janus.Windows.GridEX.GridEXFormatStyle myGridEXFormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                myGridEXFormatStyle.ForeColor = ColorZeroFore;
                e.Row.Cells["NumOver"].FormatStyle = myGridEXFormatStyle;
            }
            else
            {
                Janus.Windows.GridEX.GridEXFormatStyle myGridEXFormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                myGridEXFormatStyle.ForeColor = Color.Black;
                myGridEXFormatStyle.BackColor = Color.LightGreen;
                e.Row.Cells["NumOver"].FormatStyle = myGridEXFormatStyle;
            }
            if(decNumStockSN==0)
            {
                Janus.Windows.GridEX.GridEXFormatStyle myGridEXFormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                myGridEXFormatStyle.ForeColor = ColorZeroFore;
                e.Row.Cells["NumSN"].FormatStyle = myGridEXFormatStyle;
            }
            else
            {
                Janus.Windows.GridEX.GridEXFormatStyle myGridEXFormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                myGridEXFormatStyle.ForeColor = Color.Black;
                e.Row.Cells["NumSN"].FormatStyle = myGridEXFormatStyle;
            }
            // NumLostSN follows the same red rule as NumLost.
            if(decNumLostSN==0)
            {
                Janus.Windows.GridEX.GridEXFormatStyle myGridEXFormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                myGridEXFormatStyle.ForeColor = ColorZeroFore;
                e.Row.Cells["NumLostSN"].FormatStyle = myGridEXFormatStyle;
            }
            else
            {
                Janus.Windows.GridEX.GridEXFormatStyle myGridEXFormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                myGridEXFormatStyle.ForeColor = Color.White;
                myGridEXFormatStyle.BackColor = Color.Red;
                e.Row.Cells["NumLostSN"].FormatStyle = myGridEXFormatStyle;
            }
            if(decNumCountSN==0)
            {
                Janus.Windows.GridEX.GridEXFormatStyle myGridEXFormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                myGridEXFormatStyle.ForeColor = ColorZeroFore;
                e.Row.Cells["NumCountSN"].FormatStyle = myGridEXFormatStyle;
            }
            else
            {
                Janus.Windows.GridEX.GridEXFormatStyle myGridEXFormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                myGridEXFormatStyle.ForeColor = Color.Black;
                e.Row.Cells["NumCountSN"].FormatStyle = myGridEXFormatStyle;
            }
        }
    }
    /// <summary>
    /// While m_bOnSelectAllRows is set, selection changes do not rebuild the serial list.
    /// </summary>
    private void dtGStock_SelectionChanged(object sender, EventArgs e)
    {
        if(!m_bOnSelectAllRows)
        {
            ShowSerialNumber();
        }
    }
    /// <summary>
    /// Refills the serial grid's table with the stock serials of the product in the current stock
    /// grid row, sorted by SN, and carries the Found flag over from the last refresh.
    /// </summary>
    private void ShowSerialNumber()
    {
        SNForShowDataSet.Tables["SN"].Rows.Clear();
        // With no current row, the list is left empty after the clear.
        if(dtGStock.Row>=0)
        {
            DataRow[] myDataRow = null;
            DataRow myDataRow2 = null;
            long lngPN;
            lngPN = 0;
            lngPN = System.Convert.ToInt32(dtGStock.GetRow(dtGStock.Row).Cells["PN"].Value);
            // Reads from SNDataSet, so only serials loaded by the last btRefreshClick appear, with
            // the Found values set during its matching pass.
            myDataRow = SNDataSet.Tables["SN"].Select("PN = " + lngPN.ToString(),"SN ASC");
            for(int intTemp=0;intTemp<myDataRow.Length;intTemp++)
            {
                myDataRow2 = SNForShowDataSet.Tables["SN"].NewRow();
                myDataRow2["Found"] = Convert.ToBoolean(myDataRow[intTemp]["Found"]);
                myDataRow2["PN"] = Convert.ToInt32(myDataRow[intTemp]["PN"]);
                myDataRow2["SN"] = Convert.ToString(myDataRow[intTemp]["SN"]).TrimEnd();
                SNForShowDataSet.Tables["SN"].Rows.Add(myDataRow2);
            }
            dtGSN.AutoSizeColumns();
            lbNumberItems2.Text = dtGSN.RowCount.ToString() + " รายการ";
        }
    }
    /// <summary>
    /// Stock serials that were not matched to any counted serial get a yellow row background.
    /// </summary>
    private void dtGSN_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
    {
        if(e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
        {
            bool blnFound;
            blnFound = false;
            blnFound = Convert.ToBoolean(e.Row.Cells["Found"].Value);
            if(!blnFound)
            {
                Janus.Windows.GridEX.GridEXFormatStyle myGridEXFormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                myGridEXFormatStyle.BackColor = Color.Yellow;
                e.Row.RowStyle = myGridEXFormatStyle;
            }
        }
    }
    /// <summary>
    /// Bold label, yellow background and full selection mark the scan box as active, so a new scan
    /// replaces the old text.
    /// </summary>
    private void tbAutoInput_Enter(object sender, EventArgs e)
    {
        lbAutoInput.Font = new Font(lbAutoInput.Font.Name,lbAutoInput.Font.Size,FontStyle.Bold);
        tbAutoInput.BackColor = Color.Yellow;
        tbAutoInput.SelectAll();
    }
    /// <summary>
    /// Characters rejected by myClass.CheckString are dropped.
    /// </summary>
    private void tbAutoInput_KeyPress(object sender, KeyPressEventArgs e)
    {
        if(!myClass.CheckString(e.KeyChar))
        {
            e.Handled = true;
        }
        // Enter is tested separately from the filter, so it calls AutoInput whether or not
        // CheckString accepts it.
        if(Convert.ToChar(e.KeyChar)=='\r')
        {
            AutoInput();
        }
    }
    /// <summary>
    /// Leaving the scan box restores its look and clears any partial entry.
    /// </summary>
    private void tbAutoInput_Leave(object sender, EventArgs e)
    {
        lbAutoInput.Font = new Font(lbAutoInput.Font.Name,lbAutoInput.Font.Size,FontStyle.Regular);
        tbAutoInput.BackColor = SystemColors.Window;
        tbAutoInput.Text = "";
    }
    private void tbNumber_Enter(object sender, EventArgs e)
    {
        lbNumber.Font = new Font(lbNumber.Font.Name,lbNumber.Font.Size,FontStyle.Bold);
        tbNumber.BackColor = Color.Yellow;
        tbNumber.SelectAll();
    }
    /// <summary>
    /// CheckMoney is given the current text and selection so it can judge the key in its position;
    /// rejected keys are dropped.
    /// </summary>
    private void tbNumber_KeyPress(object sender, KeyPressEventArgs e)
    {
        if(!myClass.CheckMoney(e.KeyChar,tbNumber.Text,tbNumber.SelectionStart,tbNumber.SelectionLength))
        {
            e.Handled = true;
        }
        // Enter moves focus back to the scan box, which fires tbNumber_Leave and normalizes the
        // quantity.
        if(e.KeyChar=='\r')
        {
            tbAutoInput.Focus();
        }
    }
    private void tbNumber_Leave(object sender, EventArgs e)
    {
        lbNumber.Font = new Font(lbNumber.Font.Name,lbNumber.Font.Size,FontStyle.Regular);
        tbNumber.BackColor = SystemColors.Window;
        tbNumberLeave();
    }
    /// <summary>
    /// Normalizes the quantity box: text that fails to convert becomes 0, and 0 is then replaced by
    /// 1. Example: "abc" and "0" both become 1, while "2.5" stays 2.5 in the decimal format. A
    /// negative value is not zero, so it is kept.
    /// </summary>
    private void tbNumberLeave()
    {
    decimal decTemp;
    decTemp = 0;
    try
    {
        decTemp = Convert.ToDecimal(tbNumber.Text);
    }
    catch
    {
        decTemp = 0;
    }
    if(decTemp==0)
    {
        decTemp=1;
    }
    tbNumber.Text = decTemp.ToString(myClass.GetDecimalPlacesFormatString());
    }
}
}

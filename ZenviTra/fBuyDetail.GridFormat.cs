/*
 * Sets up the display of the purchase-detail form's Janus GridEX grids: product, product set,
 * serial number, expiry, payment detail and the purchase list. For each grid, the format, caption,
 * visibility and colour methods look up columns in RootTable.Columns by name, so the grid must
 * already hold a column with each name used. Those names come from the DataTable bound to it. It
 * also builds the schema of an in-memory Report table and fills the branch combo box from the
 * Branch table. The key handlers move focus between search fields on Enter, and settings read from
 * the shared myClass decide formats and which columns stay visible.
 */
namespace ZenviTra
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using System.Data;
  using System.Data.SqlClient;
  using System.Text;

  using Janus.Windows.GridEX.EditControls;

  /// <summary>
  /// Summary for fBuyDetail
  /// </summary>
  public partial class fBuyDetail : Form
  {
    // Data Set

    private void InitReportDataSet()
    {
      // Adds a table named Report to ReportDataSet; a DataSet rejects a second table with the same
      // name, so this must run only once for each ReportDataSet instance.
      DataTable t = new DataTable("Report");
      ReportDataSet.Tables.Add(t);

      // One DataColumn variable is reused; each column gets a new instance before it is added, so
      // no column is shared between tables.
      DataColumn c;
      c = new DataColumn();
      c.DataType = System.Type.GetType("System.Int32");
      c.ColumnName = "LineType";
      // Columns are added in the order listed, so their ordinals run from LineType at 0 to
      // BuyPrice at 12, thirteen columns in all; code that reads or fills rows by position depends
      // on this order.
      t.Columns.Add(c);

      c = new DataColumn();
      c.DataType = System.Type.GetType("System.DateTime");
      c.ColumnName = "BuyDate";
      t.Columns.Add(c);

      c = new DataColumn();
      c.DataType = System.Type.GetType("System.String");
      c.ColumnName = "BranchName";
      t.Columns.Add(c);

      c = new DataColumn();
      c.DataType = System.Type.GetType("System.String");
      c.ColumnName = "BillNumber";
      t.Columns.Add(c);

      c = new DataColumn();
      c.DataType = System.Type.GetType("System.String");
      c.ColumnName = "Supplier";
      t.Columns.Add(c);

      c = new DataColumn();
      c.DataType = System.Type.GetType("System.Decimal");
      c.ColumnName = "TotalPrice";
      t.Columns.Add(c);

      c = new DataColumn();
      c.DataType = System.Type.GetType("System.Int32");
      c.ColumnName = "Status";
      t.Columns.Add(c);

      c = new DataColumn();
      c.DataType = System.Type.GetType("System.Int32");
      c.ColumnName = "ProductID";
      t.Columns.Add(c);

      c = new DataColumn();
      c.DataType = System.Type.GetType("System.String");
      c.ColumnName = "ProductCode";
      t.Columns.Add(c);

      c = new DataColumn();
      c.DataType = System.Type.GetType("System.String");
      c.ColumnName = "Barcode";
      t.Columns.Add(c);

      c = new DataColumn();
      c.DataType = System.Type.GetType("System.String");
      c.ColumnName = "ProductName";
      t.Columns.Add(c);

      c = new DataColumn();
      c.DataType = System.Type.GetType("System.Decimal");
      c.ColumnName = "Number";
      t.Columns.Add(c);

      c = new DataColumn();
      c.DataType = System.Type.GetType("System.String");
      c.ColumnName = "BuyPrice";
      t.Columns.Add(c);
    }

    //---dtGProduct
    private void ChangeGridFormatProduct()
    {
      Type t;

      // Styles each grid column by the data type of the same-named column in the Product table.
      // Integer, Decimal and DateTime columns are changed; columns of any other type, such as
      // String, keep the grid's default format and alignment.
      foreach (DataColumn c in ProductDataSet.Tables["Product"].Columns)
      {
        t = c.DataType;

        // System.Type.GetType with these names gives the same Type objects as typeof(short),
        // typeof(int) and typeof(long), so reference equality with DataType works. For example, an
        // Int32 value 12345 with N0 shows as 12,345 under a culture whose group separator is a
        // comma.
        if (t == System.Type.GetType("System.Int16") || t == System.Type.GetType("System.Int32") || t == System.Type.GetType("System.Int64"))
        {
          dtGProduct.RootTable.Columns[c.ColumnName].FormatString = "N0";
          dtGProduct.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
        }
        else if (t == System.Type.GetType("System.Decimal"))
        {
          // The Decimal format comes from myClass at the moment this runs, so a later change to
          // that setting shows only after the method runs again.
          dtGProduct.RootTable.Columns[c.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
          dtGProduct.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
        }
        else if (t == System.Type.GetType("System.DateTime"))
        {
          // Shows day, full month name (taken from the current culture), four-digit year and a
          // 24-hour time in parentheses.
          dtGProduct.RootTable.Columns[c.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
          dtGProduct.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
        }
      }
    }
  
    private void SetColumnColorProduct()
    {
      // Each column gets its own GridEXFormatStyle instance, so changing one column's style later
      // does not recolour the others, even when two columns share a colour.
      Janus.Windows.GridEX.GridEXFormatStyle Context1 = new Janus.Windows.GridEX.GridEXFormatStyle();
      Janus.Windows.GridEX.GridEXFormatStyle Context2 = new Janus.Windows.GridEX.GridEXFormatStyle();
      Janus.Windows.GridEX.GridEXFormatStyle Context3 = new Janus.Windows.GridEX.GridEXFormatStyle();
      Janus.Windows.GridEX.GridEXFormatStyle Context4 = new Janus.Windows.GridEX.GridEXFormatStyle();
      Janus.Windows.GridEX.GridEXFormatStyle Context5 = new Janus.Windows.GridEX.GridEXFormatStyle();
      Janus.Windows.GridEX.GridEXFormatStyle Context6 = new Janus.Windows.GridEX.GridEXFormatStyle();
      Janus.Windows.GridEX.GridEXFormatStyle Context7 = new Janus.Windows.GridEX.GridEXFormatStyle();

      // The colours group related columns: both discount columns share one colour, the price and
      // sum columns each get their own, and the three sell-price columns share another.
      Context1.BackColor = System.Drawing.Color.Aquamarine;//Add DiscountCash
      Context2.BackColor = System.Drawing.Color.Aquamarine;//Add DiscountPString
      Context3.BackColor = System.Drawing.Color.Pink;//Add Price

      Context4.BackColor = System.Drawing.Color.Yellow;//Add SumPrice
      Context5.BackColor = System.Drawing.Color.PaleGreen;//Add SellPrice1
      Context6.BackColor = System.Drawing.Color.PaleGreen;//Add SellPrice2
      Context7.BackColor = System.Drawing.Color.PaleGreen;//Add SellPrice3
       
      // Each name must match a column in dtGProduct's root table; this runs after the grid has its
      // columns.
      dtGProduct.RootTable.Columns["DiscountCash"].CellStyle = Context1;
      dtGProduct.RootTable.Columns["DiscountPString"].CellStyle = Context2;
      dtGProduct.RootTable.Columns["Price"].CellStyle = Context3;

      dtGProduct.RootTable.Columns["SumPrice"].CellStyle = Context4;
      dtGProduct.RootTable.Columns["SellPrice1"].CellStyle = Context5;
      dtGProduct.RootTable.Columns["SellPrice2"].CellStyle = Context6;
      dtGProduct.RootTable.Columns["SellPrice3"].CellStyle = Context7;
    }
    private void HideGridColumnProduct()
    {
      // Type is always hidden. The other columns depend on myClass switches, read each time this
      // runs.
      dtGProduct.RootTable.Columns["Type"].Visible = false;
      // This method only sets Visible to false and never back to true, so turning a switch on
      // shows the columns again only after they are rebuilt or made visible elsewhere.
      if (!myClass.bShowSellPriceInBuyDetail)
      {
        dtGProduct.RootTable.Columns["SellPrice1"].Visible = false;
        dtGProduct.RootTable.Columns["SellPrice2"].Visible = false;
        dtGProduct.RootTable.Columns["SellPrice3"].Visible = false;
      }
      if (!myClass.bCanUseProductColorAndSize)
      {
        dtGProduct.RootTable.Columns["ProductColorName"].Visible = false;
        dtGProduct.RootTable.Columns["ProductSizeName"].Visible = false;
      }
    }
    private void ChangeColumnCaptionProduct()
    {
      // The captions only change the header text; code that reads cells keeps using the column
      // names such as PN or LUnit.
      dtGProduct.RootTable.Columns["Item"].Caption = "ลำดับ";
      dtGProduct.RootTable.Columns["PN"].Caption = "ID";
      dtGProduct.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
      dtGProduct.RootTable.Columns["Barcode"].Caption = "Barcode หลัก";
      dtGProduct.RootTable.Columns["Name"].Caption = "ชื่อสินค้า";
      dtGProduct.RootTable.Columns["ProductColorName"].Caption = "สี";
      dtGProduct.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
      dtGProduct.RootTable.Columns["Number"].Caption = "จำนวน";
      dtGProduct.RootTable.Columns["LUnit"].Caption = "หน่วย";
      dtGProduct.RootTable.Columns["PriceBD"].Caption = "ราคาก่อนลด";
      dtGProduct.RootTable.Columns["DiscountCash"].Caption = "ส่วนลดเงินสด";
      dtGProduct.RootTable.Columns["DiscountPString"].Caption = "ส่วนลด %";
      dtGProduct.RootTable.Columns["DiscountP"].Caption = "ส่วนลด % สุทธิ";
      dtGProduct.RootTable.Columns["Price"].Caption = "ราคาหลังลด";
      dtGProduct.RootTable.Columns["SumPrice"].Caption = "จำนวนเงิน";

      dtGProduct.RootTable.Columns["SellPrice1"].Caption = "ราคาขาย 1";
      dtGProduct.RootTable.Columns["SellPrice2"].Caption = "ราคาขาย 2";
      dtGProduct.RootTable.Columns["SellPrice3"].Caption = "ราคาขาย 3";
    }

    //---dtGProductSet
    private void ChangeGridFormatProductSet()
    {
      Type t;

      // Same type-driven formatting as the product grid, using the ProductSet table's column
      // types. Other types keep the grid defaults.
      foreach (DataColumn c in ProductSetDataSet.Tables["ProductSet"].Columns)
      {
        t = c.DataType;

        if (t == System.Type.GetType("System.Int16") || t == System.Type.GetType("System.Int32") || t == System.Type.GetType("System.Int64"))
        {
          dtGProductSet.RootTable.Columns[c.ColumnName].FormatString = "N0";
          dtGProductSet.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
        }
        else if (t == System.Type.GetType("System.Decimal"))
        {
          dtGProductSet.RootTable.Columns[c.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
          dtGProductSet.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
        }
        else if (t == System.Type.GetType("System.DateTime"))
        {
          dtGProductSet.RootTable.Columns[c.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
          dtGProductSet.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
        }
      }
    }

    /// <summary>
    /// Applies no cell colours to the product-set grid.
    /// </summary>
    private void SetColumnColorProductSet()
    {
    }
    private void HideGridColumnProductSet()
    {
      // LineText is always hidden. The colour and size columns follow the same myClass switch as
      // in the product grid.
      dtGProductSet.RootTable.Columns["LineText"].Visible = false;
      if (!myClass.bCanUseProductColorAndSize)
      {
        dtGProductSet.RootTable.Columns["ProductColorName"].Visible = false;
        dtGProductSet.RootTable.Columns["ProductSizeName"].Visible = false;
      }
    }
    private void ChangeColumnCaptionProductSet()
    {
      // Here the first column is named SItem rather than Item, but it gets the same caption as the
      // product grid's Item column.
      dtGProductSet.RootTable.Columns["SItem"].Caption = "ลำดับ";
      dtGProductSet.RootTable.Columns["PN"].Caption = "ID";
      dtGProductSet.RootTable.Columns["Name"].Caption = "ชื่อสินค้า";
      dtGProductSet.RootTable.Columns["ProductColorName"].Caption = "สี";
      dtGProductSet.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
      dtGProductSet.RootTable.Columns["Number"].Caption = "จำนวน";
      dtGProductSet.RootTable.Columns["LUnit"].Caption = "หน่วย";
      dtGProductSet.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
      dtGProductSet.RootTable.Columns["Barcode"].Caption = "Barcode หลัก";
    }

    //---dtGSN
    private void ChangeGridFormatSN()
    {
      Type t;

      // Formats the serial-number grid from the BuySN table's column types. Dates here show as day
      // / month / year with no time, unlike the product grids.
      foreach (DataColumn c in SNShowDataSet.Tables["BuySN"].Columns)
      {
        t = c.DataType;

        if (t == System.Type.GetType("System.Int16") || t == System.Type.GetType("System.Int32") || t == System.Type.GetType("System.Int64"))
        {
          dtGSN.RootTable.Columns[c.ColumnName].FormatString = "N0";
          dtGSN.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
        }
        else if (t == System.Type.GetType("System.Decimal"))
        {
          dtGSN.RootTable.Columns[c.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
          dtGSN.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
        }
        else if (t == System.Type.GetType("System.DateTime"))
        {
          dtGSN.RootTable.Columns[c.ColumnName].FormatString = "dd / MM / yyyy";
          dtGSN.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
        }
      }
    }
    /// <summary>
    /// Applies no cell colours to the serial-number grid.
    /// </summary>
    private void SetColumnColorSN()
    {
    }
    private void HideGridColumnSN()
    {
      // Hides the key columns Item, SItem, PN and ProductColorID. The serial number and colour
      // name stay in view.
      dtGSN.RootTable.Columns["Item"].Visible = false;
      dtGSN.RootTable.Columns["SItem"].Visible = false;
      dtGSN.RootTable.Columns["PN"].Visible = false;
      dtGSN.RootTable.Columns["ProductColorID"].Visible = false;
    }
    private void ChangeColumnCaptionSN()
    {
      // Only these two columns are renamed; the others keep their column names as headers.
      dtGSN.RootTable.Columns["SN"].Caption = "Serial Number";
      dtGSN.RootTable.Columns["ProductColorName"].Caption = "Color";
    }

    //---dtGExpire
    private void ChangeGridFormatExpire()
    {
      Type t;

      // Formats the expiry grid from the Expire table's types. DateTime columns show as day /
      // month / year without time.
      foreach (DataColumn c in ExpireDataSet.Tables["Expire"].Columns)
      {
        t = c.DataType;

        if (t == System.Type.GetType("System.Int16") || t == System.Type.GetType("System.Int32") || t == System.Type.GetType("System.Int64"))
        {
          dtGExpire.RootTable.Columns[c.ColumnName].FormatString = "N0";
          dtGExpire.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
        }
        else if (t == System.Type.GetType("System.Decimal"))
        {
          dtGExpire.RootTable.Columns[c.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
          dtGExpire.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
        }
        else if (t == System.Type.GetType("System.DateTime"))
        {
          dtGExpire.RootTable.Columns[c.ColumnName].FormatString = "dd / MM / yyyy";
          dtGExpire.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
        }
      }
    }
    /// <summary>
    /// Applies no cell colours to the expiry grid.
    /// </summary>
    private void SetColumnColorExpire()
    {
    }
    private void HideGridColumnExpire()
    {
      // Hides the same key columns as the serial-number grid, apart from the colour ID.
      dtGExpire.RootTable.Columns["Item"].Visible = false;
      dtGExpire.RootTable.Columns["SItem"].Visible = false;
      dtGExpire.RootTable.Columns["PN"].Visible = false;
    }
    private void ChangeColumnCaptionExpire()
    {
      // Expire keeps its own name as caption, and LotNumber gets a spaced form.
      dtGExpire.RootTable.Columns["Expire"].Caption = "Expire";
      dtGExpire.RootTable.Columns["LotNumber"].Caption = "Lot Number";
      dtGExpire.RootTable.Columns["Number"].Caption = "จำนวน";
    }

    //---dtGPayDetail
    private void ChangeGridFormatPayDetail()
    {
      Type t;

      // Formats the payment-detail grid from the PayDetail table's types. DateTime columns are
      // split by name, as below.
      foreach (DataColumn c in PayDetailDataSet.Tables["PayDetail"].Columns)
      {
        t = c.DataType;

        if (t == System.Type.GetType("System.Int16") || t == System.Type.GetType("System.Int32") || t == System.Type.GetType("System.Int64"))
        {
          dtGPayDetail.RootTable.Columns[c.ColumnName].FormatString = "N0";
          dtGPayDetail.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
        }
        else if (t == System.Type.GetType("System.Decimal"))
        {
          dtGPayDetail.RootTable.Columns[c.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
          dtGPayDetail.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
        }
        else if (t == System.Type.GetType("System.DateTime"))
        {
          // CTime keeps the time of day, while every other date column, such as PayDate, shows
          // only day, month name and year.
          if (c.ColumnName == "CTime")
          {
            dtGPayDetail.RootTable.Columns[c.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
          }
          else
          {
            dtGPayDetail.RootTable.Columns[c.ColumnName].FormatString = "dd MMMM yyyy";
          }
          dtGPayDetail.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
        }
      }
    }
    /// <summary>
    /// Applies no cell colours to the payment-detail grid.
    /// </summary>
    private void SetColumnColorPayDetail()
    {

    }
    /// <summary>
    /// Hides no columns in the payment-detail grid.
    /// </summary>
    private void HideGridColumnPayDetail()
    {
    }
    private void ChangeColumnCaptionPayDetail()
    {
      // Each name must exist in dtGPayDetail's root table.
      dtGPayDetail.RootTable.Columns["PayType"].Caption = "วิธีการชำระเงิน";
      dtGPayDetail.RootTable.Columns["PayDate"].Caption = "วันที่ชำระเงิน";
      dtGPayDetail.RootTable.Columns["CTime"].Caption = "Create Time";
      dtGPayDetail.RootTable.Columns["PayMoney"].Caption = "จำนวนเงินที่จ่ายในบิลนี้";
      dtGPayDetail.RootTable.Columns["Detail"].Caption = "Detail (ข้อมูลการชำระเงิน)";
    }

    //---dtGBuy
    private void ChangeGridFormatdtGBuy()
    {
      Type t;

      // Formats the purchase-list grid from the Buy table's types, with exceptions by column name
      // for Decimal and DateTime columns.
      foreach (DataColumn c in BuyDataSet.Tables["Buy"].Columns)
      {
        t = c.DataType;

        if (t == System.Type.GetType("System.Int16") || t == System.Type.GetType("System.Int32") || t == System.Type.GetType("System.Int64"))
        {
          dtGBuy.RootTable.Columns[c.ColumnName].FormatString = "N0";
          dtGBuy.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
        }
        else if (t == System.Type.GetType("System.Decimal"))
        {
          // ExchangeRate uses its own format string from myClass, so its precision can differ from
          // the money columns that share the decimal-places format.
          if (c.ColumnName == "ExchangeRate")
          {
            dtGBuy.RootTable.Columns[c.ColumnName].FormatString = myClass.m_strExchangeRateFormatString;
          }
          else
          {
            dtGBuy.RootTable.Columns[c.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
          }
          dtGBuy.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
        }
        else if (t == System.Type.GetType("System.DateTime"))
        {
          // DateTime and DueDate show the day, DateTimeTax shows only month and year, and any
          // other date column (for example CTime or UTime) also shows HH:mm:ss.
          if (c.ColumnName == "DateTime" || c.ColumnName == "DueDate")
          {
            dtGBuy.RootTable.Columns[c.ColumnName].FormatString = "dd MMMM yyyy";
          }
          else if (c.ColumnName == "DateTimeTax")
          {
            dtGBuy.RootTable.Columns[c.ColumnName].FormatString = "MMMM yyyy";
          }
          else
          {
            dtGBuy.RootTable.Columns[c.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
          }
          dtGBuy.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
        }
      }
    }
    private void ChangeColumnCaptiondtGBuy()
    {
      // Some captions here are in English only and others pair English with a second label; every
      // name listed must exist in dtGBuy's root table.
      dtGBuy.RootTable.Columns["BranchNumber"].Caption = "Branch";
      dtGBuy.RootTable.Columns["BuyNumber"].Caption = "ID";
      dtGBuy.RootTable.Columns["DocNumber"].Caption = "Doc No.";
      dtGBuy.RootTable.Columns["EditCount"].Caption = "Edit Count";
      dtGBuy.RootTable.Columns["SupplierName"].Caption = "Supplier Name (ชื่อผู้จำหน่าย)";
      dtGBuy.RootTable.Columns["BillNumber"].Caption = "เลขที่บิล";
      dtGBuy.RootTable.Columns["VatType"].Caption = "VAT Type";
      dtGBuy.RootTable.Columns["PayType"].Caption = "วิธีชำระเงิน";
      dtGBuy.RootTable.Columns["Money"].Caption = "จน.เงินก่อนหักส่วนลด";
      dtGBuy.RootTable.Columns["DCPercent"].Caption = "ส่วนลด %";
      dtGBuy.RootTable.Columns["DCCash"].Caption = "ส่วนลดเงินสด";
      dtGBuy.RootTable.Columns["DateTime"].Caption = "Doc Date (วันที่เอกสาร)";
      dtGBuy.RootTable.Columns["Paid"].Caption = "Paid Status";
      dtGBuy.RootTable.Columns["PaidMoney"].Caption = "ยอดชำระแล้ว";
      dtGBuy.RootTable.Columns["Unpaid"].Caption = "ยอดค้างชำระ";
      dtGBuy.RootTable.Columns["BranchName"].Caption = "Branch (สาขา)";
      dtGBuy.RootTable.Columns["COName"].Caption = "Create Officer";
      dtGBuy.RootTable.Columns["CTime"].Caption = "Create Time";
      dtGBuy.RootTable.Columns["UOName"].Caption = "Update Officer";
      dtGBuy.RootTable.Columns["UTime"].Caption = "Update Time";
      dtGBuy.RootTable.Columns["PriceBV"].Caption = "ราคาก่อน VAT";
      dtGBuy.RootTable.Columns["TotalPrice"].Caption = "ราคาหลัง VAT";
      dtGBuy.RootTable.Columns["Credit"].Caption = "Credit (วัน)";
      dtGBuy.RootTable.Columns["Comment"].Caption = "Comment (หมายเหตุ)";
      dtGBuy.RootTable.Columns["HiddenCostType"].Caption = "วิธีคำนวนต้นทุนแฝง";
      dtGBuy.RootTable.Columns["HiddenCost"].Caption = "ต้นทุนแฝง";
      dtGBuy.RootTable.Columns["HiddenDiscount"].Caption = "ส่วนลดแฝง";
      dtGBuy.RootTable.Columns["CurrencyName"].Caption = "Currency (เงินตรา)";
      dtGBuy.RootTable.Columns["ExchangeRate"].Caption = "Exchange Rate";
      dtGBuy.RootTable.Columns["PODocNumber"].Caption = "เลขที่เอกสาร PO";
      dtGBuy.RootTable.Columns["POBillNumber"].Caption = "เลขที่บิล PO";
      dtGBuy.RootTable.Columns["DateTimeTax"].Caption = "เดือน/ปี ที่ยื่นภาษี";
      dtGBuy.RootTable.Columns["SystemCurrencyTotalPrice"].Caption = "ราคาหลัง VAT [System Currency]";
    }
    private void HideGridColumndtGBuy()
    {
      // These ID columns are hidden, while their readable partners, such as SupplierName,
      // BranchName and CurrencyName, stay in view.
      dtGBuy.RootTable.Columns["SupplierNumber"].Visible = false;
      dtGBuy.RootTable.Columns["BranchNumber"].Visible = false;
      dtGBuy.RootTable.Columns["CurrencyID"].Visible = false;
    }

    private void ResizeColumndtGBuy()
    {
      // Widens only SupplierName to 350 pixels; other columns keep their widths.
      dtGBuy.RootTable.Columns["SupplierName"].Width = 350;
    }

    //----------------------

    private void GetAllBranch()
    {
      // i tracks the index at which the next combo-box item is inserted, starting at 0 for the
      // leading all-branches entry.
      int i = 0;

      SqlConnection conn = new SqlConnection(myClass.ConnectionString);
      SqlCommand comm = conn.CreateCommand();

      conn.Open();
      // Ordering by BranchNumber puts branches in the combo box in ascending number order after
      // the first entry.
      comm.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
      SqlDataReader reader = comm.ExecuteReader();
      //Add All
      cbBranchName.Items.Insert(i, "ทุกสาขา");
      // Branch rows start at index 1, so index 0 keeps meaning all branches.
      i++;

      // Each item is inserted at the running index i, which appends in query order when the combo
      // box starts empty; if it already holds items, the new ones land before the old.
      while (reader.Read())
      {
        // Shows "number - name" with trailing spaces trimmed; for example, BranchNumber 3 with
        // BranchName "Main   " becomes "3 - Main". BranchName must not be NULL, since GetString
        // throws on a NULL value.
        cbBranchName.Items.Insert(i, reader.GetInt32(0).ToString() + " - " + reader.GetString(1).TrimEnd());

        //เลือก Default
        if (reader.GetInt32(0) == myClass.BranchNumber)
        {
          // Preselects the branch whose number equals myClass.BranchNumber. If no row matches,
          // SelectedIndex is not set here.
          cbBranchName.SelectedIndex = i;
        }
        i++;
      }

      // The reader is closed before its connection.
      reader.Close();
      conn.Close();
    }

    //ปุ่ม
    private void btCancel_Click(object sender, System.EventArgs e)
    {
      // Closes the form without further checks.
      this.Close();
    }

    //BuyCondition

    private void tbSupplierName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      // Characters that myClass.CheckString rejects are marked handled, so they never reach the
      // text box.
      if (!myClass.CheckString(e.KeyChar))
      {
        e.Handled = true;
      }

      // Enter (character 13) is checked separately from the filter and moves focus to the supplier
      // phone box.
      if (e.KeyChar == (char)13)
      {
        tbSupplierTel.Focus();
      }
    }

    private void tbBillNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      // Same character filter as the supplier name box. Enter then moves on to the PO document
      // number box.
      if (!myClass.CheckString(e.KeyChar))
      {
        e.Handled = true;
      }

      if (e.KeyChar == (char)13)
      {
        tbPODocNumber.Focus();
      }
    }

    private void cbPayType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      // Enter moves from pay type to pay status; no characters are filtered here.
      if (e.KeyChar == (char)13)
      {
        cbPayStatus.Focus();
      }
    }

    private void cbPayStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      // Enter moves from pay status to the approve field.
      if (e.KeyChar == (char)13)
      {
        cbApprove.Focus();
      }
    }    

    private void dpStartDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      // Enter moves from the start date to the end date.
      if (e.KeyChar == (char)13)
      {
        dpEndDate.Focus();
      }
    }

    private void dpEndDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if (e.KeyChar == (char)13)
      {
        // The ConditionBuy1 tab is selected first so tbBuyNumber is visible; Focus does not take
        // effect on a control on a tab page that is not shown.
        tabControl1.SelectedTab = this.ConditionBuy1;
        tbBuyNumber.Focus();
      }
    }

    private void cbBranchName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      // Enter goes to the start date while it is enabled; otherwise it skips the date range and
      // goes straight to the purchase-number box on ConditionBuy1.
      if (e.KeyChar == (char)13)
      {
        if (dpStartDate.Enabled)
        {
          dpStartDate.Focus();
        }
        else
        {
          tabControl1.SelectedTab = this.ConditionBuy1;
          tbBuyNumber.Focus();
        }
      }
    }

    private void btSearch_Click(object sender, System.EventArgs e)
    {
      // Hands the click to btSearchClick, where the search itself runs.
      btSearchClick();
    }
  }
}

/*
 * Sets up the purchase-detail form when it loads. It builds fonts and alignments for drawn text,
 * shows the optional serial, expiry and product-set panels according to global feature flags, and
 * fills the filter combo boxes. It then reads the purchase grid's column layout, the product
 * groups and the brands from SQL Server in stages, each guarded by one success flag, so the first
 * failure skips the rest and its message is shown before the form is asked to close. Permission
 * checks then enable or hide the action buttons, and InitialDataSet builds empty in-memory tables
 * for the product, product set, expiry, payment and serial grids. It also closes the form on
 * Escape, loads the default report labels, and resizes grids on Shown when optional panels stay
 * hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using Janus.Windows.GridEX;
namespace ZenviTra
{
 public partial class fBuyDetail : System.Windows.Forms.Form
 {
  /// <summary>
  /// Runs in fixed stages: drawing setup, feature panels, filter defaults, three guarded database
  /// stages, permissions, then local table setup. The connection is never opened here;
  /// SqlDataAdapter.Fill opens a closed connection itself and closes it again after each fill.
  /// </summary>
  private void fBuyDetail_Load(object sender, System.EventArgs e)
  {
   SqlConnection thisConnection = new SqlConnection(myClass.ConnectionString);
   SqlCommand thisCommand = thisConnection.CreateCommand();
   SqlDataAdapter thisAdapter;
   // bReturn and tStr carry only the first failure forward. Each later database stage and the
   // permission block run only while bReturn is still true.
   bool bReturn=true;
   string tStr="";
   // Gives the three format fields left, right and centre horizontal alignment for later text
   // drawing.
   sfLeft.Alignment=StringAlignment.Near;
   sfRight.Alignment=StringAlignment.Far;
   sfCenter.Alignment=StringAlignment.Center;
   // All six fonts share one family and size (12) and differ only in bold and strikeout.
   fFontColumnHead=new Font("AngsanaUPC",12);
   fFontColumnHeadBold=new Font("AngsanaUPC",12,FontStyle.Bold);
   fFontRowNormal=new Font("AngsanaUPC",12);
   fFontRowNormalBold=new Font("AngsanaUPC",12,FontStyle.Bold);
   fFontRowNormalStrikeOut=new Font("AngsanaUPC",12,FontStyle.Strikeout);
   fFontRowNormalStrikeOutBold=new Font("AngsanaUPC",12,FontStyle.Bold|FontStyle.Strikeout);
   // The wait cursor stays up through all three queries and is reset at 218 before any message box
   // appears.
   this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

//These For Serial Box
   if ( myClass.bCanUseSerial )
   {
    // lbSerialNumber, lbNumberItems4, lbSetName and lbProductName are shared with the expiry block
    // below, so either feature makes them visible.
    lbSerialNumberPre.Visible=true;
    tbSerialNumber.Visible=true;
    lbSerialNumber.Visible=true;
    lbNumberItems4.Visible=true;
    lbSetName.Visible=true;
    lbProductName.Visible=true;
    dtGSN.Visible=true;
    btPrintBarcodeSN.Visible=true;
   }
//These For Expire Box
   if ( myClass.bCanUseProductExpire )
   {
    // The expiry block runs after the serial block. When both features are on, the shared label
    // ends up reading "Expire".
    lbSerialNumber.Visible=true;
    lbSerialNumber.Text="Expire";
    lbNumberItems4.Visible=true;
    lbSetName.Visible=true;
    lbProductName.Visible=true;
    dtGExpire.Visible=true;
   }
//These For ProductSet Box
   if ( myClass.bCanUseProductSet )
   {
    lbProductSet.Visible=true;
    lbProductSetName.Visible=true;
    lbNumberItems3.Visible=true;
    dtGProductSet.Visible=true;
   }
   // Sets visibility from the feature flag in both branches. The permission check at 262 can hide
   // the button again, so it stays visible only when both the feature and the permission allow it.
   if ( myClass.bCanUsePrintBarcodeProduct )
   {
    btPrintBarcodeProduct.Visible=true;
   }
   else
   {
    btPrintBarcodeProduct.Visible=false;
   }
   // SelectedIndex 0 assumes these combo boxes already hold items from the designer; an empty list
   // would throw here.
   cbPayType.SelectedIndex=0;
   cbPayStatus.SelectedIndex=0;

   // Both ends start at the current moment, so the default date range covers only today.
   dpStartDate.Value=System.DateTime.Now;
   dpEndDate.Value=System.DateTime.Now;

   // Insert fixes the entries at positions 0 to 2, so code that reads SelectedIndex relies on this
   // order. Index 1 is the default, not the all-status entry at 0.
   cbStatus.Items.Insert(0,"- All Status -");
   cbStatus.Items.Insert(1,"ดูเฉพาะที่ใช้อยู่");
   cbStatus.Items.Insert(2,"ดูเฉพาะที่ไม่ได้ใช้แล้ว");
   cbStatus.SelectedIndex=1;

   // The default is index 0, the unspecified approval entry, so the approval filter starts
   // neutral.
   cbApprove.Items.Insert(0,"- ไม่ระบุ -");
   cbApprove.Items.Insert(1,"Not Approve");
   cbApprove.Items.Insert(2,"Approve");
   cbApprove.SelectedIndex=0;
   cbDateType.SelectedIndex=0;

   GetAllBranch();

   try
   {
    // TOP 1 is used only to get the column schema; the fetched row is thrown away at 142. Derived
    // columns: Approve is 1 when Buy.Approve is non-null. SystemCurrencyTotalPrice is TotalPrice
    // times ExchangeRate (1000 at rate 35 gives 35000). DueDate is DateTime plus Credit days
    // (Credit 30 gives 30 days after the document time). Unpaid is TotalPrice minus PaidMoney
    // (1000 minus 400 gives 600). The left outer joins keep a purchase row even when its supplier,
    // branch, currency, PO or officers are missing.
    thisCommand.CommandText = "SELECT TOP 1 "+
    "CAST(CASE WHEN Buy.Approve IS NULL THEN 0 ELSE 1 END AS BIT) AS 'Approve',"+
    "Buy.BranchNumber,"+ 
    "RTRIM(Branch.BranchName) AS 'BranchName',"+ 
    "Buy.BuyNumber,"+
    "Buy.DocNumber,"+
    "Buy.EditCount,"+
    "Buy.SupplierNumber,"+
    "RTRIM(Supplier.Name) AS 'SupplierName',"+
    "RTRIM(Buy.BillNumber) AS 'BillNumber',"+
    "Buy.PriceBV,"+
    "Buy.TotalPrice,"+
    "Buy.DateTime,"+
    "Buy.CurrencyID,"+
    "RTRIM(Currency.Name) AS 'CurrencyName',"+
    "Buy.ExchangeRate,"+
    "Buy.TotalPrice*Buy.ExchangeRate AS 'SystemCurrencyTotalPrice',"+
    "Buy.Credit,"+
    "DATEADD(DAY,Buy.Credit,Buy.DateTime) AS 'DueDate',"+
    "Buy.Paid,"+
    "Buy.PaidMoney,"+
    "(Buy.TotalPrice-Buy.PaidMoney) AS 'Unpaid',"+
    "Buy.PayType,"+
    "Buy.VatType,"+
    "Buy.Money,"+
    "Buy.DCPercent,"+
    "Buy.DCCash,"+
    "Buy.PercentVat,"+
    "Buy.HiddenCostType,"+
    "Buy.HiddenCost,"+
    "Buy.HiddenDiscount,"+
    "PO.DocNumber AS 'PODocNumber',"+
    "RTRIM(PO.BillNumber) AS 'POBillNumber',"+
    "Buy.DateTimeTax,"+
    "RTRIM(Buy.Comment) AS 'Comment',"+
    "Buy.Status,"+
    "RTRIM(COff.Name) AS 'COName',"+
    "Buy.CTime,"+
    "RTRIM(UOff.Name) AS 'UOName',"+
    "Buy.UTime "+
    "FROM Buy "+
    "LEFT OUTER JOIN Supplier ON Buy.SupplierNumber = Supplier.SupplierNumber "+ 
    "LEFT OUTER JOIN Branch ON Buy.BranchNumber = Branch.BranchNumber "+
    "LEFT OUTER JOIN Currency ON Buy.CurrencyID = Currency.ID "+
    "LEFT OUTER JOIN PO ON Buy.BuyOrderNumber = PO.POID AND  Buy.BranchNumber = PO.BranchNumber "+
    "LEFT OUTER JOIN Officer COff ON Buy.CONumber = COff.OfficerNumber "+
    "LEFT OUTER JOIN Officer UOff ON Buy.UONumber = UOff.OfficerNumber "+
    "";
    thisAdapter = new SqlDataAdapter();
    thisAdapter.SelectCommand = thisCommand;
    BuyDataSet.Clear();
    // Fill creates the Buy table inside BuyDataSet with one column for each selected field.
    thisAdapter.Fill(BuyDataSet, "Buy");
    thisAdapter.Dispose();
    // Clearing the rows keeps the column structure but leaves the grid empty until a search fills
    // it.
    BuyDataSet.Tables["Buy"].Rows.Clear();

    // The binding and RetrieveStructure must come before the layout, format, caption and hide
    // calls, because those work on grid columns that RetrieveStructure builds from the table.
    dtGBuy.SetDataBinding(BuyDataSet,"Buy");
    dtGBuy.RetrieveStructure();
    LoadGridLayoutBuyFromFile();
    ChangeGridFormatdtGBuy();
    ChangeColumnCaptiondtGBuy();
    HideGridColumndtGBuy();
    dtGBuy.AutoSizeColumns();
   }
   catch (Exception ex)
   {
    // Only the exception message is kept; it is shown at 296.
    bReturn=false;
    tStr=ex.Message;
   }

   if ( bReturn )
   {
    try 
    {
     // Only groups whose Status is NULL are listed, sorted by name.
     thisCommand.CommandText="SELECT ProductGroup.ID,RTRIM(ProductGroup.Name) AS 'Name' "+
     "FROM ProductGroup "+
     "WHERE ProductGroup.Status IS NULL "+
     "ORDER BY ProductGroup.Name ASC "+
     "";
     thisAdapter = new SqlDataAdapter();
     thisAdapter.SelectCommand = thisCommand;
     ProductGroupDataSet.Clear();
     thisAdapter.Fill(ProductGroupDataSet, "ProductGroup");
     thisAdapter.Dispose();
     // A row with ID 0 and the text in tProductGroupName is placed first and then selected at 179.
     System.Data.DataRow newDataRow=ProductGroupDataSet.Tables["ProductGroup"].NewRow();
     newDataRow["ID"]=0;
     newDataRow["Name"]=tProductGroupName;
     ProductGroupDataSet.Tables["ProductGroup"].Rows.InsertAt(newDataRow,0);
     // ValueMember and DisplayMember are set before DataSource, so the binding uses them as soon
     // as the table is attached.
     cbProductGroup.ValueMember="ID";
     cbProductGroup.DisplayMember="Name";
     cbProductGroup.DataSource=ProductGroupDataSet.Tables["ProductGroup"];
     cbProductGroup.SelectedIndex=0;
    }
    catch (Exception ex)
    {
     bReturn=false;
     tStr=ex.Message;
    }
   }

   if ( bReturn )
   {
    try 
    {
     // Uses the same pattern as the product group stage: brands with NULL Status, sorted by name,
     // with a leading ID 0 row that is selected first.
     thisCommand.CommandText="SELECT Brand.ID,RTRIM(Brand.Name) AS 'Name' "+
     "FROM Brand "+
     "WHERE Brand.Status IS NULL "+
     "ORDER BY Brand.Name ASC "+
     "";
     thisAdapter = new SqlDataAdapter();
     thisAdapter.SelectCommand = thisCommand;
     BrandDataSet.Clear();
     thisAdapter.Fill(BrandDataSet, "Brand");
     thisAdapter.Dispose();
     System.Data.DataRow newDataRow=BrandDataSet.Tables["Brand"].NewRow();
     newDataRow["ID"]=0;
     newDataRow["Name"]=tBrandName;
     BrandDataSet.Tables["Brand"].Rows.InsertAt(newDataRow,0);
     cbBrand.ValueMember="ID";
     cbBrand.DisplayMember="Name";
     cbBrand.DataSource=BrandDataSet.Tables["Brand"];
     cbBrand.SelectedIndex=0;
    }
    catch (Exception ex)
    {
     bReturn=false;
     tStr=ex.Message;
    }
   }

   // The cursor is reset whatever the result, before the permission step or the error box.
   this.Cursor = System.Windows.Forms.Cursors.Default;

   if ( bReturn )
   {
    // Each permission is read once at load into a field, so a change in access level takes effect
    // only when the form is opened again.
    m_bCanEditBuy=myClass.GetAccessLevelAllow("EditBuy");
    m_bCanCancelBuy=myClass.GetAccessLevelAllow("CancelBuy");
    m_bCanPrintBarcodeProduct=myClass.GetAccessLevelAllow("PrintBarcodeProduct");
    m_bCanViewOtherBranchBuy=myClass.GetAccessLevelAllow("ViewOtherBranchBuy");
    m_bCanPrintBarcodeSN=myClass.GetAccessLevelAllow("PrintBarcodeSN");
    m_bCanCancelPayToSupplier=myClass.GetAccessLevelAllow("CancelPayToSupplier");
    m_bCanCopyGridDataToClipboard=myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
    m_bCanApprove=myClass.GetAccessLevelAllow("CanApprove");
    // Without the clipboard permission, only the ctCopy item is disabled.
    if ( !m_bCanCopyGridDataToClipboard )
    {
     ctCopy.Enabled=false;
    }
    // One edit permission controls three buttons together: edit, edit price and pay.
    if (m_bCanEditBuy)
    {
     btEdit.Enabled=true;
     btEdit.Visible=true;
     btEditPrice.Enabled=true;
     btEditPrice.Visible=true;
     btPay.Enabled=true;
     btPay.Visible=true;
    }
    else
    {
     btEdit.Enabled=false;
     btEdit.Visible=false;
     btEditPrice.Enabled=false;
     btEditPrice.Visible=false;
     btPay.Enabled=false;
     btPay.Visible=false;
    }
    if (m_bCanCancelBuy)
    {
     btDelete.Enabled=true;
     btDelete.Visible=true;
    }
    else
    {
     btDelete.Enabled=false;
     btDelete.Visible=false;
    }
    // There is no else branch, so granting the permission leaves the visibility set at 60
    // unchanged.
    if (!m_bCanPrintBarcodeProduct)
    {
     btPrintBarcodeProduct.Visible=false;
    }
    // Without the cross-branch permission the branch combo is disabled, so the user keeps its
    // current selection.
    if (m_bCanViewOtherBranchBuy)
    {
     cbBranchName.Enabled=true;
    }
    else
    {
     cbBranchName.Enabled=false;
    }
    
    // Hides the button only; the serial feature block at 40 is what shows it.
    if (!m_bCanPrintBarcodeSN)
    {
     btPrintBarcodeSN.Visible=false;
    }
    if (!m_bCanCancelPayToSupplier)
    {
     btCancelPay.Visible=false;
    }
    if (m_bCanApprove)
    {
     btApprove.Enabled=true;
     btApprove.Visible=true;
    }
    else
    {
     btApprove.Enabled=false;
     btApprove.Visible=false;
    }
   }
   else
   {
    // Shows the first failure's message. Close is only requested here, and execution continues to
    // InitialDataSet and the lines after it.
    System.Windows.Forms.MessageBox.Show(tStr, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
    this.Close();
   }

   // InitialDataSet adds named tables to the data sets. Running it a second time on the same form
   // would throw on the duplicate table names.
   InitialDataSet();
   InitReportDataSet();
   this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
   // This flag is set last, after cbProductGroup.SelectedIndex was assigned at 179 during setup.
   m_bDocbProductGroupSelectedIndexChanged=true;
  }

  /// <summary>
  /// Compares the message's WParam key code with Escape, closes the form, and returns true to mark
  /// the key as handled. All other keys go to the base handler.
  /// </summary>
  protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
  {
   if (msg.WParam.ToInt32()==(int)Keys.Escape)
   {
    this.Close();
    return true;
   }
   return base.ProcessCmdKey(ref msg,keyData);
  }
  /// <summary>
  /// Type 1 adds nothing; only type 2 writes entries into DataSetIn.
  /// </summary>
  public void LoadPrintReportDefaultLang(int ObjectType , System.Data.DataSet DataSetIn)
  {
// ObjectType = 1 For Max 80x200 , 2 For Size 210x297 (A4) ,0 For undefine
   if ( ObjectType == 1 )
   {
   }
   else if ( ObjectType == 2 )
   {
    // Each call passes a key, display text, font name, font size, a code of 1 or 3, and a note.
    // The notes say which entries' fonts are ignored in favour of another entry's font.
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"Page","หน้า","AngsanaUPC",12,3,"");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"PageTitle","รายงานแสดงข้อมูลการซื้อสินค้า","AngsanaUPC",22,1,"");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"FromDate","ตั้งแต่วันที่","AngsanaUPC",16,3,"");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"ToDate","ถึง","AngsanaUPC",13,3,"Font has no effect (Use FromDate Font)");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"SearchBy","ค้นจาก","AngsanaUPC",13,3,"");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"DocDate","Doc Date (วันที่เอกสาร)","AngsanaUPC",13,3,"Font has no effect (Use SearchBy Font)");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"CreateTime","Create Time (วันที่สร้างเอกสาร)","AngsanaUPC",13,3,"Font has no effect (Use SearchBy Font)");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"PrintDate","วันที่สั่งพิมพ์","AngsanaUPC",12,3,"");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"DocDateColumn","Doc Date (วันที่)","AngsanaUPC",12,1,"Font has no effect (Use TextInTableBill Font)");

    myClass.InsertOrUpdateLangDataSet(DataSetIn,"Branch","สาขา","AngsanaUPC",12,1,"Font has no effect (Use TextInTableBill Font)");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"BillNumber","เลขที่","AngsanaUPC",12,1,"Font has no effect (Use TextInTableBill Font)");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"SupplierWithTel","ผู้จำหน่าย [ เบอร์โทรศัพท์ ]","AngsanaUPC",12,1,"Font has no effect (Use TextInTableBill Font)");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"BillTotalPrice","ราคาซื้อทั้งบิล","AngsanaUPC",12,1,"Font has no effect (Use TextInTableBill Font)");

    myClass.InsertOrUpdateLangDataSet(DataSetIn,"ProductCode","รหัสสินค้า","AngsanaUPC",12,3,"Font has no effect (Use TextInTableItem Font)");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"Barcode","Barcode","AngsanaUPC",12,3,"Font has no effect (Use TextInTableItem Font)");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"ProductName","ชื่อสินค้า","AngsanaUPC",12,3,"Font has no effect (Use TextInTableItem Font)");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"Number","จำนวน","AngsanaUPC",12,3,"Font has no effect (Use TextInTableItem Font)");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"PricePerUnit","ราคาต่อหน่วย","AngsanaUPC",12,3,"Font has no effect (Use TextInTableItem Font)");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"ProfitBV","กำไรก่อนหักภาษี","AngsanaUPC",12,3,"Font has no effect (Use TextInTableItem Font)");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"ProfitAV","กำไรหลังหักภาษี","AngsanaUPC",12,3,"Font has no effect (Use TextInTableItem Font)");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"Item","Item","AngsanaUPC",12,3,"Font has no effect (Use TextInTableItem Font)");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"Unit","หน่วย","AngsanaUPC",12,3,"Font has no effect (Use TextInTableItem Font)");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"SumPrice","จำนวนเงิน","AngsanaUPC",12,3,"Font has no effect (Use TextInTableItem Font)");
    // TextInTableBill and TextInTableItem have empty text. Their fonts are the ones the bill-table
    // and item-table entries above defer to.
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"TextInTableBill","","AngsanaUPC",12,1,"ObjectText has no effect");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"TextInTableItem","","AngsanaUPC",12,3,"ObjectText has no effect");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"Service","บริการ","AngsanaUPC",12,3,"Font has no effect (Use TextInTableItem Font)");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"TOTAL","TOTAL","AngsanaUPC",12,1,"");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"UnPaid","ค้างชำระ","AngsanaUPC",12,1,"");

    // These entries hold the label text for each payment method.
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"Cash","เงินสด","AngsanaUPC",12,1,"");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"Loan","เงินผ่อน","AngsanaUPC",12,1,"");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"Cheque","เช็ค","AngsanaUPC",12,1,"");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"Transfer","เงินโอน","AngsanaUPC",12,1,"");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"CreditNote","ชำระโดยลดหนี้","AngsanaUPC",12,1,"");
    myClass.InsertOrUpdateLangDataSet(DataSetIn,"AdvanceCN","หักจากเงินที่ชำระไว้ล่วงหน้า","AngsanaUPC",12,1,"");
   }
  }
  /// <summary>
  /// Runs after the form is first displayed, so the resizing uses the final control positions.
  /// Focus goes to the buy number box first.
  /// </summary>
  private void fBuyDetail_Shown(object sender, System.EventArgs e)
  {
   tbBuyNumber.Focus();
   if ( !myClass.bCanUseProductSet )
   {
    // With product sets off, the product grid stretches down to the bottom of the hidden
    // product-set grid. Example: dtGProduct.Top 100, dtGProductSet.Top 400 and Height 150 give a
    // height of 400+150-100 = 450.
    dtGProduct.Height=dtGProductSet.Top+dtGProductSet.Height-dtGProduct.Top;
   }
   if ( !myClass.bCanUseSerial && !myClass.bCanUseProductExpire )
   {
    // With neither serials nor expiry, the counters are right-aligned to lbNumberItems4's right
    // edge and both grids widen to dtGSN's right edge. Example: lbNumberItems4.Right 900 and
    // lbNumberItems2.Width 80 put lbNumberItems2.Left at 820.
    lbNumberItems2.Left=lbNumberItems4.Right-lbNumberItems2.Width;
    lbNumberItems3.Left=lbNumberItems4.Right-lbNumberItems3.Width;
    dtGProduct.Width=dtGSN.Right-dtGProduct.Left;
    dtGProductSet.Width=dtGSN.Right-dtGProductSet.Left;
   }
  }
  /// <summary>
  /// Builds the five table schemas in code with no database call, then binds and formats each grid.
  /// Every table starts with zero rows.
  /// </summary>
  private void InitialDataSet()
  {
//Product
   System.Data.DataTable table1 = new System.Data.DataTable("Product");
   // The table joins ProductDataSet first, and its columns are added afterwards; the grid binding
   // at 478 sees the complete set.
   ProductDataSet.Tables.Add(table1);

   System.Data.DataColumn column1 = new System.Data.DataColumn();
   // Type.GetType with the full System type names gives the CLR types Int32, String, Decimal and
   // DateTime.
   column1.DataType = System.Type.GetType("System.Int32");
   column1.ColumnName = "Type";
   table1.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.Int32");
   column1.ColumnName = "Item";
   table1.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.Int32");
   column1.ColumnName = "PN";
   table1.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.String");
   column1.ColumnName = "ProductCode";
   table1.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.String");
   column1.ColumnName = "Barcode";
   table1.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.String");
   column1.ColumnName = "Name";
   table1.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.String");
   column1.ColumnName = "ProductColorName";
   table1.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.String");
   column1.ColumnName = "ProductSizeName";
   table1.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.Decimal");
   column1.ColumnName = "Number";
   table1.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.String");
   column1.ColumnName = "LUnit";
   table1.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.Decimal");
   column1.ColumnName = "PriceBD";
   table1.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.Decimal");
   column1.ColumnName = "DiscountCash";
   table1.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.String");
   column1.ColumnName = "DiscountPString";
   table1.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.Decimal");
   column1.ColumnName = "DiscountP";
   table1.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.Decimal");
   column1.ColumnName = "Price";
   table1.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.Decimal");
   column1.ColumnName = "SumPrice";
   table1.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.Decimal");
   column1.ColumnName = "SellPrice1";
   table1.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.Decimal");
   column1.ColumnName = "SellPrice2";
   table1.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.Decimal");
   column1.ColumnName = "SellPrice3";
   table1.Columns.Add(column1);

   // The binding comes after all columns exist, so RetrieveStructure creates a grid column for
   // each one before formatting, colouring, hiding and captions are applied.
   dtGProduct.SetDataBinding(ProductDataSet,"Product");
   dtGProduct.RetrieveStructure();
   ChangeGridFormatProduct();
   SetColumnColorProduct();
   HideGridColumnProduct();
   ChangeColumnCaptionProduct();
   dtGProduct.AutoSizeColumns();
   // The table is new, so the counter shows 0 items at this point.
   lbNumberItems.Text=ProductDataSet.Tables["Product"].Rows.Count.ToString()+" รายการ";

//ProductSet
   System.Data.DataTable table2 = new System.Data.DataTable("ProductSet");
   // The product-set table uses SItem rather than Item and adds LineText, but has no price
   // columns.
   ProductSetDataSet.Tables.Add(table2);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.Int32");
   column1.ColumnName = "SItem";
   table2.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.Int32");
   column1.ColumnName = "PN";
   table2.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.String");
   column1.ColumnName = "ProductCode";
   table2.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.String");
   column1.ColumnName = "Barcode";
   table2.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.String");
   column1.ColumnName = "Name";
   table2.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.String");
   column1.ColumnName = "ProductColorName";
   table2.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.String");
   column1.ColumnName = "ProductSizeName";
   table2.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.String");
   column1.ColumnName = "LineText";
   table2.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.Decimal");
   column1.ColumnName = "Number";
   table2.Columns.Add(column1);

   column1 = new System.Data.DataColumn();
   column1.DataType = System.Type.GetType("System.String");
   column1.ColumnName = "LUnit";
   table2.Columns.Add(column1);

   dtGProductSet.SetDataBinding(ProductSetDataSet,"ProductSet");
   dtGProductSet.RetrieveStructure();
   ChangeGridFormatProductSet();
   SetColumnColorProductSet();
   HideGridColumnProductSet();
   ChangeColumnCaptionProductSet();
   dtGProductSet.AutoSizeColumns();
   lbNumberItems3.Text=ProductSetDataSet.Tables["ProductSet"].Rows.Count.ToString()+" รายการ";

   //Expire
      System.Data.DataTable table3 = new System.Data.DataTable("Expire");
      // The expiry schema keys each row by Item, SItem and PN, with a quantity, an expiry DateTime
      // and a lot number.
      ExpireDataSet.Tables.Add(table3);

      column1 = new System.Data.DataColumn();
      column1.DataType = System.Type.GetType("System.Int32");
      column1.ColumnName = "Item";
      table3.Columns.Add(column1);

      column1 = new System.Data.DataColumn();
      column1.DataType = System.Type.GetType("System.Int32");
      column1.ColumnName = "SItem";
      table3.Columns.Add(column1);

      column1 = new System.Data.DataColumn();
      column1.DataType = System.Type.GetType("System.Int32");
      column1.ColumnName = "PN";
      table3.Columns.Add(column1);

      column1 = new System.Data.DataColumn();
      column1.DataType = System.Type.GetType("System.Decimal");
      column1.ColumnName = "Number";
      table3.Columns.Add(column1);

      column1 = new System.Data.DataColumn();
      column1.DataType = System.Type.GetType("System.DateTime");
      column1.ColumnName = "Expire";
      table3.Columns.Add(column1);

      column1 = new System.Data.DataColumn();
      column1.DataType = System.Type.GetType("System.String");
      column1.ColumnName = "LotNumber";
      table3.Columns.Add(column1);

      // DataSet.Clone copies only the schema. The grid is bound to ExpireShowDataSet, so rows
      // placed in ExpireDataSet do not appear until they are copied into the clone.
      ExpireShowDataSet=ExpireDataSet.Clone();
      dtGExpire.SetDataBinding(ExpireShowDataSet,"Expire");
      dtGExpire.RetrieveStructure();
      ChangeGridFormatExpire();
      SetColumnColorExpire();
      HideGridColumnExpire();
      ChangeColumnCaptionExpire();
      dtGExpire.AutoSizeColumns();
      lbNumberItems4.Text=ExpireShowDataSet.Tables["Expire"].Rows.Count.ToString()+" รายการ";
   //PayDetail
      System.Data.DataTable table4 = new System.Data.DataTable("PayDetail");
      // Payment detail rows keep a payment type as a string, two DateTime values, an amount and
      // free text.
      PayDetailDataSet.Tables.Add(table4);

      column1 = new System.Data.DataColumn();
      column1.DataType = System.Type.GetType("System.String");
      column1.ColumnName = "PayType";
      table4.Columns.Add(column1);

      column1 = new System.Data.DataColumn();
      column1.DataType = System.Type.GetType("System.DateTime");
      column1.ColumnName = "PayDate";
      table4.Columns.Add(column1);

      column1 = new System.Data.DataColumn();
      column1.DataType = System.Type.GetType("System.DateTime");
      column1.ColumnName = "CTime";
      table4.Columns.Add(column1);

      column1 = new System.Data.DataColumn();
      column1.DataType = System.Type.GetType("System.Decimal");
      column1.ColumnName = "PayMoney";
      table4.Columns.Add(column1);

      column1 = new System.Data.DataColumn();
      column1.DataType = System.Type.GetType("System.String");
      column1.ColumnName = "Detail";
      table4.Columns.Add(column1);

      dtGPayDetail.SetDataBinding(PayDetailDataSet,"PayDetail");
      dtGPayDetail.RetrieveStructure();
      ChangeGridFormatPayDetail();
      SetColumnColorPayDetail();
      HideGridColumnPayDetail();
      ChangeColumnCaptionPayDetail();
      dtGPayDetail.AutoSizeColumns();
      // Like the other counters, this label shows the new, empty table's count, which is 0.
      lbNumberItemsPayDetail.Text=PayDetailDataSet.Tables["PayDetail"].Rows.Count.ToString()+" รายการ";

   //BuySN
      System.Data.DataTable table5 = new System.Data.DataTable("BuySN");
      // Serial rows carry Item, SItem and PN keys, the serial text, and a colour ID with its name.
      BuySNDataSet.Tables.Add(table5);

      column1 = new System.Data.DataColumn();
      column1.DataType = System.Type.GetType("System.Int32");
      column1.ColumnName = "Item";
      table5.Columns.Add(column1);

      column1 = new System.Data.DataColumn();
      column1.DataType = System.Type.GetType("System.Int32");
      column1.ColumnName = "SItem";
      table5.Columns.Add(column1);

      column1 = new System.Data.DataColumn();
      column1.DataType = System.Type.GetType("System.Int32");
      column1.ColumnName = "PN";
      table5.Columns.Add(column1);

      column1 = new System.Data.DataColumn();
      column1.DataType = System.Type.GetType("System.String");
      column1.ColumnName = "SN";
      table5.Columns.Add(column1);

      column1 = new System.Data.DataColumn();
      column1.DataType = System.Type.GetType("System.Int32");
      column1.ColumnName = "ProductColorID";
      table5.Columns.Add(column1);

      column1 = new System.Data.DataColumn();
      column1.DataType = System.Type.GetType("System.String");
      column1.ColumnName = "ProductColorName";
      table5.Columns.Add(column1);

      // Like the expiry grid, the serial grid is bound to a schema-only clone, SNShowDataSet, kept
      // apart from BuySNDataSet.
      SNShowDataSet=BuySNDataSet.Clone();
      dtGSN.SetDataBinding(SNShowDataSet,"BuySN");
      dtGSN.RetrieveStructure();
      ChangeGridFormatSN();
      SetColumnColorSN();
      HideGridColumnSN();
      ChangeColumnCaptionSN();
      dtGSN.AutoSizeColumns();
  }
 }
}

/*
 * Prepares the stock search form when it opens and supplies the small handlers it uses afterwards.
 * The load handler works through its steps in order on one shared connection: fonts, settings, the
 * branch list, the empty print and serial tables, permissions, five lookup combo boxes, and three
 * grids. Each grid is bound to an empty table that only carries its columns. Each database step
 * runs only while bResult is still true, so the first failure keeps its message and skips every
 * later step. After loading, iMode decides whether the form opens maximized with totals or as a
 * narrower picker that can search at once. Key handling, the branch list, table setup and text
 * trimming follow the load handler.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Timers;

namespace ZenviTra
{
public partial class fStock : System.Windows.Forms.Form {

    /// <summary>
    /// Load-time setup for the form; the lookup and schema queries all reuse cnn and cmd, while
    /// GetAllBranch opens a connection of its own.
    /// </summary>
    private void fStock_Load(object sender,System.EventArgs e) {
        // One connection is opened once and closed after the last grid query, so every block below
        // must leave it open.
        SqlConnection cnn = new SqlConnection(myClass.ConnectionString);
        SqlCommand cmd = cnn.CreateCommand();
        SqlDataAdapter da;
        DataRow drEach;
        bool bResult = true;
        string tErrorMessage = "";
        long lDummyLong = 0;
        decimal dDummyDecimal = 0;
        string tDummyString = "";

        // The wait cursor stays until the connection is closed near the end, so it covers every
        // query.
        this.Cursor = Cursors.WaitCursor;

        // Open Connection
        cnn.Open();

        // Prepare Font
        fFontNormal = new Font("AngsanaUPC",16);
        // Fonts are created once per load and kept in fields, together with the three alignments
        // below.
        fFontNormal2 = new Font("AngsanaUPC",14);
        fFontNormalB = new Font("AngsanaUPC",16,System.Drawing.FontStyle.Bold);
        fFontSmall = new Font("AngsanaUPC",12);
        fFontSmallB = new Font("AngsanaUPC",12,System.Drawing.FontStyle.Bold);
        fFontLarge = new Font("AngsanaUPC",25);
        fFontLargeB = new Font("AngsanaUPC",25,System.Drawing.FontStyle.Bold);
        
        // Align And Margin
        sfLeft.Alignment = StringAlignment.Near;
        // Near and Far give left and right alignment in left-to-right text; Center centers it.
        sfRight.Alignment = StringAlignment.Far;
        sfCenter.Alignment = StringAlignment.Center;

        // Store Picture Location Size
        iFX = pbPicture.Location.X;
        // The picture box geometry is captured here, before anything else changes it. For example,
        // a 300 by 200 box gives iFRatio = 300.0 / 200.0 = 1.5; the double casts keep the fraction
        // that integer division would drop.
        iFW = pbPicture.Width;
        iFH = pbPicture.Height;
        iFRatio = (double)iFW / (double)iFH;
        
        // Initialize Show Any Data
        cbVatStatus.SelectedIndex = 0;

        // Index 0 is the no-limit entry, so the loop starts at 1.
        cbLimitSearch.Items.Insert(0,"ไม่จำกัดการค้นหา (Unlimit Search Data)");
        // Entry i shows the count m_lLimitSearch[i] with thousands separators. If
        // m_lMaxArrayLimitSearch is 4, the list holds indexes 0 to 3, and entries 1 to 3 come from
        // the array.
        for (int i = 1;i < myClass.m_lMaxArrayLimitSearch;i++) {
            cbLimitSearch.Items.Insert(i,"แสดงเฉพาะ " + myClass.m_lLimitSearch[i].ToString("#,##0") + " รายการแรก");
        }
        // The stored index must lie inside the range just filled, or setting SelectedIndex throws.
        cbLimitSearch.SelectedIndex = myClass.m_iLimitSearchIndexUse;

        // Set Default
        if (myClass.GetDefaultProperty("OTHER005",out lDummyLong,out dDummyDecimal,out tDummyString) == true) {
            // GetDefaultProperty reports through its return value whether the setting was found;
            // when it is not found, the field keeps its existing value. Only the long output is
            // used for all three settings.
            iCalculateAccurateSumPriceLine = (int)lDummyLong;
        }
        if (myClass.GetDefaultProperty("SELL064",out lDummyLong,out dDummyDecimal,out tDummyString) == true) {
            // iProductPriceID later becomes @ProductPriceID, which picks the ProductPriceD group
            // price rows joined into the stock query.
            iProductPriceID = (int)lDummyLong;
        }
        if (myClass.GetDefaultProperty("STOCK009",out lDummyLong,out dDummyDecimal,out tDummyString) == true) {
            // iStockNumAlertWarning decides how NumAlert is built in the stock query: 0 gives a
            // constant zero column, and 1 adds a join to ProductAlert.
            iStockNumAlertWarning = (int)lDummyLong;
        }

        // Get Branch
        GetAllBranch();

        // Init DataSet
        InitDataSet();

        // Product Barcode Can Search With Any Word Of Barcode
        toolTip1.SetToolTip(tbBarcode,"สามารถระบุส่วนหนึ่งของ Barcode ในการค้นหาได้\nแต่ถ้าหากว่าเป็น Barcode ของหน่วยใหญ่จะต้องระบุให้ครบถึงจะค้นหาได้");

        // Access Level
        if (bResult == true) {
            // Each permission is read once into a field here, and the controls below are switched
            // on from these values.
            m_bCanViewCost = myClass.GetAccessLevelAllow("CanViewCost");
            m_bCanUseProductPrice2 = myClass.GetAccessLevelAllow("UseProductPrice2");
            m_bCanUseProductPrice3 = myClass.GetAccessLevelAllow("UseProductPrice3");
            m_bCanUseProductPrice4 = myClass.GetAccessLevelAllow("UseProductPrice4");
            m_bCanUseProductPrice5 = myClass.GetAccessLevelAllow("UseProductPrice5");
            m_bCanViewMinPrice = myClass.GetAccessLevelAllow("ViewMinPrice");
            m_bCanPrintBarcodeProduct = myClass.GetAccessLevelAllow("PrintBarcodeProduct");
            m_bCanEditProduct = myClass.GetAccessLevelAllow("EditProduct");
            m_bCanViewOtherBranchStock = myClass.GetAccessLevelAllow("ViewOtherBranchStock");
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            m_bCanViewNumStock = myClass.GetAccessLevelAllow("CanViewNumStock");
            // Copy To Clipboard
            if (m_bCanCopyGridDataToClipboard == false) {
                // Copying is turned off, not hidden, when the right is missing.
                ctCopy.Enabled = false;
            }
            // Edit Sell Price
            if (m_bCanEditProduct == true) {
                // Editing sell prices needs the EditProduct right; without it the button is both
                // disabled and hidden.
                btEditSellPrice.Enabled = true;
                btEditSellPrice.Visible = true;
            } else {
                btEditSellPrice.Enabled = false;
                btEditSellPrice.Visible = false;
            }
            // Other Branch
            if (m_bCanViewOtherBranchStock == true) {
                // Without the right to view other branches, the branch box stays locked on the
                // entry GetAllBranch chose earlier.
                cbBranchName.Enabled = true;
            } else {
                cbBranchName.Enabled = false;
            }
        }

        // Category Combo Box
        if (bResult == true) {
            try {
                // Only rows whose Status is NULL are listed, in name order; RTRIM removes the
                // padding from fixed-width names.
                cmd.CommandText = "SELECT Category.ID,RTRIM(Category.Name) AS 'Name' "+
                                  "FROM Category "+
                                  "WHERE Category.Status IS NULL "+
                                  "ORDER BY Category.Name ASC ";
                da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                // Clearing first keeps a repeated fill from adding rows to what is already there.
                CategoryDataSet.Clear();
                da.Fill(CategoryDataSet,"Category");
                da.Dispose();
                // Add Not Specific
                drEach = CategoryDataSet.Tables["Category"].NewRow();
                // A row with ID 0 is inserted at index 0 ahead of the sorted names and is selected
                // below, so a fresh form starts with no category chosen.
                drEach["ID"] = 0;
                drEach["Name"] = tCategoryName;
                CategoryDataSet.Tables["Category"].Rows.InsertAt(drEach,0);
                // ValueMember and DisplayMember are set before DataSource, so the binding uses ID
                // and Name as soon as it starts.
                cbCategory.ValueMember = "ID";
                cbCategory.DisplayMember = "Name";
                cbCategory.DataSource = CategoryDataSet.Tables["Category"];
                cbCategory.SelectedIndex = 0;
            } catch(Exception exc) {
                // Error
                bResult = false;
                // Only the message is kept. Because bResult is now false, the remaining blocks are
                // skipped and the message is shown once the connection is closed.
                tErrorMessage = exc.Message;
            }
        }

        // ProductGroup Combo Box
        if (bResult == true) {
            try {
                // Same pattern as the category list: active rows only, sorted by name, then an ID
                // 0 placeholder at the top.
                cmd.CommandText = "SELECT ProductGroup.ID,RTRIM(ProductGroup.Name) AS 'Name' "+
                                  "FROM ProductGroup "+
                                  "WHERE ProductGroup.Status IS NULL "+
                                  "ORDER BY ProductGroup.Name ASC ";
                da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                ProductGroupDataSet.Clear();
                da.Fill(ProductGroupDataSet,"ProductGroup");
                da.Dispose();
                // Add Not Specific
                drEach = ProductGroupDataSet.Tables["ProductGroup"].NewRow();
                drEach["ID"] = 0;
                drEach["Name"] = tProductGroupName;
                ProductGroupDataSet.Tables["ProductGroup"].Rows.InsertAt(drEach,0);
                cbProductGroup.ValueMember = "ID";
                cbProductGroup.DisplayMember = "Name";
                cbProductGroup.DataSource = ProductGroupDataSet.Tables["ProductGroup"];
                cbProductGroup.SelectedIndex = 0;
            } catch(Exception exc) {
                // Error
                bResult = false;
                tErrorMessage = exc.Message;
            }
        }

        // Brand Combo Box
        if (bResult == true) {
            try {
                // Same load pattern for brands; tBrandName supplies the caption of the ID 0 row.
                cmd.CommandText = "SELECT Brand.ID,RTRIM(Brand.Name) AS 'Name' "+
                                  "FROM Brand "+
                                  "WHERE Brand.Status IS NULL "+
                                  "ORDER BY Brand.Name ASC ";
                da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                BrandDataSet.Clear();
                da.Fill(BrandDataSet,"Brand");
                da.Dispose();
                // Add Not Specific
                drEach = BrandDataSet.Tables["Brand"].NewRow();
                drEach["ID"] = 0;
                drEach["Name"] = tBrandName;
                BrandDataSet.Tables["Brand"].Rows.InsertAt(drEach,0);
                cbBrand.ValueMember = "ID";
                cbBrand.DisplayMember = "Name";
                cbBrand.DataSource = BrandDataSet.Tables["Brand"];
                cbBrand.SelectedIndex = 0;
            } catch(Exception exc) {
                // Error
                bResult = false;
                tErrorMessage = exc.Message;
            }
        }

        // ProductColor Combo Box
        if (bResult == true) {
            try {
                // Same load pattern for colors; the color box is made visible further down only
                // when color and size are enabled.
                cmd.CommandText = "SELECT ProductColor.ID,RTRIM(ProductColor.Name) AS 'Name' "+
                                  "FROM ProductColor "+
                                  "WHERE ProductColor.Status IS NULL "+
                                  "ORDER BY ProductColor.Name ASC ";
                da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                ProductColorDataSet.Clear();
                da.Fill(ProductColorDataSet,"ProductColor");
                da.Dispose();
                // Add Not Specific
                drEach = ProductColorDataSet.Tables["ProductColor"].NewRow();
                drEach["ID"] = 0;
                drEach["Name"] = tProductColorName;
                ProductColorDataSet.Tables["ProductColor"].Rows.InsertAt(drEach,0);
                cbProductColor.ValueMember = "ID";
                cbProductColor.DisplayMember = "Name";
                cbProductColor.DataSource = ProductColorDataSet.Tables["ProductColor"];
                cbProductColor.SelectedIndex = 0;
            } catch(Exception exc) {
                // Error
                bResult = false;
                tErrorMessage = exc.Message;
            }
        }

        // ProductSize Combo Box
        if (bResult == true) {
            try {
                // Same load pattern for sizes; it is shown together with the color box.
                cmd.CommandText = "SELECT ProductSize.ID,RTRIM(ProductSize.Name) AS 'Name' "+
                                  "FROM ProductSize "+
                                  "WHERE ProductSize.Status IS NULL "+
                                  "ORDER BY ProductSize.Name ASC ";
                da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                ProductSizeDataSet.Clear();
                da.Fill(ProductSizeDataSet,"ProductSize");
                da.Dispose();
                // Add Not Specific
                drEach = ProductSizeDataSet.Tables["ProductSize"].NewRow();
                drEach["ID"] = 0;
                drEach["Name"] = tProductSizeName;
                ProductSizeDataSet.Tables["ProductSize"].Rows.InsertAt(drEach,0);
                cbProductSize.ValueMember = "ID";
                cbProductSize.DisplayMember = "Name";
                cbProductSize.DataSource = ProductSizeDataSet.Tables["ProductSize"];
                cbProductSize.SelectedIndex = 0;
            } catch(Exception exc) {
                // Error
                bResult = false;
                tErrorMessage = exc.Message;
            }
        }

        // Stock (Fake Sql)
        if (bResult == true) {
            // This query runs only for its column set. Its WHERE clause is Product.PN = 0, and any
            // rows it returns are cleared, so the grid receives the columns and their types
            // without data.
            cmd.CommandText = "SELECT Top 1 RTRIM(Branch.BranchName) AS 'BranchName',"+
                              "Stock.PN,"+
                              "RTRIM(Product.ProductCode) AS 'ProductCode',"+
                              "RTRIM(Product.Barcode) AS 'Barcode',"+
                              "RTRIM(Product.Name) AS 'Name',"+
                              "RTRIM(ProductColor.Name) AS 'ProductColorName',"+
                              "RTRIM(ProductSize.Name) AS 'ProductSizeName',"+
                              "SUM(Stock.Number) AS 'Number',"+
                              "RTRIM(Product.SUnit) AS 'SUnit',"+
                              "CAST ('' AS [char](100)) AS 'NumberAllUnit',"+
                              "Product.Price1,Product.Price2,Product.Price3,Product.Price4,Product.Price5,Product.MinPrice,Product.NumPrice2,Product.NumPrice3,Product.NumPrice4,Product.NumPrice5,Product.VolumeID,RTRIM(ProductVolume.Name) AS 'ProductVolumeName',"+
                              "ProductPriceD.Price1 AS 'GroupPrice1',ProductPriceD.Price2 AS 'GroupPrice2',ProductPriceD.Price3 AS 'GroupPrice3',ProductPriceD.Price4 AS 'GroupPrice4',ProductPriceD.Price5 AS 'GroupPrice5',ProductPriceD.MinPrice AS 'GroupMinPrice',ProductPriceD.NumPrice2 AS 'GroupNumPrice2',ProductPriceD.NumPrice3 AS 'GroupNumPrice3',ProductPriceD.NumPrice4 AS 'GroupNumPrice4',ProductPriceD.NumPrice5 AS 'GroupNumPrice5',ProductPriceD.VolumeID AS 'ProductPriceVolumeID',RTRIM(ProductPriceVolume.Name) AS 'ProductPriceVolumeName',"+
                              "SUM(Stock.NumberS) AS 'NumberS',"+ // ปรับ Match กับ fStockLine
                              "SUM(Stock.BuyPrice*ABS(Stock.Number))/SUM(ABS(Stock.Number)) AS 'BuyPriceExVat',"+ // ปรับ Match กับ fStockLine
                              "CAST (0 AS money) AS 'LineBuyPriceExVat',"+
                              "SUM(Stock.PercentVat*ABS(Stock.Number))/SUM(ABS(Stock.Number)) AS 'PercentVat',"+ // ปรับ Match กับ fStockLine
                              "SUM(Stock.BuyPrice*(1+(Stock.PercentVat/100))*ABS(Stock.Number))/SUM(ABS(Stock.Number)) AS 'BuyPriceInVat',"+ // ปรับ Match กับ fStockLine
                              "CAST (0 AS money) AS 'LineBuyPriceInVat',"+
                              "CAST (0 AS money) AS 'LineValue',"+
                              "CAST (0 AS money) AS 'LineProfitEstimate',";
            // แสดง Stock ต่ำสุด
            if (iStockNumAlertWarning == 0) {
                // With alerts off, NumAlert is still present as a zero column, so the grid layout
                // stays the same in both settings.
                cmd.CommandText = cmd.CommandText + "CAST (0 AS money) AS 'NumAlert',";
            } else {
                // With alerts on, the value comes from the ProductAlert join added after the price
                // joins.
                cmd.CommandText = cmd.CommandText + "ProductAlert.NumAlert,";
            }
            // The average buy price is weighted by absolute quantity. For rows of 10 at 5 and -4
            // at 8, the result is (10×5 + 4×8) / (10 + 4) = 82 / 14 ≈ 5.86. BuyPriceInVat scales
            // each price by 1 + PercentVat/100 before averaging, so a price of 100 at 7 becomes
            // 107.
            cmd.CommandText = cmd.CommandText + "ProductGroup.CategoryID,RTRIM(Category.Name) AS 'CategoryName',Product.GroupID,RTRIM(ProductGroup.Name) AS 'GroupName',Product.BrandID,RTRIM(Brand.Name) AS 'BrandName',RTRIM(Product.MainSupplier) AS 'MainSupplier',CAST (Product.VatStatus AS BIT) AS 'VatStatus',CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',RTRIM(ProductLocation.Location) AS 'Location',RTRIM(Product.Comment) AS 'Comment',Product.Warranty,CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint',Product.Point,Stock.BranchNumber,RTRIM(Product.PicName) AS 'PicName' "+
                              "FROM Stock "+
                              "LEFT OUTER JOIN Product ON Product.PN = Stock.PN "+
                              "LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID "+
                              "LEFT OUTER JOIN Category ON ProductGroup.CategoryID = Category.ID "+
                              "LEFT OUTER JOIN Brand ON Product.BrandID = Brand.ID "+
                              "LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID "+
                              "LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID "+
                              "LEFT OUTER JOIN Branch ON Branch.BranchNumber = Stock.BranchNumber "+
                              "LEFT OUTER JOIN ProductVolume ON Product.VolumeID = ProductVolume.ID "+
                              "LEFT OUTER JOIN ProductLocation ON ProductLocation.PN = Stock.PN AND " + 
                              " ProductLocation.BranchNumber = Stock.BranchNumber "+
                              "LEFT OUTER JOIN ProductPriceD ON Product.PN = ProductPriceD.PN "+
                              " AND Product.SUnit = ProductPriceD.Unit "+
                              " AND ProductPriceD.ID = @ProductPriceID "+
                              " AND ProductPriceD.Status IS NULL " +
                              " LEFT OUTER JOIN ProductVolume ProductPriceVolume ON ProductPriceD.VolumeID = ProductPriceVolume.ID ";
           // The ProductAlert join is added only in the 1 case, matching the column chosen above.
           if (iStockNumAlertWarning == 1) {
                cmd.CommandText = cmd.CommandText + "LEFT OUTER JOIN ProductAlert ON Stock.PN = ProductAlert.PN " +
                                " AND ProductAlert.BranchNumber = Stock.BranchNumber " +
                                " AND ProductAlert.Status IS NULL ";
           }
           // Every column selected without an aggregate must also appear in GROUP BY. A column
           // added to the select list has to be added here too, and NumAlert is added only when it
           // comes from the join.
           cmd.CommandText = cmd.CommandText + " WHERE Product.PN = 0 " +
                              " GROUP BY Stock.PN,Product.Name,ProductColor.Name,ProductSize.Name,Product.SUnit,Product.Price1,Product.Price2,Product.Price3,Product.Price4,Product.Price5,Product.MinPrice,Product.NumPrice2,Product.NumPrice3,Product.NumPrice4,Product.NumPrice5,Product.VolumeID,ProductVolume.Name,ProductPriceD.Price1,ProductPriceD.Price2,ProductPriceD.Price3,ProductPriceD.Price4,ProductPriceD.Price5,ProductPriceD.MinPrice,ProductPriceD.NumPrice2,ProductPriceD.NumPrice3,ProductPriceD.NumPrice4,ProductPriceD.NumPrice5,ProductPriceD.VolumeID,ProductPriceVolume.Name,";
            if (iStockNumAlertWarning == 1) {
                cmd.CommandText = cmd.CommandText + "ProductAlert.NumAlert,";
            }
            // ProductPriceD is joined twice over: first on product, unit, price group and active
            // status, then to ProductVolume under the alias ProductPriceVolume, so its volume name
            // is kept apart from the product's own volume.
            cmd.CommandText = cmd.CommandText + 
                              "ProductGroup.CategoryID,Category.Name,Product.GroupID,ProductGroup.Name,Product.BrandID,Brand.Name,Product.MainSupplier,Product.VatStatus,Product.AllowDecimal,ProductLocation.Location,Product.Comment,Product.ProductCode,Product.Barcode,Product.Warranty,Product.CancollectPoint,Product.Point,Stock.BranchNumber,Branch.BranchName,Product.PicName";
            // The parameter is added once and stays on cmd; the later queries do not refer to it.
            cmd.Parameters.AddWithValue("@ProductPriceID",iProductPriceID);
                            
            try {
                da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                StockDataSet.Clear();
                // Filling gives the Stock table its columns and types, including the money type of
                // the zero placeholder columns.
                da.Fill(StockDataSet,"Stock");
                da.Dispose();
                // The rows are removed but the columns stay, so the grid opens empty until a
                // search fills it.
                StockDataSet.Tables["Stock"].Rows.Clear();
                this.dtGStock.SetDataBinding(this.StockDataSet, "Stock");
                // RetrieveStructure builds grid columns from the bound table. The helpers after it
                // work on those columns, so they have to run after it, and the saved layout is
                // applied before the format, color, hide and caption changes.
                this.dtGStock.RetrieveStructure();
                LoadGridLayoutStockFromFile();
                ChangeGridFormatStock();
                SetColumnColorStock();
                HideGridColumnStock();
                ChangeColumnCaptionStock();
                this.dtGStock.AutoSizeColumns();
                // The count is zero at this point because the rows were just cleared.
                lbNumberItems.Text = StockDataSet.Tables["Stock"].Rows.Count.ToString() + " รายการ";
            } catch(Exception exc) {
                // Error
                bResult = false;
                tErrorMessage = exc.Message;
            }
        }

        // MoreDetail (Fake Sql)
        if (bResult == true) {
            // A schema-only query for the detail grid. Invoice, BranchNumberFrom and
            // BranchNameFrom are typed empty placeholders, and BuyPriceAV adds VAT to BuyPrice in
            // the same way as the stock query.
            cmd.CommandText = "SELECT Top 1 Stock.BillType,Stock.BillNumber,RTRIM(CAST('' AS char(20))) AS 'Invoice',Stock.Number,Stock.BuyPrice AS 'BuyPriceBV',Stock.PercentVat,Stock.BuyPrice*(1+(Stock.PercentVat/100)) AS 'BuyPriceAV',CAST(0 AS int) AS 'BranchNumberFrom',RTRIM(CAST('' AS char(100))) AS 'BranchNameFrom',Stock.CanUseTime "+
                              " FROM Stock";
            try {
                da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                MoreDetailDataSet.Clear();
                da.Fill(MoreDetailDataSet,"MoreDetail");
                da.Dispose();
                // As with the stock grid, clearing the rows keeps the column set and leaves the
                // detail grid empty.
                MoreDetailDataSet.Tables["MoreDetail"].Rows.Clear();
                this.dtGMoreDetail.SetDataBinding(this.MoreDetailDataSet, "MoreDetail");
                this.dtGMoreDetail.RetrieveStructure();
                ChangeGridFormatMoreDetail();
                SetColumnColorMoreDetail();
                HideGridColumnMoreDetail();
                ChangeColumnCaptionMoreDetail();
                this.dtGMoreDetail.AutoSizeColumns();
                lbNumberItems2.Text = MoreDetailDataSet.Tables["MoreDetail"].Rows.Count.ToString() + " รายการ";
            } catch(Exception exc) {
                // Error
                bResult = false;
                tErrorMessage = exc.Message;
            }
        }
        
        // StockExpire
        if (bResult == true) {
            // The expiry grid gets its Number, Expire and LotNumber columns the same way: one row
            // is read for its schema and then removed.
            cmd.CommandText = "SELECT Top 1 StockExpire.Number,StockExpire.Expire,RTRIM(StockExpire.LotNumber) AS 'LotNumber' FROM StockExpire";
            try {
                da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                StockExpireDataSet.Clear();
                da.Fill(StockExpireDataSet,"StockExpire");
                da.Dispose();
                StockExpireDataSet.Tables["StockExpire"].Rows.Clear();
                this.dtGExpire.SetDataBinding(this.StockExpireDataSet, "StockExpire");
                this.dtGExpire.RetrieveStructure();
                ChangeGridFormatStockExpire();
                SetColumnColorStockExpire();
                HideGridColumnStockExpire();
                ChangeColumnCaptionStockExpire();
                this.dtGExpire.AutoSizeColumns();
                lbNumberItemsExpire.Text = StockExpireDataSet.Tables["StockExpire"].Rows.Count.ToString() + " รายการ";
            } catch(Exception exc) {
                // Error
                bResult = false;
                tErrorMessage = exc.Message;
            }
        }
        
        // Close Connection
        cnn.Close();

        // Clear Cursor
        this.Cursor = Cursors.Default;

        // UI switches are applied only after every query has succeeded; otherwise the error branch
        // shows the message and closes the form.
        if (bResult == true) {
            // Can Use Product Picture
            if (myClass.bCanUseProductPicture == false) {
                pbPicture.Visible = false;
            }

            // Can Use Serial
            btViewSN.Enabled = false;
            // The serial and search buttons are hidden first and shown again below only when
            // allowed, so their designer state never leaks through.
            btViewSN.Visible = false;

            // Search Button
            btSearch.Enabled = false;
            // Search stays hidden until the option checks finish, and is then shown again.
            btSearch.Visible = false;
                        
            // Can Use Serial
            if (myClass.bCanUseSerial == true) {
                btViewSN.Enabled = true;
                btViewSN.Visible = true;
            }

            // Print Barcode
            if (myClass.bCanUsePrintBarcodeProduct == true) {
                // The print barcode button needs both the product option and the user's right; the
                // right check below can hide it again after the option check has shown it.
                btPrintBarcodeProduct.Visible = true;
            } else {
                btPrintBarcodeProduct.Visible = false;
            }
            // Without the print barcode right, the button stays hidden whatever the option says.
            if (m_bCanPrintBarcodeProduct == false) {
                btPrintBarcodeProduct.Visible = false;
            }

            // Product Color And Size
            if (myClass.bCanUseProductColorAndSize == true) {
                // Color and size controls are only ever shown here, never hidden, so when the
                // option is off they keep their designer visibility.
                lbProductColor.Visible = true;
                cbProductColor.Visible = true;
                lbProductSize.Visible = true;
                cbProductSize.Visible = true;
            }
            btSearch.Visible = true;
            btSearch.Enabled = true;

            // Mode 0 is the full stock view with totals. Any other mode is the product picker used
            // from other screens.
            if (iMode == 0) {
                // Total Group Row
                this.dtGStock.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
                // The Sum aggregate and total row apply to quantity and the two line cost columns
                // only, formatted with the shared decimal-place pattern.
                this.dtGStock.RootTable.Columns["Number"].AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                this.dtGStock.RootTable.Columns["Number"].TotalFormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                this.dtGStock.RootTable.Columns["LineBuyPriceExVat"].AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                this.dtGStock.RootTable.Columns["LineBuyPriceExVat"].TotalFormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                this.dtGStock.RootTable.Columns["LineBuyPriceInVat"].AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                this.dtGStock.RootTable.Columns["LineBuyPriceInVat"].TotalFormatString = myClass.GetDecimalPlacesFormatStringWithComma();
            } else {
                // Select Stock
                // Resize Form
                int iWidth = Screen.PrimaryScreen.WorkingArea.Width;
                // The picker takes the right 60 percent of the primary working area. For a width
                // of 1920 it starts at x = 768 with width 1152, one pixel from the top, at full
                // working height.
                int iHeight = Screen.PrimaryScreen.WorkingArea.Height;
                this.Text = "Select Product In Stock ( เลือกสินค้าในคลังสินค้า )";
                // (int)(iWidth * 0.40) is used for both the left edge and the width, so the right
                // edge lands exactly on the screen width.
                this.SetBounds((int)(iWidth * 0.40),1,iWidth - (int)(iWidth * 0.40),iHeight);
                // Show OK Button
                btOK.Visible = true;

                // Disable Select Branch
                cbBranchName.Enabled = false;

                // Hide Print Barcode
                btPrintBarcodeProduct.Visible = false;

                // Hide GroupBy (Not Daily)
                dtGStock.GroupByBoxVisible = false;
                // The freed space goes to the sum label: it moves to the checkbox's left edge and
                // grows by the checkbox's width.
                cbExpandGroup.Visible = false;
                lbSumDetail.Left = cbExpandGroup.Left;
                lbSumDetail.Width = lbSumDetail.Width + cbExpandGroup.Width;

                // Used With Other Program
                btPrint.Visible = false;
                btPrintBarcodeProduct.Visible = false;
                btGroupView.Visible = false;

                // Auto Search
                if (iMode == 4 || iMode == 5 || iMode == 9) {
                    // Modes 4, 5 and 9 run the search at once on open; in ProcessCmdKey these same
                    // modes also close after OKClick.
                    btSearchClick();
                }
            }
        } else {
            // Error
            MessageBox.Show(tErrorMessage,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
            // Close does not end this method, so the maximize check and the flag reset below still
            // run.
            this.Close();
        }

        // Maximium Box
        if (iMode == 0) {
            // Only the full stock view is maximized; picker modes keep the bounds set above.
            this.WindowState = FormWindowState.Maximized;
        }

        // Clear OnLoad
        m_bOnload = false;
        // The load flags change only after all combo selections above have been made, so their
        // SelectedIndex settings happened while loading was still in progress.
        m_bDocbCategorySelectedIndexChanged = true;
        m_bDocbProductGroupSelectedIndexChanged = true;
    }
    
    /// <summary>
    /// Escape always closes the form. Enter is taken over only while the stock grid has focus;
    /// every other key goes to the base handling.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
        // The key is read from the message's WParam and compared with the Keys values.
        if (msg.WParam.ToInt32() == (int)Keys.Escape) {
            // Form Close
            this.Close();
            return true;
        } else {
            // Enter on other controls falls through to the base class, so text boxes and buttons
            // keep their normal Enter behavior.
            if (msg.WParam.ToInt32() == (int)Keys.Enter) {
                if (dtGStock.Focused == true) {
                    // In mode 0, Enter on the grid is consumed without any action; in picker modes
                    // it confirms the current row through OKClick.
                    if (iMode > 0) {
                        OKClick();
                        // Modes 4, 5 and 9 close after a pick. Other picker modes stay open and
                        // move focus back to the name box, with its text selected, for the next
                        // search.
                        if (iMode == 4 || iMode == 5 || iMode == 9) {
                            this.Close();
                        } else {
                            // Reset Product Name
                            tbName.Focus();
                            tbName.SelectAll();
                        }
                    }
                    // Returning true stops the grid from also handling Enter.
                    return true;
                }
            }
        }
        // Keys not handled above go to the base handling.
        return base.ProcessCmdKey(ref msg, keyData);
    }

    // Get All
    private void GetAllBranch() {
        // i tracks the insert position, so each item's index matches the selection check below.
        int i = 0;
        // This method runs while the load handler's connection is already open, but it uses a
        // separate connection that it closes itself.
        SqlConnection cnn = new SqlConnection(myClass.ConnectionString);
        SqlCommand cmd = cnn.CreateCommand();
        // Open Connection
        cnn.Open();
        // Branches come in number order, so the list order follows BranchNumber.
        cmd.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
        SqlDataReader dr = cmd.ExecuteReader();
        // All Branch Not Specifiy
        cbBranchName.Items.Insert(i,"ทุกสาขา");
        // Index 0 holds the catch-all entry, so real branches start at 1.
        i = i + 1;
        while (dr.Read()) {
            // Each item reads "number - name", with trailing padding trimmed from the name.
            cbBranchName.Items.Insert(i,dr.GetInt32(0).ToString() + " - " + dr.GetString(1).TrimEnd());
            // The current branch becomes the selection. If none matches, this method leaves
            // SelectedIndex unchanged.
            if (dr.GetInt32(0) == myClass.BranchNumber) {
                cbBranchName.SelectedIndex = i;
            }
            i = i + 1;
        }
        // Close Reader
        dr.Close();
        // Close Connection
        cnn.Close();
    }
    /// <summary>
    /// Builds the empty in-memory tables for printing and serials. Tables.Add throws on a duplicate
    /// table name, so this may run only once per DataSet instance; the load handler calls it once.
    /// </summary>
    private void InitDataSet() {
        //
        // For Print
        //

        // StockDataTable
        //  Item              As String
        //  ProductName       As String
        //  Number            As String
        //  Unit              As String
        //  NumberAllUnit     As String 
        //  SellPrice1        As String
        //  SellPrice2        As String
        //  SellPrice3        As String
        //  SellPrice4        As String
        //  SellPrice5        As String
        //  MinPrice          As String
        //  BuyPriceExVat     As String
        //  LineBuyPriceExVat As String
        //  BuyPriceInVat     As String
        //  LineBuyPriceInVat As String

        // Add Table
        DataTable tb = new DataTable("Print");
        // Except for the Int32 LineType column, every Print column is a string, so values go in
        // already formatted. The table also has BranchName, ProductCode, Barcode, color and size
        // columns that the listing above leaves out.
        PrintDataSet.Tables.Add(tb);
        // LineType
        DataColumn dc;
        dc = new DataColumn();
        // Type.GetType with a full system type name returns the runtime type used as the column's
        // data type.
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "LineType";
        tb.Columns.Add(dc);
        // Item
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Item";
        tb.Columns.Add(dc);
        // BranchName
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "BranchName";
        tb.Columns.Add(dc);
        // ProductCode
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ProductCode";
        tb.Columns.Add(dc);
        // Barcode
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Barcode";
        tb.Columns.Add(dc);
        // ProductName
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ProductName";
        tb.Columns.Add(dc);
        // Color
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ProductColorName";
        tb.Columns.Add(dc);
        // Size
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ProductSizeName";
        tb.Columns.Add(dc);
        // Number
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Number";
        tb.Columns.Add(dc);
        // Unit
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Unit";
        tb.Columns.Add(dc);
        // NumberAllUnit
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "NumberAllUnit";
        tb.Columns.Add(dc);
        // SellPrice1
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "SellPrice1";
        tb.Columns.Add(dc);
        // SellPrice2
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "SellPrice2";
        tb.Columns.Add(dc);
        // SellPrice3
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "SellPrice3";
        tb.Columns.Add(dc);
        // SellPrice4
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "SellPrice4";
        tb.Columns.Add(dc);
        // SellPrice5
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "SellPrice5";
        tb.Columns.Add(dc);
        // MinPrice
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "MinPrice";
        tb.Columns.Add(dc);
        // BuyPriceExVat
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "BuyPriceExVat";
        tb.Columns.Add(dc);
        // LineBuyPriceExVat
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "LineBuyPriceExVat";
        tb.Columns.Add(dc);
        // BuyPriceInVat
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "BuyPriceInVat";
        tb.Columns.Add(dc);
        // LineBuyPriceInVat
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "LineBuyPriceInVat";
        tb.Columns.Add(dc);

        //
        // StockSerial
        //  BranchNumber As Int32
        //  PN As Int32
        //  SN As String
        //

        // Add Table
        tb = new DataTable("StockSerial");
        // StockSerial holds serial numbers keyed by branch number and PN, and starts with no rows.
        StockSerialDataSet.Tables.Add(tb);
        // BranchNumber
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "BranchNumber";
        tb.Columns.Add(dc);
        // PN
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "PN";
        tb.Columns.Add(dc);
        // SN
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "SN";
        tb.Columns.Add(dc);
    }
    
    /// <summary>
    /// Cancel just closes the form.
    /// </summary>
    private void btCancel_Click(object sender, System.EventArgs e) {
        this.Close();
    }

    private void btSearch_Click(object sender,System.EventArgs e) {
        // The button and the auto-search in modes 4, 5 and 9 share one search routine.
        btSearchClick();
    }

    /// <summary>
    /// Only trailing whitespace is removed, and the trimmed text is written back into the boxes, so
    /// the user sees the cleaned value. Leading spaces stay.
    /// </summary>
    private void MakeTrueValue() {
        // Product Code
        tbProductCode.Text = tbProductCode.Text.TrimEnd();
        // Barcode
        tbBarcode.Text = tbBarcode.Text.TrimEnd();
        // Comment
        tbComment.Text = tbComment.Text.TrimEnd();
        // MainSupplier
        tbMainSupplier.Text = tbMainSupplier.Text.TrimEnd();
    }

}
}

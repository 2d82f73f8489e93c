/*
 * Prepares the product form when it loads. It builds fonts and text alignments, fills the status,
 * limit-search and lookup combo boxes from the form's language data and the database, and reads
 * default settings and access rights. It then shows, hides or moves controls to match those
 * settings and the value of iMode. One SqlConnection and one SqlCommand serve every query, and
 * each database step runs only while bOK is still true, so the first failing lookup or product
 * step skips the rest and ends in an error box and Close(). The product, unit and joined-barcode
 * grids are bound to tables that hold only column structure: they are fetched with SELECT TOP 1
 * and then emptied.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Net.NetworkInformation;

namespace ZenviTra
{
	public partial class fProduct : System.Windows.Forms.Form
	{
		/// <summary>
		/// Load handler for the form; everything here runs once, before the user can interact, and
		/// the order of the regions matters because later regions read flags and fields set by
		/// earlier ones.
		/// </summary>
		private void fProduct_Load(object sender,System.EventArgs e)
		{
            // The connection is opened once, shared by every query below through the single
            // SqlComm, and closed only after the last query; an exception thrown outside the try
            // blocks, such as by Open itself, leaves the handler before that Close.
            SqlConnection SqlConn = new SqlConnection(myClass.ConnectionString);
            SqlCommand SqlComm = SqlConn.CreateCommand();
            // SqlDa is created anew for each query and disposed right after its Fill, while drNew
            // holds the synthetic first row added to each lookup table.
            SqlDataAdapter SqlDa;
            DataRow drNew;
            // bOK gates every later database region and the final layout step; strError keeps the
            // message of the step that failed so it can be shown once at the end.
            bool bOK = true;
            String strError = "";
            // lD, dD and strP receive the three outputs of each GetDefaultProperty call; only lD
            // is read in this handler.
            long lD;
            Decimal dD;
            String strP;
            // InitFormLanguage runs before every GetObjectFromFormLangDataSet lookup below.
            InitFormLanguage();
            // The wait cursor stays up through all the queries and is restored right after the
            // connection closes, whether or not a step failed.
            this.Cursor = Cursors.WaitCursor;
            SqlConn.Open();
            // Fonts are kept in fields for later drawing, in four point sizes: 16 and 14 for
            // normal text, 12 for small and 25 for large, with bold variants of 16, 12 and 25.
            fFontNormal = new Font("AngsanaUPC", 16);
            fFontNormal2 = new Font("AngsanaUPC", 14);
            fFontNormalB = new Font("AngsanaUPC", 16, FontStyle.Bold);
            fFontSmall = new Font("AngsanaUPC", 12);
            fFontSmallB = new Font("AngsanaUPC", 12, FontStyle.Bold);
            fFontLarge = new Font("AngsanaUPC", 25);
            fFontLargeB = new Font("AngsanaUPC", 25, FontStyle.Bold);
            // Near and Far place text at the start and end of the layout rectangle, which for
            // left-to-right text means left and right.
            sfLeft.Alignment = StringAlignment.Near;
            sfRight.Alignment = StringAlignment.Far;
            sfCenter.Alignment = StringAlignment.Center;
            //
            InitPrintDataSet();
            //
            iFX = pbPicture.Location.X;
            // iFW and iFH record the picture box's designed size before any layout change. For a
            // box 200 wide and 150 high, iFRatio is 200 / 150 = 1.333.
            iFW = pbPicture.Width;
            iFH = pbPicture.Height;
            // Both operands are cast to double so the division keeps its fraction; integer
            // division would give 1 in the example above.
            iFRatio = (double)iFW / (double)iFH;
            //
            #region "Status"
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllStatus", out m_strFormLangObjectText, out m_fFormLangFont);
            // The status combo holds exactly three entries, inserted at fixed positions 0, 1 and
            // 2, so code that reads SelectedIndex depends on this order.
            cbStatus.Items.Insert(0, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tStatusNormal", out m_strFormLangObjectText, out m_fFormLangFont);
            cbStatus.Items.Insert(1, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tStatusCancel", out m_strFormLangObjectText, out m_fFormLangFont);
            cbStatus.Items.Insert(2, m_strFormLangObjectText);
            // Index 1 is the tStatusNormal entry, so the form starts filtered to that status
            // rather than to all statuses.
            cbStatus.SelectedIndex = 1;
            #endregion
            //
            #region "ToolTip"
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.tbBarcode", out m_strFormLangObjectText, out m_fFormLangFont);
            // Tooltips are looked up with the message object type rather than the text type used
            // for the combo entries; the font output of each lookup is ignored.
            toolTip1.SetToolTip(this.tbBarcode, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.cbShowLastBuyPrice", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(this.cbShowLastBuyPrice, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.tbMainSupplier", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(this.tbMainSupplier, m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btProductVolume", out m_strFormLangObjectText, out m_fFormLangFont);
            toolTip1.SetToolTip(this.btProductVolume, m_strFormLangObjectText);
            #endregion
            //
            #region "Limit Search"
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tNolimitSearch", out m_strFormLangObjectText, out m_fFormLangFont);
            // Index 0 of the limit-search combo is always the no-limit text, in both online and
            // offline mode.
            cbLimitSearch.Items.Insert(0, m_strFormLangObjectText);
            if (!myClass.m_bOffLineMode)
            {
                // The loop starts at 1 because position 0 is already taken, so m_lLimitSearch[0]
                // is never shown; with m_lMaxArrayLimitSearch equal to 4 the combo ends with four
                // entries, at indexes 0 through 3.
                for (int li = 1; li < myClass.m_lMaxArrayLimitSearch; li++)
                {
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tShowOnly", out m_strFormLangObjectText, out m_fFormLangFont);
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tFirstList", out m_strFormLangObjectText2, out m_fFormLangFont);
                    // Each entry joins two language texts around the limit formatted with "#,##0",
                    // so a limit of 5000 appears as "5,000" between them. Both lookups return the
                    // same text on every pass.
                    cbLimitSearch.Items.Insert(li, m_strFormLangObjectText + " " + myClass.m_lLimitSearch[li].ToString("#,##0") + " " + m_strFormLangObjectText2);
                }
                // The stored index must lie between 0 and the number of entries minus one, or
                // setting SelectedIndex throws.
                cbLimitSearch.SelectedIndex = myClass.m_iLimitSearchIndexUse;
            }
            else
            {
                // In offline mode only the no-limit entry exists, so index 0 is the only valid
                // choice.
                cbLimitSearch.SelectedIndex = 0;
            }
            #endregion
            //
            #region "Default"
            if (myClass.GetDefaultProperty("PRODUCT002", out lD, out dD, out strP))
            {
                iProductCommentMultiLine = (int)lD;
            }
            //
            if (myClass.GetDefaultProperty("PRODUCT003", out lD, out dD, out strP))
            {
                iProductShowNumStock = (int)lD;
            }
            //
            if (myClass.GetDefaultProperty("OTHER005", out lD, out dD, out strP))
            {
                iCalculateAccurateSumPriceLine = (int)lD;
            }
            //
            if (myClass.GetDefaultProperty("SELL064", out lD, out dD, out strP))
            {
                // iProductPriceID chosen here selects which ProductPriceD rows the product and
                // unit queries join as group prices, so it must be set before those queries are
                // built.
                iProductPriceID = (int)lD;
            }
            //
            if (myClass.m_bOffLineMode)
            {
                iProductShowNumStock = 0;
            }
            #endregion
            //
            #region "Access Level"
            m_bCanAddProduct = myClass.GetAccessLevelAllow("AddProduct");
            m_bCanEditProduct = myClass.GetAccessLevelAllow("EditProduct");
            m_bCanCancelProduct = myClass.GetAccessLevelAllow("CancelProduct");
            m_bCanManageProductUnit = myClass.GetAccessLevelAllow("ManageProductUnit");
            m_bCanUseProductPrice2 = myClass.GetAccessLevelAllow("UseProductPrice2");
            m_bCanUseProductPrice3 = myClass.GetAccessLevelAllow("UseProductPrice3");
            m_bCanUseProductPrice4 = myClass.GetAccessLevelAllow("UseProductPrice4");
            m_bCanUseProductPrice5 = myClass.GetAccessLevelAllow("UseProductPrice5");
            m_bCanViewMinPrice = myClass.GetAccessLevelAllow("ViewMinPrice");
            m_bCanViewStandardCost = myClass.GetAccessLevelAllow("ViewStandardCost");
            m_bCanEditProductPrice = myClass.GetAccessLevelAllow("EditProductPrice");
            m_bCanViewProductLastBuyPrice = myClass.GetAccessLevelAllow("ReportProductLastBuyPrice");
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            m_bCanManageProductGroupPrice = myClass.GetAccessLevelAllow("ManageProductGroupPrice");
            m_bCanViewNumStock = myClass.GetAccessLevelAllow("CanViewNumStock");
            m_bCanProductVolume = myClass.GetAccessLevelAllow("ProductVolume");
            m_bCanSetProductRawMaterial = myClass.GetAccessLevelAllow("SetProductRawMaterial");
            m_bCanUploadPicturetoWebsite = myClass.GetAccessLevelAllow("UploadPicturetoWebsite");
            if (!m_bCanCopyGridDataToClipboard)
            {
                // ctCopy is the only control disabled directly from a permission flag at this
                // point; every other flag is applied after the queries.
                ctCopy.Enabled = false;
            }
            // Offline mode clears nine flags that allow adding, editing, cancelling or managing
            // data. The four price-level flags, ViewMinPrice, ViewStandardCost,
            // CopyGridDataToClipboard, CanViewNumStock and SetProductRawMaterial keep the values
            // just read.
            if (myClass.m_bOffLineMode)
            {
                m_bCanAddProduct = false;
                m_bCanEditProduct = false;
                m_bCanCancelProduct = false;
                m_bCanManageProductUnit = false;
                m_bCanEditProductPrice = false;
                m_bCanViewProductLastBuyPrice = false;
                m_bCanManageProductGroupPrice = false;
                m_bCanProductVolume = false;
                m_bCanUploadPicturetoWebsite = false;
            }
            #endregion
            //
            #region "Use/Not Use Barcode Product, ตารางและฟิลด์ของบาร์โค๊ด"
            if (myClass.bCanUseBarcodeProduct)
            {
                // The joined-barcode label, count, grid and its two buttons are made visible
                // together only when barcode products are enabled.
                lbJoinBarcode.Visible = true;
                lbNumberItems3.Visible = true;
                dtGJoinBarcode.Visible = true;
                btAddJoinBarcode.Visible = true;
                btDeleteJoinBarcode.Visible = true;
            }
            else //ไม่ใช้งาน
            {
                // When the barcode panel stays hidden, its grid's right edge is used as the
                // anchor. With dtGJoinBarcode.Right at 900 and lbNumberItems 100 wide, the label
                // moves to 800, and a product grid starting at 10 is widened to 890 to take the
                // empty space.
                lbNumberItems.Left = dtGJoinBarcode.Right - lbNumberItems.Width;
                dtGProduct.Width = dtGJoinBarcode.Right - dtGProduct.Left;
                btSearch.Left = dtGJoinBarcode.Right - btSearch.Width;
            }
            #endregion
            //
            #region "Use/Not Use ProductColor, ProductSize"
            if (myClass.bCanUseProductColorAndSize)
            {
                // The color and size filters are made visible together, and only when the
                // color-and-size feature is on.
                lbProductColor.Visible = true;
                cbProductColor.Visible = true;
                lbProductSize.Visible = true;
                cbProductSize.Visible = true;
            }
            else //ไม่ใช้งาน
            {
                // Without color and size, the limit-search label and combo move into the color
                // controls' slot, and the last-buy-price checkbox is placed 3 pixels to the right
                // of the moved combo.
                lbLimitSearch.Left = lbProductColor.Left;
                cbLimitSearch.Left = cbProductColor.Left;
                cbShowLastBuyPrice.Left = cbLimitSearch.Right + 3;
            }
            #endregion
            //ปุ่มอัพโหลดรูปภาพ
            if (!myClass.bCanUseRestaurant)
            {
                // btUploadPictures is hidden unless the restaurant feature is on; edit modes hide
                // it again further down.
                btUploadPictures.Visible = false;
            }
            //
            #region "CategoryDataSet"
            if (bOK)
            {
                // Each lookup region follows one pattern: query the rows whose Status is NULL,
                // sorted by name, add a synthetic first row with ID 0 holding the "all" text, and
                // bind the combo to the table.
                try
                {
                    // The first line assigns CommandText with = so the previous query is replaced,
                    // and each later line appends with +=; this is how one SqlCommand is reused
                    // for every query.
                    SqlComm.CommandText = "SELECT Category.ID,RTRIM(Category.Name) AS 'Name' ";
                    SqlComm.CommandText += "FROM Category ";
                    SqlComm.CommandText += "WHERE Category.Status IS NULL ";
                    SqlComm.CommandText += "ORDER BY Category.Name ";
                    SqlComm.CommandText += "ASC ";
                    SqlDa = new SqlDataAdapter();
                    SqlDa.SelectCommand = SqlComm;
                    // Clearing the DataSet before Fill keeps rows from piling up if this code runs
                    // again on the same DataSet.
                    CategoryDataSet.Clear();
                    SqlDa.Fill(CategoryDataSet, "Category");
                    SqlDa.Dispose();
                    // The synthetic row is inserted at position 0, so combo index 0 means all
                    // categories and carries the value 0, which no fetched row is expected to use.
                    drNew = CategoryDataSet.Tables["Category"].NewRow();
                    drNew["ID"] = 0;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllCategory", out m_strFormLangObjectText, out m_fFormLangFont);
                    drNew["Name"] = m_strFormLangObjectText;
                    CategoryDataSet.Tables["Category"].Rows.InsertAt(drNew, 0);
                    cbCategory.ValueMember = "ID";
                    cbCategory.DisplayMember = "Name";
                    cbCategory.DataSource = CategoryDataSet.Tables["Category"];
                    // Selecting index 0 starts the filter on the synthetic all-categories row.
                    cbCategory.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    // Setting bOK to false skips every later database region and routes the end of
                    // the handler to the error box and Close().
                    bOK = false;
                    strError = ex.Message;
                }
            }
            #endregion
            //
            #region "ProductGroupDataSet"
            if (bOK)
            {
                try
                {
                    // Same lookup pattern as categories, for product groups, with the
                    // tAllProductGroup text as its ID 0 row.
                    SqlComm.CommandText = "SELECT ProductGroup.ID,RTRIM(ProductGroup.Name) AS 'Name' ";
                    SqlComm.CommandText += "FROM ProductGroup ";
                    SqlComm.CommandText += "WHERE ProductGroup.Status IS NULL ";
                    SqlComm.CommandText += "ORDER BY ProductGroup.Name ";
                    SqlComm.CommandText += "ASC ";
                    SqlDa = new SqlDataAdapter();
                    SqlDa.SelectCommand = SqlComm;
                    ProductGroupDataSet.Clear();
                    SqlDa.Fill(ProductGroupDataSet, "ProductGroup");
                    SqlDa.Dispose();
                    drNew = ProductGroupDataSet.Tables["ProductGroup"].NewRow();
                    drNew["ID"] = 0;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductGroup", out m_strFormLangObjectText, out m_fFormLangFont);
                    drNew["Name"] = m_strFormLangObjectText;
                    ProductGroupDataSet.Tables["ProductGroup"].Rows.InsertAt(drNew, 0);
                    cbProductGroup.ValueMember = "ID";
                    cbProductGroup.DisplayMember = "Name";
                    cbProductGroup.DataSource = ProductGroupDataSet.Tables["ProductGroup"];
                    cbProductGroup.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    bOK = false;
                    strError = ex.Message;
                }
            }
            #endregion
            //
            #region "BrandDataSet"
            if (bOK)
            {
                try
                {
                    // Same lookup pattern, for brands.
                    SqlComm.CommandText = "SELECT Brand.ID,RTRIM(Brand.Name) AS 'Name' ";
                    SqlComm.CommandText += "FROM Brand ";
                    SqlComm.CommandText += "WHERE Brand.Status IS NULL ";
                    SqlComm.CommandText += "ORDER BY Brand.Name ";
                    SqlComm.CommandText += "ASC ";
                    SqlDa = new SqlDataAdapter();
                    SqlDa.SelectCommand = SqlComm;
                    BrandDataSet.Clear();
                    SqlDa.Fill(BrandDataSet, "Brand");
                    SqlDa.Dispose();
                    drNew = BrandDataSet.Tables["Brand"].NewRow();
                    drNew["ID"] = 0;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllBrand", out m_strFormLangObjectText, out m_fFormLangFont);
                    drNew["Name"] = m_strFormLangObjectText;
                    BrandDataSet.Tables["Brand"].Rows.InsertAt(drNew, 0);
                    cbBrand.ValueMember = "ID";
                    cbBrand.DisplayMember = "Name";
                    cbBrand.DataSource = BrandDataSet.Tables["Brand"];
                    cbBrand.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    bOK = false;
                    strError = ex.Message;
                }
            }
            #endregion
            //
            #region "ProductColorDataSet"
            if (bOK)
            {
                try
                {
                    // Colors and sizes are loaded even when their combos stay hidden because the
                    // color-and-size feature is off.
                    SqlComm.CommandText = "SELECT ProductColor.ID,RTRIM(ProductColor.Name) AS 'Name' ";
                    SqlComm.CommandText += "FROM ProductColor ";
                    SqlComm.CommandText += "WHERE ProductColor.Status IS NULL ";
                    SqlComm.CommandText += "ORDER BY ProductColor.Name ";
                    SqlComm.CommandText += "ASC ";
                    SqlDa = new SqlDataAdapter();
                    SqlDa.SelectCommand = SqlComm;
                    ProductColorDataSet.Clear();
                    SqlDa.Fill(ProductColorDataSet, "ProductColor");
                    SqlDa.Dispose();
                    drNew = ProductColorDataSet.Tables["ProductColor"].NewRow();
                    drNew["ID"] = 0;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductColor", out m_strFormLangObjectText, out m_fFormLangFont);
                    drNew["Name"] = m_strFormLangObjectText;
                    ProductColorDataSet.Tables["ProductColor"].Rows.InsertAt(drNew, 0);
                    cbProductColor.ValueMember = "ID";
                    cbProductColor.DisplayMember = "Name";
                    cbProductColor.DataSource = ProductColorDataSet.Tables["ProductColor"];
                    cbProductColor.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    bOK = false;
                    strError = ex.Message;
                }
            }
            #endregion
            //
            #region "ProductSizeDataSet"
            if (bOK)
            {
                try
                {
                    // Same lookup pattern, for sizes; this is the last lookup and the last region
                    // whose failure clears bOK before the grid regions.
                    SqlComm.CommandText = "SELECT ProductSize.ID,RTRIM(ProductSize.Name) AS 'Name' ";
                    SqlComm.CommandText += "FROM ProductSize ";
                    SqlComm.CommandText += "WHERE ProductSize.Status IS NULL ";
                    SqlComm.CommandText += "ORDER BY ProductSize.Name ";
                    SqlComm.CommandText += "ASC ";
                    SqlDa = new SqlDataAdapter();
                    SqlDa.SelectCommand = SqlComm;
                    ProductSizeDataSet.Clear();
                    SqlDa.Fill(ProductSizeDataSet, "ProductSize");
                    SqlDa.Dispose();
                    drNew = ProductSizeDataSet.Tables["ProductSize"].NewRow();
                    drNew["ID"] = 0;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductSize", out m_strFormLangObjectText, out m_fFormLangFont);
                    drNew["Name"] = m_strFormLangObjectText;
                    ProductSizeDataSet.Tables["ProductSize"].Rows.InsertAt(drNew, 0);
                    cbProductSize.ValueMember = "ID";
                    cbProductSize.DisplayMember = "Name";
                    cbProductSize.DataSource = ProductSizeDataSet.Tables["ProductSize"];
                    cbProductSize.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    bOK = false;
                    strError = ex.Message;
                }
            }
            #endregion
            //
            #region "ProductDataSet"
            if (bOK)
            {
                // This query only gives the product grid its columns. NumStock, LastBuyPriceBV and
                // LastBuyPriceAV are constant zero money columns, so the grid has those columns
                // even though no stock or purchase data is read here.
                SqlComm.CommandText = "SELECT TOP 1 Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',Product.ColorID,RTRIM(ProductColor.Name) AS 'ProductColorName',Product.SizeID,RTRIM(ProductSize.Name) AS 'ProductSizeName',CAST (0 AS money) AS 'NumStock',";
                SqlComm.CommandText += "Product.Price1,Product.Price2,Product.Price3,Product.Price4,Product.Price5,Product.MinPrice,Product.StandardCost,CAST (0 AS money) AS 'LastBuyPriceBV',CAST (0 AS money) AS 'LastBuyPriceAV',Product.SUnit,Product.NumPrice2,Product.NumPrice3,Product.NumPrice4,Product.NumPrice5,Product.VolumeID,RTRIM(ProductVolume.Name) AS 'ProductVolumeName',ProductPriceD.Price1 AS 'GroupPrice1',ProductPriceD.Price2 AS 'GroupPrice2',ProductPriceD.Price3 AS 'GroupPrice3',ProductPriceD.Price4 AS 'GroupPrice4',ProductPriceD.Price5 AS 'GroupPrice5',ProductPriceD.MinPrice AS 'GroupMinPrice',ProductPriceD.NumPrice2 AS 'GroupNumPrice2',ProductPriceD.NumPrice3 AS 'GroupNumPrice3',ProductPriceD.NumPrice4 AS 'GroupNumPrice4',ProductPriceD.NumPrice5 AS 'GroupNumPrice5',ProductPriceD.VolumeID AS 'ProductPriceVolumeID',RTRIM(ProductPriceVolume.Name) AS 'ProductPriceVolumeName',";
                SqlComm.CommandText += "CAST (Product.AllowDecimal AS bit) AS 'AllowDecimal',RTRIM(Product.MDiscountP1String) AS 'MDiscountP1String',Product.MDiscountP1,RTRIM(Product.MDiscountP2String) AS 'MDiscountP2String',Product.MDiscountP2,RTRIM(Product.MDiscountP3String) AS 'MDiscountP3String',Product.MDiscountP3,Product.Width,Product.Length,Product.Height,Product.Weight,Product.GrossWeight,ProductAlert.NumAlert,ProductAlert.NumMustHave,ProductGroup.CategoryID,RTRIM(Category.Name) AS 'CategoryName',";
                SqlComm.CommandText += "Product.GroupID,RTRIM(ProductGroup.Name) AS 'GroupName',Product.BrandID,RTRIM(Brand.Name) AS 'BrandName',RTRIM(Product.MainSupplier) AS 'MainSupplier',";
                SqlComm.CommandText += "CAST(Product.VatStatus AS bit) AS 'VatStatus',CAST(Product.CanCollectPoint AS bit) AS 'CanCollectPoint',Product.Point,Product.Warranty,";
                // FinishProduct becomes a bit that is 1 whenever Product.FinishProduct holds any
                // non-NULL value and 0 when it is NULL.
                SqlComm.CommandText += "CAST(Product.HotProduct AS bit) AS 'HotProduct',CAST(CASE WHEN Product.FinishProduct IS NULL THEN 0 ELSE 1 END AS bit) AS 'FinishProduct'," ;
                SqlComm.CommandText += "RTRIM(Product.PicName) AS 'PicName',RTRIM(ProductLocation.Location) AS 'Location',Product.PrinterID,RTRIM(Product.Comment) AS 'Comment',";
                SqlComm.CommandText += "CAST(Product.ShowOnWeb AS bit) AS 'ShowOnWeb',RTRIM(Product.PicSmall) AS 'PicSmall',RTRIM(Product.WebDetail) AS 'WebDetail',";
                SqlComm.CommandText += "Product.Status,RTRIM(COff.Name) AS 'COName',";
                SqlComm.CommandText += "Product.CTime,RTRIM(UOff.Name) AS 'UOName',Product.UTime ";
                SqlComm.CommandText += "FROM Product ";
                SqlComm.CommandText += "LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID ";
                SqlComm.CommandText += "LEFT OUTER JOIN Category ON ProductGroup.CategoryID = Category.ID ";
                SqlComm.CommandText += "LEFT OUTER JOIN Brand ON Product.BrandID = Brand.ID ";
                SqlComm.CommandText += "LEFT OUTER JOIN ProductVolume ON Product.VolumeID = ProductVolume.ID ";
                SqlComm.CommandText += "LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID ";
                SqlComm.CommandText += "LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID ";
                // Location and alert figures are joined only for the current branch number, so a
                // product has at most the row for this branch rather than one per branch.
                SqlComm.CommandText += "LEFT OUTER JOIN ProductLocation ON Product.PN = ProductLocation.PN AND ";
                SqlComm.CommandText += " ProductLocation.BranchNumber = " + myClass.BranchNumber.ToString() + " ";
                SqlComm.CommandText += "LEFT OUTER JOIN ProductAlert ON Product.PN = ProductAlert.PN AND ";
                SqlComm.CommandText += " ProductAlert.BranchNumber = " + myClass.BranchNumber.ToString() + " ";
                // Group prices come from ProductPriceD rows matching the product, its SUnit, the
                // price set in iProductPriceID and a NULL Status; with no match, every Group
                // column is NULL because the join is outer.
                SqlComm.CommandText += "LEFT OUTER JOIN ProductPriceD ON Product.PN = ProductPriceD.PN ";
                SqlComm.CommandText += " AND Product.SUnit = ProductPriceD.Unit ";
                SqlComm.CommandText += " AND ProductPriceD.ID = " + iProductPriceID.ToString() + " ";
                SqlComm.CommandText += " AND ProductPriceD.Status IS NULL ";
                // ProductVolume is joined twice, once under its own name for the product and once
                // under the alias ProductPriceVolume for the group price, so the two volume names
                // can differ.
                SqlComm.CommandText += "LEFT OUTER JOIN ProductVolume ProductPriceVolume ON ProductPriceD.VolumeID = ProductPriceVolume.ID ";
                // Officer is joined twice, as COff on CONumber and UOff on UONumber, to show the
                // names stored as the creating and updating officers.
                SqlComm.CommandText += "LEFT OUTER JOIN Officer COff ON Product.CONumber = COff.OfficerNumber ";
                SqlComm.CommandText += "LEFT OUTER JOIN Officer UOff ON Product.UONumber = UOff.OfficerNumber ";
                try
                {
                    SqlDa = new SqlDataAdapter();
                    SqlDa.SelectCommand = SqlComm;
                    ProductDataSet.Clear();
                    SqlDa.Fill(ProductDataSet, "Product");
                    SqlDa.Dispose();
                    // Removing the fetched row leaves an empty table whose columns match the
                    // query, so the grid can be laid out before any search runs.
                    ProductDataSet.Tables["Product"].Rows.Clear();
                    // Binding first and then calling RetrieveStructure builds the column styles
                    // from the table; the saved layout, format, color, hidden-column and caption
                    // steps all need those styles, and AutoSizeColumns runs last so it sizes the
                    // final visible columns.
                    dtGProduct.SetDataBinding(ProductDataSet, "Product");
                    dtGProduct.RetrieveStructure();
                    LoadGridLayoutProductFromFile();
                    ChangeGridFormatProduct();
                    SetColumnColorProduct();
                    HideGridColumnProduct();
                    ChangeColumnCaptionProduct();
                    dtGProduct.AutoSizeColumns();
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
                    // The rows were just cleared, so the count label starts as 0 followed by the
                    // tList text.
                    lbNumberItems.Text = ProductDataSet.Tables["Product"].Rows.Count.ToString() + " " + m_strFormLangObjectText;
                }
                catch (Exception ex)
                {
                    bOK = false;
                    strError = ex.Message;
                }
            }
            #endregion
            //
            #region "UnitDataSet"
            if (bOK)
            {
                // The unit query builds structure in the same way, but it joins group prices on
                // ProductUnit.LUnit rather than on the product's SUnit.
                SqlComm.CommandText = "SELECT TOP 1 CAST (ProductUnit.UseDefault AS BIT) AS 'UseDefault',RTRIM(ProductUnit.Barcode) AS 'Barcode',ProductUnit.LUnit,ProductUnit.MUnit,ProductUnit.NumMPerLUnit,ProductUnit.NumSPerLUnit,ProductUnit.Price1,ProductUnit.Price2,ProductUnit.Price3,ProductUnit.Price4,ProductUnit.Price5,ProductUnit.MinPrice,ProductUnit.NumPrice2,ProductUnit.NumPrice3,ProductUnit.NumPrice4,ProductUnit.NumPrice5,ProductUnit.VolumeID,RTRIM(ProductVolume.Name) AS 'ProductVolumeName',ProductPriceD.Price1 AS 'GroupPrice1',ProductPriceD.Price2 AS 'GroupPrice2',ProductPriceD.Price3 AS 'GroupPrice3',ProductPriceD.Price4 AS 'GroupPrice4',ProductPriceD.Price5 AS 'GroupPrice5',ProductPriceD.MinPrice AS 'GroupMinPrice',ProductPriceD.NumPrice2 AS 'GroupNumPrice2',ProductPriceD.NumPrice3 AS 'GroupNumPrice3',ProductPriceD.NumPrice4 AS 'GroupNumPrice4',ProductPriceD.NumPrice5 AS 'GroupNumPrice5',ProductPriceD.VolumeID AS 'ProductPriceVolumeID',RTRIM(ProductPriceVolume.Name) AS 'ProductPriceVolumeName',RTRIM(COff.Name) AS 'COName',ProductUnit.CTime,RTRIM(UOff.Name) AS 'UOName',ProductUnit.UTime ";
                SqlComm.CommandText += "FROM ProductUnit LEFT OUTER JOIN ";
                SqlComm.CommandText += "ProductVolume ON ProductUnit.VolumeID = ProductVolume.ID ";
                SqlComm.CommandText += "LEFT OUTER JOIN ProductPriceD ON ProductUnit.PN = ProductPriceD.PN ";
                SqlComm.CommandText += " AND ProductUnit.LUnit = ProductPriceD.Unit ";
                SqlComm.CommandText += " AND ProductPriceD.ID = " + iProductPriceID.ToString() + " ";
                SqlComm.CommandText += " AND ProductPriceD.Status IS NULL ";
                SqlComm.CommandText += "LEFT OUTER JOIN ProductVolume ProductPriceVolume ON ProductPriceD.VolumeID = ProductPriceVolume.ID ";
                SqlComm.CommandText += "LEFT OUTER JOIN Officer COff ON ProductUnit.CONumber = COff.OfficerNumber ";
                SqlComm.CommandText += "LEFT OUTER JOIN Officer UOff ON ProductUnit.UONumber = UOff.OfficerNumber ";
                try
                {
                    SqlDa = new SqlDataAdapter();
                    SqlDa.SelectCommand = SqlComm;
                    UnitDataSet.Clear();
                    SqlDa.Fill(UnitDataSet, "Unit");
                    SqlDa.Dispose();
                    // As with products, only the column structure is kept. The unit grid gets no
                    // saved layout from file, only the code-defined format, colors, hidden columns
                    // and captions.
                    UnitDataSet.Tables["Unit"].Rows.Clear();
                    dtGUnit.SetDataBinding(UnitDataSet, "Unit");
                    dtGUnit.RetrieveStructure();
                    ChangeGridFormatUnit();
                    SetColumnColorUnit();
                    HideGridColumnUnit();
                    ChangeColumnCaptionUnit();
                    dtGUnit.AutoSizeColumns();
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
                    lbNumberItems2.Text = UnitDataSet.Tables["Unit"].Rows.Count.ToString() + " " + m_strFormLangObjectText;
                }
                catch (Exception ex)
                {
                    // A failure here shows its message at once and leaves bOK unchanged, so the
                    // joined-barcode region and the normal layout still run.
                    MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            #endregion
            //
            #region "JoinBarcodeDataSet"
            if (bOK)
            {
                // The joined-barcode table has a single trimmed Barcode column, again kept as
                // structure only.
                SqlComm.CommandText = "SELECT TOP 1 RTRIM(JoinBarcode.Barcode) AS 'Barcode' ";
                SqlComm.CommandText += "FROM JoinBarcode ";
                try
                {
                    SqlDa = new SqlDataAdapter();
                    SqlDa.SelectCommand = SqlComm;
                    JoinBarcodeDataSet.Clear();
                    SqlDa.Fill(JoinBarcodeDataSet, "JoinBarcode");
                    SqlDa.Dispose();
                    JoinBarcodeDataSet.Tables["JoinBarcode"].Rows.Clear();
                    dtGJoinBarcode.SetDataBinding(JoinBarcodeDataSet, "JoinBarcode");
                    dtGJoinBarcode.RetrieveStructure();
                    ChangeGridFormatJoinBarcode();
                    SetColumnColorJoinBarcode();
                    HideGridColumnJoinBarcode();
                    ChangeColumnCaptionJoinBarcode();
                    dtGJoinBarcode.AutoSizeColumns();
                    // This count label shows only the number, without the tList text used by the
                    // other two grids.
                    lbNumberItems3.Text = JoinBarcodeDataSet.Tables["JoinBarcode"].Rows.Count.ToString();
                }
                catch (Exception ex)
                {
                    // As with units, the message is shown at once and bOK stays true.
                    MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            #endregion
            // Every query has run by this point, so the connection is closed before the purely
            // visual setup.
            SqlConn.Close();
            //
            this.Cursor = Cursors.Default;
            //
            if (bOK)
            {
                // Each permission both enables and shows, or disables and hides, its buttons. The
                // joined-barcode buttons are changed only when barcode products are enabled, so
                // otherwise they keep the hidden state from before.
                if (m_bCanAddProduct)
                {
                    btAdd.Enabled = true;
                    btAdd.Visible = true;
                    btClone.Enabled = true;
                    btClone.Visible = true;
                    btAddFromExcelFile.Enabled = true;
                    btAddFromExcelFile.Visible = true;
                    if (myClass.bCanUseBarcodeProduct)
                    {
                        btAddJoinBarcode.Enabled = true;
                        btAddJoinBarcode.Visible = true;
                        btDeleteJoinBarcode.Enabled = true;
                        btDeleteJoinBarcode.Enabled = true;
                    }
                }
                else
                {
                    btAdd.Enabled = false;
                    btAdd.Visible = false;
                    btClone.Enabled = false;
                    btClone.Visible = false;
                    btAddFromExcelFile.Enabled = false;
                    btAddFromExcelFile.Visible = false;
                    if (myClass.bCanUseBarcodeProduct)
                    {
                        btAddJoinBarcode.Enabled = false;
                        btAddJoinBarcode.Visible = false;
                        btDeleteJoinBarcode.Enabled = false;
                        btDeleteJoinBarcode.Enabled = false;
                    }
                }
                //
                if (m_bCanEditProduct)
                {
                    // Editing products by hand and from an Excel file share the one EditProduct
                    // permission.
                    btEdit.Enabled = true;
                    btEdit.Visible = true;
                    btEditFromExcelFile.Enabled = true;
                    btEditFromExcelFile.Visible = true;
                }
                else
                {
                    btEdit.Enabled = false;
                    btEdit.Visible = false;
                    btEditFromExcelFile.Enabled = false;
                    btEditFromExcelFile.Visible = false;
                }
                //
                if (m_bCanCancelProduct)
                {
                    btDelete.Enabled = true;
                    btDelete.Visible = true;
                }
                else
                {
                    btDelete.Enabled = false;
                    btDelete.Visible = false;
                }
                //
                if (m_bCanManageProductUnit)
                {
                    // The four unit buttons, including btDefault, follow the single
                    // ManageProductUnit permission together.
                    btAddUnit.Enabled = true;
                    btAddUnit.Visible = true;
                    btEditUnit.Enabled = true;
                    btEditUnit.Visible = true;
                    btDeleteUnit.Enabled = true;
                    btDeleteUnit.Visible = true;
                    btDefault.Enabled = true;
                    btDefault.Visible = true;
                }
                else
                {
                    btAddUnit.Enabled = false;
                    btAddUnit.Visible = false;
                    btEditUnit.Enabled = false;
                    btEditUnit.Visible = false;
                    btDeleteUnit.Enabled = false;
                    btDeleteUnit.Visible = false;
                    btDefault.Enabled = false;
                    btDefault.Visible = false;
                }
                //
                if (m_bCanEditProductPrice && m_bCanEditProduct)
                {
                    btEditPrice.Enabled = true;
                    btEditPrice.Visible = true;
                }
                else
                {
                    btEditPrice.Enabled = false;
                    btEditPrice.Visible = false;
                }
                //
                if (!myClass.bCanUseProductPicture)
                {
                    // Hiding the picture box does not change iFX, iFW, iFH or iFRatio, which were
                    // captured earlier.
                    pbPicture.Visible = false;
                }
                //
                if (!m_bCanViewProductLastBuyPrice)
                {
                    cbShowLastBuyPrice.Visible = false;
                }
                //
                if (!m_bCanManageProductGroupPrice || !myClass.bCanUseStockInStockOut)
                {
                    // The group-price button stays only when the user may manage group prices and
                    // stock in and out is in use; either missing hides it.
                    btGroupPrice.Visible = false;
                }
                //ปุ่มปรับปริมาณสินค้า
                if (!m_bCanProductVolume)
                {
                    btProductVolume.Visible = false;
                }
                //เพิ่มปุ่มตั้งค่าวัตถุดิบของสินค้า
                if (myClass.bCanUseProduce)
                {
                    // btRawMaterial is only ever shown from here, when both the produce feature
                    // and the raw-material permission hold; otherwise it keeps its prior
                    // visibility.
                    if (m_bCanSetProductRawMaterial)
                    {
                        btRawMaterial.Visible = true;
                    }
                }
                //เพิ่มปุ่มอัพโหลดรูปภาพขึ้นเว็บ
                if (!m_bCanUploadPicturetoWebsite)
                {
                    btUploadPictureToWebsite.Visible = false;
                }
                //
                if (iMode == 0) //เปิดอ่านอย่างเดียว
                {
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextNormalMode", out m_strFormLangObjectText, out m_fFormLangFont);
                    this.Text = m_strFormLangObjectText;
                }
                else
                {
                    // The form takes the right 65% of the primary screen's working area. With a
                    // working width of 1920, x is (int)(1920 × 0.35) = 672 and the width is 1920 −
                    // 672 = 1248, starting at y = 1 with the full working height.
                    int iScreenWidth = Screen.PrimaryScreen.WorkingArea.Width;
                    int iScreenHeight = Screen.PrimaryScreen.WorkingArea.Height;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
                    this.Text = m_strFormLangObjectText;
                    this.SetBounds((int)(iScreenWidth * 0.35), 1, iScreenWidth - (int)(iScreenWidth * 0.35), iScreenHeight);
                    // Edit modes show btOK and hide printing, Excel import, volume, group price
                    // and picture upload, overriding whatever the permission checks above decided.
                    btOK.Visible = true;
                    btPrint.Visible = false;
                    btPrint.Enabled = false;
                    btAddFromExcelFile.Enabled = false;
                    btAddFromExcelFile.Visible = false;
                    btEditFromExcelFile.Visible = false;
                    btEditFromExcelFile.Visible = false;
                    btProductVolume.Enabled = false;
                    btProductVolume.Visible = false;
                    btGroupPrice.Enabled = false;
                    btGroupPrice.Visible = false;
                    btUploadPictures.Enabled = false;
                    btUploadPictures.Visible = false;
                    // The product grid is widened over the joined-barcode area exactly as when
                    // barcode products are off, and the barcode panel is then hidden whatever the
                    // feature setting.
                    lbNumberItems.Left = dtGJoinBarcode.Right - lbNumberItems.Width;
                    dtGProduct.Width = dtGJoinBarcode.Right - dtGProduct.Left;
                    btSearch.Left = dtGJoinBarcode.Right - btSearch.Width;
                    lbJoinBarcode.Visible = false;
                    lbNumberItems3.Visible = false;
                    dtGJoinBarcode.Visible = false;
                    btAddJoinBarcode.Visible = false;
                    btDeleteJoinBarcode.Visible = false;
                    // Mode 21 is the only edit mode that keeps btRawMaterial as the permission
                    // check left it.
                    if (iMode != 21 )
                    {
                        btRawMaterial.Visible = false;
                    }
                    if (!myClass.m_bOffLineMode)
                    {
                        // Modes 16 and 17 turn the stock column on when online, even if PRODUCT003
                        // left it at 0.
                        if ((iMode == 16) || (iMode == 17))
                        {
                            iProductShowNumStock = 1;
                        }
                    }
                    // These five modes run a search at once. Because the stock flag is set first,
                    // mode 17 already has iProductShowNumStock at 1 when btSearchClick starts.
                    if ((iMode == 12) || (iMode == 13) || (iMode == 14) || (iMode == 15) || (iMode == 17))
                    {
                        btSearchClick();
                    }
                }
            }
            else
            {
                // Only failures that cleared bOK reach here, so strError holds the message of the
                // step that stopped the chain before the form closes.
                MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
            // This check runs whether or not the load succeeded, so mode 0 maximizes the window
            // even on the error path.
            if (iMode == 0)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            // LoadFormLangFromFile runs after every text, caption and position set above in this
            // handler.
            LoadFormLangFromFile();
            // These three flags are set last, after every SelectedIndex assignment and control
            // change above, so code that reads them sees true only once loading has finished.
            m_bDotbNameTextChanged = true;
            m_bDocbCategorySelectedIndexChanged = true;
            m_bDocbProductGroupSelectedIndexChanged = true;
        }

	}
}

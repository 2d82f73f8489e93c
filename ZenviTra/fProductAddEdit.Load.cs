/*
 * Prepares the product add/edit form when it opens. It first fills the help labels, loads language
 * texts and reads access rights and a default setting, then shows controls according to the
 * feature flags. Next it opens one SQL connection and fills five lookup tables (group, brand,
 * color, size, volume), each with a language-driven placeholder row at index 0, and binds them to
 * combo boxes. A single bDB flag gates every database step: the first failure skips the remaining
 * steps, after which the error is shown and the form closes. On success, iMode picks add (0), edit
 * (1) or sell-price-only (2) setup, and then the profit and negative-price checks run. Key
 * handling and the language helpers complete the form's start-up and shortcut behaviour.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using System.IO;

namespace ZenviTra
{
    public partial class fProductAddEdit : Form
    {
        /// <summary>
        /// Load runs in a fixed order: language init, permissions, control visibility, picture
        /// geometry, lookups, then mode setup. Language texts must exist before the lookup
        /// placeholders read them, and every combo box must be bound before the mode branches
        /// select values by ID.
        /// </summary>
        private void fProductAddEdit_Load(object sender, EventArgs e)
        {
            // One connection serves all five lookup queries. It is opened after InitialDataSet and
            // closed once after the last query, whether or not any query succeeded.
            SqlConnection thisConnection = new SqlConnection(myClass.ConnectionString);
            // A single command object is reused; each lookup replaces its CommandText before
            // filling.
            SqlCommand thisCommand = thisConnection.CreateCommand();
            SqlDataAdapter thisAdapter;
            DataRow thisRow;
            // Check on Opened Database
            bool bDB = true;
            // Holds the message of the first exception only, because bDB turns false and every
            // later step is skipped. It is shown in the message box at the end.
            string strErrorMessage = "";

            // Help Details
            lbHelpHotProduct.Text = "- Hot Product คือ สินค้าที่เน้นใช้ขายบ่อย" + "\n";
            // The help texts are built line by line with "\n" so each label wraps at fixed points.
            lbHelpHotProduct.Text += "  และเอาไว้ใช้กับจอสัมผัส โดยจะแสดงรูปสินค้า"+ "\n";
            lbHelpHotProduct.Text += "  เพื่อให้เลือกสินค้าที่จะขายได้ง่าย ๆ";

            lbHelpProductPrice.Text = "- ราคาขายสามารถกำหนดได้ 5 ช่อง พร้อมกับสามารถกำหนด ราคาต่ำสุด ที่จะให้ขายได้" + "\n";
            lbHelpProductPrice.Text += "- % กำไรที่แสดงด้านบนจะคิดจากราคาซื้อล่าสุดตามที่กำหนดไว้ในค่าเริ่มต้นของสาขา";
            // The extra sentence is added only when negative stock is allowed, the same flag that
            // shows the standard cost controls further down.
            if (myClass.bCanUseStockNegative)
            {
                lbHelpProductPrice.Text += " แต่ถ้าหากไม่มีราคาซื้อล่าสุดจะคิดจากต้นทุนมาตรฐานแทน";
            }
            lbHelpProductPrice.Text += "\n";
            lbHelpProductPrice.Text += "- ถ้าหากมีกำหนดราคาต่ำสุด และพนักงานขายไม่มีสิทธิ์ขายสินค้าต่ำกว่าราคาต่ำสุดที่กำหนดไว้ ก็จะไม่สามารถขายต่ำกว่าราคาต่ำสุดที่ตั้งไว้ได้" + "\n";
            lbHelpProductPrice.Text += "- ราคาต่ำสุดในที่นี้หมายถึงราคาที่หักส่วนลดเงินสดและส่วนลด % ในบรรทัดนั้นแล้ว" + "\n";
            lbHelpProductPrice.Text += "- Volumn (จำนวนที่สัมพันธ์กับช่องราคาขาย) หมายถึง จำนวนที่กำหนดไว้ว่าลูกค้าจะต้องซื้อสินค้าตั้งแต่จำนวนที่กำหนดขึ้นไป" + "\n";
            lbHelpProductPrice.Text += "  แล้วจะได้ราคาขายตามช่องที่สัมพันธ์กัน" + "\n";
            lbHelpProductPrice.Text += "  เช่น กำหนด Volumn ของ [จำนวนที่ได้ราคาช่อง  2] ไว้เท่ากับ 15 หมายถึง ถ้าหากซื้อสินค้าตั้งแต่ 15 ชิ้นขึ้นไปจะได้ราคาช่อง 2 เป็นต้น" + "\n";
            lbHelpProductPrice.Text += "- ถ้าหากใส่ 0 ใน Volumn หมายถึง ไม่กำหนดจำนวนที่ได้ราคาขายตามช่องที่สัมพันธ์กัน" + "\n";
            lbHelpProductPrice.Text += "- เวลาขายสินค้า จำนวนที่สัมพันธ์กับช่องราคาขาย จะต้องเป็นจำนวนที่ไม่ได้อยู่ในสินค้าชุด ถึงจะได้ราคาขายตามช่องที่สัมพันธ์กัน" + "\n";
            lbHelpProductPrice.Text += "- การใช้ Extra Volume จะสามารถนำจำนวนสินค้าคนละ ID กันมารวมกันเพื่อ ที่จะได้ราคาขายตามช่องที่สัมพันธ์กันกับ Extra Volume ที่สร้างไว้";

            lbHelpStandardCost.Text = "- ต้นทุนมารตฐาน ใช้ในสำหรับในกรณีที่ยังไม่ไดทำการซื้อสินค้าเข้าคลังสินค้า" + "\n";
            lbHelpStandardCost.Text += "  แต่ต้องการขายสินค้าไปก่อน โดยโปรแกรมจะนำต้นทุนมาตรฐาน ไปคำนวนกำไรที่ได้จากการขาย" + "\n";
            lbHelpStandardCost.Text += "  เพื่อที่จะสามารถรู้กำไรโดยประมาณได้";

            // Must run before any GetObjectFromFormLangDataSet call below, because those calls
            // read captions out of FormLangDataSet.
            InitFormLanguage();

            // The three permissions are cached in fields once per load and decide below which
            // price, profit and cost controls are shown.
            m_bCanViewProductLastBuyPrice = myClass.GetAccessLevelAllow("ReportProductLastBuyPrice");
            m_bCanViewProfit = myClass.GetAccessLevelAllow("CanViewProfit");
            m_bCanViewStandardCost = myClass.GetAccessLevelAllow("ViewStandardCost");

            string strPriceFormula;
            decimal fPercentageOfProfit;
            long iSubFormula;
            // Reads default property PRODUCT004. Only when the call returns true is
            // iProductProfitPercentType replaced; otherwise the field keeps the value it had
            // before Load.
            if (myClass.GetDefaultProperty(
                    "PRODUCT004",
                    out iSubFormula,
                    out fPercentageOfProfit,
                    out strPriceFormula
                ))
            {
                // The long value is narrowed to int.
                this.iProductProfitPercentType = (int)iSubFormula;
            }

            // Check on Flag
            if (myClass.bCanUseBarcodeProduct)
            {
                lbBarcode.Visible = true;
                tbBarcode.Enabled = true;
                tbBarcode.Visible = true;
                cbAutoGenCode.Enabled = true;
                cbAutoGenCode.Visible = true;
            }

            if (myClass.bCanUseCollectPoint)
            {
                cbCanCollectPoint.Visible = true;
                lbPoint.Visible = true;
                lbPoint.Enabled = true;
                tbPoint.Visible = true;
                tbPoint.Enabled = true;
            }

            // Standard cost is revealed here by the feature flag, but the permission check further
            // down can hide it again. Keeping that check after this one is what lets the
            // permission override the flag.
            if (myClass.bCanUseStockNegative)
            {
                lbStandardCost.Visible = true;
                tbStandardCost.Visible = true;
                pbHelpStandardCost.Visible = true;
            }

            if (myClass.bCanUseWarranty)
            {
                lbWarrenty.Visible = true; 
                tbYear.Enabled = true; 
                tbYear.Visible = true;
                lbYear.Visible = true;
                tbMonth.Enabled = true; 
                tbMonth.Visible = true;
                lbMonth.Visible = true;
                tbDay.Enabled = true; 
                tbDay.Visible = true; 
                lbDay.Visible = true;
            }

            if (myClass.bCanUseProductPicture)
            {
                btPicName.Enabled = true;
                btPicName.Visible = true;
                lbPicName.Visible = true;
                pbPicture.Visible = true;
            }

            if (myClass.bCanUseProductColorAndSize)
            {
                lbProductColor.Visible = true; 
                cbProductColor.Visible = true;
                lbProductSize.Visible = true;
                cbProductSize.Visible = true;
            }

            if (myClass.bCanUseRestaurant)
            {
                lbPrinterID.Visible = true; 
                cbPrinterID.Visible = true;
            }

            // The multi-line comment box is ticked here from the setting and can be ticked again
            // in edit modes when the comment holds a newline. Nothing in Load unticks it.
            if (iProductCommentMultiLine == 1) 
            { 
                cbCommentMultiLine.Checked = true;
            }

            // Unlike the feature blocks, the profit labels are set in both directions, so their
            // visibility always follows the permission.
            if (m_bCanViewProfit == true)
            {
                lbProfit1.Visible = true;
                lbProfit2.Visible = true;
                lbProfit3.Visible = true;
                lbProfit4.Visible = true;
                lbProfit5.Visible = true;
                lbMinProfit.Visible = true;
            }
            else
            {
                lbProfit1.Visible = false;
                lbProfit2.Visible = false;
                lbProfit3.Visible = false;
                lbProfit4.Visible = false;
                lbProfit5.Visible = false;
                lbMinProfit.Visible = false;
            }

            // This runs after the negative-stock block, so a user without ViewStandardCost never
            // sees the cost fields even when the feature is on.
            if (!m_bCanViewStandardCost)
            {
                lbStandardCost.Visible = false;
                tbStandardCost.Enabled = false;
                tbStandardCost.Visible = false;
                pbHelpStandardCost.Visible = false;
            }

            // Records the main picture box's position, size and width-to-height ratio before any
            // image is shown. For example, a 200×150 box gives a ratio of 200/150 = 1.333. A
            // height of 0 would give an infinite double rather than an exception.
            iFX = pbPicture.Location.X;
            iFW = pbPicture.Width;
            iFH = pbPicture.Height;
            iFRatio = (double)iFW / (double)iFH;

            // The same geometry is recorded for the small picture box.
            iPicSmallFX = pbPicSmall.Location.X;
            iPicSmallFW = pbPicSmall.Width;
            iPicSmallFH = pbPicSmall.Height;
            iPicSmallFRatio = (double)iPicSmallFW / (double)iPicSmallFH;

            // The wait cursor covers the database work and is reset after the connection closes,
            // whether the loads succeeded or not.
            this.Cursor = Cursors.WaitCursor;

            // Init DataSet
            InitialDataSet();
            // bDB is still true at this point, so the open is always attempted; a failure here
            // skips all five lookups.
            if (bDB)
            {
                // Connect Database
                try { thisConnection.Open(); }
                catch (Exception err) { bDB = false; strErrorMessage = err.Message; }
            }

            // Each lookup follows the same pattern: clear, fill, insert the placeholder row at
            // index 0, bind, and select index 0. Any exception clears bDB so the later lookups are
            // skipped.
            if (bDB)
            {
                // Load Product Group
                try
                {
                    // RTRIM strips trailing blanks from the names. The LEFT OUTER JOIN keeps
                    // groups that have no category (CategoryName is then null), and only rows
                    // whose Status is NULL are listed, sorted by name.
                    thisCommand.CommandText = "SELECT ProductGroup.ID,RTRIM(ProductGroup.Name) AS 'Name',ProductGroup.CategoryID,RTRIM(Category.Name) AS 'CategoryName' FROM ProductGroup LEFT OUTER JOIN Category ON ProductGroup.CategoryID = Category.ID WHERE ProductGroup.Status IS NULL ORDER BY ProductGroup.Name ASC ";
                    thisAdapter = new SqlDataAdapter();
                    thisAdapter.SelectCommand = thisCommand;
                    // Clearing before Fill keeps rows from doubling if the dataset already holds
                    // data. Fill creates the "ProductGroup" table on first use.
                    ProductGroupDataSet.Clear();
                    thisAdapter.Fill(ProductGroupDataSet, "ProductGroup");
                    thisAdapter.Dispose();

                    // The placeholder row takes the filled table's schema, with ID 0 and only Name
                    // set. It is inserted at position 0 so it stays first despite the name
                    // ordering, and index 0 is the fallback used whenever a lookup by ID fails.
                    thisRow = ProductGroupDataSet.Tables["ProductGroup"].NewRow();
                    thisRow["ID"] = 0;
                    // Only the text output is used for the placeholder; the returned font is
                    // ignored here.
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductGroup", out m_strFormLangObjectText, out m_fFormLangFont);
                    thisRow["Name"] = m_strFormLangObjectText;
                    ProductGroupDataSet.Tables["ProductGroup"].Rows.InsertAt(thisRow, 0);

                    // Set Data To Combo Box
                    cbProductGroup.ValueMember = "ID";
                    cbProductGroup.DisplayMember = "Name";
                    cbProductGroup.DataSource = ProductGroupDataSet.Tables["ProductGroup"];
                    cbProductGroup.SelectedIndex = 0;
                }
                catch (Exception err) { bDB = false; strErrorMessage = err.Message; }
            }
            if (bDB)
            {
                // Load Brand
                try
                {
                    // Brands follow the same clear/fill/placeholder/bind pattern, listing only
                    // rows with a NULL Status.
                    thisCommand.CommandText = "SELECT Brand.ID,RTRIM(Brand.Name) AS 'Name' FROM Brand WHERE Brand.Status IS NULL ORDER BY Brand.Name ASC ";
                    thisAdapter = new SqlDataAdapter();
                    thisAdapter.SelectCommand = thisCommand;
                    BrandDataSet.Clear();
                    thisAdapter.Fill(BrandDataSet, "Brand");
                    thisAdapter.Dispose();

                    thisRow = BrandDataSet.Tables["Brand"].NewRow();
                    thisRow["ID"] = 0;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllBrand", out m_strFormLangObjectText, out m_fFormLangFont);
                    thisRow["Name"] = m_strFormLangObjectText;
                    BrandDataSet.Tables["Brand"].Rows.InsertAt(thisRow, 0);

                    // Set Data To Combo Box
                    cbBrand.ValueMember = "ID";
                    cbBrand.DisplayMember = "Name";
                    cbBrand.DataSource = BrandDataSet.Tables["Brand"];
                    cbBrand.SelectedIndex = 0;
                }
                catch (Exception err) { bDB = false; strErrorMessage = err.Message; }
            }
            if (bDB)
            {
                // Load Product Color
                try
                {
                    // Colors use the same pattern. The combo box is filled even when the color
                    // feature is off; it just stays hidden.
                    thisCommand.CommandText = "SELECT ProductColor.ID,RTRIM(ProductColor.Name) AS 'Name' FROM ProductColor WHERE ProductColor.Status IS NULL ORDER BY ProductColor.Name ASC ";
                    thisAdapter = new SqlDataAdapter();
                    thisAdapter.SelectCommand = thisCommand;
                    ProductColorDataSet.Clear();
                    thisAdapter.Fill(ProductColorDataSet, "ProductColor");
                    thisAdapter.Dispose();

                    thisRow = ProductColorDataSet.Tables["ProductColor"].NewRow();
                    thisRow["ID"] = 0;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductColor", out m_strFormLangObjectText, out m_fFormLangFont);
                    thisRow["Name"] = m_strFormLangObjectText;
                    ProductColorDataSet.Tables["ProductColor"].Rows.InsertAt(thisRow, 0);

                    // Set Data To Combo Box
                    cbProductColor.ValueMember = "ID";
                    cbProductColor.DisplayMember = "Name";
                    cbProductColor.DataSource = ProductColorDataSet.Tables["ProductColor"];
                    cbProductColor.SelectedIndex = 0;
                }
                catch (Exception err) { bDB = false; strErrorMessage = err.Message; }
            }
            if (bDB)
            {
                // Load Product Size
                try
                {
                    // Sizes use the same pattern and are hidden under the same color-and-size
                    // flag.
                    thisCommand.CommandText = "SELECT ProductSize.ID,RTRIM(ProductSize.Name) AS 'Name' FROM ProductSize WHERE ProductSize.Status IS NULL ORDER BY ProductSize.Name ASC ";
                    thisAdapter = new SqlDataAdapter();
                    thisAdapter.SelectCommand = thisCommand;
                    ProductSizeDataSet.Clear();
                    thisAdapter.Fill(ProductSizeDataSet, "ProductSize");
                    thisAdapter.Dispose();

                    thisRow = ProductSizeDataSet.Tables["ProductSize"].NewRow();
                    thisRow["ID"] = 0;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductSize", out m_strFormLangObjectText, out m_fFormLangFont);
                    thisRow["Name"] = m_strFormLangObjectText;
                    ProductSizeDataSet.Tables["ProductSize"].Rows.InsertAt(thisRow, 0);

                    // Set Data To Combo Box
                    cbProductSize.ValueMember = "ID";
                    cbProductSize.DisplayMember = "Name";
                    cbProductSize.DataSource = ProductSizeDataSet.Tables["ProductSize"];
                    cbProductSize.SelectedIndex = 0;
                }
                catch (Exception err) { bDB = false; strErrorMessage = err.Message; }
            }
            if (bDB)
            {
                // Load Product Volume
                try
                {
                    // Volumes use the same pattern. The placeholder again has ID 0, which the
                    // clone and edit branches fall back to.
                    thisCommand.CommandText = "SELECT ProductVolume.ID,RTRIM(ProductVolume.Name) AS 'Name' FROM ProductVolume WHERE ProductVolume.Status IS NULL ORDER BY ProductVolume.Name ASC ";
                    thisAdapter = new SqlDataAdapter();
                    thisAdapter.SelectCommand = thisCommand;
                    ProductVolumeDataSet.Clear();
                    thisAdapter.Fill(ProductVolumeDataSet, "ProductVolume");
                    thisAdapter.Dispose();

                    thisRow = ProductVolumeDataSet.Tables["ProductVolume"].NewRow();
                    thisRow["ID"] = 0;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductVolume", out m_strFormLangObjectText, out m_fFormLangFont);
                    thisRow["Name"] = m_strFormLangObjectText;
                    ProductVolumeDataSet.Tables["ProductVolume"].Rows.InsertAt(thisRow, 0);

                    // Set Data To Combo Box
                    cbProductVolume.ValueMember = "ID";
                    cbProductVolume.DisplayMember = "Name";
                    cbProductVolume.DataSource = ProductVolumeDataSet.Tables["ProductVolume"];
                    cbProductVolume.SelectedIndex = 0;
                }
                catch (Exception err) { bDB = false; strErrorMessage = err.Message; }
            }
            // Close is reached on every path. Calling Close on a connection that never opened does
            // not throw.
            thisConnection.Close();

            // Change Mouse cursor
            this.Cursor = Cursors.Default;

            // Item 0 is the "all printers" caption and items 1–10 are the numbers themselves, so
            // an item's index equals its printer number. Setting SelectedIndex from lPrinterID
            // later therefore needs a value between 0 and 10; anything else throws
            // ArgumentOutOfRangeException.
            if (bDB)
            {
                // Load Printer ID
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllPrinterID", out m_strFormLangObjectText, out m_fFormLangFont);
                cbPrinterID.Items.Add(m_strFormLangObjectText);
                for (int i = 1; i <= 10; i++) 
                { 
                    cbPrinterID.Items.Add(i.ToString());
                }
                cbPrinterID.SelectedIndex = 0;
            }

            if (bDB)
            {
                // Load Unit
                myClass.LoadUnitToComboBox(cbSUnit);

                // iMode 0 is add, 1 is edit and 2 is sell-price-only. Any other value skips all
                // three branches but still runs the profit and language steps below.
                if (iMode == 0) // Add
                {
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextAddMode", out m_strFormLangObjectText, out m_fFormLangFont);
                    this.Text = m_strFormLangObjectText;

                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKAddMode", out m_strFormLangObjectText, out m_fFormLangFont);
                    btOK.Text = m_strFormLangObjectText;

                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtCancelAddMode", out m_strFormLangObjectText, out m_fFormLangFont);
                    btCancel.Text = m_strFormLangObjectText;

                    // A new product gets its number from GetThisPN, and the status controls are
                    // hidden because a record being added has no status yet.
                    lbPN.Text = GetThisPN().ToString();
                    cbStatus.Visible = false;
                    lbStatus.Visible = false;

                    decimal fPrice;
                    fPrice = 0;

                    // For a fresh product, tbPrice1 gets a formatted zero and every other numeric
                    // box copies that same text: prices, volume thresholds, cost, discounts,
                    // dimensions, weights, stock alerts and points.
                    if (!m_bCloneMode)
                    {
                        // FindString returns -1 when no item starts with this text, and assigning
                        // -1 leaves the unit box with no selection.
                        cbSUnit.SelectedIndex = cbSUnit.FindString("ชิ้น");
                        tbPrice1.Text = fPrice.ToString(myClass.GetDecimalPlacesFormatString());
                        tbPrice2.Text = tbPrice1.Text;
                        tbPrice3.Text = tbPrice1.Text;
                        tbPrice4.Text = tbPrice1.Text;
                        tbPrice5.Text = tbPrice1.Text;
                        tbMinPrice.Text = tbPrice1.Text;
                        tbNumPrice2.Text = tbPrice1.Text;
                        tbNumPrice3.Text = tbPrice1.Text;
                        tbNumPrice4.Text = tbPrice1.Text;
                        tbNumPrice5.Text = tbPrice1.Text;
                        tbStandardCost.Text = tbPrice1.Text;
                        tbMDiscountP1.Text = tbPrice1.Text;
                        tbMDiscountP2.Text = tbPrice1.Text;
                        tbMDiscountP3.Text = tbPrice1.Text;
                        tbLength.Text = tbPrice1.Text;
                        tbWidth.Text = tbPrice1.Text;
                        tbHeight.Text = tbPrice1.Text;
                        tbWeight.Text = tbPrice1.Text;
                        tbGrossWeight.Text = tbPrice1.Text;
                        tbNumAlert.Text = tbPrice1.Text;
                        tbNumMustHave.Text = tbPrice1.Text;
                        tbPoint.Text = tbPrice1.Text;
                        cbCanCollectPoint.Checked = true;
                        cbVatStatus.Checked = true;
                    }
                    else
                    {
                        // In clone mode the controls keep the copied values. Each lookup is
                        // selected by its stored ID, and an ID that is not in the list leaves
                        // SelectedIndex at -1, so the code falls back to the placeholder. For
                        // example, a group whose Status has since been set is not loaded, so
                        // lGroupID matches nothing and index 0 is selected.
                        cbCanCollectPointCheckedChanged();

                        cbProductGroup.SelectedValue = (int)lGroupID;
                        if (cbProductGroup.SelectedIndex < 0)
                        {
                            cbProductGroup.SelectedIndex = 0;
                        }
                        cbBrand.SelectedValue = (int)lBrandID;
                        if (cbBrand.SelectedIndex < 0)
                        {
                            cbBrand.SelectedIndex = 0;
                        }
                        cbProductVolume.SelectedValue = (int)lVolumeID;
                        if (cbProductVolume.SelectedIndex < 0)
                        {
                            cbProductVolume.SelectedIndex = 0;
                        }
                        cbProductColor.SelectedValue = (int)lColorID;
                        if (cbProductColor.SelectedIndex < 0)
                        {
                            cbProductColor.SelectedIndex = 0;
                        }
                        cbProductSize.SelectedValue = (int)lSizeID;
                        if (cbProductSize.SelectedIndex < 0)
                        {
                            cbProductSize.SelectedIndex = 0;
                        }

                        // Uses the printer number directly as the index, which works because item
                        // i holds printer i (0 being "all").
                        cbPrinterID.SelectedIndex = (int)lPrinterID;
                    }
                    // Repeats the placeholder fallback for group and brand after either branch, so
                    // neither combo box is left without a selection when the add branch ends.
                    if (cbProductGroup.SelectedIndex < 0)
                    {
                        cbProductGroup.SelectedIndex = 0;
                    }
                    if (cbBrand.SelectedIndex < 0)
                    {
                        cbBrand.SelectedIndex = 0;
                    }
                }
                else if (iMode == 1) // Edit
                {
                    // แสดงราคาซื้อล่าสุด
                    decimal fPrice;
                    // The buy-price labels start at a formatted zero before GetLastBuyPrice is
                    // called.
                    fPrice = 0;
                    lbBuyPriceBeforeVat.Text = fPrice.ToString(myClass.GetDecimalPlacesFormatString());
                    lbBuyPriceAfterVat.Text = lbBuyPriceBeforeVat.Text;
                    // When stock alerting is off, both alert counts are shown as zero. This branch
                    // reads cbAlert, tbComment and tbBarcode as they stand when Load runs and does
                    // not call LoadProductData.
                    if (!cbAlert.Checked) 
                    { 
                        tbNumAlert.Text = lbBuyPriceBeforeVat.Text;
                        tbNumMustHave.Text = lbBuyPriceBeforeVat.Text;
                    }
                    // Refreshes the controls that depend on the point-collection checkbox, then
                    // fetches the last buy price, the hot-product branch exceptions and the large
                    // picture.
                    cbCanCollectPointCheckedChanged();
                    GetLastBuyPrice();
                    LoadHotProductExceptBranch();

                    LoadProductPicLarge();

                    // Access Level Point
                    if (m_bCanViewProductLastBuyPrice == true)
                    {
                        lbBuyPriceBeforeVatPre.Visible = true; lbBuyPriceBeforeVat.Visible = true;
                        lbBuyPriceAfterVatPre.Visible = true; lbBuyPriceAfterVat.Visible = true;
                    }

                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
                    this.Text = m_strFormLangObjectText;

                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
                    btOK.Text = m_strFormLangObjectText;

                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtCancelEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
                    btCancel.Text = m_strFormLangObjectText;

                    // Each lookup is selected by stored ID, falling back to the index 0
                    // placeholder when the ID is absent from the loaded list (for example, a brand
                    // filtered out because its Status is not NULL).
                    cbProductGroup.SelectedValue = (int)lGroupID;
                    if (cbProductGroup.SelectedIndex < 0)
                    {
                        cbProductGroup.SelectedIndex = 0;
                    }
                    cbBrand.SelectedValue = (int)lBrandID;
                    if (cbBrand.SelectedIndex < 0)
                    {
                        cbBrand.SelectedIndex = 0;
                    }
                    cbProductVolume.SelectedValue = (int)lVolumeID;
                    if (cbProductVolume.SelectedIndex < 0)
                    {
                        cbProductVolume.SelectedIndex = 0;
                    }
                    cbProductColor.SelectedValue = (int)lColorID;
                    if (cbProductColor.SelectedIndex < 0)
                    {
                        cbProductColor.SelectedIndex = 0;
                    }
                    cbProductSize.SelectedValue = (int)lSizeID;
                    if (cbProductSize.SelectedIndex < 0)
                    {
                        cbProductSize.SelectedIndex = 0;
                    }

                    // Requires lPrinterID to be in the 0–10 range, as in clone mode.
                    cbPrinterID.SelectedIndex = (int)lPrinterID;

                    // The pictures are shown after the geometry fields were captured near the top
                    // of Load.
                    ShowPicture();
                    ShowPicSmall();
                    ShowPicLarge();

                    // Snapshot of the barcode text as it stands once the edit form has loaded.
                    sOldBarcode = this.tbBarcode.Text;

                    // Any newline in the stored comment forces multi-line display, on top of the
                    // setting checked earlier.
                    if (tbComment.Text.Contains("\n"))
                    {
                        cbCommentMultiLine.Checked = true;
                    }

                    // Without the cancel permission the status checkbox stays visible but cannot
                    // be changed.
                    if (!m_bCanCancelProduct)
                    {
                        cbStatus.Enabled = false;
                    }

                    if (cbProductGroup.SelectedIndex < 0)
                    {
                        cbProductGroup.SelectedIndex = 0;
                    }
                    if (cbBrand.SelectedIndex < 0)
                    {
                        cbBrand.SelectedIndex = 0;
                    }
                    
                }
                else if (iMode == 2) // Edit Sell Price
                {
                    // Disable 
                    tbName.Enabled = false;
                    // Sell-price mode locks every non-price input, so only the price fields and
                    // their volume thresholds stay editable.
                    tbProductCode.Enabled = false;
                    tbBarcode.Enabled = false;
                    cbAutoGenCode.Enabled = false;
                    this.btPicName.Enabled = false;
                    cbProductGroup.Enabled = false;
                    cbBrand.Enabled = false;
                    cbProductColor.Enabled = false;
                    cbProductSize.Enabled = false;
                    tbMainSupplier.Enabled = false;
                    cbSUnit.Enabled = false;
                    cbAllowDecimal.Enabled = false;
                    tbStandardCost.Enabled = false;
                    tbLength.Enabled = false;
                    tbWidth.Enabled = false;
                    tbHeight.Enabled = false;
                    tbWeight.Enabled = false;
                    tbGrossWeight.Enabled = false;
                    tbPoint.Enabled = false;
                    tbYear.Enabled = false;
                    tbMonth.Enabled = false;
                    tbDay.Enabled = false;
                    tbComment.Enabled = false;
                    cbStatus.Enabled = false;
                    cbCommentMultiLine.Enabled = false;
                    btMainSupplierChoose.Enabled = false;
                    cbHotProduct.Enabled = false;
                    btHotProductExceptBranch.Enabled = false;
                    tbLocation.Enabled = false;
                    cbCanCollectPoint.Enabled = false;
                    cbVatStatus.Enabled = false;
                    cbPrinterID.Enabled = false;
                    cbAlert.Enabled = false;
                    // Edit Sell Price Mode'll Don't Use This
                    cbAlert.Visible = false;
                    tbNumAlert.Visible = false;
                    lbNumAlertAfter.Visible = false;
                    tbNumMustHave.Visible = false;
                    lbNumMustHaveAfter.Visible = false;

                    // Unlike edit mode, this branch loads the product itself, after the controls
                    // have been disabled.
                    LoadProductData();
                    // Disabled again after LoadProductData, so its final state is disabled
                    // whatever that call does.
                    tbPoint.Enabled = false;

                    // Hide Tap
                    tabControl1.TabPages.Remove(tpWebsite);

                    // แสดงราคาซื้อล่าสุด
                    if (m_bCanViewProductLastBuyPrice == true)
                    {
                        lbBuyPriceBeforeVatPre.Visible = true; lbBuyPriceBeforeVat.Visible = true;
                        lbBuyPriceAfterVatPre.Visible = true; lbBuyPriceAfterVat.Visible = true;
                        decimal fPrice;
                        fPrice = 0;
                        lbBuyPriceBeforeVat.Text = fPrice.ToString(myClass.GetDecimalPlacesFormatString());
                        lbBuyPriceAfterVat.Text = lbBuyPriceBeforeVat.Text;
                        GetLastBuyPrice();
                    }

                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextEditSellPriceMode", out m_strFormLangObjectText, out m_fFormLangFont);
                    this.Text = m_strFormLangObjectText;

                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKEditSellPriceMode", out m_strFormLangObjectText, out m_fFormLangFont);
                    btOK.Text = m_strFormLangObjectText;

                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtCancelEditSellPriceMode", out m_strFormLangObjectText, out m_fFormLangFont);
                    btCancel.Text = m_strFormLangObjectText;

                    // Same newline rule as edit mode, applied after LoadProductData has filled the
                    // comment.
                    if (tbComment.Text.Contains("\n"))
                    {
                        cbCommentMultiLine.Checked = true;
                    }

                    // Same placeholder fallback for group and brand, applied after the product
                    // data has been loaded.
                    if (cbProductGroup.SelectedIndex < 0)
                    {
                        cbProductGroup.SelectedIndex = 0;
                    }
                    if (cbBrand.SelectedIndex < 0)
                    {
                        cbBrand.SelectedIndex = 0;
                    }
                }

                // calculate กำไร
                m_bDoCalCulatePercentProfit = true;
                // The flag is raised only after every field has been filled, then the profit
                // figures are calculated once.
                CalCulatePercentProfit();
                // Load Form Language From File
                LoadFormLangFromFile();
                
                // Check Price Less Than Standand Cost
                m_bDoCheckNegativePrice = true;
                // The negative-price check is enabled only at the very end of a successful load,
                // then run once.
                CheckNegativePrice();      
            }
            else
            {
                // On any failure the first error message is shown and the form closes from inside
                // its own Load handler.
                MessageBox.Show(strErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        /// <summary>
        /// Escape, F2, F3 and F5 are matched on the raw key code in WParam, so they fire whatever
        /// modifiers are held; Ctrl+Shift+Alt+L is matched on keyData exactly. Returning true marks
        /// the key as handled, and anything unmatched goes to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            else if(keyData == (Keys.L | Keys.Shift | Keys.Control | Keys.Alt))
            {
                EditFormLanguage();
                return true;
            }
            else if (msg.WParam.ToInt32() == System.Convert.ToInt32(Keys.F2))
            {
                tabControl1.SelectedTab = tpInformation;
                tbName.Focus();
                return true;
            }
            else if (msg.WParam.ToInt32() == System.Convert.ToInt32(Keys.F3))
            {
                tabControl1.SelectedTab = tpWebsite;
                return true;
            }
            else if (msg.WParam.ToInt32() == System.Convert.ToInt32(Keys.F5))
            {
                // F5 opens the supplier chooser only while the supplier box has focus; otherwise
                // the key falls through to the base handling.
                if (tbMainSupplier.Focused)
                {
                    MainSupplierChoose();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Builds the language datasets and fills them with the form's defaults. Load calls this
        /// before any caption lookup.
        /// </summary>
        public void InitFormLanguage()
        {
            myClass.InitFormLangDataSet(FormLangDataSet, FormLangExceptControlDataSet);
            LoadDefaultFormLang();
        }

        /// <summary>
        /// Language texts from the form's file are applied only when the file loads; otherwise the
        /// default texts stay in place without any message.
        /// </summary>
        public void LoadFormLangFromFile()
        {
            if (myClass.LoadFormLangDataSetFromFile(FormLangDataSet, m_strFormLangFileName))
            {
                RefreshFormLanguage();
            }
        }
    }
}

/*
 * Sets up a product editing form: on load it builds the form's text table, fills the lookup combo
 * boxes from the database and shows or hides editable rows according to feature flags held in
 * myClass. The load handler first seeds FormLangDataSet with default texts, because the
 * placeholder rows and the first printer item read their captions from it. Each database step runs
 * only if every earlier step succeeded, and the first exception's message is shown only after the
 * saved settings and saved texts have been applied, after which the form closes. ProcessCmdKey
 * adds shortcuts for closing the form, editing its texts and choosing the main supplier.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
    public partial class fProductMultiEdit : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each attribute row pairs a cbEdit check box with an lbNotEdit or lbNoEdit label, and the
        /// load handler shows or hides both members of a pair together.
        /// </summary>
        public System.Windows.Forms.CheckBox cbEditPrice;
        public System.Windows.Forms.CheckBox cbEditMemberDiscount;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        public System.Windows.Forms.Label lbNotEditPrice;
        public System.Windows.Forms.Label lbNotEditMemberDiscount;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbRoundingType;
        public System.Windows.Forms.ComboBox cbEditPriceType;
        public System.Windows.Forms.Label label2;
        /// <summary>
        /// The three grids get their column captions from "&lt;grid&gt;.Columns" entries in
        /// LoadDefaultFormLang, keyed by field names such as Channel, ChangeValue, Number, Level
        /// and DiscountPString.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGPrice;
        public Janus.Windows.GridEX.GridEX dtGMemberDiscount;
        public System.Windows.Forms.Label lbMoreDetail1;
        /// <summary>
        /// Must be assigned before the form loads, because the load handler reads ConnectionString,
        /// the feature flags and the text helpers from it; if it is null, the first line of the
        /// handler throws.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet PriceDataSet = new DataSet();
        public DataSet NumPriceDataSet = new DataSet();
        public DataSet MemberDiscountDataSet = new DataSet();
        /// <summary>
        /// The lookup sets from here down are refilled on every load: each is cleared, filled with
        /// rows whose Status IS NULL ordered by name, given an ID 0 placeholder row at index 0 and
        /// bound to its combo box.
        /// </summary>
        public DataSet ProductGroupDataSet = new DataSet();
        public DataSet BrandDataSet = new DataSet();
        public DataSet ProductColorDataSet = new DataSet();
        public DataSet ProductSizeDataSet = new DataSet();
        public DataSet ProductVolumeDataSet = new DataSet();
        public System.Windows.Forms.CheckBox cbEditPoint;
        public System.Windows.Forms.TextBox tbPoint;
        private System.Windows.Forms.Label lbPointPre;
        private System.Windows.Forms.Label lbPointAfter;
        public System.Windows.Forms.Label lbNotEditPoint;
        private System.Windows.Forms.Label lbMainSupplierPre;
        public System.Windows.Forms.Label lbNoEditMainSupplier;
        public fProduct fParent;
        public System.Windows.Forms.CheckBox cbEditMainSupplier;
        private System.Windows.Forms.Button btMainSupplierChoose;
        public System.Windows.Forms.TextBox tbMainSupplier;
        public System.Windows.Forms.Label lbNoEditProductGroup;
        public System.Windows.Forms.CheckBox cbEditProductGroup;
        public System.Windows.Forms.Label lbNoEditBrand;
        public System.Windows.Forms.CheckBox cbEditBrand;
        public System.Windows.Forms.ComboBox cbBrand;
        public System.Windows.Forms.ComboBox cbProductGroup;
        private System.Windows.Forms.Label lbProductGroupPre;
        private System.Windows.Forms.Label lbBrandPre;
        public Janus.Windows.GridEX.GridEX dtGNumPrice;
        public System.Windows.Forms.Label lbNotEditNumPrice;
        public System.Windows.Forms.CheckBox cbEditNumPrice;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        public System.Windows.Forms.CheckBox cbEditStandardCost;
        public System.Windows.Forms.TextBox tbStandardCost;
        private System.Windows.Forms.Label lbStandardCostPre;
        public System.Windows.Forms.Label lbNoEditStandardCost;
        public System.Windows.Forms.CheckBox cbEditComment;
        private System.Windows.Forms.Label lbCommentPre;
        public System.Windows.Forms.TextBox tbComment;
        public System.Windows.Forms.Label lbNoEditComment;
        public System.Windows.Forms.CheckBox cbEditLocation;
        private System.Windows.Forms.Label lbLocationPre;
        public System.Windows.Forms.TextBox tbLocation;
        public System.Windows.Forms.Label lbNoEditLocation;
        public System.Windows.Forms.CheckBox cbEditGrossWeight;
        public System.Windows.Forms.TextBox tbGrossWeight;
        private System.Windows.Forms.Label lbGrossWeightPre;
        public System.Windows.Forms.Label lbNoEditGrossWeight;
        public System.Windows.Forms.CheckBox cbEditProductColor;
        private System.Windows.Forms.Label lbProductSizePre;
        private System.Windows.Forms.Label lbProductColorPre;
        public System.Windows.Forms.ComboBox cbProductSize;
        public System.Windows.Forms.CheckBox cbEditProductSize;
        public System.Windows.Forms.ComboBox cbProductColor;
        public System.Windows.Forms.Label lbNoEditProductColor;
        public System.Windows.Forms.Label lbNoEditProductSize;
        private System.Windows.Forms.Label lbPrinterIDPre;
        public System.Windows.Forms.ComboBox cbPrinterID;
        public System.Windows.Forms.CheckBox cbEditPrinterID;
        public System.Windows.Forms.Label lbNoEditPrinterID;
        private System.Windows.Forms.Label lbVatStatusPre;
        public System.Windows.Forms.ComboBox cbVatStatus;
        public System.Windows.Forms.CheckBox cbEditVatStatus;
        public System.Windows.Forms.Label lbNoEditVatStatus;
        private System.Windows.Forms.Label lbProductVolumePre;
        public System.Windows.Forms.ComboBox cbProductVolume;
        public System.Windows.Forms.CheckBox cbEditProductVolume;
        public System.Windows.Forms.Label lbNoEditProductVolume;
        public System.Windows.Forms.CheckBox cbEditHotProduct;
        public System.Windows.Forms.Label lbNoEditHotProduct;
        public System.Windows.Forms.CheckBox cbHotProduct;
        public System.Windows.Forms.CheckBox cbEditPicName;
        public System.Windows.Forms.Label lbNoEditPicName;
        private System.Windows.Forms.Button btPicName;
        public System.Windows.Forms.Label lbPicName;
        public System.Windows.Forms.CheckBox cbCommentMultiLine;
        private System.Windows.Forms.Label lbShowOnWebPre;
        public System.Windows.Forms.ComboBox cbShowOnWeb;
        public System.Windows.Forms.CheckBox cbEditShowOnWeb;
        public System.Windows.Forms.Label lbNoEditShowOnWeb;
        /// <summary>
        /// Starts false and is set to true in the load handler only after the lookup combos are
        /// bound, just before the price-type and rounding combos get their first selection.
        /// </summary>
        private bool m_bDoComboBoxSelectedIndex = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only the designer controls are created here; all data loading waits for the Load event.
        /// </summary>
        public fProductMultiEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of steps matters: texts first, then static combos and visibility, then the
        /// database lookups, then defaults and file overrides. A failed step does not return early,
        /// so the cursor reset and the connection close always run before any error is shown.
        /// </summary>
        private void fProductEditPrice_Load(object sender, System.EventArgs e)
        {
            // The connection is created here but opened only after the visibility setup, and it is
            // used for all five lookup queries in turn.
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlDataAdapter myDataAdapter;
            DataRow dRow;
            // Stays 0; its only use is to write a formatted zero into the point, standard cost and
            // gross weight boxes.
            decimal dValue = 0;
            // Once false, every later database step is skipped, so strException keeps the message
            // of the first failure.
            bool bNoError = true;
            string strException = "";
            
            //Init Form Language
            InitFormLanguage();

            //InitialDataSet
            InitialDataSet();

            // cbPrinterID
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllPrinterID", out m_strFormLangObjectText, out m_fFormLangFont);
            // Item 0 is the localized tAllPrinterID text, and items 1 to 5 follow, so index i
            // shows the string of i; for example, SelectedIndex 3 shows "3".
            cbPrinterID.Items.Add(m_strFormLangObjectText);
            cbPrinterID.SelectedIndex = 0;
            // Runs 5 times, adding "1" to "5" after the placeholder for a total of 6 items.
            for (int i = 1; i <= 5; i++)
            {
                cbPrinterID.Items.Add(i.ToString());
            }

            // cbVatStatus
            cbVatStatus.SelectedIndex = 1;

            // cbShowOnWeb
            cbShowOnWeb.SelectedIndex = 0;
            
            // cbEditPoint
            if (myClass.bCanUseCollectPoint == false)
            {
                // With collect points turned off, the whole point row is hidden: the check box,
                // both side labels, the value box and the not-edit label.
                cbEditPoint.Visible = false;
                lbPointPre.Visible = false;
                tbPoint.Visible = false;
                lbPointAfter.Visible = false;
                lbNotEditPoint.Visible = false;
            }

            // cbEditStandardCost
            if (myClass.bCanUseStockNegative == false)
            {
                // With stock-negative use turned off, the standard cost row is hidden in the same
                // way.
                cbEditStandardCost.Visible = false;
                lbStandardCostPre.Visible = false;
                tbStandardCost.Visible = false;
                lbNoEditStandardCost.Visible = false;
            }

            // cbEditProductColor,ProductSize
            if (myClass.bCanUseProductColorAndSize == true)
            {
                // This branch only turns these controls on; when the flag is false, they keep the
                // visibility they were given at initialization.
                cbEditProductColor.Visible = true;
                lbNoEditProductColor.Visible = true;
                cbEditProductSize.Visible = true;
                lbNoEditProductSize.Visible = true;
            }

            // cbEditPrinterID
            if (myClass.bCanUseRestaurant == true)
            {
                // The printer row is shown only when restaurant use is on, and it is never hidden
                // here otherwise.
                cbEditPrinterID.Visible = true;
                lbNoEditPrinterID.Visible = true;
            }

            // Set before the queries and reset after them; because no step returns early, the
            // reset runs even after a failure.
            this.Cursor = Cursors.WaitCursor;

            //Open Connection
            if (bNoError)
            {
                try
                {
                    // If opening fails, bNoError turns false and all five lookup queries are
                    // skipped.
                    myConnection.Open();
                }
                catch (Exception e2)
                {
                    bNoError = false;
                    strException = e2.Message;
                }
            }
            
            //ProductGroup
            if (bNoError)
            {
                try
                {
                    // Only rows with a NULL Status are listed, ordered by Name.
                    myCommand.CommandText = "SELECT ProductGroup.ID,ProductGroup.Name " 
                        + "FROM ProductGroup "
                        + "WHERE ProductGroup.Status IS NULL "
                        + "ORDER BY ProductGroup.Name ASC ";
                    myDataAdapter = new SqlDataAdapter();
                    myDataAdapter.SelectCommand = myCommand;
                    // Fill adds rows to what the table already holds, so the set is cleared first
                    // to avoid duplicates when the form is loaded again.
                    ProductGroupDataSet.Clear();
                    myDataAdapter.Fill(ProductGroupDataSet,"ProductGroup");
                    myDataAdapter.Dispose();
                    // The placeholder gets ID 0 and the localized tAllProductGroup text; it is
                    // inserted at index 0 so it becomes the first and default item, with
                    // SelectedValue 0.
                    dRow = ProductGroupDataSet.Tables["ProductGroup"].NewRow();
                    dRow["ID"] = 0;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductGroup", out m_strFormLangObjectText, out m_fFormLangFont);
                    dRow["Name"] = m_strFormLangObjectText;
                    ProductGroupDataSet.Tables["ProductGroup"].Rows.InsertAt(dRow,0);
                    // ValueMember and DisplayMember are set before DataSource, so the binding uses
                    // ID and Name from the start.
                    cbProductGroup.ValueMember = "ID";
                    cbProductGroup.DisplayMember = "Name";
                    cbProductGroup.DataSource = ProductGroupDataSet.Tables["ProductGroup"];
                    // Selects the ID 0 placeholder.
                    cbProductGroup.SelectedIndex = 0;
                }
                catch (Exception e2)
                {
                    bNoError = false;
                    strException = e2.Message;
                }
            }
            
            //Brand
            if (bNoError)
            {
                try
                {
                    // Same steps as the group lookup, using the Brand table and the tAllBrand
                    // placeholder text.
                    myCommand.CommandText = "SELECT Brand.ID,Brand.Name " 
                        + "FROM Brand "
                        + "WHERE Brand.Status IS NULL "
                        + "ORDER BY Brand.Name ASC ";
                    myDataAdapter = new SqlDataAdapter();
                    myDataAdapter.SelectCommand = myCommand;
                    BrandDataSet.Clear();
                    myDataAdapter.Fill(BrandDataSet,"Brand");
                    myDataAdapter.Dispose();
                    dRow = BrandDataSet.Tables["Brand"].NewRow();
                    dRow["ID"] = 0;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllBrand", out m_strFormLangObjectText, out m_fFormLangFont);
                    dRow["Name"] = m_strFormLangObjectText;
                    BrandDataSet.Tables["Brand"].Rows.InsertAt(dRow,0);
                    cbBrand.ValueMember = "ID";
                    cbBrand.DisplayMember = "Name";
                    cbBrand.DataSource = BrandDataSet.Tables["Brand"];
                    cbBrand.SelectedIndex = 0;
                }
                catch (Exception e2)
                {
                    bNoError = false;
                    strException = e2.Message;
                }
            }

            // ProductColor
            if (bNoError)
            {
                try
                {
                    // RTRIM strips trailing blanks from the name before it is shown in the combo
                    // box; the rest follows the same steps as the group lookup.
                    myCommand.CommandText =
                          "SELECT ProductColor.ID"
                        + ",RTRIM(ProductColor.Name) AS 'Name' "

                        + "FROM ProductColor "

                        + "WHERE ProductColor.Status IS NULL "
                        + "ORDER BY ProductColor.Name ASC ";
                    myDataAdapter = new SqlDataAdapter();
                    myDataAdapter.SelectCommand = myCommand;
                    ProductColorDataSet.Clear();
                    myDataAdapter.Fill(ProductColorDataSet, "ProductColor");
                    myDataAdapter.Dispose();
                    dRow = ProductColorDataSet.Tables["ProductColor"].NewRow();
                    dRow["ID"] = 0;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductColor", out m_strFormLangObjectText, out m_fFormLangFont);
                    dRow["Name"] = m_strFormLangObjectText;
                    ProductColorDataSet.Tables["ProductColor"].Rows.InsertAt(dRow, 0);
                    cbProductColor.ValueMember = "ID";
                    cbProductColor.DisplayMember = "Name";
                    cbProductColor.DataSource = ProductColorDataSet.Tables["ProductColor"];
                    cbProductColor.SelectedIndex = 0;
                }
                catch (Exception e2)
                {
                    bNoError = false;
                    strException = e2.Message;
                }
            }

            // ProductSize
            if (bNoError)
            {
                try
                {
                    // Same steps as the colour lookup, using the ProductSize table and the
                    // tAllProductSize placeholder.
                    myCommand.CommandText =
                          "SELECT ProductSize.ID"
                        + ",RTRIM(ProductSize.Name) AS 'Name' "

                        + "FROM ProductSize "

                        + "WHERE ProductSize.Status IS NULL "
                        + "ORDER BY ProductSize.Name ASC ";
                    myDataAdapter = new SqlDataAdapter();
                    myDataAdapter.SelectCommand = myCommand;
                    ProductSizeDataSet.Clear();
                    myDataAdapter.Fill(ProductSizeDataSet, "ProductSize");
                    myDataAdapter.Dispose();
                    dRow = ProductSizeDataSet.Tables["ProductSize"].NewRow();
                    dRow["ID"] = 0;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductSize", out m_strFormLangObjectText, out m_fFormLangFont);
                    dRow["Name"] = m_strFormLangObjectText;
                    ProductSizeDataSet.Tables["ProductSize"].Rows.InsertAt(dRow, 0);
                    cbProductSize.ValueMember = "ID";
                    cbProductSize.DisplayMember = "Name";
                    cbProductSize.DataSource = ProductSizeDataSet.Tables["ProductSize"];
                    cbProductSize.SelectedIndex = 0;
                }
                catch (Exception e2)
                {
                    bNoError = false;
                    strException = e2.Message;
                }
            }

            // ProductVolume
            if (bNoError)
            {
                try
                {
                    // Same steps as the colour lookup, using the ProductVolume table and the
                    // tAllProductVolume placeholder.
                    myCommand.CommandText =
                          "SELECT ProductVolume.ID"
                        + ",RTRIM(ProductVolume.Name) AS 'Name' "

                        + "FROM ProductVolume "

                        + "WHERE ProductVolume.Status IS NULL "
                        + "ORDER BY ProductVolume.Name ASC ";
                    myDataAdapter = new SqlDataAdapter();
                    myDataAdapter.SelectCommand = myCommand;
                    ProductVolumeDataSet.Clear();
                    myDataAdapter.Fill(ProductVolumeDataSet, "ProductVolume");
                    myDataAdapter.Dispose();
                    dRow = ProductVolumeDataSet.Tables["ProductVolume"].NewRow();
                    dRow["ID"] = 0;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductVolume", out m_strFormLangObjectText, out m_fFormLangFont);
                    dRow["Name"] = m_strFormLangObjectText;
                    ProductVolumeDataSet.Tables["ProductVolume"].Rows.InsertAt(dRow, 0);
                    cbProductVolume.ValueMember = "ID";
                    cbProductVolume.DisplayMember = "Name";
                    cbProductVolume.DataSource = ProductVolumeDataSet.Tables["ProductVolume"];
                    cbProductVolume.SelectedIndex = 0;
                }
                catch (Exception e2)
                {
                    bNoError = false;
                    strException = e2.Message;
                }
            }

            // Runs whether or not Open succeeded; closing a SqlConnection that is already closed
            // does nothing.
            myConnection.Close();
            this.Cursor = Cursors.Default;

            // Set only after every lookup combo has been bound and given its first selection.
            m_bDoComboBoxSelectedIndex = true;
            
            //cbPriceType
            cbEditPriceType.SelectedIndex = 0;
            // Rounding type defaults to its first item.
            cbRoundingType.SelectedIndex = 0;

            //Default Value
            tbPoint.Text = dValue.ToString(myClass.GetDecimalPlacesFormatString());
            tbStandardCost.Text = dValue.ToString(myClass.GetDecimalPlacesFormatString());
            tbGrossWeight.Text = dValue.ToString(myClass.GetDecimalPlacesFormatString());

            //Load ProductEditPrice From File
            LoadProductEditPriceFromFile();

            //Load FormLang From File
            LoadFormLangFromFile();

            // The error is reported only here, after the file loads, and the form is then closed
            // from inside its own Load handler.
            if (bNoError == false)
            {
                MessageBox.Show(strException,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
                this.Close();
                return;
            }
        }

        //Process Cmd Key
        protected override bool ProcessCmdKey(ref Message msg,Keys keyData)
        {
            //ESC key
            if (msg.WParam.ToInt32() == ((int)Keys.Escape))
            {
                // Escape is compared using the key code in WParam, so it closes the form whatever
                // modifier keys are held.
                this.Close();
                return true;        // Indicate that the key was processed.
            }
            else if (keyData == (Keys.L | Keys.Shift | Keys.Control | Keys.Alt))
            {
                // This shortcut is compared against the full keyData, so Ctrl, Shift and Alt must
                // all be held together with L.
                EditFormLanguage();
                return true;
            }
            else if (msg.WParam.ToInt32() == ((int)Keys.F5))
            {
                // F5 is handled only while the supplier box has focus; otherwise it falls through
                // to the base class and keeps its default behaviour.
                if (tbMainSupplier.Focused == true)
                {
                    MainSupplierChoose();
                    return true;
                }
            }

            // Call the base class
            return base.ProcessCmdKey(ref msg,keyData);      
        }

        //Form Lang
        public System.Data.DataSet FormLangDataSet = new System.Data.DataSet();
        /// <summary>
        /// A snapshot of the texts as LoadDefaultFormLang built them, kept apart from
        /// FormLangDataSet, which the file load can overwrite.
        /// </summary>
        public System.Data.DataSet FormLangDefaultDataSet = new System.Data.DataSet();
        public System.Data.DataSet FormLangExceptControlDataSet = new System.Data.DataSet();
        /// <summary>
        /// The file that LoadFormLangFromFile reads saved texts from.
        /// </summary>
        public string m_strFormLangFileName = "fProductMultiEdit.dat";
        /// <summary>
        /// Scratch out-parameter shared by every text lookup in the load handler; each lookup
        /// overwrites it, so it must be read right after the call that filled it.
        /// </summary>
        public string m_strFormLangObjectText = "";
        public string m_strFormLangObjectText2 = "";
        public string m_strFormLangObjectText3 = "";
        public string m_strFormLangObjectText4 = "";
        public string m_strFormLangObjectText5 = "";
        public string m_strFormLangObjectText6 = "";
        /// <summary>
        /// Out-parameter filled alongside the text by each lookup and overwritten on every call in
        /// the same way.
        /// </summary>
        public System.Drawing.Font m_fFormLangFont = null;

        //Form Lang Function
        public void InitFormLanguage()
        {
            myClass.InitFormLangDataSet(FormLangDataSet,FormLangExceptControlDataSet);
            LoadDefaultFormLang();
        }
        /// <summary>
        /// Gathers the current control texts into FormLangDataSet, then inserts or updates the form
        /// title, grid captions, placeholder texts, price labels, price-type names and message
        /// texts under their keys. Each entry takes the form's own font name and size. The finished
        /// table is then copied into FormLangDefaultDataSet.
        /// </summary>
        public void LoadDefaultFormLang()
        {
            myClass.LoadLangFromControlsToDataSet(this.Controls, FormLangDataSet,FormLangExceptControlDataSet);
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormText", this.Text, this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // Grid column entries use "<grid>.Columns" as the object type and the bound field name
            // as the key.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGPrice.Columns", "Channel", "Channel (ช่องราคาขาย)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGPrice.Columns", "ChangeValue", "Change Value", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGNumPrice.Columns", "Channel", "Channel (ช่องราคาขาย)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGNumPrice.Columns", "Number", "Volume (จำนวนที่สัมพันธ์กับราคาขาย)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGMemberDiscount.Columns", "Level", "Level (ระดับสมาชิก)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGMemberDiscount.Columns", "DiscountPString", "Disount % (ส่วนลด %)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // These tAll keys are read back in the load handler for the ID 0 placeholder rows and
            // the first printer item, so renaming a key here also means changing its lookup there.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductGroup", "- ไม่ระบุกลุ่มสินค้า -", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllBrand", "- ไม่ระบุยี่ห้อสินค้า -", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductColor", "- ไม่ระบุสี -", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductSize", "- ไม่ระบุขนาด -", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductVolume", "- ไม่ใช้ -", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllPrinterID", "- ไม่ระบุ -", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");    

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tPrice", "ราคาขาย", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMinPrice", "ราคาขายต่ำสุด", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // The price-type texts are stored under tPriceType keys: one for a fixed price and
            // four for percentage changes based on the old sale price or the latest purchase
            // price.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tPriceTypeFixPrice", "Fix Price (กำหนดราคาขาย)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tPriceTypePercentAdd", "% ที่เพิ่มขึ้นจากราคาขายเดิม", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tPriceTypePercentDown", "% ที่ลดลงจากราคาขายเดิม", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tPriceTypePercentAddFromBuyBeforeVat", "% ที่เพิ่มขึ้นจากราคาซื้อล่าสุดก่อน VAT", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tPriceTypePercentAddFromBuyAfterVat", "% ที่เพิ่มขึ้นจากราคาซื้อล่าสุดรวม VAT แล้ว", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // Message entries use the message object type and are keyed by the method and case
            // they belong to, such as btOK_Click or CheckNumPriceIsOK.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickError1", "กรุณาเลือกปรับปรุงรายการ อย่างน้อย 1 อย่าง ก่อนกดปุม OK!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickError2", "ในส่วนของการปรับราคา\nกรุณาทำเครื่องหมายเช็คถูกในช่อง Edit อย่างน้อย 1 รายการ ก่อนกดปุม OK!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // A message text can span several lines through embedded \n breaks, and each entry is
            // stored as one string.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickError3", "ส่วนลด % สมาชิกระดับ 1 ป้อนไม่ถูกรูปแบบ\nกรุณาป้อนส่วนลด % ให้ถูกรูปแบบ !\n\nวิธีการป้อนส่วนลด %\n   1.สามารถป้อนส่วนลดได้ตามปกติ\n   2.ในกรณีที่มีส่วนลดซ้อนสามารถป้อนโดยใช้เครื่องหมาย '+' คั่นระหว่างส่วนลด เช่น\n     30+25+10 หมายถึง ลด 30% ตามด้วย 25% แล้วตามด้วย 10% เป็นต้น", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickError4_1", "ส่วนลด % สมาชิกระดับ 1 (รวมส่วนลดซ้อนแล้ว) ต้องมีค่าน้อยกว่า 100\nในที่นี้ส่วนลด % ที่ป้อนไป = ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickError4_2", "\nกรุณาป้อนส่วนลด % ให้ถูกต้อง !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickError5", "ส่วนลด % สมาชิกระดับ 2 ป้อนไม่ถูกรูปแบบ\nกรุณาป้อนส่วนลด % ให้ถูกรูปแบบ !\n\nวิธีการป้อนส่วนลด %\n   1.สามารถป้อนส่วนลดได้ตามปกติ\n   2.ในกรณีที่มีส่วนลดซ้อนสามารถป้อนโดยใช้เครื่องหมาย '+' คั่นระหว่างส่วนลด เช่น\n     30+25+10 หมายถึง ลด 30% ตามด้วย 25% แล้วตามด้วย 10% เป็นต้น", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickError6_1", "ส่วนลด % สมาชิกระดับ 2 (รวมส่วนลดซ้อนแล้ว) ต้องมีค่าน้อยกว่า 100\nในที่นี้ส่วนลด % ที่ป้อนไป = ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickError6_2", "\nกรุณาป้อนส่วนลด % ให้ถูกต้อง !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickError7", "ส่วนลด % สมาชิกระดับ 3 ป้อนไม่ถูกรูปแบบ\nกรุณาป้อนส่วนลด % ให้ถูกรูปแบบ !\n\nวิธีการป้อนส่วนลด %\n   1.สามารถป้อนส่วนลดได้ตามปกติ\n   2.ในกรณีที่มีส่วนลดซ้อนสามารถป้อนโดยใช้เครื่องหมาย '+' คั่นระหว่างส่วนลด เช่น\n     30+25+10 หมายถึง ลด 30% ตามด้วย 25% แล้วตามด้วย 10% เป็นต้น", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickError8_1", "ส่วนลด % สมาชิกระดับ 3 (รวมส่วนลดซ้อนแล้ว) ต้องมีค่าน้อยกว่า 100\nในที่นี้ส่วนลด % ที่ป้อนไป = ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickError8_2", "\nกรุณาป้อนส่วนลด % ให้ถูกต้อง !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickConfirm1", "CONFIRM (ยืนยัน)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickConfirm2", "เนื่องจากเป็นการปรับปรุงสินค้าหลายรายการ (ตามที่เลือกไว้)ถ้าหากโปรแกรมทำการปรับปรุงไปแล้ว จะไม่สามารถทำการยกเลิก หรือ ย้อนกลับไปใช้ค่าเดิมก่อนที่จะปรับปรุงได้\nมีเพียงทางเดียวคือต้องป้อนมานั่งแก้ค่าใหม่เอง\n\nคุณต้องการที่จะปรับปรุงสินค้า ตามค่าที่ได้ตั้งไว้ แน่ใจหรือไม่ ?", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickEditSuccess", "ปรับปรุงรายการสินค้าเสร็จเรียบร้อยแล้ว", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // The three CheckNumPriceIsOK texts are separate keys, one for each of the price
            // channels 3, 4 and 5 named in their text.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "CheckNumPriceIsOKError1", "[จำนวนที่สัมพันธ์กับราคาขายช่อง 3] ต้องมากกว่า", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "CheckNumPriceIsOKError2", "[จำนวนที่สัมพันธ์กับราคาขายช่อง 4] ต้องมากกว่า", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "CheckNumPriceIsOKError3", "[จำนวนที่สัมพันธ์กับราคาขายช่อง 5] ต้องมากกว่า", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // DataSet.Copy copies both the structure and the rows, so later changes to
            // FormLangDataSet do not reach this snapshot.
            FormLangDefaultDataSet = FormLangDataSet.Copy();
        }
        public void LoadFormLangFromFile()
        {
            // RefreshFormLanguage is called only when the file load returns true; otherwise the
            // default texts built earlier stay in place.
            if (myClass.LoadFormLangDataSetFromFile(FormLangDataSet,m_strFormLangFileName) == true)
            {
                RefreshFormLanguage();
            }
        }
    }
}

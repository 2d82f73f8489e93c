/*
 * Sets up the quotation form. It builds the in-memory tables that hold quotation lines, grid rows
 * and set items, and binds two grids to them. On load it reads access rights and default settings
 * through myClass, then fills the officer list and either fresh values or a saved quotation's
 * header. The constructor must build the tables before Load runs, because BindingToGrid and the
 * format step look them up by name. Load expects myClass, lLoginONumber, iMode and lQuotationID to
 * be assigned beforehand. It then runs in a fixed order: access levels, settings, grid binding,
 * price type, server time and VAT, one database session for the header and officers, mode-specific
 * filling, and finally the totals.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviTra
{
    public partial class fQuotation : System.Windows.Forms.Form
    {
        /// <summary>
        /// Supplies the connection string, access checks, default properties, server time, VAT
        /// percent and decimal format strings. The constructor never reads it, so the caller can
        /// assign it after construction but before Load.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// In new mode this officer is selected in cbOfficer and is passed to the officer query, so
        /// it is listed even if its Status is not null.
        /// </summary>
        public long lLoginONumber = 0;
        // 0 = new quotation, 1 = edit (opened from fQuotationDetail with lQuotationID).
        public int iMode = 0;
        public fQuotationDetail fPQuotationDetail = null;
        /// <summary>
        /// Together with myClass.BranchNumber this selects the header row read in edit mode.
        /// </summary>
        public long lQuotationID = 0;
        /// <summary>
        /// In edit mode this is the stored EditCount plus one: a stored 2 gives 3.
        /// </summary>
        public long lEditCount = 0;
        public bool bIsSave = false;

        /// <summary>
        /// The customer whose contacts are loaded; in edit mode it is overwritten from the saved
        /// header.
        /// </summary>
        public long lCustomerNumber = 0;
        public long m_lMemberLevel = 0;
        public decimal m_dCustomerDiscountP = 0;
        private decimal m_dBranchDiscountP = 0;
        public decimal dPercentVat = 0;
        /// <summary>
        /// Load clears this flag around its own setting of cbPriceType.SelectedIndex and sets it
        /// back to true afterwards.
        /// </summary>
        public bool m_bAskForChangePriceType = true;
        /// <summary>
        /// Starts at the local clock and is replaced by the server time in Load; new quotations
        /// take their date from it.
        /// </summary>
        public DateTime m_dtServerDateTime = System.DateTime.Now;
        /// <summary>
        /// In edit mode this holds the saved CONumber, and it becomes the officer kept in the
        /// officer list for that mode.
        /// </summary>
        public long m_lCreateONumber = 0;
        public DateTime m_dtCreateTime = System.DateTime.Now;

        /// <summary>
        /// Each of these settings keeps 0 unless GetDefaultProperty returns true for its key in
        /// Load, in which case it takes that call's integer output cast to int.
        /// </summary>
        public int iAutoInvoice = 0;
        public int iQuotationHaveTax = 0;
        public int iQuotationTaxStatus = 0;
        public int iQuotationPrintAsk = 0;
        public int iQuotationPrintBranchNumberBeforeInvoice = 0;
        public int iQuotationUseLastSellPrice = 0;
        /// <summary>
        /// One-based: 3 selects cbPriceType index 2, and 0 or less selects index 0.
        /// </summary>
        public int iDefaultPriceType = 0;
        public int iSellEnableDiscountCash = 0;
        public int iSellChangeProductName = 0;
        public int iCalculateAccurateSumPriceLine = 0;
        public int iProductPriceID = 0;

        /// <summary>
        /// Filled by GetAccessLevel. When m_bCanChangeQuotationDate is false, the date picker is
        /// disabled at the end of Load in both modes.
        /// </summary>
        private bool m_bCanUseProductPrice2 = false;
        private bool m_bCanUseProductPrice3 = false;
        private bool m_bCanUseProductPrice4 = false;
        private bool m_bCanUseProductPrice5 = false;
        private bool m_bCanChangeQuotationDate = false;
        /// <summary>
        /// The officer saved on the quotation header; it is selected in cbOfficer in edit mode.
        /// </summary>
        private long m_lOfficerNumber = 0;

        /// <summary>
        /// Each dataset holds one table. Product and ProductSet are bound to the two grids, and
        /// Officer feeds cbOfficer.
        /// </summary>
        public DataSet ProductDataSet = new DataSet();
        public DataSet ProductSetDataSet = new DataSet();
        public DataSet QuotationDDataSet = new DataSet();
        public DataSet CustomerContactDataSet = new DataSet();
        private DataSet OfficerDataSet = new DataSet();

        public fQuotation()
        {
            InitializeComponent();

            // The tables must exist before Load, because BindingToGrid and ChangeGridFormatProduct
            // look up "Product" and "ProductSet" by name.
            InitialDataSet();
        }

        /// <summary>
        /// Called first in Load, so myClass must already be assigned.
        /// </summary>
        public void GetAccessLevel()
        {
            m_bCanUseProductPrice2 = myClass.GetAccessLevelAllow("UseProductPrice2");
            m_bCanUseProductPrice3 = myClass.GetAccessLevelAllow("UseProductPrice3");
            m_bCanUseProductPrice4 = myClass.GetAccessLevelAllow("UseProductPrice4");
            m_bCanUseProductPrice5 = myClass.GetAccessLevelAllow("UseProductPrice5");
            m_bCanChangeQuotationDate = myClass.GetAccessLevelAllow("ChangeQuotationDate");
        }

        /// <summary>
        /// Adds one column per name, all of the type named by TypeIn and resolved with
        /// Type.GetType, so TypeIn must be a full name such as "System.Decimal". Columns are
        /// appended in call order.
        /// </summary>
        private static void AddColumns(DataTable TableIn, string TypeIn, params string[] NamesIn)
        {
            foreach (string strName in NamesIn)
            {
                // A name that already exists in the table makes Columns.Add throw, so each name
                // may appear only once per table.
                TableIn.Columns.Add(new DataColumn(strName, System.Type.GetType(TypeIn)));
            }
        }

        /// <summary>
        /// The quotation lines (QuotationD: a line has SItem 0, the items of a set line SItem 1..),
        /// the grid of lines (Product) and the items of the selected set line (ProductSet).
        /// </summary>
        private void InitialDataSet()
        {
            DataTable QuotationDTable = new DataTable("QuotationD");
            QuotationDDataSet.Tables.Add(QuotationDTable);
            AddColumns(QuotationDTable, "System.Int32", "Type", "Item", "NewItemPosition", "SItem");
            AddColumns(QuotationDTable, "System.String", "LineText");
            AddColumns(QuotationDTable, "System.Int32", "PN");
            AddColumns(QuotationDTable, "System.String", "ProductCode", "Barcode", "Name", "ProductColorName", "ProductSizeName");
            AddColumns(QuotationDTable, "System.Decimal", "Number");
            AddColumns(QuotationDTable, "System.String", "LUnit");
            AddColumns(QuotationDTable, "System.Decimal", "NumSPerLUnit", "PriceBD", "DiscountCash");
            AddColumns(QuotationDTable, "System.String", "DiscountPString");
            AddColumns(QuotationDTable, "System.Decimal", "DiscountP", "Price", "SumPrice", "SellPrice");
            AddColumns(QuotationDTable, "System.Boolean", "AllowDecimal");

            DataTable ProductTable = new DataTable("Product");
            ProductDataSet.Tables.Add(ProductTable);
            // Product lacks the SItem and LineText columns that QuotationD has; otherwise it
            // repeats the QuotationD columns in the same order.
            AddColumns(ProductTable, "System.Int32", "Type", "Item", "NewItemPosition", "PN");
            AddColumns(ProductTable, "System.String", "ProductCode", "Barcode", "Name", "ProductColorName", "ProductSizeName");
            AddColumns(ProductTable, "System.Decimal", "Number");
            AddColumns(ProductTable, "System.String", "LUnit");
            AddColumns(ProductTable, "System.Decimal", "NumSPerLUnit", "PriceBD", "DiscountCash");
            AddColumns(ProductTable, "System.String", "DiscountPString");
            AddColumns(ProductTable, "System.Decimal", "DiscountP", "Price", "SumPrice", "SellPrice");
            AddColumns(ProductTable, "System.Boolean", "AllowDecimal");
            // Per row, Product also keeps the five price levels, the minimum price, the NumPrice2
            // to NumPrice5 values and a customer price.
            AddColumns(ProductTable, "System.Decimal", "Price1", "Price2", "Price3", "Price4", "Price5", "MinPrice", "NumPrice2", "NumPrice3", "NumPrice4", "NumPrice5", "CustomerPrice");

            DataTable ProductSetTable = new DataTable("ProductSet");
            ProductSetDataSet.Tables.Add(ProductSetTable);
            // A set item keeps only its quantity, unit, NumSPerLUnit and SellPrice, with no
            // discount or line-total columns.
            AddColumns(ProductSetTable, "System.Int32", "SItem", "PN");
            AddColumns(ProductSetTable, "System.String", "ProductCode", "Barcode", "Name", "ProductColorName", "ProductSizeName");
            AddColumns(ProductSetTable, "System.Decimal", "Number");
            AddColumns(ProductSetTable, "System.String", "LUnit");
            AddColumns(ProductSetTable, "System.Decimal", "NumSPerLUnit", "SellPrice");
            AddColumns(ProductSetTable, "System.Boolean", "AllowDecimal");
        }

        private void BindingToGrid()
        {
            dtGProduct.SetDataBinding(ProductDataSet, "Product");
            // RetrieveStructure rebuilds the grid columns from the bound table, so the formatting,
            // hiding and caption steps after it must follow it to find those columns.
            dtGProduct.RetrieveStructure();
            ChangeGridFormatProduct();
            HideGridColumnProduct();
            ChangeColumnCaptionProduct();
            dtGProduct.AutoSizeColumns();
            // Called right after InitialDataSet, so both tables are empty and each label shows a
            // count of 0 followed by the suffix.
            lbNumberItems.Text = ProductDataSet.Tables["Product"].Rows.Count.ToString() + " รายการ";

            dtGProductSet.SetDataBinding(ProductSetDataSet, "ProductSet");
            dtGProductSet.RetrieveStructure();
            ChangeGridFormatProductSet();
            SetColumnColorProductSet();
            HideGridColumnProductSet();
            ChangeColumnCaptionProductSet();
            dtGProductSet.AutoSizeColumns();
            lbNumberItems2.Text = ProductSetDataSet.Tables["ProductSet"].Rows.Count.ToString() + " รายการ";
        }

        private void ChangeGridFormatProduct()
        {
            System.Type DataType;
            // Styles each grid column of the same name as a table column, so every table column
            // must also exist in RootTable.
            foreach (DataColumn col in ProductDataSet.Tables["Product"].Columns)
            {
                DataType = col.DataType;
                // DiscountPString is text, so it is only right-aligned and gets no numeric format.
                if (col.ColumnName == "DiscountPString")
                {
                    dtGProduct.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (DataType == System.Type.GetType("System.Int32"))
                {
                    // N0 shows whole numbers with group separators, e.g. 1234 as "1,234" where the
                    // culture groups with commas; Boolean columns and the other string columns are
                    // left unchanged.
                    dtGProduct.RootTable.Columns[col.ColumnName].FormatString = "N0";
                    dtGProduct.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (DataType == System.Type.GetType("System.Decimal"))
                {
                    // Decimal columns use the format from myClass, so myClass must be assigned
                    // before BindingToGrid runs.
                    dtGProduct.RootTable.Columns[col.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGProduct.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
            }
        }

        private void fQuotation_Load(object sender, EventArgs e)
        {
            // One connection serves both the header read and the officer query; it is opened once
            // and closed after the officer fill.
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlDataAdapter myDataAdapter;
            long lIntValue = 0;
            decimal deValue = 0;
            string strValue = "";

            // Must run before the date-picker check at the end of Load, which reads
            // m_bCanChangeQuotationDate.
            GetAccessLevel();

            if (myClass.bCanUseProductSet == false)
            {
                btAddProductSet.Visible = false;
                btAddNewProductSet.Visible = false;
                lbProductSetName.Visible = false;
                lbNumberItems2.Visible = false;
                dtGProductSet.Visible = false;
                btAddSet.Visible = false;
                btAddSetBarcode.Visible = false;
                btEditSet.Visible = false;
                btDeleteSet.Visible = false;
            }
            if (myClass.bCanNotUseService == true)
            {
                btAddService.Enabled = false;
            }
            // The set-item buttons start disabled in every mode, whether or not sets are allowed.
            btAddSet.Enabled = false;
            btAddSetBarcode.Enabled = false;
            btEditSet.Enabled = false;
            btDeleteSet.Enabled = false;

            // Each call returns integer, decimal and string outputs; only the integer is used. A
            // false return leaves the field at its initial 0.
            if (myClass.GetDefaultProperty("QUOTATION001", out lIntValue, out deValue, out strValue) == true)
            {
                iQuotationHaveTax = (int)lIntValue;
            }
            if (myClass.GetDefaultProperty("QUOTATION002", out lIntValue, out deValue, out strValue) == true)
            {
                iQuotationTaxStatus = (int)lIntValue;
            }
            if (myClass.GetDefaultProperty("QUOTATION003", out lIntValue, out deValue, out strValue) == true)
            {
                iQuotationPrintAsk = (int)lIntValue;
            }
            if (myClass.GetDefaultProperty("QUOTATION006", out lIntValue, out deValue, out strValue) == true)
            {
                iAutoInvoice = (int)lIntValue;
            }
            if (myClass.GetDefaultProperty("QUOTATION007", out lIntValue, out deValue, out strValue) == true)
            {
                iQuotationPrintBranchNumberBeforeInvoice = (int)lIntValue;
            }
            if (myClass.GetDefaultProperty("QUOTATION010", out lIntValue, out deValue, out strValue) == true)
            {
                iQuotationUseLastSellPrice = (int)lIntValue;
            }
            if (myClass.GetDefaultProperty("SELL014", out lIntValue, out deValue, out strValue) == true)
            {
                iDefaultPriceType = (int)lIntValue;
            }
            if (myClass.GetDefaultProperty("SELL025", out lIntValue, out deValue, out strValue) == true)
            {
                iSellEnableDiscountCash = (int)lIntValue;
            }
            if (myClass.GetDefaultProperty("SELL028", out lIntValue, out deValue, out strValue) == true)
            {
                iSellChangeProductName = (int)lIntValue;
            }
            if (myClass.GetDefaultProperty("OTHER005", out lIntValue, out deValue, out strValue) == true)
            {
                iCalculateAccurateSumPriceLine = (int)lIntValue;
            }
            if (myClass.GetDefaultProperty("SELL064", out lIntValue, out deValue, out strValue) == true)
            {
                iProductPriceID = (int)lIntValue;
            }

            // Runs after the settings are read and before any rows are loaded.
            BindingToGrid();

            m_bAskForChangePriceType = false;
            if (iDefaultPriceType > 0)
            {
                cbPriceType.SelectedIndex = iDefaultPriceType - 1;
            }
            else
            {
                cbPriceType.SelectedIndex = 0;
            }
            m_bAskForChangePriceType = true;

            // Both values are read before the mode-specific code uses them.
            m_dtServerDateTime = myClass.GetServerDateTime();
            dPercentVat = myClass.m_dPercentVat;

            myConnection.Open();
            // The header is read first because it sets m_lCreateONumber, which the officer query
            // below takes as its parameter in edit mode, and m_lOfficerNumber, which is selected
            // afterwards.
            if (iMode == 1)
            {
                LoadQuotationHeader(myCommand);
            }
            // LoadQuotationHeader leaves its own parameters on the shared command, so they are
            // cleared before the officer query.
            myCommand.Parameters.Clear();
            // Lists officers whose Status is null plus the one given by the parameter, so the
            // creator or the logged-in officer still appears if their Status is set.
            myCommand.CommandText = "SELECT Officer.OfficerNumber,RTRIM(Officer.Name) AS 'Name' FROM Officer WHERE Officer.Status IS NULL OR Officer.OfficerNumber = @OfficerNumber ORDER BY Officer.Name ASC";
            myCommand.Parameters.AddWithValue("@OfficerNumber", iMode == 1 ? m_lCreateONumber : lLoginONumber);
            myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = myCommand;
            // Clearing first keeps a repeated fill from appending duplicate officers.
            OfficerDataSet.Clear();
            myDataAdapter.Fill(OfficerDataSet, "Officer");
            myDataAdapter.Dispose();
            myConnection.Close();

            // ValueMember and DisplayMember are set before DataSource so the combo binds with the
            // intended members.
            cbOfficer.ValueMember = "OfficerNumber";
            cbOfficer.DisplayMember = "Name";
            cbOfficer.DataSource = OfficerDataSet.Tables["Officer"];

            if (iMode == 0)
            {
                cbOfficer.SelectedValue = (int)lLoginONumber;
                dpDate.Value = m_dtServerDateTime;
                // These indexes come straight from the settings: a setting of 1 selects the second
                // entry.
                cbHaveTax.SelectedIndex = iQuotationHaveTax;
                cbVatType.SelectedIndex = iQuotationTaxStatus;
                GetThisBranchDiscountP();
                cbAutoInvoice.Checked = (iAutoInvoice == 1);
                GetCustomerContact(lCustomerNumber, 0);
            }
            else if (iMode == 1)
            {
                cbOfficer.SelectedValue = (int)m_lOfficerNumber;
                // In edit mode the header fields were set during LoadQuotationHeader; this call
                // fills the rest of the quotation data.
                LoadQuotationData();
            }

            if (m_bCanChangeQuotationDate == false)
            {
                dpDate.Enabled = false;
            }
            // Totals are computed last, after discounts, tax and any saved data are in place.
            CalculateTotalPrice();
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Edit mode: the header of the quotation being edited. The edit is saved as a new
        /// quotation with the same DocNumber and the next EditCount, and the old one is then
        /// cancelled by fQuotationDetail.DeleteQuotation.
        /// </summary>
        private void LoadQuotationHeader(SqlCommand myCommand)
        {
            SqlDataReader myReader;
            long lContactID = 0;
            decimal dPercentVatSaved = 0;
            decimal dDCPercent = 0;
            decimal dDCCash = 0;

            // Clears parameters that may be left on the shared command.
            myCommand.Parameters.Clear();
            myCommand.CommandText = "SELECT Quotation.DocNumber,Quotation.EditCount,RTRIM(Quotation.BillNumber) AS 'BillNumber',Quotation.CustomerNumber,RTRIM(Customer.Name) AS 'CustomerName',Quotation.ContactID,Quotation.OfficerNumber,Quotation.Credit,Quotation.Validety,Quotation.VatType,Quotation.DCPercent,Quotation.DCCash,Quotation.PercentVat,Quotation.DateTime,RTRIM(Quotation.Comment) AS 'Comment',RTRIM(Quotation.Note) AS 'Note',Quotation.CONumber,Quotation.CTime FROM Quotation LEFT OUTER JOIN Customer ON Customer.CustomerNumber = Quotation.CustomerNumber WHERE Quotation.BranchNumber = @BranchNumber AND Quotation.QuotationID = @QuotationID";
            myCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
            myCommand.Parameters.AddWithValue("@QuotationID", lQuotationID);
            myReader = myCommand.ExecuteReader();
            // If no row matches, none of the fields below are set. The steps after the reader
            // still run with the local zero values: no tax, no discounts and contact 0.
            if (myReader.Read())
            {
                lbQuotationID.Text = lQuotationID.ToString();
                lbDocNumber.Text = Convert.ToInt32(myReader["DocNumber"]).ToString();
                // Stored EditCount 0 gives 1 for the saved edit.
                lEditCount = Convert.ToInt32(myReader["EditCount"]) + 1;
                // Only the nullable text and contact columns are checked with IsDBNull; the others
                // are converted directly.
                tbBillNumber.Text = myReader.IsDBNull(myReader.GetOrdinal("BillNumber")) ? "" : Convert.ToString(myReader["BillNumber"]);
                lCustomerNumber = Convert.ToInt32(myReader["CustomerNumber"]);
                lbCustomerName.Text = myReader.IsDBNull(myReader.GetOrdinal("CustomerName")) ? "" : Convert.ToString(myReader["CustomerName"]);
                lContactID = myReader.IsDBNull(myReader.GetOrdinal("ContactID")) ? 0 : Convert.ToInt32(myReader["ContactID"]);
                m_lOfficerNumber = Convert.ToInt32(myReader["OfficerNumber"]);
                tbCredit.Text = Convert.ToInt32(myReader["Credit"]).ToString();
                tbValidety.Text = Convert.ToInt32(myReader["Validety"]).ToString();
                cbVatType.SelectedIndex = Convert.ToInt32(myReader["VatType"]);
                dDCPercent = Convert.ToDecimal(myReader["DCPercent"]);
                dDCCash = Convert.ToDecimal(myReader["DCCash"]);
                dPercentVatSaved = Convert.ToDecimal(myReader["PercentVat"]);
                dpDate.Value = Convert.ToDateTime(myReader["DateTime"]);
                tbComment.Text = myReader.IsDBNull(myReader.GetOrdinal("Comment")) ? "" : Convert.ToString(myReader["Comment"]);
                tbNote.Text = myReader.IsDBNull(myReader.GetOrdinal("Note")) ? "" : Convert.ToString(myReader["Note"]);
                m_lCreateONumber = Convert.ToInt32(myReader["CONumber"]);
                m_dtCreateTime = Convert.ToDateTime(myReader["CTime"]);
            }
            myReader.Close();

            // In edit mode auto-invoice is always unchecked, whatever the QUOTATION006 setting
            // says.
            cbAutoInvoice.Checked = false;
            // The tax choice follows the saved percent: 7.00 gives index 1, and 0 gives index 0.
            cbHaveTax.SelectedIndex = (dPercentVatSaved > 0) ? 1 : 0;
            tbPercentVat.Text = dPercentVatSaved.ToString(myClass.GetDecimalPlacesFormatString());
            tbDCPercent.Text = dDCPercent.ToString(myClass.GetDecimalPlacesFormatString());
            tbDCCash.Text = dDCCash.ToString(myClass.GetDecimalPlacesFormatString());
            // Loads the contacts of the saved customer first, so that the saved contact id can
            // then be selected; a missing contact is passed as 0.
            GetCustomerContact(lCustomerNumber, lContactID);
            cbCustomerContact.SelectedValue = (int)lContactID;
        }
    }
}

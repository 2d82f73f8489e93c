/*
 * Edits one price-group row in a modal dialog. The caller must set myClass, fParent, lVolumeID,
 * lLoginONumber and fill the public labels and boxes before the form is shown. Load reads rights
 * and settings, binds the extra-volume list, writes the latest purchase cost into two labels and
 * only then allows CalCulatePercentProfit to run. From then on every edit of a price box
 * recomputes the six profit labels from those label texts. OK runs EditData, which normalises the
 * boxes, checks that the quantity tiers rise, sends one UPDATE inside a transaction and, after the
 * commit, copies the same values into the parent grid's current data row. Index 0 of
 * cbProductVolume is the shared "no extra volume" marker that Load, the quantity boxes and
 * EditData all depend on.
 */
#region Using Derective
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;


using Janus.Windows.GridEX;



using Excel = Microsoft.Office.Interop.Excel;

using System.Drawing.Printing;
using System.Drawing.Imaging;


using System.Linq;
#endregion

namespace ZenviTra
{
    /// <summary>
    /// Dialog that edits one product's row in a price group. The caller fills the public fields and
    /// labels before showing it. On success it writes the row to ProductPriceD and copies the
    /// values into the current row of the parent grid.
    /// </summary>
    public class fProductPriceDEdit : Form
    {
        /// <summary>
        /// Parent screen whose ProductPriceDDataSet table "ProductPriceD" and grid dtGProductPriceD
        /// EditData updates after a successful commit. It must be set before OK is pressed, because
        /// it is first read after the transaction is already committed.
        /// </summary>
        public fProductPriceD fParent;
        /// <summary>
        /// Login number written into UONumber as a numeric literal in the SQL text, and into the
        /// parent row's UOName column as text.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Supplies the connection string, access checks, settings, number formats, comma stripping
        /// and the key filter. It must be set before the form loads, because Load uses it first.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Volume ID stored on the row. Load casts it to int and selects it in cbProductVolume. An
        /// unknown ID falls back to index 0.
        /// </summary>
        public long lVolumeID = 0;
        public Label lbPN;
        private Label label2;
        private Label label1;
        private Label lbMinProfit;
        private Label lbProfit1;
        private Label lbProfit2;
        private Label lbProfit5;
        private Label lbProfit3;
        private Label lbProfit4;
        private Label label34;
        private Label lbBuyPriceAfterVat;
        private Label label33;
        private Label lbBuyPriceAfterVatPre;
        private Label lbBuyPriceBeforeVat;
        private Label lbBuyPriceBeforeVatPre;
        /// <summary>
        /// Minimum selling price. It is public so the caller can fill it before showing the form.
        /// Its TextChanged recomputes all profit labels, like the five price boxes.
        /// </summary>
        public TextBox tbMinPrice;
        private Label label14;
        private Label label32;
        private Label label7;
        /// <summary>
        /// Selling price 1. Like prices 2 to 5 and the minimum price, the caller fills it, Leave
        /// reformats it, and EditData writes it to the Price1 column.
        /// </summary>
        public TextBox tbPrice1;
        public TextBox tbPrice2;
        /// <summary>
        /// Quantity from which price 5 applies. It is disabled when an extra volume is selected,
        /// and EditData then saves it as 0.
        /// </summary>
        public TextBox tbNumPrice5;
        public TextBox tbPrice3;
        private Label label4;
        /// <summary>
        /// Quantity from which price 4 applies. CheckNumPriceIsOK requires it to exceed the last
        /// non-zero tier before it.
        /// </summary>
        public TextBox tbNumPrice4;
        private Label label6;
        /// <summary>
        /// Quantity from which price 3 applies.
        /// </summary>
        public TextBox tbNumPrice3;
        private Label label26;
        /// <summary>
        /// Quantity from which price 2 applies. It is the first tier, so it only needs to be
        /// positive to count.
        /// </summary>
        public TextBox tbNumPrice2;
        private Label label25;
        private Label label27;
        public TextBox tbPrice4;
        public TextBox tbPrice5;
        private Label label31;
        private Label label30;
        private Label label29;
        private Label label28;
        private Label label36;
        /// <summary>
        /// Product name for display only. No method reads it back.
        /// </summary>
        public Label lbProductName;
        /// <summary>
        /// Unit of this price row. Its text, trimmed at the end, selects the ProductUnit conversion
        /// and is part of the UPDATE key.
        /// </summary>
        public Label lbUnit;
        private Label label5;
        public Label lbID;
        private Label label9;
        private Label lbHelpProductPrice;
        private Label lbStatus;
        /// <summary>
        /// Checked saves Status = 1 in both the table and the parent row, unchecked saves NULL. The
        /// caller sets it to match the stored row.
        /// </summary>
        public CheckBox cbStatus;
        private Button btCancel;
        private Button btOK;
        private Label lbProductSizePre;
        private Label lbProductColorPre;
        public Label lbProductColor;
        public Label lbProductSize;
        /// <summary>
        /// Drop-down list bound to ProductVolumeDataSet in Load. SelectedIndex 0 means no extra
        /// volume, and any higher index means the selected volume ID is saved.
        /// </summary>
        public ComboBox cbProductVolume;
        private Label label38;
        private PictureBox pbHelpProductPrice;

        /// <summary>
        /// Stays false until Load has put the buy prices into the labels. Any TextChanged fired
        /// while the caller fills the price boxes before the form is shown therefore does no
        /// calculation.
        /// </summary>
        private bool m_bDoCalCulatePercentProfit = false;

        /// <summary>
        /// Display text of the no-volume row inserted at index 0.
        /// </summary>
        string tAllProductVolume = "- ไม่ใช้ -";
        /// <summary>
        /// Holds the "ProductVolume" table bound to cbProductVolume, with the no-volume row
        /// inserted at position 0 after the query fills it.
        /// </summary>
        public DataSet ProductVolumeDataSet = new DataSet();
        /// <summary>
        /// Set in Load from the ReportProductLastBuyPrice right. It only decides whether the two
        /// cost labels and their captions are made visible.
        /// </summary>
        public bool m_bCanViewProductLastBuyPrice = false;
        /// <summary>
        /// Set in Load from the CanViewProfit right. It only toggles visibility of the six profit
        /// labels; the calculation runs either way.
        /// </summary>
        public bool m_bCanViewProfit = false;

        /// <summary>
        /// Selects the cost and divisor used for the profit percentage, from 0 to 3 as handled in
        /// CalCulatePercentProfit. Load overwrites it from PRODUCT004. Any other value leaves the
        /// cost and divisor at 0, so every profit label stays blank.
        /// </summary>
        private int iProductProfitPercentType = 3;                              // ตัวแปรที่เก็บว่าจะให้คำนวนกำไรหาเป็น % เทียบกับอะไร

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Builds the controls and wires their events. No data is read here, because myClass and
        /// the other public fields are not yet set; that waits for Load.
        /// </summary>
        public fProductPriceDEdit()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region ---------- Load ----------
        /// <summary>
        /// Reads access rights and settings, fills the extra-volume list, selects the stored
        /// volume, shows the latest buy price and then turns on the profit calculation.
        /// </summary>
        private void fProductPriceDEdit_Load(object sender, EventArgs e)
        {
            // Each method opens its own connection from the shared connection string and closes it
            // before returning.
            SqlConnection sqlConnection1 = new SqlConnection(myClass.ConnectionString);
            SqlCommand sqlCommand1 = sqlConnection1.CreateCommand();
            SqlDataAdapter sqlDataAdapter1;
            DataRow MyRow;

            // Acts as a success flag across the steps below. The first failure clears it, stores
            // its message in tSearch, and every later step is skipped.
            bool bBeginTransaction = true;
            string tSearch = "";

            decimal dTPrice;
            dTPrice = 0;

            //--------- Get Default Setting ---------
            long lValue;
            decimal dValue;
            string strValue;
            // Appended to whatever text the help label already holds, so the designer text, if
            // any, stays in front.
            lbHelpProductPrice.Text += "" +
                "- ถ้าหากมีกำหนดราคาต่ำสุด และพนักงานขายไม่มีสิทธิ์ขายสินค้าต่ำกว่าราคาต่ำสุดที่กำหนดไว้ ก็จะไม่สามารถขายต่ำกว่าราคาต่ำสุดที่ตั้งไว้ได้\n" +
                "- ราคาต่ำสุดในที่นี้หมายถึงราคาที่หักส่วนลดเงินสดและส่วนลด % ในบรรทัดนั้นแล้ว\n" +
                "- Volumn (จำนวนที่สัมพันธ์กับช่องราคาขาย) หมายถึง จำนวนที่กำหนดไว้ว่าลูกค้าจะต้องซื้อสินค้าตั้งแต่จำนวนที่กำหนดขึ้นไป\n" +
                "  แล้วจะได้ราคาขายตามช่องที่สัมพันธ์กัน\n" +
                "  เช่น กำหนด Volumn ของ [จำนวนที่ได้ราคาช่อง  2] ไว้เท่ากับ 15 หมายถึง ถ้าหากซื้อสินค้าตั้งแต่ 15 ชิ้นขึ้นไปจะได้ราคาช่อง 2 เป็นต้น\n" +
                "- ถ้าหากใส่ 0 ใน Volumn หมายถึง ไม่กำหนดจำนวนที่ได้ราคาขายตามช่องที่สัมพันธ์กัน\n" +
                "- เวลาขายสินค้า จำนวนที่สัมพันธ์กับช่องราคาขาย จะต้องเป็นจำนวนที่ไม่ได้อยู่ในสินค้าชุด ถึงจะได้ราคาขายตามช่องที่สัมพันธ์กัน\n" +
                "- การใช้ Extra Volume จะสามารถนำจำนวนสินค้าคนละ ID กันมารวมกันเพื่อ ที่จะได้ราคาขายตามช่องที่สัมพันธ์กันกับ Extra Volume ที่สร้างไว้";

            // Without this right the cost labels stay hidden, but they are still filled and used
            // for profit.
            m_bCanViewProductLastBuyPrice = myClass.GetAccessLevelAllow("ReportProductLastBuyPrice");

            // Without this right the profit labels are hidden, but CalCulatePercentProfit still
            // fills them.
            m_bCanViewProfit = myClass.GetAccessLevelAllow("CanViewProfit");

            // Only the integer output of this setting is used.
            if (myClass.GetDefaultProperty("PRODUCT004", out lValue, out dValue, out strValue) == true)          // PRODUCT004	% กำไร คำนวนเทียบกับ
            {
                // If the setting cannot be read, the field keeps its initial value of 3.
                iProductProfitPercentType = (int)lValue;
            }

            // ---------- เช็คว่าจะให้ มองเห็น และใส่รายละเอียด สี และ ขนาด ในหน้าจอนี้ หรือไม่ ---------- 
            if (myClass.bCanUseProductColorAndSize == true)
            {
                // Color and size are only shown when the product color/size feature is on.
                // Otherwise the designer leaves all four labels hidden.
                lbProductColorPre.Visible = true;
                lbProductColor.Visible = true;

                lbProductSizePre.Visible = true;
                lbProductSize.Visible = true;
            }

            // Both branches are set explicitly, so the result does not depend on the designer's
            // Visible values.
            if (m_bCanViewProfit == true)
            {
                // ---------- Show %Profit ----------
                lbProfit1.Visible = true;
                lbProfit2.Visible = true;
                lbProfit3.Visible = true;
                lbProfit4.Visible = true;
                lbProfit5.Visible = true;
                lbMinProfit.Visible = true;
            }
            else
            {
                // ---------- Hide %Profit ----------
                lbProfit1.Visible = false;
                lbProfit2.Visible = false;
                lbProfit3.Visible = false;
                lbProfit4.Visible = false;
                lbProfit5.Visible = false;
                lbMinProfit.Visible = false;
            }
            // ****************** End ******************

            // ---------- ตัวแปรควบคุมโปรแกรม ---------- 

            this.Cursor = Cursors.WaitCursor;

            //-------- เปิดการติดต่อไปยัง Database Server --------
            if (bBeginTransaction)
            {
                // If the open fails, the volume query is skipped and the message is shown below
                // before the dialog closes.
                try { sqlConnection1.Open(); }
                catch (Exception ex)
                {
                    bBeginTransaction = false;
                    tSearch = ex.Message;
                }
            }

            // ---------- ดึงข้อมูล Volume from Database ----------
            if (bBeginTransaction)
            {
                try
                {
                    // Lists only volumes whose Status is NULL, ordered by name.
                    sqlCommand1.CommandText = "SELECT ProductVolume.ID,RTRIM(ProductVolume.Name) AS 'Name' " +
                            "FROM ProductVolume " +
                            "WHERE ProductVolume.Status IS NULL " +
                            "ORDER BY ProductVolume.Name ASC ";

                    // The adapter reuses sqlCommand1 on the connection that is already open, and
                    // Fill leaves it open for the Close further down.
                    sqlDataAdapter1 = new System.Data.SqlClient.SqlDataAdapter();
                    sqlDataAdapter1.SelectCommand = sqlCommand1;
                    // Cleared so the rows are not added twice if Load runs again.
                    this.ProductVolumeDataSet.Clear();
                    // Fills a table named "ProductVolume". Later lookups and the binding below use
                    // that exact name.
                    sqlDataAdapter1.Fill(this.ProductVolumeDataSet, "ProductVolume");
                    sqlDataAdapter1.Dispose();

                    // Row ID 0 at index 0 means no extra volume. The rest of the form tests
                    // SelectedIndex 0 or > 0 for this, so the row must stay first.
                    MyRow = ProductVolumeDataSet.Tables["ProductVolume"].NewRow();
                    // ID 0 cannot be mistaken for a real volume here, because EditData decides by
                    // index rather than by value.
                    MyRow["ID"] = 0;
                    MyRow["Name"] = tAllProductVolume;
                    ProductVolumeDataSet.Tables["ProductVolume"].Rows.InsertAt(MyRow, 0);

                    // ValueMember and DisplayMember are set before DataSource, so SelectedValue
                    // returns the ID and the list shows the name as soon as it is bound.
                    cbProductVolume.ValueMember = "ID";
                    cbProductVolume.DisplayMember = "Name";
                    cbProductVolume.DataSource = ProductVolumeDataSet.Tables["ProductVolume"];

                    // Index 0 is selected first so the list has a selection even before the stored
                    // volume is looked up.
                    cbProductVolume.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    bBeginTransaction = false;
                    tSearch = ex.Message;
                }
            }

            // ---------- ปิดการติดต่อไปยัง Database Server ---------- 
            sqlConnection1.Close();
            // The cursor is reset before any message box, so an error is not shown under a wait
            // cursor.
            this.Cursor = Cursors.Default;
            // ****************** End ******************

            // ---------- แสดงผลการทำงาน ----------
            if (bBeginTransaction)
            {
                // ---------- แสดงราคาที่ไม่ต้องคำนวนก่อน ----------
                dTPrice = 0;
                // Both cost labels start at zero so they still parse when no purchase is found.
                // Profit then falls back to the zero-cost rules.
                lbBuyPriceBeforeVat.Text = dTPrice.ToString(myClass.GetDecimalPlacesFormatString());
                // Both labels receive the same zero text. GetLastBuyPrice overwrites them only
                // when it finds a purchase.
                lbBuyPriceAfterVat.Text = lbBuyPriceBeforeVat.Text;

                // ---------- แสดง ราคาซื้อล่าสุด ----------
                GetLastBuyPrice();

                // A stored volume that is not in the list leaves no selection and falls back to
                // the no-volume row. For example, the query above leaves out volumes whose Status
                // is not null.
                cbProductVolume.SelectedValue = (int)lVolumeID;
                if (cbProductVolume.SelectedIndex < 0)
                {
                    cbProductVolume.SelectedIndex = 0;
                }

                // Only visibility depends on the right. The labels hold the real cost either way,
                // because the profit calculation reads them.
                if (m_bCanViewProductLastBuyPrice == true)
                {
                    lbBuyPriceBeforeVatPre.Visible = true;
                    lbBuyPriceBeforeVat.Visible = true;
                    lbBuyPriceAfterVatPre.Visible = true;
                    lbBuyPriceAfterVat.Visible = true;
                }

                // Set only now, once the cost labels hold their final values.
                m_bDoCalCulatePercentProfit = true;
                // ---------- คำนวน % กำไร ---------- 
                CalCulatePercentProfit();
            }
            else
            {
                // A load failure closes the dialog before any editing.
                System.Windows.Forms.MessageBox.Show(tSearch, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Closing from inside Load ends the dialog before it is ever usable. The caller
                // sees no OK result.
                this.Close();
            }
            // ****************** End ******************
        }
        #endregion

        #region ---------- ProcessCmdKey ----------
        /// <summary>
        /// Escape closes the dialog without saving.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The key code is taken from the message's WParam rather than from keyData, so only
            // the bare Escape value matches.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                // Returning true marks the key as handled, so it is not passed on to the focused
                // control.
                return true;
            }

            // Every other key follows normal processing, including Enter, which the KeyPress
            // handlers use to move focus.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region ---------- GetLastBuyPrice ----------
        /// <summary>
        /// Shows the latest purchase cost for one unit of the unit on screen, before and after VAT.
        /// Example: 12 small units per large unit, buy price 10 and VAT 7 give 120.00 before VAT
        /// and 12 * 10.70 = 128.40 after VAT.
        /// </summary>
        private void GetLastBuyPrice()
        {
            // Uses its own connection, separate from the one Load has already closed.
            SqlConnection sqlConnection1 = new SqlConnection(myClass.ConnectionString);
            SqlCommand sqlCommand1 = sqlConnection1.CreateCommand();
            SqlDataReader myReader1;

            decimal dBuyPrice = 0;
            decimal dBuyPercentVat = 0;
            decimal dBuyPriceIncludeVat = 0;
            // Defaults to 1, so when the unit on screen is not found as a large unit of this
            // product, the cost stays the price of one purchased unit.
            decimal dNumSPerLUnit = 1;

            decimal dTPrice = 0;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                sqlConnection1.Open();

                // ---------- เช็คดูหาค่า NumSPerLUnit ก่อน ---------- 
                dNumSPerLUnit = 1;
                // Matches the unit shown against ProductUnit.LUnit. The factor therefore applies
                // only when this row's unit is that product's large unit.
                sqlCommand1.CommandText = "SELECT ProductUnit.NumSPerLUnit FROM ProductUnit WHERE ProductUnit.PN = @PN AND ProductUnit.LUnit = @Unit";
                // Both parameters stay on the command, so the purchase query below can reuse @PN.
                // @Unit is left unused there.
                sqlCommand1.Parameters.AddWithValue("@PN", myClass.CutComma(lbPN.Text));
                sqlCommand1.Parameters.AddWithValue("@Unit", lbUnit.Text.TrimEnd());
                // Only the first matching row is read. Any further rows are ignored.
                myReader1 = sqlCommand1.ExecuteReader();
                if (myReader1.Read())
                {
                    dNumSPerLUnit = myReader1.GetDecimal(0);
                }
                // The reader must be closed before the same command runs again on this connection.
                myReader1.Close();

                // --------- หาราคาซื้อล่าสุด ---------- 
                sqlCommand1.CommandText = "SELECT TOP 1 BuyStock.BuyPrice,BuyStock.BuyPercentVat " +
                    "FROM BuyStock LEFT OUTER JOIN Buy ON BuyStock.BuyNumber = Buy.BuyNumber AND BuyStock.BranchNumber = Buy.BranchNumber " +
                    "WHERE BuyStock.PN = @PN AND Buy.Status IS NULL " +
                    " ORDER BY Buy.DateTime DESC, Buy.BuyNumber DESC ";

                // The @PN parameter added for the query above is reused here.
                myReader1 = sqlCommand1.ExecuteReader();
                // With no purchase row the labels keep the zeros Load put in them.
                if (myReader1.Read())
                {
                    // The buy price is per purchased unit. The factor read above scales it to the
                    // unit on screen.
                    dBuyPrice = myReader1.GetDecimal(0);
                    dBuyPercentVat = myReader1.GetDecimal(1);
                    dTPrice = (dNumSPerLUnit * dBuyPrice);
                    // Uses the comma-grouped format, unlike the zero written in Load.
                    // CalCulatePercentProfit strips the commas with CutComma before parsing either
                    // form.
                    lbBuyPriceBeforeVat.Text = dTPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                    // Adds the percentage VAT of that purchase. 7% gives a factor of 1.07.
                    dBuyPriceIncludeVat = (dBuyPrice * ((new decimal(100) + dBuyPercentVat) / 100));

                    // VAT is applied before scaling. Example: 10 × 1.07 = 10.70, then 12 × 10.70 =
                    // 128.40.
                    dTPrice = (dNumSPerLUnit * dBuyPriceIncludeVat);
                    lbBuyPriceAfterVat.Text = dTPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                }
            }
            catch (Exception ex)
            {
                // An error is only shown; the dialog stays open with zero costs.
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached after the catch as well, so the connection is closed even when a query
            // fails.
            sqlConnection1.Close();
            this.Cursor = Cursors.Default;
        }
        #endregion

        #region ---------- CalCulatePercentProfit ----------
        /// <summary>
        /// Shows the profit percentage for the five selling prices and the minimum price. Types 0
        /// and 1 divide by the buy price (markup); types 2 and 3 divide by each selling price
        /// (margin). Example: cost 100 and price 125 give 100*25/100 = 25% for types 0 and 1, and
        /// 100*25/125 = 20% for types 2 and 3.
        /// </summary>
        private void CalCulatePercentProfit()
        {
            // While the flag is false the method does nothing, so text set before Load finishes
            // leaves the designer's "0.00%" texts in place.
            if (m_bDoCalCulatePercentProfit == true)
            {
                // The six results are independent except for the shared cost. Every label is
                // rewritten on each call.
                decimal dTBuyPriceBeforeVat = 0;
                decimal dTBuyPriceAfterVat = 0;

                decimal dTBuyPrice = 0;

                decimal dTDivPrice = 0;

                decimal dTPrice = 0;
                decimal dTPercent = 0;
                try
                {
                    /************** แปลงค่า ราคาซื้อ รวม VAT แล้ว เก็บไว้ในตัวแปร dTBuyPrice ***********/
                    dTBuyPriceBeforeVat = Convert.ToDecimal(myClass.CutComma(lbBuyPriceBeforeVat.Text));

                    dTBuyPriceAfterVat = Convert.ToDecimal(myClass.CutComma(lbBuyPriceAfterVat.Text));

                    dTBuyPrice = 0;

                    // Types 0 and 2 use the cost before VAT; types 1 and 3 use the cost after VAT.
                    // Types 0 and 1 differ from types 2 and 3 only in the divisor chosen below.
                    if (iProductProfitPercentType == 0)     // ซื้อครั้งล่าสุดก่อน Vat
                    {
                        // A zero cost leaves dTBuyPrice at 0. The divisor rules below turn that
                        // into a blank label for types 0 and 1, or 100% for types 2 and 3.
                        if (dTBuyPriceBeforeVat != 0)
                        {
                            dTBuyPrice = dTBuyPriceBeforeVat;
                        }
                    }
                    else if (iProductProfitPercentType == 1) // ซื้อครั้งล่าสุดรวม Vat
                    {
                        if (dTBuyPriceAfterVat != 0)
                        {
                            dTBuyPrice = dTBuyPriceAfterVat;
                        }
                    }
                    else if (iProductProfitPercentType == 2) // ซื้อครั้งล่าสุดก่อน Vat ขึ้นมาก่อน
                    {
                        if (dTBuyPriceBeforeVat != 0)
                        {
                            dTBuyPrice = dTBuyPriceBeforeVat;
                        }
                    }
                    else if (iProductProfitPercentType == 3) // ซื้อครั้งล่าสุดรวม Vat ขึ้นมาก่อน
                    {
                        // Type 3 tests the before-VAT cost for zero but takes the after-VAT cost
                        // as the value to use.
                        if (dTBuyPriceBeforeVat != 0)
                        {
                            dTBuyPrice = dTBuyPriceAfterVat;
                        }
                    }
                    /************** End ************/


                    /************** เลือก ตัวหาร ***********/
                    dTDivPrice = 0;

                    // For types 0 and 1 one divisor serves all six prices. When the cost is zero
                    // it is zero too, and every label is blank.
                    if ((iProductProfitPercentType == 0) || (iProductProfitPercentType == 1))
                    {
                        // The divisor is set once and reused unchanged for all six prices below,
                        // because only types 2 and 3 reassign it.
                        dTDivPrice = dTBuyPrice;
                    }
                    // The raw box text is parsed here, not a normalised copy. Text that is empty
                    // or not a number throws, and the catch then blanks all six labels, not only
                    // this one.
                    dTPrice = Convert.ToDecimal(tbPrice1.Text);
                    // For types 2 and 3 the divisor is each price itself. A zero price blanks its
                    // own label. A zero cost gives 100%.
                    if ((iProductProfitPercentType == 2) || (iProductProfitPercentType == 3))
                    {
                        // With the price as divisor the result is a margin on the selling price.
                        // Example: cost 80, price 100 gives 100 × 20 / 100 = 20%.
                        dTDivPrice = dTPrice;
                    }

                    /************** End ************/

                    if (dTDivPrice > 0)
                    {
                        // A price below cost gives a negative result. Example: type 0, cost 120,
                        // price 100 gives 100 × (−20) / 120 = −16.67%, shown as "กำไร -16.67%".
                        dTPercent = (new decimal(100) * (dTPrice - dTBuyPrice)) / (dTDivPrice);
                        // Always shows two decimals with grouping, independent of the
                        // decimal-places setting used for the prices.
                        lbProfit1.Text = "กำไร " + dTPercent.ToString("#,##0.00") + "%";
                    }
                    else
                    {
                        // Reached when the divisor is zero, or negative for types 2 and 3 with a
                        // negative price, so no division by zero can occur.
                        lbProfit1.Text = "";
                    }

                    /********************/
                    dTPrice = Convert.ToDecimal(tbPrice2.Text);
                    // For types 0 and 1 the divisor is still the cost chosen before price 1.
                    if ((iProductProfitPercentType == 2) || (iProductProfitPercentType == 3))
                    {
                        dTDivPrice = dTPrice;
                    }

                    if (dTDivPrice > 0)
                    {
                        // Same formula as for price 1, with this box's price and, for types 2 and
                        // 3, its own divisor.
                        dTPercent = (new decimal(100) * (dTPrice - dTBuyPrice)) / (dTDivPrice);
                        lbProfit2.Text = "กำไร " + dTPercent.ToString("#,##0.00") + "%";
                    }
                    else
                    {
                        lbProfit2.Text = "";
                    }

                    /********************/
                    dTPrice = Convert.ToDecimal(tbPrice3.Text);
                    // Price 3 follows the same pattern; only the box and the label differ.
                    if ((iProductProfitPercentType == 2) || (iProductProfitPercentType == 3))
                    {
                        dTDivPrice = dTPrice;
                    }

                    if (dTDivPrice > 0)
                    {
                        // Same formula and sign rules as above.
                        dTPercent = (new decimal(100) * (dTPrice - dTBuyPrice)) / (dTDivPrice);
                        lbProfit3.Text = "กำไร " + dTPercent.ToString("#,##0.00") + "%";
                    }
                    else
                    {
                        lbProfit3.Text = "";
                    }

                    /********************/
                    dTPrice = Convert.ToDecimal(tbPrice4.Text);
                    // Price 4, same pattern.
                    if ((iProductProfitPercentType == 2) || (iProductProfitPercentType == 3))
                    {
                        dTDivPrice = dTPrice;
                    }

                    if (dTDivPrice > 0)
                    {
                        dTPercent = (new decimal(100) * (dTPrice - dTBuyPrice)) / (dTDivPrice);
                        lbProfit4.Text = "กำไร " + dTPercent.ToString("#,##0.00") + "%";
                    }
                    else
                    {
                        lbProfit4.Text = "";
                    }

                    /********************/
                    dTPrice = Convert.ToDecimal(tbPrice5.Text);
                    // Price 5, same pattern.
                    if ((iProductProfitPercentType == 2) || (iProductProfitPercentType == 3))
                    {
                        dTDivPrice = dTPrice;
                    }

                    if (dTDivPrice > 0)
                    {
                        dTPercent = (new decimal(100) * (dTPrice - dTBuyPrice)) / (dTDivPrice);
                        lbProfit5.Text = "กำไร " + dTPercent.ToString("#,##0.00") + "%";
                    }
                    else
                    {
                        lbProfit5.Text = "";
                    }

                    /********************/
                    dTPrice = Convert.ToDecimal(tbMinPrice.Text);
                    if ((iProductProfitPercentType == 2) || (iProductProfitPercentType == 3))
                    {
                        dTDivPrice = dTPrice;
                    }

                    // A zero minimum price blanks this label for types 2 and 3, and also for types
                    // 0 and 1 when the cost is zero.
                    if (dTDivPrice > 0)
                    {
                        dTPercent = (new decimal(100) * (dTPrice - dTBuyPrice)) / (dTDivPrice);
                        lbMinProfit.Text = "กำไร " + dTPercent.ToString("#,##0.00") + "%";
                    }
                    else
                    {
                        lbMinProfit.Text = "";
                    }
                }
                catch
                {
                    // Any exception inside the try, from parsing or from the arithmetic, blanks
                    // every label, including those already computed in this call.
                    lbProfit1.Text = "";
                    lbProfit2.Text = "";
                    lbProfit3.Text = "";
                    lbProfit4.Text = "";
                    lbProfit5.Text = "";
                    lbMinProfit.Text = "";                    
                }
            }
        }
        #endregion

        #region ---------- TextBox Filter ----------
        #region ---------- tbPrice1 ----------
        /// <summary>
        /// Selecting all text lets the first key typed replace the whole value.
        /// </summary>
        private void tbPrice1_Enter(object sender, EventArgs e)
        {
            tbPrice1.SelectAll();
        }

        private void tbPrice1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // CheckMoney decides which keys the box accepts. Enter moves on in the order price 1
            // to 5, minimum price, quantities 2 to 5, volume, then back to price 1.
            if (!myClass.CheckMoney(e.KeyChar, tbPrice1.Text, tbPrice1.SelectionStart, tbPrice1.SelectionLength))
            {
                // A rejected key is dropped before it reaches the box, so the text only changes
                // through keys CheckMoney allows.
                e.Handled = true;
            }
            // This test runs separately from CheckMoney, so Enter moves focus whatever CheckMoney
            // decided about it.
            if (e.KeyChar == '\r')
            {
                // Moving focus raises this box's Leave, which reformats its text before the next
                // box is entered.
                tbPrice2.Focus();
            }
        }

        private void tbPrice1_Leave(object sender, EventArgs e)
        {
            // Leave is the only event that normalises the text. Typing alone never reformats it.
            tbPrice1Leave();
        }

        /// <summary>
        /// Text that does not parse becomes 0. The reformatted text fires TextChanged, which
        /// recomputes the profit labels.
        /// </summary>
        private void tbPrice1Leave()
        {
            decimal dT = 0;

            try
            {
                // Convert.ToDecimal uses the current culture, so the decimal and group separators
                // it accepts follow the machine's settings.
                dT = Convert.ToDecimal(tbPrice1.Text);
            }
            catch
            {
                dT = 0;
            }

            // Writing the formatted text raises TextChanged whenever the text actually changes,
            // which reruns CalCulatePercentProfit.
            tbPrice1.Text = dT.ToString(myClass.GetDecimalPlacesFormatString());
        }
        #endregion

        #region ---------- tbPrice2 ----------
        private void tbPrice2_Enter(object sender, EventArgs e)
        {
            tbPrice2.SelectAll();
        }

        private void tbPrice2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckMoney(e.KeyChar, tbPrice2.Text, tbPrice2.SelectionStart, tbPrice2.SelectionLength))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                // Enter moves on to price 3. Leave on this box normalises it first.
                tbPrice3.Focus();
            }
        }

        private void tbPrice2_Leave(object sender, EventArgs e)
        {
            tbPrice2Leave();
        }

        /// <summary>
        /// Same normalisation as tbPrice1Leave. It is called from Leave and from MakeTrueValue.
        /// </summary>
        private void tbPrice2Leave()
        {
            decimal dT = 0;

            try
            {
                dT = Convert.ToDecimal(tbPrice2.Text);
            }
            catch
            {
                dT = 0;
            }

            tbPrice2.Text = dT.ToString(myClass.GetDecimalPlacesFormatString());
        }
        #endregion

        #region ---------- tbPrice3 ----------
        private void tbPrice3_Enter(object sender, EventArgs e)
        {
            tbPrice3.SelectAll();
        }

        private void tbPrice3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckMoney(e.KeyChar, tbPrice3.Text, tbPrice3.SelectionStart, tbPrice3.SelectionLength))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                // Enter moves on to price 4.
                tbPrice4.Focus();
            }
        }

        private void tbPrice3_Leave(object sender, EventArgs e)
        {
            tbPrice3Leave();
        }

        private void tbPrice3Leave()
        {
            decimal dT = 0;

            try
            {
                dT = Convert.ToDecimal(tbPrice3.Text);
            }
            catch
            {
                dT = 0;
            }

            tbPrice3.Text = dT.ToString(myClass.GetDecimalPlacesFormatString());
        }
        #endregion

        #region ---------- tbPrice4 ----------
        private void tbPrice4_Enter(object sender, EventArgs e)
        {
            tbPrice4.SelectAll();
        }

        private void tbPrice4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckMoney(e.KeyChar, tbPrice4.Text, tbPrice4.SelectionStart, tbPrice4.SelectionLength))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                // Enter moves on to the minimum price box rather than to a quantity.
                tbPrice5.Focus();
            }
        }

        private void tbPrice4_Leave(object sender, EventArgs e)
        {
            tbPrice4Leave();
        }

        private void tbPrice4Leave()
        {
            decimal dT = 0;

            try
            {
                dT = Convert.ToDecimal(tbPrice4.Text);
            }
            catch
            {
                dT = 0;
            }

            tbPrice4.Text = dT.ToString(myClass.GetDecimalPlacesFormatString());
        }
        #endregion

        #region ---------- tbPrice5 ----------
        private void tbPrice5_Enter(object sender, EventArgs e)
        {
            tbPrice5.SelectAll();
        }

        private void tbPrice5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckMoney(e.KeyChar, tbPrice5.Text, tbPrice5.SelectionStart, tbPrice5.SelectionLength))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                // Enter moves on to the minimum price, the last price field before the quantity
                // tiers.
                tbMinPrice.Focus();
            }
        }

        private void tbPrice5_Leave(object sender, EventArgs e)
        {
            tbPrice5Leave();
        }

        private void tbPrice5Leave()
        {
            decimal dT = 0;

            try
            {
                dT = Convert.ToDecimal(tbPrice5.Text);
            }
            catch
            {
                dT = 0;
            }

            // Same rule as for the other price boxes: text that does not parse is saved as 0.
            tbPrice5.Text = dT.ToString(myClass.GetDecimalPlacesFormatString());
        }
        #endregion

        #region ---------- tbMinPrice ----------
        private void tbMinPrice_Enter(object sender, EventArgs e)
        {
            tbMinPrice.SelectAll();
        }

        private void tbMinPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckMoney(e.KeyChar, tbMinPrice.Text, tbMinPrice.SelectionStart, tbMinPrice.SelectionLength))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                // Enter aims at the first quantity box. If a volume is selected that box is
                // disabled, so it cannot take focus.
                tbNumPrice2.Focus();
            }
        }

        private void tbMinPrice_Leave(object sender, EventArgs e)
        {
            tbMinPriceLeave();
        }

        private void tbMinPriceLeave()
        {
            decimal dT = 0;

            try
            {
                dT = Convert.ToDecimal(tbMinPrice.Text);
            }
            catch
            {
                dT = 0;
            }

            tbMinPrice.Text = dT.ToString(myClass.GetDecimalPlacesFormatString());
        }
        #endregion

        #region ---------- tbNumPrice2 ----------
        private void tbNumPrice2_Enter(object sender, EventArgs e)
        {
            tbNumPrice2.SelectAll();
        }

        private void tbNumPrice2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The quantity boxes reuse the money key filter, so they accept the same characters as
            // the prices.
            if (!myClass.CheckMoney(e.KeyChar, tbNumPrice2.Text, tbNumPrice2.SelectionStart, tbNumPrice2.SelectionLength))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                // Enter moves on to the next quantity tier.
                tbNumPrice3.Focus();
            }
        }

        private void tbNumPrice2_Leave(object sender, EventArgs e)
        {
            tbNumPrice2Leave();
        }

        /// <summary>
        /// Quantities use the same decimal-place format as prices, so fractional quantities are
        /// kept.
        /// </summary>
        private void tbNumPrice2Leave()
        {
            decimal dT = 0;

            try
            {
                dT = Convert.ToDecimal(tbNumPrice2.Text);
            }
            catch
            {
                dT = 0;
            }

            // Setting the text of a quantity box does not trigger a profit recalculation, because
            // the quantity boxes have no TextChanged handler.
            tbNumPrice2.Text = dT.ToString(myClass.GetDecimalPlacesFormatString());
        }
        #endregion

        #region ---------- tbNumPrice3 ----------
        private void tbNumPrice3_Enter(object sender, EventArgs e)
        {
            tbNumPrice3.SelectAll();
        }

        private void tbNumPrice3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckMoney(e.KeyChar, tbNumPrice3.Text, tbNumPrice3.SelectionStart, tbNumPrice3.SelectionLength))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                // Enter moves on to tier 4.
                tbNumPrice4.Focus();
            }
        }

        private void tbNumPrice3_Leave(object sender, EventArgs e)
        {
            tbNumPrice3Leave();
        }

        private void tbNumPrice3Leave()
        {
            decimal dT = 0;

            try
            {
                dT = Convert.ToDecimal(tbNumPrice3.Text);
            }
            catch
            {
                dT = 0;
            }

            // Reformatted the same way as price text, so quantity 5 with two places becomes 5.00,
            // for example.
            tbNumPrice3.Text = dT.ToString(myClass.GetDecimalPlacesFormatString());
        }
        #endregion

        #region ---------- tbNumPrice4 ----------
        private void tbNumPrice4_Enter(object sender, EventArgs e)
        {
            tbNumPrice4.SelectAll();
        }

        private void tbNumPrice4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckMoney(e.KeyChar, tbNumPrice4.Text, tbNumPrice4.SelectionStart, tbNumPrice4.SelectionLength))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                // Enter moves on to tier 5.
                tbNumPrice5.Focus();
            }
        }

        private void tbNumPrice4_Leave(object sender, EventArgs e)
        {
            tbNumPrice4Leave();
        }

        private void tbNumPrice4Leave()
        {
            decimal dT = 0;

            try
            {
                dT = Convert.ToDecimal(tbNumPrice4.Text);
            }
            catch
            {
                dT = 0;
            }

            tbNumPrice4.Text = dT.ToString(myClass.GetDecimalPlacesFormatString());
        }
        #endregion

        #region ---------- tbNumPrice5 ----------
        private void tbNumPrice5_Enter(object sender, EventArgs e)
        {
            tbNumPrice5.SelectAll();
        }

        private void tbNumPrice5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckMoney(e.KeyChar, tbNumPrice5.Text, tbNumPrice5.SelectionStart, tbNumPrice5.SelectionLength))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                // Enter leaves the quantity tiers for the volume list. That list's KeyPress sends
                // focus back to price 1.
                cbProductVolume.Focus();
            }
        }

        private void tbNumPrice5_Leave(object sender, EventArgs e)
        {
            tbNumPrice5Leave();
        }

        private void tbNumPrice5Leave()
        {
            decimal dT = 0;

            try
            {
                dT = Convert.ToDecimal(tbNumPrice5.Text);
            }
            catch
            {
                dT = 0;
            }

            // Same parse-or-zero rule as the other quantity boxes.
            tbNumPrice5.Text = dT.ToString(myClass.GetDecimalPlacesFormatString());
        }
        #endregion

        #region ---------- CheckNumPriceIsOK ----------
        /// <summary>
        /// Each quantity that is not zero must be greater than the last non-zero quantity before
        /// it. Zeros are skipped, and tier 2 only has to be positive. Example: 10, 0, 20, 15 fails
        /// on tier 5 with "must be more than 20". Only the first failure is reported, and that box
        /// gets the focus. The boxes must already parse, so MakeTrueValue has to run first.
        /// </summary>
        private bool CheckNumPriceIsOK(out string ErrorMessage)
        {
            // Holds the result; once it is false, the later tiers are not checked.
            bool bReturn = true;

            decimal dTNumPrice2 = 0;
            decimal dTNumPrice3 = 0;
            decimal dTNumPrice4 = 0;
            decimal dTNumPrice5 = 0;
            decimal dTPrev = 0;

            ErrorMessage = "";

            // ---------- dTNumPrice2 ---------- 
            dTNumPrice2 = Convert.ToDecimal(tbNumPrice2.Text);
            dTNumPrice3 = Convert.ToDecimal(tbNumPrice3.Text);
            dTNumPrice4 = Convert.ToDecimal(tbNumPrice4.Text);
            dTNumPrice5 = Convert.ToDecimal(tbNumPrice5.Text);
            // A tier of zero or less is treated as unset. A negative value is skipped here, just
            // like zero.
            if (dTNumPrice2 > 0)
            {
                // dTPrev always holds the last accepted non-zero tier and is the bound the next
                // non-zero tier must exceed.
                dTPrev = dTNumPrice2;
            }

            if (dTNumPrice3 > 0)
            {
                // Equal values fail too. Example: tier 2 = 10 and tier 3 = 10 gives
                // "[จำนวนที่ได้ราคาช่อง 3] ต้องมากกว่า 10" in the configured format.
                if (dTNumPrice3 <= dTPrev)
                {
                    bReturn = false;
                    ErrorMessage = "[" + "จำนวนที่ได้ราคาช่อง 3" + "]" + " ต้องมากกว่า " + dTPrev.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    // Focus goes to the failing box. EditData shows the message and keeps the
                    // dialog open.
                    tbNumPrice3.Focus();
                }
                else
                {
                    dTPrev = dTNumPrice3;
                }
            }

            // Tiers 4 and 5 are checked only when all earlier tiers passed, so at most one message
            // is produced.
            if (bReturn == true)
            {
                if (dTNumPrice4 > 0)
                {
                    if (dTNumPrice4 <= dTPrev)
                    {
                        bReturn = false;
                        ErrorMessage = "[" + "จำนวนที่ได้ราคาช่อง 4" + "]" + " ต้องมากกว่า " + dTPrev.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        tbNumPrice4.Focus();
                    }
                    else
                    {
                        dTPrev = dTNumPrice4;
                    }
                }
            }

            if (bReturn == true)
            {
                if (dTNumPrice5 > 0)
                {
                    // Example: 10, 0, 0, 10 fails here against 10, because the zero tiers in
                    // between are skipped.
                    if (dTNumPrice5 <= dTPrev)
                    {
                        bReturn = false;
                        ErrorMessage = "[" + "จำนวนที่ได้ราคาช่อง 5" + "]" + " ต้องมากกว่า " + dTPrev.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        tbNumPrice5.Focus();
                    }
                    else
                    {
                        dTPrev = dTNumPrice5;
                    }
                }
            }

            // When every tier is zero, or the tiers strictly increase after skipping zeros, the
            // result is true and ErrorMessage stays empty.
            return bReturn;
        }
        #endregion

        /// <summary>
        /// Every price box recomputes all six labels, because for types 0 and 1 they share one
        /// divisor.
        /// </summary>
        private void tbPrice1_TextChanged(object sender, EventArgs e) // คำนวน % กำไรหลังจาก เปลี่ยน ราคาในช่อง  1
        {
            // This relies on the m_bDoCalCulatePercentProfit gate, so text the caller sets before
            // Load finishes does not try to read the still-empty cost labels.
            CalCulatePercentProfit();
        }

        private void tbPrice2_TextChanged(object sender, EventArgs e) // คำนวน % กำไรหลังจาก เปลี่ยน ราคาในช่อง  2
        {
            CalCulatePercentProfit();
        }

        private void tbPrice3_TextChanged(object sender, EventArgs e) // คำนวน % กำไรหลังจาก เปลี่ยน ราคาในช่อง  3
        {
            CalCulatePercentProfit();
        }

        private void tbPrice4_TextChanged(object sender, EventArgs e) // คำนวน % กำไรหลังจาก เปลี่ยน ราคาในช่อง  4
        {
            CalCulatePercentProfit();
        }

        private void tbPrice5_TextChanged(object sender, EventArgs e) // คำนวน % กำไรหลังจาก เปลี่ยน ราคาในช่อง  5
        {
            CalCulatePercentProfit();
        }

        private void tbMinPrice_TextChanged(object sender, EventArgs e) // คำนวน % กำไรหลังจาก เปลี่ยน ราคาต่ำสุด
        {
            CalCulatePercentProfit();
        }

        /// <summary>
        /// Must run before any Convert.ToDecimal on the boxes in EditData. Text that does not parse
        /// becomes 0 there, so those calls cannot throw.
        /// </summary>
        private void MakeTrueValue()    // แปลง ช่องตัวเลขให้เป็นตัวเลขหมด กรอกเข้าไปเป็นตัวอักษรหรือช่องว่าง ก็จะให้ เป็น 000.00
        {
            // Each call rewrites a price box. Where the text changes, that fires TextChanged and
            // recomputes the labels, so this can run the profit calculation up to six times.
            tbPrice1Leave();
            tbPrice2Leave();
            tbPrice3Leave();
            tbPrice4Leave();
            tbPrice5Leave();
            tbMinPriceLeave();

            // Quantities are normalised even when the boxes are disabled, because
            // CheckNumPriceIsOK and the UPDATE parse them all.
            tbNumPrice2Leave();
            tbNumPrice3Leave();
            tbNumPrice4Leave();
            tbNumPrice5Leave();
        }
        #endregion

        private void btOK_Click(object sender, EventArgs e)
        {
            // The OK button has no DialogResult set, so the dialog only closes when EditData sets
            // one after a successful save.
            EditData();
        }

        /// <summary>
        /// Normalises and validates the input, then updates ProductPriceD in one transaction and
        /// copies the saved values back into the parent row.
        /// </summary>
        private void EditData()
        {
            // A separate connection from the one Load used. It is opened only if validation
            // passes.
            SqlConnection sqlConnection1 = new SqlConnection(myClass.ConnectionString);
            SqlCommand sqlCommand1 = sqlConnection1.CreateCommand();
            SqlTransaction sqlTran1 = null;
            DateTime myDateTime1 = DateTime.Now;
            DataRow MyRow;

            string tSearch = "";
            // Same success-flag scheme as Load. The first failure records its message in tSearch
            // and skips every later step.
            bool bBeginTransaction = true;

            decimal dT = 0;

            // The wait cursor is reset at the end on every path, including a validation failure.
            this.Cursor = Cursors.WaitCursor;
            // Normalising first means validation and the UPDATE see the same values the user sees.
            MakeTrueValue();

            if (bBeginTransaction)
            {
                // Validation runs before the connection opens, so invalid quantities never reach
                // the database.
                if (CheckNumPriceIsOK(out tSearch) == false)
                {
                    // tSearch already holds the validation message for the error box below.
                    bBeginTransaction = false;
                }
            }

            // ---------- เปิดการติดต่อไปยัง Database Server ---------- 
            if (bBeginTransaction)
            {
                // If the open fails, no transaction is started and sqlTran1 stays null for the
                // cleanup below.
                try { sqlConnection1.Open(); }
                catch (Exception ex)
                {
                    bBeginTransaction = false;
                    tSearch = ex.Message;
                }
            }

            // ---------- แก้ไขข้อมูลในช่อง ---------- 
            if (bBeginTransaction)
            {
                // The command must be enlisted in the transaction, because SqlClient rejects a
                // command on a connection with a pending local transaction unless the command
                // carries it.
                sqlTran1 = sqlConnection1.BeginTransaction();
                sqlCommand1.Transaction = sqlTran1;

                /**** เช็คดูถ้าหาก เลือก ช่อง Volume ไม่เป็น All ให้ ช่อง จำนวนที่ได้ราคาช่อง 2,3,4,5 เป็น 0 ****/
                if (cbProductVolume.SelectedIndex > 0)
                {
                    dT = 0;
                    // One formatted zero is copied to all four boxes so they parse identically
                    // below.
                    tbNumPrice2.Text = dT.ToString(myClass.GetDecimalPlacesFormatString());
                    tbNumPrice3.Text = tbNumPrice2.Text;
                    tbNumPrice4.Text = tbNumPrice2.Text;
                    tbNumPrice5.Text = tbNumPrice2.Text;
                }
                /**** End ****/

                try
                {
                    // Each appended fragment ends with a comma, and the UTime assignment closes
                    // the SET list, so the fragments must stay in this order.
                    sqlCommand1.CommandText = "UPDATE ProductPriceD SET Price1 = @Price1,Price2 = @Price2,Price3 = @Price3,Price4 = @Price4,Price5 = @Price5,MinPrice = @MinPrice"
                            + ",NumPrice2 = @NumPrice2,NumPrice3 = @NumPrice3,NumPrice4 = @NumPrice4,NumPrice5 = @NumPrice5,";
                    // These conversions cannot throw, because MakeTrueValue has already rewritten
                    // every box as a formatted number.
                    sqlCommand1.Parameters.AddWithValue("@Price1", Convert.ToDecimal(tbPrice1.Text));
                    sqlCommand1.Parameters.AddWithValue("@Price2", Convert.ToDecimal(tbPrice2.Text));
                    sqlCommand1.Parameters.AddWithValue("@Price3", Convert.ToDecimal(tbPrice3.Text));
                    sqlCommand1.Parameters.AddWithValue("@Price4", Convert.ToDecimal(tbPrice4.Text));
                    sqlCommand1.Parameters.AddWithValue("@Price5", Convert.ToDecimal(tbPrice5.Text));
                    sqlCommand1.Parameters.AddWithValue("@MinPrice", Convert.ToDecimal(tbMinPrice.Text));
                    sqlCommand1.Parameters.AddWithValue("@NumPrice2", Convert.ToDecimal(tbNumPrice2.Text));
                    sqlCommand1.Parameters.AddWithValue("@NumPrice3", Convert.ToDecimal(tbNumPrice3.Text));
                    sqlCommand1.Parameters.AddWithValue("@NumPrice4", Convert.ToDecimal(tbNumPrice4.Text));
                    sqlCommand1.Parameters.AddWithValue("@NumPrice5", Convert.ToDecimal(tbNumPrice5.Text));

                    // Index 0 is the no-volume row, stored as NULL.
                    if (cbProductVolume.SelectedIndex > 0)
                    {
                        sqlCommand1.CommandText += "VolumeID = @VolumeID,";
                        // SelectedValue is the ID of the chosen volume row, from the ValueMember
                        // set in Load.
                        sqlCommand1.Parameters.AddWithValue("@VolumeID", cbProductVolume.SelectedValue);
                    }
                    else
                    {
                        // Written as a SQL literal, so no @VolumeID parameter is added in this
                        // case.
                        sqlCommand1.CommandText += "VolumeID = NULL,";
                    }

                    // Checked means "not used" and is stored as 1; in use is stored as NULL.
                    if (cbStatus.Checked == true)
                    {
                        // Written as literals, so the status needs no parameter.
                        sqlCommand1.CommandText += "Status = 1,";
                    }
                    else
                    {
                        sqlCommand1.CommandText += "Status = NULL,";
                    }

                    // The login number is written into the SQL text as a number literal.
                    sqlCommand1.CommandText += "UONumber=" + lLoginONumber.ToString() + ",";
                    // This is server time. The parent row below gets local time, so the two can
                    // differ slightly.
                    sqlCommand1.CommandText += "UTime=GetDate() ";

                    // The row is found by ID, PN and Unit. Unit is trimmed as in GetLastBuyPrice.
                    sqlCommand1.CommandText += " WHERE ID = @ID AND PN = @PN AND Unit = @Unit";
                    // ID and PN are passed as label text as they stand. Unlike GetLastBuyPrice, PN
                    // is not passed through CutComma.
                    sqlCommand1.Parameters.AddWithValue("@ID", lbID.Text);
                    sqlCommand1.Parameters.AddWithValue("@PN", lbPN.Text);
                    sqlCommand1.Parameters.AddWithValue("@Unit", lbUnit.Text.TrimEnd());
                    // Runs inside the transaction. Any SQL error goes to the catch, and the
                    // transaction is then disposed below.
                    sqlCommand1.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // The message is shown after cleanup, and the dialog stays open with the
                    // user's values.
                    bBeginTransaction = false;
                    tSearch = ex.Message;
                }
            }
            // ---------- Save Data to Database ---------- 
            if (bBeginTransaction)
            {
                // Set to null after the commit so the cleanup branch below does not touch a
                // committed transaction.
                sqlTran1.Commit();
                sqlTran1 = null;

                // ---------- เรียก Form หลัก ให้แสดงผลด้วย ---------- 
                MyRow = fParent.ProductPriceDDataSet.Tables["ProductPriceD"].Rows[fParent.dtGProductPriceD.GetRow(fParent.dtGProductPriceD.Row).RowIndex];
                // The values are parsed again from the same normalised boxes used for the UPDATE,
                // so the grid shows what was saved.
                MyRow["Price1"] = (Convert.ToDecimal(tbPrice1.Text));
                MyRow["Price2"] = (Convert.ToDecimal(tbPrice2.Text));
                MyRow["Price3"] = (Convert.ToDecimal(tbPrice3.Text));
                MyRow["Price4"] = (Convert.ToDecimal(tbPrice4.Text));
                MyRow["Price5"] = (Convert.ToDecimal(tbPrice5.Text));

                MyRow["MinPrice"] = (Convert.ToDecimal(tbMinPrice.Text));

                MyRow["NumPrice2"] = (Convert.ToDecimal(tbNumPrice2.Text));
                MyRow["NumPrice3"] = (Convert.ToDecimal(tbNumPrice3.Text));
                MyRow["NumPrice4"] = (Convert.ToDecimal(tbNumPrice4.Text));
                MyRow["NumPrice5"] = (Convert.ToDecimal(tbNumPrice5.Text));

                // Uses == 0 where the UPDATE used > 0. Both agree because Load never leaves the
                // index at -1.
                if (cbProductVolume.SelectedIndex == 0)
                {
                    MyRow["VolumeID"] = DBNull.Value;
                    // The display name is cleared to an empty string rather than DBNull.
                    MyRow["ProductVolumeName"] = "";
                }
                else
                {
                    MyRow["VolumeID"] = cbProductVolume.SelectedValue;
                    // The visible text of the list is the volume name from DisplayMember.
                    MyRow["ProductVolumeName"] = cbProductVolume.Text;
                }

                if (cbStatus.Checked == true)
                {
                    // Same encoding as the UPDATE: 1 for a checked box, DBNull otherwise.
                    MyRow["Status"] = 1;
                }
                else
                {
                    MyRow["Status"] = DBNull.Value;
                }

                // The parent column gets the login number as text.
                MyRow["UOName"] = lLoginONumber.ToString();
                MyRow["UTime"] = DateTime.Now;

                // Widens the parent grid's columns to fit the new values.
                fParent.dtGProductPriceD.AutoSizeColumns();
            }
            else
            {
                // Disposing an uncommitted SqlTransaction rolls back the UPDATE.
                if (sqlTran1 != null)
                {
                    // Reached only when the UPDATE failed, because sqlTran1 is set to null right
                    // after a commit.
                    sqlTran1.Dispose();
                    sqlTran1 = null;
                }
            }

            // Closing here also ends any pending transaction on the connection.
            sqlConnection1.Close();
            this.Cursor = Cursors.Default;
            // ****************** End ******************

            // ---------- แสดงผลการทำงาน ----------
            if (bBeginTransaction)
            {
                // The success message is shown before DialogResult is set, so the user sees it
                // while the dialog is still open.
                System.Windows.Forms.MessageBox.Show("แก้ไขรายการเสร็จเรียบร้อยแล้ว", "Done", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Closes the dialog with OK. After an error the dialog stays open so the user can
                // correct the input.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // After a failure nothing has been written to the parent row. After a validation
                // failure the focus stays on the offending quantity box.
                System.Windows.Forms.MessageBox.Show(tSearch, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // ****************** End ******************
        }

        #region ---------- Help in Screen ----------
        /// <summary>
        /// The help label overlaps other controls, so it is brought to the front before it is
        /// shown.
        /// </summary>
        private void pbHelpProductPrice_MouseEnter(object sender, EventArgs e)
        {
            // ---------- lbHelpProductPrice ----------
            lbHelpProductPrice.BringToFront();
            // Shown only while the pointer is over the help icon; MouseLeave hides it again.
            lbHelpProductPrice.Visible = true;
            // ---------- End ----------
        }

        private void pbHelpProductPrice_MouseLeave(object sender, EventArgs e)
        {
            // Only hidden, not moved back; the next MouseEnter brings it to the front again.
            lbHelpProductPrice.Visible = false;
        }
        #endregion

        /// <summary>
        /// Enter on the last field goes back to the first price.
        /// </summary>
        private void cbProductVolume_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter only moves focus. Picking a volume is handled by SelectedIndexChanged.
            if (e.KeyChar == '\r')
            {
                tbPrice1.Focus();
            }
        }

        /// <summary>
        /// Per-product quantities only apply with no extra volume. Any volume disables the quantity
        /// boxes, and EditData zeroes them. This also runs when the list is bound during Load.
        /// </summary>
        private void cbProductVolume_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1, which can occur for a moment while the list is rebound, falls into the
            // else branch and disables the boxes.
            if (cbProductVolume.SelectedIndex == 0)
            {
                tbNumPrice2.Enabled = true;
                tbNumPrice3.Enabled = true;
                tbNumPrice4.Enabled = true;
                tbNumPrice5.Enabled = true;
            }
            else
            {
                // Disabling keeps the user from entering tiers that EditData would overwrite with
                // zeros anyway.
                tbNumPrice2.Enabled = false;
                tbNumPrice3.Enabled = false;
                tbNumPrice4.Enabled = false;
                tbNumPrice5.Enabled = false;
            }
        }

        #region ---------- Dispose ----------
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // components holds designer-created components. Controls in the Controls
                // collection are disposed by the base Form.
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // Always called, so the base form releases its window and child controls in both
            // disposing modes.
            base.Dispose( disposing );
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbPN = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbMinProfit = new System.Windows.Forms.Label();
            this.lbProfit1 = new System.Windows.Forms.Label();
            this.lbProfit2 = new System.Windows.Forms.Label();
            this.lbProfit5 = new System.Windows.Forms.Label();
            this.lbProfit3 = new System.Windows.Forms.Label();
            this.lbProfit4 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.lbBuyPriceAfterVat = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.lbBuyPriceAfterVatPre = new System.Windows.Forms.Label();
            this.lbBuyPriceBeforeVat = new System.Windows.Forms.Label();
            this.lbBuyPriceBeforeVatPre = new System.Windows.Forms.Label();
            this.tbMinPrice = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbPrice1 = new System.Windows.Forms.TextBox();
            this.tbPrice2 = new System.Windows.Forms.TextBox();
            this.tbNumPrice5 = new System.Windows.Forms.TextBox();
            this.tbPrice3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbNumPrice4 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbNumPrice3 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tbNumPrice2 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.tbPrice4 = new System.Windows.Forms.TextBox();
            this.tbPrice5 = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.lbProductName = new System.Windows.Forms.Label();
            this.lbUnit = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbID = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbHelpProductPrice = new System.Windows.Forms.Label();
            this.lbStatus = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.CheckBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.lbProductSizePre = new System.Windows.Forms.Label();
            this.lbProductColorPre = new System.Windows.Forms.Label();
            this.lbProductColor = new System.Windows.Forms.Label();
            this.lbProductSize = new System.Windows.Forms.Label();
            this.cbProductVolume = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.pbHelpProductPrice = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpProductPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // lbPN
            // 
            this.lbPN.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPN.ForeColor = System.Drawing.Color.Green;
            this.lbPN.Location = new System.Drawing.Point(255, 34);
            this.lbPN.Name = "lbPN";
            this.lbPN.Size = new System.Drawing.Size(108, 23);
            this.lbPN.TabIndex = 3;
            this.lbPN.Text = "1";
            this.lbPN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(12, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(236, 22);
            this.label2.TabIndex = 4;
            this.label2.Text = "Product Name (ชื่อสินค้า)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(12, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(236, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "Product ID";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMinProfit
            // 
            this.lbMinProfit.BackColor = System.Drawing.Color.Bisque;
            this.lbMinProfit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMinProfit.ForeColor = System.Drawing.Color.Blue;
            this.lbMinProfit.Location = new System.Drawing.Point(870, 122);
            this.lbMinProfit.Name = "lbMinProfit";
            this.lbMinProfit.Size = new System.Drawing.Size(120, 18);
            this.lbMinProfit.TabIndex = 33;
            this.lbMinProfit.Text = "กำไร 0.00%";
            this.lbMinProfit.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbProfit1
            // 
            this.lbProfit1.BackColor = System.Drawing.Color.Bisque;
            this.lbProfit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProfit1.ForeColor = System.Drawing.Color.Blue;
            this.lbProfit1.Location = new System.Drawing.Point(256, 122);
            this.lbProfit1.Name = "lbProfit1";
            this.lbProfit1.Size = new System.Drawing.Size(119, 16);
            this.lbProfit1.TabIndex = 18;
            this.lbProfit1.Text = "กำไร 0.00%";
            this.lbProfit1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbProfit2
            // 
            this.lbProfit2.BackColor = System.Drawing.Color.Bisque;
            this.lbProfit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProfit2.ForeColor = System.Drawing.Color.Blue;
            this.lbProfit2.Location = new System.Drawing.Point(378, 122);
            this.lbProfit2.Name = "lbProfit2";
            this.lbProfit2.Size = new System.Drawing.Size(120, 17);
            this.lbProfit2.TabIndex = 21;
            this.lbProfit2.Text = "กำไร 0.00%";
            this.lbProfit2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbProfit5
            // 
            this.lbProfit5.BackColor = System.Drawing.Color.Bisque;
            this.lbProfit5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProfit5.ForeColor = System.Drawing.Color.Blue;
            this.lbProfit5.Location = new System.Drawing.Point(747, 122);
            this.lbProfit5.Name = "lbProfit5";
            this.lbProfit5.Size = new System.Drawing.Size(120, 18);
            this.lbProfit5.TabIndex = 30;
            this.lbProfit5.Text = "กำไร 0.00%";
            this.lbProfit5.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbProfit3
            // 
            this.lbProfit3.BackColor = System.Drawing.Color.Bisque;
            this.lbProfit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProfit3.ForeColor = System.Drawing.Color.Blue;
            this.lbProfit3.Location = new System.Drawing.Point(501, 122);
            this.lbProfit3.Name = "lbProfit3";
            this.lbProfit3.Size = new System.Drawing.Size(120, 17);
            this.lbProfit3.TabIndex = 24;
            this.lbProfit3.Text = "กำไร 0.00%";
            this.lbProfit3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbProfit4
            // 
            this.lbProfit4.BackColor = System.Drawing.Color.Bisque;
            this.lbProfit4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProfit4.ForeColor = System.Drawing.Color.Blue;
            this.lbProfit4.Location = new System.Drawing.Point(624, 122);
            this.lbProfit4.Name = "lbProfit4";
            this.lbProfit4.Size = new System.Drawing.Size(120, 17);
            this.lbProfit4.TabIndex = 27;
            this.lbProfit4.Text = "กำไร 0.00%";
            this.lbProfit4.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.Bisque;
            this.label34.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label34.Location = new System.Drawing.Point(255, 202);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(120, 21);
            this.label34.TabIndex = 38;
            this.label34.Text = "มากกว่า 0 ขึ้นไป";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbBuyPriceAfterVat
            // 
            this.lbBuyPriceAfterVat.BackColor = System.Drawing.Color.Thistle;
            this.lbBuyPriceAfterVat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBuyPriceAfterVat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBuyPriceAfterVat.Location = new System.Drawing.Point(16, 201);
            this.lbBuyPriceAfterVat.Name = "lbBuyPriceAfterVat";
            this.lbBuyPriceAfterVat.Size = new System.Drawing.Size(94, 23);
            this.lbBuyPriceAfterVat.TabIndex = 16;
            this.lbBuyPriceAfterVat.Text = "0";
            this.lbBuyPriceAfterVat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbBuyPriceAfterVat.Visible = false;
            // 
            // label33
            // 
            this.label33.BackColor = System.Drawing.Color.Bisque;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label33.Location = new System.Drawing.Point(870, 140);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(120, 18);
            this.label33.TabIndex = 34;
            this.label33.Text = "ราคาขายต่ำสุด";
            this.label33.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbBuyPriceAfterVatPre
            // 
            this.lbBuyPriceAfterVatPre.BackColor = System.Drawing.Color.Bisque;
            this.lbBuyPriceAfterVatPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBuyPriceAfterVatPre.Location = new System.Drawing.Point(15, 183);
            this.lbBuyPriceAfterVatPre.Name = "lbBuyPriceAfterVatPre";
            this.lbBuyPriceAfterVatPre.Size = new System.Drawing.Size(95, 18);
            this.lbBuyPriceAfterVatPre.TabIndex = 15;
            this.lbBuyPriceAfterVatPre.Text = "ซื้อล่าสุดรวม Vat";
            this.lbBuyPriceAfterVatPre.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbBuyPriceAfterVatPre.Visible = false;
            // 
            // lbBuyPriceBeforeVat
            // 
            this.lbBuyPriceBeforeVat.BackColor = System.Drawing.Color.Thistle;
            this.lbBuyPriceBeforeVat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBuyPriceBeforeVat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBuyPriceBeforeVat.Location = new System.Drawing.Point(16, 158);
            this.lbBuyPriceBeforeVat.Name = "lbBuyPriceBeforeVat";
            this.lbBuyPriceBeforeVat.Size = new System.Drawing.Size(94, 23);
            this.lbBuyPriceBeforeVat.TabIndex = 14;
            this.lbBuyPriceBeforeVat.Text = "0";
            this.lbBuyPriceBeforeVat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbBuyPriceBeforeVat.Visible = false;
            // 
            // lbBuyPriceBeforeVatPre
            // 
            this.lbBuyPriceBeforeVatPre.BackColor = System.Drawing.Color.Bisque;
            this.lbBuyPriceBeforeVatPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBuyPriceBeforeVatPre.Location = new System.Drawing.Point(15, 139);
            this.lbBuyPriceBeforeVatPre.Name = "lbBuyPriceBeforeVatPre";
            this.lbBuyPriceBeforeVatPre.Size = new System.Drawing.Size(95, 19);
            this.lbBuyPriceBeforeVatPre.TabIndex = 13;
            this.lbBuyPriceBeforeVatPre.Text = "ซื้อล่าสุดก่อน Vat";
            this.lbBuyPriceBeforeVatPre.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbBuyPriceBeforeVatPre.Visible = false;
            // 
            // tbMinPrice
            // 
            this.tbMinPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMinPrice.ForeColor = System.Drawing.Color.Red;
            this.tbMinPrice.Location = new System.Drawing.Point(870, 159);
            this.tbMinPrice.MaxLength = 12;
            this.tbMinPrice.Name = "tbMinPrice";
            this.tbMinPrice.Size = new System.Drawing.Size(120, 22);
            this.tbMinPrice.TabIndex = 35;
            this.tbMinPrice.Text = "0";
            this.tbMinPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMinPrice.TextChanged += new System.EventHandler(this.tbMinPrice_TextChanged);
            this.tbMinPrice.Leave += new System.EventHandler(this.tbMinPrice_Leave);
            this.tbMinPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinPrice_KeyPress);
            this.tbMinPrice.Enter += new System.EventHandler(this.tbMinPrice_Enter);
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Bisque;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label14.Location = new System.Drawing.Point(113, 183);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(135, 40);
            this.label14.TabIndex = 36;
            this.label14.Text = "&Volume (จำนวนที่ สัมพันธ์ กับช่องราคาขาย)";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.Color.Bisque;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label32.Location = new System.Drawing.Point(255, 180);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(120, 20);
            this.label32.TabIndex = 37;
            this.label32.Text = "จำนวนที่ได้ราคาช่อง 1";
            this.label32.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Bisque;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Location = new System.Drawing.Point(256, 140);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(119, 16);
            this.label7.TabIndex = 19;
            this.label7.Text = "ราคาขาย 1";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // tbPrice1
            // 
            this.tbPrice1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPrice1.ForeColor = System.Drawing.Color.Red;
            this.tbPrice1.Location = new System.Drawing.Point(255, 158);
            this.tbPrice1.MaxLength = 12;
            this.tbPrice1.Name = "tbPrice1";
            this.tbPrice1.Size = new System.Drawing.Size(120, 22);
            this.tbPrice1.TabIndex = 20;
            this.tbPrice1.Text = "0";
            this.tbPrice1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPrice1.TextChanged += new System.EventHandler(this.tbPrice1_TextChanged);
            this.tbPrice1.Leave += new System.EventHandler(this.tbPrice1_Leave);
            this.tbPrice1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPrice1_KeyPress);
            this.tbPrice1.Enter += new System.EventHandler(this.tbPrice1_Enter);
            // 
            // tbPrice2
            // 
            this.tbPrice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPrice2.ForeColor = System.Drawing.Color.Red;
            this.tbPrice2.Location = new System.Drawing.Point(378, 158);
            this.tbPrice2.MaxLength = 12;
            this.tbPrice2.Name = "tbPrice2";
            this.tbPrice2.Size = new System.Drawing.Size(120, 22);
            this.tbPrice2.TabIndex = 23;
            this.tbPrice2.Text = "0";
            this.tbPrice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPrice2.TextChanged += new System.EventHandler(this.tbPrice2_TextChanged);
            this.tbPrice2.Leave += new System.EventHandler(this.tbPrice2_Leave);
            this.tbPrice2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPrice2_KeyPress);
            this.tbPrice2.Enter += new System.EventHandler(this.tbPrice2_Enter);
            // 
            // tbNumPrice5
            // 
            this.tbNumPrice5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumPrice5.ForeColor = System.Drawing.Color.Green;
            this.tbNumPrice5.Location = new System.Drawing.Point(747, 201);
            this.tbNumPrice5.MaxLength = 12;
            this.tbNumPrice5.Name = "tbNumPrice5";
            this.tbNumPrice5.Size = new System.Drawing.Size(120, 22);
            this.tbNumPrice5.TabIndex = 46;
            this.tbNumPrice5.Text = "0";
            this.tbNumPrice5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNumPrice5.Leave += new System.EventHandler(this.tbNumPrice5_Leave);
            this.tbNumPrice5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumPrice5_KeyPress);
            this.tbNumPrice5.Enter += new System.EventHandler(this.tbNumPrice5_Enter);
            // 
            // tbPrice3
            // 
            this.tbPrice3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPrice3.ForeColor = System.Drawing.Color.Red;
            this.tbPrice3.Location = new System.Drawing.Point(501, 158);
            this.tbPrice3.MaxLength = 12;
            this.tbPrice3.Name = "tbPrice3";
            this.tbPrice3.Size = new System.Drawing.Size(120, 22);
            this.tbPrice3.TabIndex = 26;
            this.tbPrice3.Text = "0";
            this.tbPrice3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPrice3.TextChanged += new System.EventHandler(this.tbPrice3_TextChanged);
            this.tbPrice3.Leave += new System.EventHandler(this.tbPrice3_Leave);
            this.tbPrice3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPrice3_KeyPress);
            this.tbPrice3.Enter += new System.EventHandler(this.tbPrice3_Enter);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Bisque;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(116, 159);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(132, 22);
            this.label4.TabIndex = 17;
            this.label4.Text = "Pr&ice (ราคาขาย)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbNumPrice4
            // 
            this.tbNumPrice4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumPrice4.ForeColor = System.Drawing.Color.Green;
            this.tbNumPrice4.Location = new System.Drawing.Point(624, 201);
            this.tbNumPrice4.MaxLength = 12;
            this.tbNumPrice4.Name = "tbNumPrice4";
            this.tbNumPrice4.Size = new System.Drawing.Size(120, 22);
            this.tbNumPrice4.TabIndex = 44;
            this.tbNumPrice4.Text = "0";
            this.tbNumPrice4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNumPrice4.Leave += new System.EventHandler(this.tbNumPrice4_Leave);
            this.tbNumPrice4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumPrice4_KeyPress);
            this.tbNumPrice4.Enter += new System.EventHandler(this.tbNumPrice4_Enter);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Bisque;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Location = new System.Drawing.Point(378, 140);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 17);
            this.label6.TabIndex = 22;
            this.label6.Text = "ราคาขาย 2";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // tbNumPrice3
            // 
            this.tbNumPrice3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumPrice3.ForeColor = System.Drawing.Color.Green;
            this.tbNumPrice3.Location = new System.Drawing.Point(501, 201);
            this.tbNumPrice3.MaxLength = 12;
            this.tbNumPrice3.Name = "tbNumPrice3";
            this.tbNumPrice3.Size = new System.Drawing.Size(120, 22);
            this.tbNumPrice3.TabIndex = 42;
            this.tbNumPrice3.Text = "0";
            this.tbNumPrice3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNumPrice3.Leave += new System.EventHandler(this.tbNumPrice3_Leave);
            this.tbNumPrice3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumPrice3_KeyPress);
            this.tbNumPrice3.Enter += new System.EventHandler(this.tbNumPrice3_Enter);
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.Bisque;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label26.Location = new System.Drawing.Point(747, 140);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(120, 18);
            this.label26.TabIndex = 31;
            this.label26.Text = "ราคาขาย 5";
            this.label26.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // tbNumPrice2
            // 
            this.tbNumPrice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumPrice2.ForeColor = System.Drawing.Color.Green;
            this.tbNumPrice2.Location = new System.Drawing.Point(378, 201);
            this.tbNumPrice2.MaxLength = 12;
            this.tbNumPrice2.Name = "tbNumPrice2";
            this.tbNumPrice2.Size = new System.Drawing.Size(120, 22);
            this.tbNumPrice2.TabIndex = 40;
            this.tbNumPrice2.Text = "0";
            this.tbNumPrice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNumPrice2.Leave += new System.EventHandler(this.tbNumPrice2_Leave);
            this.tbNumPrice2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumPrice2_KeyPress);
            this.tbNumPrice2.Enter += new System.EventHandler(this.tbNumPrice2_Enter);
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.Bisque;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label25.Location = new System.Drawing.Point(501, 140);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(120, 17);
            this.label25.TabIndex = 25;
            this.label25.Text = "ราคาขาย 3";
            this.label25.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.Bisque;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label27.Location = new System.Drawing.Point(624, 140);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(120, 17);
            this.label27.TabIndex = 28;
            this.label27.Text = "ราคาขาย 4";
            this.label27.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // tbPrice4
            // 
            this.tbPrice4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPrice4.ForeColor = System.Drawing.Color.Red;
            this.tbPrice4.Location = new System.Drawing.Point(624, 158);
            this.tbPrice4.MaxLength = 12;
            this.tbPrice4.Name = "tbPrice4";
            this.tbPrice4.Size = new System.Drawing.Size(120, 22);
            this.tbPrice4.TabIndex = 29;
            this.tbPrice4.Text = "0";
            this.tbPrice4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPrice4.TextChanged += new System.EventHandler(this.tbPrice4_TextChanged);
            this.tbPrice4.Leave += new System.EventHandler(this.tbPrice4_Leave);
            this.tbPrice4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPrice4_KeyPress);
            this.tbPrice4.Enter += new System.EventHandler(this.tbPrice4_Enter);
            // 
            // tbPrice5
            // 
            this.tbPrice5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPrice5.ForeColor = System.Drawing.Color.Red;
            this.tbPrice5.Location = new System.Drawing.Point(747, 159);
            this.tbPrice5.MaxLength = 12;
            this.tbPrice5.Name = "tbPrice5";
            this.tbPrice5.Size = new System.Drawing.Size(120, 22);
            this.tbPrice5.TabIndex = 32;
            this.tbPrice5.Text = "0";
            this.tbPrice5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPrice5.TextChanged += new System.EventHandler(this.tbPrice5_TextChanged);
            this.tbPrice5.Leave += new System.EventHandler(this.tbPrice5_Leave);
            this.tbPrice5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPrice5_KeyPress);
            this.tbPrice5.Enter += new System.EventHandler(this.tbPrice5_Enter);
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.Bisque;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label31.Location = new System.Drawing.Point(378, 180);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(120, 20);
            this.label31.TabIndex = 39;
            this.label31.Text = "จำนวนที่ได้ราคาช่อง 2";
            this.label31.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.Bisque;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label30.Location = new System.Drawing.Point(501, 180);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(120, 20);
            this.label30.TabIndex = 41;
            this.label30.Text = "จำนวนที่ได้ราคาช่อง 3";
            this.label30.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.Bisque;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label29.Location = new System.Drawing.Point(624, 180);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(120, 20);
            this.label29.TabIndex = 43;
            this.label29.Text = "จำนวนที่ได้ราคาช่อง 4";
            this.label29.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.Bisque;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label28.Location = new System.Drawing.Point(747, 180);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(120, 20);
            this.label28.TabIndex = 45;
            this.label28.Text = "จำนวนที่ได้ราคาช่อง 5";
            this.label28.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label36
            // 
            this.label36.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label36.BackColor = System.Drawing.Color.Bisque;
            this.label36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label36.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label36.Location = new System.Drawing.Point(10, 120);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(986, 110);
            this.label36.TabIndex = 12;
            // 
            // lbProductName
            // 
            this.lbProductName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.ForeColor = System.Drawing.Color.Blue;
            this.lbProductName.Location = new System.Drawing.Point(255, 62);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(612, 23);
            this.lbProductName.TabIndex = 5;
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbUnit
            // 
            this.lbUnit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbUnit.ForeColor = System.Drawing.Color.Blue;
            this.lbUnit.Location = new System.Drawing.Point(255, 90);
            this.lbUnit.Name = "lbUnit";
            this.lbUnit.Size = new System.Drawing.Size(108, 23);
            this.lbUnit.TabIndex = 7;
            this.lbUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(12, 90);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(236, 23);
            this.label5.TabIndex = 6;
            this.label5.Text = "Unit (หน่วย)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbID
            // 
            this.lbID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbID.ForeColor = System.Drawing.Color.Green;
            this.lbID.Location = new System.Drawing.Point(255, 6);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(108, 23);
            this.lbID.TabIndex = 1;
            this.lbID.Text = "1";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(12, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(236, 23);
            this.label9.TabIndex = 0;
            this.label9.Text = "Product Group Price ID";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbHelpProductPrice
            // 
            this.lbHelpProductPrice.BackColor = System.Drawing.Color.Khaki;
            this.lbHelpProductPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbHelpProductPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHelpProductPrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbHelpProductPrice.Location = new System.Drawing.Point(255, 2);
            this.lbHelpProductPrice.Name = "lbHelpProductPrice";
            this.lbHelpProductPrice.Size = new System.Drawing.Size(741, 142);
            this.lbHelpProductPrice.TabIndex = 51;
            this.lbHelpProductPrice.Visible = false;
            // 
            // lbStatus
            // 
            this.lbStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbStatus.Location = new System.Drawing.Point(13, 240);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(236, 23);
            this.lbStatus.TabIndex = 49;
            this.lbStatus.Text = "Status (สถานะ)";
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.Location = new System.Drawing.Point(255, 239);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(185, 27);
            this.cbStatus.TabIndex = 50;
            this.cbStatus.Text = "Not &use (ไม่ใช้แล้ว)";
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(887, 266);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(108, 32);
            this.btCancel.TabIndex = 53;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(763, 266);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(118, 32);
            this.btOK.TabIndex = 52;
            this.btOK.Text = "&OK (แก้ไข)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // lbProductSizePre
            // 
            this.lbProductSizePre.BackColor = System.Drawing.Color.Transparent;
            this.lbProductSizePre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizePre.Location = new System.Drawing.Point(655, 90);
            this.lbProductSizePre.Name = "lbProductSizePre";
            this.lbProductSizePre.Size = new System.Drawing.Size(89, 23);
            this.lbProductSizePre.TabIndex = 10;
            this.lbProductSizePre.Text = "Si&ze (ขนาด)";
            this.lbProductSizePre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbProductSizePre.Visible = false;
            // 
            // lbProductColorPre
            // 
            this.lbProductColorPre.BackColor = System.Drawing.Color.Transparent;
            this.lbProductColorPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorPre.Location = new System.Drawing.Point(409, 90);
            this.lbProductColorPre.Name = "lbProductColorPre";
            this.lbProductColorPre.Size = new System.Drawing.Size(89, 23);
            this.lbProductColorPre.TabIndex = 8;
            this.lbProductColorPre.Text = "Color (สี)";
            this.lbProductColorPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbProductColorPre.Visible = false;
            // 
            // lbProductColor
            // 
            this.lbProductColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColor.ForeColor = System.Drawing.Color.Blue;
            this.lbProductColor.Location = new System.Drawing.Point(501, 90);
            this.lbProductColor.Name = "lbProductColor";
            this.lbProductColor.Size = new System.Drawing.Size(120, 23);
            this.lbProductColor.TabIndex = 9;
            this.lbProductColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductColor.Visible = false;
            // 
            // lbProductSize
            // 
            this.lbProductSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSize.ForeColor = System.Drawing.Color.Blue;
            this.lbProductSize.Location = new System.Drawing.Point(747, 90);
            this.lbProductSize.Name = "lbProductSize";
            this.lbProductSize.Size = new System.Drawing.Size(120, 23);
            this.lbProductSize.TabIndex = 11;
            this.lbProductSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductSize.Visible = false;
            // 
            // cbProductVolume
            // 
            this.cbProductVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductVolume.DropDownWidth = 104;
            this.cbProductVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductVolume.ForeColor = System.Drawing.Color.Brown;
            this.cbProductVolume.Location = new System.Drawing.Point(870, 201);
            this.cbProductVolume.MaxDropDownItems = 10;
            this.cbProductVolume.MaxLength = 9;
            this.cbProductVolume.Name = "cbProductVolume";
            this.cbProductVolume.Size = new System.Drawing.Size(120, 24);
            this.cbProductVolume.TabIndex = 48;
            this.cbProductVolume.SelectedIndexChanged += new System.EventHandler(this.cbProductVolume_SelectedIndexChanged);
            this.cbProductVolume.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductVolume_KeyPress);
            // 
            // label38
            // 
            this.label38.BackColor = System.Drawing.Color.Bisque;
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label38.Location = new System.Drawing.Point(870, 182);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(120, 20);
            this.label38.TabIndex = 47;
            this.label38.Text = "U&se Extra Volume";
            this.label38.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // pbHelpProductPrice
            // 
            this.pbHelpProductPrice.BackColor = System.Drawing.Color.Bisque;
            this.pbHelpProductPrice.Image = global::ZenviTra.Properties.Resources.HelpSmall;
            this.pbHelpProductPrice.Location = new System.Drawing.Point(215, 122);
            this.pbHelpProductPrice.Name = "pbHelpProductPrice";
            this.pbHelpProductPrice.Size = new System.Drawing.Size(33, 34);
            this.pbHelpProductPrice.TabIndex = 62;
            this.pbHelpProductPrice.TabStop = false;
            this.pbHelpProductPrice.MouseLeave += new System.EventHandler(this.pbHelpProductPrice_MouseLeave);
            this.pbHelpProductPrice.MouseEnter += new System.EventHandler(this.pbHelpProductPrice_MouseEnter);
            // 
            // fProductPriceDEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleGreen;
            this.ClientSize = new System.Drawing.Size(1008, 310);
            this.Controls.Add(this.pbHelpProductPrice);
            this.Controls.Add(this.cbProductVolume);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.lbProductSize);
            this.Controls.Add(this.lbProductColor);
            this.Controls.Add(this.lbProductSizePre);
            this.Controls.Add(this.lbProductColorPre);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lbUnit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.lbMinProfit);
            this.Controls.Add(this.lbProfit1);
            this.Controls.Add(this.lbProfit2);
            this.Controls.Add(this.lbProfit5);
            this.Controls.Add(this.lbProfit3);
            this.Controls.Add(this.lbProfit4);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.lbBuyPriceAfterVat);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.lbBuyPriceAfterVatPre);
            this.Controls.Add(this.lbBuyPriceBeforeVat);
            this.Controls.Add(this.lbBuyPriceBeforeVatPre);
            this.Controls.Add(this.tbMinPrice);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbPrice1);
            this.Controls.Add(this.tbPrice2);
            this.Controls.Add(this.tbNumPrice5);
            this.Controls.Add(this.tbPrice3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbNumPrice4);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbNumPrice3);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.tbNumPrice2);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.tbPrice4);
            this.Controls.Add(this.tbPrice5);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.lbPN);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbHelpProductPrice);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 348);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 348);
            this.Name = "fProductPriceDEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Product in Product Group Price (แก้ไขราคาขายของสินค้า ในกลุ่มราคาขายสินค้า" +
                ")";
            this.Load += new System.EventHandler(this.fProductPriceDEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpProductPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}

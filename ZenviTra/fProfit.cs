/*
 * Shows one bill's profit line by line, both before and after tax, in a list view. The caller sets
 * myClass, iBranchNumber and iSellNumber; the Load event then calls LoadProfit. LoadProfit opens
 * one SQL connection and runs three queries in a fixed order on a single command: stock lines, the
 * bill header from Sell, then service lines from SellD. Each result row becomes a string array,
 * indexed by the c* column constants, and is added to lvProfit. The running profit totals from
 * both kinds of line are written to lbProfit and lbProfitVat at the end.
 */
namespace ZenviTra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public class fProfit : Form
    {
        /// <summary>
        /// Column indexes into each row's item array; they must follow the order of the headers
        /// added to lvProfit.
        /// </summary>
        public int cPN = 0;
        public int cProductName = 1;
        public int cNumber = 2;
        public int cSellPrice = 3;
        public int cBuyPrice = 4;
        public int cProfit = 5;
        public int cSpace = 6;
        /// <summary>
        /// The taxed columns sit after the blank column at index 6, so indexes 7 to 9 hold the VAT
        /// figures. Row arrays have 20 slots, but only indexes 0 to 9 are ever filled, matching the
        /// ten list columns.
        /// </summary>
        public int cSellPriceVat = 7;
        public int cBuyPriceVat = 8;
        public int cProfitVat = 9;
        public ColumnHeader clBuyPrice;
        public ColumnHeader clBuyPriceVat;
        public ColumnHeader clNumber;
        public ColumnHeader clPN;
        public ColumnHeader clProductName;
        public ColumnHeader clProfit;
        public ColumnHeader clProfitVat;
        public ColumnHeader clSellPrice;
        public ColumnHeader clSellPriceVat;
        public ColumnHeader clSpace;
        private IContainer components = null;
        private Button btCancel;
        private Label label1;
        private Label label11;
        private Label label13;
        private Label label15;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        public Label lbBillNumber;
        public Label lbBranchName;
        public Label lbCustomerName;
        public Label lbDateTime;
        public Label lbNumberItems;
        private Label lbProfit;
        private Label lbProfitVat;
        public Label lbSellID;
        public int iSellNumber = 0;
        /// <summary>
        /// Together with iSellNumber, this is bound as a SQL parameter in each of the three
        /// queries, so both must be set before the form loads.
        /// </summary>
        public int iBranchNumber = 0;
        public long lLoginONumber = 0L;
        public ListView lvProfit;
        /// <summary>
        /// Supplies ConnectionString and the number format string used for every figure shown in
        /// the list and the totals.
        /// </summary>
        public MyClass myClass;

        public fProfit()
        {
            // Builds the controls and wires the Load event, which is what triggers the data
            // loading.
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never assigns components, so it stays null and only the
            // base disposal runs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The bill fields must be set before Show, since loading happens here.
        /// </summary>
        private void fProfit_Load(object sender, EventArgs e)
        {
            this.LoadProfit();
        }

        /// <summary>
        /// Lays out label pairs across the top and the ten-column list view anchored on all four
        /// sides, so it grows with the maximized window. The totals and the Close button are
        /// anchored bottom-right. Because btCancel has DialogResult Cancel and is the CancelButton,
        /// pressing Escape closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.lbCustomerName = new Label();
            this.lbBillNumber = new Label();
            this.lbDateTime = new Label();
            this.lbBranchName = new Label();
            this.lbSellID = new Label();
            this.lbNumberItems = new Label();
            this.label11 = new Label();
            this.lvProfit = new ListView();
            this.clPN = new ColumnHeader();
            this.clProductName = new ColumnHeader();
            this.clNumber = new ColumnHeader();
            this.clSellPrice = new ColumnHeader();
            this.clBuyPrice = new ColumnHeader();
            this.clProfit = new ColumnHeader();
            this.clSpace = new ColumnHeader();
            this.clSellPriceVat = new ColumnHeader();
            this.clBuyPriceVat = new ColumnHeader();
            this.clProfitVat = new ColumnHeader();
            this.btCancel = new Button();
            this.lbProfit = new Label();
            this.label13 = new Label();
            this.lbProfitVat = new Label();
            this.label15 = new Label();
            base.SuspendLayout();
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label3.ForeColor = SystemColors.WindowText;
            this.label3.Location = new Point(0x130, 8);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x88, 0x17);
            this.label3.TabIndex = 4;
            this.label3.Text = "Bill Number (เลขที่บิล)";
            this.label3.TextAlign = ContentAlignment.BottomLeft;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label2.ForeColor = SystemColors.WindowText;
            this.label2.Location = new Point(80, 8);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0xd8, 0x17);
            this.label2.TabIndex = 2;
            this.label2.Text = "Customer Name (ชื่อลูกค้า/ลูกหนี้)";
            this.label2.TextAlign = ContentAlignment.BottomLeft;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label1.ForeColor = SystemColors.WindowText;
            this.label1.Location = new Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x40, 0x17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Sell ID";
            this.label1.TextAlign = ContentAlignment.BottomLeft;
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label4.ForeColor = SystemColors.WindowText;
            this.label4.Location = new Point(0x1c0, 8);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x80, 0x17);
            this.label4.TabIndex = 6;
            this.label4.Text = "Date (วันที่ )";
            this.label4.TextAlign = ContentAlignment.BottomLeft;
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label5.ForeColor = SystemColors.WindowText;
            this.label5.Location = new Point(0x248, 8);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0xc0, 0x18);
            this.label5.TabIndex = 8;
            this.label5.Text = "Branch Name (ชื่อสาขา)";
            this.label5.TextAlign = ContentAlignment.BottomLeft;
            this.lbCustomerName.BackColor = Color.Transparent;
            this.lbCustomerName.BorderStyle = BorderStyle.Fixed3D;
            this.lbCustomerName.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbCustomerName.ForeColor = Color.Blue;
            this.lbCustomerName.Location = new Point(80, 0x20);
            this.lbCustomerName.Name = "lbCustomerName";
            this.lbCustomerName.Size = new Size(0xd8, 0x18);
            this.lbCustomerName.TabIndex = 3;
            this.lbCustomerName.TextAlign = ContentAlignment.MiddleLeft;
            this.lbBillNumber.BackColor = Color.Transparent;
            this.lbBillNumber.BorderStyle = BorderStyle.Fixed3D;
            this.lbBillNumber.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbBillNumber.ForeColor = Color.Green;
            this.lbBillNumber.Location = new Point(0x130, 0x20);
            this.lbBillNumber.Name = "lbBillNumber";
            this.lbBillNumber.Size = new Size(0x88, 0x18);
            this.lbBillNumber.TabIndex = 5;
            this.lbBillNumber.TextAlign = ContentAlignment.MiddleLeft;
            this.lbDateTime.BackColor = Color.Transparent;
            this.lbDateTime.BorderStyle = BorderStyle.Fixed3D;
            this.lbDateTime.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbDateTime.ForeColor = Color.Blue;
            this.lbDateTime.Location = new Point(0x1c0, 0x20);
            this.lbDateTime.Name = "lbDateTime";
            this.lbDateTime.Size = new Size(0x80, 0x18);
            this.lbDateTime.TabIndex = 7;
            this.lbDateTime.TextAlign = ContentAlignment.MiddleLeft;
            this.lbBranchName.BackColor = Color.Transparent;
            this.lbBranchName.BorderStyle = BorderStyle.Fixed3D;
            this.lbBranchName.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbBranchName.ForeColor = Color.Blue;
            this.lbBranchName.Location = new Point(0x248, 0x20);
            this.lbBranchName.Name = "lbBranchName";
            this.lbBranchName.Size = new Size(0xc0, 0x18);
            this.lbBranchName.TabIndex = 9;
            this.lbBranchName.TextAlign = ContentAlignment.MiddleLeft;
            this.lbSellID.BackColor = Color.Transparent;
            this.lbSellID.BorderStyle = BorderStyle.Fixed3D;
            this.lbSellID.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbSellID.ForeColor = Color.Green;
            this.lbSellID.Location = new Point(8, 0x20);
            this.lbSellID.Name = "lbSellID";
            this.lbSellID.Size = new Size(0x40, 0x18);
            this.lbSellID.TabIndex = 1;
            this.lbSellID.TextAlign = ContentAlignment.MiddleLeft;
            this.lbNumberItems.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbNumberItems.BackColor = Color.Transparent;
            this.lbNumberItems.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbNumberItems.ForeColor = SystemColors.WindowText;
            this.lbNumberItems.Location = new Point(0x2a0, 0x48);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new Size(0x68, 0x10);
            this.lbNumberItems.TabIndex = 10;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = ContentAlignment.BottomRight;
            this.label11.BackColor = Color.Transparent;
            this.label11.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label11.ForeColor = SystemColors.WindowText;
            this.label11.Location = new Point(8, 0x48);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0xeb, 0x10);
            this.label11.TabIndex = 11;
            this.label11.Text = "Profi&t (รายการกำไรแยกชิ้นสินค้า)";
            this.label11.TextAlign = ContentAlignment.BottomLeft;
            this.lvProfit.AllowColumnReorder = true;
            this.lvProfit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvProfit.BackColor = SystemColors.Window;
            this.lvProfit.Columns.AddRange(new ColumnHeader[] { this.clPN, this.clProductName, this.clNumber, this.clSellPrice, this.clBuyPrice, this.clProfit, this.clSpace, this.clSellPriceVat, this.clBuyPriceVat, this.clProfitVat });
            this.lvProfit.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lvProfit.ForeColor = SystemColors.WindowText;
            this.lvProfit.FullRowSelect = true;
            this.lvProfit.GridLines = true;
            this.lvProfit.HideSelection = false;
            this.lvProfit.Location = new Point(8, 0x58);
            this.lvProfit.Name = "lvProfit";
            this.lvProfit.Size = new Size(0x300, 0x13f);
            this.lvProfit.TabIndex = 12;
            this.lvProfit.UseCompatibleStateImageBehavior = false;
            this.lvProfit.View = View.Details;
            this.clPN.Text = "ID สินค้า";
            this.clPN.Width = 80;
            this.clProductName.Text = "ชื่อสินค้า";
            this.clProductName.Width = 0xcd;
            this.clNumber.Text = "จำนวน";
            this.clNumber.TextAlign = HorizontalAlignment.Right;
            this.clNumber.Width = 80;
            this.clSellPrice.Text = "ขายต่อชิ้น";
            this.clSellPrice.TextAlign = HorizontalAlignment.Right;
            this.clSellPrice.Width = 90;
            this.clBuyPrice.Text = "ชื้อต่อชิ้น";
            this.clBuyPrice.TextAlign = HorizontalAlignment.Right;
            this.clBuyPrice.Width = 90;
            this.clProfit.Text = "รวมกำไร";
            this.clProfit.TextAlign = HorizontalAlignment.Right;
            this.clProfit.Width = 90;
            this.clSpace.Text = "";
            this.clSpace.Width = 20;
            this.clSellPriceVat.Text = "ขายต่อชิ้นรวมภาษี";
            this.clSellPriceVat.TextAlign = HorizontalAlignment.Right;
            this.clSellPriceVat.Width = 110;
            this.clBuyPriceVat.Text = "ชื้อต่อชิ้นรวมภาษี";
            this.clBuyPriceVat.TextAlign = HorizontalAlignment.Right;
            this.clBuyPriceVat.Width = 110;
            this.clProfitVat.Text = "รวมกำไรก่อนหักภาษี";
            this.clProfitVat.TextAlign = HorizontalAlignment.Right;
            this.clProfitVat.Width = 120;
            this.btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btCancel.BackColor = Color.Moccasin;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btCancel.Image = ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new Point(0x2a3, 0x1db);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(0x65, 0x20);
            this.btCancel.TabIndex = 0x17;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.lbProfit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lbProfit.BackColor = Color.Transparent;
            this.lbProfit.BorderStyle = BorderStyle.Fixed3D;
            this.lbProfit.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbProfit.ForeColor = Color.Red;
            this.lbProfit.Location = new Point(640, 438);
            this.lbProfit.Name = "lbProfit";
            this.lbProfit.Size = new Size(0x88, 0x18);
            this.lbProfit.TabIndex = 0x16;
            this.lbProfit.Text = "0";
            this.lbProfit.TextAlign = ContentAlignment.BottomRight;
            this.label13.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.label13.BackColor = Color.Transparent;
            this.label13.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label13.ForeColor = SystemColors.WindowText;
            this.label13.Location = new Point(490, 414);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x90, 0x18);
            this.label13.TabIndex = 0x13;
            this.label13.Text = "รวมกำไรก่อนหักภาษี";
            this.label13.TextAlign = ContentAlignment.BottomLeft;
            this.lbProfitVat.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lbProfitVat.BackColor = Color.Transparent;
            this.lbProfitVat.BorderStyle = BorderStyle.Fixed3D;
            this.lbProfitVat.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbProfitVat.ForeColor = Color.Red;
            this.lbProfitVat.Location = new Point(640, 414);
            this.lbProfitVat.Name = "lbProfitVat";
            this.lbProfitVat.Size = new Size(0x88, 0x18);
            this.lbProfitVat.TabIndex = 20;
            this.lbProfitVat.Text = "0";
            this.lbProfitVat.TextAlign = ContentAlignment.BottomRight;
            this.label15.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.label15.BackColor = Color.Transparent;
            this.label15.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label15.ForeColor = SystemColors.WindowText;
            this.label15.Location = new Point(490, 438);
            this.label15.Name = "label15";
            this.label15.Size = new Size(0x90, 0x18);
            this.label15.TabIndex = 0x15;
            this.label15.Text = "รวมกำไรหลังหักภาษีแล้ว";
            this.label15.TextAlign = ContentAlignment.BottomLeft;
            base.AutoScaleBaseSize = new Size(5, 13);
            this.CancelButton = this.btCancel;
            base.ClientSize = new Size(0x310, 0x204);
            base.Controls.Add(this.lbProfitVat);
            base.Controls.Add(this.label15);
            base.Controls.Add(this.lbProfit);
            base.Controls.Add(this.label13);
            base.Controls.Add(this.btCancel);
            base.Controls.Add(this.lbNumberItems);
            base.Controls.Add(this.label11);
            base.Controls.Add(this.lvProfit);
            base.Controls.Add(this.lbSellID);
            base.Controls.Add(this.lbBranchName);
            base.Controls.Add(this.lbDateTime);
            base.Controls.Add(this.lbBillNumber);
            base.Controls.Add(this.lbCustomerName);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Name = "fProfit";
            this.ShowInTaskbar = false;
            this.Text = "Profit (กำไร)";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.fProfit_Load);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Fills the list with stock lines then service lines, and sums profit before and after tax
        /// across both. The bill is chosen by iBranchNumber and iSellNumber, and myClass must be
        /// set before the form loads.
        /// </summary>
        private void LoadProfit()
        {
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            // The wait cursor stays on through all three queries and is only reset after the
            // totals are written.
            this.Cursor = Cursors.WaitCursor;
            connection.Open();
            // Both parameters are added once and reused by all three queries on this command.
            command.Parameters.AddWithValue("@BranchNumber", this.iBranchNumber);
            command.Parameters.AddWithValue("@SellNumber", this.iSellNumber);
            // The taxed prices are worked out in SQL from each line's own VAT percentage, e.g. a
            // sell price of 100 at 7% gives 107. The LEFT OUTER JOIN keeps stock lines whose
            // product row is gone, which is why a null Name is handled below.
            command.CommandText = "SELECT SellStock.PN,RTRIM(Product.Name) AS 'Name',SellStock.Number,SellStock.SellPrice,SellStock.SellPrice*((SellStock.SellPercentVat/100)+1) AS 'SellPriceVat',SellStock.BuyPrice,SellStock.BuyPrice*((SellStock.BuyPercentVat/100)+1) AS 'BuyPriceVat' FROM SellStock LEFT OUTER JOIN Product ON Product.PN = SellStock.PN WHERE SellStock.BranchNumber = @BranchNumber AND SellStock.SellNumber = @SellNumber ORDER BY Product.Name";
            // Stock columns are looked up by name with GetOrdinal, so reordering this SELECT does
            // not break the reads below; the Sell and SellD reads use positions instead.
            SqlDataReader reader = command.ExecuteReader();
            // Both totals keep accumulating through the service loop further down, so each one
            // covers stock and service lines together.
            decimal totalProfitVat = 0M;
            decimal totalProfit = 0M;
            while (reader.Read())
            {
                // The array is indexed by the column constants, so cSpace stays null and shows as
                // a blank separator column.
                string[] items = new string[20];
                int ordinal = reader.GetOrdinal("PN");
                // GetInt32 and GetDecimal require PN to be an int column and the quantity and
                // price columns, including the computed VAT ones, to come back as decimal.
                items[this.cPN] = reader.GetInt32(ordinal).ToString();
                ordinal = reader.GetOrdinal("Name");
                if (!reader.IsDBNull(ordinal))
                {
                    items[this.cProductName] = reader.GetString(ordinal).TrimEnd();
                }
                else
                {
                    items[this.cProductName] = "";
                }
                ordinal = reader.GetOrdinal("Number");
                decimal number = reader.GetDecimal(ordinal);
                items[this.cNumber] = number.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                ordinal = reader.GetOrdinal("SellPrice");
                decimal sellPrice = reader.GetDecimal(ordinal);
                items[this.cSellPrice] = sellPrice.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                ordinal = reader.GetOrdinal("SellPriceVat");
                decimal sellPriceVat = reader.GetDecimal(ordinal);
                items[this.cSellPriceVat] = sellPriceVat.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                ordinal = reader.GetOrdinal("BuyPrice");
                decimal buyPrice = reader.GetDecimal(ordinal);
                items[this.cBuyPrice] = buyPrice.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                ordinal = reader.GetOrdinal("BuyPriceVat");
                decimal buyPriceVat = reader.GetDecimal(ordinal);
                items[this.cBuyPriceVat] = buyPriceVat.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                // Line profit is quantity times the unit margin. Example: 3 units sold at 120 and
                // bought at 100 give a profit of 60.
                decimal profit = number * (sellPrice - buyPrice);
                items[this.cProfit] = profit.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                // Example: 3 units sold at 120 plus 7% tax (128.40) and bought at 100 plus 7%
                // (107) give a taxed profit of 3 × 21.40 = 64.20.
                decimal profitVat = number * (sellPriceVat - buyPriceVat);
                items[this.cProfitVat] = profitVat.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                totalProfit += profit;
                totalProfitVat += profitVat;
                // The first array entry becomes the item text and the rest become subitems in
                // column order.
                ListViewItem item = new ListViewItem(items);
                this.lvProfit.Items.Add(item);
            }
            // Each reader is closed before the same command runs its next query, since the
            // connection is used for one open reader at a time here.
            reader.Close();
            command.CommandText = "SELECT Money,PriceBV,TotalPrice,PercentVat,VatType FROM Sell WHERE BranchNumber=@BranchNumber AND SellNumber=@SellNumber";
            reader = command.ExecuteReader();
            decimal money = 0M;
            decimal totalPrice = 0M;
            decimal priceBV = 0M;
            decimal percentVat = 0M;
            long vatType = 0L;
            // If no Sell row matches, all header values stay zero, which means VatType 0 and,
            // through the zero Money, a 100% discount on services.
            while (reader.Read())
            {
                // Read by position, so these assignments depend on the column order in the SELECT
                // above. If more than one Sell row matched, the values from the last row read
                // would remain.
                money = reader.GetDecimal(0);
                priceBV = reader.GetDecimal(1);
                totalPrice = reader.GetDecimal(2);
                percentVat = reader.GetDecimal(3);
                vatType = reader.GetInt32(4);
            }
            reader.Close();
            decimal discount = 0M;
            // The bill discount is measured against the pre-tax price when VatType is 0 and
            // against the total price otherwise, matching how the service prices below are stored.
            if (vatType == 0L)
            {
                // Example: a Money of 100 and a PriceBV of 90 give a discount of 10.
                discount = money - priceBV;
            }
            else
            {
                discount = money - totalPrice;
            }
            decimal discountPercent = 0M;
            // With a zero Money amount the discount is taken as 100%, so every service line below
            // shows zero sale price and zero profit instead of dividing by zero.
            if (money != 0M)
            {
                // The percentage is taken relative to Money. Continuing the example above, 100 ×
                // 10 / 100 gives 10%.
                discountPercent = 100M * discount / money;
            }
            else
            {
                discountPercent = 100M;
            }
            // Rows with PN = -1 are service lines; they are read after the stock rows and use the
            // discount and VAT values from the Sell query, so that query must run first.
            command.CommandText = "SELECT SellD.LineText,SellD.Number,SellD.Price FROM SellD WHERE SellD.BranchNumber=@BranchNumber AND SellD.SellNumber=@SellNumber AND SellD.PN=-1 ORDER BY SellD.Item";
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                string[] strArray2 = new string[20];
                // Service lines have no product id, so the ID column shows a fixed label text
                // instead.
                strArray2[this.cPN] = "บริการ";
                if (!reader.IsDBNull(0))
                {
                    strArray2[this.cProductName] = reader.GetString(0).TrimEnd();
                }
                else
                {
                    strArray2[this.cProductName] = "";
                }
                // Columns 1 and 2 are Number and Price by position in the SELECT above.
                decimal serviceNumber = reader.GetDecimal(1);
                strArray2[this.cNumber] = serviceNumber.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                decimal servicePrice = reader.GetDecimal(2);
                decimal sellPriceVat;
                if (vatType == 0L)
                {
                    // With VatType 0 the stored service price excludes tax, so the bill discount
                    // percentage is applied first and tax is added on top. Example: price 100,
                    // discount 10%, tax 7% gives 90 before tax and 96.30 with tax.
                    servicePrice = servicePrice * (((100M - discountPercent) / 100M)) ;
                    sellPriceVat = servicePrice * (((100M + percentVat) / 100M)) ;
                }
                else
                {
                    // Otherwise the stored price already includes tax, so the discounted price is
                    // the taxed figure and the untaxed price is found by dividing out the tax.
                    // Example: price 107, discount 10%, tax 7% gives 96.30 with tax and 90 before
                    // tax.
                    sellPriceVat = servicePrice * (((100M - discountPercent) / 100M)) ;
                    servicePrice = (servicePrice / ((100M + percentVat) / 100M)) * (((100M - discountPercent) / 100M)) ;
                }
                strArray2[this.cSellPrice] = servicePrice.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                strArray2[this.cSellPriceVat] = sellPriceVat.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                // Service lines have no purchase cost, so their whole discounted sale price counts
                // as profit.
                decimal buyPrice = 0M;
                strArray2[this.cBuyPrice] = buyPrice.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                decimal buyPriceVat = buyPrice;
                strArray2[this.cBuyPriceVat] = buyPriceVat.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                decimal profit = serviceNumber * (servicePrice - buyPrice);
                strArray2[this.cProfit] = profit.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                // Since the taxed buy price is zero, this reduces to quantity times the discounted
                // taxed price.
                decimal profitVat = serviceNumber * (sellPriceVat - buyPriceVat);
                strArray2[this.cProfitVat] = profitVat.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                totalProfit += profit;
                totalProfitVat += profitVat;
                ListViewItem item2 = new ListViewItem(strArray2);
                this.lvProfit.Items.Add(item2);
            }
            reader.Close();
            // The connection is closed before the labels are updated; all the data is already held
            // in locals and list items.
            connection.Close();
            // Rows are appended without clearing the list, so the count and totals assume
            // LoadProfit runs once per form instance. The count includes both stock and service
            // rows.
            this.lbNumberItems.Text = this.lvProfit.Items.Count.ToString() + " รายการ";
            this.lbProfit.Text = totalProfit.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
            this.lbProfitVat.Text = totalProfitVat.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
            this.Cursor = Cursors.Default;
        }
    }
}

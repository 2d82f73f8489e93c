/*
 * Shows the promotions and mobile-package discounts applied to one sale, and lets the user add,
 * edit or delete the sale's package rows. The caller fills the public data sets, myClass, fPSell
 * and m_iMode before showing the form. Load then binds each Janus grid, builds its columns,
 * formats them and counts the rows, and ShowTotalDiscount sums the Discount columns into three
 * labels. Choosing a package in the list refills a separate detail table with that package's
 * products. Delete and Edit change SellPMTMPackageDataSet in place and then recompute the totals.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;

#endregion

namespace ZenviTra
{
    /// <summary>
    /// Dialog that shows a sale's promotions and mobile-package discounts. Mode 0 binds the
    /// "SellPMT" tables and the package tab. Mode 1 binds "SalesOrderPMT" and drops the package
    /// tab. The caller must set the data sets, myClass and fPSell before the form loads.
    /// </summary>
    public class fSellShowPMT : Form
    {
        /// <summary>
        /// The sale form that opened this dialog. Load reads its coupon discount label, and the add
        /// dialog is handed the same reference.
        /// </summary>
        public fSell fPSell;
        /// <summary>
        /// Has no click handler. Its designer DialogResult of Cancel closes the form when it is
        /// shown with ShowDialog.
        /// </summary>
        private Button btCancel;
        /// <summary>
        /// Holds the promotion sum written by ShowTotalDiscount, in both modes.
        /// </summary>
        private Label lbTotalDiscountPMT;
        /// <summary>
        /// Load binds this grid to SellPMT in mode 0 or to SalesOrderPMT in mode 1.
        /// </summary>
        public GridEX dtGSellPMT;
        /// <summary>
        /// Row count of dtGSellPMT, set once in Load.
        /// </summary>
        public Label lbNumberItems;
        private Label label5;

        public long lLoginONumber; // พนักงานที่ Login เข้ามา id

        /// <summary>
        /// 0 means sell/invoice and 1 means sales order. Load and ShowTotalDiscount only act on
        /// these two values.
        /// </summary>
        public long m_iMode;
        /// <summary>
        /// Supplies the decimal format string, CutComma and the bCanUsePMT and bCanUsePMTMPackage
        /// flags. Load, the format helpers and ShowTotalDiscount all dereference it, so it must be
        /// set first.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Lists the currently usable promotions from PMTCanUseDataSet, and is bound in every mode.
        /// </summary>
        public GridEX dtGPMT;
        /// <summary>
        /// Row count of dtGPMT, set once in Load.
        /// </summary>
        public Label lbNumberItems2;
        public Label lbPMT;

        /// <summary>
        /// Load binds its PMT table in every mode, so that table must exist even for a sales order.
        /// </summary>
        public DataSet PMTCanUseDataSet; // PMT ที่ใช้ได้ตอนนี้
        /// <summary>
        /// Must hold SellPMT in mode 0 or SalesOrderPMT in mode 1. Whichever is used needs
        /// Discount, PMTPrice and the captioned columns.
        /// </summary>
        public DataSet SellPMTDataSet; // PMT ที่ใช้ในบิลนี้
        public DataSet SellDDataSet; // Product ที่ใช้ในบิลนี้

        /// <summary>
        /// Read only in mode 0 and by Edit. Its PMTMPackage table needs ID, Name, MSPName and
        /// Discount, which Edit copies into the sale's package rows.
        /// </summary>
        public DataSet PMTMPackageCanUseDataSet; // PMTMPackage ที่ใช้ได้ตอนนี้
        /// <summary>
        /// Its PMTMPackageD table links a package ID to product PN rows. It serves as the schema
        /// cloned for the detail grid and as the source that ShowPMTMPackageD and Edit filter.
        /// </summary>
        public DataSet PMTMPackageDDataSet; // Product ที่ ร่วมสนุกกันในแต่ละ PMTMPackage
        /// <summary>
        /// Holds the product rows of the one package selected in dtGMPackage. It is rebuilt on
        /// every selection change.
        /// </summary>
        public DataSet PMTMPackageDForShowDataSet;
        /// <summary>
        /// Mode 0 only. Delete removes rows from its SellPMTMPackage table and Edit overwrites them
        /// in place, so the caller sees the changes through this same object.
        /// </summary>
        public DataSet SellPMTMPackageDataSet; // PMTMPackage ที่ใช้ในบิลนี้

        /// <summary>
        /// Holds both tab pages. Load removes a page according to myClass's flags and the mode.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPagePMT;
        private TabPage tabPageMPackage;
        private Label label1;
        private Label lbTotalDiscountPMTMPackage;
        /// <summary>
        /// Shows the packages already used in this sale. FormattingRow colours each record by
        /// PaidStatus.
        /// </summary>
        public GridEX dtGMPackageUse;
        public Label lbNumberItemsMPackageUse;
        /// <summary>
        /// The list of currently usable packages. Its SelectionChanged drives the detail grid.
        /// </summary>
        public GridEX dtGMPackage;
        public Label lbNumberItemsMPackage;
        public Label lbPMTMPackage;
        /// <summary>
        /// Disabled in Load together with Edit when the sale already has a coupon discount.
        /// </summary>
        private Button btMPackageAdd;
        private Button btMPackageDelete;
        private Button btMPackageEdit;
        /// <summary>
        /// Bound to the cloned detail table, not to PMTMPackageDDataSet.
        /// </summary>
        public GridEX dtGMPackageD;
        public Label lbNumberItemsMPackageD;
        private Label label19;
        /// <summary>
        /// Built by ShowTotalDiscount from the promotion and package sums, with wording that
        /// depends on the bCanUse flags.
        /// </summary>
        private Label lbGrandTotalDiscount;

        /// <summary>
        /// Released in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls. No data is touched until Load, so the public fields can be
        /// assigned after construction.
        /// </summary>
        public fSellShowPMT()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each grid is bound and RetrieveStructure is called before it is formatted, because the
        /// format, caption and colour helpers look up grid columns by name. Those columns only
        /// exist once the structure is built.
        /// </summary>
        private void SellShowPMT_Load(object sender, EventArgs e)
        {
            // Any m_iMode other than 0 or 1 skips both branches and leaves dtGSellPMT unbound.
            if (m_iMode == 0) // SellShowPMT
            {
                // The data set plus a table name binds the grid to that one table.
                dtGSellPMT.SetDataBinding(SellPMTDataSet, "SellPMT");
                dtGSellPMT.RetrieveStructure();
                ChangeGridFormatSellPMT();
                ChangeColumnCaptionSellPMT();
                SetColumnColorSellPMT();
                HideGridColumnSellPMT();
                // จัดขนาด ความกว้างของ Column ให้พอดีกับ ตัวอักษร
                dtGSellPMT.AutoSizeColumns();
                // Counted once at load. Nothing in this form changes the promotion table
                // afterwards.
                lbNumberItems.Text = SellPMTDataSet.Tables["SellPMT"].Rows.Count + " รายการ";
            }
            else if (m_iMode == 1) // SellShowPMT
            {
                // Sales-order mode differs only in the table name, and the helpers below pick the
                // same name from m_iMode.
                dtGSellPMT.SetDataBinding(SellPMTDataSet, "SalesOrderPMT");
                dtGSellPMT.RetrieveStructure();
                ChangeGridFormatSellPMT();
                ChangeColumnCaptionSellPMT();
                SetColumnColorSellPMT();
                HideGridColumnSellPMT();
                // จัดขนาด ความกว้างของ Column ให้พอดีกับ ตัวอักษร
                dtGSellPMT.AutoSizeColumns();
                lbNumberItems.Text = SellPMTDataSet.Tables["SalesOrderPMT"].Rows.Count + " รายการ";
            }

            // The usable-promotion grid does not depend on the mode.
            dtGPMT.SetDataBinding(PMTCanUseDataSet, "PMT");
            dtGPMT.RetrieveStructure();
            ChangeGridFormatPMT();
            ChangeColumnCaptionPMT();
            HideGridColumnPMT();
            // จัดขนาด ความกว้างของ Column ให้พอดีกับ ตัวอักษร
            dtGPMT.AutoSizeColumns();
            // For example, 4 rows in PMT give "4 รายการ".
            lbNumberItems2.Text = PMTCanUseDataSet.Tables["PMT"].Rows.Count + " รายการ";


            if (m_iMode == 0) // Invoice / Sell
            {
                // Package grids are bound only for an invoice or sell, because sales orders cannot
                // take packages.
                dtGMPackageUse.SetDataBinding(SellPMTMPackageDataSet, "SellPMTMPackage");
                dtGMPackageUse.RetrieveStructure();
                ChangeGridFormatMPackageUse();
                ChangeColumnCaptionMPackageUse();
                HideGridColumnMPackageUse();
                // จัดขนาด ความกว้างของ Column ให้พอดีกับ ตัวอักษร
                dtGMPackageUse.AutoSizeColumns();
                // This count is set only here and is not refreshed after Delete or Edit.
                lbNumberItemsMPackageUse.Text = SellPMTMPackageDataSet.Tables["SellPMTMPackage"].Rows.Count +
                                                " รายการ";


                // Clone copies the schema without any rows, so the detail grid starts empty.
                // Changes to this copy never reach PMTMPackageDDataSet. It is made before
                // dtGMPackage is bound, so a SelectionChanged raised by that binding finds the
                // table already there.
                PMTMPackageDForShowDataSet = PMTMPackageDDataSet.Clone();

                // From here on, selection changes in this grid can call ShowPMTMPackageD, which
                // needs the clone made just above.
                dtGMPackage.SetDataBinding(PMTMPackageCanUseDataSet, "PMTMPackage");
                dtGMPackage.RetrieveStructure();
                ChangeGridFormatMPackage();
                ChangeColumnCaptionMPackage();
                HideGridColumnMPackage();
                // จัดขนาด ความกว้างของ Column ให้พอดีกับ ตัวอักษร
                dtGMPackage.AutoSizeColumns();
                // Counts every usable package, not just those used in the bill.
                lbNumberItemsMPackage.Text = PMTMPackageCanUseDataSet.Tables["PMTMPackage"].Rows.Count + " รายการ";

                // The detail grid shows only what ShowPMTMPackageD copies into the clone, never
                // the full product table.
                dtGMPackageD.SetDataBinding(PMTMPackageDForShowDataSet, "PMTMPackageD");
                dtGMPackageD.RetrieveStructure();
                ChangeGridFormatMPackageD();
                ChangeColumnCaptionMPackageD();
                HideGridColumnMPackageD();
                // จัดขนาด ความกว้างของ Column ให้พอดีกับ ตัวอักษร
                dtGMPackageD.AutoSizeColumns();
                // Counts whatever rows the clone holds at this moment, which may already include
                // rows from a selection raised during binding.
                lbNumberItemsMPackageD.Text = PMTMPackageDForShowDataSet.Tables["PMTMPackageD"].Rows.Count +
                                              " รายการ";


                // ดิสเคาร์ท บัตรของขวัญ > 0 ไม่ให้ใช้ แพ็คเกจ
                if (Convert.ToDecimal(myClass.CutComma(fPSell.lbDCCoupon.Text)) > 0)
                {
                    // Delete stays enabled, so package rows added earlier can still be removed.
                    btMPackageAdd.Enabled = false;
                    btMPackageEdit.Enabled = false;
                }
            }

            // Totals are computed even for a tab that is removed just below, so the grand total
            // counts both sums.
            ShowTotalDiscount();

            // Both tabs exist when the form is built. Each is removed here only when its flag is
            // off.
            if (myClass.bCanUsePMT == false) // ไม่ให้ใช้ PMT
            {
                tabControl1.TabPages.Remove(tabPagePMT);
            }
            // In sales-order mode the package grids were never bound, so the tab has to go
            // regardless of the flag.
            if (myClass.bCanUsePMTMPackage == false || m_iMode == 1) // ไม่ให้ใช้ PMTMPackage หรือ เป็น SalesOrder 
            {
                // Removing the page hides its grids, but the package totals computed above still
                // count in the grand total.
                tabControl1.TabPages.Remove(tabPageMPackage);
            }

            // จัดให้ Form อยู่ ชิดซ้ายจอ
            int myScreenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            // Only the primary screen's working area is used, whichever screen the form would
            // otherwise open on.
            int myScreenHeight = Screen.PrimaryScreen.WorkingArea.Height;
            // The form is pinned to the left edge, spans the full working width and is centred
            // vertically. This overrides the designer's CenterScreen. For example, a 1040-pixel
            // working height with the form's 542 gives a top of (1040 − 542) / 2 = 249.
            SetBounds(1, (myScreenHeight - Height)/2, myScreenWidth, Height);
        }

        /// <summary>
        /// Overrides command-key handling so that Escape is dealt with before the focused control
        /// sees it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form here, before any grid or button gets the key.
            if (msg.WParam.ToInt32() == (int) Keys.Escape)
            {
                // Close follows the normal closing path. Under ShowDialog, the caller gets the
                // form's DialogResult.
                Close();
                return true;
            }
            // Every other key goes through the standard Form processing, including the designer's
            // mnemonic accelerators.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Integer columns get N0 and right alignment. Decimal columns get myClass's decimal
        /// format. DateTime columns get a day-month-year format with the month name from the
        /// current culture. Columns of any other type keep the grid defaults.
        /// </summary>
        private void ChangeGridFormatSellPMT() // Change Grid Format SellPMT
        {
            // Compared below against Type.GetType of each CLR type name. Only the integer, Decimal
            // and DateTime types get a format.
            Type dType;

            // The two branches are identical except for the table whose columns are walked, which
            // must match the table bound in Load.
            if (m_iMode == 0) // SellShowPMT
            {
                foreach (DataColumn myColumn in SellPMTDataSet.Tables["SellPMT"].Columns)
                {
                    // รูปแบบ ข้อมูลใน Column นั้น
                    dType = myColumn.DataType; // รูปแบบ ข้อมูลใน Column

                    // จัด รูปแบบ ตัวเลข จุดทศนิยม และ หลัก คั่น
                    if (dType == Type.GetType("System.Int16") || dType == Type.GetType("System.Int32") ||
                        dType == Type.GetType("System.Int64"))
                    {
                        // N0 groups thousands and drops decimals, so 12345 shows as 12,345. Far
                        // alignment puts the number against the right edge.
                        dtGSellPMT.RootTable.Columns[myColumn.ColumnName].FormatString = "N0";
                        dtGSellPMT.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Far;
                    }
                    else if (dType == Type.GetType("System.Decimal"))
                    {
                        // Decimal columns take the program-wide format from myClass, which
                        // ShowTotalDiscount also uses for its sums.
                        dtGSellPMT.RootTable.Columns[myColumn.ColumnName].FormatString =
                            myClass.GetDecimalPlacesFormatStringWithComma();
                        dtGSellPMT.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Far;
                    }
                    else if (dType == Type.GetType("System.DateTime"))
                    {
                        // MMMM shows the full month name for the current culture. Centre alignment
                        // sets dates apart from the numeric columns.
                        dtGSellPMT.RootTable.Columns[myColumn.ColumnName].FormatString = "dd MMMM yyyy";
                        dtGSellPMT.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Center;
                    }
                }
            }
            else if (m_iMode == 1) // SellShowPMT
            {
                // Sales-order mode walks SalesOrderPMT, which has to be the table bound in Load,
                // or the column lookups by name find nothing.
                foreach (DataColumn myColumn in SellPMTDataSet.Tables["SalesOrderPMT"].Columns)
                {
                    // รูปแบบ ข้อมูลใน Column นั้น
                    dType = myColumn.DataType; // รูปแบบ ข้อมูลใน Column

                    // จัด รูปแบบ ตัวเลข จุดทศนิยม และ หลัก คั่น
                    if (dType == Type.GetType("System.Int16") || dType == Type.GetType("System.Int32") ||
                        dType == Type.GetType("System.Int64"))
                    {
                        // Same integer rule as the mode 0 branch.
                        dtGSellPMT.RootTable.Columns[myColumn.ColumnName].FormatString = "N0";
                        dtGSellPMT.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Far;
                    }
                    else if (dType == Type.GetType("System.Decimal"))
                    {
                        // Same decimal rule as the mode 0 branch.
                        dtGSellPMT.RootTable.Columns[myColumn.ColumnName].FormatString =
                            myClass.GetDecimalPlacesFormatStringWithComma();
                        dtGSellPMT.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Far;
                    }
                    else if (dType == Type.GetType("System.DateTime"))
                    {
                        // Same date rule as the mode 0 branch.
                        dtGSellPMT.RootTable.Columns[myColumn.ColumnName].FormatString = "dd MMMM yyyy";
                        dtGSellPMT.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Center;
                    }
                }
            }
        }

        /// <summary>
        /// Highlights the discount column and the after-promotion price column. Both names must
        /// exist in the bound table.
        /// </summary>
        private void SetColumnColorSellPMT() // Set Column Color SellPMT
        {
            // New styles are created on each call. Assigning one as a column's CellStyle replaces
            // any earlier style on that column.
            GridEXFormatStyle cNumber = new GridEXFormatStyle();
            GridEXFormatStyle cUnitPrice = new GridEXFormatStyle();

            // Aquamarine marks the promotion discount column.
            cNumber.BackColor = System.Drawing.Color.Aquamarine;
            // Pink marks the price after the promotion.
            cUnitPrice.BackColor = System.Drawing.Color.Pink;

            //Column สี
            dtGSellPMT.RootTable.Columns["Discount"].CellStyle = cNumber;
            // This lookup relies on PMTPrice existing in both SellPMT and SalesOrderPMT.
            dtGSellPMT.RootTable.Columns["PMTPrice"].CellStyle = cUnitPrice;
        }

        /// <summary>
        /// Hides nothing, so every column of the bound promotion table stays visible.
        /// </summary>
        private void HideGridColumnSellPMT() // Hide Grid Column SellPMT
        {
        }

        /// <summary>
        /// Each column named here is looked up in the bound table and must exist there in both
        /// modes.
        /// </summary>
        private void ChangeColumnCaptionSellPMT() // Change Column Caption SellPMT
        {
            // PMTID is shown only as "ID".
            dtGSellPMT.RootTable.Columns["PMTID"].Caption = "ID";
            dtGSellPMT.RootTable.Columns["PMTName"].Caption = "ชื่อโปรโมชั่น";
            dtGSellPMT.RootTable.Columns["PMTCount"].Caption = "จำนวนครั้งที่ใช้";
            dtGSellPMT.RootTable.Columns["InputPrice"].Caption = "ราคาก่อนโปรโมชั่น";
            dtGSellPMT.RootTable.Columns["Discount"].Caption = "ส่วนลดโปรโมชั่น";
            dtGSellPMT.RootTable.Columns["PMTPrice"].Caption = "ราคาหลังลดโปรโมชั่น";
        }

        /// <summary>
        /// Applies the same type-based formatting rules to the usable-promotion grid.
        /// </summary>
        private void ChangeGridFormatPMT() // Change Grid Format PMT
        {
            // Holds the type of each PMT column as the loop walks them.
            Type dType;

            // Walks the data table's columns, which match the grid's columns after
            // RetrieveStructure.
            foreach (DataColumn myColumn in PMTCanUseDataSet.Tables["PMT"].Columns)
            {
                // รูปแบบ ข้อมูลใน Column นั้น
                dType = myColumn.DataType; // รูปแบบ ข้อมูลใน Column

                // จัด รูปแบบ ตัวเลข จุดทศนิยม และ หลัก คั่น
                if (dType == Type.GetType("System.Int16") || dType == Type.GetType("System.Int32") ||
                    dType == Type.GetType("System.Int64"))
                {
                    // Integer columns get grouped digits with no decimals.
                    dtGPMT.RootTable.Columns[myColumn.ColumnName].FormatString = "N0";
                    dtGPMT.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dType == Type.GetType("System.Decimal"))
                {
                    // Decimal columns get myClass's format.
                    dtGPMT.RootTable.Columns[myColumn.ColumnName].FormatString =
                        myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGPMT.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dType == Type.GetType("System.DateTime"))
                {
                    // Date columns such as SDate and EDate show the full month name.
                    dtGPMT.RootTable.Columns[myColumn.ColumnName].FormatString = "dd MMMM yyyy";
                    dtGPMT.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        private void HideGridColumnPMT() // Hide Grid Column PMT
        {
            // These source columns stay in the table for other code but are not shown.
            dtGPMT.RootTable.Columns["Price"].Visible = false;
            // The raw discount fields stay in the data but are not shown.
            dtGPMT.RootTable.Columns["DiscountP"].Visible = false;
            dtGPMT.RootTable.Columns["DiscountM"].Visible = false;
        }

        /// <summary>
        /// The Type, Priority, date, Comment and Detail columns must exist in PMT, or these lookups
        /// by name find nothing.
        /// </summary>
        private void ChangeColumnCaptionPMT() // Change Column Caption PMT
        {
            // Only the caption text changes. The column and its data stay as they are.
            dtGPMT.RootTable.Columns["Type"].Caption = "ประเภท";
            dtGPMT.RootTable.Columns["Priority"].Caption = "ความสำคัญ";
            dtGPMT.RootTable.Columns["PMTName"].Caption = "ชื่อโปรโมชั่น";
            dtGPMT.RootTable.Columns["SDate"].Caption = "วันที่เริ่มโปรโมชั่น";
            dtGPMT.RootTable.Columns["EDate"].Caption = "โมรโมชั่นถึงวันที่";
            dtGPMT.RootTable.Columns["Comment"].Caption = "หมายเหตุ";
            dtGPMT.RootTable.Columns["Detail"].Caption = "Detail";
        }

        /// <summary>
        /// Walks the columns of the sale's package table with the same type-based rules.
        /// </summary>
        private void ChangeGridFormatMPackageUse() // Change Grid Format MPackageUse
        {
            Type dType;

            // Mode 0 only, because Load calls this helper only after binding SellPMTMPackage.
            foreach (DataColumn myColumn in SellPMTMPackageDataSet.Tables["SellPMTMPackage"].Columns)
            {
                // รูปแบบ ข้อมูลใน Column นั้น
                dType = myColumn.DataType; // รูปแบบ ข้อมูลใน Column

                // จัด รูปแบบ ตัวเลข จุดทศนิยม และ หลัก คั่น
                if (dType == Type.GetType("System.Int16") || dType == Type.GetType("System.Int32") ||
                    dType == Type.GetType("System.Int64"))
                {
                    // Integer columns such as PN and PaidStatus get N0, but FormattingRow later
                    // replaces the PaidStatus cell text.
                    dtGMPackageUse.RootTable.Columns[myColumn.ColumnName].FormatString = "N0";
                    dtGMPackageUse.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dType == Type.GetType("System.Decimal"))
                {
                    // Discount is a decimal column and so takes myClass's format.
                    dtGMPackageUse.RootTable.Columns[myColumn.ColumnName].FormatString =
                        myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGMPackageUse.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dType == Type.GetType("System.DateTime"))
                {
                    dtGMPackageUse.RootTable.Columns[myColumn.ColumnName].FormatString = "dd MMMM yyyy";
                    dtGMPackageUse.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Hides nothing, so every column of the sale's package table is shown.
        /// </summary>
        private void HideGridColumnMPackageUse() // Hide Grid Column PMT
        {
        }

        /// <summary>
        /// Names the columns that Delete and Edit read back by name from the selected rows.
        /// </summary>
        private void ChangeColumnCaptionMPackageUse() // Change Column Caption PMT
        {
            dtGMPackageUse.RootTable.Columns["Discount"].Caption = "ส่วนลด";
            dtGMPackageUse.RootTable.Columns["PN"].Caption = "ID สินค้า";
            dtGMPackageUse.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้า";
            dtGMPackageUse.RootTable.Columns["SN"].Caption = "Serial Number";
            dtGMPackageUse.RootTable.Columns["PMTMPackageID"].Caption = "ID แพ็กเกจ";
            dtGMPackageUse.RootTable.Columns["PMTMPackageName"].Caption = "ชื่อโปรโมชั่นแพ็กเกจ";
            dtGMPackageUse.RootTable.Columns["PMTMPackageMSPName"].Caption = "ผู้ให้บริการเครือข่าย";
            // This caption heads the column whose numbers FormattingRow turns into paid or unpaid
            // text.
            dtGMPackageUse.RootTable.Columns["PaidStatus"].Caption = "สถานะการรับเงินจากผู้ให้บริการเครือข่าย";
        }

        /// <summary>
        /// Walks the usable-package table with the same type-based rules.
        /// </summary>
        private void ChangeGridFormatMPackage() // Change Grid Format MPackage
        {
            Type dType;

            // Reads the columns of the PMTMPackage table that dtGMPackage has just been bound to.
            foreach (DataColumn myColumn in PMTMPackageCanUseDataSet.Tables["PMTMPackage"].Columns)
            {
                // รูปแบบ ข้อมูลใน Column นั้น
                dType = myColumn.DataType; // รูปแบบ ข้อมูลใน Column

                // จัด รูปแบบ ตัวเลข จุดทศนิยม และ หลัก คั่น
                if (dType == Type.GetType("System.Int16") || dType == Type.GetType("System.Int32") ||
                    dType == Type.GetType("System.Int64"))
                {
                    // Integer columns such as ID show grouped digits.
                    dtGMPackage.RootTable.Columns[myColumn.ColumnName].FormatString = "N0";
                    dtGMPackage.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dType == Type.GetType("System.Decimal"))
                {
                    // The package Discount uses the same decimal format as the totals.
                    dtGMPackage.RootTable.Columns[myColumn.ColumnName].FormatString =
                        myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGMPackage.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dType == Type.GetType("System.DateTime"))
                {
                    // SDate and EDate show the full month name.
                    dtGMPackage.RootTable.Columns[myColumn.ColumnName].FormatString = "dd MMMM yyyy";
                    dtGMPackage.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Hides nothing, so the package ID stays visible in the list.
        /// </summary>
        private void HideGridColumnMPackage() // Hide Grid Column PMT
        {
        }

        /// <summary>
        /// Name and MSPName are also the fields that Edit joins into the combo text.
        /// </summary>
        private void ChangeColumnCaptionMPackage() // Change Column Caption PMT
        {
            dtGMPackage.RootTable.Columns["Name"].Caption = "ชื่อแพ็กเกจ";
            dtGMPackage.RootTable.Columns["MSPName"].Caption = "ผู้ให้บริการเครือข่าย";
            dtGMPackage.RootTable.Columns["Discount"].Caption = "ส่วนลด";
            dtGMPackage.RootTable.Columns["SDate"].Caption = "วันที่เริ่มใช้";
            dtGMPackage.RootTable.Columns["EDate"].Caption = "วันที่สิ้นสุด";
            dtGMPackage.RootTable.Columns["Comment"].Caption = "หมายเหตุ";
        }

        /// <summary>
        /// The clone has the same columns as PMTMPackageDDataSet, so the formatting follows the
        /// source schema even while the clone has no rows.
        /// </summary>
        private void ChangeGridFormatMPackageD() // Change Grid Format MPackageD
        {
            Type dType;

            // Walks the clone's columns, which Load bound to dtGMPackageD.
            foreach (DataColumn myColumn in PMTMPackageDForShowDataSet.Tables["PMTMPackageD"].Columns)
            {
                // รูปแบบ ข้อมูลใน Column นั้น
                dType = myColumn.DataType; // รูปแบบ ข้อมูลใน Column

                // จัด รูปแบบ ตัวเลข จุดทศนิยม และ หลัก คั่น
                if (dType == Type.GetType("System.Int16") || dType == Type.GetType("System.Int32") ||
                    dType == Type.GetType("System.Int64"))
                {
                    // PN is stored as Int32 by ShowPMTMPackageD and so gets N0.
                    dtGMPackageD.RootTable.Columns[myColumn.ColumnName].FormatString = "N0";
                    dtGMPackageD.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dType == Type.GetType("System.Decimal"))
                {
                    // Applies to any decimal column the source schema carries.
                    dtGMPackageD.RootTable.Columns[myColumn.ColumnName].FormatString =
                        myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGMPackageD.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dType == Type.GetType("System.DateTime"))
                {
                    // Applies to any date column the source schema carries.
                    dtGMPackageD.RootTable.Columns[myColumn.ColumnName].FormatString = "dd MMMM yyyy";
                    dtGMPackageD.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        private void HideGridColumnMPackageD() // Hide Grid Column PMT
        {
            // Every row shares the selected package's ID, so the column carries nothing to show.
            dtGMPackageD.RootTable.Columns["ID"].Visible = false;
        }

        /// <summary>
        /// Only PN and ProductName are captioned, which are also the only fields ShowPMTMPackageD
        /// fills besides ID.
        /// </summary>
        private void ChangeColumnCaptionMPackageD() // Change Column Caption PMT
        {
            dtGMPackageD.RootTable.Columns["PN"].Caption = "ID สินค้า";
            dtGMPackageD.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้า";
        }

        /// <summary>
        /// Delegates straight to ShowPMTMPackageD, whatever the new selection holds.
        /// </summary>
        private void dtGMPackage_SelectionChanged(object sender, EventArgs e)
        {
            // จัด ให้ dtGMPackageD ไป มีแต่อันที่ เลือกที่ dtGMPackage ละ
            ShowPMTMPackageD();
        }

        /// <summary>
        /// Runs on every selection change in the package list. It empties the detail table first so
        /// products from the previously selected package never remain.
        /// </summary>
        private void ShowPMTMPackageD() // จัด ให้ dtGMPackageD ไป มีแต่อันที่ เลือกที่ dtGMPackage ละ
        {
            // Clear Table
            PMTMPackageDForShowDataSet.Tables["PMTMPackageD"].Rows.Clear();

            // With an empty package list, the detail table is left empty.
            if (dtGMPackage.RowCount > 0)
            {
                // Holds the detail rows of the package under the cursor.
                DataRow[] result = null;
                DataRow myDataRow = null;
                // Package ID read from the current row's ID cell.
                long myID = 0;

                // Shown while the rows are copied, and reset at the end of this block.
                Cursor = Cursors.WaitCursor;

                // The package is taken from the current row, not the selection, so with several
                // rows selected only the current one is shown.
                myID = Convert.ToInt32(dtGMPackage.GetRow(dtGMPackage.Row).Cells["ID"].Value); // กำลัง อยู่ที่ Package อะไร อยู่ ID 

                // Products are listed by name. A package with no product rows leaves the detail
                // grid empty.
                result = PMTMPackageDDataSet.Tables["PMTMPackageD"].Select("ID = " + myID, "ProductName ASC");
                // Each matched source row is copied field by field into a new row of the clone.
                // Only ID, PN and ProductName are set, and any other columns keep their default
                // values.
                for (int i = 0; i < result.Length; i++)
                {
                    // NewRow takes the clone's schema, so the row can be added to that table.
                    myDataRow = PMTMPackageDForShowDataSet.Tables["PMTMPackageD"].NewRow();
                    // Written from myID instead of the source row, which is the same value because
                    // of the filter.
                    myDataRow["ID"] = myID;
                    // PN is converted to Int32, so the column must hold an integer value.
                    myDataRow["PN"] = Convert.ToInt32(result[i]["PN"]);
                    // Trailing padding is trimmed so AutoSizeColumns sizes to the visible text.
                    myDataRow["ProductName"] = Convert.ToString(result[i]["ProductName"]).TrimEnd();

                    // Adding the row makes it show in dtGMPackageD, which is bound to this table.
                    PMTMPackageDForShowDataSet.Tables["PMTMPackageD"].Rows.Add(myDataRow);
                }

                // จัดขนาด ความกว้างของ Column ให้พอดีกับ ตัวอักษร
                dtGMPackageD.AutoSizeColumns();

                // Restored only on this path. When the list is empty the cursor was never changed.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the add dialog modally. No totals or counts are recomputed here after ShowDialog
        /// returns.
        /// </summary>
        private void btMPackageAdd_Click(object sender, EventArgs e)
        {
            // A new dialog is built for each click.
            fSellPMTMPackageAdd f = new fSellPMTMPackageAdd();
            // The dialog gets the same settings object, so it shares the decimal format and flags.
            f.myClass = myClass;
            // Hands on the sale form reference received from the caller.
            f.fPSell = fPSell;
            // Passes this form so the add dialog can reach its public members, such as
            // ShowTotalDiscount and the package data sets.
            f.fPSellShowPMT = this;
            // Blocks until the dialog closes.
            f.ShowDialog();
        }

        /// <summary>
        /// The promotion total sums Discount over the promotion table of the current mode. The
        /// package total sums Discount over the sell package table and stays 0 in mode 1. The grand
        /// total is their sum: for example, promotions 100 and 50 plus a package 200 give 350.
        /// Every Discount cell must be non-null.
        /// </summary>
        public void ShowTotalDiscount()
        {
            // Promotion sum, filled in both modes.
            Decimal totalDiscount1 = 0;
            // Package sum, added to only in mode 0 and so still 0 for a sales order.
            Decimal totalDiscount2 = 0;
            // Grand total, always the promotion sum plus the package sum.
            Decimal totalDiscount3 = 0;

            // The branch must match the promotion table that Load bound.
            if (m_iMode == 0) // SellShowPMT
            {
                // Promotion
                for (int i = 0; i < SellPMTDataSet.Tables["SellPMT"].Rows.Count; i++)
                {
                    // Reads Discount from every row in Rows, so deleted rows must already have
                    // been accepted out of the table.
                    totalDiscount1 += Convert.ToDecimal(SellPMTDataSet.Tables["SellPMT"].Rows[i]["Discount"]);
                }
                // Formatted with the same format string as the grid's decimal columns.
                lbTotalDiscountPMT.Text = "Total Discount Promotion (ส่วนลดโปรโมชั่นทั้งหมด) = " +
                                          totalDiscount1.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                // Package
                for (int i = 0; i < SellPMTMPackageDataSet.Tables["SellPMTMPackage"].Rows.Count; i++)
                {
                    // Sums every package row used in the bill, whether paid or not.
                    totalDiscount2 += Convert.ToDecimal(SellPMTMPackageDataSet.Tables["SellPMTMPackage"].Rows[i]["Discount"]);
                }
                // Shown on the package tab, which may already have been removed.
                lbTotalDiscountPMTMPackage.Text = "Total Package Discount (ส่วนลดแพ็กเกจทั้งหมด) = " +
                                          totalDiscount2.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            }
            else if (m_iMode == 1) // SellShowPMT สำหรับ SalesOrders ไม่สามารถ ใช้แพ็คเกจได้
            {
                // Promotion
                for (int i = 0; i < SellPMTDataSet.Tables["SalesOrderPMT"].Rows.Count; i++)
                {
                    // Sales orders sum only SalesOrderPMT.
                    totalDiscount1 += Convert.ToDecimal(SellPMTDataSet.Tables["SalesOrderPMT"].Rows[i]["Discount"]);
                }
                // The package label keeps whatever text it already had in this mode.
                lbTotalDiscountPMT.Text = "Total Discount Promotion (ส่วนลดโปรโมชั่นทั้งหมด) = " +
                                          totalDiscount1.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            }

            // Grand Total
            totalDiscount3 = totalDiscount1 + totalDiscount2;
            // The bCanUse flags only change the label wording. They never change which sums go
            // into the grand total.
            lbGrandTotalDiscount.Text = "";
            // For example, with both flags false the text builds up as "โปรโมชั่น", then " และ ",
            // then "แพ็กเกจ", which gives "รวมส่วนลด โปรโมชั่น และ แพ็กเกจ ทั้งหมด = " and the
            // sum.
            if (myClass.bCanUsePMT == false)
            {
                // Starts the word list with the promotion word.
                lbGrandTotalDiscount.Text = "โปรโมชั่น";
            }
            // With both flags true no words are added, and the label reads "รวมส่วนลด" and
            // "ทั้งหมด" separated by two spaces.
            if (myClass.bCanUsePMTMPackage == false)
            {
                // The joining word is added only when a word is already there.
                if (lbGrandTotalDiscount.Text != "")
                {
                    lbGrandTotalDiscount.Text += " และ ";
                }
                // The package word goes last.
                lbGrandTotalDiscount.Text += "แพ็กเกจ";
            }
            lbGrandTotalDiscount.Text = "รวมส่วนลด " + lbGrandTotalDiscount.Text + " ทั้งหมด = " +
                                        totalDiscount3.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
        }

        /// <summary>
        /// Removes every package row whose PN and SN match a selected row, so duplicate rows for
        /// the same serial number go too.
        /// </summary>
        private void btMPackageDelete_Click(object sender, EventArgs e)
        {
            // Only checks that the grid has rows. With none selected the arrays are empty, nothing
            // is deleted, and the totals are just recomputed.
            if (dtGMPackageUse.RowCount > 0)
            {
                // Rows in the table that match one selected PN and SN pair.
                DataRow[] result = null;
                // PN of each selected row, in selection order.
                int[] PN = null;
                // Trimmed SN of each selected row.
                string[] SN = null;

                // PN and SN are all copied out first, because deleting rows shifts the grid
                // positions that SelectedItems refers to.
                PN = new int[dtGMPackageUse.SelectedItems.Count];
                // Sized to match PN, so index j pairs the two arrays.
                SN = new string[dtGMPackageUse.SelectedItems.Count];

                // Reads each selected row through its grid position before any row is removed.
                for (int i = 0; i < dtGMPackageUse.SelectedItems.Count; i++)
                {
                    // PN must convert to Int32 and is placed unquoted in the filter below.
                    PN[i] = Convert.ToInt32(dtGMPackageUse.GetRow(dtGMPackageUse.SelectedItems[i].Position).Cells["PN"].Value);
                    // The SN text is trimmed of trailing spaces before it is quoted into the
                    // filter.
                    SN[i] =
                        Convert.ToString(dtGMPackageUse.GetRow(dtGMPackageUse.SelectedItems[i].Position).Cells["SN"].Value).
                            TrimEnd();
                }

                // When two selections share the same PN and SN, the second select finds nothing,
                // because the first pass already removed those rows.
                for (int j = 0; j < PN.Length; j++)
                {
                    // Apostrophes in the serial number are doubled so the value stays a single
                    // quoted literal in the filter expression.
                    result = SellPMTMPackageDataSet.Tables["SellPMTMPackage"].Select("PN = " + PN[j] + " AND SN = '" + SN[j].Replace("'", "''") + "'");
                    // Every row returned for the pair is deleted, not only the selected one.
                    for (int i = 0; i < result.Length; i++)
                    {
                        // Delete only marks the row, except for a row added since the last
                        // AcceptChanges, which is detached at once.
                        result[i].Delete();
                    }

                    // AcceptChanges physically removes the deleted rows. Otherwise
                    // ShowTotalDiscount would still see them in Rows and reading Discount from a
                    // deleted row throws. It also keeps table row positions aligned with grid row
                    // indexes for Edit.
                    SellPMTMPackageDataSet.Tables["SellPMTMPackage"].AcceptChanges();
                }

                // Recomputes the package and grand totals from the rows left in the table.
                ShowTotalDiscount(); // แสดง รวมส่วนลด ทั้งหมด                
            }
            else
            {
                // Reached only when the sale has no package rows at all.
                MessageBox.Show("กรุณาเลือกรายการ แพ็กเกจที่ใช้ในบิลนี้ ก่อนกดปุ่ม Delete !",
                                "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// A PaidStatus of 0 marks the row yellow as not yet paid. Any other value is shown as
        /// paid. The cell must be non-null for Convert.ToInt32.
        /// </summary>
        private void dtGMPackageUse_FormattingRow(object sender, RowLoadEventArgs e) // dtGMPackageUse ให้แถวเป็นสี
        {
            // Select Row
            if (e.Row.RowType == RowType.Record)
            {
                // Filled from the PaidStatus cell of the record being formatted.
                long lPaidStatus = 0;
                // The value is compared only with 0, so any non-zero status counts as paid.
                lPaidStatus = Convert.ToInt32(e.Row.Cells["PaidStatus"].Value);
                // Edit stores the combo index here, so 0 is the first paid-status entry.
                if (lPaidStatus == 0) //  ยังไม่ได้รับเงิน
                {
                    // Change Selected Row back Color
                    GridEXFormatStyle myStyle;
                    // A new style is built for each unpaid row as it is formatted.
                    myStyle = new GridEXFormatStyle();
                    // Yellow marks a package whose money has not yet been received.
                    myStyle.BackColor = System.Drawing.Color.Yellow;

                    // Change Row back Color
                    e.Row.RowStyle = myStyle;

                    // Change Text
                    e.Row.Cells["PaidStatus"].Text = "ยังไม่ได้รับเงิน";
                }
                else
                {
                    // Change Text
                    e.Row.Cells["PaidStatus"].Text = "ได้รับเงินแล้ว";
                }
            }
        }

        /// <summary>
        /// Forwards to btMPackageEditClick.
        /// </summary>
        private void btMPackageEdit_Click(object sender, EventArgs e)
        {
            // All the work happens in btMPackageEditClick, including the one-row check.
            btMPackageEditClick();
        }

        /// <summary>
        /// Works only on exactly one selected row, since the result is written back to a single
        /// table row.
        /// </summary>
        private void btMPackageEditClick()
        {
            // With zero or several rows selected, the warning below is shown instead.
            if (dtGMPackageUse.SelectedItems.Count == 1)
            {
                // Created first, because its PackageDataSet receives the choosable packages below.
                fSellPMTMPackageEdit f = new fSellPMTMPackageEdit();

                // PN of the selected row, used to find the packages that include that product.
                long lPN = 0;
                string sProductName = "";
                string sSN = "";
                DataRow[] result = null;
                DataRow[] result2 = null;
                DataRow newRow = null;
                DataRow currentRow = null;
                long lPMTMPackageID = 0;
                long lMPackageID = 0;
                // Dash-separated list of package IDs collected in the first loop.
                string sMPackageIDs = "";
                string[] sMPackageIDList = null;
                // The selected row's current status, passed to the dialog.
                long lPaidStatus = 0;

                // Every value is read from the same single selected grid position.
                lPN = Convert.ToInt32(dtGMPackageUse.GetRow(dtGMPackageUse.SelectedItems[0].Position).Cells["PN"].Value);
                // Product name shown in the dialog, trimmed of trailing spaces.
                sProductName =
                    Convert.ToString(
                        dtGMPackageUse.GetRow(dtGMPackageUse.SelectedItems[0].Position).Cells["ProductName"].Value).
                        TrimEnd();
                // Serial number shown in the dialog, trimmed the same way.
                sSN =
                    Convert.ToString(dtGMPackageUse.GetRow(dtGMPackageUse.SelectedItems[0].Position).Cells["SN"].Value).
                        TrimEnd();

                // The package now on the row, passed so the dialog can preselect it.
                lPMTMPackageID =
                    Convert.ToInt32(dtGMPackageUse.GetRow(dtGMPackageUse.SelectedItems[0].Position).Cells["PMTMPackageID"].
                                        Value);

                // Collected IDs are joined with "-" and split again below. For example, packages 3
                // and 7 give "3-7".
                sMPackageIDs = "";

                // Must be non-null, since Convert.ToInt32 reads it directly.
                lPaidStatus =
                    Convert.ToInt32(
                        dtGMPackageUse.GetRow(dtGMPackageUse.SelectedItems[0].Position).Cells["PaidStatus"].Value);

                // แพ็คเกจ DISTINCT ที่มี สินค้านี้ ID อะไรบ้าง
                result =
                    PMTMPackageDDataSet.Tables["PMTMPackageD"].DefaultView.ToTable(true, "ID", "PN").Select(
                        "PN = " + lPN,
                        "ID ASC");
                // ToTable(true, "ID", "PN") keeps distinct ID and PN pairs, so a package listing
                // the product twice is offered once. Sorting by ID gives the combo order.
                for (int i = 0; i < result.Length; i++)
                {
                    // Package ID of each distinct match.
                    lMPackageID = Convert.ToInt32(result[i]["ID"]);
                    // Checks that the package is in the currently usable list.
                    result2 = PMTMPackageCanUseDataSet.Tables["PMTMPackage"].Select("ID = " + lMPackageID);
                    // Only packages that are usable now are offered, which also guarantees
                    // result2[0] exists in the second loop.
                    if (result2.Length > 0)
                    {
                        // The separator goes in only before the second and later IDs.
                        if (sMPackageIDs != "")
                        {
                            // For example, after 3 the list reads "3-".
                            sMPackageIDs += "-";
                        }
                        // Appending a long turns it into its decimal text.
                        sMPackageIDs += lMPackageID;
                    }
                }
                // แยก แพ็คเกจ ID ตาม - มาใส่ ComboPackage
                if (sMPackageIDs != "")
                {
                    // Splitting "3-7" gives "3" and "7", which are parsed back into IDs.
                    sMPackageIDList = sMPackageIDs.Split('-');
                    // One combo row is added per collected ID, in ID order.
                    for (int i = 0; i < sMPackageIDList.Length; i++)
                    {
                        // Each part is digits written by the first loop, so the conversion
                        // succeeds.
                        lMPackageID = Convert.ToInt32(sMPackageIDList[i]);
                        // The lookup is repeated to read the name and provider for the display
                        // text.
                        result2 = PMTMPackageCanUseDataSet.Tables["PMTMPackage"].Select("ID = " + lMPackageID);

                        // Uses the schema of the dialog's Package table.
                        newRow = f.PackageDataSet.Tables["Package"].NewRow();
                        newRow["ID"] = lMPackageID;
                        // For example, a package named "Basic" whose provider is "Net" shows as
                        // "Basic [Net]".
                        newRow["Name"] = Convert.ToString(result2[0]["Name"]).TrimEnd() + " [" +
                                         Convert.ToString(result2[0]["MSPName"]).TrimEnd() + "]";
                        // With no usable package sharing this product, the combo gets no rows.
                        f.PackageDataSet.Tables["Package"].Rows.Add(newRow);
                    }
                }

                // Display only. The product itself is not changed by the edit.
                f.lbProductName.Text = sProductName;
                f.lbSN.Text = sSN;
                f.iMode = 1;
                // The current package and paid status are passed in so the dialog opens with them
                // already selected.
                f.m_lPMTMPackageID = lPMTMPackageID; // ใส่ เพื่อ ให้จัด Package ติด
                f.m_lPaidStatus = lPaidStatus; // ใส่ เพื่อ ให้จัด PaidStatus ติด
                // The dialog shares this form's settings object.
                f.myClass = myClass;
                // Only OK writes back. Any other result leaves the row as it was.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // The chosen package ID is looked up again to read its current name, provider
                    // and discount.
                    lMPackageID = Convert.ToInt32(f.cbPackage.SelectedValue);
                    // Fetches the chosen package from the usable list.
                    result2 = PMTMPackageCanUseDataSet.Tables["PMTMPackage"].Select("ID = " + lMPackageID);

                    // The grid row index is used as the table row position. This holds while the
                    // grid stays unsorted (AutomaticSort is off) and the table has no deleted
                    // rows.
                    currentRow =
                        SellPMTMPackageDataSet.Tables["SellPMTMPackage"].Rows[
                            dtGMPackageUse.GetRow(dtGMPackageUse.SelectedItems[0].Position).RowIndex];

                    // The discount is replaced by the chosen package's current discount rather
                    // than kept from the old row.
                    currentRow["Discount"] = Convert.ToDecimal(result2[0]["Discount"]);
                    // The row now points at the chosen package, even if it is the same as before.
                    currentRow["PMTMPackageID"] = lMPackageID;
                    // The name is copied from the package row and trimmed, not taken from the
                    // combo text.
                    currentRow["PMTMPackageName"] = Convert.ToString(result2[0]["Name"]).TrimEnd();
                    // The provider name is refreshed from the same package row.
                    currentRow["PMTMPackageMSPName"] = Convert.ToString(result2[0]["MSPName"]).TrimEnd();
                    // The combo index is stored as the status, so index 0 must stay the not-paid
                    // entry to match the row formatting above.
                    currentRow["PaidStatus"] = f.cbPaidStatus.SelectedIndex;

                    // จัดขนาด ความกว้างของ Column ให้พอดีกับ ตัวอักษร
                    dtGMPackageUse.AutoSizeColumns();

                    // Recomputes the package and grand totals with the new Discount.
                    ShowTotalDiscount(); // แสดง รวมส่วนลด ทั้งหมด  
                }
            }
            else
            {
                // Guards against both zero and several selected rows.
                MessageBox.Show("กรุณาเลือกรายการ แพ็กเกจที่ใช้ในบิลนี้ เพียง 1 รายการก่อนกดปุ่ม Edit !",
                                "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Standard designer dispose pattern. The container is released only on an explicit
        /// dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // On finaliser calls, disposing is false and managed objects are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The Form base class disposes the child controls, including the grids.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. All five grids have AllowEdit off, so their cells are
        /// read-only. Handlers are wired only for Load, the three package buttons, dtGMPackageUse's
        /// FormattingRow and dtGMPackage's SelectionChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtGSellPMT = new Janus.Windows.GridEX.GridEX();
            this.label5 = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.dtGPMT = new Janus.Windows.GridEX.GridEX();
            this.lbPMT = new System.Windows.Forms.Label();
            this.lbTotalDiscountPMT = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPagePMT = new System.Windows.Forms.TabPage();
            this.tabPageMPackage = new System.Windows.Forms.TabPage();
            this.dtGMPackageD = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItemsMPackageD = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.btMPackageEdit = new System.Windows.Forms.Button();
            this.btMPackageDelete = new System.Windows.Forms.Button();
            this.btMPackageAdd = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lbTotalDiscountPMTMPackage = new System.Windows.Forms.Label();
            this.dtGMPackageUse = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItemsMPackageUse = new System.Windows.Forms.Label();
            this.dtGMPackage = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItemsMPackage = new System.Windows.Forms.Label();
            this.lbPMTMPackage = new System.Windows.Forms.Label();
            this.lbGrandTotalDiscount = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSellPMT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGPMT)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPagePMT.SuspendLayout();
            this.tabPageMPackage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGMPackageD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGMPackageUse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGMPackage)).BeginInit();
            this.SuspendLayout();
            // 
            // dtGSellPMT
            // 
            this.dtGSellPMT.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGSellPMT.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGSellPMT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGSellPMT.AutoEdit = true;
            this.dtGSellPMT.AutomaticSort = false;
            this.dtGSellPMT.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSellPMT.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtGSellPMT.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGSellPMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGSellPMT.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGSellPMT.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGSellPMT.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSellPMT.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGSellPMT.GroupByBoxVisible = false;
            this.dtGSellPMT.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGSellPMT.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSellPMT.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGSellPMT.Location = new System.Drawing.Point(6, 28);
            this.dtGSellPMT.Name = "dtGSellPMT";
            this.dtGSellPMT.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGSellPMT.Size = new System.Drawing.Size(973, 202);
            this.dtGSellPMT.TabIndex = 2;
            this.dtGSellPMT.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(6, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(299, 25);
            this.label5.TabIndex = 1;
            this.label5.Text = "Promo&tion Use (โปรโมชั่นที่ใช้ในบิลนี้)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(875, 5);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(104, 23);
            this.lbNumberItems.TabIndex = 0;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems2.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems2.Location = new System.Drawing.Point(875, 233);
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.Size = new System.Drawing.Size(104, 23);
            this.lbNumberItems2.TabIndex = 3;
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGPMT
            // 
            this.dtGPMT.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGPMT.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGPMT.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGPMT.AutoEdit = true;
            this.dtGPMT.AutomaticSort = false;
            this.dtGPMT.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGPMT.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGPMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGPMT.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGPMT.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGPMT.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGPMT.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGPMT.GroupByBoxVisible = false;
            this.dtGPMT.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGPMT.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGPMT.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGPMT.Location = new System.Drawing.Point(6, 256);
            this.dtGPMT.Name = "dtGPMT";
            this.dtGPMT.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGPMT.Size = new System.Drawing.Size(973, 200);
            this.dtGPMT.TabIndex = 5;
            // 
            // lbPMT
            // 
            this.lbPMT.BackColor = System.Drawing.Color.Transparent;
            this.lbPMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPMT.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbPMT.Location = new System.Drawing.Point(6, 231);
            this.lbPMT.Name = "lbPMT";
            this.lbPMT.Size = new System.Drawing.Size(561, 25);
            this.lbPMT.TabIndex = 4;
            this.lbPMT.Text = "&Promotion List (โปรโมชั่นที่ สาขานี้ สามารถใช้ได้ในขณะนี้)";
            this.lbPMT.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbTotalDiscountPMT
            // 
            this.lbTotalDiscountPMT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTotalDiscountPMT.BackColor = System.Drawing.Color.Transparent;
            this.lbTotalDiscountPMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalDiscountPMT.ForeColor = System.Drawing.Color.MediumBlue;
            this.lbTotalDiscountPMT.Location = new System.Drawing.Point(311, 3);
            this.lbTotalDiscountPMT.Name = "lbTotalDiscountPMT";
            this.lbTotalDiscountPMT.Size = new System.Drawing.Size(558, 25);
            this.lbTotalDiscountPMT.TabIndex = 7;
            this.lbTotalDiscountPMT.Text = "Total Promotion Discount (ส่วนลดโปรโมชั่นทั้งหมด) = 0";
            this.lbTotalDiscountPMT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Moccasin;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(894, 502);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(102, 31);
            this.btCancel.TabIndex = 6;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPagePMT);
            this.tabControl1.Controls.Add(this.tabPageMPackage);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabControl1.Location = new System.Drawing.Point(8, 5);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(992, 491);
            this.tabControl1.TabIndex = 8;
            // 
            // tabPagePMT
            // 
            this.tabPagePMT.BackColor = System.Drawing.Color.LightGreen;
            this.tabPagePMT.Controls.Add(this.label5);
            this.tabPagePMT.Controls.Add(this.lbTotalDiscountPMT);
            this.tabPagePMT.Controls.Add(this.dtGSellPMT);
            this.tabPagePMT.Controls.Add(this.lbNumberItems);
            this.tabPagePMT.Controls.Add(this.dtGPMT);
            this.tabPagePMT.Controls.Add(this.lbNumberItems2);
            this.tabPagePMT.Controls.Add(this.lbPMT);
            this.tabPagePMT.Location = new System.Drawing.Point(4, 25);
            this.tabPagePMT.Name = "tabPagePMT";
            this.tabPagePMT.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePMT.Size = new System.Drawing.Size(984, 462);
            this.tabPagePMT.TabIndex = 0;
            this.tabPagePMT.Text = "Promotion";
            // 
            // tabPageMPackage
            // 
            this.tabPageMPackage.BackColor = System.Drawing.Color.Thistle;
            this.tabPageMPackage.Controls.Add(this.dtGMPackageD);
            this.tabPageMPackage.Controls.Add(this.lbNumberItemsMPackageD);
            this.tabPageMPackage.Controls.Add(this.label19);
            this.tabPageMPackage.Controls.Add(this.btMPackageEdit);
            this.tabPageMPackage.Controls.Add(this.btMPackageDelete);
            this.tabPageMPackage.Controls.Add(this.btMPackageAdd);
            this.tabPageMPackage.Controls.Add(this.label1);
            this.tabPageMPackage.Controls.Add(this.lbTotalDiscountPMTMPackage);
            this.tabPageMPackage.Controls.Add(this.dtGMPackageUse);
            this.tabPageMPackage.Controls.Add(this.lbNumberItemsMPackageUse);
            this.tabPageMPackage.Controls.Add(this.dtGMPackage);
            this.tabPageMPackage.Controls.Add(this.lbNumberItemsMPackage);
            this.tabPageMPackage.Controls.Add(this.lbPMTMPackage);
            this.tabPageMPackage.Location = new System.Drawing.Point(4, 25);
            this.tabPageMPackage.Name = "tabPageMPackage";
            this.tabPageMPackage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMPackage.Size = new System.Drawing.Size(984, 462);
            this.tabPageMPackage.TabIndex = 1;
            this.tabPageMPackage.Text = "Mobile Package";
            // 
            // dtGMPackageD
            // 
            this.dtGMPackageD.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGMPackageD.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGMPackageD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGMPackageD.AutoEdit = true;
            this.dtGMPackageD.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGMPackageD.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtGMPackageD.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGMPackageD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGMPackageD.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGMPackageD.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGMPackageD.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGMPackageD.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGMPackageD.GroupByBoxVisible = false;
            this.dtGMPackageD.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGMPackageD.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGMPackageD.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGMPackageD.Location = new System.Drawing.Point(474, 256);
            this.dtGMPackageD.Name = "dtGMPackageD";
            this.dtGMPackageD.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGMPackageD.Size = new System.Drawing.Size(503, 200);
            this.dtGMPackageD.TabIndex = 12;
            this.dtGMPackageD.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // lbNumberItemsMPackageD
            // 
            this.lbNumberItemsMPackageD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItemsMPackageD.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItemsMPackageD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItemsMPackageD.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItemsMPackageD.Location = new System.Drawing.Point(860, 233);
            this.lbNumberItemsMPackageD.Name = "lbNumberItemsMPackageD";
            this.lbNumberItemsMPackageD.Size = new System.Drawing.Size(117, 23);
            this.lbNumberItemsMPackageD.TabIndex = 10;
            this.lbNumberItemsMPackageD.Text = "0 รายการ";
            this.lbNumberItemsMPackageD.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label19.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label19.Location = new System.Drawing.Point(474, 233);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(353, 23);
            this.label19.TabIndex = 11;
            this.label19.Text = "Package Product De&tail (สินค้าที่ร่วมในแพ็กเกจ)";
            this.label19.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btMPackageEdit
            // 
            this.btMPackageEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btMPackageEdit.BackColor = System.Drawing.Color.PaleGreen;
            this.btMPackageEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btMPackageEdit.Image = global::ZenviTra.Properties.Resources.Editsmall;
            this.btMPackageEdit.Location = new System.Drawing.Point(873, 102);
            this.btMPackageEdit.Name = "btMPackageEdit";
            this.btMPackageEdit.Size = new System.Drawing.Size(104, 50);
            this.btMPackageEdit.TabIndex = 5;
            this.btMPackageEdit.Text = "&Edit";
            this.btMPackageEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btMPackageEdit.UseVisualStyleBackColor = false;
            this.btMPackageEdit.Click += new System.EventHandler(this.btMPackageEdit_Click);
            // 
            // btMPackageDelete
            // 
            this.btMPackageDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btMPackageDelete.BackColor = System.Drawing.Color.PaleGreen;
            this.btMPackageDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btMPackageDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btMPackageDelete.Location = new System.Drawing.Point(873, 180);
            this.btMPackageDelete.Name = "btMPackageDelete";
            this.btMPackageDelete.Size = new System.Drawing.Size(104, 50);
            this.btMPackageDelete.TabIndex = 6;
            this.btMPackageDelete.Text = "&Delete";
            this.btMPackageDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btMPackageDelete.UseVisualStyleBackColor = false;
            this.btMPackageDelete.Click += new System.EventHandler(this.btMPackageDelete_Click);
            // 
            // btMPackageAdd
            // 
            this.btMPackageAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btMPackageAdd.BackColor = System.Drawing.Color.PaleGreen;
            this.btMPackageAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btMPackageAdd.Image = global::ZenviTra.Properties.Resources.Add2small;
            this.btMPackageAdd.Location = new System.Drawing.Point(873, 28);
            this.btMPackageAdd.Name = "btMPackageAdd";
            this.btMPackageAdd.Size = new System.Drawing.Size(104, 50);
            this.btMPackageAdd.TabIndex = 4;
            this.btMPackageAdd.Text = "&Add";
            this.btMPackageAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btMPackageAdd.UseVisualStyleBackColor = false;
            this.btMPackageAdd.Click += new System.EventHandler(this.btMPackageAdd_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(4, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(266, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "Package &Use (แพ็กเกจที่ใช้ในบิลนี้)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbTotalDiscountPMTMPackage
            // 
            this.lbTotalDiscountPMTMPackage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTotalDiscountPMTMPackage.BackColor = System.Drawing.Color.Transparent;
            this.lbTotalDiscountPMTMPackage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalDiscountPMTMPackage.ForeColor = System.Drawing.Color.MediumBlue;
            this.lbTotalDiscountPMTMPackage.Location = new System.Drawing.Point(276, 5);
            this.lbTotalDiscountPMTMPackage.Name = "lbTotalDiscountPMTMPackage";
            this.lbTotalDiscountPMTMPackage.Size = new System.Drawing.Size(481, 23);
            this.lbTotalDiscountPMTMPackage.TabIndex = 0;
            this.lbTotalDiscountPMTMPackage.Text = "Total Package Discount (ส่วนลดแพ็กเกจทั้งหมด) = 0";
            this.lbTotalDiscountPMTMPackage.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // dtGMPackageUse
            // 
            this.dtGMPackageUse.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGMPackageUse.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGMPackageUse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGMPackageUse.AutoEdit = true;
            this.dtGMPackageUse.AutomaticSort = false;
            this.dtGMPackageUse.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGMPackageUse.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtGMPackageUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dtGMPackageUse.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGMPackageUse.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGMPackageUse.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGMPackageUse.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGMPackageUse.GroupByBoxVisible = false;
            this.dtGMPackageUse.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGMPackageUse.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGMPackageUse.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGMPackageUse.Location = new System.Drawing.Point(4, 28);
            this.dtGMPackageUse.Name = "dtGMPackageUse";
            this.dtGMPackageUse.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGMPackageUse.Size = new System.Drawing.Size(867, 202);
            this.dtGMPackageUse.TabIndex = 3;
            this.dtGMPackageUse.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.dtGMPackageUse.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGMPackageUse_FormattingRow);
            // 
            // lbNumberItemsMPackageUse
            // 
            this.lbNumberItemsMPackageUse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItemsMPackageUse.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItemsMPackageUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItemsMPackageUse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItemsMPackageUse.Location = new System.Drawing.Point(767, 5);
            this.lbNumberItemsMPackageUse.Name = "lbNumberItemsMPackageUse";
            this.lbNumberItemsMPackageUse.Size = new System.Drawing.Size(104, 23);
            this.lbNumberItemsMPackageUse.TabIndex = 1;
            this.lbNumberItemsMPackageUse.Text = "0 รายการ";
            this.lbNumberItemsMPackageUse.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGMPackage
            // 
            this.dtGMPackage.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGMPackage.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGMPackage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGMPackage.AutoEdit = true;
            this.dtGMPackage.AutomaticSort = false;
            this.dtGMPackage.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGMPackage.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGMPackage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGMPackage.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGMPackage.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGMPackage.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGMPackage.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGMPackage.GroupByBoxVisible = false;
            this.dtGMPackage.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGMPackage.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGMPackage.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGMPackage.Location = new System.Drawing.Point(4, 256);
            this.dtGMPackage.Name = "dtGMPackage";
            this.dtGMPackage.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGMPackage.Size = new System.Drawing.Size(468, 200);
            this.dtGMPackage.TabIndex = 9;
            this.dtGMPackage.SelectionChanged += new System.EventHandler(this.dtGMPackage_SelectionChanged);
            // 
            // lbNumberItemsMPackage
            // 
            this.lbNumberItemsMPackage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItemsMPackage.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItemsMPackage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItemsMPackage.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItemsMPackage.Location = new System.Drawing.Point(368, 231);
            this.lbNumberItemsMPackage.Name = "lbNumberItemsMPackage";
            this.lbNumberItemsMPackage.Size = new System.Drawing.Size(104, 23);
            this.lbNumberItemsMPackage.TabIndex = 7;
            this.lbNumberItemsMPackage.Text = "0 รายการ";
            this.lbNumberItemsMPackage.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbPMTMPackage
            // 
            this.lbPMTMPackage.BackColor = System.Drawing.Color.Transparent;
            this.lbPMTMPackage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPMTMPackage.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbPMTMPackage.Location = new System.Drawing.Point(4, 231);
            this.lbPMTMPackage.Name = "lbPMTMPackage";
            this.lbPMTMPackage.Size = new System.Drawing.Size(358, 25);
            this.lbPMTMPackage.TabIndex = 8;
            this.lbPMTMPackage.Text = "&Package List (แพ็กเกจที่ ใช้ได้ในขณะนี้)";
            this.lbPMTMPackage.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbGrandTotalDiscount
            // 
            this.lbGrandTotalDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbGrandTotalDiscount.BackColor = System.Drawing.Color.Lavender;
            this.lbGrandTotalDiscount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbGrandTotalDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbGrandTotalDiscount.ForeColor = System.Drawing.Color.Red;
            this.lbGrandTotalDiscount.Location = new System.Drawing.Point(8, 502);
            this.lbGrandTotalDiscount.Name = "lbGrandTotalDiscount";
            this.lbGrandTotalDiscount.Size = new System.Drawing.Size(880, 31);
            this.lbGrandTotalDiscount.TabIndex = 9;
            this.lbGrandTotalDiscount.Text = "Total Discount (ส่วนลดทั้งหมด) = 0";
            this.lbGrandTotalDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fSellShowPMT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 542);
            this.Controls.Add(this.lbGrandTotalDiscount);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btCancel);
            this.Name = "fSellShowPMT";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sell Show Promotion";
            this.Load += new System.EventHandler(this.SellShowPMT_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGSellPMT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGPMT)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPagePMT.ResumeLayout(false);
            this.tabPageMPackage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGMPackageD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGMPackageUse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGMPackage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

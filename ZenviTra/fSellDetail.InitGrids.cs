/*
 * Builds the in-memory tables behind ten Janus GridEX grids on this form and sets how each grid
 * displays its table. InitialDataSet creates each DataTable with typed columns and adds it to its
 * own DataSet field. It then binds the matching grid and calls that grid's format, color, hide and
 * caption helpers in a fixed order. Last, it auto-sizes the columns and, for nine of the grids,
 * writes a row count into a label. The helpers reach columns through the grid's RootTable, which
 * only exists after RetrieveStructure, so they must run after binding. The Expire and SellSN grids
 * are bound to schema-only clones of their data sets, and another schema-only clone of the coupon
 * set is kept in SellCouponPrintReportDataSet.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviTra
{
    public partial class fSellDetail : System.Windows.Forms.Form
    {

        /// <summary>
        /// Call this once, before any rows are loaded. Each call adds tables with fixed names to
        /// the same DataSet fields, and adding a second table with an existing name to a DataSet
        /// throws DuplicateNameException. Every section follows the same order: create the table,
        /// add typed columns, bind the grid, retrieve its structure, apply the four helpers,
        /// auto-size, then show the count.
        /// </summary>
        private void InitialDataSet()
        {
            //============================== Product Part =====================================

            DataTable tProduct = new DataTable("Product");
            // The name given to the DataTable is the key that SetDataBinding and every
            // Tables["Product"] lookup in the helpers rely on. Renaming it means changing each of
            // those strings together.
            ProductDataSet.Tables.Add(tProduct);
            // A single scratch variable is reused for every column in every section. Each new
            // DataColumn is created before it is added, so no table shares a column object with
            // another.
            DataColumn myCol;

            myCol = new DataColumn();
            // Types are resolved from their full names with Type.GetType, and the format helpers
            // compare against types resolved the same way. A column declared Int32 here therefore
            // picks up the integer formatting branch.
            myCol.DataType = System.Type.GetType("System.Int32");
            myCol.ColumnName = "Type";
            tProduct.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Int32");
            myCol.ColumnName = "Item";
            tProduct.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Int32");
            myCol.ColumnName = "PN";
            tProduct.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "ProductCode";
            tProduct.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "Barcode";
            tProduct.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "Name";
            tProduct.Columns.Add(myCol);

            myCol = new DataColumn();            
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "ProductColorName";
            tProduct.Columns.Add(myCol);

            myCol = new DataColumn();            
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "ProductSizeName";
            tProduct.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "LineText";
            tProduct.Columns.Add(myCol);

            myCol = new DataColumn();
            // Number is decimal rather than integer, so quantities can hold fractions and are
            // shown with the shared decimal format string instead of N0.
            myCol.DataType = System.Type.GetType("System.Decimal");
            myCol.ColumnName = "Number";
            tProduct.Columns.Add(myCol);


            myCol = new DataColumn();            
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "LUnit";
            tProduct.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Decimal");
            myCol.ColumnName = "PriceBD";
            tProduct.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Decimal");
            myCol.ColumnName = "DiscountCash";
            tProduct.Columns.Add(myCol);

            myCol = new DataColumn();            
            myCol.DataType = System.Type.GetType("System.String");
            // DiscountPString is a string column that is shown in the grid, while the decimal
            // DiscountP below it is hidden by HideGridColumnProduct. The format helper
            // special-cases this string column so it is right-aligned like the numeric columns.
            myCol.ColumnName = "DiscountPString";
            tProduct.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Decimal");
            myCol.ColumnName = "DiscountP";
            tProduct.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Decimal");
            myCol.ColumnName = "Price";
            tProduct.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Decimal");
            myCol.ColumnName = "SumPrice";
            tProduct.Columns.Add(myCol);

            myCol = new DataColumn();            
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "Comment";
            tProduct.Columns.Add(myCol);

            // VatStatus is the only Boolean column. ChangeGridFormatProduct has no branch for
            // Boolean, so this column keeps the grid's default presentation.
            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Boolean");
            myCol.ColumnName = "VatStatus";
            tProduct.Columns.Add(myCol);

            // Binding must come before RetrieveStructure, because the grid builds its columns from
            // the bound table's schema.
            dtGProduct.SetDataBinding(ProductDataSet, "Product");
            // RetrieveStructure creates RootTable.Columns from the table's columns. The helpers
            // that follow index those columns by name, so calling them before this line would find
            // no columns.
            dtGProduct.RetrieveStructure();
            // The format, color, hide and caption steps each touch different column properties.
            // Their order among themselves matters less than running them all after
            // RetrieveStructure.
            ChangeGridFormatProduct();
            SetColumnColorProduct();
            HideGridColumnProduct();
            ChangeColumnCaptionProduct();
            // Auto-sizing runs last, so captions and format strings are already set when widths
            // are computed.
            dtGProduct.AutoSizeColumns();

            // The table was created a few lines above and has no rows yet, so this label always
            // reads 0 followed by the suffix word at this point. Code that adds rows must refresh
            // the label itself.
            lbNumberItems.Text = ((DataTable)ProductDataSet.Tables["Product"]).Rows.Count.ToString() + " รายการ";

            //=============================== Product Set Part =================================

            DataTable tProductSet = new DataTable("ProductSet");
            // ProductSet numbers its rows with SItem and has no Type, price, discount, comment or
            // VAT columns. Its other columns repeat the Product names, so the same caption texts
            // apply.
            ProductSetDataSet.Tables.Add(tProductSet);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Int32");
            myCol.ColumnName = "SItem";
            tProductSet.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Int32");
            myCol.ColumnName = "PN";
            tProductSet.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "ProductCode";
            tProductSet.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "Barcode";
            tProductSet.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "Name";
            tProductSet.Columns.Add(myCol);

            myCol = new DataColumn();            
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "ProductColorName";
            tProductSet.Columns.Add(myCol);

            myCol = new DataColumn();            
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "ProductSizeName";
            tProductSet.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "LineText";
            tProductSet.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Decimal");
            myCol.ColumnName = "Number";
            tProductSet.Columns.Add(myCol);


            myCol = new DataColumn();            
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "LUnit";
            tProductSet.Columns.Add(myCol);

            dtGProductSet.SetDataBinding(ProductSetDataSet, "ProductSet");
            // This grid's helpers are built the same way as the Product ones, and they must also
            // follow RetrieveStructure.
            dtGProductSet.RetrieveStructure();
            ChangeGridFormatProductSet();
            SetColumnColorProductSet();
            HideGridColumnProductSet();
            ChangeColumnCaptionProductSet();
            dtGProductSet.AutoSizeColumns();

            lbNumberItems3.Text = ((DataTable)ProductSetDataSet.Tables["ProductSet"]).Rows.Count.ToString() + " รายการ";

            //============================= Expire Part =======================================

            DataTable tExpire = new DataTable("Expire");
            // Expire rows carry Item, SItem and PN beside the quantity, expiry date and lot
            // number. HideGridColumnExpire hides those three identifiers, so the grid only shows
            // Number, Expire and LotNumber.
            ExpireDataSet.Tables.Add(tExpire);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Int32");
            myCol.ColumnName = "Item";
            tExpire.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Int32");
            myCol.ColumnName = "SItem";
            tExpire.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Int32");
            myCol.ColumnName = "PN";
            tExpire.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Decimal");
            myCol.ColumnName = "Number";
            tExpire.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.DateTime");
            myCol.ColumnName = "Expire";
            tExpire.Columns.Add(myCol);

            myCol = new DataColumn();            
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "LotNumber";
            tExpire.Columns.Add(myCol);

            // Clone copies the schema and none of the rows. It runs after the last Expire column
            // is added so the copy has the same columns. A column added to ExpireDataSet after
            // this line would not appear in ExpireShowDataSet or in the grid.
            ExpireShowDataSet = ExpireDataSet.Clone();
            dtGExpire.SetDataBinding(ExpireShowDataSet, "Expire");            //เพราะว่าต้อง Filter ด้วย Product เลยต้องใส่ Dataset อีกตัวหนึ่ง
            dtGExpire.RetrieveStructure();
            ChangeGridFormatExpire();
            SetColumnColorExpire();
            HideGridColumnExpire();
            ChangeColumnCaptionExpire();
            dtGExpire.AutoSizeColumns();

            // The count is read from the displayed copy, not from ExpireDataSet, so it reflects
            // the rows placed in the grid rather than all stored expiry rows.
            lbNumberItems4.Text = ((DataTable)ExpireShowDataSet.Tables["Expire"]).Rows.Count.ToString() + " รายการ";

            //========================== SellPMT Part ==================
            DataTable tSellPMT = new DataTable("SellPMT");
            // Promotion lines use integer IDs and counts and decimal amounts. The grid formats
            // each group by type, N0 for the integers and the shared decimal format for the
            // amounts.
            SellPMTDataSet.Tables.Add(tSellPMT);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Int32");
            myCol.ColumnName = "PMTID";
            tSellPMT.Columns.Add(myCol);
            
            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "PMTName";
            tSellPMT.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Int32");
            myCol.ColumnName = "PMTCount";
            tSellPMT.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Decimal");
            myCol.ColumnName = "InputPrice";
            tSellPMT.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Decimal");
            myCol.ColumnName = "Discount";
            tSellPMT.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Decimal");
            myCol.ColumnName = "PMTPrice";
            tSellPMT.Columns.Add(myCol);

            dtGSellPMT.SetDataBinding(SellPMTDataSet, "SellPMT");
            dtGSellPMT.RetrieveStructure();
            ChangeGridFormatSellPMT();
            SetColumnColorSellPMT();
            HideGridColumnSellPMT();
            ChangeColumnCaptionSellPMT();
            dtGSellPMT.AutoSizeColumns();

            lbNumberItemsSellPMT.Text = ((DataTable)SellPMTDataSet.Tables["SellPMT"]).Rows.Count.ToString() + " รายการ";

            //========================== SellPMTMPackage Part ==================
            DataTable tSellPMTMPackage = new DataTable("SellPMTMPackage");
            // PMTMPackageID and PN are the integer columns here. The name columns and SN are
            // strings, and Discount is the only decimal column.
            SellPMTMPackageDataSet.Tables.Add(tSellPMTMPackage);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Int32");
            myCol.ColumnName = "PMTMPackageID";
            tSellPMTMPackage.Columns.Add(myCol);
            
            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "PMTMPackageName";
            tSellPMTMPackage.Columns.Add(myCol);

            myCol = new DataColumn();            
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "PMTMPackageMSPName";
            tSellPMTMPackage.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Int32");
            myCol.ColumnName = "PN";
            tSellPMTMPackage.Columns.Add(myCol);
            
            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "ProductName";
            tSellPMTMPackage.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "SN";
            tSellPMTMPackage.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Decimal");
            myCol.ColumnName = "Discount";
            tSellPMTMPackage.Columns.Add(myCol);

            dtGSellPMTMPackage.SetDataBinding(SellPMTMPackageDataSet, "SellPMTMPackage");
            dtGSellPMTMPackage.RetrieveStructure();
            ChangeGridFormatSellPMTMPackage();
            SetColumnColorSellPMTMPackage();
            HideGridColumnSellPMTMPackage();
            ChangeColumnCaptionSellPMTMPackage();
            dtGSellPMTMPackage.AutoSizeColumns();

            lbNumberItemsSellPMTMPackage.Text = ((DataTable)SellPMTMPackageDataSet.Tables["SellPMTMPackage"]).Rows.Count.ToString() + " รายการ";


            //============================== SellCPoint Part =====================================

            DataTable tSellCPoint = new DataTable("SellCPoint");
            // SellCPoint has the same layout as SellPMT up to InputPrice, and ends with a decimal
            // PointReceive in place of the discount and price columns.
            SellCPointDataSet.Tables.Add(tSellCPoint);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Int32");
            myCol.ColumnName = "CPointID";
            tSellCPoint.Columns.Add(myCol);
            
            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "CPointName";
            tSellCPoint.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Int32");
            myCol.ColumnName = "CPointCount";
            tSellCPoint.Columns.Add(myCol);
            
            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Decimal");
            myCol.ColumnName = "InputPrice";
            tSellCPoint.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Decimal");
            myCol.ColumnName = "PointReceive";
            tSellCPoint.Columns.Add(myCol);

            dtGSellCPoint.SetDataBinding(SellCPointDataSet, "SellCPoint");            
            dtGSellCPoint.RetrieveStructure();
            ChangeGridFormatSellCPoint();
            SetColumnColorSellCPoint();
            HideGridColumnSellCPoint();
            ChangeColumnCaptionSellCPoint();
            dtGSellCPoint.AutoSizeColumns();

            lbNumberItemsSellCPoint.Text = ((DataTable)SellCPointDataSet.Tables["SellCPoint"]).Rows.Count.ToString() + " รายการ";

            //============================== SellCoupon Part =====================================

            DataTable tSellCoupon = new DataTable("SellCoupon");
            // Coupon rows hold a decimal Price and DiscountM, an integer NumUse, and a decimal
            // SumDiscountM.
            SellCouponDataSet.Tables.Add(tSellCoupon);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Int32");
            myCol.ColumnName = "CouponID";
            tSellCoupon.Columns.Add(myCol);
            
            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "CouponName";
            tSellCoupon.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Decimal");
            myCol.ColumnName = "Price";
            tSellCoupon.Columns.Add(myCol);
            
            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Int32");
            myCol.ColumnName = "NumUse";
            tSellCoupon.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Decimal");
            myCol.ColumnName = "DiscountM";
            tSellCoupon.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Decimal");
            myCol.ColumnName = "SumDiscountM";
            tSellCoupon.Columns.Add(myCol);

            // This copy takes only the coupon schema with no rows, and no grid is bound to it in
            // this method. It is made after every coupon column is added, so its columns match
            // SellCouponDataSet.
            SellCouponPrintReportDataSet = SellCouponDataSet.Clone();

            dtGSellCoupon.SetDataBinding(SellCouponDataSet, "SellCoupon");
            dtGSellCoupon.RetrieveStructure();
            ChangeGridFormatSellCoupon();
            SetColumnColorSellCoupon();
            HideGridColumnSellCoupon();
            ChangeColumnCaptionSellCoupon();
            dtGSellCoupon.AutoSizeColumns();

            lbNumberItemsSellCoupon.Text = ((DataTable)SellCouponDataSet.Tables["SellCoupon"]).Rows.Count.ToString() + " รายการ";

            //============================= ReceiveDetail Part =======================================

            DataTable tReceiveDetail = new DataTable("ReceiveDetail");
            // ReceiveDetail has two DateTime columns, ReceiveDate and CTime, next to the decimal
            // ReceiveMoney and two strings.
            ReceiveDetailDataSet.Tables.Add(tReceiveDetail);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "ReceiveType";
            tReceiveDetail.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.DateTime");
            myCol.ColumnName = "ReceiveDate";
            tReceiveDetail.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.DateTime");
            myCol.ColumnName = "CTime";
            tReceiveDetail.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Decimal");
            myCol.ColumnName = "ReceiveMoney";
            tReceiveDetail.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "Detail";
            tReceiveDetail.Columns.Add(myCol);

            dtGReceiveDetail.SetDataBinding(ReceiveDetailDataSet, "ReceiveDetail");
            dtGReceiveDetail.RetrieveStructure();
            ChangeGridFormatReceiveDetail();
            SetColumnColorReceiveDetail();
            HideGridColumnReceiveDetail();
            ChangeColumnCaptionReceiveDetail();
            dtGReceiveDetail.AutoSizeColumns();

            lbNumberItemsReceiveDetail.Text = ((DataTable)ReceiveDetailDataSet.Tables["ReceiveDetail"]).Rows.Count.ToString() + " รายการ";
          
            //============================================ SN Part =====================================================

            DataTable tSN = new DataTable("SellSN");
            SellSNDataSet.Tables.Add(tSN);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Int32");
            myCol.ColumnName = "Item";
            tSN.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Int32");
            myCol.ColumnName = "SItem";
            tSN.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Int32");
            myCol.ColumnName = "PN";
            tSN.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "SN";
            tSN.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Int32");
            myCol.ColumnName = "ProductColorID";
            tSN.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "ProductColorName";
            tSN.Columns.Add(myCol);            

            // As with Expire, the grid is bound to a row-less copy of the SellSN schema, taken
            // after all six columns exist. ChangeGridFormatSN reads its columns from this copy.
            SNShowDataSet = SellSNDataSet.Clone();
            dtGSN.SetDataBinding(SNShowDataSet, "SellSN");     //เพราะว่าต้อง Filter ด้วย Product เลยต้องใส่ Dataset อีกตัวหนึ่ง
            dtGSN.RetrieveStructure();
            ChangeGridFormatSN();
            SetColumnColorSN();
            HideGridColumnSN();
            ChangeColumnCaptionSN();
            // Unlike the other sections, no row-count label is written for the SN grid.
            dtGSN.AutoSizeColumns();
          
            //============================================ GateCardCode Part ============================================

            DataTable tGateCardCode = new DataTable("GateCardCode");
            // GateCardCode has one integer column, GateID, and two string columns, so only GateID
            // gets the N0 right-aligned format.
            GateCardCodeDataSet.Tables.Add(tGateCardCode);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.Int32");
            myCol.ColumnName = "GateID";
            tGateCardCode.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "GateName";
            tGateCardCode.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "CardCode";
            tGateCardCode.Columns.Add(myCol);

            dtGGateCardCode.SetDataBinding(GateCardCodeDataSet, "GateCardCode");
            dtGGateCardCode.RetrieveStructure();
            ChangeGridFormatGateCardCode();
            SetColumnColorGateCardCode();
            HideGridColumnGateCardCode();
            ChangeColumnCaptionGateCardCode();
            dtGGateCardCode.AutoSizeColumns();

            // As with the others, the table is new and empty here, so the label starts at 0.
            lbNumberItemsGateCardCode.Text = ((DataTable)GateCardCodeDataSet.Tables["GateCardCode"]).Rows.Count.ToString() + " รายการ";
        }

        /// <summary>
        /// Walks the Product DataTable's columns rather than the grid's. It uses each column's data
        /// type to choose a display format on the grid column with the same name, which exists
        /// because RetrieveStructure copied the names.
        /// </summary>
        private void ChangeGridFormatProduct()
        {
            foreach (DataColumn column in ProductDataSet.Tables["Product"].Columns)
            {
                // Change Format in GridEX True Value
                Type iType = column.DataType;

                // Tested first because DiscountPString is a string and none of the type branches
                // would match it. It gets right alignment only, with no format string, so its text
                // is shown as stored.
                if (column.ColumnName == "DiscountPString")
                {
                    dtGProduct.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (iType == System.Type.GetType("System.Int16") || iType == System.Type.GetType("System.Int32") || iType == System.Type.GetType("System.Int64"))
                {
                    // N0 rounds to whole numbers and adds group separators. For example, 1234
                    // shows as 1,234 under a culture that groups thousands with commas. It covers
                    // the Type, Item and PN columns.
                    dtGProduct.RootTable.Columns[column.ColumnName].FormatString = "N0";
                    dtGProduct.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (iType == System.Type.GetType("System.Decimal"))
                {
                    // Every decimal column, such as Number, PriceBD and SumPrice, takes one format
                    // string from myClass. The number of decimal places is therefore set in one
                    // place, not per column.
                    dtGProduct.RootTable.Columns[column.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGProduct.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (iType == System.Type.GetType("System.DateTime"))
                {
                    dtGProduct.RootTable.Columns[column.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGProduct.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }
        /// <summary>
        /// Colors four money columns: Aquamarine for the two discount columns, Pink for Price and
        /// Yellow for SumPrice. Columns not named here keep the default style.
        /// </summary>
        private void SetColumnColorProduct()
        {
            // Each column gets its own GridEXFormatStyle object, so a later change to one column's
            // style object does not affect the other columns.
            Janus.Windows.GridEX.GridEXFormatStyle DiscountCashStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle DiscountPStringStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle PriceStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle SumPriceStyle = new Janus.Windows.GridEX.GridEXFormatStyle();

            DiscountCashStyle.BackColor = Color.Aquamarine;
            DiscountPStringStyle.BackColor = Color.Aquamarine;
            PriceStyle.BackColor = Color.Pink;
            SumPriceStyle.BackColor = Color.Yellow;

            dtGProduct.RootTable.Columns["DiscountCash"].CellStyle = DiscountCashStyle;
            dtGProduct.RootTable.Columns["DiscountPString"].CellStyle = DiscountPStringStyle;
            dtGProduct.RootTable.Columns["Price"].CellStyle = PriceStyle;
            dtGProduct.RootTable.Columns["SumPrice"].CellStyle = SumPriceStyle;
        }
        /// <summary>
        /// Type, DiscountP and LineText stay in the DataTable and in the binding, so code can still
        /// read them from the rows while users do not see them.
        /// </summary>
        private void HideGridColumnProduct()
        {
            dtGProduct.RootTable.Columns["Type"].Visible = false;
            dtGProduct.RootTable.Columns["DiscountP"].Visible = false;
            dtGProduct.RootTable.Columns["LineText"].Visible = false;

            // When the color-and-size feature flag in myClass is false, both columns are hidden.
            // Otherwise they keep the visibility RetrieveStructure gave them.
            if (myClass.bCanUseProductColorAndSize == false)
            {
                dtGProduct.RootTable.Columns["ProductColorName"].Visible = false;
                dtGProduct.RootTable.Columns["ProductSizeName"].Visible = false;
            }
        }
        /// <summary>
        /// Sets column headers by name, and each name must match a column added in InitialDataSet.
        /// Type and LineText are not given a caption here, so they keep the caption the grid
        /// assigned when RetrieveStructure ran.
        /// </summary>
        private void ChangeColumnCaptionProduct()
        {
            dtGProduct.RootTable.Columns["Item"].Caption = "ลำดับ";
            dtGProduct.RootTable.Columns["PN"].Caption = "ID";
            dtGProduct.RootTable.Columns["Name"].Caption = "ชื่อสินค้า";
            dtGProduct.RootTable.Columns["ProductColorName"].Caption = "สี";
            dtGProduct.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
            dtGProduct.RootTable.Columns["Number"].Caption = "จำนวน";
            dtGProduct.RootTable.Columns["LUnit"].Caption = "หน่วย";
            dtGProduct.RootTable.Columns["PriceBD"].Caption = "ราคา/หน่วย ก่อนลด";
            dtGProduct.RootTable.Columns["DiscountCash"].Caption = "ส่วนลดเงินสด";
            dtGProduct.RootTable.Columns["DiscountPString"].Caption = "ส่วนลด %";
            // DiscountP receives a caption even though HideGridColumnProduct hides it. The caption
            // only shows while the column is visible.
            dtGProduct.RootTable.Columns["DiscountP"].Caption = "ส่วนลด % สุทธิ";
            dtGProduct.RootTable.Columns["Price"].Caption = "ราคา/หน่วย หลังลด";
            dtGProduct.RootTable.Columns["SumPrice"].Caption = "จำนวนเงิน";
            dtGProduct.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
            dtGProduct.RootTable.Columns["Barcode"].Caption = "Barcode หลัก";
            dtGProduct.RootTable.Columns["Comment"].Caption = "Comment (หมายเหตุ)";
            dtGProduct.RootTable.Columns["VatStatus"].Caption = "VAT";
        }

        /// <summary>
        /// Uses the same type-to-format rules as the Product grid. There is no DiscountPString
        /// special case, because ProductSet has no such column.
        /// </summary>
        private void ChangeGridFormatProductSet()
        {
            foreach (DataColumn column in ProductSetDataSet.Tables["ProductSet"].Columns)
            {
                // Change Format in GridEX True Value
                Type iType = column.DataType;

                // SItem and PN are the integer columns in ProductSet, so both get N0 and right
                // alignment.
                if (iType == System.Type.GetType("System.Int16") || iType == System.Type.GetType("System.Int32") || iType == System.Type.GetType("System.Int64"))
                {
                    dtGProductSet.RootTable.Columns[column.ColumnName].FormatString = "N0";
                    dtGProductSet.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (iType == System.Type.GetType("System.Decimal"))
                {
                    // Number is the only decimal column in ProductSet. It uses the same format
                    // string from myClass as the Product grid.
                    dtGProductSet.RootTable.Columns[column.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGProductSet.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (iType == System.Type.GetType("System.DateTime"))
                {
                    dtGProductSet.RootTable.Columns[column.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGProductSet.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Does nothing, so the ProductSet grid keeps default cell colors.
        /// </summary>
        private void SetColumnColorProductSet()
        {
        }
        /// <summary>
        /// Only LineText is always hidden here. Color and size follow the same myClass flag as the
        /// Product grid.
        /// </summary>
        private void HideGridColumnProductSet()
        {
            dtGProductSet.RootTable.Columns["LineText"].Visible = false;

            if (myClass.bCanUseProductColorAndSize == false)
            {
                dtGProductSet.RootTable.Columns["ProductColorName"].Visible = false;
                dtGProductSet.RootTable.Columns["ProductSizeName"].Visible = false;
            }
        }
        /// <summary>
        /// SItem gets the same caption text that Item gets in the Product grid.
        /// </summary>
        private void ChangeColumnCaptionProductSet()
        {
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

        /// <summary>
        /// Reads its columns from SNShowDataSet, the clone the grid is bound to, so the names it
        /// looks up match the grid's columns.
        /// </summary>
        private void ChangeGridFormatSN()
        {
            foreach (DataColumn column in SNShowDataSet.Tables["SellSN"].Columns)
            {
                // Change Format in GridEX True Value
                Type iType = column.DataType;

                // Item, SItem, PN and ProductColorID are the integer columns. All four are hidden
                // later, but they still receive N0 and right alignment.
                if (iType == System.Type.GetType("System.Int16") || iType == System.Type.GetType("System.Int32") || iType == System.Type.GetType("System.Int64"))
                {
                    dtGSN.RootTable.Columns[column.ColumnName].FormatString = "N0";
                    dtGSN.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (iType == System.Type.GetType("System.Decimal"))
                {
                    dtGSN.RootTable.Columns[column.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGSN.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (iType == System.Type.GetType("System.DateTime"))
                {
                    dtGSN.RootTable.Columns[column.ColumnName].FormatString = "dd / MM / yyyy";
                    dtGSN.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }
        private void SetColumnColorSN()
        {
        }
        /// <summary>
        /// Hides the identifier columns Item, SItem, PN and ProductColorID. The grid then shows
        /// only the serial number and the color name, while the rows keep the IDs.
        /// </summary>
        private void HideGridColumnSN()
        {
            dtGSN.RootTable.Columns["Item"].Visible = false;
            dtGSN.RootTable.Columns["SItem"].Visible = false;
            dtGSN.RootTable.Columns["PN"].Visible = false;
            dtGSN.RootTable.Columns["ProductColorID"].Visible = false;
        }
        /// <summary>
        /// Only the two visible columns get captions, and here the captions are in English.
        /// </summary>
        private void ChangeColumnCaptionSN()
        {
            dtGSN.RootTable.Columns["SN"].Caption = "Serial Number";
            dtGSN.RootTable.Columns["ProductColorName"].Caption = "Color";
        }

        /// <summary>
        /// Reads column types from ExpireDataSet, but applies them to dtGExpire, which is bound to
        /// ExpireShowDataSet. This works only while the two share column names, which holds because
        /// the show set is a clone taken after every column was added.
        /// </summary>
        private void ChangeGridFormatExpire()
        {
            // If a column is added to ExpireDataSet after the clone, the grid lookup by that name
            // here would not find a matching grid column.
            foreach (DataColumn column in ExpireDataSet.Tables["Expire"].Columns)
            {
                // Change Format in GridEX True Value
                Type iType = column.DataType;

                if (iType == System.Type.GetType("System.Int16") || iType == System.Type.GetType("System.Int32") || iType == System.Type.GetType("System.Int64"))
                {
                    dtGExpire.RootTable.Columns[column.ColumnName].FormatString = "N0";
                    dtGExpire.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (iType == System.Type.GetType("System.Decimal"))
                {
                    // Number is the only decimal column, and it uses the shared decimal format
                    // string from myClass.
                    dtGExpire.RootTable.Columns[column.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGExpire.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (iType == System.Type.GetType("System.DateTime"))
                {
                    // The Expire column is shown as day / month / year with spaces around the
                    // slashes and no time part, centered in its cell.
                    dtGExpire.RootTable.Columns[column.ColumnName].FormatString = "dd / MM / yyyy";
                    dtGExpire.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }
        private void SetColumnColorExpire()
        {
        }
        /// <summary>
        /// The hidden Item, SItem and PN columns remain in the rows, so code can still read them
        /// from each row.
        /// </summary>
        private void HideGridColumnExpire()
        {
            dtGExpire.RootTable.Columns["Item"].Visible = false;
            dtGExpire.RootTable.Columns["SItem"].Visible = false;
            dtGExpire.RootTable.Columns["PN"].Visible = false;
        }
        /// <summary>
        /// Sets captions for the three visible columns. The Expire and LotNumber captions repeat
        /// their column names.
        /// </summary>
        private void ChangeColumnCaptionExpire()
        {
            dtGExpire.RootTable.Columns["Expire"].Caption = "Expire";
            dtGExpire.RootTable.Columns["LotNumber"].Caption = "LotNumber";
            dtGExpire.RootTable.Columns["Number"].Caption = "จำนวน";
        }

        /// <summary>
        /// SellPMT has integer PMTID and PMTCount columns, which get N0, and decimal InputPrice,
        /// Discount and PMTPrice columns, which get the shared decimal format.
        /// </summary>
        private void ChangeGridFormatSellPMT()
        {
            foreach (DataColumn column in SellPMTDataSet.Tables["SellPMT"].Columns)
            {
                // Change Format in GridEX True Value
                Type iType = column.DataType;

                if (iType == System.Type.GetType("System.Int16") || iType == System.Type.GetType("System.Int32") || iType == System.Type.GetType("System.Int64"))
                {
                    dtGSellPMT.RootTable.Columns[column.ColumnName].FormatString = "N0";
                    dtGSellPMT.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (iType == System.Type.GetType("System.Decimal"))
                {
                    dtGSellPMT.RootTable.Columns[column.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGSellPMT.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (iType == System.Type.GetType("System.DateTime"))
                {
                    dtGSellPMT.RootTable.Columns[column.ColumnName].FormatString = "dd / MM / yyyy";
                    dtGSellPMT.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }
        /// <summary>
        /// Does nothing, so the promotion grid keeps default cell colors.
        /// </summary>
        private void SetColumnColorSellPMT()
        {
        }
        /// <summary>
        /// Hides nothing, so all six SellPMT columns stay visible.
        /// </summary>
        private void HideGridColumnSellPMT()
        {
           
        }
        /// <summary>
        /// Every SellPMT column gets a caption here. Since none are hidden, every header the user
        /// sees comes from this method.
        /// </summary>
        private void ChangeColumnCaptionSellPMT()
        {
            dtGSellPMT.RootTable.Columns["PMTID"].Caption = "ID";
            dtGSellPMT.RootTable.Columns["PMTCount"].Caption = "จำนวนครั้งที่ใช้";
            dtGSellPMT.RootTable.Columns["PMTName"].Caption = "ชื่อโปรโมชั่น";
            dtGSellPMT.RootTable.Columns["InputPrice"].Caption = "ราคาก่อนโปรโมชั่น";
            dtGSellPMT.RootTable.Columns["Discount"].Caption = "ส่วนลดโปรโมชั่น";
            dtGSellPMT.RootTable.Columns["PMTPrice"].Caption = "ราคาหลังลดโปรโมชั่น";
        }
    }
}

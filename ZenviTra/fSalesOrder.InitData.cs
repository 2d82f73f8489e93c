/*
 * Sets up the sales-order form's in-memory tables and the product grids. GetAccessLevel reads
 * seventeen permission flags from myClass into form fields. InitialDataSet builds the empty
 * schemas of seven DataTables and puts each one in its own DataSet field. BindingToGrid binds the
 * Product and ProductSet tables to their GridEX grids, then formats, colors, hides and captions
 * the columns of each. The Product steps find grid columns by the exact names that InitialDataSet
 * creates, and HideGridColumnProduct reads two of the permission flags, so GetAccessLevel and
 * InitialDataSet need to run before BindingToGrid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace ZenviTra
{
    public partial class fSalesOrder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills each m_bCan field with the bool that myClass.GetAccessLevelAllow returns for one
        /// permission key, making one call per flag. The keys are literal strings, so a misspelt
        /// key still compiles, and myClass decides what comes back for it. HideGridColumnProduct
        /// reads m_bCanViewProductLastBuyPrice and m_bCanViewNumStock. If this method has not run
        /// before binding, those grid columns are decided from whatever the two fields held before.
        /// </summary>
        public void GetAccessLevel()
        {
            // Where a field's name and its key differ, the key is the string myClass matches. Both
            // price-viewing flags, here and for the last buy price, use keys that begin with
            // Report.
            m_bCanViewProductLastSellPrice = myClass.GetAccessLevelAllow("ReportProductLastSellPrice");
            // UseProductPrice2 through UseProductPrice5 fill four separate flags. No flag is read
            // for a price numbered 1.
            m_bCanUseProductPrice2 = myClass.GetAccessLevelAllow("UseProductPrice2");
            m_bCanUseProductPrice3 = myClass.GetAccessLevelAllow("UseProductPrice3");
            m_bCanUseProductPrice4 = myClass.GetAccessLevelAllow("UseProductPrice4");
            m_bCanUseProductPrice5 = myClass.GetAccessLevelAllow("UseProductPrice5");
            m_bCanSellLowerThanMinPrice = myClass.GetAccessLevelAllow("SellLowerThanMinPrice");
            m_bCanEditSellPrice = myClass.GetAccessLevelAllow("EditSellPrice");
            m_bCanChangeSalesOrderDate = myClass.GetAccessLevelAllow("ChangeSalesOrderDate");
            m_bCanEditSellEndDiscount = myClass.GetAccessLevelAllow("EditSellEndDiscount");
            m_bCanEditSellServiceCharge = myClass.GetAccessLevelAllow("EditSellServiceCharge");
            m_bCanSellWithoutOpenWorkingTime = myClass.GetAccessLevelAllow("SellWithoutOpenWorkingTime");
            m_bCanViewProductLastBuyPrice = myClass.GetAccessLevelAllow("ReportProductLastBuyPrice");
            m_bCanUseEditButton = myClass.GetAccessLevelAllow("SellUseEditButton");
            m_bCanUseDeleteButton = myClass.GetAccessLevelAllow("SellUseDeleteButton");
            m_bCanChangeProductUnit = myClass.GetAccessLevelAllow("SellChangeUnit");
            m_bCanEditLanguage = myClass.GetAccessLevelAllow("EditLanguage");
            // This key already carries the Can prefix, unlike the other keys, so it must be passed
            // exactly as written.
            m_bCanViewNumStock = myClass.GetAccessLevelAllow("CanViewNumStock");
        }
        /// <summary>
        /// Builds seven empty DataTables with typed columns and adds each to its own DataSet field.
        /// No primary keys, relations, defaults or rows are set here, so any row added later gets
        /// values only from the code that adds it. Each table joins its DataSet before its columns
        /// are added, which works because a DataTable's columns can still change once it is in a
        /// set. A second call on the same form would throw DuplicateNameException, because each
        /// DataSet would already hold a table with that name.
        /// </summary>
        private void InitialDataSet()
        {
            //SalesOrderD
            System.Data.DataTable SalesOrderDTable = new System.Data.DataTable("SalesOrderD");
            // Tables are found later by the name given to the constructor, as the
            // Tables["Product"] lookups in BindingToGrid show. Renaming a table here means
            // changing every string lookup of it.
            SalesOrderDDataSet.Tables.Add(SalesOrderDTable);
            // newColumn1 is reused for every column in this method. Each block must begin with a
            // new DataColumn, because adding an instance that already belongs to a table throws
            // ArgumentException.
            System.Data.DataColumn newColumn1 = new System.Data.DataColumn();
            // Type.GetType with a bare name such as System.Int32 resolves because the type lives
            // in the core library. A type from another assembly would need an assembly-qualified
            // name, or GetType returns null.
            newColumn1.DataType = System.Type.GetType("System.Int32");
            newColumn1.ColumnName = "Type";
            SalesOrderDTable.Columns.Add(newColumn1);
			// Type, Item and NewItemPosition also open the Product table, in the same order and
			// with the same Int32 type.
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Int32");
			newColumn1.ColumnName = "Item";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Int32");
			newColumn1.ColumnName = "NewItemPosition";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Int32");
			newColumn1.ColumnName = "SItem";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.String");
			newColumn1.ColumnName = "LineText";
			// A new DataColumn already has AllowDBNull set to true, so every column in these
			// tables accepts DBNull. This line states it only for LineText.
			newColumn1.AllowDBNull = true;
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Int32");
			newColumn1.ColumnName = "PN";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.String");
			newColumn1.ColumnName = "ProductCode";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.String");
			newColumn1.ColumnName = "Barcode";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.String");
			newColumn1.ColumnName = "Name";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.String");
			newColumn1.ColumnName = "ProductColorName";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.String");
			newColumn1.ColumnName = "ProductSizeName";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			// Quantities and money use Decimal, which keeps base-ten fractions exact. For example,
			// 0.1 + 0.2 stays 0.3 instead of picking up the binary rounding error a double would
			// show.
			newColumn1.DataType = System.Type.GetType("System.Decimal");
			newColumn1.ColumnName = "Number";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.String");
			newColumn1.ColumnName = "LUnit";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Decimal");
			newColumn1.ColumnName = "NumSPerLUnit";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Decimal");
			newColumn1.ColumnName = "PriceBD";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Decimal");
			newColumn1.ColumnName = "DiscountCash";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.String");
			// DiscountPString is a String column placed between two Decimal columns, DiscountCash
			// and DiscountP, so code that reads it as a number must parse it.
			newColumn1.ColumnName = "DiscountPString";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Decimal");
			newColumn1.ColumnName = "DiscountP";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Decimal");
			newColumn1.ColumnName = "Price";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Decimal");
			newColumn1.ColumnName = "SumPrice";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.String");
			newColumn1.ColumnName = "Comment";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Decimal");
			newColumn1.ColumnName = "SellPrice";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			// Boolean columns can hold true, false or DBNull. Code that reads AllowDecimal,
			// ActiveMin, CanCollectPoint or VatStatus must handle DBNull when a row leaves the
			// value unset.
			newColumn1.DataType = System.Type.GetType("System.Boolean");
			newColumn1.ColumnName = "AllowDecimal";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Decimal");
			newColumn1.ColumnName = "NumStock";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Boolean");
			newColumn1.ColumnName = "ActiveMin";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Decimal");
			newColumn1.ColumnName = "MinNumber";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Boolean");
			newColumn1.ColumnName = "CanCollectPoint";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Decimal");
			newColumn1.ColumnName = "PointPerSUnit";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Int32");
			newColumn1.ColumnName = "ProductGroupID";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Int32");
			newColumn1.ColumnName = "BrandID";
			SalesOrderDTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Boolean");
            newColumn1.ColumnName = "VatStatus";
            SalesOrderDTable.Columns.Add(newColumn1);
            // NumRemain, NumRemainTemp and NumUse form a Decimal trio. CPNumRemain,
            // CPNumRemainTemp and CPNumUse repeat it with a CP prefix further down this table.
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "NumRemain";
            SalesOrderDTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "NumRemainTemp";
            SalesOrderDTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "NumUse";
            SalesOrderDTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "DiscountRow";
            SalesOrderDTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "PriceAfterDiscountBill";
            SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Decimal");
			newColumn1.ColumnName = "CPNumRemain";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Decimal");
			newColumn1.ColumnName = "CPNumRemainTemp";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Decimal");
			newColumn1.ColumnName = "CPNumUse";
			SalesOrderDTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Int32");
			newColumn1.ColumnName = "PSN";
			// PSN is the last SalesOrderD column. The column order here is the order of
			// DataRow.ItemArray, so any code that reads or fills rows by position depends on it.
			SalesOrderDTable.Columns.Add(newColumn1);
            //SalesOrderPMT
            System.Data.DataTable SalesOrderPMTTable = new System.Data.DataTable("SalesOrderPMT");
            // SalesOrderPMT sits in a different DataSet from SalesOrderD, so no DataRelation can
            // link the two tables.
            SalesOrderPMTDataSet.Tables.Add(SalesOrderPMTTable);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Int32");
            newColumn1.ColumnName = "PMTID";
            SalesOrderPMTTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Int32");
            newColumn1.ColumnName = "Priority";
            SalesOrderPMTTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.String");
            newColumn1.ColumnName = "PMTName";
            SalesOrderPMTTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Int32");
            newColumn1.ColumnName = "PMTCount";
            SalesOrderPMTTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "InputPrice";
            SalesOrderPMTTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "Discount";
            SalesOrderPMTTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "PMTPrice";
            SalesOrderPMTTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.String");
			newColumn1.ColumnName = "Detail";
			SalesOrderPMTTable.Columns.Add(newColumn1);
			// SalesOrderCPoint follows the layout of SalesOrderPMT: an Int32 id, Priority, a name,
			// an Int32 count and InputPrice. It then has PointReceive where SalesOrderPMT has
			// Discount and PMTPrice, and it ends with a Detail string.
			System.Data.DataTable SalesOrderCPointTable = new System.Data.DataTable("SalesOrderCPoint");
			SalesOrderCPointDataSet.Tables.Add(SalesOrderCPointTable);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Int32");
			newColumn1.ColumnName = "CPointID";
			SalesOrderCPointTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Int32");
			newColumn1.ColumnName = "Priority";
			SalesOrderCPointTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.String");
			newColumn1.ColumnName = "CPointName";
			SalesOrderCPointTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Int32");
			newColumn1.ColumnName = "CPointCount";
			SalesOrderCPointTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Decimal");
			newColumn1.ColumnName = "InputPrice";
			SalesOrderCPointTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Decimal");
			newColumn1.ColumnName = "PointReceive";
			SalesOrderCPointTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.String");
			newColumn1.ColumnName = "Detail";
			SalesOrderCPointTable.Columns.Add(newColumn1);
            //SalesOrderTemp
            System.Data.DataTable SalesOrderTempTable = new System.Data.DataTable("SalesOrderTemp");
            // SalesOrderTemp has eight columns, three of them Decimal quantities named NumberNS,
            // NumberS and Number. It has none of the code, barcode or discount columns.
            SalesOrderTempDataSet.Tables.Add(SalesOrderTempTable);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Int32");
            newColumn1.ColumnName = "PN";
            SalesOrderTempTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.String");
            newColumn1.ColumnName = "Name";
            SalesOrderTempTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "NumberNS";
            SalesOrderTempTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "NumberS";
            SalesOrderTempTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "Number";
            SalesOrderTempTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "Price";
            SalesOrderTempTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "NumStock";
            SalesOrderTempTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Boolean");
            newColumn1.ColumnName = "VatStatus";
            SalesOrderTempTable.Columns.Add(newColumn1);
            //Product
            System.Data.DataTable ProductTable = new System.Data.DataTable("Product");
            // Product is the table bound to dtGProduct. ChangeGridFormatProduct,
            // SetColumnColorProduct and HideGridColumnProduct find its columns by name, so every
            // name they use must exist here or their lookups fail at run time.
            ProductDataSet.Tables.Add(ProductTable);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Int32");
            newColumn1.ColumnName = "Type";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Int32");
            newColumn1.ColumnName = "Item";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Int32");
            newColumn1.ColumnName = "NewItemPosition";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Int32");
            newColumn1.ColumnName = "PN";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.String");
            newColumn1.ColumnName = "ProductCode";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.String");
            newColumn1.ColumnName = "Barcode";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.String");
            newColumn1.ColumnName = "Name";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.String");
            newColumn1.ColumnName = "ProductColorName";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.String");
            newColumn1.ColumnName = "ProductSizeName";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "Number";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.String");
            newColumn1.ColumnName = "LUnit";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "NumSPerLUnit";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "PriceBD";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "DiscountCash";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.String");
            newColumn1.ColumnName = "DiscountPString";
            ProductTable.Columns.Add(newColumn1);
            // In the Product grid, HideGridColumnProduct hides this numeric DiscountP column,
            // while ChangeGridFormatProduct right-aligns the text column DiscountPString and
            // leaves it visible.
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "DiscountP";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "Price";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "SumPrice";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.String");
            newColumn1.ColumnName = "Comment";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "SellPrice";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Boolean");
            newColumn1.ColumnName = "AllowDecimal";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "NumStock";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            // LastBuyPriceBV and LastBuyPriceAV are hidden together unless the user holds the
            // ReportProductLastBuyPrice permission and iSellShowLastBuyPrice is not 0.
            // SetColumnColorProduct shades both of them Gainsboro.
            newColumn1.ColumnName = "LastBuyPriceBV";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "LastBuyPriceAV";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Boolean");
            newColumn1.ColumnName = "ActiveMin";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "MinNumber";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Boolean");
            newColumn1.ColumnName = "CanCollectPoint";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "PointPerSUnit";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Boolean");
            newColumn1.ColumnName = "VatStatus";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            // Price1 to Price5, MinPrice and NumPrice2 to NumPrice5 are always hidden in the grid.
            // The numbers 2 to 5 match those of the UseProductPrice keys read in GetAccessLevel.
            newColumn1.ColumnName = "Price1";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "Price2";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "Price3";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "Price4";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "Price5";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "MinPrice";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "NumPrice2";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "NumPrice3";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "NumPrice4";
            ProductTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "NumPrice5";
            ProductTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Int32");
			// HideGridColumnProduct does not hide VolumeID, so it stays on screen and, as an
			// Int32, is formatted N0. CustomerPrice, the last column, is hidden.
			newColumn1.ColumnName = "VolumeID";
			ProductTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Decimal");
			newColumn1.ColumnName = "CustomerPrice";
			ProductTable.Columns.Add(newColumn1);
            //ProductSet
            System.Data.DataTable ProductSetTable = new System.Data.DataTable("ProductSet");
            // ProductSet is bound to dtGProductSet and begins with SItem instead of the Type, Item
            // and NewItemPosition trio. It has SellPrice but no Price, SumPrice or discount
            // columns.
            ProductSetDataSet.Tables.Add(ProductSetTable);
            newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Int32");
			newColumn1.ColumnName = "SItem";
			ProductSetTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Int32");
            newColumn1.ColumnName = "PN";
            ProductSetTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.String");
            newColumn1.ColumnName = "ProductCode";
            ProductSetTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.String");
            newColumn1.ColumnName = "Barcode";
            ProductSetTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.String");
            newColumn1.ColumnName = "Name";
            ProductSetTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.String");
			newColumn1.ColumnName = "ProductColorName";
			ProductSetTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.String");
			newColumn1.ColumnName = "ProductSizeName";
			ProductSetTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Decimal");
			newColumn1.ColumnName = "Number";
			ProductSetTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.String");
			newColumn1.ColumnName = "LUnit";
			ProductSetTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Decimal");
			newColumn1.ColumnName = "NumSPerLUnit";
			ProductSetTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Decimal");
			newColumn1.ColumnName = "SellPrice";
			ProductSetTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Boolean");
			newColumn1.ColumnName = "AllowDecimal";
			ProductSetTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Decimal");
			newColumn1.ColumnName = "NumStock";
			ProductSetTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Boolean");
			newColumn1.ColumnName = "ActiveMin";
			ProductSetTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Decimal");
			newColumn1.ColumnName = "MinNumber";
			ProductSetTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Boolean");
			newColumn1.ColumnName = "CanCollectPoint";
			ProductSetTable.Columns.Add(newColumn1);
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Decimal");
			newColumn1.ColumnName = "PointPerSUnit";
			ProductSetTable.Columns.Add(newColumn1);
            //SalesOrderDPMTTemp
            System.Data.DataTable SalesOrderDPMTTable = new System.Data.DataTable("SalesOrderDPMTTemp");
            // The table is named SalesOrderDPMTTemp while its local variable is
            // SalesOrderDPMTTable. Lookups through Tables must use the table name.
            SalesOrderDPMTTempDataSet.Tables.Add(SalesOrderDPMTTable);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Int32");
            newColumn1.ColumnName = "Item";
            SalesOrderDPMTTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Int32");
            newColumn1.ColumnName = "Part";
            SalesOrderDPMTTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "InputPrice";
            SalesOrderDPMTTable.Columns.Add(newColumn1);
            newColumn1 = new System.Data.DataColumn();
            newColumn1.DataType = System.Type.GetType("System.Decimal");
            newColumn1.ColumnName = "Discount";
            SalesOrderDPMTTable.Columns.Add(newColumn1);
			// PMTDDiscount is the fifth and last column. InputPrice and Discount before it match
			// the names and Decimal type of columns in SalesOrderPMT.
			newColumn1 = new System.Data.DataColumn();
			newColumn1.DataType = System.Type.GetType("System.Decimal");
			newColumn1.ColumnName = "PMTDDiscount";
			SalesOrderDPMTTable.Columns.Add(newColumn1);
        }
        /// <summary>
        /// Binds the Product and ProductSet tables to their grids and styles each with the same
        /// steps. RetrieveStructure builds the grid's columns from the bound table's schema. It
        /// must follow SetDataBinding and come before the format, color, hide and caption steps,
        /// because all of them find RootTable.Columns by name. AutoSizeColumns runs last, so widths
        /// are computed once captions and visibility are settled.
        /// </summary>
        private void BindingToGrid()
        {
            //Product
            dtGProduct.SetDataBinding(ProductDataSet, "Product");
            dtGProduct.RetrieveStructure();
            // Formatting sets FormatString and TextAlignment while coloring sets CellStyle. These
            // are separate properties, so the two steps do not overwrite each other, but both need
            // the columns RetrieveStructure created.
            ChangeGridFormatProduct();
            SetColumnColorProduct();
            HideGridColumnProduct();
            ChangeColumnCaptionProduct();
            dtGProduct.AutoSizeColumns();
            // The label shows the row count at bind time followed by a fixed suffix. It does not
            // follow later changes to the table, and Rows.Count also counts rows marked Deleted
            // that have not yet been accepted.
            lbNumberItems.Text = ProductDataSet.Tables["Product"].Rows.Count.ToString() + " รายการ";  

            //ProductSet
            dtGProductSet.SetDataBinding(ProductSetDataSet, "ProductSet");
            // The ProductSet grid goes through the same sequence using its own methods.
            dtGProductSet.RetrieveStructure();
            ChangeGridFormatProductSet();
			SetColumnColorProductSet();
            HideGridColumnProductSet();
            ChangeColumnCaptionProductSet();
            dtGProductSet.AutoSizeColumns();
            // This assignment replaces the text set during the Product step, so after
            // BindingToGrid the label shows the ProductSet count. For example, with 12 product
            // rows and 3 set rows, it ends showing 3 followed by the suffix.
            lbNumberItems.Text = ProductSetDataSet.Tables["ProductSet"].Rows.Count.ToString() + " รายการ";
        }
        /// <summary>
        /// Walks every column of the Product DataTable and sets the display format and alignment of
        /// the grid column with the same name, chosen by the column's .NET type. String and Boolean
        /// columns other than DiscountPString match no branch and keep the grid's defaults. Because
        /// the grid is indexed by DataTable column names, this relies on RetrieveStructure having
        /// created a grid column for each one.
        /// </summary>
        private void ChangeGridFormatProduct()
        {
            System.Type DataType;
            foreach (System.Data.DataColumn col in ProductDataSet.Tables["Product"].Columns)
            {
                DataType = col.DataType;
                // DiscountPString is tested by name before any type test. As a String column it
                // would otherwise match no branch and keep default alignment instead of lining up
                // right with the numbers.
                if (col.ColumnName == "DiscountPString")
                {
                    dtGProduct.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (DataType == System.Type.GetType("System.Int16") || DataType == System.Type.GetType("System.Int32") || DataType == System.Type.GetType("System.Int64"))
                {
                    // All three integer widths are tested, so a column later retyped to Int16 or
                    // Int64 still gets N0. N0 groups thousands and shows no decimals, so 12345
                    // displays as 12,345 under a culture that groups with commas.
                    dtGProduct.RootTable.Columns[col.ColumnName].FormatString = "N0";
                    dtGProduct.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (DataType == System.Type.GetType("System.Decimal"))
                {
                    // The decimal pattern is whatever myClass returns, fetched again for each
                    // Decimal column. For example, if it returns N2, 1234.5 displays as 1,234.50.
                    dtGProduct.RootTable.Columns[col.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGProduct.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (DataType == System.Type.GetType("System.DateTime"))
                {
                    // Dates would show a two-digit day, the full month name, a four-digit year and
                    // 24-hour time in parentheses, centered in the cell.
                    dtGProduct.RootTable.Columns[col.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGProduct.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }
        /// <summary>
        /// Gives seven Product columns a background color, each through its own GridEXFormatStyle
        /// object. This holds even where two columns share a color: Aquamarine for the two discount
        /// columns, Gainsboro for the two last-buy-price columns. Changing one style object later
        /// therefore affects only its own column. Every call creates fresh style objects and
        /// replaces the ones already assigned.
        /// </summary>
        private void SetColumnColorProduct()
		{
			Janus.Windows.GridEX.GridEXFormatStyle GEFS1 = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle GEFS7 = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle GEFS2 = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle GEFS3 = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle GEFS4 = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle GEFS5 = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle GEFS6 = new Janus.Windows.GridEX.GridEXFormatStyle();
			GEFS1.BackColor = Color.Aquamarine;
			GEFS7.BackColor = Color.Aquamarine;
            GEFS2.BackColor = Color.Pink;
            GEFS3.BackColor = Color.Yellow;
            GEFS4.BackColor = Color.Gainsboro;
            GEFS5.BackColor = Color.Gainsboro;
            GEFS6.BackColor = Color.LightGreen;
            // Each name must exist in the Product schema. A style is assigned even to a column
            // that HideGridColumnProduct later hides, so the column keeps its color if it is ever
            // shown.
            dtGProduct.RootTable.Columns["DiscountCash"].CellStyle = GEFS1;
            dtGProduct.RootTable.Columns["DiscountPString"].CellStyle = GEFS7;
			dtGProduct.RootTable.Columns["Price"].CellStyle = GEFS2;
			dtGProduct.RootTable.Columns["SumPrice"].CellStyle = GEFS3;
			dtGProduct.RootTable.Columns["LastBuyPriceBV"].CellStyle = GEFS4;
			dtGProduct.RootTable.Columns["LastBuyPriceAV"].CellStyle = GEFS5;
            // NumStock is shaded LightGreen here, but HideGridColumnProduct decides separately
            // whether it is visible at all.
            dtGProduct.RootTable.Columns["NumStock"].CellStyle = GEFS6;
		}
		/// <summary>
		/// Hides Product grid columns according to fixed rules, form settings and the permission
		/// flags. Every column except NumStock is only ever set to hidden. If this runs again after
		/// a setting changes, a column hidden earlier stays hidden, while NumStock is set to shown
		/// or hidden each time.
		/// </summary>
		private void HideGridColumnProduct()
        {
            dtGProduct.RootTable.Columns["Type"].Visible = false;
            dtGProduct.RootTable.Columns["NewItemPosition"].Visible = false;
            dtGProduct.RootTable.Columns["NumSPerLUnit"].Visible = false;
            dtGProduct.RootTable.Columns["SellPrice"].Visible = false;
            // Both conditions are needed. With iSellShowNumStock equal to 1 but m_bCanViewNumStock
            // false, the else branch hides the column. Any value of iSellShowNumStock other than
            // 1, such as 2, also hides it.
            if (iSellShowNumStock == 1 && m_bCanViewNumStock == true)
            {
                dtGProduct.RootTable.Columns["NumStock"].Visible = true;
            }
            else
            {
                dtGProduct.RootTable.Columns["NumStock"].Visible = false;
            }
            dtGProduct.RootTable.Columns["DiscountP"].Visible = false;
            // Only the value 0 hides DiscountCash. Any other value leaves its visibility as
            // RetrieveStructure set it, and this setting does not touch DiscountPString.
            if (iSellEnableDiscountCash == 0)
            {
                dtGProduct.RootTable.Columns["DiscountCash"].Visible = false;
            }
            // A missing permission or an iSellShowLastBuyPrice of 0 hides both last-buy-price
            // columns together. This code never hides one of them without the other.
            if (m_bCanViewProductLastBuyPrice == false || iSellShowLastBuyPrice == 0)
            {
                dtGProduct.RootTable.Columns["LastBuyPriceBV"].Visible = false;
                dtGProduct.RootTable.Columns["LastBuyPriceAV"].Visible = false;
            }
            // These columns and the price columns after them are hidden whatever the settings and
            // permissions are.
            dtGProduct.RootTable.Columns["ActiveMin"].Visible = false;
            dtGProduct.RootTable.Columns["MinNumber"].Visible = false;
            dtGProduct.RootTable.Columns["CanCollectPoint"].Visible = false;
            dtGProduct.RootTable.Columns["PointPerSUnit"].Visible = false;
            dtGProduct.RootTable.Columns["Price1"].Visible = false;
            dtGProduct.RootTable.Columns["Price2"].Visible = false;
            dtGProduct.RootTable.Columns["Price3"].Visible = false;
			dtGProduct.RootTable.Columns["Price4"].Visible = false;
			dtGProduct.RootTable.Columns["Price5"].Visible = false;
			dtGProduct.RootTable.Columns["MinPrice"].Visible = false;
			dtGProduct.RootTable.Columns["NumPrice2"].Visible = false;
			dtGProduct.RootTable.Columns["NumPrice3"].Visible = false;
			dtGProduct.RootTable.Columns["NumPrice4"].Visible = false;
			dtGProduct.RootTable.Columns["NumPrice5"].Visible = false;
			dtGProduct.RootTable.Columns["CustomerPrice"].Visible = false;
            // The color and size name columns are hidden when myClass.bCanUseProductColorAndSize
            // is false. When it is true, their visibility is left as RetrieveStructure set it.
            if (myClass.bCanUseProductColorAndSize == false)
            {
                dtGProduct.RootTable.Columns["ProductColorName"].Visible = false;
                dtGProduct.RootTable.Columns["ProductSizeName"].Visible = false;
            }
        }
    }
}

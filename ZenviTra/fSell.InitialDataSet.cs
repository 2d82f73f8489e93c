/*
 * Creates the empty in-memory table layouts the form works with. One method builds sixteen named
 * DataTables, gives each a fixed list of typed columns and adds it to its own DataSet member of
 * the form. It then takes structure-only copies of two of those DataSets. No rows, primary keys,
 * constraints, relations, default values or computed columns are defined, so every table starts
 * empty and every column accepts DBNull. Each DataSet member must already hold an instance before
 * the method runs, and the method can run only once per instance, because a DataSet rejects a
 * second table of the same name.
 */
using System;
using System.Drawing.Drawing2D;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    public partial class fSell : System.Windows.Forms.Form
    {
        #region ======================================== Initial DataSet ========================================

        /// <summary>
        /// Runs straight through with no branches. For each table it creates the DataTable, adds it
        /// to its DataSet, then appends columns one by one, so each table's column order is exactly
        /// the order of the Add calls. Nothing is returned; the result is the changed DataSets. If
        /// one step throws, such as a null DataSet member or a DuplicateNameException from a
        /// DataSet that already holds a table of that name, the method stops partway. Tables added
        /// before that point stay in place and later ones are never created.
        /// </summary>
        private void InitialDataSet()
        {
            #region SellD Initial
            // SellD is the widest table in this method, with 45 columns. It has no primary key, so
            // nothing stops two rows from sharing the same Item, SItem or PN; any uniqueness has
            // to be kept by whatever adds the rows.
            System.Data.DataTable ltb = new DataTable("SellD");
            // The table can be added before its columns exist. Tables.Add stores this same
            // DataTable object, so columns added through ltb below are the ones later seen through
            // SellDDataSet.Tables["SellD"].
            SellDDataSet.Tables.Add(ltb);
            // One variable serves every column, but each block assigns a new DataColumn before
            // setting it. That is required because a DataColumn can belong to only one table, and
            // re-adding the same object makes Columns.Add throw.
            System.Data.DataColumn lcol;

            lcol = new System.Data.DataColumn();
            // Type.GetType with a full core type name resolves to the same Type as typeof(int). A
            // new row leaves this column, like every other here, as DBNull until it is written.
            // For example, on a row where only PN was set, (int)row["Type"] throws
            // InvalidCastException while row.IsNull("Type") returns true.
            lcol.DataType = System.Type.GetType("System.Int32");
            lcol.ColumnName = "Type";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Int32");
            // Item, NewItemPosition and SItem are Int32 here and in every other table below that
            // declares them. Their values can therefore be compared or copied between tables by
            // name without any type conversion.
            lcol.ColumnName = "Item";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Int32");
            lcol.ColumnName = "NewItemPosition";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Int32");
            lcol.ColumnName = "SItem";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.String");
            lcol.ColumnName = "LineText";
            // Setting AllowDBNull to true matches the DataColumn default, which every other column
            // in this method keeps. LineText is therefore no more nullable than its neighbours; it
            // is only the one column that states it.
            lcol.AllowDBNull = true;
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Int32");
            // PN is Int32 in all nine tables that declare it, but its position varies. In SellD it
            // sits at index 5 because LineText comes before it, while in Product, SellSN and
            // Expire it sits at index 3. Code that reads columns by name keeps working across
            // these tables; code that reads by index or ItemArray does not.
            lcol.ColumnName = "PN";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.String");
            // ProductCode and Barcode are strings, so leading zeros and non-digit characters are
            // kept exactly as written. With CaseSensitive left at its default of false, as this
            // method leaves it, Select filters on these columns compare text ignoring case.
            lcol.ColumnName = "ProductCode";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.String");
            lcol.ColumnName = "Barcode";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.String");
            // Name, ProductColorName and ProductSizeName are plain strings with no MaxLength set,
            // so the table accepts text of any length.
            lcol.ColumnName = "Name";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.String");
            lcol.ColumnName = "ProductColorName";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.String");
            lcol.ColumnName = "ProductSizeName";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Decimal");
            // Number is Decimal in every table that declares it, so quantities can carry
            // fractions. For example, 1.5 written here reads back as exactly 1.5m, with no binary
            // rounding.
            lcol.ColumnName = "Number";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.String");
            lcol.ColumnName = "LUnit";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Decimal");
            // NumSPerLUnit is Decimal rather than Int32, so a ratio that is not a whole number can
            // be stored. LUnit above is only a string, and the table does not check it against
            // anything.
            lcol.ColumnName = "NumSPerLUnit";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Decimal");
            // PriceBD and the discount columns that follow are separate Decimal or String fields.
            // None of them is computed from another, so the table holds only what was last written
            // to each.
            lcol.ColumnName = "PriceBD";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Decimal");
            lcol.ColumnName = "DiscountCash";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.String");
            // DiscountPString is text and DiscountP is Decimal, and no Expression links them. The
            // table never parses the string into the number or formats the number into the string,
            // so the two can disagree unless both are written together.
            lcol.ColumnName = "DiscountPString";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Decimal");
            lcol.ColumnName = "DiscountP";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Decimal");
            // No column in this method has an Expression, so SumPrice is never derived from Price
            // and Number by the table itself. For example, with Price at 12.50 and Number at 3,
            // SumPrice stays DBNull until something writes 37.50 to it.
            lcol.ColumnName = "Price";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Decimal");
            lcol.ColumnName = "SumPrice";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.String");
            // Comment is a free-text string column with no length limit and no default value.
            lcol.ColumnName = "Comment";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Decimal");
            // SellPrice is a Decimal column separate from Price and PriceBD; the schema keeps no
            // relation between the three.
            lcol.ColumnName = "SellPrice";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Decimal");
            // NumStockNS, NumStockS and NumStock are three independent Decimal columns with no
            // Expression between them. Any relation among them exists only in the values written.
            // The same three names appear with the same type in SellTemp, Product and ProductSet.
            lcol.ColumnName = "NumStockNS";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Decimal");
            lcol.ColumnName = "NumStockS";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            // Boolean columns such as AllowDecimal have three possible states in a row: true,
            // false, or DBNull when never set. A direct cast to bool on an unset row throws
            // InvalidCastException.
            lcol.DataType = System.Type.GetType("System.Boolean");
            lcol.ColumnName = "AllowDecimal";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Decimal");
            lcol.ColumnName = "NumStock";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            // ActiveMin is a Boolean and MinNumber a Decimal. They are stored side by side with no
            // constraint tying one to the other.
            lcol.DataType = System.Type.GetType("System.Boolean");
            lcol.ColumnName = "ActiveMin";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Decimal");
            lcol.ColumnName = "MinNumber";
            ltb.Columns.Add(lcol);
                        
            lcol = new System.Data.DataColumn();
            // CanCollectPoint and PointPerSUnit appear with these same types in SellD, Product and
            // ProductSet, so values can be copied between those tables by name.
            lcol.DataType = System.Type.GetType("System.Boolean");
            lcol.ColumnName = "CanCollectPoint";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Decimal");
            lcol.ColumnName = "PointPerSUnit"; 
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            // ProductGroupID and BrandID are Int32 columns that appear only in SellD among the
            // tables built here.
            lcol.DataType = System.Type.GetType("System.Int32");
            lcol.ColumnName = "ProductGroupID";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Int32");
            lcol.ColumnName = "BrandID";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            // FixValue is Int32, not Boolean, in both SellD and Product, so it can hold any whole
            // number rather than just two states.
            lcol.DataType = System.Type.GetType("System.Int32");
            lcol.ColumnName = "FixValue";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            // VatStatus is Boolean in SellD, SellTemp and Product alike, so it has the same
            // three-state behaviour, true, false or DBNull, in each.
            lcol.DataType = System.Type.GetType("System.Boolean");
            lcol.ColumnName = "VatStatus";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            // PicName is a string here and in Product; the table does not check its contents.
            lcol.DataType = System.Type.GetType("System.String");
            lcol.ColumnName = "PicName";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            // GateID is Int32 both here and in GateCard, so the two tables' values can be compared
            // directly in a Select filter or a loop without conversion.
            lcol.DataType = System.Type.GetType("System.Int32");
            lcol.ColumnName = "GateID";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Decimal");
            // NumRemain, NumRemainTemp and NumUse form a Decimal triple. The CP-prefixed columns
            // further down repeat it with the same types, so the two triples differ only by name
            // prefix.
            lcol.ColumnName = "NumRemain";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Decimal");
            lcol.ColumnName = "NumRemainTemp";
            ltb.Columns.Add(lcol);
            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Decimal");
            lcol.ColumnName = "NumUse";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Decimal");
            // DiscountRow and PriceAfterDiscountBill are plain Decimal columns. Neither is
            // computed by the table from Price, SumPrice or the discount columns.
            lcol.ColumnName = "DiscountRow";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Decimal");
            lcol.ColumnName = "PriceAfterDiscountBill";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Decimal");
            // CPNumRemain, CPNumRemainTemp and CPNumUse mirror the NumRemain triple above: same
            // Decimal type, same order, separate storage.
            lcol.ColumnName = "CPNumRemain";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Decimal");
            lcol.ColumnName = "CPNumRemainTemp";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Decimal");
            lcol.ColumnName = "CPNumUse";
            ltb.Columns.Add(lcol);

            lcol = new System.Data.DataColumn();
            lcol.DataType = System.Type.GetType("System.Int32");
            // PSN is the last SellD column, at index 44. It is an Int32, and its name differs from
            // PN and SN.
            lcol.ColumnName = "PSN";
            ltb.Columns.Add(lcol);
            #endregion

            #region SellSN Initial
            // SellSN has seven columns. It carries Item, NewItemPosition, SItem and PN with the
            // same Int32 types and order as the start of SellD's key-like columns, so its rows can
            // be matched to SellD rows by those values.
            System.Data.DataTable ltb1 = new DataTable("SellSN");
            SellSNDataSet.Tables.Add(ltb1);
            System.Data.DataColumn lcol1;

            lcol1 = new System.Data.DataColumn();
            lcol1.DataType = System.Type.GetType("System.Int32");
            lcol1.ColumnName = "Item";
            ltb1.Columns.Add(lcol1);

            lcol1 = new System.Data.DataColumn();
            lcol1.DataType = System.Type.GetType("System.Int32");
            lcol1.ColumnName = "NewItemPosition";
            ltb1.Columns.Add(lcol1);

            lcol1 = new System.Data.DataColumn();
            lcol1.DataType = System.Type.GetType("System.Int32");
            lcol1.ColumnName = "SItem";
            ltb1.Columns.Add(lcol1);

            lcol1 = new System.Data.DataColumn();
            lcol1.DataType = System.Type.GetType("System.Int32");
            lcol1.ColumnName = "PN";
            ltb1.Columns.Add(lcol1);

            lcol1 = new System.Data.DataColumn();
            lcol1.DataType = System.Type.GetType("System.String");
            lcol1.ColumnName = "SN";
            ltb1.Columns.Add(lcol1);

            lcol1 = new System.Data.DataColumn();
            lcol1.DataType = System.Type.GetType("System.Int32");
            // ProductColorID is Int32 with ProductColorName as a string beside it.
            // MultiProductSerial declares the same pair with the same types.
            lcol1.ColumnName = "ProductColorID";
            ltb1.Columns.Add(lcol1);

            lcol1 = new System.Data.DataColumn();
            lcol1.DataType = System.Type.GetType("System.String");
            lcol1.ColumnName = "ProductColorName";
            ltb1.Columns.Add(lcol1);

            // Clone copies the structure of SellSNDataSet, meaning table name, columns and types,
            // but no rows. It must come after the last SellSN column is added; a column added to
            // SellSN later would not appear in SNShowDataSet. This assignment also replaces
            // whatever SNShowDataSet held before. From here on the two DataSets are independent,
            // and rows added to one never show up in the other.
            SNShowDataSet = SellSNDataSet.Clone();
            #endregion

            #region SellAddText Initial
            // SellAddText has only three columns: the same Int32 Item and NewItemPosition used in
            // SellD, plus an AddText string.
            System.Data.DataTable ltb2 = new DataTable("SellAddText");
            SellAddTextDataSet.Tables.Add(ltb2);
            System.Data.DataColumn lcol2;

            lcol2 = new System.Data.DataColumn();
            lcol2.DataType = System.Type.GetType("System.Int32");
            lcol2.ColumnName = "Item";
            ltb2.Columns.Add(lcol2);

            lcol2 = new System.Data.DataColumn();
            lcol2.DataType = System.Type.GetType("System.Int32");
            lcol2.ColumnName = "NewItemPosition";
            ltb2.Columns.Add(lcol2);

            lcol2 = new System.Data.DataColumn();
            lcol2.DataType = System.Type.GetType("System.String");
            // AddText is an unrestricted string, and with no key, several rows may share one Item
            // value.
            lcol2.ColumnName = "AddText";
            ltb2.Columns.Add(lcol2);
            #endregion

            #region SellPMT Initial
            // SellPMT has eight columns. The table keeps no uniqueness on PMTID, so the same id
            // can appear in several rows.
            System.Data.DataTable ltb3 = new DataTable("SellPMT");
            SellPMTDataSet.Tables.Add(ltb3);
            System.Data.DataColumn lcol3;

            lcol3 = new System.Data.DataColumn();
            lcol3.DataType = System.Type.GetType("System.Int32");
            lcol3.ColumnName = "PMTID";
            ltb3.Columns.Add(lcol3);

            lcol3 = new System.Data.DataColumn();
            lcol3.DataType = System.Type.GetType("System.Int32");
            // Priority is Int32, so sorting a DataView on it is numeric. For example, 2 sorts
            // before 10, whereas the same values in a string column would put "10" before "2".
            lcol3.ColumnName = "Priority";
            ltb3.Columns.Add(lcol3);

            lcol3 = new System.Data.DataColumn();
            lcol3.DataType = System.Type.GetType("System.String");
            lcol3.ColumnName = "PMTName";
            ltb3.Columns.Add(lcol3);

            lcol3 = new System.Data.DataColumn();
            lcol3.DataType = System.Type.GetType("System.Int32");
            // PMTCount is a whole-number Int32, unlike the Decimal money columns that follow.
            lcol3.ColumnName = "PMTCount";
            ltb3.Columns.Add(lcol3);

            lcol3 = new System.Data.DataColumn();
            lcol3.DataType = System.Type.GetType("System.Decimal");
            // InputPrice, Discount and PMTPrice are three independent Decimal columns. Nothing in
            // the schema makes PMTPrice equal InputPrice minus Discount, so each holds only what
            // is written to it.
            lcol3.ColumnName = "InputPrice";
            ltb3.Columns.Add(lcol3);

            lcol3 = new System.Data.DataColumn();
            lcol3.DataType = System.Type.GetType("System.Decimal");
            lcol3.ColumnName = "Discount";
            ltb3.Columns.Add(lcol3);

            lcol3 = new System.Data.DataColumn();
            lcol3.DataType = System.Type.GetType("System.Decimal");
            lcol3.ColumnName = "PMTPrice";
            ltb3.Columns.Add(lcol3);

            lcol3 = new System.Data.DataColumn();
            lcol3.DataType = System.Type.GetType("System.String");
            // Detail is free text with no length limit.
            lcol3.ColumnName = "Detail";
            ltb3.Columns.Add(lcol3);
            #endregion

            #region SellPMTMPackage Initial
            // SellPMTMPackage has eight columns, beginning with a Decimal Discount rather than an
            // id, so its column order differs from SellPMT even though both declare a Discount
            // column.
            System.Data.DataTable ltb31 = new DataTable("SellPMTMPackage");
            SellPMTMPackageDataSet.Tables.Add(ltb31);
            System.Data.DataColumn lcol31;

            lcol31 = new System.Data.DataColumn();
            lcol31.DataType = System.Type.GetType("System.Decimal");
            lcol31.ColumnName = "Discount";
            ltb31.Columns.Add(lcol31);

            lcol31 = new System.Data.DataColumn();
            lcol31.DataType = System.Type.GetType("System.Int32");
            lcol31.ColumnName = "PN";
            ltb31.Columns.Add(lcol31);

            lcol31 = new System.Data.DataColumn();
            lcol31.DataType = System.Type.GetType("System.String");
            lcol31.ColumnName = "ProductName";
            ltb31.Columns.Add(lcol31);

            lcol31 = new System.Data.DataColumn();
            lcol31.DataType = System.Type.GetType("System.String");
            // SN is a string here and in SellSN, so serial values compare as text, and leading
            // zeros or letters are kept.
            lcol31.ColumnName = "SN";
            ltb31.Columns.Add(lcol31);

            lcol31 = new System.Data.DataColumn();
            lcol31.DataType = System.Type.GetType("System.Int32");
            // PMTMPackageID is Int32, while PMTMPackageName and PMTMPackageMSPName are separate
            // strings. The table does not link the name columns to the id.
            lcol31.ColumnName = "PMTMPackageID";
            ltb31.Columns.Add(lcol31);

            lcol31 = new System.Data.DataColumn();
            lcol31.DataType = System.Type.GetType("System.String");
            lcol31.ColumnName = "PMTMPackageName";
            ltb31.Columns.Add(lcol31);

            lcol31 = new System.Data.DataColumn();
            lcol31.DataType = System.Type.GetType("System.String");
            lcol31.ColumnName = "PMTMPackageMSPName";
            ltb31.Columns.Add(lcol31);

            lcol31 = new System.Data.DataColumn();
            lcol31.DataType = System.Type.GetType("System.Int32");
            // PaidStatus is Int32 rather than Boolean, so it can hold more than two values, and
            // DBNull when unset.
            lcol31.ColumnName = "PaidStatus";
            ltb31.Columns.Add(lcol31);
            #endregion

            #region SellCPoint Initial
            // SellCPoint has seven columns laid out like SellPMT: an Int32 id, Int32 Priority, a
            // name string, an Int32 count and a Decimal InputPrice. Where SellPMT has Discount and
            // PMTPrice, this table has a single Decimal PointReceive, and it also ends with a
            // Detail string.
            System.Data.DataTable ltb4 = new DataTable("SellCPoint");
            SellCPointDataSet.Tables.Add(ltb4);
            System.Data.DataColumn lcol4;

            lcol4 = new System.Data.DataColumn();
            lcol4.DataType = System.Type.GetType("System.Int32");
            lcol4.ColumnName = "CPointID";
            ltb4.Columns.Add(lcol4);

            lcol4 = new System.Data.DataColumn();
            lcol4.DataType = System.Type.GetType("System.Int32");
            lcol4.ColumnName = "Priority";
            ltb4.Columns.Add(lcol4);

            lcol4 = new System.Data.DataColumn();
            lcol4.DataType = System.Type.GetType("System.String");
            lcol4.ColumnName = "CPointName";
            ltb4.Columns.Add(lcol4);

            lcol4 = new System.Data.DataColumn();
            lcol4.DataType = System.Type.GetType("System.Int32");
            // CPointCount is Int32, matching PMTCount's type in SellPMT.
            lcol4.ColumnName = "CPointCount";
            ltb4.Columns.Add(lcol4);

            lcol4 = new System.Data.DataColumn();
            lcol4.DataType = System.Type.GetType("System.Decimal");
            lcol4.ColumnName = "InputPrice";
            ltb4.Columns.Add(lcol4);

            lcol4 = new System.Data.DataColumn();
            lcol4.DataType = System.Type.GetType("System.Decimal");
            // PointReceive is Decimal, so fractional point amounts are kept exactly, and the table
            // does not compute it from InputPrice.
            lcol4.ColumnName = "PointReceive";
            ltb4.Columns.Add(lcol4);

            lcol4 = new System.Data.DataColumn();
            lcol4.DataType = System.Type.GetType("System.String");
            lcol4.ColumnName = "Detail";
            ltb4.Columns.Add(lcol4);
            #endregion

            #region SellCoupon Initial
            // SellCoupon has six columns and no key, so nothing prevents two rows with the same
            // ID.
            System.Data.DataTable ltb5 = new DataTable("SellCoupon");
            SellCouponDataSet.Tables.Add(ltb5);
            System.Data.DataColumn lcol5;

            lcol5 = new System.Data.DataColumn();
            lcol5.DataType = System.Type.GetType("System.Int32");
            lcol5.ColumnName = "ID";
            ltb5.Columns.Add(lcol5);

            lcol5 = new System.Data.DataColumn();
            lcol5.DataType = System.Type.GetType("System.String");
            lcol5.ColumnName = "Name";
            ltb5.Columns.Add(lcol5);

            lcol5 = new System.Data.DataColumn();
            lcol5.DataType = System.Type.GetType("System.Decimal");
            lcol5.ColumnName = "Price";
            ltb5.Columns.Add(lcol5);

            lcol5 = new System.Data.DataColumn();
            lcol5.DataType = System.Type.GetType("System.Decimal");
            lcol5.ColumnName = "DiscountM";
            // DiscountM is Decimal and stands alone; the table applies it to nothing.
            ltb5.Columns.Add(lcol5);

            lcol5 = new System.Data.DataColumn();
            // NumUse is Int32 here but Decimal in SellD, so the same column name holds different
            // types in the two tables. A value moved from one to the other changes type.
            lcol5.DataType = System.Type.GetType("System.Int32");
            lcol5.ColumnName = "NumUse";
            ltb5.Columns.Add(lcol5);

            lcol5 = new System.Data.DataColumn();
            lcol5.DataType = System.Type.GetType("System.Decimal");
            // SumDiscount has no Expression. With DiscountM at 50 and NumUse at 3, it stays DBNull
            // rather than becoming 150 until something writes it.
            lcol5.ColumnName = "SumDiscount";
            ltb5.Columns.Add(lcol5);
            #endregion

            #region SellTemp Initial
            // SellTemp has ten columns, sharing PN, Name, Number, Price, the three NumStock
            // columns and VatStatus with SellD under the same names and types.
            System.Data.DataTable ltbtemp = new DataTable("SellTemp");
            SellTempDataSet.Tables.Add(ltbtemp);
            System.Data.DataColumn lcoltemp;

            lcoltemp = new System.Data.DataColumn();
            lcoltemp.DataType = System.Type.GetType("System.Int32");
            lcoltemp.ColumnName = "PN";
            ltbtemp.Columns.Add(lcoltemp);

            lcoltemp = new System.Data.DataColumn();
            lcoltemp.DataType = System.Type.GetType("System.String");
            lcoltemp.ColumnName = "Name";
            ltbtemp.Columns.Add(lcoltemp);

            lcoltemp = new System.Data.DataColumn();
            lcoltemp.DataType = System.Type.GetType("System.Decimal");
            // NumberNS, NumberS and Number are three independent Decimal columns, like the
            // NumStock triple. No Expression relates them.
            lcoltemp.ColumnName = "NumberNS"; 
            ltbtemp.Columns.Add(lcoltemp);

             lcoltemp = new System.Data.DataColumn();
             lcoltemp.DataType = System.Type.GetType("System.Decimal");
             lcoltemp.ColumnName = "NumberS";
             ltbtemp.Columns.Add(lcoltemp);

             lcoltemp = new System.Data.DataColumn();
             lcoltemp.DataType = System.Type.GetType("System.Decimal");
             lcoltemp.ColumnName = "Number";
             ltbtemp.Columns.Add(lcoltemp);

            lcoltemp = new System.Data.DataColumn();
            lcoltemp.DataType = System.Type.GetType("System.Decimal");
            lcoltemp.ColumnName = "Price";
            ltbtemp.Columns.Add(lcoltemp);

            lcoltemp = new System.Data.DataColumn();
            lcoltemp.DataType = System.Type.GetType("System.Decimal");
            lcoltemp.ColumnName = "NumStockNS";
            ltbtemp.Columns.Add(lcoltemp);

            lcoltemp = new System.Data.DataColumn();
            lcoltemp.DataType = System.Type.GetType("System.Decimal");
            lcoltemp.ColumnName = "NumStockS";
            ltbtemp.Columns.Add(lcoltemp);

            lcoltemp = new System.Data.DataColumn();
            lcoltemp.DataType = System.Type.GetType("System.Decimal");
            // NumStock here sits after NumStockNS and NumStockS, the same relative order as in
            // SellD.
            lcoltemp.ColumnName = "NumStock";
            ltbtemp.Columns.Add(lcoltemp);

            lcoltemp = new System.Data.DataColumn();
            lcoltemp.DataType = System.Type.GetType("System.Boolean");
            lcoltemp.ColumnName = "VatStatus";
            ltbtemp.Columns.Add(lcoltemp);
            #endregion

            #region Product Initial
            // Product has 45 columns and shares most names and types with SellD. It leaves out
            // SItem, LineText, ProductGroupID, BrandID, GateID, the NumRemain and CP triples,
            // NumUse, DiscountRow, PriceAfterDiscountBill and PSN. It adds LastBuyPriceBV,
            // LastBuyPriceAV, Price1 to Price5, MinPrice, NumPrice2 to NumPrice5, VolumeID and
            // CustomerPrice. Shared columns keep the same type, so values copy across by name.
            System.Data.DataTable ltb6 = new DataTable("Product");
            ProductDataSet.Tables.Add(ltb6);
            System.Data.DataColumn lcol6;

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Int32");
            lcol6.ColumnName = "Type";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Int32");
            lcol6.ColumnName = "Item";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Int32");
            lcol6.ColumnName = "NewItemPosition";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Int32");
            lcol6.ColumnName = "PN";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.String");
            lcol6.ColumnName = "ProductCode";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.String");
            lcol6.ColumnName = "Barcode";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.String");
            lcol6.ColumnName = "Name";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.String");
            lcol6.ColumnName = "ProductColorName";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.String");
            lcol6.ColumnName = "ProductSizeName";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            lcol6.ColumnName = "Number";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.String");
            lcol6.ColumnName = "LUnit";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            lcol6.ColumnName = "NumSPerLUnit";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            lcol6.ColumnName = "PriceBD";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            lcol6.ColumnName = "DiscountCash";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.String");
            lcol6.ColumnName = "DiscountPString";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            lcol6.ColumnName = "DiscountP";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            lcol6.ColumnName = "Price";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            lcol6.ColumnName = "SumPrice";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.String");
            lcol6.ColumnName = "Comment";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            lcol6.ColumnName = "SellPrice";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            lcol6.ColumnName = "NumStockNS";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            lcol6.ColumnName = "NumStockS";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Boolean");
            lcol6.ColumnName = "AllowDecimal";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            lcol6.ColumnName = "NumStock";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            // LastBuyPriceBV and LastBuyPriceAV are separate Decimal columns, and the table does
            // not derive one from the other.
            lcol6.ColumnName = "LastBuyPriceBV";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            lcol6.ColumnName = "LastBuyPriceAV";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Boolean");
            lcol6.ColumnName = "ActiveMin";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            lcol6.ColumnName = "MinNumber";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Boolean");
            lcol6.ColumnName = "CanCollectPoint";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            lcol6.ColumnName = "PointPerSUnit";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Int32");
            lcol6.ColumnName = "FixValue";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Boolean");
            lcol6.ColumnName = "VatStatus";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            // Price1 to Price5 are five Decimal columns, but the NumPrice series starts at 2.
            // There are only four NumPrice columns, and Price1 has no NumPrice column with the
            // same suffix.
            lcol6.ColumnName = "Price1";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            lcol6.ColumnName = "Price2";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            lcol6.ColumnName = "Price3";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            lcol6.ColumnName = "Price4";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            lcol6.ColumnName = "Price5";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            // MinPrice is an ordinary Decimal column. The table does not check it against Price,
            // SellPrice or Price1 to Price5.
            lcol6.ColumnName = "MinPrice";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            // NumPrice2 to NumPrice5 are Decimal, so they accept fractional values, just like
            // Number.
            lcol6.ColumnName = "NumPrice2";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            lcol6.ColumnName = "NumPrice3";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            lcol6.ColumnName = "NumPrice4";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            lcol6.ColumnName = "NumPrice5";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Int32");
            // VolumeID is Int32 and appears only in Product among these tables.
            lcol6.ColumnName = "VolumeID";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.Decimal");
            // CustomerPrice is another independent Decimal price column, with no relation to the
            // others in the schema.
            lcol6.ColumnName = "CustomerPrice";
            ltb6.Columns.Add(lcol6);

            lcol6 = new System.Data.DataColumn();
            lcol6.DataType = System.Type.GetType("System.String");
            lcol6.ColumnName = "PicName";
            ltb6.Columns.Add(lcol6);
            #endregion

            #region Product Set
            // ProductSet has 19 columns and starts with SItem rather than Item. Its NumStock
            // column comes before NumStockNS and NumStockS, which is the reverse of SellD and
            // Product, so only reads by name find the same stock column across these tables.
            System.Data.DataTable ltbproductset = new DataTable("ProductSet");
            ProductSetDataSet.Tables.Add(ltbproductset);
            System.Data.DataColumn lcolproductset;

            lcolproductset = new System.Data.DataColumn();
            lcolproductset.DataType = System.Type.GetType("System.Int32");
            lcolproductset.ColumnName = "SItem";
            ltbproductset.Columns.Add(lcolproductset);

            lcolproductset = new System.Data.DataColumn();
            lcolproductset.DataType = System.Type.GetType("System.Int32");
            lcolproductset.ColumnName = "PN";
            ltbproductset.Columns.Add(lcolproductset);

            lcolproductset = new System.Data.DataColumn();
            lcolproductset.DataType = System.Type.GetType("System.String");
            lcolproductset.ColumnName = "ProductCode";
            ltbproductset.Columns.Add(lcolproductset);

            lcolproductset = new System.Data.DataColumn();
            lcolproductset.DataType = System.Type.GetType("System.String");
            lcolproductset.ColumnName = "Barcode";
            ltbproductset.Columns.Add(lcolproductset);

            lcolproductset = new System.Data.DataColumn();
            lcolproductset.DataType = System.Type.GetType("System.String");
            lcolproductset.ColumnName = "Name";
            ltbproductset.Columns.Add(lcolproductset);

            lcolproductset = new System.Data.DataColumn();
            lcolproductset.DataType = System.Type.GetType("System.String");
            lcolproductset.ColumnName = "ProductColorName";
            ltbproductset.Columns.Add(lcolproductset);

            lcolproductset = new System.Data.DataColumn();
            lcolproductset.DataType = System.Type.GetType("System.String");
            lcolproductset.ColumnName = "ProductSizeName";
            ltbproductset.Columns.Add(lcolproductset);

            lcolproductset = new System.Data.DataColumn();
            lcolproductset.DataType = System.Type.GetType("System.Decimal");
            // Number is Decimal here too, matching SellD, SellTemp, Product, CalProfit and Expire.
            lcolproductset.ColumnName = "Number";
            ltbproductset.Columns.Add(lcolproductset);

            lcolproductset = new System.Data.DataColumn();
            lcolproductset.DataType = System.Type.GetType("System.String");
            lcolproductset.ColumnName = "LUnit";
            ltbproductset.Columns.Add(lcolproductset);

            lcolproductset = new System.Data.DataColumn();
            lcolproductset.DataType = System.Type.GetType("System.Decimal");
            lcolproductset.ColumnName = "NumSPerLUnit";
            ltbproductset.Columns.Add(lcolproductset);

            lcolproductset = new System.Data.DataColumn();
            lcolproductset.DataType = System.Type.GetType("System.Decimal");
            // ProductSet has a SellPrice but no Price, PriceBD or discount columns.
            lcolproductset.ColumnName = "SellPrice";
            ltbproductset.Columns.Add(lcolproductset);

            lcolproductset = new System.Data.DataColumn();
            lcolproductset.DataType = System.Type.GetType("System.Boolean");
            lcolproductset.ColumnName = "AllowDecimal";
            ltbproductset.Columns.Add(lcolproductset);

            lcolproductset = new System.Data.DataColumn();
            lcolproductset.DataType = System.Type.GetType("System.Decimal");
            lcolproductset.ColumnName = "NumStock";
            ltbproductset.Columns.Add(lcolproductset);

            lcolproductset = new System.Data.DataColumn();
            lcolproductset.DataType = System.Type.GetType("System.Decimal");
            lcolproductset.ColumnName = "NumStockNS";
            ltbproductset.Columns.Add(lcolproductset);

            lcolproductset = new System.Data.DataColumn();
            lcolproductset.DataType = System.Type.GetType("System.Decimal");
            lcolproductset.ColumnName = "NumStockS";
            ltbproductset.Columns.Add(lcolproductset);

            lcolproductset = new System.Data.DataColumn();
            lcolproductset.DataType = System.Type.GetType("System.Boolean");
            lcolproductset.ColumnName = "ActiveMin";
            ltbproductset.Columns.Add(lcolproductset);

            lcolproductset = new System.Data.DataColumn();
            lcolproductset.DataType = System.Type.GetType("System.Decimal");
            lcolproductset.ColumnName = "MinNumber";
            ltbproductset.Columns.Add(lcolproductset);

            lcolproductset = new System.Data.DataColumn();
            lcolproductset.DataType = System.Type.GetType("System.Boolean");
            lcolproductset.ColumnName = "CanCollectPoint";
            ltbproductset.Columns.Add(lcolproductset);

            lcolproductset = new System.Data.DataColumn();
            lcolproductset.DataType = System.Type.GetType("System.Decimal");
            lcolproductset.ColumnName = "PointPerSUnit";
            // PointPerSUnit is the last ProductSet column, and it has the same Decimal type as in
            // SellD and Product.
            ltbproductset.Columns.Add(lcolproductset); 
            #endregion

            #region CalProfit Initial
            // CalProfit holds only PN and a Decimal Number. With no key, the same PN may appear in
            // several rows, and nothing merges their Number values.
            System.Data.DataTable ltb7 = new DataTable("CalProfit");
            CalProfitDataSet.Tables.Add(ltb7);
            System.Data.DataColumn lcol7;

            lcol7 = new System.Data.DataColumn();
            lcol7.DataType = System.Type.GetType("System.Int32");
            lcol7.ColumnName = "PN";
            ltb7.Columns.Add(lcol7);

            lcol7 = new System.Data.DataColumn();
            lcol7.DataType = System.Type.GetType("System.Decimal");
            lcol7.ColumnName = "Number";
            ltb7.Columns.Add(lcol7);
            #endregion

            #region MultiProductSerial
            // MultiProductSerial has six columns. Its product name column is called ProductName
            // rather than Name, so code copying from SellD or Product must map that name
            // explicitly.
            System.Data.DataTable ltb8 = new DataTable("MultiProductSerial");
            MultiProductSerialDataSet.Tables.Add(ltb8);
            System.Data.DataColumn lcol8;

            lcol8 = new System.Data.DataColumn();
            lcol8.DataType = System.Type.GetType("System.Int32");
            lcol8.ColumnName = "PN";
            ltb8.Columns.Add(lcol8);

            lcol8 = new System.Data.DataColumn();
            lcol8.DataType = System.Type.GetType("System.String");
            lcol8.ColumnName = "ProductCode";
            ltb8.Columns.Add(lcol8);

            lcol8 = new System.Data.DataColumn();
            lcol8.DataType = System.Type.GetType("System.String");
            lcol8.ColumnName = "Barcode";
            ltb8.Columns.Add(lcol8);

            lcol8 = new System.Data.DataColumn();
            lcol8.DataType = System.Type.GetType("System.String");
            lcol8.ColumnName = "ProductName";
            ltb8.Columns.Add(lcol8);

            lcol8 = new System.Data.DataColumn();
            lcol8.DataType = System.Type.GetType("System.Int32");
            lcol8.ColumnName = "ProductColorID";
            ltb8.Columns.Add(lcol8);

            lcol8 = new System.Data.DataColumn();
            lcol8.DataType = System.Type.GetType("System.String");
            lcol8.ColumnName = "ProductColorName";
            ltb8.Columns.Add(lcol8);
            #endregion

            #region Expire Initial
            // Expire has seven columns. One column shares the table's name, which is allowed
            // because ExpireDataSet.Tables["Expire"] and the table's Columns["Expire"] are
            // separate lookups.
            System.Data.DataTable ltb9 = new DataTable("Expire");
            ExpireDataSet.Tables.Add(ltb9);
            System.Data.DataColumn lcol9;

            lcol9 = new System.Data.DataColumn();
            lcol9.DataType = System.Type.GetType("System.Int32");
            lcol9.ColumnName = "Item";
            ltb9.Columns.Add(lcol9);

            lcol9 = new System.Data.DataColumn();
            lcol9.DataType = System.Type.GetType("System.Int32");
            lcol9.ColumnName = "NewItemPosition";
            ltb9.Columns.Add(lcol9);

            lcol9 = new System.Data.DataColumn();
            lcol9.DataType = System.Type.GetType("System.Int32");
            lcol9.ColumnName = "SItem";
            ltb9.Columns.Add(lcol9);

            lcol9 = new System.Data.DataColumn();
            lcol9.DataType = System.Type.GetType("System.Int32");
            lcol9.ColumnName = "PN";
            ltb9.Columns.Add(lcol9);

            lcol9 = new System.Data.DataColumn();
            lcol9.DataType = System.Type.GetType("System.Decimal");
            lcol9.ColumnName = "Number";
            ltb9.Columns.Add(lcol9);

            lcol9 = new System.Data.DataColumn();
            lcol9.DataType = System.Type.GetType("System.DateTime");
            // The Expire column is DateTime, so Select filters and sorts on it compare dates
            // rather than text. LotNumber beside it stays a string.
            lcol9.ColumnName = "Expire";
            ltb9.Columns.Add(lcol9);

            lcol9 = new System.Data.DataColumn();
            lcol9.DataType = System.Type.GetType("System.String");
            lcol9.ColumnName = "LotNumber";
            ltb9.Columns.Add(lcol9);

            // As with SNShowDataSet, Clone copies only Expire's structure and no rows, and it has
            // to follow the last Expire column added. This also replaces any earlier
            // ExpireShowDataSet instance, and the two DataSets stay independent afterwards.
            ExpireShowDataSet = ExpireDataSet.Clone();
            #endregion

            #region SellDPMTTemp Initial
            // SellDPMTTemp has five columns: Int32 Item and Part, then three Decimal amounts. With
            // no key, several rows can share an Item, with different or even identical Part
            // values.
            System.Data.DataTable ltbx = new DataTable("SellDPMTTemp");
            SellDPMTTempDataSet.Tables.Add(ltbx);
            System.Data.DataColumn lcolx;

            lcolx = new System.Data.DataColumn();
            lcolx.DataType = System.Type.GetType("System.Int32");
            lcolx.ColumnName = "Item";
            ltbx.Columns.Add(lcolx);

            lcolx = new System.Data.DataColumn();
            lcolx.DataType = System.Type.GetType("System.Int32");
            lcolx.ColumnName = "Part";
            ltbx.Columns.Add(lcolx);

            lcolx = new System.Data.DataColumn();
            lcolx.DataType = System.Type.GetType("System.Decimal");
            lcolx.ColumnName = "InputPrice";
            ltbx.Columns.Add(lcolx);

            lcolx = new System.Data.DataColumn();
            lcolx.DataType = System.Type.GetType("System.Decimal");
            lcolx.ColumnName = "Discount";
            ltbx.Columns.Add(lcolx);

            lcolx = new System.Data.DataColumn();
            lcolx.DataType = System.Type.GetType("System.Decimal");
            // PMTDDiscount is a separate Decimal from Discount, and no Expression connects it to
            // InputPrice or Discount.
            lcolx.ColumnName = "PMTDDiscount";
            ltbx.Columns.Add(lcolx);
            #endregion

            #region iRewardTransactionMall Initial
            // iRewardTransactionMall has fifteen columns, all of them String and named in
            // lowercase with underscores. Numbers and dates are therefore stored as text, and the
            // table checks no format.
            System.Data.DataTable ltb10 = new DataTable("iRewardTransactionMall");
            iRewardTransactionMallDataSet.Tables.Add(ltb10);
            System.Data.DataColumn lcol10;

            lcol10 = new System.Data.DataColumn();
            lcol10.DataType = System.Type.GetType("System.String");
            lcol10.ColumnName = "trans_no";
            ltb10.Columns.Add(lcol10);

            lcol10 = new System.Data.DataColumn();
            lcol10.DataType = System.Type.GetType("System.String");
            // trans_date is a string, not DateTime, so sorting on it follows character order
            // rather than calendar order.
            lcol10.ColumnName = "trans_date";
            ltb10.Columns.Add(lcol10);

            lcol10 = new System.Data.DataColumn();
            lcol10.DataType = System.Type.GetType("System.String");
            lcol10.ColumnName = "product_code";
            ltb10.Columns.Add(lcol10);

            lcol10 = new System.Data.DataColumn();
            lcol10.DataType = System.Type.GetType("System.String");
            lcol10.ColumnName = "type";
            ltb10.Columns.Add(lcol10);

            lcol10 = new System.Data.DataColumn();
            lcol10.DataType = System.Type.GetType("System.String");
            lcol10.ColumnName = "price_code";
            ltb10.Columns.Add(lcol10);

            lcol10 = new System.Data.DataColumn();
            lcol10.DataType = System.Type.GetType("System.String");
            lcol10.ColumnName = "price";
            // price is text. For example, a DataView sorted on it places "100" before "20", and
            // Compute cannot sum it as a number without conversion.
            ltb10.Columns.Add(lcol10);

            lcol10 = new System.Data.DataColumn();
            lcol10.DataType = System.Type.GetType("System.String");
            lcol10.ColumnName = "name";
            ltb10.Columns.Add(lcol10);

            lcol10 = new System.Data.DataColumn();
            lcol10.DataType = System.Type.GetType("System.String");
            lcol10.ColumnName = "brand_code";
            ltb10.Columns.Add(lcol10);

            lcol10 = new System.Data.DataColumn();
            lcol10.DataType = System.Type.GetType("System.String");
            lcol10.ColumnName = "membership_no";
            ltb10.Columns.Add(lcol10);

            lcol10 = new System.Data.DataColumn();
            lcol10.DataType = System.Type.GetType("System.String");
            // quantity, ttl_rev and tax_amount are strings like price, so any arithmetic needs an
            // explicit parse by the reader.
            lcol10.ColumnName = "quantity";
            ltb10.Columns.Add(lcol10);

            lcol10 = new System.Data.DataColumn();
            lcol10.DataType = System.Type.GetType("System.String");
            lcol10.ColumnName = "ttl_rev";
            ltb10.Columns.Add(lcol10);

            lcol10 = new System.Data.DataColumn();
            lcol10.DataType = System.Type.GetType("System.String");
            lcol10.ColumnName = "tax_amount";
            ltb10.Columns.Add(lcol10);

            lcol10 = new System.Data.DataColumn();
            lcol10.DataType = System.Type.GetType("System.String");
            lcol10.ColumnName = "property_code";
            ltb10.Columns.Add(lcol10);

            lcol10 = new System.Data.DataColumn();
            lcol10.DataType = System.Type.GetType("System.String");
            lcol10.ColumnName = "market_code";
            ltb10.Columns.Add(lcol10);

            lcol10 = new System.Data.DataColumn();
            lcol10.DataType = System.Type.GetType("System.String");
            // remark is the last of the fifteen string columns, and like the others it accepts
            // DBNull when unset.
            lcol10.ColumnName = "remark";
            ltb10.Columns.Add(lcol10);
            #endregion

            #region GateCard Initial
            // GateCard has six columns mixing Int32, DateTime and String types. Its GateID matches
            // SellD's GateID type, so rows in the two tables can be compared directly.
            System.Data.DataTable ltb11 = new DataTable("GateCard");
            GateCardDataSet.Tables.Add(ltb11);
            System.Data.DataColumn lcol11;

            lcol11 = new System.Data.DataColumn();
            lcol11.DataType = System.Type.GetType("System.Int32");
            lcol11.ColumnName = "GateID";
            ltb11.Columns.Add(lcol11);

            lcol11 = new System.Data.DataColumn();
            lcol11.DataType = System.Type.GetType("System.String");
            lcol11.ColumnName = "GateName";
            ltb11.Columns.Add(lcol11);

            lcol11 = new System.Data.DataColumn();
            lcol11.DataType = System.Type.GetType("System.Int32");
            // SellBranchNumber and SellID are both Int32. Without a key, the same pair can appear
            // in more than one row.
            lcol11.ColumnName = "SellBranchNumber";
            ltb11.Columns.Add(lcol11);

            lcol11 = new System.Data.DataColumn();
            lcol11.DataType = System.Type.GetType("System.Int32");
            lcol11.ColumnName = "SellID";
            ltb11.Columns.Add(lcol11);

            lcol11 = new System.Data.DataColumn();
            lcol11.DataType = System.Type.GetType("System.DateTime");
            // SellDocDate is DateTime, so it compares and sorts as a date, unlike trans_date in
            // iRewardTransactionMall.
            lcol11.ColumnName = "SellDocDate";
            ltb11.Columns.Add(lcol11);

            lcol11 = new System.Data.DataColumn();
            lcol11.DataType = System.Type.GetType("System.String");
            // CardCode is a string, which keeps leading zeros and letters exactly as written.
            lcol11.ColumnName = "CardCode";
            ltb11.Columns.Add(lcol11);
            #endregion
        }
        #endregion
    }
}

/*
 * Builds the in-memory catalogue of permission entries. It creates a DataTable named AccessLevel
 * inside the shared AccessLevelDataSet, gives it five typed columns, and then passes one entry per
 * permission to AddAccessLevelRow. Each call supplies a group label, a key and a detail text, in a
 * fixed order that runs from the admin and general settings through the file, data, buy, stock,
 * sell, money, repair and report menus. No argument here supplies the Boolean Allow or Int32 Item
 * values. The table is registered in the dataset by name, so a second run against the same dataset
 * stops at that registration step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Threading;

namespace ZenviTra
{
    public partial class MyClass
    {
        /// <summary>
        /// AccessLevelDataSet must be non-null, or the first statement throws a
        /// NullReferenceException before any column exists. The steps run in a fixed order:
        /// register the table, define all five columns, then make the AddAccessLevelRow calls. That
        /// order puts every column, including the unique Key column, in place before the first
        /// entry is passed on. If a call throws partway through, the table stays registered in the
        /// dataset and nothing here removes it.
        /// </summary>
        private void InitialAccessLevelDataSet()
        {
            // Access Level
            DataTable LevelTable = new DataTable("AccessLevel");
            // DataSet.Tables.Add throws a DuplicateNameException when the dataset already holds a
            // table named AccessLevel, so this line limits the method to one successful run per
            // dataset. A table may be added before it has columns. The columns defined below
            // attach to this same object, which can already be reached as
            // AccessLevelDataSet.Tables["AccessLevel"].
            AccessLevelDataSet.Tables.Add(LevelTable);

            // Define Access Level Table
            DataColumn Level_Allow = new DataColumn();
            // Type.GetType resolves the bare name "System.Boolean" because core library types need
            // no assembly qualification, and it returns the same type as typeof(bool). A Boolean
            // DataColumn holds true, false or DBNull. DefaultValue is left unset, so a new row
            // that gets no value here holds DBNull, not false.
            Level_Allow.DataType = System.Type.GetType("System.Boolean");
            Level_Allow.ColumnName = "Allow";
            // Columns.Add appends, so the order of these Add calls fixes the ordinals: Allow is 0,
            // Item 1, GroupName 2, Key 3 and Detail 4. Code that reads a row by position rather
            // than by name depends on this order. Inserting a new column between two of these
            // shifts every later ordinal by one; for example, Key would move from 3 to 4.
            LevelTable.Columns.Add(Level_Allow);

            DataColumn Level_Item = new DataColumn();
            // Int32 limits Item to the range -2,147,483,648 through 2,147,483,647, and assigning a
            // value outside that range, or one that cannot be converted to an integer, raises an
            // exception. Like Allow, it holds DBNull in a new row until something sets it, and
            // none of the calls below passes an argument for it.
            Level_Item.DataType = System.Type.GetType("System.Int32");
            Level_Item.ColumnName = "Item";
            LevelTable.Columns.Add(Level_Item);

            DataColumn Level_GroupName = new DataColumn();
            // The first argument of each call below is a label of this kind, such as "0. Admin
            // Level" or one starting "2. File". The column carries no constraint, so many entries
            // share one label. Two labels that differ by a single character count as different
            // values.
            Level_GroupName.DataType = System.Type.GetType("System.String");
            Level_GroupName.ColumnName = "GroupName";
            LevelTable.Columns.Add(Level_GroupName);

            DataColumn Level_Key = new DataColumn();
            Level_Key.DataType = System.Type.GetType("System.String");
            Level_Key.ColumnName = "Key";
            // Unique = true makes the table create a UniqueConstraint on Key once the next line
            // adds the column. While constraints are enforced, which is the DataSet default, a
            // second row with an existing Key value is rejected with a ConstraintException. The
            // check covers Key alone, not Key together with GroupName, so a key used in one group
            // cannot be reused in another. Under the default case-insensitive comparison of a
            // DataSet, keys that differ only in letter case, such as "Stock" and "stock", also
            // count as duplicates.
            Level_Key.Unique = true;
            LevelTable.Columns.Add(Level_Key);

            DataColumn Level_Detail = new DataColumn();
            Level_Detail.DataType = System.Type.GetType("System.String");
            // Detail has no MaxLength set, so it keeps the default of -1, which means no length
            // limit. The longest descriptions below combine an English sentence, a parenthesised
            // translation and sometimes a bracketed note, and they fit without truncation or
            // error.
            Level_Detail.ColumnName = "Detail";
            // From here on all five columns exist. Each call below passes only strings, in the
            // order group, key, detail, which matches the relative order of the GroupName, Key and
            // Detail columns. Allow and Item, the first two columns, have no matching argument.
            LevelTable.Columns.Add(Level_Detail);

            // Menu Group(Admin Level, General Level)
            this.AddAccessLevelRow("0. Admin Level", "ManageAccessLevel", "Can Manage Access Level ( สามารถ เซ็ตระดับการใช้งานของพนักงานได้ )");
            // Every admin entry repeats the same literal label. Grouping depends only on the
            // strings matching exactly, so a label copied by hand for a new entry must reproduce
            // it character for character, including the period and space after the digit. This
            // group holds six keys, from ManageAccessLevel to CanApprove, and none of them starts
            // with the "Group" prefix that heads most of the later groups.
            this.AddAccessLevelRow("0. Admin Level", "ManageUserNamePassword", "Can Manage UserName and Password ( สามารถ กำหนด รหัสผ่านของพนักงานได้ )");
            this.AddAccessLevelRow("0. Admin Level", "SetOfficerLimitSearch", "Can Set Officer Limit Search ( สามารถ ตั้งค่าการจำกัดการค้นหาเอกสารของพนักงานได้ )");
            // CanViewCost and CanViewProfit, like CanViewNumStock in the next group, carry the
            // word "Can" inside the key itself, while most keys below do not. A lookup by key text
            // must therefore include that prefix, because "ViewCost" is a different value and
            // matches no entry here.
            this.AddAccessLevelRow("0. Admin Level", "CanViewCost", "Can View Cost ( สามารถต้นทุนสินค้าได้ )");
            this.AddAccessLevelRow("0. Admin Level", "CanViewProfit", "Can View Profit ( สามารถดูกำไรได้ )");
            this.AddAccessLevelRow("0. Admin Level", "CanApprove", "Can Approve Document ( สามารถอนุมัติเอกสารได้ )");

            // Every group label starts with a single digit from 0 to 9 followed by ". ". An
            // ordinal string sort therefore returns the groups in numeric order; for example, "1.
            // General Level" comes before "2. File" because '1' is less than '2'. An eleventh
            // group labelled "10. ..." would sort between "1. General Level" and "2. File": its
            // first character ties with group 1, and then '.' sorts before '0', so group 1 comes
            // first.
            this.AddAccessLevelRow("1. General Level", "OpenMultipleProcess", "Can Open Multiple FenvoNix Process ( สามารถ เปิดโปรแกรม FenvoNix ได้มากกว่า 1 โปรแกรม )");
            this.AddAccessLevelRow("1. General Level", "EditLanguage", "Can Edit Language ( สามารถ แก้ไขปรับปรุงภาษา ภายในโปรแกรมได้ )");
            this.AddAccessLevelRow("1. General Level", "CopyGridDataToClipboard", "Can Copy Grid Data To Clipboard ( สามารถ คัดลอกข้อมูลจากตารางลง Clipboard ได้ )");
            this.AddAccessLevelRow("1. General Level", "CanViewNumStock", "Can View NumStock ( สามารถดูจำนวนสินค้าคงเหลือในคลังสินค้าได้ )");

            // Menu Group(File)
            this.AddAccessLevelRow("2. File (ไฟล์)", "BackupDatabase", "Can Backup Database ( สามารถ สำรองฐานข้อมูลได้ )");
            // The File group holds six keys. Key is unique across the whole table, so a key from
            // this group, such as UpdateProgram or Deactivate, cannot be reused in any later
            // group. If the same key reached the table a second time, the ConstraintException
            // described for the Key column would be raised at that point.
            this.AddAccessLevelRow("2. File (ไฟล์)", "ExportToWebsite", "Can Export Data To Website ( สามารถ ส่งออกข้อมูลเพื่อนำไปเข้า up load เข้าเวปไซด์ได้ )");
            this.AddAccessLevelRow("2. File (ไฟล์)", "UpdateProgram", "Can Update Program ( สามารถ Update Program ให้เป็น Version ใหม่ล่าสุดได้ )");
            this.AddAccessLevelRow("2. File (ไฟล์)", "ManageConnections", "Can Manage Connections ( สามารถ จัดการการเชื่อมต่อ ที่มีผลเฉพาะของเครื่องนี้ได้ )");
            this.AddAccessLevelRow("2. File (ไฟล์)", "ProgramConfig", "Can Program Config ( สามารถ กำหนดค่าการใช้งานของโปรแกรม ที่มีผลเฉพาะของเครื่องนี้ได้ )");
            this.AddAccessLevelRow("2. File (ไฟล์)", "Deactivate", "Can Deactivate Program ( สามารถ ถอดสิทธิ์การใช้งานโปรแกรมของเครื่องนี้ได้ )");

            // Menu Group(Data)
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "GroupData", "Can Use Menu Group Data ( สามารถใช้งาน กลุ่มเมนูข้อมูลได้ )");
            // The Data group is the longest, with 118 entries from GroupData to Preferences. Most
            // entities follow a three-key pattern of a menu key, an Add key and an EditCancel key,
            // such as Category, AddCategory and EditCancelCategory. A few split edit and cancel
            // into separate keys, such as EditProduct with CancelProduct, EditSupplier with
            // CancelSupplier and EditCustomer with CancelCustomer. The exact key set for an entity
            // must be read from these calls and cannot be derived from the pattern.
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "Category", "Can Use Menu Category ( สามารถใช้งาน เมนูประเภทสินค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddCategory", "Can Add Category ( สามารถ เพิ่ม ข้อมูลประเภทสินค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditCancelCategory", "Can Edit Cancel Category (สามารถ แก้ไข, ยกเลิก ข้อมูลประเภทสินค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "ProductGroup", "Can Use Menu Product Group ( สามารถใช้งาน เมนูกลุ่มสินค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddProductGroup", "Can Add Product Group ( สามารถ เพิ่ม ข้อมูลกลุ่มสินค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditCancelProductGroup", "Can Edit Cancel Product Group (สามารถ แก้ไข, ยกเลิก ข้อมูลกลุ่มสินค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "Brand", "Can Use Menu Brand ( สามารถใช้งาน เมนูยี่ห้อสินค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddBrand", "Can Add Brand ( สามารถ เพิ่ม ข้อมูลยี่ห้อสินค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditCancelBrand", "Can Edit Cancel Brand (สามารถ แก้ไข, ยกเลิก ข้อมูลยี่ห้อสินค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "Product", "Can Use Menu Product ( สามารถใช้งาน เมนูสินค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddProduct", "Can Add Product ( สามารถ เพิ่ม ข้อมูลสินค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditProduct", "Can Edit Product ( สามารถ แก้ไข ข้อมูลสินค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "CancelProduct", "Can Cancel Product ( สามารถ ยกเลิก ข้อมูลสินค้าได้ )");
            // Nothing in this method ties a key's wording to its detail text. EditProductPrice
            // carries a detail about editing many products at once, and only the key is
            // constrained. Renaming a key changes the text a lookup by key must use, while
            // changing a detail changes only the description.
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditProductPrice", "Can Multi Edit Product ( สามารถ แก้ไขข้อมูลสินค้าแบบทีละหลายรายการได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "ManageProductUnit", "Can Manage Product Unit ( สามารถ เลือกหน่วยที่ใช้บ่อย, เพิ่ม, แก้ไข, ยกเลิก  ข้อมูลหน่วยสินค้าได้ )");
            // The price keys run from UseProductPrice2 to UseProductPrice5, four entries whose
            // last character is the number. Each is an independent entry, so having one of these
            // keys says nothing about the others.
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "UseProductPrice2", "Can Use Product Price 2 ( สามารถใช้ราคาขายสินค้าช่อง 2 ได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "UseProductPrice3", "Can Use Product Price 3 ( สามารถใช้ราคาขายสินค้าช่อง 3 ได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "UseProductPrice4", "Can Use Product Price 4 ( สามารถใช้ราคาขายสินค้าช่อง 4 ได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "UseProductPrice5", "Can Use Product Price 5 ( สามารถใช้ราคาขายสินค้าช่อง 5 ได้ )");
            // ViewMinPrice sits here, while SellLowerThanMinPrice, which concerns the same minimum
            // price, sits in the Sell group. A group is only the label string passed with each
            // entry, so related keys can be spread across groups.
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "ViewMinPrice", "Can View Min Price ( สามารถดูราคาขายต่ำสุดได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "ViewStandardCost", "Can View Standard Cost ( สามารถดูต้นทุนมาตรฐานได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "ManageProductGroupPrice", "Can Manage Product Group Price ( สามารถ เพิ่ม, แก้ไข กลุ่มราคาขายสินค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "SetProductRawMaterial", "Can Set Product Raw Material ( สามารถ กำหนดวัตถุดิบที่ใช้ผลิตได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "ProductVolume", "Can Use Menu Product Volume ( สามารถใช้งาน เมนูจำนวนที่สัมพันธ์กับราคาขายสินค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddProductVolume", "Can Add Product Volume ( สามารถ เพิ่ม ข้อมูลจำนวนที่สัมพันธ์กับราคาขายสินค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditCancelProductVolume", "Can Edit Cancel Product Volume ( สามารถ แก้ไข, ยกเลิก ข้อมูลจำนวนที่สัมพันธ์กับราคาขายสินค้าได้ )");
            // UploadPicturetoWebsite keeps its mixed casing. Under the default case-insensitive
            // comparison behind the Key constraint, a later entry keyed "UploadPictureToWebsite"
            // would clash with this one as a duplicate rather than count as a new key, unless the
            // dataset is made case-sensitive.
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "UploadPicturetoWebsite", "Can Upload Product Picture to Wewbsite ( สามารถ Upload รูปสินค้าขึ้น Website ได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "ProductSet", "Can Use Menu ProductSet ( สามารถใช้งาน เมนูสินค้าชุดได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddProductSet", "Can Add ProductSet ( สามารถ เพิ่ม ข้อมูลสินค้าชุดได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditCancelProductSet", "Can Edit Cancel ProductSet ( สามารถ แก้ไข, ยกเลิก ข้อมูลสินค้าชุดได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "Service", "Can Use Menu Service ( สามารถใช้งาน เมนูบริการได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddService", "Can Add Service ( สามารถ เพิ่ม ข้อมูลบริการได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditCancelService", "Can Edit Cancel Service ( สามารถ แก้ไข, ยกเลิก ข้อมูลบริการได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "ProductColor", "Can Use Menu Color ( สามารถใช้งาน เมนูสีได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddProductColor", "Can Add Color ( สามารถ เพิ่ม ข้อมูลสีได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditCancelProductColor", "Can Edit Cancel Color ( สามารถ แก้ไข, ยกเลิก ข้อมูลสีได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "ProductSize", "Can Use Menu Size ( สามารถใช้งาน เมนูขนาดสินค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddProductSize", "Can Add Size ( สามารถ เพิ่ม ข้อมูลขนาดสินค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditCancelProductSize", "Can Edit Cancel Size ( สามารถ แก้ไข, ยกเลิก ข้อมูลขนาดสินค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "Unit", "Can Use Menu Unit ( สามารถใช้งาน เมนูหน่วยได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "ProductAlert", "Can Use Menu Set Reorder Point (กำหนดจุดสั่งซื้อ / ตั้งเตือนสินค้าใกล้หมด)");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AutorunSerialNumber", "Can Use Menu Autorum Serial Number ( สามารถใช้งานเมนู กำหนดวิธี สร้างหมายเลข Serial แบบอัตโนมัติ)");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "TableFoodZone", "Can Use Menu Table Food Zone ( สามารถใช้งาน เมนูโซนโต๊ะอาหารได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddTableFoodZone", "Can Add Table Food Zone ( สามารถ เพิ่ม ข้อมูลโซนโต๊ะอาหารได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditCancelTableFoodZone", "Can Edit Cancel Table Food ( สามารถ แก้ไข, ยกเลิก ข้อมูลโซนโต๊ะอาหารได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "TableFood", "Can Use Menu Table Food ( สามารถใช้งาน เมนูโต๊ะอาหารได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddTableFood", "Can Add Table Food ( สามารถ เพิ่ม ข้อมูลโต๊ะอาหารได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditCancelTableFood", "Can Edit Table Food ( สามารถ แก้ไข ข้อมูลโต๊ะอาหารได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "FoodOrderComment", "Can Use Menu Food Order Comment ( สามารถใช้งาน เมนู หมายเหตุกำกับการสั่งอาหารได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddFoodOrderComment", "Can Add Food Order Comment ( สามารถ เพิ่ม ข้อมูลหมายเหตุกำกับการสั่งอาหารได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditCancelFoodOrderComment", "Can Edit Cancel Food Order Comment ( สามารถ แก้ไข, ยกเลิก ข้อมูลหมายเหตุกำกับการสั่งอาหารได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "Printer", "Can Use Menu Printer ( สามารถใช้งาน เมนูเครื่องพิมพ์ได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddPrinter", "Can Add Printer ( สามารถ เพิ่ม ข้อมูลเครื่องพิมพ์สินค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditCancelPrinter", "Can Edit Cancel Printer ( สามารถ แก้ไข, ยกเลิก ข้อมูลเครื่องพิมพ์ได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "Gate", "Can Use Menu Gate ( สามารถใช้งาน เมนูประตูได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddGate", "Can Add Gate ( สามารถ เพิ่ม ข้อมูลประตูได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditCancelGate", "Can Edit Cancel Gate ( สามารถ แก้ไข, ยกเลิก ข้อมูลประตูได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EmbeddedBarcode", "Can Use Menu Embedded Barcode ( สามารถใช้งาน เมนูตั้งค่าบาร์โค้ดสำหรับเครื่องชั่งน้ำหนัก )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "PrintBarcodeProduct", "Can Use Menu Print Barcode Product ( สามารถใช้งาน เมนูพิมพ์ Barcode สินค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "PrintBarcodeSN", "Can Use Menu Print Barcode Serial Number ( สามารถใช้งาน เมนูพิมพ์ Barcode Serial Number ได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "PrintShippingLabel", "Can Use Menu Print Shipping Label ( สามารถใช้งาน เมนูพิมพ์ป้ายชื่อการจัดส่งสินค้า )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "PrintCoupon", "Can Use Menu Print Coupon ( สามารถใช้งาน เมนูพิมพ์ คูปอง ได้ )");
            // Entries for optional features, such as PMT and AddEditCancelPMT here, differ from
            // the others only by a bracketed note at the end of the detail text. The call takes no
            // flag for them, so nothing in this method marks an entry as belonging to an add-on.
            // Without the note such an entry looks like any other. AddEditCancel keys fold three
            // actions into one entry.
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "PMT", "Can Use Menu Promotion ( สามารถใช้งาน เมนูโปรโมชั่นได้ ) - [เฉพาะ Promotion หรือ Mobile Package Add On เท่านั้น]");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddEditCancelPMT", "Can Add Edit Cancel Promotion ( สามารถ เพิ่ม,แก้ไข,ยกเลิก โปรโมชั่นได้ ) - [เฉพาะ Promotion หรือ Mobile Package Add On เท่านั้น]");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "CollectPoint", "Can Use Menu Collect Point ( สามารถใช้งาน เมนูสะสมแต้มได้ ) - [เฉพาะ Collect Point Add On เท่านั้น]");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddEditCancelCPoint", "Can Add Edit Cancel Collect Point ( สามารถ เพิ่ม,แก้ไข,ยกเลิก วิธีการสะสมแต้มได้ ) - [เฉพาะ Collect Point Add On เท่านั้น]");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "MCard", "Can Use Menu Money Card ( สามารถใช้งาน บัตรเงินสดได้ ) - [เฉพาะ Money Card Add On เท่านั้น]");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddMCard", "Can Add MCard ( สามารถ เพิ่ม ข้อมูลบัตรเงินสดได้ ) - [เฉพาะ Money Card Add On เท่านั้น]");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditCancelMCard", "Can Edit Cancel MCard (สามารถ แก้ไข, ยกเลิก ข้อมูลบัตรเงินสดได้ ) - [เฉพาะ Money Card Add On เท่านั้น]");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddRemoveMoneyInMCard", "Can Add Remove Money In Money Card (สามารถ เพิ่ม,ลด เงินในบัตรเติมเงินได้ ) - [เฉพาะ Money Card Add On เท่านั้น]");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "Coupon", "Can Use Menu Coupon ( สามารถใช้งาน คูปอง ) - [เฉพาะ Coupon Add On เท่านั้น]");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddEditCancelCoupon", "Can Add Edit Cancel Coupon ( สามารถ เพิ่ม,แก้ไข,ยกเลิก คูปองได้ ) - [เฉพาะ Coupon Add On เท่านั้น]");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "SetCustomerPrice", "Can Use Menu Set Customer Price ( สามารถใช้งาน เมนูกำหนดราคา และ ส่วนลด ที่จะขายให้กับลูกค้าแต่ละราย )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "Supplier", "Can Use Menu Supplier ( สามารถใช้งาน เมนูผู้ขายได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddSupplier", "Can Add Supplier ( สามารถ เพิ่ม ข้อมูลผู้ขายได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditSupplier", "Can Edit Supplier ( สามารถ แก้ไข ข้อมูลผู้ขายได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "CancelSupplier", "Can Cancel Supplier ( สามารถ ยกเลิก ข้อมูลผู้ขายได้ )");
            // AddRemoveSupplierACN, like AddRemoveCustomerPoint and AddRemoveCustomerACN further
            // down, uses an AddRemove verb pair. This joins the Add, EditCancel and AddEditCancel
            // styles already in this group, so the verb part of a key cannot be assumed from one
            // style.
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddRemoveSupplierACN", "Can Add Remove Supplier Advance Credit Note ( สามารถ เพิ่ม, ลบ เงินที่ชำระให้ผู้จำหน่ายล่วงหน้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "Customer", "Can Use Menu Customer ( สามารถใช้งาน เมนูลูกค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddCustomer", "Can Add Customer ( สามารถ เพิ่ม ข้อมูลลูกค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditCustomer", "Can Edit Customer ( สามารถ แก้ไข ข้อมูลลูกค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "CancelCustomer", "Can Cancel Customer ( สามารถ ยกเลิก ข้อมูลลูกค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "SetMemberExpire", "Can Set Member Expire ( สามารถตั้งค่าวันหมดอายุสมาชิกของลูกค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "SetMemberLevelExpire", "Can Set Member Level Expire ( สามารถกำหนดวันหมดอายุตามระดับสมาชิกของลูกค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddRemoveCustomerPoint", "Can Add Remove Customer Point ( สามารถ เพิ่ม, ลบ Point ของลูกค้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddRemoveCustomerACN", "Can Add Remove Customer Advance Credit Note ( สามารถ เพิ่ม, ลบ เงินที่ลูกค้าชำระล่วงหน้าได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "BFI", "Can Use Menu BFI ( สามารถใช้งาน เมนูสถาบันการเงินได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddBFI", "Can Add BFI ( สามารถ เพิ่ม ข้อมูลสถาบันการเงินได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditCancelBFI", "Can Edit Cancel BFI ( สามารถ แก้ไข, ยกเลิก ข้อมูลสถาบันการเงินได้ )");
            // BankAccount follows the three-key pattern with AddBankAccount and
            // EditCancelBankAccount. Banknote, a few entries below, instead places the verbs after
            // the noun in BanknoteAddEditCancel. Word order inside keys varies, so a lookup must
            // use the exact literal.
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "BankAccount", "Can User Menu Bank Account ( สามารถใช้งาน เมนูบัญชีธนาคารได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddBankAccount", "Can Add Bank Account ( สามารถ เพิ่ม ข้อมูลบัญชีธนาคารได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditCancelBankAccount", "Can Edit Cancel Bank Account ( สามารถ แก้ไข, ยกเลิก ข้อมูลบัญชีธนาคารได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "Currency", "Can Use Menu Currency ( สามารถใช้งาน เมนูสกุลเงินและอัตราแลกเปลี่ยนได้)");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddCurrency", "Can Add Currency ( สามารถ เพิ่ม ข้อมูลสกุลเงินและอัตราแลกเปลี่ยนได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditCancelCurrency", "Can Edit Cancel Currency (สามารถ แก้ไข, ยกเลิก ข้อมูลสกุลเงินและอัตราแลกเปลี่ยนได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "Banknote", "Can User Menu Banknote ( สามารถใช้งานเมนู ธนบัตรได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "BanknoteAddEditCancel", "Can Add Edit Cancel Banknote ( สามารถ เพิ่ม, แก้ไข, ยกเลิก ธนบัตรได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "Delivery", "Can Use Menu Delivery ( สามารถใช้งาน เมนูการจัดส่งได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddDelivery", "Can Add Delivery ( สามารถ เพิ่ม ข้อมูลการจัดส่งได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditCancelDelivery", "Can Edit Cancel Delivery ( สามารถ แก้ไข, ยกเลิก ข้อมูลการจัดส่งได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AutorunBillNumber", "Can Autorun BillNumber ( สามารถใช้งาน เมนู กำหนดวิธีการสร้างเลขที่บิลแบบอัตโนมัติได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditAutorunBillNumber", "Can Edit Autorun BillNumber ( สามารถ แก้ไข วิธีการสร้างเลขที่บิลแบบอัตโนมัติได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "Officer", "Can Use Menu Officer ( สามารถใช้งาน เมนูพนักงานได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddOfficer", "Can Add Officer ( สามารถ เพิ่ม ข้อมูลพนักงานได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditCancelOfficer", "Can Edit Cancel Officer ( สามารถ แก้ไข, ยกเลิก ข้อมูลพนักงานได้ )");
            // The four work-calendar entries carry a bracketed Payroll note in their details,
            // which is only descriptive text like the add-on notes. ViewOtherWorkCalendar uses
            // "ViewOther" without "Branch", so a search for keys beginning with "ViewOtherBranch"
            // does not find it.
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "WorkCalendar", "Can Use Menu Work Calendar ( สามารถใช้เมนู ปฏิทินการทำงาน ของพนักงาน ได้ ) [เฉพาะระบบ Payroll เท่าน้น]");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "ViewOtherWorkCalendar", "Can View Other Work Calendar ( สามารถ ดูตารางการทำงานของพนักงานคนอื่น ได้) [เฉพาะระบบ Payroll เท่าน้น]");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "ManageWorkCalendar", "Can Manage Work Calendar ( สามารถเพิ่มแก้ไข ปฏิทินการทำงาน และ การลงเวลางาน ของพนักงาน ได้ ) [เฉพาะระบบ Payroll เท่าน้น]");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "WorkSummary", "Can Use Menu Work Summary ( สามารถใช้เมนู สรุปการทำงาน ของพนักงาน ได้ ) [เฉพาะระบบ Payroll เท่าน้น]");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "Branch", "Can Use Menu Branch ( สามารถใช้งาน เมนูสาขาได้ )");
            // Branch has a menu key and two separate edit keys, EditBranch and
            // EditBranchDefaultProperty, and no Add key for it appears in this list. The two edit
            // keys are independent entries.
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditBranch", "Can Edit Branch ( สามารถ แก้ไข ข้อมูลสาขาได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditBranchDefaultProperty", "Can Edit Branch Default Property ( สามารถ แก้ไข ค่าเริ่มต้นการใช้งานโปรแกรมของสาขาได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "Company", "Can Use Menu Company ( สามารถใช้งาน เมนูบริษัทได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "AddCompany", "Can Add Company ( สามารถ เพิ่ม ข้อมูลบริษัทได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "EditCancelCompany", "Can Edit Cancel Company ( สามารถ แก้ไข, ยกเลิก ข้อมูลการบริษัทได้ )");
            // ChangePassword and Preferences close the Data group under its label, even though
            // password management also appears as ManageUserNamePassword in the admin group.
            // Grouping comes only from the first argument, so moving an entry to another group
            // means changing that string while its key stays the same.
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "ChangePassword", "Can Change Password ( สามารถ แก้ไข รหัสผ่านได้ )");
            this.AddAccessLevelRow("3. Data (ข้อมูล)", "Preferences", "Can Use Menu Preferences ( สามารถใช้งานเมนู ตั้งค่าทั่วไปได้ )");

            // Menu Group(Buy)
            this.AddAccessLevelRow("4. Buy (ซื้อ)", "GroupBuy", "Can Use Group Menu Buy ( สามารถใช้งาน กลุ่มเมนูซื้อได้ )");
            // Each group from Data onward opens with a key starting "Group": GroupData, GroupBuy,
            // GroupStock, GroupSell, GroupMoney, GroupRepair and GroupReport. The admin, general
            // and file groups have none. The Buy group holds 25 entries, starting with that key
            // and ending with EditCancelCNSupplier.
            this.AddAccessLevelRow("4. Buy (ซื้อ)", "Buy", "Can Use Menu Buy ( สามารถใช้งาน เมนูซื้อสินค้าได้ )");
            this.AddAccessLevelRow("4. Buy (ซื้อ)", "ChangeBuyDate", "Can Change Buy Date ( สามารถใช้เปลี่ยนวันที่ซื้อสินค้าได้ )");
            this.AddAccessLevelRow("4. Buy (ซื้อ)", "BuyDetail", "Can Use Menu Buy View ( สามารถใช้งาน เมนูดูรายการซื้อสินค้าได้ )");
            // Eight keys share the prefix ViewOtherBranch: Buy and CNSupplier here, Stock and
            // Produce in the Stock group, Sell and CNCustomer in Sell, Expensed in Money, and
            // Report in the Report group. Each is an independent entry with its own unique key.
            this.AddAccessLevelRow("4. Buy (ซื้อ)", "ViewOtherBranchBuy", "Can View Other Branch Buy ( สามารถดูรายการซื้อ และ ยอดจ่ายเงิน ของสาขาอื่นได้ )");
            this.AddAccessLevelRow("4. Buy (ซื้อ)", "EditBuy", "Can Edit Buy ( สามารถ แก้ไขรายการซื้อสินค้าได้ )");
            this.AddAccessLevelRow("4. Buy (ซื้อ)", "EditBuyPrice", "Can Edit Buy Price ( สามารถ แก้ไขราคาซื้อสินค้าได้ )");
            this.AddAccessLevelRow("4. Buy (ซื้อ)", "PayMoneyForBuy", "Can Pay Money For Buy ( สามารถ ทำชำระเงินในรายการซื้อสินค้าได้ )");
            this.AddAccessLevelRow("4. Buy (ซื้อ)", "CancelBuy", "Can Cancel Buy ( สามารถ ยกเลิก รายการซื้อสินค้าได้ )");
            this.AddAccessLevelRow("4. Buy (ซื้อ)", "CancelPayToSupplier", "Can Cancel Pay To Supplier ( สามารถ ยกเลิกรายการชำระเงินให้ผู้จำหน่ายได้ )");
            this.AddAccessLevelRow("4. Buy (ซื้อ)", "BuyItemDetail", "Can Use Menu Buy Item View ( สามารถใช้งาน เมนูดูรายการซื้อแยกตามสินค้าได้ )");
            this.AddAccessLevelRow("4. Buy (ซื้อ)", "PurchaseOrder", "Can Use Menu Purchase Order ( สามารถใช้งาน เมนูสั่งซื้อสินค้าได้ )");
            // Date changes have a separate key for each document type: ChangeBuyDate,
            // ChangePODate, ChangeSellDate, ChangeQuotationDate and ChangeSalesOrderDate. Each is
            // matched by its own exact text, and there is no shared date key.
            this.AddAccessLevelRow("4. Buy (ซื้อ)", "ChangePODate", "Can Change Purchase Order Date ( สามารถใช้เปลี่ยนวันที่สั่งซื้อสินค้าได้ )");
            this.AddAccessLevelRow("4. Buy (ซื้อ)", "PODetail", "Can Use Menu Purchase Order View ( สามารถใช้งาน เมนูดูรายการสั่งซื้อสินค้าได้ )");
            this.AddAccessLevelRow("4. Buy (ซื้อ)", "EditPO", "Can Edit Purchase Order ( สามารถ แก้ไข รายการสั่งซื้อสินค้าได้ )");
            this.AddAccessLevelRow("4. Buy (ซื้อ)", "CancelPO", "Can Cancel Purchase Order ( สามารถ ยกเลิก รายการสั่งซื้อสินค้าได้ )");
            // Six keys cover print forms: EditPOPrintForm, EditSellPrintForm9x11,
            // EditQuotationPrintForm, EditSellBillNotePrintForm, EditRepairJobPrintForm and
            // EditRepairPrintForm. They are spread over the Buy, Sell and Repair groups, and none
            // depends on another.
            this.AddAccessLevelRow("4. Buy (ซื้อ)", "EditPOPrintForm", "Can Edit Purchase Order Print Form ( สามารถ แก้ไขแบบฟอร์มการพิมพ์ใบสั่งซื้อได้ )");
            this.AddAccessLevelRow("4. Buy (ซื้อ)", "PrintBuyBillNote", "Can Use Menu Print Buy Billing Note ( สามารถใช้งาน เมนูพิมพ์รับใบวางบิลได้ )");
            this.AddAccessLevelRow("4. Buy (ซื้อ)", "CNSupplier", "Can Use Menu Credit Note Supplier ( สามารถใช้งาน ลดหนี้ผู้จำหน่ายได้ )");
            // CNSupplierNoRefer is its own key beside CNSupplier, so the two credit-note variants
            // are granted by separate entries. A key that begins with another key's text is still
            // a distinct value, because the constraint compares whole strings.
            this.AddAccessLevelRow("4. Buy (ซื้อ)", "CNSupplierNoRefer", "Can Use Menu Credit Note Supplier No Refer ( สามารถใช้งาน ลดหนี้ผู้จำหน่าย แบบไม่อ้างอิงใบซื้อได้)");
            this.AddAccessLevelRow("4. Buy (ซื้อ)", "CNSupplierDetail", "Can Use Menu Credit Note Supplier View ( สามารถใช้งาน เมนูดูรายการลดหนี้ผู้จำหน่ายได้ )");
            this.AddAccessLevelRow("4. Buy (ซื้อ)", "InputCNSupplierProductComment", "Can Input Credit Note Supplier Product Comment ( สามารถป้อนหมายเหตุกำกับสินค้าในหน้า ลดหนี้ผู้จำหน่ายได้ )");
            this.AddAccessLevelRow("4. Buy (ซื้อ)", "AddEditCNSupplierProductComment", "Can Add Edit Supplier Product Comment ( สามารถเพิ่มและแก้ไข หมายเหตุกำกับสินค้า ในส่วนของลดหนี้ผู้จำหน่ายได้ )");
            this.AddAccessLevelRow("4. Buy (ซื้อ)", "ViewOtherBranchCNSupplier", "Can View Other Branch Credit Note Supplier ( สามารถดูรายการลดหนี้ผู้จำหน่าย ของสาขาอื่นได้ )");
            this.AddAccessLevelRow("4. Buy (ซื้อ)", "EditCancelCNSupplier", "Can Edit Cancel Credit Note Supplier ( สามารถแก้ไข,ยกเลิก รายการลดหนี้ผู้จำหน่ายได้ )");

            // Menu Group(Stock)
            this.AddAccessLevelRow("5. Stock (คลังสินค้า)", "GroupStock", "Can Use Group Menu Stock ( สามารถใช้งาน กลุ่มเมนูคลังสินค้าได้ )");
            // The Stock group holds 21 entries. Five separate view keys come first: Stock,
            // StockViewByDate, StockSerialView, StockExpireView and StockSizeView, followed by the
            // branch-visibility key and the stock-out and stock-in keys.
            this.AddAccessLevelRow("5. Stock (คลังสินค้า)", "Stock", "Can Use Menu Stock View ( สามารถใช้งาน เมนูคลังสินค้าได้ )");
            this.AddAccessLevelRow("5. Stock (คลังสินค้า)", "StockViewByDate", "Can Use Menu Stock View By Date ( สามารถใช้งาน เมนูคลังสินค้าโดยระบุวันที่ได้ )");
            this.AddAccessLevelRow("5. Stock (คลังสินค้า)", "StockSerialView", "Can Use Menu Stock Serial View ( สามารถใช้งาน เมนู Serial Number ในคลังสินค้าได้ )");
            this.AddAccessLevelRow("5. Stock (คลังสินค้า)", "StockExpireView", "Can Use Menu Stock Expire View ( สามารถใช้งาน เมนู วันหมดอายุ ในคลังสินค้าได้ )");
            this.AddAccessLevelRow("5. Stock (คลังสินค้า)", "StockSizeView", "Can Use Menu Stock Size View ( สามารถใช้งาน เมนู คลังสินค้า ดูตามขนาดได้ )");
            this.AddAccessLevelRow("5. Stock (คลังสินค้า)", "ViewOtherBranchStock", "Can View Other Branch Stock ( สามารถดูสินค้าในคลังสินค้า ของสาขาอื่นได้ )");
            this.AddAccessLevelRow("5. Stock (คลังสินค้า)", "StockOut", "Can Use Menu Stock Out ( สามารถใช้งาน เมนูนำสินค้าออกได้ )");
            this.AddAccessLevelRow("5. Stock (คลังสินค้า)", "StockIn", "Can Use Menu Stock In ( สามารถ ทำรายการรับสินค้าเข้าได้ )");
            this.AddAccessLevelRow("5. Stock (คลังสินค้า)", "StockInOutDetail", "Can Use Menu Stock In Out View ( สามารถใช้งาน เมนูรายการโอนสินค้า เข้า - ออกได้ )");
            this.AddAccessLevelRow("5. Stock (คลังสินค้า)", "StockInOutItemDetail", "Can Use Menu Stock In Out Item View ( สามารถใช้งาน เมนูรายการโอนสินค้า เข้า - ออก แยกตามสินค้าได้ )");
            // The four Produce entries carry a bracketed note for the production system.
            // ViewOtherBranchProduce sits among them, apart from ViewOtherBranchStock a few lines
            // above, though both are in the same group.
            this.AddAccessLevelRow("5. Stock (คลังสินค้า)", "Produce", "Can Use Menu Produce ( สามารถใช้งาน เมนูผลิตสินค้าได้ ) - [เฉพาะระบบผลิตเท่านั้น]");
            this.AddAccessLevelRow("5. Stock (คลังสินค้า)", "ProduceView", "Can Use Menu Produce View ( สามารถใช้งาน เมนูรายการผลิตสินค้าได้ ) - [เฉพาะระบบผลิตเท่านั้น]");
            this.AddAccessLevelRow("5. Stock (คลังสินค้า)", "ViewOtherBranchProduce", "Can View Other Branch Produce ( สามารถดูข้อมูลการผลิต ของสาขาอื่นได้ ) - [เฉพาะระบบผลิตเท่านั้น]");
            this.AddAccessLevelRow("5. Stock (คลังสินค้า)", "CancelProduce", "Can Cancel Produce ( สามารถ ยกเลิก รายการผลิตสินค้าได้ ) - [เฉพาะระบบผลิตเท่านั้น]");
            this.AddAccessLevelRow("5. Stock (คลังสินค้า)", "EditCancelStockOut", "Can Edit Cancel Stock Out ( สามารถ แก้ไข, ยกเลิก รายการโอนสินค้าออกได้ )");
            // InventoryCount, InputInventoryCount and InputInventoryCountFromProductList are three
            // separate entries. InputInventoryCount is a prefix of
            // InputInventoryCountFromProductList, yet the two remain distinct because the Key
            // constraint compares whole values.
            this.AddAccessLevelRow("5. Stock (คลังสินค้า)", "InventoryCount", "Can Use Menu Inventory Count ( สามารถใช้งานเมนู ตรวจนับสินค้าในคลังสินค้าได้ )");
            this.AddAccessLevelRow("5. Stock (คลังสินค้า)", "InputInventoryCount", "Can Input Inventory Count ( สามารถป้อนข้อมูลเพื่อตรวจนับสินค้าในคลังสินค้าได้ )");
            this.AddAccessLevelRow("5. Stock (คลังสินค้า)", "InputInventoryCountFromProductList", "Can Input Inventory Count From Product List ( สามารถป้อนข้อมูลเพื่อตรวจนับสินค้า โดยเลือกจากข้อมูสินค้าได้ )");
            this.AddAccessLevelRow("5. Stock (คลังสินค้า)", "StockAdjustment", "Can Use Menu Stock Adjustment ( สามารถใช้งานเมนู ปรับปรุงจำนวนสินค้าในคลังสินค้าได้ )");
            this.AddAccessLevelRow("5. Stock (คลังสินค้า)", "StockAdjustmentDetail", "Can Use Menu Stock Adjustment View ( สามารถใช้งานเมนู ดูรายการปรับปรุงจำนวนสินค้าในคลังสินค้าได้ )");

            // Menu Group(Sell)
            this.AddAccessLevelRow("6. Sell (ขาย)", "GroupSell", "Can Use Group Sell ( สามารถใช้งาน กลุ่มเมนูขายได้ )");
            // The Sell group holds 65 entries, second only to Data. After GroupSell and Sell, many
            // keys start with "Sell" and each covers one action on the sell page, such as
            // SellChangeUnit, SellUseEditButton and SellUseDeleteButton.
            this.AddAccessLevelRow("6. Sell (ขาย)", "Sell", "Can Use Menu Sell ( สามารถใช้งาน เมนูขายสินค้าได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "OpenMultipleSellPage", "Can Open Multiple Sell Pages ( สามารถเปิดหน้าขายได้มากกว่า 1 หน้า )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "SellSelectCustomer", "Can Select Customer In Sell Page ( สามารถเลือกลูกค้าในหน้าขายได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "SellInputCustomerBarcodeByKeyboard", "Can Input Customer Barcode by Keyboard In Sell Page ( สามารถป้อนบาร์โค้ดลูกค้าในหน้าขายโดยใช้ Keyboard ได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "ChangeSellDate", "Can Change Sell Date ( สามารถใช้เปลี่ยนวันที่ขายสินค้าได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "SellChangeUnit", "Can Change Unit In Sell ( สามารถเปลี่ยนหน่วยสินค้าในหน้าขายสินค้าได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "SellUseEditButton", "Can Use Edit Button In Sell Page ( สามารถกดปุ่ม Edit ในหน้าขายได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "SellUseDeleteButton", "Can Use Delete Button In Sell Page( สามารถกดปุ่ม Delete ในหน้าขายได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "SellManageItemInProductSet", "Can Manage Item In Product Set In Sell Page( สามารถเพิ่ม/แก้ไข/ลบ รายการสินค้าในสินค้าชุด ในหน้าขายได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "EditSellPrice", "Can Edit Sell Item Price ( สามารถแก้ไข ราคาและส่วนลดเวลาขายสินค้าแต่ละชนิดได้ )");
            // SellLowerThanMinPrice is separate from EditSellPrice just above it, and
            // EditSellEndDiscount and EditSellServiceCharge follow as further separate entries.
            // Each price-related action in the sell page has its own key.
            this.AddAccessLevelRow("6. Sell (ขาย)", "SellLowerThanMinPrice", "Can Sell Lower Than Min Price ( สามารถขายสินค้าต่ำกว่าราคาต่ำสุดที่กำหนดไว้ได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "EditSellEndDiscount", "Can Edit Sell Bill Discount ( สามารถแก้ไข ส่วนลดท้ายบิลขายได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "EditSellServiceCharge", "Can Edit Sell Bill Service Charge ( สามารถแก้ไข Service Charge ท้ายบิลขายได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "EditSellInvoice", "Can Edit Sell Invoice ( สามารถแก้ไข เลขที่ใบกำกับใบขายได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "SellImportExcelFile", "Can Import Sell Data From Excel File ( สามารถนำเข้ารายการขายสินค้าจากไฟล์ Excel ได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "CollectSomeCash", "Can Collect Come Cash ( สามารถเก็บเงินสดบางส่วนได้ )");
            // The receive keys ReceiveCCard, ReceiveLoan, ReceiveCheque and ReceiveTransfer sit in
            // the Sell group. The Money group has its own separate menu keys, CreditCard, Loan,
            // ChequeReceive and TransferReceive, which are different strings and do not collide
            // with these.
            this.AddAccessLevelRow("6. Sell (ขาย)", "ReceiveCCard", "Can Receive Credit Card ( สามารถรับบัตรเครดิตได้ได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "ReceiveLoan", "Can Receive Loan ( สามารถรับเงินผ่อนได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "ReceiveCheque", "Can Receive Cheque ( สามารถรับเช็คได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "ReceiveTransfer", "Can Receive Transfer ( สามารถรับเงินโอนได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "CreateCreditSell", "Can Create Credit Sell ( สามารถเปิดใบขายโดยที่ยังมียอดค้างชำระได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "SellExitWhenHaveItemInList", "Can Exit Sell When Have Item In List ( สามารถออกจากหน้าขายโดยที่ยังมีรายการขายค้างอยู่ได้ )");
            // Four restaurant entries carry a bracketed note here: SellByTableFood, CancelOrder,
            // CancelOrderWhenServe and RestaurantWebApp. MonitorFoodOrderStatus, later in this
            // group, and ReportTableFoodCancelOrder, in the Report group, carry the same note.
            this.AddAccessLevelRow("6. Sell (ขาย)", "SellByTableFood", "Can Use Menu Sell By Table Food ( สามารถใช้งาน ขายโดยใช้ โต๊ะอาหารได้ ) - [เฉพาะ ระบบร้านอาหาร เท่านั้น]");
            this.AddAccessLevelRow("6. Sell (ขาย)", "CancelOrder", "Can Cancel Food Order ( สามารถยกเลิกรายการสั่งอาหารได้ ) - [เฉพาะ ระบบร้านอาหาร เท่านั้น]");
            this.AddAccessLevelRow("6. Sell (ขาย)", "CancelOrderWhenServe", "Can Cancel Food Order When Serve ( สามารถยกเลิกรายการสั่งอาหารที่เสริฟไปแล้วได้ ) - [เฉพาะ ระบบร้านอาหาร เท่านั้น]");
            this.AddAccessLevelRow("6. Sell (ขาย)", "RestaurantWebApp", "Can User Restaurant Web Application ( สามารถสั่งอาหารผ่าน Web Application [Smart Phone, Tablet, ฯลฯ] ได้ ) - [เฉพาะ ระบบร้านอาหาร เท่านั้น]");
            this.AddAccessLevelRow("6. Sell (ขาย)", "SellDetail", "Can Use Menu Sell View ( สามารถใช้งาน เมนูดูการขายสินค้าได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "ViewCancelSellBill", "Can View Cancel Sell Bill ( สามารถดูใบขายที่ยกเลิกได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "SellViewShowDocumentNumber", "Display Sell ID, DocNo, Invoice Number In Sell View ( สามารถดู ID, เลขที่เอกสาร, เลขที่ใบกำกับ ของใบขายในหน้า Sell View ได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "SellDetailViewTopSummary", "Can View Top Sell Summary in Menu Sell View ( สามารถดูผลรวมยอดขายที่ค้นหาได้ในเมนู ดูการขายสินค้า )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "ViewOtherBranchSell", "Can View Other Branch Sell ( สามารถดูยอดขาย และ ยอดรับเงิน ของสาขาอื่นได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "EditSell", "Can Edit Sell ( สามารถ แก้ไข รายการขายสินค้าได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "ReceiveMoneyFromSell", "Can Receive Money From Sell ( สามารถ รับเงิน จากรายการขายสินค้าได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "CancelSell", "Can Cancel Sell ( สามารถ ยกเลิก รายการขายสินค้าได้ )");
            // EditCancelSellWhenNotCurrentDay is separate from EditSell and CancelSell, and one
            // combined key covers both actions.
            this.AddAccessLevelRow("6. Sell (ขาย)", "EditCancelSellWhenNotCurrentDay", "Can Edit Cancel Sell When Not Current Day ( สามารถ แก้ไข ยกเลิก รายการขายสินค้าที่ไม่ได้เป็นของวันที่ปัจจุบันได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "SellItemDetail", "Can Use Menu Sell Item View ( สามารถใช้งาน เมนูดูการขาย แยกตามสินค้าได้ )");
            // EditSellPrintForm9x11 is handled like any other key text. The characters after
            // "PrintForm" are part of the unique value, so a lookup must use the full string.
            this.AddAccessLevelRow("6. Sell (ขาย)", "EditSellPrintForm9x11", "Can Edit Sell Print Form ( สามารถ แก้ไขแบบฟอร์มการพิมพ์กำกับภาษีขายได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "SellProductSetDetail", "Can Use Menu Sell Product Set View ( สามารถใช้งาน เมนูดูรายการขาย แยกตามสินค้าชุดได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "PMTUse", "Can Use Menu Promotion Use ( สามารถใช้งาน เมนูรายการโปรโมชั่นที่ขายไปได้ ) - [เฉพาะ Promotion Add On เท่านั้น]");
            // PMTMPackageUse and EditPMTMPackageUse carry a Mobile Package note, while PMTUse just
            // above carries a Promotion note. All three share the PMT start without depending on
            // the PMT entries in the Data group.
            this.AddAccessLevelRow("6. Sell (ขาย)", "PMTMPackageUse", "Can Use Menu Mobile Package Use ( สามารถใช้งาน เมนูรายการแพ็กเกจมือถือที่ขายไปได้ ) - [เฉพาะ Mobile Package Add On เท่านั้น]");
            this.AddAccessLevelRow("6. Sell (ขาย)", "EditPMTMPackageUse", "Can Edit Mobile Package Use ( สามารถแก้ไข สถานะการรับเงินจากแพ็กเกจมือถือที่ขายไปได้ ) - [เฉพาะ Mobile Package Add On เท่านั้น]");
            this.AddAccessLevelRow("6. Sell (ขาย)", "MonitorFoodOrderStatus", "Can Monitor Food Order Status ( สามารถตรวจสอบสถานะการสั่งอาหารได้ ) - [เฉพาะ ระบบร้านอาหาร เท่านั้น]");
            this.AddAccessLevelRow("6. Sell (ขาย)", "Quotation", "Can Use Menu Quotation ( สามารถใช้งาน เมนูเสนอราคาได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "ChangeQuotationDate", "Can Change Quotation Date ( สามารถเปลี่ยนวันที่เสนอราคาได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "QuotationDetail", "Can Use Menu Quotation View ( สามารถใช้งาน เมนูดูรายการเสนอราคาได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "EditQuotation", "Can Edit Quotation ( สามารถ แก้ไข รายการเสนอราคาได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "CancelQuotation", "Can Cancel Quotation ( สามารถ ยกเลิก รายการเสนอราคาได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "EditQuotationPrintForm", "Can Edit Quotation Print Form ( สามารถ แก้ไขแบบฟอร์มการพิมพ์ใบเสนอราคาได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "ChangeSalesOrderDate", "Can Change Sales Order Date ( สามารถ เปลี่ยนวันที่ใบสั่งขายได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "SellBillNote", "Can Use Menu Sell Billing Note ( สามารถใช้งาน เมนูวางบิลได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "SellBillNoteDetail", "Can Use Menu Sell Billing Note View ( สามารถใช้งาน เมนูดูรายการวางบิลได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "EditSellBillNote", "Can Edit Sell Billing Note ( สามารถใช้งาน แก้ไข รายการวางบิลได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "CancelSellBillNote", "Can Cancel Sell Billing Note ( สามารถใช้งาน ยกเลิก รายการวางบิลได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "EditSellBillNotePrintForm", "Can Edit Sell Bill Note Print Form ( สามารถ แก้ไขแบบฟอร์มการพิมพ์ใบวางบิลได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "CNCustomer", "Can Use Menu Credit Note Customer ( สามารถใช้งาน เมนูลดหนี้ลูกค้าได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "CNCustomerDetail", "Can Use Menu Credit Note Customer View ( สามารถใช้งาน เมนูดูรายการลดหนี้ลูกค้าได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "ViewOtherBranchCNCustomer", "Can View Other Branch Credit Note Customer ( สามารถดูรายการลดหนี้ลูกค้า ของสาขาอื่นได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "EditCancelCNCustomer", "Can Edit Cancel Credit Note Customer ( สามารถแก้ไข,ยกเลิก รายการลดหนี้ลูกค้าได้ )");
            // The MCard top-up and refund keys sit in the Sell group, while MCard, AddMCard,
            // EditCancelMCard and AddRemoveMoneyInMCard sit in the Data group. Where an entry
            // lives depends only on its label argument.
            this.AddAccessLevelRow("6. Sell (ขาย)", "MCardTopUpCheckBalance", "Can Use Menu Money Card Top Up/Refund/Balance ( สามารถใช้งาน เมนูเติมเงิน/คืนเงิน/เช็คยอด บัตรเงินสดได้ ) [เฉพาะ บัตรเงินสด Add on เท่านั้น]");
            this.AddAccessLevelRow("6. Sell (ขาย)", "MCardRefund", "Can Refund Money Card ( สามารถคืนเงินคงเหลือในบัตรเงินสดได้ ) [เฉพาะ บัตรเงินสด Add on เท่านั้น]");
            // WorkingTimeOpen, WorkingTimeClose, WorkingTimeDetail and SellWithoutOpenWorkingTime
            // end the Sell group as four separate entries.
            this.AddAccessLevelRow("6. Sell (ขาย)", "WorkingTimeOpen", "Can Open Working Time ( สามารถ เปิดกะได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "WorkingTimeClose", "Can Close Working Time( สามารถ ปิดกะได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "WorkingTimeDetail", "Can Use Menu Working Time View ( สามารถใช้งาน เมนูดูรายการกะได้ )");
            this.AddAccessLevelRow("6. Sell (ขาย)", "SellWithoutOpenWorkingTime", "Can Sell Without Open Working Time ( สามารถทำรายการขายได้โดยไม่ต้องเปิดกะ )");

            // Menu Group(Money)
            this.AddAccessLevelRow("7. Money (ระบบเงิน)", "GroupMoney", "Can Use Group Menu Money ( สามารถใช้งาน กลุ่มเมนูระบบเงินได้ )");
            // The Money group holds 21 entries. Drawer is the menu key, and
            // OpenDrawerForReceiveMoney, OpenDrawer and OpenDrawerForExchangeMoney follow.
            // OpenDrawer is a prefix of the other two, yet it remains its own unique value.
            this.AddAccessLevelRow("7. Money (ระบบเงิน)", "Drawer", "Can Use Menu Drawer ( สามารถใช้งาน เมนูลิ้นชักเก็บเงินได้ )");
            this.AddAccessLevelRow("7. Money (ระบบเงิน)", "OpenDrawerForReceiveMoney", "Can Open Drawer For Put Receive Money Without Sell Bill ( สามารถ เปิดลิ้นชักเก็บเงินเพื่อเก็บเงินลูกค้าแบบไม่มีใบขายได้ )");
            this.AddAccessLevelRow("7. Money (ระบบเงิน)", "OpenDrawer", "Can Open Drawer For Put Money In And Take Money Out ( สามารถ เปิดลิ้นชักเก็บเงินเพื่อเอาเงินเข้า และ เอาเงินออกได้ )");
            this.AddAccessLevelRow("7. Money (ระบบเงิน)", "OpenDrawerForExchangeMoney", "Can Open Drawer For Exchange Money ( สามารถ เปิดลิ้นชักเก็บเงินเพื่อแลกเงินได้ )");
            this.AddAccessLevelRow("7. Money (ระบบเงิน)", "CreditCard", "Can Use Menu Credit Card Receive( สามารถใช้งาน เมนูรายการรับบัตรเครดิตได้ )");
            this.AddAccessLevelRow("7. Money (ระบบเงิน)", "Loan", "Can Use Menu Loan Receive( สามารถใช้งาน เมนูรายการรับเงินผ่อน )");
            this.AddAccessLevelRow("7. Money (ระบบเงิน)", "ChequeReceive", "Can Use Menu Cheque Receive ( สามารถใช้งาน เมนูรายการรับเช็คได้ )");
            this.AddAccessLevelRow("7. Money (ระบบเงิน)", "EditChequeReceive", "Can Edit Cheque Receive ( สามารถ แก้ไขหมายเหตุ และ สถานะเช็ครับได้ )");
            this.AddAccessLevelRow("7. Money (ระบบเงิน)", "TransferReceive", "Can Use Menu Transfer Receive ( สามารถใช้งาน เมนูรายการรับเงินโอนได้ )");
            this.AddAccessLevelRow("7. Money (ระบบเงิน)", "CustomerACNUsage", "Can Use Menu Customer Advance CN Usage ( สามารถใช้งาน รายการที่ลูกค้าใช้เงินที่ชำระล่วงหน้าได้ )");
            // CashPay, ChequePay and TransferPay are separate menu keys. TransferMoneyForChequePay
            // and ChequePayTransfer are two more keys, one for the action and one for its menu.
            this.AddAccessLevelRow("7. Money (ระบบเงิน)", "CashPay", "Can Use Menu Cash Pay ( สามารถใช้งาน เมนูรายการจ่ายเงินสดให้ผู้จำหน่ายได้ )");
            this.AddAccessLevelRow("7. Money (ระบบเงิน)", "ChequePay", "Can Use Menu Check Pay ( สามารถใช้งาน เมนูรายการจ่ายเช็คให้ผู้จำหน่ายได้ )");
            this.AddAccessLevelRow("7. Money (ระบบเงิน)", "TransferMoneyForChequePay", "Can Transfer Money for Check Pay ( สามารถ ทำรายการ นำเข้าบัญชีเพื่อให้มีพอจ่ายเช็คได้ )");
            this.AddAccessLevelRow("7. Money (ระบบเงิน)", "ChequePayTransfer", "Can Use Menu Check Pay Transfer ( สามารถใช้งาน เมนูรายการนำเงินเข้าบัญชีเพื่อให้มีพอจ่ายเช็คได้ )");
            this.AddAccessLevelRow("7. Money (ระบบเงิน)", "TransferPay", "Can Use Menu Transfer Pay ( สามารถใช้งาน เมนู รายการโอนเงินให้ผู้จำหน่ายได้ )");
            // The Expensed family splits Add, Edit and Cancel into three keys, AddExpensed,
            // EditExpensed and CancelExpensed. This differs from the EditCancel pairs in the Data
            // group, and ViewOtherBranchExpensed sits between the menu key and those three.
            this.AddAccessLevelRow("7. Money (ระบบเงิน)", "Expensed", "Can Use Menu Expensed ( สามารถใช้งาน เมนู ค่าใช้จ่ายได้ )");
            this.AddAccessLevelRow("7. Money (ระบบเงิน)", "ViewOtherBranchExpensed", "Can View Other Branch Expensed ( สามารถดูรายการค่าใช้จ่าย ของสาขาอื่นได้ )");
            this.AddAccessLevelRow("7. Money (ระบบเงิน)", "AddExpensed", "Can Add Expensed ( สามารถเพิ่มข้อมูลค่าใช้จ่ายได้ )");
            this.AddAccessLevelRow("7. Money (ระบบเงิน)", "EditExpensed", "Can Edit Expensed ( สามารถแก้ไขข้อมูลค่าใช้จ่ายได้ )");
            this.AddAccessLevelRow("7. Money (ระบบเงิน)", "CancelExpensed", "Can Cancel Expensed ( สามารถยกเลิกรายการค่าใช้จ่ายได้ )");

            // Menu Group(Repair)
            this.AddAccessLevelRow("8. Repair (ของซ่อม)", "GroupRepair", "Can Use Group Menu Repair ( สามารถใช้งาน กลุ่มเมนูของซ่อมได้ )");
            // The Repair group holds ten entries in two families. RepairJob has
            // AddEditCancelRepairJob, SelectOfficerInRepairJob and EditRepairJobPrintForm; Repair
            // has EditCancelRepair and EditRepairPrintForm. The detail of EditCancelRepair also
            // mentions adding, though its key does not.
            this.AddAccessLevelRow("8. Repair (ของซ่อม)", "RepairJob", "Can Use Menu Repair Job ( สามารถใช้งาน เมนู งานรับซ่อมได้ )");
            this.AddAccessLevelRow("8. Repair (ของซ่อม)", "AddEditCancelRepairJob", "Can Add Edit Cancel Repair Job ( สามารถ เพิ่ม, แก้ไข, ยกเลิก รายการงานรับซ่อมได้ )");
            this.AddAccessLevelRow("8. Repair (ของซ่อม)", "SelectOfficerInRepairJob", "Can Select Officer In Repair Job ( สามารถ เลือกพนักงานที่รับผิดชอบงานซ่อมได้ )");
            this.AddAccessLevelRow("8. Repair (ของซ่อม)", "EditRepairJobPrintForm", "Can Edit Repair Job Print Form ( สามารถ แก้ไขแบบฟอร์มการพิมพ์ใบงานรับซ่อมได้ )");
            this.AddAccessLevelRow("8. Repair (ของซ่อม)", "Repair", "Can Use Menu Repair Product ( สามารถใช้งาน เมนูรับซ่อม-รับเคลมสินค้าได้ )");
            this.AddAccessLevelRow("8. Repair (ของซ่อม)", "EditCancelRepair", "Can Add Edit Cancel Repair ( สามารถ เพิ่ม, แก้ไข, ยกเลิก รายการรับซ่อม-รับเคลมสินค้าได้ )");
            this.AddAccessLevelRow("8. Repair (ของซ่อม)", "EditRepairPrintForm", "Can Edit Repair Print Form ( สามารถ แก้ไขแบบฟอร์มการพิมพ์ใบรับซ่อม-รับเคลมสินค้าได้ )");
            // CarCheck and AddEditCancelCarCheck carry a bracketed add-on note and close the
            // Repair group. Like the other notes, it is detail text only.
            this.AddAccessLevelRow("8. Repair (ของซ่อม)", "CarCheck", "Can Use Menu Car Check ( สามารถใช้งาน เมนูตรวจสภาพรถได้ ) [สำหรับ Add on ตรวจสภาพรถเท่านั้น]");
            this.AddAccessLevelRow("8. Repair (ของซ่อม)", "AddEditCancelCarCheck", "Can Add Edit Cancel Car Check ( สามารถ เพิ่ม, แก้ไข, ยกเลิก รายการตรวจสภาพรถได้ ) [สำหรับ Add on ตรวจสภาพรถเท่านั้น]");

            // Menu Group(Report)
            this.AddAccessLevelRow("9. Report (รายงาน)", "GroupReport", "Can Use Group Menu Report ( สามารถใช้งาน กลุ่มเมนูรายงานได้ )");
            // The Report group holds 23 entries. ViewOtherBranchReport is a single entry that sits
            // just after GroupReport. The remaining keys begin with "Report" and name individual
            // reports.
            this.AddAccessLevelRow("9. Report (รายงาน)", "ViewOtherBranchReport", "Can View Other Branch Report ( สามารถดูรายงานของ สาขาอื่นได้ )");
            this.AddAccessLevelRow("9. Report (รายงาน)", "ReportBuyProduct", "Can Use Menu Buy Product ( สามารถใช้งานเมนู รายงานเกี่ยวกับการซื้อสินค้าได้ )");
            this.AddAccessLevelRow("9. Report (รายงาน)", "ReportSellProduct", "Can Use Menu Sell Product ( สามารถใช้งานเมนู รายงานเกี่ยวกับการขายสินค้าได้ )");
            this.AddAccessLevelRow("9. Report (รายงาน)", "ReportSellService", "Can Use Menu Sell Service ( สามารถใช้งานเมนู รายงานเกี่ยวกับการขายบริการได้ )");
            this.AddAccessLevelRow("9. Report (รายงาน)", "ReportSellByCompareSale", "Can Use Menu Report Sell By Compare Sale ( สามารถใช้งาน เมนูรายงานเปรียบเทียบยอดขาย ของพนักงานขายได้ )");
            // ReportProfit and ReportProfitDayMonthYear are separate keys, and CanViewProfit in
            // the admin group is a third, unrelated string. The Key constraint treats all three as
            // independent values.
            this.AddAccessLevelRow("9. Report (รายงาน)", "ReportProfit", "Can Use Menu Report Profit ( สามารถใช้งาน เมนูรายงานกำไร เป็นช่วงเวลาได้ )");
            this.AddAccessLevelRow("9. Report (รายงาน)", "ReportProfitDayMonthYear", "Can Use Menu Report Profit Daily Monthly Yearly ( สามารถใช้งาน เมนูรายงานกำไร รายวัน, รายเดือน, รายปีได้ )");
            this.AddAccessLevelRow("9. Report (รายงาน)", "ReportVatBuy", "Can Use Menu Report Vat Buy ( สามารถใช้งาน เมนูรายงานภาษีซื้อได้ )");
            this.AddAccessLevelRow("9. Report (รายงาน)", "ReportVatSell", "Can Use Menu Report Vat Sell ( สามารถใช้งาน เมนูรายงานภาษีขายได้ )");
            this.AddAccessLevelRow("9. Report (รายงาน)", "ReportStockCard", "Can Use Menu Report Stock Card ( สามารถใช้งาน เมนูรายงานความเคลื่อนไหวของสินค้าและวัตถุดิบได้ )");
            this.AddAccessLevelRow("9. Report (รายงาน)", "ReportStockLeft", "Can Use Menu Report Stock Left ( สามารถใช้งาน เมนูรายงานสินค้าคงเหลือ และ สินค้าที่หมดได้ )");
            this.AddAccessLevelRow("9. Report (รายงาน)", "ReportStockMinNumber", "Can Use Menu Report Reorder Point ( สามารถใช้งาน เมนูรายงานจุดสั่งซื้อ / เตือนสินค้าที่ใกล้หมดได้ )");
            // ReportProductLastBuyPrice and ReportProductLastSellPrice have details that start
            // "Can View" rather than "Can Use Menu". The Report prefix in a key and the wording of
            // its detail are independent.
            this.AddAccessLevelRow("9. Report (รายงาน)", "ReportProductLastBuyPrice", "Can View Product Last Buy Pirce ( สามารถดูราคาซื้อสินค้าล่าสุดได้ )");
            this.AddAccessLevelRow("9. Report (รายงาน)", "ReportProductLastSellPrice", "Can View Product Last Sell Price ( สามารถดูราคาขายสินค้าล่าสุดได้ )");
            this.AddAccessLevelRow("9. Report (รายงาน)", "ReportUnpaidSupplier", "Can Use Menu Report Unpaid Supplier ( สามารถใช้งาน เมนูรายงานเจ้าหนี้ค้างชำระได้ )");
            this.AddAccessLevelRow("9. Report (รายงาน)", "ReportUnpaidCustomer", "Can Use Menu Report Unpaid Customer ( สามารถใช้งาน เมนูรายงานลูกหนี้ค้างชำระได้ )");
            this.AddAccessLevelRow("9. Report (รายงาน)", "ReportSellDeleteItem", "Can Use Menu Report Delete Item In Sell Page ( สามารถใช้งาน เมนูรายรายงานการลบรายการในหน้าขายได้ )");
            this.AddAccessLevelRow("9. Report (รายงาน)", "ReportTableFoodCancelOrder", "Can Use Menu Report Cancel Order Food ( สามารถใช้งาน เมนูรายงานรายงานการยกเลิกการสั่งอาหารได้ ) - [เฉพาะ ระบบร้านอาหาร เท่านั้น]");
            this.AddAccessLevelRow("9. Report (รายงาน)", "ReportSerialMovement", "Can Use Menu Report Serial Movement ( สามารถใช้งาน เมนูรายงานความเคลื่อนไหวของสินค้าตาม Serial ได้)");
            // ReportMedicineMovement carries a bracketed note for the pharmacy system, the only
            // such note in this list. Like every other note, it sits in the detail text and not in
            // any argument of its own.
            this.AddAccessLevelRow("9. Report (รายงาน)", "ReportMedicineMovement", "Can Use Menu Report Medicine Movement ( สามารถใช้งาน เมนูรายงานบัญชียา ) - [เฉพาะ ระบบร้านขายยา เท่านั้น]");
            this.AddAccessLevelRow("9. Report (รายงาน)", "ReportLogInLogOutTime", "Can Use Menu Report Log In-Out Time ( สามารถใช้งาน เมนูรายงานเวลาเปิดปิดโปรแกรมได้ )");
            // ReportSpecific is the final call. A new entry placed after it comes last in call
            // order, and nothing after this line in the method touches the table or the dataset.
            this.AddAccessLevelRow("9. Report (รายงาน)", "ReportSpecific", "Can Use Menu Report Specific ( สามารถใช้งาน เมนูรายงานที่เฉพาะเจาะจงได้ )");
        }
    }
}

/*
 * Builds an in-memory menu tree. InitialSmartMenuDataSet defines the SmartMenu table's columns and
 * then calls AddSmartMenuRow once per entry, so the table and its rows are created in one pass.
 * Each row places an entry by four level indexes, and -1 marks a level the entry does not reach: a
 * top menu sets only Level0, its items add Level1, and items inside a submenu add Level2. Rows
 * passed with GroupMenu true are containers for the rows that follow and share their level prefix.
 * AddSmartMenuRow finds the table by name in SmartMenuDataSet on every call, so
 * InitialSmartMenuDataSet must have added the table first.
 */
using System;
using System.Data;
using Janus.Windows.GridEX;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.IO;
using Microsoft.Office.Interop.Excel;
using System.Drawing;
using Microsoft.DirectX.AudioVideoPlayback;
using System.Globalization;
using Janus.Data;
using System.Management;
namespace ZenviTra{
    public partial class MyClass{ 
	    //SmartMenu รองรับเมนูมากสุดถึงระดับ Level3
        /// <summary>
        /// Creates the "SmartMenu" table and fills it with one row per menu entry. SmartMenuDataSet
        /// must already exist before this runs. Tables.Add throws DuplicateNameException if a table
        /// named "SmartMenu" is already in the set, so this can run only once per DataSet.
        /// </summary>
        private void InitialSmartMenuDataSet(){
            // The table name is also the key AddSmartMenuRow uses to find this table through
            // SmartMenuDataSet.Tables, so the two strings must stay identical.
            System.Data.DataTable tbl = new System.Data.DataTable("SmartMenu");
            this.SmartMenuDataSet.Tables.Add(tbl);
			        
			// One variable is reused, but each block assigns a fresh DataColumn first. A column
			// object already in a table cannot be added again, so Columns.Add would throw
			// ArgumentException if the same object were reused.
			DataColumn PkColumn;
            //Add Column Level0
            PkColumn = new DataColumn();
            // The four level columns hold an entry's index at each depth, and -1 means the entry
            // stops above that depth. For example, (1,1,0,-1) is item 0 inside submenu 1 of top
            // menu 1.
            PkColumn.DataType = System.Type.GetType("System.Int32");
            PkColumn.ColumnName = "Level0";
            tbl.Columns.Add(PkColumn);
			
			//Add Column Level1
            PkColumn = new DataColumn();
            PkColumn.DataType = System.Type.GetType("System.Int32");
            PkColumn.ColumnName = "Level1";
            tbl.Columns.Add(PkColumn);
			
			//Add Column Level2
            PkColumn = new DataColumn();
            PkColumn.DataType = System.Type.GetType("System.Int32");
            PkColumn.ColumnName = "Level2";
            tbl.Columns.Add(PkColumn);
			
			//Add Column Level3
            PkColumn = new DataColumn();
            PkColumn.DataType = System.Type.GetType("System.Int32");
            // Every call in this method passes -1 for Level3, so the deepest entries filled here
            // sit at Level2.
            PkColumn.ColumnName = "Level3";
            tbl.Columns.Add(PkColumn);
			
			//Add Column Position
            PkColumn = new DataColumn();
            // Position holds an entry's order among its siblings. In every row added here it
            // equals the last level index that is not -1: (7,18,2,-1) has Position 2, and the top
            // menu (8,-1,-1,-1) has Position 8.
            PkColumn.DataType = System.Type.GetType("System.Int32");
            PkColumn.ColumnName = "Position";
            tbl.Columns.Add(PkColumn);
			
			//Add Column GroupMenu
            PkColumn = new DataColumn();
            // GroupMenu marks an entry that has children. The Report row (7,-1,-1,-1) and its
            // submenu row (7,0,-1,-1) both set it, and each is followed by rows that extend its
            // level indexes by one.
            PkColumn.DataType = System.Type.GetType("System.Int32");
            PkColumn.ColumnName = "GroupMenu";
            tbl.Columns.Add(PkColumn);
			
			//Add Column Name
			PkColumn = new DataColumn();
            PkColumn.DataType = System.Type.GetType("System.String");
            PkColumn.ColumnName = "Name";
            // Name is the only column with a uniqueness constraint, so it identifies a single
            // entry. A row whose Name already exists makes Rows.Add throw ConstraintException, and
            // because nothing catches it, the rest of InitialSmartMenuDataSet does not run.
            PkColumn.Unique = true;
            tbl.Columns.Add(PkColumn);	
			
			//Add Column Detail
			PkColumn = new DataColumn();
            // Detail holds the caption passed with each entry and has no constraint, so two
            // entries may share it, as the Sell top menu and its SellSell item do.
            PkColumn.DataType = System.Type.GetType("System.String");
            PkColumn.ColumnName = "Detail";
            tbl.Columns.Add(PkColumn);

			//Add Column Visible
			PkColumn = new DataColumn();
            // Visible and Enable are stored independently per row. Every call in this method
            // passes true for both, so every entry starts with both flags set.
            PkColumn.DataType = System.Type.GetType("System.Boolean");
            PkColumn.ColumnName = "Visible";
            tbl.Columns.Add(PkColumn);
			
			//Add Column Enable
			PkColumn = new DataColumn();
            PkColumn.DataType = System.Type.GetType("System.Boolean");
            PkColumn.ColumnName = "Enable";
            tbl.Columns.Add(PkColumn);
			
			// Each top menu's rows are kept together: first the top row, with Level1 to Level3 at
			// -1 and GroupMenu true, then its items. Arguments run Level0, Level1, Level2, Level3,
			// Position, GroupMenu, Name, Detail, Visible, Enable.
			AddSmartMenuRow(0,-1,-1,-1,0,true,"File","File (ไฟล์)",true,true);			
			// Items directly under File have Level0 0 and Level1 counting up from 0 without gaps,
			// so FileExit, the tenth item, has index 9.
			AddSmartMenuRow(0,0,-1,-1,0,false,"FileLogOff","Log Off",true,true);
			AddSmartMenuRow(0,1,-1,-1,1,false,"FileBackupDatabase","Backup Database (สำรอง ฐานข้อมูล)",true,true);
            AddSmartMenuRow(0,2,-1,-1,2,false,"FileClearData","ล้างข้อมูล บางส่วน หรือ ทั้งหมด",true,true);
			AddSmartMenuRow(0,3,-1,-1,3,false,"FileExportToWebsite","Export data to website",true,true);
			AddSmartMenuRow(0,4,-1,-1,4,false,"FileUpdateProgram","Update Program เป็น Version ล่าสุด",true,true);
			AddSmartMenuRow(0,5,-1,-1,5,false,"FileManageConnections","จัดการการเชื่อมต่อ เฉพาะเครื่องนี้",true,true);
			AddSmartMenuRow(0,6,-1,-1,6,false,"FileProgramConfig","ตั้งค่าการใช้งานโปรแกรม เฉพาะเครื่องนี้",true,true);
			AddSmartMenuRow(0,7,-1,-1,7,false,"FileDeactivate","ถอดสิทธิ์การใช้งานโปรแกรม ของเครื่องนี้",true,true);
			AddSmartMenuRow(0,8,-1,-1,8,false,"FileTimeStamp","Time Stamp (ลงเวลาเข้า/ออกงาน)",true,true);
			AddSmartMenuRow(0,9,-1,-1,9,false,"FileExit","Exit (ออกจากโปรแกรม)",true,true);
			
			// Data is top menu 1. Its Level1 indexes run from 0 to 23, and some of those slots are
			// submenus rather than single items.
			AddSmartMenuRow(1,-1,-1,-1,1,true,"Data","Data (ข้อมูล)",true,true);
			AddSmartMenuRow(1,0,-1,-1,0,false,"DataProduct","Product (สินค้า)",true,true);
			
			// A submenu row has the same shape as an item row, (1,1,-1,-1), but passes GroupMenu
			// true. The rows after it keep Level1 at 1 and number their own Level2 from 0, so
			// DataCategory at (1,1,0,-1) belongs under it.
			AddSmartMenuRow(1,1,-1,-1,1,true,"DataProductExtended","ส่วนเพิ่มเติมของสินค้า",true,true);
			AddSmartMenuRow(1,1,0,-1,0,false,"DataCategory","Category (ประเภทสินค้า)",true,true);
			AddSmartMenuRow(1,1,1,-1,1,false,"DataProductGroup","Product Group (กลุ่มสินค้า)",true,true);			
			AddSmartMenuRow(1,1,2,-1,2,false,"DataBrand","Brand (ยี่ห้อสินค้า)",true,true);			
			AddSmartMenuRow(1,1,3,-1,3,false,"DataProductColor","Product Color (สี ของสินค้า)",true,true);
			AddSmartMenuRow(1,1,4,-1,4,false,"DataProductSize","Product Size (ขนาด ของสินค้า)",true,true);
			AddSmartMenuRow(1,1,5,-1,5,false,"DataUnit","Unit (หน่วย)",true,true);
			AddSmartMenuRow(1,1,6,-1,6,false,"DataProductAlert","กำหนดจุดสั่งซื้อ / ตั้งเตือนสินค้าใกล้หมด",true,true);
			AddSmartMenuRow(1,1,7,-1,7,false,"DataAutorunSerialNumber","สร้างหมายเลข Serial แบบอัตโนมัติ",true,true);
			
			// After the submenu's children, the Level1 count resumes at 2. A submenu therefore
			// takes one slot in its parent's sequence, however many children it has.
			AddSmartMenuRow(1,2,-1,-1,2,false,"DataProductSet","Product Set (สินค้าชุด)",true,true);
			AddSmartMenuRow(1,3,-1,-1,3,false,"DataService","Service (บริการ)",true,true);			
			AddSmartMenuRow(1,4,-1,-1,4,false,"DataEmbeddedBarcode","ตั้งค่าบาร์โค้ด สำหรับเครื่องชั่งน้ำหนัก",true,true);
			
			AddSmartMenuRow(1,5,-1,-1,5,true,"DataRestaurantExtended","ส่วนเพิ่มเติมของ ร้านอาหาร",true,true);
			AddSmartMenuRow(1,5,0,-1,0,false,"DataTableFoodZone","Zone (โซน ของโต๊ะอาหาร)",true,true);
			AddSmartMenuRow(1,5,1,-1,1,false,"DataTableFood","Table Food (โต๊ะอาหาร)",true,true);
			AddSmartMenuRow(1,5,2,-1,2,false,"DataFoodOrderComment","หมายเหตุ กำกับการสั่งอาหาร",true,true);			
			
			AddSmartMenuRow(1,6,-1,-1,6,true,"DataGateExtended","ส่วนเพิ่มเติมของ ระบบเปิดประตู",true,true);
			AddSmartMenuRow(1,6,0,-1,0,false,"DataGate","Gate (ประตู)",true,true);
			AddSmartMenuRow(1,6,1,-1,1,false,"DataGateCardCanUse","Gate Card Can Use",true,true);
			AddSmartMenuRow(1,6,2,-1,2,false,"DataGateCardRecord","Gate Card Record",true,true);
						
			AddSmartMenuRow(1,7,-1,-1,7,true,"DataLabelPrinting","Label Printing (พิมพ์ฉลาก)",true,true);
			AddSmartMenuRow(1,7,0,-1,0,false,"DataPrintBarcodeProduct","พิมพ์บาร์โค้ด สินค้า",true,true);
			AddSmartMenuRow(1,7,1,-1,1,false,"DataPrintBarcodeSN","พิมพ์บาร์โค้ด Serial Number",true,true);			
			AddSmartMenuRow(1,7,2,-1,2,false,"DataPrintShippingLabel","พิมพ์ป้ายชื่อการจัดส่งสินค้า",true,true);			
			AddSmartMenuRow(1,7,3,-1,3,false,"DataPrintCoupon","Print Coupon (พิมพ์คูปอง)",true,true);			
			
			AddSmartMenuRow(1,8,-1,-1,8,false,"DataPMT","Promotion (โปรโมชั่น)",true,true);
			AddSmartMenuRow(1,9,-1,-1,9,false,"DataCollectPoint","Collect Point (สะสมแต้ม)",true,true);
			AddSmartMenuRow(1,10,-1,-1,10,false,"DataMCard","Money Card (บัตรเงินสด)",true,true);
			AddSmartMenuRow(1,11,-1,-1,11,false,"DataCoupon","Coupon (คูปอง)",true,true);
			AddSmartMenuRow(1,12,-1,-1,12,false,"DataSetCustomerPrice","กำหนดราคาสินค้า ให้ลูกค้าแต่ละราย",true,true);
			AddSmartMenuRow(1,13,-1,-1,13,false,"DataSupplier","Supplier (เจ้าหนี้,ผู้ขาย)",true,true);
			AddSmartMenuRow(1,14,-1,-1,14,false,"DataCustomer","Customer (ลูกหนี้,ลูกค้า)",true,true);
			// DataMoneySystem is a submenu placed among plain items, so groups and items share one
			// index sequence at each level.
			AddSmartMenuRow(1,15,-1,-1,15,true,"DataMoneySystem","Money System (ระบบเงิน)",true,true);
			AddSmartMenuRow(1,15,0,-1,0,false,"DataBFI","BFI (สถาบันการเงิน)",true,true);
			AddSmartMenuRow(1,15,1,-1,1,false,"DataBankAccount","Bank Account (บัญชีธนาคาร)",true,true);
			AddSmartMenuRow(1,15,2,-1,2,false,"DataCurrency","Currency (เงินตรา - อัตราแลกเปลี่ยน)",true,true);
			AddSmartMenuRow(1,15,3,-1,3,false,"DataBanknote","Banknote (ธนบัตร)",true,true);
			AddSmartMenuRow(1,16,-1,-1,16,false,"DataDelivery","Delivery (การขนส่งภายในประเทศ)",true,true);
			AddSmartMenuRow(1,17,-1,-1,17,false,"DataOfficer","Officer (พนักงาน)",true,true);
			AddSmartMenuRow(1,18,-1,-1,18,true,"DataPayrollSystem","Payroll System (ระบบเงินเดือน)",true,true);
			AddSmartMenuRow(1,18,0,-1,0,false,"DataWorkCalendar","Work Calendar (ตารางการทำงาน)",true,true);
			AddSmartMenuRow(1,18,1,-1,1,false,"DataWorkSummary","Work Summay (สรุปการทำงาน)",true,true);
			AddSmartMenuRow(1,19,-1,-1,19,false,"DataBranch","Branch (สาขา)",true,true);
			AddSmartMenuRow(1,20,-1,-1,20,false,"DataCompany","Company (บริษัท)",true,true);
			AddSmartMenuRow(1,21,-1,-1,21,false,"DataAutorunBillNumber","สร้างเลขที่บิล แบบอัตโนมัติ",true,true);
			AddSmartMenuRow(1,22,-1,-1,22,false,"DataChangePassword","เปลี่ยนรหัสผ่าน",true,true);
			AddSmartMenuRow(1,23,-1,-1,23,false,"DataPreferences","Preferences (ตั้งค่าทั่วไป)",true,true);

			// Buy is top menu 2 and has no submenus, so all of its entries are flat Level1 items
			// numbered 0 to 8.
			AddSmartMenuRow(2,-1,-1,-1,2,true,"Buy","Buy (ซื้อ)",true,true);
			AddSmartMenuRow(2,0,-1,-1,0,false,"BuyBuy","Buy (ซื้อสินค้า)",true,true);
			AddSmartMenuRow(2,1,-1,-1,1,false,"BuyBuyDetail","Buy View (ดูรายการซื้อ)",true,true);
			AddSmartMenuRow(2,2,-1,-1,2,false,"BuyBuyItemDetail","ดูรายการซื้อ แยกตามสินค้า",true,true);
			AddSmartMenuRow(2,3,-1,-1,3,false,"BuyPO","Purchase Order (สั่งซื้อสินค้า)",true,true);
			AddSmartMenuRow(2,4,-1,-1,4,false,"BuyPODetail","Purchase Order View (ดูรายการสั่งซื้อ)",true,true);			
			AddSmartMenuRow(2,5,-1,-1,5,false,"BuyPrintBuyBillNote","พิมพ์รับใบวางบิล",true,true);
			AddSmartMenuRow(2,6,-1,-1,6,false,"BuyCNSupplier","ลดหนี้ (ผู้จำหน่าย)",true,true);
			AddSmartMenuRow(2,7,-1,-1,7,false,"BuyCNSupplierNoRefer","ลดหนี้ (ผู้จำหน่าย) แบบไม่อ้างอิงใบซื้อ",true,true);
			AddSmartMenuRow(2,8,-1,-1,8,false,"BuyCNSupplierDetail","รายการลดหนี้ (ผู้จำหน่าย)",true,true);

			AddSmartMenuRow(3,-1,-1,-1,3,true,"Stock","Stock (คลังสินค้า)",true,true);			
			AddSmartMenuRow(3,0,-1,-1,0,false,"StockStock","Stock View (ดูคลังสินค้า)",true,true);
			AddSmartMenuRow(3,1,-1,-1,1,false,"StockStockViewByDate","ดูคลังสินค้า โดยระบุวันที่",true,true);
			AddSmartMenuRow(3,2,-1,-1,2,false,"StockStockSerialView","Serial Number ในคลังสินค้า",true,true);
			AddSmartMenuRow(3,3,-1,-1,3,false,"StockStockExpireView","วันหมดอายุ ในคลังสินค้า",true,true);
			AddSmartMenuRow(3,4,-1,-1,4,false,"StockStockSizeView","คลังสินค้า ดูตามขนาด",true,true);
			AddSmartMenuRow(3,5,-1,-1,5,false,"StockStockOut","Stock Out (สินค้าออก)",true,true);
			AddSmartMenuRow(3,6,-1,-1,6,false,"StockStockIn","Stock In (สินค้าเข้า)",true,true);
			AddSmartMenuRow(3,7,-1,-1,7,false,"StockStockInOutDetail","ดูรายการสินค้า เข้า-ออก",true,true);
			AddSmartMenuRow(3,8,-1,-1,8,false,"StockStockInOutItemDetail","ดูรายการสินค้า เข้า-ออก แยกตามสินค้า",true,true);
			AddSmartMenuRow(3,9,-1,-1,9,false,"StockProduce","Produce (ผลิตสินค้า)",true,true);
			AddSmartMenuRow(3,10,-1,-1,10,false,"StockProduceView","Produce View (รายการผลิตสินค้า)",true,true);
			AddSmartMenuRow(3,11,-1,-1,11,false,"StockInventoryCount","ตรวจนับสินค้า ในคลังสินค้า",true,true);
			AddSmartMenuRow(3,12,-1,-1,12,false,"StockStockAdjustment","ปรับปรุงจำนวนสินค้า ในคลังสินค้า",true,true);
			AddSmartMenuRow(3,13,-1,-1,13,false,"StockStockAdjustmentDetail","ดูรายการ ปรับปรุงจำนวนสินค้า ในคลังสินค้า",true,true);
			
			AddSmartMenuRow(4,-1,-1,-1,4,true,"Sell","Sell (ขาย)",true,true);
			AddSmartMenuRow(4,0,-1,-1,0,false,"SellSell","Sell (ขาย)",true,true);
			AddSmartMenuRow(4,1,-1,-1,1,false,"SellByTableFood","ขายโดยใช้ โต๊ะอาหาร",true,true);
			AddSmartMenuRow(4,2,-1,-1,2,false,"SellSellDetail","Sell View (ดูรายการขาย)",true,true);
			AddSmartMenuRow(4,3,-1,-1,3,false,"SellSellItemDetail","ดูรายการขาย แยกตามสินค้า",true,true);
			AddSmartMenuRow(4,4,-1,-1,4,false,"SellSellProductSetDetail","ดูรายการขาย แยกตามสินค้าชุด",true,true);
			AddSmartMenuRow(4,5,-1,-1,5,false,"SellPMTUse","รายการโปรโมชั่นที่ขายไป",true,true);
			AddSmartMenuRow(4,6,-1,-1,6,false,"SellPMTMPackageUse","รายการแพ็กเกจมือถือ ที่ขายไป",true,true);
			AddSmartMenuRow(4,7,-1,-1,7,false,"SellMonitorFoodOrderStatus","ตรวจสอบสถานะการสั่งอาหาร",true,true);
			AddSmartMenuRow(4,8,-1,-1,8,false,"SellQuotation","Quotation (เสนอราคา)",true,true);
			AddSmartMenuRow(4,9,-1,-1,9,false,"SellQuotationDetail","Quotation View (ดูรายการเสนอราคา)",true,true);			
			AddSmartMenuRow(4,10,-1,-1,10,false,"SellSellBillNote","วางบิล",true,true);
			AddSmartMenuRow(4,11,-1,-1,11,false,"SellSellBillNoteDetail","ดูรายการวางบิล",true,true);			
			AddSmartMenuRow(4,12,-1,-1,12,false,"SellCNCustomer","ลดหนี้ (ลูกค้า)",true,true);
			AddSmartMenuRow(4,13,-1,-1,13,false,"SellCNCustomerDetail","รายการลดหนี้ (ลูกค้า)",true,true);
			AddSmartMenuRow(4,14,-1,-1,14,false,"SellMCardTopUpCheckBalance","เติมเงิน/คืนเงิน/เช็คยอด บัตรเงินสด",true,true);
			AddSmartMenuRow(4,15,-1,-1,15,false,"SellWorkingTimeOpen","เปิดกะ",true,true);
			AddSmartMenuRow(4,16,-1,-1,16,false,"SellWorkingTimeClose","ปิดกะ",true,true);
			AddSmartMenuRow(4,17,-1,-1,17,false,"SellWorkingTimeDetail","รายการ เปิด-ปิด กะ",true,true);
			
			AddSmartMenuRow(5,-1,-1,-1,5,true,"Money","Money (การเงิน)",true,true);
			AddSmartMenuRow(5,0,-1,-1,0,false,"MoneyDrawer","Drawer (ลิ้นชักเก็บเงิน)",true,true);
			AddSmartMenuRow(5,1,-1,-1,1,false,"MoneyCreditCard","Credit Card (รายการรับบัตรเครดิต)",true,true);
			AddSmartMenuRow(5,2,-1,-1,2,false,"MoneyLoan","Loan (รายการรับเงินผ่อน)",true,true);
			AddSmartMenuRow(5,3,-1,-1,3,false,"MoneyChequeReceive","Cheque Receive (รายการรับเช็ค)",true,true);
			AddSmartMenuRow(5,4,-1,-1,4,false,"MoneyTransferReceive","Transfer (รายการรับเงินโอน)",true,true);
			AddSmartMenuRow(5,5,-1,-1,5,false,"MoneyCustomerACNUsage","รายการลูกค้า ใช้เงินที่ชำระไว้ล่วงหน้า",true,true);
			AddSmartMenuRow(5,6,-1,-1,6,false,"MoneyCashPay","Cash Pay (รายการจ่ายเงินสดให้ผู้จำหน่าย)",true,true);
			AddSmartMenuRow(5,7,-1,-1,7,false,"MoneyChequePay","Cheque Pay (รายการจ่ายเช็ค)",true,true);			
			AddSmartMenuRow(5,8,-1,-1,8,false,"MoneyChequePayTransfer","รายการนำเข้าบัญชี เพื่อให้มีพอจ่ายเช็ค",true,true);
			AddSmartMenuRow(5,9,-1,-1,9,false,"MoneyTransferPay","รายการโอนเงินให้ผู้จำหน่าย",true,true);
			AddSmartMenuRow(5,10,-1,-1,10,false,"MoneyExpensed","Expensed (ค่าใช้จ่าย)",true,true);

			AddSmartMenuRow(6,-1,-1,-1,6,true,"Repair","Repair (ของซ่อม)",true,true);
			AddSmartMenuRow(6,0,-1,-1,0,false,"RepairRepairJob","Repair Job (งานรับซ่อม)",true,true);
			AddSmartMenuRow(6,1,-1,-1,1,false,"RepairRepair","Repair (รับซ่อม-รับเคลม สินค้า)",true,true);
			AddSmartMenuRow(6,2,-1,-1,2,false,"RepairCarCheck","Car Check (ตรวจสภาพรถ)",true,true);
			
			// Report is top menu 7 and holds the most submenus. Its first child, ReportBuyProduct,
			// is itself a group, so Level1 index 0 is taken by a container rather than an item.
			AddSmartMenuRow(7,-1,-1,-1,7,true,"Report","Report (รายงาน)",true,true);			
			AddSmartMenuRow(7,0,-1,-1,0,true,"ReportBuyProduct","รายงานการซื้อสินค้า",true,true);
			AddSmartMenuRow(7,0,0,-1,0,false,"ReportBuyProductBySupplier","การซื้อสินค้า ตามผู้จำหน่าย",true,true);
			AddSmartMenuRow(7,0,1,-1,1,false,"ReportBuyProductBySingleSupplier","การซื้อสินค้า ตามผู้จำหน่ายแต่ละราย",true,true);
			AddSmartMenuRow(7,0,2,-1,2,false,"ReportBuyProductByProduct","การซื้อสินค้า ตามสินค้า",true,true);
			AddSmartMenuRow(7,0,3,-1,3,false,"ReportBuyProductBySingleProduct","การซื้อสินค้า ตามสินค้าแต่ละชนิด",true,true);

			AddSmartMenuRow(7,1,-1,-1,1,true,"ReportSell","รายงานการขายสินค้า",true,true);
			AddSmartMenuRow(7,1,0,-1,0,false,"ReportSellBySale","การขายสินค้า ตามพนักงานขาย",true,true);
			AddSmartMenuRow(7,1,1,-1,1,false,"ReportSellBySingleSale","การขายสินค้า ตามพนักงานขายแต่ละราย",true,true);
			AddSmartMenuRow(7,1,2,-1,2,false,"ReportSellByCustomer","การขายสินค้า ตามลูกค้า",true,true);
			AddSmartMenuRow(7,1,3,-1,3,false,"ReportSellBySingleCustomer","การขายสินค้า ตามลูกค้าแต่ละราย",true,true);
			AddSmartMenuRow(7,1,4,-1,4,false,"ReportSellByProduct","การขายสินค้า ตามสินค้า",true,true);
			AddSmartMenuRow(7,1,5,-1,5,false,"ReportSellBySingleProduct","การขายสินค้า ตามสินค้าแต่ละชนิด",true,true);
			
			AddSmartMenuRow(7,2,-1,-1,2,true,"ReportSellService","รายงานการขายบริการ",true,true);			
			AddSmartMenuRow(7,2,0,-1,0,false,"ReportSellServiceBySale","การขายบริการ ตามพนักงานขาย",true,true);
			AddSmartMenuRow(7,2,1,-1,1,false,"ReportSellServiceBySingleSale","การขายบริการตามพนักงานขายแต่ละราย",true,true);
			AddSmartMenuRow(7,2,2,-1,2,false,"ReportSellServiceByCustomer","การขายบริการ ตามลูกค้า",true,true);
			AddSmartMenuRow(7,2,3,-1,3,false,"ReportSellServiceBySingleCustomer","การขายบริการตามลูกค้าแต่ละราย",true,true);
			AddSmartMenuRow(7,2,4,-1,4,false,"ReportSellServiceByService","การขายบริการ ตามบริการ",true,true);
			AddSmartMenuRow(7,2,5,-1,5,false,"ReportSellServiceBySingleService","การขายบริการตามบริการแต่ละชนิด",true,true);
								
			// Plain items resume at Level1 3 right after the ReportSellService group ends with its
			// child at (7,2,5,-1).
			AddSmartMenuRow(7,3,-1,-1,3,false,"ReportSellByCompareSale","รายงานเปรียบเทียบยอดขายของพนักงาน",true,true);
			AddSmartMenuRow(7,4,-1,-1,4,false,"ReportProfit","รายงานกำไร เป็นช่วงเวลา",true,true);
			AddSmartMenuRow(7,5,-1,-1,5,false,"ReportProfitDayMonthYear","รายงานกำไร รายวัน, รายเดือน, รายปี",true,true);
			AddSmartMenuRow(7,6,-1,-1,6,false,"ReportVatBuy","Report Vat Buy (รายงานภาษีซื้อ)",true,true);			
			AddSmartMenuRow(7,7,-1,-1,7,false,"ReportVatSell","Report Vat Sell (รายงานภาษีขาย)",true,true);
			AddSmartMenuRow(7,8,-1,-1,8,false,"ReportStockCard","รายงานความเคลื่อนไหวสินค้าและวัตถุดิบ",true,true);
			AddSmartMenuRow(7,9,-1,-1,9,false,"ReportStockLeft","รายงานสินค้าคงเหลือ และ สินค้าที่หมด",true,true);
			AddSmartMenuRow(7,10,-1,-1,10,false,"ReportStockMinNumber","รายงานจุดสั่งซื้อ / เตือนสินค้าที่ใกล้หมด",true,true);
			AddSmartMenuRow(7,11,-1,-1,11,false,"ReportProductLastBuyPrice","รายงาน ราคาซื้อสินค้าล่าสุด",true,true);
			AddSmartMenuRow(7,12,-1,-1,12,false,"ReportProductLastSellPrice","รายงาน ราคาขายสินค้าล่าสุด",true,true);
			AddSmartMenuRow(7,13,-1,-1,13,false,"ReportUnpaidSupplier","รายงาน เจ้าหนี้ ค้างชำระ",true,true);
			AddSmartMenuRow(7,14,-1,-1,14,false,"ReportUnpaidCustomer","รายงาน ลูกหนี้ ค้างชำระ",true,true);
			AddSmartMenuRow(7,15,-1,-1,15,false,"ReportSellDeleteItem","รายงาน การลบรายการ ในหน้าขาย",true,true);
			AddSmartMenuRow(7,16,-1,-1,16,false,"ReportTableFoodCancelOrder","รายงาน การยกเลิกการสั่งอาหาร",true,true);
			AddSmartMenuRow(7,17,-1,-1,17,false,"ReportSerialMovement","รายงาน ความเคลื่อนไหวตาม Serial",true,true);
			
			// The medicine report group takes slot 18 and holds three children at Level2 0 to 2.
			// The next plain item, ReportLogInLogOutTime, continues at 19.
			AddSmartMenuRow(7,18,-1,-1,18,true,"ReportMedicineMovement","รายงาน บัญชียา",true,true);
			AddSmartMenuRow(7,18,0,-1,0,false,"ReportKY9","บัญชีการซื้อยา (ข.ย.9)",true,true);
			AddSmartMenuRow(7,18,1,-1,1,false,"ReportKY10","บัญชีการขายยาควบคุมพิเศษ (ข.ย.10)",true,true);
			AddSmartMenuRow(7,18,2,-1,2,false,"ReportKY11","บัญชีการขายยาอันตราย (ข.ย. 11)",true,true);
			
			AddSmartMenuRow(7,19,-1,-1,19,false,"ReportLogInLogOutTime","รายงาน ช่วงเวลาของผู้ใช้โปรแกรม",true,true);
			
			// The last Report submenu, at slot 20, has four children numbered 0 to 3 at Level2.
			AddSmartMenuRow(7,20,-1,-1,20,true,"ReportSpecific","รายงาน ที่เฉพาะเจาะจง",true,true);
			AddSmartMenuRow(7,20,0,-1,0,false,"ReportSellByDiscountPercent","ส่วนลด % ในใบขาย แยกตามส่วนลด %",true,true);
			AddSmartMenuRow(7,20,1,-1,1,false,"ReportSellForIcePlant1423","รายงานขาย สำหรับโรงงานผลิตน้ำแข็ง",true,true);
			AddSmartMenuRow(7,20,2,-1,2,false,"ReportSellBillDiscount","รายงาน ส่วนลดท้ายบิลขาย",true,true);
			AddSmartMenuRow(7,20,3,-1,3,false,"ReportReceiveIsNotSoldInSearchDate","รายงาน การรับเงินที่ไม่ได้ขายในวันที่ค้นหา",true,true);
			
			
			// Help is the last top menu, index 8, which gives nine top menus numbered 0 to 8.
			AddSmartMenuRow(8,-1,-1,-1,8,true,"Help","Help (ช่วยเหลือ)",true,true);
			AddSmartMenuRow(8,0,-1,-1,0,false,"HelpOnlineHelp","คู่มือการใช้งานออนไลน์",true,true);
			AddSmartMenuRow(8,1,-1,-1,1,false,"HelpOnlineVideoHelp","วีดีโอแนะนำการใช้งานออนไลน์",true,true);
			AddSmartMenuRow(8,2,-1,-1,2,false,"HelpUpdateDetail","Update Detail",true,true);
			AddSmartMenuRow(8,3,-1,-1,3,false,"HelpAboutZenviTra","About FenvoNix",true,true);
        }

        /// <summary>
        /// Appends one entry to the SmartMenu table built by InitialSmartMenuDataSet. The level and
        /// position arguments are long but are stored in Int32 columns, so each value must fit the
        /// Int32 range or setting the field fails. The row stays detached until Rows.Add at the
        /// end, so a failure partway leaves the table unchanged.
        /// </summary>
        private void AddSmartMenuRow(long Level0In,
									 long Level1In,
									 long Level2In,
									 long Level3In,
									 long PositionIn,
									 bool GroupMenuIn,
									 string NameIn,
									 string DetailIn,
									 bool VisibleIn,
									 bool EnableIn){
            DataRow myRow = null;	
			
            // The table is looked up by name on each call. If InitialSmartMenuDataSet has not run,
            // the indexer returns null and this line throws NullReferenceException. NewRow gives a
            // detached row with the table's current columns.
            myRow = this.SmartMenuDataSet.Tables["SmartMenu"].NewRow();	
			
            // Each field is set by column name, so a name here that does not match a column
            // defined in InitialSmartMenuDataSet throws ArgumentException.
            myRow["Level0"] = Level0In;
			myRow["Level1"] = Level1In;
			myRow["Level2"] = Level2In;
			myRow["Level3"] = Level3In;
			myRow["Position"] = PositionIn;
			// The GroupMenu column's type is Int32, so the bool flag is stored as 1 for true and 0
			// for false. Reading the field back yields an integer, not a bool.
			myRow["GroupMenu"] = GroupMenuIn;
            // The uniqueness of Name is not checked here, because the row is still detached. A
            // repeated Name only fails when the row is added below.
            myRow["Name"] = NameIn;
            myRow["Detail"] = DetailIn;
            myRow["Visible"] = VisibleIn;
            myRow["Enable"] = EnableIn;

            // Constraints are checked when the row is added, so a duplicate Name throws here and
            // the row is not added. Rows enter the table in call order, which matches the Level
            // and Position order used in InitialSmartMenuDataSet.
            this.SmartMenuDataSet.Tables["SmartMenu"].Rows.Add(myRow);
        }
		
    }//ปิด Class
}

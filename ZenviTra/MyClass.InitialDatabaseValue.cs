/*
 * Fills a newly created SQL Server database with its starting rows inside one transaction: an
 * optional encoded customer code, a first branch, customer and officer, a system status row,
 * units, seven print-form layouts, document and serial numbering, embedded-barcode settings, a
 * currency, an index on Sell and a banknote list. Each stage runs only while ShouldIContinue is
 * still true, so the first exception skips every later stage and its message is kept in
 * ErrorMessage. Every statement goes through one SqlCommand bound to the transaction, and that
 * same command is handed to InsertRowToPrintFormD and InsertRowToBanknote. At the end the
 * transaction is committed if no stage failed and disposed otherwise, and a failure is reported in
 * a message box and by returning false.
 */
using System;
using System.Data.SqlClient;

namespace ZenviTra
{
	public partial class MyClass
	{
		/// <summary>
		/// Expects DatabaseName to name a database on the server in m_strDataSource whose tables
		/// already exist, because every stage only inserts rows or creates an index. The stages run
		/// in a fixed order, and the copy in stage "ใบขาย แบบที่ 2" depends on that order. Returns
		/// true when the seed data was committed, and false after a failure that was reported to
		/// the user.
		/// </summary>
		public bool InitialDatabaseValue(string DatabaseName)
		{
			// Starts true. Only the final error block sets it to false, in the same step that
			// shows the message box.
			bool IsOK = true;

			// Gates every stage below. It is set to false in a catch block and never set back to
			// true, so after the first failure all later stages are skipped and control goes
			// straight to the rollback.
			bool ShouldIContinue = true;
			// Only one catch block can ever run, because all stages after a failure are skipped.
			// The early stages assign with "=" and the later ones append with "+=", but either way
			// the variable ends up holding just the single failing message.
			string ErrorMessage = "";

			// The target database comes from the parameter, while server, user name and password
			// come from the class fields. The same server login is therefore used for whatever
			// database name is passed in.
			string ConnectionString = "Data Source=" + m_strDataSource + ";database=" + DatabaseName + ";uid=" + m_strUserName + ";pwd=" + m_strPassword;
			// The connection and command are created before any try block. Exceptions thrown here
			// reach the caller directly, not the message box at the end.
			SqlConnection myConnection = new SqlConnection(ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			// Stays null when Open or BeginTransaction throws. The rollback branch checks for that
			// before disposing.
			SqlTransaction myTrans = null;

			// Open connection to the database
			if (ShouldIContinue == true)
			{
				// A failed open sets the flag, so no statement is attempted. The later Close on a
				// connection that never opened does not throw.
				try
				{
					myConnection.Open();
					// Every later statement, including those run by the helper methods on this
					// command, belongs to this one transaction. The database therefore receives
					// either the whole seed set or none of it.
					myTrans = myConnection.BeginTransaction();
					// Required by SqlCommand: once the connection has a pending local transaction,
					// executing a command whose Transaction property is not set throws
					// InvalidOperationException.
					myCommand.Transaction = myTrans;
				}
				catch (Exception Err)
				{
					ShouldIContinue = false;
					ErrorMessage = Err.Message;
				}
			}

			// ลูกค้า
			if (ShouldIContinue == true)
			{
				try
				{
					// The LDA row is written only when a customer code is set. An empty string
					// skips this stage without error and leaves the flag true.
					if (m_strCustomerCode != "")
					{
						myCommand.CommandText = "INSERT INTO LDA(LDACC) VALUES(@LDACC)";
						// The code is passed as a parameter after going through
						// EncodeCustomerCode, so the stored LDACC value is the encoded form, not
						// the raw m_strCustomerCode.
						myCommand.Parameters.AddWithValue("@LDACC", EncodeCustomerCode(m_strCustomerCode));
						myCommand.ExecuteNonQuery();
						// The command is shared by every later stage. Clearing here means the
						// following statements and helper calls start with an empty parameter
						// collection instead of carrying @LDACC along.
						myCommand.Parameters.Clear();
					}
				}
				catch (Exception Err)
				{
					ShouldIContinue = false;
					ErrorMessage = Err.Message;
				}
			}

			// สาขาแรก
			if (ShouldIContinue == true)
			{
				try
				{
					// Creates branch number 1 with zero DiscountP and ChargePercent and NumClient
					// 1. BranchNumber 1 matches the branch that the BillNumberRun rows further
					// down refer to. CTime and UTime come from the server's GetDate(), not the
					// client clock.
					myCommand.CommandText = "INSERT INTO Branch(BranchNumber,Name,BranchName,Address,Tel,Fax,TaxCode,DiscountP,ChargePercent,NumClient,CONumber,UONumber,CTime,UTime) VALUES(1,N'ชื่อกิจการ',N'ชื่อสาขา',N'ที่อยู่',N'Tel',N'Fax',N'TaxCode',0,0,1,1,1,GetDate(),GetDate())";
					myCommand.ExecuteNonQuery();
				}
				catch (Exception Err)
				{
					ShouldIContinue = false;
					ErrorMessage = Err.Message;
				}
			}

			// ลูกค้าแรก
			if (ShouldIContinue == true)
			{
				try
				{
					// Creates customer number 1 with zero credit, discount and points, PriceType 1
					// and MemberExpire set to the current server time.
					myCommand.CommandText = "INSERT INTO Customer(CustomerNumber,Name,Credit,LimitCreditMoney,CreditMoney,DiscountP,PriceType,MemberLevel,MemberExpire,CanUsePromotion,CanCollectPoint,Point,AdvanceCN,Employee,CONumber,UONumber,CTime,UTime) VALUES(1,N'ลูกค้าทั่วไป',0,0,0,0,1,0,GetDate(),1,0,0,0,0,1,1,GetDate(),GetDate())";
					myCommand.ExecuteNonQuery();
				}
				catch (Exception Err)
				{
					ShouldIContinue = false;
					ErrorMessage = Err.Message;
				}
			}

			// เพิ่มข้อมูลของสถานะระบบ
			if (ShouldIContinue == true)
			{
				try
				{
					// The version is formatted with the invariant culture so the decimal separator
					// is always a dot. For example, 2.5 becomes "2.500" and 12.3456 becomes
					// "12.346". Under a culture that uses a comma, "2,500" would split into two
					// values and no longer match the column list. PercentVat is seeded as 7 and
					// MoneyPerPoint as 0.
					myCommand.CommandText = "INSERT INTO MainStatus(PercentVat,Version,MoneyPerPoint,CONumber,UONumber,CTime,UTime) VALUES(7," + m_dDatabaseVersion.ToString("#0.000", System.Globalization.CultureInfo.InvariantCulture) + ",0,1,1,GetDate(),GetDate())";
					myCommand.ExecuteNonQuery();
				}
				catch (Exception Err)
				{
					ShouldIContinue = false;
					ErrorMessage = Err.Message;
				}
			}

			// พนักงานขายคนแรก
			if (ShouldIContinue == true)
			{
				try
				{
					// Creates officer number 1 named Admin with Class 0 and Salary 0. It is the
					// only officer row this method writes.
					myCommand.CommandText = "INSERT INTO Officer(OfficerNumber,Sex,Name,Salary,UN,PW,Class,CONumber,UONumber,CTime,UTime) VALUES(1,0,N'Admin',0,N'Admin',14949.945,0,1,1,GetDate(),GetDate())";
					myCommand.ExecuteNonQuery();
				}
				catch (Exception Err)
				{
					ShouldIContinue = false;
					ErrorMessage = Err.Message;
				}
			}

			// หน่วยนับ
			if (ShouldIContinue == true)
			{
				try
				{
					// Nine unit rows, each inserted by its own statement in one try block. If any
					// one of them fails, the rest of the list is skipped and the whole transaction
					// is later rolled back.
					myCommand.CommandText = "INSERT INTO Unit(UnitName) VALUES(N'กล่อง')";
					myCommand.ExecuteNonQuery();
					myCommand.CommandText = "INSERT INTO Unit(UnitName) VALUES(N'ชิ้น')";
					myCommand.ExecuteNonQuery();
					myCommand.CommandText = "INSERT INTO Unit(UnitName) VALUES(N'ถาด')";
					myCommand.ExecuteNonQuery();
					myCommand.CommandText = "INSERT INTO Unit(UnitName) VALUES(N'แผ่น')";
					myCommand.ExecuteNonQuery();
					myCommand.CommandText = "INSERT INTO Unit(UnitName) VALUES(N'แพ็ค')";
					myCommand.ExecuteNonQuery();
					myCommand.CommandText = "INSERT INTO Unit(UnitName) VALUES(N'เมตร')";
					myCommand.ExecuteNonQuery();
					myCommand.CommandText = "INSERT INTO Unit(UnitName) VALUES(N'ลัง')";
					myCommand.ExecuteNonQuery();
					myCommand.CommandText = "INSERT INTO Unit(UnitName) VALUES(N'หลอด')";
					myCommand.ExecuteNonQuery();
					myCommand.CommandText = "INSERT INTO Unit(UnitName) VALUES(N'โหล')";
					myCommand.ExecuteNonQuery();
				}
				catch (Exception Err)
				{
					ShouldIContinue = false;
					ErrorMessage = Err.Message;
				}
			}

			// ใบขายแบบที่ 1
			if (ShouldIContinue == true)
			{
				try
				{
					// A layout is identified by the pair (FormType, ID). This header row is
					// FormType 1, ID 1, on a 900 by 1100 page, and every InsertRowToPrintFormD
					// call below repeats that same pair so its detail rows attach to this header.
					myCommand.CommandText = "INSERT INTO PrintForm " +
						"(FormType, " + // 1. ใบขาย
						"ID, " +
						"FormName, " +
						"PageWidth, " +
						"PageHeight, " +
						"CONumber, " +
						"UONumber, " +
						"CTime, " +
						"UTime) VALUES( "
						+ "1,1,N'ใบขาย แบบที่ 1',900,1100,1,1,GetDate(),GetDate())";
					// Each call adds one named position to the layout. The coordinates fit
					// together inside the page width. RDBranchName starts at x 165 and is 230
					// wide, ending at 395 where BranchName starts. ShopTel runs from 165 to 455
					// where ShopFax starts. Fields at x 740 with width 150 end at 890, within the
					// 900 page. The item-grid positions all sit at y 350 and pass 30 and 16 where
					// single fields pass 0 and 1. ShopName passes 18 where the rest pass 16.
					myCommand.ExecuteNonQuery();

					// Page
					InsertRowToPrintFormD(myCommand, 1, 1, "Page", 740, 10, 150, 25, 0, 1, 16, 0);
					// BillNumber
					InsertRowToPrintFormD(myCommand, 1, 1, "BillNumber", 740, 120, 150, 25, 0, 1, 16, 0);
					// DocDate
					InsertRowToPrintFormD(myCommand, 1, 1, "DocDate", 740, 150, 150, 25, 0, 1, 16, 0);
					// Logo
					InsertRowToPrintFormD(myCommand, 1, 1, "Logo", 10, 10, 150, 105, 0, 1, 16, 0);
					// ShopName
					InsertRowToPrintFormD(myCommand, 1, 1, "ShopName", 165, 10, 565, 30, 0, 1, 18, 0);
					// BranchName
					InsertRowToPrintFormD(myCommand, 1, 1, "BranchName", 395, 40, 335, 25, 0, 1, 16, 0);
					//RDBranchName
					InsertRowToPrintFormD(myCommand, 1, 1, "RDBranchName", 165, 40, 230, 25, 0, 1, 16, 0);
					// ShopAddress
					InsertRowToPrintFormD(myCommand, 1, 1, "ShopAddress", 165, 65, 565, 50, 0, 1, 16, 0);
					// ShopTel
					InsertRowToPrintFormD(myCommand, 1, 1, "ShopTel", 165, 115, 290, 25, 0, 1, 16, 0);
					// ShopFax
					InsertRowToPrintFormD(myCommand, 1, 1, "ShopFax", 455, 115, 275, 25, 0, 1, 16, 0);
					// ShopTaxID
					InsertRowToPrintFormD(myCommand, 1, 1, "ShopTaxID", 165, 140, 290, 25, 0, 1, 16, 0);

					// CustomerCode
					InsertRowToPrintFormD(myCommand, 1, 1, "CustomerCode", 10, 180, 90, 25, 0, 1, 16, 0);
					// CustomerName
					InsertRowToPrintFormD(myCommand, 1, 1, "CustomerName", 100, 180, 790, 25, 0, 1, 16, 0);
					// CustomerAddress
					InsertRowToPrintFormD(myCommand, 1, 1, "CustomerAddress", 100, 210, 790, 50, 0, 1, 16, 0);
					// CustomerTel
					InsertRowToPrintFormD(myCommand, 1, 1, "CustomerTel", 100, 265, 200, 25, 0, 1, 16, 0);
					//CustomerWordOfTaxID
					InsertRowToPrintFormD(myCommand, 1, 1, "CustomerWordOfTaxID", 300, 295, 200, 25, 0, 1, 16, 0);
					//CustomerTaxID
					InsertRowToPrintFormD(myCommand, 1, 1, "CustomerTaxID", 300, 320, 200, 25, 0, 1, 16, 0);
					// SalesName
					InsertRowToPrintFormD(myCommand, 1, 1, "SalesName", 100, 295, 200, 25, 0, 1, 16, 0);
					// CreateOfficer
					InsertRowToPrintFormD(myCommand, 1, 1, "CreateOfficer", 500, 295, 200, 25, 0, 1, 16, 0);
					// Credit
					InsertRowToPrintFormD(myCommand, 1, 1, "Credit", 740, 265, 150, 25, 0, 1, 16, 0);
					// DueDate
					InsertRowToPrintFormD(myCommand, 1, 1, "DueDate", 740, 295, 150, 25, 0, 1, 16, 0);

					// Item
					InsertRowToPrintFormD(myCommand, 1, 1, "Item", 10, 350, 50, 25, 30, 16, 16, 0);
					// ProductCode
					InsertRowToPrintFormD(myCommand, 1, 1, "ProductCode", 65, 350, 75, 25, 30, 16, 16, 0);
					// Barcode
					InsertRowToPrintFormD(myCommand, 1, 1, "Barcode", 145, 350, 75, 25, 30, 16, 16, 0);
					// ProductName
					InsertRowToPrintFormD(myCommand, 1, 1, "ProductName", 225, 350, 190, 25, 30, 16, 16, 0);
					// VatStatus
					InsertRowToPrintFormD(myCommand, 1, 1, "VatStatus", 380, 350, 50, 25, 30, 16, 16, 1);
					// Number
					InsertRowToPrintFormD(myCommand, 1, 1, "Number", 420, 350, 75, 25, 30, 16, 16, 0);
					// Unit
					InsertRowToPrintFormD(myCommand, 1, 1, "Unit", 500, 350, 75, 25, 30, 16, 16, 0);
					// PriceBD
					InsertRowToPrintFormD(myCommand, 1, 1, "PriceBD", 580, 350, 80, 25, 30, 16, 16, 0);
					// DiscountP
					InsertRowToPrintFormD(myCommand, 1, 1, "DiscountP", 665, 350, 60, 25, 30, 16, 16, 0);
					// Price
					InsertRowToPrintFormD(myCommand, 1, 1, "Price", 730, 350, 80, 25, 30, 16, 16, 0);
					// SumPrice
					InsertRowToPrintFormD(myCommand, 1, 1, "SumPrice", 815, 350, 80, 25, 30, 16, 16, 0);
					// MoneyString
					InsertRowToPrintFormD(myCommand, 1, 1, "MoneyString", 10, 850, 500, 25, 0, 1, 16, 0);
					// MoneyValue
					InsertRowToPrintFormD(myCommand, 1, 1, "MoneyValue", 740, 850, 150, 25, 0, 1, 16, 0);
					// Discount
					InsertRowToPrintFormD(myCommand, 1, 1, "Discount", 740, 880, 150, 25, 0, 1, 16, 0);
					// PriceNV
					InsertRowToPrintFormD(myCommand, 1, 1, "PriceNV", 540, 910, 150, 25, 0, 1, 16, 1);
					// PriceV
					InsertRowToPrintFormD(myCommand, 1, 1, "PriceV", 640, 910, 150, 25, 0, 1, 16, 1);
					// SumMoney
					InsertRowToPrintFormD(myCommand, 1, 1, "SumMoney", 740, 910, 150, 25, 0, 1, 16, 0);
					// PercentVat
					InsertRowToPrintFormD(myCommand, 1, 1, "PercentVat", 630, 940, 100, 25, 0, 1, 16, 0);
					// VatValue
					InsertRowToPrintFormD(myCommand, 1, 1, "VatValue", 740, 940, 150, 25, 0, 1, 16, 0);
					// TotalPrice
					InsertRowToPrintFormD(myCommand, 1, 1, "TotalPrice", 740, 970, 150, 25, 0, 1, 16, 0);

					// PONumber
					InsertRowToPrintFormD(myCommand, 1, 1, "PONumber", 455, 140, 275, 25, 0, 1, 16, 0);

					// Comment
					InsertRowToPrintFormD(myCommand, 1, 1, "Comment", 10, 900, 500, 25, 0, 1, 16, 0);
					// DeliveryName
					InsertRowToPrintFormD(myCommand, 1, 1, "DeliveryName", 10, 930, 500, 25, 0, 1, 16, 0);
					//ShippingAddress
					InsertRowToPrintFormD(myCommand, 1, 1, "ShippingAddress", 10, 960, 600, 50, 0, 1, 16, 0);
					// RepairJobBillNumber
					InsertRowToPrintFormD(myCommand, 1, 1, "RepairJobBillNumber", 740, 90, 150, 25, 0, 1, 16, 0);
					// PaidMoney
					InsertRowToPrintFormD(myCommand, 1, 1, "PaidMoney", 740, 1000, 150, 25, 0, 1, 16, 0);
					// UnPaid
					InsertRowToPrintFormD(myCommand, 1, 1, "UnPaid", 740, 1030, 150, 25, 0, 1, 16, 0);

					// add เพิ่มสีฟ้า Dimension ขนาดกว้าง*ยาว*สูง , GrossWeight น.น/stock , SumGrossWeight น.น./stock รวม , LineComment หมายเหตุ
					// Dimension
					InsertRowToPrintFormD(myCommand, 1, 1, "Dimension", 530, 350, 100, 25, 30, 16, 16, 1);
					// Weight
					InsertRowToPrintFormD(myCommand, 1, 1, "Weight", 280, 350, 80, 25, 30, 16, 16, 1);
					// SumWeight
					InsertRowToPrintFormD(myCommand, 1, 1, "SumWeight", 365, 350, 100, 25, 30, 16, 16, 1);
					// GrossWeight
					InsertRowToPrintFormD(myCommand, 1, 1, "GrossWeight", 40, 350, 80, 25, 30, 16, 16, 1);
					// SumGrossWeight
					InsertRowToPrintFormD(myCommand, 1, 1, "SumGrossWeight", 160, 350, 100, 25, 30, 16, 16, 1);
					// LineComment
					InsertRowToPrintFormD(myCommand, 1, 1, "LineComment", 200, 350, 100, 25, 30, 16, 16, 1);
					// TotalUnit
					InsertRowToPrintFormD(myCommand, 1, 1, "TotalUnit", 540, 850, 190, 25, 0, 1, 16, 0);
					// TotalWeight
					InsertRowToPrintFormD(myCommand, 1, 1, "TotalWeight", 540, 875, 190, 25, 0, 1, 16, 1);
					// TotalGrossWeight
					InsertRowToPrintFormD(myCommand, 1, 1, "TotalGrossWeight", 320, 875, 190, 25, 0, 1, 16, 1);
					// TotalVolume
					InsertRowToPrintFormD(myCommand, 1, 1, "TotalVolume", 540, 900, 190, 25, 0, 1, 16, 1);
					//CustomerContactName
					InsertRowToPrintFormD(myCommand, 1, 1, "CustomerContactName", 10, 1010, 235, 25, 0, 1, 16, 0);
					//CustomerStreetAddress
					InsertRowToPrintFormD(myCommand, 1, 1, "CustomerStreetAddress", 245, 1010, 265, 25, 0, 1, 16, 1);
					//CustomerSubDistrict
					InsertRowToPrintFormD(myCommand, 1, 1, "CustomerSubDistrict", 10, 875, 235, 25, 0, 1, 16, 1);
					//CustomerDistrict
					InsertRowToPrintFormD(myCommand, 1, 1, "CustomerDistrict", 510, 1010, 220, 25, 0, 1, 16, 1);
					//CustomerProvince
					InsertRowToPrintFormD(myCommand, 1, 1, "CustomerProvince", 10, 1035, 235, 25, 0, 1, 16, 1);
					//CustomerCountry
					InsertRowToPrintFormD(myCommand, 1, 1, "CustomerCountry", 245, 1035, 265, 25, 0, 1, 16, 1);
					//CustomerZipcode
					InsertRowToPrintFormD(myCommand, 1, 1, "CustomerZipcode", 510, 1035, 220, 25, 0, 1, 16, 1);
					// TermOfPayment
					InsertRowToPrintFormD(myCommand, 1, 1, "TermOfPayment", 100, 320, 200, 25, 0, 1, 16, 1);
					// Incoterms
					InsertRowToPrintFormD(myCommand, 1, 1, "Incoterms", 10, 1060, 180, 25, 0, 1, 16, 1);
					//ModeOfShipment
					InsertRowToPrintFormD(myCommand, 1, 1, "ModeOfShipment", 190, 1060, 235, 25, 0, 1, 16, 1);
					//PortOfLoading
					InsertRowToPrintFormD(myCommand, 1, 1, "PortOfLoading", 425, 1060, 220, 25, 0, 1, 16, 1);
					//PortOfDischarge
					InsertRowToPrintFormD(myCommand, 1, 1, "PortOfDischarge", 645, 1060, 245, 25, 0, 1, 16, 1);
					//CountryOfOrigin
					InsertRowToPrintFormD(myCommand, 1, 1, "CountryOfOrigin", 500, 320, 200, 25, 0, 1, 16, 1);
					//CustomerMobile
					InsertRowToPrintFormD(myCommand, 1, 1, "CustomerMobile", 300, 265, 200, 25, 0, 1, 16, 0);
					//CustomerFax
					InsertRowToPrintFormD(myCommand, 1, 1, "CustomerFax", 500, 265, 200, 25, 0, 1, 16, 0);
				}
				catch (Exception Err)
				{
					// If a helper call throws partway through, the header and the detail rows
					// already written stay in the transaction until the rollback at the end
					// discards them.
					ShouldIContinue = false;
					ErrorMessage = Err.Message;
				}
			}

			// ใบขาย แบบที่ 2
			if (ShouldIContinue == true)
			{
				try
				{
					// Form 2 is not built from literals. Its header is copied from form type 1, ID
					// 1, so it inherits that layout's page size, and only the ID, the name, the
					// CONumber and UONumber values and the timestamps are replaced.
					myCommand.CommandText = "INSERT INTO PrintForm" +
						"(FormType,ID,FormName,PageWidth,PageHeight,CONumber,UONumber,CTime,UTime)" +
						" SELECT 1,2,N'ใบขาย แบบที่ 2',PrintForm.PageWidth,PrintForm.PageHeight,1,1,GetDate(),GetDate()" +
						" FROM PrintForm WHERE PrintForm.FormType = 1 AND PrintForm.ID = 1";
					myCommand.ExecuteNonQuery();
					// Copies every detail row of form 1 under ID 2, including font and visibility
					// columns, whatever the helper stored there. This stage must run after the
					// form 1 block: if form 1 had no rows, INSERT ... SELECT would insert nothing
					// and raise no error, leaving form 2 empty. The ORDER BY only sets the order
					// in which rows are inserted.
					myCommand.CommandText = "INSERT INTO PrintFormD" +
						"(FormType,ID,PosName,PosX,PosY,PosWidth,PosHeight,GapHeight,MaxLine,FontName,FontSize,FontStyleValue,FontEffectValue,ShowOrHide,CONumber,UONumber,CTime,UTime)" +
						" SELECT 1,2,PrintFormD.PosName,PrintFormD.PosX,PrintFormD.PosY,PrintFormD.PosWidth,PrintFormD.PosHeight,PrintFormD.GapHeight,PrintFormD.MaxLine,PrintFormD.FontName,PrintFormD.FontSize,PrintFormD.FontStyleValue,PrintFormD.FontEffectValue,PrintFormD.ShowOrHide,1,1,GetDate(),GetDate()" +
						" FROM PrintFormD WHERE PrintFormD.FormType = 1 AND PrintFormD.ID = 1 ORDER BY PosName ASC";
					myCommand.ExecuteNonQuery();
				}
				catch (Exception Err)
				{
					ShouldIContinue = false;
					ErrorMessage = Err.Message;
				}
			}

			// ใบ PO แบบที่ 1
			if (ShouldIContinue == true)
			{
				try
				{
					// FormType 2, ID 1. It uses the same page size as the sales form.
					myCommand.CommandText = "INSERT INTO PrintForm " +
						"(FormType, " + // 2. ในสั่งซื้อ
						"ID, " +
						"FormName, " +
						"PageWidth, " +
						"PageHeight, " +
						"CONumber, " +
						"UONumber, " +
						"CTime, " +
						"UTime) VALUES( "
						+ "2,1,N'ใบ PO แบบที่ 1',900,1100,1,1,GetDate(),GetDate())";
					// The detail rows reuse the sales-form coordinates, with Supplier fields in
					// place of Customer fields and without the VAT-split, weight and shipping
					// positions. BranchName here spans 565 from x 165 to 730, because no
					// RDBranchName position sits beside it.
					myCommand.ExecuteNonQuery();

					// Page
					InsertRowToPrintFormD(myCommand, 2, 1, "Page", 740, 10, 150, 25, 0, 1, 16, 0);
					// BillNumber
					InsertRowToPrintFormD(myCommand, 2, 1, "BillNumber", 740, 120, 150, 25, 0, 1, 16, 0);
					// DocDate
					InsertRowToPrintFormD(myCommand, 2, 1, "DocDate", 740, 150, 150, 25, 0, 1, 16, 0);
					// Logo
					InsertRowToPrintFormD(myCommand, 2, 1, "Logo", 10, 10, 150, 105, 0, 1, 16, 0);
					// ShopName
					InsertRowToPrintFormD(myCommand, 2, 1, "ShopName", 165, 10, 565, 30, 0, 1, 18, 0);
					// BranchName
					InsertRowToPrintFormD(myCommand, 2, 1, "BranchName", 165, 40, 565, 25, 0, 1, 16, 0);
					// ShopAddress
					InsertRowToPrintFormD(myCommand, 2, 1, "ShopAddress", 165, 65, 565, 50, 0, 1, 16, 0);
					// ShopTel
					InsertRowToPrintFormD(myCommand, 2, 1, "ShopTel", 165, 115, 290, 25, 0, 1, 16, 0);
					// ShopFax
					InsertRowToPrintFormD(myCommand, 2, 1, "ShopFax", 455, 115, 275, 25, 0, 1, 16, 0);
					// ShopTaxID
					InsertRowToPrintFormD(myCommand, 2, 1, "ShopTaxID", 165, 140, 290, 25, 0, 1, 16, 0);

					// SupplierCode
					InsertRowToPrintFormD(myCommand, 2, 1, "SupplierCode", 10, 180, 90, 25, 0, 1, 16, 0);
					// SupplierName
					InsertRowToPrintFormD(myCommand, 2, 1, "SupplierName", 100, 180, 790, 25, 0, 1, 16, 0);
					// SupplierAddress
					InsertRowToPrintFormD(myCommand, 2, 1, "SupplierAddress", 100, 210, 790, 50, 0, 1, 16, 0);
					// SupplierTel
					InsertRowToPrintFormD(myCommand, 2, 1, "SupplierTel", 100, 265, 600, 25, 0, 1, 16, 0);
					// CreateOfficer
					InsertRowToPrintFormD(myCommand, 2, 1, "CreateOfficer", 500, 295, 200, 25, 0, 1, 16, 0);
					// Credit
					InsertRowToPrintFormD(myCommand, 2, 1, "Credit", 740, 265, 150, 25, 0, 1, 16, 0);

					// Item
					InsertRowToPrintFormD(myCommand, 2, 1, "Item", 10, 350, 50, 25, 30, 16, 16, 0);
					// ProductCode
					InsertRowToPrintFormD(myCommand, 2, 1, "ProductCode", 65, 350, 75, 25, 30, 16, 16, 0);
					// Barcode
					InsertRowToPrintFormD(myCommand, 2, 1, "Barcode", 145, 350, 75, 25, 30, 16, 16, 0);
					// ProductName
					InsertRowToPrintFormD(myCommand, 2, 1, "ProductName", 225, 350, 190, 25, 30, 16, 16, 0);
					// Number
					InsertRowToPrintFormD(myCommand, 2, 1, "Number", 420, 350, 75, 25, 30, 16, 16, 0);
					// Unit
					InsertRowToPrintFormD(myCommand, 2, 1, "Unit", 500, 350, 75, 25, 30, 16, 16, 0);
					// PriceBD
					InsertRowToPrintFormD(myCommand, 2, 1, "PriceBD", 580, 350, 80, 25, 30, 16, 16, 0);
					// DiscountP
					InsertRowToPrintFormD(myCommand, 2, 1, "DiscountP", 665, 350, 60, 25, 30, 16, 16, 0);
					// Price
					InsertRowToPrintFormD(myCommand, 2, 1, "Price", 730, 350, 80, 25, 30, 16, 16, 0);
					// SumPrice
					InsertRowToPrintFormD(myCommand, 2, 1, "SumPrice", 815, 350, 80, 25, 30, 16, 16, 0);
					// MoneyString
					InsertRowToPrintFormD(myCommand, 2, 1, "MoneyString", 10, 850, 500, 25, 0, 1, 16, 0);
					// MoneyValue
					InsertRowToPrintFormD(myCommand, 2, 1, "MoneyValue", 740, 850, 150, 25, 0, 1, 16, 0);
					// Discount
					InsertRowToPrintFormD(myCommand, 2, 1, "Discount", 740, 880, 150, 25, 0, 1, 16, 0);
					// SumMoney
					InsertRowToPrintFormD(myCommand, 2, 1, "SumMoney", 740, 910, 150, 25, 0, 1, 16, 0);
					// PercentVat
					InsertRowToPrintFormD(myCommand, 2, 1, "PercentVat", 630, 940, 100, 25, 0, 1, 16, 0);
					// VatValue
					InsertRowToPrintFormD(myCommand, 2, 1, "VatValue", 740, 940, 150, 25, 0, 1, 16, 0);
					// TotalPrice
					InsertRowToPrintFormD(myCommand, 2, 1, "TotalPrice", 740, 970, 150, 25, 0, 1, 16, 0);

					// Comment
					InsertRowToPrintFormD(myCommand, 2, 1, "Comment", 10, 900, 500, 25, 0, 1, 16, 0);
				}
				catch (Exception Err)
				{
					ShouldIContinue = false;
					ErrorMessage = Err.Message;
				}
			}

			// ใบ Quotation แบบที่ 1
			if (ShouldIContinue == true)
			{
				try
				{
					// FormType 3, ID 1, on the same 900 by 1100 page.
					myCommand.CommandText = "INSERT INTO PrintForm " +
						"(FormType, " + // 3. ใบเสนอราคา
						"ID, " +
						"FormName, " +
						"PageWidth, " +
						"PageHeight, " +
						"CONumber, " +
						"UONumber, " +
						"CTime, " +
						"UTime) VALUES( "
						+ "3,1,N'ใบ Quotation แบบที่ 1',900,1100,1,1,GetDate(),GetDate())";
					// The field set mirrors the PO layout but uses Customer fields, an OfficerName
					// position and a position named exactly "Validety". Anything that looks these
					// rows up by PosName has to use that spelling.
					myCommand.ExecuteNonQuery();

					// Page
					InsertRowToPrintFormD(myCommand, 3, 1, "Page", 740, 10, 150, 25, 0, 1, 16, 0);
					// BillNumber
					InsertRowToPrintFormD(myCommand, 3, 1, "BillNumber", 740, 120, 150, 25, 0, 1, 16, 0);
					// DocDate
					InsertRowToPrintFormD(myCommand, 3, 1, "DocDate", 740, 150, 150, 25, 0, 1, 16, 0);
					// Logo
					InsertRowToPrintFormD(myCommand, 3, 1, "Logo", 10, 10, 150, 105, 0, 1, 16, 0);
					// ShopName
					InsertRowToPrintFormD(myCommand, 3, 1, "ShopName", 165, 10, 565, 30, 0, 1, 18, 0);
					// BranchName
					InsertRowToPrintFormD(myCommand, 3, 1, "BranchName", 165, 40, 565, 25, 0, 1, 16, 0);
					// ShopAddress
					InsertRowToPrintFormD(myCommand, 3, 1, "ShopAddress", 165, 65, 565, 50, 0, 1, 16, 0);
					// ShopTel
					InsertRowToPrintFormD(myCommand, 3, 1, "ShopTel", 165, 115, 290, 25, 0, 1, 16, 0);
					// ShopFax
					InsertRowToPrintFormD(myCommand, 3, 1, "ShopFax", 455, 115, 275, 25, 0, 1, 16, 0);
					// ShopTaxID
					InsertRowToPrintFormD(myCommand, 3, 1, "ShopTaxID", 165, 140, 290, 25, 0, 1, 16, 0);

					// CustomerCode
					InsertRowToPrintFormD(myCommand, 3, 1, "CustomerCode", 10, 180, 90, 25, 0, 1, 16, 0);
					// CustomerName
					InsertRowToPrintFormD(myCommand, 3, 1, "CustomerName", 100, 180, 790, 25, 0, 1, 16, 0);
					// CustomerAddress
					InsertRowToPrintFormD(myCommand, 3, 1, "CustomerAddress", 100, 210, 790, 50, 0, 1, 16, 0);
					// CustomerTel
					InsertRowToPrintFormD(myCommand, 3, 1, "CustomerTel", 100, 265, 600, 25, 0, 1, 16, 0);
					// OfficerName
					InsertRowToPrintFormD(myCommand, 3, 1, "OfficerName", 500, 295, 200, 25, 0, 1, 16, 0);
					// Credit
					InsertRowToPrintFormD(myCommand, 3, 1, "Credit", 740, 265, 150, 25, 0, 1, 16, 0);
					// Validety
					InsertRowToPrintFormD(myCommand, 3, 1, "Validety", 740, 295, 150, 25, 0, 1, 16, 0);

					// Item
					InsertRowToPrintFormD(myCommand, 3, 1, "Item", 10, 350, 50, 25, 30, 16, 16, 0);
					// ProductCode
					InsertRowToPrintFormD(myCommand, 3, 1, "ProductCode", 65, 350, 75, 25, 30, 16, 16, 0);
					// Barcode
					InsertRowToPrintFormD(myCommand, 3, 1, "Barcode", 145, 350, 75, 25, 30, 16, 16, 0);
					// ProductName
					InsertRowToPrintFormD(myCommand, 3, 1, "ProductName", 225, 350, 190, 25, 30, 16, 16, 0);
					// Number
					InsertRowToPrintFormD(myCommand, 3, 1, "Number", 420, 350, 75, 25, 30, 16, 16, 0);
					// Unit
					InsertRowToPrintFormD(myCommand, 3, 1, "Unit", 500, 350, 75, 25, 30, 16, 16, 0);
					// PriceBD
					InsertRowToPrintFormD(myCommand, 3, 1, "PriceBD", 580, 350, 80, 25, 30, 16, 16, 0);
					// DiscountP
					InsertRowToPrintFormD(myCommand, 3, 1, "DiscountP", 665, 350, 60, 25, 30, 16, 16, 0);
					// Price
					InsertRowToPrintFormD(myCommand, 3, 1, "Price", 730, 350, 80, 25, 30, 16, 16, 0);
					// SumPrice
					InsertRowToPrintFormD(myCommand, 3, 1, "SumPrice", 815, 350, 80, 25, 30, 16, 16, 0);
					// MoneyString
					InsertRowToPrintFormD(myCommand, 3, 1, "MoneyString", 10, 850, 500, 25, 0, 1, 16, 0);
					// MoneyValue
					InsertRowToPrintFormD(myCommand, 3, 1, "MoneyValue", 740, 850, 150, 25, 0, 1, 16, 0);
					// Discount
					InsertRowToPrintFormD(myCommand, 3, 1, "Discount", 740, 880, 150, 25, 0, 1, 16, 0);
					// SumMoney
					InsertRowToPrintFormD(myCommand, 3, 1, "SumMoney", 740, 910, 150, 25, 0, 1, 16, 0);
					// PercentVat
					InsertRowToPrintFormD(myCommand, 3, 1, "PercentVat", 630, 940, 100, 25, 0, 1, 16, 0);
					// VatValue
					InsertRowToPrintFormD(myCommand, 3, 1, "VatValue", 740, 940, 150, 25, 0, 1, 16, 0);
					// TotalPrice
					InsertRowToPrintFormD(myCommand, 3, 1, "TotalPrice", 740, 970, 150, 25, 0, 1, 16, 0);

					// Comment
					InsertRowToPrintFormD(myCommand, 3, 1, "Comment", 10, 900, 500, 25, 0, 1, 16, 0);
				}
				catch (Exception Err)
				{
					ShouldIContinue = false;
					ErrorMessage = Err.Message;
				}
			}

			// ใบ วางบิล แบบที่ 1
			if (ShouldIContinue == true)
			{
				try
				{
					// FormType 4, ID 1, on the same 900 by 1100 page.
					myCommand.CommandText = "INSERT INTO PrintForm " +
						"(FormType, " + // 4. ใบวางบิล
						"ID, " +
						"FormName, " +
						"PageWidth, " +
						"PageHeight, " +
						"CONumber, " +
						"UONumber, " +
						"CTime, " +
						"UTime) VALUES( "
						+ "4,1,N'ใบ วางบิล แบบที่ 1',900,1100,1,1,GetDate(),GetDate())";
					// This layout has no item rows like the sales form. Its grid holds documents,
					// from Item to UnPaid, in font 14 with 2-unit gaps: Item covers 1 to 59, Type
					// starts at 60, DocNo at 110 and so on, and UnPaid at 800 with width 100
					// reaches the page edge at 900. BillNumber is placed at y 117 here, not 120 as
					// in the other layouts.
					myCommand.ExecuteNonQuery();

					// Page
					InsertRowToPrintFormD(myCommand, 4, 1, "Page", 740, 10, 150, 25, 0, 1, 16, 0);
					// DocDate
					InsertRowToPrintFormD(myCommand, 4, 1, "DocDate", 740, 150, 150, 25, 0, 1, 16, 0);
					// Logo
					InsertRowToPrintFormD(myCommand, 4, 1, "Logo", 10, 10, 150, 105, 0, 1, 16, 0);
					// ShopName
					InsertRowToPrintFormD(myCommand, 4, 1, "ShopName", 165, 10, 565, 30, 0, 1, 18, 0);
					// BranchName
					InsertRowToPrintFormD(myCommand, 4, 1, "BranchName", 165, 40, 565, 25, 0, 1, 16, 0);
					// ShopAddress
					InsertRowToPrintFormD(myCommand, 4, 1, "ShopAddress", 165, 65, 565, 50, 0, 1, 16, 0);
					// ShopTel
					InsertRowToPrintFormD(myCommand, 4, 1, "ShopTel", 165, 115, 290, 25, 0, 1, 16, 0);
					// ShopFax
					InsertRowToPrintFormD(myCommand, 4, 1, "ShopFax", 455, 115, 275, 25, 0, 1, 16, 0);
					// ShopTaxID
					InsertRowToPrintFormD(myCommand, 4, 1, "ShopTaxID", 165, 140, 290, 25, 0, 1, 16, 0);

					// BillNumber
					InsertRowToPrintFormD(myCommand, 4, 1, "BillNumber", 740, 117, 150, 25, 0, 1, 16, 0);
					// CustomerCode
					InsertRowToPrintFormD(myCommand, 4, 1, "CustomerCode", 10, 180, 90, 25, 0, 1, 16, 0);
					// CustomerName
					InsertRowToPrintFormD(myCommand, 4, 1, "CustomerName", 100, 180, 790, 25, 0, 1, 16, 0);
					// CustomerAddress
					InsertRowToPrintFormD(myCommand, 4, 1, "CustomerAddress", 100, 210, 790, 50, 0, 1, 16, 0);
					// CustomerTel
					InsertRowToPrintFormD(myCommand, 4, 1, "CustomerTel", 100, 265, 600, 25, 0, 1, 16, 0);

					// Item
					InsertRowToPrintFormD(myCommand, 4, 1, "Item", 1, 350, 58, 25, 30, 16, 14, 0);
					// Type
					InsertRowToPrintFormD(myCommand, 4, 1, "Type", 60, 350, 48, 25, 30, 16, 14, 0);
					// DocNo
					InsertRowToPrintFormD(myCommand, 4, 1, "DocNo", 110, 350, 58, 25, 30, 16, 14, 0);
					// InvoiceNo
					InsertRowToPrintFormD(myCommand, 4, 1, "InvoiceNo", 170, 350, 98, 25, 30, 16, 14, 0);
					// Date
					InsertRowToPrintFormD(myCommand, 4, 1, "Date", 270, 350, 118, 25, 30, 16, 14, 0);
					// Credit
					InsertRowToPrintFormD(myCommand, 4, 1, "Credit", 390, 350, 78, 25, 30, 16, 14, 0);
					// DueDate
					InsertRowToPrintFormD(myCommand, 4, 1, "DueDate", 470, 350, 118, 25, 30, 16, 14, 0);
					// Money
					InsertRowToPrintFormD(myCommand, 4, 1, "Money", 590, 350, 108, 25, 30, 16, 14, 0);
					// PaidMoney
					InsertRowToPrintFormD(myCommand, 4, 1, "PaidMoney", 700, 350, 98, 25, 30, 16, 14, 0);
					// UnPaid
					InsertRowToPrintFormD(myCommand, 4, 1, "UnPaid", 800, 350, 100, 25, 30, 16, 14, 0);
					// MoneyString
					InsertRowToPrintFormD(myCommand, 4, 1, "MoneyString", 1, 850, 575, 25, 0, 1, 14, 0);
					// SumMoney
					InsertRowToPrintFormD(myCommand, 4, 1, "SumMoney", 590, 850, 108, 25, 0, 1, 16, 0);
					// SumPaidMoney
					InsertRowToPrintFormD(myCommand, 4, 1, "SumPaidMoney", 700, 850, 98, 25, 0, 1, 16, 0);
					// SumUnPaidMoney
					InsertRowToPrintFormD(myCommand, 4, 1, "SumUnPaidMoney", 800, 850, 100, 25, 0, 1, 16, 0);
				}
				catch (Exception Err)
				{
					ShouldIContinue = false;
					ErrorMessage = Err.Message;
				}
			}

			// ใบ รับงานซ่อม แบบที่ 1
			if (ShouldIContinue == true)
			{
				try
				{
					// FormType 5, ID 1, on the same 900 by 1100 page.
					myCommand.CommandText = "INSERT INTO PrintForm " +
						"(FormType, " + // 5. ใบรับงานซ่อม 
						"ID, " +
						"FormName, " +
						"PageWidth, " +
						"PageHeight, " +
						"CONumber, " +
						"UONumber, " +
						"CTime, " +
						"UTime) VALUES( "
						+ "5,1,N'ใบ รับงานซ่อม แบบที่ 1',900,1100,1,1,GetDate(),GetDate())";
					myCommand.ExecuteNonQuery();

					InsertRowToPrintFormD(myCommand, 5, 1, "BillNumber", 740, 120, 150, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 5, 1, "DocDate", 740, 150, 150, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 5, 1, "Logo", 10, 10, 150, 105, 0, 1, 16, 0);
					// Shop fields are widened to 725, so 165 plus 725 ends at 890, the same right
					// edge as the 740-plus-150 positions. This layout has no Page position, so
					// that space is free.
					InsertRowToPrintFormD(myCommand, 5, 1, "ShopName", 165, 10, 725, 30, 0, 1, 18, 0);
					InsertRowToPrintFormD(myCommand, 5, 1, "BranchName", 165, 40, 725, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 5, 1, "ShopAddress", 165, 65, 725, 50, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 5, 1, "ShopTel", 165, 115, 290, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 5, 1, "ShopFax", 455, 115, 275, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 5, 1, "CustomerName", 100, 180, 790, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 5, 1, "CustomerAddress", 100, 210, 790, 50, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 5, 1, "CustomerTel", 100, 265, 600, 25, 0, 1, 16, 0);
					// Detail fields form one column at x 250, 640 wide, spaced 30 apart from y
					// 320. The 50-tall Symptom at 500 pushes WhenDone to 555, which is 500 plus 50
					// plus a 5 gap, and the 30 spacing resumes from there.
					InsertRowToPrintFormD(myCommand, 5, 1, "ProductDetail", 250, 320, 640, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 5, 1, "GroupName", 250, 350, 640, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 5, 1, "BrandName", 250, 380, 640, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 5, 1, "Model", 250, 410, 640, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 5, 1, "SN", 250, 440, 640, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 5, 1, "Accessory", 250, 470, 640, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 5, 1, "Symptom", 250, 500, 640, 50, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 5, 1, "WhenDone", 250, 555, 640, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 5, 1, "FixDetail", 250, 585, 640, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 5, 1, "EstimateCost", 250, 615, 640, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 5, 1, "Officer", 250, 645, 640, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 5, 1, "Comment", 250, 675, 640, 50, 0, 1, 16, 0);
				}
				catch (Exception Err)
				{
					ShouldIContinue = false;
					ErrorMessage = Err.Message;
				}
			}

			// ใบ รับซ่อม-รับเคลมสินค้า แบบที่ 1
			if (ShouldIContinue == true)
			{
				try
				{
					// FormType 6, ID 1, on the same 900 by 1100 page.
					myCommand.CommandText = "INSERT INTO PrintForm " +
						"(FormType, " + // 6. ใบรับซ่อม-รับเคลมสินค้า
						"ID, " +
						"FormName, " +
						"PageWidth, " +
						"PageHeight, " +
						"CONumber, " +
						"UONumber, " +
						"CTime, " +
						"UTime) VALUES( "
						+ "6,1,N'ใบ รับซ่อม-รับเคลมสินค้า แบบที่ 1',900,1100,1,1,GetDate(),GetDate())";
					myCommand.ExecuteNonQuery();

					InsertRowToPrintFormD(myCommand, 6, 1, "BillNumber", 740, 120, 150, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 6, 1, "DocDate", 740, 150, 150, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 6, 1, "Logo", 10, 10, 150, 105, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 6, 1, "ShopName", 165, 10, 725, 30, 0, 1, 18, 0);
					InsertRowToPrintFormD(myCommand, 6, 1, "BranchName", 165, 40, 725, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 6, 1, "ShopAddress", 165, 65, 725, 50, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 6, 1, "ShopTel", 165, 115, 290, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 6, 1, "ShopFax", 455, 115, 275, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 6, 1, "CustomerName", 100, 180, 790, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 6, 1, "CustomerAddress", 100, 210, 790, 50, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 6, 1, "CustomerTel", 100, 265, 600, 25, 0, 1, 16, 0);
					// Same column as form 5, but with ProductName in place of ProductDetail and
					// with VoidShop and Comment directly after Symptom. Comment therefore lands at
					// y 585 instead of 675.
					InsertRowToPrintFormD(myCommand, 6, 1, "ProductName", 250, 320, 640, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 6, 1, "GroupName", 250, 350, 640, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 6, 1, "BrandName", 250, 380, 640, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 6, 1, "Model", 250, 410, 640, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 6, 1, "SN", 250, 440, 640, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 6, 1, "Accessory", 250, 470, 640, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 6, 1, "Symptom", 250, 500, 640, 50, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 6, 1, "VoidShop", 250, 555, 640, 25, 0, 1, 16, 0);
					InsertRowToPrintFormD(myCommand, 6, 1, "Comment", 250, 585, 640, 50, 0, 1, 16, 0);
				}
				catch (Exception Err)
				{
					ShouldIContinue = false;
					ErrorMessage = Err.Message;
				}
			}

			// เพิ่มใบ ตรวจสภาพรถ แบบที่ 1
			if (ShouldIContinue == true)
			{
				try
				{
					// FormType 7, ID 1, on the same 900 by 1100 page.
					myCommand.CommandText = "INSERT INTO PrintForm " +
						"(FormType, " + // 7. ใบ ตรวจสภาพรถ แบบที่ 1
						"ID, " +
						"FormName, " +
						"PageWidth, " +
						"PageHeight, " +
						"CONumber, " +
						"UONumber, " +
						"CTime, " +
						"UTime) VALUES( "
						+ "7,1,N'ใบ ตรวจสภาพรถ แบบที่ 1',900,1100,1,1,GetDate(),GetDate())";
					// The fields stack at x 100, each 200 by 25, every 30 units from y 10 down to
					// 400. DocNumber is the one exception and sits beside LicensePlate at x 400 on
					// the first row.
					myCommand.ExecuteNonQuery();

					// LicensePlate
					InsertRowToPrintFormD(myCommand, 7, 1, "LicensePlate", 100, 10, 200, 25, 0, 1, 16, 0);
					// DocNumber
					InsertRowToPrintFormD(myCommand, 7, 1, "DocNumber", 400, 10, 200, 25, 0, 1, 16, 0);
					// MachineNo
					InsertRowToPrintFormD(myCommand, 7, 1, "MachineNo", 100, 40, 200, 25, 0, 1, 16, 0);
					// ChassisNo
					InsertRowToPrintFormD(myCommand, 7, 1, "ChassisNo", 100, 70, 200, 25, 0, 1, 16, 0);
					// CheckDateCopy
					InsertRowToPrintFormD(myCommand, 7, 1, "CheckDateCopy", 100, 100, 200, 25, 0, 1, 16, 0);
					// ExpireMonth
					InsertRowToPrintFormD(myCommand, 7, 1, "ExpireMonth", 100, 130, 200, 25, 0, 1, 16, 0);
					// ExpireYear
					InsertRowToPrintFormD(myCommand, 7, 1, "ExpireYear", 100, 160, 200, 25, 0, 1, 16, 0);
					// CustomerName
					InsertRowToPrintFormD(myCommand, 7, 1, "CustomerName", 100, 190, 200, 25, 0, 1, 16, 0);
					// Address
					InsertRowToPrintFormD(myCommand, 7, 1, "Address", 100, 220, 200, 25, 0, 1, 16, 0);
					// District
					InsertRowToPrintFormD(myCommand, 7, 1, "District", 100, 250, 200, 25, 0, 1, 16, 0);
					// Province
					InsertRowToPrintFormD(myCommand, 7, 1, "Province", 100, 280, 200, 25, 0, 1, 16, 0);
					// CarType
					InsertRowToPrintFormD(myCommand, 7, 1, "CarType", 100, 310, 200, 25, 0, 1, 16, 0);
					// LicensePlateCopy
					InsertRowToPrintFormD(myCommand, 7, 1, "LicensePlateCopy", 100, 340, 200, 25, 0, 1, 16, 0);
					// CheckDate
					InsertRowToPrintFormD(myCommand, 7, 1, "CheckDate", 100, 370, 200, 25, 0, 1, 16, 0);
					// ExpireDate
					InsertRowToPrintFormD(myCommand, 7, 1, "ExpireDate", 100, 400, 200, 25, 0, 1, 16, 0);
				}
				catch (Exception Err)
				{
					ShouldIContinue = false;
					ErrorMessage = Err.Message;
				}
			}

			// ตั้งค่ารันเลขที่เอกสาร
			if (ShouldIContinue == true)
			{
				try
				{
					// The bound is inclusive and comes from m_lBillNumberRunMaxBillType. With a
					// value of 3, bill types 1, 2 and 3 each get one row. A value of 0 or less
					// inserts no rows and still counts as success.
					for (int BillType = 1; BillType <= m_lBillNumberRunMaxBillType; BillType++)
					{
						// Each row is for branch 1 with ResetMode 1, the current server date split
						// into BillYear, BillMonth and BillDay, a NULL prefix, only IncludeYear
						// switched on, 7 digits and NextNumber 1. BillType is an int, so
						// concatenating it cannot introduce quotes or a culture-specific
						// separator.
						myCommand.CommandText = "INSERT INTO BillNumberRun(BillType,BranchNumber,ResetMode,BillYear,BillMonth,BillDay,Prefix,IncludeBranch,IncludeClientID,IncludeYear,IncludeMonth,IncludeDay,NumDigit,NextNumber,CONumber,UONumber,CTime,UTime) VALUES("
							+ BillType.ToString() + ",1,1,GetDate(),MONTH(GetDate()),DAY(GetDate()),NULL,0,0,1,0,0,7,1,1,1,GetDate(),GetDate())";
						myCommand.ExecuteNonQuery();
					}
				}
				catch (Exception Err)
				{
					ShouldIContinue = false;
					ErrorMessage = Err.Message;
				}
			}

			// ตั้งค่า Embedded Barcode
			if (ShouldIContinue == true)
			{
				try
				{
					// Row ID 1, with FlagCode '21' and UseEmbeddedBarcode 0, so it is stored
					// switched off. The values describe a 13-digit code: a 2-digit flag starting
					// at digit 1, a 4-digit barcode starting at digit 3, and a 5-digit SumPrice
					// starting at digit 8 with 2 decimal places. The Number and UnitPrice parts
					// have start and length 0.
					myCommand.CommandText = "INSERT INTO EmbeddedBarcode(ID,UseEmbeddedBarcode,NumAllDigit,FlagStartDigit,FlagNumDigit,FlagCode" +
						",BarcodeStartDigit,BarcodeNumDigit,NumberStartDigit,NumberNumDigit,NumberDecimalPlace" +
						",UnitPriceStartDigit,UnitPriceNumDigit,UnitPriceDecimalPlace,SumPriceStartDigit,SumPriceNumDigit" +
						",SumPriceDecimalPlace,SumPriceMultiply,UONumber,UTime) VALUES(1" +
						",0,13,1,2,N'21',3,4,0,0,3,0,0,2,8,5,2,1,1,GetDate())";
					myCommand.ExecuteNonQuery();

					// Row ID 2, with FlagCode '22' and also switched off. It uses the same flag
					// and barcode positions, but the 5 digits starting at digit 8 are assigned to
					// Number with 3 decimal places. The SumPrice start and length are 0 here.
					myCommand.CommandText = "INSERT INTO EmbeddedBarcode(ID,UseEmbeddedBarcode,NumAllDigit,FlagStartDigit,FlagNumDigit,FlagCode" +
						",BarcodeStartDigit,BarcodeNumDigit,NumberStartDigit,NumberNumDigit,NumberDecimalPlace" +
						",UnitPriceStartDigit,UnitPriceNumDigit,UnitPriceDecimalPlace,SumPriceStartDigit,SumPriceNumDigit" +
						",SumPriceDecimalPlace,SumPriceMultiply,UONumber,UTime) VALUES(2" +
						",0,13,1,2,N'22',3,4,8,5,3,0,0,2,0,0,2,1,1,GetDate())";
					myCommand.ExecuteNonQuery();
				}
				catch (Exception Err)
				{
					ShouldIContinue = false;
					ErrorMessage = Err.Message;
				}
			}

			// add Currency Baht only
			if (ShouldIContinue == true)
			{
				try
				{
					// Currency ID 1 with both ExchangeRate and ExchangeRateSell set to 1. It is
					// the only currency row seeded.
					myCommand.CommandText = "INSERT INTO Currency(ID,Name,ExchangeRate,ExchangeRateSell,CONumber,UONumber,CTime,UTime) VALUES(1,N'บาท',1,1,1,1,GetDate(),GetDate())";
					myCommand.ExecuteNonQuery();
				}
				catch (Exception Err)
				{
					ShouldIContinue = false;
					ErrorMessage += Err.Message;
				}
			}

			// initital serial number
			if (ShouldIContinue == true)
			{
				try
				{
					// One SerialNumberRun row with ResetMode 1, the current year and month, a NULL
					// prefix, IncludeYear on, IncludeMonth off, 7 digits and NextNumber 1. The
					// values follow the same pattern as the document numbering rows, but with no
					// branch or bill type.
					myCommand.CommandText = "INSERT INTO SerialNumberRun(ResetMode,SNYear,SNMonth,Prefix,IncludeYear,IncludeMonth,NumDigit,NextNumber,CONumber,UONumber,CTime,UTime) VALUES(1,GetDate(),MONTH(GetDate()),NULL,1,0,7,1,1,1,GetDate(),GetDate())";
					myCommand.ExecuteNonQuery();
				}
				catch (Exception Err)
				{
					ShouldIContinue = false;
					ErrorMessage += Err.Message;
				}
			}

			// สร้าง index ของ Sell
			if (ShouldIContinue == true)
			{
				try
				{
					// The index is created inside the transaction, so a rollback removes it
					// together with the inserted rows. Running this method a second time on the
					// same database fails at this stage at the latest, because an index with this
					// name then already exists, and that failure rolls back the whole second run.
					myCommand.CommandText = "CREATE NONCLUSTERED INDEX [ID_Sell_DateTime] ON [Sell] ([DateTime] ASC)";
					myCommand.ExecuteNonQuery();
				}
				catch (Exception Err)
				{
					ShouldIContinue = false;
					ErrorMessage += Err.Message;
				}
			}


			// เพิ่มแบงก์ และ เหรียญ
			if (ShouldIContinue == true)
			{
				// Eleven rows with IDs 1 to 11 in descending face value. The two fractional values
				// use decimal literals (0.5M, 0.25M), so they reach the helper as exact decimal
				// values.
				try
				{
					// 1,000 บาท
					InsertRowToBanknote(myCommand, 1, "แบงก์ 1,000 บาท", 1000);
					// 500 บาท
					InsertRowToBanknote(myCommand, 2, "แบงก์ 500 บาท", 500);
					// 100 บาท
					InsertRowToBanknote(myCommand, 3, "แบงก์ 100 บาท", 100);
					// 50 บาท
					InsertRowToBanknote(myCommand, 4, "แบงก์ 50 บาท", 50);
					// 20 บาท
					InsertRowToBanknote(myCommand, 5, "แบงก์ 20 บาท", 20);
					// 10 บาท
					InsertRowToBanknote(myCommand, 6, "เหรียญ 10 บาท", 10);
					// 5 บาท
					InsertRowToBanknote(myCommand, 7, "เหรียญ 5 บาท", 5);
					// 2 บาท
					InsertRowToBanknote(myCommand, 8, "เหรียญ 2 บาท", 2);
					// 1 บาท
					InsertRowToBanknote(myCommand, 9, "เหรียญ 1 บาท", 1);
					// 0.50 บาท
					InsertRowToBanknote(myCommand, 10, "เหรียญ 50 สตางค์", 0.5M);
					// 0.25 บาท
					InsertRowToBanknote(myCommand, 11, "เหรียญ 25 สตางค์", 0.25M);
				}
				catch (Exception Err)
				{
					ShouldIContinue = false;
					ErrorMessage += Err.Message;
				}
			}

			// Commit or Rollback
			if (ShouldIContinue == true)
			{
				// Reached only when every stage succeeded. Clearing the reference afterwards keeps
				// the else branch from ever touching a committed transaction.
				myTrans.Commit();
				myTrans = null;
			}
			else
			{
				// The reference is null when opening the connection or starting the transaction
				// failed, and then there is nothing to undo.
				if (myTrans != null)
				{
					// Disposing a SqlTransaction that was never committed rolls it back. This
					// undoes every row and the index written before the failure.
					myTrans.Dispose();
					myTrans = null;
				}
			}

			// Close connection
			myConnection.Close();

			// Show error if commit error
			if (ShouldIContinue == false)
			{
				// The message box is shown from inside this method, so the caller only learns of
				// the failure through the returned false and has no access to the error text.
				if (ErrorMessage != "")
				{
					IsOK = false;
					System.Windows.Forms.MessageBox.Show(ErrorMessage, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				}
			}
			// Returns true after a commit, and false when a stage failed with a non-empty error
			// message.
			return IsOK;
		}
	}
}

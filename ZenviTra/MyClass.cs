using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using System.Configuration;
using System.Runtime.InteropServices;

namespace ZenviTra
{
    public partial class MyClass
    {
        #region Variable
        /// <summary>
        /// The cash-drawer driver calls that the code makes go to the stand-in for usbcr.dll, UsbCr.CashDrawer.
        /// </summary>
        public static Int64 OpenUSBcr() { return UsbCr.CashDrawer.OpenUSBcr(); }

        /// <summary>
        /// CloseUSBcr and DrawerOpen pass their calls straight to UsbCr.CashDrawer and return its
        /// Int64 result unchanged; DrawerOpen forwards ID as given, so the meaning of any return
        /// code is defined by CashDrawer.
        /// </summary>
        public static Int64 CloseUSBcr() { return UsbCr.CashDrawer.CloseUSBcr(); }

        public static Int64 DrawerOpen(Int64 ID) { return UsbCr.CashDrawer.DrawerOpen(ID); }

        /// <summary>
        /// DrawerState is bound directly to usbcr.dll through P/Invoke, unlike the three wrappers
        /// above. The runtime looks for the library only when the method is first called, so a
        /// missing DLL shows up as DllNotFoundException at that call, not at startup.
        /// </summary>
        [DllImport("usbcr.dll")]
        public static extern Int64 DrawerState();

        public string ConnectionString = "";//ConnectionString หลัก (Online database หรือ localdatabase)
        public string ConnectionStringFenvoNixServer = "";//ConnectionString สำหรับ FenvoNixServer online database

        public Int64 BranchNumber = 1;//รหัสสาขา
        public string m_strThisBranchName = "";//ชื่อสาขานี้ ใน Table User

        public Int64 m_lClientNumber = 1;//ระบุถึง Client คนนี้ใน Table User(ใช้ GET_IDENTITY())

        public bool m_bDemoMode = false;//เป็นรุ่นทดลองใช้ (Max 500 บิล) // Common/Login/Save
        public Int64 m_lDemoModeMaxRecode = 500;//จำนวนบิลที่รุ่นทดลองใช้งานได้ // Common/Login/Save

        /// <summary>
        /// The decimal and the program version string share the 5.281 prefix. The decimal holds
        /// only the first two parts, so it is the form suited to numeric comparison; the string
        /// adds a third build part.
        /// </summary>
        public decimal m_dDatabaseVersion = 5.281m;
        public string m_strProgramVersion = "5.281.001";
        public string m_strVersionDate = "30 / 04 / 2018";

        public decimal SecretPassword = 0m;//รหัสผ่าน เข้าโปรแกรม เพิ่มผู้ใช้ใหม่ (Common -> Login -> SaveData)
        public bool m_bSecretPasswordActive = false;//สถานานะรหัสผ่านเข้า เพิ่มผู้ใช้ใหม่

        public bool m_bCanUseProgram = false;//User นี้ใช้งานโปรแกรม

        public string m_strDataSourceBeforeConvertToIP = "";//กรณีเชื่อมต่อ Online Database อีกที่หนึ่ง
        public string m_strDataSource = "";//ServerName\InstanceName
        public string m_strDataSourceOriginal = "";
        public string m_strDatabaseName = "";
        public string m_strDataSourceOfflineOriginal = "";//กรณี Local Database ที่ Offline
        public string m_strDatabaseNameOffline = "";
        public string m_strConnectionDetail = "";//SaveLog File

        public string m_strUserName = "stockuser";
        public string m_strPassword = "<password>";
        public string m_strEncryptString = "<encryption-key>";

        /// <summary>
        /// Each address here is read from the appSettings section of the application config.
        /// AppSettings returns null for a missing key, and the ?? then supplies the built-in
        /// default, so these fields are never null. Field initializers run before the constructor
        /// body, so the values are in place when ReadConfigFile and SaveHyperLinkAddressToFile are
        /// called.
        /// </summary>
        public string m_strAddressForFenvoNixUpdate = ConfigurationManager.AppSettings["AddressForFenvoNixUpdate"] ?? "http://www.vendor.example/Update/";
        public string m_strAddressForDataSourceFenvoNixServer = ConfigurationManager.AppSettings["AddressForDataSourceFenvoNixServer"] ?? "http://www.vendor.example/FenvoNixServer/datasource.txt";
        /// <summary>
        /// This is a bare file name with no directory. CreateFenvoNixServerDataSourceFile and
        /// ReadFenvoNixServerDataSourceFromFile both open it relative to the process's current
        /// working directory, which need not be ZenviTraPath.
        /// </summary>
        public string m_strFenvoNixServerDataSourceFileName = "sbssvdts.dat";
        public string m_strAddressForUpdateDetail = ConfigurationManager.AppSettings["AddressForUpdateDetail"] ?? "http://www.vendor.example/Update/UpdateDetail.dat";

        /// <summary>
        /// This uses the same appSettings fallback. The value follows SQL Server's
        /// Server\Instance,port form, so the number after the comma is the TCP port.
        /// </summary>
        public string m_strDataSourceFenvoNixServer = ConfigurationManager.AppSettings["DataSourceFenvoNixServer"] ?? "203.0.113.22\\SQLEXPRESS,2301"; //FenvoNixServer
        public string m_strDatabaseNameFenvoNixServer = "FenvoNixServer";
        public string m_strUserNameFenvoNixServer = "stockuser";
        public string m_strPasswordFenvoNixServer = "<password>";

        
        
        public bool m_bOffLineMode = false;//Off-line : flag

        public Int64 m_lNumDigitInvoice = 5;//จำนวนหลักให้ Invoice แจ้งเตือน
        public Int64 m_lDecimalPlaces = 2;

        /// <summary>
        /// These use the same appSettings-with-default pattern; a missing key falls back to the
        /// literal address.
        /// </summary>
        public string m_strAddressForCheckServerIP = ConfigurationManager.AppSettings["AddressForCheckServerIP"] ?? "http://www.tools.example/ServerIP/";
        public string m_strAddressForCheckCurrentIP = ConfigurationManager.AppSettings["AddressForCheckCurrentIP"] ?? "http://www.tools.example/checkip.php";
        public string m_strAddressForCheckCurrentIP2 = ConfigurationManager.AppSettings["AddressForCheckCurrentIP2"] ?? "http://www.vendor.example/FenvoNixServer/checkip.php";
        
        /// <summary>
        /// This stays null until the constructor allocates it with m_lMaxArrayLimitSearch entries.
        /// </summary>
        public Int64[] m_lLimitSearch;//Option LimitSearchRecord

        /// <summary>
        /// This sets the length of m_lLimitSearch. The constructor writes indices 0 through 7 by
        /// hand, so a value below 8 makes the constructor throw IndexOutOfRangeException. A larger
        /// value leaves the extra entries at 0, which is the no-limit value.
        /// </summary>
        public Int32 m_lMaxArrayLimitSearch = 8;
        /// <summary>
        /// Every DataSet starts empty here. ALPADataSet receives its single ALPA table from
        /// InitialALPADataSet, called in the constructor.
        /// </summary>
        public DataSet ALPADataSet = new DataSet();
        public DataSet AccessLevelDataSet = new DataSet();
        public DataSet OfficerLimitSearchDataSet = new DataSet();
        public DataSet DefaultPropertyDataSet = new DataSet();
        public DataSet SmartMenuDataSet = new DataSet();//เส้นทาง PC Modem
        public DataSet BarcodeCode128DataSet = new DataSet();//ชุดรหัสสำหรับการควบคุม Barcode Code128
        public DataSet EmbeddedBarcodeDataSet = new DataSet();//ชุดรหัสสำหรับการควบคุม พิมพ์หน้า13นิ้ว
        public DataSet LangMoneyStringDataSet = new DataSet();//ชุดรหัสสำหรับการแปลภาษาอังกฤษ อ่านตัวเลขเป็นชื่อเต็มภาษาอังกฤษ   

        
        public bool m_bForceExitProgram = false;//Force ปิดโปรแกรม
        public bool m_bCancelExitProgram = false;//Cancel การยกเลิก ForceExitProgram

        public string[] m_strBankAccountType;//ประเภทของบัญชีธนาคาร

        public string ZenviTraPath = "";//Path ของไฟล์โปรแกรม //Common/Login/Login for ALPADataSet
        public Int64 m_lExchangeRateDecimalPlaces = 7;
        public string m_strExchangeRateFormatString = "";
        public string m_strCustomerCode = "";

        public Int64 m_lLimitDatabaseAccess = 0;
        public string m_strHDDSN = "";
        public bool m_bSaveHDDSN = false;

        public string m_strDirectoryGridLayout = "GridLayout";
        public string m_strDirectorySignatures = "Signatures";

        #region ชื่อไฟล์ต่างๆ /This Variable have to sync. in MyClass.cs
        #region รูปภาพ
        public string m_strLogoImageName = "logo.jpg";
        public string m_strLogoSellImageName = "logosell.jpg";
        #endregion รูปภาพ

        #region ภาพการ์ดเด็กวันเสาร์
        public string m_strALPAFileName = "alpa.dat";
        #endregion ภาพการ์ดเด็กวันเสาร์

        #region Filename PrintColumn
        public string m_strSellPrintColumnFileName = "sellprintcolumn.dat";
        public string m_strQuotationPrintColumnFileName = "quotationprintcolumn.dat";
        public string m_strStockPrintColumnFileName = "stockprintcolumn.dat";
        public string m_strBuyPrintColumnFileName = "buyprintcolumn.dat";
        public string m_strPOPrintColumnFileName = "poprintcolumn.dat";
        public string m_strSellItemViewPrintColumnFileName = "sellitemviewprintcolumn.dat";
        public string m_strProductPrintColumnFileName = "productprintcolumn.dat";
        public string m_strProducePrintColumnFileName = "produceprintcolumn.dat";
        public string m_strSellBillNotePrintColumnFileName = "sellbillnoteprintcolumn.dat";
        #endregion Filename PrintColumn
        #endregion ชื่อไฟล์ต่างๆ

        /// <summary>
        /// This is an index into m_lLimitSearch, so it must stay between 0 and
        /// m_lMaxArrayLimitSearch - 1 (0 to 7 by default). The default 0 selects the no-limit
        /// entry.
        /// </summary>
        public Int32 m_iLimitSearchIndexUse = 0;//m_lLimitSearch[Index]
        
        public bool m_bShowPrintPreviewBeforePrint = false;//แสดง PrintPreview ก่อนพิมพ์เอกสาร
        
        /// <summary>
        /// FromArgb with three arguments builds a fully opaque colour from red, green and blue.
        /// </summary>
        public Color ColorCancelBack = Color.FromArgb(245, 244, 243);
        public Color ColorCancelFore = Color.FromArgb(161, 161, 146);
        public Color ColorZeroFore = Color.FromArgb(230, 230, 230);
        public Color ColorApprove = Color.LightGreen;

        //ตัวแปร HardDiskSerial
        public char[] NumberArray = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
        /// <summary>
        /// This holds thirty-six symbols: the 26 upper-case letters followed by the ten digits, so
        /// the digits also appear in NumberArray.
        /// </summary>
        public char[] CharArray = new char[] {  'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };

        public bool bCanUseBarcodeProduct = false;//สามารถใช้ Barcode Produce อะไหล่หรือขายหน้าร้านได้ไหม
        public bool bCanUseSerial = false;//สามารถใช้ Serial อะไหล่หรือขายหน้าร้านได้ไหม
        public bool bCanUseProductSet = false;//สามารถใช้งาน Product Set ได้ไหม
        public bool bCanUseOtherReceive = false;//สามารถใช้ ใบสำคัญรับ อื่นๆ(เงินสด / เงินโอน)
        public bool bCanUseOtherPay = false;//สามารถใช้ ใบสำคัญจ่าย อื่นๆ(เงินสด / เงินโอน)
        public bool bCanUseWarranty = false;//สามารถใช้ ใบเบิกเคลม ได้
        public bool bCanUseProductPicture = false;//สามารถใช้ รูปสินค้า ได้
        public bool bCanUseStockInStockOut = false;//สามารถใช้ ใบรับเข้า / ใบเบิกออก ได้
        public bool bShowProfitRealtimeWhenSell = false;//แสดงกำไรทันทีเวลาที่ขายเลย
        public bool bCanUseStockNegative = false;//สามารถใช้ ติดลบ ได้เลย
        public bool bCanUsePrintBarcodeProduct = false;//สามารถใช้ Barcode Printer ได้
        public bool bCanUseProductExpire = false;//สามารถใช้ ระบุวันหมดอายุ ในสินค้าได้
        public bool bCanUsePMT = false;//สามารถใช้การคิดโปรโมชั่นได้
        public bool bCanUseCollectPoint = false;//สามารถใช้การสะสมแต้ม
        public bool bCanUseMCard = false;//สามารถใช้ MCard : Free Shipping
        public bool bCanUsePMTMPackage = false;//สามารถใช้ MPackage : SMS
        public bool bCanUseProduce = false;
        public bool bCanUseReportSellForIcePlant1423 = false;//ใช้ SaleReport for IcePlant 1423
        public bool bCanUseProductColorAndSize = false;
        public bool bCanUseRestaurant = false;//ใช้ด้านธุรกิจร้านอาหาร
        public bool bCanUseCarCheck = false;
        public bool bCanUseGateSystem = false;
        public bool bCanSetNegativeSellPrice = false;//สามารถตั้งราคาต่ำ หรือ 0 บาท ได้ อันนี้เป็นส่วนเพิ่มมาใหม่
        public bool bCanUsePayrollSystem = false;//สามารถใช้ระบบคำนวณผลประกอบการพนักงานได้
        public bool bCanUseAdvanceDatabaseSynchronize = false;//สามารถใช้ระบบ Synchronize ฐานข้อมูล แบบ Advanced ได้ // Controls.BasicSetup
        public bool bCanUseCoupon = false;//สามารถใช้ระบบคูปอง ได้
        public bool bCanNotUseService = false;//ไม่อนุญาติให้ใช้ ITEMDataSet.ITEMRow.SERVICE_FLAG // Controls.BasicSetup
        public bool bCanNotUseCustomerPrice = false;//ไม่อนุญาติให้ใช้ ราคาลูกค้า แบบเฉพาะราย // Controls.BasicSetup
        public bool bCanNotUseTransport = false;//ไม่อนุญาติให้ใช้ ระบบจัดส่ง // Controls.BasicSetup
        public bool bCanNotUseBuySystem = false;//ไม่อนุญาติให้ใช้ ระบบซื้อ // Controls.BasicSetup
        public bool bCanNotUsePO = false;//ไม่อนุญาติให้ใช้ PO // Controls.BasicSetup
        public bool bCanNotUseQuotation = false;//ไม่อนุญาติให้ใช้ Quotation // Controls.BasicSetup
        public bool bCanNotUseWorkingTime = false;//ไม่อนุญาติให้ใช้ พนักงงาน ขาด ลา สาย // Controls.BasicSetup
        public bool bCanNotUseMoneySystem = false;//ไม่อนุญาติให้ใช้ เงินฝาก / เงินเบิกเกินบัญชี // Controls.BasicSetup
        public bool bCanNotUseReportSystem = false;//ไม่อนุญาติให้ใช้ รายงาน
        public bool bCanNotUseReportSellService = false;//ไม่อนุญาติให้ใช้ รายงาน การขายสินค้าแบบติดบริการต่างๆ
        public bool bCanNotUseReportUnpaid = false;//ไม่อนุญาติให้ใช้ รายงาน ยอดค้างชำระ เจ้าหนี้ ลูกหนี้
        public bool bCanNotUseReportBuyProduct = false;//ไม่อนุญาติให้ใช้ รายงาน การซื้อสินค้า
        public bool bCanNotUseReportSellProduct = false;//ไม่อนุญาติให้ใช้ รายงาน การขายสินค้า
        public bool bCanNotUseSellSystem = false;//ไม่อนุญาติให้ใช้ ระบบการขาย (ใช้ OTHER PAY / OTHER RECEIVE อย่างเดียว)

        private Int32 iCountAccessLevelItem = 1;//นับจำนวน Access Level
        public bool bDefaultModeIsOffline = false;//ให้โปรแกรมเริ่มต้นเป็น Offline เสมอ // KeyIn

        public string m_strDrawerDevice = "com1";//เลือก CashDrawer Port อุปกรณ์ ระหว่าง USB / COM

        public Int64 iPrintBuyPageSmallItemType = 3;
        public Int64 iPrintSellPageSmallItemType = 1;//รูปแบบการพิมพ์เอกสาร ระหว่าง ใบเสร็จ + ใบส่งสินค้า / ใบกำกับภาษีเต็มรูป
        public bool bPrintCustomerAddressInSellPageSmall = false;//พิมพ์ชื่อ-ที่อยู่ลูกค้า ในใบเสร็จ
        public bool bPrintBarcodeProductInSellPageSmall = false;//พิมพ์ Barcode สินค้า
        public string strPrintSellPageSmallTypeTopText = "";//ข้อความส่วนบน ใบเสร็จรับเงิน
        public string strPrintSellPageSmallTypeEndText = "No Exchange, No Refund - Thank You. -";//ข้อความส่วนท้าย ใบเสร็จรับเงิน
        public Int64 lPrintSellPageSmallGapHeight = 20;//ขนาดระยะห่างแนวตั้ง ใบเสร็จรับเงิน เผื่อกระดาษเสียจะได้เลื่อนลงมา
        public bool bShowSellPriceInBuyDetail = false;//แสดงราคาขายในใบซื้อ
        public Int64 iPrintSellPageBlockDocNoType = 0;//1. พิมพ์ปกติ // 2. พิมพ์กั้น เลขที่เอกสารที่เป็น เลขตรง
        public bool bPrintWorkingTimeClose = false;//พิมพ์รายงาน สินค้า แจ้งเตือน
        public bool bPrintSellBillRepeatedly = true;//พิมพ์ใบสำคัญขาย (ใบเสร็จหรือใบเสร็จรับเงิน) เกิน1ครั้งได้ || False = พิมพ์ได้แค่ 1 ครั้ง, True= พิมพ์ได้ไม่จำกัดครั้ง
        public Int32 iNumPrintSellBillAfterSell = 1;//จำนวนใบสำคัญขายที่พิมพ์ หลังกดบันทึก ปกระมาณเท่าไหร่
        public bool bSaveSellLogFile = false;//บันทึก Log File การขาย เพื่อใช้ตรวจสอบให้กรณีเงินขาด / เกิน
        public Int64 lPrintSellPaperSize = -1;//ตั้งขนาดกระดาษที่จะพิมพ์ใบเสร็จ
        public float fPaperSmallWidth = 300;//ความกว้างกระดาษ PageSmall
        public bool bPrintSell9x11To7x9 = false;//ให้พิมพ์ ขนาด 9x11 แล้วย่อเป็น ขนาด 7x9 นิ้วแทน
        public bool bPrintSaveMoneyInSellPageSmall = false;//พิมพ์รายการเงิน (เงินเหลือ/เงินถอน) ในใบเสร็จ PageSmall
        #endregion

        #region //กำหนด CustomerDisplay
        //รูปแบบการแสดงบน CustomerDisplay Screen
        //1 = ใช้หน้าจอที่สองของ VGA Monitor
        public Int32 m_iCustomerDisplayMode = 0;//CustomerDisplayMode (1)
       
        public Int32 m_iSecondaryScreenOption = 0;//SecondaryScreenOption (2)
        public Int32 m_iSecondaryScreenFontSize= 10;//SecondaryScreenFontSize (3)

        public string strCustomerDisplayPort = "com2";//com1 , com2 , com3
        public string strCustomerDisplayWelcomeText = "----- Welcome -----";
        /// <summary>
        /// The default welcome text "----- Welcome -----" is 19 characters long, so it fits within
        /// one line of this 20-character limit.
        /// </summary>
        public Int32 iCustomerDisplayMaxCharPerLine = 20;
        
        public Int32 m_iPD2800DisplayType = 0;//ประเภทของ CustomerDisplay PD2800 0=display received amount,1=display Total Qty

        public Int32 m_iEDCType = 0;//0 = No,1=Generic;
        public string m_strEDCComport = "com3";

        public string strLanguage = "default";
        #endregion

        
        #region Touch Screen
        public bool bSellTouchScreen = false;

        public Int64 m_lBillNumberRunMaxBillType = 6;//เลือกจำนวนเอกสารที่จะรันเลขที่เอกสารได้
        public Int64 m_lBillNumberRunCompanyMaxBillType = 2;//จำนวน Company X BillType
        #endregion

        public Int64 m_lSellDefaultCompanyID = 0;//Company บริษัท ปกติ
        


        //แปลภาษาอังกฤษ อ่านตัวเลขเป็นชื่อเต็มภาษาอังกฤษ
        public Int32 m_lLangMoneyStringType = 0;//รูปแบบในการอ่านตัวเลข มี 2 แบบ 0. ภาษาอังกฤษ   1. ภาษาไทย
        public string m_strSellQuickServiceName = "ค่าบริการ";

        public string strSellPrintReportPageSmallTopText = "";
        public string m_strLangMoneyStringFileName = "MoneyString.dat";

        public string m_strLangObjectTypeForm = "Form";
        public string m_strLangObjectTypeText = "Text";
        public string m_strLangObjectTypeOther = "Other";
        public string m_strLangObjectTypeMessage = "Message";
        public string m_strLangObjectTypePrintText = "PrintText";

        #region Printer ID
        public string m_strPrinterID1 = "";
        public string m_strPrinterID2 = "";
        public string m_strPrinterID3 = "";
        public string m_strPrinterID4 = "";
        public string m_strPrinterID5 = "";
        public string m_strPrinterID6 = "";
        public string m_strPrinterID7 = "";
        public string m_strPrinterID8 = "";
        public string m_strPrinterID9 = "";
        public string m_strPrinterID10 = "";
        /// <summary>
        /// This matches the ten m_strPrinterID fields above. Those are separate fields, not an
        /// array, so adding a printer slot means adding a field and raising this count together.
        /// </summary>
        public Int32 m_iMaxPrinterID = 10;
        #endregion

        #region สายสั่งอาหาร / Restaurant
        //ตัวแปรสายสั่งอาหาร / Restaurant
        public Int32 m_iFoodOrderPrintType = 0;
        public string m_strAddressForUploadPictureToRestaurantWebsite = "";
        #endregion สายสั่งอาหาร


        public Int64 m_lSellPrintCurrencyID = 1;//ใช้ในการแสดงรายการของ ยอดแบ่งจ่ายในใบเสร็จรับเงิน alt
        #region //PMT : Promotion
        #region //PMT_TYPE
        /// <summary>
        /// Each description starts with its own type number and a dot, and that number matches the
        /// field suffix. For example, PMT_TYPE13 begins "13.".
        /// </summary>
        public string PMT_TYPE1 = "1. ซื้อ A ครบทุก Y ชิ้น ลด X%";
        public string PMT_TYPE2 = "2. ซื้อ A ครบทุก Y ชิ้น ลด X บาท";
        public string PMT_TYPE3 = "3. ซื้อ A,B,C,... ราคารวมเป็น X บาท";
        public string PMT_TYPE4 = "4. ซื้อ A,B,C,... ส่วนลดรวมเป็น X%";
        public string PMT_TYPE5 = "5. ซื้อ A,B,C,... ส่วนลดรวมเป็น X บาท";
        public string PMT_TYPE6 = "6. ซื้อ A,B,C,... แล้วแถม A,B,C,...";
        public string PMT_TYPE7 = "7. ซื้อ A,B,C,... แล้วสามารถซื้อ A,B,C... ได้ในราคา X บาท";
        public string PMT_TYPE8 = "8. ซื้อ A,B,C,... แล้วสามารถซื้อ A,B,C... ได้ส่วนลด X%";
        public string PMT_TYPE9 = "9. ซื้อ A,B,C,... แล้วสามารถซื้อ A,B,C... ได้ส่วนลด X บาท";
        public string PMT_TYPE10 = "10. ซื้อ A,B,C,... ครบ Y บาท แล้วสามารถซื้อ A,B,C... ได้ในราคา X บาท";
        public string PMT_TYPE11 = "11. ซื้อ A,B,C,... ครบ Y บาท แล้วสามารถซื้อ A,B,C... ได้ส่วนลด X%";
        public string PMT_TYPE12 = "12. ซื้อ A,B,C,... ครบ Y บาท แล้วสามารถซื้อ A,B,C... ได้ส่วนลด X บาท";
        public string PMT_TYPE13 = "13. ซื้อ A จำนวน Y ชิ้นขึ้นไป ลด X%";
        public string PMT_TYPE14 = "14. ซื้อ สินค้าอะไรก็ได้ จำนวน Y ชิ้นขึ้นไป ลด X%";
        #endregion
        #endregion
        #region //Collect Point : CPoint
        #region //CPoint_TYPE
        //Type 1 ทั่วไป  ซื้อ สินค้าอะไรก็ได้ ถึง Y บาท แล้วได้ X แต้ม
        public string CPoint_TYPE1 = "1. ซื้อ สินค้าอะไรก็ได้ ครบทุก Y บาท แล้วได้ X แต้ม";
        //Type 2 พิเศษ  ซื้อ A,B,C ถึง Y บาท แล้วได้ X แต้ม
        public string CPoint_TYPE2 = "2. ซื้อ A,B,C ครบทุก Y บาท แล้วได้ X แต้ม";
        #endregion
        #endregion

        //Check Genuine
        #region //Check Genuine variable
        public bool m_bCanReactivateProgram = false;
        /// <summary>
        /// All three genuine-check flags start false. The constructor turns each one on only when
        /// its registry value parses to exactly 1.
        /// </summary>
        public bool m_bCanCheckPrivilegeOnline = false;
        public bool m_bAutoCheckGenuine = false;

        /// <summary>
        /// The three Reg...StringName strings are the registry value names the constructor passes
        /// to GetStringValueFromFenvoNixRegistry, one per flag above.
        /// </summary>
        public string m_strSubKeyFenvoNix = "SBS";
        public string m_strRegCanReactivateStringName = "CRA";
        public string m_strRegCanCheckPrivilegeOnlineStringName = "CCPO";
        public string m_strRegAutoCheckGenuineStringName = "ACG";
        #endregion

        //Signature
        #region //Signature file name
        public string m_strSellSenderSignatureFile = "sellsender.jpg";//ใบสำคัญขาย ผู้ส่ง
        public string m_strSellMoneyReceiveSignatureFile = "sellmoneyreceive.jpg";//ใบสำคัญขาย ผู้รับเงิน
        public string m_strSellApproverSignatureFile = "sellapprover.jpg";//ใบสำคัญขาย ผู้อนุมัติ
        public string m_strSellAuthorizedSignatureFile = "authorized.jpg";//ใบสำคัญขาย ผู้มีอำนาจลงนาม

        public string m_strQuotationOfficerSignatureFile = "quotationofficer.jpg";//Quotation ผู้ทำ
        public string m_strQuotationManagerSignatureFile = "quotationmanager.jpg";//Quotation ผู้จัดการ

        public string m_strPOCreateBySignatureFile = "pocreateby.jpg";//PO ผู้ทำ
        public string m_strPOApproverSignatureFile = "poapprover.jpg";//PO ผู้อนุมัติ
        #endregion


        /// <summary>
        /// This starts at 0, so any VAT amount computed before a real rate is assigned comes out as
        /// zero.
        /// </summary>
        public decimal m_dPercentVat = 0;//อัตตราภาษีมูลค่าเพิ่ม ณ ปัจจุบัน


        //CustomerDisplay Form
        public fCustomerDisplay m_fCustomerDisplayForm = null;

        public Int64 m_lDCMemberLevel1Expire = 1;
        public Int64 m_lDCMemberLevel2Expire = 2;
        public Int64 m_lDCMemberLevel3Expire = 3;

        public Int64 m_lDCSaveHDDSN = 100;//กำหนดเลข Serial กำหนดเอง สำหรับ PC Desktop

        #region Constructor
        /// <summary>
        /// The order of steps matters. ZenviTraPath is set first, so every later step already sees
        /// the program folder. The lookup DataSets are built before ReadConfigFile and
        /// SaveHyperLinkAddressToFile run. The exchange-rate format string is derived last, from
        /// whatever m_lExchangeRateDecimalPlaces holds by then.
        /// </summary>
        public MyClass()
        {
            // This is a scratch holder, reused for each of the three registry reads below.
            string strTM = "";
            
            // Application.StartupPath has no trailing separator, so one backslash is appended
            // here. File names can then be joined directly, as in ZenviTraPath +
            // m_strLogoImageName.
            ZenviTraPath = Application.StartupPath + "\\"; //Path ของไฟล์โปรแกรม
            InitialALPADataSet();//DataSet ของภาพการ์ดเด็ก
            InitialAccessLevelDataSet();
            InitialDefaultPropertyDataSet();
            InitialSmartMenuDataSet();//เส้นทาง PC Modem
            InitialBarcodeCode128DataSet();//ชุดรหัสสำหรับการควบคุม Barcode Code128
            InitialLangMoneyStringDataSet();//ชุดรหัสสำหรับการแปลภาษาอังกฤษ อ่านตัวเลขเป็นชื่อเต็มภาษาอังกฤษ

            ReadConfigFile();
            SaveHyperLinkAddressToFile();
            
            //Limit Search
            m_lLimitSearch = new Int64[m_lMaxArrayLimitSearch];
            // The array is filled by hand with exactly eight entries, matching
            // m_lMaxArrayLimitSearch. Entry 0 is the no-limit choice and the rest are ascending
            // row caps.
            m_lLimitSearch[0] = 0L;//ปราศจากข้อจำกัด
            m_lLimitSearch[1] = 50L;//50 รายการ
            m_lLimitSearch[2] = 100L;//100 รายการ
            m_lLimitSearch[3] = 200L;//200 รายการ
            m_lLimitSearch[4] = 300L;//300 รายการ
            m_lLimitSearch[5] = 400L;//400 รายการ
            m_lLimitSearch[6] = 500L;//500 รายการ
            m_lLimitSearch[7] = 1000L;//1000 รายการ

            // This is a fixed three-element array, so each account type is identified by its
            // position, 0 to 2.
            m_strBankAccountType = new string[3];
            m_strBankAccountType[0] = "ออมทรัพย์";
            m_strBankAccountType[1] = "กระแสรายวัน";
            m_strBankAccountType[2] = "ฝากประจำ";

            // A non-empty string is parsed with Convert.ToInt32, and only the value 1 turns the
            // flag on; 0 or any other number leaves it false. A string that is not a whole number
            // makes Convert.ToInt32 throw FormatException. Nothing here catches it, so
            // constructing MyClass fails.
            strTM = GetStringValueFromFenvoNixRegistry(m_strRegCanReactivateStringName);
            if(strTM != "")
            {
                if(System.Convert.ToInt32(strTM) == 1)
                {
                    m_bCanReactivateProgram = true;
                }
            }
            // The same parse-and-compare rule applies here, for the online privilege check flag.
            strTM =GetStringValueFromFenvoNixRegistry(m_strRegCanCheckPrivilegeOnlineStringName);
            if (strTM != "")
            {
                if (System.Convert.ToInt32(strTM) == 1)
                {
                    m_bCanCheckPrivilegeOnline = true;
                }
            }
            // The same rule again, for the automatic genuine check flag.
            strTM = GetStringValueFromFenvoNixRegistry(m_strRegAutoCheckGenuineStringName);
            if (strTM != "")
            {
                if (System.Convert.ToInt32(strTM) == 1)
                {
                    m_bAutoCheckGenuine = true;
                }
            }

            // This builds a .NET custom numeric format. "#0" keeps at least one integer digit, and
            // each appended "0" forces one decimal digit. With the default 7 places the result is
            // "#0.0000000", so 1.5 formats as 1.5000000.
            m_strExchangeRateFormatString = "#0";
            // The dot is added only when at least one decimal place follows. A count of 0
            // therefore leaves "#0" with no trailing decimal point.
            if(m_lExchangeRateDecimalPlaces>0){m_strExchangeRateFormatString += ".";}
            // The loop runs m_lExchangeRateDecimalPlaces times. A negative count runs it zero
            // times, and because the dot test above also fails, the result is plain "#0".
            for (Int64 i = 0; i < m_lExchangeRateDecimalPlaces; i++)
            {
                m_strExchangeRateFormatString += "0";
            }
        }

        /// <summary>
        /// This writes m_strFenvoNixServerDataSourceFileName with the per-character encoding that
        /// ReadFenvoNixServerDataSourceFromFile undoes. FileMode.Create replaces any existing file
        /// of that name, so running this discards its current contents. Success and failure are
        /// reported only through a message box, never a return value.
        /// </summary>
        public void CreateFenvoNixServerDataSourceFile()//สำหรับ Create File ว่าง
        {
            FileStream Output = null;
            try
            {
                // The name is relative, so the file is created in the current working directory.
                Output = new FileStream(m_strFenvoNixServerDataSourceFileName, FileMode.Create);
                BinaryWriter Writer = new BinaryWriter(Output);

                string strDataSource = "";

                for (int i = 0; i < strDataSource.Length; i++)
                {
                    // This is the inverse of the decoding in ReadFenvoNixServerDataSourceFromFile:
                    // character code plus position * 10, written as a four-byte Int32. Both
                    // methods must change together or existing files will stop decoding.
                    Writer.Write((int)strDataSource[i] + (i * 10));
                }


                Writer.Close();
                Output.Close();

                MessageBox.Show("Create Success", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // Closing Output releases the file handle even when the exception came after the
                // BinaryWriter was created. The method then returns after showing the message.
                if (Output != null){Output.Close();}
                MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            return;            
        }

        /// <summary>
        /// This decodes the file written by CreateFenvoNixServerDataSourceFile, where each
        /// four-byte Int32 holds one character code plus ten times that character's zero-based
        /// position. It returns true with the text in DataSource, or false with a fixed message in
        /// ErrorMessage. Example: stored values 65 and 76 decode as 65 - 0 = 65 ('A') and 76 - 10 =
        /// 66 ('B'), giving "AB".
        /// </summary>
        public bool ReadFenvoNixServerDataSourceFromFile(out string DataSource, out string ErrorMessage)//แบบ Binary File //อ่าน DataSource สำหรับ FenvoNixServer Update //ใช้เฉพาะอัพเดท FenvoNixServer เท่านั้น
        {
            FileStream Input = null;
            Int64 lLen = 0;
            bool bResult = true;
            Int32 iPosition = 0;
            // Both out parameters are assigned before the try, as the language requires. A caller
            // therefore always gets defined strings, even on failure.
            DataSource = "";
            ErrorMessage = "";            

            try
            {
                // The file name has no directory, so the file is opened relative to the current
                // working directory, not ZenviTraPath. FileMode.Open throws if the file is
                // missing, and the catch turns that into a false result.
                Input = new FileStream(m_strFenvoNixServerDataSourceFileName, FileMode.Open, FileAccess.Read);
                BinaryReader Reader = new BinaryReader(Input);
                // The position counter starts at zero to match the encoder's first character.
                iPosition = 0;
                // Each pass reads one Int32 (four bytes) until the stream position reaches its
                // length. If the file length is not a multiple of four, the last ReadInt32 throws
                // EndOfStreamException, which lands in the catch.
                while (Reader.BaseStream.Position != Reader.BaseStream.Length)
                {                    
                    lLen = Reader.ReadInt32() - (iPosition * 10);
                    // Convert.ToChar on the Int64 throws OverflowException for any result outside
                    // 0 to 65535, for example a stored value smaller than ten times its position;
                    // that also ends in the catch. Characters are appended one at a time, so after
                    // a failure DataSource keeps whatever was decoded before the error.
                    DataSource += (Convert.ToChar(lLen)).ToString();
                    iPosition++;
                }
                Reader.Close();
                Input.Close();
            }
            catch
            {
                // A missing file and malformed content both land here and get the same message.
                // The exception detail is not passed on.
                if (Input != null){Input.Close();}
                bResult = false;                
                ErrorMessage = "Cannot Read DataSource File !";
                return bResult;
            }

            return bResult;            
        }
        #endregion

        #region InitialDataSet
        /// <summary>
        /// This builds the ALPA table with an Int32 ID column and three Decimal columns, ALP1 to
        /// ALP3, then fills it. IDs 13 to 25 and 27 get random whole values; the other IDs get the
        /// fixed values listed. Rows keep the order of the calls, not ID order, so a row must be
        /// found by its ID value rather than by index.
        /// </summary>
        private void InitialALPADataSet()
        {
            DataTable dt;
            DataColumn column;
            // Random() is seeded from the system clock, so each MyClass instance usually gets
            // different random rows. Two instances created in quick succession may share the same
            // values.
            Random rnd = new Random();

            // AddALPARow looks the table up by the name "ALPA", so this name and the one there
            // must match.
            dt = new DataTable("ALPA");
            ALPADataSet.Tables.Add(dt);
            column = new DataColumn();
            // Type.GetType with a full system type name resolves to the same type as
            // typeof(Int32); the Decimal columns below work the same way.
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "ID";
            dt.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Decimal");
            column.ColumnName = "ALP1";
            dt.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Decimal");
            column.ColumnName = "ALP2";
            dt.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Decimal");
            column.ColumnName = "ALP3";
            dt.Columns.Add(column);

            AddALPARow(1, 110252.3354m, 0m, 3500m);
            AddALPARow(2, 77542.1369m, -20337m, 7500m);
            AddALPARow(3, 9381, 3909, 11256.21m);
            AddALPARow(4, 100015, 55794m, 0m);
            AddALPARow(5, 23741m, 90321m, 100.04m);
            AddALPARow(6, 33124.66m, 2740m, 7771m);
            AddALPARow(7, 90121m, 4891m, 0m);
            AddALPARow(8, 751182.48m, -49912m, 2135m);
            AddALPARow(9, 204122m, 2286m, 912m);
            AddALPARow(10, 111m, 222m, 333m);
            AddALPARow(11, 162.91m, 29912m, -723m);
            AddALPARow(12, 772.99m, 33115m, 44980m);
            AddALPARow(26, 7123.21m, 7752.93m, 17955m);
            AddALPARow(28, 18821.33m, 9125.12m, 234.61m);
            AddALPARow(29, 82211.31m, -1729.99m, 444.11m);
            AddALPARow(30, 1244.11m, 2299.99m, 321.01m);
            AddALPARow(31, 31399.31m, -543m, 54454m);
            AddALPARow(32, 1423m, 1423m, 1423m);
            AddALPARow(33, 72457m, 11332m, 0m);
            AddALPARow(34, 432m, 517m, 4165m);
            AddALPARow(35, 27145m, 6963m, 515935m);
            AddALPARow(36, 7892m, 41478m, -998m);
            AddALPARow(38, 83m, 833m, 8333m);
            AddALPARow(39, 93m, 3993m, 3399m);
            AddALPARow(40, 40m, 400m, 4004m);
            AddALPARow(41, 1414m, 4141m, 1441m);
            AddALPARow(42, 42.24m, 1004m, 4004m);
            AddALPARow(43, 3443.0m, 43.34m, 3443.34m);
            // rnd.Next(1, 30000) returns an int from 1 to 29999, because the upper bound is
            // exclusive. The int converts implicitly to the decimal parameters, so these rows
            // never hold fractions.
            AddALPARow(13, rnd.Next(1, 30000), rnd.Next(1, 30000), rnd.Next(1, 30000));
            AddALPARow(14, rnd.Next(1, 30000), rnd.Next(1, 30000), rnd.Next(1, 30000));
            AddALPARow(15, rnd.Next(1, 30000), rnd.Next(1, 30000), rnd.Next(1, 30000));
            AddALPARow(16, rnd.Next(1, 30000), rnd.Next(1, 30000), rnd.Next(1, 30000));
            AddALPARow(17, rnd.Next(1, 30000), rnd.Next(1, 30000), rnd.Next(1, 30000));
            AddALPARow(18, rnd.Next(1, 30000), rnd.Next(1, 30000), rnd.Next(1, 30000));
            AddALPARow(19, rnd.Next(1, 30000), rnd.Next(1, 30000), rnd.Next(1, 30000));
            AddALPARow(20, rnd.Next(1, 30000), rnd.Next(1, 30000), rnd.Next(1, 30000));
            AddALPARow(21, rnd.Next(1, 30000), rnd.Next(1, 30000), rnd.Next(1, 30000));
            AddALPARow(22, rnd.Next(1, 30000), rnd.Next(1, 30000), rnd.Next(1, 30000));
            AddALPARow(23, rnd.Next(1, 30000), rnd.Next(1, 30000), rnd.Next(1, 30000));
            AddALPARow(24, rnd.Next(1, 30000), rnd.Next(1, 30000), rnd.Next(1, 30000));
            AddALPARow(25, rnd.Next(1, 30000), rnd.Next(1, 30000), rnd.Next(1, 30000));
            AddALPARow(27, rnd.Next(1, 30000), rnd.Next(1, 30000), rnd.Next(1, 30000));
        }

        /// <summary>
        /// This appends one row to the ALPA table. IDIn is an Int64 stored into the Int32 ID
        /// column; ADO.NET converts it on assignment and throws for a value outside the Int32
        /// range. The column has no unique constraint, so a repeated ID would simply add a second
        /// row.
        /// </summary>
        private void AddALPARow(Int64 IDIn, decimal ALP1In, decimal ALP2In, decimal ALP3In)
        {
            DataRow row = null;
            // NewRow gives a detached row with the table's columns. The row joins the table only
            // when Rows.Add runs.
            row = ALPADataSet.Tables["ALPA"].NewRow();
            row["ID"] = IDIn;
            row["ALP1"] = ALP1In;
            row["ALP2"] = ALP2In;
            row["ALP3"] = ALP3In;
            ALPADataSet.Tables["ALPA"].Rows.Add(row);
        }
        #endregion
    }
}

/*
 * Resolves the icon for each named menu entry and updates the visible and enabled flags of a named
 * entry in an in-memory menu table. GetMenuImageFromResources maps a menu name to an image. It
 * first asks GetImageFromFile for a PNG on disk named after the entry, and only when that yields
 * null does it use the image built into the project resources; unknown names give null.
 * GetImageFromFile turns any load failure into null, which is what lets that fallback happen.
 * SetSmartMenuStatus works on its own against the SmartMenu table of SmartMenuDataSet, a member
 * held elsewhere in this partial class, and changes the first row whose Name matches.
 */
using System;
using System.Data;
using System.Drawing;
using ZenviTra.Properties;
namespace ZenviTra
{
    public partial class MyClass
    {
        /// <summary>
        /// Returns the image for one menu entry, letting a PNG file on disk replace the built-in
        /// picture without rebuilding the program. The menu name does two jobs: it picks the switch
        /// case, and it also names the override file that GetImageFromFile looks for. The fallback
        /// resource is chosen by the case itself. In most cases the resource carries the same name
        /// as the menu entry. A few cases map to a resource with a different name, and those are
        /// marked below.
        /// </summary>
        public Image GetMenuImageFromResources(string MenuNameIn)
        {
            // Stays null only when the name matches no case, because every matching case ends with
            // either a loaded file or a resource assigned.
            Image ReturnValue = null;

            // A C# string switch compares ordinally and is case-sensitive, so "file" or "File "
            // falls to default and gets no image. A null MenuNameIn matches no case label and also
            // reaches default rather than throwing.
            switch (MenuNameIn)
            {
                // Every case follows this same pattern. For example, "File" first tries
                // .\Image\File.png. If that file is absent or unreadable, GetImageFromFile returns
                // null and the built-in Resources.File is used instead. A PNG dropped into the
                // Image folder therefore overrides the icon for that one entry only.
                case "File": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.File; } break;
                // Sub-entries are named by prefixing the top-level menu name, such as File plus
                // LogOff. The override file must use that full combined name, here FileLogOff.png.
                case "FileLogOff": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.FileLogOff; } break;
                case "FileBackupDatabase": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.FileBackupDatabase; } break;
                case "FileClearData": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.FileClearData; } break;
                case "FileExportToWebsite": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.FileExportToWebsite; } break;
                case "FileUpdateProgram": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.FileUpdateProgram; } break;
                case "FileManageConnections": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.FileManageConnections; } break;
                case "FileProgramConfig": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.FileProgramConfig; } break;
                case "FileDeactivate": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.FileDeactivate; } break;
                case "FileTimeStamp": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.FileTimeStamp; } break;
                // Each case must end with break. C# forbids falling through into the next case
                // once a case body has statements.
                case "FileExit": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.FileExit; } break;

                // To add a menu entry, add a case here whose label is the exact name callers pass
                // and give it a matching resource. Without the case, the entry gets null even if a
                // PNG with its name sits in the Image folder, because default never looks at the
                // disk.
                case "Data": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.Data; } break;
                case "DataProduct": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataProduct; } break;
                case "DataProductExtended": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataProductExtended; } break;
                case "DataCategory": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataCategory; } break;
                case "DataProductGroup": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataProductGroup; } break;
                case "DataBrand": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataBrand; } break;
                case "DataProductColor": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataProductColor; } break;
                case "DataProductSize": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataProductSize; } break;
                case "DataUnit": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataUnit; } break;
                case "DataProductAlert": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataProductAlert; } break;
                case "DataAutorunSerialNumber": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataAutorunSerialNumber; } break;
                case "DataProductSet": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataProductSet; } break;
                case "DataService": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataService; } break;
                case "DataEmbeddedBarcode": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataEmbeddedBarcode; } break;
                // An override file found on disk is used as it is: its size is not checked here,
                // so a large PNG shows at whatever size the menu control gives it.
                case "DataRestaurantExtended": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataRestaurantExtended; } break;
                case "DataTableFoodZone": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataTableFoodZone; } break;
                case "DataTableFood": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataTableFood; } break;
                case "DataFoodOrderComment": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataFoodOrderComment; } break;
                case "DataGateExtended": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataGateExtended; } break;
                case "DataGate": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataGate; } break;
                case "DataGateCardCanUse": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataGateCardCanUse; } break;
                case "DataGateCardRecord": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataGateCardRecord; } break;
                case "DataLabelPrinting": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataLabelPrinting; } break;
                case "DataPrintBarcodeProduct": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataPrintBarcodeProduct; } break;
                case "DataPrintBarcodeSN": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataPrintBarcodeSN; } break;
                case "DataPrintShippingLabel": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataPrintShippingLabel; } break;
                case "DataPrintCoupon": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataPrintCoupon; } break;
                case "DataPMT": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataPMT; } break;
                case "DataCollectPoint": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataCollectPoint; } break;
                case "DataMCard": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataMCard; } break;
                case "DataCoupon": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataCoupon; } break;
                case "DataSetCustomerPrice": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataSetCustomerPrice; } break;
                case "DataSupplier": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataSupplier; } break;
                case "DataCustomer": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataCustomer; } break;
                case "DataBFI": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataBFI; } break;
                case "DataBankAccount": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataBankAccount; } break;
                case "DataDelivery": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataDelivery; } break;
                case "DataAutorunBillNumber": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataAutorunBillNumber; } break;
                case "DataOfficer": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataOfficer; } break;
                case "DataPayrollSystem": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataPayrollSystem; } break;
                case "DataWorkCalendar": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataWorkCalendar; } break;
                case "DataWorkSummary": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataWorkSummary; } break;
                case "DataBranch": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataBranch; } break;
                case "DataCompany": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataCompany; } break;
                case "DataChangePassword": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataChangePassword; } break;
                case "DataPreferences": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataPreferences; } break;
                case "DataCurrency": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataCurrency; } break;
                case "DataMoneySystem": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataMoneySystem; } break;
                case "DataBanknote": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.DataBanknote; } break;

                // C# rejects two case labels with the same string, so each menu name can appear
                // only once. The order of the cases has no effect on which image is returned.
                case "Buy": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.Buy; } break;
                case "BuyBuy": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.BuyBuy; } break;
                case "BuyBuyDetail": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.BuyBuyDetail; } break;
                case "BuyBuyItemDetail": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.BuyBuyItemDetail; } break;
                case "BuyPO": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.BuyPO; } break;
                case "BuyPODetail": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.BuyPODetail; } break;
                case "BuyPrintBuyBillNote": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.BuyPrintBuyBillNote; } break;
                case "BuyCNSupplier": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.BuyCNSupplier; } break;
                case "BuyCNSupplierNoRefer": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.BuyCNSupplierNoRefer; } break;
                case "BuyCNSupplierDetail": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.BuyCNSupplierDetail; } break;

                // The disk is hit for every matching call, even when no override exists. Calling
                // this once per menu build, rather than on every repaint, keeps those file lookups
                // down.
                case "Stock": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.Stock; } break;
                case "StockStock": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.StockStock; } break;
                case "StockStockViewByDate": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.StockStockViewByDate; } break;
                case "StockStockSerialView": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.StockStockSerialView; } break;
                case "StockStockExpireView": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.StockStockExpireView; } break;
                case "StockStockSizeView": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.StockStockSizeView; } break;
                case "StockStockOut": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.StockStockOut; } break;
                case "StockStockIn": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.StockStockIn; } break;
                case "StockStockInOutDetail": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.StockStockInOutDetail; } break;
                case "StockStockInOutItemDetail": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.StockStockInOutItemDetail; } break;
                case "StockProduce": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.StockProduce; } break;
                // The override file searched for is StockProduceView.png, named after the menu
                // entry, while the built-in fallback is the StockProduceDetail resource. Renaming
                // either side must keep this pairing in mind.
                case "StockProduceView": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.StockProduceDetail; } break;
                case "StockInventoryCount": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.StockInventoryCount; } break;
                case "StockStockAdjustment": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.StockStockAdjustment; } break;
                case "StockStockAdjustmentDetail": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.StockStockAdjustmentDetail; } break;

                // A missing override never reaches the caller as an error: any load failure
                // becomes null inside GetImageFromFile and then selects the resource on the next
                // step.
                case "Sell": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.Sell; } break;
                case "SellSell": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.SellSell; } break;
                // The menu name is SellByTableFood, so the override file looked for is
                // SellByTableFood.png. The fallback resource is named SellSellByTableFood, with
                // the doubled Sell prefix the other Sell entries use.
                case "SellByTableFood": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.SellSellByTableFood; } break;
                case "SellSellDetail": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.SellSellDetail; } break;
                case "SellSellItemDetail": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.SellSellItemDetail; } break;
                case "SellSellProductSetDetail": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.SellSellProductSetDetail; } break;
                case "SellPMTUse": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.SellPMTUse; } break;
                case "SellPMTMPackageUse": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.SellPMTMPackageUse; } break;
                case "SellMonitorFoodOrderStatus": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.SellMonitorFoodOrderStatus; } break;
                case "SellQuotation": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.SellQuotation; } break;
                case "SellQuotationDetail": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.SellQuotationDetail; } break;
                case "SellSellBillNote": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.SellSellBillNote; } break;
                case "SellSellBillNoteDetail": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.SellSellBillNoteDetail; } break;
                case "SellCNCustomer": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.SellCNCustomer; } break;
                case "SellCNCustomerDetail": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.SellCNCustomerDetail; } break;
                case "SellMCardTopUpCheckBalance": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.SellMCardTopUpCheckBalance; } break;
                case "SellWorkingTimeOpen": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.SellWorkingTimeOpen; } break;
                case "SellWorkingTimeClose": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.SellWorkingTimeClose; } break;
                case "SellWorkingTimeDetail": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.SellWorkingTimeDetail; } break;

                // The first line of each group, such as "Money", is the top-level menu heading. It
                // gets its own case so the heading can carry an image and an override file of its
                // own.
                case "Money": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.Money; } break;
                case "MoneyDrawer": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.MoneyDrawer; } break;
                case "MoneyCreditCard": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.MoneyCreditCard; } break;
                case "MoneyLoan": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.MoneyLoan; } break;
                case "MoneyChequeReceive": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.MoneyChequeReceive; } break;
                case "MoneyTransferReceive": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.MoneyTransferReceive; } break;
                case "MoneyCustomerACNUsage": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.MoneyCustomerACNUsage; } break;
                case "MoneyCashPay": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.MoneyCashPay; } break;
                case "MoneyChequePay": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.MoneyChequePay; } break;
                case "MoneyChequePayTransfer": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.MoneyChequePayTransfer; } break;
                case "MoneyTransferPay": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.MoneyTransferPay; } break;
                case "MoneyExpensed": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.MoneyExpensed; } break;

                case "Repair": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.Repair; } break;
                case "RepairRepairJob": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.RepairRepairJob; } break;
                case "RepairRepair": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.RepairRepair; } break;
                case "RepairRepairDetail": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.RepairRepairDetail; } break;
                case "RepairCarCheck": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.RepairCarCheck; } break;

                // Report entries that differ only in a By or BySingle part, such as
                // ReportBuyProductBySupplier and ReportBuyProductBySingleSupplier, are separate
                // labels. Each one needs its own override file and resource.
                case "Report": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.Report; } break;
                case "ReportBuyProduct": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportBuyProduct; } break;
                case "ReportBuyProductBySupplier": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportBuyProductBySupplier; } break;
                case "ReportBuyProductBySingleSupplier": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportBuyProductBySingleSupplier; } break;
                case "ReportBuyProductByProduct": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportBuyProductByProduct; } break;
                case "ReportBuyProductBySingleProduct": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportBuyProductBySingleProduct; } break;
                case "ReportSell": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportSell; } break;
                case "ReportSellBySale": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportSellBySale; } break;
                case "ReportSellBySingleSale": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportSellBySingleSale; } break;
                case "ReportSellByCustomer": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportSellByCustomer; } break;
                case "ReportSellBySingleCustomer": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportSellBySingleCustomer; } break;
                case "ReportSellByProduct": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportSellByProduct; } break;
                case "ReportSellBySingleProduct": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportSellBySingleProduct; } break;
                case "ReportSellService": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportSellService; } break;
                case "ReportSellServiceBySale": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportSellServiceBySale; } break;
                case "ReportSellServiceBySingleSale": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportSellServiceBySingleSale; } break;
                case "ReportSellServiceByService": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportSellServiceByService; } break;
                case "ReportSellServiceBySingleService": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportSellServiceBySingleService; } break;
                case "ReportSellServiceByCustomer": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportSellServiceByCustomer; } break;
                case "ReportSellServiceBySingleCustomer": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportSellServiceBySingleCustomer; } break;
                case "ReportSellByCompareSale": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportSellByCompareSale; } break;
                case "ReportProfit": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportProfit; } break;
                case "ReportProfitDayMonthYear": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportProfitDayMonthYear; } break;
                case "ReportVatBuy": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportVatBuy; } break;
                case "ReportVatSell": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportVatSell; } break;
                case "ReportStockCard": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportStockCard; } break;
                case "ReportStockLeft": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportStockLeft; } break;
                case "ReportStockMinNumber": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportStockMinNumber; } break;
                case "ReportProductLastBuyPrice": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportProductLastBuyPrice; } break;
                case "ReportProductLastSellPrice": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportProductLastSellPrice; } break;
                case "ReportUnpaidSupplier": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportUnpaidSupplier; } break;
                case "ReportUnpaidCustomer": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportUnpaidCustomer; } break;
                // The override file uses the full menu name, ReportSellDeleteItem.png, while the
                // fallback resource is spelled ReportSellDeletItem. Renaming the resource must
                // keep the case pointing at the right property.
                case "ReportSellDeleteItem": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportSellDeletItem; } break;
                case "ReportTableFoodCancelOrder": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportTableFoodCancelOrder; } break;
                case "ReportSerialMovement": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportSerialMovement; } break;
                case "ReportMedicineMovement": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportMedicineMovement; } break;
                case "ReportKY9": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportKY9; } break;
                case "ReportKY10": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportKY10; } break;
                case "ReportKY11": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportKY11; } break;
                case "ReportLogInLogOutTime": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportLogInLogOutTime; } break;
                case "ReportSpecific": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportSpecific; } break;

                // These entries sit in the same switch as the Report entries above. The blank
                // lines before them and before Help group the cases visually and change nothing.
                case "ReportSellByDiscountPercent": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportSellByDiscountPercent; } break;
                case "ReportSellForIcePlant1423": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportSellForIcePlant1423; } break;
                case "ReportSellBillDiscount": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportSellBillDiscount; } break;
                case "ReportReceiveIsNotSoldInSearchDate": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.ReportReceiveIsNotSoldInSearchDate; } break;


                // The Help entries follow the same file-then-resource rule, so their icons can be
                // overridden the same way as the others.
                case "Help": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.Help; } break;
                case "HelpOnlineHelp": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.HelpOnlineHelp; } break;
                case "HelpOnlineVideoHelp": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.HelpOnlineVideoHelp; } break;
                case "HelpUpdateDetail": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.HelpUpdateDetail; } break;
                case "HelpAboutZenviTra": ReturnValue = GetImageFromFile(MenuNameIn); if (ReturnValue == null) { ReturnValue = Resources.HelpAboutZenviTra; } break;

                // Unknown or null names return null without touching the disk, so a caller
                // receives null and has to cope with a menu item that has no image.
                default: ReturnValue = null; break;
            }
            // An image loaded from disk is a new Bitmap that keeps its file open, so disposing of
            // it falls to the caller once the menu no longer shows it.
            return ReturnValue;
        }

        /// <summary>
        /// Loads one PNG from the Image folder and reports any failure as null rather than an
        /// exception. GetMenuImageFromResources relies on that null to choose its built-in
        /// fallback, so throwing here would stop the fallback from working.
        /// </summary>
        public Image GetImageFromFile(string FileNameIn)
        {
            // Preset to null so that every path out of the try/catch returns a defined value.
            Image ReturnValue = null;
            try
            {
                // For example, "FileExit" builds the path .\Image\FileExit.png. The path is
                // relative, so it resolves against the process's current working directory and not
                // necessarily the program's folder. A different working directory means overrides
                // are not found and the built-in images appear. GDI+ keeps the source file locked
                // while the Bitmap lives, so the file cannot be replaced until the image is
                // disposed. A null FileNameIn concatenates as empty, giving .\Image\.png.
                ReturnValue = new Bitmap(".\\Image\\" + FileNameIn + ".png");
            }
            catch
            {
                // The bare catch covers a missing file, a file that cannot be read and data that
                // is not a valid image. All of these give null, so a broken override quietly falls
                // back to the resource rather than showing an error.
                ReturnValue = null;
            }
            // Callers have to check for null before using the image, since no exception ever
            // escapes this method.
            return ReturnValue;
        }

        /// <summary>
        /// Sets the Visible and Enable columns of the SmartMenu row named NameIn. It changes only
        /// the in-memory DataSet; any menu built from that table reflects the change only when that
        /// code reads the table again. A name with no row is ignored without any error.
        /// </summary>
        public void SetSmartMenuStatus(string NameIn, bool VisibleIn, bool EnableIn)
        {
            // The array is always replaced by the Select result on the next line, which returns an
            // empty array, not null, when nothing matches.
            DataRow[] DataRows = null;
            // The name is placed inside a quoted filter expression, so each apostrophe is doubled
            // to stay part of the literal: Chef's becomes Name = 'Chef''s'. A null name becomes an
            // empty string and matches only a row whose Name is empty. Equality here is not a
            // wildcard match, and letter case follows the table's CaseSensitive setting. If the
            // DataSet has no table called SmartMenu, the indexer returns null and this line throws
            // a NullReferenceException.
            DataRows = SmartMenuDataSet.Tables["SmartMenu"].Select("Name = '" + (NameIn ?? "").Replace("'", "''") + "'");
            // No matching row leaves the table untouched and reports nothing, so a misspelled name
            // simply has no effect.
            if (DataRows.Length > 0)
            {
                // Only the first matching row is changed; if the table holds duplicate names, the
                // later rows keep their old flags. Assigning a value marks an unchanged row as
                // Modified until AcceptChanges is called. A missing Visible column throws an
                // ArgumentException here.
                DataRows[0]["Visible"] = VisibleIn;
                // Visible is written before Enable. If the Enable column is missing, the exception
                // comes after Visible has already changed, leaving the row half updated.
                DataRows[0]["Enable"] = EnableIn;
            }
        }
    }
}

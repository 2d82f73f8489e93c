/*
 * Fills a language DataSet with default labels, fonts and sizes for two printed sales reports, and
 * adjusts the sell-detail form's layout once it is shown. LoadPrintReportDefaultLang picks a
 * report by ObjectType and passes DataSetIn to myClass.InsertOrUpdateLangDataSet once per entry,
 * in a fixed order. Each entry has a key, default text (mostly Thai, some with English in front),
 * the font AngsanaUPC, a size, an integer argument, and a note. The Shown handler reads the shared
 * flags myClass.bCanUseSerial and myClass.bCanUseProductExpire to decide whether the product grids
 * and labels are widened and realigned.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.IO.Ports;

namespace ZenviTra
{
	public partial class fSellDetail : System.Windows.Forms.Form
	{
        /// <summary>
        /// ObjectType 1 loads the daily sell report entries and 2 loads the bill report entries;
        /// any other value adds nothing and leaves DataSetIn as it was. Several keys appear in both
        /// branches with different defaults, such as PageTitle at 15 for type 1 and 22 for type 2,
        /// so the size an entry gets depends on which branch ran.
        /// </summary>
        public void LoadPrintReportDefaultLang(int ObjectType, DataSet DataSetIn)
        {
            if (ObjectType == 1)//Daily Sell Report
            {
                // TopText has empty default text, and its note says the object name has no effect,
                // so this row mainly supplies a font and size.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TopText", "", "AngsanaUPC", 13m, 3, "Object Name has no effect");

                // Header block: page title, date range, search-by label and print date. DocDate
                // and CreateTime follow SearchBy; their notes say SearchBy's font is used, so
                // changing their size here does nothing.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle", "รายงานสรุปการขายสินค้าและบริการ", "AngsanaUPC", 15m, 1, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "FromDate", "ตั้งแต่วันที่", "AngsanaUPC", 13m, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ToDate", "ถึง", "AngsanaUPC", 13m, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "SearchBy", "ค้นจาก", "AngsanaUPC", 13m, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "DocDate", "Doc Date (วันที่เอกสาร)", "AngsanaUPC", 13m, 3, "Font has no effect (Use SearchBy Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreateTime", "Create Time (วันที่สร้างเอกสาร)", "AngsanaUPC", 13m, 3, "Font has no effect (Use SearchBy Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "PrintDate", "Print Date ( วันที่สั่งพิมพ์ )", "AngsanaUPC", 13m, 3, "");

                // Sell summary section. The heading row passes 1 as the integer argument, like the
                // other section headings in this branch, while its value rows pass 3. The
                // VAT-inclusive and VAT-exclusive totals have separate keys so each can get its
                // own label.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "SellSummary", "Sell Summary (ข้อมูลการขาย)", "AngsanaUPC", 13m, 1, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalBill", "Total Bill (จำนวนใบขาย)", "AngsanaUPC", 13m, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalPrice", "Total Price (ยอดขายรวม)", "AngsanaUPC", 13m, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalPriceInVat", "Total Price (ยอดขายรวม VAT แล้ว)", "AngsanaUPC", 13m, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalPriceExVat", "Total Price (ยอดขายรวมก่อน VAT)", "AngsanaUPC", 13m, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalPaid", "Total Paid (รวมยอดชำระแล้ว)", "AngsanaUPC", 13m, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalUnPaid", "Total Unpaid (รวมยอดค้างชำระ)", "AngsanaUPC", 13m, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalCostBV", "Total Cost BV (รวมต้นทุนก่อน VAT)", "AngsanaUPC", 13m, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalCostAV", "Total Cost AV (รวมต้นทุน VAT แล้ว)", "AngsanaUPC", 13m, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalProfitExVat", "Total Profit (รวมกำไรหลังหัก VAT)", "AngsanaUPC", 13m, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalProfitInVat", "Total Profit (รวมกำไรก่อนหัก VAT)", "AngsanaUPC", 13m, 3, "");

                // Receive detail section, with one row for each way of being paid: cash, credit
                // card, loan, cheque, transfer, credit note, money card and advance credit note.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ReceiveDetail", "Receive Detail (ข้อมูลการรับเงิน)", "AngsanaUPC", 13m, 1, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalCashReceive", "Total Cash Receive (รวมเงินสด)", "AngsanaUPC", 13m, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalCreditCardReceive", "Total Credit Card Receive (รวมเครดิตการ์ด)", "AngsanaUPC", 13m, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalLoanReceive", "Total Loan Receive (รวมเงินผ่อน)", "AngsanaUPC", 13m, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalChequeReceive", "Total Cheque Receive (รวมเช็ค)", "AngsanaUPC", 13m, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalTransferReceive", "Total Transfer Receive (รวมเงินโอน)", "AngsanaUPC", 13m, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalUseCreditNote", "Total Use Credit Note (รวมหักลดหนี้)", "AngsanaUPC", 13m, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalMoneyCardReceive", "Total Money Card Receive (รวมบัตรเงินสด)", "AngsanaUPC", 13m, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalUseAdvanceCN", "Total Use Advance CN (รวมหักจากเงินที่ชำระล่วงหน้า)", "AngsanaUPC", 13m, 3, "");
                // Per-officer summary. SellByOfficerDetail has empty text, and its note says the
                // text has no effect, so only its font and size matter for the detail lines.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "SellSummeryByOfficer", "สรุปยอดขาย แยกตามพนักงานขาย", "AngsanaUPC", 13m, 1, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "SellByOfficerDetail", "", "AngsanaUPC", 13m, 3, "ObjectText has no effect");

                // Coupon usage section. CouponUnit is the unit word and uses size 12 while its
                // neighbours use 13, but its note says the font has no effect. CouponDetail, like
                // SellByOfficerDetail, carries only a font.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CouponUsageSumary", "สรุปการใช้คูปอง ทั้งหมด", "AngsanaUPC", 13m, 1, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CouponUnit", "ใบ", "AngsanaUPC", 12m, 1, "Fonts has no effect");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CouponDetail", "", "AngsanaUPC", 13m, 3, "ObjectText has no effect");
            }
            else if (ObjectType == 2)//Bill Report
            {
                // Bill report header. The Page label comes first, then a larger 22-point title and
                // 16-point FromDate.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Page", "หน้า", "AngsanaUPC", 12m, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle", "รายงานแสดงข้อมูลการขายสินค้าและบริการ", "AngsanaUPC", 22m, 1, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "FromDate", "ตั้งแต่วันที่", "AngsanaUPC", 16m, 3, "");
                // ToDate's note says it uses FromDate's font, so on this report it prints at
                // FromDate's 16 points, not the 13 given here.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ToDate", "ถึง", "AngsanaUPC", 13m, 3, "Font has no effect (Use FromDate Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "SearchBy", "ค้นจาก", "AngsanaUPC", 13m, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "DocDate", "Doc Date (วันที่เอกสาร)", "AngsanaUPC", 13m, 3, "Font has no effect (Use SearchBy Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreateTime", "Create Time (วันที่สร้างเอกสาร)", "AngsanaUPC", 13m, 3, "Font has no effect (Use SearchBy Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "PrintDate", "วันที่สั่งพิมพ์", "AngsanaUPC", 12m, 3, "");

                // Bill table column headers. Every one notes that TextInTableBill's font is used
                // instead, so to restyle these columns, change the TextInTableBill entry.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "DocDateColumn", "Doc Date (วันที่)", "AngsanaUPC", 12m, 1, "Font has no effect (Use TextInTableBill Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Branch", "สาขา", "AngsanaUPC", 12m, 1, "Font has no effect (Use TextInTableBill Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillNumber", "เลขที่", "AngsanaUPC", 12m, 1, "Font has no effect (Use TextInTableBill Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerWithTel", "ลูกค้า [ เบอร์โทรศัพท์ ]", "AngsanaUPC", 12m, 1, "Font has no effect (Use TextInTableBill Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillTotalPrice", "ราคาขายทั้งบิล", "AngsanaUPC", 12m, 1, "Font has no effect (Use TextInTableBill Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillPriceExVat", "ราคาก่อน VAT", "AngsanaUPC", 12m, 1, "Font has no effect (Use TextInTableBill Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillCostExVat", "รวมทุนก่อน VAT", "AngsanaUPC", 12m, 1, "Font has no effect (Use TextInTableBill Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillProfitExVat", "กำไรหลังหัก VAT", "AngsanaUPC", 12m, 1, "Font has no effect (Use TextInTableBill Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillPriceInVat", "ราคา VAT แล้ว", "AngsanaUPC", 12m, 1, "Font has no effect (Use TextInTableBill Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillCostInVat", "รวมทุน VAT แล้ว", "AngsanaUPC", 12m, 1, "Font has no effect (Use TextInTableBill Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillProfitInVat", "กำไรก่อนหัก VAT", "AngsanaUPC", 12m, 1, "Font has no effect (Use TextInTableBill Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "PayType", "วิธีการชำระเงิน", "AngsanaUPC", 12m, 1, "Font has no effect (Use TextInTableBill Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillDiscount", "ส่วนลดท้ายบิล", "AngsanaUPC", 12m, 1, "Font has no effect (Use TextInTableBill Font)");

                // Item table column headers. All of them point to TextInTableItem's font in the
                // same way, so their own sizes are ignored.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ProductCodeAndBarcode", "รหัสสินค้า / Barcode", "AngsanaUPC", 12m, 3, "Font has no effect (Use TextInTableItem Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ProductName", "ชื่อสินค้า", "AngsanaUPC", 12m, 3, "Font has no effect (Use TextInTableItem Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Number", "จำนวน", "AngsanaUPC", 12m, 3, "Font has no effect (Use TextInTableItem Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "PricePerUnit", "ราคาต่อหน่วย", "AngsanaUPC", 12m, 3, "Font has no effect (Use TextInTableItem Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "PricePerUnitExVat", "ราคา@ ก่อน VAT", "AngsanaUPC", 12m, 3, "Font has no effect (Use TextInTableItem Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CostExVat", "ทุนก่อน VAT", "AngsanaUPC", 12m, 3, "Font has no effect (Use TextInTableItem Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ProfitExVat", "กำไรหลังหัก VAT", "AngsanaUPC", 12m, 3, "Font has no effect (Use TextInTableItem Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "PricePerUnitInVat", "ราคา@ VAT แล้ว", "AngsanaUPC", 12m, 3, "Font has no effect (Use TextInTableItem Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CostInVat", "ทุน VAT แล้ว", "AngsanaUPC", 12m, 3, "Font has no effect (Use TextInTableItem Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ProfitInVat", "กำไรก่อนหัก VAT", "AngsanaUPC", 12m, 3, "Font has no effect (Use TextInTableItem Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Item", "Item", "AngsanaUPC", 12m, 3, "Font has no effect (Use TextInTableItem Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Unit", "หน่วย", "AngsanaUPC", 12m, 3, "Font has no effect (Use TextInTableItem Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "SumPrice", "จำนวนเงิน", "AngsanaUPC", 12m, 3, "Font has no effect (Use TextInTableItem Font)");
                
                                
                // These two rows hold only fonts; their notes say the text has no effect. They are
                // the entries that the bill and item column headers above point to in their notes.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TextInTableBill", "", "AngsanaUPC", 12m, 1, "ObjectText has no effect");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TextInTableItem", "", "AngsanaUPC", 12m, 3, "ObjectText has no effect");
                // Service belongs with the item rows and follows TextInTableItem's font.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Service", "บริการ", "AngsanaUPC", 12m, 3, "Font has no effect (Use TextInTableItem Font)");
                // TOTAL has its own font, and Bill's note says it uses TOTAL's font instead of its
                // own.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TOTAL", "TOTAL", "AngsanaUPC", 12m, 1, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Bill", "บิล", "AngsanaUPC", 12m, 1, "Font has no effect (Use TOTAL Font)");
                // Labels for the payment-type totals, matching the receive rows of the daily
                // report; each has its own font with no redirect note.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "UnPaid", "ค้างชำระ", "AngsanaUPC", 12m, 1, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Cash", "เงินสด", "AngsanaUPC", 12m, 1, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditCard", "บัตรเครดิต", "AngsanaUPC", 12m, 1, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Loan", "เงินผ่อน", "AngsanaUPC", 12m, 1, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Cheque", "เช็ค", "AngsanaUPC", 12m, 1, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Transfer", "เงินโอน", "AngsanaUPC", 12m, 1, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditNote", "ชำระโดยลดหนี้", "AngsanaUPC", 12m, 1, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "MoneyCard", "บัตรเงินสด", "AngsanaUPC", 12m, 1, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "AdvanceCN", "หักจากเงินที่ชำระไว้ล่วงหน้า", "AngsanaUPC", 12m, 1, "");

                // CouponUnit is given here with the same values as in the daily sell branch.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CouponUnit", "ใบ", "AngsanaUPC", 12m, 1, "Fonts has no effect");

            }
        }

        /// <summary>
        /// Runs after the form is first displayed, when the designer sizes and positions of the
        /// grids and labels are already set, so the arithmetic below uses final layout values.
        /// </summary>
        private void fSellDetail_Shown(object sender, System.EventArgs e)
        {
            // Puts the cursor in the sell number box so the user can start typing at once.
            this.tbSellNumber.Focus();
            // Stretches dtGProduct so its bottom edge meets dtGProductSet's bottom edge. For
            // example, with dtGProduct.Top = 100, dtGProductSet.Top = 300 and Height = 150, the
            // height becomes 350, so both bottoms sit at 450.
            dtGProduct.Height = dtGProductSet.Top + dtGProductSet.Height - dtGProduct.Top;
            // The layout changes below run only when both serial numbers and product expiry are
            // turned off. If either is on, the designer widths and label positions stay as they
            // are.
            if (myClass.bCanUseSerial == false && myClass.bCanUseProductExpire == false)
            {
                // Right-aligns lbNumberItems2 and lbNumberItems3 with lbNumberItems4's right edge.
                // For example, if that edge is at 500 and a label is 80 wide, its Left becomes
                // 420.
                this.lbNumberItems2.Left = lbNumberItems4.Right - lbNumberItems2.Width;
                this.lbNumberItems3.Left = lbNumberItems4.Right - lbNumberItems3.Width;
                // Each grid and the pnAddText panel get width = dtGSN.Right − own Left, so their
                // right edges line up with dtGSN's right edge. A control whose Left is 10, with
                // dtGSN.Right at 700, becomes 690 wide.
                this.dtGProduct.Width = dtGSN.Right - dtGProduct.Left;
                this.dtGProductSet.Width = dtGSN.Right - dtGProductSet.Left;
                this.pnAddText.Width = dtGSN.Right - pnAddText.Left;
            }
        }
    }
}

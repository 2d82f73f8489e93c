/*
 * Fills a DataSet supplied by the caller with default print labels for the sell print layouts.
 * LoadDefaultLang picks one of two label sets by ObjectType. For each label key it passes
 * myClass.InsertOrUpdateLangDataSet the DataSet, the key, a default text, a font name, a font
 * size, a value of 1 or 3, and an English note. The two sets share many keys, such as ShopName,
 * DocNo and GrandTotal, but differ in texts, sizes and extra keys. The method keeps no state of
 * its own: every write goes through myClass into whatever DataSetIn the caller passed.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using Janus.Windows.GridEX;
using System.Drawing;
using System.Data;
using Microsoft.Win32 ;
using System.Drawing.Text;
using Excel = Microsoft.Office.Interop.Excel;

namespace ZenviTra
{
    public partial class SellPrint
    {
      /// <summary>
      /// Takes a layout selector and the DataSet to fill. DataSetIn is not checked for null here
      /// and is passed as it is into every helper call. An ObjectType other than 1 or 2 matches
      /// neither branch, so the method makes no call at all: ObjectType 0 or 3 leaves DataSetIn
      /// exactly as the caller gave it. There is no return value, so the caller sees the result
      /// only through DataSetIn.
      /// </summary>
      public void LoadDefaultLang(int ObjectType, DataSet DataSetIn)
      {
          // First label set. Its keys cover the shop header, document and date lines, payment
          // words, the customer block, item table markers, totals, points, the money card,
          // signatures and a requisition slip. Many labels here pair Thai with an English gloss in
          // parentheses, such as TotalAmount. The same key in the second set holds only the Thai
          // part.
          if (ObjectType == 1)
          {
              // Arguments in order are the target DataSet, the label key, the default text, the
              // font name, the font size, a sixth value that is 1 or 3 in every call of this
              // method, and a note. Every call here passes AngsanaUPC as the font name. PageTitle
              // has an empty default, and its note says an empty text means the title comes from
              // the Sell Print selection form. At size 16 it ties with ShopName and Requisition as
              // the largest entries in this set.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle", "", "AngsanaUPC", 16, 1, "If Object Text empty mean use Page Title from Sell Print Select From");
              // ShopName, RDBranchName, ShopAddress and similar entries pass an empty text because
              // their notes state that the stored text has no effect. For these keys only the
              // font, the size and the sixth value carry a setting.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopName", "", "AngsanaUPC", 16, 3, "Value in Object Text has no effect");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "RDBranchName", "", "AngsanaUPC", 14, 3, "Value in Object Text has no effect");
              // BranchName gets a non-empty default at size 14, the same size as RDBranchName
              // above it. Both sit one step below ShopName's 16.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "BranchName", "สาขา", "AngsanaUPC", 14, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopAddress", "", "AngsanaUPC", 12, 3, "Value in Object Text has no effect");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopTel", "Tel", "AngsanaUPC", 12, 3, "");
              // An entry whose note reads "Font has no effect" still passes a font name and a
              // size. The note records that the printed font comes from the entry named in
              // parentheses, so the size given here is stored but, per that note, not used.
              // ShopFax names the Tel font as its source.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopFax", "Fax", "AngsanaUPC", 12, 3, "Font has no effect (Use Tel Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopTaxID", "Tax ID", "AngsanaUPC", 12, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "HDDSN", "POS ID", "AngsanaUPC", 12, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "SalesName", "พนักงานขาย", "AngsanaUPC", 13, 3, "");
              // TopText carries the same note text as EndText further down. Both point to the End
              // Text from program config when their text is left empty.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "TopText", "", "AngsanaUPC", 13, 3, "If Object Text empty mean use End Text from Program Config");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "TableFoodName", "โต๊ะ", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "DocNo", "Doc No.", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "InvoiceNo", "Invoice No.", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Date", "วันที่", "AngsanaUPC", 13, 3, "");
              // Time defaults to a word in parentheses. Its note says it borrows the Date font, so
              // the 13 passed here is stored alongside a font that note marks as unused.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Time", "(เวลา)", "AngsanaUPC", 13, 3, "Font has no effect (Use Date Font)");
              // CreditTerm is the heading entry for the nine CreditTerm keys that follow, from
              // Cash to AdvanceCN. Each of those supplies one payment word and notes that it uses
              // CreditTerm's font, so its own size of 13 is recorded but marked as having no
              // effect.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditTerm", "ชำระโดย", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditTermCash", "เงินสด", "AngsanaUPC", 13, 3, "Font has no effect (Use CreditTerm Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditTermCheque", "เช็ค", "AngsanaUPC", 13, 3, "Font has no effect (Use CreditTerm Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditTermTransfer", "โอน", "AngsanaUPC", 13, 3, "Font has no effect (Use CreditTerm Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditTermCreditCard", "บัตรเครดิต", "AngsanaUPC", 13, 3, "Font has no effect (Use CreditTerm Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditTermLoan", "ผ่อน", "AngsanaUPC", 13, 3, "Font has no effect (Use CreditTerm Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditTermCreditNote", "ลดหนี้", "AngsanaUPC", 13, 3, "Font has no effect (Use CreditTerm Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditTermWithholdingTax", "หัก ณ ที่จ่าย", "AngsanaUPC", 13, 3, "Font has no effect (Use CreditTerm Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditTermMoneyCard", "บัตรเงินสด", "AngsanaUPC", 13, 3, "Font has no effect (Use CreditTerm Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditTermAdvanceCN", "หักจากเงินที่ชำระล่วงหน้า", "AngsanaUPC", 13, 3, "Font has no effect (Use CreditTerm Font)");
              // CustomerNameCash takes CustomerName's font per its note. CustomerTel repeats the
              // Tel text of ShopTel but at size 13 instead of 12, so the shop and customer phone
              // labels are set independently.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerCode", "รหัสลูกค้า", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerName", "ชื่อลูกค้า", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerNameCash", "เงินสด", "AngsanaUPC", 13, 3, "Font has no effect (Use CustomerName Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerAddress", "ที่อยู่", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerTel", "Tel", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerTaxID", "เลขประจำตัวผู้เสียภาษี", "AngsanaUPC", 13, 3, "");
              // ProductTitle is the first entry after PageTitle to use 1 rather than 3 as the
              // sixth value. The nearby table entries Price, Discount, PromotionTitle, Use and
              // PointForDiscount also use 1.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ProductTitle", "รายการสินค้า (Product Description)", "AngsanaUPC", 13, 1, "");
              // TextInTable has an empty text, and its note says its font applies to product,
              // number, discount and price cells. HaveVat, NotHaveVat, Price, Discount, Use and
              // PointForDiscount all name TextInTable as their font source. PromotionTitle does
              // not.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "TextInTable", "", "AngsanaUPC", 12, 3, "Value in Object Text has no effect, Font effect on Product, Number, Discount, Price");
              // HaveVat defaults to V in this set, while the second set uses Y for the same key.
              // NotHaveVat is N in both sets.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "HaveVat", "V", "AngsanaUPC", 12, 3, "Font has no effect (Use TextInTable Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "NotHaveVat", "N", "AngsanaUPC", 12, 3, "Font has no effect (Use TextInTable Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Price", "ราคา", "AngsanaUPC", 13, 1, "Font has no effect (Use TextInTable Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Discount", "ส่วนลด", "AngsanaUPC", 13, 1, "Font has no effect (Use TextInTable Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "PromotionTitle", "[Promotion Discount]", "AngsanaUPC", 13, 1, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Use", "Use", "AngsanaUPC", 13, 1, "Font has no effect (Use TextInTable Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "PointForDiscount", "Point for Discount", "AngsanaUPC", 13, 1, "Font has no effect (Use TextInTable Font)");
              // TotalUnit is the font source that PointReceive and PointRemain name in their
              // notes.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalUnit", "Total Unit", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "PointReceive", "แต้มที่ได้รับ", "AngsanaUPC", 13, 3, "Font has no effect (Use TotalUnit Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "PointRemain", "แต้มคงเหลือ", "AngsanaUPC", 13, 3, "Font has no effect (Use TotalUnit Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalWeight", "น้ำหนักรวมทั้งสิ้น", "AngsanaUPC", 13, 3, "");
              // In this totals block, each label pairs Thai with an English gloss in parentheses
              // except three. BillCharge and VAT are English only. BillAdjustMoney is empty
              // because its note says the text has no effect.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalAmount", "จำนวนเงิน (Total amount)", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillDiscount", "ส่วนลด (Discount)", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillIncrease", "ส่วนเพิ่ม (Increase)", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillCharge", "Service Charge", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillAdjustUp", "ปัดเศษขึ้น (Adjust Up)", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillAdjustDown", "ปัดเศษลง (Adjust Down)", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillAdjustMoney", "", "AngsanaUPC", 13, 3, "Value in Object Text has no effect");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalNoVat", "รวมเงินที่ไม่คิดภาษี (Total no vat)", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalVat", "รวมเงินที่คิดภาษี (Total have vat)", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Total", "รวมเป็นเงิน (Total)", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "VAT", "VAT", "AngsanaUPC", 13, 3, "");
              // GrandTotal is the only totals entry at size 15 with 1 as the sixth value, and it
              // keeps those settings in both sets.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "GrandTotal", "รวมทั้งสิ้น (Grand total)", "AngsanaUPC", 15, 1, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Deposit", "ยอดชำระแล้ว (Deposit)", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Balance", "ยอดค้างชำระ (Balance)", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CashReceive", "รับเงินสดมา (Cash receive)", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Change", "เงินทอน (Change)", "AngsanaUPC", 13, 3, "");
              // UseMCardID and MCardBalance form a pair. MCardBalance's note names MCardID as its
              // font source.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "UseMCardID", "ใช้บัตรเงินสด ID", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "MCardBalance", "มีเงินคงเหลือ", "AngsanaUPC", 13, 3, "Font has no effect (Use MCardID Font)");
              // In this set, Comment has an empty text and a note saying the text has no effect.
              // The second set gives the same key a default label and no note.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Comment", "", "AngsanaUPC", 13, 3, "Value in Object Text has no effect");
              // Currency follows SaveMoney and, per its note, prints in SaveMoney's font.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "SaveMoney", "วันนี้คุณประหยัดไป", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Currency", "บาท", "AngsanaUPC", 13, 3, "Font has no effect (Use SaveMoney Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ReceiveSignature", "Customer Signature", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ReceiveConfirm", "ผู้รับของ (ได้รับสินค้าครบแล้ว)", "AngsanaUPC", 13, 3, "");
              // EndText is left empty so that, per its note, the End Text from program config is
              // used unless a text is stored for this key.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "EndText", "", "AngsanaUPC", 13, 3, "If Object Text empty mean use End Text from Program Config");
              // The requisition entries close the first set. They are a title at size 16 and three
              // column headings in square brackets at size 12, each with 1 as the sixth value.
              // RequisitionPageFooter follows with an empty text at size 11, the smallest size
              // anywhere in this method.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Requisition", "ใบเบิกสินค้า", "AngsanaUPC", 16, 1, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "RequisitionProduct", "[รายการสินค้า]", "AngsanaUPC", 12, 1, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "RequisitionNumber", "[จำนวน]", "AngsanaUPC", 12, 1, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "RequisitionUnit", "[หน่วย]", "AngsanaUPC", 12, 1, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "RequisitionPageFooter", "", "AngsanaUPC", 11, 3, "Value in Object Text has no effect");
          }
          else if (ObjectType == 2)
          {
              // Second label set, reached only when ObjectType is exactly 2. Instead of a single
              // PageTitle with an empty default, it seeds the title keys PageTitle1 to PageTitle7
              // and PageTitle9A, 9B, 9D, 9E, 9F and 9G. All of them use size 20, the largest size
              // in this method, with 1 as the sixth value.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle1", "ใบส่งของชั่วคราว", "AngsanaUPC", 20, 1, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle2", "ใบส่งของ", "AngsanaUPC", 20, 1, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle3", "บิลเงินสด", "AngsanaUPC", 20, 1, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle4", "ใบส่งของ / ใบเสร็จรับเงิน", "AngsanaUPC", 20, 1, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle5", "ใบเสร็จรับเงิน / ใบกำกับภาษี", "AngsanaUPC", 20, 1, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle6", "ใบเสร็จรับเงิน / ใบกำกับภาษีอย่างย่อ", "AngsanaUPC", 20, 1, "");
              // PageTitle7 is the only title key here with an empty text. Its note says the stored
              // text has no effect.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle7", "", "AngsanaUPC", 20, 1, "Value in Object Text has no effect");
              // The 9-series texts join several phrases with " / ". At size 20 they are much
              // longer than the short titles above.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle9A", "ต้นฉบับใบกำกับภาษี / ต้นฉบับใบเสร็จรับเงิน", "AngsanaUPC", 20, 1, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle9B", "สำเนาใบกำกับภาษี / สำเนาใบเสร็จรับเงิน (ไม่ใช่ใบกำกับภาษี)", "AngsanaUPC", 20, 1, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle9D", "ต้นฉบับใบกำกับภาษี / ต้นฉบับใบส่งสินค้า / ต้นฉบับใบแจ้งหนี้", "AngsanaUPC", 20, 1, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle9E", "สำเนาใบกำกับภาษี / สำเนาใบส่งสินค้า / สำเนาใบแจ้งหนี้ (ไม่ใช่ใบกำกับภาษี)", "AngsanaUPC", 20, 1, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle9F", "ต้นฉบับใบเสร็จรับเงิน (ไม่ใช่ใบกำกับภาษี)", "AngsanaUPC", 20, 1, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle9G", "สำเนาใบเสร็จรับเงิน (ไม่ใช่ใบกำกับภาษี)", "AngsanaUPC", 20, 1, "");
              // ShopName here uses size 16 with 1 as the sixth value, against 16 with 3 in the
              // first set. The branch label is stored under ShopBranchName rather than BranchName,
              // and its note says it takes ShopName's font.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopName", "", "AngsanaUPC", 16, 1, "Value in Object Text has no effect");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopBranchName", "สาขา", "AngsanaUPC", 16, 1, "Font has no effect (Use ShopName Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopAddress", "", "AngsanaUPC", 12, 3, "Value in Object Text has no effect");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopTel", "Tel", "AngsanaUPC", 12, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopFax", "Fax", "AngsanaUPC", 12, 3, "Font has no effect (Use Tel Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopTaxID", "Tax ID", "AngsanaUPC", 12, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "HDDSN", "POS ID", "AngsanaUPC", 12, 3, "");
              // Page, PONumber, Credit, CreditDay and CreditDueDate appear only in this set.
              // DateTime takes the place of the first set's separate Date and Time keys.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Page", "หน้า", "AngsanaUPC", 12, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "DocNo", "Doc No.", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "InvoiceNo", "Invoice No.", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "DateTime", "วันที่", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "PONumber", "เลขที่ PO", "AngsanaUPC", 13, 3, "");
              // Credit is the heading whose font CreditDay and CreditDueDate name in their notes.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Credit", "Credit", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditDay", "วัน", "AngsanaUPC", 13, 3, "Font has no effect (Use Credit Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditDueDate", "ครบกำหนด", "AngsanaUPC", 13, 3, "Font has no effect (Use Credit Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "SalesName", "พนักงานขาย", "AngsanaUPC", 13, 3, "");
              // This CreditTerm group repeats the first set's entries key for key, with identical
              // texts, sizes, sixth values and notes.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditTerm", "ชำระโดย", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditTermCash", "เงินสด", "AngsanaUPC", 13, 3, "Font has no effect (Use CreditTerm Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditTermCheque", "เช็ค", "AngsanaUPC", 13, 3, "Font has no effect (Use CreditTerm Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditTermTransfer", "โอน", "AngsanaUPC", 13, 3, "Font has no effect (Use CreditTerm Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditTermCreditCard", "บัตรเครดิต", "AngsanaUPC", 13, 3, "Font has no effect (Use CreditTerm Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditTermLoan", "ผ่อน", "AngsanaUPC", 13, 3, "Font has no effect (Use CreditTerm Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditTermCreditNote", "ลดหนี้", "AngsanaUPC", 13, 3, "Font has no effect (Use CreditTerm Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditTermWithholdingTax", "หัก ณ ที่จ่าย", "AngsanaUPC", 13, 3, "Font has no effect (Use CreditTerm Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditTermMoneyCard", "บัตรเงินสด", "AngsanaUPC", 13, 3, "Font has no effect (Use CreditTerm Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditTermAdvanceCN", "หักจากเงินที่ชำระล่วงหน้า", "AngsanaUPC", 13, 3, "Font has no effect (Use CreditTerm Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "PointBalance", "คงเหลือ", "AngsanaUPC", 13, 3, "");
              // The customer block matches the first set's except that CustomerCode is not seeded
              // here. Delivery and ShippingAddress follow it.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerName", "ชื่อลูกค้า", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerNameCash", "เงินสด", "AngsanaUPC", 13, 3, "Font has no effect (Use CustomerName Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerAddress", "ที่อยู่", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerTel", "Tel", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerTaxID", "เลขประจำตัวผู้เสียภาษี", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Delivery", "การจัดส่ง", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShippingAddress", "ที่อยู่จัดส่ง", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "UseMCardID", "ใช้บัตรเงินสด ID", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "MCardBalance", "มีเงินคงเหลือ", "AngsanaUPC", 13, 3, "Font has no effect (Use MCardID Font)");
              // Comment has a default label here and no note, unlike the empty, note-bearing entry
              // in the first set.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Comment", "หมายเหตุ", "AngsanaUPC", 13, 3, "");
              // The fifteen ColumnHead keys each give one table column heading, all at size 13
              // with 3 as the sixth value. The first set has no ColumnHead keys.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadItem", "ลำดับ", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductCode", "รหัสสินค้า", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadBarcode", "Barcode", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductName", "ชื่อสินค้า", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductColorName", "สี", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductSizeName", "ขนาด", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadLocation", "Location", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadLineComment", "หมายเหตุ", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadVatStatus", "VAT", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadNumber", "จำนวน", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadUnit", "หน่วย", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadPriceBeforeDiscount", "ราคา@", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadDiscount", "ส่วนลด", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadPriceAfterDiscount", "ราคาสุทธิ", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadSumPrice", "จำนวนเงิน", "AngsanaUPC", 13, 3, "");
              // TextInTable is size 13 here rather than 12. Its note lists item, name, number and
              // unit cells as the ones that use its font.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "TextInTable", "", "AngsanaUPC", 13, 3, "Value in Object Text has no effect, Font effect on Item, Name, Number, Unit, ...");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "HaveVat", "Y", "AngsanaUPC", 12, 3, "Font has no effect (Use TextInTable Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "NotHaveVat", "N", "AngsanaUPC", 12, 3, "Font has no effect (Use TextInTable Font)");
              // These totals hold only the Thai wording, without the English glosses of the first
              // set. BillIncrease, CashReceive and Change are not seeded in this set.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalAmount", "จำนวนเงิน", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillDiscount", "ส่วนลด", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillCharge", "Service Charge", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillAdjustUp", "ปัดเศษขึ้น", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillAdjustDown", "ปัดเศษลง", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillAdjustMoney", "", "AngsanaUPC", 13, 3, "Value in Object Text has no effect");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalNoVat", "รวมเงินที่ไม่คิดภาษี", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalVat", "รวมเงินที่คิดภาษี", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Total", "รวมเป็นเงิน", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "VAT", "VAT", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "GrandTotal", "รวมทั้งสิ้น", "AngsanaUPC", 15, 1, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Deposit", "ยอดชำระแล้ว", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Balance", "ยอดค้างชำระ", "AngsanaUPC", 13, 3, "");
              // MoneyString appears only in this set. It has an empty text, and its note says the
              // stored text has no effect.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "MoneyString", "", "AngsanaUPC", 13, 3, "Value in Object Text has no effect");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalWeight", "น้ำหนักรวม", "AngsanaUPC", 13, 3, "");
              // Use and PointForDiscount keep their texts and notes from the first set, but here
              // they pass 3 instead of 1 as the sixth value.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Use", "Use", "AngsanaUPC", 13, 3, "Font has no effect (Use TextInTable Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "PointForDiscount", "Point for Discount", "AngsanaUPC", 13, 3, "Font has no effect (Use TextInTable Font)");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Point", "แต้ม", "AngsanaUPC", 13, 3, "");
              // This is the payment detail block. BankBranchName has the same text as
              // ShopBranchName but is a separate key, so editing one leaves the other unchanged.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Cash", "เงินสด", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "CashAmount", "จำนวนเงิน (บาท)", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Cheque", "เช็ค", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "BankName", "ธนาคาร", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "BankBranchName", "สาขา", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "BankAccountID", "เลขที่", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ChequeDate", "ลงวันที่", "AngsanaUPC", 13, 3, "");
              // These are the signature labels. Collector is the only one with a note, which says
              // its font is used with a specified signature type.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Receiver", "ผู้รับของ", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "ReceiveConfirm", "(ได้รับสินค้าครบแล้ว)", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Collector", "ผู้รับเงิน", "AngsanaUPC", 13, 3, "Font Use With Specify Signature Type ");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Sender", "ผู้ส่งของ", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Approver", "ผู้อนุมัติ", "AngsanaUPC", 13, 3, "");
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Authorized", "ผู้มีอำนาจลงนาม", "AngsanaUPC", 13, 3, "");
              // FullInvoicePageComment is a full sentence that starts with a dash rather than a
              // short label, and it is the longest default text in this set.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "FullInvoicePageComment", "- การชำระโดยเช็ค ใบเสร็จจะสมบูรณ์ต่อเมื่อ เช็คนี้ได้เรียกเก็บเงินจากธนาคารเรียบร้อยแล้ว", "AngsanaUPC", 13, 3, "");
              // Requisition ends the second set with the same text, size and sixth value as in the
              // first set. The requisition column and footer keys are seeded only by the first
              // set.
              myClass.InsertOrUpdateLangDataSet(DataSetIn, "Requisition", "ใบเบิกสินค้า", "AngsanaUPC", 16, 1, "");
      }
      }
    }
}

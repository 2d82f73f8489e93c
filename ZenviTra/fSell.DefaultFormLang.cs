/*
 * Sends the fSell form's default display texts to myClass helpers in one fixed order. First it
 * registers control names in FormLangExceptControlDataSet. It then hands that list, this.Controls
 * and FormLangDataSet to myClass.LoadLangFromControlsToDataSet. Next it writes hard-coded entries
 * into FormLangDataSet, each with a category and the form's current font: eight form titles,
 * column headers for four grids, free texts, two context menu items, tooltips and message
 * fragments. Last, FormLangDefaultDataSet is set to a copy of FormLangDataSet, so it matches
 * FormLangDataSet as it stands once every entry above is in place.
 */
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    public partial class fSell : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs straight through, with no branches, loops or return value, so each call below
        /// happens every time it is invoked. Only five values are read from the form at run time:
        /// this.Controls, Font.Name, Font.Size, and the Text of ctChangeRowPosition and ctAddText;
        /// every other default is a literal. If any myClass call throws, the calls after it are
        /// skipped, including the Copy at the end, so FormLangDefaultDataSet keeps whatever it held
        /// before.
        /// </summary>
        public void LoadDefaultFormLang()
        {
            // Names registered here go into FormLangExceptControlDataSet, the same object later
            // passed as the last argument of LoadLangFromControlsToDataSet. Whatever that call
            // does with the list, it only sees names added before it runs, so a new name belongs
            // in this block and not further down. The names are plain strings with no compile-time
            // tie to the controls. Renaming a control in the designer without changing its string
            // here is therefore not caught by the compiler.
            myClass.InsertFormLangExceptControlToDataSet("lbSellNumber", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbDocNumber", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbCustomerName", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbCustomerPoint", FormLangExceptControlDataSet);
            // cbAutoInvoice here and cbAutoExpire further down sit in the same list as the lb and
            // bt names, so the list is not limited to one prefix. Each name is a separate call
            // with the same dataset argument. What happens if the same name is added twice depends
            // on InsertFormLangExceptControlToDataSet, which is not guarded against here.
            myClass.InsertFormLangExceptControlToDataSet("cbAutoInvoice", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbQuotationID", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbRepairJobBillNumber", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbSetName", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbProductName", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("cbAutoExpire", FormLangExceptControlDataSet);
            // lbTotalUnit and lbTotalPoint are in this list and also get tooltip texts later,
            // under the keys toolTip1.lbTotalUnit and toolTip1.lbTotalPoint. Those tooltip keys
            // are different strings from the plain control names, so adding or removing a name
            // here does not change the tooltip entries, and the reverse is also true.
            myClass.InsertFormLangExceptControlToDataSet("lbTotalUnit", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbTotalPoint", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbLastInputItem", FormLangExceptControlDataSet);
            // The product size buttons, the hot product group and page paging labels and buttons,
            // and the hot product image and font size buttons follow. Of these, only
            // btProductSizeUp and btProductSizeDown get tooltip entries later; the hot product
            // paging and image/font buttons appear only in this list.
            myClass.InsertFormLangExceptControlToDataSet("btProductSizeUp", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("btProductSizeDown", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("btHotProduct", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbHotProductGroupPage", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("btHotProductGroupPageLeft", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("btHotProductGroupPageRight", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbHotProductPage", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("btHotProductPageLeft", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("btHotProductPageRight", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("btHotProductImageSizeUp", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("btHotProductImageSizeDown", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("btHotProductFontSizeUp", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("btHotProductFontSizeDown", FormLangExceptControlDataSet);
            // The point, discount, service charge and VAT names come in pairs such as
            // lbUsePoint/lbUsePointAfter, lbDCPercentPre/lbDCPercentPreAfter,
            // lbServiceCharge/lbServiceChargeAfter and lbVatPre/lbVatPreAfter. Both halves of each
            // pair are listed, so when one is renamed or removed its partner should be checked as
            // well.
            myClass.InsertFormLangExceptControlToDataSet("lbUsePoint", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbUsePointAfter", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbDCPercentPre", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbDCPercentPreAfter", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbDCCashPre", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbServiceCharge", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbServiceChargeAfter", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbNV", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbV", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbPreVatPre", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbVatPre", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbVatPreAfter", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbPointUse", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbDCPoint", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbDCPMT", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbDCCoupon", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbMoney", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbDCPercent", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbChargePercent", FormLangExceptControlDataSet);
            // lbPriceNV and lbPriceV are listed here and also get tooltip texts under
            // toolTip1.lbPriceNV and toolTip1.lbPriceV near the end of the tooltip block. Keep the
            // control name and the tooltip key in step if either control is renamed, since nothing
            // links the two strings.
            myClass.InsertFormLangExceptControlToDataSet("lbPriceNV", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbPriceV", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbSumMoney", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbVat", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbTotalPrice", FormLangExceptControlDataSet);

            // Runs only after the name list is complete. It takes the form's top-level Controls
            // collection, the dataset that the rest of the method writes to, and the name list. It
            // comes before the hard-coded entries, so if it writes a key that a later
            // InsertOrUpdateFormLangDataSet call also writes, the hard-coded call is the last one
            // to touch that key.
            myClass.LoadLangFromControlsToDataSet(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);

            // Eight form title entries, FormTextMode0 through FormTextMode7, go in under the Form
            // object type, and each default holds both Thai and English wording. For example, mode
            // 1 reads Edit Sell, mode 2 Open Sell Bill from Quotation, and mode 3 Open Sell Bill
            // from Sell (Clone). The digit is part of a plain string key. If code elsewhere builds
            // the key from a mode number, a new mode needs a matching FormTextMode entry here.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextMode0", "Sell (ขายสินค้า)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                       //#793
            // Every call in this method passes the same last five arguments: the form's font name,
            // its size converted from float to decimal, the literals 1 and 0, and the note "Font
            // has no effect". Changing the form's Font therefore changes the font recorded for
            // every entry at once. No entry can carry a different font without editing its own
            // call.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextMode1", "แก้ไขรายการ ขายสินค้า (Edit Sell)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                           //#794
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextMode2", "เปิดบิลขายจากใบเสนอราคา (Open Sell Bill from Quotation)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                     //#795
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextMode3", "เปิดบิลขายที่เหมือนกันจากบิลขายที่เคยเปิดไปแล้ว (Open Sell Bill from Sell (Clone))", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                   //#796
            // Modes 4, 5 and 6 name three more sources in their English text: Repair Job, Table
            // Food and Car Check.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextMode4", "เปิดบิลขายจากงานรับซ่อม (Open Sell Bill from Repair Job)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                         //#797
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextMode5", "เปิดบิลขายจากโต๊ะอาหาร (Open Sell Bill from Table Food)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                       //#798
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextMode6", "เปิดบิลขายจากการตรวจสภาพรถ (Open Sell Bill from Car Check)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                     //#799
            // Mode 7's English text, Check Separate from Table Food, names the same Table Food
            // source as mode 5. Each mode keeps its own key, so the two titles can be translated
            // separately.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextMode7", "เปิดบิลขายแบบจ่ายแยกกัน จากโต๊ะอาหาร (Check Separate from Table Food)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                    //#800

            // Column header entries for dtGProduct use the literal object type
            // "dtGProduct.Columns" rather than a myClass constant, and each key is a column key
            // such as PN or LUnit. Nothing here checks these keys against the grid, so a column
            // whose key changes keeps its old entry here. The grid has twenty entries, from Item
            // through VatStatus.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Item", "ลำดับ", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                                          //#801
            // PN defaults to ID in both dtGProduct and dtGProductSet. The two grids use different
            // object type strings, so each header is its own entry and can be translated apart
            // even where the defaults match.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "PN", "ID", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                                          //#802
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "ProductCode", "รหัสสินค้า", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                         //#803
            // Barcode uses the key itself as its default. NumStock defaults to Stock and VatStatus
            // to VAT in English, while most other headers default to Thai text.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Barcode", "Barcode", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                               //#804
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Name", "ชื่อสินค้า", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                              //#805
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "ProductColorName", "สี", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                            //#806
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "ProductSizeName", "ขนาด", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                           //#807
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Number", "จำนวนขาย", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                          //#808
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "LUnit", "หน่วย", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                                //#809
            // PriceBD, DiscountCash, DiscountPString, Price and SumPrice are consecutive price and
            // discount headers, and DiscountPString's default contains a % sign. None of these
            // keys appear in the dtGProductSet block below, which has no price or discount
            // columns.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "PriceBD", "ราคาก่อนลด", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                         //#810
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "DiscountCash", "ส่วนลดเงินสด", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                    //#811
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "DiscountPString", "ส่วนลด %", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                   //#812
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Price", "ราคาหลังลด", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                         //#813
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "SumPrice", "จำนวนเงิน", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                          //#814
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Comment", "หมายเหตุ", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                          //#815
            // AllowDecimal has a different Thai default here from the same key in dtGProductSet,
            // because each grid passes its own literal. Editing one of them leaves the other
            // unchanged.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "AllowDecimal", "จำนวนเป็นทศนิยมได้", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                  //#816
            // LastBuyPriceBV and LastBuyPriceAV have defaults that differ only in the Thai word
            // just before Vat, in step with the BV/AV endings of their keys.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "LastBuyPriceBV", "ราคาซื้อล่าสุด ก่อน Vat", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                          //#817
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "LastBuyPriceAV", "ราคาซื้อล่าสุด หลัง Vat", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                          //#818
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "NumStock", "Stock", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                              //#819
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "VatStatus", "VAT", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                                 //#820

            // dtGProductSet's first column key is SItem, not Item as in dtGProduct, though both
            // default to the same text. This grid has ten entries: Barcode, the price and discount
            // columns, Comment, the two last-buy prices and VatStatus are all absent.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProductSet.Columns", "SItem", "ลำดับ", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                                //#821
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProductSet.Columns", "PN", "ID", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                                       //#822
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProductSet.Columns", "ProductCode", "รหัสสินค้า", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                      //#823
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProductSet.Columns", "Name", "ชื่อสินค้า", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                           //#824
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProductSet.Columns", "ProductColorName", "สี", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                         //#825
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProductSet.Columns", "ProductSizeName", "ขนาด", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                        //#826
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProductSet.Columns", "Number", "จำนวนขาย", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                       //#827
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProductSet.Columns", "LUnit", "หน่วย", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                             //#828
            // Unlike the dtGProduct entry with the same key, this AllowDecimal default includes
            // the word for product (สินค้า).
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProductSet.Columns", "AllowDecimal", "จำนวนสินค้าเป็นทศนิยมได้", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                  //#829
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProductSet.Columns", "NumStock", "Stock", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                           //#830

            // dtGSN gets two header entries, SN and ProductColorName. Both default to English
            // (Serial Number, Color), while dtGProduct and dtGProductSet give ProductColorName a
            // Thai default.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGSN.Columns", "SN", "Serial Number", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                                   //#831
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGSN.Columns", "ProductColorName", "Color", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                              //#832

            // dtGExpire gets three header entries. Expire and LotNumber have English defaults;
            // Number has a Thai default that is shorter than the Number header in the other two
            // grids.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGExpire.Columns", "Expire", "Expire", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                                  //#833
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGExpire.Columns", "LotNumber", "Lot Number", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                          //#834
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGExpire.Columns", "Number", "จำนวน", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                                  //#835

            // Free texts go in under the Text object type, with keys starting with t. No control
            // name ties them to a UI element, so they are identified only by these key strings.
            // tHeadDetailText defaults to Sell followed by Thai in parentheses.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tHeadDetailText", "Sell (ขาย)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                            //#836
            // tDeliveryName, tShippingAddress and tCompanyName have defaults wrapped in a leading
            // "- " and a trailing " -". The dashes are part of each stored text.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tDeliveryName", "- ไม่ระบุการขนส่ง -", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                 //#837
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tShippingAddress", "- จัดส่งที่เดียวกับที่อยู่ลูกค้าที่ใช้เปิดบิล -", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                        //#838
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tCompanyName", "- ใช้ข้อมูลสาขา -", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                         //#839
            // tAllHotProductGroup and tHotProductGroupNoGroup give English first with Thai in
            // parentheses, the same layout as FormTextMode0 and tHeadDetailText.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllHotProductGroup", "All Product Group (ทุกกลุ่ม)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                  //#840
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tHotProductGroupNoGroup", "No Group (ไม่มีกลุ่ม)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                    //#841
            // tRepeatPrint and tRepeatPrintTime are two separate short words rather than one
            // sentence. Anything shown between them, such as a count, is not part of either
            // default.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tRepeatPrint", "พิมพ์ซ้ำ", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                            //#842
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tRepeatPrintTime", "ครั้ง", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                         //#843
            // tCannotUseInOfflineMode keeps its surrounding parentheses inside the default, so
            // anything that places it after other text gets the brackets as part of the value.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tCannotUseInOfflineMode", "(ไม่สามารถใช้งานใน Mode Off Line ได้)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                     //#844
            // tDiscountPercent and tDiscountPercent2 differ only by a space before the % sign, and
            // tDiscountBillPercent and tDiscountBillCash extend the plain discount words with the
            // same trailing Thai phrase. Each remains its own key, so translating one leaves the
            // others as they are.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tDiscountPercent", "ส่วนลด%", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                         //#845
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tDiscountPoint", "ส่วนลด Point", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                     //#846
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tDiscountBillPercent", "ส่วนลด % ท้ายบิล", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                             //#847
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tDiscountBillCash", "ส่วนลดเงินสด ท้ายบิล", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                            //#848
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tUsePoint", "ลด Point", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                             //#849
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tDiscountPercent2", "ส่วนลด %", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                       //#850
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tDiscountCash", "ส่วนลดเงินสด", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                        //#851
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", "รายการ", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                    //#852
            // tcbHaveTax1/2, tcbVatType1/2 and tcbPriceType1 to 5 are numbered item texts. The
            // digit at the end of each key is part of the string. Each of the five price type
            // defaults ends in the same digit as its key, so reordering them needs the text and
            // the key changed together.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tcbHaveTax1", "ยกเว้นภาษี", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                           //#853
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tcbHaveTax2", "คิดภาษี", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                               //#854
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tcbVatType1", "แยกนอก", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                              //#855
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tcbVatType2", "รวมใน", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                              //#856
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tcbPriceType1", "ราคาขาย 1", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                          //#857
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tcbPriceType2", "ราคาขาย 2", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                          //#858
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tcbPriceType3", "ราคาขาย 3", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                          //#859
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tcbPriceType4", "ราคาขาย 4", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                          //#860
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tcbPriceType5", "ราคาขาย 5", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                          //#861

            // Both context menu entries take their default from the menu item's current Text
            // instead of a literal, so the stored value is whatever the item shows when this runs.
            // If that Text has already been changed, the changed text becomes the default. The
            // ContextMenuStrip. prefix is part of the key, and the Other object type keeps these
            // apart from the Message entries below.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeOther, "ContextMenuStrip.ctChangeRowPosition", ctChangeRowPosition.Text, Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                         //#862
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeOther, "ContextMenuStrip.ctAddText", ctAddText.Text, Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                           //#863

            // Tooltip texts go in as Message-type entries whose keys start with toolTip1. followed
            // by a control name. A few of these names, such as lbTotalUnit, lbTotalPoint,
            // cbAutoExpire and the size buttons, are also in the name list at the top, while most,
            // such as btOK and btCancel, are not.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.bCustomerBarcode", "เลือกลูกค้าโดยการป้อน Barcode ลูกค้า", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                          //#864
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btCustomer", "เลือกลูกค้าจากข้อมูลลูกค้า", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                   //#865
            // This default and many below contain \n, which breaks the text into lines. The line
            // breaks are stored as part of the value, so a translation needs its own \n wherever a
            // break is wanted.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.cbPriceType", "การเปลี่ยน ช่องราคาขาย\nจะไม่ส่งผลกับราคาขายของสินค้าชุด ที่อยู่ในรายการขาย", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");         //#866
            // tbAutoInput1 to tbAutoInput7 are pieces: the first has no leading newline and each
            // of the others starts with "\n- ". Joined in key order, they give one text with each
            // item on its own line. tbAutoInput5 carries three items in one string, and the texts
            // of 5 and 6 mention the + and * characters.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.tbAutoInput1", "ช่องสำหรับป้อนข้อมูลการขายสินค้าแบบอัตโนมัติ", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                     //#867
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.tbAutoInput2", "\n- ป้อน Serial Number ของ สินค้า", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                   //#868
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.tbAutoInput3", "\n- ป้อน Barcode สินค้า หรือ Embedded Barcode", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                   //#869
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.tbAutoInput4", "\n- ป้อน Barcode สินค้าชุด", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                         //#870
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.tbAutoInput5", "\n- ป้อน รหัสสินค้า\n- ป้อน ส่วนหนึ่งของชื่อสินค้า\n- ป้อนเครื่องหมาย + แล้วตามด้วยจำนวนจากนั้นกด Enter เพื่อเป็นการกำหนดจำนวนก่อนระบุสินค้า", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");      //#871
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.tbAutoInput6", "\n- ป้อนเครื่องหมาย * แล้วตามด้วยราคา เพื่อเป็นการป้อนบริการที่มีราคาตามที่ระบุหลังเครื่องหมาย *", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");   //#872
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.tbAutoInput7", "\n- กดลูกศรชีลง เพื่อเลื่อน Focus ไปที่ตารางด้านล่าง", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                      //#873
            // btNumber and btDCPercentLine share the same Thai wording, differ in one phrase, and
            // both end by naming the Auto Input box. This ties their wording to the tbAutoInput
            // texts above.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btNumber", "ในกรณีที่ใช้จอสัมผัส สามารถกดปุ่มนี้เพื่อระบุจำนวนสินค้า\nก่อนที่จะป้อนข้อมูลในช่อง Auto Input", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");    //#874
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btDCPercentLine", "ในกรณีที่ใช้จอสัมผัส สามารถกดปุ่มนี้เพื่อระบุส่วนลด %\nก่อนที่จะป้อนข้อมูลในช่อง Auto Input", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect"); //#875
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btAdd1", "เพิ่มสินค้าลงในรายการขาย โดยเลือกจากหน้า Stock View (คลังสินค้า)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                           //#876
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btAdd2", "เพิ่มสินค้าลงในรายการขาย โดยเลือกจากหน้า Product (สินค้า)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                              //#877
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btAddService", "เพิ่มบริการในรายการขาย โดยเลือกจากหน้า Service (บริการ)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                        //#878
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btEdit", "แก้ไข จำนวน, ราคาขาย, ส่วนลด ของรายการขาย", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                           //#879
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btDelete", "ลบรายการที่เลือกไว้ออกจากรายการขาย\nสามารถใช้ปุ่ม Delete แทนได้", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                     //#880
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btViewLastSellPrice", "เลือกรายการสินค้าในรายการขาย ก่อนกดปุ่มนี้\nเพิ่มดูราคาที่เคยขายสินค้าไปล่าสุด", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect"); //#881
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btAddProductSet", "เพิ่มสินค้าชุดลงในรายการขาย โดยเลือกจากหน้า Product Set (สินค้าชุด)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                 //#882
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btAddNewProductSet", "เพิ่มสินค้าชุดใหม่ลงไปในรายการขาย\nสินค้าชุดใหม่ที่เพิ่มลงไป จะยังไม่ไม่รายการสินค้าที่อยู่ในชุด", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect"); //#883
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btRefreshStock", "ปรับข้อมูลจำนวนสินค้าคงเหลือ ที่แสดงในหน้าขาย ให้เป็นปัจจุบัน", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                        //#884
            // btProductSizeUp and btProductSizeDown each mention a step of 1 in their text. The
            // number is only in the string and is not read from any setting here.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btProductSizeUp", "ขยายขนาดตัวหนังสือให้ใหญ่ขึ้น 1 ระดับ", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                              //#885
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btProductSizeDown", "ลดขนาดตัวหนังสือให้เล็กลง 1 ระดับ", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                           //#886
            // btAddSet1, btAddSet2, btEditSet and btDeleteSet mirror btAdd1, btAdd2, btEdit and
            // btDelete above, but for the product set rows. btAdd1/btAddSet1 name Stock View and
            // btAdd2/btAddSet2 name Product as their source pages.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btAddSet1", "เพิ่มสินค้าลงในสินค้าชุด โดยเลือกจากหน้า Stock View (คลังสินค้า)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                 //#887
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btAddSet2", "เพิ่มสินค้าลงในสินค้าชุด โดยเลือกจากหน้า Product (สินค้า)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                              //#888
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btEditSet", "แก้ไข จำนวน ของรายการสินค้าที่อยู่ในชุด", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                             //#889
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btDeleteSet", "ลบรายการที่เลือกไว้ออกจากชุด\nสามารถใช้ปุ่ม Delete แทนได้", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                           //#890
            // btOK's text names F9 and Shift+F9, and btDelete's text above names the Delete key.
            // These strings only describe the keys; editing them does not change how any key is
            // handled.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btOK", "บันทึกรายการขาย\nสามารถใช้ปุ่ม F9 แทนได้\nกดปุ่ม Shift+F9 เพื่อทำการบันทึกแบบไม่พิมพ์ใบขาย", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect"); //#891
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btCancel", "ยกเลิกการขาย", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                             //#892
            // btAddSerial1/btDeleteSerial1 mention Serial Number, while
            // btAddSerial2/btDeleteSerial2 mention the expiry date. The trailing digit of each key
            // marks which of the two it belongs to.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btAddSerial1", "เพิ่ม Serial Number ที่ต้องการขาย ลงในรายการสินค้าที่เลือก", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                //#893
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btAddSerial2", "เลือก วันหมดอายุของสินค้าที่ต้องการขาย จากคลังสินค้า", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                      //#894
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btDeleteSerial1", "ลบ Serial Number ที่เลือกออกจากรายการขาย", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                          //#895
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btDeleteSerial2", "ลบ วันหมดอายุ ที่เลือกออกจากรายการขาย", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                   //#896
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btAddSerialSelect", "เลือก Serial Number ของสินค้าต้องการขายจากคลังสินค้า", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                        //#897
            // cbAutoExpire's text holds a settings path written with -> between steps, running
            // from File through Branch to Set Default Property, Tab Sell and [Auto]. The path
            // continues on lines that start with two spaces, which are kept as stored.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.cbAutoExpire", "ทำเครื่องหมายเช็คถูก ถ้าหากต้องการให้โปรแกรมเลือกขายสินค้าที่ใกล้หมดอายุออกไปก่อน\n- สามารถให้โปรแกรมตั้งค่าเริ่มต้นเป็นเช็คถูกตลอดได้โดยการตั้งค่าที่\n  เมนู File -> Branch -> ค้นหาสาขา -> เลือกสาขา -> Set Default Property\n  -> Tab Sell -> ตัดสินค้าที่ใกล้หมดอายุไปก่อนโดยอัตโนมัติ -> ใช้ [Auto]", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");     //#898
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btDCPMT", "ดูรายการโปรโมชั่นที่สามารถใช้ได้ในขณะนี้\nและ ดูรายการส่วนลดของโปรโมชั่นที่เกิดขึ้นในใบขายนี้", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");            //#899
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btDCPercent", "ในกรณีที่ใช้จอสัมผัส กดปุ่มนี้เพื่อป้อนส่วนลด % ของทั้งบิล", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                        //#900
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btDCCash", "ในกรณีที่ใช้จอสัมผัส กดปุ่มนี้เพื่อป้อนส่วนลดเงินสด ของทั้งบิล", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                //#901
            // cbPrintSellBillRepeatedly's text ends with a \n after its last line, so anything
            // appended to it starts on a new line.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.cbPrintSellBillRepeatedly", "ทำเครื่องหมายเช็คถูก ถ้าหากต้องการพิมพ์ใบขายสองใบ\n- ใช้ในบางกรณีเช่น เครื่องพิมพ์ไม่สามารถพิมพ์สำเนาได้\n- สามารถให้โปรแกรมตั้งค่าเริ่มต้นเป็นเช็คถูกตลอดได้โดยการตั้งค่าที่\n", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect"); //#902
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.lbTotalUnit", "แสดงจำนวนรวมของสินค้าที่ขาย\nจำนวนที่แสดงเป็นผลรวมของจำนวนของในหน่วยใหญ่ และจำนวนสินค้าชุด\nโดยไม่รวมจำนวนสินค้าที่อยู่ในชุดสินค้าและจำนวนครั้งในการบริการ", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                     //#903
            // lbTotalPoint's text contains \n\n, which leaves an empty line between the
            // explanation and its last sentence, the one that starts with Click.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.lbTotalPoint", "แต้ม หรือ คะแนนสะสมที่ได้ภายในบิลนี้\nคะแนนมาจากผลรวมของสินค้าที่ลูกค้าซื้อภายในบิลนี้ และวิธีการสะสมแต้มตามที่กำหนดไว้\nโดยจะไม่รวมคะแนนของสินค้าที่อยู่ในชุด\n\nClick ที่นี่เพื่อดูวิธีการสะสมแต้มที่กำหนดไว้ และ ดูข้อมูลการได้รับแต้มตามเงื่อนไขที่กำหนด", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect"); //#904
            // tbIncoterms gives FOB and CIF as examples in English, and tbModeOfShipment lists By
            // Sea and By Truck. Both end with a literal ... line.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.tbIncoterms", "ระบุ ข้อตกลงเงื่อนไขในการขนส่ง เช่น\nFOB = Free On Board (ชื่อเมืองท่าต้นทางที่ส่งออก)\nCIF = Cost, Insurance & Freight (ชื่อเมืองท่าปลายทาง)\n...", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                         //#905
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.tbModeOfShipment", "ระบุ วิธีการขนส่งสินค้า เช่น\nBy Sea\nBy Truck\n...", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                       //#906
            // lbPriceNV and lbPriceV have texts that differ only in one Thai word, so a
            // translation should keep the two distinct.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.lbPriceNV", "จำนวนเงินหลังหักส่วนลด ของรายการที่มีสถานะเป็นไม่คิดภาษี ในใบขายที่มีภาษี", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                //#907
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.lbPriceV", "จำนวนเงินหลังหักส่วนลด ของรายการที่มีสถานะเป็นคิดภาษี ในใบขายที่มีภาษี", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                  //#908

            // btCustomer_ClickWarning1_1 to 1_4 are fragments. The first three end in a colon, so
            // any value placed after one follows its colon. The fourth holds two lines joined by
            // \n.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btCustomer_ClickWarning1_1", "ลูกค้า :", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                                     //#909
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btCustomer_ClickWarning1_2", "สมาชิก Level :", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                            //#910
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btCustomer_ClickWarning1_3", "ได้หมดอายุการเป็นสมาชิกแล้วในวันที่ :", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                  //#911
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btCustomer_ClickWarning1_4", "หากไม่ต้องการให้ข้อความนี้ขึ้นอีกกรุณาต่ออายุสมาชิกให้ลูกค้า\nหรือตั้งระดับสมาชิกลูกค้าให้เป็น : ไม่เป็นสามาชิก", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");    //#912
            // btCustomer_ClickText1 and btCustomer_ClickText2 both begin with the same Thai word.
            // ClickText2 ends with "Level " including a trailing space and an opening bracket with
            // no closing bracket, so anything appended comes right after that space.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btCustomer_ClickText1", "ลูกค้า", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                                  //#913
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btCustomer_ClickText2", "ลูกค้า [สมาชิก Level ", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                           //#914
            // btCustomer_ClickQuestion1 to 3 are pieces of one question. Question2 starts with the
            // Thai closing word of the question and then holds a frame of hyphen lines around a
            // padded heading; the padding spaces are part of the text.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btCustomer_ClickQuestion1", "คุณต้องการเปลี่ยนราคาขายของสินค้าที่อยู่ในตารางขาย\nให้เป็นราคาสำหรับลูกค้า", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");  //#915
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btCustomer_ClickQuestion2", "หรือไม่\n-------------------\n      ข้อควรระวัง          \n-------------------\n- หากราคาขายที่เปลี่ยนน้อยกว่าส่วนลดเงินสดที่เคยป้อนไว้ โปรแกรมจะเปลี่ยนส่วนลดเงินสดให้น้อยลงเพื่อไม่ให้ราคาขายติดลบ\n- สินค้าชิ้นไหนที่มีการตั้งจำนวนที่สัมพันธ์กับราคาขายไว้ โปรแกรมจะนำราคาดังกล่าว มาเทียบกับราคาตามช่องราคาขายของลูกค้า หากราคาขายไหนน้อยที่สุด ก็จะเลือกใช้ราคานั้น\n- สินค้ารายการไหนที่มีการตั้งราคาสำหรับลูกค้ารายนี้โดยเฉพาะ โปรแกรมจะใช้ราคานั้นเป็นหลักถึงแม้ว่าจะแพงกว่าราคาอื่นก็ตาม\n- รายการบริการที่ถูกเปลี่ยนชื่อไม่ตรงกับข้อมูลในหน้า Service (บริการ) จะไม่ถูกเปลี่ยนราคาขาย", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect"); //#916
            // btCustomer_ClickQuestion3 starts with "\n- ", while the matching
            // cbPriceType_SelectedIndexChangedQuestion1_3 further down starts with "- " and has no
            // leading newline. The two sets of pieces are therefore not laid out identically.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btCustomer_ClickQuestion3", "\n- รายการที่เป็นสินค้าชุดจะไม่ถูกเปลี่ยนราคาขาย", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                //#917

            // btAddSerial_ClickError1 and 2 mention Serial Number, while btAddSerial_ClickError3
            // to 5 mention Expire, even though all five share the btAddSerial key prefix. Error3
            // is the only one about reaching the full count, and it holds a \n.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddSerial_ClickError1", "กรุณาเลือก สินค้าในรายการ ที่ต้องการเพิ่ม Serial Number ก่อนปุ่ม (เพิ่ม Serial)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");            //#918
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddSerial_ClickError2", "กรุณาเลือก สินค้าในรายการสินค้าชุด ที่ต้องการเพิ่ม Serial Number ก่อนปุ่ม (เพิ่ม Serial)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect"); //#919
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddSerial_ClickError3", "ไม่สามารถเพิ่มรายการ Expire ได้\nเนื่องจาก ป้อนรายการ Expire ครบตามจำนวนสินค้าในบรรทัดนี้แล้ว!", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");         //#920
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddSerial_ClickError4", "กรุณาเลือก สินค้าในรายการ ที่ต้องการเพิ่ม Expire ก่อนปุ่ม (เพิ่ม Expire)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");            //#921
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddSerial_ClickError5", "กรุณาเลือก สินค้าในรายการสินค้าชุด ที่ต้องการเพิ่ม Expire ก่อนปุ่ม (เพิ่ม Expire)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect"); //#922
            // btDeleteSerial_ClickError1 mentions Serial Number and btDeleteSerial_ClickError2
            // mentions Expire, in the same 1/2 split as the btAddSerial1/btAddSerial2 tooltips.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteSerial_ClickError1", "กรุณาเลือกรายการ Serial Number ที่ต้องการลบ ก่อนปุ่ม (ลบ Serial)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");               //#923
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteSerial_ClickError2", "กรุณาเลือกรายการ Expire ที่ต้องการลบ ก่อนปุ่ม (ลบ Expire)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                  //#924
            // btDeleteClickQuestion2 is the set version of Question1. It opens with a line framed
            // by five asterisks on each side and a blank line made with \n\n before the question
            // itself.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteClickQuestion1", "คุณต้องการลบรายการ สินค้า ที่ได้เลือกไว้ ใช่หรือไม่?", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                   //#925
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteClickQuestion2", "***** คุณกำลังลบรายการ สินค้าชุด จะทำให้รายการสินค้าที่อยู่ในชุดหายไปด้วย *****\n\nคุณต้องการลบรายการสินค้าชุด ใช่หรือไม่ ?", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");   //#926
            // btDeleteClickText1 asks for a staff Log in, and btDeleteClickError1 is the text
            // about a Log in without permission to delete. Both are plain Message entries with no
            // link between them beyond their key names.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteClickText1", "กรุณาป้อน รหัส Log in ของพนักงาน ที่มีสิทธิ์ลบรายการในหน้าขาย", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                         //#927
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteClickText2", "ลบรายการสินค้า.", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                     //#928
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteClickError1", "ขออภัย Log in ที่ป้อน ไม่มีสิทธิ์ลบรายการในหน้าขาย !", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                             //#929
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteClickError2", "กรุณาเลือกรายการ สินค้า ที่ต้องการลบ ก่อนกดปุ่ม Delete", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                        //#930
            // btEditClickError1 asks for exactly one selected row before Edit;
            // btEditSetClickError1 below says the same for rows inside a product set.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btEditClickText1", "แก้ไขรายการสินค้า.", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                   //#931
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btEditClickError1", "กรุณาเลือกรายการ สินค้าที่ต้องการแก้ไขจำนวนสินค้าเพียง 1 รายการ ก่อนกดปุ่ม Edit (แก้ไขสินค้า)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect"); //#932
            // btAddSerialSelect_ClickError1 and btAddSerialSelect_ClickError4 have identical
            // defaults but separate keys, so they can be translated differently. Errors 2 and 5
            // each hold a \n; errors 1 to 3 concern sale rows and 4 to 6 concern product set rows.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddSerialSelect_ClickError1", "รายการที่เลือก ไม่มี Serial Number !", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                             //#933
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddSerialSelect_ClickError2", "รายการที่เลือกรายการที่ต้องการเพิ่ม Serial Number\nเพียง 1 รายการ ก่อนกดปุ่ม (เพิ่ม Serial แบบเลือก)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect"); //#934
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddSerialSelect_ClickError3", "กรุณาเลือก สินค้าในรายการ ที่ต้องการเพิ่ม Serial แบบเลือก ก่อนปุ่ม (เพิ่ม Serial แบบเลือก)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect"); //#935
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddSerialSelect_ClickError4", "รายการที่เลือก ไม่มี Serial Number !", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                             //#936
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddSerialSelect_ClickError5", "รายการที่เลือกรายการที่ต้องการเพิ่ม Serial Number ในสินค้าชุด\nเพียง 1 รายการ ก่อนกดปุ่ม (เพิ่ม Serial แบบเลือก)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect"); //#937
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddSerialSelect_ClickError6", "กรุณาเลือก สินค้าในรายการ สินค้าชุด ที่ต้องการเพิ่ม Serial แบบเลือก ก่อนปุ่ม (เพิ่ม Serial แบบเลือก)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect"); //#938

            // The DeleteSet and EditSet texts mirror the btDelete and btEdit messages above for
            // rows inside a product set. btDeleteSetClickError1 has two spaces in a row in its
            // default.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteSetClickQuestion1", "คุณต้องการลบรายการ สินค้าในสินค้าชุด ที่ได้เลือกไว้ ใช่หรือไม่?", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                  //#939
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteSetClickText1", "ลบรายการสินค้าในสินค้าชุด", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                    //#940
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteSetClickError1", "กรุณาเลือกรายการ สินค้าในสินค้าชุด  ที่ต้องการลบ ก่อนกดปุ่ม Delete", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                      //#941
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btEditSetClickText1", "แก้ไขรายการสินค้าในสินค้าชุด", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                 //#942
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btEditSetClickError1", "กรุณาเลือกรายการ สินค้าที่อยู่ในสินค้าชุด ที่ต้องการแก้ไขจำนวนสินค้าเพียง 1 รายการ\nก่อนกดปุ่ม Edit (แก้ไขสินค้า)", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");   //#943

            // cbPriceType_SelectedIndexChangedText1 ends with the word for selling price and Text2
            // is a short phrase. Both are fragments, so any price type name shown between them is
            // not part of either default.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "cbPriceType_SelectedIndexChangedText1", "ขออภัย ! ราคาขาย", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                               //#944
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "cbPriceType_SelectedIndexChangedText2", "ไม่อนุญาติให้ใช้", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                //#945
            // cbPriceType_SelectedIndexChangedQuestion1_1 to 1_3 repeat the warnings of
            // btCustomer_ClickQuestion1 to 3, with the wording about the customer's price column
            // changed to the selected price column. The hyphen frame and padding in 1_2 are stored
            // as part of the text.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "cbPriceType_SelectedIndexChangedQuestion1_1", "คุณต้องการเปลี่ยนแปลงราคาของสินค้าที่กำลังจะขาย\nให้ตรงกับช่องราคาขาย", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");     //#946
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "cbPriceType_SelectedIndexChangedQuestion1_2", "ใช่หรือไม่ ?\n\n-------------------\n      ข้อควรระวัง          \n-------------------\n- หากราคาขายที่เปลี่ยนน้อยกว่าส่วนลดเงินสดที่เคยป้อนไว้ โปรแกรมจะเปลี่ยนส่วนลดเงินสดให้น้อยลงเพื่อไม่ให้ราคาขายติดลบ\n- สินค้าชิ้นไหนที่มีการตั้งจำนวนที่สัมพันธ์กับราคาขายไว้ โปรแกรมจะนำราคาดังกล่าว มาเทียบกับราคาตามช่องราคาขายที่เลือก หากราคาขายไหนน้อยที่สุด ก็จะเลือกใช้ราคานั้น\n- สินค้ารายการไหนที่มีการตั้งราคาสำหรับลูกค้ารายนี้โดยเฉพาะ โปรแกรมจะใช้ราคานั้นเป็นหลักถึงแม้ว่าจะแพงกว่าราคาอื่นก็ตาม\n- รายการบริการที่ถูกเปลี่ยนชื่อไม่ตรงกับข้อมูลในหน้า Service (บริการ) จะไม่ถูกเปลี่ยนราคาขาย", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect"); //#947
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "cbPriceType_SelectedIndexChangedQuestion1_3", "- รายการที่เป็นสินค้าชุดจะไม่ถูกเปลี่ยนราคาขาย", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                         //#948

            // MakePreSellTempError1_1, 2_1 and 4_1 all have the same one-word default but are
            // separate keys. Error1_2 holds several lines, including two blank lines made with
            // \n\n, and mentions VatStatus.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError1_1", "สินค้า", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                                       //#949
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError1_2", "มี สถานะการคิดภาษีในใบขายที่มีภาษี (VatStatus) ไม่ตรงกันภายในรายการที่จะขาย !\n\nกรุณาตรวจสอบ และแก้ไข สถานะการคิดภาษีในใบขายที่มีภาษี เหมือนกัน\nก่อนทำการบันทึกรายการ !.", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");   //#950

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError2_1", "สินค้า", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                                       //#951
            // MakePreSellTempError2_2 to 2_5 are sentence pieces. 2_3 and 3_3 have the same
            // default; 2_4 mentions items without Serial and 2_5 items with Serial. Any counts
            // between the pieces are not part of these texts.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError2_2", "มีไม่พอขาย หรือไม่ก็มีพอขาย แต่แบ่งเป็นสินค้าที่มี Serial และไม่มี Serial", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");        //#952
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError2_3", "เพราะมีจำนวนขาย", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                           //#953
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError2_4", "แต่มีสินค้าที่ไม่มี Serial", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                             //#954
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError2_5", "และมีสินค้าที่มี Serial", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                              //#955

            // MakePreSellTempError3_1 to 3_4 are pieces of one message about entering all Serial
            // Numbers. 3_3 repeats the 2_3 default, and 3_4 ends with Serial.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError3_1", "กรุณากรอก Serial Number ของสินค้า", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                               //#956
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError3_2", "ให้ครบ", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                                     //#957
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError3_3", "เพราะมีจำนวนขาย", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                           //#958
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError3_4", "แต่มีจำนวน Serial", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                          //#959

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError4_1", "สินค้า", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");                                                                                       //#960
            // MakePreSellTempError4_2 ends with "!" after a closing parenthesis. It is the last
            // Message entry, so any new entry that should be part of the defaults must go above
            // the Copy below.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError4_2", "เป็นสินค้าที่มี Serial Number (กรุณาป้อนหมายเลข Serial Number ก่อนทำการขาย)!", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");   //#961

            // DataSet.Copy copies both structure and rows, so later changes to FormLangDataSet do
            // not reach FormLangDefaultDataSet. Each run of this method replaces the snapshot with
            // a new copy. Any entry added after this line is missing from the default copy.
            FormLangDefaultDataSet = FormLangDataSet.Copy();
        }
    }
}

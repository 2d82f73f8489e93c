/*
 * Builds and applies the multilanguage text table for the food order form. LoadDefaultFormLang
 * lists controls to leave out, captures the remaining control texts, and adds default entries for
 * the form caption, the product grid column captions, short words and message parts. It then keeps
 * a copy of the result as the defaults. RefreshFormLanguage pushes FormLangDataSet back onto the
 * controls, the caption and the grid, and EditFormLanguage opens an editor and, on OK, swaps in
 * the edited copy and refreshes. LoadDefaultLang fills a separate, caller-supplied dataset, and
 * all methods work through the shared myClass helper and the form's language dataset fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace ZenviTra
{
    #region " Start fFoodOrder "

    public partial class  fFoodOrder : Form
    {
        #region " Multilanguage Suport Codes "

        /// <summary>
        /// Fills FormLangDataSet with defaults and must run before RefreshFormLanguage or
        /// EditFormLanguage, because the refresh reads the FormText entry added here and the editor
        /// receives FormLangDefaultDataSet, which is only set on the last line. Each default entry
        /// takes its font name and size from the form's current Font, so the stored defaults follow
        /// whatever font the form has when this runs.
        /// </summary>
        public void LoadDefaultFormLang()
        {
            // Exception names are added before the capture step, because the same exception set is
            // handed to LoadLangFromControlsToDataSet below and to LoadLangFromDataSetToControls
            // in RefreshFormLanguage; a name added after the capture would not be part of the set
            // it received.
            myClass.InsertFormLangExceptControlToDataSet("lbHotProductGroupPage", this.FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("btHotProductGroupPageLeft", this.FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("btHotProductGroupPageRight", this.FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbTitleDetail", this.FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbTableNumber", this.FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbZoneName", this.FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbTotalUnit", this.FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbNumberItems", this.FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbNumber", this.FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("btHotProductFontSizeUp", this.FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("btHotProductFontSizeDown", this.FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("btHotProductImageSizeUp", this.FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("btHotProductImageSizeDown", this.FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("btHotProductPageLeft", this.FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("btHotProductPageRight", this.FormLangExceptControlDataSet);
            // The hot product group buttons are listed by generated name, one per index from 0 up
            // to m_iMaxHotProductGroupButton minus one; with a maximum of 4 this adds
            // btHotProductGroup0 through btHotProductGroup3, and with 0 or less it adds none. A
            // button whose index is at or above the maximum is not in the exception set.
            for (int i = 0; i < m_iMaxHotProductGroupButton; i++)
            {
                // The index is appended with ToString, so the names have no padding: index 10
                // gives btHotProductGroup10, not a zero-filled form.
                myClass.InsertFormLangExceptControlToDataSet("btHotProductGroup" + i.ToString(), this.FormLangExceptControlDataSet);
            }

            // Records the texts of this.Controls into FormLangDataSet with the exception set
            // passed alongside; it runs before the explicit entries below, so any explicit entry
            // with the same type and key is applied after the captured one.
            this.myClass.LoadLangFromControlsToDataSet(this.Controls,this.FormLangDataSet,this.FormLangExceptControlDataSet);

            // The caption is stored under the form object type with the key FormText;
            // RefreshFormLanguage reads this same key back to set this.Text, so the two key
            // strings must stay identical. The last argument is a note string stating that the
            // font in this entry has no effect.
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormText", "Food Order (สั่งอาหาร)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // One entry per product grid column, grouped under the object type dtGProduct.Columns
            // and keyed by column name such as Item, Serve, PN or Name; RefreshFormLanguage calls
            // ChangeColumnCaptionProduct after these exist.
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Item", "ลำดับ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Serve", "เสริฟ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "TakeHome", "กลับบ้าน", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "PN", "ID", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Name", "รายการอาหาร", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "ProductColorName", "สี", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "ProductSizeName", "ขนาด", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Number", "จำนวน", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "LUnit", "หน่วย", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Comment", "หมายเหตุ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "NumServe", "จำนวนที่เสริฟแล้ว", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "NumNotServed", "จำนวนที่ค้างเสริฟ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "OfficerName", "พนักงาน", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // Column keys here are data column names, not control names, so they are not affected
            // by the exception set used for controls.
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "CTime", "Create Time", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // Loose words kept under the text object type instead of being tied to a control,
            // keyed tList, tTable and tPage.
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", "รายการ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tTable", "โต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tPage", "หน้า", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            //Error message
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPNToTableFoodOrderError1_1", "สินค้า ID", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // Message keys follow a pattern of error number then part number, so
            // AddPNToTableFoodOrderError1_3 is the third part of error 1. Identical wording
            // appears under several groups because each group stores its own copy.
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPNToTableFoodOrderError1_2", "ชื่อ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPNToTableFoodOrderError1_3", "มีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนที่ป้อนมา", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPNToTableFoodOrderError1_4", "เป็นเลขทศนิยม\nไม่สามารถเพิ่มรายการได้!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // Part counts differ by group: error 2 has three parts while errors 1 and 3 have four,
            // so changing one group's parts means changing only the keys with that group's number.
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPNToTableFoodOrderError2_1", "สินค้า ID", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPNToTableFoodOrderError2_2", "ชื่อ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPNToTableFoodOrderError2_3", "มีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\nไม่สามารถเพิ่มรายการได้!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPNToTableFoodOrderError3_1", "สินค้า ID", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPNToTableFoodOrderError3_2", "ชื่อ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPNToTableFoodOrderError3_3", "มีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่หน่วยของ barcode ที่ป้อนคือ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPNToTableFoodOrderError3_4", "ซึ่งเป็นทศนิยม จึงไม่สามารถเพิ่มรายการได้!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // The AddPSN keys repeat the same error-then-part pattern, with error 1 in four parts,
            // error 2 in six, error 3 in seven and error 4 in five.
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError1_1", "ไม่สามารถเพิ่มสินค้าชุด ID", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError1_2", "ชื่อสินค้าชุด", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError1_3", "เนื่องจากจำนวนป้อนจะต้องเป็นนวนเต็มเท่านั้น\nแต่จำนวนที่ป้อนมา", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError1_4", "เป็นเลขทศนิยม\nไม่สามารถเพิ่มรายการได้!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError2_1", "สินค้าชุด ID", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError2_2", "ชื่อสินค้าชุด", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError2_3", "ในชุดนี้มีสินค้า ID", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError2_4", "ชื่อสินค้า", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError2_5", "มีสถานะไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนที่อยู่ในชุดสินค้า", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError2_6", "ซึ่งเป็นจำนวนมีทศนิยม\nดังนั้น จึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError3_1", "สินค้าชุด ID", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError3_2", "ชื่อสินค้าชุด", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError3_3", "ในชุดนี้มีสินค้า ID", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError3_4", "ชื่อสินค้า", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError3_5", "มีสถานะไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่หน่วยของสินค้า", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError3_6", "จำนวนต่อหน่วยเล็ก", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError3_7", "ซึ่งเป็นจำนวนมีทศนิยม\nดังนั้น จึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError4_1", "สินค้าชุด ID", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError4_2", "ชื่อสินค้าชุด", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError4_3", "ในชุดนี้มีสินค้า ID", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError4_4", "ชื่อสินค้า", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddPSNToTableFoodOrderError4_5", "มีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\nจึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // The btDelete1_Click and btDeleteRowClick keys hold matching texts, a two-part
            // question and a single-part error each; because each key is stored separately,
            // changing one pair's wording leaves the other unchanged.
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDelete1_ClickQuestion1_1", "รายการอาหาร\nชื่อ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDelete1_ClickQuestion1_2", "ได้ถูกเสริฟไปแล้ว\nคุณต้องการที่จะยกเลิกรายการนี้ แน่ใจหรือไม่ ?", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDelete1_ClickError1", "ขออภัย คุณไม่มีสิทธิ์ ยกเลิก รายการสั่งอาหารที่มีการเสริฟไปแล้ว !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteRowClickQuestion1_1", "รายการอาหาร\nชื่อ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteRowClickQuestion1_2", "ได้ถูกเสริฟไปแล้ว\nคุณต้องการที่จะยกเลิกรายการนี้ แน่ใจหรือไม่ ?", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteRowClickError1", "ขออภัย คุณไม่มีสิทธิ์ ยกเลิก รายการสั่งอาหารที่มีการเสริฟไปแล้ว !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // The btClearClick keys are single entries without part numbers: two questions and one
            // error.
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btClearClickQuestion1", "คุณต้องการลบรายการสั่งอาหาร ทั้งหมด ใช่หรือไม่?", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btClearClickQuestion2", "มีรายการอาหารบางรายการที่ ถูกเสริฟไปแล้ว\nคุณยังต้องการที่จะยกเลิกรายการทั้งหมด แน่ใจหรือไม่ ?", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btClearClickError1", "ขออภัย คุณไม่มีสิทธิ์ ยกเลิก รายการสั่งอาหารที่มีการเสริฟไปแล้ว !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // SaveOrder errors 1 to 3 are single entries with no part suffix.
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "SaveOrderError1", "กรุณาเลือกรายการอาหารอย่างน้อย 1 รายการ ก่อนกดปุ่ม OK", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "SaveOrderError2", "ไม่สามารถใช้งานได้\nเนื่องจาก ถูกยกเลิกไปแล้ว !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "SaveOrderError3", "ไม่สามารถใช้งานได้\nเนื่องจาก ไม่ใช่โต๊ะหลัก !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // EditOrder mixes single entries, errors 1 and 2, with multi-part ones: error 3 in
            // three parts and errors 4 and 5 in two each.
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditOrderError1", "ไม่สามารถใช้งานได้\nเนื่องจาก ถูกยกเลิกไปแล้ว !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditOrderError2", "ไม่สามารถใช้งานได้\nเนื่องจาก ไม่ใช่โต๊ะหลัก !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditOrderError3_1", "ไม่สามารถบันทึกรายการได้ !!!\nเนื่องจากระหว่างที่ทำการแก้ไขรายการสั่งอาหารของโต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditOrderError3_2", "ก็ได้มีการใช้เครื่องอื่นแก้ไขรายการอาหารของโต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditOrderError3_3", "ไปแล้ว !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditOrderError4_1", "ขออภัย ไม่สามารถบันทึกรายการได้ !!!\nเนื่องจากระหว่างที่ทำการแก้ไขรายการสั่งอาหารของโต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditOrderError4_2", "ก็ได้มีการเสริฟอาหาร ในส่วนของรายการที่มีการแก้ไข\nและคุณก็ไม่มีสิทธิ์ ยกเลิก รายการอาหารที่มีการเสริฟไปแล้วได้ !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditOrderError5_1", "ขออภัย ไม่สามารถบันทึกรายการได้ !!!\nเนื่องจากระหว่างที่ทำการยกเลิกรายการสั่งอาหารของโต๊ะ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditOrderError5_2", "ก็ได้มีการเสริฟอาหาร ในส่วนของรายการที่มีการยกเลิก\nและคุณก็ไม่มีสิทธิ์ ยกเลิก รายการอาหารที่มีการเสริฟไปแล้วได้ !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // The snapshot is taken last so it holds the captured control texts and every entry
            // above. DataSet.Copy duplicates structure and data, so later changes to
            // FormLangDataSet, including the Clear in EditFormLanguage, leave
            // FormLangDefaultDataSet unchanged.
            this.FormLangDefaultDataSet = this.FormLangDataSet.Copy();
        }

        /// <summary>
        /// Applies FormLangDataSet to the whole form; EditFormLanguage calls it again after each
        /// accepted edit.
        /// </summary>
        public void RefreshFormLanguage()
        {
            // Pushes stored texts onto this.Controls, passing the same exception set that
            // LoadDefaultFormLang built.
            this.myClass.LoadLangFromDataSetToControls(this.Controls, this.FormLangDataSet, this.FormLangExceptControlDataSet);

            // Reads the FormText entry under the form object type into the m_strFormLangObjectText
            // and m_fFormLangFont fields through out parameters; of the two, only the text is used
            // here, as the window caption.
            this.myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormText", out m_strFormLangObjectText, out m_fFormLangFont);
            this.Text = m_strFormLangObjectText;

            // Grid captions and column sizes are updated after the controls and caption, with
            // SetColumnSizeProduct following ChangeColumnCaptionProduct.
            ChangeColumnCaptionProduct();
            SetColumnSizeProduct(); 

        }

        /// <summary>
        /// Opens the language editor as a modal dialog for this form and applies the result only on
        /// OK; any other dialog result leaves FormLangDataSet and the form unchanged.
        /// </summary>
        private void EditFormLanguage()
        {
            fFormLanguageEditor    frmObj = new fFormLanguageEditor();

            // The editor receives the shared helper, the default snapshot from LoadDefaultFormLang
            // and the file name in m_strFormLangFileName, while lbDetail shows this form's Name.
            frmObj.myClass = this.myClass;
            frmObj.FormLangDefaultDataSet = this.FormLangDefaultDataSet;
            frmObj.m_strFormLangFileName = m_strFormLangFileName;
            frmObj.lbDetail.Text = this.Name;
            // ShowDialog blocks until the editor closes, so the code below runs only after the
            // editing is finished.
            if(frmObj.ShowDialog() == DialogResult.OK)
            {
                // The old dataset object is cleared before the field is pointed at a copy of the
                // editor's dataset; any other reference to the old object sees it empty
                // afterwards. Copy keeps this form's dataset separate from the editor's instance.
                FormLangDataSet.Clear();
                FormLangDataSet = frmObj.FormLangDataSet.Copy();

                // Re-applies the language at once so the edited texts show without reopening the
                // form.
                RefreshFormLanguage();
            }
        }

        #region " Common Lang "

        /// <summary>
        /// Fills the dataset passed in rather than any field of this form, through
        /// InsertOrUpdateLangDataSet, which takes no object type. After each key come a default
        /// text, a font name, a size, a further number and a note.
        /// </summary>
        public void LoadDefaultLang(DataSet DataSetIn)
        {
            // Table has the largest size, 40, and is the first of two entries here with a
            // non-empty default text.
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "Table", "โต๊ะ", "AngsanaUPC", 40, 3, "");
            // For Time, OfficerName, ProductName, Comment and Unit the text is empty and the note
            // says the text value has no effect; these entries carry a font and size, 16 for Time
            // and OfficerName and 28 for ProductName, Comment and Unit.
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "Time", "", "AngsanaUPC", 16, 3, "Value in Object Text has no effect");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "OfficerName", "", "AngsanaUPC", 16, 3, "Value in Object Text has no effect");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "ProductName", "", "AngsanaUPC", 28, 3, "Value in Object Text has no effect");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "Comment", "", "AngsanaUPC", 28, 3, "Value in Object Text has no effect");
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "Unit", "", "AngsanaUPC", 28, 3, "Value in Object Text has no effect");
            // TakeHome has a default text, size 18 and the number 5, where every other entry in
            // this method passes 3.
            myClass.InsertOrUpdateLangDataSet(DataSetIn, "TakeHome", "Take Home", "AngsanaUPC", 18, 5, "");
        }

        #endregion

        #endregion
    }

    #endregion
}

/*
 * Builds this form's built-in language table and keeps a snapshot of it. LoadDefaultFormLang first
 * hands the form's controls to myClass.LoadLangFromControlsToDataSet. It then writes one entry per
 * key into FormLangDataSet through myClass.InsertOrUpdateFormLangDataSet: the window caption, the
 * dtG01 grid column captions, named texts, message-box texts and print-report labels. Last, it
 * stores a copy of the whole set in FormLangDefaultDataSet. DataSet.Copy duplicates both structure
 * and rows, so later edits to FormLangDataSet do not reach the snapshot. On-screen entries take
 * their font from the form's current Font, while print entries name a fixed font and size.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using Microsoft.Win32;

namespace ZenviTra
{
    public partial class fRepairJob : Form
    {
        /// <summary>
        /// Fills FormLangDataSet with every default text for this form, then snapshots it. It reads
        /// FormLangDataSet, FormLangExceptControlDataSet and this.Font, so all three must be in
        /// place before the call. Each InsertOrUpdateFormLangDataSet call takes nine arguments in
        /// the same order: dataset, object type, key, text, font name, font size, a number that is
        /// 1 or 3, a number that is always 0, and a note. Calling the method again repeats every
        /// call with the same keys and replaces FormLangDefaultDataSet with a new copy.
        /// </summary>
        public void LoadDefaultFormLang()
        {
            // The control scan runs before any explicit key is written, so all entries it produces
            // are already in FormLangDataSet when the calls below start. Only the form's top-level
            // Controls collection is passed. FormLangExceptControlDataSet goes in as a separate
            // argument and is not written anywhere else in this method.
            myClass.LoadLangFromControlsToDataSet(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);

            // Load Text (if any)
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm,
                                                 "FormText", "Repair Job (งานรับซ่อม)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // Grid column captions use the literal object type "dtG01.Columns" rather than a
            // myClass constant; the caption for the window itself is the FormText entry written
            // just above under m_strLangObjectTypeForm. The key, here BranchName, is stored
            // exactly as written. If a key is renamed, any code that looks the entry up by the old
            // name stops matching.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "BranchName", "Branch (สาขา)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // Most column captions hold an English label with the Thai label in parentheses in one
            // string, so a single entry carries both languages. CustomerTel, COName, CTime,
            // UOName, UTime, SellID, SellBillNumber and SN are English only, and SellPaid is Thai
            // only.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "BillNumber", "Bill Number (เลขที่ใบรับซ่อม)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // The font name and size for every on-screen entry are read from this.Font at call
            // time. Font.Size is a float, so the (decimal) cast turns a form font of 8.25f into
            // 8.25m. If the form's Font is changed before this method runs, every on-screen entry
            // records the new font. The note "Font has no effect" is passed with each of these
            // entries.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "DateStart", "Date Start (วันที่รับซ่อม)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // This entry is only the column caption for JobStatus. The texts for the individual
            // status values are separate entries, tJobStatus0, tJobStatus1 and tJobStatus2,
            // written further down under the Text object type.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "JobStatus", "Job Status (สถานะงานรับซ่อม)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "CustomerName", "Customer Name (ชื่อ ลูกค้า)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "CustomerTel", "Customer Tel", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // ProductDetail and Symptom each get their own key. The print block repeats their Thai
            // labels under PrintReport9x11ProductDetail and PrintReport9x11Symptom as separate
            // entries with their own font, so changing one caption leaves the printed label as it
            // is.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "ProductDetail", "Product Detail (ข้อมูลสินค้าที่รับซ่อม)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "Symptom", "Symptom (อาการที่แจ้งซ่อม)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // DateStart, DateFinishEstimate, DateFinish and DateReturn each have their own column
            // key. Only the caption text and font are recorded here; nothing in this method sets
            // how the dates are formatted.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "DateFinishEstimate", "Date Finish Estimate (วันที่ซ่อมเสร็จโดยประมาณ)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "FixDetail", "Fix Detail (ข้อมูลการซ่อม)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // The key CostRepair is captioned "Estimate Cost", while SellTotalPrice further down
            // is captioned "Real Cost". Key and caption are independent strings, so a caption can
            // be reworded without touching the key that identifies the entry.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "CostRepair", "Estimate Cost (ค่าซ่อมโดยประมาณ)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "DateFinish", "Date Finish (วันที่ซ่อมเสร็จ)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "DateReturn", "Date Return (วันที่ส่งคืนลูกค้า)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "Comment", "Comment (หมายเหตุ)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // OfficerName has a bilingual caption. The print block stores the Thai label again
            // under PrintReport9x11OfficerName.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "OfficerName", "Officer Name (พนักงานที่รับผิดชอบการซ่อม)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // COName, CTime, UOName and UTime are captioned Create Officer, Create Time, Update
            // Officer and Update Time. They are English only, and their short keys are stored as
            // written.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "COName", "Create Officer", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "CTime", "Create Time", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "UOName", "Update Officer", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "UTime", "Update Time", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // SellID, SellBillNumber, SellTotalPrice and SellPaid are the sale-related column
            // captions. SellPaid's Thai-only text is the same string as the print entry
            // PrintReport9x11PayStatus. The two are written by separate calls with different
            // object types and keys, so editing one leaves the other unchanged.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "SellID", "Sell ID", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "SellBillNumber", "Sell Invoice", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "SellTotalPrice", "Real Cost (ค่าซ่อม รวมอะไหล่)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "SellPaid", "การชำระเงิน", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // GroupName, BrandName and Model follow the same bilingual pattern as the earlier
            // columns, with the Thai label in parentheses after the English one.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "GroupName", "Group (กลุ่ม/ประเภท)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "BrandName", "Brand (ยี่ห้อ)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "Model", "Model (รุ่น)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            
            
            // SN and Accessory are the last column captions. A new grid column gets a default
            // caption here only if it has its own call in this block with the "dtG01.Columns"
            // object type.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "SN", "Serial Number", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtG01.Columns",
                                                 "Accessory", "Accessory (อุปกรณ์ที่นำมา)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // From here the object type is myClass.m_strLangObjectTypeText, for named texts such
            // as the status filter choices and summary labels. The font arguments and the "Font
            // has no effect" note are the same as for the columns.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
                                                 "tAllJobStatus", "ดูทุกสถานะการส่งซ่อม (All Status)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // tJobStatus0, tJobStatus1 and tJobStatus2 are numbered 0 to 2. Going by their English
            // parts, the captions run in job order: during the repair, repair finished and waiting
            // for return, then returned to the customer with the job closed. The print block has
            // the same three stages, Thai only, under PrintReport9x11JobStatus0 to
            // PrintReport9x11JobStatus2.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
                                                 "tJobStatus0", "รับซ่อมจากลูกค้าแต่ยังซ่อมไม่เสร็จ (During the repair)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
                                                 "tJobStatus1", "ซ่อมเสร็จแล้วแต่ยังไม่ได้คืนลูกค้า (Repair Finish - Wait for Return)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
                                                 "tJobStatus2", "ส่งคืนให้ลูกค้าแล้ว (Return to Customer - Job Close)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // tAllStatus is a different key from tAllJobStatus above, and both are written.
            // tAllStatus sits with tStatusNormal and tStatusCancel in this group, while
            // tAllJobStatus sits with the numbered job-status texts.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
                                                 "tAllStatus", "- ไม่ระบุสถานะ -", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
                                                 "tStatusNormal", "ดูเฉพาะที่ใช้อยู่", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
                                                 "tStatusCancel", "ดูเฉพาะที่ยกเลิก", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // tAllBranch is the one branch-related named text. It is Thai only, like the rest of
            // this group from tAllStatus down.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
                                                 "tAllBranch", "ไม่ระบุสาขา", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // tSumEstimateCost and tSumRealCost are two separate summary labels, keyed apart so
            // each can be reworded on its own.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
                                                 "tSumEstimateCost", "รวมค่าซ่อมโดยประมาณ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
                                                 "tSumRealCost", "รวมค่าซ่อมจริง", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // tUnPaidStatus, tPaidStatus and tNotOpenBill hold the payment-state texts for the
            // screen. The print block has its own entries, PrintReport9x11RemainPay,
            // PrintReport9x11Paid and PrintReport9x11NoSellBill. The last two use the same strings
            // as tPaidStatus and tNotOpenBill, and RemainPay is worded slightly differently from
            // tUnPaidStatus. Because the screen and print versions are separate rows, changing one
            // does not change the other.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
                                                 "tUnPaidStatus", "ค้างชำระ - ยังชำระเงินไม่ครบ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
                                                 "tPaidStatus", "ชำระเงินแล้ว", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
                                                 "tNotOpenBill", "ยังไม่ได้เปิดบิลขาย", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // tList, tNotUse and tCancel are short single-word texts. They are the last entries
            // under the Text object type.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
                                                 "tList", "รายการ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
                                                 "tNotUse", "ไม่ใช้แล้ว", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
                                                 "tCancel", "ยกเลิก", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // Message texts use myClass.m_strLangObjectTypeMessage. Each key is a button-click
            // prefix plus Error, Question or Success and a number, for example
            // btDeleteClickError1. Texts may contain \n escapes, so one stored string spans
            // several lines when shown. The font arguments still come from the form, as for the
            // other on-screen entries.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btDeleteClickError1", "กรุณาเลือกรายการที่ต้องการยกเลิก ก่อนกดปุ่ม Cancel Job!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btDeleteClickError2", "ไม่สามารถยกเลิกรายการ ของสาขาอื่นได้ !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // This is the first of the texts about records made Offline. btEditClickError5,
            // btFixFinish_ClickError2, btReturnToCustomer_ClickError2, btCreateSell_ClickError4,
            // btEditSell_ClickError4 and btDeleteSell_ClickError4 each keep their own Offline
            // text. Changing the wording for one action therefore leaves the others unchanged.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btDeleteClickError3", "ไม่สามารถยกเลิกรายการที่ทำจาก Offline ได้\nรายการที่ทำจาก Offline ต้องยกเลิกจาก Offline เท่านั้น!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // The delete confirmation is stored as two separate keys, Question1 and Question2,
            // rather than as one string. A translation has to supply both entries.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btDeleteClickQuestion1", "คุณต้องการ ยกเลิกงานรับซ่อม", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btDeleteClickQuestion2", "ใช่หรือไม่", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // Error4 is split into three numbered keys, btDeleteClickError4_1, _2 and _3. Each is
            // its own entry, so every part needs a value.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btDeleteClickError4_1", "ไม่สามารถยกเลิกรายการได้", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btDeleteClickError4_2", "เนื่องจากมีการเปิดใบขายที่มาจากงานรับซ่อมนี้ คือ ใบขาย", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");//sell bill
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btDeleteClickError4_3", "คุณต้องทำการยกเลิกใบขายก่อน ถึงจะยกเลิกงานซ่อมได้ !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // Error5, Error6 and Error7 finish the delete errors, followed by Success1. Error7
            // uses the same string as btEditClickError4 and btCreateSell_ClickError7.
            // btFixFinish_ClickError6 and btReturnToCustomer_ClickError6 add a space before the
            // final "!", so these are five separate rows that only look alike.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btDeleteClickError5", "ไม่สามารถยกเลิกรายการได้ เนื่องจาก\nรายการที่เลือก มีสถานะ ส่งคืนให้ลูกค้าแล้ว (ปิด Job) !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btDeleteClickError6", "รายการที่เลือก ได้ถูกยกเลิกไปแล้ว โปรแกรมไม่สามารถยกเลิกซ้ำได้!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btDeleteClickError7", "ไม่พบข้อมูล นี้ในระบบ โปรแกรมไม่สามารถทำรายการต่อได้!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btDeleteClickSuccess1", "โปรแกรมได้ทำการยกเลิก งานรับซ่อมเสร็จเรียบร้อยแล้ว", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");


            // The edit messages use their own numbering, which differs from the delete set. Here
            // the record-not-found text is Error4 and the Offline text is Error5, while for delete
            // they are Error7 and Error3. The same number therefore cannot be assumed to mean the
            // same case across actions.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btEditClickError1", "กรุณาเลือกรายการที่ต้องการแก้ไข ก่อนกดปุ่ม Edit Job", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btEditClickError2", "ไม่สามารถแก้ไขรายการ ของสาขาอื่นได้ !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btEditClickError3", "ไม่สามารถแก้ไขรายการได้ เนื่่องจาก\nรายการที่เลือก ได้ถูกยกเลิกไปแล้ว !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btEditClickError4", "ไม่พบข้อมูล นี้ในระบบ โปรแกรมไม่สามารถทำรายการต่อได้!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // btEditClickError5 contains two \n escapes, so it shows as three lines. It is the
            // longest of the Offline texts, with one more line than btDeleteClickError3.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btEditClickError5", "ไม่สามารถแก้ไขรายการที่ทำจาก Offline ได้\nรายการที่ทำจาก Offline ต้องแก้ไขจาก Offline เท่านั้น!\nยกเว้นจะปิด Job ใน OffLine ก่อน ถึงจะสามารถแก้ไขใน OnLine ได้.", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btEditClickError6", "รายการที่เลือก มีสถานะ ส่งคืนให้ลูกค้าแล้ว (ปิด Job)\nจะสามารถแก้ไขได้แค่ Comment กับจัดการเกี่ยวกับการขายเท่านั้น.", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // The FixFinish messages run Error1 to Error6. Error1 names the Fix Finish button
            // inside the text. Error3 uses the same string as btEditClickError2 and
            // btReturnToCustomer_ClickError3, each stored under its own key.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btFixFinish_ClickError1", "กรุณาเลือกรายการที่ต้องการ ก่อนกดปุ่ม Fix Finish", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btFixFinish_ClickError2", "ไม่สามารถแก้ไขรายการที่ทำจาก Offline ที่ได้\nรายการที่ทำจาก Offline ต้องแก้ไขจาก Offline เท่านั้น!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btFixFinish_ClickError3", "ไม่สามารถแก้ไขรายการ ของสาขาอื่นได้ !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btFixFinish_ClickError4", "ไม่สามารถแก้ไขรายการได้ เนื่องจาก\nรายการที่เลือก มีสถานะ ส่งคืนให้ลูกค้าแล้ว (ปิด Job) !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // btFixFinish_ClickError5 uses the same string as btEditClickError3 and
            // btReturnToCustomer_ClickError5. All three are written separately, so a translation
            // has to be entered once per key.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btFixFinish_ClickError5", "ไม่สามารถแก้ไขรายการได้ เนื่่องจาก\nรายการที่เลือก ได้ถูกยกเลิกไปแล้ว !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btFixFinish_ClickError6", "ไม่พบข้อมูล นี้ในระบบ โปรแกรมไม่สามารถทำรายการต่อได้ !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");


            // The ReturnToCustomer messages follow the same six-key layout as FixFinish. Error1
            // names the Return to Customer button. Error3 to Error6 carry the same strings as
            // btFixFinish_ClickError3 to btFixFinish_ClickError6. Error2 is worded slightly
            // differently from btFixFinish_ClickError2.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btReturnToCustomer_ClickError1", "กรุณาเลือกรายการที่ต้องการ ก่อนกดปุ่ม Return to Customer", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btReturnToCustomer_ClickError2", "ไม่สามารถแก้ไขรายการที่ทำจาก Offline ได้\nรายการที่ทำจาก Offline ต้องแก้ไขจาก Offline เท่านั้น !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btReturnToCustomer_ClickError3", "ไม่สามารถแก้ไขรายการ ของสาขาอื่นได้ !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btReturnToCustomer_ClickError4", "ไม่สามารถแก้ไขรายการได้ เนื่องจาก\nรายการที่เลือก มีสถานะ ส่งคืนให้ลูกค้าแล้ว (ปิด Job) !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btReturnToCustomer_ClickError5", "ไม่สามารถแก้ไขรายการได้ เนื่่องจาก\nรายการที่เลือก ได้ถูกยกเลิกไปแล้ว !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btReturnToCustomer_ClickError6", "ไม่พบข้อมูล นี้ในระบบ โปรแกรมไม่สามารถทำรายการต่อได้ !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // The single Print-button message uses one \n to split its text into two lines.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btPrint_ClickError1", "กรุณาเลือกรายการที่ต้องการ พิมพ์ใบรับซ่อมให้ลูกค้า\nเพียง 1 รายการ ก่อนกดปุ่ม Print(พิมพ์ใบรับซ่อมให้ลูกค้า)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            
            // The ViewSell messages are numbered Error1 to Error3. The text naming the View Sell
            // button is Error3 here, not Error1 as in most other groups.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btViewSell_ClickError1", "ไม่สามารถดูรายการขายได้\nเนื่องจากยังไม่ได้เปิดใบขาย !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btViewSell_ClickError2", "ไม่สามารถดูรายการขายได้\nเนื่องจากรายการขายได้ถูกยกเลิกไปแล้ว !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btViewSell_ClickError3", "กรุณาเลือกรายการที่ต้องการดูใบขาย\nก่อนกดปุม View Sell (ดูรายการขาย)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
           
            // The CreateSell messages run Error1 to Error7 with no question entry. Error1 names
            // the Create Sell button. Error7 is the record-not-found text shared, as a string,
            // with the delete and edit groups.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btCreateSell_ClickError1", "กรุณาเลือกรายการที่ต้องการเปิดใบขาย\nก่อนกดปุม Create Sell (เปิดใบขาย)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btCreateSell_ClickError2", "ไม่สามารถเปิดบิลขาย แทนสาขาอื่นได้", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btCreateSell_ClickError3", "งานรับซ่อมนี้ ได้เคยเปิดใบขายไปแล้ว\nไม่สามารถเปิดซ้ำได้ ! (นอกจากจะยกเลิกใบขายเดิมก่อน)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btCreateSell_ClickError4", "ไม่สามารถเปิดใบขายจากรายการที่ทำจาก Offline ที่ยังไม่ปิด Job ได้\nถ้าหากต้องการเปิดใบขายตอนนี้ ต้องเปิดใบขายจาก Offline เท่านั้น!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btCreateSell_ClickError5", "ไม่สามารถเปิดใบขายได้ เนื่องจากยังไม่ได้ทำการเปิดกะ\nกรุณาเปิดกะ ก่อนเปิดใบขาย !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // Error6 and Error7 are separated from Error1 to Error5 only by a blank line. They use
            // the same object type and arguments as the rest of the CreateSell group.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btCreateSell_ClickError6", "ไม่สามารถเปิดใบขายได้ เนื่่องจาก\nรายการที่เลือก ได้ถูกยกเลิกไปแล้ว !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btCreateSell_ClickError7", "ไม่พบข้อมูล นี้ในระบบ โปรแกรมไม่สามารถทำรายการต่อได้!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // The EditSell messages are Error1 to Error5, then Question1, then Error6. Error1
            // names the Edit Sell button.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btEditSell_ClickError1", "กรุณาเลือกรายการที่ต้องการแก้ไขใบขาย\nก่อนกดปุม Edit Sell (แก้ไขใบขาย)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btEditSell_ClickError2", "ไม่สามารถแก้ไขใบขาย ของสาขาอื่นได้", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btEditSell_ClickError3", "ไม่สามารถแก้ไขรายการขายได้\nเนื่องจากยังไม่ได้เปิดใบขาย!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btEditSell_ClickError4", "ไม่สามารถแก้ไขใบขายจากรายการที่ทำจาก Offline ที่ยังไม่ปิด Job ได้\nถ้าหากต้องการแก้ไขใบขายตอนนี้ ต้องแก้ไขใบขายจาก Offline เท่านั้น!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btEditSell_ClickError5", "ไม่สามารถแก้ไขใบขายได้ เนื่องจากยังไม่ได้ทำการเปิดกะ !\nกรุณาเปิดกะ ก่อนแก้ไขใบขาย", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // btEditSell_ClickQuestion1 is one entry holding a multi-line text, with a blank line
            // made by \n\n. The delete confirmation, by contrast, is split across two keys.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btEditSell_ClickQuestion1", "คุณต้องการแก้ไขรายการขาย ของงานซ่อมนี้ใช่หรือไม่?\n\n(*** การแก้ไขบิลต้องทำการแก้ไขจนเสร็จ หากทำการยกเลิกรายการระหว่างการแก้ไข หรือเกิดไฟดับ\nจะทำให้รายการขาย ของบิลที่ต้องการแก้ไขหายไปด้วย ***) ต้องการแก้ไขรายการขายใช่หรือไม่?", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btEditSell_ClickError6", "ไม่สามารถแก้ไขรายการขายได้\nเนื่องจากรายการขายได้ถูกยกเลิกไปแล้ว!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
           
            // The DeleteSell messages follow the EditSell layout (Error1 to Error5, Question1,
            // Error6) and add Success1. Error1 names the Cancel Sell button.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btDeleteSell_ClickError1", "กรุณาเลือกรายการที่ต้องการยกเลิกใบขาย\nก่อนกดปุม Cancel Sell (ยกเลิกใบขาย)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btDeleteSell_ClickError2", "ไม่สามารถยกเลิกใบขาย ของสาขาอื่นได้", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btDeleteSell_ClickError3", "ไม่สามารถยกเลิกรายการขายได้\nเนื่องจากยังไม่ได้เปิดใบขาย!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btDeleteSell_ClickError4", "ไม่สามารถยกเลิกใบขายจากรายการที่ทำจาก Offline ที่ยังไม่ปิด Job ได้\nถ้าหากต้องการยกเลิกใบขายตอนนี้ ต้องยกเลิกใบขายจาก Offline เท่านั้น!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btDeleteSell_ClickError5", "ไม่สามารถยกเลิกใบขายได้ เนื่องจากยังไม่ได้ทำการเปิดกะ !\nกรุณาเปิดกะ ก่อนยกเลิกใบขาย", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // btDeleteSell_ClickQuestion1 is a single entry, unlike the two-part
            // btDeleteClickQuestion1 and btDeleteClickQuestion2 used for cancelling a job.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btDeleteSell_ClickQuestion1", "คุณต้องการยกเลิกรายการขาย ของงานซ่อมนี้ใช่หรือไม่?", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btDeleteSell_ClickError6", "ไม่สามารถยกเลิกรายการขายได้\nเนื่องจากรายการขายได้ถูกยกเลิกไปแล้ว!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // btDeleteSell_ClickSuccess1 is the last DeleteSell entry. Apart from
            // btDeleteClickSuccess1, it is the only other Success key in this method.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btDeleteSell_ClickSuccess1", "โปรแกรมได้ทำการยกเลิกใบขายเรียบร้อยแล้ว", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // The ReceiveSell messages run Error1 to Error5 with no question or success entry.
            // Error1 names the Receive Money button.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btReceiveSell_ClickError1", "กรุณาเลือกรายการที่ต้องการเก็บเงิน\nก่อนกดปุม Receive Money (เก็บเงิน)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btReceiveSell_ClickError2", "ไม่สามารถเก็บเงิน แทนสาขาอื่นได้", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btReceiveSell_ClickError3", "ไม่สามารถเก็บเงินจากรายการขายได้\nเนื่องจากยังไม่ได้เปิดใบขาย!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // btReceiveSell_ClickError4 has two \n escapes and shows on three lines.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btReceiveSell_ClickError4", "ไม่สามารถเก็บเงินจากรายการขายได้\nเนื่องจากยังไม่ได้ทำการเปิดกะ !\nกรุณาเปิดกะ ก่อนเก็บเงินจากรายการขาย", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btReceiveSell_ClickError5", "ไม่สามารถเก็บเงินจากรายการขายได้\nเนื่องจากรายการขายได้ถูกยกเลิกไปแล้ว!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // btPrintReport_ClickError1 is the last message entry and the only one for the Print
            // Report button. It also contains a \n.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                                                 "btPrintReport_ClickError1", "กรุณาค้นหารายการที่ต้องการจะ พิมพ์รายงานรับซ่อม\nก่อนกดปุ่ม Print Report (พิมพ์รายงานรับซ่อม)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // Print Text
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypePrintText,
                                                 "PrintReport9x11Page", "หน้า", "AngsanaUPC", 12, 1, 0, "");
            // Print labels use m_strLangObjectTypePrintText. Instead of the form's Font, they pass
            // the fixed font name AngsanaUPC, an explicit size and an empty note.
            // PrintReport9x11PageTitle is size 30 and passes 3 in the seventh argument, where
            // every on-screen entry passes 1. The entry just above, PrintReport9x11Page, is size
            // 12.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypePrintText,
                                                 "PrintReport9x11PageTitle", "รายงานการรับซ่อม", "AngsanaUPC", 30, 3, 0, "");
            // PrintReport9x11FromDate and PrintReport9x11To are both size 18. These are the only
            // print entries at that size; the others are 12, except PageTitle at 30 and Total at
            // 13.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypePrintText,
                                                 "PrintReport9x11FromDate", "ตั้งแต่วันที่", "AngsanaUPC", 18, 1, 0, "");
            // PrintReport9x11To is the only print entry with a non-empty note. All the other print
            // calls pass "".
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypePrintText,
                                                 "PrintReport9x11To", "ถึง", "AngsanaUPC", 18, 1, 0, "Font has no effect (Use PrintReport9x11To Font)");
            // From PrintReport9x11PrintDate onward, the labels all use AngsanaUPC at size 12 with
            // 1 and 0, until PrintReport9x11Total.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypePrintText,
                                                 "PrintReport9x11PrintDate", "วันที่สั่งพิพม์", "AngsanaUPC", 12, 1, 0, "");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypePrintText,
                                                 "PrintReport9x11JobDate", "วันที่รับซ่อม(เวลา)", "AngsanaUPC", 12, 1, 0, "");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypePrintText,
                                                 "PrintReport9x11Branch", "สาขา", "AngsanaUPC", 12, 1, 0, "");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypePrintText,
                                                 "PrintReport9x11DocNumber", "เลขที่เอกสาร", "AngsanaUPC", 12, 1, 0, "");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypePrintText,
                                                 "PrintReport9x11JobStatus", "สถานะการรับซ่อม", "AngsanaUPC", 12, 1, 0, "");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypePrintText,
                                                 "PrintReport9x11PayStatus", "การชำระเงิน", "AngsanaUPC", 12, 1, 0, "");
            // PrintReport9x11Cost is a print label in its own right. It is not tied to the
            // CostRepair or SellTotalPrice column captions, and its text is written here
            // independently.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypePrintText,
                                                 "PrintReport9x11Cost", "ค่าซ่อมรวมอะไหล่", "AngsanaUPC", 12, 1, 0, "");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypePrintText,
                                                 "PrintReport9x11CustomerName", "ชื่อลูกค้า", "AngsanaUPC", 12, 1, 0, "");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypePrintText,
                                                 "PrintReport9x11ProductDetail", "ข้อมูลสินค้าที่รับซ่อม", "AngsanaUPC", 12, 1, 0, "");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypePrintText,
                                                 "PrintReport9x11Symptom", "อาการที่แจ้งซ่อม", "AngsanaUPC", 12, 1, 0, "");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypePrintText,
                                                 "PrintReport9x11OfficerName", "พนักงานรับผิดชอบการซ่อม", "AngsanaUPC", 12, 1, 0, "");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypePrintText,
                                                 "PrintReport9x11RemainPay", "ค้างชำระ/ยังชำระไม่ครบ", "AngsanaUPC", 12, 1, 0, "");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypePrintText,
                                                 "PrintReport9x11Paid", "ชำระเงินแล้ว", "AngsanaUPC", 12, 1, 0, "");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypePrintText,
                                                 "PrintReport9x11NoSellBill", "ยังไม่ได้เปิดบิลขาย", "AngsanaUPC", 12, 1, 0, "");
            // PrintReport9x11JobStatus0, 1 and 2 hold the Thai-only printed versions of the three
            // job stages. They are kept apart from tJobStatus0 to tJobStatus2 so the printed and
            // on-screen wording can differ.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypePrintText,
                                                 "PrintReport9x11JobStatus0", "รับซ่อมจากลูกค้าแต่ยังซ่อมไม่เสร็จ", "AngsanaUPC", 12, 1, 0, "");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypePrintText,
                                                 "PrintReport9x11JobStatus1", "ซ่อมเสร็จแล้วแต่ยังไม่ได้คืนลูกค้า", "AngsanaUPC", 12, 1, 0, "");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypePrintText,
                                                 "PrintReport9x11JobStatus2", "ส่งคืนให้ลูกค้าแล้ว", "AngsanaUPC", 12, 1, 0, "");
            // PrintReport9x11Total is the last entry: size 13, with 3 in the seventh argument like
            // PageTitle. FormLangDataSet.Copy() runs right after this call, so
            // FormLangDefaultDataSet contains every entry written above. Any entry added after the
            // Copy would be in FormLangDataSet but missing from the snapshot.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypePrintText,
                                                 "PrintReport9x11Total", "TOTAL", "AngsanaUPC", 13, 3, 0, "");
            // Print Text

            // Finish
            FormLangDefaultDataSet = FormLangDataSet.Copy();
        }
    }
}

/*
 * Builds, applies and edits the customer form's display texts, and sets up the customer grid's
 * formatting, column visibility and two buttons. LoadDefaultFormLang reads the controls' current
 * texts into FormLangDataSet. It then registers default entries for the form title, three grids'
 * column captions, combo box items and message strings, and keeps a copy as
 * FormLangDefaultDataSet. RefreshFormLanguage writes FormLangDataSet back onto the controls, the
 * title, the grid captions and the combo items. EditFormLanguage lets an editor dialog replace
 * FormLangDataSet and then refreshes. Lookups return their text through the shared fields
 * m_strFormLangObjectText and m_fFormLangFont, so each lookup overwrites the previous one's
 * result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace ZenviTra
{
	/// <summary>
	/// Summary description for fCustomer.
	/// </summary>
	public partial class fCustomer : System.Windows.Forms.Form
	{
        #region "Format Language"
        /// <summary>
        /// Fills FormLangDataSet with the form's built-in texts. Every entry is written with the
        /// form's current font name and size, the flags 1 and 0, and the same note string. The keys
        /// written here are the names that RefreshFormLanguage and the caption routines later look
        /// up, so renaming a key on only one side leaves that text unchanged on screen.
        /// </summary>
        public void LoadDefaultFormLang()
        {
            // Control texts are gathered first, skipping controls listed in
            // FormLangExceptControlDataSet, and the explicit entries follow them in the same
            // dataset.
            myClass.LoadLangFromControlsToDataSet(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);
            // Two title entries are stored because RefreshFormLanguage chooses between them by
            // iMode: FormTextNormalMode when iMode is 0, FormTextEditMode otherwise.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextNormalMode", "Customer (ลูกหนี้, ลูกค้า)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextEditMode", "Select Customer ( เลือกลูกค้า )", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            //  dtGCustomer
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "CustomerNumber", "ID", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // Keys in the dtGCustomer.Columns section must equal a grid column's DataMember.
            // ChangeColumnCaptionCustomer matches on DataMember, so a key with no matching column
            // is simply never used.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "CustomerCode", "รหัสลูกค้า", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "Name", "Name (ชื่อลูกค้า)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "RDBranchName", "ชื่อสาขาตามกรมสรรพากร", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "ContactName", "Default Contact Name (ชื่อผู้ติดต่อ)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "Address", "Full Address (ที่อยู่แบบเต็ม)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "Tel", "Tel (เบอร์โทรศัพท์)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "Mobile", "Mobile (เบอร์มือถือ)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "Fax", "FAX", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "TaxCode", "Tax Code (เลขผู้เสียภาษี)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "Birthday", "Birthday (วันเกิด)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "PicName", "ชื่อรูป", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "Credit", "Credit (วัน)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "DiscountP", "ส่วนลด (%)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "LimitCreditMoney", "จำกัดวงเงิน", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "CreditMoney", "วงเงิน เครดิต", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "RemainPay", "ยอดค้างชำระ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "PriceType", "ช่องราคาขาย", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "MemberLevel", "ระดับสมาชิก", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "MemberExpire", "วันหมดอายุสมาชิก", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // The audit columns COName, CTime, UOName and UTime appear again under the
            // shipping-address and contact sections. Each grid section holds its own copy, so
            // changing one caption does not change the others.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "COName", "Create Officer", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "CTime", "Create Time", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "UOName", "Update Officer", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "UTime", "Update Time", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "DeliveryName", "การขนส่ง-ในประเทศ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "CanUsePromotion", "สามารถใช้โปรโมชั่นได้", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "CanCollectPoint", "สามารถสะสมแต้มได้", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "Point", "Point (แต้มที่มี)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "AdvanceCN", "เงินที่ชำระล่วงหน้า", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "StreetAddress", "Street Address (เลขที่ ถนน)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "SubDistrict", "District (ตำบล)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "District", "District (อำเภอ)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "Province", "Provice (จังหวัด)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "Country", "Country (ประเทศ)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "ZipCode", "Zip Code (รหัสไปรษณีย์)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "TermOfPayment", "Term Of Payment (เงื่อนไขการชำระเงิน)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "Incoterms", "Incotrems (เงื่อนไขการขนส่ง)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "ModeOfShipment", "Mode of Shipment (วิธีการขนส่ง-ส่งออก)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "PortOfLoading", "Port of Loading (เมืองท่าต้นทาง)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "PortOfDischarge", "Port of Discharge (เมืองท่าปลายทาง)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "Comment", "Comment (หมายเหตุ)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", "Employee", "เป็นลูกจ้างของบริษัท", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // dtGShippingAddress
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGShippingAddress.Columns", "UseDefault", "ใช้บ่อย", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // Shipping-address captions live in their own dtGShippingAddress.Columns section, so
            // keys such as Name and Mobile can carry texts that differ from the customer grid's
            // entries of the same name.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGShippingAddress.Columns", "Name", "Name (ชื่อผู้รับ)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGShippingAddress.Columns", "ShippingAddress", "ที่อยู่จัดส่ง", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGShippingAddress.Columns", "Mobile", "Mobile (เบอร์มือถือ)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGShippingAddress.Columns", "COName", "Create Officer", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGShippingAddress.Columns", "CTime", "Create Time", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGShippingAddress.Columns", "UOName", "Update Officer", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGShippingAddress.Columns", "UTime", "Update Time", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // dtGCustomerContact
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomerContact.Columns", "Name", "ชื่อผู้ติดต่อ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // Contact-grid captions are grouped under dtGCustomerContact.Columns, alongside the
            // other two grid sections.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomerContact.Columns", "COName", "Create Officer", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomerContact.Columns", "CTime", "Create Time", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomerContact.Columns", "UOName", "Update Officer", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGCustomerContact.Columns", "UTime", "Update Time", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // Text-type entries are not tied to a control. RefreshFormLanguage reads tAllStatus,
            // tStatusNormal and tStatusCancel into the three cbStatus items, and tNolimitSearch,
            // tShowOnly and tFirstList into cbLimitSearch.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllStatus", "- ไม่ระบุสถานะ -", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tStatusNormal", "ดูเฉพาะที่ใช้อยู่", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tStatusCancel", "ดูเฉพาะที่ไม่ได้ใช้แล้ว", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tNolimitSearch", "- ไม่จำกัดการค้นหา -", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tShowOnly", "แสดงเฉพาะ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", "รายการ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tFirstList", "รายการแรก", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tNotUse", "ไม่ใช้แล้ว", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tNotMember", "ไม่ได้เป็นสมาชิก", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");



            // Message-type entries hold the dialog texts for the form's buttons, keyed mostly by
            // handler name plus a suffix.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditCustomerError1", "กรุณาเลือกรายการที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDelete_ClickQuestion1", "คุณต้องการยกเลิกรายการที่ได้เลือกไว้ ใช่หรือไม่?", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDelete_ClickError1_1", "ไม่สามารถยกเลิกรายการลูกค้าชื่อ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDelete_ClickError1_2", "เป็นลูกค้าที่ใม่ใช้แล้ว!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDelete_ClickError2_1", "ไม่สามารถลบรายการ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDelete_ClickError2_2", "เพราะเป็นรายการที่โปรแกรมสร้างขึ้นมา!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDelete_ClickError3", "กรุณาเลือกรายการที่ต้องการลบ ก่อนกดปุ่ม Cancel", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDelete_ClickSuccess1", "โปรแกรมได้ทำการ ยกเลิกข้อมูลเสร็จเรียบร้อยแล้ว.", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // The embedded \n makes the message show on two lines when it is displayed.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btManageAdvanceCN_ClickError1", "กรุณาเลือกรายการที่ต้องการ ดูรายการความเคลื่อนไหว\nหรือปรับปรุง จำนวนเงินที่ลูกค้าชำระไว้ล่วงหน้า ก่อนกดปุ่ม Manage Advance CN", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btManagePointClickError1", "กรุณาเลือกรายการที่ต้องการ ดูรายการความเคลื่อนไหว\nหรือปรับปรุง แต้ม ของลูกค้า ก่อนกดปุ่ม Manage Point !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddShippingAddress_ClickError1", "กรุณาเลือกรายการลูกค้าที่ต้องการเพิ่มที่อยู่จัดส่ง\nเพียง 1 รายการ ก่อนกดปุ่ม เพิ่มที่อยู่จัดส่ง ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditShippingAddressClickError1", "กรุณาเลือกรายการ ที่อยู่จัดส่ง ที่ต้องการแก้ไข\nเพียง 1 รายการ ก่อนกดปุ่ม แก้ไขที่อยู่จัดส่ง ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteShippingAddress_ClickQuestion1", "คุณต้องการยกเลิกรายการที่อยู่จัดส่งที่ได้เลือกไว้ ใช่หรือไม่?", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteShippingAddress_ClickError1", "กรุณาเลือกรายการ ที่อยู่จัดส่ง ที่ต้องการยกเลิก\nเพียง 1 รายการ ก่อนกดปุ่ม ยกเลิกที่อยู่จัดส่ง ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDefault_ClickError1", "กรุณาเลือกรายการ ที่ต้องการตั้งเป็นอยู่จัดส่งที่ใช้บ่อย\nเพียง 1 รายการ ก่อนกดปุ่ม ใช้บ่อย ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError1", "กรุณาเลือกรายการที่ต้องการ ก่อนกดปุ่ม OK", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddContact_ClickError1", "กรุณาเลือกรายการลูกค้าที่ต้องการเพิ่มผู้ติดต่อ\nเพียง 1 รายการ ก่อนกดปุ่ม เพิ่มผู้ติดต่อ ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btEditContact_ClickSuccess1", "แก้ไขรายการเสร็จเรียบร้อยแล้ว", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btEditContact_ClickError1", "กรุณาเลือกรายการผู้ติดต่อที่ต้องการแก้ไข\nเพียง 1 รายการ ก่อนกดปุ่ม แก้ไขผู้ติดต่อ ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteContact_ClickQuestion1", "คุณต้องการยกเลิกรายการผู้ติดต่อที่ได้เลือกไว้ ใช่หรือไม่?", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteContact_ClickError1", "กรุณาเลือกรายการ ผู้ติดต่อ ที่ต้องการยกเลิก\nเพียง 1 รายการ ก่อนกดปุ่ม ยกเลิกผู้ติดต่อ ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");


            // DataSet.Copy duplicates both schema and rows, so later edits to FormLangDataSet
            // leave this default snapshot unchanged. EditFormLanguage hands this snapshot to the
            // editor.
            FormLangDefaultDataSet = FormLangDataSet.Copy();
        }

        /// <summary>
        /// Applies FormLangDataSet to the screen. It can be called again at any time, as
        /// EditFormLanguage does, because every target text is overwritten rather than appended.
        /// </summary>
        public void RefreshFormLanguage()
        {
            // set leanguage
            myClass.LoadLangFromDataSetToControls(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);
            // iMode 0 selects the normal-mode title; any other value selects the edit-mode title.
            if (iMode == 0)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextNormalMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;
            }
            else
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;
            }
            // dtGCustomer
            ChangeColumnCaptionCustomer();
            // Columns are auto-sized after their captions change, so the widths fit the new
            // caption texts. The same order is kept for the other two grids.
            dtGCustomer.AutoSizeColumns();
            // dtGCustomerContact
            ChangeColumnCaptionCustomerContact();
            dtGCustomerContact.AutoSizeColumns();
            // dtGShippingAddress
            ChangeColumnCaptionShippingAddress();
            dtGShippingAddress.AutoSizeColumns();

            // cbLimitSearch
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tNolimitSearch", out m_strFormLangObjectText, out m_fFormLangFont);
            // Assigning Items[0] needs cbLimitSearch to already hold that item. In online mode it
            // also needs items up to index m_lMaxArrayLimitSearch - 1; the ComboBox item setter
            // throws ArgumentOutOfRangeException for an index past the end.
            cbLimitSearch.Items[0] = m_strFormLangObjectText;
            // In offline mode only the first, no-limit item is relabelled, and the other items
            // keep their current text.
            if (myClass.m_bOffLineMode == false)
            {
                // Index 0 is the no-limit entry, so the loop starts at 1. For example, if
                // m_lLimitSearch[1] is 1000, the "#,##0" format gives "1,000", and item 1 becomes
                // tShowOnly + " 1,000 " + tFirstList.
                for (int iCounter = 1; iCounter < myClass.m_lMaxArrayLimitSearch; iCounter++)
                {
                    // Two separate text fields are used because both lookups must survive until
                    // the item string is built. The second lookup writes into
                    // m_strFormLangObjectText2 so it does not overwrite the first.
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tShowOnly", out m_strFormLangObjectText, out m_fFormLangFont);
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tFirstList", out m_strFormLangObjectText2, out m_fFormLangFont);
                    cbLimitSearch.Items[iCounter] = m_strFormLangObjectText + " " + myClass.m_lLimitSearch[iCounter].ToString("#,##0") + " " + m_strFormLangObjectText2;
                }
            }

            // cbStatus
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllStatus", out m_strFormLangObjectText, out m_fFormLangFont);
            // cbStatus is expected to hold at least three items, in this order: index 0 for all
            // statuses, 1 for active only, 2 for cancelled only.
            cbStatus.Items[0] = m_strFormLangObjectText;
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tStatusNormal", out m_strFormLangObjectText, out m_fFormLangFont);
            cbStatus.Items[1] = m_strFormLangObjectText;
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tStatusCancel", out m_strFormLangObjectText, out m_fFormLangFont);
            cbStatus.Items[2] = m_strFormLangObjectText;
        }

        /// <summary>
        /// Opens the language editor with the shared myClass, the default snapshot, the language
        /// file name and the form's Name as the detail label. Only an OK result changes anything;
        /// any other result leaves FormLangDataSet as it was.
        /// </summary>
        private void EditFormLanguage()
        {
            fFormLanguageEditor fFormLanguageEditor1 = new fFormLanguageEditor();
            fFormLanguageEditor1.myClass = myClass;
            fFormLanguageEditor1.FormLangDefaultDataSet = this.FormLangDefaultDataSet;
            fFormLanguageEditor1.m_strFormLangFileName = this.m_strFormLangFileName;
            fFormLanguageEditor1.lbDetail.Text = this.Name;
            if (fFormLanguageEditor1.ShowDialog() == DialogResult.OK)
            {
                // The old dataset object is emptied before the field is repointed, so any other
                // holder of that same object sees it cleared.
                this.FormLangDataSet.Clear();
                // A copy is taken so this form does not share the editor's dataset object after
                // the dialog closes.
                this.FormLangDataSet = fFormLanguageEditor1.FormLangDataSet.Copy();
                // Reapplies the texts so the edited captions, title and combo items appear at
                // once.
                RefreshFormLanguage();
            }
        }
        #endregion

		//dtGCustomer
		//-----------------------------------------------------------------------------------
		private void ChangeGridFormatCustomer()
		{
			// Each column of the Customer table is matched to the grid column with the same name,
			// so the grid is expected to hold a column for every table column. Types other than
			// integer, decimal and DateTime, such as strings and booleans, keep the grid's own
			// formatting.
			foreach (System.Data.DataColumn cCol in CustomerDataSet.Tables["Customer"].Columns)
			{
				System.Type dataType = cCol.DataType;
				// Type.GetType with these full names returns typeof(short), typeof(int) and
				// typeof(long). All three integer widths get the same format.
				if (dataType == System.Type.GetType("System.Int16") || 
					dataType == System.Type.GetType("System.Int32") ||
					dataType == System.Type.GetType("System.Int64"))
				{
					// "N0" adds group separators and no decimals, for example 1234567 shows as
					// "1,234,567" under a culture that uses commas.
					dtGCustomer.RootTable.Columns[cCol.ColumnName].FormatString = "N0";
					dtGCustomer.RootTable.Columns[cCol.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
					else if (dataType == System.Type.GetType("System.Decimal"))
				{
					// Decimal columns take their format string from myClass rather than a fixed
					// pattern, so every decimal column follows the same decimal-place setting.
					dtGCustomer.RootTable.Columns[cCol.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGCustomer.RootTable.Columns[cCol.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (dataType == System.Type.GetType("System.DateTime"))
				{
                    // MemberExpire and Birthday are date-only values and show day, full month name
                    // and year. Every other DateTime column, such as CTime and UTime, also shows
                    // the time as HH:mm:ss in parentheses.
                    if (cCol.ColumnName == "MemberExpire" || cCol.ColumnName == "Birthday")
                    {
                        dtGCustomer.RootTable.Columns[cCol.ColumnName].FormatString = "dd MMMM yyyy";
                    }
                    else
                    {
                        dtGCustomer.RootTable.Columns[cCol.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    }
					// All DateTime columns are centred, while the numeric columns above are
					// aligned to the far side.
					dtGCustomer.RootTable.Columns[cCol.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
			}
		}

		private void SetColumnColorCustomer() 
		{
		}

		/// <summary>
		/// RemainPay and DeliveryID are hidden on every call. The promotion and point columns
		/// follow the feature flags in myClass, and both branches set Visible explicitly, so
		/// calling this again after a flag changes brings the grid back in line.
		/// </summary>
		private void HideGridColumnCustomer()
		{
            dtGCustomer.RootTable.Columns["RemainPay"].Visible = false;
            dtGCustomer.RootTable.Columns["DeliveryID"].Visible = false;
                // CanUsePromotion is shown only when bCanUsePMT is true.
                if (myClass.bCanUsePMT)
                {
                    dtGCustomer.RootTable.Columns["CanUsePromotion"].Visible = true;
                }
                else
                {
                    dtGCustomer.RootTable.Columns["CanUsePromotion"].Visible = false;
                }
                // CanCollectPoint and Point are shown or hidden together, depending on
                // bCanUseCollectPoint.
                if (myClass.bCanUseCollectPoint)
                {
                    dtGCustomer.RootTable.Columns["CanCollectPoint"].Visible = true;
                    dtGCustomer.RootTable.Columns["Point"].Visible = true;
                }
                else
                {
                    dtGCustomer.RootTable.Columns["CanCollectPoint"].Visible = false;
                    dtGCustomer.RootTable.Columns["Point"].Visible = false;
                }

		}

        /// <summary>
        /// Walks the grid columns by index and looks each one up by its DataMember in the
        /// dtGCustomer.Columns section. A column whose lookup returns false keeps its existing
        /// caption, so columns with no entry are left as they are.
        /// </summary>
        private void ChangeColumnCaptionCustomer()
        {
            for (int iCounter = 0; iCounter < dtGCustomer.RootTable.Columns.Count; iCounter++)
            {
                if (myClass.GetObjectFromFormLangDataSet(FormLangDataSet, "dtGCustomer.Columns", dtGCustomer.RootTable.Columns[iCounter].DataMember, out m_strFormLangObjectText, out m_fFormLangFont) == true)
                {
                    dtGCustomer.RootTable.Columns[iCounter].Caption = m_strFormLangObjectText;
                }
            }
        }
		#region " Event "
		/// <summary>
		/// Closes the form with no confirmation and no other cleanup in this handler.
		/// </summary>
		private void btCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion " End Event "


        /// <summary>
        /// Opens the add/edit dialog modally in new-record mode. It passes this form as fParent,
        /// along with the logged-in number and the shared myClass. The dialog's result is not read
        /// in this handler, so anything that changes after the add depends on what the dialog does
        /// with fParent.
        /// </summary>
        private void btAdd_Click(object sender, System.EventArgs e)
        {
            fCustomerAddEdit fCustomerAddEdit1 = new fCustomerAddEdit();
            fCustomerAddEdit1.iMode = 0; // 0 = New
            fCustomerAddEdit1.fParent = this;
            fCustomerAddEdit1.lLoginONumber = lLoginONumber;
            fCustomerAddEdit1.myClass = myClass;
            // ShowDialog blocks until the dialog closes, so the user cannot work in this form
            // while adding.
            fCustomerAddEdit1.ShowDialog();
        }

	}
}

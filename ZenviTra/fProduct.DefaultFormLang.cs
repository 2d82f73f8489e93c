/*
 * Fills the product form's language data set with its built-in default texts, then keeps a copy of
 * the finished set as the default set. LoadDefaultFormLang first hands the form's controls to
 * myClass.LoadLangFromControlsToDataSet together with FormLangDataSet and
 * FormLangExceptControlDataSet. It then passes a long, fixed sequence of entries to
 * myClass.InsertOrUpdateFormLangDataSet. Each entry pairs an object type or group string with a
 * name and a text, covering form captions, column headers of three grids, plain texts, tool tips
 * and message texts. The copy into FormLangDefaultDataSet comes last, so that the default set
 * holds every entry written before it.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using Microsoft.VisualBasic;
using Excel = Microsoft.Office.Interop.Excel;
using System.Collections.Generic;
using Microsoft.Win32;

namespace ZenviTra
{
	public partial class fProduct : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds the default language entries in a fixed order: control texts first, explicit
		/// entries next, the default snapshot last. Every explicit call passes the same trailing
		/// arguments: the form's current font name, its size cast from float to decimal (for
		/// example 8.25f becomes 8.25m), myClass.FCE.kTRUE and myClass.FCE.kFALSE cast to int, and
		/// the note "Font has no effect". The font values are read from this.Font at the moment of
		/// each call. If the method runs after the form's font has changed, every entry gets the
		/// new name and size.
		/// </summary>
		public void LoadDefaultFormLang()
		{
			// Collects texts from the form's own controls into FormLangDataSet before any explicit
			// entry is written, so the explicit entries below are applied on top of what this walk
			// produced. FormLangExceptControlDataSet goes in as the third argument, and this is
			// the only place in the method that uses it. this.Controls holds only the form's
			// direct children; whether nested controls are reached depends on the helper.
			myClass.LoadLangFromControlsToDataSet(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);

			// Two form-level captions are stored under myClass.m_strLangObjectTypeForm. One is
			// named FormTextNormalMode and the other FormTextEditMode, so the form keeps a
			// separate title text for each mode. Both give an English title followed by a Thai one
			// in parentheses, and the pair differs only in wording.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextNormalMode", "Product ( สินค้า )", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// The edit-mode caption reads "Select Product" rather than "Product", which separates
			// the picking use of the form from plain browsing. Apart from its name and text, it
			// carries the same font and flag arguments as the normal-mode caption.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextEditMode", "Select Product ( เลือกสินค้า )", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// Column headers for the product grid are grouped under the literal string
			// "dtGProduct.Columns", not under a myClass type constant. Each name, starting with PN
			// here, is paired with the header text in the next argument. PN is given the short
			// English header "ID", while most other headers in this group are Thai or mixed Thai
			// and English.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "PN", "ID", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "ProductCode", "รหัสสินค้า", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// Barcode appears under three groups in this method, with a different text in each:
			// here, under "dtGUnit.Columns", and under "dtGJoinBarcode.Columns". The group string
			// is therefore part of what tells one entry from another, and the name alone does not.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Barcode", "Barcode หลัก", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Name", "ชื่อสินค้า", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "ProductColorName", "สี", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "ProductSizeName", "ขนาด", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// NumStock has a plain English header, "Stock". Its text, like the others, sits in the
			// third string argument and can change without touching the name key.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "NumStock", "Stock", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// Price1 to Price5 are written here for the product grid and again for the unit grid
			// further down. The texts are identical in both groups, but each group keeps its own
			// entry. Editing one group's text leaves the other unchanged.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Price1", "ราคาขาย 1", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Price2", "ราคาขาย 2", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Price3", "ราคาขาย 3", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Price4", "ราคาขาย 4", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Price5", "ราคาขาย 5", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// MinPrice and StandardCost follow the five sale prices. The same MinPrice name is
			// written again under the unit grid group with the same text.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "MinPrice", "ราคาขายต่ำสุด", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "StandardCost", "ต้นทุนมาตรฐาน", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// LastBuyPriceBV and LastBuyPriceAV form a pair whose texts differ only by "ก่อน Vat"
			// against "รวม Vat". The tool tip written later for cbShowLastBuyPrice also refers to
			// the last buy price.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "LastBuyPriceBV", "ราคาซื้อล่าสุดก่อน Vat", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "LastBuyPriceAV", "ราคาซื้อล่าสุดรวม Vat", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// SUnit is the product grid's only unit column. The larger units, LUnit and MUnit,
			// appear only under the unit grid group.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "SUnit", "หน่วยเล็กที่สุด", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// NumPrice2 to NumPrice5 have no NumPrice1 counterpart in either grid group. Their
			// product-grid texts include the word "ช่อง", while the unit-grid texts for the same
			// names leave it out. As a result, the two grids' headers for these names are not
			// identical.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "NumPrice2", "จำนวนที่ได้ราคาช่อง 2", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "NumPrice3", "จำนวนที่ได้ราคาช่อง 3", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "NumPrice4", "จำนวนที่ได้ราคาช่อง 4", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "NumPrice5", "จำนวนที่ได้ราคาช่อง 5", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// ProductVolumeName gets the English text "Extra Volume" here and under the unit grid
			// group. The tool tip for btProductVolume, written later, belongs to the same feature
			// name.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "ProductVolumeName", "Extra Volume", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "AllowDecimal", "จำนวนสินค้าเป็นทศนิยมได้", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// The three member-discount columns end in "String" and carry "(%)" in their texts.
			// The percent sign is part of the stored header and is not added anywhere in this
			// method.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "MDiscountP1String", "ส่วนลดสมาชิก 1(%)", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "MDiscountP2String", "ส่วนลดสมาชิก 2(%)", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "MDiscountP3String", "ส่วนลดสมาชิก 3(%)", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// Width, Length, Height, Weight and GrossWeight are written one per line in the same
			// order they will be stored. Each carries only a Thai text.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Width", "กว้าง", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Length", "ยาว", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Height", "สูง", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Weight", "น้ำหนัก", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "GrossWeight", "น้ำหนักรวมบรรจุภัณฑ์", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// NumAlert and NumMustHave are the two stock-level thresholds shown as columns. Their
			// texts are Thai only.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "NumAlert", "จำนวนที่เตือนใกล้หมด", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "NumMustHave", "จำนวนที่ต้องการให้มี", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// Category, group, brand and main-supplier names follow. BrandName and MainSupplier
			// mix an English word with Thai, while the other two are Thai only.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "CategoryName", "ประเภทสินค้า", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "GroupName", "กลุ่มสินค้า", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "BrandName", "Brand (ยี่ห้อสินค้า)", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "MainSupplier", "Supplier หลัก", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// VatStatus gets the short English text "VAT". CanCollectPoint, FinishProduct and
			// Point follow, with Point using an English word plus a Thai gloss in parentheses.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "VatStatus", "VAT", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "CanCollectPoint", "สะสมแต้มได้", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "FinishProduct", "สินค้าสำเร็จรูป", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Point", "Point (แต้มที่ได้)", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// Warranty, Location, PrinterID and Comment follow. PrinterID has an English-only
			// text, and Location and Comment pair English with Thai in parentheses.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Warranty", "ระยะเวลารับประกัน", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Location", "Location (ที่เก็บสินค้า)", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "PrinterID", "Printer ID", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "Comment", "Comment (หมายเหตุ)", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// ShowOnWeb and WebDetail close the product-specific columns before the record audit
			// columns.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "ShowOnWeb", "แสดงบน Website", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "WebDetail", "คำอธิบายบน Website", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// The four audit columns (COName, CTime, UOName, UTime) have English-only texts. They
			// are the last entries of the product grid group.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "COName", "Create Officer", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "CTime", "Create Time", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "UOName", "Update Officer", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGProduct.Columns", "UTime", "Update Time", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// Headers for the unit grid start here under the literal group string
			// "dtGUnit.Columns". UseDefault leads, followed by the large and middle unit names.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGUnit.Columns", "UseDefault", "ใช้บ่อย", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGUnit.Columns", "LUnit", "หน่วยใหญ่", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGUnit.Columns", "MUnit", "หน่วยกลาง", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// NumMPerLUnit and NumSPerLUnit are labelled as counts per large unit: middle units
			// per large unit and small units per large unit. Both texts abbreviate "จำนวน" to
			// "จน." to keep the header short.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGUnit.Columns", "NumMPerLUnit", "จน.หน่วยกลาง/หน่วยใหญ่", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGUnit.Columns", "NumSPerLUnit", "จน.หน่วยเล็ก/หน่วยใหญ่", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// The unit grid repeats the five sale price names of the product grid with the same
			// texts. They are kept as separate entries because the group string differs.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGUnit.Columns", "Price1", "ราคาขาย 1", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGUnit.Columns", "Price2", "ราคาขาย 2", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGUnit.Columns", "Price3", "ราคาขาย 3", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGUnit.Columns", "Price4", "ราคาขาย 4", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGUnit.Columns", "Price5", "ราคาขาย 5", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGUnit.Columns", "MinPrice", "ราคาขายต่ำสุด", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// These NumPrice texts omit "ช่อง", unlike the product grid entries with the same
			// names.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGUnit.Columns", "NumPrice2", "จำนวนที่ได้ราคา 2", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGUnit.Columns", "NumPrice3", "จำนวนที่ได้ราคา 3", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGUnit.Columns", "NumPrice4", "จำนวนที่ได้ราคา 4", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGUnit.Columns", "NumPrice5", "จำนวนที่ได้ราคา 5", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGUnit.Columns", "ProductVolumeName", "Extra Volume", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// The unit grid's Barcode text ends in "หน่วย", against "หลัก" in the product grid and
			// "ร่วม" in the join barcode grid.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGUnit.Columns", "Barcode", "Barcode หน่วย", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// The third grid group, "dtGJoinBarcode.Columns", has a single entry, and that entry
			// is its Barcode column.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGJoinBarcode.Columns", "Barcode", "Barcode ร่วม", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// Plain texts are stored under myClass.m_strLangObjectTypeText with names that start
			// with "t". The "tAll…" texts are framed by "- " and " -", and the dashes and spaces
			// are part of each stored text.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllStatus", "- ไม่ระบุสถานะ -", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// tStatusNormal and tStatusCancel sit next to tAllStatus, giving the three status
			// texts in this group.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tStatusNormal", "ดูเฉพาะที่ใช้อยู่", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tStatusCancel", "ดูเฉพาะที่ไม่ได้ใช้แล้ว", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// One "tAll…" text is written for each of category, product group, brand, colour and
			// size. Each uses the same dash framing as tAllStatus.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllCategory", "- ไม่ระบุประเภทสินค้า -", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductGroup", "- ไม่ระบุกลุ่มสินค้า -", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllBrand", "- ไม่ระบุยี่ห้อสินค้า -", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductColor", "- ไม่ระบุสี -", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductSize", "- ไม่ระบุขนาด -", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// tNolimitSearch keeps the dash framing. tShowOnly, tList and tFirstList are bare
			// words with no surrounding spaces.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tNolimitSearch", "- ไม่จำกัดการค้นหา -", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tShowOnly", "แสดงเฉพาะ", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", "รายการ", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tFirstList", "รายการแรก", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// tNotUse is followed by the three time-unit words tDay, tMonth and tYear. Each is
			// stored as a single bare word.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tNotUse", "ไม่ใช้แล้ว", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tDay", "วัน", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMonth", "เดือน", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tYear", "ปี", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// Tool tips are stored under the message type with names of the form "toolTip1." plus
			// a control name. Each "\n" escape becomes a real line break in the stored text, so
			// this tool tip spans two lines.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.tbBarcode", "สามารถระบุส่วนหนึ่งของ Barcode ในการค้นหาได้\nแต่ถ้าหากว่าเป็น Barcode ของหน่วยใหญ่จะต้องระบุให้ครบถึงจะค้นหาได้", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// This tool tip holds two "\n" escapes, so it spans three lines. Its text concerns the
			// last buy price, the same subject as the LastBuyPriceBV and LastBuyPriceAV headers.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.cbShowLastBuyPrice", "แสดงราคาซื้อล่าสุด ของทุกสาขา\nเช็คถูก ก่อนกดปุ่ม Search เพื่อทำการแสดงราคาซื้อล่าสุด\nถ้าหากไม่ใช่ Admin จะต้องมีสิทธิ์ [สามารถดูราคาซื้อสินค้าล่าสุด] ถึงจะสามารถดูราคาซื้อล่าสุดได้", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// The tbMainSupplier tool tip mentions pressing F5 in that field to pick a main
			// supplier.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.tbMainSupplier", "ผู้จำหน่ายหลักที่ต้องการค้นหา\nสามารถกดปุ่ม F5 ในช่องนี้ เพื่อเลือกรายการผู้จำหน่ายหลักของสินค้าได้", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// The btProductVolume tool tip is a single line, with no "\n" escape.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "toolTip1.btProductVolume", "กำหนดประเภทของ จำนวนที่สัมพันธ์กับช่องราคาขาย", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// The cancel-product messages come as a set of three: the confirm question, the
			// success notice and the error for no selection. The success text contains a "\n" and
			// ends with a full stop.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "CancelProductConfirm", "คุณต้องการ ยกเลิกรายการสินค้า ที่ได้เลือกไว้ เป็นสินค้าที่ไม่ใช้แล้ว ใช่หรือไม่ ?", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "CancelProductSuccess", "โปรแกรมได้ทำการ ยกเลิกข้อมูล สินค้า\nเป็นสินค้าที่ไม่ใช้แล้ว เสร็จเรียบร้อยแล้ว.", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "CancelProductError1", "กรุณาเลือกรายการ สินค้า ที่ต้องการ ยกเลิก เป็นสินค้าที่ไม่ใช้แล้ว ก่อนกดปุ่ม Cancel", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// The clone error asks for exactly one selected product before the Clone button is
			// pressed.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "CloneProductError1", "กรุณาเลือกรายการ สินค้า ที่ต้องการ Clone เพียง 1 รายการ ก่อนกดปุ่ม Clone", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// The edit error likewise asks for exactly one selected product before the Edit button
			// is pressed.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditProductError1", "กรุณาเลือกรายการ สินค้า ที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// EditProductQuestion1 is the longest single-product question here, with three "\n"
			// breaks. EditProductUnitQuestion1 further down is written with a near-identical text
			// for units.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditProductQuestion1", "ราคาขายของรายการสินค้าที่เลือก เป็นราคาขายตามกลุ่มราคาที่ตั้งไว้\nหากมีการแก้ไขราคาสินค้า จะเป็นการแก้ไขราคาราคาขายมาตราฐาน เท่านั้น\nไม่เกี่ยวกับราคาที่แสดงอยู่ในหน้าจอตอนนี้\nแต่ถ้าหากต้องการแก้ไขราคาที่แสดงอยู่ในหน้าจอ สามารถแก้ไขในได้ในส่วนของ กลุ่มราคาขายคุณต้องการแก้ไขข้อมูลสินค้าที่ได้เลือกไว้ ใช่หรือไม่?", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// The multi-row edit question and the Excel edit question share their middle lines and
			// differ in the first and last lines.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MultiEditProductQuestion1", "การแก้ไขทีละหลายรายการ หากมีการแก้ไขราคาสินค้า\nจะเป็นการแก้ไขราคาราคาขายมาตราฐาน เท่านั้น\nไม่เกี่ยวกับราคาที่มีการกำหนดไว้ใน กลุ่มราคาขาย\nคุณต้องการแก้ไขข้อมูลสินค้าที่ได้เลือกไว้ ใช่หรือไม่?", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditFromExcelFileQuestion1", "การแก้ไขจากไฟล์ Excel หากมีการแก้ไขราคาสินค้า\nจะเป็นการแก้ไขราคาราคาขายมาตราฐาน เท่านั้น\nไม่เกี่ยวกับราคาที่มีการกำหนดไว้ใน กลุ่มราคาขาย\nคุณต้องการแก้ไขข้อมูลสินค้าที่จากไฟล์ Excel ใช่หรือไม่?", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// The unit-action error texts name their buttons by number. AddUnitError1 names button
			// 1, EditUnitError1 names 2, DeleteUnitError3 names 3 and SetDefaultUnitError1 names
			// 4.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddUnitError1", "กรุณาเลือกรายการสินค้าที่ต้องการเพิ่มหน่วยเพียง 1 รายการ ก่อนกดปุ่ม 1 เพิ่มหน่วย", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// EditProductUnitQuestion1 repeats the wording of EditProductQuestion1 with the
			// subject changed to the unit of the selected product.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditProductUnitQuestion1", "ราคาขายของหน่วยของสินค้าที่เลือก เป็นราคาขายตามกลุ่มราคาที่ตั้งไว้\nหากมีการแก้ไขราคาสินค้า จะเป็นการแก้ไขราคาราคาขายมาตราฐาน เท่านั้น\nไม่เกี่ยวกับราคาที่แสดงอยู่ในหน้าจอตอนนี้\nแต่ถ้าหากต้องการแก้ไขราคาที่แสดงอยู่ในหน้าจอ สามารถแก้ไขในได้ในส่วนของ กลุ่มราคาขายคุณต้องการแก้ไขข้อมูลสินค้าที่ได้เลือกไว้ ใช่หรือไม่?", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// The name DeleteUnitComfirm is used as it stands. Code that reads this entry must use
			// the same spelling.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "DeleteUnitComfirm", "คุณต้องการลบรายการ หน่วยสินค้า ที่ได้เลือกไว้ ใช่หรือไม่?", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// DeleteUnitSuccess and DeleteJoinBarcodeSuccess, written further down, have identical
			// texts under separate names.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "DeleteUnitSuccess", "โปรแกรมได้ทำการ ลบข้อมูลเสร็จเรียบร้อยแล้ว.", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// DeleteUnitError1 ends with a space and DeleteUnitError2 begins with one. The two
			// read as the parts before and after a value, and those spaces are stored as part of
			// the texts.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "DeleteUnitError1", "ไม่สามารถลบรายการ หน่วยสินค้า ที่มีหน่วยใหญ่เป็น ", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "DeleteUnitError2", " ได้ อาจเป็นเพราะหน่วยสินค้านี้ ยังใช้อ้างอิงเป็นหน่วยกลางของหน่วยอื่นอยู่!", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// DeleteUnitError3 and EditUnitError1 each end with a trailing space after the button
			// label, and that space is part of the stored text.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "DeleteUnitError3", "กรุณาเลือกรายการ หน่วยสินค้า ที่ต้องการลบเพียง 1 รายการ ก่อนกดปุ่ม 3 ลบหน่วย ", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "SetDefaultUnitError1", "กรุณาเลือกรายการหน่วยสินค้าที่ต้องการตั้งค่าให้ใช้บ่อยเพียง 1 รายการ ก่อนกดปุ่ม 4 ใช้บ่อย", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditUnitError1", "กรุณาเลือกรายการ หน่วยสินค้า ที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม 2 แก้ไขหน่วย ", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// OKErrorProductID and OKErrorProductName end with "= ", so each stored text carries
			// its own separator and trailing space.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKError1", "กรุณาเลือกรายการ สินค้า ที่ต้องการ ก่อนกดปุ่ม OK !", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductID", "สินค้า ID = ", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductName", "ชื่อ = ", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// The two raw-material errors cover adding a finished product as its own raw material
			// and adding a duplicate raw material.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromProductRawMaterialError1", "ไม่สามารถเพิ่มลงในรายการวัตถุดิบได้\nเพราะไม่สามารถนำสินค้าสำเร็จรูปมาเป็นวัตถุดิบของตัวเองได้ !", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromProductRawMaterialError2", "ไม่สามารถเพิ่มลงในรายการวัตถุดิบได้ เนื่องจากซ้ำกับที่เคยมีอยู่แล้ว !", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// Four decimal messages are kept under separate names: decimals not allowed, a
			// mismatch with an existing item, a decimal set quantity, and a decimal typed
			// quantity. Each begins with "มีสถานะ", which reads as a continuation after a
			// preceding product reference.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorDecimalNotAllow", "มีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม !", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorDecimalMismatch", "มีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\nไม่สามารถเพิ่มรายการได้!", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorDecimalMismatchSet", "มีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนชุดเป็นจำนวนทศนิยม\nจึงไม่สามารถเพิ่มสินค้านี้ลงไปในชุดได้ !", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorDecimalMismatchInput", "มีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนที่ป้อนมาเป็นเลขทศนิยม\nไม่สามารถเพิ่มรายการได้!", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// OKFromBuyProduct1 and OKFromSellProduct1 have the same text, as do the two "…Set1"
			// entries, but each name keeps its own entry. All four end with "-> ".
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromBuyProduct1", "เพิ่มสินค้า -> ", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromBuyProductSet1", "เพิ่มสินค้าลงในสินค้าชุด -> ", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromSellProduct1", "เพิ่มสินค้า -> ", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromSellProductSet1", "เพิ่มสินค้าลงในสินค้าชุด -> ", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// The stock adjustment duplicate message starts mid-sentence, the same way the decimal
			// messages do.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromStockAdjustmentProductError1", "มีอยู่ในรายการที่จะปรับยอดอยู่แล้ว !", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// The package message reports an item that already exists in the package list.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromPMTMPackageAddEditError1", "ไม่สามารถเพิ่มได้เนื่องจาก ซ้ำกับที่เคยมีอยู่ในรายการสินค้าที่ร่วมแพ็กเกจอยู่แล้ว !", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// The two production errors cover an item already in the production list and a
			// finished product with no raw materials set.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromProduceFinishProductError1", "ไม่สามารถเพิ่มลงในรายการที่จะผลิตได้\nเนื่องจากมีอยู่ในรายการที่จะผลิตอยู่แล้ว !", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromProduceFinishProductError2", "ไม่สามารถเพิ่มสินค้าลงในรายการที่จะผลิตได้\nเนื่องจากยังไม่ได้กำหนดวัตถุที่ใช้ในการผลิต !", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// This single-selection error names the OK button, like OKError1 above.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKRequireOnlyPNAndProductNameError1", "กรุณาเลือกรายการที่ต้องการเพียง 1 รายการ ก่อนกดปุ่ม OK", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// The print error is for an empty grid, and its text ends with a full stop.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "PrintProductError1", "ไม่สามารถพิมพ์ได้ เนื่องจากไม่มีรายการสินค้าใน Grid.", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// The edit-price error splits its request across two lines with "\n".
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditPriceClickError1", "กรุณาเลือกรายการสินค้าที่ต้องการแก้ไขราคา\nก่อนกดปุ่ม Edit Price (แก้ราคา)", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// AddJoinBarcodeClickError1 and DeleteJoinBarcodeError1 both end with "ก่อนกดปุ่ม "
			// and a trailing space. Each stored text stops right after the space.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddJoinBarcodeClickError1", "กรุณาเลือกรายการสินค้าที่ต้องการเพิ่มบาร์โค้ดร่วมเพียง 1 รายการ\nก่อนกดปุ่ม ", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "DeleteJoinBarcodeConfirm", "คุณต้องการลบรายการ บาร์โค้ดร่วม ที่ได้เลือกไว้ ใช่หรือไม่?", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "DeleteJoinBarcodeSuccess", "โปรแกรมได้ทำการ ลบข้อมูลเสร็จเรียบร้อยแล้ว.", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "DeleteJoinBarcodeError1", "กรุณาเลือกรายการ บาร์โค้ดร่วม ที่ต้องการลบเพียง 1 รายการ\nก่อนกดปุ่ม ", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// The inventory count error texts ending in "= " (Error1, Error2, Error4) are labels
			// for values. Error3 and Error5 state the conditions that go with them.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "PreOKFromInventoryCountError1", "กรุณาเลือกรายการที่ต้องการตรวจนับสินค้าเพียง 1 รายการ ก่อนกดปุ่ม OK", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromInventoryCountError1", "จำนวนได้เคยนับไปแล้ว = ", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromInventoryCountError2", "จำนวนจะยกเลิกการนับในครั้งนี้ = ", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// Error3 says the amount already counted must be greater than the amount to cancel.
			// For example, with 5 counted and 5 to cancel, 5 is not greater than 5.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromInventoryCountError3", "ไม่สามารถทำรายการนี้ได้ เนื่องจากจำนวนที่เคยนับไปแล้วต้องมากกว่าจำนวนที่จะยกเลิกการนับในครั้งนี้ !", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromInventoryCountError4", "จำนวน Serial ที่เคยนับไปแล้ว = ", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// Error5 says the amount counted minus the amount to cancel must not be less than the
			// serials already counted. For example, with 10 counted, 3 to cancel and 8 serials, 10
			// − 3 = 7 is below 8.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromInventoryCountError5", "ไม่สามารถทำรายการนี้ได้ เนื่องจาก\nจำนวนที่เคยนับไปแล้ว หักจำนวนที่จะยกเลิก ต้องไม่น้อยกว่าจำนวน Serial ที่เคยนับไปแล้ว !", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			// OKFromInventoryCount1 to OKFromInventoryCount6 are short labels. Entries 2 to 6 end
			// with ": ", and the colon and space are part of each stored label.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromInventoryCount1", "Input By Select From Product List", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromInventoryCount2", "Product ID : ", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromInventoryCount3", "รหัสสินค้า : ", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromInventoryCount4", "ชื่อสินค้า : ", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromInventoryCount5", "Num Input : ", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromInventoryCount6", "Total Counting : ", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// This is the last explicit entry: the error for the raw-material button when not
			// exactly one product is selected.
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btRawMaterialClickError1", "กรุณาเลือกรายการ สินค้า ที่ต้องการ กำหนดวัตถุดิบที่ใช้ในการผลิต เพียง 1 รายการ ก่อนกดปุ่ม Edit", this.Font.Name, (decimal)this.Font.Size, (int)myClass.FCE.kTRUE, (int)myClass.FCE.kFALSE, "Font has no effect");

			// DataSet.Copy duplicates both structure and rows, so FormLangDefaultDataSet becomes a
			// separate snapshot of FormLangDataSet as it stands here. Later changes to
			// FormLangDataSet do not reach it. Any entry added after this line would be missing
			// from the snapshot.
			FormLangDefaultDataSet = FormLangDataSet.Copy();

		}
	}
}

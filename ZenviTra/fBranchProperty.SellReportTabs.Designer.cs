using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ZenviTra
{
	/// <summary>
	/// Summary description for fBranchProperty.
	/// </summary>
	public partial class fBranchProperty : System.Windows.Forms.Form
	{
		/// <summary>
		/// Lays out the sell, report, billing-note and repair tabs; item order fixes each
		/// SelectedIndex.
		/// </summary>
		private void InitializeComponentPart4(){
			
			//
			// label12
			//
			this.label12.Size = new System.Drawing.Size(323, 23);
			this.label12.TabIndex = 20;
			this.label12.Text = "&D. พิมพ์ยอดค้างชำระในการพิมพ์ใบขายแบบย่อ";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellPrintBorder
			// 
			this.cbSellPrintBorder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellPrintBorder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellPrintBorder.ForeColor = System.Drawing.Color.Brown;
			this.cbSellPrintBorder.Items.AddRange(new object[] {
																   "ไม่พิมพ์",
																   "พิมพ์"});
			this.cbSellPrintBorder.Location = new System.Drawing.Point(336, 358);
			this.cbSellPrintBorder.Name = "cbSellPrintBorder";
			this.cbSellPrintBorder.Size = new System.Drawing.Size(637, 24);
			this.cbSellPrintBorder.TabIndex = 23;
			// 
			// label51
			// 
			this.label51.BackColor = System.Drawing.Color.Transparent;
			this.label51.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label51.Location = new System.Drawing.Point(7, 358);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(323, 24);
			this.label51.TabIndex = 22;
			this.label51.Text = "&E. พิมพ์เส้นขอบตารางในใบขาย";
			this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellPrintDate
			// 
			this.cbSellPrintDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellPrintDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellPrintDate.ForeColor = System.Drawing.Color.Brown;
			this.cbSellPrintDate.Items.AddRange(new object[] {
																 "ไม่พิมพ์ วันที่ในใบขาย",
																 "พิมพ์ วันที่ในใบขาย"});
			this.cbSellPrintDate.Location = new System.Drawing.Point(336, 251);
			this.cbSellPrintDate.Name = "cbSellPrintDate";
			this.cbSellPrintDate.Size = new System.Drawing.Size(637, 24);
			this.cbSellPrintDate.TabIndex = 15;
			// 
			// label76
			// 
			this.label76.BackColor = System.Drawing.Color.Transparent;
			this.label76.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label76.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label76.Location = new System.Drawing.Point(8, 251);
			this.label76.Name = "label76";
			this.label76.Size = new System.Drawing.Size(322, 24);
			this.label76.TabIndex = 14;
			this.label76.Text = "&0. พิมพ์วันที่ในใบขาย";
			this.label76.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tpSell4
			// 
			this.tpSell4.Controls.Add(this.cbSellPrintPriceBV);
			this.tpSell4.Controls.Add(this.label152);
			this.tpSell4.Controls.Add(this.cbSellPrintSalesName);
			this.tpSell4.Controls.Add(this.label91);
			this.tpSell4.Controls.Add(this.cbSellPrintCreditTerm);
			this.tpSell4.Controls.Add(this.label104);
			this.tpSell4.Controls.Add(this.cbSellPrintPayType);
			this.tpSell4.Controls.Add(this.label126);
			this.tpSell4.Controls.Add(this.cbSellPrintBillPBD_DC_Charge);
			this.tpSell4.Controls.Add(this.label142);
			this.tpSell4.Controls.Add(this.cbSellPrintProductComment);
			this.tpSell4.Controls.Add(this.label141);
			this.tpSell4.Controls.Add(this.cbSellPrintExpire);
			this.tpSell4.Controls.Add(this.label134);
			this.tpSell4.Controls.Add(this.cbSellPrintPoint);
			this.tpSell4.Controls.Add(this.label133);
			this.tpSell4.Controls.Add(this.cbSellPrintComment);
			this.tpSell4.Controls.Add(this.label52);
			this.tpSell4.Controls.Add(this.cbSellPrintCustomerNameToCash);
			this.tpSell4.Controls.Add(this.label92);
			this.tpSell4.Controls.Add(this.cbSellPrintPrice);
			this.tpSell4.Controls.Add(this.label112);
			this.tpSell4.Controls.Add(this.cbSellPrintTotalWeight);
			this.tpSell4.Controls.Add(this.label119);
			this.tpSell4.Controls.Add(this.cbSellPrintProductNameType);
			this.tpSell4.Controls.Add(this.label124);
			this.tpSell4.Controls.Add(this.cbSellPrintOtherCurrencyTotalPrice);
			this.tpSell4.Controls.Add(this.lbSellPrintOtherCurrencyTotalPrice);
			this.tpSell4.Controls.Add(this.cbSellFontLevel);
			this.tpSell4.Controls.Add(this.label72);
			this.tpSell4.Location = new System.Drawing.Point(4, 25);
			this.tpSell4.Name = "tpSell4";
			this.tpSell4.Size = new System.Drawing.Size(986, 448);
			this.tpSell4.TabIndex = 10;
			this.tpSell4.Text = "ขาย 4";
			this.tpSell4.UseVisualStyleBackColor = true;
			// 
			// cbSellPrintPriceBV
			// 
			this.cbSellPrintPriceBV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellPrintPriceBV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellPrintPriceBV.ForeColor = System.Drawing.Color.Brown;
			this.cbSellPrintPriceBV.Items.AddRange(new object[] {
																	"ไม่พิมพ์",
																	"พิมพ์"});
			this.cbSellPrintPriceBV.Location = new System.Drawing.Point(336, 61);
			this.cbSellPrintPriceBV.Name = "cbSellPrintPriceBV";
			this.cbSellPrintPriceBV.Size = new System.Drawing.Size(637, 24);
			this.cbSellPrintPriceBV.TabIndex = 35;
			// 
			// label152
			// 
			this.label152.BackColor = System.Drawing.Color.Transparent;
			this.label152.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label152.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label152.Location = new System.Drawing.Point(7, 61);
			this.label152.Name = "label152";
			this.label152.Size = new System.Drawing.Size(323, 24);
			this.label152.TabIndex = 34;
			this.label152.Text = "&3. พิมพ์ราคาก่อน Vat และ มูลค่า Vat ในบิลที่คิดภาษี ในใบขาย";
			this.label152.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellPrintSalesName
			// 
			this.cbSellPrintSalesName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellPrintSalesName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellPrintSalesName.ForeColor = System.Drawing.Color.Brown;
			this.cbSellPrintSalesName.Items.AddRange(new object[] {
																	  "ไม่พิมพ์",
																	  "พิมพ์"});
			this.cbSellPrintSalesName.Location = new System.Drawing.Point(336, 358);
			this.cbSellPrintSalesName.Name = "cbSellPrintSalesName";
			this.cbSellPrintSalesName.Size = new System.Drawing.Size(637, 24);
			this.cbSellPrintSalesName.TabIndex = 33;
			// 
			// label91
			// 
			this.label91.BackColor = System.Drawing.Color.Transparent;
			this.label91.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label91.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label91.Location = new System.Drawing.Point(7, 358);
			this.label91.Name = "label91";
			this.label91.Size = new System.Drawing.Size(323, 24);
			this.label91.TabIndex = 32;
			this.label91.Text = "&E. พิมพ์ชื่อพนักงานขายในใบขาย";
			this.label91.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellPrintCreditTerm
			// 
			this.cbSellPrintCreditTerm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellPrintCreditTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellPrintCreditTerm.ForeColor = System.Drawing.Color.Brown;
			this.cbSellPrintCreditTerm.Items.AddRange(new object[] {
																	   "ไม่พิมพ์",
																	   "พิมพ์"});
			this.cbSellPrintCreditTerm.Location = new System.Drawing.Point(336, 331);
			this.cbSellPrintCreditTerm.Name = "cbSellPrintCreditTerm";
			this.cbSellPrintCreditTerm.Size = new System.Drawing.Size(637, 24);
			this.cbSellPrintCreditTerm.TabIndex = 31;
			// 
			// label104
			// 
			this.label104.BackColor = System.Drawing.Color.Transparent;
			this.label104.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label104.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label104.Location = new System.Drawing.Point(7, 331);
			this.label104.Name = "label104";
			this.label104.Size = new System.Drawing.Size(323, 24);
			this.label104.TabIndex = 30;
			this.label104.Text = "&D. พิมพ์เงื่อนไขการชำระเงินในใบขาย";
			this.label104.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellPrintPayType
			// 
			this.cbSellPrintPayType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellPrintPayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellPrintPayType.ForeColor = System.Drawing.Color.Brown;
			this.cbSellPrintPayType.Items.AddRange(new object[] {
																	"ไม่พิมพ์",
																	"พิมพ์"});
			this.cbSellPrintPayType.Location = new System.Drawing.Point(336, 250);
			this.cbSellPrintPayType.Name = "cbSellPrintPayType";
			this.cbSellPrintPayType.Size = new System.Drawing.Size(637, 24);
			this.cbSellPrintPayType.TabIndex = 17;
			// 
			// label126
			// 
			this.label126.BackColor = System.Drawing.Color.Transparent;
			this.label126.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label126.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label126.Location = new System.Drawing.Point(7, 250);
			this.label126.Name = "label126";
			this.label126.Size = new System.Drawing.Size(323, 24);
			this.label126.TabIndex = 16;
			this.label126.Text = "&0. พิมพ์วิธีการชำระเงินในใบขาย";
			this.label126.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellPrintBillPBD_DC_Charge
			// 
			this.cbSellPrintBillPBD_DC_Charge.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellPrintBillPBD_DC_Charge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellPrintBillPBD_DC_Charge.ForeColor = System.Drawing.Color.Brown;
			this.cbSellPrintBillPBD_DC_Charge.Items.AddRange(new object[] {
																			  "ไม่พิมพ์ (โปรแกรมจะไม่พิมพ์ ราคาก่อนลด, ส่วนลด, ส่วนเพิ่ม ในท้ายใบขาย โดยจะแสดงแต่ราคาสุทธิ)",
																			  "พิมพ์"});
			this.cbSellPrintBillPBD_DC_Charge.Location = new System.Drawing.Point(336, 277);
			this.cbSellPrintBillPBD_DC_Charge.Name = "cbSellPrintBillPBD_DC_Charge";
			this.cbSellPrintBillPBD_DC_Charge.Size = new System.Drawing.Size(637, 24);
			this.cbSellPrintBillPBD_DC_Charge.TabIndex = 19;
			// 
			// label142
			// 
			this.label142.BackColor = System.Drawing.Color.Transparent;
			this.label142.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label142.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label142.Location = new System.Drawing.Point(7, 277);
			this.label142.Name = "label142";
			this.label142.Size = new System.Drawing.Size(323, 24);
			this.label142.TabIndex = 18;
			this.label142.Text = "&A. พิมพ์ราคาก่อนลด, ส่วนลด, ส่วนเพิ่ม ท้ายใบขาย";
			this.label142.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellPrintProductComment
			// 
			this.cbSellPrintProductComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellPrintProductComment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellPrintProductComment.ForeColor = System.Drawing.Color.Brown;
			this.cbSellPrintProductComment.Items.AddRange(new object[] {
																		   "ไม่พิมพ์",
																		   "พิมพ์"});
			this.cbSellPrintProductComment.Location = new System.Drawing.Point(336, 223);
			this.cbSellPrintProductComment.Name = "cbSellPrintProductComment";
			this.cbSellPrintProductComment.Size = new System.Drawing.Size(637, 24);
			this.cbSellPrintProductComment.TabIndex = 15;
			// 
			// label141
			// 
			this.label141.BackColor = System.Drawing.Color.Transparent;
			this.label141.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label141.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label141.Location = new System.Drawing.Point(7, 223);
			this.label141.Name = "label141";
			this.label141.Size = new System.Drawing.Size(323, 24);
			this.label141.TabIndex = 14;
			this.label141.Text = "&9. พิมพ์หมายเหตุของสินค้าในใบขาย";
			this.label141.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellPrintExpire
			// 
			this.cbSellPrintExpire.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellPrintExpire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellPrintExpire.ForeColor = System.Drawing.Color.Brown;
			this.cbSellPrintExpire.Items.AddRange(new object[] {
																   "ไม่พิมพ์",
																   "พิมพ์"});
			this.cbSellPrintExpire.Location = new System.Drawing.Point(336, 169);
			this.cbSellPrintExpire.Name = "cbSellPrintExpire";
			this.cbSellPrintExpire.Size = new System.Drawing.Size(637, 24);
			this.cbSellPrintExpire.TabIndex = 11;
			// 
			// label134
			// 
			this.label134.BackColor = System.Drawing.Color.Transparent;
			this.label134.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label134.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label134.Location = new System.Drawing.Point(7, 169);
			this.label134.Name = "label134";
			this.label134.Size = new System.Drawing.Size(323, 24);
			this.label134.TabIndex = 10;
			this.label134.Text = "&7. พิมพ์วันหมดอายุของสินค้าในใบขาย";
			this.label134.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellPrintPoint
			// 
			this.cbSellPrintPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellPrintPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellPrintPoint.ForeColor = System.Drawing.Color.Brown;
			this.cbSellPrintPoint.Items.AddRange(new object[] {
																  "ไม่พิมพ์",
																  "พิมพ์"});
			this.cbSellPrintPoint.Location = new System.Drawing.Point(336, 142);
			this.cbSellPrintPoint.Name = "cbSellPrintPoint";
			this.cbSellPrintPoint.Size = new System.Drawing.Size(637, 24);
			this.cbSellPrintPoint.TabIndex = 9;
			// 
			// label133
			// 
			this.label133.BackColor = System.Drawing.Color.Transparent;
			this.label133.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label133.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label133.Location = new System.Drawing.Point(7, 142);
			this.label133.Name = "label133";
			this.label133.Size = new System.Drawing.Size(323, 24);
			this.label133.TabIndex = 8;
			this.label133.Text = "&6. พิมพ์แต้มสะสมในใบขาย";
			this.label133.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellPrintComment
			// 
			this.cbSellPrintComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellPrintComment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellPrintComment.ForeColor = System.Drawing.Color.Brown;
			this.cbSellPrintComment.Items.AddRange(new object[] {
																	"ไม่พิมพ์",
																	"พิมพ์"});
			this.cbSellPrintComment.Location = new System.Drawing.Point(336, 7);
			this.cbSellPrintComment.Name = "cbSellPrintComment";
			this.cbSellPrintComment.Size = new System.Drawing.Size(637, 24);
			this.cbSellPrintComment.TabIndex = 1;
			// 
			// label52
			// 
			this.label52.BackColor = System.Drawing.Color.Transparent;
			this.label52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label52.Location = new System.Drawing.Point(8, 7);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(322, 24);
			this.label52.TabIndex = 0;
			this.label52.Text = "&1. พิมพ์หมายเหตุกำกับใบขาย (Sell Comment) ในใบขาย";
			this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellPrintCustomerNameToCash
			// 
			this.cbSellPrintCustomerNameToCash.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellPrintCustomerNameToCash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellPrintCustomerNameToCash.ForeColor = System.Drawing.Color.Brown;
			this.cbSellPrintCustomerNameToCash.Items.AddRange(new object[] {
																			   "ไม่พิมพ์",
																			   "พิมพ์"});
			this.cbSellPrintCustomerNameToCash.Location = new System.Drawing.Point(336, 196);
			this.cbSellPrintCustomerNameToCash.Name = "cbSellPrintCustomerNameToCash";
			this.cbSellPrintCustomerNameToCash.Size = new System.Drawing.Size(637, 24);
			this.cbSellPrintCustomerNameToCash.TabIndex = 13;
			// 
			// label92
			// 
			this.label92.BackColor = System.Drawing.Color.Transparent;
			this.label92.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label92.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label92.Location = new System.Drawing.Point(7, 196);
			this.label92.Name = "label92";
			this.label92.Size = new System.Drawing.Size(323, 24);
			this.label92.TabIndex = 12;
			this.label92.Text = "&8. พิมพ์ชื่อลูกค้าเป็นเงินสดในใบขาย";
			this.label92.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellPrintPrice
			// 
			this.cbSellPrintPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellPrintPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellPrintPrice.ForeColor = System.Drawing.Color.Brown;
			this.cbSellPrintPrice.Items.AddRange(new object[] {
																  "ไม่พิมพ์",
																  "พิมพ์"});
			this.cbSellPrintPrice.Location = new System.Drawing.Point(336, 34);
			this.cbSellPrintPrice.Name = "cbSellPrintPrice";
			this.cbSellPrintPrice.Size = new System.Drawing.Size(637, 24);
			this.cbSellPrintPrice.TabIndex = 3;
			// 
			// label112
			// 
			this.label112.BackColor = System.Drawing.Color.Transparent;
			this.label112.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label112.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label112.Location = new System.Drawing.Point(7, 34);
			this.label112.Name = "label112";
			this.label112.Size = new System.Drawing.Size(323, 24);
			this.label112.TabIndex = 2;
			this.label112.Text = "&2. พิมพ์ราคาในใบขาย";
			this.label112.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellPrintTotalWeight
			// 
			this.cbSellPrintTotalWeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellPrintTotalWeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellPrintTotalWeight.ForeColor = System.Drawing.Color.Brown;
			this.cbSellPrintTotalWeight.Items.AddRange(new object[] {
																		"ไม่พิมพ์",
																		"พิมพ์"});
			this.cbSellPrintTotalWeight.Location = new System.Drawing.Point(336, 88);
			this.cbSellPrintTotalWeight.Name = "cbSellPrintTotalWeight";
			this.cbSellPrintTotalWeight.Size = new System.Drawing.Size(637, 24);
			this.cbSellPrintTotalWeight.TabIndex = 5;
			// 
			// label119
			// 
			this.label119.BackColor = System.Drawing.Color.Transparent;
			this.label119.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label119.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label119.Location = new System.Drawing.Point(7, 88);
			this.label119.Name = "label119";
			this.label119.Size = new System.Drawing.Size(323, 24);
			this.label119.TabIndex = 4;
			this.label119.Text = "&4. พิมพ์น้ำหนักรวมทั้งสิ้นในใบขาย";
			this.label119.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellPrintProductNameType
			// 
			this.cbSellPrintProductNameType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellPrintProductNameType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellPrintProductNameType.ForeColor = System.Drawing.Color.Brown;
			this.cbSellPrintProductNameType.Items.AddRange(new object[] {
																			"ชื่อสินค้าส่วนที่ยาวเกินจะพิมพ์ในบรรทัดใหม่",
																			"พิมพ์ชื่อสินค้าในบรรทัดเดียว (กรณีที่ชื่อสินค้ายาวโปรแกรมจะย่อขนาดตัวอักษรล" +
																			"งให้สามารถแสดงในบรรทัดเดียวได้)"});
			this.cbSellPrintProductNameType.Location = new System.Drawing.Point(336, 385);
			this.cbSellPrintProductNameType.Name = "cbSellPrintProductNameType";
			this.cbSellPrintProductNameType.Size = new System.Drawing.Size(637, 24);
			this.cbSellPrintProductNameType.TabIndex = 23;
			// 
			// label124
			// 
			this.label124.BackColor = System.Drawing.Color.Transparent;
			this.label124.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label124.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label124.Location = new System.Drawing.Point(7, 385);
			this.label124.Name = "label124";
			this.label124.Size = new System.Drawing.Size(323, 24);
			this.label124.TabIndex = 22;
			this.label124.Text = "&F. วิธีการพิมพ์ชื่อสินค้าในใบขาย";
			this.label124.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellPrintOtherCurrencyTotalPrice
			// 
			this.cbSellPrintOtherCurrencyTotalPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellPrintOtherCurrencyTotalPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellPrintOtherCurrencyTotalPrice.ForeColor = System.Drawing.Color.Brown;
			this.cbSellPrintOtherCurrencyTotalPrice.Items.AddRange(new object[] {
																					"ไม่พิมพ์",
																					"พิมพ์"});
			this.cbSellPrintOtherCurrencyTotalPrice.Location = new System.Drawing.Point(336, 115);
			this.cbSellPrintOtherCurrencyTotalPrice.Name = "cbSellPrintOtherCurrencyTotalPrice";
			this.cbSellPrintOtherCurrencyTotalPrice.Size = new System.Drawing.Size(637, 24);
			this.cbSellPrintOtherCurrencyTotalPrice.TabIndex = 7;
			// 
			// lbSellPrintOtherCurrencyTotalPrice
			// 
			this.lbSellPrintOtherCurrencyTotalPrice.BackColor = System.Drawing.Color.Transparent;
			this.lbSellPrintOtherCurrencyTotalPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbSellPrintOtherCurrencyTotalPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbSellPrintOtherCurrencyTotalPrice.Location = new System.Drawing.Point(7, 115);
			this.lbSellPrintOtherCurrencyTotalPrice.Name = "lbSellPrintOtherCurrencyTotalPrice";
			this.lbSellPrintOtherCurrencyTotalPrice.Size = new System.Drawing.Size(323, 24);
			this.lbSellPrintOtherCurrencyTotalPrice.TabIndex = 6;
			this.lbSellPrintOtherCurrencyTotalPrice.Text = "&5. พิมพ์ราคารวม ในแต่ละสกุลเงินในใบขาย";
			this.lbSellPrintOtherCurrencyTotalPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellFontLevel
			// 
			this.cbSellFontLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellFontLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellFontLevel.ForeColor = System.Drawing.Color.Brown;
			this.cbSellFontLevel.Items.AddRange(new object[] {
																 "+0",
																 "+0.5",
																 "+1 (Default)",
																 "+1.5",
																 "+2",
																 "+2.5",
																 "+3",
																 "+3.5",
																 "+4",
																 "+4.5",
																 "+5"});
			this.cbSellFontLevel.Location = new System.Drawing.Point(336, 304);
			this.cbSellFontLevel.Name = "cbSellFontLevel";
			this.cbSellFontLevel.Size = new System.Drawing.Size(637, 24);
			this.cbSellFontLevel.TabIndex = 21;
			// 
			// label72
			// 
			this.label72.BackColor = System.Drawing.Color.Transparent;
			this.label72.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label72.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label72.Location = new System.Drawing.Point(7, 304);
			this.label72.Name = "label72";
			this.label72.Size = new System.Drawing.Size(323, 24);
			this.label72.TabIndex = 20;
			this.label72.Text = "&B. ปรับขนาดตัวอักษรเวลาพิพม์ใบขาย";
			this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tpSell5
			// 
			this.tpSell5.Controls.Add(this.cbSellMCardPrintRefundMoney);
			this.tpSell5.Controls.Add(this.label154);
			this.tpSell5.Controls.Add(this.cbSellMCardTopUpRefundContinue);
			this.tpSell5.Controls.Add(this.label153);
			this.tpSell5.Controls.Add(this.cbSellPrintGroupByProductUnitPrice);
			this.tpSell5.Controls.Add(this.label151);
			this.tpSell5.Controls.Add(this.cbSellReportDefaultPrintPaper);
			this.tpSell5.Controls.Add(this.label82);
			this.tpSell5.Controls.Add(this.cbSellReportPrintType);
			this.tpSell5.Controls.Add(this.label115);
			this.tpSell5.Controls.Add(this.cbSellReportPrintOnlySelectItem);
			this.tpSell5.Controls.Add(this.label83);
			this.tpSell5.Controls.Add(this.cbSellReportPrintSerialNumber);
			this.tpSell5.Controls.Add(this.label84);
			this.tpSell5.Controls.Add(this.cbSellReportPrintProfitType);
			this.tpSell5.Controls.Add(this.label143);
			this.tpSell5.Controls.Add(this.cbSellReportPrintProfit);
			this.tpSell5.Controls.Add(this.label85);
			this.tpSell5.Controls.Add(this.cbSellReportPrintSumTotalPriceByOfficer);
			this.tpSell5.Controls.Add(this.label130);
			this.tpSell5.Controls.Add(this.cbCNCustomerDefaultPrintPaper);
			this.tpSell5.Controls.Add(this.label77);
			this.tpSell5.Controls.Add(this.cbSellDetailPrintAfterReceive);
			this.tpSell5.Controls.Add(this.label107);
			this.tpSell5.Location = new System.Drawing.Point(4, 25);
			this.tpSell5.Name = "tpSell5";
			this.tpSell5.Size = new System.Drawing.Size(986, 448);
			this.tpSell5.TabIndex = 13;
			this.tpSell5.Text = "ขาย 5";
			this.tpSell5.UseVisualStyleBackColor = true;
			// 
			// cbSellMCardPrintRefundMoney
			// 
			this.cbSellMCardPrintRefundMoney.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellMCardPrintRefundMoney.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellMCardPrintRefundMoney.ForeColor = System.Drawing.Color.Brown;
			this.cbSellMCardPrintRefundMoney.Items.AddRange(new object[] {
																			 "ไม่พิมพ์",
																			 "พิมพ์"});
			this.cbSellMCardPrintRefundMoney.Location = new System.Drawing.Point(336, 304);
			this.cbSellMCardPrintRefundMoney.Name = "cbSellMCardPrintRefundMoney";
			this.cbSellMCardPrintRefundMoney.Size = new System.Drawing.Size(637, 24);
			this.cbSellMCardPrintRefundMoney.TabIndex = 45;
			// 
			// label154
			// 
			this.label154.BackColor = System.Drawing.Color.Transparent;
			this.label154.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label154.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label154.Location = new System.Drawing.Point(8, 304);
			this.label154.Name = "label154";
			this.label154.Size = new System.Drawing.Size(322, 24);
			this.label154.TabIndex = 44;
			this.label154.Text = "&B. พิมพ์ใบแสดงจำนวนเงินที่คืนจากการ Refund บัตรเงินสด";
			this.label154.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellMCardTopUpRefundContinue
			// 
			this.cbSellMCardTopUpRefundContinue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellMCardTopUpRefundContinue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellMCardTopUpRefundContinue.ForeColor = System.Drawing.Color.Brown;
			this.cbSellMCardTopUpRefundContinue.Items.AddRange(new object[] {
																				"แบบปกติ (บันทึกรายการ เติมเงิน / คืนเงิน เสร็จแล้ว จะยังคงมีหน้าจอให้กดพิมพ์ยอ" +
																				"ดคงเหลือและปุ่ม Close)",
																				"หลังจากบันทึกรายการ เติมเงิน / คืนเงิน เสร็จแล้ว ให้เตรียมหน้ารอรับ Scan บัตรเ" +
																				"งินสดใบต่อไป"});
			this.cbSellMCardTopUpRefundContinue.Location = new System.Drawing.Point(336, 277);
			this.cbSellMCardTopUpRefundContinue.Name = "cbSellMCardTopUpRefundContinue";
			this.cbSellMCardTopUpRefundContinue.Size = new System.Drawing.Size(637, 24);
			this.cbSellMCardTopUpRefundContinue.TabIndex = 43;
			// 
			// label153
			// 
			this.label153.BackColor = System.Drawing.Color.Transparent;
			this.label153.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label153.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label153.Location = new System.Drawing.Point(8, 277);
			this.label153.Name = "label153";
			this.label153.Size = new System.Drawing.Size(322, 24);
			this.label153.TabIndex = 42;
			this.label153.Text = "&A. เปิดหน้าจอ เติมเงิน / คืนเงิน บัตรเงินสด อย่างต่อเนื่อง";
			this.label153.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellPrintGroupByProductUnitPrice
			// 
			this.cbSellPrintGroupByProductUnitPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellPrintGroupByProductUnitPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellPrintGroupByProductUnitPrice.ForeColor = System.Drawing.Color.Brown;
			this.cbSellPrintGroupByProductUnitPrice.Items.AddRange(new object[] {
																					"ไม่รวม",
																					"รวม (รวมรายการที่ ชื่อสินค้า , หน่วย และ ราคาสินค้า เหมือนกันเอาไว้ในบรรทั" +
																					"ดเดียวกัน)"});
			this.cbSellPrintGroupByProductUnitPrice.Location = new System.Drawing.Point(336, 7);
			this.cbSellPrintGroupByProductUnitPrice.Name = "cbSellPrintGroupByProductUnitPrice";
			this.cbSellPrintGroupByProductUnitPrice.Size = new System.Drawing.Size(637, 24);
			this.cbSellPrintGroupByProductUnitPrice.TabIndex = 41;
			// 
			// label151
			// 
			this.label151.BackColor = System.Drawing.Color.Transparent;
			this.label151.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label151.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label151.Location = new System.Drawing.Point(7, 7);
			this.label151.Name = "label151";
			this.label151.Size = new System.Drawing.Size(323, 24);
			this.label151.TabIndex = 40;
			this.label151.Text = "&1. พิมพ์ใบขายแบบรวมรายการที่ ชื่อ, หน่วย และ ราคา เหมือนกัน";
			this.label151.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellReportDefaultPrintPaper
			// 
			this.cbSellReportDefaultPrintPaper.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellReportDefaultPrintPaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellReportDefaultPrintPaper.ForeColor = System.Drawing.Color.Brown;
			this.cbSellReportDefaultPrintPaper.Items.AddRange(new object[] {
																			   "กระดาษขนาดเล็ก กว้าง 3 นิ้ว (จะพิมพ์เฉพาะรายงานสรุปเท่านั้น)",
																			   "กระดาษขนาด 9 นิ้ว x 5.5 นิ้ว (ยังไม่สามารถใช้ได้ในขณะนี้ หากเลือกขนาดนี้ โปรแ" +
																			   "กรมจะปรับเป็น 9x11 แทน)",
																			   "กระดาษขนาด 9 นิ้ว x 11 นิ้ว"});
			this.cbSellReportDefaultPrintPaper.Location = new System.Drawing.Point(336, 34);
			this.cbSellReportDefaultPrintPaper.Name = "cbSellReportDefaultPrintPaper";
			this.cbSellReportDefaultPrintPaper.Size = new System.Drawing.Size(637, 24);
			this.cbSellReportDefaultPrintPaper.TabIndex = 39;
			// 
			// label82
			// 
			this.label82.BackColor = System.Drawing.Color.Transparent;
			this.label82.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label82.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label82.Location = new System.Drawing.Point(7, 34);
			this.label82.Name = "label82";
			this.label82.Size = new System.Drawing.Size(323, 24);
			this.label82.TabIndex = 38;
			this.label82.Text = "&2. เลือกขนาดกระดาษพิมพ์ รายงานขาย (Print Report)";
			this.label82.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellReportPrintType
			// 
			this.cbSellReportPrintType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellReportPrintType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellReportPrintType.ForeColor = System.Drawing.Color.Brown;
			this.cbSellReportPrintType.Items.AddRange(new object[] {
																	   "พิมพ์แบบแสดงราคาขายเฉลี่ย ที่หักส่วนลด/ส่วนเพิ่มและภาษีมูลค่าเพิ่มแล้ว",
																	   "พิมพ์แบบแสดงราคาขายตามใบขายแต่ละบรรทัด ที่ยังไม่ได้เอาส่วนลด/ส่วนเพิ่มท้ายบิล" +
																	   "และภาษีมาเฉลี่ย"});
			this.cbSellReportPrintType.Location = new System.Drawing.Point(336, 61);
			this.cbSellReportPrintType.Name = "cbSellReportPrintType";
			this.cbSellReportPrintType.Size = new System.Drawing.Size(637, 24);
			this.cbSellReportPrintType.TabIndex = 33;
			// 
			// label115
			// 
			this.label115.BackColor = System.Drawing.Color.Transparent;
			this.label115.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label115.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label115.Location = new System.Drawing.Point(7, 61);
			this.label115.Name = "label115";
			this.label115.Size = new System.Drawing.Size(323, 24);
			this.label115.TabIndex = 32;
			this.label115.Text = "&3. ประเภทการพิมพ์ รายงานขาย (Print Report Type)";
			this.label115.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellReportPrintOnlySelectItem
			// 
			this.cbSellReportPrintOnlySelectItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellReportPrintOnlySelectItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellReportPrintOnlySelectItem.ForeColor = System.Drawing.Color.Brown;
			this.cbSellReportPrintOnlySelectItem.Items.AddRange(new object[] {
																				 "พิมพ์รายงานขายของทุกรายการ ที่แสดงอยู่ในตาราง",
																				 "พิมพ์รายงานขายเฉพาะรายการที่เลือกเท่านั้น"});
			this.cbSellReportPrintOnlySelectItem.Location = new System.Drawing.Point(336, 88);
			this.cbSellReportPrintOnlySelectItem.Name = "cbSellReportPrintOnlySelectItem";
			this.cbSellReportPrintOnlySelectItem.Size = new System.Drawing.Size(637, 24);
			this.cbSellReportPrintOnlySelectItem.TabIndex = 31;
			// 
			// label83
			// 
			this.label83.BackColor = System.Drawing.Color.Transparent;
			this.label83.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label83.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label83.Location = new System.Drawing.Point(7, 88);
			this.label83.Name = "label83";
			this.label83.Size = new System.Drawing.Size(323, 24);
			this.label83.TabIndex = 30;
			this.label83.Text = "&4. พิมพ์รายงานขาย (Print Report) เฉพาะรายการที่เลือก";
			this.label83.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellReportPrintSerialNumber
			// 
			this.cbSellReportPrintSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellReportPrintSerialNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellReportPrintSerialNumber.ForeColor = System.Drawing.Color.Brown;
			this.cbSellReportPrintSerialNumber.Items.AddRange(new object[] {
																			   "ไม่พิมพ์",
																			   "พิมพ์"});
			this.cbSellReportPrintSerialNumber.Location = new System.Drawing.Point(336, 196);
			this.cbSellReportPrintSerialNumber.Name = "cbSellReportPrintSerialNumber";
			this.cbSellReportPrintSerialNumber.Size = new System.Drawing.Size(637, 24);
			this.cbSellReportPrintSerialNumber.TabIndex = 7;
			// 
			// label84
			// 
			this.label84.BackColor = System.Drawing.Color.Transparent;
			this.label84.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label84.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label84.Location = new System.Drawing.Point(7, 196);
			this.label84.Name = "label84";
			this.label84.Size = new System.Drawing.Size(323, 24);
			this.label84.TabIndex = 6;
			this.label84.Text = "&8. พิมพ์ Serial Number ในรายงานขาย (Print Report)";
			this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellReportPrintProfitType
			// 
			this.cbSellReportPrintProfitType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellReportPrintProfitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellReportPrintProfitType.ForeColor = System.Drawing.Color.Brown;
			this.cbSellReportPrintProfitType.Items.AddRange(new object[] {
																			 "พิมพ์ ต้นทุนรวม VAT และ กำไรก่อนหัก VAT ในรายงานขาย (Print Report)",
																			 "พิมพ์ ต้นทุนก่อน VAT และ กำไรหลังหัก VAT ในรายงานขาย (Print Report)"});
			this.cbSellReportPrintProfitType.Location = new System.Drawing.Point(336, 142);
			this.cbSellReportPrintProfitType.Name = "cbSellReportPrintProfitType";
			this.cbSellReportPrintProfitType.Size = new System.Drawing.Size(637, 24);
			this.cbSellReportPrintProfitType.TabIndex = 3;
			// 
			// label143
			// 
			this.label143.BackColor = System.Drawing.Color.Transparent;
			this.label143.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label143.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label143.Location = new System.Drawing.Point(7, 142);
			this.label143.Name = "label143";
			this.label143.Size = new System.Drawing.Size(323, 24);
			this.label143.TabIndex = 2;
			this.label143.Text = "&6. ประเภทของการพิมพ์ ต้นทุนและกำไรในรายงานขาย";
			this.label143.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellReportPrintProfit
			// 
			this.cbSellReportPrintProfit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellReportPrintProfit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellReportPrintProfit.ForeColor = System.Drawing.Color.Brown;
			this.cbSellReportPrintProfit.Items.AddRange(new object[] {
																		 "ไม่พิมพ์",
																		 "พิมพ์"});
			this.cbSellReportPrintProfit.Location = new System.Drawing.Point(336, 115);
			this.cbSellReportPrintProfit.Name = "cbSellReportPrintProfit";
			this.cbSellReportPrintProfit.Size = new System.Drawing.Size(637, 24);
			this.cbSellReportPrintProfit.TabIndex = 1;
			// 
			// label85
			// 
			this.label85.BackColor = System.Drawing.Color.Transparent;
			this.label85.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label85.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label85.Location = new System.Drawing.Point(7, 115);
			this.label85.Name = "label85";
			this.label85.Size = new System.Drawing.Size(323, 24);
			this.label85.TabIndex = 0;
			this.label85.Text = "&5. พิมพ์ ต้นทุนและกำไรในรายงานขาย (Print Report)";
			this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellReportPrintSumTotalPriceByOfficer
			// 
			this.cbSellReportPrintSumTotalPriceByOfficer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellReportPrintSumTotalPriceByOfficer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellReportPrintSumTotalPriceByOfficer.ForeColor = System.Drawing.Color.Brown;
			this.cbSellReportPrintSumTotalPriceByOfficer.Items.AddRange(new object[] {
																						 "ไม่พิมพ์",
																						 "พิมพ์"});
			this.cbSellReportPrintSumTotalPriceByOfficer.Location = new System.Drawing.Point(336, 169);
			this.cbSellReportPrintSumTotalPriceByOfficer.Name = "cbSellReportPrintSumTotalPriceByOfficer";
			this.cbSellReportPrintSumTotalPriceByOfficer.Size = new System.Drawing.Size(637, 24);
			this.cbSellReportPrintSumTotalPriceByOfficer.TabIndex = 5;
			// 
			// label130
			// 
			this.label130.BackColor = System.Drawing.Color.Transparent;
			this.label130.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label130.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label130.Location = new System.Drawing.Point(7, 169);
			this.label130.Name = "label130";
			this.label130.Size = new System.Drawing.Size(323, 24);
			this.label130.TabIndex = 4;
			this.label130.Text = "&7. พิมพ์ยอดขายของพนักงานขาย ในรายงานขาย (Print Report)";
			this.label130.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbCNCustomerDefaultPrintPaper
			// 
			this.cbCNCustomerDefaultPrintPaper.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbCNCustomerDefaultPrintPaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCNCustomerDefaultPrintPaper.ForeColor = System.Drawing.Color.Brown;
			this.cbCNCustomerDefaultPrintPaper.Items.AddRange(new object[] {
																			   "กระดาษขนาดเล็ก กว้าง 3 นิ้ว",
																			   "กระดาษขนาด 9 นิ้ว x 5.5 นิ้ว",
																			   "กระดาษขนาด 9 นิ้ว x 11 นิ้ว"});
			this.cbCNCustomerDefaultPrintPaper.Location = new System.Drawing.Point(336, 223);
			this.cbCNCustomerDefaultPrintPaper.Name = "cbCNCustomerDefaultPrintPaper";
			this.cbCNCustomerDefaultPrintPaper.Size = new System.Drawing.Size(637, 24);
			this.cbCNCustomerDefaultPrintPaper.TabIndex = 9;
			// 
			// label77
			// 
			this.label77.BackColor = System.Drawing.Color.Transparent;
			this.label77.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label77.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label77.Location = new System.Drawing.Point(7, 223);
			this.label77.Name = "label77";
			this.label77.Size = new System.Drawing.Size(323, 24);
			this.label77.TabIndex = 8;
			this.label77.Text = "&9. เลือกขนาดกระดาษพิมพ์ใบลดหนี้ลูกค้า";
			this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellDetailPrintAfterReceive
			// 
			this.cbSellDetailPrintAfterReceive.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellDetailPrintAfterReceive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellDetailPrintAfterReceive.ForeColor = System.Drawing.Color.Brown;
			this.cbSellDetailPrintAfterReceive.Items.AddRange(new object[] {
																			   "ไม่แสดง Dialog พิมพ์หลังจากกดปุ่มเก็บเงิน",
																			   "แสดง Dialog พิมพ์หลังจากกดปุ่มเก็บเงิน"});
			this.cbSellDetailPrintAfterReceive.Location = new System.Drawing.Point(336, 250);
			this.cbSellDetailPrintAfterReceive.Name = "cbSellDetailPrintAfterReceive";
			this.cbSellDetailPrintAfterReceive.Size = new System.Drawing.Size(637, 24);
			this.cbSellDetailPrintAfterReceive.TabIndex = 11;
			// 
			// label107
			// 
			this.label107.BackColor = System.Drawing.Color.Transparent;
			this.label107.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label107.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label107.Location = new System.Drawing.Point(7, 250);
			this.label107.Name = "label107";
			this.label107.Size = new System.Drawing.Size(323, 24);
			this.label107.TabIndex = 10;
			this.label107.Text = "&0. แสดง Dialog พิมพ์หลังกดปุ่มเก็บเงินในหน้ารายการขายสินค้า";
			this.label107.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tpSellBillNote
			// 
			this.tpSellBillNote.Controls.Add(this.cbSellBillNoteContinue);
			this.tpSellBillNote.Controls.Add(this.label128);
			this.tpSellBillNote.Controls.Add(this.cbSellBillNoteAutoInvoice);
			this.tpSellBillNote.Controls.Add(this.label127);
			this.tpSellBillNote.Controls.Add(this.cbSellBillNoteDefaultPrintPaper);
			this.tpSellBillNote.Controls.Add(this.label44);
			this.tpSellBillNote.Controls.Add(this.cbSellBillNoteDefaultTitle);
			this.tpSellBillNote.Controls.Add(this.label99);
			this.tpSellBillNote.Controls.Add(this.cbSellBillNotePrintBorder);
			this.tpSellBillNote.Controls.Add(this.label70);
			this.tpSellBillNote.Location = new System.Drawing.Point(4, 25);
			this.tpSellBillNote.Name = "tpSellBillNote";
			this.tpSellBillNote.Size = new System.Drawing.Size(986, 448);
			this.tpSellBillNote.TabIndex = 11;
			this.tpSellBillNote.Text = "วางบิล";
			this.tpSellBillNote.UseVisualStyleBackColor = true;
			// 
			// cbSellBillNoteContinue
			// 
			this.cbSellBillNoteContinue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellBillNoteContinue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellBillNoteContinue.ForeColor = System.Drawing.Color.Brown;
			this.cbSellBillNoteContinue.Items.AddRange(new object[] {
																		"โหมดวางบิลแบบปกติ (บันทึกรายการเสร็จแล้ว โปรแกรมจะปิดหน้าวางบิล)",
																		"หลังจากบันทึกใบวางบิลเสร็จแล้ว ให้เตรียมหน้าจอวางบิลพร้อมสำหรับวางบิลลูกค้าร" +
																		"ายต่อไป"});
			this.cbSellBillNoteContinue.Location = new System.Drawing.Point(336, 34);
			this.cbSellBillNoteContinue.Name = "cbSellBillNoteContinue";
			this.cbSellBillNoteContinue.Size = new System.Drawing.Size(637, 24);
			this.cbSellBillNoteContinue.TabIndex = 31;
			// 
			// label128
			// 
			this.label128.BackColor = System.Drawing.Color.Transparent;
			this.label128.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label128.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label128.Location = new System.Drawing.Point(8, 34);
			this.label128.Name = "label128";
			this.label128.Size = new System.Drawing.Size(322, 24);
			this.label128.TabIndex = 30;
			this.label128.Text = "&2. เปิดหน้าจอวางบิลอย่างต่อเนื่อง";
			this.label128.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellBillNoteAutoInvoice
			// 
			this.cbSellBillNoteAutoInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellBillNoteAutoInvoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellBillNoteAutoInvoice.ForeColor = System.Drawing.Color.Brown;
			this.cbSellBillNoteAutoInvoice.Items.AddRange(new object[] {
																		   "ป้อนเลขที่บิลเอง",
																		   "สร้างเลขที่บิลแบบอัตโนมัติ จากค่าที่กำหนดไว้ (สามารถตั้งค่าได้ที่เมนู Data->Au" +
																		   "torun Bill Number)"});
			this.cbSellBillNoteAutoInvoice.Location = new System.Drawing.Point(336, 7);
			this.cbSellBillNoteAutoInvoice.Name = "cbSellBillNoteAutoInvoice";
			this.cbSellBillNoteAutoInvoice.Size = new System.Drawing.Size(637, 24);
			this.cbSellBillNoteAutoInvoice.TabIndex = 1;
			// 
			// label127
			// 
			this.label127.BackColor = System.Drawing.Color.Transparent;
			this.label127.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label127.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label127.Location = new System.Drawing.Point(8, 7);
			this.label127.Name = "label127";
			this.label127.Size = new System.Drawing.Size(322, 24);
			this.label127.TabIndex = 0;
			this.label127.Text = "&1. สร้างเลขที่บิลแบบอัตโนมัติ";
			this.label127.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellBillNoteDefaultPrintPaper
			// 
			this.cbSellBillNoteDefaultPrintPaper.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellBillNoteDefaultPrintPaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellBillNoteDefaultPrintPaper.ForeColor = System.Drawing.Color.Brown;
			this.cbSellBillNoteDefaultPrintPaper.Items.AddRange(new object[] {
																				 "กระดาษขนาด 9 นิ้ว x 5.5 นิ้ว",
																				 "กระดาษขนาด 9 นิ้ว x 11 นิ้ว",
																				 "พิมพ์ใบ วางบิล แบบ พิมพ์เฉพาะส่วนข้อมูล (กระดาษที่ทำบล๊อกมาแล้ว)"});
			this.cbSellBillNoteDefaultPrintPaper.Location = new System.Drawing.Point(336, 88);
			this.cbSellBillNoteDefaultPrintPaper.Name = "cbSellBillNoteDefaultPrintPaper";
			this.cbSellBillNoteDefaultPrintPaper.Size = new System.Drawing.Size(637, 24);
			this.cbSellBillNoteDefaultPrintPaper.TabIndex = 5;
			// 
			// label44
			// 
			this.label44.BackColor = System.Drawing.Color.Transparent;
			this.label44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label44.Location = new System.Drawing.Point(8, 88);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(322, 24);
			this.label44.TabIndex = 4;
			this.label44.Text = "&4. เลือกขนาดกระดาษพิมพ์ใบวางบิล";
			this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellBillNoteDefaultTitle
			// 
			this.cbSellBillNoteDefaultTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellBillNoteDefaultTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellBillNoteDefaultTitle.ForeColor = System.Drawing.Color.Brown;
			this.cbSellBillNoteDefaultTitle.Items.AddRange(new object[] {
																			"ใบวางบิล",
																			"กำหนดหัวกระดาษเอง"});
			this.cbSellBillNoteDefaultTitle.Location = new System.Drawing.Point(336, 61);
			this.cbSellBillNoteDefaultTitle.Name = "cbSellBillNoteDefaultTitle";
			this.cbSellBillNoteDefaultTitle.Size = new System.Drawing.Size(637, 24);
			this.cbSellBillNoteDefaultTitle.TabIndex = 3;
			// 
			// label99
			// 
			this.label99.BackColor = System.Drawing.Color.Transparent;
			this.label99.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label99.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label99.Location = new System.Drawing.Point(8, 61);
			this.label99.Name = "label99";
			this.label99.Size = new System.Drawing.Size(322, 24);
			this.label99.TabIndex = 2;
			this.label99.Text = "&3. เลือกแบบหัวข้อเวลาพิมพ์ใบวางบิล";
			this.label99.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSellBillNotePrintBorder
			// 
			this.cbSellBillNotePrintBorder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSellBillNotePrintBorder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSellBillNotePrintBorder.ForeColor = System.Drawing.Color.Brown;
			this.cbSellBillNotePrintBorder.Items.AddRange(new object[] {
																		   "ไม่พิมพ์",
																		   "พิมพ์"});
			this.cbSellBillNotePrintBorder.Location = new System.Drawing.Point(336, 115);
			this.cbSellBillNotePrintBorder.Name = "cbSellBillNotePrintBorder";
			this.cbSellBillNotePrintBorder.Size = new System.Drawing.Size(637, 24);
			this.cbSellBillNotePrintBorder.TabIndex = 7;
			// 
			// label70
			// 
			this.label70.BackColor = System.Drawing.Color.Transparent;
			this.label70.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label70.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label70.Location = new System.Drawing.Point(8, 115);
			this.label70.Name = "label70";
			this.label70.Size = new System.Drawing.Size(322, 24);
			this.label70.TabIndex = 6;
			this.label70.Text = "&5. พิมพ์เส้นขอบตารางในใบวางบิล";
			this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tpRepair
			// 
			this.tpRepair.Controls.Add(this.cbRepairReceiveListPrintComment);
			this.tpRepair.Controls.Add(this.label135);
			this.tpRepair.Controls.Add(this.cbRepairAutoBillNumber);
			this.tpRepair.Controls.Add(this.label114);
			this.tpRepair.Controls.Add(this.cbRepairJobAutoBillNumber);
			this.tpRepair.Controls.Add(this.label113);
			this.tpRepair.Controls.Add(this.cbRepairCustomerReturnPrintComment);
			this.tpRepair.Controls.Add(this.label93);
			this.tpRepair.Controls.Add(this.cbRepairCustomerReturnDefaultPrintPaper);
			this.tpRepair.Controls.Add(this.label94);
			this.tpRepair.Controls.Add(this.cbRepairSupplierPrintComment);
			this.tpRepair.Controls.Add(this.label88);
			this.tpRepair.Controls.Add(this.cbRepairSupplierDefaultPrintPaper);
			this.tpRepair.Controls.Add(this.label89);
			this.tpRepair.Controls.Add(this.cbRepairCustomerPrintComment);
			this.tpRepair.Controls.Add(this.label86);
			this.tpRepair.Controls.Add(this.cbRepairCustomerDefaultPrintPaper);
			this.tpRepair.Controls.Add(this.label87);
			this.tpRepair.Controls.Add(this.cbRepairJobPrintComment);
			this.tpRepair.Controls.Add(this.label81);
			this.tpRepair.Controls.Add(this.cbRepairJobDefaultPrintPaper);
			this.tpRepair.Controls.Add(this.label42);
			this.tpRepair.Location = new System.Drawing.Point(4, 25);
			this.tpRepair.Name = "tpRepair";
			this.tpRepair.Size = new System.Drawing.Size(986, 448);
			this.tpRepair.TabIndex = 8;
			this.tpRepair.Text = "ของซ่อม";
			this.tpRepair.UseVisualStyleBackColor = true;
			// 
			// cbRepairReceiveListPrintComment
			// 
			this.cbRepairReceiveListPrintComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbRepairReceiveListPrintComment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbRepairReceiveListPrintComment.ForeColor = System.Drawing.Color.Brown;
			this.cbRepairReceiveListPrintComment.Items.AddRange(new object[] {
																				 "ไม่พิมพ์",
																				 "พิมพ์"});
			this.cbRepairReceiveListPrintComment.Location = new System.Drawing.Point(336, 277);
			this.cbRepairReceiveListPrintComment.Name = "cbRepairReceiveListPrintComment";
			this.cbRepairReceiveListPrintComment.Size = new System.Drawing.Size(637, 24);
			this.cbRepairReceiveListPrintComment.TabIndex = 21;
			// 
			// label135
			// 
			this.label135.BackColor = System.Drawing.Color.Transparent;
			this.label135.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		}
	}
}

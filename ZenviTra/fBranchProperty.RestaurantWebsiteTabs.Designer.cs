using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.Collections.Generic;
namespace ZenviTra
{
	public partial class fBranchProperty : System.Windows.Forms.Form
	{
		/// <summary>
		/// Lays out the repair, restaurant, report, website and other tabs, then resumes layout.
		/// </summary>
		private void InitializeComponentPart5()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fBranchProperty));

            label135.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label135.Location = new System.Drawing.Point(8, 277);
            label135.Name = "label135";
            label135.Size = new System.Drawing.Size(322, 24);
            label135.TabIndex = 20;
            label135.Text = "&A. พิมพ์หมายในใบ Customer Receive List";
            label135.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // cbRepairAutoBillNumber
            cbRepairAutoBillNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            cbRepairAutoBillNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbRepairAutoBillNumber.ForeColor = System.Drawing.Color.Brown;
            cbRepairAutoBillNumber.Items.AddRange(new object[] {
            "ป้อนเลขที่บิลเอง",
            "สร้างเลขที่บิลแบบอัตโนมัติ จากค่าที่กำหนดไว้ (สามารถตั้งค่าได้ที่เมนู Data->Autorun Bill Number)"});
            cbRepairAutoBillNumber.Location = new System.Drawing.Point(336, 88);
            cbRepairAutoBillNumber.Name = "cbRepairAutoBillNumber";
            cbRepairAutoBillNumber.Size = new System.Drawing.Size(637, 24);
            cbRepairAutoBillNumber.TabIndex = 7;
            // label114
            label114.BackColor = System.Drawing.Color.Transparent;
            label114.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label114.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label114.Location = new System.Drawing.Point(8, 88);
            label114.Name = "label114";
            label114.Size = new System.Drawing.Size(322, 24);
            label114.TabIndex = 6;
            label114.Text = "4. สร้างเลขที่ใบรับเคลมแบบอัตโนมัติ";
            label114.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // cbRepairJobAutoBillNumber
            cbRepairJobAutoBillNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            cbRepairJobAutoBillNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbRepairJobAutoBillNumber.ForeColor = System.Drawing.Color.Brown;
            cbRepairJobAutoBillNumber.Items.AddRange(new object[] {
            "ป้อนเลขที่บิลเอง",
            "สร้างเลขที่บิลแบบอัตโนมัติ จากค่าที่กำหนดไว้ (สามารถตั้งค่าได้ที่เมนู Data->Autorun Bill Number)"});
            cbRepairJobAutoBillNumber.Location = new System.Drawing.Point(336, 7);
            cbRepairJobAutoBillNumber.Name = "cbRepairJobAutoBillNumber";
            cbRepairJobAutoBillNumber.Size = new System.Drawing.Size(637, 24);
            cbRepairJobAutoBillNumber.TabIndex = 1;
            // label113
            label113.BackColor = System.Drawing.Color.Transparent;
            label113.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label113.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label113.Location = new System.Drawing.Point(8, 7);
            label113.Name = "label113";
            label113.Size = new System.Drawing.Size(322, 24);
            label113.TabIndex = 0;
            label113.Text = "1. สร้างเลขที่ใบรับงานซ่อมแบบอัตโนมัติ";
            label113.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // cbRepairCustomerReturnPrintComment
            cbRepairCustomerReturnPrintComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            cbRepairCustomerReturnPrintComment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbRepairCustomerReturnPrintComment.ForeColor = System.Drawing.Color.Brown;
            cbRepairCustomerReturnPrintComment.Items.AddRange(new object[] {
            "ไม่พิมพ์",
            "พิมพ์"});
            cbRepairCustomerReturnPrintComment.Location = new System.Drawing.Point(336, 250);
            cbRepairCustomerReturnPrintComment.Name = "cbRepairCustomerReturnPrintComment";
            cbRepairCustomerReturnPrintComment.Size = new System.Drawing.Size(637, 24);
            cbRepairCustomerReturnPrintComment.TabIndex = 19;
            // label93
            label93.BackColor = System.Drawing.Color.Transparent;
            label93.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label93.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label93.Location = new System.Drawing.Point(8, 250);
            label93.Name = "label93";
            label93.Size = new System.Drawing.Size(322, 24);
            label93.TabIndex = 18;
            label93.Text = "&0. พิมพ์หมายเหตุกำกับใบคืนสินค้าที่รับเคลมให้ลูกค้า";
            label93.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // cbRepairCustomerReturnDefaultPrintPaper
            cbRepairCustomerReturnDefaultPrintPaper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            cbRepairCustomerReturnDefaultPrintPaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbRepairCustomerReturnDefaultPrintPaper.ForeColor = System.Drawing.Color.Brown;
            cbRepairCustomerReturnDefaultPrintPaper.Items.AddRange(new object[] {
            "กระดาษขนาด 9 นิ้ว x 5.5 นิ้ว",
            "กระดาษขนาด 9 นิ้ว x 11 นิ้ว"});
            cbRepairCustomerReturnDefaultPrintPaper.Location = new System.Drawing.Point(336, 223);
            cbRepairCustomerReturnDefaultPrintPaper.Name = "cbRepairCustomerReturnDefaultPrintPaper";
            cbRepairCustomerReturnDefaultPrintPaper.Size = new System.Drawing.Size(637, 24);
            cbRepairCustomerReturnDefaultPrintPaper.TabIndex = 17;
            // label94
            label94.BackColor = System.Drawing.Color.Transparent;
            label94.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label94.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label94.Location = new System.Drawing.Point(8, 223);
            label94.Name = "label94";
            label94.Size = new System.Drawing.Size(322, 24);
            label94.TabIndex = 16;
            label94.Text = "&9. เลือกขนาดกระดาษพิมพ์ใบคืนสินค้าที่รับเคลมคืนให้ลูกค้า";
            label94.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // cbRepairSupplierPrintComment
            cbRepairSupplierPrintComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            cbRepairSupplierPrintComment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbRepairSupplierPrintComment.ForeColor = System.Drawing.Color.Brown;
            cbRepairSupplierPrintComment.Items.AddRange(new object[] {
            "ไม่พิมพ์",
            "พิมพ์"});
            cbRepairSupplierPrintComment.Location = new System.Drawing.Point(336, 196);
            cbRepairSupplierPrintComment.Name = "cbRepairSupplierPrintComment";
            cbRepairSupplierPrintComment.Size = new System.Drawing.Size(637, 24);
            cbRepairSupplierPrintComment.TabIndex = 15;
            // label88
            label88.BackColor = System.Drawing.Color.Transparent;
            label88.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label88.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label88.Location = new System.Drawing.Point(8, 196);
            label88.Name = "label88";
            label88.Size = new System.Drawing.Size(322, 24);
            label88.TabIndex = 14;
            label88.Text = "&8. พิมพ์หมายเหตุกำกับใบส่งสินค้าเคลมให้กับผู้จำหน่าย";
            label88.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // cbRepairSupplierDefaultPrintPaper
            cbRepairSupplierDefaultPrintPaper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            cbRepairSupplierDefaultPrintPaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbRepairSupplierDefaultPrintPaper.ForeColor = System.Drawing.Color.Brown;
            cbRepairSupplierDefaultPrintPaper.Items.AddRange(new object[] {
            "กระดาษขนาด 9 นิ้ว x 5.5 นิ้ว",
            "กระดาษขนาด 9 นิ้ว x 11 นิ้ว"});
            cbRepairSupplierDefaultPrintPaper.Location = new System.Drawing.Point(336, 169);
            cbRepairSupplierDefaultPrintPaper.Name = "cbRepairSupplierDefaultPrintPaper";
            cbRepairSupplierDefaultPrintPaper.Size = new System.Drawing.Size(637, 24);
            cbRepairSupplierDefaultPrintPaper.TabIndex = 13;
            // label89
            label89.BackColor = System.Drawing.Color.Transparent;
            label89.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label89.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label89.Location = new System.Drawing.Point(8, 169);
            label89.Name = "label89";
            label89.Size = new System.Drawing.Size(322, 24);
            label89.TabIndex = 12;
            label89.Text = "&7. เลือกขนาดกระดาษพิมพ์ใบส่งสินค้าเคลมให้กับผู้จำหน่าย";
            label89.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // cbRepairCustomerPrintComment
            cbRepairCustomerPrintComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            cbRepairCustomerPrintComment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbRepairCustomerPrintComment.ForeColor = System.Drawing.Color.Brown;
            cbRepairCustomerPrintComment.Items.AddRange(new object[] {
            "ไม่พิมพ์",
            "พิมพ์"});
            cbRepairCustomerPrintComment.Location = new System.Drawing.Point(336, 142);
            cbRepairCustomerPrintComment.Name = "cbRepairCustomerPrintComment";
            cbRepairCustomerPrintComment.Size = new System.Drawing.Size(637, 24);
            cbRepairCustomerPrintComment.TabIndex = 11;
            // label86
            label86.BackColor = System.Drawing.Color.Transparent;
            label86.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label86.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label86.Location = new System.Drawing.Point(8, 142);
            label86.Name = "label86";
            label86.Size = new System.Drawing.Size(322, 24);
            label86.TabIndex = 10;
            label86.Text = "&6. พิมพ์หมายเหตุกำกับใบรับซ่อมสินค้าเคลม สำหรับลูกค้า";
            label86.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // cbRepairCustomerDefaultPrintPaper
            cbRepairCustomerDefaultPrintPaper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            cbRepairCustomerDefaultPrintPaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbRepairCustomerDefaultPrintPaper.ForeColor = System.Drawing.Color.Brown;
            cbRepairCustomerDefaultPrintPaper.Items.AddRange(new object[] {
            "กระดาษขนาด 9 นิ้ว x 5.5 นิ้ว",
            "กระดาษขนาด 9 นิ้ว x 11 นิ้ว",
            "พิมพ์ใบ ใบรับงานซ่อม แบบ พิมพ์เฉพาะส่วนข้อมูล (กระดาษที่ทำบล๊อกมาแล้ว)"});
            cbRepairCustomerDefaultPrintPaper.Location = new System.Drawing.Point(336, 115);
            cbRepairCustomerDefaultPrintPaper.Name = "cbRepairCustomerDefaultPrintPaper";
            cbRepairCustomerDefaultPrintPaper.Size = new System.Drawing.Size(637, 24);
            cbRepairCustomerDefaultPrintPaper.TabIndex = 9;
            // label87
            label87.BackColor = System.Drawing.Color.Transparent;
            label87.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label87.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label87.Location = new System.Drawing.Point(8, 115);
            label87.Name = "label87";
            label87.Size = new System.Drawing.Size(322, 24);
            label87.TabIndex = 8;
            label87.Text = "&5. เลือกขนาดกระดาษพิมพ์ใบรับสินค้าเคลม สำหรับลูกค้า";
            label87.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // cbRepairJobPrintComment
            cbRepairJobPrintComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            cbRepairJobPrintComment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbRepairJobPrintComment.ForeColor = System.Drawing.Color.Brown;
            cbRepairJobPrintComment.Items.AddRange(new object[] {
            "ไม่พิมพ์",
            "พิมพ์"});
            cbRepairJobPrintComment.Location = new System.Drawing.Point(336, 61);
            cbRepairJobPrintComment.Name = "cbRepairJobPrintComment";
            cbRepairJobPrintComment.Size = new System.Drawing.Size(637, 24);
            cbRepairJobPrintComment.TabIndex = 5;
            // label81
            label81.BackColor = System.Drawing.Color.Transparent;
            label81.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label81.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label81.Location = new System.Drawing.Point(8, 61);
            label81.Name = "label81";
            label81.Size = new System.Drawing.Size(322, 24);
            label81.TabIndex = 4;
            label81.Text = "&3. พิมพ์หมายเหตุกำกับใบงานรับซ่อม";
            label81.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // cbRepairJobDefaultPrintPaper
            cbRepairJobDefaultPrintPaper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            cbRepairJobDefaultPrintPaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbRepairJobDefaultPrintPaper.ForeColor = System.Drawing.Color.Brown;
            cbRepairJobDefaultPrintPaper.Items.AddRange(new object[] {
            "กระดาษขนาด 9 นิ้ว x 5.5 นิ้ว",
            "กระดาษขนาด 9 นิ้ว x 11 นิ้ว",
            "พิมพ์ใบ ใบรับงานซ่อม แบบ พิมพ์เฉพาะส่วนข้อมูล (กระดาษที่ทำบล๊อกมาแล้ว)"});
            cbRepairJobDefaultPrintPaper.Location = new System.Drawing.Point(336, 34);
            cbRepairJobDefaultPrintPaper.Name = "cbRepairJobDefaultPrintPaper";
            cbRepairJobDefaultPrintPaper.Size = new System.Drawing.Size(637, 24);
            cbRepairJobDefaultPrintPaper.TabIndex = 3;
            // label42
            label42.BackColor = System.Drawing.Color.Transparent;
            label42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label42.Location = new System.Drawing.Point(8, 34);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(322, 24);
            label42.TabIndex = 2;
            label42.Text = "&2. เลือกขนาดกระดาษพิมพ์ใบรับงานซ่อม";
            label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tpRestaurant
            tpRestaurant.Controls.Add(this.label137);
            tpRestaurant.Controls.Add(this.tbRestaurantBuffetWarningTime);
            tpRestaurant.Controls.Add(this.label138);
            tpRestaurant.Controls.Add(this.lbProductColor);
            tpRestaurant.Controls.Add(this.tbRestaurantBuffetTime);
            tpRestaurant.Controls.Add(this.label136);
            tpRestaurant.Controls.Add(cbRestaurantSumSameProductWhenSell);
            tpRestaurant.Controls.Add(this.label121);
            tpRestaurant.Location = new Point(4, 25);
            tpRestaurant.Name = "tpRestaurant";
            tpRestaurant.Size = new Size(986, 448);
            tpRestaurant.TabIndex = 12;
            tpRestaurant.Text = "ร้านอาหาร";
            tpRestaurant.UseVisualStyleBackColor = true;
            // label137
            this.label137.BackColor = System.Drawing.Color.Transparent;
            this.label137.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label137.Location = new System.Drawing.Point(425, 63);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(50, 23);
            this.label137.TabIndex = 7;
            this.label137.Text = "นาที";
            this.label137.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tbRestaurantBuffetWarningTime
            this.tbRestaurantBuffetWarningTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbRestaurantBuffetWarningTime.ForeColor = System.Drawing.Color.Green;
            this.tbRestaurantBuffetWarningTime.Location = new System.Drawing.Point(336, 61);
            this.tbRestaurantBuffetWarningTime.MaxLength = 4;
            this.tbRestaurantBuffetWarningTime.Name = "tbRestaurantBuffetWarningTime";
            this.tbRestaurantBuffetWarningTime.Size = new System.Drawing.Size(83, 24);
            this.tbRestaurantBuffetWarningTime.TabIndex = 6;
            this.tbRestaurantBuffetWarningTime.Text = "0";
            this.tbRestaurantBuffetWarningTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbRestaurantBuffetWarningTime.Enter += new System.EventHandler(this.tbRestaurantBuffetWarningTime_Enter);
            this.tbRestaurantBuffetWarningTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbRestaurantBuffetWarningTime_KeyPress);
            this.tbRestaurantBuffetWarningTime.Leave += new System.EventHandler(this.tbRestaurantBuffetWarningTime_Leave);
            // label138
            this.label138.BackColor = System.Drawing.Color.Transparent;
            this.label138.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label138.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label138.Location = new System.Drawing.Point(7, 61);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(323, 24);
            this.label138.TabIndex = 5;
            this.label138.Text = "&3. Buffet Warning Time (เวลาที่เตือนก่อนจะหมดบุฟเฟ่ต์)";
            this.label138.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lbProductColor
            this.lbProductColor.BackColor = System.Drawing.Color.Transparent;
            this.lbProductColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColor.Location = new System.Drawing.Point(425, 36);
            this.lbProductColor.Name = "lbProductColor";
            this.lbProductColor.Size = new System.Drawing.Size(50, 23);
            this.lbProductColor.TabIndex = 4;
            this.lbProductColor.Text = "นาที";
            this.lbProductColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tbRestaurantBuffetTime
            this.tbRestaurantBuffetTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbRestaurantBuffetTime.ForeColor = System.Drawing.Color.Green;
            this.tbRestaurantBuffetTime.Location = new System.Drawing.Point(336, 34);
            this.tbRestaurantBuffetTime.MaxLength = 4;
            this.tbRestaurantBuffetTime.Name = "tbRestaurantBuffetTime";
            this.tbRestaurantBuffetTime.Size = new System.Drawing.Size(83, 24);
            this.tbRestaurantBuffetTime.TabIndex = 3;
            this.tbRestaurantBuffetTime.Text = "0";
            this.tbRestaurantBuffetTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbRestaurantBuffetTime.Enter += new System.EventHandler(this.tbRestaurantBuffetTime_Enter);
            this.tbRestaurantBuffetTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbRestaurantBuffetTime_KeyPress);
            this.tbRestaurantBuffetTime.Leave += new System.EventHandler(this.tbRestaurantBuffetTime_Leave);
            // label136
            this.label136.BackColor = System.Drawing.Color.Transparent;
            this.label136.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label136.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label136.Location = new System.Drawing.Point(7, 34);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(323, 24);
            this.label136.TabIndex = 2;
            this.label136.Text = "&2. Buffet Duration (ระยะเวลาในการทานบุฟเฟ่ต์)";
            this.label136.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // cbRestaurantSumSameProductWhenSell
            cbRestaurantSumSameProductWhenSell.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            cbRestaurantSumSameProductWhenSell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbRestaurantSumSameProductWhenSell.ForeColor = System.Drawing.Color.Brown;
            cbRestaurantSumSameProductWhenSell.Items.AddRange(new object[] {
            "ไม่รวม (เปิดบิลขายและใบแจ้งค่าอาหาร แยกตามรายการที่สั่งในแต่ละครั้ง)",
            "รวม (เปิดบิลขายและใบแจ้งค่าอาหาร แบบรวมรายการที่เป็นชนิดเดียวกัน)"});
            cbRestaurantSumSameProductWhenSell.Location = new System.Drawing.Point(336, 7);
            cbRestaurantSumSameProductWhenSell.Name = "cbRestaurantSumSameProductWhenSell";
            cbRestaurantSumSameProductWhenSell.Size = new System.Drawing.Size(637, 24);
            cbRestaurantSumSameProductWhenSell.TabIndex = 1;
            // label121
            label121.BackColor = System.Drawing.Color.Transparent;
            label121.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label121.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label121.Location = new System.Drawing.Point(7, 7);
            label121.Name = "label121";
            label121.Size = new System.Drawing.Size(323, 24);
            label121.TabIndex = 0;
            label121.Text = "&1. รวมรายการสั่งอาหาร ที่เป็นชนิดเดียวกันในใบขาย";
            label121.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tpReport
            tpReport.Controls.Add(cbReportReorderPointShowNumWantAllUnit);
            tpReport.Controls.Add(this.label147);
            tpReport.Location = new Point(4, 25);
            tpReport.Name = "tpReport";
            tpReport.Size = new Size(986, 448);
            tpReport.TabIndex = 14;
            tpReport.Text = "รายงาน";
            tpReport.UseVisualStyleBackColor = true;
            // cbReportReorderPointShowNumWantAllUnit
            cbReportReorderPointShowNumWantAllUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            cbReportReorderPointShowNumWantAllUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbReportReorderPointShowNumWantAllUnit.ForeColor = System.Drawing.Color.Brown;
            cbReportReorderPointShowNumWantAllUnit.Items.AddRange(new object[] {
            "ไม่แสดง",
            "แสดง (อาจทำให้ใช้เวลาในการค้นหานานขึ้น)"});
            cbReportReorderPointShowNumWantAllUnit.Location = new System.Drawing.Point(336, 7);
            cbReportReorderPointShowNumWantAllUnit.Name = "cbReportReorderPointShowNumWantAllUnit";
            cbReportReorderPointShowNumWantAllUnit.Size = new System.Drawing.Size(637, 24);
            cbReportReorderPointShowNumWantAllUnit.TabIndex = 1;
            // label147
            label147.BackColor = System.Drawing.Color.Transparent;
            label147.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label147.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label147.Location = new System.Drawing.Point(7, 7);
            label147.Name = "label147";
            label147.Size = new System.Drawing.Size(323, 24);
            label147.TabIndex = 0;
            label147.Text = "&1. แสดงจำนวนที่ต้องการเพิ่ม (ทุกหน่วย) ในหน้ารายงานจุดสั่งซื้อ";
            label147.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tpWebsite
            tpWebsite.Controls.Add(this.label155);
            tpWebsite.Controls.Add(this.tbWebWhenShowNumStock);
            tpWebsite.Controls.Add(this.label156);
            tpWebsite.Controls.Add(cbWebCanOrderWhenOutOfStock);
            tpWebsite.Controls.Add(this.label157);
            tpWebsite.Location = new Point(4, 25);
            tpWebsite.Name = "tpWebsite";
            tpWebsite.Size = new Size(986, 448);
            tpWebsite.TabIndex = 15;
            tpWebsite.Text = "Website";
            tpWebsite.UseVisualStyleBackColor = true;
            // label155
            this.label155.BackColor = System.Drawing.Color.Transparent;
            this.label155.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label155.Location = new System.Drawing.Point(423, 9);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(550, 23);
            this.label155.TabIndex = 2;
            this.label155.Text = "ชิ้น   [0 = ไม่แสดงจำนวนคงเหลือที่ Website]";
            this.label155.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tbWebWhenShowNumStock
            this.tbWebWhenShowNumStock.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbWebWhenShowNumStock.ForeColor = System.Drawing.Color.Green;
            this.tbWebWhenShowNumStock.Location = new System.Drawing.Point(336, 7);
            this.tbWebWhenShowNumStock.MaxLength = 9;
            this.tbWebWhenShowNumStock.Name = "tbWebWhenShowNumStock";
            this.tbWebWhenShowNumStock.Size = new System.Drawing.Size(83, 24);
            this.tbWebWhenShowNumStock.TabIndex = 1;
            this.tbWebWhenShowNumStock.Text = "0";
            this.tbWebWhenShowNumStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbWebWhenShowNumStock.Enter += new System.EventHandler(this.tbWebWhenShowNumStock_Enter);
            this.tbWebWhenShowNumStock.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbWebWhenShowNumStock_KeyPress);
            this.tbWebWhenShowNumStock.Leave += new System.EventHandler(this.tbWebWhenShowNumStock_Leave);
            // label156
            this.label156.BackColor = System.Drawing.Color.Transparent;
            this.label156.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label156.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label156.Location = new System.Drawing.Point(7, 34);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(323, 24);
            this.label156.TabIndex = 3;
            this.label156.Text = "&2. จำนวนคงเหลือ กับ การสั่งขายทาง Website";
            this.label156.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // cbWebCanOrderWhenOutOfStock
            cbWebCanOrderWhenOutOfStock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            cbWebCanOrderWhenOutOfStock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbWebCanOrderWhenOutOfStock.ForeColor = System.Drawing.Color.Brown;
            cbWebCanOrderWhenOutOfStock.Items.AddRange(new object[] {
            "สั่งขายไม่ได้ ถ้าไม่มีของเหลือในคลังสินค้า",
            "สั่งขายได้ ถึงไม้ว่าไม่มีของเหลือในคลังสินค้า"});
            cbWebCanOrderWhenOutOfStock.Location = new System.Drawing.Point(336, 34);
            cbWebCanOrderWhenOutOfStock.Name = "cbWebCanOrderWhenOutOfStock";
            cbWebCanOrderWhenOutOfStock.Size = new System.Drawing.Size(637, 24);
            cbWebCanOrderWhenOutOfStock.TabIndex = 4;
            // label157
            label157.BackColor = System.Drawing.Color.Transparent;
            label157.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label157.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label157.Location = new System.Drawing.Point(7, 7);
            label157.Name = "label157";
            label157.Size = new System.Drawing.Size(323, 24);
            label157.TabIndex = 0;
            label157.Text = "&1. แสดงจำนวนคงเหลือที่ Website เมื่อเหลือน้อยกว่าหรือเท่ากับ";
            label157.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tpOther
            tpOther.Controls.Add(cbPrintNumberInProductSetType);
            tpOther.Controls.Add(this.label123);
            tpOther.Controls.Add(this.label116);
            tpOther.Controls.Add(cbCalculateAccurateSumPriceLine);
            tpOther.Controls.Add(this.label118);
            tpOther.Controls.Add(cbShowPrintPreviewBeforePrint);
            tpOther.Controls.Add(this.label56);
            tpOther.Controls.Add(this.label32);
            tpOther.Controls.Add(this.label31);
            tpOther.Controls.Add(cbLimitSearch);
            tpOther.Controls.Add(this.label30);
            tpOther.Controls.Add(this.label27);
            tpOther.Controls.Add(this.label25);
            tpOther.Controls.Add(cbDecimalPlaces);
            tpOther.Controls.Add(this.label24);
            tpOther.Controls.Add(cbSmartMenu);
            tpOther.Controls.Add(this.label23);
            tpOther.Controls.Add(this.label26);
            tpOther.Controls.Add(this.label117);
            tpOther.Location = new Point(4, 25);
            tpOther.Name = "tpOther";
            tpOther.Size = new Size(986, 448);
            tpOther.TabIndex = 5;
            tpOther.Text = "อื่นๆ";
            tpOther.UseVisualStyleBackColor = true;
            // cbPrintNumberInProductSetType
            cbPrintNumberInProductSetType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            cbPrintNumberInProductSetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbPrintNumberInProductSetType.ForeColor = System.Drawing.Color.Brown;
            cbPrintNumberInProductSetType.Items.AddRange(new object[] {
            "พิมพ์จำนวนสินค้าที่อยู่ในชุด ต่อ 1 ชุด (เช่น 1 ชุดมีสินค้า A 3 ชิ้น ถ้าขาย 2 ชุด โปรแกรมจะพิมพ์จำนวนสินค้า A 3 ชิ้น)",
            "พิมพ์จำนวนสินค้าที่อยู่ในชุดทั้งหมด (เช่น 1 ชุดมีสินค้า A 3 ชิ้น ถ้าขาย 2 ชุด โปรแกรมจะพิมพ์จำนวนสินค้า A 6 ชิ้น)"});
            cbPrintNumberInProductSetType.Location = new System.Drawing.Point(336, 344);
            cbPrintNumberInProductSetType.Name = "cbPrintNumberInProductSetType";
            cbPrintNumberInProductSetType.Size = new System.Drawing.Size(637, 24);
            cbPrintNumberInProductSetType.TabIndex = 18;
            // label123
            label123.BackColor = System.Drawing.Color.Transparent;
            label123.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label123.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label123.Location = new System.Drawing.Point(8, 344);
            label123.Name = "label123";
            label123.Size = new System.Drawing.Size(322, 23);
            label123.TabIndex = 17;
            label123.Text = "&6. วิธีการพิมพ์จำนวนสินค้าที่อยู่ในสินค้าชุด";
            label123.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // label116
            label116.BackColor = System.Drawing.Color.Transparent;
            label116.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label116.ForeColor = System.Drawing.Color.Blue;
            label116.Location = new System.Drawing.Point(8, 169);
            label116.Name = "label116";
            label116.Size = new System.Drawing.Size(322, 43);
            label116.TabIndex = 9;
            label116.Text = "มีผลในหน้า PO (สั่งซื้อสินค้า), Buy (ซื้อสินค้า), Quotation (เสนอราคา), Sell (ขายสินค้า)";
            // cbCalculateAccurateSumPriceLine
            cbCalculateAccurateSumPriceLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            cbCalculateAccurateSumPriceLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbCalculateAccurateSumPriceLine.ForeColor = System.Drawing.Color.Brown;
            cbCalculateAccurateSumPriceLine.Items.AddRange(new object[] {
            "คำนวนราคารวมในแต่ละบรรทัด แบบปัดเศษราคาต่อชิ้นหลังหักส่วนลด",
            "คำนวนราคารวมในแต่ละบรรทัด แบบไม่ปัดเศษราคาต่อชิ้นหลังหักส่วนลด"});
            cbCalculateAccurateSumPriceLine.Location = new System.Drawing.Point(336, 125);
            cbCalculateAccurateSumPriceLine.Name = "cbCalculateAccurateSumPriceLine";
            cbCalculateAccurateSumPriceLine.Size = new System.Drawing.Size(637, 24);
            cbCalculateAccurateSumPriceLine.TabIndex = 8;
            cbCalculateAccurateSumPriceLine.SelectedIndexChanged += new System.EventHandler(this.cbCalculateAccurateSumPriceLine_SelectedIndexChanged);
            // label118
            label118.BackColor = System.Drawing.Color.Transparent;
            label118.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label118.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label118.Location = new System.Drawing.Point(8, 125);
            label118.Name = "label118";
            label118.Size = new System.Drawing.Size(322, 44);
            label118.TabIndex = 7;
            label118.Text = "&3. คำนวนราคารวมในแต่ละบรรทัด แบบปัดเศษราคาต่อชิ้นหลังหักส่วนลด";
            label118.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // cbShowPrintPreviewBeforePrint
            cbShowPrintPreviewBeforePrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            cbShowPrintPreviewBeforePrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbShowPrintPreviewBeforePrint.ForeColor = System.Drawing.Color.Brown;
            cbShowPrintPreviewBeforePrint.Items.AddRange(new object[] {
            "ไม่แสดง",
            "แสดง"});
            cbShowPrintPreviewBeforePrint.Location = new System.Drawing.Point(336, 317);
            cbShowPrintPreviewBeforePrint.Name = "cbShowPrintPreviewBeforePrint";
            cbShowPrintPreviewBeforePrint.Size = new System.Drawing.Size(637, 24);
            cbShowPrintPreviewBeforePrint.TabIndex = 16;
            // label56
            label56.BackColor = System.Drawing.Color.Transparent;
            label56.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label56.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label56.Location = new System.Drawing.Point(8, 317);
            label56.Name = "label56";
            label56.Size = new System.Drawing.Size(322, 23);
            label56.TabIndex = 15;
            label56.Text = "&5. แสดงตัวอย่างก่อนที่จะพิมพ์ (Print Preview)";
            label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // label32
            label32.BackColor = System.Drawing.Color.Transparent;
            label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label32.ForeColor = System.Drawing.Color.Blue;
            label32.Location = new System.Drawing.Point(8, 242);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(322, 72);
            label32.TabIndex = 13;
            label32.Text = "จำกัดการค้นหาในหน้า Product (สินค้า), Supplier (ผู้ขาย) , Customer (ลูกค้า) และ Stock (คลังสินค้า)";
            // label31
            label31.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            label31.BackColor = System.Drawing.Color.Transparent;
            label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label31.ForeColor = System.Drawing.Color.Red;
            label31.Location = new System.Drawing.Point(336, 242);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(637, 72);
            label31.TabIndex = 14;
            label31.Text = resources.GetString("label31.Text");
            // cbLimitSearch
            cbLimitSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            cbLimitSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbLimitSearch.ForeColor = System.Drawing.Color.Brown;
            cbLimitSearch.Location = new System.Drawing.Point(336, 215);
            cbLimitSearch.Name = "cbLimitSearch";
            cbLimitSearch.Size = new System.Drawing.Size(637, 24);
            cbLimitSearch.TabIndex = 12;
            // label30
            label30.BackColor = System.Drawing.Color.Transparent;
            label30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label30.Location = new System.Drawing.Point(8, 215);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(322, 23);
            label30.TabIndex = 11;
            label30.Text = "&4. จำกัดการค้นหาในบางหน้า ( Limit Search  )";
            label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // label27
            label27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            label27.BackColor = System.Drawing.Color.Transparent;
            label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label27.ForeColor = System.Drawing.Color.Red;
            label27.Location = new System.Drawing.Point(336, 82);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(637, 21);
            label27.TabIndex = 5;
            label27.Text = "- เดิมมีอยู่ 1.2570 ชิ้น พอเปลี่ยนเป็น ทศนิยม 2 ตำแหน่งโปรแกรมจะปัดเศษได้เป็น 1.26 ชิ้น";
            // label25
            label25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            label25.BackColor = System.Drawing.Color.Transparent;
            label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label25.ForeColor = System.Drawing.Color.Red;
            label25.Location = new System.Drawing.Point(336, 61);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(637, 21);
            label25.TabIndex = 4;
            label25.Text = "* * * การเปลี่ยนตำแหน่งทศนิยม อาจทำให้ จำนวนในคลังสินค้าผิดพลาดได้ เช่น";
            // cbDecimalPlaces
            cbDecimalPlaces.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            cbDecimalPlaces.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbDecimalPlaces.ForeColor = System.Drawing.Color.Brown;
            cbDecimalPlaces.Items.AddRange(new object[] {
            "ทศนิยม 2 ตำแหน่ง",
            "ทศนิยม 4 ตำแหน่ง",
            "ทศนิยม 3 ตำแหน่ง"});
            cbDecimalPlaces.Location = new System.Drawing.Point(336, 37);
            cbDecimalPlaces.Name = "cbDecimalPlaces";
            cbDecimalPlaces.Size = new System.Drawing.Size(637, 24);
            cbDecimalPlaces.TabIndex = 3;
            // label24
            label24.BackColor = System.Drawing.Color.Transparent;
            label24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label24.Location = new System.Drawing.Point(8, 37);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(322, 23);
            label24.TabIndex = 2;
            label24.Text = "&2. ตำแหน่งทศนิยม ( Decimal Places )";
            label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // cbSmartMenu
            cbSmartMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            cbSmartMenu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbSmartMenu.ForeColor = System.Drawing.Color.Brown;
            cbSmartMenu.Items.AddRange(new object[] {
            "เน้น การใช้งาน Smart Menu",
            "ไม่เน้น การใช้งาน Smart Menu"});
            cbSmartMenu.Location = new System.Drawing.Point(336, 7);
            cbSmartMenu.Name = "cbSmartMenu";
            cbSmartMenu.Size = new System.Drawing.Size(637, 24);
            cbSmartMenu.TabIndex = 1;
            // label23
            label23.BackColor = System.Drawing.Color.Transparent;
            label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label23.Location = new System.Drawing.Point(8, 7);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(322, 24);
            label23.TabIndex = 0;
            label23.Text = "&1. การใช้งาน เมนูอย่างง่าย ( Smart Menu )";
            label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // label26
            label26.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            label26.BackColor = System.Drawing.Color.Transparent;
            label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label26.ForeColor = System.Drawing.Color.Red;
            label26.Location = new System.Drawing.Point(336, 103);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(637, 21);
            label26.TabIndex = 6;
            label26.Text = "- เดิมมีอยู่ 1.2530 ชิ้น พอเปลี่ยนเป็น ทศนิยม 2 ตำแหน่งโปรแกรมจะปัดเศษแล้วเหลือเพียง 1.25 ชิ้น";
            // label117
            label117.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            label117.BackColor = System.Drawing.Color.Transparent;
            label117.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label117.ForeColor = System.Drawing.Color.Red;
            label117.Location = new System.Drawing.Point(336, 152);
            label117.Name = "label117";
            label117.Size = new System.Drawing.Size(637, 60);
            label117.TabIndex = 10;
            label117.Text = resources.GetString("label117.Text");
            // btLoadFromOtherBranch
            btLoadFromOtherBranch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            btLoadFromOtherBranch.BackColor = System.Drawing.Color.Pink;
            btLoadFromOtherBranch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            btLoadFromOtherBranch.Location = new System.Drawing.Point(7, 518);
            btLoadFromOtherBranch.Name = "btLoadFromOtherBranch";
            btLoadFromOtherBranch.Size = new System.Drawing.Size(334, 32);
            btLoadFromOtherBranch.TabIndex = 5;
            btLoadFromOtherBranch.Text = "&Load From Other Branch (โหลดการตั้งค่าจากสาขาอื่น)";
            btLoadFromOtherBranch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btLoadFromOtherBranch.UseVisualStyleBackColor = false;
            btLoadFromOtherBranch.Click += new System.EventHandler(this.btLoadFromOtherBranch_Click);
            // fBranchProperty
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.LightGreen;
            this.ClientSize = new System.Drawing.Size(1008, 562);
            this.Controls.Add(this.btLoadFromOtherBranch);
            this.Controls.Add(this.tbDefaultProperty);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.lbBranchName);
            this.Controls.Add(this.lbBranchNumber);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label1);
            this.MinimizeBox = false;
            this.Name = "fBranchProperty";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Branch Default Property (กำหนดค่าเริ่มต้นในการใช้งานของสาขา)";
            this.Load += new System.EventHandler(this.fBranchProperty_Load);
            tbDefaultProperty.ResumeLayout(false);
            tpProduct.ResumeLayout(false);
            tbPO.ResumeLayout(false);
            tpBuy.ResumeLayout(false);
            tpStock.ResumeLayout(false);
            tpQuotation.ResumeLayout(false);
            tpSell1.ResumeLayout(false);
            tpSell2.ResumeLayout(false);
            tpSell3.ResumeLayout(false);
            tpSell4.ResumeLayout(false);
            tpSell5.ResumeLayout(false);
            tpSellBillNote.ResumeLayout(false);
            tpRepair.ResumeLayout(false);
            tpRestaurant.ResumeLayout(false);
            tpRestaurant.PerformLayout();
            tpReport.ResumeLayout(false);
            tpWebsite.ResumeLayout(false);
            tpWebsite.PerformLayout();
            tpOther.ResumeLayout(false);
            this.ResumeLayout(false);
        }
	}
}
